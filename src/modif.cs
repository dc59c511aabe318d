/*
 * Opens one order file into __modif_table2 and lets the user edit its rows, keep the totals up to
 * date and save. Opening loads the CSV, split by var__main_tise[0], into six columns and treats
 * the last row as the header: its cells move into the __modif_cocli to __modif_piva text boxes and
 * the row is deleted. __modif_ricalcola sums the rows and then saves by adding the header back as
 * the last row, writing the file and deleting the row again, so the grid holds only item rows
 * while the file ends with the header. Cell edits go through __modif_txtchange and
 * __modif_btnchange_click, which also works out each row's Totale as Qta times Prezzo.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Opening by button reuses the same load path as the show event.
		/// </summary>
		private string __modif_apriordine_click() {
			try {
				__modif_okapri_click();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__modif_apriordine_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// Clears the form and closes it after a Yes answer without saving, so the file keeps what
		/// the last __modif_ricalcola wrote.
		/// </summary>
		private string __modif_annullaord_click() {
			string var__modif_nac = String.Empty;
			try {
				var__modif_nac = ((int)MessageBox.Show("Abbandonare ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
				if (LCompareEqual(var__modif_nac, "7")) {
					return String.Empty;
				}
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
				__modif_txtchange.Text = "";
				__modif_nomefile.Text = "";
				__modif_anagform.close();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__modif_annullaord_click");
				return String.Empty;
			}
		}

        private string __modif_okapri_click() {
            string path1 = "";
            string path2 = "";
            try {
                if (__modif_nomefile.Text == "") {
                    return "";
                }

                // A missing file is reported before the form is cleared, so the rows already shown
                // stay.
                if ((!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir, __modif_nomefile.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
                    System.Windows.Forms.MessageBox.Show("File mancante", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    return "";
                }

                // Clearing also empties __modif_nordine, which is set again from the file name
                // below.
                __modif_cancellaform();
                // The columns are created only once, and their order is the order in which the CSV
                // fields are loaded.
                if (__modif_table2.dataTable.Columns.Count.ToString(cul) == "0") {
                    __modif_table2.AddCol(typeof(string), "Barcode", (int)(55 * fixX), false);
                    __modif_table2.AddCol(typeof(string), "Descrizione", (int)(70 * fixX), false);
                    __modif_table2.AddCol(typeof(string), "Qta", (int)(35 * fixX), false);
                    __modif_table2.AddCol(typeof(string), "Prezzo", (int)(45 * fixX), false);
                    __modif_table2.AddCol(typeof(string), "Totale", (int)(45 * fixX), false);
                    __modif_table2.AddCol(typeof(string), "Note", (int)(40 * fixX), false);
                }

                System.Windows.Forms.Application.DoEvents();
                if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, __modif_nomefile.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
                    __modif_nomefile.Text = __modif_nomefile.Text;
                    __modif_table2.LoadCSV(__modif_nomefile.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
                    path1 = __modif_nomefile.Text;
                    var__modif_words = path1.Split("\\".ToCharArray());
                    // The order name is the text after the last backslash, so a full path typed by
                    // the user gives a bare file name; a name with no backslash is kept whole.
                    string lastPart = ((string[])var__modif_words)[(int)(((System.Array)var__modif_words).GetLength(0) - 1)];
                    path2 = lastPart; __modif_nordine.Text = lastPart == null ? "" : path2;
                    // The last loaded row is the header: Barcode goes to cocli, Descrizione to
                    // rasoc, Qta to indir, Prezzo to citta, Totale to prov and Note to piva. The
                    // same mapping is reversed when the header row is rebuilt for saving.
                    __modif_cocli.Text = (string)__modif_table2.GetCell("Barcode", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    __modif_rasoc.Text = (string)__modif_table2.GetCell("Descrizione", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    __modif_indir.Text = (string)__modif_table2.GetCell("Qta", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    __modif_citta.Text = (string)__modif_table2.GetCell("Prezzo", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    __modif_prov.Text = (string)__modif_table2.GetCell("Totale", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    __modif_piva.Text = (string)__modif_table2.GetCell("Note", __modif_table2.dataTable.DefaultView.Count - 1, true);
                    // Removing the header row keeps it out of the totals and out of the row count.
                    __modif_table2.dataTable.DefaultView[__modif_table2.dataTable.DefaultView.Count - 1].Delete();
                    __modif_table2.dataTable.AcceptChanges();
                    System.Windows.Forms.Application.DoEvents();
                    // __modif_ricalcola also saves, so opening a file writes it back to disk at
                    // once.
                    __modif_ricalcola();
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__modif_okapri_click");
                return "";
            }
        }

        /// <summary>
        /// The form always opens on "dati.txt".
        /// </summary>
        private string __modif_anagform_show() {
            try {
                __modif_nordine.Text = "dati.txt";
                __modif_nomefile.Text = "dati.txt";
                __modif_okapri_click();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__modif_anagform_show");
                return "";
            }
        }

        /// <summary>
        /// Shows the edit panel and focuses the text box that cell edits are typed into.
        /// </summary>
        private string __modif_ordine_click() {
            try {
                __modif_panel2.Visible = bool.Parse("true".ToLower(cul));
                __modif_txtchange.Focus();
                inputPanel.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__modif_ordine_click");
                return "";
            }
        }

        /// <summary>
        /// Recomputes the order total and piece count, then saves the file with the header row
        /// last.
        /// </summary>
        private string __modif_ricalcola() {
            string path1 = "";
            string path2 = "";
            string path3 = "";
            string path4 = "";
            double dl0;
            double dl1;
            try {
                // With no rows the totals are zero and nothing is saved, so the file on disk keeps
                // its previous content.
                if (__modif_table2.dataTable.DefaultView.Count.ToString(cul) == "0") {
                    __modif_totordine.Text = "0.00";
                    __modif_totpezzi.Text = "0";
                    return "";
                }

                path3 = "0";
                path4 = "0";
                path2 = "0";
                dl0 = __modif_table2.dataTable.DefaultView.Count - 1;
                dl1 = double.Parse(path2, cul);
                // Only rows whose qta and totale text are both non-empty are added in. The running
                // sums are kept as strings and parsed again on each pass: rows (2, 10.00) and (1,
                // 5.50) give a total of 15.5 and 3 pieces.
                while (dl1 <= dl0) {
                    if ((string)__modif_table2.GetCell("qta", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true) != "") {
                        if ((string)__modif_table2.GetCell("totale", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true) != "") {
                            // Reading a cell with false yields a double here, which is added to
                            // the sum parsed back from path3.
                            path3 = ((path3 == "" ? 0 : double.Parse(path3, cul)) + (double)__modif_table2.GetCell("totale", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), false)).ToString(cul);
                            path4 = ((path4 == "" ? 0 : double.Parse(path4, cul)) + (double)__modif_table2.GetCell("qta", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), false)).ToString(cul);
                        }
                    }

                    {
                        double q = dl1 = dl1 + 1;
                        path2 = q.ToString(cul);
                    }
                }

                // "N2" lower-cased is "n2", whose first character is not 'd', so the total is
                // always formatted as a double with two decimals and cul's group separators.
                string am = "N2".ToLower(cul);
                path1 = am;
                __modif_totordine.Text = am[0] != 'd' ? (path3 == "" ? 0 : double.Parse(path3, cul)).ToString(path1, cul) : ((int)(path3 == "" ? 0 : double.Parse(path3, cul))).ToString(path1, cul);
                // The piece count is shown as the raw summed string, with no formatting.
                __modif_totpezzi.Text = path4;
                System.Windows.Forms.Application.DoEvents();
                // The row count cannot be zero here, since the empty case returned above and no
                // rows are removed in between.
                if (__modif_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
                    // The header row is added, saved and deleted in that order, so the file ends
                    // with the header while the grid keeps only item rows.
                    __modif_table2.AddRow(new object [] {__modif_cocli.Text, __modif_rasoc.Text, __modif_indir.Text, __modif_citta.Text, __modif_prov.Text, __modif_piva.Text});
                    __modif_table2.SaveCSV(__modif_nomefile.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)));
                    __modif_table2.dataTable.DefaultView[__modif_table2.dataTable.DefaultView.Count - 1].Delete();
                    __modif_table2.dataTable.AcceptChanges();
                    System.Windows.Forms.Application.DoEvents();
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__modif_ricalcola");
                return "";
            }
        }

        /// <summary>
        /// Only Enter ("\r") applies the typed value; any other key is ignored.
        /// </summary>
        private string __modif_txtchange_keypress(string var__modif_key)
        {
            try
            {
                if (LCompareEqual(var__modif_key, "\r"))
                {
                    __modif_btnchange_click();
                    Application.DoEvents();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__modif_txtchange_keypress");
            }
            return "";
        }

        private string __modif_annullapri_click()
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__modif_annullapri_click");
            }
            return "";
        }

        /// <summary>
        /// After a Yes answer, deletes the file under b4pdir and clears the form but leaves it
        /// open; __modif_nomefile keeps the deleted name.
        /// </summary>
        private string __modif_eliminaord_click()
        {
            try
            {
                if (__modif_nomefile.Text == "")
                {
                    return "";
                }
                var var__modif_rtr = ((int)MessageBox.Show("Cancellare l'ordine " + __modif_nordine.Text, "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(var__modif_rtr, "7"))
                {
                    return "";
                }
                File.Delete(Path.Combine(b4pdir, __modif_nomefile.Text));
                __modif_cancellaform();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__modif_eliminaord_click");
            }
            return "";
        }

/// <summary>
/// Only one prompt is shown: "Abbandonare" for an empty table, "Concludere" otherwise. A No answer
/// leaves the form open.
/// </summary>
private string __modif_esci_click() {
string var__risposta = "";
try {
if(__modif_table2.dataTable.DefaultView.Count.ToString(cul) == "0") {
var__risposta = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__risposta,"7"))	 return "";
}
if(__modif_table2.dataTable.DefaultView.Count > 0) {
var__risposta = ((int)System.Windows.Forms.MessageBox.Show("Concludere l'ordine  ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__risposta,"7"))	 return "";
}
inputPanel.Enabled = bool.Parse("false".ToLower(cul));
// Saves under var__main_pathfile plus the order name with the header row added. The header is not
// removed, because the table is cleared right after.
if(__modif_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
__modif_table2.AddRow(new object[] {__modif_cocli.Text, __modif_rasoc.Text, __modif_indir.Text, __modif_citta.Text, __modif_prov.Text, __modif_piva.Text});
__modif_table2.SaveCSV(var__main_pathfile + __modif_nordine.Text,var__main_tise[0],bool.Parse("false".ToLower(cul)));
}
__modif_table2.dataTable.Clear();
__modif_table2.dataTable.AcceptChanges();
__modif_totordine.Text = "";
__modif_totpezzi.Text = "";
__modif_anagform.close();
return "";
} catch(Exception e){ShowError(e,"__modif_esci_click");
return "";
}}

/// <summary>
/// While the edit panel is visible, copies the clicked cell's text into the edit box and makes that
/// cell current, so __modif_btnchange_click writes the value back to the same cell. An empty row
/// string means row 0.
/// </summary>
private string __modif_table2_selectionchanged(string var__modif_colname,string var__modif_row) {try {
if(__modif_panel2.Visible.ToString(cul).ToLower(cul) == "true") {
__modif_txtchange.Text = (string)__modif_table2.GetCell(var__modif_colname,(int)((var__modif_row == "" ? 0 : double.Parse(var__modif_row,cul))),true);
__modif_table2.CurrentCell = new DataGridCell((int)((var__modif_row == "" ? 0 : double.Parse(var__modif_row,cul))),__modif_table2.dataTable.Columns[var__modif_colname].Ordinal);
__modif_txtchange.Focus();
}
return "";
} catch(Exception e){ShowError(e,"__modif_table2_selectionchanged");
return "";
}}

private string __modif_rimuovi_click() {
string var__rem_message = "";
try {
if(LCompareEqual(__modif_table2.dataTable.DefaultView.Count.ToString(cul),"0"))	 return "";
// The prompt shows the row number counted from 1, while the row is deleted by its 0-based index.
var__rem_message = ((int)System.Windows.Forms.MessageBox.Show("Rimuovere la riga selezionata ? (" + (__modif_table2.CurrentCell.RowNumber + 1).ToString(cul) + ")",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__rem_message,"7"))	 return "";
__modif_table2.dataTable.DefaultView[__modif_table2.CurrentCell.RowNumber].Delete();
__modif_table2.dataTable.AcceptChanges();
__modif_txtchange.Text = "";
// Recalculating also saves, so the removed row is written out of the file at once.
__modif_ricalcola();
return "";
} catch(Exception e){ShowError(e,"__modif_rimuovi_click");
return "";
}}

/// <summary>
/// Selecting the whole text means typing replaces the old value instead of adding to it.
/// </summary>
string __modif_txtchange_gotfocus()
{
string b;
try {
	inputPanel.Enabled = bool.Parse("true".ToLower(cul));
	if (__modif_txtchange.Text.Length.ToString(cul)!="0") {
		__modif_txtchange.SelectionStart = 0;
		__modif_txtchange.SelectionLength = __modif_txtchange.Text.Length;
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__modif_txtchange_gotfocus");
b = "";
}return b;
}

string __modif_sipbtn_click()
{
try {
	inputPanel.Enabled = bool.Parse("true".ToLower(cul));
	return "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__modif_sipbtn_click");
return "";
}}

		string __modif_salvafile_click ()
		{
			try
			{
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__modif_salvafile_click");
					return "";
				}
		}

private String __modif_stampabtn_click()
{try{if (__modif_table2.dataTable.DefaultView.Count.ToString(cul)=="0") {return "";
}
// The previous FormLib is removed from htShemotAzamim before a new one is made, so that table
// holds only the current instance under "__modif_flib".
if (htControls["__modif_flib"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__modif_flib"]);
__modif_flib=new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("modif","stampa.stampaForm"),this);
htControls["__modif_flib"]=__modif_flib;
CEnhancedObject.htShemotAzamim[__modif_flib]="__modif_flib";
__modif_flib.FullScreen(Convert.ToBoolean("True".ToLower(cul)));
__modif_flib.MinimizeBox=Convert.ToBoolean("False".ToLower(cul));
__stampa_stampaform.show();
return "";
}catch(Exception ex){ShowError(ex,"__modif_stampabtn_click");;
return "";
}}

    	/// <summary>
    	/// Adds a blank row only to a non-empty order and after a Yes answer.
    	/// </summary>
    	string __modif_aggiungi_click(){
    		string var__risposta = "";
    		try{
    			if( (__modif_table2.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			var__risposta = (((int)MessageBox.Show("Aggiungere una riga all'ordine ?","ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			
    			__modif_table2.AddRow(new object[] {
    				
    			});
    			// The new row is the last one in the view; zero defaults give its quantity, price
    			// and total readable values. __modif_ricalcola then saves it.
    			__modif_table2.SetCell("Qta",__modif_table2.dataTable.DefaultView.Count - 1,"0");
    			__modif_table2.SetCell("Prezzo",__modif_table2.dataTable.DefaultView.Count - 1,"0.00");
    			__modif_table2.SetCell("Totale",__modif_table2.dataTable.DefaultView.Count - 1,"0.00");
    			__modif_ricalcola();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_aggiungi_click");
    			return "";
    		}
    	}

    	string __modif_btnchange_click(){
    		string var__modif_valore = "";
    		string var__modif_format = "";
    		string var__modif__stringa = "";
    		int err = 0;
    		try{
    			// Re-entry after a failure: the catch below stores err in
    			// err__modif_btnchange_click and the locals in localVars, then calls this method
    			// again. With value 1 the flag is reset, Qta is set to "0" and
    			// __modif_rimuovi_click offers to remove the row.
    			if( err__modif_btnchange_click > 0){
    				var__modif__stringa = localVars[2];
    				var__modif_format = localVars[1];
    				var__modif_valore = localVars[0];
    				if( err__modif_btnchange_click == 1){
    					err__modif_btnchange_click = 0;
    					__modif_table2.SetCell("Qta",__modif_table2.CurrentCell.RowNumber,"0");
    					__modif_rimuovi_click();
    					return "";
    				}
    				
    			}
    			if( (__modif_table2.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// err is set only after the empty-table check, so a failure before this point goes
    			// straight to ShowError. On the retry call err starts again at 0, so a second
    			// failure in the reset path also goes to ShowError and does not loop.
    			err = 1;
    			var__modif__stringa = (__modif_txtchange.Text);
    			// Spaces are stripped only for the emptiness check; the cell receives the text
    			// exactly as typed.
    			var__modif__stringa = var__modif__stringa.Replace(" ","");
    			if( LCompareEqual(var__modif__stringa,"") == true){
    				return "";
    			}
    			if( __modif_table2.CurrentCell.RowNumber < __modif_table2.dataTable.DefaultView.Count ){
    				// The target column is the grid style's MappingName at the current column, so
    				// any of the six fields can be edited this way.
    				__modif_table2.SetCell((__modif_table2.TableStyles[0].GridColumnStyles[__modif_table2.CurrentCell.ColumnNumber].MappingName),__modif_table2.CurrentCell.RowNumber,(__modif_txtchange.Text));
    				// A quantity of zero or less is stored as "0".
    				if( (double)__modif_table2.GetCell("Qta",__modif_table2.CurrentCell.RowNumber,false) <= 0 ){
    					__modif_table2.SetCell("Qta",__modif_table2.CurrentCell.RowNumber,"0");
    				}
    				// The row total is Qta times Prezzo: 3 × 2.5 gives 7.5, written as "7.50" with
    				// the "n2" format below.
    				var__modif_valore = (((double)__modif_table2.GetCell("Qta",__modif_table2.CurrentCell.RowNumber,false) * (double)__modif_table2.GetCell("Prezzo",__modif_table2.CurrentCell.RowNumber,false))).ToString(cul);
    				string _temp = ("N2").ToLower(cul);
    				var__modif_format = _temp;
    				var__modif_valore = var__modif_format[0]=='d' ? ((int)((var__modif_valore == "" ? 0 : double.Parse(var__modif_valore, cul)))).ToString(var__modif_format, cul) : (var__modif_valore == "" ? 0 : double.Parse(var__modif_valore, cul)).ToString(var__modif_format, cul);
    				__modif_table2.SetCell("Totale",__modif_table2.CurrentCell.RowNumber,var__modif_valore);
    				Application.DoEvents();
    				__modif_ricalcola();
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			// A failure after err was set retries once through the re-entry branch above, and
    			// the retry outcome is not reported here.
    			if(err > 0){
    				lastError = __error;
    				err__modif_btnchange_click = err;
    				localVars = new string[] {var__modif_valore
    						,var__modif_format
    						,var__modif__stringa};
    				 __modif_btnchange_click();
    				return "";
    			}
    			ShowError(__error, "__modif_btnchange_click");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Empties the grid and every field except __modif_nomefile, so the file name is kept for
    	/// the next open or delete.
    	/// </summary>
    	string __modif_cancellaform(){
    		try{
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
    			__modif_txtchange.Text = "";
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_cancellaform");
    			return "";
    		}
    	}

    	string __modif_listafile_selectionchanged(string var__modif_index, string var__modif_value){
    		try{
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_listafile_selectionchanged");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Turning the input panel off on focus loss mirrors the gotfocus handler, which turns it
    	/// on.
    	/// </summary>
    	string __modif_txtchange_lostfocus(){
    		try{
    			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_txtchange_lostfocus");
    			return "";
    		}
    	}

    	string __modif_lista(){
    		try{
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_lista");
    			return "";
    		}
    	}
  }
}
