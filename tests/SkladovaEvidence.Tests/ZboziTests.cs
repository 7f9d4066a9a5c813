/*
 * Tests the goods window against tzbozi and the form's tabZbo table. It covers inserting with
 * validation, editing, cancelling after confirmation, showing cancelled goods and showing price
 * history. It also covers the administrator's import of a code page 1250 CSV file through the
 * open-file dialog and a BackgroundWorker.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class ZboziTests
    {
        [Fact]
        public void VlozeniUpravaAZruseniSHistorii()
        {
            Gui(okna =>
            {
                Util util = Prihlas(okna);
                using (var z = Ukaz(new Zbozi(util)))
                {
                    var gr = Pole<DataGridView>(z, "gr");
                    Klik(z, "btnVlozit");
                    Klik(z, "btnOK");
                    Assert.Equal(new[] { "Název zboží musí být zadán." }, okna.Zpravy);
                    Text(z, "tbNazev", "Hřebík");
                    Text(z, "tbPopis", "ocelový");
                    Text(z, "tbCena", "3");
                    var nuMnozstvi = Pole<NumericUpDown>(z, "nuMnozstvi");
                    nuMnozstvi.Text = "70";
                    Assert.Equal(70, nuMnozstvi.Value); // read as the field is left
                    Klik(z, "btnOK");
                    Assert.Contains("Hřebík", Sloupec(z, "tabZbo", "nazev"));
                    // The id comes back from ExecuteScalar as an int.
                    int id = (int)Sql("select id from tzbozi where nazev = 'Hřebík'");
                    Assert.Equal(70, Sql("select mnozstvi from tzbozi where id = @p0", id));

                    Radek(gr, "nazev", "Hřebík");
                    Klik(z, "btnUpravit");
                    Text(z, "tbCena", "4");
                    Klik(z, "btnOK");
                    Assert.Equal(4, Sql("select cena from tzbozi where id = @p0", id));

                    Radek(gr, "nazev", "Hřebík");
                    // Okna answers the confirmation with Yes, so the goods are cancelled, and the
                    // question is the last recorded message.
                    Klik(z, "btnZrusit");
                    Assert.StartsWith("Opravdu chcete zrušit zboží \"Hřebík\"", okna.Zpravy.Last());
                    // No row with that id remains in tzbozi, yet the form still lists the goods
                    // once chbZrusene is checked.
                    Assert.Null(Sql("select id from tzbozi where id = @p0", id));
                    Assert.DoesNotContain("Hřebík", Sloupec(z, "tabZbo", "nazev"));

                    Pole<CheckBox>(z, "chbZrusene").Checked = true;
                    Assert.Contains("Hřebík", Sloupec(z, "tabZbo", "nazev"));
                    Radek(gr, "nazev", "Hřebík");
                    Klik(z, "btnHistorie");
                    // The history table shows three prices, newest first, with the original price
                    // of 3 last.
                    Assert.Equal(new[] { "4", "4", "3" }, Sloupec(z, "tabZbo", "cena"));
                }
            });
        }

        [Fact]
        public void AdministratorNahrajeZboziZCsvVCp1250()
        {
            Gui(okna =>
            {
                string soubor = Path.GetTempFileName();
                // The quoted second field contains a comma and must stay one field; the file is
                // written in code page 1250 so the diacritics check the decoding.
                File.WriteAllText(soubor, "Šroub;\"M6, pozinkovaný\";2;500\r\nMatice;M6;1;300\r\n", Encoding.GetEncoding(1250));
                Util util = Prihlas(okna);
                using (var z = Ukaz(new Zbozi(util)))
                {
                    var openDlg = Pole<OpenFileDialog>(z, "openDlg");
                    // The action fills the open-file dialog's own controls, found by their private
                    // field names, and presses its open button.
                    okna.Dialogy.Enqueue(f => { Pole<ComboBox>(openDlg, "fileNameComboBox").Text = soubor; Pole<Button>(openDlg, "openSaveButton").PerformClick(); });
                    Klik(z, "btnNahrat");
                    var bw = Pole<BackgroundWorker>(z, "bw");
                    // The loop pumps messages for up to 500 × 20 ms, about 10 s, until the worker
                    // has finished and its message box has been recorded.
                    for (int i = 0; i < 500 && (bw.IsBusy || okna.Zpravy.Count == 0); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                }
                Assert.Equal(new[] { "Zboží \"\" se úspěšně nahrálo do databáze." }, okna.Zpravy);
                // count(*) is bigint in PostgreSQL, so the value comes back as a long.
                Assert.Equal(2L, Sql("select count(*) from tzbozi"));
                // The quoted field arrives as one popis value, and the next two fields become
                // price 2 and quantity 500.
                Assert.Equal("M6, pozinkovaný", Sql("select popis from tzbozi where nazev = 'Šroub' and cena = 2 and mnozstvi = 500"));
            });
        }
    }
}
