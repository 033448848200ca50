/*
 * Reads master-data records from XML, and builds summaries and cached lookups over records already
 * held in memory. Each private reader walks an XmlReader until EOF. It matches child elements by
 * name, writes each match into a record passed by ref, and skips anything it does not recognise.
 * The bzMatExpanded field decides whether a material comes from a BzMatID lookup or is rebuilt
 * from individual dimension elements. GetData_Com finds a common record by ID, and FillComList
 * flattens it, together with its kind-specific typed record, into a ComList. The stud getters
 * serve results from a lock-guarded per-ID cache.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Compression;
using System.Xml;
using System.Drawing;

using Form = System.Windows.Forms.Form;

namespace LN
{
    public partial class MasterDataStore
    {
        #region （プライベート静的メソッド）
        /// <summary>
        /// 指定文字列によるデータ取得（色）
        /// </summary>
        private static void ReadColor(ref System.Xml.XmlReader robjXml, out System.Drawing.Color rcolData)
        {
            // All four channels start at 0, so a channel element that is absent contributes 0.
            // With A missing, the resulting Color is fully transparent, because alpha 0 means
            // transparent in System.Drawing.
            byte bytA = 0;
            byte bytR = 0;
            byte bytG = 0;
            byte bytB = 0;

            // The loop stops only at EOF, not at the parent's end tag. IsStartElement is false on
            // an end tag, and Skip then just advances, so the loop consumes everything left in the
            // reader. It reads just one element's children only if the caller passes in a reader
            // limited to that element.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("A"))
                {
                    // ReadElementContentAsInt reads the text and moves past the end tag, so no
                    // separate Read is needed. A repeated A element overwrites the earlier value,
                    // and the cast narrows the int to a byte.
                    bytA = (byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("R"))
                {
                    bytR = (byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("G"))
                {
                    bytG = (byte)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("B"))
                {
                    bytB = (byte)robjXml.ReadElementContentAsInt();
                }
                else
                {
                    // Skip jumps over an unrecognised element together with all its children, and
                    // on any other node it moves one step, which keeps the loop advancing.
                    robjXml.Skip();
                }
            }
            // This runs once EOF has been reached, where Read just returns false and leaves the
            // reader at the end.
            robjXml.Read();
            // For example, A=255, R=10, G=20, B=30 gives an opaque colour with those channels. The
            // out parameter is assigned only here, after the loop.
            rcolData = System.Drawing.Color.FromArgb(bytA, bytR, bytG, bytB);
        }
        /// <summary>
        /// 整数配列を取得する
        /// </summary>
        private static void ReadIntList(ref System.Xml.XmlReader robjXml, out System.Collections.Generic.List<int> rcolData)
        {
            // The list is created before reading, so the caller always gets a non-null list, which
            // is empty when no Index element is present. Values keep document order, and
            // duplicates are kept.
            rcolData = new List<int>();
            while (!robjXml.EOF)
            {
                // Only elements named Index count; for example, Index 3 followed by Index 1 yields
                // [3, 1]. Content that is not an integer makes ReadElementContentAsInt throw, and
                // nothing here catches it.
                if (robjXml.IsStartElement("Index"))
                {
                    rcolData.Add(robjXml.ReadElementContentAsInt());
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        /// <summary>
        /// 整数配列を取得する
        /// </summary>
        private static void ReadIds(ref System.Xml.XmlReader robjXml, out System.Collections.Generic.List<int> rcolData)
        {
            // This works the same way as ReadIntList, except that it matches elements named ID
            // instead of Index. The two methods therefore collect different elements and cannot
            // stand in for each other.
            rcolData = new List<int>();
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("ID"))
                {
                    rcolData.Add(robjXml.ReadElementContentAsInt());
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        /// <summary>
        /// デッキプレート付属鋼材情報取込
        /// </summary>
        private void ReadDeckSubPlateCore(ref System.Xml.XmlReader robjXml, ref MasterDataStore.Records.DeckSubPLCore robjPLInfo)
        {
            // Fills robjPLInfo in place. Because it is passed by ref, any field whose element is
            // missing keeps the value the caller set before the call. The material part has two
            // mutually exclusive modes chosen by bzMatExpanded, while the plate settings from Type
            // onward are read in both modes.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    // In compact mode (bzMatExpanded false), the material comes from the ID alone:
                    // the ID is stored, BzMat is replaced by the lookup result, and every
                    // per-dimension element below is skipped. In expanded mode the ID element is
                    // skipped, so BzMatID keeps its prior value.
                    if (!bzMatExpanded)
                    {
                        robjPLInfo.BzMatID = robjXml.ReadElementContentAsInt();

                        // Get takes BzMat as an out argument, so it always overwrites the whole
                        // material record rather than single fields of it.
                        this.materialData.Get(robjPLInfo.BzMatID, out robjPLInfo.BzMat);
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Kind"))
                {
                    // In expanded mode, each dimension element from Kind to Seam writes one field
                    // of BzMat directly, so the material is rebuilt from the XML rather than taken
                    // from the material table. Fields with no element keep their earlier values.
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.Kind = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Shape"))
                {
                    if (bzMatExpanded)
                    {
                        // The integer is cast to the Shape enum without a range check, so a number
                        // with no named member is stored as it is.
                        robjPLInfo.BzMat.Shape = (SteelFrame.BarModel.BarEnums.Shape)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WH"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.WH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FH"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.FH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WT"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.WT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FT"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.FT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Size"))
                {
                    if (bzMatExpanded)
                    {
                        // Size is the only text-valued material field; the others are read as int
                        // or double and throw on non-numeric content.
                        robjPLInfo.BzMat.Size = robjXml.ReadElementContentAsString();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdF"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.StdF = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdW"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.StdW = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R1"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.R1 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R2"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.R2 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R3"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.R3 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitMass"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.UnitMass = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitArea"))
                {
                    if (bzMatExpanded)
                    {
                        robjPLInfo.BzMat.UnitArea = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Seam"))
                {
                    if (bzMatExpanded)
                    {
                        // Seam is stored as a byte, so the cast narrows the integer read.
                        robjPLInfo.BzMat.Seam = (byte)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Type"))
                {
                    // Type, Direct and OutputMode are enum casts from raw integers with no
                    // validation. These plate settings, together with Width, Gap, Edge and Limit,
                    // are read whatever the value of bzMatExpanded.
                    robjPLInfo.Type = (MasterDataStore.Enums.DeckSubPL.Type)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Width"))
                {
                    robjPLInfo.Width = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Gap"))
                {
                    robjPLInfo.Gap = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Edge"))
                {
                    robjPLInfo.Edge = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Limit"))
                {
                    robjPLInfo.Limit = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Direct"))
                {
                    robjPLInfo.Direct = (MasterDataStore.Enums.DeckSubPL.Direct)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("OutputMode"))
                {
                    robjPLInfo.OutputMode = (MasterDataStore.Enums.DeckSubPL.OutputMode)robjXml.ReadElementContentAsInt();
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        /// <summary>
        /// デッキプレート情報取込
        /// </summary>
        private void ReadDeckPlate(
            ref System.Xml.XmlReader robjXml,
            ref MasterDataStore.Records.DeckPL robjDeck)
        {
            // Uses the same two-mode material read as ReadDeckSubPlateCore but reads no plate
            // settings afterwards, so elements such as Type or Width are skipped here. robjDeck is
            // filled in place by ref.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    // Compact mode stores the ID and replaces BzMat from materialData as a whole,
                    // and the dimension elements further down are then ignored.
                    if (!bzMatExpanded)
                    {
                        robjDeck.BzMatID = robjXml.ReadElementContentAsInt();

                        this.materialData.Get(robjDeck.BzMatID, out robjDeck.BzMat);
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Kind"))
                {
                    // Expanded mode rebuilds BzMat field by field from Kind through Seam and
                    // leaves BzMatID as it was.
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.Kind = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Shape"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.Shape = (SteelFrame.BarModel.BarEnums.Shape)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WH"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.WH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FH"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.FH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WT"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.WT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FT"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.FT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Size"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.Size = robjXml.ReadElementContentAsString();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdF"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.StdF = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdW"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.StdW = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R1"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.R1 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R2"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.R2 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R3"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.R3 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitMass"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.UnitMass = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitArea"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.UnitArea = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Seam"))
                {
                    if (bzMatExpanded)
                    {
                        robjDeck.BzMat.Seam = (byte)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        /// <summary>
        /// 製作鋼材情報集取得（スリーブ）
        /// </summary>
        private void ReadSleeveMaterial(ref System.Xml.XmlReader robjXml, ref MasterDataStore.Records.Sleevemat robjMat)
        {
            // Unlike the deck readers, this method does not check bzMatExpanded. A BzMatID element
            // is always read and resolved, and there are no per-dimension elements, so the sleeve
            // material always comes from the material table.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    robjMat.BzMatID = robjXml.ReadElementContentAsInt();

                    this.materialData.Get(robjMat.BzMatID, out robjMat.BzMat);
                }
                else if (robjXml.IsStartElement("UseFlg"))		//使用フラグ
                {
                    // UseFlg is cast straight to the Sleeve.Use enum without checking the value.
                    robjMat.UseFlg = (MasterDataStore.Enums.Sleeve.Use)robjXml.ReadElementContentAsInt();
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        /// <summary>
        /// 製作鋼材情報集取得（揚重BZ）
        /// </summary>
        private void ReadRaiseBzMaterial(ref System.Xml.XmlReader robjXml, ref MasterDataStore.Records.RaiseBzmat robjBzmat)
        {
            // Combines both material modes: the BzMatID lookup runs whatever the value of
            // bzMatExpanded, and when the flag is set, the dimension elements then patch
            // individual fields of the looked-up Material. Because the lookup replaces the whole
            // Material, dimension values survive only if their elements come after BzMatID in the
            // document.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    robjBzmat.BzMatID = robjXml.ReadElementContentAsInt();

                    // The lookup writes into BzMatInfo.Material only. The other MaterialInfo
                    // members (Center, BzSpan, FillerID and Pair) are filled from their own Mat
                    // elements further down.
                    this.materialData.Get(robjBzmat.BzMatID, out robjBzmat.BzMatInfo.Material);
                }
                else if (robjXml.IsStartElement("Kind"))
                {
                    // In expanded mode this overwrites the single field on top of whatever the
                    // lookup produced. In compact mode the element is skipped, so the table value
                    // stands.
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.Kind = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Shape"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.Shape = (SteelFrame.BarModel.BarEnums.Shape)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WH"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.WH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FH"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.FH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WT"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.WT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FT"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.FT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Size"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.Size = robjXml.ReadElementContentAsString();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdF"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.StdF = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdW"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.StdW = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R1"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.R1 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R2"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.R2 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R3"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.R3 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitMass"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.UnitMass = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitArea"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.UnitArea = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Seam"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMatInfo.Material.Seam = (byte)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("MatCenter"))//素材センター
                {
                    // The Mat elements are read in both modes and go into the MaterialInfo
                    // wrapper, not into the Material itself.
                    robjBzmat.BzMatInfo.Center = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("MatBzSpan"))//素材控え
                {
                    robjBzmat.BzMatInfo.BzSpan = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("MatFillerID"))//素材フィラー有無
                {
                    robjBzmat.BzMatInfo.FillerID = robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("MatPair"))//素材対
                {
                    // Pair is an unchecked enum cast from the stored integer.
                    robjBzmat.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Width"))//幅
                {
                    robjBzmat.Width = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("GapFLG"))//FLG隙間
                {
                    robjBzmat.GapFLG = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("GapWEB"))//WEB隙間
                {
                    robjBzmat.GapWEB = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("GapNonPL"))//非プレート間隔
                {
                    robjBzmat.GapNonPL = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("WeldLen"))//溶接長
                {
                    robjBzmat.WeldLen = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Span"))//溶接間隔
                {
                    // The element is named Span, but its value is stored in WeldSpan, so a writer
                    // must use Span to set the weld spacing.
                    robjBzmat.WeldSpan = robjXml.ReadElementContentAsDouble();
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }

        /// <summary>
        /// 製作鋼材情報集取得（揚重BZ）
        /// </summary>
        private void ReadRaiseBzFlangeMaterial(ref System.Xml.XmlReader robjXml, ref MasterDataStore.Records.RaiseBzFBmat robjBzmat)
        {
            // Flange counterpart of ReadRaiseBzMaterial: BzMatID is always looked up into BzMat,
            // expanded-mode dimension elements then patch BzMat, and the flange settings from
            // UseFlg to Length are read in every mode. Dimension elements that come before BzMatID
            // are lost when the lookup replaces BzMat.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    robjBzmat.BzMatID = robjXml.ReadElementContentAsInt();

                    this.materialData.Get(robjBzmat.BzMatID, out robjBzmat.BzMat);
                }
                else if (robjXml.IsStartElement("Kind"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.Kind = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Shape"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.Shape = (SteelFrame.BarModel.BarEnums.Shape)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WH"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.WH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FH"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.FH = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("WT"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.WT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("FT"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.FT = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Size"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.Size = robjXml.ReadElementContentAsString();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdF"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.StdF = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("StdW"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.StdW = robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R1"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.R1 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R2"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.R2 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("R3"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.R3 = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitMass"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.UnitMass = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UnitArea"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.UnitArea = robjXml.ReadElementContentAsDouble();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("Seam"))
                {
                    if (bzMatExpanded)
                    {
                        robjBzmat.BzMat.Seam = (byte)robjXml.ReadElementContentAsInt();
                    }
                    else
                    {
                        robjXml.Skip();
                    }
                }
                else if (robjXml.IsStartElement("UseFlg"))//使用フラグ
                {
                    // UseFlg and LenType are cast to their RizeBz enums without validation.
                    robjBzmat.UseFlg = (MasterDataStore.Enums.RizeBz.Use)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Width"))//幅
                {
                    robjBzmat.Width = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("LenType"))//長さタイプ
                {
                    robjBzmat.LenType = (MasterDataStore.Enums.RizeBz.PLLenType)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("WeldLen"))//（溶接）長さ
                {
                    // WeldLen and Length are separate elements stored in separate fields, so both
                    // can be present at once.
                    robjBzmat.WeldLen = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Length"))//長さ
                {
                    robjBzmat.Length = robjXml.ReadElementContentAsDouble();
                }
                else
                {
                    robjXml.Skip();
                }
            }
            robjXml.Read();
        }
        #endregion
        #region （静的メソッド）スリーブプレート取り込み
        /// <summary>
        /// スリーブプレート取り込み
        /// </summary>
        /// <param name="robjXml">読込み中XMLドキュメント</param>
        /// <param name="robjPL">スリーブPL</param>
        /// <param name="vobj_zLNMatData">鋼材情報</param>
        public static void FileRead_Sleeve_PL(ref System.Xml.XmlReader robjXml, ref MasterDataStore.Records.SleevePL robjPL, zLNMatData vobj_zLNMatData)
        {
            // This method is static, so it cannot reach the instance material table; the caller
            // supplies vobj_zLNMatData, and the BzMatID lookup goes through that object. There is
            // no bzMatExpanded branch, so the material always comes from the ID.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("Type"))
                {
                    // Type, Side and Shape are unchecked casts to the Sleeve enums. Fields whose
                    // element is absent keep the values robjPL had on entry.
                    robjPL.Type = (MasterDataStore.Enums.Sleeve.Type)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Side"))
                {
                    robjPL.Side = (MasterDataStore.Enums.Sleeve.Side)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("Shape"))
                {
                    robjPL.Shape = (MasterDataStore.Enums.Sleeve.Shape)robjXml.ReadElementContentAsInt();
                }
                else if (robjXml.IsStartElement("BzMatID"))
                {
                    robjPL.BzMatID = robjXml.ReadElementContentAsInt();

                    // BzMat is an out argument of Get, so each BzMatID element replaces the whole
                    // material with the lookup result.
                    vobj_zLNMatData.Get(robjPL.BzMatID, out robjPL.BzMat);
                }
                else if (robjXml.IsStartElement("Width"))
                {
                    robjPL.Width = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Height"))
                {
                    robjPL.Height = robjXml.ReadElementContentAsDouble();
                }
                else if (robjXml.IsStartElement("Dia"))
                {
                    robjPL.Dia = robjXml.ReadElementContentAsDouble();
                }
                else
                {
                    robjXml.Skip();
                }
            }
            // Reached after EOF, where Read just returns false. Every reader in this file ends
            // with this same closing step.
            robjXml.Read();
        }
        #endregion
        #region （公開メソッド）共通情報取得
        /// <summary>
        /// 共通情報を取得
        /// </summary>
        public bool GetData_Com(Enums.MstKind venmKind, int vintID, out MasterDataStore.Records.ComList robjList)
        {
            // Assigned first, so the out parameter holds an empty ComList even when the method
            // returns false.
            robjList = new Records.ComList();

            List<Records.DataBase> colData;
            // GetDataList supplies the common-record list for the master kind. If it reports
            // failure, there is nothing to search, and the method returns false with the empty
            // ComList.
            if (!GetDataList(venmKind, out colData))
            {
                return false;
            }

            int intIndex = -1;
            // Linear search on RecordId, where -1 marks not found and the first match wins if the
            // list holds the same ID twice. For example, searching IDs [5, 8, 8] for 8 stops at
            // index 1.
            for (int i = 0; i < colData.Count; i++)
            {
                if (colData[i].RecordId == vintID)
                {
                    intIndex = i;
                    break;
                }
            }
            if (intIndex == -1)
            {
                return false;
            }

            // FillComList builds a fresh ComList, so the empty one assigned above is replaced. The
            // method returns true even if the kind-specific part could not be filled.
            FillComList(venmKind, colData[intIndex], out robjList);

            return true;
        }

        /// <summary>
        /// データの存在チェック
        /// </summary>
        public bool CheckDataExist(Enums.MstKind venmMstKind, int vintID)
        {
            // FindIndexById returns -1 when no record of that kind has the ID, so any other value,
            // including 0, means the record exists.
            int s = FindIndexById(venmMstKind, vintID);
            if (s == -1) { return false; }

            return true;
        }

        /// <summary>
        /// 共通情報取得
        /// </summary>
        private void FillComList(Enums.MstKind venmKind, Records.DataBase robjIn, out MasterDataStore.Records.ComList robjOut)
        {
            // The common fields from ID to memo are copied for every kind before the switch, so
            // the result carries them even when the typed record cannot be fetched.
            robjOut = new Records.ComList();
            //ID
            robjOut.RecordId = robjIn.RecordId;
            //親ID
            robjOut.ParentID = robjIn.ParentID;
            //製作有無
            robjOut.MakeFlg = robjIn.MakeFlg;
            //並び順
            robjOut.OrderNo = robjIn.OrderNo;
            //名前
            robjOut.Name = robjIn.Name;
            //名称
            robjOut.NickName = robjIn.NickName;
            //備考
            robjOut.DMemo = robjIn.DMemo;

            // Each case fetches the full typed record by RecordId through the GetData overload
            // chosen by the out variable's type. If that fetch fails, the case breaks, and only
            // the common fields are set.
            switch (venmKind)
            {
                case Enums.MstKind.Sleeve:
                    {
                        Records.Sleeve obj;

                        // This call resolves to the Sleeve overload, which delegates to
                        // GetData_Sleeve.
                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //スリーブ種別
                        robjOut.SleeveKind = obj.SleeveKind;
                        //識別キー
                        robjOut.SleeveKey = obj.SleeveKey;
                        //リングタイプ
                        robjOut.HIRingType = obj.HIRingType;
                        //材質ID（主）
                        robjOut.BzMatID1 = obj.SVmat.BzMatID;
                        //鋼材情報
                        robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.SVmat.BzMat);
                        //材質ID（副）
                        robjOut.BzMatID2 = obj.PL.BzMatID;
                        //鋼材情報
                        robjOut.BzMatInfo2.Material = new SteelFrame.BarModel.BarTypes.Material(obj.PL.BzMat);

                        // Slot 1 holds the sleeve's main material (SVmat) and slot 2 the plate
                        // material (PL), and only the Material part of each MaterialInfo is set.
                        // Kind is the integer value of SleeveKind.
                        robjOut.Kind = (int)obj.SleeveKind;

                        break;
                    }
                case Enums.MstKind.DeckSubPL:
                    {
                        Records.DeckSubPL obj;
                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }

                        // Which sub-record supplies the material depends on Kind: Joint, Core or
                        // DeckPL. A Kind that matches none of these leaves the material slot as it
                        // is in the new ComList, but Kind itself is still copied below.
                        switch ((MasterDataStore.Enums.DeckSubPL.Kind)obj.Kind)
                        {
                            case MasterDataStore.Enums.DeckSubPL.Kind.Joint:
                                // The Joint sub-record spells its ID member BzMatId, unlike the
                                // BzMatID used by Core and DeckPL.
                                robjOut.BzMatID1 = obj.Joint.BzMatId;
                                robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.Joint.BzMat);
                                break;
                            case MasterDataStore.Enums.DeckSubPL.Kind.Core:
                                robjOut.BzMatID1 = obj.Core.BzMatID;
                                robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.Core.BzMat);
                                break;
                            case MasterDataStore.Enums.DeckSubPL.Kind.Deck:
                                robjOut.BzMatID1 = obj.DeckPL.BzMatID;
                                robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.DeckPL.BzMat);
                                break;
                        }

                        // Kind is copied as a raw integer whichever branch ran above.
                        robjOut.Kind = (int)obj.Kind;

                        break;
                    }
                case Enums.MstKind.RaiseBz:
                    {
                        Records.RaiseBz obj;

                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //本体材質ID
                        robjOut.BzMatID1 = obj.mat.BzMatID;
                        //本体鋼材情報
                        robjOut.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(obj.mat.BzMatInfo);
                        //フランジ鋼材情報
                        robjOut.BzMatID2 = obj.FBmat.BzMatID;
                        // Slot 1 receives the whole MaterialInfo, including center, span, filler
                        // and pair, while slot 2 gets only the flange Material. Kind is not set
                        // for this master kind.
                        robjOut.BzMatInfo2.Material = new SteelFrame.BarModel.BarTypes.Material(obj.FBmat.BzMat);
                        break;
                    }
                case Enums.MstKind.TempPiece:
                    {
                        Records.TempPieceParts obj;

                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //本体材質ID
                        robjOut.BzMatID1 = obj.BzMatID;
                        //本体鋼材情報
                        robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.BaseMaterial);
                        // Kind is set from the temp piece kind. The base material in slot 1 is the
                        // default, and the checks below may replace or adjust it, or set Width and
                        // Height, depending on that kind.
                        robjOut.Kind = (int)obj.Kind;

                        //種別によって取り込む寸法を変える
                        if (obj.Kind == Enums.TempPiece.Kind.NetHook)
                        {
                            // A net hook that is not the bolt type keeps the base material
                            // unchanged.
                            if (obj.NetHook.Kind != Enums.TempPiece.NetHookKind.Bolt)
                            {
                                break;
                            }

                            // For a bolt net hook, the base material is discarded, and a blank
                            // Material is filled with only the bolt's kind, diameter (WH) and
                            // length (FH).
                            robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material();

                            // The bolt kind list maps a bolt kind ID to a material kind ID. The
                            // first entry whose ID matches wins, and if none matches, wintID stays
                            // 0. For example, Bolt.Kind 3 matching an entry with ID 3 and
                            // ComMatKindID 12 gives Material.Kind 12.
                            int wintID = 0;
                            System.Collections.Generic.List<SteelFrame.zSFComBolt.typ.Kind> wcolData;
                            SteelFrame.zSFComBolt.List.Get.Kind(out wcolData);
                            for (int i = 0; i < wcolData.Count; i++)
                            {
                                if (obj.NetHook.Bolt.Kind == wcolData[i].ID)
                                {
                                    wintID = wcolData[i].ComMatKindID;
                                    break;
                                }
                            }
                            robjOut.BzMatInfo1.Material.Kind = wintID;
                            robjOut.BzMatInfo1.Material.WH = obj.NetHook.Bolt.Diameter;
                            robjOut.BzMatInfo1.Material.FH = obj.NetHook.Bolt.Len;

                            // Leaves the switch case, so the later kind checks are not reached.
                            break;
                        }
                        if (obj.Kind == Enums.TempPiece.Kind.HangPiece)
                        {
                            // PL1 pieces take their size from PLWidth and PLHeight, and every
                            // other kind takes the Ready dimensions. The material slot keeps the
                            // base material.
                            if (obj.HangPiece.Kind == Enums.TempPiece.HangBuiltKind.PL1)
                            {
                                robjOut.Width = obj.HangPiece.PL1.PLWidth;
                                robjOut.Height = obj.HangPiece.PL1.PLHeight;
                            }
                            else
                            {
                                robjOut.Width = obj.HangPiece.Ready.Width;
                                robjOut.Height = obj.HangPiece.Ready.Height;
                            }

                            break;
                        }
                        if (obj.Kind == Enums.TempPiece.Kind.BuiltPiece)
                        {
                            // Makes the same width and height choice as for HangPiece, applied to
                            // the BuiltPiece sub-record.
                            if (obj.BuiltPiece.Kind == Enums.TempPiece.HangBuiltKind.PL1)
                            {
                                robjOut.Width = obj.BuiltPiece.PL1.PLWidth;
                                robjOut.Height = obj.BuiltPiece.PL1.PLHeight;
                            }
                            else
                            {
                                robjOut.Width = obj.BuiltPiece.Ready.Width;
                                robjOut.Height = obj.BuiltPiece.Ready.Height;
                            }

                            break;
                        }
                        if (obj.Kind == Enums.TempPiece.Kind.HoleSet)
                        {
                            // For an anchor bolt, only WH is overwritten with the bolt diameter,
                            // so FH keeps the base material's value. Other hole sets set WH to the
                            // diameter and FH to the hole width.
                            if (obj.HoleSet.Kind == Enums.TempPiece.HoleSetKind.AnchorBolt)
                            {
                                robjOut.BzMatInfo1.Material.WH = obj.HoleSet.AnchorBolt.BoltDia;
                            }
                            else
                            {
                                robjOut.BzMatInfo1.Material.WH = obj.HoleSet.Diameter;
                                robjOut.BzMatInfo1.Material.FH = obj.HoleSet.HoleWidth;
                            }

                            break;
                        }

                        // Any other temp piece kind keeps just the base material and Kind.
                        break;
                    }
                case Enums.MstKind.SecStud:
                    {
                        Records.Stud obj;

                        // The stud fetch goes through the lock-guarded cache of GetData_Stud, so
                        // this call can load and cache the stud as a side effect.
                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //本体材質ID
                        robjOut.BzMatID1 = obj.BzMatID;
                        //本体鋼材情報
                        robjOut.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(obj.BzMatInfo);
                        //材質種別
                        robjOut.StudMatKind = obj.MatKind;
                        break;
                    }
                case Enums.MstKind.PartsEx_Parts:
                    {
                        Records.PartsEx_Parts obj;
                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //本体材質ID
                        robjOut.BzMatID1 = obj.BzMatID;
                        // The parts record holds a bare Material, so it is wrapped in a temporary
                        // MaterialInfo whose other members stay at their defaults. A second
                        // MaterialInfo is then built from that wrapper for the output.
                        SteelFrame.BarModel.BarTypes.MaterialInfo wk = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        wk.Material = new SteelFrame.BarModel.BarTypes.Material(obj.BzMat);
                        //本体鋼材情報
                        robjOut.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(wk);
                        // Width and Height come from the plate size of the part.
                        robjOut.Width = obj.PLWidth;
                        robjOut.Height = obj.PLHeight;

                        break;
                    }
                case Enums.MstKind.PartsEx_Material:
                    {
                        Records.PartsEx_Material2 obj;
                        if (!GetData(robjIn.RecordId, out obj))
                        {
                            break;
                        }
                        //本体材質ID
                        robjOut.BzMatID1 = obj.BzMatID;
                        // Uses the same wrapping as PartsEx_Parts, but from BaseMaterial and
                        // without any size.
                        SteelFrame.BarModel.BarTypes.MaterialInfo wk = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        wk.Material = new SteelFrame.BarModel.BarTypes.Material(obj.BaseMaterial);
                        //本体鋼材情報
                        robjOut.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo(wk);

                        break;
                    }
                case Enums.MstKind.Kanzashi:
                    {
                        Records.Kanzashi obj;
                        // Unlike the other cases, this uses a positive check, with the same
                        // effect: on failure only the common fields remain. Part one fills slot 1
                        // and part two fills slot 2.
                        if (GetData(robjIn.RecordId, out obj))
                        {
                            //親フレーム材質ID
                            robjOut.BzMatID1 = obj.PartOne.BzMatID;
                            //親フレーム鋼材情報
                            robjOut.BzMatInfo1.Material = new SteelFrame.BarModel.BarTypes.Material(obj.PartOne.BaseMaterial);
                            //子フレーム材質ID
                            robjOut.BzMatID2 = obj.PartTwo.BzMatID;
                            //子フレーム鋼材情報
                            robjOut.BzMatInfo2.Material = new SteelFrame.BarModel.BarTypes.Material(obj.PartTwo.BaseMaterial);
                        }
                        break;
                    }
                // These kinds, and any kind not listed, get the common fields only.
                case Enums.MstKind.RCBeam:
                case Enums.MstKind.RCBeam_Pore:
                case Enums.MstKind.RCColumn:
                case Enums.MstKind.RCColumn_Sep:
                case Enums.MstKind.RCColumn_LR:
                case Enums.MstKind.RCGirder:
                case Enums.MstKind.RCGirder_Pore:
                case Enums.MstKind.PartsEx:
                default:
                    {
                        break;
                    }
            }
        }
        #endregion

        #region （公開メソッド）取得（スタッド系）
        /// <summary>
        /// スタッド情報取得
        /// </summary>
        public bool GetData(int vintID, out MasterDataStore.Records.Stud robjStud)
        {
            // This is the overload FillComList uses for studs, and it adds nothing to
            // GetData_Stud.
            return GetData_Stud(vintID, out robjStud);
        }
        /// <summary>
        /// スタッド情報取得（個別）
        /// </summary>
        public bool GetData_Stud(int vintID, out MasterDataStore.Records.Stud robjStud)
        {
            // Locks on this instance, so concurrent callers of this method are serialised and do
            // not read and write the dictionary at the same time. Enter sits outside try, so Exit
            // in finally runs only after the lock is held.
            System.Threading.Monitor.Enter(this);
            try
            {
                StudEntry wobj;
                // On a cache hit, the caller gets a Stud constructed from the cached one, and the
                // flag stored with the entry is returned as the result.
                if (this.studEntriesById.TryGetValue(vintID, out wobj))
                {
                    robjStud = new MasterDataStore.Records.Stud(ref wobj.objStud);
                    return wobj.blnError;
                }
                // On a cache miss, the stud is loaded from the stud list and the outcome is
                // stored, so failed lookups are cached too and a missing ID is not searched again
                // on later calls. This method never removes entries.
                bool wblnRet = this.LoadStud(vintID, out robjStud);
                wobj = new StudEntry(wblnRet, ref robjStud);
                // Add would throw on a duplicate key, but the lookup above, made under the same
                // lock, guarantees the key is new here.
                this.studEntriesById.Add(vintID, wobj);
                return wblnRet;
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// スタッド情報取得（個別、ディレクト）
        /// </summary>
        private bool LoadStud(int vintID, out MasterDataStore.Records.Stud robjStud)
        {
            // Assigned first, so a failed lookup still returns a default Stud.
            robjStud = new MasterDataStore.Records.Stud();

            // FindIndexById gives the position of the record within the SecStud data, and that
            // position is used directly as the index into studs.
            int param = FindIndexById(MasterDataStore.Enums.MstKind.SecStud, vintID);
            if (param == -1)
            {
                return false;
            }

            // Builds a new Stud from the list entry instead of returning the list element itself.
            robjStud = new MasterDataStore.Records.Stud(this.studs[param]);

            return true;
        }

        /// <summary>
        /// スタッド情報全取得
        /// </summary>
        public void GetData(out System.Collections.Generic.List<MasterDataStore.Records.Stud> rcolStud)
        {
            // Delegates to GetData_All_Stud, which filters by make flag; GetDataStud_All is the
            // unfiltered variant.
            GetData_All_Stud(out rcolStud);
        }

        /// <summary>
        /// スタッド情報全取得
        /// </summary>
        public void GetData_All_Stud(out System.Collections.Generic.List<MasterDataStore.Records.Stud> rcolStud)
        {
            rcolStud = new System.Collections.Generic.List<MasterDataStore.Records.Stud>();
            // When the store is not open, the caller gets an empty list rather than an error.
            if (!this.isOpen) { return; }

            MasterDataStore.Records.Stud wobjStud;
            for (int i = 0; i < this.studs.Count; i++)
            {
                wobjStud = new MasterDataStore.Records.Stud(this.studs[i]);
                // Only studs whose make flag passes IsMakeFlagOn are returned, in list order.
                if (this.IsMakeFlagOn(wobjStud.MakeFlg))
                {
                    rcolStud.Add(wobjStud);
                }
            }
        }

        /// <summary>
        /// スタッド情報全取得
        /// </summary>
        public void GetDataStud_All(out System.Collections.Generic.List<MasterDataStore.Records.Stud> rcolStud)
        {
            // Works like GetData_All_Stud but without the make-flag filter: every stud is
            // returned, each as a newly constructed Stud, and the list is empty when the store is
            // not open.
            rcolStud = new System.Collections.Generic.List<MasterDataStore.Records.Stud>();
            if (!this.isOpen) { return; }

            MasterDataStore.Records.Stud wobjStud;
            for (int i = 0; i < this.studs.Count; i++)
            {
                wobjStud = new MasterDataStore.Records.Stud(this.studs[i]);
                rcolStud.Add(wobjStud);
            }
        }
        #endregion



        #region （公開メソッド）取得（スリーブ系）

        /// <summary>スリーブ取得</summary>
        public bool GetData(int vintID, out MasterDataStore.Records.Sleeve robjSleeve)
        {
            // This is the overload chosen by FillComList's Sleeve case, and it delegates directly
            // to GetData_Sleeve.
            return GetData_Sleeve(vintID, out robjSleeve);
        }
        #endregion

        #region （公開メソッド）取得（揚重BZ系）
        /// <summary>
        /// 揚重BZ情報取得
        /// </summary>
        public bool GetData(int vintID, out MasterDataStore.Records.RaiseBz robjData)
        {
            // This is the overload chosen by FillComList's RaiseBz case, and it delegates directly
            // to GetData_RaiseBz.
            return GetData_RaiseBz(vintID, out robjData);
        }
        #endregion
    }
}
