/*
 * Loads the piece master XML into the pieces list. In common mode, a project-folder copy of the
 * file first overwrites the one in the Temp folder, and the Temp copy is read; otherwise the file
 * is read in place. Each FPMst element becomes one Piece, filled child by child through its own
 * subtree reader. comMode also decides where the section comes from: a materialData lookup by
 * BzMatID, or inline elements in the file. Connection, rib and rib auto-size data are handed to
 * helper readers that fill the piece's members through ref.
 */
using System;
using System.Collections.Generic;
using SteelFrame;
using System.IO;
using System.Xml;

namespace LN
{
    public partial class MasterDataStore2
    {
        /// <summary>
        /// 部材マスタファイル読込
        /// </summary>
        public void FileRead_Piece(string vstrPath)
        {
            //リスト初期化
            this.ResetPieces();


            //部材情報ファイル
            string strPath = "";
            // comMode chooses the file name, SFP-FP_Piece.mst here and SKP-FP_Piece.mst otherwise,
            // and which section elements are read further down. ResetPieces has already run at
            // this point, whether or not any file is found.
            if (comMode)
            {
                //共用部材の場合、工事コンフィグフォルダ内に保存

                strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Piece.mst";
                // When the project folder has its own copy, it replaces the Temp copy. When it
                // does not, a Temp copy left by an earlier run is still read below.
                if (File.Exists(strPath))
                {
                    //工事フォルダから、工事コンフィグフォルダにコピーする
                    File.Copy(strPath, SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_Piece.mst", true);
                }

                // From here on, the Temp copy is the only file read in common mode.
                strPath = SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-FP_Piece.mst";

            }
            else
            {
                // Outside common mode, the file is read in place from the given folder and nothing
                // is copied.
                strPath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Piece.mst";
            }

            // When no file exists, the method ends with the pieces left as ResetPieces made them
            // and MaxPieceId unchanged.
            if (File.Exists(strPath))
            {
                // Numbers the FPMst elements in file order to set each piece's 1-based OrderNo.
                int iCt = 0;

                //リーダーでファイルを開く

                XmlReader xr = System.Xml.XmlReader.Create(strPath);

                // ReadStartElement throws an XmlException unless the first content element is
                // Root.
                xr.ReadStartElement("Root");
                if (xr.IsStartElement("Version"))
                {
                    // The Version text is read only to move past it; its value is not checked.
                    xr.ReadElementContentAsString();
                }
                // Nodes other than FPMst are stepped over with a single Read, so the loop also
                // walks into their children rather than skipping them whole.
                while (!xr.EOF)
                {
                    if (xr.IsStartElement("FPMst"))
                    {
                        Records.Piece buf = new Records.Piece();

                        XmlReader xrSub = xr.ReadSubtree();
                        // The first Read lands on the FPMst start tag and the second on its first
                        // child. The loop below then ends once this record's end tag has been
                        // passed.
                        xrSub.Read(); xrSub.Read();

                        while (!xrSub.EOF)
                        {
                            // Children are matched by name, one per pass, so their order in the
                            // file does not matter. An element given twice leaves only its last
                            // value.
                            if (xrSub.IsStartElement("ID"))
                            {
                                buf.ID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("ParentID"))
                            {
                                buf.ParentID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("MakeFlg"))
                            {
                                // The integer is cut to a byte in the default unchecked context,
                                // so 300 becomes 44.
                                buf.MakeFlg = (byte)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("LockFlg"))
                            {
                                // Accepts the XML boolean forms true, false, 1 and 0; any other
                                // text makes the read throw.
                                buf.LockFlg = xrSub.ReadElementContentAsBoolean();
                            }
                            else if (xrSub.IsStartElement("Name"))
                            {
                                buf.Name = xrSub.ReadElementContentAsString();
                            }
                            else if (xrSub.IsStartElement("NickName"))
                            {
                                buf.NickName = xrSub.ReadElementContentAsString();
                            }
                            else if (xrSub.IsStartElement("DMemo"))
                            {
                                buf.DMemo = xrSub.ReadElementContentAsString();
                            }
                            else if (xrSub.IsStartElement("Kind"))
                            {
                                // Cast to the Kind enum with no range check, so an undefined
                                // number is kept as it is.
                                buf.Kind = (Enums.Piece.Kind)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("ID_Standard"))
                            {
                                buf.ID_Standard = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("MstMatID"))
                            {
                                buf.MstMatID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("BzMatID"))
                            {
                                // Outside common mode, the section comes from materialData and
                                // replaces the whole BzMaterial. The inline section elements below
                                // are skipped in this mode, so they cannot change it.
                                if (!comMode)
                                {
                                    buf.BzMatID = xrSub.ReadElementContentAsInt();
                                    materialData.Get(buf.BzMatID, out buf.BzMaterial);
                                }
                                else
                                {

                                    // In common mode, BzMatID is skipped and keeps its default, so
                                    // the piece's section comes only from the inline elements that
                                    // follow.
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("BzKind"))
                            {
                                if (comMode)
                                {
                                    // In common mode, each inline section element fills one
                                    // BzMaterial field; otherwise it is skipped whole. A field
                                    // missing from the file keeps its default value.
                                    buf.BzMaterial.Kind = xrSub.ReadElementContentAsInt();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }

                            }
                            else if (xrSub.IsStartElement("Shape"))
                            {
                                if (comMode)
                                {
                                    // The value is cut to 16 bits before the Shape cast, so 65537
                                    // becomes 1.
                                    buf.BzMaterial.Shape = (BarModel.BarEnums.Shape)(short)xrSub.ReadElementContentAsInt();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("WH"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.WH = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("FH"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.FH = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("WT"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.WT = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("FT"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.FT = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("Size"))
                            {
                                if (comMode)
                                {
                                    // In common mode, the size text is read as given in the file.
                                    // FileRead_Main_MMF, by contrast, always takes Size from the
                                    // material lookup.
                                    buf.BzMaterial.Size = xrSub.ReadElementContentAsString();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("StdF"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.StdF = xrSub.ReadElementContentAsInt();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("StdW"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.StdW = xrSub.ReadElementContentAsInt();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("R1"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.R1 = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("R2"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.R2 = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("R3"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.R3 = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("UnitMass"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.UnitMass = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("UnitArea"))
                            {
                                if (comMode)
                                {
                                    buf.BzMaterial.UnitArea = xrSub.ReadElementContentAsDouble();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("Seam"))
                            {
                                if (comMode)
                                {
                                    // Seam is cut to a byte, so 257 becomes 1.
                                    buf.BzMaterial.Seam = (byte)xrSub.ReadElementContentAsInt();
                                }
                                else
                                {
                                    xrSub.Skip();
                                }
                            }
                            else if (xrSub.IsStartElement("UsedLength"))
                            {
                                // From here on, the values are read in both modes; only the
                                // section elements above depend on comMode.
                                buf.UsedLength = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("Gap"))
                            {
                                buf.Gap = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("AutoResize"))
                            {
                                // The enum casts here and below store whatever number the file
                                // holds, without checking it against the defined members.
                                buf.AutoResize = (MasterDataStore2.Enums.Piece.AutoResize)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("AutoResizeT"))
                            {
                                buf.AutoResizeT = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("IDpt_Rib"))
                            {
                                buf.IDpt_Rib = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("AutoResize_Rib"))
                            {
                                buf.AutoResize_Rib = (MasterDataStore2.Enums.Piece.AutoResize_Rib)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("AutoResize_RibE"))
                            {
                                buf.AutoResize_RibE = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("PieceRibAutoSizeInfo"))
                            {
                                XmlReader xrS = xr.ReadSubtree();
                                xrS.Read(); xrS.Read();

                                // Adds one entry per Data child to buf.PieceRibAutoSizeInfo. It
                                // returns false when the element has no children to read, and the
                                // Read below then steps past that element.
                                if (!ReadRibAutoSizeInfoList(ref xrS, ref buf.PieceRibAutoSizeInfo))
                                {
                                    xr.Read();
                                }
                            }
                            else if (xrSub.IsStartElement("AllowAngPic"))
                            {
                                buf.AllowAngPic = (Enums.Piece.AllowAngPic)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("UseDirect"))
                            {
                                buf.UseDirect = (Enums.Piece.UseDirect)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("NamingRules"))
                            {
                                buf.NamingRules = (Enums.Piece.NamingRules)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("PieceConInfo"))
                            {
                                XmlReader xrS = xr.ReadSubtree();
                                xrS.Read(); xrS.Read();

                                // Each Data child becomes one PieceConInfo appended to
                                // buf.PieceConInfo, after any entries the list already holds.
                                this.ReadPieceConInfoList(ref xrS, ref buf.PieceConInfo);
                            }
                            else if (xrSub.IsStartElement("RibThick"))
                            {
                                buf.RibThick = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("RibMake"))
                            {
                                buf.RibMake = (Enums.Piece.RibMake)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("RibUpperW"))
                            {
                                buf.RibUpperW = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("RibLowerW"))
                            {
                                buf.RibLowerW = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("Rib"))
                            {
                                XmlReader xrS = xr.ReadSubtree();
                                xrS.Read(); xrS.Read();

                                // ReadRib fills buf.Rib in place, so rib fields absent from the
                                // file keep their earlier values.
                                this.ReadRib(ref xrS, ref buf.Rib);
                            }
                            else if (xrSub.IsStartElement("YKGap"))
                            {
                                buf.YKGap = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKR"))
                            {
                                buf.YKR = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKHoleDia"))
                            {
                                buf.YKHoleDia = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKHoleNumY"))
                            {
                                buf.YKHoleNumY = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("YKHoleNumX"))
                            {
                                buf.YKHoleNumX = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("YKHoleDistY"))
                            {
                                buf.YKHoleDistY = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKHoleDistX"))
                            {
                                buf.YKHoleDistX = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKEdgeY1"))
                            {
                                buf.YKEdgeY1 = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKEdgeY2"))
                            {
                                buf.YKEdgeY2 = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKEdgeX1"))
                            {
                                buf.YKEdgeX1 = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("YKEdgeX2"))
                            {
                                buf.YKEdgeX2 = xrSub.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Unknown children and the closing FPMst tag are skipped whole.
                                xrSub.Skip();
                            }
                        }

                        //ID最大値の取得
                        if (buf.ID > MaxPieceId)
                        {
                            // MaxPieceId is only ever raised here, so it keeps the largest ID it
                            // has been given.
                            MaxPieceId = buf.ID;
                        }

                        iCt += 1;
                        // OrderNo follows file order from 1, independent of the piece's ID.
                        buf.OrderNo = iCt;
                        pieces.Add(buf);
                    }
                    else
                    {
                        // Steps the outer reader over nodes between records, including the end tag
                        // that a finished FPMst subtree leaves behind.
                        xr.Read();
                    }
                }
                xr.Close();
            }

        }

        private void ReadPieceConInfoList(ref XmlReader xr, ref List<Records.PieceConInfo> lst)
        {
            while (!xr.EOF)
            {
                // Each Data child gets its own subtree reader positioned on its first child. Other
                // nodes, including the closing tag, are skipped whole.
                if (xr.IsStartElement("Data"))
                {
                    XmlReader xrSub = xr.ReadSubtree();
                    xrSub.Read(); xrSub.Read();

                    Records.PieceConInfo buf = new Records.PieceConInfo();

                    // Only the entry added while the list holds exactly one is preset to Core, and
                    // a PipeFiller_FitPos element in the file still overrides it. With three Data
                    // elements that lack this field, entries 0 and 2 keep the enum default and
                    // entry 1 gets Core.
                    if (lst.Count == 1)
                    {
                        buf.PipeFiller_FitPos = Enums.Piece.PipeFiller_FitPos.Core;
                    }

                    // ReadPieceConInfo fills buf in place, so the preset above survives unless the
                    // file supplies its own value.
                    this.ReadPieceConInfo(ref xrSub, ref buf);

                    lst.Add(buf);
                }
                else
                {
                    // Nodes that are not Data, such as the closing tag, are skipped whole.
                    xr.Skip();
                }
            }
            xr.Read();
        }

        private void ReadPieceConInfo(ref XmlReader xr, ref Records.PieceConInfo dat)
        {
            // Matches one child per pass by name. Missing fields keep their defaults, and unknown
            // elements are skipped.
            while (!xr.EOF)
            {
                if (xr.IsStartElement("JntInfo"))
                {
                    dat.JntInfo = (Enums.Piece.JntInfo)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("JntPipeStyle"))
                {
                    dat.JntPipeStyle = (Enums.Piece.JntLipStyle)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("IDpt_PipeFiller"))
                {
                    dat.IDpt_PipeFiller = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("IDpt_PipeFiller_R"))
                {
                    dat.IDpt_PipeFiller_R = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("FillerPos_Pipe"))
                {
                    dat.FillerPos_Pipe = (Enums.Piece.FillerPos_Pipe)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("PipeFiller_FitPos"))
                {
                    // Cut to a byte before the enum cast, so 256 becomes 0.
                    dat.PipeFiller_FitPos = (Enums.Piece.PipeFiller_FitPos)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("PipeFiller_Rotation"))
                {
                    dat.PipeFiller_Rotation = (Enums.Piece.PipeFiller_Rotation)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("JntLipStyle"))
                {
                    dat.JntLipStyle = (Enums.Piece.JntLipStyle)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("IDpt_Filler"))
                {
                    dat.IDpt_Filler = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("IDpt_Filler_R"))
                {
                    dat.IDpt_Filler_R = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("JntWebStyle"))
                {
                    dat.JntWebStyle = (Enums.Piece.JntWebStyle)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("JntWeld"))
                {
                    dat.JntWeld = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltFitPos"))
                {
                    dat.BltFitPos = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltBasePosY"))
                {
                    dat.BltBasePosY = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltBasePosX"))
                {
                    dat.BltBasePosX = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("HoleWidth"))
                {
                    dat.HoleWidth = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("HoleDirection"))
                {
                    dat.HoleDirection = (Enums.Piece.HoleDirection)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltKind"))
                {
                    dat.BltKind = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltThrough"))
                {
                    dat.BltThrough = (Enums.Piece.BltThrough)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltLength"))
                {
                    dat.BltLength = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDrillDia"))
                {
                    dat.BltDrillDia = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDia"))
                {
                    dat.BltDia = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltNumberY"))
                {
                    dat.BltNumberY = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltNumberXL"))
                {
                    dat.BltNumberXL = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltNumberXR"))
                {
                    dat.BltNumberXR = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("BltBzSpan"))
                {
                    dat.BltBzSpan = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDistY"))
                {
                    dat.BltDistY = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDistX1"))
                {
                    dat.BltDistX1 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDistX2"))
                {
                    dat.BltDistX2 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltDistC"))
                {
                    dat.BltDistC = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("PLEdgeY"))
                {
                    dat.PLEdgeY = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("PLEdgeLFX"))
                {
                    dat.PLEdgeLFX = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("PLEdgeRGX"))
                {
                    dat.PLEdgeRGX = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltEdgeLF"))
                {
                    dat.BltEdgeLF = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("BltEdgeRG"))
                {
                    dat.BltEdgeRG = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("GstLen"))
                {
                    dat.GstLen = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("LowerTypePLKind"))
                {
                    // The joint enums here and below go through a byte first, so 258 ends up as 2.
                    dat.LowerTypePLKind = (SteelMaster.Enums.Joint.LowerType.PLKind)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("LowerTypePLPos"))
                {
                    dat.LowerTypePLPos = (SteelMaster.Enums.Joint.LowerType.PLPos)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("LowerTypeOffset"))
                {
                    dat.LowerTypeOffset = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("LowerLimit"))
                {
                    dat.LowerLimit = (SteelMaster.Enums.Joint.LowerType.LowerBoltDeflection)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("LowerTatiKind"))
                {
                    dat.LowerTatiKind = (SteelMaster.Enums.Joint.LowerType.TatiKind)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("LowerTatiValue"))
                {
                    dat.LowerTatiValue = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("ScallopKind"))
                {
                    // The scallop kind is cut to a byte the same way before its cast.
                    dat.ScallopKind = (SteelMaster.Enums.CommonEnums.Scallop)(byte)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("ScallopRad"))
                {
                    dat.ScallopRad = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("Scallop_AngR"))
                {
                    dat.Scallop_AngR = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("TatiValue"))
                {
                    dat.TatiValue = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("FirstBolt"))
                {
                    dat.FirstBolt = xr.ReadElementContentAsDouble();
                }
                else
                {
                    xr.Skip();
                }
            }
            xr.Read();
        }

        private void ReadRib(ref XmlReader xr, ref Records.RibRecord dat)
        {
            while (!xr.EOF)
            {
                // Matches the rib's child elements by name. Fields absent from the file keep the
                // values the RibRecord already held.
                if (xr.IsStartElement("WidthKind"))
                {
                    // The width and height kinds are cast with no range check, so undefined
                    // numbers are kept as they are.
                    dat.WidthKind = (MasterDataStore2.Enums.Piece.RibWidthKind)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("Width"))
                {
                    dat.Width = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("HeightKind"))
                {
                    dat.HeightKind = (MasterDataStore2.Enums.Piece.RibHeightKind)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("Height"))
                {
                    dat.Height = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("TatiValueH"))
                {
                    dat.TatiValueH = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("TatiValueV"))
                {
                    dat.TatiValueV = xr.ReadElementContentAsDouble();
                }
                else
                {
                    xr.Skip();
                }
            }
            xr.Read();
        }

        private bool ReadRibAutoSizeInfoList(ref XmlReader xr, ref List<Records.PieceRibAutoSizeInfo> lst)
        {
            // A depth of 0 after the caller's two Reads means the element had no child nodes, for
            // example an empty element. The list is then left unchanged and false is returned.
            if (xr.Depth == 0) return false;

            while (!xr.EOF)
            {
                if (xr.IsStartElement("Data"))
                {
                    XmlReader xrSub = xr.ReadSubtree();
                    xrSub.Read(); xrSub.Read();

                    // Each Data child gets a fresh record, so values never carry over from one
                    // entry to the next.
                    Records.PieceRibAutoSizeInfo dat = new Records.PieceRibAutoSizeInfo();

                    while (!xrSub.EOF)
                    {
                        if (xr.IsStartElement("HMin"))
                        {
                            dat.HMin = xrSub.ReadElementContentAsDouble();
                        }
                        if (xr.IsStartElement("HMax"))
                        {
                            dat.HMax = xrSub.ReadElementContentAsDouble();
                        }
                        else if (xr.IsStartElement("Rib_Height"))
                        {
                            dat.Rib_Height = xrSub.ReadElementContentAsDouble();
                        }
                        else if (xr.IsStartElement("Rib_Length"))
                        {
                            dat.Rib_Length = xrSub.ReadElementContentAsDouble();
                        }
                        else
                        {
                            xrSub.Skip();
                        }
                    }
                    xrSub.Read();

                    // The entry is added even when no known field matched, so a Data element with
                    // no recognized children yields an all-default entry.
                    lst.Add(dat);
                }
                else
                {
                    xr.Skip();
                }
            }

            xr.Read();

            // Returns true whenever the element had children, even if none of them was a Data
            // element and nothing was added.
            return true;
        }


    }
}
