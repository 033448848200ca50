/*
 * Loads several kinds of zLNSFDLiner records from XML files: section materials and their parts,
 * holes, studs, bolts, their connections and joint names. There is one reader method per record
 * kind, and each fills its own mcol collection keyed by the record's ID. Each file reader opens
 * the path and steps into Root, then looks for its element name. For each match it walks the
 * children through a subtree reader, copying simple values into fields and passing nested
 * structures by ref to shared msubRead_ helpers. Unmatched children are skipped, except in the
 * kinds handled by msubRead_JointBase, which receive everything not matched by name. Any exception
 * ends that file's read and sets the shared mblnFileReadErr flag, leaving the records already
 * added in place.
 */
using System;
using System.IO;
using System.Xml;
using System.ComponentModel;

namespace LN
{
	public partial class zLNSFDLiner
	{
        /// <summary>
        /// Reads every SecMaterial element of the file named by vobjPath.ToString() into
        /// mcolSecMaterial. A null vobjPath throws inside the try, so it only sets mblnFileReadErr;
        /// objXml is still null then, so the finally has nothing to close. Records are added one at
        /// a time, so a failure halfway through keeps the records added before it.
        /// </summary>
        private void msubRead_SecMaterial(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                // The reader is created with default settings, which keep whitespace nodes; the
                // IsStartElement checks below call MoveToContent, which steps over them before
                // comparing names.
                objXml = XmlReader.Create(vobjPath.ToString());

                // ReadStartElement throws unless the first content element is named Root, so a
                // file with another root element only sets the error flag. On success the reader
                // rests on the first node inside Root.
                objXml.ReadStartElement("Root");
                // Nodes that are not SecMaterial start tags are passed with Read. Read enters an
                // element instead of skipping it, so SecMaterial elements nested inside other
                // elements below Root are also picked up.
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecMaterial"))
                    {
                        Types.SecMaterial udtSecMaterial = new Types.SecMaterial();
                        // The subtree reader works on the same underlying reader, so reading it to
                        // its end also moves objXml past this SecMaterial. The first Read lands on
                        // SecMaterial itself and the second on its first child. For an empty
                        // <SecMaterial/> the second Read already reaches EOF, and a record with
                        // only constructor defaults is added.
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            // Each child is matched by name and consumed by the call in its
                            // branch; names not listed fall to the final Skip. A simple element
                            // that appears twice ends with the later value.
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                // A ref argument must have exactly the parameter's type, so the
                                // record is held in a Types.Info local and msubRead_Info fills it
                                // through that local.
                                Types.Info udtInfo = udtSecMaterial ;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("Flag"))
                            {
                                // The int is narrowed to byte before the enum cast, so without
                                // overflow checking out-of-range numbers wrap. For example 257
                                // becomes 1 and 300 becomes 44, then that number is taken as the
                                // MaterialFlag value. The same pattern is used for most enum
                                // fields in this file.
                                udtSecMaterial.Flag = (Enums.MaterialFlag)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("InpType"))
                            {
                                udtSecMaterial.InpType = (Enums.InpType)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Kind"))
                            {
                                // Kind follows the same int-to-byte-to-enum narrowing as Flag and
                                // InpType.
                                udtSecMaterial.Kind = (Enums.SecMaterialKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Name"))
                            {
                                // ReadElementContentAsString returns the text content, or an empty
                                // string for an empty element; it throws if the element has child
                                // elements.
                                udtSecMaterial.Name = objXmlInfo.ReadElementContentAsString();
                            }
                            else if (objXmlInfo.IsStartElement("Code"))
                            {
                                // Code is read as a long. Non-numeric text raises an exception,
                                // which ends the whole file through the catch.
                                udtSecMaterial.Code = objXmlInfo.ReadElementContentAsLong();
                            }
                            else if (objXmlInfo.IsStartElement("Attribute"))
                            {
                                // The Attribute field is passed by ref, so msubRead_AttributeInfo
                                // writes straight into the record's field.
                                msubRead_AttributeInfo(ref objXmlInfo, ref udtSecMaterial.Attribute);
                            }
                            else if (objXmlInfo.IsStartElement("MstKind"))
                            {
                                // Unlike the other enum fields here, MstKind is cast straight from
                                // the int, with no byte narrowing, so any int value is kept as it
                                // stands.
                                udtSecMaterial.MstKind = (MasterDataStore.Enums.MstKind)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecMaterial.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("MatName"))
                            {
                                udtSecMaterial.MatName = objXmlInfo.ReadElementContentAsString();
                            }
                            else if (objXmlInfo.IsStartElement("ConMain"))
                            {
                                // ConMain and ConData share one helper; only the element name
                                // decides which field receives the result.
                                msubRead_SecMaterial_ConData(ref objXmlInfo, ref udtSecMaterial.ConMain);
                            }
                            else if (objXmlInfo.IsStartElement("ConData"))
                            {
                                msubRead_SecMaterial_ConData(ref objXmlInfo, ref udtSecMaterial.ConData);
                            }
                            else if (objXmlInfo.IsStartElement("Length"))
                            {
                                // ReadElementContentAsDouble parses in XML Schema format,
                                // independent of culture: "1.5" is read as 1.5, while "1,5" throws
                                // and ends the file.
                                udtSecMaterial.Length = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("Pair"))
                            {
                                // Pair is taken from the SteelFrame.BarModel enum set, but it uses
                                // the same byte narrowing as the local enums.
                                udtSecMaterial.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Set"))
                            {
                                udtSecMaterial.Set = (Enums.MaterialSet)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("LineKind"))
                            {
                                // LineKind must come before BaseLine and Coord in the file,
                                // because those branches switch on whatever LineKind holds at the
                                // moment they are reached.
                                udtSecMaterial.LineKind = (Enums.MaterialCoordKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("BaseLine"))
                            {
                                // If LineKind has not been read yet, the value the SecMaterial
                                // constructor left decides. A kind other than Straight or Arch
                                // drops the element with Skip and leaves BaseLine unchanged. Both
                                // shapes are stored in the same BaseLine field.
                                switch (udtSecMaterial.LineKind)
                                {
                                    case Enums.MaterialCoordKind.Straight:
                                        {
                                            // A new line object is filled by the helper and then
                                            // assigned, so for Straight materials BaseLine ends up
                                            // holding a zDL_3DLine.
                                            Geometry.zDL_3DLine udtBaseLine = new Geometry.zDL_3DLine();
                                            msubRead_3DLine(ref objXmlInfo, ref udtBaseLine);
                                            udtSecMaterial.BaseLine = udtBaseLine;
                                        }
                                        break;

                                    case Enums.MaterialCoordKind.Arch:
                                        {
                                            // For Arch materials the same BaseLine field gets an
                                            // Arc3D instead, so code reading BaseLine has to check
                                            // which of the two shapes it holds.
                                            Geometry.Arc3D udtBaseArc = new Geometry.Arc3D();
                                            msubRead_3DArc(ref objXmlInfo, ref udtBaseArc);
                                            udtSecMaterial.BaseLine = udtBaseArc;
                                        }
                                        break;
                                    default:
                                        objXmlInfo.Skip();
                                        break;
                                }
                            }
                            else if (objXmlInfo.IsStartElement("Coord"))
                            {
                                // Coord follows the same LineKind rule as BaseLine, and it too is
                                // skipped for any kind other than Straight or Arch.
                                switch (udtSecMaterial.LineKind)
                                {
                                    case Enums.MaterialCoordKind.Straight:
                                        {
                                            // Straight materials get a Types.MaterialCoord, filled
                                            // by msubRead_MaterialCoord and then stored in Coord.
                                            Types.MaterialCoord udtCoord = new Types.MaterialCoord();
                                            msubRead_MaterialCoord(ref objXmlInfo, ref udtCoord);
                                            udtSecMaterial.Coord = udtCoord;
                                        }
                                        break;

                                    case Enums.MaterialCoordKind.Arch:
                                        {
                                            // Arch materials get a Types.MaterialCoordArch in the
                                            // same Coord field, read by the arch-specific helper.
                                            Types.MaterialCoordArch udtCoord = new Types.MaterialCoordArch();
                                            msubRead_MaterialCoordArch(ref objXmlInfo, ref udtCoord);
                                            udtSecMaterial.Coord = udtCoord;
                                        }
                                        break;
                                    default:
                                        objXmlInfo.Skip();
                                        break;
                                }
                            }
                            else if (objXmlInfo.IsStartElement("Parts"))
                            {
                                // Parts is filled in place through a ref to the record's field, as
                                // Attribute is above.
                                msubRead_MaterialParts(ref objXmlInfo, ref udtSecMaterial.Parts);
                            }
                            else if (objXmlInfo.IsStartElement("ShapeID"))
                            {
                                // ShapeID is stored as a plain int, with no enum conversion.
                                udtSecMaterial.ShapeID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("InpData"))
                            {
                                // InpData is parsed only when InpType is SecRaiseBz or
                                // SecRaiseBz_JointPL, so InpType must be read first, as LineKind
                                // must be for BaseLine. For any other InpType the element is
                                // skipped and InpData keeps its previous value.
                                if (udtSecMaterial.InpType == Enums.InpType.SecRaiseBz ||
                                    udtSecMaterial.InpType == Enums.InpType.SecRaiseBz_JointPL)
                                {
                                    // A new InpSecRaiseBz object is filled by the helper, which
                                    // also moves objXmlInfo past InpData, and is then stored in
                                    // InpData.
                                    Types.SecMaterial_InpSecRaiseBz udtInpSecRaiseBz = new Types.SecMaterial_InpSecRaiseBz();
                                    msubRead_SecMaterial_InpSecRaiseBz(ref objXmlInfo, ref udtInpSecRaiseBz);
                                    udtSecMaterial.InpData = udtInpSecRaiseBz;
                                }
                                else
                                    objXmlInfo.Skip();
                            }
                            else
                                objXmlInfo.Skip();
                        }
                        // No branch here assigns ID directly, so the key is whatever the helpers,
                        // such as msubRead_Info, left in it. An exception from Add is handled like
                        // any other failure: it ends this file's read through the catch.
                        mcolSecMaterial.Add(udtSecMaterial.ID, udtSecMaterial);
                    }
                    else objXml.Read();
                }

            }
            catch
            {
                // The bare catch takes every exception: malformed numbers, a wrong root element,
                // I/O errors, a null path. This code only sets the flag and never clears it, so
                // one true value covers several reads.
                mblnFileReadErr = true;
            }
            finally
            {
                // objXml is null when ToString or Create failed, which is why Close is guarded.
                if (objXml != null) objXml.Close();
            }

        }

        /// <summary>
        /// Fills robjInpSecRaiseBz from the InpData element that robjXml is on, using the same
        /// two-Read subtree pattern as the file readers. There is no try here, so a parse error
        /// propagates to the calling method's catch. Fields whose elements are missing keep their
        /// prior values.
        /// </summary>
        private void msubRead_SecMaterial_InpSecRaiseBz(ref XmlReader robjXml, ref Types.SecMaterial_InpSecRaiseBz robjInpSecRaiseBz)
        {
            XmlReader objXmlInfo = robjXml.ReadSubtree();

            // The first Read enters InpData itself and the second moves to its first child; for an
            // empty <InpData/> the loop body never runs.
            objXmlInfo.Read();
            objXmlInfo.Read();
            while (!objXmlInfo.EOF)
            {
                if (objXmlInfo.IsStartElement("pLF_DataType"))
                {
                    // DataType values pass through short, not byte, so an int outside −32768 to
                    // 32767 wraps: for example 65537 becomes 1 before the enum cast.
                    robjInpSecRaiseBz.pLF_DataType = (Enums.DataType)(short)(objXmlInfo.ReadElementContentAsInt());
                }
                else if (objXmlInfo.IsStartElement("pLF_DataID"))
                {
                    // The left ID is kept as a full int, with no narrowing.
                    robjInpSecRaiseBz.pLF_DataID = objXmlInfo.ReadElementContentAsInt();
                }
                else if (objXmlInfo.IsStartElement("pLF_DataEdge"))
                {
                    // The left edge uses the usual byte narrowing into MaterialEdge.
                    robjInpSecRaiseBz.pLF_DataEdge = (Enums.MaterialEdge)(byte)(objXmlInfo.ReadElementContentAsInt());
                }
                else if (objXmlInfo.IsStartElement("pRG_DataType"))
                {
                    // The pRG_ elements mirror the pLF_ ones: a short-narrowed DataType, a
                    // full-int ID and a byte-narrowed MaterialEdge.
                    robjInpSecRaiseBz.pRG_DataType = (Enums.DataType)(short)(objXmlInfo.ReadElementContentAsInt());
                }
                else if (objXmlInfo.IsStartElement("pRG_DataID"))
                {
                    robjInpSecRaiseBz.pRG_DataID = objXmlInfo.ReadElementContentAsInt();
                }
                else if (objXmlInfo.IsStartElement("pRG_DataEdge"))
                {
                    robjInpSecRaiseBz.pRG_DataEdge = (Enums.MaterialEdge)(byte)(objXmlInfo.ReadElementContentAsInt());
                } else
                    objXmlInfo.Skip();

            }
            // After the subtree reader reaches EOF, this Read moves the caller's reader off
            // InpData's last node, so the caller's loop goes on with the next sibling.
            robjXml.Read();
        }

        /// <summary>
        /// Reads SecDeckSubPL elements into mcolSecDeckSubPL. Only Code, MstID and ConMain are
        /// matched by name; every other child, an Info element included, goes to
        /// msubRead_JointBase. Error handling and cleanup are the same as in msubRead_SecMaterial.
        /// </summary>
        private void msubRead_SecDeckSubPL(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecDeckSubPL"))
                    {
                        Types.SecDeckSubPL udtSecDeckSubPL = new Types.SecDeckSubPL();
                        // Same subtree walk as in msubRead_SecMaterial: two Reads reach the first
                        // child, and reading the subtree to its end also moves objXml past the
                        // element.
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Code"))
                            {
                                udtSecDeckSubPL.Code = objXmlInfo.ReadElementContentAsLong();
                            }
                            else if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecDeckSubPL.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConMain"))
                            {
                                // Here ConMain is read with msubRead_DataInfo, not with the
                                // SecMaterial-specific ConData helper.
                                msubRead_DataInfo(ref objXmlInfo, ref udtSecDeckSubPL.ConMain);
                            }
                            else
                            {
                                {
                                    // The record is held in a Types.JointBase local so that it can
                                    // be passed by ref. There is no Skip fallback in this loop, so
                                    // it moves forward only if msubRead_JointBase consumes every
                                    // node it is handed.
                                    Types.JointBase udtJointBase = udtSecDeckSubPL;
                                    msubRead_JointBase(ref objXmlInfo, ref udtJointBase); 
                                }
                            }
                        }
                        // The ID key depends on msubRead_JointBase, since nothing else in this
                        // loop sets it.
                        mcolSecDeckSubPL.Add(udtSecDeckSubPL.ID, udtSecDeckSubPL);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }
        }

        /// <summary>
        /// Reads SecNetArea elements into mcolSecNetArea, with a floor ID and four framing corner
        /// points per record. Unknown children are skipped.
        /// </summary>
        private void msubRead_SecNetArea(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecNetArea"))
                    {
                        Types.SecNetArea udtSecNetArea = new Types.SecNetArea();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                // Info is read through a Types.Info local, for the same ref-typing
                                // reason as in the SecMaterial reader.
                                Types.Info udtInfo = udtSecNetArea;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("FloorID"))
                            {
                                // FloorID is kept as a plain int.
                                udtSecNetArea.FloorID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Framing_Rect0"))
                            {
                                // The four Framing_Rect elements map to indexes 0 to 3. This
                                // relies on new Types.SecNetArea() leaving Framing_Rect with at
                                // least four entries; a null or shorter array throws, and the
                                // catch marks the file as failed.
                                msubRead_Point(ref objXmlInfo, ref udtSecNetArea.Framing_Rect[0]);
                            }
                            else if (objXmlInfo.IsStartElement("Framing_Rect1"))
                            {
                                msubRead_Point(ref objXmlInfo, ref udtSecNetArea.Framing_Rect[1]);
                            }
                            else if (objXmlInfo.IsStartElement("Framing_Rect2"))
                            {
                                msubRead_Point(ref objXmlInfo, ref udtSecNetArea.Framing_Rect[2]);
                            }
                            else if (objXmlInfo.IsStartElement("Framing_Rect3"))
                            {
                                msubRead_Point(ref objXmlInfo, ref udtSecNetArea.Framing_Rect[3]);
                            } else
                                objXmlInfo.Skip();
                        }
                        // The record is added after its closing tag is reached, keyed by the ID
                        // that msubRead_Info filled in.
                        mcolSecNetArea.Add(udtSecNetArea.ID, udtSecNetArea);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                // As in the other readers, any failure sets the shared flag and keeps the
                // SecNetArea records added before it.
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }

        /// <summary>
        /// Reads SecTempPiece elements into mcolSecTempPiece: info, kind, master and code values,
        /// attributes, coordinates, side info and an optional component.
        /// </summary>
        private void msubRead_SecTempPiece(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecTempPiece"))
                    {
                        Types.SecTempPiece udtSecTempPiece = new Types.SecTempPiece();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtSecTempPiece;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }

                            else if (objXmlInfo.IsStartElement("Kind"))
                            {
                                 // Kind uses the byte-then-enum narrowing, so 256 would read as 0.
                                 udtSecTempPiece.Kind = (Enums.SecTempPieceKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecTempPiece.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Code"))
                            {
                                udtSecTempPiece.Code = objXmlInfo.ReadElementContentAsLong();
                            }
                            else if (objXmlInfo.IsStartElement("Attribute"))
                            {
                                msubRead_AttributeInfo(ref objXmlInfo, ref udtSecTempPiece.Attribute);
                            }
                            else if (objXmlInfo.IsStartElement("Coord"))
                            {
                                // Coord uses msubRead_SecPieceCoord, the same helper SecPartsEx
                                // uses, so both kinds share one coordinate layout.
                                msubRead_SecPieceCoord(ref objXmlInfo, ref udtSecTempPiece.Coord);
                            }
                            else if (objXmlInfo.IsStartElement("WeldCoordFaceNo"))
                            {
                                // WeldCoordFaceNo is truncated to a byte without overflow
                                // checking, so 256 is stored as 0.
                                udtSecTempPiece.WeldCoordFaceNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("SideInfo"))
                            {
                                // SideInfo is filled in place by msubRead_Figure2D_SideInfo
                                // through a ref to the record's field.
                                msubRead_Figure2D_SideInfo(ref objXmlInfo, ref udtSecTempPiece.SideInfo);
                            }
                            else if (objXmlInfo.IsStartElement("Component"))
                            {
                                // A new Component is created before reading, so a second Component
                                // element replaces the first instead of merging into it.
                                udtSecTempPiece.Component = new Types.Component();
                                msubRead_Component(ref objXmlInfo, ref udtSecTempPiece.Component);
                            }
                            else
                                objXmlInfo.Skip();


                        }
                        // Added to mcolSecTempPiece once its subtree is exhausted.
                        mcolSecTempPiece.Add(udtSecTempPiece.ID, udtSecTempPiece);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }


        /// <summary>
        /// Reads SecStud elements into mcolSecStud. Each stud records where it connects, by ID,
        /// edge, part and face number, and its direction, points, deleted points and weld place.
        /// </summary>
        private void msubRead_SecStud(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecStud"))
                    {
                        Types.SecStud udtSecStud = new Types.SecStud();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtSecStud;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("Attribute"))
                            {
                                msubRead_AttributeInfo(ref objXmlInfo, ref udtSecStud.Attribute);
                            }
                            else if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecStud.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConID"))
                            {
                                // ConID, ConEdge, ConPartsNo and ConFaceNo are read as separate
                                // elements; nothing here checks that they agree with each other.
                                udtSecStud.ConID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConEdge"))
                            {
                                udtSecStud.ConEdge = (Enums.MaterialEdge)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("ConPartsNo"))
                            {
                                // ConPartsNo and ConFaceNo are narrowed to byte, so values above
                                // 255 wrap.
                                udtSecStud.ConPartsNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("ConFaceNo"))
                            {
                                udtSecStud.ConFaceNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Vector"))
                            {
                                // Vector is read with the generic 3D point helper.
                                msubRead_3DPoint(ref objXmlInfo, ref udtSecStud.Vector);
                            }
                            else if (objXmlInfo.IsStartElement("Point"))
                            {
                                // Point and Delete use the same bolt point helpers as
                                // msubRead_Bolt, so stud and bolt layouts are read identically.
                                msubRead_BoltPoint(ref objXmlInfo, ref udtSecStud.Point);
                            }
                            else if (objXmlInfo.IsStartElement("Delete"))
                            {
                                msubRead_BoltPointMatrix(ref objXmlInfo, ref udtSecStud.Delete);
                            }
                            else if (objXmlInfo.IsStartElement("WeldPlace"))
                            {
                                // WeldPlace takes its enum from SteelFrame.WeldCommon, with the
                                // usual byte narrowing.
                                udtSecStud.WeldPlace = (SteelFrame.WeldCommon.WeldEnums.Place)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else
                                objXmlInfo.Skip();
                        }
                        // Added under the ID read through msubRead_Info.
                        mcolSecStud.Add(udtSecStud.ID, udtSecStud);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }
        }

        /// <summary>
        /// Reads SecPartsEx elements into mcolSecPartsEx. The fields parallel SecTempPiece, plus a
        /// connection ID, a figure-reverse setting and pattern info.
        /// </summary>
        private void msubRead_SecPartsEx(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecPartsEx"))
                    {
                        Types.SecPartsEx udtSecPartsEx = new Types.SecPartsEx();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtSecPartsEx;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("Kind"))
                            {
                                // SecPartsExKind is narrowed through byte like the other kinds.
                                udtSecPartsEx.Kind = (Enums.SecPartsExKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecPartsEx.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Code"))
                            {
                                udtSecPartsEx.Code = objXmlInfo.ReadElementContentAsLong();
                            }
                            else if (objXmlInfo.IsStartElement("Attribute"))
                            {
                                msubRead_AttributeInfo(ref objXmlInfo, ref udtSecPartsEx.Attribute);
                            }
                            else if (objXmlInfo.IsStartElement("ConID"))
                            {
                                // ConID is kept as a plain int.
                                udtSecPartsEx.ConID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Coord"))
                            {
                                // Coord is read with the same msubRead_SecPieceCoord helper as
                                // SecTempPiece.
                                msubRead_SecPieceCoord(ref objXmlInfo, ref udtSecPartsEx.Coord);
                            }
                            else if (objXmlInfo.IsStartElement("FigureReverse"))
                            {
                                // FigureReverse is an enum held in a byte-sized value;
                                // out-of-range numbers wrap before the cast.
                                udtSecPartsEx.FigureReverse = (Enums.SecPartsExFigureReverse)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("PatInfo"))
                            {
                                // PatInfo has its own helper and is filled in place through the
                                // ref field.
                                msubRead_SecPartsEx_PatInfo(ref objXmlInfo, ref udtSecPartsEx.PatInfo);
                            }
                            else
                                objXmlInfo.Skip();
                        }
                        // Added under the ID that msubRead_Info provided.
                        mcolSecPartsEx.Add(udtSecPartsEx.ID, udtSecPartsEx);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }
        /// <summary>
        /// Reads SecSRCBand elements into mcolSecSRCBand. MstID, ConMainID and ConFace are matched
        /// by name, and every other child goes to msubRead_JointBase.
        /// </summary>
        private void msubRead_SecSRCBand(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecSRCBand"))
                    {
                        Types.SecSRCBand udtSecSRCBand = new Types.SecSRCBand();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("MstID"))
                            {
                                udtSecSRCBand.MstID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConMainID"))
                            {
                                // ConMainID is an int reference read directly, where other kinds
                                // use a DataInfo structure for their connection.
                                udtSecSRCBand.ConMainID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConFace"))
                            {
                                // ConFace is filled in place through a ref to the record's field.
                                msubRead_SecSRCBand_ConnectFace(ref objXmlInfo, ref udtSecSRCBand.ConFace);
                            }
                            else
                            {
                                // As in the SecDeckSubPL reader, this fallback replaces Skip, so
                                // msubRead_JointBase must consume each unmatched node or the loop
                                // would not move forward.
                                Types.JointBase udtJointBase = udtSecSRCBand ;
                                msubRead_JointBase(ref objXmlInfo, ref udtJointBase);
                            }
                        }
                        // The ID key comes from whatever msubRead_JointBase read.
                        mcolSecSRCBand.Add(udtSecSRCBand.ID, udtSecSRCBand);
                    }
                    else objXml.Read();
                }

            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }
        }

        /// <summary>
        /// Reads SecWeatherboard elements into mcolSecWeatherboard. Type, cut settings, ConData and
        /// PlateNo are matched by name; everything else is passed to msubRead_JointBase.
        /// </summary>
        private void msubRead_SecWeatherboard(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecWeatherboard"))
                    {
                        Types.SecWeatherboard udtSecWeatherboard = new Types.SecWeatherboard();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Type"))
                            {
                                // Type, Cut and Cut_Direct all use byte narrowing before their
                                // enum casts.
                                udtSecWeatherboard.Type = (Enums.SecWeatherboardType)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Cut"))
                            {
                                udtSecWeatherboard.Cut = (Enums.SecWeatherboard_Cut)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Cut_Direct"))
                            {
                                udtSecWeatherboard.Cut_Direct = (Enums.SecWeatherboard_CutDirect)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("ConData"))
                            {
                                // ConData is read with msubRead_DataInfo into the record's field.
                                msubRead_DataInfo(ref objXmlInfo, ref udtSecWeatherboard.ConData);
                            }
                            else if (objXmlInfo.IsStartElement("PlateNo"))
                            {
                                // PlateNo is stored as a byte, so 256 would become 0.
                                udtSecWeatherboard.PlateNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else
                            {
                                // The JointBase fallback takes every other child, with the same
                                // requirement to consume each node.
                                Types.JointBase udtJointBase = udtSecWeatherboard;
                                msubRead_JointBase(ref objXmlInfo, ref udtJointBase);
                            }
                        }
                        // Keyed by the ID that came through the JointBase fallback.
                        mcolSecWeatherboard.Add(udtSecWeatherboard.ID, udtSecWeatherboard);
                    }
                    else objXml.Read();
                }

            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }
        }


        /// <summary>
        /// Reads SecHole elements into mcolSecHole: kind, code, rebar diameter, direction, hole
        /// points, a base position with row and column vectors, and optional master info.
        /// </summary>
        private void msubRead_SecHole(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecHole"))
                    {
                        Types.SecHole udtSecHole = new Types.SecHole();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtSecHole;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }

                            else if (objXmlInfo.IsStartElement("Kind"))
                            {
                                // SecHoleKind uses byte narrowing.
                                udtSecHole.Kind = (Enums.SecHoleKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Code"))
                            {
                                udtSecHole.Code = objXmlInfo.ReadElementContentAsLong();
                            }
                            else if (objXmlInfo.IsStartElement("RebarDia"))
                            {
                                // RebarDia is parsed as an XML Schema double, so a decimal comma
                                // throws.
                                udtSecHole.RebarDia = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("Vector"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtSecHole.Vector);
                            }
                            else if (objXmlInfo.IsStartElement("Point"))
                            {
                                // Hole points use the same helper as bolt points.
                                msubRead_BoltPoint(ref objXmlInfo, ref udtSecHole.Point);
                            }
                            else if (objXmlInfo.IsStartElement("BasePos"))
                            {
                                // BasePos, VectorRow and VectorCol are read as independent 3D
                                // points; nothing here checks them against each other or against
                                // Point.
                                msubRead_3DPoint(ref objXmlInfo, ref udtSecHole.BasePos);
                            }
                            else if (objXmlInfo.IsStartElement("VectorRow"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtSecHole.VectorRow);
                            }
                            else if (objXmlInfo.IsStartElement("VectorCol"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtSecHole.VectorCol);
                            }
                            else if (objXmlInfo.IsStartElement("BzMstInfo"))
                            {
                                // A new BzMstInfo is created for each such element, so a repeated
                                // element replaces the earlier one.
                                udtSecHole.BzMstInfo = new Types.BzMstInfo();
                                msubWrite_BzMstInfo(ref objXmlInfo, ref udtSecHole.BzMstInfo);
                            }

                            else
                                objXmlInfo.Skip();


                        }
                        // Added under the ID that msubRead_Info filled in.
                        mcolSecHole.Add(udtSecHole.ID, udtSecHole);

                    }
                    else objXml.Read();

                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }



        }

        /// <summary>
        /// Reads SecHoleConnect elements into mcolSecHoleConnect. It has the same shape as
        /// msubRead_BoltConnect, with SecHoleID in place of BoltID and a MaterialHole_SlotInfo for
        /// the slot data.
        /// </summary>
        private void msubRead_SecHoleConnect(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("SecHoleConnect"))
                    {
                        Types.SecHoleConnect udtSecHoleConnect = new Types.SecHoleConnect();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtSecHoleConnect;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }

                            else if (objXmlInfo.IsStartElement("SecHoleID"))
                            {
                                // SecHoleID is an int reference to a hole record; nothing here
                                // checks that it exists.
                                udtSecHoleConnect.SecHoleID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConData"))
                            {
                                msubRead_DataInfo(ref objXmlInfo, ref udtSecHoleConnect.ConData);
                            }
                            else if (objXmlInfo.IsStartElement("ConKind"))
                            {
                                // ConKind uses the same BoltConKind enum as BoltConnect.
                                udtSecHoleConnect.ConKind = (Enums.BoltConKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("PartsNo"))
                            {
                                // PartsNo and FaceNo are byte-narrowed, so 256 wraps to 0.
                                udtSecHoleConnect.PartsNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("FaceNo"))
                            {
                                udtSecHoleConnect.FaceNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("DrillDia"))
                            {
                                // DrillDia is parsed as an XML Schema double.
                                udtSecHoleConnect.DrillDia = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("SlotInfo"))
                            {
                                // A fresh MaterialHole_SlotInfo is created and then filled, so
                                // each SlotInfo element starts from that type's defaults.
                                udtSecHoleConnect.SlotInfo = new Types.MaterialHole_SlotInfo();
                                msubRead_MaterialHole_SlotInfo(ref objXmlInfo, ref udtSecHoleConnect.SlotInfo);
                            }
                            else
                                objXmlInfo.Skip();


                        }
                        // Added under the ID read through msubRead_Info.
                        mcolSecHoleConnect.Add(udtSecHoleConnect.ID, udtSecHoleConnect);

                    }
                    else objXml.Read();

                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }


        /// <summary>
        /// Reads Bolt elements into mcolBolt, and gives each bolt a Type even when the file does
        /// not state one.
        /// </summary>
        private void msubRead_Bolt(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("Bolt"))
                    {
                        Types.Bolt udtBolt = new Types.Bolt();
                        // Unknown is set in advance as a marker, so the check after the loop can
                        // tell whether a Type element was read.
                        udtBolt.Type = Enums.BoltType.Unknown;
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtBolt;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("BaseData"))
                            {
                                msubRead_DataInfo(ref objXmlInfo, ref udtBolt.BaseData);
                            }
                            else if (objXmlInfo.IsStartElement("Attribute"))
                            {
                                msubRead_AttributeInfo(ref objXmlInfo, ref udtBolt.Attribute);
                            }
                            else if (objXmlInfo.IsStartElement("Type"))
                            {
                                // An explicit Type element replaces the marker, after the usual
                                // byte narrowing.
                                udtBolt.Type = (Enums.BoltType)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("Kind"))
                            {
                                // Kind and Std are stored as plain ints, not enums.
                                udtBolt.Kind = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Std"))
                            {
                                udtBolt.Std = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("Dia"))
                            {
                                // Dia and Length are doubles in XML Schema format.
                                udtBolt.Dia = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("Length"))
                            {
                                udtBolt.Length = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("Vector"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtBolt.Vector);
                            }
                            else if (objXmlInfo.IsStartElement("Point"))
                            {
                                // Point and Delete are read with the bolt point helpers that
                                // SecStud also uses.
                                msubRead_BoltPoint(ref objXmlInfo, ref udtBolt.Point);
                            }
                            else if (objXmlInfo.IsStartElement("Delete"))
                            {
                                msubRead_BoltPointMatrix(ref objXmlInfo, ref udtBolt.Delete);
                            }
                            else if (objXmlInfo.IsStartElement("BasePos"))
                            {
                                // BasePos, VectorRow and VectorCol are independent points, as in
                                // SecHole.
                                msubRead_3DPoint(ref objXmlInfo, ref udtBolt.BasePos);
                            }
                            else if (objXmlInfo.IsStartElement("VectorRow"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtBolt.VectorRow);
                            }
                            else if (objXmlInfo.IsStartElement("VectorCol"))
                            {
                                msubRead_3DPoint(ref objXmlInfo, ref udtBolt.VectorCol);
                            }
                            else if (objXmlInfo.IsStartElement("EdgeSpan"))
                            {
                                udtBolt.EdgeSpan = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("DimInfo"))
                            {
                                // A new BoltDimInfo is created before reading, so a repeated
                                // DimInfo element replaces the earlier one.
                                udtBolt.DimInfo = new Types.BoltDimInfo();
                                msubRead_BoltDimInfo(ref objXmlInfo, ref udtBolt.DimInfo);
                            }
                            else if (objXmlInfo.IsStartElement("BzMstInfo"))
                            {
                                // As in SecHole, each BzMstInfo element gets a new object before
                                // it is filled.
                                udtBolt.BzMstInfo = new Types.BzMstInfo();
                                msubWrite_BzMstInfo(ref objXmlInfo, ref udtBolt.BzMstInfo);
                            }
                            else if (objXmlInfo.IsStartElement("AnchorFixPL_BzMatID"))
                            {
                                // AnchorFixPL_BzMatID is kept as a plain int.
                                udtBolt.AnchorFixPL_BzMatID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else
                                objXmlInfo.Skip();
                        }
                        // This runs after the loop, so element order does not matter. With no Type
                        // element and BaseData.Type AnchorBase the bolt becomes Anchor; with any
                        // other BaseData it becomes Normal. An explicit Type is kept, unless its
                        // value is Unknown, in which case it is resolved the same way.
                        if (udtBolt.Type == Enums.BoltType.Unknown)
                        {
                            if (udtBolt.BaseData.Type == Enums.DataType.AnchorBase)
                                udtBolt.Type = Enums.BoltType.Anchor;
                            else
                                udtBolt.Type = Enums.BoltType.Normal;
                        }
                        // Added under the ID that msubRead_Info filled in.
                        mcolBolt.Add(udtBolt.ID, udtBolt);
                    }
                    else objXml.Read();

                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }


        }

        /// <summary>
        /// Reads BoltConnect elements into mcolBoltConnect: the bolt ID, the connected data, the
        /// connection kind, part and face numbers, drill diameter and optional slot info.
        /// </summary>
        private void msubRead_BoltConnect(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("BoltConnect"))
                    {
                        Types.BoltConnect udtBoltConnect = new Types.BoltConnect();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtBoltConnect;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                           else if (objXmlInfo.IsStartElement("BoltID"))
                            {
                                // BoltID is an int reference to a bolt record; nothing here checks
                                // that it exists.
                                udtBoltConnect.BoltID = objXmlInfo.ReadElementContentAsInt();
                            }
                            else if (objXmlInfo.IsStartElement("ConData"))
                            {
                                msubRead_DataInfo(ref objXmlInfo, ref udtBoltConnect.ConData);
                            }
                            else if (objXmlInfo.IsStartElement("ConKind"))
                            {
                                // ConKind is narrowed through byte into BoltConKind.
                                udtBoltConnect.ConKind = (Enums.BoltConKind)(byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("PartsNo"))
                            {
                                // PartsNo and FaceNo are truncated to byte like the other small
                                // counters.
                                udtBoltConnect.PartsNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("FaceNo"))
                            {
                                udtBoltConnect.FaceNo = (byte)(objXmlInfo.ReadElementContentAsInt());
                            }
                            else if (objXmlInfo.IsStartElement("DrillDia"))
                            {
                                // DrillDia is parsed as an XML Schema double, so a decimal comma
                                // throws.
                                udtBoltConnect.DrillDia = objXmlInfo.ReadElementContentAsDouble();
                            }
                            else if (objXmlInfo.IsStartElement("SlotInfo"))
                            {
                                // BoltConnect uses its own BoltConnect_SlotInfo type, created new
                                // before each read.
                                udtBoltConnect.SlotInfo = new Types.BoltConnect_SlotInfo();
                                msubRead_BoltConnect_SlotInfo(ref objXmlInfo, ref udtBoltConnect.SlotInfo);
                            }
                            else
                                objXmlInfo.Skip();


                        }
                        // Added under the ID read through msubRead_Info.
                        mcolBoltConnect.Add(udtBoltConnect.ID, udtBoltConnect);

                    }
                    else objXml.Read();

                }
            }
            catch
            {
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }


        /// <summary>
        /// Reads JointName elements into mcolJointName; each record holds only its Info data and a
        /// Name string.
        /// </summary>
        private void msubRead_JointName(Object vobjPath)
        {
            XmlReader objXml = null;
            try
            {
                objXml = XmlReader.Create(vobjPath.ToString());

                objXml.ReadStartElement("Root");
                while (!objXml.EOF)
                {
                    if (objXml.IsStartElement("JointName"))
                    {
                        Types.JointName udtJointName = new Types.JointName();
                        XmlReader objXmlInfo = objXml.ReadSubtree();
                        objXmlInfo.Read();
                        objXmlInfo.Read();
                        while (!objXmlInfo.EOF)
                        {
                            if (objXmlInfo.IsStartElement("Info"))
                            {
                                Types.Info udtInfo = udtJointName;
                                msubRead_Info(ref objXmlInfo, ref udtInfo);
                            }
                            else if (objXmlInfo.IsStartElement("Name"))
                            {
                                // An empty Name element gives an empty string; a Name element that
                                // contains child elements throws and ends the file.
                                udtJointName.Name = objXmlInfo.ReadElementContentAsString();
                            }
                            else
                                objXmlInfo.Skip();
                        }
                        // Added under the ID read through msubRead_Info.
                        mcolJointName.Add(udtJointName.ID, udtJointName);
                    }
                    else objXml.Read();
                }
            }
            catch
            {
                // Same flag-and-stop behaviour as the other readers: names added before the
                // failure stay in mcolJointName.
                mblnFileReadErr = true;
            }
            finally
            {
                if (objXml != null) objXml.Close();
            }

        }

    }
}
