/*
 * Main window whose menu opens the application's forms, all sharing one Util created in the
 * constructor. OtevriForm keeps at most one tracked instance per key in LForm: it reuses a form
 * whose Name equals the key, otherwise creates it, then shows it and brings it to the front. On
 * closing, each tracked form is asked through IForm whether it may end; those that may not are
 * shown and closing is cancelled, the rest are closed and removed from the list.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace SkladovaEvidence
{
    internal partial class Main : Form
    {
        Util util;
        private List<Form> LForm = new List<Form>();

        public Main()
        {
            // Step code used in the error message and as the process exit code.
            int i = 1000;
            InitializeComponent();
            try
            {
                util = new Util();
                i = 10001;
                FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Application.ExecutablePath);
                // Title is built from the executable's major.minor.build file version plus
                // util.KdoZmenil.
                this.Text = "Sklad evidence v. " + ver.FileMajorPart + "." +
                            ver.FileMinorPart + "." +
                            ver.FileBuildPart + " - " + 
                            util.KdoZmenil;
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("Chyba při spouštění programu \"SkladovaEvidence\":" + i + " - " + ex.ToString());
                // Exits the process at once with the step code, so the window is never shown.
                Environment.Exit(i);
            }
        }

        private Form OtevriForm(string pName)
        {
            int i = 1100;
            int iPoz = 0;
            // Linear search by Name; iPoz ends equal to Count when nothing matches.
            while (iPoz < LForm.Count && LForm[iPoz].Name != pName)
            {
                iPoz++;
            }
            // When nothing matched, iPoz equals the old Count, so the appended form lands at
            // LForm[iPoz]; e.g. two tracked forms, no match, iPoz is 2 and Add puts the new form
            // at index 2. An unknown key returns null and adds nothing.
            if (iPoz >= LForm.Count)
            {
                switch (pName)
                {
                    case "Prijem":
                        i = 10101;
                        LForm.Add(new Prijem(util));
                        break;
                    case "Vydej":
                        i = 10102;
                        LForm.Add(new Vydej(util));
                        break;
                    case "Zbozi":
                        i = 10103;
                        LForm.Add(new Zbozi(util));
                        break;
                    case "FyzOsoby":
                        i = 10104;
                        // Both customer entries use Zakaznici, differing only in the enum value
                        // and caption; a later click reuses it only if the form's Name equals the
                        // key.
                        Zakaznici zkFyzForm = new Zakaznici(util, EnZakaznici.fyzOsoby);
                        zkFyzForm.Text = "Fyzické osoby";
                        LForm.Add(zkFyzForm);
                        break;
                    case "PravOsoby":
                        i = 10104;
                        Zakaznici zkPravForm = new Zakaznici(util, EnZakaznici.pravOsoby);
                        zkPravForm.Text = "Právnické osoby";
                        LForm.Add(zkPravForm);
                        break;
                    case "Dodavatele":
                        i = 10105;
                        LForm.Add(new Dodavatele(util));
                        break;
                    case "Uzivatele":
                        i = 10106;
                        LForm.Add(new Uzivatele(util));
                        break;
                    case "Nastaveni":
                        i = 10107;
                        LForm.Add(new Nastaveni(util));
                        break;
                    default:
                        i = 10109;
                        return null;
                }
                
            }
            LForm[iPoz].Show();
            LForm[iPoz].BringToFront();
            return LForm[iPoz];
        }


        private void mnuPrijem_Click(object sender, EventArgs e)
        {
            OtevriForm("Prijem");
        }

        private void mnuVydej_Click(object sender, EventArgs e)
        {
            OtevriForm("Vydej");
        }

        private void mnuZbozi_Click(object sender, EventArgs e)
        {
            OtevriForm("Zbozi");
        }

        private void mnuFyzOsoba_Click(object sender, EventArgs e)
        {
            OtevriForm("FyzOsoby");
        }

        private void mnuPravOsoba_Click(object sender, EventArgs e)
        {
            OtevriForm("PravOsoby");
        }

        private void mnuDodavatele_Click(object sender, EventArgs e)
        {
            OtevriForm("Dodavatele");
        }

        private void mnuUzivatele_Click(object sender, EventArgs e)
        {
            OtevriForm("Uzivatele");
        }

        private void mnuNastaveni_Click(object sender, EventArgs e)
        {
            OtevriForm("Nastaveni");
        }

        private void mnuZmenaHesla_Click(object sender, EventArgs e)
        {
            // Not tracked in LForm: shown modally and disposed in finally even if ShowDialog
            // throws.
            ZmenaHesla zmenaHesla = new ZmenaHesla(util);
            try
            {
                zmenaHesla.ShowDialog();
            }
            finally
            {
                zmenaHesla.Dispose();
            }
        }

        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            System.Text.StringBuilder NeulozenaOkna = new System.Text.StringBuilder();
            foreach (Form forma in LForm.ToArray()) // zavřená okna se ze seznamu vyřazují
            {
                // Every tracked form must implement IForm, otherwise this cast throws.
                IForm fm = (IForm)forma;
                if (!fm.LzeUkoncit)
                {
                    forma.Show();
                    forma.BringToFront();
                    // One refusing form cancels closing of Main, yet forms later in the loop are
                    // still closed.
                    e.Cancel = true;
                    NeulozenaOkna.AppendLine(forma.Text);
                }
                else
                {
                    // Konec is set before Close, so the form already carries it while it closes.
                    fm.Konec = true;
                    forma.Close();
                    LForm.Remove(forma);
                }
            }
        }
    }
}
