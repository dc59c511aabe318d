// Stand-in for the Serial library of the handheld. Port N is the device file that the environment
// variable COM<N> names (say COM1=/tmp/ttyPRN, one end of a socat pty pair): opening fails when
// the variable is unset or the file is missing, and Output writes the text's bytes to it. Mono's
// System.IO.Ports cannot open a pseudo-terminal, so the file is written directly; the bit rate,
// parity, data and stop bits and timeout are kept but a pty or file has no use for them.
using System;
using System.IO;
using System.Text;

namespace Serial {
  public class Serial {
    private FileStream port;

    public int CommPort { get; set; }
    public int BitRate { get; set; }
    public int Timeout { get; set; }

    public Serial() {
      CommPort = 1;
      BitRate = 9600;
    }

    public Serial(int port, int bitRate, string parity, int dataBits, float stopBits) {
      CommPort = port;
      BitRate = bitRate;
    }

    public bool PortOpen {
      get { return port != null; }
      set {
        if (value && port == null) {
          string device = Environment.GetEnvironmentVariable("COM" + CommPort);
          if (device == null || !File.Exists(device))
            throw new IOException("COM" + CommPort + " is not available");
          port = new FileStream(device, FileMode.Open, FileAccess.Write);
        } else if (!value && port != null) {
          FileStream open = port;
          port = null;
          try {
            open.Dispose();
          } catch (IOException) {}
        }
      }
    }

    public void Output(string text) {
      if (port == null)
        throw new InvalidOperationException("COM" + CommPort + " is closed");
      byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(text);
      port.Write(bytes, 0, bytes.Length);
      port.Flush();
    }
  }
}
