using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls {
	/// <summary>
	/// A grid over dataTable. Rows are changed through the program's forms, not typed into the grid,
	/// so it shows no new-row line. Rows are counted as the grid shows them, through
	/// dataTable.DefaultView.
	/// </summary>
	public class CEnhancedTable : DataGrid {
		b4p b4p;
		public string name;
		public DataTable dataTable;
		DataGridTableStyle style = new DataGridTableStyle();

		public CEnhancedTable(b4p b4p, string name) {
			this.b4p = b4p;
			dataTable = new DataTable(name);
			style.MappingName = name;
			TableStyles.Add(style);
			CaptionVisible = false;
			// No new-row line. Without one, Mono's grid lags a step behind the view when rows are added
			// or the last row is deleted, and then ignores every later CurrentCell. So the view allows
			// new rows while LoadCSV adds rows, and from a delete that leaves rows until the reload that
			// follows every delete.
			dataTable.DefaultView.AllowNew = false;
			dataTable.RowDeleting += delegate { dataTable.DefaultView.AllowNew = dataTable.DefaultView.Count > 1; };
			DataSource = dataTable;
		}
		public void AddEvents() {
			b4p.CEnhancedObject.AddEvents(this, name);
		}
		public Color propColor {
			get { return BackColor; }
			set { BackColor = value; }
		}
		public void AddCol(Type type, string header, int width, bool unused) {
			dataTable.Columns.Add(header, type);
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.MappingName = header;
			column.HeaderText = header;
			column.Width = width;
			// Read-only by column, not the whole grid: under Mono a read-only grid stops following
			// CurrentCell once rows are loaded into it.
			column.ReadOnly = true;
			style.GridColumnStyles.Add(column);
		}
		public object GetCell(string column, int row, bool unused) {
			return dataTable.DefaultView[row][column];
		}
		public void SetCell(string column, int row, string value) {
			dataTable.DefaultView[row].Row[column] = value;
		}
		/// <summary>
		/// Adds a row to the table's columns for each line of the file, its fields split by the
		/// separator. A file name without a folder is in the program's folder. Every call passes
		/// false for both flags: the file has no header line.
		/// </summary>
		public void LoadCSV(string file, char separator, bool header, bool unused) {
			dataTable.DefaultView.AllowNew = true;
			foreach (string line in File.ReadAllLines(Path.Combine(b4p.b4pdir, file), Encoding.UTF8))
				dataTable.Rows.Add(line.Split(separator));
			dataTable.DefaultView.AllowNew = false;
		}
		/// <summary>
		/// Writes the rows back in the form LoadCSV reads, in UTF-8 as the program writes its files.
		/// </summary>
		public void SaveCSV(string file, char separator, bool header) {
			List<string> lines = new List<string>();
			foreach (DataRowView row in dataTable.DefaultView)
				lines.Add(string.Join(separator.ToString(), row.Row.ItemArray));
			File.WriteAllLines(Path.Combine(b4p.b4pdir, file), lines, Encoding.UTF8);
		}
	}
}
