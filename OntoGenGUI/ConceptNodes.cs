using System;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  /// <summary>
  /// A concept in tvAllConcepts, shown by its name.
  /// </summary>
  public class ConceptTreeNode : TreeNode {
    public int CptId;

    public ConceptTreeNode(int _CptId) : base(OntoGenLib.GetCptNm(_CptId)) {
      CptId = _CptId;
    }
  }

  /// <summary>
  /// A suggested sub-concept in lvConceptSuggestList: its key words, number of documents and their
  /// per cent of the concept's documents. SugCptN is its position in the library's suggestions.
  /// </summary>
  public class ConceptListNode : ListViewItem {
    public int CptId;

    public ConceptListNode(int SugCptN) : base(new string[] { OntoGenLib.GetSugCptKeyWd(SugCptN, 5),
      Convert.ToString(OntoGenLib.GetSugCptDocs(SugCptN)), Convert.ToString(OntoGenLib.GetSugCptDocsPrc(SugCptN)) }) {
      CptId = OntoGenLib.GetSugCptId(SugCptN);
      ToolTipText = Text;
    }
  }

  /// <summary>
  /// A document of the selected concept's context in lvConceptDocs, with its similarity to the
  /// concept; checked when it belongs to the concept.
  /// </summary>
  public class DocListNode : ListViewItem {
    public int DocId;
    public string DocTitle;
    public string DocBody;
    public double DocSim;
    // in a sub-concept of the selected concept but not in the concept itself
    public bool IsInconsistantP;

    public DocListNode(int _DocId, double _DocSim) {
      DocId = _DocId;
      DocTitle = OntoGenLib.GetDocNm(DocId);
      DocBody = OntoGenLib.GetDocBody(DocId);
      DocSim = _DocSim;
      IsInconsistantP = OntoGenLib.IsDocInconsist(DocId);
      Text = DocTitle;
      ToolTipText = DocTitle;
      SubItems.Add(DocSim.ToString("0.000"));
      Checked = OntoGenLib.IsDocInCpt(DocId);
      if (IsInconsistantP) ForeColor = Color.Red;
    }

    /// <summary>
    /// Marks the document in yellow while its check differs from its membership in the selected
    /// concept, i.e. while it has a change not yet applied.
    /// </summary>
    public void WarningRefresh() {
      BackColor = (Checked != OntoGenLib.IsDocInCpt(DocId)) ? Color.Yellow : Color.Empty;
    }
  }
}
