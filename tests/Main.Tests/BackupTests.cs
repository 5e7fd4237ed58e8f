using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// 备份数据库: the main window's handler calls up_BackupDB with DA.xml's database and the folder D:\.
/// Until the main window enters the build this runs the same call the handler makes.
/// </summary>
public class BackupTests
{
    [Fact]
    public void BackupWithAWindowsFolderWritesTheDataToTheServersOwnFolder()
    {
        string user = "bk" + Guid.NewGuid().ToString("N").Substring(0, 10);
        Db.Exec("INSERT INTO Store_CommonUsers (guid, isaction, empcode, postname, userpwd, empname) VALUES (@p0, '0', 'T02', @p1, 'x', '备份测试')",
            Guid.NewGuid().ToString(), user);
        string folder = (string)Db.Scalar("SELECT IF(IFNULL(@@secure_file_priv, '') <> '', @@secure_file_priv, @@datadir)");
        DateTime start = DateTime.Now.AddSeconds(-1);

        DataSet da = new DataSet();
        da.ReadXml(Application.StartupPath + "\\DA.xml");
        string dbname = da.Tables[0].Rows[0]["database"].ToString();
        SqlParameter sqlname = new SqlParameter { SqlDbType = SqlDbType.VarChar, ParameterName = "@dbname", Value = dbname };
        SqlParameter sqlpath = new SqlParameter { SqlDbType = SqlDbType.VarChar, ParameterName = "@bkpath", Value = @"D:\" };
        telteZo.Common.update("up_BackupDB", new[] { sqlname, sqlpath }, CommandType.StoredProcedure);

        string file = new DirectoryInfo(folder).GetFiles(dbname + "_*.bak")
            .Where(f => f.LastWriteTime >= start)
            .Select(f => f.FullName)
            .SingleOrDefault(f => File.ReadAllText(f).Contains("'" + user + "'"));
        Assert.NotNull(file);
        try
        {
            string[] lines = File.ReadAllLines(file);
            Assert.Contains("DELETE FROM `store_commonusers`;", lines, StringComparer.OrdinalIgnoreCase);
            Assert.Contains(lines, l => l.StartsWith("INSERT INTO `store_commonusers`", StringComparison.OrdinalIgnoreCase)
                                        && l.Contains("'" + user + "'") && l.Contains("'备份测试'"));
        }
        finally
        {
            File.Delete(file);
        }
    }
}
