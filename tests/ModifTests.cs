/*
 * Drives the order-editing form that main button2 opens on dati.txt in the program's folder, and
 * the print form it leads to. Order holds two item lines, with barcode, description, quantity,
 * price, amount and a sixth field that is empty or "n", then a last line with the customer. Open
 * can first turn prices on through button5, checkbox1 and okbtn, then writes the file and opens
 * the form. The print tests name a file in the COM1 variable, so opening port 1 writes the printed
 * text there for Read to check.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class ModifTests {
    /// <summary>
    /// The form's totals come from these lines: 2+3 = 5 pieces and 3.00+6.00 = 9.00.
    /// </summary>
    static readonly string[] Order = { "8001|Vite|2|1.50|3.00|", "8002|Dado|3|2.00|6.00|n", "C01|Rossi Srl|Via Roma 1|Milano|MI|IT123" };
    /// <summary>
    /// dati.txt lives beside the program, not in the data folder, and App deletes it on start.
    /// </summary>
    static readonly string Dati = Path.Combine(App.Dir, "dati.txt");

    static App Open(bool prices = false) {
      App app = new App();
      if (prices) {
        app.Click("__main_button5");
        // The check box is set directly, not clicked, so it ends up checked whatever its state was
        // before.
        app.Run(() => app.Get<CheckBox>("__main_checkbox1").Checked = true);
        app.Click("__main_okbtn");
      }
      File.WriteAllLines(Dati, Order);
      app.Click("__main_button2");
      return app;
    }

    static string[] Rows(App app) {
      // Reads the DataTable rows in stored order, not through the view.
      return app.Run(() => app.Get<CEnhancedTable>("__modif_table2").dataTable.Rows.Cast<System.Data.DataRow>().Select(r => string.Join("|", r.ItemArray)).ToArray());
    }

    static void Cell(App app, int row, int column) {
      app.Run(() => app.Get<CEnhancedTable>("__modif_table2").CurrentCell = new DataGridCell(row, column));
    }

    [Fact]
    public void OpenLoadsDatiTxtAndApriordineLoadsItAgain() {
      using (App app = new App()) {
        app.Click("__main_button2");
        // Without dati.txt, the form still opens with an empty table.
        Assert.Equal("File mancante", app.Answer("OK"));
        Assert.True(app.Shown("__modif_anagform"));
        Assert.Empty(Rows(app));
        File.WriteAllLines(Dati, Order);
        app.Click("__modif_apriordine");
        // Only the two item lines go into the table. The last line fills the customer labels, and
        // nordine shows the file's name.
        Assert.Equal(Order.Take(2), Rows(app));
        Assert.Equal(new[] { "dati.txt", "C01", "Rossi Srl", "Via Roma 1", "Milano", "MI", "IT123", "5", "9.00" },
          new[] { "nordine", "cocli", "rasoc", "indir", "citta", "prov", "piva", "totpezzi", "totordine" }.Select(n => app.Text("__modif_" + n)));
        // Opening the order leaves the file unchanged.
        Assert.Equal(Order, File.ReadAllLines(Dati));
      }
    }

    [Fact]
    public void EditWritesTheCellRecomputesTotalsAndSaves() {
      using (App app = Open()) {
        app.Click("__modif_ordine");
        Assert.True(app.Run(() => app.Get<Control>("__modif_panel2").Visible));
        Cell(app, 1, 2);
        Assert.Equal("3", app.Text("__modif_txtchange"));
        // Quantity 3→4 gives an amount of 4×2.00 = 8.00, 2+4 = 6 pieces, and a total of 3.00+8.00
        // = 11.00.
        app.Type("__modif_txtchange", "4", "\r");
        Assert.Equal("8002|Dado|4|2.00|8.00|n", Rows(app)[1]);
        Assert.Equal("6", app.Text("__modif_totpezzi"));
        Assert.Equal("11.00", app.Text("__modif_totordine"));
        Cell(app, 0, 2);
        // A negative quantity is stored as 0, so the amount becomes 0.00. btnchange then saves the
        // file with the customer line still last.
        app.Type("__modif_txtchange", "-2");
        app.Click("__modif_btnchange");
        Assert.Equal(new[] { "8001|Vite|0|1.50|0.00|", "8002|Dado|4|2.00|8.00|n", Order[2] }, File.ReadAllLines(Dati));
      }
    }

    [Fact]
    public void NonNumericQuantityZeroesTheLineAndAsksToRemoveIt() {
      using (App app = Open()) {
        app.Click("__modif_ordine");
        Cell(app, 0, 2);
        // Text that is not a number zeroes the quantity and asks whether to remove row 0, which is
        // shown as (1).
        app.Type("__modif_txtchange", "due", "\r");
        Assert.Equal("Rimuovere la riga selezionata ? (1)", app.Answer("No"));
        Assert.StartsWith("8001|Vite|0|", Rows(app)[0]);
        // Yes removes the line from both the table and the file.
        app.Type("__modif_txtchange", "x", "\r");
        app.Answer("Yes");
        Assert.Equal(new[] { Order[1] }, Rows(app));
        Assert.Equal(Order.Skip(1), File.ReadAllLines(Dati));
      }
    }

    [Fact]
    public void AggiungiAddsAZeroLineAndRimuoviRemovesTheCurrentOne() {
      using (App app = Open()) {
        app.Click("__modif_aggiungi");
        Assert.Equal("Aggiungere una riga all'ordine ?", app.Answer("Yes"));
        // The added line has empty text fields and zero values, and it is saved at once, which
        // makes four lines.
        Assert.Equal("||0|0.00|0.00|", Rows(app)[2]);
        Assert.Equal(4, File.ReadAllLines(Dati).Length);
        Cell(app, 0, 0);
        app.Click("__modif_rimuovi");
        Assert.Equal("Rimuovere la riga selezionata ? (1)", app.Answer("Yes"));
        Assert.Equal(new[] { Order[1], "||0|0.00|0.00|", Order[2] }, File.ReadAllLines(Dati));
        // Removing the 3.00 line leaves 6.00 + 0.00.
        Assert.Equal("6.00", app.Text("__modif_totordine"));
      }
    }

    [Fact]
    public void EliminaordDeletesTheOrderFileAndClearsTheForm() {
      using (App app = Open()) {
        app.Click("__modif_eliminaord");
        Assert.Equal("Cancellare l'ordine dati.txt", app.Answer("Yes"));
        Assert.False(File.Exists(Dati));
        Assert.Empty(Rows(app));
        Assert.Equal("", app.Text("__modif_cocli"));
      }
    }

    [Fact]
    public void AnnullaordClosesWithoutSavingAndEsciSavesToTheDataFolder() {
      using (App app = Open()) {
        // annullaord with Yes closes the form and writes nothing to the data folder.
        app.Click("__modif_annullaord");
        Assert.Equal("Abbandonare ?", app.Answer("Yes"));
        Assert.False(app.Shown("__modif_anagform"));
        Assert.False(File.Exists(app.Data + "dati.txt"));
        app.Click("__main_button2");
        // esci with Yes saves the order into the data folder under the same name.
        app.Click("__modif_esci");
        Assert.Equal("Concludere l'ordine  ?", app.Answer("Yes"));
        Assert.False(app.Shown("__modif_anagform"));
        Assert.Equal(Order, File.ReadAllLines(app.Data + "dati.txt"));
      }
    }

    static string Port(App app) {
      // The empty file is named in COM1, so connecting opens it and the printed bytes land in it.
      File.WriteAllText(app.Data + "com1", "");
      Environment.SetEnvironmentVariable("COM1", app.Data + "com1");
      return app.Data + "com1";
    }

    static string Read(string path) {
      // Reads with the same one-byte encoding that the port writes with, so each character maps
      // back to its byte.
      return File.ReadAllText(path, Encoding.GetEncoding("iso-8859-1"));
    }

    [Fact]
    public void StampabtnOpensThePrintFormWithTheOrder() {
      using (App app = Open()) {
        app.Click("__modif_stampabtn");
        Assert.True(app.Shown("__stampa_stampaform"));
        // 1.80 is 20% of 9.00, and 9.00 + 1.80 = 10.80. ndoc is the number after the 0 that
        // opening the form stores in progres.ini.
        Assert.Equal(new[] { "dati.txt", "C01", "Rossi Srl", "5", "9.00", "1.80", "10.80", "1", "Disconnesso", "1", "1200", "1", "CC" },
          new[] { "nordine", "cocli", "rasoc", "totpezzi", "totordine", "totiva", "totlord", "ndoc", "label2", "seriale", "interpause", "copie", "tipdoc" }.Select(n => app.Text("__stampa_" + n)));
        Assert.Equal(new[] { 16, 15, 8, 5 }, new[] { "seriale", "interpause", "copie", "tipdoc" }.Select(n => app.Run(() => app.Get<ComboBox>("__stampa_" + n).Items.Count)));
        Assert.True(app.Run(() => app.Get<RadioButton>("__stampa_col60").Checked));
        Assert.Equal(new[] { "0" }, File.ReadAllLines(Path.Combine(App.Dir, "progres.ini")));
        app.Click("__stampa_uscita");
        Assert.False(app.Shown("__stampa_stampaform"));
        // With 4 stored, the next print form offers document 5.
        File.WriteAllText(Path.Combine(App.Dir, "progres.ini"), "4\r\n");
        app.Click("__modif_stampabtn");
        Assert.Equal("5", app.Text("__stampa_ndoc"));
      }
    }

    [Fact]
    public void StampabtnWithNoOrderOpensNothing() {
      using (App app = new App()) {
        app.Click("__main_button2");
        Assert.Equal("File mancante", app.Answer("OK"));
        app.Click("__modif_stampabtn");
        Assert.False(app.Shown("__stampa_stampaform"));
        Assert.Null(app.Box());
      }
    }

    [Fact]
    public void PrintIn60ColumnsStoresTheNumberArchivesTheOrderAndExitClears() {
      using (App app = Open(prices: true)) {
        string printed = Port(app);
        File.WriteAllLines(app.Data + "dati.txt", Order);
        app.Click("__modif_stampabtn");
        app.Run(() => app.Get<ComboBox>("__stampa_interpause").SelectedIndex = 0);
        app.Click("__stampa_connetti");
        Assert.Equal("   Connesso", app.Text("__stampa_label2"));
        app.Click("__stampa_stampa");
        // A print saves a copy named type-number-file plus .txt, stores 1 as the counter, and
        // renames dati.txt with the number and type appended.
        Assert.True(File.Exists(app.Data + "CC-1-dati.txt.txt"));
        Assert.Equal(new[] { "1" }, File.ReadAllLines(Path.Combine(App.Dir, "progres.ini")));
        Assert.Equal(Order, File.ReadAllLines(app.Data + "dati.txt.1.CC"));
        Assert.False(File.Exists(app.Data + "dati.txt"));
        app.Click("__stampa_stampa");
        // A second print of the same order asks first, and No sends nothing.
        Assert.Equal("Il file e' gia stato stampato, continuare ?", app.Answer("No"));
        app.Click("__stampa_stop");
        Assert.Equal("Disconnesso", app.Text("__stampa_label2"));
        string text = Read(printed);
        Assert.StartsWith("\u001bM\u0001", text);
        // The only escape sequence is the one at the start, so the refused second print added
        // nothing to the port.
        Assert.Single(text.Split('\u001b'), part => part != "");
        Assert.Contains("CC N. 1  Del ", text);
        // With prices on, each line prints barcode, description, quantity, price and amount
        // separated by spaces.
        Assert.Contains("\r\n8001 Vite 2 1.50 3.00\r\n8002 Dado 3 2.00 6.00\r\n", text);
        Assert.Contains("   Imp Eur 9.00\r\n", text);
        Assert.Contains("   Tot Eur 10.80\r\n", text);
        app.Click("__stampa_uscita");
        // Leaving after a print asks first, and Yes also clears the order form.
        Assert.StartsWith("Uscendo ora non sara piu possibile ristampare", app.Answer("Yes"));
        Assert.False(app.Shown("__stampa_stampaform"));
        Assert.Empty(Rows(app));
        Assert.Equal("", app.Text("__modif_cocli"));
      }
    }

    [Fact]
    public void PrintIn40ColumnsWithoutPricesPrintsBarcodeAndQuantity() {
      using (App app = Open()) {
        string printed = Port(app);
        app.Click("__modif_stampabtn");
        app.Run(() => app.Get<ComboBox>("__stampa_interpause").SelectedIndex = 0);
        app.Click("__stampa_col40");
        app.Click("__stampa_connetti");
        app.Click("__stampa_stampa");
        app.Click("__stampa_stop");
        string text = Read(printed);
        // In 40 columns without prices, each line is the barcode with the quantity starting at the
        // 15th character.
        Assert.Contains("\r\n8001          2\r\n8002          3\r\n", text);
        Assert.Contains(" P.zi 5\r\n", text);
        Assert.DoesNotContain("Imp Eur", text);
      }
    }

    [Fact]
    public void NoPortAndAWriteFailureLeaveThePrinterDisconnected() {
      using (App app = Open()) {
        // With COM1 unset, opening the port fails, and connetti reports it and stays disconnected.
        // The stampa click after it raises no box, or the next Answer would read it.
        Environment.SetEnvironmentVariable("COM1", null);
        app.Click("__modif_stampabtn");
        app.Run(() => app.Get<ComboBox>("__stampa_interpause").SelectedIndex = 0);
        app.Click("__stampa_connetti");
        Assert.Equal("Impossibile connettersi", app.Answer("OK"));
        Assert.Equal("Disconnesso", app.Text("__stampa_label2"));
        app.Click("__stampa_stampa");
        // /dev/full exists, so connecting works, but every write to it fails. stampa reports the
        // failure, disconnects and archives nothing.
        Environment.SetEnvironmentVariable("COM1", "/dev/full");
        app.Click("__stampa_connetti");
        app.Click("__stampa_stampa");
        Assert.Equal("Errore di comunicazione", app.Answer("OK"));
        Assert.Equal("Disconnesso", app.Text("__stampa_label2"));
        Assert.False(File.Exists(app.Data + "CC-1-dati.txt.txt"));
      }
    }
  }
}
