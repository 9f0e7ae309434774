using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  public class SimGraphEventArgs : EventArgs {
    public int DocId;

    public SimGraphEventArgs(int _DocId) {
      DocId = _DocId;
    }
  }

  /// <summary>
  /// Draws the selected concept's context documents as bars of their similarity to the concept,
  /// the concept's own documents first (blue), then the others (gray), each group in falling
  /// order; SelectedDocId's bar is red and framed. A click on a bar raises DocSelected with its document.
  /// </summary>
  public class SimGraph : Control {
    public delegate void SimGraphEventHandler(object sender, SimGraphEventArgs e);
    public event SimGraphEventHandler DocSelected;

    private int _SelectedDocId = -1;
    public int SelectedDocId {
      get { return _SelectedDocId; }
      set { _SelectedDocId = value; Invalidate(); }
    }

    public SimGraph() {
      DoubleBuffered = true;
      ResizeRedraw = true;
    }

    // the context documents in drawing order, read from the library each time
    private List<KeyValuePair<int, double>> getDocs(out int CptDocs) {
      List<KeyValuePair<int, double>> CptDocV = new List<KeyValuePair<int, double>>();
      List<KeyValuePair<int, double>> OtherDocV = new List<KeyValuePair<int, double>>();
      int ConDIds = OntoGenLib.GetContextDIds();
      for (int ConDIdN = 0; ConDIdN < ConDIds; ConDIdN++) {
        int DId = OntoGenLib.GetContextDId(ConDIdN);
        KeyValuePair<int, double> Doc = new KeyValuePair<int, double>(DId, OntoGenLib.GetContextDocSim(ConDIdN));
        if (OntoGenLib.IsDocInCpt(DId)) { CptDocV.Add(Doc); } else { OtherDocV.Add(Doc); }
      }
      CptDocV.Sort((a, b) => b.Value.CompareTo(a.Value));
      OtherDocV.Sort((a, b) => b.Value.CompareTo(a.Value));
      CptDocs = CptDocV.Count;
      CptDocV.AddRange(OtherDocV);
      return CptDocV;
    }

    protected override void OnPaint(PaintEventArgs e) {
      base.OnPaint(e);
      int CptDocs;
      List<KeyValuePair<int, double>> DocV = getDocs(out CptDocs);
      float BarWidth = Width / (float)Math.Max(DocV.Count, 1);
      for (int DocN = 0; DocN < DocV.Count; DocN++) {
        bool SelectedP = (DocV[DocN].Key == SelectedDocId);
        Brush BarBrush = SelectedP ? Brushes.Red : ((DocN < CptDocs) ? Brushes.SteelBlue : Brushes.DarkGray);
        float BarHeight = (float)Math.Max(DocV[DocN].Value, 0.0) * (Height - 2);
        e.Graphics.FillRectangle(BarBrush, DocN * BarWidth, Height - BarHeight,
          Math.Max(BarWidth - 1, 1), BarHeight);
        // the selected document is framed over the whole height, however low its bar
        if (SelectedP) e.Graphics.DrawRectangle(Pens.Red, DocN * BarWidth, 0, Math.Max(BarWidth - 1, 1), Height - 1);
      }
    }

    protected override void OnMouseClick(MouseEventArgs e) {
      base.OnMouseClick(e);
      int CptDocs;
      List<KeyValuePair<int, double>> DocV = getDocs(out CptDocs);
      int DocN = (int)(e.X * DocV.Count / (float)Math.Max(Width, 1));
      if (DocN >= 0 && DocN < DocV.Count && DocSelected != null) {
        DocSelected(this, new SimGraphEventArgs(DocV[DocN].Key));
      }
    }
  }
}
