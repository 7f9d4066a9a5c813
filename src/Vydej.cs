/*
 * Windows Forms screen that issues goods from stock to a customer and records the issue in the
 * database. On load and whenever the company checkbox changes, NactiData fills tabZbo and tabZak
 * and the goods and customer combo boxes. Row 0 comes from the designer, and each extra row is
 * made by BtnPridej_Click with controls named by a numeric suffix. Every handler finds a row's
 * controls by prefix plus suffix, so the suffixes must stay contiguous from 0 to pocet. UlozData
 * checks each row, lowers stock per row, inserts one issue record and commits, then Obnov and
 * NactiData reset the form.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SkladovaEvidence
{
	internal class Vydej : System.Windows.Forms.Form, IForm
	{		
		/// <summary>
		/// Set through Konec; while false, closing only hides the form.
		/// </summary>
		bool bkonec = false;
		/// <summary>
		/// Position in tabZbo of the goods matched by name in UlozData; -1 means no match.
		/// </summary>
		int index = 0;
		
		Util util;

		/// <summary>
		/// Number of added rows, so controls with suffixes 1..pocet exist next to the designer's
		/// row 0.
		/// </summary>
		int pocet;
		/// <summary>
		/// Pixel step between rows, also used to shift the buttons by one row.
		/// </summary>
		int mezera = 30;
		/// <summary>
		/// Stock of the goods in the row UlozData is handling.
		/// </summary>
		int mnozstviSkladem;
		/// <summary>
		/// Row counter used by UlozData while scanning tabZbo.
		/// </summary>
		int i;

		/// <summary>
		/// Scratch coordinates, each pair read from a control just before that control or a new row
		/// is placed relative to it.
		/// </summary>
		int xz, yz;
		int xm, ym;
		int xo, yo;
		int xc, yc;
		int xp, yp;
		int xs, ys;
		int xh, yh;

		/// <summary>
		/// Summary text of all rows, built in UlozData and stored in the VYDEJ column.
		/// </summary>
		string vydej;

		/// <summary>
		/// Hold the most recently created row controls; button is also moved again in
		/// btnZrusit_Click.
		/// </summary>
		System.Windows.Forms.ComboBox comboBox;
		System.Windows.Forms.NumericUpDown numericUpDown;
		System.Windows.Forms.TextBox textBox;
		System.Windows.Forms.Button button;

		System.Windows.Forms.Button btnHistorie;
		System.Windows.Forms.Button btnOK;
		System.Windows.Forms.Button btnPridej;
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
		private System.Data.DataTable tabZak;
		System.Windows.Forms.Button btnStorno;
		private System.Data.DataSet dsZak;
		private System.Data.DataColumn dataColumn13;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataTable tabZbo;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataSet dsZbo;
		private System.Windows.Forms.CheckBox chbFirma;
		private System.Windows.Forms.TextBox tbCena0;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nuMnozstvi0;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cbZakaznik;
		private System.Windows.Forms.ComboBox cbZbozi0;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.IContainer components = null;

		public Vydej(Util pUtil)
		{
			// util supplies the database connection, logging and the KdoZmenil/KdyZmenil values
			// used when saving.
			InitializeComponent();
			
			// Přenesení informací z hlavní okenní procedury do této okenní procedury pomocí objektu
			util = pUtil;

		}
		
		public bool LzeUkoncit 
		{
			get 
			{
				// The form never blocks the application from ending.
				return true;
			}
		}
		
		public bool Konec
		{
			set 
			{
				// Lets the owner allow a real close; otherwise Vydej_FormClosing cancels it.
				bkonec = value;
			}
		}
		
		/// <summary>
		/// The condition assigns e.Cancel = !bkonec and then tests it, so a cancelled close hides
		/// the form and keeps its state for the next show.
		/// </summary>
		void Vydej_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Nelze ukončit
			if (e.Cancel = !bkonec) this.Hide();
		}

		void Vydej_Load(object sender, System.EventArgs e)
		{
			NactiData();
		}
		
		/// <summary>
		/// Returns false after logging with errlocation if connecting or any query fails. Tables
		/// and combo items are cleared first so repeated calls do not duplicate entries.
		/// </summary>
		private bool NactiData()
		{
			
			Int32 errlocation = 1000;
			SqlCommand cmdGet = null;
			SqlDataAdapter daGet = null;

			// Pripojeni k DB
			try
			{
				// Pripojeni DB
				String chyba;
				
				if (!util.PripojDb(out cmdGet, out chyba))
				{
					errlocation = 1001;
					
					util.PisLog("Výdej " + errlocation + ": " + chyba, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					return false;
				}
				
				// Parametry SQL
				cmdGet.Parameters.Clear();
				
				// Smazat zboží
				tabZbo.Clear();

				// Smazat zákazníky
				tabZak.Clear();
				
				// Smazat vybrané zakaznici
				cbZakaznik.Items.Clear();
				
				// Smazat vybrané zboží
				cbZbozi0.Items.Clear();
				
				String polezbo = "ID, NAZEV, POPIS, CENA, MNOZSTVI ";
				String polezak = "ID, NAZEV, ICO, DIC, PRIJMENI, JMENO, ULICE, MESTO, PSC, TELEFON, EMAIL, KDOZMENIL ";
				
				// Goods go into cbZbozi0 in the same order as tabZbo rows, which lets a combo
				// SelectedIndex be used directly as a row index.
				cmdGet.CommandText = "select " + polezbo + "from tzbozi order by nazev";
				daGet = new SqlDataAdapter(cmdGet);
				
				// Plneni dataset
				daGet.Fill(tabZbo);

				for (Int32 u = 0; u < tabZbo.Rows.Count; u++)
				{
					cbZbozi0.Items.Add((string)tabZbo.Rows[u]["nazev"]);
				}

				daGet = null;

				cmdGet.CommandText = "";
				
				// Checked loads customers with osoba 'P' listed by nazev; unchecked loads osoba
				// 'F' listed as surname and first name.
				if (chbFirma.Checked == true)
				{
					cmdGet.CommandText = "select " + polezak + "from tzakaznici where osoba = 'P' order by nazev";

					daGet = new SqlDataAdapter(cmdGet);
					
					// Plneni dataset
					daGet.Fill(tabZak);

					for (Int32 u = 0; u < tabZak.Rows.Count; u++)
					{
						cbZakaznik.Items.Add((string)tabZak.Rows[u]["nazev"]);
					}
				}
				else
				{
					cmdGet.CommandText = "select " + polezak + "from tzakaznici where osoba = 'F' order by prijmeni";

					daGet = new SqlDataAdapter(cmdGet);
					
					// Plneni dataset
					daGet.Fill(tabZak);

					for (Int32 u = 0; u < tabZak.Rows.Count; u++)
					{
						// Adding the char ' ' to a string yields "prijmeni jmeno" separated by one
						// space.
						cbZakaznik.Items.Add((string)tabZak.Rows[u]["prijmeni"] + ' ' + (string)tabZak.Rows[u]["jmeno"]);
					}
				}

				return true;
			}
			
			catch (Exception ex)
			{
				util.PisLog("Výdej " + errlocation + ": " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return false;
			}
				
			finally
			{
				// Runs on success and failure alike, so the connection from PripojDb is always
				// handed back to OdpojDb.
				if (daGet != null) daGet.Dispose();
				util.OdpojDb(cmdGet, null);
			}
			
		}

		
		void ChbFirma_CheckedChanged(object sender, System.EventArgs e)
		{
			// Reloads both lists, so the customer list matches the new checkbox state.
			NactiData();
		}
		
		// Pridat radek
		void BtnPridej_Click(object sender, System.EventArgs e)
		{
			// Row n is placed mezera*n pixels below row 0; for example with pocet 2 and cbZbozi0
			// at y 72 the new combo sits at y 132. Its goods list is copied from tabZbo as it is
			// at the moment of adding.
			pocet++;
			
			xz = cbZbozi0.Location.X; yz = cbZbozi0.Location.Y;

			comboBox = new System.Windows.Forms.ComboBox();
			comboBox.Location = new Point(xz, yz+ mezera * pocet);
			comboBox.Size = new Size(cbZbozi0.Size.Width, cbZbozi0.Size.Height);
			
			for (int u = 0; u < tabZbo.Rows.Count; u++)
			{
				comboBox.Items.Add((string)tabZbo.Rows[u]["nazev"]);
			}
			
			// The suffix pocet is how the price, quantity and cancel handlers later find this row.
			comboBox.Name = "cbZbozi" + pocet;
			comboBox.SelectionChangeCommitted += new System.EventHandler(this.combobox_SelectionChangeCommitted);
			
			this.Controls.Add(comboBox);


			xm = nuMnozstvi0.Location.X; ym = nuMnozstvi0.Location.Y;
			
			numericUpDown = new System.Windows.Forms.NumericUpDown();
			numericUpDown.Location = new Point(xm, ym + mezera * pocet);
			numericUpDown.Size = new Size(nuMnozstvi0.Size.Width, nuMnozstvi0.Size.Height);
			numericUpDown.ValueChanged += new System.EventHandler(this.numericUpDown_Zmena);
			numericUpDown.Name = "nuMnozstvi" + pocet;
			this.Controls.Add(numericUpDown);



			xc = tbCena0.Location.X; yc = tbCena0.Location.Y;

			textBox = new System.Windows.Forms.TextBox();
			textBox.Location = new Point(xc, yc + mezera * pocet);
			textBox.Size = new Size(tbCena0.Size.Width, tbCena0.Size.Height);
			textBox.Name = "tbCena" + pocet;
			this.Controls.Add(textBox);


			xp = btnPridej.Location.X; yp = btnPridej.Location.Y;
			// Přidej, OK, Storno and Historie each move down one row; from the designer spot (611,
			// 70) Přidej goes to (611, 100).
			btnPridej.Location = new Point(xp, yp + mezera);

			button = new System.Windows.Forms.Button();
			// The cancel button sits 80 pixels left of Přidej on the new row, e.g. at (531, 100).
			button.Location = new Point(xp-80, yp + mezera);
			button.Size = new Size(btnPridej.Size.Width, btnPridej.Size.Height);
			button.Click += new System.EventHandler(this.btnZrusit_Click);
			button.BackColor = Color.LightGray;
			button.Text = "Zrušit";
			button.Name = "btnZrusit" + pocet;
			this.Controls.Add(button);
			
			xo = btnOK.Location.X; yo = btnOK.Location.Y;
			btnOK.Location = new Point(xo, yo + mezera);

			xs = btnStorno.Location.X; ys = btnStorno.Location.Y;
			btnStorno.Location = new Point(xs, ys + mezera);

			xh = btnHistorie.Location.X; yh = btnHistorie.Location.Y;
			btnHistorie.Location = new Point(xh, yh + mezera);

		}

		
		// Zmena ceny podle zbozi
		void CbZbozi_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			
			// Works because combo items and tabZbo rows share the same order.
			int zbo = cbZbozi0.SelectedIndex;
			
			tbCena0.Text = Convert.ToString(tabZbo.Rows[zbo]["cena"]);
		}


		// Zmena ceny podle zbozi (pridani radku)
		private void combobox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			
			ComboBox comboBox = (ComboBox) sender;
			int zbo = comboBox.SelectedIndex;

			// Substring(7) drops "cbZbozi", so "cbZbozi3" updates "tbCena3".
			this.Controls["tbCena" + comboBox.Name.Substring(7)].Text = Convert.ToString(tabZbo.Rows[zbo]["cena"]);

		}


		// Kontrola mnozstvi
		void NuMnozstvi_Zmena(object sender, System.EventArgs e)
		{
			
			// Je zboží? zjisteni zda existuje zbozi
			if (cbZbozi0.Text == "") { util.PisLog("Není vložené zboží.", true, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
			
			else
			{
				
				int zbo = cbZbozi0.SelectedIndex;
				if (zbo < 0) return; // zboží napsané, ne vybrané, se kontroluje při uložení
				int mnozstvi = (Int32)tabZbo.Rows[zbo]["mnozstvi"];
				
				// Only warns; the entered quantity is left unchanged and is checked again in
				// UlozData.
				if (Convert.ToInt32(nuMnozstvi0.Text) > mnozstvi) { util.PisLog("Vložené množství je větší něž skladové množství.", true, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
			
			}

		}


		// Kontrola mnozstvi (pridani radku)
		void numericUpDown_Zmena(object sender, EventArgs e)
		{
			
			System.Windows.Forms.NumericUpDown numericUpDown = (System.Windows.Forms.NumericUpDown) sender;
			
			// Substring(10) drops "nuMnozstvi", so "nuMnozstvi12" gives row 12.
			int i = Convert.ToInt32(numericUpDown.Name.Substring(10));
			String naz = this.Controls["cbZbozi" + i].Text.Trim();
			
			// Je zboží? zjisteni zda existuje zbozi
			if (naz == "") { util.PisLog("Není vložené zboží.", true, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
			
			else
			{
				
				// Quotes are doubled so names containing an apostrophe still form a valid filter
				// expression; the goods are found by name, not by index, so typed text can also
				// match.
				DataRow[] hledanyzbo = tabZbo.Select("nazev = '" + naz.Replace("'", "''") + "'");
				if (hledanyzbo.Length == 0) return; // zboží není v seznamu, kontroluje se při uložení
				// Column 4 is mnozstvi in the column order set in InitializeComponent.
				int mns = Convert.ToInt32(hledanyzbo[0][4]);
				
				if (Convert.ToInt32(this.Controls["nuMnozstvi" + i].Text.Trim()) > mns) { util.PisLog("Vložené množství je větší něž skladové množství.", true, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error); }
			
			}

		}


		// Zrusit radek
		void btnZrusit_Click(object sender, System.EventArgs e)
		{
			
			System.Windows.Forms.Button tlacitko = (System.Windows.Forms.Button) sender;
			
			// Substring(9) drops "btnZrusit" to get the row number.
			int i = Convert.ToInt32(tlacitko.Name.Substring(9));
			
			if (i != pocet)
			{
				
				// Each later row's values move up one place, so the last row becomes surplus. For
				// example, with pocet 3 and row 2 cancelled, row 3 is copied into row 2 and row
				// 3's controls are removed.
				while(i < pocet)
				{
					
					int j = i + 1;
					
					this.Controls["tbCena" + i].Text = this.Controls["tbCena" + j].Text.Trim();
					this.Controls["nuMnozstvi" + i].Text = this.Controls["nuMnozstvi" + j].Text.Trim();
					this.Controls["cbZbozi" + i].Text = this.Controls["cbZbozi" + j].Text.Trim();
					
					i++;
				}
			}
			
			// Disposing a control removes it from Controls, which keeps the suffixes contiguous
			// for later name lookups.
			this.Controls["tbCena" + Convert.ToString(pocet)].Dispose();
			this.Controls["nuMnozstvi" + Convert.ToString(pocet)].Dispose();
			this.Controls["cbZbozi" + Convert.ToString(pocet)].Dispose();
			this.Controls["btnZrusit" + Convert.ToString(pocet)].Dispose();
			
			xp = btnPridej.Location.X; yp = btnPridej.Location.Y;
			xo = btnOK.Location.X; yo = btnOK.Location.Y;
			xs = btnStorno.Location.X; ys = btnStorno.Location.Y;
			xh = btnHistorie.Location.X; yh = btnHistorie.Location.Y;

			button.Location = new Point(xp-80, yp - mezera);
			btnPridej.Location = new Point(xp, yp - mezera);
			btnOK.Location = new Point(xo, yo - mezera);
			btnStorno.Location = new Point(xs, ys - mezera);
			btnHistorie.Location = new Point(xh, yh - mezera);
			
			// Decremented last because the disposal lines above use pocet to find the last row.
			pocet--;
			
		}
		

		// Zapsat radky do DB
		void BtnOK_Click(object sender, System.EventArgs e)
		{
			// The result is not used; UlozData reports its own errors through PisLog.
			UlozData();
		}
		
		
		// Zobrazit historii vydeju
		void BtnHistorie_Click(object sender, System.EventArgs e)
		{
			// Modal dialog that shares the same util object.
			new VydejHistorie(util).ShowDialog();
		}
		
		
		// Ulozit data
		private bool UlozData()
		{
			
			// errlocation names the step reached and appears in the logged error. Rows are
			// processed in order and the first invalid row stops the save with focus on the faulty
			// control.
			Int32 errlocation = 10100;
			String chyba;
			int u;
			SqlCommand cmdGet = null;
			
			try
			{

				errlocation = 10101;
				vydej = ""; // text výdeje se skládá při každém uložení znovu
				
				// Je vložen výdej? zjisteni zda zákazník s rozbalovací nabidkou
				if (cbZakaznik.Text == "")
				{
					util.PisLog("Zákazník musí být zadán.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
					cbZakaznik.Focus();
					return false;
				}

				// The inclusive bound covers designer row 0 and added rows 1..pocet.
				for (u = 0; u <= pocet; u++)
				{

					// Je vložen výdej? zjisteni zda zboží s rozbalovací nabidkou
					if (this.Controls["cbZbozi" + u].Text == "")
					{
						util.PisLog("zboží musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.Controls["cbZbozi" + u].Focus();
						return false;
					}
					
					// Je vložen výdej? zjisteni zda zadano mnozstvi
					else if (this.Controls["nuMnozstvi" + u].Text == "")
					{
						util.PisLog("množství musí být zadáno.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.Controls["nuMnozstvi" + u].Focus();
						return false;
					}

					errlocation = 10102;

					// Aktualizace zbozi, všechny položky i výdej v jedné transakci
					if ((cmdGet == null) && !util.PripojDb(out cmdGet, out chyba))
					{
						errlocation = 100103;
						util.PisLog("Příjem " + errlocation + ": " + chyba, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}

					// index is overwritten on every name match, so among duplicate names the last
					// row wins.
					i = 0;
					index = -1;
					foreach (DataRow ido in tabZbo.Rows)
					{
						
						// Zjisteni pozice ve sloupci
						if(ido["nazev"].ToString() == this.Controls["cbZbozi" + u].Text.Trim()) index = i;
						i++;
					}

					// Je zboží v seznamu?
					if (index < 0)
					{
						util.PisLog("zboží musí být vybráno ze seznamu.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.Controls["cbZbozi" + u].Focus();
						return false;
					}

					// Zjisteni mnozstvi ve skladu
					mnozstviSkladem = Convert.ToInt32(tabZbo.Rows[index]["mnozstvi"]);

					// Je dost zboží ve skladu?
					if (Convert.ToInt32(this.Controls["nuMnozstvi" + u].Text.Trim()) > mnozstviSkladem)
					{
						util.PisLog("Vložené množství je větší něž skladové množství.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
						this.Controls["nuMnozstvi" + u].Focus();
						return false;
					}
					
					cmdGet.CommandText = "update tzbozi set MNOZSTVI = @mnozstvi, KDOZMENIL = @kdozmenil, KDYZMENIL = @kdyzmenil where NAZEV = @nazev";
					
					// New stock is current stock minus the issued amount, e.g. 10 - 3 gives 7.
					cmdGet.Parameters.Add("@mnozstvi", SqlDbType.Int).Value = mnozstviSkladem - Convert.ToInt32(this.Controls["nuMnozstvi" + u].Text.Trim());
					cmdGet.Parameters.Add("@kdozmenil", SqlDbType.VarChar, 200).Value = util.KdoZmenil;
					cmdGet.Parameters.Add("@kdyzmenil", SqlDbType.DateTime).Value = util.KdyZmenil;
					cmdGet.Parameters.Add("@nazev", SqlDbType.VarChar, 100).Value = this.Controls["cbZbozi" + u].Text.Trim();

					cmdGet.ExecuteNonQuery();

					// další řádek se stejným zbožím počítá s novým množstvím
					tabZbo.Rows[index]["mnozstvi"] = mnozstviSkladem - Convert.ToInt32(this.Controls["nuMnozstvi" + u].Text.Trim());

					cmdGet.CommandText = "";
					// Cleared so the next row can add the same parameter names again.
					cmdGet.Parameters.Clear();

					// Each row appends "Zboží: … Množství: … Cena: … | ", and the whole text goes
					// into a 1000-character parameter.
					vydej += "Zboží: " + this.Controls["cbZbozi" + u].Text.Trim() + " Množství: " + this.Controls["nuMnozstvi" + u].Text.Trim() + " Cena: " + this.Controls["tbCena" + u].Text.Trim() + " | ";
					
					mnozstviSkladem = 0;

					i = 0;
				}

				errlocation = 10200;

				// Aktualizace vydej
				if ((cmdGet == null) && !util.PripojDb(out cmdGet, out chyba))
				{
					
					errlocation = 90201;
					util.PisLog("Výdej " + errlocation + ": " + chyba, true, MessageBoxButtons.OK, MessageBoxIcon.Error);
					
					return false;
				}
				
				cmdGet.CommandText = "insert into tvydej (ZAKAZNIK, VYDEJ, KDOZMENIL, KDYZMENIL) values (@ZAKAZNIK, @VYDEJ, @KDOZMENIL, @KDYZMENIL)";
					
				// The customer is stored as the displayed combo text, trimmed and sent as a
				// 30-character parameter.
				cmdGet.Parameters.Add("@zakaznik", SqlDbType.VarChar, 30).Value = cbZakaznik.Text.Trim();
				cmdGet.Parameters.Add("@kdozmenil", SqlDbType.VarChar, 200).Value = util.KdoZmenil;
				cmdGet.Parameters.Add("@kdyzmenil", SqlDbType.DateTime).Value = util.KdyZmenil;
				cmdGet.Parameters.Add("@vydej", SqlDbType.VarChar, 1000).Value = vydej;
				cmdGet.ExecuteNonQuery();

				// Reached only after every row update and the insert have run; an exception before
				// this skips the commit.
				cmdGet.Transaction.Commit();


				// Clears the rows, then reloads so the lists show stock after the issue.
				Obnov();

				NactiData();

				return true;
			} 
			
			catch (Exception ex)
			{
				util.PisLog("Výdej " + errlocation + ". " + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
				
				return false;
			}
			
			finally
			{
				util.OdpojDb(cmdGet, null);
				tabZbo.RejectChanges(); // po neuloženém výdeji vrací množství ze skladu
			}
			
		}
	
		
		// Obnovit
		private void Obnov()
		{
			
			// Must run before pocet is reset, because the loop bound depends on it.
			for (int i = 1; i <= pocet; i++)
			{
				this.Controls["tbCena" + i].Dispose();
				this.Controls["nuMnozstvi" + i].Dispose();
				this.Controls["cbZbozi" + i].Dispose();
				this.Controls["btnZrusit" + i].Dispose();
			}
			
			// Buttons go back to the positions set in InitializeComponent.
			btnOK.Location = new Point (34, 119);
			btnStorno.Location = new Point (126, 119);
			btnHistorie.Location = new Point (217, 119);
			
			btnPridej.Location = new Point (611, 70);

			cbZakaznik.Text = "";
			cbZbozi0.Text = "";
			nuMnozstvi0.ResetText();
			tbCena0.Text = "";

			pocet = 0;
			vydej = "";

		}
		
		
		// Zrusit data
		void BtnStorno_Click(object sender, System.EventArgs e)
		{
			// Drops all added rows and entries without saving, then reloads the lists.
			Obnov();
			NactiData();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created parts; the base class disposes the child controls.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	
		/// <summary>
		/// Designer setup; tabZbo gets columns in the order nazev, popis, cena, id, mnozstvi, and
		/// numericUpDown_Zmena relies on that order.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Vydej));
			this.btnHistorie = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnPridej = new System.Windows.Forms.Button();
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
			this.tabZak = new System.Data.DataTable();
			this.btnStorno = new System.Windows.Forms.Button();
			this.dsZak = new System.Data.DataSet();
			this.dataColumn13 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn1 = new System.Data.DataColumn();
			this.tabZbo = new System.Data.DataTable();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dsZbo = new System.Data.DataSet();
			this.chbFirma = new System.Windows.Forms.CheckBox();
			this.tbCena0 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nuMnozstvi0 = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.cbZakaznik = new System.Windows.Forms.ComboBox();
			this.cbZbozi0 = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.tabZak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsZak)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tabZbo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsZbo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).BeginInit();
			this.SuspendLayout();
			// 
			// btnHistorie
			// 
			this.btnHistorie.Location = new System.Drawing.Point(217, 119);
			this.btnHistorie.Name = "btnHistorie";
			this.btnHistorie.Size = new System.Drawing.Size(75, 23);
			this.btnHistorie.TabIndex = 128;
			this.btnHistorie.Text = "Historie";
			this.btnHistorie.UseVisualStyleBackColor = true;
			this.btnHistorie.Click += new System.EventHandler(this.BtnHistorie_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(34, 119);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 126;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
			// 
			// btnPridej
			// 
			this.btnPridej.Location = new System.Drawing.Point(611, 70);
			this.btnPridej.Name = "btnPridej";
			this.btnPridej.Size = new System.Drawing.Size(75, 23);
			this.btnPridej.TabIndex = 125;
			this.btnPridej.Text = "Přidej";
			this.btnPridej.UseVisualStyleBackColor = true;
			this.btnPridej.Click += new System.EventHandler(this.BtnPridej_Click);
			// 
			// dataColumn16
			// 
			this.dataColumn16.ColumnName = "id";
			this.dataColumn16.DataType = typeof(int);
			// 
			// dataColumn15
			// 
			this.dataColumn15.ColumnName = "email";
			// 
			// dataColumn14
			// 
			this.dataColumn14.ColumnName = "telefon";
			this.dataColumn14.DataType = typeof(int);
			// 
			// dataColumn12
			// 
			this.dataColumn12.ColumnName = "psc";
			this.dataColumn12.DataType = typeof(int);
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnName = "mesto";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnName = "ulice";
			// 
			// dataColumn9
			// 
			this.dataColumn9.ColumnName = "prijmeni";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "jmeno";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "dic";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "ico";
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "nazev";
			// 
			// tabZak
			// 
			this.tabZak.Columns.AddRange(new System.Data.DataColumn[] {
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
			this.tabZak.TableName = "tabZak";
			// 
			// btnStorno
			// 
			this.btnStorno.Location = new System.Drawing.Point(126, 119);
			this.btnStorno.Name = "btnStorno";
			this.btnStorno.Size = new System.Drawing.Size(75, 23);
			this.btnStorno.TabIndex = 127;
			this.btnStorno.Text = "Storno";
			this.btnStorno.UseVisualStyleBackColor = true;
			this.btnStorno.Click += new System.EventHandler(this.BtnStorno_Click);
			// 
			// dsZak
			// 
			this.dsZak.DataSetName = "dsZak";
			this.dsZak.Tables.AddRange(new System.Data.DataTable[] {
            this.tabZak});
			// 
			// dataColumn13
			// 
			this.dataColumn13.ColumnName = "id";
			this.dataColumn13.DataType = typeof(int);
			// 
			// dataColumn8
			// 
			this.dataColumn8.ColumnName = "cena";
			this.dataColumn8.DataType = typeof(int);
			// 
			// dataColumn4
			// 
			this.dataColumn4.ColumnName = "popis";
			// 
			// dataColumn1
			// 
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
			// dataColumn2
			// 
			this.dataColumn2.ColumnName = "mnozstvi";
			this.dataColumn2.DataType = typeof(int);
			// 
			// dsZbo
			// 
			this.dsZbo.DataSetName = "dsZbo";
			this.dsZbo.Tables.AddRange(new System.Data.DataTable[] {
            this.tabZbo});
			// 
			// chbFirma
			// 
			this.chbFirma.AutoSize = true;
			this.chbFirma.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chbFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chbFirma.Location = new System.Drawing.Point(34, 24);
			this.chbFirma.Name = "chbFirma";
			this.chbFirma.Size = new System.Drawing.Size(61, 19);
			this.chbFirma.TabIndex = 124;
			this.chbFirma.Text = "Firma:";
			this.chbFirma.UseVisualStyleBackColor = true;
			this.chbFirma.CheckedChanged += new System.EventHandler(this.ChbFirma_CheckedChanged);
			// 
			// tbCena0
			// 
			this.tbCena0.Location = new System.Drawing.Point(433, 72);
			this.tbCena0.Name = "tbCena0";
			this.tbCena0.Size = new System.Drawing.Size(90, 20);
			this.tbCena0.TabIndex = 122;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(329, 53);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 13);
			this.label3.TabIndex = 121;
			this.label3.Text = "Množství:";
			// 
			// nuMnozstvi0
			// 
			this.nuMnozstvi0.Location = new System.Drawing.Point(332, 72);
			this.nuMnozstvi0.Name = "nuMnozstvi0";
			this.nuMnozstvi0.Size = new System.Drawing.Size(90, 20);
			this.nuMnozstvi0.TabIndex = 120;
			this.nuMnozstvi0.ValueChanged += new System.EventHandler(this.NuMnozstvi_Zmena);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(180, 53);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(38, 13);
			this.label2.TabIndex = 119;
			this.label2.Text = "Zboží:";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(34, 53);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 13);
			this.label1.TabIndex = 118;
			this.label1.Text = "Zákazník:";
			// 
			// cbZakaznik
			// 
			this.cbZakaznik.FormattingEnabled = true;
			this.cbZakaznik.Location = new System.Drawing.Point(34, 72);
			this.cbZakaznik.Name = "cbZakaznik";
			this.cbZakaznik.Size = new System.Drawing.Size(139, 21);
			this.cbZakaznik.TabIndex = 117;
			// 
			// cbZbozi0
			// 
			this.cbZbozi0.FormattingEnabled = true;
			this.cbZbozi0.Location = new System.Drawing.Point(183, 72);
			this.cbZbozi0.Name = "cbZbozi0";
			this.cbZbozi0.Size = new System.Drawing.Size(139, 21);
			this.cbZbozi0.TabIndex = 116;
			this.cbZbozi0.SelectionChangeCommitted += new System.EventHandler(this.CbZbozi_SelectionChangeCommitted);
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(430, 53);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(35, 13);
			this.label4.TabIndex = 123;
			this.label4.Text = "Cena:";
			// 
			// Vydej
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(719, 311);
			this.Controls.Add(this.btnHistorie);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnPridej);
			this.Controls.Add(this.btnStorno);
			this.Controls.Add(this.chbFirma);
			this.Controls.Add(this.tbCena0);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.nuMnozstvi0);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbZakaznik);
			this.Controls.Add(this.cbZbozi0);
			this.Controls.Add(this.label4);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Vydej";
			this.Text = "Výdej";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Vydej_FormClosing);
			this.Load += new System.EventHandler(this.Vydej_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabZak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsZak)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tabZbo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsZbo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nuMnozstvi0)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		
	}

}
