/*
 * Builds 2D line figures for temporary steel pieces and works out their mass and surface area,
 * either from bend lengths or from the drawn outlines. Draw_TempPiece hands each piece kind to its
 * own drawer, which fills DrawTempPieceOutArgs in the piece's local coordinates. It then runs one
 * affine transform (scale, mirror, rotate, move) over every figure and every dimension and
 * centre-line point. Set_TempPiece_Area_Weight writes Mass and Area back into the record passed by
 * ref. Bent rod pieces use a centre-line length in millimetres, and plate pieces use an outline
 * area from CalcPieceArea. CalcPieceArea calls Draw_TempPiece itself, so plate areas depend on the
 * same drawers that produce the figures.
 */
using Geometry;

namespace LN
{
    public static partial class PieceDrawer
    {            
        //--------------------------------------------------
        // ネットフック(ボルト)
        //--------------------------------------------------
        /// <summary>
        /// 線図形の作成
        /// ネットフック(ボルト)
        /// </summary>
        /// <param name="vNetHookBolt"></param>
        /// <param name="vobjBasePos">基点</param>
        /// <param name="robjOutArgs">線図形</param>
        public static void Draw_NetHook_Bolt_From_Top(
                MasterDataStore.Records.TempPiecePartsData.NetHookBolt vNetHookBolt,
                zDL_Point vobjBasePos,
                out Models.DrawTempPieceOutArgs robjOutArgs)
        {
            //--------------------
            // 描画データ構造体
            //--------------------
            robjOutArgs = new Models.DrawTempPieceOutArgs();
            zDL_Point objPos;

            // objPos stays at the origin, so both circles are built concentric at (0,0) and the
            // final move alone places them at vobjBasePos.
            objPos = new zDL_Point();
            objPos.X = 0.0;
            objPos.Y = 0.0;

            //--------------------
            // 図化
            //--------------------
            int lngCnt;

            //--------------------
            // ２次元線
            //--------------------   
            //頭部
            Models.FigGroup objFigGroup01;
            zDL_Circ objCirc;
            // The head circle goes into its own group, which becomes FigGroup[0] because it is
            // added first; the shaft group that follows becomes FigGroup[1].
            objFigGroup01 = new Models.FigGroup();
            
            objCirc = new zDL_Circ();
            objCirc.Pc = objPos;//基点
            // The radius is half the head diameter, e.g. a HeadDia of 24 gives R 12.
            objCirc.R = vNetHookBolt.HeadDia * 0.5;
            objFigGroup01.Figure.Add(new zLNSFDLiner.Types.Figure2D(objCirc));

            robjOutArgs.FigGroup.Add(objFigGroup01);

            //胴部
            Models.FigGroup objFigGroup02;            
            objFigGroup02 = new Models.FigGroup();

            objCirc = new zDL_Circ();
            objCirc.Pc = objPos;//基点
            // The shaft circle is sized the same way from Diameter, e.g. 16 gives R 8, and it
            // shares the head's centre.
            objCirc.R = vNetHookBolt.Diameter * 0.5;
            objFigGroup02.Figure.Add(new zLNSFDLiner.Types.Figure2D(objCirc));

            robjOutArgs.FigGroup.Add(objFigGroup02);

            //--------------------
            // 作図
            //--------------------
            zDLAffine2D objAffine2D;

            // Only a translation is set here, with no scale, mirror or rotation, so unlike
            // Draw_TempPiece the circle radii need no separate adjustment afterwards.
            objAffine2D = new zDLAffine2D();
            //移動
            objAffine2D.Move(vobjBasePos.X, vobjBasePos.Y);
            
            // The same move is given to every figure in every group, so the head and shaft stay
            // concentric after placement.
            for (lngCnt = 0; lngCnt < robjOutArgs.FigGroup.Count; lngCnt++)
            {
                int j;
                zLNSFDLiner.Types.Figure2D oldFigure2D;

                for (j = 0; j < robjOutArgs.FigGroup[lngCnt].Figure.Count; j++)
                {
                    oldFigure2D = robjOutArgs.FigGroup[lngCnt].Figure[j];
                    oldFigure2D.Transform_Affine2D(ref objAffine2D);
                }
            }
        }

        /// <summary>
        /// 作図
        /// </summary>
        /// <param name="vobjInArgs"></param>
        /// <param name="robjOutArgs"></param>
        public static void Draw_TempPiece(
                Models.DrawTempPieceInArgs vobjInArgs,
                out Models.DrawTempPieceOutArgs robjOutArgs)
        {
            //--------------------
            // 描画データ構造体
            //--------------------
            robjOutArgs = new Models.DrawTempPieceOutArgs();

            //--------------------
            // 余寸法図化
            //--------------------
            switch (vobjInArgs.Mst_TempPiece.Kind)
            {
                // Each case lets one drawer fill robjOutArgs in local coordinates, passing
                // vobjInArgs.Dim along; a Kind with no case here leaves the output with no
                // figures, and the transform loops below then have nothing to convert.
                case MasterDataStore.Enums.TempPiece.Kind.NetHook:
                    DrawNetHook(vobjInArgs.Mst_TempPiece.NetHook,
                        vobjInArgs.Mst_TempPiece.BaseMaterial,
                        vobjInArgs.Dim,
                        ref robjOutArgs);
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.HangPiece:
                    // Hanging pieces and built pieces share the same two drawers and choose
                    // between their Ready and PL1 data by sub-kind; any other sub-kind draws
                    // nothing.
                    switch (vobjInArgs.Mst_TempPiece.HangPiece.Kind)
                    {
                        case MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready:
                            DrawBuiltReady(vobjInArgs.Mst_TempPiece.HangPiece.Ready,
                                vobjInArgs.Dim,
                                ref robjOutArgs);
                            break;

                        case MasterDataStore.Enums.TempPiece.HangBuiltKind.PL1:
                            DrawBuiltPlate(vobjInArgs.Mst_TempPiece.HangPiece.PL1,
                                vobjInArgs.Dim,
                                ref robjOutArgs);
                            break;
                    }
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.BuiltPiece:
                    switch (vobjInArgs.Mst_TempPiece.BuiltPiece.Kind)
                    {
                        case MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready:
                            DrawBuiltReady(vobjInArgs.Mst_TempPiece.BuiltPiece.Ready,
                                vobjInArgs.Dim,
                                ref robjOutArgs);
                            break;

                        case MasterDataStore.Enums.TempPiece.HangBuiltKind.PL1:
                            DrawBuiltPlate(vobjInArgs.Mst_TempPiece.BuiltPiece.PL1,
                                vobjInArgs.Dim,
                                ref robjOutArgs);
                            break;
                    }
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.LifelinePiece:
                    DrawLifeline(vobjInArgs.Mst_TempPiece.LifelinePiece,
                        vobjInArgs.Mst_TempPiece.BaseMaterial,
                        vobjInArgs.Dim,
                        ref robjOutArgs);
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.FallStop:
                    DrawFallStop(vobjInArgs.Mst_TempPiece.FallStop,
                        vobjInArgs.Dim,
                        ref robjOutArgs);
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.HoleSet:
                    DrawHoleSet(vobjInArgs.Mst_TempPiece.HoleSet,
                        vobjInArgs.Dim,
                        ref robjOutArgs);
                    break;

                case MasterDataStore.Enums.TempPiece.Kind.HighStage:
                    DrawHighStage(vobjInArgs.Mst_TempPiece.HighStage,
                        vobjInArgs.Mst_TempPiece.BaseMaterial,
                        vobjInArgs.Dim,
                        ref robjOutArgs);
                    break;
            }

            //--------------------
            // 作図
            //--------------------
            zDLAffine2D objAffine2D;
            bool blnReverseFG;

            // The transform is built by calls made in the order scale, mirror, rotate, move, and
            // the same object is then used for figures and for every point list below.
            objAffine2D = new zDLAffine2D();

            //スケール値
            objAffine2D.Scaling(vobjInArgs.Scale, vobjInArgs.Scale);

            //反転
            if ((vobjInArgs.Reverse & SteelFrame.DrawingDocument.DocumentEnums.Reverse.Width) == SteelFrame.DrawingDocument.DocumentEnums.Reverse.Width)
            {
                objAffine2D.MirrorX();
            }
            if ((vobjInArgs.Reverse & SteelFrame.DrawingDocument.DocumentEnums.Reverse.Height) == SteelFrame.DrawingDocument.DocumentEnums.Reverse.Height)
            {
                objAffine2D.MirrorY();
            }

            //回転
            objAffine2D.Rotate(zDLCAD.Angle.Point(ref vobjInArgs.Vector));

            //移動
            objAffine2D.Move(vobjInArgs.BasePos.X, vobjInArgs.BasePos.Y);

            // The flag is true only when Reverse equals exactly Width or exactly Height, i.e. one
            // mirror; with both set, two mirrors make a half-turn, which keeps the direction
            // outlines run in, so it stays false, as it also does when any other bit is mixed in.
            blnReverseFG = false;
            if (vobjInArgs.Reverse == SteelFrame.DrawingDocument.DocumentEnums.Reverse.Width
            ||  vobjInArgs.Reverse == SteelFrame.DrawingDocument.DocumentEnums.Reverse.Height)
            {
                blnReverseFG = true;
            }

            //--------------------
            // ２次元線
            //--------------------
            for (int lngCnt01 = 0; lngCnt01 < robjOutArgs.FigGroup.Count; lngCnt01++)
            {
                for (int lngCnt02 = 0; lngCnt02 < robjOutArgs.FigGroup[lngCnt01].Figure.Count; lngCnt02++)
                {
                    zLNSFDLiner.Types.Figure2D oldFigure2D;

                    oldFigure2D = robjOutArgs.FigGroup[lngCnt01].Figure[lngCnt02];

                    // Each figure gets the full transform, with the single-mirror flag passed
                    // along.
                    oldFigure2D.Transform_Affine2D(ref objAffine2D, blnReverseFG);

                    switch (oldFigure2D.Kind)
                    {
                        // Lines need nothing beyond Transform_Affine2D.
                        case zLNSFDLiner.Enums.Figure2DKind.Line:
                            break;

                        // Circles and arcs also have their radius multiplied by Scale here, e.g. R
                        // 20 at a Scale of 0.5 becomes 10.
                        case zLNSFDLiner.Enums.Figure2DKind.Circle:
                            zDL_Circ oldCirc;
                            // The shape is cast out, changed and assigned back to
                            // oldFigure2D.Figure, so the new radius is stored on the figure.
                            oldCirc = (zDL_Circ)oldFigure2D.Figure;
                            oldCirc.R = oldCirc.R * vobjInArgs.Scale;
                            oldFigure2D.Figure = oldCirc;
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                            zDL_Ellipse oldEllipse;
                            oldEllipse = (zDL_Ellipse)oldFigure2D.Figure;
                            // Ellipses and elliptic arcs are not rescaled by radius; their SPos
                            // and LPos points go through the same affine conversion directly.
                            objAffine2D.ConvertDirect(ref oldEllipse.SPos);
                            objAffine2D.ConvertDirect(ref oldEllipse.LPos);
                            oldFigure2D.Figure = oldEllipse;
                            break;

                        case zLNSFDLiner.Enums.Figure2DKind.Arc:
                            Arc2D oldArc;
                            oldArc = (Arc2D)oldFigure2D.Figure;
                            oldArc.R = oldArc.R * vobjInArgs.Scale;
                            oldFigure2D.Figure = oldArc;
                            break;                        

                        case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                            zDL_EllipseArc oldEllipseArc;
                            oldEllipseArc = (zDL_EllipseArc)oldFigure2D.Figure;
                            objAffine2D.ConvertDirect(ref oldEllipseArc.SPos);
                            objAffine2D.ConvertDirect(ref oldEllipseArc.LPos);
                            oldFigure2D.Figure = oldEllipseArc;
                            break;
                    }
                }
            }

            //--------------------
            // 寸法値(幅)
            //--------------------
            for (int lngCnt = 0; lngCnt < robjOutArgs.DimWid.Count; lngCnt++)
            {
                zDL_Point objPoint2D ;
                // Each point is copied out, converted by ref and written back at the same index,
                // so the list ends up holding the converted value.
                objPoint2D = robjOutArgs.DimWid[lngCnt];
                objAffine2D.ConvertDirect(ref objPoint2D);
                robjOutArgs.DimWid[lngCnt] = objPoint2D;
            }

            //--------------------
            // 寸法値(高さ)
            //--------------------
            for (int lngCnt = 0; lngCnt < robjOutArgs.DimHei.Count; lngCnt++)
            {
                // Height dimension points follow the same copy, convert and store-back steps.
                zDL_Point objPoint2D;
                objPoint2D = robjOutArgs.DimHei[lngCnt];
                objAffine2D.ConvertDirect(ref objPoint2D);
                robjOutArgs.DimHei[lngCnt] = objPoint2D;
            }

            //--------------------
            // 寸法値(直径)
            //--------------------
            for (int lngCnt = 0; lngCnt < robjOutArgs.DimCir.Count; lngCnt++)
            {
                // Diameter dimension points follow the same steps.
                zDL_Point objPoint2D;
                objPoint2D = robjOutArgs.DimCir[lngCnt];
                objAffine2D.ConvertDirect(ref objPoint2D);
                robjOutArgs.DimCir[lngCnt] = objPoint2D;
            }

            //--------------------
            // 中心線
            //--------------------
            for (int lngCnt = 0; lngCnt < robjOutArgs.Center.Count; lngCnt++)
            {
                // Centre-line points follow the same steps; this is the last list, after which the
                // output is fully placed.
                zDL_Point objPoint2D;
                objPoint2D = robjOutArgs.Center[lngCnt];
                objAffine2D.ConvertDirect(ref objPoint2D);
                robjOutArgs.Center[lngCnt] = objPoint2D;
            }
        }

        //--------------------
        // TempPieceParts(面積・質量)
        //--------------------
        /// <summary>
        /// 一時部材の面積・質量の取得
        /// </summary>
        /// <param name="robjTempPiece"></param>
        public static void Set_TempPiece_Area_Weight(
                ref MasterDataStore.Records.TempPieceParts robjTempPiece)
        {
            // Length locals are in millimetres, and dblArea is reused for both bend radii and arc
            // lengths, not only for areas.
            double dblLen;
            double dblWid;
            double dblLen1;
            double dblLen2;
            double dblArea;

            //--------------------
            // 幾何学計算
            //--------------------
            switch (robjTempPiece.Kind)
            {
                case MasterDataStore.Enums.TempPiece.Kind.NetHook:
                    // Only the V-shaped and bolt net hooks are handled; any other net hook kind
                    // leaves Mass and Area as they were.
                    switch (robjTempPiece.NetHook.Kind)
                    {
                        //-----
                        // ネットフック(V型)
                        //-----
                        case MasterDataStore.Enums.TempPiece.NetHookKind.Vertical2:
                            //フープの長さ
                            dblLen = 0.0;

                            //端部の長さ
                            dblLen1 = robjTempPiece.NetHook.VShape.Len1;
                            // The first straight leg is Len1 less the bend Radius and less WH,
                            // e.g. Len1 100, Radius 10 and WH 6 give 84.
                            dblLen1 = dblLen1 - robjTempPiece.NetHook.VShape.Radius;
                            dblLen1 = dblLen1 - robjTempPiece.BaseMaterial.WH;
                            dblLen = dblLen + dblLen1;

                            //端部の長さ
                            dblLen2 = robjTempPiece.NetHook.VShape.Len2;
                            // The second leg is reduced the same way, e.g. Len2 80 gives 64 with
                            // those values, so the straight total is 148.
                            dblLen2 = dblLen2 - robjTempPiece.NetHook.VShape.Radius;
                            dblLen2 = dblLen2 - robjTempPiece.BaseMaterial.WH;
                            dblLen = dblLen + dblLen2;

                            //折曲げ部分の長さ
                            dblArea = robjTempPiece.NetHook.VShape.Radius + (robjTempPiece.BaseMaterial.WH * 0.5);
                            // The bend is measured at radius Radius + WH/2, e.g. 13 for Radius 10
                            // and WH 6, and its length is what zDLCAD.Distance.Arc returns for the
                            // sweep from 0 to Angle.
                            dblArea = Geometry.zDLCAD.Distance.Arc(dblArea, 0.0, robjTempPiece.NetHook.VShape.Angle);
                            dblLen = dblLen + dblArea;

                            // The length is divided by 1000 to go from millimetres to metres
                            // before UnitMass and UnitArea are applied, e.g. 200 mm with UnitMass
                            // 0.5 gives a Mass of 0.1.
                            robjTempPiece.NetHook.Mass = (dblLen * robjTempPiece.BaseMaterial.UnitMass) / 1000.0;
                            robjTempPiece.NetHook.Area = (dblLen * robjTempPiece.BaseMaterial.UnitArea) / 1000.0;

                            break;

                        //-----
                        // ネットフック(ボルト)
                        //-----
                        case MasterDataStore.Enums.TempPiece.NetHookKind.Bolt:
                            // A bolt hook takes UnitMass and UnitArea as they stand, with no
                            // length factor, so its result does not depend on any of the hook's
                            // dimensions.
                            robjTempPiece.NetHook.Mass = robjTempPiece.BaseMaterial.UnitMass;
                            robjTempPiece.NetHook.Area = robjTempPiece.BaseMaterial.UnitArea;
                            break;
                    }
                    break;

                //-----
                // ハンギングピース
                //-----
                case MasterDataStore.Enums.TempPiece.Kind.HangPiece:
                    //面積
                    CalcPieceArea(robjTempPiece, out dblWid);

                    //mm2⇒m2
                    robjTempPiece.HangPiece.Mass = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitMass;
                    // Both values use the outline area from CalcPieceArea, which is in mm²,
                    // divided by 1,000,000 to give m², e.g. a 200 x 100 outline is 20000 mm², or
                    // 0.02 m², and with UnitMass 78.5 gives a Mass of 1.57.
                    robjTempPiece.HangPiece.Area = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitArea;
                    break;

                //-----
                // 組立部材
                //-----
                case MasterDataStore.Enums.TempPiece.Kind.BuiltPiece:
                    //面積
                    CalcPieceArea(robjTempPiece, out dblWid);

                    //mm2⇒m2
                    robjTempPiece.BuiltPiece.Mass = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitMass;
                    // Built pieces use the same outline-area route and unit conversion as hanging
                    // pieces.
                    robjTempPiece.BuiltPiece.Area = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitArea;
                    break;

                //-----
                // ライフラインプレート
                //-----
                case MasterDataStore.Enums.TempPiece.Kind.LifelinePiece:
                    // Only the hook and U shapes are handled; any other lifeline kind leaves Mass
                    // and Area unchanged.
                    switch (robjTempPiece.LifelinePiece.Kind)
                    {
                        //-----
                        // ライフラインプレート(フック型)
                        //-----
                        case MasterDataStore.Enums.TempPiece.LifelineKind.Hook:
                            //フープの長さ
                            dblLen = 0.0;

                            //直線部分の長さ
                            dblLen1 = robjTempPiece.LifelinePiece.Hook.Len * 0.5;
                            // The bracketed term Height - Rad + Rad comes to Height, so this
                            // straight part is Len/2 - Height, e.g. Len 300 and Height 50 give
                            // 100.
                            dblLen1 = dblLen1 - (robjTempPiece.LifelinePiece.Hook.Height - robjTempPiece.LifelinePiece.Hook.Rad + robjTempPiece.LifelinePiece.Hook.Rad);
                            dblLen = dblLen + dblLen1;

                            //折曲げ部分の長さ
                            dblLen1 = robjTempPiece.LifelinePiece.Hook.Height - robjTempPiece.LifelinePiece.Hook.Rad;
                            // The first bend is taken at radius Height - Rad - WH/2 over the 180
                            // to 270 degree quarter, e.g. Height 50, Rad 10 and WH 6 give 37.
                            dblLen1 = dblLen1 - (robjTempPiece.BaseMaterial.WH * 0.5);
                            dblArea = Geometry.zDLCAD.Distance.Arc(dblLen1, 180.0, 270.0);
                            dblLen = dblLen + dblArea;

                            //折曲げ部分の長さ
                            dblLen1 = robjTempPiece.LifelinePiece.Hook.Rad + (robjTempPiece.BaseMaterial.WH * 0.5);
                            // The second bend is taken at radius Rad + WH/2 over the 0 to 90
                            // degree quarter, e.g. 13 for Rad 10 and WH 6.
                            dblArea = Geometry.zDLCAD.Distance.Arc(dblLen1, 0.0, 90.0);
                            dblLen = dblLen + dblArea;

                            //プレートの長さ
                            dblLen = 2.0 * dblLen;

                            // Only one half of the hook is summed above, so the length is doubled
                            // first and then converted from millimetres with the same division by
                            // 1000 as the V hook.
                            robjTempPiece.LifelinePiece.Mass = (dblLen * robjTempPiece.BaseMaterial.UnitMass) / 1000.0;
                            robjTempPiece.LifelinePiece.Area = (dblLen * robjTempPiece.BaseMaterial.UnitArea) / 1000.0;
                            break;

                        //-----
                        // ライフラインプレート(U字型)
                        //-----
                        case MasterDataStore.Enums.TempPiece.LifelineKind.U:
                            //フープの長さ
                            dblLen = 0.0;

                            //端部の長さ
                            dblLen = dblLen + (2.0 * robjTempPiece.LifelinePiece.U.Len1);

                            //折曲げ部分の長さ
                            dblLen1 = robjTempPiece.LifelinePiece.U.Len2 - robjTempPiece.LifelinePiece.U.Rad;
                            // Two end legs of Len1 and two straight sides of Len2 - Rad are
                            // summed, e.g. Len1 40, Len2 60 and Rad 15 give 80 + 90 = 170.
                            dblLen = dblLen + (2.0 * dblLen1);

                            dblArea = robjTempPiece.LifelinePiece.U.Rad + (robjTempPiece.BaseMaterial.WH * 0.5);
                            // The bottom is a half circle from -90 to 90 degrees at radius Rad +
                            // WH/2, e.g. 18 for Rad 15 and WH 6.
                            dblLen = dblLen + Geometry.zDLCAD.Distance.Arc(dblArea, -90.0, 90.0);

                            // The same millimetre-to-metre division by 1000 is used as for the
                            // other bent pieces.
                            robjTempPiece.LifelinePiece.Mass = (dblLen * robjTempPiece.BaseMaterial.UnitMass) / 1000.0;
                            robjTempPiece.LifelinePiece.Area = (dblLen * robjTempPiece.BaseMaterial.UnitArea) / 1000.0;
                            break;
                    }
                    break;

                //-----
                // 抜け出し防止
                //-----
                case MasterDataStore.Enums.TempPiece.Kind.FallStop:
                    //面積
                    CalcPieceArea(robjTempPiece, out dblWid);

                    //mm2⇒m2
                    robjTempPiece.FallStop.Mass = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitMass;
                    // Fall-stop pieces use the plate route; hole sets and high stages have no case
                    // here, so their Mass and Area are left untouched.
                    robjTempPiece.FallStop.Area = dblWid / 1000000.0 * robjTempPiece.BaseMaterial.UnitArea;
                    break;
            }
        }

        //--------------------
        // 鋼板部分の面積
        //--------------------
        /// <summary>
        /// 一時部材の鋼板部分の面積
        /// </summary>
        /// <param name="vobjMst_TempPieceParts"></param>
        /// <returns></returns>
        public static double Calc_TempPiece_PlateArea(
                MasterDataStore.Records.TempPieceParts vobjMst_TempPieceParts)
        {
            // The result is the raw outline area in mm², without the division by 1,000,000 used
            // for mass.
            double dblArea;
            dblArea = 0.0;

            // Only hanging, built, fall-stop and high-stage pieces are measured; every other kind
            // returns 0.0.
            if (vobjMst_TempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.HangPiece
            || vobjMst_TempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.BuiltPiece
            || vobjMst_TempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.FallStop
            || vobjMst_TempPieceParts.Kind == MasterDataStore.Enums.TempPiece.Kind.HighStage)
            {
                //面積
                CalcPieceArea(vobjMst_TempPieceParts, out dblArea);
            }

            return dblArea;
        }

        /// <summary>
        /// 面積
        /// </summary>
        /// <param name="vobjTempPiece"></param>
        /// <param name="rdblArea"></param>
        private static void CalcPieceArea(MasterDataStore.Records.TempPieceParts vobjTempPiece,
            out double rdblArea)
        {
            // Starting at zero means a drawing with no figure groups yields an area of 0.
            rdblArea = 0.0;

            //--------------------
            // 線図形作成
            // 鋼板の厚さは無視する
            //--------------------
            Models.DrawTempPieceOutArgs objDrawTempPieceOutArgs;

            // Only Mst_TempPiece is filled in; Scale, Reverse, Vector, BasePos and Dim keep
            // whatever a new DrawTempPieceInArgs holds, and the figures are measured as
            // Draw_TempPiece leaves them.
            Models.DrawTempPieceInArgs objInArgs;
            objInArgs = new Models.DrawTempPieceInArgs();
            objInArgs.Mst_TempPiece = vobjTempPiece;

            //線図形
            Draw_TempPiece(objInArgs, out objDrawTempPieceOutArgs);

            //--------------------
            // 面積
            //--------------------
            for (int lngCnt = 0; lngCnt < objDrawTempPieceOutArgs.FigGroup.Count; lngCnt++)
            {
                // Group 0's area is the starting value and each later group's area is subtracted,
                // e.g. 20000 with two later groups of 300 each gives 19400.
                if (vobjTempPiece.Kind == MasterDataStore.Enums.TempPiece.Kind.NetHook
                &&  vobjTempPiece.NetHook.Kind == MasterDataStore.Enums.TempPiece.NetHookKind.Bolt)
                {
                    // For a bolt net hook, groups 0 and 1 are both assigned instead of subtracted,
                    // so group 1's value replaces group 0's and subtraction starts at group 2,
                    // e.g. areas 450, 200 and 50 give 150.
                    if (lngCnt == 0
                    ||  lngCnt == 1)
                    {
                        rdblArea = zLNSFDLiner.Types.Figure2D.CalcArea(objDrawTempPieceOutArgs.FigGroup[lngCnt].Figure);
                    }
                    else
                    {
                        rdblArea = rdblArea - zLNSFDLiner.Types.Figure2D.CalcArea(objDrawTempPieceOutArgs.FigGroup[lngCnt].Figure);
                    }
                }
                else
                {
                    if (lngCnt == 0)
                    {
                        rdblArea = zLNSFDLiner.Types.Figure2D.CalcArea(objDrawTempPieceOutArgs.FigGroup[lngCnt].Figure);
                    }
                    else
                    {
                        rdblArea = rdblArea - zLNSFDLiner.Types.Figure2D.CalcArea(objDrawTempPieceOutArgs.FigGroup[lngCnt].Figure);
                    }
                }
            }
        }
    }
}
