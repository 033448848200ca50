/*
 * Converts a material's RC frame values into offsets of its straight parts' side faces. A master
 * record from Get_RCMst_Material (RC column or RC girder) fills a face-keyed table 1 to 4. For an
 * SRC column the table is re-paired according to its reverse setting. Missing faces become 0,
 * Edit_RCFrame entries override, and HoopSpan may be subtracted. For each straight part, the four
 * side planes are shifted along their normals by the mapped values (scaled for flange tilt on
 * girders). Adjacent shifted planes are intersected into edge lines, and those lines are cut by
 * the part's original end planes to recompute its eight frame corner points in udtOldCoord.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.CompilerServices;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// RC_Frame材料データ変換。
        /// </summary>
        /// <param name="robjMaterial">材料データ</param>
        /// <param name="vblnHoop">隣接する帯筋部材及び揃えて後退して調整する</param>
        /// <param name="vblnNonRCFrame_Zero">RC_Frame入力のない材料場合、使用する。falseなら、変換中止。trueならゼロとして、変換進む。</param>
        public static bool Conv_RCFrame_Material(ref Types.Material robjMaterial, SteelMaster vobj_zLNBzMst, MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner, bool vblnHoop, bool vblnNonRCFrame_Zero)
        {
            //■RC_Frame

            Dictionary<byte, double> objFrame = new Dictionary<byte, double>();

            // Both are set by Get_RCMst_Material: uMstKind chooses the branch below, and uintMstID
            // is the key passed to the RC column or RC girder lookup.
            SteelMaster.Enums.MstKind uMstKind;
            int uintMstID;

            // Resolves which master record backs this material; uMstKind picks the branch below
            // and uintMstID is the key into that record kind.
            Get_RCMst_Material(vobj_zLNBzMst2, robjMaterial, out uMstKind, out uintMstID);
            switch (uMstKind)	//'○材料的要素の再評価(記号流用していますが元データではない)
            {
                // The column branch is the only one that fills the table from an RC column record,
                // and the only one that can re-pair faces for an SRC column.
                case SteelMaster.Enums.MstKind.RCColumn:
                    MasterDataStore.Records.RCColumn udt_RCColumn;
                    // If the record is missing, the method either aborts or goes on with an empty
                    // table that is padded with zeros further down.
                    if (vobj_zLNBzMst2.GetData_RCColumn(uintMstID, out udt_RCColumn) == false)
                    {
                        // Returning false here stops the method before Conv_MaterialCoord_Slant is
                        // called, so no part coordinates are touched.
                        if (vblnNonRCFrame_Zero == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        // Column faces are rotated one place against the record fields: face 1
                        // takes Frame2, face 2 takes Frame3, face 3 takes Frame4 and face 4 takes
                        // Frame1.
                        objFrame.Add(1, udt_RCColumn.Frame2);
                        objFrame.Add(2, udt_RCColumn.Frame3);
                        objFrame.Add(3, udt_RCColumn.Frame4);
                        objFrame.Add(4, udt_RCColumn.Frame1);
                        // This test uses the material's own MstKind and MstID against the
                        // SteelMaster store, not the uMstKind resolved above.
                        if (robjMaterial.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
                        {
                            SteelMaster.Models.SRCColumn udt_SRCColumn;
                            // If the SRC column record is not found, the rotated values stay as
                            // they are.
                            if (vobj_zLNBzMst.GetData_SRCColumn(robjMaterial.MstID, out udt_SRCColumn))
                            {
                                //'○入力時と反対表裏はデータの見方が違い出すのでここで変換
                                switch (udt_SRCColumn.Reverse)
                                {
                                    // Swaps faces 2 and 4 only; for example {1:a,2:b,3:c,4:d}
                                    // becomes {1:a,2:d,3:c,4:b}.
                                    case SteelMaster.Enums.SRC.Reverse.Vertical:	//'○縦
                                        double[] udbl縦変換値 = { objFrame[2], objFrame[4] };
                                        objFrame[2] = udbl縦変換値[1];
                                        objFrame[4] = udbl縦変換値[0];
                                        break;
                                    // Swaps faces 1 and 3 only; for example {1:a,2:b,3:c,4:d}
                                    // becomes {1:c,2:b,3:a,4:d}.
                                    case SteelMaster.Enums.SRC.Reverse.Horizontal:	//'○横
                                        double[] udbl横変換値 = { objFrame[1], objFrame[3] };
                                        objFrame[1] = udbl横変換値[1];
                                        objFrame[3] = udbl横変換値[0];
                                        break;
                                    // All four values are copied first so no swap reads a value
                                    // already overwritten; {1:a,2:b,3:c,4:d} becomes
                                    // {1:c,2:d,3:a,4:b}.
                                    case SteelMaster.Enums.SRC.Reverse.VertHoriz:	//'○縦＋横
                                        double[] udbl縦横変換値 = { objFrame[1], objFrame[2], objFrame[3], objFrame[4] };
                                        objFrame[1] = udbl縦横変換値[2];
                                        objFrame[3] = udbl縦横変換値[0];
                                        objFrame[2] = udbl縦横変換値[3];
                                        objFrame[4] = udbl縦横変換値[1];
                                        break;
                                }
                            }
                        }
                    }
                    break;
                // Girder faces map straight from named fields with no rotation and no reverse
                // handling.
                case SteelMaster.Enums.MstKind.RCGirder:
                    //'○登録済みのId取得
                    MasterDataStore.Records.RCGirder udt_RCGirder;
                    if (vobj_zLNBzMst2.GetData_RCGirder(uintMstID, out udt_RCGirder) == false)
                    {
                        if (vblnNonRCFrame_Zero == false)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        objFrame.Add(1, udt_RCGirder.FrameRg);
                        objFrame.Add(2, udt_RCGirder.FrameUp);
                        objFrame.Add(3, udt_RCGirder.FrameLf);
                        objFrame.Add(4, udt_RCGirder.FrameDn);
                    }
                    break;
                // Any other master kind leaves the table empty, so every face becomes 0 unless the
                // caller asked for an abort.
                default:
                    if (vblnNonRCFrame_Zero == false)
                    {
                        return false;
                    }
                    break;
            }

            //'□Combo無しを想定
            for (int uintFaceNo = 1; uintFaceNo <= 4; uintFaceNo++)
            {
                // Filling keys 1 to 4 here keeps the HoopSpan subtraction and the per-face lookups
                // from hitting a missing key.
                if (objFrame.ContainsKey((byte)uintFaceNo) == false)
                    objFrame[(byte)uintFaceNo]=0;
            }

            //'○強制入力値優先
            foreach (var Input in robjMaterial.Edit_RCFrame)
            {
                // Overrides are applied after the zero fill, so they replace both master values
                // and zeros, and they may add keys outside 1 to 4.
                objFrame[Input.Key] = Input.Value;
            }

            //'□隣接する帯筋部材及び揃えて後退して調整
            //'：部材リストを作る時には未着手：リストを作り出力した後の手直し処理
            if (vblnHoop && uMstKind == SteelMaster.Enums.MstKind.RCColumn)
            {
                // The record is fetched again because the earlier local is scoped to the switch
                // case.
                MasterDataStore.Records.RCColumn udt_RCColumn;
                vobj_zLNBzMst2.GetData_RCColumn(uintMstID, out udt_RCColumn);
                // Subtraction runs after the overrides, so forced values are reduced too; for
                // example an override of 40 with HoopSpan 10 gives 30.
                objFrame[1] -= udt_RCColumn.HoopSpan;
                objFrame[2] -= udt_RCColumn.HoopSpan;
                objFrame[3] -= udt_RCColumn.HoopSpan;
                objFrame[4] -= udt_RCColumn.HoopSpan;
            }

            //'■斜め材料、床用は、完全一致の座標取得
            Conv_MaterialCoord_Slant(vobj_zLNSFDLiner, ref robjMaterial);

            // These locals are reused by every part. Dir is filled only on the flange path, so the
            // girder angle check below always has an axis vector.
            Geometry.zDL_3DPoint Dir = new Geometry.zDL_3DPoint();
            Types.MaterialCoord udtOldCoord;
            Geometry.zDLPlane3D[] objOldPlane;
            Geometry.zDL_3DPoint[] objVector, objnewPoint;
            Geometry.zDLPlane3D[] objPlnVector;
            Geometry.zDL_3DPoint[] objPlnPoint;
            Geometry.zDL_3DPoint[] objOldFaceVector;
            Geometry.zDL_3DPoint[] objDirection;
            Geometry.zDL_3DPoint[] objNormal;
            Double[] objCoef;
            Double[] objOffset;
            Dictionary<byte, byte> objFlip;
            byte bytFaceNo;
            byte bytMainFaceNo;
            Geometry.zDL_3DLine[] Lin;
            int k1;
            int k2;
            for (int iPart = 0; iPart < robjMaterial.Parts.Count; iPart++)
            {
                // Only straight parts are recomputed; parts of other coordinate kinds keep their
                // coordinates.
                if (robjMaterial.Parts[iPart].CoordKind == Enums.MaterialCoordKind.Straight)
                {
                    udtOldCoord =(Types.MaterialCoord)robjMaterial.Parts[iPart].Coord;
                    objOldPlane = new Geometry.zDLPlane3D[2];
                    objOldPlane[0] = new Geometry.zDLPlane3D();
                    // Start and end planes are taken before any flange or offset change, so the
                    // final corners are cut back onto the original end sections.
                    objOldPlane[0].CalcPlane(ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameRD.Ps, ref udtOldCoord.FrameLU.Ps);
                    objOldPlane[1] = new Geometry.zDLPlane3D();
                    objOldPlane[1].CalcPlane(ref udtOldCoord.FrameRD.Pe, ref udtOldCoord.FrameLD.Pe, ref udtOldCoord.FrameRU.Pe);
                    //
                    objCoef = new double[4] { 1, 1, 1, 1 };
                    // The flange path runs only when SB_Tilt compares equal to 0 and the part has
                    // Hance data.
                    if (Geometry.zDLCAD.Comp.Dbl(robjMaterial.Parts[iPart].SB_Tilt, 0) && robjMaterial.Parts[iPart].Hance!=null)
                    {
                        // Columns and posts with an AnchorBase joint keep their frame corners and
                        // coefficients of 1.
                        if ((robjMaterial.InpType == Enums.InpType.Column || robjMaterial.InpType == Enums.InpType.Post) && robjMaterial.LF.Joint.Type == Enums.DataType.AnchorBase)
                        {
                            //'■アンカー柱脚には補強筋かからないので必要なし 
                        }
                        else
                        {
                            Types.MaterialHance objHance = robjMaterial.Parts[iPart].Hance;

                            //'材軸ベクトル取得
                            Geometry.Geometry3D.Vector.LineUnit(ref udtOldCoord.Core.Ps, ref udtOldCoord.Core.Pe, ref Dir);

                            // The untouched copy is what the face normals at the next steps are
                            // taken from, because udtOldCoord is overwritten just after.
                            Types.MaterialCoord udtNewOldCoord = new Types.MaterialCoord(ref udtOldCoord);
                            

                            //FrameLUのベクトル取得
                            if (robjMaterial.Parts[iPart].Set == Enums.MaterialSet.VerticalUpLeft || robjMaterial.Parts[iPart].Set == Enums.MaterialSet.VerticalUpRight
                             || robjMaterial.Parts[iPart].Set == Enums.MaterialSet.VerticalDownLeft || robjMaterial.Parts[iPart].Set == Enums.MaterialSet.VerticalDownRight)
                            {
                                // Start corners come from the first entries of FlgUL and FlgDR,
                                // and end corners from the last, so both lists need at least one
                                // entry.
                                udtOldCoord.FrameLU.Ps = objHance.FlgUL[0].Ps;
                                udtOldCoord.FrameRU.Ps = objHance.FlgUL[0].Pe;
                                udtOldCoord.FrameLD.Ps = objHance.FlgDR[0].Ps;
                                udtOldCoord.FrameRD.Ps = objHance.FlgDR[0].Pe;

                                udtOldCoord.FrameLU.Pe = objHance.FlgUL[objHance.FlgUL.Count - 1].Ps;
                                udtOldCoord.FrameRU.Pe = objHance.FlgUL[objHance.FlgUL.Count - 1].Pe;
                                udtOldCoord.FrameLD.Pe = objHance.FlgDR[objHance.FlgDR.Count - 1].Ps;
                                udtOldCoord.FrameRD.Pe = objHance.FlgDR[objHance.FlgDR.Count - 1].Pe;

                                // The normal of the original LU–RU face, crossed with each upper
                                // edge direction, gives a vector at right angles to that edge
                                // within the face.
                                objVector = new Geometry.zDL_3DPoint[3];
                                Geometry.Geometry3D.Vector.LineUnit(ref udtOldCoord.FrameLU.Ps, ref udtOldCoord.FrameLU.Pe, ref objVector[0]);
                                Geometry.Geometry3D.Vector.LineUnit(ref udtOldCoord.FrameRU.Ps, ref udtOldCoord.FrameRU.Pe, ref objVector[1]);
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtNewOldCoord.FrameLU.Ps, ref udtNewOldCoord.FrameLU.Pe, ref udtNewOldCoord.FrameRU.Ps, ref objVector[2]);

                                //'LU->LD用のYcriの計算
                                objnewPoint = new Geometry.zDL_3DPoint[2];
                                Geometry.Geometry3D.Vector.CrossProduct(ref objVector[2], ref objVector[0], ref objnewPoint[0]);
                                Geometry.Geometry3D.Vector.CrossProduct(ref objVector[2], ref objVector[1], ref objnewPoint[1]);

                                objPlnVector = new Geometry.zDLPlane3D[2] { new Geometry.zDLPlane3D(), new Geometry.zDLPlane3D() };
                                // Each plane has that vector as its normal and passes through an
                                // upper edge start point, so it holds the whole upper edge and the
                                // face normal.
                                objPlnVector[0].CalcPlaneVector(ref objnewPoint[0], ref udtOldCoord.FrameLU.Ps);
                                objPlnVector[1].CalcPlaneVector(ref objnewPoint[1], ref udtOldCoord.FrameRU.Ps);

								objPlnPoint = new Geometry.zDL_3DPoint[4];
                                // Cutting the lower start and end edges with these planes moves LD
                                // and RD to the points lying across from LU and RU.
                                objPlnVector[0].CrossPlaneToLine(ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameRD.Ps, ref objPlnPoint[0]);
                                objPlnVector[0].CrossPlaneToLine(ref udtOldCoord.FrameLD.Pe, ref udtOldCoord.FrameRD.Pe, ref objPlnPoint[1]);
                                objPlnVector[1].CrossPlaneToLine(ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameRD.Ps, ref objPlnPoint[2]);
                                objPlnVector[1].CrossPlaneToLine(ref udtOldCoord.FrameLD.Pe, ref udtOldCoord.FrameRD.Pe, ref objPlnPoint[3]);

                                udtOldCoord.FrameLD.Ps = objPlnPoint[0];
                                udtOldCoord.FrameLD.Pe = objPlnPoint[1];
                                udtOldCoord.FrameRD.Ps = objPlnPoint[2];
                                udtOldCoord.FrameRD.Pe = objPlnPoint[3];
                            }
                            else//'■フランジ片側の場合の簡略処理  
                            {
                                // In this branch FlgUL gives the LD/LU pair and FlgDR gives the
                                // RD/RU pair. The left side is kept and RD/RU are re-aligned
                                // across from LD and LU.
                                udtOldCoord.FrameLD.Ps = objHance.FlgUL[0].Ps;
                                udtOldCoord.FrameLU.Ps = objHance.FlgUL[0].Pe;
                                udtOldCoord.FrameRD.Ps = objHance.FlgDR[0].Ps;
                                udtOldCoord.FrameRU.Ps = objHance.FlgDR[0].Pe;

                                udtOldCoord.FrameLD.Pe = objHance.FlgUL[objHance.FlgUL.Count - 1].Ps;
                                udtOldCoord.FrameLU.Pe = objHance.FlgUL[objHance.FlgUL.Count - 1].Pe;
                                udtOldCoord.FrameRD.Pe = objHance.FlgDR[objHance.FlgDR.Count - 1].Ps;
                                udtOldCoord.FrameRU.Pe = objHance.FlgDR[objHance.FlgDR.Count - 1].Pe;

                                // Uses the same construction as the other branch with the roles
                                // turned: the normal comes from the original LD–LU face.
                                objVector = new Geometry.zDL_3DPoint[3];
                                Geometry.Geometry3D.Vector.LineUnit(ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameLD.Pe, ref objVector[0]);
                                Geometry.Geometry3D.Vector.LineUnit(ref udtOldCoord.FrameLU.Ps, ref udtOldCoord.FrameLU.Pe, ref objVector[1]);
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtNewOldCoord.FrameLD.Ps, ref udtNewOldCoord.FrameLD.Pe, ref udtNewOldCoord.FrameLU.Ps, ref objVector[2]);

                                //'RU->RD用のYcriの計算
                                objnewPoint = new Geometry.zDL_3DPoint[2];
                                Geometry.Geometry3D.Vector.CrossProduct(ref objVector[2], ref objVector[0], ref objnewPoint[0]);
                                Geometry.Geometry3D.Vector.CrossProduct(ref objVector[2], ref objVector[1], ref objnewPoint[1]);

                                objPlnVector = new Geometry.zDLPlane3D[2] { new Geometry.zDLPlane3D(), new Geometry.zDLPlane3D() };
                                objPlnVector[0].CalcPlaneVector(ref objnewPoint[0], ref udtOldCoord.FrameLD.Ps);
                                objPlnVector[1].CalcPlaneVector(ref objnewPoint[1], ref udtOldCoord.FrameLU.Ps);

								objPlnPoint = new Geometry.zDL_3DPoint[4];
                                objPlnVector[0].CrossPlaneToLine(ref udtOldCoord.FrameRD.Ps, ref udtOldCoord.FrameRU.Ps, ref objPlnPoint[0]);
                                objPlnVector[0].CrossPlaneToLine(ref udtOldCoord.FrameRD.Pe, ref udtOldCoord.FrameRU.Pe, ref objPlnPoint[1]);
                                objPlnVector[1].CrossPlaneToLine(ref udtOldCoord.FrameRD.Ps, ref udtOldCoord.FrameRU.Ps, ref objPlnPoint[2]);
                                objPlnVector[1].CrossPlaneToLine(ref udtOldCoord.FrameRD.Pe, ref udtOldCoord.FrameRU.Pe, ref objPlnPoint[3]);

                                udtOldCoord.FrameRD.Ps = objPlnPoint[0];
                                udtOldCoord.FrameRD.Pe = objPlnPoint[1];
                                udtOldCoord.FrameRU.Ps = objPlnPoint[2];
                                udtOldCoord.FrameRU.Pe = objPlnPoint[3];
                            }

                            //'フランジ角度で軸方向補間する
                            //材料が梁の場合のみ、フランジに対して、梁せいの斜め補正を入れる
                            if (robjMaterial.InpType == Enums.InpType.Girder)
                            {
                                // The four face normals are taken in the same face order as
                                // objNormal below, so objCoef[k] scales objOffset[k].
                                objOldFaceVector = new Geometry.zDL_3DPoint[4];
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtOldCoord.FrameRD.Pe, ref udtOldCoord.FrameRD.Ps, ref udtOldCoord.FrameRU.Pe, ref objOldFaceVector[0]);
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtOldCoord.FrameRU.Pe, ref udtOldCoord.FrameRU.Ps, ref udtOldCoord.FrameLU.Pe, ref objOldFaceVector[1]);
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtOldCoord.FrameLU.Pe, ref udtOldCoord.FrameLU.Ps, ref udtOldCoord.FrameLD.Pe, ref objOldFaceVector[2]);
                                Geometry.Geometry3D.Vector.NormalLineUnit(ref udtOldCoord.FrameLD.Pe, ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameRD.Pe, ref objOldFaceVector[3]);
                                for (k2 = 0; k2 < objOldFaceVector.Length; k2++)
                                {
                                    // The angle is in degrees. When it is not 90, the offset is
                                    // scaled by cos(|90−angle|); for example 80 gives cos 10° ≈
                                    // 0.985, so 50 becomes about 49.2.
                                    double angle = Geometry.Geometry3D.Angle.Vector2(ref Dir, ref objOldFaceVector[k2]);
                                    if (!Geometry.zDLCAD.Comp.DEG(angle, 90))
                                    {
                                        objCoef[k2] = System.Math.Cos(Geometry.zDLCAD.Conv.ToRAD(System.Math.Abs(90 - angle)));
                                    }
                                }
                            }
                        }
                    }//'○End斜部材

                    // Zeroed each part, so any face without a flip entry keeps offset 0 and that
                    // side does not move.
                    objOffset = new double[4];
                    objFlip = new Dictionary<byte, byte>();

                    // For part 0, objFlip keys are output faces and values are frame-table faces.
                    // Keys start as the identity 1 to 4.
                    if (iPart == 0)
                    {
                        // 通常パーツの場合、組合わせる部品のないFaceを設定するので、全FaceNoを入力
                        for (bytFaceNo = 1; bytFaceNo <= 4; bytFaceNo++)
                        {
                            objFlip.Add(bytFaceNo, bytFaceNo);

                        }
                        // 組合わせる部品のFaceNoを除外する
                        for (k1 = 1; k1 < robjMaterial.Parts.Count; k1++)
                        {
                            // A face whose number is a later combo part's Main_FaceNo is dropped,
                            // so part 0 gets no offset on the face that part is joined to.
                            if (robjMaterial.Parts[k1].SRCCombo is not null)
                            {
                                objFlip.Remove(robjMaterial.Parts[k1].SRCCombo.Main_FaceNo);
                            }
                        }
                    }else
                    {
                        // A later part with no SRCCombo keeps an empty flip table, so all of its
                        // offsets stay 0.
                        if (robjMaterial.Parts[iPart].SRCCombo is not null)
                        {
                            // パーツを組み合わせる場合はCombo情報から入力する
                            bytFaceNo = robjMaterial.Parts[iPart].SRCCombo.Sub_FaceNo;
                            //フェース番号が添字と逆なので出力先のFaceNoを変更、
                            if (bytFaceNo == 1)
                            {
                                // Sub_FaceNo is turned to the opposite face, 1↔3 and 2↔4. A value
                                // outside 1 to 4 passes through unchanged.
                                bytFaceNo = 3;
                            }
                            else if (bytFaceNo == 2)
                            {
                                bytFaceNo = 4;
                            }
                            else if (bytFaceNo == 3)
                            {
                                bytFaceNo = 1;
                            }
                            else if (bytFaceNo == 4)
                            {
                                bytFaceNo = 2;
                            }

                            // For example Sub_FaceNo 2 with Main_FaceNo 1 adds {4:1}, so slot 3 of
                            // objOffset takes the frame value of face 1.
                            objFlip.Add(bytFaceNo, robjMaterial.Parts[iPart].SRCCombo.Main_FaceNo);

                        }

                    }
                    //ここまででobjFlipに、パーツ数だけ出力フェース番号とそれに入力するFaceNoを取得している
                    //ここからはそのフランジごとの操作

                    // FaceNoごとに入力値を取得して(Parts[0]の場合はFaceNoごとに１～４を入力、それ以外はCriが入力されたFaceNoを実数化する)、
                    // 座標を当該部材座標にオフセットする
                    for (byte fcNo = 0; fcNo < objOffset.Length; fcNo++)
                    {
                        // Slot fcNo stands for output face fcNo+1. A frame key outside the table
                        // still yields 0.
                        if (objFlip.TryGetValue((byte)(fcNo + 1), out bytMainFaceNo))
                        {
                            if (!objFrame.TryGetValue(bytMainFaceNo, out objOffset[fcNo]))
                            {
                                objOffset[fcNo] = 0;
                            }
                        }
                    }

                    //'フランジ角度の補正を掛ける
                    for (int fcNo = 0; fcNo < objOffset.Length; fcNo++)
                    {
                        // Coefficients are 1 except on tilted girder flange faces, so most offsets
                        // pass through unchanged.
                        objOffset[fcNo] = objOffset[fcNo] * objCoef[fcNo];
                    }

                    //'▼フランジまでの長さと傾斜角を利用してオフセット↓
                    objDirection = new Geometry.zDL_3DPoint[4];
                    objNormal = new Geometry.zDL_3DPoint[4];


                    // Each face is held as a point, the end of one frame edge, plus a unit normal
                    // taken from three of its corners in the same order as the girder normals
                    // above.
                    objDirection[0] = udtOldCoord.FrameRD.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objDirection[0], ref udtOldCoord.FrameRD.Ps, ref udtOldCoord.FrameRU.Pe, ref objNormal[0]);

                    objDirection[1] = udtOldCoord.FrameRU.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objDirection[1], ref udtOldCoord.FrameRU.Ps, ref udtOldCoord.FrameLU.Pe, ref objNormal[1]);

                    objDirection[2] = udtOldCoord.FrameLU.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objDirection[2], ref udtOldCoord.FrameLU.Ps, ref udtOldCoord.FrameLD.Pe, ref objNormal[2]);

                    objDirection[3] = udtOldCoord.FrameLD.Pe;
                    Geometry.Geometry3D.Vector.NormalLineUnit(ref objDirection[3], ref udtOldCoord.FrameLD.Ps, ref udtOldCoord.FrameRD.Pe, ref objNormal[3]);
                    // Moving the point by offset × unit normal shifts the whole face plane; for
                    // example offset 40 with normal (0,0,1) raises it by 40 along Z.
                    for (k1 = 0; k1 < objDirection.Length; k1++)
                    {
                        if (!Geometry.zDLCAD.Comp.Dbl(objOffset[k1]))
                        {
                            objDirection[k1].X += objOffset[k1] * objNormal[k1].X;
                            objDirection[k1].Y += objOffset[k1] * objNormal[k1].Y;
                            objDirection[k1].Z += objOffset[k1] * objNormal[k1].Z;
                        }
                    }
                    // Lin[k1] is where face k1 meets the face before it, with 0 wrapping to 3. So
                    // Lin[0] is the RD edge, Lin[1] RU, Lin[2] LU and Lin[3] LD, matching the
                    // assignments below.
                    Lin = new Geometry.zDL_3DLine[4];
                    for (k1 = 0; k1 < objDirection.Length; k1++)
                    {
                        int uintIndex = k1 - 1;
                        if (uintIndex < 0)
                        {
                            uintIndex = objDirection.Length - 1;
                        }
                        Geometry.Geometry3D.Cross.PlaneToPlane(ref objDirection[k1], ref objNormal[k1], ref objDirection[uintIndex], ref objNormal[uintIndex], ref Lin[k1]);

                    }
                    // Each shifted edge line is cut by the original start plane for its Ps corner
                    // and by the original end plane for its Pe corner.
                    objOldPlane[0].CrossPlaneToLine(ref Lin[0], ref udtOldCoord.FrameRD.Ps);
                    objOldPlane[0].CrossPlaneToLine(ref Lin[1], ref udtOldCoord.FrameRU.Ps);
                    objOldPlane[0].CrossPlaneToLine(ref Lin[2], ref udtOldCoord.FrameLU.Ps);
                    objOldPlane[0].CrossPlaneToLine(ref Lin[3], ref udtOldCoord.FrameLD.Ps);
                    objOldPlane[1].CrossPlaneToLine(ref Lin[0], ref udtOldCoord.FrameRD.Pe);
                    objOldPlane[1].CrossPlaneToLine(ref Lin[1], ref udtOldCoord.FrameRU.Pe);
                    objOldPlane[1].CrossPlaneToLine(ref Lin[2], ref udtOldCoord.FrameLU.Pe);
                    objOldPlane[1].CrossPlaneToLine(ref Lin[3], ref udtOldCoord.FrameLD.Pe);
                }
            }

            // True is also returned when a record was missing but vblnNonRCFrame_Zero let the
            // conversion go on with zero offsets.
            return true;
        }
    }
}
