/*
 * Tests the database backup from both of its entry points. The menu test inserts a user with a
 * unique name, runs the backup and then picks out the one recent StoreDB_*.bak that contains that
 * name. It checks that the dump deletes and re-inserts the users table, and it deletes the file
 * afterwards. The quick-button test points DA.xml at a database that does not exist, expects one
 * error message, and restores the file in finally.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using selmeDor.win.UI;
using Xunit;

/// <summary>
/// 备份数据库 (menu entry and quick button): the main window calls up_BackupDB with DA.xml's database and the
/// folder D:\, which can't exist here, so the server's own folder takes the file.
/// </summary>
public class BackupTests
{
    [Fact]
    public void BackupFromTheMenuWritesTheDataToTheServersOwnFolder()
    {
        // A unique name lets the test tell its own backup apart from any other backup files in the
        // folder.
        string user = "bk" + Guid.NewGuid().ToString("N").Substring(0, 10);
        Db.Exec("INSERT INTO Store_CommonUsers (guid, isaction, empcode, postname, userpwd, empname) VALUES (@p0, '0', 'T02', @p1, 'x', '备份测试')",
            Guid.NewGuid().ToString(), user);
        // MySQL's secure_file_priv folder when one is set, otherwise the data directory: the place
        // where the server writes files it is given no usable path for.
        string folder = (string)Db.Scalar("SELECT IF(IFNULL(@@secure_file_priv, '') <> '', @@secure_file_priv, @@datadir)");
        // Going back one second keeps a file written in the same second as the start from being
        // missed because of timestamp rounding.
        DateTime start = DateTime.Now.AddSeconds(-1);

        Ui.Run(() =>
        {
            LandaNix_FormMain main = MainWindow.Show();
            MainWindow.Click(main, "基础信息管理(&B)/备份数据库");
            Assert.Single(Ui.Messages);
            Assert.StartsWith("备份数据库成功!", Ui.Messages[0]);
        });

        // SingleOrDefault fails if more than one recent backup contains the marker user, and
        // returns null if none does.
        string file = new DirectoryInfo(folder).GetFiles("StoreDB_*.bak")
            .Where(f => f.LastWriteTime >= start)
            .Select(f => f.FullName)
            .SingleOrDefault(f => File.ReadAllText(f).Contains("'" + user + "'"));
        Assert.NotNull(file);
        try
        {
            string[] lines = File.ReadAllLines(file);
            // The dump empties the table before inserting its rows, so the marker row appears as
            // an INSERT after this DELETE.
            Assert.Contains("DELETE FROM `store_commonusers`;", lines, StringComparer.OrdinalIgnoreCase);
            Assert.Contains(lines, l => l.StartsWith("INSERT INTO `store_commonusers`", StringComparison.OrdinalIgnoreCase)
                                        && l.Contains("'" + user + "'") && l.Contains("'备份测试'"));
        }
        finally
        {
            // Deleted even when the checks fail, so later runs only see their own files.
            File.Delete(file);
        }
    }

    [Fact]
    public void FailedBackupFromTheQuickButtonShowsTheErrorAndClosesTheWaitDialog()
    {
        string da = Path.Combine(Application.StartupPath, "DA.xml");
        string before = File.ReadAllText(da);
        try
        {
            Ui.Run(() =>
            {
                LandaNix_FormMain main = MainWindow.Show();
                // The change is made only after the main window is up, so the window starts with
                // the real settings and only the backup meets the missing database.
                File.WriteAllText(da, before.Replace("<database>StoreDB</database>", "<database>NoSuchStoreDB</database>"));
                MainWindow.Click(main, "button11");
                Assert.Single(Ui.Messages);
                Assert.StartsWith("错误:", Ui.Messages[0]);
            });
        }
        finally
        {
            // Restores DA.xml whatever the test's result, because later tests read it.
            File.WriteAllText(da, before);
        }
    }
}
