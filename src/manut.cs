/*
 * Lists the data files of one folder by kind and lets the user view, restore or delete the
 * selected one, or reset a progress file. Each list refresh empties __manut_filelist and the
 * shared __manut_filearray, calls Other.FileSearch with the name of that array, the folder
 * var__main_pathfile and a pattern, then copies the array into the list by index and selects the
 * first entry. The __manut_ord, __manut_docu and __manut_ordev check boxes choose which refresh
 * runs. Restore and delete act on the selected entry, joined to b4pdir, and then rerun the handler
 * of whichever box is checked so the list follows the disk. Errors go to ShowError and every
 * handler returns an empty string.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Telnorel {
  public partial class b4p {
		/// <summary>
		/// Lists the .inv files when the form is shown, whatever the check boxes say.
		/// </summary>
		private string __manut_anagform_show() {
			string localS1 = String.Empty;
			
			string localS2 = String.Empty;
			
			double localF1;
			
			double localF2;
			try {
				__manut_filelist.Items.Clear();
				__manut_filearray.Clear();
				this.Other.FileSearch("__manut_filearray", var__main_pathfile, "*.inv");
				localS1 = __manut_filearray.Count.ToString(cul);
				localS2 = "0";
				// The count goes to a string and back, and the loop limit is count minus one: with
				// 3 files localF1 is 2 and indices 0, 1 and 2 are read; with none it is -1 and the
				// loop never runs.
				localF1 = (localS1 == "" ? 0 : double.Parse(localS1, cul)) - 1;
				localF2 = double.Parse(localS2, cul);
				
				// localS2 is the string copy of the counter, and the index is parsed from it, so
				// both must be advanced together on each pass.
				while (localF2 <= localF1) {
					__manut_filelist.Items.Add(__manut_filearray[(int)(localS2 == "" ? 0 : double.Parse(localS2, cul))].ToString());
					localF2 = localF2 + 1;localS2 = localF2.ToString(cul);
				}
				// Selects the first entry only when there is one, so an empty list is left with no
				// selection.
				if (__manut_filelist.Items.Count > 0) {
					__manut_filelist.SelectedIndex = 0;
				}
				return String.Empty;
			} catch(Exception ex){
				ShowError(ex, "__manut_anagform_show");
				return String.Empty;
			}
		}

        /// <summary>
        /// AcceptChanges after Clear commits the removal, so the table holds no pending deleted
        /// rows when the viewer panel is hidden.
        /// </summary>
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

        /// <summary>
        /// Rebuilds the .inv list only while the box is checked; when it is unchecked the list
        /// keeps its previous contents and its first entry is still selected.
        /// </summary>
        private string __manut_ord_click() {
            string path1 = "";
            string path2 = "";
            double dl0;
            double dl1;
            try {
                if (__manut_ord.Checked.ToString(cul).ToLower(cul) == "true") {
                    __manut_filelist.Items.Clear();
                    __manut_filearray.Clear();
                    this.Other.FileSearch("__manut_filearray", var__main_pathfile, "*.inv");
                    path1 = __manut_filearray.Count.ToString(cul);
                    path2 = "0";
                    dl0 = (path1 == "" ? 0 : double.Parse(path1, cul)) - 1;
                    dl1 = double.Parse(path2, cul);
                    while (dl1 <= dl0) {
                        __manut_filelist.Items.Add(__manut_filearray[(int)(path2 == "" ? 0 : double.Parse(path2, cul))].ToString());
                        double o = dl1 = dl1 + 1;
                        path2 = o.ToString(cul);
                    }
                }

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

        /// <summary>
        /// Moves the selected file to a name that ends right after ".inv".
        /// </summary>
        private string __manut_ripristina_click()
        {
            try
            {
                // Restoring is refused while the order list or the document list is shown, so it
                // goes ahead only in __manut_ordev mode or with neither box checked.
                if (__manut_ord.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    return "";
                }
                if (__manut_docu.Checked.ToString(cul).ToLower(cul) == "true")
                {
                    return "";
                }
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
                // cutPosition falls just past the first ".inv": for "A.inv.CC" (length 8) IndexOf
                // gives 1, cutPosition is 5, and 3 characters are removed, leaving "A.inv". With
                // no ".inv" IndexOf gives -1, cutPosition is 3, and only the first three
                // characters remain.
                var cutPosition = selectedFile.IndexOf(".inv", 0) + 4;
                var restoredFile = selectedFile.Remove(cutPosition, nameLength - cutPosition);
                // MessageBox returns a DialogResult, and its int value 7 is DialogResult.No, which
                // is the answer tested below.
                var answer = ((int)MessageBox.Show("Ripristinare l'ordine evaso " + restoredFile + "?", "ordini", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)).ToString(cul);
                Application.DoEvents();
                if (LCompareEqual(answer, "7"))
                {
                    return "";
                }
                // Copy with overwrite, then delete, acts as a move that replaces an existing
                // target. If the copy throws, control goes to the catch, so the source is not
                // deleted. A rooted entry makes Path.Combine ignore b4pdir.
                File.Copy(Path.Combine(b4pdir, selectedFile), Path.Combine(b4pdir, restoredFile), true);
                File.Delete(Path.Combine(b4pdir, selectedFile));
                // Reruns the active list handler so the list shows the files now on disk.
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

private string __manut_cancella_click() {
string var__canc_message = "";
try {
if(LCompareEqual(__manut_filelist.Items.Count.ToString(cul),"0"))	 return "";
if(__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString() == "") return "";
// Answer 7 (DialogResult.No) leaves the file in place.
var__canc_message = ((int)System.Windows.Forms.MessageBox.Show("Cancellare il file " + __manut_filelist.Items[__manut_filelist.SelectedIndex].ToString() + "?",@"ordini",System.Windows.Forms.MessageBoxButtons.YesNo,System.Windows.Forms.MessageBoxIcon.Question,System.Windows.Forms.MessageBoxDefaultButton.Button1)).ToString(cul);
System.Windows.Forms.Application.DoEvents();
if(LCompareEqual(var__canc_message,"7"))	 return "";
// The list entry is joined to b4pdir; if the entry is a rooted path, Path.Combine returns it
// unchanged.
File.Delete(Path.Combine(b4pdir,__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString()));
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

/// <summary>
/// Opens the viewer panel on the selected file, with each line of the file as one row.
/// </summary>
string __manut_visual_click()
{
string b;
try {
	if (__manut_filelist.Items.Count.ToString(cul)=="0") {
		b = "";
		return b;
	}
	if (__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString()=="") {
		b = "";
		return b;
	}
	__manut_table1.dataTable.Clear();
	__manut_table1.dataTable.AcceptChanges();
	__manut_table1.GridLineColor = System.Drawing.Color.FromArgb(206,230,253);
	System.Windows.Forms.Application.DoEvents();
	__manut_panel1.Visible = bool.Parse("true".ToLower(cul));
	// Existence is tested on the entry joined to b4pdir, while LoadCSV is given the entry as
	// listed.
	if (System.IO.File.Exists(System.IO.Path.Combine(b4pdir,__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString())).ToString(cul).ToLower(cul).ToLower(cul)=="true") {
		// The single File column is added only on the first view, 480 wide scaled by fixX, and
		// stays in place for later loads.
		if (__manut_table1.dataTable.Columns.Count<1) {
			__manut_table1.AddCol(typeof(string),"File",(int)(480*fixX),false);
		}
		__manut_table1.Refresh();
		__manut_table1.LoadCSV(__manut_filelist.Items[__manut_filelist.SelectedIndex].ToString(),'\u0004'.ToString(cul).ToCharArray()[0],bool.Parse("false".ToLower(cul)),bool.Parse("false".ToLower(cul)));
	}
	b = "";
}
catch (Exception gvVar1) {
ShowError(gvVar1,"__manut_visual_click");
b = "";
}
return b;
}

		/// <summary>
		/// Builds one list from five searches in the order .CC, .DT, .FT, .BC and .BS. The array is
		/// cleared between searches but the list is not, so the results add up.
		/// </summary>
		string __manut_ordev_click ()
		{
			string count = "";
			string index = "";
			double indexStep;
			double indexState;
			double indexLimit;
			try
			{
				if (__manut_ordev.Checked.ToString (cul).ToLower (cul) == "true")
				{
					__manut_filelist.Items.Clear ();
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.CC");
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					indexStep = 1.0;
					indexState = Double.Parse (index, cul);
					indexLimit = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					// indexStep is always 1 here, so the test reduces to indexState <= indexLimit;
					// with 2 matches indices 0 and 1 are added.
					while (((indexStep > 0) ? (indexState <= indexLimit) : (indexState >= indexLimit)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (indexState = (indexState + indexStep)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.DT");
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					indexStep = 1.0;
					indexState = Double.Parse (index, cul);
					indexLimit = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((indexStep > 0) ? (indexState <= indexLimit) : (indexState >= indexLimit)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (indexState = (indexState + indexStep)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.FT");
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					indexStep = 1.0;
					indexState = Double.Parse (index, cul);
					indexLimit = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((indexStep > 0) ? (indexState <= indexLimit) : (indexState >= indexLimit)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (indexState = (indexState + indexStep)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.BC");
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					indexStep = 1.0;
					indexState = Double.Parse (index, cul);
					indexLimit = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((indexStep > 0) ? (indexState <= indexLimit) : (indexState >= indexLimit)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (indexState = (indexState + indexStep)).ToString (cul);
					}
					__manut_filearray.Clear ();
					Other.FileSearch ("__manut_filearray", var__main_pathfile, "*.BS");
					count = __manut_filearray.Count.ToString (cul);
					index = "0";
					indexStep = 1.0;
					indexState = Double.Parse (index, cul);
					indexLimit = ((count == "") ? 0 : Double.Parse (count, cul)) - 1;
					while (((indexStep > 0) ? (indexState <= indexLimit) : (indexState >= indexLimit)))
					 {
						__manut_filelist.Items.Add (__manut_filearray [(int) ((index == "") ? 0 : Double.Parse (index, cul))].ToString ());
						index = (indexState = (indexState + indexStep)).ToString (cul);
					}
				}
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

/// <summary>
/// Empties the list and the array before closing, so the next show starts from a fresh search.
/// </summary>
private String __manut_uscita_click()
{try{__manut_filelist.Items.Clear();
__manut_filearray.Clear();
__manut_anagform.close();
return "";
}catch(Exception ex){ShowError(ex,"__manut_uscita_click");;
return "";
}}

    	/// <summary>
    	/// Deletes progres.ini from b4pdir after a Yes answer; when the file is absent, nothing is
    	/// asked.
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
    	/// Lists the .txt files in the folder, apart from two names.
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
    				Other.FileSearch("__manut_filearray",var__main_pathfile,"*.txt");
    				var__manut_dim = (__manut_filearray.Count.ToString(cul));
    				var__manut_i = "0";
    				z = (var__manut_dim == "" ? 0 : double.Parse(var__manut_dim, cul)) - 1;
    				zz = double.Parse(var__manut_i, cul);
    				while(zz <= z ){
    					// Entries that RCompareEqual matches against var__main_pathfile plus
    					// "anag.txt" or "Items.txt" are left out, and the counter still advances
    					// for them.
    					if( RCompareEqual((__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString()),var__main_pathfile + "anag.txt") == false){
    						if( RCompareEqual((__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString()),var__main_pathfile + "Items.txt") == false){
    							__manut_filelist.Items.Add(__manut_filearray[((int)(var__manut_i == "" ? 0 : double.Parse(var__manut_i, cul)))].ToString());
    						}
    					}
    					zz = zz + 1;
    					var__manut_i = zz.ToString(cul);
    				}
    			}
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
  }
}
