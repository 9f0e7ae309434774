using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NetOntoGenLib;
using Xunit;

namespace NetOntoGenLibTests {
  // vectors, parsing and loading, concepts, suggestions, documents and relations, through the facade
  public class CoreTests {
    static string TmpDir() {
      string Dir = Path.Combine(Path.GetTempPath(), "ogcore-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(Dir);
      return Dir;
    }
    static string TmpFile(params string[] Lines) {
      string FNm = Path.Combine(TmpDir(), "docs.txt");
      File.WriteAllLines(FNm, Lines);
      return FNm;
    }

    // documents 0-2 about sport, 3-5 about cooking, with categories; the root holds them all
    static readonly string[] SportCookLines = {
      "s1 !sport football match goal team player", "s2 !sport football league goal striker", "s3 !sport tennis match player serve",
      "c1 !cook pasta sauce tomato garlic oven", "c2 !cook bread oven flour yeast", "c3 !cook soup tomato garlic onion" };
    internal static void Load(string SwSetType = "Empty", string StemmerType = "None") {
      OntoGenLib.LoadNmLineDoc(TmpFile(SportCookLines), true, OntoGenLib.GenSwSet(SwSetType), StemmerType, 1, 1);
      OntoGenLib.PrepareOntology(false);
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
    static List<string> ReadStrV(int StrVId) {
      var Vals = Enumerable.Range(0, OntoGenLib.GetStrVLen(StrVId)).Select(ValN => OntoGenLib.GetStrVVal(StrVId, ValN)).ToList();
      OntoGenLib.DelStrV(StrVId);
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

    [Fact]
    public void VectorsAreMadeFilledAndRead() {
      Assert.Equal(new List<int> { 7, -2 }, ReadIntV(NewIntV(new[] { 7, -2 })));
      int StrVId = OntoGenLib.GenStrV();
      OntoGenLib.AddStrVVal(StrVId, "a"); OntoGenLib.AddStrVVal(StrVId, "b c");
      Assert.Equal(new List<string> { "a", "b c" }, ReadStrV(StrVId));
      int FSPrVId = OntoGenLib.GenFSPrV();
      OntoGenLib.AddFSPrVVal(FSPrVId, 0.1, "x"); OntoGenLib.AddFSPrVVal(FSPrVId, 0.6, "y"); OntoGenLib.AddFSPrVVal(FSPrVId, 0.3, "z");
      Assert.Equal(3, OntoGenLib.GetFSPrVLen(FSPrVId));
      Assert.Equal(0.6, OntoGenLib.GetFSPrV_FltVal(FSPrVId, 1));
      Assert.Equal("z", OntoGenLib.GetFSPrV_StrVal(FSPrVId, 2));
      int TopId = OntoGenLib.GetTopValFSPrV(FSPrVId, 1.0, 2, false);
      Assert.Equal(new[] { "y", "z" }, Enumerable.Range(0, OntoGenLib.GetFSPrVLen(TopId)).Select(ValN => OntoGenLib.GetFSPrV_StrVal(TopId, ValN)));
      OntoGenLib.DelFSPrV(TopId); OntoGenLib.DelFSPrV(FSPrVId);
      int KdVId = OntoGenLib.GenIntFltKdV();
      OntoGenLib.AddIntFltKdVVal(KdVId, 3, 0.5);
      Assert.Equal(1, OntoGenLib.GetIntFltKdVLen(KdVId));
      Assert.Equal(3, OntoGenLib.GetIntFltKdV_IntVal(KdVId, 0));
      Assert.Equal(0.5, OntoGenLib.GetIntFltKdV_FltVal(KdVId, 0));
      OntoGenLib.DelIntFltKdV(KdVId);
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

    [Fact]
    public void StopWordSetsStemmersAndNGramsChangeWhatALoadKeeps() {
      Assert.Equal(new List<string> { "Standard", "Empty" }, ReadStrV(OntoGenLib.GetSwSetTypeNmStrV()));
      Assert.Equal(new List<string> { "Standard stop-word-list", "Empty stop-word-list" }, ReadStrV(OntoGenLib.GetSwSetTypeDNmStrV()));
      Assert.Equal(new List<string> { "Porter", "None" }, ReadStrV(OntoGenLib.GetStemmerTypeNmStrV()));
      Assert.Equal(2, ReadStrV(OntoGenLib.GetStemmerTypeDNmStrV()).Count);
      string FNm = TmpFile("d1 the runners were running home", "d2 new york city", "d3 new york");
      int SwSetId = OntoGenLib.GenSwSet("Standard");
      OntoGenLib.AddSwSetWord(SwSetId, "Home");
      OntoGenLib.LoadNmLineDoc(FNm, true, SwSetId, "Porter", 2, 2);
      var WordV = Words();
      Assert.Contains("run", WordV); Assert.Contains("runner", WordV); Assert.Contains("new york", WordV);
      Assert.DoesNotContain("the", WordV); Assert.DoesNotContain("home", WordV); Assert.DoesNotContain("york citi", WordV);
      OntoGenLib.LoadNmLineDoc(FNm, true, OntoGenLib.GenSwSet("Empty"), "None", 1, 1);
      WordV = Words();
      Assert.Contains("the", WordV); Assert.Contains("running", WordV); Assert.Contains("home", WordV);
      Assert.DoesNotContain("new york", WordV);
    }

    [Fact]
    public void NewCollectionsComeFromFoldersLineDocumentsAndBow() {
      string Dir = TmpDir();
      Directory.CreateDirectory(Path.Combine(Dir, "sport")); Directory.CreateDirectory(Path.Combine(Dir, "cook"));
      File.WriteAllText(Path.Combine(Dir, "sport", "a.txt"), "football goal");
      File.WriteAllText(Path.Combine(Dir, "cook", "b.html"), "<html><body><b>pasta</b> &amp; sauce</body></html>");
      File.WriteAllText(Path.Combine(Dir, "top.txt"), "news");
      File.WriteAllText(Path.Combine(Dir, "skip.doc"), "skipped");
      int SwSetId = OntoGenLib.GenSwSet("Empty");
      Assert.True(OntoGenLib.LoadHtmlPath(Dir, true, SwSetId, "None", 1, 1));
      OntoGenLib.PrepareOntology(false);
      Assert.Equal(1, OntoGenLib.GetCptIds()); Assert.Equal(0, OntoGenLib.GetCptId(0));
      Assert.Equal(3, OntoGenLib.GetCptDocs(0));
      Assert.Equal(new[] { "b.html", "a.txt", "top.txt" }, Enumerable.Range(0, 3).Select(OntoGenLib.GetDocNm));
      Assert.Equal(new[] { "pasta", "sauce", "football", "goal", "news" }, Words());
      Assert.False(OntoGenLib.LoadHtmlPath(Dir, false, SwSetId, "None", 1, 1));
      Assert.True(OntoGenLib.LoadNmLineDoc(TmpFile("!sport football goal", "pasta sauce"), false, SwSetId, "None", 1, 1));
      Assert.Equal("Doc 1", OntoGenLib.GetDocNm(0)); Assert.Equal("football goal", OntoGenLib.GetDocBody(0));
      string BowFNm = Path.Combine(Dir, "c.bow"), BowwFNm = Path.Combine(Dir, "c.boww");
      File.WriteAllText(BowFNm, "d1\tsport\tnew york city\tnew york:0.8 city:0.6\nd2\t\tpasta\tpasta:1\n");
      Assert.True(OntoGenLib.LoadBow(BowFNm));
      OntoGenLib.PrepareOntology(false);
      Assert.Equal(2, OntoGenLib.GetCptDocs(0));
      Assert.Equal(new[] { "new york", "city", "pasta" }, Words());
      File.WriteAllLines(BowwFNm, new[] { "city:1", "pasta:0.5 sauce:0.5" });
      OntoGenLib.LoadBowWithBoww(BowFNm, BowwFNm);
      Assert.Equal(2, OntoGenLib.GetCptDocs(0));
      int KdVId = OntoGenLib.GetDocIntFltKdV(0);
      Assert.Equal(1, OntoGenLib.GetIntFltKdVLen(KdVId));
      Assert.Equal("city", OntoGenLib.GetWordStr(OntoGenLib.GetIntFltKdV_IntVal(KdVId, 0)));
      OntoGenLib.DelIntFltKdV(KdVId);
    }

    [Fact]
    public void IncludedDocumentsJoinTheRootUnusedAndTokenizedLikeTheLoad() {
      Load("Standard", "Porter");
      NewCpt(0, "Sport", 0, 1, 2);
      string Dir = TmpDir();
      File.WriteAllText(Path.Combine(Dir, "x.txt"), "tennis serves");
      Assert.Equal(1, OntoGenLib.IncludeHtmlPath(Dir, false));
      Assert.Equal(2, OntoGenLib.IncludeNmLineDoc(TmpFile("n1 the goals", "n2 soup and onions")));
      Assert.Equal(9, OntoGenLib.GetCptDocs(0));
      Assert.Equal(6, OntoGenLib.GetCptUnusedDocs(0));
      Assert.Equal("n1", OntoGenLib.GetDocNm(7));
      int KdVId = OntoGenLib.GetDocIntFltKdV(7);
      Assert.Equal(1, OntoGenLib.GetIntFltKdVLen(KdVId));
      Assert.Equal("goal", OntoGenLib.GetWordStr(OntoGenLib.GetIntFltKdV_IntVal(KdVId, 0)));
      OntoGenLib.DelIntFltKdV(KdVId);
    }

    [Fact]
    public void ConceptDetailsComeFromItsDocuments() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2);
      var SportWords = new[] { "football", "match", "goal", "team", "player", "league", "striker", "tennis", "serve" };
      Assert.Equal("Sport", OntoGenLib.GetCptNm(Sport));
      var KeyWdV = OntoGenLib.GetCptKeyWd(Sport, 2).Split(new[] { ", " }, StringSplitOptions.None);
      Assert.Equal(2, KeyWdV.Length); Assert.Subset(new HashSet<string>(SportWords), new HashSet<string>(KeyWdV));
      Assert.Equal("s1", OntoGenLib.GetCptMedoid(Sport, 1));
      Assert.Equal(3, OntoGenLib.GetCptDocs(Sport)); Assert.Equal(3, OntoGenLib.GetCptUnusedDocs(Sport));
      Assert.Equal(3, OntoGenLib.GetCptUnusedDocs(0));
      OntoGenLib.CalcCptCompactness(Sport);
      Assert.InRange(OntoGenLib.GetCptCompactness(Sport), 0.3, 1.0);
      OntoGenLib.CalcCptMd(Sport, 1, 1, 10);
      OntoGenLib.CalcCptSvmKeyWd(Sport);
      var SvmKeyWdV = OntoGenLib.GetCptSvmKeyWd(Sport, 3).Split(new[] { ", " }, StringSplitOptions.None);
      Assert.Equal(3, SvmKeyWdV.Length); Assert.Subset(new HashSet<string>(SportWords), new HashSet<string>(SvmKeyWdV));
      OntoGenLib.CalcCptClarity(Sport);
      Assert.Equal(1.0, OntoGenLib.GetCptClarity(Sport));
    }

    [Fact]
    public void ConceptTreeEdits() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2), Cook = NewCpt(0, "Cook", 3, 4, 5);
      int Ball = NewCpt(Sport, "New", 0, 1);
      Assert.Equal(new List<int> { Ball }, Subs(Sport));
      OntoGenLib.RenameConcept(Ball, "Ball");
      Assert.Equal("Ball", OntoGenLib.GetCptNm(Ball));
      OntoGenLib.MoveConcept(Ball, Cook);
      Assert.Empty(Subs(Sport)); Assert.Equal(new List<int> { Ball }, Subs(Cook));
      Assert.Equal(5, OntoGenLib.GetCptDocs(Cook));
      OntoGenLib.CopyConcept(Ball, 0);
      int Copy = Subs(0).Last();
      Assert.Equal("Ball", OntoGenLib.GetCptNm(Copy)); Assert.Equal(2, OntoGenLib.GetCptDocs(Copy));
      OntoGenLib.UniteConcepts(Sport, Copy);
      Assert.Equal(new List<int> { Sport, Cook }, Subs(0)); Assert.Equal(3, OntoGenLib.GetCptDocs(Sport));
      // with redirect the deleted concept's relations are joined across it, its children go to its parent
      OntoGenLib.AddRlt(Sport, Cook, "feeds", true); OntoGenLib.AddRlt(Cook, Ball, "feeds", true);
      OntoGenLib.DeleteConcept(Cook, true);
      Assert.Equal(new List<int> { Sport, Ball }, Subs(0));
      OntoGenLib.SelectCpt(Sport);
      Assert.Equal(1, OntoGenLib.GetOutRlts()); Assert.Equal(Ball, OntoGenLib.GetOutRltCptId(0));
      OntoGenLib.SelectCpt(Ball);
      OntoGenLib.DeleteConcept(Ball, false);
      Assert.Equal(0, OntoGenLib.GetSelectedCptId());
      OntoGenLib.SelectCpt(Sport);
      Assert.Equal(0, OntoGenLib.GetOutRlts()); Assert.Equal(2, OntoGenLib.GetCptIds());
    }

    // a move under the concept itself or its own descendant, or of the root, changes nothing
    [Fact]
    public void MoveUnderOwnDescendantChangesNothing() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2), Ball = NewCpt(Sport, "Ball", 0, 1);
      OntoGenLib.MoveConcept(Sport, Ball);
      OntoGenLib.MoveConcept(Sport, Sport);
      OntoGenLib.MoveConcept(0, Ball);
      Assert.Equal(new List<int> { Sport }, Subs(0)); Assert.Equal(new List<int> { Ball }, Subs(Sport)); Assert.Empty(Subs(Ball));
    }

    [Fact]
    public void SubConceptSuggestions() {
      Load();
      OntoGenLib.SetSuggestSize(2);
      OntoGenLib.SuggestCptV(0, "k-Means");
      Assert.Equal(2, OntoGenLib.GetSugCpts());
      Assert.Equal(new[] { 3, 3 }, new[] { OntoGenLib.GetSugCptDocs(0), OntoGenLib.GetSugCptDocs(1) });
      Assert.Equal(50, OntoGenLib.GetSugCptDocsPrc(0));
      OntoGenLib.SuggestCptV(0, "Category");
      Assert.Equal(2, OntoGenLib.GetSugCpts());
      Assert.NotEqual("", OntoGenLib.GetSugCptNm(0));
      // add the cook suggestion ("Category" groups in name order: cook, sport)
      int CookSug = OntoGenLib.GetSugCptId(0), IntVId = NewIntV(new[] { CookSug });
      OntoGenLib.AddConcepts(0, IntVId);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(new List<int> { CookSug }, Subs(0));
      Assert.Equal(3, OntoGenLib.GetCptDocs(CookSug)); Assert.StartsWith("c", OntoGenLib.GetCptMedoid(CookSug, 1));
      // on unused documents only the sport ones are left
      OntoGenLib.SetUnusedDocsP(true); OntoGenLib.SetSuggestSize(1);
      OntoGenLib.SuggestCptV(0, "k-Means");
      Assert.Equal(1, OntoGenLib.GetSugCpts()); Assert.Equal(3, OntoGenLib.GetSugCptDocs(0));
      OntoGenLib.SetUnusedDocsP(false);
      OntoGenLib.ClrSuggestCptV();
      Assert.Equal(0, OntoGenLib.GetSugCpts());
      // a suggestion of given documents replaces (breaks) the cook concept, then prunes it
      IntVId = NewIntV(new[] { 3, 5 });
      OntoGenLib.SuggestCpt(CookSug, IntVId);
      OntoGenLib.DelIntV(IntVId);
      OntoGenLib.SetSugCptNm(0, "Tomato");
      Assert.Equal("Tomato", OntoGenLib.GetSugCptNm(0));
      Assert.Equal("tomato, garlic", OntoGenLib.GetSugCptKeyWd(0, 2));
      int Tomato = OntoGenLib.GetSugCptId(0);
      IntVId = NewIntV(new[] { Tomato });
      OntoGenLib.BreakConcept(CookSug, IntVId);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(new List<int> { Tomato }, Subs(0)); Assert.Equal("Tomato", OntoGenLib.GetCptNm(Tomato));
      IntVId = NewIntV(new[] { 3 });
      OntoGenLib.SuggestCpt(Tomato, IntVId);
      OntoGenLib.DelIntV(IntVId);
      IntVId = NewIntV(new[] { OntoGenLib.GetSugCptId(0) });
      OntoGenLib.PruneConcepts(Tomato, IntVId);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(1, OntoGenLib.GetCptDocs(Tomato)); Assert.Equal(6, OntoGenLib.GetCptDocs(0));
      Assert.Equal(new List<int> { Tomato }, Subs(0));
    }

    [Fact]
    public void DocumentsOfAConcept() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2);
      OntoGenLib.SetContextDocsP(true);
      OntoGenLib.SelectCpt(Sport);
      Assert.Equal(6, OntoGenLib.GetContextDIds());
      var SimV = Enumerable.Range(0, 6).Select(OntoGenLib.GetContextDocSim).ToList();
      Assert.Equal(SimV.OrderByDescending(Sim => Sim), SimV);
      Assert.All(Enumerable.Range(0, 3), DocN => Assert.True(OntoGenLib.IsDocInCpt(OntoGenLib.GetContextDId(DocN))));
      Assert.False(OntoGenLib.IsDocInCpt(OntoGenLib.GetContextDId(3))); Assert.Equal(0.0, SimV[3]);
      OntoGenLib.SetContextDocsP(false);
      OntoGenLib.RefreshDocLists();
      Assert.Equal(3, OntoGenLib.GetContextDIds());
      int Ball = NewCpt(Sport, "Ball", 0, 1);
      OntoGenLib.SelectCpt(Sport);
      OntoGenLib.DelDIdFromCpt(Sport, 1);
      Assert.True(OntoGenLib.IsDocInconsist(1)); Assert.False(OntoGenLib.IsDocInconsist(0)); Assert.False(OntoGenLib.IsDocInconsist(3));
      int IntVId = NewIntV(new[] { 0, 2 });
      OntoGenLib.SetCptDIdV(Sport, IntVId, true);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(1, OntoGenLib.GetCptDocs(Ball));
      IntVId = NewIntV(new[] { Sport, Ball });
      OntoGenLib.AddDIdToCptV(3, IntVId, true);
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(3, OntoGenLib.GetCptDocs(Sport)); Assert.Equal(2, OntoGenLib.GetCptDocs(Ball));
      int Clone = OntoGenLib.CfyDId(3);
      Assert.Equal(6, Clone); Assert.Equal("c1", OntoGenLib.GetDocNm(Clone)); Assert.Equal(7, OntoGenLib.GetCptDocs(0));
      IntVId = NewIntV(new[] { 3, 5 });
      Assert.Equal("tomato, garlic", OntoGenLib.GetDocVKeyWd(IntVId, 2));
      OntoGenLib.DelIntV(IntVId);
      Assert.Equal(19, OntoGenLib.GetWords());
      int KdVId = OntoGenLib.GetDocIntFltKdV(0);
      var PrV = Enumerable.Range(0, OntoGenLib.GetIntFltKdVLen(KdVId))
        .Select(ValN => new { Word = OntoGenLib.GetWordStr(OntoGenLib.GetIntFltKdV_IntVal(KdVId, ValN)), Wgt = OntoGenLib.GetIntFltKdV_FltVal(KdVId, ValN) }).ToList();
      OntoGenLib.DelIntFltKdV(KdVId);
      Assert.Equal(new[] { "football", "match", "goal", "team", "player" }, PrV.Select(Pr => Pr.Word));
      Assert.Equal(1.0, PrV.Sum(Pr => Pr.Wgt * Pr.Wgt), 6);
    }

    // a document only in the root keeps its id; one in a concept is copied into the root alone
    [Fact]
    public void ClassifyCopiesOnlyDocumentsAlreadyInAConcept() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2);
      Assert.Equal(4, OntoGenLib.CfyDId(4));
      int Clone = OntoGenLib.CfyDId(0);
      Assert.Equal(6, Clone);
      Assert.Equal(3, OntoGenLib.GetCptDocs(Sport)); Assert.Equal(7, OntoGenLib.GetCptDocs(0));
      Assert.Equal(4, OntoGenLib.GetCptUnusedDocs(0));
    }

    [Fact]
    public void RelationsAndSimilarConcepts() {
      Load();
      int Sport = NewCpt(0, "Sport", 0, 1, 2), Cook = NewCpt(0, "Cook", 3, 4, 5), Ball = NewCpt(Sport, "Ball", 0, 1);
      Assert.Equal("is-a", OntoGenLib.GetSubCptRltNm());
      Assert.Equal(2, OntoGenLib.GetRltTypes()); Assert.Equal("is-a", OntoGenLib.GetRltTypeNm(0));
      string Assoc = OntoGenLib.GetRltTypeNm(1);
      Assert.False(OntoGenLib.IsRltDirected(Assoc));
      OntoGenLib.AddRlt(Cook, Sport, "feeds", true);
      OntoGenLib.AddRlt(Ball, Sport, "feeds", false);
      OntoGenLib.AddRlt(Sport, Cook, Assoc, true);
      Assert.Equal(3, OntoGenLib.GetRltTypes()); Assert.True(OntoGenLib.IsRltDirected("feeds"));
      OntoGenLib.SelectCpt(Sport);
      Assert.Equal(1, OntoGenLib.GetInRlts()); Assert.Equal(Cook, OntoGenLib.GetInRltCptId(0)); Assert.Equal("feeds", OntoGenLib.GetInRltNm(0));
      Assert.Equal(1, OntoGenLib.GetOutRlts()); Assert.Equal(Ball, OntoGenLib.GetOutRltCptId(0)); Assert.Equal("feeds", OntoGenLib.GetOutRltNm(0));
      Assert.Equal(1, OntoGenLib.GetUndirRlts()); Assert.Equal(Cook, OntoGenLib.GetUndirRltCptId(0)); Assert.Equal(Assoc, OntoGenLib.GetUndirRltNm(0));
      OntoGenLib.DelRlt(Cook, Sport, "feeds", true);
      OntoGenLib.DelRlt(Cook, Sport, Assoc, true);
      Assert.Equal(0, OntoGenLib.GetInRlts()); Assert.Equal(0, OntoGenLib.GetUndirRlts()); Assert.Equal(1, OntoGenLib.GetOutRlts());
      OntoGenLib.RefreshRefLists();
      Assert.Equal(2, OntoGenLib.GetSimCpts());
      Assert.Equal(Ball, OntoGenLib.GetSimCptId(0)); Assert.Equal(0, OntoGenLib.GetSimCptId(1));
      Assert.InRange(OntoGenLib.GetSimWgt(0), OntoGenLib.GetSimWgt(1), 100.0);
    }
  }
}
