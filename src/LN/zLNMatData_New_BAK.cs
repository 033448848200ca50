/*
 * Keeps a project's material records in memory and saves them as an XML .mst file in the input
 * folder, importing them once from the older .mdb database when no .mst exists. Open loads two
 * lists: material records keyed by kind and four sizes, and MaterialStd records that pair a
 * material ID with StdF, StdW and Seam values. Get turns a MaterialStd ID into a Material object
 * by joining both lists, and caches the result in dicMaterial. Add and Add_Direct find or create
 * matching records, fill new ones from the zSFComMaterial size tables, and rewrite the whole .mst
 * file whenever a record was added. Open comes first in use: it fills the lists and sets the path
 * that Write_File replaces.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;

namespace LN
{
    /// <summary>
    /// All state lives in instance fields. Get, Add, Add_Direct, Write_File, Read_File and
    /// Refresh_Size lock on the instance; Open, Close and Refresh_Size_ByComMaterial take no lock
    /// of their own. Monitor locks are re-entrant, so Add can call Write_File while it already
    /// holds the lock.
    /// </summary>
    public class zLNMatData_New_BAK
    {
        /// <summary>
        /// Data情報
        /// </summary>
        private static class Records
        {
            /// <summary>
            /// Material情報
            /// </summary>
            public class MaterialRecord
            {
                /// <summary>
                /// 材料記録ＩＤ
                /// </summary>
                public int Id;
                /// <summary>
                /// 共通の材料記録ＩＤ
                /// </summary>
                public int ComMatId;
                /// <summary>
                /// 種類ＩＤ
                /// </summary>
                public int int_KindID;
                /// <summary>
                /// 形状列挙
                /// </summary>
                public int int_Shape;
                /// <summary>
                /// サイズ１
                /// </summary>
                public double dbl_Size1;
                /// <summary>
                /// サイズ２
                /// </summary>
                public double dbl_Size2;
                /// <summary>
                /// サイズ３
                /// </summary>
                public double dbl_Size3;
                /// <summary>
                /// サイズ４
                /// </summary>
                public double dbl_Size4;
                /// <summary>
                /// サイズ文字列
                /// </summary>
                public string str_SizeString;
                /// <summary>
                /// 内Ｒ１
                /// </summary>
                public double Rad1;
                /// <summary>
                /// 内Ｒ２
                /// </summary>
                public double Rad2;
                /// <summary>
                /// 内Ｒ３
                /// </summary>
                public double Rad3;
                /// <summary>
                /// 単位重量
                /// </summary>
                public double dbl_UnitMass;
                /// <summary>
                /// 単位表面積
                /// </summary>
                public double dbl_UnitArea;
                /// <summary>
                /// 拡張ＩＤ
                /// </summary>
                public int ExtId;
                /// <summary>
                /// 拡張種類
                /// </summary>
                public int int_ExtType;

                /// <summary>
                /// Every numeric field starts at 0 and the size string starts empty rather than
                /// null, so a record that is never filled still writes and compares without null
                /// checks.
                /// </summary>
                public MaterialRecord()
                {
                    Id = 0;
                    ComMatId = 0;
                    int_KindID = 0;
                    int_Shape = 0;
                    dbl_Size1 = 0;
                    dbl_Size2 = 0;
                    dbl_Size3 = 0;
                    dbl_Size4 = 0;
                    str_SizeString = "";
                    Rad1 = 0;
                    Rad2 = 0;
                    Rad3 = 0;
                    dbl_UnitMass = 0;
                    dbl_UnitArea = 0;
                    ExtId = 0;
                    int_ExtType = 0;
                }

                /// <summary>
                /// Field-by-field copy. The default constructor runs first, but every field is then
                /// overwritten from vobjItem; the size string is shared, which is harmless because
                /// strings are immutable.
                /// </summary>
                public MaterialRecord(MaterialRecord vobjItem) : this()
                {
                    Id = vobjItem.Id;
                    ComMatId = vobjItem.ComMatId;
                    int_KindID = vobjItem.int_KindID;
                    int_Shape = vobjItem.int_Shape;
                    dbl_Size1 = vobjItem.dbl_Size1;
                    dbl_Size2 = vobjItem.dbl_Size2;
                    dbl_Size3 = vobjItem.dbl_Size3;
                    dbl_Size4 = vobjItem.dbl_Size4;
                    str_SizeString = vobjItem.str_SizeString;
                    Rad1 = vobjItem.Rad1;
                    Rad2 = vobjItem.Rad2;
                    Rad3 = vobjItem.Rad3;
                    dbl_UnitMass = vobjItem.dbl_UnitMass;
                    dbl_UnitArea = vobjItem.dbl_UnitArea;
                    ExtId = vobjItem.ExtId;
                    int_ExtType = vobjItem.int_ExtType;
                }
            }

            /// <summary>
            /// MaterialStd情報
            /// </summary>
            public class MaterialStdRecord
            {
                /// <summary>
                /// 記録ＩＤ
                /// </summary>
                public int Id;
                /// <summary>
                /// 材料記録ＩＤ
                /// </summary>
                public int int_ID_Material;
                /// <summary>
                /// スミ肉寸法規格記録ＩＤ
                /// </summary>
                public int StdFId;
                /// <summary>
                /// 溶接長寸法規格記録ＩＤ
                /// </summary>
                public int StdWId;
                /// <summary>
                /// Ｓ継手
                /// </summary>
                public byte byt_Seam;

                /// <summary>
                /// Zeroed defaults. Get_MaterialStd returns a record in this state when no ID
                /// matches, so int_ID_Material 0 then flows into the material lookup.
                /// </summary>
                public MaterialStdRecord()
                {
                    Id = 0;
                    int_ID_Material = 0;
                    StdFId = 0;
                    StdWId = 0;
                    byt_Seam = 0;
                }
                /// <summary>
                /// Copies all five fields. Get_MaterialStd uses it so that callers get a separate
                /// record, not the one stored in lstMaterialStd.
                /// </summary>
                public MaterialStdRecord(MaterialStdRecord vobjItem) : this()
                {
                    Id = vobjItem.Id;
                    int_ID_Material = vobjItem.int_ID_Material;
                    StdFId = vobjItem.StdFId;
                    StdWId = vobjItem.StdWId;
                    byt_Seam = vobjItem.byt_Seam;
                }
            }
        }

        /// <summary>
        /// Floor for both ID counters after a file is read. A list whose largest ID is 10000 or
        /// less still hands out 10001 as its next new ID.
        /// </summary>
        const int DEFAULT_ID = 10000;

        /// <summary>
        /// Both lists are replaced in Open and set to null in Close. Records are only appended,
        /// never removed, and the list order is the order written to the file.
        /// </summary>
        List<Records.MaterialRecord> lstMaterial = new List<Records.MaterialRecord>();
        List<Records.MaterialStdRecord> lstMaterialStd = new List<Records.MaterialStdRecord>();
        /// <summary>
        /// 材料情報
        /// </summary>
        Dictionary<int, SteelFrame.BarModel.BarTypes.Material> dicMaterial = new Dictionary<int, SteelFrame.BarModel.BarTypes.Material>();
        /// <summary>
        /// オープン済みフラグ
        /// </summary>
        bool b_Opened = false;

        /// <summary>
        /// Set by Open and used later by Read_File and Write_File, which take no path argument.
        /// </summary>
        string strFile_MST = "";
        /// <summary>
        /// Highest ID handed out or seen so far. Add_Material_User, Add_Material_Com and
        /// Add_Material_Direct pre-increment it to get each new material ID; intMaxID_MaterialStd
        /// plays the same role for MaterialStd records.
        /// </summary>
        int intMaxID_Material = 10000;
        int intMaxID_MaterialStd = 10000;

        /// <summary>
        /// 開く
        /// </summary>
        /// <param name="vstrInputFolder">入力フォルダパス</param>
        public bool Open(string vstrInputFolder)
        {
            // The .mdb path is needed only during this call, so it stays local, unlike the .mst
            // path.
            string strFile_MDB = "";
            // b_Opened goes back to false until the end of this method, and the cache is emptied
            // because its entries were built from the previous lists.
            b_Opened = false;
            dicMaterial.Clear();

            // Both file paths below are built by plain concatenation onto the folder string
            // returned here.
            vstrInputFolder = Geometry.zDLFile.AddFolderYen(vstrInputFolder);
            strFile_MDB = vstrInputFolder + "SFMatData.mdb";
            strFile_MST = vstrInputFolder + "SFMatData.mst";
            //========================================
            // 存在チェック
            //========================================
            bool b_FileExist_MDB = System.IO.File.Exists(strFile_MDB);
            // The .mst file takes precedence: the .mdb is read only when no .mst is present. When
            // neither exists, both lists stay empty.
            bool b_FileExist_MST = System.IO.File.Exists(strFile_MST);

            //========================================
            // mst読込
            //========================================
            lstMaterial = new List<Records.MaterialRecord>();
            // Fresh empty lists, so records from an earlier Open never mix with the ones read now.
            lstMaterialStd = new List<Records.MaterialStdRecord>();
            if (b_FileExist_MST == true)
            {
                // Read_File replaces the lists and counters for each section it finds. A section
                // missing from the file leaves its empty list and its current counter in place.
                Read_File();
            }

            //========================================
            // mdb読込（mstがなければ旧データから作る）
            //========================================
            else if (b_FileExist_MDB == true)
            {
                //[sp]MDB用ＤＬＬにアクセス
                var dbl = new Geometry.zDLMDBRead_All();
                // The reader mode follows the process bitness: IntPtr.Size is 8 in a 64-bit
                // process and 4 in a 32-bit one.
                if (IntPtr.Size == 8)//64bit
                {
                    dbl.prpMode_XML = true;
                }
                else//32bit
                {
                    dbl.prpMode_XML = false;
                }
                // The Temp folder from the project settings is passed along with the database
                // path.
                dbl.Open(strFile_MDB, SteelFrame.ProjectInfo.Sysp1.Temp);

                // 材料情報
                string strQ_Mat = "SELECT *  FROM Material ORDER BY [ID];";
                DataTable dtMat;
                // Rows come back ordered by ID, so lstMaterial keeps the database order.
                dbl.Get_Data_SQL(strQ_Mat, "[Material]", out dtMat);
                for (int i = 0; i < dtMat.Rows.Count; i++)
                {
                    var dr = dtMat.Rows[i];
                    var objInfo = new Records.MaterialRecord();
                    // Each column goes through ToString and Parse. A null column (DBNull prints as
                    // an empty string) or a non-numeric value throws, and Open stops before
                    // b_Opened is set.
                    objInfo.Id = int.Parse(dr["ID"].ToString());
                    objInfo.ComMatId = int.Parse(dr["ID_ComMat"].ToString());
                    objInfo.int_KindID = int.Parse(dr["KindID"].ToString());
                    objInfo.int_Shape = int.Parse(dr["Shape"].ToString());
                    objInfo.dbl_Size1 = double.Parse(dr["Size1"].ToString());
                    objInfo.dbl_Size2 = double.Parse(dr["Size2"].ToString());
                    objInfo.dbl_Size3 = double.Parse(dr["Size3"].ToString());
                    objInfo.dbl_Size4 = double.Parse(dr["Size4"].ToString());
                    objInfo.str_SizeString = dr["SizeString"].ToString();
                    objInfo.Rad1 = double.Parse(dr["Rad1"].ToString());
                    objInfo.Rad2 = double.Parse(dr["Rad2"].ToString());
                    objInfo.Rad3 = double.Parse(dr["Rad3"].ToString());
                    objInfo.dbl_UnitMass = double.Parse(dr["UnitMass"].ToString());
                    objInfo.dbl_UnitArea = double.Parse(dr["UnitArea"].ToString());
                    objInfo.ExtId = int.Parse(dr["ExtID"].ToString());
                    objInfo.int_ExtType = int.Parse(dr["ExtType"].ToString());
                    // The counter only rises here. On a fresh instance it starts at 10000, so rows
                    // with IDs 10001 to 10050 leave it at 10050, and the next new material gets
                    // 10051.
                    if (intMaxID_Material < objInfo.Id) intMaxID_Material = objInfo.Id;
                    lstMaterial.Add(objInfo);
                }

                // 材料規格情報
                string strQ_MatStd = "SELECT *  FROM MaterialStd ORDER BY [ID];";
                DataTable dtMatStd;
                dbl.Get_Data_SQL(strQ_MatStd, "[MaterialStd]", out dtMatStd);
                for (int i = 0; i < dtMatStd.Rows.Count; i++)
                {
                    var dr = dtMatStd.Rows[i];
                    var objInfo = new Records.MaterialStdRecord();
                    objInfo.Id = int.Parse(dr["ID"].ToString());
                    objInfo.int_ID_Material = int.Parse(dr["ID_Material"].ToString());
                    objInfo.StdFId = int.Parse(dr["ID_StdF"].ToString());
                    objInfo.StdWId = int.Parse(dr["ID_StdW"].ToString());
                    // byte.Parse accepts 0 to 255 only; a Seam value such as 256 throws an
                    // OverflowException.
                    objInfo.byt_Seam = byte.Parse(dr["Seam"].ToString());
                    if (intMaxID_MaterialStd < objInfo.Id) intMaxID_MaterialStd = objInfo.Id;
                    lstMaterialStd.Add(objInfo);
                }

                // The imported records are not written to .mst here; the file is created the first
                // time Write_File runs, which Add and Add_Direct trigger when they add a record.
                dbl.Close();
            }
            // Every path that reaches this point reports true, including the case where no file
            // existed and both lists are empty.
            b_Opened = true;
            return true;
        }
        /// <summary>
        /// ファイル書き込み
        /// </summary>
        public void Write_File()
        {
            // Locking keeps Add or Add_Direct on another thread from appending to the lists while
            // they are serialised.
            lock (this)
            {
                string FILE_XML = strFile_MST;
                // The random file name from Path.GetRandomFileName is joined to the Temp folder by
                // plain concatenation, like the input folder in Open.
                string FILE_XML_T = SteelFrame.ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();

                try
                {
                    // ＸＭＬファイルの作成
                    XmlWriter w = XmlWriter.Create(FILE_XML_T);
                    // The layout is Root, then MaterialInfo, then Material and MaterialStd, each
                    // holding one Data element per record. Read_File expects exactly these element
                    // names.
                    w.WriteStartDocument();
                    w.WriteStartElement("Root");

                    w.WriteStartElement("MaterialInfo");

                    // Records are written in list order. Read_Materials reads them back in the
                    // same order and recomputes the ID counter from the largest ID.
                    w.WriteStartElement("Material");
                    Write_Materials(ref w, ref lstMaterial);
                    w.WriteEndElement();

                    // MaterialStd rows go in their own section after Material, but Read_File
                    // accepts the two sections in either order.
                    w.WriteStartElement("MaterialStd");
                    Write_MaterialStds(ref w, ref lstMaterialStd);
                    w.WriteEndElement();
                    
                    // This closes MaterialInfo, and the next call closes Root; the start and end
                    // calls must stay paired or the XmlWriter throws.
                    w.WriteEndElement();

                    w.WriteEndElement();
                    w.WriteEndDocument();
                    // The writer is closed before the copy so that the temporary file is complete
                    // and flushed when it replaces the .mst.
                    w.Close();
                    // The live .mst file changes only here, after the whole document has been
                    // written, so an exception while writing leaves the previous file as it was.
                    // The true argument allows overwriting.
                    System.IO.File.Copy(FILE_XML_T, FILE_XML, true);
                    // The temporary copy is removed only after a successful copy.
                    System.IO.File.Delete(FILE_XML_T);
                }
                catch
                {
                    // A bare throw keeps the original exception and its stack trace; the lock
                    // statement still releases the lock on the way out.
                    throw;
                }
            }
        }
        /// <summary>
        /// ファイル読み込み
        /// </summary>
        private void Read_File()
        {
            // Read_File runs only from Open, which takes no lock, so this lock is the only guard
            // around replacing the lists during a read.
            lock (this)
            {
                // ＸＭＬファイルから読み込む
                XmlReader r = XmlReader.Create(strFile_MST);
                // Throws an XmlException unless the first content element is Root; it also steps
                // past the Root start tag so the loop below starts on Root's children.
                r.ReadStartElement("Root");//Root
                // Walks the rest of the document node by node. Only MaterialInfo elements are
                // opened; everything else is stepped over one node at a time.
                while (!(r.EOF == true))
                {
                    if (r.IsStartElement("MaterialInfo") == true)
                    {
                        // The subtree reader stops at the end of MaterialInfo, so the nested loops
                        // below cannot read past that element.
                        XmlReader r1 = r.ReadSubtree();
                        // The first Read moves onto MaterialInfo itself and the second steps into
                        // its first child; IsStartElement then skips any whitespace to the next
                        // element.
                        r1.Read();//MaterialInfo
                        r1.Read();
                        while (!(r1.EOF == true))
                        {
                            if (r1.IsStartElement("Material") == true)
                            {
                                // The out arguments replace lstMaterial and intMaxID_Material
                                // outright. If a file held two Material sections, the later one
                                // would win.
                                Read_Materials(ref r1, out lstMaterial, out intMaxID_Material);
                            }
                            else if (r1.IsStartElement("MaterialStd") == true)
                            {
                                Read_MaterialStds(ref r1, out lstMaterialStd, out intMaxID_MaterialStd);
                            }
                            else
                            {
                                // Unknown elements, and the closing tag of MaterialInfo, are
                                // skipped so the loop can reach EOF.
                                r1.Skip();
                            }
                        }
                    }
                    else
                    {
                        // Moves one node forward when the current node is not a MaterialInfo start
                        // tag, which also steps over end tags and whitespace.
                        r.Read();
                    }
                }
                // The reader and its file handle are released only on this normal path.
                r.Close();
            }
        }
        /// <summary>
        /// 材料情報ファイル読込
        /// </summary>
        private void Read_Materials(ref XmlReader r, out List<Records.MaterialRecord> vobjTempInfo, out int vintTempID)
        {
            // Both outputs get values before any reading, as C# requires for out parameters. An
            // empty section yields an empty list and a counter of 10000.
            vobjTempInfo = new List<Records.MaterialRecord>();
            vintTempID = DEFAULT_ID;

            // The subtree limits the loop to this one section element, written by Write_File as
            // Material and marked Tb here.
            XmlReader r1 = r.ReadSubtree();
            r1.Read();//Tb
            // After stepping onto the section element and then into it, every child is either a
            // Data record or something that gets skipped.
            r1.Read();
            while (!(r1.EOF == true))
            {
                if (r1.IsStartElement("Data") == true)
                {
                    Records.MaterialRecord objItem;
                    Read_Material(ref r1, out objItem);
                    vobjTempInfo.Add(objItem);
                    // Example: records with IDs 10003, 10001 and 10007 leave the counter at 10007,
                    // so the next new record is 10008.
                    if (vintTempID < objItem.Id) vintTempID = objItem.Id;
                }
                else
                {
                    r1.Skip();
                }
            }
            // Advances the outer reader past the section so that the caller's loop does not see
            // this element again.
            r.Read();
        }
        /// <summary>
        /// 材料情報ファイル読込
        /// </summary>
        private void Read_Material(ref XmlReader r, out Records.MaterialRecord vobjItem)
        {
            // Fields missing from a Data element keep the constructor's defaults (0 or an empty
            // string), so older files with fewer fields still load.
            vobjItem = new Records.MaterialRecord();

            XmlReader r1 = r.ReadSubtree();
            r1.Read();//Data
            r1.Read();
            // Child elements are matched by name, not by position, so their order inside Data does
            // not matter.
            while (!(r1.EOF == true))
            {
                if (r1.IsStartElement("ID") == true)
                {
                    // ReadElementContentAsInt reads the text and moves past the end tag, so no
                    // extra Read is needed in these branches. Non-numeric text throws an
                    // XmlException.
                    vobjItem.Id = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("ID_ComMat") == true)
                {
                    vobjItem.ComMatId = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("KindID") == true)
                {
                    vobjItem.int_KindID = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("Shape") == true)
                {
                    vobjItem.int_Shape = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("Size1") == true)
                {
                    // ReadElementContentAsDouble parses the XML number format (invariant, with a
                    // dot as the decimal sign), which matches how XmlWriter.WriteValue writes the
                    // doubles.
                    vobjItem.dbl_Size1 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("Size2") == true)
                {
                    vobjItem.dbl_Size2 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("Size3") == true)
                {
                    vobjItem.dbl_Size3 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("Size4") == true)
                {
                    vobjItem.dbl_Size4 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("SizeString") == true)
                {
                    // The size string is read as written; an empty element gives an empty string.
                    vobjItem.str_SizeString = r1.ReadElementContentAsString();
                }
                else if (r1.IsStartElement("Rad1") == true)
                {
                    vobjItem.Rad1 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("Rad2") == true)
                {
                    vobjItem.Rad2 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("Rad3") == true)
                {
                    vobjItem.Rad3 = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("UnitMass") == true)
                {
                    vobjItem.dbl_UnitMass = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("UnitArea") == true)
                {
                    vobjItem.dbl_UnitArea = r1.ReadElementContentAsDouble();
                }
                else if (r1.IsStartElement("ExtID") == true)
                {
                    vobjItem.ExtId = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("ExtType") == true)
                {
                    vobjItem.int_ExtType = r1.ReadElementContentAsInt();
                }
                else
                {
                    // Unknown child elements and the closing Data tag are skipped, which lets the
                    // loop end at EOF.
                    r1.Skip();
                }
            }
            // Moves the caller's reader past this Data element so its loop can look for the next
            // one.
            r.Read();
        }
        /// <summary>
        /// 材料情報ファイル読込
        /// </summary>
        private void Read_MaterialStds(ref XmlReader r, out List<Records.MaterialStdRecord> vobjTempInfo, out int vintTempID)
        {
            // Same scheme as Read_Materials: the list starts empty and the counter starts at 10000
            // before any Data element is read.
            vobjTempInfo = new List<Records.MaterialStdRecord>();
            vintTempID = DEFAULT_ID;

            XmlReader r1 = r.ReadSubtree();
            r1.Read();//Tb
            r1.Read();
            while (!(r1.EOF == true))
            {
                if (r1.IsStartElement("Data") == true)
                {
                    Records.MaterialStdRecord objItem;
                    Read_MaterialStd(ref r1, out objItem);
                    vobjTempInfo.Add(objItem);
                    // Keeps the largest MaterialStd ID, which Add and Add_Direct pre-increment for
                    // new records.
                    if (vintTempID < objItem.Id) vintTempID = objItem.Id;
                }
                else
                {
                    r1.Skip();
                }
            }
            // Moves the outer reader past the MaterialStd section.
            r.Read();
        }
        /// <summary>
        /// 材料情報ファイル読込
        /// </summary>
        private void Read_MaterialStd(ref XmlReader r, out Records.MaterialStdRecord vobjItem)
        {
            // Missing elements leave zero, so a record without ID_Material points at material 0.
            vobjItem = new Records.MaterialStdRecord();

            XmlReader r1 = r.ReadSubtree();
            r1.Read();//Data
            r1.Read();
            while (!(r1.EOF == true))
            {
                if (r1.IsStartElement("ID") == true)
                {
                    vobjItem.Id = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("ID_Material") == true)
                {
                    vobjItem.int_ID_Material = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("ID_StdF") == true)
                {
                    vobjItem.StdFId = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("ID_StdW") == true)
                {
                    vobjItem.StdWId = r1.ReadElementContentAsInt();
                }
                else if (r1.IsStartElement("Seam") == true)
                {
                    // Seam is written as an int and narrowed back to byte. Outside a checked
                    // context a value above 255 wraps, for example 300 becomes 44.
                    vobjItem.byt_Seam = (byte)r1.ReadElementContentAsInt();
                }
                else
                {
                    r1.Skip();
                }
            }
            // Moves the caller's reader past this Data element.
            r.Read();
        }
        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            //================================================================
            // まだ開いていなければ、閉じる必要はない
            // →閉じたあと終了すると閉じるたびに毎回このルーチンが呼ばれてしまう
            //================================================================
            if (b_Opened != true)
            {
                // b_Opened becomes true only at the end of Open, so an Open that threw also
                // returns here without touching the lists.
                return;
            }
            // Clears the cache and drops both lists. b_Opened, strFile_MST and the ID counters
            // keep their values.
            dicMaterial.Clear();
            // Open must run again before Get with an uncached ID, Add, Add_Direct,
            // Refresh_Size_ByComMaterial or Write_File is used, because Open recreates both lists.
            lstMaterial = null;
            lstMaterialStd = null;
        }
        /// <summary>
        /// 材料規格情報のみ読込
        /// </summary>
        /// <param name="vintID_MaterialStd"></param>
        /// <param name="robjInfo"></param>
        private void Get_MaterialStd(int vintID_MaterialStd, out Records.MaterialStdRecord robjInfo)
        {
            // When no record has the requested ID, the caller receives this zeroed record instead
            // of null.
            robjInfo = new Records.MaterialStdRecord();
            //=====================================
            // 材料規格情報
            //=====================================
            var objInfo = new Records.MaterialStdRecord();
            // Linear search that returns the first record with that ID, or null.
            objInfo = lstMaterialStd.Find(objSearch => objSearch.Id == vintID_MaterialStd);
            // The caller gets a copy, so changes to robjInfo do not affect lstMaterialStd.
            if (objInfo != null)
            {
                //----------------------------------
                // 情報設定
                //----------------------------------
                robjInfo = new Records.MaterialStdRecord(objInfo);
            }
        }
        /// <summary>
        /// 材料情報読込
        /// </summary>
        /// <param name="vintID_Material"></param>
        /// <param name="robjMaterial"></param>
        private void Get_Material(int vintID_Material, ref SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            //=====================================
            // 材料情報
            //=====================================
            var objInfo = new Records.MaterialRecord();
            // When no material has this ID, robjMaterial is left exactly as the caller passed it
            // in, with no error.
            objInfo = lstMaterial.Find(objSearch => objSearch.Id == vintID_Material);
            if (objInfo != null)
            {
                //----------------------------------
                // 情報設定
                //----------------------------------
                robjMaterial.Kind = objInfo.int_KindID;
                // int_Shape is converted through its decimal string. Enum.Parse accepts a numeric
                // string even when no named member of Shape has that value.
                robjMaterial.Shape = (SteelFrame.BarModel.BarEnums.Shape)Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Shape), objInfo.int_Shape.ToString());
                // Size1 to Size4 map to WH, FH, WT and FT in that order; Write_Material, the Add
                // methods and Refresh_Size_ByComMaterial use the same mapping.
                robjMaterial.WH = objInfo.dbl_Size1;
                robjMaterial.FH = objInfo.dbl_Size2;
                robjMaterial.WT = objInfo.dbl_Size3;
                robjMaterial.FT = objInfo.dbl_Size4;
                robjMaterial.R1 = objInfo.Rad1;
                robjMaterial.R2 = objInfo.Rad2;
                robjMaterial.R3 = objInfo.Rad3;
                robjMaterial.UnitMass = objInfo.dbl_UnitMass;
                robjMaterial.UnitArea = objInfo.dbl_UnitArea;
                robjMaterial.Size = objInfo.str_SizeString;
            }
        }

        /// <summary>
        /// 材料情報読込
        /// </summary>
        /// <param name="vintID_MaterialStd"></param>
        /// <param name="robjMaterial"></param>
        public void Get(int vintID_MaterialStd, out SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            // Serialises cache lookups and inserts, because Dictionary is not safe for concurrent
            // use.
            lock (this)
            {
                SteelFrame.BarModel.BarTypes.Material objMaterial;
                // On a hit the caller gets a new Material built by its copy constructor, not the
                // cached instance itself.
                if (dicMaterial.TryGetValue(vintID_MaterialStd, out objMaterial) == true)
                {
                    robjMaterial = new SteelFrame.BarModel.BarTypes.Material(objMaterial);
                    return;
                }

                // On a miss the result is built from a fresh Material, so any field that neither
                // lookup sets keeps the Material defaults.
                robjMaterial = new SteelFrame.BarModel.BarTypes.Material();
                //=====================================
                // 材料規格情報読込
                //=====================================
                var objMatStd = new Records.MaterialStdRecord();
                // When no MaterialStd record matches, the zeroed record comes back, so StdF, StdW
                // and Seam become 0 and material 0 is looked up next.
                Get_MaterialStd(vintID_MaterialStd, out objMatStd);
                // The StdF, StdW and Seam values come from the MaterialStd record; Get_Material
                // then fills in the kind, shape and sizes.
                robjMaterial.StdF = objMatStd.StdFId;
                robjMaterial.StdW = objMatStd.StdWId;
                robjMaterial.Seam = objMatStd.byt_Seam;
                //=====================================
                // 材料情報読込
                //=====================================
                Get_Material(objMatStd.int_ID_Material, ref robjMaterial);
                // The cache stores its own copy, so later changes the caller makes to robjMaterial
                // do not reach it. Even an ID with no matching record gets a cache entry.
                objMaterial = new SteelFrame.BarModel.BarTypes.Material(robjMaterial);
                // Add would throw on a duplicate key, but the TryGetValue miss above and the lock
                // keep this key from being present.
                dicMaterial.Add(vintID_MaterialStd, objMaterial);
            }
        }
        /// <summary>
        /// 共通材料情報からサイズ情報を最新の状態にする
        /// </summary>
        public void Refresh_Size_ByComMaterial()
        {
            // The cache is emptied first because the recalculation below changes values that
            // earlier Get calls copied out.
            dicMaterial.Clear();
            for (int i = 0; i < lstMaterial.Count; i++)
            {
                //----------------------------------
                // 材料記録
                //----------------------------------
                var objInfo = lstMaterial[i];
                // Shape is not set on this temporary object; only Kind and the size fields are
                // needed for Refresh_Size to look up the tables.
                var objMat = new SteelFrame.BarModel.BarTypes.Material();
                objMat.Kind = objInfo.int_KindID;
                objMat.WH = objInfo.dbl_Size1;
                objMat.FH = objInfo.dbl_Size2;
                objMat.WT = objInfo.dbl_Size3;
                objMat.FT = objInfo.dbl_Size4;
                objMat.R1 = objInfo.Rad1;
                objMat.R2 = objInfo.Rad2;
                objMat.R3 = objInfo.Rad3;
                objMat.UnitMass = objInfo.dbl_UnitMass;
                objMat.UnitArea = objInfo.dbl_UnitArea;
                objMat.Size = objInfo.str_SizeString;
                // Refresh_Size takes its own lock for each record; this loop takes none.
                Refresh_Size(ref objMat);
                // Only the derived values are written back. Kind, the four sizes, ComMatId and the
                // IDs stay unchanged, and nothing is saved to the file until Write_File is called.
                objInfo.Rad1 = objMat.R1;
                objInfo.Rad2 = objMat.R2;
                objInfo.Rad3 = objMat.R3;
                objInfo.dbl_UnitMass = objMat.UnitMass;
                objInfo.dbl_UnitArea = objMat.UnitArea;
                objInfo.str_SizeString = objMat.Size;
            }
        }
        /// <summary>
        /// サイズからデータ検索
        /// </summary>
        /// <param name="robjMaterial"></param>
        private void Refresh_Size(ref SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            // Refresh_Size is called here only from Refresh_Size_ByComMaterial, with one temporary
            // Material per stored record.
            lock (this)
            {
                //----------------------------------
                // ユーザーサイズの有無
                //----------------------------------
                string strUserString;
                // The result picks the user table or the common table below; the user string
                // itself is not used in this method.
                bool b_User = SteelFrame.zSFComMaterial.IsExist_Size_User(robjMaterial, out strUserString);

                //----------------------------------
                // 登録サイズ表から番号検索（該当番号＋片ｻｲｽﾞの種類）
                //----------------------------------
                int intHeadNo = 0;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                // The kind's ShapeID decides the LBL handling both before and after the table
                // search.
                SteelFrame.zSFComMaterial.Get.Kind(robjMaterial.Kind, out objKind);
                SteelFrame.BarModel.BarTypes.Material objNewSize = new SteelFrame.BarModel.BarTypes.Material();
                objNewSize.Kind = robjMaterial.Kind;
                objNewSize.WH = robjMaterial.WH;
                // For LBL kinds the search sees FH as 0, so FH plays no part in the table match.
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //山形不等辺はサイズ修正不可
                    objNewSize.FH = 0;
                }
                else
                {
                    objNewSize.FH = robjMaterial.FH;
                }
                objNewSize.WT = robjMaterial.WT;
                objNewSize.FT = robjMaterial.FT;

                // objSR is filled from the user table or the common table according to b_User, and
                // then searched.
                var objSR = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                if (b_User == true)
                {
                    //ユーザーサイズあり
                    SteelFrame.zSFComMaterial.Get_Record_Size_User(robjMaterial.Kind, ref objSR);
                }
                else
                {
                    //ユーザーサイズなし
                    SteelFrame.zSFComMaterial.Get_Record_Size_Com(robjMaterial.Kind, ref objSR);
                }
                // objNewSize is passed by ref, and its Size, R1 to R3, UnitMass and UnitArea are
                // read afterwards. The head number output is not used further in this method.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objSR, ref objNewSize, ref intHeadNo);

                //山形不等辺はサイズ修正不可（どちらの値にしても不等辺になることはないので）
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //横——
                    if (robjMaterial.FH == 0)
                    {
                        // For LBL kinds the size string is built from the stored WH and FH, not
                        // from the table: WH 100 with FH 0 gives 100.
                        robjMaterial.Size = robjMaterial.WH.ToString();
                    }
                    //不等辺
                    else
                    {
                        // WH 100 with FH 75 gives 100x75; both numbers come from double.ToString
                        // in the current culture.
                        robjMaterial.Size = robjMaterial.WH.ToString() + "x" + robjMaterial.FH.ToString();
                    }
                }
                else
                {
                    // Other shapes take the table's size string as is.
                    robjMaterial.Size = objNewSize.Size;
                }
                // The radii, unit mass and unit area come from the table for every shape, LBL
                // included.
                robjMaterial.R1 = objNewSize.R1;
                robjMaterial.R2 = objNewSize.R2;
                robjMaterial.R3 = objNewSize.R3;
                robjMaterial.UnitMass = objNewSize.UnitMass;
                robjMaterial.UnitArea = objNewSize.UnitArea;
            }
        }
        /// <summary>
        /// 材料情報データ記録
        /// </summary>
        /// <param name="w"></param>
        /// <param name="vlstInfo"></param>
        private void Write_Materials(ref XmlWriter w, ref List<Records.MaterialRecord> vlstInfo)
        {
            // One Data element per record, in list order.
            for (int i = 0; i < vlstInfo.Count; i++)
            {
                Records.MaterialRecord objItem = vlstInfo[i];
                // Each Data element is opened and closed here, so Write_Material writes only the
                // child fields.
                w.WriteStartElement("Data");
                Write_Material(ref w, ref objItem);
                w.WriteEndElement();
            }
        }
        /// <summary>
        /// 材料情報データ記録
        /// </summary>
        /// <param name="w"></param>
        /// <param name="vobjItem"></param>
        private void Write_Material(ref XmlWriter w, ref Records.MaterialRecord vobjItem)
        {
            // Each field becomes a child element whose name must match a branch in Read_Material,
            // or that value is skipped when the file is read back.
            w.WriteStartElement("ID");
            w.WriteValue(vobjItem.Id);
            w.WriteEndElement();
            w.WriteStartElement("ID_ComMat");
            w.WriteValue(vobjItem.ComMatId);
            w.WriteEndElement();
            w.WriteStartElement("KindID");
            w.WriteValue(vobjItem.int_KindID);
            w.WriteEndElement();
            w.WriteStartElement("Shape");
            w.WriteValue(vobjItem.int_Shape);
            w.WriteEndElement();
            w.WriteStartElement("Size1");
            w.WriteValue(vobjItem.dbl_Size1);
            w.WriteEndElement();
            w.WriteStartElement("Size2");
            w.WriteValue(vobjItem.dbl_Size2);
            w.WriteEndElement();
            w.WriteStartElement("Size3");
            w.WriteValue(vobjItem.dbl_Size3);
            w.WriteEndElement();
            w.WriteStartElement("Size4");
            w.WriteValue(vobjItem.dbl_Size4);
            w.WriteEndElement();
            w.WriteStartElement("SizeString");
            // The size string is written as element text, which XmlWriter escapes where needed.
            w.WriteValue(vobjItem.str_SizeString);
            w.WriteEndElement();
            w.WriteStartElement("Rad1");
            w.WriteValue(vobjItem.Rad1);
            w.WriteEndElement();
            w.WriteStartElement("Rad2");
            w.WriteValue(vobjItem.Rad2);
            w.WriteEndElement();
            w.WriteStartElement("Rad3");
            w.WriteValue(vobjItem.Rad3);
            w.WriteEndElement();
            w.WriteStartElement("UnitMass");
            w.WriteValue(vobjItem.dbl_UnitMass);
            w.WriteEndElement();
            w.WriteStartElement("UnitArea");
            w.WriteValue(vobjItem.dbl_UnitArea);
            w.WriteEndElement();
            w.WriteStartElement("ExtID");
            w.WriteValue(vobjItem.ExtId);
            w.WriteEndElement();
            w.WriteStartElement("ExtType");
            w.WriteValue(vobjItem.int_ExtType);
            w.WriteEndElement();
        }
        /// <summary>
        /// 材料情報データ記録
        /// </summary>
        /// <param name="w"></param>
        /// <param name="vlstInfo"></param>
        private void Write_MaterialStds(ref XmlWriter w, ref List<Records.MaterialStdRecord> vlstInfo)
        {
            // Same layout as Write_Materials, with MaterialStd records in list order.
            for (int i = 0; i < vlstInfo.Count; i++)
            {
                Records.MaterialStdRecord objItem = vlstInfo[i];
                w.WriteStartElement("Data");
                // Write_MaterialStd writes only the children; the Data element is opened and
                // closed here.
                Write_MaterialStd(ref w, ref objItem);
                w.WriteEndElement();
            }
        }
        /// <summary>
        /// 材料情報データ記録
        /// </summary>
        /// <param name="w"></param>
        /// <param name="vobjItem"></param>
        private void Write_MaterialStd(ref XmlWriter w, ref Records.MaterialStdRecord vobjItem)
        {
            w.WriteStartElement("ID");
            w.WriteValue(vobjItem.Id);
            w.WriteEndElement();
            w.WriteStartElement("ID_Material");
            w.WriteValue(vobjItem.int_ID_Material);
            w.WriteEndElement();
            w.WriteStartElement("ID_StdF");
            w.WriteValue(vobjItem.StdFId);
            w.WriteEndElement();
            w.WriteStartElement("ID_StdW");
            w.WriteValue(vobjItem.StdWId);
            w.WriteEndElement();
            w.WriteStartElement("Seam");
            // Seam is written as an int, which Read_MaterialStd narrows back to byte.
            w.WriteValue((int)vobjItem.byt_Seam);
            w.WriteEndElement();
        }
        /// <summary>
        /// 材料情報データの追加（通常のデータのみ検索可能）
        /// </summary>
        /// <param name="vobjMaterial"></param>
        public int Add(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            // Holds the lock across the lookups, the possible append, the file write and the
            // return value, so concurrent Add and Add_Direct calls cannot hand out the same new
            // ID.
            lock (this)
            {
                int intID_MaterialStd = 0;
                //=====================================
                // 材料情報の追加
                //=====================================
                bool b_New_Material;
                int intID_Material = 0;
                // b_New_Material reports whether a material record was appended, and decides
                // together with the MaterialStd step below whether the file is rewritten.
                intID_Material = Add_Material(vobjMaterial, out b_New_Material);

                //=====================================
                // 材料情報
                //=====================================
                var objInfo = new Records.MaterialStdRecord();
                // A MaterialStd record is reused only when the material ID and all three of StdF,
                // StdW and Seam match exactly.
                objInfo = lstMaterialStd.Find(objSearch =>
                    objSearch.int_ID_Material == intID_Material
                    && objSearch.StdFId == vobjMaterial.StdF
                    && objSearch.StdWId == vobjMaterial.StdW
                    && objSearch.byt_Seam == vobjMaterial.Seam);
                // Null means no record matches this combination, so a new MaterialStd record is
                // needed.
                if (objInfo == null)
                {
                    //----------------------------------
                    // 情報設定
                    //----------------------------------
                    var ojbInfoNew = new Records.MaterialStdRecord();
                    ojbInfoNew.int_ID_Material = intID_Material;
                    ojbInfoNew.StdFId = vobjMaterial.StdF;
                    ojbInfoNew.StdWId = vobjMaterial.StdW;
                    ojbInfoNew.byt_Seam = vobjMaterial.Seam;
                    //----------------------------------
                    // 記録の追加
                    //----------------------------------
                    intMaxID_MaterialStd++;
                    // With no stored records the counter sits at 10000, so the first new
                    // MaterialStd gets 10001; after reading a file whose largest ID is 10025, the
                    // next one is 10026.
                    ojbInfoNew.Id = intMaxID_MaterialStd;
                    lstMaterialStd.Add(ojbInfoNew);
                    intID_MaterialStd = ojbInfoNew.Id;
                    // Marks that a new MaterialStd record was added, so the file is rewritten even
                    // when the material record already existed.
                    b_New_Material = true;
                }
                else
                {
                    // An existing combination returns its ID and, unless the material itself was
                    // new, causes no file write.
                    intID_MaterialStd = objInfo.Id;
                }
                //----------------------------------
                // ファイル書き込み
                //----------------------------------
                if (b_New_Material == true)
                {
                    // The full list set is written each time anything was added, and Write_File
                    // replaces the .mst file as a whole.
                    Write_File();
                }
                // The MaterialStd ID returned here is the key that Get takes.
                return intID_MaterialStd;
            }
        }
        /// <summary>
        /// 材料情報データの追加（使われていないサイズも検索可能）
        /// </summary>
        /// <param name="vobjMaterial"></param>
        public int Add_Direct(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            // Same flow as Add, except that the material record is found or created by
            // Add_Material_Direct.
            lock (this)
            {
                int intID_MaterialStd = 0;
                //=====================================
                // 材料情報の追加
                //=====================================
                bool b_New_Material;
                int intID_Material = 0;
                // Unlike Add_Material, this path does not check for a user size and does not
                // filter on ComMatId.
                intID_Material = Add_Material_Direct(vobjMaterial, out b_New_Material);

                //=====================================
                // 材料情報
                //=====================================
                var objInfo = new Records.MaterialStdRecord();
                // The MaterialStd lookup and creation are the same as in Add.
                objInfo = lstMaterialStd.Find(objSearch =>
                    objSearch.int_ID_Material == intID_Material
                    && objSearch.StdFId == vobjMaterial.StdF
                    && objSearch.StdWId == vobjMaterial.StdW
                    && objSearch.byt_Seam == vobjMaterial.Seam);
                if (objInfo == null)
                {
                    //----------------------------------
                    // 情報設定
                    //----------------------------------
                    var ojbInfoNew = new Records.MaterialStdRecord();
                    ojbInfoNew.int_ID_Material = intID_Material;
                    ojbInfoNew.StdFId = vobjMaterial.StdF;
                    ojbInfoNew.StdWId = vobjMaterial.StdW;
                    ojbInfoNew.byt_Seam = vobjMaterial.Seam;
                    //----------------------------------
                    // 記録の追加
                    //----------------------------------
                    intMaxID_MaterialStd++;
                    ojbInfoNew.Id = intMaxID_MaterialStd;
                    lstMaterialStd.Add(ojbInfoNew);
                    intID_MaterialStd = ojbInfoNew.Id;
                    b_New_Material = true;
                }
                else
                {
                    intID_MaterialStd = objInfo.Id;
                }
                //----------------------------------
                // ファイル書き込み
                //----------------------------------
                if (b_New_Material == true)
                {
                    // Rewrites the .mst when either a material or a MaterialStd record was
                    // appended.
                    Write_File();
                }
                return intID_MaterialStd;
            }
        }
        /// <summary>
        /// 材料情報の追加
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <param name="vb_New"></param>
        private int Add_Material(SteelFrame.BarModel.BarTypes.Material vobjMaterial, out bool vb_New)
        {
            int intID_Material;
            //----------------------------------
            // ユーザーサイズの有無
            //----------------------------------
            string strUserString;
            // IsExist_Size_User decides the branch and returns the user size string that
            // Add_Material_User matches on.
            bool b_User = SteelFrame.zSFComMaterial.IsExist_Size_User(vobjMaterial, out strUserString);
            if (b_User == true)
            {
                // ユーザーサイズあり
                intID_Material = Add_Material_User(vobjMaterial, strUserString, out vb_New);
            }
            else
            {
                // ユーザーサイズなし
                intID_Material = Add_Material_Com(vobjMaterial, out vb_New);
            }
            // The ID comes from whichever branch ran; the common branch may return 0 after a
            // caught exception.
            return intID_Material;
        }
        /// <summary>
        /// 材料情報の追加
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <param name="vstrUserString"></param>
        /// <param name="vb_New"></param>
        private int Add_Material_User(SteelFrame.BarModel.BarTypes.Material vobjMaterial, string vstrUserString, out bool vb_New)
        {
            // Stays false unless a record is appended below.
            vb_New = false;
            int intID_Material = 0;
            //=====================================
            // 材料記録
            //=====================================
            var objInfo = new Records.MaterialRecord();
            // Matches kind and all four sizes by exact double equality, a negative ComMatId and
            // the same user size string. 100 and 100.0000001 therefore count as different sizes.
            objInfo = lstMaterial.Find(objSearch =>
                objSearch.int_KindID == vobjMaterial.Kind
                && objSearch.dbl_Size1 == vobjMaterial.WH
                && objSearch.dbl_Size2 == vobjMaterial.FH
                && objSearch.dbl_Size3 == vobjMaterial.WT
                && objSearch.dbl_Size4 == vobjMaterial.FT
                && objSearch.ComMatId < 0
                && objSearch.str_SizeString == vstrUserString);

            // No stored user-size record matched, so one is built from the user size table.
            if (objInfo == null)
            {
                //----------------------------------
                // 登録サイズ表から番号検索（該当番号＋片ｻｲｽﾞの種類）
                //----------------------------------
                int intHeadNo = 0;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                // The kind's ShapeID decides the LBL handling in the steps below.
                SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);
                SteelFrame.BarModel.BarTypes.Material objNewSize = new SteelFrame.BarModel.BarTypes.Material();
                objNewSize.Kind = vobjMaterial.Kind;
                objNewSize.WH = vobjMaterial.WH;
                // For LBL kinds the search sees FH as 0; the caller's FH is stored again further
                // down.
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //山形不等辺はサイズ修正不可
                    objNewSize.FH = 0;
                }
                else
                {
                    objNewSize.FH = vobjMaterial.FH;
                }
                objNewSize.WT = vobjMaterial.WT;
                objNewSize.FT = vobjMaterial.FT;

                var objNewSR = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                // Only the user table is searched on this path.
                SteelFrame.zSFComMaterial.Get_Record_Size_User(vobjMaterial.Kind, ref objNewSR);
                // Fills objNewSize and intHeadNo; both feed the new record below.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objNewSR, ref objNewSize, ref intHeadNo);
                // The head number is negated so that user-table records can be told apart by sign.
                // For example, 7 is stored as ComMatId -7, which the ComMatId < 0 filter above
                // accepts. A head number of 0 stays 0, which only the ComMatId >= 0 search in
                // Add_Material_Com accepts.
                intHeadNo = -intHeadNo;

                //----------------------------------
                // 情報設定
                //----------------------------------
                var objInfoNew = new Records.MaterialRecord();
                objInfoNew.int_KindID = objNewSize.Kind;
                objInfoNew.int_Shape = (int)objNewSize.Shape;
                objInfoNew.dbl_Size1 = objNewSize.WH;
                // Size2 stores the caller's FH for LBL kinds, not the zeroed value used for the
                // search.
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //山形不等辺はサイズ修正不可
                    objInfoNew.dbl_Size2 = vobjMaterial.FH;
                }
                else
                {
                    objInfoNew.dbl_Size2 = objNewSize.FH;
                }
                objInfoNew.dbl_Size3 = objNewSize.WT;
                objInfoNew.dbl_Size4 = objNewSize.FT;

                //山形不等辺はサイズ修正不可（どちらの値にしても不等辺になることはないので）
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //横——
                    if (vobjMaterial.FH == 0)
                    {
                        // With FH 0 the size string is just WH, for example 100.
                        objInfoNew.str_SizeString = vobjMaterial.WH.ToString();
                    }
                    //不等辺
                    else
                    {
                        // With a nonzero FH it is WH, an x and FH, for example 100x75.
                        objInfoNew.str_SizeString = vobjMaterial.WH.ToString() + "x" + vobjMaterial.FH.ToString();
                    }

                }
                else
                {
                    // Other shapes take the table's size string.
                    objInfoNew.str_SizeString = objNewSize.Size;
                }
                objInfoNew.Rad1 = objNewSize.R1;
                objInfoNew.Rad2 = objNewSize.R2;
                objInfoNew.Rad3 = objNewSize.R3;
                objInfoNew.dbl_UnitMass = objNewSize.UnitMass;
                objInfoNew.dbl_UnitArea = objNewSize.UnitArea;
                objInfoNew.ExtId = 0;
                objInfoNew.int_ExtType = 0;
                // ExtId and int_ExtType are always 0 for records created here; ComMatId carries
                // the negated head number.
                objInfoNew.ComMatId = intHeadNo;
                //----------------------------------
                // 記録の追加
                //----------------------------------
                intMaxID_Material++;
                // Pre-increment: a counter of 10000 gives ID 10001.
                objInfoNew.Id = intMaxID_Material;
                lstMaterial.Add(objInfoNew);
                intID_Material = objInfoNew.Id;
                vb_New = true;
            }
            else
            {
                // An existing match is reused, so vb_New stays false.
                intID_Material = objInfo.Id;
            }
            return intID_Material;
        }
        /// <summary>
        /// 材料情報の追加
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <param name="vb_New"></param>
        private int Add_Material_Com(SteelFrame.BarModel.BarTypes.Material vobjMaterial, out bool vb_New)
        {
            //----------------------------------
            // デフォルト値
            //----------------------------------
            vb_New = false;
            // These defaults are what the catch block reports when any step throws.
            int intID_Material = 0;

            try
            {
                var info = new Records.MaterialRecord();
                // Matches kind and all four sizes exactly, but only among records with ComMatId
                // zero or above, which excludes the user-size records with a negative ComMatId.
                info = lstMaterial.Find(objSearch =>
                    objSearch.int_KindID == vobjMaterial.Kind
                    && objSearch.dbl_Size1 == vobjMaterial.WH
                    && objSearch.dbl_Size2 == vobjMaterial.FH
                    && objSearch.dbl_Size3 == vobjMaterial.WT
                    && objSearch.dbl_Size4 == vobjMaterial.FT
                    && objSearch.ComMatId >= 0);

                // No match, so a record is built from the common size table.
                if (info == null)
                {
                    //----------------------------------
                    // デフォルト値
                    //----------------------------------
                    int objHeadNo = 0;

                    //----------------------------------
                    // 標準の登録サイズのみから検索
                    //----------------------------------
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                    SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);
                    SteelFrame.BarModel.BarTypes.Material objNewSize = new SteelFrame.BarModel.BarTypes.Material();
                    objNewSize.Kind = vobjMaterial.Kind;
                    objNewSize.WH = vobjMaterial.WH;
                    if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                    {
                        //山形不等辺はサイズ修正不可
                        objNewSize.FH = 0;
                    }
                    else
                    {
                        objNewSize.FH = vobjMaterial.FH;
                    }
                    objNewSize.WT = vobjMaterial.WT;
                    objNewSize.FT = vobjMaterial.FT;

                    var objNewSR = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                    // Only the common table is searched on this path.
                    SteelFrame.zSFComMaterial.Get_Record_Size_Com(vobjMaterial.Kind, ref objNewSR);
                    // The head number is stored unchanged, so common-table records keep ComMatId
                    // zero or above.
                    SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objNewSR, ref objNewSize, ref objHeadNo);

                    //----------------------------------
                    // 記録情報設定
                    //----------------------------------
                    var infoNew = new Records.MaterialRecord();
                    infoNew.int_KindID = objNewSize.Kind;
                    infoNew.int_Shape = (int)objNewSize.Shape;
                    infoNew.dbl_Size1 = objNewSize.WH;
                    if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                    {
                        //山形不等辺はサイズ修正不可
                        infoNew.dbl_Size2 = vobjMaterial.FH;
                    }
                    else
                    {
                        infoNew.dbl_Size2 = objNewSize.FH;
                    }
                    infoNew.dbl_Size3 = objNewSize.WT;
                    infoNew.dbl_Size4 = objNewSize.FT;
                    if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                    {
                        //横——
                        if (vobjMaterial.FH == 0)
                        {
                            infoNew.str_SizeString = vobjMaterial.WH.ToString();
                        }
                        //不等辺
                        else
                        {
                            infoNew.str_SizeString = vobjMaterial.WH.ToString() + "x" + vobjMaterial.FH.ToString();
                        }

                    }
                    else
                    {
                        infoNew.str_SizeString = objNewSize.Size;
                    }
                    infoNew.Rad1 = objNewSize.R1;
                    infoNew.Rad2 = objNewSize.R2;
                    infoNew.Rad3 = objNewSize.R3;
                    infoNew.dbl_UnitMass = objNewSize.UnitMass;
                    infoNew.dbl_UnitArea = objNewSize.UnitArea;
                    infoNew.ExtId = 0;
                    infoNew.int_ExtType = 0;
                    // The head number becomes ComMatId without the negation used for user sizes.
                    infoNew.ComMatId = objHeadNo;
                    //----------------------------------
                    // 記録
                    //----------------------------------
                    intMaxID_Material++;
                    // Pre-increment of the shared material counter, as in Add_Material_User.
                    infoNew.Id = intMaxID_Material;
                    lstMaterial.Add(infoNew);
                    intID_Material = infoNew.Id;
                    vb_New = true;
                }
                else
                {
                    intID_Material = info.Id;
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup, the kind query or the size search ends here and
                // is reported as material ID 0. vb_New is still false, since it is set only after
                // the record has been added.
                intID_Material = 0;
            }
            return intID_Material;
        }
        /// <summary>
        /// 材料情報の追加
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <param name="vb_New"></param>
        private int Add_Material_Direct(SteelFrame.BarModel.BarTypes.Material vobjMaterial, out bool vb_New)
        {
            // Stays false unless a record is appended below.
            vb_New = false;
            int vintID_Material = 0;
            //=====================================
            // 材料記録
            //=====================================
            var objInfo = new Records.MaterialRecord();
            // Matches on kind and all four sizes only, with no ComMatId or size string filter, so
            // the first such record in list order is reused, whether it came from the user table
            // or the common table.
            objInfo = lstMaterial.Find(objSearch =>
                objSearch.int_KindID == vobjMaterial.Kind
                && objSearch.dbl_Size1 == vobjMaterial.WH
                && objSearch.dbl_Size2 == vobjMaterial.FH
                && objSearch.dbl_Size3 == vobjMaterial.WT
                && objSearch.dbl_Size4 == vobjMaterial.FT);
            if (objInfo == null)
            {
                //----------------------------------
                // デフォルト値
                //----------------------------------
                int intHeadNo = 0;

                //----------------------------------
                // 登録サイズ表から番号検索（該当番号）
                //----------------------------------
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);
                SteelFrame.BarModel.BarTypes.Material objNewSize = new SteelFrame.BarModel.BarTypes.Material();
                objNewSize.Kind = vobjMaterial.Kind;
                objNewSize.WH = vobjMaterial.WH;
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //山形不等辺はサイズ修正不可
                    objNewSize.FH = 0;
                }
                else
                {
                    objNewSize.FH = vobjMaterial.FH;
                }
                objNewSize.WT = vobjMaterial.WT;
                objNewSize.FT = vobjMaterial.FT;

                var objNewSR = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                // Uses Get_Record_Size rather than the separate user or common table calls.
                SteelFrame.zSFComMaterial.Get_Record_Size(vobjMaterial.Kind, ref objNewSR);
                // The extra true argument goes to SizeHeadSearch_ForData; its head number output
                // becomes ComMatId without negation.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objNewSR, ref objNewSize, ref intHeadNo, true);

                //----------------------------------
                // 情報設定
                //----------------------------------
                var objInfoNew = new Records.MaterialRecord();
                objInfoNew.int_KindID = objNewSize.Kind;
                objInfoNew.int_Shape = (int)objNewSize.Shape;
                objInfoNew.dbl_Size1 = objNewSize.WH;
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //山形不等辺はサイズ修正不可
                    objInfoNew.dbl_Size2 = vobjMaterial.FH;
                }
                else
                {
                    objInfoNew.dbl_Size2 = objNewSize.FH;
                }
                objInfoNew.dbl_Size3 = objNewSize.WT;
                objInfoNew.dbl_Size4 = objNewSize.FT;

                //山形不等辺はサイズ修正不可
                if (objKind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.LBL)
                {
                    //不等辺
                    objInfoNew.str_SizeString = objNewSize.Size + "x" + vobjMaterial.FH.ToString();
                }
                else
                {
                    // Other shapes take the table's size string. For LBL kinds the branch above
                    // always appends an x and the caller's FH to the table's size string, even
                    // when FH is 0; Add_Material_User and Add_Material_Com write WH alone in that
                    // case.
                    objInfoNew.str_SizeString = objNewSize.Size;
                }
                objInfoNew.Rad1 = objNewSize.R1;
                objInfoNew.Rad2 = objNewSize.R2;
                objInfoNew.Rad3 = objNewSize.R3;
                objInfoNew.dbl_UnitMass = objNewSize.UnitMass;
                objInfoNew.dbl_UnitArea = objNewSize.UnitArea;
                objInfoNew.ExtId = 0;
                objInfoNew.int_ExtType = 0;
                // Extension fields are 0, and ComMatId holds the head number exactly as the search
                // returned it.
                objInfoNew.ComMatId = intHeadNo;
                //----------------------------------
                // 記録の追加
                //----------------------------------
                intMaxID_Material++;
                // Pre-increment of the shared material counter, as in the other add paths.
                objInfoNew.Id = intMaxID_Material;
                lstMaterial.Add(objInfoNew);
                vintID_Material = objInfoNew.Id;
                vb_New = true;
            }
            else
            {
                // An existing record of the same kind and sizes is returned, so vb_New stays
                // false.
                vintID_Material = objInfo.Id;
            }
            return vintID_Material;
        }
    }
}
