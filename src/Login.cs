/*
 * Login dialog that remembers the last user name in an XML file under the roaming application-data
 * folder, checks a typed name and password against the tuzivatele table, and hands the matching
 * user's data back through ClsUziv. The constructor loads the remembered name. Overeni runs on OK
 * or on Enter in the password box: it connects through util, offers the Nastaveni dialog until a
 * connection succeeds or the user gives up, and on success rewrites the XML file. The caller reads
 * DialogResult: OK for a verified user, Cancel for Storno or Escape, Abort when the login cannot
 * continue.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace SkladovaEvidence
{
    public partial class Login : Form
    {
        Util util;
        ClsUzivatel clsUziv;
        string sIni;
        /// <summary>
        /// Counts failed attempts across calls to Overeni and is never reset, so the third failure
        /// in one dialog session aborts.
        /// </summary>
        int iPocOpak = 0;
        internal Login(Util pUtil)
        {
            // Step code included in the log message, so a logged error shows the last step
            // reached.
            int i = 4100;
            InitializeComponent();
            util = pUtil;
            clsUziv = new ClsUzivatel();
            //Načte naposledy poušité přihlašovací jméno
            sIni = Environment.GetEnvironmentVariable("appdata") + "\\SkladovaEvidence";
            i = 4101;
            if (!Directory.Exists(sIni))
                Directory.CreateDirectory(sIni);
            // The file is read and written as XML by the DataSet, whatever its extension.
            sIni += "\\Login.ini";
            try
            {
                i = 4102;
                if (File.Exists(sIni))
                {
                    i = 4103;
                    // Cleared first so ReadXml fills an empty set.
                    ds.Clear();
                    ds.ReadXml(sIni);
                    i = 4104;
                    // DataSet table lookup is case-insensitive when no other table differs only by
                    // case, so "tablogin" finds tabLogin; only the first row is used, and a DBNull
                    // value makes the cast throw into the catch below.
                    if (ds.Tables.Contains("tabLogin") && ds.Tables["tablogin"].Rows.Count > 0)
                        tbLogin.Text = (string)ds.Tables["tablogin"].Rows[0]["login"];
                }
            }
            catch (Exception ex)
            {
                // A read failure is only logged; the dialog still opens, with an empty name box.
                util.PisLog("Login " + i + ": Chyba při načítání přihlašovacího jména: " + ex.ToString(), true, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }




        }

        private void btnZobrazit_MouseDown(object sender, MouseEventArgs e)
        {
            tbHeslo.UseSystemPasswordChar = false;
        }

        private void btnZobrazit_MouseUp(object sender, MouseEventArgs e)
        {
            tbHeslo.UseSystemPasswordChar = true;
        }

        private void btnStorno_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Overeni();
        }
        private void Overeni()
        {
            int i = 4000;
            SqlCommand sqlCmd = null;
            SqlDataReader dr = null;
            string sMsg;
            DataRow dtrw;
            Nastaveni frmNast = null;
            try
            {
                // Repeats until PripojDb succeeds; each failure logs, replaces any earlier
                // Nastaveni dialog with a fresh one, and any result other than OK aborts. After a
                // successful retry frmNast stays set.
                while (true)
                {
                    if (!util.PripojDb(out sqlCmd, out sMsg))
                    {
                        util.PisLog("Login " + i + ": " + sMsg, true, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        if (frmNast != null)
                            frmNast.Dispose();
                        frmNast = new Nastaveni(util);
                        if (frmNast.ShowDialog() != DialogResult.OK)
                        {
                            DialogResult = DialogResult.Abort;
                            return;
                        }
                        //Pokud je odlišný soud nastavení, odpojí se od DTB 
                        //a znovu se připojí
                        util.SqlConStr = frmNast.SqlConStr;
                    }
                    else
                        break;
                }
                i = 4001;
                // Input is upper-cased and trimmed before the compare, e.g. " novak " becomes
                // "NOVAK", so the match ignores case and surrounding spaces if loginupper holds
                // the upper-case form.
                sqlCmd.CommandText = "select * from tuzivatele where loginupper = @login";
                sqlCmd.Parameters.Clear();
                sqlCmd.Parameters.Add("@login", SqlDbType.VarChar, 30).Value =
                                                tbLogin.Text.ToUpper().Trim();
                i = 4002;
                dr = sqlCmd.ExecuteReader();
                i = 4003;
                // Desifr runs only when a row was read; an unknown name and a wrong password give
                // the same message, and the password is compared exactly, untrimmed.
                if (!dr.Read() || util.Desifr(dr.GetString(dr.GetOrdinal("heslo"))) != tbHeslo.Text)
                {
                    i = 4004;
                    util.PisLog("Chybné přihlašovací jméno nebo heslo.", true,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    //Pokud po 3 chybných pokusech není zadána správná dvojice
                    //LogIn a password, ukončí aplikaci 
                    tbHeslo.Focus();
                    // Pre-increment: the first and second failures return with the dialog still
                    // open, the third sets Abort, which closes the modal dialog.
                    if (++iPocOpak >= 3)
                        DialogResult = DialogResult.Abort;
                    return;
                }
                i = 4005; 
                // A flag is true only for an exact "A"; a NULL column makes GetString throw, which
                // ends in Abort below.
                clsUziv.bAdmin = dr.GetString(dr.GetOrdinal("b_admin")) == "A";
                clsUziv.bStanice = dr.GetString(dr.GetOrdinal("b_stanice")) == "A";
                clsUziv.iId = dr.GetInt32(dr.GetOrdinal("id"));
                clsUziv.sLogin = dr.GetString(dr.GetOrdinal("login"));
                clsUziv.sJmeno = dr.GetString(dr.GetOrdinal("jmeno"));
                clsUziv.sPrijmeni = dr.GetString(dr.GetOrdinal("prijmeni"));
                clsUziv.sTitulPredJmenem = dr.GetString(dr.GetOrdinal("titulpredjm"));
                clsUziv.sTitulZaJmenem = dr.GetString(dr.GetOrdinal("titulzajm"));
                clsUziv.sHeslo = util.Desifr(dr.GetString(dr.GetOrdinal("heslo")));
                //Uloží sem Login jméno 
                i = 4006;
                // Clearing keeps one row in the file; the name is saved as typed, not trimmed or
                // upper-cased.
                ds.Tables["tablogin"].Clear();
                dtrw = ds.Tables["tablogin"].NewRow();
                dtrw["login"] = tbLogin.Text;
                ds.Tables["tablogin"].Rows.Add(dtrw);
                i = 4007;
                ds.WriteXml(sIni);
                //Pouze při tvrdém resetu:
                if (frmNast != null && clsUziv.bAdmin)
                   frmNast.UlozDtb();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                util.PisLog("Login: Při přihlašování vznikla chyba: " + i + " - " + ex.ToString(), true, 
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Abort;
            }
            finally
            {
                // Runs on every path, including the early returns, so sqlCmd and dr may still be
                // null here.
                util.OdpojDb(sqlCmd, dr);
                if (frmNast != null)
                    frmNast.Dispose();
            }
        }

        internal ClsUzivatel ClsUziv
        {
            get { return clsUziv; }
        }

        /// <summary>
        /// Focus goes to the password box when a remembered name was loaded.
        /// </summary>
        private void Login_Shown(object sender, EventArgs e)
        {
            if (tbLogin.Text == "")
                tbLogin.Focus();
            else
                tbHeslo.Focus();
        }

        private void tbLogin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                tbHeslo.Focus();
        }

        /// <summary>
        /// Enter in the password box verifies directly, like OK.
        /// </summary>
        private void tbHeslo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                Overeni();
        }

        private void Login_KeyDown(object sender, KeyEventArgs e)            
        {
            if (e.KeyCode == Keys.Escape)
                DialogResult = DialogResult.Cancel;
        }
    }
}
