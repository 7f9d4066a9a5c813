/*
 * Tests user management and rights. A user created and then edited by the administrator must be
 * able to log in with the chosen password and rights. A user without rights must be refused each
 * change with its own message. A password change must require the correct current password, and
 * the new password must then work for log-in.
 */
using System.Windows.Forms;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class UzivateleTests
    {
        [Fact]
        public void NovyUzivatelSePrihlasiSvymHeslemASPravy()
        {
            Gui(okna =>
            {
                Util util = Prihlas(okna);
                using (var u = Ukaz(new Uzivatele(util)))
                {
                    Klik(u, "btnVlozit");
                    Text(u, "tbLogin", "Skladnik");
                    Text(u, "tbPrijmeni", "Dvořák");
                    Text(u, "tbHeslo", "sklad1");
                    Text(u, "tbHesloZnovu", "sklad2");
                    Pole<CheckBox>(u, "chbStanice").Checked = true;
                    Klik(u, "btnOK");
                    // A mismatched repeated password is refused before anything is stored.
                    Assert.Equal(new[] { "Nesouhlasí heslo a opakované heslo." }, okna.Zpravy);
                    Text(u, "tbHesloZnovu", "sklad1");
                    Klik(u, "btnOK");

                    // The new row is selected in grid gr, then edited to add the first name.
                    Radek(Pole<DataGridView>(u, "gr"), "login", "Skladnik");
                    Klik(u, "btnUpravit");
                    Text(u, "tbJmeno", "Petr");
                    Klik(u, "btnOK");
                }

                // The log-in succeeds with lowercase "skladnik" although the user was created as
                // "Skladnik".
                Util skladnik = Prihlas(okna, "skladnik", "sklad1");
                // KdoZmenil is expected as the stored login followed by the surname and first name
                // in parentheses.
                Assert.Equal("Skladnik (Dvořák Petr)", skladnik.KdoZmenil);
                Assert.True(skladnik.ClsUziv.bStanice);
                Assert.False(skladnik.ClsUziv.bAdmin);
                // Only the one mismatch message was ever shown, so the edit and the new user's
                // log-in raised no message.
                Assert.Single(okna.Zpravy);
            });
        }

        [Fact]
        public void BezPravNelzeMenitAniNastavit()
        {
            Gui(okna =>
            {
                // host is added with no rights beyond logging in.
                Util host = PrihlasNoveho(okna, "host", "host");
                using (var z = Ukaz(new Zbozi(host)))
                {
                    Klik(z, "btnVlozit");
                    Klik(z, "btnNahrat");
                }
                using (var d = Ukaz(new Dodavatele(host))) Klik(d, "btnUpravit");
                using (var u = Ukaz(new Uzivatele(host))) Klik(u, "btnVlozit");
                using (var n = Ukaz(new Nastaveni(host))) Klik(n, "btnOK");
                // Each click is refused with its own message, recorded in the same order as the
                // clicks.
                Assert.Equal(new[] { "Vkládat zboží může administrátor, nebo správa stanice.", "Číselníky může nahrávat jen administrátor.",
                    "Editovat může administrátor, nebo správa stanice.", "Uživatele může vkládat jen administrátor.", "Nastavení může měnit jen administrátor." }, okna.Zpravy);
            });
        }

        [Fact]
        public void ZmenaHeslaChceSpravnePuvodniHeslo()
        {
            Gui(okna =>
            {
                Util util = PrihlasNoveho(okna, "mena", "stare");
                using (var z = Ukaz(new ZmenaHesla(util)))
                {
                    Text(z, "tbHesloPuvodni", "spatne");
                    Text(z, "tbHeslo", "nove");
                    Text(z, "tbHesloZnovu", "nove");
                    // The wrong old password is refused. The second click, with the right one,
                    // changes the password to "nove". The third click then uses "nove" as the old
                    // password, which only passes if the change took effect.
                    Klik(z, "btnOk");
                    Text(z, "tbHesloPuvodni", "stare");
                    Klik(z, "btnOk");
                    Text(z, "tbHesloPuvodni", "nove");
                    Text(z, "tbHeslo", "nejnovejsi");
                    Text(z, "tbHesloZnovu", "nejnovejsi");
                    Klik(z, "btnOk");
                }
                Assert.Equal(new[] { "Chybně vyplněné původní heslo.", "Změna hesla se podařila.", "Změna hesla se podařila." }, okna.Zpravy);
                // Logging in with the newest password confirms it was stored.
                Assert.Equal("mena", Prihlas(okna, "mena", "nejnovejsi").ClsUziv.sLogin);
            });
        }
    }
}
