/*
 * Draws rib stiffener plates in a steel member's side view and gathers web and flange cut-edge
 * figures, as part of the partial class zLNDrawMaterial. DrawSideRibStiffener reads the rib
 * stiffeners attached to robjData.Material and filters them by plate ID, plate kind, part-number
 * flag and split state. For each plate it picks a solid or dotted header and places it with the
 * same affine that drives the view. It then writes either a four-sided thickness outline (plate
 * seen edge-on) or the plate's face figures (plate seen face-on). The document IDs it writes and a
 * DrawSideOutRibStiffener per plate go into outDataID and outDrawInfo, keyed by rib ID.
 * CollectWebEdgeLines and CollectFlangeEdges pull the left and right cut-edge figures of the first
 * matching web or flange entry, and DrawBeamFiller and DrawPostFiller hand filler drawing to
 * DrawSideFiller with header choices set by DrawFiller.
 */
using System;
using System.Collections.Generic;
using SteelFrame;
using Geometry;

namespace LN {
   using Figure2D = zLNSFDLiner.Types.Figure2D;
   using Figure2DKind = zLNSFDLiner.Enums.Figure2DKind;
   using Figure2DSideKind2 = zLNSFDLiner.Enums.Figure2DSideKind2;
   using PlateKind = zLNSFDLiner.Enums.PlateKind;
   using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
   using FPolyline = SteelFrame.DrawingDocument.DocumentTypes.FPolyline;

   public partial class zLNDrawMaterial {
      #region "中メソッド"
        #region "カットパターン抽出"
          #region "ウェブカットの片側のパターン2D図形郡を抽出(プレートカット不感図用)"
          /// <summary>
          /// ウェブカットの片側のパターン2D図形郡を抽出(プレートカット不感図用)
          /// </summary>
          /// <param name="matFig">部材寸法情報</param>
          /// <param name="leftLines">部材外周線(左・始点⇒終点)</param>
          /// <param name="rightLines">部材外周線(右・始点⇒終点)</param>
          /// <param name="leftFigs">部材外周図形データ(左:Staticは解除済み)</param>
          /// <param name="rightFigs">部材外周図形データ(右:Staticは解除済み)</param>
          private static void CollectWebEdgeLines(ref DrawInfo.MatThickFigureSet matFig, ref List<Geometry.zDL_Line> leftLines, ref List<Geometry.zDL_Line> rightLines
                                                                    , ref List<Figure2D> leftFigs, ref List<Figure2D> rightFigs) {
            // Entries with Kind 1 are skipped; the first web entry found is the only one read,
            // because every branch below ends in break. Results are appended to the caller's
            // lists, which are not emptied first.
            for (int n = 0; n < matFig.MatThickFig.Count ; n++) {
                DrawInfo.ThickFigure wrkMat = matFig.MatThickFig[n];
                
                if (wrkMat.Kind != 1 &&
                    wrkMat.PlateKind == PlateKind.Material_Web) {
                    for (int i1 = 0; i1 < wrkMat.Fig1.Count; i1++) {
                        Figure2D fig = wrkMat.Fig1[i1];
                        // Only Line figures are taken. A new zDL_Line is built from each figure's
                        // line for leftLines/rightLines, while the Figure2D itself goes into
                        // leftFigs/rightFigs.
                        if (fig.Kind ==  Figure2DKind.Line) {
                            if (fig.SideKind ==  Figure2DSideKind2.WebCut_EdgeShapeLF) {
                                //左
                                leftLines.Add(new zDL_Line((zDL_Line)fig.Figure));
                                leftFigs.Add(fig);
                            }
                            if (fig.SideKind ==  Figure2DSideKind2.WebCut_EdgeShapeRG) {
                                //右
                                rightLines.Add(new zDL_Line((zDL_Line)fig.Figure));
                                rightFigs.Add(fig);
                            }
                        }
                    }
                    // CutLR 0 keeps both sides, 1 empties the right lists, and any other value
                    // empties the left lists. Clear drops everything in those lists, including
                    // entries the caller passed in.
                    if (matFig.CutLR ==  0) {
                        //両側
                    } else if (matFig.CutLR ==  1) {
                        //右側を削除
                        rightLines.Clear();
                        rightFigs.Clear();
                        break;
                    } else {
                        //左側を削除
                        leftLines.Clear();
                        leftFigs.Clear();
                        break;
                    }

                    // Also reached when CutLR is 0, so a later web entry is never read.
                    break;
                }
            }
            
        }
        #endregion
          #region "フランジカットの密着片側パターン2D図形郡を抽出(プレートカット不感図用)"
          /// <summary>
          /// フランジカットの密着片側パターン2D図形郡を抽出(プレートカット不感図用)
          /// </summary>
          /// <param name="matFig">部材寸法情報</param>
          /// <param name="leftFigs">部材外周図形データ(左:Staticは解除済み)</param>
          /// <param name="rightFigs">部材外周図形データ(右:Staticは解除済み)</param>
          private static void CollectFlangeEdges(ref DrawInfo.MatThickFigureSet matFig, ref List<Figure2D> leftFigs, ref List<Figure2D> rightFigs) {
            // Works like CollectWebEdgeLines, but it stops at the first upper or lower flange
            // entry, whichever comes first. It also collects figures of every Kind, not only
            // lines, and has no line lists.
            for (int n = 0; n < matFig.MatThickFig.Count ; n++) {
                DrawInfo.ThickFigure wrkMat = matFig.MatThickFig[n];

                if (wrkMat.Kind == 1) {
                    continue;
                }
               if (wrkMat.PlateKind != PlateKind.Material_FlgUp &&
                  wrkMat.PlateKind != PlateKind.Material_FlgDn) continue;
               for (int i1 = 0; i1 < wrkMat.Fig1.Count; i1++) {
                  Figure2D fig = wrkMat.Fig1[i1];
                  if (fig.SideKind ==  Figure2DSideKind2.FlgCut_EdgeShapeLF) {
                     //左
                        leftFigs.Add(fig);
                  }
                  if (fig.SideKind ==  Figure2DSideKind2.FlgCut_EdgeShapeRG) {
                     //右
                        rightFigs.Add(fig);
                  }
               }
               // Same side rule as the web version: 0 keeps both, 1 empties rightFigs, any other
               // value empties leftFigs, and the loop ends in every case.
               if (matFig.CutLR == 0) {
                  //両側
               } else if (matFig.CutLR == 1) {
                  //右側を削除
                  rightFigs.Clear();
                  break;
               } else {
                  //左側を削除
                  leftFigs.Clear();
                  break;
               }

               break;
            }
         }
      #endregion
        #endregion


      #region "補剛材・ﾀﾞｲｱﾌｫ表示"
          #region "側面図表示"
          /// <summary>
          /// 側面図表示
          /// </summary>
          /// <param name="robjData">データ</param>
          /// <param name="robjF6x">六角マクロ(外)</param>
          public static void DrawSideRibStiffener(ref DrawTypes.DrawSideRibStiffener robjData, ref DrawingDocument robjF6x) {
            // Output of the plane/line intersection. It is declared once and reused for every
            // plate, and it is read only when that plate's intersection succeeds.
            Geometry.zDL_3DPoint wrkPs=default(zDL_3DPoint);


            // Part 0 supplies both the bar material (used for its Shape) and, in DrawMode 0, the
            // face core line, so a material with no parts draws nothing.
            if (robjData.Material.Parts.Count ==  0) return;
            
            BarModel.BarTypes.Material buzai=null;
            if (!robjData.zLNSFDLiner.Get_BzMaterial(robjData.Material.Parts[0].BzMatID, out buzai)) return;
            
            List<Int32> dataid;

            // IDs of the rib stiffeners on this material; with none there is nothing to draw.
            robjData.zLNSFDLiner.Get_RibStiffener_MaterialID(robjData.Material.ID,out dataid);
            if (dataid.Count ==  0) return;

            zLNSFDLiner.Types.Material wrkmat = new zLNSFDLiner.Types.Material(ref robjData.Material);
            
            //オーバーライドされたAffineを参照する類
            Geometry.zDLAffine3D trans = new zDLAffine3D();
            // With no DrawAffine3D, trans stays a fresh zDLAffine3D and wrkmat is left
            // untransformed.
            if (robjData.DrawAffine3D != null) {
                robjData.DrawAffine3D.CopyAffineClass(ref trans);
                wrkmat.Transform_Affine3D(ref trans);
                // The -90° X rotation is added to trans only after wrkmat was transformed, so the
                // MatUpDir test below sees the member without that rotation.
                if (robjData.DrawMode == 1) trans.RotateX(-90);
            }

            zLNSFDLiner.Types.MaterialCoord wrkMatCoord;              //左上１個目の材
            // Built from the untransformed Material. Its core line is the reference line the plate
            // mid-plane is cut with, and its start point is the fallback origin.
            ToMaterialCoord(robjData.Material.LineKind, ref robjData.Material.Coord, out wrkMatCoord);

            byte PlateSetFlange;
            // The four Vertical* placements give 0 and every other placement gives 1; the shape
            // rules below test this flag against face numbers.
            if (robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight ||
                robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft || 
                robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalDownRight) {
                //フランジあり
                PlateSetFlange = 0;
            } else {
                //フランジなし
                PlateSetFlange = 1;
            }

            // View direction along -Z; CheckPlateNormalAlignment compares each plate normal with
            // it.
            Geometry.zDL_3DPoint basevertpos = new zDL_3DPoint(0, 0, -1);     //真上方向
            byte MatUpDir;                                              //左上１個目の材の上向きベクトルxz分解位置
            // DrawMode 0 uses 2. Otherwise the transformed core decides: start X greater than end
            // X gives 1, else 3.
            if (robjData.DrawMode == 0) {
                MatUpDir = 2;
            } else {
                zLNSFDLiner.Types.MaterialCoord wrkMatCoord2;              //本来の材
                ToMaterialCoord(wrkmat.LineKind, ref wrkmat.Coord, out wrkMatCoord2);
                if (wrkMatCoord2.Core.Ps.X > wrkMatCoord2.Core.Pe.X) {
                    MatUpDir = 1;       //左向材
                } else {
                    MatUpDir = 3;       //右向材
                }
            }

            byte MatTypByte;            //左上１個目の材の配置方向
            // Maps the up direction to the face number seen from above. Odd values flip bit 1
            // (1→3, 3→1) and 2 flips bits 1 and 2 (2 XOR 6 = 4). So MatTypByte is 3, 1 or 4.
            if (MatUpDir % 2 !=  0) {
                MatTypByte = (byte)(MatUpDir ^ 0b0000_0010);
            } else {
                MatTypByte = (byte)(MatUpDir ^ 0b0000_0110);
            }
            
            //絞り込み決定
            zLNSFDLiner.Types.DataInfo dataKey=null;
            // One DataInfo key is made and its ID is overwritten for each rib, so
            // PlateDataList.Contains is checked with this one object.
            if (robjData.PlateDataList !=  null) {
                dataKey = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Plate, 0);
            }

            for (int nr = 0 ; nr < dataid.Count ; nr++ ) {
                if (dataKey !=  null) {
                    dataKey.ID = dataid[nr];
                    
                    if (!robjData.PlateDataList.Contains(dataKey)) continue;
                }
                
                zLNSFDLiner.Types.RibStiffener wrkrib;
                if (!robjData.zLNSFDLiner.Get_RibStiffener(zLNSFDLiner.Enums.IDKind.ID
                                                  , dataid[nr]
                                                  , out wrkrib)) continue;
                
                // Ribs without a plate list are skipped before any entry is made in
                // outDataID/outDrawInfo.
                if (wrkrib.Plate ==  null)               continue;

                //板厚下の分割補剛材は破棄
                if (robjData.FHeader_InpSplitInvalid ==  null) {
                    if (wrkrib.SplitInvalid) continue;
                }
                
                zLNSFDLiner.Types.ReflectPlateExtraInfoArgs getexinfo=null;
                // The thickness-figure mode is fixed per call. The extra-info args exist only in
                // weld-detail mode, and PlateNo is set per plate further down.
                var wrkthickfig = GetThickFig(robjData.PlateAddKind);
                if (wrkthickfig ==  zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail) {
                    //溶接部詳細の場合、補剛材のすき間で適用外溶接を抑制する
                    getexinfo = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
                    getexinfo.BzMst = robjData.zLNBzMst;

                    getexinfo.Main_Type = zLNSFDLiner.Enums.DataType.RibStiffener;
                    getexinfo.Main_ID = robjData.Material.ID;
                    getexinfo.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.WeldGap;
                }
                
                // Entries are added per rib before its plates are filtered, so a rib whose plates
                // are all skipped still appears, with empty lists.
                robjData.outDataID.Add(wrkrib.ID, new List<Int32>());
                robjData.outDrawInfo.Add(wrkrib.ID, new List<DrawTypes.DrawSideOutRibStiffener>());
                
                for (int np = 0 ; np < wrkrib.Plate.Count ; np++) {
                    zLNSFDLiner.Types.Plate srcplate = wrkrib.Plate[np];
                    if (robjData.PlateKindList !=  null) {
                        if (!robjData.PlateKindList.Contains(srcplate.Kind)) continue;
                    }
                    
                    //パーツ番号無は対象外
                    if ((byte)srcplate.Flag !=  0) continue;

                    FHeader FH6x = robjData.FHeader_Solid;
                    FHeader FH6xDot = robjData.FHeader_Dot;
                    if (robjData.FHeader_InpSplitInvalid ==  null) {
                        if (srcplate.SplitInvalid) continue;
                    } else if (srcplate.SplitInvalid) {
                        FH6x = robjData.FHeader_InpSplitInvalid;
                        FH6xDot = robjData.FHeader_InpSplitInvalid;
                    }
                    // PLInfo is read with the plate index, so it is expected to run parallel to
                    // wrkrib.Plate.
                    zLNSFDLiner.Types.CoreDiaInnerInfo bochoku = wrkrib.PLInfo[np];
                    FHeader FH6x1 = FH6x;
                    // FH6x1 becomes the dotted header when FaceNo1 is 0, when FaceNo1 equals
                    // MatTypByte, or when the shape rules below match; otherwise it keeps the
                    // solid (or split-invalid) header.
                    if (bochoku.FaceNo1 !=  0) {
                        //補剛材から可視/表裏確認パターン
                        if (MatTypByte != bochoku.FaceNo1) {
                            //上に向いている面？
                            switch (buzai.Shape) {
                                case BarModel.BarEnums.Shape.H:                 //Ｈ 
                                case BarModel.BarEnums.Shape.C:                 //Ｃ
                                case BarModel.BarEnums.Shape.L:                 //Ｌ
                                    if (robjData.DrawMode == 0) {
                                        //X方向
                                        if (PlateSetFlange == 0 && robjData.FLGFaceF == 0) {
                                            //フランジなし左向き
                                            if (bochoku.FaceNo1 ==  1 || bochoku.FaceNo1 == 3) {
                                                FH6x1 = FH6xDot;
                                            }
                                        }
                                    } else {
                                        //YZ方向
                                        if (PlateSetFlange == 1) {
                                            if (bochoku.FaceNo1 == 2 || bochoku.FaceNo1 == 4) {
                                                FH6x1 = FH6xDot;
                                            }
                                        }
                                    }
                                    break;
                                case BarModel.BarEnums.Shape.T:                 //Ｔ         
                                case BarModel.BarEnums.Shape.CT:                //ＣＴ
                                    if (robjData.DrawMode == 0) {
                                        //X方向
                                        if (robjData.FLGFaceF == 0) {
                                            //左上下向きは不感
                                            if (robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft ||
                                                robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.VerticalUpRight) {
                                                if (bochoku.FaceNo1 ==  1 || bochoku.FaceNo1 == 3) {
                                                    FH6x1 = FH6xDot;
                                                }
                                            }
                                        }

                                    } else {
                                        //YZ方向
                                        if (PlateSetFlange == 1) {
                                            if (bochoku.FaceNo1 == 2 || bochoku.FaceNo1 == 4) {
                                                // In YZ mode a T/CT face 2 or 4 goes dotted only
                                                // when the member direction and the placement side
                                                // agree: a right-pointing member (3) with
                                                // HorizontalLeft*, or a left-pointing one (1) with
                                                // HorizontalRight*.
                                                if (MatUpDir == 3 && (robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp ||
                                                    robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown))
                                                {
                                                    FH6x1 = FH6xDot;
                                                } else if (MatUpDir == 1 && (robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp ||
                                                     robjData.Material.Set == zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown))
                                                {
                                                    FH6x1 = FH6xDot;
                                                }

                                            }
                                        }

                                    }
                                    break;
                                // Shape X dots every face that is not the upward face.
                                case BarModel.BarEnums.Shape.X:                 //プレートガータ 
                                    FH6x1 = FH6xDot;
                                    break;
                            }
                        } else {
                            //真上上
                            FH6x1 = FH6xDot;
                        }

                        
                    } else {
                        //ダミー線はトンボ表示
                        FH6x1 = FH6xDot;
                    }

                    //補剛材から投影２D線の描画
                    Geometry.zDL_3DPoint wrkPE = wrkMatCoord.Core.Ps;
                    Geometry.zDL_3DPoint wrkOrg=wrkPE;
                
                    Geometry.zDL_3DLine buKouzou = wrkMatCoord.Core;

                    // In DrawMode 0 the reference line moves to part 0's face core line (face 2 or
                    // 4 by FLGFaceF); a null result keeps the material core.
                    if (robjData.DrawMode ==  0) {
                        Geometry.zDL_3DLine wrkFaceLine;
                        if (robjData.FLGFaceF == 0) {
                            //腹はフランジ上
                            robjData.Material.Parts[0].Get_FaceCoreLine(2, out wrkFaceLine);
                        } else {
                            //正面はウェブ上
                            robjData.Material.Parts[0].Get_FaceCoreLine(4, out wrkFaceLine);
                        }
                        if (wrkFaceLine !=  null) {
                            buKouzou = wrkFaceLine;
                        }
                    }

                    Geometry.zDL_3DPoint[] wrkpos1;
                    Geometry.zDL_3DPoint[] wrkpos2;
                    // The mid-plane runs through the midpoints of the first three point pairs of
                    // the two faces from MakePlateNo3DFace, so each array needs at least three
                    // points.
                    zLNMatDetail3D.MakePlateNo3DFace(srcplate, 0, out wrkpos1, out wrkpos2);

                    Geometry.zDL_3DPoint[] TOryPos = new zDL_3DPoint[3];
                    Geometry.Geometry3D.MidPos.Line(ref wrkpos1[0], ref wrkpos2[0], ref TOryPos[0]);
                    Geometry.Geometry3D.MidPos.Line(ref wrkpos1[1], ref wrkpos2[1], ref TOryPos[1]);
                    Geometry.Geometry3D.MidPos.Line(ref wrkpos1[2], ref wrkpos2[2], ref TOryPos[2]);

                    Geometry.zDLPlane3D TOryPlane = new zDLPlane3D();
                    TOryPlane.CalcPlaneArray(ref TOryPos);

                    bool cross1;
                    // The 0.001 argument is passed as the intersection tolerance; when the line
                    // does not cross the plane, wrkOrg stays at the core start.
                    cross1 = TOryPlane.CrossPlaneToLine(ref buKouzou, ref wrkPs, 0.001);
                    
                    if (cross1) {
                        //交点が取れた
                        wrkOrg = wrkPs;
                    }
                    

                    // Plates listed in PlateKindWeldNormalList switch to WeldNormal for the
                    // weld-detail step below.
                    zLNSFDLiner.Enums.Calc_ThickFig wrkthickfig2 = wrkthickfig;
                    if (robjData.PlateKindWeldNormalList !=  null) {
                        if (robjData.PlateKindWeldNormalList.Contains(srcplate.Kind)) {
                            //溶接詳細の寸法線非表示用プレート
                            wrkthickfig2 =  zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldNormal;
                        }
                    }

                    zLNSFDLiner.Types.Plate wrkplate = new zLNSFDLiner.Types.Plate(ref srcplate);

                    //◆厚さ線表示の有無（厚さ線非表示時は板厚ゼロ
                    if (robjData.DrawThick ==  0) {
                        wrkplate.Thick = 0;
                    }
                    
                    // wrkthickfig2 can be WeldDetail only when wrkthickfig is, so getexinfo has
                    // been created whenever this runs.
                    if (wrkthickfig2 ==  zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail) {
                        //補剛材のPlateNo(RibStiffenerｸﾗｽのPlate.PartsはNo0しか入っていないため)
                        getexinfo.PlateNo = np;
                        robjData.zLNSFDLiner.Reflect_PlateExtraInfo(ref wrkplate, getexinfo);
                    }
                
                    DrawTypes.DrawSideOutRibStiffener drawrib = new DrawTypes.DrawSideOutRibStiffener();

                    // Returns 0 when the plate normal is within the tolerance of ±Z after trans,
                    // i.e. the plate is seen face-on; any other angle shows its edge.
                    byte drawDir = CheckPlateNormalAlignment(srcplate, ref basevertpos, trans, 0);
                
                    //Z方向真上
                    if (drawDir !=  0) {
                        Geometry.zDLAffine3D affparts2 = new zDLAffine3D();       //Affine回転と原点寄せ
                    
                        // The origin is moved into view space and the plate is shifted by its Z,
                        // so the crossing point lies at Z 0 when the thickness lines are computed.
                        trans.ConvertDirect(ref wrkOrg);

                        trans.CopyAffineClass(ref affparts2);
                        affparts2.Move_Minus(0, 0, wrkOrg.Z);
                        //ここから図形変形
                        wrkplate.Transform_Affine3D(ref affparts2);
                    
                        
                        List<Figure2D> wrkfignomi;      //2D座標用途ではない
                        List<Figure2D> wrkfignomi2;     //2D座標用途ではない
                        // Only the first figure of each output list is used, as the two thickness
                        // lines.
                        if (wrkthickfig2 !=  zLNSFDLiner.Enums.Calc_ThickFig.Mat_WeldDetail) {
                            wrkplate.Calc_ThickFig2(out wrkfignomi, out wrkfignomi2,
                                                    wrkthickfig,
                                                    null, null, false);
                        } else {
                            wrkplate.Calc_ThickFig2_WeldTip(out wrkfignomi, out wrkfignomi2
                                , false);
                        }
                        
                        // Plates whose thickness output is empty or does not start with a line are
                        // skipped without a draw entry.
                        if (wrkfignomi.Count ==  0) continue;
                        if (wrkfignomi2.Count ==  0) continue;
                        if (wrkfignomi[0].Kind != Figure2DKind.Line) continue;
                        if (wrkfignomi2[0].Kind != Figure2DKind.Line) continue;

                        drawrib.ThickLine1 = (zDL_Line)wrkfignomi[0].Figure;
                        drawrib.ThickLine2 = (zDL_Line)wrkfignomi2[0].Figure;

                        // Closed four-sided outline: Line1 start→end, then Line2 end→start, back
                        // to Line1 start. Lines (0,0)-(0,100) and (9,0)-(9,100) give a 9×100
                        // rectangle.
                        FPolyline wrkpoly = new FPolyline();
                        Geometry.zDL_Point wrkptemp;
                        wrkptemp = drawrib.ThickLine1.Ps;
                        wrkpoly.Pos.Add(wrkptemp);

                        wrkptemp = drawrib.ThickLine1.Pe;
                        wrkpoly.Pos.Add(wrkptemp);

                        wrkptemp = drawrib.ThickLine2.Pe;
                        wrkpoly.Pos.Add(wrkptemp);

                        wrkptemp = drawrib.ThickLine2.Ps;
                        wrkpoly.Pos.Add(wrkptemp);

                        wrkptemp = drawrib.ThickLine1.Ps;
                        wrkpoly.Pos.Add(wrkptemp);

                        robjData.outDataID[wrkrib.ID].Add(robjF6x.Real.Add(ref FH6x1, ref wrkpoly));

                        drawrib.DrawFace = 1;
                        
                    } else {
                        //投写面上は、ゲタ厚が必要
                        List<Figure2D> wrkfiges;
                        // A face-on plate is drawn as its own 2D face figures under trans, and
                        // every written ID is recorded.
                        srcplate.Conv_FacePointFigure2D(ref trans, 0, out wrkfiges);

                        List<Int32> outIDs;
                        WriteFiguresToDocument(ref wrkfiges, null, 0, ref FH6x1, ref robjF6x, null, out outIDs);

                        robjData.outDataID[wrkrib.ID].AddRange(outIDs);

                        drawrib.DrawFace = 0;

                        // Min/max box over all line endpoints. The start begins at MaxValue and
                        // the end at MinValue, so the first line sets both.
                        Geometry.zDL_Line wrkbox = new zDL_Line();
                        wrkbox.Ps.X = double.MaxValue;
                        wrkbox.Ps.Y = double.MaxValue;

                        wrkbox.Pe.X = double.MinValue;
                        wrkbox.Pe.Y = double.MinValue;

                        Geometry.zDL_Line wrkedgeline = null;
                        
                        //後で左右に変形する可能性のある直線を抽出
                        for (int nn1 = 0 ; nn1 < wrkfiges.Count ; nn1++) {
                            if (wrkfiges[nn1].Kind == Figure2DKind.Line) {
                                Geometry.zDL_Line wrkline1 = (zDL_Line)wrkfiges[nn1].Figure;     //厚さ線・投写検査線は除外されている

                                if (wrkedgeline ==  null) wrkedgeline = wrkline1;

                                if (wrkbox.Ps.X > wrkline1.Ps.X) wrkbox.Ps.X = wrkline1.Ps.X;
                                if (wrkbox.Ps.Y > wrkline1.Ps.Y) wrkbox.Ps.Y = wrkline1.Ps.Y;

                                if (wrkbox.Ps.X > wrkline1.Pe.X) wrkbox.Ps.X = wrkline1.Pe.X;
                                if (wrkbox.Ps.Y > wrkline1.Pe.Y) wrkbox.Ps.Y = wrkline1.Pe.Y;

                                if (wrkbox.Pe.X < wrkline1.Ps.X) wrkbox.Pe.X = wrkline1.Ps.X;
                                if (wrkbox.Pe.Y < wrkline1.Ps.Y) wrkbox.Pe.Y = wrkline1.Ps.Y;

                                if (wrkbox.Pe.X < wrkline1.Pe.X) wrkbox.Pe.X = wrkline1.Pe.X;
                                if (wrkbox.Pe.Y < wrkline1.Pe.Y) wrkbox.Pe.Y = wrkline1.Pe.Y;

                            }
                        }
                        // In this branch ThickLine1 holds the box (Ps = min corner, Pe = max
                        // corner) and ThickLine2 holds the first line. Lines (0,0)-(10,0) and
                        // (10,0)-(10,5) give a box from (0,0) to (10,5).
                        if (wrkedgeline !=  null) {
                            drawrib.ThickLine1 = wrkbox;
                            drawrib.ThickLine2 = wrkedgeline;
                        }
                    }


                    drawrib.PlateNo = np;

                    // The base position is the plate's first 3D point moved by trans and dropped
                    // onto the XY plane.
                    drawrib.BasePos3D = srcplate.Parts[0].Pos3D[0];
                    Geometry.zDL_3DPoint wrkorg = drawrib.BasePos3D;
                        trans.ConvertDirect(ref wrkorg);

                        Geometry.Geometry3D.Conv.Point3DTo2D(ref wrkorg, Geometry.Geometry3D.enm.ConvPlane.XY, ref drawrib.BasePos);

                    robjData.outDrawInfo[wrkrib.ID].Add(drawrib);

                }
            }

            
        }
        
        #region "局所除外補剛材と同角度で同姿勢に傾いた諸板の姿勢を調べて１or０を返す"
        /// <summary>
        /// 局所除外補剛材と同角度で同姿勢に傾いた板の向きを調べて１or０を返す
        /// </summary>
        /// <param name="plate">補剛材</param>
        /// <param name="baseVector">１個目のパーツの基礎位置の法線ベクトル</param>
        /// <param name="affine">Aﾌｨﾝ変換クラス</param>
        /// <param name="partNo">調べるパーツ番号</param>
        /// <returns>０を返したときは、傾きが同値</returns>
        private static byte CheckPlateNormalAlignment(zLNSFDLiner.Types.Plate plate, ref Geometry.zDL_3DPoint baseVector, Geometry.zDLAffine3D affine, byte partNo) {
            // Takes the unit normal of the part's first three points and turns it into a direction
            // by moving a short line through trans, so the affine's translation cancels out. It
            // returns 0 when that direction is parallel or antiparallel to baseVector, else 1.
            Geometry.zDL_3DPoint wrkvert=default(zDL_3DPoint);
            Geometry3D.Vector.NormalLineUnit(ref plate.Parts[partNo].Pos3D[0],
                                        ref plate.Parts[partNo].Pos3D[1],
                                        ref plate.Parts[partNo].Pos3D[2],
                                        ref wrkvert);
            
            // A line from Pos3D[0] to Pos3D[0] plus the normal; after the affine its start and end
            // give the transformed normal.
            Geometry.zDL_3DLine wrklin1 = new zDL_3DLine(ref plate.Parts[partNo].Pos3D[0], ref plate.Parts[partNo].Pos3D[0]);
            wrklin1.Pe.X += wrkvert.X;
            wrklin1.Pe.Y += wrkvert.Y;
            wrklin1.Pe.Z += wrkvert.Z;

            if (affine !=  null) {
                wrklin1.Transform_Affine3D(ref affine);
            }
            Geometry.Geometry3D.Vector.LineUnit(ref wrklin1.Ps, ref wrklin1.Pe, ref wrkvert);

            double deg1 = Geometry.Geometry3D.Angle.Vector2(ref baseVector, ref wrkvert);

            byte breakorg = 1;

            // Angles near 0° and near 180° both count as aligned, with 1 passed as the tolerance
            // to Comp.DEG, so a face seen from either side gives 0.
            if (zDLCAD.Comp.DEG(deg1, 0, 1) || zDLCAD.Comp.DEG(deg1, 180, 1)) {
                breakorg = 0;
            }

            return breakorg;
        }
        #endregion
          #endregion
       #endregion


      #region "Filler表示関係"
         #region "通常材"
         #region "Filler表示関係"
         /// <summary>
         /// 側面図表示
         /// </summary>
         /// <param name="data">データ</param>
         /// <param name="doc">六角通常材マクロ</param>
         private static void DrawBeamFiller(ref DrawTypes.DrawSideBeamMat data, ref DrawingDocument doc) {
            // DrawFiller 0 draws nothing; 1 passes the solid and dotted headers; any other value
            // passes null for both.
            if (data.DrawFiller ==  0) return;
            
            FHeader FH6x = data.FHeader_Solid;
            FHeader FH6xDot = data.FHeader_Dot;

            if (data.DrawFiller !=  1) {
                FH6x = null;
                FH6xDot = null;
            }
            
            // The beam version passes data.DrawMode, while DrawPostFiller always passes 1.
            DrawSideFiller(ref data.zLNSFDLiner, ref data.Material
                         , data.zSFBoltMark,
                         ref data.DrawAffine3D, data.DrawMode, data.outMatFaceNo
                        , data.DrawArea, data.Length, ref FH6x, ref FH6xDot, ref data.FHeader_FillerBolt
                        , ref doc
                        , out data.outFillerInfo);
         }
          #endregion
         #endregion

         #region "柱管理材"
         #region "Filler表示関係"
         /// <summary>
         /// 側面図表示
         /// </summary>
         /// <param name="data">データ</param>
         /// <param name="doc">柱管理側面図マクロ</param>
         private static void DrawPostFiller(ref DrawTypes.DrawSidePostMat data, ref DrawingDocument doc) {
            // Same header rule as DrawBeamFiller: 0 returns, 1 uses the solid/dotted headers,
            // other values pass null.
            if (data.DrawFiller ==  0) return;
            
            FHeader FH6x = data.FHeader_Solid;
            FHeader FH6xDot = data.FHeader_Dot;
            
            if (data.DrawFiller !=  1) {
                FH6x = null;
                FH6xDot = null;
            }
            
            // The column version fixes the draw mode to 1 instead of reading a DrawMode from data.
            DrawSideFiller(ref data.zLNSFDLiner, ref data.Material
                         , data.zSFBoltMark,
                         ref data.DrawAffine3D, 1, data.outMatFaceNo
                        , data.DrawArea, data.Length, ref FH6x, ref FH6xDot, ref data.FHeader_FillerBolt
                        , ref doc
                        , out data.outFillerInfo);
         }
            #endregion
            #endregion
        #endregion
      #endregion

   }
}
