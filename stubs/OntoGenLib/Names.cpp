// Stand-in for the native OntoGenLib.dll: term lists (one term a line) and concept name
// suggestions from a concept's key words and the listed terms found in its documents.
#include <algorithm>
#include <fstream>
#include "OntoGen.h"

struct TLwOntoCfier { std::string Nm; std::vector<std::string> TermV; };
static std::vector<TLwOntoCfier> LwOntoCfierV;
struct TSuggestNm { std::string Nm; int Supp, VocN; };
static std::vector<TSuggestNm> SuggestNmV;

OG_EXPORT void LoadLwOntoCfier(const char* LwOntoCfierFNm) {
  std::ifstream FIn(LwOntoCfierFNm); if (!FIn) { return; }
  std::string FNm = LwOntoCfierFNm, Ln;
  TLwOntoCfier LwOntoCfier; LwOntoCfier.Nm = FNm.substr(FNm.find_last_of("/\\") + 1);
  while (std::getline(FIn, Ln)) {
    Ln.erase(Ln.find_last_not_of(" \t\r") + 1); Ln.erase(0, Ln.find_first_not_of(" \t"));
    if (!Ln.empty()) { LwOntoCfier.TermV.push_back(Ln); }
  }
  LwOntoCfierV.push_back(LwOntoCfier);
}

OG_EXPORT int GetLwOntoCfiers() { return (int)LwOntoCfierV.size(); }
OG_EXPORT char* GetLwOntoCfierNm(int LwOntoCfierN) { return NewCStr(LwOntoCfierV[LwOntoCfierN].Nm); }
OG_EXPORT int GetLwOntoCfierTerms(int LwOntoCfierN) { return (int)LwOntoCfierV[LwOntoCfierN].TermV.size(); }

// number of the documents whose vectors hold every word id of WIdV
static int GetSupp(const std::vector<int>& DIdV, const std::vector<int>& WIdV) {
  int Supp = 0;
  for (int DId : DIdV) {
    const TSpV& SpV = Ses.DocV[DId].SpV; bool InP = true;
    for (int WId : WIdV) {
      InP = InP && std::binary_search(SpV.begin(), SpV.end(), std::make_pair(WId, -1e300),
        [](const std::pair<int, double>& a, const std::pair<int, double>& b) { return a.first < b.first; });
    }
    Supp += InP;
  }
  return Supp;
}

OG_EXPORT void GenSuggestNm(int CptId, int MxSuggests) {
  SuggestNmV.clear();
  std::vector<int> DIdV = GetCptDIdV(CptId);
  // key words: the centroid's largest weights
  TSpV CentrSpV = GetCentroid(DIdV);
  std::sort(CentrSpV.begin(), CentrSpV.end(), [](const std::pair<int, double>& a, const std::pair<int, double>& b) { return a.second > b.second; });
  for (int WN = 0; WN < (int)CentrSpV.size() && WN < MxSuggests; WN++) {
    int WId = CentrSpV[WN].first;
    SuggestNmV.push_back({Ses.WordV[WId], GetSupp(DIdV, {WId}), WId});
  }
  // listed terms: as one vocabulary word (n-gram), else by all of their words
  for (const TLwOntoCfier& LwOntoCfier : LwOntoCfierV) {
    for (const std::string& Term : LwOntoCfier.TermV) {
      std::vector<std::string> TokV = GetTokV(Term); std::string WordStr;
      for (const std::string& Tok : TokV) { WordStr += (WordStr.empty() ? "" : " ") + Tok; }
      if (TokV.empty()) { continue; }
      int VocN = Ses.WordIdH.count(WordStr) ? Ses.WordIdH[WordStr] : -1;
      std::vector<int> WIdV;
      for (const std::string& Tok : TokV) { WIdV.push_back(Ses.WordIdH.count(Tok) ? Ses.WordIdH[Tok] : -1); }
      int Supp = GetSupp(DIdV, VocN != -1 ? std::vector<int>{VocN} : WIdV);
      bool NewP = std::none_of(SuggestNmV.begin(), SuggestNmV.end(), [&](const TSuggestNm& Sug) { return Sug.Nm == Term; });
      if (Supp > 0 && NewP) { SuggestNmV.push_back({Term, Supp, VocN}); }
    }
  }
  std::stable_sort(SuggestNmV.begin(), SuggestNmV.end(), [](const TSuggestNm& a, const TSuggestNm& b) { return a.Supp > b.Supp; });
  if ((int)SuggestNmV.size() > MxSuggests) { SuggestNmV.resize(std::max(0, MxSuggests)); }
}

OG_EXPORT int GetSuggestCptNms() { return (int)SuggestNmV.size(); }
OG_EXPORT char* GetSuggestCptNm(int SuggestCptNmN) { return NewCStr(SuggestNmV[SuggestCptNmN].Nm); }
OG_EXPORT int GetSuggestCptNmSupp(int SuggestCptNmN) { return SuggestNmV[SuggestCptNmN].Supp; }
OG_EXPORT int GetSuggestCptNmVocN(int SuggestCptNmN) { return SuggestNmV[SuggestCptNmN].VocN; }
