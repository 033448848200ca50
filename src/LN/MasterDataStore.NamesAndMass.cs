/*
 * Turns master-data enum values and record IDs into display labels, fills combo-box lists, builds
 * size strings for temporary pieces, computes part masses and looks up RC link IDs. The isOpen
 * flag gates GetName, GetData_All_Com and Close, so the store must be open before they return
 * anything. GetDataList wraps the per-kind record lists into one common record type, and
 * GetData_All_Com then filters those records by make flag. Mass results come from outline area or
 * material length, through GetClalc and the material helpers. The link-ID getters read three
 * dictionaries by master ID and scan a fourth.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    //***************************************
    // クラス :  capマスターデータ管理
    //***************************************
    public partial class MasterDataStore
    {
        #region  取得

        /// <summary>
        /// Maps each Kanzashi type to its resource label. A value outside the three cases leaves
        /// msg empty, so "" is returned; the other enum-to-label methods below use this same
        /// fallback.
        /// </summary>
        public string Get_Kanzashi_Type(Enums.Kanzashi.Type venmType)
        {
            string msg = "";
            switch (venmType)
            {
                case Enums.Kanzashi.Type.Single:
                    msg = zR4Language.Res.単品_ID2758;
                    break;
                case Enums.Kanzashi.Type.Combo1:
                    msg = zR4Language.Res.組み合わせ1_ID2759;
                    break;
                case Enums.Kanzashi.Type.Combo2:
                    msg = zR4Language.Res.組み合わせ2_ID2760;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Covers only the Center and Edge cases; any other basis value returns "".
        /// </summary>
        public string Get_Kanzashi_Basis(Enums.Kanzashi.Basis venmBasis)
        {
            string msg = "";
            switch (venmBasis)
            {
                case Enums.Kanzashi.Basis.Center:
                    msg = zR4Language.Res.中心_ID1087;
                    break;
                case Enums.Kanzashi.Basis.Edge:
                    msg = zR4Language.Res.端_ID2762;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Intact and Invert each get a resource label; other values return "".
        /// </summary>
        public string Get_Kanzashi_Face(Enums.Kanzashi.Face venmFace)
        {
            string msg = "";
            switch (venmFace)
            {
                case Enums.Kanzashi.Face.Intact:
                    msg = zR4Language.Res.そのまま_ID1759;
                    break;
                case Enums.Kanzashi.Face.Invert:
                    msg = zR4Language.Res.反転_ID1036;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// One case for each of the eight piece kinds handled here; any other kind value returns
        /// "".
        /// </summary>
        public string Get_TempPieceKindName(Enums.TempPiece.Kind venmKind)
        {
            string msg = "";
            switch (venmKind)
            {
                case Enums.TempPiece.Kind.NetHook:
                    msg = zR4Language.Res.ネットフック_ID367;
                    break;
                case Enums.TempPiece.Kind.HangPiece:
                    msg = zR4Language.Res.吊ピース_ID2640;
                    break;
                case Enums.TempPiece.Kind.HangHole:
                    msg = zR4Language.Res.吊穴_ID365;
                    break;
                case Enums.TempPiece.Kind.BuiltPiece:
                    msg = zR4Language.Res.建入直しピース_ID2641;
                    break;
                case Enums.TempPiece.Kind.LifelinePiece:
                    msg = zR4Language.Res.親綱ピース_ID2642;
                    break;
                case Enums.TempPiece.Kind.FallStop:
                    msg = zR4Language.Res.梁下がり止めピース_ID366;
                    break;
                case Enums.TempPiece.Kind.HoleSet:
                    msg = zR4Language.Res.穴セット_ID2643;
                    break;
                case Enums.TempPiece.Kind.HighStage:
                    msg = zR4Language.Res.ハイステージ_ID354;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// UShape returns an inline literal instead of a resource entry, so that label does not
        /// come from the resource table.
        /// </summary>
        public string Get_NetHookKind(Enums.TempPiece.NetHookKind venmKind)
        {
            string msg = "";
            switch (venmKind)
            {
                case Enums.TempPiece.NetHookKind.Vertical2:
                    msg = zR4Language.Res.V型_ID2644;
                    break;
                case Enums.TempPiece.NetHookKind.Bolt:
                    msg = zR4Language.Res.ボルト_ID33;
                    break;
                case Enums.TempPiece.NetHookKind.UShape:
                    msg = "U型";
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Gives a label only for the Top and Bottom bolt directions; other values return "".
        /// </summary>
        public string Get_NetHookBoltDirection(Enums.TempPiece.NetHookBoltDirection venmDirect)
        {
            string msg = "";
            switch (venmDirect)
            {
                case Enums.TempPiece.NetHookBoltDirection.Top:
                    msg = zR4Language.Res.上向き_ID2649;
                    break;
                case Enums.TempPiece.NetHookBoltDirection.Bottom:
                    msg = zR4Language.Res.下向き_ID2650;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Ready and PL1 get labels; any other HangBuiltKind returns "".
        /// </summary>
        public string Get_HangBuiltKind(Enums.TempPiece.HangBuiltKind venmKind)
        {
            string msg = "";
            switch (venmKind)
            {
                case Enums.TempPiece.HangBuiltKind.Ready:
                    msg = zR4Language.Res.既製品_ID2209;
                    break;
                case Enums.TempPiece.HangBuiltKind.PL1:
                    msg = zR4Language.Res.PL1穴_ID2651;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// None2 and Arched map to the two resource labels; other values return "".
        /// </summary>
        public string Get_HangBuiltSlit(Enums.TempPiece.HangBuiltSlit venmSlit)
        {
            string msg = "";
            switch (venmSlit)
            {
                case Enums.TempPiece.HangBuiltSlit.None2:
                    msg = zR4Language.Res.なし_ID509;
                    break;
                case Enums.TempPiece.HangBuiltSlit.Arched:
                    msg = zR4Language.Res.あり_ID508; 
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Only Hook and U are covered; other values return "".
        /// </summary>
        public string Get_LifelineKind(Enums.TempPiece.LifelineKind venmKind)
        {
            string msg = "";
            switch (venmKind)
            {
                case Enums.TempPiece.LifelineKind.Hook:
                    msg = zR4Language.Res.フック型_ID2665;
                    break;
                case Enums.TempPiece.LifelineKind.U:
                    msg = zR4Language.Res.U型_ID2666;
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Column returns its resource label unchanged. Both beam cases share one label and differ
        /// only in the bracketed suffix appended to it, which keeps the flange and web entries
        /// apart in lists.
        /// </summary>
        public string Get_Stud_Kind(Enums.Stud.Kind venmKind)
        {
            string msg = string.Empty;
            switch (venmKind)
            {
                case Enums.Stud.Kind.Column:
                    msg = zR4Language.Res.柱_ID197;
                    break;
                case Enums.Stud.Kind.Beam:
                    msg = zR4Language.Res.梁_ID198 + " [フランジ]";
                    break;
                case Enums.Stud.Kind.Beam_Web:
                    msg = zR4Language.Res.梁_ID198 + " [ウェブ]";
                    break;
            }
            return msg;
        }


        /// <summary>
        /// 名称を取得
        /// </summary>
        /// <param name="venmMstKind"></param>
        /// <param name="vintID"></param>
        /// <returns></returns>
        public string GetName(Enums.MstKind venmMstKind, int vintID)
        {
            // Forwards with the nickname included, so this overload returns name plus nickname.
            return GetName(venmMstKind, vintID, true);
        }

        /// <summary>
        /// 名称を取得
        /// </summary>
        /// <param name="venmMstKind"></param>
        /// <param name="vintID"></param>
        /// <returns></returns>
        public string GetName(Enums.MstKind venmMstKind, int vintID, bool vblnNickName)
        {
            // A store that is not open returns "" before any record lookup is attempted.
            if (isOpen == false) return "";

            //取得
            string rstrName = "";
            // Both strings stay empty for any MstKind without a case below, such as RCBeam_Pore or
            // RCColumn_Sep, so those kinds yield "".
            string rstrNickName = "";

            switch (venmMstKind)
            {
                // Each case fetches the record by ID through its own GetData_* method and copies
                // its Name and NickName. What comes back for an ID with no record depends on those
                // methods.
                case Enums.MstKind.Sleeve:
                    Records.Sleeve objSleeve;
                    GetData_Sleeve(vintID, out objSleeve);
                    rstrName = objSleeve.Name;
                    rstrNickName = objSleeve.NickName;
                    break;

                case Enums.MstKind.RaiseBz:
                    Records.RaiseBz objRaiseBz;
                    GetData_RaiseBz(vintID, out objRaiseBz);
                    rstrName = objRaiseBz.Name;
                    rstrNickName = objRaiseBz.NickName;
                    break;
                case Enums.MstKind.DeckSubPL:
                    Records.DeckSubPL objDeckSubPL;
                    GetData_DeckSubPL(vintID, out objDeckSubPL);
                    rstrName = objDeckSubPL.Name;
                    rstrNickName = objDeckSubPL.NickName;
                    break;
                case Enums.MstKind.TempPiece:
                    Records.TempPieceParts objTempPieceParts;
                    GetData_TempPiece(vintID, out objTempPieceParts);
                    rstrName = objTempPieceParts.Name;
                    rstrNickName = objTempPieceParts.NickName;
                    break;
                case Enums.MstKind.SecStud:
                    Records.Stud objStud;
                    GetData_Stud(vintID, out objStud);
                    rstrName = objStud.Name;
                    rstrNickName = objStud.NickName;
                    break;

                case Enums.MstKind.PartsEx:
                    Records.PartsEx objPartsEx;
                    GetData_PartsEx(vintID, out objPartsEx);
                    rstrName = objPartsEx.Name;
                    rstrNickName = objPartsEx.NickName;
                    break;
                case Enums.MstKind.PartsEx_Parts:
                    Records.PartsEx_Parts objPartsEx_Parts;
                    GetData_PartsEx_Parts(vintID, out objPartsEx_Parts);
                    rstrName = objPartsEx_Parts.Name;
                    rstrNickName = objPartsEx_Parts.NickName;
                    break;
                case Enums.MstKind.PartsEx_Material:
                    Records.PartsEx_Material2 objPartsEx_Material;
                    GetData_PartsEx_Material2(vintID, out objPartsEx_Material);
                    rstrName = objPartsEx_Material.Name;
                    rstrNickName = objPartsEx_Material.NickName;
                    break;
                case Enums.MstKind.Kanzashi:
                    Records.Kanzashi objKanzashi2;
                    GetData_Kanzashi(vintID, out objKanzashi2);
                    rstrName = objKanzashi2.Name;
                    rstrNickName = objKanzashi2.NickName;
                    break;
                case Enums.MstKind.RCBeam:
                    Records.RCBeam objRCBeam;
                    GetData_RCBeam(vintID, out objRCBeam);
                    rstrName = objRCBeam.Name;
                    rstrNickName = objRCBeam.NickName;
                    break;
                case Enums.MstKind.RCColumn:
                    Records.RCColumn objRCColumn;
                    GetData_RCColumn(vintID, out objRCColumn);
                    rstrName = objRCColumn.Name;
                    rstrNickName = objRCColumn.NickName;
                    break;
                case Enums.MstKind.RCGirder:
                    Records.RCGirder objRCGirder;
                    GetData_RCGirder(vintID, out objRCGirder);
                    rstrName = objRCGirder.Name;
                    rstrNickName = objRCGirder.NickName;
                    break;
            }

            //返す
            if (vblnNickName == true)
            {
                // Name and nickname are joined with no separator. Example: "H-200" and "(A)" give
                // "H-200(A)".
                return rstrName + rstrNickName;
            }
            else
            {
                return rstrName;
            }
        }

        /// <summary>
        /// Wraps every record of the chosen kind in a Records.DataBase, so callers can handle all
        /// kinds the same way. This covers more kinds than GetName, including the pore, separator
        /// and LR lists. A kind with no case gives an empty list, and true is returned in every
        /// case.
        /// </summary>
        private bool GetDataList(Enums.MstKind venmKind, out List<Records.DataBase> rcolData)
        {
            rcolData = new List<Records.DataBase>();

            Records.DataBase objData;

            switch (venmKind)
            {
                case Enums.MstKind.Sleeve:
                    for (int i = 0; i < sleeves.Count; i++)
                    {
                        objData = new Records.DataBase(sleeves[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RaiseBz:
                    for (int i = 0; i < raiseBzs.Count; i++)
                    {
                        objData = new Records.DataBase(raiseBzs[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.DeckSubPL:
                    for (int i = 0; i < deckSubPLs.Count; i++)
                    {
                        objData = new Records.DataBase(deckSubPLs[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.TempPiece:
                    for (int i = 0; i < tempPieces.Count; i++)
                    {
                        objData = new Records.DataBase(tempPieces[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.SecStud:
                    for (int i = 0; i < studs.Count; i++)
                    {
                        objData = new Records.DataBase(studs[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.PartsEx:
                    for (int i = 0; i < partsExList.Count; i++)
                    {
                        objData = new Records.DataBase(partsExList[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.PartsEx_Parts:
                    for (int i = 0; i < partsExParts.Count; i++)
                    {
                        objData = new Records.DataBase(partsExParts[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.PartsEx_Material:
                    for (int i = 0; i < partsExMaterials.Count; i++)
                    {
                        objData = new Records.DataBase(partsExMaterials[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.Kanzashi:
                    for (int i = 0; i < kanzashiList.Count; i++)
                    {
                        objData = new Records.DataBase(kanzashiList[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCBeam:
                    for (int i = 0; i < rcBeams.Count; i++)
                    {
                        objData = new Records.DataBase(rcBeams[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCBeam_Pore:
                    for (int i = 0; i < rcBeamPores.Count; i++)
                    {
                        objData = new Records.DataBase(rcBeamPores[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCColumn:
                    for (int i = 0; i < rcColumns.Count; i++)
                    {
                        objData = new Records.DataBase(rcColumns[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCColumn_Sep:
                    for (int i = 0; i < rcColumnSeps.Count; i++)
                    {
                        objData = new Records.DataBase(rcColumnSeps[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCColumn_LR:
                    for (int i = 0; i < rcColumnLRs.Count; i++)
                    {
                        objData = new Records.DataBase(rcColumnLRs[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCGirder:
                    for (int i = 0; i < rcGirders.Count; i++)
                    {
                        objData = new Records.DataBase(rcGirders[i]);
                        rcolData.Add(objData);
                    }
                    break;
                case Enums.MstKind.RCGirder_Pore:
                    for (int i = 0; i < rcGirderPores.Count; i++)
                    {
                        objData = new Records.DataBase(rcGirderPores[i]);
                        rcolData.Add(objData);
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 配列インデックスを減らす
        /// </summary>
        /// <param name="intCount"></param>
        /// <param name="intI"></param>
        /// <returns></returns>
        private int GetPreviousIndex(int intCount, int intI)
        {
            // Steps back with wrap-around, so index 0 goes to the last slot. Example: count 5,
            // index 0 gives 4; with count 0 the result is -1.
            if (intI == 0) return intCount - 1;
            return intI - 1;
        }

        /// <summary>
        /// 配列インデックスを増やす
        /// </summary>
        /// <param name="intCount"></param>
        /// <param name="intI"></param>
        /// <returns></returns>
        private int GetNextIndex(int intCount, int intI)
        {
            // Steps forward with wrap-around, so the last index goes to 0. Example: count 5, index
            // 4 gives 0, and index 2 gives 3.
            if (intI == intCount - 1) return 0;
            return intI + 1;
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        public void Close()
        {
            // Closing a store that is not open does nothing; otherwise the work is handed to
            // ResetAll.
            if (isOpen == false) return;

            ResetAll();
        }
        #endregion

        /// <summary>
        /// 全件取得 ComBoBox用
        /// </summary>
        /// <param name="venmKind"></param>
        /// <param name="rcolList"></param>
        public void GetData_All_Com(Enums.MstKind venmKind, out List<Records.ComList> rcolList)
        {
            // The list is created before the open check, so callers get a non-null list even when
            // the store is closed.
            rcolList = new List<Records.ComList>();

            if (isOpen == false) return;

            //リスト取得
            List<Records.DataBase> data;
            if (GetDataList(venmKind, out data) == false) return;

            for (int i = 0; i < data.Count; i++)
            {
                Records.ComList objList = new Records.ComList();
                // FillComList turns each common record into a combo-box entry that carries the
                // record's make flag.
                FillComList(venmKind, data[i], out objList);

                // Only entries whose make flag passes IsMakeFlagOn are added. Filtered-out records
                // leave no gap, so list positions do not match record positions in the store.
                if (IsMakeFlagOn(objList.MakeFlg))
                {
                    rcolList.Add(objList);
                }
            }
        }

        /// <summary>
        /// Snaps a bolt diameter to one of five nominal sizes and returns a fixed head diameter and
        /// head thickness for that size.
        /// </summary>
        public void FabricateBoltHeadSize(double vdblDia, out double rdblHeadDia,out double rdblHeadThick)
        {
            rdblHeadDia = 0;
            rdblHeadThick = 0;

            // The cast truncates, so 13.9 becomes 13 and falls in the smallest band.
            int intDia = (int)vdblDia;

            // The bands are: below 14 gives 12, 14–17 gives 16, 18–20 gives 20, 21–22 gives 22,
            // and 23 or more gives 24. Example: 19.7 truncates to 19, snaps to 20, and yields a
            // head of 32 by 13. Zero and negative inputs also land in the 12 band.
            if (intDia < 14)
            {
                intDia = 12;
            }
            else if (14 <= intDia && intDia < 18)
            {
                intDia = 16;
            }
            else if (18 <= intDia && intDia < 21)
            {
                intDia = 20;
            }
            else if (21 <= intDia && intDia < 23)
            {
                intDia = 22;
            }
            else if (23 <= intDia)
            {
                intDia = 24;
            }

            // Every band value above has a case here, so both outputs are always set. The initial
            // zeros would only show through if the banding produced some other value.
            switch (intDia)
            {
                case 12:
                    rdblHeadDia = 22;
                    rdblHeadThick = 8;
                    break;
                case 16:
                    rdblHeadDia = 27;
                    rdblHeadThick = 10;
                    break;
                case 20:
                    rdblHeadDia = 32;
                    rdblHeadThick = 13;
                    break;
                case 22:
                    rdblHeadDia = 36;
                    rdblHeadThick = 14;
                    break;
                case 24:
                    rdblHeadDia = 41;
                    rdblHeadThick = 15;
                    break;
            }
        }

        /// <summary>
        /// Lists the name suffixes of the .mst files in a folder whose names start with the search
        /// prefix. The folder is created first when it does not exist, so a missing folder gives an
        /// empty list instead of an exception.
        /// </summary>
        public static List<string> pmtdGetAllUserFileName(string vstrFolderPath,string vstrSearchFile)
        {
            List<string> rtnData = new List<string>();

            // The adjusted folder string is used both for the search and for stripping paths
            // below. The strip only works when this string matches the directory part that
            // GetFiles puts on each returned path.
            vstrFolderPath = zDLFile.AddFolderYen(vstrFolderPath);
            if (System.IO.Directory.Exists(vstrFolderPath) == false)
            {
                System.IO.Directory.CreateDirectory(vstrFolderPath);
            }

            // The pattern is prefix, then anything, then ".mst", so a file that is exactly the
            // prefix plus ".mst" is also returned, giving an empty suffix.
            foreach (string file in System.IO.Directory.GetFiles(vstrFolderPath, vstrSearchFile + "*" + ".mst"))
            {

                if (file.Contains(vstrSearchFile))
                {
                    string strValue = "";
                    // Example: folder "data\", prefix "Bolt" and file "data\BoltA.mst" give "A".
                    // Replace removes every occurrence of the text, not only the leading one, and
                    // the next line likewise strips ".mst" anywhere in the remainder.
                    strValue = file.Replace(vstrFolderPath + vstrSearchFile, "");
                    strValue = strValue.Replace(".mst", "");
                    rtnData.Add(strValue);
                }
            }
            return rtnData;
        }

        #region 静的メンバー

        /// <summary>
        /// サイズ文字列取得
        /// </summary>
        /// <param name="vobjTempPieceParts"></param>
        /// <param name="vstrKindName"></param>
        /// <returns></returns>
        public static string GetSizeText(Records.TempPieceParts vobjTempPieceParts, string vstrKindName)
        {
            // Builds a size string from an optional kind-name prefix and hyphen, followed by text
            // that depends on the piece kind. A kind with no case returns only the prefix.
            string msg = "";
            if (vstrKindName.Length > 0)
            {
                // Example: kind name "X" and size "PL9" give "X-PL9". An empty kind name adds no
                // hyphen. The argument must not be null, because Length is read from it.
                msg += vstrKindName + '-';
            }

            switch (vobjTempPieceParts.Kind)
            {
                case Enums.TempPiece.Kind.NetHook:
                    // Bolt-type net hooks format diameter and length through the shared bolt
                    // formatter. The other two hook kinds use the base material's size text, and
                    // any other hook kind adds nothing.
                    switch (vobjTempPieceParts.NetHook.Kind)
                    {
                        case Enums.TempPiece.NetHookKind.Vertical2:
                            msg += vobjTempPieceParts.BaseMaterial.Size;
                            break;
                        case Enums.TempPiece.NetHookKind.Bolt:
                            msg += BarModel.GetSizeMakeString_Bolt("", vobjTempPieceParts.NetHook.Bolt.Diameter, vobjTempPieceParts.NetHook.Bolt.Len);
                            break;
                        case Enums.TempPiece.NetHookKind.UShape:
                            msg += vobjTempPieceParts.BaseMaterial.Size;
                            break;
                    }
                    break;
                case Enums.TempPiece.Kind.HangPiece:
                    // PL1 hang pieces take height and width from the PL1 plate; any other kind
                    // uses the ready-made dimensions. Output is WH x height x width, for example
                    // "9x100x50".
                    if (vobjTempPieceParts.HangPiece.Kind == Enums.TempPiece.HangBuiltKind.PL1)
                    {
                        msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                            vobjTempPieceParts.HangPiece.PL1.PLHeight + "x" +
                            vobjTempPieceParts.HangPiece.PL1.PLWidth;

                    }
                    else
                    {
                        msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                           vobjTempPieceParts.HangPiece.Ready.Height + "x" +
                           vobjTempPieceParts.HangPiece.Ready.Width;
                    }
                    break;
                case Enums.TempPiece.Kind.BuiltPiece:

                    // Same rule as for hang pieces: PL1 dimensions for PL1 built pieces,
                    // ready-made dimensions otherwise.
                    if (vobjTempPieceParts.BuiltPiece.Kind == Enums.TempPiece.HangBuiltKind.PL1)
                    {
                        msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                            vobjTempPieceParts.BuiltPiece.PL1.PLHeight + "x" +
                            vobjTempPieceParts.BuiltPiece.PL1.PLWidth;
                    }
                    else
                    {
                        msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                            vobjTempPieceParts.BuiltPiece.Ready.Height + "x" +
                            vobjTempPieceParts.BuiltPiece.Ready.Width;
                    }
                    break;
                case Enums.TempPiece.Kind.LifelinePiece:
                    msg += vobjTempPieceParts.BaseMaterial.Size;
                    break;
                case Enums.TempPiece.Kind.FallStop:
                    // Fall-stop pieces always use base WH with their own height and width, with no
                    // variant check.
                    msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                        vobjTempPieceParts.FallStop.Height + "x" +
                        vobjTempPieceParts.FallStop.Width;
                    break;
                case Enums.TempPiece.Kind.HoleSet:
                    {
                        // Vertical and horizontal hole counts in brackets. Example: 2 and 3 give
                        // "[2x3]".
                        string strUseHole = "[" + vobjTempPieceParts.HoleSet.V_Count + "x" + vobjTempPieceParts.HoleSet.H_Count + "]";
                        if (vobjTempPieceParts.HoleSet.Kind == Enums.TempPiece.HoleSetKind.Hole)
                        {
                            // This branch assigns rather than appends, so any kind-name prefix
                            // added above is dropped. The default text is a resource label, the
                            // diameter and the count. A non-empty shape description from
                            // GetHoleDescription replaces that default.
                            msg = zR4Language.Res._ID10669 + vobjTempPieceParts.HoleSet.Diameter + strUseHole;

                            string strHoleText = GetHoleDescription(vobjTempPieceParts);
                            if (0 < strHoleText.Length)
                            {
                                msg = strHoleText + " " + strUseHole;
                            }
                        }
                        else if (vobjTempPieceParts.HoleSet.Kind == Enums.TempPiece.HoleSetKind.Bolt)
                        {
                            // Bolt hole sets format HoleSet.Diameter and BoltLength, then append
                            // the bracketed count after a space.
                            msg += BarModel.GetSizeMakeString_Bolt("", vobjTempPieceParts.HoleSet.Diameter, vobjTempPieceParts.HoleSet.BoltLength) + " " + strUseHole;
                        }
                        else if (vobjTempPieceParts.HoleSet.Kind == Enums.TempPiece.HoleSetKind.AnchorBolt)
                        {
                            // Anchor-bolt sets take diameter and length from the AnchorBolt record
                            // instead of HoleSet.Diameter. Any other HoleSetKind adds nothing
                            // after the prefix.
                            msg += BarModel.GetSizeMakeString_Bolt("", vobjTempPieceParts.HoleSet.AnchorBolt.BoltDia, vobjTempPieceParts.HoleSet.AnchorBolt.BoltLength) + " " + strUseHole;
                        }
                    }
                    break;
                case Enums.TempPiece.Kind.HighStage:
                    {
                        // Plate-shaped high stages give WH x PLHeight x Width; other shapes use
                        // the material's size text.
                        if (vobjTempPieceParts.BaseMaterial.Shape == BarModel.BarEnums.Shape.PL)
                        {
                            msg += vobjTempPieceParts.BaseMaterial.WH + "x" +
                                vobjTempPieceParts.HighStage.PLHeight + "x" +
                                vobjTempPieceParts.HighStage.Width;
                        }
                        else
                        {
                            msg += vobjTempPieceParts.BaseMaterial.Size;
                        }
                    }
                    break;
            }

            return msg;
        }

        /// <summary>
        /// Returns "" for hole shapes without a case, and GetSizeText then keeps its default hole
        /// text.
        /// </summary>
        private static string GetHoleDescription(Records.TempPieceParts vobjParts)
        {
            string HoleText = string.Empty;

            switch (vobjParts.HoleSet.HoleShape)
            {
                case Enums.TempPiece.HoleShape.Circ:
                    HoleText = "丸穴-φ" + vobjParts.HoleSet.Diameter;
                    break;
                case Enums.TempPiece.HoleShape.Long:
                    // Long and ellipse holes both give diameter x width. Example: 22 and 40 give
                    // "...22x40" after the shape word.
                    HoleText = "長穴-φ" + vobjParts.HoleSet.Diameter + "x" + vobjParts.HoleSet.HoleWidth;
                    break;
                case Enums.TempPiece.HoleShape.Ellipse:
                    HoleText = "楕円-" + vobjParts.HoleSet.Diameter + "x" + vobjParts.HoleSet.HoleWidth;
                    break;
                case Enums.TempPiece.HoleShape.Rect:
                    {
                        string strR = string.Empty;
                        // The corner radius is appended only when it is positive. Example: 20, 40
                        // and R5 give "四角-20x40xR5"; with R0 the text ends at "20x40".
                        if (0 < vobjParts.HoleSet.HoleRectR)
                        {
                            strR = "xR" + vobjParts.HoleSet.HoleRectR;
                        }
                        HoleText = "四角-" + vobjParts.HoleSet.Diameter + "x" + vobjParts.HoleSet.HoleWidth + strR;
                    }
                    break;
            }
            return HoleText;
        }

        /// <summary>
        /// サイズ文字文字取得（兼用部材）
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <returns></returns>
        public string GetSizeText_Kanzashi(BarModel.BarTypes.Material vobjMaterial)
        {
            string msg = "";

            // A plate gives WH x FH, so WH 9 and FH 100 give "9x100". Any other shape uses the
            // material's size text.
            if (vobjMaterial.Shape == BarModel.BarEnums.Shape.PL)
            {
                msg = vobjMaterial.WH.ToString() + "x" + vobjMaterial.FH;
            }
            else
            {
                msg = vobjMaterial.Size;
            }
            return msg;
        }

        /// <summary>
        /// 材質種類名(セキュスタッド)取得
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_MatKindNameStud(Enums.Stud.MatKind venmKind)
        {
            // H returns a literal string while the other two kinds use resource labels. Any other
            // value returns "".
            string rstrName = "";
            switch (venmKind)
            {
                case Enums.Stud.MatKind.H:
                    rstrName = "H";
                    break;
                case Enums.Stud.MatKind.Col:
                    rstrName = zR4Language.Res.コラム_B_Box_ID2683;
                    break;
                case Enums.Stud.MatKind.Pipe:
                    rstrName = zR4Language.Res.パイプ_ID2474;
                    break;
            }
            return rstrName;
        }

        /// <summary>
        /// 重量算出関数
        /// </summary>
        /// <param name="vcolFigure2D"></param>
        /// <param name="dblUnitMass"></param>
        /// <returns></returns>
        public static double GetClalc(List<zLNSFDLiner.Types.Figure2D> vcolFigure2D, double dblUnitMass)
        {
            // The outline area from Figure2D.CalcArea is divided by 1,000,000 and multiplied by
            // the unit mass. Example: a 200 by 300 outline has area 60,000, which gives 0.06 ×
            // 78.5 = 4.71.
            double dblArea = zLNSFDLiner.Types.Figure2D.CalcArea(vcolFigure2D);

            return (dblArea / 1000000d) * dblUnitMass;
        }

        //穴開き重量計算
        /// <summary>
        /// 重量算出関数
        /// </summary>
        /// <param name="vcolFigure2D"></param>
        /// <param name="vcolHole"></param>
        /// <param name="dblUnitMass"></param>
        /// <returns></returns>
        public static double GetClalc(List<zLNSFDLiner.Types.Figure2D> vcolFigure2D, List<zDL_3DPoint> vcolHole, double dblUnitMass)
        {
            double dblArea = zLNSFDLiner.Types.Figure2D.CalcArea(vcolFigure2D);

            // Each hole's Z value is used as its radius, and πr² is removed from the area.
            // Example: Z 11 removes about 380.1. X and Y play no part in the mass.
            for (int i = 0; i < vcolHole.Count; i++)
            {
                dblArea = dblArea - (vcolHole[i].Z * vcolHole[i].Z * Math.PI);
            }

            return (dblArea / 1000000d) * dblUnitMass;
        }

        /// <summary>
        /// 伸び計算 取付部材
        /// </summary>
        /// <param name="vintPartsExID"></param>
        public double GetCalc_PartsEx(int vintPartsExID)
        {
            // Fetches the PartsEx by ID, then each PartsEx_Parts it refers to. Every non-Dummy
            // entry is treated as a plate and summed, and the total is rounded to one decimal with
            // CommonUtil.Round.
            Records.PartsEx objPartsEx;
            GetData(vintPartsExID, out objPartsEx);

            double dblResult = 0;
            for (int i = 0; i < objPartsEx.Data.Count; i++)
            {
                Records.PartsEx_Parts objParts;
                GetData(objPartsEx.Data[i].PartsID, out objParts);

                if (objPartsEx.Data[i].Kind != Enums.PartsEx.Kind.Dummy)
                {
                    dblResult += GetClalc(objParts.Figure, objParts.Hole, objParts.BzMat.UnitMass);
                }
            }
            return CommonUtil.Round(dblResult, 1);
        }

        /// <summary>
        /// 伸び計算 取付部材
        /// </summary>
        /// <param name="vcolData"></param>
        public double GetCalc_PartsEx(List<Records.PartsEx_Data> vcolData)
        {
            // Same sum as the ID overload, but over a supplied entry list, so no PartsEx record is
            // fetched.
            double dblResult = 0;
            for (int i = 0; i < vcolData.Count; i++)
            {
                Records.PartsEx_Parts objParts;
                GetData(vcolData[i].PartsID, out objParts);

                if (vcolData[i].Kind != Enums.PartsEx.Kind.Dummy)
                {
                    dblResult += GetClalc(objParts.Figure, objParts.Hole, objParts.BzMat.UnitMass);
                }
            }
            return CommonUtil.Round(dblResult, 1);
        }

        /// <summary>
        /// Unlike the two overloads above, this one dispatches on PartsType. Plates are weighed
        /// from their outline area, and materials through GetCalc_PartsEx_Material2. Any other type
        /// adds nothing, and Dummy entries are skipped. Rounding is applied once to the total, not
        /// per item.
        /// </summary>
        public double GetCalc_PartsEx(Records.PartsEx vobjPartsEx)
        {
            double rdblCalcMass = 0;

            foreach (Records.PartsEx_Data item in vobjPartsEx.Data)
            {

                if (item.Kind != Enums.PartsEx.Kind.Dummy)
                {
                    switch (item.PartsType)
                    {
                        case Enums.PartsEx.PartsType.Plate:
                            Records.PartsEx_Parts objParts;
                            GetData(item.PartsID, out objParts);
                            rdblCalcMass += GetClalc(objParts.Figure, objParts.Hole, objParts.BzMat.UnitMass);
                            break;
                        case Enums.PartsEx.PartsType.Material:
                            Records.PartsEx_Material2 objParts2;
                            GetData(item.PartsID, out objParts2);
                            rdblCalcMass += GetCalc_PartsEx_Material2(objParts2);
                            break;
                    }
                }
            }
            return CommonUtil.Round(rdblCalcMass, 1);
        }

        /// <summary>
        /// 伸び計算 取付部材（資材）
        /// </summary>
        /// <param name="vobjPartsEx_Material"></param>
        /// <returns></returns>
        public double GetCalc_PartsEx_Material(Records.PartsEx_Material vobjPartsEx_Material)
        {
            //段鋼板ではなく材料から総重量を求める場合（クランプ切板で使用している）
            Double blwUnitMass = vobjPartsEx_Material.BaseMaterial.UnitMass;
            // When the stored unit mass is zero, it is computed from the material instead. The
            // material is passed by reference, so that call can write into the record's
            // BaseMaterial.
            if (blwUnitMass == 0)
            {
                blwUnitMass = SteelFrame.BarModel.Calc.UnitMass(ref vobjPartsEx_Material.BaseMaterial);
            }
            // Mass is the unit mass times length divided by 1000. Each nonzero slant then removes
            // half of the unit mass times its absolute length divided by 1000. Example: unit mass
            // 10 and length 2000 give 20; SlantStartF of -300 removes 10 × 0.3 / 2 = 1.5, leaving
            // 18.5.
            Double blwMatMass = blwUnitMass * (vobjPartsEx_Material.Length / 1000);
            if (vobjPartsEx_Material.SlantStartF != 0)
            {
                // Abs makes the sign of a slant irrelevant, so a slant of -300 removes the same
                // mass as one of +300.
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material.SlantStartF) / 1000)) / 2;
            }
            if (vobjPartsEx_Material.SlantStartW != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material.SlantStartW) / 1000)) / 2;
            }
            if (vobjPartsEx_Material.SlantEndF != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material.SlantEndF) / 1000)) / 2;
            }
            if (vobjPartsEx_Material.SlantEndW != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material.SlantEndW) / 1000)) / 2;
            }
            // The result is returned unrounded, unlike the GetCalc_PartsEx overloads.
            return blwMatMass;
        }

        /// <summary>
        /// Same computation as GetCalc_PartsEx_Material, but for the Material2 record type. When
        /// called from GetCalc_PartsEx, its unrounded result is added to the total before that
        /// total is rounded.
        /// </summary>
        public double GetCalc_PartsEx_Material2(Records.PartsEx_Material2 vobjPartsEx_Material2)
        {
            //段鋼板ではなく材料から総重量を求める場合（クランプ切板で使用している）
            Double blwUnitMass = vobjPartsEx_Material2.BaseMaterial.UnitMass;
            if (blwUnitMass == 0)
            {
                blwUnitMass = SteelFrame.BarModel.Calc.UnitMass(ref vobjPartsEx_Material2.BaseMaterial);
            }
            Double blwMatMass = blwUnitMass * (vobjPartsEx_Material2.Length / 1000);
            if (vobjPartsEx_Material2.SlantStartF != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material2.SlantStartF) / 1000)) / 2;
            }
            if (vobjPartsEx_Material2.SlantStartW != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material2.SlantStartW) / 1000)) / 2;
            }
            if (vobjPartsEx_Material2.SlantEndF != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material2.SlantEndF) / 1000)) / 2;
            }
            if (vobjPartsEx_Material2.SlantEndW != 0)
            {
                blwMatMass -= (blwUnitMass * (Math.Abs(vobjPartsEx_Material2.SlantEndW) / 1000)) / 2;
            }
            return blwMatMass;
        }

        /// <summary>
        /// RCタイプの梁のLinkIDを取得
        /// </summary>
        /// <param name="venmType"></param>
        /// <param name="vintMstID"></param>
        /// <param name="rintRCLinkID"></param>
        public void GetRCLinkID_Girder(Enums.Link_Gider venmType, int vintMstID, out int rintRCLinkID)
        {
            // The key combines the master ID and the girder link type, so one master ID can hold a
            // separate link ID for each type. A missing key gives 0.
            KeyHolder.LinkKey bhTmp = new KeyHolder.LinkKey();
            bhTmp.MasterId = vintMstID;
            bhTmp.Link_Gider = venmType;
            if (girderLinkIds.TryGetValue(bhTmp, out rintRCLinkID) == false)
            {
                rintRCLinkID = 0;
            }
        }

        /// <summary>
        /// SRCタイプの柱のLinkIDを取得
        /// </summary>
        /// <param name="vintMstID"></param>
        /// <param name="rintRCLinkID"></param>
        public void GetRCLinkID_SRCColumn(int vintMstID, out int rintRCLinkID)
        {
            // A master ID with no entry gives 0 instead of leaving the out value at its
            // TryGetValue default.
            if (srcColumnLinkIds.TryGetValue(vintMstID, out rintRCLinkID) == false)
            {
                rintRCLinkID = 0;
            }
        }

        /// <summary>
        /// RCタイプの柱のLinkIDを取得
        /// </summary>
        /// <param name="vintMstID"></param>
        /// <param name="rintRCLinkID"></param>
        public void GetRCLinkID_Column(int vintMstID, out int rintRCLinkID)
        {
            // Same lookup for RC columns, on their own dictionary; an absent ID gives 0.
            if (columnLinkIds.TryGetValue(vintMstID, out rintRCLinkID) == false)
            {
                rintRCLinkID = 0;
            }
        }

        /// <summary>
        /// RCタイプの梁のLinkIDを取得
        /// </summary>
        /// <param name="vintMstID"></param>
        /// <param name="rintRCLinkID"></param>
        /// <param name="renmMstKind"></param>
        public void GetRCLinkID_Beam(int vintMstID, out int rintRCLinkID, out SteelMaster.Enums.MstKind renmMstKind)
        {
            // These defaults are returned when no key matches: link ID 0 and kind RCBeam.
            rintRCLinkID = 0;
            renmMstKind = SteelMaster.Enums.MstKind.RCBeam;

            // Scans all entries, because only MasterId is known and the key also holds a kind. If
            // several keys share the ID, the first one in the dictionary's enumeration order wins,
            // and its MstKind is returned with its value.
            foreach (KeyValuePair<KeyHolder.LinkKey, int> item in beamLinkIds)
            {
                KeyHolder.LinkKey key = item.Key;
                if (vintMstID == key.MasterId)
                {
                    rintRCLinkID = item.Value;
                    renmMstKind = key.MstKind;
                    break;
                }
            }
        }
        #endregion

    }//*** クラス終わり ***
}
