// Stand-in for the native OntoGenLib.dll: the session object, strings, the vectors handed out by
// id, and the shared vector and liblinear helpers.
#include "OntoGen.h"
#include <algorithm>
#include <cmath>
#include <linear.h>

TSession Ses;

char* NewCStr(const std::string& Str) {
  char* CStr = (char*)malloc(Str.size() + 1);
  memcpy(CStr, Str.c_str(), Str.size() + 1);
  return CStr;
}
OG_EXPORT void DelCStr(char* CStr) { free(CStr); }

// IntV
OG_EXPORT int GenIntV() { Ses.IntVH[Ses.NextVId]; return Ses.NextVId++; }
OG_EXPORT void DelIntV(int Id) { Ses.IntVH.erase(Id); }
OG_EXPORT int GetIntVLen(int Id) { return (int)Ses.IntVH[Id].size(); }
OG_EXPORT int AddIntVVal(int Id, int Val) { auto& V = Ses.IntVH[Id]; V.push_back(Val); return (int)V.size() - 1; }
OG_EXPORT int GetIntVVal(int Id, int ValN) { return Ses.IntVH[Id].at(ValN); }
// StrV
OG_EXPORT int GenStrV() { Ses.StrVH[Ses.NextVId]; return Ses.NextVId++; }
OG_EXPORT void DelStrV(int Id) { Ses.StrVH.erase(Id); }
OG_EXPORT int GetStrVLen(int Id) { return (int)Ses.StrVH[Id].size(); }
OG_EXPORT int AddStrVVal(int Id, const char* Val) { auto& V = Ses.StrVH[Id]; V.push_back(Val); return (int)V.size() - 1; }
OG_EXPORT char* GetStrVVal(int Id, int ValN) { return NewCStr(Ses.StrVH[Id].at(ValN)); }
// FSPrV
OG_EXPORT int GenFSPrV() { Ses.FSPrVH[Ses.NextVId]; return Ses.NextVId++; }
OG_EXPORT void DelFSPrV(int Id) { Ses.FSPrVH.erase(Id); }
OG_EXPORT int GetFSPrVLen(int Id) { return (int)Ses.FSPrVH[Id].size(); }
OG_EXPORT int AddFSPrVVal(int Id, double Flt, const char* Str) {
  auto& V = Ses.FSPrVH[Id]; V.push_back({Flt, Str}); return (int)V.size() - 1; }
OG_EXPORT double GetFSPrV_FltVal(int Id, int ValN) { return Ses.FSPrVH[Id].at(ValN).first; }
OG_EXPORT char* GetFSPrV_StrVal(int Id, int ValN) { return NewCStr(Ses.FSPrVH[Id].at(ValN).second); }
// pairs by falling weight, at most MxVals, until their sum reaches WgtPrc of the total
OG_EXPORT int GetTopValFSPrV(int Id, double WgtPrc, int MxVals, int UseNegWgt) {
  std::vector<std::pair<double, std::string> > V;
  for (auto& Pr : Ses.FSPrVH[Id]) { if (UseNegWgt || Pr.first > 0) { V.push_back(Pr); } }
  std::stable_sort(V.begin(), V.end(), [](const std::pair<double, std::string>& a,
    const std::pair<double, std::string>& b) { return a.first > b.first; });
  double SumWgt = 0; for (auto& Pr : V) { SumWgt += fabs(Pr.first); }
  int TopId = GenFSPrV(); auto& TopV = Ses.FSPrVH[TopId]; double TopWgt = 0;
  for (auto& Pr : V) {
    if ((int)TopV.size() >= MxVals || TopWgt >= WgtPrc * SumWgt) { break; }
    TopV.push_back(Pr); TopWgt += fabs(Pr.first);
  }
  return TopId;
}
// IntFltKdV
OG_EXPORT int GenIntFltKdV() { Ses.IntFltKdVH[Ses.NextVId]; return Ses.NextVId++; }
OG_EXPORT void DelIntFltKdV(int Id) { Ses.IntFltKdVH.erase(Id); }
OG_EXPORT int GetIntFltKdVLen(int Id) { return (int)Ses.IntFltKdVH[Id].size(); }
OG_EXPORT int AddIntFltKdVVal(int Id, int Int, double Flt) {
  auto& V = Ses.IntFltKdVH[Id]; V.push_back({Int, Flt}); return (int)V.size() - 1; }
OG_EXPORT int GetIntFltKdV_IntVal(int Id, int ValN) { return Ses.IntFltKdVH[Id].at(ValN).first; }
OG_EXPORT double GetIntFltKdV_FltVal(int Id, int ValN) { return Ses.IntFltKdVH[Id].at(ValN).second; }

double GetCos(const TSpV& SpV1, const TSpV& SpV2) {
  double Dot = 0, Norm1 = 0, Norm2 = 0;
  for (auto& Pr : SpV1) { Norm1 += Pr.second * Pr.second; }
  for (auto& Pr : SpV2) { Norm2 += Pr.second * Pr.second; }
  for (size_t i = 0, j = 0; i < SpV1.size() && j < SpV2.size(); ) {
    if (SpV1[i].first < SpV2[j].first) { i++; } else if (SpV1[i].first > SpV2[j].first) { j++; }
    else { Dot += SpV1[i++].second * SpV2[j++].second; }
  }
  return (Norm1 > 0 && Norm2 > 0) ? Dot / sqrt(Norm1 * Norm2) : 0;
}

TSpV GetCentroid(const std::vector<int>& DIdV) {
  std::map<int, double> WgtH;
  for (int DId : DIdV) { for (auto& Pr : Ses.DocV[DId].SpV) { WgtH[Pr.first] += Pr.second; } }
  TSpV SpV;
  for (auto& Pr : WgtH) { SpV.push_back({Pr.first, Pr.second / DIdV.size()}); }
  return SpV;
}

// the Words word ids of the largest positive weights of (word id, weight) pairs
static std::string GetTopWordStr(std::vector<std::pair<int, double> > WgtV, int Words) {
  std::stable_sort(WgtV.begin(), WgtV.end(), [](const std::pair<int, double>& a,
    const std::pair<int, double>& b) { return a.second > b.second; });
  std::string Str;
  for (int WordN = 0; WordN < (int)WgtV.size() && WordN < Words && WgtV[WordN].second > 0; WordN++) {
    if (!Str.empty()) { Str += ", "; }
    Str += Ses.WordV[WgtV[WordN].first];
  }
  return Str;
}
std::string GetKeyWdStr(const TSpV& SpV, int Words) { return GetTopWordStr(SpV, Words); }

std::vector<int> GetCptDIdV(int CptId) {
  TCpt* Cpt = GetCpt(CptId);
  return Cpt ? std::vector<int>(Cpt->DIdSet.begin(), Cpt->DIdSet.end()) : std::vector<int>();
}

TCpt* GetCpt(int CptId) {
  auto It = Ses.CptH.find(CptId);
  if (It != Ses.CptH.end()) { return &It->second; }
  for (auto& Cpt : Ses.SugCptV) { if (Cpt.CptId == CptId) { return &Cpt; } }
  return NULL;
}

static void NoPrint(const char*) {}
static std::vector<feature_node> GetFtrV(const TSpV& SpV) {
  std::vector<feature_node> FtrV;
  for (auto& Pr : SpV) { FtrV.push_back({Pr.first + 1, Pr.second}); }
  FtrV.push_back({-1, 0});
  return FtrV;
}

bool TrainLinMd(const std::vector<int>& PosDIdV, const std::vector<int>& NegDIdV, double C, double J, TLinMd& Md) {
  Md = TLinMd();
  if (PosDIdV.empty() || NegDIdV.empty()) { return false; }
  set_print_string_function(NoPrint);
  int Words = (int)Ses.WordV.size();
  std::vector<std::vector<feature_node> > FtrVV; std::vector<double> YV;
  for (int DId : PosDIdV) { FtrVV.push_back(GetFtrV(Ses.DocV[DId].SpV)); YV.push_back(1); }
  for (int DId : NegDIdV) { FtrVV.push_back(GetFtrV(Ses.DocV[DId].SpV)); YV.push_back(-1); }
  for (auto& FtrV : FtrVV) { FtrV.back() = {Words + 1, 1.0}; FtrV.push_back({-1, 0}); } // bias feature
  std::vector<feature_node*> XV; for (auto& FtrV : FtrVV) { XV.push_back(FtrV.data()); }
  problem Prob = {}; Prob.l = (int)YV.size(); Prob.n = Words + 1; Prob.y = YV.data(); Prob.x = XV.data(); Prob.bias = -1;
  int WgtLabel[] = {1}; double Wgt[] = {J > 0 ? J : 1};
  parameter Param = {}; Param.solver_type = L2R_L2LOSS_SVC_DUAL; Param.eps = 0.1; Param.C = C > 0 ? C : 1;
  Param.nr_weight = 1; Param.weight_label = WgtLabel; Param.weight = Wgt;
  model* LinMd = train(&Prob, &Param);
  int PosLabelN = LinMd->label[0] == 1 ? 0 : 1;
  Md.WgtV.resize(Words);
  for (int WId = 0; WId < Words; WId++) { Md.WgtV[WId] = get_decfun_coef(LinMd, WId + 1, PosLabelN); }
  Md.Bias = get_decfun_coef(LinMd, Words + 1, PosLabelN);
  Md.Ok = true;
  free_and_destroy_model(&LinMd);
  return true;
}

double PredictLinMd(const TLinMd& Md, const TSpV& SpV) {
  double Val = Md.Bias;
  for (auto& Pr : SpV) { if (Pr.first < (int)Md.WgtV.size()) { Val += Md.WgtV[Pr.first] * Pr.second; } }
  return Val;
}

std::string GetLinMdKeyWdStr(const TLinMd& Md, int Words) {
  std::vector<std::pair<int, double> > WgtV;
  for (int WId = 0; WId < (int)Md.WgtV.size(); WId++) { WgtV.push_back({WId, Md.WgtV[WId]}); }
  return GetTopWordStr(WgtV, Words);
}
