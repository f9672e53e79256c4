using System;
using System.Drawing;
using System.Windows.Forms;

// The controls initialize() builds the forms from. Each has the name it is kept under in
// htControls, and AddEvents(), which joins its events to the subs registered for that name.
namespace Dbasic.EnhancedControls {
	public class CEnhancedForm : Form {
		b4p b4p;
		public string name;
		/// <summary>
		/// The drawing surface the form shows as its background.
		/// </summary>
		public Graphics graphics;
		public event EventHandler ShowEvent;

		public CEnhancedForm(b4p b4p) {
			this.b4p = b4p;
			if (b4p.autoScale) {
				AutoScaleDimensions = new SizeF(96F, 96F);
				AutoScaleMode = AutoScaleMode.Dpi;
			}
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		/// <summary>
		/// Brings the form up over the others as the shown form; the first one shown is the main
		/// form, which the program runs.
		/// </summary>
		public void show() {
			if (b4p.mainForm == null)
				b4p.mainForm = this;
			b4p.shownForm = this;
			Show();
			Activate();
			if (ShowEvent != null)
				ShowEvent(this, EventArgs.Empty);
		}
		/// <summary>
		/// Hides the form; closing the main form ends the program.
		/// </summary>
		public void close() {
			if (this == b4p.mainForm)
				Close();
			else
				Hide();
		}
		protected override void OnLoad(EventArgs e) {
			// Every control of the layout sits inside 240 x 270 pixels; set once the menu bar is in
			// place, so that it goes above the layout, not over it.
			ClientSize = new Size(240, 270);
			base.OnLoad(e);
		}
		protected override void OnFormClosing(FormClosingEventArgs e) {
			// Closed from its title bar, a form is hidden like close() does, to be shown again.
			if (this != b4p.mainForm && !b4p.quitFlag) {
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			if (this == b4p.mainForm)
				b4p.CloseProgram();
		}
	}

	public class CEnhancedMenu : MenuItem {
		b4p b4p;
		public string name;

		public CEnhancedMenu(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		/// <summary>
		/// Puts the item in the menu bar of the form of that name, or under the menu item of that name.
		/// </summary>
		public void AddToObject(string parentName) {
			Form form = b4p.htControls[parentName] as Form;
			if (form == null) {
				((MenuItem)b4p.htControls[parentName]).MenuItems.Add(this);
				return;
			}
			if (form.Menu == null)
				form.Menu = new MainMenu();
			form.Menu.MenuItems.Add(this);
		}
	}

	public class CEnhancedButton : Button {
		b4p b4p;
		public string name;
		bool painting;

		public CEnhancedButton(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public override string Text {
			get { return painting ? "" : base.Text; }
			set { base.Text = value; }
		}
		/// <summary>
		/// Mono leaves out a caption that does not fit inside the button's margins, and the
		/// layout's buttons are small: the face is painted without it and the caption over the
		/// whole button.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) {
			painting = true;
			base.OnPaint(e);
			painting = false;
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
		}
	}

	public class CEnhancedLabel : Label {
		public string name;

		public CEnhancedLabel(b4p b4p) {
		}
		public bool MyEnabled {
			get { return Enabled; }
			set { Enabled = value; }
		}
		/// <summary>
		/// A transparent label lets what is behind it show through its background.
		/// </summary>
		public bool Transparent {
			get { return BackColor == Color.Transparent; }
			set {
				if (value)
					BackColor = Color.Transparent;
			}
		}
	}

	public class CEnhancedTextBox : TextBox {
		b4p b4p;
		public string name;

		public CEnhancedTextBox(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public bool multiline {
			get { return Multiline; }
			set { Multiline = value; }
		}
	}

	public class CEnhancedCheckBox : CheckBox {
		b4p b4p;
		public string name;

		public CEnhancedCheckBox(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	/// <summary>
	/// A list that also takes a typed value; setting Text to an item's text selects that item.
	/// </summary>
	public class CEnhancedCombo : ComboBox {
		b4p b4p;
		public string name;

		public CEnhancedCombo(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedNumUpDown : NumericUpDown {
		b4p b4p;
		public string name;

		public CEnhancedNumUpDown(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
	}

	public class CEnhancedImage : PictureBox, IImage {
		b4p b4p;
		public string name;

		public CEnhancedImage(b4p b4p) {
			this.b4p = b4p;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public Bitmap MyBitmap {
			get { return (Bitmap)Image; }
			set { Image = value; }
		}
		/// <summary>
		/// "c" and how the image sits in the box: "cCenterImage" centres it.
		/// </summary>
		public string MyImageMode {
			get { return "c" + SizeMode; }
			set { SizeMode = (PictureBoxSizeMode)Enum.Parse(typeof(PictureBoxSizeMode), value.Substring(1)); }
		}
	}
}
