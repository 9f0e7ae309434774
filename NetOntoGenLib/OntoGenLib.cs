using System;
using System.Runtime.InteropServices;

namespace NetOntoGenLib
{
    /// <summary>
    /// Static facade over OntoGenLib.dll. The ontology, the document collection and every vector
    /// live inside the native library, and this class only passes integer ids across. Each Gen* or
    /// Get*V call that returns a vector id hands back a native object that stays alive until the
    /// matching Del* call.
    /// </summary>
    public class OntoGenLib
    {
        // delete a string (malloc'ed through GetStrVVal) 
        private class HOntoGenLib
        {
            /// <summary>
            /// Releases a string buffer the native side allocated for a string getter. Each managed
            /// string getter below calls this exactly once, after the text has been copied. Passing
            /// the same pointer twice, or a pointer that did not come from this library, is outside
            /// what the native side is given to handle.
            /// </summary>
            [DllImport("OntoGenLib.dll")] public static extern void DelCStr(IntPtr CStr);

            // IntV - VECTOR of ints
            [DllImport("OntoGenLib.dll")]
            public static extern int GenIntV();
            [DllImport("OntoGenLib.dll")]
            public static extern void DelIntV(int IntVId);
            /// <summary>
            /// Reads the current length, so valid element indexes for GetIntVVal run from 0 to this
            /// value minus one.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int GetIntVLen(int IntVId);
            /// <summary>
            /// The int result is whatever the native append reports. The vector is changed in
            /// place, so the handle stays the same.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int AddIntVVal(int IntVId, int Val);
            /// <summary>
            /// ValN is a position in the vector, from 0 to GetIntVLen minus one, not a stored
            /// value.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int GetIntVVal(int IntVId, int ValN);
            // StrV - VECTOR of strings
            [DllImport("OntoGenLib.dll")]
            public static extern int GenStrV();
            /// <summary>
            /// Every StrV handle handed out by the library, including the stop-word and stemmer
            /// type lists, ends up released here.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern void DelStrV(int StrVId);
            [DllImport("OntoGenLib.dll")]
            public static extern int GetStrVLen(int StrVId);
            /// <summary>
            /// The managed string is marshalled as an ANSI char pointer, the default CharSet for
            /// DllImport. Characters outside the system code page are not passed through unchanged.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int AddStrVVal(int StrVId, string Val);
            /// <summary>
            /// Returns a freshly allocated C string that must go back through DelCStr. The public
            /// GetStrVVal wrapper does that, so callers should use it rather than this entry point.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern IntPtr GetStrVVal(int StrVId, int ValN);
            // FltStrPrV - VECTOR of PAIRS <float,string>
            [DllImport("OntoGenLib.dll")]
            public static extern int GenFSPrV();
            /// <summary>
            /// Releases an FSPrV handle. Vectors returned by GetTopValFSPrV are FSPrV handles as
            /// well.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern void DelFSPrV(int FSPrVId);
            [DllImport("OntoGenLib.dll")]
            public static extern int GetFSPrVLen(int FSPrVId);
            /// <summary>
            /// The weight crosses as a C double even though the vector is described as holding
            /// floats. The native side may narrow it when storing.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int AddFSPrVVal(int FSPrVId, double Flt, string Str);
            [DllImport("OntoGenLib.dll")]
            public static extern double GetFSPrV_FltVal(int FSPrVId, int ValN);
            /// <summary>
            /// Same ownership rule as GetStrVVal: the pointer must be copied and then freed with
            /// DelCStr.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern IntPtr GetFSPrV_StrVal(int FSPrVId, int ValN);
            [DllImport("OntoGenLib.dll")]
            public static extern /*FSPrVId*/ int GetTopValFSPrV(int FSPrVId, double WgtPrc, int MxVals, bool UseNegWgt);
            // IntFltKdV - VECTOR of PAIRS <int,float>
            [DllImport("OntoGenLib.dll")]
            public static extern int GenIntFltKdV();
            /// <summary>
            /// Releases an IntFltKdV handle, including the ones GetDocIntFltKdV hands out.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern void DelIntFltKdV(int IntFltKdVId);
            /// <summary>
            /// Bounds the ValN argument of both per-element getters: from 0 to this length minus
            /// one.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int GetIntFltKdVLen(int IntFltKdVId);
            [DllImport("OntoGenLib.dll")]
            public static extern int AddIntFltKdVVal(int IntFltKdVId, int Int, double Flt);
            /// <summary>
            /// The int and the float of one pair are fetched by separate calls with the same ValN,
            /// so both must use the same index.
            /// </summary>
            [DllImport("OntoGenLib.dll")]
            public static extern int GetIntFltKdV_IntVal(int IntFltKdVId, int ValN);
            [DllImport("OntoGenLib.dll")]
            public static extern double GetIntFltKdV_FltVal(int IntFltKdVId, int ValN);

            // LOAD A BOW DOCUMENT COLLECTION - AT THE BEGINING OF THE SESSION
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean LoadBow(string BowFNm);
			// ADD A NM-LINE-DOC FILE TO THE EXISTING BOW DOCUMENT COLLECTION
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
            public static extern Boolean LoadNmLineDoc(string NmLineDocFNm, Boolean NamedP, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq);
            // ADD HTML FILES FROM THE GIVEN FOLDER TO THE EXISTING BOW DOCUMENT COLLECTION
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
            public static extern Boolean LoadHtmlPath(string HtmlPath, Boolean Recursive, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq);
            // PREPROCESSING (CLUSTERING) THE INPUT DOCUMENTS INTO THE INITIAL ONTOLOGY
            [DllImport("OntoGenLib.dll")]
			public static extern void PrepareOntology(Boolean LearnSvmWgtP);

            // LOAD BOW WITH BOW SPACE
            [DllImport("OntoGenLib.dll")]
            public static extern void LoadBowWithBoww(string BowFNm, string BowwFNm);

            // LOAD ONTOLOGY - RDF-FILE
            [DllImport("OntoGenLib.dll")]
			public static extern void LoadRdf(string RdfFNm, string BowFNm);
			// SAVE ONTOLOGY AS RDF-FILE - TAGGED-DOCUMENTS - XML DOCUMENT-BASED FORMAT APPROPRIATE FOR A DIGITAL LIBRARY
			[DllImport("OntoGenLib.dll")]
			public static extern void SaveRdf(string RdfFNm, Boolean DigLibP);
			// SAVE ONTOLOGY AS PROLOG-TEXT-FILE
			[DllImport("OntoGenLib.dll")]
			public static extern void ExportProlog(string RdfFNm);
            // EXPORT ONTOLOGY AS OWL
			[DllImport("OntoGenLib.dll")]
			public static extern void ExportOwl(string RdfFNm, Boolean StoreDocsP, Boolean StoreAbstractsP);
			// EXPORT TEXT-WORD-DOCUMENT-CONCEPT-TERMINOLOGY-DATA TO A FILE
			[DllImport("OntoGenLib.dll")]
			public static extern void ExportCsv(string CsvFNm, string TypeStr, string SepStr);

            // STOP-WORD-SET
            // GET A STRING-VECTOR OF STOP-WORD-SET TYPES JUST LIKE { "Standard", "Empty" },
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSwSetTypeNmStrV();
            // GET A STRING-VECTOR OF DESCRIPTIONS OF STOP-WORD-SET TYPES JUST LIKE { "Standard stop-word-list", "Empty stop-word-list" },
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSwSetTypeDNmStrV();
            // GET A STRING-VECTOR OF STEMMER TYPES JUST LIKE { "Porter", "None" },
			[DllImport("OntoGenLib.dll")]
			public static extern int GetStemmerTypeNmStrV();
            // GET A STRING-VECTOR OF DESCRIPTIONS OF STEMMER TYPES JUST LIKE STOP-WORD-SET TYPES,
			[DllImport("OntoGenLib.dll")]
			public static extern int GetStemmerTypeDNmStrV();
            // CREATE STOP-WORD-SET OF THE GIVEN STOP-WORD-SET TYPE, I.E. A SET OF WORDS
            [DllImport("OntoGenLib.dll")]
			public static extern int GenSwSet(string SwSetType);
			// ADD STOP-WORD TO THE EXISTING STOP-WORD-SET
			[DllImport("OntoGenLib.dll")]
			public static extern void AddSwSetWord(int SwSetId, string WordCStr);

            // CONCEPT

			// GET A COLLECTION OF CONCEPT IDS 
            [DllImport("OntoGenLib.dll")]
			public static extern int GetCptIds();
			// GET A CONCEPT ID OF THE GIVEN CONCEPT  NUMBER
            [DllImport("OntoGenLib.dll")]
			public static extern int GetCptId(int CptIdN);
			// GET AN INTEGER-VECTOR OF THE CONCEPT IDS OF THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern int GetSubCptIdV(int CptId);
			// GET THE GIVEN CONCEPT'S NAME
            [DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetCptNm(int CptId);
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
			// GET KEY WORDS FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetCptKeyWd(int CptId, int Words);
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
            // GET KEY WORDS FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetCptMedoid(int CptId, int Words);
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
            // GET SVM KEY WORDS FOR THE GIVEN CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetCptSvmKeyWd(int CptId, int Words);
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
            // GET COMPACTNESS WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern double GetCptCompactness(int CptId);
			// GET CLARITY WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern double GetCptClarity(int CptId);
            // TRAIN BINARY SVM-LIGHT-CLASSIFIER ON THE TWO COMPLEMENTARY CLASSES FOR THE GIVEN CONCEPT   
			[DllImport("OntoGenLib.dll")]
			public static extern void CalcCptMd(int CptId, double SvmC, double SvmJ, int SvmTime);
            // CLONES DOCUMENT IF IT ALREADY BELONGS TO SOME CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern int CfyDId(int DId);
			// ADD DOCUMENT TO THE CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void AddDIdToCptV(int DId, int CptIdVId, Boolean UpdateCentroidP);
			// RESET ALL CONCEPTS KEY WORDS
			[DllImport("OntoGenLib.dll")]
			public static extern void ResetAllCptKeyWd();
            // NUMBER OF DOCUMENTS OF THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern int GetCptDocs(int CptId);
			// NUMBER OF UNUSED DOCUMENTS OF THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern int GetCptUnusedDocs(int CptId);

			// RETURN SELECTED CONCEPT ID
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSelectedCptId();
			// IS DOCUMENT IS MEMBER OF ANY CONCEPT
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean IsDocInCpt(int DId);
			// IS DOCUMENT INCONSISTENT IN SPITE OF IT IS MEMBER OF SOME CONCEPT 
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean IsDocInconsist(int DId);

			// RETURN NUMBER OF DOCUMENTS OF THE CONCEPT HAVING MOST SIMILAR DOCUMENTS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetContextDIds();
			// RETURN ITS ID
			[DllImport("OntoGenLib.dll")]
			public static extern int GetContextDId(int DocN);
			// RETURN SIMILARITY
			[DllImport("OntoGenLib.dll")]
			public static extern double GetContextDocSim(int DocN);

            // SET THE GIVEN CONCEPT'S NAME
            [DllImport("OntoGenLib.dll")]
			public static extern void SetCptNm(int CptId, string NewCptNm);
			// ASSIGN THE GIVEN DOCUMENTS TO THE GIVEN CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern void SetCptDIdV(int CptId, int CptDIdVId, Boolean PropagateP);
			// REMOVE THE GIVEN DOCUMENT FROM THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void DelDIdFromCpt(int CptId, int DId);
            // CALCULATE AND SET KEY-WORDS OF THE GIVEN CONCEPT (USING THE BINARY SVM-LIGHT-CLASSIFIER)
			[DllImport("OntoGenLib.dll")]
			public static extern void CalcCptSvmKeyWd(int CptId);
			// CALCULATE AND SET COMPACTNESS WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void CalcCptCompactness(int CptId);
			// CALCULATE AND SET CLARITY WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void CalcCptClarity(int CptId);

            // SUGGEST SUB-CONCEPTS' MEDOIDS TO THE GIVEN CONCEPT USING THE GIVEN SUGGESTION ALGORITHM TYPE
            [DllImport("OntoGenLib.dll")]
			public static extern void SuggestCptV(int CptId, string AlgTypeCStr);
			// 0.8.2   SUGGEST SUB-CONCEPT WITH DOCUMENTS TO THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void SuggestCpt(int CptId, int DIdVId);
            // CLEAR ALL SUGGESTED CONCEPTS
			[DllImport("OntoGenLib.dll")]
			public static extern void ClrSuggestCptV();
			// NUMBER OF SUGGESTED CONCEPTS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSugCpts();
			// GET SUGGESTED CONCEPT ID OF THE GIVEN NUMBER 
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSugCptId(int SugCptN);
			// GET THE GIVEN SUGGESTED CONCEPT'S NAME
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetSugCptNm(int SugCptN);
			// SET THE GIVEN SUGGESTED CONCEPT'S NAME
			[DllImport("OntoGenLib.dll")]
			public static extern void SetSugCptNm(int SugCptN, string NewCptNm);
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
			// GET KEY WORDS FOR THE GIVEN SUGGESTED CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetSugCptKeyWd(int SugCptN, int Words);
			// 0.8.2    GET SUGGESTED CONCEPT SIZE
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSugCptDocs(int SugCptN);
			// GET THE GIVEN SUGGESTED CONCEPT'S SIZE IN PERCENTAGE
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSugCptDocsPrc(int SugCptN);

			// SELECT THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void SelectCpt(int CptId);
			// ADD SUGGESTED CONCEPTS FROM 'Cpt0Id.SugCpts' TO THE GIVEN CONCEPT AND ADD DOCUMENTS AS WELL
			[DllImport("OntoGenLib.dll")]
			public static extern void AddConcepts(int FatherCptId, int CptIdVId);
			// BREAK THE OLD CONCEPT ON THE NEW CONCEPTS
			[DllImport("OntoGenLib.dll")]
			public static extern void BreakConcept(int OldCptId, int CptIdVId);
			// PRUNE SUB-CONCEPTS BY THE GIVEN ONES
			[DllImport("OntoGenLib.dll")]
			public static extern void PruneConcepts(int FatherCptId, int CptIdVId);
			// DELETE THE GIVEN CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern void DeleteConcept(int CptId, Boolean DoRedirect);
			// UNITE THE GIVEN CONCEPTS TO ONE
			[DllImport("OntoGenLib.dll")]
			public static extern void UniteConcepts(int CptId1, int CptId2);
			// COPY THE GIVEN CONCEPT TO THE NEW FATHER
			[DllImport("OntoGenLib.dll")]
			public static extern void CopyConcept(int CptId, int NewFatherCptId);
			// MOVE THE GIVEN CONCEPT TO THE NEW FATHER
			[DllImport("OntoGenLib.dll")]
			public static extern void MoveConcept(int CptId, int NewFatherCptId);
			// RENAME THE GIVEN CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern void RenameConcept(int CptId, string NewCptNm);
			// ADD NEW EMPTY CONCEPT
			[DllImport("OntoGenLib.dll")]
			public static extern void AddEmptyConcept();

            // RETURN NUMBER OF DETECTED SIMILAR CONCEPTS
            [DllImport("OntoGenLib.dll")]
			public static extern int GetSimCpts();
			// RETURN SIMILAR CONCEPT ID OF THE GIVEN NUMBER 
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSimCptId(int SimCptN);
			// RETURN WEIGHT (% SIMILARITY) OF THE GIVEN DETECTED SIMILAR CONCEPT ID OF THE GIVEN NUMBER 
			[DllImport("OntoGenLib.dll")]
			public static extern double GetSimWgt(int SimCptN);

            // ADD NEW ASSOCIATIVE-RELATION BETWEEN TWO CONCEPTS TAGGED BY THE NEW RELATION-TYPE NAME
			[DllImport("OntoGenLib.dll")]
			public static extern void AddRlt(int _CptId1, int _CptId2, string RltTypeNm, Boolean OutDirection);
			// DELETE ASSOCIATIVE-RELATION BETWEEN TWO CONCEPTS TAGGED BY THE RELATION-TYPE NAME
			[DllImport("OntoGenLib.dll")]
			public static extern void DelRlt(int _CptId1, int _CptId2, string RltTypeNm, Boolean OutDirection);
			// RETURN RELATION-TYPE NAME OF IS-A (PARENT-CHILD) RELATION
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetSubCptRltNm();
			// RETURN NUMBER OF RELATION-TYPES CREATED IN THE ONTOLOGY
			[DllImport("OntoGenLib.dll")]
			public static extern int GetRltTypes();
            // RETURN RELATION-TYPE NAME OF THE GIVEN NUMBER 
            [DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetRltTypeNm(int RltTypeN);
			// IS THE RELATION-TYPE DIRECTED
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean IsRltDirected(string RltTypeNm);
			// RETURN NUMBER OF INPUT RELATIONS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetInRlts();
			// RETURN CONCEPT ID OF THE INPUT RELATION ORDINAL NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern int GetInRltCptId(int RltN);
			// RETURN RELATION-TYPE NAME OF NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetInRltNm(int RltN);
			// RETURN NUMBER OF OUTPUT RELATIONS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetOutRlts();
			// RETURN CONCEPT ID OF THE OUTPUT RELATION ORDINAL NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern int GetOutRltCptId(int RltN);
			// RETURN RELATION-TYPE NAME OF NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetOutRltNm(int RltN);
			// RETURN NUMBER OF INPUT UNDIRECTED RELATIONS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetUndirRlts();
			// RETURN CONCEPT ID OF THE INPUT RELATION ORDINAL NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern int GetUndirRltCptId(int RltN);
			// RETURN RELATION-TYPE NAME OF NUMBER
			[DllImport("OntoGenLib.dll")]
            public static extern IntPtr GetUndirRltNm(int RltN);

            // RETURN NUMBER OF WORDS IN VOCABULARY
            [DllImport("OntoGenLib.dll")]
 			public static extern int GetWords();
			 // RETURN WORD-STR OF THE GIVEN WORD ID - WordId GOES THROUGH ALL WORDS 0..Len-1
  			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetWordStr(int WId);
			// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
			// RETURN DOCUMENT NAME OF THE GIVEN DOCUMENT WId
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetDocNm(int DId);
			// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
			// RETURN DOCUMENT ORIGINAL BODY (OR HTML) OF THE GIVEN DOCUMENT Id
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetDocBody(int DId);
			// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
			// RETURN DOCUMENT'S BAG-OF-WORD KEY-WORDS OF THE GIVEN DOCUMENT-VECTOR ID AND THE GIVEN NUMBER OF KEY-WORDS
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetDocVKeyWd(int DIdVId, int WordN);
			// RETURN INT-FLT-KD-V OF THE GIVEN DOCUMENT ID (IN THE GIVEN VECTOR SPACE)
			[DllImport("OntoGenLib.dll")]
			public static extern Int32 GetDocIntFltKdV(int DId);

            // IN-LINE ADD WHEN CALL DocV is SORTED (i.e. the unused document collection)
            // LOAD AND ADD FILE HTML DOCS
            [DllImport("OntoGenLib.dll")]
			public static extern int IncludeHtmlPath(string FolderPath, Boolean RecursiveP);
			// LOAD AND ADD NMDOC DOCS INTO UNUSED DOCS 
      [DllImport("OntoGenLib.dll")]
			public static extern int IncludeNmLineDoc(string LnDocFNm);

            // REFRESH DOCUMENT IN THE REFERENCE LISTBOX 
            [DllImport("OntoGenLib.dll")]
			public static extern void RefreshRefLists();
			// REFRESH DOCUMENTS IN THE REMAINED-UNUSED-DOCUMENTS LISTBOX 
			[DllImport("OntoGenLib.dll")]
			public static extern void RefreshDocLists();

            // SET UNUSED-DOCUMENTS-VISIBLE-FLAG
            [DllImport("OntoGenLib.dll")]
			public static extern void SetUnusedDocsP(Boolean NewVal);
			// GET UNUSED-DOCUMENTS-VISIBLE-FLAG
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean GetUnusedDocsP();
			// SET USE-CONTEXT-DOCUMENTS-FLAG
			[DllImport("OntoGenLib.dll")]
			public static extern void SetContextDocsP(Boolean NewVal);
			// GET USE-CONTEXT-DOCUMENTS-FLAG
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean GetContextDocsP();
			// SET SUGG-SUB-CPTS-SIZE DIALOG - 0.8.2
			[DllImport("OntoGenLib.dll")]
			public static extern void SetSuggestSize(int NewVal);
			// GET SUGG-SUB-CPTS-SIZE
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSuggestSize();

            // ONTOGRAPH
            // GRAPH-BEGIN
            [DllImport("OntoGenLib.dll")]
            public static extern void GksBeginPaint(Int64 Hdc, Int64 Handle);
            // GRAPH-END
            [DllImport("OntoGenLib.dll")]
            public static extern void GksEndPaint();
            // GRAPH-PREPARE
            [DllImport("OntoGenLib.dll")]
            public static extern void PrepareGraph();
            // GRAPH-PLACE
            [DllImport("OntoGenLib.dll")]
            public static extern void PlaceGraph();
            // GRAPH-DRAW
            [DllImport("OntoGenLib.dll")]
            public static extern void DrawGraph(int FontSize, int RltFontSize);
            // GET-CLOSEST-VERTEX
            [DllImport("OntoGenLib.dll")]
            public static extern /*CptId*/ int GetVrtxId(int X, int Y);

            // ACTIVE-LEARNING

            // START 
            [DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean ALStart(int CptId, string QueryStr, int MnDocs, double SvmC, double SvmJ);
			// GENERATE(SELECT)-NEXT-QUERY
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean ALGenQuery();
			// GET-QUERY-DOCUMENT-ID
			[DllImport("OntoGenLib.dll")]
			public static extern Int32 ALGetQueryDId();
			// MARK-QUERY-DOCUMENT  (SPECIFIC-ROUND VALIDATION)
			[DllImport("OntoGenLib.dll")]
			public static extern void ALMarkQueryDId(Boolean PositiveP);
			// TEST-IF-RETRIEVAL-MODE (WITHIN THE MCC) -- else LEARNING-MODE
			[DllImport("OntoGenLib.dll")]
			[return: MarshalAs(UnmanagedType.I1)]
			public static extern Boolean ALInfoRetMode();
            // GET BINARY SVM-LIGHT-CLASSIFIER KEY-WORDS
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr ALKeyWdStr();
			// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
			// GET NUM OF POSITIVE INFORMATIVE DOCUMENT IN THE NEW BINARY SVM-LIGHT-CLASSIFIER
			[DllImport("OntoGenLib.dll")]
			public static extern Int32 ALPosDocN();
			// FINISH
			[DllImport("OntoGenLib.dll")]
			public static extern void ALFinish();
			// CLEAR ACTIVE-LEARNING 
			[DllImport("OntoGenLib.dll")]
			public static extern void ALClr();

            // ONTO-CFIER

            // LOAD AND ADD NEW LW-ONTOLOGY CLASSIFIER, I.E. ONTO-CFIER
			[DllImport("OntoGenLib.dll")]
			public static extern void LoadLwOntoCfier(string LwOntoCfierFNm);
			// GET NUMBER OF LW-ONTOLOGIES
			[DllImport("OntoGenLib.dll")]
			public static extern int GetLwOntoCfiers();
			// GET NAME OF LW-ONTOLOGY OF THE GIVEN NUMBER 
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetLwOntoCfierNm(int LwOntoCfierN);
			// GET NUMBER  OF TERMS IN LW-ONTOLOGY OF THE GIVEN NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern int GetLwOntoCfierTerms(int LwOntoCfierN);

            // SUGGESTION

            // GENERATE AND PRESORT CONCEPT NAME SUGGESTIONS USING NOUN-PHRASE(S) AND LW-ONTOLOGY MODELS FROM THE DOCUMENTS OF THE GIVEN CONCEPT
            [DllImport("OntoGenLib.dll")]
			public static extern void GenSuggestNm(int CptId, int MxSuggests);
			// GET NUMBER OF CONCEPT NAME SUGGESTIONS
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSuggestCptNms();
			// GET CONCEPT NAME OF THE GIVEN NUMBER   
			[DllImport("OntoGenLib.dll")]
			public static extern IntPtr GetSuggestCptNm(int SuggestCptNmN);
			// GET SUPPORT WEIGHT (FRACTION 0..1) OF THE SUGGEST CONCEPT NAME OF THE GIVEN NUMBER
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSuggestCptNmSupp(int SuggestCptNmN);
			// GET VOCABULARY ID OF THE SUGGESTED CONCEPT NAME OF THE GIVEN NUMBER 
			[DllImport("OntoGenLib.dll")]
			public static extern int GetSuggestCptNmVocN(int SuggestCptNmN);
		}

        /// <summary>
        /// Thin pass-through. The returned handle belongs to the caller until DelIntV.
        /// </summary>
        public static int GenIntV()
        {
            return HOntoGenLib.GenIntV();
        }
        public static void DelIntV(int IntVId)
        {
            HOntoGenLib.DelIntV(IntVId);
        }
        public static int GetIntVLen(int IntVId)
        {
            return HOntoGenLib.GetIntVLen(IntVId);
        }
        public static int AddIntVVal(int IntVId, int Val)
        {
            return HOntoGenLib.AddIntVVal(IntVId, Val);
        }
        public static int GetIntVVal(int IntVId, int ValN)
        {
            return HOntoGenLib.GetIntVVal(IntVId, ValN);
        }
        // StrV - VECTOR of strings
        public static int GenStrV()
        {
            return HOntoGenLib.GenStrV();
        }
        public static void DelStrV(int StrVId)
        {
            HOntoGenLib.DelStrV(StrVId);
        }
        public static int GetStrVLen(int StrVId)
        {
            return HOntoGenLib.GetStrVLen(StrVId);
        }
        public static int AddStrVVal(int StrVId, string Val)
        {
            return HOntoGenLib.AddStrVVal(StrVId, Val);
        }
        /// <summary>
        /// String getter pattern used throughout this class: take the native pointer, copy it into
        /// a managed string, then free the native buffer.
        /// </summary>
        public static string GetStrVVal(int StrVId, int ValN)
        {
            // Pointer owned by this method from here on. The only reference to the buffer is
            // local, so it must be freed before returning.
            IntPtr s = HOntoGenLib.GetStrVVal(StrVId, ValN);
            // The copy has to come before DelCStr, because reading after the free would touch
            // released memory. PtrToStringAnsi returns null for a zero pointer, so callers may get
            // null back.
            string st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
            // Freed right after copying. Dropping this call leaks one native allocation per
            // lookup.
            HOntoGenLib.DelCStr(s);
            return st;
        }
        // FltStrPrV - VECTOR of PAIRS <float,string>
        public static int GenFSPrV()
        {
            return HOntoGenLib.GenFSPrV();
        }
        public static void DelFSPrV(int FSPrVId)
        {
            HOntoGenLib.DelFSPrV(FSPrVId);
        }
        public static int GetFSPrVLen(int FSPrVId)
        {
            return HOntoGenLib.GetFSPrVLen(FSPrVId);
        }
        public static int AddFSPrVVal(int FSPrVId, Double Flt, String Str)
        {
            return HOntoGenLib.AddFSPrVVal(FSPrVId, Flt, Str);
        }
        public static Double GetFSPrV_FltVal(int FSPrVId, int ValN)
        {
            return HOntoGenLib.GetFSPrV_FltVal(FSPrVId, ValN);
        }
        /// <summary>
        /// Same copy-then-free sequence as GetStrVVal, for the string half of a pair.
        /// </summary>
        public static String GetFSPrV_StrVal(int FSPrVId, int ValN)
        {
            IntPtr s = HOntoGenLib.GetFSPrV_StrVal(FSPrVId, ValN);
            String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
            HOntoGenLib.DelCStr(s);
            return st;
        }
        /// <summary>
        /// The result is a separate FSPrV id that the caller releases with DelFSPrV when done with
        /// it.
        /// </summary>
        public static /*FSPrVId*/ int GetTopValFSPrV(int FSPrVId, Double WgtPrc, int MxVals, bool UseNegWgt)
        {
            return HOntoGenLib.GetTopValFSPrV(FSPrVId, WgtPrc, MxVals, UseNegWgt);
        }
        // IntFltKdV - VECTOR of PAIRS <int,float>
        public static int GenIntFltKdV()
        {
            return HOntoGenLib.GenIntFltKdV();
        }
        public static void DelIntFltKdV(int IntFltKdVId)
        {
            HOntoGenLib.DelIntFltKdV(IntFltKdVId);
        }
        public static int GetIntFltKdVLen(int IntFltKdVId)
        {
            return HOntoGenLib.GetIntFltKdVLen(IntFltKdVId);
        }
        public static int AddIntFltKdVVal(int IntFltKdVId, int Int, double Flt)
        {
            return HOntoGenLib.AddIntFltKdVVal(IntFltKdVId, Int, Flt);
        }
        public static int GetIntFltKdV_IntVal(int IntFltKdVId, int ValN)
        {
            return HOntoGenLib.GetIntFltKdV_IntVal(IntFltKdVId, ValN);
        }
        public static double GetIntFltKdV_FltVal(int IntFltKdVId, int ValN)
        {
            return HOntoGenLib.GetIntFltKdV_FltVal(IntFltKdVId, ValN);
        }

        // LOAD A BOW DOCUMENT COLLECTION - AT THE BEGINING OF THE SESSION
		public static Boolean LoadBow(string BowFNm)
		{
		    // Starts a session from a saved BOW collection. The Load* calls below add documents to
		    // whatever collection this one set up.
		    return HOntoGenLib.LoadBow(BowFNm);
		}
        // ADD A NM-LINE-DOC FILE TO THE EXISTING BOW DOCUMENT COLLECTION
		public static Boolean LoadNmLineDoc(String NmLineDocFNm, Boolean NamedP, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq)
        {
		    // SwSetId is a handle from GenSwSet. StemmerType is one of the names listed by
		    // GetStemmerTypeNmStrV. MxNGramLen and MnNGramFq set the maximum n-gram length and the
		    // minimum n-gram frequency used while building the collection.
		    return HOntoGenLib.LoadNmLineDoc(NmLineDocFNm, NamedP, SwSetId, StemmerType, MxNGramLen, MnNGramFq);
        }
        // ADD HTML FILES FROM THE GIVEN FOLDER TO THE EXISTING BOW DOCUMENT COLLECTION
		public static Boolean LoadHtmlPath(string HtmlPath, Boolean Recursive, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq)
        {
		    // Takes the same tokenizer arguments as LoadNmLineDoc. Recursive controls whether
		    // sub-folders are scanned too.
		    return HOntoGenLib.LoadHtmlPath(HtmlPath, Recursive, SwSetId, StemmerType, MxNGramLen, MnNGramFq);
        }
        // PREPROCESSING (CLUSTERING) THE INPUT DOCUMENTS INTO THE INITIAL ONTOLOGY
		public static void PrepareOntology(Boolean LearnSvmWgtP)
		{
		    // Builds the initial concept tree from the loaded documents, so it has to run after
		    // the documents are loaded. LearnSvmWgtP is passed straight through.
		    HOntoGenLib.PrepareOntology(LearnSvmWgtP);
		}

        // LOAD BOW WITH BOW SPACE
        public static void LoadBowWithBoww(string BowFNm, string BowwFNm)
        {
            // Loads a BOW collection together with a separate space file. The two file names must
            // refer to matching data.
            HOntoGenLib.LoadBowWithBoww(BowFNm, BowwFNm);
        }

        // LOAD ONTOLOGY - RDF-FILE
		public static void LoadRdf(string RdfFNm, string BowFNm)
		{                                                     
		    // BowFNm names the document collection that the RDF ontology's concepts refer to.
		    // Loading an RDF without its collection leaves concepts with no documents behind them.
		    HOntoGenLib.LoadRdf(RdfFNm, BowFNm);
		}
		// SAVE ONTOLOGY AS RDF-FILE - TAGGED-DOCUMENTS - XML DOCUMENT-BASED FORMAT APPROPRIATE FOR A DIGITAL LIBRARY
		public static void SaveRdf(string RdfFNm, Boolean DigLibP)
		{
		    // DigLibP switches to the tagged-document XML layout meant for a digital library
		    // instead of the plain ontology RDF.
		    HOntoGenLib.SaveRdf(RdfFNm, DigLibP);
		}
		// SAVE ONTOLOGY AS PROLOG-TEXT-FILE
		public static void ExportProlog(string RdfFNm)
		{
		    HOntoGenLib.ExportProlog(RdfFNm);
		}                  
        // EXPORT ONTOLOGY AS OWL
		public static void ExportOwl(string RdfFNm, Boolean StoreDocsP, Boolean StoreAbstractsP)
		{
		    // StoreDocsP and StoreAbstractsP decide whether document references and abstracts go
		    // into the OWL output.
		    HOntoGenLib.ExportOwl(RdfFNm, StoreDocsP, StoreAbstractsP);
		}
		                                                                                                            
		// EXPORT TEXT-WORD-DOCUMENT-CONCEPT-TERMINOLOGY-DATA TO A FILE
		public static void ExportCsv(string CsvFNm, string TypeStr, string SepStr)
		{
		    // TypeStr picks what kind of data is exported and SepStr is the field separator
		    // written between values.
		    HOntoGenLib.ExportCsv(CsvFNm, TypeStr, SepStr);
		}

        // STOP-WORD-SET
        // GET A STRING-VECTOR OF STOP-WORD-SET TYPES JUST LIKE { "Standard", "Empty" },
		public static int GetSwSetTypeNmStrV()
		{
		    // Returns a StrV handle whose entries are the valid arguments for GenSwSet. Read it
		    // with GetStrVVal and release it with DelStrV.
		    return HOntoGenLib.GetSwSetTypeNmStrV();
		}
		// GET A STRING-VECTOR OF DESCRIPTIONS OF STOP-WORD-SET TYPES JUST LIKE { "Standard stop-word-list", "Empty stop-word-list" },
		public static int GetSwSetTypeDNmStrV()
		{
		    // Parallel to GetSwSetTypeNmStrV: entry i describes type i of that list.
		    return HOntoGenLib.GetSwSetTypeDNmStrV();
		}
		// GET A STRING-VECTOR OF STEMMER TYPES JUST LIKE { "Porter", "None" },
		public static int GetStemmerTypeNmStrV()
		{
		    // Entries of this StrV are the StemmerType strings accepted by LoadNmLineDoc and
		    // LoadHtmlPath.
		    return HOntoGenLib.GetStemmerTypeNmStrV();
		}
		// GET A STRING-VECTOR OF DESCRIPTIONS OF STEMMER TYPES JUST LIKE STOP-WORD-SET TYPES,
		public static int GetStemmerTypeDNmStrV()
		{
		    // Parallel list of descriptions, matched to the stemmer names by index.
		    return HOntoGenLib.GetStemmerTypeDNmStrV();
		}
		// CREATE STOP-WORD-SET OF THE GIVEN STOP-WORD-SET TYPE, I.E. A SET OF WORDS
        public static int GenSwSet(string SwSetType)
		{
		    // Returns an integer stop-word-set id that is later passed as SwSetId to the loaders.
		    return HOntoGenLib.GenSwSet(SwSetType);
		}
		// ADD STOP-WORD TO THE EXISTING STOP-WORD-SET
		public static void AddSwSetWord(int SwSetId, string WordCStr)
		{
		    // Extends a set already created with GenSwSet. This has to happen before the set is
		    // used by a loader for the word to take effect there.
		    HOntoGenLib.AddSwSetWord(SwSetId, WordCStr);
		}

        // CONCEPT

		// GET A COLLECTION OF CONCEPT IDS 
        public static int GetCptIds()
		{
		    // Returns a count. The ids themselves are fetched one by one with GetCptId, for
		    // positions 0 to count minus one.
		    return HOntoGenLib.GetCptIds();
		}
		// GET A CONCEPT ID OF THE GIVEN CONCEPT  NUMBER
        public static int GetCptId(int CptIdN)
		{
		    // CptIdN is a position in the current concept list, not an id, and it is only
		    // meaningful until the concept set changes.
		    return HOntoGenLib.GetCptId(CptIdN);
		}
		// GET AN INTEGER-VECTOR OF THE CONCEPT IDS OF THE GIVEN CONCEPT
        public static int GetSubCptIdV(int CptId)
		{
		    // Returns an IntV handle of the sub-concept ids. The caller releases it with DelIntV.
		    return HOntoGenLib.GetSubCptIdV(CptId);
		}
		// GET THE GIVEN CONCEPT'S NAME
        public static string GetCptNm(int CptId)
		{
		    // The wrapper frees this buffer with DelCStr after copying, like every other string
		    // getter here.
		    IntPtr s = HOntoGenLib.GetCptNm(CptId);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		                                                    
		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
		// GET KEY WORDS FOR THE GIVEN CONCEPT
        public static string GetCptKeyWd(int CptId, int Words)
		{
		    // Words caps how many key words go into the returned string.
		    IntPtr s = HOntoGenLib.GetCptKeyWd(CptId, Words);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
        // GET KEY WORDS FOR THE GIVEN CONCEPT
        public static string GetCptMedoid(int CptId, int Words)
		{
		    // Same copy-then-free handling. Words is passed through unchanged.
		    IntPtr s = HOntoGenLib.GetCptMedoid(CptId, Words);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
        // GET SVM KEY WORDS FOR THE GIVEN CONCEPT
		public static string GetCptSvmKeyWd(int CptId, int Words)
		{
		    // Returns the key words computed by CalcCptSvmKeyWd, so that call has to run first for
		    // the result to reflect the classifier.
		    IntPtr s = HOntoGenLib.GetCptSvmKeyWd(CptId, Words);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
        // GET COMPACTNESS WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
        public static double GetCptCompactness(int CptId)
		{
		    // Reads a stored value in the 0..1 range. CalcCptCompactness must run first to refresh
		    // it.
		    return HOntoGenLib.GetCptCompactness(CptId);
		}
		// GET CLARITY WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
        public static double GetCptClarity(int CptId)
		{
		    // Reads the stored clarity. It is refreshed only by CalcCptClarity.
		    return HOntoGenLib.GetCptClarity(CptId);
		}
        // TRAIN BINARY SVM-LIGHT-CLASSIFIER ON THE TWO COMPLEMENTARY CLASSES FOR THE GIVEN CONCEPT   
		public static void CalcCptMd(int CptId, double SvmC, double SvmJ, int SvmTime)
		{
		    // SvmC and SvmJ are the usual SVM-light cost and cost-factor parameters, and SvmTime
		    // is passed as an int limit. The model trained here feeds CalcCptSvmKeyWd and CfyDId.
		    HOntoGenLib.CalcCptMd(CptId, SvmC, SvmJ, SvmTime);
		}
        // CLONES DOCUMENT IF IT ALREADY BELONGS TO SOME CONCEPT
		public static int CfyDId(int DId)
		{
		    // May clone the document when it is already in a concept. The returned int is the id
		    // to use afterwards, which need not be the DId passed in.
		    return HOntoGenLib.CfyDId(DId);
		}
		// ADD DOCUMENT TO THE CONCEPT
        public static void AddDIdToCptV(int DId, int CptIdVId, Boolean UpdateCentroidP)
		{
		    // CptIdVId is an IntV handle of concept ids, so one document can be added to several
		    // concepts in a single call. UpdateCentroidP controls whether concept centroids are
		    // recomputed.
		    HOntoGenLib.AddDIdToCptV(DId, CptIdVId, UpdateCentroidP);
		}
		// RESET ALL CONCEPTS KEY WORDS
		public static void ResetAllCptKeyWd()
		{
		    HOntoGenLib.ResetAllCptKeyWd();
		}
        // NUMBER OF DOCUMENTS OF THE GIVEN CONCEPT
        public static int GetCptDocs(int CptId)
		{
		    return HOntoGenLib.GetCptDocs(CptId);
		}
		// NUMBER OF UNUSED DOCUMENTS OF THE GIVEN CONCEPT
        public static int GetCptUnusedDocs(int CptId)
		{
		    // Counts a concept's unused documents, as distinct from its member count returned by
		    // GetCptDocs.
		    return HOntoGenLib.GetCptUnusedDocs(CptId);
		}

		// RETURN SELECTED CONCEPT ID
		public static int GetSelectedCptId()
		{
		    return HOntoGenLib.GetSelectedCptId();
		}
		// IS DOCUMENT IS MEMBER OF ANY CONCEPT
		public static Boolean IsDocInCpt(int DId)
		{
		    return HOntoGenLib.IsDocInCpt(DId);
		}
		// IS DOCUMENT INCONSISTENT IN SPITE OF IT IS MEMBER OF SOME CONCEPT 
		public static Boolean IsDocInconsist(int DId)
		{
		    return HOntoGenLib.IsDocInconsist(DId);
		}

		// RETURN NUMBER OF DOCUMENTS OF THE CONCEPT HAVING MOST SIMILAR DOCUMENTS
		public static int GetContextDIds()
		{
		    // Count of entries for GetContextDId and GetContextDocSim. Valid DocN runs from 0 to
		    // this value minus one.
		    return HOntoGenLib.GetContextDIds();
		}
		// RETURN ITS ID
		public static int GetContextDId(int DocN)
		{
		    // DocN indexes the context list built by the native side and must be less than
		    // GetContextDIds.
		    return HOntoGenLib.GetContextDId(DocN);
		}
		// RETURN SIMILARITY
		public static double GetContextDocSim(int DocN)
		{
		    // Use the same DocN as in GetContextDId so the similarity lines up with the right
		    // document.
		    return HOntoGenLib.GetContextDocSim(DocN);
		}

        // SET THE GIVEN CONCEPT'S NAME
        public static void SetCptNm(int CptId, string NewCptNm)
		{
		    HOntoGenLib.SetCptNm(CptId, NewCptNm);
		}
		// ASSIGN THE GIVEN DOCUMENTS TO THE GIVEN CONCEPT
		public static void SetCptDIdV(int CptId, int CptDIdVId, Boolean PropagateP)
		{
		    // CptDIdVId is an IntV handle of document ids. PropagateP controls whether the change
		    // carries to related concepts.
		    HOntoGenLib.SetCptDIdV(CptId, CptDIdVId, PropagateP);
		}
		// REMOVE THE GIVEN DOCUMENT FROM THE GIVEN CONCEPT
        public static void DelDIdFromCpt(int CptId, int DId)
		{
		    // Removes a single membership. The document itself stays in the collection.
		    HOntoGenLib.DelDIdFromCpt(CptId, DId);
		}
        // CALCULATE AND SET KEY-WORDS OF THE GIVEN CONCEPT (USING THE BINARY SVM-LIGHT-CLASSIFIER)
		public static void CalcCptSvmKeyWd(int CptId)
		{
		    HOntoGenLib.CalcCptSvmKeyWd(CptId);
		}
		// CALCULATE AND SET COMPACTNESS WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
        public static void CalcCptCompactness(int CptId)
		{
		    HOntoGenLib.CalcCptCompactness(CptId);
		}
		// CALCULATE AND SET CLARITY WGT (FRACTION 0..1) FOR THE GIVEN CONCEPT
        public static void CalcCptClarity(int CptId)
		{
		    HOntoGenLib.CalcCptClarity(CptId);
		}

        // SUGGEST SUB-CONCEPTS' MEDOIDS TO THE GIVEN CONCEPT USING THE GIVEN SUGGESTION ALGORITHM TYPE
        public static void SuggestCptV(int CptId, string AlgTypeCStr)
		{
		    // Fills the native suggestion list, which is read back with GetSugCpts, GetSugCptId
		    // and related calls. AlgTypeCStr selects the suggestion algorithm by name.
		    HOntoGenLib.SuggestCptV(CptId, AlgTypeCStr);
		}
		// 0.8.2   SUGGEST SUB-CONCEPT WITH DOCUMENTS TO THE GIVEN CONCEPT
		public static void SuggestCpt(int CptId, int DIdVId)
		{
		    // DIdVId is an IntV handle of document ids that form the suggested sub-concept.
		    HOntoGenLib.SuggestCpt(CptId, DIdVId);
		}
        // CLEAR ALL SUGGESTED CONCEPTS
		public static void ClrSuggestCptV()
		{
		    // Empties the suggestion list. Any SugCptN index obtained before this call no longer
		    // refers to anything.
		    HOntoGenLib.ClrSuggestCptV();
		}
		// NUMBER OF SUGGESTED CONCEPTS
		public static int GetSugCpts()
		{
		    // Bounds SugCptN for every GetSugCpt* call: from 0 to this value minus one.
		    return HOntoGenLib.GetSugCpts();
		}
		// GET SUGGESTED CONCEPT ID OF THE GIVEN NUMBER 
		public static int GetSugCptId(int SugCptN)
		{
		    return HOntoGenLib.GetSugCptId(SugCptN);
		}
		// GET THE GIVEN SUGGESTED CONCEPT'S NAME
		public static string GetSugCptNm(int SugCptN)
		{
		    // SugCptN is a position in the suggestion list, not a concept id.
		    IntPtr s = HOntoGenLib.GetSugCptNm(SugCptN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// SET THE GIVEN SUGGESTED CONCEPT'S NAME
		public static void SetSugCptNm(int SugCptN, string NewCptNm)
		{
		    HOntoGenLib.SetSugCptNm(SugCptN, NewCptNm);
		}

		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
		// GET KEY WORDS FOR THE GIVEN SUGGESTED CONCEPT
		public static String GetSugCptKeyWd(int SugCptN, int Words)
		{
		    // Same copy-then-free handling as the other string getters.
		    IntPtr s = HOntoGenLib.GetSugCptKeyWd(SugCptN, Words);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// 0.8.2    GET SUGGESTED CONCEPT SIZE
		public static int GetSugCptDocs(int SugCptN)
		{
		    return HOntoGenLib.GetSugCptDocs(SugCptN);
		}
		// GET THE GIVEN SUGGESTED CONCEPT'S SIZE IN PERCENTAGE
		public static Int32 GetSugCptDocsPrc(int SugCptN)
		{
		    // Size expressed as an integer percentage, e.g. 25 documents out of 200 reads as 12 or
		    // 13 depending on how the native side rounds.
		    return HOntoGenLib.GetSugCptDocsPrc(SugCptN);
		}

		// SELECT THE GIVEN CONCEPT
        public static void SelectCpt(int CptId)
		{
		    HOntoGenLib.SelectCpt(CptId);
		}
		// ADD SUGGESTED CONCEPTS FROM 'Cpt0Id.SugCpts' TO THE GIVEN CONCEPT AND ADD DOCUMENTS AS WELL
		public static void AddConcepts(int FatherCptId, int CptIdVId)
		{
		    // CptIdVId is an IntV handle choosing which suggested concepts are added under
		    // FatherCptId, together with their documents.
		    HOntoGenLib.AddConcepts(FatherCptId, CptIdVId);
		}
		// BREAK THE OLD CONCEPT ON THE NEW CONCEPTS
		public static void BreakConcept(int OldCptId, int CptIdVId)
		{
		    // CptIdVId lists the new concepts that take the place of OldCptId.
		    HOntoGenLib.BreakConcept(OldCptId, CptIdVId);
		}
		// PRUNE SUB-CONCEPTS BY THE GIVEN ONES
		public static void PruneConcepts(int FatherCptId, int CptIdVId)
		{
		    // Keeps only the sub-concepts listed in the IntV CptIdVId under FatherCptId.
		    HOntoGenLib.PruneConcepts(FatherCptId, CptIdVId);
		}
		// DELETE THE GIVEN CONCEPT
		public static void DeleteConcept(int CptId, Boolean DoRedirect)
		{
		    // DoRedirect controls whether the deleted concept's links are redirected rather than
		    // dropped along with it.
		    HOntoGenLib.DeleteConcept(CptId, DoRedirect);
		}
		// UNITE THE GIVEN CONCEPTS TO ONE
		public static void UniteConcepts(int CptId1, int CptId2)
		{
		    HOntoGenLib.UniteConcepts(CptId1, CptId2);
		}
		// COPY THE GIVEN CONCEPT TO THE NEW FATHER
		public static void CopyConcept(int CptId, int NewFatherCptId)
		{
		    HOntoGenLib.CopyConcept(CptId, NewFatherCptId);
		}
		// MOVE THE GIVEN CONCEPT TO THE NEW FATHER
		public static void MoveConcept(int CptId, int NewFatherCptId)
		{
		    // Unlike CopyConcept, the concept leaves its old parent.
		    HOntoGenLib.MoveConcept(CptId, NewFatherCptId);
		}
		// RENAME THE GIVEN CONCEPT
		public static void RenameConcept(int CptId, string NewCptNm)
		{
		    HOntoGenLib.RenameConcept(CptId, NewCptNm);
		}
		// ADD NEW EMPTY CONCEPT
		public static void AddEmptyConcept()
		{
		    HOntoGenLib.AddEmptyConcept();
		}

        // RETURN NUMBER OF DETECTED SIMILAR CONCEPTS
        public static int GetSimCpts()
		{
		    // Bounds SimCptN for GetSimCptId and GetSimWgt: from 0 to this value minus one.
		    return HOntoGenLib.GetSimCpts();
		}
		// RETURN SIMILAR CONCEPT ID OF THE GIVEN NUMBER 
		public static int GetSimCptId(int SimCptN)
		{
		    return HOntoGenLib.GetSimCptId(SimCptN);
		}
		// RETURN WEIGHT (% SIMILARITY) OF THE GIVEN DETECTED SIMILAR CONCEPT ID OF THE GIVEN NUMBER 
		public static double GetSimWgt(int SimCptN)
		{
		    // The weight is a similarity percentage for the entry at position SimCptN.
		    return HOntoGenLib.GetSimWgt(SimCptN);
		}

        // ADD NEW ASSOCIATIVE-RELATION BETWEEN TWO CONCEPTS TAGGED BY THE NEW RELATION-TYPE NAME
		public static void AddRlt(int _CptId1, int _CptId2, string RltTypeNm, Boolean OutDirection)
		{
		    // OutDirection chooses which way a directed relation points between the two concepts.
		    // The relation-type name is created when it does not exist yet.
		    HOntoGenLib.AddRlt(_CptId1, _CptId2, RltTypeNm, OutDirection);
		}
		// DELETE ASSOCIATIVE-RELATION BETWEEN TWO CONCEPTS TAGGED BY THE RELATION-TYPE NAME
		public static void DelRlt(int _CptId1, int _CptId2, string RltTypeNm, Boolean OutDirection)
		{
		    // Matches on both concepts, the type name and the direction, so these must be the
		    // values that were used when the relation was added.
		    HOntoGenLib.DelRlt(_CptId1, _CptId2, RltTypeNm, OutDirection);
		}
		// RETURN RELATION-TYPE NAME OF IS-A (PARENT-CHILD) RELATION
		public static string GetSubCptRltNm()
		{
		    // The is-a relation also appears under this name among the relation types.
		    IntPtr s = HOntoGenLib.GetSubCptRltNm();
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// RETURN NUMBER OF RELATION-TYPES CREATED IN THE ONTOLOGY
		public static int GetRltTypes()
		{
		    // Bounds RltTypeN for GetRltTypeNm: from 0 to this value minus one.
		    return HOntoGenLib.GetRltTypes();
		}
        // RETURN RELATION-TYPE NAME OF THE GIVEN NUMBER 
        public static string GetRltTypeNm(int RltTypeN)
		{
		    IntPtr s = HOntoGenLib.GetRltTypeNm(RltTypeN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
			HOntoGenLib.DelCStr(s);
			return st;
		}
		// IS THE RELATION-TYPE DIRECTED
		public static Boolean IsRltDirected(string RltTypeNm)
		{
			// The name is marshalled as ANSI and the result is read as a one-byte bool.
			return HOntoGenLib.IsRltDirected(RltTypeNm);
		}
		// RETURN NUMBER OF INPUT RELATIONS
		public static int GetInRlts()
		{
			// Count for the in-relation list. RltN for GetInRltCptId and GetInRltNm runs from 0 to
			// this value minus one.
			return HOntoGenLib.GetInRlts();
		}
		// RETURN CONCEPT ID OF THE INPUT RELATION ORDINAL NUMBER
		public static int GetInRltCptId(int RltN)
		{
			return HOntoGenLib.GetInRltCptId(RltN);
		}
		// RETURN RELATION-TYPE NAME OF NUMBER
		public static string GetInRltNm(int RltN)
		{
		    // The type name and the concept id of one relation come from separate calls that must
		    // use the same RltN.
		    IntPtr s = HOntoGenLib.GetInRltNm(RltN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// RETURN NUMBER OF OUTPUT RELATIONS
		public static int GetOutRlts()
		{
		    // Count for the out-relation list, which has its own RltN numbering separate from the
		    // in-relations.
		    return HOntoGenLib.GetOutRlts();
		}
		// RETURN CONCEPT ID OF THE OUTPUT RELATION ORDINAL NUMBER
		public static int GetOutRltCptId(int RltN)
		{
		    return HOntoGenLib.GetOutRltCptId(RltN);
		}
		// RETURN RELATION-TYPE NAME OF NUMBER
		public static string GetOutRltNm(int RltN)
		{
		    IntPtr s = HOntoGenLib.GetOutRltNm(RltN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// RETURN NUMBER OF INPUT UNDIRECTED RELATIONS
		public static int GetUndirRlts()
		{
			// Undirected relations have their own list and numbering, separate from the in and out
			// lists.
			return HOntoGenLib.GetUndirRlts();
		}
		// RETURN CONCEPT ID OF THE INPUT RELATION ORDINAL NUMBER
        public static int GetUndirRltCptId(int RltN)
		{
			return HOntoGenLib.GetUndirRltCptId(RltN);
		}
		// RETURN RELATION-TYPE NAME OF NUMBER
        public static string GetUndirRltNm(int RltN)
		{
		    IntPtr s = HOntoGenLib.GetUndirRltNm(RltN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}

        // RETURN NUMBER OF WORDS IN VOCABULARY
        public static int GetWords()
		{
		    // Vocabulary size. Valid WId values for GetWordStr run from 0 to this value minus one.
		    return HOntoGenLib.GetWords();
		}
		 // RETURN WORD-STR OF THE GIVEN WORD ID - WordId GOES THROUGH ALL WORDS 0..Len-1
  		public static string GetWordStr(int WId)
		{
		    IntPtr s = HOntoGenLib.GetWordStr(WId);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
		// RETURN DOCUMENT NAME OF THE GIVEN DOCUMENT WId
		public static string GetDocNm(int DId)
		{
		    // DId is a document id in the loaded collection.
		    IntPtr s = HOntoGenLib.GetDocNm(DId);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
		// RETURN DOCUMENT ORIGINAL BODY (OR HTML) OF THE GIVEN DOCUMENT Id
		public static string GetDocBody(int DId)
		{
		    // The body may be long HTML. It is copied as ANSI text before the native buffer is
		    // freed.
		    IntPtr s = HOntoGenLib.GetDocBody(DId);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOC'ED STR --  NEED TO DELOCATE WITH DelCStr() !
		// RETURN DOCUMENT'S BAG-OF-WORD KEY-WORDS OF THE GIVEN DOCUMENT-VECTOR ID AND THE GIVEN NUMBER OF KEY-WORDS
        public static string GetDocVKeyWd(int DIdVId, int WordN)
		{
		    // DIdVId is an IntV handle of document ids, and WordN caps the number of key words in
		    // the result.
		    IntPtr s = HOntoGenLib.GetDocVKeyWd(DIdVId, WordN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// RETURN INT-FLT-KD-V OF THE GIVEN DOCUMENT ID (IN THE GIVEN VECTOR SPACE)
		public static Int32 GetDocIntFltKdV(int DId)
		{
		    // Returns an IntFltKdV handle that the caller releases with DelIntFltKdV.
		    return HOntoGenLib.GetDocIntFltKdV(DId);
		}

        // IN-LINE ADD WHEN CALL DocV is SORTED (i.e. the unused document collection)
        // LOAD AND ADD FILE HTML DOCS
        public static int IncludeHtmlPath(string FolderPath, Boolean RecursiveP)
		{
		    // Adds documents to the unused-document collection of the current session, not to a
		    // fresh BOW. The returned int comes straight from the native call.
		    return HOntoGenLib.IncludeHtmlPath(FolderPath, RecursiveP);
		}
		// LOAD AND ADD NMDOC DOCS INTO UNUSED DOCS
		public static int IncludeNmLineDoc(string LnDocFNm)
		{
		    // Adds to the unused documents in the same way as IncludeHtmlPath.
		    return HOntoGenLib.IncludeNmLineDoc(LnDocFNm);
		}

        // REFRESH DOCUMENT IN THE REFERENCE LISTBOX 
        public static void RefreshRefLists()
		{
		    HOntoGenLib.RefreshRefLists();
		}
		// REFRESH DOCUMENTS IN THE REMAINED-UNUSED-DOCUMENTS LISTBOX 
		public static void RefreshDocLists()
		{
		    HOntoGenLib.RefreshDocLists();
		}

        // SET UNUSED-DOCUMENTS-VISIBLE-FLAG
        public static void SetUnusedDocsP(Boolean NewVal)
		{
		    // The flag is passed without MarshalAs, so it crosses as a 4-byte Win32 BOOL, while
		    // the getters read a 1-byte return.
		    HOntoGenLib.SetUnusedDocsP(NewVal);
		}
		// GET UNUSED-DOCUMENTS-VISIBLE-FLAG
		public static Boolean GetUnusedDocsP()
		{
		    return HOntoGenLib.GetUnusedDocsP();
		}
		// SET USE-CONTEXT-DOCUMENTS-FLAG
		public static void SetContextDocsP(Boolean NewVal)
		{
		    HOntoGenLib.SetContextDocsP(NewVal);
		}
		// GET USE-CONTEXT-DOCUMENTS-FLAG
		public static Boolean GetContextDocsP()
		{
		    return HOntoGenLib.GetContextDocsP();
		}
		// SET SUGG-SUB-CPTS-SIZE DIALOG - 0.8.2
        public static void SetSuggestSize(int NewVal)
		{
		    // Stored in the native library and read back by GetSuggestSize.
		    HOntoGenLib.SetSuggestSize(NewVal);
		}
		// GET SUGG-SUB-CPTS-SIZE
		public static int GetSuggestSize()
		{
		    return HOntoGenLib.GetSuggestSize();
		}

        // ONTOGRAPH
        // GRAPH-BEGIN
        public static void GksBeginPaint(Int64 Hdc, Int64 Handle)
        {
            // Device-context and window handles widened to 64 bits, e.g. from IntPtr.ToInt64().
            // Drawing calls belong between this call and GksEndPaint.
            HOntoGenLib.GksBeginPaint(Hdc, Handle);
        }
        // GRAPH-END
        public static void GksEndPaint()
        {
            // Ends the paint session opened by GksBeginPaint and should pair with every begin
            // call.
            HOntoGenLib.GksEndPaint();
        }
        // GRAPH-PREPARE
        public static void PrepareGraph()
        {
            // Builds the graph from the current ontology. Run it again after edits before placing
            // and drawing.
            HOntoGenLib.PrepareGraph();
        }
        // GRAPH-PLACE
        public static void PlaceGraph()
        {
            // Computes vertex positions, which DrawGraph and GetVrtxId then use.
            HOntoGenLib.PlaceGraph();
        }
        // GRAPH-DRAW
        public static void DrawGraph(int FontSize, int RltFontSize)
        {
            // FontSize is used for concept labels and RltFontSize for relation labels.
            HOntoGenLib.DrawGraph(FontSize, RltFontSize);
        }
        // GET-CLOSEST-VERTEX
        public static /*CptId*/ int GetVrtxId(int X, int Y)
        {
            // X and Y are in the coordinates of the last placed graph. The result is a concept id.
            return HOntoGenLib.GetVrtxId(X, Y);
        }
        // ACTIVE-LEARNING

        // START 
        public static Boolean ALStart(int CptId, string QueryStr, int MnDocs, double SvmC, double SvmJ)
		{
		    // Opens an active-learning round for CptId, seeded by QueryStr. MnDocs, SvmC and SvmJ
		    // are passed through unchanged. A false result comes from the native side, in which
		    // case the query calls below have no session to work with.
		    return HOntoGenLib.ALStart(CptId, QueryStr, MnDocs, SvmC, SvmJ);
		}
		// GENERATE(SELECT)-NEXT-QUERY
		public static Boolean ALGenQuery()
		{
		    // Picks the next document to ask about. When it returns false, ALGetQueryDId has no
		    // new query to return.
		    return HOntoGenLib.ALGenQuery();
		}
		// GET-QUERY-DOCUMENT-ID
		public static Int32 ALGetQueryDId()
		{
		    // Document chosen by the last successful ALGenQuery.
		    return HOntoGenLib.ALGetQueryDId();
		}
		// MARK-QUERY-DOCUMENT  (SPECIFIC-ROUND VALIDATION)
		public static void ALMarkQueryDId(Boolean PositiveP)
		{
		    // Labels the current query document, after which ALGenQuery can pick the next one.
		    HOntoGenLib.ALMarkQueryDId(PositiveP);
		}
		// TEST-IF-RETRIEVAL-MODE (WITHIN THE MCC) -- else LEARNING-MODE
		public static Boolean ALInfoRetMode()
		{
		    // Reports which of the two modes the session is in, retrieval or learning.
		    return HOntoGenLib.ALInfoRetMode();
		}
        // GET BINARY SVM-LIGHT-CLASSIFIER KEY-WORDS
		public static String ALKeyWdStr()
		{
		    // Copied and freed like the other string getters.
		    IntPtr s = HOntoGenLib.ALKeyWdStr();
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// MALLOCs THE RESULT, NEED TO DELOCATE WITH DelCStr() !
		// GET NUM OF POSITIVE INFORMATIVE DOCUMENT IN THE NEW BINARY SVM-LIGHT-CLASSIFIER
		public static Int32 ALPosDocN()
		{
		    return HOntoGenLib.ALPosDocN();
		}
		// FINISH
		public static void ALFinish()
		{
		    // Ends the session started with ALStart. ALClr resets active-learning state
		    // separately.
		    HOntoGenLib.ALFinish();
		}
		// CLEAR ACTIVE-LEARNING 
		public static void ALClr()
		{
		    HOntoGenLib.ALClr();
		}

        // ONTO-CFIER

        // LOAD AND ADD NEW LW-ONTOLOGY CLASSIFIER, I.E. ONTO-CFIER
		public static void LoadLwOntoCfier(string LwOntoCfierFNm)
		{
		    HOntoGenLib.LoadLwOntoCfier(LwOntoCfierFNm);
		}
		// GET NUMBER OF LW-ONTOLOGIES
		public static int GetLwOntoCfiers()
		{
		    // Bounds LwOntoCfierN for the name and term-count getters: from 0 to this value minus
		    // one.
		    return HOntoGenLib.GetLwOntoCfiers();
		}
		// GET NAME OF LW-ONTOLOGY OF THE GIVEN NUMBER 
		public static String GetLwOntoCfierNm(int LwOntoCfierN)
		{
		    IntPtr s = HOntoGenLib.GetLwOntoCfierNm(LwOntoCfierN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// GET NUMBER  OF TERMS IN LW-ONTOLOGY OF THE GIVEN NUMBER
		public static int GetLwOntoCfierTerms(int LwOntoCfierN)
		{
		    return HOntoGenLib.GetLwOntoCfierTerms(LwOntoCfierN);
		}

        // SUGGESTION

        // GENERATE AND PRESORT CONCEPT NAME SUGGESTIONS USING NOUN-PHRASE(S) AND LW-ONTOLOGY MODELS FROM THE DOCUMENTS OF THE GIVEN CONCEPT
        public static void GenSuggestNm(int CptId, int MxSuggests)
		{
		    // MxSuggests caps how many names are generated. The results are read through
		    // GetSuggestCptNms and the getters that follow it.
		    HOntoGenLib.GenSuggestNm(CptId, MxSuggests);
		}
		// GET NUMBER OF CONCEPT NAME SUGGESTIONS
		public static int GetSuggestCptNms()
		{
		    // Bounds SuggestCptNmN: from 0 to this value minus one, valid until the next
		    // GenSuggestNm.
		    return HOntoGenLib.GetSuggestCptNms();
		}
		// GET CONCEPT NAME OF THE GIVEN NUMBER   
		public static string GetSuggestCptNm(int SuggestCptNmN)
		{
		    IntPtr s = HOntoGenLib.GetSuggestCptNm(SuggestCptNmN);
		    String st = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(s);
		    HOntoGenLib.DelCStr(s);
		    return st;
		}
		// GET SUPPORT WEIGHT (FRACTION 0..1) OF THE SUGGEST CONCEPT NAME OF THE GIVEN NUMBER
		public static int GetSuggestCptNmSupp(int SuggestCptNmN)
		{
		    // Returned as an int exactly as the native signature declares.
		    return HOntoGenLib.GetSuggestCptNmSupp(SuggestCptNmN);
		}
		// GET VOCABULARY ID OF THE SUGGESTED CONCEPT NAME OF THE GIVEN NUMBER 
		public static int GetSuggestCptNmVocN(int SuggestCptNmN)
		{
		    // Vocabulary position of the suggested name, in the WId numbering used by GetWordStr.
		    return HOntoGenLib.GetSuggestCptNmVocN(SuggestCptNmN);
		}
    }
}
