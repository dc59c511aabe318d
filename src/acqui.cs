/*
 * Runs the customer-lookup form: it loads a delimited database file into table1, lets the user
 * filter, sort, add, remove and save its rows, and passes the chosen customer on to the ordine
 * form. Showing the form clears its fields and starts timer1. The tick turns the timer off and
 * loads the file, which fills cmbcolumns with the column names. btnfilter_click sets the view's
 * RowFilter; it also runs when Enter is pressed in txtfilter. One match fills the customer text
 * boxes, while several show panel3, where trovato_click takes the current row. Each Yes/No prompt
 * compares the answer with "7", which is DialogResult.No as an int.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Returns without asking when the view is empty, even if a filter only hides rows.
		/// Otherwise it writes every table row back to var__main_fildatab with a header line, split
		/// by the same var__main_tise[0] separator that aprifile_click loads with.
		/// </summary>
		private string __acqui_salvafile_click() {
			string var__acqui_nr = String.Empty;
			try {
				if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {return String.Empty;}
				var__acqui_nr = ((int)MessageBox.Show("Salvare le modifiche ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
				if (LCompareEqual(var__acqui_nr, "7")) {
					return String.Empty;
				}
				__acqui_hload.Visible = bool.Parse("false".ToLower(cul));
				__acqui_hsave.Visible = bool.Parse("true".ToLower(cul));
				__acqui_hourglass.Visible = bool.Parse("true".ToLower(cul));
				// Lets the hsave and hourglass images draw before SaveCSV blocks the message loop.
				Application.DoEvents();
				__acqui_table1.SaveCSV(var__main_fildatab, var__main_tise[1-1], bool.Parse("true".ToLower(cul)));
				__acqui_hourglass.Visible = bool.Parse("false".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_salvafile_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// inputPanel stays enabled until esci_click or confermaanag_click turns it off.
		/// </summary>
		private string __acqui_txtfilter_gotfocus() {
			try {
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_txtfilter_gotfocus");
				return String.Empty;
			}
		}

		/// <summary>
		/// RowNumber is a position in the filtered and sorted view, which is how GetCell addresses
		/// rows, so the boxes get the row that is shown. A column the table lacks gives "".
		/// </summary>
		private string __acqui_trovato_click() {
			try {
				__acqui_panel3.Visible = bool.Parse("false".ToLower(cul));
				__acqui_cocli.Text = (string)__acqui_table1.GetCell("Codice", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_listi.Text = (string)__acqui_table1.GetCell("List", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_rasoc.Text = (string)__acqui_table1.GetCell("RSociale", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_indir.Text = (string)__acqui_table1.GetCell("Indirizzo", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_citta.Text = (string)__acqui_table1.GetCell("Citta", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_prov.Text = (string)__acqui_table1.GetCell("Prov", __acqui_table1.CurrentCell.RowNumber, true);
				__acqui_piva.Text = (string)__acqui_table1.GetCell("PIVA", __acqui_table1.CurrentCell.RowNumber, true);
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__acqui_trovato_click");
				return String.Empty;
			}
		}

        /// <summary>
        /// On Yes, empties table1 so that the next show starts from an empty table. close() only
        /// hides this form when it is not the main form, so the form can be shown again.
        /// </summary>
        private string __acqui_esci_click() {
            string path1 = "";
            try {
                path1 = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                if (this.LCompareEqual(path1, "7")) {
                    return "";
                }

                __acqui_panel3.Visible = bool.Parse("false".ToLower(cul));
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                __acqui_table1.dataTable.Clear();
                __acqui_table1.dataTable.AcceptChanges();
                __acqui_anagform.close();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__acqui_esci_click");
                return "";
            }
        }

        /// <summary>
        /// Loading is left to timer1's tick, so it runs from the message loop after the form is
        /// displayed, not inside show().
        /// </summary>
        private string __acqui_anagform_show() {
            try {
                __acqui_txtfilter.Text = "";
                __acqui_table1.dataTable.Clear();
                __acqui_table1.dataTable.AcceptChanges();
                __acqui_cocli.Text = "";
                __acqui_listi.Text = "";
                __acqui_rasoc.Text = "";
                __acqui_indir.Text = "";
                __acqui_citta.Text = "";
                __acqui_prov.Text = "";
                __acqui_piva.Text = "";
                __acqui_timer1.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__acqui_anagform_show");
                return "";
            }
        }

        /// <summary>
        /// With no values, AddRow fills every cell with "". The row goes at the end of the table
        /// and is seen only if the current RowFilter lets it through.
        /// </summary>
        private string __acqui_aggiungi_click() {
            string path1 = "";
            try {
                path1 = ((int)System.Windows.Forms.MessageBox.Show("Aggiungere una riga al Database ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                if (this.LCompareEqual(path1, "7")) {
                    return "";
                }

                __acqui_table1.AddRow(new object [0]);
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__acqui_aggiungi_click");
                return "";
            }
        }

        /// <summary>
        /// Shrinks the grid to 105 * fixY and lists the column names in cmbcolumns. columnText
        /// follows the double counter, so a table of three columns gives lastColumn 2.0 and adds
        /// the column styles at indexes 0, 1 and 2.
        /// </summary>
        private string __acqui_filtra_click()
        {
            try
            {
                if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                __acqui_table1.Height = (int)(105.0 * fixY);
                __acqui_txtfilter.Text = "";
                __acqui_cmbcolumns.Items.Clear();
                var columnText = "0";
                var lastColumn = __acqui_table1.dataTable.Columns.Count - 1.0;
                var column = double.Parse(columnText, cul);
                while (column <= lastColumn)
                {
                    __acqui_cmbcolumns.Items.Add(__acqui_table1.TableStyles[0].GridColumnStyles[(int)(columnText == "" ? 0.0 : double.Parse(columnText, cul))].MappingName);
                    column = column + 1.0;
                    columnText = column.ToString(cul);
                }
                // A view with rows belongs to a table with columns, so item 0 exists here.
                __acqui_cmbcolumns.SelectedIndex = 0;
                __acqui_txtfilter.Focus();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__acqui_filtra_click");
            }
            return "";
        }

        /// <summary>
        /// Does nothing until a customer code has been filled in. The FormLib is built again over
        /// the form that GetControlStringOrRef resolves: "ordine.anagform" becomes
        /// __ordine_anagform.
        /// </summary>
        private string __acqui_confermaanag_click()
        {
            try
            {
                if (__acqui_cocli.Text == "")
                {
                    return "";
                }
                // Drops the old FormLib from htShemotAzamim before replacing it, so the map does
                // not keep the earlier object under the same name.
                if (htControls["__acqui_flib"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__acqui_flib"]);
                __acqui_flib = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("acqui", "ordine.anagform"), this);
                htControls["__acqui_flib"] = __acqui_flib;
                CEnhancedObject.htShemotAzamim[__acqui_flib] = "__acqui_flib";
                __acqui_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __acqui_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                __ordine_anagform.show();
                // ordine's code box gets the fixed text "DATI", not the customer code. The other
                // fields are copied as they are.
                __ordine_cocli.Text = "DATI";
                __ordine_rasoc.Text = __acqui_rasoc.Text;
                __ordine_indir.Text = __acqui_indir.Text;
                __ordine_citta.Text = __acqui_citta.Text;
                __ordine_prov.Text = __acqui_prov.Text;
                __ordine_piva.Text = __acqui_piva.Text;
                __ordine_listi.Text = __acqui_listi.Text;
                __acqui_anagform.close();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__acqui_confermaanag_click");
            }
            return "";
        }

        /// <summary>
        /// Sorts the view by the mapping name of the current cell's column. OnViewChanged then
        /// redraws the grid.
        /// </summary>
        private string __acqui_btnsort_click()
        {
            try
            {
                if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                __acqui_table1.dataTable.DefaultView.Sort = __acqui_table1.TableStyles[0].GridColumnStyles[__acqui_table1.CurrentCell.ColumnNumber].MappingName + " ASC";
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__acqui_btnsort_click");
            }
            return "";
        }

        /// <summary>
        /// Wire passes the key as text, so Enter arrives as "\r" and runs the filter.
        /// </summary>
        private string __acqui_txtfilter_keypress(string var__acqui_key)
        {
            try
            {
                if (LCompareEqual(var__acqui_key, "\r"))
                {
                    __acqui_btnfilter_click();
                    Application.DoEvents();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__acqui_txtfilter_keypress");
            }
            return "";
        }

/// <summary>
/// Same as btnsort_click, but with the order descending.
/// </summary>
string __acqui_btnsortdisc_click()
{
string b;
try {
	if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul)=="0") {
		b = "";
		return b;
	}
	__acqui_table1.dataTable.DefaultView.Sort = __acqui_table1.TableStyles[0].GridColumnStyles[__acqui_table1.CurrentCell.ColumnNumber].MappingName + " " + "DESC" + "";
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__acqui_btnsortdisc_click");
b = "";
}
return b;
}

		/// <summary>
		/// Loads with header and createColumns set, so the file's first line replaces the columns
		/// along with any earlier filter and sort. The combo is then filled as in filtra_click.
		/// </summary>
		string __acqui_aprifile_click ()
		{
			string column = "";
			double columnLimit;
			double columnState;
			try
			{
				// The comparison is true when the file is missing. In that case a message is shown
				// and nothing is loaded.
				if (File.Exists (System.IO.Path.Combine (b4pdir, var__main_fildatab)).ToString (cul).ToLower (cul).ToLower (cul) == "true" == false)
				{
					System.Windows.Forms.MessageBox.Show ("Database mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					return "";
				}
				__acqui_hload.Visible = Boolean.Parse ("true".ToLower (cul));
				__acqui_hsave.Visible = Boolean.Parse ("false".ToLower (cul));
				__acqui_hourglass.Visible = Boolean.Parse ("true".ToLower (cul));
				System.Windows.Forms.Application.DoEvents ();
				__acqui_table1.LoadCSV (var__main_fildatab, var__main_tise[0], Boolean.Parse ("true".ToLower (cul)), Boolean.Parse ("true".ToLower (cul)));
				__acqui_hourglass.Visible = Boolean.Parse ("false".ToLower (cul));
				__acqui_txtfilter.Text = "";
				__acqui_cmbcolumns.Items.Clear ();
				column = "0";
				columnLimit = __acqui_table1.dataTable.Columns.Count - 1;
				columnState = Double.Parse (column, cul);
				while (columnState <= columnLimit)
				{
					// A file with no lines makes no columns, so the loop adds nothing and setting
					// SelectedIndex to 0 throws, which ShowError then reports.
					__acqui_cmbcolumns.Items.Add (__acqui_table1.TableStyles [0].GridColumnStyles [(int) ((column == "") ? 0 : Double.Parse (column, cul))].MappingName);
					column = (columnState = (columnState + 1.0)).ToString (cul);
				}
				__acqui_cmbcolumns.SelectedIndex = 0;
				__acqui_txtfilter.Focus ();
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__acqui_aprifile_click");
					return "";
				}
		}

		/// <summary>
		/// err__acqui_btnfilter_click, localVars and lastError are shared fields. An exception
		/// after resumeLevel becomes 1 stores the error, sets the flag to 1, saves filter in
		/// localVars and calls this method again. That call restores filter, resets the flag to 0
		/// and returns "", so the failure ends without ShowError.
		/// </summary>
		string __acqui_btnfilter_click ()
		{
			string filter = "";
			int resumeLevel = 0;
			try
			{
				if (err__acqui_btnfilter_click > 0)
				{
					filter = localVars[0];
					if (err__acqui_btnfilter_click == 1)
					{
						err__acqui_btnfilter_click = 0;
						return "";
					}
				}
				resumeLevel = 1;
				filter = __acqui_txtfilter.Text;
				// Spaces are stripped only to test for emptiness: text of only spaces does
				// nothing, and the filter below uses the text unchanged.
				filter = filter.Replace (" ", "");
				if (LCompareEqual (filter, ""))
				{
					return "";
				}
				__acqui_cocli.Text = "";
				__acqui_listi.Text = "";
				__acqui_rasoc.Text = "";
				__acqui_indir.Text = "";
				__acqui_citta.Text = "";
				__acqui_prov.Text = "";
				__acqui_piva.Text = "";
				// An empty view returns only when the table has no columns, so a filter that hid
				// every row can still be replaced.
				if (__acqui_table1.dataTable.DefaultView.Count.ToString (cul) == "0")
				{
					if (__acqui_table1.dataTable.Columns.Count.ToString (cul) == "0")
					{
						return "";
					}
				}
				if (__acqui_txtfilter.Text == "")
				{
					__acqui_table1.dataTable.DefaultView.RowFilter = "";
				}
				else
				{
					// Checked gives an exact match, unchecked a contains-match. Quotes are doubled
					// for the expression: text ros in column RSociale gives RSociale LIKE '*ros*',
					// and O'Neil becomes 'O''Neil'.
					if (__acqui_chklike.Checked.ToString (cul).ToLower (cul) == "true")
					{
						__acqui_table1.dataTable.DefaultView.RowFilter = __acqui_cmbcolumns.Items [__acqui_cmbcolumns.SelectedIndex].ToString () + " = '" + __acqui_txtfilter.Text.Replace ("'", "''") + "'";
					}
					else
					{
						__acqui_table1.dataTable.DefaultView.RowFilter = __acqui_cmbcolumns.Items [__acqui_cmbcolumns.SelectedIndex].ToString () + " LIKE '*" + __acqui_txtfilter.Text.Replace ("'", "''") + "*'";
					}
				}
				// One match fills the boxes from view row 0, several matches show panel3 to pick
				// from, and no match hides it.
				if (__acqui_table1.dataTable.DefaultView.Count.ToString (cul) == "1")
				{
					__acqui_panel3.Visible = Boolean.Parse ("false".ToLower (cul));
					__acqui_cocli.Text = (string) (__acqui_table1.GetCell ("Codice", 0, true));
					__acqui_listi.Text = (string) (__acqui_table1.GetCell ("List", 0, true));
					__acqui_rasoc.Text = (string) (__acqui_table1.GetCell ("RSociale", 0, true));
					__acqui_indir.Text = (string) (__acqui_table1.GetCell ("Indirizzo", 0, true));
					__acqui_citta.Text = (string) (__acqui_table1.GetCell ("Citta", 0, true));
					__acqui_prov.Text = (string) (__acqui_table1.GetCell ("Prov", 0, true));
					__acqui_piva.Text = (string) (__acqui_table1.GetCell ("PIVA", 0, true));
				}
				if (__acqui_table1.dataTable.DefaultView.Count > 1)
				{
					__acqui_panel3.Visible = Boolean.Parse ("true".ToLower (cul));
				}
				if (__acqui_table1.dataTable.DefaultView.Count.ToString (cul) == "0")
				{
					__acqui_panel3.Visible = Boolean.Parse ("false".ToLower (cul));
				}
				__acqui_table1.Focus ();
				return "";
			} catch (Exception e)
				{
					if (resumeLevel > 0)
					{
						lastError = e;
						err__acqui_btnfilter_click = resumeLevel;
						localVars = new string[] {filter};
						return __acqui_btnfilter_click();
					}
					ShowError (e, "__acqui_btnfilter_click");
					return "";
				}
		}

    	/// <summary>
    	/// Deletes the row at the current cell's position in the view. AcceptChanges then removes
    	/// it from the table, so the later save no longer sees it.
    	/// </summary>
    	string __acqui_rimuovi_click(){
    		string var__risposta = "";
    		try{
    			// With no rows there is no row to remove.
    			if( (__acqui_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// The prompt numbers rows from 1, so RowNumber 0 shows as (1).
    			var__risposta = (((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + ((__acqui_table1.CurrentCell.RowNumber) + 1).ToString(cul) + ")","ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			__acqui_table1.dataTable.DefaultView[__acqui_table1.CurrentCell.RowNumber].Delete();
    			__acqui_table1.dataTable.AcceptChanges();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__acqui_rimuovi_click");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Turns the timer off first so the file loads only once for each show. DoEvents lets the
    	/// form finish drawing before the load blocks.
    	/// </summary>
    	string __acqui_timer1_tick(){
    		try{
    			__acqui_timer1.Enabled = bool.Parse("false".ToLower(cul));
    			Application.DoEvents();
    			__acqui_aprifile_click();
    			__acqui_txtfilter.Focus();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__acqui_timer1_tick");
    			return "";
    		}
    	}
  }
}
