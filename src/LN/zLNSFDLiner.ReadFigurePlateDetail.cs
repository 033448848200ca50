/*
 * Parses nested XML fragments of a figure or plate definition into this class's data types:
 * circles, ellipses, lines, elliptic arcs, two-dimensional side info with its extra info,
 * scallops, combines, holes, inside figures, joint cuts, plate CAD weld data, pat info and
 * components. Every reader takes the outer reader positioned on a start tag, opens a ReadSubtree
 * view on that element, steps twice to reach the first child, and loops over the children. Known
 * child names are read into fields of the target or handed to a nested reader, and all other
 * children are skipped. Nested readers receive the subtree view by ref, so the call chain follows
 * the nesting of the XML, and each method finally advances the outer reader one node so its caller
 * continues after the element. Where extra info has several possible types, the type is picked
 * either by the child element's name or by a kind field read earlier in the same parent.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using System.Windows.Forms;

using System.Xml;

using Geometry;

namespace LN
{
    /// <summary>
    /// zLNSFDLinerライブラリ：ＸＭＬデータ
    /// </summary>
    //--------------------------------------------------
    public partial class zLNSFDLiner
    {
        //==================================================
        // リードメソッド
        //==================================================
        #region リードメソッド
        //--------------------------------------------------
        /// <summary>
        /// 円要素
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Circ(
                        ref XmlReader robjXml // [in/out]定義XMLの位置
                      , ref zDL_Circ robjCirc // [in/out]円要素格納先
                      )
        {
            // ReadSubtree gives a view bounded to the current element, and the caller must have
            // placed the reader on the circle's start tag. Because of this bound, the loop below
            // can never run past this element's end tag into its siblings. The outer reader should
            // not be moved until the view is exhausted.
            XmlReader tobj = robjXml.ReadSubtree();
            // The view starts before any node, so the first Read lands on the element's own start
            // tag and the second lands on its first child. For an empty element such as <Circ/>,
            // the second Read already reaches EOF and nothing is assigned.
            tobj.Read(); tobj.Read();

            // Each branch must move the reader forward, either through a ReadElementContentAs
            // call, a nested reader or Skip, or this loop would never end. EOF is reached once the
            // view passes the element's end tag.
            while (! tobj.EOF)
            {
                // IsStartElement first moves past whitespace and comments to the next content node
                // and then tests the name. Indentation between children therefore needs no branch
                // of its own, and children may appear in any order.
                if (tobj.IsStartElement("Pc"))
                {
                    // The point reader gets the view by ref, so the position it reaches after
                    // reading Pc is the one this loop continues from.
                    msubRead_Point(ref tobj , ref robjCirc.Pc);
                }
                else if (tobj.IsStartElement("R"))
                {
                    // ReadElementContentAsDouble parses the text with XML number rules, which use
                    // the invariant culture and a dot as decimal separator, and then moves past
                    // the end tag. Text that is not a number throws and aborts the whole read. A
                    // repeated R element overwrites the earlier value.
                    robjCirc.R = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    // Unknown children are passed over together with their descendants, so extra
                    // elements in the file do not disturb parsing. When the view sits on the
                    // element's closing tag, Skip moves it to EOF, which ends the loop.
                    tobj.Skip();
                }
            }
            // Once the view is exhausted, the outer reader is expected to be on this element's end
            // tag. This Read moves it to the following node, so the caller's loop continues with
            // the next sibling.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 楕円要素
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Ellipse(
                        ref XmlReader robjXml   // [in/out]定義XMLの位置
                      , ref zDL_Ellipse robjEllipse // [in/out]楕円要素格納先
                      )
        {
            // This follows the same subtree pattern as the circle reader, but the ellipse is
            // described by three points instead of a centre and a radius.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Pc"))
                {
                    // Nothing is reset before the loop, so any of Pc, LPos or SPos that is missing
                    // from the XML keeps the value robjEllipse already held.
                    msubRead_Point(ref tobj, ref robjEllipse.Pc);
                }
                else if (tobj.IsStartElement("LPos"))
                {
                    msubRead_Point(ref tobj, ref robjEllipse.LPos);
                }
                else if (tobj.IsStartElement("SPos"))
                {
                    msubRead_Point(ref tobj, ref robjEllipse.SPos);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader off the ellipse's end tag, so the caller can go on to
            // the next sibling.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 線要素
        /// </summary>
        //--------------------------------------------------
        protected static void msubRead_Line(
                        ref XmlReader robjXml // [in/out]定義XMLの位置
                      , ref zDL_Line robjLine // [in/out]線要素格納先
                      )
        {
            // This reader is protected rather than private, so code in derived classes may call it
            // too, with a reader placed on a line element's start tag.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                // Ps and Pe are the two end points of the line. Each is read by the same point
                // reader, and either may be absent, in which case the existing value is kept.
                if (tobj.IsStartElement("Ps"))
                {
                    msubRead_Point(ref tobj, ref robjLine.Ps);
                }
                else if (tobj.IsStartElement("Pe"))
                {
                    msubRead_Point(ref tobj, ref robjLine.Pe);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the line element, in the same way as every
            // reader in this file.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 楕円弧要素
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_EllipseArc(
                          ref XmlReader robjXml                   // [in/out]定義XMLの位置
                        , ref zDL_EllipseArc robjEllipseArc // [in/out]線楕円弧格納先
                        )
        {
            // The elliptic arc holds the three ellipse points plus a start point Ps, an end point
            // Pe and a direction. All six children are accepted in any order.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Pc"))
                {
                    msubRead_Point(ref tobj, ref robjEllipseArc.Pc);
                }
                else if (tobj.IsStartElement("LPos"))
                {
                    msubRead_Point(ref tobj, ref robjEllipseArc.LPos);
                }
                else if (tobj.IsStartElement("SPos"))
                {
                    msubRead_Point(ref tobj, ref robjEllipseArc.SPos);
                }
                else if (tobj.IsStartElement("Ps"))
                {
                    msubRead_Point(ref tobj, ref robjEllipseArc.Ps);
                }
                else if (tobj.IsStartElement("Pe"))
                {
                    msubRead_Point(ref tobj, ref robjEllipseArc.Pe);
                }
                else if (tobj.IsStartElement("Direction"))
                {
                    // The integer is cast straight to ArcDirection with no range check, so a
                    // number that matches no named member is stored unchanged. Non-integer text
                    // throws instead.
                    robjEllipseArc.Direction = (Arc2D.ArcEnums.ArcDirection)tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This returns control to the caller with the outer reader positioned after the arc
            // element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 形鋼図要求コード二次元図辺情報のサブ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Figure2D_SideInfo(
                          ref XmlReader robjXml                   // [in/out]定義XMLの位置
                        , ref Types.Figure2D_SideInfo robjSideInfo // [in/out]形鋼定義図面情報辺情報格納先
                        )
        {
            // This reads one side of a 2D figure: its data kind, its connection kind with the
            // matching extra info, a plane vector and the weld settings.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    // The data kind arrives as a plain integer and is cast to Enums.DataType
                    // without validation, so any int is accepted.
                    robjSideInfo.Kind = (Enums.DataType)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("KindID"))
                {
                    robjSideInfo.KindID = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ConKind"))
                {
                    // ConKind must come before ExtraInfo in the XML, because the switch below
                    // chooses the extra-info type from the value ConKind holds when ExtraInfo is
                    // met.
                    robjSideInfo.ConKind = (Enums.Figure2DSideConKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ExtraInfo"))
                {
                    // Material builds a Figure2D_SideExMaterial and Plate builds a
                    // Figure2D_SideExPlate. Any other ConKind value skips ExtraInfo and leaves it
                    // unchanged. If ExtraInfo precedes ConKind in the file, the value
                    // robjSideInfo.ConKind held beforehand decides instead.
                    switch (robjSideInfo.ConKind)
                    {
                        case Enums.Figure2DSideConKind.Material:
                            // A new object is filled first and only then stored, so ExtraInfo
                            // never refers to a half-read instance. A second ExtraInfo element
                            // replaces the first.
                            Types.Figure2D_SideExMaterial vobjSideEx = new Types.Figure2D_SideExMaterial();
                            msubRead_Figure2D_SideExMaterial(ref tobj, ref vobjSideEx);
                            robjSideInfo.ExtraInfo = vobjSideEx;
                            break;
                        case Enums.Figure2DSideConKind.Plate:
                            Types.Figure2D_SideExPlate vobjSideEx2 = new Types.Figure2D_SideExPlate();
                            // The plate variant carries its own nested SideInfo, which is read by
                            // the single-item PlateFigSide reader inside
                            // msubRead_Figure2D_SideExPlate.
                            msubRead_Figure2D_SideExPlate(ref tobj, ref vobjSideEx2);
                            robjSideInfo.ExtraInfo = vobjSideEx2;
                            break;
                        default:
                            // Skip passes over the whole ExtraInfo subtree, including its
                            // children, so the loop stays aligned on the next sibling.
                            tobj.Skip();
                            break;
                    }
                }
                else if (tobj.IsStartElement("Plane_Vector"))
                {
                    // Plane_Vector goes through the 3D point reader, unlike the 2D points read
                    // elsewhere in this file.
                    msubRead_3DPoint(ref tobj, ref robjSideInfo.Plane_Vector);
                }
                else if (tobj.IsStartElement("WeldBuiIndex"))
                {
                    // WeldBuiIndex, WeldMethodID and WeldBui are read the same way in
                    // msubRead_PlateCAD. The two enum fields are cast from int without a range
                    // check.
                    robjSideInfo.WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldMethodID"))
                {
                    robjSideInfo.WeldMethodID = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldBui"))
                {
                    robjSideInfo.WeldBui = (SteelFrame.WeldCommon.WeldEnums.WeldBui)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldTip"))
                {
                    robjSideInfo.WeldTip = (Enums.Figure2DSideWeldTip)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldGapHalf"))
                {
                    // ReadElementContentAsBoolean accepts the XML forms true, false, 1 and 0. Any
                    // other text throws.
                    robjSideInfo.WeldGapHalf = tobj.ReadElementContentAsBoolean();
                }
                else if (tobj.IsStartElement("xBevelSta1"))
                {
                    // xBevelSta1 is parsed as an invariant-culture double. The last occurrence
                    // wins if it is repeated.
                    robjSideInfo.xBevelSta1 = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the side-info element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 形鋼図要求コード二次元図面情報のサブ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Figure2D_ExtraInfo(
                          ref XmlReader robjXml                   // [in/out]定義XMLの位置
                        , ref object robjExtraInfo        // [in/out]形鋼定義図面情報サブ２格納先
                        )
        {
            // ExtraInfo is passed as ref object, so an assignment here replaces the caller's
            // reference itself. With no TDiaEdge child, the reference keeps whatever it pointed to
            // before.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("TDiaEdge"))       // T型断面の継ぎ手加工情報
                {
                    // If several TDiaEdge children occur, each one is parsed, but only the last
                    // stays in robjExtraInfo.
                    Types.Figure2D_ExtraTDiaEdge vobj = new Types.Figure2D_ExtraTDiaEdge();
                    msubRead_Figure2D_ExtraTDiaEdge(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the ExtraInfo element once its children are done.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// T型断面の継ぎ手加工情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Figure2D_ExtraTDiaEdge(
                          ref XmlReader robjXml                                      // [in/out]定義XMLの位置
                        , ref Types.Figure2D_ExtraTDiaEdge robjTDiaEdge // [in/out]T型断面継ぎ手加工情報の格納先
                        )
        {
            // This reads a site code and a dimension value into the T-section edge info. Both
            // fields are optional, and a missing field keeps its previous value.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Site"))            // 寸法位置
                {
                    // The site integer is cast to the enum without checking that it names a
                    // defined member.
                    robjTDiaEdge.Site = (Enums.Figure2DExtraTDiaEdgeSite)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("Value"))      // 寸法値
                {
                    // The value is parsed as an invariant-culture double, and non-numeric text
                    // throws.
                    robjTDiaEdge.Value = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the TDiaEdge element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 形鋼図面情報辺情報の品の該当辺情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Figure2D_SideExMaterial(
                          ref XmlReader robjXml                                   // [in/out]定義XMLの位置
                        , ref Types.Figure2D_SideExMaterial robjSideEx   // [in/out]形鋼定義図面情報辺情報品格納先
                        )
        {
            // This fills the material variant of a side's extra info: a parts number, a connection
            // kind, a face number and FaceEx. The three numeric fields are bytes.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("PartsNo"))
                {
                    // The (byte) cast is unchecked unless the project turns on overflow checking,
                    // so values outside 0 to 255 wrap: 256 becomes 0, 300 becomes 44 and -1
                    // becomes 255.
                    robjSideEx.PartsNo = (byte)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ConKind"))
                {
                    // This ConKind is the material info's own field, typed PlateConMatKind, and is
                    // separate from the side's ConKind that chose this variant.
                    robjSideEx.ConKind = (Enums.PlateConMatKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FaceNo"))
                {
                    // FaceNo and FaceEx use the same narrowing cast as PartsNo and wrap the same
                    // way when out of range.
                    robjSideEx.FaceNo = (byte)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FaceEx"))
                {
                    robjSideEx.FaceEx = (byte)tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the material extra-info element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 形鋼図面情報辺情報の板の該当辺情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Figure2D_SideExPlate(
                          ref XmlReader robjXml                               // [in/out]定義XMLの位置
                        , ref Types.Figure2D_SideExPlate robjSideEx  // [in/out]形鋼定義図面情報辺情報板格納先
                        )
        {
            // This fills the plate variant of a side's extra info: a plate number, a connection
            // kind, a face kind and a nested SideInfo.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("PlateNo"))
                {
                    // PlateNo is narrowed to a byte like the material numbers, so 256 would be
                    // stored as 0.
                    robjSideEx.PlateNo = (byte)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ConKind"))
                {
                    robjSideEx.ConKind = (Enums.PlateConKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FaceKind"))
                {
                    robjSideEx.FaceKind = (Enums.PlateFaceKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("SideInfo"))
                {
                    // The ref Types.PlateFigSide argument selects the single-item overload, which
                    // fills the existing SideInfo field in place.
                    msubRead_PlateFigSide(ref tobj, ref robjSideEx.SideInfo);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the plate extra-info element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateFigSide(
                          ref XmlReader robjXml            // [in/out]定義XMLの位置
                        , ref Types.PlateFigSide robjFigSide // [in/out]板と穴図面辺情報格納先
                        )
        {
            // This reads the PartsNo and FigID pair that identifies one side. It is used for a
            // plate side's SideInfo and for both parts of a combine.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("PartsNo"))     // 組立品番号
                {
                    // Unlike the byte numbers of the material info, PartsNo here is kept as a full
                    // int with no narrowing.
                    robjFigSide.PartsNo = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FigID"))  // 板と穴図面ID
                {
                    robjFigSide.FigID = tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the element just read.
            robjXml.Read();
        }
        //--------------------------------------------------
        private void msubRead_PlateFigSide(
                          ref XmlReader robjXml                         // [in/out]定義XMLの位置
                        , ref List<Types.PlateFigSide> rcolFigSide // [in/out]板と穴図面辺情報コレクション格納先
                        )
        {
            // This collection overload is an instance method, not static. It appends to
            // rcolFigSide and never clears it, so items already in the list remain.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("SideInfo"))        // 板と穴図面辺情報
                {
                    // A fresh instance for each entry keeps the list items independent of one
                    // another.
                    Types.PlateFigSide vobj = new Types.PlateFigSide();
                    msubRead_PlateFigSide(ref robjXml, ref vobj);
                    rcolFigSide.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the collection element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateScallop(
                          ref XmlReader robjXml                       // [in/out]定義XMLの位置
                        , ref List<Types.PlateScallop> rcolScallop // [in/out]板と穴図面辺情報コレクション格納先
                        )
        {
            // rcolScallop must already exist: items are appended and nothing is cleared. A null
            // list only fails once a Scallop child is actually found.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Scallop"))         // 板と穴図面辺情報
                {
                    Types.PlateScallop vobj = new Types.PlateScallop();
                    // Each Scallop is parsed in full before it is added, so the list order follows
                    // the order in the file.
                    msubRead_PlateScallop_Data(ref tobj, ref vobj);
                    rcolScallop.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the scallop collection.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateScallop_Data(
                          ref XmlReader robjXml                       // [in/out]定義XMLの位置
                        , ref Types.PlateScallop robjScallop  // [in/out]板と穴図面辺情報格納先
                        )
        {
            // This reads one scallop: its site, two figure IDs and an ExtraInfo whose type depends
            // on the child element found inside it.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Site"))
                {
                    // Site is cast from int without validation. The same enum also appears in
                    // ScSite_Ps and ScSite_Pe of a combine.
                    robjScallop.Site = (Enums.PlateScallopSite)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FigID1"))
                {
                    // FigID1 and FigID2 are read as separate plain ints, and either may be absent.
                    robjScallop.FigID1 = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("FigID2"))
                {
                    robjScallop.FigID2 = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ExtraInfo"))
                {
                    // The object field itself is passed by ref. The sub-reader picks the concrete
                    // type from the name of the child element, not from Site or any other field
                    // read here.
                    msubRead_PlateScallop_ExtraInfo(ref tobj, ref robjScallop.ExtraInfo);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the scallop element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップサブ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateScallop_ExtraInfo(
                          ref XmlReader robjXml                   // [in/out]定義XMLの位置
                        , ref object robjExtraInfo // [in/out]格納先
                        )
        {
            // Five variants are recognised by child name. Each branch creates its own type and
            // overwrites robjExtraInfo, so with several variant children only the last one read
            // survives, and with none the field is left as it was.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("ExtraIndividual"))
                {
                    // ExtraIndividual stores a scallop kind, a numeric radius R and AngR.
                    Types.PlateScallop_ExtraIndividual vobj = new Types.PlateScallop_ExtraIndividual();
                    msubRead_PlateScallop_ExtraIndividual(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else if (tobj.IsStartElement("ExtraIndividual2"))
                {
                    // ExtraIndividual2 differs from ExtraIndividual by holding R as an enum code
                    // plus separate R_Value and R_Add doubles.
                    Types.PlateScallop_ExtraIndividual2 vobj = new Types.PlateScallop_ExtraIndividual2();
                    msubRead_PlateScallop_ExtraIndividual2(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else if (tobj.IsStartElement("ExtraIndividualR"))
                {
                    // ExtraIndividualR carries only a numeric radius.
                    Types.PlateScallop_ExtraIndividualR vobj = new Types.PlateScallop_ExtraIndividualR();
                    msubRead_PlateScallop_ExtraIndividualR(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else if (tobj.IsStartElement("ExtraIndividualWeldNonScallopCut"))
                {
                    // The two weld variants share the WScNonCtW and WScNonCtH fields. The
                    // WeldScallop variant adds a kind, two radii and an angle.
                    Types.PlateScallop_ExtraIndividualWeldNonScallopCut vobj = new Types.PlateScallop_ExtraIndividualWeldNonScallopCut();
                    msubRead_PlateScallop_ExtraIndividualWeldNonScallopCut(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else if (tobj.IsStartElement("ExtraIndividualWeldScallop"))
				{
                    Types.PlateScallop_ExtraIndividualWeldScallop vobj = new Types.PlateScallop_ExtraIndividualWeldScallop();
                    msubRead_PlateScallop_ExtraIndividualWeldScallop(ref tobj, ref vobj);
                    robjExtraInfo = vobj;
                }
                else
                {
                    // Unrecognised children are skipped whole, so robjExtraInfo is untouched by
                    // them.
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the scallop ExtraInfo element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップサブ情報1
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateScallop_ExtraIndividual(
                          ref XmlReader robjXml                                              // [in/out]定義XMLの位置
                        , ref Types.PlateScallop_ExtraIndividual robjExtra // [in/out]格納先
                        )
        {
            // This reads kind, radius and AngR for the first scallop variant. Every field is
            // optional.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    // The kind integer is cast to PlateScallopKind without a range check.
                    robjExtra.Kind = (Enums.PlateScallopKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("R"))
                {
                    // R is a double here, unlike in ExtraIndividual2, where R is an enum code.
                    robjExtra.R = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("AngR"))
                {
                    // AngR is parsed as an invariant-culture double.
                    robjExtra.AngR = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the variant element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップサブ情報2
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateScallop_ExtraIndividual2(
                          ref XmlReader robjXml                                               // [in/out]定義XMLの位置
                        , ref Types.PlateScallop_ExtraIndividual2 robjExtra // [in/out]格納先
                        )
        {
            // This reads the second scallop variant, which separates a coded radius from its
            // numeric value and an additional amount.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    robjExtra.Kind = (Enums.PlateScallopKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("R"))
                {
                    // R is an enum code read as an int, while the numeric radius lives in R_Value.
                    // In ExtraIndividual and ExtraIndividualR, R is a double instead.
                    robjExtra.R = (Enums.PlateScallopR)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("R_Value"))
                {
                    robjExtra.R_Value = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("R_Add"))
                {
                    // R_Add is read as a separate double alongside R_Value.
                    robjExtra.R_Add = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("AngR"))
                {
                    robjExtra.AngR = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after this variant.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップサブ情報1
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateScallop_ExtraIndividualR(
                          ref XmlReader robjXml                                                // [in/out]定義XMLの位置
                        , ref Types.PlateScallop_ExtraIndividualR robjExtra // [in/out]格納先
                        )
        {
            // This variant takes a single R child, and all other children are skipped.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("R"))
                {
                    // The radius is parsed as a double, and the last R element wins if it repeats.
                    robjExtra.R = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the R variant element.
            robjXml.Read();
        }

        /// <summary>
        /// スカラップサブ情報1<切欠きなし>
        /// </summary>
        /// <param name="robjXml">定義XMLの位置</param>
        /// <param name="robjExtra">格納先</param>
        private static void msubRead_PlateScallop_ExtraIndividualWeldNonScallopCut(ref XmlReader robjXml, ref Types.PlateScallop_ExtraIndividualWeldNonScallopCut robjExtra )
        {
            // This uses the same two-step entry as the other readers, written here as two separate
            // statements: the first Read reaches the element's own tag and the second reaches its
            // first child.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read();
            tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("WScNonCtW"))
                {
                    // WScNonCtW and WScNonCtH are the only two fields of this variant. Both are
                    // doubles and both are also read by the WeldScallop variant.
                    robjExtra.WScNonCtW = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("WScNonCtH"))
                {
                    robjExtra.WScNonCtH = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// スカラップサブ情報1<切欠きあり>
        /// </summary>
		private static void msubRead_PlateScallop_ExtraIndividualWeldScallop(ref XmlReader robjXml, ref Types.PlateScallop_ExtraIndividualWeldScallop robjExtra )
        {
            // This reads the notched weld scallop: a kind, radii R1 and R2, an angle, and the same
            // two WScNonCt sizes as the variant without a notch.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read();
            tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    // The kind is cast to PlateWeldScallopKind, a different enum from the
                    // PlateScallopKind used by the other variants.
                    robjExtra.Kind = (Enums.PlateWeldScallopKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("R1"))
                {
                    // R1 and R2 are independent doubles, and a missing one keeps its prior value.
                    robjExtra.R1 = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("R2"))
                {
                    robjExtra.R2 = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("Angle"))
                {
                    // Angle is parsed as a plain double, with no conversion applied here.
                    robjExtra.Angle = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("WScNonCtW"))
                {
                    robjExtra.WScNonCtW = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("WScNonCtH"))
                {
                    robjExtra.WScNonCtH = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateCombine(
                          ref XmlReader robjXml                           // [in/out]定義XMLの位置
                        , ref List<Types.PlateCombine> robjCombine // [in/out]板と穴図面紐付格納先
                        )
        {
            // Combine children are appended to robjCombine in file order, and the list is neither
            // created nor cleared here.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Combine"))
                {
                    Types.PlateCombine vobj = new Types.PlateCombine();
                    // Each Combine is parsed completely before it is added to the list.
                    msubRead_PlateCombine_Data(ref tobj, ref vobj);
                    robjCombine.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the combine collection.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateCombine_Data(
                        ref XmlReader robjXml  // [in/out]定義XMLの位置
                      , ref Types.PlateCombine robjCombine // [in/out]板と穴図面紐付格納先
                        )
        {
            // A combine links two parts, given as two PlateFigSide entries, with a radius and a
            // scallop site at each end.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Parts1"))
                {
                    // Parts1 and Parts2 each go through the single-item PlateFigSide overload, so
                    // each one names a side by its PartsNo and FigID.
                    msubRead_PlateFigSide(ref tobj, ref robjCombine.Parts1);
                }
                else if (tobj.IsStartElement("Parts2"))
                {
                    msubRead_PlateFigSide(ref tobj, ref robjCombine.Parts2);
                }
                else if (tobj.IsStartElement("R"))
                {
                    // R is an invariant-culture double, and non-numeric text throws.
                    robjCombine.R = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("ScSite_Ps"))
                {
                    // ScSite_Ps and ScSite_Pe reuse the PlateScallopSite enum of the scallop's
                    // Site, one value for each of the two names.
                    robjCombine.ScSite_Ps = (Enums.PlateScallopSite)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("ScSite_Pe"))
                {
                    robjCombine.ScSite_Pe = (Enums.PlateScallopSite)tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the combine element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 板ＣＡＤ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateCAD(
                          ref XmlReader robjXml       // [in/out]定義XMLの位置
                        , ref Types.PlateCAD robjPlateCAD // [in/out]格納先
                        )
        {
            // This reads the weld data of the plate CAD info. The fields match the weld fields of
            // a 2D side, plus WeldLength.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("WeldBuiIndex"))
                {
                    // WeldBuiIndex is cast from int without validation, as in the side-info
                    // reader.
                    robjPlateCAD.WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldMethodID"))
                {
                    robjPlateCAD.WeldMethodID = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldBui"))
                {
                    robjPlateCAD.WeldBui = (SteelFrame.WeldCommon.WeldEnums.WeldBui)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("WeldLength"))
                {
                    // WeldLength is parsed as a double.
                    robjPlateCAD.WeldLength = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the CAD element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateHole(
                          ref XmlReader robjXml    // [in/out]定義XMLの位置
                        , ref List<Types.PlateHole> rcolHole // [in/out]板と穴図面辺情報コレクション格納先
                        )
        {
            // This reads a list of Hole children and appends each one to rcolHole without clearing
            // it first.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Hole"))            // 板穴情報
                {
                    Types.PlateHole vobj = new Types.PlateHole();
                    // Overload resolution on the ref Types.PlateHole argument sends each Hole to
                    // the single-hole reader, not back into this list method.
                    msubRead_PlateHole(ref tobj, ref vobj);
                    rcolHole.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the hole collection.
            robjXml.Read();
        }

        //--------------------------------------------------
        private static void msubRead_PlatexHole_Plating(
                          ref XmlReader robjXml       // [in/out]定義XMLの位置
                        , ref List<Types.PlateHole> rcolxHole_Plating // [in/out]板と穴図面辺情報コレクション格納先
            )
        {
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read(); // 自分のタグと値の中途半端な位置にいるので２回進めて次の始め@1下の名前要素を指定する

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("xHole_Plating")) // 板穴情報_めっき穴
                {

                    // Plating holes use the same PlateHole type and single-hole reader as ordinary
                    // holes. Only the child element name and the target list differ.
                    Types.PlateHole vobj = new Types.PlateHole();
                    msubRead_PlateHole(ref tobj, ref vobj);
                    rcolxHole_Plating.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the plating-hole collection.
            robjXml.Read();
        }

        //--------------------------------------------------
        /// <summary>
        /// 板品情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateHole(
                          ref XmlReader robjXml // [in/out]定義XMLの位置
                        , ref Types.PlateHole robjHole     // [in/out]板品情報格納先
                        )
        {
            // This reads one hole: its kind, diameter, position and optional Extra data.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    // Kind is cast from int without checking that it names a defined
                    // PlateHoleKind.
                    robjHole.Kind = (Enums.PlateHoleKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("Dia"))
                {
                    robjHole.Dia = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("Pos"))
                {
                    // Pos is read by the 2D point reader, in the same way as Vector in the Extra
                    // data.
                    msubRead_Point(ref tobj, ref robjHole.Pos);
                }
                else if (tobj.IsStartElement("Extra"))
                {
                    // A fresh PlateHole_Extra is assigned before reading, so a repeated Extra
                    // starts from new rather than merging with the first. A hole with no Extra
                    // child keeps its previous Extra.
                    robjHole.Extra = new Types.PlateHole_Extra();
                    msubRead_PlateHole_Extra(ref tobj, ref robjHole.Extra);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the hole element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 板と穴図面情報_穴_穴情報のサブ情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateHole_Extra(
                          ref XmlReader robjXml   // [in/out]定義XMLの位置
                        , ref Types.PlateHole_Extra robjHole_Extra // [in/out]サブ情報格納先
                        )
        {
            // This fills a hole's extra data: its shape, width, a direction vector and a corner
            // radius.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Shape"))
                {
                    // Shape is cast to PlateHole_ExtraShape from the raw integer.
                    robjHole_Extra.Shape = (Enums.PlateHole_ExtraShape)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("Width"))
                {
                    robjHole_Extra.Width = tobj.ReadElementContentAsDouble();
                }
                else if (tobj.IsStartElement("Vector"))
                {
                    // Vector uses the 2D point reader, like the hole's position.
                    msubRead_Point(ref tobj, ref robjHole_Extra.Vector);
                }
                else if (tobj.IsStartElement("CornerR"))
                {
                    // CornerR is parsed as a double, and the last occurrence wins.
                    robjHole_Extra.CornerR = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the Extra element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateInside(
                          ref XmlReader robjXml             // [in/out]定義XMLの位置
                        , ref List<Types.PlateInside> rcolInside // [in/out]板内形情報コレクション格納先
                        )
        {
            // This reads a list of Inside children and appends them to rcolInside in file order.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Inside"))          // 板内形図面情報
                {
                    Types.PlateInside vobj = new Types.PlateInside();
                    // The ref Types.PlateInside argument resolves to the single-item overload
                    // below.
                    msubRead_PlateInside(ref tobj, ref vobj);
                    rcolInside.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the collection.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 板内形情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PlateInside(
                          ref XmlReader robjXml  // [in/out]定義XMLの位置
                        , ref Types.PlateInside robjInside // [in/out]板内形図面情報格納先
                        )
        {
            // An inside shape holds just a figure, so only the Figure child is read and every
            // other child is skipped.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Figure"))
                {
                    // The Figure element goes to msubRead_Figure2D, with the element name passed
                    // along as a third argument.
                    msubRead_Figure2D(ref tobj, ref robjInside.Figure, "Figure");
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the Inside element.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateJointCut(
                        ref XmlReader robjXml                            // [in/out]定義XMLの位置
                      , ref List<Types.PlateJointCut> rcolJointCut // [in/out]板継手切取情報コレクション格納先
                        )
        {
            // This reads JointCut children and appends each one to rcolJointCut, which must
            // already exist.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("JointCut"))        // 板継手切取情報
                {
                    Types.PlateJointCut vobj = new Types.PlateJointCut();
                    // The ref Types.PlateJointCut argument selects the single-item overload, which
                    // parses one joint cut.
                    msubRead_PlateJointCut(ref tobj, ref vobj);
                    rcolJointCut.Add(vobj);
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the joint-cut collection.
            robjXml.Read();
        }
        //--------------------------------------------------
        private static void msubRead_PlateJointCut(
                        ref XmlReader robjXml    // [in/out]定義XMLの位置
                      , ref Types.PlateJointCut robjJointCut // [in/out]板継手切取情報
                        )
        {
            // This reads one joint cut: a material edge, a side kind, a base position, a vector
            // and WebR.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("Edge"))
                {
                    // Edge and SideKind are cast from int without range checks, so unknown codes
                    // are stored as they are.
                    robjJointCut.Edge = (Enums.MaterialEdge)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("SideKind"))
                {
                    robjJointCut.SideKind = (Enums.Figure2DSideKind2)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("BasePos"))
                {
                    // BasePos and Vector are both read with the 2D point reader.
                    msubRead_Point(ref tobj, ref robjJointCut.BasePos);
                }
                else if (tobj.IsStartElement("Vector"))
                {
                    msubRead_Point(ref tobj, ref robjJointCut.Vector);
                }
                else if (tobj.IsStartElement("WebR"))
                {
                    // WebR is parsed as an invariant-culture double.
                    robjJointCut.WebR = tobj.ReadElementContentAsDouble();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the joint-cut element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// パットを構成する記号情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_PatInfo(
                          ref XmlReader robjXml             // [in/out]定義XMLの位置
                        , ref Types.PatInfo robjPatInfo        // [in/out]パットを構成する記号情報格納先
                        )
        {
            // This reads one pat symbol entry: its shape ID, name, type and the ID of its pat
            // shape.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (! tobj.EOF)
            {
                if (tobj.IsStartElement("ShapeID"))
                {
                    robjPatInfo.ShapeID = tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("Name"))
                {
                    // ReadElementContentAsString returns the element's text, or an empty string
                    // for an empty element such as <Name/>. It throws if the element contains
                    // child elements.
                    robjPatInfo.Name = tobj.ReadElementContentAsString();
                }
                else if (tobj.IsStartElement("Type"))
                {
                    // Type is cast to PatInfo_Type from the raw integer.
                    robjPatInfo.Type = (Enums.PatInfo_Type)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("PatShapeID"))
                {
                    robjPatInfo.PatShapeID = tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This advances the outer reader past the PatInfo element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 要素
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_Component(
                          ref XmlReader robjXml                // [in/out]定義XMLの位置
                        , ref Types.Component robjComponent // [in/out]トップ要素格納先
                        )
        {
            // This reads a component's kind and name, then an ExtraInfo whose class is chosen by
            // that kind.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Kind"))
                {
                    // Kind must appear before ExtraInfo, because the switch reads the Kind value
                    // present at the moment ExtraInfo is met.
                    robjComponent.Kind = (Enums.ComponentKind)tobj.ReadElementContentAsInt();
                }
                else if (tobj.IsStartElement("Name"))
                {
                    robjComponent.Name = tobj.ReadElementContentAsString();
                }
                else if (tobj.IsStartElement("ExtraInfo"))
                {
                    // Streel, Parts and Pattern each map to their own component class. Any other
                    // Kind skips ExtraInfo and leaves the field unchanged, and this includes a
                    // Kind that was never read.
                    switch (robjComponent.Kind)
                    {
                        case Enums.ComponentKind.Streel:
                            // As with side info, the extra object is filled before it is assigned.
                            // A repeated ExtraInfo replaces the previous object.
                            Types.ComponentSteel vobjSteel = new Types.ComponentSteel();
                            msubRead_ComponentSteel(ref tobj, ref vobjSteel);
                            robjComponent.ExtraInfo = vobjSteel;
                            break;
                        case Enums.ComponentKind.Parts:
                            Types.ComponentParts vobjParts = new Types.ComponentParts();
                            msubRead_ComponentParts(ref tobj, ref vobjParts);
                            robjComponent.ExtraInfo = vobjParts;
                            break;
                        case Enums.ComponentKind.Pattern:
                            Types.ComponentPattern vobjPattern = new Types.ComponentPattern();
                            msubRead_ComponentPattern(ref tobj, ref vobjPattern);
                            robjComponent.ExtraInfo = vobjPattern;
                            break;
                        default:
                            // Skipping the whole ExtraInfo subtree keeps the loop positioned on
                            // the next sibling.
                            tobj.Skip();
                            break;
                    }
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This leaves the outer reader after the component element.
            robjXml.Read();
        }
        //--------------------------------------------------
        /// <summary>
        /// 型鋼情報
        /// </summary>
        //--------------------------------------------------
        private static void msubRead_ComponentSteel(
                        ref XmlReader robjXml               // [in/out]定義XMLの位置
                      , ref Types.ComponentSteel robjSteel // [in/out]型鋼格納先
                        )
        {
            // Type is the only field read for steel components, and every other child is skipped.
            XmlReader tobj = robjXml.ReadSubtree();
            tobj.Read(); tobj.Read();

            while (!tobj.EOF)
            {
                if (tobj.IsStartElement("Type"))
                {
                    // The type integer is cast to ComponentSteelType without validation.
                    robjSteel.Type = (Enums.ComponentSteelType)tobj.ReadElementContentAsInt();
                }
                else
                {
                    tobj.Skip();
                }
            }
            // This moves the outer reader past the steel ExtraInfo element, back to the component
            // reader's loop.
            robjXml.Read();
        }
        #endregion
    }
}
