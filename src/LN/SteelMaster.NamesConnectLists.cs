/*
 * Converts parts input records into typed parts models, resolves display names for design masters,
 * formats core-material mark strings and looks up connection lists for design masters.
 * CopyPartsInput decodes the generic FldByte, FldInt and FldDbl slot arrays into the Info block
 * that matches the part's Kind, and reads the shared materialData store for plate edges. GetName
 * delegates to the per-kind GetData_* lookups and returns "" until isLoaded is set. The single-ID
 * connection lookup wraps its ID in a list and takes the first result from the list-based
 * overload. MatchesFloorFilter is the floor-selection predicate for sheet-input floor tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LN
{
    public partial class SteelMaster
    {

        /// <summary>
        /// Builds robjParts as a new model, copies the common header fields, then decodes the
        /// kind-specific slot arrays. The meaning of each FldByte, FldInt and FldDbl index depends
        /// entirely on Kind, so a change to one case's slot layout must match whatever writes
        /// clsPartsIn. Kinds with no case leave every Info_* block at the model's defaults.
        /// </summary>
        void CopyPartsInput(ref clsPartsIn vobjPartsIn, out SteelMaster.Models.Parts robjParts)
        {
            robjParts = new SteelMaster.Models.Parts();
            robjParts.ID = vobjPartsIn.ID;
            robjParts.ParentID = vobjPartsIn.ParentID;
            robjParts.MakeFlg = vobjPartsIn.MakeFlg;
            robjParts.Name = vobjPartsIn.Name;
            robjParts.NickName = vobjPartsIn.NickName;
            robjParts.DMemo = vobjPartsIn.DMemo;
            robjParts.OrderNo = vobjPartsIn.OrderNo;

            robjParts.Kind = vobjPartsIn.Kind;
            // A new Material is constructed from the input's material, so robjParts does not hold
            // the same Material reference as the input.
            robjParts.BzMatInfo.Material = new SteelFrame.BarModel.BarTypes.Material(vobjPartsIn.BzMatInfo.Material);
            robjParts.MaterialId = vobjPartsIn.MaterialId;

            robjParts.PLHeight = vobjPartsIn.PLHeight;
            // PatOut is copied here first. For Edge_CT the switch may overwrite it further down.
            robjParts.PatOut = vobjPartsIn.PatOut;

            // Enum.Parse on a byte's decimal string returns that numeric value even when the enum
            // has no member for it. Only the DRib rib shape, Blind_Out and PipeFiller branches
            // test Enum.IsDefined first and substitute a default.
            switch (robjParts.Kind)
            {
                case Enums.Parts.Kind.Fil:
                    {
                        // Fillet layout: FldByte[0] is the fillet kind, FldByte[1] is the plover
                        // setting, FldInt[0..2] are the bolt kind and the horizontal and vertical
                        // counts, and FldDbl[0..5] are the diameter, pitches and edge distances.
                        robjParts.Info_Fil.Kind = (Enums.Parts.FilKind)(System.Enum.Parse(typeof(Enums.Parts.FilKind), vobjPartsIn.FldByte[0].ToString()));
                        robjParts.Info_Fil.Bolt.Kind = vobjPartsIn.FldInt[0];
                        
                        // The byte casts keep only the low 8 bits when unchecked, so a stored
                        // count of 300 would arrive as 44.
                        robjParts.Info_Fil.Bolt.H_Count = (byte)vobjPartsIn.FldInt[1];
                        robjParts.Info_Fil.Bolt.V_Count = (byte)vobjPartsIn.FldInt[2];
                        robjParts.Info_Fil.Bolt.Plover = (Enums.CommonEnums.Plover)(System.Enum.Parse(typeof(Enums.CommonEnums.Plover), vobjPartsIn.FldByte[1].ToString()));
                        robjParts.Info_Fil.Bolt.Diameter = vobjPartsIn.FldDbl[0];
                        robjParts.Info_Fil.Bolt.H_Dist_BtoB = vobjPartsIn.FldDbl[1];
                        robjParts.Info_Fil.Bolt.V_Dist_BtoB = vobjPartsIn.FldDbl[2];
                        robjParts.Info_Fil.Bolt.H_EdgeDist_Out= vobjPartsIn.FldDbl[3];
                        robjParts.Info_Fil.Bolt.V_EdgeDist_Up = vobjPartsIn.FldDbl[4];
                        robjParts.Info_Fil.Bolt.V_EdgeDist_Dn = vobjPartsIn.FldDbl[5];
                        
                        break;
                    }
                case Enums.Parts.Kind.DRib:
                    {
                        robjParts.Info_DRib.ScallopKind = (Enums.CommonEnums.Scallop)(Enum.Parse(typeof(Enums.CommonEnums.Scallop), vobjPartsIn.FldByte[0].ToString()));
                        // An undefined rib-shape byte falls back to Delta instead of carrying the
                        // raw value through.
                        if (Enum.IsDefined(typeof(Enums.Parts.RibShape), vobjPartsIn.FldByte[1]))
                        {
                            robjParts.Info_DRib.RibShape = (Enums.Parts.RibShape)(Enum.Parse(typeof(Enums.Parts.RibShape), vobjPartsIn.FldByte[1].ToString()));
                        }
                        else
                        {
                            robjParts.Info_DRib.RibShape = Enums.Parts.RibShape.Delta;
                        }
                        robjParts.Info_DRib.UpperW = vobjPartsIn.FldDbl[0];
                        robjParts.Info_DRib.LowerW = vobjPartsIn.FldDbl[1];
                        robjParts.Info_DRib.ScallopRad = vobjPartsIn.FldDbl[2];
                        robjParts.Info_DRib.DropAng_X = vobjPartsIn.FldDbl[3];
                        robjParts.Info_DRib.DropAng_Y = vobjPartsIn.FldDbl[4];
                        robjParts.Info_DRib.Scallop_AngR = vobjPartsIn.FldDbl[5];
                        
                        break;
                    }
                case Enums.Parts.Kind.Sti:
                    {
                        robjParts.Info_Sti.ScallopKind = (Enums.CommonEnums.Scallop)(Enum.Parse(typeof(Enums.CommonEnums.Scallop), vobjPartsIn.FldByte[0].ToString()));
                        // Stiffeners read only FldDbl[2] and FldDbl[3]. Slots 0 and 1 are ignored
                        // for this kind.
                        robjParts.Info_Sti.ScallopRad = vobjPartsIn.FldDbl[2];
                        robjParts.Info_Sti.Scallop_AngR = vobjPartsIn.FldDbl[3];
                        break;
                    }
                case Enums.Parts.Kind.Edge_Hago:
                    {
                        // Haunch edges use FldByte[0..2] for the inside shape, outside shape and
                        // weld kind. FldDbl[0..2] and [3..5] are the X/Y/R of each side, and
                        // FldDbl[6..9] with FldInt[0] carry the weld and bolt data.
                        robjParts.Info_Hago.InSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), vobjPartsIn.FldByte[0].ToString()));
                        robjParts.Info_Hago.InSide.X = vobjPartsIn.FldDbl[0];
                        robjParts.Info_Hago.InSide.Y = vobjPartsIn.FldDbl[1];
                        robjParts.Info_Hago.InSide.R = vobjPartsIn.FldDbl[2];
                        robjParts.Info_Hago.OutSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), vobjPartsIn.FldByte[1].ToString()));
                        robjParts.Info_Hago.OutSide.X = vobjPartsIn.FldDbl[3];
                        robjParts.Info_Hago.OutSide.Y = vobjPartsIn.FldDbl[4];
                        robjParts.Info_Hago.OutSide.R = vobjPartsIn.FldDbl[5];
                        robjParts.Info_Hago.WeldKind = (Enums.CommonEnums.HagoWeldKind)(Enum.Parse(typeof(Enums.CommonEnums.HagoWeldKind), vobjPartsIn.FldByte[2].ToString()));
                        robjParts.Info_Hago.WeldLength = vobjPartsIn.FldDbl[6];
                        robjParts.Info_Hago.BoltCount = (byte)vobjPartsIn.FldInt[0];
                        robjParts.Info_Hago.BoltDiameter = vobjPartsIn.FldDbl[7];
                        robjParts.Info_Hago.BltEdge = vobjPartsIn.FldDbl[8];
                        robjParts.Info_Hago.BltDist = vobjPartsIn.FldDbl[9];
                        break;
                    }
                // Edge_Plt and Edge_Cross share one slot layout and both fill Info_PL.
                case Enums.Parts.Kind.Edge_Plt:
                case Enums.Parts.Kind.Edge_Cross:
                    {
                        robjParts.Info_PL.InSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), vobjPartsIn.FldByte[0].ToString()));
                        robjParts.Info_PL.InSide.X = vobjPartsIn.FldDbl[0];
                        robjParts.Info_PL.InSide.Y = vobjPartsIn.FldDbl[1];
                        robjParts.Info_PL.InSide.R = vobjPartsIn.FldDbl[2];
                        robjParts.Info_PL.WeldLength = vobjPartsIn.FldDbl[3];

                        // MaterialIdC comes from FldInt[0] and is resolved through materialData
                        // into BzMatInfo_C.Material by writing the out parameter directly into
                        // that field.
                        robjParts.Info_PL.MaterialIdC = vobjPartsIn.FldInt[0];
                        // When materialData is null, MaterialIdC is still stored, but
                        // BzMatInfo_C.Material keeps whatever the new model held.
                        if (materialData != null)
                        {
                            materialData.Get(robjParts.Info_PL.MaterialIdC, out robjParts.Info_PL.BzMatInfo_C.Material);
                        }
                        robjParts.Info_PL.Length_C = vobjPartsIn.FldDbl[4];
                        break;
                    }
                case Enums.Parts.Kind.Edge_CT:
                    {
                        robjParts.Info_CT.LengthWEB = vobjPartsIn.FldDbl[0];
                        robjParts.Info_CT.LengthFLG = vobjPartsIn.FldDbl[1];
                        robjParts.Info_CT.Positon = (Enums.CommonEnums.TPosition)(Enum.Parse(typeof(Enums.CommonEnums.TPosition), vobjPartsIn.FldByte[0].ToString()));
                        robjParts.Info_CT.PositionUp_Shift = vobjPartsIn.FldDbl[2];
                        // Only byte values 3 and 4 are parsed as a Hanch. Anything else, for
                        // example 0, becomes PL_Pat.
                        if (3 <= vobjPartsIn.FldByte[1] && vobjPartsIn.FldByte[1] <= 4)
                        {
                            robjParts.Info_CT.Hanch = (Enums.CommonEnums.Hanch)(Enum.Parse(typeof(Enums.CommonEnums.Hanch), vobjPartsIn.FldByte[1].ToString()));
                        }
                        else
                        {
                            robjParts.Info_CT.Hanch = Enums.CommonEnums.Hanch.PL_Pat;
                        }
                        // FldByte[2] == 0 means the shift is derived rather than stored. X is 0,
                        // and Y takes PositionUp_Shift only for the Up position. With Up and a
                        // shift of 25 this gives (0, 25); any other position gives (0, 0).
                        if (vobjPartsIn.FldByte[2] == 0)
                        {
                            robjParts.Info_CT.Pos_Shift.X = 0;
                            if (robjParts.Info_CT.Positon == Enums.CommonEnums.TPosition.Up)
                            {
                                robjParts.Info_CT.Pos_Shift.Y = robjParts.Info_CT.PositionUp_Shift;
                            }
                            else
                            {
                                robjParts.Info_CT.Pos_Shift.Y = 0;
                            }
                        }
                        else
                        {
                            // A nonzero FldByte[2] takes the explicit shift from FldDbl[3] and
                            // FldDbl[4].
                            robjParts.Info_CT.Pos_Shift.X = vobjPartsIn.FldDbl[3];
                            robjParts.Info_CT.Pos_Shift.Y = vobjPartsIn.FldDbl[4];
                        }
                        //切割する場合にのみパターンON/OFF
                        if (vobjPartsIn.FldByte[2] <= 1)
                        {
                            // This block is reached only when FldByte[2] is 0 or 1. For an
                            // H-shaped base material, PL_Pat forces PatOut ON, Mat forces it OFF,
                            // and any other Hanch keeps the copied PatOut. Non-H materials always
                            // get OFF.
                            if (robjParts.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.H)
                            {
                                if (robjParts.Info_CT.Hanch == Enums.CommonEnums.Hanch.PL_Pat)
                                {
                                    robjParts.PatOut = Enums.Parts.PatOut.ON;
                                }
                                else if (robjParts.Info_CT.Hanch == Enums.CommonEnums.Hanch.Mat)
                                {
                                    robjParts.PatOut = Enums.Parts.PatOut.OFF;
                                }
                            }
                            else
                            {
                                robjParts.PatOut = Enums.Parts.PatOut.OFF;
                            }
                        }
                        break;
                    }
                case Enums.Parts.Kind.SidePlate:
                    {
                        robjParts.Info_Side.TValueV = vobjPartsIn.FldDbl[0];
                        robjParts.Info_Side.PlateWidth = vobjPartsIn.FldDbl[1];
                        robjParts.Info_Side.PlateLength = vobjPartsIn.FldDbl[2];
                        robjParts.Info_Side.TValueH = vobjPartsIn.FldDbl[3];
                        robjParts.Info_Side.Radius3 = vobjPartsIn.FldDbl[4];
                        break;
                    }
                case Enums.Parts.Kind.FilVent:
                    {
                        robjParts.Info_FilVent.Kind = (Enums.Parts.FilVentPos)(Enum.Parse(typeof(Enums.Parts.FilVentPos), vobjPartsIn.FldByte[0].ToString()));
                        break;
                    }
                case Enums.Parts.Kind.Band:
                    {
                        robjParts.Info_Band.FlangeIn = vobjPartsIn.FldDbl[0];
                        robjParts.Info_Band.WeldLen = vobjPartsIn.FldDbl[1];
                        break;
                    }
                case Enums.Parts.Kind.SupportMat:
                    {
                        robjParts.Info_SupportMat.WeldLength = vobjPartsIn.FldDbl[0];
                        break;
                    }
                case Enums.Parts.Kind.Blind_In:
                    {
                        robjParts.Info_Blind_In.WeldLength = vobjPartsIn.FldDbl[0];
                        robjParts.Info_Blind_In.EdgeGap = vobjPartsIn.FldDbl[1];
                        break;
                    }
                case Enums.Parts.Kind.Blind_Out:
                    {
                        // An undefined auto-size byte falls back to User.
                        if (Enum.IsDefined(typeof(Enums.Parts.AutoSize), vobjPartsIn.FldByte[0]))
                        {
                            robjParts.Info_Blind_Out.AutoSize = (Enums.Parts.AutoSize)(Enum.Parse(typeof(Enums.Parts.AutoSize), vobjPartsIn.FldByte[0].ToString()));
                        }
                        else
                        {
                            robjParts.Info_Blind_Out.AutoSize = Enums.Parts.AutoSize.User;
                        }
                        break;
                    }
                case Enums.Parts.Kind.PipeFiller:
                    {
                        // An undefined length-type byte falls back to Fix. The weld length is read
                        // regardless.
                        if (Enum.IsDefined(typeof(Enums.Parts.LengthType), vobjPartsIn.FldByte[0]))
                        {
                            robjParts.Info_PipeFiller.LengthType = (Enums.Parts.LengthType)(Enum.Parse(typeof(Enums.Parts.LengthType), vobjPartsIn.FldByte[0].ToString()));
                        }
                        else
                        {
                            robjParts.Info_PipeFiller.LengthType = Enums.Parts.LengthType.Fix;
                        }
                        robjParts.Info_PipeFiller.WeldLength = vobjPartsIn.FldDbl[0];
                        break;
                    }
            }
        }

        #region "設計マスタ名称取得"
        /// <summary>
        /// マスタ名称を取得します
        /// </summary>
        /// <param name="venmMstKind"></param>
        /// <param name="vintID"></param>
        /// <returns></returns>
        public string GetName(Enums.MstKind venmMstKind, int vintID)
        {
            // The two-argument form always appends the nickname.
            return GetName(venmMstKind, vintID, true);
        }

        /// <summary>
        /// マスタ名称とあだ名を取得します
        /// </summary>
        /// <param name="venmMstKind"></param>
        /// <param name="vintID"></param>
        /// <param name="vblnNickName"></param>
        /// <returns></returns>
        public string GetName(Enums.MstKind venmMstKind, int vintID, bool vblnNickName)
        {
            //*****************
            //*  初期化
            //*****************
            if (this.isLoaded == false) { return ""; }
            // Each local below is used by exactly one case. The matching GetData_* call fills it
            // through its out parameter before Name and NickName are read.
            var lngMstKind = venmMstKind;
            string name = "";
            string nickname = "";
            SteelMaster.Models.Column column;
            SteelMaster.Models.Post post;
            SteelMaster.Models.SRCColumn srColumn;
            SteelMaster.Models.Girder girder;
            SteelMaster.Models.Beam beam;
            SteelMaster.Models.Base Base;
            SteelMaster.Models.Joint joint;
            SteelMaster.Models.Parts parts;
            SteelMaster.Models.Brace brace;
            SteelMaster.Models.SheetInput sheet;
            SteelMaster.Models.SheetInput sheetg;
            SteelMaster.Models.SheetInput sheetp;
            SteelMaster.Models.SheetInput sheetb;

            // A kind that matches no case leaves both strings empty, so the method returns "".
            switch (lngMstKind)
            {
                case Enums.MstKind.Column:
                    GetData_Column(vintID, out column);
                    name = column.Name;
                    nickname = column.NickName;
                    break;
                case Enums.MstKind.Post:
                    GetData_Post(vintID, out post);
                    name = post.Name;
                    nickname = post.NickName;
                    break;
                case Enums.MstKind.SRCColumn:
                    GetData_SRCColumn(vintID, out srColumn);
                    name = srColumn.Name;
                    nickname = srColumn.NickName;
                    break;
                case Enums.MstKind.Girder:
                    GetData_Girder(vintID, out girder);
                    name = girder.Name;
                    nickname = girder.NickName;
                    break;
                case Enums.MstKind.Beam:
                    GetData_Beam(vintID, out beam);
                    name = beam.Name;
                    nickname = beam.NickName;
                    break;
                case Enums.MstKind.Base:
                    GetData_Base(vintID, out Base);
                    name = Base.Name;
                    nickname = Base.NickName;
                    break;
                case Enums.MstKind.Joint:
                    GetData_Joint(vintID, out joint);
                    name = joint.Name;
                    nickname = joint.NickName;
                    break;
                case Enums.MstKind.Parts:
                    GetData_Parts(vintID, out parts);
                    name = parts.Name;
                    nickname = parts.NickName;
                    break;
                case Enums.MstKind.Brace:
                    GetData_Brace(vintID, out brace);
                    name = brace.Name;
                    nickname = brace.NickName;
                    break;
                case Enums.MstKind.SheetInput_Col:
                    GetData_SheetInp_Col(vintID, out sheet);
                    name = sheet.Name;
                    nickname = sheet.NickName;
                    break;
                case Enums.MstKind.SheetInput_Grd:
                    GetData_SheetInp_Grd(vintID, out sheetg);
                    name = sheetg.Name;
                    nickname = sheetg.NickName;
                    break;
                case Enums.MstKind.SheetInput_Post:
                    GetData_SheetInp_Post(vintID, out sheetp);
                    name = sheetp.Name;
                    nickname = sheetp.NickName;
                    break;
                case Enums.MstKind.SheetInput_Beam:
                    GetData_SheetInp_Beam(vintID, out sheetb);
                    name = sheetb.Name;
                    nickname = sheetb.NickName;
                    break;
                default:
                    //*****************
                    //*  対象外
                    //*****************
                    break;
            }

            //*****************
            //*  名称取得
            //*****************
            if (vblnNickName)
            {
                // Name and nickname are joined with no separator. A name "C1" with nickname "A"
                // yields "C1A", and an empty nickname yields the bare name.
                return name + nickname;
            }
            else
            {
                return name;
            }
        }
        #endregion

        #region "NDコア倍厚材マーク置換"
        /// <summary>
        /// NDコア倍厚材のマーク挿入文字列をセットする
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <param name="vdblLength"></param>
        /// <returns></returns>
        public string GetNDCoreMark(SteelFrame.BarModel.BarTypes.Material vobjMaterial, double vdblLength)
        {
            string strMarkReplace = "";

            if (vobjMaterial.FT == 0)
            {
                if (vdblLength != 0) //更新長指定ありの場合
                {
                    // The length is truncated to an int before rounding. For 1230.7, truncation
                    // gives 1230, 1230 % 50 is 30, and adding 20 gives 1250, so the mark is Size +
                    // "-1250". An exact 1250 is left unchanged.
                    int intReplace = (int)(vdblLength);
                    int intMod = intReplace % 50;
                    if (intMod != 0) { intReplace += 50 - intMod; } //50mm単位に切り上げ
                    strMarkReplace = vobjMaterial.Size + "-" + intReplace;
                }
                else if (vdblLength == 0) //指定なしの場合
                {
                    // A length of 0 means no length was specified, and the mark uses the minimum
                    // step of 50.
                    strMarkReplace = vobjMaterial.Size + "-50";
                }

            }
            else
            {
                strMarkReplace = vobjMaterial.Size;
            }

            return strMarkReplace;
        }
        #endregion

        #region "シート入力リビジョン指定"
        /// <summary>
        /// Returns true only for a table row whose MasterId is at least 1 and whose floor passes
        /// the filter. A null filter accepts every floor, while an empty list rejects every row
        /// because Contains is then always false.
        /// </summary>
        bool MatchesFloorFilter(SteelMaster.Models.SheetInput_FloorMstTbl vobjFloorTbl, List<int> vcolFloorID)
        {
            bool blnResult = false;

            if (vobjFloorTbl.MasterId >= 1)
            {
                // A row with MasterId 0 or below has no assigned master, so it is rejected before
                // the floor check.
                blnResult = true;

                //フロア指定がある場合、指定されないフロアは除外する
                if (vcolFloorID != null)
                {
                    if (vcolFloorID.Contains(vobjFloorTbl.ID_Floor) == false) { blnResult = false; }
                }
            }
            return blnResult;
        }
        #endregion

        #region "接続マスタ"
        /// <summary>
        /// 接続情報を検索します
        /// </summary>
        /// <param name="venmKind">マスタ区分</param>
        /// <param name="vintID">設計マスタID</param>
        /// <param name="rcolConnectList">結果</param>
        /// <returns>True=成功, False=失敗</returns>
        public bool GetData_ConnectList(Enums.MstKind venmKind, int vintID, out List<SteelMaster.Models.ConnectList> rcolConnectList)
        {
            // Passing null as the floor list searches all floors.
            return GetData_ConnectList(venmKind, vintID, null, out rcolConnectList);
        }

        /// <summary>
        /// 接続情報を検索します
        /// </summary>
        /// <param name="venmKind">マスタ区分</param>
        /// <param name="vintID">設計マスタID</param>
        /// <param name="vcolFloorID">対象フロアIDのリスト．nullの場合は全フロア</param>
        /// <param name="rcolConnectList">結果</param>
        /// <returns>True=成功, False=失敗</returns>
        public bool GetData_ConnectList(Enums.MstKind venmKind, int vintID, List<int> vcolFloorID, out List<SteelMaster.Models.ConnectList> rcolConnectList)
        {
            List<List<SteelMaster.Models.ConnectList>> list;
            // The single ID is wrapped in a one-element list so that the list-based overload does
            // the actual search.
            List<int> idList = new List<int>() { vintID };

            // rcolConnectList is assigned before the search, so callers get an empty list, never
            // null, when the result comes back empty.
            rcolConnectList = new List<SteelMaster.Models.ConnectList>();
            var blnRet = GetData_ConnectList_List(venmKind, idList, vcolFloorID, out list);
            // An empty outer result forces false, whatever the inner call returned. Otherwise the
            // first inner list is taken and the inner call's own success flag is passed back.
            if (list.Count == 0)
            {
                blnRet = false;
            }
            else
            {
                rcolConnectList = list[0];
            }

            return blnRet;
        }

        /// <summary>
        /// 接続情報を検索します
        /// </summary>
        /// <param name="venmKind">マスタ区分</param>
        /// <param name="vcolID">設計マスタIDのリスト</param>
        /// <param name="rcolConnectList_List">結果</param>
        /// <returns>True=成功, False=失敗</returns>
        public bool GetData_ConnectList_List(Enums.MstKind venmKind, List<int> vcolID, out List<List<SteelMaster.Models.ConnectList>> rcolConnectList_List)
        {
            // Forwards with a null floor list, matching the single-ID overload, so every floor is
            // included.
            return GetData_ConnectList_List(venmKind, vcolID, null, out rcolConnectList_List);
        }
        #endregion
    }
}
