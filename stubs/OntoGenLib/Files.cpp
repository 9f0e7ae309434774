// Stand-in for the native OntoGenLib.dll: the ontology saved as RDF/XML (with its parser settings,
// and its collection in RdfFNm + ".bow") and loaded back, and exported as OWL, Prolog facts and CSV.
#include <fstream>
#include <sstream>
#include "OntoGen.h"

static std::string XmlEsc(const std::string& Str) {
  std::string Res;
  for (char Ch : Str) {
    switch (Ch) {
      case '&': Res += "&amp;"; break; case '<': Res += "&lt;"; break;
      case '>': Res += "&gt;"; break; case '"': Res += "&quot;"; break;
      default: Res += Ch;
    }
  }
  return Res;
}

static std::string XmlUnEsc(std::string Str) {
  const char* EntV[][2] = {{"&lt;", "<"}, {"&gt;", ">"}, {"&quot;", "\""}, {"&amp;", "&"}};
  for (auto& Ent : EntV) {
    for (size_t Pos = 0; (Pos = Str.find(Ent[0], Pos)) != std::string::npos; Pos++) { Str.replace(Pos, strlen(Ent[0]), Ent[1]); }
  }
  return Str;
}

// tree concepts, parents before children, children in their order
static std::vector<int> GetCptPreOrder() {
  std::vector<int> CptIdV, StackV = {0};
  while (!StackV.empty() && Ses.CptH.count(0)) {
    int CptId = StackV.back(); StackV.pop_back(); CptIdV.push_back(CptId);
    const std::vector<int>& SubV = Ses.CptH[CptId].SubCptIdV;
    StackV.insert(StackV.end(), SubV.rbegin(), SubV.rend());
  }
  return CptIdV;
}

static const char* RdfHead = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
  "<rdf:RDF xmlns:rdf=\"http://www.w3.org/1999/02/22-rdf-syntax-ns#\" xmlns:rdfs=\"http://www.w3.org/2000/01/rdf-schema#\"";

OG_EXPORT void SaveRdf(const char* RdfFNm, int DigLibP) {
  std::ofstream FOut(RdfFNm);
  FOut << RdfHead << " xmlns:og=\"urn:ontogen#\">\n";
  for (size_t RltTypeN = 0; RltTypeN < Ses.RltTypeV.size(); RltTypeN++) {
    FOut << " <og:RelationType rdf:ID=\"t" << RltTypeN << "\" og:directed=\"" << Ses.RltTypeV[RltTypeN].DirectedP
      << "\"><rdfs:label>" << XmlEsc(Ses.RltTypeV[RltTypeN].Nm) << "</rdfs:label></og:RelationType>\n";
  }
  std::string SwStr; for (const std::string& Sw : Ses.Parser.SwSet) { SwStr += (SwStr.empty() ? "" : " ") + Sw; }
  FOut << " <og:Parser og:stemmer=\"" << XmlEsc(Ses.Parser.StemmerType) << "\" og:maxNGramLen=\"" << Ses.Parser.MxNGramLen
    << "\" og:minNGramFq=\"" << Ses.Parser.MnNGramFq << "\"><og:stopWords>" << XmlEsc(SwStr) << "</og:stopWords></og:Parser>\n";
  for (int CptId : GetCptPreOrder()) {
    const TCpt& Cpt = Ses.CptH[CptId];
    FOut << " <og:Concept rdf:ID=\"c" << CptId << "\">\n  <rdfs:label>" << XmlEsc(Cpt.Nm) << "</rdfs:label>\n";
    if (Cpt.ParentId != -1) { FOut << "  <og:subConceptOf rdf:resource=\"#c" << Cpt.ParentId << "\"/>\n"; }
    FOut << "  <og:keywords>" << XmlEsc(GetKeyWdStr(GetCentroid(GetCptDIdV(CptId)), 10)) << "</og:keywords>\n";
    for (const TRlt& Rlt : Ses.RltV) {
      if (Rlt.CptId1 == CptId) { FOut << "  <og:relation og:type=\"#t" << Rlt.RltTypeN << "\" rdf:resource=\"#c" << Rlt.CptId2 << "\"/>\n"; }
    }
    for (int DId : DigLibP ? std::set<int>() : Cpt.DIdSet) {
      FOut << "  <og:document rdf:resource=\"#d" << DId << "\">" << XmlEsc(Ses.DocV[DId].Nm) << "</og:document>\n";
    }
    FOut << " </og:Concept>\n";
  }
  // digital library: each document with the concepts that hold it
  for (int DId = 0; DigLibP && DId < (int)Ses.DocV.size(); DId++) {
    FOut << " <og:Document rdf:ID=\"d" << DId << "\">\n  <rdfs:label>" << XmlEsc(Ses.DocV[DId].Nm) << "</rdfs:label>\n";
    for (int CptId : GetCptPreOrder()) {
      if (Ses.CptH[CptId].DIdSet.count(DId)) { FOut << "  <og:inConcept rdf:resource=\"#c" << CptId << "\"/>\n"; }
    }
    FOut << " </og:Document>\n";
  }
  FOut << "</rdf:RDF>\n";
  SaveBowFile(std::string(RdfFNm) + ".bow");
}

// the number after Key="# or Key=" (e.g. rdf:ID="c3" gives 3), else -1
static int GetAttrN(const std::string& Ln, const std::string& Key) {
  size_t Pos = Ln.find(Key + "=\""); if (Pos == std::string::npos) { return -1; }
  Pos += Key.size() + 2; while (Pos < Ln.size() && !isdigit((unsigned char)Ln[Pos])) { Pos++; }
  return atoi(Ln.c_str() + Pos);
}

static std::string GetElt(const std::string& Ln, const std::string& Tag, const std::string& EndTag) {
  size_t Beg = Ln.find(Tag) + Tag.size();
  return XmlUnEsc(Ln.substr(Beg, Ln.find(EndTag, Beg) - Beg));
}
static std::string GetLabel(const std::string& Ln) { return GetElt(Ln, "<rdfs:label>", "</rdfs:label>"); }

OG_EXPORT void LoadRdf(const char* RdfFNm, const char* BowFNm) {
  std::ifstream FIn(RdfFNm); if (!FIn) { return; }
  LoadBowFile(BowFNm); ClrOntology();
  Ses.RltTypeV.clear();
  std::string Ln; int CptId = -1, DId = -1;
  while (std::getline(FIn, Ln)) {
    if (Ln.find("<og:Parser ") != std::string::npos) {
      Ses.Parser.StemmerType = GetElt(Ln, "og:stemmer=\"", "\"");
      Ses.Parser.MxNGramLen = GetAttrN(Ln, "og:maxNGramLen"); Ses.Parser.MnNGramFq = GetAttrN(Ln, "og:minNGramFq");
      std::istringstream SwIn(GetElt(Ln, "<og:stopWords>", "</og:stopWords>")); std::string Sw;
      Ses.Parser.SwSet.clear(); while (SwIn >> Sw) { Ses.Parser.SwSet.insert(Sw); }
    } else if (Ln.find("<og:RelationType ") != std::string::npos) {
      Ses.RltTypeV.push_back({GetLabel(Ln), GetAttrN(Ln, "og:directed") == 1});
    } else if (Ln.find("<og:Concept ") != std::string::npos) {
      CptId = GetAttrN(Ln, "rdf:ID"); DId = -1;
      Ses.CptH[CptId].CptId = CptId; Ses.NextCptId = std::max(Ses.NextCptId, CptId + 1);
    } else if (Ln.find("<og:Document ") != std::string::npos) {
      DId = GetAttrN(Ln, "rdf:ID"); CptId = -1;
    } else if (Ln.find("<rdfs:label>") != std::string::npos && CptId != -1) {
      Ses.CptH[CptId].Nm = GetLabel(Ln);
    } else if (Ln.find("<og:subConceptOf ") != std::string::npos) {
      int ParentId = GetAttrN(Ln, "rdf:resource");
      Ses.CptH[CptId].ParentId = ParentId; Ses.CptH[ParentId].SubCptIdV.push_back(CptId);
    } else if (Ln.find("<og:relation ") != std::string::npos) {
      Ses.RltV.push_back({CptId, GetAttrN(Ln, "rdf:resource"), GetAttrN(Ln, "og:type")});
    } else if (Ln.find("<og:document ") != std::string::npos) {
      Ses.CptH[CptId].DIdSet.insert(GetAttrN(Ln, "rdf:resource"));
    } else if (Ln.find("<og:inConcept ") != std::string::npos) {
      Ses.CptH[GetAttrN(Ln, "rdf:resource")].DIdSet.insert(DId);
    }
  }
  SelectCpt(0);
}

OG_EXPORT void ExportOwl(const char* RdfFNm, int StoreDocsP, int StoreAbstractsP) {
  std::ofstream FOut(RdfFNm);
  FOut << RdfHead << " xmlns:owl=\"http://www.w3.org/2002/07/owl#\">\n <owl:Ontology rdf:about=\"\"/>\n";
  std::vector<int> CptIdV = GetCptPreOrder();
  for (int CptId : CptIdV) {
    const TCpt& Cpt = Ses.CptH[CptId];
    FOut << " <owl:Class rdf:ID=\"c" << CptId << "\">\n  <rdfs:label>" << XmlEsc(Cpt.Nm) << "</rdfs:label>\n";
    if (Cpt.ParentId != -1) { FOut << "  <rdfs:subClassOf rdf:resource=\"#c" << Cpt.ParentId << "\"/>\n"; }
    FOut << " </owl:Class>\n";
  }
  for (int DId = 0; StoreDocsP && DId < (int)Ses.DocV.size(); DId++) {
    FOut << " <owl:Thing rdf:ID=\"d" << DId << "\">\n  <rdfs:label>" << XmlEsc(Ses.DocV[DId].Nm) << "</rdfs:label>\n";
    for (int CptId : CptIdV) {
      if (Ses.CptH[CptId].DIdSet.count(DId)) { FOut << "  <rdf:type rdf:resource=\"#c" << CptId << "\"/>\n"; }
    }
    if (StoreAbstractsP) { FOut << "  <rdfs:comment>" << XmlEsc(Ses.DocV[DId].Body) << "</rdfs:comment>\n"; }
    FOut << " </owl:Thing>\n";
  }
  FOut << "</rdf:RDF>\n";
}

static std::string PlQuote(const std::string& Str) {
  std::string Res = "'";
  for (char Ch : Str) { Res += (Ch == '\'' ? "''" : Ch == '\\' ? "\\\\" : Ch == '\n' ? " " : std::string(1, Ch)); }
  return Res + "'";
}

OG_EXPORT void ExportProlog(const char* RdfFNm) {
  std::ofstream FOut(RdfFNm);
  std::vector<int> CptIdV = GetCptPreOrder();
  for (int CptId : CptIdV) { FOut << "concept(" << CptId << "," << PlQuote(Ses.CptH[CptId].Nm) << ").\n"; }
  for (int CptId : CptIdV) {
    if (Ses.CptH[CptId].ParentId != -1) { FOut << "subconcept(" << CptId << "," << Ses.CptH[CptId].ParentId << ").\n"; }
  }
  for (const TRlt& Rlt : Ses.RltV) {
    FOut << "relation(" << PlQuote(Ses.RltTypeV[Rlt.RltTypeN].Nm) << "," << Rlt.CptId1 << "," << Rlt.CptId2 << ").\n";
  }
  for (int CptId : CptIdV) {
    for (int DId : Ses.CptH[CptId].DIdSet) { FOut << "document(" << DId << "," << PlQuote(Ses.DocV[DId].Nm) << "," << CptId << ").\n"; }
  }
}

static std::string CsvQuote(const std::string& Str, const std::string& Sep) {
  if (Str.find_first_of(Sep + "\"\r\n") == std::string::npos) { return Str; }
  std::string Res = "\"";
  for (char Ch : Str) { Res += (Ch == '"' ? "\"\"" : std::string(1, Ch)); }
  return Res + "\"";
}

OG_EXPORT void ExportCsv(const char* CsvFNm, const char* TypeStr, const char* SepStr) {
  std::ofstream FOut(CsvFNm); std::string Sep = SepStr, Type = TypeStr;
  std::vector<int> CptIdV = GetCptPreOrder();
  if (Type == "matrix") {
    FOut << "Document";
    for (int CptId : CptIdV) { FOut << Sep << CsvQuote(Ses.CptH[CptId].Nm, Sep); }
    FOut << "\n";
    for (int DId = 0; DId < (int)Ses.DocV.size(); DId++) {
      FOut << CsvQuote(Ses.DocV[DId].Nm, Sep);
      for (int CptId : CptIdV) { FOut << Sep << Ses.CptH[CptId].DIdSet.count(DId); }
      FOut << "\n";
    }
  } else if (Type == "taxonomy") {
    for (int CptId : CptIdV) {
      int ParentId = Ses.CptH[CptId].ParentId; if (ParentId == -1) { continue; }
      FOut << CsvQuote(Ses.CptH[CptId].Nm, Sep) << Sep << CsvQuote(Ses.CptH[ParentId].Nm, Sep) << "\n";
    }
  }
}
