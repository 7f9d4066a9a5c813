/*
 * Lists the rows of a receipt or issue table in a read-only grid, newest first. The public
 * constructor sets up receipts; VydejHistorie passes the table, the partner column, the quantity
 * column and their headers for issues. Data is read once, when the form loads.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SkladovaEvidence {
  // Historie příjmů, od nejnovějšího; jen s jinou tabulkou a sloupci je i historií výdejů
  class PrijemHistorie:Form {
    private Util util;
    private string sTabulka, sKdo, sCo;
    private System.Data.DataTable tab;
    private System.Windows.Forms.DataGridView gr;
    private System.Windows.Forms.DataGridViewTextBoxColumn kdo;
    private System.Windows.Forms.DataGridViewTextBoxColumn co;
    private System.Windows.Forms.DataGridViewTextBoxColumn kdozmenil;
    private System.Windows.Forms.DataGridViewTextBoxColumn kdyzmenil;

    public PrijemHistorie(Util pUtil):this(pUtil,"tprijem","DODAVATEL","Dodavatel","PRIJEM","Příjem","Historie příjmů") {
    }

    /// <summary>
    /// pKdo and pCo are column names placed straight into the query; pKdoNazev and pCoNazev only
    /// set the grid headers.
    /// </summary>
    protected PrijemHistorie(Util pUtil,string pTabulka,string pKdo,string pKdoNazev,string pCo,string pCoNazev,string pNazev) {
      InitializeComponent();
      util=pUtil;
      sTabulka=pTabulka;
      sKdo=pKdo;
      sCo=pCo;
      kdo.HeaderText=pKdoNazev;
      co.HeaderText=pCoNazev;
      Text=pNazev;
    }

    private void PrijemHistorie_Load(object sender,EventArgs e) {
      NactiData();
    }

    bool NactiData() {
      int kde=9500;
      SqlCommand cmd=null;
      SqlDataAdapter da=null;
      try {
        string s;
        if (!util.PripojDb(out cmd,out s)) {
          kde=9501;
          util.PisLog(Text+" "+kde+": "+s,true,MessageBoxButtons.OK,MessageBoxIcon.Error);
          return false;
        }
        kde=9502;
        tab.Clear();
        // Aliasing the chosen columns as KDO and CO feeds them into the fixed kdo and co grid
        // columns; rows with the same change time are ordered by descending ID.
        cmd.CommandText="select "+sKdo+" as KDO, "+sCo+" as CO, KDOZMENIL, KDYZMENIL from "+sTabulka+" order by KDYZMENIL desc, ID desc";
        da=new SqlDataAdapter(cmd);
        da.Fill(tab);
        return true;
      } catch (Exception err) {
        util.PisLog(Text+" "+kde+": "+err.ToString(),true,MessageBoxButtons.OK,MessageBoxIcon.Error);
        return false;
      } finally {
        if (da!=null) da.Dispose();
        util.OdpojDb(cmd);
      }
    }

    private void InitializeComponent() {
      tab=new System.Data.DataTable();
      gr=new System.Windows.Forms.DataGridView();
      kdo=new System.Windows.Forms.DataGridViewTextBoxColumn();
      co=new System.Windows.Forms.DataGridViewTextBoxColumn();
      kdozmenil=new System.Windows.Forms.DataGridViewTextBoxColumn();
      kdyzmenil=new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)tab).BeginInit();
      ((System.ComponentModel.ISupportInitialize)gr).BeginInit();
      SuspendLayout();
      // tab
      tab.Columns.AddRange(new System.Data.DataColumn[] {
        new System.Data.DataColumn("kdo"), new System.Data.DataColumn("co"),
        new System.Data.DataColumn("kdozmenil"), new System.Data.DataColumn("kdyzmenil",typeof(DateTime)) });
      tab.TableName="tab";
      // kdo
      kdo.DataPropertyName="kdo";
      kdo.Name="kdo";
      kdo.Width=150;
      // co
      co.DataPropertyName="co";
      co.Name="co";
      co.AutoSizeMode=System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      // kdozmenil
      kdozmenil.DataPropertyName="kdozmenil";
      kdozmenil.HeaderText="Kdo změnil";
      kdozmenil.Name="kdozmenil";
      kdozmenil.Width=150;
      // kdyzmenil
      kdyzmenil.DataPropertyName="kdyzmenil";
      kdyzmenil.HeaderText="Kdy změnil";
      kdyzmenil.Name="kdyzmenil";
      kdyzmenil.Width=120;
      // gr
      gr.AllowUserToAddRows=false;
      gr.AllowUserToDeleteRows=false;
      gr.AutoGenerateColumns=false;
      gr.BackgroundColor=System.Drawing.Color.White;
      gr.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      gr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { kdo, co, kdozmenil, kdyzmenil });
      gr.DataSource=tab;
      gr.Dock=System.Windows.Forms.DockStyle.Fill;
      gr.Location=new System.Drawing.Point(0,0);
      gr.Name="gr";
      gr.ReadOnly=true;
      gr.Size=new System.Drawing.Size(800,400);
      gr.TabIndex=0;
      // PrijemHistorie
      AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
      AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
      BackColor=System.Drawing.Color.FromArgb(192,255,255);
      ClientSize=new System.Drawing.Size(800,400);
      Controls.Add(gr);
      Name="PrijemHistorie";
      Load+=new System.EventHandler(PrijemHistorie_Load);
      ((System.ComponentModel.ISupportInitialize)tab).EndInit();
      ((System.ComponentModel.ISupportInitialize)gr).EndInit();
      ResumeLayout(false);
    }
  }

  // Historie výdejů
  class VydejHistorie:PrijemHistorie {
    public VydejHistorie(Util pUtil):base(pUtil,"tvydej","ZAKAZNIK","Zákazník","VYDEJ","Výdej","Historie výdejů") {
    }
  }
}
