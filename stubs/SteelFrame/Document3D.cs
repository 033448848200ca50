// Stand-in for the maker's SteelFrame library (CAD core), written from the program's callers.
// The 3-D drawing document: keeps 3-D lines, arcs, elliptic arcs, polylines and solids (boxes,
// arched bars) in memory under their headers, groups them into units, holds a view rotation and
// copies itself into a 2-D DrawingDocument as the orthographic view along the rotated Z axis.
// It does not render.

using System;
using System.Collections.Generic;
using Geometry;
using static Geometry.Arc2D.ArcEnums;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace SteelFrame
{
    public class Document3D
    {
        public class enm3D
        {
            public enum DataKind
            {
                Line = 0,
                Arc = 1,
                EllipseArc = 2,
                Polyline = 3,
            }
        }

        public class typ3D
        {
            /// <summary>Arched bar: the four corner arcs of its section swept along the arch.</summary>
            public class Arch3D
            {
                public Arc3D FrameLD;
                public Arc3D FrameLU;
                public Arc3D FrameRU;
                public Arc3D FrameRD;
            }

            /// <summary>Straight bar: the four corners of its start and end sections.</summary>
            public class Cube3D
            {
                public zDL_3DPoint StrLD;
                public zDL_3DPoint StrLU;
                public zDL_3DPoint StrRU;
                public zDL_3DPoint StrRD;
                public zDL_3DPoint EndLD;
                public zDL_3DPoint EndLU;
                public zDL_3DPoint EndRU;
                public zDL_3DPoint EndRD;
            }

            /// <summary>Elliptic arc in space: centre, semi-axis ends, plane normal, start and end.</summary>
            public class EllipseArc3D
            {
                public zDL_3DPoint Pc;
                public zDL_3DPoint LPos;
                public zDL_3DPoint SPos;
                public zDL_3DPoint Vector;
                public zDL_3DPoint Ps;
                public zDL_3DPoint Pe;
                public ArcDirection Direction;

                public EllipseArc3D() { }
                public EllipseArc3D(EllipseArc3D v)
                {
                    Pc = v.Pc; LPos = v.LPos; SPos = v.SPos; Vector = v.Vector; Ps = v.Ps; Pe = v.Pe;
                    Direction = v.Direction;
                }

                /// <summary>Copies this arc into the target.</summary>
                public void Copy(ref EllipseArc3D robjTarget)
                {
                    if (robjTarget == null) robjTarget = new EllipseArc3D();
                    robjTarget.Pc = Pc; robjTarget.LPos = LPos; robjTarget.SPos = SPos; robjTarget.Vector = Vector;
                    robjTarget.Ps = Ps; robjTarget.Pe = Pe; robjTarget.Direction = Direction;
                }

                public void Transform_Affine3D(ref zDLAffine3D robjAffine)
                {
                    zDL_3DPoint tip = VAdd(Pc, Vector);
                    robjAffine.ConvertDirect(ref Pc);
                    robjAffine.ConvertDirect(ref LPos);
                    robjAffine.ConvertDirect(ref SPos);
                    robjAffine.ConvertDirect(ref Ps);
                    robjAffine.ConvertDirect(ref Pe);
                    robjAffine.ConvertDirect(ref tip);
                    Vector = VSub(tip, Pc);
                }

                public void Transform_Affine3DInverse(ref zDLAffine3D robjAffine)
                {
                    zDL_3DPoint tip = VAdd(Pc, Vector);
                    robjAffine.ConvertDirectInverse(ref Pc);
                    robjAffine.ConvertDirectInverse(ref LPos);
                    robjAffine.ConvertDirectInverse(ref SPos);
                    robjAffine.ConvertDirectInverse(ref Ps);
                    robjAffine.ConvertDirectInverse(ref Pe);
                    robjAffine.ConvertDirectInverse(ref tip);
                    Vector = VSub(tip, Pc);
                }

                /// <summary>
                /// Same arc within tolerances: points within vdblGosa, plane normals within vdblAngle
                /// degrees, same direction.
                /// </summary>
                public static bool Comp(EllipseArc3D a, EllipseArc3D b, double vdblGosa, double vdblAngle)
                {
                    if (a.Direction != b.Direction) return false;
                    if (Dist(a.Pc, b.Pc) > vdblGosa || Dist(a.LPos, b.LPos) > vdblGosa || Dist(a.SPos, b.SPos) > vdblGosa
                        || Dist(a.Ps, b.Ps) > vdblGosa || Dist(a.Pe, b.Pe) > vdblGosa) return false;
                    double la = Len(a.Vector), lb = Len(b.Vector);
                    if (la == 0 || lb == 0) return la == lb;
                    double c = Dot(a.Vector, b.Vector) / (la * lb);
                    c = Math.Max(-1, Math.Min(1, c));
                    return Math.Acos(c) * 180 / Math.PI <= vdblAngle;
                }
            }

            /// <summary>Mark of a data item made of straight pieces in place of a curve.</summary>
            public class NoInfo
            {
                public enm3D.DataKind DataKind;
                public int DataNo;
            }

            public class Polyline3D
            {
                public List<zDL_3DPoint> Pos = new List<zDL_3DPoint>();

                /// <summary>Copies this polyline into the target.</summary>
                public void Copy(ref Polyline3D robjTarget)
                {
                    if (robjTarget == null) robjTarget = new Polyline3D();
                    robjTarget.Pos = new List<zDL_3DPoint>(Pos);
                }
            }
        }

        /// <summary>A kept 3-D item: header, data (zDL_3DLine, Arc3D, EllipseArc3D, Polyline3D, Cube3D, Arch3D).</summary>
        private class Item
        {
            public int No;
            public FHeader Header;
            public object Data;
        }

        /// <summary>A unit of 3-D items.</summary>
        private class Unit3D
        {
            public string Name;
            public long Extend;
            public List<int> ItemNo = new List<int>();
        }

        private zSFF6x_Base mobjReal = new zSFF6x_Base();
        private List<Item> mcolItem = new List<Item>();
        private List<Unit3D> mcolUnit = new List<Unit3D>();
        private Dictionary<long, List<int>> mcolUnitData = new Dictionary<long, List<int>>();
        private List<int> mcolOpenUnit;
        private int mintNextNo = 1;
        /// <summary>View rotation (row-major 3x3), applied before the view along Z.</summary>
        private double[] mdblView = Identity();

        /// <summary>Line styles, layers, colour pallet and text styles of the document.</summary>
        public zSFF6x_Base Real { get { return mobjReal; } }

        /// <summary>Items that stand for curves made straight.</summary>
        public List<typ3D.NoInfo> prpLinearizedNoInfo = new List<typ3D.NoInfo>();

        public Document3D() { }

        #region Add

        public int Add(ref FHeader robjHeader, ref zDL_3DLine robjData) { return AddItem(robjHeader, new zDL_3DLine(robjData)); }
        public int Add(ref FHeader robjHeader, ref Arc3D robjData) { return AddItem(robjHeader, new Arc3D(robjData)); }
        public int Add(ref FHeader robjHeader, ref typ3D.EllipseArc3D robjData) { return AddItem(robjHeader, new typ3D.EllipseArc3D(robjData)); }
        public int Add(ref FHeader robjHeader, ref typ3D.Polyline3D robjData)
        {
            typ3D.Polyline3D c = null;
            robjData.Copy(ref c);
            return AddItem(robjHeader, c);
        }

        /// <summary>Adds a straight bar.</summary>
        public int Add(ref FHeader robjHeader, ref typ3D.Cube3D robjData)
        {
            return AddItem(robjHeader, CopyCube(robjData));
        }

        /// <summary>Adds a straight bar as a unit of its own.</summary>
        public void AddU(ref FHeader robjHeader, ref typ3D.Cube3D robjData, string vstrName, long vlngExtend)
        {
            AddSolid(robjHeader, CopyCube(robjData), vstrName, vlngExtend);
        }

        private static typ3D.Cube3D CopyCube(typ3D.Cube3D v)
        {
            return new typ3D.Cube3D
            {
                StrLD = v.StrLD, StrLU = v.StrLU, StrRU = v.StrRU, StrRD = v.StrRD,
                EndLD = v.EndLD, EndLU = v.EndLU, EndRU = v.EndRU, EndRD = v.EndRD,
            };
        }

        /// <summary>Adds an arched bar as a unit of its own.</summary>
        public void AddU(ref FHeader robjHeader, ref typ3D.Arch3D robjData, string vstrName, long vlngExtend)
        {
            typ3D.Arch3D v = robjData;
            typ3D.Arch3D c = new typ3D.Arch3D
            {
                FrameLD = v.FrameLD == null ? null : new Arc3D(v.FrameLD),
                FrameLU = v.FrameLU == null ? null : new Arc3D(v.FrameLU),
                FrameRU = v.FrameRU == null ? null : new Arc3D(v.FrameRU),
                FrameRD = v.FrameRD == null ? null : new Arc3D(v.FrameRD),
            };
            AddSolid(robjHeader, c, vstrName, vlngExtend);
        }

        private void AddSolid(FHeader vobjHeader, object vobjData, string vstrName, long vlngExtend)
        {
            int no = AddItem(vobjHeader, vobjData);
            Unit3D u = new Unit3D { Name = vstrName, Extend = vlngExtend };
            u.ItemNo.Add(no);
            mcolUnit.Add(u);
        }

        private int AddItem(FHeader vobjHeader, object vobjData)
        {
            Item it = new Item { No = mintNextNo++, Header = vobjHeader == null ? new FHeader() : new FHeader(vobjHeader), Data = vobjData };
            mcolItem.Add(it);
            if (mcolOpenUnit != null) mcolOpenUnit.Add(it.No);
            return it.No;
        }

        #endregion

        #region Units

        /// <summary>Starts collecting the items added from now on into a unit.</summary>
        public void UnitStart()
        {
            mcolOpenUnit = new List<int>();
        }

        /// <summary>
        /// Closes the unit started by UnitStart under a name and an extend number; items recorded
        /// for that extend number by AddUnitData join it.
        /// </summary>
        public void UnitEnd(string vstrName, long vlngExtend)
        {
            Unit3D u = new Unit3D { Name = vstrName, Extend = vlngExtend };
            if (mcolOpenUnit != null) u.ItemNo.AddRange(mcolOpenUnit);
            List<int> extra;
            if (mcolUnitData.TryGetValue(vlngExtend, out extra))
            {
                foreach (int no in extra) if (!u.ItemNo.Contains(no)) u.ItemNo.Add(no);
                mcolUnitData.Remove(vlngExtend);
            }
            mcolUnit.Add(u);
            mcolOpenUnit = null;
        }

        /// <summary>Records an added item (by the number Add returned) for the unit of an extend number.</summary>
        public void AddUnitData(long vlngExtend, enm3D.DataKind venmKind, int vintNo)
        {
            Unit3D done = mcolUnit.Find(x => x.Extend == vlngExtend);
            if (done != null)
            {
                if (!done.ItemNo.Contains(vintNo)) done.ItemNo.Add(vintNo);
                return;
            }
            List<int> l;
            if (!mcolUnitData.TryGetValue(vlngExtend, out l))
            {
                l = new List<int>();
                mcolUnitData.Add(vlngExtend, l);
            }
            if (!l.Contains(vintNo)) l.Add(vintNo);
        }

        #endregion

        #region View

        public void ResetRotate()
        {
            mdblView = Identity();
        }

        /// <summary>Turns the view about its X axis by an angle (degrees). The mode only says
        /// whether more turns follow; the view is the same.</summary>
        public void RotateX(double vdblAngle, int vintMode)
        {
            double r = vdblAngle * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            mdblView = Mul(new double[] { 1, 0, 0, 0, c, -s, 0, s, c }, mdblView);
        }

        public void RotateY(double vdblAngle, int vintMode)
        {
            double r = vdblAngle * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            mdblView = Mul(new double[] { c, 0, s, 0, 1, 0, -s, 0, c }, mdblView);
        }

        public void RotateZ(double vdblAngle, int vintMode)
        {
            double r = vdblAngle * Math.PI / 180, c = Math.Cos(r), s = Math.Sin(r);
            mdblView = Mul(new double[] { c, -s, 0, s, c, 0, 0, 0, 1 }, mdblView);
        }

        #endregion

        /// <summary>Smallest corner of the box around everything added.</summary>
        public zDL_3DPoint prpFMin { get { zDL_3DPoint a, b; Extent(out a, out b); return a; } }

        /// <summary>Largest corner of the box around everything added.</summary>
        public zDL_3DPoint prpFMax { get { zDL_3DPoint a, b; Extent(out a, out b); return b; } }

        /// <summary>Drops the 3-D items and units; the tables (layers, styles) stay.</summary>
        public void ResetData_3D()
        {
            mcolItem.Clear();
            mcolUnit.Clear();
            mcolUnitData.Clear();
            mcolOpenUnit = null;
            prpLinearizedNoInfo.Clear();
        }

        public void Dispose()
        {
            ResetData_3D();
        }

        /// <summary>
        /// Writes the view of the document (current rotation, looking down the rotated Z axis) into
        /// a new 2-D document with the same tables: lines and polylines as lines and polylines,
        /// arcs as arcs or elliptic arcs (or lines when seen edge-on), bars as their edges, units
        /// as units of the 2-D elements.
        /// </summary>
        public void Copy(ref DrawingDocument robjTarget, CopyMode venmMode)
        {
            robjTarget = new DrawingDocument(mobjReal);
            zSFF6x_Base reg = robjTarget.Real;
            Dictionary<int, List<int>> made = new Dictionary<int, List<int>>();
            foreach (Item it in mcolItem)
            {
                List<int> ids = new List<int>();
                FHeader h = it.Header;
                object d = it.Data;
                if (d is zDL_3DLine) { zDL_3DLine l = (zDL_3DLine)d; ids.Add(AddLine(reg, h, l.Ps, l.Pe)); }
                else if (d is Arc3D) ids.Add(AddArc(reg, h, (Arc3D)d));
                else if (d is typ3D.EllipseArc3D) ids.Add(AddEllipseArc(reg, h, (typ3D.EllipseArc3D)d));
                else if (d is typ3D.Polyline3D)
                {
                    FPolyline p = new FPolyline();
                    foreach (zDL_3DPoint q in ((typ3D.Polyline3D)d).Pos) p.Pos.Add(View(q));
                    ids.Add(reg.Add(ref h, ref p));
                }
                else if (d is typ3D.Cube3D)
                {
                    typ3D.Cube3D c = (typ3D.Cube3D)d;
                    zDL_3DPoint[] s = { c.StrLD, c.StrLU, c.StrRU, c.StrRD };
                    zDL_3DPoint[] e = { c.EndLD, c.EndLU, c.EndRU, c.EndRD };
                    for (int i = 0; i < 4; i++)
                    {
                        ids.Add(AddLine(reg, h, s[i], s[(i + 1) % 4]));
                        ids.Add(AddLine(reg, h, e[i], e[(i + 1) % 4]));
                        ids.Add(AddLine(reg, h, s[i], e[i]));
                    }
                }
                else if (d is typ3D.Arch3D)
                {
                    typ3D.Arch3D a = (typ3D.Arch3D)d;
                    Arc3D[] f = { a.FrameLD, a.FrameLU, a.FrameRU, a.FrameRD };
                    for (int i = 0; i < 4; i++)
                    {
                        if (f[i] == null) continue;
                        ids.Add(AddArc(reg, h, f[i]));
                        Arc3D n = f[(i + 1) % 4];
                        if (n == null) continue;
                        ids.Add(AddLine(reg, h, f[i].Ps, n.Ps));
                        ids.Add(AddLine(reg, h, f[i].Pe, n.Pe));
                    }
                }
                made[it.No] = ids;
            }
            foreach (Unit3D u in mcolUnit)
            {
                Unit unit = new Unit();
                unit.Name = u.Name;
                unit.Extend = u.Extend;
                foreach (int no in u.ItemNo)
                {
                    List<int> ids;
                    if (!made.TryGetValue(no, out ids)) continue;
                    foreach (int id in ids) unit.Data.Add(new UnitData(UnitDataKind.Element, id));
                }
                reg.Add(ref unit);
            }
        }

        #region Projection

        private zDL_Point View(zDL_3DPoint p)
        {
            double[] m = mdblView;
            return new zDL_Point(m[0] * p.X + m[1] * p.Y + m[2] * p.Z, m[3] * p.X + m[4] * p.Y + m[5] * p.Z);
        }

        private zDL_3DPoint ViewDirection(zDL_3DPoint v)
        {
            double[] m = mdblView;
            return new zDL_3DPoint(m[0] * v.X + m[1] * v.Y + m[2] * v.Z, m[3] * v.X + m[4] * v.Y + m[5] * v.Z, m[6] * v.X + m[7] * v.Y + m[8] * v.Z);
        }

        private int AddLine(zSFF6x_Base reg, FHeader h, zDL_3DPoint ps, zDL_3DPoint pe)
        {
            FLine l = new FLine();
            l.Ps = View(ps);
            l.Pe = View(pe);
            return reg.Add(ref h, ref l);
        }

        /// <summary>
        /// A circle arc seen along Z: a circle arc when its plane faces the view, a line when seen
        /// edge-on, else an elliptic arc whose long semi-axis (length R) lies along the plane's
        /// trace on the view plane.
        /// </summary>
        private int AddArc(zSFF6x_Base reg, FHeader h, Arc3D a)
        {
            zDL_3DPoint n = ViewDirection(a.Vector);
            double ln = Len(n);
            if (ln == 0) return AddLine(reg, h, a.Ps, a.Pe);
            n = VScale(n, 1 / ln);
            ArcDirection dir = n.Z < 0 ? DrawingDocument.Opposite(a.Direction) : a.Direction;
            zDL_Point pc = View(a.Pc);
            const double eps = 1e-9;
            if (Math.Abs(Math.Abs(n.Z) - 1) < eps)
            {
                FArc2 f = new FArc2();
                f.Pc = pc; f.R = a.R; f.Ps = View(a.Ps); f.Pe = View(a.Pe); f.Direction = dir;
                return reg.Add(ref h, ref f);
            }
            if (Math.Abs(n.Z) < eps) return AddLine(reg, h, a.Ps, a.Pe);
            // In-plane unit vectors (view coordinates): u lies in the view plane, v = n x u.
            double lu = Math.Sqrt(n.X * n.X + n.Y * n.Y);
            zDL_3DPoint u = new zDL_3DPoint(-n.Y / lu, n.X / lu, 0);
            zDL_3DPoint v = Cross(n, u);
            FEllipseArc e = new FEllipseArc();
            e.Pc = pc;
            e.LPos = new zDL_Point(pc.X + a.R * u.X, pc.Y + a.R * u.Y);
            e.SPos = new zDL_Point(pc.X + a.R * v.X, pc.Y + a.R * v.Y);
            e.Ps = View(a.Ps);
            e.Pe = View(a.Pe);
            e.Direction = dir;
            return reg.Add(ref h, ref e);
        }

        /// <summary>
        /// An elliptic arc seen along Z. LPos and SPos project to conjugate semi-diameters; the
        /// principal semi-axes of the seen ellipse are found from them.
        /// </summary>
        private int AddEllipseArc(zSFF6x_Base reg, FHeader h, typ3D.EllipseArc3D a)
        {
            zDL_Point pc = View(a.Pc);
            zDL_Point lp = View(a.LPos);
            zDL_Point sp = View(a.SPos);
            double ax = lp.X - pc.X, ay = lp.Y - pc.Y, bx = sp.X - pc.X, by = sp.Y - pc.Y;
            double cross = ax * by - ay * bx;
            if (Math.Abs(cross) < 1e-9) return AddLine(reg, h, a.Ps, a.Pe);
            double t0 = 0.5 * Math.Atan2(2 * (ax * bx + ay * by), (ax * ax + ay * ay) - (bx * bx + by * by));
            double c = Math.Cos(t0), s = Math.Sin(t0);
            double p1x = ax * c + bx * s, p1y = ay * c + by * s;
            double p2x = -ax * s + bx * c, p2y = -ay * s + by * c;
            if (p1x * p1x + p1y * p1y < p2x * p2x + p2y * p2y)
            {
                double tx = p1x, ty = p1y; p1x = p2x; p1y = p2y; p2x = tx; p2y = ty;
            }
            zDL_3DPoint n = ViewDirection(a.Vector);
            ArcDirection dir = n.Z < 0 ? DrawingDocument.Opposite(a.Direction) : a.Direction;
            FEllipseArc e = new FEllipseArc();
            e.Pc = pc;
            e.LPos = new zDL_Point(pc.X + p1x, pc.Y + p1y);
            e.SPos = new zDL_Point(pc.X + p2x, pc.Y + p2y);
            e.Ps = View(a.Ps);
            e.Pe = View(a.Pe);
            e.Direction = dir;
            return reg.Add(ref h, ref e);
        }

        private void Extent(out zDL_3DPoint rMin, out zDL_3DPoint rMax)
        {
            List<zDL_3DPoint> pts = new List<zDL_3DPoint>();
            foreach (Item it in mcolItem)
            {
                object d = it.Data;
                if (d is zDL_3DLine) { pts.Add(((zDL_3DLine)d).Ps); pts.Add(((zDL_3DLine)d).Pe); }
                else if (d is Arc3D) ArcPoints((Arc3D)d, pts);
                else if (d is typ3D.EllipseArc3D)
                {
                    typ3D.EllipseArc3D e = (typ3D.EllipseArc3D)d;
                    zDL_3DPoint l = VSub(e.LPos, e.Pc), s = VSub(e.SPos, e.Pc);
                    pts.Add(VAdd(e.Pc, l)); pts.Add(VSub(e.Pc, l)); pts.Add(VAdd(e.Pc, s)); pts.Add(VSub(e.Pc, s));
                }
                else if (d is typ3D.Polyline3D) pts.AddRange(((typ3D.Polyline3D)d).Pos);
                else if (d is typ3D.Cube3D)
                {
                    typ3D.Cube3D c = (typ3D.Cube3D)d;
                    pts.AddRange(new[] { c.StrLD, c.StrLU, c.StrRU, c.StrRD, c.EndLD, c.EndLU, c.EndRU, c.EndRD });
                }
                else if (d is typ3D.Arch3D)
                {
                    typ3D.Arch3D a = (typ3D.Arch3D)d;
                    foreach (Arc3D f in new[] { a.FrameLD, a.FrameLU, a.FrameRU, a.FrameRD }) if (f != null) ArcPoints(f, pts);
                }
            }
            rMin = new zDL_3DPoint();
            rMax = new zDL_3DPoint();
            if (pts.Count == 0) return;
            rMin = pts[0]; rMax = pts[0];
            foreach (zDL_3DPoint p in pts)
            {
                rMin = new zDL_3DPoint(Math.Min(rMin.X, p.X), Math.Min(rMin.Y, p.Y), Math.Min(rMin.Z, p.Z));
                rMax = new zDL_3DPoint(Math.Max(rMax.X, p.X), Math.Max(rMax.Y, p.Y), Math.Max(rMax.Z, p.Z));
            }
        }

        /// <summary>End points of the arc and points along its sweep (every 1/72 of it).</summary>
        private static void ArcPoints(Arc3D a, List<zDL_3DPoint> pts)
        {
            pts.Add(a.Ps);
            pts.Add(a.Pe);
            zDL_3DPoint n = a.Vector;
            double ln = Len(n);
            zDL_3DPoint u = VSub(a.Ps, a.Pc);
            double lu = Len(u);
            if (ln == 0 || lu == 0) return;
            n = VScale(n, 1 / ln);
            u = VScale(u, 1 / lu);
            zDL_3DPoint v = Cross(n, u);
            zDL_3DPoint pe = VSub(a.Pe, a.Pc);
            double end = Math.Atan2(Dot(pe, v), Dot(pe, u));
            bool ccw = !(a.Direction == ArcDirection.CW);
            double sweep = ccw ? end : -end;
            if (sweep <= 1e-12) sweep += 2 * Math.PI;
            const int steps = 72;
            for (int i = 1; i < steps; i++)
            {
                double t = sweep * i / steps * (ccw ? 1 : -1);
                pts.Add(VAdd(a.Pc, VAdd(VScale(u, a.R * Math.Cos(t)), VScale(v, a.R * Math.Sin(t)))));
            }
        }

        private static double[] Identity() { return new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1 }; }

        private static double[] Mul(double[] a, double[] b)
        {
            double[] r = new double[9];
            for (int i = 0; i < 3; i++)
                for (int j = 0; j < 3; j++)
                    r[i * 3 + j] = a[i * 3] * b[j] + a[i * 3 + 1] * b[3 + j] + a[i * 3 + 2] * b[6 + j];
            return r;
        }

        private static zDL_3DPoint VAdd(zDL_3DPoint a, zDL_3DPoint b) { return new zDL_3DPoint(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        private static zDL_3DPoint VSub(zDL_3DPoint a, zDL_3DPoint b) { return new zDL_3DPoint(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        private static zDL_3DPoint VScale(zDL_3DPoint a, double k) { return new zDL_3DPoint(a.X * k, a.Y * k, a.Z * k); }
        private static double Dot(zDL_3DPoint a, zDL_3DPoint b) { return a.X * b.X + a.Y * b.Y + a.Z * b.Z; }
        private static double Len(zDL_3DPoint a) { return Math.Sqrt(Dot(a, a)); }
        private static double Dist(zDL_3DPoint a, zDL_3DPoint b) { return Len(VSub(a, b)); }
        private static zDL_3DPoint Cross(zDL_3DPoint a, zDL_3DPoint b)
        {
            return new zDL_3DPoint(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        }

        #endregion
    }
}
