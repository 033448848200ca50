// Stand-in for the maker's SteelFrame library (CAD core), written from the program's callers.
// The enumerations of the 2-D drawing document. Numbers the program writes, casts or compares
// are kept; names that spell one value (ARC/ARc/Arc, Index/index, Dot/DotLine, ...) share one
// number.

namespace SteelFrame
{
    public partial class DrawingDocument
    {
        public class DocumentEnums
        {
            /// <summary>How a document is copied by the copy constructor or Document3D.Copy.</summary>
            public enum CopyMode
            {
                /// <summary>Every record is duplicated; the copy shares nothing with the source.</summary>
                Deep = 0,
                /// <summary>View projection of a 3-D document into a 2-D one.</summary>
                V6R = 1,
            }

            public enum DataFlag
            {
                New = 0,
            }

            /// <summary>Kind of a drawn element (FHeader.Type) and of figure parts.</summary>
            public enum DataType
            {
                Unknown = 0,
                Point = 1,
                Line = 2,
                Arc = 3,
                ARC = Arc,
                ARc = Arc,
                Ellipse = 4,
                PolyLine = 5,
                Text = 6,
                DImensionL = 7,
                DImension = 8,
                CImage = 9,
                RImage = 10,
                GrayImage = 11,
                Tolerance = 12,
                Volume = 13,
                Spline = 14,
                ParaMetric = 15,
                Area = 16,
                Hatching = 17,
                Symbol = 18,
                JPoint = 19,
                EllipseArc = Ellipse,
                DirectArc = Arc,
                FArc = Ellipse,
                CIR = 23,
                C = 24,
                P = 25,
                Pos = Point,
                Seg = Line,
                INT = 28,
                LineTb = Point,
                DAT_ARC = Arc,
                DAT_ELLIPSEARC = Ellipse,
                DAT_LINESEG = Line,
                Line3D = Line,
                Arc3D = Arc,
                Circle3D = 35,
                zDL_3DLine = Line,
                EN_DL_3DARC = Arc,
                E210_3D = Line,
                E220_3D = Arc,
                E230_3D = Ellipse,
            }

            /// <summary>Parts of a dimension left undrawn; combined as flags by the callers.</summary>
            [System.Flags]
            public enum DimLinearHideParts
            {
                Undefined = 0,
                HidePs = 1,
                HidePe = 2,
                HideLnPs = 4,
                HideLnPe = 8,
            }

            /// <summary>Where the value of a dimension is put.</summary>
            public enum DimLinearTextPos
            {
                Position1 = 1,
                Position2 = 2,
                Position3 = 3,
                Position4 = 4,
                Position5 = 5,
                Position6 = 6,
                Position7 = 7,
                Position8 = 8,
                Position9 = 9,
                Position10 = 10,
                Position11 = 11,
                Position12 = 12,
                OutsidePos = 13,
                OutsidePosOut = 14,
                OutsidePosBottom = 15,
                InsidePos = 16,
                InsidePosOut = 17,
                InsidePosBottom = 18,
                DStylePosM1 = 19,
                DStylePosM1M = 20,
                DStylePosOut = 21,
                DStylePosOutOut = 22,
            }

            public enum DimScaleOut
            {
                Undefined = 0,
            }

            /// <summary>Key kind of Get/Edit/Delete on the tables (headers, layers, styles, groups, units).</summary>
            public enum GetArgType
            {
                /// <summary>By ID.</summary>
                ID = 0,
                /// <summary>By ID (primary key).</summary>
                PK = 1,
                /// <summary>By ID, record only.</summary>
                Struct = 2,
                /// <summary>By the data ID an Add returned.</summary>
                DataID = 3,
                /// <summary>By group ID.</summary>
                Group = 4,
                /// <summary>By the ID a menu shows (layer ID).</summary>
                GetMenu = 5,
                /// <summary>By ID as the counter hands it out.</summary>
                zSFCnt_0Based = 6,
                /// <summary>By 0-based position in the table.</summary>
                Get_Num = 7,
                Index = 8,
                index = Index,
                IndexKey = 9,
                /// <summary>By 0-based position in drawing order.</summary>
                OrderNumber = 10,
            }

            /// <summary>Key kind of Get/Edit on drawn elements (lines, arcs, texts, dimensions, ...).</summary>
            public enum GetArgType2
            {
                /// <summary>By data ID.</summary>
                ID = 0,
                PK = 1,
                DataID = 2,
                EditID = 3,
                OnlyStruct = 4,
                /// <summary>By 0-based position among the elements of that kind.</summary>
                Get_Num = 5,
                TYPE_REAL = 6,
                ntype = 7,
            }

            public enum GroupKind
            {
                Figure = 0,
                Outline = 1,
                Part = 2,
                Polyline = 3,
            }

            public enum LayerView
            {
                Drop = 0,
            }

            /// <summary>Line style. (LineKind)2 is compared as the dotted kind.</summary>
            public enum LineKind
            {
                Solid = 1,
                SolidLine = Solid,
                Dot = 2,
                DotLine = Dot,
                DashDot = 3,
                Phantom = 4,
                Dash2 = 5,
                DetailLine1 = 6,
                Dash = 7,
            }

            /// <summary>Mirroring of a drawn piece; tested as flags.</summary>
            [System.Flags]
            public enum Reverse
            {
                Normal = 0,
                Width = 1,
                Height = 2,
            }

            /// <summary>Anchor of a text at its position. Stored as a byte in the program's files.</summary>
            public enum TextPos : byte
            {
                TopLeft = 1,
                TopCenter = 2,
                TopRight = 3,
                CenterLeft = 4,
                CenterCenter = 5,
                middleCenter = CenterCenter,
                CenterRight = 6,
                DownLeft = 7,
                DownCenter = 8,
                DownRight = 9,
                Up = 10,
                Down = 11,
                Left = 12,
                Right = 13,
            }

            /// <summary>How the value of a text or dimension is to be shown.</summary>
            public enum TextValueType
            {
                Text = 0,
                Value = 1,
                Double = 2,
                DimValue = 3,
                CommonText = 4,
            }

            /// <summary>What Delete removes.</summary>
            public enum Type
            {
                /// <summary>Any drawn element (header and its data).</summary>
                Zumen = 0,
                Figure = 1,
                Text = 2,
                OldUnknown_Header = 3,
                Layer = 4,
            }

            /// <summary>
            /// Kind of an entry of a unit: a drawn element or another unit. Element and Figure are
            /// one kind under two names (units are written with Element and searched with Figure).
            /// </summary>
            public enum UnitDataKind
            {
                Base = 0,
                Element = 1,
                Figure = Element,
                Unit = 2,
            }
        }
    }
}
