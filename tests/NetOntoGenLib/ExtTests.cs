using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using NetOntoGenLib;
using Xunit;

namespace NetOntoGenLibTests {
  // active learning, name suggestions, files and the graph, through the facade
  public class ExtTests {
    static string TmpFNm(string Ext) { return Path.Combine(Path.GetTempPath(), "ogext-" + Guid.NewGuid().ToString("N") + Ext); }

    // root, "Sport" (s*) and "Cook & co" (c*) under it, "uses" from Cook to Sport; returns { sport, cook } ids
    static int[] BuildOntology() {
      CoreTests.Load();
      int[] CptIdV = { CoreTests.NewCpt(0, "Sport", 0, 1, 2), CoreTests.NewCpt(0, "Cook & <co>", 3, 4, 5) };
      OntoGenLib.AddRlt(CptIdV[1], CptIdV[0], "uses", true);
      return CptIdV;
    }

    // every concept as "id name [sub-concepts] {documents}" plus the selected concept's relations
    static string Describe(int[] CptIdV) {
      var LnV = new List<string>();
      for (int CptN = 0; CptN < OntoGenLib.GetCptIds(); CptN++) {
        int CptId = OntoGenLib.GetCptId(CptN);
        OntoGenLib.SelectCpt(CptId);
        var DocNmV = Enumerable.Range(0, OntoGenLib.GetContextDIds()).Select(OntoGenLib.GetContextDId)
          .Where(OntoGenLib.IsDocInCpt).Select(OntoGenLib.GetDocNm).OrderBy(Nm => Nm);
        LnV.Add(CptId + " " + OntoGenLib.GetCptNm(CptId) + " [" + string.Join(",", CoreTests.Subs(CptId)) + "] {" + string.Join(",", DocNmV) + "}");
      }
      OntoGenLib.SelectCpt(CptIdV[1]);
      for (int RltN = 0; RltN < OntoGenLib.GetOutRlts(); RltN++) LnV.Add(OntoGenLib.GetOutRltNm(RltN) + " -> " + OntoGenLib.GetOutRltCptId(RltN));
      LnV.Add("directed " + OntoGenLib.IsRltDirected("uses"));
      return string.Join("\n", LnV.OrderBy(Ln => Ln));
    }

    [Fact]
    public void ActiveLearningAddsSubConceptOfPositiveAnswers() {
      CoreTests.Load();
      Assert.True(OntoGenLib.ALStart(0, "football goal", 1, 1.0, 1.0));
      var AskedV = new List<string>();
      while (OntoGenLib.ALGenQuery()) {
        string DocNm = OntoGenLib.GetDocNm(OntoGenLib.ALGetQueryDId());
        AskedV.Add(DocNm);
        OntoGenLib.ALMarkQueryDId(DocNm.StartsWith("s"));
        if (AskedV.Count == 1) Assert.True(OntoGenLib.ALInfoRetMode());
      }
      Assert.Contains(AskedV[0], new[] { "s1", "s2" });
      Assert.Equal(6, AskedV.Distinct().Count());
      Assert.False(OntoGenLib.ALInfoRetMode());
      Assert.Equal(3, OntoGenLib.ALPosDocN());
      Assert.NotEqual("", OntoGenLib.ALKeyWdStr());
      OntoGenLib.ALFinish();
      int NewCptId = OntoGenLib.GetSelectedCptId();
      Assert.Equal(new List<int> { NewCptId }, CoreTests.Subs(0));
      Assert.Equal(3, OntoGenLib.GetCptDocs(NewCptId));
      Assert.False(OntoGenLib.ALGenQuery());
    }

    [Fact]
    public void ActiveLearningRefusesUnknownQueryAndEmptyConcept() {
      CoreTests.Load();
      Assert.False(OntoGenLib.ALStart(0, "zebra", 1, 1.0, 1.0));
      Assert.False(OntoGenLib.ALGenQuery());
      OntoGenLib.SelectCpt(0);
      OntoGenLib.AddEmptyConcept();
      Assert.False(OntoGenLib.ALStart(OntoGenLib.GetSelectedCptId(), "football", 1, 1.0, 1.0));
      OntoGenLib.ALClr();
    }

    [Fact]
    public void NameSuggestionsFromKeyWordsAndTermList() {
      CoreTests.Load();
      string FNm = TmpFNm(".terms");
      File.WriteAllLines(FNm, new[] { "Football Match", "unknown thing", "tomato" });
      OntoGenLib.LoadLwOntoCfier(FNm);
      int LwN = OntoGenLib.GetLwOntoCfiers() - 1;
      Assert.Equal(Path.GetFileName(FNm), OntoGenLib.GetLwOntoCfierNm(LwN));
      Assert.Equal(3, OntoGenLib.GetLwOntoCfierTerms(LwN));
      File.Delete(FNm);
      OntoGenLib.GenSuggestNm(0, 50);
      var SugV = Enumerable.Range(0, OntoGenLib.GetSuggestCptNms()).ToDictionary(OntoGenLib.GetSuggestCptNm,
        SugN => Tuple.Create(OntoGenLib.GetSuggestCptNmSupp(SugN), OntoGenLib.GetSuggestCptNmVocN(SugN)));
      Assert.Equal(Tuple.Create(1, -1), SugV["Football Match"]);
      Assert.Equal(2, SugV["football"].Item1);
      Assert.Equal("football", OntoGenLib.GetWordStr(SugV["football"].Item2));
      Assert.False(SugV.ContainsKey("unknown thing"));
      OntoGenLib.GenSuggestNm(0, 2);
      Assert.Equal(2, OntoGenLib.GetSuggestCptNms());
    }

    [Fact]
    public void RdfRoundTripKeepsOntologyInBothForms() {
      int[] CptIdV = BuildOntology();
      string Before = Describe(CptIdV);
      foreach (bool DigLibP in new[] { false, true }) {
        string FNm = TmpFNm(".rdf");
        OntoGenLib.SaveRdf(FNm, DigLibP);
        CoreTests.Load();
        OntoGenLib.LoadRdf(FNm, FNm + ".bow");
        Assert.Equal(Before, Describe(CptIdV));
        File.Delete(FNm); File.Delete(FNm + ".bow");
      }
    }

    [Fact]
    public void ExportsOwlPrologCsv() {
      int[] CptIdV = BuildOntology();
      string FNm = TmpFNm(".out");
      OntoGenLib.ExportOwl(FNm, false, false);
      string Owl = File.ReadAllText(FNm);
      Assert.Equal(3, Owl.Split(new[] { "<owl:Class " }, StringSplitOptions.None).Length - 1);
      Assert.Contains("<rdfs:subClassOf rdf:resource=\"#c0\"/>", Owl);
      Assert.DoesNotContain("owl:Thing", Owl);
      OntoGenLib.ExportOwl(FNm, true, true);
      Owl = File.ReadAllText(FNm);
      Assert.Equal(6, Owl.Split(new[] { "<owl:Thing " }, StringSplitOptions.None).Length - 1);
      Assert.Contains("<rdfs:comment>soup tomato garlic onion</rdfs:comment>", Owl);
      Assert.Contains("Cook &amp; &lt;co&gt;", Owl);
      OntoGenLib.ExportProlog(FNm);
      string[] PlV = File.ReadAllLines(FNm);
      Assert.Contains("concept(" + CptIdV[1] + ",'Cook & <co>').", PlV);
      Assert.Contains("subconcept(" + CptIdV[0] + ",0).", PlV);
      Assert.Contains("relation('uses'," + CptIdV[1] + "," + CptIdV[0] + ").", PlV);
      Assert.Equal(12, PlV.Count(Ln => Ln.StartsWith("document(")));
      OntoGenLib.ExportCsv(FNm, "matrix", ";");
      string[] CsvV = File.ReadAllLines(FNm);
      Assert.Equal(7, CsvV.Length);
      Assert.EndsWith(";Sport;Cook & <co>", CsvV[0]);
      Assert.Contains("s2;1;1;0", CsvV);
      OntoGenLib.ExportCsv(FNm, "taxonomy", ",");
      CsvV = File.ReadAllLines(FNm);
      Assert.Equal(2, CsvV.Length);
      Assert.Contains("Sport,\"" + OntoGenLib.GetCptNm(0) + "\"", CsvV);
      File.Delete(FNm);
    }

    [Fact]
    public void GraphDrawsBoxesAndFindsConceptUnderPixel() {
      int[] CptIdV = BuildOntology();
      using (var Bmp = new Bitmap(400, 300))
      using (var G = Graphics.FromImage(Bmp)) {
        G.Clear(Color.White);
        IntPtr Hdc = G.GetHdc();
        OntoGenLib.GksBeginPaint(Hdc.ToInt64(), 0);
        OntoGenLib.PrepareGraph();
        OntoGenLib.PlaceGraph();
        OntoGenLib.DrawGraph(10, 8);
        OntoGenLib.GksEndPaint();
        G.ReleaseHdc(Hdc);
        int Dark = 0, Other = 0;
        for (int X = 0; X < 400; X++) {
          for (int Y = 0; Y < 300; Y++) {
            Color Px = Bmp.GetPixel(X, Y);
            if (Px.R + Px.G + Px.B < 200) Dark++; else if (Px.ToArgb() != Color.White.ToArgb()) Other++;
          }
        }
        Assert.True(Dark > 200 && Other > 1000, Dark + " dark, " + Other + " other");
      }
      Assert.Equal(0, OntoGenLib.GetVrtxId(200, 2));
      Assert.Equal(CptIdV[0], OntoGenLib.GetVrtxId(0, 299));
      Assert.Equal(CptIdV[1], OntoGenLib.GetVrtxId(399, 299));
    }
  }
}
