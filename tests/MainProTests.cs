/*
 * Writes a temporary MainPro.ini into the run folder, builds a MainPro from it and checks the
 * values it reads. The finally block then puts the old file back or deletes the new one. The
 * RunFolder collection keeps xUnit from running this test in parallel with the other tests in that
 * collection.
 */
using System.IO;
using System.Text;
using Xunit;
using ZenviLio.Pritatra.Common;

namespace ZenviLio.Pritatra.Tests
{
    [Collection("RunFolder")]
    public class MainProTests
    {
        [Fact]
        public void IniOverridesDefaultsByKeyPrefix()
        {
            string file = Function.GetRunPath() + "MainPro.ini";
            // A null value means no file existed before, so the finally block deletes the file
            // instead of rewriting it.
            string saved = File.Exists(file) ? File.ReadAllText(file) : null;
            try
            {
                File.WriteAllLines(file, new[] { "softname=资料软件", "loginurl=http://127.0.0.1/login?a=1&b=2", "boo=0",
                    "telephone=123", "checkupdate=true", " boo=1" }, Encoding.Default);
                MainPro pro = new MainPro();
                Assert.Equal("资料软件", pro.SoftwareName);
                Assert.Equal("http://127.0.0.1/login?a=1&b=2", pro.LoginUrl);
                // The later line with a leading space is expected not to replace boo=0.
                Assert.Equal("0", pro.boo);
                Assert.Equal("123", pro.Telephone);
                Assert.False(pro.CheckUpdate);
            }
            finally
            {
                if (saved == null) File.Delete(file); else File.WriteAllText(file, saved);
            }
        }
    }
}
