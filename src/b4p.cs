/*
 * Starts and runs a forms program: Main builds a b4p instance whose constructor records the
 * program directory and per-thread settings, then calls initialize, _globals and __main_app_start
 * in that order, then enters the message loop on shownForm if one was set. __main_app_start sets
 * up the columns of two tables, loads Seznam.csv into one of them and copies its rows into a combo
 * box, then runs a sub looked up by name in htSubs. Handlers route exceptions to ShowError, which
 * pauses running timers and asks whether to continue. CloseProgram sets quitFlag, which makes
 * later ShowError calls return at once, and releases streams and controls.
 */
using System;
using System.IO;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.WindowsCE.Forms;
using Dbasic.EnhancedControls;


namespace Dbasic {
		public partial class b4p {
		/// <summary>
		/// The form whose Close ends the program when the user declines to continue in ShowError;
		/// CloseProgram skips closing it.
		/// </summary>
		public EnhancedControls.CEnhancedForm mainForm;
		/// <summary>
		/// The form handed to Application.Run by the constructor; if it is still null after
		/// __main_app_start, no message loop starts and Main returns.
		/// </summary>
		public EnhancedControls.CEnhancedForm shownForm;
		public CEnhancedObject CEnhancedObject;
		public CaseInsensitiveComparer caseNotCompare;
		public Comparer caseCompare;
		public CCompareNumbers numbersCompare;
		/// <summary>
		/// Once true, ShowError returns true without showing a dialog. Both ShowError and
		/// CloseProgram set it.
		/// </summary>
		public bool quitFlag = false;

		public Color transColor = Color.Violet;
		public SolidBrush foreBrush = new SolidBrush(Color.Violet);

		/// <summary>
		/// Maps a lowercased sub name prefixed with "_" to a delegate. __main_app_start looks up a
		/// sub by that key and casts the delegate to del0 before calling it.
		/// </summary>
		public Hashtable htSubs = new Hashtable();
		/// <summary>
		/// Control lookup by name. ShowError scans it for timers, AddRuntimeEvent indexes it, and
		/// CloseProgram disposes its entries and then empties it.
		/// </summary>
		public CHtControls htControls = new CHtControls();
		Other Other;
		object[] localVars;

		public ASCIIEncoding ae = new ASCIIEncoding();

		public string dateFormat;
		public string timeFormat;
		public string sender = "";
		public string b4pdir;
		public static string cPPC;
		/// <summary>
		/// Open streams by key; every value is cast to IStream and closed in CloseProgram.
		/// </summary>
		public Hashtable htStreams = new Hashtable();
		/// <summary>
		/// Captured in the constructor as the thread that builds and runs the program.
		/// </summary>
		public Thread tdRunning;
		public Exception lastError;

		Random rnd = new Random();
		/// <summary>
		/// The constructor does all the work, including Application.Run, so Main returns only after
		/// the message loop ends or startup fails.
		/// </summary>
		static void Main(string[] args) {
			new b4p(args);
		}
		/// <summary>
		/// Controls that implement IEnhancedControl register the event themselves; anything else,
		/// including a null entry, is passed to CEnhancedObject with its name.
		/// </summary>
		void AddRuntimeEvent(string name, string eventName, string subName) {
			if (htControls[name] is IEnhancedControl)
				((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
			else
				CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
		}
		/// <summary>
		/// Treats "" and "0" as equal in either order, so an unset string value matches zero. For
		/// example, ("", "0") and ("0", "") are true, while ("0", "00") is false.
		/// </summary>
		public bool CompareEqual(string lSide, string rSide) {
			if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Only the case with an empty left side is relaxed: ("", "0") is true but ("0", "") is
		/// false.
		/// </summary>
		public bool LCompareEqual(string lSide, string rSide) {
			if (lSide == "" && rSide == "0")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Mirror of LCompareEqual: ("0", "") is true but ("", "0") is false.
		/// </summary>
		public bool RCompareEqual(string lSide, string rSide) {
			if (lSide == "0" && rSide == "")
				return true;
			return lSide == rSide;
		}
		/// <summary>
		/// Returns true when the caller should stop, either because the program is already quitting
		/// or because the user chose No. Returns false after the user chose to continue.
		/// </summary>
		public bool ShowError(Exception ex, string subName) {
			Cursor.Current = Cursors.Default;
			if (quitFlag)
				return true;
			// Only timers that were running are recorded and disabled, so their ticks cannot fire
			// while the modal dialog is open. Only those timers are re-enabled afterwards.
			ArrayList tms = new ArrayList();
			foreach (DictionaryEntry de in htControls) {
				object o = de.Value;
				if (o is System.Windows.Forms.Timer && ((System.Windows.Forms.Timer)o).Enabled) {
					((System.Windows.Forms.Timer)o).Enabled = false;
					tms.Add(o);
				}
			}
			if (MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?",
				"Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1)
				== DialogResult.No) {
				// Set before closing mainForm, so errors raised while the form shuts down return
				// silently instead of opening more dialogs.
				quitFlag = true;
				if (mainForm != null)
					mainForm.Close();
				return true;
			}
			foreach (System.Windows.Forms.Timer t in tms) {
				t.Enabled = true;
			}
			return false;
		}
		/// <summary>
		/// The teardown order is: flag, streams, then controls. quitFlag goes first so that any
		/// exception raised during disposal is not reported to the user.
		/// </summary>
		public void CloseProgram() {
			quitFlag = true;
			shownForm = null;
			if (CEnhancedObject.htShemotAzamim != null)
				CEnhancedObject.htShemotAzamim.Clear();
			foreach (DictionaryEntry de in htStreams) {
				((IStream)de.Value).Close();
			}
			htStreams.Clear();
			foreach (DictionaryEntry de in htControls) {
				object o = de.Value;
				// Secondary forms are closed, while mainForm is left open. Timers are stopped
				// before disposal so no tick runs on a half-released control.
				if (o is EnhancedControls.CEnhancedForm && o != mainForm)
					((EnhancedControls.CEnhancedForm)o).Close();
				else if (o is System.Windows.Forms.Timer)
					((System.Windows.Forms.Timer)o).Enabled = false;
				// Runs for every IDisposable entry, whatever its type. Exceptions are swallowed so
				// one failing control does not stop the rest of the sweep.
				try {
					if (o != null && o is IDisposable)
						((IDisposable)o).Dispose();
				} catch {
				}
			}
			htControls.Clear();
			// Forces a collection after the controls are dropped, so their resources are reclaimed
			// now rather than at some later point.
			GC.Collect();
			Cursor.Current = Cursors.Default;
		}
		public b4p(string[] args) {
			// Any exception from setup, initialize, _globals or __main_app_start, or one escaping
			// the message loop, ends here with a single message box, and the program then exits.
			try {//To manage errors in the initialize process
				CEnhancedObject = new CEnhancedObject(this);
				Other = new Other(this);
				dateFormat = "MM/dd/yyyy";
				timeFormat = "HH:mm";
				tdRunning = System.Threading.Thread.CurrentThread;
				b4pdir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
				cPPC = "true";
				// CodeBase comes back as a URI-like path, "file:\" on Windows and "file:/" under
				// Mono. The "file:" prefix (and a "\" after it) is stripped to leave a plain
				// directory. cPPC is set to "false" only when that prefix is present and the OS is
				// not Windows CE.
				if (b4pdir.StartsWith("file:")) {
					// Example: "file:\Program Files\app" becomes "Program Files\app". Remove(0, 5)
					// drops "file:", and TrimStart removes any leading backslashes.
					b4pdir = b4pdir.Remove(0, 5).TrimStart('\\');
					if (Environment.OSVersion.Platform != PlatformID.WinCE)
						cPPC = "false";
				}
				// These named slots are per-thread, so they can be read back with Thread.GetData
				// only on this thread. bool.Parse cannot fail here because cPPC is always "true"
				// or "false".
				Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
				Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
				Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
				Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), 6.9d);
				var__main_args = args;
				autoScale = true;
				// initialize, _globals and __main_app_start run in this order. The third call
				// dereferences control fields such as __main_form1 and __main_table2, so those
				// must be set before it runs.
				initialize();
				_globals();
				__main_app_start();
				if (shownForm != null)
					Application.Run(shownForm);
			} catch (Exception e) {
				MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
			}
		}
		/// <summary>
		/// Control references declared in runs that each start with a CEnhancedForm field. Of these
		/// fields, the methods here use only __main_form1, __main_table2, __main_table4,
		/// __main_combobox14, __main_textbox1 and __main_textbox3.
		/// </summary>
		CEnhancedForm __main_form1;
		CEnhancedCombo __main_combobox14;
		CEnhancedLabel __main_label37;
		CEnhancedLabel __main_label36;
		CEnhancedLabel __main_label2;
		CEnhancedLabel __main_label1;
		CEnhancedTable __main_table2;
		CEnhancedMenu __main_menu29;
		CEnhancedMenu __main_menu9;
		CEnhancedMenu __main_menu30;
		CEnhancedMenu __main_menu31;
		CEnhancedMenu __main_menu33;
		CEnhancedMenu __main_menu42;
		CEnhancedMenu __main_menu2;
		CEnhancedMenu __main_menu25;
		CEnhancedMenu __main_menu24;
		CEnhancedMenu __main_menu39;
		CEnhancedMenu __main_menu23;
		CEnhancedMenu __main_menu47;
		CEnhancedMenu __main_menu8;
		CEnhancedMenu __main_menu48;
		CEnhancedMenu __main_menu7;
		CEnhancedMenu __main_menu6;
		CEnhancedForm __main_form9;
		CEnhancedLabel __main_label66;
		CEnhancedTable __main_table4;
		CEnhancedButton __main_button102;
		CEnhancedCombo __main_combobox10;
		CEnhancedLabel __main_label65;
		CEnhancedLabel __main_label64;
		CEnhancedCombo __main_combobox9;
		CEnhancedMenu __main_menu49;
		CEnhancedMenu __main_menu50;
		CEnhancedForm __main_form5;
		CEnhancedButton __main_button110;
		CEnhancedButton __main_button109;
		CEnhancedButton __main_button108;
		CEnhancedButton __main_button107;
		CEnhancedLabel __main_label68;
		CEnhancedLabel __main_label62;
		CEnhancedLabel __main_label61;
		CEnhancedTextBox __main_textbox12;
		CEnhancedTextBox __main_textbox11;
		CEnhancedNumUpDown __main_num10;
		CEnhancedLabel __main_label55;
		CEnhancedLabel __main_label42;
		CEnhancedMenu __main_menu15;
		CEnhancedMenu __main_menu16;
		CEnhancedForm __main_form2;
		CEnhancedButton __main_button106;
		CEnhancedButton __main_button105;
		CEnhancedButton __main_button104;
		CEnhancedButton __main_button103;
		CEnhancedLabel __main_label67;
		CEnhancedButton __main_button100;
		CEnhancedLabel __main_label53;
		CEnhancedCombo __main_combobox13;
		CEnhancedButton __main_button69;
		CEnhancedButton __main_button41;
		CEnhancedDateTime __main_calendar1;
		CEnhancedTextBox __main_textbox3;
		CEnhancedLabel __main_label41;
		CEnhancedLabel __main_label40;
		CEnhancedCheckBox __main_checkbox4;
		CEnhancedLabel __main_label18;
		CEnhancedLabel __main_label17;
		CEnhancedLabel __main_label15;
		CEnhancedLabel __main_label14;
		CEnhancedLabel __main_label8;
		CEnhancedLabel __main_label7;
		CEnhancedLabel __main_label6;
		CEnhancedTextBox __main_textbox1;
		CEnhancedMenu __main_menu10;
		CEnhancedMenu __main_menu11;
		CEnhancedForm __main_form7;
		CEnhancedButton __main_button98;
		CEnhancedButton __main_button97;
		CEnhancedButton __main_button96;
		CEnhancedButton __main_button95;
		CEnhancedTextBox __main_textbox9;
		CEnhancedTextBox __main_textbox8;
		CEnhancedTextBox __main_textbox7;
		CEnhancedTextBox __main_textbox6;
		CEnhancedButton __main_button94;
		CEnhancedButton __main_button93;
		CEnhancedButton __main_button92;
		CEnhancedButton __main_button91;
		CEnhancedButton __main_button90;
		CEnhancedButton __main_button89;
		CEnhancedButton __main_button88;
		CEnhancedButton __main_button87;
		CEnhancedButton __main_button86;
		CEnhancedButton __main_button99;
		CEnhancedButton __main_button82;
		CEnhancedButton __main_button79;
		CEnhancedButton __main_button78;
		CEnhancedButton __main_button77;
		CEnhancedButton __main_button76;
		CEnhancedButton __main_button75;
		CEnhancedButton __main_button74;
		CEnhancedButton __main_button73;
		CEnhancedButton __main_button72;
		CEnhancedCheckBox __main_checkbox10;
		CEnhancedLabel __main_label50;
		CEnhancedLabel __main_label48;
		CEnhancedLabel __main_label47;
		CEnhancedLabel __main_label46;
		CEnhancedButton __main_button68;
		CEnhancedButton __main_button67;
		CEnhancedButton __main_button66;
		CEnhancedButton __main_button65;
		CEnhancedButton __main_button64;
		CEnhancedButton __main_button63;
		CEnhancedButton __main_button62;
		CEnhancedButton __main_button61;
		CEnhancedButton __main_button60;
		CEnhancedButton __main_button59;
		CEnhancedButton __main_button58;
		CEnhancedButton __main_button57;
		CEnhancedButton __main_button56;
		CEnhancedButton __main_button55;
		CEnhancedButton __main_button54;
		CEnhancedButton __main_button53;
		CEnhancedButton __main_button52;
		CEnhancedButton __main_button51;
		CEnhancedButton __main_button50;
		CEnhancedButton __main_button49;
		CEnhancedButton __main_button48;
		CEnhancedButton __main_button47;
		CEnhancedButton __main_button46;
		CEnhancedButton __main_button45;
		CEnhancedButton __main_button44;
		CEnhancedButton __main_button83;
		CEnhancedButton __main_button38;
		CEnhancedButton __main_button37;
		CEnhancedButton __main_button36;
		CEnhancedButton __main_button35;
		CEnhancedButton __main_button34;
		CEnhancedButton __main_button33;
		CEnhancedButton __main_button32;
		CEnhancedButton __main_button31;
		CEnhancedButton __main_button30;
		CEnhancedButton __main_button29;
		CEnhancedButton __main_button28;
		CEnhancedButton __main_button27;
		CEnhancedButton __main_button26;
		CEnhancedButton __main_button25;
		CEnhancedButton __main_button24;
		CEnhancedButton __main_button23;
		CEnhancedButton __main_button22;
		CEnhancedButton __main_button21;
		CEnhancedButton __main_button20;
		CEnhancedButton __main_button19;
		CEnhancedButton __main_button18;
		CEnhancedButton __main_button17;
		CEnhancedButton __main_button16;
		CEnhancedButton __main_button15;
		CEnhancedButton __main_button14;
		CEnhancedMenu __main_menu34;
		CEnhancedMenu __main_menu35;
		CEnhancedForm __main_form3;
		CEnhancedImage __main_image2;
		CEnhancedLabel __main_label35;
		CEnhancedLabel __main_label34;
		CEnhancedLabel __main_label32;
		CEnhancedLabel __main_label31;
		CEnhancedLabel __main_label20;
		CEnhancedLabel __main_label19;
		CEnhancedMenu __main_menu12;
		/// <summary>
		/// A single input panel shared by both text box focus handlers: gaining focus enables it
		/// and losing focus disables it.
		/// </summary>
		InputPanel inputPanel = new InputPanel();




		/// <summary>
		/// Returns "" and sets no globals.
		/// </summary>
		string _globals() {
			return "";
		}

		string __main_app_start() {
			string ret = "";
			double lastRow;
			double row;

			try {
				__main_form1.show();
				// Column widths are scaled by fixX and truncated to int. For example, 90 * 1.5
				// gives 135.
				__main_table2.AddCol(typeof(System.String), "Datum", (int)(90 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Den", (int)(60 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Od", (int)(50 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Do", (int)(50 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Pauza", (int)(50 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Název", (int)(70 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Popis", (int)(120 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Celkem", (int)(50 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Přesčas", (int)(60 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Diety", (int)(60 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "Noční", (int)(50 * fixX), false);
				__main_table2.AddCol(typeof(System.String), "A", (int)(50 * fixX), false);
				__main_table4.AddCol(typeof(System.String), "Seznam", (int)(170 * fixX), false);
				__main_table4.ColumnHeadersVisible = true;
				__main_table2.HeaderBackColor = Color.FromArgb(173, 129, 130);
				__main_table4.ColumnHeadersVisible = false;
				// Clearing the table and accepting the changes empties it before the load, so rows
				// are not doubled and no pending deletions stay in the DataTable.
				__main_table4.dataTable.Clear();
				__main_table4.dataTable.AcceptChanges();
				// A file shorter than 5 bytes counts as empty: it is not loaded and var__main_nic
				// becomes "0". If the file does not exist, reading Length throws and the catch
				// passes the exception to ShowError.
				if (new FileInfo(Path.Combine(b4pdir, "Seznam.csv")).Length < 5) {
					var__main_nic = "0";
				} else {
					__main_table4.LoadCSV("Seznam.csv", ';', false, false);
				}
				// Holds the index of the last row as text. With 3 rows it is "2"; with none it is
				// "-1", and then the loop below never runs.
				var__main_r = (__main_table4.dataTable.DefaultView.Count-1).ToString(cul);
				ret = "0";
				lastRow = (var__main_r == "") ? 0 : double.Parse(var__main_r, cul);
				row = (ret == "") ? 0 : double.Parse(ret, cul);
				// ret carries the row index as text, and row and ret advance together. With
				// lastRow 2, the loop reads rows 0, 1 and 2 of the Seznam column and adds each
				// value to __main_combobox14.
				while (row <= lastRow) {
					var__main_seznam = (string)__main_table4.GetCell("Seznam", (ret == "") ? 0 : int.Parse(ret, cul),true);
					__main_combobox14.Items.Add(var__main_seznam);
					row = row + 1;
					ret = row.ToString(cul);
				}
				((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
				// var__main_soubor is read right after the looked-up sub returns, so the combo
				// text shows whatever value it holds at that moment. If the key is missing, the
				// cast yields null and invoking it throws; the catch then passes that exception to
				// ShowError.
				__main_combobox14.Text =  var__main_soubor;
				ret = "";
				} catch (Exception e) {ShowError (e, "_main_app_start");ret = "";}
			return ret;
		}
		/// <summary>
		/// Shows the input panel and clears the box on each focus, so any text typed earlier is
		/// wiped too, not only the "Popis" placeholder.
		/// </summary>
		string __main_textbox1_gotfocus() {
			try {
			inputPanel.Enabled = true;
			__main_textbox1.Text = "";
			return "";
			} catch (Exception e) {ShowError (e, "_main_textbox1_gotfocus");return "";}
		}

		/// <summary>
		/// Hides the input panel and puts "Popis" back only when the box was left empty, so text
		/// the user entered is kept.
		/// </summary>
		string __main_textbox1_lostfocus() {
			try {
			inputPanel.Enabled = false;
			if (__main_textbox1.Text == "") {
				__main_textbox1.Text = "Popis";
			}
			return "";
			} catch (Exception e) {ShowError (e, "_main_textbox1_lostfocus");return "";}
		}
		/// <summary>
		/// Same pattern as the textbox1 handler: show the panel and clear the box on every focus.
		/// </summary>
		string __main_textbox3_gotfocus() {
			try {
			inputPanel.Enabled = true;
			__main_textbox3.Text = "";
			return "";
			} catch (Exception e) {ShowError (e, "_main_textbox3_gotfocus");return "";}
		}

		/// <summary>
		/// Restores the "Název" placeholder only when the box is empty when focus leaves.
		/// </summary>
		string __main_textbox3_lostfocus() {
			try {
			inputPanel.Enabled = false;
			if (__main_textbox3.Text == "") {
				__main_textbox3.Text = "Název";
			}
			return "";
			} catch (Exception e) {ShowError (e, "_main_textbox3_lostfocus");return "";}
		}



		/// <summary>
		/// Program state kept as strings; every field except var__main_args starts as "", which the
		/// CompareEqual helpers treat as equal to "0". var__main_args holds the command-line
		/// arguments passed to the constructor.
		/// </summary>
		string[] var__main_args;
		string var__main_kalendar = "";
		string var__main_odhod = "";
		string var__main_odmin = "";
		string var__main_dohod = "";
		string var__main_domin = "";
		string var__main_prestavka = "";
		string var__main_zakazka = "";
		string var__main_popis = "";
		string var__main_celkhod = "";
		string var__main_prescas = "";
		string var__main_vypocet = "";
		string var__main_celk = "";
		string var__main_pres = "";
		string var__main_mesic = "";
		string var__main_rok = "";
		string var__main_nazev = "";
		string var__main_soubor = "";
		string var__main_nastavenia = "";
		string var__main_hodin = "";
		string var__main_value1 = "";
		string var__main_value2 = "";
		string var__main_diety = "";
		string var__main_bunka = "";
		string var__main_mesic2 = "";
		string var__main_rok2 = "";
		string var__main_den = "";
		string var__main_d = "";
		string var__main_preklad = "";
		string var__main_vyber = "";
		string var__main_od1 = "";
		string var__main_do1 = "";
		string var__main_t = "";
		string var__main_m = "";
		string var__main_do2 = "";
		string var__main_od2 = "";
		string var__main_volba = "";
		string var__main_vyber1 = "";
		string var__main_cas1 = "";
		string var__main_cas2 = "";
		string var__main_priznak = "";
		string var__main_priznak2 = "";
		string var__main_minuty = "";
		string var__main_f = "";
		string var__main_hodin5 = "";
		string var__main_celkhod5 = "";
		string var__main_prestavka2 = "";
		string var__main_r = "";
		string var__main_dovolena = "";
		string var__main_tnazev = "";
		string var__main_tpopis = "";
		string var__main_dvacetctyri = "";
		string var__main_jedna = "";
		string var__main_value6 = "";
		string var__main_value4 = "";
		string var__main_value7 = "";
		string var__main_value8a = "";
		string var__main_value10a = "";
		string var__main_value4a = "";
		string var__main_value6a = "";
		string var__main_valuex = "";
		string var__main_nv = "";
		string var__main_nvhod = "";
		string var__main_nvpres = "";
		string var__main_seznam = "";
		/// <summary>
		/// Set to "0" by __main_app_start when Seznam.csv is too short to load.
		/// </summary>
		string var__main_nic = "";
	}
}
