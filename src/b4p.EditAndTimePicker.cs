/*
 * Handles editing one work record on a Windows CE form and choosing its start and end times on a
 * separate button-grid time picker. menu24 copies the selected row of table2 into the form2
 * controls, and button100 opens form2 with reset values instead. button41 and button69 open form7,
 * where each grid button writes its caption into one of four text boxes. menu34 joins those boxes
 * into HH:MM times and recalculates through click_click, while menu35 closes form7 without copying
 * anything back. The handlers share state only through the var__main_* fields and the controls,
 * and each one reports exceptions through ShowError under its own name and returns "".
 */
using System;
using Microsoft.WindowsCE.Forms;
using System.Windows.Forms;

namespace Dbasic
{
	public partial class b4p
	{
		/// <summary>
		/// Fills form2 from the currently selected row of table2. It reads every column by name for
		/// that one row index and splits the "Od" and "Do" times into the picker text boxes. It
		/// turns the "A" and "Noční" flags into checkboxes, shows the editing controls, sets the
		/// calendar date and finally calls click_click.
		/// </summary>
		private string __main_menu24_click()
		{
			try
			{

				// form2.Show
				__main_form2.show();

				// Calendar1.SetFocus
				__main_calendar1.Focus();
				// Sets up the calendar's day picker before any date is assigned. vynulovani_hodnot
				// repeats the same two assignments, so both ways into form2 configure it.
				__main_calendar1.m_dayPicker.dow = "PUSCPSN";
				__main_calendar1.m_dayPicker.firstDay = 1;

				// The row number is turned into a culture-formatted string, then parsed back with
				// the same culture for each GetCell call below, so formatting and parsing always
				// agree.
				var__main_vyber = __main_table2.CurrentCell.RowNumber.ToString(cul);
				// An empty row string maps to row 0; otherwise the text is parsed as a double and
				// cast to int, so "3" gives row 3.
				var__main_kalendar = (string) __main_table2.GetCell("Datum", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_preklad = (string) __main_table2.GetCell("Den", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);

				// od1 = .Table2.GetCellByName("Od", .Table2.CurrentRow)
				var__main_od1 = (string) __main_table2.GetCell("Od", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				// Remove(2, 3) keeps only the first two characters, so "07:30" gives the hour
				// "07". A cell shorter than five characters makes Remove throw, which ends in the
				// catch block.
				var__main_odhod = var__main_od1.Remove(2, 3);
				// Remove(0, 3) drops the hour and colon, so "07:30" gives "30". This relies on a
				// fixed two-digit hour.
				var__main_odmin = var__main_od1.Remove(0, 3);
				
				// do1 = .Table2.GetCellByName("Do", .Table2.CurrentRow)
				var__main_do1 = (string) __main_table2.GetCell("Do", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				// The end time is split the same way as the start time, so "16:45" gives "16" and
				// "45".
				var__main_dohod = var__main_do1.Remove(2, 3);
				var__main_domin = var__main_do1.Remove(0, 3);
				
				// The remaining columns are read from the same row index. Each cell is cast
				// directly to string, so a cell holding another type throws into the catch block.
				var__main_prestavka = (string) __main_table2.GetCell("Pauza", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_zakazka = (string) __main_table2.GetCell("Název", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_popis = (string) __main_table2.GetCell("Popis", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_celk = (string) __main_table2.GetCell("Celkem", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_pres = (string) __main_table2.GetCell("Přesčas", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_diety = (string) __main_table2.GetCell("Diety", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_priznak2 = (string) __main_table2.GetCell("Noční", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				var__main_priznak = (string) __main_table2.GetCell("A", (int) ( (var__main_vyber == "") ? 0 : double.Parse(var__main_vyber, cul)), true);
				// The order and description go into the two text boxes, the break into label67 and
				// the allowance value into combobox13's text.
				__main_textbox3.Text = var__main_zakazka;
				__main_textbox1.Text = var__main_popis;
				__main_label67.Text = var__main_prestavka;
				__main_combobox13.Text = var__main_diety;
				// The full HH:MM strings become the captions of the two buttons that open the time
				// picker.
				__main_button41.Text = var__main_od1;
				__main_button69.Text = var__main_do1;
				// Seeds the picker text boxes with the row's parts: textbox6 is the start hour,
				// textbox7 the start minute, textbox8 the end hour and textbox9 the end minute.
				// menu34 reads them back in this same mapping.
				__main_textbox6.Text = var__main_odhod;
				__main_textbox7.Text = var__main_odmin;
				__main_textbox8.Text = var__main_dohod;
				__main_textbox9.Text = var__main_domin;

				// Only a value that LCompareEqual finds equal to "ANO" ticks the box. Any other
				// value, including an empty cell, leaves it clear.
				if (LCompareEqual(var__main_priznak, "ANO"))
				{
					__main_checkbox4.Checked = true;
				}
				else
				{
					__main_checkbox4.Checked = false;
				}
				// The "Noční" column drives checkbox10 under the same "ANO" rule.
				if (LCompareEqual(var__main_priznak2, "ANO"))
				{
					__main_checkbox10.Checked = true;
				}
				else
				{
					__main_checkbox10.Checked = false;
				}

				// Editing an existing row leaves the calendar enabled and checkbox4 visible.
				// button100 disables the first and hides the second for a new entry.
				__main_checkbox4.Visible = true;
				__main_button100.Visible = true;
				__main_calendar1.Enabled = true;
				__main_button41.Visible = true;
				__main_button69.Visible = true;
				__main_label67.Visible = true;
				__main_combobox13.Visible = true;
				__main_label6.Visible = true;
				__main_label7.Visible = true;
				__main_label8.Visible = true;
				__main_label53.Visible = true;
				// The "Datum" cell is day first, as menu10 writes it.
				dateFormat = "dd/MM/yyyy";
				// dateFormat is a shared field, so this assignment also affects any later code
				// that reads it. The parse result goes to the single-argument DateTime
				// constructor, so it is used as a tick count.
				__main_calendar1.Value = new DateTime(Other.DateTimeParse(var__main_kalendar, dateFormat));
				// volba is set before click_click runs, so the recalculation can tell it was
				// reached from this edit path.
				var__main_volba = "volba";
				// click_click runs last so that it sees every control already holding the loaded
				// row.
				__main_click_click();
				return "";
			}
			catch (Exception __exception)
			{

				// Any failure above, such as a bad row index, a short time string or an unparsable
				// date, is reported here. The controls assigned before the failure keep their new
				// values.
				ShowError(__exception, "_main_menu24_click");
				return "";
			}
		}
		
		// Button41.Click
		private string __main_button41_click()
		{
			try
			{
				// Opens the time picker form. Nothing is copied into it here; its text boxes
				// already hold whatever menu24, vynulovani_hodnot or earlier picks left in them.
				__main_form7.show();
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button41_click");
				return "";
			}
		}
		
		// Number picker Hod - ŘÁDEK 1
		private string __main_button14_click()
		{
			try
			{
				// Each start-hour grid button copies its own caption into textbox6. The chosen
				// value is therefore exactly the caption text, and a later press simply overwrites
				// an earlier one.
				__main_textbox6.Text = __main_button14.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button14_click");
				return "";
			}
		}
		
		private string __main_button15_click()
		{
			try
			{
				// Same pattern: the caption becomes the start hour in textbox6.
				__main_textbox6.Text = __main_button15.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button15_click");
				return "";
			}
		}
		
		private string __main_button16_click()
		{
			try
			{
				__main_textbox6.Text = __main_button16.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button16_click");
				return "";
			}
		}
		
		private string __main_button17_click()
		{
			try
			{
				__main_textbox6.Text = __main_button17.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button17_click");
				return "";
			}
		}
		
		private string __main_button18_click()
		{
			try
			{
				__main_textbox6.Text = __main_button18.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button18_click");
				return "";
			}
		}
		
		// Number picker Hod - ŘÁDEK 2
		private string __main_button21_click()
		{
			try
			{
				__main_textbox6.Text = __main_button21.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button21_click");
				return "";
			}
		}
		
		private string __main_button22_click()
		{
			try
			{
				__main_textbox6.Text = __main_button22.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button22_click");
				return "";
			}
		}
		
		private string __main_button23_click()
		{
			try
			{
				__main_textbox6.Text = __main_button23.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button23_click");
				return "";
			}
		}
		
		private string __main_button24_click()
		{
			try
			{
				__main_textbox6.Text = __main_button24.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button24_click");
				return "";
			}
		}
		
		private string __main_button25_click()
		{
			try
			{
				__main_textbox6.Text = __main_button25.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button25_click");
				return "";
			}
		}
		
		// Number picker Hod - ŘÁDEK 3
		private string __main_button27_click()
		{
			try
			{
				__main_textbox6.Text = __main_button27.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button27_click");
				return "";
			}
		}
		
		private string __main_button28_click()
		{
			try
			{
				__main_textbox6.Text = __main_button28.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button28_click");
				return "";
			}
		}
		
		private string __main_button29_click()
		{
			try
			{
				__main_textbox6.Text = __main_button29.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button29_click");
				return "";
			}
		}
		
		private string __main_button30_click()
		{
			try
			{
				__main_textbox6.Text = __main_button30.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button30_click");
				return "";
			}
		}
		
		private string __main_button31_click()
		{
			try
			{
				__main_textbox6.Text = __main_button31.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button31_click");
				return "";
			}
		}
		
		// Number picker Hod - ŘÁDEK 4
		private string __main_button33_click()
		{
			try
			{
				__main_textbox6.Text = __main_button33.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button33_click");
				return "";
			}
		}
		
		private string __main_button34_click()
		{
			try
			{
				__main_textbox6.Text = __main_button34.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button34_click");
				return "";
			}
		}
		
		private string __main_button35_click()
		{
			try
			{
				__main_textbox6.Text = __main_button35.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button35_click");
				return "";
			}
		}
		
		private string __main_button36_click()
		{
			try
			{
				__main_textbox6.Text = __main_button36.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button36_click");
				return "";
			}
		}
		
		private string __main_button37_click()
		{
			try
			{
				__main_textbox6.Text = __main_button37.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button37_click");
				return "";
			}
		}
		
		// Number picker Hod - ŘÁDEK 5
		private string __main_button19_click()
		{
			try
			{
				// Last row of start-hour buttons, still writing to textbox6.
				__main_textbox6.Text = __main_button19.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button19_click");
				return "";
			}
		}
		
		private string __main_button20_click()
		{
			try
			{
				__main_textbox6.Text = __main_button20.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button20_click");
				return "";
			}
		}
		
		private string __main_button26_click()
		{
			try
			{
				__main_textbox6.Text = __main_button26.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button26_click");
				return "";
			}
		}
		
		private string __main_button32_click()
		{
			try
			{
				__main_textbox6.Text = __main_button32.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button32_click");
				return "";
			}
		}
		
		private string __main_button38_click()
		{
			try
			{
				__main_textbox6.Text = __main_button38.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button38_click");
				return "";
			}
		}
		
		// Number picker Min - ŘÁDEK 1
		private string __main_button44_click()
		{
			try
			{
				// Despite the "Min" heading, these buttons write to textbox8, which menu34 reads
				// as the end hour (dohod).
				__main_textbox8.Text = __main_button44.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button44_click");
				return "";
			}
		}
		
		private string __main_button45_click()
		{
			try
			{
				__main_textbox8.Text = __main_button45.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button45_click");
				return "";
			}
		}
		
		private string __main_button46_click()
		{
			try
			{
				__main_textbox8.Text = __main_button46.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button46_click");
				return "";
			}
		}
		
		private string __main_button47_click()
		{
			try
			{
				__main_textbox8.Text = __main_button47.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button47_click");
				return "";
			}
		}
		
		private string __main_button48_click()
		{
			try
			{
				__main_textbox8.Text = __main_button48.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button48_click");
				return "";
			}
		}
		
		private string __main_button49_click()
		{
			try
			{
				__main_textbox8.Text = __main_button49.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button49_click");
				return "";
			}
		}
		
		private string __main_button50_click()
		{
			try
			{
				__main_textbox8.Text = __main_button50.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button50_click");
				return "";
			}
		}
		
		private string __main_button51_click()
		{
			try
			{
				__main_textbox8.Text = __main_button51.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button51_click");
				return "";
			}
		}
		
		// Number picker Min - ŘÁDEK 2
		private string __main_button52_click()
		{
			try
			{
				// Second row of buttons that set the end hour in textbox8.
				__main_textbox8.Text = __main_button52.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button52_click");
				return "";
			}
		}
		
		private string __main_button53_click()
		{
			try
			{
				__main_textbox8.Text = __main_button53.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button53_click");
				return "";
			}
		}
		
		private string __main_button54_click()
		{
			try
			{
				__main_textbox8.Text = __main_button54.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button54_click");
				return "";
			}
		}
		
		private string __main_button55_click()
		{
			try
			{
				__main_textbox8.Text = __main_button55.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button55_click");
				return "";
			}
		}
		
		private string __main_button56_click()
		{
			try
			{
				__main_textbox8.Text = __main_button56.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button56_click");
				return "";
			}
		}
		
		private string __main_button57_click()
		{
			try
			{
				__main_textbox8.Text = __main_button57.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button57_click");
				return "";
			}
		}
		
		private string __main_button58_click()
		{
			try
			{
				__main_textbox8.Text = __main_button58.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button58_click");
				return "";
			}
		}
		
		private string __main_button59_click()
		{
			try
			{
				__main_textbox8.Text = __main_button59.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button59_click");
				return "";
			}
		}
		
		// Number picker Min - ŘÁDEK 3
		private string __main_button60_click()
		{
			try
			{
				// Third row of end-hour buttons. Their captions land unchanged in textbox8.
				__main_textbox8.Text = __main_button60.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button60_click");
				return "";
			}
		}
		
		private string __main_button61_click()
		{
			try
			{
				__main_textbox8.Text = __main_button61.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button61_click");
				return "";
			}
		}
		
		private string __main_button62_click()
		{
			try
			{
				__main_textbox8.Text = __main_button62.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button62_click");
				return "";
			}
		}
		
		private string __main_button63_click()
		{
			try
			{
				__main_textbox8.Text = __main_button63.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button63_click");
				return "";
			}
		}
		
		private string __main_button64_click()
		{
			try
			{
				__main_textbox8.Text = __main_button64.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button64_click");
				return "";
			}
		}
		
		private string __main_button65_click()
		{
			try
			{
				__main_textbox8.Text = __main_button65.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button65_click");
				return "";
			}
		}
		
		private string __main_button66_click()
		{
			try
			{
				__main_textbox8.Text = __main_button66.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button66_click");
				return "";
			}
		}
		
		private string __main_button67_click()
		{
			try
			{
				__main_textbox8.Text = __main_button67.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button67_click");
				return "";
			}
		}
		
		private string __main_button68_click()
		{
			try
			{
				__main_textbox8.Text = __main_button68.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button68_click");
				return "";
			}
		}
		
		// Number picker Min 1 - ŘÁDEK 1
		private string __main_button86_click()
		{
			try
			{
				// These buttons write to textbox7, which menu34 reads as the start minute (odmin).
				__main_textbox7.Text = __main_button86.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button86_click");
				return "";
			}
		}
		
		private string __main_button87_click()
		{
			try
			{
				__main_textbox7.Text = __main_button87.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button87_click");
				return "";
			}
		}
		
		private string __main_button88_click()
		{
			try
			{
				__main_textbox7.Text = __main_button88.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button88_click");
				return "";
			}
		}
		
		private string __main_button89_click()
		{
			try
			{
				__main_textbox7.Text = __main_button89.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button89_click");
				return "";
			}
		}
		
		private string __main_button90_click()
		{
			try
			{
				__main_textbox7.Text = __main_button90.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button90_click");
				return "";
			}
		}
		
		// Number picker Min 1 - ŘÁDEK 2
		private string __main_button91_click()
		{
			try
			{
				// Second row of start-minute buttons for textbox7.
				__main_textbox7.Text = __main_button91.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button91_click");
				return "";
			}
		}
		
		private string __main_button92_click()
		{
			try
			{
				__main_textbox7.Text = __main_button92.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button92_click");
				return "";
			}
		}
		
		private string __main_button93_click()
		{
			try
			{
				__main_textbox7.Text = __main_button93.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button93_click");
				return "";
			}
		}
		
		private string __main_button94_click()
		{
			try
			{
				__main_textbox7.Text = __main_button94.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button94_click");
				return "";
			}
		}
		
		private string __main_button95_click()
		{
			try
			{
				__main_textbox7.Text = __main_button95.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button95_click");
				return "";
			}
		}
		
		// Number picker Min 1 - ŘÁDEK 3
		private string __main_button96_click()
		{
			try
			{
				// Third row of start-minute buttons for textbox7.
				__main_textbox7.Text = __main_button96.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button96_click");
				return "";
			}
		}
		
		private string __main_button99_click()
		{
			try
			{
				__main_textbox7.Text = __main_button99.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button99_click");
				return "";
			}
		}
		
		// Number picker Min1 - ŘÁDEK 1
		private string __main_button72_click()
		{
			try
			{
				// These buttons write to textbox9, which menu34 reads as the end minute (domin).
				__main_textbox9.Text = __main_button72.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button72_click");
				return "";
			}
		}
		
		private string __main_button73_click()
		{
			try
			{
				__main_textbox9.Text = __main_button73.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button73_click");
				return "";
			}
		}
		
		private string __main_button74_click()
		{
			try
			{
				__main_textbox9.Text = __main_button74.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button74_click");
				return "";
			}
		}
		
		private string __main_button75_click()
		{
			try
			{
				__main_textbox9.Text = __main_button75.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button75_click");
				return "";
			}
		}
		
		private string __main_button76_click()
		{
			try
			{
				__main_textbox9.Text = __main_button76.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button76_click");
				return "";
			}
		}
		
		// Number picker Min1 - ŘÁDEK 2
		private string __main_button77_click()
		{
			try
			{
				// Second row of end-minute buttons for textbox9.
				__main_textbox9.Text = __main_button77.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button77_click");
				return "";
			}
		}
		
		private string __main_button78_click()
		{
			try
			{
				__main_textbox9.Text = __main_button78.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button78_click");
				return "";
			}
		}
		
		private string __main_button79_click()
		{
			try
			{
				__main_textbox9.Text = __main_button79.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button79_click");
				return "";
			}
		}
		
		private string __main_button82_click()
		{
			try
			{
				__main_textbox9.Text = __main_button82.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button82_click");
				return "";
			}
		}
		
		private string __main_button83_click()
		{
			try
			{
				__main_textbox9.Text = __main_button83.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button83_click");
				return "";
			}
		}
		
		// Number picker Min1 - ŘÁDEK 3
		private string __main_button97_click()
		{
			try
			{
				// Third row of end-minute buttons for textbox9.
				__main_textbox9.Text = __main_button97.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button97_click");
				return "";
			}
		}
		
		private string __main_button98_click()
		{
			try
			{
				__main_textbox9.Text = __main_button98.Text;
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button98_click");
				return "";
			}
		}
		
		// Number picker Potvrzeni vyberu
		private string __main_menu34_click()
		{
			try
			{
				// Confirms the picker by copying the four text boxes into the shared hour and
				// minute fields. This replaces the values that menu24 or vynulovani_hodnot put
				// there.
				var__main_odhod = __main_textbox6.Text;
				var__main_odmin = __main_textbox7.Text;
				var__main_dohod = __main_textbox8.Text;
				var__main_domin = __main_textbox9.Text;
				// The parts are joined with a colon and no padding, so "07" and "30" give "07:30".
				// The text boxes must already hold two-digit parts for the result to match the
				// HH:MM form that menu24 splits.
				var__main_cas1 = var__main_odhod + ":" + var__main_odmin;
				var__main_cas2 = var__main_dohod + ":" + var__main_domin;
				__main_button41.Text = var__main_cas1;
				__main_button69.Text = var__main_cas2;
				// The test reads button69 after it was just assigned, so it checks the newly
				// confirmed end time. For example, "00" and "00" give "00:00", and no
				// recalculation follows.
				if (LCompareEqual(__main_button69.Text, "00:00"))
				{
					// An end time of 00:00 only sets nic to "0".
					var__main_nic = "0";
				}
				else
				{
					// Any other end time triggers click_click with the new times already on both
					// buttons and in the shared fields.
					__main_click_click();
				}
				// form7 closes on both branches, but an exception earlier leaves it open.
				__main_form7.close();
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_menu34_click");
				return "";
			}
		}
		
		// Number picker Storno
		private string __main_menu35_click()
		{
			try
			{
				// Cancel closes the picker without copying the text boxes. The buttons and shared
				// fields keep their previous times, but the text boxes still hold the picked
				// digits, and the next confirm will use them.
				__main_form7.close();
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_menu35_click");
				return "";
			}
		}
		
		// Button69.Click
		private string __main_button69_click()
		{
			try
			{
				// Opens the same picker as button41, so one form7 edits both the start and the end
				// time.
				__main_form7.show();
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_button69_click");
				return "";
			}
		}
		
		/// <summary>
		/// Puts form2 back to an empty record. Every time becomes 00:00 or "00" in both the
		/// controls and the shared fields, so a confirm without picks produces "00:00" and menu34
		/// skips the recalculation.
		/// </summary>
		private string __main_vynulovani_hodnot()
		{
			try
			{
				__main_calendar1.m_dayPicker.dow = "PUSCPSN";
				__main_calendar1.m_dayPicker.firstDay = 1;
				// label67 and combobox13 get their default texts "00:00" and "NE".
				__main_label67.Text = "00:00";
				__main_combobox13.Text = "NE";
				__main_button41.Text = "00:00";
				__main_button69.Text = "00:00";
				// The picker text boxes are reset together with the shared fields below, so a
				// later confirm and any code reading the fields agree.
				__main_textbox6.Text = "00";
				__main_textbox7.Text = "00";
				__main_textbox8.Text = "00";
				__main_textbox9.Text = "00";
				__main_checkbox10.Checked = false;
				// This makes checkbox10 visible, and button100 then hides it again. The order of
				// those two calls decides the final state.
				__main_checkbox10.Visible = true;
				var__main_odhod = "00";
				var__main_odmin = "00";
				var__main_dohod = "00";
				var__main_domin = "00";
				return "";
			}
			catch (Exception __exception)
			{

				ShowError(__exception, "_main_vynulovani_hodnot");
				return "";
			}
		}
		
		// Button100.Click
		private string __main_button100_click()
		{
			try
			{
				// Creates a new entry. menu10_click runs first, then form2 is shown and reset, and
				// the name and description are loaded before tnazev and tpopis are copied into the
				// text boxes.
				__main_menu10_click();
				// form2.Show
				__main_form2.show();
				// Vynulovani_hodnot
				__main_vynulovani_hodnot();
				// Nacte_Nazev
				__main_nacte_nazev();
				// Nacte_Popis
				__main_nacte_popis();
				// Calendar1.Enabled = 0
				__main_calendar1.Enabled = false;
				// TextBox3.Text = tnazev
				__main_textbox3.Text = var__main_tnazev;
				// TextBox1.Text = tpopis
				__main_textbox1.Text = var__main_tpopis;
				// checkbox4 is ticked while hidden, so a new entry always carries the flag.
				// checkbox10 is hidden only after vynulovani_hodnot made it visible.
				__main_checkbox4.Visible = false;
				__main_checkbox4.Checked = true;
				__main_checkbox10.Visible = false;
				__main_button41.Visible = true;
				__main_button69.Visible = true;
				__main_label67.Visible = true;
				__main_combobox13.Visible = true;
				__main_label6.Visible = true;
				__main_label7.Visible = true;
				__main_label8.Visible = true;
				__main_label53.Visible = true;
				// The recalculation runs on the reset 00:00 times and the loaded name and
				// description. The calendar stays disabled, unlike in the menu24 edit path.
				__main_click_click();
				return "";
			}
			catch (Exception __exception)
			{

				// A failure in any call above is reported under this handler's name. Whatever
				// steps had already finished keep their effect.
				ShowError(__exception, "_main_button100_click");
				return "";
			}
		}
	}
}
