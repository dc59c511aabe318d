using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Telnorel.EnhancedControls {
  /// <summary>
  /// A control whose events can be wired at run time to a sub of the program, by the event's name.
  /// </summary>
  public interface IEnhancedControl {
    void AddRunTimeEvent(string eventName, string subName);
  }

  /// <summary>
  /// Name to control, for every control that initialize creates. Names are matched whatever the
  /// case.
  /// </summary>
  public class CHtControls : Hashtable {
    public CHtControls() : base(StringComparer.OrdinalIgnoreCase) {}
  }

  public class CCompareNumbers {}

  /// <summary>
  /// Finds controls by their module and name and wires events of plain objects. htShemotAzamim
  /// maps an object back to its name.
  /// </summary>
  public class CEnhancedObject {
    public Hashtable htShemotAzamim = new Hashtable();
    private readonly b4p program;

    public CEnhancedObject() {}

    public CEnhancedObject(b4p program) {
      this.program = program;
    }

    /// <summary>
    /// "ordini" in module "main" is __main_ordini; "stampao.stampaForm" names another module's
    /// control and is __stampao_stampaform.
    /// </summary>
    public object GetControlStringOrRef(string module, string name) {
      if (name.IndexOf('.') >= 0)
        return program.htControls["__" + name.Replace('.', '_')];
      return program.htControls["__" + module + "_" + name];
    }

    public void AddRunTimeEvent(object target, string name, string eventName, string subName) {
      Wire(program, target, eventName, subName);
    }

    /// <summary>
    /// Runs the sub when the event fires. A keypress sub gets the key as text, a table's
    /// selectionchanged sub the current column's name and row number.
    /// </summary>
    internal static void Wire(b4p program, object target, string eventName, string subName) {
      MethodInfo sub = typeof(b4p).GetMethod(subName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.IgnoreCase);
      if (sub == null)
        throw new ArgumentException("No sub " + subName);
      EventHandler run = (s, e) => sub.Invoke(program, new object[0]);
      switch (eventName.ToLowerInvariant()) {
        case "click":
          if (target is MenuItem)
            ((MenuItem)target).Click += run;
          else
            ((Control)target).Click += run;
          break;
        case "show":
          ((CEnhancedForm)target).Showing += run;
          break;
        case "tick":
          ((Timer)target).Tick += run;
          break;
        case "gotfocus":
          ((Control)target).GotFocus += run;
          break;
        case "lostfocus":
          ((Control)target).LostFocus += run;
          break;
        case "keypress":
          ((Control)target).KeyPress += (s, e) => sub.Invoke(program, new object[] { e.KeyChar.ToString() });
          break;
        case "selectionchanged":
          DataGrid grid = (DataGrid)target;
          grid.CurrentCellChanged += (s, e) => sub.Invoke(program, new object[] {
            grid.TableStyles[0].GridColumnStyles[grid.CurrentCell.ColumnNumber].MappingName,
            grid.CurrentCell.RowNumber.ToString(CultureInfo.InvariantCulture) });
          break;
        default:
          throw new ArgumentException("No event " + eventName);
      }
    }
  }

  /// <summary>
  /// A form of the program. show() displays it without waiting and runs its show sub; the first
  /// form shown is the main form, which the program's message loop runs. close() hides a form so
  /// that it can be shown again, and ends the program when it is the main form.
  /// </summary>
  public class CEnhancedForm : Form, IEnhancedControl {
    private readonly b4p program;
    internal event EventHandler Showing;

    public CEnhancedForm(b4p program) {
      this.program = program;
    }

    public void show() {
      if (program.mainForm == null)
        program.mainForm = this;
      else {
        Show();
        BringToFront();
      }
      program.shownForm = this;
      if (Showing != null)
        Showing(this, EventArgs.Empty);
    }

    public void close() {
      if (this == program.mainForm)
        Close();
      else
        Hide();
    }

    protected override void OnFormClosing(FormClosingEventArgs e) {
      if (this != program.mainForm && !program.quitFlag) {
        e.Cancel = true;
        Hide();
      }
      base.OnFormClosing(e);
    }

    protected override void OnFormClosed(FormClosedEventArgs e) {
      base.OnFormClosed(e);
      if (this == program.mainForm)
        program.CloseProgram();
    }

    public void AddRunTimeEvent(string eventName, string subName) {
      CEnhancedObject.Wire(program, this, eventName, subName);
    }
  }

  public class CEnhancedPanel : Panel, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedPanel(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  /// <summary>
  /// The device's picture buttons; no art comes with the program, so each shows its caption.
  /// </summary>
  public class CEnhancedImageButton : Button, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedImageButton(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedLabel : Label, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedLabel(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedTextBox : TextBox, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedTextBox(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  /// <summary>
  /// A picture; no art comes with the program, so it stays blank.
  /// </summary>
  public class CEnhancedImage : PictureBox, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedImage(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedCombo : ComboBox, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedCombo(b4p program) { this.program = program; DropDownStyle = ComboBoxStyle.DropDownList; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedCheckBox : CheckBox, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedCheckBox(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedRadioBtn : RadioButton, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedRadioBtn(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedListBox : ListBox, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedListBox(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedTimer : Timer, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedTimer(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  public class CEnhancedMenu : MenuItem, IEnhancedControl {
    private readonly b4p program;
    public CEnhancedMenu(b4p program) { this.program = program; }
    public void AddRunTimeEvent(string eventName, string subName) { CEnhancedObject.Wire(program, this, eventName, subName); }
  }

  /// <summary>
  /// A grid over dataTable, shown through its DefaultView so that a RowFilter or Sort shows on
  /// screen. Rows are addressed by their position in the view; cells hold text.
  /// </summary>
  public class CEnhancedTable : DataGrid, IEnhancedControl {
    public DataTable dataTable = new DataTable("table");
    private readonly b4p program;
    private int viewRows;

    public CEnhancedTable(b4p program) {
      this.program = program;
      DataGridTableStyle style = new DataGridTableStyle();
      style.MappingName = dataTable.TableName;
      TableStyles.Add(style);
      // Subscribed before the grid binds, so that OnViewChanged runs before the grid's handler.
      dataTable.DefaultView.ListChanged += OnViewChanged;
      DataSource = dataTable.DefaultView;
      // The grid only shows the rows: they change through the program's subs, not by typing in
      // a cell or on a new-row line. With no new row to edit, an empty grid that is entered does
      // not edit a cell.
      ReadOnly = true;
      dataTable.DefaultView.AllowNew = false;
    }

    /// <summary>
    /// When the view gains its first row, binds again before Mono's grid moves to that row, which
    /// it would otherwise do on its rows of before, failing and from then on ignoring every
    /// setting of CurrentCell. Each change of the view is drawn, which Mono's grid leaves undone for
    /// a sort or a changed value, and no cell's text box stays shown over the changed rows with
    /// the text of before: each cell shows its row's value until a tap shows the box again.
    /// </summary>
    private void OnViewChanged(object sender, System.ComponentModel.ListChangedEventArgs e) {
      int rows = dataTable.DefaultView.Count;
      if (viewRows == 0 && rows > 0 && DataSource != null)
        Bind();
      viewRows = rows;
      Invalidate();
      foreach (DataGridTextBoxColumn column in TableStyles[0].GridColumnStyles)
        column.TextBox.Visible = false;
    }

    /// <summary>
    /// Binds the grid to the view again, so that Mono's DataGrid lays out anew its columns, its
    /// header row and its rows.
    /// </summary>
    private void Bind() {
      DataSource = null;
      DataSource = dataTable.DefaultView;
    }

    /// <summary>
    /// Shows or hides the header row; Mono's grid does not lay itself out again for it alone.
    /// </summary>
    public new bool ColumnHeadersVisible {
      get { return base.ColumnHeadersVisible; }
      set { base.ColumnHeadersVisible = value; Bind(); }
    }

    /// <summary>
    /// Columns added or a filter set while the grid was hidden show once it is shown.
    /// </summary>
    protected override void OnVisibleChanged(EventArgs e) {
      base.OnVisibleChanged(e);
      if (Visible)
        Bind();
    }

    public void AddCol(Type type, string name, int width, bool readOnly) {
      dataTable.Columns.Add(name, type);
      DataGridTextBoxColumn column = new DataGridTextBoxColumn();
      column.MappingName = name;
      column.HeaderText = name;
      column.Width = width;
      column.ReadOnly = readOnly;
      TableStyles[0].GridColumnStyles.Add(column);
    }

    /// <summary>
    /// Adds a row at the end of the table: cells not given are "", values past the last column
    /// are dropped.
    /// </summary>
    public void AddRow(params object[] values) {
      DataRow row = dataTable.NewRow();
      for (int i = 0; i < dataTable.Columns.Count; i++)
        row[i] = i < values.Length ? values[i] : "";
      dataTable.Rows.Add(row);
    }

    /// <summary>
    /// Sets the cell's text; a column the table lacks takes nothing, as it reads "".
    /// </summary>
    public void SetCell(string column, int row, string text) {
      if (dataTable.Columns.Contains(column))
        dataTable.DefaultView[row].Row[column] = text;
    }

    /// <summary>
    /// The cell's text, or with asText false its number ("" is 0). A column the table lacks reads
    /// as "".
    /// </summary>
    public object GetCell(string column, int row, bool asText) {
      string text = dataTable.Columns.Contains(column) ? Convert.ToString(dataTable.DefaultView[row].Row[column], CultureInfo.InvariantCulture) : "";
      if (asText)
        return text;
      return text == "" ? 0.0 : double.Parse(text, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Adds a row for each line of the file, its fields split by the separator. With header the
    /// first line names the columns: createColumns makes them, replacing the earlier ones (and
    /// the view's filter and sort, which name columns of the old set), and otherwise it is
    /// skipped.
    /// </summary>
    public void LoadCSV(string file, object separator, bool header, bool createColumns) {
      char sep = Convert.ToString(separator, CultureInfo.InvariantCulture)[0];
      string[] lines = File.ReadAllLines(Path.Combine(program.b4pdir, file));
      DataSource = null;
      if (header && createColumns) {
        dataTable.DefaultView.RowFilter = "";
        dataTable.DefaultView.Sort = "";
        dataTable.Clear();
        dataTable.Columns.Clear();
        TableStyles[0].GridColumnStyles.Clear();
        if (lines.Length > 0)
          foreach (string name in lines[0].Split(sep))
            AddCol(typeof(string), name, 60, false);
      }
      dataTable.BeginLoadData();
      for (int i = header ? 1 : 0; i < lines.Length; i++)
        AddRow(lines[i].Split(sep));
      dataTable.EndLoadData();
      dataTable.AcceptChanges();
      DataSource = dataTable.DefaultView;
    }

    /// <summary>
    /// Writes every row of the table, filtered out or not, a line each, after the column names
    /// when header is set.
    /// </summary>
    public void SaveCSV(string file, object separator, bool header) {
      string sep = Convert.ToString(separator, CultureInfo.InvariantCulture);
      StringBuilder text = new StringBuilder();
      if (header) {
        string[] names = new string[dataTable.Columns.Count];
        for (int i = 0; i < names.Length; i++)
          names[i] = dataTable.Columns[i].ColumnName;
        text.AppendLine(string.Join(sep, names));
      }
      foreach (DataRow row in dataTable.Rows) {
        if (row.RowState == DataRowState.Deleted)
          continue;
        string[] cells = new string[dataTable.Columns.Count];
        for (int i = 0; i < cells.Length; i++)
          cells[i] = Convert.ToString(row[i], CultureInfo.InvariantCulture);
        text.AppendLine(string.Join(sep, cells));
      }
      File.WriteAllText(Path.Combine(program.b4pdir, file), text.ToString());
    }

    public void AddRunTimeEvent(string eventName, string subName) {
      CEnhancedObject.Wire(program, this, eventName, subName);
    }
  }
}
