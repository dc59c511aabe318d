/*
 * Exercises the print form reached from order entry, which sends the order to the port named by
 * COM1 and files the printed document. Start gives each test a fresh data folder under /tmp named
 * in ordini.ini, a two-item catalogue and an empty port file, then scans barcode and quantity
 * pairs. Open presses stampa and confirms, Connect picks the pause and copies and connects, and
 * Printed stops so the port file can be read back. Dispose deletes the folder and port file after
 * each test, as xUnit makes a new instance per test.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telnorel.EnhancedControls;
using Xunit;

namespace Ordini.Tests {
  public class StampaoTests : IDisposable {
    private const string Dir = "/tmp/ordini-tests/stampao/";
    private const string Com = "/tmp/ordini-tests/stampao.com";
    /// <summary>
    /// Company lines in azienda.ini order; the name is too long for a 40-column header, and the
    /// seventh entry, CC, is the document type shown.
    /// </summary>
    private static readonly string[] Azienda = { "Rossi Alimentari Distribuzione Nord", "Via Roma 1", "Milano", "MI", "01234567890", "20", "CC", "|", "true" };
    /// <summary>
    /// Built the way the printed header shows it, with day and month not zero padded.
    /// </summary>
    private static readonly string Date = "Del " + DateTime.Now.Day + "/" + DateTime.Now.Month + "/" + DateTime.Now.Year;

    /// <summary>
    /// Starts the program on a data folder of its own (ordini.ini names it) with a catalogue,
    /// COM1 on an empty file, and opens order entry scanning each barcode with its quantity.
    /// </summary>
    private static App Start(string showdesc = "false", string colonne = "true", string porta = "0", string[] azienda = null, params string[] lines) {
      // Starting from an empty folder means no document, renamed order or DATI.TXT from another
      // test is seen.
      if (Directory.Exists(Dir))
        Directory.Delete(Dir, true);
      Directory.CreateDirectory(Dir);
      File.WriteAllLines(Dir + "Items.txt", new[] { "Barcode|Descrizione|Prezzo", "8001234567890123|Pane integrale grande|1.00", "8002|Latte|0.90" });
      File.WriteAllText(Com, "");
      // COM1 steers the port: unset, connecting fails; a file, output is collected; /dev/full,
      // writing fails.
      Environment.SetEnvironmentVariable("COM1", Com);
      // The folder goes in with backslashes; showdesc, colonne and porta fill the fourth, seventh
      // and eighth lines.
      App app = new App(new[] { "true", "false", Dir.Replace('/', '\\'), showdesc, "false", "false", colonne, porta }, azienda);
      app.Click("__main_button1");
      App.WaitFor(() => app.Run(() => !app.Get<Timer>("__ordine_timer1").Enabled && app.Get<CEnhancedTable>("__ordine_table1").dataTable.Rows.Count > 0));
      // lines holds barcode then quantity pairs, so its length must be even or lines[i + 1] is out
      // of range.
      for (int i = 0; i < lines.Length; i += 2) {
        app.Type("__ordine_barcode", lines[i], "\r");
        app.Type("__ordine_quantita", lines[i + 1], "\r");
      }
      return app;
    }

    /// <summary>
    /// Opens the print form from order entry.
    /// </summary>
    private static void Open(App app) {
      app.Click("__ordine_stampa");
      Assert.Equal("Concludere l'acquisizione  ?", app.Answer("Yes"));
    }

    /// <summary>
    /// Picks the shortest pause and the copies, and connects.
    /// </summary>
    private static void Connect(App app, int copies = 1) {
      // Index 0 is the shortest pause, 100; the copies list starts at 1, hence copies - 1.
      app.Run(() => { app.Get<ComboBox>("__stampao_interpause").SelectedIndex = 0; app.Get<ComboBox>("__stampao_copie").SelectedIndex = copies - 1; });
      app.Click("__stampao_connetti");
    }

    /// <summary>
    /// Stops, so that the port's file is closed, and returns what was printed.
    /// </summary>
    private static string Printed(App app) {
      app.Click("__stampao_stop");
      // ISO-8859-1 maps each written byte to one char, so escape bytes compare exactly.
      return File.ReadAllText(Com, System.Text.Encoding.GetEncoding("iso-8859-1"));
    }

    private static Color Back(App app) {
      return app.Run(() => app.Get<Control>("__stampao_label2").BackColor);
    }

    public void Dispose() {
      Directory.Delete(Dir, true);
      File.Delete(Com);
    }

    private static string[] Items(App app, string list) {
      return app.Run(() => app.Get<ComboBox>(list).Items.Cast<string>().ToArray());
    }

    private static string Progres() {
      return File.ReadAllText(Path.Combine(App.Dir, "progres.ini")).Trim();
    }

    [Fact]
    public void StampaSavesTheOrderAndOpensTheFormWithTheSettingsButAnEmptyOrderOpensNothing() {
      using (App app = Start(colonne: "false", porta: "2")) {
        // With no lines stampa neither asks nor opens the form.
        app.Click("__ordine_stampa");
        Assert.False(app.Shown("__stampao_stampaform"));
        app.Type("__ordine_barcode", "8002", "\r");
        app.Type("__ordine_quantita", "3", "\r");
        Open(app);
        // Stampa saves the order with a DATI||| line added, which a plain esci does not write.
        Assert.Equal(new[] { "8002|3||Latte", "DATI|||" }, File.ReadAllLines(Dir + "DATI.TXT"));
        Assert.True(app.Shown("__stampao_stampaform"));
        Assert.Equal(Enumerable.Range(1, 16).Select(n => n.ToString()), Items(app, "__stampao_seriale"));
        Assert.Equal(Enumerable.Range(1, 15).Select(n => (n * 100).ToString()), Items(app, "__stampao_interpause"));
        Assert.Equal(Enumerable.Range(1, 8).Select(n => n.ToString()), Items(app, "__stampao_copie"));
        // porta 2 shows as seriale 3, the pause starts at 1200, and document number 1 follows
        // progres 0; colonne false selects 40 columns.
        Assert.Equal("3|1200|1|CC|1", string.Join("|", new[] { "seriale", "interpause", "copie", "tipdoc", "ndoc" }.Select(n => app.Text("__stampao_" + n))));
        Assert.True(app.Run(() => app.Get<RadioButton>("__stampao_col40").Checked && !app.Get<RadioButton>("__stampao_col60").Checked));
        Assert.Equal("DATI.TXT|DATI|3|Disconnesso", string.Join("|", new[] { "nordine", "cocli", "totpezzi", "label2" }.Select(n => app.Text("__stampao_" + n))));
        Assert.Equal("0", Progres());
      }
    }

    [Fact]
    public void ConnettiOpensThePortOrCannotStopClosesItAndStampaNeedsItOpen() {
      using (App app = Start(lines: new[] { "8002", "3" })) {
        Open(app);
        Environment.SetEnvironmentVariable("COM1", null);
        Connect(app);
        Assert.Equal("Impossibile connettersi", app.Answer("OK"));
        Assert.Equal("Disconnesso", app.Text("__stampao_label2"));

        Environment.SetEnvironmentVariable("COM1", Com);
        Connect(app);
        Assert.Equal("   Connesso", app.Text("__stampao_label2"));
        Assert.Equal(Color.FromArgb(0, 255, 0), Back(app));
        // Closing and reopening leaves the lists at 15 and 8 entries, not doubled, and the form
        // back to Disconnesso.
        app.Run(() => app.Get<Form>("__stampao_stampaform").Close());
        Open(app);
        Assert.Equal(new[] { 15, 8 }, new[] { "__stampao_interpause", "__stampao_copie" }.Select(n => Items(app, n).Length));
        Assert.Equal("Disconnesso", app.Text("__stampao_label2"));
        Connect(app);
        Assert.Equal("   Connesso", app.Text("__stampao_label2"));
        // Stop closes the port before the read and turns the label red; stampa on a closed port
        // writes nothing and files no document.
        Assert.Equal("", Printed(app));
        Assert.Equal("Disconnesso", app.Text("__stampao_label2"));
        Assert.Equal(Color.FromArgb(255, 0, 0), Back(app));
        app.Click("__stampao_stampa");
        Assert.Equal("", File.ReadAllText(Com));
        Assert.False(File.Exists(Dir + "CC-1-DATI.TXT.txt"));
      }
    }

    [Fact]
    public void Stampa40PrintsEachCopyAfterAligningSavesTheDocumentOnceAndAsksBeforeReprinting() {
      using (App app = Start("true", "false", azienda: Azienda, lines: new[] { "8001234567890123", "12", "8002", "3" })) {
        Open(app);
        // Two copies: after the first copy the form asks to align paper, and No stops there,
        // filing nothing and keeping progres at 0.
        Connect(app, 2);
        app.Click("__stampao_stampa");
        Assert.Equal("Allineare carta per copia successiva", app.Answer("No"));
        Assert.False(File.Exists(Dir + "CC-1-DATI.TXT.txt"));
        Assert.Equal("0", Progres());

        app.Click("__stampao_stampa");
        Assert.Equal("Allineare carta per copia successiva", app.Answer("Yes"));
        // One 40-column copy: 42-dash rules, the name cut so it fits beside the fifth company
        // line, barcodes cut to 13 characters, descriptions to at most 8, and 12 + 3 = 15 pieces.
        string rule = new string('-', 42) + "\r\n";
        string one = "Rossi Alimentari Distribuzione 01234567890\r\nVia Roma 1\r\nMilano  MI\r\n" + rule + "CC N. 1  " + Date + "\r\n" + rule + "DATI \r\n\r\n\r\n  \r\n" + rule
          + "8001234567890 Pane int 12 \r\n8002 Latte 3 \r\n" + rule + "                  P.zi 15\r\n               Imp Eur 0.00\r\n               IVA Eur 0.00\r\n\r\n               Tot Eur 0.00\r\n\r\n\r\n\r\n";
        string printed = Printed(app);
        // The port file holds both presses: the single copy of the first, then the second press's
        // two copies, each press starting with the same three-byte sequence.
        Assert.Equal("\x1bM\x01" + one + "\x1bM\x01" + one + one, printed);
        // The filed document keeps more of the description than the printed line.
        Assert.Contains("8001234567890 Pane integrale  12  ", File.ReadAllLines(Dir + "CC-1-DATI.TXT.txt"));
        Assert.Equal("1", Progres());
        // After a full print the order is renamed with number and type appended, progres becomes 1
        // and DATI.TXT is gone.
        Assert.Equal(new[] { "8001234567890123|12||Pane integrale grande", "8002|3||Latte", "DATI|||" }, File.ReadAllLines(Dir + "DATI.TXT.1.CC"));
        Assert.False(File.Exists(Dir + "DATI.TXT"));

        Connect(app);
        app.Click("__stampao_stampa");
        // Printing the same order again asks first, and No adds nothing to the port file.
        Assert.Equal("Il file e' gia stato stampato, continuare ?", app.Answer("No"));
        Assert.Equal(printed, Printed(app));
      }
    }

    [Fact]
    public void Stampa60PrintsTheNextNumberAndUscitaWarnsClearsTheOrderAndCloses() {
      string[] azienda = (string[])Azienda.Clone();
      azienda[6] = "FT";
      using (App app = Start(azienda: azienda, lines: new[] { "8001234567890123", "12" })) {
        // progres 4 makes the next document number 5, seen in the header, both file names and
        // progres afterwards.
        File.WriteAllText(Path.Combine(App.Dir, "progres.ini"), "4\r\n");
        Open(app);
        Assert.Equal("FT|5", app.Text("__stampao_tipdoc") + "|" + app.Text("__stampao_ndoc"));
        Connect(app);
        app.Click("__stampao_stampa");
        string printed = Printed(app);
        // At 60 columns the full name fits and rules are 60 dashes; with showdesc false the item
        // line holds only barcode and quantity.
        Assert.StartsWith("\x1bM\x01" + "Rossi Alimentari Distribuzione Nord 01234567890\r\n", printed);
        Assert.Contains("\r\n" + new string('-', 60) + "\r\nFT N. 5  " + Date + "\r\n", printed);
        Assert.Contains("\r\n8001234567890                 12\r\n", printed);
        Assert.EndsWith(new string('-', 60) + "\r\n                        P.zi 12\r\n\r\n\r\n\r\n", printed);
        Assert.True(File.Exists(Dir + "FT-5-DATI.TXT.txt"));
        Assert.Equal("5", Progres());
        Assert.True(File.Exists(Dir + "DATI.TXT.5.FT"));

        // uscita warns that reprinting will no longer be possible; Yes closes both forms and
        // empties the order table.
        app.Click("__stampao_uscita");
        Assert.Equal("Uscendo ora non sara piu possibile ristampare questo file !!  Uscire ?", app.Answer("Yes"));
        Assert.False(app.Shown("__stampao_stampaform"));
        Assert.False(app.Shown("__ordine_anagform"));
        Assert.Equal(0, app.Run(() => app.Get<CEnhancedTable>("__ordine_table2").dataTable.Rows.Count));
      }
    }

    [Fact]
    public void AFailingPortSaysErroreDiComunicazioneClosesItAndSavesNothing() {
      using (App app = Start(lines: new[] { "8002", "3" })) {
        Open(app);
        // /dev/full opens but rejects writes, so connecting succeeds while stampa reports Errore
        // di comunicazione, closes the port and neither files a document nor raises progres.
        Environment.SetEnvironmentVariable("COM1", "/dev/full");
        Connect(app);
        app.Click("__stampao_stampa");
        Assert.Equal("Errore di comunicazione", app.Answer("OK"));
        Assert.Equal("Disconnesso", app.Text("__stampao_label2"));
        Assert.Equal(Color.FromArgb(255, 0, 0), Back(app));
        Assert.False(app.Run(() => app.Get<Serial.Serial>("__stampao_serial").PortOpen));
        Assert.False(File.Exists(Dir + "CC-1-DATI.TXT.txt"));
        Assert.Equal("0", Progres());
      }
    }
  }
}
