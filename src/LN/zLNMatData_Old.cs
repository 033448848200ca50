/*
 * Keeps an Access material database (SFMatData.mdb) open and maps between its rows and SteelFrame
 * Material values. Open loads the Material and MaterialStd tables into DataTables whose adapters
 * write changes back to the file. A MaterialStd row links one Material row (shape kind and sizes)
 * to StdF, StdW and Seam values, and its ID is the code that callers pass around. Get turns such
 * an ID into a Material through GetMaterialStd and GetMaterial and caches the result; Add and
 * Add_Direct go the other way, reusing or inserting a Material row and then a MaterialStd row and
 * returning that row's ID. Open must run before the other calls, new rows get their database IDs
 * through OnRowUpdated, and Close releases the tables and the reader.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using Geometry;
using SteelFrame;


namespace LN
{
    #region "zLNMatData_Old class"

    /// <summary>
    /// One instance holds one open database; Get, Add, Add_Direct and RefreshSize lock on the
    /// instance, so those calls on a single instance run one at a time.
    /// </summary>
    public class zLNMatData_Old
    {
        #region "private 変数を定義"

        //関数-------------------------------------------------------------
        private string versionString = "";
  // Database Version
        //Material----------------------------------------------------------
        private class MaterialTable
        {
            /// <summary>
            /// Adapter that LoadData passes to mdbReader.Get_Data_SQL; its Update writes added or
            /// changed rows of objTBL back to the file, and its RowUpdated event is where inserted
            /// rows get their IDs.
            /// </summary>
            public OleDbDataAdapter objDAP;
            /// <summary>
            /// In-memory copy of the table; every lookup in this class runs DataTable.Select on it
            /// rather than querying the file again.
            /// </summary>
            public DataTable objTBL;
            public MaterialTable()
            {
                // These empty objects only keep the fields non-null until LoadData hands them by
                // ref to Get_Data_SQL.
                objDAP = new OleDbDataAdapter();
                objTBL = new DataTable();
            }
        }
        /// <summary>
        /// Material table: one row per kind and size combination, holding KindID, Shape, Size1 to
        /// Size4, radii, unit mass, unit area, SizeString and ID_ComMat; Open replaces this
        /// instance.
        /// </summary>
        private MaterialTable materialData = new MaterialTable();
   // SfBz datatable
        //MaterialStd-----------------------------------------------------------
        private MaterialTable materialStdData = new MaterialTable();
   // stdmat datatable
        private Dictionary<int, SteelFrame.BarModel.BarTypes.Material> materialCache = new Dictionary<int, SteelFrame.BarModel.BarTypes.Material>();
  // SFBzdat cache

        private const int KindDigit = 10000;
   // kindcode digit

        private Geometry.zDLMDBRead mdbReader;
   //----------------------------------------------------------------

        private int dbVersion;
  // Database Version_Ver
        private int dbEdition;
  // Database Version Edition

        private bool isOpened;
  // インスタンス化の有無

        private bool isDisposing;
  // Disposingかどうかを判定/Closeの処理を行わない
        #endregion

        // ==============================================================================
        // モジュール名 : Refresh_Size_ByComMaterial
        // 処理概要     :
        // 編集履歴     : 2025/10/20  新規作成
        // 備考         :
        // ==============================================================================
        public void Refresh_Size_ByComMaterial()
        {
            // Cached Materials carry the old radii, mass, area and size strings, so the cache is
            // emptied before rows are rewritten; Get rebuilds entries on demand.
            materialCache.Clear();

            // Each Material row is read with the same column mapping as GetMaterial, but only
            // KindID and Size1 to Size4 feed the lookup; the stored radii, mass, area and
            // SizeString are overwritten.
            for (int i = 0; i < materialData.objTBL.Rows.Count; i++)
            {
                DataRow r = materialData.objTBL.Rows[i];
                SteelFrame.BarModel.BarTypes.Material mat = new SteelFrame.BarModel.BarTypes.Material();
                //Material
                mat.Kind = int.Parse(r["KindID"].ToString());
                mat.Shape = (SteelFrame.BarModel.BarEnums.Shape)Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Shape), r["Shape"].ToString());
                mat.WH = double.Parse(r["Size1"].ToString());
                mat.FH = double.Parse(r["Size2"].ToString());
                mat.WT = double.Parse(r["Size3"].ToString());
                mat.FT = double.Parse(r["Size4"].ToString());
                mat.R1 = double.Parse(r["Rad1"].ToString());
                mat.R2 = double.Parse(r["Rad2"].ToString());
                mat.R3 = double.Parse(r["Rad3"].ToString());
                mat.UnitMass = double.Parse(r["UnitMass"].ToString());
                mat.UnitArea = double.Parse(r["UnitArea"].ToString());
                mat.Size = r["SizeString"].ToString();

                // Looks the sizes up again in the common or user size records and replaces R1 to
                // R3, UnitMass, UnitArea and Size on mat.
                RefreshSize(ref mat);

                // Only derived columns are written back; KindID, Shape, the four sizes and
                // ID_ComMat keep their stored values.
                r["Rad1"] = mat.R1;
                r["Rad2"] = mat.R2;
                r["Rad3"] = mat.R3;
                r["UnitMass"] = mat.UnitMass;
                r["UnitArea"] = mat.UnitArea;
                r["SizeString"] = mat.Size;
            }

            // One Update sends every changed row; these are updates, not inserts, so OnRowUpdated
            // runs no ID query for them. If a row fails to parse above, the method throws before
            // this line and nothing reaches the file, while rows changed so far stay modified in
            // the table.
            materialData.objDAP.Update(materialData.objTBL);
            return;
        }

        // ==============================================================================
        // モジュール名 : RefreshSize
        // 処理概要     :
        // 編集履歴     : 2025/10/20  新規作成
        // 備考         :
        // ==============================================================================
        private void RefreshSize(ref SteelFrame.BarModel.BarTypes.Material mat)
        {
            string fs_Size = "";
            bool b_U;
            int i_Index;

            SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind sts_Kind ;
            SteelFrame.BarModel.BarTypes.Material mat_Search ;
            SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord sts_Record;


            // Locks the instance so the zSFComMaterial lookups and the write into mat are not
            // interleaved with Get, Add or Add_Direct on the same instance.
            lock (this)
            {
                // True when zSFComMaterial finds mat's size among the user sizes; this picks
                // Get_Record_Size_User or Get_Record_Size_Com below.
                b_U = SteelFrame.zSFComMaterial.IsExist_Size_User(mat, out  fs_Size);

                i_Index = 0;
                // The kind record is read for its ShapeID, which decides the 等辺山形鋼 handling in the
                // search key and the size string.
                SteelFrame.zSFComMaterial.Get.Kind(mat.Kind, out  sts_Kind);

                // The search key carries only Kind and the four sizes; the search below fills
                // Size, R1 to R3, UnitMass and UnitArea from the record it finds.
                mat_Search = new SteelFrame.BarModel.BarTypes.Material();

                mat_Search.Kind = mat.Kind;
                mat_Search.WH = mat.WH;
                // For 等辺山形鋼 the search ignores FH, so two rows with the same WH, WT and FT, one
                // with FH 40 and one with FH 0, build the same search key.
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    mat_Search.FH = 0;
                }
                else
                {
                    mat_Search.FH = mat.FH;
                }
                mat_Search.WT = mat.WT;
                mat_Search.FT = mat.FT;


                sts_Record = new  SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord ();
                if (b_U)
                {
                    SteelFrame.zSFComMaterial.Get_Record_Size_User(mat.Kind, ref  sts_Record);

                }
                else
                {
                    SteelFrame.zSFComMaterial.Get_Record_Size_Com(mat.Kind, ref  sts_Record);
                }

                // Fills mat_Search's size string and section values from the record matching its
                // Kind and sizes.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref  sts_Record, ref  mat_Search, ref  i_Index);

                // For 等辺山形鋼 the size string is built from mat's own WH and FH instead of the
                // record: WH 50 with FH 0 gives "50", WH 50 with FH 40 gives "50x40".
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    // 項目が１つ（記録が１行）の形状
                    if (mat.FH == 0)
                    {
                        // 同径
                        mat.Size = mat.WH.ToString();
                    }
                    else
                    {
                        // 異形
                        mat.Size = mat.WH.ToString() + "x" + mat.FH.ToString();
                    }
                }
                else
                {
                    mat.Size = mat_Search.Size;
                }
                // Radii, unit mass and unit area come from the record for every shape, including
                // 等辺山形鋼.
                mat.R1 = mat_Search.R1;
                mat.R2 = mat_Search.R2;
                mat.R3 = mat_Search.R3;
                mat.UnitMass = mat_Search.UnitMass;
                mat.UnitArea = mat_Search.UnitArea;





            }

            return;
        }

        //■■■■■■■■■■■■publicメソッド■■■■■■■■■■■■
        #region "public メソッド"

        // ==============================================================================
        // モジュール名 : Open
        // 処理概要     : MDBファイルを開く
        // 編集履歴     : 2015/02/12  新規作成
        // 備考         :
        // ==============================================================================
        public bool Open(string vstrInputFolder)
        {
            string strFullNameInputMDB = "";

            isOpened = false; //インスタンス化を先に書いておく
            // The cache is keyed by MaterialStd IDs of the file loaded before, so it is emptied
            // before a new file is read.
            materialCache.Clear();

            vstrInputFolder = zDLFile.AddFolderYen(vstrInputFolder);
            // The file name is always SFMatData.mdb inside the given folder.
            strFullNameInputMDB = vstrInputFolder + "SFMatData.mdb";

            //ファイルの有無チェック
            if (File.Exists(strFullNameInputMDB) == false)
            {
                // A missing file or a failed open returns false with isOpened still false, so a
                // following Close does nothing.
                return false;
            }

            mdbReader = new Geometry.zDLMDBRead();
            try
            {
                // Accessデータベースを開く
                mdbReader.Open(strFullNameInputMDB);
            }
            catch
            {
                // Any exception from opening is swallowed; the caller only sees false.
                return false;
            }

            // The version is read before the tables; a missing or malformed DataInfo table leaves
            // version and edition at 0 and does not stop Open.
            ReadVersion();

            string strSQL = "";
            strSQL = "SELECT *  FROM Material ORDER BY [ID];";
            // Each table gets a new MaterialTable, so LoadData attaches OnRowUpdated to a fresh
            // adapter; ordering by ID keeps existing rows in ID order before new rows are appended
            // at the end.
            materialData = new  MaterialTable();
            LoadData(strSQL, "[Material]", ref materialData);

            strSQL = "SELECT *  FROM MaterialStd ORDER BY [ID];";
            materialStdData = new  MaterialTable();
            LoadData(strSQL, "[MaterialStd]", ref materialStdData);


            // With isDisposing set, the reader is closed right after loading and only the
            // in-memory tables remain.
            if (isDisposing)
            {
                if (mdbReader != null)
                {
                    mdbReader.Close();
                }
                mdbReader = null;
            }

            isOpened = true; //インスタンス化済みに設定する

            return true;
        }
        // ==============================================================================
        // モジュール名 : Close
        // 処理概要     : MDBファイルを閉じる
        // 編集履歴     : 2015/02/12  新規作成
        // 備考         :
        // ==============================================================================
        public void Close()
        {
            //dispose対応


            if (isOpened == false) return;

            // Cache, tables and reader are released in that order; the adapters stay in the
            // MaterialTable objects but their tables are null, so Get, Add or
            // Refresh_Size_ByComMaterial need another Open first.
            materialCache.Clear();
            if (materialData != null)
            {
                materialData.objTBL = null;
            }
            if (materialStdData != null)
            {
                materialStdData.objTBL = null;
            }
            if (mdbReader != null)
            {
                mdbReader.Close();
            }
            mdbReader = null;
            return;
        }




        #endregion
        //■■■■■■■■■■■■privateメソッド■■■■■■■■■■■■

        // ==============================================================================
        // モジュール名 : ReadVersion
        // 処理概要     :
        // 編集履歴     : 2016/09/28  新規作成
        // 備考         :
        // ==============================================================================
        private void ReadVersion()
        {
            string fs_Ver = "";

            string strSQL = "";
            strSQL = "SELECT * FROM [DataInfo];";
            try
            {
                MaterialTable sts_Data = new  MaterialTable();
                // Read-only fetch: DataInfo is not written back, so no adapter is kept, and only
                // the first row's Version column is read.
                mdbReader.Get_Data_SQL_ReadOnly(strSQL, "[DataInfo]", ref  sts_Data.objTBL);
                if (sts_Data.objTBL.Rows.Count > 0)
                {
                    fs_Ver = sts_Data.objTBL.Rows[0]["Version"].ToString();
                }
                // With no rows the version string stays empty and SplitVersion yields 0 and 0.
                versionString = fs_Ver ;

                SplitVersion(versionString, out dbVersion, out dbEdition);
            }
            catch
            {
                // Any failure, including a non-numeric part thrown from SplitVersion, resets all
                // three version fields.
                versionString = "";
                dbVersion = 0;
                dbEdition = 0;
            }

            return;
        }

        // ==============================================================================
        // モジュール名 : SplitVersion
        // 処理概要     : バージョンをバラバラにする
        // 編集履歴     : 2016/09/28  新規作成
        // 備考         :
        // ==============================================================================
        private void SplitVersion(string fs_Ver, out int vi_Ver, out int vi_Edition)
        {
            if (fs_Ver.Length == 0)
            {
                vi_Ver = 0;
                vi_Edition = 0;
                return;
            }
            // Splits on dots: "3.12" gives version 3 and edition 12, "5" gives 5 and 0, and
            // "1.2.3" gives 1 and 2 with the third part ignored. A non-numeric part throws
            // FormatException, which ReadVersion catches.
            string[] fsA_Ver = fs_Ver.Split(new string[] { "." }, StringSplitOptions.None);

            if (fsA_Ver.Length == 1)
            {
                vi_Ver = int.Parse(fsA_Ver[0]);
                vi_Edition = 0;
            }
            else
            {
                vi_Ver = int.Parse(fsA_Ver[0]);
                vi_Edition = int.Parse(fsA_Ver[1]);
            }

            return;
        }

        // ==============================================================================
        // モジュール名 : GetMaterialStd
        // 処理概要     :
        // 編集履歴     : 2017/04/30  新規作成
        // 備考         :
        // ==============================================================================
        private void GetMaterialStd(int vintID_MaterialStd, out int  ri_Mat, out int ri_StdF, out int ri_StdW, out byte rby_Seam)
        {
            // All outputs stay 0 when no MaterialStd row has this ID; Get then passes 0 on to
            // GetMaterial.
            ri_Mat = 0;
            ri_StdF = 0;
            ri_StdW = 0;
            rby_Seam = 0;
            string strSQL = "[ID] = " + vintID_MaterialStd.ToString();
            // Only the first matching row is read.
            DataRow[] rowFound = materialStdData.objTBL.Select(strSQL);
            if (rowFound.Length != 0)
            {
                ri_Mat = int.Parse(rowFound[0]["ID_Material"].ToString());
                ri_StdF = int.Parse(rowFound[0]["ID_StdF"].ToString());
                ri_StdW = int.Parse(rowFound[0]["ID_StdW"].ToString());
                // Seam is parsed as a byte, so a stored value outside 0 to 255 throws
                // OverflowException.
                rby_Seam = byte.Parse(rowFound[0]["Seam"].ToString());
            }
            return;
        }
        // ==============================================================================
        // モジュール名 : GetMaterial
        // 処理概要     :
        // 編集履歴     : 2017/04/30  新規作成
        // 備考         :
        // ==============================================================================
        private void GetMaterial(int vintID_Material, ref SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            // When no row has this ID, robjMaterial is left as the caller passed it.
            string strSQL = "[ID] = " + vintID_Material.ToString();
            DataRow[] rowFound = materialData.objTBL.Select(strSQL);
            if (rowFound.Length != 0)
            {
                // Size1 to Size4 map to WH, FH, WT and FT and Rad1 to Rad3 to R1 to R3; Shape is
                // parsed back from its text with Enum.Parse, which accepts a member name or its
                // number.
                robjMaterial.Kind = int.Parse(rowFound[0]["KindID"].ToString());
                robjMaterial.Shape = (SteelFrame.BarModel.BarEnums.Shape)Enum.Parse(typeof(SteelFrame.BarModel.BarEnums.Shape), rowFound[0]["Shape"].ToString());
                robjMaterial.WH = double.Parse(rowFound[0]["Size1"].ToString());
                robjMaterial.FH = double.Parse(rowFound[0]["Size2"].ToString());
                robjMaterial.WT = double.Parse(rowFound[0]["Size3"].ToString());
                robjMaterial.FT = double.Parse(rowFound[0]["Size4"].ToString());
                robjMaterial.R1 = double.Parse(rowFound[0]["Rad1"].ToString());
                robjMaterial.R2 = double.Parse(rowFound[0]["Rad2"].ToString());
                robjMaterial.R3 = double.Parse(rowFound[0]["Rad3"].ToString());
                robjMaterial.UnitMass = double.Parse(rowFound[0]["UnitMass"].ToString());
                robjMaterial.UnitArea = double.Parse(rowFound[0]["UnitArea"].ToString());
                robjMaterial.Size = rowFound[0]["SizeString"].ToString();
            }
            return;
        }
        // ==============================================================================
        // モジュール名 : Get
        // 処理概要     :
        // 編集履歴     : 2015/02/12  新規作成
        // 備考         :
        // ==============================================================================
        public void Get(int vintID_MaterialStd, out SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            // The lock covers the cache check, the lookups and the insert, so two threads asking
            // for the same ID do not both reach materialCache.Add, which throws on a duplicate
            // key.
            lock (this)
            {


                //MatData
                SteelFrame.BarModel.BarTypes.Material MatD;
                // A hit hands back a new Material built from the cached entry rather than the
                // cached object itself.
                if (materialCache.TryGetValue(vintID_MaterialStd, out MatD))
                {
                    robjMaterial = new SteelFrame.BarModel.BarTypes.Material(MatD);
                    return;
                }

                // StdF, StdW and Seam come from the MaterialStd row, the kind, shape, sizes and
                // section values from the Material row it points to; e.g. MaterialStd ID 7
                // pointing at Material ID 3 takes its sizes from row 3.
                robjMaterial = new SteelFrame.BarModel.BarTypes.Material();
                //MaterialStd
                int i_Mat;
                GetMaterialStd(vintID_MaterialStd, out  i_Mat, out  robjMaterial.StdF, out  robjMaterial.StdW, out  robjMaterial.Seam);
                //Material
                GetMaterial(i_Mat, ref robjMaterial );

                // The cache keeps its own Material built from the result, not the object returned.
                // An ID with no MaterialStd row is cached as well, with StdF, StdW and Seam at 0.
                MatD = new  SteelFrame.BarModel.BarTypes.Material(robjMaterial);
                materialCache.Add(vintID_MaterialStd, MatD);
            }
        }

        // ==============================================================================
        // モジュール名 : Add
        // 処理概要     :
        // 編集履歴     : 2017/09/26  新規作成
        // 備考         :
        // ==============================================================================
        public int Add(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            // Returns the MaterialStd ID for the material's kind, sizes, StdF, StdW and Seam,
            // inserting Material and MaterialStd rows as needed; that ID is what Get takes.
            int rint_KindCode = 0;

            lock (this)
            {
                //Materialに登録されているかを調べる
                int intID_Material = 0;
                // FindMaterial returns an existing or newly inserted Material ID and may already
                // have saved a new Material row to the file before the MaterialStd check below.
                intID_Material = FindMaterial(vobjMaterial);


                //MaterialStdに登録されてないか調べる
                string strSQL = "[ID_Material] = " + intID_Material.ToString();
                strSQL = strSQL + " AND [ID_StdF] = " + vobjMaterial.StdF.ToString();
                strSQL = strSQL + " AND [ID_StdW] = " + vobjMaterial.StdW.ToString();
                strSQL = strSQL + " AND [Seam] = " + vobjMaterial.Seam.ToString();
                // A MaterialStd row is reused only when all four columns match, so the same
                // Material with another Seam value gets its own row.
                DataRow[] rowFound = materialStdData.objTBL.Select(strSQL);
                if (rowFound.Length == 0)
                {
                    DataRow rowNew = materialStdData.objTBL.NewRow();
                    rowNew["ID_Material"] = intID_Material;
                    rowNew["ID_StdF"] = vobjMaterial.StdF;
                    rowNew["ID_StdW"] = vobjMaterial.StdW;
                    rowNew["Seam"] = vobjMaterial.Seam;
                    materialStdData.objTBL.Rows.Add(rowNew);

                    // Update sends the insert and OnRowUpdated writes the database-assigned ID
                    // into the new row; that row was appended last, which is why it is read back
                    // from the end of the table.
                    materialStdData.objDAP.Update(materialStdData.objTBL);
                    //IDを再取得する
                    DataRow rowAdd = materialStdData.objTBL.Rows[materialStdData.objTBL.Rows.Count - 1];
                    rint_KindCode = IntParser.Parse(rowAdd["ID"].ToString());
                }
                else
                {
                    // An existing row returns its ID and nothing is written.
                    rint_KindCode = IntParser.Parse(rowFound[0]["ID"].ToString());
                }
            }
            return rint_KindCode;
        }
        // ==============================================================================
        // モジュール名 : Add_Direct
        // 処理概要     :  変換したくなく形鋼表記できるもの
        // 編集履歴     : 2021/03/22  新規作成
        // 備考         :
        // ==============================================================================
        public int Add_Direct(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            // Same steps as Add, but the Material row comes from FindMaterialDirect and IDs are
            // parsed with int.Parse, so a bad ID raises a FormatException without the column text
            // in its message.
            int rint_KindCode = 0;

            lock (this)
            {
                //Materialに登録されているかを調べる
                int intID_Material = 0;
                intID_Material = FindMaterialDirect(vobjMaterial);


                //MaterialStdに登録されてないか調べる
                string strSQL = "[ID_Material] = " + intID_Material.ToString();
                strSQL = strSQL + " AND [ID_StdF] = " + vobjMaterial.StdF.ToString();
                strSQL = strSQL + " AND [ID_StdW] = " + vobjMaterial.StdW.ToString();
                strSQL = strSQL + " AND [Seam] = " + vobjMaterial.Seam.ToString();
                DataRow[] rowFound = materialStdData.objTBL.Select(strSQL);
                if (rowFound.Length == 0)
                {
                    DataRow rowNew = materialStdData.objTBL.NewRow();
                    rowNew["ID_Material"] = intID_Material;
                    rowNew["ID_StdF"] = vobjMaterial.StdF;
                    rowNew["ID_StdW"] = vobjMaterial.StdW;
                    rowNew["Seam"] = vobjMaterial.Seam;
                    materialStdData.objTBL.Rows.Add(rowNew);

                    materialStdData.objDAP.Update(materialStdData.objTBL);
                    //IDを再取得する
                    DataRow rowAdd = materialStdData.objTBL.Rows[materialStdData.objTBL.Rows.Count - 1];
                    rint_KindCode = int.Parse(rowAdd["ID"].ToString());
                }
                else
                {
                    rint_KindCode = int.Parse(rowFound[0]["ID"].ToString());
                }

            }
            return rint_KindCode;
        }
        // ==============================================================================
        // モジュール名 : FindMaterial
        // 処  理  概  要     : Materialに登録されているかを調べる
        // 編 集 履   歴     : 1999/01/11  新規作成
        //                                : 1999/06/13: 同径山形鋼対応
        //                                : 2016: SS5対応
        // 備          考         :
        // 戻   り   値       :
        // イ   ニ   ン   グ  : 無
        // 語          句       :
        // ==============================================================================
        private int FindMaterial(SteelFrame.BarModel.BarTypes.Material matA)
        {
            int rint_KindCode = 0;
            string fs_Size;
            bool b_U;

            // User or common lookup depends only on whether zSFComMaterial lists the size as a
            // user size; the size string it returns becomes part of the user-row match.
            b_U = SteelFrame.zSFComMaterial.IsExist_Size_User(matA, out  fs_Size);
            if (b_U)
            {
                //ユーザー登録
                rint_KindCode = FindMaterialUser(matA, fs_Size);
            }
            else
            {
                //新しい記録をする
                rint_KindCode = FindMaterialCom(matA);
            }








            return rint_KindCode;
        }

        // ==============================================================================
        // モジュール名 : FindMaterialUser
        // 処理概要     :
        // 編集履歴     : 2020/03/05  新規作成
        // 備考         :
        // ==============================================================================
        private int FindMaterialUser(SteelFrame.BarModel.BarTypes.Material matA, string fs_Size)
        {
            // User rows are told apart from common rows by a negative ID_ComMat and are matched on
            // SizeString as well as kind and sizes.
            int rint_KindCode = 0;
            //見つからなかったら、データベースに記録する

            //登録してあるかを調べる
            string strSQL = "[KindID] = " + matA.Kind.ToString();
            strSQL = strSQL + " AND [Size1] = " + matA.WH.ToString();
            strSQL = strSQL + " AND [Size2] = " + matA.FH.ToString();
            strSQL = strSQL + " AND [Size3] = " + matA.WT.ToString();
            strSQL = strSQL + " AND [Size4] = " + matA.FT.ToString();
            strSQL += " AND [ID_ComMat] < 0 ";
            // Single quotes in the size string are doubled so the filter stays a valid literal,
            // e.g. A'B is matched as 'A''B'; a null fs_Size is matched as an empty string.
            strSQL = strSQL + " AND [SizeString] = '" + (fs_Size ?? "").Replace("'", "''") + "'";
            DataRow[] rowFound = materialData.objTBL.Select(strSQL);
            if (rowFound.Length == 0)
            {
                int i_Index = 0;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind sts_Kind;
                SteelFrame.zSFComMaterial.Get.Kind(matA.Kind, out  sts_Kind);

                SteelFrame.BarModel.BarTypes.Material mat_Search = new SteelFrame.BarModel.BarTypes.Material();

                mat_Search.Kind = matA.Kind;
                mat_Search.WH = matA.WH;
                // As in RefreshSize, FH is dropped from the search key for 等辺山形鋼, but the new row
                // still stores matA's own FH in Size2.
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    mat_Search.FH = 0;
                }
                else
                {
                    mat_Search.FH = matA.FH;
                }
                mat_Search.WT = matA.WT;
                mat_Search.FT = matA.FT;

                SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord sts_Record = new  SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord ();
                SteelFrame.zSFComMaterial.Get_Record_Size_User(matA.Kind, ref  sts_Record);
                // Same search as RefreshSize, always against the user size records.
                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref  sts_Record, ref  mat_Search, ref  i_Index);

                // The returned index is stored negated, so an index of 5 is saved as -5, which
                // places the row inside the ID_ComMat < 0 filter used above.
                i_Index = -i_Index;

                DataRow rowAdd = materialData.objTBL.NewRow();
                rowAdd["KindID"] = mat_Search.Kind;
                // Shape comes from the search result, not from matA.
                rowAdd["Shape"] = mat_Search.Shape;
                rowAdd["Size1"] = mat_Search.WH;
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    rowAdd["Size2"] = matA.FH;
                }
                else
                {
                    rowAdd["Size2"] = mat_Search.FH;
                }
                rowAdd["Size3"] = mat_Search.WT;
                rowAdd["Size4"] = mat_Search.FT;
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    // 項目が１つ（記録が１行）の形状
                    if (matA.FH == 0)
                    {
                        // 同径
                        rowAdd["SizeString"] = matA.WH.ToString();
                    }
                    else
                    {
                        // 異形
                        rowAdd["SizeString"] = matA.WH.ToString() + "x" + matA.FH.ToString();
                    }
                }
                else
                {
                    rowAdd["SizeString"] = mat_Search.Size;
                }
                rowAdd["Rad1"] = mat_Search.R1;
                rowAdd["Rad2"] = mat_Search.R2;
                rowAdd["Rad3"] = mat_Search.R3;
                rowAdd["UnitMass"] = mat_Search.UnitMass;
                rowAdd["UnitArea"] = mat_Search.UnitArea;
                // ExtID and ExtType are 0 for every row added here.
                rowAdd["ExtID"] = 0;
                rowAdd["ExtType"] = 0;
                rowAdd["ID_ComMat"] = i_Index;  //SizeHeadSearchの記録で-1にしているのを、元に戻す

                materialData.objTBL.Rows.Add(rowAdd);

                // The insert goes to the file at once; OnRowUpdated fills ID before the row is
                // read back from the end of the table.
                materialData.objDAP.Update(materialData.objTBL);
                //IDを再取得する
                rowAdd = materialData.objTBL.Rows[materialData.objTBL.Rows.Count - 1];
                rint_KindCode = IntParser.Parse(rowAdd["ID"].ToString());
            }
            else
            {
                rint_KindCode = IntParser.Parse(rowFound[0]["ID"].ToString());
            }
            return rint_KindCode;
        }
        // ==============================================================================
        // モジュール名 : FindMaterialCom
        // 処理概要     : 新しい記録
        // 編集履歴     : 2020/03/05  新規作成
        // 備考         :
        // ==============================================================================
        private int FindMaterialCom(SteelFrame.BarModel.BarTypes.Material matA)
        {
            // Common rows are those with ID_ComMat zero or above; unlike the user path, SizeString
            // is not part of the match.
            int rint_KindCode = 0;

            try
            {
                //登録してあるかを調べる
                string strSQL = "[KindID] = " + matA.Kind.ToString();
                strSQL = strSQL + " AND [Size1] = " + matA.WH.ToString();
                strSQL = strSQL + " AND [Size2] = " + matA.FH.ToString();
                strSQL = strSQL + " AND [Size3] = " + matA.WT.ToString();
                strSQL = strSQL + " AND [Size4] = " + matA.FT.ToString();
                strSQL += " AND [ID_ComMat] >= 0 ";
                DataRow[] rowFound = materialData.objTBL.Select(strSQL);
                if (rowFound.Length == 0)
                {
                    int i_Index = 0;
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind sts_Kind;
                    SteelFrame.zSFComMaterial.Get.Kind(matA.Kind, out  sts_Kind);

                    SteelFrame.BarModel.BarTypes.Material mat_Search = new SteelFrame.BarModel.BarTypes.Material();

                    mat_Search.Kind = matA.Kind;
                    mat_Search.WH = matA.WH;
                    if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                    {
                        mat_Search.FH = 0;
                    }
                    else
                    {
                        mat_Search.FH = matA.FH;
                    }
                    mat_Search.WT = matA.WT;
                    mat_Search.FT = matA.FT;

                    SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord sts_Record = new  SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord ();
                    // The record comes from the common size set, whatever IsExist_Size_User would
                    // say.
                    SteelFrame.zSFComMaterial.Get_Record_Size_Com(matA.Kind, ref  sts_Record);

                    SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref  sts_Record, ref  mat_Search, ref  i_Index);

                    DataRow rowAdd = materialData.objTBL.NewRow();
                    rowAdd["KindID"] = mat_Search.Kind;
                    rowAdd["Shape"] = mat_Search.Shape;
                    rowAdd["Size1"] = mat_Search.WH;
                    if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                    {
                        rowAdd["Size2"] = matA.FH;
                    }
                    else
                    {
                        rowAdd["Size2"] = mat_Search.FH;
                    }
                    rowAdd["Size3"] = mat_Search.WT;
                    rowAdd["Size4"] = mat_Search.FT;
                    if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                    {
                        // 項目が１つ（記録が１行）の形状
                        if (matA.FH == 0)
                        {
                            // 同径
                            rowAdd["SizeString"] = matA.WH.ToString();
                        }
                        else
                        {
                            // 異形
                            rowAdd["SizeString"] = matA.WH.ToString() + "x" + matA.FH.ToString();
                        }
                    }
                    else
                    {
                        rowAdd["SizeString"] = mat_Search.Size;
                    }
                    rowAdd["Rad1"] = mat_Search.R1;
                    rowAdd["Rad2"] = mat_Search.R2;
                    rowAdd["Rad3"] = mat_Search.R3;
                    rowAdd["UnitMass"] = mat_Search.UnitMass;
                    rowAdd["UnitArea"] = mat_Search.UnitArea;
                    rowAdd["ExtID"] = 0;
                    rowAdd["ExtType"] = 0;
                    // The index is stored as returned, without the negation used for user rows.
                    rowAdd["ID_ComMat"] = i_Index;

                    materialData.objTBL.Rows.Add(rowAdd);

                    materialData.objDAP.Update(materialData.objTBL);
                    //IDを再取得する
                    rowAdd = materialData.objTBL.Rows[materialData.objTBL.Rows.Count - 1];
                    rint_KindCode = IntParser.Parse(rowAdd["ID"].ToString());
                }
                else
                {
                    rint_KindCode = IntParser.Parse(rowFound[0]["ID"].ToString());
                }
            }
            catch (Exception)
            {
                // Any failure here is passed on to the caller, so Add does not go on to save a
                // MaterialStd row without a Material ID.
                rint_KindCode = 0;
                throw;
            }

            return rint_KindCode;
        }


        // ==============================================================================
        // モジュール名 : FindMaterialDirect
        // 処理概要     : 変換したくないタイプ
        // 編集履歴     : 2021/03/22  新規作成
        // 備考         :
        // ==============================================================================
        private int FindMaterialDirect(SteelFrame.BarModel.BarTypes.Material matA )
        {
            int rint_KindCode = 0;

            // The match ignores ID_ComMat, so an existing user or common row with the same kind
            // and four sizes is reused.
            string strSQL = "[KindID] = " + matA.Kind.ToString();
            strSQL = strSQL + " AND [Size1] = " + matA.WH.ToString();
            strSQL = strSQL + " AND [Size2] = " + matA.FH.ToString();
            strSQL = strSQL + " AND [Size3] = " + matA.WT.ToString();
            strSQL = strSQL + " AND [Size4] = " + matA.FT.ToString();
            DataRow[] rowFound = materialData.objTBL.Select(strSQL);
            if (rowFound.Length == 0)
            {
                int i_Index = 0;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind sts_Kind;
                SteelFrame.zSFComMaterial.Get.Kind(matA.Kind, out  sts_Kind);

                SteelFrame.BarModel.BarTypes.Material mat_Search = new SteelFrame.BarModel.BarTypes.Material();

                mat_Search.Kind = matA.Kind;
                mat_Search.WH = matA.WH;
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    mat_Search.FH = 0;
                }
                else
                {
                    mat_Search.FH = matA.FH;
                }
                mat_Search.WT = matA.WT;
                mat_Search.FT = matA.FT;

                SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord sts_Record = new  SteelFrame.zSFComMaterial.CommonMaterialTypes.SizeRecord ();
                // Uses Get_Record_Size rather than the user or common variant, and passes true as
                // the extra SizeHeadSearch_ForData argument.
                SteelFrame.zSFComMaterial.Get_Record_Size(matA.Kind, ref  sts_Record);

                SteelFrame.zSFComMaterial.SizeHeadSearch_ForData(ref  sts_Record, ref  mat_Search, ref  i_Index, true);

                DataRow rowAdd = materialData.objTBL.NewRow();
                rowAdd["KindID"] = mat_Search.Kind;
                rowAdd["Shape"] = mat_Search.Shape;
                rowAdd["Size1"] = mat_Search.WH;

                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    rowAdd["Size2"] = matA.FH ;
                }
                else
                {
                    rowAdd["Size2"] = mat_Search.FH ;
                }
                rowAdd["Size3"] = mat_Search.WT;
                rowAdd["Size4"] = mat_Search.FT;
                if (sts_Kind.ShapeID == SteelFrame.BarModel.BarEnums.Shape.等辺山形鋼)
                {
                    // For 等辺山形鋼 the record's size string gets matA's FH appended: Size "50" with
                    // FH 40 gives "50x40", and FH 0 gives "50x0".
                    rowAdd["SizeString"] = mat_Search.Size + "x" + (matA.FH).ToString();
                }
                else
                {
                    rowAdd["SizeString"] = mat_Search.Size;
                }
                rowAdd["Rad1"] = mat_Search.R1;
                rowAdd["Rad2"] = mat_Search.R2;
                rowAdd["Rad3"] = mat_Search.R3;
                rowAdd["UnitMass"] = mat_Search.UnitMass;
                rowAdd["UnitArea"] = mat_Search.UnitArea;
                rowAdd["ExtID"] = 0;
                rowAdd["ExtType"] = 0;
                // The index is stored as returned, without the negation used for user rows.
                rowAdd["ID_ComMat"] = i_Index;

                materialData.objTBL.Rows.Add(rowAdd);

                materialData.objDAP.Update(materialData.objTBL);
                //IDを再取得する
                rowAdd = materialData.objTBL.Rows[materialData.objTBL.Rows.Count - 1];
                rint_KindCode = int.Parse(rowAdd["ID"].ToString());
            }
            else
            {
                rint_KindCode = int.Parse(rowFound[0]["ID"].ToString());
            }


            return rint_KindCode;
        }
        //AutoNumverにも効果あり
        #region "DataAdapter設定処理"

        // ==============================================================================
        // モジュール名 : OnRowUpdated
        // 処  理  概  要     :  autoIncrementおよび
        // 編 集 履   歴     : 2007/04/24  新規作成
        // 備          考         :
        // 引          数       :
        // 戻   り   値       :
        // イ   ニ   ン   グ  : 無
        // 語          句       :  sender :=OleDbDataAdapter
        //                         e.Statement :=InsertCommand,UpDateCommand,DeleteCommand
        //                                      StatementType.Insert

        // ==============================================================================
        private void OnRowUpdated(object sender, OleDbRowUpdatedEventArgs e)
        {
            // Runs for every row the adapter sends; for inserts it asks the same connection for
            // @@IDENTITY, the last AutoNumber value issued on it, and writes it into the row's ID
            // so callers can read it back after Update. The (int) cast requires the value to come
            // back as Int32.
            OleDbCommand cmdID = new OleDbCommand("SELECT @@IDENTITY", mdbReader.prpConnection);
            if (e.StatementType == StatementType.Insert)
            {
                e.Row["ID"] = (int)cmdID.ExecuteScalar();
            }
            return;
        }

        // ==============================================================================
        // モジュール名 : LoadData
        // 処理概要     :
        // 編集履歴     : 2007/04/24  新規作成
        // 備考         :
        // ==============================================================================
        private void LoadData(string vstrSQL, string vstrTableName, ref MaterialTable vsts_Data)
        {
            // Get_Data_SQL fills the table and supplies the adapter that writes it back; the
            // handler is attached afterwards so inserted rows receive their IDs.
            mdbReader.Get_Data_SQL(vstrSQL, vstrTableName, ref  vsts_Data.objDAP, ref  vsts_Data.objTBL);

            // Each call adds one handler; Open passes a new MaterialTable each time, so one
            // adapter is not given the handler twice by Open.
            vsts_Data.objDAP.RowUpdated += new OleDbRowUpdatedEventHandler(OnRowUpdated);

            return;
        }
        // ==============================================================================
        // モジュール名 : LoadDataNoEvent
        // 処理概要     :
        // 編集履歴     : 2007/04/24  新規作成
        // 備考         :
        // ==============================================================================
        private void LoadDataNoEvent(string vstrSQL, string vstrTableName, ref MaterialTable vsts_Data)
        {
            // Same load as LoadData without attaching OnRowUpdated, so rows inserted through this
            // adapter get no ID filled in after Update.
            mdbReader.Get_Data_SQL(vstrSQL, vstrTableName, ref  vsts_Data.objDAP, ref  vsts_Data.objTBL);

            return;
        }

        #endregion
        #region "カスタム型変換用クラス"
        private class IntParser
        {
            /// <summary>
            /// Parses an ID column's text; a FormatException is rethrown with the text in its
            /// message and the original as inner exception, while other failures such as overflow
            /// pass through unchanged. A DBNull ID becomes empty text and fails here as a
            /// FormatException.
            /// </summary>
            public static int Parse(string str)
            {
                try
                {
                    return System.Int32.Parse(str);
                }
                catch (FormatException e)
                {
                    throw new System.FormatException(String.Format("_Int32.Parseの整数への変換失敗 ({0})", str), e );
                }
            }
        }
        #endregion





    }

    #endregion

}
