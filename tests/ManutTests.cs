/*
 * Covers the maintenance form that imagebutton2 of the main window opens. It lists files of the
 * data folder chosen by the ord, docu and ordev radios, shows the selected file in a viewer, and
 * has buttons that delete it, restore it and remove progres.ini. Open writes each named file with
 * its own name and a newline as content, so a restored file can be checked by its text. Listed
 * strips the data folder, written with backslashes as ordini.ini holds it, so the assertions
 * compare bare file names.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class ManutTests {
    /// <summary>
    /// Writes the files into the data folder, then opens the maintenance form from the main form.
    /// </summary>
    private static App Open(params string[] files) {
      App app = new App();
      foreach (string file in files)
        File.WriteAllText(Path.Combine(app.Data, file), file + "\n");
      app.Click("__main_imagebutton2");
      return app;
    }

    /// <summary>
    /// The list's entries, each the data folder as ordini.ini names it followed by the file name.
    /// </summary>
    private static string[] Listed(App app) {
      string folder = app.Data.Replace('/', '\\');
      return app.Run(() => app.Get<ListBox>("__manut_filelist").Items.Cast<object>().Select(item => item.ToString().Replace(folder, "")).ToArray());
    }

    private static bool Viewer(App app) {
      return app.Run(() => app.Get<Control>("__manut_panel1").Visible);
    }

    [Fact]
    public void OpenListsTheOrdersWithTheFirstSelected() {
      // c.txt is not in the order list, and the two .inv files come back sorted by name.
      using (App app = Open("b.inv", "a.inv", "c.txt")) {
        Assert.True(app.Shown("__manut_anagform"));
        Assert.True(app.Run(() => app.Get<RadioButton>("__manut_ord").Checked));
        Assert.Equal(new[] { "a.inv", "b.inv" }, Listed(app));
        Assert.Equal(0, app.Run(() => app.Get<ListBox>("__manut_filelist").SelectedIndex));
        Assert.False(Viewer(app));
      }
    }

    [Fact]
    public void ListsShowOrdersDocumentsAndPrintedOrdersGroupedByType() {
      // anag.txt and Items.txt are kept out of the document list, which leaves only n.txt.
      using (App app = Open("a.inv", "n.txt", "anag.txt", "Items.txt", "x.inv.1.BS", "x.inv.2.CC", "y.inv.3.DT", "z.inv.4.FT", "w.inv.5.BC")) {
        app.Click("__manut_docu");
        Assert.Equal(new[] { "n.txt" }, Listed(app));
        app.Click("__manut_ordev");
        // Printed orders are grouped by their type suffix, not sorted by name: CC, DT, FT, BC,
        // then BS.
        Assert.Equal(new[] { "x.inv.2.CC", "y.inv.3.DT", "z.inv.4.FT", "w.inv.5.BC", "x.inv.1.BS" }, Listed(app));
        // Switching lists selects the first entry again.
        Assert.Equal(0, app.Run(() => app.Get<ListBox>("__manut_filelist").SelectedIndex));
        app.Click("__manut_ord");
        Assert.Equal(new[] { "a.inv" }, Listed(app));
      }
    }

    [Fact]
    public void VisualShowsTheLinesAndChiudivisualEmptiesAndHidesTheViewer() {
      using (App app = new App()) {
        // Each line of the file becomes one whole row of the viewer, in column 0.
        File.WriteAllLines(Path.Combine(app.Data, "a.inv"), new[] { "1|ABC|2", "2|DEF|3" });
        app.Click("__main_imagebutton2");
        CEnhancedTable table = app.Get<CEnhancedTable>("__manut_table1");
        app.Click("__manut_visual");
        Assert.True(Viewer(app));
        Assert.Equal(new[] { "1|ABC|2", "2|DEF|3" }, app.Run(() => table.dataTable.Rows.Cast<System.Data.DataRow>().Select(row => (string)row[0]).ToArray()));
        app.Click("__manut_chiudivisual");
        Assert.False(Viewer(app));
        Assert.Equal(0, app.Run(() => table.dataTable.Rows.Count));
      }
    }

    [Fact]
    public void CancellaAsksThenDeletesTheSelectedFileAndListsAgain() {
      using (App app = Open("a.inv", "b.inv")) {
        app.Click("__manut_cancella");
        // The question names the selected file, which is the first one, a.inv.
        Assert.Contains("a.inv?", app.Answer("No"));
        Assert.True(File.Exists(Path.Combine(app.Data, "a.inv")));
        app.Click("__manut_cancella");
        Assert.Contains("a.inv?", app.Answer("Yes"));
        Assert.False(File.Exists(Path.Combine(app.Data, "a.inv")));
        Assert.Equal(new[] { "b.inv" }, Listed(app));
      }
    }

    [Fact]
    public void RipristinaMovesThePrintedOrderBackOnlyInThePrintedList() {
      using (App app = Open("a.inv", "x.inv.7.CC", "n.txt")) {
        // On the ord and docu lists, ripristina asks nothing and changes nothing.
        app.Click("__manut_ripristina");
        Assert.Null(app.Box());
        app.Click("__manut_docu");
        app.Click("__manut_ripristina");
        Assert.Null(app.Box());
        app.Click("__manut_ordev");
        app.Click("__manut_ripristina");
        Assert.Contains("x.inv?", app.Answer("No"));
        Assert.True(File.Exists(Path.Combine(app.Data, "x.inv.7.CC")));
        app.Click("__manut_ripristina");
        // Yes renames x.inv.7.CC back to x.inv and keeps its content, which Open wrote as the old
        // name plus a newline.
        Assert.Contains("x.inv?", app.Answer("Yes"));
        Assert.False(File.Exists(Path.Combine(app.Data, "x.inv.7.CC")));
        Assert.Equal("x.inv.7.CC\n", File.ReadAllText(Path.Combine(app.Data, "x.inv")));
        Assert.Empty(Listed(app));
        app.Click("__manut_ord");
        Assert.Equal(new[] { "a.inv", "x.inv" }, Listed(app));
      }
    }

    [Fact]
    public void AzzeraAsksThenDeletesProgresIniAndWithoutItDoesNothing() {
      // progres.ini sits in the program's folder, not in the data folder, and App deletes it on
      // start, so the first azzera has nothing to act on.
      string progres = Path.Combine(App.Dir, "progres.ini");
      using (App app = Open()) {
        app.Click("__manut_azzera");
        Assert.Null(app.Box());
        File.WriteAllText(progres, "5\n");
        app.Click("__manut_azzera");
        Assert.Equal("Azzerare i progressivi ?", app.Answer("No"));
        Assert.True(File.Exists(progres));
        app.Click("__manut_azzera");
        app.Answer("Yes");
        Assert.False(File.Exists(progres));
      }
    }

    [Fact]
    public void UscitaEmptiesTheListAndClosesTheForm() {
      using (App app = Open("a.inv")) {
        app.Click("__manut_uscita");
        Assert.False(app.Shown("__manut_anagform"));
        Assert.Empty(Listed(app));
      }
    }

    [Fact]
    public void WithAnEmptyListTheButtonsDoNothing() {
      // With no files at all, none of these buttons opens a box or shows the viewer.
      using (App app = Open()) {
        Assert.Empty(Listed(app));
        app.Click("__manut_visual");
        Assert.False(Viewer(app));
        app.Click("__manut_cancella");
        app.Click("__manut_ordev");
        app.Click("__manut_ripristina");
        Assert.Null(app.Box());
        Assert.Empty(Listed(app));
      }
    }
  }
}
