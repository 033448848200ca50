/*
 * Builds the four plates of a box-section material (upper flange, lower flange, left web, right
 * web) from the frame lines of its coordinate record; the file also holds the chart's constructor
 * and its area list. TTK_BBOxPlate_Material drives the work in a fixed order. ApplyWeldSides first
 * turns the material's LF and RG weld records into side infos. BuildCornerSet then offsets each
 * face by its plate thickness and trims the flanges and webs against each other. The driver
 * flattens each face with an affine transform, and AddPlateOutline keeps that transform's inverse
 * to place the 2D outline back in model space. Side infos from CreateSideInfo tie each web edge to
 * the flange it was cut against, and the finished plates replace robjMatParts.Plate in index order
 * 0 to 3, the same keys returned in rcolPlatePos.
 */
using System;
using System.Collections.Generic;

using Geometry;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        //-----------------------------------------------------------------------
        public static void TTK_BBOxPlate_Material(
            zLNSFDLiner vobj_zLNSFDLiner
            , zLNSFDLiner.Types.Material vobjMaterial
            , ref zLNSFDLiner.Types.MaterialParts robjMatParts
            , out Dictionary<int, zLNSFDLiner.Enums.CorePanelPosition> rcolPlatePos
        )
        {
            //出力初期化
            rcolPlatePos = new Dictionary<int, zLNSFDLiner.Enums.CorePanelPosition>();

            //---------------------------------------------
            SteelFrame.WeldCommon.WeldEnums.WeldBui vBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.Web;
            // Post materials mark the web-edge side infos built near the end with the Flange weld
            // part; every other material kind keeps Web. vBui is read only when those side infos
            // are filled in.
            if (vobjMaterial.Kind == zLNSFDLiner.Enums.MaterialKind.Post)
            {
                vBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.Flange;
            }

            //---------------------------------------------
            //材質マスター情報の取得
            SteelFrame.BarModel.BarTypes.Material vBz;
            // Looks up the section master record for robjMatParts.BzMatID into vBz.
            vobj_zLNSFDLiner.Get_BzMaterial(robjMatParts.BzMatID, out vBz);

            //------------------------------------------------
            zLNSFDLiner.Types.Figure2D_SideInfo vobjFlangeLeftInfo, vobjFlangeRightInfo, vobjWebLeftInfo, vobjWebRightInfo;
            // Must run before the plate loops, because its four outputs are placed on Figure[0]
            // and Figure[2] of every plate. Any output may be null, and all four are null when
            // neither end has a weld record.
            ApplyWeldSides(
                vobj_zLNSFDLiner
                , vobjMaterial
                , robjMatParts
                , out vobjFlangeLeftInfo
                , out vobjFlangeRightInfo
                , out vobjWebLeftInfo
                , out vobjWebRightInfo
            );

            //------------------------------------------------
            zLNSFDLiner.Types.Plate[] vobjTmpPlate;
            Geometry.zDL_3DPoint[] vobjTmpPoint3D;

            //初期化とスタンダード取得
            zLNSFDChart.PointStore.CornerSet objTmpBasisPoints;
            // Returns its results in index order 0 upper flange, 1 lower flange, 2 left web, 3
            // right web. It gives the four plates with thickness and standard set, one face vector
            // per plate (the negated unit normal of that face's LD, LU, RU corners), and a corner
            // set holding both the thickness-offset faces and the unshifted out faces, already
            // trimmed against each other.
            BuildCornerSet(
                vobj_zLNSFDLiner
                , ref robjMatParts
                , out objTmpBasisPoints
                , out vobjTmpPoint3D
                , out vobjTmpPlate
            );

            //
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_U = new PointStore.CornerPoints();
            // Local working copies of the corner sets. The plain set of each pair is the
            // thickness-offset face, and the out set is the face left on the frame lines.
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Uout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_D = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Dout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_L = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Lout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_R = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Rout = new PointStore.CornerPoints();

            // Each index copies its own pair of corner sets, so the four cases each run once when
            // the plate array has its usual length of four.
            for (int vIndex = 0; vIndex < vobjTmpPlate.Length; vIndex++)
            {

                vobjTmpPoint3D[vIndex] = vobjTmpPoint3D[vIndex];
                switch (vIndex)
                {
                    //上フランジ
                    case 0: //Part1
                        objTmpRow3DPoint_U.Copy(objTmpBasisPoints.objTmpPoint3D_U);
                        objTmpRow3DPoint_Uout.Copy(objTmpBasisPoints.objTmpPoint3D_Uout);
                        break;
                    //下フランジ
                    case 1: //Part2
                        objTmpRow3DPoint_D.Copy(objTmpBasisPoints.objTmpPoint3D_D);
                        objTmpRow3DPoint_Dout.Copy(objTmpBasisPoints.objTmpPoint3D_Dout);
                        break;
                    //ウェブ左
                    case 2: //Part3
                        objTmpRow3DPoint_L.Copy(objTmpBasisPoints.objTmpPoint3D_L);
                        objTmpRow3DPoint_Lout.Copy(objTmpBasisPoints.objTmpPoint3D_Lout);
                        break;
                    //ウェブ右
                    case 3: //Part4
                        objTmpRow3DPoint_R.Copy(objTmpBasisPoints.objTmpPoint3D_R);
                        objTmpRow3DPoint_Rout.Copy(objTmpBasisPoints.objTmpPoint3D_Rout);
                        break;
                }
            }

            //作業用
            //平板化（Ｘ０，１に垂直化）
            zLNSFDLiner.Enums.PlateBasis vTmpBasis = zLNSFDLiner.Enums.PlateBasis.Base;
            // vBasePoint is filled alongside vCopyPoint, but only the out corners in vCopyPoint
            // are transformed and become the outline.
            Geometry.zDL_3DPoint[] vBasePoint = new Geometry.zDL_3DPoint[4];              //上部平面座標
            Geometry.zDL_3DPoint[] vCopyPoint = new Geometry.zDL_3DPoint[4];              //上部平面座標
            Geometry.zDL_3DPoint vRowPoint = new Geometry.zDL_3DPoint();
            Dictionary<int, int> colNo = new Dictionary<int, int>();
            // Flattens one face per pass. It picks the corners in the order LD, RD, RU, LU, builds
            // a transform that lays the face down around its out LD corner, converts the corners
            // to 2D and stores them as the plate's outline.
            for (int vIndex = 0; vIndex < vobjTmpPlate.Length; vIndex++)
            {
                switch (vIndex)
                {
                    //上フランジ
                    case 0: //Part1
                        // Every face, webs included, is given the Top basis; the four cases differ
                        // only in which corner sets they read.
                        vTmpBasis = zLNSFDLiner.Enums.PlateBasis.Top;
                        vBasePoint[0] = objTmpRow3DPoint_U.LD;
                        vBasePoint[1] = objTmpRow3DPoint_U.RD;
                        vBasePoint[2] = objTmpRow3DPoint_U.RU;
                        vBasePoint[3] = objTmpRow3DPoint_U.LU;
                        // Out corners are listed LD, RD, RU, LU, so the closed outline built later
                        // has Figure[0] = LD-RD, Figure[1] = RD-RU, Figure[2] = RU-LU and
                        // Figure[3] = LU-LD. The side-info loop below relies on this numbering.
                        vCopyPoint[0] = objTmpRow3DPoint_Uout.LD;
                        vCopyPoint[1] = objTmpRow3DPoint_Uout.RD;
                        vCopyPoint[2] = objTmpRow3DPoint_Uout.RU;
                        vCopyPoint[3] = objTmpRow3DPoint_Uout.LU;
                        // The out LD corner is the anchor. The Move below sends it to the origin
                        // before any rotation, so it is the point the face turns about and the
                        // first point of the flattened outline.
                        vRowPoint = vCopyPoint[0];
                        break;
                    //下フランジ
                    case 1: //Part2
                        vTmpBasis = zLNSFDLiner.Enums.PlateBasis.Top;
                        vBasePoint[0] = objTmpRow3DPoint_D.LD;
                        vBasePoint[1] = objTmpRow3DPoint_D.RD;
                        vBasePoint[2] = objTmpRow3DPoint_D.RU;
                        vBasePoint[3] = objTmpRow3DPoint_D.LU;
                        vCopyPoint[0] = objTmpRow3DPoint_Dout.LD;
                        vCopyPoint[1] = objTmpRow3DPoint_Dout.RD;
                        vCopyPoint[2] = objTmpRow3DPoint_Dout.RU;
                        vCopyPoint[3] = objTmpRow3DPoint_Dout.LU;
                        vRowPoint = vCopyPoint[0];
                        break;
                    //ウェブ左
                    case 2: //Part3
                        vTmpBasis = zLNSFDLiner.Enums.PlateBasis.Top;
                        vBasePoint[0] = objTmpRow3DPoint_L.LD;
                        vBasePoint[1] = objTmpRow3DPoint_L.RD;
                        vBasePoint[2] = objTmpRow3DPoint_L.RU;
                        vBasePoint[3] = objTmpRow3DPoint_L.LU;
                        vCopyPoint[0] = objTmpRow3DPoint_Lout.LD;
                        vCopyPoint[1] = objTmpRow3DPoint_Lout.RD;
                        vCopyPoint[2] = objTmpRow3DPoint_Lout.RU;
                        vCopyPoint[3] = objTmpRow3DPoint_Lout.LU;
                        vRowPoint = vCopyPoint[0];
                        break;
                    //ウェブ右
                    case 3: //Part4
                        vTmpBasis = zLNSFDLiner.Enums.PlateBasis.Top;
                        vBasePoint[0] = objTmpRow3DPoint_R.LD;
                        vBasePoint[1] = objTmpRow3DPoint_R.RD;
                        vBasePoint[2] = objTmpRow3DPoint_R.RU;
                        vBasePoint[3] = objTmpRow3DPoint_R.LU;
                        vCopyPoint[0] = objTmpRow3DPoint_Rout.LD;
                        vCopyPoint[1] = objTmpRow3DPoint_Rout.RD;
                        vCopyPoint[2] = objTmpRow3DPoint_Rout.RU;
                        vCopyPoint[3] = objTmpRow3DPoint_Rout.LU;
                        vRowPoint = vCopyPoint[0];
                        break;
                }

                // A fresh transform for each plate, because the inverse AddPlateOutline applies
                // belongs to this face alone.
                Geometry.zDLAffine3D vobjTmpConv = new Geometry.zDLAffine3D();
                //角度取得
                double vAngleZ, vAngleXY;
                // Reads two angles from this plate's face vector: its heading within the XY plane
                // and its tilt out of that plane.
                vAngleXY = Geometry.Geometry3D.Angle.Point(
                    ref vobjTmpPoint3D[vIndex]
                    , Geometry.Geometry3D.enm.ConvPlane.XY
                );
                // The Z angle is taken from the same vector, and both angles feed the rotations
                // below.
                vAngleZ = Geometry.Geometry3D.Angle.PlaneXY_Z(
                    ref vobjTmpPoint3D[vIndex]
                );

                //平板化用コンバータ
                vobjTmpConv.Move(0 - vRowPoint.X, 0 - vRowPoint.Y, 0 - vRowPoint.Z);

                // The steps compose in this order: move the anchor to the origin, undo the
                // vector's XY heading, tilt about Y by its Z angle, then apply a fixed
                // RotateY(-90). Changing the order changes where the face lands.
                vobjTmpConv.RotateZ(0 - vAngleXY);
                vobjTmpConv.RotateY(vAngleZ);

                // The fixed RotateY(-90) is applied after both angle-based turns.
                vobjTmpConv.RotateY(-90.0F);

                // The inverse is built now, while the matrix is complete, so that AddPlateOutline
                // can map flattened points back into model space with ConvertDirectInverse.
                vobjTmpConv.CreateInverseMatrix();

                //平板化実際
                List<Geometry.zDL_Point> vTmpList0 = new List<Geometry.zDL_Point>();
                List<Geometry.zDL_Point> vTmpList1 = new List<Geometry.zDL_Point>();
                List<Geometry.zDL_Point> vTmpList2 = new List<Geometry.zDL_Point>();
                List<Geometry.zDL_Point> vTmpList3 = new List<Geometry.zDL_Point>();

                // One 2D point per out corner. Point3DTo2D fills each one from the transformed 3D
                // point, taken in the XY plane.
                Geometry.zDL_Point[] vobjTmpZBoxPoints = new Geometry.zDL_Point[vCopyPoint.Length];
                for (int vIndex2 = 0; vIndex2 < vCopyPoint.Length; vIndex2++)
                {
                    // ConvertDirect rewrites vCopyPoint[vIndex2] in place through ref, so the 2D
                    // conversion on the next line reads the transformed point.
                    vobjTmpConv.ConvertDirect(ref vCopyPoint[vIndex2]);
                    Geometry.Geometry3D.Conv.Point3DTo2D(
                        ref vCopyPoint[vIndex2]
                        , Geometry.Geometry3D.enm.ConvPlane.XY
                        , ref vobjTmpZBoxPoints[vIndex2]
                    );

                    vTmpList0.Add(vobjTmpZBoxPoints[vIndex2]);
                }

                // vTmpList0 always gets four points here, so vTmpList1 ends up as the same list
                // object, not a copy.
                if (vTmpList0.Count > 0)
                {
                    vTmpList1 = vTmpList0;
                }

                // The same Basis, BasisShift and Kind values go on all four plates, the webs
                // included.
                zLNSFDLiner.Types.Plate vobjTmpDest = vobjTmpPlate[vIndex];
                vobjTmpDest.Basis = vTmpBasis;
                vobjTmpDest.BasisShift = 0.0F;
                vobjTmpDest.Kind = zLNSFDLiner.Enums.PlateKind.Material_FlgUp;
                // Adds one part holding the closed four-line outline, along with three reference
                // points mapped back through this plate's inverse transform.
                AddPlateOutline(
                    ref vobjTmpDest
                    , vTmpList1
                    ,ref vobjTmpConv
                );
            }

            //
            robjMatParts.Plate.Clear();

            // Plate was cleared just above, so after this loop it holds these four plates in index
            // order, matching the keys written to rcolPlatePos.
            for (int vIndex = 0; vIndex < vobjTmpPlate.Length; vIndex++)
            {
                zLNSFDLiner.Types.Plate vTmp1 = vobjTmpPlate[vIndex];

                //3Dプレートのサイド情報追加
                if (vIndex == 0 || vIndex == 1)
                {
                    //ウェブの板
                    vTmp1.Parts[0].Figure[2].SideInfo = vobjWebLeftInfo;
                }
                else
                {
                    // Figure[2] (the RU-LU edge, at the Pe end of the frame lines) gets the
                    // WebLeftInfo output on both flanges and the WebRightInfo output on both webs.
                    // Either output can be null.
                    vTmp1.Parts[0].Figure[2].SideInfo = vobjWebRightInfo;
                }
                if (vIndex == 0 || vIndex == 1)
                {
                    // Figure[0] (the LD-RD edge, at the Ps end) gets FlangeLeftInfo on the flanges
                    // and FlangeRightInfo on the webs. In ApplyWeldSides these carry the LF
                    // record's flange and web fields respectively.
                    vTmp1.Parts[0].Figure[0].SideInfo = vobjFlangeLeftInfo;
                }
                else
                {
                    vTmp1.Parts[0].Figure[0].SideInfo = vobjFlangeRightInfo;
                }
                // Unit normals of the offset upper and lower flange faces, taken from their LD,
                // LU, RU corners. They are recomputed on every pass but give the same result each
                // time.
                Geometry.zDL_3DPoint vdczTopD = Geometry.zDL_3DPoint.Zero;
                Geometry.Geometry3D.Vector.NormalLineUnit(
                    ref objTmpRow3DPoint_U.LD
                    , ref objTmpRow3DPoint_U.LU
                    , ref objTmpRow3DPoint_U.RU
                    , ref vdczTopD
                );
                Geometry.zDL_3DPoint vczUnderD = Geometry.zDL_3DPoint.Zero;
                Geometry.Geometry3D.Vector.NormalLineUnit(
                    ref objTmpRow3DPoint_D.LD
                    , ref objTmpRow3DPoint_D.LU
                    , ref objTmpRow3DPoint_D.RU
                    , ref vczUnderD
                );
                // Left web: in BuildCornerSet its RD and RU corners were cut against the lower
                // flange plane and its LD and LU against the upper one. So Figure[1] (RD-RU)
                // points at plate 1 with the lower normal, and Figure[3] (LU-LD) points at plate 0
                // with the upper normal.
                if (vIndex == 2)   //ウェブ左の板
                {
                    zLNSFDLiner.Types.Figure2D_SideInfo vTmpFig;
                    CreateSideInfo(
                        ref vczUnderD
                        , 1
                        , out vTmpFig
                    );
                    // Both web edges on both webs use the Web_Left part index; only WeldBui
                    // varies, with the material kind.
                    vTmpFig.WeldBuiIndex = 
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Left;
                    vTmpFig.WeldBui = vBui;
                    vTmp1.Parts[0].Figure[1].SideInfo = vTmpFig;

                    zLNSFDLiner.Types.Figure2D_SideInfo vTmpFig2;
                    CreateSideInfo(
                        ref vdczTopD
                        , 0
                        , out vTmpFig2
                    );
                    vTmpFig2.WeldBuiIndex = 
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Left;
                    vTmpFig2.WeldBui = vBui;
                    vTmp1.Parts[0].Figure[3].SideInfo = vTmpFig2;
                }
                else if (vIndex == 3) //ウェブ右の板
                {
                    // Right web is the mirror case: its LD and LU corners came from the lower
                    // flange plane and its RD and RU from the upper one. So Figure[1] points at
                    // plate 0 with the upper normal, and Figure[3] points at plate 1 with the
                    // lower normal.
                    zLNSFDLiner.Types.Figure2D_SideInfo vTmpFig;
                    CreateSideInfo(
                        ref vdczTopD
                        , 0
                        , out vTmpFig
                    );
                    vTmpFig.WeldBuiIndex = 
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Left;
                    vTmpFig.WeldBui = vBui;
                    vTmp1.Parts[0].Figure[1].SideInfo = vTmpFig;

                    zLNSFDLiner.Types.Figure2D_SideInfo vTmpFig2;
                    CreateSideInfo(
                        ref vczUnderD
                        , 1
                        , out vTmpFig2
                    );
                    vTmpFig2.WeldBuiIndex =
                        SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Left;
                    vTmpFig2.WeldBui = vBui;
                    vTmp1.Parts[0].Figure[3].SideInfo = vTmpFig2;
                }
                //4Dプレートからの所属パネル情報をセット
                vTmp1.Attribute = new zLNSFDLiner.Types.AttributeInfo(vobjMaterial.Attribute);

                //材質更新
                robjMatParts.Plate.Add(vTmp1);
            }

            // Keys 0 to 3 are the positions of the plates just added to robjMatParts.Plate.
            rcolPlatePos.Add(0, zLNSFDLiner.Enums.CorePanelPosition.FrangeUpOut);
            rcolPlatePos.Add(1, zLNSFDLiner.Enums.CorePanelPosition.FrangeDownOut);
            rcolPlatePos.Add(2, zLNSFDLiner.Enums.CorePanelPosition.WebLeftOut);
            rcolPlatePos.Add(3, zLNSFDLiner.Enums.CorePanelPosition.WebRightOut);



        }
        //-----------------------------------------------------------------------
        private static void BuildCornerSet(
            zLNSFDLiner vobj_zLNSFDLiner
            , ref zLNSFDLiner.Types.MaterialParts robjMatParts
            , out zLNSFDChart.PointStore.CornerSet robjBasisPoints
            , out Geometry.zDL_3DPoint[] robjTmpPoint3D
            , out zLNSFDLiner.Types.Plate[] robjTmpPlate
        )
        {
            //材質マスター情報の取得
            SteelFrame.BarModel.BarTypes.Material vBz;
            // Supplies FT, WT, StdF and StdW for the four plates.
            vobj_zLNSFDLiner.Get_BzMaterial(robjMatParts.BzMatID, out vBz);

            //------------------------------------------------
            zLNSFDLiner.Types.MaterialCoord vobjTmpMatCoord
                = (zLNSFDLiner.Types.MaterialCoord)robjMatParts.Coord;

            //断面用平面作成（左右）
            Geometry.zDLPlane3D vobjTmpPlaneSection = new Geometry.zDLPlane3D();
            // Section planes through the Pe ends and through the Ps ends of three frame lines.
            vobjTmpPlaneSection.CalcPlane(
                ref vobjTmpMatCoord.FrameLD.Pe
                , ref vobjTmpMatCoord.FrameLU.Pe
                , ref vobjTmpMatCoord.FrameRU.Pe
            );
            Geometry.zDLPlane3D vobjTmpPlaneSectionL = new Geometry.zDLPlane3D();
            vobjTmpPlaneSectionL.CalcPlane(
                ref vobjTmpMatCoord.FrameLD.Ps
                , ref vobjTmpMatCoord.FrameLU.Ps
                , ref vobjTmpMatCoord.FrameRU.Ps
            );

            //
            zLNSFDLiner.Types.Plate[] vobjTmpPlate = new zLNSFDLiner.Types.Plate[4];
            // Indices 0 and 1 are the flanges and take FT and StdF; indices 2 and 3 are the webs
            // and take WT and StdW. The offset loop below reads Thick from here, so these values
            // must be set first.
            vobjTmpPlate[0] = new zLNSFDLiner.Types.Plate();
            vobjTmpPlate[1] = new zLNSFDLiner.Types.Plate();
            vobjTmpPlate[2] = new zLNSFDLiner.Types.Plate();
            vobjTmpPlate[3] = new zLNSFDLiner.Types.Plate();
            //上下フランジ   : F
            vobjTmpPlate[0].Thick = vBz.FT;
            vobjTmpPlate[0].Standard = vBz.StdF;
            //上下フランジ   : F
            vobjTmpPlate[1].Thick = vBz.FT;
            vobjTmpPlate[1].Standard = vBz.StdF;
            //ウェブ　: W
            vobjTmpPlate[2].Thick = vBz.WT;
            vobjTmpPlate[2].Standard = vBz.StdW;
            //ウェブ　: W
            vobjTmpPlate[3].Thick = vBz.WT;
            vobjTmpPlate[3].Standard = vBz.StdW;

            //計算用
            Geometry.zDL_3DPoint[] vobjTmpPoint3D = new Geometry.zDL_3DPoint[4];
            // Scratch vector: it holds each face's unit normal and is then reused to receive every
            // CrossPoint result.
            Geometry.zDL_3DPoint vobjTmpPoint3D_Norm = new Geometry.zDL_3DPoint();

            //計算用（座標系）
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_U = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Uout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_D = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Dout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_L = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Lout = new PointStore.CornerPoints();

            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_R = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Rout = new PointStore.CornerPoints();

            // Work receives a copy of whichever face the offset loop is handling.
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_Work = new PointStore.CornerPoints();

            //基本位置作成
            objTmpRow3DPoint_U.LD = vobjTmpMatCoord.FrameRU.Ps;
            // Each face is built from two frame lines. The Ps ends become its LD and RD corners
            // and the Pe ends its LU and RU corners. Upper takes FrameRU then FrameLU, lower
            // FrameLD then FrameRD, left FrameLU then FrameLD, and right FrameRD then FrameRU.
            objTmpRow3DPoint_U.LU = vobjTmpMatCoord.FrameRU.Pe;
            objTmpRow3DPoint_U.RU = vobjTmpMatCoord.FrameLU.Pe;
            objTmpRow3DPoint_U.RD = vobjTmpMatCoord.FrameLU.Ps;

            objTmpRow3DPoint_D.LD = vobjTmpMatCoord.FrameLD.Ps;
            objTmpRow3DPoint_D.LU = vobjTmpMatCoord.FrameLD.Pe;
            objTmpRow3DPoint_D.RU = vobjTmpMatCoord.FrameRD.Pe;
            objTmpRow3DPoint_D.RD = vobjTmpMatCoord.FrameRD.Ps;

            objTmpRow3DPoint_L.LD = vobjTmpMatCoord.FrameLU.Ps;
            objTmpRow3DPoint_L.LU = vobjTmpMatCoord.FrameLU.Pe;
            objTmpRow3DPoint_L.RU = vobjTmpMatCoord.FrameLD.Pe;
            objTmpRow3DPoint_L.RD = vobjTmpMatCoord.FrameLD.Ps;

            objTmpRow3DPoint_R.LD = vobjTmpMatCoord.FrameRD.Ps;
            objTmpRow3DPoint_R.LU = vobjTmpMatCoord.FrameRD.Pe;
            objTmpRow3DPoint_R.RU = vobjTmpMatCoord.FrameRU.Pe;
            objTmpRow3DPoint_R.RD = vobjTmpMatCoord.FrameRU.Ps;

            //Copy
            objTmpRow3DPoint_Uout.Copy(objTmpRow3DPoint_U);
            // The out sets keep the faces exactly on the frame lines; only the plain sets are
            // offset by thickness in the loop below.
            objTmpRow3DPoint_Dout.Copy(objTmpRow3DPoint_D);
            objTmpRow3DPoint_Lout.Copy(objTmpRow3DPoint_L);
            objTmpRow3DPoint_Rout.Copy(objTmpRow3DPoint_R);

            //--------------------------
            //板厚換算
            Geometry.zDL_3DPoint[] vWorkPoint3D = new Geometry.zDL_3DPoint[vobjTmpPlate.Length];
            // Offsets each plain face by its plate's thickness along the unit normal of its LD,
            // LU, RU corners. For example, with FT = 12 and a normal of (0, 0, 1), LU is lifted 12
            // units in +Z, and the upper face's corners are mapped onto the plane built from that
            // normal through the lifted point.
            for (int vIndex = 0; vIndex < vobjTmpPlate.Length; vIndex++)
            {
                switch (vIndex)
                {
                    //上下フランジ
                    case 0:
                        objTmpRow3DPoint_Work.Copy(objTmpRow3DPoint_U);
                        break;
                    //上下フランジ
                    case 1:
                        objTmpRow3DPoint_Work.Copy(objTmpRow3DPoint_D);
                        break;
                    //ウェブ
                    case 2:
                        objTmpRow3DPoint_Work.Copy(objTmpRow3DPoint_L);
                        break;
                    //ウェブ
                    case 3:
                        objTmpRow3DPoint_Work.Copy(objTmpRow3DPoint_R);
                        break;
                }

                //法線ベクトル
                Geometry.zDL_3DPoint vobjTmpLowerPoint = new Geometry.zDL_3DPoint();
                vobjTmpLowerPoint = objTmpRow3DPoint_Work.LU;
                // Computes the normal from the unshifted Work copy, so each face is offset from
                // its frame-line position.
                Geometry.Geometry3D.Vector.NormalLineUnit(
                    ref objTmpRow3DPoint_Work.LD
                    , ref objTmpRow3DPoint_Work.LU
                    , ref objTmpRow3DPoint_Work.RU
                    , ref vobjTmpPoint3D_Norm
                );
                // The negated normal is kept per face; it becomes the face vector at the end of
                // the method and is the vector the driver reads its flattening angles from.
                vWorkPoint3D[vIndex].X = -(vobjTmpPoint3D_Norm.X);
                vWorkPoint3D[vIndex].Y = -(vobjTmpPoint3D_Norm.Y);
                vWorkPoint3D[vIndex].Z = -(vobjTmpPoint3D_Norm.Z);

                //法線ベクトル垂直平面
                Geometry.zDLPlane3D[] vobjTmpPlane_Normal = new zDLPlane3D[2];
                vobjTmpPlane_Normal[0] = new zDLPlane3D();  //対象面と垂直平面
                vobjTmpPlane_Normal[1] = new zDLPlane3D();  //反対側、あるいは、板厚面の位置

                // Shifting LU by Thick along the normal fixes the point the offset plane passes
                // through; CalcPlaneVector then builds the plane from that normal and point.
                vobjTmpLowerPoint.X = vobjTmpLowerPoint.X + (vobjTmpPlate[vIndex].Thick
                         * vobjTmpPoint3D_Norm.X);
                vobjTmpLowerPoint.Y = vobjTmpLowerPoint.Y + (vobjTmpPlate[vIndex].Thick
                         * vobjTmpPoint3D_Norm.Y);
                vobjTmpLowerPoint.Z = vobjTmpLowerPoint.Z + (vobjTmpPlate[vIndex].Thick
                         * vobjTmpPoint3D_Norm.Z);

                //ウェブ面：ウェブの厚み
                //フランジ面：フランジの厚み
                vobjTmpPlane_Normal[0].CalcPlaneVector(ref vobjTmpPoint3D_Norm
                    , ref vobjTmpLowerPoint);

                //矩形
                //上下フランジ
                switch (vIndex)
                {
                    // Corners are read from a snapshot (U0) because the live set is rewritten one
                    // corner at a time. CrossPoint writes into vobjTmpPoint3D_Norm, which is
                    // copied into the corner before the next call reuses it.
                    case 0:
                        zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_U0 = new PointStore.CornerPoints();
                        objTmpRow3DPoint_U0.Copy(objTmpRow3DPoint_U);

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_U0.LD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_U.LD = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_U0.LU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_U.LU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_U0.RU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_U.RU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_U0.RD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_U.RD = vobjTmpPoint3D_Norm;
                        break;
                    //上下フランジ
                    case 1:
                        // Lower flange: the same snapshot-and-map steps as the upper flange, using
                        // the lower face's own normal and thickness.
                        zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_D0 = new PointStore.CornerPoints();
                        objTmpRow3DPoint_D0.Copy(objTmpRow3DPoint_D);

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_D0.LD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_D.LD = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_D0.LU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_D.LU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_D0.RU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_D.RU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_D0.RD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_D.RD = vobjTmpPoint3D_Norm;
                        break;
                    //ウェブ
                    case 2:
                        // Left web: the same steps, offset by WT instead of FT.
                        zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_L0 = new PointStore.CornerPoints();
                        objTmpRow3DPoint_L0.Copy(objTmpRow3DPoint_L);

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_L0.LD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_L.LD = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_L0.LU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_L.LU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_L0.RU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_L.RU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_L0.RD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_L.RD = vobjTmpPoint3D_Norm;
                        break;
                    //ウェブ
                    case 3:
                        // Right web: the same steps, offset by WT.
                        zLNSFDChart.PointStore.CornerPoints objTmpRow3DPoint_R0 = new PointStore.CornerPoints();
                        objTmpRow3DPoint_R0.Copy(objTmpRow3DPoint_R);

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_R0.LD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_R.LD = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_R0.LU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_R.LU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_R0.RU
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_R.RU = vobjTmpPoint3D_Norm;

                        vobjTmpPlane_Normal[0].CrossPoint(
                            ref objTmpRow3DPoint_R0.RD
                            , ref vobjTmpPoint3D_Norm
                        );
                        objTmpRow3DPoint_R.RD = vobjTmpPoint3D_Norm;
                        break;
                }
            }

            // Clips the offset flanges to the web planes. Each flange's LD-RD and LU-RU lines are
            // intersected with the unshifted left web plane and the unshifted right web plane.
            // WebR0 collects the upper flange's corners and WebL0 the lower flange's.
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointWebL0 = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointWebR0 = new PointStore.CornerPoints();

            //
            Geometry.zDLPlane3D vobjTmpPlaneWeb = new Geometry.zDLPlane3D();
            // This is the plane of the unshifted left web face. The upper flange's RD and RU
            // corners and the lower flange's LD and LU corners land on it.
            vobjTmpPlaneWeb.CalcPlane(ref vobjTmpMatCoord.FrameLU.Ps
                                     , ref vobjTmpMatCoord.FrameLU.Pe
                                     , ref vobjTmpMatCoord.FrameLD.Pe);

            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_U.LD
                , ref objTmpRow3DPoint_U.RD
                , ref objTmpRow3DPointWebR0.RD
                , 0.001
            );
            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_D.LD
                , ref objTmpRow3DPoint_D.RD
                , ref objTmpRow3DPointWebL0.LD
                , 0.001
            );

            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_U.LU
                , ref objTmpRow3DPoint_U.RU
                , ref objTmpRow3DPointWebR0.RU
                , 0.001
            );
            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_D.LU
                , ref objTmpRow3DPoint_D.RU
                , ref objTmpRow3DPointWebL0.LU
                , 0.001
            );

            // The same plane object is recomputed on the unshifted right web face, and its
            // intersections fill the remaining four corners of each flange.
            vobjTmpPlaneWeb.CalcPlane(ref vobjTmpMatCoord.FrameRD.Ps
                                     , ref vobjTmpMatCoord.FrameRD.Pe
                                     , ref vobjTmpMatCoord.FrameRU.Pe);

            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_U.LD
                , ref objTmpRow3DPoint_U.RD
                , ref objTmpRow3DPointWebR0.LD
                , 0.001
            );
            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_D.LD
                , ref objTmpRow3DPoint_D.RD
                , ref objTmpRow3DPointWebL0.RD
                , 0.001
            );

            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_U.LU
                , ref objTmpRow3DPoint_U.RU
                , ref objTmpRow3DPointWebR0.LU
                , 0.001
            );
            vobjTmpPlaneWeb.CrossPlaneToLine(
                ref objTmpRow3DPoint_D.LU
                , ref objTmpRow3DPoint_D.RU
                , ref objTmpRow3DPointWebL0.RU
                , 0.001
            );

            // Replaces the offset flanges with the clipped corners, so the flanges reach out to
            // the frame's web faces. The web clipping below reads these updated sets.
            objTmpRow3DPoint_U.Copy(objTmpRow3DPointWebR0);
            objTmpRow3DPoint_D.Copy(objTmpRow3DPointWebL0);

            //外側
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointWebL1 = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointWebR1 = new PointStore.CornerPoints();

            // The out flanges are clipped against the same two unshifted web planes, giving the
            // same corner pattern.
            Geometry.zDLPlane3D vobjTmpPlaneWebOut = new Geometry.zDLPlane3D();
            vobjTmpPlaneWebOut.CalcPlane(ref vobjTmpMatCoord.FrameLU.Ps
                                     , ref vobjTmpMatCoord.FrameLU.Pe
                                     , ref vobjTmpMatCoord.FrameLD.Pe);

            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Uout.LD
                , ref objTmpRow3DPoint_Uout.RD
                , ref objTmpRow3DPointWebR1.RD
                , 0.001
            );
            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Dout.LD
                , ref objTmpRow3DPoint_Dout.RD
                , ref objTmpRow3DPointWebL1.LD
                , 0.001
            );

            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Uout.LU
                , ref objTmpRow3DPoint_Uout.RU
                , ref objTmpRow3DPointWebR1.RU
                , 0.001
            );
            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Dout.LU
                , ref objTmpRow3DPoint_Dout.RU
                , ref objTmpRow3DPointWebL1.LU
                , 0.001
            );

            vobjTmpPlaneWebOut.CalcPlane(ref vobjTmpMatCoord.FrameRD.Ps
                                     , ref vobjTmpMatCoord.FrameRD.Pe
                                     , ref vobjTmpMatCoord.FrameRU.Pe);

            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Uout.LD
                , ref objTmpRow3DPoint_Uout.RD
                , ref objTmpRow3DPointWebR1.LD
                , 0.001
            );
            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Dout.LD
                , ref objTmpRow3DPoint_Dout.RD
                , ref objTmpRow3DPointWebL1.RD
                , 0.001
            );

            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Uout.LU
                , ref objTmpRow3DPoint_Uout.RU
                , ref objTmpRow3DPointWebR1.LU
                , 0.001
            );
            vobjTmpPlaneWebOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Dout.LU
                , ref objTmpRow3DPoint_Dout.RU
                , ref objTmpRow3DPointWebL1.RU
                , 0.001
            );

            // The out flanges now also end on the web planes.
            objTmpRow3DPoint_Uout.Copy(objTmpRow3DPointWebR1);
            objTmpRow3DPoint_Dout.Copy(objTmpRow3DPointWebL1);

            //
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointFlgL0 = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointFlgR0 = new PointStore.CornerPoints();

            // Clips the webs next, against the offset flange faces that were just clipped, so the
            // webs fit between the flanges. This step must follow the flange clipping because it
            // builds its planes from the updated U and D.
            Geometry.zDLPlane3D vobjTmpPlaneFlg = new Geometry.zDLPlane3D();
            vobjTmpPlaneFlg.CalcPlane(ref objTmpRow3DPoint_D.LD
                                     , ref objTmpRow3DPoint_D.LU
                                     , ref objTmpRow3DPoint_D.RD);

            // The lower flange plane gives the left web's RD and RU corners (into FlgR0) and the
            // right web's LD and LU corners (into FlgL0).
            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_L.LD
                , ref objTmpRow3DPoint_L.RD
                , ref objTmpRow3DPointFlgR0.RD
                , 0.001
            );
            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_R.LD
                , ref objTmpRow3DPoint_R.RD
                , ref objTmpRow3DPointFlgL0.LD
                , 0.001
            );

            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_L.LU
                , ref objTmpRow3DPoint_L.RU
                , ref objTmpRow3DPointFlgR0.RU
                , 0.001
            );
            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_R.LU
                , ref objTmpRow3DPoint_R.RU
                , ref objTmpRow3DPointFlgL0.LU
                , 0.001
            );

            // The plane of the upper offset flange supplies each web's other two corners.
            vobjTmpPlaneFlg.CalcPlane(ref objTmpRow3DPoint_U.RD
                                     , ref objTmpRow3DPoint_U.RU
                                     , ref objTmpRow3DPoint_U.LD);

            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_L.LD
                , ref objTmpRow3DPoint_L.RD
                , ref objTmpRow3DPointFlgR0.LD
                , 0.001
            );
            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_R.LD
                , ref objTmpRow3DPoint_R.RD
                , ref objTmpRow3DPointFlgL0.RD
                , 0.001
            );

            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_L.LU
                , ref objTmpRow3DPoint_L.RU
                , ref objTmpRow3DPointFlgR0.LU
                , 0.001
            );
            vobjTmpPlaneFlg.CrossPlaneToLine(
                ref objTmpRow3DPoint_R.LU
                , ref objTmpRow3DPoint_R.RU
                , ref objTmpRow3DPointFlgL0.RU
                , 0.001
            );

            // Webs now end on the offset flange faces.
            objTmpRow3DPoint_L.Copy(objTmpRow3DPointFlgR0);
            objTmpRow3DPoint_R.Copy(objTmpRow3DPointFlgL0);

            //外側
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointFlgL1 = new PointStore.CornerPoints();
            zLNSFDChart.PointStore.CornerPoints objTmpRow3DPointFlgR1 = new PointStore.CornerPoints();

            // The out webs are also clipped against the offset flange faces, not against the out
            // flanges, so both copies of a web share the same end planes.
            Geometry.zDLPlane3D vobjTmpPlaneFlgOut = new Geometry.zDLPlane3D();
            vobjTmpPlaneFlgOut.CalcPlane(ref objTmpRow3DPoint_D.LD
                                     , ref objTmpRow3DPoint_D.LU
                                     , ref objTmpRow3DPoint_D.RD);

            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Lout.LD
                , ref objTmpRow3DPoint_Lout.RD
                , ref objTmpRow3DPointFlgR1.RD
                , 0.001
            );
            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Rout.LD
                , ref objTmpRow3DPoint_Rout.RD
                , ref objTmpRow3DPointFlgL1.LD
                , 0.001
            );

            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Lout.LU
                , ref objTmpRow3DPoint_Lout.RU
                , ref objTmpRow3DPointFlgR1.RU
                , 0.001
            );
            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Rout.LU
                , ref objTmpRow3DPoint_Rout.RU
                , ref objTmpRow3DPointFlgL1.LU
                , 0.001
            );

            vobjTmpPlaneFlgOut.CalcPlane(ref objTmpRow3DPoint_U.RD
                                     , ref objTmpRow3DPoint_U.RU
                                     , ref objTmpRow3DPoint_U.LD);

            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Lout.LD
                , ref objTmpRow3DPoint_Lout.RD
                , ref objTmpRow3DPointFlgR1.LD
                , 0.001
            );
            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Rout.LD
                , ref objTmpRow3DPoint_Rout.RD
                , ref objTmpRow3DPointFlgL1.RD
                , 0.001
            );

            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Lout.LU
                , ref objTmpRow3DPoint_Lout.RU
                , ref objTmpRow3DPointFlgR1.LU
                , 0.001
            );
            vobjTmpPlaneFlgOut.CrossPlaneToLine(
                ref objTmpRow3DPoint_Rout.LU
                , ref objTmpRow3DPoint_Rout.RU
                , ref objTmpRow3DPointFlgL1.RU
                , 0.001
            );

            objTmpRow3DPoint_Lout.Copy(objTmpRow3DPointFlgR1);
            objTmpRow3DPoint_Rout.Copy(objTmpRow3DPointFlgL1);

            //基本位置情報
            zLNSFDChart.PointStore.CornerSet objTmpBasisPoints = new PointStore.CornerSet();

            //計算用：点リスト
            for (int vIndex = 0; vIndex < vobjTmpPlate.Length; vIndex++)
            {
                // Each face vector is the negated normal saved during the offset loop. The plain
                // set's Vector is set back to the normal and the out set's Vector to the negated
                // normal, and both sets are stored in the CornerSet.
                vobjTmpPoint3D[vIndex] = new Geometry.zDL_3DPoint(vWorkPoint3D[vIndex]);
                switch (vIndex)
                {
                    //上下フランジ
                    case 0:
                        objTmpRow3DPoint_U.Vector.X = 0 - vobjTmpPoint3D[vIndex].X;
                        objTmpRow3DPoint_U.Vector.Y = 0 - vobjTmpPoint3D[vIndex].Y;
                        objTmpRow3DPoint_U.Vector.Z = 0 - vobjTmpPoint3D[vIndex].Z;
                        objTmpBasisPoints.objTmpPoint3D_U = objTmpRow3DPoint_U;

                        objTmpRow3DPoint_Uout.Vector = vobjTmpPoint3D[vIndex];
                        objTmpBasisPoints.objTmpPoint3D_Uout = objTmpRow3DPoint_Uout;
                        break;
                    //上下フランジ
                    case 1:
                        objTmpRow3DPoint_D.Vector.X = 0 - vobjTmpPoint3D[vIndex].X;
                        objTmpRow3DPoint_D.Vector.Y = 0 - vobjTmpPoint3D[vIndex].Y;
                        objTmpRow3DPoint_D.Vector.Z = 0 - vobjTmpPoint3D[vIndex].Z;
                        objTmpBasisPoints.objTmpPoint3D_D = objTmpRow3DPoint_D;

                        objTmpRow3DPoint_Dout.Vector = vobjTmpPoint3D[vIndex];
                        objTmpBasisPoints.objTmpPoint3D_Dout = objTmpRow3DPoint_Dout;
                        break;
                    //左ウェブ
                    case 2:
                        objTmpRow3DPoint_L.Vector.X = 0 - vobjTmpPoint3D[vIndex].X;
                        objTmpRow3DPoint_L.Vector.Y = 0 - vobjTmpPoint3D[vIndex].Y;
                        objTmpRow3DPoint_L.Vector.Z = 0 - vobjTmpPoint3D[vIndex].Z;
                        objTmpBasisPoints.objTmpPoint3D_L = objTmpRow3DPoint_L;

                        objTmpRow3DPoint_Lout.Vector = vobjTmpPoint3D[vIndex];
                        objTmpBasisPoints.objTmpPoint3D_Lout = objTmpRow3DPoint_Lout;
                        break;
                    //右ウェブ
                    case 3:
                        objTmpRow3DPoint_R.Vector.X = 0 - vobjTmpPoint3D[vIndex].X;
                        objTmpRow3DPoint_R.Vector.Y = 0 - vobjTmpPoint3D[vIndex].Y;
                        objTmpRow3DPoint_R.Vector.Z = 0 - vobjTmpPoint3D[vIndex].Z;
                        objTmpBasisPoints.objTmpPoint3D_R = objTmpRow3DPoint_R;

                        objTmpRow3DPoint_Rout.Vector = vobjTmpPoint3D[vIndex];
                        objTmpBasisPoints.objTmpPoint3D_Rout = objTmpRow3DPoint_Rout;
                        break;
                }
            }

            //出力に設定
            robjBasisPoints = objTmpBasisPoints;
            // Out arrays are in plate order 0 to 3, the same order the driver uses.
            robjTmpPoint3D = vobjTmpPoint3D;
            robjTmpPlate = vobjTmpPlate;
        }
        //-------------------------------------------------------------------
        private static void CreateSideInfo(
             ref Geometry.zDL_3DPoint vroPlane_Vector
            , int vnPlateNo
            , out zLNSFDLiner.Types.Figure2D_SideInfo robjFig
        )
        {
            // Builds a side info saying that an edge meets a face of another plate of the same
            // core. It sets Kind to Core with KindID 0, copies the given plane vector, and
            // attaches an ExtraInfo that names plate vnPlateNo, its Down face, and figure 0 of
            // part 0.
            robjFig = new LN.zLNSFDLiner.Types.Figure2D_SideInfo();
            robjFig.Kind = LN.zLNSFDLiner.Enums.DataType.Core;
            robjFig.KindID = 0;
            robjFig.ConKind = LN.zLNSFDLiner.Enums.Figure2DSideConKind.Plate;
            robjFig.Plane_Vector.X = vroPlane_Vector.X;
            robjFig.Plane_Vector.Y = vroPlane_Vector.Y;
            robjFig.Plane_Vector.Z = vroPlane_Vector.Z;

            LN.zLNSFDLiner.Types.Figure2D_SideExPlate vobjExPlate 
                = new LN.zLNSFDLiner.Types.Figure2D_SideExPlate();
            // vnPlateNo is a plate index within this box: 0 for the upper flange and 1 for the
            // lower, as the driver passes it.
            vobjExPlate.PlateNo = vnPlateNo;
            vobjExPlate.ConKind = zLNSFDLiner.Enums.PlateConKind.Face;
            vobjExPlate.FaceKind = zLNSFDLiner.Enums.PlateFaceKind.Down;
            vobjExPlate.SideInfo.FigID = 0;
            vobjExPlate.SideInfo.PartsNo = 0;

            robjFig.ExtraInfo = vobjExPlate;
        }
        //-------------------------------------------------------------------
        private static void AddPlateOutline(
            ref zLNSFDLiner.Types.Plate vobjTmpDest
            , List<Geometry.zDL_Point> vobjTmpList0
            ,ref Geometry.zDLAffine3D robjConv
        )
        {
            //平板格納
            zLNSFDLiner.Types.PlateParts objWork = new zLNSFDLiner.Types.PlateParts();
            // Each line joins consecutive points, and one more line closes the last point back to
            // the first, so n points give n lines. The list must hold at least one point for the
            // closing line's index. With the driver's four points, Figure[0] runs from point 0 to
            // 1 and Figure[3] from point 3 back to 0.
            for(int vIndex =1; vIndex < vobjTmpList0.Count; vIndex++)
            {
                zLNSFDLiner.Types.Figure2D vobjFigTmp = new zLNSFDLiner.Types.Figure2D();
                vobjFigTmp.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
                vobjFigTmp.Figure = new Geometry.zDL_Line(
                    vobjTmpList0[vIndex-1]
                    , vobjTmpList0[vIndex]
                );
                objWork.Figure.Add(vobjFigTmp);
            }
            zLNSFDLiner.Types.Figure2D vobjFigTmp0 = new zLNSFDLiner.Types.Figure2D();
            vobjFigTmp0.Kind = zLNSFDLiner.Enums.Figure2DKind.Line;
            vobjFigTmp0.Figure = new Geometry.zDL_Line(
                vobjTmpList0[vobjTmpList0.Count - 1]
                , vobjTmpList0[0]
            );
            objWork.Figure.Add(vobjFigTmp0);


            // Pos3D gets the flattened origin and the unit points on X and Y. Mapped back through
            // the inverse, they give the plate's origin (the out LD corner) and two points one
            // unit along its local axes in model space.
            Geometry.zDL_3DPoint vobjTmpRowPoint = new Geometry.zDL_3DPoint();
            vobjTmpRowPoint = Geometry.zDL_3DPoint.Zero;
            //
            objWork.Pos3D[0] = vobjTmpRowPoint;
            //X1 : X軸方向のX=１への地点
            objWork.Pos3D[1] = vobjTmpRowPoint;
            objWork.Pos3D[1].X = 1.0F;
            //Y1 : Y軸方向のY=１への地点
            objWork.Pos3D[2] = vobjTmpRowPoint;
            objWork.Pos3D[2].Y = 1.0F;

            //３次元座標での表示
            for (int vIndex = 0; vIndex < objWork.Pos3D.Length; vIndex++)
            {
                // Depends on robjConv already holding an inverse matrix, which the driver builds
                // with CreateInverseMatrix before calling.
                robjConv.ConvertDirectInverse(ref objWork.Pos3D[vIndex]);
            }

            vobjTmpDest.Parts.Add(objWork);
        }
        //-------------------------------------------------------------------
        //サイド情報に溶接情報を追加
        //３Ｄにて使用する
        private static void ApplyWeldSides(
            zLNSFDLiner vobj_zLNSFDLiner
            , zLNSFDLiner.Types.Material vobjMaterial
            , zLNSFDLiner.Types.MaterialParts robjMatParts
            , out zLNSFDLiner.Types.Figure2D_SideInfo robjFlangeLeftInfo
            , out zLNSFDLiner.Types.Figure2D_SideInfo robjFlangeRightInfo
            , out zLNSFDLiner.Types.Figure2D_SideInfo robjWebLeftInfo
            , out zLNSFDLiner.Types.Figure2D_SideInfo robjWebRightInfo
        )
        {
            // All four outputs start null, and any of them can stay null. None is set when both
            // the LF and RG weld records are missing, or when CoordKind is neither Straight nor
            // Arch.
            robjFlangeLeftInfo = null;
            robjFlangeRightInfo = null;
            robjWebLeftInfo = null;
            robjWebRightInfo = null;

            // Slots 0 and 1 share the LF weld record and slots 2 and 3 share the RG record. Even
            // slots read the record's flange fields and odd slots its web fields.
            zLNSFDLiner.Types.MaterialConWeld[] vobjMWeldInfo = new zLNSFDLiner.Types.MaterialConWeld[4];

            // Straight and Arch coordinates both carry LF_WeldInfo and RG_WeldInfo. The explicit
            // casts expect Coord to be the type that CoordKind names.
            switch (robjMatParts.CoordKind)
            {
                case LN.zLNSFDLiner.Enums.MaterialCoordKind.Straight:
                    {
                        LN.zLNSFDLiner.Types.MaterialCoord vobjMatCoordInfo
                            = (LN.zLNSFDLiner.Types.MaterialCoord)robjMatParts.Coord;
                        vobjMWeldInfo[0] = vobjMatCoordInfo.LF_WeldInfo;
                        vobjMWeldInfo[1] = vobjMatCoordInfo.LF_WeldInfo;
                        vobjMWeldInfo[2] = vobjMatCoordInfo.RG_WeldInfo;
                        vobjMWeldInfo[3] = vobjMatCoordInfo.RG_WeldInfo;
                    }
                    break;
                case LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch:
                    {
                        LN.zLNSFDLiner.Types.MaterialCoordArch vobjMatCoordArchInfo
                            = (LN.zLNSFDLiner.Types.MaterialCoordArch)robjMatParts.Coord;
                        vobjMWeldInfo[0] = vobjMatCoordArchInfo.LF_WeldInfo;
                        vobjMWeldInfo[1] = vobjMatCoordArchInfo.LF_WeldInfo;
                        vobjMWeldInfo[2] = vobjMatCoordArchInfo.RG_WeldInfo;
                        vobjMWeldInfo[3] = vobjMatCoordArchInfo.RG_WeldInfo;
                    }
                    break;
            }

            // Checking slots 0 and 2 covers both records, since slots 1 and 3 hold the same ones.
            if ((vobjMWeldInfo[0] == null) && (vobjMWeldInfo[2] == null))
            {
                return;
            }

            for (int vIndex = 0; vIndex < 4; vIndex++)
            {
                //プレートへの各サイド情報の格納
                LN.zLNSFDLiner.Types.MaterialConnect vobjMat;
                if (vobjMWeldInfo[vIndex] != null)
                {

                    // LF slots pair with the material's LF connection and RG slots with RG;
                    // vobjMat is used only in the scallop check below.
                    if ((vIndex == 0) || (vIndex == 1))
                    {
                        vobjMat = vobjMaterial.LF;
                    }
                    else
                    {
                        vobjMat = vobjMaterial.RG;
                    }

                    bool vFlg;

                    // Slot 0 becomes LF flange, 1 LF web, 2 RG flange and 3 RG web.
                    if (vIndex % 2 == 0)
                    {
                        //フランジ情報追加
                        vFlg = true;
                    }
                    else
                    {
                        vFlg = false;
                    }

                    LN.zLNSFDLiner.Types.Figure2D_SideInfo vobjTmpFig
                        = new zLNSFDLiner.Types.Figure2D_SideInfo();
                    if (vFlg)
                    {
                        vobjTmpFig.WeldBuiIndex = vobjMWeldInfo[vIndex].FLG_WeldBuiIndex;
                        vobjTmpFig.WeldMethodID = vobjMWeldInfo[vIndex].FLG_WeldMethodID;
                        vobjTmpFig.WeldBui = vobjMWeldInfo[vIndex].FLG_WeldBui;
                        // WeldTip is set to Right for both the flange and the web fields.
                        vobjTmpFig.WeldTip = LN.zLNSFDLiner.Enums.Figure2DSideWeldTip.Right;
                        vobjTmpFig.WeldGapHalf = vobjMWeldInfo[vIndex].FLG_WeldGapHalf;
                    }
                    else
                    {
                        //ウェブ情報追加
                        vobjTmpFig.WeldBuiIndex = vobjMWeldInfo[vIndex].WEB_WeldBuiIndex;
                        vobjTmpFig.WeldMethodID = vobjMWeldInfo[vIndex].WEB_WeldMethodID;
                        vobjTmpFig.WeldBui = vobjMWeldInfo[vIndex].WEB_WeldBui;
                        vobjTmpFig.WeldTip = LN.zLNSFDLiner.Enums.Figure2DSideWeldTip.Right;
                        vobjTmpFig.WeldGapHalf = vobjMWeldInfo[vIndex].WEB_WeldGapHalf;
                    }

                    //スカラップの場合
                    //スカラップ先の素材情報に差し替え
                    if (
                        (vobjTmpFig.WeldBuiIndex == 
                            SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Left_Inner_SC)
                        || (vobjTmpFig.WeldBuiIndex == 
                            SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Web_Right_Inner_SC)
                    )
                    {
                        // For an inner scallop on either web side, when the connection's joint is
                        // a JointI that can be found by ID, the side info is repointed to the
                        // material on the other side of that joint. If nothing is found, the info
                        // keeps its default Kind.
                        if (vobjMat.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
                        {
                            LN.zLNSFDLiner.Types.JointI vobjTmpJoint;
                            bool vFlg2 
                                = vobj_zLNSFDLiner.Get_JointI(
                                    zLNSFDLiner.Enums.IDKind.ID
                                    , vobjMat.Joint.ID
                                    , out vobjTmpJoint
                                );
                            if (vFlg2)
                            {
                                // Picks the other end of the joint: ConRG when this material is
                                // ConLF, otherwise ConLF.
                                if (vobjTmpJoint.ConLF.ID == vobjMaterial.ID)
                                {
                                    vobjTmpFig.Kind = zLNSFDLiner.Enums.DataType.Material;
                                    vobjTmpFig.KindID = vobjTmpJoint.ConRG.ID;
                                }
                                else
                                {
                                    vobjTmpFig.Kind = zLNSFDLiner.Enums.DataType.Material;
                                    vobjTmpFig.KindID = vobjTmpJoint.ConLF.ID;
                                }
                            }
                        }
                    }

                    // Slot-to-output mapping: 0 becomes FlangeLeft (LF flange fields), 1
                    // FlangeRight (LF web fields), 2 WebLeft (RG flange fields) and 3 WebRight (RG
                    // web fields). The driver places outputs 0 and 2 on the flanges and 1 and 3 on
                    // the webs.
                    if (vIndex == 0)
                    {
                        robjFlangeLeftInfo = vobjTmpFig;
                    }
                    else if (vIndex == 1)
                    {
                        robjFlangeRightInfo = vobjTmpFig;
                    }
                    else if (vIndex == 2)
                    {
                        robjWebLeftInfo = vobjTmpFig;
                    }
                    else if (vIndex == 3)
                    {
                        robjWebRightInfo = vobjTmpFig;
                    }
                }//NULL
            }

            //法線ベクトルの取得
            switch (robjMatParts.CoordKind)
            {
                // Plane vectors come from the end each record belongs to. The LF-based outputs
                // (FlangeLeft and FlangeRight) take the unit normal of the Ps corners, and the
                // RG-based outputs (WebLeft and WebRight) take that of the Pe corners. Null
                // outputs are skipped.
                case LN.zLNSFDLiner.Enums.MaterialCoordKind.Straight:

                    {
                        LN.zLNSFDLiner.Types.MaterialCoord vobjMatCoordInfo
                            = (LN.zLNSFDLiner.Types.MaterialCoord)robjMatParts.Coord;
                        if (robjFlangeLeftInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordInfo.FrameLD.Ps
                                , ref vobjMatCoordInfo.FrameRD.Ps
                                , ref vobjMatCoordInfo.FrameLU.Ps
                                , ref robjFlangeLeftInfo.Plane_Vector
                            );
                        }
                        if (robjFlangeRightInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordInfo.FrameLD.Ps
                                , ref vobjMatCoordInfo.FrameRD.Ps
                                , ref vobjMatCoordInfo.FrameLU.Ps
                                , ref robjFlangeRightInfo.Plane_Vector
                            );
                        }
                        if (robjWebLeftInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordInfo.FrameRD.Pe
                                , ref vobjMatCoordInfo.FrameLD.Pe
                                , ref vobjMatCoordInfo.FrameRU.Pe
                                , ref robjWebLeftInfo.Plane_Vector
                            );
                        }
                        if (robjWebRightInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordInfo.FrameRD.Pe
                                , ref vobjMatCoordInfo.FrameLD.Pe
                                , ref vobjMatCoordInfo.FrameRU.Pe
                                , ref robjWebRightInfo.Plane_Vector
                            );
                        }
                    }
                    break;
                // Arch coordinates use the same corners and the same LF-Ps, RG-Pe rule.
                case LN.zLNSFDLiner.Enums.MaterialCoordKind.Arch:
                    {
                        LN.zLNSFDLiner.Types.MaterialCoordArch vobjMatCoordArchInfo
                            = (LN.zLNSFDLiner.Types.MaterialCoordArch)robjMatParts.Coord;
                        if (robjFlangeLeftInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordArchInfo.FrameLD.Ps
                                , ref vobjMatCoordArchInfo.FrameRD.Ps
                                , ref vobjMatCoordArchInfo.FrameLU.Ps
                                , ref robjFlangeLeftInfo.Plane_Vector
                            );
                        }
                        if (robjFlangeRightInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordArchInfo.FrameLD.Ps
                                , ref vobjMatCoordArchInfo.FrameRD.Ps
                                , ref vobjMatCoordArchInfo.FrameLU.Ps
                                , ref robjFlangeRightInfo.Plane_Vector
                            );
                        }
                        if (robjWebLeftInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordArchInfo.FrameRD.Pe
                                , ref vobjMatCoordArchInfo.FrameLD.Pe
                                , ref vobjMatCoordArchInfo.FrameRU.Pe
                                , ref robjWebLeftInfo.Plane_Vector
                            );
                        }
                        if (robjWebRightInfo != null)
                        {
                            Geometry.Geometry3D.Vector.NormalLineUnit(
                                ref vobjMatCoordArchInfo.FrameRD.Pe
                                , ref vobjMatCoordArchInfo.FrameLD.Pe
                                , ref vobjMatCoordArchInfo.FrameRU.Pe
                                , ref robjWebRightInfo.Plane_Vector
                            );
                        }
                    }
                    break;
            }
        }
        //-------------------------------------------------------------------

        private LN.zLNSFDChart.ChartTypes.BasisInfo basisInfo
            = new LN.zLNSFDChart.ChartTypes.BasisInfo();

        /// <summary>
        /// Copies the listed members of the given BasisInfo into this instance's own basisInfo, so
        /// the passed object itself is not kept. GetList_Area later reads zLNSFDLiner from this
        /// copy.
        /// </summary>
        public zLNSFDChart(LN.zLNSFDChart.ChartTypes.BasisInfo vobjBasisInfo)
        {
            //基本情報
            this.basisInfo.zLNSFDLiner = vobjBasisInfo.zLNSFDLiner;

            this.basisInfo.BzMst = vobjBasisInfo.BzMst;
            this.basisInfo.zLNMatData = vobjBasisInfo.zLNMatData;
            this.basisInfo.zSFComMaterialStyle = vobjBasisInfo.zSFComMaterialStyle;

            this.basisInfo.BzMst2 = vobjBasisInfo.BzMst2;
            this.basisInfo.zLNBzMst2_ReadyMade = vobjBasisInfo.zLNBzMst2_ReadyMade;
            this.basisInfo.BzMstP = vobjBasisInfo.BzMstP;
        }
        //=====================================================================
        public void GetList_Area(
            out List<LN.zLNSFDChart.ChartTypes.Basis> rcolList
        )
        {
            //出力初期化
            rcolList = new List<zLNSFDChart.ChartTypes.Basis>();

            //「なし（初期表示）」をサイド情報の格納IDとして０をセットして
            //リストＢＯＸの値として返す
            zLNSFDChart.ChartTypes.Basis vobjDef = new zLNSFDChart.ChartTypes.Basis();
            // ID 0 is the placeholder row standing for none, and it always comes first; area rows
            // follow with their stored IDs.
            vobjDef.ID = 0;
            vobjDef.Name = zLNSFDChart.ChartConstants.AttributeNone;
            rcolList.Add(vobjDef);

            // Areas are looked up by position from 0 to Count_Area - 1. A position where Get_Area
            // returns false is skipped, so the list can hold fewer than Count_Area + 1 rows.
            for (int vIndex=0; vIndex < this.basisInfo.zLNSFDLiner.Count_Area; vIndex++)
            {
                //エリア情報の取得
                LN.zLNSFDLiner.Types.Area vobjTmpArea;
                bool vFlg;
                vFlg = this.basisInfo.zLNSFDLiner.Get_Area(
                    zLNSFDLiner.Enums.IDKind.Index
                    , vIndex
                    , out vobjTmpArea
                );
                if (vFlg)
                {
                    zLNSFDChart.ChartTypes.Basis vobjBasis = new zLNSFDChart.ChartTypes.Basis();
                    // The area's own ID, not its position, becomes the row key.
                    vobjBasis.ID = vobjTmpArea.ID;  //格納キー
                    vobjBasis.Name = vobjTmpArea.Name;
                    rcolList.Add(vobjBasis);
                }
            }
        }
    }
}
