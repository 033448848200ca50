/*
 * Keeps the steel material master in memory as two record lists, MaterialRecord for a section's
 * kind and dimensions and MaterialStdRecord pairing a material with StdF, StdW and Seam values.
 * Open loads both lists from an SFMatData.mst workbook, first converting an SFMatData.mdb into a
 * temporary .mst when no workbook exists, and Write_File stores them back as the Material and
 * MaterialStd sheets. Add and Add_Direct resolve a bar's dimensions to a material, creating one
 * from the size tables when there is no exact match, then find or create the standard record and
 * rewrite the file if either list grew. Get turns a standard ID back into a BarTypes.Material and
 * caches one copy per ID. Open must run before the other members; new IDs continue upward from the
 * highest ID loaded, never below 10001.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Data;
using Geometry;
using SteelFrame;
using BarTypes = SteelFrame.BarModel.BarTypes;
using BarEnums = SteelFrame.BarModel.BarEnums;

namespace LN
{
    /// <summary>
    /// 材料情報のデーターアクセス(2012_07_30以後)
    /// </summary>
    public class zLNMatData_New
    {
        /// <summary>
        /// 材料データのリスト(ID=ComMatのID)
        /// </summary>
        private List<Records.MaterialRecord> materials = new List<Records.MaterialRecord>();

        /// <summary>
        /// 鉄骨材料データのリスト
        /// </summary>
        private List<Records.MaterialStdRecord> materialStds = new List<Records.MaterialStdRecord>();

        /// <summary>
        /// 鉄骨材料データのディクショナリ
        /// </summary>
        private Dictionary<Int32, BarTypes.Material> materialCache = new Dictionary<Int32, BarTypes.Material>();

        /// <summary>
        /// 材料マスタ名
        /// </summary>
        private String mstFileName = "";

        /// <summary>
        /// Userで使用するIDの初期番号(IDが数字なのでゼロより大きい値にする)
        /// </summary>
        private const Int32 UserIdStart = 10000;

        /// <summary>
        /// 材料IDのMax
        /// </summary>
        private Int32 maxMaterialId = UserIdStart;

        /// <summary>
        /// 材料標準IDのMax
        /// </summary>
        private Int32 maxMaterialStdId = UserIdStart;

        /// <summary>
        /// OpenFlg
        /// </summary>
        private Boolean isOpen;

        /// <summary>
        /// MSTの最終更新日時
        /// </summary>
        private System.Nullable<System.DateTime> mstLastWriteTime = new Nullable<DateTime>();

        /// <summary>
        /// MDBからMSTに変換する場合に作成する作業Folder名
        /// </summary>
        private String workFolder = "";

        /// <summary>
        /// 鉄骨材料情報・ファイル個々の読み込み
        /// </summary>
        /// <param name="vstrInputFolder">ファイル格納先Folder名</param>
        public Boolean Open(string vstrInputFolder)
        {
            // Open returns true whenever it reaches its end. If the folder has neither file, both
            // lists stay empty and the object still counts as open. An exception from the
            // conversion or from Open_MST propagates out before isOpen is set.
            string strFileNamePass = "";
            this.isOpen = false;

            // The cached Material objects were built from the old lists, so they are dropped
            // before the lists are replaced.
            this.materialCache.Clear();

            vstrInputFolder = zDLFile.AddFolderYen(vstrInputFolder);
            strFileNamePass = vstrInputFolder + "SFMatData.mdb";
            // mstFileName always names the .mst in the input folder, even when the data is read
            // from a converted copy. Write_File writes to this path, so after the first write of
            // an MDB-based folder the next Open finds the .mst and skips the conversion.
            this.mstFileName = vstrInputFolder + "SFMatData.mst";
            Boolean blnMDB = System.IO.File.Exists(strFileNamePass);
            Boolean blnMST = System.IO.File.Exists(this.mstFileName);

            //◇初期化
            this.materials = new List<Records.MaterialRecord>();
            // The lists are replaced rather than cleared because Open_MST appends to whatever
            // lists are present. Calling Open a second time must not keep records from the first
            // load.
            this.materialStds = new List<Records.MaterialStdRecord>();
            // Both counters restart at UserIdStart and Open_MST raises them to the highest loaded
            // ID. With nothing loaded, the first record that Add creates gets ID 10001.
            this.maxMaterialId = UserIdStart;
            this.maxMaterialStdId = UserIdStart;

            // An existing .mst takes priority. When both files are present the .mdb is never
            // opened.
            if (blnMST == true)
            {
                //MSTからデータ読み込み
                this.Open_MST(this.mstFileName);
            }
            else if (blnMDB == true)
            {
                //MDBからMSTに変換して読み込み
                this.workFolder = ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();
                // The random file name keeps separate conversions in separate folders under the
                // temp path. The folder remains until Write_File or the finalizer deletes it.
                this.workFolder = zDLFile.AddFolderYen(this.workFolder);
                System.IO.Directory.CreateDirectory(this.workFolder);
                // The converted workbook is written as SFMatData.mst inside the work folder. It is
                // read from there, so the input folder is left untouched until the first write.
                zDLConvOOXML.Conv(new zDLConvOOXML.typ.Info()
                {
                    DBVersion = zDLConvOOXML.enm.DBVersion.e2007,
                    MDBPath = strFileNamePass,
                    FileType = zDLConvOOXML.enm.FileType.MST_Old,
                    Path = this.workFolder,
                    FileName = "SFMatData.mst",
                    TempPath = ProjectInfo.Sysp1.Temp,
                    TempFileDelFlg = true
                });
                // The MDB's timestamp is kept so that Write_File can give the .mst it creates the
                // same last-write time. The converted copy receives that time straight away.
                DateTime dttm = System.IO.File.GetLastWriteTime(strFileNamePass);
                this.mstLastWriteTime = dttm;
                System.IO.File.SetLastWriteTime(this.workFolder + "SFMatData.mst", dttm);
                // Open_MST fills the fresh lists created above and raises the ID counters to the
                // highest IDs in the converted data.
                Open_MST(this.workFolder + "SFMatData.mst");
            }

            // Close checks this flag, so Close does nothing until an Open has reached this point.
            this.isOpen = true;

            return true;
        }

        /// <summary>
        /// データのファイルへの書き込み
        /// 【書込するときだけ他でOpenしているものを閉じる。読込後も閉じる必要なし。】
        /// </summary>
        public void Write_File()
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                // The finally block is empty. An exception from zDLOpenXML therefore leaves the
                // lock and reaches the caller, and the timestamp and work-folder steps after the
                // lock do not run.
                try
                {
                    // blnNewSheet is true when the file already exists. In that case each sheet is
                    // written by its own Write call. For a missing file both sheets are gathered
                    // in colInfo and written together in one call at the end.
                    Boolean blnNewSheet = false;
                    if (System.IO.File.Exists(this.mstFileName) == true)
                    {
                        //指定のマスタが存在する場合⇒指定要素分を書き込み
                        blnNewSheet = true;
                    }
                    else
                    {
                        //指定のマスタが存在しない場合⇒初期情報を書き込み
                        blnNewSheet = false;
                    }

                    //===================================================================
                    //材料マスタへの書込
                    List<zDLOpenXML.typ.WriteInfo> colInfo = new List<zDLOpenXML.typ.WriteInfo>();//書き込み情報
                    zDLOpenXML.typ.WriteInfo rinfo = new zDLOpenXML.typ.WriteInfo();
                    rinfo.SheetName = "Material";

                    // Row 0 holds a single "1" cell and row 1 holds the column names. Open_MST
                    // skips row 0, builds its column map from row 1 and reads records from row 2
                    // onward, so this layout must match it.
                    Dictionary<int, List<object>> iDictdt = new Dictionary<int, List<object>>();
                    List<object> iData = new List<object>();
                    int i = 0;
                    iData = new List<object>();
                    iData.Add("1");
                    iDictdt.Add(i, iData);
                    i++;
                    iData = new List<object>();
                    iData.Add("ID");
                    iData.Add("ID_ComMat");
                    iData.Add("KindID");
                    iData.Add("Shape");
                    iData.Add("Size1");
                    iData.Add("Size2");
                    iData.Add("Size3");
                    iData.Add("Size4");
                    iData.Add("SizeString");
                    iData.Add("Rad1");
                    iData.Add("Rad2");
                    iData.Add("Rad3");
                    iData.Add("UnitMass");
                    iData.Add("UnitArea");
                    iData.Add("ExtID");
                    iData.Add("ExtType");
                    iDictdt.Add(i, iData);

                    // Records go out in list order, one row each. With three materials the
                    // dictionary keys run from 0 to 4. Every value is stored as text through
                    // ToString and parsed back by Open_MST.
                    for (int j = 0; j < this.materials.Count; j++)
                    {
                        i++;
                        Records.MaterialRecord tp = this.materials[j];
                        iData = new List<object>();
                        iData.Add(tp.Id.ToString());
                        iData.Add(tp.ComMaterialId.ToString());
                        iData.Add(tp.int_KindID.ToString());
                        iData.Add(tp.int_Shape.ToString());
                        iData.Add(tp.dbl_Size1.ToString());
                        iData.Add(tp.dbl_Size2.ToString());
                        iData.Add(tp.dbl_Size3.ToString());
                        iData.Add(tp.dbl_Size4.ToString());
                        // The size string is written as it is, so an empty string gives an empty
                        // cell. Open_MST reads that back as an empty string.
                        iData.Add(tp.str_SizeString);
                        iData.Add(tp.Rad1.ToString());
                        iData.Add(tp.Rad2.ToString());
                        iData.Add(tp.Rad3.ToString());
                        iData.Add(tp.dbl_UnitMass.ToString());
                        iData.Add(tp.dbl_UnitArea.ToString());
                        iData.Add(tp.ExtId.ToString());
                        iData.Add(tp.int_ExtType.ToString());
                        iDictdt.Add(i, iData);
                    }

                    //───────────────────────────────────────
                    rinfo.Data = new Dictionary<Int32, List<Object>>(iDictdt);
                    // For an existing file the Material sheet is written immediately. The
                    // MaterialStd sheet follows in a second, separate write.
                    if (blnNewSheet == true)
                    {
                        //既存の場合は書き込み
                        using (zDLOpenXML cWrite = new zDLOpenXML())
                        {
                            cWrite.Write(this.mstFileName, rinfo, false);
                        }
                    }
                    else
                    {
                        //新規の場合は、終了時に書き込み
                        colInfo.Add(rinfo);
                    }

                    //===================================================================
                    //材料標準マスタへの書込
                    zDLOpenXML.typ.WriteInfo rinfo2 = new zDLOpenXML.typ.WriteInfo();
                    // The MaterialStd sheet uses the same layout: a "1" row, a header row, then
                    // one row per standard record in list order.
                    rinfo2.SheetName = "MaterialStd";

                    Dictionary<int, List<object>> iDictdt2 = new Dictionary<int, List<object>>();
                    List<object> iData2 = new List<object>();
                    int i2 = 0;
                    iData2 = new List<object>();
                    iData2.Add("1");
                    iDictdt2.Add(i2, iData2);
                    i2++;
                    iData2 = new List<object>();
                    iData2.Add("ID");
                    iData2.Add("ID_Material");
                    iData2.Add("ID_StdF");
                    iData2.Add("ID_StdW");
                    iData2.Add("Seam");
                    iDictdt2.Add(i2, iData2);

                    // The row keys continue from 2, after the marker row and the header row.
                    for (int j = 0; j < this.materialStds.Count; j++)
                    {
                        i2++;
                        Records.MaterialStdRecord tp = this.materialStds[j];
                        iData2 = new List<object>();
                        iData2.Add(tp.Id.ToString());
                        iData2.Add(tp.int_ID_Material.ToString());
                        iData2.Add(tp.StdFId.ToString());
                        iData2.Add(tp.StdWId.ToString());
                        // Seam is a byte, so it is stored as its decimal text, for example 2
                        // becomes "2". Open_MST reads it back with byte.Parse.
                        iData2.Add(tp.byt_Seam.ToString());
                        iDictdt2.Add(i2, iData2);
                    }

                    //───────────────────────────────────────
                    rinfo2.Data = new Dictionary<Int32, List<Object>>(iDictdt2);
                    if (blnNewSheet == true)
                    {
                        //既存の場合は書き込み
                        using (zDLOpenXML cWrite = new zDLOpenXML())
                        {
                            cWrite.Write(this.mstFileName, rinfo2, false);
                        }
                    }
                    else
                    {
                        //新規の場合は、終了時に書き込み
                        colInfo.Add(rinfo2);
                    }

                    //===================================================================
                    //新規の場合は、終了時に書き込み
                    if (blnNewSheet == false)
                    {
                        // This path runs only when the file did not exist. A single call creates
                        // it with the Material sheet first and the MaterialStd sheet second.
                        using (zDLOpenXML cWrite = new zDLOpenXML())
                        {
                            cWrite.Write(this.mstFileName, colInfo);
                        }
                    }
                }
                finally
                {
                }
            }
            //===================================================================

            if (this.mstLastWriteTime != null)
            {
                // mstLastWriteTime is set only when Open converted an MDB. This block therefore
                // runs once, on the first write that completes after such an Open.
                if (System.IO.File.Exists(this.mstFileName) == true)
                {
                    //──────────
                    //元データと最終更新日時を同じにする
                    //──────────
                    DateTime dttm = ((DateTime)this.mstLastWriteTime);
                    System.IO.File.SetLastWriteTime(this.mstFileName, dttm);
                    this.mstLastWriteTime = null;//修正後はMDBも修正されてしまうので日時情報を破棄
                }
            }

            //作業フォルダ削除
            if (this.workFolder.Length > 0)
            {
                // After a write the data lives in mstFileName, so the converted copy is no longer
                // read. A failed delete is ignored and the name is still cleared below, so neither
                // a later write nor the finalizer tries again.
                try
                {
                    System.IO.Directory.Delete(this.workFolder, true);//フォルダそのものの削除
                }
                catch (Exception)
                {
                }
                this.workFolder = "";
            }
        }

        /// <summary>
        /// 材料情報をMSTファイルから読み込む
        /// </summary>
        /// <param name="vstrFileName">MSTファイルのファイル名(パスは絶対パス)</param>
        private void Open_MST(string vstrFileName)
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                // Errors from opening the workbook or from parsing a cell are not caught here;
                // they propagate to Open.
                try
                {
                    List<zDLOpenXML.typ.Data> colInfo_M;
                    List<zDLOpenXML.typ.Data> colInfo_MStd;
                    // Both sheets are fetched inside one using block, so the workbook is released
                    // before any parsing begins.
                    using (zDLOpenXML cWrite = new zDLOpenXML())
                    {
                        cWrite.Open(vstrFileName);
                        cWrite.GetData("Material", out colInfo_M);
                        cWrite.GetData("MaterialStd", out colInfo_MStd);
                    }

                    //===================================================================
                    //鉄骨材料情報
                    if (colInfo_M.Count > 1)
                    {
                        // Maps each header name in row 1 to its column index. For example, a
                        // header row of ID, ID_ComMat, KindID gives ID→0, ID_ComMat→1 and
                        // KindID→2. Columns may come in any order, but a repeated header name
                        // makes Dictionary.Add throw.
                        Dictionary<string, Int32> iDictX = new Dictionary<string, int>();
                        for (int j = 0; j < colInfo_M[1].Value.Count; j++)
                        {
                            string iKeyStr = colInfo_M[1].Value[j];
                            iDictX.Add(iKeyStr, j);
                        }
                        // Records start at row 2. A sheet holding only the marker and header rows
                        // (Count 2) passes the check above but adds no records.
                        for (int i = 2; i <= colInfo_M.Count - 1; i++)
                        {
                            zDLOpenXML.typ.Data dt = colInfo_M[i];

                            Records.MaterialRecord tp = new Records.MaterialRecord();
                            // Each field comes from whichever headers are present. An unknown
                            // header is ignored, and a missing header leaves the constructor's
                            // default in that field.
                            foreach (KeyValuePair<string, int> pair in iDictX)
                            {
                                string iDrNm = pair.Key; Int32 iDrNo = pair.Value;
                                switch (iDrNm)
                                {
                                    case "ID":
                                        // Integer columns use Int32.Parse, so an empty or
                                        // non-numeric cell throws and aborts the whole load.
                                        tp.Id = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "ID_ComMat":
                                        tp.ComMaterialId = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "KindID":
                                        tp.int_KindID = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "Shape":
                                        tp.int_Shape = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "Size1":
                                        // Double columns use TryParse, so an unreadable cell
                                        // becomes 0.0 and the load continues.
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_Size1);
                                        break;
                                    case "Size2":
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_Size2);
                                        break;
                                    case "Size3":
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_Size3);
                                        break;
                                    case "Size4":
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_Size4);
                                        break;
                                    case "SizeString":
                                        // The size text is taken verbatim, including an empty
                                        // cell.
                                        tp.str_SizeString = dt.Value[iDrNo];
                                        break;
                                    case "Rad1":
                                        Double.TryParse(dt.Value[iDrNo], out tp.Rad1);
                                        break;
                                    case "Rad2":
                                        Double.TryParse(dt.Value[iDrNo], out tp.Rad2);
                                        break;
                                    case "Rad3":
                                        Double.TryParse(dt.Value[iDrNo], out tp.Rad3);
                                        break;
                                    case "UnitMass":
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_UnitMass);
                                        break;
                                    case "UnitArea":
                                        Double.TryParse(dt.Value[iDrNo], out tp.dbl_UnitArea);
                                        break;
                                    case "ExtID":
                                        tp.ExtId = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "ExtType":
                                        tp.int_ExtType = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                }
                            }
                            this.materials.Add(tp);
                            // Records the highest ID so that later additions continue numbering
                            // after it. Because the counter starts at UserIdStart, loaded IDs
                            // below 10000 never lower it.
                            if (this.maxMaterialId < tp.Id) { this.maxMaterialId = tp.Id; }
                        }
                    }

                    //===================================================================
                    //鉄骨材料標準情報
                    if (colInfo_MStd.Count > 1)
                    {
                        // Builds the same name-to-column map for the MaterialStd sheet, with the
                        // same rule on repeated header names.
                        Dictionary<string, Int32> iDictX = new Dictionary<string, int>();
                        for (int j = 0; j < colInfo_MStd[1].Value.Count; j++)
                        {
                            string iKeyStr = colInfo_MStd[1].Value[j];
                            iDictX.Add(iKeyStr, j);
                        }
                        // As for materials, reading begins at row 2, after the marker row and the
                        // header row.
                        for (int i = 2; i <= colInfo_MStd.Count - 1; i++)
                        {
                            zDLOpenXML.typ.Data dt = colInfo_MStd[i];

                            Records.MaterialStdRecord tp = new Records.MaterialStdRecord();
                            foreach (KeyValuePair<string, int> pair in iDictX)
                            {
                                string iDrNm = pair.Key; Int32 iDrNo = pair.Value;
                                switch (iDrNm)
                                {
                                    case "ID":
                                        tp.Id = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "ID_Material":
                                        tp.int_ID_Material = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "ID_StdF":
                                        tp.StdFId = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "ID_StdW":
                                        tp.StdWId = Int32.Parse(dt.Value[iDrNo]);
                                        break;
                                    case "Seam":
                                        // byte.Parse accepts only values from 0 to 255. Any other
                                        // text throws and ends the load.
                                        tp.byt_Seam = byte.Parse(dt.Value[iDrNo]);
                                        break;
                                }
                            }
                            this.materialStds.Add(tp);
                            // Newly added standard records are numbered from the highest ID found
                            // here.
                            if (this.maxMaterialStdId < tp.Id) { this.maxMaterialStdId = tp.Id; }
                        }
                    }
                }
                finally
                {
                }
            }
            //===================================================================
        }

        /// <summary>
        /// 材料情報を読み込む
        /// </summary>
        /// <param name="r">XMLから読み込んだReader</param>
        /// <param name="rlstInfo">材料情報のリスト</param>
        /// <param name="rintMaxID">材料IDのMax</param>
        private void Read_Materials(ref XmlReader r, out List<Records.MaterialRecord> rlstInfo, out int rintMaxID)
        {
            // Reads a list of Data elements in the layout that Write_Materials produces. Like the
            // sheet loader, it starts the reported maximum at UserIdStart.
            rlstInfo = new List<Records.MaterialRecord>();
            rintMaxID = UserIdStart;

            // A subtree reader stops at the end of the parent element, so the loop cannot run into
            // the XML that follows it.
            XmlReader xmlTree = r.ReadSubtree();
            xmlTree.Read();//親要素
            // The second Read moves off the parent onto its first child node, where the loop
            // begins.
            xmlTree.Read();

            while (!xmlTree.EOF)
            {
                // IsStartElement moves past whitespace and checks the element name. Any other node
                // is skipped whole, so unexpected elements are tolerated.
                if (xmlTree.IsStartElement("Data")) //データ
                {
                    Records.MaterialRecord objItem;
                    // Read_Material consumes the whole Data element; that is what moves this loop
                    // forward.
                    Read_Material(ref xmlTree, out objItem);
                    rlstInfo.Add(objItem);
                    // The maximum only rises, so the caller receives at least UserIdStart even for
                    // an empty list.
                    if (rintMaxID < objItem.Id) { rintMaxID = objItem.Id; }
                }
                else
                {
                    xmlTree.Skip();
                }
            }

            // Advances the caller's reader once the subtree has been read.
            r.Read();
        }
        /// <summary>
        /// 材料情報を読み込む(項目)
        /// </summary>
        /// <param name="r">XMLから読み込んだReader</param>
        /// <param name="robjItem">材料情報</param>
        private void Read_Material(ref XmlReader r, out Records.MaterialRecord robjItem)
        {
            // Starts from the constructor defaults, so any child element that is absent keeps its
            // zero or empty value.
            robjItem = new Records.MaterialRecord();

            XmlReader xmlTree = r.ReadSubtree();
            xmlTree.Read();//親要素
            xmlTree.Read();

            while (!xmlTree.EOF)
            {
                // Child elements may appear in any order. When an element is repeated, its last
                // occurrence wins.
                if (xmlTree.IsStartElement("ID"))
                {
                    // ReadElementContentAsInt reads the element's text and moves past its end tag.
                    // Content that is not an integer throws.
                    robjItem.Id = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("ID_ComMat"))
                {
                    robjItem.ComMaterialId = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("KindID"))
                {
                    robjItem.int_KindID = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("Shape"))
                {
                    robjItem.int_Shape = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("Size1"))
                {
                    // ReadElementContentAsDouble parses the content as an XML double. Unlike the
                    // sheet loader, invalid content throws here instead of becoming 0.0.
                    robjItem.dbl_Size1 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("Size2"))
                {
                    robjItem.dbl_Size2 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("Size3"))
                {
                    robjItem.dbl_Size3 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("Size4"))
                {
                    robjItem.dbl_Size4 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("SizeString"))
                {
                    // The text is taken as it is; an empty element gives an empty string.
                    robjItem.str_SizeString = xmlTree.ReadElementContentAsString();
                }
                else if (xmlTree.IsStartElement("Rad1"))
                {
                    robjItem.Rad1 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("Rad2"))
                {
                    robjItem.Rad2 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("Rad3"))
                {
                    robjItem.Rad3 = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("UnitMass"))
                {
                    robjItem.dbl_UnitMass = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("UnitArea"))
                {
                    robjItem.dbl_UnitArea = xmlTree.ReadElementContentAsDouble();
                }
                else if (xmlTree.IsStartElement("ExtID"))
                {
                    robjItem.ExtId = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("ExtType"))
                {
                    robjItem.int_ExtType = xmlTree.ReadElementContentAsInt();
                }
                else
                {
                    // Skip moves past the whole unknown element, including its children, so the
                    // loop always advances.
                    xmlTree.Skip();
                }
            }

            // Advances the caller's reader after the Data element has been read.
            r.Read();
        }

        /// <summary>
        /// 鉄骨材料情報を読み込む
        /// </summary>
        /// <param name="r">XMLから読み込んだReader</param>
        /// <param name="rlstInfo">鉄骨材料情報のリスト</param>
        /// <param name="rintMaxID">材料標準IDのMax</param>
        private void Read_MaterialStds(ref XmlReader r, out List<Records.MaterialStdRecord> rlstInfo, out int rintMaxID)
        {
            // Mirrors Read_Materials for the standard list, including the UserIdStart floor on the
            // reported maximum.
            rlstInfo = new List<Records.MaterialStdRecord>();
            rintMaxID = UserIdStart;

            XmlReader xmlTree = r.ReadSubtree();
            xmlTree.Read();//親要素
            xmlTree.Read();

            while (!xmlTree.EOF)
            {
                if (xmlTree.IsStartElement("Data")) //データ
                {
                    Records.MaterialStdRecord objItem;
                    // Read_MaterialStd consumes the whole Data element, which advances the loop.
                    Read_MaterialStd(ref xmlTree, out objItem);
                    rlstInfo.Add(objItem);
                    if (rintMaxID < objItem.Id) { rintMaxID = objItem.Id; }
                }
                else
                {
                    xmlTree.Skip();
                }
            }

            r.Read();
        }
        /// <summary>
        /// 鉄骨材料情報を読み込む(項目)
        /// </summary>
        /// <param name="r">XMLから読み込んだReader</param>
        /// <param name="robjItem">鉄骨材料情報</param>
        private void Read_MaterialStd(ref XmlReader r, out Records.MaterialStdRecord robjItem)
        {
            // Starts from all-zero defaults, so a missing child leaves its field at 0.
            robjItem = new Records.MaterialStdRecord();

            XmlReader xmlTree = r.ReadSubtree();
            xmlTree.Read();//親要素
            xmlTree.Read();

            while (!xmlTree.EOF)
            {
                if (xmlTree.IsStartElement("ID"))
                {
                    robjItem.Id = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("ID_Material"))
                {
                    robjItem.int_ID_Material = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("ID_StdF"))
                {
                    robjItem.StdFId = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("ID_StdW"))
                {
                    robjItem.StdWId = xmlTree.ReadElementContentAsInt();
                }
                else if (xmlTree.IsStartElement("Seam"))
                {
                    // Seam is read as an int and cast to byte in an unchecked context, so only the
                    // low 8 bits remain; for example 258 becomes 2.
                    robjItem.byt_Seam = (byte)xmlTree.ReadElementContentAsInt();
                }
                else
                {
                    xmlTree.Skip();
                }
            }

            // Advances the caller's reader after the Data element has been read.
            r.Read();
        }

        /// <summary>
        /// クラスを破棄したときの後始末
        /// </summary>
        ~zLNMatData_New()
        {
            //作業ディレクトリ削除
            if (this.workFolder.Length > 0)
            {
                // Runs on the finalizer thread when the object is collected. It removes the work
                // folder only if Write_File has not already done so, and ignores any failure.
                try
                {
                    System.IO.Directory.Delete(this.workFolder, true);//フォルダそのものの削除
                }
                catch (Exception)
                {
                }
                this.workFolder = "";
            }
        }

        /// <summary>
        /// 材料情報ファイルを閉じて、メモリを解放する
        /// </summary>
        public void Close()
        {
            // Close does nothing unless Open has completed.
            if (this.isOpen == false) { return; }

            this.materialCache.Clear();
            // With the lists set to null, Get on an uncached ID, Add and Write_File all depend on
            // lists that are gone. Open must run again before any of them is used.
            this.materials = null;
            this.materialStds = null;
        }

        /// <summary>
        /// 材料マスターの標準長さ情報を取得する
        /// </summary>
        /// <param name="vintID_MaterialStd">取得したい材料標準ID</param>
        /// <param name="robjInfo">材料標準情報</param>
        private void Get_MaterialStd(Int32 vintID_MaterialStd, out Records.MaterialStdRecord robjInfo)
        {

            //===================================================================
            robjInfo = new Records.MaterialStdRecord();
            // This instance is replaced straight away by the result of Find.
            Records.MaterialStdRecord objRecord = new Records.MaterialStdRecord();

            List<Records.MaterialStdRecord> col = this.materialStds;
            // Find returns the first record with the ID, or null if there is none. A match is
            // copied, so changes to robjInfo never reach the list. Without a match the caller gets
            // the all-zero record created above.
            objRecord = col.Find(delegate (Records.MaterialStdRecord objSearch) { return objSearch.Id == vintID_MaterialStd; });
            if (objRecord != null)
            {
                robjInfo = new Records.MaterialStdRecord(objRecord);
            }
        }

        /// <summary>
        /// 材料マスターの情報を取得する
        /// </summary>
        /// <param name="vintID_Material">取得したい材料ID</param>
        /// <param name="robjMaterial">材料情報</param>
        private void Get_Material(Int32 vintID_Material, ref BarTypes.Material robjMaterial)
        {

            //===================================================================
            Records.MaterialRecord objRecord = new Records.MaterialRecord();

            List<Records.MaterialRecord> col = this.materials;
            // Find returns the first record whose Id matches, or null.
            objRecord = col.Find(delegate (Records.MaterialRecord objSearch) { return objSearch.Id == vintID_Material; });
            // When no record has the ID, robjMaterial is left exactly as the caller passed it in.
            if (objRecord != null)
            {
                robjMaterial.Kind = objRecord.int_KindID;
                // The stored integer is converted to the Shape enum through its decimal text.
                // Enum.Parse accepts a numeric string even when no named member has that value.
                robjMaterial.Shape = (BarEnums.Shape)Enum.Parse(typeof(BarEnums.Shape), objRecord.int_Shape.ToString());
                // Size1 to Size4 map to WH, FH, WT and FT, in that order. Records are created with
                // the same mapping.
                robjMaterial.WH = objRecord.dbl_Size1;
                robjMaterial.FH = objRecord.dbl_Size2;
                robjMaterial.WT = objRecord.dbl_Size3;
                robjMaterial.FT = objRecord.dbl_Size4;
                robjMaterial.R1 = objRecord.Rad1;
                robjMaterial.R2 = objRecord.Rad2;
                robjMaterial.R3 = objRecord.Rad3;
                robjMaterial.UnitMass = objRecord.dbl_UnitMass;
                robjMaterial.UnitArea = objRecord.dbl_UnitArea;
                robjMaterial.Size = objRecord.str_SizeString;
            }
        }

        /// <summary>
        /// 材料標準IDから材料情報を取得する
        /// </summary>
        /// <param name="vintID_MaterialStd">取得したい材料標準ID</param>
        /// <param name="robjMaterial">材料情報</param>
        public void Get(Int32 vintID_MaterialStd, out BarTypes.Material robjMaterial)
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                // The cache is keyed by MaterialStd ID and holds private copies. Both the hit path
                // and the store below make a copy, so a caller that edits the returned Material
                // never changes the cached one.
                try
                {
                    BarTypes.Material objMaterial;
                    //▼指定したIDの材料情報が登録されていれば・・・
                    if (this.materialCache.TryGetValue(vintID_MaterialStd, out objMaterial))
                    {
                        //一旦インスタンス化して受け渡し(参照渡しだけだと破壊されるため)
                        robjMaterial = new BarTypes.Material(objMaterial);
                        // A cache hit ends here, without searching either list.
                        return;
                    }

                    //------------------------------
                    robjMaterial = new BarTypes.Material();

                    //材料マスターの標準長さ情報を取得する
                    Records.MaterialStdRecord objRecord;
                    // An unknown MaterialStd ID gives the all-zero record. StdF, StdW and Seam
                    // then become 0, and the material lookup below searches for material ID 0.
                    Get_MaterialStd(vintID_MaterialStd, out objRecord);
                    robjMaterial.StdF = objRecord.StdFId;
                    robjMaterial.StdW = objRecord.StdWId;
                    robjMaterial.Seam = objRecord.byt_Seam;

                    //------------------------------
                    //材料マスターの情報を取得する(robjMaterialは上で生成済み)
                    Get_Material(objRecord.int_ID_Material, ref robjMaterial);

                    //結果をDictionaryに格納
                    objMaterial = new BarTypes.Material(robjMaterial);
                    // The result is cached even when one or both lookups found nothing. Later
                    // calls then return the same defaults until Open or Refresh_Size_ByComMaterial
                    // clears the cache. Add cannot meet an existing key here, because the
                    // TryGetValue check runs under the same lock.
                    this.materialCache.Add(vintID_MaterialStd, objMaterial);
                }
                finally
                {
                }
            }
            //===================================================================
        }

        /// <summary>
        /// 材料マスター(材料材料標準)で指定した材料区分の標準材料情報を再取得する
        /// </summary>
        public void Refresh_Size_ByComMaterial()
        {
            // The cached Materials were built from the records that are about to be recomputed, so
            // the cache is emptied first.
            this.materialCache.Clear();
            // This loop takes no lock itself; each Refresh_Size call locks on its own. The records
            // in the list are changed in place, and nothing is written to the file here.
            for (int i = 0; i < this.materials.Count; i++)
            {
                Records.MaterialRecord tp = this.materials[i];

                // The lookup uses only the kind and the four dimensions. The radii, per-unit
                // values and size copied below are overwritten by Refresh_Size.
                BarTypes.Material oSZ = new BarTypes.Material();
                oSZ.Kind = tp.int_KindID;

                oSZ.WH = tp.dbl_Size1;
                oSZ.FH = tp.dbl_Size2;
                oSZ.WT = tp.dbl_Size3;
                oSZ.FT = tp.dbl_Size4;

                oSZ.R1 = tp.Rad1;
                oSZ.R2 = tp.Rad2;
                oSZ.R3 = tp.Rad3;

                oSZ.UnitMass = tp.dbl_UnitMass;
                oSZ.UnitArea = tp.dbl_UnitArea;

                oSZ.Size = tp.str_SizeString;

                // Refresh_Size fills the size string, the radii and the per-unit values from the
                // size table that matches these dimensions.
                Refresh_Size(ref oSZ);
                // Only the radii, unit mass, unit area and size string are written back. The
                // record's ID, kind, shape and four dimensions stay unchanged.
                tp.Rad1 = oSZ.R1;
                tp.Rad2 = oSZ.R2;
                tp.Rad3 = oSZ.R3;

                tp.dbl_UnitMass = oSZ.UnitMass;
                tp.dbl_UnitArea = oSZ.UnitArea;

                tp.str_SizeString = oSZ.Size;
            }
        }

        /// <summary>
        /// 材料寸法の情報を標準材料マスターで取得する
        /// </summary>
        /// <param name="robjMaterial">材料情報</param>
        private void Refresh_Size(ref BarTypes.Material robjMaterial)
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                try
                {
                    string strUserString;
                    // Selects the table searched further down: the user size table when
                    // IsExist_Size_User reports an entry for this Material, otherwise the common
                    // table.
                    Boolean blnExistUser_Size = SteelFrame.zSFComMaterial.IsExist_Size_User(robjMaterial, out strUserString);

                    {
                        int iHead1 = 0;
                        SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                        // The kind's ShapeID decides whether the channel-section (溝形鋼) handling
                        // below applies.
                        SteelFrame.zSFComMaterial.Get.Kind(robjMaterial.Kind, out objKind);

                        BarTypes.Material oSZ_Search_Height = new BarTypes.Material();
                        {
                            oSZ_Search_Height.Kind = robjMaterial.Kind;
                            oSZ_Search_Height.WH = robjMaterial.WH;
                            if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                            {
                                // For a channel the search leaves out the second dimension, so FH
                                // is 0.0 for the lookup. The caller's FH is still used to build
                                // the size string.
                                oSZ_Search_Height.FH = 0.0;
                            }
                            else
                            {
                                oSZ_Search_Height.FH = robjMaterial.FH;
                            }
                            oSZ_Search_Height.WT = robjMaterial.WT;
                            oSZ_Search_Height.FT = robjMaterial.FT;
                        }

                        SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord objSZ_R;
                        if (blnExistUser_Size == true)
                        {
                            objSZ_R = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                            SteelFrame.zSFComMaterial.Get_Record_Size_User(robjMaterial.Kind, ref objSZ_R);
                        }
                        else
                        {
                            objSZ_R = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                            SteelFrame.zSFComMaterial.Get_Record_Size_Com(robjMaterial.Kind, ref objSZ_R);
                        }

                        // SizeHeadSearch_ForData fills the search Material with the size string,
                        // radii and per-unit values of the matching table entry. The values copied
                        // from it below depend on this call.
                        SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objSZ_R, ref oSZ_Search_Height, ref iHead1);

                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            //溝形鋼は元々入力ウインドウで元のFHを入力してしまうため(元々の仕様)
                            if (robjMaterial.FH == 0.0)
                            {
                                // Worked example for a channel: WH 150 with FH 0 gives "150", and
                                // WH 150 with FH 75 gives "150x75".
                                robjMaterial.Size = robjMaterial.WH.ToString();
                            }
                            else
                            {
                                robjMaterial.Size = robjMaterial.WH.ToString() + "x" + robjMaterial.FH.ToString();
                            }
                        }
                        else
                        {
                            // For shapes other than a channel, the size string comes from the size
                            // table.
                            robjMaterial.Size = oSZ_Search_Height.Size;
                        }
                        // The radii and per-unit values always come from the table, whatever the
                        // shape.
                        robjMaterial.R1 = oSZ_Search_Height.R1;
                        robjMaterial.R2 = oSZ_Search_Height.R2;
                        robjMaterial.R3 = oSZ_Search_Height.R3;

                        robjMaterial.UnitMass = oSZ_Search_Height.UnitMass;
                        robjMaterial.UnitArea = oSZ_Search_Height.UnitArea;
                    }
                }
                finally
                {
                }
            }
            //===================================================================
        }

        /// <summary>
        /// 材料情報を書き込むようにする
        /// </summary>
        /// <param name="w">XMLに出力するWriter</param>
        /// <param name="vlstInfo">材料情報のリスト</param>
        private void Write_Materials(ref XmlWriter w, ref List<Records.MaterialRecord> vlstInfo)
        {
            // Each record becomes one Data element whose children carry the same names as the
            // Material sheet columns, so Read_Materials can read it back. The caller writes the
            // enclosing list element.
            for (Int32 i = 0; i < vlstInfo.Count; i++)
            {
                Records.MaterialRecord tp = vlstInfo[i];

                w.WriteStartElement("Data");
                Write_Material(ref w, ref tp);
                w.WriteEndElement();
            }
        }
        /// <summary>
        /// 材料情報を書き込むようにする(項目)
        /// </summary>
        /// <param name="w">XMLに出力するWriter</param>
        /// <param name="vobjItem">材料情報</param>
        private void Write_Material(ref XmlWriter w, ref Records.MaterialRecord vobjItem)
        {
            // The children are written in a fixed order, although Read_Material accepts any order.
            w.WriteStartElement("ID");
            w.WriteValue(vobjItem.Id);
            w.WriteEndElement();
            w.WriteStartElement("ID_ComMat");
            w.WriteValue(vobjItem.ComMaterialId);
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
            // The size string is written as element text, so an empty string gives an empty
            // element.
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
        /// 鉄骨材料情報を書き込むようにする
        /// </summary>
        /// <param name="w">XMLに出力するWriter</param>
        /// <param name="vlstInfo">鉄骨材料情報のリスト</param>
        private void Write_MaterialStds(ref XmlWriter w, ref List<Records.MaterialStdRecord> vlstInfo)
        {
            // Writes one Data element per standard record. The child names match the MaterialStd
            // sheet columns and Read_MaterialStd.
            for (Int32 i = 0; i < vlstInfo.Count; i++)
            {
                Records.MaterialStdRecord tp = vlstInfo[i];

                w.WriteStartElement("Data");
                Write_MaterialStd(ref w, ref tp);
                w.WriteEndElement();
            }
        }
        /// <summary>
        /// 鉄骨材料情報を書き込むようにする(項目)
        /// </summary>
        /// <param name="w">XMLに出力するWriter</param>
        /// <param name="vobjItem">鉄骨材料情報</param>
        private void Write_MaterialStd(ref XmlWriter w, ref Records.MaterialStdRecord vobjItem)
        {
            // The child elements go out in a fixed order: ID, ID_Material, ID_StdF, ID_StdW, Seam.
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
            // The byte is written as its number and read back with ReadElementContentAsInt.
            w.WriteValue(vobjItem.byt_Seam);
            w.WriteEndElement();
        }

        /// <summary>
        /// 鉄骨材料を鉄骨材料マスター情報に追加する
        /// </summary>
        /// <param name="vobjMaterial">鉄骨標準材料情報</param>
        /// <returns>材料標準ID</returns>
        public Int32 Add(BarTypes.Material vobjMaterial)
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                // Both steps run under the instance lock. First the dimensions are resolved to a
                // material ID, creating a MaterialRecord if needed. Then the MaterialStdRecord for
                // that material and the bar's StdF, StdW and Seam is found or created.
                try
                {
                    Int32 intID;
                    intID = 0;

                    Boolean blnChange;
                    //------------------------------
                    //指定した材料の寸法に☆Userがあったら、
                    //指定した標準材料の情報を☆Userの情報から検索する
                    int intID_Material = 0;
                    // blnChange reports whether a new MaterialRecord was appended. A user-table
                    // entry is preferred whenever one exists for these dimensions.
                    intID_Material = this.Get_MaterialID(vobjMaterial, out blnChange);

                    //------------------------------
                    //標準化された材料(ComMaterial)がデータベースに存在する場合
                    Records.MaterialStdRecord objRecord;
                    objRecord = new Records.MaterialStdRecord();
                    List<Records.MaterialStdRecord> col = this.materialStds;
                    objRecord = col.Find(delegate (Records.MaterialStdRecord objSearch)
                    {
                        // An existing standard record is reused only when all four values match
                        // exactly. Any difference, even in Seam alone, creates a new record.
                        return (objSearch.int_ID_Material == intID_Material && 
                        objSearch.StdFId == vobjMaterial.StdF && 
                        objSearch.StdWId == vobjMaterial.StdW && 
                        objSearch.byt_Seam == vobjMaterial.Seam);
                    });

                    //▼標準マスターに指定した標準材料情報がまだ存在しない場合・・・
                    if (objRecord == null)
                    {
                        //▼指定した標準材料情報のIDをデータベースに登録(主キー)
                        Records.MaterialStdRecord objItem = new Records.MaterialStdRecord();
                        objItem.int_ID_Material = intID_Material;
                        objItem.StdFId = vobjMaterial.StdF;
                        objItem.StdWId = vobjMaterial.StdW;
                        objItem.byt_Seam = vobjMaterial.Seam;
                        // The counter is incremented before use. With the counter at 10000, the
                        // first new record gets 10001 and the next 10002.
                        this.maxMaterialStdId++;
                        objItem.Id = this.maxMaterialStdId;
                        this.materialStds.Add(objItem);
                        intID = objItem.Id;

                        // A new standard record also triggers a write, even when the material
                        // already existed. Write_File takes the same lock again, which C# monitors
                        // allow for the thread that already holds it.
                        blnChange = true;
                    }
                    else
                    {
                        //▼既に存在する場合、既存のIDを取得
                        intID = objRecord.Id;
                    }

                    //------------------------------
                    //反映あり
                    if (blnChange == true)
                    {
                        //ファイルへの書き込み
                        this.Write_File();
                    }

                    //------------------------------
                    return intID;
                }
                finally
                {
                }
            }
            //===================================================================
        }

        /// <summary>
        /// 鉄骨材料を寸法のみで検索して鉄骨材料マスター情報に追加する
        /// </summary>
        /// <param name="vobjMaterial">鉄骨標準材料情報</param>
        /// <returns>材料標準ID</returns>
        public Int32 Add_Direct(BarTypes.Material vobjMaterial)
        {
            //===================================================================
            //並列化のロックをかける
            lock (this)
            {
                // Follows the same flow as Add, with one difference in matching. The material is
                // matched on kind and the four dimensions alone, whatever the sign of its
                // ComMaterialId.
                try
                {
                    Int32 intID;
                    intID = 0;

                    Boolean blnChange;
                    //------------------------------
                    //指定した材料の寸法から材料IDを検索する(存在しない場合は新規登録する)
                    int intID_Material = 0;
                    // blnChange becomes true when Get_MaterialID_Direct appends a MaterialRecord,
                    // so the file is rewritten in that case as well.
                    intID_Material = this.Get_MaterialID_Direct(vobjMaterial, out blnChange);

                    //------------------------------
                    //標準化された材料(ComMaterial)がデータベースに存在する場合
                    Records.MaterialStdRecord objRecord;
                    objRecord = new Records.MaterialStdRecord();
                    List<Records.MaterialStdRecord> col = this.materialStds;
                    objRecord = col.Find(delegate (Records.MaterialStdRecord objSearch)
                    {
                        // The same four-value match as in Add, so both entry points share the
                        // standard records.
                        return (objSearch.int_ID_Material == intID_Material && 
                        objSearch.StdFId == vobjMaterial.StdF && 
                        objSearch.StdWId == vobjMaterial.StdW && 
                        objSearch.byt_Seam == vobjMaterial.Seam);
                    });

                    //▼標準マスターに指定した標準材料情報がまだ存在しない場合・・・
                    if (objRecord == null)
                    {
                        //▼指定した標準材料情報のIDをデータベースに登録(主キー)
                        Records.MaterialStdRecord objItem = new Records.MaterialStdRecord();
                        objItem.int_ID_Material = intID_Material;
                        objItem.StdFId = vobjMaterial.StdF;
                        objItem.StdWId = vobjMaterial.StdW;
                        objItem.byt_Seam = vobjMaterial.Seam;
                        // New standard IDs come from the same counter as in Add, so IDs stay
                        // unique whichever entry point created them.
                        this.maxMaterialStdId++;
                        objItem.Id = this.maxMaterialStdId;
                        this.materialStds.Add(objItem);
                        intID = objItem.Id;

                        blnChange = true;
                    }
                    else
                    {
                        //▼既に存在する場合、既存のIDを取得
                        intID = objRecord.Id;
                    }

                    //------------------------------
                    //反映あり
                    if (blnChange == true)
                    {
                        //ファイルへの書き込み
                        this.Write_File();
                    }

                    //------------------------------
                    return intID;
                }
                finally
                {
                }
            }
            //===================================================================
        }

        /// <summary>
        /// 指定した材料の寸法に☆Userがあると☆Userから、なければComMaterialから材料IDを返す
        /// ★存在しない場合は自動で新規登録する
        /// </summary>
        /// <param name="vobjMaterial">材料情報</param>
        /// <param name="rblnNew">新規登録したかどうか</param>
        /// <returns>材料ID</returns>
        private Int32 Get_MaterialID(BarTypes.Material vobjMaterial, out Boolean rblnNew)
        {
            Boolean blnChange = false;

            int iID;

            String strUserString;
            // strUserString receives the user size text for these dimensions. Get_MaterialID_User
            // includes it in its match.
            bool blnExistUser_Size = SteelFrame.zSFComMaterial.IsExist_Size_User(vobjMaterial, out strUserString);
            if (blnExistUser_Size == true)
            {
                iID = Get_MaterialID_User(vobjMaterial, strUserString, out blnChange);
            }
            else
            {
                iID = Get_MaterialID_Com(vobjMaterial, out blnChange);
            }

            // rblnNew stays false when an existing record was found.
            rblnNew = blnChange;
            return iID;
        }
        /// <summary>
        /// ☆Userを使用して材料IDを取得する
        /// </summary>
        /// <param name="vobjMaterial">材料情報(正規化前)</param>
        /// <param name="vstrUserString">Userから入力した寸法情報</param>
        /// <param name="rblnNew">新規登録したかどうか</param>
        /// <returns>材料ID(登録がなければ新規発行する)</returns>
        private Int32 Get_MaterialID_User(BarTypes.Material vobjMaterial, string vstrUserString, out Boolean rblnNew)
        {
            rblnNew = false;

            //------------------------------
            int intID;
            intID = 0;

            //------------------------------
            //既にDBの中に存在しているか確認
            Records.MaterialRecord objRecord;
            objRecord = new Records.MaterialRecord();
            List<Records.MaterialRecord> col = this.materials;
            objRecord = col.Find(delegate (Records.MaterialRecord objSearch)
            {
                // Records sized from the user table are marked by a negative ComMaterialId and
                // must also carry the same size string. Dimensions are compared with exact double
                // equality, so 100 and 100.0000001 count as different materials.
                return (objSearch.int_KindID == vobjMaterial.Kind && objSearch.dbl_Size1 == vobjMaterial.WH && objSearch.dbl_Size2 == vobjMaterial.FH && objSearch.dbl_Size3 == vobjMaterial.WT && objSearch.dbl_Size4 == vobjMaterial.FT && objSearch.ComMaterialId < 0 && objSearch.str_SizeString == vstrUserString);
            });

            //------------------------------
            if (objRecord == null)
            {
                //------------------------------
                //形状IDを検索する
                int iHead1 = 0;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                // The kind's ShapeID decides whether the channel-section handling applies.
                SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);

                //------------------------------
                BarTypes.Material oSZ_Search_Height = new BarTypes.Material();
                {
                    oSZ_Search_Height.Kind = vobjMaterial.Kind;
                    oSZ_Search_Height.WH = vobjMaterial.WH;
                    if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                    {
                        //溝形鋼は２次元目は使わない
                        oSZ_Search_Height.FH = 0.0;
                    }
                    else
                    {
                        oSZ_Search_Height.FH = vobjMaterial.FH;
                    }
                    oSZ_Search_Height.WT = vobjMaterial.WT;
                    oSZ_Search_Height.FT = vobjMaterial.FT;
                }

                SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord objSZ_R = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                SteelFrame.zSFComMaterial.Get_Record_Size_User(vobjMaterial.Kind, ref objSZ_R);
                // The user size table for this kind is searched with the adjusted dimensions. The
                // search fills the size, radii and per-unit values, and returns an index through
                // iHead1.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objSZ_R, ref oSZ_Search_Height, ref iHead1);

                //☆Userの寸法IDはマイナスで保持する
                iHead1 = -iHead1;

                // ------------------------------
                Records.MaterialRecord objItem = new Records.MaterialRecord();
                {
                    objItem.int_KindID = oSZ_Search_Height.Kind;
                    objItem.int_Shape = (int)oSZ_Search_Height.Shape;
                    objItem.dbl_Size1 = oSZ_Search_Height.WH;
                    if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                    {
                        // For a channel, Size2 stores the caller's FH rather than the 0.0 used in
                        // the search. A later call with the same input therefore matches this
                        // record.
                        objItem.dbl_Size2 = vobjMaterial.FH;
                    }
                    else
                    {
                        objItem.dbl_Size2 = oSZ_Search_Height.FH;
                    }
                    objItem.dbl_Size3 = oSZ_Search_Height.WT;
                    objItem.dbl_Size4 = oSZ_Search_Height.FT;
                    if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                    {
                        //溝形鋼は元々入力ウインドウで元のFHを入力してしまうため(元々の仕様)
                        if (vobjMaterial.FH == 0.0)
                        {
                            // The channel size string comes from the caller's WH and FH: 150 and 0
                            // give "150", and 150 and 75 give "150x75".
                            objItem.str_SizeString = vobjMaterial.WH.ToString();
                        }
                        else
                        {
                            objItem.str_SizeString = vobjMaterial.WH.ToString() + "x" + vobjMaterial.FH.ToString();
                        }
                    }
                    else
                    {
                        objItem.str_SizeString = oSZ_Search_Height.Size;
                    }
                    objItem.Rad1 = oSZ_Search_Height.R1;
                    objItem.Rad2 = oSZ_Search_Height.R2;
                    objItem.Rad3 = oSZ_Search_Height.R3;

                    objItem.dbl_UnitMass = oSZ_Search_Height.UnitMass;
                    objItem.dbl_UnitArea = oSZ_Search_Height.UnitArea;

                    // Every record created here starts with ExtId and ExtType set to 0.
                    objItem.ExtId = 0;
                    objItem.int_ExtType = 0;

                    // ComMaterialId holds the negated table index; for example, an index of 5 is
                    // stored as -5, the sign the search above looks for.
                    objItem.ComMaterialId = iHead1;
                }
                this.maxMaterialId++;
                objItem.Id = this.maxMaterialId;
                // The record is only appended to the list here. Add or Add_Direct writes the file
                // once the standard record is settled.
                this.materials.Add(objItem);
                intID = objItem.Id;

                rblnNew = true;
            }
            else
            {
                //既にあれば・・・
                intID = objRecord.Id;
            }

            return intID;
        }
        /// <summary>
        /// ComMaterialの情報(標準)を使用して材料IDを取得する
        /// </summary>
        /// <param name="vobjMaterial">材料情報(正規化前)</param>
        /// <param name="rblnNew">新規登録したかどうか</param>
        /// <returns>材料ID(登録がなければ新規発行する)</returns>
        private Int32 Get_MaterialID_Com(BarTypes.Material vobjMaterial, out Boolean rblnNew)
        {
            rblnNew = false;

            //------------------------------
            int intID;
            intID = 0;

            // Any exception during the search or the table lookups is caught and reported as
            // material ID 0 with rblnNew false. The counter is advanced only after the lookups
            // have returned.
            try
            {
                //------------------------------
                //既にDBの中に存在しているか確認
                Records.MaterialRecord objRecord;
                objRecord = new Records.MaterialRecord();
                List<Records.MaterialRecord> col = this.materials;
                objRecord = col.Find(delegate (Records.MaterialRecord objSearch)
                {
                    // Records from the common table are those with a ComMaterialId of zero or
                    // above. The size string plays no part in this match.
                    return (objSearch.int_KindID == vobjMaterial.Kind && objSearch.dbl_Size1 == vobjMaterial.WH && objSearch.dbl_Size2 == vobjMaterial.FH && objSearch.dbl_Size3 == vobjMaterial.WT && objSearch.dbl_Size4 == vobjMaterial.FT && objSearch.ComMaterialId >= 0);
                });

                //------------------------------
                if (objRecord == null)
                {
                    int iHead1 = 0;

                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                    SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);

                    BarTypes.Material oSZ_Search_Height = new BarTypes.Material();
                    {
                        oSZ_Search_Height.Kind = vobjMaterial.Kind;
                        oSZ_Search_Height.WH = vobjMaterial.WH;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            //溝形鋼は２次元目は使わない
                            oSZ_Search_Height.FH = 0.0;
                        }
                        else
                        {
                            oSZ_Search_Height.FH = vobjMaterial.FH;
                        }
                        oSZ_Search_Height.WT = vobjMaterial.WT;
                        oSZ_Search_Height.FT = vobjMaterial.FT;
                    }
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord objSZ_R = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                    // The common size table for this kind is searched; channels again use an FH of
                    // 0.0 in the search.
                    SteelFrame.zSFComMaterial.Get_Record_Size_Com(vobjMaterial.Kind, ref objSZ_R);
                    SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objSZ_R, ref oSZ_Search_Height, ref iHead1);

                    // ------------------------------
                    Records.MaterialRecord objItem = new Records.MaterialRecord();
                    {
                        objItem.int_KindID = oSZ_Search_Height.Kind;
                        objItem.int_Shape = (int)oSZ_Search_Height.Shape;
                        objItem.dbl_Size1 = oSZ_Search_Height.WH;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            // As in the user path, a channel keeps the caller's FH in Size2 so
                            // that the exact-match search finds the record next time.
                            objItem.dbl_Size2 = vobjMaterial.FH;
                        }
                        else
                        {
                            objItem.dbl_Size2 = oSZ_Search_Height.FH;
                        }
                        objItem.dbl_Size3 = oSZ_Search_Height.WT;
                        objItem.dbl_Size4 = oSZ_Search_Height.FT;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            //溝形鋼は元々入力ウインドウで元のFHを入力してしまうため(元々の仕様)
                            if (vobjMaterial.FH == 0.0)
                            {
                                objItem.str_SizeString = vobjMaterial.WH.ToString();
                            }
                            else
                            {
                                objItem.str_SizeString = vobjMaterial.WH.ToString() + "x" + vobjMaterial.FH.ToString();
                            }
                        }
                        else
                        {
                            objItem.str_SizeString = oSZ_Search_Height.Size;
                        }
                        objItem.Rad1 = oSZ_Search_Height.R1;
                        objItem.Rad2 = oSZ_Search_Height.R2;
                        objItem.Rad3 = oSZ_Search_Height.R3;

                        objItem.dbl_UnitMass = oSZ_Search_Height.UnitMass;
                        objItem.dbl_UnitArea = oSZ_Search_Height.UnitArea;

                        objItem.ExtId = 0;
                        objItem.int_ExtType = 0;

                        // The common-table index is stored unchanged, so it keeps the non-negative
                        // sign that the search above expects.
                        objItem.ComMaterialId = iHead1;
                    }
                    this.maxMaterialId++;
                    objItem.Id = this.maxMaterialId;
                    this.materials.Add(objItem);
                    intID = objItem.Id;

                    rblnNew = true;
                }
                else
                {
                    //既にあれば・・・
                    intID = objRecord.Id;
                }
            }
            catch (Exception)
            {
                intID = 0;
            }

            return intID;
        }
        /// <summary>
        /// 寸法のみで材料IDを検索する
        /// </summary>
        /// <param name="vobjMaterial">材料情報</param>
        /// <param name="rblnNew">新規登録したかどうか</param>
        /// <returns>材料ID(登録がなければ新規発行する)</returns>
        private Int32 Get_MaterialID_Direct(BarTypes.Material vobjMaterial, out Boolean rblnNew)
        {
            rblnNew = false;

            //------------------------------
            int intID;
            intID = 0;

            try
            {
                //------------------------------
                //既にDBの中に存在しているか確認
                Records.MaterialRecord objRecord;
                objRecord = new Records.MaterialRecord();
                List<Records.MaterialRecord> col = this.materials;
                objRecord = col.Find(delegate (Records.MaterialRecord objSearch)
                {
                    // Matches on kind and dimensions only. A user-sized or common record with the
                    // same numbers is reused as it stands.
                    return (objSearch.int_KindID == vobjMaterial.Kind && objSearch.dbl_Size1 == vobjMaterial.WH && objSearch.dbl_Size2 == vobjMaterial.FH && objSearch.dbl_Size3 == vobjMaterial.WT && objSearch.dbl_Size4 == vobjMaterial.FT);
                });

                //------------------------------
                if (objRecord == null)
                {
                    // ------------------------------
                    int iHead1 = 0;

                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind objKind;
                    SteelFrame.zSFComMaterial.Get.Kind(vobjMaterial.Kind, out objKind);

                    BarTypes.Material oSZ_Search_Height = new BarTypes.Material();
                    {
                        oSZ_Search_Height.Kind = vobjMaterial.Kind;
                        oSZ_Search_Height.WH = vobjMaterial.WH;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            //溝形鋼は２次元目は使わない
                            oSZ_Search_Height.FH = 0.0;
                        }
                        else
                        {
                            oSZ_Search_Height.FH = vobjMaterial.FH;
                        }
                        oSZ_Search_Height.WT = vobjMaterial.WT;
                        oSZ_Search_Height.FT = vobjMaterial.FT;
                    }
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord objSZ_R = new SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord();
                    // Here Get_Record_Size is used instead of the user or common variant, and
                    // SizeHeadSearch_ForData receives an extra true argument.
                    SteelFrame.zSFComMaterial.Get_Record_Size(vobjMaterial.Kind, ref objSZ_R);
                    SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref objSZ_R, ref oSZ_Search_Height, ref iHead1, true);

                    // ------------------------------
                    Records.MaterialRecord objItem = new Records.MaterialRecord();
                    {
                        objItem.int_KindID = oSZ_Search_Height.Kind;
                        objItem.int_Shape = (int)oSZ_Search_Height.Shape;
                        objItem.dbl_Size1 = oSZ_Search_Height.WH;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            objItem.dbl_Size2 = vobjMaterial.FH;
                        }
                        else
                        {
                            objItem.dbl_Size2 = oSZ_Search_Height.FH;
                        }
                        objItem.dbl_Size3 = oSZ_Search_Height.WT;
                        objItem.dbl_Size4 = oSZ_Search_Height.FT;
                        if (objKind.ShapeID == BarEnums.Shape.溝形鋼)
                        {
                            // For a channel the size string is the table's Size followed by "x"
                            // and the caller's FH. A Size of "150" with an FH of 75 gives
                            // "150x75".
                            objItem.str_SizeString = oSZ_Search_Height.Size + "x" + vobjMaterial.FH.ToString();
                        }
                        else
                        {
                            objItem.str_SizeString = oSZ_Search_Height.Size;
                        }
                        objItem.Rad1 = oSZ_Search_Height.R1;
                        objItem.Rad2 = oSZ_Search_Height.R2;
                        objItem.Rad3 = oSZ_Search_Height.R3;

                        objItem.dbl_UnitMass = oSZ_Search_Height.UnitMass;
                        objItem.dbl_UnitArea = oSZ_Search_Height.UnitArea;

                        objItem.ExtId = 0;
                        objItem.int_ExtType = 0;

                        // The returned index is stored as it is, with no change of sign.
                        objItem.ComMaterialId = iHead1;
                    }
                    this.maxMaterialId++;
                    objItem.Id = this.maxMaterialId;
                    this.materials.Add(objItem);
                    intID = objItem.Id;

                    rblnNew = true;
                }
                else
                {
                    //既にあれば・・・
                    intID = objRecord.Id;
                }
            }
            catch (Exception)
            {
                intID = 0;
            }

            return intID;
        }

        /// <summary>
        /// マスターのレコード定義
        /// </summary>
        private static class Records
        {
            /// <summary>
            /// 材料情報
            /// </summary>
            public class MaterialRecord
            {
                /// <summary>
                /// Unique key of the material, issued from maxMaterialId.
                /// MaterialStdRecord.int_ID_Material refers to it.
                /// </summary>
                public int Id;
                /// <summary>
                /// Size-table index found when the record was created. It is negative for
                /// user-table entries and zero or above for common-table entries, which is how the
                /// two Get_MaterialID searches tell them apart.
                /// </summary>
                public int ComMaterialId;
                public int int_KindID;
                public int int_Shape;
                /// <summary>
                /// Size1 to Size4 hold WH, FH, WT and FT. For a channel, Size2 holds the caller's
                /// FH.
                /// </summary>
                public double dbl_Size1;
                public double dbl_Size2;
                public double dbl_Size3;
                public double dbl_Size4;
                /// <summary>
                /// Text of the section size, compared exactly when matching user-sized records.
                /// </summary>
                public string str_SizeString;
                public double Rad1;
                public double Rad2;
                public double Rad3;
                public double dbl_UnitMass;
                public double dbl_UnitArea;
                /// <summary>
                /// Set to 0 on every record created by this class; other values come only from a
                /// loaded file.
                /// </summary>
                public int ExtId;
                public int int_ExtType;

                /// <summary>
                /// The defaults here are the values a record keeps when a loaded sheet has no
                /// column for a field.
                /// </summary>
                public MaterialRecord()
                {
                    Id = 0;
                    ComMaterialId = 0;
                    int_KindID = 0;
                    int_Shape = 0;
                    dbl_Size1 = 0.0;
                    dbl_Size2 = 0.0;
                    dbl_Size3 = 0.0;
                    dbl_Size4 = 0.0;
                    str_SizeString = "";
                    Rad1 = 0.0;
                    Rad2 = 0.0;
                    Rad3 = 0.0;
                    dbl_UnitMass = 0.0;
                    dbl_UnitArea = 0.0;
                    ExtId = 0;
                    int_ExtType = 0;
                }

                /// <summary>
                /// Copies field by field. The size string is shared between the copies, and .NET
                /// strings cannot be modified.
                /// </summary>
                public MaterialRecord(MaterialRecord vobjItem) : this()
                {
                    Id = vobjItem.Id;
                    ComMaterialId = vobjItem.ComMaterialId;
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
            /// 材料標準情報
            /// </summary>
            public class MaterialStdRecord
            {
                /// <summary>
                /// Key returned by Add and Add_Direct, and the key of the cache used by Get.
                /// </summary>
                public int Id;
                /// <summary>
                /// Id of the MaterialRecord that this standard record uses.
                /// </summary>
                public int int_ID_Material;
                public int StdFId;
                public int StdWId;
                /// <summary>
                /// Stored as a byte, so sheet and XML values must lie between 0 and 255.
                /// </summary>
                public byte byt_Seam;

                public MaterialStdRecord()
                {
                    Id = 0;
                    int_ID_Material = 0;
                    StdFId = 0;
                    StdWId = 0;
                    byt_Seam = 0;
                }

                /// <summary>
                /// Copies every field, so a caller can change the copy without affecting the list.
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
    }
}
