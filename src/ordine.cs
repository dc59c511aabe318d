/*
 * Lets the user look up articles by barcode or a column filter in a CSV item table (table1) and
 * collect lines of barcode, quantity, note and description in a second table (table2), which is
 * saved to a CSV file. Showing the form resets the fields and starts timer1, whose tick loads the
 * item database and any existing file named in nordine. Pressing Enter on a barcode runs a LIKE
 * lookup in table1, Enter on the quantity adds the line to table2, and each change to table2 is
 * followed by __ordine_ricalcola to refresh the piece total. Exiting, cancelling or printing saves
 * or discards table2 and clears both tables. Three handlers store an exception in lastError, set
 * an err__ field and localVars, and call themselves again so the second pass takes a recovery
 * branch.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
    private string __ordine_aggiungi_click() {
      string ris = "";
      try {
        // The DialogResult is converted to its integer text, and 7 is DialogResult.No, so
        // answering No leaves the table unchanged.
        ris = ((int)MessageBox.Show("Aggiungere una riga all\'ordine ?", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question)).ToString(cul);
        if ((this.LCompareEqual(ris, 7 .ToString(cul)))) {
          return "";
        }

        // The new row is the last one in the view, so DefaultView.Count - 1 addresses it in the
        // three SetCell calls that follow.
        this.__ordine_table2.AddRow();
        this.__ordine_table2.SetCell("Qta", this.__ordine_table2.dataTable.DefaultView.Count - 1, (0 ).ToString(cul));
        this.__ordine_table2.SetCell("Prezzo", this.__ordine_table2.dataTable.DefaultView.Count - 1, "0.00");
        this.__ordine_table2.SetCell("Totale", this.__ordine_table2.dataTable.DefaultView.Count - 1, "0.00");
        return "";
      } catch (Exception exc) {
        this.ShowError(exc, "__ordine_aggiungi_click");
        return "";
      }
    }

    private string __ordine_sipbtn_click() {
      try {
        // bool.Parse("true".ToLower(cul)) is simply true; this pattern is used throughout for
        // constant booleans.
        this.inputPanel.Enabled = bool.Parse("true".ToLower(cul));
  return "";
      } catch (Exception exc) {
        this.ShowError(exc, "__ordine_sipbtn_click");
        return "";
      }
    }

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
					// Second pass after a caught exception: restores the saved expression, clears
					// the error field and returns quietly, so the failure is kept only in
					// lastError.
					var__ordine_expr = localVars[1-1];
					if (err__ordine_btnfilter_click == 1) {
						err__ordine_btnfilter_click = 0;
						return String.Empty;
					}
				}

				// From here on an exception takes the retry path in the catch block instead of
				// ShowError.
				localErr = 1;
					
				var__ordine_expr = __ordine_txtfilter.Text;
				// Spaces are removed only for this emptiness test; the filter below uses the
				// original text. A value of "   " becomes "" and the method returns without
				// touching the filter.
				var__ordine_expr = var__ordine_expr.Replace(" ", "");
				if (LCompareEqual(var__ordine_expr, "")) {
					return String.Empty;
				}
				// Returns only when table1 has no visible rows and also no columns, meaning
				// nothing has been loaded.
				if (__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
					if (__ordine_table1.dataTable.Columns.Count.ToString(cul) == "0") {
						return String.Empty;
					}
				}
				if (__ordine_txtfilter.Text == "") {
					__ordine_table1.dataTable.DefaultView.RowFilter = "";
				} else if (__ordine_chklike.Checked.ToString(cul).ToLower(cul) == "true") {
					__ordine_table1.dataTable.DefaultView.RowFilter = __ordine_cmbcolumns.Items[__ordine_cmbcolumns.SelectedIndex].ToString() + " = '" + __ordine_txtfilter.Text.Replace("'", "''") + "'";
				} else {
					// Example: column Descrizione and text vite gives the filter Descrizione LIKE
					// '*vite*'.
					__ordine_table1.dataTable.DefaultView.RowFilter = __ordine_cmbcolumns.Items[__ordine_cmbcolumns.SelectedIndex].ToString() + " LIKE '*" + __ordine_txtfilter.Text.Replace("'", "''") + "*'";
				}
				return String.Empty;
				
			} catch(Exception ex){
				if (localErr > 0) {
					lastError = ex;
					// Records that the failure happened after localErr was set, so the recursive
					// call below takes the early-return branch instead of running again.
					err__ordine_btnfilter_click = localErr;
					this.localVars = new string[1] {var__ordine_expr};
					return __ordine_btnfilter_click();
				}		
				ShowError(ex, "__ordine_btnfilter_click");
				return String.Empty;
			}
		}

		private string __ordine_barcode_keypress(string var__ordine_key) {
			try {
				if (__ordine_barcode.Text == "") {
					return String.Empty;
				}
				// Only the Enter key (character 13) triggers the lookup; other keys and an empty
				// barcode do nothing.
				if (LCompareEqual(var__ordine_key, ((char)13).ToString(cul))) {
					__ordine_cercabarcode();
					// Lets the UI repaint the fields that __ordine_cercabarcode changed before the
					// handler returns.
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
				// Shows panel2 and turns inputPanel off; __ordine_esciedit_click hides panel2
				// again.
				__ordine_panel2.Visible = bool.Parse("true".ToLower(cul));
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_ordine_click");
				return String.Empty;
			}
		}

		private string __ordine_trovato_click() {
			try {
				__ordine_descrizione.ForeColor = Color.FromArgb(0, 0, 0);
				inputPanel.Enabled = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				// With no visible rows there is no current row to read, so the input fields are
				// left as they were.
				if (__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
					return String.Empty;
				}
				__ordine_panel3.Visible = bool.Parse("false".ToLower(cul));
				// Reads from the current row of table1, which respects any RowFilter the search
				// panel applied, and presets the quantity to 1 with focus on the note field.
				__ordine_barcode.Text = (string)__ordine_table1.GetCell("Barcode", __ordine_table1.CurrentCell.RowNumber, true);
				__ordine_descrizione.Text = (string)__ordine_table1.GetCell("Descrizione", __ordine_table1.CurrentCell.RowNumber, true);
				__ordine_note.Text = "";
				__ordine_quantita.Text = "1";
				__ordine_note.Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_trovato_click");
				return String.Empty;
			}
		}

		private string __ordine_articoli_click() {
			try {
				// Without columns table1 was never loaded and the combo has no items, so setting
				// SelectedIndex to 0 below would fail.
				if (__ordine_table1.dataTable.Columns.Count.ToString(cul) == "0") {
					return String.Empty;
				}
				__ordine_txtfilter.Text = "";
				__ordine_table1.dataTable.DefaultView.RowFilter = "";
				__ordine_cmbcolumns.SelectedIndex = 0;
				__ordine_panel3.Visible = bool.Parse("true".ToLower(cul));
				__ordine_txtfilter.Focus();
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_articoli_click");
				return String.Empty;
			}
		}

		private string __ordine_timer1_tick() {
			try {
				// The timer is disabled first so the tick runs only once per showing of the form,
				// which re-enables it in __ordine_anagform_show.
				__ordine_timer1.Enabled = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				// Forces the file name to DATI.TXT before loading, whatever the show handler set.
				__ordine_nordine.Text = "DATI.TXT";
				__ordine_aprifile_click();
				__ordine_barcode.Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_timer1_tick");
				return String.Empty;
			}
		}

		private string __ordine_aprifile_click() {
			string localS1 = String.Empty;
			
			string  localS3= String.Empty;
			double localF1;
			
			double localF2, localA2;
			try {
				// The long expression reduces to "the database file does not exist under b4pdir".
				if ((!(System.IO.File.Exists(Path.Combine(b4pdir, var__main_fildatabitem)).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					MessageBox.Show("Database mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					// In that case table1 is not loaded, but the file name in nordine is still
					// checked below.
					var__ordine_nofile = "0";
				} else {
					__ordine_hload.Visible = bool.Parse("true".ToLower(cul));
					__ordine_hourglass.Visible = bool.Parse("true".ToLower(cul));
					Application.DoEvents();
					// Loads the item database with the first separator in var__main_tise, then
					// fills cmbcolumns with each column's mapping name so the filter can pick a
					// column.
					__ordine_table1.LoadCSV(var__main_fildatabitem, var__main_tise[1-1], bool.Parse("true".ToLower(cul)), bool.Parse("true".ToLower(cul)));
					__ordine_hourglass.Visible = bool.Parse("false".ToLower(cul));
					__ordine_txtfilter.Text = "";
					__ordine_cmbcolumns.Items.Clear();
					localS1 = "0";
					localF1 = __ordine_table1.dataTable.Columns.Count - 1;
					localF2 = double.Parse(localS1, cul);
					
					// localF2 and its text copy localS1 advance together from 0 to Columns.Count -
					// 1; with 3 columns the loop adds the names at indexes 0, 1 and 2.
					while (localF2 <= localF1) {
						__ordine_cmbcolumns.Items.Add(__ordine_table1.TableStyles[0].GridColumnStyles[(int)(localS1 == "" ? 0 : double.Parse(localS1, cul))].MappingName);
						localA2 = localF2 = localF2 + 1;localS1 = localA2.ToString(cul);
					}
				}
				// The four columns are created only the first time; their order is the order
				// __ordine_confermaanag_click fills by position, so the note value lands in Lotto.
				if (__ordine_table2.dataTable.Columns.Count.ToString(cul) == "0") {
					__ordine_table2.AddCol(typeof(String), "Barcode", (int)(75 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Qta", (int)(45 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Lotto", (int)(60 * fixX), false);
					__ordine_table2.AddCol(typeof(String), "Descrizione", (int)(95 * fixX), false);
				}
				Application.DoEvents();
				if (System.IO.File.Exists(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					// An existing order file is loaded into table2 so previous lines can be
					// continued.
					__ordine_table2.LoadCSV(var__main_pathfile + __ordine_nordine.Text, var__main_tise[1-1], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
					if (System.IO.File.Exists(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
						if (__ordine_table2.dataTable.DefaultView.Count > 0) {
							// Yes keeps the loaded lines; No (7) copies the file over DATI.BAK,
							// deletes it and empties table2 so a new file is started.
							localS3 = ((int)MessageBox.Show("File esistente, aggiornarlo ?", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
							if (LCompareEqual(localS3, "7")) {
								System.IO.File.Delete(Path.Combine(b4pdir, var__main_pathfile + @"DATI.BAK"));
								System.IO.File.Copy(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text), Path.Combine(b4pdir, var__main_pathfile + @"DATI.BAK"), true);
								System.IO.File.Delete(Path.Combine(b4pdir, var__main_pathfile + __ordine_nordine.Text));
								__ordine_table2.dataTable.Clear();
								// AcceptChanges after Clear leaves the table with no pending row
								// states.
								__ordine_table2.dataTable.AcceptChanges();
							}
						}
					}
					// Refreshes the piece total for whatever table2 now holds, including zero
					// rows.
					__ordine_ricalcola();
				}
				__ordine_txtfilter.Focus();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_aprifile_click");
				return String.Empty;
			}
		}

		private string __ordine_esciedit_click() {
			try {
				__ordine_panel2.Visible = bool.Parse("false".ToLower(cul));
				// If both fields are empty both Focus calls run and the later one wins, so the
				// barcode field gets the focus.
				if (__ordine_quantita.Text == "") {
					__ordine_quantita.Focus();
				}
				if (__ordine_barcode.Text == "") {
					__ordine_barcode.Focus();
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__ordine_esciedit_click");
				return String.Empty;
			}
		}

        private string __ordine_anagform_show() {
            try {
                // Fields and table1 are reset here, and the actual loading is deferred to timer1's
                // tick once the form is showing.
                __ordine_nordine.Text = "dati.txt";
                __ordine_txtfilter.Text = "";
                __ordine_table1.dataTable.Clear();
                __ordine_table1.dataTable.AcceptChanges();
                __ordine_barcode.Text = "";
                __ordine_quantita.Text = "";
                __ordine_descrizione.Text = "";
                __ordine_prezzo.Text = "";
                __ordine_note.Text = "";
                __ordine_timer1.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__ordine_anagform_show");
                return "";
            }
        }

        private string __ordine_annullacerca_click() {
            try {
                __ordine_txtfilter.Text = "";
                // Clearing RowFilter restores all rows of table1 after a search.
                __ordine_table1.dataTable.DefaultView.RowFilter = "";
                __ordine_panel3.Visible = bool.Parse("false".ToLower(cul));
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                if (__ordine_quantita.Text == "") {
                    __ordine_quantita.Focus();
                }

                if (__ordine_barcode.Text == "") {
                    __ordine_barcode.Focus();
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__ordine_annullacerca_click");
                return "";
            }
        }

        private string __ordine_esci_click() {
            string path1 = "";
            try {
                // With no lines the user confirms leaving; with lines the user confirms finishing.
                // Answering No in either case keeps the form open.
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0") {
                    path1 = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?", "Inventory", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    if (this.LCompareEqual(path1, "7")) {
                        return "";
                    }
                }

                if (__ordine_table2.dataTable.DefaultView.Count > 0) {
                    path1 = ((int)System.Windows.Forms.MessageBox.Show("Concludere l'acquisizione  ?", "Inventory", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    if (this.LCompareEqual(path1, "7")) {
                        return "";
                    }
                }

                __ordine_panel3.Visible = bool.Parse("false".ToLower(cul));
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                // The file is written only when table2 has rows; an empty table leaves any
                // existing file as it is.
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
                    __ordine_table2.SaveCSV(var__main_pathfile + __ordine_nordine.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)));
                }

                // Both tables are emptied before closing so the next showing starts from a clean
                // state.
                __ordine_table1.dataTable.Clear();
                __ordine_table1.dataTable.AcceptChanges();
                __ordine_table2.dataTable.Clear();
                __ordine_table2.dataTable.AcceptChanges();
                __ordine_totpezzi.Text = "";
                __ordine_anagform.close();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__ordine_esci_click");
                return "";
            }
        }

        private string __ordine_rimuovi_click()
        {
            try
            {
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                // CurrentCell.RowNumber is zero based, so 1.0 is added to show a row number
                // counting from 1.
                var answer = ((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + (__ordine_table2.CurrentCell.RowNumber + 1.0).ToString(cul) + ")", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(answer, "7"))
                {
                    return "";
                }
                // Deletes through DefaultView at the grid's current row, then AcceptChanges
                // removes the row for good before the total is recalculated.
                __ordine_table2.dataTable.DefaultView[__ordine_table2.CurrentCell.RowNumber].Delete();
                __ordine_table2.dataTable.AcceptChanges();
                __ordine_ricalcola();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_rimuovi_click");
            }
            return "";
        }

        private string __ordine_confermaanag_click()
        {
            var quantity = "";
            var errorLabel = 0;
            try
            {
                if (err__ordine_confermaanag_click > 0)
                {
                    // Second pass after an exception: shows the quantity prompt, clears the field
                    // and returns without adding a row.
                    quantity = localVars[0];
                    if (err__ordine_confermaanag_click == 1)
                    {
                        err__ordine_confermaanag_click = 0;
                        MessageBox.Show("Inserire la quantita'", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        __ordine_quantita.Text = "";
                        __ordine_quantita.Focus();
                        return "";
                    }
                }
                errorLabel = 1;
                quantity = __ordine_quantita.Text;
                // An empty field counts as 0, so empty, 0 and negative values are refused. A
                // non-numeric value such as "abc" makes double.Parse throw, which takes the retry
                // path and shows the same prompt with the field cleared.
                if ((quantity == "" ? 0.0 : double.Parse(quantity, cul)) <= 0.0)
                {
                    MessageBox.Show("Inserire la quantita'", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    __ordine_quantita.Focus();
                    return "";
                }
                // The not-found placeholder set by __ordine_cercabarcode is replaced by an empty
                // description so it is not stored in the line.
                if (__ordine_descrizione.Text == "Articolo non presente")
                {
                    __ordine_descrizione.Text = "";
                }
                Application.DoEvents();
                // Values are placed by position into Barcode, Qta, Lotto and Descrizione, the
                // column order created in __ordine_aprifile_click.
                __ordine_table2.AddRow(new object[] { __ordine_barcode.Text, __ordine_quantita.Text, __ordine_note.Text, __ordine_descrizione.Text });
                __ordine_barcode.Text = "";
                __ordine_descrizione.Text = "";
                __ordine_note.Text = "";
                __ordine_quantita.Text = "";
                // After the line is stored the inputs are cleared and the focus goes back to the
                // barcode for the next scan.
                __ordine_barcode.Focus();
                __ordine_ricalcola();
                return "";
            }
            catch (System.Exception err)
            {
                if (errorLabel > 0)
                {
                    lastError = err;
                    err__ordine_confermaanag_click = errorLabel;
                    localVars = new string[] { quantity };
                    return __ordine_confermaanag_click();
                }
                ShowError(err, "__ordine_confermaanag_click");
            }
            return "";
        }

        private string __ordine_ricalcola()
        {
            try
            {
                // With no lines the total shows 0 instead of being left from an earlier table.
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    __ordine_totpezzi.Text = "0";
                    return "";
                }
                var totalPieces = "0";
                var rowText = "0";
                var lastRow = __ordine_table2.dataTable.DefaultView.Count - 1.0;
                var row = double.Parse(rowText, cul);
                // The row index is kept both as a double and as text; each row's qta cell is
                // tested as text and added only when non-empty, so quantities 2, empty and 3 give
                // a total of "5".
                while (row <= lastRow)
                {
                    if ((string)__ordine_table2.GetCell("qta", (int)(rowText == "" ? 0.0 : double.Parse(rowText, cul)), true) != "")
                    {
                        totalPieces = ((totalPieces == "" ? 0.0 : double.Parse(totalPieces, cul)) + (double)__ordine_table2.GetCell("qta", (int)(rowText == "" ? 0.0 : double.Parse(rowText, cul)), false)).ToString(cul);
                    }
                    row = row + 1.0;
                    rowText = row.ToString(cul);
                }
                __ordine_totpezzi.Text = totalPieces;
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_ricalcola");
            }
            return "";
        }

        private string __ordine_txtchange_keypress(string var__ordine_key)
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_txtchange_keypress");
            }
            return "";
        }

        private string __ordine_txtchange_gotfocus()
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_txtchange_gotfocus");
            }
            return "";
        }

        private string __ordine_table2_selectionchanged(string var__ordine_colname, string var__ordine_row)
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_table2_selectionchanged");
            }
            return "";
        }

        private string __ordine_filtra_click()
        {
            try
            {
                if (__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                // Shrinks table1 to 105 units scaled by fixY, then rebuilds the column list
                // exactly as the loop in __ordine_aprifile_click does.
                __ordine_table1.Height = (int)(105.0 * fixY);
                __ordine_txtfilter.Text = "";
                __ordine_cmbcolumns.Items.Clear();
                var columnText = "0";
                var lastColumn = __ordine_table1.dataTable.Columns.Count - 1.0;
                var column = double.Parse(columnText, cul);
                while (column <= lastColumn)
                {
                    __ordine_cmbcolumns.Items.Add(__ordine_table1.TableStyles[0].GridColumnStyles[(int)(columnText == "" ? 0.0 : double.Parse(columnText, cul))].MappingName);
                    Application.DoEvents();
                    column = column + 1.0;
                    columnText = column.ToString(cul);
                }
                // Selecting the first column gives __ordine_btnfilter_click a valid SelectedIndex.
                __ordine_cmbcolumns.SelectedIndex = 0;
                __ordine_txtfilter.Focus();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_filtra_click");
            }
            return "";
        }

        private string __ordine_quantita_keypress(string var__ordine_key)
        {
            try
            {
                // On Enter an empty quantity becomes 1, so a bare Enter confirms one piece.
                if (LCompareEqual(var__ordine_key, "\r"))
                {
                    if (__ordine_quantita.Text == "")
                    {
                        __ordine_quantita.Text = "1";
                        Application.DoEvents();
                    }
                    __ordine_confermaanag_click();
                    Application.DoEvents();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__ordine_quantita_keypress");
            }
            return "";
        }

private string __ordine_annullaord_click() {
string var__risposta = "";
try {
// Same two confirmations as __ordine_esci_click, but the lines are discarded and nothing is
// written to the file.
if(__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0") {
var__risposta = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__risposta,"7"))	 return "";
}
if(__ordine_table2.dataTable.DefaultView.Count > 0) {
var__risposta = ((int)System.Windows.Forms.MessageBox.Show("Annulare l'acquisizione ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__risposta,"7"))	 return "";
}
__ordine_panel3.Visible = bool.Parse("false".ToLower(cul));
inputPanel.Enabled = bool.Parse("false".ToLower(cul));
__ordine_table1.dataTable.Clear();
__ordine_table1.dataTable.AcceptChanges();
__ordine_table2.dataTable.Clear();
__ordine_table2.dataTable.AcceptChanges();
__ordine_totpezzi.Text = "";
__ordine_anagform.close();
return "";
} catch(Exception e){ShowError(e,"__ordine_annullaord_click");
return "";
}}

/// <summary>
/// Builds a RowFilter LIKE literal: single quotes are doubled and *, %, [ and ] are wrapped in
/// brackets so they match literally. Example: A*1'B becomes A[*]1''B; null becomes an empty string.
/// </summary>
private static string __ordine_escapelike(string var__value) {
if(var__value == null) return "";
System.Text.StringBuilder var__sb = new System.Text.StringBuilder();
foreach(char var__ch in var__value) {
if(var__ch == '\'') var__sb.Append("''");
else if(var__ch == '*' || var__ch == '%' || var__ch == '[' || var__ch == ']') var__sb.Append('[').Append(var__ch).Append(']');
else var__sb.Append(var__ch);
}
return var__sb.ToString();
}

private string __ordine_cercabarcode() {
int var__err__ordine_cercabarcode = 0;
try {
// Second pass after an exception: the error field is cleared and control falls through to the
// not-found display below.
if(err__ordine_cercabarcode > 0 && err__ordine_cercabarcode == 1) {
err__ordine_cercabarcode = 0;
} else { var__err__ordine_cercabarcode = 1;
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
System.Windows.Forms.Application.DoEvents();
// Filters table1 to barcodes containing the typed text; the filter stays applied afterwards, so
// the current row read below belongs to the filtered view.
__ordine_table1.dataTable.DefaultView.RowFilter = "Barcode"+" LIKE '*"+__ordine_escapelike(__ordine_barcode.Text)+"*'";
// No match paints the description red with the not-found text and moves focus to quantity with the
// other fields cleared.
if(__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(255,0,0);
System.Windows.Forms.Application.DoEvents();
__ordine_descrizione.Text = "Articolo non presente";
__ordine_prezzo.Text = "";
__ordine_note.Text = "";
__ordine_quantita.Text = "";
__ordine_quantita.Focus();
return "";
}
// On a match the barcode field is replaced by the full barcode of the current row, which is not
// necessarily the only match when several rows contain the text.
__ordine_barcode.Text = (string)__ordine_table1.GetCell("Barcode",__ordine_table1.CurrentCell.RowNumber,true);
__ordine_descrizione.Text = (string)__ordine_table1.GetCell("Descrizione",__ordine_table1.CurrentCell.RowNumber,true);
__ordine_note.Text = "";
__ordine_quantita.Text = "";
__ordine_quantita.Focus();
return "";
}
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(255,0,0);
System.Windows.Forms.Application.DoEvents();
__ordine_descrizione.Text = "Articolo non presente";
__ordine_prezzo.Text = "";
__ordine_note.Text = "";
__ordine_quantita.Text = "";
__ordine_quantita.Focus();
return "";
} catch(Exception e){if(var__err__ordine_cercabarcode > 0) {lastError = e;
err__ordine_cercabarcode = var__err__ordine_cercabarcode;
// No locals need restoring, so an empty array is stored before the retry call.
localVars = new string[]{};
return __ordine_cercabarcode();
}
ShowError(e,"__ordine_cercabarcode");
return "";
}}

string __ordine_txtfilter_keypress(string var__ordine_key)
{
string b;
try {
	// Enter in the filter box applies the filter as if the filter button were pressed.
	if (LCompareEqual(var__ordine_key,'\r'.ToString(cul))) {
		__ordine_btnfilter_click();
		System.Windows.Forms.Application.DoEvents();
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__ordine_txtfilter_keypress");
b = "";
}return b;
}

string __ordine_stampa_click()
{
string a = "";
string c;
try {
	// With no lines nothing is saved and the print form is not opened.
	if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul)=="0") {
		c = "";
		return c;
	}
	if (__ordine_table2.dataTable.DefaultView.Count>0) {
		a = ((int)System.Windows.Forms.MessageBox.Show("Concludere l'acquisizione  ?","Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
		if (LCompareEqual(a,"7")) {
			c = "";
			return c;
		}
	}
	__ordine_panel3.Visible = bool.Parse("false".ToLower(cul));
	inputPanel.Enabled = bool.Parse("false".ToLower(cul));
	if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul)!="0") {
		// The six customer fields are appended as an extra row only for the save, then that last
		// row is deleted and committed, so the grid keeps just the order lines while the saved
		// file includes the customer row.
		__ordine_table2.AddRow(__ordine_cocli.Text,__ordine_rasoc.Text,__ordine_indir.Text,__ordine_citta.Text,__ordine_prov.Text,__ordine_piva.Text);
		__ordine_table2.SaveCSV(var__main_pathfile + __ordine_nordine.Text,var__main_tise[0],bool.Parse("false".ToLower(cul)));
		System.Windows.Forms.Application.DoEvents();
		__ordine_table2.dataTable.DefaultView[__ordine_table2.dataTable.DefaultView.Count-1].Delete();
		__ordine_table2.dataTable.AcceptChanges();
		System.Windows.Forms.Application.DoEvents();
	}
	// Any previous FormLib wrapper is removed from htShemotAzamim before a new one is created,
	// registered under the same key in htControls and named in htShemotAzamim.
	if (htControls["__ordine_flib"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__ordine_flib"]);
	__ordine_flib = new FormLib.FormLib(((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("ordine","stampao.stampaForm")),this);
	htControls["__ordine_flib"]=__ordine_flib;
	CEnhancedObject.htShemotAzamim[__ordine_flib]= "__ordine_flib";
	__ordine_flib.FullScreen(bool.Parse("true".ToLower(cul)));
	__ordine_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
	__stampao_stampaform.show();
	// Passes the order file name to the print form after it is shown.
	__stampao_nordine.Text = __ordine_nordine.Text;
	c = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__ordine_stampa_click");
c = "";
}
return c;
}

string __ordine_quantita_gotfocus()
{
try {
	inputPanel.Enabled = bool.Parse("true".ToLower(cul));
	return "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__ordine_quantita_gotfocus");
return "";
}}

    	string __ordine_btnsortdisc_click(){
    		try{
    			if( (__ordine_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// Sorts table1 by the mapping name of the grid column holding the current cell;
    			// __ordine_btnsort_click does the same in ascending order.
    			__ordine_table1.dataTable.DefaultView.Sort = (__ordine_table1.TableStyles[0].GridColumnStyles[__ordine_table1.CurrentCell.ColumnNumber].MappingName) + " DESC";
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_btnsortdisc_click");
    			return "";
    		}
    	}

    	string __ordine_enter_click(){
    		try{
    			// Same lookup as pressing Enter in the barcode field, skipped when the barcode is
    			// empty.
    			if( (__ordine_barcode.Text) == ""){
    				return "";
    			}
    			__ordine_cercabarcode();
    			Application.DoEvents();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_enter_click");
    			return "";
    		}
    	}

    	string __ordine_txtfilter_gotfocus(){
    		try{
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_txtfilter_gotfocus");
    			return "";
    		}
    	}

    	string __ordine_note_keypress(string var__ordine_key){
    		try{
    			// Enter in the note field moves on to the quantity, whose own Enter confirms the
    			// line.
    			if( LCompareEqual(var__ordine_key,'\x0d'.ToString(cul)) == true){
    				__ordine_quantita.Focus();
    				Application.DoEvents();
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_note_keypress");
    			return "";
    		}
    	}

    	string __ordine_btnsort_click(){
    		try{
    			if( (__ordine_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			__ordine_table1.dataTable.DefaultView.Sort = (__ordine_table1.TableStyles[0].GridColumnStyles[__ordine_table1.CurrentCell.ColumnNumber].MappingName) + " ASC";
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_btnsort_click");
    			return "";
    		}
    	}
  }
}
