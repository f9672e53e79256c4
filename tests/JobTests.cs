/*
 * Drives the whole timesheet program end to end through xUnit facts. Each fact first seeds files
 * in ProgramRun.Dir with ProgramRun.Write or ProgramRun.Month, then starts the program with
 * ProgramRun.Run. Inside the callback it clicks named controls, sets their text and checks them.
 * It then compares the month CSV and Set.ini as read back from disk. Most facts end by asserting
 * that r.Boxes is empty, so no box text was collected while the fact ran.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class JobTests {
	/// <summary>
	/// Day1 is 08:00 to 16:30 less a 00:30 break, so 8:00 worked and 00:00 over an 08:00 norm. Day2
	/// is 08:00 to 17:30 less 00:30, so 9:00 worked and 01:00 over. Several facts assert these
	/// sums: 17 h worked and 1 h over.
	/// </summary>
	const string Day1 = "01/12/2026;úterý;08:00;16:30;00:30;Firma;Montáž;08:00;00:00;NE;NE;NE";
	const string Day2 = "02/12/2026;středa;08:00;17:30;00:30;Firma;Oprava;09:00;01:00;ANO;NE;NE";

	/// <summary>
	/// Set.ini names Únor 2026.csv on its first line, and the program opens that month at start
	/// rather than the first entry of Seznam.csv. Leden 2026.csv is written empty.
	/// </summary>
	[Fact]
	public void Start() {
		ProgramRun.Write("Set.ini", "Únor 2026.csv", "08:00", "20", "Firma", "Montáž");
		ProgramRun.Write("Seznam.csv", "Leden 2026.csv", "Únor 2026.csv");
		ProgramRun.Write("Leden 2026.csv");
		ProgramRun.Write("Únor 2026.csv", Day1, Day2);
		ProgramRun.Run(r => {
			Assert.Equal(new[] { "Leden 2026.csv", "Únor 2026.csv" }, r.Get<ComboBox>("combobox14").Items.Cast<string>());
			Assert.Equal("Únor 2026.csv", r.Text("combobox14"));
			Assert.Equal(new[] { Day1, Day2 }, r.Rows("table2"));
			Assert.Equal("17 h  0 m", r.Text("label36"));
			Assert.Equal("1 h  0 m", r.Text("label37"));
			Assert.True(r.Shown("form1"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// The first attempt opens the entry form with menu9 and closes it with menu11, and nothing is
	/// written. In the picker, pressing &gt; moves from January to February. Start is then raised
	/// to 08:15 with 16:30 as the end, giving 8:15 worked and 00:15 over. Adding a 01:00 break
	/// gives 7:15 worked and -00:45 over. The record goes into Leden 2026.csv, the month from
	/// Set.ini, even though its date is in February.
	/// </summary>
	[Fact]
	public void NewWorkingDay() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu9");
			r.Click("menu11");
			Assert.False(r.Shown("form2"));
			Assert.Empty(ProgramRun.Read("Leden 2026.csv"));

			r.Click("menu9");
			Assert.True(r.Shown("form2"));
			Assert.Equal("Firma", r.Text("textbox3"));
			Assert.Equal("Montáž", r.Text("textbox1"));
			var calendar = r.Get<Dbasic.EnhancedControls.CEnhancedDateTime>("calendar1");
			calendar.Value = new DateTime(2026, 1, 10);
			Assert.True(r.Dialog(() => r.Click("calendar1"), picker => {
				Assert.Equal("PUSCPSN", string.Concat(picker.Controls.OfType<Label>().Where(l => l.Text.Length == 1).Select(l => l.Text)));
				picker.Controls.OfType<Button>().Single(b => b.Text == ">").PerformClick();
				// 1 February 2026 is a Sunday: the last column, Monday first.
				Assert.Equal(180, picker.Controls.OfType<Button>().Single(b => b.Text == "1" && b.Visible).Left);
				picker.Controls.OfType<Button>().Single(b => b.Text == "16" && b.Visible).PerformClick();
			}));
			Assert.Equal("16/02/2026", r.Text("calendar1"));

			// After these clicks the time form shows 08:15 for start, and menu34 accepts it.
			r.Click("button41");
			Assert.True(r.Shown("form7"));
			r.Click("button22");
			r.Click("button89");
			r.Click("button46");
			r.Click("button79");
			r.Click("menu34");
			Assert.False(r.Shown("form7"));
			Assert.Equal("08:15", r.Text("button41"));
			Assert.Equal("16:30", r.Text("button69"));
			Assert.Equal("08:15", r.Text("label17"));
			Assert.Equal("00:15", r.Text("label18"));
			// button103 adds a whole hour to the break and button106 takes off one minute, going
			// from 01:00 to 00:59. button104 and button105 then bring the break back to 00:00
			// before the final hour is added.
			r.Click("button103");
			Assert.Equal("01:00", r.Text("label67"));
			r.Click("button106");
			Assert.Equal("00:59", r.Text("label67"));
			r.Click("button104");
			r.Click("button105");
			Assert.Equal("00:00", r.Text("label67"));
			r.Click("button103");
			Assert.Equal("07:15", r.Text("label17"));
			Assert.Equal("-00:45", r.Text("label18"));
			r.SetText("combobox13", "ANO");
			r.Click("menu10");

			Assert.False(r.Shown("form2"));
			string record = "16/02/2026;pondělí;08:15;16:30;01:00;Firma;Montáž;07:15;-00:45;ANO;NE;NE";
			Assert.Equal(new[] { record }, ProgramRun.Read("Leden 2026.csv"));
			Assert.Equal(new[] { record }, r.Rows("table2"));
			Assert.Equal("7 h  15 m", r.Text("label36"));
			Assert.Equal("0 h  -45 m", r.Text("label37"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// Checking checkbox10 lets the end, 06:00, fall before the start, 22:00. The 8 hours run
	/// across midnight, so the overtime is 00:00, and the eleventh column of the record becomes
	/// ANO.
	/// </summary>
	[Fact]
	public void NightShift() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu9");
			r.Click("button41");
			r.Click("checkbox10");
			r.SetText("textbox6", "22");
			r.SetText("textbox7", "00");
			r.SetText("textbox8", "06");
			r.SetText("textbox9", "00");
			r.Click("menu34");
			Assert.Equal("08:00", r.Text("label17"));
			Assert.Equal("00:00", r.Text("label18"));
			r.Click("menu10");
			Assert.EndsWith(";22:00;06:00;00:00;Firma;Montáž;08:00;00:00;NE;ANO;NE", ProgramRun.Read("Leden 2026.csv").Single());
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// menu30 and menu33 fill in textbox3 with their own names. In both records all the worked time
	/// is also counted as overtime, and the last column is ANO. The total overtime is 4:30 plus
	/// 2:00, which gives 6 h 30 m.
	/// </summary>
	[Fact]
	public void HolidayAndWeekend() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu30");
			Assert.Equal("Svátek", r.Text("textbox3"));
			r.Times("08", "00", "12", "30");
			Assert.Equal("04:30", r.Text("label17"));
			Assert.Equal("04:30", r.Text("label18"));
			r.Click("menu10");
			r.Click("menu33");
			Assert.Equal("Víkend", r.Text("textbox3"));
			r.Times("10", "00", "12", "00");
			Assert.Equal("02:00", r.Text("label18"));
			r.Click("menu10");
			string[] lines = ProgramRun.Read("Leden 2026.csv");
			Assert.EndsWith(";Svátek;Svátek;04:30;04:30;NE;NE;ANO", lines[0]);
			Assert.EndsWith(";Víkend;Víkend;02:00;02:00;NE;NE;ANO", lines[1]);
			Assert.Equal("6 h  30 m", r.Text("label37"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// The third line of Set.ini drops from 20 to 19 as soon as the form opens, before menu10
	/// saves. The start button is hidden, and the record has every time set to zero.
	/// </summary>
	[Fact]
	public void Vacation() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu31");
			Assert.Equal("Dovolená", r.Text("textbox3"));
			Assert.False(r.Get<Control>("button41").Visible);
			Assert.Equal("19", ProgramRun.Read("Set.ini")[2]);
			r.Click("menu10");
			Assert.EndsWith(";00:00;00:00;00:00;Dovolená;Dovolená;00:00;00:00;NE;NE;ANO", ProgramRun.Read("Leden 2026.csv").Single());
			Assert.Equal(new[] { "Leden 2026.csv", "08:00", "19", "Firma", "Montáž" }, ProgramRun.Read("Set.ini"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// The norm is rewritten as 07:30. A full day of menu42 then records 00:00 worked and -07:30
	/// over. The monthly total shows both parts as negative: -7 h -30 m.
	/// </summary>
	[Fact]
	public void FullDayTimeOff() {
		ProgramRun.Month();
		ProgramRun.Write("Set.ini", "Leden 2026.csv", "07:30", "20", "Firma", "Montáž");
		ProgramRun.Run(r => {
			r.Click("menu42");
			Assert.Equal("NV", r.Text("textbox3"));
			Assert.Equal("00:00", r.Text("label17"));
			Assert.Equal("-07:30", r.Text("label18"));
			r.Click("menu10");
			Assert.EndsWith(";NV;Náhradní volno;00:00;-07:30;NE;NE;ANO", ProgramRun.Read("Leden 2026.csv").Single());
			Assert.Equal("0 h  0 m", r.Text("label36"));
			Assert.Equal("-7 h  -30 m", r.Text("label37"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// button100 saves the first record but keeps the form open with the date locked and the start
	/// reset to 00:00. The first record already covers the 08:00 norm, so the second record's 2:00
	/// is all overtime and is marked ANO. The total worked is then 8 + 2 = 10 h.
	/// </summary>
	[Fact]
	public void NextRecordSameDay() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu9");
			r.Get<Dbasic.EnhancedControls.CEnhancedDateTime>("calendar1").Value = new DateTime(2026, 1, 5);
			r.Times("06", "00", "14", "00");
			// Nothing is written for the second entry yet, so the file holds just the first line
			// here.
			r.Click("button100");
			Assert.Equal(new[] { "05/01/2026;pondělí;06:00;14:00;00:00;Firma;Montáž;08:00;00:00;NE;NE;NE" }, ProgramRun.Read("Leden 2026.csv"));
			Assert.True(r.Shown("form2"));
			Assert.False(r.Get<Control>("calendar1").Enabled);
			Assert.Equal("00:00", r.Text("button41"));
			r.Times("15", "00", "17", "00");
			r.Click("menu10");
			Assert.Equal("05/01/2026;pondělí;15:00;17:00;00:00;Firma;Montáž;02:00;02:00;NE;NE;ANO", ProgramRun.Read("Leden 2026.csv")[1]);
			Assert.Equal("10 h  0 m", r.Text("label36"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// SelectRow counts from zero, and index 2 is past the two rows. Editing and then saving at
	/// that index leaves the file as it was. Checking checkbox4 on Day2 turns all 9:00 worked into
	/// overtime and sets the last column to ANO.
	/// </summary>
	[Fact]
	public void Edit() {
		ProgramRun.Month(Day1, Day2);
		ProgramRun.Run(r => {
			r.SelectRow(2);
			r.Click("menu24");
			r.Click("menu10");
			Assert.Equal(new[] { Day1, Day2 }, ProgramRun.Read("Leden 2026.csv"));
			r.SelectRow(1);
			r.Click("menu24");
			Assert.Equal("Oprava", r.Text("textbox1"));
			Assert.Equal("17:30", r.Text("button69"));
			Assert.Equal("ANO", r.Text("combobox13"));
			Assert.Equal("02/12/2026", r.Text("calendar1"));
			Assert.Equal("01:00", r.Text("label18"));
			r.Click("checkbox4");
			Assert.Equal("09:00", r.Text("label18"));
			r.SetText("textbox3", "Servis");
			r.Click("menu10");
			Assert.Equal(new[] { Day1, "02/12/2026;středa;08:00;17:30;00:30;Servis;Oprava;09:00;09:00;ANO;NE;ANO" }, ProgramRun.Read("Leden 2026.csv"));
			Assert.Equal("9 h  0 m", r.Text("label37"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// Rows are deleted from the end first, then the middle row, and the file is compared after
	/// each step. The third menu39 removes the one row left without a new selection.
	/// </summary>
	[Fact]
	public void Delete() {
		ProgramRun.Month(Day1, Day2, Day1);
		ProgramRun.Run(r => {
			r.SelectRow(2);
			r.Click("menu39");
			Assert.Equal(new[] { Day1, Day2 }, ProgramRun.Read("Leden 2026.csv"));
			r.SelectRow(1);
			r.Click("menu39");
			Assert.Equal(new[] { Day1 }, ProgramRun.Read("Leden 2026.csv"));
			Assert.Equal(new[] { Day1 }, r.Rows("table2"));
			Assert.Equal("8 h  0 m", r.Text("label36"));
			r.Click("menu39");
			r.SelectRow(0);
			Assert.Empty(ProgramRun.Read("Leden 2026.csv"));
			Assert.Empty(r.Rows("table2"));
			Assert.Empty(r.Boxes);
		});
	}

	[Fact]
	public void Print() {
		ProgramRun.Month(Day1, Day2);
		File.Delete(Path.Combine(ProgramRun.Dir, "print.htm"));
		ProgramRun.Run(r => {
			r.Click("menu23");
			string page = File.ReadAllText(Path.Combine(ProgramRun.Dir, "print.htm"));
			Assert.Contains("<td>01/12/2026&nbsp; &nbsp;</td> <td>úterý&nbsp; &nbsp;</td>", page);
			Assert.Contains("<td>02/12/2026&nbsp; &nbsp;</td>", page);
			Assert.Contains("<td> <b>CELKEM:</b> </td>", page);
			Assert.Contains("<b> 17 h  0 m</b>", page);
			Assert.Contains("<b> 1 h  0 m</b>", page);
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// menu16 drops the change made with button107, so Set.ini stays as Month left it. In the
	/// settings form, button107 and button108 move the norm by one hour and button110 and button109
	/// by one minute. So 08:00 goes to 09:00, 08:59, 09:00 and then 07:00. Saving with menu15 keeps
	/// the worked total at 17 h. A new day from 08:00 to 16:00 then shows 01:00 over the 07:00
	/// norm.
	/// </summary>
	[Fact]
	public void GeneralSettings() {
		ProgramRun.Month(Day1, Day2);
		ProgramRun.Run(r => {
			r.Click("menu8");
			Assert.True(r.Shown("form5"));
			r.Click("button107");
			r.Click("menu16");
			Assert.Equal(new[] { "Leden 2026.csv", "08:00", "20", "Firma", "Montáž" }, ProgramRun.Read("Set.ini"));

			r.Click("menu8");
			Assert.Equal("08:00", r.Text("label68"));
			Assert.Equal(20, r.Get<NumericUpDown>("num10").Value);
			Assert.Equal("Firma", r.Text("textbox11"));
			r.Click("button107");
			Assert.Equal("09:00", r.Text("label68"));
			r.Click("button110");
			Assert.Equal("08:59", r.Text("label68"));
			r.Click("button109");
			r.Click("button108");
			r.Click("button108");
			Assert.Equal("07:00", r.Text("label68"));
			r.Get<NumericUpDown>("num10").Value = 15;
			r.SetText("textbox11", "Nová");
			r.SetText("textbox12", "Práce");
			r.Click("menu15");
			Assert.False(r.Shown("form5"));
			Assert.Equal(new[] { "Leden 2026.csv", "07:00", "15", "Nová", "Práce" }, ProgramRun.Read("Set.ini"));
			Assert.Equal("17 h  0 m", r.Text("label36"));
			r.Click("menu9");
			Assert.Equal("Nová", r.Text("textbox3"));
			r.Times("08", "00", "16", "00");
			Assert.Equal("01:00", r.Text("label18"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// Únor 2026.csv is deleted, so table4 lists only Leden. Choosing index 1 in combobox9 and
	/// pressing button102 creates the Únor file and appends it to Seznam.csv. The month shown stays
	/// Leden, with the same totals.
	/// </summary>
	[Fact]
	public void SetMonth() {
		ProgramRun.Month(Day1, Day2);
		File.Delete(Path.Combine(ProgramRun.Dir, "Únor 2026.csv"));
		ProgramRun.Run(r => {
			r.Click("menu48");
			Assert.True(r.Shown("form9"));
			Assert.Equal(new[] { "Leden 2026.csv" }, r.Rows("table4"));
			Assert.Equal("Leden ", r.Text("combobox9"));
			Assert.Equal("2026", r.Text("combobox10"));
			r.Get<ComboBox>("combobox9").SelectedIndex = 1;
			r.Click("button102");
			Assert.False(r.Shown("form9"));
			Assert.True(File.Exists(Path.Combine(ProgramRun.Dir, "Únor 2026.csv")));
			Assert.Equal(new[] { "Leden 2026.csv", "Únor 2026.csv" }, ProgramRun.Read("Seznam.csv"));
			Assert.Equal(new[] { "Leden 2026.csv", "Únor 2026.csv" }, r.Get<ComboBox>("combobox14").Items.Cast<string>());
			Assert.Equal("17 h  0 m", r.Text("label36"));
			Assert.Equal("1 h  0 m", r.Text("label37"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// Choosing Únor in combobox14 loads only Day2, giving 9 h, and writes the new month back to
	/// the first line of Set.ini.
	/// </summary>
	[Fact]
	public void SwitchMonth() {
		ProgramRun.Month(Day1);
		ProgramRun.Write("Seznam.csv", "Leden 2026.csv", "Únor 2026.csv");
		ProgramRun.Write("Únor 2026.csv", Day2);
		ProgramRun.Run(r => {
			r.Get<ComboBox>("combobox14").SelectedIndex = 1;
			Assert.Equal(new[] { Day2 }, r.Rows("table2"));
			Assert.Equal("9 h  0 m", r.Text("label36"));
			Assert.Equal("Únor 2026.csv", ProgramRun.Read("Set.ini")[0]);
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// Taking focus clears textbox1 and textbox3 whatever they hold, typed text included. Losing
	/// focus keeps typed text but puts the placeholder back when the box is empty. That is why Jiná
	/// is lost after one more focus round.
	/// </summary>
	[Fact]
	public void TextBoxPlaceholders() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu9");
			r.Raise("textbox1", "OnGotFocus");
			Assert.Equal("", r.Text("textbox1"));
			r.Raise("textbox1", "OnLostFocus");
			Assert.Equal("Popis", r.Text("textbox1"));
			r.Raise("textbox3", "OnGotFocus");
			Assert.Equal("", r.Text("textbox3"));
			r.SetText("textbox3", "Jiná");
			r.Raise("textbox3", "OnLostFocus");
			Assert.Equal("Jiná", r.Text("textbox3"));
			r.Raise("textbox3", "OnGotFocus");
			r.Raise("textbox3", "OnLostFocus");
			Assert.Equal("Název", r.Text("textbox3"));
			Assert.Empty(r.Boxes);
		});
	}

	/// <summary>
	/// An end of 08:00 after a start of 10:00 is rejected with one box text. The labels keep the
	/// 07:30 and -00:30 from the earlier valid times.
	/// </summary>
	[Fact]
	public void EndBeforeStart() {
		ProgramRun.Month();
		ProgramRun.Run(r => {
			r.Click("menu9");
			r.Times("08", "00", "16", "30");
			r.Click("button103");
			Assert.Equal("07:30", r.Text("label17"));
			r.Times("10", "00", "08", "00");
			Assert.Equal(new[] { "Chyba v zadání času" }, r.Boxes);
			Assert.Equal("07:30", r.Text("label17"));
			Assert.Equal("-00:30", r.Text("label18"));
		});
	}

	/// <summary>
	/// Both menu12 and Close only hide form3, since menu7 shows the same instance again afterwards.
	/// menu6 sets quitFlag, empties htControls and disposes form3. After Run returns, mainForm is
	/// disposed too, and Boxes is checked outside the callback.
	/// </summary>
	[Fact]
	public void AboutAndExit() {
		ProgramRun.Month();
		var run = ProgramRun.Run(r => {
			r.Click("menu7");
			Assert.True(r.Shown("form3"));
			Assert.NotNull(r.Get<Dbasic.EnhancedControls.CEnhancedImage>("image2").MyBitmap);
			var about = r.Get<Form>("form3");
			r.Click("menu12");
			Assert.False(about.Visible);
			r.Click("menu7");
			about.Close();
			Assert.False(about.Visible);
			r.Click("menu7");
			Assert.True(about.Visible);
			r.Click("menu6");
			Assert.True(r.Program.quitFlag);
			Assert.Empty(r.Program.htControls);
			Assert.True(about.IsDisposed);
		});
		Assert.True(run.Program.mainForm.IsDisposed);
		Assert.Empty(run.Boxes);
	}
}
