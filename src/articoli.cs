/*
 * Event handlers for the item screen. The screen is a grid filled from a CSV file and a bottom
 * button bar, with a filter panel and an edit panel that take over the grid's lower half. Showing
 * the form starts a one-shot timer, and its tick loads the file, so the form is drawn before the
 * load. Opening either panel shrinks the grid to 105 design pixels and hides the bar; the cancel
 * and confirm handlers restore the 200-pixel grid and the bar. Each handler catches its own
 * exceptions and returns an empty string; the filter handler first retries once without a report,
 * and the others pass the exception to ShowError with their own name.
 */
using System;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Clear empties the table and AcceptChanges drops the pending row states, so unsaved edits
		/// are lost and the next opening starts from an empty grid.
		/// </summary>
		private string __articoli_esci_click() {
			try {
				__articoli_table1.dataTable.Clear();
				__articoli_table1.dataTable.AcceptChanges();
				__articoli_articoform.close();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__articoli_esci_click");
				return String.Empty;
			}
		}

		private string __articoli_btnchange_click() {
			try {
				// Writes only when the current row lies inside the rows the view shows: with 3
				// rows, RowNumber 3 is skipped. The column name comes from the grid's first table
				// style at the current column index.
				if (__articoli_table1.CurrentCell.RowNumber < __articoli_table1.dataTable.DefaultView.Count) {
					__articoli_table1.SetCell(__articoli_table1.TableStyles[0].GridColumnStyles[__articoli_table1.CurrentCell.ColumnNumber].MappingName, __articoli_table1.CurrentCell.RowNumber, __articoli_txtchange.Text);
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__articoli_btnchange_click");
				return String.Empty;
			}
		}

        private string __articoli_filtra_click() {
            string path1 = "";
            double dl0;
            double dl1;
            try {
                // Returns early only when the view has no rows and the table has no columns as
                // well. A loaded file whose filter hides every row still opens the panel, so the
                // filter can be changed.
                if (__articoli_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
                    if (__articoli_table1.dataTable.Columns.Count.ToString(cul) == "0") {
                        return "";
                    }
                }

                // The filter panel sits at y 110, so the grid shrinks to 105 design pixels to stay
                // clear of it. The edit panel and the button bar are hidden so only one panel
                // shows.
                __articoli_table1.Height = (int)(105 * fixY);
                __articoli_txtfilter.Text = "";
                __articoli_pnlfilter.Visible = bool.Parse("true".ToLower(cul));
                __articoli_panel3.Visible = bool.Parse("false".ToLower(cul));
                __articoli_panel2.Visible = bool.Parse("false".ToLower(cul));
                // The column list is refilled on each opening, so names from an earlier file do
                // not remain.
                __articoli_cmbcolumns.Items.Clear();
                path1 = "0";
                // Adds the mapping name of column styles 0 through Columns.Count - 1, counting
                // with doubles and a string copy of the counter. With 3 columns, dl0 is 2 and
                // styles 0, 1 and 2 are added. The style list needs an entry for each table
                // column, or the indexer throws and ShowError reports it.
                dl0 = __articoli_table1.dataTable.Columns.Count - 1;
                dl1 = double.Parse(path1, cul);
                while (dl1 <= dl0) {
                    __articoli_cmbcolumns.Items.Add(__articoli_table1.TableStyles[0].GridColumnStyles[(int)(path1 == "" ? 0 : double.Parse(path1, cul))].MappingName);
                    double m = dl1 = dl1 + 1;
                    path1 = m.ToString(cul);
                }

                // Preselects the first column so the filter handler has a selected index to read.
                __articoli_cmbcolumns.SelectedIndex = 0;
                __articoli_txtfilter.Focus();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__articoli_filtra_click");
                return "";
            }
        }

        private string __articoli_txtfilter_gotfocus() {
            try {
                // Turns on the input panel while the filter box has focus; the filter and cancel
                // handlers turn it off again.
                inputPanel.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__articoli_txtfilter_gotfocus");
                return "";
            }
        }

        private string __articoli_txtchange_gotfocus() {
            try {
                inputPanel.Enabled = bool.Parse("true".ToLower(cul));
                // Selects all the text so that typing replaces the value copied from the cell; an
                // empty box needs no selection.
                if (__articoli_txtchange.Text.Length.ToString(cul) != "0") {
                    __articoli_txtchange.SelectionStart = 0;
                    __articoli_txtchange.SelectionLength = __articoli_txtchange.Text.Length;
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__articoli_txtchange_gotfocus");
                return "";
            }
        }

        private string __articoli_annufiltra_click()
        {
            try
            {
                // Restores the normal layout but leaves RowFilter as it is, so a filter applied
                // earlier stays in force.
                __articoli_table1.Height = (int)(200.0 * fixY);
                __articoli_txtfilter.Text = "";
                __articoli_table1.Focus();
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                __articoli_pnlfilter.Visible = bool.Parse("false".ToLower(cul));
                __articoli_panel2.Visible = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__articoli_annufiltra_click");
            }
            return "";
        }

private string __articoli_salvafile_click() {
string var__art_sf = "";
try {
// Nothing is saved when the view shows no rows, and that includes a filter that hides every row.
if(__articoli_table1.dataTable.DefaultView.Count.ToString(cul) == "0")	 return "";
// The DialogResult is turned into its integer text. No is 7, so answering No leaves without
// saving.
var__art_sf = ((int)System.Windows.Forms.MessageBox.Show("Salvare le modifiche ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__art_sf,"7"))	 return "";
// The hourglass panel holds two images at the same place; showing hsave and hiding hload picks the
// save picture.
__articoli_hload.Visible = bool.Parse("false".ToLower(cul));
__articoli_hsave.Visible = bool.Parse("true".ToLower(cul));
__articoli_hourglass.Visible = bool.Parse("true".ToLower(cul));
// DoEvents lets the form repaint, so the hourglass is drawn before SaveCSV blocks the UI thread.
System.Windows.Forms.Application.DoEvents();
// Writes the table to the file named in var__main_fildatab, passing the first element of
// var__main_tise.
__articoli_table1.SaveCSV(var__main_fildatab,var__main_tise[0],bool.Parse("true".ToLower(cul)));
__articoli_hourglass.Visible = bool.Parse("false".ToLower(cul));
return "";
} catch(Exception e){ShowError(e,"__articoli_salvafile_click");
return "";
}}

string __articoli_btnsort_click()
{
string b;
try {
	if (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)=="0") {
		b = "";
		return b;
	}
	// The check state is compared as lower-case text; any state other than checked sorts
	// descending.
	if (__articoli_radiobtn1.Checked.ToString(cul).ToLower(cul)=="true") {
		// Sorts the view, not the table, on the grid's current column, giving for example "NAME
		// ASC". Deletion by view index then follows this order.
		__articoli_table1.dataTable.DefaultView.Sort = __articoli_table1.TableStyles[0].GridColumnStyles[__articoli_table1.CurrentCell.ColumnNumber].MappingName + " " + "ASC" + "";
	}
	else {
		__articoli_table1.dataTable.DefaultView.Sort = __articoli_table1.TableStyles[0].GridColumnStyles[__articoli_table1.CurrentCell.ColumnNumber].MappingName + " " + "DESC" + "";
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__articoli_btnsort_click");
b = "";
}
return b;
}

string __articoli_aprifile_click()
{
string b;
try {
	System.Windows.Forms.Application.DoEvents();
	// The negated File.Exists result goes through string comparisons twice. The block runs when
	// the file is missing from b4pdir.
	if ((!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_fildatab)).ToString(cul).ToLower(cul).ToLower(cul)=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
		System.Windows.Forms.MessageBox.Show("Database mancante","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
		b = "";
		return b;
	}
	// The table is emptied and its changes accepted before the load, so the load starts from an
	// empty table.
	__articoli_table1.dataTable.Clear();
	__articoli_table1.dataTable.AcceptChanges();
	__articoli_hload.Visible = bool.Parse("true".ToLower(cul));
	__articoli_hsave.Visible = bool.Parse("false".ToLower(cul));
	__articoli_hourglass.Visible = bool.Parse("true".ToLower(cul));
	System.Windows.Forms.Application.DoEvents();
	// Loads var__main_fildatab with the first element of var__main_tise. The check above looked
	// for the same name combined with b4pdir.
	__articoli_table1.LoadCSV(var__main_fildatab,var__main_tise[0],bool.Parse("true".ToLower(cul)),bool.Parse("true".ToLower(cul)));
	__articoli_table1.ColumnHeadersVisible = bool.Parse("true".ToLower(cul));
	// The label takes the view's row count after the load, for example "Rec: 12".
	__articoli_recordt.Text = "Rec: " + __articoli_table1.dataTable.DefaultView.Count.ToString(cul) + "";
	__articoli_hourglass.Visible = bool.Parse("false".ToLower(cul));
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__articoli_aprifile_click");
b = "";
}
return b;
}

string __articoli_txtfilter_keypress(string var__articoli_key)
{
string b;
try {
	// Enter ('\r') runs the filter as if its button were pressed; other keys do nothing here.
	if (LCompareEqual(var__articoli_key,'\r'.ToString(cul))) {
		__articoli_btnfilter_click();
		System.Windows.Forms.Application.DoEvents();
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__articoli_txtfilter_keypress");
b = "";
}return b;
}

		string __articoli_annulla_click ()
		{
			try
			{
				// Closes the edit panel and restores the 200-pixel grid and the bar. Values
				// already written by Cambia stay in the table.
				__articoli_table1.Height = (int) (200.0 * fixY);
				__articoli_txtchange.Text = "";
				__articoli_table1.Focus ();
				inputPanel.Enabled = Boolean.Parse ("false".ToLower (cul));
				__articoli_panel3.Visible = Boolean.Parse ("false".ToLower (cul));
				__articoli_panel2.Visible = Boolean.Parse ("true".ToLower (cul));
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__articoli_annulla_click");
					return "";
				}
		}

		string __articoli_txtchange_lostfocus ()
		{
			try
			{
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__articoli_txtchange_lostfocus");
					return "";
				}
		}

		string __articoli_table1_selectionchanged (string var__articoli_colname, string var__articoli_row)
		{
			try
			{
				// Copies the newly selected cell into the edit box only while the edit panel is
				// open. An empty row string counts as row 0.
				if (__articoli_panel3.Visible.ToString (cul).ToLower (cul) == "true")
				{
					__articoli_txtchange.Text = (string) (__articoli_table1.GetCell (var__articoli_colname, (int) ((var__articoli_row == "") ? 0 : Double.Parse (var__articoli_row, cul)), true));
					__articoli_txtchange.Focus ();
				}
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__articoli_table1_selectionchanged");
					return "";
				}
		}

/// <summary>
/// If an exception occurs after stato is set, it is stored in lastError,
/// err__articoli_btnfilter_click is set to 1 and the method calls itself. That second call sees the
/// flag, resets it to 0 and returns, so the failure skips both ShowError and the layout reset
/// below.
/// </summary>
private String __articoli_btnfilter_click()
{int stato=0;try{if (err__articoli_btnfilter_click>0 && err__articoli_btnfilter_click==1) {err__articoli_btnfilter_click=0;
return "";
}
stato=1;
// Empty text clears the filter. Single quotes are doubled for the filter syntax. With Uguale
// checked the test is equality; unchecked, the text is wrapped in asterisks, so ab on column C
// gives C LIKE '*ab*'.
if (__articoli_txtfilter.Text=="")
{__articoli_table1.dataTable.DefaultView.RowFilter="";

}else if (Convert.ToString(__articoli_chklike.Checked,cul).ToLower(cul)=="true")
{__articoli_table1.dataTable.DefaultView.RowFilter=__articoli_cmbcolumns.Items[__articoli_cmbcolumns.SelectedIndex]+" = "+Convert.ToString('\'',cul)+__articoli_txtfilter.Text.Replace("'","''")+Convert.ToString('\'',cul);
}else{__articoli_table1.dataTable.DefaultView.RowFilter=__articoli_cmbcolumns.Items[__articoli_cmbcolumns.SelectedIndex]+" LIKE "+Convert.ToString('\'',cul)+'*'+__articoli_txtfilter.Text.Replace("'","''")+'*'+Convert.ToString('\'',cul);
}
 ;
// Restores the normal layout as the cancel handler does, but keeps the new RowFilter.
__articoli_table1.Height=(int)((200*fixY));
__articoli_txtfilter.Text="";
__articoli_table1.Focus();
inputPanel.Enabled=Convert.ToBoolean("False".ToLower(cul));
__articoli_pnlfilter.Visible=Convert.ToBoolean("False".ToLower(cul));
__articoli_panel2.Visible=Convert.ToBoolean("True".ToLower(cul));
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__articoli_btnfilter_click=stato;
localVars=new string[] {};
return __articoli_btnfilter_click();;
}
ShowError(ex,"__articoli_btnfilter_click");;
return "";
}}

    	string __articoli_aggiungi_click(){
    		string var__risposta = "";
    		try{
    			var__risposta = (((int)MessageBox.Show("Aggiungere una riga al Database ?","Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			// 7 is DialogResult.No as an integer; any other answer adds the row.
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			
    			// AddRow receives an empty array, so no column gets a value from here.
    			__articoli_table1.AddRow(new object[] {
    				
    			});
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_aggiungi_click");
    			return "";
    		}
    	}

    	string __articoli_txtchange_keypress(string var__articoli_key){
    		try{
    			// Enter in the edit box writes its text into the current cell through the Cambia
    			// handler.
    			if( LCompareEqual(var__articoli_key,'\x0d'.ToString(cul)) == true){
    				__articoli_btnchange_click();
    				Application.DoEvents();
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_txtchange_keypress");
    			return "";
    		}
    	}

    	string __articoli_articoform_show(){
    		try{
    			// Nothing is loaded here; the timer's tick loads the file once the form is on
    			// screen.
    			__articoli_timer1.Enabled = bool.Parse("true".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_articoform_show");
    			return "";
    		}
    	}

    	string __articoli_editable_click(){
    		try{
    			if( (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// Uses the same 105-pixel grid as the filter panel but shows the edit panel in
    			// that space instead.
    			__articoli_table1.Height = (int)(105 * fixY);
    			__articoli_txtchange.Text = "";
    			__articoli_panel2.Visible = bool.Parse("false".ToLower(cul));
    			__articoli_pnlfilter.Visible = bool.Parse("false".ToLower(cul));
    			__articoli_panel3.Visible = bool.Parse("true".ToLower(cul));
    			__articoli_txtchange.Focus();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_editable_click");
    			return "";
    		}
    	}

    	string __articoli_rimuovi_click(){
    		string var__risposta = "";
    		try{
    			if( (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// The prompt shows the current row 1-based, so RowNumber 0 appears as (1).
    			var__risposta = (((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + ((__articoli_table1.CurrentCell.RowNumber) + 1).ToString(cul) + ")","Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			// Deletes through the view, so RowNumber indexes the rows as sorted and filtered
    			// on screen. AcceptChanges removes the row from the table at once, but the file
    			// changes only on Salva.
    			__articoli_table1.dataTable.DefaultView[__articoli_table1.CurrentCell.RowNumber].Delete();
    			__articoli_table1.dataTable.AcceptChanges();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_rimuovi_click");
    			return "";
    		}
    	}

    	string __articoli_timer1_tick(){
    		try{
    			// The timer disables itself first, so the tick runs once for each time the form is
    			// shown. DoEvents lets the form paint before the load.
    			__articoli_timer1.Enabled = bool.Parse("false".ToLower(cul));
    			Application.DoEvents();
    			__articoli_aprifile_click();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_timer1_tick");
    			return "";
    		}
    	}
  }
}
