/*
 * Plain data records nested in zLNSFDLiner.Types: street dimensions, areas, nodes, groups, paint,
 * erection, shipping, slopes, setbacks, colours, components, attributes and connection conditions.
 * Each record's parameterless constructor sets its public fields to fixed defaults. The classes
 * share one copy pattern. Copy writes the receiver's values into a target the caller supplies. The
 * two copy constructors first build defaults and then have the source copy itself into the new
 * object. Classes deriving from Types.Info pass their inherited part to the base Copy before
 * handling their own fields. Lists are rebuilt element by element and nested objects are copied
 * through their own Copy methods instead of having their references assigned. Slope and Setback
 * also derive geometry from their fields, and MaterialConWeld adds a null-aware comparison of all
 * its fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 型定義情報を格納するモジュールクラス
        /// </summary>
        public partial class Types
        {
            /// <summary>
            /// 通り芯寸法を格納する構造体
            /// </summary>
            public class DimStreet : Types.Info, Geometry.IDLCopy<Types.DimStreet>
            {
                /// <summary>
                /// 寸法の種別
                /// </summary>
                public Enums.DimStreetType Type;

                /// <summary>
                /// 通り芯ID
                /// </summary>
                /// <remarks>
                /// とりうる値は、キープランに定義されている３Ｄの直線かアーク
                /// にもかかわらず構成がそうではないので注意
                /// </remarks>
                public int StreetID;

                /// <summary>
                /// スパン寸法（ＸまたはＹ）のフラグ
                /// </summary>
                public Enums.DimStreetSpanFlag SpanFlag;

                /// <summary>
                /// 構面スパン
                /// </summary>
                public double Framing_Span;

                /// <summary>
                /// 対象とするキープランIDリスト
                /// </summary>
                public List<int> KeyplanID;

                /// <summary>
                /// 寸法自動作成に関する位置情報
                /// </summary>
                public Enums.DimStreetPos AutoDimPos;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public DimStreet()
                {
                    // Defaults describe an empty base dimension: StreetID 0, a Left span flag,
                    // zero framing span, no target key plans and no automatic dimension position.
                    // KeyplanID starts as an empty list, so Copy on a default-built DimStreet
                    // copies to an empty list.
                    this.Type = Enums.DimStreetType.Base;
                    this.StreetID = 0;
                    this.SpanFlag = Enums.DimStreetSpanFlag.Left;
                    this.Framing_Span = 0.0;
                    this.KeyplanID = new List<int>();
                    this.AutoDimPos = Enums.DimStreetPos.None;
                }

                /// <summary>
                /// Copy constructor. The chained parameterless constructor first installs every
                /// default, including a fresh KeyplanID list. The source then writes its values
                /// into this new instance, so the source is only read and the result ends up with
                /// its own list.
                /// </summary>
                public DimStreet(ref Types.DimStreet vobjItem) : this()
                {
                    // In a class, this cannot be passed as a ref argument, so it is aliased
                    // through a local. Both names refer to the same object, so the fields Copy
                    // writes land on this instance.
                    Types.DimStreet objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// By-value overload for callers that hold a plain expression. It forwards to the
                /// ref overload, which never reassigns its parameter, so the caller's reference is
                /// unaffected.
                /// </summary>
                public DimStreet(Types.DimStreet vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Writes this object's values into robjItem and overwrites every field it carries.
                /// Fields are assigned on the object passed in and no new object is created, so
                /// robjItem must already exist.
                /// </summary>
                public void Copy(ref Types.DimStreet robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // viewed through a local of type Info for the base Copy. The local refers to
                    // the same object, so base fields written through it reach robjItem.
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Type = this.Type;
                    robjItem.StreetID = this.StreetID;
                    robjItem.SpanFlag = this.SpanFlag;
                    robjItem.Framing_Span = this.Framing_Span;
                    // A new list with the same elements keeps later additions or removals on one
                    // object's KeyplanID from showing in the other's. The elements are ints, so
                    // copying the list copies everything.
                    robjItem.KeyplanID = new List<int>(this.KeyplanID);
                    robjItem.AutoDimPos = this.AutoDimPos;
                }
            }

            /// <summary>
            /// 範囲を格納する構造体
            /// </summary>
            public class Area : Types.Info, Geometry.IDLCopy<Types.Area>
            {
                /// <summary>
                /// 範囲表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// 範囲に関するコメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Area()
                {
                    // New areas start with an empty name and remark and a white colour. The
                    // strings are empty rather than null, so code that reads Name or Remark on a
                    // default area gets a usable value.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                }

                /// <summary>
                /// Same copy-constructor scheme as DimStreet: defaults first, then the source
                /// writes its fields here through a local alias of this.
                /// </summary>
                public Area(ref Types.Area vobjItem) : this()
                {
                    Types.Area objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Area(Types.Area vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Plain assignment is enough here. String is immutable and System.Drawing.Color is
                /// a value type, so the target shares nothing mutable with the source.
                /// </summary>
                public void Copy(ref Types.Area robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                }
            }

            /// <summary>
            /// データ範囲用範囲情報格納用構造体
            /// </summary>
            public class AreaData : Types.Info, Geometry.IDLCopy<Types.AreaData>
            {
                public int AreaID;

                /// <summary>
                /// Floor range of this record. Copy calls a method on the source's instance, so it
                /// must not be null; the constructor always creates one.
                /// </summary>
                public Types.DataRange FloorRange;

                /// <summary>
                /// Key plan area of this record. Like FloorRange, it is created in the constructor
                /// and copied through its own Copy.
                /// </summary>
                public Types.DataKpArea KpArea;

                public AreaData()
                {
                    // AreaID starts at 0, and both nested objects are created fresh so each
                    // AreaData has its own instances for Copy to write into.
                    this.AreaID = 0;
                    this.FloorRange = new Types.DataRange();
                    this.KpArea = new Types.DataKpArea();
                }

                public AreaData(ref Types.AreaData vobjItem) : this()
                {
                    Types.AreaData objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public AreaData(Types.AreaData vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Order of copying: the Info part through the base class, then the identifier,
                /// then the two nested objects.
                /// </summary>
                public void Copy(ref Types.AreaData robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.AreaID = this.AreaID;
                    // The range is copied through DataRange.Copy into the target's own field,
                    // passed by reference. Assigning the reference instead would leave source and
                    // target sharing one DataRange.
                    this.FloorRange.Copy(ref robjItem.FloorRange);
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            /// <summary>
            /// ノード情報を格納する構造体
            /// </summary>
            public class Node : Types.Info, Geometry.IDLCopy<Types.Node>
            {
                /// <summary>
                /// ノード表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// ノードに関するコメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Node()
                {
                    // Defaults match Area: empty name and remark, white colour.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                }

                /// <summary>
                /// Builds a Node equal to the source: defaults first, then the source's Copy fills
                /// this instance through the local alias.
                /// </summary>
                public Node(ref Types.Node vobjItem) : this()
                {
                    Types.Node objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Node(Types.Node vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the Info part first, then name, colour and remark. All three are
                /// immutable or value types, so assignment leaves nothing shared between the two
                /// nodes.
                /// </summary>
                public void Copy(ref Types.Node robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                }
            }

            /// <summary>
            /// データ範囲用ノード情報格納用構造体
            /// </summary>
            public class NodeData : Types.Info, Geometry.IDLCopy<Types.NodeData>
            {
                /// <summary>
                /// Node identifier, 0 by default and copied as a plain int.
                /// </summary>
                public int NodeID;

                public Types.DataRange FloorRange;

                public Types.DataKpArea KpArea;

                public NodeData()
                {
                    // Each NodeData gets its own range and key plan area objects, which Copy later
                    // fills from a source.
                    this.NodeID = 0;
                    this.FloorRange = new Types.DataRange();
                    this.KpArea = new Types.DataKpArea();
                }

                public NodeData(ref Types.NodeData vobjItem) : this()
                {
                    Types.NodeData objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public NodeData(Types.NodeData vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Same order as the other data-range records: the Info part, NodeID, then
                /// FloorRange and KpArea through their own Copy methods.
                /// </summary>
                public void Copy(ref Types.NodeData robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.NodeID = this.NodeID;
                    // Passing the target's fields by reference lets the nested Copy write into
                    // them, so the target keeps its own range and key plan area objects.
                    this.FloorRange.Copy(ref robjItem.FloorRange);
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            /// <summary>
            /// グループ情報を格納する構造体
            /// </summary>
            public class Group : Types.Info, Geometry.IDLCopy<Types.Group>
            {
                /// <summary>
                /// グループ表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// グループに関するコメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Group()
                {
                    // Group defaults are the same empty name, empty remark and white colour used
                    // by Area and Node.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                }

                /// <summary>
                /// Copy constructor following the shared pattern: defaults, then the source copies
                /// itself into the aliased new instance.
                /// </summary>
                public Group(ref Types.Group vobjItem) : this()
                {
                    Types.Group objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Group(Types.Group vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part first, then the three display fields by assignment.
                /// </summary>
                public void Copy(ref Types.Group robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                }
            }

            /// <summary>
            /// 塗装情報を格納する構造体
            /// </summary>
            public class Paint : Types.Info, Geometry.IDLCopy<Types.Paint>
            {
                /// <summary>
                /// 表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// コメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// 鉄骨情報にひもづくマスタＩＤ
                /// </summary>
                public int MstID;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Paint()
                {
                    // Paint starts like the other display records; MstID also starts at 0.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                    this.MstID = 0;
                }

                /// <summary>
                /// Copy constructor. Like the others, it needs the local alias because this cannot
                /// be passed by ref.
                /// </summary>
                public Paint(ref Types.Paint vobjItem) : this()
                {
                    Types.Paint objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Paint(Types.Paint vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the same display fields as Group plus MstID, after the Info part.
                /// </summary>
                public void Copy(ref Types.Paint robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                    robjItem.MstID = this.MstID;
                }
            }

            /// <summary>
            /// データ範囲用塗装情報格納用構造体
            /// </summary>
            public class PaintData : Types.Info, Geometry.IDLCopy<Types.PaintData>
            {
                /// <summary>
                /// Paint identifier, 0 by default.
                /// </summary>
                public int PaintID;

                public Types.DataRange FloorRange;

                public Types.DataKpArea KpArea;

                public PaintData()
                {
                    // The nested objects are created before any Copy runs, so the target of a
                    // later Copy already holds instances to fill.
                    this.PaintID = 0;
                    this.FloorRange = new Types.DataRange();
                    this.KpArea = new Types.DataKpArea();
                }

                public PaintData(ref Types.PaintData vobjItem) : this()
                {
                    Types.PaintData objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public PaintData(Types.PaintData vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part, PaintID, then the range and key plan area, each through the nested
                /// type's own Copy.
                /// </summary>
                public void Copy(ref Types.PaintData robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.PaintID = this.PaintID;
                    // The nested Copy reads from this object's FloorRange and writes into the
                    // target's FloorRange, passed by reference.
                    this.FloorRange.Copy(ref robjItem.FloorRange);
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            /// <summary>
            /// 建方情報を格納する構造体
            /// </summary>
            public class Build : Types.Info, Geometry.IDLCopy<Types.Build>
            {
                /// <summary>
                /// 表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// コメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Build()
                {
                    // Erection records start with an empty name and remark and a white colour.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                }

                /// <summary>
                /// Defaults first, then the source's Copy overwrites them on this instance.
                /// </summary>
                public Build(ref Types.Build vobjItem) : this()
                {
                    Types.Build objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Build(Types.Build vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// The Info part is copied before the record's own fields, in the same way as for
                /// the other display records.
                /// </summary>
                public void Copy(ref Types.Build robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                }
            }

            /// <summary>
            /// データ範囲用建方情報格納用構造体
            /// </summary>
            public class BuildData : Types.Info, Geometry.IDLCopy<Types.BuildData>
            {
                /// <summary>
                /// Erection identifier, 0 by default and copied as an int.
                /// </summary>
                public int BuildID;

                public Types.DataRange FloorRange;

                public Types.DataKpArea KpArea;

                public BuildData()
                {
                    // Fresh range and key plan area objects for every instance, so no two
                    // BuildData objects start out sharing them.
                    this.BuildID = 0;
                    this.FloorRange = new Types.DataRange();
                    this.KpArea = new Types.DataKpArea();
                }

                public BuildData(ref Types.BuildData vobjItem) : this()
                {
                    Types.BuildData objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public BuildData(Types.BuildData vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part, BuildID, then the nested objects through their own Copy methods.
                /// </summary>
                public void Copy(ref Types.BuildData robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.BuildID = this.BuildID;
                    // Copying into the target's fields by reference, instead of assigning
                    // references, keeps source and target independent.
                    this.FloorRange.Copy(ref robjItem.FloorRange);
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            /// <summary>
            /// 出荷情報を格納する構造体
            /// </summary>
            public class Ship : Types.Info, Geometry.IDLCopy<Types.Ship>
            {
                /// <summary>
                /// 表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// コメント
                /// </summary>
                public string Remark;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Ship()
                {
                    // Shipping records use the same display defaults as the other records: empty
                    // strings and white.
                    this.Name = "";
                    this.Color = Color.White;
                    this.Remark = "";
                }

                /// <summary>
                /// Copy constructor built on Copy, which writes into the aliased new instance.
                /// </summary>
                public Ship(ref Types.Ship vobjItem) : this()
                {
                    Types.Ship objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Ship(Types.Ship vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part, then name, colour and remark by plain assignment.
                /// </summary>
                public void Copy(ref Types.Ship robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.Remark = this.Remark;
                }
            }

            /// <summary>
            /// データ範囲用出荷情報格納用構造体
            /// </summary>
            public class ShipData : Types.Info, Geometry.IDLCopy<Types.ShipData>
            {
                /// <summary>
                /// Shipping identifier, 0 by default.
                /// </summary>
                public int ShipID;

                public Types.DataRange FloorRange;

                public Types.DataKpArea KpArea;

                public ShipData()
                {
                    // Both nested objects are created here so that Copy can later write into them.
                    this.ShipID = 0;
                    this.FloorRange = new Types.DataRange();
                    this.KpArea = new Types.DataKpArea();
                }

                public ShipData(ref Types.ShipData vobjItem) : this()
                {
                    Types.ShipData objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public ShipData(Types.ShipData vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Same copy order as the other data-range records: Info part, ShipID, range, key
                /// plan area.
                /// </summary>
                public void Copy(ref Types.ShipData robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.ShipID = this.ShipID;
                    // The key plan area is filled through DataKpArea.Copy with the target's field
                    // passed by reference.
                    this.FloorRange.Copy(ref robjItem.FloorRange);
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            /// <summary>
            /// 勾配情報を格納する構造体
            /// </summary>
            public class Slope : Types.Info, Geometry.IDLCopy<Types.Slope>
            {
                /// <summary>
                /// 表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 表示順
                /// </summary>
                public int Order;

                /// <summary>
                /// 適用ドラフト指定
                /// </summary>
                public Enums.SlopeDraftMode Draft;

                /// <summary>
                /// 階ID
                /// </summary>
                public int FloorID;

                /// <summary>
                /// Key plan area of the slope. It is created by the constructor and copied through
                /// DataKpArea.Copy, not by assigning the reference.
                /// </summary>
                public Types.DataKpArea KpArea;

                /// <summary>
                /// 屋根勾配作成に使用する基準
                /// </summary>
                public Enums.SlopeBasis SlopeBasis;

                /// <summary>
                /// 屋根勾配作成に使用する基準位置情報
                /// </summary>
                public List<Types.DataKpPos3D> SlopePos;

                /// <summary>
                /// 勾配基準点（勾配部の下端を表す）
                /// </summary>
                public Geometry.zDL_3DPoint Pos;

                /// <summary>
                /// 勾配ベクトル
                /// </summary>
                public Geometry.zDL_3DPoint Vector;

                /// <summary>
                /// 屋根勾配スパン
                /// </summary>
                public double Span;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Slope()
                {
                    // Defaults: empty name, display order 100, Draw draft mode, floor 0, Point2D
                    // basis, no basis positions, default point and vector, and zero span. With
                    // Span at 0, Get_RoofPlane returns Pos and Vector as they are.
                    this.Name = "";
                    this.Order = 100;
                    this.Draft = Enums.SlopeDraftMode.Draw;
                    this.FloorID = 0;
                    this.KpArea = new Types.DataKpArea();
                    this.SlopeBasis = Enums.SlopeBasis.Point2D;
                    this.SlopePos = new List<Types.DataKpPos3D>();
                    this.Pos = new Geometry.zDL_3DPoint();
                    this.Vector = new Geometry.zDL_3DPoint();
                    this.Span = 0.0;
                }

                /// <summary>
                /// Copy constructor. The default SlopePos list created by the chained constructor
                /// is the list that Copy then clears and refills.
                /// </summary>
                public Slope(ref Types.Slope vobjItem) : this()
                {
                    Types.Slope objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Slope(Types.Slope vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the Info part, the scalar fields, the key plan area, the basis positions,
                /// the two points and the span, in that order, into robjItem.
                /// </summary>
                public void Copy(ref Types.Slope robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Order = this.Order;
                    robjItem.Draft = this.Draft;
                    robjItem.FloorID = this.FloorID;
                    this.KpArea.Copy(ref robjItem.KpArea);
                    robjItem.SlopeBasis = this.SlopeBasis;
                    // The target's existing list is emptied and refilled rather than replaced, so
                    // robjItem.SlopePos must already be a list. The constructor guarantees this
                    // for any Slope built here.
                    robjItem.SlopePos.Clear();
                    for (int intCnt = 0; intCnt < this.SlopePos.Count; intCnt++)
                    {
                        // Each position is copied through the DataKpPos3D copy constructor instead
                        // of adding the same element, so the two lists hold separate items.
                        robjItem.SlopePos.Add(new Types.DataKpPos3D(this.SlopePos[intCnt]));
                    }

                    // Pos and Vector are written into the target's own fields through
                    // zDL_3DPoint.Copy with ref arguments.
                    this.Pos.Copy(ref robjItem.Pos);
                    this.Vector.Copy(ref robjItem.Vector);
                    robjItem.Span = this.Span;
                }

                /// <summary>
                /// 屋根勾配面の起点と勾配ビックトルを取得する
                /// </summary>
                public void Get_RoofPlane(out Geometry.zDL_3DPoint rusrPlanePos, out Geometry.zDL_3DPoint rusrPlaneVector)
                {
                    // The outputs start as Pos and Vector. When Comp.Dbl judges Span equal to 0.0,
                    // they are returned without change.
                    rusrPlanePos = this.Pos;
                    rusrPlaneVector = this.Vector;
                    if (!Geometry.zDLCAD.Comp.Dbl(this.Span, 0.0))
                    {
                        // Moves the point by Span times the vector on each axis. With Pos (0,0,0),
                        // Vector (0.6,0,0.8) and Span 5, the result is (3,0,4). Vector is used as
                        // stored, so its length also scales the shift.
                        rusrPlanePos.X = rusrPlanePos.X + (this.Span * rusrPlaneVector.X);
                        rusrPlanePos.Y = rusrPlanePos.Y + (this.Span * rusrPlaneVector.Y);
                        rusrPlanePos.Z = rusrPlanePos.Z + (this.Span * rusrPlaneVector.Z);
                    }
                }
            }

            /// <summary>
            /// セットバック情報を格納する構造体
            /// </summary>
            public class Setback : Types.Info, Geometry.IDLCopy<Types.Setback>
            {
                /// <summary>
                /// 表示名称
                /// </summary>
                public string Name;

                /// <summary>
                /// 表示順
                /// </summary>
                public int Order;

                /// <summary>
                /// 参照するアイテムの種類（キープラン／ロケーション範囲）
                /// </summary>
                public Enums.SetbackIDType InpIDType;

                /// <summary>
                /// 参照するアイテムのＩＤ
                /// </summary>
                public int InpID;

                /// <summary>
                /// セットバック形状を規定する各辺
                /// </summary>
                public List<Geometry.zDL_3DLine> FaceLine;

                /// <summary>
                /// 登録方法
                /// </summary>
                public Enums.SetbackBasis Basis;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Setback()
                {
                    // Defaults: empty name, order 100, Keyplan reference type, InpID 0, no face
                    // lines and the Shape basis.
                    this.Name = "";
                    this.Order = 100;
                    this.InpIDType = Enums.SetbackIDType.Keyplan;
                    this.InpID = 0;
                    this.FaceLine = new List<Geometry.zDL_3DLine>();
                    this.Basis = Enums.SetbackBasis.Shape;
                }

                /// <summary>
                /// Copy constructor. The FaceLine list from the defaults is kept, and Copy fills
                /// it.
                /// </summary>
                public Setback(ref Types.Setback vobjItem) : this()
                {
                    Types.Setback objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Setback(Types.Setback vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part, the scalar fields, the face lines and then Basis are written into
                /// robjItem.
                /// </summary>
                public void Copy(ref Types.Setback robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Name = this.Name;
                    robjItem.Order = this.Order;
                    robjItem.InpIDType = this.InpIDType;
                    robjItem.InpID = this.InpID;
                    // The target keeps its own list object. It is cleared and refilled with one
                    // new zDL_3DLine per source line, built by the zDL_3DLine copy constructor.
                    robjItem.FaceLine.Clear();
                    for (int intCnt = 0; intCnt < this.FaceLine.Count; intCnt++)
                    {
                        robjItem.FaceLine.Add(new Geometry.zDL_3DLine(this.FaceLine[intCnt]));
                    }

                    robjItem.Basis = this.Basis;
                }

                /// <summary>
                /// フレーミング表示用の配置図形を取得する
                /// </summary>
                /// <param name="rcolPos">配置図形の構成点</param>
                public void Get_FramingDrawFig(out List<Geometry.zDL_Point> rcolPos)
                {
                    // Returns the four corners of a rectangle enclosing the face lines as 2D
                    // points. The list is always created, so callers get an empty list, not null,
                    // when there are no lines.
                    rcolPos = new List<Geometry.zDL_Point>();
                    // With no face lines there is neither an extent to measure nor a first line to
                    // orient by.
                    if (this.FaceLine.Count == 0)
                    {
                        return;
                    }

                    Geometry.zDL_Point uusrPointMin;
                    Geometry.zDL_Point uusrPointMax;
                    int intCnt;
                    Geometry.zDL_3DPoint uusrPos;
                    // Keyplan setbacks get a box aligned to the X and Y axes. Every other
                    // InpIDType gets a box aligned with the first face line.
                    if (this.InpIDType == Enums.SetbackIDType.Keyplan)
                    {
                        // キープランによるセットバック登録の場合
                        uusrPointMin = new Geometry.zDL_Point(double.MaxValue, double.MaxValue);
                        // Min starts at double.MaxValue and max at double.MinValue, the most
                        // negative double, so the first point processed replaces both.
                        uusrPointMax = new Geometry.zDL_Point(double.MinValue, double.MinValue);
                        for (intCnt = 0; intCnt <= this.FaceLine.Count - 1; intCnt++)
                        {
                            // Only each line's start point is measured, and Z is ignored. When the
                            // lines form a closed chain, every vertex is the start of some line,
                            // so the box still covers every vertex.
                            uusrPos = this.FaceLine[intCnt].Ps;
                            if (uusrPointMin.X > uusrPos.X)
                            {
                                uusrPointMin.X = uusrPos.X;
                            }

                            if (uusrPointMin.Y > uusrPos.Y)
                            {
                                uusrPointMin.Y = uusrPos.Y;
                            }

                            if (uusrPointMax.X < uusrPos.X)
                            {
                                uusrPointMax.X = uusrPos.X;
                            }

                            if (uusrPointMax.Y < uusrPos.Y)
                            {
                                uusrPointMax.Y = uusrPos.Y;
                            }
                        }

                        // Corners are emitted as min, (maxX, minY), max, (minX, maxY). For start
                        // points (0,0), (10,0), (10,5), (0,5), the result is (0,0), (10,0),
                        // (10,5), (0,5), going round the box without crossing.
                        rcolPos.Add(uusrPointMin);
                        rcolPos.Add(new Geometry.zDL_Point(uusrPointMax.X, uusrPointMin.Y));
                        rcolPos.Add(uusrPointMax);
                        rcolPos.Add(new Geometry.zDL_Point(uusrPointMin.X, uusrPointMax.Y));
                    }
                    else
                    {
                        // ロケーション範囲よってよるセットバック登録の場合
                        Geometry.zDLAffine3D uusrDLAffine = new Geometry.zDLAffine3D();

                        // The first face line sets the orientation of the box, and only its
                        // direction in the XY plane is used.
                        Geometry.zDL_3DLine uusrLine = this.FaceLine[0];
                        double dblRot = Geometry.Geometry3D.Angle.Line(ref uusrLine.Ps, ref uusrLine.Pe, Geometry.Geometry3D.enm.ConvPlane.XYPlane);
                        // Rotating about Z by the negated angle of the first line undoes that
                        // line's angle in the XY plane. Extents found afterwards are therefore
                        // measured along and across that line.
                        uusrDLAffine.RotateZ(-dblRot);
                        // The inverse is prepared once, before the loop, because
                        // ConvertDirectInverse later maps the box corners back to the original
                        // orientation.
                        uusrDLAffine.CreateInverseMatrix();

                        // Holds the four box corners in the rotated frame until they are mapped
                        // back.
                        Geometry.zDL_3DPoint[] usrPos = new Geometry.zDL_3DPoint[4];
                        uusrPointMin = new Geometry.zDL_Point(double.MaxValue, double.MaxValue);
                        uusrPointMax = new Geometry.zDL_Point(double.MinValue, double.MinValue);

                        for (intCnt = 0; intCnt <= this.FaceLine.Count - 1; intCnt++)
                        {
                            // The conversions act on a copy made with the zDL_3DLine copy
                            // constructor, not on the element stored in FaceLine.
                            Geometry.zDL_3DLine uusrLine2 = new Geometry.zDL_3DLine(this.FaceLine[intCnt]);

                            uusrDLAffine.ConvertDirect(ref uusrLine2.Ps);
                            uusrDLAffine.ConvertDirect(ref uusrLine2.Pe);
                            // In the rotated frame, minimums are taken from start points and
                            // maximums from end points.
                            if (uusrPointMin.X > uusrLine2.Ps.X)
                            {
                                uusrPointMin.X = uusrLine2.Ps.X;
                            }

                            if (uusrPointMin.Y > uusrLine2.Ps.Y)
                            {
                                uusrPointMin.Y = uusrLine2.Ps.Y;
                            }

                            if (uusrPointMax.X < uusrLine2.Pe.X)
                            {
                                uusrPointMax.X = uusrLine2.Pe.X;
                            }

                            if (uusrPointMax.Y < uusrLine2.Pe.Y)
                            {
                                uusrPointMax.Y = uusrLine2.Pe.Y;
                            }
                        }

                        // Corners are filled in the same order as in the Keyplan branch, at Z 0,
                        // still in the rotated frame.
                        usrPos[0].X = uusrPointMin.X;
                        usrPos[0].Y = uusrPointMin.Y;
                        usrPos[0].Z = 0.0;

                        usrPos[1].X = uusrPointMax.X;
                        usrPos[1].Y = uusrPointMin.Y;
                        usrPos[1].Z = 0.0;

                        usrPos[2].X = uusrPointMax.X;
                        usrPos[2].Y = uusrPointMax.Y;
                        usrPos[2].Z = 0.0;

                        usrPos[3].X = uusrPointMin.X;
                        usrPos[3].Y = uusrPointMax.Y;
                        usrPos[3].Z = 0.0;

                        for (intCnt = 0; intCnt <= 3; intCnt++)
                        {
                            // Each corner is rotated back to the original frame and only its X and
                            // Y are kept. The result is a rectangle that may be tilted relative to
                            // the axes.
                            uusrDLAffine.ConvertDirectInverse(ref usrPos[intCnt]);
                            rcolPos.Add(new Geometry.zDL_Point(usrPos[intCnt].X, usrPos[intCnt].Y));
                        }
                    }
                }
            }

            /// <summary>
            /// マテリアル色特記情報を格納する構造体
            /// </summary>
            public class ColorInfo : Types.Info, Geometry.IDLCopy<Types.ColorInfo>
            {
                /// <summary>
                /// 色
                /// </summary>
                public Color Color;

                /// <summary>
                /// コメント
                /// </summary>
                public string Comment;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public ColorInfo()
                {
                    // A colour note starts as white with an empty comment.
                    this.Color = Color.White;
                    this.Comment = "";
                }

                /// <summary>
                /// Copy constructor using the shared defaults-then-Copy pattern.
                /// </summary>
                public ColorInfo(ref Types.ColorInfo vobjItem) : this()
                {
                    Types.ColorInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public ColorInfo(Types.ColorInfo vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Info part through the base class, then colour and comment by assignment, which
                /// shares nothing mutable.
                /// </summary>
                public void Copy(ref Types.ColorInfo robjItem)
                {
                    Types.Info objInfo = robjItem;
                    base.Copy(ref objInfo);
                    robjItem.Color = this.Color;
                    robjItem.Comment = this.Comment;
                }
            }

            /// <summary>
            /// コンポーネント構成情報を格納する構造体（鉄骨情報用）
            /// </summary>
            public class ComponentSteel : Geometry.IDLCopy<Types.ComponentSteel>
            {
                /// <summary>
                /// 部材部絞込み用の分類
                /// </summary>
                public Enums.ComponentSteelType Type;

                /// <summary>
                /// ComponentSteel holds only the Type filter value, which defaults to Core. It does
                /// not derive from Info, so its Copy has no base part.
                /// </summary>
                public ComponentSteel()
                {
                    this.Type = Enums.ComponentSteelType.Core;
                }

                public ComponentSteel(ref Types.ComponentSteel vobjItem) : this()
                {
                    Types.ComponentSteel objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public ComponentSteel(Types.ComponentSteel vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copying the single enum field is the whole copy.
                /// </summary>
                public void Copy(ref Types.ComponentSteel robjItem)
                {
                    robjItem.Type = this.Type;
                }
            }

            /// <summary>
            /// コンポーネント構成情報を格納する構造体（定着核情報用）
            /// </summary>
            public class ComponentPattern : Geometry.IDLCopy<Types.ComponentPattern>
            {
                /// <summary>
                /// 部材部絞込み用の分類
                /// </summary>
                public Enums.ComponentType Type;

                /// <summary>
                /// 資材種類
                /// </summary>
                public Enums.MaterialKind MatKind;

                /// <summary>
                /// 資材鉄骨情報のタイプ
                /// </summary>
                public Enums.PatInfo_Type Type2;

                /// <summary>
                /// 資材で使用している形状ＩＤ
                /// </summary>
                public int ShapeID;

                /// <summary>
                /// 核の下地図形ＩＤ（座屈補剛材用）
                /// </summary>
                public int PatShapeID;

                /// <summary>
                /// 核の図形部分図形ＩＤに行列計算を行っているかの判定（座屈補剛材用）
                /// </summary>
                public bool PatShape_CompileMatrix;

                /// <summary>
                /// Defaults: Base type, Dummy material kind, Base pattern type, both shape
                /// identifiers 0, and no compiled matrix flag.
                /// </summary>
                public ComponentPattern()
                {
                    this.Type = Enums.ComponentType.Base;
                    this.MatKind = Enums.MaterialKind.Dummy;
                    this.Type2 = Enums.PatInfo_Type.Base;
                    this.ShapeID = 0;
                    this.PatShapeID = 0;
                    this.PatShape_CompileMatrix = false;
                }

                /// <summary>
                /// Copy constructor, again through a local alias of this because this cannot be
                /// passed by ref.
                /// </summary>
                public ComponentPattern(ref Types.ComponentPattern vobjItem) : this()
                {
                    Types.ComponentPattern objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public ComponentPattern(Types.ComponentPattern vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Field-by-field copy of all six values. They are enums, ints and a bool, so
                /// nothing is shared between source and target.
                /// </summary>
                public void Copy(ref Types.ComponentPattern robjItem)
                {
                    robjItem.Type = this.Type;
                    robjItem.MatKind = this.MatKind;
                    robjItem.Type2 = this.Type2;
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.PatShapeID = this.PatShapeID;
                    robjItem.PatShape_CompileMatrix = this.PatShape_CompileMatrix;
                }
            }

            /// <summary>
            /// コンポーネント構成情報を格納する構造体（資材情報用）
            /// </summary>
            public class ComponentParts : Geometry.IDLCopy<Types.ComponentParts>
            {
                /// <summary>
                /// 部材部絞込み用の分類
                /// </summary>
                public Enums.ComponentType Type;

                /// <summary>
                /// 資材種類
                /// </summary>
                public Enums.MaterialKind MatKind;

                /// <summary>
                /// PatShapeID and PartsShapeID are plain int identifiers, 0 by default and copied
                /// unchanged by Copy.
                /// </summary>
                public int PatShapeID;

                public int PartsShapeID;

                /// <summary>
                /// 資材情報のマスタ区分
                /// </summary>
                public SteelMaster.Enums.MstKind MstKind;

                /// <summary>
                /// マスタＩＤ
                /// </summary>
                public int MstID;

                /// <summary>
                /// 資材構成ＩＤ
                /// </summary>
                public int BzMatID;

                /// <summary>
                /// Defaults: Base type, Dummy material kind, no master kind, and every identifier
                /// 0.
                /// </summary>
                public ComponentParts()
                {
                    this.Type = Enums.ComponentType.Base;
                    this.MatKind = Enums.MaterialKind.Dummy;
                    this.MstKind = SteelMaster.Enums.MstKind.None;
                    this.MstID = 0;
                    this.PatShapeID = 0;
                    this.PartsShapeID = 0;
                    this.BzMatID = 0;
                }

                /// <summary>
                /// Copy constructor. With no base class or nested objects, the result is a
                /// field-for-field duplicate.
                /// </summary>
                public ComponentParts(ref Types.ComponentParts vobjItem) : this()
                {
                    Types.ComponentParts objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public ComponentParts(Types.ComponentParts vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies all seven fields. MstKind comes from the SteelMaster enum; the rest are
                /// this module's enums and ints.
                /// </summary>
                public void Copy(ref Types.ComponentParts robjItem)
                {
                    robjItem.Type = this.Type;
                    robjItem.MatKind = this.MatKind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MstID = this.MstID;
                    robjItem.PatShapeID = this.PatShapeID;
                    robjItem.PartsShapeID = this.PartsShapeID;
                    robjItem.BzMatID = this.BzMatID;
                }
            }

            /// <summary>
            /// コンポーネント構成情報を格納する構造体
            /// </summary>
            public class Component : Geometry.IDLCopy<Types.Component>
            {
                /// <summary>
                /// コンポーネントの種別
                /// </summary>
                public Enums.ComponentKind Kind;

                /// <summary>
                /// パターンタイプ
                /// </summary>
                public string Name;

                /// <summary>
                /// 鉄骨情報か資材情報
                /// </summary>
                /// <remarks>
                /// 鉄骨情報ならComponentSteel
                /// 資材情報ならComponentParts
                /// </remarks>
                public object ExtraInfo;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Component()
                {
                    // A default Component has Kind Streel and no ExtraInfo object.
                    this.Kind = Enums.ComponentKind.Streel;
                    this.Name = "";
                    this.ExtraInfo = null;
                }

                /// <summary>
                /// Copy constructor. The result's ExtraInfo is the new object Copy builds, not the
                /// source's own instance.
                /// </summary>
                public Component(ref Types.Component vobjItem) : this()
                {
                    Types.Component objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public Component(Types.Component vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies Kind and Name, then gives the target a fresh copy of ExtraInfo whose
                /// class is chosen by Kind.
                /// </summary>
                public void Copy(ref Types.Component robjItem)
                {
                    robjItem.Kind = this.Kind;
                    robjItem.Name = this.Name;
                    // The switch reads the Kind just copied, so ExtraInfo must hold a non-null
                    // object of the class that matches Kind: ComponentSteel for Streel,
                    // ComponentParts for Parts, ComponentPattern for Pattern. Any other object
                    // type makes the cast throw InvalidCastException. For any other Kind value,
                    // the target's ExtraInfo is left as it was.
                    switch (robjItem.Kind)
                    {
                        case Enums.ComponentKind.Streel:
                            {
                                // A new ComponentSteel is built from the source's instance, so
                                // source and target no longer share the ExtraInfo object.
                                robjItem.ExtraInfo = new Types.ComponentSteel((Types.ComponentSteel)this.ExtraInfo);
                                break;
                            }

                        case Enums.ComponentKind.Parts:
                            {
                                // Parts case: the cast and the copy constructor produce an
                                // independent ComponentParts.
                                robjItem.ExtraInfo = new Types.ComponentParts((Types.ComponentParts)this.ExtraInfo);
                                break;
                            }

                        case Enums.ComponentKind.Pattern:
                            {
                                // Pattern case: a new ComponentPattern is built with all six of
                                // its fields copied.
                                robjItem.ExtraInfo = new Types.ComponentPattern((Types.ComponentPattern)this.ExtraInfo);
                                break;
                            }
                    }
                }
            }

            /// <summary>
            /// 属性情報を格納する構造体
            /// </summary>
            public class AttributeInfo : Geometry.IDLCopy<Types.AttributeInfo>
            {
                /// <summary>
                /// 階ＩＤ
                /// </summary>
                public int FloorID;

                /// <summary>
                /// Stanza番号
                /// </summary>
                public short Stanza;

                /// <summary>
                /// 範囲ＩＤ
                /// </summary>
                public int AreaID;

                /// <summary>
                /// ノードＩＤ
                /// </summary>
                public int NodeID;

                /// <summary>
                /// グループＩＤ
                /// </summary>
                public int GroupID;

                /// <summary>
                /// 塗装マスタＩＤ
                /// </summary>
                public int PaintID;

                /// <summary>
                /// 建方グループマスタＩＤ
                /// </summary>
                public int BuildID;

                /// <summary>
                /// 出荷グループマスタＩＤ
                /// </summary>
                public int ShipID;

                /// <summary>
                /// All eight identifiers, including the short Stanza, start at 0.
                /// </summary>
                public AttributeInfo()
                {
                    this.FloorID = 0;
                    this.Stanza = 0;
                    this.AreaID = 0;
                    this.NodeID = 0;
                    this.GroupID = 0;
                    this.PaintID = 0;
                    this.BuildID = 0;
                    this.ShipID = 0;
                }

                /// <summary>
                /// Copy constructor. The result matches the source in all eight fields.
                /// </summary>
                public AttributeInfo(ref Types.AttributeInfo vobjItem) : this()
                {
                    Types.AttributeInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public AttributeInfo(Types.AttributeInfo vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Value-only copy of all eight fields. No base class or nested objects are
                /// involved.
                /// </summary>
                public void Copy(ref Types.AttributeInfo robjItem)
                {
                    robjItem.FloorID = this.FloorID;
                    robjItem.Stanza = this.Stanza;
                    robjItem.AreaID = this.AreaID;
                    robjItem.NodeID = this.NodeID;
                    robjItem.GroupID = this.GroupID;
                    robjItem.PaintID = this.PaintID;
                    robjItem.BuildID = this.BuildID;
                    robjItem.ShipID = this.ShipID;
                }
            }

            /// <summary>
            /// 接続条件を格納する構造体
            /// </summary>
            public class MaterialConSection : Geometry.IDLCopy<Types.MaterialConSection>
            {
                /// <summary>
                /// コアＩＤ
                /// </summary>
                public int CoreID;

                /// <summary>
                /// 前部材から見た場合の径定義インデックス
                /// </summary>
                public int DiaIndex;

                /// <summary>
                /// 接合部方向
                /// </summary>
                public bool ConDirect;

                /// <summary>
                /// 径がひとつ
                /// </summary>
                public bool DiaOne;

                public MaterialConSection()
                {
                    this.CoreID = 0;
                    this.DiaIndex = 0;
                    // ConDirect defaults to true, while CoreID and DiaIndex start at 0 and DiaOne
                    // at false.
                    this.ConDirect = true;
                    this.DiaOne = false;
                }

                /// <summary>
                /// Copy constructor. Copy duplicates the four value fields one by one.
                /// </summary>
                public MaterialConSection(ref Types.MaterialConSection vobjItem) : this()
                {
                    Types.MaterialConSection objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public MaterialConSection(Types.MaterialConSection vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// All four fields are ints or bools, so plain assignment fully separates the
                /// copies.
                /// </summary>
                public void Copy(ref Types.MaterialConSection robjItem)
                {
                    robjItem.CoreID = this.CoreID;
                    robjItem.DiaIndex = this.DiaIndex;
                    robjItem.ConDirect = this.ConDirect;
                    robjItem.DiaOne = this.DiaOne;
                }
            }

            /// <summary>
            /// 接続条件を格納する構造体
            /// </summary>
            public partial class MaterialConWeld : Geometry.IDLCopy<Types.MaterialConWeld>
            {
                /// <summary>
                /// フランジのレ形開先区分(前部材側)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex FLG_WeldBuiIndex;

                /// <summary>
                /// フランジの溶接方法ＩＤ
                /// </summary>
                public int FLG_WeldMethodID;

                /// <summary>
                /// フランジの溶接様式(前部材側)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBui FLG_WeldBui;

                /// <summary>
                /// フランジの開先端部溶接取扱い区分
                /// </summary>
                public bool FLG_WeldGapHalf;

                /// <summary>
                /// ウェブのレ形開先区分(前部材側)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex WEB_WeldBuiIndex;

                /// <summary>
                /// ウェブの溶接方法ＩＤ
                /// </summary>
                public int WEB_WeldMethodID;

                /// <summary>
                /// ウェブの溶接様式(前部材側)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBui WEB_WeldBui;

                /// <summary>
                /// ウェブの開先端部溶接取扱い区分
                /// </summary>
                public bool WEB_WeldGapHalf;

                /// <summary>
                /// Flange and web settings get identical defaults: zero bevel index and method ID,
                /// FullPenetration, and false for the gap flag.
                /// </summary>
                public MaterialConWeld()
                {
                    // C# allows the literal 0 to convert to any enum type, so this sets the enum's
                    // zero value.
                    this.FLG_WeldBuiIndex = 0;
                    this.FLG_WeldMethodID = 0;
                    this.FLG_WeldBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.FullPenetration;
                    this.FLG_WeldGapHalf = false;
                    this.WEB_WeldBuiIndex = 0;
                    this.WEB_WeldMethodID = 0;
                    this.WEB_WeldBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.FullPenetration;
                    this.WEB_WeldGapHalf = false;
                }

                /// <summary>
                /// Copy constructor using the same defaults-then-Copy pattern as the other types.
                /// </summary>
                public MaterialConWeld(ref Types.MaterialConWeld vobjItem) : this()
                {
                    Types.MaterialConWeld objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public MaterialConWeld(Types.MaterialConWeld vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// 溶接情報を比較する
                /// </summary>
                /// <param name="vobjItem1">（照合）溶接情報</param>
                /// <param name="vobjItem2">（照合）溶接情報</param>
                /// <returns>True = 一致　False = 不一致</returns>
                public static bool Comp(Types.MaterialConWeld vobjItem1, Types.MaterialConWeld vobjItem2)
                {
                    // Two nulls count as equal. Exactly one null counts as unequal and is handled
                    // by the next two checks.
                    if ((vobjItem1 == null) && (vobjItem2 == null))
                    {
                        return true;
                    }

                    if (vobjItem1 == null)
                    {
                        return false;
                    }

                    if (vobjItem2 == null)
                    {
                        return false;
                    }

                    // Fields are compared one by one, flange first, and the first difference
                    // returns false.
                    if (vobjItem1.FLG_WeldBuiIndex != vobjItem2.FLG_WeldBuiIndex)
                    {
                        return false;
                    }

                    if (vobjItem1.FLG_WeldMethodID != vobjItem2.FLG_WeldMethodID)
                    {
                        return false;
                    }

                    if (vobjItem1.FLG_WeldBui != vobjItem2.FLG_WeldBui)
                    {
                        return false;
                    }

                    if (vobjItem1.FLG_WeldGapHalf != vobjItem2.FLG_WeldGapHalf)
                    {
                        return false;
                    }

                    // Web fields go through the same four comparisons as the flange fields.
                    if (vobjItem1.WEB_WeldBuiIndex != vobjItem2.WEB_WeldBuiIndex)
                    {
                        return false;
                    }

                    if (vobjItem1.WEB_WeldMethodID != vobjItem2.WEB_WeldMethodID)
                    {
                        return false;
                    }

                    if (vobjItem1.WEB_WeldBui != vobjItem2.WEB_WeldBui)
                    {
                        return false;
                    }

                    if (vobjItem1.WEB_WeldGapHalf != vobjItem2.WEB_WeldGapHalf)
                    {
                        return false;
                    }

                    // All eight fields matched. Every field is an enum, int or bool, so ==
                    // compares values; two default-constructed objects therefore compare equal.
                    return true;
                }
            }
        }
    }
}
