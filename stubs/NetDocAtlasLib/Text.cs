// Stands in for the text side of the DocAtlas library (NetDocAtlasLib), which cannot be had here:
// reading folders, line documents, XML and .bow files, tokenizing, stop words, Porter stemming
// (Debian's libstemmer), n-grams and TF-IDF vectors.
namespace NetDocAtlasLib {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Xml;

    internal class Doc {
        public string Nm = "", Body = "", Url = "", Date = "", Text = "";
        public List<string> Cats = new List<string>(), Authors = new List<string>();
        // word counts (CntP) that become TF-IDF, or given weights
        public Dictionary<int, double> Vec = new Dictionary<int, double>();
        public bool CntP;
    }

    /// <summary>A document collection: its vocabulary (shown forms by word id) and documents.</summary>
    internal class Bow {
        public List<string> Words = new List<string>();
        public Dictionary<string, int> WIdH = new Dictionary<string, int>();
        public Dictionary<string, string> ShowH = new Dictionary<string, string>();
        public List<Doc> Docs = new List<Doc>();
        public HashSet<string> SwSet;
        public bool StemP;
        public Bow(HashSet<string> _SwSet, bool _StemP) { SwSet = _SwSet; StemP = _StemP; }

        public int WId(string Key) {
            int Id;
            if (!WIdH.TryGetValue(Key, out Id)) {
                Id = Words.Count; WIdH[Key] = Id;
                Words.Add(String.Join(" ", Key.Split(' ').Select(K => ShowH.ContainsKey(K) ? ShowH[K] : K)));
            }
            return Id;
        }

        private static readonly Regex TagRx = new Regex("<[^>]*>|&#?\\w+;");
        public static string StripHtml(string Html) { return TagRx.Replace(Html, " "); }

        [DllImport("libstemmer.so.0d")] private static extern IntPtr sb_stemmer_new(string Alg, string Enc);
        [DllImport("libstemmer.so.0d")] private static extern IntPtr sb_stemmer_stem(IntPtr St, byte[] Word, int Len);
        [DllImport("libstemmer.so.0d")] private static extern int sb_stemmer_length(IntPtr St);
        private static IntPtr Porter = IntPtr.Zero;
        private static string Stem(string Word) {
            if (Porter == IntPtr.Zero) Porter = sb_stemmer_new("porter", "UTF_8");
            byte[] WordB = Encoding.UTF8.GetBytes(Word);
            IntPtr StemP = sb_stemmer_stem(Porter, WordB, WordB.Length);
            byte[] StemB = new byte[sb_stemmer_length(Porter)];
            Marshal.Copy(StemP, StemB, 0, StemB.Length);
            return Encoding.UTF8.GetString(StemB);
        }

        /// <summary>Lower-cased runs of letters and digits, stop words dropped, stemmed.</summary>
        public List<string> Tokenize(string Text) {
            List<string> TokV = new List<string>();
            StringBuilder Tok = new StringBuilder();
            foreach (char Ch in Text + " ") {
                if (Char.IsLetterOrDigit(Ch)) { Tok.Append(Char.ToLowerInvariant(Ch)); continue; }
                if (Tok.Length == 0) continue;
                string Word = Tok.ToString(); Tok.Clear();
                if (SwSet.Contains(Word)) continue;
                string Key = StemP ? Stem(Word) : Word;
                if (!ShowH.ContainsKey(Key)) ShowH[Key] = Word;
                TokV.Add(Key);
            }
            return TokV;
        }

        /// <summary>Counts the words and the n-grams (up to MxNGramLen tokens, at least MnNGramFq
        /// times in the collection) of each document's Text.</summary>
        public void CountDocs(int MxNGramLen, int MnNGramFq) {
            List<List<string>> TokVV = Docs.Select(D => Tokenize(D.Text)).ToList();
            Dictionary<string, int> NGramFq = new Dictionary<string, int>();
            foreach (List<string> TokV in TokVV) {
                foreach (string NGram in NGrams(TokV, MxNGramLen)) {
                    int Fq; NGramFq.TryGetValue(NGram, out Fq); NGramFq[NGram] = Fq + 1;
                }
            }
            for (int DocN = 0; DocN < Docs.Count; DocN++) {
                Docs[DocN].CntP = true;
                foreach (string Key in TokVV[DocN].Concat(NGrams(TokVV[DocN], MxNGramLen).Where(G => NGramFq[G] >= MnNGramFq))) {
                    int WordId = WId(Key); double Cnt;
                    Docs[DocN].Vec.TryGetValue(WordId, out Cnt); Docs[DocN].Vec[WordId] = Cnt + 1;
                }
            }
        }
        private static IEnumerable<string> NGrams(List<string> TokV, int MxNGramLen) {
            for (int TokN = 0; TokN < TokV.Count; TokN++)
                for (int Len = 2; Len <= MxNGramLen && TokN + Len <= TokV.Count; Len++)
                    yield return String.Join(" ", TokV.GetRange(TokN, Len));
        }

        /// <summary>Unit-length vectors: TF-IDF for counted documents, given weights for the rest.</summary>
        public List<Dictionary<int, double>> Weigh() {
            Dictionary<int, int> DfH = new Dictionary<int, int>();
            int CntDocs = Docs.Count(D => D.CntP);
            foreach (Doc D in Docs.Where(D => D.CntP))
                foreach (int WordId in D.Vec.Keys) { int Df; DfH.TryGetValue(WordId, out Df); DfH[WordId] = Df + 1; }
            return Docs.Select(D => Unit(D.Vec.ToDictionary(Kv => Kv.Key,
                Kv => D.CntP ? Kv.Value * Math.Log(1.0 + (double)CntDocs / DfH[Kv.Key]) : Kv.Value))).ToList();
        }
        public static Dictionary<int, double> Unit(Dictionary<int, double> Vec) {
            double Len = Math.Sqrt(Vec.Values.Sum(Val => Val * Val));
            return Len > 0 ? Vec.ToDictionary(Kv => Kv.Key, Kv => Kv.Value / Len) : Vec;
        }

        public static readonly HashSet<string> StdSwSet = new HashSet<string>(("a about above after again against all " +
            "am an and any are as at be because been before being below between both but by can could did do does " +
            "doing down during each few for from further had has have having he her here hers herself him himself his " +
            "how i if in into is it its itself just me more most my myself no nor not now of off on once only or other " +
            "our ours ourselves out over own same she should so some such than that the their theirs them themselves " +
            "then there these they this those through to too under until up very was we were what when where which " +
            "while who whom why will with would you your yours yourself yourselves").Split(' '));

        // ---- input files; each gives documents whose Text is still to be counted ----
        public static List<Doc> ReadFolder(string DirNm, bool RecursiveP) {
            List<Doc> DocV = new List<Doc>();
            string[] FNmV = Directory.GetFiles(DirNm, "*", RecursiveP ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
            Array.Sort(FNmV, StringComparer.Ordinal);
            foreach (string FNm in FNmV) {
                string Ext = Path.GetExtension(FNm).ToLowerInvariant();
                if (Ext != ".txt" && Ext != ".htm" && Ext != ".html") continue;
                string Text = File.ReadAllText(FNm);
                if (Ext != ".txt") Text = StripHtml(Text);
                Doc D = new Doc { Nm = Path.GetFileName(FNm), Body = Text.Trim(), Text = Text };
                string SubDirNm = Path.GetDirectoryName(FNm);
                if (RecursiveP && Path.GetFullPath(SubDirNm).TrimEnd('/') != Path.GetFullPath(DirNm).TrimEnd('/'))
                    D.Cats.Add(Path.GetFileName(SubDirNm));
                DocV.Add(D);
            }
            return DocV;
        }
        /// <summary>One document a line: name, then !categories, then the text.</summary>
        public static List<Doc> ReadLnDoc(string FNm) {
            List<Doc> DocV = new List<Doc>();
            foreach (string Ln in File.ReadAllLines(FNm)) {
                string[] TokV = Ln.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (TokV.Length == 0) continue;
                Doc D = new Doc { Nm = TokV[0] };
                int TokN = 1;
                for (; TokN < TokV.Length && TokV[TokN].StartsWith("!"); TokN++) D.Cats.Add(TokV[TokN].Substring(1));
                D.Body = D.Text = String.Join(" ", TokV, TokN, TokV.Length - TokN);
                DocV.Add(D);
            }
            return DocV;
        }
        /// <summary>&lt;docs&gt;&lt;doc date url&gt;&lt;title/&gt;&lt;author/&gt;&lt;cat/&gt;*&lt;body/&gt;&lt;/doc&gt;...&lt;/docs&gt;</summary>
        public static List<Doc> ReadXml(string FNm) {
            XmlDocument XmlDoc = new XmlDocument();
            XmlDoc.Load(FNm);
            List<Doc> DocV = new List<Doc>();
            foreach (XmlElement DocE in XmlDoc.SelectNodes("/docs/doc")) {
                Doc D = new Doc { Url = DocE.GetAttribute("url"), Date = DocE.GetAttribute("date") };
                foreach (XmlElement E in DocE.ChildNodes.OfType<XmlElement>()) {
                    string Val = E.InnerText.Trim();
                    if (E.Name == "title") D.Nm = Val;
                    else if (E.Name == "body") D.Body = Val;
                    else if (E.Name == "cat") D.Cats.Add(Val);
                    else if (E.Name == "author") D.Authors.Add(Val);
                }
                D.Text = D.Nm + " " + D.Body;
                DocV.Add(D);
            }
            return DocV;
        }
        /// <summary>One point per author (per author and date when DynP) with the text of their documents.</summary>
        public static List<Doc> ByAuthor(List<Doc> DocV, bool DynP) {
            Dictionary<string, Doc> AuthorH = new Dictionary<string, Doc>();
            foreach (Doc D in DocV) {
                foreach (string AuthorNm in D.Authors) {
                    string Key = DynP ? AuthorNm + "\t" + D.Date : AuthorNm;
                    Doc A;
                    if (!AuthorH.TryGetValue(Key, out A)) AuthorH[Key] = A = new Doc { Nm = AuthorNm, Date = D.Date };
                    A.Body += D.Nm + "\r\n"; A.Text += " " + D.Text;
                    A.Cats.AddRange(D.Cats.Except(A.Cats));
                }
            }
            return AuthorH.Values.ToList();
        }
        /// <summary>A .bow file: name TAB categories TAB body TAB word:weight pairs, one document a line.</summary>
        public static Bow ReadBow(string FNm) {
            Bow B = new Bow(new HashSet<string>(), false);
            foreach (string Ln in File.ReadAllLines(FNm, Encoding.UTF8)) {
                string[] FldV = Ln.Split('\t');
                if (FldV.Length < 3) continue;
                Doc D = new Doc { Nm = FldV[0], Body = FldV[2] };
                D.Cats.AddRange(FldV[1].Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
                string Pend = "";
                // a word may hold spaces (n-grams): a piece without ":weight" joins the next one
                foreach (string Piece in FldV.Length > 3 ? FldV[3].Split(' ') : new string[0]) {
                    string Pair = Pend + Piece; int ColN = Pair.LastIndexOf(':'); double Wgt;
                    if (ColN > 0 && Double.TryParse(Pair.Substring(ColN + 1), NumberStyles.Float, CultureInfo.InvariantCulture, out Wgt)) {
                        D.Vec[B.WId(Pair.Substring(0, ColN))] = Wgt; Pend = "";
                    } else if (Pair != "") Pend = Pair + " ";
                }
                B.Docs.Add(D);
            }
            return B;
        }
    }
}
