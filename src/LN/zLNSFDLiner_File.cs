/*
 * Loads model objects from XML files into keyed collections held by the class. Each reader opens
 * one file, requires a Root element, and scans its nodes for elements of one name, such as
 * Material, Core or JointT. Each matching element gets a fresh object, and a subtree reader walks
 * its children through an if/else chain on element names. Simple values are parsed in place, and
 * nested structures go to msubRead_ helpers that take the reader and a target field by ref. The
 * finished object is stored in the matching mcol collection under its ID. Any exception stops that
 * file, sets the shared mblnFileReadErr flag, which these readers set but never clear, and keeps
 * the objects already stored.
 */
using System;
using System.IO;

namespace LN
{
    public partial class zLNSFDLiner
    {
        //===============================================         
        // Material
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_Material(object vobjPath)
        {
            // Declared before the try so the finally block can reach it. It stays null when
            // vobjPath is null or XmlReader.Create throws, and the finally then has nothing to
            // close.
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                // XmlReader.Create treats the text as a file path or URI. The following
                // ReadStartElement demands that the first content element be Root. A missing file,
                // text that is not XML, or a different root element throws, and the catch below
                // turns that into mblnFileReadErr. On success the reader stands on Root's first
                // child node.
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("Material"))
                    {
                        // Nodes that are not a Material start tag are passed one node at a time:
                        // whitespace, other elements and Root's closing tag. Read steps into an
                        // unmatched element rather than over it, so a Material nested inside some
                        // other element under Root is still found. EOF turns true after the last
                        // node and ends the scan.
                        objXmlReader.Read();
                    }
                    else
                    {
                        // A new object for each Material element. Only children present in the
                        // file overwrite its fields, and when a child appears twice the later
                        // value wins.
                        Types.Material objCode = new Types.Material();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        // A subtree reader starts before its first node. This first Read lands on
                        // the Material start tag itself, and the second moves to its first child.
                        // For an empty <Material/> the second Read already reaches EOF, so the
                        // loop is skipped and an object with only its initial values is stored.
                        objReader.Read();
                        objReader.Read();

                        // Each pass must move the reader forward. Every matched branch consumes
                        // its element, and the final else skips anything else, including the
                        // closing Material tag, which brings the subtree to EOF. After the loop
                        // the object is added to mcolMaterial under objCode.ID, and the outer
                        // reader resumes from the end of this element.
                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Info"))
                            {
                                // A ref argument must have exactly the parameter's type, so
                                // objCode is handed to msubRead_Info through a local declared as
                                // Types.Info rather than passed directly.
                                Types.Info objBase = objCode;
                                this.msubRead_Info(ref objReader, ref objBase);
                            }
                            else if (objReader.IsStartElement("Flag"))
                            {
                                // The int-to-enum cast does not check the enum's members, so a
                                // stored 99 becomes (Enums.MaterialFlag)99 without error. Empty or
                                // non-numeric content throws instead, and the catch then abandons
                                // the whole file.
                                objCode.Flag = (Enums.MaterialFlag)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("InpType"))
                            {
                                // InpType decides which class the InpData element is read into
                                // further down. It only has that effect if it appears before
                                // InpData in the file.
                                objCode.InpType = (Enums.InpType)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Kind"))
                            {
                                objCode.Kind = (Enums.MaterialKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Name"))
                            {
                                // Returns the element's text and moves past its end tag. An empty
                                // <Name/> yields an empty string, not null; Comment and MatName
                                // below behave the same.
                                objCode.Name = objReader.ReadElementContentAsString();

                            }
                            else if (objReader.IsStartElement("Comment"))
                            {
                                objCode.Comment = objReader.ReadElementContentAsString();

                            }
                            else if (objReader.IsStartElement("Code"))
                            {
                                // Read as a 64-bit long, so a code above int.MaxValue (2147483647)
                                // is kept intact. Code_ColumnUp below uses the same width.
                                objCode.Code = objReader.ReadElementContentAsLong();

                            }
                            else if (objReader.IsStartElement("Code_ColumnUp"))
                            {
                                objCode.Code_ColumnUp = objReader.ReadElementContentAsLong();

                            }
                            else if (objReader.IsStartElement("InpFace"))
                            {
                                objCode.InpFace = (Enums.InpFace)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("InpFaceID"))
                            {
                                objCode.InpFaceID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Floor"))
                            {
                                // Floor is passed by ref as a field of objCode, so
                                // msubRead_DataRange writes straight into this object's Floor.
                                // Attribute, LF, RG, Parts and Edit_RCFrame below are filled the
                                // same way.
                                this.msubRead_DataRange(ref objReader, ref objCode.Floor);

                            }
                            else if (objReader.IsStartElement("Attribute"))
                            {
                                msubRead_AttributeInfo(ref objReader, ref objCode.Attribute);

                            }
                            else if (objReader.IsStartElement("ColorInfoID"))
                            {
                                // ColorInfoID and SlopeID are stored as plain numbers. Nothing
                                // here checks that they match any loaded object.
                                objCode.ColorInfoID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("SlopeID"))
                            {
                                objCode.SlopeID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstKind"))
                            {
                                // MstKind is cast to an enum from the SteelMaster namespace, with
                                // the same unchecked int cast as the other enums.
                                objCode.MstKind = (SteelMaster.Enums.MstKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstID"))
                            {
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MatName"))
                            {
                                objCode.MatName = objReader.ReadElementContentAsString();

                            }
                            else if (objReader.IsStartElement("Length"))
                            {
                                // Doubles are parsed by XML Schema rules, independent of the
                                // machine's culture. 1500.5 is read as expected, while 1500,5
                                // throws and ends the file read.
                                objCode.Length = objReader.ReadElementContentAsDouble();

                            }
                            else if (objReader.IsStartElement("Length_Hance"))
                            {
                                objCode.Length_Hance = objReader.ReadElementContentAsDouble();

                            }
                            else if (objReader.IsStartElement("Pair"))
                            {
                                objCode.Pair = (SteelFrame.BarModel.BarEnums.Pair)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("LF"))
                            {
                                // LF and RG share one helper and differ only in the field they
                                // fill.
                                this.msubRead_MaterialConnect(ref objReader, ref objCode.LF);

                            }
                            else if (objReader.IsStartElement("RG"))
                            {
                                this.msubRead_MaterialConnect(ref objReader, ref objCode.RG);

                            }
                            else if (objReader.IsStartElement("MD_CoreID"))
                            {
                                objCode.MD_CoreID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Set"))
                            {
                                objCode.Set = (Enums.MaterialSet)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("BasisFLG"))
                            {
                                objCode.BasisFLG = (Enums.MaterialBasisFLG)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("BasisWEB"))
                            {
                                objCode.BasisWEB = (Enums.MaterialBasisWEB)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("VH"))
                            {
                                objCode.VH = (Enums.MaterialGirderVH)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("LineKind"))
                            {
                                // The stored number is taken as a MemberEnums.MaterialCoordKind
                                // and translated by the switch into Enums.MaterialCoordKind, the
                                // type LineKind holds. The two enums are never cast directly into
                                // one another.
                                MemberEnums.MaterialCoordKind enmOldKind = (MemberEnums.MaterialCoordKind)objReader.ReadElementContentAsInt();

                                switch (enmOldKind)
                                {
                                    case MemberEnums.MaterialCoordKind.Straight:
                                        objCode.LineKind = Enums.MaterialCoordKind.Straight;
                                        break;
                                    case MemberEnums.MaterialCoordKind.Arch:
                                        objCode.LineKind = Enums.MaterialCoordKind.Arch;
                                        break;

                                    // xStraight_Ver132 is folded into Straight too, so such a file
                                    // reads its BaseLine and Coord as straight geometry. A number
                                    // matching none of the three cases leaves LineKind at its
                                    // previous value.
                                    case MemberEnums.MaterialCoordKind.xStraight_Ver132:
                                        objCode.LineKind = Enums.MaterialCoordKind.Straight;
                                        break;
                                }
                            }
                            else if (objReader.IsStartElement("BaseLine"))
                            {
                                // BaseLine's concrete type follows LineKind as read so far:
                                // Straight gives a zDL_3DLine and Arch an Arc3D. A LineKind
                                // element placed after BaseLine in the file cannot change this
                                // choice.
                                Enums.MaterialCoordKind IsKind = objCode.LineKind;

                                switch (IsKind)
                                {
                                    case Enums.MaterialCoordKind.Straight:
                                        // The line object is created first, filled by
                                        // msubRead_3DLine through ref, then stored. BaseLine
                                        // therefore holds either a zDL_3DLine or an Arc3D, and
                                        // code that reads it must tell them apart by LineKind or
                                        // by runtime type.
                                        Geometry.zDL_3DLine objLine = new Geometry.zDL_3DLine();
                                        this.msubRead_3DLine(ref objReader, ref objLine);
                                        objCode.BaseLine = objLine;

                                        break;

                                    case Enums.MaterialCoordKind.Arch:
                                        Geometry.Arc3D objArc = new Geometry.Arc3D();
                                        this.msubRead_3DArc(ref objReader, ref objArc);
                                        objCode.BaseLine = objArc;

                                        break;
                                }

                            }
                            else if (objReader.IsStartElement("Coord"))
                            {

                                // Coord follows the same rule as BaseLine: MaterialCoord for
                                // Straight and MaterialCoordArch for Arch, chosen by the LineKind
                                // read before this element.
                                switch (objCode.LineKind)
                                {
                                    case Enums.MaterialCoordKind.Straight:
                                        Types.MaterialCoord objCoord = new Types.MaterialCoord();
                                        this.msubRead_MaterialCoord(ref objReader, ref objCoord);
                                        objCode.Coord = objCoord;

                                        break;

                                    case Enums.MaterialCoordKind.Arch:
                                        Types.MaterialCoordArch objCoordArch = new Types.MaterialCoordArch();
                                        this.msubRead_MaterialCoordArch(ref objReader, ref objCoordArch);
                                        objCode.Coord = objCoordArch;

                                        break;
                                }
                            }
                            else if (objReader.IsStartElement("Parts"))
                            {
                                this.msubRead_MaterialParts(ref objReader, ref objCode.Parts);

                            }
                            else if (objReader.IsStartElement("ThroughCoreID"))
                            {
                                objCode.ThroughCoreID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("PairFillerID"))
                            {
                                string strPairFillerID = objReader.ReadElementContentAsString();
                                // The element holds the IDs as one string. mmtdGet_StringToList
                                // turns it into the list that replaces PairFillerID, and
                                // RipSupportID below is read the same way.
                                objCode.PairFillerID = this.mmtdGet_StringToList(strPairFillerID);

                            }
                            else if (objReader.IsStartElement("RipSupportID"))
                            {
                                string strRipSupportID = objReader.ReadElementContentAsString();
                                objCode.RipSupportID = this.mmtdGet_StringToList(strRipSupportID);

                            }
                            else if (objReader.IsStartElement("InpData"))
                            {
                                // InpData's class is chosen from the InpType read earlier. Column
                                // and Post share MaterialInpColumn, Girder and Beam share
                                // MaterialInpGirder, and each other listed kind has its own class
                                // and helper. For example, an earlier InpType of Brace makes this
                                // element a MaterialInpBrace.
                                switch (objCode.InpType)
                                {
                                    case Enums.InpType.Column:
                                    case Enums.InpType.Post:
                                        Types.MaterialInpColumn objInpCol = new Types.MaterialInpColumn();
                                        this.msubRead_MaterialInpColumn(ref objReader, ref objInpCol);
                                        objCode.InpData = objInpCol;

                                        break;

                                    case Enums.InpType.Girder:
                                    case Enums.InpType.Beam:
                                        Types.MaterialInpGirder objInpGir = new Types.MaterialInpGirder();
                                        this.msubRead_MaterialInpGirder(ref objReader, ref objInpGir);
                                        objCode.InpData = objInpGir;

                                        break;

                                    case Enums.InpType.Brace:
                                        Types.MaterialInpBrace objInpBeace = new Types.MaterialInpBrace();
                                        this.msubRead_MaterialInpBrace(ref objReader, ref objInpBeace);
                                        objCode.InpData = objInpBeace;

                                        break;

                                    case Enums.InpType.Strut:
                                        Types.MaterialInpStrut objInpStrut = new Types.MaterialInpStrut();
                                        this.msubRead_MaterialInpStrut(ref objReader, ref objInpStrut);
                                        objCode.InpData = objInpStrut;

                                        break;

                                    case Enums.InpType.RoofPurlin:
                                        Types.MaterialInpRoofPurlin objInpRoofPurlin = new Types.MaterialInpRoofPurlin();
                                        this.msubRead_MaterialInpRoofPurlin(ref objReader, ref objInpRoofPurlin);
                                        objCode.InpData = objInpRoofPurlin;

                                        break;

                                    case Enums.InpType.WallMaterial:
                                        Types.MaterialInpWallMaterial objInpWallMaterial = new Types.MaterialInpWallMaterial();
                                        this.msubRead_MaterialInpWallMaterial(ref objReader, ref objInpWallMaterial);
                                        objCode.InpData = objInpWallMaterial;

                                        break;

                                    case Enums.InpType.Elvodor_FLGBrace:
                                        Types.MaterialInpElvodor_FLGBrace objInpElvodor_FLGBrace = new Types.MaterialInpElvodor_FLGBrace();
                                        this.msubRead_MaterialInpElvodor_FLGBrace(ref objReader, ref objInpElvodor_FLGBrace);
                                        objCode.InpData = objInpElvodor_FLGBrace;

                                        break;

                                    case Enums.InpType.Elvodor_BeamRoof:
                                        Types.MaterialInpElvodor_BeamRoof objInpElvodor_BeamRoof = new Types.MaterialInpElvodor_BeamRoof();
                                        this.msubRead_MaterialInpElvodor_BeamRoof(ref objReader, ref objInpElvodor_BeamRoof);
                                        objCode.InpData = objInpElvodor_BeamRoof;

                                        break;

                                    default:
                                        // Any InpType not listed above discards the whole InpData
                                        // element with its children, and InpData keeps its prior
                                        // value.
                                        objReader.Skip();
                                        break;
                                }
                            }
                            else if (objReader.IsStartElement("Edit_RCFrame"))
                            {
                                this.msubRead_MaterialEdit_RCFrame(ref objReader, ref objCode.Edit_RCFrame);

                            }
                            else
                            {
                                // An unrecognised child is skipped together with all of its
                                // content. On the closing Material tag, Skip acts like Read and
                                // moves to the subtree's end, which ends the loop.
                                objReader.Skip();

                            }

                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolMaterial.Add(objCode.ID, objCode);

                    }
                }
            }
            catch
            {
                // Any exception from opening, parsing, number conversion or a helper lands here.
                // Reading stops for the rest of the file, mblnFileReadErr is set, and Materials
                // already added stay in mcolMaterial. If Add rejects an ID already present, the
                // read ends the same way.
                this.mblnFileReadErr = true;

            }
            finally
            {
                // Runs on success and failure alike and releases the file. When Create failed, the
                // reader is still null and nothing is closed.
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // MaterialEdge
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_MaterialEdge(object vobjPath)
        {
            // Uses the same open, scan and subtree steps as the Material reader. It differs in the
            // element name, the fields matched and the fallback for unmatched children.
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("MaterialEdge"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        Types.MaterialEdge objCode = new Types.MaterialEdge();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            // Kind comes through the same unchecked int-to-enum cast as in
                            // Material.
                            if (objReader.IsStartElement("Kind"))
                            {
                                objCode.Kind = (Enums.MaterialEdgeKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstID"))
                            {
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Coord"))
                            {
                                // Coord is always read into a Types.MaterialCoord field in place.
                                // No line kind selects an arch variant here, unlike in Material.
                                this.msubRead_MaterialCoord(ref objReader, ref objCode.Coord);

                            }
                            else if (objReader.IsStartElement("ConMain"))
                            {
                                // ConMain is filled by msubRead_JointConnect, the helper
                                // AnchorBase and JointT also use for ConSub and JointI uses for
                                // ConLF and ConRG.
                                this.msubRead_JointConnect(ref objReader, ref objCode.ConMain);

                            }
                            else
                            {
                                // Every other node, the closing MaterialEdge tag included, goes to
                                // msubRead_JointBase through a Types.JointBase local, because a
                                // ref argument must match the parameter type exactly. The loop
                                // ends only if that helper moves the reader forward on each call,
                                // including on the closing tag.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolMaterialEdge.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // As for Material: the read stops, the flag is set, and edges stored so far remain
                // in mcolMaterialEdge.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // PairFiller
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_PairFiller(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("PairFiller"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        // A PairFiller reads only a kind, a master ID and a main connection ID
                        // itself. Every other child goes to msubRead_JointBase.
                        Types.PairFiller objCode = new Types.PairFiller();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Kind"))
                            {
                                objCode.Kind = (Enums.PairFillerKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstID"))
                            {
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConMainID"))
                            {
                                // ConMainID is a plain int here, whereas MaterialEdge reads a
                                // whole ConMain structure. The connection is kept by ID only, and
                                // no lookup happens while reading.
                                objCode.ConMainID = objReader.ReadElementContentAsInt();

                            }
                            else
                            {
                                // Unmatched nodes, the closing PairFiller tag among them, are
                                // handed to msubRead_JointBase, as in the MaterialEdge reader.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolPairFiller.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. PairFillers stored before the failure stay in
                // mcolPairFiller.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // RipSupport
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_RipSupport(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("RipSupport"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        // A RipSupport has the same shape as a PairFiller, plus the part number on
                        // its main connection.
                        Types.RipSupport objCode = new Types.RipSupport();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("MstID"))
                            {
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConMainID"))
                            {
                                objCode.ConMainID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConMainPartsNo"))
                            {
                                // The value is read as an int and narrowed to byte. In the default
                                // unchecked context a number outside 0 to 255 wraps instead of
                                // failing: 300 becomes 44, and -1 becomes 255.
                                objCode.ConMainPartsNo = (byte)objReader.ReadElementContentAsInt();

                            }
                            else
                            {
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolRipSupport.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. RipSupports stored before the failure stay in
                // mcolRipSupport.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // Core
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_Core(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("Core"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        // A Core holds many child structures. Unmatched children fall back to
                        // msubRead_JointBase like the other joint readers.
                        Types.Core objCode = new Types.Core();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Name"))
                            {
                                objCode.Name = objReader.ReadElementContentAsString();

                            }
                            else if (objReader.IsStartElement("ColUD"))
                            {
                                objCode.ColUD = (Enums.CoreColUD)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Crush"))
                            {
                                // Booleans follow XML Schema rules: true, false, 1 and 0 are
                                // accepted. Other text such as yes throws and ends the file read.
                                objCode.Crush = objReader.ReadElementContentAsBoolean();

                            }
                            else if (objReader.IsStartElement("Build"))
                            {
                                objCode.Build = (Enums.CoreBuild)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ThroughCol"))
                            {
                                objCode.ThroughCol = objReader.ReadElementContentAsBoolean();

                            }
                            else if (objReader.IsStartElement("ColumnDnID"))
                            {
                                // ColumnDnID and ColumnUpID are stored as plain numbers. Nothing
                                // checks that they refer to anything loaded.
                                objCode.ColumnDnID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ColumnUpID"))
                            {
                                objCode.ColumnUpID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConData"))
                            {
                                // ConData, DiaInfo, PanelInfo and ThroughBeamInfo are each filled
                                // in place through a ref to objCode's own field, one helper per
                                // structure.
                                this.msubRead_JointConnect_ConData(ref objReader, ref objCode.ConData);

                            }
                            else if (objReader.IsStartElement("DiaInfo"))
                            {
                                this.msubRead_CoreDiaInfo(ref objReader, ref objCode.DiaInfo);

                            }
                            else if (objReader.IsStartElement("PanelInfo"))
                            {
                                this.msubRead_CorePanelInfo(ref objReader, ref objCode.PanelInfo);

                            }
                            else if (objReader.IsStartElement("ThroughBeamInfo"))
                            {
                                this.msubRead_CoreThroughBeamInfo(ref objReader, ref objCode.ThroughBeamInfo);

                            }
                            else if (objReader.IsStartElement("ElvodorReplaceHK"))
                            {
                                // The ElvodorReplaceHK element fills the zElvodor_ReplaceHK field.
                                this.msubRead_CoreElvodor_ReplaceHK(ref objReader, ref objCode.zElvodor_ReplaceHK);

                            }
                            else if (objReader.IsStartElement("ShapeID"))
                            {
                                // ShapeID, GussetID, RoofDbcID and SecondaryID are plain int
                                // references, kept as read.
                                objCode.ShapeID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("GussetID"))
                            {
                                objCode.GussetID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("RoofDbcID"))
                            {
                                objCode.RoofDbcID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("SecondaryID"))
                            {
                                objCode.SecondaryID = objReader.ReadElementContentAsInt();

                            }
                            else
                            {
                                // Any other node, including the closing Core tag, goes to
                                // msubRead_JointBase, which must advance the reader for the loop
                                // to end.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolCore.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. Cores stored before the failure stay in mcolCore.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // RibStiffener
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_RibStiffener(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("RibStiffener"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        Types.RibStiffener objCode = new Types.RibStiffener();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Code"))
                            {
                                // Code is a 64-bit long here, as in Material, so large values are
                                // kept.
                                objCode.Code = objReader.ReadElementContentAsLong();

                            }
                            else if (objReader.IsStartElement("ConID"))
                            {
                                objCode.ConID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("PLInfo"))
                            {
                                // PLInfo is filled in place by msubRead_CoreDiaInnerInfo_PLInfo,
                                // the only structure helper this reader calls besides the
                                // JointBase fallback.
                                this.msubRead_CoreDiaInnerInfo_PLInfo(ref objReader, ref objCode.PLInfo);

                            }
                            else
                            {
                                // Unmatched nodes, including the closing tag, fall back to
                                // msubRead_JointBase through a base-typed local.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolRibStiffener.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // AnchorBase
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_AnchorBase(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("AnchorBase"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        Types.AnchorBase objCode = new Types.AnchorBase();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("MstID"))
                            {
                                // MstID is kept as a plain number, like the master IDs of the
                                // other readers.
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConSub"))
                            {
                                this.msubRead_JointConnect(ref objReader, ref objCode.ConSub);

                            }
                            else if (objReader.IsStartElement("PlanePos"))
                            {
                                // PlanePos and PlaneVector are both read by msubRead_3DPoint, so
                                // the direction vector is stored in the same point type as the
                                // position.
                                msubRead_3DPoint(ref objReader, ref objCode.PlanePos);

                            }
                            else if (objReader.IsStartElement("PlaneVector"))
                            {
                                msubRead_3DPoint(ref objReader, ref objCode.PlaneVector);

                            }
                            else if (objReader.IsStartElement("Angle"))
                            {
                                // Angle is stored as parsed, with no unit conversion or range
                                // check here.
                                objCode.Angle = objReader.ReadElementContentAsDouble();

                            }
                            else if (objReader.IsStartElement("Draft_Anchor"))
                            {
                                // Draft_Anchor and Dimension follow the XML Schema boolean rules:
                                // true, false, 1 or 0.
                                objCode.Draft_Anchor = objReader.ReadElementContentAsBoolean();

                            }
                            else if (objReader.IsStartElement("Dimension"))
                            {
                                objCode.Dimension = objReader.ReadElementContentAsBoolean();

                            }
                            else if (objReader.IsStartElement("ConFace"))
                            {
                                // ConFace has its own helper, msubRead_AnchorBaseConnectFace, and
                                // is filled in place through a ref to the field.
                                this.msubRead_AnchorBaseConnectFace(ref objReader, ref objCode.ConFace);

                            }
                            else
                            {
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolAnchorBase.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. AnchorBases stored before the failure stay in
                // mcolAnchorBase.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // JointI
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_JointI(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("JointI"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        Types.JointI objCode = new Types.JointI();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        // MstKind is preset to Joint before any child is read, so a file without a
                        // MstKind element still yields Joint. After the loop, a MstID of 0 forces
                        // MstKind to None. MstID 12 with no MstKind element ends as Joint, while
                        // MstID 0 ends as None even when a MstKind element was read.
                        objCode.MstKind = SteelMaster.Enums.MstKind.Joint;

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Kind"))
                            {
                                objCode.Kind = (Enums.JointIKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstKind"))
                            {
                                // An explicit MstKind replaces the preset Joint. It survives the
                                // check after the loop only when MstID is non-zero.
                                objCode.MstKind = (SteelMaster.Enums.MstKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstID"))
                            {
                                objCode.MstID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("NameID"))
                            {
                                objCode.NameID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Gap"))
                            {
                                // Gap is parsed as a double by XML Schema rules, with a decimal
                                // point, never a comma.
                                objCode.Gap = objReader.ReadElementContentAsDouble();

                            }
                            else if (objReader.IsStartElement("PlanePos"))
                            {
                                msubRead_3DPoint(ref objReader, ref objCode.PlanePos);

                            }
                            else if (objReader.IsStartElement("PlaneVector"))
                            {
                                msubRead_3DPoint(ref objReader, ref objCode.PlaneVector);

                            }
                            else if (objReader.IsStartElement("Basis"))
                            {
                                // Basis is an unchecked enum cast like the others.
                                objCode.Basis = (Enums.JointIBasis)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("ConLF"))
                            {
                                this.msubRead_JointConnect(ref objReader, ref objCode.ConLF);

                            }
                            else if (objReader.IsStartElement("ConRG"))
                            {
                                this.msubRead_JointConnect(ref objReader, ref objCode.ConRG);

                            }
                            else if (objReader.IsStartElement("SupInfo"))
                            {
                                // A new JointISupInfo is assigned before the helper runs.
                                // msubRead_JointISupInfo therefore receives a fresh instance, and
                                // nothing from an earlier SupInfo element carries over.
                                objCode.SupInfo = new Types.JointISupInfo();
                                this.msubRead_JointISupInfo(ref objReader, ref objCode.SupInfo);

                            }
                            else if (objReader.IsStartElement("ConFaceLF"))
                            {
                                // The left and right connection faces share
                                // msubRead_JointTConnectFace, with the element name as a third
                                // argument. JointT's ConFace uses the two-argument form.
                                this.msubRead_JointTConnectFace(ref objReader, ref objCode.ConFaceLF, "ConFaceLF");

                            }
                            else if (objReader.IsStartElement("ConFaceRG"))
                            {
                                this.msubRead_JointTConnectFace(ref objReader, ref objCode.ConFaceRG, "ConFaceRG");

                            }
                            else if (objReader.IsStartElement("ConFace_RipFillerLF"))
                            {
                                // ConFace_RipFillerLF is replaced by a new empty list before the
                                // helper runs. ConFace_RipFillerRG and the pipe filler lists below
                                // are passed as they stand.
                                objCode.ConFace_RipFillerLF = new System.Collections.Generic.List<Types.JointRipFillerConnectFace>();
                                this.msubRead_JointRipFillerConnectFace(ref objReader, ref objCode.ConFace_RipFillerLF, "ConFace_RipFillerLF");

                            }
                            else if (objReader.IsStartElement("ConFace_RipFillerRG"))
                            {
                                this.msubRead_JointRipFillerConnectFace(ref objReader, ref objCode.ConFace_RipFillerRG, "ConFace_RipFillerRG");

                            }
                            else if (objReader.IsStartElement("ConFace_PipeFillerLF"))
                            {
                                // The pipe filler faces use their own helper, again with the
                                // element name as a third argument.
                                this.msubRead_JointPipeFillerConnectFace(ref objReader, ref objCode.ConFace_PipeFillerLF, "ConFace_PipeFillerLF");

                            }
                            else if (objReader.IsStartElement("ConFace_PipeFillerRG"))
                            {
                                this.msubRead_JointPipeFillerConnectFace(ref objReader, ref objCode.ConFace_PipeFillerRG, "ConFace_PipeFillerRG");

                            }
                            else if (objReader.IsStartElement("SRCSpWebPlateNo_Bolt1"))
                            {
                                string strSRCSpWebPlateNo_Bolt1 = objReader.ReadElementContentAsString();
                                // The same string-to-list conversion as PairFillerID in Material.
                                // Bolt2 below is read identically.
                                objCode.SRCSpWebPlateNo_Bolt1 = this.mmtdGet_StringToList(strSRCSpWebPlateNo_Bolt1);

                            }
                            else if (objReader.IsStartElement("SRCSpWebPlateNo_Bolt2"))
                            {
                                string strSRCSpWebPlateNo_Bolt2 = objReader.ReadElementContentAsString();
                                objCode.SRCSpWebPlateNo_Bolt2 = this.mmtdGet_StringToList(strSRCSpWebPlateNo_Bolt2);

                            }
                            else if (objReader.IsStartElement("JointComboID"))
                            {
                                objCode.JointComboID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("StiffenerType"))
                            {
                                // StiffenerType uses the Enums.JointT_StiffenerType enum here as
                                // well, the same type JointT stores.
                                objCode.StiffenerType = (Enums.JointT_StiffenerType)objReader.ReadElementContentAsInt();

                            }
                            else
                            {
                                // Unmatched nodes, including the closing JointI tag, go to
                                // msubRead_JointBase through a base-typed local.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //変換処理
                        if (objCode.MstID == 0) objCode.MstKind = SteelMaster.Enums.MstKind.None;

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolJointI.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. JointI objects stored before the failure stay in
                // mcolJointI.
                this.mblnFileReadErr = true;

            }
            finally
            {
                if (objXmlReader != null) objXmlReader.Close();

            }
        }

        //===============================================         
        // JointT
        //===============================================         

        /// <summary>
        /// ReadXml ファイル読込
        /// </summary>
        /// <param name="vobjPath">ファイルパス</param>
        private void msubRead_JointT(object vobjPath)
        {
            System.Xml.XmlReader objXmlReader = null;

            //ファイルリード
            try
            {
                objXmlReader = System.Xml.XmlReader.Create(vobjPath.ToString());

                //       ｺｰﾄﾞ           
                objXmlReader.ReadStartElement("Root");

                //ｺｰﾄﾞ
                while (!objXmlReader.EOF)
                {
                    //ｺｰﾄﾞ要素？
                    if (!objXmlReader.IsStartElement("JointT"))
                    {
                        objXmlReader.Read();
                    }
                    else
                    {
                        Types.JointT objCode = new Types.JointT();

                        //要素読込(ｺｰﾄﾞ)
                        System.Xml.XmlReader objReader = objXmlReader.ReadSubtree();
                        objReader.Read();
                        objReader.Read();

                        // The same preset as JointI: Joint unless a MstKind element says
                        // otherwise, then reset to None after the loop when the master ID is 0.
                        objCode.MstKind = SteelMaster.Enums.MstKind.Joint;

                        while (!objReader.EOF)
                        {
                            if (objReader.IsStartElement("Kind"))
                            {
                                objCode.Kind = (Enums.JointTKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstKind"))
                            {
                                objCode.MstKind = (SteelMaster.Enums.MstKind)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("MstID"))
                            {
                                // The MstID element is stored in MasterId, and the check after the
                                // loop tests MasterId. A JointT with MstID 0 therefore ends with
                                // MstKind None.
                                objCode.MasterId = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("NameID"))
                            {
                                objCode.NameID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("GapMstType"))
                            {
                                objCode.GapMstType = (Enums.JointTGapMstType)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Gap"))
                            {
                                // Gap is read independently of GapMstType. Nothing here relates
                                // the two values.
                                objCode.Gap = objReader.ReadElementContentAsDouble();

                            }
                            else if (objReader.IsStartElement("ConMain"))
                            {
                                // ConMain is read by msubRead_DataInfo, while ConSub below uses
                                // msubRead_JointConnect, so the two connection fields go through
                                // different helpers.
                                this.msubRead_DataInfo(ref objReader, ref objCode.ConMain);

                            }
                            else if (objReader.IsStartElement("ConSub"))
                            {
                                this.msubRead_JointConnect(ref objReader, ref objCode.ConSub);

                            }
                            else if (objReader.IsStartElement("ConFace"))
                            {
                                // ConFace here uses the two-argument form of
                                // msubRead_JointTConnectFace, without the element name that JointI
                                // passes.
                                this.msubRead_JointTConnectFace(ref objReader, ref objCode.ConFace);

                            }
                            else if (objReader.IsStartElement("ConFace_GussetBaseMain"))
                            {
                                // Each connection face passes its own element name to its helper,
                                // alongside the ref to the field it fills.
                                this.msubRead_JointGussetBaseConnectFace(ref objReader, ref objCode.ConFace_GussetBaseMain, "ConFace_GussetBaseMain");

                            }
                            else if (objReader.IsStartElement("ConFace_RipFillerMain"))
                            {
                                this.msubRead_JointRipFillerConnectFace(ref objReader, ref objCode.ConFace_RipFillerMain, "ConFace_RipFillerMain");

                            }
                            else if (objReader.IsStartElement("ConFace_RipFillerSub"))
                            {
                                this.msubRead_JointRipFillerConnectFace(ref objReader, ref objCode.ConFace_RipFillerSub, "ConFace_RipFillerSub");

                            }
                            else if (objReader.IsStartElement("ConFace_PipeFillerMain"))
                            {
                                this.msubRead_JointPipeFillerConnectFace(ref objReader, ref objCode.ConFace_PipeFillerMain, "ConFace_PipeFillerMain");

                            }
                            else if (objReader.IsStartElement("ConFace_PipeFillerSub"))
                            {
                                this.msubRead_JointPipeFillerConnectFace(ref objReader, ref objCode.ConFace_PipeFillerSub, "ConFace_PipeFillerSub");

                            }
                            else if (objReader.IsStartElement("ConFace_SidePL"))
                            {
                                // The side plate connection goes to msubRead_JointTSidePLConnect,
                                // filled in place through the ref field.
                                this.msubRead_JointTSidePLConnect(ref objReader, ref objCode.ConFace_SidePL);

                            }
                            else if (objReader.IsStartElement("JointComboID"))
                            {
                                objCode.JointComboID = objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("RCRebarThrough"))
                            {
                                // RCRebarThrough follows the XML Schema boolean rules: true,
                                // false, 1 or 0.
                                objCode.RCRebarThrough = objReader.ReadElementContentAsBoolean();

                            }
                            else if (objReader.IsStartElement("StiffenerType"))
                            {
                                objCode.StiffenerType = (Enums.JointT_StiffenerType)objReader.ReadElementContentAsInt();

                            }
                            else if (objReader.IsStartElement("Extra"))
                            {
                                // Extra's class follows Kind as read so far, and only Sp_PLT has
                                // an Extra reader. Kind must therefore come before Extra in the
                                // file for the data to be kept.
                                switch (objCode.Kind)
                                {
                                    case Enums.JointTKind.Sp_PLT:
                                        Types.JointT_ExtraSp_PLT objExtra = new Types.JointT_ExtraSp_PLT();
                                        // The object is created first, filled through ref, then
                                        // stored in Extra, which is declared more generally than
                                        // JointT_ExtraSp_PLT.
                                        this.msubRead_JointT_ExtraSp_PLT(ref objReader, ref objExtra);

                                        objCode.Extra = objExtra;

                                        break;

                                    default:
                                        // Any other Kind discards the Extra element and its
                                        // children, and Extra keeps its initial value.
                                        objReader.Skip();
                                        break;

                                }

                            }
                            else
                            {
                                // Unmatched nodes, the closing JointT tag among them, go to
                                // msubRead_JointBase, which must advance the reader for the loop
                                // to end.
                                Types.JointBase objBase = objCode;
                                this.msubRead_JointBase(ref objReader, ref objBase);
                            }
                        }

                        //変換処理
                        if (objCode.MasterId == 0) objCode.MstKind = SteelMaster.Enums.MstKind.None;

                        //ｺﾚｸｼｮﾝ追加
                        this.mcolJointT.Add(objCode.ID, objCode);

                    }
                }

            }
            catch
            {
                // Sets the shared flag. JointT objects stored before the failure stay in
                // mcolJointT.
                this.mblnFileReadErr = true;

            }
            finally
            {
                // Closes the file after success or failure, unless Create never produced a reader.
                if (objXmlReader != null) objXmlReader.Close();

            }
        }
    }
}
