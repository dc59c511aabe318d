/*
 * Shows a print form for the current order, prints it over a serial line at 40 or 60 columns, and
 * saves a text copy to disk. The form-show handler fills the combo boxes, copies the order header
 * and totals from the __modif_ fields, works out VAT and the gross total, creates a closed Serial
 * object and reads the next progressive number from progres.ini. Connetti opens the port. Stampa
 * picks the 40- or 60-column printer, which writes every copy line by line with a pause after each
 * write and then calls __stampa_salvadoc. Salvadoc writes the .txt file, advances progres.ini,
 * renames the order file and sets var__stampa_flagi, which the exit handler reads. The methods
 * share __stampa_serial, its entries in htControls and CEnhancedObject.htShemotAzamim, the
 * "_stampa_c1" key in htStreams, and the localVars/err__ retry fields.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Closes the serial port and marks the form disconnected, with a sound and a red status
		/// label; every path returns an empty string, and errors are reported through ShowError.
		/// </summary>
		private string __stampa_stop_click() {
			try {
				// Returns without doing anything if the port is already closed or the label
				// already reads "Disconnesso", so a second call (from show or exit) has no effect.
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

        /// <summary>
        /// Closes the print form; once a document has been saved and numbered it first asks for
        /// confirmation and then empties the order being edited.
        /// </summary>
        private string __stampa_uscita_click() {
            string path1 = "";
            try {
                // var__stampa_flagi is set to "1" only in salvadoc's progressive-number branch and
                // back to "0" each time the form is shown, so without a numbered save the form
                // closes without asking.
                if (this.LCompareEqual(var__stampa_flagi, "1")) {
                    path1 = ((int)System.Windows.Forms.MessageBox.Show("Uscendo ora non sara piu possibile ristampare questo file !!  Uscire ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    System.Windows.Forms.Application.DoEvents();
                    // The dialog result is compared as its integer text, and 7 is DialogResult.No;
                    // answering No keeps the form open and leaves the order data as it was.
                    if (this.LCompareEqual(path1, "7")) {
                        return "";
                    }

                    // AcceptChanges after Clear commits the removal, so the table is left with no
                    // rows and no pending changes before the header fields are blanked.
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
                    System.Windows.Forms.Application.DoEvents();
                }

                // The port is stopped before the form closes; stop_click returns at once if the
                // port was never opened.
                __stampa_stop_click();
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                __stampa_stampaform.close();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__stampa_uscita_click");
                return "";
            }
        }

        /// <summary>
        /// Prints the order at 40 columns. It runs once for each selected copy and finishes with
        /// __stampa_salvadoc. A failure during printing is turned into a re-call of this same
        /// method, which shows a communication error and resets the connection.
        /// </summary>
        private string __stampa_stampa40() {
            string caption = "";
            string row = "";
            string copy = "";
            string amount = "";
            string line = "";
            string answer = "";
            string description = "";
            string quantity = "";
            string newline = "";
            string separator = "";
            string price = "";
            string label = "";
            string header = "";
            string barcode = "";
            string counter = "";
            int resumeLevel = 0;
            double dashLimit;
            double dashState;
            double copyLimit;
            double copyState;
            double rowLimit;
            double rowState;
            double feedLimit;
            double feedState;
            try {
                // A value above zero means the catch block below has re-entered this method after
                // a failure: the saved locals are read back from localVars in the reverse of the
                // order in which they were stored.
                if (err__stampa_stampa40 > 0) {
                    counter = localVars[14];
                    barcode = localVars[13];
                    header = localVars[12];
                    label = localVars[11];
                    newline = localVars[10];
                    price = localVars[9];
                    separator = localVars[8];
                    quantity = localVars[7];
                    description = localVars[6];
                    answer = localVars[5];
                    line = localVars[4];
                    row = localVars[3];
                    copy = localVars[2];
                    caption = localVars[1];
                    amount = localVars[0];
                    // Only resumeLevel value 1 is ever saved, so any failure during printing ends here
                    // with the port closed and the status shown in red.
                    if (err__stampa_stampa40 == 1) {
                        err__stampa_stampa40 = 0;
                        System.Windows.Forms.MessageBox.Show("Errore di comunicazione", "ordini", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        System.Windows.Forms.Application.DoEvents();
                        if (__stampa_serial.PortOpen.ToString(cul).ToLower(cul) == "true") {
                            __stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
                        }

                        __stampa_label2.Text = "Disconnesso";
                        __stampa_label2.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
                        System.Windows.Forms.Application.DoEvents();
                        return "";
                    }
                }

                // The file name is built from the path prefix, document type, document number and
                // order number, e.g. type "FT", number "42" and order "ORD7" give
                // "FT-42-ORD7.txt"; salvadoc writes to the same name, so its existence means the
                // document was already printed.
                if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_pathfile + __stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
                    answer = ((int)System.Windows.Forms.MessageBox.Show("Il file e' gia stato stampato, continuare ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    System.Windows.Forms.Application.DoEvents();
                    if (this.LCompareEqual(answer, "7")) {
                        return "";
                    }
                }

                // From here on any exception takes the resume path in the catch block. Earlier
                // failures, such as a document type with no selection, go straight to ShowError.
                resumeLevel = 1;
                newline = '\r'.ToString(cul) + '\n'.ToString(cul);
                counter = "1";
                // The loop runs counter from 1 to 42 inclusive, so the separator is 42 dashes
                // long.
                dashLimit = 42;
                dashState = double.Parse(counter, cul);
                while (dashState <= dashLimit) {
                    separator = separator + "-";
                    counter = (dashState = dashState + 1).ToString(cul);
                }

                copy = "1";
                // The copies combo holds "1" to "8". With "3" selected the loop runs for copies 1,
                // 2 and 3.
                copyLimit = double.Parse(__stampa_copie.Items[__stampa_copie.SelectedIndex].ToString(), cul);
                copyState = double.Parse(copy, cul);
                while (copyState <= copyLimit) {
                    // From the second copy onwards the user is asked to align the paper, and
                    // answering No (7) stops without printing that copy or saving the file.
                    if ((copy == "" ? 0 : double.Parse(copy, cul)) > 1) {
                        answer = ((int)System.Windows.Forms.MessageBox.Show("Allineare carta per copia successiva", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                        System.Windows.Forms.Application.DoEvents();
                        if (this.LCompareEqual(answer, "7")) {
                            return "";
                        }
                    }

                    // The same control sequence is sent at the start of every copy, before any
                    // text.
                    __stampa_serial.Output('\u001B'.ToString(cul) + "M" + '\u0001'.ToString(cul));
                    // The company name goes through Other.SubString with length 30 before the VAT
                    // number is added on the same line.
                    header = this.Other.SubString(var__main_azraso, 0, 30);
                    header = header + " " + var__main_azpiva;
                    __stampa_serial.Output(header + newline);
                    // __stampa_pausa sleeps for the selected interval after each write, so one
                    // line is output per pause.
                    __stampa_pausa();
                    __stampa_serial.Output(var__main_azindi + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(var__main_azcit + "  " + var__main_azprov + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(separator + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + " N. " + __stampa_ndoc.Text + "  ");
                    __stampa_pausa();
                    // Day and month are written with no zero padding, separated by slashes,
                    // followed by the full year.
                    __stampa_serial.Output("Del " + System.DateTime.Now.Day.ToString(cul) + "/" + System.DateTime.Now.Month.ToString(cul) + "/" + System.DateTime.Now.Year.ToString(cul) + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(separator + newline);
                    __stampa_pausa();
                    header = this.Other.SubString(__stampa_cocli.Text, 0, 30);
                    header = header + " " + __stampa_piva.Text;
                    __stampa_serial.Output(header + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_rasoc.Text + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_indir.Text + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_citta.Text + "  " + __stampa_prov.Text + newline);
                    __stampa_pausa();
                    __stampa_serial.Output(separator + newline);
                    __stampa_pausa();
                    row = "0";
                    // Rows are indexed through DefaultView, and an empty view gives a limit of -1,
                    // so no item lines are printed.
                    rowLimit = __modif_table2.dataTable.DefaultView.Count - 1;
                    rowState = double.Parse(row, cul);
                    while (rowState <= rowLimit) {
                        // Each column goes through Other.SubString with its own length (barcode
                        // 13, description 8, quantity and price 9). GetCell is given the loop
                        // index converted back from the row string.
                        barcode = this.Other.SubString((string)__modif_table2.GetCell("Barcode", (int)(row == "" ? 0 : double.Parse(row, cul)), true), 0, 13);
                        description = this.Other.SubString((string)__modif_table2.GetCell("Descrizione", (int)(row == "" ? 0 : double.Parse(row, cul)), true), 0, 8);
                        quantity = this.Other.SubString((string)__modif_table2.GetCell("Qta", (int)(row == "" ? 0 : double.Parse(row, cul)), true), 0, 9);
                        price = this.Other.SubString((string)__modif_table2.GetCell("Prezzo", (int)(row == "" ? 0 : double.Parse(row, cul)), true), 0, 9);
                        // With descriptions on, the line carries barcode, description, quantity
                        // and price. Otherwise only the barcode and quantity are printed.
                        if (this.LCompareEqual(var__main_showdesc, "true")) {
                            line = barcode + " " + description + " " + quantity + " " + price;
                        }
                        else {
                            line = barcode + "          " + quantity;
                        }

                        __stampa_serial.Output(line + newline);
                        __stampa_pausa();
                        row = (rowState = rowState + 1).ToString(cul);
                    }

                    __stampa_serial.Output(separator + newline);
                    __stampa_pausa();
                    // The totals captions use length 23 and the values length 9, to line up under
                    // the item columns.
                    caption = this.Other.SubString("                  P.zi ", 0, 23);
                    quantity = this.Other.SubString(__stampa_totpezzi.Text, 0, 9);
                    __stampa_serial.Output(caption + quantity + newline);
                    __stampa_pausa();
                    // Net amount, VAT and gross total are printed only when descriptions are on;
                    // the piece count above is always printed.
                    if (this.LCompareEqual(var__main_showdesc, "true")) {
                        label = this.Other.SubString("               Imp Eur ", 0, 23);
                        amount = this.Other.SubString(__stampa_totordine.Text, 0, 9);
                        __stampa_serial.Output(label + amount + newline);
                        caption = this.Other.SubString("               IVA Eur ", 0, 23);
                        quantity = this.Other.SubString(__stampa_totiva.Text, 0, 9);
                        __stampa_serial.Output(caption + quantity + newline + newline);
                        __stampa_pausa();
                        label = this.Other.SubString("               Tot Eur ", 0, 23);
                        amount = this.Other.SubString(__stampa_totlord.Text, 0, 9);
                        __stampa_serial.Output(label + amount + newline);
                    }

                    __stampa_pausa();
                    counter = "1";
                    feedLimit = 3;
                    feedState = double.Parse(counter, cul);
                    // Three empty lines (counter 1 to 3) are fed after each copy.
                    while (feedState <= feedLimit) {
                        __stampa_serial.Output(newline);
                        __stampa_pausa();
                        counter = (feedState = feedState + 1).ToString(cul);
                    }

                    copy = (copyState = copyState + 1).ToString(cul);
                }

                // The file is saved only after all copies are printed, so cancelling at an
                // alignment prompt leaves no file and does not advance the progressive number.
                __stampa_salvadoc();
                return "";
            }

            catch (System.Exception ee) {
                // resumeLevel is 0 until printing starts, so only failures after that point
                // re-enter the method.
                if (resumeLevel > 0) {
                    lastError = ee;
                    err__stampa_stampa40 = resumeLevel;
                    // Array order must match the restore block at the top: index 0 is amount, 1
                    // caption, 2 copy and so on.
                    localVars = new string [15] {amount, caption, copy, row, line, answer, description, quantity, separator, price, newline, label, header, barcode, counter};
                    // The re-entered call finds err__stampa_stampa40 equal to 1, shows "Errore di
                    // comunicazione", closes the port and returns, and that return value is passed
                    // back from here.
                    return __stampa_stampa40();
                }

                ShowError(ee, "__stampa_stampa40");
                return "";
            }
        }

        /// <summary>
        /// Empty click handler: the chosen width is read from __stampa_col60.Checked only when
        /// printing starts.
        /// </summary>
        private string __stampa_col60_click()
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampa_col60_click");
            }
            return "";
        }

/// <summary>
/// Waits between serial writes for the number of milliseconds selected in the pause combo.
/// </summary>
private string __stampa_pausa() {try {
// The combo holds 100 to 1500 in steps of 100 and show selects index 11, i.e. 1200 ms. A bad
// selection is caught here and reported, and the print carries on without the pause.
Thread.Sleep((int)double.Parse(__stampa_interpause.Items[__stampa_interpause.SelectedIndex].ToString(),cul));
return "";
} catch(Exception e){ShowError(e,"__stampa_pausa");return "";
}}

/// <summary>
/// Writes the printed document to a UTF-8 text file in 60-column layout whatever width was printed.
/// When progressive numbering is on and the number was not changed by hand, it also stores the new
/// number and renames the source order file.
/// </summary>
string __stampa_salvadoc()
{
string amount = "";
string caption = "";
string header = "";
string row = "";
string line = "";
string description = "";
string quantity = "";
string separator = "";
string price = "";
string label = "";
string barcode = "";
string counter = "";
double dashLimit,dashState,rowLimit,rowState;
try {
	// The stream is stored in htStreams under "_stampa_c1", the same key reused for progres.ini,
	// so each stream must be closed and removed before the next Add with that key.
	htStreams.Add("_stampa_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt"),false,System.Text.Encoding.UTF8));
	counter = "1";
	// Sixty dashes, the same separator width as the 60-column print.
	dashLimit = 60;
	dashState = double.Parse(counter,cul);
	while (dashState<=dashLimit) {
		separator = separator + "-";
		counter=(dashState=dashState+1).ToString(cul);
	}
	// The header uses length 48 for the company and customer lines, as in stampa60.
	header = Other.SubString(var__main_azraso,0,48);
	header = header + " " + var__main_azpiva;
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(header);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__main_azindi);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__main_azcit + "  " + var__main_azprov);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(separator);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString() + " N. " + __stampa_ndoc.Text + "  Del "+System.DateTime.Now.Day.ToString(cul)+"/"+System.DateTime.Now.Month.ToString(cul)+"/"+System.DateTime.Now.Year.ToString(cul));
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(separator);
	header = Other.SubString(__stampa_cocli.Text,0,48);
	header = header + " " + __stampa_piva.Text;
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(header);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_rasoc.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_indir.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(__stampa_citta.Text + "  " + __stampa_prov.Text);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(separator);
	row = "0";
	// Rows are read through DefaultView, so the file follows the grid's current sort and filter.
	// With an empty view rowLimit is -1 and no item lines are written.
	rowLimit = __modif_table2.dataTable.DefaultView.Count-1;
	rowState = double.Parse(row,cul);
	while (rowState<=rowLimit) {
		barcode = Other.SubString((string)__modif_table2.GetCell("Barcode",(int)(row=="" ? 0d : double.Parse(row,cul)),true),0,13);
		description = Other.SubString((string)__modif_table2.GetCell("Descrizione",(int)(row=="" ? 0d : double.Parse(row,cul)),true),0,15);
		quantity = Other.SubString((string)__modif_table2.GetCell("Qta",(int)(row=="" ? 0d : double.Parse(row,cul)),true),0,9);
		price = Other.SubString((string)__modif_table2.GetCell("Prezzo",(int)(row=="" ? 0d : double.Parse(row,cul)),true),0,9);
		// The file adds the Totale column to each item line when descriptions are on. The
		// 40-column print does not include it.
		amount = Other.SubString((string)__modif_table2.GetCell("Totale",(int)(row=="" ? 0d : double.Parse(row,cul)),true),0,9);
		if (LCompareEqual(var__main_showdesc,"true")) {
			line = barcode + " " + description + " " + quantity + " " + price + " " + amount;
		}
		else {
			line = barcode + "         " + quantity;
		}
		((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(line);
		row=(rowState=rowState+1).ToString(cul);
	}
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(separator);
	// Totals go two to a line: pieces with net amount, then VAT with gross total. The caption
	// lengths 30 and 11 are the same as in stampa60.
	caption = Other.SubString("                        P.zi ",0,30);
	quantity = Other.SubString(__stampa_totpezzi.Text,0,9);
	label = Other.SubString("   Imp Eur ",0,11);
	amount = Other.SubString(__stampa_totordine.Text,0,9);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(caption + quantity + label + amount);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine("");
	caption = Other.SubString("                     IVA Eur ",0,30);
	quantity = Other.SubString(__stampa_totiva.Text,0,9);
	label = Other.SubString("   Tot Eur ",0,11);
	amount = Other.SubString(__stampa_totlord.Text,0,9);
	((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(caption + quantity + label + amount);
	// The document stream is closed and its key removed here, which frees "_stampa_c1" for the
	// progres.ini write below.
	if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
	// The counter is advanced only when numbering is on and the document number still matches
	// var__stampa_nprogressivo, so a number typed in by hand does not move the counter.
	if (LCompareEqual(var__main_nupro,"true") && RCompareEqual(__stampa_ndoc.Text,var__stampa_nprogressivo)) {
		// progres.ini is overwritten with the number just used; the next show reads it and adds 1,
		// e.g. "42" here gives 43 next time.
		htStreams.Add("_stampa_c1",new CStreamWriter(System.IO.Path.Combine(b4pdir,"progres.ini"),false,System.Text.Encoding.UTF8));
		((System.IO.StreamWriter)htStreams["_stampa_c1"]).WriteLine(var__stampa_nprogressivo);
		if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
		// If the source order file exists it is copied to a name with the document number and type
		// added, e.g. "ORD7.42.FT", and the original is then deleted.
		if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text)).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
			System.IO.File.Copy(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text),System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text + "." + __stampa_ndoc.Text + "." + __stampa_tipdoc.Items[__stampa_tipdoc.SelectedIndex].ToString()),true);
			System.IO.File.Delete(System.IO.Path.Combine(b4pdir,var__main_pathfile + __stampa_nordine.Text));
		}
		// Marks the document as saved and numbered, so the exit handler asks for confirmation and
		// clears the order.
		var__stampa_flagi = "1";
	}
	return "";
}
catch (Exception gvVar1) {
// On failure any stream still held under "_stampa_c1" is closed and removed, so a later Add with
// that key can succeed.
if (htStreams.Contains("_stampa_c1")) { ((IStream)htStreams["_stampa_c1"]).Close(); htStreams.Remove("_stampa_c1"); System.GC.Collect();}
ShowError(gvVar1,"__stampa_salvadoc");
return "";
}
}

/// <summary>
/// Prepares the print form each time it opens: fills the combos, copies the order data, computes
/// VAT and the gross total, replaces the serial object, and reads or creates the progressive
/// number.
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
	// Adds ports "1" to "16". The item at the selected index is the port number passed to Serial,
	// since Serial receives the index plus one.
	while (e<=d) {
		__stampa_seriale.Items.Add(c);
		c=(e=e+1).ToString(cul);
	}
	// var__main_portacom is used as a zero-based index: "2" selects the item "3", and port 3 is
	// opened later. An empty value selects port 1.
	__stampa_seriale.SelectedIndex = (int)(var__main_portacom=="" ? 0d : double.Parse(var__main_portacom,cul));
	c = "1";
	g = 15;
	i = double.Parse(c,cul);
	while (i<=g) {
		// Each item is the counter times 100, giving "100" to "1500".
		__stampa_interpause.Items.Add(((c=="" ? 0d : double.Parse(c,cul))*100).ToString(cul));
		c=(i=i+1).ToString(cul);
	}
	// Index 11 selects "1200" as the default pause.
	__stampa_interpause.SelectedIndex = 11;
	c = "1";
	m = 8;
	n = double.Parse(c,cul);
	// Copies from "1" to "8", with one copy selected by default.
	while (n<=m) {
		__stampa_copie.Items.Add(c);
		c=(n=n+1).ToString(cul);
	}
	__stampa_copie.SelectedIndex = 0;
	// The two column check boxes are always set as opposites, taken from var__main_colonne, which
	// must parse as a boolean.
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
	// The selection follows var__main_tido. If it matches none of the five codes nothing is
	// selected, and building the file name when printing then fails.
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
	// The format string is "n2", which does not start with "d", so the double branch is used: VAT
	// is total times var__main_perciva / 100 with two decimals in culture cul, e.g. 100 and 22
	// give 22.00.
	__stampa_totiva.Text = (a.StartsWith("d") ? ((int)(double.Parse(__stampa_totordine.Text,cul)*(var__main_perciva=="" ? 0d : double.Parse(var__main_perciva,cul))/100)).ToString(a,cul) : (double.Parse(__stampa_totordine.Text,cul)*(var__main_perciva=="" ? 0d : double.Parse(var__main_perciva,cul))/100).ToString(a,cul));
	b = "N2".ToLower(cul);
	// The gross total parses the VAT text back and adds it to the net, e.g. 100 + 22.00 gives
	// 122.00.
	__stampa_totlord.Text = (b.StartsWith("d") ? ((int)(double.Parse(__stampa_totordine.Text,cul)+double.Parse(__stampa_totiva.Text,cul))).ToString(b,cul) : (double.Parse(__stampa_totordine.Text,cul)+double.Parse(__stampa_totiva.Text,cul)).ToString(b,cul));
	// An earlier port still open is stopped before its object is replaced.
	if (htControls["__stampa_serial"]!=null) __stampa_stop_click();
	// The old object's name mapping is removed before the new Serial object is registered under
	// the same name.
	if (htControls["__stampa_serial"]!=null) CEnhancedObject.htShemotAzamim.Remove(htControls["__stampa_serial"]);
	// A new Serial object is built for the selected port at 9600 baud, no parity, 8 data bits and
	// 1 stop bit. Connetti opens it later.
	__stampa_serial = new Serial.Serial(__stampa_seriale.SelectedIndex+1,9600,"N",8,1f);
	htControls["__stampa_serial"]=__stampa_serial;
	CEnhancedObject.htShemotAzamim[__stampa_serial]= "__stampa_serial";
	// Resets the saved flag for this document, so the exit handler closes without asking until
	// salvadoc sets it again.
	var__stampa_flagi = "0";
	if (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)=="true") {
		__stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
	}
	// With numbering on, the document number comes from progres.ini. With it off, ndoc stays empty
	// for the user to fill in.
	if (LCompareEqual(var__main_nupro,"true")) {
		// When progres.ini is missing it is created holding "0" and the form returns with number
		// 1, so the first save writes 1 and the next show gives 2.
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
		// Only the first line is read and parsed with culture cul; a value of "41" gives the next
		// number "42".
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

		/// <summary>
		/// Prints the order at 60 columns, like stampa40 but with wider header fields, a Totale
		/// column and totals two to a line. On re-entry after a failure it skips printing through
		/// the resumeError flag.
		/// </summary>
		string __stampa_stampa60 ()
		{
			string amount = "";
			string caption = "";
			string copy = "";
			string row = "";
			string line = "";
			string answer = "";
			string description = "";
			string quantity = "";
			string separator = "";
			string price = "";
			string newline = "";
			string label = "";
			string header = "";
			string barcode = "";
			string counter = "";
			int resumeLevel = 0;
			double dashLimit;
			double dashState;
			double copyLimit;
			double copyState;
			double rowLimit;
			double rowState;
			double feedLimit;
			double feedState;
			try
			{
				// resumeError is true only on the re-entered call after a failure; it skips the
				// whole print block and runs the communication-error code at the end.
				bool resumeError = false;
				if (err__stampa_stampa60 > 0)
				{
					counter = localVars[14];
					barcode = localVars[13];
					header = localVars[12];
					label = localVars[11];
					newline = localVars[10];
					price = localVars[9];
					separator = localVars[8];
					quantity = localVars[7];
					description = localVars[6];
					answer = localVars[5];
					line = localVars[4];
					row = localVars[3];
					copy = localVars[2];
					caption = localVars[1];
					amount = localVars[0];
					if (err__stampa_stampa60 == 1)
					{
						err__stampa_stampa60 = 0;
						resumeError = true;
					}
				}
				// Any exception inside this block after resumeLevel is set goes to the catch,
				// which re-enters the method once with the flag set.
				if (!resumeError)
				{
					if (File.Exists (System.IO.Path.Combine (b4pdir, var__main_pathfile + __stampa_tipdoc.Items [__stampa_tipdoc.SelectedIndex].ToString () + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt")).ToString (cul).ToLower (cul).ToLower (cul) == "true")
					{
						answer = ((int) System.Windows.Forms.MessageBox.Show ("Il file e' gia stato stampato, continuare ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString (cul);
						System.Windows.Forms.Application.DoEvents ();
						if (LCompareEqual (answer, "7"))
						{
							return "";
						}
					}
					System.Windows.Forms.Application.DoEvents ();
					resumeLevel = 1;
					newline = '\r'.ToString (cul) + '\n'.ToString (cul);
					counter = "1";
					// Separator of 60 dashes (counter 1 to 60).
					dashLimit = 60.0;
					dashState = Double.Parse (counter, cul);
					while (dashState <= dashLimit)
					{
						separator += "-";
						counter = (dashState = (dashState + 1.0)).ToString (cul);
					}
					copy = "1";
					copyLimit = Double.Parse (__stampa_copie.Items [__stampa_copie.SelectedIndex].ToString (), cul);
					copyState = Double.Parse (copy, cul);
					while (copyState <= copyLimit)
					{
						if ((copy == "" ? 0 : Double.Parse (copy, cul)) > 1)
						{
							answer = ((int) System.Windows.Forms.MessageBox.Show ("Allineare carta per copia successiva", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString (cul);
							System.Windows.Forms.Application.DoEvents ();
							if (LCompareEqual (answer, "7"))
							{
								return "";
							}
						}
						__stampa_serial.Output ('\u001B'.ToString (cul) + "M" + '\u0001'.ToString (cul));
						// Company and customer names use length 48 here, against 30 at 40 columns.
						header = Other.SubString (var__main_azraso, 0, 48);
						header = header + " " + var__main_azpiva;
						__stampa_serial.Output (header + newline);
						__stampa_pausa ();
						__stampa_serial.Output (var__main_azindi + newline);
						__stampa_pausa ();
						__stampa_serial.Output (var__main_azcit + "  " + var__main_azprov + newline);
						__stampa_pausa ();
						__stampa_serial.Output (separator + newline);
						__stampa_pausa ();
						__stampa_serial.Output (__stampa_tipdoc.Items [__stampa_tipdoc.SelectedIndex].ToString () + " N. " + __stampa_ndoc.Text + "  ");
						__stampa_pausa ();
						__stampa_serial.Output ("Del " + System.DateTime.Now.Day.ToString (cul) + "/" + System.DateTime.Now.Month.ToString (cul) + "/" + System.DateTime.Now.Year.ToString (cul) + newline);
						__stampa_pausa ();
						__stampa_serial.Output (separator + newline);
						__stampa_pausa ();
						header = Other.SubString (__stampa_cocli.Text, 0, 48);
						header = header + " " + __stampa_piva.Text;
						__stampa_serial.Output (header + newline);
						__stampa_pausa ();
						__stampa_serial.Output (__stampa_rasoc.Text + newline);
						__stampa_pausa ();
						__stampa_serial.Output (__stampa_indir.Text + newline);
						__stampa_pausa ();
						__stampa_serial.Output (__stampa_citta.Text + "  " + __stampa_prov.Text + newline);
						__stampa_pausa ();
						__stampa_serial.Output (separator + newline);
						__stampa_pausa ();
						row = "0";
						// Same row walk as stampa40 over DefaultView, with description length 15
						// and the Totale column added.
						rowLimit = __modif_table2.dataTable.DefaultView.Count - 1;
						rowState = Double.Parse (row, cul);
						while (rowState <= rowLimit)
						{
							barcode = Other.SubString ((string) (__modif_table2.GetCell ("Barcode", (int) ((row == "") ? 0 : Double.Parse (row, cul)), true)), 0, 13);
							description = Other.SubString ((string) (__modif_table2.GetCell ("Descrizione", (int) ((row == "") ? 0 : Double.Parse (row, cul)), true)), 0, 15);
							quantity = Other.SubString ((string) (__modif_table2.GetCell ("Qta", (int) ((row == "") ? 0 : Double.Parse (row, cul)), true)), 0, 9);
							price = Other.SubString ((string) (__modif_table2.GetCell ("Prezzo", (int) ((row == "") ? 0 : Double.Parse (row, cul)), true)), 0, 9);
							amount = Other.SubString ((string) (__modif_table2.GetCell ("Totale", (int) ((row == "") ? 0 : Double.Parse (row, cul)), true)), 0, 9);
							if (LCompareEqual (var__main_showdesc, "true"))
							{
								line = barcode + " " + description + " " + quantity + " " + price + " " + amount;
							}
							else
							{
								// Without descriptions the barcode and quantity are separated by a
								// wider gap than in the 40-column layout.
								line = barcode + "                 " + quantity;
							}
							__stampa_serial.Output (line + newline);
							__stampa_pausa ();
							row = (rowState = (rowState + 1.0)).ToString (cul);
						}
						__stampa_serial.Output (separator + newline);
						__stampa_pausa ();
						// With descriptions on, the two totals lines are separated by one extra
						// blank line. Otherwise only the piece count is printed.
						if (LCompareEqual (var__main_showdesc, "true"))
						{
							caption = Other.SubString ("                        P.zi ", 0, 30);
							quantity = Other.SubString (__stampa_totpezzi.Text, 0, 9);
							label = Other.SubString ("   Imp Eur ", 0, 11);
							amount = Other.SubString (__stampa_totordine.Text, 0, 9);
							__stampa_serial.Output (caption + quantity + label + amount + newline + newline);
							__stampa_pausa ();
							caption = Other.SubString ("                     IVA Eur ", 0, 30);
							quantity = Other.SubString (__stampa_totiva.Text, 0, 9);
							label = Other.SubString ("   Tot Eur ", 0, 11);
							amount = Other.SubString (__stampa_totlord.Text, 0, 9);
							__stampa_serial.Output (caption + quantity + label + amount + newline);
						}
						else
						{
							caption = Other.SubString ("                        P.zi ", 0, 30);
							quantity = Other.SubString (__stampa_totpezzi.Text, 0, 9);
							__stampa_serial.Output (caption + quantity + newline);
						}
						counter = "1";
						feedLimit = 3.0;
						feedState = Double.Parse (counter, cul);
						while (feedState <= feedLimit)
						{
							__stampa_serial.Output (newline);
							__stampa_pausa ();
							counter = (feedState = (feedState + 1.0)).ToString (cul);
						}
						copy = (copyState = (copyState + 1.0)).ToString (cul);
					}
					__stampa_salvadoc ();
					return "";
				}
				// Reached only on the re-entered call: after the message the port is closed if
				// still open and the label turns red.
				System.Windows.Forms.MessageBox.Show ("Errore di comunicazione", "ordini", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				System.Windows.Forms.Application.DoEvents ();
				if (__stampa_serial.PortOpen.ToString (cul).ToLower (cul) == "true")
				{
					__stampa_serial.PortOpen = Boolean.Parse ("false".ToLower (cul));
				}
				__stampa_label2.Text = "Disconnesso";
				__stampa_label2.BackColor = Color.FromArgb (255, 0, 0);
				System.Windows.Forms.Application.DoEvents ();
				return "";
			} catch (Exception e)
				{
					// The locals are saved in the same order the restore block reads them: index 0
					// amount, 1 caption, through 14 counter.
					if (resumeLevel > 0)
					{
						lastError = e;
						err__stampa_stampa60 = resumeLevel;
						localVars = new string[] {amount,caption,copy,row,line,answer,description,quantity,separator,price,newline,label,header,barcode,counter};
						return __stampa_stampa60();
					}
					ShowError (e, "__stampa_stampa60");
					return "";
				}
		}

		/// <summary>
		/// Empty click handler; the 40-column layout is used whenever __stampa_col60 is unchecked.
		/// </summary>
		string __stampa_col40_click ()
		{
			try
			{
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__stampa_col40_click");
					return "";
				}
		}

    	/// <summary>
    	/// Opens the serial port on the selected COM number, plays a sound and shows a green
    	/// status. A failure re-enters the method once to show "Impossibile connettersi".
    	/// </summary>
    	string __stampa_connetti_click(){
    		int err = 0;
    		try{
    			// err__stampa_connetti_click is 1 only on the re-entered call: it is reset, the
    			// message is shown, and any half-opened port is closed.
    			if( err__stampa_connetti_click > 0){
    				if( err__stampa_connetti_click == 1){
    					err__stampa_connetti_click = 0;
    					MessageBox.Show("Impossibile connettersi","ordini", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
    					Application.DoEvents();
    					if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "true"){
    						__stampa_serial.PortOpen = bool.Parse("false".ToLower(cul));
    					}
    					return "";
    				}
    				
    			}
    			// err is set before any port work, so every exception after this point takes the
    			// re-entry path rather than ShowError.
    			err = 1;
    			if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "true"){
    				return "";
    			}
    			// The label text includes three leading spaces and must match exactly to count as
    			// connected.
    			if( (__stampa_label2.Text) == "   Connesso"){
    				return "";
    			}
    			// A new Serial object replaces the one from show, so it is built for the port
    			// selected at the time the user connects.
    			if( htControls["__stampa_serial"] != null){
    				CEnhancedObject.htShemotAzamim.Remove(htControls["__stampa_serial"]);
    			}
    			__stampa_serial = new Serial.Serial(__stampa_seriale.SelectedIndex + 1,9600,"N",8,1);
    			htControls["__stampa_serial"] = __stampa_serial;
    			CEnhancedObject.htShemotAzamim[__stampa_serial] = "__stampa_serial";
    			// A timeout of 19000 is set on the port before it is opened.
    			__stampa_serial.Timeout = 19000;
    			__stampa_serial.PortOpen = bool.Parse("true".ToLower(cul));
    			Other.Sound(System.IO.Path.Combine(b4pdir, "\\windows\\infbeg.wav"));
    			__stampa_label2.Text = "   Connesso";
    			__stampa_label2.BackColor = Color.FromArgb(0,255,0);
    			Application.DoEvents();
    			return "";
    		}
    		catch(Exception __error){ 
    			// localVars is emptied because this method has no locals to restore. Unlike the
    			// print methods, it ignores the re-entered call's result and returns an empty
    			// string itself.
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
    	/// Enables the input panel while the document-number field has focus; lostfocus disables it
    	/// again.
    	/// </summary>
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

    	/// <summary>
    	/// Starts printing only when the port is open, choosing the layout from the column check
    	/// box.
    	/// </summary>
    	string __stampa_stampa_click(){
    		try{
    			// With the port closed the click does nothing and shows no message, so connetti
    			// must have succeeded first.
    			if( (__stampa_serial.PortOpen.ToString(cul).ToLower(cul)) == "false"){
    				return "";
    			}
    			// Checked selects the 60-column layout. Unchecked, including the case where col40
    			// is chosen, selects 40 columns.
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
    	/// Disables the input panel when the document-number field loses focus. Exit also turns it
    	/// off when the form closes.
    	/// </summary>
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
  }
}
