// Stand-in for the maker's SteelFrame library (CAD core), written from the program's callers.
// The register of a drawing document (DrawingDocument.Real / .Draft): keeps in memory what is
// added to it (drawn elements with their headers, line styles, layers, colour pallet, text
// styles, groups, units) and gives it back by Get, Edit, Delete and Count.
//
// Every record gets an ID from one counter of the register, starting at 1 (0 means "none").
// Records are handed in and out as copies, so a caller's object never aliases the stored one.
// A Delete marks the record; positions seen by the index-keyed Get stay as they are until End()
// drops the deleted records.

using System;
using System.Collections.Generic;
using Geometry;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;
using DeleteType = SteelFrame.DrawingDocument.DocumentEnums.Type;

namespace SteelFrame
{
    public class zSFF6x_Base
    {
        public class typ
        {
            /// <summary>A primitive a composite element (a dimension) is made of.</summary>
            public class ExpandData
            {
                public DataType Type;
                public FText FText;
            }
        }

        /// <summary>A drawn element: its header and its data (FLine, FArc2, FText, ...).</summary>
        internal class Element
        {
            public FHeader Header;
            public object Data;
            public bool Deleted;
        }

        /// <summary>A table record (LStyle, Layer, ...).</summary>
        internal class Row<T>
        {
            public T Data;
            public bool Deleted;
        }

        private int mintNextID = 1;
        private readonly List<Element> mcolElement = new List<Element>();
        private readonly Dictionary<int, Element> mcolElementByID = new Dictionary<int, Element>();
        private readonly Dictionary<System.Type, List<Element>> mcolElementByKind = new Dictionary<System.Type, List<Element>>();
        private readonly List<Row<LStyle>> mcolLStyle = new List<Row<LStyle>>();
        private readonly List<Row<Layer>> mcolLayer = new List<Row<Layer>>();
        private readonly List<Row<CPallet>> mcolCPallet = new List<Row<CPallet>>();
        private readonly List<Row<TStyle>> mcolTStyle = new List<Row<TStyle>>();
        private readonly List<Row<Group>> mcolGroup = new List<Row<Group>>();
        private readonly List<Row<Unit>> mcolUnit = new List<Row<Unit>>();

        /// <summary>Drawing scale: model length of 1 mm on paper (sizes text of the text styles).</summary>
        public double prpScale = 1;

        public zSFF6x_Base() { }

        /// <summary>Deep copy of another register.</summary>
        internal zSFF6x_Base(zSFF6x_Base v)
        {
            mintNextID = v.mintNextID;
            prpScale = v.prpScale;
            foreach (Element e in v.mcolElement)
            {
                Element c = new Element { Header = new FHeader(e.Header), Data = CopyData(e.Data), Deleted = e.Deleted };
                mcolElement.Add(c);
                if (!c.Deleted) mcolElementByID[c.Header.ID] = c;
                KindList(c.Data.GetType()).Add(c);
            }
            CopyRows(v.mcolLStyle, mcolLStyle, x => new LStyle(x));
            CopyRows(v.mcolLayer, mcolLayer, x => new Layer(x));
            CopyRows(v.mcolCPallet, mcolCPallet, x => new CPallet(x));
            CopyRows(v.mcolTStyle, mcolTStyle, x => new TStyle(x));
            CopyRows(v.mcolGroup, mcolGroup, x => new Group(x));
            CopyRows(v.mcolUnit, mcolUnit, x => new Unit(ref x));
        }

        private static void CopyRows<T>(List<Row<T>> src, List<Row<T>> dst, Func<T, T> copy)
        {
            foreach (Row<T> r in src) dst.Add(new Row<T> { Data = copy(r.Data), Deleted = r.Deleted });
        }

        #region Counts

        /// <summary>Number of drawn elements (deleted ones count until End).</summary>
        public int Count_Header { get { return mcolElement.Count; } }
        public int Count_Line { get { return KindList(typeof(FLine)).Count; } }
        public int Count_Arc { get { return KindList(typeof(FArc2)).Count; } }
        public int Count_EllipseArc { get { return KindList(typeof(FEllipseArc)).Count; } }
        public int Count_Text { get { return KindList(typeof(FText)).Count; } }
        public int Count_Layer { get { return mcolLayer.Count; } }
        public int Count_Group { get { return mcolGroup.Count; } }
        public int Count_Unit { get { return mcolUnit.Count; } }

        #endregion

        #region Add

        public int Add(ref FHeader robjHeader, ref FPoint robjData) { return AddElement(robjHeader, new FPoint(ref robjData), DataType.Point); }
        public int Add(ref FHeader robjHeader, ref FLine robjData) { return AddElement(robjHeader, new FLine(ref robjData), DataType.Line); }
        public int Add(ref FHeader robjHeader, ref FArc2 robjData) { return AddElement(robjHeader, new FArc2(ref robjData), DataType.Arc); }
        public int Add(ref FHeader robjHeader, ref FEllipseArc robjData) { return AddElement(robjHeader, new FEllipseArc(ref robjData), DataType.Ellipse); }
        public int Add(ref FHeader robjHeader, ref FPolyline robjData) { return AddElement(robjHeader, new FPolyline(ref robjData), DataType.PolyLine); }
        public int Add(ref FHeader robjHeader, ref FText robjData) { return AddElement(robjHeader, new FText(ref robjData), DataType.Text); }
        public int Add(ref FHeader robjHeader, ref FDimLinear robjData) { return AddElement(robjHeader, new FDimLinear(ref robjData), DataType.DImensionL); }
        public int Add(ref FHeader robjHeader, ref FDimCircular robjData) { return AddElement(robjHeader, new FDimCircular(ref robjData), DataType.DImension); }

        public int Add(ref LStyle robjData) { LStyle c = new LStyle(robjData); c.ID = NewID(); mcolLStyle.Add(new Row<LStyle> { Data = c }); return c.ID; }
        public int Add(ref Layer robjData) { Layer c = new Layer(robjData); c.ID = NewID(); mcolLayer.Add(new Row<Layer> { Data = c }); return c.ID; }
        public int Add(ref CPallet robjData) { CPallet c = new CPallet(robjData); c.ID = NewID(); mcolCPallet.Add(new Row<CPallet> { Data = c }); return c.ID; }
        public int Add(ref TStyle robjData) { TStyle c = new TStyle(robjData); c.ID = NewID(); mcolTStyle.Add(new Row<TStyle> { Data = c }); return c.ID; }
        public int Add(ref Group robjData) { Group c = new Group(robjData); c.ID = NewID(); mcolGroup.Add(new Row<Group> { Data = c }); return c.ID; }
        public int Add(ref Unit robjData) { Unit c = new Unit(ref robjData); c.ID = NewID(); mcolUnit.Add(new Row<Unit> { Data = c }); return c.ID; }

        private int NewID()
        {
            return mintNextID++;
        }

        private int AddElement(FHeader vobjHeader, object vobjData, DataType venmType)
        {
            FHeader h = vobjHeader == null ? new FHeader() : new FHeader(vobjHeader);
            h.ID = NewID();
            h.Type = venmType;
            SetID(vobjData, h.ID);
            Element e = new Element { Header = h, Data = vobjData };
            mcolElement.Add(e);
            mcolElementByID.Add(h.ID, e);
            KindList(vobjData.GetType()).Add(e);
            return h.ID;
        }

        #endregion

        #region Get

        public bool Get(GetArgType venmArg, int vintKey, ref FHeader robjData)
        {
            Element e = FindElement(venmArg, vintKey, null);
            if (e == null) return false;
            robjData = new FHeader(e.Header);
            return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, ref FPoint robjData)
        {
            Element e = FindElement(venmArg, vintKey, typeof(FPoint));
            if (e == null) return false;
            FPoint d = (FPoint)e.Data; robjData = new FPoint(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, out FLine robjData)
        {
            robjData = null;
            Element e = FindElement(venmArg, vintKey, typeof(FLine));
            if (e == null) return false;
            FLine d = (FLine)e.Data; robjData = new FLine(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, ref FArc2 robjData)
        {
            Element e = FindElement(venmArg, vintKey, typeof(FArc2));
            if (e == null) return false;
            FArc2 d = (FArc2)e.Data; robjData = new FArc2(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, ref FEllipseArc robjData)
        {
            Element e = FindElement(venmArg, vintKey, typeof(FEllipseArc));
            if (e == null) return false;
            FEllipseArc d = (FEllipseArc)e.Data; robjData = new FEllipseArc(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, ref FPolyline robjData)
        {
            Element e = FindElement(venmArg, vintKey, typeof(FPolyline));
            if (e == null) return false;
            FPolyline d = (FPolyline)e.Data; robjData = new FPolyline(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, ref FText robjData)
        {
            Element e = FindElement(venmArg, vintKey, typeof(FText));
            if (e == null) return false;
            FText d = (FText)e.Data; robjData = new FText(ref d); return true;
        }
        public bool Get(GetArgType2 venmArg, int vintKey, out FDimLinear robjData)
        {
            robjData = null;
            Element e = FindElement(venmArg, vintKey, typeof(FDimLinear));
            if (e == null) return false;
            FDimLinear d = (FDimLinear)e.Data; robjData = new FDimLinear(ref d); return true;
        }

        public bool Get(GetArgType venmArg, int vintKey, out Layer robjData)
        {
            Layer d = FindRow(mcolLayer, venmArg, vintKey, x => x.ID);
            robjData = d == null ? null : new Layer(d);
            return d != null;
        }
        public bool Get(GetArgType venmArg, int vintKey, out TStyle robjData)
        {
            TStyle d = FindRow(mcolTStyle, venmArg, vintKey, x => x.ID);
            robjData = d == null ? null : new TStyle(d);
            return d != null;
        }
        public bool Get(GetArgType venmArg, int vintKey, out Group robjData)
        {
            Group d = FindRow(mcolGroup, venmArg, vintKey, x => x.ID);
            robjData = d == null ? null : new Group(d);
            return d != null;
        }
        public bool Get(GetArgType venmArg, int vintKey, ref Unit robjData)
        {
            Unit d = FindRow(mcolUnit, venmArg, vintKey, x => x.ID);
            if (d == null) return false;
            robjData = new Unit(ref d);
            return true;
        }

        #endregion

        #region Edit

        public void Edit(GetArgType2 venmArg, int vintKey, ref FLine robjData) { EditElement(venmArg, vintKey, new FLine(ref robjData)); }
        public void Edit(GetArgType2 venmArg, int vintKey, ref FText robjData) { EditElement(venmArg, vintKey, new FText(ref robjData)); }
        public void Edit(GetArgType2 venmArg, int vintKey, ref FDimLinear robjData) { EditElement(venmArg, vintKey, new FDimLinear(ref robjData)); }

        public void Edit(GetArgType venmArg, int vintKey, ref Layer robjData)
        {
            int i = FindRowIndex(mcolLayer, venmArg, vintKey, x => x.ID);
            if (i < 0) return;
            Layer c = new Layer(robjData);
            c.ID = mcolLayer[i].Data.ID;
            mcolLayer[i].Data = c;
        }
        public void Edit(GetArgType venmArg, int vintKey, ref Unit robjData)
        {
            int i = FindRowIndex(mcolUnit, venmArg, vintKey, x => x.ID);
            if (i < 0) return;
            Unit c = new Unit(ref robjData);
            c.ID = mcolUnit[i].Data.ID;
            mcolUnit[i].Data = c;
        }

        private void EditElement(GetArgType2 venmArg, int vintKey, object vobjData)
        {
            Element e = FindElement(venmArg, vintKey, vobjData.GetType());
            if (e == null) return;
            SetID(vobjData, e.Header.ID);
            e.Data = vobjData;
        }

        #endregion

        #region Delete

        /// <summary>Deletes a layer, or a drawn element (Text: only a text; Figure: not a text).</summary>
        public void Delete(DeleteType venmType, GetArgType venmArg, int vintKey)
        {
            if (venmType == DeleteType.Layer)
            {
                int i = FindRowIndex(mcolLayer, venmArg, vintKey, x => x.ID);
                if (i >= 0) mcolLayer[i].Deleted = true;
                return;
            }
            Element e = FindElement(venmArg, vintKey, null);
            if (e == null) return;
            if (venmType == DeleteType.Text && !(e.Data is FText)) return;
            if (venmType == DeleteType.Figure && e.Data is FText) return;
            e.Deleted = true;
            mcolElementByID.Remove(e.Header.ID);
        }

        #endregion

        /// <summary>Ends a run of edits: records marked by Delete are dropped, positions close up.</summary>
        public void End()
        {
            mcolElement.RemoveAll(e => e.Deleted);
            foreach (List<Element> l in mcolElementByKind.Values) l.RemoveAll(e => e.Deleted);
            mcolLayer.RemoveAll(r => r.Deleted);
        }

        /// <summary>
        /// The primitives a linear dimension is drawn with, as far as the program reads them: the
        /// text of its value, centred on the dimension line (Span away from Ps-Pe), Offset.Y clear of
        /// it, in the document's first text style.
        /// </summary>
        public static void Expand_DimLinear(ref zSFF6x_Base robjBase, ref FDimLinear robjDim, ref List<typ.ExpandData> rcolData)
        {
            rcolData = new List<typ.ExpandData>();
            if (robjDim == null) return;

            double dx = robjDim.Pe.X - robjDim.Ps.X;
            double dy = robjDim.Pe.Y - robjDim.Ps.Y;
            double len = Math.Sqrt(dx * dx + dy * dy);
            if (len == 0) { dx = 1; dy = 0; } else { dx /= len; dy /= len; }
            // Left normal of Ps->Pe: a positive Span puts the dimension line on that side.
            double nx = -dy, ny = dx;
            double side = robjDim.Span < 0 ? -1 : 1;

            DimTextInfo info = robjDim.Text == null ? new DimTextInfo() : new DimTextInfo(robjDim.Text);
            double gap = info.Offset.Y;

            FText t = new FText();
            t.Text = info;
            t.Pos = new zDL_Point(
                (robjDim.Ps.X + robjDim.Pe.X) / 2 + nx * (robjDim.Span + side * gap),
                (robjDim.Ps.Y + robjDim.Pe.Y) / 2 + ny * (robjDim.Span + side * gap));
            t.Angle = Math.Atan2(dy, dx) * 180 / Math.PI;
            if (t.Angle < 0) t.Angle += 360;
            bool up = side > 0;
            if (info.Reverse)
            {
                t.Angle = (t.Angle + 180) % 360;
                up = !up;
            }
            t.TextPos = up ? TextPos.DownCenter : TextPos.TopCenter;
            foreach (Row<TStyle> r in robjBase.mcolTStyle)
            {
                if (!r.Deleted) { t.TStyleID = r.Data.ID; break; }
            }
            rcolData.Add(new typ.ExpandData { Type = DataType.Text, FText = t });
        }

        #region Lookup

        private static bool IsPosition(GetArgType venmArg)
        {
            return venmArg == GetArgType.Get_Num || venmArg == GetArgType.Index
                || venmArg == GetArgType.IndexKey || venmArg == GetArgType.OrderNumber;
        }

        private static bool IsPosition(GetArgType2 venmArg)
        {
            return venmArg == GetArgType2.Get_Num || venmArg == GetArgType2.TYPE_REAL || venmArg == GetArgType2.ntype;
        }

        private List<Element> KindList(System.Type vtypKind)
        {
            List<Element> l;
            if (!mcolElementByKind.TryGetValue(vtypKind, out l))
            {
                l = new List<Element>();
                mcolElementByKind.Add(vtypKind, l);
            }
            return l;
        }

        /// <summary>By position in drawing order, or by ID (any kind when vtypKind is null).</summary>
        private Element FindElement(GetArgType venmArg, int vintKey, System.Type vtypKind)
        {
            if (IsPosition(venmArg))
            {
                if (vintKey < 0 || vintKey >= mcolElement.Count) return null;
                Element p = mcolElement[vintKey];
                return p.Deleted ? null : p;
            }
            return FindElementByID(vintKey, vtypKind);
        }

        /// <summary>By position among the elements of the kind, or by ID.</summary>
        private Element FindElement(GetArgType2 venmArg, int vintKey, System.Type vtypKind)
        {
            if (IsPosition(venmArg))
            {
                List<Element> l = KindList(vtypKind);
                if (vintKey < 0 || vintKey >= l.Count) return null;
                Element p = l[vintKey];
                return p.Deleted ? null : p;
            }
            return FindElementByID(vintKey, vtypKind);
        }

        private Element FindElementByID(int vintID, System.Type vtypKind)
        {
            Element e;
            if (!mcolElementByID.TryGetValue(vintID, out e)) return null;
            if (vtypKind != null && e.Data.GetType() != vtypKind) return null;
            return e;
        }

        private static int FindRowIndex<T>(List<Row<T>> vcolRow, GetArgType venmArg, int vintKey, Func<T, int> id)
        {
            if (IsPosition(venmArg))
            {
                if (vintKey < 0 || vintKey >= vcolRow.Count || vcolRow[vintKey].Deleted) return -1;
                return vintKey;
            }
            for (int i = 0; i < vcolRow.Count; i++)
            {
                if (!vcolRow[i].Deleted && id(vcolRow[i].Data) == vintKey) return i;
            }
            return -1;
        }

        private static T FindRow<T>(List<Row<T>> vcolRow, GetArgType venmArg, int vintKey, Func<T, int> id) where T : class
        {
            int i = FindRowIndex(vcolRow, venmArg, vintKey, id);
            return i < 0 ? null : vcolRow[i].Data;
        }

        #endregion

        #region Element data helpers

        private static void SetID(object vobjData, int vintID)
        {
            if (vobjData is FPoint) ((FPoint)vobjData).ID = vintID;
            else if (vobjData is FLine) ((FLine)vobjData).ID = vintID;
            else if (vobjData is FArc2) ((FArc2)vobjData).ID = vintID;
            else if (vobjData is FEllipseArc) ((FEllipseArc)vobjData).ID = vintID;
            else if (vobjData is FPolyline) ((FPolyline)vobjData).ID = vintID;
            else if (vobjData is FText) ((FText)vobjData).ID = vintID;
            else if (vobjData is FDimLinear) ((FDimLinear)vobjData).ID = vintID;
            else if (vobjData is FDimCircular) ((FDimCircular)vobjData).ID = vintID;
        }

        internal static object CopyData(object v)
        {
            if (v is FPoint) { FPoint x = (FPoint)v; return new FPoint(ref x); }
            if (v is FLine) { FLine x = (FLine)v; return new FLine(ref x); }
            if (v is FArc2) { FArc2 x = (FArc2)v; return new FArc2(ref x); }
            if (v is FEllipseArc) { FEllipseArc x = (FEllipseArc)v; return new FEllipseArc(ref x); }
            if (v is FPolyline) { FPolyline x = (FPolyline)v; return new FPolyline(ref x); }
            if (v is FText) { FText x = (FText)v; return new FText(ref x); }
            if (v is FDimLinear) { FDimLinear x = (FDimLinear)v; return new FDimLinear(ref x); }
            if (v is FDimCircular) { FDimCircular x = (FDimCircular)v; return new FDimCircular(ref x); }
            throw new ArgumentException("unknown element data");
        }

        /// <summary>The live elements (not deleted), for the document's transforms.</summary>
        internal IEnumerable<Element> LiveElements()
        {
            foreach (Element e in mcolElement) if (!e.Deleted) yield return e;
        }

        #endregion
    }
}
