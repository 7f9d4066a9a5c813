/*
 * Shows the rows of one partner table in a grid and lets an authorised user insert or edit a
 * record in the text boxes below it. Reading goes through NactiData, which refills the bound table
 * and then calls ZmenaRadku to copy the current grid row into the text boxes. The Edit property
 * switches between browsing and editing by swapping the visible buttons and the text boxes'
 * read-only state. UlozData writes the text boxes back with an insert or an update, then reloads.
 * iId, iRowInd and the flags are shared across these methods, so the grid only refreshes the boxes
 * when no load or edit is in progress.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SkladovaEvidence {
  // Dodavatelé; stejné sloupce má i tabulka zákazníků, a proto z tohoto formuláře vychází i Zakaznici
  class Dodavatele:Form,IForm {
    private Util util;
    // tabulka a druh osoby (F - fyzická, P - právnická, null - tabulka nemá sloupec OSOBA)
    protected string sTabulka="tdodavatele", sOsoba=null;
    /// <summary>
    /// The grid is bound to this table, so clearing and filling it in NactiData is what changes the
    /// rows the grid shows.
    /// </summary>
    private System.Data.DataTable tab;
    private System.Windows.Forms.DataGridView gr;
    private System.Windows.Forms.DataGridViewTextBoxColumn nazev;
    private System.Windows.Forms.DataGridViewTextBoxColumn ico;
    private System.Windows.Forms.DataGridViewTextBoxColumn dic;
    private System.Windows.Forms.DataGridViewTextBoxColumn prijmeni;
    private System.Windows.Forms.DataGridViewTextBoxColumn jmeno;
    private System.Windows.Forms.DataGridViewTextBoxColumn ulice;
    private System.Windows.Forms.DataGridViewTextBoxColumn mesto;
    private System.Windows.Forms.DataGridViewTextBoxColumn psc;
    private System.Windows.Forms.DataGridViewTextBoxColumn telefon;
    private System.Windows.Forms.DataGridViewTextBoxColumn email;
    private System.Windows.Forms.DataGridViewTextBoxColumn id;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label lbNazev;
    private System.Windows.Forms.Label lbIco;
    private System.Windows.Forms.Label lbDic;
    private System.Windows.Forms.Label lbPrijmeni;
    private System.Windows.Forms.Label lbJmeno;
    private System.Windows.Forms.Label lbUlice;
    private System.Windows.Forms.Label lbMesto;
    private System.Windows.Forms.Label lbPsc;
    private System.Windows.Forms.Label lbTelefon;
    private System.Windows.Forms.Label lbEmail;
    private System.Windows.Forms.TextBox tbNazev;
    private System.Windows.Forms.TextBox tbIco;
    private System.Windows.Forms.TextBox tbDic;
    private System.Windows.Forms.TextBox tbPrijmeni;
    private System.Windows.Forms.TextBox tbJmeno;
    private System.Windows.Forms.TextBox tbUlice;
    private System.Windows.Forms.TextBox tbMesto;
    private System.Windows.Forms.TextBox tbPsc;
    private System.Windows.Forms.TextBox tbTelefon;
    private System.Windows.Forms.TextBox tbEmail;
    private System.Windows.Forms.Button btnVlozit;
    private System.Windows.Forms.Button btnUpravit;
    private System.Windows.Forms.Button btnObnovit;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnStorno;

    /// <summary>
    /// bBlokZmenaRadku stops ZmenaRadku while NactiData refills the table; bInsert makes UlozData
    /// insert rather than update.
    /// </summary>
    bool bKonec=false, bEdit=false, bInsert=false, bBlokZmenaRadku=false;
    /// <summary>
    /// iId is the database id of the selected row and is used to reselect it after a reload;
    /// iRowInd is the grid index last copied into the text boxes, and -1 or -2 forces the next
    /// ZmenaRadku to copy again.
    /// </summary>
    int iId=-1, iRowInd=-1;

    public Dodavatele(Util pUtil) {
      InitializeComponent();
      util=pUtil;
      // Starts in browse mode, with read-only text boxes and only Vložit, Upravit and Obnovit
      // visible.
      Edit=false;
    }

    public bool LzeUkoncit { get { return true; } }

    public bool Konec { set { bKonec=value; } }

    private void Dodavatele_FormClosing(object sender,FormClosingEventArgs e) {
      // Unless Konec has set bKonec, closing is cancelled and the window is only hidden, so it
      // keeps its data and can be shown again.
      if (e.Cancel=!bKonec) Hide();
    }

    private void Dodavatele_Load(object sender,EventArgs e) {
      // OK and Storno take the places of Vložit and Upravit, which are hidden whenever OK and
      // Storno are visible.
      btnOK.Location=btnVlozit.Location;
      btnStorno.Location=btnUpravit.Location;
      NactiData();
    }

    bool Edit {
      get { return bEdit; }
      set {
        btnStorno.Visible=btnOK.Visible=bEdit=value;
        foreach (Control c in panel1.Controls) if (c is TextBox) ((TextBox)c).ReadOnly=!value;
        btnObnovit.Visible=btnUpravit.Visible=btnVlozit.Visible=!value;
      }
    }

    /// <summary>
    /// Returns false and logs the error if the connection or the query fails; the finally block
    /// refreshes the text boxes and releases the connection either way.
    /// </summary>
    bool NactiData() {
      int kde=6000;
      SqlCommand cmd=null;
      SqlDataAdapter da=null;
      try {
        // Filling the bound table moves the current cell many times, and each move would otherwise
        // run ZmenaRadku on a half-loaded grid.
        bBlokZmenaRadku=true;
        string s;
        if (!util.PripojDb(out cmd,out s)) {
          kde=6001;
          util.PisLog(Text+" "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        kde=6002;
        tab.Clear();
        cmd.CommandText="select ID, NAZEV, ICO, DIC, PRIJMENI, JMENO, ULICE, MESTO, PSC, TELEFON, EMAIL from "+sTabulka;
        // Without sOsoba every row of the table is read; with it, only rows of that person type,
        // passed as a parameter.
        if (sOsoba!=null) {
          cmd.CommandText+=" where osoba = @osoba";
          cmd.Parameters.Add("@osoba",SqlDbType.Char,1).Value=sOsoba;
        }
        // Natural persons ("F") are sorted by surname, all others by name.
        cmd.CommandText+=" order by "+(sOsoba=="F" ? "prijmeni" : "nazev");
        da=new SqlDataAdapter(cmd);
        da.Fill(tab);
        // After the fill, the row with the previously selected id is searched for linearly; if it
        // is gone, the grid keeps the current cell set by the fill.
        if (iId>0) {
          int h;
          for (h=0; h<gr.RowCount && (int)gr["id",h].Value!=iId; h++) ;
          if (h<gr.RowCount) gr.CurrentCell=gr[0,h];
        }
        return true;
      } catch (Exception err) {
        util.PisLog(Text+" "+kde+": "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        bBlokZmenaRadku=false;
        // Setting iRowInd to -1, which no row index matches, makes ZmenaRadku copy the current row
        // even when its index is unchanged.
        iRowInd=-1;
        ZmenaRadku();
        if (da!=null) da.Dispose();
        util.OdpojDb(cmd);
      }
    }

    private void Dodavatele_KeyDown(object sender,KeyEventArgs e) {
      if (e.KeyCode==Keys.F5) NactiData();
    }

    private void btnObnovit_Click(object sender,EventArgs e) {
      NactiData();
    }

    private void btnVlozit_Click(object sender,EventArgs e) {
      // Only a station-management user or an administrator may insert; any other user just gets
      // the error message.
      if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin) util.PisLog("Vkládat může administrátor, nebo správa stanice.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        Edit=bInsert=true;
        // Clears every text box in the panel so the new record starts empty.
        foreach (Control c in panel1.Controls) if (c is TextBox) c.Text="";
      }
    }

    private void btnUpravit_Click(object sender,EventArgs e) {
      if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin) util.PisLog("Editovat může administrátor, nebo správa stanice.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        // Editing keeps the values already in the boxes, which ZmenaRadku copied from the selected
        // row.
        bInsert=false;
        Edit=true;
      }
    }

    private void btnOK_Click(object sender,EventArgs e) {
      UlozData();
    }

    /// <summary>
    /// Returns false after a validation message, a failed connection or a database error; in those
    /// cases the form stays in edit mode so the user can correct the input.
    /// </summary>
    private bool UlozData() {
      int kde=6100;
      string s;
      SqlCommand cmd=null;
      try {
        kde=6101;
        // A natural person needs a surname; any other type, including tables without OSOBA, needs
        // a name.
        if (sOsoba=="F" && tbPrijmeni.Text=="") {
          util.PisLog("Příjmení musí být zadáno.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbPrijmeni.Focus();
          return false;
        }
        if (sOsoba!="F" && tbNazev.Text=="") {
          util.PisLog("Název musí být zadán.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbNazev.Focus();
          return false;
        }
        kde=6102;
        if (!util.PripojDb(out cmd,out s)) {
          kde=6103;
          util.PisLog(Text+" "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        // An insert takes OSOBA from sOsoba when set; an update changes only the row whose id is
        // iId and never changes OSOBA.
        if (bInsert) {
          kde=6104;
          cmd.CommandText="insert into "+sTabulka+" (NAZEV, ICO, DIC, PRIJMENI, JMENO, ULICE, MESTO, PSC, TELEFON, EMAIL, KDOZMENIL, KDYZMENIL"+(sOsoba==null ? "" : ", OSOBA")+
            ") values (@NAZEV, @ICO, @DIC, @PRIJMENI, @JMENO, @ULICE, @MESTO, @PSC, @TELEFON, @EMAIL, @KDOZMENIL, @KDYZMENIL"+(sOsoba==null ? "" : ", @OSOBA")+")";
          cmd.Parameters.Add("@osoba",SqlDbType.Char,1).Value=sOsoba;
        } else {
          kde=6105;
          cmd.CommandText="update "+sTabulka+" set NAZEV = @nazev, ICO = @ico, DIC = @dic, PRIJMENI = @prijmeni, JMENO = @jmeno, ULICE = @ulice, MESTO = @mesto, PSC = @psc, TELEFON = @telefon, EMAIL = @email, KDOZMENIL = @kdozmenil, KDYZMENIL = @kdyzmenil where id = @id";
          cmd.Parameters.Add("@id",SqlDbType.Int).Value=iId;
        }
        cmd.Parameters.Add("@nazev",SqlDbType.VarChar,100).Value=tbNazev.Text.Trim();
        cmd.Parameters.Add("@ico",SqlDbType.VarChar,20).Value=tbIco.Text.Trim();
        cmd.Parameters.Add("@dic",SqlDbType.VarChar,20).Value=tbDic.Text.Trim();
        cmd.Parameters.Add("@prijmeni",SqlDbType.VarChar,50).Value=tbPrijmeni.Text.Trim();
        cmd.Parameters.Add("@jmeno",SqlDbType.VarChar,50).Value=tbJmeno.Text.Trim();
        cmd.Parameters.Add("@ulice",SqlDbType.VarChar,100).Value=tbUlice.Text.Trim();
        cmd.Parameters.Add("@mesto",SqlDbType.VarChar,50).Value=tbMesto.Text.Trim();
        // An empty postcode or phone is stored as NULL; otherwise the trimmed text goes into an
        // int parameter, so for example "11000" becomes 11000.
        cmd.Parameters.Add("@psc",SqlDbType.Int).Value=(tbPsc.Text.Trim()=="") ? (object)DBNull.Value : tbPsc.Text.Trim();
        cmd.Parameters.Add("@telefon",SqlDbType.Int).Value=(tbTelefon.Text.Trim()=="") ? (object)DBNull.Value : tbTelefon.Text.Trim();
        cmd.Parameters.Add("@email",SqlDbType.VarChar,100).Value=tbEmail.Text.Trim();
        cmd.Parameters.Add("@kdozmenil",SqlDbType.VarChar,200).Value=util.KdoZmenil;
        cmd.Parameters.Add("@kdyzmenil",SqlDbType.DateTime).Value=util.KdyZmenil;
        cmd.ExecuteNonQuery();
        kde=6106;
        // The command's transaction is committed only after the statement succeeded.
        cmd.Transaction.Commit();
        // Edit must be false before NactiData, because ZmenaRadku does nothing while editing and
        // the boxes would keep the typed values instead of the reloaded row.
        Edit=false;
        NactiData();
        return true;
      } catch (Exception err) {
        util.PisLog(Text+" "+kde+". "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        util.OdpojDb(cmd);
      }
    }

    private void btnStorno_Click(object sender,EventArgs e) {
      Edit=false;
      // Cancelling discards the typed values: -2 never equals a row index, so ZmenaRadku copies
      // the current row back into the boxes.
      iRowInd=-2;
      ZmenaRadku();
    }

    private void gr_CurrentCellChanged(object sender,EventArgs e) {
      ZmenaRadku();
    }

    void ZmenaRadku() {
      // Skips while loading or editing, when there is no current row, or when the row has not
      // changed, so moving between cells of one row does not overwrite the boxes.
      if (bBlokZmenaRadku || Edit || gr.CurrentRow==null || gr.CurrentRow.Index==iRowInd) return;
      iRowInd=gr.CurrentRow.Index;
      // NULL cells become empty strings through Convert.ToString in the lines below.
      iId=(int)gr["id",iRowInd].Value;
      tbNazev.Text=Convert.ToString(gr.CurrentRow.Cells["nazev"].Value);
      tbIco.Text=Convert.ToString(gr.CurrentRow.Cells["ico"].Value);
      tbDic.Text=Convert.ToString(gr.CurrentRow.Cells["dic"].Value);
      tbPrijmeni.Text=Convert.ToString(gr.CurrentRow.Cells["prijmeni"].Value);
      tbJmeno.Text=Convert.ToString(gr.CurrentRow.Cells["jmeno"].Value);
      tbUlice.Text=Convert.ToString(gr.CurrentRow.Cells["ulice"].Value);
      tbMesto.Text=Convert.ToString(gr.CurrentRow.Cells["mesto"].Value);
      tbPsc.Text=Convert.ToString(gr.CurrentRow.Cells["psc"].Value);
      tbTelefon.Text=Convert.ToString(gr.CurrentRow.Cells["telefon"].Value);
      tbEmail.Text=Convert.ToString(gr.CurrentRow.Cells["email"].Value);
    }

    private void InitializeComponent() {
      tab=new System.Data.DataTable();
      gr=new System.Windows.Forms.DataGridView();
      nazev=new System.Windows.Forms.DataGridViewTextBoxColumn();
      ico=new System.Windows.Forms.DataGridViewTextBoxColumn();
      dic=new System.Windows.Forms.DataGridViewTextBoxColumn();
      prijmeni=new System.Windows.Forms.DataGridViewTextBoxColumn();
      jmeno=new System.Windows.Forms.DataGridViewTextBoxColumn();
      ulice=new System.Windows.Forms.DataGridViewTextBoxColumn();
      mesto=new System.Windows.Forms.DataGridViewTextBoxColumn();
      psc=new System.Windows.Forms.DataGridViewTextBoxColumn();
      telefon=new System.Windows.Forms.DataGridViewTextBoxColumn();
      email=new System.Windows.Forms.DataGridViewTextBoxColumn();
      id=new System.Windows.Forms.DataGridViewTextBoxColumn();
      panel1=new System.Windows.Forms.Panel();
      lbNazev=new System.Windows.Forms.Label();
      lbIco=new System.Windows.Forms.Label();
      lbDic=new System.Windows.Forms.Label();
      lbPrijmeni=new System.Windows.Forms.Label();
      lbJmeno=new System.Windows.Forms.Label();
      lbUlice=new System.Windows.Forms.Label();
      lbMesto=new System.Windows.Forms.Label();
      lbPsc=new System.Windows.Forms.Label();
      lbTelefon=new System.Windows.Forms.Label();
      lbEmail=new System.Windows.Forms.Label();
      tbNazev=new System.Windows.Forms.TextBox();
      tbIco=new System.Windows.Forms.TextBox();
      tbDic=new System.Windows.Forms.TextBox();
      tbPrijmeni=new System.Windows.Forms.TextBox();
      tbJmeno=new System.Windows.Forms.TextBox();
      tbUlice=new System.Windows.Forms.TextBox();
      tbMesto=new System.Windows.Forms.TextBox();
      tbPsc=new System.Windows.Forms.TextBox();
      tbTelefon=new System.Windows.Forms.TextBox();
      tbEmail=new System.Windows.Forms.TextBox();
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
        new System.Data.DataColumn("id",typeof(int)), new System.Data.DataColumn("nazev"), new System.Data.DataColumn("ico"),
        new System.Data.DataColumn("dic"), new System.Data.DataColumn("prijmeni"), new System.Data.DataColumn("jmeno"),
        new System.Data.DataColumn("ulice"), new System.Data.DataColumn("mesto"), new System.Data.DataColumn("psc",typeof(int)),
        new System.Data.DataColumn("telefon",typeof(int)), new System.Data.DataColumn("email") });
      tab.TableName="tab";
      // nazev
      nazev.DataPropertyName="nazev";
      nazev.HeaderText="Název";
      nazev.Name="nazev";
      // ico
      ico.DataPropertyName="ico";
      ico.HeaderText="IČO";
      ico.Name="ico";
      // dic
      dic.DataPropertyName="dic";
      dic.HeaderText="DIČ";
      dic.Name="dic";
      // prijmeni
      prijmeni.DataPropertyName="prijmeni";
      prijmeni.HeaderText="Příjmení";
      prijmeni.Name="prijmeni";
      // jmeno
      jmeno.DataPropertyName="jmeno";
      jmeno.HeaderText="Jméno";
      jmeno.Name="jmeno";
      // ulice
      ulice.DataPropertyName="ulice";
      ulice.HeaderText="Ulice";
      ulice.Name="ulice";
      // mesto
      mesto.DataPropertyName="mesto";
      mesto.HeaderText="Město";
      mesto.Name="mesto";
      // psc
      psc.DataPropertyName="psc";
      psc.HeaderText="PSČ";
      psc.Name="psc";
      // telefon
      telefon.DataPropertyName="telefon";
      telefon.HeaderText="Telefon";
      telefon.Name="telefon";
      // email
      email.DataPropertyName="email";
      email.HeaderText="E-mail";
      email.Name="email";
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
      gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { nazev, ico, dic, prijmeni, jmeno, ulice, mesto, psc, telefon, email, id });
      gr.DataSource=tab;
      gr.Dock=System.Windows.Forms.DockStyle.Fill;
      gr.Location=new System.Drawing.Point(0,0);
      gr.Name="gr";
      gr.ReadOnly=true;
      gr.Size=new System.Drawing.Size(640,223);
      gr.TabIndex=3;
      gr.CurrentCellChanged+=new System.EventHandler(gr_CurrentCellChanged);
      // lbNazev
      lbNazev.AutoSize=true;
      lbNazev.Location=new System.Drawing.Point(49,20);
      lbNazev.Name="lbNazev";
      lbNazev.Text="Název:";
      // lbIco
      lbIco.AutoSize=true;
      lbIco.Location=new System.Drawing.Point(63,46);
      lbIco.Name="lbIco";
      lbIco.Text="IČO:";
      // lbDic
      lbDic.AutoSize=true;
      lbDic.Location=new System.Drawing.Point(63,72);
      lbDic.Name="lbDic";
      lbDic.Text="DIČ:";
      // lbPrijmeni
      lbPrijmeni.AutoSize=true;
      lbPrijmeni.Location=new System.Drawing.Point(41,98);
      lbPrijmeni.Name="lbPrijmeni";
      lbPrijmeni.Text="Příjmení:";
      // lbJmeno
      lbJmeno.AutoSize=true;
      lbJmeno.Location=new System.Drawing.Point(51,124);
      lbJmeno.Name="lbJmeno";
      lbJmeno.Text="Jméno:";
      // lbUlice
      lbUlice.AutoSize=true;
      lbUlice.Location=new System.Drawing.Point(365,20);
      lbUlice.Name="lbUlice";
      lbUlice.Text="Ulice:";
      // lbMesto
      lbMesto.AutoSize=true;
      lbMesto.Location=new System.Drawing.Point(359,46);
      lbMesto.Name="lbMesto";
      lbMesto.Text="Město:";
      // lbPsc
      lbPsc.AutoSize=true;
      lbPsc.Location=new System.Drawing.Point(366,72);
      lbPsc.Name="lbPsc";
      lbPsc.Text="PSČ:";
      // lbTelefon
      lbTelefon.AutoSize=true;
      lbTelefon.Location=new System.Drawing.Point(353,98);
      lbTelefon.Name="lbTelefon";
      lbTelefon.Text="Telefon:";
      // lbEmail
      lbEmail.AutoSize=true;
      lbEmail.Location=new System.Drawing.Point(357,124);
      lbEmail.Name="lbEmail";
      lbEmail.Text="E-mail:";
      // tbNazev
      tbNazev.Location=new System.Drawing.Point(98,17);
      tbNazev.MaxLength=100;
      tbNazev.Name="tbNazev";
      tbNazev.Size=new System.Drawing.Size(208,20);
      tbNazev.TabIndex=101;
      // tbIco
      tbIco.Location=new System.Drawing.Point(98,43);
      tbIco.MaxLength=20;
      tbIco.Name="tbIco";
      tbIco.Size=new System.Drawing.Size(108,20);
      tbIco.TabIndex=102;
      // tbDic
      tbDic.Location=new System.Drawing.Point(98,69);
      tbDic.MaxLength=20;
      tbDic.Name="tbDic";
      tbDic.Size=new System.Drawing.Size(108,20);
      tbDic.TabIndex=103;
      // tbPrijmeni
      tbPrijmeni.Location=new System.Drawing.Point(98,95);
      tbPrijmeni.MaxLength=50;
      tbPrijmeni.Name="tbPrijmeni";
      tbPrijmeni.Size=new System.Drawing.Size(208,20);
      tbPrijmeni.TabIndex=104;
      // tbJmeno
      tbJmeno.Location=new System.Drawing.Point(98,121);
      tbJmeno.MaxLength=50;
      tbJmeno.Name="tbJmeno";
      tbJmeno.Size=new System.Drawing.Size(208,20);
      tbJmeno.TabIndex=105;
      // tbUlice
      tbUlice.Location=new System.Drawing.Point(404,17);
      tbUlice.MaxLength=100;
      tbUlice.Name="tbUlice";
      tbUlice.Size=new System.Drawing.Size(208,20);
      tbUlice.TabIndex=106;
      // tbMesto
      tbMesto.Location=new System.Drawing.Point(404,43);
      tbMesto.MaxLength=50;
      tbMesto.Name="tbMesto";
      tbMesto.Size=new System.Drawing.Size(208,20);
      tbMesto.TabIndex=107;
      // tbPsc
      tbPsc.Location=new System.Drawing.Point(404,69);
      tbPsc.MaxLength=5;
      tbPsc.Name="tbPsc";
      tbPsc.Size=new System.Drawing.Size(108,20);
      tbPsc.TabIndex=108;
      // tbTelefon
      tbTelefon.Location=new System.Drawing.Point(404,95);
      tbTelefon.MaxLength=9;
      tbTelefon.Name="tbTelefon";
      tbTelefon.Size=new System.Drawing.Size(108,20);
      tbTelefon.TabIndex=109;
      // tbEmail
      tbEmail.Location=new System.Drawing.Point(404,121);
      tbEmail.MaxLength=100;
      tbEmail.Name="tbEmail";
      tbEmail.Size=new System.Drawing.Size(208,20);
      tbEmail.TabIndex=110;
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
      panel1.Controls.Add(lbNazev);
      panel1.Controls.Add(lbIco);
      panel1.Controls.Add(lbDic);
      panel1.Controls.Add(lbPrijmeni);
      panel1.Controls.Add(lbJmeno);
      panel1.Controls.Add(lbUlice);
      panel1.Controls.Add(lbMesto);
      panel1.Controls.Add(lbPsc);
      panel1.Controls.Add(lbTelefon);
      panel1.Controls.Add(lbEmail);
      panel1.Controls.Add(tbNazev);
      panel1.Controls.Add(tbIco);
      panel1.Controls.Add(tbDic);
      panel1.Controls.Add(tbPrijmeni);
      panel1.Controls.Add(tbJmeno);
      panel1.Controls.Add(tbUlice);
      panel1.Controls.Add(tbMesto);
      panel1.Controls.Add(tbPsc);
      panel1.Controls.Add(tbTelefon);
      panel1.Controls.Add(tbEmail);
      panel1.Controls.Add(btnVlozit);
      panel1.Controls.Add(btnUpravit);
      panel1.Controls.Add(btnObnovit);
      panel1.Controls.Add(btnOK);
      panel1.Controls.Add(btnStorno);
      panel1.Dock=System.Windows.Forms.DockStyle.Bottom;
      panel1.Location=new System.Drawing.Point(0,223);
      panel1.Name="panel1";
      panel1.Size=new System.Drawing.Size(640,204);
      panel1.TabIndex=2;
      // Dodavatele
      AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.FromArgb(192,255,255);
      ClientSize=new System.Drawing.Size(640,427);
      Controls.Add(gr);
      Controls.Add(panel1);
      Name="Dodavatele";
      Text="Dodavatelé";
      FormClosing+=new System.Windows.Forms.FormClosingEventHandler(Dodavatele_FormClosing);
      Load+=new System.EventHandler(Dodavatele_Load);
      KeyDown+=new System.Windows.Forms.KeyEventHandler(Dodavatele_KeyDown);
      ((System.ComponentModel.ISupportInitialize)tab).EndInit();
      ((System.ComponentModel.ISupportInitialize)gr).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
