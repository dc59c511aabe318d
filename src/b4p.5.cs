using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using Telnorel.EnhancedControls;

namespace Telnorel {
public partial class b4p  {
private string __stampao_salvadoc() {
string var__sdoc_doc = "";
string var__sdoc_qtat = "";
string var__sdoc_destit = "";
string var__sdoc_pretit = "";
string var__sdoc_totit = "";
string var__sdoc_i = "";
string var__sdoc_linea = "";
string var__sdoc_linetot = "";
string var__sdoc_linepiva = "";
string var__sdoc_counter = "";
double var__sdoc_limit;
double var__sdoc_index;
string var__sdoc_row = "";
try {
// Writes the order document, then, when automatic numbering is on and the shown document number
// matches the stored counter, saves the counter and archives the order file. The file name is path
// prefix + document type + "-" + number + "-" + order name + ".txt", and false overwrites any
// earlier file with the same name.
htStreams.Add("_stampao_c1",new CStreamWriter(Path.Combine(b4pdir,var__main_pathfile + __stampao_tipdoc.Items[(int)(double)((ListControl)__stampao_tipdoc).SelectedIndex].ToString() + "-" + ((Control)__stampao_ndoc).Text + "-" + __stampao_nordine.Text + ".txt"),false,System.Text.Encoding.UTF8));
// Builds a rule of 61 dashes: the loop runs for counter values 1 through 60 inclusive.
var__sdoc_counter = "1";
var__sdoc_limit = double.Parse(@"60",cul);
var__sdoc_index = double.Parse(var__sdoc_counter,cul);
while(var__sdoc_index <= var__sdoc_limit) {
var__sdoc_linetot = var__sdoc_linetot + "-";
double var__sdoc_next = var__sdoc_index = var__sdoc_index + 1d;
var__sdoc_counter = var__sdoc_next.ToString(cul);
}
// Company name is cut to 48 characters so the VAT number after it stays on the same line.
var__sdoc_linea = Other.SubString((string)var__main_azraso,0,48);
var__sdoc_linea = var__sdoc_linea + " " + var__main_azpiva;
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linea);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__main_azindi);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__main_azcit + "  " + var__main_azprov);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linetot);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(__stampao_tipdoc.Items[(int)(double)((ListControl)__stampao_tipdoc).SelectedIndex].ToString() + " N. " + ((Control)__stampao_ndoc).Text + "  Del " + DateTime.Now.Day.ToString(cul) + "/" + DateTime.Now.Month.ToString(cul) + "/" + DateTime.Now.Year.ToString(cul));
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linetot);
// Customer code is cut to 48 characters for the same reason, with the customer VAT number
// appended.
var__sdoc_linea = Other.SubString((string)__stampao_cocli.Text,0,48);
var__sdoc_linea = var__sdoc_linea + " " + __stampao_piva.Text;
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linea);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)__stampao_rasoc.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)__stampao_indir.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)__stampao_citta.Text + "  " + __stampao_prov.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linetot);
// Walks every row of the order table through its default view; with zero rows the limit is -1 and
// no item line is written.
var__sdoc_row = "0";
var__sdoc_limit = __ordine_table2.dataTable.DefaultView.Count - 1d;
var__sdoc_index = double.Parse(var__sdoc_row,cul);
while(var__sdoc_index <= var__sdoc_limit) {
// Each field is cut to a fixed width (13, 15, 9, 9, 9) so the columns line up in the text
// document.
var__sdoc_i = Other.SubString(((string)__ordine_table2.GetCell("Barcode",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,13);
var__sdoc_destit = Other.SubString(((string)__ordine_table2.GetCell("Descrizione",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,15);
var__sdoc_qtat = Other.SubString(((string)__ordine_table2.GetCell("Qta",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
var__sdoc_pretit = Other.SubString(((string)__ordine_table2.GetCell("Prezzo",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
var__sdoc_totit = Other.SubString(((string)__ordine_table2.GetCell("Totale",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
// With descriptions enabled a line holds barcode, description, quantity, price and total;
// otherwise only barcode and quantity.
if(LCompareEqual(var__main_showdesc,"true")) {
var__sdoc_linea = String.Concat((string)var__sdoc_i," ", (string)var__sdoc_destit," ", (string)var__sdoc_qtat," ", (string)var__sdoc_pretit," ", (string)var__sdoc_totit);
} else {
var__sdoc_linea = var__sdoc_i + "         " + var__sdoc_qtat;
}
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linea);
double var__sdoc_nextrow = var__sdoc_index = var__sdoc_index + 1d;
var__sdoc_row = var__sdoc_nextrow.ToString(cul);
}
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_linetot);
// Label texts are cut to fixed widths of 30 and 11 so the totals line up under the item columns.
var__sdoc_doc = Other.SubString("                        P.zi ",0,30);
var__sdoc_qtat = Other.SubString((string)__stampao_totpezzi.Text,0,9);
var__sdoc_linepiva = Other.SubString("   Imp Eur ",0,11);
var__sdoc_totit = Other.SubString((string)__stampao_totordine.Text,0,9);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_doc + var__sdoc_qtat + var__sdoc_linepiva + var__sdoc_totit);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine("");
var__sdoc_doc = Other.SubString("                     IVA Eur ",0,30);
var__sdoc_qtat = Other.SubString((string)__stampao_totiva.Text,0,9);
var__sdoc_linepiva = Other.SubString("   Tot Eur ",0,11);
var__sdoc_totit = Other.SubString((string)__stampao_totlord.Text,0,9);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__sdoc_doc + var__sdoc_qtat + var__sdoc_linepiva + var__sdoc_totit);
// The stream must be closed and removed before the same key "_stampao_c1" is added again below, or
// Add throws on the duplicate key.
if(htStreams.Contains("_stampao_c1")) {((IStream)htStreams["_stampao_c1"]).Close();
htStreams.Remove("_stampao_c1");
GC.Collect();
}
// The counter file and the archive step run only when automatic numbering is on and the document
// number equals the stored counter; a number typed by hand leaves both untouched.
if(!((bool)(LCompareEqual(var__main_nupro,"true")) && (bool)(RCompareEqual(((Control)__stampao_ndoc).Text,var__stampao_nprogressivo)))) return ""; else {
htStreams.Add("_stampao_c1",new CStreamWriter(Path.Combine(b4pdir,@"progres.ini"),false,System.Text.Encoding.UTF8));
((StreamWriter)htStreams["_stampao_c1"]).WriteLine((string)var__stampao_nprogressivo);
if(htStreams.Contains("_stampao_c1")) {((IStream)htStreams["_stampao_c1"]).Close();
htStreams.Remove("_stampao_c1");
GC.Collect();
}
// The order file is renamed by copy-then-delete to order + "." + number + "." + type, overwriting
// any earlier copy, so it drops out of the open-order list.
if(File.Exists(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
File.Copy(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text),Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text + "." + ((Control)__stampao_ndoc).Text + "." + __stampao_tipdoc.Items[(int)(double)((ListControl)__stampao_tipdoc).SelectedIndex].ToString()),true);
File.Delete(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text));
}
// Marks the document as saved, which makes the exit handler warn that it can no longer be
// reprinted.
var__stampao_flagi = "1";
}
return "";
} catch(Exception e){if(htStreams.Contains("_stampao_c1")) {((IStream)htStreams["_stampao_c1"]).Close();
htStreams.Remove("_stampao_c1");
GC.Collect();
}
ShowError(e,"__stampao_salvadoc");
return "";
}}
private string __main_button9_click() {try {
return "";
} catch(Exception e){ShowError(e,"__main_button9_click");return "";
}}
private string __modif_esci_click() {
string var__esc_flag = "";
try {
// An empty order asks only whether to leave; a non-empty one asks whether to conclude it. Result 7
// is the No answer of the YesNo box.
if((bool)(__modif_table2.dataTable.DefaultView.Count.ToString(cul) == "0")) {
var__esc_flag = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__esc_flag,"7"))	 return "";
}
if((bool)(__modif_table2.dataTable.DefaultView.Count > 0)) {
var__esc_flag = ((int)System.Windows.Forms.MessageBox.Show("Concludere l'ordine  ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__esc_flag,"7"))	 return "";
}
inputPanel.Enabled = bool.Parse("false".ToLower(cul));
// The customer header is appended as the last row before saving, so the saved order file carries
// its customer data; an empty order writes no file.
if(__modif_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
__modif_table2.AddRow(new object[] {__modif_cocli.Text, __modif_rasoc.Text, __modif_indir.Text, __modif_citta.Text, __modif_prov.Text, __modif_piva.Text});
__modif_table2.SaveCSV((string)(var__main_pathfile + __modif_nordine.Text),(object)var__main_tise[0],bool.Parse("false".ToLower(cul)));
}
// Clearing plus AcceptChanges leaves the table with no pending deletions before the form closes.
__modif_table2.dataTable.Clear();
__modif_table2.dataTable.AcceptChanges();
__modif_totordine.Text = "";
__modif_totpezzi.Text = "";
__modif_anagform.close();
return "";
} catch(Exception e){ShowError(e,"__modif_esci_click");
return "";
}}
private string __main_preferenze_show() {try {
__main_loaddata();
((Control)__main_percorso).Focus();
return "";
} catch(Exception e){ShowError(e,"__main_preferenze_show");return "";
}}
private string __articoli_salvafile_click() {
string var__art_sf = "";
try {
// Nothing is saved when the article list is empty.
if((bool)(__articoli_table1.dataTable.DefaultView.Count.ToString(cul) == "0"))	 return "";
var__art_sf = ((int)System.Windows.Forms.MessageBox.Show("Salvare le modifiche ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__art_sf,"7"))	 return "";
((Control)__articoli_hload).Visible = bool.Parse("false".ToLower(cul));
((Control)__articoli_hsave).Visible = bool.Parse("true".ToLower(cul));
((Control)__articoli_hourglass).Visible = bool.Parse("true".ToLower(cul));
// Lets the hourglass paint before the save, which may take a while.
System.Windows.Forms.Application.DoEvents();
__articoli_table1.SaveCSV((string)var__main_fildatab,(object)var__main_tise[0],bool.Parse("true".ToLower(cul)));
((Control)__articoli_hourglass).Visible = bool.Parse("false".ToLower(cul));
return "";
} catch(Exception e){ShowError(e,"__articoli_salvafile_click");
return "";
}}
private string __main_percorso_keypress(string var__main_key) {try {
// Enter in the path field confirms the same way as the OK button.
if(LCompareEqual(var__main_key,'\r'.ToString(cul))) {
__main_okbtn_click();
System.Windows.Forms.Application.DoEvents();
}
return "";
} catch(Exception e){ShowError(e,"__main_percorso_keypress");
return "";
}}
private string __main_menu1_click() {try {
__main_button1_click();
return "";
} catch(Exception e){ShowError(e,"__main_menu1_click");return "";
}}
private string __ordine_annullaord_click() {
string var__ann_message = "";
try {
// Same two-step question as on exit from editing, but here both tables are discarded and nothing
// is saved.
if((bool)(__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0")) {
var__ann_message = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__ann_message,"7"))	 return "";
}
if((bool)(__ordine_table2.dataTable.DefaultView.Count > 0)) {
var__ann_message = ((int)System.Windows.Forms.MessageBox.Show("Annulare l'acquisizione ?",@"Inventory",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__ann_message,"7"))	 return "";
}
((Control)__ordine_panel3).Visible = bool.Parse("false".ToLower(cul));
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
private string __stampa_pausa() {try {
// The pause length is taken from the selected entry, read as milliseconds by Thread.Sleep.
Thread.Sleep((int)(double)(double.Parse(__stampa_interpause.Items[(int)(double)((ListControl)__stampa_interpause).SelectedIndex].ToString(),cul)));
return "";
} catch(Exception e){ShowError(e,"__stampa_pausa");return "";
}}
private string __modif_table2_selectionchanged(string var__modif_colname,string var__modif_row) {try {
// Cell edits are mirrored only while the edit panel is visible; an empty row string means row 0.
if((bool)(((Control)__modif_panel2).Visible.ToString(cul).ToLower(cul) == "true")) {
((Control)__modif_txtchange).Text = (string)__modif_table2.GetCell(var__modif_colname,(int)((var__modif_row == "" ? 0 : double.Parse(var__modif_row,cul))),true);
__modif_table2.CurrentCell = new DataGridCell((int)((var__modif_row == "" ? 0 : double.Parse(var__modif_row,cul))),__modif_table2.dataTable.Columns[var__modif_colname].Ordinal);
((Control)__modif_txtchange).Focus();
}
return "";
} catch(Exception e){ShowError(e,"__modif_table2_selectionchanged");
return "";
}}
private string __main_annull_click() {try {
__main_prefana.close();
inputPanel.Enabled = bool.Parse("true".ToLower(cul));
return "";
} catch(Exception e){ShowError(e,"__main_annull_click");return "";
}}
private string __manut_cancella_click() {
string var__canc_message = "";
try {
// Nothing happens with an empty list or an empty entry selected.
if(LCompareEqual(__manut_filelist.Items.Count.ToString(cul),"0"))	 return "";
if((bool)(__manut_filelist.Items[(int)(double)((ListControl)__manut_filelist).SelectedIndex].ToString() == "")) return "";
var__canc_message = ((int)System.Windows.Forms.MessageBox.Show("Cancellare il file " + __manut_filelist.Items[(int)(double)((ListControl)__manut_filelist).SelectedIndex].ToString() + "?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
System.Windows.Forms.Application.DoEvents();
if(LCompareEqual(var__canc_message,"7"))	 return "";
// After the delete, the list is refilled with whichever file category is currently checked.
File.Delete(Path.Combine(b4pdir,__manut_filelist.Items[(int)(double)((ListControl)__manut_filelist).SelectedIndex].ToString()));
if(__manut_docu.Checked.ToString(cul).ToLower(cul) == "true") {
__manut_docu_click();
}
if(__manut_ord.Checked.ToString(cul).ToLower(cul) == "true") {
__manut_ord_click();
}
if(__manut_ordev.Checked.ToString(cul).ToLower(cul) == "true") {
__manut_ordev_click();
}
return "";
} catch(Exception e){ShowError(e,"__manut_cancella_click");
return "";
}}
private string __main_apriazienda() {try {
// On first run, creates azienda.ini with five empty company fields followed by the default
// settings values.
if((bool)(File.Exists(Path.Combine(b4pdir,@"azienda.ini")).ToString(cul).ToLower(cul).ToLower(cul) == "false")) {
htStreams.Add("_main_c1",new CStreamWriter(Path.Combine(b4pdir,@"azienda.ini"),false,System.Text.Encoding.UTF8));
((StreamWriter)htStreams["_main_c1"]).WriteLine("");
((StreamWriter)htStreams["_main_c1"]).WriteLine("");
((StreamWriter)htStreams["_main_c1"]).WriteLine("");
((StreamWriter)htStreams["_main_c1"]).WriteLine("");
((StreamWriter)htStreams["_main_c1"]).WriteLine("");
((StreamWriter)htStreams["_main_c1"]).WriteLine("20");
((StreamWriter)htStreams["_main_c1"]).WriteLine("CC");
((StreamWriter)htStreams["_main_c1"]).WriteLine("|");
((StreamWriter)htStreams["_main_c1"]).WriteLine("true");
if(htStreams.Contains("_main_c1")) {((IStream)htStreams["_main_c1"]).Close();
htStreams.Remove("_main_c1");
GC.Collect();
}
}
System.Windows.Forms.Application.DoEvents();
return "";
} catch(Exception e){ShowError(e,"__main_apriazienda");
return "";
}}
private string __modif_rimuovi_click() {
string var__rem_message = "";
try {
if(LCompareEqual(__modif_table2.dataTable.DefaultView.Count.ToString(cul),"0"))	 return "";
// The row shown to the user is 1-based, while RowNumber is 0-based.
var__rem_message = ((int)System.Windows.Forms.MessageBox.Show("Rimuovere la riga selezionata ? (" + (__modif_table2.CurrentCell.RowNumber + 1).ToString(cul) + ")",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
if(LCompareEqual(var__rem_message,"7"))	 return "";
__modif_table2.dataTable.DefaultView[(int)(double)__modif_table2.CurrentCell.RowNumber].Delete();
__modif_table2.dataTable.AcceptChanges();
((Control)__modif_txtchange).Text = "";
// Totals are recomputed after every removal so they match the remaining rows.
__modif_ricalcola();
return "";
} catch(Exception e){ShowError(e,"__modif_rimuovi_click");
return "";
}}
private string __main_azienda_click() {try {
// Any previous instance is unregistered before a new one is created, so the name table never keeps
// an old reference.
if(htControls["__main_flib"] != null)
CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
__main_flib = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main","prefana"),this);
htControls["__main_flib"] = __main_flib;
CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
__main_prefana.show();
inputPanel.Enabled = bool.Parse("true".ToLower(cul));
return "";
} catch(Exception e){ShowError(e,"__main_azienda_click");
return "";
}}
/// <summary>
/// Makes a value usable inside a DataView LIKE filter: a single quote is doubled, and the wildcards
/// * and % plus the brackets are wrapped in [ ] so they match literally. Null gives an empty
/// string.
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
// Error-retry flag: when an exception was caught, the method calls itself once with the flag set
// to 1 and then falls through to the "not found" display, instead of searching again.
if(err__ordine_cercabarcode > 0 && err__ordine_cercabarcode == 1) {
err__ordine_cercabarcode = 0;
} else { var__err__ordine_cercabarcode = 1;
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(0,0,0);
System.Windows.Forms.Application.DoEvents();
// Substring match: any barcode containing the scanned text passes the filter.
__ordine_table1.dataTable.DefaultView.RowFilter = "Barcode"+" LIKE '*"+__ordine_escapelike(((Control)__ordine_barcode).Text)+"*'";
if((bool)(__ordine_table1.dataTable.DefaultView.Count.ToString(cul) == "0")) {
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(255,0,0);
System.Windows.Forms.Application.DoEvents();
__ordine_descrizione.Text = "Articolo non presente";
__ordine_prezzo.Text = "";
((Control)__ordine_note).Text = "";
((Control)__ordine_quantita).Text = "";
((Control)__ordine_quantita).Focus();
return "";
}
((Control)__ordine_barcode).Text = (string)__ordine_table1.GetCell("Barcode",(int)(double)__ordine_table1.CurrentCell.RowNumber,true);
__ordine_descrizione.Text = (string)__ordine_table1.GetCell("Descrizione",(int)(double)__ordine_table1.CurrentCell.RowNumber,true);
((Control)__ordine_note).Text = "";
((Control)__ordine_quantita).Text = "";
((Control)__ordine_quantita).Focus();
return "";
}
__ordine_descrizione.ForeColor = System.Drawing.Color.FromArgb(255,0,0);
System.Windows.Forms.Application.DoEvents();
__ordine_descrizione.Text = "Articolo non presente";
__ordine_prezzo.Text = "";
((Control)__ordine_note).Text = "";
((Control)__ordine_quantita).Text = "";
((Control)__ordine_quantita).Focus();
return "";
} catch(Exception e){if(var__err__ordine_cercabarcode > 0) {lastError = e;
err__ordine_cercabarcode = var__err__ordine_cercabarcode;
localVars = new string[]{};
return __ordine_cercabarcode();
}
ShowError(e,"__ordine_cercabarcode");
return "";
}}
private string __stampao_uscita_click() {
string var__stam_flag = "";
try {
// The warning appears only after the document was saved and the order file archived, because from
// then on it can no longer be reprinted.
if((bool)(LCompareEqual(var__stampao_flagi,"1"))) {
var__stam_flag = ((int)System.Windows.Forms.MessageBox.Show("Uscendo ora non sara piu possibile ristampare questo file !!  Uscire ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
System.Windows.Forms.Application.DoEvents();
if(LCompareEqual(var__stam_flag,"7"))	 return "";
System.Windows.Forms.Application.DoEvents();
}
__ordine_table1.dataTable.Clear();
__ordine_table1.dataTable.AcceptChanges();
__ordine_table2.dataTable.Clear();
__ordine_table2.dataTable.AcceptChanges();
__ordine_totpezzi.Text = "";
__ordine_anagform.close();
__stampao_stop_click();
inputPanel.Enabled = bool.Parse("false".ToLower(cul));
__stampao_stampaform.close();
return "";
} catch(Exception e){ShowError(e,"__stampao_uscita_click");
return "";
}}
}
}
