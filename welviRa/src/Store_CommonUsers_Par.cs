/*
 * Holds one SqlParameter per column of a user record, each with a fixed name and SQL type, and
 * runs stored procedures against SQL Server. A caller sets Value on the fields it needs, takes the
 * array from getAllPara or getUpdatePara, and passes it with a procedure name and connection
 * string to one of the static methods. Each static method opens its own connection, runs the
 * procedure and closes the connection in finally. query returns a DataSet and the others a row
 * count, while a blank connection string gives null or -1 without reaching the database.
 */
#region Program using List

using System;
using System.Data;
using System.Data.SqlClient;
#endregion

public class Store_CommonUsers_Par
{
    /// <summary>
    /// Fields are public and created with each instance, so every object carries its own parameter
    /// set. A parameter whose Value is left null is not sent at all, so the procedure must supply a
    /// default for it or report it missing.
    /// </summary>
    public SqlParameter id = new SqlParameter("@id", SqlDbType.Int); 
    /// <summary>
    /// VarChar parameters get no Size here, so SqlClient sizes each one from the string assigned to
    /// it.
    /// </summary>
    public SqlParameter guid = new SqlParameter("@guid", SqlDbType.VarChar);
    public SqlParameter inputempid = new SqlParameter("@inputempid", SqlDbType.Int);
    public SqlParameter inputtime = new SqlParameter("@inputtime", SqlDbType.DateTime);
    public SqlParameter modifytime = new SqlParameter("@modifytime", SqlDbType.DateTime);
    public SqlParameter modifyempid = new SqlParameter("@modifyempid", SqlDbType.Int);
    /// <summary>
    /// isaction is typed VarChar in this set, while Store_Product_Par sends its isaction as Int.
    /// </summary>
    public SqlParameter isaction = new SqlParameter("@isaction", SqlDbType.VarChar); 
    public SqlParameter empcode = new SqlParameter("@empcode", SqlDbType.VarChar);
    public SqlParameter postname = new SqlParameter("@postname", SqlDbType.VarChar);
    public SqlParameter userpwd = new SqlParameter("@userpwd", SqlDbType.VarChar);
    public SqlParameter empname = new SqlParameter("@empname", SqlDbType.VarChar);
    public  SqlParameter empgender = new SqlParameter("@empgender", SqlDbType.Int);
    public  SqlParameter empbirthday = new SqlParameter("@empbirthday", SqlDbType.DateTime);
    public  SqlParameter emppid = new SqlParameter("@emppid", SqlDbType.VarChar);
    public  SqlParameter empdiploma = new SqlParameter("@empdiploma", SqlDbType.VarChar);
    public SqlParameter empschool = new SqlParameter("@empschool", SqlDbType.VarChar);
    public SqlParameter empspeciality = new SqlParameter("@empspeciality", SqlDbType.VarChar);
    public SqlParameter emptel = new SqlParameter("@emptel", SqlDbType.VarChar);
    public SqlParameter empemail = new SqlParameter("@empemail", SqlDbType.VarChar);
    public SqlParameter empadr = new SqlParameter("@empadr", SqlDbType.VarChar); 
    public SqlParameter empremark = new SqlParameter("@empremark", SqlDbType.VarChar);



    public Store_CommonUsers_Par()
	{
    }


    public SqlParameter[] getAllPara()
    {
        // A SqlParameter can sit in only one command's parameter collection, and the commands
        // built below never clear theirs. So the parameters of one instance go into a single call,
        // and passing them to a second call throws ArgumentException. This holds for both arrays,
        // since they hold the same objects.
        SqlParameter[] parameters = new SqlParameter[] 
		{ 
		    id,
		    guid,
		    inputempid,
		    inputtime,
            modifytime,
		    modifyempid,
		    isaction,
            empcode,
            postname,
            userpwd,
            empname,
            empgender,
		    empbirthday,
            emppid,
            empdiploma,            
            empschool,
		    empspeciality,
            emptel,                   
            empemail,
            empadr,
            empremark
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
            modifytime,
		    modifyempid,
		    isaction,
            empcode,
            postname,
            userpwd,
            empname,
            empgender,
		    empbirthday,
            emppid,
            empdiploma,            
            empschool,
		    empspeciality,
            emptel,                   
            empemail,
            empadr,
            empremark
        };

        return parameters;
    }
    
    #region Data Access
    /// <summary>
    /// Runs strProc with the given parameters and returns the result sets it produces, one
    /// DataTable per set. strCn must be non-null because Trim is called on it.
    /// </summary>
    public static DataSet query(string strProc,SqlParameter[] par,string strCn)
    {
        	// The connection is built before the blank check and outside the try, so a malformed
        	// non-blank connection string throws from this constructor.
        	SqlConnection myConnection = new SqlConnection(strCn);

			try
			{	
                // A blank or whitespace-only string returns null. The finally block still runs,
                // but it finds the connection never opened.
                if(strCn.Trim()=="")
                {
                    return null;
                }

				SqlCommand myCommand = new SqlCommand();
                if (myConnection.State == System.Data.ConnectionState.Open)
                    myConnection.Close();

                myConnection.Open();
				myCommand.Connection = myConnection;
				myCommand.CommandText = strProc;
				myCommand.CommandType = CommandType.StoredProcedure;
				// A null par makes AddRange throw ArgumentNullException. That is not a
				// SqlException, so the catch skips it and only the finally block runs.
				myCommand.Parameters.AddRange(par);
            			
				SqlDataAdapter myDataAdapter = new SqlDataAdapter();
				myDataAdapter.SelectCommand = myCommand;

				DataSet ds=new DataSet();// 创建DataSet对象实例
				// The connection is already open, so the adapter leaves it open. The finally block
				// closes it after Fill has read every result set.
				myDataAdapter.Fill(ds); // 调用Fill方法

				return ds;


			}
			catch (SqlException e)
			{
				throw e; //抛出异常
			}
			finally 
			{
                // Runs on the null return, on normal return and on any exception from Open,
                // AddRange or Fill, so every way out of the try ends with the connection closed.
                if (myConnection.State == System.Data.ConnectionState.Open)
                    myConnection.Close();
			}
    }

    /// <summary>
    /// Same steps as the other query overload, but it adds no parameters, for procedures that take
    /// none.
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
                    myConnection.Close();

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
                    myConnection.Close();
			}
    }


    /// <summary>
    /// Runs strProc with ExecuteNonQuery and returns its affected-row count. A blank connection
    /// string returns -1, and a procedure under SET NOCOUNT ON also yields -1, so the caller cannot
    /// tell the two cases apart.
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
            // Closing here leaves the finally check with nothing to do on the success path.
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
    /// Same body as insert. Only the procedure named by strProc decides what the call changes.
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
