/*
 * A Windows Forms window that lists goods from a SQL Server table in a grid and lets station or
 * admin users insert, edit and cancel items through the text fields below it. NactiData reloads
 * the grid in one of three modes: current goods, cancelled goods from the history table, or the
 * history of one id. After each reload, ZmenaRadku copies the current row into the fields, and iId
 * carries the selected id across reloads. The Edit and Historie setters swap which buttons are
 * visible. A BackgroundWorker lets an admin replace the whole table from a CSV file; it collects
 * errors in sbErr, and the completed handler shows them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;

namespace SkladovaEvidence {
  class Zbozi:Form,IForm {
    private Util util;
    private System.Data.DataColumn dataColumn3;
    private System.Windows.Forms.Label labPocet;
    private System.Windows.Forms.Button btnNahrat;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.NumericUpDown nuMnozstvi;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label lbNazev;
    private System.Data.DataColumn dataColumn13;
    private System.Data.DataColumn dataColumn8;
    private System.Data.DataColumn dataColumn4;
    private System.Data.DataColumn dataColumn1;
    private System.Windows.Forms.Button btnZavritHist;
    private System.Windows.Forms.CheckBox chbZrusene;
    private System.Windows.Forms.Button btnObnovit;
    private System.Data.DataColumn dataColumn2;
    private System.Windows.Forms.Button btnHistorie;
    private System.Data.DataSet ds;
    private System.Data.DataTable tabZbo;
    private System.Windows.Forms.Button btnStorno;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.Button btnZrusit;
    private System.Windows.Forms.Button btnUpravit;
    private System.Windows.Forms.Button btnVlozit;
    private System.Windows.Forms.TextBox tbPopis;
    private System.ComponentModel.BackgroundWorker bw;
    private System.Windows.Forms.TextBox tbCena;
    private System.Windows.Forms.DataGridViewTextBoxColumn dodavatel;
    private System.Windows.Forms.DataGridViewTextBoxColumn mnozstvi;
    private System.Windows.Forms.DataGridViewTextBoxColumn cena;
    private System.Windows.Forms.DataGridViewTextBoxColumn popis;
    private System.Windows.Forms.DataGridViewTextBoxColumn nazev;
    private System.Windows.Forms.DataGridView gr;
    private System.Windows.Forms.DataGridViewTextBoxColumn id;
    private System.Windows.Forms.TextBox tbNazev;
    private System.Windows.Forms.OpenFileDialog openDlg;
    private System.Windows.Forms.Panel panel1;
    
    /// <summary>
    /// bBlokZmenaRadku stops ZmenaRadku while the grid is being refilled; bInsert tells UlozData
    /// whether to insert or update.
    /// </summary>
    bool bKonec=false, bHistorie=false, bEdit=false, bInsert=false, bBlokZmenaRadku=false, bEdAdmin=false, bZmena=false;
    string sSoub="";
    /// <summary>
    /// iId is the id of the selected row, used by update, cancel and history and to reselect that
    /// row after a reload. iRowInd is the row index last copied into the fields; setting it to -1
    /// or -2 forces the next ZmenaRadku to copy again.
    /// </summary>
    int iId=-1, iRowInd=-1;
    Encoding enc=null;
    /// <summary>
    /// sbErr is filled on the worker thread, cleared before each import, and read in
    /// bw_RunWorkerCompleted.
    /// </summary>
    StringBuilder sbErr=new StringBuilder();
    private System.ComponentModel.IContainer components=null;
    
    public Zbozi(Util pUtil) {
      InitializeComponent();
      util=pUtil;
      // Going through the setters rather than the fields applies the initial button visibility.
      Edit=Historie=false;
      enc=Encoding.GetEncoding(1250);
    }
    
    /// <summary>
    /// True when no import is running, or when the user answers Yes to the prompt.
    /// </summary>
    public bool LzeUkoncit { get { return !bw.IsBusy || util.PisLog("Právě se nahrává zboží. Má se nahrávání ukončit?",true,MessageBoxButtons.YesNo,MessageBoxIcon.Warning)==System.Windows.Forms.DialogResult.Yes; } }

    public bool Konec { set { bKonec=value; } }
    
    private void Zbozi_FormClosing(object sender,FormClosingEventArgs e) {
      // This both assigns and tests Cancel: unless Konec was set, closing is cancelled and the
      // window is only hidden, so its state survives until it is shown again.
      if (e.Cancel=!bKonec) Hide();
    }

    private void Zbozi_Load(object sender,EventArgs e) {
      // OK and Zavřít historii sit where Vložit is, and Storno sits where Upravit is; the setters
      // never show a button and the one in its place at the same time.
      btnOK.Location=btnZavritHist.Location=btnVlozit.Location;
      btnStorno.Location=btnUpravit.Location;
      NactiData();
    }

    bool Edit {
      get { return bEdit; }
      set {
        btnStorno.Visible=btnOK.Visible=bEdit=value;
        tbCena.ReadOnly=nuMnozstvi.ReadOnly=tbPopis.ReadOnly=tbNazev.ReadOnly=!value;
        chbZrusene.Visible=
        btnObnovit.Visible=
        btnHistorie.Visible=!value;
        // The action buttons appear only when not editing and not showing cancelled goods.
        btnZrusit.Visible=
        btnNahrat.Visible=
        btnUpravit.Visible=
        btnVlozit.Visible=!chbZrusene.Checked && !value;
      }
    }

    bool Historie {
      get { return bHistorie; }
      set {
        btnZavritHist.Visible=bHistorie=value;
        btnZrusit.Visible=
        btnNahrat.Visible=
        btnUpravit.Visible=
        btnVlozit.Visible=!chbZrusene.Checked && !value;
        btnHistorie.Visible=chbZrusene.Visible=!value;
      }
    }

    bool NactiData() {
      // kde records the last step reached, and the error message reports it.
      int kde=8000;
      SqlCommand cmd=null;
      SqlDataAdapter da=null;
      try {
        // Clear and Fill fire CurrentCellChanged many times; this flag makes ZmenaRadku ignore
        // those events until the finally block.
        bBlokZmenaRadku=true;
        string s;
        if (!util.PripojDb(out cmd,out s)) {
          kde=8001;
          util.PisLog("Zboží "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        int h, i;
        // The first visible cell is remembered so the scroll position can be restored; it is -1
        // when the grid is empty.
        h=gr?.FirstDisplayedCell?.RowIndex??-1;
        i=gr?.FirstDisplayedCell?.ColumnIndex??-1;
        cmd.Parameters.Clear();
        tabZbo.Clear();
        const string cols="KDYZMENIL, ID, NAZEV, POPIS, CENA, MNOZSTVI, DODAVATEL ";
        kde=8002;
        // Three queries: current goods by name, rows flagged 'A' in the history table, or the
        // selected id from both tables.
        if (!Historie) {
          if (!chbZrusene.Checked) {
            kde=8003;
            dodavatel.Visible=false;
            cmd.CommandText="select "+cols+"from tzbozi order by nazev";
          } else {
            kde=8004;
            dodavatel.Visible=true;
            cmd.CommandText="select "+cols+"from tzbozihis uh where b_zrus = 'A'";
          }
        } else {
          kde=8005;
          dodavatel.Visible=true;
          // The union is ordered by its first column, KDYZMENIL, descending, so the newest version
          // comes first.
          cmd.CommandText="select "+cols+"from tzbozi where id = @id union select "+cols+"from tzbozihis where id = @id order by 1 desc";
          cmd.Parameters.Add("@id",System.Data.SqlDbType.Int).Value=iId;
        }
        da=new SqlDataAdapter(cmd);
        da.Fill(tabZbo);
        // The scroll position is restored only if it still fits, because the new result may have
        // fewer rows or columns.
        if (h>=0 && i>=0 && h<gr.RowCount && i<gr.ColumnCount) gr.FirstDisplayedCell=gr[i,h];
        if (iId>0) {
          // A linear search for the row holding iId. If iId is 7 at row 3, the current cell
          // becomes row 3 in the old column (or column 0). If it is not found, h equals RowCount
          // and the selection is left alone.
          for (h=0; h<gr.RowCount && (int)gr["id",h].Value!=iId; h++) ;
          if (h<gr.RowCount) gr.CurrentCell=gr[(i>=0 && i<gr.ColumnCount)?i:0,h];
        }
        return true;
      } catch (Exception err) {
        util.PisLog("Zboží "+kde+": "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        bBlokZmenaRadku=false;
        iRowInd=-1;
        ZmenaRadku();
        Rsz();
        if (da!=null) da.Dispose();
        util.OdpojDb(cmd);
      }
    }

    private void Zbozi_KeyDown(object sender,KeyEventArgs e) {
      if (e.KeyCode==Keys.F5) NactiData();
    }

    private void btnObnovit_Click(object sender,EventArgs e) {
      NactiData();
    }

    private void chbZrusene_CheckedChanged(object sender,EventArgs e) {
      // Showing cancelled goods hides every editing action before the grid switches to the history
      // table.
      btnNahrat.Visible=btnZrusit.Visible=btnUpravit.Visible=btnVlozit.Visible=!chbZrusene.Checked;
      NactiData();
    }

    private void btnHistorie_Click(object sender,EventArgs e) {
      Historie=true;
      NactiData();
    }

    private void btnZavritHist_Click(object sender,EventArgs e) {
      Historie=false;
      NactiData();
    }

    private void btnVlozit_Click(object sender,EventArgs e) {
      if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin) util.PisLog("Vkládat zboží může administrátor, nebo správa stanice.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        bEdAdmin=false;
        // Edit = true unlocks the fields; bInsert makes UlozData run the insert branch.
        Edit=bInsert=true;
        tbNazev.Text=tbPopis.Text=tbCena.Text=nuMnozstvi.Text="";
      }
    }

    private void btnUpravit_Click(object sender,EventArgs e) {
      if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin) util.PisLog("Editovat zboží může administrátor, nebo správa stanice.",true,MessageBoxButtons.OK,MessageBoxIcon.Error); else {
        bInsert=false;
        Edit=true;
      }
    }

    private void btnOK_Click(object sender,EventArgs e) {
      UlozData();
    }

    /// <summary>
    /// UlozData requires name, price and quantity to be non-empty, then inserts or updates iId
    /// inside the transaction from PripojDb. On success it leaves edit mode and reloads.
    /// </summary>
    private bool UlozData() {
      int kde=8100;
      string s;
      SqlCommand cmd=null;
      try {
        kde=8101;
        if (tbNazev.Text=="") {
          util.PisLog("Název zboží musí být zadán.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbNazev.Focus();
          return false;
        }
        if (tbCena.Text=="") {
          util.PisLog("Cena zboží musí být zadána.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          tbCena.Focus();
          return false;
        }
        if (nuMnozstvi.Text=="") {
          util.PisLog("Množství zboží musí být zadáno.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          nuMnozstvi.Focus();
          return false;
        }
        kde=8102;
        if (!util.PripojDb(out cmd,out s)) {
          kde=8103;
          util.PisLog("Zboží "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        if (bInsert) {
          kde=8104;
          cmd.CommandText="insert into tzbozi (NAZEV, POPIS, CENA, MNOZSTVI, KDOZMENIL, KDYZMENIL, B_ZRUS, DODAVATEL) values (@NAZEV, @POPIS, @CENA, @MNOZSTVI, @KDOZMENIL, @KDYZMENIL, 'N', '')";
        } else {
          kde=8105;
          cmd.CommandText="update tzbozi set NAZEV = @nazev, POPIS = @popis, CENA = @cena, MNOZSTVI = @mnozstvi, KDOZMENIL = @kdozmenil, KDYZMENIL = @kdyzmenil where id = @id";
          cmd.Parameters.Add("@id",System.Data.SqlDbType.Int).Value=iId;
        }
        cmd.Parameters.Add("@nazev",System.Data.SqlDbType.VarChar,100).Value=tbNazev.Text.Trim();
        cmd.Parameters.Add("@popis",System.Data.SqlDbType.VarChar,100).Value=tbPopis.Text.Trim();
        // Price and quantity pass as strings into Int parameters and are converted only at
        // execution, so a non-numeric value ends in the catch with kde still 8104 or 8105.
        cmd.Parameters.Add("@cena",System.Data.SqlDbType.Int).Value=tbCena.Text.Trim();
        cmd.Parameters.Add("@mnozstvi",System.Data.SqlDbType.Int).Value=nuMnozstvi.Text.Trim();
        cmd.Parameters.Add("@kdozmenil",System.Data.SqlDbType.VarChar,200).Value=util.KdoZmenil;
        cmd.Parameters.Add("@kdyzmenil",System.Data.SqlDbType.DateTime).Value=util.KdyZmenil;
        cmd.ExecuteNonQuery();
        kde=8106;
        cmd.Transaction.Commit();
        // Edit must be false before NactiData, because ZmenaRadku returns early while editing and
        // the fields would not refresh.
        Edit=bZmena=false;
        NactiData();
        return true;
      } catch (Exception err) {
        util.PisLog("Zboží "+kde+". "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        util.OdpojDb(cmd);
      }
    }

    private void btnZrusit_Click(object sender,EventArgs e) {
      int kde=8200;
      SqlCommand cmd=null;
      try {
        if (!util.ClsUziv.bStanice && !util.ClsUziv.bAdmin) {
          util.PisLog("Rušit zboží může administrátor, nebo správa stanice.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return;
        }
        kde=8201;
        if (util.PisLog("Opravdu chcete zrušit zboží \""+tbNazev.Text+"\"?",true,MessageBoxButtons.YesNo,MessageBoxIcon.Question)!=System.Windows.Forms.DialogResult.Yes) return;
        kde=8202;
        string s;
        if (!util.PripojDb(out cmd,out s)) {
          kde=8203;
          util.PisLog("Zboží "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return;
        }
        // Cancelling only flags the row with b_zrus = 'A'; the current list does not filter on
        // that flag.
        cmd.CommandText="update tzbozi set b_zrus = 'A', kdozmenil = @kdozmenil, kdyzmenil = @kdyzmenil where id = @id";
        cmd.Parameters.Add("@kdozmenil",System.Data.SqlDbType.VarChar,2000).Value=util.KdoZmenil;
        cmd.Parameters.Add("@kdyzmenil",System.Data.SqlDbType.DateTime).Value=util.KdyZmenil;
        cmd.Parameters.Add("@id",System.Data.SqlDbType.Int).Value=iId;
        cmd.ExecuteNonQuery();
        cmd.Transaction.Commit();
        // The next row's id is chosen (or the previous one's for the last row) so the reload
        // selects a neighbour. With 10 rows and row 4 cancelled, iId becomes row 5's id. With a
        // single row, iId is kept.
        if (gr.RowCount>gr.CurrentRow.Index+1) iId=(int)gr["id",gr.CurrentRow.Index+1].Value;
        else if (gr.CurrentRow.Index>0) iId=(int)gr["id",gr.CurrentRow.Index-1].Value;
        NactiData();
      } catch (Exception err) {
        util.PisLog("Uzivatele "+kde+": "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
      } finally {
        util.OdpojDb(cmd);
      }
    }

    private void btnStorno_Click(object sender,EventArgs e) {
      bZmena=Edit=false;
      // -2 never equals a row index, so ZmenaRadku overwrites the edited fields with the current
      // row again, discarding the edits.
      iRowInd=-2;
      ZmenaRadku();
    }

    private void gr_CurrentCellChanged(object sender,EventArgs e) {
      ZmenaRadku();
    }

    void ZmenaRadku() {
      // Nothing is copied while the grid reloads, while editing (so typed values stay), with no
      // current row, or when the same row was already copied.
      if (bBlokZmenaRadku || Edit || gr.CurrentRow==null || gr.CurrentRow.Index==iRowInd) return;
      iRowInd=gr.CurrentRow.Index;
      iId=(int)gr["id",iRowInd].Value;
      if (!Edit) {
        tbNazev.Text=(string)gr.CurrentRow.Cells["nazev"].Value;
        tbPopis.Text=(string)gr.CurrentRow.Cells["popis"].Value;
        // Convert.ToString turns a DBNull price or quantity into an empty string.
        tbCena.Text=Convert.ToString(gr.CurrentRow.Cells["cena"].Value);
        nuMnozstvi.Text=Convert.ToString(gr.CurrentRow.Cells["mnozstvi"].Value);
      }
    }

    private void gr_Resize(object sender,EventArgs e) {
      Rsz();
    }

    /// <summary>
    /// The description column takes the width left over, keeping 25 px spare. With 100 px columns
    /// on a 610 px grid it gets 285 px, or 185 px when the supplier column is counted.
    /// </summary>
    void Rsz() {
      if (chbZrusene.Checked || Historie) {
        popis.Width=gr.ClientSize.Width-nazev.Width-cena.Width-mnozstvi.Width-dodavatel.Width-25;
      } else popis.Width=gr.ClientSize.Width-nazev.Width-cena.Width-mnozstvi.Width-25;
    }

    private void btnNahrat_Click(object sender,EventArgs e) {
      // Only one import runs at a time, and only an admin can start one.
      if (bw.IsBusy) {
        util.PisLog("Právě probíhá nahrávání číselníků.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
      } else if (!util.ClsUziv.bAdmin) {
        util.PisLog("Číselníky může nahrávat jen administrátor.",true,MessageBoxButtons.OK,MessageBoxIcon.Error);
      } else if (openDlg.ShowDialog()==System.Windows.Forms.DialogResult.OK) {
        sSoub=openDlg.FileName;
        sbErr.Clear();
        bw.RunWorkerAsync();
      }
    }

    /// <summary>
    /// Runs on the worker thread. It reads the file with code page 1250, deletes every row of
    /// tzbozi, and inserts one row per line in the same transaction. Commit happens only after the
    /// last line, so a cancel or exception returns before it.
    /// </summary>
    private void bw_DoWork(object sender,System.ComponentModel.DoWorkEventArgs e) {
      int kde=8300;
      SqlCommand cmd=null;
      string s;
      string[] zbo;
      string[] radky;
      int poc=0;
      try {
        kde=8301;
        radky=System.IO.File.ReadAllLines(sSoub,enc);
        kde=8002;
        if (!util.PripojDb(out cmd,out s)) {
          kde=8003;
          sbErr.AppendLine("Zboží "+kde+": "+s);
          return;
        }
        kde=8004;
        cmd.CommandText="delete from  tzbozi";
        cmd.ExecuteNonQuery();
        kde=8005;
        cmd.CommandText="insert into tzbozi (NAZEV, POPIS, CENA, MNOZSTVI, KDOZMENIL, KDYZMENIL, B_ZRUS) values (@NAZEV, @POPIS, @CENA, @MNOZSTVI, @KDOZMENIL, @KDYZMENIL, 'N')";
        // The parameters are created once; only the four row values change per line.
        cmd.Parameters.Add("@nazev",System.Data.SqlDbType.VarChar,100);
        cmd.Parameters.Add("@popis",System.Data.SqlDbType.VarChar,100);
        cmd.Parameters.Add("@cena",System.Data.SqlDbType.Int);
        cmd.Parameters.Add("@mnozstvi",System.Data.SqlDbType.Int);
        cmd.Parameters.Add("@kdozmenil",System.Data.SqlDbType.VarChar,200).Value=util.KdoZmenil;
        cmd.Parameters.Add("@kdyzmenil",System.Data.SqlDbType.DateTime).Value=util.KdyZmenil;
        foreach (string r in radky) {
          if (bw.CancellationPending) {
            sbErr.AppendLine("Nahrávání zboží bylo předčasně ukončeno.");
            return;
          }
          // Progress reports a line count, not a percentage, every 100 lines: for 250 lines, 100
          // and 200 are reported.
          if (++poc%100==0) bw.ReportProgress(poc);
          // Fields 0 to 3 of each line are name, description, price and quantity. A line with
          // fewer fields throws, which the catch records in sbErr.
          zbo=util.RozlozCSV(r);
          cmd.Parameters["@nazev"].Value=zbo[0];
          cmd.Parameters["@popis"].Value=zbo[1];
          cmd.Parameters["@cena"].Value=zbo[2];
          cmd.Parameters["@mnozstvi"].Value=zbo[3];
          cmd.ExecuteNonQuery();
        }
        cmd.Transaction.Commit();
      } catch (Exception err) {
        sbErr.AppendLine("Zboží "+kde+": "+err.ToString());
      } finally {
        util.OdpojDb(cmd);
      }
    }

    private void bw_ProgressChanged(object sender,System.ComponentModel.ProgressChangedEventArgs e) {
      // Format "#,0" groups thousands, so 1200 shows as 1,200 under an English culture.
      labPocet.Text="Nahráno "+e.ProgressPercentage.ToString("#,0")+" vět.";
    }

    /// <summary>
    /// Runs on the UI thread after DoWork returns, including its early returns.
    /// </summary>
    private void bw_RunWorkerCompleted(object sender,System.ComponentModel.RunWorkerCompletedEventArgs e) {
      labPocet.Text="";
      if (sbErr.Length>0) {
        util.PisLog("Při nahrávání zboží \""+"\" došlo k chybám: "+sbErr.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
      } else {
        util.PisLog("Zboží \""+"\" se úspěšně nahrálo do databáze.",true,MessageBoxButtons.OK,MessageBoxIcon.Information);
      }
    }

    protected override void Dispose(bool disposing) {
      if (disposing && components!=null) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. AutoGenerateColumns is false, so the grid shows only the declared columns,
    /// bound to tabZbo by DataPropertyName. The hidden id column is what ZmenaRadku and NactiData
    /// read.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(Zbozi));
      dataColumn3=new System.Data.DataColumn();
      labPocet=new System.Windows.Forms.Label();
      btnNahrat=new System.Windows.Forms.Button();
      label1=new System.Windows.Forms.Label();
      nuMnozstvi=new System.Windows.Forms.NumericUpDown();
      label5=new System.Windows.Forms.Label();
      label4=new System.Windows.Forms.Label();
      lbNazev=new System.Windows.Forms.Label();
      dataColumn13=new System.Data.DataColumn();
      dataColumn8=new System.Data.DataColumn();
      dataColumn4=new System.Data.DataColumn();
      dataColumn1=new System.Data.DataColumn();
      btnZavritHist=new System.Windows.Forms.Button();
      chbZrusene=new System.Windows.Forms.CheckBox();
      btnObnovit=new System.Windows.Forms.Button();
      dataColumn2=new System.Data.DataColumn();
      btnHistorie=new System.Windows.Forms.Button();
      ds=new System.Data.DataSet();
      tabZbo=new System.Data.DataTable();
      btnStorno=new System.Windows.Forms.Button();
      btnOK=new System.Windows.Forms.Button();
      btnZrusit=new System.Windows.Forms.Button();
      btnUpravit=new System.Windows.Forms.Button();
      btnVlozit=new System.Windows.Forms.Button();
      tbPopis=new System.Windows.Forms.TextBox();
      bw=new System.ComponentModel.BackgroundWorker();
      tbCena=new System.Windows.Forms.TextBox();
      dodavatel=new System.Windows.Forms.DataGridViewTextBoxColumn();
      mnozstvi=new System.Windows.Forms.DataGridViewTextBoxColumn();
      cena=new System.Windows.Forms.DataGridViewTextBoxColumn();
      popis=new System.Windows.Forms.DataGridViewTextBoxColumn();
      nazev=new System.Windows.Forms.DataGridViewTextBoxColumn();
      gr=new System.Windows.Forms.DataGridView();
      id=new System.Windows.Forms.DataGridViewTextBoxColumn();
      tbNazev=new System.Windows.Forms.TextBox();
      openDlg=new System.Windows.Forms.OpenFileDialog();
      panel1=new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)nuMnozstvi).BeginInit();
      ((System.ComponentModel.ISupportInitialize)ds).BeginInit();
      ((System.ComponentModel.ISupportInitialize)tabZbo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)gr).BeginInit();
      panel1.SuspendLayout();
      SuspendLayout();
      // dataColumn3
      dataColumn3.ColumnName="dodavatel";
      // labPocet
      labPocet.AutoSize=true;
      labPocet.Location=new System.Drawing.Point(432,133);
      labPocet.Name="labPocet";
      labPocet.Size=new System.Drawing.Size(0,13);
      labPocet.TabIndex=119;
      // btnNahrat
      btnNahrat.Location=new System.Drawing.Point(267,128);
      btnNahrat.Name="btnNahrat";
      btnNahrat.Size=new System.Drawing.Size(156,23);
      btnNahrat.TabIndex=118;
      btnNahrat.Text="Nahrát zboží";
      btnNahrat.UseVisualStyleBackColor=true;
      btnNahrat.Click+=new System.EventHandler(btnNahrat_Click);
      // label1
      label1.AutoSize=true;
      label1.Location=new System.Drawing.Point(37,108);
      label1.Name="label1";
      label1.Size=new System.Drawing.Size(54,13);
      label1.TabIndex=117;
      label1.Text="Množství:";
      // nuMnozstvi
      nuMnozstvi.Location=new System.Drawing.Point(97,104);
      nuMnozstvi.Name="nuMnozstvi";
      nuMnozstvi.Size=new System.Drawing.Size(108,20);
      nuMnozstvi.TabIndex=116;
      // label5
      label5.AutoSize=true;
      label5.Location=new System.Drawing.Point(33,49);
      label5.Name="label5";
      label5.Size=new System.Drawing.Size(60,13);
      label5.TabIndex=115;
      label5.Text="Popis boží:";
      // label4
      label4.AutoSize=true;
      label4.Location=new System.Drawing.Point(56,78);
      label4.Name="label4";
      label4.Size=new System.Drawing.Size(35,13);
      label4.TabIndex=114;
      label4.Text="Cena:";
      // lbNazev
      lbNazev.AutoSize=true;
      lbNazev.Location=new System.Drawing.Point(23,20);
      lbNazev.Name="lbNazev";
      lbNazev.Size=new System.Drawing.Size(70,13);
      lbNazev.TabIndex=113;
      lbNazev.Text="Název zboží:";
      // dataColumn13
      dataColumn13.ColumnName="id";
      dataColumn13.DataType=typeof(int);
      // dataColumn8
      dataColumn8.ColumnName="cena";
      dataColumn8.DataType=typeof(int);
      // dataColumn4
      dataColumn4.ColumnName="popis";
      // dataColumn1
      dataColumn1.ColumnName="nazev";
      // btnZavritHist
      btnZavritHist.Location=new System.Drawing.Point(462,92);
      btnZavritHist.Name="btnZavritHist";
      btnZavritHist.Size=new System.Drawing.Size(79,23);
      btnZavritHist.TabIndex=112;
      btnZavritHist.Text="Zavřít historii";
      btnZavritHist.UseVisualStyleBackColor=true;
      btnZavritHist.Click+=new System.EventHandler(btnZavritHist_Click);
      // chbZrusene
      chbZrusene.AutoSize=true;
      chbZrusene.CheckAlign=System.Drawing.ContentAlignment.MiddleRight;
      chbZrusene.Location=new System.Drawing.Point(469,164);
      chbZrusene.Name="chbZrusene";
      chbZrusene.Size=new System.Drawing.Size(107,17);
      chbZrusene.TabIndex=111;
      chbZrusene.Text="Zobrazit zrušené:";
      chbZrusene.UseVisualStyleBackColor=true;
      chbZrusene.CheckedChanged+=new System.EventHandler(chbZrusene_CheckedChanged);
      // btnObnovit
      btnObnovit.Location=new System.Drawing.Point(348,164);
      btnObnovit.Name="btnObnovit";
      btnObnovit.Size=new System.Drawing.Size(75,23);
      btnObnovit.TabIndex=110;
      btnObnovit.Text="Obnovit";
      btnObnovit.UseVisualStyleBackColor=true;
      btnObnovit.Click+=new System.EventHandler(btnObnovit_Click);
      // dataColumn2
      dataColumn2.ColumnName="mnozstvi";
      dataColumn2.DataType=typeof(int);
      // btnHistorie
      btnHistorie.Location=new System.Drawing.Point(267,164);
      btnHistorie.Name="btnHistorie";
      btnHistorie.Size=new System.Drawing.Size(75,23);
      btnHistorie.TabIndex=109;
      btnHistorie.Text="Historie";
      btnHistorie.UseVisualStyleBackColor=true;
      btnHistorie.Click+=new System.EventHandler(btnHistorie_Click);
      // ds
      ds.DataSetName="dsZbo";
      ds.Tables.AddRange(new System.Data.DataTable[] { tabZbo });
      // tabZbo
      tabZbo.Columns.AddRange(new System.Data.DataColumn[] { dataColumn1, dataColumn4, dataColumn8, dataColumn13, dataColumn2, dataColumn3 });
      tabZbo.TableName="tabZbo";
      // btnStorno
      btnStorno.Location=new System.Drawing.Point(369,92);
      btnStorno.Name="btnStorno";
      btnStorno.Size=new System.Drawing.Size(75,23);
      btnStorno.TabIndex=108;
      btnStorno.Text="Storno";
      btnStorno.UseVisualStyleBackColor=true;
      btnStorno.Click+=new System.EventHandler(btnStorno_Click);
      // btnOK
      btnOK.Location=new System.Drawing.Point(273,92);
      btnOK.Name="btnOK";
      btnOK.Size=new System.Drawing.Size(75,23);
      btnOK.TabIndex=107;
      btnOK.Text="OK";
      btnOK.UseVisualStyleBackColor=true;
      btnOK.Click+=new System.EventHandler(btnOK_Click);
      // btnZrusit
      btnZrusit.Location=new System.Drawing.Point(186,164);
      btnZrusit.Name="btnZrusit";
      btnZrusit.Size=new System.Drawing.Size(75,23);
      btnZrusit.TabIndex=106;
      btnZrusit.Text="Zrušit";
      btnZrusit.UseVisualStyleBackColor=true;
      btnZrusit.Click+=new System.EventHandler(btnZrusit_Click);
      // btnUpravit
      btnUpravit.Location=new System.Drawing.Point(105,164);
      btnUpravit.Name="btnUpravit";
      btnUpravit.Size=new System.Drawing.Size(75,23);
      btnUpravit.TabIndex=105;
      btnUpravit.Text="Upravit";
      btnUpravit.UseVisualStyleBackColor=true;
      btnUpravit.Click+=new System.EventHandler(btnUpravit_Click);
      // btnVlozit
      btnVlozit.Location=new System.Drawing.Point(24,164);
      btnVlozit.Name="btnVlozit";
      btnVlozit.Size=new System.Drawing.Size(75,23);
      btnVlozit.TabIndex=104;
      btnVlozit.Text="Vložit";
      btnVlozit.UseVisualStyleBackColor=true;
      btnVlozit.Click+=new System.EventHandler(btnVlozit_Click);
      // tbPopis
      tbPopis.Location=new System.Drawing.Point(98,46);
      tbPopis.MaxLength=30;
      tbPopis.Name="tbPopis";
      tbPopis.Size=new System.Drawing.Size(208,20);
      tbPopis.TabIndex=103;
      // bw
      bw.WorkerReportsProgress=true;
      bw.WorkerSupportsCancellation=true;
      bw.DoWork+=new System.ComponentModel.DoWorkEventHandler(bw_DoWork);
      bw.ProgressChanged+=new System.ComponentModel.ProgressChangedEventHandler(bw_ProgressChanged);
      bw.RunWorkerCompleted+=new System.ComponentModel.RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
      // tbCena
      tbCena.Location=new System.Drawing.Point(97,75);
      tbCena.MaxLength=30;
      tbCena.Name="tbCena";
      tbCena.Size=new System.Drawing.Size(108,20);
      tbCena.TabIndex=102;
      // dodavatel
      dodavatel.DataPropertyName="dodavatel";
      dodavatel.Frozen=true;
      dodavatel.HeaderText="Dodavatel";
      dodavatel.Name="dodavatel";
      dodavatel.ReadOnly=true;
      dodavatel.Visible=false;
      // mnozstvi
      mnozstvi.DataPropertyName="mnozstvi";
      mnozstvi.Frozen=true;
      mnozstvi.HeaderText="Množství";
      mnozstvi.Name="mnozstvi";
      mnozstvi.ReadOnly=true;
      // cena
      cena.DataPropertyName="cena";
      cena.Frozen=true;
      cena.HeaderText="Cena";
      cena.Name="cena";
      cena.ReadOnly=true;
      // popis
      popis.DataPropertyName="popis";
      popis.Frozen=true;
      popis.HeaderText="Popis";
      popis.Name="popis";
      popis.ReadOnly=true;
      // nazev
      nazev.DataPropertyName="nazev";
      nazev.Frozen=true;
      nazev.HeaderText="Název";
      nazev.Name="nazev";
      nazev.ReadOnly=true;
      // gr
      gr.AllowUserToAddRows=false;
      gr.AllowUserToDeleteRows=false;
      gr.AllowUserToOrderColumns=true;
      gr.AutoGenerateColumns=false;
      gr.BackgroundColor=System.Drawing.Color.White;
      gr.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { nazev, popis, cena, mnozstvi, dodavatel, id });
      gr.DataMember="tabZbo";
      gr.DataSource=ds;
      gr.Dock=System.Windows.Forms.DockStyle.Fill;
      gr.Location=new System.Drawing.Point(0,0);
      gr.Name="gr";
      gr.ReadOnly=true;
      gr.Size=new System.Drawing.Size(610,223);
      gr.TabIndex=3;
      gr.CurrentCellChanged+=new System.EventHandler(gr_CurrentCellChanged);
      // id
      id.DataPropertyName="id";
      id.HeaderText="id";
      id.Name="id";
      id.ReadOnly=true;
      id.Visible=false;
      // tbNazev
      tbNazev.Location=new System.Drawing.Point(98,17);
      tbNazev.MaxLength=30;
      tbNazev.Name="tbNazev";
      tbNazev.Size=new System.Drawing.Size(208,20);
      tbNazev.TabIndex=101;
      // panel1
      panel1.Controls.Add(labPocet);
      panel1.Controls.Add(btnNahrat);
      panel1.Controls.Add(label1);
      panel1.Controls.Add(nuMnozstvi);
      panel1.Controls.Add(label5);
      panel1.Controls.Add(label4);
      panel1.Controls.Add(lbNazev);
      panel1.Controls.Add(btnZavritHist);
      panel1.Controls.Add(chbZrusene);
      panel1.Controls.Add(btnObnovit);
      panel1.Controls.Add(btnHistorie);
      panel1.Controls.Add(btnStorno);
      panel1.Controls.Add(btnOK);
      panel1.Controls.Add(btnZrusit);
      panel1.Controls.Add(btnUpravit);
      panel1.Controls.Add(btnVlozit);
      panel1.Controls.Add(tbPopis);
      panel1.Controls.Add(tbCena);
      panel1.Controls.Add(tbNazev);
      panel1.Dock=System.Windows.Forms.DockStyle.Bottom;
      panel1.Location=new System.Drawing.Point(0,223);
      panel1.Name="panel1";
      panel1.Size=new System.Drawing.Size(610,204);
      panel1.TabIndex=2;
      // Zbozi
      AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.FromArgb(192,255,255);
      ClientSize=new System.Drawing.Size(610,427);
      Controls.Add(gr);
      Controls.Add(panel1);
      Icon=(System.Drawing.Icon)resources.GetObject("$this.Icon");
      Name="Zbozi";
      Text="Zboží";
      FormClosing+=new System.Windows.Forms.FormClosingEventHandler(Zbozi_FormClosing);
      Load+=new System.EventHandler(Zbozi_Load);
      KeyDown+=new System.Windows.Forms.KeyEventHandler(Zbozi_KeyDown);
      ((System.ComponentModel.ISupportInitialize)nuMnozstvi).EndInit();
      ((System.ComponentModel.ISupportInitialize)ds).EndInit();
      ((System.ComponentModel.ISupportInitialize)tabZbo).EndInit();
      ((System.ComponentModel.ISupportInitialize)gr).EndInit();
      panel1.ResumeLayout(false);
      panel1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
