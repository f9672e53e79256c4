using System.Globalization;

namespace Dbasic {
	public delegate string del0();
	public delegate string del2(string index, string value);

	public partial class b4p {
		/// <summary>
		/// Every Parse, ToString and ToLower passes this culture, so day names come out in English
		/// and "/" stays "/" in dd/MM/yyyy.
		/// </summary>
		public CultureInfo cul = CultureInfo.InvariantCulture;
		/// <summary>
		/// Set in the constructor: the forms, laid out at 96 dpi, scale with the screen's dpi.
		/// </summary>
		public bool autoScale;
		/// <summary>
		/// The factor app_start multiplies the table column widths by, as the forms scale: 1 at 96 dpi.
		/// </summary>
		double fixX {
			get { return autoScale ? mainForm.CurrentAutoScaleDimensions.Width / 96.0 : 1; }
		}
	}
}
