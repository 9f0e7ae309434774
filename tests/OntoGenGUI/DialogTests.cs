/*
 * Drives the OntoGenGUI dialogs, DocListNode and SimGraph directly, with no main window, over the
 * OntoGenLib state that LoadDocs fills. That library state is shared and static, so each concept
 * test calls LoadDocs first, and the ids it reads back with GetSelectedCptId come from the calls
 * just made. Controls are reached by name through Ctl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NetOntoGenLib;
using OntoGenGUI;
using Xunit;

namespace OntoGenGUITests {
  // the dialogs, list items and similarity graph of OntoGenGUI, each over a small collection
  public class DialogTests {
    // three sport (s3 = s1's text) and three cooking documents, named; returns the document ids by name
    static Dictionary<string, int> LoadDocs() {
      string FNm = Path.Combine(Path.GetTempPath(), "ogdlg-" + Guid.NewGuid().ToString("N") + ".txt");
      File.WriteAllLines(FNm, new[] {
        "s1 football match goal team", "s2 football goal keeper team", "s3 football match goal team",
        "c1 recipe oven bake bread", "c2 bake cake oven sugar", "c3 recipe soup bread pot" });
      // The empty stop-word set and the "None" stemmer keep every word unchanged, so "football"
      // stays a vocabulary word for the name suggestions; with true, the first word of each line
      // is the document's name, which GetDocNm returns below.
      OntoGenLib.LoadNmLineDoc(FNm, true, OntoGenLib.GenSwSet("Empty"), "None", 1, 1);
      OntoGenLib.PrepareOntology(false);
      File.Delete(FNm);
      // Selecting the root fills the context list the loop reads; the tests look up s1, s2 and c1
      // by name, so each must be in it.
      OntoGenLib.SelectCpt(0);
      var DIdH = new Dictionary<string, int>();
      for (int ConDIdN = 0; ConDIdN < OntoGenLib.GetContextDIds(); ConDIdN++) {
        int DId = OntoGenLib.GetContextDId(ConDIdN);
        DIdH[OntoGenLib.GetDocNm(DId)] = DId;
      }
      return DIdH;
    }

    /// <summary>
    /// Find searches nested children too; a missing name makes the [0] index throw, so a renamed
    /// control fails the test here.
    /// </summary>
    static T Ctl<T>(Control Parent, string CtlNm) where T : Control {
      return (T)Parent.Controls.Find(CtlNm, true)[0];
    }

    // the standard stop-word set drops "the" (frmMain's save-and-load test loads with the empty one, which keeps it)
    [Fact]
    public void ParserParamsStandardStopWordSetDropsThe() {
      using (var Dlg = new frmParserParams()) {
        var cbSw = Ctl<ComboBox>(Dlg, "cbSwSetType");
        string FNm = Path.GetTempFileName();
        File.WriteAllLines(FNm, new[] { "the cat sat", "the dog ran" });
        cbSw.SelectedIndex = cbSw.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith("Standard"));
        // GenSwSet reads the combo box, so the Standard entry must be selected before this call.
        OntoGenLib.LoadNmLineDoc(FNm, false, Dlg.GenSwSet(), Dlg.StemmerType, 1, 1);
        Assert.DoesNotContain("the", NetOntoGenLibTests.CoreTests.Words());
        File.Delete(FNm);
      }
    }

    [Fact]
    public void SelectFromAllConceptsLeavesOutTheConceptAndItsSubConcepts() {
      LoadDocs();
      // Each added concept becomes the selected one, so A1 lands under A; selecting the root again
      // makes B a sibling of A.
      OntoGenLib.AddEmptyConcept();
      int CptIdA = OntoGenLib.GetSelectedCptId();
      OntoGenLib.AddEmptyConcept();
      OntoGenLib.SetCptNm(OntoGenLib.GetSelectedCptId(), "A1");
      OntoGenLib.SelectCpt(0);
      OntoGenLib.AddEmptyConcept();
      int CptIdB = OntoGenLib.GetSelectedCptId();
      OntoGenLib.SetCptNm(CptIdB, "B");
      using (var Dlg = new frmSelectFromAllConcepts("Select concept", "Select new super-concept:", CptIdA)) {
        var lb = Ctl<ListBox>(Dlg, "lbConcepts");
        // Ordering on s == "B" puts the root's name first whatever order the list has, so only
        // membership is checked: A and A1 must be absent.
        Assert.Equal(new[] { OntoGenLib.GetCptNm(0), "B" }, lb.Items.Cast<string>().OrderBy(s => s == "B"));
        // Setting the selection alone updates SelectedCptId, with no OK press.
        lb.SelectedItem = "B";
        Assert.Equal(CptIdB, Dlg.SelectedCptId);
      }
    }

    [Fact]
    public void ConceptNameSuggestTakesAPickedOrTypedName() {
      LoadDocs();
      using (var Dlg = new frmConceptNameSuggest(0)) {
        Dlg.Show();
        var lv = Ctl<ListView>(Dlg, "lvSuggestNms");
        Assert.Contains("football", lv.Items.Cast<ListViewItem>().Select(Item => Item.Text));
        // This needs at least two suggestions.
        lv.Items[1].Selected = true;
        Assert.Equal(lv.Items[1].Text, Dlg.NewConceptNm);
        // Typed text replaces the picked name.
        Ctl<TextBox>(Dlg, "txtConceptNm").Text = "Sport";
        Assert.Equal("Sport", Dlg.NewConceptNm);
      }
    }

    [Fact]
    public void DocListNodeWarnsWhileItsCheckDiffersFromTheConcept() {
      using (var lv = new ListView { CheckBoxes = true }) {
        // s1 is in the root that LoadDocs selects, so the node starts checked; the colour changes
        // only after WarningRefresh is called.
        var DocNode = new DocListNode(LoadDocs()["s1"], 0.5);
        lv.Items.Add(DocNode);
        Assert.True(DocNode.Checked);
        DocNode.Checked = false;
        DocNode.WarningRefresh();
        Assert.Equal(Color.Yellow, DocNode.BackColor);
        DocNode.Checked = true;
        DocNode.WarningRefresh();
        Assert.NotEqual(Color.Yellow, DocNode.BackColor);
      }
    }

    /// <summary>
    /// OnMouseClick is protected, so the subclass exposes it; a Y of 10 lies inside the 100-pixel
    /// height.
    /// </summary>
    class ClickSimGraph : SimGraph {
      public void ClickAt(int X) { OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, X, 10, 0)); }
    }

    [Fact]
    public void SimGraphClickGivesTheDocumentUnderThePointer() {
      Dictionary<string, int> DIdH = LoadDocs();
      // a concept of s1, s2 and c1: s3 (s1's text) is more similar to it than c1, yet drawn after it
      int[] CptDIdV = { DIdH["s1"], DIdH["s2"], DIdH["c1"] };
      OntoGenLib.AddEmptyConcept();
      int CptId = OntoGenLib.GetSelectedCptId();
      int DIdV = OntoGenLib.GenIntV();
      foreach (int DId in CptDIdV) OntoGenLib.AddIntVVal(DIdV, DId);
      OntoGenLib.SetCptDIdV(CptId, DIdV, false);
      OntoGenLib.DelIntV(DIdV);
      // The six distinct clicks below need the graph to hold all six documents, not only the
      // concept's three.
      OntoGenLib.SetContextDocsP(true);
      OntoGenLib.SelectCpt(CptId);
      using (var sg = new ClickSimGraph { Size = new Size(600, 100) }) {
        var ClickDIdV = new List<int>();
        sg.DocSelected += (sender, e) => ClickDIdV.Add(e.DocId);
        // six documents, a bar of 100 pixels each: the concept's three come first
        for (int X = 50; X < 600; X += 100) sg.ClickAt(X);
        // The first three are compared as sets, so their order among themselves is free, while s3
        // must fall outside them.
        Assert.Equal(CptDIdV.OrderBy(DId => DId), ClickDIdV.Take(3).OrderBy(DId => DId));
        Assert.Equal(6, ClickDIdV.Distinct().Count());
      }
    }
  }
}
