/*
 * Declares four image-button fields and builds the __modif_anagform window. The top rows are empty
 * labels arranged as an address block under an "Ordine" heading, followed by a table and labels
 * for piece and total counts. Below them sit a small panel with a text box and an OK button, then
 * two rows of image buttons. Every control is created through add or panel under a string name
 * equal to its field name. The last block binds events to handler names by those strings, so
 * renaming a field means changing its name string and every AddRuntimeEvent entry that uses it.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    /// <summary>
    /// These four fields stay null until initialize_modif assigns them. Any code that reads them
    /// before that call gets null.
    /// </summary>
    private EnhancedControls.CEnhancedImageButton __modif_ordine;
    private EnhancedControls.CEnhancedImageButton __modif_esci;
    private EnhancedControls.CEnhancedImageButton __modif_sipbtn;
    private EnhancedControls.CEnhancedImageButton __modif_stampabtn;

    private void initialize_modif() {
      __modif_anagform = form("__modif_anagform", "Modifica ordine");
      __modif_label1 = add(new CEnhancedLabel(this), "__modif_label1", __modif_anagform, 5, 3, 45, 16, "Ordine");
      __modif_nordine = add(new CEnhancedLabel(this), "__modif_nordine", __modif_anagform, 50, 3, 90, 16, "");
      __modif_nomefile = add(new CEnhancedLabel(this), "__modif_nomefile", __modif_anagform, 145, 3, 90, 16, "");
      __modif_cocli = add(new CEnhancedLabel(this), "__modif_cocli", __modif_anagform, 5, 21, 60, 16, "");
      __modif_rasoc = add(new CEnhancedLabel(this), "__modif_rasoc", __modif_anagform, 70, 21, 165, 16, "");
      __modif_indir = add(new CEnhancedLabel(this), "__modif_indir", __modif_anagform, 5, 39, 230, 16, "");
      __modif_citta = add(new CEnhancedLabel(this), "__modif_citta", __modif_anagform, 5, 57, 100, 16, "");
      __modif_prov = add(new CEnhancedLabel(this), "__modif_prov", __modif_anagform, 110, 57, 25, 16, "");
      __modif_piva = add(new CEnhancedLabel(this), "__modif_piva", __modif_anagform, 140, 57, 95, 16, "");
      __modif_table2 = add(new CEnhancedTable(this), "__modif_table2", __modif_anagform, 5, 77, 230, 120, "");
      __modif_label9 = add(new CEnhancedLabel(this), "__modif_label9", __modif_anagform, 5, 200, 40, 16, "Pezzi");
      __modif_totpezzi = add(new CEnhancedLabel(this), "__modif_totpezzi", __modif_anagform, 45, 200, 60, 16, "");
      __modif_label10 = add(new CEnhancedLabel(this), "__modif_label10", __modif_anagform, 110, 200, 45, 16, "Totale");
      __modif_totordine = add(new CEnhancedLabel(this), "__modif_totordine", __modif_anagform, 155, 200, 80, 16, "");
      // The strip starts at 5,218 and is 230x26, so it ends at 235,244, just above the button row
      // at 248. The text box at 0,3 and the button at 175,1 are placed inside this panel, not on
      // the form.
      __modif_panel2 = panel("__modif_panel2", __modif_anagform, 5, 218, 230, 26);
      __modif_txtchange = add(new CEnhancedTextBox(this), "__modif_txtchange", __modif_panel2, 0, 3, 170, 20, "");
      // The 24-high button at top 1 and the 20-high text box at top 3 share a centre line at 13,
      // so the two look aligned.
      __modif_btnchange = add(new CEnhancedImageButton(this), "__modif_btnchange", __modif_panel2, 175, 1, 55, 24, "OK");
      // The first row has five buttons 44 wide, the last one 42, with 3-pixel gaps. Their left
      // edges are 5, 52, 99, 146 and 193, and the last ends at 235, matching the 5-pixel margin
      // used by the labels above.
      __modif_ordine = add(new CEnhancedImageButton(this), "__modif_ordine", __modif_anagform, 5, 248, 44, 30, "Modif.");
      __modif_aggiungi = add(new CEnhancedImageButton(this), "__modif_aggiungi", __modif_anagform, 52, 248, 44, 30, "Agg.");
      __modif_rimuovi = add(new CEnhancedImageButton(this), "__modif_rimuovi", __modif_anagform, 99, 248, 44, 30, "Rim.");
      __modif_apriordine = add(new CEnhancedImageButton(this), "__modif_apriordine", __modif_anagform, 146, 248, 44, 30, "Apri");
      __modif_sipbtn = add(new CEnhancedImageButton(this), "__modif_sipbtn", __modif_anagform, 193, 248, 42, 30, "Tast.");
      // The second row has four buttons at 5, 63, 121 and 179, 55 wide with the last 56, so it
      // also ends at 235.
      __modif_eliminaord = add(new CEnhancedImageButton(this), "__modif_eliminaord", __modif_anagform, 5, 284, 55, 30, "Elimina");
      __modif_stampabtn = add(new CEnhancedImageButton(this), "__modif_stampabtn", __modif_anagform, 63, 284, 55, 30, "Stampa");
      __modif_esci = add(new CEnhancedImageButton(this), "__modif_esci", __modif_anagform, 121, 284, 55, 30, "Esci");
      __modif_annullaord = add(new CEnhancedImageButton(this), "__modif_annullaord", __modif_anagform, 179, 284, 56, 30, "Annulla");
      AddRuntimeEvent("__modif_anagform", "show", "__modif_anagform_show");
      // The table gets a selectionchanged binding, which is the only event registered on it.
      AddRuntimeEvent("__modif_table2", "selectionchanged", "__modif_table2_selectionchanged");
      // The text box gets three separate bindings for keypress, gotfocus and lostfocus, so each of
      // those handler names must be present under the exact string given.
      AddRuntimeEvent("__modif_txtchange", "keypress", "__modif_txtchange_keypress");
      AddRuntimeEvent("__modif_txtchange", "gotfocus", "__modif_txtchange_gotfocus");
      AddRuntimeEvent("__modif_txtchange", "lostfocus", "__modif_txtchange_lostfocus");
      AddRuntimeEvent("__modif_btnchange", "click", "__modif_btnchange_click");
      AddRuntimeEvent("__modif_ordine", "click", "__modif_ordine_click");
      AddRuntimeEvent("__modif_aggiungi", "click", "__modif_aggiungi_click");
      AddRuntimeEvent("__modif_rimuovi", "click", "__modif_rimuovi_click");
      AddRuntimeEvent("__modif_apriordine", "click", "__modif_apriordine_click");
      AddRuntimeEvent("__modif_sipbtn", "click", "__modif_sipbtn_click");
      AddRuntimeEvent("__modif_eliminaord", "click", "__modif_eliminaord_click");
      AddRuntimeEvent("__modif_stampabtn", "click", "__modif_stampabtn_click");
      AddRuntimeEvent("__modif_esci", "click", "__modif_esci_click");
      AddRuntimeEvent("__modif_annullaord", "click", "__modif_annullaord_click");
    }
  }
}
