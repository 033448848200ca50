/*
 * Reads joint connection-face, extra-plate, sleeve, section-piece, bolt-point and material-compile
 * records from XML into this class's data types. Every reader takes an XmlReader sitting on an
 * element's start tag and opens a subtree over it. It walks the children by name, converting known
 * ones to their field types and skipping the rest, then moves the caller's reader past the
 * element. List readers create one item per matching child and hand it to the same-named
 * single-item overload, so the XML nesting maps directly onto the call nesting. Bolt points need a
 * fixed order: the grid size must be read before the indexed points can be placed into a 2D array.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Linq;

using Geometry;

using LN;
using static LN.zLNSFDLiner.Types;
using static LN.zLNSFDLiner.Enums;


namespace LN{
    public partial class zLNSFDLiner{

        #region 構造図データの読み込み(private)

        /// <summary>
        /// Fills the connection-face fields from the current element's children; any child may be
        /// missing, and the field then keeps its value. A child that appears twice overwrites the
        /// earlier value, because each match simply assigns. The same subtree-and-loop shape is
        /// used by every reader below.
        /// </summary>
        void msubRead_JointTConnectFace(ref XmlReader robjXml, ref JointTConnectFace robjConnectFace)
        {
            // The subtree reader starts before any node, so the first Read is needed to land on
            // the element itself, which is the root of the subtree.
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            // This second Read steps from the element's start tag onto its first child, so the
            // loop below sees children and not the wrapper element.
            objSubXML.Read();
            // The loop ends only when every branch advances the reader: ReadElementContent* moves
            // past the child's end tag, and Skip moves past a whole unknown subtree. A branch that
            // did neither would spin forever.
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("DataKind"))
                {
                    // The int is narrowed to byte before the enum cast, so under the default
                    // unchecked arithmetic only the low 8 bits survive; for example 258 becomes 2.
                    // Non-integer text makes ReadElementContentAsInt throw a FormatException.
                    robjConnectFace.DataKind = (Figure2DSideConKind)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("DataNo"))
                {
                    // DataNo keeps the full int range, unlike the byte-sized part and face numbers
                    // below.
                    robjConnectFace.DataNo = objSubXML.ReadElementContentAsInt();
                }
                else if (objSubXML.IsStartElement("ConSub_PartsNo"))
                {
                    robjConnectFace.ConSub_PartsNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("ConSub_FaceNo"))
                {
                    robjConnectFace.ConSub_FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    // Unknown children and any non-element nodes are skipped, so extra tags in the
                    // file do not break reading.
                    objSubXML.Skip();
                }
            }
            // When the subtree is exhausted, the caller's reader still sits on this element's last
            // node. This Read moves it to the next sibling, so the caller's own loop can continue.
            robjXml.Read();
        }

        /// <summary>
        /// vstrName is the child element name to collect; the same code serves several container
        /// layouts. Matching children are appended in document order to rcolConnectFace, which must
        /// already exist and is not cleared first.
        /// </summary>
        void msubRead_JointGussetBaseConnectFace(ref XmlReader robjXml, ref List<JointGussetBaseConnectFace> rcolConnectFace, string vstrName)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement(vstrName))
                {
                    JointGussetBaseConnectFace objGSBaseConFace = new JointGussetBaseConnectFace();
                    // The nested call gets the subtree reader, and its trailing Read advances
                    // objSubXML past the child element, so this loop resumes on the next sibling.
                    msubRead_JointGussetBaseConnectFace(ref objSubXML, ref objGSBaseConFace);
                    rcolConnectFace.Add(objGSBaseConFace);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The 'base' child holds the fields this type shares with JointTConnectFace; they are read
        /// by the shared face reader rather than repeated here.
        /// </summary>
        void msubRead_JointGussetBaseConnectFace(ref XmlReader robjXml, ref JointGussetBaseConnectFace robjConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("base"))
                {
                    // The object is handed over through a local of the base type because the
                    // shared reader's ref parameter must match that type exactly.
                    JointTConnectFace objBase = robjConnectFace;
                    msubRead_JointTConnectFace(ref objSubXML, ref objBase);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Same layout as the gusset list reader: every child named vstrName becomes a new item
        /// appended to rcolConnectFace.
        /// </summary>
        void msubRead_JointRipFillerConnectFace(ref XmlReader robjXml, ref List<JointRipFillerConnectFace> rcolConnectFace, string vstrName)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement(vstrName))
                {
                    JointRipFillerConnectFace objGSBaseConFace = new JointRipFillerConnectFace();
                    msubRead_JointRipFillerConnectFace(ref objSubXML, ref objGSBaseConFace);
                    rcolConnectFace.Add(objGSBaseConFace);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads the shared 'base' fields through the common face reader and adds MstID on top.
        /// </summary>
        void msubRead_JointRipFillerConnectFace(ref XmlReader robjXml, ref JointRipFillerConnectFace robjConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("base"))
                {
                    // A base-typed local is needed because a ref argument must have exactly the
                    // parameter's type.
                    JointTConnectFace objBase = robjConnectFace;
                    msubRead_JointTConnectFace(ref objSubXML, ref objBase);
                }
                else if (objSubXML.IsStartElement("MstID"))
                {
                    robjConnectFace.MstID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Every child named vstrName becomes a new pipe-filler face appended to rcolConnectFace in
        /// document order.
        /// </summary>
        void msubRead_JointPipeFillerConnectFace(ref XmlReader robjXml, ref List<JointPipeFillerConnectFace> rcolConnectFace, string vstrName)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement(vstrName))
                {
                    JointPipeFillerConnectFace objGSBaseConFace = new JointPipeFillerConnectFace();
                    msubRead_JointPipeFillerConnectFace(ref objSubXML, ref objGSBaseConFace);
                    rcolConnectFace.Add(objGSBaseConFace);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads the 'base' fields through the common face reader and then MstID, in whatever order
        /// they appear.
        /// </summary>
        void msubRead_JointPipeFillerConnectFace(ref XmlReader robjXml, ref JointPipeFillerConnectFace robjConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("base"))
                {
                    JointTConnectFace objBase = robjConnectFace;
                    msubRead_JointTConnectFace(ref objSubXML, ref objBase);
                }
                else if (objSubXML.IsStartElement("MstID"))
                {
                    robjConnectFace.MstID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The child element name is fixed to ConFace_SidePL here, unlike the vstrName-driven list
        /// readers.
        /// </summary>
        void msubRead_JointTSidePLConnect(ref XmlReader robjXml, ref List<JointTSidePLConnect> rcolConnect)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ConFace_SidePL"))
                {
                    JointTSidePLConnect clsConnect = new JointTSidePLConnect();
                    msubRead_JointTSidePLConnect(ref objSubXML, ref clsConnect);
                    rcolConnect.Add(clsConnect);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// PlateNo, FaceNo and FaceEx are narrowed to byte, so values above 255 wrap; FLGSite goes
        /// through byte into MaterialFLGSite.
        /// </summary>
        void msubRead_JointT_ExtraSp_PLT_FLGPL(ref XmlReader robjXml, ref JointT_ExtraSp_PLT_FLGPL robjFLGPL)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjFLGPL.PlateNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FLGSite"))
                {
                    robjFLGPL.FLGSite = (MaterialFLGSite)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FaceNo"))
                {
                    robjFLGPL.FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FaceEx"))
                {
                    robjFLGPL.FaceEx = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The XML tag MstID fills the MasterId field, so the tag and field names differ. UnitName
        /// is taken as raw text; an empty element yields an empty string.
        /// </summary>
        void msubRead_JointT_ExtraSp_PLT_PartsHK(ref XmlReader robjXml, ref JointT_ExtraSp_PLT_PartsHK robjPartsHK)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PlateNo_FLGPL"))
                {
                    robjPartsHK.PlateNo_FLGPL = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("PlateNo_WEBPL"))
                {
                    robjPartsHK.PlateNo_WEBPL = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("PlateNo_RibPL"))
                {
                    robjPartsHK.PlateNo_RibPL = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("MstID"))
                {
                    robjPartsHK.MasterId = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FLGSite"))
                {
                    robjPartsHK.FLGSite = (MaterialFLGSite)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FaceNo"))
                {
                    robjPartsHK.FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FaceEx"))
                {
                    robjPartsHK.FaceEx = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("UnitName"))
                {
                    robjPartsHK.UnitName = objSubXML.ReadElementContentAsString();
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// vstrName names the repeated child element; children with any other name are skipped.
        /// </summary>
        void msubRead_JointT_ExtraSp_PLT_FLGPL(ref XmlReader robjXml, ref List<JointT_ExtraSp_PLT_FLGPL> rcolFLGPL, string vstrName)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement(vstrName))
                {
                    JointT_ExtraSp_PLT_FLGPL clsFLGPL = new JointT_ExtraSp_PLT_FLGPL();
                    msubRead_JointT_ExtraSp_PLT_FLGPL(ref robjXml, ref clsFLGPL);
                    rcolFLGPL.Add(clsFLGPL);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// vstrName names the repeated child element; children with any other name are skipped.
        /// </summary>
        void msubRead_JointT_ExtraSp_PLT_PartsHK(ref XmlReader robjXml, ref List<JointT_ExtraSp_PLT_PartsHK> rcolPartsHK, string vstrName)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement(vstrName))
                {
                    JointT_ExtraSp_PLT_PartsHK clsPartsHK = new JointT_ExtraSp_PLT_PartsHK();
                    msubRead_JointT_ExtraSp_PLT_PartsHK(ref robjXml, ref clsPartsHK);
                    rcolPartsHK.Add(clsPartsHK);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each child kind feeds its own collection on robjExtra: Up goes to UpperList, Dn to
        /// LowerList, FLGPL to FlangePlates and PartsHK to PartsHK.
        /// </summary>
        void msubRead_JointT_ExtraSp_PLT(ref XmlReader robjXml, ref JointT_ExtraSp_PLT robjExtra)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Up"))
                {
                    // Passing robjExtra.UpperList by ref requires it to be a field, not a
                    // property; the helper receives that storage directly.
                    msubRead_JointBase_DataInfo(ref robjXml, ref robjExtra.UpperList, "Up");
                }
                else if (objSubXML.IsStartElement("Dn"))
                {
                    msubRead_JointBase_DataInfo(ref robjXml, ref robjExtra.LowerList, "Dn");
                }
                else if (objSubXML.IsStartElement("FLGPL"))
                {
                    msubRead_JointT_ExtraSp_PLT_FLGPL(ref robjXml, ref robjExtra.FlangePlates, "FLGPL");
                }
                else if (objSubXML.IsStartElement("PartsHK"))
                {
                    msubRead_JointT_ExtraSp_PLT_PartsHK(ref robjXml, ref robjExtra.PartsHK, "PartsHK");
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// PlateNo and MstID are read as full ints, while the ConSub_* part, face and extension
        /// numbers are narrowed to byte.
        /// </summary>
        void msubRead_JointTSidePLConnect(ref XmlReader robjXml, ref JointTSidePLConnect robjConnect)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjConnect.PlateNo = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("ConSub_PartsNo"))
                {
                    robjConnect.ConSub_PartsNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("ConSub_FaceNo"))
                {
                    robjConnect.ConSub_FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("ConSub_FaceEx"))
                {
                    robjConnect.ConSub_FaceEx = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("MstID"))
                {
                    robjConnect.MstID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each DataInfo child becomes a new JointCombo_DataInfoPlate appended to
        /// rcolDataInfoPlate; the list is extended, not replaced.
        /// </summary>
        void msubRead_JointCombo_DataInfoPlate(ref XmlReader robjXml, ref List<JointCombo_DataInfoPlate> rcolDataInfoPlate)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("DataInfo"))
                {
                    JointCombo_DataInfoPlate objInfo = new JointCombo_DataInfoPlate();
                    msubRead_JointCombo_DataInfoPlate(ref objSubXML, ref objInfo);
                    rcolDataInfoPlate.Add(objInfo);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The inherited DataInfo part is read by msubRead_DataInfo from the 'base' child, and
        /// PlateNo is read directly.
        /// </summary>
        void msubRead_JointCombo_DataInfoPlate(ref XmlReader robjXml, ref JointCombo_DataInfoPlate robjDataInfoPlate)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("base"))
                {
                    // The local is typed as DataInfo so it can be passed to msubRead_DataInfo's
                    // ref parameter.
                    DataInfo objBase = robjDataInfoPlate;
                    msubRead_DataInfo(ref objSubXML, ref objBase);
                }
                else if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjDataInfoPlate.PlateNo = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each ConFace child becomes a new sleeve-plate face appended in document order.
        /// </summary>
        void msubRead_SecSleevePLConnectFace(ref XmlReader robjXml, ref List<SecSleevePLConnectFace> rcolConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ConFace"))
                {
                    SecSleevePLConnectFace objSSPLConFace = new SecSleevePLConnectFace();
                    msubRead_SecSleevePLConnectFace(ref objSubXML, ref objSSPLConFace);
                    rcolConnectFace.Add(objSSPLConFace);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// PlateNo is a full int, while FaceNo and UDFaceNo are narrowed to byte.
        /// </summary>
        void msubRead_SecSleevePLConnectFace(ref XmlReader robjXml, ref SecSleevePLConnectFace robjConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjConnectFace.PlateNo = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("FaceNo"))
                {
                    robjConnectFace.FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("UDFaceNo"))
                {
                    robjConnectFace.UDFaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// InpUD goes through byte into SecSleeveInpUD. InpUD_Value is parsed with XmlConvert
        /// rules, so it always expects a period decimal such as 12.5, whatever the machine culture.
        /// </summary>
        void msubRead_SecSleeveInpData(ref XmlReader robjXml, ref SecSleeveInpData robjInpData)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("InpUD"))
                {
                    robjInpData.InpUD = (SecSleeveInpUD)((byte)(objSubXML.ReadElementContentAsInt()));
                }
                else if (objSubXML.IsStartElement("InpUD_Value"))
                {
                    robjInpData.InpUD_Value = objSubXML.ReadElementContentAsDouble();
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each DataInfo child becomes a new SecSleevePLCombo_DataInfoPlate; this list reader
        /// shares its tag name with the JointCombo one but fills a different type.
        /// </summary>
        void msubRead_SecSleevePLCombo_DataInfoPlate(ref XmlReader robjXml, ref List<SecSleevePLCombo_DataInfoPlate> rcolDataInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("DataInfo"))
                {
                    SecSleevePLCombo_DataInfoPlate objInfo = new SecSleevePLCombo_DataInfoPlate();
                    msubRead_SecSleevePLCombo_DataInfoPlate(ref objSubXML, ref objInfo);
                    rcolDataInfo.Add(objInfo);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Only SecSleeveID and PlateNo are read; both keep the full int range.
        /// </summary>
        void msubRead_SecSleevePLCombo_DataInfoPlate(ref XmlReader robjXml, ref SecSleevePLCombo_DataInfoPlate robjDataInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("SecSleeveID"))
                {
                    robjDataInfo.SecSleeveID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjDataInfo.PlateNo = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// ErrCode is cast straight from int, with no byte narrowing. Date goes through
        /// DateTime.Parse, which uses the current culture and throws a FormatException on text it
        /// cannot read.
        /// </summary>
        void msubRead_SecSleeveBIM(ref XmlReader robjXml, ref SecSleeveBIM robjSecSleeveBIM)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ErrCode"))
                {
                    robjSecSleeveBIM.ErrCode = (BIMSleeve_ErrCode)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("RingMaker_Text"))
                {
                    robjSecSleeveBIM.RingMaker_Text = objSubXML.ReadElementContentAsString();
                }
                else if (objSubXML.IsStartElement("Date"))
                {
                    robjSecSleeveBIM.Date = DateTime.Parse(objSubXML.ReadElementContentAsString());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each ConData child becomes a new SecMaterial_ConData appended to rcolConData.
        /// </summary>
        void msubRead_SecMaterial_ConData(ref XmlReader robjXml, ref List<SecMaterial_ConData> rcolConData)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ConData"))
                {
                    SecMaterial_ConData objConData = new SecMaterial_ConData();
                    msubRead_SecMaterial_ConData(ref objSubXML, ref objConData);
                    rcolConData.Add(objConData);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The 'base' child carries the inherited DataInfo fields, and FaceNo is read as a byte.
        /// </summary>
        void msubRead_SecMaterial_ConData(ref XmlReader robjXml, ref SecMaterial_ConData robjConData)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("base"))
                {
                    DataInfo objBase = robjConData;
                    msubRead_DataInfo(ref robjXml, ref objBase);
                }
                else if (objSubXML.IsStartElement("FaceNo"))
                {
                    robjConData.FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Core is a single 3D point, and the four Frame* children are 3D lines read by the shared
        /// line reader. Their order in the file does not matter.
        /// </summary>
        void msubRead_SecPieceCoord(ref XmlReader robjXml, ref SecPieceCoord robjCoord)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Core"))
                {
                    msubRead_3DPoint(ref objSubXML, ref robjCoord.Core);
                }
                else if (objSubXML.IsStartElement("FrameLU"))
                {
                    msubRead_3DLine(ref objSubXML, ref robjCoord.FrameLU);
                }
                else if (objSubXML.IsStartElement("FrameRU"))
                {
                    msubRead_3DLine(ref objSubXML, ref robjCoord.FrameRU);
                }
                else if (objSubXML.IsStartElement("FrameLD"))
                {
                    msubRead_3DLine(ref objSubXML, ref robjCoord.FrameLD);
                }
                else if (objSubXML.IsStartElement("FrameRD"))
                {
                    msubRead_3DLine(ref objSubXML, ref robjCoord.FrameRD);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each PatInfo child becomes a new SecPartsEx_PatInfo appended in document order.
        /// </summary>
        void msubRead_SecPartsEx_PatInfo(ref XmlReader robjXml, ref List<SecPartsEx_PatInfo> rcolPatInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PatInfo"))
                {
                    SecPartsEx_PatInfo objInfo = new SecPartsEx_PatInfo();
                    msubRead_SecPartsEx_PatInfo(ref objSubXML, ref objInfo);
                    rcolPatInfo.Add(objInfo);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// ShapeID and PatShapeID are both full ints; a missing child leaves the field unchanged.
        /// </summary>
        void msubRead_SecPartsEx_PatInfo(ref XmlReader robjXml, ref SecPartsEx_PatInfo robjPatInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ShapeID"))
                {
                    robjPatInfo.ShapeID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("PatShapeID"))
                {
                    robjPatInfo.PatShapeID = (int)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each ConFace child becomes a new SRC band face appended to rcolConnectFace.
        /// </summary>
        void msubRead_SecSRCBand_ConnectFace(ref XmlReader robjXml, ref List<SecSRCBand_ConnectFace> rcolConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ConFace"))
                {
                    SecSRCBand_ConnectFace objSRCConFace = new SecSRCBand_ConnectFace();
                    msubRead_SecSRCBand_ConnectFace(ref objSubXML, ref objSRCConFace);
                    rcolConnectFace.Add(objSRCConFace);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The LF_* and RG_* pairs give the part and face numbers for the two connected sides; all
        /// four are narrowed to byte, while PlateNo stays an int.
        /// </summary>
        void msubRead_SecSRCBand_ConnectFace(ref XmlReader robjXml, ref SecSRCBand_ConnectFace robjConnectFace)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PlateNo"))
                {
                    robjConnectFace.PlateNo = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("LF_PartsNo"))
                {
                    robjConnectFace.LF_PartsNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("LF_FaceNo"))
                {
                    robjConnectFace.LF_FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("RG_PartsNo"))
                {
                    robjConnectFace.RG_PartsNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("RG_FaceNo"))
                {
                    robjConnectFace.RG_FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each ConFace child becomes a new AnchorBaseConnectFace appended to rcolInfo.
        /// </summary>
        void msubRead_AnchorBaseConnectFace(ref XmlReader robjXml, ref List<AnchorBaseConnectFace> rcolInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("ConFace"))
                {
                    AnchorBaseConnectFace objConInfo = new AnchorBaseConnectFace();
                    msubRead_AnchorBaseConnectFace(ref objSubXML, ref objConInfo);
                    rcolInfo.Add(objConInfo);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Reads the same four fields, with the same byte narrowing, as the JointTConnectFace
        /// reader.
        /// </summary>
        void msubRead_AnchorBaseConnectFace(ref XmlReader robjXml, ref AnchorBaseConnectFace robjInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("DataKind"))
                {
                    robjInfo.DataKind = (Figure2DSideConKind)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("DataNo"))
                {
                    robjInfo.DataNo = objSubXML.ReadElementContentAsInt();
                }
                else if (objSubXML.IsStartElement("ConSub_PartsNo"))
                {
                    robjInfo.ConSub_PartsNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("ConSub_FaceNo"))
                {
                    robjInfo.ConSub_FaceNo = (byte)(objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }



        /// <summary>
        /// Builds the 2D bolt point grid from Rows, Cols and a Point container. If no Point child
        /// appears, rusrPoint is left as the caller passed it.
        /// </summary>
        void msubRead_BoltPoint(ref XmlReader robjXml, ref zDL_3DPoint[,] rusrPoint)
        {
            // rows and cols start at 0, so a Point element that comes before Rows or Cols
            // allocates an empty 0x0 grid.
            int rows = 0;
            int cols = 0;
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Rows"))
                {
                    rows = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("Cols"))
                {
                    cols = (int)(objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("Point"))
                {
                    // The grid is sized from the Rows and Cols read so far, so they must come
                    // first in the file. For example, Rows 2 and Cols 3 give slots [0..1, 0..2]. A
                    // second Point element would allocate a fresh array and drop the points read
                    // before it.
                    rusrPoint = new zDL_3DPoint[rows, cols];
                    msubRead_BoltPoint_Point(ref objSubXML, ref rusrPoint);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// The container holds repeated Point children, and each one says where it goes through its
        /// Row and Col attributes. A slot with no matching child keeps the array's default value.
        /// </summary>
        void msubRead_BoltPoint_Point(ref XmlReader robjXml, ref zDL_3DPoint[,] rusrPoint)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Point"))
                {
                    // GetAttribute returns null when the attribute is missing.
                    string strRow = objSubXML.GetAttribute("Row");
                    string strCol = objSubXML.GetAttribute("Col");

                    int irow = 0;
                    int icol = 0;

                    // TryParse leaves 0 on a null or non-numeric value, so such a point lands in
                    // row 0 or column 0. For example, Row="x" Col="2" writes [0,2].
                    int.TryParse(strRow, out irow);
                    int.TryParse(strCol, out icol);

                    // An index outside the allocated grid throws IndexOutOfRangeException; with a
                    // 2x3 grid, Row="2" already fails. A repeated Row and Col pair overwrites the
                    // earlier point.
                    msubRead_3DPoint(ref objSubXML, ref rusrPoint[irow, icol]);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each Delete child becomes a BoltPointMatrix added to the set. An item equal to one
        /// already present is not added again; what counts as equal is defined by BoltPointMatrix.
        /// </summary>
        void msubRead_BoltPointMatrix(ref XmlReader robjXml, ref HashSet<BoltPointMatrix> robjMatrix)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Delete"))
                {
                    BoltPointMatrix clsMatrix = new BoltPointMatrix();
                    msubRead_BoltPointMatrix(ref objSubXML, ref clsMatrix);
                    robjMatrix.Add(clsMatrix);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Row and Col are plain ints with no range check here. A missing child leaves its field
        /// unchanged.
        /// </summary>
        void msubRead_BoltPointMatrix(ref XmlReader robjXml, ref BoltPointMatrix robjMatrix)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Row"))
                {
                    robjMatrix.Row = objSubXML.ReadElementContentAsInt();
                }
                else if (objSubXML.IsStartElement("Col"))
                {
                    robjMatrix.Col = objSubXML.ReadElementContentAsInt();
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Each of the four settings is narrowed to byte and then cast to its enum from the zLNPara
        /// or SteelMaster namespaces.
        /// </summary>
        void msubRead_BoltDimInfo(ref XmlReader robjXml, ref BoltDimInfo robjInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("GJBoltStyle"))
                {
                    robjInfo.GJBoltStyle = (zLNPara.Enums.BuildFrame.GJBoltStyle)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("GJBolt"))
                {
                    robjInfo.GJBolt = (zLNPara.Enums.BuildFrame.GJBolt)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("GJBoltPitch"))
                {
                    robjInfo.GJBoltPitch = (zLNPara.Enums.BuildFrame.GJBoltPitch)((byte)objSubXML.ReadElementContentAsInt());
                }
                else if (objSubXML.IsStartElement("WeldGstShp"))
                {
                    robjInfo.WeldGstShp = (SteelMaster.Enums.Joint.WeldGstShp)((byte)objSubXML.ReadElementContentAsInt());
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Width is an xs:double value, and Vector is read as a 3D point by the shared point
        /// reader.
        /// </summary>
        void msubRead_BoltConnect_SlotInfo(ref XmlReader robjXml, ref BoltConnect_SlotInfo robjInfo)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("Width"))
                {
                    robjInfo.Width = objSubXML.ReadElementContentAsDouble();
                }
                else if (objSubXML.IsStartElement("Vector"))
                {
                    msubRead_3DPoint(ref objSubXML, ref robjInfo.Vector);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Collects PartsShape610 children as MatCompile_Shape610 items, each filled by the shared
        /// shape reader and appended in document order.
        /// </summary>
        void msubRead_MatCompile_PartsShape610(ref XmlReader robjXml, ref List<MatCompile_Shape610> rcolShape610)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PartsShape610"))
                {
                    MatCompile_Shape610 clsShape610 = new MatCompile_Shape610();
                    msubRead_MatCompile_Shape610(ref objSubXML, ref clsShape610);
                    rcolShape610.Add(clsShape610);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// Same item type and shape reader as the list above; only the child element name differs,
        /// so the two lists are kept apart by their tags alone.
        /// </summary>
        void msubRead_MatCompile_PartsShape610_NonJointCut(ref XmlReader robjXml, ref List<MatCompile_Shape610> rcolShape610_NonJointCut)
        {
            XmlReader objSubXML = robjXml.ReadSubtree();
            objSubXML.Read();

            objSubXML.Read();
            while (!(objSubXML.EOF))
            {
                if (objSubXML.IsStartElement("PartsShape610_NonJointCut"))
                {
                    MatCompile_Shape610 clsShape610 = new MatCompile_Shape610();
                    msubRead_MatCompile_Shape610(ref objSubXML, ref clsShape610);
                    rcolShape610_NonJointCut.Add(clsShape610);
                }
                else
                {
                    objSubXML.Skip();
                }
            }
            robjXml.Read();
        }




        #endregion

    }
}
