using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Telnorel {
  /// <summary>
  /// A file stream that the program keeps in htStreams and closes by this interface.
  /// </summary>
  public interface IStream {
    void Close();
  }

  public class CStreamWriter : StreamWriter, IStream {
    public CStreamWriter(string path, bool append, Encoding encoding) : base(path, append, encoding) {}
  }

  public class CStreamReader : StreamReader, IStream {
    public CStreamReader(string path, Encoding encoding) : base(path, encoding) {}
  }

  /// <summary>
  /// Text, file and sound helpers that the subs call.
  /// </summary>
  public class Other {
    private readonly b4p program;

    public Other(b4p program) {
      this.program = program;
    }

    /// <summary>
    /// At most count characters from start; a shorter text gives what it has.
    /// </summary>
    public string SubString(string text, int start, int count) {
      if (start >= text.Length)
        return "";
      return text.Substring(start, Math.Min(count, text.Length - start));
    }

    /// <summary>
    /// Adds folder + name of each file of folder (resolved against the program's folder) that
    /// matches pattern to the list registered as arrayName, in name order, and returns how many.
    /// </summary>
    public int FileSearch(string arrayName, string folder, string pattern) {
      ArrayList list = (ArrayList)program.htControls[arrayName];
      string[] files = Directory.GetFiles(Path.Combine(program.b4pdir, folder), pattern);
      Array.Sort(files, StringComparer.Ordinal);
      foreach (string file in files)
        list.Add(folder + Path.GetFileName(file));
      return files.Length;
    }

    /// <summary>
    /// Plays a wav file; a missing one plays nothing.
    /// </summary>
    public void Sound(string file) {
      if (File.Exists(file))
        new System.Media.SoundPlayer(file).Play();
    }
  }
}
