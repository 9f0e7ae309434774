/*
 * Dialog listing every concept except the given one and its descendants. addSubCpts walks the
 * sub-concept tree recursively into a skip set, freeing each library vector after reading it. Each
 * remaining concept goes into the list box and, at the same index, into CptIdV, which
 * SelectedCptId reads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  /// <summary>
  /// Lets the user pick one concept of the ontology other than the given concept and its
  /// sub-concepts (a concept cannot go under itself).
  /// </summary>
  public class frmSelectFromAllConcepts : Form {
    /// <summary>
    /// Holds the concept id of each list box row, in row order.
    /// </summary>
    private List<int> CptIdV = new List<int>();
    private ListBox lbConcepts;

    public frmSelectFromAllConcepts(string Caption, string Prompt, int CptId) {
      frmParserParams.InitDialog(this, Caption, 300, 330);
      frmParserParams.AddLabel(this, Prompt, 10, 7);
      lbConcepts = new ListBox { Name = "lbConcepts", Bounds = new Rectangle(10, 30, 280, 260) };
      Controls.Add(lbConcepts);
      HashSet<int> SkipCptIdSet = new HashSet<int>();
      addSubCpts(CptId, SkipCptIdSet);
      int CptIds = OntoGenLib.GetCptIds();
      for (int CptIdN = 0; CptIdN < CptIds; CptIdN++) {
        int OtherCptId = OntoGenLib.GetCptId(CptIdN);
        if (SkipCptIdSet.Contains(OtherCptId)) continue;
        CptIdV.Add(OtherCptId);
        lbConcepts.Items.Add(OntoGenLib.GetCptNm(OtherCptId));
      }
      frmParserParams.AddOkCancel(this, 300);
      // OK needs a concept to choose
      ((Button)AcceptButton).Enabled = (CptIdV.Count > 0);
      if (CptIdV.Count > 0) lbConcepts.SelectedIndex = 0;
    }

    public int SelectedCptId {
      get { return CptIdV[lbConcepts.SelectedIndex]; }
    }

    private void addSubCpts(int CptId, HashSet<int> CptIdSet) {
      CptIdSet.Add(CptId);
      int SubCptIdV = OntoGenLib.GetSubCptIdV(CptId);
      int SubCpts = OntoGenLib.GetIntVLen(SubCptIdV);
      for (int SubCptN = 0; SubCptN < SubCpts; SubCptN++) {
        addSubCpts(OntoGenLib.GetIntVVal(SubCptIdV, SubCptN), CptIdSet);
      }
      // Freed only after the recursion has read all its values.
      OntoGenLib.DelIntV(SubCptIdV);
    }
  }
}
