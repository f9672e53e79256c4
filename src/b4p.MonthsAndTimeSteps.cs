/*
 * Event handlers on the main form for a set of month CSV files and two time counters. Month files
 * are named as month text, then year, then ".csv", and Seznam.csv in b4pdir lists them one per
 * line; table4 and combobox14 are filled from that list, and form9 is the dialog for adding a
 * month. Handlers run other subs by name through htSubs and share fields such as var__main_soubor,
 * which menu39 and menu48 read right after running Nazev_Souboru. Whenever the current file
 * changes or a row is deleted, the same seven var__main_value fields are zeroed before
 * Pocet_Hodin1 and Pocet_Hodin2 refill labels 36 and 37. The remaining buttons step label67 or
 * label68 up or down by one hour or one minute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using Microsoft.WindowsCE.Forms;
using Dbasic;
using Dbasic.EnhancedControls;

namespace Dbasic {
public partial class b4p {
/// <summary>
/// Deletes the row under table2's current cell, writes table2 back to the current file and
/// refreshes the totals.
/// </summary>
private string __main_menu39_click() {
try {
var__main_vyber = __main_table2.CurrentCell.RowNumber.ToString(cul);
// The row number goes through a string and back, the pattern used throughout here, where an empty
// string reads as 0. Deleting through DefaultView marks the row deleted, and AcceptChanges then
// removes it from the table before the save.
__main_table2.dataTable.DefaultView[(int)(Decimal.Parse(var__main_vyber == "" ? "0" : var__main_vyber, cul))].Delete();
__main_table2.dataTable.AcceptChanges();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru","main").ToLower(cul)]).Invoke();
// Nazev_Souboru runs just before this because SaveCSV writes to var__main_soubor, with ';' as the
// separator.
__main_table2.SaveCSV(var__main_soubor, ';', false);
((del0)htSubs["_" + Other.FixRuntimeControlName("Data_Tabulka","main").ToLower(cul)]).Invoke();
// Reset to "0" before Pocet_Hodin1 and Pocet_Hodin2 run, as in every handler here that refreshes
// labels 36 and 37.
var__main_value6 = "0";
var__main_value4 = "0";
var__main_value7 = "0";
var__main_value8a = "0";
var__main_value10a = "0";
var__main_value4a = "0";
var__main_value6a = "0";
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin1","main").ToLower(cul)]).Invoke();
__main_label36.Text = var__main_value1;
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin2","main").ToLower(cul)]).Invoke();
__main_label37.Text = var__main_value2;
return "";
}
catch(Exception e) {ShowError(e, "_main_menu39_click");
 return "";
}
}

/// <summary>
/// Opens form9 with its month and year boxes preset from the current file name.
/// </summary>
private string __main_menu48_click() {
string var_yearStart = "";
string var_year = "";
try {
__main_form9.show();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru","main").ToLower(cul)]).Invoke();
// The name is split as month text, four year characters and ".csv". Cutting the last 8 characters
// leaves the month, and cutting the last 4 leaves month plus year. For "Mar2024.csv" (length 11),
// m is 3, so mesic2 is "Mar", and r is 7, so rok2 is "Mar2024".
var__main_m = var__main_soubor.Length.ToString(cul);
var__main_m = (Decimal.Parse(var__main_m == "" ? "0" : var__main_m, cul) - 8M).ToString(cul);
var__main_r = var__main_soubor.Length.ToString(cul);
var__main_r = (Decimal.Parse(var__main_r == "" ? "0" : var__main_r, cul) - 4M).ToString(cul);
var__main_mesic2 = var__main_soubor.Remove((int)(Decimal.Parse(var__main_m == "" ? "0" : var__main_m, cul)), 8);
var__main_rok2 = var__main_soubor.Remove((int)(Decimal.Parse(var__main_r == "" ? "0" : var__main_r, cul)), 4);
// The year is the last four characters of rok2. yearStart = 7 - 4 = 3, and removing the first 3
// characters leaves "2024". A name shorter than 8 characters makes Remove throw, and the catch
// reports it through ShowError.
var_yearStart = var__main_rok2.Length.ToString(cul);
var_yearStart = (Decimal.Parse(var_yearStart == "" ? "0" : var_yearStart, cul) - 4M).ToString(cul);
var_year = var__main_rok2.Remove(0, (int)(Decimal.Parse(var_yearStart == "" ? "0" : var_yearStart, cul)));
__main_combobox10.Text = var_year;
__main_combobox9.Text = var__main_mesic2;
return "";
}
catch(Exception e) {ShowError(e, "_main_menu48_click");
 return "";
}
}

/// <summary>
/// Closes form9 and changes nothing else.
/// </summary>
private string __main_menu49_click() {
try {
__main_form9.close();
return "";
}
catch(Exception e) {ShowError(e, "_main_menu49_click");
 return "";
}
}

/// <summary>
/// Same as menu49.
/// </summary>
private string __main_menu50_click() {
try {
__main_form9.close();
return "";
}
catch(Exception e) {ShowError(e, "_main_menu50_click");
 return "";
}
}

/// <summary>
/// Reloads the month list in table4 from Seznam.csv each time form9 is shown.
/// </summary>
private string __main_form9_show() {
try {
// Cleared first, so a file that is not loaded leaves table4 empty rather than holding the previous
// list.
__main_table4.dataTable.Clear();
__main_table4.dataTable.AcceptChanges();
// A Seznam.csv under 5 bytes counts as empty and is not loaded; that branch only sets
// var__main_nic. A missing file makes FileInfo.Length throw, and the error goes to ShowError.
if ((new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, "Seznam.csv"))).Length < 5M) {
var__main_nic = "0";
}
else {
 __main_table4.LoadCSV("Seznam.csv", ';', false, false);
}
return "";
}
catch(Exception e) {ShowError(e, "_main_form9_show");
 return "";
}
}

/// <summary>
/// Switches the current file to the entry picked in combobox14, read from the box's Text.
/// Nazev_Souboru and the Nacte_ subs run before var__main_soubor is replaced. Ulozi_Nazev and
/// Data_Tabulka run after it is replaced. All of them share that field, so this order matters.
/// </summary>
private string __main_combobox14_selectionchanged( string var_index,  string var_value) {
try {
((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Hodin","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Nazev","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Popis","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Dov","main").ToLower(cul)]).Invoke();
var__main_soubor = __main_combobox14.Text;
((del0)htSubs["_" + Other.FixRuntimeControlName("Ulozi_Nazev","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Data_Tabulka","main").ToLower(cul)]).Invoke();
var__main_value6 = "0";
var__main_value4 = "0";
var__main_value7 = "0";
var__main_value8a = "0";
var__main_value10a = "0";
var__main_value4a = "0";
var__main_value6a = "0";
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin1","main").ToLower(cul)]).Invoke();
__main_label36.Text = var__main_value1;
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin2","main").ToLower(cul)]).Invoke();
__main_label37.Text = var__main_value2;
return "";
}
catch(Exception e) {ShowError(e, "_main_combobox14_selectionchanged");
 return "";
}
}

/// <summary>
/// Creates the month file chosen in form9 if needed, adds it to Seznam.csv and refills table4 and
/// combobox14 from that list.
/// </summary>
private string __main_button102_click() {
string var_row = "";
decimal lastRow = 0;
decimal row = 0;
try {
var__main_mesic = __main_combobox9.Text;
var__main_rok = __main_combobox10.Text;
// For month "Mar" and year "2024" this gives "Mar2024.csv", the shape that menu48 splits apart.
var__main_nazev = var__main_mesic + var__main_rok + ".csv";
((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Hodin","main").ToLower(cul)]).Invoke();
// Opening a CStreamWriter with append false creates the file. An existing file is not opened, so
// its contents stay.
if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_nazev))) {
var__main_nic = "0";
}
else {
 htStreams.Add("_main_c2", new CStreamWriter(System.IO.Path.Combine(b4pdir, var__main_nazev), false, Encoding.UTF8));
}
// Closing at once leaves just an empty file. Removing the entry frees the "_main_c2" key for the
// next call.
if (htStreams.Contains("_main_c2")) {
((IStream) htStreams["_main_c2"]).Close();
htStreams.Remove("_main_c2");
GC.Collect();
}
((del0)htSubs["_" + Other.FixRuntimeControlName("Ulozi_Nazev","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru","main").ToLower(cul)]).Invoke();
((del0)htSubs["_" + Other.FixRuntimeControlName("Data_Tabulka","main").ToLower(cul)]).Invoke();
// Seznam.csv is opened for append and gets the name on its own line. This runs even when the month
// file already existed, so choosing an existing month again adds a duplicate line and then a
// duplicate combobox entry.
htStreams.Add("_main_c3", new CStreamWriter(System.IO.Path.Combine(b4pdir, "Seznam.csv"), true, Encoding.UTF8));
((StreamWriter) htStreams["_main_c3"]).WriteLine(var__main_nazev);
if (htStreams.Contains("_main_c3")) {
((IStream) htStreams["_main_c3"]).Close();
htStreams.Remove("_main_c3");
GC.Collect();
}
__main_form9.close();
__main_table4.dataTable.Clear();
__main_table4.dataTable.AcceptChanges();
if ((new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, "Seznam.csv"))).Length < 5M) {
var__main_nic = "0";
}
else {
 __main_table4.LoadCSV("Seznam.csv", ';', false, false);
}
// Rows 0 through Count-1 of table4's view are copied from column "Seznam". An empty list gives a
// last row of -1, so the loop adds nothing.
__main_combobox14.Items.Clear();
var__main_r = (__main_table4.dataTable.DefaultView.Count - 1M).ToString(cul);
var_row = "0";
lastRow = Decimal.Parse(var__main_r == "" ? "0" : var__main_r, cul);
row = Decimal.Parse(var_row == "" ? "0" : var_row, cul);
while (row <= lastRow) {
var__main_seznam = (string)__main_table4.GetCell("Seznam", (int)(Decimal.Parse(var_row == "" ? "0" : var_row, cul)), true);
__main_combobox14.Items.Add(var__main_seznam);
row = row + 1;
var_row = row.ToString(cul);
}
var__main_value6 = "0";
var__main_value4 = "0";
var__main_value7 = "0";
var__main_value8a = "0";
var__main_value10a = "0";
var__main_value4a = "0";
var__main_value6a = "0";
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin1","main").ToLower(cul)]).Invoke();
__main_label36.Text = var__main_value1;
((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin2","main").ToLower(cul)]).Invoke();
__main_label37.Text = var__main_value2;
return "";
}
catch(Exception e) {ShowError(e, "_main_button102_click");
 return "";
}
}

/// <summary>
/// Adds one hour to label67 and runs Click_Click. Nothing happens at all, not even Click_Click,
/// while button69 shows "00:00".
/// </summary>
private string __main_button103_click() {
string var_time = "";
string var_step = "";
try {
if (__main_button69.Text != "00:00") {
var_time = Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("01:00", timeFormat).ToString(cul);
// Both times become tick counts through Other.DateTimeParse. They are summed as doubles, rebuilt
// with new DateTime(long) and formatted with timeFormat. With an hours-and-minutes format, 07:30
// becomes 08:30.
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) + double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label67.Text = var_time;
((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click","main").ToLower(cul)]).Invoke();
}
return "";
}
catch(Exception e) {ShowError(e, "_main_button103_click");
 return "";
}
}

/// <summary>
/// Subtracts one hour from label67 with a floor of "00:00", then always runs Click_Click.
/// </summary>
private string __main_button105_click() {
string var_ticks = "";
string var_time = "";
string var_step = "";
try {
var_ticks = Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
// Anything under one hour is set straight to "00:00". This way the subtraction never hands new
// DateTime a negative tick count, which would throw.
if (double.Parse(var_ticks == "" ? "0" : var_ticks, cul) < Other.DateTimeParse("01:00", timeFormat)) {
__main_label67.Text = "00:00";
}
else if (__main_label67.Text == "00:00") {
__main_label67.Text = "00:00";
}
else {
 var_time = Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("01:00", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) - double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label67.Text = var_time;
}
((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click","main").ToLower(cul)]).Invoke();
return "";
}
catch(Exception e) {ShowError(e, "_main_button105_click");
 return "";
}
}

/// <summary>
/// Same as button103, but the step is one minute.
/// </summary>
private string __main_button104_click() {
string var_time = "";
string var_step = "";
try {
if (__main_button69.Text != "00:00") {
var_time = Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("00:01", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) + double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label67.Text = var_time;
((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click","main").ToLower(cul)]).Invoke();
}
return "";
}
catch(Exception e) {ShowError(e, "_main_button104_click");
 return "";
}
}

/// <summary>
/// Subtracts one minute from label67 unless it already reads "00:00", then always runs Click_Click.
/// </summary>
private string __main_button106_click() {
string var_time = "";
string var_step = "";
try {
// At "00:00" the label stays as it is rather than stepping below zero.
if (__main_label67.Text == "00:00") {
__main_label67.Text = "00:00";
}
else {
 var_time = Other.DateTimeParse(__main_label67.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("00:01", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) - double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label67.Text = var_time;
}
((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click","main").ToLower(cul)]).Invoke();
return "";
}
catch(Exception e) {ShowError(e, "_main_button106_click");
 return "";
}
}

/// <summary>
/// Label68 counterparts of the label67 steps: 107 and 108 add and subtract an hour, 109 and 110 a
/// minute. They have no button69 guard and do not run Click_Click.
/// </summary>
private string __main_button107_click() {
string var_time = "";
string var_step = "";
try {
var_time = Other.DateTimeParse(__main_label68.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("01:00", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) + double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label68.Text = var_time;
return "";
}
catch(Exception e) {ShowError(e, "_main_button107_click");
 return "";
}
}

private string __main_button108_click() {
string var_ticks = "";
string var_time = "";
string var_step = "";
try {
var_ticks = Other.DateTimeParse(__main_label68.Text, timeFormat).ToString(cul);
// Same floor as button105: anything under one hour becomes "00:00".
if (double.Parse(var_ticks == "" ? "0" : var_ticks, cul) < Other.DateTimeParse("01:00", timeFormat)) {
__main_label68.Text = "00:00";
}
else if (__main_label68.Text == "00:00") {
__main_label68.Text = "00:00";
}
else {
 var_time = Other.DateTimeParse(__main_label68.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("01:00", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) - double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label68.Text = var_time;
}
return "";
}
catch(Exception e) {ShowError(e, "_main_button108_click");
 return "";
}
}

/// <summary>
/// Adds one minute to label68 with the same tick arithmetic as button107.
/// </summary>
private string __main_button109_click() {
string var_time = "";
string var_step = "";
try {
var_time = Other.DateTimeParse(__main_label68.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("00:01", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) + double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label68.Text = var_time;
return "";
}
catch(Exception e) {ShowError(e, "_main_button109_click");
 return "";
}
}

/// <summary>
/// Subtracts one minute from label68. A label already at "00:00" is left there.
/// </summary>
private string __main_button110_click() {
string var_time = "";
string var_step = "";
try {
if (__main_label68.Text == "00:00") {
__main_label68.Text = "00:00";
}
else {
 var_time = Other.DateTimeParse(__main_label68.Text, timeFormat).ToString(cul);
var_step = Other.DateTimeParse("00:01", timeFormat).ToString(cul);
var_time = new DateTime((long)(double.Parse(var_time == "" ? "0" : var_time, cul) - double.Parse(var_step == "" ? "0" : var_step, cul))).ToString(timeFormat, cul);
__main_label68.Text = var_time;
}
return "";
}
catch(Exception e) {ShowError(e, "_main_button110_click");
 return "";
}
}
}
}
