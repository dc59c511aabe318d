/*
 * Checks the main window: the ini files the program writes on start, the about panel, menu items
 * that open the same forms as buttons, and that exit ends the program's thread.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace Ordini.Tests {
  public class MainTests {
    [Fact]
    public void StartWritesTheDefaultIniFilesAndShowsTheMainWindow() {
      // With ordini.ini deleted and keepIni set, App writes no ini, so the program's own defaults
      // are checked.
      File.Delete(Path.Combine(App.Dir, "ordini.ini"));
      using (App app = new App(keepIni: true)) {
        Assert.True(app.Shown("__main_ordini"));
        Assert.Equal(new[] { "true", "false", "\\My Documents\\", "false", "false", "false", "true", "0" }, File.ReadAllLines(Path.Combine(App.Dir, "ordini.ini")));
        Assert.Equal(new[] { "", "", "", "", "", "20", "CC", "|", "true" }, File.ReadAllLines(Path.Combine(App.Dir, "azienda.ini")));
      }
    }

    [Fact]
    public void AboutShowsThePanelAndOkHidesIt() {
      using (App app = new App()) {
        app.Click("__main_aboutbt");
        Assert.True(app.Run(() => app.Get<System.Windows.Forms.Control>("__main_abtpanel").Visible));
        app.Click("__main_okabout");
        Assert.False(app.Run(() => app.Get<System.Windows.Forms.Control>("__main_abtpanel").Visible));
      }
    }

    [Theory]
    [InlineData("__main_menu1", "__ordine_anagform")]
    [InlineData("__main_menu7", "__acqui_anagform")]
    public void MenuItemsOpenWhatTheirButtonsOpen(string menu, string form) {
      using (App app = new App()) {
        app.Click(menu);
        // The empty data folder makes both forms report "Database mancante", yet each form still
        // opens.
        Assert.Equal("Database mancante", app.Answer("OK"));
        Assert.True(app.Shown(form));
      }
    }

    [Theory]
    [InlineData("__main_button6")]
    [InlineData("__main_menu6")]
    public void ExitEndsTheProgram(string control) {
      using (App app = new App()) {
        // The UI thread is captured first so that its end can be awaited after the exit click.
        Thread program = app.Run(() => Thread.CurrentThread);
        app.Click(control);
        Assert.True(program.Join(10000));
      }
    }
  }
}
