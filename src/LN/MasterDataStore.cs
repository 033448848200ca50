/*
 * Holds the core of the master data store: the version constants, the maximum-ID counters, the
 * Open entry point, and FileRead, which calls every loader in a fixed order. It also holds several
 * loaders (stud, raise, sleeve, SlvPL, hole-set group and parts-ex group) with their
 * nested-material readers. Open must run first, because it stores the material data that loaders
 * use to turn a BzMatID into a full material. Each loader clears its data through a Reset method,
 * parses XML records through subtree readers, sets OrderNo and tracks the largest RecordId;
 * several then upgrade old versions. The GetData overloads return copies of loaded entries, and
 * GetSlvPL_CoverLoss picks a sleeve plate by diameter-to-web ratio.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;


using System.Windows.Forms;
using System.Xml;

using Geometry;

using SteelFrame;

namespace LN
{
    public partial class MasterDataStore
    {
        /// <summary>
        /// Version assumed for a file with no Version element. Loaders treat files at this version
        /// as the oldest format and upgrade their records, for example by forcing MakeFlg to 1.
        /// </summary>
        public const string NewVersion = "1.00";

        public const string FileNameComSleeveMaker = "SKP-AllSlv.mdb";    // 共通スリーブメーカーマスターファイル名(Acc2003用)
        public const string FileNameComSleeveMaker2 = "SKP-AllSlv.xml"; // 共通スリーブメーカーマスターファイル名(Acc20007〜用)
        #region Private 変数
        /// <summary>
        /// Raised by FileRead_PartsEx_Material2 only in SKP mode when the file exists; nothing in
        /// this class lowers it again.
        /// </summary>
        private bool isPartsExMaterial2Loaded = false;

        public bool prpPartsEx_Material2_Read
        {
            get { return isPartsExMaterial2Loaded; }
        }


        /// <summary>
        /// Set by Open before any loader runs; loaders call its Get to turn a BzMatID into a full
        /// material.
        /// </summary>
        private zLNMatData materialData;   // 材種明細のデータ

        /// <summary>
        /// Each maximum-ID field holds the largest RecordId its loader has seen. It is reset to 0
        /// together with its list, so it is 0 when nothing was read.
        /// </summary>
        private int maxSleeveId;     // スリーブの最大ID
        private int maxRaiseBzId;     // 補強万力の最大ID
        /// <summary>
        /// deckSubPlSeq and kanzashiSeq are zeroed by their Reset methods in the same way as the
        /// maximum IDs.
        /// </summary>
        private int deckSubPlSeq;
        private int maxStudId;
        private int maxPartsExId;
        private int maxPartsExPartsId;
        private int maxPartsExMaterialId;
        private int kanzashiSeq;
        private int maxRCBeamId;
        private int maxRCBeamPoreId;
        private int maxRCColumnId;
        private int maxRCColumnSepId;
        private int maxRCColumnLRId;
        private int maxIdRcGirder;
        private int maxIdRcGirderPore;
        private int maxIdTempPiece;

        /// <summary>
        /// Lowered at the start of Open and raised only after FileRead returns, so an exception
        /// from any loader leaves it false.
        /// </summary>
        private bool isOpen = false;     // マスターファイル読込完了フラグ

        /// <summary>
        /// Alias of bzMatExpanded. Set it before Open or FileRead: loaders check it to choose SFP
        /// files through the temp folder or SKP files in place. Some readers also use it to choose
        /// between BzMatID lookup and building materials field by field.
        /// </summary>
        public bool prpComMode
        {
            get { return bzMatExpanded; }
            set { bzMatExpanded = value; }
        }
        #endregion


        /// <summary>マスターファイルを読み込む</summary>
        public bool Open(string vstrInputFolder, zLNMatData vobj_zLNMatData)
        {
            isOpen = false;
            string strPath = vstrInputFolder;
            // Stored before FileRead, because the loaders resolve BzMatID values through it while
            // reading.
            materialData = vobj_zLNMatData;

            // マスターファイルを読む
            FileRead(strPath);
            isOpen = true;
            // Returns true whenever FileRead completes; failures surface as exceptions rather than
            // as false.
            return true;
        }



        /// <summary>ファイルパス名を取得する</summary>
        public void GetFileList(out List<string> rcolFileList, string vstrPath)
        {
            // Names are appended to vstrPath with no separator, so a folder prefix must already
            // end in one. Only the 21 SKP names are listed, and the TempPiece and SlvPL entries
            // carry no name suffix.
            rcolFileList = new List<string>();
            rcolFileList.Add(vstrPath + "SKP-Sleeve.mst");
            rcolFileList.Add(vstrPath + "SKP-SlvPL.mst");
            rcolFileList.Add(vstrPath + "SKP-RaiseBz.mst");
            rcolFileList.Add(vstrPath + "SKP-DeckSubPL.mst");
            rcolFileList.Add(vstrPath + "SKP-TempPiece.mst");
            rcolFileList.Add(vstrPath + "SKP-Stud.mst");
            rcolFileList.Add(vstrPath + "SKP-PartsEx.mst");
            rcolFileList.Add(vstrPath + "SKP-PartsEx_Parts.mst");
            rcolFileList.Add(vstrPath + "SKP-PartsEx_Material2.mst");
            rcolFileList.Add(vstrPath + "SKP-Kanzashi.mst");
            rcolFileList.Add(vstrPath + "SKP-RCBeam.mst");
            rcolFileList.Add(vstrPath + "SKP-RCBeam_Pore.mst");
            rcolFileList.Add(vstrPath + "SKP-RCColumn.mst");
            rcolFileList.Add(vstrPath + "SKP-RCColumn_Sep.mst");
            rcolFileList.Add(vstrPath + "SKP-RCColumn_LR.mst");
            rcolFileList.Add(vstrPath + "SKP-RCGirder.mst");
            rcolFileList.Add(vstrPath + "SKP-RCGirder_Pore.mst");
            rcolFileList.Add(vstrPath + "SKP-Link_Beam.mst");
            rcolFileList.Add(vstrPath + "SKP-Link_SRCColumn.mst");
            rcolFileList.Add(vstrPath + "SKP-Link_Girder.mst");
            rcolFileList.Add(vstrPath + "SKP-Link_Column.mst");
        }

        /// <summary>ファイルパス名を取得する</summary>
        public void GetFileList(out List<string> rcolFileList)
        {
            // An empty prefix yields the bare file names.
            GetFileList(out rcolFileList, "");
        }

        /// <summary>ファイルを読む</summary>
        public void FileRead(string vstrPath)
        {
            // Loaders run in this fixed order and each resets its own data first. FileRead_Sleeve
            // appends its file name to vstrPath directly, while the others add a folder separator
            // themselves.
            FileRead_Sleeve(vstrPath);
            // The empty name selects SKP-SlvPL.mst; the empty names passed to TempPiece,
            // HoleSetGroup and PartsExGroup below work the same way.
            FileReadSlvPL(vstrPath, "");
            FileRead_RaiseBz(vstrPath);
            FileRead_DeckSubPL(vstrPath); 
            FileRead_TempPiece(vstrPath, "");
            FileReadHoleSetGroup(vstrPath, "");  
            FileRead_Stud(vstrPath);      
            this.FileRead_PartsEx(vstrPath);    // 部品マスター(1.0B)

            // Parts and Material2 are both loaded before Convert_PartsEx_Material runs, which
            // receives the same path and the current mode.
            this.FileRead_PartsEx_Parts(vstrPath);
            this.FileRead_PartsEx_Material2(vstrPath);
            Convert_PartsEx_Material(vstrPath, bzMatExpanded);

            FileReadPartsExGroup(vstrPath, "");
            FileRead_Kanzashi(vstrPath);   
            FileRead_RCBeam(vstrPath);
            FileRead_RCBeam_Pore(vstrPath);
            FileRead_RCColumn(vstrPath);
            FileRead_RCColumn_Sep(vstrPath);
            FileRead_RCColumn_LR(vstrPath);
            FileRead_RCGirder(vstrPath);
            FileRead_RCGirder_Pore(vstrPath);
            FileRead_RCLink_All(vstrPath);
        }

        // =========================================================================================
        #region スタッドボルト
        /// <summary>スタッドボルトファイルを読み込む</summary>
        public void FileRead_Stud(string vstrFolder)
        {
            // Studs have no version handling; every MstStud record is taken as read.
            ResetStuds();
            string filepath = "";
            if (bzMatExpanded == true)
            {
                // In SFP mode the stud file is copied into the temp folder with overwrite and read
                // from there.
                filepath = zDLFile.AddFolderYen(vstrFolder) + "SFP-Stud.mst";
                if (File.Exists(filepath) == true)
                {
                    File.Copy(filepath, ProjectInfo.Sysp1.Temp + "SFP-Stud.mst", true);
                }
                filepath = ProjectInfo.Sysp1.Temp + "SFP-Stud.mst";
            }
            else
            {
                filepath = zDLFile.AddFolderYen(vstrFolder) + "SKP-Stud.mst";
            }


            if (File.Exists(filepath))
            {
                int intIndex = 0;
                XmlReader stub = XmlReader.Create(filepath);
                stub.ReadStartElement("Root");

                while (stub.EOF == false)
                {
                    if (stub.IsStartElement("MstStud"))
                    {
                        Records.Stud vobjStud = new Records.Stud();

                        XmlReader stubCol = stub.ReadSubtree();
                        // The two Reads move the subtree reader onto the MstStud element and then
                        // onto its first child.
                        stubCol.Read(); stubCol.Read();
                        while (stubCol.EOF == false)
                        {
                            // The else-if chain consumes at most one element per pass, and an
                            // unmatched element is skipped, so the loop always moves forward.
                            if (stubCol.IsStartElement("ID"))
                                vobjStud.RecordId = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("ParentID"))
                                vobjStud.ParentID = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("MakeFlg"))
                                vobjStud.MakeFlg = (byte)stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("Name"))
                                vobjStud.Name = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("NickName"))
                                vobjStud.NickName = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("Kind"))
                                vobjStud.Kind = (Enums.Stud.Kind)(byte)
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("MatKind"))
                                vobjStud.MatKind = (Enums.Stud.MatKind)(byte)
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BzMatID"))
                            {
                                vobjStud.BzMatID = stubCol.ReadElementContentAsInt();
                                // Get fills BzMatInfo.Material through an out parameter. A
                                // MainSize element later in the record therefore overrides fields
                                // of the material found here, while one placed earlier would be
                                // replaced.
                                materialData.Get(vobjStud.BzMatID, out vobjStud.BzMatInfo.Material);
                            }

                            else if (stubCol.IsStartElement("BoltRotated"))
                                vobjStud.BoltRotated = (Enums.Stud.BoltRotated)(byte)
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BoltRowsF"))
                                vobjStud.BoltF.Rows = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BoltColsF"))
                                vobjStud.BoltF.Cols = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BoltColMarAF"))
                                vobjStud.BoltF.ColMarA = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltColMarBF"))
                                vobjStud.BoltF.ColMarB = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltRowMarAF"))
                                vobjStud.BoltF.RowMarA = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltRowMarBF"))
                                vobjStud.BoltF.RowMarB = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltPloverF"))
                                vobjStud.BoltF.Plover = (Enums.Stud.Plover)(byte)
                                    stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltRowsW"))
                                vobjStud.BoltW.Rows = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BoltColsW"))
                                vobjStud.BoltW.Cols = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("BoltColMarAW"))
                                vobjStud.BoltW.ColMarA = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltColMarBW"))
                                vobjStud.BoltW.ColMarB = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltRowMarAW"))
                                vobjStud.BoltW.RowMarA = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltRowMarBW"))
                                vobjStud.BoltW.RowMarB = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltPloverW"))
                                vobjStud.BoltW.Plover = (Enums.Stud.Plover)(byte)
                                    stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("DMemo"))
                                vobjStud.DMemo = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("BoltHDia"))
                                vobjStud.BoltHDia = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("BoltHThick"))
                                vobjStud.BoltHThick = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("InputColFW"))
                                vobjStud.InputColFW = (Enums.Stud.InputColFW)(byte)
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("Beam_BltCols"))
                                vobjStud.Beam_BltCols = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("Beaem_ColMarA"))
                                vobjStud.Beam_ColMarA = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("Beaem_ColMarB"))
                                vobjStud.Beam_ColMarB = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("Beam_FirstBolt"))
                                vobjStud.Beam_FirstBolt = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("MainSize"))
                            {
                                // MainSize holds Size_-prefixed children. ReadSteelMaterial opens
                                // its own subtree and then moves stubCol past the element.
                                ReadSteelMaterial(ref stubCol, ref vobjStud.BzMatInfo.Material);

                            }
                            else
                                stubCol.Skip();
                        }

                        // Tracks the largest stud RecordId, then numbers the record by its 1-based
                        // position among MstStud elements.
                        if (vobjStud.RecordId > maxStudId) maxStudId = vobjStud.RecordId;
                        intIndex++;
                        vobjStud.OrderNo = intIndex;

                        studs.Add(vobjStud);
                    }
                    else
                        stub.Read();
                }
                stub.Close();
            }
        }
        /// <summary>
        /// Reads an element whose children carry a Size_ prefix (Size_Kind, Size_Shape and so on)
        /// into the given material. It creates its own subtree from stubCol, so stubCol must be on
        /// the start element; unknown children are skipped.
        /// </summary>
        private void ReadSteelMaterial(ref XmlReader stubCol, ref BarModel.BarTypes.Material vobjBzMat)
        {
            XmlReader stubList = stubCol.ReadSubtree();
            stubList.Read();
            stubList.Read();
            while (!stubList.EOF)
            {
                if (stubList.IsStartElement("Size_Kind"))
                {
                    vobjBzMat.Kind = stubList.ReadElementContentAsInt();
                }
                else if (stubList.IsStartElement("Size_Shape"))
                {
                    vobjBzMat.Shape = (BarModel.BarEnums.Shape)(short)stubList.ReadElementContentAsInt();
                }
                else if (stubList.IsStartElement("Size_WH"))
                {
                    vobjBzMat.WH = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_FH"))
                {
                    vobjBzMat.FH = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_WT"))
                {
                    vobjBzMat.WT = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_FT"))
                {
                    vobjBzMat.FT = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_Size"))
                {
                    vobjBzMat.Size = stubList.ReadElementContentAsString();
                }
                else if (stubList.IsStartElement("Size_StdF"))
                {
                    vobjBzMat.StdF = stubList.ReadElementContentAsInt();
                }
                else if (stubList.IsStartElement("Size_StdW"))
                {
                    vobjBzMat.StdW = stubList.ReadElementContentAsInt();
                }
                else if (stubList.IsStartElement("Size_R1"))
                {
                    vobjBzMat.R1 = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_R2"))
                {
                    vobjBzMat.R2 = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_R3"))
                {
                    vobjBzMat.R3 = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_UnitMass"))
                {
                    vobjBzMat.UnitMass = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_UnitArea"))
                {
                    vobjBzMat.UnitArea = stubList.ReadElementContentAsDouble();
                }
                else if (stubList.IsStartElement("Size_Seam"))
                {
                    vobjBzMat.Seam = (byte)stubList.ReadElementContentAsInt();
                }
                else
                    stubList.Skip();
            }
            // Moves stubCol off the end element so the caller's loop continues with the next
            // sibling.
            stubCol.Read();
            return;
        }

        /// <summary>
        /// 自由断面の材料種（Kind～Seam）を読み込む。読んだ場合はtrue
        /// </summary>
        private static bool ReadSteelMaterialField(XmlReader robjXml, BarModel.BarTypes.Material vobjBzMat)
        {
            // Matches the current element against the dimension names from Kind to Seam and writes
            // only that field. When nothing matches, the reader is left where it was and false is
            // returned, so the caller's else-if chain can test further names.
            if (robjXml.IsStartElement("Kind")) vobjBzMat.Kind = robjXml.ReadElementContentAsInt();
            else if (robjXml.IsStartElement("Shape")) vobjBzMat.Shape = (BarModel.BarEnums.Shape)(short)robjXml.ReadElementContentAsInt();
            else if (robjXml.IsStartElement("WH")) vobjBzMat.WH = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("FH")) vobjBzMat.FH = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("WT")) vobjBzMat.WT = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("FT")) vobjBzMat.FT = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("Size")) vobjBzMat.Size = robjXml.ReadElementContentAsString();
            else if (robjXml.IsStartElement("StdF")) vobjBzMat.StdF = robjXml.ReadElementContentAsInt();
            else if (robjXml.IsStartElement("StdW")) vobjBzMat.StdW = robjXml.ReadElementContentAsInt();
            else if (robjXml.IsStartElement("R1")) vobjBzMat.R1 = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("R2")) vobjBzMat.R2 = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("R3")) vobjBzMat.R3 = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("UnitMass")) vobjBzMat.UnitMass = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("UnitArea")) vobjBzMat.UnitArea = robjXml.ReadElementContentAsDouble();
            else if (robjXml.IsStartElement("Seam")) vobjBzMat.Seam = (byte)robjXml.ReadElementContentAsInt();
            else return false;
            return true;
        }

        /// <summary>
        /// 補強万力の材料（mat）を読み込む（FileWrite_RaiseBzの書式）
        /// 標準仕様ではBzMatIDから、自由断面では寸法要素から材料を得る
        /// </summary>
        private void ReadSteelMaterial(ref XmlReader robjXml, ref Records.RaiseBzmat robjMat)
        {
            // The reader arrives as a subtree already on the mat element's first child. Outside
            // SFP mode, BzMatID is resolved through materialData. In SFP mode, BzMatID falls
            // through to Skip and the dimension elements are read through ReadSteelMaterialField
            // instead. The remaining names are read in both modes.
            while (!robjXml.EOF)
            {
                if (!this.bzMatExpanded && robjXml.IsStartElement("BzMatID"))
                {
                    robjMat.BzMatID = robjXml.ReadElementContentAsInt();
                    this.materialData.Get(robjMat.BzMatID, out robjMat.BzMatInfo.Material);
                }
                else if (this.bzMatExpanded && ReadSteelMaterialField(robjXml, robjMat.BzMatInfo.Material)) { }
                else if (robjXml.IsStartElement("MatCenter")) robjMat.BzMatInfo.Center = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("MatBzSpan")) robjMat.BzMatInfo.BzSpan = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("MatFillerID")) robjMat.BzMatInfo.FillerID = robjXml.ReadElementContentAsInt();
                else if (robjXml.IsStartElement("MatPair")) robjMat.BzMatInfo.Pair = (BarModel.BarEnums.Pair)(byte)robjXml.ReadElementContentAsInt();
                else if (robjXml.IsStartElement("Width")) robjMat.Width = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("GapFLG")) robjMat.GapFLG = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("GapWEB")) robjMat.GapWEB = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("GapNonPL")) robjMat.GapNonPL = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("WeldLen")) robjMat.WeldLen = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("Span")) robjMat.WeldSpan = robjXml.ReadElementContentAsDouble();
                else robjXml.Skip();
            }
            robjXml.Read();
        }

        /// <summary>
        /// 補強万力の腹板材料（FBmat）を読み込む（FileWrite_RaiseBzの書式）
        /// </summary>
        private void ReadSteelMaterial(ref XmlReader robjXml, ref Records.RaiseBzFBmat robjMat)
        {
            // Same mode split as the mat reader, for the FBmat material: BzMatID lookup outside
            // SFP mode, dimension elements inside it, and UseFlg, Width, LenType, WeldLen and
            // Length in both.
            while (!robjXml.EOF)
            {
                if (!this.bzMatExpanded && robjXml.IsStartElement("BzMatID"))
                {
                    robjMat.BzMatID = robjXml.ReadElementContentAsInt();
                    this.materialData.Get(robjMat.BzMatID, out robjMat.BzMat);
                }
                else if (this.bzMatExpanded && ReadSteelMaterialField(robjXml, robjMat.BzMat)) { }
                else if (robjXml.IsStartElement("UseFlg")) robjMat.UseFlg = (Enums.RizeBz.Use)robjXml.ReadElementContentAsInt();
                else if (robjXml.IsStartElement("Width")) robjMat.Width = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("LenType")) robjMat.LenType = (Enums.RizeBz.PLLenType)robjXml.ReadElementContentAsInt();
                else if (robjXml.IsStartElement("WeldLen")) robjMat.WeldLen = robjXml.ReadElementContentAsDouble();
                else if (robjXml.IsStartElement("Length")) robjMat.Length = robjXml.ReadElementContentAsDouble();
                else robjXml.Skip();
            }
            robjXml.Read();
        }

        /// <summary>
        /// スリーブの材料（SVmat）を読み込む（FileWrite_Sleeveの書式）
        /// </summary>
        private void ReadSteelMaterial(ref XmlReader robjXml, ref Records.Sleevemat robjMat)
        {
            // Sleeve materials always resolve BzMatID through materialData, whatever bzMatExpanded
            // says, and also read UseFlg; other children are skipped.
            while (!robjXml.EOF)
            {
                if (robjXml.IsStartElement("BzMatID"))
                {
                    robjMat.BzMatID = robjXml.ReadElementContentAsInt();
                    this.materialData.Get(robjMat.BzMatID, out robjMat.BzMat);
                }
                else if (robjXml.IsStartElement("UseFlg")) robjMat.UseFlg = (Enums.Sleeve.Use)robjXml.ReadElementContentAsInt();
                else robjXml.Skip();
            }
            robjXml.Read();
        }
        #endregion
        // =========================================================================================
        #region 補強万力
        /// <summary>補強万力ファイルを読み込む</summary>
        public void FileRead_RaiseBz(string vstrFolder)
        {
            // Loads the raise master into raiseBzs. It uses SFP-RaiseBz.mst through the temp
            // folder in SFP mode and SKP-RaiseBz.mst in place otherwise; a missing file leaves the
            // list empty.
            ResetRaiseBz();
            string filepath = "";
            if (bzMatExpanded == true)
            {
                filepath = zDLFile.AddFolderYen(vstrFolder) + "SFP-RaiseBz.mst";
                if (File.Exists(filepath) == true)
                {
                    File.Copy(filepath, ProjectInfo.Sysp1.Temp + "SFP-RaiseBz.mst", true);
                }
                filepath = ProjectInfo.Sysp1.Temp + "SFP-RaiseBz.mst";
            }
            else
            {
                filepath = zDLFile.AddFolderYen(vstrFolder) + "SKP-RaiseBz.mst";
            }

            if (File.Exists(filepath))
            {
                int intIndex = 0;
                XmlReader objXmlReader = XmlReader.Create(filepath);
                objXmlReader.ReadStartElement("Root");

                // version2追加
                string strVersion = MasterDataStore.NewVersion;
                // A missing Version leaves NewVersion in place, which makes the file eligible for
                // the upgrade below.
                if (objXmlReader.IsStartElement("Version"))
                {
                    strVersion = objXmlReader.ReadElementContentAsString();
                }


                while (objXmlReader.EOF == false)
                {
                    if (objXmlReader.IsStartElement("MstRaiseBz"))
                    {
                        Records.RaiseBz vobjBz = new Records.RaiseBz();

                        XmlReader stubCol = objXmlReader.ReadSubtree();
                        stubCol.Read(); stubCol.Read();
                        while (stubCol.EOF == false)
                        {

                            if (stubCol.IsStartElement("ID"))
                                vobjBz.RecordId = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("ParentID"))
                                vobjBz.ParentID = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("MakeFlg"))
				                vobjBz.MakeFlg = (byte)stubCol.ReadElementContentAsInt();
	
			                else if (stubCol.IsStartElement("Name"))
                                vobjBz.Name = stubCol.ReadElementContentAsString();
					
			                else if (stubCol.IsStartElement("NickName"))
                                vobjBz.NickName = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("DMemo"))
                                vobjBz.DMemo = stubCol.ReadElementContentAsString();
			
			                else if (stubCol.IsStartElement("Kind"))
                                vobjBz.Kind = (Enums.RizeBz.Kind)stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("mat"))
                            {
                                // The mat and FBmat elements are handed to their ReadSteelMaterial
                                // overloads through a new subtree reader positioned on the first
                                // child.
                                XmlReader stubList = objXmlReader.ReadSubtree();
                                stubList.Read(); stubList.Read();
                                ReadSteelMaterial(ref stubList, ref vobjBz.mat);
                            }
                            else if ( stubCol.IsStartElement("FBmat"))
                            {
                                XmlReader stubList = objXmlReader.ReadSubtree();
                                stubList.Read(); stubList.Read();
                                ReadSteelMaterial(ref stubList, ref vobjBz.FBmat);
                            }

                            else
                                stubCol.Skip();
                        }
				
                        // Tracks the largest raise RecordId and numbers the record by its 1-based
                        // file position.
                        if (vobjBz.RecordId > maxRaiseBzId) maxRaiseBzId = vobjBz.RecordId;
                        intIndex++;
                        vobjBz.OrderNo = intIndex;

                        raiseBzs.Add(vobjBz);
                    }
                    else
                        objXmlReader.Read();
                }
                objXmlReader.Close();
                // A NewVersion file gets MakeFlg 1 on every record; "1.01" and any other version
                // are kept as read.
                if (strVersion != "1.01")
                {
                    if (strVersion == NewVersion)
                    {
                        for (int i = 0; i < raiseBzs.Count; i++)
                        {
                            raiseBzs[i].MakeFlg = 1;
                        }

                        strVersion = "1.01";
                    }
                }
            }
        }
        #endregion
        // =========================================================================================
        #region SlvPLファイル
        /// <summary>SlvPLファイルを読み込む</summary>
        public void FileReadSlvPL(string vstrFolder, string vstrName)
        {
            // Public entry point that only forwards to LoadSlvPl.
            LoadSlvPl(vstrFolder, vstrName);
        }
        /// <summary>SlvPLファイルを読み込む</summary>
        private void LoadSlvPl(string vstrFolder, string vstrName)
        {
            // basePath is shared with the other Load methods, so it holds the folder of whichever
            // of them ran last.
            basePath = zDLFile.AddFolderYen(vstrFolder);
            string filepath = basePath + "SKP-SlvPL" + vstrName + ".mst";

            // A new list is assigned on every call, so entries from an earlier read never mix with
            // this one.
            slvPlates = new List<Records.SlvPlEntry>();

            if (File.Exists(filepath))
            {
                XmlReader stub = XmlReader.Create(filepath);
                stub.ReadStartElement("Root");
                while (stub.EOF == false)
                {
                    if (stub.IsStartElement("SlvPL"))
                    {
                        XmlReader stubCol = stub.ReadSubtree();
                        stubCol.Read(); stubCol.Read();

                        // ReadSlvPlEntries appends to slvPlates; stub.Read then steps past the
                        // SlvPL element.
                        ReadSlvPlEntries(ref stubCol, ref slvPlates);

                        stub.Read();
                    }
                    else
                        stub.Read();
                }
                stub.Close();
            }
            else
            {
                // Without a file, five built-in entries are used, so slvPlates is never empty
                // after this method.
                AddDefaultSlvPl();
            }
        }
        #endregion
        // =========================================================================================
        #region 孔あけピース穴明けパターンファイル
        // 名称の変更について
        //  ・HoleSetGroup　から　TempPiecePartsData.HoleSetGroup
        //    ・　HoleSetGroup　の文字列を変更すると修正する部分が多かったため実施した。
        //      それに伴って名称変更

        /// <summary>孔あけピース穴明けパターンファイルを読み込む</summary>
        public void FileReadHoleSetGroup(string vstrFolder, string vstrName)
        {
            LoadHoleSetGroups(vstrFolder, vstrName);
        }
        /// <summary>孔あけピース穴明けパターンファイルを読み込む</summary>
        private void LoadHoleSetGroups(string vstrFolder, string vstrName)
        {
            // Unlike SlvPL there are no defaults here: a missing SKP-HoleSetGroup file leaves
            // holeSetGroups empty.
            basePath = zDLFile.AddFolderYen(vstrFolder);
            string filepath = basePath + "SKP-HoleSetGroup" + vstrName + ".mst";

            holeSetGroups = new List<Records.TempPiecePartsData.HoleSetGroup>();

            if (File.Exists(filepath))
            {
                XmlReader stub = XmlReader.Create(filepath);
                stub.ReadStartElement("Root");
                while (stub.EOF == false)
                {
                    if (stub.IsStartElement("HoleSetGroup"))
                    {
                        XmlReader stubCol = stub.ReadSubtree();
                        stubCol.Read(); stubCol.Read();

                        // ReadHoleSetGroups appends to holeSetGroups; stub.Read then steps past
                        // the HoleSetGroup element.
                        ReadHoleSetGroups(ref stubCol, ref holeSetGroups);

                        stub.Read();
                    }
                    else
                        stub.Read();
                }
                stub.Close();
            }
        }
        #endregion
        // =========================================================================================
        #region 自由入力使用材種ファイル
        /// <summary>自由入力使用材種ファイルを読み込む</summary>
        public void FileReadPartsExGroup(string vstrFolder, string vstrName)
        {
            LoadPartsExGroups(vstrFolder, vstrName);
        }
        /// <summary>自由入力使用材種ファイルを読み込む</summary>
        private void LoadPartsExGroups(string vstrFolder, string vstrName)
        {
            // Same scheme as the hole-set loader for SKP-PartsExGroup; a missing file leaves
            // partsExGroups empty.
            basePath = zDLFile.AddFolderYen(vstrFolder);
            string filepath = basePath + "SKP-PartsExGroup" + vstrName + ".mst";

            partsExGroups = new List<Records.PartsEx_Group>();

            if (File.Exists(filepath))
            {
                XmlReader stub = XmlReader.Create(filepath);
                stub.ReadStartElement("Root");
                while (stub.EOF == false)
                {
                    if (stub.IsStartElement("PartsExGroup"))
                    {
                        XmlReader stubCol = stub.ReadSubtree();
                        stubCol.Read(); stubCol.Read();

                        ReadPartsExGroups(ref stubCol, ref partsExGroups);

                        stub.Read();
                    }
                    else
                        stub.Read();
                }
                stub.Close();
            }
        }


        /// <summary>読み込みデータを格納する</summary>
        private void ReadPartsExGroups(ref XmlReader stubCol, ref List<Records.PartsEx_Group> vcolpind)
        {
            // Groups are read as ID, Code, Name: an ID starts a fresh group and a Name appends a
            // copy. A Code or Name before the first ID goes into the initial blank group, and a
            // group with no Name is never added.
            Records.PartsEx_Group vobjData = new Records.PartsEx_Group();

                while (stubCol.EOF == false)
                {
                    if (stubCol.IsStartElement("ID"))
                    {
                        vobjData = new Records.PartsEx_Group();
                        vobjData.ID = stubCol.ReadElementContentAsInt();
                    }
                    else if (stubCol.IsStartElement("Code"))
                        vobjData.Code = stubCol.ReadElementContentAsInt();

                    else if (stubCol.IsStartElement("Name"))
                    {
                        vobjData.Name = stubCol.ReadElementContentAsString();
                        // The copy keeps the appended entry independent of vobjData, which the
                        // next ID replaces.
                        Records.PartsEx_Group vobj = new Records.PartsEx_Group(vobjData);
                        vcolpind.Add(vobj);
                    }
                    else
                        stubCol.Skip();
                }
                // Moves stubCol once more after the loop; the caller then moves its own reader
                // past the element.
                stubCol.Read();
        }
        #endregion
        // =========================================================================================
        #region 保存用ファイル入出力(SlvPL)





        /// <summary>読み込みデータを格納する</summary>
        private void ReadSlvPlEntries(ref XmlReader stubCol, 
            ref List<Records.SlvPlEntry> vcolpind)
        {
            // Unlike the group readers, an ID does not start a fresh entry. One SlvPlEntry gathers
            // fields and each SizeV element appends a copy, so values carry over. For example, ID
            // 1, Rate 10, Side, Thick, Shape, SizeH, SizeV 2 followed by ID 2, Rate 20, SizeV 2
            // gives a second entry that keeps the Side, Thick, Shape and SizeH of the first.
            Records.SlvPlEntry vobjsleeve = new Records.SlvPlEntry();

            while (stubCol.EOF == false)
            {
                if (stubCol.IsStartElement("ID"))
                    vobjsleeve.ID = stubCol.ReadElementContentAsInt();

                else if (stubCol.IsStartElement("Rate"))
                    vobjsleeve.Rate = stubCol.ReadElementContentAsDouble();

                else if (stubCol.IsStartElement("Side"))
                    vobjsleeve.Side = (Enums.Sleeve.Side)(byte)
                        stubCol.ReadElementContentAsInt();

                else if (stubCol.IsStartElement("Thick"))
                    vobjsleeve.Thick = stubCol.ReadElementContentAsDouble();

                else if (stubCol.IsStartElement("Shape"))
                    vobjsleeve.Shape = (Enums.Sleeve.Shape)(byte)
                        stubCol.ReadElementContentAsInt();

                else if (stubCol.IsStartElement("SizeH"))
                    vobjsleeve.SizeH = stubCol.ReadElementContentAsDouble();

                else if (stubCol.IsStartElement("SizeV"))
                {
                    vobjsleeve.SizeV = stubCol.ReadElementContentAsDouble();
                    Records.SlvPlEntry vobjNew = new Records.SlvPlEntry();
                    // Copy writes into vobjNew, so the list entry stays unchanged when the
                    // accumulator is reused.
                    vobjsleeve.Copy(ref vobjNew);
                    vcolpind.Add(vobjNew);
                }

                else
                    stubCol.Skip();
            }
            stubCol.Read();
        }
        #endregion
        #region 標準登録値(SlvPL)
        /// <summary>標準の登録値</summary>
        private void AddDefaultSlvPl()
        {
            // Five defaults with Rate 10, 20, 30, 40 and 100 in ascending order.
            // GetSlvPL_CoverLoss relies on this order because it takes the first entry whose Rate
            // reaches the computed ratio. Side goes from None to Single to Double with Thick 0,
            // 0.5 and 1, and the Rate 100 entry returns to None with Thick 0.
            Records.SlvPlEntry vobj1 = new Records.SlvPlEntry();
            vobj1.ID = 1;
            vobj1.Rate = 10;
            vobj1.Side = Enums.Sleeve.Side.None;
            vobj1.Thick = 0;
            vobj1.Shape = Enums.Sleeve.Shape.Angle;
            vobj1.SizeH = 2;
            vobj1.SizeV = 2;
            slvPlates.Add(vobj1);

            Records.SlvPlEntry vobj2 = new Records.SlvPlEntry();
            vobj2.ID = 2;
            vobj2.Rate = 20;
            vobj2.Side = Enums.Sleeve.Side.Single;
            vobj2.Thick = 0.5;
            vobj2.Shape = Enums.Sleeve.Shape.Angle;
            vobj2.SizeH = 2;
            vobj2.SizeV = 2;
            slvPlates.Add(vobj2);

            Records.SlvPlEntry vobj3 = new Records.SlvPlEntry();
            vobj3.ID = 3;
            vobj3.Rate = 30;
            vobj3.Side = Enums.Sleeve.Side.Double;
            vobj3.Thick = 0.5;
            vobj3.Shape = Enums.Sleeve.Shape.Angle;
            vobj3.SizeH = 2;
            vobj3.SizeV = 2;
            slvPlates.Add(vobj3);

            Records.SlvPlEntry vobj4 = new Records.SlvPlEntry();
            vobj4.ID = 4;
            vobj4.Rate = 40;
            vobj4.Side = Enums.Sleeve.Side.Double;
            vobj4.Thick = 1;
            vobj4.Shape = Enums.Sleeve.Shape.Angle;
            vobj4.SizeH = 2;
            vobj4.SizeV = 2;
            slvPlates.Add(vobj4);

            Records.SlvPlEntry vobj5 = new Records.SlvPlEntry();
            vobj5.ID = 5;
            vobj5.Rate = 100;
            vobj5.Side = Enums.Sleeve.Side.None;
            vobj5.Thick = 0;
            vobj5.Shape = Enums.Sleeve.Shape.Angle;
            vobj5.SizeH = 2;
            vobj5.SizeV = 2;
            slvPlates.Add(vobj5);
        }
        #endregion


        #region GetData系


        /// <summary>
        /// Returns a copy of the first entry with the given ID, or a new default entry when none
        /// matches. The caller cannot change slvPlates through the result.
        /// </summary>
        public void GetData(int vintID, out Records.SlvPlEntry robjData)
        {
            robjData = new Records.SlvPlEntry();
            for (int i = 0; i < slvPlates.Count; i++)
            {
                if (slvPlates[i].ID == vintID)
                {
                    slvPlates[i].Copy(ref robjData);
                    break;
                }
            }
        }



        public void GetData(int vintID,
            out Records.TempPiecePartsData.HoleSetGroup robjData)
        {
            // Same lookup for hole-set groups: a copy of the first match, or a new blank group
            // when the ID is not found.
            robjData = new Records.TempPiecePartsData.HoleSetGroup();
            for (int i = 0; i < holeSetGroups.Count; i++)
            {
                if (holeSetGroups[i].ID == vintID)
                {
                    robjData = new Records.TempPiecePartsData.HoleSetGroup(holeSetGroups[i]);
                    break;
                }
            }
        }

        /// <summary>自由入力使用材種ファイルを取得する</summary>
        public void GetData(int vintID, out Records.PartsEx_Group robjData)
        {
            // Same lookup for parts-ex groups: a copy of the first match, or a new blank group
            // when the ID is not found.
            robjData = new Records.PartsEx_Group();
            for (int i = 0; i < partsExGroups.Count; i++)
            {
                if (partsExGroups[i].ID == vintID)
                {
                    robjData = new Records.PartsEx_Group(partsExGroups[i]);
                    break;
                }
            }
        }


        public void GetData(
            out List<Records.SlvPlEntry> rcolData)
        {
            // Returns copies of every entry in list order, so changing the result leaves slvPlates
            // untouched.
            rcolData = new List<Records.SlvPlEntry>();
            for (int i = 0; i < slvPlates.Count; i++)
            {
                Records.SlvPlEntry vobj = new Records.SlvPlEntry();
                slvPlates[i].Copy(ref vobj);
                rcolData.Add(vobj);
            }
        }

        public void GetData(
            out List<Records.TempPiecePartsData.HoleSetGroup> rcolData)
        {
            // Returns copies of all hole-set groups in list order.
            rcolData = new List<Records.TempPiecePartsData.HoleSetGroup>();
            for (int i = 0; i < holeSetGroups.Count; i++)
            {
                Records.TempPiecePartsData.HoleSetGroup vobj
                    = new Records.TempPiecePartsData.HoleSetGroup(holeSetGroups[i]);
                rcolData.Add(vobj);
            }
        }

        /// <summary>自由入力使用材種ファイルを取得</summary>
        public void GetData(out List<Records.PartsEx_Group> rcolData)
        {
            // Returns copies of all parts-ex groups in list order.
            rcolData = new List<Records.PartsEx_Group>();
            for (int i = 0; i < partsExGroups.Count; i++)
            {
                Records.PartsEx_Group vobj 
                    = new Records.PartsEx_Group(partsExGroups[i]);
                rcolData.Add(vobj);
            }
        }


        #endregion

        /// <summary>スリーブ溶け代から板厚を概算で取得する</summary>
        public Records.SlvPlEntry GetSlvPL_CoverLoss(double vdblDia, double vdblWeb)
        {
            // Computes the diameter-to-web ratio as a percentage, then takes the first entry in
            // slvPlates whose Rate equals it under zDLCAD.Comp.Dbl or exceeds it. With the
            // defaults, diameter 150 and web 600 give 25, which selects the Rate 30 entry;
            // diameter 100 and web 500 give 20, which matches Rate 20. A ratio above every Rate,
            // such as 120, returns a new default entry.
            double dblRate;
            Records.SlvPlEntry vobjData = new Records.SlvPlEntry();

            // A zero web gives ratio 0 instead of a division by zero, so the first entry is
            // chosen.
            if (vdblWeb == 0)
                dblRate = 0;
            else
            {
                dblRate = vdblDia / vdblWeb * 100;
            }

            for (int i = 0; i < slvPlates.Count; i++)
            {
                if (zDLCAD.Comp.Dbl(slvPlates[i].Rate, dblRate) || slvPlates[i].Rate > dblRate)
                {
                    slvPlates[i].Copy(ref vobjData);
                    break;
                }
            }
            // Always a copy, never an element of slvPlates.
            return vobjData;
        }        

        #region 新規init
        /// <summary>
        /// Calls 16 Reset methods; each zeroes its counter and clears its list and by-ID map.
        /// SlvPL, hole-set groups and parts-ex groups are not touched here, because their Load
        /// methods assign new lists.
        /// </summary>
        private void ResetAll()
        {
            ResetSleeves();
            ResetRaiseBz();
            ResetDeckSubPl();
            ResetTempPieces();
            ResetStuds();
            ResetKanzashi();
            ResetRcBeams();
            ResetRcBeamPores();
            ResetRcColumns();
            ResetRcColumnSeps();
            ResetRcColumnLrs();
            ResetRcGirders();
            ResetRcGirderPores();
            ResetPartsEx();
            ResetPartsExParts();
            ResetPartsExMaterials();
        }

        /// <summary>決められた値だけ初期化する</summary>
        private void ResetSleeves()
        {
            // Each Reset method zeroes one counter and clears both the record list and its by-ID
            // map. Every loader calls its own first, so a re-read starts from nothing.
            maxSleeveId = 0;
            sleeves.Clear();
            sleeveEntriesById.Clear();
        }
        private void ResetRaiseBz()
        {
            maxRaiseBzId = 0;
            raiseBzs.Clear();
            raiseBzEntriesById.Clear();
        }
        private void ResetDeckSubPl()
        {
            deckSubPlSeq = 0;
            deckSubPLs.Clear();
            deckSubPLEntriesById.Clear();
        }
        private void ResetPartsEx()
        {
            maxPartsExId = 0;
            partsExList.Clear();
            partsExEntriesById.Clear();
        }
        private void ResetPartsExParts()
        {
            maxPartsExPartsId = 0;
            partsExParts.Clear();
            partsExPartsEntriesById.Clear();
        }
        private void ResetPartsExMaterials()
        {
            maxPartsExMaterialId = 0;
            partsExMaterials.Clear();
            partsExMaterial2EntriesById.Clear();
        }
        private void ResetKanzashi()
        {
            kanzashiSeq = 0;
            kanzashiList.Clear();
            kanzashiEntriesById.Clear();
        }
        private void ResetRcBeams()
        {
            maxRCBeamId = 0;
            rcBeams.Clear();
            rcBeamEntriesById.Clear();
        }
        private void ResetRcBeamPores()
        {
            maxRCBeamPoreId = 0;
            rcBeamPores.Clear();
            rcBeamPoreGroupsById.Clear();
        }
        private void ResetRcColumns()
        {
            maxRCColumnId = 0;
            rcColumns.Clear();
            rcColumnEntriesById.Clear();
        }
        private void ResetRcColumnSeps()
        {
            maxRCColumnSepId = 0;
            rcColumnSeps.Clear();
            rcColumnSepGroupsById.Clear();
        }
        private void ResetRcColumnLrs()
        {
            maxRCColumnLRId = 0;
            rcColumnLRs.Clear();
            rcColumnLRGroupsById.Clear();
        }
        private void ResetRcGirders()
        {
            maxIdRcGirder = 0;
            rcGirders.Clear();
            rcGirderEntriesById.Clear();
        }
        private void ResetRcGirderPores()
        {
            maxIdRcGirderPore = 0;
            rcGirderPores.Clear();
            rcGirderPoreGroupsById.Clear();
        }
        private void ResetTempPieces()
        {
            maxIdTempPiece = 0;
            tempPieces.Clear();
            tempPieceEntriesById.Clear();
        }
        private void ResetStuds()
        {
            maxStudId = 0;
            studs.Clear();
            studEntriesById.Clear();
        }
        #endregion

        #region 共通化．1.0B対応

        public void FileRead_Sleeve(string vstrPath)
        {
            // readyMade stays open for the whole read because HiRing sleeves without a stored type
            // are resolved through it. DBClose at the end also runs when the file is missing.
            readyMade.DBOpen();

            ResetSleeves();

            // The file name is appended to vstrPath directly, with no AddFolderYen call and no SFP
            // variant, so vstrPath must already end with a separator.
            if (File.Exists(vstrPath + "SKP-Sleeve.mst"))
            {
                int intIndex = 0;
                XmlReader objXmlReader = XmlReader.Create(vstrPath + "SKP-Sleeve.mst");
                objXmlReader.ReadStartElement("Root");

                // version2追加
                string strVersion = NewVersion;
                // A missing Version leaves NewVersion, which sends the file through both upgrade
                // steps at the end.
                if (objXmlReader.IsStartElement("Version"))
                {
                    strVersion = objXmlReader.ReadElementContentAsString();
                }

                while (objXmlReader.EOF == false)
                {
                    if (objXmlReader.IsStartElement("MstSleeve"))
                    {
                        Records.Sleeve vobjSleeve = new Records.Sleeve();

                        XmlReader stubCol = objXmlReader.ReadSubtree();
                        stubCol.Read(); stubCol.Read();
                        while (stubCol.EOF == false)
                        {
                            if (stubCol.IsStartElement("ID"))
                                vobjSleeve.RecordId = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("ParentID"))
                                vobjSleeve.ParentID = stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("MakeFlg"))
                                vobjSleeve.MakeFlg = (byte)stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("Name"))
                                vobjSleeve.Name = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("NickName"))
                                vobjSleeve.NickName = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("DMemo"))
                                vobjSleeve.DMemo = stubCol.ReadElementContentAsString();

                            else if (stubCol.IsStartElement("Size"))
                                vobjSleeve.Size = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("Size_Real"))
                                vobjSleeve.Size_Real = stubCol.ReadElementContentAsDouble();

                            else if (stubCol.IsStartElement("SleeveKind"))
                                vobjSleeve.SleeveKind = (Enums.Sleeve.Kind)
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("SleeveKeyID"))
                                vobjSleeve.SleeveKeyID = 
                                    stubCol.ReadElementContentAsInt();

                            else if (stubCol.IsStartElement("SleeveKey"))
                                vobjSleeve.SleeveKey = stubCol.ReadElementContentAsString();


                            else if (stubCol.IsStartElement("HIRingType"))
                            {
                                // -1 marks an unset ring type and becomes null; any other value is
                                // cast to the enum.
                                int intHIRingType = stubCol.ReadElementContentAsInt();
                                if (intHIRingType == -1)
                                    vobjSleeve.HIRingType = null;
                                else
                                    vobjSleeve.HIRingType = (zLNBzMst2_ReadyMade.Enums.HIRingType) (intHIRingType);

                            }

                            else if (stubCol.IsStartElement("SVmat"))
                            {
                                // SVmat and PL are each handed to their reader through a new
                                // subtree reader positioned on the first child; materialData is
                                // also passed for PL.
                                XmlReader stubList = objXmlReader.ReadSubtree();
                                stubList.Read(); stubList.Read();

                                ReadSteelMaterial(ref stubList, ref vobjSleeve.SVmat);
                            }
                            else if (stubCol.IsStartElement("PL"))
                            {
                                XmlReader stubList = objXmlReader.ReadSubtree();
                                stubList.Read(); stubList.Read();

                                FileRead_Sleeve_PL(ref stubList, ref vobjSleeve.PL, materialData);
                            }

                            else
                                stubCol.Skip();
                        }

                        // A HiRing sleeve that still has no ring type after its record is read
                        // gets one from the ready-made data. The lookup uses the kind derived from
                        // the null type together with SleeveKey.
                        if (vobjSleeve.SleeveKind == Enums.Sleeve.Kind.HiRing && vobjSleeve.HIRingType == null)
                        {
                            zLNBzMst2_ReadyMade.Enums.HIRingKind enumHiRingKind = zLNBzMst2_ReadyMade.GetHIRingKind(vobjSleeve.HIRingType);
                            zLNBzMst2_ReadyMade.Models.HiRing objReadyMadeHiRing;
                            readyMade.GetData(enumHiRingKind, vobjSleeve.SleeveKey, out objReadyMadeHiRing);
                            vobjSleeve.HIRingType = (zLNBzMst2_ReadyMade.Enums.HIRingType)objReadyMadeHiRing.Type;
                        }

                        // Tracks the largest sleeve RecordId and numbers the record by its 1-based
                        // file position.
                        if (vobjSleeve.RecordId > maxSleeveId) maxSleeveId = vobjSleeve.RecordId;
                        intIndex++;
                        vobjSleeve.OrderNo = intIndex;

                        sleeves.Add(vobjSleeve);
                    }
                    else
                        objXmlReader.Read();
                }
                objXmlReader.Close();
                // Sleeves are current at "1.02". A "1.00" file gets MakeFlg 1 on every record and
                // is then treated as "1.01". Both "1.00" and "1.01" files therefore reach the next
                // step, which sets PL.Side from None to Single on OSRing sleeves. Any other
                // version is kept as read.
                if (strVersion != "1.02")
                {
                    if (strVersion == NewVersion)
                    {
                        for (int i = 0; i < sleeves.Count; i++)
                        {
                            sleeves[i].MakeFlg = 1;
                        }

                        strVersion = "1.01";
                    }

                    if (strVersion == "1.01")
                    {
                        for (int i = 0; i < sleeves.Count; i++)
                        {
                            if (sleeves[i].SleeveKind == Enums.Sleeve.Kind.OSRing && sleeves[i].PL.Side == Enums.Sleeve.Side.None)
                            {
                                sleeves[i].PL.Side = Enums.Sleeve.Side.Single;
                            }
                        }

                        strVersion = "1.02";
                    }
                }
            }
            readyMade.DBClose();
        }
        #endregion

    }
}
