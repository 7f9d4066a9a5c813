/*
 * Drives the main window as admin. The first test clicks each of the eight menu items twice,
 * hiding the form in between, and checks that the second click shows the same instance again.
 * LForm must end with eight forms, all disposed when the main window closes. The second test keeps
 * a goods import busy by locking tzbozi from another connection, refuses the quit question, and
 * checks that the main window lives on and still opens forms. After releasing the lock it waits
 * for the import to end, accepts the quit and checks that every form is disposed.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static SkladovaEvidence.Tests.Pomoc;

namespace SkladovaEvidence.Tests
{
    public class MainTests
    {
        [Fact]
        public void MenuOtevreKazdeOknoJednouAKonecJeZavre()
        {
            Gui(okna =>
            {
                okna.Dialogy.Enqueue(Login("admin", "admin"));
                using (var main = Ukaz(new Main()))
                {
                    Assert.Matches(@"^Sklad evidence v\. \d+\.\d+\.\d+ - admin \(Administrátor\)$", main.Text);
                    var okno = Pole<List<Form>>(main, "LForm");
                    foreach (string menu in new[] { "mnuPrijem", "mnuVydej", "mnuZbozi", "mnuFyzOsoba", "mnuPravOsoba", "mnuDodavatele", "mnuUzivatele", "mnuNastaveni" })
                    {
                        Pole<ToolStripMenuItem>(main, menu).PerformClick();
                        // Each first click appends its form to LForm, so the last entry is the one
                        // just opened.
                        Form f = okno.Last();
                        f.Hide();
                        Pole<ToolStripMenuItem>(main, menu).PerformClick();
                        Assert.Same(f, okno.Last());
                        Assert.True(f.Visible);
                    }
                    Assert.Equal(8, okno.Count);
                    // Indexes 3 and 4 are the forms of mnuFyzOsoba and mnuPravOsoba, in click
                    // order.
                    Assert.Equal(new[] { "Fyzické osoby", "Právnické osoby" }, new[] { okno[3].Text, okno[4].Text });
                    Assert.Empty(okna.Zpravy);

                    var vsechna = okno.ToList();
                    main.Close();
                    Assert.All(vsechna, f => Assert.True(f.IsDisposed));
                }
            });
        }

        [Fact]
        public void KonecOdmitnutyBehemNahravaniZboziNechaOknaZnovuOtevrit()
        {
            Gui(okna =>
            {
                string soubor = Path.GetTempFileName();
                okna.Dialogy.Enqueue(Login("admin", "admin"));
                using (var main = Ukaz(new Main()))
                {
                    var okno = Pole<List<Form>>(main, "LForm");
                    Pole<ToolStripMenuItem>(main, "mnuPrijem").PerformClick();
                    Pole<ToolStripMenuItem>(main, "mnuZbozi").PerformClick();
                    Form z = okno.Last();
                    // the import waits for the goods table, which this command holds locked
                    Util util = Pole<Util>(main, "util");
                    util.PripojDb(out var cmd, out string chyba);
                    cmd.CommandText = "lock table tzbozi in share mode";
                    cmd.ExecuteNonQuery();
                    var bw = Pole<BackgroundWorker>(z, "bw");
                    try
                    {
                        var openDlg = Pole<OpenFileDialog>(z, "openDlg");
                        // Answers the file dialog by entering the empty temporary file's name and
                        // pressing its open button.
                        okna.Dialogy.Enqueue(f => { Pole<ComboBox>(openDlg, "fileNameComboBox").Text = soubor; Pole<Button>(openDlg, "openSaveButton").PerformClick(); });
                        Klik(z, "btnNahrat");
                        Assert.True(bw.IsBusy);

                        // Answering No to the quit question must keep the main window and its
                        // forms alive.
                        okna.Odpoved = DialogResult.No;
                        main.Close();
                        Assert.Equal(new[] { "Právě se nahrává zboží. Má se nahrávání ukončit?" }, okna.Zpravy);
                        Assert.False(main.IsDisposed);
                        Pole<ToolStripMenuItem>(main, "mnuPrijem").PerformClick();
                        Assert.True(okno.Last() is Prijem && okno.Last().Visible);
                    }
                    finally
                    {
                        // Runs in finally, so a failing assertion cannot leave the table locked
                        // for the later steps.
                        util.OdpojDb(cmd);
                    }
                    // Waits at most 500 × 20 ms, about 10 s, for the worker to stop and a second
                    // message to arrive, pumping messages with DoEvents meanwhile.
                    for (int i = 0; i < 500 && (bw.IsBusy || okna.Zpravy.Count < 2); i++)
                    {
                        Application.DoEvents();
                        Thread.Sleep(20);
                    }
                    okna.Odpoved = DialogResult.Yes;
                    var vsechna = okno.ToList();
                    main.Close();
                    Assert.All(vsechna, f => Assert.True(f.IsDisposed));
                }
            });
        }
    }
}
