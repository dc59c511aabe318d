using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Telnorel
{
    public partial class b4p
    {
        private string __manut_ripristina_click()
        {
            try
            {
                // Restoring is only allowed from the archived-orders view. The open-orders and
                // documents views return without doing anything.
                if (__manut_ord.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    return "";
                }
                if (__manut_docu.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    return "";
                }
                // An empty list means there is nothing to restore.
                if (__manut_filelist.Items.Count.ToString(cul) == "0")
                {
                    return "";
                }
                if (__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString() == "")
                {
                    return "";
                }
                var selectedFile = __manut_filelist.Items[__manut_filelist.SelectedIndex].ToString();
                var nameLength = selectedFile.Length;
                // The name is cut just after ".inv", so anything the archive appended after the
                // extension is dropped. For example, "ord12.inv.bak" (13 chars) has ".inv" at 5,
                // so the cut is at 9 and 4 chars are removed, giving "ord12.inv". The selected
                // name must contain ".inv".
                var cutPosition = selectedFile.IndexOf(".inv", 0) + 4;
                var restoredFile = selectedFile.Remove(cutPosition, nameLength - cutPosition);
                // The dialog result is cast to int and compared as text. "7" is DialogResult.No,
                // so only an explicit No cancels.
                var answer = ((int)MessageBox.Show("Ripristinare l'ordine evaso " + restoredFile + "?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                Application.DoEvents();
                if (LCompareEqual(answer, "7"))
                {
                    return "";
                }
                // Copy with overwrite comes first and delete second. If the copy throws, the
                // archived file is still there and nothing is lost. An existing order with the
                // restored name is replaced.
                File.Copy(Path.Combine(b4pdir, selectedFile), Path.Combine(b4pdir, restoredFile), true);
                File.Delete(Path.Combine(b4pdir, selectedFile));
                // The list is rebuilt by re-running the handler of whichever view is checked, so
                // the restored entry disappears from the archive list.
                if (__manut_docu.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    __manut_docu_click();
                }
                if (__manut_ord.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    __manut_ord_click();
                }
                if (__manut_ordev.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    __manut_ordev_click();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__manut_ripristina_click");
            }
            return "";
        }

        private string __stampao_stampaform_show()
        {
            try
            {
                __stampao_seriale.Items.Clear();
                __stampao_tipdoc.Items.Clear();
                __stampao_interpause.Items.Clear();
                __stampao_copie.Items.Clear();
                Application.DoEvents();
                var counterText = "1";
                // This lists ports "1" to "16". The loop counts in double and keeps the text copy
                // in step because the items are added as text.
                var portLimit = 16.0;
                var portCounter = double.Parse(counterText, cul);
                while (portCounter <= portLimit)
                {
                    __stampao_seriale.Items.Add(counterText);
                    portCounter = portCounter + 1.0;
                    counterText = portCounter.ToString(cul);
                }
                // The saved port value is used directly as the list index. The list holds
                // "1".."16" at indexes 0..15, so the value must be between 0 and 15 or the
                // assignment throws. An empty value selects index 0.
                __stampao_seriale.SelectedIndex = (int)(var__main_portacom == "" ? 0.0 : double.Parse(var__main_portacom, cul));
                counterText = "1";
                var pauseLimit = 15.0;
                var pauseCounter = double.Parse(counterText, cul);
                while (pauseCounter <= pauseLimit)
                {
                    // This lists pause values 100, 200 ... 1500 (counter times 100).
                    __stampao_interpause.Items.Add(((counterText == "" ? 0.0 : double.Parse(counterText, cul)) * 100.0).ToString(cul));
                    pauseCounter = pauseCounter + 1.0;
                    counterText = pauseCounter.ToString(cul);
                }
                // Index 11 is the twelfth entry, so the default pause is 1200.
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
                // The copies list holds "1".."8", and index 0 makes one copy the default.
                __stampao_copie.SelectedIndex = 0;
                // The saved column setting must be "true" or "false" in any case, or bool.Parse
                // throws. The 40 and 60 column options are set as opposites.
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
                // The saved document type selects its entry. An unknown type leaves nothing
                // selected.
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
                __stampao_totpezzi.Text = __ordine_totpezzi.Text;
                __stampao_nordine.Text = __ordine_nordine.Text;
                __stampao_cocli.Text = __ordine_cocli.Text;
                __stampao_rasoc.Text = __ordine_rasoc.Text;
                __stampao_indir.Text = __ordine_indir.Text;
                __stampao_citta.Text = __ordine_citta.Text;
                __stampao_prov.Text = __ordine_prov.Text;
                __stampao_piva.Text = __ordine_piva.Text;
                var totivaFormat = "N2".ToLower(cul);
                // VAT is total times percent / 100, formatted N2. For example, 150.00 at 22 gives
                // 33.00. The format starts with 'n', so the rounded-to-int branch is never taken
                // here. An empty percent gives 0.00.
                __stampao_totiva.Text = (totivaFormat[0] != 'd' ? (double.Parse(__stampao_totordine.Text, cul) * (var__main_perciva == "" ? 0.0 : double.Parse(var__main_perciva, cul)) / 100.0).ToString(totivaFormat, cul) : ((int)(double.Parse(__stampao_totordine.Text, cul) * (var__main_perciva == "" ? 0.0 : double.Parse(var__main_perciva, cul)) / 100.0)).ToString(totivaFormat, cul));
                var totlordFormat = "N2".ToLower(cul);
                // The gross total is the net total plus the VAT text parsed back. It therefore
                // uses the VAT as already rounded to two decimals, for example 150.00 + 33.00 =
                // 183.00.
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
                // With running numbers on, progres.ini holds the last used number and the form
                // shows the next one. This method only reads it and does not write the increment
                // back.
                if (LCompareEqual(var__main_nupro, "true"))
                {
                    // On first use, the file is created with "0" and the document number starts at
                    // 1.
                    if (!File.Exists(Path.Combine(b4pdir, "progres.ini")))
                    {
                        htStreams.Add("_stampao_c1", new CStreamWriter(Path.Combine(b4pdir, "progres.ini"), false, Encoding.UTF8));
                        ((CStreamWriter)htStreams["_stampao_c1"]).WriteLine("0");
                        // Each stream is closed and removed from htStreams, so the same key can be
                        // added again later. A duplicate key would make Add throw.
                        if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                        __stampao_ndoc.Text = "1";
                        var__stampao_nprogressivo = "1";
                        return "";
                    }
                    htStreams.Add("_stampao_c1", new CStreamReader(Path.Combine(b4pdir, "progres.ini"), Encoding.UTF8));
                    // The first line must be a number in the culture format, or double.Parse
                    // throws and ShowError reports it.
                    var__stampao_nprogressivo = (double.Parse(((CStreamReader)htStreams["_stampao_c1"]).ReadLine(), cul) + 1.0).ToString(cul);
                    __stampao_ndoc.Text = var__stampao_nprogressivo;
                    if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                }
                return "";
            }
            catch (System.Exception err)
            {
                if (htStreams.Contains("_stampao_c1")) { ((IStream)htStreams["_stampao_c1"]).Close(); htStreams.Remove("_stampao_c1"); System.GC.Collect(); }
                ShowError(err, "__stampao_stampaform_show");
            }
            return "";
        }

        private string __ordine_rimuovi_click()
        {
            try
            {
                // With no rows there is no current cell, so the method returns early.
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                var answer = ((int)MessageBox.Show("Rimuovere la riga selezionata ? (" + (__ordine_table2.CurrentCell.RowNumber + 1.0).ToString(cul) + ")", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(answer, "7"))
                {
                    return "";
                }
                // The index is a DefaultView position, so it follows the current sort and filter,
                // not the table order.
                __ordine_table2.dataTable.DefaultView[__ordine_table2.CurrentCell.RowNumber].Delete();
                // AcceptChanges removes the deleted row for good, so it is no longer counted by
                // the view or the totals.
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
                // This is the retry path after an exception in the main body. The saved quantity
                // comes back from localVars, the user is asked again, and the quantity box is
                // cleared.
                if (err__ordine_confermaanag_click > 0)
                {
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
                // Zero, negative and empty quantities are rejected. A non-numeric one throws and
                // goes through the retry path.
                if ((quantity == "" ? 0.0 : double.Parse(quantity, cul)) <= 0.0)
                {
                    MessageBox.Show("Inserire la quantita'", "Inventory", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    __ordine_quantita.Focus();
                    return "";
                }
                // The "not found" placeholder is not saved as a description.
                if (__ordine_descrizione.Text == "Articolo non presente")
                {
                    __ordine_descrizione.Text = "";
                }
                Application.DoEvents();
                // Values are added in the order barcode, quantity, note, description, which must
                // match the table's column order.
                __ordine_table2.AddRow(new object[] { __ordine_barcode.Text, __ordine_quantita.Text, __ordine_note.Text, __ordine_descrizione.Text });
                __ordine_barcode.Text = "";
                __ordine_descrizione.Text = "";
                __ordine_note.Text = "";
                __ordine_quantita.Text = "";
                __ordine_barcode.Focus();
                // The piece total is recomputed after every added row.
                __ordine_ricalcola();
                return "";
            }
            catch (System.Exception err)
            {
                // Only errors raised after errorLabel is set are retried. Earlier ones go straight
                // to ShowError.
                if (errorLabel > 0)
                {
                    lastError = err;
                    err__ordine_confermaanag_click = errorLabel;
                    localVars = new string[] { quantity };
                    // This calls itself once with the error flag set. The flag is cleared at the
                    // start of that call, so it does not loop.
                    return __ordine_confermaanag_click();
                }
                ShowError(err, "__ordine_confermaanag_click");
            }
            return "";
        }

        private string __main_menu6_click()
        {
            try
            {
                __main_button6_click();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_menu6_click");
            }
            return "";
        }

        private string __stampao_ndoc_lostfocus()
        {
            try
            {
                // This hides the soft keyboard when the document number field loses focus.
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__stampao_ndoc_lostfocus");
            }
            return "";
        }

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

        private string __stampao_stop_click()
        {
            try
            {
                // A closed port or a label already showing "Disconnesso" means there is nothing to
                // stop. The label text is used as the connection state.
                if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul) == "false")
                {
                    return "";
                }
                if (__stampao_label2.Text == "Disconnesso")
                {
                    return "";
                }
                __stampao_serial.PortOpen = bool.Parse("false".ToLower(cul));
                // Path.Combine with a rooted second part returns the rooted path, so b4pdir is
                // ignored here.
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

        private string __ordine_ricalcola()
        {
            try
            {
                if (__ordine_table2.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    __ordine_totpezzi.Text = "0";
                    return "";
                }
                var totalPieces = "0";
                var rowText = "0";
                // The row index runs from 0 to Count-1 of the view, so a filtered view sums only
                // the visible rows.
                var lastRow = __ordine_table2.dataTable.DefaultView.Count - 1.0;
                var row = double.Parse(rowText, cul);
                while (row <= lastRow)
                {
                    // Rows with an empty quantity are skipped. The others are summed as doubles,
                    // for example 2 + 3.5 = "5.5".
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

        private string __acqui_filtra_click()
        {
            try
            {
                if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                // The grid is shrunk to make room for the filter panel, scaled by fixY for the
                // screen size.
                __acqui_table1.Height = (int)(105.0 * fixY);
                __acqui_txtfilter.Text = "";
                __acqui_cmbcolumns.Items.Clear();
                var columnText = "0";
                var lastColumn = __acqui_table1.dataTable.Columns.Count - 1.0;
                var column = double.Parse(columnText, cul);
                while (column <= lastColumn)
                {
                    // The column choices use the mapping names of the first table style. This
                    // needs TableStyles[0] to have a column style for every data column.
                    __acqui_cmbcolumns.Items.Add(__acqui_table1.TableStyles[0].GridColumnStyles[(int)(columnText == "" ? 0.0 : double.Parse(columnText, cul))].MappingName);
                    column = column + 1.0;
                    columnText = column.ToString(cul);
                }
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

        private string __main_default_click()
        {
            try
            {
                var__main_rtr = ((int)MessageBox.Show("Ripristinare i Parametri di default ?", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(var__main_rtr, "7"))
                {
                    return "";
                }
                // This restores the default options and the default folder, then saves them at
                // once so the defaults persist.
                __main_checkbox1.Checked = bool.Parse("false".ToLower(cul));
                __main_checkbox2.Checked = bool.Parse("false".ToLower(cul));
                __main_checkbox3.Checked = bool.Parse("false".ToLower(cul));
                __main_radio1.Checked = bool.Parse("true".ToLower(cul));
                __main_radio2.Checked = bool.Parse("false".ToLower(cul));
                __main_percorso.Text = @"\My Documents\";
                __main_writedata();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_default_click");
            }
            return "";
        }

        private string __acqui_confermaanag_click()
        {
            try
            {
                if (__acqui_cocli.Text == "")
                {
                    return "";
                }
                if (htControls["__acqui_flib"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__acqui_flib"]);
                // A new form wrapper replaces the previous one, and its name entry is updated the
                // same way as for the serial object.
                __acqui_flib = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("acqui", "ordine.anagform"), this);
                htControls["__acqui_flib"] = __acqui_flib;
                CEnhancedObject.htShemotAzamim[__acqui_flib] = "__acqui_flib";
                __acqui_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __acqui_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
                inputPanel.Enabled = bool.Parse("false".ToLower(cul));
                __ordine_anagform.show();
                // "DATI" is placed in the client code after the order form is shown.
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
                __ordine_table1.Height = (int)(105.0 * fixY);
                __ordine_txtfilter.Text = "";
                __ordine_cmbcolumns.Items.Clear();
                var columnText = "0";
                var lastColumn = __ordine_table1.dataTable.Columns.Count - 1.0;
                var column = double.Parse(columnText, cul);
                while (column <= lastColumn)
                {
                    // DoEvents inside the loop keeps the UI responsive while the list fills.
                    __ordine_cmbcolumns.Items.Add(__ordine_table1.TableStyles[0].GridColumnStyles[(int)(columnText == "" ? 0.0 : double.Parse(columnText, cul))].MappingName);
                    Application.DoEvents();
                    column = column + 1.0;
                    columnText = column.ToString(cul);
                }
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

        private string __main_okana_click()
        {
            try
            {
                // The file is overwritten, not appended. The line order is the layout the company
                // settings reader expects, so any change must be made on both sides. Each combo
                // must have a selection, or the index of -1 throws.
                htStreams.Add("_main_c1", new CStreamWriter(Path.Combine(b4pdir, "azienda.ini"), false, Encoding.UTF8));
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_raso.Text);
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_indi.Text);
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_citta.Text);
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_prov.Text);
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_piva.Text);
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_tipiva.Items[__main_tipiva.SelectedIndex].ToString());
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_tipdoc.Items[__main_tipdoc.SelectedIndex].ToString());
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_tipsep.Items[__main_tipsep.SelectedIndex].ToString());
                ((CStreamWriter)htStreams["_main_c1"]).WriteLine(__main_nprog.Checked.ToString(cul).ToLower(cul));
                if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); System.GC.Collect(); }
                // The file is reloaded right after writing, so the shown settings match what was
                // saved.
                __main_caricazienda();
                __main_prefana.close();
                return "";
            }
            catch (System.Exception err)
            {
                if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); System.GC.Collect(); }
                ShowError(err, "__main_okana_click");
            }
            return "";
        }

        private string __acqui_btnsort_click()
        {
            try
            {
                if (__acqui_table1.dataTable.DefaultView.Count.ToString(cul) == "0")
                {
                    return "";
                }
                // The sort is always ascending on the column of the current cell and replaces any
                // earlier sort.
                __acqui_table1.dataTable.DefaultView.Sort = __acqui_table1.TableStyles[0].GridColumnStyles[__acqui_table1.CurrentCell.ColumnNumber].MappingName + " ASC";
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__acqui_btnsort_click");
            }
            return "";
        }

        private string __ordine_quantita_keypress(string var__ordine_key)
        {
            try
            {
                if (LCompareEqual(var__ordine_key, "\r"))
                {
                    // Pressing Enter on an empty quantity counts as 1, so a scan followed by Enter
                    // adds a single piece.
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

        private string __articoli_annufiltra_click()
        {
            try
            {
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

        private string __main_menu3_click()
        {
            try
            {
                __main_button3_click();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_menu3_click");
            }
            return "";
        }

        private string __main_button5_click()
        {
            try
            {
                if (htControls["__main_flib"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
                __main_flib = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main", "preferenze"), this);
                htControls["__main_flib"] = __main_flib;
                CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
                __main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
                __main_preferenze.show();
                inputPanel.Enabled = bool.Parse("true".ToLower(cul));
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_button5_click");
            }
            return "";
        }

        private string __main_button7_click()
        {
            try
            {
                var__main_fildatab = var__main_pathfile + "Anag.txt";
                var__main_fildatabitem = var__main_pathfile + "Items.txt";
                if (htControls["__main_flib"] != null) CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
                __main_flib = new FormLib.FormLib((Form)CEnhancedObject.GetControlStringOrRef("main", "acqui.anagform"), this);
                htControls["__main_flib"] = __main_flib;
                CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
                __main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
                __acqui_anagform.show();
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_button7_click");
            }
            return "";
        }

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

        private string __main_radio1_click()
        {
            try
            {
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_radio1_click");
            }
            return "";
        }

        private string __main_button6_click()
        {
            try
            {
                // This closes the main form when there is one. Otherwise it ends the program
                // directly.
                if ((object)mainForm != null)
                {
                    mainForm.Close();
                }
                else
                {
                    CloseProgram();
                }
                return "";
            }
            catch (System.Exception err)
            {
                ShowError(err, "__main_button6_click");
            }
            return "";
        }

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
                // The order file is deleted outright and is not moved to the archive, so it cannot
                // be restored afterwards.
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

        private string __stampao_stampa_click()
        {
            try
            {
                if (__stampao_serial.PortOpen.ToString(cul).ToLower(cul) == "false")
                {
                    return "";
                }
                // The 60-column layout is used when that option is checked. Otherwise the
                // 40-column layout is used. Nothing prints while the port is closed.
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
    }
}
