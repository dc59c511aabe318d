/*
 * Builds the __manut_anagform window. The upper part holds a caption label, three radio buttons, a
 * list box and five image buttons. A panel sized to the whole area, holding a table and a "Chiudi"
 * button, is laid over them. Each control is registered under a string name equal to its field
 * name. The show event and every click are then bound by those same strings to handler names, so a
 * control and its bindings must keep matching names.
 */
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    private void initialize_manut() {
      __manut_anagform = form("__manut_anagform", "Manutenzione");
      // The four numbers after the parent read as left, top, width, height. For example, Ordini
      // spans 5 to 75, Documenti runs from 78 to 160 and Evasi starts at 163, which leaves 3-pixel
      // gaps between the radios.
      __manut_label1 = add(new CEnhancedLabel(this), "__manut_label1", __manut_anagform, 10, 5, 220, 18, "File da gestire");
      __manut_ord = add(new CEnhancedRadioBtn(this), "__manut_ord", __manut_anagform, 5, 25, 70, 20, "Ordini");
      __manut_docu = add(new CEnhancedRadioBtn(this), "__manut_docu", __manut_anagform, 78, 25, 82, 20, "Documenti");
      __manut_ordev = add(new CEnhancedRadioBtn(this), "__manut_ordev", __manut_anagform, 163, 25, 75, 20, "Evasi");
      // Only this radio is preset, so Ordini is the selected choice before any click.
      __manut_ord.Checked = true;
      __manut_filelist = add(new CEnhancedListBox(this), "__manut_filelist", __manut_anagform, 5, 50, 230, 160, "");
      // The ArrayList goes through register with a name, not through add with a parent and bounds,
      // so it gets no place on the form.
      __manut_filearray = register(new System.Collections.ArrayList(), "__manut_filearray");
      __manut_visual = add(new CEnhancedImageButton(this), "__manut_visual", __manut_anagform, 10, 215, 105, 30, "Visualizza");
      __manut_cancella = add(new CEnhancedImageButton(this), "__manut_cancella", __manut_anagform, 125, 215, 105, 30, "Cancella");
      __manut_ripristina = add(new CEnhancedImageButton(this), "__manut_ripristina", __manut_anagform, 10, 250, 105, 30, "Ripristina");
      __manut_azzera = add(new CEnhancedImageButton(this), "__manut_azzera", __manut_anagform, 125, 250, 105, 30, "Azzera numeri");
      __manut_uscita = add(new CEnhancedImageButton(this), "__manut_uscita", __manut_anagform, 70, 285, 100, 30, "Esci");
      // At 0,0 with size 240x320 this panel covers every control placed above it, whose lowest
      // edge is 285+30=315. BringToFront lifts it above those siblings.
      __manut_panel1 = panel("__manut_panel1", __manut_anagform, 0, 0, 240, 320);
      __manut_table1 = add(new CEnhancedTable(this), "__manut_table1", __manut_panel1, 0, 0, 240, 280, "");
      __manut_chiudivisual = add(new CEnhancedImageButton(this), "__manut_chiudivisual", __manut_panel1, 70, 285, 100, 30, "Chiudi");
      __manut_panel1.BringToFront();
      AddRuntimeEvent("__manut_anagform", "show", "__manut_anagform_show");
      AddRuntimeEvent("__manut_ord", "click", "__manut_ord_click");
      AddRuntimeEvent("__manut_docu", "click", "__manut_docu_click");
      AddRuntimeEvent("__manut_ordev", "click", "__manut_ordev_click");
      AddRuntimeEvent("__manut_visual", "click", "__manut_visual_click");
      AddRuntimeEvent("__manut_cancella", "click", "__manut_cancella_click");
      AddRuntimeEvent("__manut_ripristina", "click", "__manut_ripristina_click");
      AddRuntimeEvent("__manut_azzera", "click", "__manut_azzera_click");
      AddRuntimeEvent("__manut_uscita", "click", "__manut_uscita_click");
      AddRuntimeEvent("__manut_chiudivisual", "click", "__manut_chiudivisual_click");
    }
  }
}
