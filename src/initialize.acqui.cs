/*
 * Builds the customer screen and binds each control's event to its handler by name. The screen has
 * a filter row at the top, labels for one customer's fields, a table panel with sort and choose
 * buttons, edit and exit buttons, and an hourglass overlay. Positions are given in the 240 x 320
 * design and are scaled by add. Both panels, and the hourglass, start hidden because panel() hides
 * what it makes; the table panel is brought in front of the labels' area.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    private EnhancedControls.CEnhancedImageButton __acqui_aggiungi;
    private EnhancedControls.CEnhancedImageButton __acqui_rimuovi;
    private EnhancedControls.CEnhancedImageButton __acqui_salvafile;
    private EnhancedControls.CEnhancedImageButton __acqui_filtra;

    private void initialize_acqui() {
      // The form is created first because every add below needs it as a parent.
      __acqui_anagform = form("__acqui_anagform", "Clienti");
      // The timer is registered by name only; it gets no parent and no bounds.
      __acqui_timer1 = register(new CEnhancedTimer(this), "__acqui_timer1");
      __acqui_cmbcolumns = add(new CEnhancedCombo(this), "__acqui_cmbcolumns", __acqui_anagform, 5, 5, 90, 20, "");
      __acqui_txtfilter = add(new CEnhancedTextBox(this), "__acqui_txtfilter", __acqui_anagform, 100, 5, 135, 20, "");
      __acqui_chklike = add(new CEnhancedCheckBox(this), "__acqui_chklike", __acqui_anagform, 5, 30, 90, 20, "Uguale");
      __acqui_btnfilter = add(new CEnhancedImageButton(this), "__acqui_btnfilter", __acqui_anagform, 100, 28, 70, 22, "Cerca");
      __acqui_filtra = add(new CEnhancedImageButton(this), "__acqui_filtra", __acqui_anagform, 175, 28, 60, 22, "Colonne");
      __acqui_label1 = add(new CEnhancedLabel(this), "__acqui_label1", __acqui_anagform, 5, 60, 230, 18, "Cliente");
      __acqui_cocli = add(new CEnhancedLabel(this), "__acqui_cocli", __acqui_anagform, 5, 80, 110, 18, "");
      __acqui_listi = add(new CEnhancedLabel(this), "__acqui_listi", __acqui_anagform, 125, 80, 110, 18, "");
      __acqui_rasoc = add(new CEnhancedLabel(this), "__acqui_rasoc", __acqui_anagform, 5, 100, 230, 18, "");
      __acqui_indir = add(new CEnhancedLabel(this), "__acqui_indir", __acqui_anagform, 5, 120, 230, 18, "");
      __acqui_citta = add(new CEnhancedLabel(this), "__acqui_citta", __acqui_anagform, 5, 140, 170, 18, "");
      __acqui_prov = add(new CEnhancedLabel(this), "__acqui_prov", __acqui_anagform, 180, 140, 55, 18, "");
      __acqui_piva = add(new CEnhancedLabel(this), "__acqui_piva", __acqui_anagform, 5, 160, 230, 18, "");
      // panel1 and panel3 both start at y 55 on the form. panel3 is 5 pixels taller and holds the
      // table and its buttons.
      __acqui_panel1 = panel("__acqui_panel1", __acqui_anagform, 0, 55, 240, 130);
      __acqui_panel3 = panel("__acqui_panel3", __acqui_anagform, 0, 55, 240, 135);
      // The table is a child of panel3, so its coordinates are relative to that panel and it is
      // hidden whenever panel3 is.
      __acqui_table1 = add(new CEnhancedTable(this), "__acqui_table1", __acqui_panel3, 0, 0, 240, 105, "");
      __acqui_btnsort = add(new CEnhancedImageButton(this), "__acqui_btnsort", __acqui_panel3, 5, 110, 50, 22, "A-Z");
      __acqui_btnsortdisc = add(new CEnhancedImageButton(this), "__acqui_btnsortdisc", __acqui_panel3, 60, 110, 50, 22, "Z-A");
      __acqui_trovato = add(new CEnhancedImageButton(this), "__acqui_trovato", __acqui_panel3, 150, 110, 85, 22, "Scegli");
      // These buttons sit on the form at y 220 and 255, below where panel3 ends at y 190, so they
      // stay visible whichever panel shows.
      __acqui_aggiungi = add(new CEnhancedImageButton(this), "__acqui_aggiungi", __acqui_anagform, 5, 220, 55, 25, "Nuova");
      __acqui_rimuovi = add(new CEnhancedImageButton(this), "__acqui_rimuovi", __acqui_anagform, 63, 220, 55, 25, "Togli");
      __acqui_salvafile = add(new CEnhancedImageButton(this), "__acqui_salvafile", __acqui_anagform, 121, 220, 55, 25, "Salva");
      __acqui_confermaanag = add(new CEnhancedImageButton(this), "__acqui_confermaanag", __acqui_anagform, 10, 255, 105, 35, "Conferma");
      __acqui_esci = add(new CEnhancedImageButton(this), "__acqui_esci", __acqui_anagform, 125, 255, 105, 35, "Esci");
      __acqui_hourglass = panel("__acqui_hourglass", __acqui_anagform, 70, 110, 100, 60);
      // hload and hsave have identical bounds inside the hourglass panel, so whichever is visible
      // covers the other's place.
      __acqui_hload = add(new CEnhancedImage(this), "__acqui_hload", __acqui_hourglass, 30, 10, 40, 40, "");
      __acqui_hsave = add(new CEnhancedImage(this), "__acqui_hsave", __acqui_hourglass, 30, 10, 40, 40, "");
      // panel3 is raised first and the hourglass last, so the overlay stays above everything when
      // it is shown.
      __acqui_panel3.BringToFront();
      __acqui_hourglass.BringToFront();
      // Each binding pairs a control name, an event name and a handler name, all as strings that
      // match the names given to register.
      AddRuntimeEvent("__acqui_anagform", "show", "__acqui_anagform_show");
      AddRuntimeEvent("__acqui_timer1", "tick", "__acqui_timer1_tick");
      AddRuntimeEvent("__acqui_txtfilter", "gotfocus", "__acqui_txtfilter_gotfocus");
      AddRuntimeEvent("__acqui_txtfilter", "keypress", "__acqui_txtfilter_keypress");
      AddRuntimeEvent("__acqui_btnfilter", "click", "__acqui_btnfilter_click");
      AddRuntimeEvent("__acqui_filtra", "click", "__acqui_filtra_click");
      AddRuntimeEvent("__acqui_trovato", "click", "__acqui_trovato_click");
      AddRuntimeEvent("__acqui_btnsort", "click", "__acqui_btnsort_click");
      AddRuntimeEvent("__acqui_btnsortdisc", "click", "__acqui_btnsortdisc_click");
      AddRuntimeEvent("__acqui_aggiungi", "click", "__acqui_aggiungi_click");
      AddRuntimeEvent("__acqui_rimuovi", "click", "__acqui_rimuovi_click");
      AddRuntimeEvent("__acqui_salvafile", "click", "__acqui_salvafile_click");
      AddRuntimeEvent("__acqui_confermaanag", "click", "__acqui_confermaanag_click");
      AddRuntimeEvent("__acqui_esci", "click", "__acqui_esci_click");
    }
  }
}
