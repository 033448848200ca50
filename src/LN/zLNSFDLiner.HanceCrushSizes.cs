/*
 * Builds size strings and related values for zLNSFDLiner parts by reading stored geometry and
 * looking up materials through Get_BzMaterial and Get_Material. Get_MaterialHanceSizeString
 * decides which end of a part is "In" and which is "Out", rounds the Hance dimensions, and calls
 * Check_Hance_ExtendLR. That check compares adjacent FlgUL/FlgDR line pairs against the bz
 * material's FH/WH, and its flags can replace the Out values before BarModel.GetSizeMakeString
 * formats them. The two Get_CoreCrushSizeString overloads run the same gates and read sizes from
 * the columns below and above the core. Get_MstJointGap reads a gap value from one of two master
 * stores.
 */
using System;
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    #region zLNSFDLiner Class

    /// <summary>
    /// SFDLinerを操作する機能を提供します
    /// </summary>
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 指定された部材の追加ハンチ部の折板の外側かどうかのチェックを行います
        /// </summary>
        /// <param name="vobjMaterialParts">チェック部材情報</param>
        /// <param name="rblnFLG">True(FLG外側にしか追加ハンチが折板でない)</param>
        /// <param name="rblnWEB">True(WEB外側にしか追加ハンチが折板でない)</param>
        /// <returns>結果(True:折板である、False:折板でない)</returns>
        public bool Check_Hance_ExtendLR(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, out bool rblnFLG, out bool rblnWEB)
        {
            // Both flags are cleared first, so every early false return leaves them false.
            rblnFLG = false;
            rblnWEB = false;

            // No Hance, a zero LF_Height, or FlgUL and FlgDR lists of different lengths all give
            // false. The loops below index both lists with the same i and i+1, so their counts
            // must match.
            if (vobjMaterialParts.Hance == null) { return false; }
            if (vobjMaterialParts.Hance.LF_Height == 0) { return false; }
            if (vobjMaterialParts.Hance.FlgUL.Count != vobjMaterialParts.Hance.FlgDR.Count) { return false; }

            SteelFrame.BarModel.BarTypes.Material objBzMaterial = null;
            // The returned bz material supplies FH and WH, which are the offsets the line pairs
            // are measured against.
            this.Get_BzMaterial(vobjMaterialParts.BzMatID, out objBzMaterial);

            List<int> intListFLG = new List<int>();
            List<int> intListWEB = new List<int>();
            double dblSize1;	//外追加部材高さ
            double dblSize2;	//外追加部材幅

            // For the four Vertical sets, the FLG pass compares against FH and the WEB pass
            // against WH. Every other set reverses this. The Horizontal sets get their lists
            // swapped again further down.
            if (vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                dblSize1 = objBzMaterial.FH;
                dblSize2 = objBzMaterial.WH;
            }
            else
            { 
                dblSize1 = objBzMaterial.WH;
                dblSize2 = objBzMaterial.FH;
            }

            //UPのFLG外追加チェック
            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count - 1; i++)
            {
                // With n lines per list there are n-1 pair indices, 0 to n-2. Each line here runs
                // from the FlgDR start point (Ps) to the matching FlgUL start point, so it crosses
                // between the two lists.
                zDL_3DLine[] LineUP = new zDL_3DLine[2];
                LineUP[0] = new zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Ps, ref vobjMaterialParts.Hance.FlgUL[i].Ps);
                LineUP[1] = new zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i + 1].Ps, ref vobjMaterialParts.Hance.FlgUL[i + 1].Ps);
                // A pair is skipped when LineOnPointEX returns true for these three points. Only
                // otherwise is NormalLineUnit asked to form a normal from the same three points.
                bool blnOn = Geometry3D.Check.LineOnPointEX(ref LineUP[0].Ps, ref LineUP[1].Ps, ref LineUP[1].Pe);
                if (blnOn == false)
                {
                    zDL_3DPoint LineUPPs = LineUP[0].Ps;
                    zDL_3DPoint LineUPRg = default(zDL_3DPoint);
                    // LineUPRg receives the unit normal of the plane through the first line's Ps,
                    // the second line's Ps and the first line's Pe. It later serves as the
                    // measuring plane's normal.
                    Geometry3D.Vector.NormalLineUnit(ref LineUP[0].Ps, ref LineUP[1].Ps, ref LineUP[0].Pe, ref LineUPRg);

                    zDL_3DLine[] LineDN = new zDL_3DLine[2];
                    // The same construction is repeated on the Pe end points, giving a second
                    // normal, LineDNRg.
                    LineDN[0] = new zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i].Pe, ref vobjMaterialParts.Hance.FlgUL[i].Pe);
                    LineDN[1] = new zDL_3DLine(ref vobjMaterialParts.Hance.FlgDR[i + 1].Pe, ref vobjMaterialParts.Hance.FlgUL[i + 1].Pe);
                    bool blnOn2 = Geometry3D.Check.LineOnPointEX(ref LineDN[0].Ps, ref LineDN[1].Ps, ref LineDN[1].Pe);
                    if (blnOn2 == false)
                    {
                        zDL_3DPoint LineDNPs = LineDN[0].Ps;
                        zDL_3DPoint LineDNRg = default(zDL_3DPoint);
                        Geometry3D.Vector.NormalLineUnit(ref LineDN[0].Ps, ref LineDN[1].Ps, ref LineDN[0].Pe, ref LineDNRg);

                        // The pair counts only when the two normals are at angle 0 under
                        // Comp.DEG's tolerance, that is, when the two planes face the same way.
                        double dblAng = Geometry3D.Angle.Vector2(ref LineUPRg, ref LineDNRg);
                        if (zDLCAD.Comp.DEG(dblAng, 0))
                        {
                            zDLPlane3D objPlane = new zDLPlane3D();
                            // A plane through the UP start point with normal LineUPRg is built,
                            // and Dis_Vertical measures how far the DN start point lies from it.
                            objPlane.CalcPlaneVector(ref LineUPRg, ref LineUPPs);
                            double dblDis = objPlane.Dis_Vertical(ref LineDNPs);

                            // If that distance equals dblSize1 under Comp.Dbl, the pair index is
                            // recorded. Example: a Vertical set with FH 200 and a measured
                            // distance of 200 adds i.
                            if (zDLCAD.Comp.Dbl(dblDis, dblSize1))
                            {
                                intListFLG.Add(i);
                            }
                        }
                    }
                }
            }

            //UPのWEB外追加チェック
            for (int i = 0; i < vobjMaterialParts.Hance.FlgUL.Count - 1; i++)
            {
                zDL_3DLine[] LineUP = new zDL_3DLine[2];
                // This WEB pass uses the FlgUL lines i and i+1 themselves for the UP side and the
                // FlgDR lines for the DN side, instead of lines drawn across the two lists.
                // Matches are compared with dblSize2.
                LineUP[0] = vobjMaterialParts.Hance.FlgUL[i];
                LineUP[1] = vobjMaterialParts.Hance.FlgUL[i + 1];
                bool blnOn = Geometry3D.Check.LineOnPointEX(ref LineUP[0].Ps, ref LineUP[1].Ps, ref LineUP[1].Pe);
                if (blnOn == false)
                {
                    zDL_3DPoint LineUPPs = LineUP[0].Ps;
                    zDL_3DPoint LineUPRg = default(zDL_3DPoint);
                    Geometry3D.Vector.NormalLineUnit(ref LineUP[0].Ps, ref LineUP[1].Ps, ref LineUP[0].Pe, ref LineUPRg);

                    zDL_3DLine[] LineDN = new zDL_3DLine[2];
                    LineDN[0] = vobjMaterialParts.Hance.FlgDR[i];
                    LineDN[1] = vobjMaterialParts.Hance.FlgDR[i + 1];
                    bool blnOn2 = Geometry3D.Check.LineOnPointEX(ref LineDN[0].Ps, ref LineDN[1].Ps, ref LineDN[1].Pe);
                    if (blnOn2 == false)
                    {
                        zDL_3DPoint LineDNPs = LineDN[0].Ps;
                        zDL_3DPoint LineDNRg = default(zDL_3DPoint);
                        Geometry3D.Vector.NormalLineUnit(ref LineDN[0].Ps, ref LineDN[1].Ps, ref LineDN[0].Pe, ref LineDNRg);

                        double dblAng = Geometry3D.Angle.Vector2(ref LineUPRg, ref LineDNRg);
                        if (zDLCAD.Comp.DEG(dblAng, 0))
                        {
                            zDLPlane3D objPlane = new zDLPlane3D();
                            objPlane.CalcPlaneVector(ref LineUPRg, ref LineUPPs);
                            double dblDis = objPlane.Dis_Vertical(ref LineDNPs);

                            // A match here records i in the WEB list. As in the FLG pass, each i
                            // is added at most once, so every list holds unique indices in
                            // ascending order.
                            if (zDLCAD.Comp.Dbl(dblDis, dblSize2))
                            {
                                intListWEB.Add(i);
                            }
                        }
                    }
                }
            }

            //前後は、ナシ
            if (intListFLG.Count == 0 && intListWEB.Count == 0)
            {
                // When neither pass found a matching pair, the method returns false without
                // further work.
                return false;
            }

            //--- 前後チェック START ---
            int intMax = vobjMaterialParts.Hance.FlgUL.Count - 2;
            // intMax is the last pair index, Count-2. Pass 0 works on the FLG list and pass 1 on
            // the WEB list. intList refers to the same list object, so the removals change
            // intListFLG and intListWEB directly.
            for (int pass = 0; pass < 2; pass++)
            {
                List<int> intList;
                if (pass == 0)
                {
                    intList = intListFLG;
                }
                else
                {
                    intList = intListWEB;
                }

                if (intList.Count > 0)
                {
                    // A HashSet is used so that an index found by both the leading and trailing
                    // scans is removed only once. When every pair from 0 to intMax matched, both
                    // scans cover the whole list and it ends up empty.
                    HashSet<int> intListDel = new HashSet<int>();
                    // This removes the run of consecutive indices that starts at 0. Example: with
                    // [0,1,3,5] and intMax 5, the leading run {0,1} and the trailing run {5} are
                    // removed, leaving [3].
                    if (intList[0] == 0)
                    {
                        int intCheckNo = 0;
                        for (int i = 0; i < intList.Count; i++)
                        {
                            if (intList[i] != intCheckNo) { break; }
                            intListDel.Add(intList[i]);
                            intCheckNo++;
                        }
                    }

                    // This is the mirror scan, walking backwards from intMax while each index is
                    // exactly one below the previous one.
                    if (intList[intList.Count - 1] == intMax)
                    {
                        int intCheckNo = intMax;
                        for (int i = intList.Count - 1; i >= 0; i--)
                        {
                            if (intList[i] != intCheckNo) { break; }
                            intListDel.Add(intList[i]);
                            intCheckNo--;
                        }
                    }

                    if (intListDel.Count > 0)
                    {
                        foreach (int i in intListDel)
                        {
                            // List.Remove drops the first match, which is enough because the
                            // indices are unique.
                            intList.Remove(i);
                        }
                    }
                }
            }

            //--- 前後チェック END ---

            if (vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp ||
                vobjMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown)
            {
                //ここでFLGとWEBのデータを逆転させる
                CommonUtil.Swap(ref intListFLG, ref intListWEB);
            }

            // For the Horizontal sets the two lists were just swapped. In those sets the FLG list
            // was measured against WH and the WEB list against FH. After the swap, for both
            // Vertical and Horizontal sets, a FLG result means an offset equal to FH and a WEB
            // result means an offset equal to WH.
            if (intListFLG.Count > 0)
            {
                rblnFLG = true;
            }

            if (intListWEB.Count > 0)
            {
                rblnWEB = true;
            }

            // A flag is only set when indices survived the removal of the runs at both ends, so
            // only interior matches make the result true.
            if (rblnFLG == true || rblnWEB == true)
            {
                //外追加ハンチ折板である
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 5つの値から作図設定で設定されている形式で文字列化して返す
        /// </summary>
        /// <param name="vobjMaterial">部材情報</param>
        /// <param name="vintPartsNo">部材内部材番号</param>
        /// <param name="rdblInWH">内部側のWH値を返す</param>
        /// <param name="rdblInFH">内部側のFH値を返す</param>
        /// <param name="rdblOutWH">外部側のWH値を返す</param>
        /// <param name="rdblOutFH">外部側のFH値を返す</param>
        /// <returns>文字列データ</returns>
        public string Get_MaterialHanceSizeString(ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, out double rdblInWH, out double rdblInFH, out double rdblOutWH, out double rdblOutFH)
        {
            // The four outputs start at zero, so every "" return also leaves them at zero.
            rdblInWH = 0;
            rdblInFH = 0;
            rdblOutWH = 0;
            rdblOutFH = 0;

            zLNSFDLiner.Types.MaterialParts objMaterialParts = vobjMaterial.Parts[vintPartsNo];
            // An empty string is returned when the part has no Hance or its LF_Height is zero, the
            // same early exits used by Check_Hance_ExtendLR.
            if (objMaterialParts.Hance == null) { return ""; }
            if (objMaterialParts.Hance.LF_Height == 0) { return ""; }

            BarModel.BarTypes.Material objBzMaterial = null;
            this.Get_BzMaterial(objMaterialParts.BzMatID, out objBzMaterial);

            // The edge decides whether the LF values or the RG values become "In". It stays Start
            // unless one of the Girder cases below chooses End.
            zLNSFDLiner.Enums.MaterialEdge defMaterialEdge = zLNSFDLiner.Enums.MaterialEdge.Start;
            if (vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Girder)
            {
                zLNSFDLiner.Enums.InpType enmInpType;
                int intSteelType;
                byte bytFire;
                byte bytChar;

                // Only bytFire from the decoded Code is used here. The value 0 runs the connection
                // checks, 2 always picks End, and any other value keeps Start.
                Conv_CodeToInfo(vobjMaterial.Code, out enmInpType, out intSteelType, out bytFire, out bytChar);
                if (bytFire == 0)
                {
                    // If LF is CoreT, or LF is PartsT to a Column or Post material, Start is kept.
                    // Otherwise End is chosen when RG is CoreT, or when RG is PartsT to a Column
                    // or Post. Example: LF PartsT to another girder with RG CoreT gives End.
                    if (vobjMaterial.LF.Kind != zLNSFDLiner.Enums.MaterialConnectKind.CoreT)
                    {
                        bool blnColumn = false;
                        if (vobjMaterial.LF.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT)
                        {
                            zLNSFDLiner.Types.Material objConnectMaterial;
                            // A failed lookup leaves blnColumn false, so the RG side is still
                            // examined.
                            bool blnRet1 = this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjMaterial.LF.ID, out objConnectMaterial);
                            if (blnRet1 == true)
                            {
                                if (objConnectMaterial.InpType == zLNSFDLiner.Enums.InpType.Column ||
                                    objConnectMaterial.InpType == zLNSFDLiner.Enums.InpType.Post)
                                {
                                    blnColumn = true;
                                }
                            }
                        }

                        if (blnColumn == false)
                        {
                            if (vobjMaterial.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreT)
                            {
                                defMaterialEdge = zLNSFDLiner.Enums.MaterialEdge.End;
                            }
                            else if (vobjMaterial.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT)
                            {
                                zLNSFDLiner.Types.Material objConnectMaterial2;
                                bool blnRet2 = this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjMaterial.RG.ID, out objConnectMaterial2);
                                if (blnRet2 == true)
                                {
                                    if (objConnectMaterial2.InpType == zLNSFDLiner.Enums.InpType.Column ||
                                        objConnectMaterial2.InpType == zLNSFDLiner.Enums.InpType.Post)
                                    {
                                        defMaterialEdge = zLNSFDLiner.Enums.MaterialEdge.End;
                                    }
                                }
                            }
                        }
                    }
                }
                else if (bytFire == 2)
                {
                    // bytFire 2 picks End without looking at either connection.
                    defMaterialEdge = zLNSFDLiner.Enums.MaterialEdge.End;
                }
            }

            double[] dblInWH = new double[2];
            double[] dblInFH = new double[2];
            // Index 0 holds the LF-side value and index 1 the RG-side value. Vertical sets take WH
            // from the Heights and FH from the Widths, and the other sets take them the other way
            // round.
            if (objMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                objMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                objMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft ||
                objMaterialParts.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight)
            {
                dblInWH[0] = objMaterialParts.Hance.LF_Height;
                dblInWH[1] = objMaterialParts.Hance.RG_Height;
                dblInFH[0] = objMaterialParts.Hance.LF_Width;
                dblInFH[1] = objMaterialParts.Hance.RG_Width;
            }
            else
            {
                dblInWH[0] = objMaterialParts.Hance.LF_Width;
                dblInWH[1] = objMaterialParts.Hance.RG_Width;
                dblInFH[0] = objMaterialParts.Hance.LF_Height;
                dblInFH[1] = objMaterialParts.Hance.RG_Height;
            }

            int i;
            for (i = 0; i < dblInWH.Length; i++)
            {
                // All four values pass through CommonUtil.Round with 10 before they are assigned
                // to the outputs.
                dblInWH[i] = CommonUtil.Round(dblInWH[i], 10);
            }
            for (i = 0; i < dblInFH.Length; i++)
            {
                dblInFH[i] = CommonUtil.Round(dblInFH[i], 10);
            }

            // Start makes LF the In side and RG the Out side, and End swaps them. Example: a
            // Vertical set with LF_Height 300, RG_Height 500 and End gives rdblInWH 500 and
            // rdblOutWH 300.
            if (defMaterialEdge == zLNSFDLiner.Enums.MaterialEdge.Start)
            {
                rdblInWH = dblInWH[0];
                rdblInFH = dblInFH[0];
                rdblOutWH = dblInWH[1];
                rdblOutFH = dblInFH[1];
            }
            else
            {
                rdblInWH = dblInWH[1];
                rdblInFH = dblInFH[1];
                rdblOutWH = dblInWH[0];
                rdblOutFH = dblInFH[0];
            }

            //外追加ハンチ折板かどうかのチェック
            bool blnFLG;
            bool blnWEB;
            // When a flag is set, In for that pair becomes the larger of In and Out, and Out is
            // replaced by the bz material's own value. Example: In FH 250, Out FH 400 and bz FH
            // 200 become In 400, Out 200.
            bool blnRet = this.Check_Hance_ExtendLR(objMaterialParts, out blnFLG, out blnWEB);
            if (blnRet == true)
            {
                if (blnFLG == true)
                {
                    if (rdblInFH < rdblOutFH)
                    {
                        rdblInFH = rdblOutFH;
                    }
                    rdblOutFH = objBzMaterial.FH;
                }

                if (blnWEB == true)
                {
                    if (rdblInWH < rdblOutWH)
                    {
                        rdblInWH = rdblOutWH;
                    }
                    rdblOutWH = objBzMaterial.WH;
                }
            }

            // For H_H_RD and BOX_RD both pairs are swapped. Each dimension then uses its larger
            // value for both the In and Out positions of the string. The out parameters keep the
            // swapped but not the maxed values. Example: In 300 and Out 350 pass 350 twice.
            if (objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.H_H_RD ||
                objBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.BOX_RD)
            {
                CommonUtil.Swap(ref rdblInWH, ref rdblInFH);
                CommonUtil.Swap(ref rdblOutWH, ref rdblOutFH);

                double dblInW = rdblInWH;
                if (dblInW < rdblOutWH)
                {
                    dblInW = rdblOutWH;
                }

                double dblInH = rdblInFH;
                if (dblInH < rdblOutFH)
                {
                    dblInH = rdblOutFH;
                }

                return SteelFrame.BarModel.GetSizeMakeString("", dblInW, dblInW, dblInH, dblInH, objBzMaterial.WT, objBzMaterial.FT);
            }
            else
            {
                // Other shapes pass In and Out separately, in the order In WH, Out WH, In FH, Out
                // FH, followed by the bz material's WT and FT.
                return SteelFrame.BarModel.GetSizeMakeString("", rdblInWH, rdblOutWH, rdblInFH, rdblOutFH, objBzMaterial.WT, objBzMaterial.FT);
            }
        }
        
        /// <summary>
        /// コアクラッシュの矩形BOXサイズをサイズ表示に用いる文字列を返します
        /// </summary>
        /// <param name="vobjCore">対象のコア情報</param>
        /// <param name="vintPanelIndex">対象のパネルインデックス</param>
        /// <returns>文字列</returns>
        public string Get_CoreCrushSizeString(ref zLNSFDLiner.Types.Core vobjCore, int vintPanelIndex)
        {
            //0.コアクラッシュでない時、ペアになっている(折り返した)時、一枚スパンでない時は"" を返す
            //1.Core情報から、それぞれの幅、高さを取得

            //---[0]
            if (vobjCore.Crush == false) { return ""; }
            // vintPanelIndex indexes PanelInfo directly. An empty string results unless Crush is
            // set, Pair is Single, the first PartsInfo entry is not Spread, and the panel
            // material's shape is C or C_WEB_EXPAND.
            zLNSFDLiner.Types.CorePanelInfo objCorePanelInfo = vobjCore.PanelInfo[vintPanelIndex];
            if (objCorePanelInfo.Pair != BarModel.BarEnums.Pair.Single) { return ""; }
            zLNSFDLiner.Types.CorePanelPartsInfo objCorePanelPartsInfo = objCorePanelInfo.PartsInfo[0];
            if (objCorePanelPartsInfo.Spread == true) { return ""; }
            zLNSFDLiner.Types.MaterialParts2 objMaterialParts2 = vobjCore.Material[objCorePanelPartsInfo.MaterialNo];
            // Slot 0 holds the panel's own material, used only for WT. Slot 1 is filled from
            // ColumnDnID and slot 2 from ColumnUpID.
            BarModel.BarTypes.Material[] objMaterial = new BarModel.BarTypes.Material[3];
            this.Get_BzMaterial(objMaterialParts2.BzMatID, out objMaterial[0]);
            if (objMaterial[0].Shape != BarModel.BarEnums.Shape.C &&
                objMaterial[0].Shape != BarModel.BarEnums.Shape.C_WEB_EXPAND)
            {
                return "";
            }

            //---[0.5]COREの平行四辺形割れチェック
            zLNSFDLiner.Types.MaterialCoord objMaterialCoord = (zLNSFDLiner.Types.MaterialCoord)objMaterialParts2.Coord;
            // Direction vectors are taken for the Core line and the four frame lines. If all four
            // frame lines are at angle 0 to the core under Comp.DEG, "" is returned, so only a
            // core whose frame lines do not all run along it produces a size.
            zDL_3DPoint[] usrLineVector = new zDL_3DPoint[5];
            Geometry3D.Vector.Line(ref objMaterialCoord.Core.Ps, ref objMaterialCoord.Core.Pe, ref usrLineVector[0]);

            Geometry3D.Vector.Line(ref objMaterialCoord.FrameLD.Ps, ref objMaterialCoord.FrameLD.Pe, ref usrLineVector[1]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameRD.Ps, ref objMaterialCoord.FrameRD.Pe, ref usrLineVector[2]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameLU.Ps, ref objMaterialCoord.FrameLU.Pe, ref usrLineVector[3]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameRU.Ps, ref objMaterialCoord.FrameRU.Pe, ref usrLineVector[4]);
            bool blnPara = true;
            for (int i = 1; i < usrLineVector.Length; i++)
            {
                double dblAng = Geometry3D.Angle.Vector2(ref usrLineVector[0], ref usrLineVector[i]);
                if (zDLCAD.Comp.DEG(dblAng, 0) == false)
                {
                    blnPara = false;
                    break;
                }
            }
            if (blnPara == true) { return ""; }

            //---[1]
            //下鉛直はCoreColumn
            zLNSFDLiner.Types.Material objMaterialDn;
            // The boolean result of Get_Material is not checked here. Each column's first part
            // supplies the bz material ID.
            this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjCore.ColumnDnID, out objMaterialDn);
            this.Get_BzMaterial(objMaterialDn.Parts[0].BzMatID, out objMaterial[1]);

            //上鉛直はCoreColumn
            zLNSFDLiner.Types.Material objMaterialUp;
            this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjCore.ColumnUpID, out objMaterialUp);
            this.Get_BzMaterial(objMaterialUp.Parts[0].BzMatID, out objMaterial[2]);

            // The arguments are, in order: the down column's WH, the up column's WH, the down
            // column's FH, the up column's FH, the panel material's WT, and 0.
            return BarModel.GetSizeMakeString("", objMaterial[1].WH, objMaterial[2].WH, objMaterial[1].FH, objMaterial[2].FH, objMaterial[0].WT, 0);
        }

        /// <summary>
        /// コアクラッシュの矩形BOXサイズをサイズ表示に用いる文字列を返します
        /// </summary>
        /// <param name="vobjCore">対象のコア情報</param>
        /// <param name="vintPanelIndex">対象のパネルインデックス</param>
        /// <param name="rdblWH1">WH1を返します</param>
        /// <param name="rdblWH2">WH2を返します</param>
        /// <param name="rdblFH1">FH1を返します</param>
        /// <param name="rdblFH2">FH2を返します</param>
        /// <returns>文字列</returns>
        public string Get_CoreCrushSizeString(ref zLNSFDLiner.Types.Core vobjCore, int vintPanelIndex, out double rdblWH1, out double rdblWH2, out double rdblFH1, out double rdblFH2)
        {
            // This overload runs the same gates and reads the same sources as the one above, and
            // also hands out the four column sizes. They stay at zero whenever "" is returned.
            rdblWH1 = 0;
            rdblWH2 = 0;
            rdblFH1 = 0;
            rdblFH2 = 0;

            //0.コアクラッシュでない時、ペアになっている(折り返した)時、一枚スパンでない時は"" を返す
            //1.Core情報から、それぞれの幅、高さを取得
            BarModel.BarTypes.Material[] objMaterial = new BarModel.BarTypes.Material[3];

            //---[0]
            if (vobjCore.Crush == false) { return ""; }
            zLNSFDLiner.Types.CorePanelInfo objCorePanelInfo = vobjCore.PanelInfo[vintPanelIndex];
            if (objCorePanelInfo.Pair != BarModel.BarEnums.Pair.Single) { return ""; }
            zLNSFDLiner.Types.CorePanelPartsInfo objCorePanelPartsInfo = objCorePanelInfo.PartsInfo[0];
            if (objCorePanelPartsInfo.Spread == true) { return ""; }
            zLNSFDLiner.Types.MaterialParts2 objMaterialParts2 = vobjCore.Material[objCorePanelPartsInfo.MaterialNo];
            this.Get_BzMaterial(objMaterialParts2.BzMatID, out objMaterial[0]);
            if (objMaterial[0].Shape != BarModel.BarEnums.Shape.C &&
                objMaterial[0].Shape != BarModel.BarEnums.Shape.C_WEB_EXPAND)
            {
                return "";
            }

            //---[0.5]COREの平行四辺形割れチェック
            zLNSFDLiner.Types.MaterialCoord objMaterialCoord = (zLNSFDLiner.Types.MaterialCoord)objMaterialParts2.Coord;
            zDL_3DPoint[] usrLineVector = new zDL_3DPoint[5];
            Geometry3D.Vector.Line(ref objMaterialCoord.Core.Ps, ref objMaterialCoord.Core.Pe, ref usrLineVector[0]);

            Geometry3D.Vector.Line(ref objMaterialCoord.FrameLD.Ps, ref objMaterialCoord.FrameLD.Pe, ref usrLineVector[1]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameRD.Ps, ref objMaterialCoord.FrameRD.Pe, ref usrLineVector[2]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameLU.Ps, ref objMaterialCoord.FrameLU.Pe, ref usrLineVector[3]);
            Geometry3D.Vector.Line(ref objMaterialCoord.FrameRU.Ps, ref objMaterialCoord.FrameRU.Pe, ref usrLineVector[4]);
            bool blnPara = true;
            for (int i = 1; i < usrLineVector.Length; i++)
            {
                double dblAng = Geometry3D.Angle.Vector2(ref usrLineVector[0], ref usrLineVector[i]);
                if (zDLCAD.Comp.DEG(dblAng, 0) == false)
                {
                    blnPara = false;
                    break;
                }
            }
            if (blnPara == true) { return ""; }

            //---[1]
            //下鉛直はCoreColumn
            zLNSFDLiner.Types.Material objMaterialDn;
            this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjCore.ColumnDnID, out objMaterialDn);
            this.Get_BzMaterial(objMaterialDn.Parts[0].BzMatID, out objMaterial[1]);

            //上鉛直はCoreColumn
            zLNSFDLiner.Types.Material objMaterialUp;
            this.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjCore.ColumnUpID, out objMaterialUp);
            this.Get_BzMaterial(objMaterialUp.Parts[0].BzMatID, out objMaterial[2]);

            // WH1 and FH1 come from the down column and WH2 and FH2 from the up column, matching
            // their order in the string.
            rdblWH1 = objMaterial[1].WH;
            rdblWH2 = objMaterial[2].WH;
            rdblFH1 = objMaterial[1].FH;
            rdblFH2 = objMaterial[2].FH;

            return BarModel.GetSizeMakeString("", objMaterial[1].WH, objMaterial[2].WH, objMaterial[1].FH, objMaterial[2].FH, objMaterial[0].WT, 0);
        }

        /// <summary>
        /// 継手Tの「交差部のそれぞれに使用された接合自動作図マスタのIDから継手(施工条件)中心までの補正間隔」の値を取得する
        /// </summary>
        /// <param name="vobj_zLNBzMst">アプリケーションに依存する継手自動作図マスタの読込クラス</param>
        /// <param name="vobj_zLNBzMstP">アプリケーションに依存する部材(施工条件)自動作図マスタの読込クラス</param>
        /// <param name="vobjJointT">継手T情報</param>
        /// <returns>「継手中心」に移動するための値</returns>
        public double Get_MstJointGap(ref SteelMaster vobj_zLNBzMst, ref MasterDataStore2 vobj_zLNBzMstP, ref zLNSFDLiner.Types.JointT vobjJointT)
        {
            // MstKind selects which store to read by MasterId: Joint reads from the SteelMaster
            // and Piece reads from the MasterDataStore2. A failed lookup or any other kind returns
            // 0.
            SteelMaster.Models.Joint objJoint = null;
            MasterDataStore2.Records.Piece objPiece = null;

            if (vobjJointT.MstKind == SteelMaster.Enums.MstKind.Joint)
            {
                bool blnRet = vobj_zLNBzMst.GetData_Joint(vobjJointT.MasterId, out objJoint);
                if (blnRet == false) { return 0; }
            }
            else if (vobjJointT.MstKind == SteelMaster.Enums.MstKind.Piece)
            {
                bool blnRet = vobj_zLNBzMstP.GetData_Piece(vobjJointT.MasterId, out objPiece);
                if (blnRet == false) { return 0; }
            }
            else
            {
                return 0;
            }

            // For a Joint record, GapMstType WEB takes Gap, FLG takes GapFLG, and any other type
            // leaves 0. A Piece record always takes its Gap, whatever the GapMstType.
            double dblGap = 0;
            if (objJoint != null)
            {
                if (vobjJointT.GapMstType == zLNSFDLiner.Enums.JointTGapMstType.WEB)
                {
                    dblGap = objJoint.Gap;
                }
                else if (vobjJointT.GapMstType == zLNSFDLiner.Enums.JointTGapMstType.FLG)
                {
                    dblGap = objJoint.GapFLG;
                }
            }
            else if (objPiece != null)
            {
                dblGap = objPiece.Gap;
            }

            return dblGap;
        }
    }
    #endregion
}
