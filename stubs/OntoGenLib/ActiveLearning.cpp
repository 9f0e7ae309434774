// Stand-in for the native OntoGenLib.dll: active learning of a new sub-concept from a query
// (retrieval mode until one positive and one negative answer, then liblinear's boundary).
#include <cmath>
#include "OntoGen.h"

static struct {
  bool OnP = false;
  int CptId = -1, QDId = -1;
  double SvmC = 1, SvmJ = 1;
  TSpV QuerySpV;
  std::vector<int> PosDIdV, NegDIdV;
  std::set<int> AskedDIdSet;
  TLinMd Md;
} AL;

OG_EXPORT void ALClr() { AL = {}; }

OG_EXPORT bool ALStart(int CptId, const char* QueryStr, int MnDocs, double SvmC, double SvmJ) {
  ALClr();
  TSpV QuerySpV = GetTextSpV(QueryStr);
  if (QuerySpV.empty() || GetCptDIdV(CptId).empty()) { return false; }
  AL.OnP = true; AL.CptId = CptId; AL.SvmC = SvmC; AL.SvmJ = SvmJ; AL.QuerySpV = QuerySpV;
  return true;
}

OG_EXPORT bool ALInfoRetMode() { return AL.PosDIdV.empty() || AL.NegDIdV.empty(); }

OG_EXPORT bool ALGenQuery() {
  AL.QDId = -1; if (!AL.OnP) { return false; }
  double BestVal = 0;
  for (int DId : GetCptDIdV(AL.CptId)) {
    if (AL.AskedDIdSet.count(DId)) { continue; }
    // retrieval: most similar to the query; learning: nearest the decision boundary
    double Val = ALInfoRetMode() ? -GetCos(AL.QuerySpV, Ses.DocV[DId].SpV) : fabs(PredictLinMd(AL.Md, Ses.DocV[DId].SpV));
    if (AL.QDId == -1 || Val < BestVal) { AL.QDId = DId; BestVal = Val; }
  }
  return AL.QDId != -1;
}

OG_EXPORT int ALGetQueryDId() { return AL.QDId; }

OG_EXPORT void ALMarkQueryDId(int PositiveP) {
  if (AL.QDId == -1) { return; }
  (PositiveP ? AL.PosDIdV : AL.NegDIdV).push_back(AL.QDId);
  AL.AskedDIdSet.insert(AL.QDId); AL.QDId = -1;
  if (!ALInfoRetMode()) { TrainLinMd(AL.PosDIdV, AL.NegDIdV, AL.SvmC, AL.SvmJ, AL.Md); }
}

// the concept's documents the model calls positive (the marked positives before there is a model)
static std::vector<int> GetALPosDIdV() {
  if (!AL.Md.Ok) { return AL.PosDIdV; }
  std::vector<int> DIdV;
  for (int DId : GetCptDIdV(AL.CptId)) {
    if (PredictLinMd(AL.Md, Ses.DocV[DId].SpV) > 0) { DIdV.push_back(DId); }
  }
  return DIdV;
}

OG_EXPORT char* ALKeyWdStr() {
  return NewCStr(AL.Md.Ok ? GetLinMdKeyWdStr(AL.Md, 10) : GetKeyWdStr(AL.QuerySpV, 10));
}

OG_EXPORT int ALPosDocN() { return (int)GetALPosDIdV().size(); }

OG_EXPORT void ALFinish() {
  std::vector<int> DIdV = GetALPosDIdV();
  if (AL.OnP && !DIdV.empty()) {
    AddCpt(GetKeyWdStr(GetCentroid(DIdV), 3), AL.CptId, DIdV);
  }
  ALClr();
}
