/*
 * Builds the __stampa_stampaform window. Labelled combo boxes sit at the top, and two column radio
 * buttons share the "Copie" row. A text box holds the document number. Below them, empty labels
 * form an order and customer block and a set of totals, and a status label starts at
 * "Disconnesso". Two rows of image buttons fill the bottom. The form's show event, the radio
 * clicks, the text box focus changes and the four button clicks are bound to handler names by
 * string.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    private void initialize_stampa() {
      __stampa_stampaform = form("__stampa_stampaform", "Stampa");
      __stampa_label1 = add(new CEnhancedLabel(this), "__stampa_label1", __stampa_stampaform, 5, 5, 35, 18, "Porta");
      // All three combos are created empty and no items are added to them here, so they have no
      // entries until other code fills them.
      __stampa_seriale = add(new CEnhancedCombo(this), "__stampa_seriale", __stampa_stampaform, 40, 3, 45, 20, "");
      __stampa_label3 = add(new CEnhancedLabel(this), "__stampa_label3", __stampa_stampaform, 95, 5, 40, 18, "Pausa");
      __stampa_interpause = add(new CEnhancedCombo(this), "__stampa_interpause", __stampa_stampaform, 135, 3, 60, 20, "");
      __stampa_label4 = add(new CEnhancedLabel(this), "__stampa_label4", __stampa_stampaform, 5, 30, 35, 18, "Copie");
      __stampa_copie = add(new CEnhancedCombo(this), "__stampa_copie", __stampa_stampaform, 40, 28, 45, 20, "");
      // The two radios sit side by side in one row, 95 to 160 and 165 to 235. Neither is set as
      // checked here, unlike the preset radio on __manut_anagform.
      __stampa_col40 = add(new CEnhancedRadioBtn(this), "__stampa_col40", __stampa_stampaform, 95, 28, 65, 20, "40 col");
      __stampa_col60 = add(new CEnhancedRadioBtn(this), "__stampa_col60", __stampa_stampaform, 165, 28, 70, 20, "60 col");
      __stampa_label5 = add(new CEnhancedLabel(this), "__stampa_label5", __stampa_stampaform, 5, 55, 35, 18, "Doc.");
      __stampa_tipdoc = add(new CEnhancedCombo(this), "__stampa_tipdoc", __stampa_stampaform, 40, 53, 45, 20, "");
      __stampa_label6 = add(new CEnhancedLabel(this), "__stampa_label6", __stampa_stampaform, 95, 55, 25, 18, "N.");
      // The text box gets gotfocus and lostfocus bindings below but no keypress binding.
      __stampa_ndoc = add(new CEnhancedTextBox(this), "__stampa_ndoc", __stampa_stampaform, 120, 53, 70, 20, "");
      __stampa_label7 = add(new CEnhancedLabel(this), "__stampa_label7", __stampa_stampaform, 5, 80, 50, 18, "Ordine");
      __stampa_nordine = add(new CEnhancedLabel(this), "__stampa_nordine", __stampa_stampaform, 55, 80, 180, 18, "");
      __stampa_label8 = add(new CEnhancedLabel(this), "__stampa_label8", __stampa_stampaform, 5, 100, 50, 18, "Cliente");
      // The customer code and the VAT label share one row, 55 to 135 and 140 to 235. The address
      // lines below reuse the left edge at 55, leaving the "Indirizzo" caption only on the first
      // of them.
      __stampa_cocli = add(new CEnhancedLabel(this), "__stampa_cocli", __stampa_stampaform, 55, 100, 80, 18, "");
      __stampa_piva = add(new CEnhancedLabel(this), "__stampa_piva", __stampa_stampaform, 140, 100, 95, 18, "");
      __stampa_label9 = add(new CEnhancedLabel(this), "__stampa_label9", __stampa_stampaform, 5, 118, 55, 18, "Rag. soc.");
      __stampa_rasoc = add(new CEnhancedLabel(this), "__stampa_rasoc", __stampa_stampaform, 60, 118, 175, 18, "");
      __stampa_label10 = add(new CEnhancedLabel(this), "__stampa_label10", __stampa_stampaform, 5, 136, 50, 18, "Indirizzo");
      __stampa_indir = add(new CEnhancedLabel(this), "__stampa_indir", __stampa_stampaform, 55, 136, 180, 18, "");
      __stampa_citta = add(new CEnhancedLabel(this), "__stampa_citta", __stampa_stampaform, 55, 154, 130, 18, "");
      __stampa_prov = add(new CEnhancedLabel(this), "__stampa_prov", __stampa_stampaform, 190, 154, 45, 18, "");
      __stampa_label15 = add(new CEnhancedLabel(this), "__stampa_label15", __stampa_stampaform, 5, 176, 50, 18, "Pezzi");
      __stampa_totpezzi = add(new CEnhancedLabel(this), "__stampa_totpezzi", __stampa_stampaform, 55, 176, 60, 18, "");
      __stampa_label16 = add(new CEnhancedLabel(this), "__stampa_label16", __stampa_stampaform, 120, 176, 40, 18, "Imp.");
      // Among the totals, only this label starts with a value, "0.00". The pieces, VAT and
      // grand-total labels start empty.
      __stampa_totordine = add(new CEnhancedLabel(this), "__stampa_totordine", __stampa_stampaform, 160, 176, 75, 18, "0.00");
      __stampa_label17 = add(new CEnhancedLabel(this), "__stampa_label17", __stampa_stampaform, 5, 194, 50, 18, "IVA");
      __stampa_totiva = add(new CEnhancedLabel(this), "__stampa_totiva", __stampa_stampaform, 55, 194, 60, 18, "");
      __stampa_label18 = add(new CEnhancedLabel(this), "__stampa_label18", __stampa_stampaform, 120, 194, 40, 18, "Totale");
      __stampa_totlord = add(new CEnhancedLabel(this), "__stampa_totlord", __stampa_stampaform, 160, 194, 75, 18, "");
      // The status label spans the full 230-pixel width and starts with the text "Disconnesso".
      __stampa_label2 = add(new CEnhancedLabel(this), "__stampa_label2", __stampa_stampaform, 5, 218, 230, 20, "Disconnesso");
      // The buttons form two rows of two, 110 wide at lefts 5 and 125 and tops 245 and 282, so
      // each row ends at 235.
      __stampa_connetti = add(new CEnhancedImageButton(this), "__stampa_connetti", __stampa_stampaform, 5, 245, 110, 30, "Connetti");
      __stampa_stop = add(new CEnhancedImageButton(this), "__stampa_stop", __stampa_stampaform, 125, 245, 110, 30, "Stop");
      __stampa_stampa = add(new CEnhancedImageButton(this), "__stampa_stampa", __stampa_stampaform, 5, 282, 110, 30, "Stampa");
      __stampa_uscita = add(new CEnhancedImageButton(this), "__stampa_uscita", __stampa_stampaform, 125, 282, 110, 30, "Esci");
      AddRuntimeEvent("__stampa_stampaform", "show", "__stampa_stampaform_show");
      AddRuntimeEvent("__stampa_col40", "click", "__stampa_col40_click");
      AddRuntimeEvent("__stampa_col60", "click", "__stampa_col60_click");
      AddRuntimeEvent("__stampa_ndoc", "gotfocus", "__stampa_ndoc_gotfocus");
      AddRuntimeEvent("__stampa_ndoc", "lostfocus", "__stampa_ndoc_lostfocus");
      AddRuntimeEvent("__stampa_connetti", "click", "__stampa_connetti_click");
      AddRuntimeEvent("__stampa_stop", "click", "__stampa_stop_click");
      AddRuntimeEvent("__stampa_stampa", "click", "__stampa_stampa_click");
      AddRuntimeEvent("__stampa_uscita", "click", "__stampa_uscita_click");
    }
  }
}
