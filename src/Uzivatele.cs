/*
 * Lists the program's users from the tuzivatele table and lets an administrator add or change
 * them. NactiData fills the DataTable behind the read-only grid. Each change of current row runs
 * ZmenaRadku, which copies that row into the panel below. The Edit property switches the panel
 * between browsing and editing. UlozData checks the panel, writes an insert or an update in the
 * command's transaction and reloads; iId, iRowInd and bBlokZmenaRadku keep the panel and the
 * selected row in step. Closing only hides the form until Konec is set to true.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SkladovaEvidence {
  // Uživatelé programu a jejich práva
  class Uzivatele:Form,IForm {
    private Util util;
    private System.Data.DataTable tab;
    private System.Windows.Forms.DataGridView gr;
    private System.Windows.Forms.DataGridViewTextBoxColumn login;
    private System.Windows.Forms.DataGridViewTextBoxColumn titulpredjm;
    private System.Windows.Forms.DataGridViewTextBoxColumn prijmeni;
    private System.Windows.Forms.DataGridViewTextBoxColumn jmeno;
    private System.Windows.Forms.DataGridViewTextBoxColumn titulzajm;
    private System.Windows.Forms.DataGridViewTextBoxColumn b_admin;
    private System.Windows.Forms.DataGridViewTextBoxColumn b_stanice;
    private System.Windows.Forms.DataGridViewTextBoxColumn heslo;
    private System.Windows.Forms.DataGridViewTextBoxColumn id;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbLogin;
    private System.Windows.Forms.Label lbTitulPred;
    private System.Windows.Forms.Label lbPrijmeni;
    private System.Windows.Forms.Label lbJmeno;
    private System.Windows.Forms.Label lbTitulZa;
    private System.Windows.Forms.Label lbHeslo;
    private System.Windows.Forms.Label lbHesloZnovu;
    private System.Windows.Forms.TextBox tbLogin;
    private System.Windows.Forms.TextBox tbTitulPred;
    private System.Windows.Forms.TextBox tbPrijmeni;
    private System.Windows.Forms.TextBox tbJmeno;
    private System.Windows.Forms.TextBox tbTitulZa;
    private System.Windows.Forms.TextBox tbHeslo;
    private System.Windows.Forms.TextBox tbHesloZnovu;
    private System.Windows.Forms.Button btnZobrazit;
    private System.Windows.Forms.CheckBox chbAdmin;
    private System.Windows.Forms.CheckBox chbStanice;
    private System.Windows.Forms.Button btnVlozit;
    private System.Windows.Forms.Button btnUpravit;
    private System.Windows.Forms.Button btnObnovit;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnStorno;

    /// <summary>
    /// bInsert picks insert or update in UlozData; bBlokZmenaRadku keeps ZmenaRadku idle while the
    /// table is refilled.
    /// </summary>
    bool bKonec=false, bEdit=false, bInsert=false, bBlokZmenaRadku=false;
    int iId=-1, iRowInd=-1;

    public Uzivatele(Util pUtil) {
      InitializeComponent();
      util=pUtil;
      Edit=false;
    }

    public bool LzeUkoncit { get { return true; } }

    public bool Konec { set { bKonec=value; } }

    /// <summary>
    /// Unless Konec was set, the close is cancelled and the form hidden, so the same instance and
    /// its loaded data can be shown again.
    /// </summary>
    private void Uzivatele_FormClosing(object sender,FormClosingEventArgs e) {
      if (e.Cancel=!bKonec) Hide();
    }

    private void Uzivatele_Load(object sender,EventArgs e) {
      // OK and Storno get no position of their own and sit in place of Vložit and Upravit, which
      // Edit hides whenever they show.
      btnOK.Location=btnVlozit.Location;
      btnStorno.Location=btnUpravit.Location;
      NactiData();
    }

    bool Edit {
      get { return bEdit; }
      set {
        btnStorno.Visible=btnOK.Visible=bEdit=value;
        foreach (Control c in panel1.Controls) if (c is TextBox) ((TextBox)c).ReadOnly=!value;
        chbAdmin.Enabled=chbStanice.Enabled=value;
        btnObnovit.Visible=btnUpravit.Visible=btnVlozit.Visible=!value;
      }
    }

    bool NactiData() {
      // kde records the step reached, so a logged failure says where it happened.
      int kde=5000;
      SqlCommand cmd=null;
      SqlDataAdapter da=null;
      try {
        // Clearing and refilling the table moves the grid's current cell; without this flag each
        // move would copy a half-loaded row into the panel.
        bBlokZmenaRadku=true;
        string s;
        if (!util.PripojDb(out cmd,out s)) {
          kde=5001;
          util.PisLog("Uživatelé "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        kde=5002;
        tab.Clear();
        // Sorted by the upper-cased login that UlozData stores, so the order ignores case.
        cmd.CommandText="select ID, LOGIN, TITULPREDJM, PRIJMENI, JMENO, TITULZAJM, B_ADMIN, B_STANICE, HESLO from tuzivatele order by loginupper";
        da=new SqlDataAdapter(cmd);
        da.Fill(tab);
        // Moves the current cell back to the row with the remembered id; if no row matches, the
        // grid keeps the cell it got from the fill. After an insert, iId still holds the row
        // selected before it.
        if (iId>0) {
          int h;
          for (h=0; h<gr.RowCount && (int)gr["id",h].Value!=iId; h++) ;
          if (h<gr.RowCount) gr.CurrentCell=gr[0,h];
        }
        return true;
      } catch (Exception err) {
        util.PisLog("Uživatelé "+kde+": "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        bBlokZmenaRadku=false;
        // iRowInd = -1 makes ZmenaRadku refresh the panel even at the same index, since the reload
        // may have changed the row's data; this also runs when loading fails.
        iRowInd=-1;
        ZmenaRadku();
        if (da!=null) da.Dispose();
        util.OdpojDb(cmd);
      }
    }

    private void Uzivatele_KeyDown(object sender,KeyEventArgs e) {
      if (e.KeyCode==Keys.F5) NactiData();
    }

    private void btnObnovit_Click(object sender,EventArgs e) {
      NactiData();
    }

    private void btnZobrazit_MouseDown(object sender,MouseEventArgs e) {
      tbHeslo.UseSystemPasswordChar=false;
    }

    private void btnZobrazit_MouseUp(object sender,MouseEventArgs e) {
      tbHeslo.UseSystemPasswordChar=true;
    }

    private void btnVlozit_Click(object sender,EventArgs e) {
      // Only users with bAdmin may insert; every panel text box and both check boxes are cleared,
      // and iId is left as it was.
      if (!util.ClsUziv.bAdmin) util.PisLog("Uživatele může vkládat jen administrátor.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        Edit=bInsert=true;
        foreach (Control c in panel1.Controls) if (c is TextBox) c.Text="";
        chbAdmin.Checked=chbStanice.Checked=false;
      }
    }

    private void btnUpravit_Click(object sender,EventArgs e) {
      if (!util.ClsUziv.bAdmin) util.PisLog("Uživatele může upravovat jen administrátor.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        bInsert=false;
        Edit=true;
        // ZmenaRadku leaves both password boxes empty and UlozData refuses an empty password, so
        // they are filled with the stored value passed through util.Desifr.
        if (gr.CurrentRow!=null) tbHeslo.Text=tbHesloZnovu.Text=util.Desifr((string)gr.CurrentRow.Cells["heslo"].Value);
      }
    }

    private void btnOK_Click(object sender,EventArgs e) {
      UlozData();
    }

    /// <summary>
    /// Returns false and stays in edit mode when a check, the connection or the statement fails; on
    /// success it leaves edit mode and reloads.
    /// </summary>
    private bool UlozData() {
      int kde=5100;
      string s;
      SqlCommand cmd=null;
      try {
        kde=5101;
        // Only the login is trimmed before checking; the password is checked as typed, so spaces
        // count.
        if (tbLogin.Text.Trim()=="") {
          util.PisLog("Přihlašovací jméno musí být zadané.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbLogin.Focus();
          return false;
        }
        if (tbHeslo.Text=="") {
          util.PisLog("Heslo musí být zadané.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbHeslo.Focus();
          return false;
        }
        if (tbHeslo.Text!=tbHesloZnovu.Text) {
          util.PisLog("Nesouhlasí heslo a opakované heslo.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbHeslo.Focus();
          return false;
        }
        kde=5102;
        if (!util.PripojDb(out cmd,out s)) {
          kde=5103;
          util.PisLog("Uživatelé "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        if (bInsert) {
          kde=5104;
          cmd.CommandText="insert into tuzivatele (LOGIN, LOGINUPPER, HESLO, TITULPREDJM, PRIJMENI, JMENO, TITULZAJM, B_ADMIN, B_STANICE, KDOZMENIL, KDYZMENIL) values (@LOGIN, @LOGINUPPER, @HESLO, @TITULPREDJM, @PRIJMENI, @JMENO, @TITULZAJM, @B_ADMIN, @B_STANICE, @KDOZMENIL, @KDYZMENIL)";
        } else {
          kde=5105;
          cmd.CommandText="update tuzivatele set LOGIN = @login, LOGINUPPER = @loginupper, HESLO = @heslo, TITULPREDJM = @titulpredjm, PRIJMENI = @prijmeni, JMENO = @jmeno, TITULZAJM = @titulzajm, B_ADMIN = @b_admin, B_STANICE = @b_stanice, KDOZMENIL = @kdozmenil, KDYZMENIL = @kdyzmenil where id = @id";
          cmd.Parameters.Add("@id",SqlDbType.Int).Value=iId;
        }
        cmd.Parameters.Add("@login",SqlDbType.VarChar,30).Value=tbLogin.Text;
        // Trimmed, upper-cased copy of the login, which NactiData sorts by; the login itself is
        // saved untrimmed.
        cmd.Parameters.Add("@loginupper",SqlDbType.VarChar,30).Value=tbLogin.Text.ToUpper().Trim();
        cmd.Parameters.Add("@heslo",SqlDbType.VarChar,200).Value=util.Sifr(tbHeslo.Text);
        cmd.Parameters.Add("@titulpredjm",SqlDbType.VarChar,30).Value=tbTitulPred.Text.Trim();
        cmd.Parameters.Add("@prijmeni",SqlDbType.VarChar,50).Value=tbPrijmeni.Text.Trim();
        cmd.Parameters.Add("@jmeno",SqlDbType.VarChar,50).Value=tbJmeno.Text.Trim();
        cmd.Parameters.Add("@titulzajm",SqlDbType.VarChar,30).Value=tbTitulZa.Text.Trim();
        // Flags are saved as A or N, the values ZmenaRadku reads back as checked or not.
        cmd.Parameters.Add("@b_admin",SqlDbType.Char,1).Value=chbAdmin.Checked ? "A" : "N";
        cmd.Parameters.Add("@b_stanice",SqlDbType.Char,1).Value=chbStanice.Checked ? "A" : "N";
        cmd.Parameters.Add("@kdozmenil",SqlDbType.VarChar,200).Value=util.KdoZmenil;
        cmd.Parameters.Add("@kdyzmenil",SqlDbType.DateTime).Value=util.KdyZmenil;
        cmd.ExecuteNonQuery();
        kde=5106;
        // Commits the transaction carried by the command from util.PripojDb; kde 5106 marks a
        // failed commit.
        cmd.Transaction.Commit();
        // Edit must be false before NactiData, because ZmenaRadku does nothing in edit mode and
        // the panel would not be refreshed.
        Edit=false;
        NactiData();
        return true;
      } catch (Exception err) {
        util.PisLog("Uživatelé "+kde+". "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        util.OdpojDb(cmd);
      }
    }

    private void btnStorno_Click(object sender,EventArgs e) {
      Edit=false;
      // -2 never equals a row index, so ZmenaRadku recopies the current row and discards what was
      // typed.
      iRowInd=-2;
      ZmenaRadku();
    }

    private void gr_CurrentCellChanged(object sender,EventArgs e) {
      ZmenaRadku();
    }

    void ZmenaRadku() {
      // Does nothing while the table reloads, while editing, with no current row, or when the row
      // is the one already shown.
      if (bBlokZmenaRadku || Edit || gr.CurrentRow==null || gr.CurrentRow.Index==iRowInd) return;
      iRowInd=gr.CurrentRow.Index;
      iId=(int)gr["id",iRowInd].Value;
      tbLogin.Text=(string)gr.CurrentRow.Cells["login"].Value;
      tbTitulPred.Text=(string)gr.CurrentRow.Cells["titulpredjm"].Value;
      tbPrijmeni.Text=(string)gr.CurrentRow.Cells["prijmeni"].Value;
      tbJmeno.Text=(string)gr.CurrentRow.Cells["jmeno"].Value;
      tbTitulZa.Text=(string)gr.CurrentRow.Cells["titulzajm"].Value;
      tbHeslo.Text=tbHesloZnovu.Text="";
      chbAdmin.Checked=(string)gr.CurrentRow.Cells["b_admin"].Value=="A";
      chbStanice.Checked=(string)gr.CurrentRow.Cells["b_stanice"].Value=="A";
    }

    /// <summary>
    /// Builds the table with the column names of the select, binds the grid to it with columns
    /// mapped by DataPropertyName, and hides the heslo and id columns.
    /// </summary>
    private void InitializeComponent() {
      tab=new System.Data.DataTable();
      gr=new System.Windows.Forms.DataGridView();
      login=new System.Windows.Forms.DataGridViewTextBoxColumn();
      titulpredjm=new System.Windows.Forms.DataGridViewTextBoxColumn();
      prijmeni=new System.Windows.Forms.DataGridViewTextBoxColumn();
      jmeno=new System.Windows.Forms.DataGridViewTextBoxColumn();
      titulzajm=new System.Windows.Forms.DataGridViewTextBoxColumn();
      b_admin=new System.Windows.Forms.DataGridViewTextBoxColumn();
      b_stanice=new System.Windows.Forms.DataGridViewTextBoxColumn();
      heslo=new System.Windows.Forms.DataGridViewTextBoxColumn();
      id=new System.Windows.Forms.DataGridViewTextBoxColumn();
      panel1=new System.Windows.Forms.Panel();
      lbLogin=new System.Windows.Forms.Label();
      lbTitulPred=new System.Windows.Forms.Label();
      lbPrijmeni=new System.Windows.Forms.Label();
      lbJmeno=new System.Windows.Forms.Label();
      lbTitulZa=new System.Windows.Forms.Label();
      lbHeslo=new System.Windows.Forms.Label();
      lbHesloZnovu=new System.Windows.Forms.Label();
      tbLogin=new System.Windows.Forms.TextBox();
      tbTitulPred=new System.Windows.Forms.TextBox();
      tbPrijmeni=new System.Windows.Forms.TextBox();
      tbJmeno=new System.Windows.Forms.TextBox();
      tbTitulZa=new System.Windows.Forms.TextBox();
      tbHeslo=new System.Windows.Forms.TextBox();
      tbHesloZnovu=new System.Windows.Forms.TextBox();
      btnZobrazit=new System.Windows.Forms.Button();
      chbAdmin=new System.Windows.Forms.CheckBox();
      chbStanice=new System.Windows.Forms.CheckBox();
      btnVlozit=new System.Windows.Forms.Button();
      btnUpravit=new System.Windows.Forms.Button();
      btnObnovit=new System.Windows.Forms.Button();
      btnOK=new System.Windows.Forms.Button();
      btnStorno=new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)tab).BeginInit();
      ((System.ComponentModel.ISupportInitialize)gr).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // tab
      tab.Columns.AddRange(new System.Data.DataColumn[] {
        new System.Data.DataColumn("id",typeof(int)), new System.Data.DataColumn("login"), new System.Data.DataColumn("titulpredjm"),
        new System.Data.DataColumn("prijmeni"), new System.Data.DataColumn("jmeno"), new System.Data.DataColumn("titulzajm"),
        new System.Data.DataColumn("b_admin"), new System.Data.DataColumn("b_stanice"), new System.Data.DataColumn("heslo") });
      tab.TableName="tab";
      // login
      login.DataPropertyName="login";
      login.HeaderText="Přihlašovací jméno";
      login.Name="login";
      // titulpredjm
      titulpredjm.DataPropertyName="titulpredjm";
      titulpredjm.HeaderText="Titul před jménem";
      titulpredjm.Name="titulpredjm";
      // prijmeni
      prijmeni.DataPropertyName="prijmeni";
      prijmeni.HeaderText="Příjmení";
      prijmeni.Name="prijmeni";
      // jmeno
      jmeno.DataPropertyName="jmeno";
      jmeno.HeaderText="Jméno";
      jmeno.Name="jmeno";
      // titulzajm
      titulzajm.DataPropertyName="titulzajm";
      titulzajm.HeaderText="Titul za jménem";
      titulzajm.Name="titulzajm";
      // b_admin
      b_admin.DataPropertyName="b_admin";
      b_admin.HeaderText="Administrátor";
      b_admin.Name="b_admin";
      // b_stanice
      b_stanice.DataPropertyName="b_stanice";
      b_stanice.HeaderText="Správa stanice";
      b_stanice.Name="b_stanice";
      // heslo
      heslo.DataPropertyName="heslo";
      heslo.Name="heslo";
      heslo.Visible=false;
      // id
      id.DataPropertyName="id";
      id.HeaderText="id";
      id.Name="id";
      id.Visible=false;
      // gr
      gr.AllowUserToAddRows=false;
      gr.AllowUserToDeleteRows=false;
      gr.AllowUserToOrderColumns=true;
      gr.AutoGenerateColumns=false;
      gr.BackgroundColor=System.Drawing.Color.White;
      gr.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { login, titulpredjm, prijmeni, jmeno, titulzajm, b_admin, b_stanice, heslo, id });
      gr.DataSource=tab;
      gr.Dock=System.Windows.Forms.DockStyle.Fill;
      gr.Location=new System.Drawing.Point(0,0);
      gr.Name="gr";
      gr.ReadOnly=true;
      gr.Size=new System.Drawing.Size(610,223);
      gr.TabIndex=3;
      gr.CurrentCellChanged+=new System.EventHandler(gr_CurrentCellChanged);
      // lbLogin
      lbLogin.AutoSize=true;
      lbLogin.Location=new System.Drawing.Point(9,20);
      lbLogin.Name="lbLogin";
      lbLogin.Text="Přihlašovací jméno:";
      // lbTitulPred
      lbTitulPred.AutoSize=true;
      lbTitulPred.Location=new System.Drawing.Point(17,46);
      lbTitulPred.Name="lbTitulPred";
      lbTitulPred.Text="Titul před jménem:";
      // lbPrijmeni
      lbPrijmeni.AutoSize=true;
      lbPrijmeni.Location=new System.Drawing.Point(64,72);
      lbPrijmeni.Name="lbPrijmeni";
      lbPrijmeni.Text="Příjmení:";
      // lbJmeno
      lbJmeno.AutoSize=true;
      lbJmeno.Location=new System.Drawing.Point(73,98);
      lbJmeno.Name="lbJmeno";
      lbJmeno.Text="Jméno:";
      // lbTitulZa
      lbTitulZa.AutoSize=true;
      lbTitulZa.Location=new System.Drawing.Point(27,124);
      lbTitulZa.Name="lbTitulZa";
      lbTitulZa.Text="Titul za jménem:";
      // lbHeslo
      lbHeslo.AutoSize=true;
      lbHeslo.Location=new System.Drawing.Point(357,20);
      lbHeslo.Name="lbHeslo";
      lbHeslo.Text="Heslo:";
      // lbHesloZnovu
      lbHesloZnovu.AutoSize=true;
      lbHesloZnovu.Location=new System.Drawing.Point(325,46);
      lbHesloZnovu.Name="lbHesloZnovu";
      lbHesloZnovu.Text="Heslo znovu:";
      // tbLogin
      tbLogin.Location=new System.Drawing.Point(118,17);
      tbLogin.MaxLength=30;
      tbLogin.Name="tbLogin";
      tbLogin.Size=new System.Drawing.Size(180,20);
      tbLogin.TabIndex=101;
      // tbTitulPred
      tbTitulPred.Location=new System.Drawing.Point(118,43);
      tbTitulPred.MaxLength=30;
      tbTitulPred.Name="tbTitulPred";
      tbTitulPred.Size=new System.Drawing.Size(108,20);
      tbTitulPred.TabIndex=102;
      // tbPrijmeni
      tbPrijmeni.Location=new System.Drawing.Point(118,69);
      tbPrijmeni.MaxLength=50;
      tbPrijmeni.Name="tbPrijmeni";
      tbPrijmeni.Size=new System.Drawing.Size(180,20);
      tbPrijmeni.TabIndex=103;
      // tbJmeno
      tbJmeno.Location=new System.Drawing.Point(118,95);
      tbJmeno.MaxLength=50;
      tbJmeno.Name="tbJmeno";
      tbJmeno.Size=new System.Drawing.Size(180,20);
      tbJmeno.TabIndex=104;
      // tbTitulZa
      tbTitulZa.Location=new System.Drawing.Point(118,121);
      tbTitulZa.MaxLength=30;
      tbTitulZa.Name="tbTitulZa";
      tbTitulZa.Size=new System.Drawing.Size(108,20);
      tbTitulZa.TabIndex=105;
      // tbHeslo
      tbHeslo.Location=new System.Drawing.Point(397,17);
      tbHeslo.MaxLength=30;
      tbHeslo.Name="tbHeslo";
      tbHeslo.Size=new System.Drawing.Size(139,20);
      tbHeslo.TabIndex=106;
      tbHeslo.UseSystemPasswordChar=true;
      // tbHesloZnovu
      tbHesloZnovu.Location=new System.Drawing.Point(397,43);
      tbHesloZnovu.MaxLength=30;
      tbHesloZnovu.Name="tbHesloZnovu";
      tbHesloZnovu.Size=new System.Drawing.Size(139,20);
      tbHesloZnovu.TabIndex=107;
      tbHesloZnovu.UseSystemPasswordChar=true;
      // btnZobrazit
      btnZobrazit.Location=new System.Drawing.Point(542,16);
      btnZobrazit.Name="btnZobrazit";
      btnZobrazit.Size=new System.Drawing.Size(56,23);
      btnZobrazit.TabIndex=108;
      btnZobrazit.Text="Zobrazit";
      btnZobrazit.UseVisualStyleBackColor=true;
      btnZobrazit.MouseDown+=new System.Windows.Forms.MouseEventHandler(btnZobrazit_MouseDown);
      btnZobrazit.MouseUp+=new System.Windows.Forms.MouseEventHandler(btnZobrazit_MouseUp);
      // chbAdmin
      chbAdmin.AutoSize=true;
      chbAdmin.CheckAlign=System.Drawing.ContentAlignment.MiddleRight;
      chbAdmin.Location=new System.Drawing.Point(397,71);
      chbAdmin.Name="chbAdmin";
      chbAdmin.TabIndex=109;
      chbAdmin.Text="Administrátor:";
      chbAdmin.UseVisualStyleBackColor=true;
      // chbStanice
      chbStanice.AutoSize=true;
      chbStanice.CheckAlign=System.Drawing.ContentAlignment.MiddleRight;
      chbStanice.Location=new System.Drawing.Point(397,97);
      chbStanice.Name="chbStanice";
      chbStanice.TabIndex=110;
      chbStanice.Text="Správa stanice:";
      chbStanice.UseVisualStyleBackColor=true;
      // btnVlozit
      btnVlozit.Location=new System.Drawing.Point(24,164);
      btnVlozit.Name="btnVlozit";
      btnVlozit.Size=new System.Drawing.Size(75,23);
      btnVlozit.TabIndex=111;
      btnVlozit.Text="Vložit";
      btnVlozit.UseVisualStyleBackColor=true;
      btnVlozit.Click+=new System.EventHandler(btnVlozit_Click);
      // btnUpravit
      btnUpravit.Location=new System.Drawing.Point(105,164);
      btnUpravit.Name="btnUpravit";
      btnUpravit.Size=new System.Drawing.Size(75,23);
      btnUpravit.TabIndex=112;
      btnUpravit.Text="Upravit";
      btnUpravit.UseVisualStyleBackColor=true;
      btnUpravit.Click+=new System.EventHandler(btnUpravit_Click);
      // btnObnovit
      btnObnovit.Location=new System.Drawing.Point(186,164);
      btnObnovit.Name="btnObnovit";
      btnObnovit.Size=new System.Drawing.Size(75,23);
      btnObnovit.TabIndex=113;
      btnObnovit.Text="Obnovit";
      btnObnovit.UseVisualStyleBackColor=true;
      btnObnovit.Click+=new System.EventHandler(btnObnovit_Click);
      // btnOK
      btnOK.Name="btnOK";
      btnOK.Size=new System.Drawing.Size(75,23);
      btnOK.TabIndex=114;
      btnOK.Text="OK";
      btnOK.UseVisualStyleBackColor=true;
      btnOK.Click+=new System.EventHandler(btnOK_Click);
      // btnStorno
      btnStorno.Name="btnStorno";
      btnStorno.Size=new System.Drawing.Size(75,23);
      btnStorno.TabIndex=115;
      btnStorno.Text="Storno";
      btnStorno.UseVisualStyleBackColor=true;
      btnStorno.Click+=new System.EventHandler(btnStorno_Click);
      // panel1
      panel1.Controls.Add(lbLogin);
      panel1.Controls.Add(lbTitulPred);
      panel1.Controls.Add(lbPrijmeni);
      panel1.Controls.Add(lbJmeno);
      panel1.Controls.Add(lbTitulZa);
      panel1.Controls.Add(lbHeslo);
      panel1.Controls.Add(lbHesloZnovu);
      panel1.Controls.Add(tbLogin);
      panel1.Controls.Add(tbTitulPred);
      panel1.Controls.Add(tbPrijmeni);
      panel1.Controls.Add(tbJmeno);
      panel1.Controls.Add(tbTitulZa);
      panel1.Controls.Add(tbHeslo);
      panel1.Controls.Add(tbHesloZnovu);
      panel1.Controls.Add(btnZobrazit);
      panel1.Controls.Add(chbAdmin);
      panel1.Controls.Add(chbStanice);
      panel1.Controls.Add(btnVlozit);
      panel1.Controls.Add(btnUpravit);
      panel1.Controls.Add(btnObnovit);
      panel1.Controls.Add(btnOK);
      panel1.Controls.Add(btnStorno);
      panel1.Dock=System.Windows.Forms.DockStyle.Bottom;
      panel1.Location=new System.Drawing.Point(0,223);
      panel1.Name="panel1";
      panel1.Size=new System.Drawing.Size(610,204);
      panel1.TabIndex=2;
      // Uzivatele
      AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.FromArgb(192,255,255);
      ClientSize=new System.Drawing.Size(610,427);
      Controls.Add(gr);
      Controls.Add(panel1);
      Name="Uzivatele";
      Text="Uživatelé";
      FormClosing+=new System.Windows.Forms.FormClosingEventHandler(Uzivatele_FormClosing);
      Load+=new System.EventHandler(Uzivatele_Load);
      KeyDown+=new System.Windows.Forms.KeyEventHandler(Uzivatele_KeyDown);
      ((System.ComponentModel.ISupportInitialize)tab).EndInit();
      ((System.ComponentModel.ISupportInitialize)gr).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
