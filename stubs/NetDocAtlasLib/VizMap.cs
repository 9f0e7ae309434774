// Stands in for the map side of the DocAtlas library (NetDocAtlasLib), which cannot be had here:
// placing points by PCA (power iteration), frames, zoom and selection, painting with System.Drawing,
// and the saved map, legend and VRML files.
namespace NetDocAtlasLib {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    internal class Pt {
        public string Title = "", Body = "", Url = "";
        public List<int> CatV = new List<int>();
        public int FrameN;
        public double X, Y, Wgt;
        public Dictionary<int, double> KwVec = new Dictionary<int, double>();
    }

    internal class VizMap {
        public List<string> Words = new List<string>(), CatNmV = new List<string>(), FrameNmV = new List<string>();
        public List<Pt> PtV = new List<Pt>();
        public int FrameN = 0;
        public bool ZoomModeP = true;
        public RectangleF View = new RectangleF(0, 0, 1, 1);
        public Stack<RectangleF> ZoomStack = new Stack<RectangleF>();
        public int SelDId = -1;
        public SortedSet<int> SelDIdSet = new SortedSet<int>();
        private Point DownPt, CurPt, GlassPt;
        private bool DownP, InP;
        private Size CurSize = new Size(1, 1);
        private string GlassStr = "";
        private const int Margin = 30, ClickDist = 12, GlassRadius = 40;

        public VizMap() { }
        /// <summary>Points from Bow's documents, placed by Bow's vectors; key words from KwBow's.</summary>
        public VizMap(Bow B, Bow KwB, bool DynP) {
            Words = KwB.Words;
            CatNmV = B.Docs.SelectMany(D => D.Cats).Distinct().OrderBy(Nm => Nm, StringComparer.Ordinal).ToList();
            DateTime Dt;
            FrameNmV = DynP ? B.Docs.Select(D => D.Date).Distinct()
                .OrderBy(Nm => DateTime.TryParse(Nm, CultureInfo.InvariantCulture, DateTimeStyles.None, out Dt) ? Dt : DateTime.MaxValue)
                .ThenBy(Nm => Nm, StringComparer.Ordinal).ToList() : new List<string> { "" };
            List<Dictionary<int, double>> VecV = B.Weigh(), KwVecV = KwB.Weigh();
            for (int DocN = 0; DocN < B.Docs.Count; DocN++) {
                Doc D = B.Docs[DocN];
                PtV.Add(new Pt { Title = D.Nm, Body = D.Body, Url = D.Url, FrameN = DynP ? FrameNmV.IndexOf(D.Date) : 0,
                    CatV = D.Cats.Select(Nm => CatNmV.IndexOf(Nm)).ToList(),
                    KwVec = DocN < KwVecV.Count ? KwVecV[DocN] : new Dictionary<int, double>() });
            }
            Place(VecV);
        }

        private static double Dot(Dictionary<int, double> V1, Dictionary<int, double> V2) {
            double Sum = 0, Val;
            foreach (KeyValuePair<int, double> Kv in V1) if (V2.TryGetValue(Kv.Key, out Val)) Sum += Kv.Value * Val;
            return Sum;
        }
        /// <summary>X and Y: the first two principal components of the vectors (power iteration on the
        /// centred Gram matrix), each scaled to 0..1. Wgt: similarity to the mean vector, the largest 1.</summary>
        private void Place(List<Dictionary<int, double>> VecV) {
            int Pts = VecV.Count;
            double[,] Gram = new double[Pts, Pts];
            double[] RowMean = new double[Pts];
            for (int PtN1 = 0; PtN1 < Pts; PtN1++)
                for (int PtN2 = 0; PtN2 <= PtN1; PtN2++) Gram[PtN1, PtN2] = Gram[PtN2, PtN1] = Dot(VecV[PtN1], VecV[PtN2]);
            for (int PtN1 = 0; PtN1 < Pts; PtN1++) for (int PtN2 = 0; PtN2 < Pts; PtN2++) RowMean[PtN1] += Gram[PtN1, PtN2] / Pts;
            double AllMean = RowMean.Sum() / Math.Max(1, Pts);
            for (int PtN1 = 0; PtN1 < Pts; PtN1++)
                for (int PtN2 = 0; PtN2 < Pts; PtN2++) Gram[PtN1, PtN2] += AllMean - RowMean[PtN1] - RowMean[PtN2];
            double[] XV = PowerIter(Gram, null), YV = PowerIter(Gram, XV);
            double[] CentV = RowMean.Select(Mean => Mean / Math.Sqrt(Math.Max(AllMean, 1e-12))).ToArray();
            double MxCent = CentV.DefaultIfEmpty(0).Max();
            for (int PtN = 0; PtN < Pts; PtN++) {
                PtV[PtN].X = Scale(XV, PtN); PtV[PtN].Y = Scale(YV, PtN);
                PtV[PtN].Wgt = MxCent > 0 ? CentV[PtN] / MxCent : 1;
            }
        }
        private static double[] PowerIter(double[,] Gram, double[] OrthV) {
            int Pts = Gram.GetLength(0);
            double[] V = Enumerable.Range(0, Pts).Select(PtN => 1.0 + (PtN * 7 % 11) / 10.0).ToArray();
            for (int IterN = 0; IterN < 300; IterN++) {
                double[] NewV = new double[Pts];
                for (int PtN1 = 0; PtN1 < Pts; PtN1++) for (int PtN2 = 0; PtN2 < Pts; PtN2++) NewV[PtN1] += Gram[PtN1, PtN2] * V[PtN2];
                if (OrthV != null) { double Proj = NewV.Zip(OrthV, (A, B) => A * B).Sum(); for (int PtN = 0; PtN < Pts; PtN++) NewV[PtN] -= Proj * OrthV[PtN]; }
                double Len = Math.Sqrt(NewV.Sum(Val => Val * Val));
                if (Len < 1e-12) return new double[Pts];
                V = NewV.Select(Val => Val / Len).ToArray();
            }
            return V;
        }
        private static double Scale(double[] V, int N) {
            double Mn = V.Min(), Mx = V.Max();
            return Mx - Mn < 1e-9 ? 0.5 : (V[N] - Mn) / (Mx - Mn);
        }

        // ---- key words ----
        public List<string> KeyWds(IEnumerable<int> PtIdV, int MxWords) {
            Dictionary<int, double> SumH = new Dictionary<int, double>();
            foreach (int PtId in PtIdV)
                foreach (KeyValuePair<int, double> Kv in PtV[PtId].KwVec) { double Sum; SumH.TryGetValue(Kv.Key, out Sum); SumH[Kv.Key] = Sum + Kv.Value; }
            return SumH.Where(Kv => Kv.Value > 0 && Kv.Key < Words.Count).OrderByDescending(Kv => Kv.Value).ThenBy(Kv => Kv.Key)
                .Take(MxWords).Select(Kv => Words[Kv.Key]).ToList();
        }

        // ---- view: unit square <-> pixels ----
        private PointF ToPx(double X, double Y, Size Sz) {
            return new PointF((float)(Margin + (X - View.X) / View.Width * (Sz.Width - 2 * Margin)),
                (float)(Margin + (Y - View.Y) / View.Height * (Sz.Height - 2 * Margin)));
        }
        private PointF ToUnit(Point Px, Size Sz) {
            return new PointF(View.X + (Px.X - Margin) * View.Width / Math.Max(1, Sz.Width - 2 * Margin),
                View.Y + (Px.Y - Margin) * View.Height / Math.Max(1, Sz.Height - 2 * Margin));
        }
        /// <summary>What the picture shows: the view and the margin around it.</summary>
        private RectangleF ShownRect(Size Sz) {
            PointF P1 = ToUnit(Point.Empty, Sz), P2 = ToUnit(new Point(Sz.Width, Sz.Height), Sz);
            return RectangleF.FromLTRB(P1.X, P1.Y, P2.X, P2.Y);
        }
        private IEnumerable<int> PtIdsIn(RectangleF Rect) {
            // edges included, so the points on the map's border show
            return Enumerable.Range(0, PtV.Count).Where(PtN => PtV[PtN].FrameN == FrameN).Where(PtN => PtV[PtN].X >= Rect.Left && PtV[PtN].X <= Rect.Right
                && PtV[PtN].Y >= Rect.Top && PtV[PtN].Y <= Rect.Bottom);
        }
        private int NearPtId(Point Px) {
            return PtIdsIn(ShownRect(CurSize)).Select(PtN => new { PtN, Px = ToPx(PtV[PtN].X, PtV[PtN].Y, CurSize) })
                .Select(P => new { P.PtN, Dist = Math.Sqrt(Math.Pow(P.Px.X - Px.X, 2) + Math.Pow(P.Px.Y - Px.Y, 2)) })
                .Where(P => P.Dist <= ClickDist).OrderBy(P => P.Dist).Select(P => P.PtN).DefaultIfEmpty(-1).First();
        }
        private RectangleF DragRect() {
            PointF P1 = ToUnit(DownPt, CurSize), P2 = ToUnit(CurPt, CurSize);
            return RectangleF.FromLTRB(Math.Min(P1.X, P2.X), Math.Min(P1.Y, P2.Y), Math.Max(P1.X, P2.X), Math.Max(P1.Y, P2.Y));
        }
        private bool DraggedP() { return Math.Abs(CurPt.X - DownPt.X) > 3 || Math.Abs(CurPt.Y - DownPt.Y) > 3; }

        // ---- mouse ----
        public void MouseLeftDown(int X, int Y, int Width, int Height) {
            CurSize = new Size(Width, Height); DownPt = CurPt = new Point(X, Y); DownP = true;
        }
        public bool MouseMove(int X, int Y, int Width, int Height, int MgGlassKeyWds) {
            CurSize = new Size(Width, Height); CurPt = new Point(X, Y); InP = true;
            if (DownP) return true;
            string NewGlassStr = String.Join("\n", KeyWds(PtIdsIn(ShownRect(CurSize)).Where(PtN => {
                PointF Px = ToPx(PtV[PtN].X, PtV[PtN].Y, CurSize);
                return Math.Pow(Px.X - X, 2) + Math.Pow(Px.Y - Y, 2) <= GlassRadius * GlassRadius; }), MgGlassKeyWds));
            if (NewGlassStr == GlassStr) return false;
            GlassStr = NewGlassStr; GlassPt = CurPt;
            return true;
        }
        public void MouseLeftUp(int X, int Y, int Width, int Height) {
            CurSize = new Size(Width, Height); CurPt = new Point(X, Y);
            if (!DownP) return;
            DownP = false;
            if (DraggedP() && ZoomModeP) { ZoomStack.Push(View); View = DragRect(); }
            else if (DraggedP()) { SelDId = -1; SelDIdSet = new SortedSet<int>(PtIdsIn(DragRect())); }
            else {
                int PtId = NearPtId(CurPt);
                SelDId = ZoomModeP ? PtId : -1; SelDIdSet.Clear();
                if (PtId != -1) SelDIdSet.Add(PtId);
            }
        }
        public void MouseEnter() { InP = true; }
        public void MouseLeave() { InP = false; DownP = false; GlassStr = ""; }
        public void MouseWheel(int Sign, int MgGlassKeyWds) {
            if (Sign == 0) return;
            float Factor = Sign > 0 ? 0.8f : 1.25f;
            PointF Center = InP ? ToUnit(CurPt, CurSize) : new PointF(View.X + View.Width / 2, View.Y + View.Height / 2);
            ZoomStack.Push(View);
            View = new RectangleF(Center.X - (Center.X - View.X) * Factor, Center.Y - (Center.Y - View.Y) * Factor,
                View.Width * Factor, View.Height * Factor);
            GlassStr = "";
        }
        public void ZoomOut() { if (ZoomStack.Count > 0) View = ZoomStack.Pop(); }
        public void ZoomAll() { ZoomStack.Clear(); View = new RectangleF(0, 0, 1, 1); }

        // ---- painting ----
        public void Paint(Graphics G, Size Sz, bool ShowPointNm, int PointFontSize, int PointNmFontScale,
            double PointWgtThreshold, int SelCat, bool ShowPointP, bool ShowKeyWd, int KeyWdFontSize, bool ShowMgGlass,
            int LegendGridWidth, int LegendGridHeight) {
            G.Clear(Color.White);
            List<int> VisPtIdV = PtIdsIn(ShownRect(Sz)).ToList();
            if (ShowKeyWd) {
                // key words of each region of a 3 x 3 grid over the visible map, at its points' middle
                using (Font KwFont = new Font(FontFamily.GenericSansSerif, KeyWdFontSize, FontStyle.Bold))
                foreach (IGrouping<int, int> Region in VisPtIdV.GroupBy(PtN => {
                    PointF Px = ToPx(PtV[PtN].X, PtV[PtN].Y, Sz);
                    return Math.Min(2, Math.Max(0, (int)(3 * Px.X / Sz.Width))) * 3 + Math.Min(2, Math.Max(0, (int)(3 * Px.Y / Sz.Height))); })) {
                    string KwStr = String.Join(", ", KeyWds(Region, 3));
                    SizeF StrSz = G.MeasureString(KwStr, KwFont);
                    PointF Mid = ToPx(Region.Average(PtN => PtV[PtN].X), Region.Average(PtN => PtV[PtN].Y), Sz);
                    G.DrawString(KwStr, KwFont, Brushes.DarkGray, Math.Max(0, Math.Min(Sz.Width - StrSz.Width, Mid.X - StrSz.Width / 2)), Mid.Y - StrSz.Height / 2);
                }
            }
            for (int ColN = 1; ColN < LegendGridWidth; ColN++) {
                float GridX = ToPx((double)ColN / LegendGridWidth, 0, Sz).X;
                G.DrawLine(Pens.LightGray, GridX, 0, GridX, Sz.Height);
            }
            for (int RowN = 1; RowN < LegendGridHeight; RowN++) {
                float GridY = ToPx(0, (double)RowN / LegendGridHeight, Sz).Y;
                G.DrawLine(Pens.LightGray, 0, GridY, Sz.Width, GridY);
            }
            foreach (int PtN in VisPtIdV) {
                Pt P = PtV[PtN];
                PointF Px = ToPx(P.X, P.Y, Sz);
                if (ShowPointP) G.FillEllipse(P.CatV.Contains(SelCat) ? Brushes.Red : Brushes.Navy, Px.X - 3, Px.Y - 3, 6, 6);
                if (SelDIdSet.Contains(PtN)) G.DrawEllipse(Pens.LimeGreen, Px.X - 6, Px.Y - 6, 12, 12);
                if (ShowPointNm && P.Wgt >= PointWgtThreshold) {
                    using (Font NmFont = new Font(FontFamily.GenericSansSerif, (float)(PointFontSize + (PointNmFontScale - 2) * P.Wgt))) {
                        // a name that would leave the picture on the right goes left of its point
                        SizeF StrSz = G.MeasureString(P.Title, NmFont);
                        G.DrawString(P.Title, NmFont, Brushes.Black, Px.X + 5 + StrSz.Width > Sz.Width ? Px.X - 5 - StrSz.Width : Px.X + 5, Px.Y - 5);
                    }
                }
            }
            if (DownP && DraggedP())
                G.DrawRectangle(Pens.Gray, Math.Min(DownPt.X, CurPt.X), Math.Min(DownPt.Y, CurPt.Y),
                    Math.Abs(CurPt.X - DownPt.X), Math.Abs(CurPt.Y - DownPt.Y));
            if (ShowMgGlass && InP && !DownP && GlassStr != "") {
                // the magnifying glass: key words of the points near the pointer, in a box beside it
                using (Font GlassFont = new Font(FontFamily.GenericSansSerif, 9)) {
                    SizeF StrSz = G.MeasureString(GlassStr, GlassFont);
                    G.DrawEllipse(Pens.Orange, GlassPt.X - GlassRadius, GlassPt.Y - GlassRadius, 2 * GlassRadius, 2 * GlassRadius);
                    G.FillRectangle(Brushes.LightYellow, GlassPt.X + 12, GlassPt.Y + 12, StrSz.Width, StrSz.Height);
                    G.DrawRectangle(Pens.Orange, GlassPt.X + 12, GlassPt.Y + 12, StrSz.Width, StrSz.Height);
                    G.DrawString(GlassStr, GlassFont, Brushes.Black, GlassPt.X + 12, GlassPt.Y + 12);
                }
            }
        }

        // ---- files ----
        public void SaveLegend(string FNm, int GridWidth, int GridHeight) {
            StringBuilder Legend = new StringBuilder();
            for (int RowN = 0; RowN < GridHeight; RowN++)
                for (int ColN = 0; ColN < GridWidth; ColN++) {
                    RectangleF Cell = RectangleF.FromLTRB((float)ColN / GridWidth, (float)RowN / GridHeight,
                        (float)(ColN + 1) / GridWidth, (float)(RowN + 1) / GridHeight);
                    Legend.AppendFormat("{0} {1}: {2}\n", RowN, ColN, String.Join(", ", KeyWds(PtIdsIn(Cell), 5)));
                }
            File.WriteAllText(FNm, Legend.ToString());
        }
        private static string VrmlStr(string Str) { return "\"" + Str.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\""; }
        /// <summary>VRML 2.0: a sphere a point (frames one behind another), names and region key words as text.</summary>
        public void SaveVrml(string FNm, bool ShowPointNm, bool ShowKeyWd) {
            StringBuilder Vrml = new StringBuilder("#VRML V2.0 utf8\n");
            Func<double, double, double, string, double, string> Text = (X, Y, Z, Str, Size) => String.Format(CultureInfo.InvariantCulture,
                "Transform {{ translation {0:0.####} {1:0.####} {2:0.####} children [ Billboard {{ children [ Shape {{ geometry Text {{ string [ {3} ] fontStyle FontStyle {{ size {4} }} }} }} ] }} ] }}\n",
                X, Y, Z, VrmlStr(Str), Size);
            foreach (Pt P in PtV) {
                Vrml.AppendFormat(CultureInfo.InvariantCulture, "Transform {{ translation {0:0.####} {1:0.####} {2:0.####} children [ Shape {{ " +
                    "appearance Appearance {{ material Material {{ diffuseColor 0 0 0.5 }} }} geometry Sphere {{ radius 0.01 }} }} ] }}\n",
                    P.X, 1 - P.Y, -0.2 * P.FrameN);
                if (ShowPointNm) Vrml.Append(Text(P.X + 0.015, 1 - P.Y, -0.2 * P.FrameN, P.Title, 0.02));
            }
            if (ShowKeyWd)
                foreach (IGrouping<int, int> Region in Enumerable.Range(0, PtV.Count).GroupBy(PtN => Math.Min(2, (int)(3 * PtV[PtN].X)) * 3 + Math.Min(2, (int)(3 * PtV[PtN].Y))))
                    Vrml.Append(Text(Region.Average(PtN => PtV[PtN].X), 1 - Region.Average(PtN => PtV[PtN].Y), 0.05, String.Join(", ", KeyWds(Region, 3)), 0.03));
            File.WriteAllText(FNm, Vrml.ToString());
        }
        public void Save(string FNm) {
            using (BinaryWriter Wr = new BinaryWriter(File.Create(FNm), Encoding.UTF8)) {
                Wr.Write("VIZMAP1");
                foreach (List<string> StrV in new[] { Words, CatNmV, FrameNmV }) { Wr.Write(StrV.Count); StrV.ForEach(Wr.Write); }
                Wr.Write(PtV.Count);
                foreach (Pt P in PtV) {
                    Wr.Write(P.Title); Wr.Write(P.Body); Wr.Write(P.Url); Wr.Write(P.FrameN);
                    Wr.Write(P.X); Wr.Write(P.Y); Wr.Write(P.Wgt);
                    Wr.Write(P.CatV.Count); P.CatV.ForEach(Wr.Write);
                    Wr.Write(P.KwVec.Count);
                    foreach (KeyValuePair<int, double> Kv in P.KwVec) { Wr.Write(Kv.Key); Wr.Write(Kv.Value); }
                }
            }
        }
        public static VizMap Load(string FNm) {
            VizMap Map = new VizMap();
            using (BinaryReader Rd = new BinaryReader(File.OpenRead(FNm), Encoding.UTF8)) {
                if (Rd.ReadString() != "VIZMAP1") throw new InvalidDataException(FNm + " is not a saved map");
                foreach (List<string> StrV in new[] { Map.Words, Map.CatNmV, Map.FrameNmV })
                    for (int StrN = Rd.ReadInt32(); StrN > 0; StrN--) StrV.Add(Rd.ReadString());
                for (int PtN = Rd.ReadInt32(); PtN > 0; PtN--) {
                    Pt P = new Pt { Title = Rd.ReadString(), Body = Rd.ReadString(), Url = Rd.ReadString(), FrameN = Rd.ReadInt32(),
                        X = Rd.ReadDouble(), Y = Rd.ReadDouble(), Wgt = Rd.ReadDouble() };
                    for (int CatN = Rd.ReadInt32(); CatN > 0; CatN--) P.CatV.Add(Rd.ReadInt32());
                    for (int KwN = Rd.ReadInt32(); KwN > 0; KwN--) P.KwVec[Rd.ReadInt32()] = Rd.ReadDouble();
                    Map.PtV.Add(P);
                }
            }
            return Map;
        }
    }
}
