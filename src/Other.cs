using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic {
	/// <summary>
	/// Helpers that the subs call through b4p.
	/// </summary>
	public class Other {
		b4p b4p;
		public Other(b4p b4p) {
			this.b4p = b4p;
		}
		/// <summary>
		/// The name under which htSubs holds a sub once the caller puts "_" before it and lowers
		/// it: ("Nazev_Souboru", "main") gives "_main_Nazev_Souboru", the key "__main_nazev_souboru".
		/// </summary>
		public static string FixRuntimeControlName(string name, string module) {
			return "_" + module + "_" + name;
		}
		/// <summary>
		/// The date or time as ticks. A time alone falls on the first day (0001-01-01), so every
		/// time shares that date and its ticks are the span since midnight.
		/// </summary>
		public long DateTimeParse(string text, string format) {
			return DateTime.ParseExact(text, format, b4p.cul, DateTimeStyles.NoCurrentDateDefault).Ticks;
		}
		/// <summary>
		/// The image embedded in the program under that name.
		/// </summary>
		public Bitmap GetBitmapFromResource(string name) {
			return new Bitmap(b4p.GetType().Assembly.GetManifestResourceStream(name));
		}
	}

	public class CStreamWriter : StreamWriter, IStream {
		public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {
		}
	}

	public class CStreamReader : StreamReader, IStream {
		public CStreamReader(string path, Encoding encoding) : base(path, encoding) {
		}
		/// <summary>
		/// A reader has nothing to write out.
		/// </summary>
		public void Flush() {
		}
	}

	/// <summary>
	/// The controls by name.
	/// </summary>
	public class CHtControls : Hashtable {
	}

	public class CCompareNumbers {
	}

	/// <summary>
	/// Joins the controls' events to the subs in htSubs.
	/// </summary>
	public class CEnhancedObject {
		b4p b4p;
		/// <summary>
		/// Object names; CloseProgram empties it.
		/// </summary>
		public Hashtable htShemotAzamim = new Hashtable();
		// The program's event names, and the control event each stands for.
		static Dictionary<string, string> events = new Dictionary<string, string> {
			{ "click", "Click" }, { "gotfocus", "GotFocus" }, { "lostfocus", "LostFocus" },
			{ "selectionchanged", "SelectedIndexChanged" }, { "show", "ShowEvent" } };

		public CEnhancedObject(b4p b4p) {
			this.b4p = b4p;
		}
		/// <summary>
		/// Joins each event of the control that has a sub in htSubs under name + "_" + the event.
		/// </summary>
		public void AddEvents(object control, string name) {
			foreach (string eventName in events.Keys) {
				if (b4p.htSubs.ContainsKey(name + "_" + eventName))
					AddRunTimeEvent(control, name, eventName, name + "_" + eventName);
			}
		}
		/// <summary>
		/// Runs the sub that htSubs holds under subName when that event of the control fires. A
		/// del2 sub (a selection change) is given the selected index and the text.
		/// </summary>
		public void AddRunTimeEvent(object control, string name, string eventName, string subName) {
			Delegate sub = (Delegate)b4p.htSubs[subName];
			EventHandler run = delegate {
				if (sub is del2)
					((del2)sub)(((ComboBox)control).SelectedIndex.ToString(b4p.cul), ((ComboBox)control).Text);
				else
					((del0)sub)();
			};
			control.GetType().GetEvent(events[eventName]).AddEventHandler(control, run);
		}
	}
}

namespace Dbasic.BasicStatements {
	// The subs name this namespace; none of its statements are used.
}
