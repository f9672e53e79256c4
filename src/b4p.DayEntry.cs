/*
 * Prepares and saves one day's entry in a work-hours log. The menu handlers set up the entry form
 * for each kind of day and fill its text fields. __main_click_click turns the start, end and pause
 * controls into a total and an overtime value, and __main_menu10_click saves the entry either to
 * the selected table row or as a new line in the log file. Times pass between steps as strings:
 * Other.DateTimeParse reads "HH:mm" text, ParseNumber turns its output into a number, and new
 * DateTime(long) takes that number as ticks before the result is formatted back to "HH:mm". Helper
 * routines are called by name through htSubs, and state is shared through the var__main_* fields.
 */
namespace Dbasic
{
	using Dbasic;
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;

	public partial class b4p
	{
/// <summary>
/// Computes the worked total into label17 and the overtime into label18. Times become numbers so
/// they can be added and subtracted, and each result is formatted with timeFormat, so only its hour
/// and minute are kept.
/// </summary>
private string __main_click_click()
{
// Nacte_Hodin runs before var__main_nastavenia is read further down.
try {
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Hodin", "main").ToLower(cul)])();
// HH gives a 24-hour clock.
timeFormat = "HH:mm";
// A checked checkbox10 means the shift crosses midnight, so the end time is earlier on the clock
// than the start.
if (__main_checkbox10.Checked) {
var__main_cas1 = this.Other.DateTimeParse(__main_button41.Text, timeFormat).ToString(cul);
// pocatecni cas az do konce dne
var__main_dvacetctyri = this.Other.DateTimeParse("23:59", timeFormat).ToString(cul);
// po pulnoci dojde k posunu, proto se pricita 1 minuta
var__main_jedna = this.Other.DateTimeParse("00:01", timeFormat).ToString(cul);
var__main_cas2 = this.Other.DateTimeParse(__main_button69.Text, timeFormat).ToString(cul);
// End of day minus start, plus the one minute, plus end. For example, start 22:00 and end 06:00
// give 01:59 + 00:01 + 06:00 = 08:00.
var__main_celkhod = new DateTime((long)(ParseNumber(var__main_dvacetctyri) - ParseNumber(var__main_cas1) + ParseNumber(var__main_jedna) + ParseNumber(var__main_cas2))).ToString(timeFormat, cul);
// odecteni pauzy
var__main_prestavka = this.Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
// celkhod is now "HH:mm" text, so it is parsed again before the pause is subtracted. A pause
// longer than the total gives negative ticks, which the DateTime constructor rejects, and the
// catch block reports it.
var__main_celkhod = this.Other.DateTimeParse(var__main_celkhod, timeFormat).ToString(cul);
// With the 22:00 to 06:00 shift and a 00:30 pause, this gives 07:30.
var__main_celkhod = new DateTime((long)(ParseNumber(var__main_celkhod) - ParseNumber(var__main_prestavka))).ToString(timeFormat, cul);
}
else {
var__main_cas1 = this.Other.DateTimeParse(__main_button41.Text, timeFormat).ToString(cul);
var__main_cas2 = this.Other.DateTimeParse(__main_button69.Text, timeFormat).ToString(cul);
// On a single day the end must not be earlier than the start. An equal start and end gives a total
// of 00:00.
if (ParseNumber(var__main_cas2) < ParseNumber(var__main_cas1)) {
MessageBox.Show("Chyba v zadání času", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
// The labels keep the totals of the last valid times.
return "";
}
else {
var__main_celkhod = new DateTime((long)(ParseNumber(var__main_cas2) - ParseNumber(var__main_cas1))).ToString(timeFormat, cul);
}
var__main_prestavka = this.Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
var__main_celkhod = this.Other.DateTimeParse(var__main_celkhod, timeFormat).ToString(cul);
var__main_celkhod = new DateTime((long)(ParseNumber(var__main_celkhod) - ParseNumber(var__main_prestavka))).ToString(timeFormat, cul);
}
__main_label17.Text = var__main_celkhod;
// An unchecked checkbox4 means overtime is measured against the daily hours in
// var__main_nastavenia. When it is checked, the whole total counts as overtime.
if (!__main_checkbox4.Checked) {
var__main_celkhod5 = this.Other.DateTimeParse(var__main_celkhod, timeFormat).ToString(cul);
var__main_hodin5 = this.Other.DateTimeParse(var__main_nastavenia, timeFormat).ToString(cul);
// The difference is always taken larger minus smaller, so the ticks stay non-negative. A shortfall
// gets its minus sign as text instead.
if (ParseNumber(var__main_celkhod5) < ParseNumber(var__main_hodin5)) {
// A day with no hours shows 00:00 overtime rather than the whole daily quota as a shortfall.
if (LCompareEqual(var__main_celkhod, "00:00")) {
var__main_prescas = "00:00";
}
else {
var__main_prescas = new DateTime((long)(ParseNumber(var__main_hodin5) - ParseNumber(var__main_celkhod5))).ToString(timeFormat, cul);
// For example, 08:00 of daily hours against 07:30 worked shows "-00:30". Against 09:15 worked, the
// else branch below gives "01:15".
var__main_prescas = "-" + var__main_prescas;
}
}
else if (LCompareEqual(var__main_celkhod, "00:00")) {
var__main_prescas = "00:00";
}
else {
var__main_prescas = new DateTime((long)(ParseNumber(var__main_celkhod5) - ParseNumber(var__main_hodin5))).ToString(timeFormat, cul);
}
}
else {
var__main_celkhod5 = this.Other.DateTimeParse(var__main_celkhod, timeFormat).ToString(cul);
var__main_hodin5 = this.Other.DateTimeParse(var__main_nastavenia, timeFormat).ToString(cul);
if (LCompareEqual(var__main_celkhod, "00:00")) {
var__main_prescas = "00:00";
}
else {
// The ticks of the total are formatted back unchanged, so the overtime equals the total.
var__main_prescas = new DateTime((long)ParseNumber(var__main_celkhod5)).ToString(timeFormat, cul);
}
}
__main_label18.Text = var__main_prescas;
return "";
}
catch (Exception exception)
{
// Every handler in this file reports the failure with its own name and still returns an empty
// string.
ShowError(exception, "_main_click_click");
return "";
}
}

private string __main_menu7_click()
{

try {
// 'nastaveni
__main_form3.show();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu7_click");
return "";
}
}

/// <summary>
/// Opens the entry form for an ordinary working day. The name and description come from the loaded
/// defaults, checkbox4 is cleared so that overtime is measured against the daily hours, and all
/// time controls are shown.
/// </summary>
private string __main_menu9_click()
{
try {
//'zaznam
__main_form2.show();
__main_calendar1.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vynulovani_Hodnot", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Nazev", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Popis", "main").ToLower(cul)])();
__main_textbox3.Text = var__main_tnazev;
__main_textbox1.Text = var__main_tpopis;
__main_checkbox4.Checked = false;
__main_checkbox4.Visible = false;
__main_checkbox10.Visible = true;
__main_button100.Visible = true;
__main_calendar1.Enabled = true;
__main_button41.Visible = true;
__main_button69.Visible = true;
__main_label67.Visible = true;
__main_combobox13.Visible = true;
__main_button104.Visible = true;
__main_button105.Visible = true;
__main_button106.Visible = true;
__main_button103.Visible = true;
__main_label6.Visible = true;
__main_label7.Visible = true;
__main_label8.Visible = true;
__main_label53.Visible = true;
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu9_click");
return "";
}
}

/// <summary>
/// Opens the entry form with the "Svátek" texts. It checks checkbox4 so that all hours count as
/// overtime, and it hides the night-shift option.
/// </summary>
private string __main_menu30_click()
{
try {
//' svatek
__main_form2.show();
__main_calendar1.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vynulovani_Hodnot", "main").ToLower(cul)])();
__main_textbox3.Text = "Svátek";
__main_textbox1.Text = "Svátek";
__main_checkbox4.Checked = true;
__main_checkbox4.Visible = false;
__main_checkbox10.Visible = false;
__main_button100.Visible = false;
__main_calendar1.Enabled = true;
__main_button41.Visible = true;
__main_button69.Visible = true;
__main_label67.Visible = true;
__main_combobox13.Visible = true;
__main_button104.Visible = true;
__main_button105.Visible = true;
__main_button106.Visible = true;
__main_button103.Visible = true;
__main_label6.Visible = true;
__main_label7.Visible = true;
__main_label8.Visible = true;
__main_label53.Visible = true;
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu30_click");
return "";
}
}

/// <summary>
/// Opens the entry form with the "Dovolená" texts and hides the time controls. It then takes one
/// day off var__main_dovolena and writes the settings back.
/// </summary>
private string __main_menu31_click()
{
try {
//' dovolena
__main_form2.show();
__main_calendar1.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vynulovani_Hodnot", "main").ToLower(cul)])();
__main_textbox3.Text = "Dovolená";
__main_textbox1.Text = "Dovolená";
__main_checkbox4.Checked = true;
__main_checkbox4.Visible = false;
__main_checkbox10.Visible = false;
__main_button100.Visible = false;
__main_button41.Visible = false;
__main_button69.Visible = false;
__main_calendar1.Enabled = true;
__main_label67.Visible = false;
__main_button104.Visible = false;
__main_button105.Visible = false;
__main_button106.Visible = false;
__main_button103.Visible = false;
__main_combobox13.Visible = false;
__main_label6.Visible = false;
__main_label7.Visible = false;
__main_label8.Visible = false;
__main_label53.Visible = false;
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Hodin", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Dov", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Nazev", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Popis", "main").ToLower(cul)])();

// For example, "20" becomes "19". An empty value is parsed as 0 and becomes "-1".
var__main_dovolena = (ParseNumber(var__main_dovolena) - 1).ToString(cul);
// The file is opened with append set to false, so Set.ini is rewritten. Its five lines always come
// in this order: file name, daily hours, days left, default name, default description.
htStreams.Add("_main_c3", new CStreamWriter(Path.Combine(b4pdir, "Set.ini"), false, Encoding.UTF8));
((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_soubor);
((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_nastavenia);
((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_dovolena);
((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tnazev);
((StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tpopis);

if (htStreams.Contains("_main_c3")) {
((IStream)htStreams["_main_c3"]).Close();
// Removing the entry frees the "_main_c3" key for the next Add.
htStreams.Remove("_main_c3");
System.GC.Collect();
}
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu31_click");
return "";
}
}

/// <summary>
/// Opens the entry form with the "Víkend" texts and checks checkbox4, so all hours count as
/// overtime. Unlike the "Svátek" and "Dovolená" handlers, it leaves the visibility of checkbox10 as
/// it was.
/// </summary>
private string __main_menu33_click()
{
try {
//'vikend
__main_form2.show();
__main_calendar1.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vynulovani_Hodnot", "main").ToLower(cul)])();
__main_textbox3.Text = "Víkend";
__main_textbox1.Text = "Víkend";

__main_checkbox4.Checked = true;
__main_checkbox4.Visible = false;
__main_button100.Visible = false;
__main_calendar1.Enabled = true;

__main_button41.Visible = true;
__main_button69.Visible = true;
__main_label67.Visible = true;
__main_combobox13.Visible = true;
__main_button104.Visible = true;
__main_button105.Visible = true;
__main_button106.Visible = true;
__main_button103.Visible = true;
__main_label6.Visible = true;
__main_label7.Visible = true;
__main_label8.Visible = true;
__main_label53.Visible = true;
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu33_click");
return "";
}
}

/// <summary>
/// Opens the entry form with the "Náhradní volno" texts and hides the time controls. It sets the
/// labels directly instead of recalculating.
/// </summary>
private string __main_menu42_click()
{
try {
//'nahradni volno
__main_form2.show();
__main_calendar1.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vynulovani_Hodnot", "main").ToLower(cul)])();
__main_textbox3.Text = "NV";
__main_textbox1.Text = "Náhradní volno";

__main_checkbox4.Checked = true;
__main_checkbox4.Visible = false;
__main_checkbox10.Visible = false;
__main_button100.Visible = false;
__main_button41.Visible = false;
__main_button69.Visible = false;
__main_label67.Visible = false;
__main_combobox13.Visible = false;
__main_button104.Visible = false;
__main_button105.Visible = false;
__main_button106.Visible = false;
__main_button103.Visible = false;
__main_label6.Visible = false;
__main_label7.Visible = false;
__main_label8.Visible = false;
__main_label53.Visible = false;
__main_calendar1.Enabled = true;

((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Hodin", "main").ToLower(cul)])();
var__main_nvhod = "00:00";
var__main_nvhod = this.Other.DateTimeParse(var__main_nvhod, timeFormat).ToString(cul);
var__main_nvpres = this.Other.DateTimeParse(var__main_nastavenia, timeFormat).ToString(cul);
// The overtime is the full daily quota shown as a shortfall. For example, with 08:00 of daily
// hours, label18 shows "-08:00" and label17 shows "00:00".
var__main_prescas = new DateTime((long)ParseNumber(var__main_nvpres)).ToString(timeFormat, cul);
var__main_celkhod = new DateTime((long)ParseNumber(var__main_nvhod)).ToString(timeFormat, cul);
__main_label18.Text = "-" + var__main_prescas;
__main_label17.Text = var__main_celkhod;
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu42_click");
return "";
}
}

/// <summary>
/// Fills the settings form from the same stored values that __main_menu31_click writes to Set.ini.
/// </summary>
private string __main_menu8_click()
{
try {
__main_form5.show();
__main_label68.Focus();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Hodin", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Dov", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Nazev", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nacte_Popis", "main").ToLower(cul)])();
__main_label68.Text = var__main_nastavenia;
// An empty value for the days left is parsed as 0.
__main_num10.Value = (int)ParseNumber(var__main_dovolena);
__main_textbox11.Text = var__main_tnazev;
__main_textbox12.Text = var__main_tpopis;
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu8_click");
return "";
}
}

/// <summary>
/// Saves the entry shown on form2 and refreshes the totals on form1.
/// </summary>
private string __main_menu10_click()
{
try {
//'data do tabulky
dateFormat = "dd/MM/yyyy";
var__main_kalendar = __main_calendar1.Value.ToString(dateFormat, cul);
var__main_prestavka = __main_label67.Text;
var__main_zakazka = __main_textbox3.Text;
var__main_popis = __main_textbox1.Text;
var__main_celk = __main_label17.Text;
var__main_pres = __main_label18.Text;

var__main_diety = __main_combobox13.Text;

if (!__main_checkbox4.Checked) {
var__main_priznak = "NE";
}
else {
var__main_priznak = "ANO";
}
if (__main_checkbox10.Checked) {
var__main_priznak2 = "ANO";
}
else {
var__main_priznak2 = "NE";
}
var__main_d = this.Other.DateTimeParse(var__main_kalendar, dateFormat).ToString(cul);
dateFormat = "dddd";
// The day name comes from the culture in cul. If it matches none of the seven names below,
// var__main_preklad keeps whatever it held before.
var__main_den = new DateTime((long)ParseNumber(var__main_d)).ToString(dateFormat, cul);
if (LCompareEqual(var__main_den, "Monday")) {
var__main_preklad = "pondělí";
}
if (LCompareEqual(var__main_den, "Tuesday")) {
var__main_preklad = "úterý";
}
if (LCompareEqual(var__main_den, "Wednesday")) {
var__main_preklad = "středa";
}
if (LCompareEqual(var__main_den, "Thursday")) {
var__main_preklad = "čtvrtek";
}
if (LCompareEqual(var__main_den, "Friday")) {
var__main_preklad = "pátek";
}
if (LCompareEqual(var__main_den, "Saturday")) {
var__main_preklad = "sobota";
}
if (LCompareEqual(var__main_den, "Sunday")) {
var__main_preklad = "neděle";
}
// var__main_volba holding "volba" selects edit mode: the selected row of table2 is overwritten and
// the whole table is saved. Otherwise a new line is appended to the file.
if (LCompareEqual(var__main_volba, "volba")) {
var__main_vyber = __main_table2.CurrentCell.RowNumber.ToString(cul);
__main_table2.SetCell("Datum", (int)ParseNumber(var__main_vyber), var__main_kalendar);
__main_table2.SetCell("Den", (int)ParseNumber(var__main_vyber), var__main_preklad);
var__main_do2 = var__main_dohod + ":" + var__main_domin;
__main_table2.SetCell("Do", (int)ParseNumber(var__main_vyber), var__main_do2);
var__main_od2 = var__main_odhod + ":" + var__main_odmin;
__main_table2.SetCell("Od", (int)ParseNumber(var__main_vyber), var__main_od2);
__main_table2.SetCell("Pauza", (int)ParseNumber(var__main_vyber), var__main_prestavka);
__main_table2.SetCell("Název", (int)ParseNumber(var__main_vyber), var__main_zakazka);
__main_table2.SetCell("Popis", (int)ParseNumber(var__main_vyber), var__main_popis);
__main_table2.SetCell("Celkem", (int)ParseNumber(var__main_vyber), var__main_celk);
__main_table2.SetCell("Přesčas", (int)ParseNumber(var__main_vyber), var__main_pres);
__main_table2.SetCell("Diety", (int)ParseNumber(var__main_vyber), var__main_diety);
__main_table2.SetCell("Noční", (int)ParseNumber(var__main_vyber), var__main_priznak2);
__main_table2.SetCell("A", (int)ParseNumber(var__main_vyber), var__main_priznak);
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
// Saves the whole table with ';' as the separator, so this entry reaches the file.
__main_table2.SaveCSV(var__main_soubor, ';', false);
// Clearing the mode makes the next save append again.
var__main_volba = "";
}
else {
// Append is true here. Each entry is one ';'-separated line in the same column order as the table:
// date, day, from, to, pause, name, description, total, overtime, allowance, night flag, checkbox4
// flag.
htStreams.Add("_main_c2", new CStreamWriter(Path.Combine(b4pdir, var__main_soubor), true, Encoding.UTF8));
((StreamWriter)htStreams["_main_c2"]).WriteLine(var__main_kalendar + ";" + var__main_preklad + ";" + var__main_odhod + ":" + var__main_odmin + ";" + var__main_dohod + ":" + var__main_domin + ";" + var__main_prestavka + ";" + var__main_zakazka + ";" + var__main_popis + ";" + var__main_celk + ";" + var__main_pres + ";" + var__main_diety + ";" + var__main_priznak2 + ";" + var__main_priznak);
if (htStreams.Contains("_main_c2")) {
((IStream)htStreams["_main_c2"]).Close();
htStreams.Remove("_main_c2");
// Removing the entry frees the "_main_c2" key for the next Add.
System.GC.Collect();
}
}
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Data_Tabulka", "main").ToLower(cul)])();
__main_form1.show();
// These seven counters are set to "0" before Pocet_Hodin1 and Pocet_Hodin2 run.
var__main_value6 = "0";
var__main_value4 = "0";
var__main_value7 = "0";
var__main_value8a = "0";
var__main_value10a = "0";
var__main_value4a = "0";
var__main_value6a = "0";
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Pocet_Hodin1", "main").ToLower(cul)])();
__main_label36.Text = var__main_value1;
((del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Pocet_Hodin2", "main").ToLower(cul)])();
__main_label37.Text = var__main_value2;
__main_form2.close();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu10_click");
return "";
}
}

/// <summary>
/// Closes the entry form without saving. Clearing var__main_volba also makes the next save append a
/// new line instead of overwriting the selected row.
/// </summary>
private string __main_menu11_click()
{
try {
__main_form2.close();
var__main_volba = "";
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu11_click");
return "";
}
}

private string __main_menu12_click()
{
try {
__main_form3.close();
return "";
}
catch (Exception exception)
{
ShowError(exception, "_main_menu12_click");
return "";
}
}

/// <summary>
/// An empty string counts as 0. Any other text that does not parse under cul throws, and the
/// calling handler's catch block reports the error.
/// </summary>
private double ParseNumber(string value)
{
return value == "" ? 0d : double.Parse(value, cul);
}

}}
