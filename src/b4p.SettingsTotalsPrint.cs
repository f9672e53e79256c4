/*
 * Handlers and subs for a work-hours tracker that keeps five settings lines in Set.ini, loads a
 * semicolon-separated data file into table2, totals its time columns into display strings, and
 * exports the table as an HTML page. Settings readers each reopen Set.ini and skip to their own
 * line; writers always rewrite all five lines from the shared var__main_ fields, so the fields
 * must hold current values before any write. Subs call one another by name through the htSubs
 * delegate table rather than directly. Running totals live in shared fields that the totalling
 * subs add onto, so callers reset them to "0" before recomputing. Every member catches its own
 * exceptions, reports them through ShowError and returns an empty string.
 */
namespace Dbasic
{
	using System;
	using System.IO;
	using System.Text;
	
	using Dbasic;
	using Dbasic.EnhancedControls;
	using Dbasic.BasicStatements;   
	public partial class b4p
	{
		#region User Event Subs
		private string __main_menu15_click()
		{
			string result = "";
			try
			{
				((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
				((del0)htSubs["_" + Other.FixRuntimeControlName("Nacte_Hodin", "main").ToLower(cul)])();
				// These three fields must be filled before the write below, because the writer
				// emits all five settings lines from the fields and would otherwise store stale
				// values.
				var__main_dovolena = __main_num10.Value.ToString(cul);
				var__main_tnazev = __main_textbox11.Text;
				var__main_tpopis = __main_textbox12.Text;
				htStreams.Add("_main_c3",new CStreamWriter(System.IO.Path.Combine(b4pdir, @"Set.ini"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_soubor);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_nastavenia);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_dovolena);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tnazev);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tpopis);
				// Closing flushes the file, and removing the key lets later calls register a new
				// stream under "_main_c3" or "_main_c5" again.
				if(htStreams.Contains("_main_c3")){((IStream)htStreams["_main_c3"]).Close();htStreams.Remove("_main_c3");System.GC.Collect();}
				((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
				((del0)htSubs["_" + Other.FixRuntimeControlName("Data_Tabulka", "main").ToLower(cul)])();
				// The form is closed only after Set.ini is written, so a write error leaves it
				// open when control reaches the catch.
				__main_form5.close();
				((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin1", "main").ToLower(cul)])();
				// A data file shorter than 5 bytes counts as empty and blanks the label; a missing
				// file makes FileInfo.Length throw, which lands in the catch.
				if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_soubor)).Length<5) {
					__main_label36.Text = "";
				} else {
					__main_label36.Text = var__main_value1;
				}
				((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin2", "main").ToLower(cul)])();
				if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_soubor)).Length<5) {
					__main_label37.Text = "";
				} else {
					__main_label37.Text = var__main_value2;
				}
				var__main_nastavenia = __main_label68.Text;
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, "Set.ini"), System.Text.Encoding.UTF8));
				var__main_soubor = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				((del0)htSubs["_" + Other.FixRuntimeControlName("Ulozi_Nazev", "main").ToLower(cul)])();
				// Pocet_Hodin1 and Pocet_Hodin2 add onto these fields instead of starting from
				// zero, so they are reset here or the totals would include earlier runs.
				var__main_value6 = "0";
				var__main_value4 = "0";
				var__main_value7 = "0";
				var__main_value8a = "0";
				var__main_value10a = "0";
				var__main_value4a = "0";
				var__main_value6a = "0";
				((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin1", "main").ToLower(cul)])();
				// Unlike the first pass, the labels are set here whatever the data file size.
				__main_label36.Text = var__main_value1;
				((del0)htSubs["_" + Other.FixRuntimeControlName("Pocet_Hodin2", "main").ToLower(cul)])();
				__main_label37.Text = var__main_value2;
				result = "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_menu15_click");
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Closes the settings form without writing Set.ini, so edits made on it are dropped.
		/// </summary>
		private string __main_menu16_click()
		{
			try
			{
				__main_form5.close();
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_menu16_click");
				return "";
			}
		}
		/// <summary>
		/// Hands the checkbox click to the Click_Click sub through the htSubs table.
		/// </summary>
		private string __main_checkbox4_click()
		{
			try
			{
				((del0)htSubs["_" + Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_checkbox4_click");
				return "";
			}
		}
		/// <summary>
		/// Closes form1 with no other action.
		/// </summary>
		private string __main_menu6_click()
		{
			try
			{
				__main_form1.close();
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_menu6_click");
				return "";
			}
		}
		private string __main_nazev_souboru()
		{
			try
			{
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, @"Set.ini"), System.Text.Encoding.UTF8));
				var__main_soubor = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_nazev_souboru");
				return "";
			}
		}
		/// <summary>
		/// Reloads table2 from the data file named in var__main_soubor, emptying it first so rows
		/// never accumulate across calls.
		/// </summary>
		private string __main_data_tabulka()
		{
			try
			{
				__main_table2.dataTable.Clear();
				__main_table2.dataTable.AcceptChanges();
				// Files under 5 bytes are not loaded, which leaves the table empty; var__main_nic
				// is only set as a marker.
				if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_soubor)).Length<5) {
					var__main_nic = "0";
				} else {
					// Columns are split on ';'; later code reads cells by the column names Celkem,
					// Přesčas, Datum and so on, so the file must provide them.
					__main_table2.LoadCSV(var__main_soubor,';',false,false);
				}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_data_tabulka");
				return "";
			}
		}
		/// <summary>
		/// Sums the "Celkem" column, read as "HH:MM", into var__main_value1 as "&lt;hours&gt; h
		/// &lt;minutes&gt; m". Example: "08:30" and "07:45" give 15 hours and 75 minutes, then "16
		/// h  15 m".
		/// </summary>
		private string __main_pocet_hodin1()
		{
			string result = "";
			string var_vah = "";
			string var_cas1 = "";
			string var_cas2 = "";
			string var_celkem = "";
			string var_poc = "";
			try
			{
				// Last row index; an empty table gives -1, the loop does not run and the result is
				// built from the reset fields.
				var__main_r = (__main_table2.dataTable.DefaultView.Count - 1).ToString(cul);
				{
					var_vah = "0";
				}
				// The double counter drives the loop, while var_vah mirrors it as a string because
				// each GetCell call parses its row index from var_vah.
				double lastRow = var__main_r == "" ? 0 : double.Parse(var__main_r,cul);
				double row = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (row <= lastRow)
				{
					{
						var_cas1 = (string)__main_table2.GetCell("Celkem", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						// Removing three characters from index 2 keeps the hour digits: "08:30"
						// becomes "08". A cell shorter than 5 characters throws here and ends in
						// ShowError.
						var_cas1 = var_cas1.Remove(2, 3);
					}
					{
						var__main_value4 = ((var_cas1 == "" ? 0 : double.Parse(var_cas1,cul)) + (var__main_value4 == "" ? 0 : double.Parse(var__main_value4,cul))).ToString(cul);
					}
					{
						var_cas2 = (string)__main_table2.GetCell("Celkem", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						// Dropping the first three characters keeps the minutes: "08:30" becomes
						// "30".
						var_cas2 = var_cas2.Remove(0, 3);
					}
					{
						var__main_value6 = ((var_cas2 == "" ? 0 : double.Parse(var_cas2,cul)) + (var__main_value6 == "" ? 0 : double.Parse(var__main_value6,cul))).ToString(cul);
					}
					row = row + 1;
					var_vah = row.ToString(cul);
				}
				// Minutes of 60 or more are carried into whole hours. For 75 minutes, value7 =
				// floor(75 / 60) = 1 and value6 = 75 - 60 = 15.
				if ((var__main_value6 == "" ? 0 : double.Parse(var__main_value6,cul)) >= 60)
				{
					{
						var_poc = ((var__main_value6 == "" ? 0 : double.Parse(var__main_value6,cul)) / 60).ToString(cul);
					}
					{
						var__main_value7 = Math.Floor(var_poc == "" ? 0 : double.Parse(var_poc,cul)).ToString(cul);
					}
					{
						var__main_value6 = ((var__main_value6 == "" ? 0 : double.Parse(var__main_value6,cul)) - (var__main_value7 == "" ? 0 : double.Parse(var__main_value7,cul)) * 60).ToString(cul);
					}
				}
				else
				{
					// Below 60 no carry is needed, and value7 keeps whatever it held, normally the
					// "0" set by the caller.
					var__main_value6 = var__main_value6;
				}
				{
					// Total hours are the summed hour parts plus the carried hours.
					var_celkem = ((var__main_value4 == "" ? 0 : double.Parse(var__main_value4,cul)) + (var__main_value7 == "" ? 0 : double.Parse(var__main_value7,cul))).ToString(cul);
				}
				{
					var__main_value1 = var_celkem + " h  " + var__main_value6 + " m";
				}
				result = "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_pocet_hodin1");
				result = "";
			}
			return result;
		}
		/// <summary>
		/// Nets the signed "Přesčas" column into var__main_value2. Cells starting with "-" are
		/// deficits laid out like "-01:20"; other cells are "HH:MM" surpluses. Four passes over the
		/// rows sum positive hours, negative hours, positive minutes and negative minutes
		/// separately, then the result is combined in minutes.
		/// </summary>
		private string __main_pocet_hodin2()
		{
			string result = "";
			string var_vah = "";
			string var_ph1 = "";
			string var_ph2 = "";
			string var_mh1 = "";
			string var_mh2 = "";
			string var_dov1 = "";
			string var_dov2 = "";
			string var_phnoc1 = "";
			string var_phnoc2 = "";
			string var_vysl = "";
			string var_hodin = "";
			string var_minut = "";
			string var_rozd = "";
			try
			{
				var__main_r = (__main_table2.dataTable.DefaultView.Count - 1).ToString(cul);
				{
					var_vah = "0";
				}
				double lastRow = var__main_r == "" ? 0 : double.Parse(var__main_r,cul);
				double plusHoursRow = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (plusHoursRow <= lastRow)
				{
					{
						var_ph1 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						// Only the first character decides the sign. An empty cell makes the [0]
						// index throw, which skips the rest and leaves value2 unchanged.
						var_ph1 = var_ph1[0].ToString(cul);
					}
					if (!LCompareEqual(var_ph1, "-"))
					{
						{
							var_ph2 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
						}
						{
							// Hour digits of a positive cell, as in "02:15" giving "02".
							var_ph2 = var_ph2.Remove(2, 3);
						}
						{
							var__main_value4a = ((var_ph2 == "" ? 0 : double.Parse(var_ph2,cul)) + (var__main_value4a == "" ? 0 : double.Parse(var__main_value4a,cul))).ToString(cul);
						}
					}
					plusHoursRow = plusHoursRow + 1;
					var_vah = plusHoursRow.ToString(cul);
				}
				{
					var_vah = "0";
				}
				double minusHoursRow = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (minusHoursRow <= lastRow)
				{
					{
						var_dov1 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_dov1 = var_dov1[0].ToString(cul);
					}
					if (LCompareEqual(var_dov1, "-"))
					{
						{
							var_dov2 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
						}
						{
							// Characters 1 and 2 are the hour digits after the minus sign:
							// "-01:20" gives "01".
							var_dov2 = var_dov2[1].ToString(cul) + var_dov2[2].ToString(cul);
						}
						{
							var__main_value6a = ((var_dov2 == "" ? 0 : double.Parse(var_dov2,cul)) + (var__main_value6a == "" ? 0 : double.Parse(var__main_value6a,cul))).ToString(cul);
						}
					}
					minusHoursRow = minusHoursRow + 1;
					var_vah = minusHoursRow.ToString(cul);
				}
				{
					var_vah = "0";
				}
				double plusMinutesRow = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (plusMinutesRow <= lastRow)
				{
					{
						var_mh1 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_mh1 = var_mh1[0].ToString(cul);
					}
					if (!LCompareEqual(var_mh1, "-"))
					{
						{
							var_mh2 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
						}
						{
							// Minutes of a positive cell: "02:15" gives "15".
							var_mh2 = var_mh2.Remove(0, 3);
						}
						{
							var__main_value8a = ((var_mh2 == "" ? 0 : double.Parse(var_mh2,cul)) + (var__main_value8a == "" ? 0 : double.Parse(var__main_value8a,cul))).ToString(cul);
						}
					}
					plusMinutesRow = plusMinutesRow + 1;
					var_vah = plusMinutesRow.ToString(cul);
				}
				{
					var_vah = "0";
				}
				double minusMinutesRow = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (minusMinutesRow <= lastRow)
				{
					{
						var_phnoc1 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_phnoc1 = var_phnoc1[0].ToString(cul);
					}
					if (LCompareEqual(var_phnoc1, "-"))
					{
						{
							var_phnoc2 = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
						}
						{
							// Characters 4 and 5 are the minutes of a negative cell: "-01:20"
							// gives "20".
							var_phnoc2 = var_phnoc2[4].ToString(cul) + var_phnoc2[5].ToString(cul);
						}
						{
							var__main_value10a = ((var_phnoc2 == "" ? 0 : double.Parse(var_phnoc2,cul)) + (var__main_value10a == "" ? 0 : double.Parse(var__main_value10a,cul))).ToString(cul);
						}
					}
					minusMinutesRow = minusMinutesRow + 1;
					var_vah = minusMinutesRow.ToString(cul);
				}
				{
					// Hour sums become minutes so all four parts share one unit.
					var__main_value6a = ((var__main_value6a == "" ? 0 : double.Parse(var__main_value6a,cul)) * 60).ToString(cul);
				}
				{
					var__main_value4a = ((var__main_value4a == "" ? 0 : double.Parse(var__main_value4a,cul)) * 60).ToString(cul);
				}
				{
					var__main_value8a = var__main_value8a;
				}
				{
					var__main_value10a = var__main_value10a;
				}
				{
					// Net minutes = positive hours·60 + positive minutes − negative hours·60 −
					// negative minutes. Example: "02:15" and "-01:20" give 120 + 15 − 60 − 20 =
					// 55.
					var__main_valuex = ((var__main_value4a == "" ? 0 : double.Parse(var__main_value4a,cul)) + (var__main_value8a == "" ? 0 : double.Parse(var__main_value8a,cul)) - (var__main_value6a == "" ? 0 : double.Parse(var__main_value6a,cul)) - (var__main_value10a == "" ? 0 : double.Parse(var__main_value10a,cul))).ToString(cul);
				}
				if ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) < 0)
				{
					// Deficits of an hour or more are split with the sign kept on both parts. For
					// -80: |-80 / 60| = 1.33, floored to 1, so hours become "-1".
					if ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) <= -60)
					{
						{
							var_rozd = ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) / 60).ToString(cul);
						}
						{
							var_rozd = Math.Abs(var_rozd == "" ? 0 : double.Parse(var_rozd,cul)).ToString(cul);
						}
						{
							var_hodin = Math.Floor(var_rozd == "" ? 0 : double.Parse(var_rozd,cul)).ToString(cul);
						}
						{
							var_hodin = "-" + var_hodin;
						}
						{
							// Minutes keep the minus sign: -80 - (-1 · 60) = -20, shown as "-1 h
							// -20 m".
							var_minut = ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) - (var_hodin == "" ? 0 : double.Parse(var_hodin,cul)) * 60).ToString(cul);
						}
						{
							var_vysl = var_hodin;
						}
					}
					else
					{
						// Deficits under an hour show as 0 hours with negative minutes, such as "0
						// h  -45 m".
						var_vysl = "0";
						var_minut = var__main_valuex;
					}
				}
				else if ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) >= 60)
				{
					{
						// For 150 net minutes: hours = floor(2.5) = 2 and minutes = 150 - 120 =
						// 30, shown as "2 h  30 m".
						var_rozd = ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) / 60).ToString(cul);
					}
					{
						var_hodin = Math.Floor(var_rozd == "" ? 0 : double.Parse(var_rozd,cul)).ToString(cul);
					}
					{
						var_minut = ((var__main_valuex == "" ? 0 : double.Parse(var__main_valuex,cul)) - (var_hodin == "" ? 0 : double.Parse(var_hodin,cul)) * 60).ToString(cul);
					}
					{
						var_vysl = var_hodin;
					}
				}
				else
				{
					// A net result from 0 to 59 is shown entirely as minutes.
					var_vysl = "0";
					var_minut = var__main_valuex;
				}
				{
					var__main_value2 = var_vysl + " h  " + var_minut + " m";
				}
				result = "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_pocet_hodin2");
				result = "";
			}
			return result;
		}
		private string __main_nacte_hodin()
		{
			try
			{
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, @"Set.ini"), System.Text.Encoding.UTF8));
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				var__main_nastavenia = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_nacte_hodin");
				return "";
			}
		}
		private string __main_nacte_dov()
		{
			try
			{
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, @"Set.ini"), System.Text.Encoding.UTF8));
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				var__main_dovolena = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_nacte_dov");
				return "";
			}
		}
		private string __main_nacte_nazev()
		{
			try
			{
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, @"Set.ini"), System.Text.Encoding.UTF8));
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				var__main_tnazev = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_nacte_nazev");
				return "";
			}
		}
		private string __main_nacte_popis()
		{
			try
			{
				htStreams.Add("_main_c5",new CStreamReader(System.IO.Path.Combine(b4pdir, @"Set.ini"), System.Text.Encoding.UTF8));
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine();
				var__main_tpopis = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine() ?? "@eof@";
				if(htStreams.Contains("_main_c5")){((IStream)htStreams["_main_c5"]).Close();htStreams.Remove("_main_c5");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_nacte_popis");
				return "";
			}
		}
		private string __main_ulozi_nazev()
		{
			try
			{
				htStreams.Add("_main_c3",new CStreamWriter(System.IO.Path.Combine(b4pdir, @"Set.ini"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_soubor);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_nastavenia);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_dovolena);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tnazev);
				((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_tpopis);
				if(htStreams.Contains("_main_c3")){((IStream)htStreams["_main_c3"]).Close();htStreams.Remove("_main_c3");System.GC.Collect();}
				return "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_ulozi_nazev");
				return "";
			}
		}
		/// <summary>
		/// Exports table2 to print.htm as an HTML table of eleven columns, one row per table row,
		/// with a closing CELKEM row. That row uses var__main_value1 and var__main_value2 as last
		/// computed, because this handler reloads the table but does not rerun the totals.
		/// </summary>
		private string __main_menu23_click()
		{
			string result = "";
			string var_datum = "";
			string var_den = "";
			string var_od = "";
			string var_do = "";
			string var_pauza = "";
			string var_nazev = "";
			string var_popis = "";
			string var_celkem = "";
			string var_presc = "";
			string var_diety = "";
			string var_noc = "";
			string var_vah = "";
			try
			{
				((del0)htSubs["_" + Other.FixRuntimeControlName("Nazev_Souboru", "main").ToLower(cul)])();
				((del0)htSubs["_" + Other.FixRuntimeControlName("Data_Tabulka", "main").ToLower(cul)])();
				// print.htm in b4pdir is overwritten on each export.
				htStreams.Add("_main_c2",new CStreamWriter(System.IO.Path.Combine(b4pdir, @"print.htm"), false, System.Text.Encoding.UTF8));
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<table>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<td><b>Datum</b>&nbsp; &nbsp;</td> <td><b>Den</b>&nbsp; &nbsp;</td> <td><b>Od</b>&nbsp; &nbsp;</td> <td><b>Do</b>&nbsp; &nbsp;</td> <td><b>Pauza</b>&nbsp; &nbsp;</td> <td><b>Název</b>&nbsp; &nbsp;</td> <td><b>Popis</b>&nbsp; &nbsp;</td> <td><b>Celkem</b>&nbsp; &nbsp;</td> <td><b>Přesčas</b>&nbsp; &nbsp;</td> <td><b>Diety</b>&nbsp; &nbsp;</td> <td><b>Noční</b>&nbsp; &nbsp;</td>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
				// Same row walk as the totals: indexes run from 0 to DefaultView.Count - 1, so an
				// empty table writes only the header and CELKEM rows.
				var__main_r = (__main_table2.dataTable.DefaultView.Count - 1).ToString(cul);
				{
					var_vah = "0";
				}
				double lastRow = var__main_r == "" ? 0 : double.Parse(var__main_r,cul);
				double row = var_vah == "" ? 0 : double.Parse(var_vah,cul);
				while (row <= lastRow)
				{
					{
						// Each cell is read by column name; a name missing from the loaded file
						// makes GetCell fail and sends control to the catch.
						var_datum = (string)__main_table2.GetCell("Datum", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_den = (string)__main_table2.GetCell("Den", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_od = (string)__main_table2.GetCell("Od", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_do = (string)__main_table2.GetCell("Do", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_pauza = (string)__main_table2.GetCell("Pauza", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_nazev = (string)__main_table2.GetCell("Název", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_popis = (string)__main_table2.GetCell("Popis", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_celkem = (string)__main_table2.GetCell("Celkem", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_presc = (string)__main_table2.GetCell("Přesčas", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_diety = (string)__main_table2.GetCell("Diety", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					{
						var_noc = (string)__main_table2.GetCell("Noční", (int)(var_vah == "" ? 0 : double.Parse(var_vah,cul)), true);
					}
					((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
					((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<td>" + var_datum + "&nbsp; &nbsp;</td> <td>" + var_den + "&nbsp; &nbsp;</td> <td>" + var_od + "&nbsp; &nbsp;</td> <td>" + var_do + "&nbsp; &nbsp;</td> <td>" + var_pauza + "&nbsp; &nbsp;</td> <td>" + var_nazev + "&nbsp; &nbsp;</td> <td>" + var_popis + "&nbsp; &nbsp;</td> <td>" + var_celkem + "&nbsp; &nbsp;</td> <td>" + var_presc + "&nbsp; &nbsp;</td> <td>" + var_diety + "&nbsp; &nbsp;</td> <td>" + var_noc + "&nbsp; &nbsp;</td>");
					((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
					row = row + 1;
					var_vah = row.ToString(cul);
				}
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<tr>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("<td> <b>CELKEM:</b> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td><b> " + var__main_value1 + "</b>&nbsp; &nbsp; </td> <td><b> " + var__main_value2 + "</b>&nbsp; &nbsp; </td> <td> </td>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("</tr>");
				((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine("</table>");
				// Closing flushes the HTML to disk; if an exception occurs earlier, control skips
				// this close and the stream stays registered under "_main_c2".
				if(htStreams.Contains("_main_c2")){((IStream)htStreams["_main_c2"]).Close();htStreams.Remove("_main_c2");System.GC.Collect();}
				result = "";
			}
			catch(Exception e)
			{
				ShowError(e, "_main_menu23_click");
				result = "";
			}
			return result;
		}
		#endregion
	}
}
