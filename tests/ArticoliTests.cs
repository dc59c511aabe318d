/*
 * Exercises the table form that main buttons 4 and 3 open on Items.txt and Anag.txt. Each test
 * writes the file into the data folder, opens the form, and checks loading, filtering, sorting,
 * cell editing, adding, removing and saving through its controls and message boxes. Open waits
 * until the record label shows the file's line count minus the header, so later steps run only
 * after the rows are in. Rows reads the view, so filters and sorts show up in its result.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class ArticoliTests {
    /// <summary>
    /// The rows are stored out of order (B2, A1, C3) so that a sort is visible, and "Vite" equals
    /// A1's description but is only contained in C3's.
    /// </summary>
    private static readonly string[] Items = { "Codice|Descrizione|Prezzo", "B2|Dado|0.5", "A1|Vite|1.5", "C3|Vite lunga|2" };

    /// <summary>
    /// Writes the file, opens the form with the button and waits for the rows to load.
    /// </summary>
    private static App Open(string button = "__main_button4", string file = "Items.txt", string[] lines = null) {
      App app = new App();
      File.WriteAllLines(app.Data + file, lines ?? Items);
      app.Click(button);
      // With the default four lines, the label must read "Rec: 3".
      App.WaitFor(() => app.Text("__articoli_recordt") == "Rec: " + ((lines ?? Items).Length - 1));
      return app;
    }

    /// <summary>
    /// The rows on screen, in order, their cells joined by "|".
    /// </summary>
    private static string[] Rows(App app) {
      // Cells are joined as they stand, so an added row of empty fields shows as "||".
      return app.Run(() => app.Get<CEnhancedTable>("__articoli_table1").dataTable.DefaultView.Cast<DataRowView>()
        .Select(r => string.Join("|", r.Row.ItemArray)).ToArray());
    }

    private static void MoveTo(App app, int row, int column) {
      // The current cell chooses the row and column that sort, edit and remove act on.
      app.Run(() => app.Get<DataGrid>("__articoli_table1").CurrentCell = new DataGridCell(row, column));
    }

    private static bool Visible(App app, string name) {
      return app.Run(() => app.Get<Control>(name).Visible);
    }

    /// <summary>
    /// Both buttons open the same form, each on its own file.
    /// </summary>
    [Theory]
    [InlineData("__main_button4", "Items.txt")]
    [InlineData("__main_button3", "Anag.txt")]
    public void OpenLoadsTheFileAndAprifileLoadsItAgainAfterAFilterAndSort(string button, string file) {
      string[] lines = { "Codice|Nome", "1|Rossi", "2|Bianchi" };
      using (App app = Open(button, file, lines)) {
        Assert.True(app.Shown("__articoli_articoform"));
        Assert.Equal(new[] { "1|Rossi", "2|Bianchi" }, Rows(app));
        app.Click("__articoli_filtra");
        app.Type("__articoli_txtfilter", "1", "\r");
        app.Click("__articoli_btnsort");
        // The line is appended after loading, so only a fresh read from disk can show it.
        File.AppendAllLines(app.Data + file, new[] { "3|Verdi" });
        // aprifile reloads the whole file, dropping the filter and the sort and picking up the
        // third row.
        app.Click("__articoli_aprifile");
        Assert.Equal("Rec: 3", app.Text("__articoli_recordt"));
        Assert.Equal(new[] { "1|Rossi", "2|Bianchi", "3|Verdi" }, Rows(app));
      }
    }

    [Fact]
    public void AMissingFileSaysDatabaseMancante() {
      using (App app = new App()) {
        app.Click("__main_button4");
        Assert.Equal("Database mancante", app.Answer("OK"));
        // With no file, the table stays empty after the error.
        Assert.Equal(new string[0], Rows(app));
      }
    }

    [Fact]
    public void FilterKeepsTheRowsThatContainOrEqualTheText() {
      using (App app = Open()) {
        app.Click("__articoli_filtra");
        Assert.True(Visible(app, "__articoli_pnlfilter"));
        Assert.Equal(new[] { "Codice", "Descrizione", "Prezzo" }, app.Run(() => app.Get<ComboBox>("__articoli_cmbcolumns").Items.Cast<string>().ToArray()));
        app.Run(() => app.Get<ComboBox>("__articoli_cmbcolumns").SelectedIndex = 1);
        // Index 1 is Descrizione. Enter applies a contains search, which keeps A1 and C3, hides
        // the filter panel and shows panel2 again.
        app.Type("__articoli_txtfilter", "Vite", "\r");
        Assert.Equal(new[] { "A1|Vite|1.5", "C3|Vite lunga|2" }, Rows(app));
        Assert.False(Visible(app, "__articoli_pnlfilter"));
        Assert.True(Visible(app, "__articoli_panel2"));
        app.Click("__articoli_filtra");
        app.Run(() => app.Get<ComboBox>("__articoli_cmbcolumns").SelectedIndex = 1);
        // With chklike checked, the text is typed without a key and btnfilter applies it, keeping
        // only the row whose field equals "Vite".
        app.Click("__articoli_chklike");
        app.Type("__articoli_txtfilter", "Vite");
        app.Click("__articoli_btnfilter");
        Assert.Equal(new[] { "A1|Vite|1.5" }, Rows(app));
        app.Click("__articoli_filtra");
        // "zzz" matches no row, and the panels switch back just as they do after a match.
        app.Type("__articoli_txtfilter", "zzz", "\r");
        Assert.Empty(Rows(app));
        Assert.False(Visible(app, "__articoli_pnlfilter"));
        Assert.True(Visible(app, "__articoli_panel2"));
        app.Click("__articoli_filtra");
        // annufiltra closes the filter panel without applying anything.
        app.Click("__articoli_annufiltra");
        Assert.False(Visible(app, "__articoli_pnlfilter"));
        Assert.True(Visible(app, "__articoli_panel2"));
      }
    }

    [Fact]
    public void SortOrdersOnTheCurrentColumnAsTheRadiosSay() {
      using (App app = Open()) {
        // Column 0 is Codice: with the default radio the sort ascends, and after radiobtn2 it
        // descends.
        MoveTo(app, 0, 0);
        app.Click("__articoli_btnsort");
        Assert.Equal(new[] { "A1|Vite|1.5", "B2|Dado|0.5", "C3|Vite lunga|2" }, Rows(app));
        app.Click("__articoli_radiobtn2");
        app.Click("__articoli_btnsort");
        Assert.Equal(new[] { "C3|Vite lunga|2", "B2|Dado|0.5", "A1|Vite|1.5" }, Rows(app));
      }
    }

    [Fact]
    public void EditWritesTheTextIntoTheCurrentCell() {
      using (App app = Open()) {
        app.Click("__articoli_editable");
        Assert.True(Visible(app, "__articoli_panel3"));
        // txtchange follows the current cell, so row 1, column 1 loads "Vite".
        MoveTo(app, 1, 1);
        Assert.Equal("Vite", app.Text("__articoli_txtchange"));
        app.Type("__articoli_txtchange", "Bullone", "\r");
        // The grid's own cell editor may still be open over the cell, and if it is, it must show
        // the new text too.
        Assert.True(app.Run(() => {
          TextBox box = ((DataGridTextBoxColumn)app.Get<DataGrid>("__articoli_table1").TableStyles[0].GridColumnStyles[1]).TextBox;
          return !box.Visible || box.Text == "Bullone";
        }));
        MoveTo(app, 2, 2);
        // Typed without Enter, the value is written only when btnchange is pressed, so C3's price
        // goes from 2 to 3.
        app.Type("__articoli_txtchange", "3");
        app.Click("__articoli_btnchange");
        Assert.Equal(new[] { "B2|Dado|0.5", "A1|Bullone|1.5", "C3|Vite lunga|3" }, Rows(app));
        app.Click("__articoli_annulla");
        Assert.False(Visible(app, "__articoli_panel3"));
        Assert.True(Visible(app, "__articoli_panel2"));
      }
    }

    [Fact]
    public void RowsAreAddedAndRemovedAfterAsking() {
      using (App app = Open()) {
        app.Click("__articoli_aggiungi");
        Assert.Equal("Aggiungere una riga al Database ?", app.Answer("Yes"));
        // aggiungi appends a row of three empty fields at the end.
        Assert.Equal(new[] { "B2|Dado|0.5", "A1|Vite|1.5", "C3|Vite lunga|2", "||" }, Rows(app));
        // Row 1 is A1, which the question shows as (2).
        MoveTo(app, 1, 0);
        app.Click("__articoli_rimuovi");
        Assert.Equal("Rimuovere la riga selezionata ? (2)", app.Answer("Yes"));
        Assert.Equal(new[] { "B2|Dado|0.5", "C3|Vite lunga|2", "||" }, Rows(app));
      }
    }

    [Fact]
    public void SaveWritesEveryRowWithTheHeaderEvenWhenFiltered() {
      using (App app = Open()) {
        app.Click("__articoli_filtra");
        app.Type("__articoli_txtfilter", "A1", "\r");
        // One row is on screen and the file is emptied, so after Yes the save must write every row
        // back under the header, not just the one shown.
        File.WriteAllText(app.Data + "Items.txt", "");
        app.Click("__articoli_salvafile");
        Assert.Equal("Salvare le modifiche ?", app.Answer("No"));
        Assert.Equal("", File.ReadAllText(app.Data + "Items.txt"));
        app.Click("__articoli_salvafile");
        app.Answer("Yes");
        Assert.Equal(Items, File.ReadAllLines(app.Data + "Items.txt"));
      }
    }

    [Fact]
    public void EsciEmptiesTheTableAndClosesTheForm() {
      using (App app = Open()) {
        // esci closes the form without asking and empties the table.
        app.Click("__articoli_esci");
        Assert.False(app.Shown("__articoli_articoform"));
        Assert.Equal(new string[0], Rows(app));
      }
    }
  }
}
