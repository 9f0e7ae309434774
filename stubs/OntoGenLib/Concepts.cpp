// Stand-in for the native OntoGenLib.dll: the concept tree, concept details, selection and
// context, sub-concept suggestions, relations, words and documents.
#include "OntoGen.h"
#include <algorithm>
#include <cmath>

OG_EXPORT int GenIntV();
OG_EXPORT int GenIntFltKdV();

static TCpt* TreeCpt(int CptId) { auto It = Ses.CptH.find(CptId); return It == Ses.CptH.end() ? NULL : &It->second; }

void ClrOntology() {
  Ses.CptH.clear(); Ses.NextCptId = 1; Ses.SugCptV.clear(); Ses.SugFatherCptId = -1;
  Ses.RltTypeV = {{"is-a", true}, {"related-to", false}}; Ses.RltV.clear();
  Ses.SelCptId = 0; Ses.ContextV.clear(); Ses.SimCptV.clear();
}

int AddCpt(const std::string& Nm, int ParentId, const std::vector<int>& DIdV) {
  int CptId = (ParentId == -1 && Ses.CptH.empty()) ? 0 : Ses.NextCptId++;
  TCpt& Cpt = Ses.CptH[CptId];
  Cpt.CptId = CptId; Cpt.ParentId = ParentId; Cpt.Nm = Nm; Cpt.DIdSet.insert(DIdV.begin(), DIdV.end());
  if (TreeCpt(ParentId)) { Ses.CptH[ParentId].SubCptIdV.push_back(CptId); }
  return CptId;
}

// the concept and its descendants, parents first
static std::vector<int> GetSubTree(int CptId) {
  std::vector<int> CptIdV = {CptId};
  for (size_t CptN = 0; CptN < CptIdV.size(); CptN++) {
    for (int SubCptId : Ses.CptH[CptIdV[CptN]].SubCptIdV) { CptIdV.push_back(SubCptId); }
  }
  return CptIdV;
}
static bool IsInSubTreeP(int CptId, int TopCptId) {
  for (; CptId != -1; CptId = Ses.CptH[CptId].ParentId) { if (CptId == TopCptId) { return true; } }
  return false;
}
static void AddDocsUp(int CptId, const std::set<int>& DIdSet) {
  for (; CptId != -1; CptId = Ses.CptH[CptId].ParentId) { Ses.CptH[CptId].DIdSet.insert(DIdSet.begin(), DIdSet.end()); }
}
static void Detach(int CptId) {
  auto& SubV = Ses.CptH[Ses.CptH[CptId].ParentId].SubCptIdV;
  SubV.erase(std::find(SubV.begin(), SubV.end(), CptId));
}
static void Attach(int CptId, int FatherCptId) {
  Ses.CptH[CptId].ParentId = FatherCptId; Ses.CptH[FatherCptId].SubCptIdV.push_back(CptId);
}
static bool IsUnusedP(const TCpt& Cpt, int DId) {
  for (int SubCptId : Cpt.SubCptIdV) { if (Ses.CptH[SubCptId].DIdSet.count(DId)) { return false; } }
  return true;
}
static std::string CutKeyWdStr(const std::string& Str, int Words) {
  size_t EndN = 0;
  for (int WordN = 0; WordN < Words && EndN != std::string::npos; WordN++) { EndN = Str.find(", ", EndN ? EndN + 2 : 0); }
  return Words <= 0 ? "" : Str.substr(0, EndN);
}
static void KeepOnly(std::set<int>& DIdSet, const std::set<int>& KeepDIdSet) {
  for (auto It = DIdSet.begin(); It != DIdSet.end(); ) { It = KeepDIdSet.count(*It) ? std::next(It) : DIdSet.erase(It); }
}
static std::vector<int> GetIntV(int IntVId) { return Ses.IntVH.count(IntVId) ? Ses.IntVH[IntVId] : std::vector<int>(); }

// concept queries and details
OG_EXPORT int GetCptIds() { return (int)Ses.CptH.size(); }
OG_EXPORT int GetCptId(int CptIdN) { auto It = Ses.CptH.begin(); std::advance(It, CptIdN); return It->first; }
OG_EXPORT int GetSubCptIdV(int CptId) {
  int IntVId = GenIntV(); if (TCpt* Cpt = TreeCpt(CptId)) { Ses.IntVH[IntVId] = Cpt->SubCptIdV; }
  return IntVId;
}
OG_EXPORT char* GetCptNm(int CptId) { TCpt* Cpt = GetCpt(CptId); return NewCStr(Cpt ? Cpt->Nm : ""); }
OG_EXPORT char* GetCptKeyWd(int CptId, int Words) { return NewCStr(GetKeyWdStr(GetCentroid(GetCptDIdV(CptId)), Words)); }
OG_EXPORT char* GetCptMedoid(int CptId, int Words) {
  std::vector<int> DIdV = GetCptDIdV(CptId); TSpV CentV = GetCentroid(DIdV);
  std::vector<std::pair<double, int> > SimV;
  for (int DId : DIdV) { SimV.push_back({-GetCos(Ses.DocV[DId].SpV, CentV), DId}); }
  std::sort(SimV.begin(), SimV.end());
  std::string Str;
  for (int DocN = 0; DocN < Words && DocN < (int)SimV.size(); DocN++) { Str += (DocN ? ", " : "") + Ses.DocV[SimV[DocN].second].Nm; }
  return NewCStr(Str);
}
OG_EXPORT char* GetCptSvmKeyWd(int CptId, int Words) { TCpt* Cpt = GetCpt(CptId); return NewCStr(Cpt ? CutKeyWdStr(Cpt->SvmKeyWdStr, Words) : ""); }
OG_EXPORT double GetCptCompactness(int CptId) { TCpt* Cpt = GetCpt(CptId); return Cpt ? Cpt->Compactness : 0; }
OG_EXPORT double GetCptClarity(int CptId) { TCpt* Cpt = GetCpt(CptId); return Cpt ? Cpt->Clarity : 0; }
OG_EXPORT int GetCptDocs(int CptId) { TCpt* Cpt = GetCpt(CptId); return Cpt ? (int)Cpt->DIdSet.size() : 0; }
OG_EXPORT int GetCptUnusedDocs(int CptId) {
  TCpt* Cpt = GetCpt(CptId); int Docs = 0;
  if (Cpt) { for (int DId : Cpt->DIdSet) { Docs += IsUnusedP(*Cpt, DId); } }
  return Docs;
}

// concept's documents against the rest of its parent's
static std::vector<int> GetParentDIdV(const TCpt& Cpt) { return GetCptDIdV(TreeCpt(Cpt.ParentId) ? Cpt.ParentId : Cpt.CptId); }
static void TrainCptMd(TCpt& Cpt, double SvmC, double SvmJ) {
  std::vector<int> NegDIdV;
  for (int DId : GetParentDIdV(Cpt)) { if (!Cpt.DIdSet.count(DId)) { NegDIdV.push_back(DId); } }
  TrainLinMd(GetCptDIdV(Cpt.CptId), NegDIdV, SvmC, SvmJ, Cpt.Md);
}
OG_EXPORT void CalcCptMd(int CptId, double SvmC, double SvmJ, int SvmTime) {
  if (TCpt* Cpt = TreeCpt(CptId)) { Cpt->SvmC = SvmC; Cpt->SvmJ = SvmJ; TrainCptMd(*Cpt, SvmC, SvmJ); }
}
OG_EXPORT void CalcCptSvmKeyWd(int CptId) {
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt) { return; }
  TrainCptMd(*Cpt, Cpt->SvmC, Cpt->SvmJ);
  Cpt->SvmKeyWdStr = Cpt->Md.Ok ? GetLinMdKeyWdStr(Cpt->Md, 20) : "";
}
OG_EXPORT void CalcCptCompactness(int CptId) {
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt) { return; }
  std::vector<int> DIdV = GetCptDIdV(CptId); TSpV CentV = GetCentroid(DIdV); double SumSim = 0;
  for (int DId : DIdV) { SumSim += GetCos(Ses.DocV[DId].SpV, CentV); }
  Cpt->Compactness = DIdV.empty() ? 0 : SumSim / DIdV.size();
}
// share of the parent's documents the model classifies right (1 when no model can be trained: one side is empty)
OG_EXPORT void CalcCptClarity(int CptId) {
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt) { return; }
  TrainCptMd(*Cpt, Cpt->SvmC, Cpt->SvmJ);
  std::vector<int> DIdV = GetParentDIdV(*Cpt); int RightDocs = 0;
  for (int DId : DIdV) { RightDocs += !Cpt->Md.Ok || (PredictLinMd(Cpt->Md, Ses.DocV[DId].SpV) > 0) == (Cpt->DIdSet.count(DId) > 0); }
  Cpt->Clarity = DIdV.empty() ? 1 : (double)RightDocs / DIdV.size();
}
OG_EXPORT void ResetAllCptKeyWd() { for (auto& Pr : Ses.CptH) { Pr.second.SvmKeyWdStr.clear(); Pr.second.Md = TLinMd(); } }

// a copy (new id, in the root) of a document already in a concept other than the root
OG_EXPORT int CfyDId(int DId) {
  for (auto& Pr : Ses.CptH) {
    if (Pr.first == 0 || !Pr.second.DIdSet.count(DId)) { continue; }
    TDoc Doc = Ses.DocV[DId]; Ses.DocV.push_back(Doc);
    for (auto& WPr : Doc.SpV) { Ses.WordDocFqV[WPr.first]++; }
    int NewDId = (int)Ses.DocV.size() - 1;
    if (TCpt* Root = TreeCpt(0)) { Root->DIdSet.insert(NewDId); }
    return NewDId;
  }
  return DId;
}
OG_EXPORT void AddDIdToCptV(int DId, int CptIdVId, int UpdateCentroidP) {
  for (int CptId : GetIntV(CptIdVId)) { if (TCpt* Cpt = TreeCpt(CptId)) { Cpt->DIdSet.insert(DId); } }
}
OG_EXPORT void SetCptNm(int CptId, const char* NewCptNm) { if (TCpt* Cpt = TreeCpt(CptId)) { Cpt->Nm = NewCptNm; } }
OG_EXPORT void RenameConcept(int CptId, const char* NewCptNm) { SetCptNm(CptId, NewCptNm); }
OG_EXPORT void SetCptDIdV(int CptId, int CptDIdVId, int PropagateP) {
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt) { return; }
  std::vector<int> DIdV = GetIntV(CptDIdVId); Cpt->DIdSet = std::set<int>(DIdV.begin(), DIdV.end());
  if (!PropagateP) { return; }
  for (int SubCptId : GetSubTree(CptId)) { KeepOnly(Ses.CptH[SubCptId].DIdSet, Cpt->DIdSet); }
}
OG_EXPORT void DelDIdFromCpt(int CptId, int DId) { if (TCpt* Cpt = TreeCpt(CptId)) { Cpt->DIdSet.erase(DId); } }

// selection, context list, similar concepts, flags
void RefreshContext() {
  Ses.ContextV.clear();
  TCpt* Cpt = TreeCpt(Ses.SelCptId); if (!Cpt) { return; }
  TSpV CentV = GetCentroid(GetCptDIdV(Cpt->CptId));
  for (int DId : (Ses.ContextDocsP ? GetParentDIdV(*Cpt) : GetCptDIdV(Cpt->CptId))) {
    Ses.ContextV.push_back({DId, GetCos(Ses.DocV[DId].SpV, CentV)});
  }
  std::stable_sort(Ses.ContextV.begin(), Ses.ContextV.end(), [](const std::pair<int, double>& a,
    const std::pair<int, double>& b) { return a.second > b.second; });
}
OG_EXPORT void RefreshDocLists() { RefreshContext(); }
OG_EXPORT void RefreshRefLists() {
  Ses.SimCptV.clear();
  if (!TreeCpt(Ses.SelCptId)) { return; }
  TSpV CentV = GetCentroid(GetCptDIdV(Ses.SelCptId));
  for (auto& Pr : Ses.CptH) {
    double Sim = 100 * GetCos(GetCentroid(GetCptDIdV(Pr.first)), CentV);
    if (Pr.first != Ses.SelCptId && Sim > 0) { Ses.SimCptV.push_back({Pr.first, Sim}); }
  }
  std::stable_sort(Ses.SimCptV.begin(), Ses.SimCptV.end(), [](const std::pair<int, double>& a,
    const std::pair<int, double>& b) { return a.second > b.second; });
}
OG_EXPORT void SelectCpt(int CptId) {
  if (TreeCpt(CptId) && CptId != Ses.SelCptId) { Ses.SelCptId = CptId; Ses.SugCptV.clear(); }
  RefreshContext(); RefreshRefLists();
}
OG_EXPORT int GetSelectedCptId() { return Ses.SelCptId; }
OG_EXPORT bool IsDocInCpt(int DId) { TCpt* Cpt = TreeCpt(Ses.SelCptId); return Cpt && Cpt->DIdSet.count(DId); }
OG_EXPORT bool IsDocInconsist(int DId) {
  if (!TreeCpt(Ses.SelCptId) || IsDocInCpt(DId)) { return false; }
  for (int CptId : GetSubTree(Ses.SelCptId)) { if (Ses.CptH[CptId].DIdSet.count(DId)) { return true; } }
  return false;
}
OG_EXPORT int GetContextDIds() { return (int)Ses.ContextV.size(); }
OG_EXPORT int GetContextDId(int DocN) { return Ses.ContextV.at(DocN).first; }
OG_EXPORT double GetContextDocSim(int DocN) { return Ses.ContextV.at(DocN).second; }
OG_EXPORT int GetSimCpts() { return (int)Ses.SimCptV.size(); }
OG_EXPORT int GetSimCptId(int SimCptN) { return Ses.SimCptV.at(SimCptN).first; }
OG_EXPORT double GetSimWgt(int SimCptN) { return Ses.SimCptV.at(SimCptN).second; }
OG_EXPORT void SetUnusedDocsP(int NewVal) { Ses.UnusedDocsP = NewVal != 0; }
OG_EXPORT bool GetUnusedDocsP() { return Ses.UnusedDocsP; }
OG_EXPORT void SetContextDocsP(int NewVal) { Ses.ContextDocsP = NewVal != 0; }
OG_EXPORT bool GetContextDocsP() { return Ses.ContextDocsP; }
OG_EXPORT void SetSuggestSize(int NewVal) { Ses.SuggestSize = NewVal; }
OG_EXPORT int GetSuggestSize() { return Ses.SuggestSize; }

// suggestions
static void AddSugCpt(const std::vector<int>& DIdV) {
  TCpt Cpt; Cpt.CptId = Ses.NextCptId++; Cpt.DIdSet.insert(DIdV.begin(), DIdV.end());
  Cpt.Nm = GetKeyWdStr(GetCentroid(DIdV), 3);
  Ses.SugCptV.push_back(Cpt);
}
// k-means on the document vectors by cosine, farthest-first start
static std::vector<std::vector<int> > GetKMeans(const std::vector<int>& DIdV, int K) {
  K = std::min(K, (int)DIdV.size());
  if (K < 1) { return std::vector<std::vector<int> >(); }
  std::vector<TSpV> CentV; std::vector<int> ClustV(DIdV.size(), -1);
  while ((int)CentV.size() < K) {
    int BestN = 0; double BestSim = 2;
    for (size_t DocN = 0; DocN < DIdV.size() && !CentV.empty(); DocN++) {
      double MxSim = -1; for (auto& Cent : CentV) { MxSim = std::max(MxSim, GetCos(Ses.DocV[DIdV[DocN]].SpV, Cent)); }
      if (MxSim < BestSim) { BestSim = MxSim; BestN = (int)DocN; }
    }
    CentV.push_back(Ses.DocV[DIdV[BestN]].SpV);
  }
  for (int IterN = 0; IterN < 20; IterN++) {
    bool ChangedP = false;
    for (size_t DocN = 0; DocN < DIdV.size(); DocN++) {
      int BestC = 0; double BestSim = -1;
      for (int C = 0; C < K; C++) { double Sim = GetCos(Ses.DocV[DIdV[DocN]].SpV, CentV[C]); if (Sim > BestSim) { BestSim = Sim; BestC = C; } }
      if (ClustV[DocN] != BestC) { ClustV[DocN] = BestC; ChangedP = true; }
    }
    if (!ChangedP) { break; }
    for (int C = 0; C < K; C++) {
      std::vector<int> CDIdV; for (size_t DocN = 0; DocN < DIdV.size(); DocN++) { if (ClustV[DocN] == C) { CDIdV.push_back(DIdV[DocN]); } }
      CentV[C] = GetCentroid(CDIdV);
    }
  }
  std::vector<std::vector<int> > GroupV(K);
  for (size_t DocN = 0; DocN < DIdV.size(); DocN++) { GroupV[ClustV[DocN]].push_back(DIdV[DocN]); }
  GroupV.erase(std::remove_if(GroupV.begin(), GroupV.end(), [](const std::vector<int>& G) { return G.empty(); }), GroupV.end());
  return GroupV;
}
OG_EXPORT void ClrSuggestCptV() { Ses.SugCptV.clear(); }
OG_EXPORT void SuggestCptV(int CptId, const char* AlgTypeCStr) {
  Ses.SugCptV.clear(); Ses.SugFatherCptId = CptId;
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt) { return; }
  std::vector<int> DIdV;
  for (int DId : Cpt->DIdSet) { if (!Ses.UnusedDocsP || IsUnusedP(*Cpt, DId)) { DIdV.push_back(DId); } }
  std::string AlgType = AlgTypeCStr;
  if (AlgType == "Category") {
    std::map<std::string, std::vector<int> > CatH;
    for (int DId : DIdV) { for (auto& Cat : Ses.DocV[DId].CatV) { CatH[Cat].push_back(DId); } }
    for (auto& Pr : CatH) { AddSugCpt(Pr.second); }
  } else if (AlgType == "k-Means") {
    for (auto& Group : GetKMeans(DIdV, Ses.SuggestSize)) { AddSugCpt(Group); }
  }
}
OG_EXPORT void SuggestCpt(int CptId, int DIdVId) { Ses.SugFatherCptId = CptId; AddSugCpt(GetIntV(DIdVId)); }
OG_EXPORT int GetSugCpts() { return (int)Ses.SugCptV.size(); }
OG_EXPORT int GetSugCptId(int SugCptN) { return Ses.SugCptV.at(SugCptN).CptId; }
OG_EXPORT char* GetSugCptNm(int SugCptN) { return NewCStr(Ses.SugCptV.at(SugCptN).Nm); }
OG_EXPORT void SetSugCptNm(int SugCptN, const char* NewCptNm) { Ses.SugCptV.at(SugCptN).Nm = NewCptNm; }
OG_EXPORT char* GetSugCptKeyWd(int SugCptN, int Words) { return GetCptKeyWd(Ses.SugCptV.at(SugCptN).CptId, Words); }
OG_EXPORT int GetSugCptDocs(int SugCptN) { return (int)Ses.SugCptV.at(SugCptN).DIdSet.size(); }
OG_EXPORT int GetSugCptDocsPrc(int SugCptN) {
  int FatherDocs = GetCptDocs(Ses.SugFatherCptId);
  return FatherDocs ? (int)lround(100.0 * GetSugCptDocs(SugCptN) / FatherDocs) : 0;
}

// tree edits
OG_EXPORT void AddConcepts(int FatherCptId, int CptIdVId) {
  if (!TreeCpt(FatherCptId)) { return; }
  for (int CptId : GetIntV(CptIdVId)) {
    auto It = std::find_if(Ses.SugCptV.begin(), Ses.SugCptV.end(), [&](const TCpt& Cpt) { return Cpt.CptId == CptId; });
    if (It == Ses.SugCptV.end()) { continue; }
    Ses.CptH[CptId] = *It; Ses.SugCptV.erase(It);
    Attach(CptId, FatherCptId); AddDocsUp(FatherCptId, Ses.CptH[CptId].DIdSet);
  }
}
static bool SameRltP(const TRlt& Rlt1, const TRlt& Rlt2) {
  return Rlt1.RltTypeN == Rlt2.RltTypeN && ((Rlt1.CptId1 == Rlt2.CptId1 && Rlt1.CptId2 == Rlt2.CptId2) ||
    (!Ses.RltTypeV[Rlt1.RltTypeN].DirectedP && Rlt1.CptId1 == Rlt2.CptId2 && Rlt1.CptId2 == Rlt2.CptId1));
}
static void AddNewRlt(const TRlt& Rlt) {
  if (Rlt.CptId1 == Rlt.CptId2) { return; }
  for (auto& OldRlt : Ses.RltV) { if (SameRltP(OldRlt, Rlt)) { return; } }
  Ses.RltV.push_back(Rlt);
}
static void DelCptRlts(int CptId) {
  Ses.RltV.erase(std::remove_if(Ses.RltV.begin(), Ses.RltV.end(), [&](const TRlt& Rlt) {
    return Rlt.CptId1 == CptId || Rlt.CptId2 == CptId; }), Ses.RltV.end());
}
OG_EXPORT void DeleteConcept(int CptId, int DoRedirect) {
  TCpt* Cpt = TreeCpt(CptId); if (!Cpt || CptId == 0) { return; }
  int ParentId = Cpt->ParentId; auto& SubV = Ses.CptH[ParentId].SubCptIdV;
  auto It = SubV.erase(std::find(SubV.begin(), SubV.end(), CptId));
  SubV.insert(It, Cpt->SubCptIdV.begin(), Cpt->SubCptIdV.end());
  for (int SubCptId : Cpt->SubCptIdV) { Ses.CptH[SubCptId].ParentId = ParentId; }
  std::vector<TRlt> NewRltV;
  for (auto& InRlt : Ses.RltV) {
    for (auto& OutRlt : Ses.RltV) {
      if (!DoRedirect || &InRlt == &OutRlt || InRlt.RltTypeN != OutRlt.RltTypeN) { continue; }
      if (Ses.RltTypeV[InRlt.RltTypeN].DirectedP) {
        if (InRlt.CptId2 == CptId && OutRlt.CptId1 == CptId) { NewRltV.push_back({InRlt.CptId1, OutRlt.CptId2, InRlt.RltTypeN}); }
      } else if ((InRlt.CptId1 == CptId || InRlt.CptId2 == CptId) && (OutRlt.CptId1 == CptId || OutRlt.CptId2 == CptId)) {
        NewRltV.push_back({InRlt.CptId1 + InRlt.CptId2 - CptId, OutRlt.CptId1 + OutRlt.CptId2 - CptId, InRlt.RltTypeN});
      }
    }
  }
  DelCptRlts(CptId);
  for (auto& Rlt : NewRltV) { AddNewRlt(Rlt); }
  Ses.CptH.erase(CptId);
  SelectCpt(Ses.SelCptId == CptId ? ParentId : Ses.SelCptId);
}
OG_EXPORT void BreakConcept(int OldCptId, int CptIdVId) {
  TCpt* Cpt = TreeCpt(OldCptId); if (!Cpt || OldCptId == 0) { return; }
  AddConcepts(Cpt->ParentId, CptIdVId);
  DeleteConcept(OldCptId, false);
}
OG_EXPORT void PruneConcepts(int FatherCptId, int CptIdVId) {
  if (!TreeCpt(FatherCptId)) { return; }
  std::set<int> KeepDIdSet;
  for (int CptId : GetIntV(CptIdVId)) { if (TCpt* Cpt = GetCpt(CptId)) { KeepDIdSet.insert(Cpt->DIdSet.begin(), Cpt->DIdSet.end()); } }
  for (int CptId : GetSubTree(FatherCptId)) { KeepOnly(Ses.CptH[CptId].DIdSet, KeepDIdSet); }
  for (auto& Sug : Ses.SugCptV) { KeepOnly(Sug.DIdSet, KeepDIdSet); }
  Ses.SugCptV.erase(std::remove_if(Ses.SugCptV.begin(), Ses.SugCptV.end(), [](const TCpt& Sug) { return Sug.DIdSet.empty(); }), Ses.SugCptV.end());
  RefreshContext();
}
OG_EXPORT void UniteConcepts(int CptId1, int CptId2) {
  if (!TreeCpt(CptId1) || !TreeCpt(CptId2) || CptId2 == 0 || IsInSubTreeP(CptId1, CptId2)) { return; }
  TCpt Cpt2 = Ses.CptH[CptId2];
  AddDocsUp(CptId1, Cpt2.DIdSet);
  Detach(CptId2);
  for (int SubCptId : Cpt2.SubCptIdV) { Attach(SubCptId, CptId1); }
  std::vector<TRlt> RltV = Ses.RltV; Ses.RltV.clear();
  for (auto& Rlt : RltV) {
    AddNewRlt({Rlt.CptId1 == CptId2 ? CptId1 : Rlt.CptId1, Rlt.CptId2 == CptId2 ? CptId1 : Rlt.CptId2, Rlt.RltTypeN});
  }
  Ses.CptH.erase(CptId2);
  SelectCpt(Ses.SelCptId == CptId2 ? CptId1 : Ses.SelCptId);
}
OG_EXPORT void CopyConcept(int CptId, int NewFatherCptId) {
  if (!TreeCpt(CptId) || !TreeCpt(NewFatherCptId)) { return; }
  std::map<int, int> NewIdH;
  for (int OldId : GetSubTree(CptId)) {
    TCpt& Old = Ses.CptH[OldId];
    NewIdH[OldId] = AddCpt(Old.Nm, OldId == CptId ? NewFatherCptId : NewIdH[Old.ParentId],
      std::vector<int>(Old.DIdSet.begin(), Old.DIdSet.end()));
  }
  AddDocsUp(NewFatherCptId, Ses.CptH[CptId].DIdSet);
}
// a move under the concept itself or its own descendant changes nothing
OG_EXPORT void MoveConcept(int CptId, int NewFatherCptId) {
  if (!TreeCpt(CptId) || !TreeCpt(NewFatherCptId) || CptId == 0 || IsInSubTreeP(NewFatherCptId, CptId)) { return; }
  Detach(CptId); Attach(CptId, NewFatherCptId);
  AddDocsUp(NewFatherCptId, Ses.CptH[CptId].DIdSet);
}
OG_EXPORT void AddEmptyConcept() {
  if (!TreeCpt(Ses.SelCptId)) { return; }
  SelectCpt(AddCpt("New concept", Ses.SelCptId, std::vector<int>()));
}

// relations (associative; is-a is the parent link)
static int GetRltTypeN(const std::string& Nm) {
  for (size_t TypeN = 0; TypeN < Ses.RltTypeV.size(); TypeN++) { if (Ses.RltTypeV[TypeN].Nm == Nm) { return (int)TypeN; } }
  return -1;
}
static TRlt GetRlt(int CptId1, int CptId2, int TypeN, bool OutDirection) {
  return (Ses.RltTypeV[TypeN].DirectedP && !OutDirection) ? TRlt{CptId2, CptId1, TypeN} : TRlt{CptId1, CptId2, TypeN};
}
OG_EXPORT void AddRlt(int CptId1, int CptId2, const char* RltTypeNm, int OutDirection) {
  if (!TreeCpt(CptId1) || !TreeCpt(CptId2)) { return; }
  if (GetRltTypeN(RltTypeNm) == -1) { Ses.RltTypeV.push_back({RltTypeNm, true}); }
  AddNewRlt(GetRlt(CptId1, CptId2, GetRltTypeN(RltTypeNm), OutDirection != 0));
}
OG_EXPORT void DelRlt(int CptId1, int CptId2, const char* RltTypeNm, int OutDirection) {
  int TypeN = GetRltTypeN(RltTypeNm); if (TypeN == -1) { return; }
  TRlt DelRlt = GetRlt(CptId1, CptId2, TypeN, OutDirection != 0);
  Ses.RltV.erase(std::remove_if(Ses.RltV.begin(), Ses.RltV.end(), [&](const TRlt& Rlt) { return SameRltP(Rlt, DelRlt); }), Ses.RltV.end());
}
OG_EXPORT char* GetSubCptRltNm() { return NewCStr(Ses.RltTypeV[0].Nm); }
OG_EXPORT int GetRltTypes() { return (int)Ses.RltTypeV.size(); }
OG_EXPORT char* GetRltTypeNm(int RltTypeN) { return NewCStr(Ses.RltTypeV.at(RltTypeN).Nm); }
OG_EXPORT bool IsRltDirected(const char* RltTypeNm) { int TypeN = GetRltTypeN(RltTypeNm); return TypeN != -1 && Ses.RltTypeV[TypeN].DirectedP; }
// relations of the selected concept: 0 in, 1 out, 2 undirected; (other concept, type)
static std::vector<TRlt> GetSelRltV(int Kind) {
  std::vector<TRlt> RltV; int CptId = Ses.SelCptId;
  for (auto& Rlt : Ses.RltV) {
    bool DirectedP = Ses.RltTypeV[Rlt.RltTypeN].DirectedP;
    if (Kind == 0 && DirectedP && Rlt.CptId2 == CptId) { RltV.push_back({Rlt.CptId1, CptId, Rlt.RltTypeN}); }
    if (Kind == 1 && DirectedP && Rlt.CptId1 == CptId) { RltV.push_back({Rlt.CptId2, CptId, Rlt.RltTypeN}); }
    if (Kind == 2 && !DirectedP && (Rlt.CptId1 == CptId || Rlt.CptId2 == CptId)) {
      RltV.push_back({Rlt.CptId1 + Rlt.CptId2 - CptId, CptId, Rlt.RltTypeN});
    }
  }
  return RltV;
}
OG_EXPORT int GetInRlts() { return (int)GetSelRltV(0).size(); }
OG_EXPORT int GetInRltCptId(int RltN) { return GetSelRltV(0).at(RltN).CptId1; }
OG_EXPORT char* GetInRltNm(int RltN) { return NewCStr(Ses.RltTypeV[GetSelRltV(0).at(RltN).RltTypeN].Nm); }
OG_EXPORT int GetOutRlts() { return (int)GetSelRltV(1).size(); }
OG_EXPORT int GetOutRltCptId(int RltN) { return GetSelRltV(1).at(RltN).CptId1; }
OG_EXPORT char* GetOutRltNm(int RltN) { return NewCStr(Ses.RltTypeV[GetSelRltV(1).at(RltN).RltTypeN].Nm); }
OG_EXPORT int GetUndirRlts() { return (int)GetSelRltV(2).size(); }
OG_EXPORT int GetUndirRltCptId(int RltN) { return GetSelRltV(2).at(RltN).CptId1; }
OG_EXPORT char* GetUndirRltNm(int RltN) { return NewCStr(Ses.RltTypeV[GetSelRltV(2).at(RltN).RltTypeN].Nm); }

// words and documents
OG_EXPORT int GetWords() { return (int)Ses.WordV.size(); }
OG_EXPORT char* GetWordStr(int WId) { return NewCStr(Ses.WordV.at(WId)); }
OG_EXPORT char* GetDocNm(int DId) { return NewCStr(Ses.DocV.at(DId).Nm); }
OG_EXPORT char* GetDocBody(int DId) { return NewCStr(Ses.DocV.at(DId).Body); }
OG_EXPORT char* GetDocVKeyWd(int DIdVId, int WordN) { return NewCStr(GetKeyWdStr(GetCentroid(GetIntV(DIdVId)), WordN)); }
OG_EXPORT int GetDocIntFltKdV(int DId) {
  int Id = GenIntFltKdV(); Ses.IntFltKdVH[Id] = Ses.DocV.at(DId).SpV;
  return Id;
}
