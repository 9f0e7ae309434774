namespace DocAtlasControl {
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// ZoomMode: a drag zooms and a click selects one document. SelectMode: a drag selects the
    /// documents inside it.
    /// </summary>
    public enum VizMapMode { ZoomMode, SelectMode }

    /// <summary>
    /// A document of the map as DocSelected reports it. Select mode fills only DId and Title.
    /// </summary>
    public class VizMapDoc {
        private int _DId;
        private string _Title, _Body, _Url;
        public VizMapDoc(int DId, string Title, string Body, string Url) {
            _DId = DId; _Title = Title; _Body = Body; _Url = Url;
        }
        public int DId { get { return _DId; } }
        public string Title { get { return _Title; } }
        public string Body { get { return _Body; } }
        public string Url { get { return _Url; } }
    }

    /// <summary>
    /// DocV holds the selected documents. It is empty when nothing is selected any more.
    /// </summary>
    public class DocSelectedEventArgs : EventArgs {
        private List<VizMapDoc> _DocV;
        public DocSelectedEventArgs() { _DocV = new List<VizMapDoc>(); }
        public DocSelectedEventArgs(VizMapDoc Doc) { _DocV = new List<VizMapDoc>(); _DocV.Add(Doc); }
        public DocSelectedEventArgs(List<VizMapDoc> DocV) { _DocV = DocV; }
        public List<VizMapDoc> DocV { get { return _DocV; } }
    }

    public delegate void DocSelectedEventHandler(object sender, DocSelectedEventArgs e);
}
