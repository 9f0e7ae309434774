using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DocAtlasControl;
using NetOntoGenLib;
using OntoGenGUI;
using Xunit;

namespace OntoGenGUITests {
  // frmMain's work (new, save, load and include an ontology, exports, the concept tree and graph, the
  // details, sub-concepts, documents, visualization and relations panels, the hidden entries), each
  // driven through its menus, buttons and handlers; the modal dialogs they open are answered from
  // a timer on the UI thread, as a user would answer them
  public class FrmMainTests : IDisposable {
    readonly string Dir = Path.Combine(Path.GetTempPath(), "ogmain-" + Guid.NewGuid().ToString("N"));
    readonly frmMain Frm;
    readonly List<Timer> TimerV = new List<Timer>();

    public FrmMainTests() {
      string[] Sport = { "football match goal team", "football goal keeper team cup",
        "match team football cup league", "goal league keeper football" };
      string[] Music = { "guitar song concert band", "song band album guitar drums",
        "concert album song singer", "drums guitar singer band" };
      for (int DocN = 0; DocN < 4; DocN++) {
        write("docs/sport/s" + DocN + ".txt", Sport[DocN]);
        write("docs/music/m" + DocN + ".txt", Music[DocN]);
      }
      write("extra/e0.txt", "football concert");
      write("extra/e1.html", "<html><body><b>goal</b> &amp; song</body></html>");
      write("lines.txt", string.Join("\n", Sport.Concat(Music)));
      write("named.txt", string.Join("\n", Sport.Select((s, n) => "s" + n + " !sport " + s)
        .Concat(Music.Select((s, n) => "m" + n + " !music " + s))));
      write("more.txt", "x1 football album\nx2 goal drums");
      // a dialog that no step answers is cancelled after a minute, so a test fails, not hangs
      var Watchdog = new Timer { Interval = 60000 };
      Watchdog.Tick += (s, e) => { foreach (Form Dlg in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) Dlg.DialogResult = DialogResult.Cancel; };
      TimerV.Add(Watchdog);
      Watchdog.Start();
      Frm = new frmMain();
      Frm.Show();
      // the file dialogs open in the test's folder (Mono's default folder may not exist here)
      F<FileDialog>("dgFileOpen").InitialDirectory = F<FileDialog>("dgFileSave").InitialDirectory = Dir;
      Application.DoEvents();
    }

    public void Dispose() {
      foreach (Timer Tm in TimerV) Tm.Dispose();
      Frm.Dispose();
      Directory.Delete(Dir, true);
    }

    string path(string FNm) { return Path.Combine(Dir, FNm); }
    void write(string FNm, string Text) {
      Directory.CreateDirectory(Path.GetDirectoryName(path(FNm)));
      File.WriteAllText(path(FNm), Text);
    }
    T F<T>(string Nm) {
      return (T)typeof(frmMain).GetField(Nm, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Frm);
    }
    void Call(string Nm, EventArgs Args = null) {
      typeof(frmMain).GetMethod(Nm, BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Frm, new object[] { null, Args ?? EventArgs.Empty });
      Application.DoEvents();
    }
    void Click(string Nm) {
      ((ToolStripItem)typeof(frmMain).GetField(Nm, BindingFlags.NonPublic | BindingFlags.Instance)
        .GetValue(Frm)).PerformClick();
      Application.DoEvents();
    }

    // each step answers the next modal dialog that opens, once the previous one has closed
    void Answer(params Action<Form>[] Steps) {
      var StepQ = new Queue<Action<Form>>(Steps);
      Form Pending = null;
      var Tm = new Timer { Interval = 50 };
      Tm.Tick += (s, e) => {
        if (Pending != null) return;
        Form Dlg = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
        if (Dlg == null) return;
        // a file dialog is shown again by the same form, so the step waits until it is hidden
        Pending = Dlg;
        EventHandler Hidden = null;
        Hidden = (o, a) => { if (!Dlg.Visible) { Pending = null; Dlg.VisibleChanged -= Hidden; } };
        Dlg.VisibleChanged += Hidden;
        if (StepQ.Count == 1) Tm.Stop();
        StepQ.Dequeue()(Dlg);
      };
      TimerV.Add(Tm);
      Tm.Start();
    }
    static List<Control> all(Control Parent) {
      var CtlV = new List<Control>();
      foreach (Control Ctl in Parent.Controls) { CtlV.Add(Ctl); CtlV.AddRange(all(Ctl)); }
      return CtlV;
    }
    static Action<Form> Btn(string Text) {
      return Dlg => all(Dlg).OfType<Button>().First(b => b.Text == Text).PerformClick();
    }
    // picks the concept in the concept-selection dialog and presses OK
    static Action<Form> Pick(int CptId) {
      return Dlg => { all(Dlg).OfType<ListBox>().First().SelectedItem = OntoGenLib.GetCptNm(CptId); Btn("OK")(Dlg); };
    }
    // types the file name into the file dialog and presses Open or Save
    static Action<Form> File_(string FNm) {
      return Dlg => {
        all(Dlg).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = FNm;
        ((Button)Dlg.AcceptButton).PerformClick();
      };
    }

    // folder "docs" (recursive, so sport/music are categories), parser defaults unless Parser
    // answers the parser dialog, no label tuning
    void loadFolder(Action<Form> Parser = null) {
      F<FolderBrowserDialog>("dgFolder").SelectedPath = path("docs");
      Answer(Btn("OK"), Btn("Yes"), Parser ?? Btn("OK"), Btn("No"));
      Click("mnuLoadFolder");
    }
    List<string> treeNames() {
      var NmV = new List<string>();
      Action<TreeNodeCollection> Add = null;
      Add = Nodes => { foreach (TreeNode Node in Nodes) { NmV.Add(Node.Text); Add(Node.Nodes); } };
      Add(F<TreeView>("tvAllConcepts").Nodes);
      return NmV;
    }
    List<int> subCpts(int CptId) {
      int CptIdV = OntoGenLib.GetSubCptIdV(CptId);
      var SubCptIdV = Enumerable.Range(0, OntoGenLib.GetIntVLen(CptIdV))
        .Select(n => OntoGenLib.GetIntVVal(CptIdV, n)).ToList();
      OntoGenLib.DelIntV(CptIdV);
      return SubCptIdV;
    }
    // the node is found with frmMain's own tree search
    void select(int CptId) {
      TreeView Tree = F<TreeView>("tvAllConcepts");
      Tree.SelectedNode = (TreeNode)typeof(frmMain).GetMethod("findConceptTreeNode", BindingFlags.NonPublic | BindingFlags.Instance)
        .Invoke(Frm, new object[] { Tree.Nodes, CptId });
      Application.DoEvents();
    }
    // two k-means sub-concepts of the root, added from the Sub-concepts panel
    List<int> addTwoSubCpts() {
      select(0);
      Click("btnConceptSubconcepts");
      F<NumericUpDown>("nudConceptSuggestSize").Value = 2;
      Click("btnConceptSuggest");
      foreach (ListViewItem Item in F<ListView>("lvConceptSuggestList").Items) Item.Checked = true;
      select(0);
      Click("btnConceptSuggestAdd");
      return subCpts(0);
    }
    int nonWhite(Control Ctl) {
      using (var Bmp = new Bitmap(Ctl.Width, Ctl.Height)) {
        Ctl.DrawToBitmap(Bmp, new Rectangle(0, 0, Ctl.Width, Ctl.Height));
        int N = 0;
        for (int X = 2; X < Bmp.Width - 2; X++)
          for (int Y = 2; Y < Bmp.Height - 2; Y++) if (Bmp.GetPixel(X, Y).GetBrightness() < 0.9) N++;
        return N;
      }
    }

    [Fact]
    public void NewOntologyFromFolderAndLineDocumentsUnlocksTheWindow() {
      Assert.False(F<SplitContainer>("scWindow").Panel1.Enabled);
      Assert.False(F<ToolStripMenuItem>("mnuSaveOntology").Enabled);
      loadFolder();
      Assert.Equal(8, OntoGenLib.GetCptDocs(0));
      Assert.Equal(new[] { OntoGenLib.GetCptNm(0) }, treeNames());
      Assert.True(F<SplitContainer>("scWindow").Panel2.Enabled);
      foreach (string Nm in new[] { "mnuIncludeData", "mnuSaveOntology", "mnuSaveOntologyDiglib",
        "mnuExportOntology", "mnuToolsVocabulary" }) Assert.True(F<ToolStripMenuItem>(Nm).Enabled);
      Assert.True(nonWhite(F<PictureBox>("pbCanvas")) > 0);
      // unnamed line documents are named by their line
      Answer(File_(path("lines.txt")), Btn("OK"));
      Click("mnuLnDoc");
      Assert.Equal(Enumerable.Range(1, 8).Select(n => "Doc " + n),
        Enumerable.Range(0, OntoGenLib.GetCptDocs(0)).Select(OntoGenLib.GetDocNm));
      Answer(File_(path("named.txt")), Btn("OK"));
      Click("mnuNmLoadLnDoc");
      OntoGenLib.SelectCpt(0);
      Assert.Contains("s0", Enumerable.Range(0, OntoGenLib.GetContextDIds())
        .Select(n => OntoGenLib.GetDocNm(OntoGenLib.GetContextDId(n))));
    }

    [Fact]
    public void SaveAndLoadOntologyWithItsBowAndParserSettings() {
      // no stop words, the Porter stemmer, 2-grams of any frequency
      loadFolder(Dlg => {
        all(Dlg).OfType<ComboBox>().Single(c => c.Name == "cbSwSetType").SelectedIndex = 1;
        all(Dlg).OfType<NumericUpDown>().Single(n => n.Name == "nudMxNGramLen").Value = 2;
        all(Dlg).OfType<NumericUpDown>().Single(n => n.Name == "nudMnNGramFq").Value = 1;
        Btn("OK")(Dlg);
      });
      addTwoSubCpts();
      Answer(File_(path("onto.rdf")));
      Click("mnuSaveOntology");
      Assert.True(File.Exists(path("onto.rdf.bow")));
      Answer(File_(path("dl.rdf")));
      Click("mnuSaveOntologyDiglib");
      Assert.NotEqual(File.ReadAllText(path("onto.rdf")), File.ReadAllText(path("dl.rdf")));
      List<string> NmV = treeNames();
      Answer(File_(path("lines.txt")), Btn("OK"));
      Click("mnuLnDoc");
      Answer(File_(path("onto.rdf")));
      Click("loadOntologyToolStripMenuItem");
      Assert.Equal(NmV, treeNames());
      // the digital-library form, with no .bow beside it: the user is asked for it
      File.Move(path("dl.rdf.bow"), path("other.bow"));
      Answer(File_(path("lines.txt")), Btn("OK"));
      Click("mnuLnDoc");
      Answer(File_(path("dl.rdf")), File_(path("other.bow")));
      Click("loadOntologyToolStripMenuItem");
      Assert.Equal(NmV, treeNames());
      // an included document is parsed as the first load was: "the" kept, stemmed, a known 2-gram
      write("incl.txt", "x1 the football matches");
      Answer(File_(path("incl.txt")));
      Click("mnuIncludeLnDoc");
      Click("btnConceptDocs");
      foreach (ListViewItem Item in F<ListView>("lvConceptDocs").Items) Item.Selected = (Item.Text == "x1");
      F<Button>("btnConceptDocsKeyWdRefresh").PerformClick();
      Assert.Equal(new[] { "footbal", "footbal match", "match", "the" },
        F<TextBox>("txtConcepDocsKeywords").Text.Split(new[] { ", " }, StringSplitOptions.None).OrderBy(w => w));
    }

    [Fact]
    public void Exports() {
      loadFolder();
      addTwoSubCpts();
      select(0);
      var Exports = new[] { Tuple.Create("mnuExportCsv", "m.csv"), Tuple.Create("mnuExportTaxonomy", "t.csv"),
        Tuple.Create("mnuExportCptDocs", "d.csv"), Tuple.Create("mnuExportOwlCpt", "c.owl"),
        Tuple.Create("mnuExportOWLCptInst", "i.owl"), Tuple.Create("mnuExportProlog", "p.pl") };
      // under a decimal-comma locale the similarity still takes one column
      CultureInfo Culture = CultureInfo.CurrentCulture;
      CultureInfo.CurrentCulture = new CultureInfo("de-DE");
      try {
        foreach (var Export in Exports) {
          Answer(File_(path(Export.Item2)));
          Click(Export.Item1);
        }
      } finally { CultureInfo.CurrentCulture = Culture; }
      Assert.Equal(9, File.ReadAllLines(path("m.csv")).Length);
      Assert.Equal(9, File.ReadAllLines(path("d.csv")).Length);
      Assert.All(File.ReadAllLines(path("d.csv")).Skip(1), Row => Assert.DoesNotContain(",", Row.Substring(Row.LastIndexOf('"') + 2)));
      Assert.Contains(OntoGenLib.GetCptNm(subCpts(0)[0]), File.ReadAllText(path("t.csv")));
      Assert.True(new FileInfo(path("i.owl")).Length > new FileInfo(path("c.owl")).Length);
      Assert.Contains("subconcept(", File.ReadAllText(path("p.pl")));
      // the picture goes to a folder of its own and the next dialog opens in Dir: Mono's file
      // dialog makes thumbnails of the pictures in the folder it shows, and closing it meanwhile
      // can deadlock
      Directory.CreateDirectory(path("pic"));
      Answer(File_(path("pic/onto.png")), Btn("OK"));
      Click("mnuExportOntoViz");
      using (var Bmp = new Bitmap(path("pic/onto.png"))) Assert.True(Bmp.Width > 100);
      Assert.False(F<ToolStripMenuItem>("mnuExportCptViz").Enabled);
      Click("btnConceptDocAtlas");
      F<FileDialog>("dgFileSave").FileName = path("cpt.png");
      Answer(File_(path("cpt.png")), Btn("OK"));
      Click("mnuExportCptViz");
      using (var Bmp = new Bitmap(path("cpt.png"))) Assert.True(Bmp.Width > 100);
    }

    [Fact]
    public void IncludeFolderAndNamedLineDocuments() {
      loadFolder();
      // a .txt and an .html file (its tags and entities dropped) of words the collection has
      int Words = OntoGenLib.GetWords();
      F<FolderBrowserDialog>("dgFolder").SelectedPath = path("extra");
      Answer(Btn("OK"), Btn("No"));
      Click("mnuIncludeFolder");
      Assert.Equal(10, OntoGenLib.GetCptDocs(0));
      Assert.Equal(Words, OntoGenLib.GetWords());
      Answer(File_(path("more.txt")));
      Click("mnuIncludeLnDoc");
      Assert.Equal(12, OntoGenLib.GetCptDocs(0));
      Click("btnConceptDetails");
      Assert.Equal("12", F<TextBox>("txtConceptAllDocs").Text);
    }

    [Fact]
    public void ConceptHierarchyEditsAndGraphClicks() {
      loadFolder();
      Click("btnAllConceptsNew");
      int Child = OntoGenLib.GetSelectedCptId();
      Click("btnAllConceptsNew");
      int GrandChild = OntoGenLib.GetSelectedCptId();
      Assert.Equal(new[] { GrandChild }, subCpts(Child));
      Assert.Equal(3, treeNames().Count);
      Answer(Pick(0));
      Click("btnAllConceptsMove");
      Assert.Equal(new[] { Child, GrandChild }, subCpts(0));
      select(Child);
      Answer(Btn("No"));
      Click("btnAllConceptsDelete");
      Assert.Equal(new[] { GrandChild }, subCpts(0));
      // a click on the graph selects the concept whose box is under the pointer (the root's at the
      // top middle); a click on empty canvas keeps the selection
      PictureBox Canvas = F<PictureBox>("pbCanvas");
      int Before = nonWhite(Canvas);
      select(GrandChild);
      Call("pbCanvas_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0));
      Assert.Equal(GrandChild, OntoGenLib.GetSelectedCptId());
      Call("pbCanvas_MouseUp", new MouseEventArgs(MouseButtons.Left, 1, Canvas.Width / 2, 20, 0));
      Assert.Equal(0, OntoGenLib.GetSelectedCptId());
      Assert.Equal(0, ((ConceptTreeNode)F<TreeView>("tvAllConcepts").SelectedNode).CptId);
      F<ToolStripTextBox>("txtGraphFontSize").Text = "20";
      Call("txtGraphFontSize_KeyUp", new KeyEventArgs(Keys.D0));
      Assert.NotEqual(Before, nonWhite(Canvas));
    }

    [Fact]
    public void ConceptDetails() {
      loadFolder();
      int SubCptId = addTwoSubCpts()[0];
      select(SubCptId);
      Click("btnConceptDetails");
      Assert.Equal(OntoGenLib.GetCptNm(SubCptId), F<TextBox>("txtConceptName").Text);
      Assert.NotEqual("", F<TextBox>("txtConceptKeyWd").Text);
      Assert.NotEqual("", F<TextBox>("txtConceptMedoid").Text);
      Assert.Equal(OntoGenLib.GetCptDocs(SubCptId).ToString(), F<TextBox>("txtConceptAllDocs").Text);
      Assert.True(double.Parse(F<TextBox>("txtConceptCompactness").Text) > 0);
      F<Button>("btnCalcConceptSvmKeyWd").PerformClick();
      Assert.NotEqual("", F<TextBox>("txtConceptSvmKeyWd").Text);
      Call("btnConceptDetailsCalcClarity_Click");
      Assert.Equal("1.000", F<TextBox>("txtConceptClarity").Text);
      // after Documents > Apply keeps fewer of its documents, the clarity and the SVM key words come
      // from the documents it has then
      Action<int> Keep = Docs => {
        Click("btnConceptDocs");
        foreach (ListViewItem Doc in F<ListView>("lvConceptDocs").CheckedItems.Cast<ListViewItem>().Skip(Docs).ToList()) Doc.Checked = false;
        Click("btnConceptDocsApply");
        Click("btnConceptDetails");
      };
      Keep(2);
      Call("btnConceptDetailsCalcClarity_Click");
      Assert.Equal("1.000", F<TextBox>("txtConceptClarity").Text);
      Keep(1);
      F<Button>("btnCalcConceptSvmKeyWd").PerformClick();
      Func<string, IEnumerable<string>> WordV = Nm => F<TextBox>(Nm).Text.Split(new[] { ", " }, StringSplitOptions.None).OrderBy(w => w);
      Assert.Equal(WordV("txtConceptKeyWd"), WordV("txtConceptSvmKeyWd"));
      F<TextBox>("txtConceptName").Text = "Sub one";
      F<Button>("btnChangeConceptName").PerformClick();
      Assert.Equal("Sub one", OntoGenLib.GetCptNm(SubCptId));
      Assert.Contains("Sub one", treeNames());
    }

    [Fact]
    public void SubConceptSuggestionsAndQuery() {
      loadFolder();
      Click("btnConceptSubconcepts");
      ListView Sugs = F<ListView>("lvConceptSuggestList");
      F<ToolStripComboBox>("cbConceptSuggestType").SelectedIndex = 1;
      Click("btnConceptSuggest");
      Assert.Equal(2, Sugs.Items.Count);
      F<ToolStripComboBox>("cbConceptSuggestType").SelectedIndex = 0;
      F<NumericUpDown>("nudConceptSuggestSize").Value = 3;
      F<RadioButton>("rbConceptUseUnusedDocs").Checked = true;
      Click("btnConceptSuggest");
      Assert.Equal(3, Sugs.Items.Count);
      Sugs.Items[0].Checked = true;
      Click("btnConceptSuggestAdd");
      int Added = subCpts(0).Single();
      // the other suggestions were made for the root: selecting another concept drops them
      select(Added);
      Assert.Empty(Sugs.Items);
      // the Documents list, shown after a step, holds the documents of the concept then selected
      ListView Docs = F<ListView>("lvConceptDocs");
      Action DocsOfSelected = () => {
        Click("btnConceptDocs");
        Assert.Equal(OntoGenLib.GetCptDocs(OntoGenLib.GetSelectedCptId()), Docs.CheckedItems.Count);
        Click("btnConceptSubconcepts");
      };
      DocsOfSelected();
      F<NumericUpDown>("nudConceptSuggestSize").Value = 2;
      F<RadioButton>("rbConceptUseAllDocs").Checked = true;
      Click("btnConceptSuggest");
      foreach (ListViewItem Item in Sugs.Items) Item.Checked = true;
      Click("btnConceptSuggestBreak");
      Assert.Equal(2, subCpts(0).Count);
      Assert.DoesNotContain(Added, subCpts(0));
      DocsOfSelected();
      // prune keeps in the concept only the documents of the checked suggestion; the other
      // suggestions lose the pruned documents, and those left empty go
      select(0);
      Click("btnConceptSuggest");
      Assert.Equal(2, Sugs.Items.Count);
      DocsOfSelected();
      Sugs.Items[0].Checked = true;
      int Kept = int.Parse(Sugs.Items[0].SubItems[1].Text);
      Click("btnConceptSuggestPrune");
      Assert.Equal(Kept, OntoGenLib.GetCptDocs(0));
      DocsOfSelected();
      Assert.Equal(new[] { Kept + " 100" }, Sugs.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text));
      // a query: one with no known word is refused; then one positive and one negative answer, and
      // Finish adds the sub-concept under the root, which stays selected
      string Refused = null;
      Answer(Dlg => {
        TextBox Query = all(Dlg).OfType<TextBox>().First(t => t.Name == "txtQuery");
        Query.Text = "xyzzy";
        Btn("Start")(Dlg);
        Refused = all(Dlg).OfType<Label>().First(l => l.Name == "lblStatus").Text;
        Query.Text = "football";
        Btn("Start")(Dlg); Btn("Yes")(Dlg); Btn("No")(Dlg); Btn("Finish")(Dlg);
      });
      List<int> SubCptIdV = subCpts(0);
      Click("btnConceptSuggestQuery");
      Assert.Contains("change it", Refused);
      int Queried = subCpts(0).Except(SubCptIdV).Single();
      Assert.True(OntoGenLib.GetCptDocs(Queried) > 0);
      Assert.Equal(0, OntoGenLib.GetSelectedCptId());
      Assert.Equal(0, ((ConceptTreeNode)F<TreeView>("tvAllConcepts").SelectedNode).CptId);
    }

    [Fact]
    public void DocumentsPanel() {
      loadFolder();
      List<int> SubCptIdV = addTwoSubCpts();
      select(SubCptIdV[0]);
      Click("btnConceptDocs");
      ListView Docs = F<ListView>("lvConceptDocs");
      Assert.Equal(8, Docs.Items.Count);
      int Members = OntoGenLib.GetCptDocs(SubCptIdV[0]);
      Assert.Equal(Members, Docs.CheckedItems.Count);
      F<ToolStripComboBox>("cbConceptDocsContextAll").SelectedIndex = 1;
      Assert.Equal(Members, Docs.Items.Count);
      F<ToolStripComboBox>("cbConceptDocsContextAll").SelectedIndex = 0;
      var Doc = (DocListNode)Docs.CheckedItems[0];
      Doc.Checked = false;
      Click("btnConceptDocsReset");
      Assert.Equal(Members, Docs.CheckedItems.Count);
      ((DocListNode)Docs.CheckedItems[0]).Checked = false;
      Click("btnConceptDocsApply");
      Assert.Equal(Members - 1, OntoGenLib.GetCptDocs(SubCptIdV[0]));
      Docs.Items[0].Selected = true;
      Application.DoEvents();
      Assert.Equal(((DocListNode)Docs.Items[0]).DocTitle, F<TextBox>("txtConceptDocsTitle").Text);
      F<Button>("btnConceptDocsKeyWdRefresh").PerformClick();
      Assert.NotEqual("", F<TextBox>("txtConcepDocsKeywords").Text);
      int LastDId = ((DocListNode)Docs.Items[7]).DocId;
      Call("sgConceptDocsSimGraphs_DocSelected", new SimGraphEventArgs(LastDId));
      Assert.Equal(LastDId, ((DocListNode)Docs.SelectedItems.Cast<ListViewItem>().Single()).DocId);
      // a document of a new sub-concept that its concept then loses (as an edited file can leave
      // it) is inconsistent there; the context menu takes it out of the sub-concept
      Click("btnAllConceptsNew");
      int NewCptId = OntoGenLib.GetSelectedCptId();
      int DId = ((DocListNode)Docs.Items[0]).DocId;
      Docs.Items[0].Checked = true;
      Click("btnConceptDocsApply");
      int DIdV = OntoGenLib.GenIntV();
      OntoGenLib.SetCptDIdV(SubCptIdV[0], DIdV, false);
      OntoGenLib.DelIntV(DIdV);
      select(SubCptIdV[0]);
      var Bad = Docs.Items.Cast<DocListNode>().Single(d => d.IsInconsistantP);
      Assert.Equal(DId, Bad.DocId);
      foreach (ListViewItem Item in Docs.Items) Item.Selected = (Item == Bad);
      Call("lvConceptDocs_MouseClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
      Assert.True(F<ContextMenuStrip>("cmsDocItem").Visible);
      Click("mnuRemoveFromSubCpt");
      Assert.False(OntoGenLib.IsDocInconsist(DId));
      Assert.Equal(0, OntoGenLib.GetCptDocs(NewCptId));
      // a window too low for the graph's 150 pixels leaves the list its minimum, and the graph
      // gets its 150 back once the window is high again
      SplitContainer SimGraphSplit = F<SplitContainer>("scDocsSimGraph");
      Size FrmSize = Frm.Size;
      Frm.Size = new Size(FrmSize.Width, 150);
      Application.DoEvents();
      Frm.Size = FrmSize;
      Application.DoEvents();
      Assert.Equal(150, SimGraphSplit.Height - SimGraphSplit.SplitterDistance);
    }

    [Fact]
    public void VisualizationStripAddAndPrune() {
      loadFolder();
      Click("btnConceptDocAtlas");
      DocAtlasMap Map = F<DocAtlasMap>("dafConceptDocAtlas");
      Click("btnConceptVizMapZoomMode");
      Assert.Equal(VizMapMode.ZoomMode, Map.Mode);
      Click("btnConceptVizMapSelectMode");
      Assert.Equal(VizMapMode.SelectMode, Map.Mode);
      Assert.True(nonWhite(Map) > 0);
      var Sel = new List<VizMapDoc> { new VizMapDoc(0, "", "", ""), new VizMapDoc(1, "", "", "") };
      Call("dafConceptDocAtlas_DocSelected", new DocSelectedEventArgs(Sel));
      Assert.True(F<Panel>("pnlVizualizationSuggest").Visible);
      Assert.NotEqual("", F<TextBox>("txtVisualizationSuggKeyWds").Text);
      F<TextBox>("txtVisualizationSuggName").Text = "picked";
      F<Button>("button1").PerformClick();
      int Picked = subCpts(0).Single();
      Assert.Equal("picked", OntoGenLib.GetCptNm(Picked));
      Assert.Equal(2, OntoGenLib.GetCptDocs(Picked));
      Assert.False(F<Panel>("pnlVizualizationSuggest").Visible);
      Call("dafConceptDocAtlas_DocSelected", new DocSelectedEventArgs(Sel.Take(1).ToList()));
      F<Button>("btnVisualizationSuggPrune").PerformClick();
      Assert.Equal(1, OntoGenLib.GetCptDocs(0));
    }

    [Fact]
    public void RelationsPanel() {
      loadFolder();
      List<int> SubCptIdV = addTwoSubCpts();
      select(SubCptIdV[0]);
      Call("btnConceptRelations_Click");
      ToolStripComboBox Types = F<ToolStripComboBox>("cbConceptRelationType");
      Assert.DoesNotContain(OntoGenLib.GetSubCptRltNm(), Types.Items.Cast<string>());
      Answer(Pick(SubCptIdV[1]));
      Click("btnConceptRelationAdd");
      ListView Rlts = F<ListView>("lvConceptRelationList");
      Assert.Equal(OntoGenLib.GetCptNm(SubCptIdV[1]), Rlts.Items.Cast<ListViewItem>().Single().Text);
      Assert.Equal(1, OntoGenLib.GetOutRlts() + OntoGenLib.GetUndirRlts());
      // deleting the second concept, with Yes, joins the first directly to the second's neighbour
      select(SubCptIdV[1]);
      Answer(Pick(0));
      Click("btnConceptRelationAdd");
      Answer(Btn("Yes"));
      Click("btnAllConceptsDelete");
      select(SubCptIdV[0]);
      Assert.Equal(OntoGenLib.GetCptNm(0), Rlts.Items.Cast<ListViewItem>().Single().Text);
      Rlts.Items[0].Selected = true;
      Click("btnConceptRelationDelete");
      Assert.Empty(Rlts.Items);
      Assert.Equal(0, OntoGenLib.GetOutRlts() + OntoGenLib.GetUndirRlts());
    }

    [Fact]
    public void HiddenAndSecondaryEntries() {
      loadFolder();
      // a .bow of other documents than the folder's, with categories
      write("other.bow", "b1\tsport\tfootball goal\tfootbal:1 goal:1\nb2\tmusic\tsong band\tsong:1 band:1\n" +
        "b3\tmusic\tguitar song\tguitar:1 song:1\n");
      Answer(File_(path("other.bow")), Btn("No"));
      Call("mnuLoadBow_Click");
      Assert.Equal(new[] { "b1", "b2", "b3" }, Enumerable.Range(0, OntoGenLib.GetCptDocs(0)).Select(OntoGenLib.GetDocNm));
      // the .boww's words replace the documents' vectors, so they become the root's key words
      File.WriteAllLines(path("w.boww"), Enumerable.Repeat("zebra:1 lion:0.5", 3));
      Answer(File_(path("other.bow")), File_(path("w.boww")));
      Call("mnuLoadBowWgt_Click");
      Click("btnConceptDetails");
      Assert.Equal("zebra, lion", F<TextBox>("txtConceptKeyWd").Text);
      // the picked suggestion, other than the old name, becomes the concept's name
      string OldNm = OntoGenLib.GetCptNm(0), Picked = null;
      Answer(Dlg => {
        ListViewItem Item = all(Dlg).OfType<ListView>().Single().Items.Cast<ListViewItem>().First(i => i.Text != OldNm);
        Item.Selected = true;
        Picked = Item.Text;
        Btn("OK")(Dlg);
      });
      Call("btnSuggestConceptName_Click");
      Assert.Equal(Picked, OntoGenLib.GetCptNm(0));
      Assert.Equal(new[] { Picked }, treeNames());
      int Words = -1;
      Answer(Dlg => { Words = all(Dlg).OfType<ListBox>().Single().Items.Count; Dlg.Close(); });
      Call("mnuToolsVocabulary_Click");
      Assert.Equal(OntoGenLib.GetWords(), Words);
      string About = null;
      Answer(Dlg => { About = (string)Dlg.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Dlg); Btn("OK")(Dlg); });
      Click("mnuAbout");
      Assert.Contains("OntoGen 2.1", About);
      Click("exitToolStripMenuItem");
      Assert.False(Frm.Visible);
    }

    [Fact]
    public void CancelledParserDialogOrBowPromptKeepsTheWindowAsItWas() {
      F<FolderBrowserDialog>("dgFolder").SelectedPath = path("docs");
      Answer(Btn("OK"), Btn("No"), Btn("Cancel"));
      Click("mnuLoadFolder");
      Assert.False(F<SplitContainer>("scWindow").Panel1.Enabled);
      write("lone.rdf", "<rdf/>");
      Answer(File_(path("lone.rdf")), Btn("Cancel"));
      Click("loadOntologyToolStripMenuItem");
      Assert.False(F<SplitContainer>("scWindow").Panel1.Enabled);
      Assert.Equal(Cursors.Default, Frm.Cursor);
    }

    [Fact]
    public void HiddenPanelsKeepTheirFlagsUntilShown() {
      loadFolder();
      Assert.True(F<bool>("ConceptDocsRefreshP"));
      Assert.Empty(F<ListView>("lvConceptDocs").Items);
      Click("btnConceptDocs");
      Assert.False(F<bool>("ConceptDocsRefreshP"));
      Assert.Equal(8, F<ListView>("lvConceptDocs").Items.Count);
      Assert.True(F<bool>("ConceptDetailsRefreshP"));
    }

    [Fact]
    public void RootIsNeverMovedAndABadFontSizeStillDraws() {
      loadFolder();
      // the move dialog is not even opened for the root
      bool Asked = false;
      Answer(Dlg => { Asked = true; Btn("Cancel")(Dlg); });
      select(0);
      Click("btnAllConceptsMove");
      Assert.False(Asked);
      F<ToolStripTextBox>("txtGraphFontSize").Text = "x";
      Call("txtGraphFontSize_KeyUp", new KeyEventArgs(Keys.X));
      Assert.True(nonWhite(F<PictureBox>("pbCanvas")) > 0);
    }
  }
}
