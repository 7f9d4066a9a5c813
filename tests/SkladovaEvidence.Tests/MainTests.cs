using System.Collections.Generic;
using System.Linq;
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
                        Form f = okno.Last();
                        f.Hide();
                        Pole<ToolStripMenuItem>(main, menu).PerformClick();
                        Assert.Same(f, okno.Last());
                        Assert.True(f.Visible);
                    }
                    Assert.Equal(8, okno.Count);
                    Assert.Equal(new[] { "Fyzické osoby", "Právnické osoby" }, new[] { okno[3].Text, okno[4].Text });
                    Assert.Empty(okna.Zpravy);

                    main.Close();
                    Assert.All(okno, f => Assert.True(f.IsDisposed));
                }
            });
        }
    }
}
