/*
 * Starts a session and provides shared helpers for it. The constructor loads SQL Server connection
 * parameters from an XML file beside the executable, or asks for them in a settings dialog, then
 * runs the login dialog. If either dialog is cancelled, the process exits. Each database helper
 * opens its own connection with a transaction through PripojDb. Callers commit what they want kept
 * and always hand the command to OdpojDb, which rolls back anything left uncommitted and disposes
 * the connection. PisLog writes to both a local log file and the tlog table. The class also offers
 * a hex XOR string encoding pair and a CSV line splitter.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SkladovaEvidence
{
  class Util
  {
    /// <summary>
    /// Holds the logged-in user's attributes. It is replaced by the login form's user once login
    /// succeeds, and KdoZmenil reads it.
    /// </summary>
    private ClsUzivatel clsUzivatel;
    /// <summary>
    /// Starts empty, so database calls made before NactiDtb succeeds or a connection string is
    /// supplied fail inside PripojDb.
    /// </summary>
    private string sSqlConStr = "";
    /// <summary>
    /// Lock object that serialises writes to the local log file across threads.
    /// </summary>
    private object CSLog = new object();
    /// <summary>
    /// The three log paths are filled lazily by the first PisLog call and reused after that.
    /// </summary>
    private string sLog = "";
    private string sLogKopie = "";
    private string sLogDir = "";

    internal Util()
    {
      // iRadek records the last step reached. It appears in the wrapped exception text and is also
      // the exit code passed to Environment.Exit.
      int iRadek = 2100;
      Nastaveni frmNastaveni = null;
      Login frmLogin = null;

      try
      {
        clsUzivatel = new ClsUzivatel();

        if (!NactiDtb())
        { // Parametery pro připojení k databázi se nepodařilo načíst
          iRadek = 20101;
          frmNastaveni = new Nastaveni(this);
          if (frmNastaveni.ShowDialog() != DialogResult.OK)
          {
            iRadek = 20102;
            Environment.Exit(iRadek);
          }

          // Připojování k databázi a spuštění formuláře login

          iRadek = 20103;
          // The connection string must be set before Login is created, because Login receives this
          // instance.
          SqlConStr = frmNastaveni.SqlConStr;
          frmLogin = new Login(this);

          iRadek = 20104;
          if (frmLogin.ShowDialog() != DialogResult.OK)
            Environment.Exit(iRadek);


          // Uživatel dosud nemá přístup do databáze a nebyla spuštěna procedura pro založení přístupu do databáze

          iRadek = 20105;
          if (frmLogin.DialogResult != DialogResult.OK)
            Environment.Exit(iRadek);

          // Načtení atributů uživatele

          clsUzivatel = frmLogin.ClsUziv;

          // UlozDtb is called on the settings form only when the logged-in user has bAdmin set.
          if (clsUzivatel.bAdmin)
            frmNastaveni.UlozDtb();
        }
        else
        { // Parametry pro připojení k databázi se podařilo načíst

          // Připojování k databázi a spuštění formuláře login

          frmLogin = new Login(this);
          iRadek = 20106;
          if (frmLogin.ShowDialog() != DialogResult.OK)
            Environment.Exit(iRadek);

          // Načtení atributů uživatele

          clsUzivatel = frmLogin.ClsUziv;
        }
      }
      catch (Exception ex)
      {
        // Prefixes the step code so the failing stage can be identified from the message alone.
        throw new Exception("Util" + iRadek.ToString() + ": " + ex.ToString());
      }
      finally
      {
        // Both forms are disposed here on success and on exception alike.
        if (frmNastaveni != null)
          frmNastaveni.Dispose();

        if (frmLogin != null)
          frmLogin.Dispose();
      }
    }

    internal ClsUzivatel ClsUziv
    {
      get
      {
        return clsUzivatel;
      }
    }

    internal string SqlConStr
    {
      get
      {
        return sSqlConStr;
      }
      set
      {
        sSqlConStr = value;
      }
    }

    internal string KdoZmenil
    {
      get
      {
        // Builds "login (names)" from the non-empty name parts, each followed by a space, and Trim
        // drops the trailing space. Example: login "u1", title "Ing.", surname "A", first name "B"
        // and no trailing title give "u1 (Ing. A B)". If every name part is empty, the result is
        // "u1 ()".
        return ClsUziv.sLogin + " (" + (
         ((ClsUziv.sTitulPredJmenem != "") ? (ClsUziv.sTitulPredJmenem + " ") : "")
         + ((ClsUziv.sPrijmeni != "") ? (ClsUziv.sPrijmeni + " ") : "")
         + ((ClsUziv.sJmeno != "") ? (ClsUziv.sJmeno + " ") : "")
         + ((ClsUziv.sTitulZaJmenem != "") ? (ClsUziv.sTitulZaJmenem) : "")
         ).Trim() + ")";
      }
    }

    internal DateTime KdyZmenil
    {
      get
      {
        // Local clock time, taken fresh on every read.
        return DateTime.Now;
      }
    }

    #region Práce s databází

    /// <summary>
    /// On success the command holds an open connection with a transaction already attached. If Open
    /// or BeginTransaction throws, sqlCommand can still be non-null, so callers pass it to OdpojDb
    /// in every case.
    /// </summary>
    internal bool PripojDb(out SqlCommand sqlCommand, out string pErr)
    {
      pErr = "";
      sqlCommand = null;

      try
      {
        sqlCommand = new SqlCommand();
        sqlCommand.Connection = new SqlConnection(SqlConStr);
        sqlCommand.Connection.Open();
        sqlCommand.Transaction = sqlCommand.Connection.BeginTransaction();

        return true;
      }
      catch (Exception ex)
      {
        pErr = "PripojDb: Při připojování k databázi došlo k chybě: " + ex.ToString();
        return false;
      }
    }

    internal void OdpojDb(
          SqlCommand sqlCommand
        , SqlDataReader sqlDataReader = null
        )
    {
      // The reader is closed first because a transaction cannot be rolled back while a data reader
      // on its connection is still open.
      if (sqlDataReader != null)
        sqlDataReader.Close();

      // After Commit or Rollback, SqlTransaction.Connection becomes null. This test therefore
      // rolls back only a transaction that is still pending, such as the read in NactiHodnotu or a
      // write that failed before committing.
      if ((sqlCommand != null) && (sqlCommand.Transaction != null) && (sqlCommand.Transaction.Connection != null))
        sqlCommand.Transaction.Rollback();

      if ((sqlCommand != null) && (sqlCommand.Connection != null))
        sqlCommand.Connection.Dispose();
    }

    private bool NactiDtb()
    {
      int iRadek = 2200;
      DataSet dtSet = new DataSet();
      // The file is a DataSet XML file that must contain a table "dtb" with exactly one row. That
      // row supplies the "server" and "database" columns.
      String sDtb = Application.StartupPath + "\\SkladovaEvidence.dtb";

      try
      {
        if (!File.Exists(sDtb))
        {
          iRadek = 2201;
          // Every failure path logs and shows a message box, then returns false so the constructor
          // opens the settings dialog. When this runs from the constructor, SqlConStr is still
          // empty, so the database part of PisLog fails and is silently ignored.
          PisLog("NactiDtb " + iRadek.ToString() + ": Nebyl nalezen soubor \"" + sDtb + "\" s parametry pro připojení k databázi. Pro spuštění programu je nutné parametry zadat.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        iRadek = 2202;
        dtSet.ReadXml(sDtb);

        iRadek = 2203;
        if (!dtSet.Tables.Contains("dtb") || (dtSet.Tables["dtb"].Rows.Count != 1))
        {
          iRadek = 2004;
          PisLog("NactiDtb " + iRadek.ToString() + ": Soubor \"" + sDtb + "\" s parametry pro připojení k databázi neobsahuje tabulku \"Dtb\" nebo tabulka neobsahuje právě jeden řádek. Pro spuštění programu je nutné parametry zadat.", true, MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }

        var builder = new SqlConnectionStringBuilder();
        // The string casts throw if a column is missing or DBNull. The catch below turns that into
        // a false result.
        builder.DataSource = (string)dtSet.Tables["dtb"].Rows[0]["server"];
        builder.InitialCatalog = (string)dtSet.Tables["dtb"].Rows[0]["database"];
        // Windows authentication is used, so no credentials are read from the file.
        builder.IntegratedSecurity = true;
        SqlConStr = builder.ConnectionString;

        return true;
      }
      catch (Exception ex)
      {
        PisLog("NactiDtb " + iRadek.ToString() + ": Při načítání parametrů pro připojení k databázi ze souboru \"" + sDtb + "\" došlo k chybě. Pro spuštění programu je nutné parametry zadat." +
              Environment.NewLine + ex.ToString(), true, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      finally
      {
        dtSet.Dispose();
      }
    }
    #endregion

    internal string Sifr(string pText)
    {
      const int SIFR_LEN = 2;
      char[] sifr = new char[SIFR_LEN];
      Random rnd;
      int i;
      char cPoc;
      int iData;
      StringBuilder sb;

      rnd = new Random();
      sb = new StringBuilder();
      sifr[0] = (char)0;
      sifr[1] = (char)0;
      // Both key chars are random values from 1 to 65534. Each char becomes 4 hex digits, so the
      // output layout is key0, key1, length XOR key0, padding count XOR key1, the random padding
      // chars, and then the text chars.
      sifr[0] = (char)rnd.Next(1, ushort.MaxValue); // nula není povolena
      sifr[1] = (char)rnd.Next(1, ushort.MaxValue);
      sb.Append(CharToHexStr(sifr[0]) + CharToHexStr(sifr[1]));
      cPoc = (char)(pText.Length);
      sb.Append(CharToHexStr((char)(cPoc ^ sifr[0])));
      iData = sb.Length;

      for (i = 0; i < pText.Length; i++)
        sb.Append(CharToHexStr((char)(pText[i] ^ sifr[i % 2])));

      cPoc = '\0';

      // Random chars are inserted at iData, ahead of the data, until the buffer reaches 48 hex
      // digits. Example: "ab" gives 12 + 8 = 20 digits, so 7 padding chars make 48. The count then
      // adds 4 more, giving 52. Text of 9 or more chars gets no padding.
      while (sb.Length < 48)
      {
        sb.Insert(iData, CharToHexStr((char)rnd.Next(1, ushort.MaxValue))); // nula není povolena
        cPoc++;
      }

      // Inserted at iData after the padding, so the count sits just before the padding chars,
      // which is where Desifr expects it.
      sb.Insert(iData, CharToHexStr((char)(cPoc ^ sifr[1])));
      return sb.ToString();
    }

    internal string Desifr(
          string pText
        )
    {
      const int SIFR_LEN = 2;
      char[] sifr = new char[SIFR_LEN];
      List<char> data = new List<char>();
      int i, j;
      StringBuilder sb;
      ushort minDelkaData = ushort.MaxValue;
      ushort minDelkaSifry = 0;
      string sOut = "";

      // Proveď základní kontroly

      if ((pText.Length < 12) || ((pText.Length % 4) != 0))
        return sOut;

      sb = new StringBuilder();

      try
      {
        // Walks the input in 4-digit blocks. Before block 2 is read, minDelkaData is 65535, so
        // only the input length limits the loop. After that, it stops once all data chars are
        // read.
        for (i = 0; ((i < pText.Length / 4) && (i < minDelkaData + 4)); i++)
        {
          data.Clear();

          // From block 4 on, the read position is shifted by the padding count, which skips the
          // random chars. Example: for a 52-digit "ab" with padding 7, i = 4 and 5 read blocks 11
          // and 12.
          for (j = (i + minDelkaSifry) * 4; j < ((i + minDelkaSifry) * 4 + 4); j++)
            data.Add(pText[j]);

          switch (i)
          {
            case 0:
              sifr[0] = StrHexToChar(data.ToArray());
              break;
            case 1:
              sifr[1] = StrHexToChar(data.ToArray());
              break;
            case 2:
              minDelkaData = (ushort)(StrHexToChar(data.ToArray()) ^ sifr[0]);
              break;
            case 3:
              minDelkaSifry = (ushort)(StrHexToChar(data.ToArray()) ^ sifr[1]);
              break;
            default:
              // For i ≥ 4 the data index is i − 4, which has the same parity as i. sifr[i % 2]
              // therefore matches the key Sifr used for that char.
              sb.Append((char)(StrHexToChar(data.ToArray()) ^ sifr[i % 2]));
              break;
          }
        }

        sOut = sb.ToString();

        // A truncated input, or one whose length header disagrees with the data, gives an empty
        // string. Any out-of-range read ends up as an empty string through the catch.
        if (sOut.Length != minDelkaData)
          sOut = "";
      }
      catch
      {
        sOut = "";
      }

      return sOut;
    }

    private char StrHexToChar(char[] pStr)
    {
      int i;
      int l;
      char z = '\0';

      l = Math.Min(4, pStr.Length);

      // Big-endian: each hex digit is shifted by 4 bits per remaining position. Example: "01A0"
      // gives 256 + 160 = 416. Characters that are not hex digits count as 0.
      for (i = 0; i < l; i++)
        z = (char)(z + (ushort)(HexToByte(pStr[i]) << (((l - i) - 1) * 4)));

      return z;
    }

    private byte HexToByte(char pZnak)
    {
      char z = char.ToUpper(pZnak);

      if (('0' <= z) && (z <= '9'))
        return (byte)(z - '0');
      else if (('A' <= z) && (z <= 'F'))
        return (byte)((z - 'A') + 10);
      else
        return 0;
    }

    private string CharToHexStr(char pZnak)
    {
      StringBuilder sb = new StringBuilder();
      // Writes the high byte and then the low byte as uppercase hex, so char 416 becomes "01A0".
      // Every char always takes exactly 4 digits.
      byte bFirst = (byte)(pZnak >> 8);
      byte bLast = (byte)(pZnak & 0xFF);
      sb.Append(bFirst.ToString("X2"));
      sb.Append(bLast.ToString("X2"));
      return sb.ToString();
    }

    internal DialogResult PisLog(
          string pText
        , bool pZprava
        , MessageBoxButtons pMsgButton = MessageBoxButtons.OK
        , MessageBoxIcon pMsgIcon = MessageBoxIcon.Error
        )
    {
      int iRadek = 2300;
      StreamWriter swLog = null;
      FileInfo fiLog = null;
      SqlCommand sqlCommand = null;
      string sErr;
      string sIp = "";
      string sTyp;
      int i;
      IPHostEntry ipHostInfo;
      DialogResult dr = DialogResult.None;

      if (pZprava)
      {
        // The message box is shown before anything is logged, and the user's answer is appended to
        // the logged text.
        dr = MessageBox.Show(pText, "SkladovaEvidence", pMsgButton, pMsgIcon);
        pText = pText + Environment.NewLine + " Odpověď: " + dr.ToString();
      }

      // Zapiš do logu

      for (i = 0; i < 10; i++)
      {
        try
        {
          try
          {
            // The whole file step runs under the CSLog lock. Up to 10 attempts are made, with a 10
            // ms pause after each failure.
            Monitor.Enter(CSLog);

            iRadek = 2301;
            if ((sLog == "") || (sLogKopie == "") || (sLogDir == ""))
            {
              iRadek = 2302;
              sLogDir = Environment.GetEnvironmentVariable("appdata") + "\\SkladovaEvidence";

              iRadek = 20303;
              if (!Directory.Exists(sLogDir))
                Directory.CreateDirectory(sLogDir);

              iRadek = 2304;
              sLog = sLogDir + "\\SkladovaEvidence.log";
              sLogKopie = sLogDir + "\\SkladovaEvidence.zal";
            }

            iRadek = 2305;
            if (File.Exists(sLog))
            {
              fiLog = new System.IO.FileInfo(sLog);

              // pokud velikost logu přesáhne 1MB, pak zkopíruj do záložní kopie

              iRadek = 2306;
              // When the log exceeds 1,000,000 bytes, the previous .zal backup is deleted and the
              // log is renamed to .zal. The write below then starts a new .log file.
              if (fiLog.Length > 1000000)
              {
                iRadek = 2307;
                File.Delete(sLogKopie);
                iRadek = 20308;
                File.Move(sLog, sLogKopie);
              }
            }

            try
            {
              iRadek = 2309;
              // Appends using Windows code page 1250.
              swLog = new StreamWriter(sLog, true, System.Text.Encoding.GetEncoding(1250));
              iRadek = 2310;
              swLog.WriteLine(DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss.fff") + ": " + pText);
              // A successful write leaves the retry loop. The finally blocks still close the
              // writer and release the lock.
              break;
            }
            finally
            {
              if (swLog != null)
              {
                swLog.Close();
                swLog.Dispose();
              }
            }
          }
          finally
          {
            Monitor.Exit(CSLog);
          }
        }
        catch (Exception ex)
        {
          // After the tenth failure, when a message was requested, the error is shown and its
          // result returned, and the database insert is skipped. Without a message, execution
          // continues to the database insert.
          if (pZprava && (i == 9))
          {
            return MessageBox.Show("PisLog" + iRadek.ToString() + ": " + ex.ToString(), "PisLog",
                 MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          else
            System.Threading.Thread.Sleep(10);
        }
      }

      try
      {
        // Zapisuj do tabulky Log (v databázi)

        if (PripojDb(out sqlCommand, out sErr))
        {
          ipHostInfo = Dns.GetHostEntry(Dns.GetHostName());

          // 1. pokus o zjištění IPV4 adresy

          foreach (IPAddress ipa in ipHostInfo.AddressList)
          {
            if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
            {
              sIp = ipa.ToString();
              break;
            }
          }

          // 2. pokus o zjištění IPV6 adresy

          if (sIp == "")
            foreach (IPAddress ipa in ipHostInfo.AddressList)
            {
              if (ipa.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
              {
                sIp = ipa.ToString();
                break;
              }
            }

          // Hand and Stop share Error's value, Asterisk shares Information's, and Exclamation
          // shares Warning's, so they map to the same letters. None and any other icon map to "O".
          switch (pMsgIcon)
          {
            case MessageBoxIcon.Information:
              sTyp = "I";
              break;
            case MessageBoxIcon.Error:
              sTyp = "E";
              break;
            case MessageBoxIcon.Question:
              sTyp = "Q";
              break;
            case MessageBoxIcon.Warning:
              sTyp = "W";
              break;
            default:
              sTyp = "O";
              break;
          }

          sqlCommand.CommandText = "insert into tlog (IPADRESA, UZIVATEL, POCITAC, TYP, TEXT) values (@IPADRESA, @UZIVATEL, @POCITAC, @TYP, @TEXT)";
          sqlCommand.Parameters.Add("@ipadresa", SqlDbType.VarChar, 50).Value = sIp;
          sqlCommand.Parameters.Add("@uzivatel", SqlDbType.VarChar, 200).Value = KdoZmenil;
          sqlCommand.Parameters.Add("@pocitac", SqlDbType.VarChar, 100).Value = Environment.MachineName;
          sqlCommand.Parameters.Add("@typ", SqlDbType.Char, 1).Value = sTyp;
          sqlCommand.Parameters.Add("@text", SqlDbType.VarChar, 32000).Value = pText;
          sqlCommand.ExecuteNonQuery();

          // Committed here, so OdpojDb finds no pending transaction. Any database failure is
          // swallowed, so logging never throws to the caller.
          sqlCommand.Transaction.Commit();
        }
      }
      catch
      {

      }
      finally
      {
        OdpojDb(sqlCommand);
      }

      return dr;
    }

    /// <summary>
    /// Načte hodnotu s daným názvem z tabulky Nastavení
    /// </summary>
    /// <param name="pNazev">název načítané hodnoty</param>
    /// <param name="pIdUziv">id uživatele na kterého jsou vázaná nastavení souvaná s jednotlivými verzemi aplikace. Pokud je pIdUziv = 0, 
    /// pak se hodnoty načítají nezávisle na přihlášeném uživateli.</param>
    /// <param name="pHodnota">hodnota datového sloupce hodnota v databáze</param>
    /// <returns>
    /// false - nastala chyba při komunikaci s databází, načítání, ...
    /// pErr může obsahovat popis chyby
    /// </returns>
    internal bool NactiHodnotu(int pIdUziv, string pNazev, out string pHodnota, out string pErr)
    {
      SqlCommand sqlCommand = null;
      SqlDataReader sqlDataReader = null;
      string sErr;
      pHodnota = pErr = "";

      try
      {
        if (!PripojDb(out sqlCommand, out sErr))
        {
          pErr = "NactiHodnotu: " + sErr;
          return false;
        }

        sqlCommand.CommandText = "select hodnota from tnastaveni where iduziv = @iduziv and nazev = @nazev";
        sqlCommand.Parameters.Add("@iduziv", SqlDbType.Int).Value = pIdUziv;
        // The name is uppercased here and in ZapisHodnotu, so lookups ignore case. If no row
        // matches, the method returns true with an empty pHodnota. A NULL hodnota makes GetString
        // throw, which yields false.
        sqlCommand.Parameters.Add("@nazev", SqlDbType.VarChar, 100).Value = pNazev.ToUpper();

        sqlDataReader = sqlCommand.ExecuteReader();

        if (sqlDataReader.Read())
          pHodnota = sqlDataReader.GetString(sqlDataReader.GetOrdinal("hodnota"));

        return true;
      }
      catch (Exception ex)
      {
        pErr = "NactiHodnotu: " + ex.ToString();
        return false;
      }
      finally
      {
        // The read-only transaction is never committed, so OdpojDb rolls it back.
        OdpojDb(sqlCommand, sqlDataReader);
      }
    }

    /// <summary>
    /// Zapíše hodnotu do tabulky Nastavení
    /// </summary>
    /// <param name="pNazev">název zapisované hodnoty</param>
    /// <param name="pIdUziv">id uživatele na kterého jsou vázaná nastavení souvaná s jednotlivými verzemi aplikace. Pokud je pIdUziv = 0, 
    /// pak se hodnoty zapisují nezávisle na přihlášeném uživateli a ať si každý nastaví znovu hodnoty vázané na uživatele pro verze
    /// aplikace, které používá (systém je trochu debilní, ale takhle je to jednoduší ;-) )</param>
    /// <param name="pHodnota">hodnota datového sloupce hodnota v databázi</param>
    /// <returns></returns>
    /// false - nastala chyba při komunikaci s databází, načítání, ...
    /// pErr může obsahovat popis chyby
    internal bool ZapisHodnotu(int pIdUziv, string pNazev, string pHodnota, out string pErr)
    {
      SqlCommand sqlCommand = null;
      pErr = "";

      try
      {
        string sErr;

        if (!PripojDb(out sqlCommand, out sErr))
        {
          pErr = "ZapisHodnotu: " + sErr;
          return false;
        }

        // Upsert keyed on (iduziv, uppercased nazev). It updates hodnota and kdozmenil when a row
        // exists and inserts a new row otherwise.
        sqlCommand.CommandText = "merge into tnastaveni as t using (select @iduziv as iduziv, @nazev as nazev) as s on (t.iduziv = s.iduziv and t.nazev = s.nazev) " +
          "when matched then update set hodnota = @hodnota, kdozmenil = @kdozmenil when not matched then insert (iduziv, nazev, hodnota, kdozmenil) values (@iduziv, @nazev, @hodnota, @kdozmenil);";
        sqlCommand.Parameters.Add("@iduziv", SqlDbType.Int).Value = pIdUziv;
        sqlCommand.Parameters.Add("@nazev", SqlDbType.VarChar, 100).Value = pNazev.ToUpper();
        sqlCommand.Parameters.Add("@hodnota", SqlDbType.VarChar, 8000).Value = pHodnota;
        sqlCommand.Parameters.Add("@kdozmenil", SqlDbType.VarChar, 200).Value = KdoZmenil;
        sqlCommand.ExecuteNonQuery();
        // Must commit before the finally block runs, or OdpojDb rolls the write back.
        sqlCommand.Transaction.Commit();

        return true;
      }
      catch (Exception ex)
      {
        pErr = "ZapisHodnotu: " + ex.ToString();
        return false;
      }
      finally
      {
        OdpojDb(sqlCommand);
      }
    }

    /// <summary>
    /// Rozloží řádek CSV souboru do pole stringů.
    /// </summary>
    /// <returns>pole, ve kterém každá položka odpovídá jednomu sloupci exportovaného CSV souboru</returns>
    internal string[] RozlozCSV(
          string pRadek
        )
    {
      int i;
      bool bUvnitFraze = false;
      StringBuilder sb = new StringBuilder();
      List<string> lSloupce = new List<string>();

      for (i = 0; i < pRadek.Length; i++)
      {
        // A quote toggles quoted mode when outside quotes, when it is the last char, or when the
        // next char is not a quote. Inside quotes, a doubled quote falls through to the else
        // branch.
        if ((pRadek[i] == '"') && (!bUvnitFraze || (i == (pRadek.Length - 1)) || (pRadek[i + 1] != '"')))
        { // uvozovky

          bUvnitFraze = !bUvnitFraze;
        }
        else if (!bUvnitFraze && ((pRadek[i] == ';') || (pRadek[i] == ',')))
        {
          // středník nebo čárka

          lSloupce.Add(sb.ToString());
          // Both ';' and ',' split columns when outside quotes. Example: a;"b;""c""",d gives a,
          // b;"c" and d.
          sb.Clear();
        }
        else
        {
          sb.Append(pRadek[i]);

          // Keeps one quote of a doubled pair and skips the second.
          if (pRadek[i] == '"') // uvozovky je dvojí pokud je uvnitř fráze zadávaný
            i++;
        }
      }

      // poslední sloupec

      lSloupce.Add(sb.ToString());
      // The last column is always added, so an empty line yields one empty column and a trailing
      // separator yields a trailing empty column.
      return lSloupce.ToArray();
    }
  }
}
