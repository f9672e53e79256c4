using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Timer = System.Windows.Forms.Timer;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the program as a user does and runs a script from inside its message loop, then ends
/// it with Konec (menu6). Message boxes are answered with their first button and kept in Boxes.
/// </summary>
class ProgramRun {
	public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
	public b4p Program;
	public List<string> Boxes = new List<string>();
	Action<Form> inDialog;
	Exception failure;
	DateTime deadline = DateTime.Now.AddSeconds(60);

	/// <summary>
	/// Writes a file of the program's folder in UTF-8 with a BOM, as the program writes its own.
	/// </summary>
	public static void Write(string file, params string[] lines) {
		File.WriteAllLines(Path.Combine(Dir, file), lines, Encoding.UTF8);
	}
	public static string[] Read(string file) {
		return File.ReadAllLines(Path.Combine(Dir, file), Encoding.UTF8);
	}
	/// <summary>
	/// The month "Leden 2026.csv" with these records, named in Seznam.csv and in Set.ini.
	/// </summary>
	public static void Month(params string[] records) {
		Write("Set.ini", "Leden 2026.csv", "08:00", "20", "Firma", "Montáž");
		Write("Seznam.csv", "Leden 2026.csv");
		Write("Leden 2026.csv", records);
	}

	public static ProgramRun Run(Action<ProgramRun> script) {
		ProgramRun run = new ProgramRun();
		Timer start = new Timer { Interval = 50 }, watch = new Timer { Interval = 50 };
		start.Tick += delegate {
			start.Stop();
			run.Program = (b4p)Thread.GetData(Thread.GetNamedDataSlot("b4p"));
			try {
				script(run);
			} catch (Exception e) {
				run.failure = run.failure ?? e;
			}
			if (!run.Program.quitFlag)
				run.Click("menu6");
		};
		watch.Tick += run.Watch;
		start.Start();
		watch.Start();
		try {
			new b4p(new string[0]);
		} finally {
			start.Stop();
			watch.Stop();
		}
		if (run.failure != null)
			ExceptionDispatchInfo.Capture(run.failure).Throw();
		return run;
	}

	void Watch(object sender, EventArgs e) {
		foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToArray()) {
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			try {
				if (text != null) {
					Boxes.Add((string)text.GetValue(form));
					form.Controls.OfType<Button>().First().PerformClick();
				} else if (inDialog != null) {
					Action<Form> act = inDialog;
					inDialog = null;
					act(form);
				}
			} catch (Exception ex) {
				failure = failure ?? ex;
				form.Close();
			}
		}
		if (DateTime.Now > deadline) {
			failure = failure ?? new TimeoutException("the program did not end");
			Application.Exit();
		}
	}

	/// <summary>
	/// Runs open, which shows a modal form, and act inside that form; false if none opened.
	/// </summary>
	public bool Dialog(Action open, Action<Form> act) {
		inDialog = act;
		open();
		bool opened = inDialog == null;
		inDialog = null;
		return opened;
	}

	public T Get<T>(string name) {
		return (T)Program.htControls["__main_" + name];
	}
	public string Text(string name) {
		object o = Program.htControls["__main_" + name];
		return o is MenuItem ? ((MenuItem)o).Text : ((Control)o).Text;
	}
	public void SetText(string name, string text) {
		Get<Control>(name).Text = text;
	}
	/// <summary>
	/// Clicks a menu item or a control as the user does.
	/// </summary>
	public void Click(string name) {
		object o = Program.htControls["__main_" + name];
		if (o is MenuItem)
			((MenuItem)o).PerformClick();
		else
			Raise(name, "OnClick");
	}
	/// <summary>
	/// Raises an event of a control through its On... method, as Windows Forms does.
	/// </summary>
	public void Raise(string name, string method) {
		typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Get<Control>(name), new object[] { EventArgs.Empty });
	}
	/// <summary>
	/// Opens the time picker from Od, types the four boxes and confirms with OK (menu34).
	/// </summary>
	public void Times(string fromHour, string fromMinute, string toHour, string toMinute) {
		Click("button41");
		SetText("textbox6", fromHour);
		SetText("textbox7", fromMinute);
		SetText("textbox8", toHour);
		SetText("textbox9", toMinute);
		Click("menu34");
	}
	public bool Shown(string form) {
		return Get<Form>(form).Visible;
	}
	/// <summary>
	/// The rows of a table as the grid shows them, fields joined by ';'.
	/// </summary>
	public string[] Rows(string table) {
		return Get<CEnhancedTable>(table).dataTable.DefaultView.Cast<System.Data.DataRowView>()
			.Select(r => string.Join(";", r.Row.ItemArray)).ToArray();
	}
	System.Drawing.Rectangle first;
	/// <summary>
	/// Clicks the month table where its line of this number is drawn, counted from the first record
	/// of the first call.
	/// </summary>
	public void SelectRow(int row) {
		DataGrid grid = Get<DataGrid>("table2");
		if (first.IsEmpty)
			first = grid.GetCellBounds(0, 0);
		MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, first.X + 5, first.Y + first.Height * row + first.Height / 2, 0);
		foreach (string method in new[] { "OnMouseDown", "OnMouseUp" })
			typeof(DataGrid).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
	}
}
