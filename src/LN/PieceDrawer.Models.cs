/*
 * Declares the data holders for drawing temporary pieces, along with supporting types. An
 * input-argument class carries a master parts record, placement, scale and a dimension flag. An
 * output-argument class collects figure groups and lists of dimension and center points. A second
 * input class carries format headers and style IDs. Every constructor fills each field with a
 * default, so the collections start empty rather than null. The partial class also holds a static
 * point list, an ascending Double comparer and two Byte-backed enums.
 */
using System;
using zR4Language;
using System.Collections.Generic;

namespace LN
{
    public static partial class PieceDrawer
    {

        public static class Models
        {
            /// <summary>
            /// Constructor defaults are no master record, fresh points for position and vector,
            /// Normal reverse, scale 1 and dimensions off, so Mst_TempPiece stays null until a
            /// caller assigns it.
            /// </summary>
            public class DrawTempPieceInArgs
            {
                public MasterDataStore.Records.TempPieceParts Mst_TempPiece;
                public Geometry.zDL_Point BasePos;
                public Geometry.zDL_Point Vector;
                public SteelFrame.DrawingDocument.DocumentEnums.Reverse Reverse;
                public Double Scale;
                public Boolean Dim;

                public DrawTempPieceInArgs()
                {
                    this.Mst_TempPiece = null;
                    this.BasePos = new Geometry.zDL_Point();
                    this.Vector = new Geometry.zDL_Point();
                    this.Reverse = SteelFrame.DrawingDocument.DocumentEnums.Reverse.Normal;
                    this.Scale = 1;
                    this.Dim = false;
                }
            }

            /// <summary>
            /// Kind starts as None and Figure as an empty list, so a new group can be appended to
            /// at once.
            /// </summary>
            public class FigGroup
            {
                public PieceDrawer.Enums.FigGroupKind Kind;
                public List<zLNSFDLiner.Types.Figure2D> Figure;
                public FigGroup()
                {
                    this.Kind = Enums.FigGroupKind.None;
                    this.Figure = new List<zLNSFDLiner.Types.Figure2D>();
                }
            }

            /// <summary>
            /// Each list is created empty, so a consumer can iterate or add without a null check
            /// unless a field is reassigned.
            /// </summary>
            public class DrawTempPieceOutArgs
            {
                public List<PieceDrawer.Models.FigGroup> FigGroup;
                public List<Geometry.zDL_Point> DimWid;
                public List<Geometry.zDL_Point> DimHei;
                public List<Geometry.zDL_Point> DimCir;
                public List<Geometry.zDL_Point> Center;
                public DrawTempPieceOutArgs()
                {
                    this.FigGroup = new List<Models.FigGroup>();
                    this.DimWid = new List<Geometry.zDL_Point>();
                    this.DimHei = new List<Geometry.zDL_Point>();
                    this.DimCir = new List<Geometry.zDL_Point>();
                    this.Center = new List<Geometry.zDL_Point>();
                }
            }

            /// <summary>
            /// Headers start null and both style IDs start at 0. Kind defaults to GuidePlan and
            /// IsDrawDim to true, which is the opposite of the Dim default in DrawTempPieceInArgs.
            /// </summary>
            public class DrawF6xTempPieceInArgs
            {
                public MasterDataStore.Records.TempPieceParts Mst_TempPiece;
                public Geometry.zDL_Point BasePos;
                public Double Scale;
                public Enums.DrawKind Kind;
                public String PartsName;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_Outline;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_Dim;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_DimDrawer;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_Center;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_Parent_Outline;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader F6xHeader_Parent_Hide;
                public Int32 F6x_DStyleID;
                public Int32 F6x_DrawerDStyleID;
                public Geometry.zDL_Point F6x_DrawerTextOffset;
                public Boolean IsDrawDim;

                public DrawF6xTempPieceInArgs()
                {
                    this.Mst_TempPiece = null;
                    // Position and text offset start from zDL_Point.Zero here, whereas
                    // DrawTempPieceInArgs builds new points.
                    this.BasePos = Geometry.zDL_Point.Zero;
                    this.Scale = 1;
                    this.Kind = Enums.DrawKind.GuidePlan;
                    this.PartsName = "";
                    this.F6xHeader_Outline = null;
                    this.F6xHeader_Dim = null;
                    this.F6xHeader_DimDrawer = null;
                    this.F6xHeader_Center = null;
                    this.F6xHeader_Parent_Outline = null;
                    this.F6xHeader_Parent_Hide = null;
                    this.F6x_DStyleID = 0;
                    this.F6x_DrawerDStyleID = 0;
                    this.F6x_DrawerTextOffset = Geometry.zDL_Point.Zero;
                    this.IsDrawDim = true;
                }
            }

        }

        /// <summary>
        /// Every dimension, the radius and both gap offsets start at 0.0.
        /// </summary>
        public class ParentH_Under_Info
        {

            public Double WidthHigh;
            public Double FootHigh;
            public Double WidthThick;
            public Double FootThick;
            public Double Radius1;
            public Double GapPosX;
            public Double GapPosY;

            public ParentH_Under_Info()
            {
                this.WidthHigh = 0.0;
                this.FootHigh = 0.0;
                this.WidthThick = 0.0;
                this.FootThick = 0.0;
                this.Radius1 = 0.0;
                this.GapPosX = 0.0;
                this.GapPosY = 0.0;
            }
        }

        /// <summary>
        /// Being static in a static class, this single list is shared by every caller in the
        /// process for as long as it runs.
        /// </summary>
        private static List<Geometry.zDL_Point> pendingPoints = new List<Geometry.zDL_Point>();

        /// <summary>
        /// ソート用の比較クラス
        /// </summary>
        private class DoubleComparers
        {
            /// <summary>
            /// Orders values ascending through Double.CompareTo; for example, Compare(2.0, 5.0) is
            /// negative, and NaN sorts before every number.
            /// </summary>
            public class DoubleComparer : System.Collections.Generic.IComparer<Double>
            {
                public Int32 Compare(Double x, Double y) { return x.CompareTo(y); }
            }

        }

        public static class Enums
        {
            /// <summary>
            /// Backed by Byte with implicit values GuidePlan = 0, PartsPlan = 1 and DetailPlan = 2,
            /// so a zero-filled value reads as GuidePlan.
            /// </summary>
            public enum DrawKind : Byte
            {
                GuidePlan,      // / 寸法書作成用 (筋交いなし)
                PartsPlan,      // / 部品図作成用 (筋交いあり) 
                DetailPlan,     // / 詳細図作成用  
            }
            public enum FigGroupKind : Byte
            {
                /// <summary>
                /// None is the only member, and it is the value a new FigGroup starts with.
                /// </summary>
                None = 0
            }
        }
    }
}
