namespace Telnorel {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data;
	using System.IO;
	using System.Threading;

	using Telnorel;
	using Telnorel.EnhancedControls;

	public partial class b4p {
        private string __ordine_btnchange_click() {
			try {
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_btnchange_click");
				return String.Empty;
			}
		}
		private string __ordine_btnfilter_click() {
			string var__ordine_expr = String.Empty;

			int localErr = 0;
			try {
				if (err__ordine_btnfilter_click > 0) {
					// This is the re-entry after a caught exception. The saved local is restored,
					// the error flag is cleared and the handler ends quietly without calling
					// ShowError.
					var__ordine_expr = localVars[1-1];
					if (err__ordine_btnfilter_click == 1) {
						err__ordine_btnfilter_click = 0;
						return String.Empty;
					}
				}

				// From here on, an exception takes the resume path in the catch block instead of
				// reaching ShowError.
				localErr = 1;
					
				var__ordine_expr = ((Control)__ordine_txtfilter).Text;
				// Spaces are stripped only to test for blank input. The filter itself uses the
				// text box contents unchanged, spaces included.
				var__ordine_expr = var__ordine_expr.Replace(" ", "");
				if (LCompareEqual(var__ordine_expr, "")) {
					return String.Empty;
				}
				// Nothing is loaded yet when the view is empty and the table has no columns, so
				// there is no column to filter on.
				if (__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
					if (((System.Data.DataColumnCollection)__ordine_table1.dataTable.Columns).Count.ToString(cul) == "0") {
						return String.Empty;
					}
				}
				// An empty filter clears RowFilter and shows every row again.
				if (((Control)__ordine_txtfilter).Text == "") {
					((System.Data.DataView)((System.Data.DataTable)__ordine_table1.dataTable).DefaultView).RowFilter = "";
				} else if (__ordine_chklike.Checked.ToString(cul).ToLower(cul) == "true") {
					((System.Data.DataView)((System.Data.DataTable)__ordine_table1.dataTable).DefaultView).RowFilter = ((string)(__ordine_cmbcolumns.Items[(int)(double)((ListControl)__ordine_cmbcolumns).SelectedIndex]).ToString()) + " = '" + ((Control)__ordine_txtfilter).Text.Replace("'", "''") + "'";
				} else {
					((System.Data.DataView)((System.Data.DataTable)__ordine_table1.dataTable).DefaultView).RowFilter = ((string)(__ordine_cmbcolumns.Items[(int)(double)((ListControl)__ordine_cmbcolumns).SelectedIndex]).ToString()) + " LIKE '*" + ((Control)__ordine_txtfilter).Text.Replace("'", "''") + "*'";
				}
				return String.Empty;
				
			} catch(Exception ex){
				// The locals are saved and the flag is set before this method calls itself. On
				// that second call the early return runs, so the recursion stops after one level.
				if (localErr > 0) {
					lastError = ex;
					err__ordine_btnfilter_click = localErr;
					this.localVars = new string[1] {var__ordine_expr};
					return __ordine_btnfilter_click();
				}		
				ShowError(ex, "__ordine_btnfilter_click");
				return String.Empty;
			}
		}
		private string __stampao_pausa() {
			try {
				// The selected pause entry is parsed as a number of milliseconds. It goes through
				// double so that decimal text is accepted, then is truncated to int.
				Thread.Sleep((int)double.Parse(((string)(__stampao_interpause.Items[(int)(double)((ListControl)__stampao_interpause).SelectedIndex]).ToString()), cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_pausa");
				return String.Empty;
			}
		}
		private string __ordine_barcode_keypress(string var__ordine_key) {
			try {
				// An empty barcode field never triggers a search.
				if (((Control)__ordine_barcode).Text == "") {
					return String.Empty;
				}
				// Character 13 is Enter, the key that ends a barcode scan or a typed code. Only
				// Enter triggers the search. Other keys just edit the field.
				if (LCompareEqual(var__ordine_key, ((char)13).ToString(cul))) {
					__ordine_cercabarcode();
					Application.DoEvents();
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_barcode_keypress");
				return String.Empty;
			}
		}
		private string __ordine_ordine_click() {
			try {
				((Control)__ordine_panel2).Visible = bool.Parse("true".ToLower(cul));
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_ordine_click");
				return String.Empty;
			}
		}
		private string __main_ordini_show() {
			try {
				__main_caricaini();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_ordini_show");
				return String.Empty;
			}
		}
		private string __stampa_stop_click() {
			try {
				// Nothing is closed, and no sound or label change happens, if the port is already
				// closed or the label already reads "Disconnesso".
				if (__stampa_serial.PortOpen.ToString(cul).ToLower(cul) == "false") {return String.Empty;}
				if (__stampa_label2.Text == "Disconnesso") {return String.Empty;}
				__stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
				this.Other.Sound(Path.Combine(b4pdir, @"\windows\infend.wav"));
				__stampa_label2.Text = "Disconnesso";
				__stampa_label2.BackColor = Color.FromArgb(255, 0, 0);
				Application.DoEvents();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampa_stop_click");
				return String.Empty;
			}
		}
		private string __stampao_col60_click() {
			try {
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_col60_click");
				return String.Empty;
			}
		}
		private string __articoli_esci_click() {
			try {
				// AcceptChanges after Clear leaves the table with no rows pending deletion when
				// the form closes.
				__articoli_table1.dataTable.Clear();
				__articoli_table1.dataTable.AcceptChanges();
				__articoli_articoform.close();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__articoli_esci_click");
				return String.Empty;
			}
		}
		private string __ordine_trovato_click() {
			try {
				__ordine_descrizione.ForeColor = Color.FromArgb(0, 0, 0);
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				// With an empty view there is no current row to read, so the fields are left
				// unchanged.
				if (__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
					return String.Empty;
				}
				((Control)__ordine_panel3).Visible = bool.Parse("false".ToLower(cul));
				((Control)__ordine_barcode).Text = (string)__ordine_table1.GetCell("Barcode", (int)(double)__ordine_table1.CurrentCell.RowNumber, true);
				// Quantity defaults to 1 for a found item, and the note field gets focus next.
				__ordine_descrizione.Text = (string)__ordine_table1.GetCell("Descrizione", (int)(double)__ordine_table1.CurrentCell.RowNumber, true);
				((Control)__ordine_note).Text = "";
				((Control)__ordine_quantita).Text = "1";
				((Control)__ordine_note).Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_trovato_click");
				return String.Empty;
			}
		}
		private string __main_button2_click() {
			try {
				// The previous FormLib instance is taken out of the name map before a new one
				// replaces it. This keeps the map from holding a stale entry for "__main_flib".
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "modif.anagform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				__modif_anagform.show();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button2_click");
				return String.Empty;
			}
		}
		private string __acqui_salvafile_click() {
			string var__acqui_nr = String.Empty;
			try {
				// An empty view has nothing to save, so no prompt is shown.
				if (((System.Data.DataView)((System.Data.DataTable)__acqui_table1.dataTable).DefaultView).Count.ToString(cul) == "0") {return String.Empty;}
				var__acqui_nr = ((int)MessageBox.Show("Salvare le modifiche ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
				// A result of 7 is DialogResult.No, so declining leaves the file untouched.
				if (LCompareEqual(var__acqui_nr, "7")) {
					return String.Empty;
				}
				((Control)__acqui_hload).Visible = bool.Parse("false".ToLower(cul));
				((Control)__acqui_hsave).Visible = bool.Parse("true".ToLower(cul));
				((Control)__acqui_hourglass).Visible = bool.Parse("true".ToLower(cul));
				Application.DoEvents();
				// Only the first character of the separator setting is used as the CSV delimiter,
				// with a header row written.
				__acqui_table1.SaveCSV(var__main_fildatab, var__main_tise[1-1], bool.Parse("true".ToLower(cul)));
				((Control)__acqui_hourglass).Visible = bool.Parse("false".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_salvafile_click");
				return String.Empty;
			}
		}
		private string __main_menu2_click() {
			try {
				__main_button2_click();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_menu2_click");
				return String.Empty;
			}
		}
		private string __modif_apriordine_click() {
			try {
				__modif_okapri_click();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__modif_apriordine_click");
				return String.Empty;
			}
		}
		private string __ordine_articoli_click() {
			try {
				if (((System.Data.DataColumnCollection)__ordine_table1.dataTable.Columns).Count.ToString(cul) == "0") {
					return String.Empty;
				}
				((Control)__ordine_txtfilter).Text = "";
				((System.Data.DataView)((System.Data.DataTable)__ordine_table1.dataTable).DefaultView).RowFilter = "";
				((ListControl)__ordine_cmbcolumns).SelectedIndex = 0;
				((Control)__ordine_panel3).Visible = bool.Parse("true".ToLower(cul));
				((Control)__ordine_txtfilter).Focus();
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_articoli_click");
				return String.Empty;
			}
		}
		private string __ordine_timer1_tick() {
			try {
				// The timer is disabled first so this tick runs only once. It then opens DATI.TXT
				// as the current order file.
				__ordine_timer1.Enabled = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				__ordine_nordine.Text = "DATI.TXT";
				__ordine_aprifile_click();
				((Control)__ordine_barcode).Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_timer1_tick");
				return String.Empty;
			}
		}
		private string __acqui_txtfilter_gotfocus() {
			try {
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_txtfilter_gotfocus");
				return String.Empty;
			}
		}
		private string __ordine_aprifile_click() {
			string localS1 = String.Empty;
			
			string  localS3= String.Empty;
			double localF1;
			
			double localF2, localA2;
			try {
				// If the item file is missing, a message is shown, but the order table below is
				// still prepared and loaded.
				if ((!(System.IO.File.Exists(Path.Combine(b4pdir, var__main_fildatabitem)).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					((int)MessageBox.Show("Database mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
					var__ordine_nofile = "0";
				} else {
					((Control)__ordine_hload).Visible = bool.Parse("true".ToLower(cul));
					((Control)__ordine_hourglass).Visible = bool.Parse("true".ToLower(cul));
					Application.DoEvents();
					__ordine_table1.LoadCSV(var__main_fildatabitem, var__main_tise[1-1], bool.Parse("true".ToLower(cul)), bool.Parse("true".ToLower(cul)));
					((Control)__ordine_hourglass).Visible = bool.Parse("false".ToLower(cul));
					((Control)__ordine_txtfilter).Text = "";
					// The combo is rebuilt from the grid column mapping names. Its indexes then
					// match the columns the filter code looks up by SelectedIndex.
					__ordine_cmbcolumns.Items.Clear();
					localS1 = "0";
					// This is the upper bound, inclusive. With 4 columns the loop adds names 0 to
					// 3. With 0 columns the bound is -1 and the combo stays empty.
					localF1 = ((System.Data.DataColumnCollection)__ordine_table1.dataTable.Columns).Count - 1;
					localF2 = double.Parse(localS1, cul);
					
					while (localF2 <= localF1) {
						__ordine_cmbcolumns.Items.Add(__ordine_table1.TableStyles[0].GridColumnStyles[(int)(localS1 == "" ? 0 : double.Parse(localS1, cul))].MappingName);
						localA2 = localF2 = localF2 + 1;localS1 = localA2.ToString(cul);
					}
				}
				// The columns are added only on the first load. This keeps Barcode, Qta, Lotto and
				// Descrizione from being duplicated when the file is opened again.
				if (((System.Data.DataColumnCollection)__ordine_table2.dataTable.Columns).Count.ToString(cul) == "0") {
					// Widths are multiplied by fixX so the grid scales with the screen. For
					// example, 75 at a fixX of 2 becomes 150.
					__ordine_table2.AddCol(typeof(String), "Barcode", (int)(75 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Qta", (int)(45 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Lotto", (int)(60 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Descrizione", (int)(95 * fixX), false);
				}
				Application.DoEvents();
				if (System.IO.File.Exists(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					// The header and column-creation flags are false here, so the file loads into
					// the four columns already defined above.
					__ordine_table2.LoadCSV(var__main_pathfile + __ordine_nordine.Text, var__main_tise[1-1], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
					if (System.IO.File.Exists(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
						if (__ordine_table2.dataTable.DefaultView.Count > 0) {
							localS3 = ((int)MessageBox.Show("File esistente, aggiornarlo ?", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
							// A result of 7 is DialogResult.No. Declining the update starts a
							// fresh order: the existing file is copied to DATI.BAK, overwriting
							// any earlier backup, then deleted, and the table is emptied.
							if (LCompareEqual(localS3, "7")) {
								// File.Delete does not throw when the backup does not exist yet,
								// so this also works on the first run.
								System.IO.File.Delete(Path.Combine(b4pdir, var__main_pathfile + @"DATI.BAK"));
								System.IO.File.Copy(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text), Path.Combine(b4pdir, var__main_pathfile + @"DATI.BAK"), true);
								System.IO.File.Delete(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text));
								__ordine_table2.dataTable.Clear();
								// AcceptChanges after Clear leaves no pending deletions in the
								// table.
								__ordine_table2.dataTable.AcceptChanges();
							}
						}
					}
					__ordine_ricalcola();
				}
				((Control)__ordine_txtfilter).Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_aprifile_click");
				return String.Empty;
			}
		}
		private string __ordine_esciedit_click() {
			try {
				((Control)__ordine_panel2).Visible = bool.Parse("false".ToLower(cul));
				// Focus moves to the first required field that is still empty. The barcode check
				// comes last, so an empty barcode wins over an empty quantity.
				if (((Control)__ordine_quantita).Text == "") {
					((Control)__ordine_quantita).Focus();
				}
				if (((Control)__ordine_barcode).Text == "") {
					((Control)__ordine_barcode).Focus();
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_esciedit_click");
				return String.Empty;
			}
		}
		private string __main_button1_click() {
			try {
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				// The item list path is set after the form is shown. Code that runs while the form
				// is showing still sees the previous value.
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "ordine.anagform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				__ordine_anagform.show();
				__ordine_cocli.Text = "DATI";
				__ordine_rasoc.Text = "";
				__ordine_indir.Text = "";
				__ordine_citta.Text = "";
				__ordine_prov.Text = "";
				__ordine_piva.Text = "";
				__ordine_listi.Text = "";
				var__main_fildatabitem = var__main_pathfile + "Items.txt";
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button1_click");
				return String.Empty;
			}
		}
		private string __manut_anagform_show() {
			string localS1 = String.Empty;
			
			string localS2 = String.Empty;
			
			double localF1;
			
			double localF2;
			try {
				__manut_filelist.Items.Clear();
				__manut_filearray.Clear();
				// Only files matching *.inv in the data folder are listed.
				this.Other.FileSearch("__manut_filearray", var__main_pathfile, "*.inv").ToString(cul);
				localS1 = __manut_filearray.Count.ToString(cul);
				localS2 = "0";
				// With no files the bound is -1, the loop does not run, and no item is selected.
				localF1 = (localS1 == "" ? 0 : double.Parse(localS1, cul)) - 1;
				localF2 = double.Parse(localS2, cul);
				
				while (localF2 <= localF1) {
					__manut_filelist.Items.Add(__manut_filearray[(int)(localS2 == "" ? 0 : double.Parse(localS2, cul))].ToString());
					localF2 = localF2 + 1;localS2 = localF2.ToString(cul);
				}
				if (__manut_filelist.Items.Count > 0) {
					((ListControl)__manut_filelist).SelectedIndex = 0;
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__manut_anagform_show");
				return String.Empty;
			}
		}
		private string __main_loaddata() {
			string  localS1= String.Empty;
			string  localS2= String.Empty;
			string  localS3= String.Empty;
			string  localS4= String.Empty;
			string  localS5= String.Empty;
			string  localS6= String.Empty;
			try {
				if ((!(System.IO.File.Exists(Path.Combine(b4pdir, "ordini.ini")).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					((int)MessageBox.Show("file INI mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
					return String.Empty;
				}
				// The six lines are read in order: radio1, radio2, path, checkbox1, checkbox2,
				// checkbox3. The booleans must read "true" or "false" in any case. A missing line
				// gives "@eof@", bool.Parse throws on it, and ShowError handles the exception.
				htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "ordini.ini"), System.Text.Encoding.UTF8));
				__main_radio1.Checked = bool.Parse(((localS1 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS1).ToLower(cul));
				__main_radio2.Checked = bool.Parse(((localS2 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS2).ToLower(cul));
				((Control)__main_percorso).Text = (localS3 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS3;
				__main_checkbox1.Checked = bool.Parse(((localS4 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS4).ToLower(cul));
				__main_checkbox2.Checked = bool.Parse(((localS5 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS5).ToLower(cul));
				__main_checkbox3.Checked = bool.Parse(((localS6 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS6).ToLower(cul));
				// The stream is closed and removed from htStreams so the "_main_c1" key can be
				// added again on the next read.
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				return String.Empty;
			} catch(Exception ex){
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				ShowError(ex, "__main_loaddata");
				return String.Empty;
			}
		}
		private string __stampao_ndoc_gotfocus() {
			try {
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_ndoc_gotfocus");
				return String.Empty;
			}
		}
		private string __main_button3_click() {
			try {
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "articoli.articoform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				// The customer file path is set before the form is shown so that its loading code
				// reads Anag.txt.
				var__main_fildatab = var__main_pathfile + "Anag.txt";
				__articoli_table1.ColumnHeadersVisible = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				__articoli_articoform.show();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button3_click");
				return String.Empty;
			}
		}
		private string __main_caricazienda() {
			string  localS1= String.Empty;
			
			string  localS2= String.Empty;
			
			string  localS3= String.Empty;
			
			string  localS4= String.Empty;
			
			string  localS5= String.Empty;
			
			string  localS6= String.Empty;
			
			string  localS7= String.Empty;
			
			string  localS8= String.Empty;
			
			string  localS9= String.Empty;
			try {
				// "|" is the separator until the eighth line of azienda.ini replaces it. If that
				// line is missing, the value becomes "@eof@" and its first character is used
				// instead.
				var__main_tise = "|";
				// The fields are read in fixed line order: name, address, city, province, VAT
				// number, VAT rate, document type, separator, then nupro. Reordering the file
				// shifts every field.
				htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "azienda.ini"), System.Text.Encoding.UTF8));
				// A missing line yields "@eof@" rather than null, so later string use does not hit
				// a null.
				var__main_azraso = (localS1 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS1;
				var__main_azindi = (localS2 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS2;
				var__main_azcit = (localS3 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS3;
				var__main_azprov = (localS4 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS4;
				var__main_azpiva = (localS5 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS5;
				var__main_perciva = (localS6 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS6;
				var__main_tido = (localS7 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS7;
				var__main_tise = (localS8 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS8;
				var__main_nupro = (localS9 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS9;
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_caricazienda");
				return String.Empty;
			}
		}
		private string __modif_annullaord_click() {
			string var__modif_nac = String.Empty;
			try {
				var__modif_nac = ((int)MessageBox.Show("Abbandonare ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
				// A result of 7 is DialogResult.No, so the order is kept and the form stays open.
				if (LCompareEqual(var__modif_nac, "7")) {
					return String.Empty;
				}
				// Every order and customer field is reset so the next order starts blank.
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				__modif_table2.dataTable.Clear();
				__modif_table2.dataTable.AcceptChanges();
				__modif_totordine.Text = "";
				__modif_totpezzi.Text = "";
				__modif_nordine.Text = "";
				__modif_cocli.Text = "";
				__modif_rasoc.Text = "";
				__modif_indir.Text = "";
				__modif_citta.Text = "";
				__modif_prov.Text = "";
				__modif_piva.Text = "";
				((Control)__modif_txtchange).Text = "";
				__modif_nomefile.Text = "";
				__modif_anagform.close();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__modif_annullaord_click");
				return String.Empty;
			}
		}
		private string __acqui_trovato_click() {
			try {
				((Control)__acqui_panel3).Visible = bool.Parse("false".ToLower(cul));
				// All values come from the grid's current row, using the column names from the
				// customer file.
				__acqui_cocli.Text = (string)__acqui_table1.GetCell("Codice", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_listi.Text = (string)__acqui_table1.GetCell("List", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_rasoc.Text = (string)__acqui_table1.GetCell("RSociale", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_indir.Text = (string)__acqui_table1.GetCell("Indirizzo", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_citta.Text = (string)__acqui_table1.GetCell("Citta", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_prov.Text = (string)__acqui_table1.GetCell("Prov", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				__acqui_piva.Text = (string)__acqui_table1.GetCell("PIVA", (int)(double)__acqui_table1.CurrentCell.RowNumber, true);
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_trovato_click");
				return String.Empty;
			}
		}
		private string __articoli_btnchange_click() {
			try {
				// The row number is checked against the visible row count so that a cursor sitting
				// past the last row does not write into a row that does not exist.
				if ((double)__articoli_table1.CurrentCell.RowNumber < (double)__articoli_table1.dataTable.DefaultView.Count) {
					// The value goes to the column under the grid cursor, looked up through the
					// table style mapping name.
					__articoli_table1.SetCell(__articoli_table1.TableStyles[0].GridColumnStyles[__articoli_table1.CurrentCell.ColumnNumber].MappingName, (int)(double)__articoli_table1.CurrentCell.RowNumber, ((Control)__articoli_txtchange).Text);
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__articoli_btnchange_click");
				return String.Empty;
			}
		}
	}
}
