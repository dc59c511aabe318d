/*
 * Drives order entry through the running program. Each test builds an App, writes a pipe-separated
 * catalogue and sometimes an existing order into its data folder, and clicks the main form's
 * button1 to open the order form. It then types, clicks and answers message boxes, reading
 * controls back with Get inside Run. Open blocks until loading has finished, so every later step
 * sees a filled catalogue. Order file lines read barcode|quantity|note|description, the same order
 * as the order table's four columns.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class OrdineTests {
    /// <summary>
    /// The header line names the filter columns; only the three item lines become rows, which is
    /// why table1 counts 3.
    /// </summary>
    private static readonly string[] Items = { "Barcode|Descrizione|Prezzo", "8001|Pane|1.00", "8002|Latte|0.90", "9003|Burro|2.50" };
    /// <summary>
    /// Quantities 2 and 3, so reopening this order gives a piece total of 5; the second line has an
    /// empty note.
    /// </summary>
    private static readonly string[] Order = { "8001|2|L1|Pane", "8002|3||Latte" };

    /// <summary>
    /// Starts the program with the catalogue and, when given, an order file in its data folder.
    /// </summary>
    private static App Start(params string[] order) {
      App app = new App();
      File.WriteAllLines(app.Data + "Items.txt", Items);
      // With no arguments no DATI.TXT exists, so tests built this way call Open without an answer,
      // because no question about an existing file comes up.
      if (order.Length > 0)
        File.WriteAllLines(app.Data + "DATI.TXT", order);
      return app;
    }

    /// <summary>
    /// Clicks button1, answers the question on an existing order when given, and waits for the
    /// timer to load the catalogue.
    /// </summary>
    private static void Open(App app, string answer = null) {
      app.Click("__main_button1");
      // The question only appears when DATI.TXT already exists; the text Answer returns is checked
      // too, so a changed wording fails here.
      if (answer != null)
        Assert.Equal("File esistente, aggiornarlo ?", app.Answer(answer));
      // Waits until the timer has switched off, the order table has its four columns and the
      // catalogue has at least one row; all three must hold together before the test goes on.
      App.WaitFor(() => app.Run(() => !app.Get<Timer>("__ordine_timer1").Enabled && app.Get<CEnhancedTable>("__ordine_table2").dataTable.Columns.Count == 4 && app.Get<CEnhancedTable>("__ordine_table1").dataTable.Rows.Count > 0));
    }

    private static void Scan(App app, string barcode) {
      // The trailing carriage return triggers the lookup, like pressing Enter; the scan test also
      // shows the click path through the enter button.
      app.Type("__ordine_barcode", barcode, "\r");
    }

    private static int Rows(App app, string table) {
      // Counts the DefaultView, not the DataTable, so the result follows any active row filter;
      // this is how the search test sees 2 and then 1 rows.
      return app.Run(() => app.Get<CEnhancedTable>(table).dataTable.DefaultView.Count);
    }

    private static string[] Row(App app, string table, int row) {
      // Reads through the DefaultView so the index follows the current sort and filter; each cell
      // is turned to text, so a quantity compares as "3" and an empty note as "".
      return app.Run(() => app.Get<CEnhancedTable>(table).dataTable.DefaultView[row].Row.ItemArray.Select(c => c.ToString()).ToArray());
    }

    private static bool Visible(App app, string name) {
      return app.Run(() => app.Get<Control>(name).Visible);
    }

    [Fact]
    public void OpenLoadsTheCatalogueAfterTheFormShowsAndAMissingOneSaysDatabaseMancante() {
      // Without Items.txt the form still opens after the Database mancante box, but with an empty
      // catalogue, and leaving it asks Abbandonare.
      using (App app = new App()) {
        app.Click("__main_button1");
        Assert.Equal("Database mancante", app.Answer("OK"));
        Assert.True(app.Shown("__ordine_anagform"));
        Assert.Equal(0, Rows(app, "__ordine_table1"));
        app.Click("__ordine_esci");
        Assert.Equal("Abbandonare ?", app.Answer("Yes"));
        Assert.False(app.Shown("__ordine_anagform"));

        // Writing the catalogue later in the same App and reopening loads 3 rows, so the file is
        // read at each opening.
        File.WriteAllLines(app.Data + "Items.txt", Items);
        Open(app);
        Assert.True(app.Shown("__ordine_anagform"));
        Assert.Equal(3, Rows(app, "__ordine_table1"));
        // The filter column list comes from the catalogue's header line, in file order.
        Assert.Equal(new[] { "Barcode", "Descrizione", "Prezzo" }, app.Run(() => app.Get<ComboBox>("__ordine_cmbcolumns").Items.Cast<string>().ToArray()));
        Assert.Equal("DATI.TXT", app.Text("__ordine_nordine"));
        Assert.Equal("DATI", app.Text("__ordine_cocli"));
        Assert.False(Visible(app, "__ordine_hourglass"));
      }
    }

    [Fact]
    public void AnExistingOrderIsKeptWithItsTotalOnYesAndBackedUpOnNo() {
      using (App app = Start(Order)) {
        // Yes keeps the file: both lines load and the total is 2 + 3 = 5.
        Open(app, "Yes");
        Assert.Equal(2, Rows(app, "__ordine_table2"));
        Assert.Equal("5", app.Text("__ordine_totpezzi"));
        app.Click("__ordine_esci");
        // Leaving with a non-empty order asks Concludere instead of Abbandonare.
        Assert.Equal("Concludere l'acquisizione  ?", app.Answer("Yes"));

        // No moves the old order aside: its lines reappear unchanged in DATI.BAK, DATI.TXT is gone
        // and the table starts empty.
        Open(app, "No");
        Assert.Equal(0, Rows(app, "__ordine_table2"));
        Assert.Equal(Order, File.ReadAllLines(app.Data + "DATI.BAK"));
        Assert.False(File.Exists(app.Data + "DATI.TXT"));
      }
    }

    [Fact]
    public void ScanShowsTheItemOrSaysArticoloNonPresenteInRed() {
      using (App app = Start()) {
        Open(app);
        Scan(app, "8002");
        Assert.Equal("8002", app.Text("__ordine_barcode"));
        Assert.Equal("Latte", app.Text("__ordine_descrizione"));
        Assert.Equal(Color.FromArgb(0, 0, 0), app.Run(() => app.Get<Control>("__ordine_descrizione").ForeColor));

        // No carriage return here; clicking enter runs the same lookup, and an unknown code turns
        // the description into the red message.
        app.Type("__ordine_barcode", "7777");
        app.Click("__ordine_enter");
        Assert.Equal("Articolo non presente", app.Text("__ordine_descrizione"));
        Assert.Equal(Color.FromArgb(255, 0, 0), app.Run(() => app.Get<Control>("__ordine_descrizione").ForeColor));
      }
    }

    [Fact]
    public void AQuantityAddsALineAndUpdatesTheTotalButZeroOrTextIsRefused() {
      using (App app = Start()) {
        Open(app);
        Scan(app, "8002");
        // Enter in note and then in quantita adds the line as barcode, quantity, note, description
        // and clears the barcode for the next scan.
        app.Type("__ordine_note", "L1", "\r");
        app.Type("__ordine_quantita", "3", "\r");
        Assert.Equal(new[] { "8002", "3", "L1", "Latte" }, Row(app, "__ordine_table2", 0));
        Assert.Equal("3", app.Text("__ordine_totpezzi"));
        Assert.Equal("", app.Text("__ordine_barcode"));

        Scan(app, "8001");
        // An empty quantity counts as 1 and an unset note stays empty.
        app.Type("__ordine_quantita", "", "\r");
        Assert.Equal(new[] { "8001", "1", "", "Pane" }, Row(app, "__ordine_table2", 1));
        Scan(app, "9003");
        app.Type("__ordine_quantita", "2");
        // confermaanag is the click alternative to Enter; the total is now 3 + 1 + 2 = 6.
        app.Click("__ordine_confermaanag");
        Assert.Equal("6", app.Text("__ordine_totpezzi"));

        Scan(app, "8001");
        // Both 0 and text are refused with the same box, the field is emptied and no row is added:
        // still 3 rows and 6 pieces.
        app.Type("__ordine_quantita", "0");
        app.Click("__ordine_confermaanag");
        Assert.Equal("Inserire la quantita'", app.Answer("OK"));
        app.Type("__ordine_quantita", "x", "\r");
        Assert.Equal("Inserire la quantita'", app.Answer("OK"));
        Assert.Equal("", app.Text("__ordine_quantita"));
        Assert.Equal(3, Rows(app, "__ordine_table2"));
        Assert.Equal("6", app.Text("__ordine_totpezzi"));
      }
    }

    [Fact]
    public void SearchFiltersSortsAndTakesTheCurrentItem() {
      using (App app = Start()) {
        Open(app);
        app.Click("__ordine_articoli");
        Assert.True(Visible(app, "__ordine_panel3"));
        // Index 1 is the Descrizione column; filtering on a matches Pane and Latte but not Burro,
        // leaving 2 rows.
        app.Run(() => app.Get<ComboBox>("__ordine_cmbcolumns").SelectedIndex = 1);
        app.Type("__ordine_txtfilter", "a", "\r");
        Assert.Equal(2, Rows(app, "__ordine_table1"));
        app.Click("__ordine_chklike");
        app.Type("__ordine_txtfilter", "Latte");
        app.Click("__ordine_btnfilter");
        Assert.Equal(1, Rows(app, "__ordine_table1"));
        // trovato takes the current item of the filtered list, hides the search panel and fills
        // the entry fields with a quantity of 1.
        app.Click("__ordine_trovato");
        Assert.False(Visible(app, "__ordine_panel3"));
        Assert.Equal("8002", app.Text("__ordine_barcode"));
        Assert.Equal("Latte", app.Text("__ordine_descrizione"));
        Assert.Equal("1", app.Text("__ordine_quantita"));

        app.Click("__ordine_articoli");
        Assert.Equal(3, Rows(app, "__ordine_table1"));
        // DataGridCell takes row then column, so column 1, the description, becomes the sort key:
        // ascending puts Burro first, descending Pane, since Pane > Latte > Burro.
        app.Run(() => app.Get<DataGrid>("__ordine_table1").CurrentCell = new DataGridCell(0, 1));
        app.Click("__ordine_btnsort");
        Assert.Equal("Burro", Row(app, "__ordine_table1", 0)[1]);
        app.Click("__ordine_btnsortdisc");
        Assert.Equal("Pane", Row(app, "__ordine_table1", 0)[1]);

        app.Run(() => app.Get<ComboBox>("__ordine_cmbcolumns").SelectedIndex = 2);
        app.Type("__ordine_txtfilter", "zz");
        // filtra empties the filter text and rebuilds the column list from the header names with
        // the first one selected.
        app.Click("__ordine_filtra");
        Assert.Equal("", app.Text("__ordine_txtfilter"));
        Assert.Equal(new[] { "Barcode", "Descrizione", "Prezzo" }, app.Run(() => app.Get<ComboBox>("__ordine_cmbcolumns").Items.Cast<string>().ToArray()));
        Assert.Equal(0, app.Run(() => app.Get<ComboBox>("__ordine_cmbcolumns").SelectedIndex));

        app.Type("__ordine_txtfilter", "zz", "\r");
        Assert.Equal(0, Rows(app, "__ordine_table1"));
        // annullacerca hides the panel and brings back all 3 rows and an empty filter.
        app.Click("__ordine_annullacerca");
        Assert.False(Visible(app, "__ordine_panel3"));
        Assert.Equal(3, Rows(app, "__ordine_table1"));
        Assert.Equal("", app.Text("__ordine_txtfilter"));
      }
    }

    [Fact]
    public void OrderLinesAreRemovedAndAddedAfterAsking() {
      using (App app = Start(Order)) {
        Open(app, "Yes");
        app.Click("__ordine_ordine");
        Assert.True(Visible(app, "__ordine_panel2"));
        // Selects the first line; the box shows its number counting from 1.
        app.Run(() => app.Get<DataGrid>("__ordine_table2").CurrentCell = new DataGridCell(0, 0));
        app.Click("__ordine_rimuovi");
        Assert.Equal("Rimuovere la riga selezionata ? (1)", app.Answer("Yes"));
        Assert.Equal(1, Rows(app, "__ordine_table2"));
        Assert.Equal(new[] { "8002", "3", "", "Latte" }, Row(app, "__ordine_table2", 0));
        Assert.Equal("3", app.Text("__ordine_totpezzi"));

        app.Click("__ordine_aggiungi");
        Assert.Equal("Aggiungere una riga all'ordine ?", app.Answer("Yes"));
        // aggiungi appends a blank line whose quantity is 0.
        Assert.Equal(new[] { "", "0", "", "" }, Row(app, "__ordine_table2", 1));
        app.Click("__ordine_esciedit");
        Assert.False(Visible(app, "__ordine_panel2"));
      }
    }

    [Fact]
    public void RimuoviRemovesTheLineChosenAfterTheFirstWasAddedToTheShownList() {
      using (App app = Start()) {
        Open(app);
        app.Click("__ordine_ordine");
        app.Click("__ordine_esciedit");
        foreach (string barcode in new[] { "8001", "8002", "9003" }) {
          Scan(app, barcode);
          app.Type("__ordine_quantita", "1", "\r");
        }
        app.Click("__ordine_ordine");
        // Row 1 is the second line, 8002, so the box says (2); opening and closing the edit panel
        // while the order was still empty does not shift which line is removed.
        app.Run(() => app.Get<DataGrid>("__ordine_table2").CurrentCell = new DataGridCell(1, 0));
        app.Click("__ordine_rimuovi");
        Assert.Equal("Rimuovere la riga selezionata ? (2)", app.Answer("Yes"));
        Assert.Equal(new[] { "8001", "9003" }, new[] { Row(app, "__ordine_table2", 0)[0], Row(app, "__ordine_table2", 1)[0] });
      }
    }

    [Fact]
    public void EsciSavesTheOrderAnnullaordDropsItAndAnEmptyOrderSavesNothing() {
      using (App app = Start()) {
        Open(app);
        Scan(app, "8002");
        app.Type("__ordine_quantita", "3", "\r");
        app.Click("__ordine_esci");
        Assert.Equal("Concludere l'acquisizione  ?", app.Answer("Yes"));
        Assert.False(app.Shown("__ordine_anagform"));
        // Each order row becomes one line with no extra record after it; the empty note sits
        // between two pipes.
        Assert.Equal(new[] { "8002|3||Latte" }, File.ReadAllLines(app.Data + "DATI.TXT"));

        Open(app, "Yes");
        Scan(app, "8001");
        app.Type("__ordine_quantita", "1", "\r");
        // annullaord drops the 8001 line of this session and leaves the previously saved file
        // untouched.
        app.Click("__ordine_annullaord");
        Assert.Equal("Annulare l'acquisizione ?", app.Answer("Yes"));
        Assert.False(app.Shown("__ordine_anagform"));
        Assert.Equal(new[] { "8002|3||Latte" }, File.ReadAllLines(app.Data + "DATI.TXT"));

        // No moves the file aside, so the order is empty, esci asks Abbandonare and no DATI.TXT is
        // written.
        Open(app, "No");
        app.Click("__ordine_esci");
        Assert.Equal("Abbandonare ?", app.Answer("Yes"));
        Assert.False(app.Shown("__ordine_anagform"));
        Assert.False(File.Exists(app.Data + "DATI.TXT"));
      }
    }
  }
}
