/*
 * Provides the shared harness for these tests. Gui queues each test onto one long-lived STA thread
 * that runs a Windows Forms synchronization context; on first use it rebuilds the database and
 * writes the dtb file. Each test body runs inside an Okna, whose timer answers modal windows while
 * the test code is blocked in them. Helpers reach a form's private controls and tables by field
 * name through reflection, set text or click, and pump messages so handlers finish before the next
 * check. Sql reads and writes the test database directly. Tests must not run in parallel because
 * they share one database, one dtb file and one thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Npgsql;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SkladovaEvidence.Tests
{
    // Runs the program's forms on a thread of their own against a fresh database.
    static class Pomoc
    {
        /// <summary>
        /// Server is a directory path, which Npgsql takes as a Unix socket, and the user name is
        /// the current OS user, so the connection string holds no password.
        /// </summary>
        const string Databaze = "skladova_test", Server = "/var/run/postgresql";
        /// <summary>
        /// This flag is set only after the whole setup succeeds, so a failed setup is tried again
        /// by the next test.
        /// </summary>
        static bool bPripravena;

        static string ConStr(string pDatabaze)
        {
            return new NpgsqlConnectionStringBuilder { Host = Server, Database = pDatabaze, Username = Environment.UserName }.ConnectionString;
        }

        // once a run: the database made anew from the program's schema, and the dtb file pointing at it
        static void Priprav()
        {
            if (bPripravena) return;
            using (var con = new NpgsqlConnection(ConStr("postgres")))
            {
                con.Open();
                // The drop and create run while connected to the postgres maintenance database,
                // because a database cannot be dropped by a connection that is open on it.
                new NpgsqlCommand("drop database if exists " + Databaze, con).ExecuteNonQuery();
                new NpgsqlCommand("create database " + Databaze, con).ExecuteNonQuery();
            }
            // The schema script is read relative to the working directory and sent to the new
            // database as one command.
            Sql(File.ReadAllText("SkladovaEvidence.sql"));
            Dtb(true);
            bPripravena = true;
        }

        internal static string DtbSoubor { get { return Path.Combine(Application.StartupPath, "SkladovaEvidence.dtb"); } }

        /// <summary>
        /// The file is always deleted first. With true, it is rewritten in the XML shape that
        /// DataSet.ReadXml turns into a dtb table with server and database columns, pointing at the
        /// test database. With false, no file is left, so the next Util start takes its
        /// missing-file path.
        /// </summary>
        internal static void Dtb(bool pZapsat)
        {
            File.Delete(DtbSoubor);
            if (pZapsat)
                File.WriteAllText(DtbSoubor, "<NewDataSet><dtb><server>" + Server + "</server><database>" + Databaze + "</database></dtb></NewDataSet>");
        }

        // first value of the first row; the values are @p0, @p1, ...
        internal static object Sql(string pSql, params object[] pHodnoty)
        {
            using (var con = new NpgsqlConnection(ConStr(Databaze)))
            using (var cmd = new NpgsqlCommand(pSql, con))
            {
                con.Open();
                // Each value is bound by position as p0, p1 and so on. For example, Sql("... where
                // id = @p0", id) binds id as p0.
                for (int i = 0; i < pHodnoty.Length; i++) cmd.Parameters.AddWithValue("p" + i, pHodnoty[i]);
                // ExecuteScalar returns null when the query yields no row, which is what the
                // checks for a removed row depend on.
                return cmd.ExecuteScalar();
            }
        }

        // Mono posts every WindowsFormsSynchronizationContext callback to the thread that made the
        // first one, so all tests run their windows on one thread
        static readonly BlockingCollection<Action> prace = new BlockingCollection<Action>();
        /// <summary>
        /// The thread is created on the first Gui call and kept for the whole run; it is a
        /// background thread so it does not keep the process alive.
        /// </summary>
        static Thread vlakno;

        internal static void Gui(Action<Okna> pTest)
        {
            if (vlakno == null)
            {
                vlakno = new Thread(() =>
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    // The loop blocks until the next test arrives, and each action runs to
                    // completion before the next one is taken, so tests run one after another on
                    // this thread.
                    foreach (Action akce in prace.GetConsumingEnumerable()) akce();
                });
                vlakno.IsBackground = true;
                vlakno.SetApartmentState(ApartmentState.STA);
                vlakno.Start();
            }
            Exception chyba = null;
            Okna okna = null;
            // The event is set in finally, whether the test passes or throws, so the waiting
            // caller always wakes.
            var hotovo = new ManualResetEventSlim();
            prace.Add(() =>
            {
                try
                {
                    Priprav();
                    // okna is assigned before the test body runs, so a timeout can still report
                    // the last error raised by a dialog action.
                    using (okna = new Okna()) pTest(okna);
                }
                catch (Exception ex) { chyba = ex; }
                finally { hotovo.Set(); }
            });
            // When a modal window is left with no queued answer, the test never returns and the
            // caller gives up after one minute. The inner exception is the last failure of a
            // dialog action, if there was one.
            if (!hotovo.Wait(TimeSpan.FromMinutes(1))) throw new TimeoutException("a window waits for an answer", okna?.Chyba);
            // The exception is rethrown with its original stack trace, so xUnit reports the
            // failing line inside the test.
            if (chyba != null) ExceptionDispatchInfo.Capture(chyba).Throw();
        }

        /// <summary>
        /// The lookup walks from the runtime type up through its base types, because GetField with
        /// these flags does not return private fields declared on a base class. It throws
        /// MissingFieldException when no type in the chain has the field.
        /// </summary>
        internal static T Pole<T>(object pObjekt, string pNazev)
        {
            for (Type t = pObjekt.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(pNazev, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(pObjekt);
            }
            throw new MissingFieldException(pObjekt.GetType().Name, pNazev);
        }

        internal static void Text(Form pForm, string pPole, string pText) { Pole<Control>(pForm, pPole).Text = pText; }

        internal static void Klik(Form pForm, string pTlacitko)
        {
            // PerformClick raises Click synchronously. A click that opens a modal window returns
            // only after Okna's timer has answered and closed it. DoEvents then handles posted
            // messages before the test reads any results.
            Pole<Button>(pForm, pTlacitko).PerformClick();
            Application.DoEvents();
        }

        internal static Action<Form> Login(string pLogin, string pHeslo)
        {
            // The log-in button is looked up as btnOk, with a lowercase k, unlike btnOK in the
            // other windows.
            return f => { Text(f, "tbLogin", pLogin); Text(f, "tbHeslo", pHeslo); Klik(f, "btnOk"); };
        }

        // Util as Main creates it: the log-in is answered
        internal static Util Prihlas(Okna pOkna, string pLogin = "admin", string pHeslo = "admin")
        {
            // The answer must already be in the queue when the constructor runs, because the
            // log-in window it opens is modal and is answered from the queue by Okna's timer.
            pOkna.Dialogy.Enqueue(Login(pLogin, pHeslo));
            return new Util();
        }

        // a user without rights, added beside the seeded administrator, and logged in
        internal static Util PrihlasNoveho(Okna pOkna, string pLogin, string pHeslo)
        {
            Util admin = Prihlas(pOkna);
            // The password is stored in the form admin.Sifr produces, and loginupper holds the
            // upper-cased login, so the log-in on the next line with the plain password can match.
            Sql("insert into tuzivatele (login, loginupper, heslo) values (@p0, upper(@p0), @p1)", pLogin, admin.Sifr(pHeslo));
            return Prihlas(pOkna, pLogin, pHeslo);
        }

        internal static T Ukaz<T>(T pForm) where T : Form
        {
            // Show is not modal and returns at once; DoEvents lets load handlers finish before the
            // test touches the form.
            pForm.Show();
            Application.DoEvents();
            return pForm;
        }

        // a choice in the list, as the user commits it
        internal static void Vyber(ComboBox pCombo, string pText)
        {
            // IndexOf returns -1 for text that is not in the list, and that index clears the
            // selection.
            pCombo.SelectedIndex = pCombo.Items.IndexOf(pText);
            // Setting SelectedIndex from code does not raise SelectionChangeCommitted, so the
            // protected OnSelectionChangeCommitted method is invoked through reflection to run the
            // handlers that react only to a user's choice.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pCombo, new object[] { EventArgs.Empty });
        }

        internal static void Radek(DataGridView pGrid, string pSloupec, string pText)
        {
            // Makes the first cell of the first row whose column text equals pText the current
            // cell; First throws when no row matches.
            pGrid.CurrentCell = pGrid[0, pGrid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[pSloupec].Value) == pText).Index];
        }

        internal static List<string> Polozky(Form pForm, string pCombo)
        {
            return Pole<ComboBox>(pForm, pCombo).Items.Cast<string>().ToList();
        }

        internal static List<string> Sloupec(Form pForm, string pTabulka, string pSloupec)
        {
            // Values come from the form's DataTable field rather than from the grid, and
            // Convert.ToString turns DBNull into an empty string.
            return Pole<System.Data.DataTable>(pForm, pTabulka).Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToString(r[pSloupec])).ToList();
        }
    }

    // Answers the modal windows that the program shows during a test: every message box with Odpoved,
    // Yes unless set (its text kept in Zpravy), any other dialog with the next action queued in Dialogy.
    sealed class Okna : IDisposable
    {
        /// <summary>
        /// Holds the text of each message box, in the order the boxes appeared.
        /// </summary>
        internal readonly List<string> Zpravy = new List<string>();
        /// <summary>
        /// Each queued action is used once, first in first out, for the next modal window that is
        /// not a message box.
        /// </summary>
        internal readonly Queue<Action<Form>> Dialogy = new Queue<Action<Form>>();
        /// <summary>
        /// Holds the last exception thrown by a dialog action; it surfaces only as the inner
        /// exception of a timeout.
        /// </summary>
        internal Exception Chyba;
        internal DialogResult Odpoved = DialogResult.Yes;
        /// <summary>
        /// A Windows Forms timer ticks on the thread that created it, which is the test thread, and
        /// it keeps ticking while a modal loop runs there.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
        /// <summary>
        /// The flag stays true while a dequeued action waits to run, so a later tick does not hand
        /// a second action to the same window.
        /// </summary>
        bool bDialog;

        internal Okna()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            // OpenForms is copied first because answering a window can close it and change the
            // collection during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!f.Visible || !f.Modal) continue;
                if (f.GetType().Name == "MessageBoxForm")
                {
                    // A box whose DialogResult is already set was answered on an earlier tick and
                    // is closing, so skipping it keeps its text from being recorded twice.
                    if (f.DialogResult != DialogResult.None) continue;
                    Zpravy.Add(Pomoc.Pole<string>(f, "msgbox_text"));
                    // Setting DialogResult on a modal form ends its modal loop, so the program's
                    // message box call returns Odpoved.
                    f.DialogResult = Odpoved;
                }
                else if (!bDialog && Dialogy.Count > 0)
                {
                    // run outside Tick: Mono's timer does not tick again until Tick returns
                    bDialog = true;
                    Action<Form> akce = Dialogy.Dequeue();
                    // The action runs later from the form's message queue. finally clears the flag
                    // even when the action throws, so the next window can still be served.
                    f.BeginInvoke((Action)(() => { try { akce(f); } catch (Exception ex) { Chyba = ex; } finally { bDialog = false; } }));
                }
            }
        }

        /// <summary>
        /// Once the timer is disposed, a modal window opened afterwards gets no answer.
        /// </summary>
        public void Dispose() { timer.Dispose(); }
    }
}
