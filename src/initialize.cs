/*
 * Holds the shared settings and helpers that build every screen, and builds the main form, the
 * preferences form and the company form. initialize runs one builder per screen. Each builder
 * calls form, add, menu and panel, which name the new object, scale design coordinates by fixX and
 * fixY, attach it to its parent and record it by name through register. Events are then bound with
 * AddRuntimeEvent using those same names. fixX and fixY are read as each control is created, so
 * they must hold their final values before initialize runs.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using Telnorel.EnhancedControls;

namespace Telnorel {
  public partial class b4p {
    /// <summary>
    /// The handlers use the invariant culture for number and text conversions, so parsing and
    /// formatting do not depend on the device's regional settings.
    /// </summary>
    public CultureInfo cul = CultureInfo.InvariantCulture;
    // The screen is drawn for the handheld's 240 x 320 pixels; fixX and fixY scale it.
    public double fixX = 1;
    public double fixY = 1;
    public bool autoScale;

    private EnhancedControls.CEnhancedImageButton __main_button2;
    private EnhancedControls.CEnhancedImageButton __main_button3;
    private EnhancedControls.CEnhancedImageButton __main_button7;
    private EnhancedControls.CEnhancedImageButton __main_imagebutton2;
    private EnhancedControls.CEnhancedImageButton __main_azienda;

    /// <summary>
    /// Creates every form and control, each named and registered as its field, and wires each
    /// event to its sub.
    /// </summary>
    private void initialize() {
      initialize_main();
      initialize_ordine();
      initialize_articoli();
      initialize_acqui();
      initialize_modif();
      initialize_stampao();
      initialize_stampa();
      initialize_manut();
    }

    /// <summary>
    /// Registers an object under its field's name, in htControls and in htShemotAzamim.
    /// </summary>
    private T register<T>(T item, string name) {
      htControls[name] = item;
      // The reverse entry maps the object back to its name, so code holding only the object can
      // find the name.
      CEnhancedObject.htShemotAzamim[item] = name;
      return item;
    }

    /// <summary>
    /// Names and registers a control, places it on parent at a position of the 240 x 320 design
    /// and gives it its caption.
    /// </summary>
    private T add<T>(T control, string name, Control parent, int x, int y, int width, int height, string text) where T : Control {
      control.Name = name;
      control.Text = text;
      // Each design value is multiplied, then truncated to int. With fixX 1.5, x 125 becomes 187
      // and width 105 becomes 157.
      control.SetBounds((int)(x * fixX), (int)(y * fixY), (int)(width * fixX), (int)(height * fixY));
      // The control joins its parent only after its name, text and bounds are set.
      parent.Controls.Add(control);
      return register(control, name);
    }

    private CEnhancedForm form(string name, string text) {
      CEnhancedForm created = new CEnhancedForm(this);
      created.Name = name;
      created.Text = text;
      // Every form is sized to the full 240 x 320 design, scaled; with fixY 2 the height is 640.
      created.ClientSize = new System.Drawing.Size((int)(240 * fixX), (int)(320 * fixY));
      return register(created, name);
    }

    private CEnhancedMenu menu(string name, Menu parent, string text) {
      CEnhancedMenu created = new CEnhancedMenu(this);
      created.Name = name;
      created.Text = text;
      // Menus get no bounds. Each is appended to its parent's items, so call order sets the order
      // shown.
      parent.MenuItems.Add(created);
      return register(created, name);
    }

    private CEnhancedPanel panel(string name, Control parent, int x, int y, int width, int height) {
      // Panels go through add with an empty caption, so they are named, scaled and registered like
      // any other control.
      CEnhancedPanel created = add(new CEnhancedPanel(this), name, parent, x, y, width, height, "");
      // Every panel made here starts hidden, and the handlers show it when needed. A panel that
      // must show at once is made with add directly, as the item screen's button bar is.
      created.Visible = false;
      return created;
    }

    private void initialize_main() {
      __main_ordini = form("__main_ordini", "Ordini");
      // The main menu has to be assigned before menu() receives it as a parent, because menu adds
      // to parent.MenuItems.
      __main_ordini.Menu = new MainMenu();
      // File and ? are the top-level entries, and the items below go under File in call order.
      // menu7 is added before menu6, so Esci stays last.
      __main_file = menu("__main_file", __main_ordini.Menu, "File");
      __main_menu1 = menu("__main_menu1", __main_file, "Nuovo ordine");
      __main_menu2 = menu("__main_menu2", __main_file, "Modifica ordine");
      __main_menu3 = menu("__main_menu3", __main_file, "Clienti");
      __main_menu4 = menu("__main_menu4", __main_file, "Articoli");
      __main_menu5 = menu("__main_menu5", __main_file, "Preferenze");
      __main_menu7 = menu("__main_menu7", __main_file, "Ordine cliente");
      __main_menu6 = menu("__main_menu6", __main_file, "Esci");
      __main_about = menu("__main_about", __main_ordini.Menu, "?");
      // The buttons form two columns at x 10 and x 125, each 105 wide, with rows every 45 pixels
      // from y 55.
      __main_label1 = add(new CEnhancedLabel(this), "__main_label1", __main_ordini, 10, 5, 170, 20, "Gestione ordini");
      __main_image1 = add(new CEnhancedImage(this), "__main_image1", __main_ordini, 190, 5, 40, 40, "");
      __main_aboutbt = add(new CEnhancedImageButton(this), "__main_aboutbt", __main_ordini, 10, 25, 60, 25, "Info");
      __main_button1 = add(new CEnhancedImageButton(this), "__main_button1", __main_ordini, 10, 55, 105, 35, "Nuovo ordine");
      __main_button7 = add(new CEnhancedImageButton(this), "__main_button7", __main_ordini, 125, 55, 105, 35, "Ordine cliente");
      __main_button2 = add(new CEnhancedImageButton(this), "__main_button2", __main_ordini, 10, 100, 105, 35, "Modifica ordine");
      __main_button4 = add(new CEnhancedImageButton(this), "__main_button4", __main_ordini, 125, 100, 105, 35, "Articoli");
      __main_button3 = add(new CEnhancedImageButton(this), "__main_button3", __main_ordini, 10, 145, 105, 35, "Clienti");
      __main_imagebutton2 = add(new CEnhancedImageButton(this), "__main_imagebutton2", __main_ordini, 125, 145, 105, 35, "Manutenzione");
      __main_button5 = add(new CEnhancedImageButton(this), "__main_button5", __main_ordini, 10, 190, 105, 35, "Preferenze");
      __main_azienda = add(new CEnhancedImageButton(this), "__main_azienda", __main_ordini, 125, 190, 105, 35, "Azienda");
      __main_button6 = add(new CEnhancedImageButton(this), "__main_button6", __main_ordini, 70, 250, 100, 35, "Esci");
      // The info panel starts hidden and is raised above the buttons, so it covers them when
      // shown.
      __main_abtpanel = panel("__main_abtpanel", __main_ordini, 20, 60, 200, 180);
      __main_image2 = add(new CEnhancedImage(this), "__main_image2", __main_abtpanel, 80, 20, 40, 40, "");
      __main_okabout = add(new CEnhancedImageButton(this), "__main_okabout", __main_abtpanel, 70, 130, 60, 30, "OK");
      __main_abtpanel.BringToFront();
      // Menu items and buttons have separate handler names even when they share a caption, as
      // menu4 and button4 do for Articoli.
      AddRuntimeEvent("__main_ordini", "show", "__main_ordini_show");
      AddRuntimeEvent("__main_menu1", "click", "__main_menu1_click");
      AddRuntimeEvent("__main_menu2", "click", "__main_menu2_click");
      AddRuntimeEvent("__main_menu3", "click", "__main_menu3_click");
      AddRuntimeEvent("__main_menu4", "click", "__main_menu4_click");
      AddRuntimeEvent("__main_menu5", "click", "__main_menu5_click");
      AddRuntimeEvent("__main_menu6", "click", "__main_menu6_click");
      AddRuntimeEvent("__main_menu7", "click", "__main_menu7_click");
      AddRuntimeEvent("__main_aboutbt", "click", "__main_aboutbt_click");
      AddRuntimeEvent("__main_okabout", "click", "__main_okabout_click");
      AddRuntimeEvent("__main_button1", "click", "__main_button1_click");
      AddRuntimeEvent("__main_button2", "click", "__main_button2_click");
      AddRuntimeEvent("__main_button3", "click", "__main_button3_click");
      AddRuntimeEvent("__main_button4", "click", "__main_button4_click");
      AddRuntimeEvent("__main_button5", "click", "__main_button5_click");
      AddRuntimeEvent("__main_button6", "click", "__main_button6_click");
      AddRuntimeEvent("__main_button7", "click", "__main_button7_click");
      AddRuntimeEvent("__main_imagebutton2", "click", "__main_imagebutton2_click");
      AddRuntimeEvent("__main_azienda", "click", "__main_azienda_click");

      __main_preferenze = form("__main_preferenze", "Preferenze");
      __main_label3 = add(new CEnhancedLabel(this), "__main_label3", __main_preferenze, 10, 10, 220, 18, "Tipo di file");
      __main_radio1 = add(new CEnhancedRadioBtn(this), "__main_radio1", __main_preferenze, 10, 30, 105, 20, "Inventario");
      __main_radio2 = add(new CEnhancedRadioBtn(this), "__main_radio2", __main_preferenze, 125, 30, 105, 20, "Ordini");
      __main_label4 = add(new CEnhancedLabel(this), "__main_label4", __main_preferenze, 10, 60, 220, 18, "Cartella dei dati");
      __main_percorso = add(new CEnhancedTextBox(this), "__main_percorso", __main_preferenze, 10, 80, 220, 20, "");
      __main_label5 = add(new CEnhancedLabel(this), "__main_label5", __main_preferenze, 10, 110, 220, 18, "Stampa");
      __main_checkbox1 = add(new CEnhancedCheckBox(this), "__main_checkbox1", __main_preferenze, 10, 130, 220, 20, "Prezzi e totali");
      __main_checkbox2 = add(new CEnhancedCheckBox(this), "__main_checkbox2", __main_preferenze, 10, 150, 220, 20, "Data");
      __main_checkbox3 = add(new CEnhancedCheckBox(this), "__main_checkbox3", __main_preferenze, 10, 170, 220, 20, "Descrizioni");
      __main_label7 = add(new CEnhancedLabel(this), "__main_label7", __main_preferenze, 10, 200, 220, 18, "Invio nella cartella conferma");
      __main_okbtn = add(new CEnhancedImageButton(this), "__main_okbtn", __main_preferenze, 10, 250, 65, 30, "OK");
      __main_default = add(new CEnhancedImageButton(this), "__main_default", __main_preferenze, 85, 250, 70, 30, "Default");
      __main_annulla = add(new CEnhancedImageButton(this), "__main_annulla", __main_preferenze, 165, 250, 65, 30, "Annulla");
      AddRuntimeEvent("__main_preferenze", "show", "__main_preferenze_show");
      AddRuntimeEvent("__main_okbtn", "click", "__main_okbtn_click");
      AddRuntimeEvent("__main_default", "click", "__main_default_click");
      AddRuntimeEvent("__main_annulla", "click", "__main_annulla_click");
      // The folder box binds gotfocus and keypress, just as the filter and edit boxes of the item
      // screen do.
      AddRuntimeEvent("__main_percorso", "gotfocus", "__main_percorso_gotfocus");
      AddRuntimeEvent("__main_percorso", "keypress", "__main_percorso_keypress");
      AddRuntimeEvent("__main_radio1", "click", "__main_radio1_click");
      AddRuntimeEvent("__main_radio2", "click", "__main_radio2_click");

      // The company form lays out label and field pairs every 25 pixels, with labels at x 5 and
      // fields at x 90.
      __main_prefana = form("__main_prefana", "Azienda");
      __main_label9 = add(new CEnhancedLabel(this), "__main_label9", __main_prefana, 5, 10, 80, 20, "Rag. sociale");
      __main_raso = add(new CEnhancedTextBox(this), "__main_raso", __main_prefana, 90, 10, 145, 20, "");
      __main_label10 = add(new CEnhancedLabel(this), "__main_label10", __main_prefana, 5, 35, 80, 20, "Indirizzo");
      __main_indi = add(new CEnhancedTextBox(this), "__main_indi", __main_prefana, 90, 35, 145, 20, "");
      __main_label11 = add(new CEnhancedLabel(this), "__main_label11", __main_prefana, 5, 60, 80, 20, "Citta'");
      __main_citta = add(new CEnhancedTextBox(this), "__main_citta", __main_prefana, 90, 60, 145, 20, "");
      __main_label12 = add(new CEnhancedLabel(this), "__main_label12", __main_prefana, 5, 85, 80, 20, "Provincia");
      __main_prov = add(new CEnhancedTextBox(this), "__main_prov", __main_prefana, 90, 85, 145, 20, "");
      __main_label13 = add(new CEnhancedLabel(this), "__main_label13", __main_prefana, 5, 110, 80, 20, "Partita IVA");
      __main_piva = add(new CEnhancedTextBox(this), "__main_piva", __main_prefana, 90, 110, 145, 20, "");
      __main_label14 = add(new CEnhancedLabel(this), "__main_label14", __main_prefana, 5, 135, 80, 20, "IVA %");
      __main_tipiva = add(new CEnhancedCombo(this), "__main_tipiva", __main_prefana, 90, 135, 60, 20, "");
      __main_label15 = add(new CEnhancedLabel(this), "__main_label15", __main_prefana, 5, 160, 80, 20, "Documento");
      __main_tipdoc = add(new CEnhancedCombo(this), "__main_tipdoc", __main_prefana, 90, 160, 60, 20, "");
      __main_label16 = add(new CEnhancedLabel(this), "__main_label16", __main_prefana, 5, 185, 80, 20, "Separatore");
      __main_tipsep = add(new CEnhancedCombo(this), "__main_tipsep", __main_prefana, 90, 185, 60, 20, "");
      __main_nprog = add(new CEnhancedCheckBox(this), "__main_nprog", __main_prefana, 5, 215, 230, 20, "Numero documento progressivo");
      __main_okana = add(new CEnhancedImageButton(this), "__main_okana", __main_prefana, 20, 250, 90, 30, "OK");
      __main_annull = add(new CEnhancedImageButton(this), "__main_annull", __main_prefana, 130, 250, 90, 30, "Annulla");
      // On this form only show, the two buttons and the nprog check box get handlers; the text
      // boxes and combos have none.
      AddRuntimeEvent("__main_prefana", "show", "__main_prefana_show");
      AddRuntimeEvent("__main_okana", "click", "__main_okana_click");
      AddRuntimeEvent("__main_annull", "click", "__main_annull_click");
      AddRuntimeEvent("__main_nprog", "click", "__main_nprog_click");
    }
  }
}
