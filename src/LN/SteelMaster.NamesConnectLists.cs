using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LN
{
    public partial class SteelMaster
    {

        /// <summary>
        /// Converts a stored part record into typed part settings. FldByte, FldInt and FldDbl are
        /// general slots whose meaning depends on Kind, so each case reads its own fixed indices.
        /// Kinds with no case get only the common fields.
        /// </summary>
        void CopyPartsInput(ref clsPartsIn g, out SteelMaster.Models.Parts h)
        {
            h = new SteelMaster.Models.Parts();
            h.ID = g.ID;
            h.ParentID = g.ParentID;
            h.MakeFlg = g.MakeFlg;
            h.Name = g.Name;
            h.NickName = g.NickName;
            h.DMemo = g.DMemo;
            h.OrderNo = g.OrderNo;

            h.Kind = g.Kind;
            h.BzMatInfo.Material = new SteelFrame.BarModel.BarTypes.Material(g.BzMatInfo.Material);
            h.MaterialId = g.MaterialId;

            h.PLHeight = g.PLHeight;
            h.PatOut = g.PatOut;

            switch (h.Kind)
            {
                case Enums.Parts.Kind.Fil:
                    {
                        // Enum.Parse on a numeric string accepts any number, even one the enum
                        // does not name, so unchecked fields like this can hold undefined enum
                        // values.
                        h.Info_Fil.Kind = (Enums.Parts.FilKind)(System.Enum.Parse(typeof(Enums.Parts.FilKind), g.FldByte[0].ToString()));
                        h.Info_Fil.Bolt.Kind = g.FldInt[0];
                        
                        // Counts are narrowed to byte, so stored values above 255 wrap.
                        h.Info_Fil.Bolt.H_Count = (byte)g.FldInt[1];
                        h.Info_Fil.Bolt.V_Count = (byte)g.FldInt[2];
                        h.Info_Fil.Bolt.Plover = (Enums.CommonEnums.Plover)(System.Enum.Parse(typeof(Enums.CommonEnums.Plover), g.FldByte[1].ToString()));
                        h.Info_Fil.Bolt.Diameter = g.FldDbl[0];
                        h.Info_Fil.Bolt.H_Dist_BtoB = g.FldDbl[1];
                        h.Info_Fil.Bolt.V_Dist_BtoB = g.FldDbl[2];
                        h.Info_Fil.Bolt.H_EdgeDist_Out= g.FldDbl[3];
                        h.Info_Fil.Bolt.V_EdgeDist_Up = g.FldDbl[4];
                        h.Info_Fil.Bolt.V_EdgeDist_Dn = g.FldDbl[5];
                        
                        break;
                    }
                case Enums.Parts.Kind.DRib:
                    {
                        h.Info_DRib.ScallopKind = (Enums.CommonEnums.Scallop)(Enum.Parse(typeof(Enums.CommonEnums.Scallop), g.FldByte[0].ToString()));
                        // IsDefined receives a byte, so RibShape's underlying type must be byte or
                        // the call throws. Undefined values fall back to Delta instead of passing
                        // through Enum.Parse.
                        if (Enum.IsDefined(typeof(Enums.Parts.RibShape), g.FldByte[1]))
                        {
                            h.Info_DRib.RibShape = (Enums.Parts.RibShape)(Enum.Parse(typeof(Enums.Parts.RibShape), g.FldByte[1].ToString()));
                        }
                        else
                        {
                            h.Info_DRib.RibShape = Enums.Parts.RibShape.Delta;
                        }
                        h.Info_DRib.UpperW = g.FldDbl[0];
                        h.Info_DRib.LowerW = g.FldDbl[1];
                        h.Info_DRib.ScallopRad = g.FldDbl[2];
                        h.Info_DRib.DropAng_X = g.FldDbl[3];
                        h.Info_DRib.DropAng_Y = g.FldDbl[4];
                        h.Info_DRib.Scallop_AngR = g.FldDbl[5];
                        
                        break;
                    }
                case Enums.Parts.Kind.Sti:
                    {
                        h.Info_Sti.ScallopKind = (Enums.CommonEnums.Scallop)(Enum.Parse(typeof(Enums.CommonEnums.Scallop), g.FldByte[0].ToString()));
                        // This kind reads FldDbl[2] and [3] and leaves slots 0 and 1 unused, so
                        // the indices do not line up with the DRib layout.
                        h.Info_Sti.ScallopRad = g.FldDbl[2];
                        h.Info_Sti.Scallop_AngR = g.FldDbl[3];
                        break;
                    }
                case Enums.Parts.Kind.Edge_Hago:
                    {
                        h.Info_Hago.InSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), g.FldByte[0].ToString()));
                        h.Info_Hago.InSide.X = g.FldDbl[0];
                        h.Info_Hago.InSide.Y = g.FldDbl[1];
                        h.Info_Hago.InSide.R = g.FldDbl[2];
                        h.Info_Hago.OutSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), g.FldByte[1].ToString()));
                        h.Info_Hago.OutSide.X = g.FldDbl[3];
                        h.Info_Hago.OutSide.Y = g.FldDbl[4];
                        h.Info_Hago.OutSide.R = g.FldDbl[5];
                        h.Info_Hago.WeldKind = (Enums.CommonEnums.HagoWeldKind)(Enum.Parse(typeof(Enums.CommonEnums.HagoWeldKind), g.FldByte[2].ToString()));
                        h.Info_Hago.WeldLength = g.FldDbl[6];
                        h.Info_Hago.BoltCount = (byte)g.FldInt[0];
                        h.Info_Hago.BoltDiameter = g.FldDbl[7];
                        h.Info_Hago.BltEdge = g.FldDbl[8];
                        h.Info_Hago.BltDist = g.FldDbl[9];
                        break;
                    }
                // Plate and cross edges share one layout and the same Info_PL target.
                case Enums.Parts.Kind.Edge_Plt:
                case Enums.Parts.Kind.Edge_Cross:
                    {
                        h.Info_PL.InSide.Shape = (Enums.CommonEnums.HagoSideShape)(Enum.Parse(typeof(Enums.CommonEnums.HagoSideShape), g.FldByte[0].ToString()));
                        h.Info_PL.InSide.X = g.FldDbl[0];
                        h.Info_PL.InSide.Y = g.FldDbl[1];
                        h.Info_PL.InSide.R = g.FldDbl[2];
                        h.Info_PL.WeldLength = g.FldDbl[3];

                        h.Info_PL.MaterialIdC = g.FldInt[0];
                        // The second material is resolved only once material data exists. Without
                        // it, BzMatInfo_C keeps its default while MaterialIdC is still set.
                        if (materialData != null)
                        {
                            materialData.Get(h.Info_PL.MaterialIdC, out h.Info_PL.BzMatInfo_C.Material);
                        }
                        h.Info_PL.Length_C = g.FldDbl[4];
                        break;
                    }
                case Enums.Parts.Kind.Edge_CT:
                    {
                        h.Info_CT.LengthWEB = g.FldDbl[0];
                        h.Info_CT.LengthFLG = g.FldDbl[1];
                        h.Info_CT.Positon = (Enums.CommonEnums.TPosition)(Enum.Parse(typeof(Enums.CommonEnums.TPosition), g.FldByte[0].ToString()));
                        h.Info_CT.PositionUp_Shift = g.FldDbl[2];
                        // Only stored values 3 and 4 are parsed. Every other byte falls back to
                        // PL_Pat, which then drives the PatOut choice below.
                        if (3 <= g.FldByte[1] && g.FldByte[1] <= 4)
                        {
                            h.Info_CT.Hanch = (Enums.CommonEnums.Hanch)(Enum.Parse(typeof(Enums.CommonEnums.Hanch), g.FldByte[1].ToString()));
                        }
                        else
                        {
                            h.Info_CT.Hanch = Enums.CommonEnums.Hanch.PL_Pat;
                        }
                        // When FldByte[2] is 0 the stored X/Y shift is ignored. X becomes 0 and Y
                        // takes PositionUp_Shift only for the Up position, so PositionUp_Shift
                        // must be set before this.
                        if (g.FldByte[2] == 0)
                        {
                            h.Info_CT.Pos_Shift.X = 0;
                            if (h.Info_CT.Positon == Enums.CommonEnums.TPosition.Up)
                            {
                                h.Info_CT.Pos_Shift.Y = h.Info_CT.PositionUp_Shift;
                            }
                            else
                            {
                                h.Info_CT.Pos_Shift.Y = 0;
                            }
                        }
                        else
                        {
                            h.Info_CT.Pos_Shift.X = g.FldDbl[3];
                            h.Info_CT.Pos_Shift.Y = g.FldDbl[4];
                        }
                        //切割する場合にのみパターンON/OFF
                        if (g.FldByte[2] <= 1)
                        {
                            // For an H shape, a Hanch that is neither PL_Pat nor Mat leaves PatOut
                            // as it was copied.
                            if (h.BzMatInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.H)
                            {
                                if (h.Info_CT.Hanch == Enums.CommonEnums.Hanch.PL_Pat)
                                {
                                    h.PatOut = Enums.Parts.PatOut.ON;
                                }
                                else if (h.Info_CT.Hanch == Enums.CommonEnums.Hanch.Mat)
                                {
                                    h.PatOut = Enums.Parts.PatOut.OFF;
                                }
                            }
                            else
                            {
                                h.PatOut = Enums.Parts.PatOut.OFF;
                            }
                        }
                        break;
                    }
                case Enums.Parts.Kind.SidePlate:
                    {
                        h.Info_Side.TValueV = g.FldDbl[0];
                        h.Info_Side.PlateWidth = g.FldDbl[1];
                        h.Info_Side.PlateLength = g.FldDbl[2];
                        h.Info_Side.TValueH = g.FldDbl[3];
                        h.Info_Side.Radius3 = g.FldDbl[4];
                        break;
                    }
                case Enums.Parts.Kind.FilVent:
                    {
                        h.Info_FilVent.Kind = (Enums.Parts.FilVentPos)(Enum.Parse(typeof(Enums.Parts.FilVentPos), g.FldByte[0].ToString()));
                        break;
                    }
                case Enums.Parts.Kind.Band:
                    {
                        h.Info_Band.FlangeIn = g.FldDbl[0];
                        h.Info_Band.WeldLen = g.FldDbl[1];
                        break;
                    }
                case Enums.Parts.Kind.SupportMat:
                    {
                        h.Info_SupportMat.WeldLength = g.FldDbl[0];
                        break;
                    }
                case Enums.Parts.Kind.Blind_In:
                    {
                        h.Info_Blind_In.WeldLength = g.FldDbl[0];
                        h.Info_Blind_In.EdgeGap = g.FldDbl[1];
                        break;
                    }
                case Enums.Parts.Kind.Blind_Out:
                    {
                        // Same byte-typed IsDefined check. An unknown stored value becomes User.
                        if (Enum.IsDefined(typeof(Enums.Parts.AutoSize), g.FldByte[0]))
                        {
                            h.Info_Blind_Out.AutoSize = (Enums.Parts.AutoSize)(Enum.Parse(typeof(Enums.Parts.AutoSize), g.FldByte[0].ToString()));
                        }
                        else
                        {
                            h.Info_Blind_Out.AutoSize = Enums.Parts.AutoSize.User;
                        }
                        break;
                    }
                case Enums.Parts.Kind.PipeFiller:
                    {
                        // Same byte-typed IsDefined check. An unknown stored value becomes Fix.
                        if (Enum.IsDefined(typeof(Enums.Parts.LengthType), g.FldByte[0]))
                        {
                            h.Info_PipeFiller.LengthType = (Enums.Parts.LengthType)(Enum.Parse(typeof(Enums.Parts.LengthType), g.FldByte[0].ToString()));
                        }
                        else
                        {
                            h.Info_PipeFiller.LengthType = Enums.Parts.LengthType.Fix;
                        }
                        h.Info_PipeFiller.WeldLength = g.FldDbl[0];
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
            // The nickname is included by default.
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
                // For an unhandled kind, name and nickname stay empty, so the result is an empty
                // string.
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
                // Name and nickname are joined with no separator. An empty nickname returns the
                // name alone.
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

            // The length suffix is added only when FT is 0. Any other FT value gives the bare Size
            // as the mark.
            if (vobjMaterial.FT == 0)
            {
                if (vdblLength != 0) //更新長指定ありの場合
                {
                    int intReplace = (int)(vdblLength);
                    int intMod = intReplace % 50;
                    // Rounds the truncated length up to the next multiple of 50, and leaves exact
                    // multiples as they are. For example, 1234.7 truncates to 1234, the remainder
                    // 34 adds 16, and the mark becomes Size + "-1250". A length of 1250 stays
                    // 1250.
                    if (intMod != 0) { intReplace += 50 - intMod; } //50mm単位に切り上げ
                    strMarkReplace = vobjMaterial.Size + "-" + intReplace;
                }
                else if (vdblLength == 0) //指定なしの場合
                {
                    // With no length given, the mark uses 50, the smallest step of the rounding.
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
        /// A row qualifies only with MasterId of 1 or more. A null floor list keeps every floor,
        /// while an empty list excludes every row.
        /// </summary>
        bool MatchesFloorFilter(SteelMaster.Models.SheetInput_FloorMstTbl g, List<int> h)
        {
            bool blnResult = false;

            if (g.MasterId >= 1)
            {
                blnResult = true;

                //フロア指定がある場合、指定されないフロアは除外する
                if (h != null)
                {
                    if (h.Contains(g.ID_Floor) == false) { blnResult = false; }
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
            // A null floor list means all floors.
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
            // The single ID is wrapped in a list so the list lookup can be reused. Its result is
            // the first entry.
            List<int> idList = new List<int>() { vintID };

            // The out list is assigned up front, so callers get an empty list rather than null
            // when nothing is found.
            rcolConnectList = new List<SteelMaster.Models.ConnectList>();
            var blnRet = GetData_ConnectList_List(venmKind, idList, vcolFloorID, out list);
            // No result set for the ID counts as failure even if the list lookup reported success.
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
            // A null floor list means all floors.
            return GetData_ConnectList_List(venmKind, vcolID, null, out rcolConnectList_List);
        }
        #endregion
    }
}
