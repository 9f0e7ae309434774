// Stand-in for the native OntoGenLib.dll: the session state and the helpers that all the
// stand-in's .cpp files share (built into libOntoGenLib.so).
#pragma once
#include <string>
#include <vector>
#include <map>
#include <set>
#include <unordered_map>
#include <cstdlib>
#include <cstring>

#define OG_EXPORT extern "C" __attribute__((visibility("default")))

// sparse vector: (word id, weight), sorted by word id
typedef std::vector<std::pair<int, double> > TSpV;

struct TDoc {
  std::string Nm, Body;
  std::vector<std::string> CatV;
  TSpV SpV; // TF-IDF, unit length
};

// linear binary model: one weight per word id (missing = 0) and a bias
struct TLinMd {
  std::vector<double> WgtV;
  double Bias = 0;
  bool Ok = false;
};

struct TCpt {
  int CptId = -1, ParentId = -1; // ParentId -1: root (or a suggestion)
  std::string Nm;
  std::vector<int> SubCptIdV;
  std::set<int> DIdSet;
  std::string SvmKeyWdStr; // set by CalcCptSvmKeyWd
  TLinMd Md; double SvmC = 1, SvmJ = 1; // set by CalcCptMd; retrained by CalcCptSvmKeyWd and CalcCptClarity
  double Compactness = 0, Clarity = 0; // set by CalcCptCompactness / CalcCptClarity
};

struct TRltType { std::string Nm; bool DirectedP; };
// a relation; directed types point CptId1 -> CptId2
struct TRlt { int CptId1, CptId2, RltTypeN; };

// tokenizer settings of the current collection
struct TParser {
  std::set<std::string> SwSet;
  std::string StemmerType = "None";
  int MxNGramLen = 1, MnNGramFq = 1;
};

struct TSession {
  // collection
  std::vector<TDoc> DocV;
  std::vector<std::string> WordV; // word id -> word (n-grams joined by a space)
  std::unordered_map<std::string, int> WordIdH;
  std::vector<int> WordDocFqV; // word id -> number of documents holding it
  TParser Parser;
  // ontology
  std::map<int, TCpt> CptH; // the tree, root id 0
  int NextCptId = 1; // shared by tree concepts and suggestions
  std::vector<TCpt> SugCptV; // suggestions (outside the tree)
  int SugFatherCptId = -1; // concept the suggestions were made for
  std::vector<TRltType> RltTypeV = {{"is-a", true}, {"related-to", false}}; // [0] is-a, [1] associative
  std::vector<TRlt> RltV; // associative relations (is-a is the parent link)
  // selection, context, flags
  int SelCptId = 0;
  std::vector<std::pair<int, double> > ContextV; // (DId, sim), most similar first
  std::vector<std::pair<int, double> > SimCptV; // (CptId, per cent)
  bool UnusedDocsP = false, ContextDocsP = true;
  int SuggestSize = 4;
  // vectors by id (Gen*/Get*V ids, stop-word sets)
  int NextVId = 1;
  std::map<int, std::vector<int> > IntVH;
  std::map<int, std::vector<std::string> > StrVH;
  std::map<int, std::vector<std::pair<double, std::string> > > FSPrVH;
  std::map<int, std::vector<std::pair<int, double> > > IntFltKdVH;
  std::map<int, std::set<std::string> > SwSetH;
};
extern TSession Ses;

// strings handed out: malloc'ed copy, freed by DelCStr
char* NewCStr(const std::string& Str);

// text: processed tokens (lower-case letters/digits, stop words out, stemmed) by the current Parser;
// GetTextSpV: TF-IDF unit vector of a text in the current vocabulary (unknown words dropped)
std::vector<std::string> GetTokV(const std::string& Text);
TSpV GetTextSpV(const std::string& Text);
std::string StripHtml(const std::string& Html);

// vectors
double GetCos(const TSpV& SpV1, const TSpV& SpV2);
TSpV GetCentroid(const std::vector<int>& DIdV);
std::string GetKeyWdStr(const TSpV& SpV, int Words); // "w1, w2, w3" by falling weight (positive only)
std::vector<int> GetCptDIdV(int CptId); // sorted documents of a tree concept or suggestion
TCpt* GetCpt(int CptId); // tree concept or suggestion by id, else NULL

// liblinear: binary model of Pos against Neg documents (C, positive-class weight J); false when a side is empty
bool TrainLinMd(const std::vector<int>& PosDIdV, const std::vector<int>& NegDIdV, double C, double J, TLinMd& Md);
double PredictLinMd(const TLinMd& Md, const TSpV& SpV); // decision value, > 0 = positive
std::string GetLinMdKeyWdStr(const TLinMd& Md, int Words); // words of the largest positive weights

// .bow format (see README): SaveBowFile writes the collection; LoadBowFile starts a new
// collection from one (ontology cleared) and returns true when its documents carry categories
bool SaveBowFile(const std::string& FNm);
bool LoadBowFile(const std::string& FNm);

// ontology
void ClrOntology(); // no concepts, suggestions, relations; types reset; SelCptId 0
// new tree concept (ParentId -1: the root, id 0), appended to the parent's children; returns its id
int AddCpt(const std::string& Nm, int ParentId, const std::vector<int>& DIdV);
void RefreshContext(); // rebuilds Ses.ContextV for Ses.SelCptId

// exported functions other files call (active learning, name suggestions, file and graph
// functions keep their own state in their own .cpp files)
OG_EXPORT void SelectCpt(int CptId);
