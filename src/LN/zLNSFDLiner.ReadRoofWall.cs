/*
 * Loads ten kinds of roof and wall records, such as pairs, faces, panels, sections and windows.
 * Each method reads one XML file whose elements sit under Root and stores each parsed record in
 * its own shared collection, keyed by the record's ID. Every method runs the same loop: find the
 * next element with its type name, read its children through a subtree reader, map the known
 * children to fields and Skip everything else. An Info child is read by msubRead_Info through a
 * Types.Info variable, and geometry children go to the point and line helpers. An exception in any
 * method stops that file and sets the shared mblnFileReadErr flag.
 */
using System.Xml;
using System.Drawing;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// Pair情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_Pair(object vobjPath)
        {
            // Kept outside the try so the finally block can see it; null means the file was never
            // opened.
            XmlReader objXmlRead = null;

            try
            {
                // XmlReader.Create treats the string as a path or URI. A missing file throws here
                // before the reader exists, so the finally block has nothing to close.
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                // The first element must be Root. Otherwise an XmlException goes to the catch and
                // nothing from this file is loaded.
                objXmlRead.ReadStartElement("Root");

                // Steps node by node and enters other elements instead of skipping them, so Pair
                // elements nested deeper under Root are read too. Closing tags are stepped past by
                // the Read below.
                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("Pair") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    // Filled only from the children listed below. No master-kind adjustment
                    // follows, unlike the joint readers, so the record is stored exactly as
                    // parsed.
                    Types.Pair typObj = new Types.Pair();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    // The first Read moves onto the Pair start tag and the second onto its first
                    // child. From here on, the subtree reader and the outer reader advance
                    // together.
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // Each branch consumes one child. ReadElementContent reads through the end
                    // tag, and Skip passes an unknown element with all its children. On the Pair's
                    // own closing tag, Skip just moves on, which ends the subtree. Color is stored
                    // as one packed ARGB integer with alpha in the top byte: for example, -65536
                    // (0xFFFF0000) gives opaque red, and 255 gives a fully transparent blue.
                    while (objXmlKnd.EOF == false)
                    {
                        // The Info child is read through a Types.Info local because a ref argument
                        // must have the parameter's exact type. No other branch in this method
                        // sets ID, which is used as the key below.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }

                        else if (objXmlKnd.IsStartElement("Color")) { typObj.Color = Color.FromArgb(objXmlKnd.ReadElementContentAsInt()); }

                        else if (objXmlKnd.IsStartElement("MainID")) { typObj.MainID = objXmlKnd.ReadElementContentAsInt(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolPair.Add(typObj.ID, typObj);
                }
            }
            catch
            {
                // Any failure ends this file's read without rethrowing. Pair records added before
                // the failure remain in mcolPair.
                mblnFileReadErr = true; //読み込みエラーあり
            }
            finally
            {
                //ファイルが開けてなかったらクローズしない
                if (objXmlRead != null)
                {
                    // Closing the top-level reader releases the file, whether the loop finished or
                    // the catch ran.
                    objXmlRead.Close();
                }
            }
        }

        /// <summary>
        /// RoofFace情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_RoofFace(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("RoofFace") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.RoofFace typObj = new Types.RoofFace();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // Unlike in the joint readers, unmapped children here are skipped with all
                    // their content instead of being handed to a base reader. If the same child
                    // appears twice, the last value read wins, because each branch simply
                    // overwrites its field.
                    while (objXmlKnd.EOF == false)
                    {
                        // KpArea, Pos and Vector are filled in place through refs to the record's
                        // fields by msubRead_DataKpArea and msubRead_3DPoint. A field whose
                        // element is missing keeps whatever the RoofFace constructor gave it.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("FloorID")) { typObj.FloorID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("KpArea")) { msubRead_DataKpArea(ref objXmlKnd, ref typObj.KpArea); }
                        else if (objXmlKnd.IsStartElement("Pos")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.Pos); }
                        else if (objXmlKnd.IsStartElement("Vector")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.Vector); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolRoofFace.Add(typObj.ID, typObj);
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
        /// RoofPanel情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_RoofPanel(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    // IsStartElement compares the qualified name exactly and is case-sensitive, so
                    // an element written with a prefix or in different case is passed over.
                    if (objXmlRead.IsStartElement("RoofPanel") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    // Built before any child is read, so a RoofPanel element with no recognised
                    // children is still stored, with the constructor's values and ID.
                    Types.RoofPanel typObj = new Types.RoofPanel();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // RoofPanel maps only Info, Name, NickName and Color. Name and NickName
                        // are read as plain text, and Color is the same packed ARGB integer as in
                        // msubRead_Pair.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }

                        else if (objXmlKnd.IsStartElement("NickName")) { typObj.NickName = objXmlKnd.ReadElementContentAsString(); }

                        else if (objXmlKnd.IsStartElement("Color")) { typObj.Color = Color.FromArgb(objXmlKnd.ReadElementContentAsInt()); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolRoofPanel.Add(typObj.ID, typObj);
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
        /// RoofPair情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_RoofPair(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("RoofPair") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.RoofPair typObj = new Types.RoofPair();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // Reads the same children as msubRead_Pair (Info, Name, Color and MainID), but
                    // into a RoofPair stored in mcolRoofPair.
                    while (objXmlKnd.EOF == false)
                    {
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("Color")) { typObj.Color = Color.FromArgb(objXmlKnd.ReadElementContentAsInt()); }
                        else if (objXmlKnd.IsStartElement("MainID")) { typObj.MainID = objXmlKnd.ReadElementContentAsInt(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolRoofPair.Add(typObj.ID, typObj);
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
        /// WallFace情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallFace(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallFace") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    // The indexed branches below write into PlanePos, DrawLimit and WallFaceSecID.
                    // They need the constructor to have created these arrays with at least four,
                    // two and two slots; a missing or shorter array throws, and the catch ends the
                    // read.
                    Types.WallFace typObj = new Types.WallFace();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    // A repeated child such as a second PlanePos1 simply overwrites the same slot.
                    // The arrays are never resized here.
                    while (objXmlKnd.EOF == false)
                    {
                        // Indexed children are told apart by the digit in the tag name. PlanePos0
                        // to PlanePos3 fill PlanePos[0] to PlanePos[3], and DrawLimit0/1 and
                        // WallFaceSecID0/1 fill slots 0 and 1. A ref to an array element lets
                        // msubRead_3DPoint write that slot in place. Offset and the limits are
                        // parsed as xs:double, so 12.5 reads but 12,5 throws, whatever the
                        // machine's culture.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("Code")) { typObj.Code = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("StreetID")) { typObj.StreetID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("BaseLine")) { msubRead_Line(ref objXmlKnd, ref typObj.BaseLine); }
                        else if (objXmlKnd.IsStartElement("BasePos")) { msubRead_Point(ref objXmlKnd, ref typObj.BasePos); }
                        else if (objXmlKnd.IsStartElement("Offset")) { typObj.Offset = objXmlKnd.ReadElementContentAsDouble(); }
                        else if (objXmlKnd.IsStartElement("PlanePos0")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.PlanePos[0]); }
                        else if (objXmlKnd.IsStartElement("PlanePos1")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.PlanePos[1]); }
                        else if (objXmlKnd.IsStartElement("PlanePos2")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.PlanePos[2]); }
                        else if (objXmlKnd.IsStartElement("PlanePos3")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.PlanePos[3]); }
                        else if (objXmlKnd.IsStartElement("DrawLimit0")) { typObj.DrawLimit[0] = objXmlKnd.ReadElementContentAsDouble(); }
                        else if (objXmlKnd.IsStartElement("DrawLimit1")) { typObj.DrawLimit[1] = objXmlKnd.ReadElementContentAsDouble(); }

                        else if (objXmlKnd.IsStartElement("WallFaceSecID0")) { typObj.WallFaceSecID[0] = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("WallFaceSecID1")) { typObj.WallFaceSecID[1] = objXmlKnd.ReadElementContentAsInt(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallFace.Add(typObj.ID, typObj);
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
        /// WallFaceSec情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallFaceSec(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallFaceSec") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    // WallFaceSec records are read on their own. The WallFaceID read below and the
                    // WallFaceSecID slots on faces are not matched against each other here.
                    Types.WallFaceSec typObj = new Types.WallFaceSec();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Type and Direct pass through byte before the enum cast, so stored values
                        // 0 to 255 map directly; for example, a Direct of 1 becomes
                        // WallFaceSec_Direct value 1. Pos here is a single double, not a point,
                        // and DrawLimit again needs a two-slot array from the constructor.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Type")) { typObj.Type = (Enums.WallFaceSec_Type)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("WallFaceID")) { typObj.WallFaceID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Direct")) { typObj.Direct = (Enums.WallFaceSec_Direct)(byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Pos")) { typObj.Pos = objXmlKnd.ReadElementContentAsDouble(); }
                        else if (objXmlKnd.IsStartElement("DrawLimit0")) { typObj.DrawLimit[0] = objXmlKnd.ReadElementContentAsDouble(); }
                        else if (objXmlKnd.IsStartElement("DrawLimit1")) { typObj.DrawLimit[1] = objXmlKnd.ReadElementContentAsDouble(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallFaceSec.Add(typObj.ID, typObj);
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
        /// WallWindow情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallWindow(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallWindow") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.WallWindow typObj = new Types.WallWindow();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // RectPos0 to RectPos3 fill RectPos[0] to RectPos[3] through element refs,
                        // so the constructor must supply a RectPos array with four slots. DimStyle
                        // passes through byte like the other enum fields. WallFaceID is stored as
                        // read, with no lookup in mcolWallFace.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("MstID")) { typObj.MstID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("WallFaceID")) { typObj.WallFaceID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("RectPos0")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.RectPos[0]); }
                        else if (objXmlKnd.IsStartElement("RectPos1")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.RectPos[1]); }
                        else if (objXmlKnd.IsStartElement("RectPos2")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.RectPos[2]); }
                        else if (objXmlKnd.IsStartElement("RectPos3")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.RectPos[3]); }
                        else if (objXmlKnd.IsStartElement("DimStyle")) { typObj.DimStyle = (Enums.WallWindow_DimStyle)(byte)objXmlKnd.ReadElementContentAsInt(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallWindow.Add(typObj.ID, typObj);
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
        /// WallAnother情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallAnother(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallAnother") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.WallAnother typObj = new Types.WallAnother();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // FaceNo is cast straight to byte, so values 0 to 255 are kept as they
                        // are. Core is read as a 3D point into the record's field.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("ConID")) { typObj.ConID = objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("FaceNo")) { typObj.FaceNo = (byte)objXmlKnd.ReadElementContentAsInt(); }
                        else if (objXmlKnd.IsStartElement("Core")) { msubRead_3DPoint(ref objXmlKnd, ref typObj.Core); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallAnother.Add(typObj.ID, typObj);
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
        /// WallPanel情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallPanel(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallPanel") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.WallPanel typObj = new Types.WallPanel();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Same children and handling as msubRead_RoofPanel, with the record stored
                        // in mcolWallPanel.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }

                        else if (objXmlKnd.IsStartElement("NickName")) { typObj.NickName = objXmlKnd.ReadElementContentAsString(); }

                        else if (objXmlKnd.IsStartElement("Color")) { typObj.Color = Color.FromArgb(objXmlKnd.ReadElementContentAsInt()); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallPanel.Add(typObj.ID, typObj);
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
        /// WallPair情報の読み込み
        /// </summary>
        /// <param name="vobjPath">ファイルパス(ユニーク)</param>
        private void msubRead_WallPair(object vobjPath)
        {
            XmlReader objXmlRead = null;

            try
            {
                objXmlRead = XmlReader.Create(vobjPath.ToString());

                objXmlRead.ReadStartElement("Root");

                while (objXmlRead.EOF == false)
                {
                    if (objXmlRead.IsStartElement("WallPair") == false)
                    {
                        objXmlRead.Read();
                        continue;
                    }

                    Types.WallPair typObj = new Types.WallPair();

                    //------------------------
                    //子ノードを個別に処理
                    //------------------------
                    var objXmlKnd = objXmlRead.ReadSubtree();
                    objXmlKnd.Read();
                    objXmlKnd.Read();
                    while (objXmlKnd.EOF == false)
                    {
                        // Same children as msubRead_Pair and msubRead_RoofPair. MainID is stored
                        // as read, with no lookup in any collection.
                        if (objXmlKnd.IsStartElement("Info")) { Types.Info typInfo = typObj; msubRead_Info(ref objXmlKnd, ref typInfo); }

                        else if (objXmlKnd.IsStartElement("Name")) { typObj.Name = objXmlKnd.ReadElementContentAsString(); }
                        else if (objXmlKnd.IsStartElement("Color")) { typObj.Color = Color.FromArgb(objXmlKnd.ReadElementContentAsInt()); }
                        else if (objXmlKnd.IsStartElement("MainID")) { typObj.MainID = objXmlKnd.ReadElementContentAsInt(); }

                        else { objXmlKnd.Skip(); }
                    }

                    //格納
                    mcolWallPair.Add(typObj.ID, typObj);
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
    }
}
