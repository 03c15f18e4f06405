/*
 * Exercises the SQLite data class against throwaway files in the temp folder. One test creates a
 * table, inserts a row through named parameters and reads it back with GetSingle and Query. The
 * other sets a password on a file, then checks that a second instance opened on the same path
 * accepts only the matching encrypted password. Each test gets its own file from NewFile, so the
 * tests share no state.
 */
using System.Data.SQLite;
using System.IO;
using Xunit;
using ZenviLio.Pritatra.Common;
using ZenviLio.Pritatra.Data;

namespace ZenviLio.Pritatra.Tests
{
    public class DataLayerTests
    {
        /// <summary>
        /// Builds a random path with the .jrzl extension in the temp folder; only the name is made
        /// here, and the SQLite instance is given the path.
        /// </summary>
        private static string NewFile()
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".jrzl");
            return file;
        }

        [Fact]
        public void StoresAndQueriesRowsWithParameters()
        {
            SQLite db = new SQLite(DataBaseType.PROJECT, NewFile());
            db.ExecuteSql("create table EngineerInfo(ClassCode VARCHAR, ClassValue VARCHAR)");
            Assert.True(db.ExistTable("EngineerInfo"));
            Assert.False(db.ExistTable("Nothing"));
            // The value contains a single quote and is passed as a parameter; the read on the next
            // lines shows it was stored exactly as written.
            int n = db.ExecuteSql("insert into EngineerInfo values(@c, @v)",
                new SQLiteParameter("@c", "GCMC"), new SQLiteParameter("@v", "示例工程'一期"));
            Assert.Equal(1, n);
            Assert.Equal("示例工程'一期", db.GetSingle("select ClassValue from EngineerInfo where ClassCode=@c", new SQLiteParameter("@c", "GCMC")));
            // A query that matches no row gives null, not an empty string.
            Assert.Null(db.GetSingle("select ClassValue from EngineerInfo where ClassCode='none'"));
            Assert.Single(db.Query("select * from EngineerInfo").Rows);
            Assert.True(db.ExecuteZip());
        }

        [Fact]
        public void PasswordProtectsTheProjectFile()
        {
            string file = NewFile();
            SQLite db = new SQLite(DataBaseType.Datafile, file);
            db.ExecuteSql("create table EngineerInfo(ClassCode VARCHAR)");
            db.SetDBPassword(Function.Encrypt("123", Function.PasswordKey));

            // On the second instance, the check fails before any Password is assigned and fails
            // again for a different password. It passes only for Encrypt of the same plain text
            // and key used in SetDBPassword.
            SQLite reopened = new SQLite(DataBaseType.Datafile, file);
            Assert.False(reopened.CheckDBPassword());
            reopened.Password = Function.Encrypt("456", Function.PasswordKey);
            Assert.False(reopened.CheckDBPassword());
            reopened.Password = Function.Encrypt("123", Function.PasswordKey);
            Assert.True(reopened.CheckDBPassword());
        }
    }
}
