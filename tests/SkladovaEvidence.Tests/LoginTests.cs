/*
 * Checks logging in through Util. The right password sets the user, its rights and the change
 * stamp with no message, and a later login form offers the same name. A wrong password shows one
 * error message, which is also written to the tlog table and the log file.
 */
using System;
using System.IO;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class LoginTests
    {
        [Fact]
        public void SpravneHesloPrihlasiAJmenoSiPamatuje()
        {
            Gui(okna =>
            {
                Util util = Prihlas(okna);
                Assert.Equal("admin", util.ClsUziv.sLogin);
                Assert.True(util.ClsUziv.bAdmin && util.ClsUziv.bStanice);
                Assert.Equal("admin (Administrátor)", util.KdoZmenil);
                Assert.Empty(okna.Zpravy);
                using (var login = new Login(util))
                    Assert.Equal("admin", Pole<System.Windows.Forms.TextBox>(login, "tbLogin").Text);
            });
        }

        [Fact]
        public void ChybneHesloOdmitneAZapiseDoLogu()
        {
            Gui(okna =>
            {
                okna.Dialogy.Enqueue(Login("admin", "spatne"));
                Util util = Prihlas(okna);
                const string zprava = "Chybné přihlašovací jméno nebo heslo.";
                Assert.Equal(new[] { zprava }, okna.Zpravy);
                Assert.Equal("admin", util.ClsUziv.sLogin);
                // Exactly one error row of type E must start with the message.
                Assert.Equal(1L, Sql("select count(*) from tlog where text like @p0 and typ = 'E'", zprava + "%"));
                // The log file is read in code page 1250.
                string log = File.ReadAllText(Environment.GetEnvironmentVariable("appdata") + "/SkladovaEvidence/SkladovaEvidence.log", System.Text.Encoding.GetEncoding(1250));
                Assert.Contains(zprava, log);
            });
        }
    }
}
