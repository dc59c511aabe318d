using System;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using FormLib;
using Serial;
namespace Telnorel
{
	public partial class b4p: CEnhancedObject
	{
string __stampa_salvadoc()
{
string a = "";
string b = "";
string c = "";
string d = "";
string e = "";
string g = "";
string i = "";
string m = "";
string n = "";
string o = "";
string p = "";
string q = "";
// Writes the order on the stamp form to a text file named <prefix><doc type>-<doc no>-<order
// no>.txt, with false meaning any earlier file of that name is overwritten. When the progressive
// numbering is on and the number shown is still the one proposed, it then saves that number and
// renames the raw order file.
double r,s,t,u;
string w;
try {
	htStreams.Add("_stampa_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt"),false,System.Text.Encoding.UTF8));
	q = "1";
	r = 60;
	s = double.Parse(q,cul);
	// Builds a separator of 60 dashes. The counter runs from 1 to 60 inclusive.
	while (s<=r) {
		m = m + "-";
		q=((double)(s=s+1)).ToString(cul);
	}
	// Company name is cut to 48 characters so that the VAT number after it stays on one line.
	c = Other.SubString(var__main_azraso,0,48);
	c = c + " " + var__main_azpiva;
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(c);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__main_azindi);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__main_azcit + "  " + var__main_azprov);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(m);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + " N. " + __stampa_ndoc.Text + "  Del "+System.DateTime.Now.Day.ToString(cul)+"/"+System.DateTime.Now.Month.ToString(cul)+"/"+System.DateTime.Now.Year.ToString(cul));
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(m);
	c = Other.SubString(__stampa_cocli.Text,0,48);
	c = c + " " + __stampa_piva.Text;
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(c);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_rasoc.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_indir.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_citta.Text + "  " + __stampa_prov.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(m);
	d = "0";
	// Rows are read through DefaultView, so the file follows the grid's current sort and filter.
	// With an empty view t is -1 and no item lines are written.
	t = ((double)(__modif_table2.dataTable.DefaultView.Count-1));
	u = double.Parse(d,cul);
	while (u<=t) {
		// Fields are cut to fixed widths (13, 15, 9, 9, 9) to keep the columns aligned on the
		// printed page. Longer values lose their tail.
		p = Other.SubString((string)__modif_table2.GetCell("Barcode",(int)(d=="" ? 0d : double.Parse(d,cul)),true),0,13);
		g = Other.SubString((string)__modif_table2.GetCell("Descrizione",(int)(d=="" ? 0d : double.Parse(d,cul)),true),0,15);
		i = Other.SubString((string)__modif_table2.GetCell("Qta",(int)(d=="" ? 0d : double.Parse(d,cul)),true),0,9);
		n = Other.SubString((string)__modif_table2.GetCell("Prezzo",(int)(d=="" ? 0d : double.Parse(d,cul)),true),0,9);
		a = Other.SubString((string)__modif_table2.GetCell("Totale",(int)(d=="" ? 0d : double.Parse(d,cul)),true),0,9);
		if (LCompareEqual(var__main_showdesc,"true")) {
			e = p + " " + g + " " + i + " " + n + " " + a;
		}
		else {
			// When descriptions are off, only barcode and quantity are written. The nine spaces
			// stand in for the description's width.
			e = p + "         " + i;
		}
		((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(e);
		d=((double)(u=u+1)).ToString(cul);
	}
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(m);
	// Label widths of 30 and 11 place the totals under the quantity and total columns of the item
	// lines.
	b = Other.SubString("                        P.zi ",0,30);
	i = Other.SubString(__stampa_totpezzi.Text,0,9);
	o = Other.SubString("   Imp Eur ",0,11);
	a = Other.SubString(__stampa_totordine.Text,0,9);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(b + i + o + a);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine("");
	b = Other.SubString("                     IVA Eur ",0,30);
	i = Other.SubString(__stampa_totiva.Text,0,9);
	o = Other.SubString("   Tot Eur ",0,11);
	a = Other.SubString(__stampa_totlord.Text,0,9);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(b + i + o + a);
	// The document stream must be closed and removed from htStreams before the key "_stampa_c1" is
	// added again below. Adding a key that is already present throws.
	if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
	// The counter in progres.ini only moves forward when the document number was not edited by
	// hand, so a reprint with an old number leaves it alone. The proposed number is read +1 in
	// __stampa_stampaform_show.
	if (LCompareEqual(var__main_nupro,"true") && RCompareEqual(__stampa_ndoc.Text,var__stampa_nprogressivo)) {
		htStreams.Add("_stampa_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"progres.ini"),false,System.Text.Encoding.UTF8));
		((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__stampa_nprogressivo);
		if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
		if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
			// The raw order file is copied to <order>.<doc no>.<doc type> and then deleted, so a
			// second save of the same order finds no file here. Copy overwrites an existing
			// target.
			System.IO.File.Copy(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text),System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text + "." + __stampa_ndoc.Text + "." + __stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString()),true);
			System.IO.File.Delete(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text));
		}
		// Records that a numbered document was saved in this session. It is reset to "0" when the
		// form is shown.
		var__stampa_flagi = "1";
	}
	w = "";
}
catch (Exception gvVar1) {
if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
ShowError(gvVar1,"__stampa_salvadoc");
w = "";
}return w;
}

/// <summary>
/// Fills the preference lists. Both the document-type order and the separator order here must match
/// the lists on the stamp form and the separator read as var__main_tise[0].
/// </summary>
string __main_prefana_show()
{
string a = "";
double b,c;
string e;
try {
	__main_tipdoc.Items.Clear();
	__main_tipsep.Items.Clear();
	__main_tipiva.Items.Clear();
	__main_tipdoc.Items.Add("CC");
	__main_tipdoc.Items.Add("DT");
	__main_tipdoc.Items.Add("FT");
	__main_tipdoc.Items.Add("BC");
	__main_tipdoc.Items.Add("BS");
	__main_tipdoc.SelectedIndex = 0;
	__main_tipsep.Items.Add("|");
	__main_tipsep.Items.Add(";");
	__main_tipsep.Items.Add(":");
	__main_tipsep.SelectedIndex = 0;
	a = "1";
	b = 20;
	c = double.Parse(a,cul);
	while (c<=b) {
		__main_tipiva.Items.Add(a);
		a=((double)(c=c+1)).ToString(cul);
	}
	// Index 19 is the last of the 20 entries, so the value "20" is selected by default.
	__main_tipiva.SelectedIndex = 19;
	__main_apriazienda();
	__main_caricazienda();
	__main_posiziona();
	__main_raso.Focus();
	e = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__main_prefana_show");
e = "";
}return e;
}

string __main_imagebutton2_click()
{
try {
	if (htControls["__main_flib"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
	__main_flib = new FormLib.FormLib(((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main","manut.anagform")),this);
	htControls["__main_flib"]=__main_flib;
	CEnhancedObject.htShemotAzamim[__main_flib]= "__main_flib";
	__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
	__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
	__manut_anagform.show();
	return "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__main_imagebutton2_click");
return "";
}}

string __ordine_txtfilter_keypress(string var__ordine_key)
{
string b;
try {
	// Only Enter starts the filter. Other keys pass through unchanged.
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

/// <summary>
/// Ends order entry and opens the stamp form. An empty order returns without asking, and answer 7
/// (No) cancels.
/// </summary>
string __ordine_stampa_click()
{
string a = "";
string c;
try {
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
		// A header row with the customer fields is appended so that the saved CSV carries the
		// customer. It is then deleted at once, which keeps the grid holding item lines only.
		__ordine_table2.AddRow(__ordine_cocli.Text,__ordine_rasoc.Text,__ordine_indir.Text,__ordine_citta.Text,__ordine_prov.Text,__ordine_piva.Text);
		__ordine_table2.SaveCSV(var__main_pathfile + __ordine_nordine.Text,var__main_tise[0],bool.Parse("false".ToLower(cul)));
		System.Windows.Forms.Application.DoEvents();
		// AcceptChanges after Delete removes the row for good rather than leaving it marked as
		// deleted.
		__ordine_table2.dataTable.DefaultView[(int)(__ordine_table2.dataTable.DefaultView.Count-1)].Delete();
		__ordine_table2.dataTable.AcceptChanges();
		System.Windows.Forms.Application.DoEvents();
	}
	if (htControls["__ordine_flib"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__ordine_flib"]);
	__ordine_flib = new FormLib.FormLib(((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("ordine","stampao.stampaForm")),this);
	htControls["__ordine_flib"]=__ordine_flib;
	CEnhancedObject.htShemotAzamim[__ordine_flib]= "__ordine_flib";
	__ordine_flib.FullScreen(bool.Parse("true".ToLower(cul)));
	__ordine_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
	__stampao_stampaform.show();
	// Set after show(), so it overwrites the order number that the show handler copies from the
	// modif form.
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

string __articoli_btnsort_click()
{
string b;
try {
	if (__articoli_table1.dataTable.DefaultView.Count.ToString(cul)=="0") {
		b = "";
		return b;
	}
	if (__articoli_radiobtn1.Checked.ToString(cul).ToLower(cul)=="true") {
		// Sorts the view by the column holding the current cell. MappingName is the DataTable
		// column name, not the header text.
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

string __modif_txtchange_gotfocus()
{
string b;
try {
	inputPanel.Enabled = bool.Parse("true".ToLower(cul));
	// Selects all existing text so that typing replaces it. Empty text is left alone.
	if (__modif_txtchange.Text.Length.ToString(cul)!="0") {
		__modif_txtchange.SelectionStart = 0;
		__modif_txtchange.SelectionLength = (int)__modif_txtchange.Text.Length;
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

string __articoli_aprifile_click()
{
string b;
try {
	System.Windows.Forms.Application.DoEvents();
	// Stops with a message when the article database file is missing, before the grid is cleared.
	if ((!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_fildatab)).ToString(cul).ToLower(cul).ToLower(cul)=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
		((int)System.Windows.Forms.MessageBox.Show("Database mancante","",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
		b = "";
		return b;
	}
	// Clear plus AcceptChanges empties the table without leaving deleted rows behind.
	__articoli_table1.dataTable.Clear();
	__articoli_table1.dataTable.AcceptChanges();
	__articoli_hload.Visible = bool.Parse("true".ToLower(cul));
	__articoli_hsave.Visible = bool.Parse("false".ToLower(cul));
	__articoli_hourglass.Visible = bool.Parse("true".ToLower(cul));
	System.Windows.Forms.Application.DoEvents();
	// The hourglass is shown and DoEvents is called first so that it is drawn before the blocking
	// load.
	__articoli_table1.LoadCSV(var__main_fildatab,var__main_tise[0],bool.Parse("true".ToLower(cul)),bool.Parse("true".ToLower(cul)));
	__articoli_table1.ColumnHeadersVisible = bool.Parse("true".ToLower(cul));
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

string __main_radio2_click()
{
try {
	return "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__main_radio2_click");
return "";
}}

/// <summary>
/// Prepares the stamp form: port, pause and copy lists, document type from preferences, totals with
/// VAT, the serial object, and the next progressive number.
/// </summary>
string __stampa_stampaform_show()
{
string a = "";
string b = "";
string c = "";
double d,e,g,i,m,n;
string p;
try {
	__stampa_seriale.Items.Clear();
	__stampa_tipdoc.Items.Clear();
	__stampa_interpause.Items.Clear();
	__stampa_copie.Items.Clear();
	System.Windows.Forms.Application.DoEvents();
	c = "1";
	d = 16;
	e = double.Parse(c,cul);
	while (e<=d) {
		__stampa_seriale.Items.Add(c);
		c=((double)(e=e+1)).ToString(cul);
	}
	// var__main_portacom is used as a zero-based index. An empty value selects port 1.
	__stampa_seriale.SelectedIndex = (int)(var__main_portacom=="" ? 0d : double.Parse(var__main_portacom,cul));
	c = "1";
	g = 15;
	i = double.Parse(c,cul);
	while (i<=g) {
		// Pauses run from 100 to 1500 in steps of 100. Index 11 selects 1200.
		__stampa_interpause.Items.Add(((c=="" ? 0d : double.Parse(c,cul))*100).ToString(cul));
		c=((double)(i=i+1)).ToString(cul);
	}
	__stampa_interpause.SelectedIndex = 11;
	c = "1";
	m = 8;
	n = double.Parse(c,cul);
	while (n<=m) {
		__stampa_copie.Items.Add(c);
		c=((double)(n=n+1)).ToString(cul);
	}
	__stampa_copie.SelectedIndex = 0;
	__stampa_col60.Checked = bool.Parse(var__main_colonne.ToLower(cul));
	if (__stampa_col60.Checked.ToString(cul).ToLower(cul)=="false") {
		__stampa_col40.Checked = bool.Parse("true".ToLower(cul));
	}
	else {
		__stampa_col40.Checked = bool.Parse("false".ToLower(cul));
	}
	__stampa_ndoc.Text = "";
	__stampa_tipdoc.Items.Add("CC");
	__stampa_tipdoc.Items.Add("DT");
	__stampa_tipdoc.Items.Add("FT");
	__stampa_tipdoc.Items.Add("BC");
	__stampa_tipdoc.Items.Add("BS");
	if (LCompareEqual(var__main_tido,"CC")) {
		__stampa_tipdoc.SelectedIndex = 0;
	}
	if (LCompareEqual(var__main_tido,"DT")) {
		__stampa_tipdoc.SelectedIndex = 1;
	}
	if (LCompareEqual(var__main_tido,"FT")) {
		__stampa_tipdoc.SelectedIndex = 2;
	}
	if (LCompareEqual(var__main_tido,"BC")) {
		__stampa_tipdoc.SelectedIndex = 3;
	}
	if (LCompareEqual(var__main_tido,"BS")) {
		__stampa_tipdoc.SelectedIndex = 4;
	}
	__stampa_totordine.Text = __modif_totordine.Text;
	__stampa_totpezzi.Text = __modif_totpezzi.Text;
	__stampa_nordine.Text = __modif_nordine.Text;
	__stampa_cocli.Text = __modif_cocli.Text;
	__stampa_rasoc.Text = __modif_rasoc.Text;
	__stampa_indir.Text = __modif_indir.Text;
	__stampa_citta.Text = __modif_citta.Text;
	__stampa_prov.Text = __modif_prov.Text;
	__stampa_piva.Text = __modif_piva.Text;
	a = "N2".ToLower(cul);
	// VAT is totordine * perciva / 100, formatted N2. For example, 100 at 20 percent gives
	// "20.00". Since "n2" does not start with "d", the integer branch never runs.
	__stampa_totiva.Text = (a.StartsWith("d") ? ((int)(double.Parse(__stampa_totordine.Text,cul)*(var__main_perciva=="" ? 0d : double.Parse(var__main_perciva,cul))/100)).ToString(a,cul) : (double.Parse(__stampa_totordine.Text,cul)*(var__main_perciva=="" ? 0d : double.Parse(var__main_perciva,cul))/100).ToString(a,cul));
	b = "N2".ToLower(cul);
	// The gross total parses the N2 text back, so it adds the rounded VAT. For example, 100 +
	// 20.00 gives 120.00. A group separator in the text would make the parse fail for values of
	// 1000 and more.
	__stampa_totlord.Text = (b.StartsWith("d") ? ((int)(double.Parse(__stampa_totordine.Text,cul)+double.Parse(__stampa_totiva.Text,cul))).ToString(b,cul) : (double.Parse(__stampa_totordine.Text,cul)+double.Parse(__stampa_totiva.Text,cul)).ToString(b,cul));
	// An earlier port still open is stopped before its object is replaced.
	if (htControls["__stampa_serial"]!=null) __stampa_stop_click();
	if (htControls["__stampa_serial"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__stampa_serial"]);
	// Port number is the list index +1, opened at 9600 baud, no parity, 8 data bits and 1 stop
	// bit.
	__stampa_serial = new Serial.Serial((int)((double)(__stampa_seriale.SelectedIndex+1)),9600,"N",8,1f);
	htControls["__stampa_serial"]=__stampa_serial;
	CEnhancedObject.htShemotAzamim[__stampa_serial]= "__stampa_serial";
	var__stampa_flagi = "0";
	if (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
		__stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
	}
	if (LCompareEqual(var__main_nupro,"true")) {
		// On first use progres.ini is created holding "0" and the number 1 is proposed. That
		// number is saved only when the document is saved.
		if ((!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir,"progres.ini")).ToString(cul).ToLower(cul).ToLower(cul)=="true")).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
			htStreams.Add("_stampa_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"progres.ini"),false,System.Text.Encoding.UTF8));
			((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine("0");
			if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
			__stampa_ndoc.Text = "1";
			var__stampa_nprogressivo = "1";
			p = "";
			return p;
		}
		htStreams.Add("_stampa_c1",new CStreamReader(System.IO.Path.Combine(b4pdir,"progres.ini"),System.Text.Encoding.UTF8));
		// The next number is the stored value +1. An empty or non-numeric first line throws, and
		// the error is reported.
		var__stampa_nprogressivo = (double.Parse(((System.IO.StreamReader)htStreams["_stampa_c1"]).ReadLine(),cul)+1).ToString(cul);
		__stampa_ndoc.Text = var__stampa_nprogressivo;
		if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
	}
	p = "";
}
catch (Exception gvVar1) {
if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
ShowError(gvVar1,"__stampa_stampaform_show");
p = "";
}
return p;
}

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

string __stampao_connetti_click()
{
int a = 0;
string c;
try {
	// Retry guard. After a failure inside the else branch, the catch sets err to 1 and calls this
	// method again. The second pass falls through to the "cannot connect" message and closes the
	// port instead of retrying forever.
	if (err__stampao_connetti_click>0 && err__stampao_connetti_click==1) {
		err__stampao_connetti_click = 0;
	}
	else {
		a=1;
		if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
			c = "";
			return c;
		}
		// The label text is used as the connected flag, so it must be set to exactly the same
		// string below.
		if (__stampao_label2.Text=="   Connesso") {
			c = "";
			return c;
		}
		__stampao_serial.CommPort = (int)(__stampao_seriale.SelectedIndex+1);
		__stampao_serial.BitRate = 9600;
		// Timeout is set to 9000 before the port is opened, so the open uses these settings.
		__stampao_serial.Timeout = 9000;
		__stampao_serial.PortOpen = bool.Parse("true".ToLower(cul));
		Other.Sound(System.IO.Path.Combine(b4pdir,"\\windows\\infbeg.wav"));
		__stampao_label2.Text = "   Connesso";
		__stampao_label2.BackColor = System.Drawing.Color.FromArgb(0,255,0);
		System.Windows.Forms.Application.DoEvents();
		c = "";
		return c;
	}
	((int)System.Windows.Forms.MessageBox.Show("Impossibile connettersi","ordini",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
	System.Windows.Forms.Application.DoEvents();
	if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
		__stampao_serial.PortOpen = bool.Parse("false".ToLower(cul));
	}
	c = "";
}
catch (Exception gvVar1) {
if (a>0) {
lastError = gvVar1;err__stampao_connetti_click = a;
// localVars is cleared before the recursive call that shows the failure message.
localVars= new string[]{};
c = __stampao_connetti_click();
return c;
}
ShowError(gvVar1,"__stampao_connetti_click");
c = "";
}
return c;
}

string __articoli_txtfilter_keypress(string var__articoli_key)
{
string b;
try {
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

string __manut_visual_click()
{
string b;
try {
	if (__manut_filelist.Items.Count.ToString(cul)=="0") {
		b = "";
		return b;
	}
	// A selected item whose text is empty is skipped.
	if (((object)__manut_filelist.Items[(int)(double)__manut_filelist.SelectedIndex]).ToString()=="") {
		b = "";
		return b;
	}
	__manut_table1.dataTable.Clear();
	__manut_table1.dataTable.AcceptChanges();
	__manut_table1.GridLineColor = System.Drawing.Color.FromArgb(206,230,253);
	System.Windows.Forms.Application.DoEvents();
	__manut_panel1.Visible = bool.Parse("true".ToLower(cul));
	if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,((object)__manut_filelist.Items[(int)(double)__manut_filelist.SelectedIndex]).ToString())).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
		if (__manut_table1.dataTable.Columns.Count<1) {
			__manut_table1.AddCol(typeof(string),"File",(int)(480*fixX),false);
		}
		((System.Windows.Forms.Control)__manut_table1).Refresh();
		__manut_table1.LoadCSV(((object)__manut_filelist.Items[(int)(double)__manut_filelist.SelectedIndex]).ToString(),'\u0004'.ToString(cul).ToCharArray()[0],bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__manut_visual_click");
b = "";
}
return b;
}

	}
}
