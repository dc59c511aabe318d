/*
 * Builds and runs an order-printing form that sends a document to a serial printer and saves a
 * text copy of it. The show handler comes first: it fills the combo boxes, copies order fields
 * from the order form, computes VAT and gross totals, creates a fresh serial object and reads the
 * next progressive document number. Connect, print and stop then work on that serial object.
 * Printing chooses the 60- or 40-column layout, writes every copy with a pause after most lines,
 * and then calls the save routine. That routine writes the text file and advances the counter. The
 * print and connect routines catch a failure, store their state, set an error flag and call
 * themselves again, so the second call takes the error path.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Blocks the calling thread between printer lines, for the number of milliseconds shown in
		/// the selected pause entry. With the default entry "1200" each call waits 1.2 seconds.
		/// </summary>
		private string __stampao_pausa() {
			try {
				// The entry text is parsed as a double with the shared culture and then truncated
				// to int. An empty selection (index -1) throws, and the catch reports it.
				Thread.Sleep((int)double.Parse(__stampao_interpause.Items[__stampao_interpause.SelectedIndex].ToString(), cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_pausa");
				return String.Empty;
			}
		}

		/// <summary>
		/// Does nothing: the column choice is read only when printing starts.
		/// </summary>
		private string __stampao_col60_click() {
			try {
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_col60_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// Turns the input panel on while the document number box has focus; the lost-focus handler
		/// turns it off again.
		/// </summary>
		private string __stampao_ndoc_gotfocus() {
			try {
				inputPanel.Enabled = bool.Parse("true".ToLower(cul));
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__stampao_ndoc_gotfocus");
				return String.Empty;
			}
		}

        /// <summary>
        /// Resets the form each time it is shown, so every field it sets here holds a value from
        /// this showing, not an earlier one.
        /// </summary>
        private string __stampao_stampaform_show()
        {
            try
            {
                __stampao_seriale.Items.Clear();
                __stampao_tipdoc.Items.Clear();
                __stampao_interpause.Items.Clear();
                __stampao_copie.Items.Clear();
                Application.DoEvents();
                // Each list is built by a counting loop that keeps the counter both as a double
                // and as its culture text, and adds that text. This loop adds the port entries "1"
                // to "16".
                var counterText = "1";
                var portLimit = 16.0;
                var portCounter = double.Parse(counterText, cul);
                while (portCounter <= portLimit)
                {
                    __stampao_seriale.Items.Add(counterText);
                    portCounter = portCounter + 1.0;
                    counterText = portCounter.ToString(cul);
                }
                // The stored port value is used directly as the list index, and an empty value
                // picks index 0. The connect handler later uses SelectedIndex + 1 as the port
                // number, so a stored "2" selects the item "3" and opens port 3.
                __stampao_seriale.SelectedIndex = (int)(var__main_portacom == "" ? 0.0 : double.Parse(var__main_portacom, cul));
                counterText = "1";
                var pauseLimit = 15.0;
                var pauseCounter = double.Parse(counterText, cul);
                while (pauseCounter <= pauseLimit)
                {
                    // The pause entries are the counter times 100, from "100" to "1500" in steps
                    // of 100.
                    __stampao_interpause.Items.Add(((counterText == "" ? 0.0 : double.Parse(counterText, cul)) * 100.0).ToString(cul));
                    pauseCounter = pauseCounter + 1.0;
                    counterText = pauseCounter.ToString(cul);
                }
                // Index 11 is the twelfth entry, "1200", so the default pause is 1200 ms.
                __stampao_interpause.SelectedIndex = 11;
                counterText = "1";
                var copiesLimit = 8.0;
                var copiesCounter = double.Parse(counterText, cul);
                while (copiesCounter <= copiesLimit)
                {
                    __stampao_copie.Items.Add(counterText);
                    copiesCounter = copiesCounter + 1.0;
                    counterText = copiesCounter.ToString(cul);
                }
                // Copies run from "1" to "8", and index 0 makes a single copy the default.
                __stampao_copie.SelectedIndex = 0;
                // The two column checkboxes are set as opposites from the stored setting. Any
                // value other than "true" or "false" makes bool.Parse throw, and the catch reports
                // it.
                __stampao_col60.Checked = bool.Parse(var__main_colonne.ToLower(cul));
                if (__stampao_col60.Checked.ToString(cul).ToLower(cul) == "false")
                {
                    __stampao_col40.Checked = bool.Parse("true".ToLower(cul));
                }
                else
                {
                    __stampao_col40.Checked = bool.Parse("false".ToLower(cul));
                }
                __stampao_ndoc.Text = "";
                __stampao_tipdoc.Items.Add("CC");
                __stampao_tipdoc.Items.Add("DT");
                __stampao_tipdoc.Items.Add("FT");
                __stampao_tipdoc.Items.Add("BC");
                __stampao_tipdoc.Items.Add("BS");
                // Each stored type code maps to its position in the list just built. If no code
                // matches, none of these branches runs and the selection is left as it was after
                // the list was cleared.
                if (LCompareEqual(var__main_tido, "CC"))
                {
                    __stampao_tipdoc.SelectedIndex = 0;
                }
                if (LCompareEqual(var__main_tido, "DT"))
                {
                    __stampao_tipdoc.SelectedIndex = 1;
                }
                if (LCompareEqual(var__main_tido, "FT"))
                {
                    __stampao_tipdoc.SelectedIndex = 2;
                }
                if (LCompareEqual(var__main_tido, "BC"))
                {
                    __stampao_tipdoc.SelectedIndex = 3;
                }
                if (LCompareEqual(var__main_tido, "BS"))
                {
                    __stampao_tipdoc.SelectedIndex = 4;
                }
                // Header and customer fields are copied from the order form, so the printed and
                // saved document shows what the order form held at the time this form was shown.
                __stampao_totpezzi.Text = __ordine_totpezzi.Text;
                __stampao_nordine.Text = __ordine_nordine.Text;
                __stampao_cocli.Text = __ordine_cocli.Text;
                __stampao_rasoc.Text = __ordine_rasoc.Text;
                __stampao_indir.Text = __ordine_indir.Text;
                __stampao_citta.Text = __ordine_citta.Text;
                __stampao_prov.Text = __ordine_prov.Text;
                __stampao_piva.Text = __ordine_piva.Text;
                var totivaFormat = "N2".ToLower(cul);
                // The format string is "n2", whose first character is not 'd', so the decimal
                // branch is the one taken. VAT = order total × rate / 100; for example 100 with a
                // rate of "22" gives "22.00". An empty rate counts as zero.
                __stampao_totiva.Text = (totivaFormat[0] != 'd' ? (double.Parse(__stampao_totordine.Text, cul) * (var__main_perciva == "" ? 0.0 : double.Parse(var__main_perciva, cul)) / 100.0).ToString(totivaFormat, cul) : ((int)(double.Parse(__stampao_totordine.Text, cul) * (var__main_perciva == "" ? 0.0 : double.Parse(var__main_perciva, cul)) / 100.0)).ToString(totivaFormat, cul));
                var totlordFormat = "N2".ToLower(cul);
                // The gross total re-parses the VAT text just formatted and adds it to the net
                // total, so 100 and "22.00" give "122.00". The grouping separators that "n2" can
                // add are accepted by double.Parse's default number style.
                __stampao_totlord.Text = (totlordFormat[0] != 'd' ? (double.Parse(__stampao_totordine.Text, cul) + double.Parse(__stampao_totiva.Text, cul)).ToString(totlordFormat, cul) : ((int)(double.Parse(__stampao_totordine.Text, cul) + double.Parse(__stampao_totiva.Text, cul))).ToString(totlordFormat, cul));
                // The old serial object's port is stopped and its name entry removed before a new
                // one is created, so no port stays open and the name table never keeps a stale
                // object. The port starts closed on every show.
                if (htControls["__stampao_serial"] != null) __stampao_stop_click();
                if (htControls["__stampao_serial"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__stampao_serial"]);
                __stampao_serial = new Serial.Serial();
                htControls["__stampao_serial"] = __stampao_serial;
                CEnhancedObject.htShemotAzamim[__stampao_serial] = "__stampao_serial";
                var__stampao_flagi = "0";
                if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul) == "true")
                {
                    __stampao_serial.PortOpen = bool.Parse("false".ToLower(cul));
                }
                // The progressive number is used only when that option is "true". Otherwise the
                // document number box stays empty, and the counter value is left as it was, so the
                // save routine will not advance the counter.
                if (LCompareEqual(var__main_nupro, "true"))
                {
                    // On the first use the counter file is created holding "0", and this document
                    // gets number 1. The method returns early, so the file is not read back.
                    if (!File.Exists(Path.Combine(b4pdir, "progres.ini")))
                    {
                        htStreams.Add("_stampao_c1", new CStreamWriter(Path.Combine(b4pdir, "progres.ini"), false, Encoding.UTF8));
                        ((CStreamWriter)htStreams["_stampao_c1"]).WriteLine("0");
                        if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                        __stampao_ndoc.Text = "1";
                        var__stampao_nprogressivo = "1";
                        return "";
                    }
                    // Reads the last number used and proposes the next one: a file containing "41"
                    // gives document number "42". The same value is kept in
                    // var__stampao_nprogressivo so the save routine can tell whether the user
                    // changed it.
                    htStreams.Add("_stampao_c1", new CStreamReader(Path.Combine(b4pdir, "progres.ini"), Encoding.UTF8));
                    var__stampao_nprogressivo = (double.Parse(((CStreamReader)htStreams["_stampao_c1"]).ReadLine(), cul) + 1.0).ToString(cul);
                    __stampao_ndoc.Text = var__stampao_nprogressivo;
                    if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                }
                return "";
            }
            catch (System.Exception err)
            {
                // Closes the counter stream if a failure left it open, so that the next Add under
                // the same key finds the key free.
                if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                ShowError(err, "__stampao_stampaform_show");
            }
            return "";
        }

        /// <summary>
        /// Turns the input panel off once the document number box loses focus.
        /// </summary>
        private string __stampao_ndoc_lostfocus()
        {
            try
            {
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampao_ndoc_lostfocus");
            }
            return "";
        }

        /// <summary>
        /// Closes the printer port and marks the form as disconnected. The exit handler and the
        /// show handler also call it.
        /// </summary>
        private string __stampao_stop_click()
        {
            try
            {
                // Nothing is done when the port is already closed or the label already reads
                // disconnected, so calling it more than once has no further effect.
                if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul) == "false")
                {
                    return "";
                }
                if (__stampao_label2.Text == "Disconnesso")
                {
                    return "";
                }
                __stampao_serial.PortOpen = bool.Parse("false".ToLower(cul));
                this.Other.Sound(Path.Combine(b4pdir, @"\windows\infend.wav"));
                __stampao_label2.Text = "Disconnesso";
                __stampao_label2.BackColor = Color.FromArgb(255, 0, 0);
                Application.DoEvents();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampao_stop_click");
            }
            return "";
        }

        /// <summary>
        /// Does nothing, like the 60-column handler; the choice is read when printing starts.
        /// </summary>
        private string __stampao_col40_click()
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampao_col40_click");
            }
            return "";
        }

        /// <summary>
        /// Printing needs an open port, and a closed port makes the click do nothing, without a
        /// message. The column checkbox then chooses the layout.
        /// </summary>
        private string __stampao_stampa_click()
        {
            try
            {
                if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul) == "false")
                {
                    return "";
                }
                if (__stampao_col60.Checked.ToString(cul).ToLower(cul).ToLower(cul) == "true")
                {
                    __stampao_stampa60();
                }
                else
                {
                    __stampao_stampa40();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampao_stampa_click");
            }
            return "";
        }

/// <summary>
/// Writes the document in the 60-column layout to a text file and then advances the counter. The
/// order file is renamed only when the document number shown is the one that was proposed. Both
/// print routines call it after all copies are sent; it is not called when the user stops early.
/// </summary>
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
// The file name is built from the path prefix, type code, document number and order number: type
// "FT", number 42 and order 105 give "FT-42-105.txt". Both print routines check this same name to
// detect an earlier print.
htStreams.Add("_stampao_c1",new CStreamWriter(Path.Combine(b4pdir,var__main_pathfile + __stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex].ToString() + "-" + __stampao_ndoc.Text + "-" + __stampao_nordine.Text + ".txt"),false,System.Text.Encoding.UTF8));
var__sdoc_counter = "1";
var__sdoc_limit = double.Parse(@"60",cul);
var__sdoc_index = double.Parse(var__sdoc_counter,cul);
// Builds a separator of 60 dashes, since the loop runs from 1 to 60 inclusive.
while(var__sdoc_index <= var__sdoc_limit) {
var__sdoc_linetot = var__sdoc_linetot + "-";
double var__sdoc_next = var__sdoc_index = var__sdoc_index + 1d;
var__sdoc_counter = var__sdoc_next.ToString(cul);
}
// The company header mirrors the 60-column print: name cut with Other.SubString to 48, a space,
// then the VAT number.
var__sdoc_linea = Other.SubString(var__main_azraso,0,48);
var__sdoc_linea = var__sdoc_linea + " " + var__main_azpiva;
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linea);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__main_azindi);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__main_azcit + "  " + var__main_azprov);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linetot);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(__stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex].ToString() + " N. " + __stampao_ndoc.Text + "  Del " + DateTime.Now.Day.ToString(cul) + "/" + DateTime.Now.Month.ToString(cul) + "/" + DateTime.Now.Year.ToString(cul));
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linetot);
var__sdoc_linea = Other.SubString(__stampao_cocli.Text,0,48);
var__sdoc_linea = var__sdoc_linea + " " + __stampao_piva.Text;
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linea);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(__stampao_rasoc.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(__stampao_indir.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(__stampao_citta.Text + "  " + __stampao_prov.Text);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linetot);
var__sdoc_row = "0";
// Iterates over the rows of the order table's default view, from 0 to Count - 1. An empty table
// gives a limit of -1, so no item lines are written.
var__sdoc_limit = __ordine_table2.dataTable.DefaultView.Count - 1d;
var__sdoc_index = double.Parse(var__sdoc_row,cul);
while(var__sdoc_index <= var__sdoc_limit) {
var__sdoc_i = Other.SubString(((string)__ordine_table2.GetCell("Barcode",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,13);
var__sdoc_destit = Other.SubString(((string)__ordine_table2.GetCell("Descrizione",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,15);
var__sdoc_qtat = Other.SubString(((string)__ordine_table2.GetCell("Qta",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
var__sdoc_pretit = Other.SubString(((string)__ordine_table2.GetCell("Prezzo",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
var__sdoc_totit = Other.SubString(((string)__ordine_table2.GetCell("Totale",(int)((var__sdoc_row == "" ? 0 : double.Parse(var__sdoc_row,cul))),true)),0,9);
// With descriptions on, the columns are barcode 13, description 15, then quantity, price and total
// at 9 each, with single spaces between: at most 59 characters, inside the 60-dash rule. Otherwise
// only barcode and quantity are written.
if(LCompareEqual(var__main_showdesc,"true")) {
var__sdoc_linea = String.Concat(var__sdoc_i," ", var__sdoc_destit," ", var__sdoc_qtat," ", var__sdoc_pretit," ", var__sdoc_totit);
} else {
var__sdoc_linea = var__sdoc_i + "         " + var__sdoc_qtat;
}
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linea);
double var__sdoc_nextrow = var__sdoc_index = var__sdoc_index + 1d;
var__sdoc_row = var__sdoc_nextrow.ToString(cul);
}
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_linetot);
// Totals labels are cut to 30 and 11 characters and the values to 9, so each totals line is at
// most 59 characters wide.
var__sdoc_doc = Other.SubString("                        P.zi ",0,30);
var__sdoc_qtat = Other.SubString(__stampao_totpezzi.Text,0,9);
var__sdoc_linepiva = Other.SubString("   Imp Eur ",0,11);
var__sdoc_totit = Other.SubString(__stampao_totordine.Text,0,9);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_doc + var__sdoc_qtat + var__sdoc_linepiva + var__sdoc_totit);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine("");
var__sdoc_doc = Other.SubString("                     IVA Eur ",0,30);
var__sdoc_qtat = Other.SubString(__stampao_totiva.Text,0,9);
var__sdoc_linepiva = Other.SubString("   Tot Eur ",0,11);
var__sdoc_totit = Other.SubString(__stampao_totlord.Text,0,9);
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__sdoc_doc + var__sdoc_qtat + var__sdoc_linepiva + var__sdoc_totit);
// The document stream is closed and its key removed before the key is reused for the counter file
// below.
if(htStreams.Contains("_stampao_c1")) {((IStream)htStreams["_stampao_c1"]).Close();
htStreams.Remove("_stampao_c1");
GC.Collect();
}
// The counter is advanced only when progressive numbering is on and the number shown still equals
// the proposed one. A number typed over by the user leaves progres.ini unchanged.
if(!(LCompareEqual(var__main_nupro,"true") && RCompareEqual(__stampao_ndoc.Text,var__stampao_nprogressivo))) return ""; else {
htStreams.Add("_stampao_c1",new CStreamWriter(Path.Combine(b4pdir,@"progres.ini"),false,System.Text.Encoding.UTF8));
((StreamWriter)htStreams["_stampao_c1"]).WriteLine(var__stampao_nprogressivo);
if(htStreams.Contains("_stampao_c1")) {((IStream)htStreams["_stampao_c1"]).Close();
htStreams.Remove("_stampao_c1");
GC.Collect();
}
// If a file named just by the order number exists, it is copied to "<order>.<number>.<type>",
// overwriting any file already there, and then the original is deleted. For example, "105" becomes
// "105.42.FT".
if(File.Exists(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
File.Copy(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text),Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text + "." + __stampao_ndoc.Text + "." + __stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex].ToString()),true);
File.Delete(Path.Combine(b4pdir,var__main_pathfile + __stampao_nordine.Text));
}
// The flag marks the document as saved, so the exit handler will ask for confirmation.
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

/// <summary>
/// Closes the print form after clearing both order tables and the piece total, closing the order
/// form and closing the port. The port is closed before the form is closed.
/// </summary>
private string __stampao_uscita_click() {
string var__risposta = "";
try {
if(LCompareEqual(var__stampao_flagi,"1")) {
// The dialog result is compared as text. "7" is the numeric value of DialogResult.No, so answering
// No cancels the exit and leaves everything in place.
var__risposta = ((int)System.Windows.Forms.MessageBox.Show("Uscendo ora non sara piu possibile ristampare questo file !!  Uscire ?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
System.Windows.Forms.Application.DoEvents();
if(LCompareEqual(var__risposta,"7"))	 return "";
System.Windows.Forms.Application.DoEvents();
}
// Each table is cleared and then AcceptChanges is called, so no pending row changes remain.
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

/// <summary>
/// Opens the selected serial port at 9600 bit/s and marks the form connected. It does nothing if
/// the port is already open or the label already shows the connected text, which must match the
/// text set below exactly, including its leading spaces.
/// </summary>
string __stampao_connetti_click()
{
int a = 0;
string c;
try {
	// This branch runs only on the call that the catch block makes itself, after a failure. It
	// clears the flag so that control falls through to the "cannot connect" message and the port
	// is closed.
	if (err__stampao_connetti_click>0 && err__stampao_connetti_click==1) {
		err__stampao_connetti_click = 0;
	}
	else {
		a=1;
		if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
			c = "";
			return c;
		}
		if (__stampao_label2.Text=="   Connesso") {
			c = "";
			return c;
		}
		// The port number is the list index plus one, because the entries run "1" to "16" from
		// index 0. Timeout is set to 9000 before the port is opened.
		__stampao_serial.CommPort = __stampao_seriale.SelectedIndex+1;
		__stampao_serial.BitRate = 9600;
		__stampao_serial.Timeout = 9000;
		__stampao_serial.PortOpen = bool.Parse("true".ToLower(cul));
		Other.Sound(System.IO.Path.Combine(b4pdir,"\\windows\\infbeg.wav"));
		__stampao_label2.Text = "   Connesso";
		__stampao_label2.BackColor = System.Drawing.Color.FromArgb(0,255,0);
		System.Windows.Forms.Application.DoEvents();
		c = "";
		return c;
	}
	// Reached only after a failed attempt. It tells the user and closes the port if it was left
	// open.
	System.Windows.Forms.MessageBox.Show("Impossibile connettersi","ordini",System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1);
	System.Windows.Forms.Application.DoEvents();
	if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
		__stampao_serial.PortOpen = bool.Parse("false".ToLower(cul));
	}
	c = "";
}
catch (Exception gvVar1) {
// Because a was set to 1 before the risky steps, a failure there records the error, sets the flag
// to 1 and calls this method again, which then takes the failure branch above. Failures before
// that point go to ShowError instead.
if (a>0) {
lastError = gvVar1;err__stampao_connetti_click = a;
localVars= new string[]{};
c = __stampao_connetti_click();
return c;
}
ShowError(gvVar1,"__stampao_connetti_click");
c = "";
}
return c;
}

/// <summary>
/// Prints the document in the 40-column layout once per selected copy and then calls the save
/// routine. A failure after printing has started shows a communication error and closes the port.
/// </summary>
private String __stampao_stampa40()
{String riga="",intestazione="",qta="",descr="",crlf="",totale="",prezzo="",barcode="",etichetta2="",copia="",indice="",contatore="",risposta="",separatore="",etichetta="";
// On the call made by the catch block, the 15 locals are restored from localVars. The indices must
// match the order of the array built in the catch.
Double limiteSep=0D,contSep=0D,numCopie=0D,contCopia=0D,ultimaRiga=0D,contRiga=0D,righeVuote=0D,contVuote=0D;int stato=0;try{if (err__stampao_stampa40>0) {etichetta=localVars[14];
separatore=localVars[13];
risposta=localVars[12];
contatore=localVars[11];
indice=localVars[10];
copia=localVars[9];
etichetta2=localVars[8];
barcode=localVars[7];
prezzo=localVars[6];
totale=localVars[5];
crlf=localVars[4];
descr=localVars[3];
qta=localVars[2];
intestazione=localVars[1];
riga=localVars[0];
 // With the flag equal to 1 the flag is cleared and the communication-error routine runs instead
 // of printing again, so a failure reprints nothing.
 if (err__stampao_stampa40==1) {err__stampao_stampa40=0;
return __stampao_errcom();
};
}
// If a saved file with this document's name already exists, the user must confirm a reprint.
// Answering No ("7") stops before anything is sent.
if (Convert.ToString(File.Exists(Path.Combine(b4pdir,var__main_pathfile+Convert.ToString(__stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex],cul)+"-"+__stampao_ndoc.Text+"-"+__stampao_nordine.Text+".txt")),cul).ToLower(cul).ToLower(cul)=="true")
{risposta=Convert.ToString((int)MessageBox.Show("Il file e' gia stato stampato, continuare ?","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// From here on a failure is treated as a printer communication error rather than a general error,
// because the catch checks stato.
stato=1;
crlf=Convert.ToString('\r',cul)+Convert.ToString('\n',cul);
contatore="1";
// The separator is 42 dashes; the loop runs from 1 to 42 inclusive.
limiteSep=42;
contSep=Convert.ToDouble(contatore,cul);
while (contSep<=limiteSep)
{{separatore=separatore+"-";
contSep=contSep+1;contatore=Convert.ToString(contSep,cul);
}
}
 ;
 ;
// The three control characters are sent once, before the copy loop, and not again for each copy.
__stampao_serial.Output(Convert.ToString('\u001B',cul)+"M"+Convert.ToString('\u0001',cul));
copia="1";
numCopie=Convert.ToDouble(Convert.ToString(__stampao_copie.Items[__stampao_copie.SelectedIndex],cul),cul);
contCopia=Convert.ToDouble(copia,cul);
// The copy loop runs from 1 to the selected count. Before each copy after the first the user is
// asked to align the paper, and answering No returns without saving the file.
while (contCopia<=numCopie)
{if ((Convert.ToDouble((copia=="")?"0":copia,cul)>1))
{risposta=Convert.ToString((int)MessageBox.Show("Allineare carta per copia successiva","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// The company name is cut with Other.SubString to 30 here, compared with 48 in the 60-column
// layout and in the saved file.
intestazione=Other.SubString(var__main_azraso,0,30);
intestazione=intestazione+" "+var__main_azpiva;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azindi+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azcit+"  "+var__main_azprov+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
__stampao_serial.Output(Convert.ToString(__stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex],cul)+" N. "+__stampao_ndoc.Text+"  ");
__stampao_pausa();
__stampao_serial.Output("Del "+Convert.ToString(DateTime.Now.Day,cul)+"/"+Convert.ToString(DateTime.Now.Month,cul)+"/"+Convert.ToString(DateTime.Now.Year,cul)+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
intestazione=Other.SubString(__stampao_cocli.Text,0,30);
intestazione=intestazione+" "+__stampao_piva.Text;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_rasoc.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_indir.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_citta.Text+"  "+__stampao_prov.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
indice="0";
// Rows 0 to Count - 1 of the order table's default view are printed. An empty table gives no item
// lines.
ultimaRiga=__ordine_table2.dataTable.DefaultView.Count-1;
contRiga=Convert.ToDouble(indice,cul);
// The description is cut to 8 and there is no total column. Barcode 13, description 8, quantity 9
// and price 9 with single spaces make at most 42 characters, the width of the separator.
while (contRiga<=ultimaRiga)
{barcode=Other.SubString((string)__ordine_table2.GetCell("Barcode",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,13);
descr=Other.SubString((string)__ordine_table2.GetCell("Descrizione",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,8);
qta=Other.SubString((string)__ordine_table2.GetCell("Qta",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
prezzo=Other.SubString((string)__ordine_table2.GetCell("Prezzo",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
if (LCompareEqual(var__main_showdesc,"true"))
{riga=barcode+" "+descr+" "+qta+" "+prezzo;
}else{riga=barcode+"          "+qta;
}
__stampao_serial.Output(riga+crlf);
__stampao_pausa();
contRiga=contRiga+1;
indice=Convert.ToString(contRiga,cul);
}
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
etichetta=Other.SubString("                  P.zi ",0,23);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf);
__stampao_pausa();
// The net, VAT and gross lines are printed only when descriptions are on; otherwise only the piece
// count follows the separator.
if (LCompareEqual(var__main_showdesc,"true"))
{etichetta2=Other.SubString("               Imp Eur ",0,23);
totale=Other.SubString(__stampao_totordine.Text,0,9);
__stampao_serial.Output(etichetta2+totale+crlf);
etichetta=Other.SubString("               IVA Eur ",0,23);
qta=Other.SubString(__stampao_totiva.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf+crlf);
__stampao_pausa();
etichetta2=Other.SubString("               Tot Eur ",0,23);
totale=Other.SubString(__stampao_totlord.Text,0,9);
__stampao_serial.Output(etichetta2+totale+crlf);
}
__stampao_pausa();
contatore="1";
// Three blank lines feed the paper at the end of each copy.
righeVuote=3;
contVuote=Convert.ToDouble(contatore,cul);
while (contVuote<=righeVuote)
{__stampao_serial.Output(crlf);
__stampao_pausa();
contVuote=contVuote+1;
contatore=Convert.ToString(contVuote,cul);
}
contCopia=contCopia+1;copia=Convert.ToString(contCopia,cul);
}
// The file is saved once, after every copy has been sent, and it always uses the 60-column layout
// whichever layout was printed.
__stampao_salvadoc();
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__stampao_stampa40=stato;
localVars=new string[] {riga,intestazione,qta,descr,crlf,totale,prezzo,barcode,etichetta2,copia,indice,contatore,risposta,separatore,etichetta};
return __stampao_stampa40();;
}
ShowError(ex,"__stampao_stampa40");;
return "";
}}

/// <summary>
/// Prints the document in the 60-column layout. It follows the same copy loop, retry flag and save
/// step as the 40-column routine, and its lines match the layout of the saved file.
/// </summary>
private String __stampao_stampa60()
{String riga="",intestazione="",qta="",descr="",crlf="",totale="",prezzo="",barcode="",etichetta2="",copia="",indice="",contatore="",risposta="",separatore="",etichetta="";
Double limiteSep=0D,contSep=0D,numCopie=0D,contCopia=0D,ultimaRiga=0D,contRiga=0D,righeVuote=0D,contVuote=0D;int stato=0;try{if (err__stampao_stampa60>0) {etichetta=localVars[14];
separatore=localVars[13];
risposta=localVars[12];
contatore=localVars[11];
indice=localVars[10];
copia=localVars[9];
etichetta2=localVars[8];
barcode=localVars[7];
prezzo=localVars[6];
totale=localVars[5];
crlf=localVars[4];
descr=localVars[3];
qta=localVars[2];
intestazione=localVars[1];
riga=localVars[0];
 if (err__stampao_stampa60==1) {err__stampao_stampa60=0;
return __stampao_errcom();
};
}
// A saved file for this document means it was printed before, so the user must confirm; answering
// No ("7") sends nothing.
if (Convert.ToString(File.Exists(Path.Combine(b4pdir,var__main_pathfile+Convert.ToString(__stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex],cul)+"-"+__stampao_ndoc.Text+"-"+__stampao_nordine.Text+".txt")),cul).ToLower(cul).ToLower(cul)=="true")
{risposta=Convert.ToString((int)MessageBox.Show("Il file e' gia stato stampato, continuare ?","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
Application.DoEvents();
;
stato=1;
crlf=Convert.ToString('\r',cul)+Convert.ToString('\n',cul);
contatore="1";
// The separator is 60 dashes, the same width as the rule in the saved file.
limiteSep=60;
contSep=Convert.ToDouble(contatore,cul);
while (contSep<=limiteSep)
{{separatore=separatore+"-";
contSep=contSep+1;contatore=Convert.ToString(contSep,cul);
}
}
 ;
 ;
__stampao_serial.Output(Convert.ToString('\u001B',cul)+"M"+Convert.ToString('\u0001',cul));
copia="1";
numCopie=Convert.ToDouble(Convert.ToString(__stampao_copie.Items[__stampao_copie.SelectedIndex],cul),cul);
contCopia=Convert.ToDouble(copia,cul);
while (contCopia<=numCopie)
{if ((Convert.ToDouble((copia=="")?"0":copia,cul)>1))
{risposta=Convert.ToString((int)MessageBox.Show("Allineare carta per copia successiva","ordini",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1),cul);
Application.DoEvents();
if (LCompareEqual(risposta,"7"))
{return "";
}
}
;
// Header and customer names are cut to 48 characters before the VAT number is appended, as in the
// saved file.
intestazione=Other.SubString(var__main_azraso,0,48);
intestazione=intestazione+" "+var__main_azpiva;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azindi+crlf);
__stampao_pausa();
__stampao_serial.Output(var__main_azcit+"  "+var__main_azprov+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
__stampao_serial.Output(Convert.ToString(__stampao_tipdoc.Items[__stampao_tipdoc.SelectedIndex],cul)+" N. "+__stampao_ndoc.Text+"  ");
__stampao_pausa();
__stampao_serial.Output("Del "+Convert.ToString(DateTime.Now.Day,cul)+"/"+Convert.ToString(DateTime.Now.Month,cul)+"/"+Convert.ToString(DateTime.Now.Year,cul)+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
intestazione=Other.SubString(__stampao_cocli.Text,0,48);
intestazione=intestazione+" "+__stampao_piva.Text;
__stampao_serial.Output(intestazione+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_rasoc.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_indir.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(__stampao_citta.Text+"  "+__stampao_prov.Text+crlf);
__stampao_pausa();
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
indice="0";
ultimaRiga=__ordine_table2.dataTable.DefaultView.Count-1;
contRiga=Convert.ToDouble(indice,cul);
while (contRiga<=ultimaRiga)
{barcode=Other.SubString((string)__ordine_table2.GetCell("Barcode",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,13);
descr=Other.SubString((string)__ordine_table2.GetCell("Descrizione",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,15);
qta=Other.SubString((string)__ordine_table2.GetCell("Qta",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
prezzo=Other.SubString((string)__ordine_table2.GetCell("Prezzo",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
totale=Other.SubString((string)__ordine_table2.GetCell("Totale",(int)((Convert.ToDouble((indice=="")?"0":indice,cul))),true),0,9);
// Rows have the same column widths as the saved file, at most 59 characters with descriptions on;
// otherwise a wider gap separates barcode and quantity.
if (LCompareEqual(var__main_showdesc,"true"))
{riga=barcode+" "+descr+" "+qta+" "+prezzo+" "+totale;
}else{riga=barcode+"                 "+qta;
}
__stampao_serial.Output(riga+crlf);
__stampao_pausa();
contRiga=contRiga+1;
indice=Convert.ToString(contRiga,cul);
}
__stampao_serial.Output(separatore+crlf);
__stampao_pausa();
// With descriptions on, the pieces and net total share one line and the VAT and gross totals share
// the next. Otherwise only the piece count is printed.
if (LCompareEqual(var__main_showdesc,"true"))
{etichetta=Other.SubString("                        P.zi ",0,30);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
etichetta2=Other.SubString("   Imp Eur ",0,11);
totale=Other.SubString(__stampao_totordine.Text,0,9);
__stampao_serial.Output(etichetta+qta+etichetta2+totale+crlf+crlf);
__stampao_pausa();
etichetta=Other.SubString("                     IVA Eur ",0,30);
qta=Other.SubString(__stampao_totiva.Text,0,9);
etichetta2=Other.SubString("   Tot Eur ",0,11);
totale=Other.SubString(__stampao_totlord.Text,0,9);
__stampao_serial.Output(etichetta+qta+etichetta2+totale+crlf);
}else{etichetta=Other.SubString("                        P.zi ",0,30);
qta=Other.SubString(__stampao_totpezzi.Text,0,9);
__stampao_serial.Output(etichetta+qta+crlf);
}
contatore="1";
righeVuote=3;
contVuote=Convert.ToDouble(contatore,cul);
while (contVuote<=righeVuote)
{__stampao_serial.Output(crlf);
__stampao_pausa();
contVuote=contVuote+1;
contatore=Convert.ToString(contVuote,cul);
}
contCopia=contCopia+1;copia=Convert.ToString(contCopia,cul);
}
// Saving happens only after the loop completes. An early No answer or a communication failure
// leaves the file unwritten and the counter unchanged.
__stampao_salvadoc();
return "";
}catch(Exception ex){if (stato>0) {lastError=ex;
err__stampao_stampa60=stato;
localVars=new string[] {riga,intestazione,qta,descr,crlf,totale,prezzo,barcode,etichetta2,copia,indice,contatore,risposta,separatore,etichetta};
return __stampao_stampa60();;
}
ShowError(ex,"__stampao_stampa60");;
return "";
}}

/// <summary>
/// Handles a printer failure during printing: it tells the user, closes the port if it is open and
/// resets the label to the red disconnected state. A new connect is then needed before printing
/// again.
/// </summary>
private String __stampao_errcom()
{MessageBox.Show("Errore di comunicazione","ordini",MessageBoxButtons.OK,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
Application.DoEvents();
if (Convert.ToString(__stampao_serial.PortOpen,cul).ToLower(cul)=="true")
{__stampao_serial.PortOpen=Convert.ToBoolean("False".ToLower(cul));
}
__stampao_label2.Text="Disconnesso";
__stampao_label2.BackColor=Color.FromArgb(255,0,0);
Application.DoEvents();
return "";
}
  }
}
