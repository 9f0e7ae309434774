// Stands in for the DocAtlas library (NetDocAtlasLib.DocAtlasLib), which cannot be had here: only the
// members that DocAtlasControl calls. Maps, collections, stop-word sets and vectors are kept under int ids.
namespace NetDocAtlasLib {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Windows.Forms;

    public static class DocAtlasLib {
        private static int LastId = 0;
        private static Dictionary<int, object> IdToObjH = new Dictionary<int, object>();
        private static int NewId(object Obj) { IdToObjH[++LastId] = Obj; return LastId; }
        private static VizMap Map(int VizMapId) { return (VizMap)IdToObjH[VizMapId]; }
        private static Bow GetBow(int BowId) { return (Bow)IdToObjH[BowId]; }

        // ---- new maps ----
        public static int GenSwSet(string SwSetTypeNm) {
            return NewId(SwSetTypeNm == "Standard" ? Bow.StdSwSet : new HashSet<string>());
        }
        private static int NewFromDocs(List<Doc> DocV, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq, bool DynP) {
            Bow B = new Bow((HashSet<string>)IdToObjH[SwSetId], StemmerType == "Porter");
            B.Docs = DocV;
            B.CountDocs(MxNGramLen, MnNGramFq);
            return NewId(new VizMap(B, B, DynP));
        }
        public static int NewFromHtml(string HtmlPath, bool RecursiveP, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq) {
            return NewFromDocs(Bow.ReadFolder(HtmlPath, RecursiveP), SwSetId, StemmerType, MxNGramLen, MnNGramFq, false);
        }
        public static int NewFromLnDoc(string NmLineDocFNm, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq) {
            return NewFromDocs(Bow.ReadLnDoc(NmLineDocFNm), SwSetId, StemmerType, MxNGramLen, MnNGramFq, false);
        }
        public static int GetXmlTypeStaticDoc() { return 0; }
        public static int GetXmlTypeDynamicDoc() { return 1; }
        public static int GetXmlTypeStaticAuthor() { return 2; }
        public static int GetXmlTypeDynamicAuthor() { return 3; }
        public static int NewFromXml(string XmlFNm, int XmlType, int SwSetId, string StemmerType, int MxNGramLen, int MnNGramFq) {
            List<Doc> DocV = Bow.ReadXml(XmlFNm);
            bool DynP = (XmlType == GetXmlTypeDynamicDoc() || XmlType == GetXmlTypeDynamicAuthor());
            if (XmlType == GetXmlTypeStaticAuthor() || XmlType == GetXmlTypeDynamicAuthor()) DocV = Bow.ByAuthor(DocV, DynP);
            return NewFromDocs(DocV, SwSetId, StemmerType, MxNGramLen, MnNGramFq, DynP);
        }
        public static int NewFromBow(string BowFNm) {
            Bow B = Bow.ReadBow(BowFNm);
            return NewId(new VizMap(B, B, false));
        }
        public static int NewFromBowId(int BowId) { return NewId(new VizMap(GetBow(BowId), GetBow(BowId), false)); }
        public static int NewFromKeyWdBowId(int BowId, int KeyWdBowId) { return NewId(new VizMap(GetBow(BowId), GetBow(KeyWdBowId), false)); }
        public static int LoadVizMap(string VizMapFNm) { return NewId(VizMap.Load(VizMapFNm)); }
        public static void SaveVizMap(int VizMapId, string VizMapFNm) { Map(VizMapId).Save(VizMapFNm); }

        // ---- a collection built by hand ----
        public static int NewEmptyBow(bool StemmerP, bool SwSetP) {
            return NewId(new Bow(SwSetP ? Bow.StdSwSet : new HashSet<string>(), StemmerP));
        }
        /// <summary>Names word WId; false when the id or the word was named before.</summary>
        public static bool AddWordStr(int BowId, string WordStr, int WId) {
            Bow B = GetBow(BowId);
            if (B.WIdH.ContainsKey(WordStr) || (WId < B.Words.Count && B.Words[WId] != null)) return false;
            while (B.Words.Count <= WId) B.Words.Add(null);
            B.Words[WId] = WordStr; B.WIdH[WordStr] = WId;
            return true;
        }
        public static int AddHtmlDoc(int BowId, string DocTitle, string DocBody) {
            Bow B = GetBow(BowId);
            Doc D = new Doc { Nm = DocTitle, Body = Bow.StripHtml(DocBody).Trim(), CntP = true };
            foreach (string Key in B.Tokenize(D.Body)) { int WordId = B.WId(Key); double Cnt; D.Vec.TryGetValue(WordId, out Cnt); D.Vec[WordId] = Cnt + 1; }
            B.Docs.Add(D);
            return B.Docs.Count - 1;
        }
        public static int GenIntFltPrV() { return NewId(new Dictionary<int, double>()); }
        public static void AddIntFltPrVVal(int IntFltPrVId, int IntVal, double FltVal) {
            ((Dictionary<int, double>)IdToObjH[IntFltPrVId])[IntVal] = FltVal;
        }
        public static int AddIntFltPrV(int BowId, string DocTitle, int IntFltPrVId) {
            Bow B = GetBow(BowId);
            B.Docs.Add(new Doc { Nm = DocTitle, Vec = new Dictionary<int, double>((Dictionary<int, double>)IdToObjH[IntFltPrVId]) });
            return B.Docs.Count - 1;
        }
        public static void DelIntFltPrV(int IntFltPrVId) { IdToObjH.Remove(IntFltPrVId); }

        // ---- documents, categories, frames, selection ----
        public static int GetDocs(int VizMapId) { return Map(VizMapId).PtV.Count; }
        public static string GetDocTitle(int VizMapId, int DId) { return Map(VizMapId).PtV[DId].Title; }
        public static int GetCats(int VizMapId) { return Map(VizMapId).CatNmV.Count; }
        public static string GetCatNm(int VizMapId, int CatN) { return Map(VizMapId).CatNmV[CatN]; }
        public static int GetFrames(int VizMapId) { return Map(VizMapId).FrameNmV.Count; }
        public static int GetFrameN(int VizMapId) { return Map(VizMapId).FrameN; }
        public static string GetFrameNm(int VizMapId, int FrameN) { return Map(VizMapId).FrameNmV[FrameN]; }
        public static void SetFrame(int VizMapId, int FrameN) {
            Map(VizMapId).FrameN = Math.Max(0, Math.Min(GetFrames(VizMapId) - 1, FrameN));
        }
        public static void SelDoc(int VizMapId, int DId) {
            VizMap M = Map(VizMapId);
            M.SelDId = DId; M.SelDIdSet.Clear(); M.SelDIdSet.Add(DId);
            M.FrameN = M.PtV[DId].FrameN;
        }
        public static bool IsSelDoc(int VizMapId) { return Map(VizMapId).SelDId != -1; }
        public static int SelDocId(int VizMapId) { return Map(VizMapId).SelDId; }
        public static string SelDocTitle(int VizMapId) { return Map(VizMapId).PtV[SelDocId(VizMapId)].Title; }
        public static string SelDocBody(int VizMapId) { return Map(VizMapId).PtV[SelDocId(VizMapId)].Body; }
        public static string SelDocUrl(int VizMapId) { return Map(VizMapId).PtV[SelDocId(VizMapId)].Url; }
        public static int GetSelectDIdV(int VizMapId) { return NewId(new List<int>(Map(VizMapId).SelDIdSet)); }
        public static int GetIntVLen(int IntVId) { return ((List<int>)IdToObjH[IntVId]).Count; }
        public static int GetIntVVal(int IntVId, int ValN) { return ((List<int>)IdToObjH[IntVId])[ValN]; }
        public static void UnselectAll(int VizMapId) { Map(VizMapId).SelDId = -1; Map(VizMapId).SelDIdSet.Clear(); }
        public static void SetZoomMode(int VizMapId) { Map(VizMapId).ZoomModeP = true; }
        public static void SetSelectMode(int VizMapId) { Map(VizMapId).ZoomModeP = false; }
        public static bool IsZoomMode(int VizMapId) { return Map(VizMapId).ZoomModeP; }
        public static bool IsSelectMode(int VizMapId) { return !Map(VizMapId).ZoomModeP; }

        // ---- mouse ----
        public static void MouseLeftDown(int VizMapId, int X, int Y, int Width, int Height) { Map(VizMapId).MouseLeftDown(X, Y, Width, Height); }
        public static void MouseLeftUp(int VizMapId, int X, int Y, int Width, int Height) { Map(VizMapId).MouseLeftUp(X, Y, Width, Height); }
        public static bool MouseMove(int VizMapId, int X, int Y, int Width, int Height, int MgGlassKeyWds) {
            return Map(VizMapId).MouseMove(X, Y, Width, Height, MgGlassKeyWds);
        }
        public static void MouseEnter(int VizMapId) { Map(VizMapId).MouseEnter(); }
        public static void MouseLeave(int VizMapId) { Map(VizMapId).MouseLeave(); }
        public static void MouseWheel(int VizMapId, int Sign, int MgGlassKeyWds) { Map(VizMapId).MouseWheel(Sign, MgGlassKeyWds); }
        public static void ZoomOut(int VizMapId) { Map(VizMapId).ZoomOut(); }
        public static void ZoomAll(int VizMapId) { Map(VizMapId).ZoomAll(); }

        // ---- painting and pictures ----
        private static Graphics PaintG;
        private static Size PaintSize;
        /// <summary>GrDevHandle is the handle of the graphics to draw on, WndHandle the window's (its size).</summary>
        public static void GksBeginPaint(long GrDevHandle, long WndHandle) {
            PaintG = Graphics.FromHdc(new IntPtr(GrDevHandle));
            Control Wnd = Control.FromHandle(new IntPtr(WndHandle));
            PaintSize = Wnd != null ? Wnd.ClientSize : Size.Ceiling(PaintG.VisibleClipBounds.Size);
        }
        public static void GksEndPaint() { PaintG.Dispose(); PaintG = null; }
        public static void PaintEmpty() { PaintG.Clear(Color.White); }
        public static void PaintVizMap(int VizMapId, bool ShowPointNm, int PointFontSize, int PointNmFontScale,
            double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd, int KeyWdFontSize, bool ShowMgGlass) {
            Map(VizMapId).Paint(PaintG, PaintSize, ShowPointNm, PointFontSize, PointNmFontScale, PointWgtThreshold,
                SelCat, ShowPointP, ShowKeyWd, KeyWdFontSize, ShowMgGlass, 0, 0);
        }
        private static void SaveImg(int VizMapId, string FNm, ImageFormat Format, int Width, int Height, bool ShowPointNm,
            int PointFontSize, int PointNmFontScale, double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd,
            int KeyWdFontSize, bool ShowMgGlass, int LegendGridWidth, int LegendGridHeight) {
            using (Bitmap Bmp = new Bitmap(Width, Height)) {
                using (Graphics G = Graphics.FromImage(Bmp))
                    Map(VizMapId).Paint(G, Bmp.Size, ShowPointNm, PointFontSize, PointNmFontScale, PointWgtThreshold, SelCat,
                        ShowPointP, ShowKeyWd, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
                Bmp.Save(FNm, Format);
            }
        }
        public static void SaveBmp(int VizMapId, string BmpFNm, int Width, int Height, bool ShowPointNm, int PointFontSize,
            int PointNmFontScale, double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd, int KeyWdFontSize,
            bool ShowMgGlass, int LegendGridWidth, int LegendGridHeight) {
            SaveImg(VizMapId, BmpFNm, ImageFormat.Bmp, Width, Height, ShowPointNm, PointFontSize, PointNmFontScale,
                PointWgtThreshold, SelCat, ShowPointP, ShowKeyWd, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
        }
        public static void SaveJpg(int VizMapId, string JpgFNm, int Width, int Height, bool ShowPointNm, int PointFontSize,
            int PointNmFontScale, double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd, int KeyWdFontSize,
            bool ShowMgGlass, int LegendGridWidth, int LegendGridHeight) {
            SaveImg(VizMapId, JpgFNm, ImageFormat.Jpeg, Width, Height, ShowPointNm, PointFontSize, PointNmFontScale,
                PointWgtThreshold, SelCat, ShowPointP, ShowKeyWd, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
        }
        public static void SaveTiff(int VizMapId, string TiffFNm, int Width, int Height, bool ShowPointNm, int PointFontSize,
            int PointNmFontScale, double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd, int KeyWdFontSize,
            bool ShowMgGlass, int LegendGridWidth, int LegendGridHeight) {
            SaveImg(VizMapId, TiffFNm, ImageFormat.Tiff, Width, Height, ShowPointNm, PointFontSize, PointNmFontScale,
                PointWgtThreshold, SelCat, ShowPointP, ShowKeyWd, KeyWdFontSize, ShowMgGlass, LegendGridWidth, LegendGridHeight);
        }
        public static void SaveLegend(int VizMapId, string TxtFNm, int LegendGridWidth, int LegendGridHeight) {
            Map(VizMapId).SaveLegend(TxtFNm, LegendGridWidth, LegendGridHeight);
        }
        public static void SaveVrml(int VizMapId, string VrmlFNm, bool ShowPointNm, bool ShowKeyWd) {
            Map(VizMapId).SaveVrml(VrmlFNm, ShowPointNm, ShowKeyWd);
        }
    }
}
