/*
 * Each test writes the program's files into its folder, starts the program through ProgramRun and
 * checks what it shows or returns while running; CompareEqual instead calls the comparisons on a
 * b4p whose constructor never ran.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

public class RuleTests {
	static string Record(string celkem, string prescas) {
		// Only the eighth and ninth fields vary, the two times that label36 and label37 total.
		return "01/12/2026;úterý;08:00;16:00;00:00;Firma;Montáž;" + celkem + ";" + prescas + ";NE;NE;NE";
	}

	[Fact]
	public void Totals() {
		ProgramRun.Write("Set.ini", "A.csv", "08:00", "20", "Firma", "Montáž");
		ProgramRun.Write("Seznam.csv", "A.csv", "B.csv", "C.csv");
		// Minutes over 60 carry into hours, in both totals.
		ProgramRun.Write("A.csv", Record("07:45", "00:45"), Record("08:30", "00:30"));
		// A sum of exactly 60 minutes carries; a deficit under an hour has zero hours.
		ProgramRun.Write("B.csv", Record("00:20", "-00:30"), Record("00:40", "00:00"));
		// A deficit of an hour or more: negative hours and negative minutes.
		ProgramRun.Write("C.csv", Record("08:00", "-01:30"), Record("08:00", "00:15"), Record("08:00", "-01:00"));
		ProgramRun.Run(r => {
			// For A.csv, 07:45 + 08:30 is 15 h 75 m, carried to 16 h 15 m.
			Assert.Equal("16 h  15 m", r.Text("label36"));
			Assert.Equal("1 h  15 m", r.Text("label37"));
			r.Get<ComboBox>("combobox14").SelectedIndex = 1;
			Assert.Equal("1 h  0 m", r.Text("label36"));
			Assert.Equal("0 h  -30 m", r.Text("label37"));
			r.Get<ComboBox>("combobox14").SelectedIndex = 2;
			Assert.Equal("24 h  0 m", r.Text("label36"));
			Assert.Equal("-2 h  -15 m", r.Text("label37"));
			// No message box opened during the run.
			Assert.Empty(r.Boxes);
		});
	}

	[Fact]
	public void CompareEqual() {
		// GetUninitializedObject skips the constructor, which would start the program and its
		// message loop.
		b4p program = (b4p)FormatterServices.GetUninitializedObject(typeof(b4p));
		Assert.True(program.CompareEqual("", "0"));
		Assert.True(program.CompareEqual("0", ""));
		Assert.True(program.CompareEqual("NE", "NE"));
		Assert.False(program.CompareEqual("ne", "NE"));
		// An empty string counts as "0" only on the left for LCompareEqual and only on the right
		// for RCompareEqual.
		Assert.True(program.LCompareEqual("", "0"));
		Assert.False(program.LCompareEqual("0", ""));
		Assert.True(program.RCompareEqual("0", ""));
		Assert.False(program.RCompareEqual("", "0"));
	}

	[Fact]
	public void TableCsvRoundTrip() {
		ProgramRun.Month(Record("07:45", "-00:15"), "02/12/2026;středa;22:00;06:00;00:30;Žluťoučký kůň;Přesčas;07:30;-00:30;ANO;ANO;NE");
		ProgramRun.Run(r => {
			r.Get<CEnhancedTable>("table2").SaveCSV("Kopie.csv", ';', false);
			// Compared byte for byte, so the BOM, the Czech letters and the line endings must all
			// survive the round trip.
			Assert.Equal(File.ReadAllBytes(Path.Combine(ProgramRun.Dir, "Leden 2026.csv")), File.ReadAllBytes(Path.Combine(ProgramRun.Dir, "Kopie.csv")));
		});
	}

	[Fact]
	public void DateTimeParse() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			Other other = new Other(r.Program);
			Assert.Equal(TimeSpan.FromMinutes(22 * 60 + 5).Ticks, other.DateTimeParse("22:05", "HH:mm"));
			Assert.Equal(new DateTime(2026, 2, 16).Ticks, other.DateTimeParse("16/02/2026", "dd/MM/yyyy"));
			// HH takes exactly two digits, so a one-digit hour is rejected.
			Assert.Throws<FormatException>(() => other.DateTimeParse("8:00", "HH:mm"));
		});
	}
}
