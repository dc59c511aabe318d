using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Telnorel;
using Telnorel.EnhancedControls;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ordini.Tests {
  /// <summary>
  /// The real program, started as its Main does on an STA thread of its own, with ini files that
  /// the test writes first into the program's folder. Clicks run on the program's UI thread; a
  /// message box is answered by pressing one of its buttons.
  /// </summary>
  public sealed class App : IDisposable {
    public static readonly string Dir = Path.GetDirectoryName(new Uri(typeof(b4p).Assembly.CodeBase).LocalPath);
    public readonly string Data = "/tmp/ordini-tests/" + Guid.NewGuid().ToString("N") + "/";
    public b4p Program;
    public Form Main;
    private readonly Thread thread;
    private ManualResetEventSlim pending = new ManualResetEventSlim(true);

    /// <summary>
    /// Starts the program. ordini.ini names a new, empty data folder unless ordini is given; the
    /// lines of azienda are written as given, and with null the program writes its defaults.
    /// </summary>
    public App(string[] ordini = null, string[] azienda = null, bool keepIni = false) {
      Directory.CreateDirectory(Data);
      foreach (string old in new[] { "progres.ini", "dati.txt" })
        File.Delete(Path.Combine(Dir, old));
      if (!keepIni) {
        File.Delete(Path.Combine(Dir, "azienda.ini"));
        File.WriteAllLines(Path.Combine(Dir, "ordini.ini"), ordini ?? Ini());
        if (azienda != null)
          File.WriteAllLines(Path.Combine(Dir, "azienda.ini"), azienda);
      }
      thread = new Thread(() => new b4p(new string[0]));
      thread.SetApartmentState(ApartmentState.STA);
      thread.IsBackground = true;
      thread.Start();
      Main = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Name == "__main_ordini" && f.Visible));
      Program = (b4p)typeof(CEnhancedForm).GetField("program", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Main);
    }

    /// <summary>
    /// The lines of an ordini.ini whose data folder is this test's, in the layout the program
    /// writes.
    /// </summary>
    public string[] Ini(string showdesc = "false", string colonne = "true", string porta = "0") {
      return new[] { "true", "false", Data.Replace('/', '\\'), showdesc, "false", "false", colonne, porta };
    }

    public T Get<T>(string name) {
      return (T)Program.htControls[name];
    }

    public string Text(string name) {
      return Run(() => Get<Control>(name).Text);
    }

    public T Run<T>(Func<T> read) {
      return (T)Main.Invoke(read);
    }

    public void Run(Action action) {
      Main.Invoke(action);
    }

    /// <summary>
    /// Does the action on the UI thread and waits until it ends or shows a message box.
    /// </summary>
    public void Do(Action action) {
      pending = new ManualResetEventSlim();
      ManualResetEventSlim done = pending;
      Main.BeginInvoke((Action)(() => {
        try {
          action();
        } finally {
          done.Set();
        }
      }));
      WaitFor(() => done.IsSet || Box() != null);
    }

    /// <summary>
    /// Clicks a button, check box, radio button or menu item as the user does.
    /// </summary>
    public void Click(string name) {
      object control = Program.htControls[name];
      Do(() => {
        if (control is MenuItem)
          ((MenuItem)control).PerformClick();
        else if (control is Button)
          ((Button)control).PerformClick();
        else {
          // A check box's OnClick toggles it itself (AutoCheck).
          if (control is RadioButton)
            ((RadioButton)control).Checked = true;
          typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }
      });
    }

    /// <summary>
    /// Types text into a box, then presses each key of keys (say "\r" for Enter).
    /// </summary>
    public void Type(string name, string text, string keys = "") {
      TextBox box = Get<TextBox>(name);
      Run(() => box.Text = text);
      foreach (char key in keys)
        Do(() => typeof(Control).GetMethod("OnKeyPress", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(box, new object[] { new KeyPressEventArgs(key) }));
    }

    /// <summary>
    /// The open message box, or null.
    /// </summary>
    public Form Box() {
      return Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
    }

    /// <summary>
    /// Waits for a message box, presses its button (Yes, No or OK) and returns the message.
    /// </summary>
    public string Answer(string button) {
      Form box = WaitFor(Box);
      string message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
      box.Invoke((Action)(() => box.Controls.Cast<Control>().OfType<Button>().First(b => b.Text == button).PerformClick()));
      WaitFor(() => Box() != box);
      ManualResetEventSlim done = pending;
      WaitFor(() => done.IsSet || Box() != null);
      return message;
    }

    public bool Shown(string form) {
      return Run(() => Get<Form>(form).Visible);
    }

    public static T WaitFor<T>(Func<T> found, int seconds = 20) {
      DateTime end = DateTime.Now.AddSeconds(seconds);
      while (true) {
        T value = found();
        if (value != null && !value.Equals(false))
          return value;
        if (DateTime.Now > end)
          throw new TimeoutException("Waited " + seconds + " s");
        Thread.Sleep(20);
      }
    }

    /// <summary>
    /// Fails when a message box is still open (an error the program reported), then ends the
    /// program.
    /// </summary>
    public void Dispose() {
      Thread.Sleep(50);
      Form box = Box();
      string left = box == null ? null : (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
      if (thread.IsAlive) {
        Program.quitFlag = true;
        while ((box = Box()) != null)
          box.Invoke((Action)(() => box.Close()));
        try {
          Main.Invoke((Action)(() => Main.Close()));
        } catch (ObjectDisposedException) {
        } catch (InvalidOperationException) {}
        thread.Join(10000);
      }
      Directory.Delete(Data, true);
      Assert.Null(left);
    }
  }
}
