/*
 * Checks the main form's preference and company dialogs against ordini.ini and azienda.ini in
 * App.Dir. Each test starts an App with chosen ini lines, opens a dialog by button and changes
 * controls. It then reads the files back, together with the program's matching fields through Var.
 * Var fetches a non-public instance field named var__main_ plus the given name from app.Program by
 * reflection; if no such field exists GetField returns null and the call throws.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telnorel;
using Xunit;

namespace Ordini.Tests {
  public class PreferenzeTests {
    static string Var(App app, string name) {
      return (string)typeof(b4p).GetField("var__main_" + name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(app.Program);
    }

    static string[] OrdiniIni() {
      // Used before and after a dialog so a test can compare the eight saved lines with what it
      // started from.
      return File.ReadAllLines(Path.Combine(App.Dir, "ordini.ini"));
    }

    [Fact]
    public void PreferencesShowTheIniValues() {
      using (App app = new App(ordini: new[] { "false", "true", "\\dati\\", "true", "false", "true", "true", "0" })) {
        app.Click("__main_button5");
        Assert.True(app.Shown("__main_preferenze"));
        Assert.Equal("\\dati\\", app.Text("__main_percorso"));
        Assert.True(app.Run(() => app.Get<RadioButton>("__main_radio2").Checked && app.Get<CheckBox>("__main_checkbox1").Checked && !app.Get<CheckBox>("__main_checkbox2").Checked && app.Get<CheckBox>("__main_checkbox3").Checked));
      }
    }

    [Fact]
    public void PreferencesSayWhenTheIniIsMissingOrBroken() {
      using (App app = new App()) {
        // With no ini the dialog says so and annulla closes it; a first line that is not a boolean
        // instead raises a box whose text names __main_loaddata, and okbtn still closes
        // afterwards.
        File.Delete(Path.Combine(App.Dir, "ordini.ini"));
        app.Click("__main_button5");
        Assert.Equal("file INI mancante", app.Answer("OK"));
        app.Click("__main_annulla");
        File.WriteAllLines(Path.Combine(App.Dir, "ordini.ini"), new[] { "forse", "false", "\\x\\", "false", "false", "false", "true", "0" });
        app.Click("__main_button5");
        Assert.Contains("__main_loaddata", app.Answer("Yes"));
        app.Click("__main_okbtn");
        Assert.False(app.Shown("__main_preferenze"));
      }
    }

    [Theory]
    [InlineData("dati", "", "\\dati\\")]
    [InlineData("", "", "\\My Documents\\")]
    [InlineData("\\x\\y", "\r", "\\x\\y\\")]
    public void OkOrEnterNormalisesTheFolderSavesAndCloses(string typed, string keys, string saved) {
      using (App app = new App(ordini: new[] { "true", "false", "\\a\\", "false", "false", "false", "false", "3" })) {
        app.Click("__main_button5");
        app.Run(() => app.Get<CheckBox>("__main_checkbox1").Checked = true);
        app.Type("__main_percorso", typed, keys);
        if (keys == "")
          app.Click("__main_okbtn");
        Assert.Equal(new[] { "true", "false", saved, "true", "false", "false", "false", "3" }, OrdiniIni());
        Assert.Equal(saved, Var(app, "pathfile"));
        Assert.Equal("true", Var(app, "showdesc"));
        Assert.False(app.Shown("__main_preferenze"));
      }
    }

    [Fact]
    public void DefaultsAskThenRestoreAndSave() {
      string[] mine = { "false", "true", "\\dati\\", "true", "true", "true", "true", "2" };
      using (App app = new App(ordini: mine)) {
        app.Click("__main_button5");
        // No leaves every line as it was; Yes restores the first seven lines to their defaults and
        // keeps the eighth, here 2.
        app.Click("__main_default");
        Assert.Equal("Ripristinare i Parametri di default ?", app.Answer("No"));
        Assert.Equal(mine, OrdiniIni());
        app.Click("__main_default");
        app.Answer("Yes");
        Assert.Equal(new[] { "true", "false", "\\My Documents\\", "false", "false", "false", "true", "2" }, OrdiniIni());
      }
    }

    [Fact]
    public void CancelClosesWithoutSaving() {
      using (App app = new App()) {
        string[] before = OrdiniIni();
        app.Click("__main_button5");
        // Typed text is dropped by annulla; the file keeps the same lines.
        app.Type("__main_percorso", "altro");
        app.Click("__main_annulla");
        Assert.False(app.Shown("__main_preferenze"));
        Assert.Equal(before, OrdiniIni());
      }
    }

    [Fact]
    public void CompanySettingsShowSaveAndWarn() {
      // azienda.ini has nine lines; the sixth to eighth fill tipiva, tipdoc and tipsep, and the
      // ninth follows the nprog check box.
      using (App app = new App(azienda: new[] { "Rossi srl", "Via Roma 1", "Milano", "MI", "0123", "10", "FT", ";", "false" })) {
        app.Click("__main_azienda");
        Assert.Equal("Rossi srl", app.Text("__main_raso"));
        Assert.Equal(20, app.Run(() => app.Get<ComboBox>("__main_tipiva").Items.Count));
        Assert.Equal("10|FT|;", app.Run(() => app.Get<ComboBox>("__main_tipiva").Text + "|" + app.Get<ComboBox>("__main_tipdoc").Text + "|" + app.Get<ComboBox>("__main_tipsep").Text));
        // Clicking nprog shows a warning about progressive document numbers and its ticked state
        // is saved as true in the ninth line.
        app.Click("__main_nprog");
        Assert.StartsWith("Se si utilizza il numero documento progressivo", app.Answer("OK"));
        app.Type("__main_citta", "Torino");
        // tipdoc index 4 is saved as BS and goes into the tido field right away.
        app.Run(() => app.Get<ComboBox>("__main_tipdoc").SelectedIndex = 4);
        app.Click("__main_okana");
        Assert.Equal(new[] { "Rossi srl", "Via Roma 1", "Torino", "MI", "0123", "10", "BS", ";", "true" }, File.ReadAllLines(Path.Combine(App.Dir, "azienda.ini")));
        Assert.Equal("BS", Var(app, "tido"));
        Assert.False(app.Shown("__main_prefana"));
        app.Click("__main_azienda");
        app.Click("__main_annull");
        Assert.False(app.Shown("__main_prefana"));
      }
    }

    [Fact]
    public void CompanySettingsWithNoRateSayTheErrorAndSaveOnceOneIsChosen() {
      using (App app = new App(azienda: new[] { "Rossi srl", "Via Roma 1", "Milano", "MI", "0123", "", "CC", "|", "false" })) {
        app.Click("__main_azienda");
        // An empty rate makes okana raise a box naming __main_okana_click and the dialog stays
        // open; index 19 then saves 20, the index plus one, just as index 3 reads back as 4 below.
        app.Click("__main_okana");
        Assert.Contains("__main_okana_click", app.Answer("Yes"));
        app.Run(() => app.Get<ComboBox>("__main_tipiva").SelectedIndex = 19);
        app.Click("__main_okana");
        Assert.False(app.Shown("__main_prefana"));
        Assert.Equal("20", File.ReadAllLines(Path.Combine(App.Dir, "azienda.ini"))[5]);
      }
    }

    [Fact]
    public void SavedSettingsAreInForceAfterARestart() {
      using (App app = new App()) {
        app.Click("__main_button5");
        app.Run(() => app.Get<CheckBox>("__main_checkbox1").Checked = true);
        app.Type("__main_percorso", "\\dati\\", "\r");
        app.Click("__main_azienda");
        app.Run(() => { app.Get<ComboBox>("__main_tipiva").SelectedIndex = 3; app.Get<ComboBox>("__main_tipdoc").SelectedIndex = 1; app.Get<ComboBox>("__main_tipsep").SelectedIndex = 2; app.Get<CheckBox>("__main_nprog").Checked = false; });
        app.Click("__main_okana");
      }
      // keepIni starts a fresh App on the files saved above: tipiva, tipdoc and tipsep indexes 3,
      // 1 and 2 come back as 4, DT and :, and ticking checkbox1 comes back as showdesc true.
      using (App app = new App(keepIni: true)) {
        Assert.Equal("\\dati\\|:|DT|4|false|true|true|0", string.Join("|", Var(app, "pathfile"), Var(app, "tise"), Var(app, "tido"), Var(app, "perciva"), Var(app, "nupro"), Var(app, "showdesc"), Var(app, "colonne"), Var(app, "portacom")));
      }
    }
  }
}
