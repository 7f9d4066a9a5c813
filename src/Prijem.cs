/*
 * Records a goods receipt from a supplier in a Windows Forms window. On load it reads goods and
 * suppliers from the database into in-memory tables and combo boxes. The user can add or remove
 * entry rows whose controls are created at runtime. On OK, each row's quantity is added to the
 * goods stock in tzbozi, and one text summary row is inserted into tprijem. Rows are found only by
 * name suffix: row 0 comes from the designer and rows 1..pocet are built by btnPridej_Click, so
 * pocet must always match the controls that exist. Closing the window hides it unless Konec has
 * been set to true.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SkladovaEvidence
{
    /// <summary>
    /// Form with its IForm members. It keeps the supplier and goods tables plus a variable number
    /// of goods/quantity/price rows.
    /// </summary>
    class Prijem : Form, IForm
    {
        /// <summary>
        /// Suffix of the last dynamic row; 0 means only the designer row exists. Saving walks rows
        /// 0..pocet inclusive, so this must equal the number of rows added.
        /// </summary>
        private int pocet; // počítadlo přidaných položek
        /// <summary>
        /// Stock of the current goods item before this receipt, taken from tabZbo rather than
        /// re-read from the database.
        /// </summary>
        private int mnozstviSkladem; 
        /// <summary>
        /// Row position in the linear search over tabZbo during saving; reset for each entry row.
        /// </summary>
        private int i; // počítadlo
        private Util util;
        /// <summary>
        /// Scratch coordinates read just before a control is moved by one row step.
        /// </summary>
        private int xz, yz, xm, ym, xo, yo, xc, yc, xp, yp, xs, ys, xh, yh; // souřadnice
        /// <summary>
        /// Position of the matched goods row in tabZbo; -1 means the typed name was not found.
        /// </summary>
        private int index = 0;
        /// <summary>
        /// Vertical step in pixels. Row n sits at row 0's Y plus 30*n, e.g. row 2 of cbZbozi0 at Y
        /// 48 lands at 108.
        /// </summary>
        private int mezera = 30; // mezera mezi položkami
        // dynamické elementy
        private ComboBox comboBox;
        /// <summary>
        /// The most recently created quantity control.
        /// </summary>
        private NumericUpDown numericUpDown;
        /// <summary>
        /// The most recently created price box.
        /// </summary>
        private TextBox textBox;
        /// <summary>
        /// The most recently created Zrušit button; btnZrusit_Click moves whatever this field
        /// refers to.
        /// </summary>
        private Button button;
        // příjem
        private string prijem; // do příjmu ukládané položky
        /// <summary>
        /// Set through Konec; while false, closing only hides the form.
        /// </summary>
        private bool bkonec = false;

        /// <summary>
        /// Util supplies the database connection, logging with message boxes, and the current user
        /// and time stamps.
        /// </summary>
        public Prijem(Util pUtil)
        {
            InitializeComponent();
            util = pUtil;
        }

        /// <summary>
        /// Always true, so the owner may always end this form.
        /// </summary>
        public bool LzeUkoncit
        {
            get
            {
                // No unsaved-data check is made here.
                return true;
            }
        }

        /// <summary>
        /// The owner sets this to true before a real close; otherwise FormClosing cancels and
        /// hides.
        /// </summary>
        public bool Konec
        {
            set
            {
                bkonec = value;
            }
        }

        private void Prijem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Assignment inside the condition: e.Cancel becomes !bkonec, and when the close is
            // cancelled the form is hidden. Its controls and tables then survive until it is shown
            // again.
            if (e.Cancel = !bkonec) this.Hide();   
        }

        //
        // metody formulář
        //
        private void Prijem_Load(object sender, EventArgs e)
        {
            // Fills the goods and supplier lists each time the form loads.
            NactiData();
        }

        // načte zboží, dodavatele
        private bool NactiData()
        {
            // Base error code. cislo_obd is written into log text so a message shows which step
            // failed, e.g. 9001 for a failed connection.
            const int CISLO_OBD = 9000;
            int cislo_obd = CISLO_OBD;

            SqlCommand cmd = null;
            SqlDataAdapter da = null;

            string selZbo, selDod;

            try
            {
                string chybTxt;

                // PripojDb either returns a ready command or fills chybTxt and returns false.
                if (!util.PripojDb(out cmd, out chybTxt))
                {
                    cislo_obd = CISLO_OBD + 1;
                    util.PisLog("Příjem " + cislo_obd + ": " + chybTxt, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // Both tables and combos are emptied first, because this also runs after a save or
                // Storno and would otherwise duplicate rows.
                cmd.Parameters.Clear();
                tabZbo.Clear();
                tabDod.Clear();
                cbZbozi0.Items.Clear();
                cbDodavatel.Items.Clear();

                selZbo = "ID, NAZEV, POPIS, CENA, MNOZSTVI ";
                selDod = "ID, NAZEV, ICO, DIC, PRIJMENI, JMENO, ULICE, MESTO, PSC, TELEFON, EMAIL, KDOZMENIL ";

                // Goods are ordered by name; combo items are added in the same order as tabZbo
                // rows.
                cmd.CommandText = "select " + selZbo + "from tzbozi order by nazev";
                da = new SqlDataAdapter(cmd);
                da.Fill(tabZbo);

                for (int row = 0; row < tabZbo.Rows.Count; row++)
                {
                    cbZbozi0.Items.Add((String)tabZbo.Rows[row]["nazev"]);
                }

                // The same command and connection are reused for the supplier query.
                da = null;
                cmd.CommandText = "";
                cmd.CommandText = "select " + selDod + "from tdodavatele order by nazev";
                da = new SqlDataAdapter(cmd);
                da.Fill(tabDod);

                for (int row = 0; row < tabDod.Rows.Count; row++)
                {
                    cbDodavatel.Items.Add((String)tabDod.Rows[row]["nazev"]);
                }

                return true;
            }
            catch (Exception ex)
            {
                util.PisLog("Příjem " + cislo_obd + ": " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                // Runs on success and on failure, so the adapter is disposed and the connection
                // handed back to Util every time.
                if (da != null) da.Dispose(); 
                util.OdpojDb(cmd);
            }
        }

        //
        // metody dynamických prvků
        //

        // přidá položku 
        private void btnPridej_Click(object sender, EventArgs e)
        {
            // Incremented first so the new row gets the next suffix; the first click builds
            // cbZbozi1 at Y 48+30=78.
            pocet++;
            // Row 0's controls are the anchors; each new control copies their X, width and height.
            xz = cbZbozi0.Location.X;
            yz = cbZbozi0.Location.Y;

            comboBox = new ComboBox();
            comboBox.Location = new System.Drawing.Point(xz, yz + mezera * pocet);
            comboBox.Size = new System.Drawing.Size(cbZbozi0.Size.Width, cbZbozi0.Size.Height);
            comboBox.Name = "cbZbozi" + pocet.ToString();

            // Each new combo gets every goods name present in tabZbo at the moment of the click.
            for (int row = 0; row < tabZbo.Rows.Count; row++)
            {
                comboBox.Items.Add((String)tabZbo.Rows[row]["nazev"]);
            }

            this.Controls.Add(comboBox);

            xm = nuMnozstvi0.Location.X;
            ym = nuMnozstvi0.Location.Y;

            // Unlike nuMnozstvi0, whose maximum is set to 1000, this control keeps the
            // NumericUpDown default range of 0 to 100.
            numericUpDown = new NumericUpDown();
            numericUpDown.Location = new System.Drawing.Point(xm, ym + mezera * pocet);
            numericUpDown.Size = new System.Drawing.Size(nuMnozstvi0.Size.Width, nuMnozstvi0.Size.Height);
            numericUpDown.Name = "nuMnozstvi" + pocet.ToString();

            this.Controls.Add(numericUpDown);

            xc = tbCena0.Location.X;
            yc = tbCena0.Location.Y;

            textBox = new TextBox();
            textBox.Location = new System.Drawing.Point(xc, yc + mezera * pocet);
            textBox.Size = new System.Drawing.Size(tbCena0.Size.Width, tbCena0.Size.Height);
            textBox.Name = "tbCena" + pocet.ToString();

            this.Controls.Add(textBox);

            xp = btnPridej.Location.X;
            yp = btnPridej.Location.Y;
            // The Přidej button moves down one step per click so it stays on the newest row.
            btnPridej.Location = new System.Drawing.Point(xp, yp + mezera);

            button = new Button();
            // Placed 80 px left of Přidej on the new row; its name suffix is what btnZrusit_Click
            // parses to find the row.
            button.Location = new System.Drawing.Point(xp - 80, yp + mezera);
            button.Size = new System.Drawing.Size(btnPridej.Size.Width, btnPridej.Size.Height);
            // All Zrušit buttons share one handler and are told apart by name only.
            button.Click += new EventHandler(btnZrusit_Click);
            button.BackColor = System.Drawing.Color.LightGray;
            button.Text = "Zrušit";
            button.Name = "btnZrusit" + pocet.ToString();

            this.Controls.Add(button);

            xo = btnOK.Location.X;
            yo = btnOK.Location.Y;
            // OK, Storno and Historie shift down one step to stay below the rows.
            btnOK.Location = new System.Drawing.Point(xo, yo + mezera);

            xs = btnStorno.Location.X;
            ys = btnStorno.Location.Y;
            btnStorno.Location = new System.Drawing.Point(xs, ys + mezera);

            xh = btnHistorie.Location.X;
            yh = btnHistorie.Location.Y;
            btnHistorie.Location = new System.Drawing.Point(xh, yh + mezera);
        }

        // zruší položku 
        private void btnZrusit_Click(object sender, EventArgs e)
        {           
            int z; // z pozice v názvu dynamického prvku
            int o;

            Button btn = (Button)sender;
            // Skips the 9 characters of "btnZrusit", so "btnZrusit3" gives row 3.
            z = Convert.ToInt32(btn.Name.Substring(9));

            // posune vše na místo zrušeného řádku
            if (z != pocet)
            {
                for (o = z; o < pocet; o++)
                {
                    int p;

                    p = o + 1;

                    this.Controls["tbCena" + o].Text = this.Controls["tbCena" + p].Text.Trim();
                    // Quantities are copied as text through the NumericUpDown Text property.
                    this.Controls["nuMnozstvi" + o].Text = this.Controls["nuMnozstvi" + p].Text.Trim();
                    this.Controls["cbZbozi" + o].Text = this.Controls["cbZbozi" + p].Text.Trim();
                }
            }

            // uvolní tento řádek
            this.Controls["tbCena" + pocet].Dispose();
            // Dispose also removes each control from Controls, so the name lookups for this suffix
            // no longer find it.
            this.Controls["nuMnozstvi" + pocet].Dispose();
            this.Controls["cbZbozi" + pocet].Dispose();
            this.Controls["btnZrusit" + pocet].Dispose();

            // načte polohy původních prvků
            xp = btnPridej.Location.X;
            yp = btnPridej.Location.Y;
            xo = btnOK.Location.X;
            yo = btnOK.Location.Y;
            xs = btnStorno.Location.X;
            ys = btnStorno.Location.Y;
            xh = btnHistorie.Location.X;
            yh = btnHistorie.Location.Y;

            // vrátí posunuté prvky
            button.Location = new System.Drawing.Point(xp - 80, yp - mezera);
            // Mirrors the downward moves in btnPridej_Click by one step up.
            btnPridej.Location = new System.Drawing.Point(xp, yp - mezera);
            btnOK.Location = new System.Drawing.Point(xo, yo - mezera);
            btnStorno.Location = new System.Drawing.Point(xs, ys - mezera);
            btnHistorie.Location = new System.Drawing.Point(xh, yh - mezera);
            
            // zmenší počet položek o 1
            pocet--;
        }

        //
        // ovládací prvky
        //

        // metoda pro tlačítko OK
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The return value is not used; UlozData reports its own failures through PisLog.
            UlozData();
        }

        // metoda zobrazení historie příjmů
        private void btnHistorie_Click(object sender, EventArgs e)
        {
            // Receipt history opens as a modal dialog sharing the same Util.
            new PrijemHistorie(util).ShowDialog();
        }

        // ukládání dat do db
        private bool UlozData()
        {
            // Error codes: 9101 validation, 9102 row update, 9103 per-row connection failure,
            // 9200/9201 the final insert.
            const int CISLO_OBD = 9100;
            int cislo_obd = CISLO_OBD;

            string chybTxt;
            int j;
            SqlCommand cmd = null;

            try
            {
                cislo_obd = CISLO_OBD + 1;
                prijem = ""; // text příjmu se skládá při každém uložení znovu

                // Supplier is checked before any database work starts.
                if (cbDodavatel.Text == "")
                {
                    util.PisLog("Dodavatel musí být zadán.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cbDodavatel.Focus();
                    return false;
                }

                // Inclusive bound: covers designer row 0 plus dynamic rows 1..pocet.
                for (j = 0; j <= pocet; j++)
                {
                    // Checks happen row by row between updates, so earlier rows may already have
                    // been updated on the command when a later row fails.
                    if (this.Controls["cbZbozi" + j].Text == "") // kontrola, jestli je zboží zadáno
                    {
                        util.PisLog("zboží musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Controls["cbZbozi" + j].Focus();
                        return false;
                    }

                    if (this.Controls["nuMnozstvi" + j].Text == "") // kontrola, jestli je množství zadáno
                    {
                        util.PisLog("množství musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Controls["nuMnozstvi" + j].Focus();
                        return false;
                    }

                    cislo_obd = CISLO_OBD + 2;

                    // všechny položky i příjem se ukládají v jedné transakci
                    if ((cmd == null) && !util.PripojDb(out cmd, out chybTxt))
                    {
                        cislo_obd = CISLO_OBD + 3;
                        util.PisLog("Příjem " + cislo_obd + ": " + chybTxt, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    i = 0;
                    index = -1;
                    // Linear search on exact name match against the trimmed combo text; if names
                    // repeat, the last match wins.
                    foreach (System.Data.DataRow row in tabZbo.Rows)
                    {
                        if (row["nazev"].ToString() == this.Controls["cbZbozi" + j].Text.Trim())
                            index = i;

                        i++;
                    }

                    // Catches text typed into the combo that is not one of the loaded goods names.
                    if (index < 0) // kontrola, jestli je zboží v seznamu
                    {
                        util.PisLog("zboží musí být vybráno ze seznamu.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Controls["cbZbozi" + j].Focus();
                        return false;
                    }

                    mnozstviSkladem = Convert.ToInt32(tabZbo.Rows[index]["mnozstvi"]);

                    // aktualizace množství ve skladu
                    cmd.CommandText = "update tzbozi set MNOZSTVI = @mnozstvi, DODAVATEL = @dodavatel, KDOZMENIL = @kdozmenil, KDYZMENIL = @kdyzmenil where NAZEV = @nazev";
                    // New stock is loaded stock plus the entered amount, e.g. 10 + 5 writes 15.
                    // The row is chosen by NAZEV, not ID.
                    cmd.Parameters.Add("@mnozstvi", System.Data.SqlDbType.Int).Value = mnozstviSkladem + Convert.ToInt32(this.Controls["nuMnozstvi" + j].Text.Trim());
                    cmd.Parameters.Add("@dodavatel", System.Data.SqlDbType.VarChar, 30).Value = cbDodavatel.Text.Trim();
                    cmd.Parameters.Add("@kdozmenil", System.Data.SqlDbType.VarChar, 200).Value = util.KdoZmenil;
                    cmd.Parameters.Add("@kdyzmenil", System.Data.SqlDbType.DateTime).Value = util.KdyZmenil;
                    cmd.Parameters.Add("@nazev", System.Data.SqlDbType.VarChar, 100).Value = this.Controls["cbZbozi" + j].Text.Trim();
                    cmd.ExecuteNonQuery();
                    // With two rows of the same item entering 5 and 3 on stock 10, the first
                    // writes 15; the second reads 15 and writes 18.
                    tabZbo.Rows[index]["mnozstvi"] = mnozstviSkladem + Convert.ToInt32(this.Controls["nuMnozstvi" + j].Text.Trim()); // pro další řádek se stejným zbožím
                    cmd.CommandText = "";
                    // Cleared so the next row can add the same parameter names again.
                    cmd.Parameters.Clear();

                    // skládání textu příjmu
                    prijem += "Zboží: " + this.Controls["cbZbozi" + j].Text.Trim() + " Množství: " + this.Controls["nuMnozstvi" + j].Text.Trim() + " Cena: " + this.Controls["tbCena" + j].Text.Trim() + " | ";

                    mnozstviSkladem = 0;
                    i = 0;
                }

                cislo_obd = CISLO_OBD + 100;

                if ((cmd == null) && !util.PripojDb(out cmd, out chybTxt))
                {
                    cislo_obd = CISLO_OBD + 101;
                    util.PisLog("Příjem " + cislo_obd + ": " + chybTxt, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                cmd.CommandText = "insert into tprijem (DODAVATEL, PRIJEM, KDOZMENIL, KDYZMENIL) values (@DODAVATEL, @PRIJEM, @KDOZMENIL, @KDYZMENIL)";
                cmd.Parameters.Add("@dodavatel", System.Data.SqlDbType.VarChar, 30).Value = cbDodavatel.Text.Trim();
                cmd.Parameters.Add("@kdozmenil", System.Data.SqlDbType.VarChar, 200).Value = util.KdoZmenil;
                cmd.Parameters.Add("@kdyzmenil", System.Data.SqlDbType.DateTime).Value = util.KdyZmenil;
                cmd.Parameters.Add("@prijem", System.Data.SqlDbType.VarChar, 1000).Value = prijem;
                cmd.ExecuteNonQuery();
                // One commit covers every row update and the tprijem insert.
                cmd.Transaction.Commit();
                
                // The UI is reset, then stock is reloaded from the database so tabZbo matches what
                // was written.
                Obnov();
                NactiData();

                return true;
            }
            catch (Exception ex)
            {
                util.PisLog("Příjem " + cislo_obd + ". " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            finally
            {
                util.OdpojDb(cmd);
                // Undoes the in-memory quantity edits after a failed save. After success,
                // NactiData has refilled the table and Fill accepts the loaded rows, so nothing is
                // reverted.
                tabZbo.RejectChanges(); // po neuloženém příjmu vrací množství ze skladu
            }
        }

        // vrací stav do výchozích hodnot 
        private void Obnov()
        {
            // likviduje vytvořené dynamické prvky
            for (int o = 1; o <= pocet; o++)
            {
                // Only rows 1..pocet are disposed; designer row 0 stays and is cleared below.
                this.Controls["tbCena" + o].Dispose();
                this.Controls["nuMnozstvi" + o].Dispose();
                this.Controls["cbZbozi" + o].Dispose();
                this.Controls["btnZrusit" + o].Dispose();
            }

            // obnovuje původní hodnoty
            btnOK.Location = new System.Drawing.Point(29, 102);
            btnStorno.Location = new System.Drawing.Point(121, 102);
            btnHistorie.Location = new System.Drawing.Point(212, 102);
            btnPridej.Location = new System.Drawing.Point(610, 43);
            cbDodavatel.Text = "";
            cbZbozi0.Text = "";
            // ResetText clears the displayed quantity of row 0.
            nuMnozstvi0.ResetText();
            tbCena0.Text = "";
            // Must follow the disposal loop, which relies on the old count.
            pocet = 0; // vynuluje řádky
            // vynuluje
            prijem = "";
        }

        // ovládací tlačítko storno
        private void btnStorno_Click(object sender, EventArgs e)
        {
            // Discards all rows without saving and reloads lists from the database.
            Obnov();
            NactiData();
        }

        //
        // návrhář formuláře
        //
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer disposal of the component container before the base Form disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It defines the lower-case columns of tabZbo and tabDod and the row 0
        /// controls that btnPridej_Click copies.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Prijem));
            this.btnHistorie = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnPridej = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCena0 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.nuMnozstvi0 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbDodavatel = new System.Windows.Forms.ComboBox();
            this.dataColumn16 = new System.Data.DataColumn();
            this.dataColumn15 = new System.Data.DataColumn();
            this.dataColumn14 = new System.Data.DataColumn();
            this.dataColumn12 = new System.Data.DataColumn();
            this.dataColumn11 = new System.Data.DataColumn();
            this.dataColumn10 = new System.Data.DataColumn();
            this.dataColumn9 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.tabDod = new System.Data.DataTable();
            this.dsDod = new System.Data.DataSet();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn13 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn1 = new System.Data.DataColumn();
            this.tabZbo = new System.Data.DataTable();
            this.dsZbo = new System.Data.DataSet();
            this.btnStorno = new System.Windows.Forms.Button();
            this.cbZbozi0 = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZbo)).BeginInit();
            this.SuspendLayout();
            // 
            // btnHistorie
            // 
            this.btnHistorie.Location = new System.Drawing.Point(214, 105);
            this.btnHistorie.Name = "btnHistorie";
            this.btnHistorie.Size = new System.Drawing.Size(75, 23);
            this.btnHistorie.TabIndex = 124;
            this.btnHistorie.Text = "Historie";
            this.btnHistorie.UseVisualStyleBackColor = true;
            this.btnHistorie.Click += new System.EventHandler(this.btnHistorie_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(31, 105);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 122;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnPridej
            // 
            this.btnPridej.Location = new System.Drawing.Point(612, 46);
            this.btnPridej.Name = "btnPridej";
            this.btnPridej.Size = new System.Drawing.Size(75, 23);
            this.btnPridej.TabIndex = 121;
            this.btnPridej.Text = "Přidej";
            this.btnPridej.UseVisualStyleBackColor = true;
            this.btnPridej.Click += new System.EventHandler(this.btnPridej_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(427, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 13);
            this.label4.TabIndex = 120;
            this.label4.Text = "Cena";
            // 
            // tbCena0
            // 
            this.tbCena0.Location = new System.Drawing.Point(430, 48);
            this.tbCena0.Name = "tbCena0";
            this.tbCena0.Size = new System.Drawing.Size(90, 20);
            this.tbCena0.TabIndex = 119;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(326, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 13);
            this.label3.TabIndex = 118;
            this.label3.Text = "Množství";
            // 
            // nuMnozstvi0
            // 
            this.nuMnozstvi0.Location = new System.Drawing.Point(329, 48);
            this.nuMnozstvi0.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nuMnozstvi0.Name = "nuMnozstvi0";
            this.nuMnozstvi0.Size = new System.Drawing.Size(90, 20);
            this.nuMnozstvi0.TabIndex = 117;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(177, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 116;
            this.label2.Text = "Zboží";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 115;
            this.label1.Text = "Dodavatel";
            // 
            // cbDodavatel
            // 
            this.cbDodavatel.FormattingEnabled = true;
            this.cbDodavatel.Location = new System.Drawing.Point(31, 48);
            this.cbDodavatel.Name = "cbDodavatel";
            this.cbDodavatel.Size = new System.Drawing.Size(139, 21);
            this.cbDodavatel.TabIndex = 114;
            // 
            // sloupce tabDod
            // 
            this.dataColumn16.ColumnName = "id";
            this.dataColumn16.DataType = typeof(int);
            this.dataColumn15.ColumnName = "email";
            this.dataColumn14.ColumnName = "telefon";
            this.dataColumn14.DataType = typeof(int);
            this.dataColumn12.ColumnName = "psc";
            this.dataColumn12.DataType = typeof(int);
            this.dataColumn11.ColumnName = "mesto";
            this.dataColumn10.ColumnName = "ulice";
            this.dataColumn9.ColumnName = "prijmeni";
            this.dataColumn7.ColumnName = "jmeno";
            this.dataColumn6.ColumnName = "dic";
            this.dataColumn5.ColumnName = "ico";
            this.dataColumn3.ColumnName = "nazev";
            // 
            // tabDod
            // 
            this.tabDod.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn3,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn9,
            this.dataColumn10,
            this.dataColumn11,
            this.dataColumn12,
            this.dataColumn14,
            this.dataColumn15,
            this.dataColumn16});
            this.tabDod.TableName = "tabDod";
            // 
            // dsDod
            // 
            this.dsDod.DataSetName = "dsDod";
            this.dsDod.Tables.AddRange(new System.Data.DataTable[] {
            this.tabDod});
            // 
            // sloupce tabZbo
            // 
            this.dataColumn2.ColumnName = "mnozstvi";
            this.dataColumn2.DataType = typeof(int);
            this.dataColumn13.ColumnName = "id";
            this.dataColumn13.DataType = typeof(int);
            this.dataColumn8.ColumnName = "cena";
            this.dataColumn8.DataType = typeof(int);
            this.dataColumn4.ColumnName = "popis";
            this.dataColumn1.ColumnName = "nazev";
            // 
            // tabZbo
            // 
            this.tabZbo.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn4,
            this.dataColumn8,
            this.dataColumn13,
            this.dataColumn2});
            this.tabZbo.TableName = "tabZbo";
            // 
            // dsZbo
            // 
            this.dsZbo.DataSetName = "dsZbo";
            this.dsZbo.Tables.AddRange(new System.Data.DataTable[] {
            this.tabZbo});
            // 
            // btnStorno
            // 
            this.btnStorno.Location = new System.Drawing.Point(123, 105);
            this.btnStorno.Name = "btnStorno";
            this.btnStorno.Size = new System.Drawing.Size(75, 23);
            this.btnStorno.TabIndex = 123;
            this.btnStorno.Text = "Storno";
            this.btnStorno.UseVisualStyleBackColor = true;
            this.btnStorno.Click += new System.EventHandler(this.btnStorno_Click);
            // 
            // cbZbozi0
            // 
            this.cbZbozi0.FormattingEnabled = true;
            this.cbZbozi0.Location = new System.Drawing.Point(180, 48);
            this.cbZbozi0.Name = "cbZbozi0";
            this.cbZbozi0.Size = new System.Drawing.Size(139, 21);
            this.cbZbozi0.TabIndex = 113;
            // 
            // Prijem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.ClientSize = new System.Drawing.Size(716, 311);
            this.Controls.Add(this.btnHistorie);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnPridej);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbCena0);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nuMnozstvi0);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbDodavatel);
            this.Controls.Add(this.btnStorno);
            this.Controls.Add(this.cbZbozi0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Prijem";
            this.Text = "Příjem";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Prijem_FormClosing);
            this.Load += new System.EventHandler(this.Prijem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabDod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabZbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsZbo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnHistorie;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnPridej;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbCena0;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nuMnozstvi0;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbDodavatel;
        private System.Data.DataColumn dataColumn16;
        private System.Data.DataColumn dataColumn15;
        private System.Data.DataColumn dataColumn14;
        private System.Data.DataColumn dataColumn12;
        private System.Data.DataColumn dataColumn11;
        private System.Data.DataColumn dataColumn10;
        private System.Data.DataColumn dataColumn9;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn3;
        /// <summary>
        /// Supplier table; used only to fill cbDodavatel.
        /// </summary>
        private System.Data.DataTable tabDod;
        private System.Data.DataSet dsDod;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn13;
        private System.Data.DataColumn dataColumn8;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn1;
        /// <summary>
        /// Goods table shared by loading, by combo filling for new rows, and by the name lookup and
        /// stock arithmetic when saving.
        /// </summary>
        private System.Data.DataTable tabZbo;
        private System.Data.DataSet dsZbo;
        private System.Windows.Forms.Button btnStorno;
        private System.Windows.Forms.ComboBox cbZbozi0;
    }
}
