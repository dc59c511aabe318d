/*
 * Drives the customer-picking form through the running program. Each test writes an Anag.txt of
 * three customers under a header into its own data folder, opens the form with button7 of the main
 * window, and checks the table, labels, file and message boxes that follow. Open must come before
 * Table, Column, Visible or Find, because they read controls of the loaded form, and Find also
 * needs the column combo already filled. Each App is disposed in a using block, which fails the
 * test if a message box is still open.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class AcquiTests {
    /// <summary>
    /// The tests expect the combo to list exactly these seven fields in this order, and they reach
    /// the table's columns by these names.
    /// </summary>
    private const string Header = "Codice|List|RSociale|Indirizzo|Citta|Prov|PIVA";
    /// <summary>
    /// The rows are picked so searches split them: "Rossi" is in C01 and in C03 (Rossini Ugo),
    /// "via" is in C01 and C02 but not in Corso Italia, and every city contains "o".
    /// </summary>
    private static readonly string[] Customers = {
      Header,
      "C01|1|Rossi|Via Roma 1|Milano|MI|01234567890",
      "C02|2|Bianchi Srl|Via Po 2|Torino|TO|09876543210",
      "C03|1|Rossini Ugo|Corso Italia 3|Pesaro|PU|05555555555",
    };

    /// <summary>
    /// Writes Anag.txt, clicks button7 and waits until the timer has loaded the file.
    /// </summary>
    private static App Open() {
      // A new App starts with an empty data folder, so the file must be written before the click
      // that loads it.
      App app = new App();
      File.WriteAllLines(app.Data + "Anag.txt", Customers);
      app.Click("__main_button7");
      // The timer loads the file after the click returns, so this polls the UI thread until the
      // combo has items, giving up after WaitFor's default of 20 seconds.
      App.WaitFor(() => app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").Items.Count > 0));
      return app;
    }

    private static CEnhancedTable Table(App app) {
      return app.Get<CEnhancedTable>("__acqui_table1");
    }

    private static string[] Column(App app, string column) {
      // Reading through DefaultView gives the rows filtered and sorted as on screen, not in stored
      // order.
      return app.Run(() => Table(app).dataTable.DefaultView.Cast<System.Data.DataRowView>().Select(r => (string)r[column]).ToArray());
    }

    private static bool Visible(App app, string name) {
      return app.Run(() => app.Get<Control>(name).Visible);
    }

    private static void Find(App app, string column, string text) {
      app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").SelectedItem = column);
      // Enter goes through App.Type, so a message box raised by the search does not block the
      // test.
      app.Type("__acqui_txtfilter", text, "\r");
    }

    [Fact]
    public void OpenLoadsTheCustomersFillsTheColumnsAndFocusesTheFilter() {
      using (App app = Open()) {
        Assert.True(app.Shown("__acqui_anagform"));
        Assert.Equal(Header.Split('|'), app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").Items.Cast<string>().ToArray()));
        Assert.Equal(0, app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").SelectedIndex));
        Assert.Equal(new[] { "C01", "C02", "C03" }, Column(app, "Codice"));
        Assert.True(app.Run(() => app.Get<Control>("__acqui_txtfilter").Focused));
        // panel3 holds the match list, and it stays hidden until a search finds several rows.
        Assert.False(Visible(app, "__acqui_panel3"));
      }
    }

    [Fact]
    public void OpenWithoutTheFileSaysDatabaseMancante() {
      using (App app = new App()) {
        // No Anag.txt was written, so the load fails and the combo gets no columns.
        app.Click("__main_button7");
        Assert.Equal("Database mancante", app.Answer("OK"));
        Assert.Empty(app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").Items.Cast<string>().ToArray()));
      }
    }

    [Fact]
    public void FindFillsTheLabelsOnOneMatchShowsTheListOnSeveralAndHidesItOnNone() {
      using (App app = Open()) {
        // By default the search is a contains match: "Rossi" finds Rossi and Rossini Ugo, so the
        // list shows two rows and the labels stay empty.
        Find(app, "RSociale", "Rossi");
        Assert.True(Visible(app, "__acqui_panel3"));
        Assert.Equal(new[] { "C01", "C03" }, Column(app, "Codice"));
        Assert.Equal(2, app.Run(() => Table(app).VisibleRowCount));
        Assert.Equal("", app.Text("__acqui_cocli"));

        // With chklike checked, the same text keeps only C01, whose seven fields go to the labels
        // in header order.
        app.Click("__acqui_chklike");
        Assert.True(app.Run(() => app.Get<CheckBox>("__acqui_chklike").Checked));
        app.Click("__acqui_btnfilter");
        Assert.False(Visible(app, "__acqui_panel3"));
        Assert.Equal(new[] { "C01", "1", "Rossi", "Via Roma 1", "Milano", "MI", "01234567890" },
          new[] { "cocli", "listi", "rasoc", "indir", "citta", "prov", "piva" }.Select(l => app.Text("__acqui_" + l)).ToArray());

        // "Roma" appears in no Citta value, only in an address, so nothing matches: the list hides
        // and the labels are cleared again.
        Find(app, "Citta", "Roma");
        Assert.False(Visible(app, "__acqui_panel3"));
        Assert.Empty(Column(app, "Codice"));
        Assert.Equal("", app.Text("__acqui_cocli"));
      }
    }

    [Fact]
    public void PickFillsTheLabelsFromTheCurrentRowSortsTheListAndFiltraRefillsTheColumns() {
      using (App app = Open()) {
        // Lower-case "via" still matches "Via Roma" and "Via Po", so the search ignores case.
        Find(app, "Indirizzo", "via");
        Assert.Equal(new[] { "C01", "C02" }, Column(app, "Codice"));
        // Both sort buttons act on the current cell's column, here 2 (RSociale): ascending puts
        // Bianchi (C02) first, and btnsortdisc reverses it.
        app.Run(() => Table(app).CurrentCell = new DataGridCell(0, 2));
        app.Click("__acqui_btnsort");
        Assert.Equal(new[] { "C02", "C01" }, Column(app, "Codice"));
        app.Click("__acqui_btnsortdisc");
        Assert.Equal(new[] { "C01", "C02" }, Column(app, "Codice"));

        // After the descending sort, row 1 is C02, so trovato takes the row as shown on screen,
        // not in file order.
        app.Run(() => Table(app).CurrentCell = new DataGridCell(1, 0));
        app.Click("__acqui_trovato");
        Assert.False(Visible(app, "__acqui_panel3"));
        Assert.Equal("Bianchi Srl", app.Text("__acqui_rasoc"));
        Assert.Equal("09876543210", app.Text("__acqui_piva"));

        // Index 4 is Citta. filtra clears the filter text and refills the combo, which resets the
        // choice to Codice.
        app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").SelectedIndex = 4);
        app.Click("__acqui_filtra");
        Assert.Equal("", app.Text("__acqui_txtfilter"));
        Assert.Equal(7, app.Run(() => app.Get<ComboBox>("__acqui_cmbcolumns").Items.Count));
        Assert.Equal("Codice", app.Run(() => (string)app.Get<ComboBox>("__acqui_cmbcolumns").SelectedItem));
      }
    }

    [Fact]
    public void RowsAreAddedRemovedAndSavedAfterAsking() {
      using (App app = Open()) {
        // "o" occurs in every city, so all three rows are listed and row 1 is C02.
        Find(app, "Citta", "o");
        app.Run(() => Table(app).CurrentCell = new DataGridCell(1, 0));
        app.Click("__acqui_rimuovi");
        // The question shows the row index plus one, so index 1 appears as (2).
        Assert.Equal("Rimuovere la riga selezionata ? (2)", app.Answer("Yes"));
        Assert.Equal(new[] { "C01", "C03" }, Column(app, "Codice"));

        app.Click("__acqui_aggiungi");
        Assert.Equal("Aggiungere una riga al Database ?", app.Answer("Yes"));
        // The new row holds empty strings, not DBNull, so it compares equal to "".
        Assert.Equal(new object[] { "C01", "C03", "" }, app.Run(() => Table(app).dataTable.Rows.Cast<System.Data.DataRow>().Select(r => r["Codice"]).ToArray()));

        app.Click("__acqui_salvafile");
        Assert.Equal("Salvare le modifiche ?", app.Answer("No"));
        Assert.Equal(Customers, File.ReadAllLines(app.Data + "Anag.txt"));
        app.Click("__acqui_salvafile");
        app.Answer("Yes");
        // The save writes the header, the two rows left and the added row as six separators
        // joining seven empty fields.
        Assert.Equal(new[] { Header, Customers[1], Customers[3], "||||||" }, File.ReadAllLines(app.Data + "Anag.txt"));
      }
    }

    [Fact]
    public void ConfirmHandsTheChosenCustomerToOrderEntryAndNuovoOrdineStartsWithNone() {
      using (App app = Open()) {
        // The order form loads Items.txt into its table, and the wait below expects its one item
        // row.
        File.WriteAllLines(app.Data + "Items.txt", new[] { "Barcode|Descrizione", "111|Vite" });
        // With three rows listed and none chosen, confermaanag leaves the form open.
        app.Click("__acqui_confermaanag");
        Assert.True(app.Shown("__acqui_anagform"));
        Assert.Equal(3, Column(app, "Codice").Length);
        // Narrowing the list to C02 lets confermaanag hand the customer over: this form closes and
        // the order form shows its fields.
        Find(app, "Codice", "C02");
        app.Click("__acqui_confermaanag");
        Assert.False(app.Shown("__acqui_anagform"));
        Assert.True(app.Shown("__ordine_anagform"));
        App.WaitFor(() => app.Run(() => app.Get<CEnhancedTable>("__ordine_table1").dataTable.Rows.Count == 1));
        string[] labels = { "rasoc", "indir", "citta", "prov", "piva", "listi" };
        Assert.Equal(new[] { "Bianchi Srl", "Via Po 2", "Torino", "TO", "09876543210", "2" }, labels.Select(l => app.Text("__ordine_" + l)));

        // Leaving the order form and opening it again from button1 starts with empty customer
        // labels.
        app.Click("__ordine_esci");
        app.Answer("Yes");
        app.Click("__main_button1");
        Assert.All(labels, l => Assert.Equal("", app.Text("__ordine_" + l)));
      }
    }

    [Fact]
    public void ExitAsksThenEmptiesTheListAndClosesAndTheFormOpensAgain() {
      using (App app = Open()) {
        Find(app, "RSociale", "Rossi");
        app.Click("__acqui_esci");
        Assert.Equal("Abbandonare ?", app.Answer("No"));
        Assert.True(app.Shown("__acqui_anagform"));
        app.Click("__acqui_esci");
        app.Answer("Yes");
        Assert.False(app.Shown("__acqui_anagform"));
        Assert.Empty(Column(app, "Codice"));

        app.Click("__main_button7");
        // The wait also ends on any message box, so a reported error fails at the assert below
        // instead of after 20 seconds.
        App.WaitFor(() => Column(app, "Codice").Length == 3 || app.Box() != null);
        Assert.Equal(new[] { "C01", "C02", "C03" }, Column(app, "Codice"));
      }
    }
  }
}
