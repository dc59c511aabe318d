/*
 * Builds the item screen that the handlers in articoli.cs drive, then binds each event to its
 * handler by name. The grid covers the top 200 design pixels with a button bar below it, and a
 * filter panel, an edit panel and an hourglass panel are placed over the grid's lower half. The
 * filter and edit panels both start at y 110 with height 100 and start hidden, so the handlers
 * shrink the grid to 105 pixels before showing one of them. Unlike those three panels, the bar is
 * made with add rather than panel(), so it is visible from the start.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    private void initialize_articoli() {
      __articoli_articoform = form("__articoli_articoform", "Articoli");
      // The grid covers y 0 to 200; the handlers switch its height between 105 and 200.
      __articoli_table1 = add(new CEnhancedTable(this), "__articoli_table1", __articoli_articoform, 0, 0, 240, 200, "");
      __articoli_panel2 = add(new CEnhancedPanel(this), "__articoli_panel2", __articoli_articoform, 0, 200, 240, 120, "");
      __articoli_filtra = add(new CEnhancedImageButton(this), "__articoli_filtra", __articoli_panel2, 5, 5, 55, 25, "Filtra");
      __articoli_btnsort = add(new CEnhancedImageButton(this), "__articoli_btnsort", __articoli_panel2, 65, 5, 55, 25, "Ordina");
      // The sort handler reads only radiobtn1: checked means ascending, and anything else
      // descending.
      __articoli_radiobtn1 = add(new CEnhancedRadioBtn(this), "__articoli_radiobtn1", __articoli_panel2, 125, 7, 55, 20, "Cresc.");
      __articoli_radiobtn2 = add(new CEnhancedRadioBtn(this), "__articoli_radiobtn2", __articoli_panel2, 180, 7, 55, 20, "Decr.");
      // Ascending is the sort direction when the screen opens.
      __articoli_radiobtn1.Checked = true;
      __articoli_editable = add(new CEnhancedImageButton(this), "__articoli_editable", __articoli_panel2, 5, 35, 55, 25, "Modifica");
      __articoli_aggiungi = add(new CEnhancedImageButton(this), "__articoli_aggiungi", __articoli_panel2, 62, 35, 63, 25, "Aggiungi");
      __articoli_rimuovi = add(new CEnhancedImageButton(this), "__articoli_rimuovi", __articoli_panel2, 127, 35, 55, 25, "Rimuovi");
      // Starts at "Rec: 0"; the open handler replaces this with the view count after each load.
      __articoli_recordt = add(new CEnhancedLabel(this), "__articoli_recordt", __articoli_panel2, 185, 40, 50, 20, "Rec: 0");
      __articoli_aprifile = add(new CEnhancedImageButton(this), "__articoli_aprifile", __articoli_panel2, 5, 65, 55, 25, "Apri");
      __articoli_salvafile = add(new CEnhancedImageButton(this), "__articoli_salvafile", __articoli_panel2, 65, 65, 55, 25, "Salva");
      __articoli_esci = add(new CEnhancedImageButton(this), "__articoli_esci", __articoli_panel2, 180, 65, 55, 25, "Esci");
      // The filter panel and the edit panel have identical bounds; the handlers hide one before
      // showing the other.
      __articoli_pnlfilter = panel("__articoli_pnlfilter", __articoli_articoform, 0, 110, 240, 100);
      __articoli_cmbcolumns = add(new CEnhancedCombo(this), "__articoli_cmbcolumns", __articoli_pnlfilter, 5, 5, 110, 20, "");
      __articoli_chklike = add(new CEnhancedCheckBox(this), "__articoli_chklike", __articoli_pnlfilter, 125, 5, 110, 20, "Uguale");
      __articoli_txtfilter = add(new CEnhancedTextBox(this), "__articoli_txtfilter", __articoli_pnlfilter, 5, 35, 230, 20, "");
      __articoli_btnfilter = add(new CEnhancedImageButton(this), "__articoli_btnfilter", __articoli_pnlfilter, 5, 65, 110, 30, "Filtra");
      __articoli_annufiltra = add(new CEnhancedImageButton(this), "__articoli_annufiltra", __articoli_pnlfilter, 125, 65, 110, 30, "Annulla");
      __articoli_panel3 = panel("__articoli_panel3", __articoli_articoform, 0, 110, 240, 100);
      __articoli_txtchange = add(new CEnhancedTextBox(this), "__articoli_txtchange", __articoli_panel3, 5, 5, 230, 20, "");
      __articoli_btnchange = add(new CEnhancedImageButton(this), "__articoli_btnchange", __articoli_panel3, 5, 35, 110, 30, "Cambia");
      __articoli_annulla = add(new CEnhancedImageButton(this), "__articoli_annulla", __articoli_panel3, 125, 35, 110, 30, "Annulla");
      // hload and hsave share the same bounds in the centred hourglass panel. The load handler
      // shows hload and the save handler shows hsave.
      __articoli_hourglass = panel("__articoli_hourglass", __articoli_articoform, 70, 110, 100, 60);
      __articoli_hload = add(new CEnhancedImage(this), "__articoli_hload", __articoli_hourglass, 30, 10, 40, 40, "");
      __articoli_hsave = add(new CEnhancedImage(this), "__articoli_hsave", __articoli_hourglass, 30, 10, 40, 40, "");
      // Raised last, so the overlay draws above the grid and both panels.
      __articoli_hourglass.BringToFront();
      // Registered by name only. The form's show handler enables the timer, and its tick loads the
      // file.
      __articoli_timer1 = register(new CEnhancedTimer(this), "__articoli_timer1");
      // Each binding uses the control name given to add, an event name and the name of the handler
      // sub.
      AddRuntimeEvent("__articoli_articoform", "show", "__articoli_articoform_show");
      AddRuntimeEvent("__articoli_timer1", "tick", "__articoli_timer1_tick");
      AddRuntimeEvent("__articoli_table1", "selectionchanged", "__articoli_table1_selectionchanged");
      AddRuntimeEvent("__articoli_esci", "click", "__articoli_esci_click");
      AddRuntimeEvent("__articoli_filtra", "click", "__articoli_filtra_click");
      AddRuntimeEvent("__articoli_btnsort", "click", "__articoli_btnsort_click");
      AddRuntimeEvent("__articoli_editable", "click", "__articoli_editable_click");
      AddRuntimeEvent("__articoli_salvafile", "click", "__articoli_salvafile_click");
      AddRuntimeEvent("__articoli_aprifile", "click", "__articoli_aprifile_click");
      AddRuntimeEvent("__articoli_aggiungi", "click", "__articoli_aggiungi_click");
      AddRuntimeEvent("__articoli_rimuovi", "click", "__articoli_rimuovi_click");
      AddRuntimeEvent("__articoli_txtfilter", "gotfocus", "__articoli_txtfilter_gotfocus");
      AddRuntimeEvent("__articoli_txtfilter", "keypress", "__articoli_txtfilter_keypress");
      AddRuntimeEvent("__articoli_btnfilter", "click", "__articoli_btnfilter_click");
      AddRuntimeEvent("__articoli_annufiltra", "click", "__articoli_annufiltra_click");
      AddRuntimeEvent("__articoli_txtchange", "gotfocus", "__articoli_txtchange_gotfocus");
      AddRuntimeEvent("__articoli_txtchange", "lostfocus", "__articoli_txtchange_lostfocus");
      AddRuntimeEvent("__articoli_txtchange", "keypress", "__articoli_txtchange_keypress");
      AddRuntimeEvent("__articoli_btnchange", "click", "__articoli_btnchange_click");
      AddRuntimeEvent("__articoli_annulla", "click", "__articoli_annulla_click");
    }
  }
}
