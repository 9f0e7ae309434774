/*
 * Dialog driving a library active-learning session for a new sub-concept. Start opens the session
 * on the selected concept with the typed query and, on success, locks the query and hands control
 * to nextQuery. Each Yes or No marks the document on screen and calls nextQuery again. nextQuery
 * asks the library for the next document, fills or clears the document boxes, and refreshes the
 * key words, the positive-document count and the mode. Finish completes the session, and closing
 * the form in any way clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using NetOntoGenLib;

namespace OntoGenGUI {
  /// <summary>
  /// Builds a sub-concept of the selected concept by active learning: the user gives a query,
  /// then answers for one document at a time whether it belongs to the new concept. Finish adds
  /// the sub-concept; Cancel or closing drops the session.
  /// </summary>
  public class frmConceptSuggestQuery : Form {
    private TextBox txtQuery;
    private Button btnStart;
    private Label lblStatus;
    private TextBox txtDocTitle;
    private TextBox txtDocBody;
    private Button btnYes;
    private Button btnNo;
    private Label lblKeyWd;
    private Label lblPosDocs;
    private Label lblMode;
    private Button btnFinish;

    public frmConceptSuggestQuery() {
      frmParserParams.InitDialog(this, "Query for a sub-concept", 500, 440);
      frmParserParams.AddLabel(this, "Query:", 10, 10);
      txtQuery = new TextBox { Name = "txtQuery", Bounds = new Rectangle(60, 10, 345, 21) };
      Controls.Add(txtQuery);
      btnStart = frmParserParams.AddButton(this, "btnStart", "Start", 415, 9);
      btnStart.Click += btnStart_Click;
      // Enter starts the session while the query is being typed.
      AcceptButton = btnStart;
      lblStatus = frmParserParams.AddLabel(this, "Type words the new concept is about and press Start.", 10, 37);
      lblStatus.Name = "lblStatus";
      frmParserParams.AddLabel(this, "Does this document belong to the new concept?", 10, 65);
      txtDocTitle = new TextBox { Name = "txtDocTitle", ReadOnly = true, Bounds = new Rectangle(10, 88, 480, 21) };
      txtDocBody = new TextBox { Name = "txtDocBody", ReadOnly = true, Multiline = true,
        ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(10, 114, 480, 180) };
      Controls.Add(txtDocTitle);
      Controls.Add(txtDocBody);
      btnYes = frmParserParams.AddButton(this, "btnYes", "Yes", 330, 300);
      btnYes.Click += (sender, e) => markQuery(true);
      btnNo = frmParserParams.AddButton(this, "btnNo", "No", 415, 300);
      btnNo.Click += (sender, e) => markQuery(false);
      lblKeyWd = frmParserParams.AddLabel(this, "", 10, 330);
      lblKeyWd.Name = "lblKeyWd";
      lblPosDocs = frmParserParams.AddLabel(this, "", 10, 352);
      lblPosDocs.Name = "lblPosDocs";
      lblMode = frmParserParams.AddLabel(this, "", 10, 374);
      lblMode.Name = "lblMode";
      btnFinish = frmParserParams.AddButton(this, "btnFinish", "Finish", 330, 407);
      btnFinish.Click += btnFinish_Click;
      CancelButton = frmParserParams.AddButton(this, "btnCancel", "Cancel", 415, 407);
      ((Button)CancelButton).DialogResult = DialogResult.Cancel;
      // Answers and Finish make sense only once a session has started.
      btnYes.Enabled = btnNo.Enabled = btnFinish.Enabled = false;
      // after Finish the session is already used; after Cancel or closing it is dropped unused
      FormClosed += (sender, e) => OntoGenLib.ALClr();
    }

    private void btnStart_Click(object sender, EventArgs e) {
      int CptId = OntoGenLib.GetSelectedCptId();
      // On failure nothing changes, so the user can edit the query and press Start again.
      if (!OntoGenLib.ALStart(CptId, txtQuery.Text, 10, 1.0, 1.0)) {
        lblStatus.Text = "No document of the concept matches this query: change it and press Start.";
        return;
      }
      txtQuery.Enabled = btnStart.Enabled = false;
      btnFinish.Enabled = true;
      // Enter no longer points at the now disabled Start button.
      AcceptButton = null;
      nextQuery();
    }

    /// <summary>
    /// The answer applies to the document fetched by the last nextQuery call.
    /// </summary>
    private void markQuery(bool PositiveP) {
      OntoGenLib.ALMarkQueryDId(PositiveP);
      nextQuery();
    }

    private void nextQuery() {
      bool QueryP = OntoGenLib.ALGenQuery();
      // When the library has no further document, Yes and No are disabled and only Finish remains.
      btnYes.Enabled = btnNo.Enabled = QueryP;
      if (QueryP) {
        int DId = OntoGenLib.ALGetQueryDId();
        txtDocTitle.Text = OntoGenLib.GetDocNm(DId);
        txtDocBody.Text = OntoGenLib.GetDocBody(DId);
        lblStatus.Text = "Answer Yes or No; press Finish when the key words describe the concept.";
      } else {
        txtDocTitle.Text = "";
        txtDocBody.Text = "";
        lblStatus.Text = "No more documents to ask about: press Finish.";
      }
      // These three labels are refreshed on every call, whether or not a document was found, so
      // they show the effect of each answer.
      lblKeyWd.Text = "Key words: " + OntoGenLib.ALKeyWdStr();
      lblPosDocs.Text = "Positive documents: " + OntoGenLib.ALPosDocN();
      lblMode.Text = "Mode: " + (OntoGenLib.ALInfoRetMode() ? "retrieval" : "learning");
    }

    private void btnFinish_Click(object sender, EventArgs e) {
      OntoGenLib.ALFinish();
      // Setting DialogResult closes the modal form, which raises FormClosed and so runs ALClr
      // after ALFinish.
      DialogResult = DialogResult.OK;
    }
  }
}
