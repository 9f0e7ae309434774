// Stand-in for the native OntoGenLib.dll: tokenizer, stop-word sets, stemmer, the loaders of a
// document collection (folders, line documents, .bow, .boww), including into it, and the .bow format.
#include "OntoGen.h"
#include <algorithm>
#include <cmath>
#include <filesystem>
#include <fstream>
#include <sstream>
#include <libstemmer.h>

namespace fs = std::filesystem;

static const char* StdSwStr =
  "a about above after again against all am an and any are as at be because been before being below "
  "between both but by can could did do does doing down during each few for from further had has have "
  "having he her here hers herself him himself his how i if in into is it its itself just me more most "
  "my myself no nor not now of off on once only or other our ours ourselves out over own same she should "
  "so some such than that the their theirs them themselves then there these they this those through to "
  "too under until up very was we were what when where which while who whom why will with would you your "
  "yours yourself yourselves";

static std::set<std::string> GetStdSwSet() {
  std::istringstream SIn(StdSwStr); std::set<std::string> SwSet; std::string Word;
  while (SIn >> Word) { SwSet.insert(Word); }
  return SwSet;
}

static int GenStrVOf(std::vector<std::string> StrV) { int Id = Ses.NextVId++; Ses.StrVH[Id] = StrV; return Id; }
OG_EXPORT int GetSwSetTypeNmStrV() { return GenStrVOf({"Standard", "Empty"}); }
OG_EXPORT int GetSwSetTypeDNmStrV() { return GenStrVOf({"Standard stop-word-list", "Empty stop-word-list"}); }
OG_EXPORT int GetStemmerTypeNmStrV() { return GenStrVOf({"Porter", "None"}); }
OG_EXPORT int GetStemmerTypeDNmStrV() { return GenStrVOf({"Porter stemmer", "No stemmer"}); }

static std::string LowerStr(std::string Str) {
  for (char& Ch : Str) { Ch = (char)tolower((unsigned char)Ch); }
  return Str;
}

OG_EXPORT int GenSwSet(const char* SwSetType) {
  int Id = Ses.NextVId++;
  Ses.SwSetH[Id] = std::string(SwSetType) == "Standard" ? GetStdSwSet() : std::set<std::string>();
  return Id;
}
OG_EXPORT void AddSwSetWord(int SwSetId, const char* WordCStr) { Ses.SwSetH[SwSetId].insert(LowerStr(WordCStr)); }

std::string StripHtml(const std::string& Html) {
  std::string Str;
  for (size_t ChN = 0; ChN < Html.size(); ChN++) {
    if (Html[ChN] == '<') { size_t EndN = Html.find('>', ChN); if (EndN == std::string::npos) { break; } ChN = EndN; Str += ' '; }
    else if (Html[ChN] == '&') { size_t EndN = Html.find(';', ChN); if (EndN != std::string::npos && EndN - ChN < 10) { ChN = EndN; } Str += ' '; }
    else { Str += Html[ChN]; }
  }
  return Str;
}

std::vector<std::string> GetTokV(const std::string& Text) {
  static sb_stemmer* Stemmer = sb_stemmer_new("porter", NULL);
  std::vector<std::string> TokV; std::string Tok;
  for (size_t ChN = 0; ChN <= Text.size(); ChN++) {
    unsigned char Ch = ChN < Text.size() ? Text[ChN] : ' ';
    if (isalnum(Ch) || Ch >= 128) { Tok += (char)tolower(Ch); continue; }
    if (Tok.empty() || Ses.Parser.SwSet.count(Tok)) { Tok.clear(); continue; }
    if (Ses.Parser.StemmerType == "Porter") {
      const sb_symbol* Stem = sb_stemmer_stem(Stemmer, (const sb_symbol*)Tok.c_str(), (int)Tok.size());
      Tok.assign((const char*)Stem, sb_stemmer_length(Stemmer));
    }
    TokV.push_back(Tok); Tok.clear();
  }
  return TokV;
}

// words and n-grams of a token list; an n-gram is taken when NGramOkF says so
template <class F> static std::vector<std::string> GetTermV(const std::vector<std::string>& TokV, F NGramOkF) {
  std::vector<std::string> TermV(TokV);
  for (size_t TokN = 0; TokN < TokV.size(); TokN++) {
    std::string NGram = TokV[TokN];
    for (int Len = 2; Len <= Ses.Parser.MxNGramLen && TokN + Len <= TokV.size(); Len++) {
      NGram += " " + TokV[TokN + Len - 1];
      if (NGramOkF(NGram)) { TermV.push_back(NGram); }
    }
  }
  return TermV;
}

static TSpV GetTfIdfSpV(const std::map<int, int>& TfH) {
  TSpV SpV; double Norm = 0;
  for (auto& Pr : TfH) {
    double Wgt = Pr.second * log(1.0 + (double)Ses.DocV.size() / std::max(1, Ses.WordDocFqV[Pr.first]));
    SpV.push_back({Pr.first, Wgt}); Norm += Wgt * Wgt;
  }
  for (auto& Pr : SpV) { Pr.second /= sqrt(Norm); }
  return SpV;
}

TSpV GetTextSpV(const std::string& Text) {
  std::map<int, int> TfH;
  for (auto& Term : GetTermV(GetTokV(Text), [](const std::string& NGram) { return Ses.WordIdH.count(NGram) > 0; })) {
    auto It = Ses.WordIdH.find(Term); if (It != Ses.WordIdH.end()) { TfH[It->second]++; }
  }
  return GetTfIdfSpV(TfH);
}

static int GetWId(const std::string& Word) {
  auto It = Ses.WordIdH.find(Word);
  if (It != Ses.WordIdH.end()) { return It->second; }
  Ses.WordIdH[Word] = (int)Ses.WordV.size(); Ses.WordV.push_back(Word); Ses.WordDocFqV.push_back(0);
  return (int)Ses.WordV.size() - 1;
}

struct TRawDoc { std::string Nm, Body, Text; std::vector<std::string> CatV; };

// appends documents: words of the first load (NewP, n-grams by frequency) or of an include (known n-grams only)
static void AddDocs(const std::vector<TRawDoc>& RawDocV, bool NewP) {
  std::vector<std::vector<std::string> > TokVV; std::map<std::string, int> NGramFqH;
  for (auto& RawDoc : RawDocV) { TokVV.push_back(GetTokV(RawDoc.Text)); }
  if (NewP) {
    for (auto& TokV : TokVV) { GetTermV(TokV, [&](const std::string& NGram) { NGramFqH[NGram]++; return false; }); }
  }
  std::vector<std::map<int, int> > TfHV;
  for (size_t DocN = 0; DocN < RawDocV.size(); DocN++) {
    std::map<int, int> TfH;
    for (auto& Term : GetTermV(TokVV[DocN], [&](const std::string& NGram) {
      return NewP ? NGramFqH[NGram] >= Ses.Parser.MnNGramFq : Ses.WordIdH.count(NGram) > 0; })) { TfH[GetWId(Term)]++; }
    for (auto& Pr : TfH) { Ses.WordDocFqV[Pr.first]++; }
    TfHV.push_back(TfH);
    Ses.DocV.push_back({RawDocV[DocN].Nm, RawDocV[DocN].Body, RawDocV[DocN].CatV, TSpV()});
  }
  for (size_t DocN = 0; DocN < RawDocV.size(); DocN++) {
    Ses.DocV[Ses.DocV.size() - RawDocV.size() + DocN].SpV = GetTfIdfSpV(TfHV[DocN]);
  }
}

static void ClrCollection() {
  Ses.DocV.clear(); Ses.WordV.clear(); Ses.WordIdH.clear(); Ses.WordDocFqV.clear();
  ClrOntology();
}

static bool HasCatsP() {
  for (auto& Doc : Ses.DocV) { if (!Doc.CatV.empty()) { return true; } }
  return false;
}

static bool NewCollection(const std::vector<TRawDoc>& RawDocV, int SwSetId, const char* StemmerType, int MxNGramLen, int MnNGramFq) {
  ClrCollection();
  Ses.Parser = TParser();
  if (Ses.SwSetH.count(SwSetId)) { Ses.Parser.SwSet = Ses.SwSetH[SwSetId]; }
  Ses.Parser.StemmerType = StemmerType; Ses.Parser.MxNGramLen = MxNGramLen; Ses.Parser.MnNGramFq = MnNGramFq;
  AddDocs(RawDocV, true);
  return HasCatsP();
}

static std::string ReadFile(const std::string& FNm) {
  std::ifstream FIn(FNm, std::ios::binary); std::ostringstream SOut; SOut << FIn.rdbuf();
  return SOut.str();
}

static std::vector<TRawDoc> ReadHtmlPath(const std::string& Path, bool RecursiveP) {
  std::vector<fs::path> FPathV;
  if (RecursiveP) { for (auto& Ent : fs::recursive_directory_iterator(Path)) { FPathV.push_back(Ent.path()); } }
  else { for (auto& Ent : fs::directory_iterator(Path)) { FPathV.push_back(Ent.path()); } }
  std::sort(FPathV.begin(), FPathV.end());
  std::vector<TRawDoc> RawDocV;
  for (auto& FPath : FPathV) {
    std::string Ext = LowerStr(FPath.extension().string());
    if (!fs::is_regular_file(FPath) || (Ext != ".txt" && Ext != ".htm" && Ext != ".html")) { continue; }
    TRawDoc RawDoc; RawDoc.Nm = FPath.filename().string(); RawDoc.Body = ReadFile(FPath.string());
    RawDoc.Text = Ext == ".txt" ? RawDoc.Body : StripHtml(RawDoc.Body);
    if (RecursiveP && !fs::equivalent(FPath.parent_path(), Path)) { RawDoc.CatV.push_back(FPath.parent_path().filename().string()); }
    RawDocV.push_back(RawDoc);
  }
  return RawDocV;
}

static std::vector<TRawDoc> ReadNmLineDoc(const std::string& FNm, bool NamedP) {
  std::ifstream FIn(FNm); std::string Ln; std::vector<TRawDoc> RawDocV;
  while (std::getline(FIn, Ln)) {
    if (!Ln.empty() && Ln.back() == '\r') { Ln.pop_back(); }
    std::istringstream SIn(Ln); std::string Tok; TRawDoc RawDoc;
    size_t BodyStart = 0;
    if (NamedP) { if (!(SIn >> Tok)) { continue; } RawDoc.Nm = Tok; BodyStart = SIn.tellg(); }
    else { RawDoc.Nm = "Doc " + std::to_string(RawDocV.size() + 1); }
    while (SIn >> Tok && Tok[0] == '!') { RawDoc.CatV.push_back(Tok.substr(1)); BodyStart = SIn.tellg(); }
    size_t FirstN = Ln.find_first_not_of(" \t", std::min(BodyStart, Ln.size()));
    RawDoc.Body = FirstN == std::string::npos ? "" : Ln.substr(FirstN);
    if (!NamedP && RawDoc.Body.empty() && RawDoc.CatV.empty()) { continue; }
    RawDoc.Text = RawDoc.Body; RawDocV.push_back(RawDoc);
  }
  return RawDocV;
}

OG_EXPORT bool LoadNmLineDoc(const char* FNm, int NamedP, int SwSetId, const char* StemmerType, int MxNGramLen, int MnNGramFq) {
  return NewCollection(ReadNmLineDoc(FNm, NamedP != 0), SwSetId, StemmerType, MxNGramLen, MnNGramFq);
}
OG_EXPORT bool LoadHtmlPath(const char* Path, int RecursiveP, int SwSetId, const char* StemmerType, int MxNGramLen, int MnNGramFq) {
  return NewCollection(ReadHtmlPath(Path, RecursiveP != 0), SwSetId, StemmerType, MxNGramLen, MnNGramFq);
}

static int IncludeDocs(const std::vector<TRawDoc>& RawDocV) {
  int FirstDId = (int)Ses.DocV.size();
  AddDocs(RawDocV, false);
  if (Ses.CptH.count(0)) { for (int DId = FirstDId; DId < (int)Ses.DocV.size(); DId++) { Ses.CptH[0].DIdSet.insert(DId); } }
  return (int)RawDocV.size();
}
OG_EXPORT int IncludeHtmlPath(const char* Path, int RecursiveP) { return IncludeDocs(ReadHtmlPath(Path, RecursiveP != 0)); }
OG_EXPORT int IncludeNmLineDoc(const char* FNm) { return IncludeDocs(ReadNmLineDoc(FNm, true)); }

// .bow: name \t categories \t body \t word:weight ...
static std::string FlatStr(std::string Str) {
  for (char& Ch : Str) { if (Ch == '\t' || Ch == '\n' || Ch == '\r') { Ch = ' '; } }
  return Str;
}

bool SaveBowFile(const std::string& FNm) {
  std::ofstream FOut(FNm); FOut.imbue(std::locale::classic()); FOut.precision(9);
  for (auto& Doc : Ses.DocV) {
    FOut << FlatStr(Doc.Nm) << '\t';
    for (size_t CatN = 0; CatN < Doc.CatV.size(); CatN++) { FOut << (CatN ? " " : "") << FlatStr(Doc.CatV[CatN]); }
    FOut << '\t' << FlatStr(Doc.Body) << '\t';
    for (size_t PrN = 0; PrN < Doc.SpV.size(); PrN++) {
      FOut << (PrN ? " " : "") << Ses.WordV[Doc.SpV[PrN].first] << ':' << Doc.SpV[PrN].second;
    }
    FOut << '\n';
  }
  return FOut.good();
}

// word:weight pairs; a word may hold spaces (n-grams), its weight follows the last ':'
static TSpV ParseSpV(const std::string& Str) {
  std::istringstream SIn(Str); std::string Tok, Word; std::map<int, double> WgtH;
  while (SIn >> Tok) {
    Word += (Word.empty() ? "" : " ") + Tok;
    size_t ColonN = Word.rfind(':'); if (ColonN == std::string::npos) { continue; }
    std::istringstream WgtIn(Word.substr(ColonN + 1)); WgtIn.imbue(std::locale::classic());
    double Wgt = 0; WgtIn >> Wgt;
    WgtH[GetWId(Word.substr(0, ColonN))] += Wgt; Word.clear();
  }
  return TSpV(WgtH.begin(), WgtH.end());
}

static void CountWordDocFq() {
  std::fill(Ses.WordDocFqV.begin(), Ses.WordDocFqV.end(), 0);
  for (auto& Doc : Ses.DocV) { for (auto& Pr : Doc.SpV) { Ses.WordDocFqV[Pr.first]++; } }
}

bool LoadBowFile(const std::string& FNm) {
  ClrCollection(); Ses.Parser = TParser(); Ses.Parser.SwSet = GetStdSwSet();
  std::ifstream FIn(FNm); std::string Ln;
  while (std::getline(FIn, Ln)) {
    if (!Ln.empty() && Ln.back() == '\r') { Ln.pop_back(); }
    if (Ln.empty()) { continue; }
    std::vector<std::string> FieldV; std::istringstream SIn(Ln); std::string Field;
    while (std::getline(SIn, Field, '\t')) { FieldV.push_back(Field); }
    FieldV.resize(4);
    TDoc Doc; Doc.Nm = FieldV[0]; Doc.Body = FieldV[2]; Doc.SpV = ParseSpV(FieldV[3]);
    std::istringstream CatIn(FieldV[1]); std::string Cat; while (CatIn >> Cat) { Doc.CatV.push_back(Cat); }
    Ses.DocV.push_back(Doc);
  }
  CountWordDocFq();
  return HasCatsP();
}

OG_EXPORT bool LoadBow(const char* BowFNm) { return LoadBowFile(BowFNm); }

OG_EXPORT void PrepareOntology(int LearnSvmWgtP);
OG_EXPORT void LoadBowWithBoww(const char* BowFNm, const char* BowwFNm) {
  LoadBowFile(BowFNm);
  std::ifstream FIn(BowwFNm); std::string Ln;
  for (size_t DId = 0; DId < Ses.DocV.size() && std::getline(FIn, Ln); DId++) { Ses.DocV[DId].SpV = ParseSpV(Ln); }
  CountWordDocFq();
  PrepareOntology(false);
}

// scales each word by how strongly one-against-rest linear models of the categories use it
static void LearnSvmWgt() {
  std::set<std::string> CatSet;
  for (auto& Doc : Ses.DocV) { CatSet.insert(Doc.CatV.begin(), Doc.CatV.end()); }
  std::vector<double> ScaleV(Ses.WordV.size(), 0.0);
  for (auto& Cat : CatSet) {
    std::vector<int> PosDIdV, NegDIdV;
    for (int DId = 0; DId < (int)Ses.DocV.size(); DId++) {
      auto& CatV = Ses.DocV[DId].CatV;
      (std::find(CatV.begin(), CatV.end(), Cat) != CatV.end() ? PosDIdV : NegDIdV).push_back(DId);
    }
    TLinMd Md;
    if (TrainLinMd(PosDIdV, NegDIdV, 1, 1, Md)) { for (size_t WId = 0; WId < ScaleV.size(); WId++) { ScaleV[WId] += fabs(Md.WgtV[WId]); } }
  }
  double MxScale = ScaleV.empty() ? 0 : *std::max_element(ScaleV.begin(), ScaleV.end());
  if (MxScale <= 0) { return; }
  for (auto& Doc : Ses.DocV) {
    TSpV SpV; double Norm = 0;
    for (auto& Pr : Doc.SpV) {
      double Wgt = Pr.second * ScaleV[Pr.first] / MxScale;
      if (Wgt != 0) { SpV.push_back({Pr.first, Wgt}); Norm += Wgt * Wgt; }
    }
    for (auto& Pr : SpV) { Pr.second /= sqrt(Norm); }
    Doc.SpV = SpV;
  }
}

OG_EXPORT void PrepareOntology(int LearnSvmWgtP) {
  ClrOntology();
  if (LearnSvmWgtP) { LearnSvmWgt(); }
  std::vector<int> DIdV; for (int DId = 0; DId < (int)Ses.DocV.size(); DId++) { DIdV.push_back(DId); }
  AddCpt(GetKeyWdStr(GetCentroid(DIdV), 3), -1, DIdV);
  SelectCpt(0);
}
