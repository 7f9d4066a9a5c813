/*
 * Drives the receipt and issue windows end to end. A supplier or customer entered in its own
 * window must appear in the receipt or issue pick list. Saving a receipt must raise the stock
 * quantity in tzbozi, saving an issue must lower it, and each saves one text line that describes
 * its rows. Seeded older records check the order of the history dialog. The validation cases show
 * that one bad row blocks the whole document and leaves stock unchanged until every row is right.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class PrijemVydejTests
    {
        [Fact]
        public void DodavatelZadanyJeVPrijmuAPrijemZvysiSklad()
        {
            Gui(okna =>
            {
                // Known stock to start from: Prkno has 10 and Latě has 1, so receiving 5 and 3
                // should leave 15 and 4.
                Sql("insert into tzbozi (nazev, cena, mnozstvi) values ('Prkno', 50, 10), ('Latě', 20, 1)");
                // An older receipt is seeded so the history must list the new one ahead of it.
                Sql("insert into tprijem (dodavatel, kdyzmenil) values ('Starší', '2000-01-01')");
                Util util = Prihlas(okna);
                using (var d = Ukaz(new Dodavatele(util)))
                {
                    Klik(d, "btnVlozit");
                    // OK with an empty name is refused with the first message checked below.
                    Klik(d, "btnOK");
                    Text(d, "tbNazev", "Pila Hrubý");
                    Text(d, "tbPsc", "54101");
                    Klik(d, "btnOK");
                }
                // The postal code is typed as text but comes back from the database as the integer
                // 54101.
                Assert.Equal(54101, Sql("select psc from tdodavatele where nazev = 'Pila Hrubý'"));

                using (var p = Ukaz(new Prijem(util)))
                {
                    Assert.Contains("Pila Hrubý", Polozky(p, "cbDodavatel"));
                    // Row 0's controls are fields of the form; rows added by btnPridej are found
                    // only by name through Controls, as row 1 is below.
                    Text(p, "cbZbozi0", "Prkno");
                    Text(p, "nuMnozstvi0", "5");
                    Text(p, "tbCena0", "45");
                    // This first OK has no supplier and is refused with the second message checked
                    // below, so no stock changes yet.
                    Klik(p, "btnOK");
                    Text(p, "cbDodavatel", "Pila Hrubý");
                    Klik(p, "btnPridej");
                    p.Controls["cbZbozi1"].Text = "Latě";
                    p.Controls["nuMnozstvi1"].Text = "3";
                    // Latě has no price typed, so its part of the saved text ends with "Cena:" and
                    // nothing after it.
                    Klik(p, "btnOK");
                    Assert.Equal(new[] { "Název musí být zadán.", "Dodavatel musí být zadán." }, okna.Zpravy);
                    Assert.Equal(15, Sql("select mnozstvi from tzbozi where nazev = 'Prkno'"));
                    Assert.Equal(4, Sql("select mnozstvi from tzbozi where nazev = 'Latě'"));
                    // The receipt is saved as one "Zboží … Množství … Cena … | " segment per row,
                    // in row order.
                    Assert.Equal("Zboží: Prkno Množství: 5 Cena: 45 | Zboží: Latě Množství: 3 Cena:  | ", Sql("select prijem from tprijem where dodavatel = 'Pila Hrubý'"));

                    List<string> historie = null;
                    // The history window is modal, so the action that reads it is queued before
                    // the click. It collects column kdo from the window's tab table and closes the
                    // window, which lets Klik return.
                    okna.Dialogy.Enqueue(f => { historie = Sloupec(f, "tab", "kdo"); f.Close(); });
                    Klik(p, "btnHistorie");
                    // Newest first: the receipt just saved, then the seeded one.
                    Assert.Equal(new[] { "Pila Hrubý", "Starší" }, historie);

                    // a name not in the list, then the same goods twice: nothing is received until every row is right
                    okna.Zpravy.Clear();
                    Text(p, "cbDodavatel", "Pila Hrubý");
                    Text(p, "cbZbozi0", "Prkno");
                    Text(p, "nuMnozstvi0", "1");
                    Klik(p, "btnPridej");
                    // "Prkna" is not in the goods list, so the save is refused before any stock
                    // changes and Prkno stays at 15.
                    p.Controls["cbZbozi1"].Text = "Prkna";
                    p.Controls["nuMnozstvi1"].Text = "2";
                    Klik(p, "btnOK");
                    Assert.Equal(new[] { "zboží musí být vybráno ze seznamu." }, okna.Zpravy);
                    Assert.Equal(15, Sql("select mnozstvi from tzbozi where nazev = 'Prkno'"));
                    // With the name corrected, both Prkno rows are accepted and added up: 15 + 1 +
                    // 2 = 18.
                    p.Controls["cbZbozi1"].Text = "Prkno";
                    Klik(p, "btnOK");
                    Assert.Equal(18, Sql("select mnozstvi from tzbozi where nazev = 'Prkno'"));
                    // This supplier now has two receipts, so ordering by id descending makes Sql
                    // return the one just saved.
                    Assert.Equal("Zboží: Prkno Množství: 1 Cena:  | Zboží: Prkno Množství: 2 Cena:  | ", Sql("select prijem from tprijem where dodavatel = 'Pila Hrubý' order by id desc"));
                }
            });
        }

        [Fact]
        public void ZakaznikZadanyJeVeVydejiAVydejSniziSklad()
        {
            Gui(okna =>
            {
                // Cement starts at 40. Issuing 15 leaves 25, and issuing 20 + 1 later leaves 4.
                Sql("insert into tzbozi (nazev, cena, mnozstvi) values ('Cement', 120, 40)");
                Sql("insert into tvydej (zakaznik, kdyzmenil) values ('Starší', '2000-01-01')");
                Util util = Prihlas(okna);
                // One customer window is opened for each EnZakaznici value.
                using (var fo = Ukaz(new Zakaznici(util, EnZakaznici.fyzOsoby)))
                using (var po = Ukaz(new Zakaznici(util, EnZakaznici.pravOsoby)))
                {
                    Klik(fo, "btnVlozit");
                    Text(fo, "tbJmeno", "Jan");
                    // A person with only a first name is refused with "Příjmení musí být zadáno.";
                    // the surname is typed only after that.
                    Klik(fo, "btnOK");
                    Text(fo, "tbPrijmeni", "Novák");
                    Klik(fo, "btnOK");
                    Klik(po, "btnVlozit");
                    Text(po, "tbPrijmeni", "Novák");
                    // A surname alone does not satisfy this window, which needs the company name
                    // and is refused with "Název musí být zadán.".
                    Klik(po, "btnOK");
                    Text(po, "tbNazev", "Stavby s.r.o.");
                    Klik(po, "btnOK");
                }
                Assert.Equal(new[] { "Příjmení musí být zadáno.", "Název musí být zadán." }, okna.Zpravy);

                using (var v = Ukaz(new Vydej(util)))
                {
                    // While chbFirma is off, the list shows only persons, written as surname then
                    // first name.
                    Assert.Contains("Novák Jan", Polozky(v, "cbZakaznik"));
                    Assert.DoesNotContain("Stavby s.r.o.", Polozky(v, "cbZakaznik"));
                    // Checking chbFirma switches the list to companies only.
                    Pole<CheckBox>(v, "chbFirma").Checked = true;
                    Assert.Contains("Stavby s.r.o.", Polozky(v, "cbZakaznik"));
                    Assert.DoesNotContain("Novák Jan", Polozky(v, "cbZakaznik"));
                    Text(v, "cbZakaznik", "Stavby s.r.o.");
                    // Committing the choice as a user would fills in the row's price from the
                    // goods record: 120.
                    Vyber(Pole<ComboBox>(v, "cbZbozi0"), "Cement");
                    Assert.Equal("120", Pole<TextBox>(v, "tbCena0").Text);
                    Text(v, "nuMnozstvi0", "15");
                    Klik(v, "btnOK");
                    Assert.Equal(25, Sql("select mnozstvi from tzbozi where nazev = 'Cement'"));
                    Assert.Equal("Zboží: Cement Množství: 15 Cena: 120 | ", Sql("select vydej from tvydej where zakaznik = 'Stavby s.r.o.'"));

                    List<string> historie = null;
                    okna.Dialogy.Enqueue(f => { historie = Sloupec(f, "tab", "kdo"); f.Close(); });
                    Klik(v, "btnHistorie");
                    Assert.Equal(new[] { "Stavby s.r.o.", "Starší" }, historie);

                    // typed names, more than is in stock, then the same goods twice: nothing is issued until every row is right
                    okna.Zpravy.Clear();
                    var mnozstvi0 = Pole<NumericUpDown>(v, "nuMnozstvi0");
                    Text(v, "cbZakaznik", "Stavby s.r.o.");
                    Text(v, "cbZbozi0", "Cem");
                    // Setting Value directly takes effect at once, without waiting for the field
                    // to be left.
                    mnozstvi0.Value = 30;
                    Klik(v, "btnPridej");
                    v.Controls["cbZbozi1"].Text = "Cemen";
                    ((NumericUpDown)v.Controls["nuMnozstvi1"]).Value = 1;
                    // Row 0 now names Cement with 30, which is more than the 25 in stock; row 1
                    // still has "Cemen". The first OK is refused for the quantity. After the
                    // quantity drops to 20, the second OK is refused for row 1's name. Stock stays
                    // at 25 after both.
                    Text(v, "cbZbozi0", "Cement");
                    Klik(v, "btnOK");
                    Text(v, "nuMnozstvi0", "20");
                    Klik(v, "btnOK");
                    Assert.Equal(new[] { "Vložené množství je větší něž skladové množství.", "zboží musí být vybráno ze seznamu." }, okna.Zpravy);
                    Assert.Equal(25, Sql("select mnozstvi from tzbozi where nazev = 'Cement'"));
                    v.Controls["cbZbozi1"].Text = "Cement";
                    Klik(v, "btnOK");
                    // With row 1 named Cement, both rows are issued: 25 − 20 − 1 = 4.
                    Assert.Equal(4, Sql("select mnozstvi from tzbozi where nazev = 'Cement'"));
                    Assert.Equal("Zboží: Cement Množství: 20 Cena:  | Zboží: Cement Množství: 1 Cena:  | ", Sql("select vydej from tvydej where zakaznik = 'Stavby s.r.o.' order by id desc"));
                }
            });
        }
    }
}
