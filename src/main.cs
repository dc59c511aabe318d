/*
 * Runs the main screen's buttons and menus: it opens each sub-form full screen and keeps two
 * settings files in b4pdir in step with the screen. azienda.ini holds nine company lines, which
 * __main_caricazienda reads into globals. ordini.ini holds eight order-settings lines, which
 * __main_caricaini reads into globals and __main_loaddata reads into the preferences controls.
 * Each file has a method that creates it with defaults when it is absent, and it is always read
 * and written in one fixed line order, so a value's position alone gives it its meaning. Streams
 * share the htStreams key "_main_c1", removed once the stream is closed. Each menu item forwards
 * to its button, and every method returns an empty string and reports exceptions through ShowError
 * under its own name.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
    /// <summary>
    /// Shows the about panel, which __main_okabout_click hides again; bool.Parse of the lowered
    /// literal always gives true.
    /// </summary>
    private string __main_aboutbt_click() {
      try {
        this.__main_abtpanel.Visible = bool.Parse("true".ToLower(cul));
  return "";
      } catch (Exception exc) {
        this.ShowError(exc, "__main_aboutbt_click");
        return "";
      }
    }

		/// <summary>
		/// Loads the order-settings globals each time the ordini form is shown, creating ordini.ini
		/// with defaults first if it is absent.
		/// </summary>
		private string __main_ordini_show() {
			try {
				__main_caricaini();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_ordini_show");
				return String.Empty;
			}
		}

		/// <summary>
		/// Opens modif.anagform full screen. The old wrapper's entry in
		/// CEnhancedObject.htShemotAzamim is removed before a new FormLib is built, so only the
		/// current wrapper stays registered as "__main_flib"; every sub-form opener in this class
		/// repeats this sequence.
		/// </summary>
		private string __main_button2_click() {
			try {
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "modif.anagform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				__modif_anagform.show();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button2_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// Same action as the second button.
		/// </summary>
		private string __main_menu2_click() {
			try {
				__main_button2_click();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_menu2_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// Opens the order entry form with a blank customer: cocli is set to "DATI" and the other
		/// customer fields are cleared.
		/// </summary>
		private string __main_button1_click() {
			try {
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "ordine.anagform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				__ordine_anagform.show();
				__ordine_cocli.Text = "DATI";
				__ordine_rasoc.Text = "";
				__ordine_indir.Text = "";
				__ordine_citta.Text = "";
				__ordine_prov.Text = "";
				__ordine_piva.Text = "";
				__ordine_listi.Text = "";
				// var__main_pathfile is the third ordini.ini entry, so with the default path this
				// gives "\My Documents\Items.txt".
				var__main_fildatabitem = var__main_pathfile + "Items.txt";
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button1_click");
				return String.Empty;
			}
		}

		/// <summary>
		/// Fills the preferences controls from the first six ordini.ini entries only; colonne and
		/// portacom stay in their globals, and __main_writedata writes them back as they are.
		/// </summary>
		private string __main_loaddata() {
			string  localS1= String.Empty;
			string  localS2= String.Empty;
			string  localS3= String.Empty;
			string  localS4= String.Empty;
			string  localS5= String.Empty;
			string  localS6= String.Empty;
			try {
				// The chained string comparisons reduce to one test: the branch runs only when
				// ordini.ini is absent, and then nothing is read or changed.
				if ((!(System.IO.File.Exists(Path.Combine(b4pdir, "ordini.ini")).ToString(cul).ToLower(cul).ToLower(cul) == "true")).ToString(cul).ToLower(cul).ToLower(cul) == "true") {
					MessageBox.Show("file INI mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					return String.Empty;
				}
				htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "ordini.ini"), System.Text.Encoding.UTF8));
				// A missing line becomes "@eof@", which bool.Parse rejects; the catch then closes
				// the reader and reports the error, and the controls set before that point keep
				// their new values.
				__main_radio1.Checked = bool.Parse(((localS1 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS1).ToLower(cul));
				__main_radio2.Checked = bool.Parse(((localS2 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS2).ToLower(cul));
				// The path is taken as plain text, so a missing line shows up literally as "@eof@"
				// in the box.
				__main_percorso.Text = (localS3 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS3;
				__main_checkbox1.Checked = bool.Parse(((localS4 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS4).ToLower(cul));
				__main_checkbox2.Checked = bool.Parse(((localS5 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS5).ToLower(cul));
				__main_checkbox3.Checked = bool.Parse(((localS6 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS6).ToLower(cul));
				// Closing and removing the key lets the next method register its own stream under
				// "_main_c1".
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				return String.Empty;
			} catch(Exception ex){
				// Also releases the reader when parsing fails, so a bad line does not leave the
				// shared key occupied.
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				ShowError(ex, "__main_loaddata");
				return String.Empty;
			}
		}

		/// <summary>
		/// Opens the articles form over Anag.txt with column headers hidden; __main_button4_click
		/// opens the same form over Items.txt, so the button pressed decides the file
		/// var__main_fildatab names.
		/// </summary>
		private string __main_button3_click() {
			try {
				if (htControls["__main_flib"] != null) {
					CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
				}
				__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main", "articoli.articoform")), this);
				htControls["__main_flib"] = __main_flib;
				CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
				__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
				__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
				var__main_fildatab = var__main_pathfile + "Anag.txt";
				__articoli_table1.ColumnHeadersVisible = bool.Parse("false".ToLower(cul));
				Application.DoEvents();
				__articoli_articoform.show();
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_button3_click");
				return String.Empty;
			}
		}

		private string __main_caricazienda() {
			string  localS1= String.Empty;
			
			string  localS2= String.Empty;
			
			string  localS3= String.Empty;
			
			string  localS4= String.Empty;
			
			string  localS5= String.Empty;
			
			string  localS6= String.Empty;
			
			string  localS7= String.Empty;
			
			string  localS8= String.Empty;
			
			string  localS9= String.Empty;
			try {
				// Gives the separator a value before reading; the eighth line replaces it, or
				// "@eof@" does when the file is shorter.
				var__main_tise = "|";
				htStreams.Add("_main_c1", new CStreamReader(Path.Combine(b4pdir, "azienda.ini"), System.Text.Encoding.UTF8));
				var__main_azraso = (localS1 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS1;
				var__main_azindi = (localS2 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS2;
				var__main_azcit = (localS3 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS3;
				var__main_azprov = (localS4 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS4;
				var__main_azpiva = (localS5 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS5;
				var__main_perciva = (localS6 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS6;
				var__main_tido = (localS7 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS7;
				var__main_tise = (localS8 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS8;
				var__main_nupro = (localS9 = ((StreamReader)htStreams["_main_c1"]).ReadLine()) == null ? "@eof@" : localS9;
				if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); GC.Collect(); }
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__main_caricazienda");
				return String.Empty;
			}
		}

        /// <summary>
        /// Same as __main_button3_click, except the articles form is pointed at Items.txt instead
        /// of Anag.txt.
        /// </summary>
        private string __main_button4_click() {
            try {
                if (htControls["__main_flib"] != null) {
                    CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
                }

                __main_flib = new FormLib.FormLib((System.Windows.Forms.Form)CEnhancedObject.GetControlStringOrRef("main", "articoli.articoform"), this);
                htControls["__main_flib"] = __main_flib;
                CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
                __main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
                __main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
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

        /// <summary>
        /// Ends the program through the sixth button's handler.
        /// </summary>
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

        /// <summary>
        /// Asks for confirmation, then restores the default preferences and saves them through
        /// __main_writedata, which also closes the preferences form.
        /// </summary>
        private string __main_default_click()
        {
            try
            {
                // MessageBox.Show returns a DialogResult, whose integer 7 is DialogResult.No, so
                // answering No returns with nothing changed.
                var__main_rtr = ((int)MessageBox.Show("Ripristinare i Parametri di default ?", "Inventory", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                if (LCompareEqual(var__main_rtr, "7"))
                {
                    return "";
                }
                __main_checkbox1.Checked = bool.Parse("false".ToLower(cul));
                __main_checkbox2.Checked = bool.Parse("false".ToLower(cul));
                __main_checkbox3.Checked = bool.Parse("false".ToLower(cul));
                __main_radio1.Checked = bool.Parse("true".ToLower(cul));
                __main_radio2.Checked = bool.Parse("false".ToLower(cul));
                // The same default path that __main_caricaini writes into a new ordini.ini.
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

        /// <summary>
        /// Overwrites azienda.ini with the company panel, reloads the globals from the file and
        /// closes the panel. The nine lines follow __main_caricazienda's read order, and the three
        /// lists store the selected item's text, such as "20", "CC" or "|", which __main_posiziona
        /// later maps back to an index.
        /// </summary>
        private string __main_okana_click()
        {
            try
            {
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
                // The file is closed before it is reread, so __main_caricazienda sees the values
                // just written.
                if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); System.GC.Collect(); }
                __main_caricazienda();
                __main_prefana.close();
                return "";
            }
            catch (System.Exception err)
            {
                // Releases the writer when any write fails, such as Items[-1] for a list with no
                // selection, so the shared key is free again.
                if (htStreams.Contains("_main_c1")) { ((IStream)htStreams["_main_c1"]).Close(); htStreams.Remove("_main_c1"); System.GC.Collect(); }
                ShowError(err, "__main_okana_click");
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

        /// <summary>
        /// Opens the preferences form full screen; showing it runs __main_preferenze_show, which
        /// fills the controls from ordini.ini.
        /// </summary>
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

        /// <summary>
        /// Sets both data file paths from the configured folder before opening the acqui form, so
        /// it sees Anag.txt and Items.txt under the current path.
        /// </summary>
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

        /// <summary>
        /// Only returns; the radio states matter only when __main_writedata saves them.
        /// </summary>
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

        /// <summary>
        /// Closes mainForm when one is set; otherwise ends through CloseProgram.
        /// </summary>
        private string __main_button6_click()
        {
            try
            {
                if (mainForm != null)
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

/// <summary>
/// Only returns.
/// </summary>
private string __main_button9_click() {try {
return "";
} catch(Exception e){ShowError(e,"__main_button9_click");return "";
}}

/// <summary>
/// Loads the six saved preferences into the controls, then puts the cursor in the path box.
/// </summary>
private string __main_preferenze_show() {try {
__main_loaddata();
__main_percorso.Focus();
return "";
} catch(Exception e){ShowError(e,"__main_preferenze_show");return "";
}}

private string __main_percorso_keypress(string var__main_key) {try {
// Enter ("\r") in the path box confirms like the OK button; other keys do nothing here.
if(LCompareEqual(var__main_key,'\r'.ToString(cul))) {
__main_okbtn_click();
System.Windows.Forms.Application.DoEvents();
}
return "";
} catch(Exception e){ShowError(e,"__main_percorso_keypress");
return "";
}}

/// <summary>
/// Same action as the first button.
/// </summary>
private string __main_menu1_click() {try {
__main_button1_click();
return "";
} catch(Exception e){ShowError(e,"__main_menu1_click");return "";
}}

/// <summary>
/// Closes the company panel without saving; the file and globals keep their previous values.
/// </summary>
private string __main_annull_click() {try {
__main_prefana.close();
inputPanel.Enabled = bool.Parse("true".ToLower(cul));
return "";
} catch(Exception e){ShowError(e,"__main_annull_click");return "";
}}

/// <summary>
/// Creates azienda.ini only when it is absent: five empty fields, perciva "20", tido "CC", tise "|"
/// and nupro "true". An existing file is left as it is, so this can run before every read.
/// </summary>
private string __main_apriazienda() {try {
if(File.Exists(Path.Combine(b4pdir,@"azienda.ini")).ToString(cul).ToLower(cul).ToLower(cul) == "false") {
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

/// <summary>
/// Opens the company panel full screen; its show handler loads and displays the stored values.
/// </summary>
private string __main_azienda_click() {try {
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
/// Rebuilds the three choice lists, ensures azienda.ini exists, loads it into the globals and
/// copies them into the panel. The lists must be filled before __main_posiziona runs, because it
/// selects entries by index.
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
	// Fills tipiva with "1" to "20": c starts at 1 and a is the text of c, so the twentieth pass
	// adds "20" and sets c to 21, ending the loop.
	a = "1";
	b = 20;
	c = double.Parse(a,cul);
	while (c<=b) {
		__main_tipiva.Items.Add(a);
		a=(c=c+1).ToString(cul);
	}
	// Index 19 is "20", the default __main_apriazienda writes; __main_posiziona then replaces it
	// with the stored value.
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

/// <summary>
/// Only returns.
/// </summary>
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
		/// Copies the company globals into the panel; it needs __main_caricazienda to have run and
		/// the three lists to be filled.
		/// </summary>
		string __main_posiziona ()
		{
			try
			{
				__main_raso.Text = var__main_azraso;
				__main_indi.Text = var__main_azindi;
				__main_citta.Text = var__main_azcit;
				__main_prov.Text = var__main_azprov;
				__main_piva.Text = var__main_azpiva;
				// Boolean.Parse throws for "@eof@" or any non-boolean text, which skips every
				// selection below.
				__main_nprog.Checked = Boolean.Parse (var__main_nupro.ToLower (cul));
				// The list holds "1" to "20" at indices 0 to 19, so the stored value minus one is
				// the index: "20" gives 19 and "1" gives 0, while an empty value gives -1.
				__main_tipiva.SelectedIndex = (int) (((var__main_perciva == "") ? 0 : Double.Parse (var__main_perciva, cul)) - 1);
				// An unrecognised tido or tise matches no branch and keeps the selection
				// __main_prefana_show made, index 0.
				if (LCompareEqual (var__main_tido, "CC"))
				{
					__main_tipdoc.SelectedIndex = 0;
				}
				if (LCompareEqual (var__main_tido, "DT"))
				{
					__main_tipdoc.SelectedIndex = 1;
				}
				if (LCompareEqual (var__main_tido, "FT"))
				{
					__main_tipdoc.SelectedIndex = 2;
				}
				if (LCompareEqual (var__main_tido, "BC"))
				{
					__main_tipdoc.SelectedIndex = 3;
				}
				if (LCompareEqual (var__main_tido, "BS"))
				{
					__main_tipdoc.SelectedIndex = 4;
				}
				if (LCompareEqual (var__main_tise, "|"))
				{
					__main_tipsep.SelectedIndex = 0;
				}
				if (LCompareEqual (var__main_tise, ";"))
				{
					__main_tipsep.SelectedIndex = 1;
				}
				if (LCompareEqual (var__main_tise, ":"))
				{
					__main_tipsep.SelectedIndex = 2;
				}
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__main_posiziona");
					return "";
				}
		}

		/// <summary>
		/// Same action as the fifth button.
		/// </summary>
		string __main_menu5_click ()
		{
			try
			{
				__main_button5_click ();
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__main_menu5_click");
					return "";
				}
		}

/// <summary>
/// Hides the about panel that __main_aboutbt_click showed.
/// </summary>
private String __main_okabout_click()
{try{__main_abtpanel.Visible=Convert.ToBoolean("False".ToLower(cul));
return "";
}catch(Exception ex){ShowError(ex,"__main_okabout_click");;
return "";
}}

    	/// <summary>
    	/// Startup: opens the ordini form full screen after making sure azienda.ini exists and its
    	/// values are in the globals.
    	/// </summary>
    	string __main_app_start(){
    		try{
    			if( htControls["__main_flib"] != null){
    				CEnhancedObject.htShemotAzamim.Remove(htControls["__main_flib"]);
    			}
    			__main_flib = new FormLib.FormLib(((Form)CEnhancedObject.GetControlStringOrRef("main","ordini")), this);
    			htControls["__main_flib"] = __main_flib;
    			CEnhancedObject.htShemotAzamim[__main_flib] = "__main_flib";
    			__main_flib.FullScreen(bool.Parse("true".ToLower(cul)));
    			__main_flib.MinimizeBox = bool.Parse("false".ToLower(cul));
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
    	/// Writes the form's six settings lines in a fixed order, then colonne and portacom as
    	/// __main_caricaini read them, and copies the form's values into the globals.
    	/// </summary>
    	string __main_writedata(){
    		// Opening with append false replaces the whole file, so all eight entries must be
    		// written each time.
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
    			if( htStreams.Contains("_main_c1") ){
    				((IStream)htStreams["_main_c1"]).Close();
    				htStreams.Remove("_main_c1");
    				GC.Collect();
    			}
    			
    			// The globals take the values just written, so later code sees the new settings
    			// without rereading the file; radio2 is saved but has no global of its own.
    			var__main_invfile = (__main_radio1.Checked.ToString(cul).ToLower(cul));
    			var__main_pathfile = (__main_percorso.Text);
    			var__main_showdesc = (__main_checkbox1.Checked.ToString(cul).ToLower(cul));
    			var__main_showdat = (__main_checkbox2.Checked.ToString(cul).ToLower(cul));
    			var__main_descrivi = (__main_checkbox3.Checked.ToString(cul).ToLower(cul));
    			// Every caller thus leaves the preferences form closed once the save succeeds.
    			inputPanel.Enabled = bool.Parse("false".ToLower(cul));
    			__main_preferenze.close();
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_writedata");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Only returns.
    	/// </summary>
    	string __main_button8_click(){
    		try{
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_button8_click");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Makes the path start and end with a backslash before saving. For example, "Dati" becomes
    	/// "\Dati" and then "\Dati\". An empty box becomes "\My Documents\", and a lone "\" is kept
    	/// unchanged.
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
    				// The length goes to text and is parsed back, so dim minus one is the last
    				// index: "\Dati" has length 5, giving index 4, the character "i".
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

    	/// <summary>
    	/// Same action as the seventh button.
    	/// </summary>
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

    	/// <summary>
    	/// Leaves the preferences form without saving, hiding the input panel first.
    	/// </summary>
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
    			// True only when ordini.ini is absent.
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

    	/// <summary>
    	/// Same action as the fourth button.
    	/// </summary>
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

    	/// <summary>
    	/// Warns only when the box becomes checked: with progressive numbering an order is saved
    	/// under another name after printing and can no longer be reopened. Unchecking shows
    	/// nothing.
    	/// </summary>
    	string __main_nprog_click(){
    		try{
    			if( (__main_nprog.Checked.ToString(cul).ToLower(cul)) == "true"){
    				MessageBox.Show("Se si utilizza il numero documento progressivo, l'ordine verrà archiviato con nome diverso dopo la stampa quindi non sara più possibile riaprirlo","", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
    			}
    			return "";
    		}
    		catch(Exception __error){ 
    			ShowError(__error, "__main_nprog_click");
    			return "";
    		}
    	}

    	/// <summary>
    	/// Enables the input panel while the path box has focus.
    	/// </summary>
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
  }
}
