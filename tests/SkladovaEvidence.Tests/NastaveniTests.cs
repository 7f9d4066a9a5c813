/*
 * Checks where the program's database settings come from. With no dtb file, the first start must
 * reject a settings dialog with an empty server, then write the server and database that were
 * entered. The next start must read that file and ask nothing. Pressing OK in the settings window
 * opened from the menu must write the file again.
 */
using System.Data;
using System.IO;
using System.Linq;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class NastaveniTests
    {
        [Fact]
        public void PrvniStartUloziZadaneNastaveniADalsiStartHoNacte()
        {
            Gui(okna =>
            {
                // With no dtb file, Util starts on its missing-file path. The two queued actions
                // answer the settings dialog twice, first with OK on empty fields, then with a
                // server and database filled in. The log-in action queued by Prihlas comes after
                // them in the queue.
                Dtb(false);
                okna.Dialogy.Enqueue(f => Klik(f, "btnOK"));
                okna.Dialogy.Enqueue(f => { Text(f, "tbServer", "/var/run/postgresql"); Text(f, "tbDatabaze", "skladova_test"); Klik(f, "btnOK"); });
                Util util = Prihlas(okna);
                Assert.Equal("admin", util.ClsUziv.sLogin);
                Assert.StartsWith("NactiDtb 2201: Nebyl nalezen soubor", okna.Zpravy[0]);
                Assert.Equal("Server musí být zadán.", okna.Zpravy[1]);
                using (var ds = new DataSet())
                {
                    ds.ReadXml(DtbSoubor);
                    // The saved file reads back as a DataSet whose dtb table holds one row: the
                    // server, then the database.
                    Assert.Equal(new object[] { "/var/run/postgresql", "skladova_test" }, ds.Tables["dtb"].Rows[0].ItemArray);
                }

                okna.Zpravy.Clear();
                util = Prihlas(okna);
                Assert.Equal("admin", util.ClsUziv.sLogin);
                // No message is recorded and the queued log-in has been used up, so the saved file
                // was enough for the second start.
                Assert.Empty(okna.Zpravy);
                Assert.Empty(okna.Dialogy);

                // from the menu: OK saves the settings in use again
                Dtb(false);
                using (var n = Ukaz(new Nastaveni(util)))
                {
                    Klik(n, "btnOK");
                    // OK must hide the window without disposing it, so the using block still owns
                    // it.
                    Assert.False(n.Visible || n.IsDisposed);
                }
                Assert.Contains("<database>skladova_test</database>", File.ReadAllText(DtbSoubor));
                Assert.Empty(okna.Zpravy);
            });
        }
    }
}
