/*
 * Loads three kinds of joint records into the shared collections mcolJointSup, mcolJointLink and
 * mcolJointCombo, one XML file per method, with the records held under a Root element. Each method
 * walks its file node by node and opens a subtree reader for each element with its type name. It
 * fills a new record from the child elements it knows and hands every other child to
 * msubRead_JointBase. The three methods differ only in the element name, the record type and the
 * children they map. Any exception stops that file's read and sets the shared mblnFileReadErr flag
 * instead of propagating, and records already added stay in place.
 */
using System.Xml;
using Geometry;
using MstKind = LN.SteelMaster.Enums.MstKind;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// JointSup情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_JointSup(object vobjPath)
        {
            // Declared outside the try so the finally block can see it. It stays null when Create
            // throws, or when vobjPath is null and ToString throws inside the try.
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                // MoveToContent runs first, so the XML declaration and whitespace are passed over.
                // The first element must then be named Root, otherwise an XmlException goes to the
                // catch and no record from this file is loaded.
                objXmlRead.ReadStartElement("Root");

                // Goes through every node after Root one at a time, so a JointSup element is found
                // at any depth below Root, not only as a direct child.
                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("JointSup") == false)
                    {
                        // This branch also steps past the closing tag of each JointSup, where the
                        // outer reader is left once its subtree has been read to the end.
                        objXmlRead.Read();
                        continue;
                    }

                    Types.JointSup typJoint = new Types.JointSup();
                    // Default for a record that has no MstKind child. A MstKind element may
                    // overwrite it, and the MasterId check after the loop can overwrite it again.
                    typJoint.MstKind = MstKind.Joint;

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    // The subtree reader starts before the element, so the first Read lands on the
                    // JointSup start tag and the second on its first child. Reading the subtree
                    // also moves the outer reader forward.
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // Each branch must move the reader past the current node, or this loop never
                    // ends. ReadElementContentAsInt consumes the whole element, and the final
                    // branch also receives the record's own closing tag.
                    while (objXmlKnd.EOF == false)
                    {
                        // The integer passes through byte before the enum cast, so stored values
                        // from 0 to 255 map directly; for example, a Kind of 2 becomes
                        // JointSupKind value 2. The plane and face children below are filled in
                        // place through refs to the record's fields.
                        if (objXmlKnd.IsStartElement("Kind")) { typJoint.Kind = (Enums.JointSupKind)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstKind")) { typJoint.MstKind = (MstKind)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstID")) { typJoint.MasterId = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("NameID")) { typJoint.NameID = objXmlKnd.ReadElementContentAsInt(); }

                        //接合平面
                        else if (objXmlKnd.IsStartElement("PlanePos")) { msubRead_3DPoint(ref objXmlKnd, ref typJoint.PlanePos); }
                        else if (objXmlKnd.IsStartElement("PlaneVector")) { msubRead_3DPoint(ref objXmlKnd, ref typJoint.PlaneVector); }

                        //部材接合
                        else if (objXmlKnd.IsStartElement("ConSubID")) { typJoint.ConSubID = objXmlKnd.ReadElementContentAsInt(); }

                        else if (objXmlKnd.IsStartElement("SupInfo")) { msubRead_JointISupInfo(ref objXmlKnd, ref typJoint.SupInfo); }

                        //接合面
                        else if (objXmlKnd.IsStartElement("ConFace")) { msubRead_JointTConnectFace(ref objXmlKnd, ref typJoint.ConFace); }
                        else if (objXmlKnd.IsStartElement("ConFace_RipFillerSub")) { msubRead_JointRipFillerConnectFace(ref objXmlKnd, ref typJoint.ConFace_RipFillerSub, "ConFace_RipFillerSub"); }
                        else if (objXmlKnd.IsStartElement("ConFace_PipeFillerSub")) { msubRead_JointPipeFillerConnectFace(ref objXmlKnd, ref typJoint.ConFace_PipeFillerSub, "ConFace_PipeFillerSub"); } //梁貫通管用フィラー部材接合面

                        //T字用
                        else if (objXmlKnd.IsStartElement("StiffenerType")) { typJoint.StiffenerType = (Enums.JointT_StiffenerType)(byte)objXmlKnd.ReadElementContentAsInt(); }

                        else
                        {
                            // A ref argument must have the parameter's exact type, so the record
                            // goes through a local typed as JointBase. Every child not listed
                            // above, and the closing tag, comes here, and the loop advances only
                            // if msubRead_JointBase moves the reader.
                            Types.JointBase typBase = typJoint;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //マスター情報設定
                    if (typJoint.MasterId == 0)
                    {
                        // Runs after all children are read, so it overrides both the Joint default
                        // and any MstKind element. A record whose MasterId is still 0 here ends as
                        // MstKind.None, whatever its MstKind child said.
                        typJoint.MstKind = MstKind.None;
                    }

                    //格納
                    mcolJointSup.Add(typJoint.ID, typJoint);
                }
            }
            catch
            {
                // Catches every exception, from a missing file to non-numeric element text or a
                // failed Add, and stops reading this file without rethrowing. Records added before
                // the failure remain in the collection.
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    // Runs after success and after a swallowed exception alike, so the file is
                    // released in both cases.
                    objXmlRead.Close();
                }
            }
        }

        /// <summary>
        /// JointLink情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_JointLink(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("JointLink") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.JointLink typJoint = new Types.JointLink();
                    // Same order as in msubRead_JointSup: the record starts as Joint, a MstKind
                    // child may replace that, and a MasterId of 0 forces None after the loop.
                    typJoint.MstKind = MstKind.Joint;

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Only Kind, the master and name fields and the two connection IDs are
                        // mapped here. Every other child goes to msubRead_JointBase.
                        if (objXmlKnd.IsStartElement("Kind")) { typJoint.Kind = (Enums.JointLinkKind)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstKind")) { typJoint.MstKind = (MstKind)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstID")) { typJoint.MasterId = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("NameID")) { typJoint.NameID = objXmlKnd.ReadElementContentAsInt(); }

                        //接合方向
                        else if (objXmlKnd.IsStartElement("ConSubID")) { typJoint.ConSubID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("ConMainID")) { typJoint.ConMainID = objXmlKnd.ReadElementContentAsInt(); }

                        else
                        {
                            Types.JointBase typBase = typJoint;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //マスター情報設定
                    if (typJoint.MasterId == 0)
                    {
                        typJoint.MstKind = MstKind.None;
                    }

                    //格納
                    mcolJointLink.Add(typJoint.ID, typJoint);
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
        /// JointCombo情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_JointCombo(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("JointCombo") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.JointCombo typJoint = new Types.JointCombo();
                    typJoint.MstKind = MstKind.Joint;

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Besides the common fields, a combo record takes MaterialID and a
                        // DataInfo child, which msubRead_JointCombo_DataInfoPlate reads through a
                        // ref to the record's field.
                        if (objXmlKnd.IsStartElement("Kind")) { typJoint.Kind = (Enums.JointComboKind)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstKind")) { typJoint.MstKind = (MstKind)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MstID")) { typJoint.MasterId = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("NameID")) { typJoint.NameID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("MaterialID")) { typJoint.MaterialID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("DataInfo")) { msubRead_JointCombo_DataInfoPlate(ref objXmlKnd, ref typJoint.DataInfo); }
                        else
                        {
                            Types.JointBase typBase = typJoint;
                            msubRead_JointBase(ref objXmlKnd, ref typBase);
                        }
                    }

                    //マスター情報設定
                    if (typJoint.MasterId == 0)
                    {
                        typJoint.MstKind = MstKind.None;
                    }

                    //格納
                    mcolJointCombo.Add(typJoint.ID, typJoint);
                }
            }
            catch
            {
                // Sets the same flag that the Sup and Link readers set, so the flag alone cannot
                // show which file failed.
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
    }
}
