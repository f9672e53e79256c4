using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// A date box: it shows Value in dateFormat and, clicked, opens the day picker.
	/// </summary>
	public class CEnhancedDateTime : Label {
		b4p b4p;
		public string name;
		/// <summary>
		/// The format Value is shown in, written with m for months as the program writes it.
		/// </summary>
		public string dateFormat;
		public CDayPicker m_dayPicker;
		DateTime value;

		public CEnhancedDateTime(b4p b4p) {
			this.b4p = b4p;
			m_dayPicker = new CDayPicker(this);
			BorderStyle = BorderStyle.FixedSingle;
			TextAlign = ContentAlignment.MiddleLeft;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public DateTime Value {
			get { return value; }
			set {
				this.value = value;
				Text = value.ToString(dateFormat.Replace("m", "M"), b4p.cul);
			}
		}
		protected override void OnClick(EventArgs e) {
			base.OnClick(e);
			m_dayPicker.Fill(Value);
			m_dayPicker.Location = PointToScreen(new Point(0, Height));
			m_dayPicker.ShowDialog(FindForm());
		}
	}

	/// <summary>
	/// The month grid a date box opens: the previous and next month buttons, the weekday letters
	/// over the columns, and a button for each day, which sets the box's Value and closes the grid.
	/// </summary>
	public class CDayPicker : Form {
		/// <summary>
		/// The weekday letters in column order, starting with firstDay.
		/// </summary>
		public string dow = "SMTWTFS";
		/// <summary>
		/// The day the weeks start on, counted as DayOfWeek does (0 Sunday, 1 Monday).
		/// </summary>
		public int firstDay;
		DateTime month;
		Label title = new Label();
		Label[] heads = new Label[7];
		Button[] days = new Button[42];

		public CDayPicker(CEnhancedDateTime box) {
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			StartPosition = FormStartPosition.Manual;
			ShowInTaskbar = false;
			ClientSize = new Size(7 * 30, 48 + 6 * 24);
			Button previous = new Button();
			previous.Text = "<";
			previous.Bounds = new Rectangle(0, 0, 30, 24);
			previous.Click += delegate { Fill(month.AddMonths(-1)); };
			Button next = new Button();
			next.Text = ">";
			next.Bounds = new Rectangle(180, 0, 30, 24);
			next.Click += delegate { Fill(month.AddMonths(1)); };
			title.Bounds = new Rectangle(30, 0, 150, 24);
			title.TextAlign = ContentAlignment.MiddleCenter;
			Controls.AddRange(new Control[] { previous, title, next });
			for (int i = 0; i < heads.Length; i++) {
				heads[i] = new Label();
				heads[i].Bounds = new Rectangle(i * 30, 24, 30, 24);
				heads[i].TextAlign = ContentAlignment.MiddleCenter;
				Controls.Add(heads[i]);
			}
			for (int i = 0; i < days.Length; i++) {
				Button day = days[i] = new Button();
				day.Bounds = new Rectangle(i % 7 * 30, 48 + i / 7 * 24, 30, 24);
				day.Click += delegate {
					box.Value = (DateTime)day.Tag;
					DialogResult = DialogResult.OK;
				};
				Controls.Add(day);
			}
		}
		/// <summary>
		/// Shows the month of that date, each week from firstDay on.
		/// </summary>
		public void Fill(DateTime date) {
			month = new DateTime(date.Year, date.Month, 1);
			title.Text = month.ToString("MM/yyyy");
			for (int i = 0; i < heads.Length; i++)
				heads[i].Text = dow[i].ToString();
			DateTime first = month.AddDays(-(((int)month.DayOfWeek - firstDay + 7) % 7));
			for (int i = 0; i < days.Length; i++) {
				DateTime day = first.AddDays(i);
				days[i].Tag = day;
				days[i].Text = day.Day.ToString();
				days[i].Visible = day.Month == month.Month;
			}
		}
	}
}
