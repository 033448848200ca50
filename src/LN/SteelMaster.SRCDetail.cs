/*
 * Builds the detail model of an SRC column, with or without its base, and holds two helpers used
 * around that build: a parity test on weight codes for Plover fireproofing patterns and an
 * in-place sign flip of bolt offsets. Get_Dt_SRCBase and Get_Dt_SRCColumn both hand over to
 * BuildColumnDetail. It picks material pairs by ConDrawPos, adds a web entry and up to two T-part
 * entries to SubInfo, runs AssignMatPositions, and applies the column's Reverse setting to flags,
 * HPos basis, angles and sub entries. In base mode it then copies the base bolt coordinates and
 * mirrors them through SRC_Reverse_Coord. BuildFacesAndBands runs last, on the finished detail.
 */
using System;

using System.Collections.Generic;


namespace LN {
    public partial class SteelMaster {
        /// <summary>
        /// ＰＬＯＶＥＲ耐火被覆仕様が、評価範囲かを確認する
        /// </summary>
        /// <param name="venmPlover">検査耐火被覆仕様 </param>
        /// <param name="vlngV">部材の重量コード（縦）</param>
        /// <param name="vlngH">部材の重量コード（横）</param>
        public static bool CheckPlover(Enums.CommonEnums.Plover venmPlover, int vlngV, int vlngH) {
            //なしの場合は、「評価範囲内」とする。
            if (venmPlover == Enums.CommonEnums.Plover.None) return true;

            // Pattern1 is true when the row and column codes differ in parity, like a
            // checkerboard: V=2,H=3 gives true, while V=2,H=4 and V=3,H=5 give false. Every value
            // other than None and Pattern1 falls through to the grid branch below, which is the
            // exact complement: true when both codes share parity, so there V=2,H=4 is true and
            // V=2,H=3 false. The tests only compare the remainder with 0, so a negative odd code
            // such as -3 (remainder -1) still counts as odd.
            if (venmPlover == Enums.CommonEnums.Plover.Pattern1) {
            //────────── 左右交互に吹く場合 ──────────

                if (vlngV % 2 == 0) {
                //───── 偶数行 ─────

                    if (vlngH % 2 == 0) {
                    //─ 偶数列 -

                        return false;

                    } else {
                    //─ 奇数列 -

                        return true;

                    }


                } else {
                //───── 奇数行 ─────

                    if (vlngH % 2 == 0) {
                    //─ 偶数列 -

                        return true;

                    } else {
                    //─ 奇数列 -

                        return false;

                    }

                }

            }


            //────────── 格子吹きの場合 ──────────
            if (vlngV % 2 == 0) {
            //───── 偶数行 ─────

                if (vlngH % 2 == 0) {
                //─ 偶数列 -

                    return true;

                } else {
                //─ 奇数列 -

                    return false;

                }


            } else {
            //───── 奇数行 ─────

                if (vlngH % 2 == 0) {
                //─ 偶数列 -

                    return false;

                } else {
                //─ 奇数列 -

                    return true;

                }

            }

        }


        /// <summary> 
        /// ＳＲＣ柱
        /// ボルトの偏芯を反転させる。
        /// </summary>
        public static void SRC_Reverse_Coord(Enums.SRC.Reverse venmReverse, ref List<Geometry.zDL_Point> rcolBoltCooord) {
            bool blnXCoord;
            bool blnYCoord;

            // Calls the overload below and drops its axis flags, so callers that only need the
            // list mirrored pass no out variables.
            SRC_Reverse_Coord(venmReverse, ref rcolBoltCooord, out blnXCoord, out blnYCoord);
        }
        /// <summary>
        /// Negates the bolt offsets in the list in place according to venmReverse, and reports
        /// through rblnX and rblnY which axes were flipped.
        /// </summary>
        public static void SRC_Reverse_Coord(Enums.SRC.Reverse venmReverse, ref List<Geometry.zDL_Point> rcolBoltCooord, out bool rblnX, out bool rblnY) {
            // Both flags start false, so a Reverse value that matches no case below reaches the
            // early return and leaves the list untouched.
            rblnX = false;
            rblnY = false;

            // Vertical flips only Y and Horizontal flips only X: an up-down mirror changes the
            // sign of the vertical offset, and a left-right mirror changes the sign of the
            // horizontal one.
            switch (venmReverse) {
                case Enums.SRC.Reverse.Vertical:
                    //上下反転のみ
                    rblnY = true;
                    break;

                case Enums.SRC.Reverse.Horizontal:
                    //左右反転のみ
                    rblnX = true;
                    break;

                case Enums.SRC.Reverse.VertHoriz:
                    //上下左右反転
                    rblnX = true;
                    rblnY = true;
                    break;

                case Enums.SRC.Reverse.None:
                    //反転なし

                    break;
            }

            // With neither axis set (None, or any unlisted value) the method returns at once. An
            // empty list also ends unchanged, because the loop runs zero times.
            if (!(rblnX || rblnY)) return;


            Geometry.zDL_Point objWorkCoord;
            int i;
            // Example with VertHoriz: (10, -5) becomes (-10, 5). With Horizontal alone it becomes
            // (-10, -5), and with Vertical alone (10, 5).
            for (i = 0; i < rcolBoltCooord.Count; i++) {
                objWorkCoord = new Geometry.zDL_Point();
                objWorkCoord = rcolBoltCooord[i];

                if (rblnX) {
                    objWorkCoord.X = -objWorkCoord.X;
                }
                if (rblnY) {
                    objWorkCoord.Y = -objWorkCoord.Y;
                }

                // The changed point is stored back at index i, so the list holds the negated
                // coordinates when the loop ends.
                rcolBoltCooord[i] = objWorkCoord;
            }
        }


        /// <summary>
        /// Base mode passes true, so BuildColumnDetail reads base materials, HPos, edges, cuts and
        /// bolts. vobjBase must be non-null here, because its Bolt.Coord is read near the end even
        /// when SRCBase is null.
        /// </summary>
        public static void Get_Dt_SRCBase(ref Models.Base vobjBase, ref Models.SRCColumn vobjSRCColumn, out Models.SRCColumn_Dt robjSRCColumnDt) {
            BuildColumnDetail(true, ref vobjSRCColumn, ref vobjBase, out robjSRCColumnDt);
        }

        /// <summary>
        /// Column-only mode passes a null base. blnBase then stays false inside BuildColumnDetail,
        /// and with vblnBase false every base-only step is skipped, including the bolt copy.
        /// </summary>
        public static void Get_Dt_SRCColumn(ref Models.SRCColumn vobjSRCColumn, out Models.SRCColumn_Dt robjSRCColumnDt) {
            Models.Base objBase = null;
            BuildColumnDetail(false, ref vobjSRCColumn, ref objBase, out robjSRCColumnDt);
        }



        /// <summary>
        /// Fills robjSRCColumnDt in a fixed order: material choice, web entry, T-part entries,
        /// AssignMatPositions, reversal, angle normalisation, base bolts, then BuildFacesAndBands.
        /// vblnBase tells which entry point called. blnBase, set below, tells whether base data
        /// exists. Both are needed, because base mode without SRCBase falls back to the column's
        /// materials and zero edges.
        /// </summary>
        private static void BuildColumnDetail(bool vblnBase, ref Models.SRCColumn vobjSRCColumn, ref Models.Base vobjBase, out Models.SRCColumn_Dt robjSRCColumnDt) {
            #region "変数宣言"
            // Twelve ID/info pairs: Web, T1 and T2 for the column, the same three for the base,
            // and a Rect counterpart of each. The Rect values go into the MatID_Rect/MatInfo_Rect
            // slots of every sub entry.
            int lngMat_ID_Web = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_Web = null;

            int lngMat_ID_T1 = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_T1 = null;

            int lngMat_ID_T2 = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_T2 = null;

            int lngMat_ID_BaseWeb = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseWeb = null;

            int lngMat_ID_BaseT1 = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseT1 = null;

            int lngMat_ID_BaseT2 = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseT2 = null;

            int lngMat_ID_WebRect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_WebRect = null;

            int lngMat_ID_T1Rect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_T1Rect = null;

            int lngMat_ID_T2Rect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_T2Rect = null;

            int lngMat_ID_BaseWebRect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseWebRect = null;

            int lngMat_ID_BaseT1Rect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseT1Rect = null;

            int lngMat_ID_BaseT2Rect = 0;
            SteelFrame.BarModel.BarTypes.MaterialInfo objMat_BaseT2Rect = null;

            bool blnBase;

            #endregion


            // blnBase is true only when a base object with a non-null SRCBase is present. Every
            // read of vobjBase.SRCBase below is guarded by it.
            blnBase = false;
            if (!(vobjBase == null))
                if (!(vobjBase.SRCBase == null)) {
                    blnBase = true;
                }


            // ConDrawPos decides which of the two material sets feeds each slot. Type1: Rect slots
            // take the _2 materials and main slots the plain ones. Type2: both take the plain
            // ones. Type3: both take the _2 ones. Any other value leaves all IDs at 0 and all
            // infos null, and the .Material reads further down need one of these three cases to
            // have run.
            switch (vobjSRCColumn.ConDrawPos) {
                case SteelMaster.Enums.SRC.ConDrawPos.Type1:  //0 ＨＲ左上／ＴＲ左中
                    lngMat_ID_WebRect = vobjSRCColumn.HBzMatID_2;
                    objMat_WebRect = vobjSRCColumn.HBzMatInfo_2;

                    lngMat_ID_T1Rect = vobjSRCColumn.T1BzMatID_2;
                    objMat_T1Rect = vobjSRCColumn.T1BzMatInfo_2;

                    lngMat_ID_T2Rect = vobjSRCColumn.T2BzMatID_2;
                    objMat_T2Rect = vobjSRCColumn.T2BzMatInfo_2;

                    // The base slots copy the same choice from SRCBase when it exists, and
                    // otherwise repeat the column's own materials. Base-mode code can therefore
                    // read the Base* variables without checking blnBase first.
                    if (blnBase) {
                        lngMat_ID_BaseWebRect = vobjBase.SRCBase.HBzMatID_2;
                        objMat_BaseWebRect = vobjBase.SRCBase.HBzMatInfo_2;

                        lngMat_ID_BaseT1Rect = vobjBase.SRCBase.T1BzMatID_2;
                        objMat_BaseT1Rect = vobjBase.SRCBase.T1BzMatInfo_2;

                        lngMat_ID_BaseT2Rect = vobjBase.SRCBase.T2BzMatID_2;
                        objMat_BaseT2Rect = vobjBase.SRCBase.T2BzMatInfo_2;
                    } else {
                        lngMat_ID_BaseWebRect = vobjSRCColumn.HBzMatID_2;
                        objMat_BaseWebRect = vobjSRCColumn.HBzMatInfo_2;

                        lngMat_ID_BaseT1Rect = vobjSRCColumn.T1BzMatID_2;
                        objMat_BaseT1Rect = vobjSRCColumn.T1BzMatInfo_2;

                        lngMat_ID_BaseT2Rect = vobjSRCColumn.T2BzMatID_2;
                        objMat_BaseT2Rect = vobjSRCColumn.T2BzMatInfo_2;
                    }


                    // Type1 main slots take the plain materials, so each entry's main and Rect
                    // materials come from different sets.
                    lngMat_ID_Web = vobjSRCColumn.HBzMatID;
                    objMat_Web = vobjSRCColumn.HBzMatInfo;

                    lngMat_ID_T1 = vobjSRCColumn.T1BzMatID;
                    objMat_T1 = vobjSRCColumn.T1BzMatInfo;

                    lngMat_ID_T2 = vobjSRCColumn.T2BzMatID;
                    objMat_T2 = vobjSRCColumn.T2BzMatInfo;

                    if (blnBase) {
                        lngMat_ID_BaseWeb = vobjBase.SRCBase.HBzMatID;
                        objMat_BaseWeb = vobjBase.SRCBase.HBzMatInfo;

                        lngMat_ID_BaseT1 = vobjBase.SRCBase.T1BzMatID;
                        objMat_BaseT1 = vobjBase.SRCBase.T1BzMatInfo;

                        lngMat_ID_BaseT2 = vobjBase.SRCBase.T2BzMatID;
                        objMat_BaseT2 = vobjBase.SRCBase.T2BzMatInfo;
                    } else {
                        lngMat_ID_BaseWeb = vobjSRCColumn.HBzMatID;
                        objMat_BaseWeb = vobjSRCColumn.HBzMatInfo;

                        lngMat_ID_BaseT1 = vobjSRCColumn.T1BzMatID;
                        objMat_BaseT1 = vobjSRCColumn.T1BzMatInfo;

                        lngMat_ID_BaseT2 = vobjSRCColumn.T2BzMatID;
                        objMat_BaseT2 = vobjSRCColumn.T2BzMatInfo;
                    }

                    break;
                // Here the Rect slots repeat the plain materials, so each sub entry's main and
                // Rect material are the same.
                case SteelMaster.Enums.SRC.ConDrawPos.Type2:  //1 ＨＴ右上／ＴＴ右中
                    lngMat_ID_WebRect = vobjSRCColumn.HBzMatID;
                    objMat_WebRect = vobjSRCColumn.HBzMatInfo;

                    lngMat_ID_T1Rect = vobjSRCColumn.T1BzMatID;
                    objMat_T1Rect = vobjSRCColumn.T1BzMatInfo;

                    lngMat_ID_T2Rect = vobjSRCColumn.T2BzMatID;
                    objMat_T2Rect = vobjSRCColumn.T2BzMatInfo;

                    if (blnBase) {
                        lngMat_ID_BaseWebRect = vobjBase.SRCBase.HBzMatID;
                        objMat_BaseWebRect = vobjBase.SRCBase.HBzMatInfo;

                        lngMat_ID_BaseT1Rect = vobjBase.SRCBase.T1BzMatID;
                        objMat_BaseT1Rect = vobjBase.SRCBase.T1BzMatInfo;

                        lngMat_ID_BaseT2Rect = vobjBase.SRCBase.T2BzMatID;
                        objMat_BaseT2Rect = vobjBase.SRCBase.T2BzMatInfo;

                    } else {
                        lngMat_ID_BaseWebRect = vobjSRCColumn.HBzMatID;
                        objMat_BaseWebRect = vobjSRCColumn.HBzMatInfo;

                        lngMat_ID_BaseT1Rect = vobjSRCColumn.T1BzMatID;
                        objMat_BaseT1Rect = vobjSRCColumn.T1BzMatInfo;

                        lngMat_ID_BaseT2Rect = vobjSRCColumn.T2BzMatID;
                        objMat_BaseT2Rect = vobjSRCColumn.T2BzMatInfo;

                    }

                    lngMat_ID_Web = vobjSRCColumn.HBzMatID;
                    objMat_Web = vobjSRCColumn.HBzMatInfo;

                    lngMat_ID_T1 = vobjSRCColumn.T1BzMatID;
                    objMat_T1 = vobjSRCColumn.T1BzMatInfo;

                    lngMat_ID_T2 = vobjSRCColumn.T2BzMatID;
                    objMat_T2 = vobjSRCColumn.T2BzMatInfo;

                    if (blnBase) {
                        lngMat_ID_BaseWeb = vobjBase.SRCBase.HBzMatID;
                        objMat_BaseWeb = vobjBase.SRCBase.HBzMatInfo;

                        lngMat_ID_BaseT1 = vobjBase.SRCBase.T1BzMatID;
                        objMat_BaseT1 = vobjBase.SRCBase.T1BzMatInfo;

                        lngMat_ID_BaseT2 = vobjBase.SRCBase.T2BzMatID;
                        objMat_BaseT2 = vobjBase.SRCBase.T2BzMatInfo;
                    } else {
                        lngMat_ID_BaseWeb = vobjSRCColumn.HBzMatID;
                        objMat_BaseWeb = vobjSRCColumn.HBzMatInfo;

                        lngMat_ID_BaseT1 = vobjSRCColumn.T1BzMatID;
                        objMat_BaseT1 = vobjSRCColumn.T1BzMatInfo;

                        lngMat_ID_BaseT2 = vobjSRCColumn.T2BzMatID;
                        objMat_BaseT2 = vobjSRCColumn.T2BzMatInfo;
                    }


                    break;
                // The _2 set feeds both the main and the Rect slots, the reverse of Type2.
                case SteelMaster.Enums.SRC.ConDrawPos.Type3:  //2 外周材料
                    lngMat_ID_WebRect = vobjSRCColumn.HBzMatID_2;
                    objMat_WebRect = vobjSRCColumn.HBzMatInfo_2;

                    lngMat_ID_T1Rect = vobjSRCColumn.T1BzMatID_2;
                    objMat_T1Rect = vobjSRCColumn.T1BzMatInfo_2;

                    lngMat_ID_T2Rect = vobjSRCColumn.T2BzMatID_2;
                    objMat_T2Rect = vobjSRCColumn.T2BzMatInfo_2;

                    if (blnBase) {
                        lngMat_ID_BaseWebRect = vobjBase.SRCBase.HBzMatID_2;
                        objMat_BaseWebRect = vobjBase.SRCBase.HBzMatInfo_2;

                        lngMat_ID_BaseT1Rect = vobjBase.SRCBase.T1BzMatID_2;
                        objMat_BaseT1Rect = vobjBase.SRCBase.T1BzMatInfo_2;

                        lngMat_ID_BaseT2Rect = vobjBase.SRCBase.T2BzMatID_2;
                        objMat_BaseT2Rect = vobjBase.SRCBase.T2BzMatInfo_2;

                    } else {
                        lngMat_ID_BaseWebRect = vobjSRCColumn.HBzMatID_2;
                        objMat_BaseWebRect = vobjSRCColumn.HBzMatInfo_2;

                        lngMat_ID_BaseT1Rect = vobjSRCColumn.T1BzMatID_2;
                        objMat_BaseT1Rect = vobjSRCColumn.T1BzMatInfo_2;

                        lngMat_ID_BaseT2Rect = vobjSRCColumn.T2BzMatID_2;
                        objMat_BaseT2Rect = vobjSRCColumn.T2BzMatInfo_2;

                    }

                    lngMat_ID_Web = vobjSRCColumn.HBzMatID_2;
                    objMat_Web = vobjSRCColumn.HBzMatInfo_2;

                    lngMat_ID_T1 = vobjSRCColumn.T1BzMatID_2;
                    objMat_T1 = vobjSRCColumn.T1BzMatInfo_2;

                    lngMat_ID_T2 = vobjSRCColumn.T2BzMatID_2;
                    objMat_T2 = vobjSRCColumn.T2BzMatInfo_2;

                    if (blnBase) {
                        lngMat_ID_BaseWeb = vobjBase.SRCBase.HBzMatID_2;
                        objMat_BaseWeb = vobjBase.SRCBase.HBzMatInfo_2;

                        lngMat_ID_BaseT1 = vobjBase.SRCBase.T1BzMatID_2;
                        objMat_BaseT1 = vobjBase.SRCBase.T1BzMatInfo_2;

                        lngMat_ID_BaseT2 = vobjBase.SRCBase.T2BzMatID_2;
                        objMat_BaseT2 = vobjBase.SRCBase.T2BzMatInfo_2;
                    } else {
                        lngMat_ID_BaseWeb = vobjSRCColumn.HBzMatID_2;
                        objMat_BaseWeb = vobjSRCColumn.HBzMatInfo_2;

                        lngMat_ID_BaseT1 = vobjSRCColumn.T1BzMatID_2;
                        objMat_BaseT1 = vobjSRCColumn.T1BzMatInfo_2;

                        lngMat_ID_BaseT2 = vobjSRCColumn.T2BzMatID_2;
                        objMat_BaseT2 = vobjSRCColumn.T2BzMatInfo_2;
                    }

                    break;
            }



            // A new detail object is built on every call. The rotation angle is carried over now
            // and normalised only after reversal.
            robjSRCColumnDt = new Models.SRCColumn_Dt();

            robjSRCColumnDt.RotAngle = vobjSRCColumn.RotAngle;

            // HPos starts out measured from FLG_DN. Vertical and VertHoriz reversal below switch
            // this basis to FLG_UP. HPos is taken from SRCBase only in base mode with SRCBase
            // present; in every other case it comes from the column.
            robjSRCColumnDt.HPosBasis = Enums.SRC.DisBasis.FLG_DN;
            if (vblnBase) {
                if (blnBase) {
                    robjSRCColumnDt.HPos = vobjBase.SRCBase.HPos;
                } else {
                    robjSRCColumnDt.HPos = vobjSRCColumn.HPos;
                }
            } else {
                robjSRCColumnDt.HPos = vobjSRCColumn.HPos;
            }

            Models.SRCColumnSubInfoOne objSub;


            // Base mode builds the web entry from the base web materials and passes the SRCBase
            // web edges, or 0 and 0 when SRCBase is missing. Column mode always passes zero edges.
            // Both modes use the column's HAngleFU/HAngleFD and CutKind.None.
            if (vblnBase) {
                double dblWork;
                dblWork = objMat_BaseWeb.Material.WH;

                double dblEdgeFU;
                double dblEdgeWU;
                dblEdgeFU = 0;
                dblEdgeWU = 0;
                if (blnBase) {
                    dblEdgeFU = vobjBase.SRCBase.H_EdgeF;
                    dblEdgeWU = vobjBase.SRCBase.H_EdgeW;
                }

                objSub = new Models.SRCColumnSubInfoOne(0
                    , lngMat_ID_BaseWeb, objMat_BaseWeb, lngMat_ID_BaseWebRect, objMat_BaseWebRect, vobjSRCColumn.HAngleFU, vobjSRCColumn.HAngleFD, 0, 0, 0, dblEdgeFU, dblEdgeWU, SteelMaster.Enums.SRCBase.CutKind.None);

            } else {

                double dblWork;
                dblWork = objMat_Web.Material.WH;
                objSub = new Models.SRCColumnSubInfoOne(0
                    , lngMat_ID_Web, objMat_Web, lngMat_ID_WebRect, objMat_WebRect, vobjSRCColumn.HAngleFU, vobjSRCColumn.HAngleFD, 0, 0, 0, 0, 0, SteelMaster.Enums.SRCBase.CutKind.None);

            }

            // The web entry is added before any T entry, so it is always SubInfo[0], with T1 and
            // T2 following. The reversal code relies on index 0 existing.
            robjSRCColumnDt.SubInfo.Add(objSub);

            bool blnFlgT1;
            bool blnFlgT2;
            blnFlgT1 = false;
            blnFlgT2 = false;
            // Kind sets how many T-part entries follow. TT and HT add only T1. THT, HTT and HPLH
            // add T1 and T2. Any other kind adds none, leaving SubInfo with just the web entry.
            switch (vobjSRCColumn.Kind) {
                case Enums.SRC.Kind.TT:
                    blnFlgT1 = true;
                    break;

                case Enums.SRC.Kind.HT:
                    blnFlgT1 = true;
                    break;

                case Enums.SRC.Kind.THT:
                    blnFlgT1 = true;
                    blnFlgT2 = true;
                    break;

                case Enums.SRC.Kind.HTT:
                    blnFlgT1 = true;
                    blnFlgT2 = true;
                    break;

                case Enums.SRC.Kind.HPLH:
                    blnFlgT1 = true;
                    blnFlgT2 = true;
                    break;

            }




            // HPLH puts its plates on the web sides: T1 at WEB_LF and T2 at WEB_RG, each partnered
            // with the opposite web side and placed with DisBasis.HPos at T1Pos/T2Pos. Cut and
            // Cut_Dt stay None in this branch whatever the base holds.
            if (vobjSRCColumn.Kind == Enums.SRC.Kind.HPLH) {
                if (blnFlgT1) {
                    objSub = new Models.SRCColumnSubInfoOne();
                    objSub.ID = 1;
                    objSub.MePos = Enums.SRC.MatPos.WEB_LF;
                    objSub.PartnerID = 0;
                    objSub.InfoPartner = new Models.SRCColumnSubInfoMatPos(Enums.SRC.MatPos.WEB_RG, Enums.SRC.DisBasis.HPos, vobjSRCColumn.T1Pos);
                    objSub.AngleFU = vobjSRCColumn.T1AngleF;
                    objSub.AngleFD = 0;
                    objSub.AngleW = vobjSRCColumn.T1AngleW;

                    // In base mode EdgeF, EdgeW, Cut and Cut_Dt are assigned only when SRCBase
                    // exists. Column mode sets them to zero and None.
                    if (vblnBase) {
                        objSub.MatID = lngMat_ID_BaseT1;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT1);
                        objSub.MatID_Rect = lngMat_ID_BaseT1Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT1Rect);
                        if (blnBase) {
                            objSub.EdgeF = vobjBase.SRCBase.T1_EdgeF;
                            objSub.EdgeW = vobjBase.SRCBase.T1_EdgeW;
                            objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                            objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                        }
                    } else {
                        objSub.MatID = lngMat_ID_T1;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T1);
                        objSub.MatID_Rect = lngMat_ID_T1Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T1Rect);
                        objSub.EdgeF = 0;
                        objSub.EdgeW = 0;
                        objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                        objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    }
                    robjSRCColumnDt.SubInfo.Add(new Models.SRCColumnSubInfoOne(ref objSub));

                    // After T1 is added, HPos is reduced by the plate's WT; for example, HPos 300
                    // with WT 12 becomes 288. The value is read from the entry's own MatInfo, so
                    // in base mode it is the base T1 material's WT. T2 below does not change HPos.
                    robjSRCColumnDt.HPos = robjSRCColumnDt.HPos - objSub.MatInfo.Material.WT;
                }
                if (blnFlgT2) {
                    objSub = new Models.SRCColumnSubInfoOne();
                    objSub.ID = 2;
                    objSub.MePos = Enums.SRC.MatPos.WEB_RG;
                    objSub.PartnerID = 0;
                    objSub.InfoPartner = new Models.SRCColumnSubInfoMatPos(Enums.SRC.MatPos.WEB_LF, Enums.SRC.DisBasis.HPos, vobjSRCColumn.T2Pos);
                    objSub.AngleFU = vobjSRCColumn.T2AngleF;
                    objSub.AngleFD = 0;
                    objSub.AngleW = vobjSRCColumn.T2AngleW;

                    if (vblnBase) {
                        objSub.MatID = lngMat_ID_BaseT2;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT2);
                        objSub.MatID_Rect = lngMat_ID_BaseT2Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT2Rect);
                        if (blnBase) {
                            objSub.EdgeF = vobjBase.SRCBase.T2_EdgeF;
                            objSub.EdgeW = vobjBase.SRCBase.T2_EdgeW;
                            objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                            objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                        }
                    } else {
                        objSub.MatID = lngMat_ID_T2;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T2);
                        objSub.MatID_Rect = lngMat_ID_T2Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T2Rect);
                        objSub.EdgeF = 0;
                        objSub.EdgeW = 0;
                        objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                        objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    }
                    robjSRCColumnDt.SubInfo.Add(new Models.SRCColumnSubInfoOne(ref objSub));

                }
            } else {

                // The cut details start as None and are derived only in base mode with SRCBase.
                // Otherwise the T entries keep CutKind.None.
                Enums.SRCBase.CutDetail enmCutName_Dt_FlgUp;
                Enums.SRCBase.CutDetail enmCutName_Dt_FlgDn;
                enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.None;
                enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.None;

                if (vblnBase) {
                    if (blnBase) {
                        // T1_Cut maps Type1 to Left, Type2 to Right and Both to Both for TT, HT,
                        // THT and HTT. Any other CutKind, or any other Kind, leaves None.
                        switch (vobjSRCColumn.Kind) {
                            case Enums.SRC.Kind.TT:
                                switch (vobjBase.SRCBase.T1_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }

                                break;

                            case Enums.SRC.Kind.HT:
                                switch (vobjBase.SRCBase.T1_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }
                                break;

                            case Enums.SRC.Kind.THT:
                                switch (vobjBase.SRCBase.T1_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }
                                // For THT the T2 mapping is swapped (Type1 to Right, Type2 to
                                // Left). This matches the partner chosen further down, where THT's
                                // T2 is set against WEB_LF while T1 is against WEB_RG. HTT keeps
                                // the same mapping as T1.
                                switch (vobjBase.SRCBase.T2_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }
                                break;

                            case Enums.SRC.Kind.HTT:
                                switch (vobjBase.SRCBase.T1_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }
                                switch (vobjBase.SRCBase.T2_Cut) {
                                    case Enums.SRCBase.CutKind.Type1:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Left;
                                        break;
                                    case Enums.SRCBase.CutKind.Type2:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Right;
                                        break;
                                    case Enums.SRCBase.CutKind.Both:
                                        enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Both;
                                        break;
                                }
                                break;

                        }
                        Enums.SRC.Reverse enmReverse;
                        enmReverse = vobjSRCColumn.Reverse;
                        // A single mirror, Vertical or Horizontal, swaps Left and Right in both
                        // details, while None and VertHoriz keep them. Both stays Both in every
                        // case. Example: THT with T2_Cut Type1 gives Right, and Horizontal turns
                        // that into Left.
                        switch (enmReverse) {
                            case Enums.SRC.Reverse.None://なし
                            case Enums.SRC.Reverse.VertHoriz://上下左右反転
                                break;

                            case Enums.SRC.Reverse.Vertical://上下反転
                                if (enmCutName_Dt_FlgUp == Enums.SRCBase.CutDetail.Left) {
                                    enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                } else if (enmCutName_Dt_FlgUp == Enums.SRCBase.CutDetail.Right) {
                                    enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                }
                                if (enmCutName_Dt_FlgDn == Enums.SRCBase.CutDetail.Left) {
                                    enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Right;
                                } else if (enmCutName_Dt_FlgDn == Enums.SRCBase.CutDetail.Right) {
                                    enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Left;
                                }
                                break;

                            case Enums.SRC.Reverse.Horizontal://左右反転
                                if (enmCutName_Dt_FlgUp == Enums.SRCBase.CutDetail.Left) {
                                    enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Right;
                                } else if (enmCutName_Dt_FlgUp == Enums.SRCBase.CutDetail.Right) {
                                    enmCutName_Dt_FlgUp = Enums.SRCBase.CutDetail.Left;
                                }
                                if (enmCutName_Dt_FlgDn == Enums.SRCBase.CutDetail.Left) {
                                    enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Right;
                                } else if (enmCutName_Dt_FlgDn == Enums.SRCBase.CutDetail.Right) {
                                    enmCutName_Dt_FlgDn = Enums.SRCBase.CutDetail.Left;
                                }
                                break;
                        }
                    }
                }

                // T1 sits at MePos FLG_DN against WEB_RG, using the column's own T1PosBasis rather
                // than the fixed HPos basis of the HPLH branch. Cut carries the base's raw
                // CutKind, while Cut_Dt carries the side-adjusted detail from above.
                if (blnFlgT1) {
                    objSub = new Models.SRCColumnSubInfoOne();
                    objSub.ID = 1;
                    objSub.MePos = Enums.SRC.MatPos.FLG_DN;
                    objSub.PartnerID = 0;
                    objSub.InfoPartner = new Models.SRCColumnSubInfoMatPos(Enums.SRC.MatPos.WEB_RG, vobjSRCColumn.T1PosBasis, vobjSRCColumn.T1Pos);
                    objSub.AngleFU = vobjSRCColumn.T1AngleF;
                    objSub.AngleFD = 0;
                    objSub.AngleW = vobjSRCColumn.T1AngleW;
                    if (vblnBase) {
                        objSub.MatID = lngMat_ID_BaseT1;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT1);
                        objSub.MatID_Rect = lngMat_ID_BaseT1Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT1Rect);
                        if (blnBase) {
                            objSub.EdgeF = vobjBase.SRCBase.T1_EdgeF;
                            objSub.EdgeW = vobjBase.SRCBase.T1_EdgeW;
                            objSub.Cut = vobjBase.SRCBase.T1_Cut;
                            objSub.Cut_Dt = enmCutName_Dt_FlgUp;
                        }
                    } else {
                        objSub.MatID = lngMat_ID_T1;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T1);
                        objSub.MatID_Rect = lngMat_ID_T1Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T1Rect);
                        objSub.EdgeF = 0;
                        objSub.EdgeW = 0;
                        objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                        objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    }
                    robjSRCColumnDt.SubInfo.Add(new Models.SRCColumnSubInfoOne(ref objSub));
                }
                if (blnFlgT2) {
                    objSub = new Models.SRCColumnSubInfoOne();
                    objSub.ID = 2;
                    objSub.MePos = Enums.SRC.MatPos.FLG_DN;
                    objSub.PartnerID = 0;

                    // HTT sets T2 against WEB_RG, the same as T1. Every other kind that adds T2
                    // here (THT) uses WEB_LF.
                    if (vobjSRCColumn.Kind == Enums.SRC.Kind.HTT) {
                        objSub.InfoPartner = new Models.SRCColumnSubInfoMatPos(Enums.SRC.MatPos.WEB_RG, vobjSRCColumn.T2PosBasis, vobjSRCColumn.T2Pos);
                    } else {
                        objSub.InfoPartner = new Models.SRCColumnSubInfoMatPos(Enums.SRC.MatPos.WEB_LF, vobjSRCColumn.T2PosBasis, vobjSRCColumn.T2Pos);
                    }
                    objSub.AngleFU = vobjSRCColumn.T2AngleF;
                    objSub.AngleFD = 0;
                    objSub.AngleW = vobjSRCColumn.T2AngleW;
                    if (vblnBase) {
                        objSub.MatID = lngMat_ID_BaseT2;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT2);
                        objSub.MatID_Rect = lngMat_ID_BaseT2Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_BaseT2Rect);
                        if (blnBase) {
                            objSub.EdgeF = vobjBase.SRCBase.T2_EdgeF;
                            objSub.EdgeW = vobjBase.SRCBase.T2_EdgeW;
                            objSub.Cut = vobjBase.SRCBase.T2_Cut;
                            objSub.Cut_Dt = enmCutName_Dt_FlgDn;
                        }
                    } else {
                        objSub.MatID = lngMat_ID_T2;
                        objSub.MatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T2);
                        objSub.MatID_Rect = lngMat_ID_T2Rect;
                        objSub.MatInfo_Rect = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref objMat_T2Rect);
                        objSub.EdgeF = 0;
                        objSub.EdgeW = 0;
                        objSub.Cut = Enums.SRCBase.CutKind.None;//初期化
                        objSub.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    }
                    robjSRCColumnDt.SubInfo.Add(new Models.SRCColumnSubInfoOne(ref objSub));

                }




            }


            // AssignMatPositions runs after all sub entries exist and before the reversal, so the
            // reversal steps below act on the entries as it leaves them.
            AssignMatPositions(vblnBase, ref vobjSRCColumn, ref vobjBase, ref robjSRCColumnDt);

            // This reversal works on the built detail itself. It is separate from the cut-side
            // swap above, which only changed the Cut_Dt values.
            switch (vobjSRCColumn.Reverse) {
                case Enums.SRC.Reverse.Vertical://上下反転


                    //上下反転をHPLH横方向にＰＬに適用
                    robjSRCColumnDt.SubInfo[0].ReverseFLG = true;

                    // ReverseFLG is always set on the web entry. For HPLH every plate entry from
                    // index 1 is flagged too, while the T entries of other kinds are left as they
                    // are.
                    if (vobjSRCColumn.Kind == Enums.SRC.Kind.HPLH) {
                        int lngCnt;
                        for (lngCnt = 1; lngCnt < robjSRCColumnDt.SubInfo.Count; lngCnt++) {
                            robjSRCColumnDt.SubInfo[lngCnt].ReverseFLG = true;
                        }
                    }

                    // The basis toggles between FLG_DN and FLG_UP. Any other basis set by the
                    // earlier steps is kept.
                    if (robjSRCColumnDt.HPosBasis == Enums.SRC.DisBasis.FLG_DN) {
                        robjSRCColumnDt.HPosBasis = Enums.SRC.DisBasis.FLG_UP;
                    } else if (robjSRCColumnDt.HPosBasis == Enums.SRC.DisBasis.FLG_UP) {
                        robjSRCColumnDt.HPosBasis = Enums.SRC.DisBasis.FLG_DN;
                    }
                    // Vertical swaps the web's upper and lower angles and then negates both: FU 5,
                    // FD -3 becomes FU -3, FD 5 after the swap, then FU 3, FD -5.
                    Geometry.CommonUtil.Swap(ref robjSRCColumnDt.SubInfo[0].AngleFU, ref robjSRCColumnDt.SubInfo[0].AngleFD);
                    robjSRCColumnDt.SubInfo[0].AngleFU = -robjSRCColumnDt.SubInfo[0].AngleFU;
                    robjSRCColumnDt.SubInfo[0].AngleFD = -robjSRCColumnDt.SubInfo[0].AngleFD;
                    MirrorVertical(ref robjSRCColumnDt.SubInfo);
                    //  上下反転
                    break;

                case Enums.SRC.Reverse.Horizontal://左右反転
                    // Horizontal only negates, with no swap: FU 5, FD -3 becomes FU -5, FD 3. The
                    // basis and ReverseFLG stay untouched.
                    robjSRCColumnDt.SubInfo[0].AngleFU = -robjSRCColumnDt.SubInfo[0].AngleFU;
                    robjSRCColumnDt.SubInfo[0].AngleFD = -robjSRCColumnDt.SubInfo[0].AngleFD;
                    //左右反転
                    MirrorHorizontal(ref robjSRCColumnDt.SubInfo);

                    break;

                case Enums.SRC.Reverse.VertHoriz://上下左右反転
                    //上下反転をHPLH横方向にＰＬに適用

                    robjSRCColumnDt.SubInfo[0].ReverseFLG = true;

                    if (vobjSRCColumn.Kind == Enums.SRC.Kind.HPLH) {
                        int lngCnt;
                        for (lngCnt = 1; lngCnt < robjSRCColumnDt.SubInfo.Count; lngCnt++) {
                            robjSRCColumnDt.SubInfo[lngCnt].ReverseFLG = true;
                        }
                    }

                    if (robjSRCColumnDt.HPosBasis == Enums.SRC.DisBasis.FLG_DN) {
                        robjSRCColumnDt.HPosBasis = Enums.SRC.DisBasis.FLG_UP;
                    } else if (robjSRCColumnDt.HPosBasis == Enums.SRC.DisBasis.FLG_UP) {
                        robjSRCColumnDt.HPosBasis = Enums.SRC.DisBasis.FLG_DN;
                    }
                    // Swap without negation: FU 5, FD -3 becomes FU -3, FD 5. This matches the
                    // Vertical step followed by the Horizontal one, since their two negations
                    // cancel. The sub entries then get both mirror calls, vertical first.
                    Geometry.CommonUtil.Swap(ref robjSRCColumnDt.SubInfo[0].AngleFU, ref robjSRCColumnDt.SubInfo[0].AngleFD);
                    MirrorVertical(ref robjSRCColumnDt.SubInfo);
                    //  上下反転


                    //左右反転
                    MirrorHorizontal(ref robjSRCColumnDt.SubInfo);

                    break;

                case Enums.SRC.Reverse.None://なし
                    //反転なし
                    break;
            }

            //回転角度を修正
            robjSRCColumnDt.RotAngle = Geometry.zDLCAD.Conv.DEG0to360(robjSRCColumnDt.RotAngle);



            // Base mode only. Every base bolt is added to a new Info_BaseBolt list as a new
            // zDL_Point. The reversal then rewrites entries of this new list, so the list in
            // vobjBase.Bolt.Coord keeps its own entries. Bolts are mirrored only for
            // BaseKind.SRCBase; other base kinds keep the coordinates as given.
            if (vblnBase) {
                robjSRCColumnDt.Info_BaseBolt = new List<Geometry.zDL_Point>();
                for (int i = 0; i < vobjBase.Bolt.Coord.Count; i++) {
                    robjSRCColumnDt.Info_BaseBolt.Add(new Geometry.zDL_Point(vobjBase.Bolt.Coord[i]));
                }
                //ＳＲＣ進行方向左右反転
                if (vobjBase.BaseKind == Enums.Base.Kind.SRCBase) {
                    // Uses the same Reverse value as the sub entries, so Vertical negates each
                    // bolt's Y, Horizontal its X, and VertHoriz both.
                    SRC_Reverse_Coord(vobjSRCColumn.Reverse, ref robjSRCColumnDt.Info_BaseBolt);
                }
            }


            // Runs last, after angle normalisation and the bolt copy, so it receives the final
            // reversed detail.
            BuildFacesAndBands(vblnBase, ref vobjSRCColumn, ref vobjBase, ref robjSRCColumnDt);


        }
    }
}
