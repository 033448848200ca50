/*
 * Turns model data for the drawing reports into short codes and labels: the position code of a
 * plate in a core panel, part-type and part-use symbols, and weld member names. It also cuts
 * strings by Shift_JIS byte count and clears the temporary report files in the project's work
 * folders. It declares corner-point holders and constants for the chart as well. None of the shown
 * methods reads or writes shared fields, so they can be called in any order and each result
 * depends only on its arguments or on the project folder paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

using Geometry;

using HsKoujiInfo = SteelFrame.ProjectInfo;

namespace LN
{
    /// <summary>
    /// ****************************************************************************
    /// * 機　能　：	図面帳票で使うロジック
    /// ****************************************************************************
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        #region パネル位置の記号
        /// <summary>
        /// コアのパネルに含まれるプレートの位置から記号を取得する
        /// </summary>
        /// <param name="vobjCore">コア</param>
        /// <param name="vintPlateNo">プレート番号</param>
        /// <returns>SF：上下・水平、SW：それ以外、見つからない場合は空文字</returns>
        private static string GetPanelPositionCode(zLNSFDLiner.Types.Core vobjCore, int vintPlateNo)
        {
            // An empty string is the result for a null core, and for a plate number that no spread
            // part holds.
            string strCode = "";

            if (vobjCore == null)
            {
                return strCode;
            }

            // This stays null until a matching plate is found, and HasValue then acts as the found
            // flag. The first match in panel, part, plate order wins, even if the same plate
            // number appears again later.
            Nullable<zLNSFDLiner.Enums.CorePanelPosition> enmPosition = null;

            for (int i = 0; i < vobjCore.PanelInfo.Count; i++)
            {
                zLNSFDLiner.Types.CorePanelInfo objPanel = vobjCore.PanelInfo[i];

                for (int j = 0; j < objPanel.PartsInfo.Count; j++)
                {
                    // Only parts whose Spread flag is set are searched, so a plate in any other
                    // part never matches, even with the same number.
                    if (objPanel.PartsInfo[j].Spread)
                    {
                        for (int k = 0; k < objPanel.PartsInfo[j].PLInfo.PlateInfo.Count; k++)
                        {
                            if (objPanel.PartsInfo[j].PLInfo.PlateInfo[k].PlateNo == vintPlateNo)
                            {
                                enmPosition = objPanel.PartsInfo[j].PLInfo.PlateInfo[k].Position;
                                break;
                            }
                        }

                        // The inner break leaves only the plate loop, so the part loop and the
                        // panel loop each recheck the flag to stop as well.
                        if (enmPosition.HasValue)
                        {
                            break;
                        }
                    }
                }

                if (enmPosition.HasValue)
                {
                    break;
                }
            }

            if (enmPosition.HasValue)
            {
                // The Up, Dn and HC positions give SF, and any other position value gives SW.
                switch (enmPosition.Value)
                {
                    case zLNSFDLiner.Enums.CorePanelPosition.Up:
                    case zLNSFDLiner.Enums.CorePanelPosition.Dn:
                    case zLNSFDLiner.Enums.CorePanelPosition.HC:
                        strCode = "SF";
                        break;
                    default:
                        strCode = "SW";
                        break;
                }
            }

            return strCode;
        }
        #endregion

        #region 部品種別
        /// <summary>
        /// 部品種別の記号を取得する
        /// </summary>
        /// <param name="venmMaterialKind">材料種別</param>
        /// <param name="venmPatInfo_Type">パーツ種別</param>
        /// <param name="vintKindID">種別ID</param>
        /// <param name="vobjzSFComMaterialStyle">材料スタイル</param>
        /// <returns>記号</returns>
        public static string GetPartsType(Nullable<zLNSFDLiner.Enums.MaterialKind> venmMaterialKind, zLNSFDLiner.Enums.PatInfo_Type venmPatInfo_Type, int vintKindID, SteelFrame.zSFComMaterialStyle vobjzSFComMaterialStyle)
        {
            // Both overloads route to GetPartsCode. Passing a material kind makes the decision by
            // material and ignores the part type.
            return GetPartsCode(venmMaterialKind, venmPatInfo_Type, vintKindID, vobjzSFComMaterialStyle);
        }

        /// <summary>
        /// 部品種別の記号を取得する（材料種別なし）
        /// </summary>
        /// <param name="venmPatInfo_Type">パーツ種別</param>
        /// <param name="vintKindID">種別ID</param>
        /// <param name="vobjzSFComMaterialStyle">材料スタイル</param>
        /// <returns>記号</returns>
        public static string GetPartsType(zLNSFDLiner.Enums.PatInfo_Type venmPatInfo_Type, int vintKindID, SteelFrame.zSFComMaterialStyle vobjzSFComMaterialStyle)
        {
            // With no material kind, the code comes from the part type alone. For example,
            // PatInfo_Type.Rib gives R and PatInfo_Type.Splice gives SP.
            return GetPartsCode(null, venmPatInfo_Type, vintKindID, vobjzSFComMaterialStyle);
        }

        private static string GetPartsCode(Nullable<zLNSFDLiner.Enums.MaterialKind> venmMaterialKind, zLNSFDLiner.Enums.PatInfo_Type venmPatInfo_Type, int vintKindID, SteelFrame.zSFComMaterialStyle vobjzSFComMaterialStyle)
        {
            string strType = "";

            // A material kind, when present, takes precedence. For example, MaterialKind.Girder
            // gives MG whatever part type is passed.
            if (!venmMaterialKind.HasValue)
            {
                // パーツ種別から判定
                switch (venmPatInfo_Type)
                {
                    case zLNSFDLiner.Enums.PatInfo_Type.Base:
                        strType = "BP";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.Splice:
                        strType = "SP";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.Filler:
                    case zLNSFDLiner.Enums.PatInfo_Type.MoyaFiller:
                    case zLNSFDLiner.Enums.PatInfo_Type.MoyaFilVent:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceFiller:
                    case zLNSFDLiner.Enums.PatInfo_Type.Filler_BtoB:
                    case zLNSFDLiner.Enums.PatInfo_Type.DBCFiller:
                        strType = "FP";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.PostGpl:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceCombi:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Bkt:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Cnt:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_LB:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_SB:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Bkt:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Cnt:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_LB:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_SB:
                    case zLNSFDLiner.Enums.PatInfo_Type.BeamGpl_Brc:
                    case zLNSFDLiner.Enums.PatInfo_Type.CoPostGpl_Brc:
                    case zLNSFDLiner.Enums.PatInfo_Type.PostGpl_Col:
                    case zLNSFDLiner.Enums.PatInfo_Type.PostGpl_Pos:
                    case zLNSFDLiner.Enums.PatInfo_Type.CPConGpl:
                    case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_Bkt:
                    case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_Cnt:
                    case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_LB:
                    case zLNSFDLiner.Enums.PatInfo_Type.CPConGp_SB:
                        strType = "G";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.BaseRib:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib:
                    case zLNSFDLiner.Enums.PatInfo_Type.BrcRibBrc:
                    case zLNSFDLiner.Enums.PatInfo_Type.BrcRibTri:
                    case zLNSFDLiner.Enums.PatInfo_Type.BrcRibSheet:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Col:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Pos:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Bkt:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Cnt:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_LB:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_SB:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Roof:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_WallMaterial:
                    case zLNSFDLiner.Enums.PatInfo_Type.Rib_Brc:
                    case zLNSFDLiner.Enums.PatInfo_Type.BracketRib:
                        strType = "R";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.Core_TDia:
                    case zLNSFDLiner.Enums.PatInfo_Type.Core_IDia:
                    case zLNSFDLiner.Enums.PatInfo_Type.TopPL:
                    case zLNSFDLiner.Enums.PatInfo_Type.SRCDia:
                    case zLNSFDLiner.Enums.PatInfo_Type.SRCInnerDia:
                        strType = "D";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.BH:
                    case zLNSFDLiner.Enums.PatInfo_Type.BH_FLG:
                    case zLNSFDLiner.Enums.PatInfo_Type.BH_WEB:
                    case zLNSFDLiner.Enums.PatInfo_Type.BH_FLG2:
                    case zLNSFDLiner.Enums.PatInfo_Type.BH_WEB2:
                        // BH pieces share the BR code with MaterialKind.Bracket in the other
                        // branch, so both paths report them with the same symbol.
                        strType = "BR";
                        break;
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceKame:
                    case zLNSFDLiner.Enums.PatInfo_Type.BrReadyMade:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Col:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Pos:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Bkt:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_Cnt:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_LB:
                    case zLNSFDLiner.Enums.PatInfo_Type.BraceSheet_SB:
                        // V is also what MaterialKind.Brace yields in the material branch.
                        strType = "V";
                        break;
                }

                // 該当なしの場合
                if (strType.Length == 0)
                {
                    // Any part type not listed in the switch leaves strType empty, so it gets the
                    // fallback B.
                    strType = "B";
                }
            }
            else
            {
                // 材料種別から判定
                switch (venmMaterialKind.Value)
                {
                    case zLNSFDLiner.Enums.MaterialKind.Column:
                        strType = "MC";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.Post:
                        strType = "MP";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.Girder:
                        strType = "MG";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.Beam:
                        strType = "MB";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.Bracket:
                        strType = "BR";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.Brace:
                        strType = "V";
                        break;
                    case zLNSFDLiner.Enums.MaterialKind.xRaiseBz:
                    case zLNSFDLiner.Enums.MaterialKind.xTight:
                    case zLNSFDLiner.Enums.MaterialKind.xDeck:
                        // These three kinds give B2, the same symbol that GetPartsUse returns for
                        // InpType.SecRaiseBz.
                        strType = "B2";
                        break;
                    default:
                        // Any other material kind gives B, the same fallback as the part-type
                        // branch.
                        strType = "B";
                        break;
                }
            }

            return strType;
        }
        #endregion

        #region バイト単位の文字列切り出し
        /// <summary>
        /// 先頭から指定バイト数の文字列を取得する
        /// </summary>
        /// <param name="vstrText">文字列</param>
        /// <param name="intLen">バイト数</param>
        /// <returns>切り出した文字列</returns>
        public static string LeftB(string vstrText, int intLen)
        {
            // Byte position 1 is the first byte, so LeftB(s, n) equals MidB(s, 1, n) and inherits
            // its trimming of split double-byte characters.
            return MidB(vstrText, 1, intLen);
        }

        /// <summary>
        /// 指定位置から指定バイト数の文字列を取得する（Shift_JIS）
        /// </summary>
        /// <param name="sstrData">文字列</param>
        /// <param name="intStart">開始位置（1から）</param>
        /// <param name="intLen">バイト数</param>
        /// <returns>切り出した文字列</returns>
        public static string MidB(string sstrData, int intStart, int intLen)
        {
            // In Shift_JIS, ASCII letters take one byte and full-width Japanese characters take
            // two, which is why byte counts and character counts differ here.
            Encoding objEncoding = Encoding.GetEncoding("Shift_JIS");
            // A null input throws here, from GetBytes.
            byte[] bytData = objEncoding.GetBytes(sstrData);

            // A start past the last byte gives an empty string. intStart must be at least 1,
            // because 0 or less makes the offset below negative and GetString throws.
            if (bytData.Length < intStart)
            {
                return "";
            }

            // A length that runs past the end is clamped. For example, 5 bytes with start 4 and
            // length 10 gives 5 - 3 = 2 bytes.
            if (bytData.Length < intStart - 1 + intLen)
            {
                intLen = bytData.Length - (intStart - 1);
            }

            string strResult = objEncoding.GetString(bytData, intStart - 1, intLen);

            // A zero length yields an empty string here and skips the boundary checks below, which
            // index into the result.
            if (strResult == "")
            {
                return strResult;
            }

            // 先頭が全角文字の途中の場合は除く
            string strBefore = objEncoding.GetString(bytData, 0, intStart);
            // Decoding the bytes up to and including the start byte, and taking the last character
            // of that prefix, finds the source character that owns the start byte. If the slice
            // does not begin with it, the slice began on the second byte of a double-byte
            // character, and its garbled first character is dropped.
            char chrFirst = sstrData[strBefore.Length - 1];
            if (strResult != "" && chrFirst != strResult[0])
            {
                strResult = strResult.Substring(1);
            }

            // 末尾が全角文字の途中の場合は除く
            strBefore = objEncoding.GetString(bytData, 0, intStart - 1 + intLen);
            // The same test is applied at the end byte. For "Aあ" (3 bytes), LeftB(s, 2) decodes
            // "A" plus a dangling lead byte; the 2-byte prefix has 2 characters, so chrLast is
            // 'あ'. That differs from the garbled last character, so the result becomes "A".
            char chrLast = sstrData[strBefore.Length - 1];
            // The empty check covers a one-character result that the first trim has already
            // emptied.
            if (strResult != "" && chrLast != strResult[strResult.Length - 1])
            {
                strResult = strResult.Substring(0, strResult.Length - 1);
            }

            return strResult;
        }
        #endregion

        #region 部品用途
        /// <summary>
        /// 入力種別から部品用途の記号を取得する
        /// </summary>
        /// <param name="venmInpType">入力種別</param>
        /// <returns>記号</returns>
        public static string GetPartsUse(Nullable<zLNSFDLiner.Enums.InpType> venmInpType)
        {
            // A null input type gives an empty string, and so does any input type not listed in
            // the switch.
            if (!venmInpType.HasValue)
            {
                return "";
            }

            string strUse = "";

            switch (venmInpType.Value)
            {
                case zLNSFDLiner.Enums.InpType.SecSleeve:
                    strUse = "B1";
                    break;
                case zLNSFDLiner.Enums.InpType.SecRaiseBz:
                    strUse = "B2";
                    break;
                case zLNSFDLiner.Enums.InpType.SecDeckSubPLG:
                case zLNSFDLiner.Enums.InpType.SecDeckSubPLC:
                    strUse = "B3";
                    break;
                case zLNSFDLiner.Enums.InpType.SecNetHook:
                    strUse = "B4";
                    break;
                case zLNSFDLiner.Enums.InpType.SecHangPieceGir:
                    strUse = "B5";
                    break;
                case zLNSFDLiner.Enums.InpType.SecHangPieceCol:
                    strUse = "B6";
                    break;
                case zLNSFDLiner.Enums.InpType.SecHangHole:
                    strUse = "B7";
                    break;
                case zLNSFDLiner.Enums.InpType.SecFallStopPiece:
                    strUse = "B8";
                    break;
                case zLNSFDLiner.Enums.InpType.SecTempPiece:
                    strUse = "B9";
                    break;
                case zLNSFDLiner.Enums.InpType.SecStud:
                    strUse = "STD";
                    break;
                case zLNSFDLiner.Enums.InpType.SecPartsEx:
                    strUse = "Z";
                    break;
            }

            return strUse;
        }
        #endregion

        #region 一時データ削除
        /// <summary>
        /// 帳票用の一時データファイルを削除する
        /// </summary>
        public static void Delete_RenData()
        {
            // These are the fixed report work files under the Static folder, its Ln2Data subfolder
            // and the Dxf folder. Each path is the folder value plus a file name joined as is.
            List<string> lstFiles = new List<string>();
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "SFDChart.mdb");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "SFDChart_Ren.mdb");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "SFDLiner.mdb");
            lstFiles.Add(HsKoujiInfo.Sysp1.Dxf + "PROG3D.hsf");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "Ln2Data\\SFDChart.mdb");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "Ln2Data\\SFDChart_Ren.mdb");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "SFDChart.dbr4");
            lstFiles.Add(HsKoujiInfo.Sysp1.Static + "SFDChart_Kakou.db");

            for (int i = 0; i < lstFiles.Count; i++)
            {
                // Only existing files are deleted. Any failure, such as a file still held open
                // elsewhere, is swallowed so that the remaining files are still attempted.
                if (File.Exists(lstFiles[i]))
                {
                    try
                    {
                        File.Delete(lstFiles[i]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // Every .ppitxt file directly in the Static folder is removed the same way. GetFiles
            // is outside any try, so an exception from listing the folder reaches the caller and
            // the .tpp pass below does not run.
            string[] arrPpiFiles = Directory.GetFiles(HsKoujiInfo.Sysp1.Static, "*.ppitxt");
            for (int i = 0; i < arrPpiFiles.Length; i++)
            {
                if (File.Exists(arrPpiFiles[i]))
                {
                    try
                    {
                        File.Delete(arrPpiFiles[i]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            // The .tpp files in the Static folder are cleared next, after the .ppitxt pass, with
            // the same swallowed per-file failures.
            string[] arrTppFiles = Directory.GetFiles(HsKoujiInfo.Sysp1.Static, "*.tpp");
            for (int i = 0; i < arrTppFiles.Length; i++)
            {
                if (File.Exists(arrTppFiles[i]))
                {
                    try
                    {
                        File.Delete(arrTppFiles[i]);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        #endregion

        #region 溶接部材種別
        /// <summary>
        /// 溶接部材種別の名称を取得する
        /// </summary>
        /// <param name="venmMKind">部材種別</param>
        /// <returns>名称</returns>
        public static string WeldMKind(zLNSFDChart.ChartEnums.MKind venmMKind)
        {
            // Only Mat and PlateKind2 have names; any other member kind returns an empty string.
            string strName = "";

            switch (venmMKind)
            {
                case zLNSFDChart.ChartEnums.MKind.Mat:
                    strName = "鋼材";
                    break;
                case zLNSFDChart.ChartEnums.MKind.PlateKind2:
                    strName = "プレート";
                    break;
            }

            return strName;
        }
        #endregion

        #region 座標保持クラス
        /// <summary>
        /// The class only groups the corner-point holder types below; being static, it has no
        /// instances of its own.
        /// </summary>
        private static class PointStore
        {
            /// <summary>
            /// 四隅の座標とベクトル
            /// </summary>
            public class CornerPoints
            {
                public zDL_3DPoint LU;
                public zDL_3DPoint RU;
                public zDL_3DPoint LD;
                public zDL_3DPoint RD;
                public zDL_3DPoint Vector;

                /// <summary>
                /// Every point starts at zDL_3DPoint.Zero, so a new instance has no unset corner or
                /// vector.
                /// </summary>
                public CornerPoints()
                {
                    LU = zDL_3DPoint.Zero;
                    LD = zDL_3DPoint.Zero;
                    RU = zDL_3DPoint.Zero;
                    RD = zDL_3DPoint.Zero;
                    Vector = zDL_3DPoint.Zero;
                }

                /// <summary>
                /// All five fields are assigned from vobjIn, overwriting this instance's values; a
                /// null vobjIn throws on the first field read.
                /// </summary>
                public void Copy(zLNSFDChart.PointStore.CornerPoints vobjIn)
                {
                    LU = vobjIn.LU;
                    LD = vobjIn.LD;
                    RU = vobjIn.RU;
                    RD = vobjIn.RD;
                    Vector = vobjIn.Vector;
                }
            }

            /// <summary>
            /// 上下左右の四隅座標（内側・外側）
            /// </summary>
            public class CornerSet
            {
                /// <summary>
                /// Each side has a plain holder and an out holder. All eight are created with the
                /// set, so none is null until a caller replaces it.
                /// </summary>
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_U = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_Uout = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_D = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_Dout = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_L = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_Lout = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_R = new zLNSFDChart.PointStore.CornerPoints();
                public zLNSFDChart.PointStore.CornerPoints objTmpPoint3D_Rout = new zLNSFDChart.PointStore.CornerPoints();

                public CornerSet()
                {
                }
            }
        }
        #endregion

        #region 定数
        private static class ChartConstants
        {
            /// <summary>
            /// This is read once from the language resources, when ChartConstants is first used,
            /// and cannot be reassigned afterwards.
            /// </summary>
            public static readonly string AttributeNone = zR4Language.Res._なし_ID6284;

            /// <summary>
            /// Unlike AttributeNone, this is a writable static field that starts at 10000, and any
            /// change to it is seen by every user of the class.
            /// </summary>
            public static int ChartIDKey = 10000;
        }
        #endregion
    }
}
