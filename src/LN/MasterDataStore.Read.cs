/*
 * Loads master tables from XML .mst files into the lists of MasterDataStore: deck sub-plates,
 * PartsEx parts, Kanzashi entries, and RCBeam, RCBeam_Pore, RCColumn, RCColumn_Sep and RCColumn_LR
 * records. Each public FileRead_ method empties its list and picks a file. When bzMatExpanded is
 * true that is an SFP- file, copied into the Sysp1 Temp folder and read from there; otherwise it
 * is an SKP- file. Under Root, every matching Mst element becomes one record through a sub-reader
 * and a per-field dispatch. Each record gets a 1-based OrderNo, and the highest RecordId goes to a
 * sequence field. A closing version check may then set MakeFlg to 1 on all loaded records.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LN
{
    // ************************************************************
	// 機　能  ：  マスタ読み込みクラス１
	// ************************************************************
    public partial class MasterDataStore
    {

		/// <summary>
		/// 指定パス配下にあるSKP-DeckSubPL.mstを内部リストに読み込みを行います(全クリアから行います)
		/// </summary>
		/// <param name="vstrPath">読み込み元のパス</param>
		public void FileRead_DeckSubPL(string vstrPath)
        {
            // 既存のものをクリアする
            this.ResetDeckSubPl();

            //----ここから
            string work_path = "";

            // The mode decides both the file prefix and where it is read from. With bzMatExpanded
            // the SFP- variant is read from a copy in the Sysp1 Temp folder. Otherwise the SKP-
            // variant is read in place under vstrPath.
            if (bzMatExpanded == true)
            {
                // vstrPath is treated as a folder: AddFolderYen is applied to it and only the
                // fixed file name is appended.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-DeckSubPL.mst";

                // The copy overwrites any earlier Temp copy of the same name. If the source is
                // missing nothing is copied, yet work_path still switches to the Temp location
                // below. What is read then depends only on whether a file already sits at that
                // Temp path.
                if (System.IO.File.Exists(work_path) == true)
                {
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-DeckSubPL.mst", true);
                }

                // From here the reader opens the Temp copy, so the file under vstrPath is touched
                // only by the copy step and is not held open during parsing.
                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-DeckSubPL.mst";
            }
            else
            {
                // No copy is made in this mode, and the SKP- prefix differs from the SFP- prefix
                // used above.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-DeckSubPL.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Reached only when the chosen file exists. Otherwise the method ends with the
                // list still empty from the reset and no sequence field changed. lintOrder counts
                // accepted records and gives each its 1-based position.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(work_path);
                // ReadStartElement moves to content, checks that the document element is named
                // Root and steps inside it. Any other root name makes it throw an XmlException.
                reader.ReadStartElement("Root");

                // A file with no Version element is treated as NewVersion, which decides whether
                // the MakeFlg update at the end runs.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Version is recognised only as the first element inside Root. A Version
                    // element placed later is passed over node by node in the record loop's else
                    // branch.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstDeckSubPLになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstDeckSubPL elements produce records. Any other element, text or end
                    // tag under Root is stepped over one node at a time by the else branch.
                    if (reader.IsStartElement("MstDeckSubPL"))
                    {
                        Records.DeckSubPL objData = new Records.DeckSubPL();
                        // The subtree reader is confined to this one MstDeckSubPL element, so the
                        // field loop reaches EOF at its end tag and cannot run into the next
                        // record.
                        XmlReader MstDeckSubPL_reader = reader.ReadSubtree();

                        // A new subtree reader starts before its first node. The first Read lands
                        // on the MstDeckSubPL start tag and the second on its first child. For an
                        // empty <MstDeckSubPL/> the second Read reaches EOF, the field loop never
                        // runs, and a record with default values is still added.
                        MstDeckSubPL_reader.Read();
                        MstDeckSubPL_reader.Read();

                        // Every branch below consumes input, so the loop always moves forward.
                        // ReadElementContentAs* steps past the field's end tag, and Skip steps
                        // past anything unrecognised, including the record's own closing tag at
                        // the finish.
                        while (!MstDeckSubPL_reader.EOF)
                        {
                            // IsStartElement calls MoveToContent first, so whitespace and comments
                            // between fields are passed over before the name test. Fields may come
                            // in any order, and a repeated field overwrites the earlier value.
                            // Non-numeric text in ID, ParentID, MakeFlg or Kind makes
                            // ReadElementContentAsInt throw. The byte cast of MakeFlg keeps only
                            // the low 8 bits in an unchecked context (257 becomes 1). Kind is cast
                            // to its enum without checking that the value is a defined member.
                            if (MstDeckSubPL_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstDeckSubPL_reader.ReadElementContentAsInt();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstDeckSubPL_reader.ReadElementContentAsInt();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstDeckSubPL_reader.ReadElementContentAsInt();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstDeckSubPL_reader.ReadElementContentAsString();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstDeckSubPL_reader.ReadElementContentAsString();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstDeckSubPL_reader.ReadElementContentAsString();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("Kind"))
                            {
                                //種別
                                objData.Kind = (Enums.DeckSubPL.Kind)MstDeckSubPL_reader.ReadElementContentAsInt();
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("Joint"))
                            {
                                //縦リブデータリストがあれば読み込む
                                XmlReader SubPLJointData_reader = reader.ReadSubtree();
                                // The Joint subtree is positioned the same way as the record:
                                // first onto the Joint start tag, then onto its first child, which
                                // is where ReadDeckSubPLJoint expects to start.
                                SubPLJointData_reader.Read();
                                SubPLJointData_reader.Read();

                                // objData.Joint is passed by ref, so the helper can fill it in
                                // place or assign a new instance to the record's field.
                                ReadDeckSubPLJoint(ref SubPLJointData_reader, ref objData.Joint);
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("Core"))
                            {
                                //応力用芯材情報
                                XmlReader SubPLCore_reader = reader.ReadSubtree();
                                // The Core element gets the same two-step positioning before its
                                // content is handed on.
                                SubPLCore_reader.Read();
                                SubPLCore_reader.Read();

                                // ReadDeckSubPlateCore receives objData.Core by ref and stores
                                // what it reads directly in the record being built.
                                ReadDeckSubPlateCore(ref SubPLCore_reader, ref objData.Core);
                            }
                            else if (MstDeckSubPL_reader.IsStartElement("Deck"))
                            {
                                //板情報
                                XmlReader SubPLDeck_reader = reader.ReadSubtree();
                                // The XML element is named Deck, but its content lands in the
                                // field DeckPL. Renaming either side means updating this branch.
                                SubPLDeck_reader.Read();
                                SubPLDeck_reader.Read();

                                // ReadDeckPlate fills objData.DeckPL by ref from the Deck subtree
                                // positioned above.
                                ReadDeckPlate(ref SubPLDeck_reader, ref objData.DeckPL);
                            }
                            else
                            {
                                // Unknown elements are skipped together with all their children,
                                // so extra fields in a file do not stop the read. On the record's
                                // end tag Skip simply advances, which lets the subtree reach EOF.
                                MstDeckSubPL_reader.Skip();
                            }
                        }

                        // deckSubPlSeq only rises here. It ends as the larger of its value before
                        // this record and the highest RecordId read. For example, with IDs 4, 11
                        // and 7 and a lower starting value, it ends at 11.
                        if (objData.RecordId > deckSubPlSeq)
                        {
                            deckSubPlSeq = objData.RecordId;
                        }
                        // OrderNo follows file position, not RecordId: with the IDs 4, 11 and 7
                        // above, the records get OrderNo 1, 2 and 3.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.deckSubPLs.Add(objData);
                    }
                    else
                    {
                        // Advances one node. This covers the end tag a finished record subtree
                        // leaves behind, as well as whitespace, text and non-record elements under
                        // Root.
                        reader.Read();
                    }

                    // Stops once the reader has run off the end of the document, the same test the
                    // while condition makes.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < deckSubPLs.Count; lintIndex++)
                    {
                        // This runs only when the effective version equals NewVersion and
                        // NewVersion is not "1.01". A file without a Version element therefore
                        // qualifies, while a file naming another version does not. If NewVersion
                        // were "1.02", a file with no Version gets MakeFlg 1 on every loaded
                        // record, overriding the values read, while a file marked "1.00" keeps its
                        // own flags.
                        this.deckSubPLs[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定したパス配下のSKP-PartsEx.mstを内部リストに読み込みを行います
        /// </summary>
        /// <param name="vstrPath">読み込み元のパス</param>
        public void FileRead_PartsEx(string vstrPath)
        {
            // 既存のものをクリアする
            this.ResetPartsEx();

            //----ここから
            string work_path = "";

            // File selection is the same as in the deck sub-plate reader, with PartsEx file names.
            if (bzMatExpanded == true)
            {
                // vstrPath is again a folder, and only the file name is appended.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // The copy overwrites any earlier Temp copy. Without a source file the Temp
                    // path is still used below.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-PartsEx.mst", true);
                }

                // The static overload is given this Temp path, not the source folder.
                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-PartsEx.mst";
            }
            else
            {
                // After this choice the static overload writes partsExList and maxPartsExId
                // through out parameters. Both fields are therefore replaced on every call, with
                // an empty list and 0 when no file exists. materialData is passed on for the
                // PartsGroupList lookup.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx.mst";
            }
            //----ここまで

            FileRead_PartsEx(work_path, bzMatExpanded, materialData, out partsExList, out maxPartsExId);
        }

		/// <summary>
		///  パーツマスタを内部リストに読み込みを行います
		/// </summary>
		/// <param name="vstrPath">読み込み元のパス</param>
		/// <param name="vblnComMode">マスタモード</param>
		/// <param name="vobj_zLNMatData">共通を使う</param>
		/// <param name="rcolPartsEx">リスト</param>
		/// <param name="rintMaxID_PartsEx">ID最大値</param>
		public static void FileRead_PartsEx(string vstrPath, bool vblnComMode, zLNMatData vobj_zLNMatData
											, out List<Records.PartsEx> rcolPartsEx, out int rintMaxID_PartsEx)
        {

            // Both outputs are assigned before the file check. A missing file therefore yields a
            // new empty list and 0 rather than keeping the caller's old values.
            rcolPartsEx = new List<Records.PartsEx>();
            // Because the maximum starts at 0, a file whose IDs are all zero or negative still
            // reports 0.
            rintMaxID_PartsEx = 0;

            // Unlike the instance readers, this overload takes the full file path, not a folder.
            if (System.IO.File.Exists(vstrPath) == true)
            {
                // lintOrder gives each accepted record its 1-based position in the file.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(vstrPath);
                // Throws an XmlException if the document element is not Root.
                reader.ReadStartElement("Root");

                // A missing Version element means NewVersion, which feeds the MakeFlg update at
                // the end.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Only a Version element directly at the start of Root is read. Later ones are
                    // stepped over.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstPartsExになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstPartsEx elements become records. Everything else is stepped over
                    // node by node in the else branch.
                    if (reader.IsStartElement("MstPartsEx"))
                    {
                        // A new record per element, so fields missing from one MstPartsEx keep the
                        // PartsEx defaults instead of values from the previous record.
                        Records.PartsEx objData = new Records.PartsEx();
                        // The subtree reader ends at this record's closing tag, which keeps each
                        // record's fields separate.
                        XmlReader MstPartsEx_reader = reader.ReadSubtree();

                        // The first Read moves onto the MstPartsEx start tag and the second onto
                        // its first child. An empty element reaches EOF here and adds a default
                        // record.
                        MstPartsEx_reader.Read();
                        MstPartsEx_reader.Read();

                        // Each pass consumes one field element or skips one node, so the loop
                        // moves forward until the record's subtree ends.
                        while (!MstPartsEx_reader.EOF)
                        {
                            // Fields are matched by name in any order, and a repeated one
                            // overwrites the earlier value. GUID and PSID are kept as plain
                            // strings without parsing. Type, MstNameView and ChartView are cast to
                            // enums without range checks. Mass and Area go through
                            // ReadElementContentAsDouble, which expects the XML number format with
                            // a '.' decimal point. MakeFlg keeps only the low 8 bits of the int.
                            if (MstPartsEx_reader.IsStartElement("ID"))
                            {
                                // レコードＩＤ
                                objData.RecordId = MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("ParentID"))
                            {
                                // 製作マスタＩＤ
                                objData.ParentID = MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("MakeFlg"))
                            {
                                // 製作フラグ
                                objData.MakeFlg = (byte)MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Name"))
                            {
                                // 標準名　"AboveWallBeam"
                                objData.Name = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("NickName"))
                            {
                                // ニックネーム
                                objData.NickName = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("DMemo"))
                            {
                                // 概要項目
                                objData.DMemo = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("GUID"))
                            {
                                // ＧＵＩＤ
                                objData.GUID = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("PSID"))
                            {
                                // 標準プロジェクトＩＤ
                                objData.PSID = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Company"))
                            {
                                // 会社名（ロイヤリティを主張する場合に記入）
                                objData.Company = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Owner"))
                            {
                                // 所有者（ロイヤリティを主張する場合に記入）
                                objData.Owner = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Type"))
                            {
                                // 部品タイプ
                                objData.Type = (MasterDataStore.Enums.PartsEx.Type)MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Point"))
                            {
                                //配置用ポイントリストがあれば読み込む
                                XmlReader SubPoint_reader = MstPartsEx_reader.ReadSubtree();
                                // The Point subtree is placed on its start tag and then on its
                                // first child before the helper reads it.
                                SubPoint_reader.Read();
                                SubPoint_reader.Read();

                                // ReadMinMaxPoints fills objData.Point by ref.
                                ReadMinMaxPoints(ref SubPoint_reader, ref objData.Point);
                                // Once the helper has finished the Point subtree, this Read
                                // advances the record reader one more node before the next field
                                // test.
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("DataList"))
                            {
                                //ファイルデータがあれば読み込む
                                XmlReader SubData_reader = reader.ReadSubtree();
                                // DataList is positioned like the other nested lists before its
                                // content is read.
                                SubData_reader.Read();
                                SubData_reader.Read();

                                // The DataList content goes to objData.Data by ref. The XML name
                                // and the field name differ.
                                ReadPartsExDataList(ref SubData_reader, ref objData.Data);
                                // Steps the record reader on before the next field is matched.
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Material"))
                            {
                                //部品に対する部材情報
                                XmlReader SubBzMat_reader = reader.ReadSubtree();
                                // Material is positioned on its start tag, then on its first
                                // child.
                                SubBzMat_reader.Read();
                                SubBzMat_reader.Read();
                                // The Material element lands in objData.BzMat. Renaming either
                                // side means updating this branch.
                                ReadMaterial(ref SubBzMat_reader, ref objData.BzMat);
                                // Moves on so the next IsStartElement test sees a new node.
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Memo2"))
                            {
                                // 概要項目２
                                objData.Memo2 = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("FileName"))
                            {
                                // ファイル名
                                objData.FileName = MstPartsEx_reader.ReadElementContentAsString();
                            }
                            else if (MstPartsEx_reader.IsStartElement("MstNameView"))
                            {
                                // 名前の見せ方
                                objData.MstNameView = (MasterDataStore.Enums.Basis)MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("GroupID"))
                            {
                                // グループＩＤ
                                objData.GroupID = MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Mass"))
                            {
                                // 部品質量
                                objData.Mass = MstPartsEx_reader.ReadElementContentAsDouble();
                            }
                            else if (MstPartsEx_reader.IsStartElement("Area"))
                            {
                                // 部品面積
                                objData.Area = MstPartsEx_reader.ReadElementContentAsDouble();
                            }
                            else if (MstPartsEx_reader.IsStartElement("ChartView"))
                            {
                                // ベースとするチャート見せ方
                                objData.ChartView = (MasterDataStore.Enums.Basis)MstPartsEx_reader.ReadElementContentAsInt();
                            }
                            else if (MstPartsEx_reader.IsStartElement("AssistList"))
                            {
                                //深線情報
                                XmlReader SubAssist_reader = reader.ReadSubtree();
                                // AssistList is positioned the same two-step way.
                                SubAssist_reader.Read();
                                SubAssist_reader.Read();

                                // objData.Assist is an out argument, so it holds whatever
                                // ReadAssistList assigns. Any earlier value is not added to.
                                ReadAssistList(ref SubAssist_reader, out objData.Assist);
                                // Advances the record reader past the node left after the helper.
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("PartsGroupList"))
                            {
                                // 鉄骨寸法情報が含まれた型情報
                                XmlReader PartsGroup_reader = reader.ReadSubtree();
                                // PartsGroupList is the only field whose reading uses
                                // vobj_zLNMatData.
                                PartsGroup_reader.Read();
                                // The second Read puts the helper on the first child of
                                // PartsGroupList.
                                PartsGroup_reader.Read();

                                //GUIDをもとに製品情報を取得する
                                ReadPartsGroupList(vobj_zLNMatData, ref PartsGroup_reader, out objData.PartsGroup);
                                // Moves the record reader on after the group list has been read.
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("BasicViewAngleList"))
                            {
                                //基準視角情報
                                XmlReader BasicViewAngle_reader = reader.ReadSubtree();
                                // BasicViewAngleList and FrontViewAngleList share
                                // ReadDimAngleList. Only the out field differs.
                                BasicViewAngle_reader.Read();
                                BasicViewAngle_reader.Read();

                                // objData.BasicViewAngle receives the list the helper assigns
                                // through out.
                                ReadDimAngleList(ref BasicViewAngle_reader, out objData.BasicViewAngle);
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("FrontViewAngleList"))
                            {
                                //フロント視角情報
                                XmlReader FrontViewAngle_reader = reader.ReadSubtree();
                                // Same positioning for the front view list.
                                FrontViewAngle_reader.Read();
                                FrontViewAngle_reader.Read();

                                // objData.FrontViewAngle is filled by the same helper used for the
                                // basic view list.
                                ReadDimAngleList(ref FrontViewAngle_reader, out objData.FrontViewAngle);
                                MstPartsEx_reader.Read();
                            }
                            else if (MstPartsEx_reader.IsStartElement("PartsMaterialList"))
                            {
                                //パーツ単体への部材情報
                                XmlReader PartsMaterial_reader = reader.ReadSubtree();
                                // PartsMaterialList is separate from the Material element above
                                // and is read into a different field.
                                PartsMaterial_reader.Read();
                                PartsMaterial_reader.Read();

                                // objData.PartsMaterial is assigned by the helper through out.
                                ReadPartsExMaterialList(ref PartsMaterial_reader, out objData.PartsMaterial);
                                MstPartsEx_reader.Read();
                            }
                            else
                            {
                                // Skips unknown elements whole. On the record's end tag this just
                                // advances so the subtree can reach EOF.
                                MstPartsEx_reader.Skip();
                            }
                        }

                        // Tracks the highest RecordId in the output parameter. For example, IDs 3,
                        // 9 and 6 give 9, and only IDs above 0 can raise it.
                        if (objData.RecordId > rintMaxID_PartsEx)
                        {
                            rintMaxID_PartsEx = objData.RecordId;
                        }
                        // OrderNo follows file order: the three records above get 1, 2 and 3.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // Records go into the output list. The instance overload stores that list
                        // in partsExList.
                        rcolPartsEx.Add(objData);
                    }
                    else
                    {
                        // Steps one node past anything that is not a record start, including a
                        // finished record's end tag.
                        reader.Read();
                    }

                    // Stops as soon as the end of the document is reached.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcolPartsEx.Count; lintIndex++)
                    {
                        // The flags are set on the output list that was just filled, so the caller
                        // sees MakeFlg 1 on every record when the version condition holds (version
                        // equal to NewVersion, and NewVersion not "1.01").
                        rcolPartsEx[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定パス配下にある髪飾り部材が記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_Kanzashi(string vstrPath)
        {
            // Starts from an empty kanzashiList. If the chosen file does not exist, the list stays
            // empty.
            this.ResetKanzashi();

            //----ここから
            string work_path = "";

            // Same mode switch as the other readers: an SFP- copy read from Temp, or the SKP- file
            // read in place.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-Kanzashi.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites any previous Temp copy. A missing source leaves the Temp path in
                    // use anyway.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-Kanzashi.mst", true);
                }

                // Reading switches to the Temp copy.
                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-Kanzashi.mst";
            }
            else
            {
                // The SKP- file is read directly from vstrPath.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Kanzashi.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for the 1-based OrderNo given to each record.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // The document element must be Root, or an XmlException is thrown.
                reader.ReadStartElement("Root");

                // Defaults to NewVersion when the file has no Version element.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Read only when Version is the first element inside Root.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstKanzashiになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstKanzashi elements become records.
                    if (reader.IsStartElement("MstKanzashi"))
                    {
                        // A new record for each element, so missing fields keep their defaults.
                        Records.Kanzashi objData = new Records.Kanzashi();
                        // Confines the field loop to this one MstKanzashi element.
                        XmlReader MstKanzashi_reader = reader.ReadSubtree();

                        // Two Reads: onto the record's start tag, then onto its first child. An
                        // empty element ends here and still adds a default record.
                        MstKanzashi_reader.Read();
                        MstKanzashi_reader.Read();

                        // Loops until the record subtree is exhausted. Each branch consumes input.
                        while (!MstKanzashi_reader.EOF)
                        {
                            // Fields may appear in any order. Type, Basis and Face are cast to
                            // their enums unchecked, and MakeFlg keeps the low 8 bits of its int.
                            if (MstKanzashi_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("Name"))
                            {
                                // 標準名
                                objData.Name = MstKanzashi_reader.ReadElementContentAsString();
                            }
                            else if (MstKanzashi_reader.IsStartElement("NickName"))
                            {
                                // 渾名
                                objData.NickName = MstKanzashi_reader.ReadElementContentAsString();
                            }
                            else if (MstKanzashi_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstKanzashi_reader.ReadElementContentAsString();
                            }
                            else if (MstKanzashi_reader.IsStartElement("Type"))
                            {
                                //種別
                                objData.Type = (MasterDataStore.Enums.Kanzashi.Type)MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("Basis"))
                            {
                                //形式
                                objData.Basis = (Enums.Kanzashi.Basis)MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("Face"))
                            {
                                //準拠面
                                objData.Face = (Enums.Kanzashi.Face)MstKanzashi_reader.ReadElementContentAsInt();
                            }
                            else if (MstKanzashi_reader.IsStartElement("S1"))
                            {
                                //二次部材リストがあれば読み込む
                                XmlReader S1_reader = reader.ReadSubtree();
                                // The S1 subtree is positioned on its start tag and then its first
                                // child.
                                S1_reader.Read();
                                // The second Read is where ReadKanzashiBeamA expects to begin.
                                S1_reader.Read();

                                // 次の要素が見つかるまで
                                ReadKanzashiBeamA(ref S1_reader, ref objData.PartOne);

                                // 次の要素が見つかるまで読む
                                MstKanzashi_reader.Read();
                            }
                            else if (MstKanzashi_reader.IsStartElement("S2"))
                            {
                                //耐火被覆リストがあれば読み込む
                                XmlReader S2_reader = reader.ReadSubtree();
                                // The S2 subtree is positioned the same way as S1.
                                S2_reader.Read();
                                S2_reader.Read();
                                // S1 and S2 use different helpers and fill different fields
                                // (PartOne and PartTwo). Swapping the element names would send
                                // data to the wrong reader.
                                ReadKanzashiBeamB(ref S2_reader, ref objData.PartTwo);

                                // 次の要素が見つかるまで読む
                                MstKanzashi_reader.Read();
                            }
                            else
                            {
                                // Unknown elements are skipped with their children.
                                MstKanzashi_reader.Skip();
                            }
                        }

                        // kanzashiSeq is only raised, to the highest RecordId read, when that
                        // exceeds its current value.
                        if (objData.RecordId > kanzashiSeq)
                        {
                            kanzashiSeq = objData.RecordId;
                        }
                        // OrderNo is the record's position among MstKanzashi elements, starting at
                        // 1.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.kanzashiList.Add(objData);
                    }
                    else
                    {
                        // Steps over non-record nodes one at a time.
                        reader.Read();
                    }

                    // Ends the scan at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < kanzashiList.Count; lintIndex++)
                    {
                        // Runs only when the effective version equals NewVersion and NewVersion is
                        // not "1.01". It then sets MakeFlg 1 on every record just loaded.
                        this.kanzashiList[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定パス配下にあるRCビームが記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_RCBeam(string vstrPath)
        {
            // Clears the RC beam list first. A missing file leaves it empty.
            this.ResetRcBeams();

            //----ここから
            string work_path = "";

            // Chooses between the SFP- Temp copy and the SKP- file, as in the other readers.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCBeam.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites any older Temp copy.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam.mst", true);
                }

                // The Temp path is used whether or not the copy above ran.
                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam.mst";
            }
            else
            {
                // In this mode no copy is made.
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCBeam.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for 1-based OrderNo values.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // Requires Root as the document element.
                reader.ReadStartElement("Root");

                // No Version element means NewVersion.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Only a Version element at the start of Root is read.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstRCBeamになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstRCBeam elements become records.
                    if (reader.IsStartElement("MstRCBeam"))
                    {
                        Records.RCBeam objData = new Records.RCBeam();
                        // The subtree reader stops at this record's end tag.
                        XmlReader MstRCBeam_reader = reader.ReadSubtree();

                        // Positions onto the record's start tag, then its first child. An empty
                        // element yields a default record.
                        MstRCBeam_reader.Read();
                        MstRCBeam_reader.Read();

                        while (!MstRCBeam_reader.EOF)
                        {
                            // PoreSizeUp, PoreSizeDn, PatternLeft and PatternRight are read as XML
                            // doubles, where text such as "12.5" parses but a comma decimal
                            // separator throws. Fields may come in any order, and the last
                            // occurrence wins.
                            if (MstRCBeam_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstRCBeam_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstRCBeam_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstRCBeam_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstRCBeam_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstRCBeam_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstRCBeam_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PoreSizeUp"))
                            {
                                // せん孔径　上
                                objData.PoreSizeUp = MstRCBeam_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PoreSizeDn"))
                            {
                                // せん孔径　下
                                objData.PoreSizeDn = MstRCBeam_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PatternLeft"))
                            {
                                // 配筋起点Ｘから梁左端部のスパン
                                objData.PatternLeft = MstRCBeam_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PatternRight"))
                            {
                                // 配筋終点から梁右端部のスパン
                                objData.PatternRight = MstRCBeam_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PatternDownData"))
                            {
                                //配筋情報(Ｈ列）
                                XmlReader RCBeamPatternDown_reader = reader.ReadSubtree();
                                // PatternDownData is positioned on its start tag and then its
                                // first child.
                                RCBeamPatternDown_reader.Read();
                                RCBeamPatternDown_reader.Read();

                                // The element is named PatternDownData, but its values go into
                                // objData.PatternDown through ReadDoubleList.
                                ReadDoubleList(ref RCBeamPatternDown_reader, ref objData.PatternDown);

                                // 次の要素が見つかるまで読む
                                MstRCBeam_reader.Read();
                            }
                            else if (MstRCBeam_reader.IsStartElement("PatternCountData"))
                            {
                                //配筋情報(集計用）
                                XmlReader RCBeamPatternCount_reader = reader.ReadSubtree();
                                // PatternCountData gets the same positioning.
                                RCBeamPatternCount_reader.Read();
                                RCBeamPatternCount_reader.Read();
                                // PatternCountData is read as bytes into objData.PatternCount,
                                // unlike PatternDown, which is read as doubles.
                                ReadByteList(ref RCBeamPatternCount_reader, ref objData.PatternCount);

                                // 次の要素が見つかるまで読む
                                MstRCBeam_reader.Read();
                            }
                            else
                            {
                                // Unknown elements, and finally the record's end tag, are skipped.
                                MstRCBeam_reader.Skip();
                            }
                        }

                        // maxRCBeamId is raised to the largest RecordId seen and never lowered
                        // here.
                        if (objData.RecordId > maxRCBeamId)
                        {
                            maxRCBeamId = objData.RecordId;
                        }
                        // OrderNo follows the record's position in the file, starting at 1.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.rcBeams.Add(objData);
                    }
                    else
                    {
                        // Non-record nodes are stepped over one at a time.
                        reader.Read();
                    }

                    // Stops at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcBeams.Count; lintIndex++)
                    {
                        // Sets MakeFlg 1 on every loaded RC beam when the version equals
                        // NewVersion and NewVersion is not "1.01".
                        this.rcBeams[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定パス配下にあるRCビーム開口が記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_RCBeam_Pore(string vstrPath)
        {
            // Clears the RC beam opening list first.
            this.ResetRcBeamPores();

            //----ここから
            string work_path = "";

            // Usual mode switch between the SFP- copy in Temp and the SKP- file in vstrPath.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCBeam_Pore.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites any older Temp copy. If the source is absent, the Temp path is
                    // still used.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam_Pore.mst", true);
                }

                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam_Pore.mst";
            }
            else
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCBeam_Pore.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for 1-based OrderNo.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // Throws if the document element is not Root.
                reader.ReadStartElement("Root");

                // Defaults to NewVersion without a Version element.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Version is honoured only directly after the Root start tag.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstRCBeam_Poreになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstRCBeam_Pore elements become records.
                    if (reader.IsStartElement("MstRCBeam_Pore"))
                    {
                        Records.RCBeam_Pore objData = new Records.RCBeam_Pore();
                        // Keeps the field loop inside one record.
                        XmlReader MstRCBeam_Pore_reader = reader.ReadSubtree();

                        // Start tag first, then first child. An empty element still adds a default
                        // record.
                        MstRCBeam_Pore_reader.Read();
                        MstRCBeam_Pore_reader.Read();

                        while (!MstRCBeam_Pore_reader.EOF)
                        {
                            // ID_RCBeam is stored as read. Nothing here checks that an RCBeam with
                            // that ID was loaded, and this reader does not require the RC beam
                            // file to be read first.
                            if (MstRCBeam_Pore_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstRCBeam_Pore_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstRCBeam_Pore_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstRCBeam_Pore_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstRCBeam_Pore_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstRCBeam_Pore_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstRCBeam_Pore_reader.ReadElementContentAsString();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("ID_RCBeam"))
                            {
                                // RCビームID
                                objData.ID_RCBeam = MstRCBeam_Pore_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCBeam_Pore_reader.IsStartElement("DataList"))
                            {
                                //開口必要情報があれば読み込む
                                XmlReader RCBeam_Pore_Data = reader.ReadSubtree();
                                // The DataList subtree is positioned onto its start tag and then
                                // onto its first child before ReadBeamPore walks it.
                                RCBeam_Pore_Data.Read();
                                RCBeam_Pore_Data.Read();

                                // The whole record is passed by ref, and ReadBeamPore sets its
                                // Data from the DataList contents.
                                ReadBeamPore(ref RCBeam_Pore_Data, ref objData);

                                // 次の要素が見つかるまで読む
                                MstRCBeam_Pore_reader.Read();
                            }
                            else
                            {
                                // Skips unknown elements and finally the record's end tag.
                                MstRCBeam_Pore_reader.Skip();
                            }
                        }

                        // maxRCBeamPoreId only rises, to the highest RecordId read.
                        if (objData.RecordId > maxRCBeamPoreId)
                        {
                            maxRCBeamPoreId = objData.RecordId;
                        }
                        // OrderNo is 1 for the first MstRCBeam_Pore in the file, 2 for the next,
                        // and so on.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.rcBeamPores.Add(objData);
                    }
                    else
                    {
                        // Steps over any node that is not a record start.
                        reader.Read();
                    }

                    // Ends at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcBeamPores.Count; lintIndex++)
                    {
                        // Sets MakeFlg 1 on every loaded opening when the version equals
                        // NewVersion and NewVersion is not "1.01".
                        this.rcBeamPores[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// ビーム開口情報を読み込む
        /// </summary>
        /// <param name="reader">読込クラス</param>
        /// <param name="pore">ビーム配置情報（格納先）</param>
        private void ReadBeamPore(ref XmlReader reader, ref Records.RCBeam_Pore pore)
        {
            // Walks the DataList subtree until its end. The caller has already moved the reader
            // onto the first child.
            while (!reader.EOF)
            {
                // Each Data element is read into its own RCBeam_Pore_Data. If DataList holds
                // several, each assignment replaces pore.Data, so only the last one remains. With
                // no Data element, pore.Data is left as it was.
                if (reader.IsStartElement("Data"))
                {
                    // 次の階のＩＮＰＵＴ要素
                    XmlReader RCBeam_Pore_Data_List = reader.ReadSubtree();

                    // Start tag of Data first, then its first child, which is where ReadPoreData
                    // expects to begin.
                    RCBeam_Pore_Data_List.Read();
                    RCBeam_Pore_Data_List.Read();

                    // A new object for each Data element, so fields absent from the XML keep the
                    // RCBeam_Pore_Data defaults rather than values from an earlier Data.
                    Records.RCBeam_Pore_Data data = new Records.RCBeam_Pore_Data();

                    // ReadPoreData fills the new object by ref.
                    ReadPoreData(ref RCBeam_Pore_Data_List, ref data);

                    // 読み込んだ値を設定する
                    pore.Data = new Records.RCBeam_Pore_Data(data);

                    // 次の要素が見つかるまで読む
                    reader.Read();
                }
                else
                {
                    // Any child of DataList other than Data is skipped whole.
                    reader.Skip();
                }
            }

            reader.Read();
        }

        /// <summary>
        /// ビーム開口情報を読み込む
        /// </summary>
        /// <param name="reader">読込クラス</param>
        /// <param name="data">ビーム開口情報（格納先）</param>
        private void ReadPoreData(ref XmlReader reader, ref Records.RCBeam_Pore_Data data)
        {
            // Reads the four known fields of one Data element, in any order, until its subtree
            // ends.
            while (!reader.EOF)
            {
                if (reader.IsStartElement("Input"))
                {
                    // Input is cast to Enums.RCBeam.PoreInput without checking that the int is a
                    // defined member.
                    data.Input = (Enums.RCBeam.PoreInput)reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("Size"))
                {
                    // Size is parsed in the XML number format. Non-numeric text throws.
                    data.Size = reader.ReadElementContentAsDouble();
                }
                else if (reader.IsStartElement("Point_X"))
                {
                    // Point_X is read as a double. A repeated element overwrites the earlier
                    // value.
                    data.Point_X = reader.ReadElementContentAsDouble();
                }
                else if (reader.IsStartElement("Point_Y"))
                {
                    // Point_Y follows the same rules as Point_X.
                    data.Point_Y = reader.ReadElementContentAsDouble();
                }
                else
                {
                    // Unknown elements are skipped with their children. On the closing tag this
                    // simply advances toward EOF.
                    reader.Skip();
                }
            }

            reader.Read();
        }

        /// <summary>
        /// 指定パス配下にあるRC断面が記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_RCColumn(string vstrPath)
        {
            // Empties the RC column list before reading. A missing file leaves it empty.
            this.ResetRcColumns();

            //----ここから
            string work_path = "";

            // Mode switch between the SFP- Temp copy and the SKP- file.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites an existing Temp copy. The Temp path below is used even without a
                    // source.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn.mst", true);
                }

                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn.mst";
            }
            else
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for 1-based OrderNo.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // Root is required as the document element.
                reader.ReadStartElement("Root");

                // NewVersion is assumed when the file has no Version element.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Only a leading Version element is read.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstRCColumnになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstRCColumn elements become records.
                    if (reader.IsStartElement("MstRCColumn"))
                    {
                        Records.RCColumn objData = new Records.RCColumn();
                        // The subtree reader ends at this record's closing tag.
                        XmlReader MstRCColumn_reader = reader.ReadSubtree();

                        // Start tag, then first child. An empty element still yields a default
                        // record.
                        MstRCColumn_reader.Read();
                        MstRCColumn_reader.Read();

                        while (!MstRCColumn_reader.EOF)
                        {
                            // Frame1 to Frame4, HoopPoreSize and HoopSpan are XML doubles.
                            // FramKind is spelled the same in the XML and the field, and is cast
                            // to Enums.FramKind without a range check. MakeFlg keeps the low 8
                            // bits of its int.
                            if (MstRCColumn_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstRCColumn_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstRCColumn_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstRCColumn_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstRCColumn_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstRCColumn_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstRCColumn_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_reader.IsStartElement("Frame1"))
                            {
                                // フレーム　１
                                objData.Frame1 = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("Frame2"))
                            {
                                // フレーム　２
                                objData.Frame2 = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("Frame3"))
                            {
                                // フレーム　３
                                objData.Frame3 = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("Frame4"))
                            {
                                // フレーム　４
                                objData.Frame4 = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("HoopPoreSize"))
                            {
                                // フープせん孔径
                                objData.HoopPoreSize = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("HoopSpan"))
                            {
                                // フープ間隔
                                objData.HoopSpan = MstRCColumn_reader.ReadElementContentAsDouble();
                            }
                            else if (MstRCColumn_reader.IsStartElement("FramKind"))
                            {
                                //フレーム情報の形式
                                objData.FramKind = (Enums.FramKind)MstRCColumn_reader.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Unknown elements and the closing tag are skipped.
                                MstRCColumn_reader.Skip();
                            }
                        }

                        // maxRCColumnId is raised to the largest RecordId read and never lowered
                        // here.
                        if (objData.RecordId > maxRCColumnId)
                        {
                            maxRCColumnId = objData.RecordId;
                        }
                        // OrderNo counts MstRCColumn elements in file order from 1.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.rcColumns.Add(objData);
                    }
                    else
                    {
                        // Steps over any non-record node under Root.
                        reader.Read();
                    }

                    // Stops at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcColumns.Count; lintIndex++)
                    {
                        // Sets MakeFlg 1 on all loaded columns when the version equals NewVersion
                        // and NewVersion is not "1.01".
                        this.rcColumns[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定パス配下にあるRC柱カラー分割が記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_RCColumn_Sep(string vstrPath)
        {
            // Empties the RC column split list first.
            this.ResetRcColumnSeps();

            //----ここから
            string work_path = "";

            // Usual choice between the SFP- Temp copy and the SKP- file.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn_Sep.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites the Temp copy. Without a source file the Temp path is still read.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_Sep.mst", true);
                }

                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_Sep.mst";
            }
            else
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn_Sep.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for 1-based OrderNo.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // Throws unless the document element is Root.
                reader.ReadStartElement("Root");

                // Defaults to NewVersion.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Reads Version only at the start of Root.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstRCColumn_Sepになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstRCColumn_Sep elements become records.
                    if (reader.IsStartElement("MstRCColumn_Sep"))
                    {
                        Records.RCColumn_Sep objData = new Records.RCColumn_Sep();
                        // Limits field reading to this record.
                        XmlReader MstRCColumn_Sep_reader = reader.ReadSubtree();

                        // Start tag, then first child. An empty element adds a default record.
                        MstRCColumn_Sep_reader.Read();
                        MstRCColumn_Sep_reader.Read();

                        while (!MstRCColumn_Sep_reader.EOF)
                        {
                            // ID_RCColumn is stored without checking for a matching RC column.
                            // Kind here is a plain byte, not an enum, so only the low 8 bits of
                            // the int survive (300 becomes 44). Distance is parsed as an XML
                            // double.
                            if (MstRCColumn_Sep_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstRCColumn_Sep_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstRCColumn_Sep_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstRCColumn_Sep_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstRCColumn_Sep_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstRCColumn_Sep_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstRCColumn_Sep_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("ID_RCColumn"))
                            {
                                // RC柱ＩＤ
                                objData.ID_RCColumn = MstRCColumn_Sep_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("Kind"))
                            {
                                // 分割タイプ
                                objData.Kind = (byte)MstRCColumn_Sep_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_Sep_reader.IsStartElement("Distance"))
                            {
                                // ピッチ
                                objData.Distance = MstRCColumn_Sep_reader.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Skips unknown elements and the record's closing tag.
                                MstRCColumn_Sep_reader.Skip();
                            }
                        }

                        // maxRCColumnSepId is raised to the highest RecordId read.
                        if (objData.RecordId > maxRCColumnSepId)
                        {
                            maxRCColumnSepId = objData.RecordId;
                        }
                        // OrderNo follows file order, starting at 1.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.rcColumnSeps.Add(objData);
                    }
                    else
                    {
                        // Steps over non-record nodes.
                        reader.Read();
                    }

                    // Stops at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcColumnSeps.Count; lintIndex++)
                    {
                        // Sets MakeFlg 1 on all loaded records when the version equals NewVersion
                        // and NewVersion is not "1.01".
                        this.rcColumnSeps[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }

        /// <summary>
        /// 指定パス配下にあるRC柱カラー左右が記載されたファイルだけを読込む
        /// </summary>
        /// <param name="vstrPath">読込元のパス</param>
        public void FileRead_RCColumn_LR(string vstrPath)
        {
            // Reads the same field set as the RCColumn_Sep reader, but from MstRCColumn_LR
            // elements into rcColumnLRs, tracking maxRCColumnLRId.
            this.ResetRcColumnLrs();

            //----ここから
            string work_path = "";

            // Chooses between the SFP- Temp copy and the SKP- file.
            if (bzMatExpanded == true)
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn_LR.mst";

                if (System.IO.File.Exists(work_path) == true)
                {
                    // Overwrites the Temp copy. A missing source still leaves the Temp path in
                    // use.
                    System.IO.File.Copy(work_path, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_LR.mst", true);
                }

                work_path = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_LR.mst";
            }
            else
            {
                work_path = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn_LR.mst";
            }
            //----ここまで

            if (System.IO.File.Exists(work_path) == true)
            {
                // Counter for 1-based OrderNo.
                int lintOrder = 0;
                // 読み込み先のファイルを　XML形式として読み込む
                System.Xml.XmlReader reader = XmlReader.Create(work_path);
                // The document element must be Root.
                reader.ReadStartElement("Root");

                // NewVersion is assumed without a Version element.
                string vstrVersion = MasterDataStore.NewVersion;

                //**バージョンがあれば読み込む
                if (reader.IsStartElement("Version"))
                {
                    // Only a leading Version element is read.
                    vstrVersion = reader.ReadElementContentAsString();
                }

                // 要素のキーが、MstRCColumn_LRになるまで読み込む -----------------------------------ここから
                while (!reader.EOF)
                {
                    // Only MstRCColumn_LR elements become records.
                    if (reader.IsStartElement("MstRCColumn_LR"))
                    {
                        Records.RCColumn_LR objData = new Records.RCColumn_LR();
                        // Confines the field loop to one record.
                        XmlReader MstRCColumn_LR_reader = reader.ReadSubtree();

                        // Start tag, then first child. An empty element adds a default record.
                        MstRCColumn_LR_reader.Read();
                        MstRCColumn_LR_reader.Read();

                        while (!MstRCColumn_LR_reader.EOF)
                        {
                            // Same parsing rules as the split reader: ID_RCColumn is unchecked,
                            // Kind is a byte keeping the low 8 bits, and Distance is an XML
                            // double.
                            if (MstRCColumn_LR_reader.IsStartElement("ID"))
                            {
                                //レコードID
                                objData.RecordId = MstRCColumn_LR_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("ParentID"))
                            {
                                //製作マスタID
                                objData.ParentID = MstRCColumn_LR_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("MakeFlg"))
                            {
                                //管理コード
                                objData.MakeFlg = (byte)MstRCColumn_LR_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("Name"))
                            {
                                //標準名
                                objData.Name = MstRCColumn_LR_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("NickName"))
                            {
                                //渾名
                                objData.NickName = MstRCColumn_LR_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("DMemo"))
                            {
                                //概要
                                objData.DMemo = MstRCColumn_LR_reader.ReadElementContentAsString();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("ID_RCColumn"))
                            {
                                // RC柱ＩＤ
                                objData.ID_RCColumn = MstRCColumn_LR_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("Kind"))
                            {
                                // 分割タイプ
                                objData.Kind = (byte)MstRCColumn_LR_reader.ReadElementContentAsInt();
                            }
                            else if (MstRCColumn_LR_reader.IsStartElement("Distance"))
                            {
                                // ピッチ
                                objData.Distance = MstRCColumn_LR_reader.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Unknown elements and the closing tag are skipped.
                                MstRCColumn_LR_reader.Skip();
                            }
                        }

                        // maxRCColumnLRId only rises, to the largest RecordId read.
                        if (objData.RecordId > maxRCColumnLRId)
                        {
                            maxRCColumnLRId = objData.RecordId;
                        }
                        // OrderNo counts records from 1 in file order.
                        lintOrder++;

                        objData.OrderNo = lintOrder;

                        // ユーザＩＤで追加
                        this.rcColumnLRs.Add(objData);
                    }
                    else
                    {
                        // Steps over non-record nodes.
                        reader.Read();
                    }

                    // Stops at end of document.
                    if (reader.EOF == true)
                    {
                        break;
                    }
                }

                //------------------------------------はここまで
                reader.Close();

                //**バージョン更新に伴い
                if ((vstrVersion != "1.01") && (vstrVersion == MasterDataStore.NewVersion))
                {
                    //**機能追加されたフラグを1にしておく
                    for (int lintIndex = 0; lintIndex < rcColumnLRs.Count; lintIndex++)
                    {
                        // Sets MakeFlg 1 on all loaded records when the version equals NewVersion
                        // and NewVersion is not "1.01".
                        this.rcColumnLRs[lintIndex].MakeFlg = 1;
                    }

                    //**バージョンをここで 1.01 にしておく
                    vstrVersion = "1.01";
                }
            }
        }
    }
}
