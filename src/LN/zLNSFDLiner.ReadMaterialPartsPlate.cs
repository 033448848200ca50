/*
 * Reads material parts, their straight or arched coordinates, weld and bevel data, haunches, holes
 * and steel plates from XML into the zLNSFDLiner types. All but msubRead_MaterialParts_Data use
 * the same pattern: open a subtree reader on the current element, step to its first child, and
 * loop until the subtree ends. Each recognised child is stored in a field or handed to a nested
 * reader, and unknown children are skipped. A nested reader finishes by advancing the caller's
 * reader past the element it read, so the caller's loop resumes at the next sibling. Several
 * fields, such as Coord and Figure, are parsed according to a kind value that must appear earlier
 * in the same element.
 */
using System.Xml;
using CO = System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        ///////////////// MaterialCoord /////////////////
        void msubRead_MaterialCoord(ref XmlReader robjXml, ref zLNSFDLiner.Types.MaterialCoord robjCoord)
        {
            // The subtree reader stops at the end of the current element, so a malformed or
            // unexpected child cannot make this loop read into the parent's siblings.
            XmlReader objSub = robjXml.ReadSubtree();
            // The first Read puts the subtree reader on the element itself, and the second moves
            // to its first child; for an empty element such as <Coord/> the second Read already
            // reaches EOF and the loop body never runs.
            objSub.Read();
            objSub.Read();

            // Every branch either reads its element to the end or skips it, so the reader always
            // moves forward and the loop ends when the subtree is used up.
            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Core"))
                {
                    // Each of the six line fields is filled in place through a ref argument, so no
                    // new line object is created here.
                    msubRead_3DLine(ref objSub, ref robjCoord.Core);
                }
                else if (objSub.IsStartElement("Center"))
                {
                    msubRead_3DLine(ref objSub, ref robjCoord.Center);
                }
                else if (objSub.IsStartElement("FrameLU"))
                {
                    msubRead_3DLine(ref objSub, ref robjCoord.FrameLU);
                }
                else if (objSub.IsStartElement("FrameRU"))
                {
                    msubRead_3DLine(ref objSub, ref robjCoord.FrameRU);
                }
                else if (objSub.IsStartElement("FrameLD"))
                {
                    msubRead_3DLine(ref objSub, ref robjCoord.FrameLD);
                }
                else if (objSub.IsStartElement("FrameRD"))
                {
                    msubRead_3DLine(ref objSub, ref robjCoord.FrameRD);
                }
                else if (objSub.IsStartElement("FaceUp"))
                {
                    // ReadElementContentAsInt returns an int that the cast then narrows to a byte,
                    // keeping the low eight bits in an unchecked context; for example, 257 would
                    // arrive as 1 before it becomes the enum value.
                    robjCoord.FaceUp = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceDn"))
                {
                    robjCoord.FaceDn = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceLf"))
                {
                    robjCoord.FaceLf = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceRg"))
                {
                    robjCoord.FaceRg = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("InvalidConFace"))
                {
                    // InvalidConFace uses the face-position enum rather than the face enum used by
                    // the four Face elements above.
                    robjCoord.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("LF_WeldInfo"))
                {
                    // A fresh weld object is created before reading, so a second LF_WeldInfo
                    // element replaces the first one instead of merging into it.
                    robjCoord.LF_WeldInfo = new Types.MaterialConWeld();

                    msubRead_MaterialConWeld(ref objSub, ref robjCoord.LF_WeldInfo);
                }
                else if (objSub.IsStartElement("RG_WeldInfo"))
                {
                    robjCoord.RG_WeldInfo = new Types.MaterialConWeld();

                    msubRead_MaterialConWeld(ref objSub, ref robjCoord.RG_WeldInfo);
                }
                else if (objSub.IsStartElement("LF_xBevelSta1"))
                {
                    // The container name is passed on because each entry inside LF_xBevelSta1
                    // carries the same element name as its container.
                    msubRead_MaterialBevelSta1(ref objSub, ref robjCoord.LF_xBevelSta1, "LF_xBevelSta1");
                }
                else if (objSub.IsStartElement("RG_xBevelSta1"))
                {
                    msubRead_MaterialBevelSta1(ref objSub, ref robjCoord.RG_xBevelSta1, "RG_xBevelSta1");
                }
                else
                {
                    // Unknown children are skipped whole, with their descendants, so new elements
                    // in the file do not break this reader.
                    objSub.Skip();
                }
            }

            // The subtree has been read to its end, so this moves the caller's reader past the
            // element; the caller's next IsStartElement check then sees the following sibling.
            robjXml.Read();
        }

        /// <summary>
        /// This is the arched counterpart of msubRead_MaterialCoord, with arcs in place of lines;
        /// it has no bevel branches, so LF_xBevelSta1 and RG_xBevelSta1 children are skipped here.
        /// </summary>
        void msubRead_MaterialCoordArch(ref XmlReader robjXml, ref Types.MaterialCoordArch robjCoord)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Core"))
                {
                    // The arc fields are filled in place by msubRead_3DArc, which also consumes
                    // the element.
                    msubRead_3DArc(ref objSub, ref robjCoord.Core);
                }
                else if (objSub.IsStartElement("Center"))
                {
                    msubRead_3DArc(ref objSub, ref robjCoord.Center);
                }
                else if (objSub.IsStartElement("FrameLU"))
                {
                    msubRead_3DArc(ref objSub, ref robjCoord.FrameLU);
                }
                else if (objSub.IsStartElement("FrameRU"))
                {
                    msubRead_3DArc(ref objSub, ref robjCoord.FrameRU);
                }
                else if (objSub.IsStartElement("FrameLD"))
                {
                    msubRead_3DArc(ref objSub, ref robjCoord.FrameLD);
                }
                else if (objSub.IsStartElement("FrameRD"))
                {
                    msubRead_3DArc(ref objSub, ref robjCoord.FrameRD);
                }
                else if (objSub.IsStartElement("FaceUp"))
                {
                    robjCoord.FaceUp = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceDn"))
                {
                    robjCoord.FaceDn = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceLf"))
                {
                    robjCoord.FaceLf = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceRg"))
                {
                    robjCoord.FaceRg = (zLNSFDLiner.Enums.MaterialCoordFace)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("InvalidConFace"))
                {
                    robjCoord.InvalidConFace = (zLNSFDLiner.Enums.MaterialCoordFacePos)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("LF_WeldInfo"))
                {
                    // A repeated LF_WeldInfo element replaces the earlier weld data because a new
                    // object is assigned first.
                    robjCoord.LF_WeldInfo = new Types.MaterialConWeld();

                    msubRead_MaterialConWeld(ref objSub, ref robjCoord.LF_WeldInfo);
                }
                else if (objSub.IsStartElement("RG_WeldInfo"))
                {
                    robjCoord.RG_WeldInfo = new Types.MaterialConWeld();

                    msubRead_MaterialConWeld(ref objSub, ref robjCoord.RG_WeldInfo);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Fills four settings for the flange and four for the web of one connection weld; a value
        /// whose element is missing keeps whatever the object already held.
        /// </summary>
        void msubRead_MaterialConWeld(ref XmlReader robjXml, ref zLNSFDLiner.Types.MaterialConWeld robjConWeld)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("FLG_WeldBuiIndex"))
                {
                    // The index enum is cast straight from the int, without the byte narrowing
                    // that is applied to WeldBui below.
                    robjConWeld.FLG_WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)(objSub.ReadElementContentAsInt());
                }
                else if (objSub.IsStartElement("FLG_WeldMethodID"))
                {
                    robjConWeld.FLG_WeldMethodID = objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FLG_WeldBui"))
                {
                    robjConWeld.FLG_WeldBui = (SteelFrame.WeldCommon.WeldEnums.WeldBui)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FLG_WeldGapHalf"))
                {
                    // ReadElementContentAsBoolean follows the XML Schema boolean form, so "true",
                    // "false", "1" and "0" are accepted and other text throws.
                    robjConWeld.FLG_WeldGapHalf = objSub.ReadElementContentAsBoolean();
                }
                else if (objSub.IsStartElement("WEB_WeldBuiIndex"))
                {
                    robjConWeld.WEB_WeldBuiIndex = (SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex)(objSub.ReadElementContentAsInt());
                }
                else if (objSub.IsStartElement("WEB_WeldMethodID"))
                {
                    robjConWeld.WEB_WeldMethodID = objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("WEB_WeldBui"))
                {
                    robjConWeld.WEB_WeldBui = (SteelFrame.WeldCommon.WeldEnums.WeldBui)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("WEB_WeldGapHalf"))
                {
                    robjConWeld.WEB_WeldGapHalf = objSub.ReadElementContentAsBoolean();
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Collects face-number/value pairs into a dictionary the caller already owns; this method
        /// does not create it, so the coordinate object must hold one before reading.
        /// </summary>
        void msubRead_MaterialBevelSta1(ref XmlReader robjXml, ref CO.Dictionary<byte, double> rcolBevelSta1, string vstrName)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                // Only children that share the container's name are read as entries; any other
                // child is skipped.
                if (objSub.IsStartElement(vstrName))
                {
                    // The key and value start at zero, so an entry with no FaceNo is stored under
                    // key 0 and one with no Value gets 0.0.
                    byte bytKey = 0;
                    double dblValue = 0;

                    msubRead_MaterialBevelSta1(ref objSub, ref bytKey, ref dblValue);

                    // Dictionary.Add throws ArgumentException on a repeated key, so two entries
                    // with the same FaceNo stop the whole read.
                    rcolBevelSta1.Add(bytKey, dblValue);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Reads one entry of the form &lt;FaceNo&gt;n&lt;/FaceNo&gt;&lt;Value&gt;x&lt;/Value&gt;;
        /// the FaceNo int is narrowed to a byte with the same eight-bit wrap as the enum casts.
        /// </summary>
        void msubRead_MaterialBevelSta1(ref XmlReader robjXml, ref byte rbytKey, ref double rdblValue)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("FaceNo"))
                {
                    rbytKey = (byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Value"))
                {
                    rdblValue = objSub.ReadElementContentAsDouble();
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        ///////////////// MaterialParts /////////////////
        void msubRead_MaterialParts(ref XmlReader robjXml, ref CO.List<Types.MaterialParts> rcolParts)
        {
            // Builds the list from the Parts children, appending to the caller's list rather than
            // clearing it first.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Parts"))
                {
                    // A new object per Parts element keeps the list entries from sharing state.
                    zLNSFDLiner.Types.MaterialParts objParts = new zLNSFDLiner.Types.MaterialParts();

                    msubRead_MaterialParts(ref objSub, ref objParts);

                    rcolParts.Add(objParts);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        void msubRead_MaterialParts(ref XmlReader robjXml, ref Types.MaterialParts robjParts)
        {
            // Reads a single Parts element by passing each child in turn to
            // msubRead_MaterialParts_Data.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                // The loop depends on msubRead_MaterialParts_Data consuming exactly one child on
                // every call; each of its branches reads or skips the element it matched.
                msubRead_MaterialParts_Data(ref objSub, ref robjParts);
            }

            robjXml.Read();
        }

        /// <summary>
        /// Handles one child element and leaves the reader on the node after it; it is shared by
        /// msubRead_MaterialParts and msubRead_MaterialParts2 so that both part types parse their
        /// common fields the same way.
        /// </summary>
        void msubRead_MaterialParts_Data(ref XmlReader robjXml, ref Types.MaterialParts robjParts)
        { 
                // 둘다
                if (robjXml.IsStartElement("BzMatID"))
                {
                    robjParts.BzMatID = robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("BzInfoID"))
                {
                    robjParts.BzInfoID = robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Set"))
                {
                    // Like the other enum fields, the int content is narrowed to a byte before the
                    // enum cast.
                    robjParts.Set = (zLNSFDLiner.Enums.MaterialSet)(byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("SB_Tilt"))
                {
                    robjParts.SB_Tilt = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("SB_Rise"))
                {
                    robjParts.SB_Rise = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Length"))
                {
                    robjParts.Length = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Length_Hance"))
                {
                    robjParts.Length_Hance = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("CoordKind"))
                {
                    // CoordKind must come before Coord in the file, because the Coord branch below
                    // picks its reader from this value.
                    robjParts.CoordKind = (zLNSFDLiner.Enums.MaterialCoordKind)(byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Coord"))
                {
                    // The type of object stored in Coord is chosen from the CoordKind read so far;
                    // if Coord comes first, the branch uses whatever value CoordKind already held.
                    switch (robjParts.CoordKind)
                    {
                        case zLNSFDLiner.Enums.MaterialCoordKind.Straight:
                            {
                                zLNSFDLiner.Types.MaterialCoord objCoord = new Types.MaterialCoord();

                                // The reader is passed on positioned at the Coord element;
                                // msubRead_MaterialCoord opens its own subtree on it and leaves
                                // this reader past the element.
                                msubRead_MaterialCoord(ref robjXml, ref objCoord);

                                robjParts.Coord = objCoord;
                            }
                            break;
                        case zLNSFDLiner.Enums.MaterialCoordKind.Arch:
                            {
                                Types.MaterialCoordArch objCoord = new Types.MaterialCoordArch();

                                msubRead_MaterialCoordArch(ref robjXml, ref objCoord);

                                robjParts.Coord = objCoord;
                            }
                            break;
                        default:
                            // For a kind with no coordinate reader, the Coord element is skipped
                            // whole and Coord keeps its previous value.
                            robjXml.Skip();
                            break;
                    }
                }
                else if (robjXml.IsStartElement("Hance"))
                {
                    // The haunch object is created here before its fields are filled, so each
                    // Hance element starts from a fresh object.
                    robjParts.Hance = new Types.MaterialHance();

                    msubRead_MaterialHance(ref robjXml, ref robjParts.Hance);
                }
                else if (robjXml.IsStartElement("SRCCombo"))
                {
                    robjParts.SRCCombo = new Types.MaterialSRCCombo();

                    msubRead_MaterialSRCCombo(ref robjXml, ref robjParts.SRCCombo);
                }
                else if (robjXml.IsStartElement("Hole"))
                {
                    // Holes are appended to the existing Hole list, which must already exist on
                    // the parts object.
                    msubRead_MaterialHole(ref robjXml, ref robjParts.Hole);
                }
                else if (robjXml.IsStartElement("Plate"))
                {
                    // Plates are appended to the parts object's Plate list in the same way.
                    msubRead_Plate(ref robjXml, ref robjParts.Plate);
                }
                else if (robjXml.IsStartElement("Spread"))
                {
                    robjParts.Spread = (Enums.MaterialSpread)(byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("SpreadPattern"))
                {
                    robjParts.SpreadPattern = (zLNSFDLiner.Enums.MaterialSpreadPattern)(byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Expand"))
                {
                    // Expand is read as a double.
                    robjParts.Expand = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Component"))
                {
                    robjParts.Component = new Types.Component();

                    // A new Component replaces any earlier one before msubRead_Component fills it.
                    msubRead_Component(ref robjXml, ref robjParts.Component);
                }
                else
                {
                    robjXml.Skip();
                }
        }

        void msubRead_MaterialParts2(ref XmlReader robjXml, ref CO.List<Types.MaterialParts2> rcolParts)
        {
            // Reads Parts2 entries from children named Material, not Parts, and appends them to
            // the caller's list.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Material"))
                {
                    Types.MaterialParts2 objParts = new Types.MaterialParts2();

                    msubRead_MaterialParts2(ref objSub, ref objParts);

                    rcolParts.Add(objParts);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        void msubRead_MaterialParts2(ref XmlReader robjXml, ref Types.MaterialParts2 robjParts)
        {
            // Reads the fields that exist only on Parts2 here and hands every other child to the
            // shared Data reader.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                // Parts2
                if (objSub.IsStartElement("SplitInvalid"))
                {
                    // SplitInvalid accepts the same boolean forms as the other boolean fields.
                    robjParts.SplitInvalid = objSub.ReadElementContentAsBoolean();
                }
                else if (objSub.IsStartElement("Kind"))
                {
                    robjParts.Kind = (zLNSFDLiner.Enums.MaterialKind2)(byte)robjXml.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Attribute"))
                {
                    // The attribute data is read in place into the existing Attribute field.
                    msubRead_AttributeInfo(ref objSub, ref robjParts.Attribute);
                }
                else if (objSub.IsStartElement("MstKind"))
                {
                    robjParts.MstKind = (SteelMaster.Enums.MstKind)(robjXml.ReadElementContentAsInt());
                }
                else if (objSub.IsStartElement("MstID"))
                {
                    robjParts.MstID = robjXml.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("MatCompile"))
                {
                    // A new compile object is assigned before msubRead_MatCompile2 fills it, so a
                    // repeated MatCompile element replaces the earlier one.
                    robjParts.MatCompile = new Types.MatCompile2();

                    msubRead_MatCompile2(ref objSub, ref robjParts.MatCompile);
                }
                else
                {
                    // 둘다
                    zLNSFDLiner.Types.MaterialParts objParts = robjParts;
                    // A ref argument must match the parameter type exactly, so the part is passed
                    // through a local typed as MaterialParts; Data reads or skips one child on
                    // each call, so the loop keeps moving.
                    msubRead_MaterialParts_Data(ref objSub, ref objParts);
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Fills the two flange line lists, the left and right heights and widths, and
        /// Reason_MakeCore of one haunch.
        /// </summary>
        void msubRead_MaterialHance(ref XmlReader robjXml, ref zLNSFDLiner.Types.MaterialHance robjHance)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("FlgUL"))
                {
                    // FlgUL is a list container whose entries are also named FlgUL; they are
                    // appended to the haunch's existing list.
                    msubRead_MaterialHance_FlgUL(ref objSub, ref robjHance.FlgUL);
                }
                else if (objSub.IsStartElement("FlgDR"))
                {
                    msubRead_MaterialHance_FlgDR(ref objSub, ref robjHance.FlgDR);
                }
                else if (objSub.IsStartElement("LF_Height"))
                {
                    // The left and right sizes are plain doubles; a missing element leaves the
                    // field unchanged.
                    robjHance.LF_Height = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("LF_Width"))
                {
                    robjHance.LF_Width = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("RG_Height"))
                {
                    robjHance.RG_Height = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("RG_Width"))
                {
                    robjHance.RG_Width = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("Reason_MakeCore"))
                {
                    robjHance.Reason_MakeCore = objSub.ReadElementContentAsBoolean();
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Reads the main and sub face numbers and their extra values, each narrowed from int to
        /// byte.
        /// </summary>
        void msubRead_MaterialSRCCombo(ref XmlReader robjXml, ref zLNSFDLiner.Types.MaterialSRCCombo robjSRCCombo)
        {
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Main_FaceNo"))
                {
                    // A value above 255 would wrap in the byte cast; for example, 256 would become
                    // 0.
                    robjSRCCombo.Main_FaceNo = (byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Main_FaceEx"))
                {
                    robjSRCCombo.Main_FaceEx = (byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Sub_FaceNo"))
                {
                    robjSRCCombo.Sub_FaceNo = (byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Sub_FaceEx"))
                {
                    robjSRCCombo.Sub_FaceEx = (byte)objSub.ReadElementContentAsInt();
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        void msubRead_MaterialHole(ref XmlReader robjXml, ref CO.List<Types.MaterialHole> rcolMaterialHole)
        {
            // Fills the hole list from MaterialHole children; other children are skipped.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("MaterialHole"))
                {
                    zLNSFDLiner.Types.MaterialHole objMaterialHole = new zLNSFDLiner.Types.MaterialHole();

                    // Each hole is read into a new object and only added after it is fully read.
                    msubRead_MaterialHole(ref objSub, ref objMaterialHole);

                    rcolMaterialHole.Add(objMaterialHole);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_MaterialHole(ref XmlReader robjXml, ref Types.MaterialHole robjMaterialHole)
        {
            // Reads one hole: kind, face, position and direction vectors, diameter and optional
            // slot data.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Kind"))
                {
                    robjMaterialHole.Kind = (zLNSFDLiner.Enums.MaterialHoleKind)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("FaceNo"))
                {
                    robjMaterialHole.FaceNo = (byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Pos"))
                {
                    // Pos and Vector are read in place as 3D points through ref fields.
                    msubRead_3DPoint(ref objSub, ref robjMaterialHole.Pos);
                }
                else if (objSub.IsStartElement("Vector"))
                {
                    msubRead_3DPoint(ref objSub, ref robjMaterialHole.Vector);
                }
                else if (objSub.IsStartElement("Dia"))
                {
                    robjMaterialHole.Dia = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("SlotInfo"))
                {
                    // Slot data is present only when a SlotInfo element exists; otherwise the
                    // field keeps its previous value.
                    robjMaterialHole.SlotInfo = new Types.MaterialHole_SlotInfo();

                    msubRead_MaterialHole_SlotInfo(ref objSub, ref robjMaterialHole.SlotInfo);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_MaterialHole_SlotInfo(ref XmlReader robjXml, ref Types.MaterialHole_SlotInfo robjMaterialHole_SlotInfo)
        {
            // Reads the slot shape, width, direction vector and corner radius of a slotted hole.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Shape"))
                {
                    // The shape uses the plate-hole extra-shape enum, also narrowed through a
                    // byte.
                    robjMaterialHole_SlotInfo.Shape = (zLNSFDLiner.Enums.PlateHole_ExtraShape)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Width"))
                {
                    robjMaterialHole_SlotInfo.Width = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("Vector"))
                {
                    msubRead_3DPoint(ref objSub, ref robjMaterialHole_SlotInfo.Vector);
                }
                else if (objSub.IsStartElement("CornerR"))
                {
                    robjMaterialHole_SlotInfo.CornerR = objSub.ReadElementContentAsDouble();
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        void msubRead_MaterialHance_FlgUL(ref XmlReader robjXml, ref CO.List<Geometry.zDL_3DLine> rcolFlgUL)
        {
            // Collects the upper-left flange lines; each entry is an element named FlgUL inside
            // the FlgUL container.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("FlgUL"))
                {
                    Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine();

                    // Each line is read into a new object before being appended, so list entries
                    // do not share an instance.
                    msubRead_3DLine(ref objSub, ref objLine);

                    rcolFlgUL.Add(objLine);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        void msubRead_MaterialHance_FlgDR(ref XmlReader robjXml, ref CO.List<Geometry.zDL_3DLine> rcolFlgDR)
        {
            // Mirrors the FlgUL reader for the FlgDR lines.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("FlgDR"))
                {
                    Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine();

                    msubRead_3DLine(ref objSub, ref objLine);

                    rcolFlgDR.Add(objLine);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        ///////////////// Plate /////////////////
        void msubRead_Plate(ref XmlReader robjXml, ref CO.List<Types.Plate> rcolPlate)
        {
            // Appends each Plate child to the list; the list itself is reached through the Plate
            // field of a parts object and is not created here.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Plate"))
                {
                    zLNSFDLiner.Types.Plate objPlate = new Types.Plate();

                    msubRead_Plate(ref objSub, ref objPlate);

                    rcolPlate.Add(objPlate);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_Plate(ref XmlReader robjXml, ref Types.Plate robjPlate)
        {
            // Reads the plate's scalar settings and passes the nested lists, CAD data, pattern
            // data and component to their own readers.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Flag"))
                {
                    robjPlate.Flag = (zLNSFDLiner.Enums.MaterialFlag)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("SplitInvalid"))
                {
                    robjPlate.SplitInvalid = objSub.ReadElementContentAsBoolean();
                }
                else if (objSub.IsStartElement("Kind"))
                {
                    // Kind is narrowed to a short rather than a byte before the enum cast, so
                    // values up to 32767 pass through without wrapping.
                    robjPlate.Kind = (Enums.PlateKind)(short)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Attribute"))
                {
                    msubRead_AttributeInfo(ref objSub, ref robjPlate.Attribute);
                }
                else if (objSub.IsStartElement("KindID"))
                {
                    robjPlate.KindID = objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Std"))
                {
                    // The element is named Std in the file but is stored in Standard.
                    robjPlate.Standard = objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Thick"))
                {
                    robjPlate.Thick = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("Basis"))
                {
                    robjPlate.Basis = (Enums.PlateBasis)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("BasisShift"))
                {
                    robjPlate.BasisShift = objSub.ReadElementContentAsDouble();
                }
                else if (objSub.IsStartElement("Parts"))
                {
                    // Parts and Combine are lists filled in place; they must exist on the plate
                    // before reading.
                    msubRead_PlateParts(ref objSub, ref robjPlate.Parts);
                }
                else if (objSub.IsStartElement("Combine"))
                {
                    msubRead_PlateCombine(ref objSub, ref robjPlate.Combine);
                }
                else if (objSub.IsStartElement("CADInfo"))
                {
                    // CADInfo and Component get new objects before being filled, so a repeated
                    // element replaces earlier data.
                    robjPlate.CADInfo = new Types.PlateCAD();

                    msubRead_PlateCAD(ref objSub, ref robjPlate.CADInfo);
                }
                else if (objSub.IsStartElement("PatInfo"))
                {
                    // PatInfo is filled in place without being replaced first.
                    msubRead_PatInfo(ref objSub, ref robjPlate.PatInfo);
                }
                else if (objSub.IsStartElement("Component"))
                {
                    robjPlate.Component = new Types.Component();

                    msubRead_Component(ref objSub, ref robjPlate.Component);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_PlateParts(ref XmlReader robjXml, ref CO.List<Types.PlateParts> rcolPlateParts)
        {
            // Appends every Parts child of a plate to the plate's parts list.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Parts"))
                {
                    Types.PlateParts objPlateParts = new Types.PlateParts();

                    msubRead_PlateParts(ref objSub, ref objPlateParts);

                    rcolPlateParts.Add(objPlateParts);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_PlateParts(ref XmlReader robjXml, ref Types.PlateParts robjPlateParts)
        {
            // Stays true until an xHole_Plating element is read; the step after the loop uses it
            // to decide whether to build that list from the ordinary holes.
            bool blnCon = true;

            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("Figure"))
                {
                    // Figure elements inside the Figure container are collected into the existing
                    // Figure list.
                    msubRead_Figure2D(ref objSub, ref robjPlateParts.Figure, "Figure");
                }
                else if (objSub.IsStartElement("FitMark"))
                {
                    // FitMark gets a new line object each time it appears.
                    robjPlateParts.FitMark = new Geometry.zDL_Line();

                    msubRead_Line(ref objSub, ref robjPlateParts.FitMark);
                }
                else if (objSub.IsStartElement("Pos3D1"))
                {
                    // Pos3D is indexed directly, so it must already be an array with at least
                    // three elements; Pos3D1 to Pos3D3 fill slots 0 to 2.
                    msubRead_3DPoint(ref objSub, ref robjPlateParts.Pos3D[0]);
                }
                else if (objSub.IsStartElement("Pos3D2"))
                {
                    msubRead_3DPoint(ref objSub, ref robjPlateParts.Pos3D[1]);
                }
                else if (objSub.IsStartElement("Pos3D3"))
                {
                    msubRead_3DPoint(ref objSub, ref robjPlateParts.Pos3D[2]);
                }
                else if (objSub.IsStartElement("Scallop"))
                {
                    // Scallops, holes, inside shapes and joint cuts are each read into existing
                    // lists by their own readers.
                    msubRead_PlateScallop(ref objSub, ref robjPlateParts.Scallop);
                }
                else if (objSub.IsStartElement("Hole"))
                {
                    msubRead_PlateHole(ref objSub, ref robjPlateParts.Hole);
                }
                else if (objSub.IsStartElement("Inside"))
                {
                    msubRead_PlateInside(ref objSub, ref robjPlateParts.Inside);
                }
                else if (objSub.IsStartElement("JointCut"))
                {
                    msubRead_PlateJointCut(ref objSub, ref robjPlateParts.JointCut);
                }
                else if (objSub.IsStartElement("xHole_Plating"))
                {
                    msubRead_PlatexHole_Plating(ref objSub, ref robjPlateParts.xHole_Plating);

                    // An xHole_Plating element in the file, even an empty one, turns off the
                    // derivation below.
                    blnCon = false;

                }
                else
                {
                    objSub.Skip();
                }
            }

            // The caller's reader is advanced before the derivation because that step only uses
            // the collected data, not the XML.
            robjXml.Read();

            // The derivation runs only after the loop, because Hole and xHole_Plating can appear
            // in any order.
            if (blnCon == true)
            {
                for (int i = 0; i < robjPlateParts.Hole.Count; i++)
                {
                    // Only CFT placing holes and CFT air holes are copied; for example, holes of
                    // kinds CFTAirHole, another kind, and CFTPlacingHole add two entries.
                    if (robjPlateParts.Hole[i].Kind == Enums.PlateHoleKind.CFTPlacingHole ||
                        robjPlateParts.Hole[i].Kind == Enums.PlateHoleKind.CFTAirHole)
                    {
                        // Each entry is a new PlateHole built from the original hole, not the same
                        // list element added twice.
                        robjPlateParts.xHole_Plating.Add(new Types.PlateHole(robjPlateParts.Hole[i]));
                    }
                }
            }
        }

        static void msubRead_Figure2D(ref XmlReader robjXml, ref CO.List<Types.Figure2D> rcolFigure2D, string vstrElement)
        {
            // Collects figures into the caller's list; vstrElement names both the container and
            // each entry.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                // Only children named like the container are read as figures, and the rest are
                // skipped.
                if (objSub.IsStartElement(vstrElement))
                {
                    Types.Figure2D objFigure2D = new zLNSFDLiner.Types.Figure2D();

                    msubRead_Figure2D(ref objSub, ref objFigure2D);

                    rcolFigure2D.Add(objFigure2D);
                }
                else
                {
                    objSub.Skip();
                }
            }

            robjXml.Read();
        }

        static void msubRead_Figure2D(ref XmlReader robjXml, ref Types.Figure2D robjFigure2D)
        {
            // Reads one 2D figure; the geometry object is chosen from Kind, so Kind must come
            // before Figure.
            XmlReader objSub = robjXml.ReadSubtree();
            objSub.Read();
            objSub.Read();

            while (!objSub.EOF)
            {
                if (objSub.IsStartElement("ID"))
                {
                    robjFigure2D.ID = objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Kind"))
                {
                    robjFigure2D.Kind = (zLNSFDLiner.Enums.Figure2DKind)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("Figure"))
                {
                    // Each kind gets its own geometry type: circle, ellipse, line, arc or
                    // elliptical arc; if Kind has not been read yet, its current value decides.
                    switch (robjFigure2D.Kind)
                    {
                        case zLNSFDLiner.Enums.Figure2DKind.Circle:
                            {
                                Geometry.zDL_Circ objFigureCirc = new Geometry.zDL_Circ();

                                msubRead_Circ(ref objSub, ref objFigureCirc);

                                robjFigure2D.Figure = objFigureCirc;
                            }
                            break;
                        case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                            {
                                Geometry.zDL_Ellipse objFigureEllipse = new Geometry.zDL_Ellipse();

                                msubRead_Ellipse(ref objSub, ref objFigureEllipse);

                                robjFigure2D.Figure = objFigureEllipse;
                            }
                            break;
                        case zLNSFDLiner.Enums.Figure2DKind.Line:
                            {
                                Geometry.zDL_Line objFigureLine = new Geometry.zDL_Line();

                                msubRead_Line(ref objSub, ref objFigureLine);

                                robjFigure2D.Figure = objFigureLine;
                            }
                            break;
                        case zLNSFDLiner.Enums.Figure2DKind.Arc:
                            {
                                Geometry.Arc2D objFigureArc = new Geometry.Arc2D();

                                msubRead_Arc(ref objSub, ref objFigureArc);

                                robjFigure2D.Figure = objFigureArc;
                            }
                            break;
                        case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                            {
                                Geometry.zDL_EllipseArc objFigureEllipseArc = new Geometry.zDL_EllipseArc();

                                msubRead_EllipseArc(ref objSub, ref objFigureEllipseArc);

                                robjFigure2D.Figure = objFigureEllipseArc;
                            }
                            break;
                        default:
                            // An unrecognised kind skips the Figure element and leaves Figure
                            // unchanged.
                            objSub.Skip();
                            break;
                    }
                }
                else if (objSub.IsStartElement("SideKind"))
                {
                    // SideKind uses the Figure2DSideKind2 enum, narrowed through a byte.
                    robjFigure2D.SideKind = (zLNSFDLiner.Enums.Figure2DSideKind2)(byte)objSub.ReadElementContentAsInt();
                }
                else if (objSub.IsStartElement("SideInfo"))
                {
                    // SideInfo gets a new object, so a repeated element replaces the earlier one.
                    robjFigure2D.SideInfo = new zLNSFDLiner.Types.Figure2D_SideInfo();

                    msubRead_Figure2D_SideInfo(ref objSub, ref robjFigure2D.SideInfo);
                }
                else if (objSub.IsStartElement("ExtraInfo"))
                {
                    // The object is passed by ref, so msubRead_Figure2D_ExtraInfo may replace it
                    // with the object it reads; whatever it leaves in the variable is stored.
                    object objExtraInfo = new object();

                    msubRead_Figure2D_ExtraInfo(ref objSub, ref objExtraInfo);

                    robjFigure2D.ExtraInfo = objExtraInfo;
                }
                else
                {
                    objSub.Skip();
                }
            }

            // The caller's reader is moved past this figure element, so the list loop in the other
            // overload continues with the next figure.
            robjXml.Read();
        }
    }
}
