/*
 * Builds the four long side faces of a rectangular bar as FaceInfo objects and picks per-face
 * offsets from a bar's section shape, laying direction and dimensions. Make_FaceInfo places eight
 * box corners around the Z axis and groups them into faces keyed 1 to 4. It wraps every face in a
 * FaceInfo whose transform moves the face's edge midpoint to the origin and turns it; width and
 * depth are later read back through that transform and an opposite corner. FaceOffset uses the
 * same face keys and the same vertical and horizontal groups of MaterialSet, and for round
 * sections calls ArcSagitta. The nested constant classes hold layer and group names and the names
 * and version strings of stored files and folders.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class MasterDataStore
    {
        public static partial class PartsExProc
        {
            /// <summary>
            /// Fixed layer and group names for drawing documents. Get_LayerID_Inside below passes
            /// LayerName_Inside to FindLayerId, so a changed string changes which layer it finds.
            /// </summary>
            internal static class LayerNames
            {
                public const string LayerName_Outline = "Layer_Outline";
                public const string LayerName_Inside = "Layer_Inside";
                public const string LayerName_AdditinalFigure = "Layer_AdditinalFigure";
                public const string GroupName_Outline = "Group_Outline";
            }

            /// <summary>
            /// Returns the four long side faces of a box centred on the Z axis and running from Z 0
            /// to vdblLength, keyed 1 to 4. Vertical sets put the WH span along X and the FH span
            /// along Y, and horizontal sets swap them. Each face keeps its corners in box
            /// coordinates, a corner on the opposite side for depth, and a combined move-and-turn
            /// transform built in the loop below.
            /// </summary>
            public static Dictionary<byte, PartsExTypes.FaceInfo> Make_FaceInfo(
                SteelFrame.BarModel.BarEnums.Shape venmShape
                , zLNSFDLiner.Enums.MaterialSet venmSet
                , double vdblWH, double vdblFH, double vdblWT, double vdblFT, double vdblLength)
            {
                // Result map from face key to FaceInfo. Its keys come from dicPts, so both
                // direction groups produce the same four keys.
                var dic = new Dictionary<byte, PartsExTypes.FaceInfo>();

                // Scratch point refilled by MidPos.Line on every loop pass just before Move_Minus
                // reads it.
                var cpD = new Geometry.zDL_3DPoint();

                // Corner names: the first digit is the end (0 at Z 0, 1 at vdblLength), and the
                // second is the cross-section corner once the shifts below are applied: 0 at
                // (-X,+Y), 1 at (-X,-Y), 2 at (+X,+Y), 3 at (+X,-Y).
                Geometry.zDL_3DPoint D00 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D01 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D10 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D11 = Geometry.zDL_3DPoint.Zero;

                Geometry.zDL_3DPoint D02 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D03 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D12 = Geometry.zDL_3DPoint.Zero;
                Geometry.zDL_3DPoint D13 = Geometry.zDL_3DPoint.Zero;

                // Full spans used along X (wWH) and Y (wFH). For a MaterialSet outside the eight
                // listed they stay 0, the second switch adds no faces, and the method returns an
                // empty dictionary.
                double wFH = 0;
                double wWH = 0;

                // Vertical sets keep WH on X and FH on Y, while horizontal sets swap them. A 200
                // by 100 input therefore spans 200 in X when vertical but 100 in X when
                // horizontal.
                switch (venmSet) { 
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        wFH = vdblFH;
                        wWH = vdblWH;
                        break;
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                    case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                        wFH = vdblWH;
                        wWH = vdblFH;
                        break;
                }

                // Half spans, because the box is centred on the Z axis. WH 200 and FH 100 in a
                // vertical set give wWH2 100 and wFH2 50, so D00 ends at (-100, 50, 0) and D13 at
                // (100, -50, vdblLength).
                var wWH2 = wWH / 2;
                var wFH2 = wFH / 2;

                // Cross-section corners 0 and 1 of both ends go to the -X side, and corners 2 and
                // 3 go to +X.
                D00.X -= wWH2;
                D10.X -= wWH2;
                D01.X -= wWH2;
                D11.X -= wWH2;

                D02.X += wWH2;
                D12.X += wWH2;
                D03.X += wWH2;
                D13.X += wWH2;

                // Cross-section corners 0 and 2 go to +Y, and corners 1 and 3 go to -Y.
                D00.Y += wFH2;
                D10.Y += wFH2;
                D02.Y += wFH2;
                D12.Y += wFH2;

                D01.Y -= wFH2;
                D11.Y -= wFH2;
                D03.Y -= wFH2;
                D13.Y -= wFH2;

                // Only the far-end corners move out along Z. The 0 end stays in the Z 0 plane, so
                // the cross-edge midpoint taken later lies at Z 0.
                D10.Z += vdblLength;
                D12.Z += vdblLength;
                D11.Z += vdblLength;
                D13.Z += vdblLength;



                // Both maps use the same face keys. dicPts holds each face's four corners, and
                // dicCpDs holds a corner on the opposite side that FaceInfo keeps as OppositePos,
                // so prpDepth measures the box straight across that face.
                var dicPts = new Dictionary<byte, Geometry.zDL_3DPoint[]>();
                var dicCpDs = new Dictionary<byte, Geometry.zDL_3DPoint>();

                // Each face array starts at a Z 0 corner ([0]), runs to its partner at vdblLength
                // ([1]), crosses to the other long edge ([2]) and returns to Z 0 ([3]). The loop
                // relies on [0]-[3] being the cross edge at Z 0 and [0]-[1] an edge along the
                // length, and prpWidth relies on [2] lying on the opposite long edge.
                switch (venmSet)
                {
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                    case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                        Geometry.zDL_3DPoint[] p = new Geometry.zDL_3DPoint[4];
                        p[0] = D03;
                        p[1] = D13;
                        p[2] = D12;
                        p[3] = D02;
                        // Key 1 is the +X side. Its reference D01 sits on -X, so the depth is the
                        // full X span: 200 in the 200 by 100 vertical example.
                        dicPts.Add((byte)1, p);
                        dicCpDs.Add((byte)1, D01);

                        Geometry.zDL_3DPoint[] S00 = new Geometry.zDL_3DPoint[4];
                        S00[0] = D00;
                        S00[1] = D10;
                        S00[2] = D12;
                        S00[3] = D02;
                        // Key 2 is the +Y side, measured against D01 on -Y, giving depth 100 in
                        // the example.
                        dicPts.Add((byte)2, S00);
                        dicCpDs.Add((byte)2, D01);

                        Geometry.zDL_3DPoint[] S22 = new Geometry.zDL_3DPoint[4];
                        S22[0] = D01;
                        S22[1] = D11;
                        S22[2] = D10;
                        S22[3] = D00;
                        // Key 3 is the -X side, measured against D03 on +X.
                        dicPts.Add((byte)3, S22);
                        dicCpDs.Add((byte)3, D03);

                        Geometry.zDL_3DPoint[] S20 = new Geometry.zDL_3DPoint[4];
                        S20[0] = D03;
                        S20[1] = D13;
                        S20[2] = D11;
                        S20[3] = D01;
                        // Key 4 is the -Y side, measured against D02 on +Y.
                        dicPts.Add((byte)4, S20);
                        dicCpDs.Add((byte)4, D02);
                        break;
                     // Horizontal sets give the same keys to the same sides (1 +X, 2 +Y, 3 -X, 4
                     // -Y). Faces 1 and 2 start from D02 and take other reference corners, which
                     // changes their edge directions and so the turn angles below. Faces 3 and 4
                     // match the vertical ones exactly.
                     case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                     case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                     case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                     case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                         Geometry.zDL_3DPoint[] P10 = new Geometry.zDL_3DPoint[4];
                        P10[0] = D02;
                        P10[1] = D12;
                        P10[2] = D13;
                        P10[3] = D03;
                        // With the spans swapped, a 200 by 100 input puts D02 at (50, 100, 0) and
                        // D00 at (-50, 100, 0), so face 1's depth is 100.
                        dicPts.Add((byte)1, P10);
                        dicCpDs.Add((byte)1, D00);

                        Geometry.zDL_3DPoint[] P11 = new Geometry.zDL_3DPoint[4];
                        P11[0] = D02;
                        P11[1] = D12;
                        P11[2] = D10;
                        P11[3] = D00;
                        dicPts.Add((byte)2, P11);
                        dicCpDs.Add((byte)2, D03);

                        Geometry.zDL_3DPoint[] P00 = new Geometry.zDL_3DPoint[4];
                        P00[0] = D01;
                        P00[1] = D11;
                        P00[2] = D10;
                        P00[3] = D00;
                        dicPts.Add((byte)3, P00);
                        dicCpDs.Add((byte)3, D03);


                        Geometry.zDL_3DPoint[] P01 = new Geometry.zDL_3DPoint[4];
                        P01[0] = D03;
                        P01[1] = D13;
                        P01[2] = D11;
                        P01[3] = D01;
                        dicPts.Add((byte)4, P01);
                        dicCpDs.Add((byte)4, D02);
                        break;
                }





                // Each pass builds one face with its own pair of affines, so faces do not affect
                // one another apart from reusing cpD.
                foreach (var item in dicPts)
                {
                    var Key = item.Key;
                    var MemberPts = item.Value;

                    // Working corners that the rotation steps convert in place, so each angle is
                    // measured on the face as it has already been turned. MemberPts is what
                    // FaceInfo stores.
                    var wRotFigPts = new Geometry.zDL_3DPoint[MemberPts.Length];
                    for (var ci = 0; ci < MemberPts.Length; ci++)
                    {
                        wRotFigPts[ci] = MemberPts[ci];
                    }


                    // wAffine collects the Z and Y turns for the stored transform. wRevAffine
                    // carries only the latest single turn and is applied to the working corners.
                    Geometry.zDLAffine3D wAffine = new Geometry.zDLAffine3D();
                    var wRevAffine = new Geometry.zDLAffine3D();
                    wRevAffine.Reset();


                    //  rotate z
                    var rz = 0.0;
                    // Angle in the XY plane of the cross edge from corner 0 to corner 3. In the
                    // vertical layout keys 1 and 3 both run that edge toward +Y (D03 to D02, D01
                    // to D00). In the horizontal layout keys 2 and 4 both run it toward -X (D02 to
                    // D00, D03 to D01).
                    rz = Geometry.Geometry3D.Angle.Line(ref wRotFigPts[0], ref wRotFigPts[3], Geometry.Geometry3D.enm.ConvPlane.XY);
                    rz += 90;
                    // One face per laying direction has its corners listed so that the +90 turn
                    // would face it the other way. The extra 180 degrees flips it back. The
                    // flipped key is 1 for vertical and 2 for horizontal, matching the face tables
                    // above.
                    switch (venmSet)
                    {
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                        case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                            if (Key == 1)
                            {
                                rz -= 180;
                            }
                            break;
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                        case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                            if (Key == 2)
                            {
                                rz -= 180;
                            }
                            break;
                    }
                    // A zero angle skips the Z turn, leaving both affines and the working corners
                    // unchanged.
                    if (rz != 0)
                    {
                        // The same negated angle goes into both affines, so the stored transform
                        // and the working corners stay in step.
                        wAffine.RotateZ(-rz);
                        wRevAffine.RotateZ(-rz);

                        wRevAffine.ConvertDirect(ref wRotFigPts[0]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[1]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[2]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[3]);
                    }

                    // ****rotate y

                    var ry = 0.0;
                    // Angle in the XZ plane of the length edge from corner 0 to corner 1. It is
                    // read from the corners after the Z turn, so it depends on rz.
                    ry = Geometry.Geometry3D.Angle.Line(ref wRotFigPts[0], ref wRotFigPts[1], Geometry.Geometry3D.enm.ConvPlane.XZ);

                    if (ry != 0)
                    {
                        // Added after the Z turn, so wAffine holds both turns in that order.
                        wAffine.RotateY(ry);

                        // The reset drops the Z turn already applied to the working corners.
                        // Without it, they would be turned about Z a second time.
                        wRevAffine.Reset();
                        wRevAffine.RotateY(ry);

                        wRevAffine.ConvertDirect(ref wRotFigPts[0]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[1]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[2]);
                        wRevAffine.ConvertDirect(ref wRotFigPts[3]);

                    }


                    // Stored transform: the face is first shifted so the midpoint of its Z 0 cross
                    // edge sits at the origin, then the two turns from wAffine are appended.
                    var cpMove = new Geometry.zDLAffine3D();
                    // The midpoint is taken from MemberPts, not the working copy. For vertical key
                    // 1, the edge D03 (100, -50, 0) to D02 (100, 50, 0) gives (100, 0, 0); for key
                    // 2, D00 to D02 gives (0, 50, 0).
                    Geometry.Geometry3D.MidPos.Line(ref MemberPts[0], ref MemberPts[3], ref cpD);
                    cpMove.Move_Minus(ref cpD);
                    cpMove.Add(ref wAffine);

                    // Called after the final Add, so the inverse is prepared for the finished
                    // move-and-turn transform.
                    cpMove.CreateInverseMatrix();

                    // The face keeps MemberPts, the corners in box coordinates, together with the
                    // transform and the opposite corner chosen for this key.
                    var fInfo = new PartsExTypes.FaceInfo(MemberPts, cpMove, dicCpDs[item.Key]);
                    dic.Add(Key, fInfo);

                }

                // Holds four faces for a vertical or horizontal set, and is empty otherwise.
                return dic;
            }

            /// <summary>
            /// Returns a distance for one face (1 to 4), chosen by shape group, MaterialSet and
            /// face. Most cases give half of one dimension. Asymmetric shapes use -(dimension / 2)
            /// + another dimension on selected faces, and round shapes subtract a half-chord from
            /// the radius. Any combination not listed, including a face outside 1 to 4, returns 0.
            /// </summary>
            private static double FaceOffset(
                SteelFrame.BarModel.BarEnums.Shape venmShape, zLNSFDLiner.Enums.MaterialSet venmSet, MasterDataStore.Enums.PartsEx.MatBasis venmBasis,
                byte vbytFace,
                double vdblDim1, double vdblDim2, double vdblDim3, double vdblDim4, double vdblDim5)
            {
                // Default result for every unmatched shape, set or face.
                double ret = 0;
                switch (venmShape)
                {
                    // Symmetric group. In vertical sets faces 1 and 3 take vdblDim3 / 2 and faces
                    // 2 and 4 take vdblDim1 / 2; horizontal sets swap which pair takes which
                    // dimension.
                    case SteelFrame.BarModel.BarEnums.Shape.T:
                    case SteelFrame.BarModel.BarEnums.Shape.F:
                    case SteelFrame.BarModel.BarEnums.Shape.L:
                        switch (venmSet)
                        {
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim3 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim3 / 2;
                                        break;
                                }
                                break;
                        }
                        break;

                    // One face is measured from the far side: in the 2 and 4 pair for vertical
                    // sets, in the 1 and 3 pair for horizontal sets. Up sets use face 4, Down sets
                    // face 2, Left sets face 1 and Right sets face 3.
                    case SteelFrame.BarModel.BarEnums.Shape.BL:
                    case SteelFrame.BarModel.BarEnums.Shape.BLR:
                        switch (venmSet)
                        {
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim3 / 2;
                                        break;
                                    case 2:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 4:
                                        // With vdblDim1 200 and vdblDim4 30 this gives -100 + 30 =
                                        // -70, against +100 for face 2 in the same set.
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                }
                                break;
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim3 / 2;
                                        break;
                                    case 2:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim3 / 2;
                                        break;
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim3 / 2;
                                        break;
                                    case 3:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                }
                                break;
                        }
                        break;

                    // No far-side faces here. Vertical sets give vdblDim2 / 2 on faces 1 and 3 and
                    // vdblDim1 / 2 on faces 2 and 4, and horizontal sets swap the pairs.
                    case SteelFrame.BarModel.BarEnums.Shape.C:
                    case SteelFrame.BarModel.BarEnums.Shape.COM:
                    case SteelFrame.BarModel.BarEnums.Shape.UT:
                    case SteelFrame.BarModel.BarEnums.Shape.R:

                        switch (venmSet)
                        {
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim2 / 2;
                                        break;
                                }
                                break;

                        }
                        break;

                    // Every set has one far-side face in each pair. Vertical: Left sets use face 3
                    // and Right sets face 1 with -(vdblDim2 / 2) + vdblDim3, while Up sets use
                    // face 4 and Down sets face 2 with -(vdblDim1 / 2) + vdblDim4. Horizontal:
                    // Left uses face 1 and Right face 3 with the vdblDim1 and vdblDim4 form, while
                    // Up uses face 2 and Down face 4 with the vdblDim2 and vdblDim3 form.
                    case SteelFrame.BarModel.BarEnums.Shape.H:
                    case SteelFrame.BarModel.BarEnums.Shape.HTA:

                        switch (venmSet)
                        {
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 2:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 3:
                                        // For vdblDim2 300 and vdblDim3 20 this gives -150 + 20 =
                                        // -130, against 150 on face 1.
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 4:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 2:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 3:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 4:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 2:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 3:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 2:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 3:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 2:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 4:
                                        ret = vdblDim2 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 2:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 4:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 3:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 4:
                                        ret = vdblDim2 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 3:
                                        ret = -(vdblDim1 / 2);
                                        ret += vdblDim4;
                                        break;
                                    case 4:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                }
                                break;

                        }
                        break;

                    // Like the H group but with only one far-side face, using -(vdblDim2 / 2) +
                    // vdblDim3. In vertical sets Left uses face 3 and Right face 1; in horizontal
                    // sets Up uses face 2 and Down face 4. The other pair takes vdblDim1 / 2 in
                    // all eight sets.
                    case SteelFrame.BarModel.BarEnums.Shape.TEE:
                    case SteelFrame.BarModel.BarEnums.Shape.VH:

                        switch (venmSet)
                        {
                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 3:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                            case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                                switch (vbytFace)
                                {
                                    case 1:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 2:
                                    case 4:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 3:
                                        ret = vdblDim2 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                    case 4:
                                        ret = vdblDim2 / 2;
                                        break;
                                }
                                break;

                            case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
                            case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
                                switch (vbytFace)
                                {
                                    case 1:
                                    case 3:
                                        ret = vdblDim1 / 2;
                                        break;
                                    case 2:
                                        ret = vdblDim2 / 2;
                                        break;
                                    case 4:
                                        ret = -(vdblDim2 / 2);
                                        ret += vdblDim3;
                                        break;
                                }
                                break;

                        }
                        break;

                    // Round sections. vdblDim1 is halved to a radius and vdblDim5 is used as a
                    // distance from the centre, sign ignored. The result is the radius minus the
                    // half-chord at that distance.
                    case SteelFrame.BarModel.BarEnums.Shape.O:
                    case SteelFrame.BarModel.BarEnums.Shape.PipeR:
                        var wR = vdblDim1 / 2;
                        var cd = Math.Abs(vdblDim5);
                        var wH = 0.0;
                        // At or beyond the radius the half-chord is 0, so the offset is the full
                        // radius. ArcSagitta also returns 0 in that case.
                        if (cd >= wR)
                        {
                            wH = 0;
                        }
                        else
                        {
                            wH = ArcSagitta(wR, cd);
                        }
                        // Diameter 100 with vdblDim5 of 30 or -30 gives radius 50, half-chord 40
                        // and offset 10. vdblDim5 of 0 gives half-chord 50 and offset 0.
                        ret = wR - wH;
                        break;
                }

                return ret;
            }

            /// <summary>
            /// Returns half the length of the chord lying vdblDis from the centre of a circle of
            /// radius vdblR. This works out to the square root of vdblR squared minus vdblDis
            /// squared, or 0 once vdblDis reaches vdblR.
            /// </summary>
            private static double ArcSagitta(double vdblR, double vdblDis)
            {
                double ret = 0;
                var diff = vdblR - vdblDis;
                // With vdblR 50, any distance of 50 or more makes diff 0 or negative and ends
                // here.
                if (diff <= 0)
                {
                    return 0;
                }
                // 1 - diff / vdblR equals vdblDis / vdblR, so this is the full angle the chord
                // subtends, in radians as Math uses. R 50 and distance 30 give Acos(0.6), about
                // 53.13 degrees, doubled to about 106.26 degrees.
                var angle = 2 * Math.Acos(1- diff / vdblR);
                // Full chord length 2R sin(angle / 2): 100 times 0.8 = 80 in the example.
                ret = 2 * vdblR * Math.Sin(angle / 2);
                // Halved to 40, which equals the square root of 2500 - 900.
                return ret / 2;
            }
            /// <summary>
            /// Public entry to ArcSagitta with the same arguments and result. Unlike FaceOffset it
            /// does not take the absolute value of vdblDis; a negative distance smaller than vdblR
            /// in magnitude still yields the same value as its positive counterpart.
            /// </summary>
            public static double Calc_ChordHeight(double vdblR, double vdblDis)
            {
                return ArcSagitta(vdblR, vdblDis);
            }

            /// <summary>
            /// Looks up the id of the inside layer by name through FindLayerId, which takes the
            /// document by ref.
            /// </summary>
            public static int Get_LayerID_Inside(SteelFrame.DrawingDocument vobjF6x)
            {
                return FindLayerId(ref vobjF6x, LayerNames.LayerName_Inside);
            }



            /// <summary>
            /// Data types shared by the face and hole code: holes read from 2D arcs, holes placed
            /// in 3D, and the faces built by Make_FaceInfo.
            /// </summary>
            public static class PartsExTypes
            {
                /// <summary>
                /// A circular hole in 2D taken from a drawing arc.
                /// </summary>
                public class FigHole
                {
                    public double Dia;
                    public Geometry.zDL_Point Pos;
                    public FigHole(SteelFrame.DrawingDocument.DocumentTypes.FArc2 vobjArc)
                    {
                        // Diameter is twice the arc radius (R 11 gives Dia 22) and the position is
                        // the arc centre Pc. Nothing else from the arc is kept.
                        this.Dia = vobjArc.R * 2;
                        this.Pos = vobjArc.Pc;
                    }
                }

                /// <summary>
                /// A hole placed in 3D with a position, a direction vector and its hole record. All
                /// fields are public and stay at their defaults until assigned.
                /// </summary>
                public class Hole3DInfo
                {
                    public Geometry.zDL_3DPoint Pos;
                    public Geometry.zDL_3DPoint Vector;
                    public MasterDataStore.Records.PartsEx_HoleMat Hole;
                }

                /// <summary>
                /// One face of a bar: its four corners in bar coordinates, the transform that moves
                /// and turns them, and a corner on the opposite side. Width and depth are computed
                /// on each read rather than stored.
                /// </summary>
                public class FaceInfo
                {
                    /// <summary>
                    /// Must be non-null before prpWidth is read. Both constructors assign it from
                    /// their argument.
                    /// </summary>
                    public Geometry.zDLAffine3D FlatAffine = null;

                    /// <summary>
                    /// Converts corners 0, 1 and 2 with FlatAffine, drops Z, and returns the
                    /// distance from corner 2 to the line through corners 0 and 1, which is the
                    /// span across the face. For vertical key 1 of a 200 by 100 box those corners
                    /// lie 100 apart in Y, so the result is 100 whenever the transform leaves that
                    /// span in the XY plane.
                    /// </summary>
                    public double prpWidth
                    {
                        get
                        {
                            // Needs FacePos to hold at least three corners.
                            var P0 = this.FacePos[0];
                            var P1 = this.FacePos[1];
                            var P2 = this.FacePos[2];
                            FlatAffine.ConvertDirect(ref P0);
                            FlatAffine.ConvertDirect(ref P1);
                            FlatAffine.ConvertDirect(ref P2);
                            var PP0 = new Geometry.zDL_Point(P0.X, P0.Y);
                            var PP1 = new Geometry.zDL_Point(P1.X, P1.Y);
                            var PP2 = new Geometry.zDL_Point(P2.X, P2.Y);
                            return Geometry.zDLCAD.Distance.PointToLine(ref PP2, ref PP0, ref PP1);
                        }
                    }

                    /// <summary>
                    /// Straight 3D distance from corner 0 to OppositePos, with no transform
                    /// applied. For the 200 by 100 vertical box, key 1 gives 200 (D03 to D01) and
                    /// key 2 gives 100 (D00 to D01).
                    /// </summary>
                    public double prpDepth
                    {
                        get { return Geometry.Geometry3D.Dis.Line(ref this.FacePos[0], ref this.OppositePos); }
                    }


                    /// <summary>
                    /// The array created here is replaced by the constructor argument. FacePos then
                    /// refers to the caller's own array, so later changes the caller makes to it
                    /// show through here.
                    /// </summary>
                    public Geometry.zDL_3DPoint[] FacePos = new Geometry.zDL_3DPoint[4];
                    public Geometry.zDL_3DPoint OppositePos = Geometry.zDL_3DPoint.Zero;

                    /// <summary>
                    /// Two-argument form: OppositePos becomes Zero, which makes prpDepth the
                    /// distance of corner 0 from the origin.
                    /// </summary>
                    public FaceInfo(Geometry.zDL_3DPoint[] varyFacePos, Geometry.zDLAffine3D vobjFlatAffine) : this(varyFacePos, vobjFlatAffine, Geometry.zDL_3DPoint.Zero)
                    {

                    }

                    public FaceInfo(Geometry.zDL_3DPoint[] varyFacePos, Geometry.zDLAffine3D vobjFlatAffine, Geometry.zDL_3DPoint vusrOppositePos)
                    {
                        this.FacePos = varyFacePos;
                        this.FlatAffine = vobjFlatAffine;
                        this.OppositePos = vusrOppositePos;
                    }
                }

            }
        }

        /// <summary>
        /// Names of stored master-data files and folders: file constants start with SKP-, folder
        /// constants with SFP-, and FileExtension gives the extension. Being const, these values
        /// are compiled into callers in other assemblies, which pick up a change only when rebuilt.
        /// </summary>
        public static class StorageNames
        {
            public const string File_Sleeve = "SKP-Sleeve";
            public const string File_RaiseBz = "SKP-RaiseBz";
            public const string File_DeckSubPL = "SKP-DeckSubPL";
            public const string File_TempPiece = "SKP-TempPiece";
            public const string File_PartsEx = "SKP-PartsEx";
            public const string File_PartsEx_Parts = "SKP-PartsEx_Parts";
            public const string File_PartsEx_Material2 = "SKP-PartsEx_Material2";
            public const string File_Kanzahi = "SKP-Kanzashi";
            public const string File_RCBeam = "SKP-RCBeam";
            public const string File_RCBeam_Pore = "SKP-RCBeam_Pore";
            public const string File_RCColumn = "SKP-RCColumn";
            public const string File_RCColumn_Sep = "SKP-RCColumn_Sep";
            public const string File_RCColumn_LR = "SKP-RCColumn_LR";
            public const string File_RCGirder = "SKP-RCGirder";
            public const string File_RCGirder_Pore = "SKP-RCGirder_Pore";
            /// <summary>
            /// The Link_ names have no matching Folder_ or Version constant.
            /// </summary>
            public const string File_Link_Beam = "SKP-Link_Beam";
            public const string File_Link_SRCColumn = "SKP-Link_SRCColumn";
            public const string File_Link_Girder = "SKP-Link_Girder";
            public const string File_Link_Column = "SKP-Link_Column";

            /// <summary>
            /// The FilePrefix names have no matching Folder_ or Version constant. File_Stud pairs
            /// with Folder_Stud but has no Version entry.
            /// </summary>
            public const string FilePrefixSlvPL = "SKP-SlvPL";
            public const string File_Stud = "SKP-Stud";
            public const string FilePrefixHoleSetGroup = "SKP-HoleSetGroup";
            public const string FilePrefixPartsExGroup = "SKP-PartsExGroup";

            public const string FileExtension = ".mst";


            /// <summary>
            /// Folder names mirror the File_ names with SFP- in place of SKP-, for every file kind
            /// except the Link_ ones and the prefixes.
            /// </summary>
            public const string Folder_Sleeve = "SFP-Sleeve";
            public const string Folder_RaiseBz = "SFP-RaiseBz";
            public const string Folder_DeckSubPL = "SFP-DeckSubPL";
            public const string Folder_TempPiece = "SFP-TempPiece";
            public const string Folder_Stud = "SFP-Stud";


            public const string Folder_PartsEx = "SFP-PartsEx";
            public const string Folder_PartsEx_Parts = "SFP-PartsEx_Parts";
            public const string Folder_PartsEx_Material2 = "SFP-PartsEx_Material2";
            public const string Folder_Kanzashi = "SFP-Kanzashi";
            public const string Folder_RCBeam = "SFP-RCBeam";
            public const string Folder_RCBeam_Pore = "SFP-RCBeam_Pore";
            public const string Folder_RCColumn = "SFP-RCColumn";
            public const string Folder_RCColumn_Sep = "SFP-RCColumn_Sep";
            public const string Folder_RCColumn_LR = "SFP-RCColumn_LR";
            public const string Folder_RCGirder = "SFP-RCGirder";
            public const string Folder_RCGirder_Pore = "SFP-RCGirder_Pore";


            /// <summary>
            /// Version strings, one for every Folder_ kind except Stud, kept as text rather than
            /// numbers.
            /// </summary>
            public static class Version
            {
                public const string Sleeve = "1.02";
                public const string RaiseBz = "1.01";
                public const string DeckSubPL = "1.01";
                public const string TempPiece = "1.02";
                public const string PartsEx = "1.01";
                public const string PartsEx_Parts = "1.01";
                public const string PartsEx_Material2 = "1.01";
                public const string Kanzahi = "1.01";
                public const string RCBeam = "1.01";
                public const string RCBeam_Pore = "1.01";
                public const string RCColumn = "1.01";
                public const string RCColumn_Sep = "1.01";
                public const string RCColumn_LR = "1.01";
                public const string RCGirder = "1.01";
                public const string RCGirder_Pore = "1.01";
            }
        }
    }
}
