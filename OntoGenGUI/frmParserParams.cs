/*
 * Dialog collecting parsing settings for a new collection, and home of the static layout helpers
 * the program's other dialogs use. The stop-word and stemmer choices come from library string
 * vectors. readStrV copies a vector and frees it, and addCombo shows the description vector. The
 * name vector kept in a field turns the chosen index into the name that GenSwSet and StemmerType
 * pass on. The helpers put a label at the left and its control at x 150.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  /// <summary>
  /// Asks how documents are parsed before a new collection is loaded: the stop-word set type, the
  /// stemmer type, the longest n-gram and the least n-gram frequency.
  /// </summary>
  public class frmParserParams : Form {
    private string[] SwSetTypeNmV;
    private string[] StemmerTypeNmV;
    private ComboBox cbSwSetType;
    private ComboBox cbStemmerType;
    private NumericUpDown nudMxNGramLen;
    private NumericUpDown nudMnNGramFq;

    public frmParserParams() {
      InitDialog(this, "Parser parameters", 330, 160);
      // the combo boxes show the descriptions; the names at the same index go to the library
      SwSetTypeNmV = readStrV(OntoGenLib.GetSwSetTypeNmStrV());
      cbSwSetType = addCombo("cbSwSetType", "Stop words:", 10, readStrV(OntoGenLib.GetSwSetTypeDNmStrV()));
      StemmerTypeNmV = readStrV(OntoGenLib.GetStemmerTypeNmStrV());
      cbStemmerType = addCombo("cbStemmerType", "Stemmer:", 40, readStrV(OntoGenLib.GetStemmerTypeDNmStrV()));
      nudMxNGramLen = AddNud(this, "nudMxNGramLen", "Max. n-gram length:", 70, 10, 1);
      nudMnNGramFq = AddNud(this, "nudMnNGramFq", "Min. n-gram frequency:", 100, 1000, 5);
      AddOkCancel(this, 128);
    }

    public int GenSwSet() {
      return OntoGenLib.GenSwSet(SwSetTypeNmV[cbSwSetType.SelectedIndex]);
    }
    public string StemmerType {
      get { return StemmerTypeNmV[cbStemmerType.SelectedIndex]; }
    }
    public int MxNGramLen {
      get { return Convert.ToInt32(nudMxNGramLen.Value); }
    }
    public int MnNGramFq {
      get { return Convert.ToInt32(nudMnNGramFq.Value); }
    }

    /// <summary>
    /// The id is freed after copying, so each vector id can be read only once.
    /// </summary>
    private static string[] readStrV(int StrVId) {
      string[] ValV = new string[OntoGenLib.GetStrVLen(StrVId)];
      for (int ValN = 0; ValN < ValV.Length; ValN++) {
        ValV[ValN] = OntoGenLib.GetStrVVal(StrVId, ValN);
      }
      OntoGenLib.DelStrV(StrVId);
      return ValV;
    }
    private ComboBox addCombo(string CtlNm, string LblStr, int Y, string[] ItemV) {
      AddLabel(this, LblStr, 10, Y);
      ComboBox Combo = new ComboBox { Name = CtlNm, DropDownStyle = ComboBoxStyle.DropDownList,
        Bounds = new Rectangle(150, Y, 170, 21) };
      Combo.Items.AddRange(ItemV);
      // Preselecting the first item gives the getters a valid index even if the user changes
      // nothing.
      Combo.SelectedIndex = 0;
      Controls.Add(Combo);
      return Combo;
    }

    // Layout helpers shared by the dialogs of this program.
    internal static void InitDialog(Form Dlg, string Caption, int Width, int Height) {
      Dlg.Text = Caption;
      Dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
      Dlg.MaximizeBox = false;
      Dlg.MinimizeBox = false;
      Dlg.ShowInTaskbar = false;
      Dlg.StartPosition = FormStartPosition.CenterParent;
      Dlg.ClientSize = new Size(Width, Height);
    }
    internal static Label AddLabel(Control Parent, string LblStr, int X, int Y) {
      // Shifting the label 3 pixels down lines its text up with a 21-pixel box placed at the same
      // Y.
      Label Lbl = new Label { Text = LblStr, Location = new Point(X, Y + 3), AutoSize = true };
      Parent.Controls.Add(Lbl);
      return Lbl;
    }
    internal static NumericUpDown AddNud(Control Parent, string CtlNm, string LblStr, int Y, int MxVal, int Val) {
      AddLabel(Parent, LblStr, 10, Y);
      // Maximum is set before Value, so a default such as 1024 is accepted; with the control's
      // standard maximum of 100 still in place it would be out of range.
      NumericUpDown Nud = new NumericUpDown { Name = CtlNm, Bounds = new Rectangle(150, Y, 70, 21),
        Minimum = 1, Maximum = MxVal, Value = Val };
      Parent.Controls.Add(Nud);
      return Nud;
    }
    internal static Button AddButton(Control Parent, string BtnNm, string BtnStr, int X, int Y) {
      Button Btn = new Button { Name = BtnNm, Text = BtnStr, Bounds = new Rectangle(X, Y, 75, 23) };
      Parent.Controls.Add(Btn);
      return Btn;
    }
    /// <summary>
    /// OK and Cancel in the bottom right corner; each closes the dialog with its result.
    /// </summary>
    internal static void AddOkCancel(Form Dlg, int Y) {
      // For a 330-pixel-wide dialog, OK spans 160 to 235 and Cancel 245 to 320, leaving 10 pixels
      // at the right.
      Button BtnOk = AddButton(Dlg, "btnOK", "OK", Dlg.ClientSize.Width - 170, Y);
      BtnOk.DialogResult = DialogResult.OK;
      Button BtnCancel = AddButton(Dlg, "btnCancel", "Cancel", Dlg.ClientSize.Width - 85, Y);
      BtnCancel.DialogResult = DialogResult.Cancel;
      Dlg.AcceptButton = BtnOk;
      Dlg.CancelButton = BtnCancel;
    }
  }
}
