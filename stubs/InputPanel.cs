// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the handheld's on-screen keyboard (a device
// this machine lacks): it only keeps whether the program asked for it.
namespace Microsoft.WindowsCE.Forms {
  public class InputPanel {
    public bool Enabled { get; set; }
  }
}
