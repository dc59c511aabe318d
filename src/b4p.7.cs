using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Telnorel.EnhancedControls;

namespace Telnorel
{
	public partial class b4p
	{
		string __main_posiziona ()
		{
			try
			{
				__main_raso.Text = var__main_azraso;
				__main_indi.Text = var__main_azindi;
				__main_citta.Text = var__main_azcit;
				__main_prov.Text = var__main_azprov;
				__main_piva.Text = var__main_azpiva;
				// Boolean.Parse accepts only true or false. Any other value throws, and the fields
				// after this one are not filled.
				__main_nprog.Checked = Boolean.Parse (var__main_nupro.ToLower (cul));
				// The stored VAT value is one higher than the list index, so "1" selects index 0.
				// An empty value gives -1, which clears the selection.
				__main_tipiva.SelectedIndex = (int) (((var__main_perciva == "") ? 0 : Double.Parse (var__main_perciva, cul)) - 1);
				// A document type code not among these five leaves the previous selection
				// unchanged. The same holds for the separator checks below.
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
		string __articoli_annulla_click ()
		{
			try
			{
				// 200 is a design height, scaled by fixY for the actual screen.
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
		string __modif_salvafile_click ()
		{
			try
			{
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__modif_salvafile_click");
					return "";
				}
		}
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
			int RESUMELEVEL8100 = 0;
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
				bool resumeError = false;
				// Re-entry after an error during printing. The locals come back from localVars in
				// the reverse order of the array built in the catch block, so both lists must stay
				// in step.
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
				if (!resumeError)
				{
					// Skips printing only when this exact document already exists. The file name
					// is pathfile + document type + "-" + document number + "-" + order number +
					// ".txt". Type "CC", number 12 and order 5 give "CC-12-5.txt".
					if (File.Exists (System.IO.Path.Combine (b4pdir, var__main_pathfile + __stampa_tipdoc.Items [__stampa_tipdoc.SelectedIndex].ToString () + "-" + __stampa_ndoc.Text + "-" + __stampa_nordine.Text + ".txt")).ToString (cul).ToLower (cul).ToLower (cul) == "true")
					{
						answer = ((int) System.Windows.Forms.MessageBox.Show ("Il file e' gia stato stampato, continuare ?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString (cul);
						System.Windows.Forms.Application.DoEvents ();
						// The dialog result is compared as its number. "7" is DialogResult.No, so
						// answering No leaves without printing or saving.
						if (LCompareEqual (answer, "7"))
						{
							return "";
						}
					}
					System.Windows.Forms.Application.DoEvents ();
					// From here on, any exception re-enters this method with err__stampa_stampa60
					// = 1. The saved locals are restored, the print block is skipped, and the code
					// falls to the communication-error path below. An exception before this point
					// goes to ShowError instead.
					RESUMELEVEL8100 = 1;
					newline = '\r'.ToString (cul) + '\n'.ToString (cul);
					counter = "1";
					// Builds a 60-dash rule. The loop runs for 1..60 inclusive. The item lines and
					// totals below are cut to fit inside it.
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
					// One full printout per copy. The count comes from the selected item of
					// __stampa_copie, which must parse as a number.
					while (copyState <= copyLimit)
					{
						// From the second copy on, the user must realign the paper. Answering No
						// stops the remaining copies and skips __stampa_salvadoc, so a partial run
						// leaves no saved document.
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
						// The name is cut to 48 characters, so name, space and VAT number stay on
						// one line.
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
						// The date is printed without zero padding, for example 5/3/2024.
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
						// Prints only the rows visible in the default view. An empty view gives a
						// limit of -1 and prints no item lines.
						rowLimit = __modif_table2.dataTable.DefaultView.Count - 1;
						rowState = Double.Parse (row, cul);
						while (rowState <= rowLimit)
						{
							// Field widths are 13+1+15+1+9+1+9+1+9 = 59 characters, one less than
							// the separator. Longer cell values are cut, not wrapped.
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
								// Without descriptions, only the barcode and the quantity are
								// printed: 13 + 17 spaces + 9 characters.
								line = barcode + "                 " + quantity;
							}
							__stampa_serial.Output (line + newline);
							__stampa_pausa ();
							row = (rowState = (rowState + 1.0)).ToString (cul);
						}
						__stampa_serial.Output (separator + newline);
						__stampa_pausa ();
						if (LCompareEqual (var__main_showdesc, "true"))
						{
							// Each totals line is 30+9+11+9 = 59 characters, aligned under the
							// item columns.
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
						// Three blank lines after each copy so the paper can be torn off or
						// realigned.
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
					// Runs once, after all copies have printed.
					__stampa_salvadoc ();
					return "";
				}
				// Reached only on the error re-entry. It reports the failure, closes the port if
				// it is open and marks the printer as disconnected in red. The document is not
				// saved.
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
					if (RESUMELEVEL8100 > 0)
					{
						lastError = e;
						err__stampa_stampa60 = RESUMELEVEL8100;
						// This order must match the restore order at the top of the method, index
						// 0 = amount through 14 = counter.
						localVars = new string[] {amount,caption,copy,row,line,answer,description,quantity,separator,price,newline,label,header,barcode,counter};
						return __stampa_stampa60();
					}
					ShowError (e, "__stampa_stampa60");
					return "";
				}
		}
		string __acqui_aprifile_click ()
		{
			string column = "";
			double columnLimit;
			double columnState;
			try
			{
				if (File.Exists (System.IO.Path.Combine (b4pdir, var__main_fildatab)).ToString (cul).ToLower (cul).ToLower (cul) == "true" == false)
				{
					System.Windows.Forms.MessageBox.Show ("Database mancante", "", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					return "";
				}
				__acqui_hload.Visible = Boolean.Parse ("true".ToLower (cul));
				__acqui_hsave.Visible = Boolean.Parse ("false".ToLower (cul));
				__acqui_hourglass.Visible = Boolean.Parse ("true".ToLower (cul));
				System.Windows.Forms.Application.DoEvents ();
				// The separator is the first character of var__main_tise. An empty setting throws
				// here, after the hourglass has been shown.
				__acqui_table1.LoadCSV (var__main_fildatab, var__main_tise[0], Boolean.Parse ("true".ToLower (cul)), Boolean.Parse ("true".ToLower (cul)));
				__acqui_hourglass.Visible = Boolean.Parse ("false".ToLower (cul));
				__acqui_txtfilter.Text = "";
				__acqui_cmbcolumns.Items.Clear ();
				column = "0";
				columnLimit = __acqui_table1.dataTable.Columns.Count - 1;
				columnState = Double.Parse (column, cul);
				while (columnState <= columnLimit)
				{
					// Column names come from the first table style. They give the names used in
					// the filter expression.
					__acqui_cmbcolumns.Items.Add (__acqui_table1.TableStyles [0].GridColumnStyles [(int) ((column == "") ? 0 : Double.Parse (column, cul))].MappingName);
					column = (columnState = (columnState + 1.0)).ToString (cul);
				}
				// At least one column must exist, or setting index 0 throws.
				__acqui_cmbcolumns.SelectedIndex = 0;
				__acqui_txtfilter.Focus ();
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__acqui_aprifile_click");
					return "";
				}
		}
		string __manut_ordev_click ()
		{
			string count = "";
			string index = "";
			double __localstep19300;
			double __state19300;
			double __limit19300;
			try
			{
				// The list is rebuilt only when the box is checked. Files are appended grouped by
				// extension in the order CC, DT, FT, BC, BS. The list is cleared first so it is
				// not duplicated.
				if (__manut_ordev.Checked.ToString (cul).ToLower (cul) == "true")
				{
					__manut_filelist.Items.Clear ();
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.CC").ToString (cul);
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					__localstep19300 = 1.0;
					__state19300 = Double.Parse (index, cul);
					// No matching files gives a limit of -1, so the loop does not run.
					__limit19300 = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((__localstep19300 > 0) ? (__state19300 <= __limit19300) : (__state19300 >= __limit19300)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (__state19300 = (__state19300 + __localstep19300)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.DT").ToString (cul);
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					__localstep19300 = 1.0;
					__state19300 = Double.Parse (index, cul);
					__limit19300 = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((__localstep19300 > 0) ? (__state19300 <= __limit19300) : (__state19300 >= __limit19300)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (__state19300 = (__state19300 + __localstep19300)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.FT").ToString (cul);
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					__localstep19300 = 1.0;
					__state19300 = Double.Parse (index, cul);
					__limit19300 = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((__localstep19300 > 0) ? (__state19300 <= __limit19300) : (__state19300 >= __limit19300)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (__state19300 = (__state19300 + __localstep19300)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.BC").ToString (cul);
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					__localstep19300 = 1.0;
					__state19300 = Double.Parse (index, cul);
					__limit19300 = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((__localstep19300 > 0) ? (__state19300 <= __limit19300) : (__state19300 >= __limit19300)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (__state19300 = (__state19300 + __localstep19300)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.BS").ToString (cul);
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					__localstep19300 = 1.0;
					__state19300 = Double.Parse (index, cul);
					__limit19300 = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((__localstep19300 > 0) ? (__state19300 <= __limit19300) : (__state19300 >= __limit19300)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (__state19300 = (__state19300 + __localstep19300)).ToString (cul);
					}
				}
				// Selects the first entry even when the list was not rebuilt.
				if (__manut_filelist.Items.Count > 0)
				{
					__manut_filelist.SelectedIndex = 0;
				}
				return "";
			} catch (Exception e)
				{
					ShowError (e, "__manut_ordev_click");
					return "";
				}
		}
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
		string __articoli_table1_selectionchanged (string var__articoli_colname, string var__articoli_row)
		{
			try
			{
				// The cell is copied into the edit box only while the edit panel is open.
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
		string __acqui_btnfilter_click ()
		{
			string filter = "";
			int RESUMELEVEL19100 = 0;
			try
			{
				// Re-entry after an exception. With level 1 the method just returns, so filtering
				// errors are silently dropped and the fields cleared below stay empty.
				if (err__acqui_btnfilter_click > 0)
				{
					filter = localVars[0];
					if (err__acqui_btnfilter_click == 1)
					{
						err__acqui_btnfilter_click = 0;
						return "";
					}
				}
				RESUMELEVEL19100 = 1;
				filter = __acqui_txtfilter.Text;
				// Spaces are removed only for this emptiness test. The filter itself uses the text
				// as typed.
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
					if (__acqui_chklike.Checked.ToString (cul).ToLower (cul) == "true")
					{
						// Single quotes are doubled so the value stays one DataView string
						// literal. The checkbox selects an exact match. Otherwise a contains-match
						// with * wildcards is used.
						__acqui_table1.dataTable.DefaultView.RowFilter = __acqui_cmbcolumns.Items [__acqui_cmbcolumns.SelectedIndex].ToString () + " = '" + __acqui_txtfilter.Text.Replace ("'", "''") + "'";
					}
					else
					{
						__acqui_table1.dataTable.DefaultView.RowFilter = __acqui_cmbcolumns.Items [__acqui_cmbcolumns.SelectedIndex].ToString () + " LIKE '*" + __acqui_txtfilter.Text.Replace ("'", "''") + "*'";
					}
				}
				// Exactly one match fills in the customer fields from row 0 of the filtered view.
				// Several matches show panel3 for a choice. No match hides it.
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
					if (RESUMELEVEL19100 > 0)
					{
						lastError = e;
						err__acqui_btnfilter_click = RESUMELEVEL19100;
						localVars = new string[] {filter};
						return __acqui_btnfilter_click();
					}
					ShowError (e, "__acqui_btnfilter_click");
					return "";
				}
		}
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
	}
}
