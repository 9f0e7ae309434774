using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetOntoGenLib;
using Xunit;

namespace NetOntoGenLibTests {
  // the facade's calls that no OntoGenGUI handler makes (the handlers are tested through frmMain)
  public class CoreTests {

    // documents 0-2 about sport, 3-5 about cooking, with categories; the root holds them all
    static readonly string[] SportCookLines = {
      "s1 !sport football match goal team player", "s2 !sport football league goal striker", "s3 !sport tennis match player serve",
      "c1 !cook pasta sauce tomato garlic oven", "c2 !cook bread oven flour yeast", "c3 !cook soup tomato garlic onion" };
    internal static void Load() {
      string FNm = Path.Combine(Path.GetTempPath(), "ogcore-" + Guid.NewGuid().ToString("N") + ".txt");
      File.WriteAllLines(FNm, SportCookLines);
      OntoGenLib.LoadNmLineDoc(FNm, true, OntoGenLib.GenSwSet("Empty"), "None", 1, 1);
      OntoGenLib.PrepareOntology(false);
      File.Delete(FNm);
    }

    internal static int NewIntV(IEnumerable<int> Vals) {
      int IntVId = OntoGenLib.GenIntV();
      foreach (int Val in Vals) OntoGenLib.AddIntVVal(IntVId, Val);
      return IntVId;
    }
    internal static List<int> ReadIntV(int IntVId) {
      var Vals = Enumerable.Range(0, OntoGenLib.GetIntVLen(IntVId)).Select(ValN => OntoGenLib.GetIntVVal(IntVId, ValN)).ToList();
      OntoGenLib.DelIntV(IntVId);
      return Vals;
    }
    internal static List<string> Words() { return Enumerable.Range(0, OntoGenLib.GetWords()).Select(OntoGenLib.GetWordStr).ToList(); }
    internal static List<int> Subs(int CptId) { return ReadIntV(OntoGenLib.GetSubCptIdV(CptId)); }
    // a new selected sub-concept of Father with the given documents
    internal static int NewCpt(int Father, string Nm, params int[] DIdV) {
      OntoGenLib.SelectCpt(Father);
      OntoGenLib.AddEmptyConcept();
      int CptId = OntoGenLib.GetSelectedCptId(), IntVId = NewIntV(DIdV);
      OntoGenLib.SetCptNm(CptId, Nm);
      OntoGenLib.SetCptDIdV(CptId, IntVId, false);
      OntoGenLib.DelIntV(IntVId);
      return CptId;
    }

    // pairs by falling weight until their sum reaches WgtPrc of the total; negative ones only with UseNegWgt
    [Fact]
    public void TopValuesStopAtTheWeightShareAndSkipNegatives() {
      int FSPrVId = OntoGenLib.GenFSPrV();
      OntoGenLib.AddFSPrVVal(FSPrVId, 0.2, "c"); OntoGenLib.AddFSPrVVal(FSPrVId, -0.4, "n");
      OntoGenLib.AddFSPrVVal(FSPrVId, 0.5, "a"); OntoGenLib.AddFSPrVVal(FSPrVId, 0.3, "b");
      Func<double, bool, string> Top = (WgtPrc, UseNegWgt) => {
        int TopId = OntoGenLib.GetTopValFSPrV(FSPrVId, WgtPrc, 10, UseNegWgt);
        string Str = string.Join(" ", Enumerable.Range(0, OntoGenLib.GetFSPrVLen(TopId)).Select(ValN => OntoGenLib.GetFSPrV_StrVal(TopId, ValN)));
        OntoGenLib.DelFSPrV(TopId);
        return Str;
      };
      Assert.Equal("a b", Top(0.6, false));
      Assert.Equal("a b c", Top(1.0, false));
      Assert.Equal("a b c n", Top(1.0, true));
      OntoGenLib.DelFSPrV(FSPrVId);
    }

    // a document only in the root keeps its id; one in a concept is copied into the root alone;
    // AddDIdToCptV then puts a document into the given concepts
    [Fact]
    public void ClassifyCopiesOnlyDocumentsAlreadyInAConceptAndAddPutsOneIntoConcepts() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2);
      Assert.Equal(4, OntoGenLib.CfyDId(4));
      int Clone = OntoGenLib.CfyDId(0);
      Assert.Equal(6, Clone);
      Assert.Equal(3, OntoGenLib.GetCptDocs(Sport)); Assert.Equal(7, OntoGenLib.GetCptDocs(0));
      Assert.Equal(4, OntoGenLib.GetCptUnusedDocs(0));
      int IntVId = NewIntV(new[] { Sport });
      OntoGenLib.AddDIdToCptV(Clone, IntVId, true);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(4, OntoGenLib.GetCptDocs(Sport));
    }

    // a copy keeps the (renamed) concept's name, documents and sub-concepts; uniting moves the
    // second concept's documents, sub-concepts and relations into the first
    [Fact]
    public void RenameCopyAndUniteConcepts() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2), Cook = NewCpt(0, "Cook", 3, 4, 5), Ball = NewCpt(Sport, "New", 0, 1);
      OntoGenLib.RenameConcept(Ball, "Ball");
      OntoGenLib.CopyConcept(Sport, Cook);
      int Copy = Subs(Cook).Single();
      Assert.Equal("Sport", OntoGenLib.GetCptNm(Copy)); Assert.Equal(3, OntoGenLib.GetCptDocs(Copy));
      Assert.Equal("Ball", OntoGenLib.GetCptNm(Subs(Copy).Single())); Assert.Equal(new List<int> { Ball }, Subs(Sport));
      Assert.Equal(6, OntoGenLib.GetCptDocs(Cook));
      OntoGenLib.AddRlt(Cook, 0, "feeds", true);
      OntoGenLib.UniteConcepts(Sport, Cook);
      Assert.Equal(new List<int> { Sport }, Subs(0)); Assert.Equal(new List<int> { Ball, Copy }, Subs(Sport));
      Assert.Equal(6, OntoGenLib.GetCptDocs(Sport));
      OntoGenLib.SelectCpt(Sport);
      Assert.Equal(1, OntoGenLib.GetOutRlts()); Assert.Equal(0, OntoGenLib.GetOutRltCptId(0));
    }

    // the concepts whose documents share words with the selected concept's, most similar first
    [Fact]
    public void SimilarConceptsOfTheSelectedConcept() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2), Cook = NewCpt(0, "Cook", 3, 4, 5), Ball = NewCpt(Sport, "Ball", 0, 1);
      OntoGenLib.SelectCpt(Sport);
      OntoGenLib.RefreshRefLists();
      Assert.Equal(new[] { Ball, 0 }, Enumerable.Range(0, OntoGenLib.GetSimCpts()).Select(OntoGenLib.GetSimCptId));
      Assert.InRange(OntoGenLib.GetSimWgt(0), OntoGenLib.GetSimWgt(1), 100.0);
    }
  }
}
