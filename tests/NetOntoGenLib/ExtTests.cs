using System;
using System.IO;
using System.Linq;
using NetOntoGenLib;
using Xunit;

namespace NetOntoGenLibTests {
  // name suggestions from a term list, which no OntoGenGUI handler loads
  public class ExtTests {
    // a listed term is suggested when the concept's documents hold all of its words; with its
    // support, and -1 for a term that is no single vocabulary word
    [Fact]
    public void NameSuggestionsTakeListedTermsFoundInTheConcept() {
      CoreTests.Load();
      string FNm = Path.Combine(Path.GetTempPath(), "ogext-" + Guid.NewGuid().ToString("N") + ".terms");
      File.WriteAllLines(FNm, new[] { "Football Match", "unknown thing", "tomato" });
      OntoGenLib.LoadLwOntoCfier(FNm);
      File.Delete(FNm);
      int LwN = OntoGenLib.GetLwOntoCfiers() - 1;
      Assert.Equal(Path.GetFileName(FNm), OntoGenLib.GetLwOntoCfierNm(LwN));
      Assert.Equal(3, OntoGenLib.GetLwOntoCfierTerms(LwN));
      OntoGenLib.GenSuggestNm(0, 50);
      var SugV = Enumerable.Range(0, OntoGenLib.GetSuggestCptNms()).ToDictionary(OntoGenLib.GetSuggestCptNm,
        SugN => Tuple.Create(OntoGenLib.GetSuggestCptNmSupp(SugN), OntoGenLib.GetSuggestCptNmVocN(SugN)));
      Assert.Equal(Tuple.Create(1, -1), SugV["Football Match"]);
      Assert.Equal(2, SugV["tomato"].Item1);
      Assert.Equal("tomato", OntoGenLib.GetWordStr(SugV["tomato"].Item2));
      Assert.False(SugV.ContainsKey("unknown thing"));
    }
  }
}
