/*
 * Loads section-level parts (kanzashi, sleeves, sleeve plate combos and deck plates) into shared
 * collections keyed by record ID, one XML file per method, with elements under Root. Kanzashi,
 * sleeve and combo records hand every child they do not map to msubRead_JointBase. Deck plates
 * read their header through msubRead_Info and skip unknown children. A deck plate's Inside element
 * holds a list read by two overloads of msubRead_SecDeckPlate_Inside: the list overload walks the
 * children and calls the item overload for each entry. Each overload then steps its caller's
 * reader past the element it has consumed. Any exception stops the current file and sets
 * mblnFileReadErr.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// SecKanzashi情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_SecKanzashi(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    // Only elements named exactly SecKanzashi are taken. Because the walk visits
                    // every node below Root, the closing tag of each record already read is also
                    // passed over here.
                    if (objXmlRead.IsStartElement("SecKanzashi") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.SecKanzashi typObj = new Types.SecKanzashi();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // Component gets a new Types.Component before msubRead_Component fills it, so
                    // a later Component element replaces the object rather than merging into it.
                    // Coord and SideInfo are filled in the existing fields through refs.
                    while (objXmlKnd.EOF == false)
                    {
                        // MstID and ConID are stored as read. Unlike the joint readers, this
                        // method sets no MstKind and makes no adjustment when MstID is 0.
                        if (objXmlKnd.IsStartElement("MstID")) { typObj.MstID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("ConID")) { typObj.ConID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Coord")) { msubRead_SecPieceCoord(ref objXmlKnd, ref typObj.Coord); }

                        else if (objXmlKnd.IsStartElement("SideInfo")) { msubRead_Figure2D_SideInfo(ref objXmlKnd, ref typObj.SideInfo); }
                        else if (objXmlKnd.IsStartElement("Component")) { typObj.Component = new Types.Component(); msubRead_Component(ref objXmlKnd, ref typObj.Component); }

                        else
                        {
                            // Goes through a JointBase local because ref arguments need the exact
                            // parameter type. This branch also receives the record's closing tag
                            // and any unknown child, and the loop advances only if
                            // msubRead_JointBase moves the reader.
                            Types.JointBase typBase = typObj;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //格納
                    mcolSecKanzashi.Add(typObj.ID, typObj);
                }
            }
            catch
            {
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    objXmlRead.Close();
                }
            }
        }



        /// <summary>
        /// SecSleeve情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_SecSleeve(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("SecSleeve") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.SecSleeve typObj = new Types.SecSleeve();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // When a CoreLine element is present, it is replaced by a new zDL_3DLine
                    // before msubRead_3DLine fills it. A sleeve without a CoreLine element keeps
                    // whatever the constructor set.
                    while (objXmlKnd.EOF == false)
                    {
                        // Kind passes through byte before the enum cast, so stored values 0 to 255
                        // map directly. Dia and PLDia are xs:double text such as 165.2.
                        if (objXmlKnd.IsStartElement("Kind")) { typObj.Kind = (Enums.SecSleeveKind)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstID")) { typObj.MstID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("ConID")) { typObj.ConID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Dia")) { typObj.Dia = objXmlKnd.ReadElementContentAsDouble(); }
                        else if (objXmlKnd.IsStartElement("PLDia")) { typObj.PLDia = objXmlKnd.ReadElementContentAsDouble(); }

                        //梁貫通スリーブのみ
                        else if (objXmlKnd.IsStartElement("CoreLine")) { typObj.CoreLine = new Geometry.zDL_3DLine(); msubRead_3DLine(ref objXmlKnd, ref typObj.CoreLine); }

                        else if (objXmlKnd.IsStartElement("ConFace")) { msubRead_SecSleevePLConnectFace(ref objXmlKnd, ref typObj.ConFace); }

                        else if (objXmlKnd.IsStartElement("InpData")) { msubRead_SecSleeveInpData(ref objXmlKnd, ref typObj.InpData); }

                        else if (objXmlKnd.IsStartElement("ShapeID")) { typObj.ShapeID = objXmlKnd.ReadElementContentAsInt(); }

                        else if (objXmlKnd.IsStartElement("BIM")) { msubRead_SecSleeveBIM(ref objXmlKnd, ref typObj.BIM); }

                        else
                        {
                            Types.JointBase typBase = typObj;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //格納
                    mcolSecSleeve.Add(typObj.ID, typObj);
                }
            }
            catch
            {
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    objXmlRead.Close();
                }
            }
        }

        /// <summary>
        /// SecSleevePLCombo情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_SecSleevePLCombo(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("SecSleevePLCombo") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.SecSleevePLCombo typObj = new Types.SecSleevePLCombo();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Only DataInfo is mapped for the combo itself, and every other child goes
                        // to msubRead_JointBase. No branch here sets ID, which is used as the key
                        // below.
                        if (objXmlKnd.IsStartElement("DataInfo")) { msubRead_SecSleevePLCombo_DataInfoPlate(ref objXmlKnd, ref typObj.DataInfo); }

                        else
                        {
                            Types.JointBase typBase = typObj;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //格納
                    mcolSecSleevePLCombo.Add(typObj.ID, typObj);
                }
            }
            catch
            {
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    objXmlRead.Close();
                }
            }
        }

        /// <summary>
        /// SecDeckPlate情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_SecDeckPlate(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("SecDeckPlate") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.SecDeckPlate typObj = new Types.SecDeckPlate();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // DirectVector is read as a 2D point through msubRead_Point, while Pos and
                    // Vector are 3D. Inside goes to the list overload of
                    // msubRead_SecDeckPlate_Inside, chosen because typObj.Inside is a List, and
                    // that overload appends to the existing list.
                    while (objXmlKnd.EOF == false)
                    {
                        // Uses the Info header reader instead of msubRead_JointBase, and unknown
                        // children are skipped with all their content.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("MstID")) { typObj.MstID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("FloorID")) { typObj.FloorID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Attribute")) { msubRead_AttributeInfo(ref objXmlKnd, ref typObj.Attribute); }
                        else if (objXmlKnd.IsStartElement("KpArea")) { msubRead_DataKpArea(ref objXmlKnd, ref typObj.KpArea); }
                        else if (objXmlKnd.IsStartElement("Pos")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.Pos); }
                        else if (objXmlKnd.IsStartElement("Vector")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.Vector); }
                        else if (objXmlKnd.IsStartElement("DirectVector")) { msubRead_Point(ref objXmlKnd, ref typObj.DirectVector); }
                        else if (objXmlKnd.IsStartElement("Inside")) { msubRead_SecDeckPlate_Inside(ref objXmlKnd, ref typObj.Inside); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolSecDeckPlate.Add(typObj.ID, typObj);
                }
            }
            catch
            {
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    objXmlRead.Close();
                }
            }
        }

        /// <summary>
        /// SecDeckPlate_Inside情報の読み込み
        /// </summary>
        /// <param name="robjXml">XMLリーダ</param>
        /// <param name="rcolSecDeckPlate_Inside">SecDeckPlate_Inside情報リスト</param>
        private void msubRead_SecDeckPlate_Inside(ref XmlReader robjXml, ref List<Types.SecDeckPlate_Inside> rcolSecDeckPlate_Inside)
        {
            // Opens a subtree over the Inside element. The first Read lands on Inside itself and
            // the second on its first child.
            var objXmlKnd = robjXml.ReadSubtree();
            objXmlKnd.Read();
            objXmlKnd.Read();
            //------------------------
            //子ノードを個別に処理
            //------------------------
            while (objXmlKnd.EOF == false)
            {
                // Each SecDeckPlate_Inside child becomes a new item, added in document order.
                // Nothing checks InpID, so two entries with the same InpID are both kept; any
                // other child is skipped.
                if (objXmlKnd.IsStartElement("SecDeckPlate_Inside"))
                {
                    Types.SecDeckPlate_Inside typDeckInside = new Types.SecDeckPlate_Inside();
                    // Passing a ref to a single item selects the other overload, which consumes
                    // this child and then steps the reader past its closing tag.
                    msubRead_SecDeckPlate_Inside(ref objXmlKnd, ref typDeckInside);
                    // Appends to the list held by the deck plate, so that list must already exist.
                    // If Inside appears twice, the entries from both are added to the same list.
                    rcolSecDeckPlate_Inside.Add(typDeckInside);
                }
                else { objXmlKnd.Skip(); }
            }
            // Once the subtree is exhausted, the caller's reader sits on Inside's closing tag;
            // this Read moves past it to the next sibling.
            robjXml.Read();
        }

        /// <summary>
        /// SecDeckPlate_Inside情報の読み込み
        /// </summary>
        /// <param name="robjXml">XMLリーダ</param>
        /// <param name="robjSecDeckPlate_Inside">SecDeckPlate_Inside情報</param>
        private void msubRead_SecDeckPlate_Inside(ref XmlReader robjXml, ref Types.SecDeckPlate_Inside robjSecDeckPlate_Inside)
        {
            // Same subtree pattern as the list overload, applied to one SecDeckPlate_Inside
            // element.
            var objXmlKnd = robjXml.ReadSubtree();
            objXmlKnd.Read();
            objXmlKnd.Read();
            //------------------------
            //子ノードを個別に処理
            //------------------------
            while (objXmlKnd.EOF == false)
            {
                // Only InpID and KpArea are mapped. KpArea is filled in place through a ref to the
                // item's field, and a repeated InpID keeps the last value read.
                if (objXmlKnd.IsStartElement("InpID")) { robjSecDeckPlate_Inside.InpID = objXmlKnd.ReadElementContentAsInt(); }
                else if (objXmlKnd.IsStartElement("KpArea")) { msubRead_DataKpArea(ref objXmlKnd, ref robjSecDeckPlate_Inside.KpArea); }
                else { objXmlKnd.Skip(); }
            }
            // Moves the caller's reader past this element's closing tag, where it is left once the
            // subtree has been read to the end.
            robjXml.Read();
        }
    }
}
