/*
 * Edits the database server and database name and turns them into a connection string with Windows
 * integrated security. Shown modally, it only produces the string for its caller through
 * SqlConStr. Shown modelessly, an administrator's change is put into util.SqlConStr and written to
 * the settings file by UlozDtb.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SkladovaEvidence {
  // Parametry pro připojení k databázi: server a databáze, uložené v souboru SkladovaEvidence.dtb
  class Nastaveni:Form,IForm {
    private Util util;
    private System.Windows.Forms.Label lbServer;
    private System.Windows.Forms.Label lbDatabaze;
    private System.Windows.Forms.TextBox tbServer;
    private System.Windows.Forms.TextBox tbDatabaze;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnStorno;

    bool bKonec=false;
    /// <summary>
    /// Stays empty until OK passes validation, so a modal caller should read SqlConStr only after
    /// DialogResult.OK.
    /// </summary>
    string sSqlConStr="";

    public Nastaveni(Util pUtil) {
      InitializeComponent();
      util=pUtil;
      // Pre-fills the boxes from the current connection string, so the user edits the values in
      // use.
      var builder=new SqlConnectionStringBuilder(util.SqlConStr);
      tbServer.Text=builder.DataSource;
      tbDatabaze.Text=builder.InitialCatalog;
    }

    public bool LzeUkoncit { get { return true; } }

    public bool Konec { set { bKonec=value; } }

    internal string SqlConStr { get { return sSqlConStr; } }

    private void Nastaveni_FormClosing(object sender,FormClosingEventArgs e) {
      // A modal dialog always closes; a modeless window is only hidden unless Konec has set
      // bKonec.
      if (!Modal && (e.Cancel=!bKonec)) Hide();
    }

    private void btnOK_Click(object sender,EventArgs e) {
      if (tbServer.Text.Trim()=="") {
        util.PisLog("Server musí být zadán.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        tbServer.Focus();
        return;
      }
      if (tbDatabaze.Text.Trim()=="") {
        util.PisLog("Databáze musí být zadána.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        tbDatabaze.Focus();
        return;
      }
      // The administrator check applies only to the modeless window, so the modal dialog accepts
      // any user.
      if (!Modal && !util.ClsUziv.bAdmin) {
        util.PisLog("Nastavení může měnit jen administrátor.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return;
      }
      var builder=new SqlConnectionStringBuilder();
      builder.DataSource=tbServer.Text.Trim();
      builder.InitialCatalog=tbDatabaze.Text.Trim();
      // The stored string always uses Windows authentication and holds no user name or password.
      builder.IntegratedSecurity=true;
      sSqlConStr=builder.ConnectionString;
      if (Modal) DialogResult=DialogResult.OK;
      else {
        // util.SqlConStr is changed before saving, so it stays changed even if writing the file
        // fails; the window then stays open.
        util.SqlConStr=sSqlConStr;
        if (UlozDtb()) Close();
      }
    }

    private void btnStorno_Click(object sender,EventArgs e) {
      Close();
    }

    // Uloží server a databázi do souboru, ze kterého je načítá Util.NactiDtb
    internal bool UlozDtb() {
      int kde=7100;
      // The file sits in the application's startup folder and is overwritten on each save.
      string sDtb=Application.StartupPath+"\\SkladovaEvidence.dtb";
      DataSet dtSet=new DataSet();
      try {
        DataTable tab=dtSet.Tables.Add("dtb");
        tab.Columns.Add("server");
        tab.Columns.Add("database");
        tab.Rows.Add(tbServer.Text.Trim(),tbDatabaze.Text.Trim());
        kde=7101;
        // Writes the table as XML with one row holding the server and database columns.
        dtSet.WriteXml(sDtb);
        return true;
      } catch (Exception err) {
        util.PisLog("Nastavení "+kde+": Parametry pro připojení k databázi se nepodařilo uložit do souboru \""+sDtb+"\". "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        dtSet.Dispose();
      }
    }

    private void InitializeComponent() {
      lbServer=new System.Windows.Forms.Label();
      lbDatabaze=new System.Windows.Forms.Label();
      tbServer=new System.Windows.Forms.TextBox();
      tbDatabaze=new System.Windows.Forms.TextBox();
      btnOK=new System.Windows.Forms.Button();
      btnStorno=new System.Windows.Forms.Button();
      SuspendLayout();
      // lbServer
      lbServer.AutoSize=true;
      lbServer.Location=new System.Drawing.Point(52,19);
      lbServer.Name="lbServer";
      lbServer.Size=new System.Drawing.Size(41,13);
      lbServer.TabIndex=4;
      lbServer.Text="Server:";
      // lbDatabaze
      lbDatabaze.AutoSize=true;
      lbDatabaze.Location=new System.Drawing.Point(39,45);
      lbDatabaze.Name="lbDatabaze";
      lbDatabaze.Size=new System.Drawing.Size(54,13);
      lbDatabaze.TabIndex=5;
      lbDatabaze.Text="Databáze:";
      // tbServer
      tbServer.Location=new System.Drawing.Point(99,15);
      tbServer.Name="tbServer";
      tbServer.Size=new System.Drawing.Size(180,20);
      tbServer.TabIndex=0;
      // tbDatabaze
      tbDatabaze.Location=new System.Drawing.Point(99,41);
      tbDatabaze.Name="tbDatabaze";
      tbDatabaze.Size=new System.Drawing.Size(180,20);
      tbDatabaze.TabIndex=1;
      // btnOK
      btnOK.Location=new System.Drawing.Point(61,84);
      btnOK.Name="btnOK";
      btnOK.Size=new System.Drawing.Size(75,23);
      btnOK.TabIndex=2;
      btnOK.Text="OK";
      btnOK.UseVisualStyleBackColor=true;
      btnOK.Click+=new System.EventHandler(btnOK_Click);
      // btnStorno
      btnStorno.Location=new System.Drawing.Point(166,84);
      btnStorno.Name="btnStorno";
      btnStorno.Size=new System.Drawing.Size(75,23);
      btnStorno.TabIndex=3;
      btnStorno.Text="Storno";
      btnStorno.UseVisualStyleBackColor=true;
      btnStorno.Click+=new System.EventHandler(btnStorno_Click);
      // Nastaveni
      AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.FromArgb(192,255,255);
      ClientSize=new System.Drawing.Size(305,121);
      Controls.Add(lbServer);
      Controls.Add(lbDatabaze);
      Controls.Add(tbServer);
      Controls.Add(tbDatabaze);
      Controls.Add(btnOK);
      Controls.Add(btnStorno);
      Name="Nastaveni";
      Text="Nastavení";
      FormClosing+=new System.Windows.Forms.FormClosingEventHandler(Nastaveni_FormClosing);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
