// Stand-in for the FormLib library of the handheld: it sizes a form of the program. Written for
// this program from its calls; only what the program uses.
using System.Windows.Forms;

namespace FormLib {
  public class FormLib {
    private readonly Form form;

    public FormLib(Form form, object program) {
      this.form = form;
    }

    public void FullScreen(bool on) {
      form.WindowState = on ? FormWindowState.Maximized : FormWindowState.Normal;
    }

    public bool MinimizeBox {
      get { return form.MinimizeBox; }
      set { form.MinimizeBox = value; }
    }
  }
}
