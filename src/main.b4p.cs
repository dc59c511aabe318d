using System;
using System.Windows;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using Serial;
using FormLib;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
    	/// <summary>
    	/// Adds an empty order line only when the order already has rows, then seeds it so the
    	/// totals pass can parse every cell.
    	/// </summary>
    	string __modif_aggiungi_click(){
    		string var__risposta = "";
    		try{
    			// With no rows there is no order loaded to extend, so nothing is added.
    			if( (__modif_table2.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			var__risposta = (((int)MessageBox.Show("Aggiungere una riga all'ordine ?","ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			// MessageBox.Show returns DialogResult, and "7" is DialogResult.No as text, so a
    			// "No" answer cancels.
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			
    			__modif_table2.AddRow(new object[] {
    				
    			});
    			// The row index Count - 1 assumes the new row is the last one in the view. Qta "0"
    			// and Prezzo/Totale "0.00" keep the line at zero until it is edited.
    			__modif_table2.SetCell("Qta",((int)((double)__modif_table2.dataTable.DefaultView.Count - 1)),"0");
    			__modif_table2.SetCell("Prezzo",(int)((double)__modif_table2.dataTable.DefaultView.Count - 1),"0.00");
    			__modif_table2.SetCell("Totale",(int)((double)__modif_table2.dataTable.DefaultView.Count - 1),"0.00");
    			// Recompute the totals so the order and piece counts include the new zero line.
    			__modif_ricalcola();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__modif_aggiungi_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Deleting progres.ini resets document numbering. The prompt only appears when the file
    	/// exists, so with no file this does nothing.
    	/// </summary>
    	string __manut_azzera_click(){
    		string var__risposta = "";
    		try{
    			if( (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "progres.ini")).ToString(cul).ToLower(cul).ToLower(cul)) == "true"){
    				var__risposta = (((int)MessageBox.Show("Azzerare i progressivi ?","ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    				Application.DoEvents();
    				if( LCompareEqual(var__risposta,"7") == true){
    					return "";
    				}
    				// Deleting the file before anything reads it again means the next number
    				// starts from its default.
    				File.Delete(System.IO.Path.Combine(b4pdir, "progres.ini"));
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__manut_azzera_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// The new catalogue row is left empty, with no default cells, unlike the order line in
    	/// __modif_aggiungi_click.
    	/// </summary>
    	string __articoli_aggiungi_click(){
    		string var__risposta = "";
    		try{
    			var__risposta = (((int)MessageBox.Show("Aggiungere una riga al Database ?","Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			
    			__articoli_table1.AddRow(new object[] {
    				
    			});
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_aggiungi_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Lists the .txt documents in the data folder, leaving out anag.txt and Items.txt. Those
    	/// two are compared by full path, so var__main_pathfile must end in a backslash, as
    	/// __main_okbtn_click ensures.
    	/// </summary>
    	string __manut_docu_click(){
    		string var__manut_dim = "";
    		string var__manut_i = "";
    		double z;
    		double zz;
    		try{
    			if( (__manut_docu.Checked.ToString(cul).ToLower(cul)) == "true"){
    				__manut_filelist.Items.Clear();
    				__manut_filearray.Clear();
    				Other.FileSearch("__manut_filearray",var__main_pathfile,"*.txt").ToString(cul);
    				var__manut_dim = (__manut_filearray.Count.ToString(cul));
    				var__manut_i = "0";
    				// The loop bound is Count - 1. With no files, z is -1 and the loop never runs.
    				z = (var__manut_dim == "" ? 0 : double.Parse(var__manut_dim, cul)) - 1;
    				zz = double.Parse(var__manut_i, cul);
    				while(zz <= z ){
    					if( RCompareEqual((__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString()),var__main_pathfile + "anag.txt") == false){
    						if( RCompareEqual((__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString()),var__main_pathfile + "Items.txt") == false){
    							__manut_filelist.Items.Add((object)(__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString()));
    						}
    					}
    					zz = zz + 1;
    					var__manut_i = zz.ToString(cul);
    				}
    			}
    			// Select the first entry only when one exists, because setting SelectedIndex to 0
    			// on an empty list would throw.
    			if( (__manut_filelist.Items.Count) > 0){
    				__manut_filelist.SelectedIndex = 0;
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__manut_docu_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Removes the grid's current row after confirmation. The prompt shows the row 1-based, so
    	/// RowNumber 0 appears as (1).
    	/// </summary>
    	string __acqui_rimuovi_click(){
    		string var__risposta = "";
    		try{
    			// With no rows there is no row to remove.
    			if( (__acqui_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			var__risposta = (((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + ((__acqui_table1.CurrentCell.RowNumber) + 1).ToString(cul) + ")","ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			// The grid row number is used as an index into DefaultView, so it addresses the
    			// row as sorted or filtered on screen.
    			__acqui_table1.dataTable.DefaultView[(int)__acqui_table1.CurrentCell.RowNumber].Delete();
    			// AcceptChanges makes the delete final, so the row leaves the table instead of
    			// staying as a Deleted row.
    			__acqui_table1.dataTable.AcceptChanges();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__acqui_rimuovi_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Writes the edit box into the current cell, clamps Qta to at least 0 and recomputes
    	/// Totale = Qta * Prezzo. For example, 3 * 2.5 gives "7.50".
    	/// </summary>
    	string __modif_btnchange_click(){
    		string var__modif_valore = "";
    		string var__modif_format = "";
    		string var__modif__stringa = "";
    		int err = 0;
    		try{
    			// This branch is the re-entry made by the catch block after a failure. It restores
    			// the saved locals, zeroes Qta on the current row and removes that row.
    			if( err__modif_btnchange_click > 0){
    				var__modif__stringa = localVars[2];
    				var__modif_format = localVars[1];
    				var__modif_valore = localVars[0];
    				if( err__modif_btnchange_click == 1){
    					err__modif_btnchange_click = 0;
    					__modif_table2.SetCell("Qta",(int)__modif_table2.CurrentCell.RowNumber,"0");
    					__modif_rimuovi_click();
    					return "";
    				}
    				
    			}
    			if( (__modif_table2.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// err is set only after the empty-table check, so an exception after this point
    			// takes the retry path instead of ShowError.
    			err = 1;
    			var__modif__stringa = (__modif_txtchange.Text);
    			// Spaces are stripped only for the emptiness check. The cell itself gets the raw
    			// text.
    			var__modif__stringa = var__modif__stringa.Replace(" ","");
    			if( LCompareEqual(var__modif__stringa,"") == true){
    				return "";
    			}
    			// Guards against a current row number that is at or past the number of rows in the
    			// view.
    			if( (double)__modif_table2.CurrentCell.RowNumber < (double)__modif_table2.dataTable.DefaultView.Count ){
    				__modif_table2.SetCell((__modif_table2.TableStyles[0].GridColumnStyles[__modif_table2.CurrentCell.ColumnNumber].MappingName),(int)__modif_table2.CurrentCell.RowNumber,(__modif_txtchange.Text));
    				// A zero or negative quantity becomes "0", so the total for that line is 0.
    				if( (double)(double)__modif_table2.GetCell("Qta",(int)__modif_table2.CurrentCell.RowNumber,false) <= 0 ){
    					__modif_table2.SetCell("Qta",(int)__modif_table2.CurrentCell.RowNumber,"0");
    				}
    				var__modif_valore = (((double)__modif_table2.GetCell("Qta",(int)__modif_table2.CurrentCell.RowNumber,false) * (double)__modif_table2.GetCell("Prezzo",(int)__modif_table2.CurrentCell.RowNumber,false))).ToString(cul);
    				string _temp = ("N2").ToLower(cul);
    				var__modif_format = _temp;
    				// The format is "n2", whose first letter is not 'd', so the value is formatted
    				// as a double with two decimals in culture cul.
    				var__modif_valore = var__modif_format[0]=='d' ? ((int)((var__modif_valore == "" ? 0 : double.Parse(var__modif_valore, cul)))).ToString(var__modif_format, cul) : (var__modif_valore == "" ? 0 : double.Parse(var__modif_valore, cul)).ToString(var__modif_format, cul);
    				__modif_table2.SetCell("Totale",(int)__modif_table2.CurrentCell.RowNumber,var__modif_valore);
    				Application.DoEvents();
    				__modif_ricalcola();
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			if(err > 0){
    				lastError = __error;
    				err__modif_btnchange_click = err;
    				// The saved order valore, format, stringa must match the localVars[0..2] reads
    				// at the top of this method.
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
    	/// The old FormLib is removed from the name map before the new one is registered, so the
    	/// map holds only the current instance.
    	/// </summary>
    	string __main_app_start(){
    		try{
    			if( htControls["__main_flib"] != null){
    				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
    			}
    			__main_flib = (FormLib.FormLib)(new  FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main","ordini")), this));
    			htControls["__main_flib"] = __main_flib;
    			CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
    			__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
    			__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
    			// The settings/company data are opened and loaded before the main form is shown.
    			__main_apriazienda();
    			__main_caricazienda();
    			__main_ordini.show();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_app_start");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Opens the serial port chosen in the list. SelectedIndex 0 maps to port 1, at 9600 baud,
    	/// 8 data bits, no parity, 1 stop bit.
    	/// </summary>
    	string __stampa_connetti_click(){
    		int err = 0;
    		try{
    			if( err__stampa_connetti_click > 0){
    				// This is the re-entry after a failed open. It reports the failure and closes
    				// the port if it was left open.
    				if( err__stampa_connetti_click == 1){
    					err__stampa_connetti_click = 0;
    					((int)MessageBox.Show("Impossibile connettersi","ordini", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
    					Application.DoEvents();
    					if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "true"){
    						__stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
    					}
    					return "";
    				}
    				
    			}
    			err = 1;
    			if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "true"){
    				return "";
    			}
    			// The label text doubles as the connected flag, so it must match "   Connesso"
    			// exactly, including the leading spaces.
    			if( (__stampa_label2.Text) == "   Connesso"){
    				return "";
    			}
    			if( htControls["__stampa_serial"] != null){
    				CEnhancedObject.htShemotAzamim.Remove(htControls["__stampa_serial"]);
    			}
    			__stampa_serial = (Serial.Serial)(new  Serial.Serial((int)(__stampa_seriale.SelectedIndex + 1),9600,"N",8,1));
    			htControls["__stampa_serial"] = __stampa_serial;
    			CEnhancedObject.htShemotAzamim[__stampa_serial] = "__stampa_serial";
    			// The timeout is 19000 ms.
    			__stampa_serial.Timeout = 19000;
    			__stampa_serial.PortOpen = bool.Parse("true".ToLower(cul));
    			Other.Sound(System.IO.Path.Combine(b4pdir, "\\windows\\infbeg.wav"));
    			// The label is set only after PortOpen succeeded, so a failed open never shows the
    			// connected state.
    			__stampa_label2.Text = "   Connesso";
    			__stampa_label2.BackColor = Color.FromArgb(0,255,0);
    			Application.DoEvents();
    			return "";
    		}
    		catch(Exception __error){ 
    			if(err > 0){
    				lastError = __error;
    				err__stampa_connetti_click = err;
    				localVars = new string[] {};
    				 __stampa_connetti_click();
    				return "";
    			}
    			ShowError(__error, "__stampa_connetti_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Writes the form's six settings lines in a fixed order, then colonne and portacom as
    	/// __main_caricaini read them, and copies the form's values into the globals.
    	/// </summary>
    	string __main_writedata(){
    		try{
    			htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir, "ordini.ini"),false,Encoding.UTF8));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_radio1.Checked.ToString(cul).ToLower(cul)));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_radio2.Checked.ToString(cul).ToLower(cul)));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_percorso.Text));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_checkbox1.Checked.ToString(cul).ToLower(cul)));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_checkbox2.Checked.ToString(cul).ToLower(cul)));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine((__main_checkbox3.Checked.ToString(cul).ToLower(cul)));
    			((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_colonne);
    			((StreamWriter)htStreams["_main_c1"]).WriteLine(var__main_portacom);
    			// The stream is closed and its key removed, because htStreams.Add throws if
    			// "_main_c1" is still present on the next write or read.
    			if( htStreams.Contains("_main_c1") ){
    				((IStream)htStreams["_main_c1"]).Close();
    				htStreams.Remove("_main_c1");
    				GC.Collect();
    			}
    			
    			var__main_invfile = (__main_radio1.Checked.ToString(cul).ToLower(cul));
    			var__main_pathfile = (__main_percorso.Text);
    			var__main_showdesc = (__main_checkbox1.Checked.ToString(cul).ToLower(cul));
    			var__main_showdat = (__main_checkbox2.Checked.ToString(cul).ToLower(cul));
    			var__main_descrivi = (__main_checkbox3.Checked.ToString(cul).ToLower(cul));
    			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
    			__main_preferenze.close();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_writedata");
    			return "";
    		}
    	}
    	string __articoli_txtchange_keypress(string var__articoli_key){
    		try{
    			// Enter ('\x0d') commits the edit, the same as pressing the change button.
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
    	string __stampa_ndoc_gotfocus(){
    		try{
    			inputPanel.Enabled = bool.Parse("true".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__stampa_ndoc_gotfocus");
    			return "";
    		}
    	}
    	string __ordine_btnsortdisc_click(){
    		try{
    			if( (__ordine_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			// Sorts by the column of the current cell. Replacing DefaultView.Sort clears any
    			// earlier sort.
    			__ordine_table1.dataTable.DefaultView.Sort = (__ordine_table1.TableStyles[0].GridColumnStyles[__ordine_table1.CurrentCell.ColumnNumber].MappingName) + " DESC";
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__ordine_btnsortdisc_click");
    			return "";
    		}
    	}
    	string __articoli_articoform_show(){
    		try{
    			__articoli_timer1.Enabled = bool.Parse("true".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_articoform_show");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Disabling the timer first makes it fire once. DoEvents lets the form paint before the
    	/// file loads.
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
    	string __ordine_enter_click(){
    		try{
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
    	string __modif_cancellaform(){
    		try{
    			// AcceptChanges after Clear leaves the table with no pending row states.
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
    	string __main_button8_click(){
    		try{
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_button8_click");
    			return "";
    		}
    	}
    	string __articoli_editable_click(){
    		try{
    			if( (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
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
    	string __ordine_note_keypress(string var__ordine_key){
    		try{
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
    	string __articoli_rimuovi_click(){
    		string var__risposta = "";
    		try{
    			if( (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)) == "0"){
    				return "";
    			}
    			var__risposta = (((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + ((__articoli_table1.CurrentCell.RowNumber) + 1).ToString(cul) + ")","Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul));
    			if( LCompareEqual(var__risposta,"7") == true){
    				return "";
    			}
    			__articoli_table1.dataTable.DefaultView[(int)__articoli_table1.CurrentCell.RowNumber].Delete();
    			__articoli_table1.dataTable.AcceptChanges();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__articoli_rimuovi_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Printing needs an open port, and a closed port returns silently. The col60 check picks
    	/// the 60-column layout, otherwise the 40-column one.
    	/// </summary>
    	string __stampa_stampa_click(){
    		try{
    			if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "false"){
    				return "";
    			}
    			if( (__stampa_col60.Checked.ToString(cul).ToLower(cul).ToLower(cul)) == "true"){
    				__stampa_stampa60();
    			}
    			else {
    				__stampa_stampa40();
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__stampa_stampa_click");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Normalizes the data path to start and end with a backslash. For example, "Docs" becomes
    	/// "\Docs\" and empty becomes "\My Documents\". A lone "\" is kept as is.
    	/// </summary>
    	string __main_okbtn_click(){
    		string var__main__stringa = "";
    		string var__main_dim = "";
    		try{
    			if( (__main_percorso.Text) == ""){
    				__main_percorso.Text = "\\My Documents\\";
    			}
    			if( (__main_percorso.Text) != "\\"){
    				var__main__stringa = (__main_percorso.Text[0].ToString(cul));
    				if( LCompareEqual(var__main__stringa,"\\") == false){
    					__main_percorso.Text = "\\" + (__main_percorso.Text);
    				}
    				var__main_dim = (__main_percorso.Text.Length.ToString(cul));
    				// The index is Length - 1, so this reads the last character. The empty case
    				// was replaced above, so Length is at least 1 here.
    				var__main__stringa = (__main_percorso.Text[((int)((var__main_dim == "" ? 0 : double.Parse(var__main_dim, cul)) - 1))].ToString(cul));
    				if( LCompareEqual(var__main__stringa,"\\") == false){
    					__main_percorso.Text = (__main_percorso.Text) + "\\";
    				}
    			}
    			__main_writedata();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_okbtn_click");
    			return "";
    		}
    	}
    	string __main_menu7_click(){
    		try{
    			__main_button7_click();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_menu7_click");
    			return "";
    		}
    	}
    	string __main_annulla_click(){
    		try{
    			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
    			__main_preferenze.close();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_annulla_click");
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
    	string __stampa_ndoc_lostfocus(){
    		try{
    			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__stampa_ndoc_lostfocus");
    			return "";
    		}
    	}
    	string __main_caricaini(){
    		string var__main_header = "";
    		string var__main_sound = "";
    		string var__main_riga4 = "";
    		string var__main_riga7 = "";
    		string var__main_riga5 = "";
    		string var__main_fileord = "";
    		string var__main_riga6 = "";
    		string var__main_riga8 = "";
    		try{
    			if( ((((System.IO.File.Exists(System.IO.Path.Combine(b4pdir, "ordini.ini")).ToString(cul).ToLower(cul)) == "true")).ToString(cul).ToLower(cul)) == "false"){
    				htStreams.Add("_main_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir, "ordini.ini"),false,Encoding.UTF8));
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("true");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("false");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("\\My Documents\\");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("false");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("false");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("false");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("true");
    				((StreamWriter)htStreams["_main_c1"]).WriteLine("0");
    				if( htStreams.Contains("_main_c1") ){
    					((IStream)htStreams["_main_c1"]).Close();
    					htStreams.Remove("_main_c1");
    					GC.Collect();
    				}
    			}
    			
    			// The read order fixes the meaning of each line: invfile, dummy, pathfile,
    			// showdesc, showdat, descrivi, colonne, portacom.
    			htStreams.Add("_main_c1",new CStreamReader(System.IO.Path.Combine(b4pdir, "ordini.ini"),Encoding.UTF8));
    			var__main_invfile = ((((var__main_header=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_header)));
    			var__main_dummy = ((((var__main_sound=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_sound)));
    			var__main_pathfile = ((((var__main_fileord=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_fileord)));
    			var__main_showdesc = ((((var__main_riga4=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_riga4)));
    			var__main_showdat = ((((var__main_riga5=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_riga5)));
    			var__main_descrivi = ((((var__main_riga6=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_riga6)));
    			var__main_colonne = ((((var__main_riga7=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_riga7)));
    			var__main_portacom = ((((var__main_riga8=((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : var__main_riga8)));
    			if( htStreams.Contains("_main_c1") ){
    				((IStream)htStreams["_main_c1"]).Close();
    				htStreams.Remove("_main_c1");
    				GC.Collect();
    			}
    			
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_caricaini");
    			return "";
    		}
    	}
    	string __main_menu4_click(){
    		try{
    			__main_button4_click();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_menu4_click");
    			return "";
    		}
    	}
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
    	/// <summary>
    	/// The warning is shown only when progressive numbering is switched on, because a printed
    	/// order is then archived under a different name and cannot be reopened.
    	/// </summary>
    	string __main_nprog_click(){
    		try{
    			if( (__main_nprog.Checked.ToString(cul).ToLower(cul)) == "true"){
    				((int)MessageBox.Show("Se si utilizza il numero documento progressivo, l'ordine verrà archiviato con nome diverso dopo la stampa quindi non sara più possibile riaprirlo","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_nprog_click");
    			return "";
    		}
    	}
    	string __main_percorso_gotfocus(){
    		try{
    			inputPanel.Enabled = bool.Parse("true".ToLower(cul));
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_percorso_gotfocus");
    			return "";
    		}
    	}
    	/// <summary>
    	/// Runs once after the form shows, so the catalogue loads after the first paint.
    	/// </summary>
    	string __articoli_timer1_tick(){
    		try{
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
