/*
 * Builds the __stampao_stampaform window with the same "Stampa" caption and the same kinds of
 * controls as __stampa_stampaform: port, pause and copy combos, two column radios, and a document
 * type and number. It also has an order and customer block, totals, a "Disconnesso" status line
 * and four image buttons. One difference is layout: rows are spaced slightly further apart and the
 * four buttons share a single row. Another is the customer block, which gets its own "P.IVA"
 * caption and drops the address caption. The same nine events are bound as on that form, listed in
 * a different order, with handler names built on the __stampao_ prefix.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    private void initialize_stampao() {
      __stampao_stampaform = form("__stampao_stampaform", "Stampa");
      // Labels at top 8 and height 18 sit beside combos at top 5 and height 20, which puts both
      // centres near 17 and 15.
      __stampao_label1 = add(new CEnhancedLabel(this), "__stampao_label1", __stampao_stampaform, 5, 8, 40, 18, "Porta");
      __stampao_seriale = add(new CEnhancedCombo(this), "__stampao_seriale", __stampao_stampaform, 45, 5, 45, 20, "");
      __stampao_label3 = add(new CEnhancedLabel(this), "__stampao_label3", __stampao_stampaform, 100, 8, 40, 18, "Pausa");
      __stampao_interpause = add(new CEnhancedCombo(this), "__stampao_interpause", __stampao_stampaform, 145, 5, 55, 20, "");
      __stampao_label4 = add(new CEnhancedLabel(this), "__stampao_label4", __stampao_stampaform, 5, 33, 40, 18, "Copie");
      // The combos are created without items, as on the other print form.
      __stampao_copie = add(new CEnhancedCombo(this), "__stampao_copie", __stampao_stampaform, 45, 30, 45, 20, "");
      // Neither radio is checked in this method. They span 100 to 165 and 170 to 235.
      __stampao_col40 = add(new CEnhancedRadioBtn(this), "__stampao_col40", __stampao_stampaform, 100, 30, 65, 20, "40 col.");
      __stampao_col60 = add(new CEnhancedRadioBtn(this), "__stampao_col60", __stampao_stampaform, 170, 30, 65, 20, "60 col.");
      __stampao_label5 = add(new CEnhancedLabel(this), "__stampao_label5", __stampao_stampaform, 5, 58, 40, 18, "Doc.");
      __stampao_tipdoc = add(new CEnhancedCombo(this), "__stampao_tipdoc", __stampao_stampaform, 45, 55, 45, 20, "");
      __stampao_label6 = add(new CEnhancedLabel(this), "__stampao_label6", __stampao_stampaform, 100, 58, 40, 18, "N.");
      // The number box is 55 wide, from 145 to 200, which is narrower than the 70 used on
      // __stampa_stampaform.
      __stampao_ndoc = add(new CEnhancedTextBox(this), "__stampao_ndoc", __stampao_stampaform, 145, 55, 55, 20, "");
      __stampao_label7 = add(new CEnhancedLabel(this), "__stampao_label7", __stampao_stampaform, 5, 83, 55, 18, "Ordine");
      __stampao_nordine = add(new CEnhancedLabel(this), "__stampao_nordine", __stampao_stampaform, 60, 83, 175, 18, "");
      __stampao_label8 = add(new CEnhancedLabel(this), "__stampao_label8", __stampao_stampaform, 5, 103, 55, 18, "Cliente");
      __stampao_cocli = add(new CEnhancedLabel(this), "__stampao_cocli", __stampao_stampaform, 60, 103, 70, 18, "");
      // This form shows a "P.IVA" caption before the VAT value, squeezing the customer code to 70
      // wide.
      __stampao_label9 = add(new CEnhancedLabel(this), "__stampao_label9", __stampao_stampaform, 130, 103, 35, 18, "P.IVA");
      __stampao_piva = add(new CEnhancedLabel(this), "__stampao_piva", __stampao_stampaform, 165, 103, 70, 18, "");
      __stampao_label10 = add(new CEnhancedLabel(this), "__stampao_label10", __stampao_stampaform, 5, 123, 55, 18, "Rag. soc.");
      __stampao_rasoc = add(new CEnhancedLabel(this), "__stampao_rasoc", __stampao_stampaform, 60, 123, 175, 18, "");
      // The address, city and province labels have no caption and align under the business-name
      // value at left 60.
      __stampao_indir = add(new CEnhancedLabel(this), "__stampao_indir", __stampao_stampaform, 60, 143, 175, 18, "");
      __stampao_citta = add(new CEnhancedLabel(this), "__stampao_citta", __stampao_stampaform, 60, 163, 135, 18, "");
      __stampao_prov = add(new CEnhancedLabel(this), "__stampao_prov", __stampao_stampaform, 200, 163, 35, 18, "");
      __stampao_label15 = add(new CEnhancedLabel(this), "__stampao_label15", __stampao_stampaform, 5, 188, 55, 18, "Pezzi");
      __stampao_totpezzi = add(new CEnhancedLabel(this), "__stampao_totpezzi", __stampao_stampaform, 60, 188, 55, 18, "");
      __stampao_label16 = add(new CEnhancedLabel(this), "__stampao_label16", __stampao_stampaform, 120, 188, 45, 18, "Imp.");
      // Only the taxable total starts as "0.00". The other total labels start empty.
      __stampao_totordine = add(new CEnhancedLabel(this), "__stampao_totordine", __stampao_stampaform, 165, 188, 70, 18, "0.00");
      __stampao_label17 = add(new CEnhancedLabel(this), "__stampao_label17", __stampao_stampaform, 5, 208, 55, 18, "IVA");
      __stampao_totiva = add(new CEnhancedLabel(this), "__stampao_totiva", __stampao_stampaform, 60, 208, 55, 18, "");
      __stampao_label18 = add(new CEnhancedLabel(this), "__stampao_label18", __stampao_stampaform, 120, 208, 45, 18, "Totale");
      __stampao_totlord = add(new CEnhancedLabel(this), "__stampao_totlord", __stampao_stampaform, 165, 208, 70, 18, "");
      __stampao_label2 = add(new CEnhancedLabel(this), "__stampao_label2", __stampao_stampaform, 5, 235, 230, 18, "Disconnesso");
      // One row holds four buttons at lefts 5, 62, 119 and 176. They are 55 wide except the last,
      // which is 59 and ends at 235.
      __stampao_connetti = add(new CEnhancedImageButton(this), "__stampao_connetti", __stampao_stampaform, 5, 265, 55, 30, "Connetti");
      __stampao_stop = add(new CEnhancedImageButton(this), "__stampao_stop", __stampao_stampaform, 62, 265, 55, 30, "Stop");
      __stampao_stampa = add(new CEnhancedImageButton(this), "__stampao_stampa", __stampao_stampaform, 119, 265, 55, 30, "Stampa");
      __stampao_uscita = add(new CEnhancedImageButton(this), "__stampao_uscita", __stampao_stampaform, 176, 265, 59, 30, "Esci");
      AddRuntimeEvent("__stampao_stampaform", "show", "__stampao_stampaform_show");
      AddRuntimeEvent("__stampao_connetti", "click", "__stampao_connetti_click");
      AddRuntimeEvent("__stampao_stop", "click", "__stampao_stop_click");
      AddRuntimeEvent("__stampao_stampa", "click", "__stampao_stampa_click");
      AddRuntimeEvent("__stampao_uscita", "click", "__stampao_uscita_click");
      AddRuntimeEvent("__stampao_col40", "click", "__stampao_col40_click");
      AddRuntimeEvent("__stampao_col60", "click", "__stampao_col60_click");
      // The document-number box has only focus bindings, gotfocus and lostfocus, with no keypress.
      AddRuntimeEvent("__stampao_ndoc", "gotfocus", "__stampao_ndoc_gotfocus");
      AddRuntimeEvent("__stampao_ndoc", "lostfocus", "__stampao_ndoc_lostfocus");
    }
  }
}
