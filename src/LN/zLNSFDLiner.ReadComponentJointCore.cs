/*
 * Fills the Types structures for components, joint connections, core diaphragms, core panels,
 * through beams and replace records from XML, one method per element. Nearly every method repeats
 * one walk: open a subtree reader on the current element, step inside it, match child names to
 * fields or nested readers, skip the rest, then move the outer reader past the element. List
 * readers build a fresh item for each matching child, hand it to the per-item overload of the same
 * name and append it. Nested reads get the subtree reader, so each level sees only its own
 * element. Callers must leave the reader on the element's start tag before calling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using LN;

namespace LN
{
    public partial class zLNSFDLiner
    {
        #region サブルーチン

        /// <summary>
        /// パターンをXMLから読み出す
        /// </summary>
        private static void msubRead_ComponentPattern(ref XmlReader robjXml, ref Types.ComponentPattern robjPattern)
        {
            // ReadSubtree gives a reader limited to this element and its descendants, so the loop
            // stops at this element's closing tag instead of running on into its siblings; the
            // outer reader must be on this element's start tag when the method is called.
            XmlReader objXml = robjXml.ReadSubtree();
            // A new subtree reader starts before any node; this first Read puts it on the
            // element's own start tag.
            objXml.Read();
            // The second Read steps inside to the first child node, so the loop never tests the
            // wrapper element itself; for a self-closing element this already reaches EOF, the
            // loop body never runs and every field keeps the value it had on entry.
            objXml.Read();
            // The loop ends once the subtree reader has moved past the wrapper's closing tag,
            // which happens in the Skip branch below.
            while (!objXml.EOF)
            {
                // IsStartElement first moves past whitespace and comments, so indentation between
                // children needs no handling; children may come in any order, and a repeated child
                // overwrites the value read earlier.
                if (objXml.IsStartElement("Type"))
                {
                    // ReadElementContentAsInt reads the text and moves past the closing tag, which
                    // is what advances the loop; the enum cast checks nothing, so an integer with
                    // no named member is stored as it is, while text that is not an integer
                    // throws.
                    robjPattern.Type = (Enums.ComponentType)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MatKind"))
                {
                    robjPattern.MatKind = (Enums.MaterialKind)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Type2"))
                {
                    robjPattern.Type2 = (Enums.PatInfo_Type)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("ShapeID"))
                {
                    robjPattern.ShapeID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PatShapeID"))
                {
                    robjPattern.PatShapeID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PatShape_CompileMatrix"))
                {
                    // Accepts true, false, 1 or 0; any other text throws.
                    robjPattern.PatShape_CompileMatrix = objXml.ReadElementContentAsBoolean();
                }
                else
                {
                    // Unknown children are skipped with all their content; when the loop reaches
                    // the wrapper's own closing tag, IsStartElement is false and this Skip moves
                    // past it to EOF, ending the loop.
                    objXml.Skip();
                }
            }
            // Moves the outer reader on from the element the subtree covered, so the caller's loop
            // continues with the next sibling.
            robjXml.Read();
        }

        /// <summary>
        /// パーツをXMLから読み出す
        /// </summary>
        private static void msubRead_ComponentParts(ref XmlReader robjXml, ref Types.ComponentParts robjParts)
        {
            // The same walk as the pattern reader. Type and MatKind use the same element names
            // there, and the other children carry the parts' master and shape identifiers.
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Type"))
                {
                    robjParts.Type = (Enums.ComponentType)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MatKind"))
                {
                    robjParts.MatKind = (Enums.MaterialKind)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstKind"))
                {
                    // MstKind is cast to the SteelMaster enum, not to one in LN.Enums; an
                    // undefined integer still passes the cast unchanged.
                    robjParts.MstKind = (SteelMaster.Enums.MstKind)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstID"))
                {
                    robjParts.MstID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PatShapeID"))
                {
                    robjParts.PatShapeID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PartsShapeID"))
                {
                    robjParts.PartsShapeID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("BzMatID"))
                {
                    robjParts.BzMatID = objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one connection record, an ID and an Edge value. It is protected rather than
        /// private, and both the ConData and the Material list readers use it. The wrapper's name
        /// is not checked here, so whichever element the caller is on is treated as one record.
        /// </summary>
        protected void msubRead_JointConnect(ref XmlReader robjXml, ref Types.JointConnect robjJointConnect)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("ID"))
                {
                    // Fields left out of the XML keep whatever the caller's new JointConnect
                    // already held.
                    robjJointConnect.ID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Edge"))
                {
                    robjJointConnect.Edge = (Enums.MaterialEdge)objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Collects every ConData child as one JointConnect appended to rcolJointConnect. The list
        /// is never cleared, so calling this twice on the same list keeps the first batch, and the
        /// list must not be null or Add throws.
        /// </summary>
        private void msubRead_JointConnect_ConData(ref XmlReader robjXml, ref List<Types.JointConnect> rcolJointConnect)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("ConData"))
                {
                    Types.JointConnect wobjData = new Types.JointConnect();
                    // The subtree reader, not the outer one, is passed down, so the nested read
                    // stays inside this wrapper; the callee's final Read moves this subtree reader
                    // past the ConData element.
                    msubRead_JointConnect(ref objXml, ref wobjData);
                    rcolJointConnect.Add(wobjData);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The same as the ConData reader except that the item element is named Material; two
        /// Material children add two entries to the list, in document order.
        /// </summary>
        private void msubRead_JointConnect_Material(ref XmlReader robjXml, ref List<Types.JointConnect> rcolJointConnect)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Material"))
                {
                    Types.JointConnect wobjData = new Types.JointConnect();
                    msubRead_JointConnect(ref objXml, ref wobjData);
                    rcolJointConnect.Add(wobjData);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Fills one JointISupInfo; the Data field is passed by reference, so the nested reader
        /// writes straight into robjSupInfo.Data.
        /// </summary>
        private void msubRead_JointISupInfo(ref XmlReader robjXml, ref Types.JointISupInfo robjSupInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Data"))
                {
                    msubRead_DataInfo(ref objXml, ref robjSupInfo.Data);
                }
                else if (objXml.IsStartElement("PartsNo"))
                {
                    // The int is narrowed to byte; in an unchecked context only the low 8 bits
                    // survive, so 258 would be stored as 2.
                    robjSupInfo.PartsNo = (byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FaceNo"))
                {
                    robjSupInfo.FaceNo = (byte)objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each DiaInfo child becomes a new CoreDiaInfo filled by msubRead_CoreDiaInfo_Data and
        /// appended; other children are skipped.
        /// </summary>
        private void msubRead_CoreDiaInfo(ref XmlReader robjXml, ref List<Types.CoreDiaInfo> rcolDiaInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("DiaInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreDiaInfo wobjDiaInfo = new Types.CoreDiaInfo();
                    msubRead_CoreDiaInfo_Data(ref objXml, ref wobjDiaInfo);
                    rcolDiaInfo.Add(wobjDiaInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one diaphragm entry; the Plate child is passed on with the whole CoreDiaInfo,
        /// because the class of each plate item depends on Type.
        /// </summary>
        private void msubRead_CoreDiaInfo_Data(ref XmlReader robjXml, ref Types.CoreDiaInfo robjDiaInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Type"))
                {
                    // The Plate branch reads this Type while it runs, so Type has to come before
                    // Plate in the XML; a Plate that comes first is read with whatever Type held
                    // at that moment.
                    robjDiaInfo.Type = (Enums.CoreDiaType)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Plate"))
                {
                    //●型により取得型を分岐する
                    msubRead_CoreDiaInfo_Data_Plate(ref objXml, ref robjDiaInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The outer Plate element wraps items that are also named Plate; the double Read below
        /// steps past the wrapper, so only the inner items are matched. The Plate list on
        /// robjDiaInfo must already exist.
        /// </summary>
        private void msubRead_CoreDiaInfo_Data_Plate(ref XmlReader robjXml, ref Types.CoreDiaInfo robjDiaInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Plate"))
                {
                    // Type picks the item class: Through gives CoreDiaThroughInfo, Inner gives
                    // CoreDiaInnerInfo and ReadyMade_TopPL gives CoreDiaBaseInfo, and all three
                    // are added to the same Plate list.
                    switch (robjDiaInfo.Type)
                    {
                        case Enums.CoreDiaType.Through:
                            Types.CoreDiaThroughInfo wobjThroughInfo = new Types.CoreDiaThroughInfo();
                            msubRead_CoreDiaThroughInfo(ref objXml, ref wobjThroughInfo);
                            robjDiaInfo.Plate.Add(wobjThroughInfo);
                            break;

                        case Enums.CoreDiaType.Inner:
                            Types.CoreDiaInnerInfo wobjInnerInfo = new Types.CoreDiaInnerInfo();
                            msubRead_CoreDiaInnerInfo(ref objXml, ref wobjInnerInfo);
                            robjDiaInfo.Plate.Add(wobjInnerInfo);
                            break;
                        // A ready-made top plate is read as a base info, which carries only
                        // PlateNo.
                        case Enums.CoreDiaType.ReadyMade_TopPL:
                            Types.CoreDiaBaseInfo wobjBaseInfo = new Types.CoreDiaBaseInfo();
                            msubRead_CoreDiaBaseInfo(ref objXml, ref wobjBaseInfo);
                            robjDiaInfo.Plate.Add(wobjBaseInfo);
                            break;
                        // For any other Type each Plate item is skipped whole, so nothing is added
                        // to the list.
                        default:
                            objXml.Skip();
                            break;
                    }
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Only PlateNo is kept; every other child is skipped.
        /// </summary>
        private void msubRead_CoreDiaBaseInfo(ref XmlReader robjXml, ref Types.CoreDiaBaseInfo robjBaseInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PlateNo"))
                {
                    robjBaseInfo.PlateNo = objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one through-type diaphragm plate: its number, three nested lists and a ready-made
        /// BzMat ID.
        /// </summary>
        private void msubRead_CoreDiaThroughInfo(ref XmlReader robjXml, ref Types.CoreDiaThroughInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PlateNo"))
                {
                    // PlateNo is written through a CoreDiaBaseInfo-typed local converted from
                    // robjInfo; it is the field msubRead_CoreDiaBaseInfo fills for ready-made
                    // plates.
                    Types.CoreDiaBaseInfo wobjBaseInfo = (Types.CoreDiaBaseInfo)robjInfo;
                    wobjBaseInfo.PlateNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("EdgeInfo"))
                {
                    // EdgeInfo is a wrapper whose items are also named EdgeInfo; the list field
                    // must be non-null, and the items are appended after any it already holds.
                    msubRead_CoreDiaThroughEdgeInfo(ref objXml, ref robjInfo.EdgeInfo);
                }
                else if (objXml.IsStartElement("OneInfo"))
                {
                    // The list overload is chosen here because the argument is the OneInfo list;
                    // it then calls the single-item overload for each child.
                    msubRead_CoreDiaThroughOneInfo(ref objXml, ref robjInfo.OneInfo);
                }
                else if (objXml.IsStartElement("JointOneInfo"))
                {
                    msubRead_CoreDiaThroughJointOneInfo(ref objXml, ref robjInfo.JointOneInfo);
                }
                else if (objXml.IsStartElement("Ready_BzMatID"))
                {
                    // Unlike PlateNo, this field is set directly on robjInfo.
                    robjInfo.Ready_BzMatID = objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each EdgeInfo item inside the wrapper becomes a new CoreDiaThroughEdgeInfo, read by
        /// msubRead_CoreDiaThroughEdgeInfo_Data and appended in order.
        /// </summary>
        private void msubRead_CoreDiaThroughEdgeInfo(ref XmlReader robjXml, ref List<Types.CoreDiaThroughEdgeInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("EdgeInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreDiaThroughEdgeInfo wobjInfo = new Types.CoreDiaThroughEdgeInfo();
                    msubRead_CoreDiaThroughEdgeInfo_Data(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one edge entry: a FigSide block, delegated by reference into robjInfo.FigSide, and
        /// a numeric EdgeValue.
        /// </summary>
        private void msubRead_CoreDiaThroughEdgeInfo_Data(ref XmlReader robjXml, ref Types.CoreDiaThroughEdgeInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("FigSide"))
                {
                    msubRead_PlateFigSide(ref objXml, ref robjInfo.FigSide);
                }
                else if (objXml.IsStartElement("EdgeValue"))
                {
                    // The double is parsed in XML's culture-independent form, so 12.5 parses and
                    // 12,5 throws.
                    robjInfo.EdgeValue = objXml.ReadElementContentAsDouble();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The list overload of msubRead_CoreDiaThroughOneInfo; C# picks between the two overloads
        /// by the type of the second argument.
        /// </summary>
        private void msubRead_CoreDiaThroughOneInfo(ref XmlReader robjXml, ref List<Types.CoreDiaThroughOneInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("OneInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreDiaThroughOneInfo wobjInfo = new Types.CoreDiaThroughOneInfo();
                    // This call binds to the single-item overload below, because wobjInfo is a
                    // CoreDiaThroughOneInfo and not a list.
                    msubRead_CoreDiaThroughOneInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one OneInfo item: a material ID, its flange site and a SideInfo block read into
        /// robjInfo.SideInfo.
        /// </summary>
        private void msubRead_CoreDiaThroughOneInfo(ref XmlReader robjXml, ref Types.CoreDiaThroughOneInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("MaterialID"))
                {
                    robjInfo.MaterialID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Site"))
                {
                    // The int is cast straight to MaterialFLGSite with no narrowing, unlike the
                    // FLGSite read in the replace reader further down.
                    robjInfo.Site = (Enums.MaterialFLGSite)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("SideInfo"))
                {
                    this.msubRead_PlateFigSide(ref objXml, ref robjInfo.SideInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each JointOneInfo item inside the same-named wrapper is read into a new
        /// CoreDiaThroughJointOneInfo and appended.
        /// </summary>
        private void msubRead_CoreDiaThroughJointOneInfo(ref XmlReader robjXml, ref List<Types.CoreDiaThroughJointOneInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("JointOneInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreDiaThroughJointOneInfo wobjInfo = new Types.CoreDiaThroughJointOneInfo();
                    msubRead_CoreDiaThroughJointOneInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one JointOneInfo item: an int JointTID, plus PlateNo and Combine_PartsNo narrowed
        /// to bytes.
        /// </summary>
        private void msubRead_CoreDiaThroughJointOneInfo(ref XmlReader robjXml, ref Types.CoreDiaThroughJointOneInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("JointTID"))
                {
                    robjInfo.JointTID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PlateNo"))
                {
                    // PlateNo is a byte here, while the base info stores PlateNo as the full int
                    // from ReadElementContentAsInt.
                    robjInfo.PlateNo = (byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Combine_PartsNo"))
                {
                    robjInfo.Combine_PartsNo = (byte)objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each PLInfo child becomes a new CoreDiaInnerInfo, read by the same per-item reader that
        /// the Inner case of the plate dispatch uses.
        /// </summary>
        private void msubRead_CoreDiaInnerInfo_PLInfo(ref XmlReader robjXml, ref List<Types.CoreDiaInnerInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PLInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreDiaInnerInfo wobjInfo = new Types.CoreDiaInnerInfo();
                    msubRead_CoreDiaInnerInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one inner diaphragm plate: a plate number, a shape, two part and face number
        /// pairs, an input group, a master ID and a pattern.
        /// </summary>
        private void msubRead_CoreDiaInnerInfo(ref XmlReader robjXml, ref Types.CoreDiaInnerInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PlateNo"))
                {
                    // As with the through plate, PlateNo goes through the CoreDiaBaseInfo-typed
                    // local rather than directly through robjInfo.
                    Types.CoreDiaBaseInfo wobjBaseInfo = (Types.CoreDiaBaseInfo)robjInfo;
                    wobjBaseInfo.PlateNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Shape"))
                {
                    robjInfo.Shape = (Enums.CoreDiaInnerShape)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PartsNo1"))
                {
                    robjInfo.PartsNo1 = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FaceNo1"))
                {
                    robjInfo.FaceNo1 = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PartsNo2"))
                {
                    robjInfo.PartsNo2 = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FaceNo2"))
                {
                    robjInfo.FaceNo2 = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("InpGroupNo"))
                {
                    // Only InpGroupNo is narrowed to byte; PartsNo1, FaceNo1, PartsNo2 and FaceNo2
                    // keep the full int.
                    robjInfo.InpGroupNo = (byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstID"))
                {
                    robjInfo.MstID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Pattern"))
                {
                    robjInfo.Pattern = (Enums.CoreDiaInnerPattern)objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each PanelInfo child becomes a new CorePanelInfo, filled by the single-item overload and
        /// appended.
        /// </summary>
        private void msubRead_CorePanelInfo(ref XmlReader robjXml, ref List<Types.CorePanelInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PanelInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CorePanelInfo wobjInfo = new Types.CorePanelInfo();
                    msubRead_CorePanelInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one core panel: upper and lower diaphragm numbers, master kind and ID, pair,
        /// column up/down and a nested PartsInfo list.
        /// </summary>
        private void msubRead_CorePanelInfo(ref XmlReader robjXml, ref Types.CorePanelInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("TDiaUpNo"))
                {
                    robjInfo.TDiaUpNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("TDiaDnNo"))
                {
                    robjInfo.TDiaDnNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstKind"))
                {
                    robjInfo.MstKind = (SteelMaster.Enums.MstKind)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstID"))
                {
                    robjInfo.MstID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Pair"))
                {
                    // Pair uses the SteelFrame.BarModel enum, so its integer has to match that
                    // enum's values.
                    robjInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("ColUD"))
                {
                    robjInfo.ColUD = (Enums.CoreColUD)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PartsInfo"))
                {
                    // The PartsInfo list field must be non-null; items in the same-named wrapper
                    // are appended to it.
                    msubRead_CorePanelPartsInfo(ref objXml, ref robjInfo.PartsInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each PartsInfo item becomes a new CorePanelPartsInfo and is appended, so the order in
        /// the XML is the order in the list.
        /// </summary>
        private void msubRead_CorePanelPartsInfo(ref XmlReader robjXml, ref List<Types.CorePanelPartsInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PartsInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CorePanelPartsInfo wobjInfo = new Types.CorePanelPartsInfo();
                    msubRead_CorePanelPartsInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }


        /// <summary>
        /// Reads one panel part: a BzInfo ID, a Spread flag, a material number and an optional
        /// PLInfo block.
        /// </summary>
        private void msubRead_CorePanelPartsInfo(ref XmlReader robjXml, ref Types.CorePanelPartsInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("BzInfoID"))
                {
                    robjInfo.BzInfoID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Spread"))
                {
                    // Spread accepts true, false, 1 or 0.
                    robjInfo.Spread = objXml.ReadElementContentAsBoolean();
                }
                else if (objXml.IsStartElement("MaterialNo"))
                {
                    robjInfo.MaterialNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("PLInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    robjInfo.PLInfo = new Types.CorePanelPartsPLInfo();
                    // PLInfo has just been replaced with a new instance, so a second PLInfo
                    // element replaces the first instead of merging with it, and without one
                    // PLInfo keeps its earlier value.
                    msubRead_CorePanelPartsPLInfo(ref objXml, ref robjInfo.PLInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads a panel part's plate data: the bar shape, a coordinate block and a PlateInfo list.
        /// </summary>
        private void msubRead_CorePanelPartsPLInfo(ref XmlReader robjXml, ref Types.CorePanelPartsPLInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("BzShape"))
                {
                    robjInfo.BzShape = (SteelFrame.BarModel.BarEnums.Shape)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Coord"))
                {
                    // Coord is replaced before it is read, so each Coord element starts from a new
                    // MaterialCoord.
                    robjInfo.Coord = new Types.MaterialCoord();
                    msubRead_MaterialCoord(ref objXml, ref robjInfo.Coord);
                }
                else if (objXml.IsStartElement("PlateInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    msubRead_CorePanelPlateInfo(ref objXml, ref robjInfo.PlateInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each PlateInfo item becomes a new CorePanelPlateInfo and is appended to the list passed
        /// in, which must be non-null.
        /// </summary>
        private void msubRead_CorePanelPlateInfo(ref XmlReader robjXml, ref List<Types.CorePanelPlateInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PlateInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CorePanelPlateInfo wobjInfo = new Types.CorePanelPlateInfo();
                    msubRead_CorePanelPlateInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one panel plate: number, position, through face and four connection sides, each
        /// read as a PlateFigSide.
        /// </summary>
        private void msubRead_CorePanelPlateInfo(ref XmlReader robjXml, ref Types.CorePanelPlateInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("PlateNo"))
                {
                    robjInfo.PlateNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("Position"))
                {
                    robjInfo.Position = (Enums.CorePanelPosition)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("ThroughFaceNo"))
                {
                    // ThroughFaceNo is narrowed to byte; in an unchecked context 256 would become
                    // 0.
                    robjInfo.ThroughFaceNo = (byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("ConNo_TDiaUp"))
                {
                    //●型で新しいサブルーチンに分岐
                    robjInfo.ConNo_TDiaUp = new Types.PlateFigSide();
                    // Each of the four ConNo_ fields is given a new PlateFigSide just before it is
                    // read, so a repeated element replaces the previous side rather than adding to
                    // it.
                    msubRead_PlateFigSide(ref objXml, ref robjInfo.ConNo_TDiaUp);
                }
                else if (objXml.IsStartElement("ConNo_TDiaDn"))
                {
                    //●型で新しいサブルーチンに分岐
                    robjInfo.ConNo_TDiaDn = new Types.PlateFigSide();
                    msubRead_PlateFigSide(ref objXml, ref robjInfo.ConNo_TDiaDn);
                }
                else if (objXml.IsStartElement("ConNo_PlaneLF"))
                {
                    //●型で新しいサブルーチンに分岐
                    robjInfo.ConNo_PlaneLF = new Types.PlateFigSide();
                    msubRead_PlateFigSide(ref objXml, ref robjInfo.ConNo_PlaneLF);
                }
                else if (objXml.IsStartElement("ConNo_PlaneRG"))
                {
                    //●型で新しいサブルーチンに分岐
                    robjInfo.ConNo_PlaneRG = new Types.PlateFigSide();
                    msubRead_PlateFigSide(ref objXml, ref robjInfo.ConNo_PlaneRG);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one data entry: a Figure2DSideConKind and a byte-sized number.
        /// </summary>
        private void msubRead_JointBase_DataInfo(ref XmlReader robjXml, ref Types.JointBase_DataInfo robjDataInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("Kind"))
                {
                    robjDataInfo.Kind = (Enums.Figure2DSideConKind)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("No"))
                {
                    robjDataInfo.No = (byte)objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The list overload takes the item name from the caller, so lists whose items carry
        /// different element names can share this reader; any child with another name is skipped.
        /// </summary>
        private void msubRead_JointBase_DataInfo(ref XmlReader robjXml, ref List<Types.JointBase_DataInfo> rcolDataInfo, string vstrName)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                // The comparison is exact and case-sensitive, so a child whose name differs from
                // vstrName in any way is skipped.
                if (objXml.IsStartElement(vstrName))
                {
                    Types.JointBase_DataInfo wobjDataInfo = new Types.JointBase_DataInfo();
                    msubRead_JointBase_DataInfo(ref objXml, ref wobjDataInfo);
                    rcolDataInfo.Add(wobjDataInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Unlike the other readers, this one opens no subtree and loops over nothing: it handles
        /// the single child the caller's reader is on, so the caller must run the loop over the
        /// JointBase's children.
        /// </summary>
        private void msubRead_JointBase(ref XmlReader robjXml, ref Types.JointBase robjJointBase)
        {
            // IsStartElement moves past whitespace first, so the caller may leave the reader on
            // whitespace before a child.
            if (robjXml.IsStartElement("Info"))
            {
                // The JointBase is passed to msubRead_Info through an Info-typed local; the other
                // three branches pass fields of robjJointBase by reference.
                Types.Info wobjInfo = (Types.Info)robjJointBase;
                msubRead_Info(ref robjXml, ref wobjInfo);
            }
            else if (robjXml.IsStartElement("Attribute"))
            {
                msubRead_AttributeInfo(ref robjXml, ref robjJointBase.Attribute);
            }
            else if (robjXml.IsStartElement("Material"))
            {
                msubRead_MaterialParts2(ref robjXml, ref robjJointBase.Material);
            }
            else if (robjXml.IsStartElement("Plate"))
            {
                msubRead_Plate(ref robjXml, ref robjJointBase.Plate);
            }
            else
            {
                // Skipping an unrecognised child moves the reader on, so the caller's loop reaches
                // the next child.
                robjXml.Skip();
            }
        }

        /// <summary>
        /// Each ThroughBeamInfo child becomes a new CoreThroughBeamInfo and is appended to the
        /// list.
        /// </summary>
        private void msubRead_CoreThroughBeamInfo(ref XmlReader robjXml, ref List<Types.CoreThroughBeamInfo> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("ThroughBeamInfo"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreThroughBeamInfo wobjInfo = new Types.CoreThroughBeamInfo();
                    msubRead_CoreThroughBeamInfo(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one through beam: its material ID and the plate numbers of the upper flange, lower
        /// flange and web, each kept as a full int.
        /// </summary>
        private void msubRead_CoreThroughBeamInfo(ref XmlReader robjXml, ref Types.CoreThroughBeamInfo robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("MaterialID"))
                {
                    robjInfo.MaterialID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FlgUpPlateNo"))
                {
                    robjInfo.FlgUpPlateNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FlgDnPlateNo"))
                {
                    robjInfo.FlgDnPlateNo = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("WebPlateNo"))
                {
                    robjInfo.WebPlateNo = objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }


        /// <summary>
        /// Each "ElvodorReplaceHK" child becomes one appended CoreElvodorReplaceHK.
        /// </summary>
        private void msubRead_CoreElvodor_ReplaceHK(ref XmlReader robjXml, ref List<Types.CoreElvodorReplaceHK> rcolInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("ElvodorReplaceHK"))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.CoreElvodorReplaceHK wobjInfo = new Types.CoreElvodorReplaceHK();
                    msubRead_CoreElvodor_ReplaceHK(ref objXml, ref wobjInfo);
                    rcolInfo.Add(wobjInfo);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads one replace record: a joint ID, a flange site, a face number and a master ID.
        /// </summary>
        private void msubRead_CoreElvodor_ReplaceHK(ref XmlReader robjXml, ref Types.CoreElvodorReplaceHK robjInfo)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement("JointTID"))
                {
                    robjInfo.JointTID = objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FLGSite"))
                {
                    // The int is first narrowed to byte and then cast to the enum, so only its low
                    // 8 bits reach FLGSite; 257 would become 1 in an unchecked context.
                    robjInfo.FLGSite = (Enums.MaterialFLGSite)(byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("FaceNo"))
                {
                    // FaceNo is narrowed to byte the same way; the other two fields keep the full
                    // int.
                    robjInfo.FaceNo = (byte)objXml.ReadElementContentAsInt();
                }
                else if (objXml.IsStartElement("MstID"))
                {
                    robjInfo.MstID = objXml.ReadElementContentAsInt();
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Uses ConFace as the item element name; callers whose items carry another name call the
        /// three-argument overload instead.
        /// </summary>
        private void msubRead_JointTConnectFace(ref XmlReader robjXml, ref List<Types.JointTConnectFace> rcolConnectFace)
        {
            msubRead_JointTConnectFace(ref robjXml, ref rcolConnectFace, "ConFace");
        }

        /// <summary>
        /// Each child named vstrKey becomes a new JointTConnectFace read by the single-item
        /// overload and appended; children with other names are skipped.
        /// </summary>
        private void msubRead_JointTConnectFace(ref XmlReader robjXml, ref List<Types.JointTConnectFace> rcolConnectFace, string vstrKey)
        {
            XmlReader objXml = robjXml.ReadSubtree();
            objXml.Read();
            objXml.Read();
            while (!objXml.EOF)
            {
                if (objXml.IsStartElement(vstrKey))
                {
                    //●型で新しいサブルーチンに分岐
                    Types.JointTConnectFace wobjConFace = new Types.JointTConnectFace();
                    // This call binds to the overload that takes one JointTConnectFace, chosen by
                    // the argument type, not to either list overload.
                    msubRead_JointTConnectFace(ref objXml, ref wobjConFace);
                    rcolConnectFace.Add(wobjConFace);
                }
                else
                {
                    objXml.Skip();
                }
            }
            robjXml.Read();
        }

        #endregion

    }
}
