// Stand-in for the maker's SteelFrame library (CAD core), written from the program's callers.
// The records of the 2-D drawing document: drawn elements, their header, and the tables
// (line styles, layers, colour pallet, text styles, groups, units).

using System.Collections.Generic;
using Geometry;
using static Geometry.Arc2D.ArcEnums;

namespace SteelFrame
{
    public partial class DrawingDocument
    {
        public class DocumentTypes
        {
            /// <summary>Common part of every drawn element: its ID, kind, layer and styles.</summary>
            public class FHeader
            {
                /// <summary>Data ID, set by Add (same as the element's ID).</summary>
                public int ID;
                /// <summary>Kind of the element, set by Add.</summary>
                public DocumentEnums.DataType Type;
                public int LayerID;
                /// <summary>0 = the layer's line style.</summary>
                public int LStyleID;
                /// <summary>0 = the layer's colour.</summary>
                public int CPalletID;
                public DocumentEnums.DataFlag Flag;
                public bool View;
                public int Z;

                public FHeader() { }
                public FHeader(FHeader v)
                {
                    ID = v.ID; Type = v.Type; LayerID = v.LayerID; LStyleID = v.LStyleID;
                    CPalletID = v.CPalletID; Flag = v.Flag; View = v.View; Z = v.Z;
                }
                public FHeader(ref FHeader v) : this(v) { }
            }

            public class FPoint
            {
                public int ID;
                public zDL_Point Pos;

                public FPoint() { }
                public FPoint(ref FPoint v) { ID = v.ID; Pos = v.Pos; }
            }

            public class FLine
            {
                public int ID;
                public zDL_Point Ps;
                public zDL_Point Pe;

                public FLine() { }
                public FLine(zDL_Line v) { Ps = v.Ps; Pe = v.Pe; }
                public FLine(ref zDL_Line v) : this(v) { }
                public FLine(ref FLine v) { ID = v.ID; Ps = v.Ps; Pe = v.Pe; }
            }

            /// <summary>Arc or circle (a circle has Ps equal to Pe).</summary>
            public class FArc2
            {
                public int ID;
                public zDL_Point Pc;
                public double R;
                public zDL_Point Ps;
                public zDL_Point Pe;
                public ArcDirection Direction;

                public FArc2() { }
                public FArc2(Arc2D v) { Pc = v.Pc; R = v.R; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction; }
                public FArc2(ref Arc2D v) : this(v) { }
                public FArc2(zDL_Arc v) { Pc = v.Pc; R = v.R; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction; }
                public FArc2(zDL_Circ v)
                {
                    Pc = v.Pc; R = v.R;
                    Ps = new zDL_Point(v.Pc.X + v.R, v.Pc.Y);
                    Pe = Ps;
                }
                public FArc2(ref zDL_Circ v) : this(v) { }
                public FArc2(ref FArc2 v) { ID = v.ID; Pc = v.Pc; R = v.R; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction; }

                /// <summary>True for a whole circle: start and end are the same point.</summary>
                public bool IsCircle()
                {
                    return zDL_Point.Comp(ref Ps, ref Pe);
                }
            }

            /// <summary>Elliptic arc or ellipse (an ellipse has Ps equal to Pe).</summary>
            public class FEllipseArc
            {
                public int ID;
                public zDL_Point Pc;
                /// <summary>End of the long semi-axis.</summary>
                public zDL_Point LPos;
                /// <summary>End of the short semi-axis.</summary>
                public zDL_Point SPos;
                public zDL_Point Ps;
                public zDL_Point Pe;
                public ArcDirection Direction;

                public FEllipseArc() { }
                public FEllipseArc(zDL_Ellipse v)
                {
                    Pc = v.Pc; LPos = v.LPos; SPos = v.SPos;
                    Ps = v.LPos; Pe = v.LPos;
                }
                public FEllipseArc(ref zDL_Ellipse v) : this(v) { }
                public FEllipseArc(zDL_EllipseArc v)
                {
                    Pc = v.Pc; LPos = v.LPos; SPos = v.SPos; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction;
                }
                public FEllipseArc(ref zDL_EllipseArc v) : this(v) { }
                public FEllipseArc(ref FEllipseArc v)
                {
                    ID = v.ID; Pc = v.Pc; LPos = v.LPos; SPos = v.SPos; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction;
                }

                /// <summary>True for a whole ellipse: start and end are the same point.</summary>
                public bool IsEllipse()
                {
                    return zDL_Point.Comp(ref Ps, ref Pe);
                }
            }

            public class FPolyline
            {
                public int ID;
                public List<zDL_Point> Pos = new List<zDL_Point>();

                public FPolyline() { }
                public FPolyline(ref FPolyline v) { ID = v.ID; Pos = new List<zDL_Point>(v.Pos); }
            }

            /// <summary>The value of a text or a dimension and how it is shown.</summary>
            public class DimTextInfo
            {
                public DocumentEnums.TextValueType Type;
                /// <summary>A string or a number, per Type.</summary>
                public object Value;
                /// <summary>Number format of a numeric value (null = default).</summary>
                public string Format;
                /// <summary>Gap between the text and what it annotates.</summary>
                public zDL_Point Offset;
                /// <summary>Text turned by 180 degrees.</summary>
                public bool Reverse;
                /// <summary>Marks (symbols) added to the value.</summary>
                public List<string> Mark = new List<string>();

                public DimTextInfo() { }
                internal DimTextInfo(DimTextInfo v)
                {
                    Type = v.Type; Value = v.Value; Format = v.Format; Offset = v.Offset;
                    Reverse = v.Reverse; Mark = new List<string>(v.Mark);
                }
            }

            public class FText
            {
                public int ID;
                public zDL_Point Pos;
                /// <summary>Angle in degrees.</summary>
                public double Angle;
                public int TStyleID;
                public DocumentEnums.TextPos TextPos;
                public DimTextInfo Text = new DimTextInfo();

                public FText() { }
                public FText(ref FText v)
                {
                    ID = v.ID; Pos = v.Pos; Angle = v.Angle; TStyleID = v.TStyleID; TextPos = v.TextPos;
                    Text = v.Text == null ? null : new DimTextInfo(v.Text);
                }
            }

            /// <summary>Linear dimension between Ps and Pe, its line Span away from them.</summary>
            public class FDimLinear
            {
                public int ID;
                public zDL_Point Ps;
                public zDL_Point Pe;
                public double Span;
                public int Tilt;
                /// <summary>Length of the extension line at Ps (0 = up to the point).</summary>
                public double PsLength;
                public double PeLength;
                public DimTextInfo Text;
                public DocumentEnums.DimLinearTextPos TextPos;
                public int DStyleID;
                public DocumentEnums.DimScaleOut ScaleOut;
                public DocumentEnums.DimLinearHideParts HideParts;

                public FDimLinear() { }
                public FDimLinear(ref FDimLinear v)
                {
                    ID = v.ID; Ps = v.Ps; Pe = v.Pe; Span = v.Span; Tilt = v.Tilt;
                    PsLength = v.PsLength; PeLength = v.PeLength;
                    Text = v.Text == null ? null : new DimTextInfo(v.Text);
                    TextPos = v.TextPos; DStyleID = v.DStyleID; ScaleOut = v.ScaleOut; HideParts = v.HideParts;
                }
            }

            /// <summary>Dimension along an arc (centre Pc, radius R, from Ps to Pe).</summary>
            public class FDimCircular
            {
                public int ID;
                public zDL_Point Pc;
                public double R;
                public zDL_Point Ps;
                public zDL_Point Pe;
                public ArcDirection Direction;
                public double Span;
                public double PsLength;
                public double PeLength;
                public DimTextInfo Text;
                public DocumentEnums.DimLinearTextPos TextPos;
                public int DStyleID;
                public DocumentEnums.DimScaleOut ScaleOut;
                public DocumentEnums.DimLinearHideParts HideParts;

                public FDimCircular() { }
                public FDimCircular(ref FDimCircular v)
                {
                    ID = v.ID; Pc = v.Pc; R = v.R; Ps = v.Ps; Pe = v.Pe; Direction = v.Direction; Span = v.Span;
                    PsLength = v.PsLength; PeLength = v.PeLength;
                    Text = v.Text == null ? null : new DimTextInfo(v.Text);
                    TextPos = v.TextPos; DStyleID = v.DStyleID; ScaleOut = v.ScaleOut; HideParts = v.HideParts;
                }
            }

            public class LStyle
            {
                public int ID;
                public string Name = "";
                public DocumentEnums.LineKind Kind;
                public int Width;

                public LStyle() { }
                internal LStyle(LStyle v) { ID = v.ID; Name = v.Name; Kind = v.Kind; Width = v.Width; }
            }

            public class Layer
            {
                public int ID;
                public string Name = "";
                public int CPalletID;
                public int LStyleID;
                public DocumentEnums.LayerView View;

                public Layer() { }
                internal Layer(Layer v) { ID = v.ID; Name = v.Name; CPalletID = v.CPalletID; LStyleID = v.LStyleID; View = v.View; }
            }

            /// <summary>Colour pallet entry.</summary>
            public class CPallet
            {
                public int ID;
                public System.Drawing.Color Color;

                public CPallet() { }
                internal CPallet(CPallet v) { ID = v.ID; Color = v.Color; }
            }

            /// <summary>Text style.</summary>
            public class TStyle
            {
                public struct TextSize
                {
                    /// <summary>Character height on paper (mm).</summary>
                    public double Height;
                    /// <summary>Character width on paper (mm); 0 = same as the height.</summary>
                    public double Width;
                    /// <summary>Gap between characters on paper.</summary>
                    public int Pitch;
                }

                public int ID;
                public string Name = "";
                public string Font = "";
                public TextSize Size;

                public TStyle() { }
                internal TStyle(TStyle v) { ID = v.ID; Name = v.Name; Font = v.Font; Size = v.Size; }
            }

            /// <summary>Named set of data IDs.</summary>
            public class Group
            {
                public int ID;
                public string Name = "";
                public DocumentEnums.GroupKind Kind;
                public List<int> Data = new List<int>();

                public Group() { }
                internal Group(Group v) { ID = v.ID; Name = v.Name; Kind = v.Kind; Data = new List<int>(v.Data); }
            }

            /// <summary>Entry of a unit: a drawn element or another unit, by ID.</summary>
            public class UnitData
            {
                public DocumentEnums.UnitDataKind Kind;
                public int ID;

                public UnitData(DocumentEnums.UnitDataKind venmKind, int vintID)
                {
                    Kind = venmKind;
                    ID = vintID;
                }
            }

            /// <summary>Named, nested set of drawn elements.</summary>
            public class Unit
            {
                public int ID;
                public string Name = "";
                public long Extend;
                public List<UnitData> Data = new List<UnitData>();

                public Unit() { }
                public Unit(ref Unit v)
                {
                    ID = v.ID; Name = v.Name; Extend = v.Extend;
                    Data = new List<UnitData>();
                    foreach (UnitData d in v.Data) Data.Add(new UnitData(d.Kind, d.ID));
                }
            }
        }
    }
}
