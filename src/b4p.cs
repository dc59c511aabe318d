/*
 * Starts the program and holds its shared runtime state in one partial class. Main builds the
 * class, and the constructor sets up helper objects, default date and time formats, the program
 * directory and a platform flag. It then calls initialize, _globals and the start routine in that
 * order, and enters the Windows Forms message loop only if a form was placed in shownForm.
 * Controls and streams are kept in name-keyed tables: AddRuntimeEvent wires events through them,
 * ShowError pauses running timers while it asks the user whether to go on, and CloseProgram tears
 * everything down. Further down are comparison helpers, string globals, per-sub int fields and
 * control fields grouped by form.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Drawing;
using System.Net.Sockets;
using System.IO;
using Telnorel;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p : CEnhancedObject {
    /// <summary>
    /// ShowError closes this form when the user answers No, and CloseProgram leaves it out of its
    /// Close pass.
    /// </summary>
    public CEnhancedForm mainForm;
    /// <summary>
    /// The constructor hands this form to Application.Run only when it is non-null after the start
    /// routine. CloseProgram sets it back to null.
    /// </summary>
    public CEnhancedForm shownForm;
    /// <summary>
    /// This field has the same name as its type, so inside this class the bare identifier means the
    /// field. It is built with this instance before any other startup call. AddRuntimeEvent falls
    /// back to it, and CloseProgram clears its htShemotAzamim table.
    /// </summary>
    public CEnhancedObject CEnhancedObject;

    public Color transColor = Color.Violet;
    public SolidBrush foreBrush = new SolidBrush(Color.Violet);
    public Hashtable htSubs = new Hashtable();
    /// <summary>
    /// Controls keyed by name. AddRuntimeEvent looks names up here, ShowError scans it for enabled
    /// timers, and CloseProgram closes and disposes its entries and then empties it.
    /// </summary>
    public CHtControls htControls = new CHtControls();
    public System.Collections.CaseInsensitiveComparer caseNotCompare;
    public Comparer caseCompare;
    public CCompareNumbers numbersCompare;
    public ASCIIEncoding ae = new ASCIIEncoding();
    /// <summary>
    /// Once this is set, ShowError returns true at once without showing a dialog, so no more error
    /// prompts appear while the program is closing.
    /// </summary>
    public bool quitFlag = false;
    public string sender = "";
    /// <summary>
    /// CloseProgram casts every value in this table to IStream and closes it, so each entry must
    /// implement IStream or that cast throws.
    /// </summary>
    public Hashtable htStreams = new Hashtable();
    private Other Other;
    string[] localVars;
    public string dateFormat;
    public string timeFormat;
    public string b4pdir;
    /// <summary>
    /// Static string that holds "true" or "false" rather than a bool. The constructor sets it.
    /// </summary>
    public static string cPPC;
    /// <summary>
    /// Records the thread that ran the constructor. That same thread goes on to run the message
    /// loop.
    /// </summary>
    public Thread tdRunning;
    public Exception lastError;
    private string[] var__main_args;

    Random rnd = new Random();
    private InputPanel inputPanel = new InputPanel();

    /// <summary>
    /// All the work, including the message loop, happens inside the constructor. Main returns only
    /// after the loop ends or startup fails.
    /// </summary>
    static void Main(string[] args) {
      new b4p(args);
    }

    public b4p(String[] args) {
      // The try covers Application.Run as well, so an exception that escapes the message loop also
      // ends in the error box below.
      try {
        CEnhancedObject = new CEnhancedObject(this);
        Other = new Other(this);
        // Default formats are a two-digit month, two-digit day and four-digit year, and a 24-hour
        // clock with hours and minutes.
        dateFormat = "MM/dd/yyyy";
        timeFormat = "HH:mm";
        this.tdRunning = Thread.CurrentThread;
        // CodeBase is a URI-style string, so the directory part still carries a "file:\" prefix.
        // The six-character Remove strips exactly that prefix. For example, "file:\Program
        // Files\App" becomes "\Program Files\App". Under Mono on Linux the prefix is "file:/", and
        // the five-character Remove leaves the rooted path, "file:/opt/app" becoming "/opt/app".
        b4pdir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
        // The flag defaults to "true" and becomes "false" only when the path carries the backslash
        // prefix and the OS is not Windows CE. A Windows CE path, a slash-prefixed path, or a path
        // with neither prefix leaves it "true".
        cPPC = "true";
        if (b4pdir.StartsWith(@"file:\")) {
          b4pdir = b4pdir.Remove(0, 6);
          if (Environment.OSVersion.Platform != PlatformID.WinCE)
            cPPC = "false";
        } else if (b4pdir.StartsWith("file:/"))
          b4pdir = b4pdir.Remove(0, 5);
        // The order matters here: args and autoScale are set first, then initialize runs, then
        // _globals assigns starting values, then the start routine runs. If the start routine
        // leaves shownForm null, the constructor returns without a message loop and the program
        // ends.
        var__main_args = args;
        autoScale = true;
        initialize();
        _globals();
        __main_app_start();
        if (shownForm != null)
          Application.Run(shownForm);
      } catch(Exception e) {
        // The startup error is shown as "Error loading program." followed by the exception
        // message. The constructor then returns, so Main ends.
        MessageBox.Show("Error loading program.\n" + e.Message, "Basic4ppc", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
      }
    }

    /// <summary>
    /// Looks the name up in htControls. A control that implements IEnhancedControl registers the
    /// event on itself. Any other lookup result, null included, is passed with its name to the
    /// helper object. The subName is recorded as the target for eventName.
    /// </summary>
    void AddRuntimeEvent(string name, string eventName, string subName) {
      if (htControls[name] is IEnhancedControl)
        ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
      else
        CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
    }

    /// <summary>
    /// Treats the empty string and "0" as equal in either order, and otherwise uses ordinary string
    /// equality. For example, ("", "0") and ("0", "") are both true, ("", "00") is false, and
    /// (null, "0") is false.
    /// </summary>
    public bool CompareEqual(String lSide, String rSide) {
      if ((lSide == "" && rSide == "0") || (lSide == "0" && rSide == ""))
        return true;
      else
        return lSide == rSide;
    }
    /// <summary>
    /// One-sided form: only an empty left side matches a right side of "0". So ("", "0") is true
    /// while ("0", "") falls through to == and is false.
    /// </summary>
    public bool LCompareEqual(String lSide, String rSide) {
      if ((lSide == "" && rSide == "0"))
        return true;
      else
        return lSide == rSide;
    }
    /// <summary>
    /// The mirror of LCompareEqual: only a left side of "0" matches an empty right side. So ("0",
    /// "") is true and ("", "0") is false.
    /// </summary>
    public bool RCompareEqual(String lSide, String rSide) {
      if ((lSide == "0" && rSide == ""))
        return true;
      else
        return lSide == rSide;
    }

    /// <summary>
    /// Returns true when the program is quitting and false when the user chose to continue. The
    /// cursor is reset first so the dialog does not appear under a wait cursor. If quitFlag is
    /// already set, it returns true without asking.
    /// </summary>
    public bool ShowError(Exception ex, String subName) {
      Cursor.Current = Cursors.Default;
      if (quitFlag)
        return true;
      // Only timers that were running are collected and stopped, so they cannot tick while the
      // modal box is open. A timer that was already off stays off afterwards.
      ArrayList timerList = new ArrayList();
      foreach (DictionaryEntry de in htControls) {
        object o = de.Value;
        if (o is System.Windows.Forms.Timer)
          if (((System.Windows.Forms.Timer)o).Enabled) {
            ((System.Windows.Forms.Timer)o).Enabled = false;
            timerList.Add(o);
          }
      }
      // The text reads "An error occurred on sub <name>.", then a blank line, the exception
      // message, and "Continue?". Yes is the default button.
      DialogResult dr = MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?",
        "Basic4ppc", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
      // Choosing No marks the program as quitting and closes mainForm if there is one, then
      // reports true to the caller.
      if (dr == DialogResult.No) {
        quitFlag = true;
        if (mainForm != null)
          mainForm.Close();
        return true;
      } else {
        // On Yes, exactly the timers that were stopped above are started again.
        foreach (System.Windows.Forms.Timer t in timerList)
          t.Enabled = true;
        return false;
      }
    }
    /// <summary>
    /// quitFlag is set first, so any ShowError call made during teardown returns true without a
    /// dialog. shownForm is cleared so nothing treats it as the current form.
    /// </summary>
    public void CloseProgram() {
      quitFlag = true;
      shownForm = null;
      if (CEnhancedObject.htShemotAzamim != null)
        CEnhancedObject.htShemotAzamim.Clear();
      // Every stream is closed before the table is emptied. A stream whose Close throws stops the
      // method here, because this loop has no try block.
      foreach (DictionaryEntry de in htStreams)
        ((IStream)de.Value).Close();
      htStreams.Clear();
      object o;
      // Forms other than mainForm are closed and timers are switched off. Then any entry that
      // implements IDisposable is disposed, mainForm included. A Dispose that throws is swallowed
      // so the loop reaches the remaining entries.
      foreach (DictionaryEntry de in htControls) {
        o = de.Value;
        if ((o is CEnhancedForm) && (o != mainForm))
          ((CEnhancedForm)o).Close();
        else if (o is System.Windows.Forms.Timer)
          ((System.Windows.Forms.Timer)o).Enabled = false;
        try {
          if ((o != null) && (o is IDisposable))
            ((IDisposable)o).Dispose();
        } catch {}
      }
      htControls.Clear();
      // Cleared tables are followed by a forced garbage collection, and the cursor is reset to the
      // default.
      GC.Collect();
      Cursor.Current = Cursors.Default;
    }

  /// <summary>
  /// Typed as object; _globals gives it an empty string array.
  /// </summary>
  private object var__modif_words;
    /// <summary>
    /// These string globals start as "" and only some of them get other starting values in
    /// _globals.
    /// </summary>
    private String var__stampao_flagi = "";
    private String var__stampao_nprogressivo = "";
    private String var__main_tido = "";
    private String var__main_colonne = "";
    private String var__main_pathfile = "";
    private String var__main_azindi = "";
    private String var__main_azcit = "";
    private String var__main_invfile = "";
    private String var__main_dummy = "";
    private String var__main_rtr = "";
    private String var__main_tise = "";
    private String var__main_portacom = "";
    private String var__main_descrivi = "";
    private String var__main_showdesc = "";
    private String var__main_perciva = "";
    private String var__main_fildatab = "";
    private String var__main_azpiva = "";
    private String var__main_nupro = "";
    private String var__main_azraso = "";
    private String var__main_fildatabitem = "";
    private String var__main_showdat = "";
    private String var__main_azprov = "";
    private String var__ordine_nofile = "";
    private String var__stampa_flagi = "";
    private String var__stampa_nprogressivo = "";
    /// <summary>
    /// Assigns starting values to globals; the return value is always "". The two progressive
    /// counters get the integer 1 formatted with cul, and the flag-style fields get "0". The others
    /// keep their "" initializers.
    /// </summary>
    private String _globals() {
      // An empty array rather than null, so readers see zero elements.
      var__modif_words = new string[0];
      var__stampao_nprogressivo = 1 .ToString(cul);
      var__stampao_flagi = "0";
      var__main_rtr = "0";
      var__stampa_nprogressivo = 1 .ToString(cul);
      var__stampa_flagi = "0";
      return "";
    }

/// <summary>
/// The err__ fields hold per-sub error state for the subs they are named after; their code is not
/// in this file but in the file of their form.
/// </summary>
private int err__ordine_btnfilter_click;

    /// <summary>
    /// Like the field above, each of these int fields takes the name of a form prefix and a sub.
    /// </summary>
    private int err__stampa_stampa40;

    private int err__ordine_confermaanag_click;

    private int err__modif_btnchange_click;

    private int err__stampa_connetti_click;

    private int err__ordine_cercabarcode;

    private int err__stampao_connetti_click;

    private int err__stampa_stampa60;

    private int err__acqui_btnfilter_click;

    private int err__stampao_stampa40;

    private int err__stampao_stampa60;

    private int err__articoli_btnfilter_click;

        /// <summary>
        /// From here to the end, the fields hold typed control references grouped by form prefix:
        /// ordine, articoli, stampa, stampao, acqui, main, modif and manut. Each group ends with
        /// its own FormLib.FormLib field. As reference fields they are null until assigned.
        /// </summary>
        private EnhancedControls.CEnhancedForm __ordine_anagform;

    private EnhancedControls.CEnhancedPanel __ordine_hourglass;

    private EnhancedControls.CEnhancedPanel __ordine_panel2;

    private EnhancedControls.CEnhancedPanel __ordine_panel3;

    private EnhancedControls.CEnhancedImageButton __ordine_sipbtn;

    private EnhancedControls.CEnhancedImageButton __ordine_confermaanag;

    private EnhancedControls.CEnhancedLabel __ordine_totpezzi;

    private EnhancedControls.CEnhancedLabel __ordine_label9;

    private EnhancedControls.CEnhancedImageButton __ordine_esciedit;

    private EnhancedControls.CEnhancedImageButton __ordine_rimuovi;

    /// <summary>
    /// The ordine group has two tables, table2 here and table1 further down, each a separate
    /// CEnhancedTable.
    /// </summary>
    private EnhancedControls.CEnhancedTable __ordine_table2;

    private EnhancedControls.CEnhancedTimer __ordine_timer1;

    private EnhancedControls.CEnhancedLabel __ordine_piva;

    private EnhancedControls.CEnhancedLabel __ordine_prov;

    private EnhancedControls.CEnhancedLabel __ordine_citta;

    private EnhancedControls.CEnhancedLabel __ordine_indir;

    private EnhancedControls.CEnhancedLabel __ordine_rasoc;

    private EnhancedControls.CEnhancedLabel __ordine_listi;

    private EnhancedControls.CEnhancedLabel __ordine_cocli;

    private EnhancedControls.CEnhancedImageButton __ordine_articoli;
    private EnhancedControls.CEnhancedImageButton __ordine_annullacerca;

    private EnhancedControls.CEnhancedTextBox __ordine_quantita;

    private EnhancedControls.CEnhancedLabel __ordine_label2;

    private EnhancedControls.CEnhancedTextBox __ordine_barcode;
    private EnhancedControls.CEnhancedImageButton __ordine_esci;

    private EnhancedControls.CEnhancedImage __ordine_hload;

    private EnhancedControls.CEnhancedImageButton __ordine_btnfilter;

    private EnhancedControls.CEnhancedCombo __ordine_cmbcolumns;

    private EnhancedControls.CEnhancedTextBox __ordine_txtfilter;

    private EnhancedControls.CEnhancedImageButton __ordine_btnsortdisc;

    private EnhancedControls.CEnhancedImageButton __ordine_trovato;

    private EnhancedControls.CEnhancedImageButton __ordine_btnsort;

    private EnhancedControls.CEnhancedTable __ordine_table1;

    private EnhancedControls.CEnhancedLabel __ordine_label1;

    private EnhancedControls.CEnhancedLabel __ordine_nordine;

    private EnhancedControls.CEnhancedLabel __ordine_label7;

    private EnhancedControls.CEnhancedImageButton __ordine_enter;

    private EnhancedControls.CEnhancedCheckBox __ordine_chklike;

    private EnhancedControls.CEnhancedImageButton __ordine_annullaord;

    private EnhancedControls.CEnhancedPanel __ordine_panel1;

    private EnhancedControls.CEnhancedImageButton __ordine_ordine;

    private EnhancedControls.CEnhancedTextBox __ordine_note;

    private EnhancedControls.CEnhancedLabel __ordine_descrizione;

    private EnhancedControls.CEnhancedLabel __ordine_label4;

    private EnhancedControls.CEnhancedLabel __ordine_prezzo;

    private EnhancedControls.CEnhancedLabel __ordine_label3;

    private EnhancedControls.CEnhancedLabel __ordine_label5;

    private FormLib.FormLib __ordine_flib;

    /// <summary>
    /// The articoli group begins with its form, followed by its timer, panels, table and buttons.
    /// </summary>
    private EnhancedControls.CEnhancedForm __articoli_articoform;

    private EnhancedControls.CEnhancedTimer __articoli_timer1;

    private EnhancedControls.CEnhancedPanel __articoli_hourglass;

    private EnhancedControls.CEnhancedTable __articoli_table1;

    private EnhancedControls.CEnhancedImage __articoli_hsave;

    private EnhancedControls.CEnhancedImage __articoli_hload;

    private EnhancedControls.CEnhancedPanel __articoli_pnlfilter;

    private EnhancedControls.CEnhancedCheckBox __articoli_chklike;

    private EnhancedControls.CEnhancedCombo __articoli_cmbcolumns;

    private EnhancedControls.CEnhancedTextBox __articoli_txtfilter;

    private EnhancedControls.CEnhancedImageButton __articoli_annufiltra;
    private EnhancedControls.CEnhancedImageButton __articoli_btnfilter;

    private EnhancedControls.CEnhancedPanel __articoli_panel2;

    private EnhancedControls.CEnhancedLabel __articoli_recordt;

    private EnhancedControls.CEnhancedRadioBtn __articoli_radiobtn2;

    private EnhancedControls.CEnhancedRadioBtn __articoli_radiobtn1;
    private EnhancedControls.CEnhancedImageButton __articoli_esci;

    private EnhancedControls.CEnhancedImageButton __articoli_filtra;

    private EnhancedControls.CEnhancedImageButton __articoli_btnsort;

    private EnhancedControls.CEnhancedImageButton __articoli_editable;

    private EnhancedControls.CEnhancedImageButton __articoli_salvafile;

    private EnhancedControls.CEnhancedImageButton __articoli_aprifile;

    private EnhancedControls.CEnhancedPanel __articoli_panel3;

    private EnhancedControls.CEnhancedImageButton __articoli_rimuovi;

    private EnhancedControls.CEnhancedImageButton __articoli_aggiungi;

    private EnhancedControls.CEnhancedImageButton __articoli_btnchange;

    private EnhancedControls.CEnhancedImageButton __articoli_annulla;

    private EnhancedControls.CEnhancedTextBox __articoli_txtchange;

    private FormLib.FormLib __articoli_flib;

    /// <summary>
    /// The stampa group contains a Serial.Serial field next to its combo boxes and buttons.
    /// </summary>
    private EnhancedControls.CEnhancedForm __stampa_stampaform;

    private EnhancedControls.CEnhancedCombo __stampa_interpause;

    private EnhancedControls.CEnhancedLabel __stampa_label3;

    private EnhancedControls.CEnhancedCombo __stampa_copie;

    private EnhancedControls.CEnhancedLabel __stampa_label8;

    private EnhancedControls.CEnhancedLabel __stampa_nordine;

    private EnhancedControls.CEnhancedLabel __stampa_totlord;

    private EnhancedControls.CEnhancedLabel __stampa_label18;

    private EnhancedControls.CEnhancedLabel __stampa_totiva;

    private EnhancedControls.CEnhancedLabel __stampa_label17;

    private EnhancedControls.CEnhancedLabel __stampa_totordine;

    private EnhancedControls.CEnhancedLabel __stampa_label16;

    private EnhancedControls.CEnhancedLabel __stampa_totpezzi;

    private EnhancedControls.CEnhancedLabel __stampa_label15;

    private EnhancedControls.CEnhancedLabel __stampa_citta;

    private EnhancedControls.CEnhancedLabel __stampa_prov;

    private EnhancedControls.CEnhancedLabel __stampa_indir;

    private EnhancedControls.CEnhancedCombo __stampa_seriale;

    /// <summary>
    /// A Serial.Serial object rather than a control, held next to the form's controls.
    /// </summary>
    private Serial.Serial __stampa_serial;

    private EnhancedControls.CEnhancedLabel __stampa_piva;

    private EnhancedControls.CEnhancedLabel __stampa_rasoc;

    private EnhancedControls.CEnhancedLabel __stampa_cocli;

    private EnhancedControls.CEnhancedLabel __stampa_label9;

    private EnhancedControls.CEnhancedCombo __stampa_tipdoc;

    private EnhancedControls.CEnhancedTextBox __stampa_ndoc;

    private EnhancedControls.CEnhancedLabel __stampa_label5;

    private EnhancedControls.CEnhancedLabel __stampa_label6;

    private EnhancedControls.CEnhancedLabel __stampa_label2;

    private EnhancedControls.CEnhancedRadioBtn __stampa_col40;

    private EnhancedControls.CEnhancedRadioBtn __stampa_col60;

    private EnhancedControls.CEnhancedLabel __stampa_label1;

    private EnhancedControls.CEnhancedImageButton __stampa_stampa;

    private EnhancedControls.CEnhancedImageButton __stampa_uscita;

    private EnhancedControls.CEnhancedImageButton __stampa_stop;

    private EnhancedControls.CEnhancedImageButton __stampa_connetti;

    private EnhancedControls.CEnhancedLabel __stampa_label10;

    private EnhancedControls.CEnhancedLabel __stampa_label7;

    private EnhancedControls.CEnhancedLabel __stampa_label4;

    private FormLib.FormLib __stampa_flib;

    /// <summary>
    /// The stampao group repeats the stampa field names one for one, including its own
    /// Serial.Serial and FormLib. The two groups are separate fields, so setting one does not touch
    /// the other.
    /// </summary>
    private EnhancedControls.CEnhancedForm __stampao_stampaform;

    private EnhancedControls.CEnhancedCombo __stampao_interpause;

    private EnhancedControls.CEnhancedLabel __stampao_label3;

    private EnhancedControls.CEnhancedCombo __stampao_copie;

    private EnhancedControls.CEnhancedLabel __stampao_label8;

    private EnhancedControls.CEnhancedLabel __stampao_nordine;

    private EnhancedControls.CEnhancedLabel __stampao_totlord;

    private EnhancedControls.CEnhancedLabel __stampao_label18;

    private EnhancedControls.CEnhancedLabel __stampao_totiva;

    private EnhancedControls.CEnhancedLabel __stampao_label17;

    private EnhancedControls.CEnhancedLabel __stampao_totordine;

    private EnhancedControls.CEnhancedLabel __stampao_label16;

    private EnhancedControls.CEnhancedLabel __stampao_totpezzi;

    private EnhancedControls.CEnhancedLabel __stampao_label15;

    private EnhancedControls.CEnhancedLabel __stampao_citta;

    private EnhancedControls.CEnhancedLabel __stampao_prov;

    private EnhancedControls.CEnhancedLabel __stampao_indir;

    private EnhancedControls.CEnhancedCombo __stampao_seriale;

    /// <summary>
    /// This group's own Serial.Serial, separate from __stampa_serial.
    /// </summary>
    private Serial.Serial __stampao_serial;

    private EnhancedControls.CEnhancedLabel __stampao_piva;

    private EnhancedControls.CEnhancedLabel __stampao_rasoc;

    private EnhancedControls.CEnhancedLabel __stampao_cocli;

    private EnhancedControls.CEnhancedLabel __stampao_label9;

    private EnhancedControls.CEnhancedCombo __stampao_tipdoc;

    private EnhancedControls.CEnhancedTextBox __stampao_ndoc;

    private EnhancedControls.CEnhancedLabel __stampao_label5;

    private EnhancedControls.CEnhancedLabel __stampao_label6;

    private EnhancedControls.CEnhancedLabel __stampao_label2;

    private EnhancedControls.CEnhancedRadioBtn __stampao_col40;

    private EnhancedControls.CEnhancedRadioBtn __stampao_col60;

    private EnhancedControls.CEnhancedLabel __stampao_label1;

    private EnhancedControls.CEnhancedImageButton __stampao_stampa;

    private EnhancedControls.CEnhancedImageButton __stampao_uscita;

    private EnhancedControls.CEnhancedImageButton __stampao_stop;

    private EnhancedControls.CEnhancedImageButton __stampao_connetti;

    private EnhancedControls.CEnhancedLabel __stampao_label10;

    private EnhancedControls.CEnhancedLabel __stampao_label7;

    private EnhancedControls.CEnhancedLabel __stampao_label4;

    private FormLib.FormLib __stampao_flib;

    /// <summary>
    /// The acqui group begins with its form, followed by its timer, filter controls, table and
    /// labels.
    /// </summary>
    private EnhancedControls.CEnhancedForm __acqui_anagform;

    private EnhancedControls.CEnhancedTimer __acqui_timer1;

    private EnhancedControls.CEnhancedImageButton __acqui_esci;

    private EnhancedControls.CEnhancedCombo __acqui_cmbcolumns;

    private EnhancedControls.CEnhancedImageButton __acqui_btnfilter;

    private EnhancedControls.CEnhancedTextBox __acqui_txtfilter;

    private EnhancedControls.CEnhancedPanel __acqui_hourglass;

    private EnhancedControls.CEnhancedImage __acqui_hsave;

    private EnhancedControls.CEnhancedImage __acqui_hload;

    private EnhancedControls.CEnhancedCheckBox __acqui_chklike;

    private EnhancedControls.CEnhancedPanel __acqui_panel3;

    private EnhancedControls.CEnhancedImageButton __acqui_btnsortdisc;

    private EnhancedControls.CEnhancedImageButton __acqui_trovato;

    private EnhancedControls.CEnhancedImageButton __acqui_btnsort;

    private EnhancedControls.CEnhancedTable __acqui_table1;

    private EnhancedControls.CEnhancedPanel __acqui_panel1;

    private EnhancedControls.CEnhancedImageButton __acqui_confermaanag;

    private EnhancedControls.CEnhancedLabel __acqui_prov;

    private EnhancedControls.CEnhancedLabel __acqui_listi;

    private EnhancedControls.CEnhancedLabel __acqui_piva;

    private EnhancedControls.CEnhancedLabel __acqui_citta;

    private EnhancedControls.CEnhancedLabel __acqui_indir;

    private EnhancedControls.CEnhancedLabel __acqui_cocli;

    private EnhancedControls.CEnhancedLabel __acqui_rasoc;

    private EnhancedControls.CEnhancedLabel __acqui_label1;

    private FormLib.FormLib __acqui_flib;


    /// <summary>
    /// The main group holds three CEnhancedForm fields (prefana, preferenze and ordini) together
    /// with their controls and a set of CEnhancedMenu fields.
    /// </summary>
    private EnhancedControls.CEnhancedForm __main_prefana;

    private EnhancedControls.CEnhancedCombo __main_tipdoc;

    private EnhancedControls.CEnhancedLabel __main_label15;

    private EnhancedControls.CEnhancedCombo __main_tipsep;

    private EnhancedControls.CEnhancedImageButton __main_annull;

    private EnhancedControls.CEnhancedImageButton __main_okana;

    private EnhancedControls.CEnhancedCheckBox __main_nprog;

    private EnhancedControls.CEnhancedCombo __main_tipiva;

    private EnhancedControls.CEnhancedLabel __main_label14;

    private EnhancedControls.CEnhancedTextBox __main_piva;

    private EnhancedControls.CEnhancedLabel __main_label13;

    private EnhancedControls.CEnhancedTextBox __main_prov;

    private EnhancedControls.CEnhancedLabel __main_label12;

    private EnhancedControls.CEnhancedTextBox __main_citta;

    private EnhancedControls.CEnhancedLabel __main_label11;

    private EnhancedControls.CEnhancedTextBox __main_indi;

    private EnhancedControls.CEnhancedLabel __main_label10;

    private EnhancedControls.CEnhancedTextBox __main_raso;

    private EnhancedControls.CEnhancedLabel __main_label9;

    private EnhancedControls.CEnhancedLabel __main_label16;

    /// <summary>
    /// A second form within the main group, with its own checkboxes, radio buttons and buttons.
    /// </summary>
    private EnhancedControls.CEnhancedForm __main_preferenze;

    private EnhancedControls.CEnhancedCheckBox __main_checkbox3;

    private EnhancedControls.CEnhancedCheckBox __main_checkbox1;

    private EnhancedControls.CEnhancedLabel __main_label7;

    private EnhancedControls.CEnhancedImageButton __main_annulla;

    private EnhancedControls.CEnhancedImageButton __main_default;
    private EnhancedControls.CEnhancedImageButton __main_okbtn;

    private EnhancedControls.CEnhancedCheckBox __main_checkbox2;

    private EnhancedControls.CEnhancedRadioBtn __main_radio2;

    private EnhancedControls.CEnhancedRadioBtn __main_radio1;

    private EnhancedControls.CEnhancedTextBox __main_percorso;

    private EnhancedControls.CEnhancedLabel __main_label5;

    private EnhancedControls.CEnhancedLabel __main_label3;

    private EnhancedControls.CEnhancedLabel __main_label4;

    /// <summary>
    /// The third form of the main group; its menu fields follow below.
    /// </summary>
    private EnhancedControls.CEnhancedForm __main_ordini;

    private EnhancedControls.CEnhancedPanel __main_abtpanel;

    private EnhancedControls.CEnhancedImageButton __main_aboutbt;

    private EnhancedControls.CEnhancedImageButton __main_okabout;

    private EnhancedControls.CEnhancedImage __main_image2;

    private EnhancedControls.CEnhancedImageButton __main_button6;

    private EnhancedControls.CEnhancedImageButton __main_button5;

    private EnhancedControls.CEnhancedImageButton __main_button4;

    private EnhancedControls.CEnhancedImageButton __main_button1;

    private EnhancedControls.CEnhancedLabel __main_label1;

    private EnhancedControls.CEnhancedImage __main_image1;

    /// <summary>
    /// The CEnhancedMenu fields of the main group run from file through menu7, with about placed
    /// between menu6 and menu7.
    /// </summary>
    private EnhancedControls.CEnhancedMenu __main_file;

    private EnhancedControls.CEnhancedMenu __main_menu1;

    private EnhancedControls.CEnhancedMenu __main_menu2;

    private EnhancedControls.CEnhancedMenu __main_menu3;

    private EnhancedControls.CEnhancedMenu __main_menu4;

    private EnhancedControls.CEnhancedMenu __main_menu5;

    private EnhancedControls.CEnhancedMenu __main_menu6;

    private EnhancedControls.CEnhancedMenu __main_about;

    private EnhancedControls.CEnhancedMenu __main_menu7;

    private FormLib.FormLib __main_flib;


    /// <summary>
    /// The modif group begins with its form, followed by its labels, panel, buttons, text box and
    /// one table.
    /// </summary>
    private EnhancedControls.CEnhancedForm __modif_anagform;

    private EnhancedControls.CEnhancedImageButton __modif_eliminaord;

    private EnhancedControls.CEnhancedImageButton __modif_annullaord;

    private EnhancedControls.CEnhancedLabel __modif_cocli;

    private EnhancedControls.CEnhancedLabel __modif_rasoc;

    private EnhancedControls.CEnhancedLabel __modif_indir;

    private EnhancedControls.CEnhancedLabel __modif_piva;

    private EnhancedControls.CEnhancedLabel __modif_prov;

    private EnhancedControls.CEnhancedLabel __modif_citta;

    private EnhancedControls.CEnhancedLabel __modif_nordine;

    private EnhancedControls.CEnhancedLabel __modif_label1;

    private EnhancedControls.CEnhancedLabel __modif_nomefile;

    private EnhancedControls.CEnhancedPanel __modif_panel2;

    private EnhancedControls.CEnhancedLabel __modif_totpezzi;

    private EnhancedControls.CEnhancedLabel __modif_totordine;

    private EnhancedControls.CEnhancedLabel __modif_label10;

    private EnhancedControls.CEnhancedLabel __modif_label9;

    private EnhancedControls.CEnhancedImageButton __modif_apriordine;

    private EnhancedControls.CEnhancedImageButton __modif_rimuovi;

    private EnhancedControls.CEnhancedImageButton __modif_aggiungi;

    private EnhancedControls.CEnhancedImageButton __modif_btnchange;

    private EnhancedControls.CEnhancedTextBox __modif_txtchange;

    private EnhancedControls.CEnhancedTable __modif_table2;

    private FormLib.FormLib __modif_flib;


    /// <summary>
    /// The manut group begins with its form, followed by its panel, table and buttons.
    /// </summary>
    private EnhancedControls.CEnhancedForm __manut_anagform;

    private EnhancedControls.CEnhancedPanel __manut_panel1;

    private EnhancedControls.CEnhancedTable __manut_table1;

    private EnhancedControls.CEnhancedImageButton __manut_chiudivisual;

    private EnhancedControls.CEnhancedImageButton __manut_visual;

    private EnhancedControls.CEnhancedImageButton __manut_uscita;

    /// <summary>
    /// A plain ArrayList stored among the manut controls, next to the file list box.
    /// </summary>
    private System.Collections.ArrayList __manut_filearray;

    private EnhancedControls.CEnhancedListBox __manut_filelist;

    private EnhancedControls.CEnhancedImageButton __manut_cancella;

    private EnhancedControls.CEnhancedImageButton __manut_ripristina;

    private EnhancedControls.CEnhancedImageButton __manut_azzera;

    private EnhancedControls.CEnhancedLabel __manut_label1;

    private EnhancedControls.CEnhancedRadioBtn __manut_ordev;

    private EnhancedControls.CEnhancedRadioBtn __manut_docu;

    private EnhancedControls.CEnhancedRadioBtn __manut_ord;

    /// <summary>
    /// Last FormLib field; it closes the manut group and the list of control fields.
    /// </summary>
    private FormLib.FormLib __manut_flib;
  }
}
