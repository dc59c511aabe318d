/*
 * Declares three image-button fields and builds the __ordine_anagform window in layers. First it
 * adds a header panel of address labels, then the main rows for barcode, description, price,
 * "Lotto" and quantity, then two rows of buttons. After that it adds two full-size overlay panels,
 * one for filtering and sorting a table and one for a second table with remove and add buttons,
 * and finally a small hourglass panel. The BringToFront calls come in that order, so the
 * last-created panel ends up topmost. A timer is registered without any placement. Events for the
 * form, timer, text boxes, tables and every button are then bound to handler names by string.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    /// <summary>
    /// These three fields are null until initialize_ordine runs and assigns them.
    /// </summary>
    private EnhancedControls.CEnhancedImageButton __ordine_aggiungi;
    private EnhancedControls.CEnhancedImageButton __ordine_filtra;
    private EnhancedControls.CEnhancedImageButton __ordine_stampa;

    private void initialize_ordine() {
      __ordine_anagform = form("__ordine_anagform", "Ordine");
      // The header is a CEnhancedPanel passed to add. The overlay panels below are made with
      // panel(...) instead. Its labels at tops 2, 19 and 36 use coordinates inside this 240x56
      // strip.
      __ordine_panel1 = add(new CEnhancedPanel(this), "__ordine_panel1", __ordine_anagform, 0, 0, 240, 56, "");
      __ordine_cocli = add(new CEnhancedLabel(this), "__ordine_cocli", __ordine_panel1, 5, 2, 55, 16, "");
      __ordine_rasoc = add(new CEnhancedLabel(this), "__ordine_rasoc", __ordine_panel1, 65, 2, 170, 16, "");
      __ordine_indir = add(new CEnhancedLabel(this), "__ordine_indir", __ordine_panel1, 5, 19, 150, 16, "");
      __ordine_listi = add(new CEnhancedLabel(this), "__ordine_listi", __ordine_panel1, 160, 19, 75, 16, "");
      __ordine_citta = add(new CEnhancedLabel(this), "__ordine_citta", __ordine_panel1, 5, 36, 110, 16, "");
      __ordine_prov = add(new CEnhancedLabel(this), "__ordine_prov", __ordine_panel1, 120, 36, 30, 16, "");
      __ordine_piva = add(new CEnhancedLabel(this), "__ordine_piva", __ordine_panel1, 155, 36, 80, 16, "");
      __ordine_label1 = add(new CEnhancedLabel(this), "__ordine_label1", __ordine_anagform, 5, 60, 45, 18, "Ordine");
      __ordine_nordine = add(new CEnhancedLabel(this), "__ordine_nordine", __ordine_anagform, 50, 60, 80, 18, "");
      __ordine_label9 = add(new CEnhancedLabel(this), "__ordine_label9", __ordine_anagform, 135, 60, 45, 18, "Pezzi");
      __ordine_totpezzi = add(new CEnhancedLabel(this), "__ordine_totpezzi", __ordine_anagform, 180, 60, 55, 18, "");
      __ordine_label2 = add(new CEnhancedLabel(this), "__ordine_label2", __ordine_anagform, 5, 82, 58, 20, "Barcode");
      // The row is centred vertically. The 20-high text box at top 82 and the 24-high "Invio"
      // button at top 80 both centre on 92. The box ends at 190 and the button starts at 193.
      __ordine_barcode = add(new CEnhancedTextBox(this), "__ordine_barcode", __ordine_anagform, 63, 82, 127, 20, "");
      __ordine_enter = add(new CEnhancedImageButton(this), "__ordine_enter", __ordine_anagform, 193, 80, 42, 24, "Invio");
      __ordine_label3 = add(new CEnhancedLabel(this), "__ordine_label3", __ordine_anagform, 5, 106, 230, 16, "Descrizione");
      __ordine_descrizione = add(new CEnhancedLabel(this), "__ordine_descrizione", __ordine_anagform, 5, 122, 230, 32, "");
      __ordine_label4 = add(new CEnhancedLabel(this), "__ordine_label4", __ordine_anagform, 5, 158, 58, 18, "Prezzo");
      __ordine_prezzo = add(new CEnhancedLabel(this), "__ordine_prezzo", __ordine_anagform, 63, 158, 70, 18, "");
      __ordine_label7 = add(new CEnhancedLabel(this), "__ordine_label7", __ordine_anagform, 5, 180, 58, 20, "Lotto");
      __ordine_note = add(new CEnhancedTextBox(this), "__ordine_note", __ordine_anagform, 63, 180, 172, 20, "");
      __ordine_label5 = add(new CEnhancedLabel(this), "__ordine_label5", __ordine_anagform, 5, 204, 58, 20, "Quantita'");
      __ordine_quantita = add(new CEnhancedTextBox(this), "__ordine_quantita", __ordine_anagform, 63, 204, 67, 20, "");
      __ordine_confermaanag = add(new CEnhancedImageButton(this), "__ordine_confermaanag", __ordine_anagform, 135, 202, 100, 24, "Conferma");
      __ordine_articoli = add(new CEnhancedImageButton(this), "__ordine_articoli", __ordine_anagform, 5, 234, 73, 30, "Articoli");
      __ordine_ordine = add(new CEnhancedImageButton(this), "__ordine_ordine", __ordine_anagform, 83, 234, 74, 30, "Righe");
      __ordine_sipbtn = add(new CEnhancedImageButton(this), "__ordine_sipbtn", __ordine_anagform, 162, 234, 73, 30, "Tastiera");
      __ordine_esci = add(new CEnhancedImageButton(this), "__ordine_esci", __ordine_anagform, 5, 270, 73, 30, "Esci");
      __ordine_annullaord = add(new CEnhancedImageButton(this), "__ordine_annullaord", __ordine_anagform, 83, 270, 74, 30, "Annulla");
      __ordine_stampa = add(new CEnhancedImageButton(this), "__ordine_stampa", __ordine_anagform, 162, 270, 73, 30, "Stampa");

      // This panel is 240x305 at 0,0, which is enough to cover the main form's lowest buttons,
      // since they end at 270+30=300. Its children use coordinates inside the panel.
      __ordine_panel3 = panel("__ordine_panel3", __ordine_anagform, 0, 0, 240, 305);
      __ordine_cmbcolumns = add(new CEnhancedCombo(this), "__ordine_cmbcolumns", __ordine_panel3, 5, 4, 120, 20, "");
      __ordine_chklike = add(new CEnhancedCheckBox(this), "__ordine_chklike", __ordine_panel3, 130, 4, 105, 20, "Uguale");
      __ordine_txtfilter = add(new CEnhancedTextBox(this), "__ordine_txtfilter", __ordine_panel3, 5, 28, 155, 20, "");
      // The 24-high "Cerca" button at top 26 lines up with the 20-high filter box at top 28, both
      // centred on 38.
      __ordine_btnfilter = add(new CEnhancedImageButton(this), "__ordine_btnfilter", __ordine_panel3, 165, 26, 70, 24, "Cerca");
      __ordine_table1 = add(new CEnhancedTable(this), "__ordine_table1", __ordine_panel3, 5, 54, 230, 105, "");
      __ordine_btnsort = add(new CEnhancedImageButton(this), "__ordine_btnsort", __ordine_panel3, 5, 163, 73, 30, "A-Z");
      __ordine_btnsortdisc = add(new CEnhancedImageButton(this), "__ordine_btnsortdisc", __ordine_panel3, 83, 163, 74, 30, "Z-A");
      __ordine_filtra = add(new CEnhancedImageButton(this), "__ordine_filtra", __ordine_panel3, 162, 163, 73, 30, "Colonne");
      __ordine_trovato = add(new CEnhancedImageButton(this), "__ordine_trovato", __ordine_panel3, 5, 199, 110, 30, "Prendi");
      __ordine_annullacerca = add(new CEnhancedImageButton(this), "__ordine_annullacerca", __ordine_panel3, 125, 199, 110, 30, "Chiudi");
      // This panel is raised here, but __ordine_panel2 is created and raised afterwards at the
      // same bounds. Moving either call would change which overlay is on top.
      __ordine_panel3.BringToFront();

      // This panel has the same bounds as __ordine_panel3 and is raised after it, so it sits above
      // that panel.
      __ordine_panel2 = panel("__ordine_panel2", __ordine_anagform, 0, 0, 240, 305);
      __ordine_table2 = add(new CEnhancedTable(this), "__ordine_table2", __ordine_panel2, 5, 4, 230, 226, "");
      __ordine_rimuovi = add(new CEnhancedImageButton(this), "__ordine_rimuovi", __ordine_panel2, 5, 234, 110, 30, "Rimuovi");
      __ordine_aggiungi = add(new CEnhancedImageButton(this), "__ordine_aggiungi", __ordine_panel2, 125, 234, 110, 30, "Aggiungi");
      __ordine_esciedit = add(new CEnhancedImageButton(this), "__ordine_esciedit", __ordine_panel2, 70, 270, 100, 30, "Chiudi");
      __ordine_panel2.BringToFront();

      // The panel is 100x80 at 70,110. Its 40x40 image at 30,20 sits centred inside it. It is
      // raised last, so it lies above both overlay panels.
      __ordine_hourglass = panel("__ordine_hourglass", __ordine_anagform, 70, 110, 100, 80);
      __ordine_hload = add(new CEnhancedImage(this), "__ordine_hload", __ordine_hourglass, 30, 20, 40, 40, "");
      __ordine_hourglass.BringToFront();
      // The timer has no parent or bounds. It only takes part through its tick binding below.
      __ordine_timer1 = register(new CEnhancedTimer(this), "__ordine_timer1");

      AddRuntimeEvent("__ordine_anagform", "show", "__ordine_anagform_show");
      AddRuntimeEvent("__ordine_timer1", "tick", "__ordine_timer1_tick");
      // A barcode can reach the code through two separate bindings, this keypress and the "Invio"
      // click. Both handler names must be present.
      AddRuntimeEvent("__ordine_barcode", "keypress", "__ordine_barcode_keypress");
      AddRuntimeEvent("__ordine_enter", "click", "__ordine_enter_click");
      AddRuntimeEvent("__ordine_note", "keypress", "__ordine_note_keypress");
      AddRuntimeEvent("__ordine_quantita", "keypress", "__ordine_quantita_keypress");
      AddRuntimeEvent("__ordine_quantita", "gotfocus", "__ordine_quantita_gotfocus");
      AddRuntimeEvent("__ordine_confermaanag", "click", "__ordine_confermaanag_click");
      AddRuntimeEvent("__ordine_articoli", "click", "__ordine_articoli_click");
      AddRuntimeEvent("__ordine_ordine", "click", "__ordine_ordine_click");
      AddRuntimeEvent("__ordine_sipbtn", "click", "__ordine_sipbtn_click");
      AddRuntimeEvent("__ordine_esci", "click", "__ordine_esci_click");
      AddRuntimeEvent("__ordine_annullaord", "click", "__ordine_annullaord_click");
      AddRuntimeEvent("__ordine_stampa", "click", "__ordine_stampa_click");
      AddRuntimeEvent("__ordine_txtfilter", "keypress", "__ordine_txtfilter_keypress");
      AddRuntimeEvent("__ordine_txtfilter", "gotfocus", "__ordine_txtfilter_gotfocus");
      AddRuntimeEvent("__ordine_btnfilter", "click", "__ordine_btnfilter_click");
      AddRuntimeEvent("__ordine_btnsort", "click", "__ordine_btnsort_click");
      AddRuntimeEvent("__ordine_btnsortdisc", "click", "__ordine_btnsortdisc_click");
      AddRuntimeEvent("__ordine_filtra", "click", "__ordine_filtra_click");
      AddRuntimeEvent("__ordine_trovato", "click", "__ordine_trovato_click");
      AddRuntimeEvent("__ordine_annullacerca", "click", "__ordine_annullacerca_click");
      // Only __ordine_table2 gets a selectionchanged binding. __ordine_table1 on the filter panel
      // has no event registered here.
      AddRuntimeEvent("__ordine_table2", "selectionchanged", "__ordine_table2_selectionchanged");
      AddRuntimeEvent("__ordine_rimuovi", "click", "__ordine_rimuovi_click");
      AddRuntimeEvent("__ordine_aggiungi", "click", "__ordine_aggiungi_click");
      AddRuntimeEvent("__ordine_esciedit", "click", "__ordine_esciedit_click");
    }
  }
}
