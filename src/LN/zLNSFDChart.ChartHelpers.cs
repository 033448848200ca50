/*
 * Builds chart entries for steel-frame products from model data held in basisInfo. The file covers
 * four tasks: it makes weld rows from a plate's web outline lengths, fills a bar material's unit
 * mass and area through a chain of catalogue lookups, picks the chart entry to print, and tags a
 * product with shape codes. To tag shapes, ClassifyProductShape builds an affine that places the
 * main member in a local frame. It then passes that affine by reference to ExpandBoundsByMaterial
 * for the main member and for each connected member, and the combined 2D bounding box gives the
 * shape length. ExpandBoundsByMaterial calls ComputeSectionPoints to find the slanted end sections
 * of members for which Check_ShapeYen is true.
 */
namespace LN
{
    using Geometry;
    using SteelFrame;
    using System;
    using System.Collections.Generic;

    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// Adds one weld row per web side. It sums the plate's web-upper and web-lower outline
        /// lengths separately, then adds a row for each side whose total is positive, so the list
        /// holds 0, 1 or 2 entries. For example, upper figures of 300 and 200 and no lower figures
        /// give a single row with Len 500.
        /// </summary>
        private void CollectPlateWelds(zLNSFDLiner.Types.Plate plate, out List<ChartTypes.WeldData> welds)
        {
            welds = new List<ChartTypes.WeldData>();
            // Index 0 accumulates Web_OutlineUp lengths and index 1 accumulates Web_OutlineDn
            // lengths; figures of any other side kind are ignored.
            double[] lengths = new double[2];
            for (int i = 0; i < plate.Parts.Count; i++)
            {
                for (int j = 0; j < plate.Parts[i].Figure.Count; j++)
                {
                    zLNSFDLiner.Types.Figure2D figure = plate.Parts[i].Figure[j];
                    if (figure.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp)
                    {
                        lengths[0] += figure.GetLength();
                        continue;
                    }
                    if (figure.SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineDn)
                    {
                        lengths[1] += figure.GetLength();
                    }
                }
            }
            // Skips the material lookup when neither side has length. A negative total still
            // passes this test, but the per-side check below adds no row for it.
            if ((lengths[0] != 0.0) || (lengths[1] != 0.0))
            {
                // The shape of the plate's material kind is looked up once and reused for the UT
                // value of both sides.
                SteelFrame.zSFComMaterial.Get.Kind(plate.KindID, out SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind kind);
                SteelFrame.BarModel.BarEnums.Shape shapeID = kind.ShapeID;
                for (int k = 0; k < lengths.Length; k++)
                {
                    if (lengths[k] > 0.0)
                    {
                        zLNSFDChart.ChartTypes.WeldData item;
                        // The weld type and index are fixed for both sides; only the plate
                        // thickness and standard vary the looked-up weld item. The method is
                        // fetched just for its Place value.
                        SteelFrame.WeldCommon.WeldModel.WeldMethod method = SteelFrame.WeldCommon.Get.WeldMethod(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.zLNSFDLineL, 0, SteelFrame.WeldCommon.WeldEnums.WeldBui.FilletCloseNb2);
                        (item = new zLNSFDChart.ChartTypes.WeldData()).WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.zLNSFDLineL;
                        item.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.zLNSFDLineL, 0, plate.Thick, SteelFrame.WeldCommon.WeldEnums.WeldBui.FilletCloseNb2, false, plate.Standard);
                        item.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(item.WeldItem);
                        item.Thick = plate.Thick;
                        item.Len = lengths[k];
                        // The trailing 1 passed to WeldLen, TipLen, UT and GouLen is the same
                        // count for each of these calls; all four are derived from the raw Len and
                        // from fields of the weld item.
                        item.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(item.Len, item.WeldItem.Rate, 1);
                        item.TipLen = SteelFrame.WeldCommon.Get.TipLen(item.WeldItem.TipCode, item.Len, 1);
                        item.UT = SteelFrame.WeldCommon.Get.UT(shapeID, item.Len, 1, item.WeldItem.UTAuto);
                        item.MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                        // Weld material mass is computed from WeldLen, not from the raw Len.
                        item.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(item.WeldItem.HandAuto, item.WeldLen);
                        item.GouLen = SteelFrame.WeldCommon.Get.GouLen(item.WeldItem.JointCode, item.WeldItem.BackPlate, item.Len, 1);
                        item.TabCt = 0;
                        item.Place = method.Place;
                        item.WeldFace = zLNSFDChart.ChartEnums.WeldFace.None2;
                        welds.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// Intersects a line with a plane and also finds where two lines parallel to it, offset by
        /// the given distance along two perpendicular directions, hit that plane. The callers use
        /// the three points as the centre and the two axis ends of an oblique section. It returns
        /// false with all outputs defaulted when the line does not cross the plane within 0.001.
        /// </summary>
        private bool ComputeSectionPoints(zDLPlane3D plane, zDL_3DLine line, double offset, out zDL_3DPoint crossPoint, out zDL_3DPoint offsetPointX, out zDL_3DPoint offsetPointY)
        {
            crossPoint = default(zDL_3DPoint);
            offsetPointX = default(zDL_3DPoint);
            offsetPointY = default(zDL_3DPoint);
            bool flag = plane.CrossPlaneToLine(ref line, ref crossPoint, 0.001);
            if (!flag)
            {
                crossPoint = default(zDL_3DPoint);
                return false;
            }
            // planeAffine moves the plane's face position to the origin and then rotates by angles
            // from the plane vector. The result is a local frame where the plane is tested as Z =
            // 0 by the LineToPlaneZ calls below.
            zDLAffine3D planeAffine = new zDLAffine3D();
            zDL_3DPoint pos = default(zDL_3DPoint);
            plane.GetFacePos(0, ref pos);
            zDL_3DPoint vector = default(zDL_3DPoint);
            plane.GetVector(ref vector);
            double angleZx = Geometry3D.Angle.Point(ref vector, Geometry3D.enm.ConvPlane.Zx);
            double angleZ = Geometry3D.Angle.PlaneXY_Z(ref vector);
            planeAffine.Move(-pos.X, -pos.Y, -pos.Z);
            planeAffine.RotateZ(-angleZx);
            planeAffine.RotateY(-(90.0 - angleZ));
            // Works on a copy, so the caller's line is not changed by the conversion.
            zDL_3DLine localLine = new zDL_3DLine(ref line);
            planeAffine.ConvertDirect(ref localLine.Ps);
            planeAffine.ConvertDirect(ref localLine.Pe);
            // lineAffine applies its steps in the reverse order of planeAffine: rotate, then move
            // to the local line start. This carries a frame whose Z axis runs along the line into
            // plane-local coordinates.
            zDLAffine3D lineAffine = new zDLAffine3D();
            lineAffine.RotateY(90.0 - Geometry3D.Angle.PlaneXY_Z(ref localLine.Ps, ref localLine.Pe));
            lineAffine.RotateZ(Geometry3D.Angle.Line(ref localLine.Ps, ref localLine.Pe, Geometry3D.enm.ConvPlane.Zx));
            lineAffine.Move(localLine.Ps.X, localLine.Ps.Y, localLine.Ps.Z);
            zDL_3DLine baseLine = new zDL_3DLine
            {
                Ps = zDL_3DPoint.Zero,
                Pe = zDL_3DPoint.Zero
            };
            // The 1000-unit segment along Z only sets the direction of the line, which lineAffine
            // then turns parallel to the input line.
            baseLine.Pe.Z = 1000.0;
            // lineX and lineY are copies of the base line shifted by the offset along local X and
            // local Y. After transformation they run parallel to the input line on two
            // perpendicular sides of it.
            zDL_3DLine lineX = new zDL_3DLine(ref baseLine);
            lineX.Ps.X = offset;
            lineX.Pe.X = offset;
            zDL_3DLine lineY = new zDL_3DLine(ref baseLine);
            lineY.Ps.Y = offset;
            lineY.Pe.Y = offset;
            lineAffine.ConvertDirect(ref lineX.Ps);
            lineAffine.ConvertDirect(ref lineX.Pe);
            lineAffine.ConvertDirect(ref lineY.Ps);
            lineAffine.ConvertDirect(ref lineY.Pe);
            // Both offset lines are intersected with Z = 0, which in this frame is the plane, so
            // the points lie on the section.
            Geometry3D.Cross.LineToPlaneZ(ref lineX.Ps, ref lineX.Pe, 0.0, ref offsetPointX);
            Geometry3D.Cross.LineToPlaneZ(ref lineY.Ps, ref lineY.Pe, 0.0, ref offsetPointY);
            // The inverse matrix must be built before ConvertDirectInverse, which maps the two
            // points back to model coordinates. crossPoint was computed in model coordinates and
            // needs no conversion.
            planeAffine.CreateInverseMatrix();
            planeAffine.ConvertDirectInverse(ref offsetPointX);
            planeAffine.ConvertDirectInverse(ref offsetPointY);
            return true;
        }

        /// <summary>
        /// Fills target.UnitMass and target.UnitArea from the material catalogue, trying lookups in
        /// an order that depends on the shape. The searches run on copies, so target keeps its own
        /// FH and other fields. Only the unit values are written back, plus R1 to R3 for HNBTUR.
        /// When every lookup fails, both unit values are set to 0.
        /// </summary>
        private void LoadMaterialUnits(ref SteelFrame.BarModel.BarTypes.Material target)
        {
            SteelFrame.BarModel.BarTypes.Material material = new SteelFrame.BarModel.BarTypes.Material(ref target);
            bool lockTaken = false;
            try
            {
                // Holds the lock on this instance across all the searches. Monitor.Exit in finally
                // runs only if the lock was actually taken.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                double unitMass = 0.0;
                double unitArea = 0.0;
                // A return value of 0 means the search found a match. The standard search is tried
                // first for every shape before any shape-specific fallback.
                if (SteelFrame.zSFComMaterial.Search.Material(ref material) == 0)
                {
                    unitMass = material.UnitMass;
                    unitArea = material.UnitArea;
                }
                else if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.UserTap)
                {
                    // For UserTap, the copy's FH is cleared before the standard search is retried,
                    // and the user table is searched after that.
                    material.FH = 0.0;
                    if (SteelFrame.zSFComMaterial.Search.Material(ref material) == 0)
                    {
                        unitMass = material.UnitMass;
                        unitArea = material.UnitArea;
                    }
                    else if (SteelFrame.zSFComMaterial.Search.Material_User(ref material) == 0)
                    {
                        unitMass = material.UnitMass;
                        unitArea = material.UnitArea;
                    }
                }
                else if (((material.Shape == SteelFrame.BarModel.BarEnums.Shape.AnchorBoltJ) || (material.Shape == SteelFrame.BarModel.BarEnums.Shape.AnchorBoltContinuousScrewJ)) || (material.Shape == SteelFrame.BarModel.BarEnums.Shape.AnchorBoltDeformBarJ))
                {
                    // The copy is taken before the AnchorBolt search, so the user anchor-bolt
                    // search works from data that the first anchor search has not touched.
                    SteelFrame.BarModel.BarTypes.Material anchorMaterial = new SteelFrame.BarModel.BarTypes.Material(ref material);
                    if (SteelFrame.zSFComMaterial.Search.AnchorBolt(ref material) == 0)
                    {
                        unitMass = material.UnitMass;
                        unitArea = material.UnitArea;
                    }
                    else if (SteelFrame.zSFComMaterial.Search.AnchorBolt_User(ref anchorMaterial) == 0)
                    {
                        unitMass = anchorMaterial.UnitMass;
                        unitArea = anchorMaterial.UnitArea;
                    }
                }
                else if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.HNBTUR)
                {
                    // HNBTUR follows the UserTap path, but a hit in the standard table also copies
                    // R1, R2 and R3 to target. A hit in the user table copies only the unit
                    // values.
                    material.FH = 0.0;
                    if (SteelFrame.zSFComMaterial.Search.Material(ref material) == 0)
                    {
                        unitMass = material.UnitMass;
                        unitArea = material.UnitArea;
                        target.R1 = material.R1;
                        target.R2 = material.R2;
                        target.R3 = material.R3;
                    }
                    else if (SteelFrame.zSFComMaterial.Search.Material_User(ref material) == 0)
                    {
                        unitMass = material.UnitMass;
                        unitArea = material.UnitArea;
                    }
                }
                else if (SteelFrame.zSFComMaterial.Search.Material_User(ref material) == 0)
                {
                    unitMass = material.UnitMass;
                    unitArea = material.UnitArea;
                }
                // Written even when nothing matched, so a previous unit mass or area on target is
                // overwritten with 0.
                target.UnitMass = unitMass;
                target.UnitArea = unitArea;
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Returns the first entry with PrintFlg set. If none is flagged it returns the first
        /// entry, and for an empty list it returns null, so callers must handle null.
        /// </summary>
        private zLNSFDChart.ChartTypes.ChartData FindPrintChartEntry(List<zLNSFDChart.ChartTypes.ChartData> charts)
        {
            for (int i = 0; i < charts.Count; i++)
            {
                if (charts[i].PrintFlg)
                {
                    return charts[i];
                }
            }
            if (charts.Count > 0)
            {
                return charts[0];
            }
            return null;
        }

        /// <summary>
        /// Adds shape codes and a shape length to chartProduct for a straight column, post, girder
        /// or brace; other input types and curved members are left unchanged. A column or post is
        /// typed from the directions of girders welded or T-jointed to its column group. A girder
        /// or brace gets HShape when other members of the product attach to it, and BShape when it
        /// carries a brace joint.
        /// </summary>
        private void ClassifyProductShape(ref zLNSFDLiner.Types.Product product, ref zLNSFDLiner.Types.Material material, int colGroupId, ref zLNSFDChart.ChartTypes.Product chartProduct)
        {
            // Only straight members are handled, because the local frame below is built from a
            // single core line.
            if (material.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                return;
            }
            switch (material.InpType)
            {
                case zLNSFDLiner.Enums.InpType.Column:
                case zLNSFDLiner.Enums.InpType.Post:
                    {
                        // Moves the core start to the origin and rotates so the core lies along a
                        // fixed axis. It then turns about that axis so the FrameLU to FrameRU edge
                        // has zero angle. Connected member angles and bounds are measured in this
                        // frame.
                        zDLAffine3D affine = new zDLAffine3D();
                        zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)material.Coord;
                        double angleZx = Geometry3D.Angle.Line(ref coord.Core.Ps, ref coord.Core.Pe, Geometry3D.enm.ConvPlane.Zx);
                        double angleZ = Geometry3D.Angle.PlaneXY_Z(ref coord.Core.Ps, ref coord.Core.Pe);
                        affine.Move(-coord.Core.Ps.X, -coord.Core.Ps.Y, -coord.Core.Ps.Z);
                        affine.RotateZ(-angleZx);
                        affine.RotateY(angleZ);
                        affine.RotateY(-90.0);
                        zDL_3DLine frameLine = new zDL_3DLine(ref coord.FrameLU.Ps, ref coord.FrameRU.Ps);
                        frameLine.Transform_Affine3D(ref affine);
                        // The frame edge is transformed with the first steps before the last
                        // rotation is appended, so the rotation cancels the edge's remaining
                        // angle.
                        affine.RotateZ(-Geometry3D.Angle.Line(ref frameLine.Ps, ref frameLine.Pe, Geometry3D.enm.ConvPlane.Zx));
                        List<zLNSFDLiner.Types.JointConnect> connects = new List<zLNSFDLiner.Types.JointConnect>();
                        // If the column group is not found, connects stays empty and no shape or
                        // length is set.
                        if (basisInfo.zLNSFDLiner.Get_ColGroup(zLNSFDLiner.Enums.IDKind.ID, colGroupId, out zLNSFDLiner.Types.ColGroup group))
                        {
                            List<int> links = new List<int>();
                            for (int i = 0; i < group.MaterialID.Count; i++)
                            {
                                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, group.MaterialID[i], out zLNSFDLiner.Types.Material groupMaterial);
                                // links gathers IDs at CoreI ends with a weld or auto-weld T
                                // joint. The LF end is checked only on the group's first material,
                                // while the RG end is checked on every material, so only the outer
                                // bottom end and the ends between segments count.
                                if (((i == 0) && (groupMaterial.LF.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreI)) && (groupMaterial.LF.Joint.Type == zLNSFDLiner.Enums.DataType.JointT))
                                {
                                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, groupMaterial.LF.Joint.ID, out zLNSFDLiner.Types.JointT jointLF);
                                    if ((jointLF.Kind == zLNSFDLiner.Enums.JointTKind.Weld) || (jointLF.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto))
                                    {
                                        links.Add(groupMaterial.LF.ID);
                                    }
                                }
                                if ((groupMaterial.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreI) && (groupMaterial.RG.Joint.Type == zLNSFDLiner.Enums.DataType.JointT))
                                {
                                    basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, groupMaterial.RG.Joint.ID, out zLNSFDLiner.Types.JointT jointRG);
                                    if ((jointRG.Kind == zLNSFDLiner.Enums.JointTKind.Weld) || (jointRG.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto))
                                    {
                                        links.Add(groupMaterial.RG.ID);
                                    }
                                }
                            }
                            // Only straight girders of the product are tested. Both ends of each
                            // girder can qualify, so one girder may give two entries.
                            for (int j = 0; j < product.MaterialID.Count; j++)
                            {
                                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, product.MaterialID[j], out zLNSFDLiner.Types.Material member);
                                if ((member.InpType == zLNSFDLiner.Enums.InpType.Girder) && (member.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight))
                                {
                                    for (int k = 0; k < 2; k++)
                                    {
                                        zLNSFDLiner.Types.MaterialConnect connect;
                                        if (k == 0)
                                        {
                                            connect = member.LF;
                                        }
                                        else
                                        {
                                            connect = member.RG;
                                        }
                                        // A PartsT end counts when it attaches to any material of
                                        // the column group. A CoreT end counts only when its ID is
                                        // among the welded joints in links, and every other kind
                                        // is skipped.
                                        if (connect.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT)
                                        {
                                            if (!group.MaterialID.Contains(connect.ID))
                                            {
                                                continue;
                                            }
                                        }
                                        else if (((connect.Kind != zLNSFDLiner.Enums.MaterialConnectKind.CoreT) || !links.Contains(connect.ID)))
                                        {
                                            continue;
                                        }
                                        // The LF end is recorded as Start and the RG end as End,
                                        // which decides below whether the core line is reversed.
                                        zLNSFDLiner.Types.JointConnect item = new zLNSFDLiner.Types.JointConnect
                                        {
                                            ID = member.ID
                                        };
                                        if (k == 0)
                                        {
                                            item.Edge = zLNSFDLiner.Enums.MaterialEdge.Start;
                                        }
                                        else
                                        {
                                            item.Edge = zLNSFDLiner.Enums.MaterialEdge.End;
                                        }
                                        connects.Add(item);
                                    }
                                }
                            }
                        }
                        if (connects.Count > 0)
                        {
                            double[] angles = new double[connects.Count];
                            for (int k = 0; k < connects.Count; k++)
                            {
                                basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, connects[k].ID, out zLNSFDLiner.Types.Material connected);
                                zDL_3DLine core = ((zLNSFDLiner.Types.MaterialCoord)connected.Coord).Core;
                                core = new zDL_3DLine(ref core);
                                core.Transform_Affine3D(ref affine);
                                // Reversing End connections makes every direction start at the end
                                // that touches the column, so each angle points away from the
                                // column.
                                if (connects[k].Edge == zLNSFDLiner.Enums.MaterialEdge.End)
                                {
                                    zDL_3DPoint.Swap(ref core.Ps, ref core.Pe);
                                }
                                angles[k] = Geometry3D.Angle.Line(ref core.Ps, ref core.Pe, Geometry3D.enm.ConvPlane.Zx);
                            }
                            basisInfo.zLNSFDLiner.Get_BzMaterial(material.Parts[0].BzMatID, out SteelFrame.BarModel.BarTypes.Material bzMaterial);
                            // For members where Check_ShapeYen is true, angles are measured from
                            // the first connection and wrapped to 0–360. The same rotation is
                            // added to the affine so the bounds use this frame too. For example,
                            // angles 30, 120 and 210 become 0, 90 and 180.
                            if (SteelFrame.BarModel.Check_ShapeYen(bzMaterial.Shape))
                            {
                                double baseAngle = angles[0];
                                for (int l = 0; l < angles.Length; l++)
                                {
                                    angles[l] = zDLCAD.Conv.DEG0to360(angles[l] - baseAngle);
                                }
                                affine.RotateZ(-baseAngle);
                            }
                            // Sorts the directions into four 90-degree sectors centred on 0, 90,
                            // 180 and 270. Values below 45, including any negative value, and
                            // values of 315 or more fall in sector 1. The set keeps each sector
                            // once, no matter how many members point into it.
                            HashSet<byte> quadrants = new HashSet<byte>();
                            for (int l = 0; l < angles.Length; l++)
                            {
                                if (angles[l] < 45.0)
                                {
                                    quadrants.Add(1);
                                }
                                else if (angles[l] < 135.0)
                                {
                                    quadrants.Add(2);
                                }
                                else if (angles[l] < 225.0)
                                {
                                    quadrants.Add(3);
                                }
                                else if (angles[l] < 315.0)
                                {
                                    quadrants.Add(4);
                                }
                                else
                                {
                                    quadrants.Add(1);
                                }
                            }
                            // Four sectors give JShape and three give SShape. Two opposite sectors
                            // (1 and 3, or 2 and 4) give IShape, and two adjacent sectors give
                            // LShape. For example, {1, 2, 3} gives SShape, {2, 4} gives IShape and
                            // {1, 2} gives LShape.
                            if (quadrants.Count == 4)
                            {
                                chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.JShape);
                            }
                            else if (quadrants.Count == 3)
                            {
                                chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.SShape);
                            }
                            else if (quadrants.Count == 2)
                            {
                                if (quadrants.Contains(1) && quadrants.Contains(3))
                                {
                                    chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.IShape);
                                }
                                else if (quadrants.Contains(2) && quadrants.Contains(4))
                                {
                                    chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.IShape);
                                }
                                else
                                {
                                    chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.LShape);
                                }
                            }
                            else if (quadrants.Count == 1)
                            {
                                chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.IShape);
                            }
                        }
                        if (connects.Count > 0)
                        {
                            // The box starts inverted, so the first point mapped sets both
                            // corners. A member listed twice only repeats the same expansion.
                            zDL_Point minPoint = new zDL_Point(double.MaxValue, double.MaxValue);
                            zDL_Point maxPoint = new zDL_Point(double.MinValue, double.MinValue);
                            this.ExpandBoundsByMaterial(material.ID, ref affine, ref minPoint, ref maxPoint);
                            for (int m = 0; m < connects.Count; m++)
                            {
                                this.ExpandBoundsByMaterial(connects[m].ID, ref affine, ref minPoint, ref maxPoint);
                            }
                            double width = maxPoint.X - minPoint.X;
                            double height = maxPoint.Y - minPoint.Y;
                            // The shape length is the larger of the box's width and height,
                            // rounded by Round2 with 1 and stored as text. For example, width 400
                            // and height 1250 give 1250.
                            double length = (width > height) ? width : height;
                            chartProduct.ProductShapeLength = Geometry.CommonUtil.Round2(length, 1).ToString();
                        }
                        return;
                    }
                case zLNSFDLiner.Enums.InpType.Girder:
                case zLNSFDLiner.Enums.InpType.Brace:
                    {
                        // Builds the same local frame as the column branch, from this member's
                        // core and its top frame edge.
                        zDLAffine3D affine = new zDLAffine3D();
                        zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)material.Coord;
                        double angleZx = Geometry3D.Angle.Line(ref coord.Core.Ps, ref coord.Core.Pe, Geometry3D.enm.ConvPlane.Zx);
                        double angleZ = Geometry3D.Angle.PlaneXY_Z(ref coord.Core.Ps, ref coord.Core.Pe);
                        affine.Move(-coord.Core.Ps.X, -coord.Core.Ps.Y, -coord.Core.Ps.Z);
                        affine.RotateZ(-angleZx);
                        affine.RotateY(angleZ);
                        affine.RotateY(-90.0);
                        zDL_3DLine frameLine = new zDL_3DLine(ref coord.FrameLU.Ps, ref coord.FrameRU.Ps);
                        frameLine.Transform_Affine3D(ref affine);
                        affine.RotateZ(-Geometry3D.Angle.Line(ref frameLine.Ps, ref frameLine.Pe, Geometry3D.enm.ConvPlane.Zx));
                        List<zLNSFDLiner.Types.JointConnect> connects = new List<zLNSFDLiner.Types.JointConnect>();
                        // Collects straight product members whose LF or RG end attaches to this
                        // member as PartsT. Both cases are tagged Start, and only the ID is read
                        // further on.
                        for (int n = 0; n < product.MaterialID.Count; n++)
                        {
                            if (basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, product.MaterialID[n], out zLNSFDLiner.Types.Material connectedMaterial) && (connectedMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight))
                            {
                                zLNSFDLiner.Types.JointConnect item;
                                if ((connectedMaterial.LF.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT) && (connectedMaterial.LF.ID == material.ID))
                                {
                                    item = new zLNSFDLiner.Types.JointConnect
                                    {
                                        ID = connectedMaterial.ID,
                                        Edge = zLNSFDLiner.Enums.MaterialEdge.Start
                                    };
                                    connects.Add(item);
                                }
                                if ((connectedMaterial.RG.Kind == zLNSFDLiner.Enums.MaterialConnectKind.PartsT) && (connectedMaterial.RG.ID == material.ID))
                                {
                                    item = new zLNSFDLiner.Types.JointConnect
                                    {
                                        ID = connectedMaterial.ID,
                                        Edge = zLNSFDLiner.Enums.MaterialEdge.Start
                                    };
                                    connects.Add(item);
                                }
                            }
                        }
                        if (connects.Count > 0)
                        {
                            // Any attached member marks the product HShape, and the box over this
                            // member and its attached members gives the length.
                            chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.HShape);
                            zDL_Point minPoint = new zDL_Point(double.MaxValue, double.MaxValue);
                            zDL_Point maxPoint = new zDL_Point(double.MinValue, double.MinValue);
                            this.ExpandBoundsByMaterial(material.ID, ref affine, ref minPoint, ref maxPoint);
                            for (int m = 0; m < connects.Count; m++)
                            {
                                this.ExpandBoundsByMaterial(connects[m].ID, ref affine, ref minPoint, ref maxPoint);
                            }
                            double width = maxPoint.X - minPoint.X;
                            double height = maxPoint.Y - minPoint.Y;
                            double length = (width > height) ? width : height;
                            chartProduct.ProductShapeLength = Geometry.CommonUtil.Round2(length, 1).ToString();
                        }
                        // Independently of HShape, one brace-type T joint (sheet, ready, splice
                        // sheet or cross plate) on this member adds BShape; the loop stops at the
                        // first match, so BShape is added at most once.
                        zLNSFDLiner.Types.DataInfo query = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.JointT_Connect, material.ID);
                        basisInfo.zLNSFDLiner.Get_JointT_ConData(query, out List<int> jointIds);
                        for (int m = 0; m < jointIds.Count; m++)
                        {
                            basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, jointIds[m], out zLNSFDLiner.Types.JointT joint);
                            if (((joint.Kind == zLNSFDLiner.Enums.JointTKind.BrcSheet) || (joint.Kind == zLNSFDLiner.Enums.JointTKind.BrcReady)) || (joint.Kind == zLNSFDLiner.Enums.JointTKind.BrcSplSheet) || (joint.Kind == zLNSFDLiner.Enums.JointTKind.BrcCrossPLT))
                            {
                                chartProduct.ProductShape.Add(zLNSFDChart.ChartEnums.ProductShape.BShape);
                                break;
                            }
                        }
                        return;
                    }
            }
        }

        /// <summary>
        /// Expands minPoint and maxPoint by the 2D extent of one material placed in the given
        /// frame. Where Check_ShapeYen is true, the extent comes from the two silhouette lines and
        /// the two end sections. Otherwise it comes from the plate figures, or from the part's 3D
        /// box where there are no plates.
        /// </summary>
        private void ExpandBoundsByMaterial(int materialId, ref zDLAffine3D affine, ref zDL_Point minPoint, ref zDL_Point maxPoint)
        {
            basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, materialId, out zLNSFDLiner.Types.Material material);
            // The stored material is copied before the transform, so the model data is not moved.
            material = new zLNSFDLiner.Types.Material(ref material);
            material.Transform_Affine3D(ref affine);
            basisInfo.zLNSFDLiner.Get_BzMaterial(material.Parts[0].BzMatID, out SteelFrame.BarModel.BarTypes.Material bzMaterial);
            if (SteelFrame.BarModel.Check_ShapeYen(bzMaterial.Shape))
            {
                // Half of WH is used as the radius; the core line is projected with the Zx
                // conversion into the same 2D plane as the bounds.
                double radius = bzMaterial.WH * 0.5;
                zLNSFDLiner.Types.MaterialCoord coord = (zLNSFDLiner.Types.MaterialCoord)material.Coord;
                zDL_Line coreLine = new zDL_Line();
                Geometry3D.Conv.Point3DTo2D(ref coord.Core.Ps, Geometry3D.enm.ConvPlane.Zx, ref coreLine.Ps);
                Geometry3D.Conv.Point3DTo2D(ref coord.Core.Pe, Geometry3D.enm.ConvPlane.Zx, ref coreLine.Pe);
                // When the projected core collapses to one point, the member's outline in this
                // view is a circle of that radius at the point, and nothing more is measured.
                if (zDL_Point.Comp(ref coreLine.Ps, ref coreLine.Pe))
                {
                    new zDL_Circ(ref coreLine.Ps, radius).Mapping(ref minPoint, ref maxPoint);
                    return;
                }
                // The core offset by plus and minus the radius gives the two outline edges; each
                // end then closes them.
                zDL_Line[] offsetLines = new zDL_Line[2];
                zDLCAD.Offset.Line(radius, ref coreLine.Ps, ref coreLine.Pe, ref offsetLines[0]);
                zDLCAD.Offset.Line(-radius, ref coreLine.Ps, ref coreLine.Pe, ref offsetLines[1]);
                zDL_3DPoint normal = default(zDL_3DPoint);
                zDL_Point mapMin = default(zDL_Point);
                zDL_Point mapMax = default(zDL_Point);
                object converted = null;
                for (int i = 0; i < 2; i++)
                {
                    zDL_3DPoint endPoint;
                    // Each end's face normal comes from three frame corners at that end. The end
                    // uses the corners in a different order from the start.
                    if (i == 0)
                    {
                        endPoint = coord.Core.Ps;
                        Geometry3D.Vector.NormalLineUnit(ref coord.FrameLD.Ps, ref coord.FrameRD.Ps, ref coord.FrameLU.Ps, ref normal);
                    }
                    else
                    {
                        endPoint = coord.Core.Pe;
                        Geometry3D.Vector.NormalLineUnit(ref coord.FrameRD.Pe, ref coord.FrameLD.Pe, ref coord.FrameRU.Pe, ref normal);
                    }
                    // A normal with no Z component means the end face shows as a straight edge.
                    // That edge is drawn through the end point, perpendicular in 2D to the
                    // normal's X and Y parts, and its crossings with both outline edges become
                    // corners of the box.
                    if (zDLCAD.Comp.Dbl(normal.Z, 0.0))
                    {
                        zDL_Line normalLine = new zDL_Line();
                        Geometry3D.Conv.Point3DTo2D(ref endPoint, Geometry3D.enm.ConvPlane.Zx, ref normalLine.Ps);
                        normalLine.Pe.X = normalLine.Ps.X + normal.Y;
                        normalLine.Pe.Y = normalLine.Ps.Y - normal.X;
                        zDL_Point[] crossPoints = new zDL_Point[2];
                        zDLCAD.Cross.LineToLine(ref normalLine, ref offsetLines[0], ref crossPoints[0]);
                        zDLCAD.Cross.LineToLine(ref normalLine, ref offsetLines[1], ref crossPoints[1]);
                        for (int m = 0; m < crossPoints.Length; m++)
                        {
                            if (minPoint.X > crossPoints[m].X)
                            {
                                minPoint.X = crossPoints[m].X;
                            }
                            if (minPoint.Y > crossPoints[m].Y)
                            {
                                minPoint.Y = crossPoints[m].Y;
                            }
                            if (maxPoint.X < crossPoints[m].X)
                            {
                                maxPoint.X = crossPoints[m].X;
                            }
                            if (maxPoint.Y < crossPoints[m].Y)
                            {
                                maxPoint.Y = crossPoints[m].Y;
                            }
                        }
                    }
                    else
                    {
                        // A slanted end face shows as an elliptical section. Its plane is built
                        // from the normal and the end point, and ComputeSectionPoints supplies the
                        // centre and axis ends for the core and radius.
                        zDLPlane3D endPlane = new zDLPlane3D();
                        endPlane.CalcPlaneVector(ref normal, ref endPoint);
                        zDL_3DEllipseArc section = new zDL_3DEllipseArc
                        {
                            Vector = normal
                        };
                        // The two offset points are the ends of the section's two axes, LPos and
                        // SPos.
                        if (this.ComputeSectionPoints(endPlane, coord.Core, radius, out section.Pc, out section.LPos, out section.SPos))
                        {
                            // The section is projected and mapped according to the resulting kind.
                            // Any other kind skips to the next end without touching the bounds,
                            // and a false result from ComputeSectionPoints also leaves them
                            // unchanged.
                            switch (Geometry3D.Conv.Point3DTo2D(ref section, Geometry3D.enm.ConvPlane.Zx, ref converted))
                            {
                                case Geometry3D.enm.ConvDataKind.Line:
                                    {
                                        ((zDL_Line)converted).Mapping(ref mapMin, ref mapMax);
                                        break;
                                    }
                                case Geometry3D.enm.ConvDataKind.Arc:
                                    {
                                        ((Arc2D)converted).Mapping(ref mapMin, ref mapMax);
                                        break;
                                    }
                                case Geometry3D.enm.ConvDataKind.Ellipse:
                                    {
                                        ((zDL_EllipseArc)converted).Mapping(ref mapMin, ref mapMax);
                                        break;
                                    }
                                default:
                                    {
                                        continue;
                                    }
                            }
                            if (minPoint.X > mapMin.X)
                            {
                                minPoint.X = mapMin.X;
                            }
                            if (minPoint.Y > mapMin.Y)
                            {
                                minPoint.Y = mapMin.Y;
                            }
                            if (maxPoint.X < mapMax.X)
                            {
                                maxPoint.X = mapMax.X;
                            }
                            if (maxPoint.Y < mapMax.Y)
                            {
                                maxPoint.Y = mapMax.Y;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a round section, each part adds either the 2D bounds of its plates' face
                // figures or, with no plates, the X and Y of its 3D box; Z is ignored.
                for (int i = 0; i < material.Parts.Count; i++)
                {
                    zLNSFDLiner.Types.MaterialParts parts = material.Parts[i];
                    if (parts.Plate.Count > 0)
                    {
                        // A new affine is passed to every plate of the part and is not changed in
                        // this loop.
                        zDLAffine3D faceAffine = new zDLAffine3D();
                        for (int m = 0; m < parts.Plate.Count; m++)
                        {
                            zLNSFDLiner.Types.Plate plate = parts.Plate[m];
                            plate.Conv_FacePointFigure2D(ref faceAffine, 0, out List<zLNSFDLiner.Types.Figure2D> figures);
                            for (int n = 0; n < figures.Count; n++)
                            {
                                figures[n].Mapping(out zDL_Point figMin, out zDL_Point figMax);
                                if (minPoint.X > figMin.X)
                                {
                                    minPoint.X = figMin.X;
                                }
                                if (minPoint.Y > figMin.Y)
                                {
                                    minPoint.Y = figMin.Y;
                                }
                                if (maxPoint.X < figMax.X)
                                {
                                    maxPoint.X = figMax.X;
                                }
                                if (maxPoint.Y < figMax.Y)
                                {
                                    maxPoint.Y = figMax.Y;
                                }
                            }
                        }
                    }
                    else
                    {
                        parts.Mapping(out zDL_3DPoint partsMin, out zDL_3DPoint partsMax);
                        if (minPoint.X > partsMin.X)
                        {
                            minPoint.X = partsMin.X;
                        }
                        if (minPoint.Y > partsMin.Y)
                        {
                            minPoint.Y = partsMin.Y;
                        }
                        if (maxPoint.X < partsMax.X)
                        {
                            maxPoint.X = partsMax.X;
                        }
                        if (maxPoint.Y < partsMax.Y)
                        {
                            maxPoint.Y = partsMax.Y;
                        }
                    }
                }
            }
        }
    }
}
