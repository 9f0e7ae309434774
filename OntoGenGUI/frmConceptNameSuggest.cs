/*
 * Dialog offering name suggestions for one concept. The constructor has the library generate
 * suggestions for the concept, then reads each name and its support into a two-column list.
 * Picking a row copies its name into the text box, which starts with the concept's current name,
 * and NewConceptNm returns whatever the box holds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  /// <summary>
  /// Shows the library's name suggestions for a concept with their support; a picked suggestion
  /// goes to the name box, where it can be edited.
  /// </summary>
  public class frmConceptNameSuggest : Form {
    private ListView lvSuggestNms;
    private TextBox txtConceptNm;

    public frmConceptNameSuggest(int CptId) {
      frmParserParams.InitDialog(this, "Suggest concept name", 330, 330);
      frmParserParams.AddLabel(this, "Suggestions:", 10, 7);
      lvSuggestNms = new ListView { Name = "lvSuggestNms", View = View.Details, FullRowSelect = true,
        MultiSelect = false, HeaderStyle = ColumnHeaderStyle.Nonclickable,
        Bounds = new Rectangle(10, 30, 310, 220) };
      lvSuggestNms.Columns.Add("Name", 220);
      lvSuggestNms.Columns.Add("Support", 70);
      // Generation must come first: the count and per-index getters below read what this call
      // produced.
      OntoGenLib.GenSuggestNm(CptId, 20);
      int SuggestCptNms = OntoGenLib.GetSuggestCptNms();
      for (int SuggestCptNmN = 0; SuggestCptNmN < SuggestCptNms; SuggestCptNmN++) {
        lvSuggestNms.Items.Add(new ListViewItem(new string[] {
          OntoGenLib.GetSuggestCptNm(SuggestCptNmN),
          Convert.ToString(OntoGenLib.GetSuggestCptNmSupp(SuggestCptNmN)) }));
      }
      lvSuggestNms.SelectedIndexChanged += lvSuggestNms_SelectedIndexChanged;
      Controls.Add(lvSuggestNms);
      frmParserParams.AddLabel(this, "Name:", 10, 262);
      // Starting from the current name means OK without a pick keeps the name unchanged.
      txtConceptNm = new TextBox { Name = "txtConceptNm", Text = OntoGenLib.GetCptNm(CptId),
        Bounds = new Rectangle(60, 262, 260, 21) };
      Controls.Add(txtConceptNm);
      frmParserParams.AddOkCancel(this, 297);
    }

    public string NewConceptNm {
      get { return txtConceptNm.Text; }
    }

    private void lvSuggestNms_SelectedIndexChanged(object sender, EventArgs e) {
      // The event also fires when the selection empties, so the box is left as it is then.
      if (lvSuggestNms.SelectedItems.Count > 0) {
        txtConceptNm.Text = lvSuggestNms.SelectedItems[0].Text;
      }
    }
  }
}
