/*
 * Holds one SqlParameter per column of a product record, each with a fixed name and SQL type, and
 * runs stored procedures with them. A caller sets Value on the fields it uses, takes getAllPara or
 * getUpdatePara, and passes that array with a procedure name and connection string to a static
 * method. Each static method opens a fresh connection, runs the procedure as
 * CommandType.StoredProcedure and closes the connection in finally. query returns a DataSet and
 * insert, update and delete return a row count, while a blank connection string gives null or -1.
 */
#region Program using List

using System;
using System.Data;
using System.Data.SqlClient;
#endregion

public class Store_Product_Par
{
    /// <summary>
    /// Every instance builds its own parameters. Any left with a null Value are not sent, so the
    /// procedure has to default them.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int); 
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    /// <summary>
    /// isaction is Int in this set, while Store_CommonUsers_Par sends it as VarChar.
    /// </summary>
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.Int); 
    /// <summary>
    /// String parameters have no Size set, so SqlClient takes the size from each assigned value.
    /// </summary>
    public SqlParameter productname = new SqlParameter("@productname", SqlDbType.VarChar);
    public SqlParameter productpy = new SqlParameter("@productpy", SqlDbType.VarChar);
    public SqlParameter productnum = new SqlParameter("@productnum", SqlDbType.VarChar);
    public SqlParameter probarcode39 = new SqlParameter("@probarcode39", SqlDbType.VarChar);
    public SqlParameter probarcodeena = new SqlParameter("@probarcodeena", SqlDbType.VarChar);  
    public SqlParameter producttype = new SqlParameter("@producttype", SqlDbType.Int); 
    public SqlParameter productstandard = new SqlParameter("@productstandard", SqlDbType.VarChar);
    public SqlParameter description = new SqlParameter("@description", SqlDbType.VarChar);    
    public SqlParameter customerid = new SqlParameter("@customerid", SqlDbType.Int); 
    public SqlParameter unitid = new SqlParameter("@unitid", SqlDbType.Int); 
    public SqlParameter productprice = new SqlParameter("@productprice", SqlDbType.Decimal);  
    public SqlParameter imgpath = new SqlParameter("@imgpath", SqlDbType.VarChar);
    /// <summary>
    /// initnum, curnum, upbounds and downbounds are plain Int parameters. Nothing here checks
    /// curnum against the two bounds.
    /// </summary>
    public SqlParameter initnum = new SqlParameter("@initnum", SqlDbType.Int); 
    public SqlParameter curnum = new SqlParameter("@curnum", SqlDbType.Int);  
    public SqlParameter upbounds = new SqlParameter("@upbounds", SqlDbType.Int); 
    public SqlParameter downbounds = new SqlParameter("@downbounds", SqlDbType.Int); 
    public SqlParameter pothera = new SqlParameter("@pothera", SqlDbType.VarChar);
    public SqlParameter potherb = new SqlParameter("@potherb", SqlDbType.VarChar);
    public  SqlParameter potherc = new SqlParameter("@potherc", SqlDbType.VarChar);
 



    public Store_Product_Par()
	{
    }


    public SqlParameter[] getAllPara()
    {
        // A SqlParameter can belong to only one command's collection, and no command below
        // releases its parameters. So an instance's parameters can serve one call, and a second
        // AddRange with them throws ArgumentException.
        SqlParameter[] parameters = new SqlParameter[] 
		{ 
		    id,
		    guid,
		    inputempid,
		    inputtime,
            modifyempid,
		    modifytime,
		    isaction,
            productname,
            productpy,
            productnum,
            probarcode39,
            probarcodeena,
		    producttype,
            productstandard,            
            description,
		    customerid,
		    unitid,
            productprice,                   
            imgpath,
            initnum,
            curnum,
            upbounds,
            downbounds,
            pothera,
            potherb,
            potherc
        };

        return parameters;
    }

    public SqlParameter[] getUpdatePara()
    {
        SqlParameter[] parameters = new SqlParameter[] 
		{ 
		    guid,
		    inputempid,
		    inputtime,
            modifyempid,
		    modifytime,
		    isaction,
            productname,
            productpy,
            productnum,
            probarcode39,
            probarcodeena,
		    producttype,
            productstandard,
            description,
		    customerid,
		    unitid,
            productprice,
            imgpath,
            initnum,
            curnum,
            upbounds,
            downbounds,
            pothera,
            potherb,
            potherc
        };

        return parameters;
    }
    
    #region Data Access
    /// <summary>
    /// Runs strProc with par and returns all its result sets. strCn must not be null, since Trim is
    /// called on it.
    /// </summary>
    public static DataSet query(string strProc,SqlParameter[] par,string strCn)
    {
        	// Built outside the try and before the blank check, so a malformed non-blank string
        	// throws right here.
        	SqlConnection myConnection = new SqlConnection(strCn);

			try
			{	
                // Blank or whitespace-only input returns null. The finally block then finds the
                // connection unopened.
                if(strCn.Trim()=="")
                {
                    return null;
                }

				SqlCommand myCommand = new SqlCommand();
				if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
                
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType = CommandType.StoredProcedure;
				// A null par throws ArgumentNullException, which the SqlException catch does not
				// take, though finally still closes the connection.
				myCommand.Parameters.AddRange(par);
            			
				SqlDataAdapter myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;

				DataSet ds=new DataSet();// 创建DataSet对象实例
				// Fill adds one DataTable per result set, named Table, Table1 and so on by
				// default. The connection stays open because it was opened before Fill.
				myDataAdapter.Fill(ds); // 调用Fill方法

				return ds;


			}
			catch (SqlException e)
			{
				throw e; //抛出异常
			}
			finally 
			{
                // Runs on every exit from the try, including exceptions from Open or Fill, so the
                // connection is always closed on the way out.
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
			}
    }

    /// <summary>
    /// Same as the overload above but with no parameters, for procedures that take none.
    /// </summary>
    public static DataSet query(string strProc,string strCn)
    {
        	SqlConnection myConnection = new SqlConnection(strCn);

			try
			{	
                if(strCn.Trim()=="")
                {
                    return null;
                }

				SqlCommand myCommand = new SqlCommand();
				if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
                
				myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType = CommandType.StoredProcedure;
            			
				SqlDataAdapter myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;

				DataSet ds=new DataSet();// 创建DataSet对象实例
				myDataAdapter.Fill(ds); // 调用Fill方法

				return ds;


			}
			catch (SqlException e)
			{
				throw e; //抛出异常
			}
			finally 
			{
                if (myConnection.State == System.Data.ConnectionState.Open)
                {
                    myConnection.Close();
                }
			}
    }


    /// <summary>
    /// Returns the affected-row count from ExecuteNonQuery. A blank connection string returns -1,
    /// which matches what a procedure under SET NOCOUNT ON reports, so callers cannot tell the two
    /// apart by value.
    /// </summary>
    public static int insert(string strProc,SqlParameter[] par,string strCn)
    {
        SqlConnection myConnection = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }
                

            SqlCommand myCommand = new SqlCommand();
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();

            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.AddRange(par);

            int i = myCommand.ExecuteNonQuery();
            // Closed here on success, so the finally check only matters when an exception is
            // thrown.
            myConnection.Close();

            return i;

        }
        catch (SqlException e)
        {
            throw e; //抛出异常
        }
        finally
        {
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();
        }

    }


    /// <summary>
    /// Same body as insert. Only the procedure in strProc decides what the call does.
    /// </summary>
    public static int update(string strProc,SqlParameter[] par,string strCn)
    {
        SqlConnection myConnection = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }

            SqlCommand myCommand = new SqlCommand();
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();

            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.AddRange(par);

            int i = myCommand.ExecuteNonQuery();
            myConnection.Close();
            
            return i;

        }
        catch (SqlException e)
        {
            throw e; //抛出异常
        }
        finally
        {
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();
        }

    }


    /// <summary>
    /// Same steps and the same -1 cases as insert and update.
    /// </summary>
    public static int delete(string strProc,SqlParameter[] par,string strCn)
    {
        SqlConnection myConnection = new SqlConnection(strCn);

        try
        {
            if (strCn.Trim() == "")
            {
                return -1;
            }

            SqlCommand myCommand = new SqlCommand();
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();

            myConnection.Open();
            myCommand.Connection = myConnection;
            myCommand.CommandText = strProc;
            myCommand.CommandType = CommandType.StoredProcedure;
            myCommand.Parameters.AddRange(par);


            int i = myCommand.ExecuteNonQuery();
            myConnection.Close();

            return i;


        }
        catch (SqlException e)
        {
            throw e; //抛出异常
        }
        finally
        {
            if (myConnection.State == System.Data.ConnectionState.Open)
                myConnection.Close();
        }

    }


    #endregion
   
}
