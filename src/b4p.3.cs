namespace Telnorel {
    public partial class b4p {
        private string __modif_okapri_click() {
            string path1 = "";
            string path2 = "";
            try {
                // An empty file name leaves the form untouched.
                if (__modif_nomefile.Text == "") {
                    return "";
                }

                // Returns with a message when the file is absent, before anything on the form is
                // cleared.
                if ((!(System.IO.File.Exists(System.IO.Path.Combine(b4pdir, __modif_nomefile.Text)).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
                    System.Windows.Forms.MessageBox.Show("File mancante", "", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
                    return "";
                }

                // Clears the previous order first so rows and header fields from another file
                // never mix with the one being loaded.
                __modif_cancellaform();
                // Columns are created only once; later loads reuse them, and LoadCSV expects this
                // six-column layout.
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
                    // Loads by the name as typed, while the existence check above combines it with
                    // b4pdir; a relative name is assumed to resolve to the same place.
                    __modif_table2.LoadCSV(__modif_nomefile.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)), bool.Parse("false".ToLower(cul)));
                    path1 = __modif_nomefile.Text;
                    var__modif_words = path1.Split("\\".ToCharArray());
                    // The order name is the text after the last backslash, so a full path typed by
                    // the user gives a bare file name; a name with no backslash is kept whole.
                    string lastPart = ((string[])var__modif_words)[(int)(((System.Array)var__modif_words).GetLength(0) - 1)];
                    path2 = lastPart; __modif_nordine.Text = lastPart == null ? "" : path2;
                    // The header row stores customer code, name, address, city, province and tax
                    // number in the Barcode, Descrizione, Qta, Prezzo, Totale and Note columns, in
                    // that order; saving in __modif_ricalcola writes them back in the same order.
                    __modif_cocli.Text = (string)__modif_table2.GetCell("Barcode", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    __modif_rasoc.Text = (string)__modif_table2.GetCell("Descrizione", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    __modif_indir.Text = (string)__modif_table2.GetCell("Qta", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    __modif_citta.Text = (string)__modif_table2.GetCell("Prezzo", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    __modif_prov.Text = (string)__modif_table2.GetCell("Totale", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    __modif_piva.Text = (string)__modif_table2.GetCell("Note", (int)(__modif_table2.dataTable.DefaultView.Count - 1), true);
                    // The loaded file's last row carries the customer header fields, not an item;
                    // it is copied into the text boxes above and removed here so totals and grid
                    // rows cover items only.
                    __modif_table2.dataTable.DefaultView[(int)(__modif_table2.dataTable.DefaultView.Count - 1)].Delete();
                    __modif_table2.dataTable.AcceptChanges();
                    System.Windows.Forms.Application.DoEvents();
                    __modif_ricalcola();
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__modif_okapri_click");
                return "";
            }
        }

        private string __manut_chiudivisual_click() {
            try {
                __manut_table1.dataTable.Clear();
                __manut_table1.dataTable.AcceptChanges();
                __manut_panel1.Visible = bool.Parse("false".ToLower(cul));
                System.Windows.Forms.Application.DoEvents();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__manut_chiudivisual_click");
                return "";
            }
        }

        private string __modif_anagform_show() {
            try {
                // Opens the order form on "dati.txt" each time, so the form always starts with
                // that file loaded when it exists.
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

        private string __articoli_filtra_click() {
            string path1 = "";
            double dl0;
            double dl1;
            try {
                // Nothing to filter only when the table has neither rows nor columns; a table with
                // columns but no rows still opens the filter panel.
                if (__articoli_table1.dataTable.DefaultView.Count.ToString(cul) == "0") {
                    if (__articoli_table1.dataTable.Columns.Count.ToString(cul) == "0") {
                        return "";
                    }
                }

                __articoli_table1.Height = (int)(105 * fixY);
                __articoli_txtfilter.Text = "";
                __articoli_pnlfilter.Visible = bool.Parse("true".ToLower(cul));
                __articoli_panel3.Visible = bool.Parse("false".ToLower(cul));
                __articoli_panel2.Visible = bool.Parse("false".ToLower(cul));
                __articoli_cmbcolumns.Items.Clear();
                path1 = "0";
                // Fills the column combo with every column's mapping name, index 0 to Count-1, so
                // SelectedIndex 0 below is valid whenever at least one column exists.
                dl0 = __articoli_table1.dataTable.Columns.Count - 1;
                dl1 = double.Parse(path1, cul);
                while (dl1 <= dl0) {
                    __articoli_cmbcolumns.Items.Add(__articoli_table1.TableStyles[0].GridColumnStyles[(int)(path1 == "" ? 0 : double.Parse(path1, cul))].MappingName);
                    double m = dl1 = dl1 + 1;
                    path1 = m.ToString(cul);
                }

                __articoli_cmbcolumns.SelectedIndex = 0;
                __articoli_txtfilter.Focus();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__articoli_filtra_click");
                return "";
            }
        }

        private string __acqui_esci_click() {
            string path1 = "";
            try {
                path1 = ((int)System.Windows.Forms.MessageBox.Show("Abbandonare ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                // 7 is the integer value of DialogResult.No; answering No leaves the form open
                // with its data intact.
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
        /// Totals quantity and amount over the visible rows, then saves the file with the header
        /// row appended at the end, the layout __modif_okapri_click expects when reading it back.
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
                while (dl1 <= dl0) {
                    // Only rows where both quantity and total are non-empty are counted; a row
                    // with a quantity but a blank total adds to neither sum.
                    if ((string)__modif_table2.GetCell("qta", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true) != "") {
                        if ((string)__modif_table2.GetCell("totale", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true) != "") {
                            // Reads the unformatted cell values as double; these columns must hold
                            // numeric values in the underlying table or the cast fails and the
                            // error handler reports it.
                            path3 = ((path3 == "" ? 0 : double.Parse(path3, cul)) + (double)__modif_table2.GetCell("totale", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), false)).ToString(cul);
                            path4 = ((path4 == "" ? 0 : double.Parse(path4, cul)) + (double)__modif_table2.GetCell("qta", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), false)).ToString(cul);
                        }
                    }

                    {
                        double q = dl1 = dl1 + 1;
                        path2 = q.ToString(cul);
                    }
                }

                // "n2" always starts with 'n', so the total is formatted as a double with two
                // decimals, for example 1234.5 becomes "1,234.50" under a culture that groups with
                // commas.
                string am = "N2".ToLower(cul);
                path1 = am;
                __modif_totordine.Text = am[0] != 'd' ? (path3 == "" ? 0 : double.Parse(path3, cul)).ToString(path1, cul) : ((int)(path3 == "" ? 0 : double.Parse(path3, cul))).ToString(path1, cul);
                __modif_totpezzi.Text = path4;
                System.Windows.Forms.Application.DoEvents();
                if (__modif_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
                    // The header row is added only for the duration of SaveCSV and removed right
                    // after, so the grid never shows it and the totals computed above are not
                    // affected.
                    __modif_table2.AddRow(new object [] {__modif_cocli.Text, __modif_rasoc.Text, __modif_indir.Text, __modif_citta.Text, __modif_prov.Text, __modif_piva.Text});
                    __modif_table2.SaveCSV(__modif_nomefile.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)));
                    __modif_table2.dataTable.DefaultView[(int)(__modif_table2.dataTable.DefaultView.Count - 1)].Delete();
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

        private string __stampa_uscita_click() {
            string path1 = "";
            try {
                // A flag of "1" marks a document held for reprinting; the confirm and clearing of
                // the order form happen only then, otherwise the form just closes.
                if (this.LCompareEqual(var__stampa_flagi, "1")) {
                    path1 = ((int)System.Windows.Forms.MessageBox.Show("Uscendo ora non sara piu possibile ristampare questo file !!  Uscire ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    System.Windows.Forms.Application.DoEvents();
                    if (this.LCompareEqual(path1, "7")) {
                        return "";
                    }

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

        private string __ordine_anagform_show() {
            try {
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

        private string __main_button4_click() {
            try {
                // Removes the old FormLib's name entry before creating a new one so the name table
                // does not keep a stale instance.
                if (htControls["__main_flib"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
                }

                __main_flib = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "articoli.articoform"), this);
                htControls["__main_flib"] = __main_flib;
                CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
                __main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
                // Sets the items file path before showing the form, whose code reads it.
                var__main_fildatab = var__main_pathfile + "Items.txt";
                __articoli_table1.ColumnHeadersVisible = bool.Parse("false".ToLower(cul));
                System.Windows.Forms.Application.DoEvents();
                __articoli_articoform.show();
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__main_button4_click");
                return "";
            }
        }

        private string __acqui_aggiungi_click() {
            string path1 = "";
            try {
                path1 = ((int)System.Windows.Forms.MessageBox.Show("Aggiungere una riga al Database ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                if (this.LCompareEqual(path1, "7")) {
                    return "";
                }

                // Adds an empty row; all cells start blank and are filled by later editing.
                __acqui_table1.AddRow(new object [0]);
                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__acqui_aggiungi_click");
                return "";
            }
        }

        private string __ordine_esci_click() {
            string path1 = "";
            try {
                // Asks to abandon only when nothing has been entered and to conclude when rows
                // exist, so exactly one confirmation is shown.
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
                // Saves only when rows exist, so leaving an empty session never overwrites the
                // file.
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) != "0") {
                    __ordine_table2.SaveCSV(var__main_pathfile + __ordine_nordine.Text, var__main_tise[0], bool.Parse("false".ToLower(cul)));
                }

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

        private string __stampa_stampa40() {
            string path1 = "";
            string path2 = "";
            string path3 = "";
            string path4 = "";
            string path5 = "";
            string path6 = "";
            string path7 = "";
            string path9 = "";
            string path10 = "";
            string path11 = "";
            string path12 = "";
            string path13 = "";
            string path14 = "";
            string path15 = "";
            string path16 = "";
            int label1 = 0;
            double dl0;
            double dl1;
            double dl2;
            double dl3;
            double dl4;
            double dl5;
            double dl6;
            double dl7;
            try {
                // Re-entry after a caught exception: local state is restored from localVars in the
                // exact reverse of the order saved in the catch block, then a communication error
                // is shown and the port is closed.
                if (err__stampa_stampa40 > 0) {
                    path16 = localVars[14];
                    path15 = localVars[13];
                    path14 = localVars[12];
                    path13 = localVars[11];
                    path10 = localVars[10];
                    path12 = localVars[9];
                    path11 = localVars[8];
                    path9 = localVars[7];
                    path7 = localVars[6];
                    path6 = localVars[5];
                    path5 = localVars[4];
                    path2 = localVars[3];
                    path3 = localVars[2];
                    path1 = localVars[1];
                    path4 = localVars[0];
                    // Only label1 value 1 is ever saved, so any failure during printing ends here
                    // with the port closed and the status shown in red.
                    if (err__stampa_stampa40 == 1) {
                        err__stampa_stampa40 = 0;
                        System.Windows.Forms.MessageBox.Show("Errore di comunicazione", "ordini", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1).ToString(cul);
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

                // A file with the same type, number and order name exists once the document has
                // been printed, so the user is asked before printing it again.
                if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir, var__main_pathfile + __stampa_tipdoc.Items[(int)(double)__stampa_tipdoc.SelectedIndex].ToString() + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
                    path6 = ((int)System.Windows.Forms.MessageBox.Show("Il file e' gia stato stampato, continuare ?", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
                    System.Windows.Forms.Application.DoEvents();
                    if (this.LCompareEqual(path6, "7")) {
                        return "";
                    }
                }

                // From here on a failure is handled by the recovery path rather than a plain error
                // message.
                label1 = 1;
                path10 = '\r'.ToString(cul) + '\n'.ToString(cul);
                path16 = "1";
                // Builds a separator of 42 dashes, one per iteration for counts 1 through 42.
                dl0 = 42;
                dl1 = double.Parse(path16, cul);
                while (dl1 <= dl0) {
                    path11 = path11 + "-";
                    double al = dl1 = dl1 + 1;
                    path16 = al.ToString(cul);
                }

                path3 = "1";
                // Number of copies comes from the combo; a selection of "2" runs the body twice,
                // asking to align paper before the second.
                dl2 = double.Parse(__stampa_copie.Items[(int)(double)__stampa_copie.SelectedIndex].ToString(), cul);
                dl3 = double.Parse(path3, cul);
                while (dl3 <= dl2) {
                    int am;
                    if ((path3 == "" ? 0 : double.Parse(path3, cul)) > 1) {
                        am = (int)System.Windows.Forms.MessageBox.Show("Allineare carta per copia successiva", "ordini", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                        path6 = am.ToString(cul);
                        System.Windows.Forms.Application.DoEvents();
                        if (this.LCompareEqual(path6, "7")) {
                            return "";
                        }
                    }

                    // Sends the escape sequence ESC 'M' 0x01 to the printer before each copy's
                    // header.
                    __stampa_serial.Output('\u001B'.ToString(cul) + "M" + '\u0001'.ToString(cul));
                    // Company name is cut to 30 characters so the tax number fits after it on the
                    // same line.
                    path14 = this.Other.SubString(var__main_azraso, 0, 30);
                    path14 = path14 + " " + var__main_azpiva;
                    __stampa_serial.Output(path14 + path10);
                    // A pause follows each line so the serial printer is not sent data faster than
                    // it prints.
                    __stampa_pausa();
                    __stampa_serial.Output(var__main_azindi + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(var__main_azcit + "  " + var__main_azprov + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(path11 + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_tipdoc.Items[(int)(double)__stampa_tipdoc.SelectedIndex].ToString() + " N. " + __stampa_ndoc.Text + "  ");
                    __stampa_pausa();
                    __stampa_serial.Output("Del " + System.DateTime.Now.Day.ToString(cul) + "/" + System.DateTime.Now.Month.ToString(cul) + "/" + System.DateTime.Now.Year.ToString(cul) + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(path11 + path10);
                    __stampa_pausa();
                    path14 = this.Other.SubString(__stampa_cocli.Text, 0, 30);
                    path14 = path14 + " " + __stampa_piva.Text;
                    __stampa_serial.Output(path14 + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_rasoc.Text + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_indir.Text + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(__stampa_citta.Text + "  " + __stampa_prov.Text + path10);
                    __stampa_pausa();
                    __stampa_serial.Output(path11 + path10);
                    __stampa_pausa();
                    path2 = "0";
                    dl4 = __modif_table2.dataTable.DefaultView.Count - 1;
                    dl5 = double.Parse(path2, cul);
                    while (dl5 <= dl4) {
                        // Item fields are cut to 13, 8, 9 and 9 characters; with descriptions
                        // shown that gives lines of at most 42 characters, matching the separator
                        // width.
                        path15 = this.Other.SubString((string)__modif_table2.GetCell("Barcode", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true), 0, 13);
                        path7 = this.Other.SubString((string)__modif_table2.GetCell("Descrizione", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true), 0, 8);
                        path9 = this.Other.SubString((string)__modif_table2.GetCell("Qta", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true), 0, 9);
                        path12 = this.Other.SubString((string)__modif_table2.GetCell("Prezzo", (int)(path2 == "" ? 0 : double.Parse(path2, cul)), true), 0, 9);
                        if (this.LCompareEqual(var__main_showdesc, "true")) {
                            path5 = path15 + " " + path7 + " " + path9 + " " + path12;
                        }
                        else {
                            // Without descriptions only barcode and quantity are printed,
                            // separated by ten spaces.
                            path5 = path15 + "          " + path9;
                        }

                        __stampa_serial.Output(path5 + path10);
                        __stampa_pausa();
                        double ax = dl5 = dl5 + 1;
                        path2 = ax.ToString(cul);
                    }

                    __stampa_serial.Output(path11 + path10);
                    __stampa_pausa();
                    // Total labels are padded to 23 characters so the values line up in the same
                    // column.
                    path1 = this.Other.SubString("                  P.zi ", 0, 23);
                    path9 = this.Other.SubString(__stampa_totpezzi.Text, 0, 9);
                    __stampa_serial.Output(path1 + path9 + path10);
                    __stampa_pausa();
                    if (this.LCompareEqual(var__main_showdesc, "true")) {
                        path13 = this.Other.SubString("               Imp Eur ", 0, 23);
                        path4 = this.Other.SubString(__stampa_totordine.Text, 0, 9);
                        __stampa_serial.Output(path13 + path4 + path10);
                        path1 = this.Other.SubString("               IVA Eur ", 0, 23);
                        path9 = this.Other.SubString(__stampa_totiva.Text, 0, 9);
                        __stampa_serial.Output(path1 + path9 + path10 + path10);
                        __stampa_pausa();
                        path13 = this.Other.SubString("               Tot Eur ", 0, 23);
                        path4 = this.Other.SubString(__stampa_totlord.Text, 0, 9);
                        __stampa_serial.Output(path13 + path4 + path10);
                    }

                    __stampa_pausa();
                    path16 = "1";
                    // Three blank lines after the totals feed the paper out past the tear edge.
                    dl6 = 3;
                    dl7 = double.Parse(path16, cul);
                    while (dl7 <= dl6) {
                        __stampa_serial.Output(path10);
                        __stampa_pausa();
                        double ay = dl7 = dl7 + 1;
                        path16 = ay.ToString(cul);
                    }

                    {
                        double az = dl3 = dl3 + 1;
                        path3 = az.ToString(cul);
                    }
                }

                // The document is saved only after all copies print; an error earlier leaves it
                // unsaved, so the reprint check above does not find it.
                __stampa_salvadoc();
                return "";
            }

            catch (System.Exception ee) {
                if (label1 > 0) {
                    lastError = ee;
                    err__stampa_stampa40 = label1;
                    // Array order must match the restore block at the top: index 0 is path4, 1
                    // path1, 2 path3 and so on.
                    localVars = new string [15] {path4, path1, path3, path2, path5, path6, path7, path9, path11, path12, path10, path13, path14, path15, path16};
                    return __stampa_stampa40();
                }

                ShowError(ee, "__stampa_stampa40");
                return "";
            }
        }

        private string __articoli_txtfilter_gotfocus() {
            try {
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
                // Selects the whole text on focus so typing replaces it; an empty box is left as
                // is.
                if (__articoli_txtchange.Text.Length.ToString(cul) != "0") {
                    __articoli_txtchange.SelectionStart = 0;
                    __articoli_txtchange.SelectionLength = (int)(double)__articoli_txtchange.Text.Length;
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__articoli_txtchange_gotfocus");
                return "";
            }
        }

        private string __manut_ord_click() {
            string path1 = "";
            string path2 = "";
            double dl0;
            double dl1;
            try {
                // Lists the .inv files only when the option is checked; otherwise the current list
                // stays.
                if (__manut_ord.Checked.ToString(cul).ToLower(cul) == "true") {
                    __manut_filelist.Items.Clear();
                    __manut_filearray.Clear();
                    this.Other.FileSearch("__manut_filearray", var__main_pathfile, "*.inv").ToString(cul);
                    path1 = __manut_filearray.Count.ToString(cul);
                    path2 = "0";
                    dl0 = (path1 == "" ? 0 : double.Parse(path1, cul)) - 1;
                    dl1 = double.Parse(path2, cul);
                    // With no files found the bound is -1 and the loop does not run.
                    while (dl1 <= dl0) {
                        __manut_filelist.Items.Add(__manut_filearray[(int)(path2 == "" ? 0 : double.Parse(path2, cul))].ToString());
                        double o = dl1 = dl1 + 1;
                        path2 = o.ToString(cul);
                    }
                }

                // Selects the first file only when one exists, since index 0 on an empty list
                // would throw.
                if (__manut_filelist.Items.Count > 0) {
                    __manut_filelist.SelectedIndex = 0;
                }

                return "";
            }

            catch (System.Exception ee) {
                ShowError(ee, "__manut_ord_click");
                return "";
            }
        }
    }
}
