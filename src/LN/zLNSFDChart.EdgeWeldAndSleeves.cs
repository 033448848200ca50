/*
 * Works out the weld length at the ends of straight members that carry edge fittings, and builds
 * sleeve chart records with their reinforcement plates and resolved attributes. ComputeEdgeWeld
 * checks each of a material's two ends and appends one WeldData to the caller's list for each end
 * whose edge kind qualifies. Get_ChartData_Sleeve works in three ordered passes. It first fills
 * ID-keyed lookup tables, then creates plate records from sleeves and plate combos while recording
 * which sleeve ID owns which plate positions. Last, it builds one Sleeve per sleeve, and that pass
 * reads both the lookup tables and the plate map filled by the earlier passes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LN {
    public partial class zLNSFDChart : IDisposable {

        /// <summary>
        /// Handles only straight materials that Check_JISBrace rejects. Each end adds at most one
        /// entry to weldList, so one call adds zero, one or two welds. Length is built up in
        /// stages: a scaled distance to the edge plane, then circle terms when the edge has a
        /// CProfile material, then base-member perimeter terms when cap plates exist.
        /// </summary>
        private void ComputeEdgeWeld(ref zLNSFDLiner.Types.Material material, ref List<ChartTypes.WeldData> weldList) {

            // Any line kind other than Straight returns before weldList is touched.
            if (material.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight) {
                return;
            }

            var isJisBrace = basisInfo.zLNSFDLiner.Check_JISBrace(material);
            if (isJisBrace) {
                return;
            }

            // Side 0 reads the LF connection, measures to a plane built from the frame Pe points
            // and starts from the core's Ps. Side 1 reads RG, uses the frame Ps points and the
            // core's Pe.
            for (int side = 0; side < 2; side++) {
                zLNSFDLiner.Types.MaterialConnect connect;
                if (side == 0) {
                    connect = material.LF;
                } else {
                    connect = material.RG;
                }

                // An EdgeID of 0 means no edge on that end, and a failed lookup is skipped the
                // same way. Neither case adds a weld.
                if (connect.EdgeID != 0) {
                    zLNSFDLiner.Types.MaterialEdge edge;
                    var edgeFound = basisInfo.zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID, connect.EdgeID, out edge);
                    if (edgeFound) {
                        // Only these three edge kinds produce a weld. Every other kind leaves that
                        // end without an entry.
                        if (edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Hago || edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Plt || edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Cross) {
                            double length = 0;
                            var coord = (zLNSFDLiner.Types.MaterialCoord)material.Coord;
                            Geometry.zDLPlane3D startPlane, endPlane;
                            // Each plane runs through three corner points of the edge frame.
                            // Dis_Vertical gives the distance from the member's core end point to
                            // that plane.
                            if (side == 0) {
                                startPlane = new Geometry.zDLPlane3D();
                                startPlane.CalcPlane(ref edge.Coord.FrameRD.Pe, ref edge.Coord.FrameLD.Pe, ref edge.Coord.FrameRU.Pe);
                                length = startPlane.Dis_Vertical(ref coord.Core.Ps);
                            } else {
                                endPlane = new Geometry.zDLPlane3D();
                                endPlane.CalcPlane(ref edge.Coord.FrameLD.Ps, ref edge.Coord.FrameRD.Ps, ref edge.Coord.FrameLU.Ps);
                                length = endPlane.Dis_Vertical(ref coord.Core.Pe);
                            }
                            // The measured distance is scaled by the edge kind: 2 for Edge_Hago, 4
                            // for Edge_Plt and 8 for Edge_Cross. For example, a distance of 150 on
                            // an Edge_Plt end starts length at 600.
                            if (edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Hago) {
                                length *= 2;
                            } else if (edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Plt) {
                                length *= 4;
                            } else if (edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Cross) {
                                length *= 8;
                            }
                            zLNSFDLiner.Types.MaterialParts2 edgeMaterial = null;
                            var capPlates = new List<zLNSFDLiner.Types.Plate>();
                            // Takes the first edge material whose shape is CProfile. When there is
                            // none, edgeMaterial stays null and the whole circle block below is
                            // skipped.
                            for (int matIndex = 0; matIndex < edge.Material.Count; matIndex++) {
                                SteelFrame.BarModel.BarTypes.Material bzMaterial;
                                basisInfo.zLNSFDLiner.Get_BzMaterial(edge.Material[matIndex].BzMatID, out bzMaterial);
                                if (bzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.CProfile) {
                                    edgeMaterial = edge.Material[matIndex];
                                    break;
                                }
                            }
                            // Cap plates are gathered here but only used further down, where they
                            // decide whether the base-member perimeter terms apply.
                            for (int plateIndex = 0; plateIndex < edge.Plate.Count; plateIndex++) {
                                if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgeCap) {
                                    capPlates.Add(edge.Plate[plateIndex]);
                                }
                            }
                            if (edgeMaterial != null) {
                                SteelFrame.BarModel.BarTypes.Material edgeBzMaterial;
                                basisInfo.zLNSFDLiner.Get_BzMaterial(edgeMaterial.BzMatID, out edgeBzMaterial);
                                // The radius is half of WH, and the full circumference at that
                                // radius is added before the plate crossings are subtracted.
                                var radius = edgeBzMaterial.WH * 0.5;
                                length += Geometry.zDLCAD.Distance.Circ(radius);
                                for (int plateIndex = 0; plateIndex < edge.Plate.Count; plateIndex++) {
                                    if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1 || edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2) {
                                        // Each edge plate cuts a chord of its own thickness
                                        // through the circle, and 2·asin(t/2 ÷ r) is the angle
                                        // that chord spans. PL_1 doubles it again, so it counts as
                                        // two crossings. For r = 50 and t = 10, asin(0.1) ≈ 5.74°,
                                        // giving 11.48°, or 22.96° for PL_1. When t/2 is larger
                                        // than r, Math.Asin returns NaN and length becomes NaN.
                                        var angle = Geometry.zDLCAD.Conv.ToDEG(Math.Asin(edge.Plate[plateIndex].Thick * 0.5 / radius));
                                        angle *= 2;
                                        if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1) {
                                            angle *= 2;
                                        }
                                        length -= Geometry.zDLCAD.Distance.Arc(radius, 0, angle);
                                    }
                                }
                                // Holds one thickness per plate kind. When a kind appears more
                                // than once, the first plate's thickness is kept.
                                var thickByKind = new Dictionary<zLNSFDLiner.Enums.PlateKind, double>();
                                for (int plateIndex = 0; plateIndex < edge.Plate.Count; plateIndex++) {
                                    if (!thickByKind.ContainsKey(edge.Plate[plateIndex].Kind)) {
                                        thickByKind.Add(edge.Plate[plateIndex].Kind, edge.Plate[plateIndex].Thick);
                                    }
                                }
                                var doneKinds = new HashSet<zLNSFDLiner.Enums.PlateKind>();
                                for (int plateIndex = 0; plateIndex < edge.Plate.Count; plateIndex++) {
                                    if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1 || edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2) {
                                        if (!doneKinds.Contains(edge.Plate[plateIndex].Kind)) {
                                            // innerRadius is the distance from the centre to where
                                            // the plate's face meets the circle, √(r² − (t/2)²).
                                            // For r = 50 and t = 10 that is √2475 ≈ 49.75, and its
                                            // full circumference is added.
                                            var halfThick = edge.Plate[plateIndex].Thick * 0.5;
                                            var innerRadius = Math.Sqrt(radius * radius - halfThick * halfThick);
                                            length += Geometry.zDLCAD.Distance.Circ(innerRadius);
                                            double otherThick;
                                            // Inside this branch the kind is always PL_1 or PL_2,
                                            // so otherKind always ends up as the opposite plate
                                            // kind. The MaterialEdgeCap starting value is never
                                            // used for the lookup.
                                            var otherKind = zLNSFDLiner.Enums.PlateKind.MaterialEdgeCap;
                                            if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1) {
                                                otherKind = zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2;
                                            } else if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2) {
                                                otherKind = zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1;
                                            }
                                            // The opposite plate crosses this inner circle, and
                                            // 4·asin(t/2 ÷ innerRadius) degrees of its arc are
                                            // removed. When no plate of the opposite kind exists,
                                            // nothing is subtracted.
                                            if (thickByKind.TryGetValue(otherKind, out otherThick)) {
                                                var innerAngle = Geometry.zDLCAD.Conv.ToDEG(Math.Asin(otherThick * 0.5 / innerRadius));
                                                innerAngle *= 4;
                                                length -= Geometry.zDLCAD.Distance.Arc(innerRadius, 0, innerAngle);
                                            }
                                        }
                                    }
                                }
                            }
                            // Cap plates add the perimeter of the member itself, taken from its
                            // first part. For a pipe or stainless pipe this is the circumference
                            // at half WH. For any other shape it is the summed length of the weld
                            // lines built from the section outline.
                            if (capPlates.Count > 0) {
                                SteelFrame.BarModel.BarTypes.Material baseMaterial;
                                basisInfo.zLNSFDLiner.Get_BzMaterial(material.Parts[0].BzMatID, out baseMaterial);
                                if (baseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.Pipe || baseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.StainlessPipe) {
                                    length += Geometry.zDLCAD.Distance.Circ(baseMaterial.WH * 0.5);
                                } else {
                                    var weldLine = new zLNMaterialRect.MaterialRectTypes.MatWeldLine();
                                    weldLine.Material = baseMaterial;
                                    List<zLNMaterialRect.MaterialRectTypes.MstRectList> rectList;
                                    var materialInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                                    materialInfo.Material = baseMaterial;
                                    materialInfo.Pair = SteelFrame.BarModel.BarEnums.Pair.Non;
                                    // Builds the section rectangles at the zero origin and copies
                                    // the first rectangle's Up, Left, Right and Down positions
                                    // into RectPos slots 0 to 3 in that order. An empty list
                                    // leaves RectPos as constructed.
                                    zLNMaterialRect.GetMatRectList(ref materialInfo, material.Set, material.BasisFLG, material.BasisWEB, Geometry.zDL_Point.Zero, out rectList);
                                    if (rectList.Count > 0) {
                                        weldLine.RectPos[0] = rectList[0].RectPos[(int)zLNMaterialRect.MaterialRectEnums.RectPos.Up];
                                        weldLine.RectPos[1] = rectList[0].RectPos[(int)zLNMaterialRect.MaterialRectEnums.RectPos.Left];
                                        weldLine.RectPos[2] = rectList[0].RectPos[(int)zLNMaterialRect.MaterialRectEnums.RectPos.Right];
                                        weldLine.RectPos[3] = rectList[0].RectPos[(int)zLNMaterialRect.MaterialRectEnums.RectPos.Down];
                                    }
                                    weldLine.MaterialSet = material.Set;
                                    zLNMaterialRect.GetMatWeldLine(ref weldLine);
                                    // Adds the length of every figure in every entry of
                                    // outWeldLine that GetMatWeldLine produced.
                                    foreach (var lineEntry in weldLine.outWeldLine) {
                                        for (int figIndex = 0; figIndex < lineEntry.Value.Count; figIndex++) {
                                            length += lineEntry.Value[figIndex].GetLength();
                                        }
                                    }
                                }
                                {
                                    // Removes the parts of the member perimeter covered by PL_1
                                    // and PL_2 plates. A pipe loses an arc by the same chord-angle
                                    // rule as above, at radius WH/2. Any other shape loses the
                                    // plate thickness in a straight line, twice for PL_1. For
                                    // example, a PL_1 of thickness 9 on a non-pipe section
                                    // subtracts 18.
                                    for (int plateIndex = 0; plateIndex < edge.Plate.Count; plateIndex++) {
                                        if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1 || edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2) {
                                            if (baseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.Pipe || baseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.StainlessPipe) {
                                                var plateAngle = Geometry.zDLCAD.Conv.ToDEG(Math.Asin(edge.Plate[plateIndex].Thick * 0.5 / (baseMaterial.WH * 0.5)));
                                                plateAngle *= 2;
                                                if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1) {
                                                    plateAngle *= 2;
                                                }
                                                length -= Geometry.zDLCAD.Distance.Arc(baseMaterial.WH * 0.5, 0, plateAngle);
                                            } else {
                                                length -= edge.Plate[plateIndex].Thick;
                                                if (edge.Plate[plateIndex].Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1) {
                                                    length -= edge.Plate[plateIndex].Thick;
                                                }
                                            }
                                        }
                                    }
                                    // Adds the length of every cap-plate figure that has SideInfo
                                    // set. Figures without SideInfo add nothing.
                                    for (int capIndex = 0; capIndex < capPlates.Count; capIndex++) {
                                        for (int partIndex = 0; partIndex < capPlates[capIndex].Parts.Count; partIndex++) {
                                            for (int figIndex = 0; figIndex < capPlates[capIndex].Parts[partIndex].Figure.Count; figIndex++) {
                                                var figure = capPlates[capIndex].Parts[partIndex].Figure[figIndex];
                                                if (figure.SideInfo != null) {
                                                    length += figure.GetLength();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            {
                                // An entry is added for every qualifying end, whatever length was
                                // reached. The cap and circle terms only change its value.
                                var weld = new ChartTypes.WeldData();
                                {
                                    SteelFrame.BarModel.BarTypes.Material weldMaterial;
                                    basisInfo.zLNSFDLiner.Get_BzMaterial(material.Parts[0].BzMatID, out weldMaterial);
                                    {
                                        double maxThick;
                                        int thickIndex;
                                        // The largest plate thickness of the member's section, and
                                        // its index, select the weld specification in WeldInfo
                                        // below.
                                        zLNMaterialRect.GetMatMaxThick(ref weldMaterial, out maxThick, out thickIndex);
                                        {
                                            SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex builIndex;
                                            // Edge_Hago maps to MakFief. Edge_Plt and Edge_Cross
                                            // both map to MakKfief.
                                            if (edge.Kind == zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Hago) {
                                                builIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MakFief;
                                            } else {
                                                builIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.MakKfief;
                                            }
                                            {
                                                SteelFrame.WeldCommon.WeldEnums.WeldBui bui = zLNSFDLiner.Conv_MaterialKindToWeldBui(material.Kind);
                                                {
                                                    // WeldMethod is fetched only so its Place can be
                                                    // copied into the weld.
                                                    SteelFrame.WeldCommon.WeldModel.WeldMethod method = SteelFrame.WeldCommon.Get.WeldMethod(builIndex, 0, bui);
                                                    weld.Pos = ChartEnums.WeldPos.Non;
                                                    weld.WeldBuiIndex = builIndex;
                                                    weld.WeldItem = SteelFrame.WeldCommon.Get.WeldInfo(weld.WeldBuiIndex, 0, maxThick, bui, false, thickIndex);
                                                    weld.KindName = SteelFrame.WeldCommon.Get.ChartWeldName(weld.WeldItem);
                                                    weld.Thick = maxThick;
                                                    weld.Len = length;
                                                    // WeldLen, TipLen, UT and GouLen are all derived
                                                    // from the final length with a count of 1, and
                                                    // WeldMtl is derived from WeldLen. Len must
                                                    // therefore be final before these lines run.
                                                    weld.WeldLen = SteelFrame.WeldCommon.Get.WeldLen(weld.Len, weld.WeldItem.Rate, 1);
                                                    weld.TipLen = SteelFrame.WeldCommon.Get.TipLen(weld.WeldItem.TipCode, weld.Len, 1);
                                                    weld.UT = SteelFrame.WeldCommon.Get.UT(weldMaterial.Shape, weld.Len, 1, weld.WeldItem.UTAuto);
                                                    weld.MKind = ChartEnums.MKind.Mat;
                                                    weld.WeldMtl = SteelFrame.WeldCommon.Get.WeldMtlMass(weld.WeldItem.HandAuto, weld.WeldLen);
                                                    weld.GouLen = SteelFrame.WeldCommon.Get.GouLen(weld.WeldItem.JointCode, weld.WeldItem.BackPlate, weld.Len, 1);
                                                    // Each end is recorded as a single weld with Qty 1,
                                                    // TabCt 0 and PanPlace 1.
                                                    weld.Qty = 1;
                                                    weld.TabCt = 0;
                                                    weld.PanPlace = 1;
                                                    weld.Place = method.Place;
                                                    weldList.Add(weld);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns one Sleeve for each sleeve the liner finds. Each Sleeve has its attributes
        /// resolved through lookup tables and carries the reinforcement plates linked to its ID.
        /// The passes must stay in order: FillChartData reads the lookup source, and the final pass
        /// reads the plate list and the ID-to-index map built before it.
        /// </summary>
        public void Get_ChartData_Sleeve(out List<ChartTypes.Sleeve> rcolChartData_Sleeve) {

            //=============================================================================
            //参照テーブル用のデータを作成
            //=============================================================================

            ChartLookups.ChartSource source = new ChartLookups.ChartSource();
            //区画データ
            ChartTypes.Basis noneArea = new ChartTypes.Basis();
            // Each table gets an entry for ID 0 so that attribute IDs of 0 resolve to the "none"
            // entry. Dictionary.Add throws on a repeated key, so every liner ID added below must
            // be unique and non-zero.
            noneArea.ID = 0;
            noneArea.Name = ChartConstants.AttributeNone;
            source.Area.Add(0, noneArea);
            // Items are read by index, and any index whose lookup fails is skipped without an
            // entry. The same pattern repeats for nodes, builds, ships, groups, paints, floors and
            // keyplans.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Area; i++) {
                zLNSFDLiner.Types.Area area;
                bool found = basisInfo.zLNSFDLiner.Get_Area(zLNSFDLiner.Enums.IDKind.Index, i, out area);
                if (found) {
                    ChartTypes.Basis basis = new ChartTypes.Basis();
                    basis.ID = area.ID;
                    basis.Name = area.Name;
                    source.Area.Add(area.ID, basis);
                }
            }
            //ノードデータ
            ChartTypes.Basis noneNode = new ChartTypes.Basis();
            noneNode.ID = 0;
            noneNode.Name = ChartConstants.AttributeNone;
            source.Node.Add(0, noneNode);
            // Node IDs become keys just as area IDs do. Sleeves later resolve NodeID through this
            // table.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Node; i++) {
                zLNSFDLiner.Types.Node node;
                bool found = basisInfo.zLNSFDLiner.Get_Node(zLNSFDLiner.Enums.IDKind.Index, i, out node);
                if (found) {
                    ChartTypes.Basis basis = new ChartTypes.Basis();
                    basis.ID = node.ID;
                    basis.Name = node.Name;
                    source.Node.Add(node.ID, basis);
                }
            }
            //ビルドデータ
            ChartTypes.Basis noneBuild = new ChartTypes.Basis();
            noneBuild.ID = 0;
            noneBuild.Name = ChartConstants.AttributeNone;
            source.Build.Add(0, noneBuild);
            // Build entries repeat the area pattern and are read through BuildID in the final
            // pass.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Build; i++) {
                zLNSFDLiner.Types.Build build;
                bool found = basisInfo.zLNSFDLiner.Get_Build(zLNSFDLiner.Enums.IDKind.Index, i, out build);
                if (found) {
                    ChartTypes.Basis basis = new ChartTypes.Basis();
                    basis.ID = build.ID;
                    basis.Name = build.Name;
                    source.Build.Add(build.ID, basis);
                }
            }
            //シップデータ
            ChartTypes.Basis noneShip = new ChartTypes.Basis();
            noneShip.ID = 0;
            noneShip.Name = ChartConstants.AttributeNone;
            source.Ship.Add(0, noneShip);
            // Ship entries repeat the area pattern and are read through ShipID in the final pass.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Ship; i++) {
                zLNSFDLiner.Types.Ship ship;
                bool found = basisInfo.zLNSFDLiner.Get_Ship(zLNSFDLiner.Enums.IDKind.Index, i, out ship);
                if (found) {
                    ChartTypes.Basis basis = new ChartTypes.Basis();
                    basis.ID = ship.ID;
                    basis.Name = ship.Name;
                    source.Ship.Add(ship.ID, basis);
                }
            }
            //グループデータ
            ChartTypes.Basis noneGroup = new ChartTypes.Basis();
            noneGroup.ID = 0;
            noneGroup.Name = ChartConstants.AttributeNone;
            source.Group.Add(0, noneGroup);
            // Group entries repeat the area pattern and are read through GroupID in the final
            // pass.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Group; i++) {
                zLNSFDLiner.Types.Group group;
                bool found = basisInfo.zLNSFDLiner.Get_Group(zLNSFDLiner.Enums.IDKind.Index, i, out group);
                if (found) {
                    ChartTypes.Basis basis = new ChartTypes.Basis();
                    basis.ID = group.ID;
                    basis.Name = group.Name;
                    source.Group.Add(group.ID, basis);
                }
            }
            //塗装データ
            ChartTypes.Paint nonePaint = new ChartTypes.Paint();
            nonePaint.ID = 0;
            nonePaint.Name = ChartConstants.AttributeNone;
            source.Paint.Add(0, nonePaint);
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Paint; i++) {
                zLNSFDLiner.Types.Paint paint;
                bool found = basisInfo.zLNSFDLiner.Get_Paint(zLNSFDLiner.Enums.IDKind.Index, i, out paint);
                if (found) {
                    // A paint's kind is found in two steps: the master paint from MstID, then that
                    // master's kind record. KindMode comes from the kind record, and Rate is
                    // always set to 100.
                    SteelFrame.zSFComPaint.typ.Paint masterPaint = SteelFrame.zSFComPaint.Get.PaintDataByMstID(paint.MstID);
                    SteelFrame.zSFComPaint.typ.PaintKind paintKind = SteelFrame.zSFComPaint.Get.PaintKindData(masterPaint.Kind);
                    ChartTypes.Paint chartPaint = new ChartTypes.Paint();
                    chartPaint.ID = paint.ID;
                    chartPaint.Kind = paintKind.KindMode;
                    chartPaint.Rate = 100;
                    chartPaint.ID_ComMst = paint.MstID;
                    chartPaint.Name = paint.Name;
                    source.Paint.Add(paint.ID, chartPaint);
                }
            }
            //層データ
            ChartTypes.Floor noneFloor = new ChartTypes.Floor();
            noneFloor.ID = 0;
            noneFloor.Name = ChartConstants.AttributeNone;
            source.Floor.Add(0, noneFloor);
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Floor; i++) {
                zLNSFDLiner.Types.Floor floor;
                bool found = basisInfo.zLNSFDLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.Index, i, out floor);
                if (found) {
                    ChartTypes.Floor chartFloor = new ChartTypes.Floor();
                    chartFloor.ID = floor.ID;
                    chartFloor.Name = floor.Name;
                    // Floor entries also carry the floor's Z value.
                    chartFloor.Z = floor.Z;
                    source.Floor.Add(floor.ID, chartFloor);
                }
            }
            //据付データ
            List<ChartTypes.Basis> setuList;
            // No ID 0 entry is added for Setu here. The Setu table holds exactly the IDs
            // GetList_Setu returns, and it must cover every Stanza value a sleeve uses, or the
            // lookup in the final pass throws.
            GetList_Setu(out setuList);
            for (int j = 0; j < setuList.Count; j++) {
                var setu = setuList[j];
                source.Setu.Add(setu.ID, setu);
            }
            //キープランデータ
            source.Keyplan.Add(0, new ChartTypes.KeyPlan());
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_Keyplan; i++) {
                zLNSFDLiner.Types.Keyplan keyplan;
                bool found = basisInfo.zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.Index, i, out keyplan);
                if (found) {
                    ChartTypes.KeyPlan chartKeyplan = new ChartTypes.KeyPlan();
                    chartKeyplan.ID = keyplan.ID;
                    chartKeyplan.Name = keyplan.Name;
                    source.Keyplan.Add(keyplan.ID, chartKeyplan);
                }
            }

            //=============================================================================
            //補強板データを作成
            //=============================================================================

            List<ChartTypes.SleevePL> sleevePlates = new List<ChartTypes.SleevePL>();
            // Maps a sleeve ID to the zero-based positions of its plates in sleevePlates. One ID
            // can collect several positions, and a combo plate's position can appear under several
            // IDs.
            Dictionary<int, List<int>> plateIndexMap = new Dictionary<int, List<int>>();
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_SecSleeve; i++) {
                zLNSFDLiner.Types.SecSleeve sleeve;
                bool found = basisInfo.zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.Index, i, out sleeve);
                if (found) {
                    for (int plateIndex = 0; plateIndex < sleeve.Plate.Count; plateIndex++) {
                        var plate = sleeve.Plate[plateIndex];
                        // Only plates with Flag 0 become plate records.
                        if (plate.Flag == 0) {
                            ChartTypes.ChartData chartData = new ChartTypes.ChartData();
                            List<ChartTypes.ChartData> subCharts, subCharts2;
                            // FillChartData fills chartData, and its name, material info, height
                            // and width are copied below. The two sub-chart outputs are not used.
                            FillChartData(source, plate, zLNSFDLiner.Enums.DataType.SecSleeve, sleeve.ID, -1, plateIndex, null, false, ref chartData, out subCharts, out subCharts2);
                            ChartTypes.SleevePL sleevePL = new ChartTypes.SleevePL();
                            // SleeveId numbers plates 1, 2, 3 and so on in creation order across
                            // sleeves and combos. It is always one more than the plate's position
                            // in the list.
                            sleevePL.SleeveId = sleevePlates.Count + 1;
                            sleevePL.Fugou = chartData.MatName;
                            // A first part with exactly one figure counts as Circle, and any other
                            // count as Angle. The plate must have at least one part.
                            if (plate.Parts[0].Figure.Count == 1) {
                                sleevePL.Shape = MasterDataStore.Enums.Sleeve.Shape.Circle;
                            } else {
                                sleevePL.Shape = MasterDataStore.Enums.Sleeve.Shape.Angle;
                            }
                            sleevePL.BzMatInfo = chartData.BzMatInfo;
                            sleevePL.PLHeight = chartData.PLHeight;
                            sleevePL.PLWidth = chartData.PLWidth;
                            sleevePlates.Add(sleevePL);
                            List<int> indexes;
                            if (!plateIndexMap.TryGetValue(sleeve.ID, out indexes)) {
                                indexes = new List<int>();
                                plateIndexMap.Add(sleeve.ID, indexes);
                            }
                            // The position stored is the zero-based index of the record just
                            // added.
                            indexes.Add(sleevePlates.Count - 1);
                        }
                    }
                }
            }
            // Combo plates come after all sleeve-owned plates. Each one is created once and its
            // position is added under every SecSleeveID in the combo's DataInfo. For example, a
            // combo listing sleeves 5 and 7 whose plate lands at position 3 adds 3 to both map[5]
            // and map[7].
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_SecSleevePLCombo; i++) {
                zLNSFDLiner.Types.SecSleevePLCombo combo;
                bool found = basisInfo.zLNSFDLiner.Get_SecSleevePLCombo(zLNSFDLiner.Enums.IDKind.Index, i, out combo);
                if (found) {
                    for (int plateIndex = 0; plateIndex < combo.Plate.Count; plateIndex++) {
                        var plate = combo.Plate[plateIndex];
                        if (plate.Flag == 0) {
                            ChartTypes.ChartData chartData = new ChartTypes.ChartData();
                            List<ChartTypes.ChartData> subCharts, subCharts2;
                            FillChartData(source, plate, zLNSFDLiner.Enums.DataType.SecSleevePLCombo, combo.ID, -1, plateIndex, null, false, ref chartData, out subCharts, out subCharts2);
                            ChartTypes.SleevePL sleevePL = new ChartTypes.SleevePL();
                            sleevePL.SleeveId = sleevePlates.Count + 1;
                            sleevePL.Fugou = chartData.MatName;
                            if (plate.Parts[0].Figure.Count == 1) {
                                sleevePL.Shape = MasterDataStore.Enums.Sleeve.Shape.Circle;
                            } else {
                                sleevePL.Shape = MasterDataStore.Enums.Sleeve.Shape.Angle;
                            }
                            sleevePL.BzMatInfo = chartData.BzMatInfo;
                            sleevePL.PLHeight = chartData.PLHeight;
                            sleevePL.PLWidth = chartData.PLWidth;
                            sleevePlates.Add(sleevePL);
                            for (int infoIndex = 0; infoIndex < combo.DataInfo.Count; infoIndex++) {
                                List<int> indexes;
                                if (!plateIndexMap.TryGetValue(combo.DataInfo[infoIndex].SecSleeveID, out indexes)) {
                                    indexes = new List<int>();
                                    plateIndexMap.Add(combo.DataInfo[infoIndex].SecSleeveID, indexes);
                                }
                                indexes.Add(sleevePlates.Count - 1);
                            }
                        }
                    }
                }
            }

            //=============================================================================
            //スリーブデータを作成
            //=============================================================================

            rcolChartData_Sleeve = new List<ChartTypes.Sleeve>();
            // This second pass over the sleeves runs only after plateIndexMap holds entries from
            // both sleeves and combos.
            for (int i = 0; i < basisInfo.zLNSFDLiner.Count_SecSleeve; i++) {
                zLNSFDLiner.Types.SecSleeve sleeve;
                bool found = basisInfo.zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.Index, i, out sleeve);
                if (found) {
                    MasterDataStore.Records.Sleeve master;
                    // Fugou comes from the master record's name, looked up by the sleeve's MstID.
                    basisInfo.BzMst2.GetData(sleeve.MstID, out master);
                    ChartTypes.Sleeve chartSleeve = new ChartTypes.Sleeve();
                    chartSleeve.MasterId = sleeve.MstID;
                    chartSleeve.Diameter = sleeve.Dia;
                    chartSleeve.Fugou = master.Name;

                    //属性
                    chartSleeve.AreaData = source.Area[sleeve.Attribute.AreaID];
                    // These indexer lookups, like the area lookup just above, throw
                    // KeyNotFoundException when an attribute ID is not in its table. An ID of 0
                    // resolves to the "none" entry.
                    chartSleeve.Node = source.Node[sleeve.Attribute.NodeID];
                    chartSleeve.Build = source.Build[sleeve.Attribute.BuildID];
                    chartSleeve.Ship = source.Ship[sleeve.Attribute.ShipID];
                    chartSleeve.Group = source.Group[sleeve.Attribute.GroupID];
                    chartSleeve.Floor = source.Floor[sleeve.Attribute.FloorID];
                    chartSleeve.Setu = source.Setu[(int)sleeve.Attribute.Stanza];
                    chartSleeve.Paint = source.Paint[sleeve.Attribute.PaintID];
                    // Pipe material and length come from the sleeve's first material only. A
                    // sleeve without materials leaves both fields at their initial values.
                    if (sleeve.Material.Count > 0) {
                        basisInfo.zLNSFDLiner.Get_BzMaterial(sleeve.Material[0].BzMatID, out chartSleeve.BzMatInfoPipe);
                        chartSleeve.Length_Pipe = sleeve.Material[0].Length;
                    }
                    List<int> plateIndexes;
                    // Plates attach in the order their positions were recorded: the sleeve's own
                    // plates first, then combo plates. A sleeve with no map entry gets no plates.
                    if (plateIndexMap.TryGetValue(sleeve.ID, out plateIndexes)) {
                        for (int k = 0; k < plateIndexes.Count; k++) {
                            chartSleeve.SleevePL.Add(sleevePlates[plateIndexes[k]]);
                        }
                    }
                    // One record is added per sleeve found, whether or not it has plates or
                    // materials.
                    rcolChartData_Sleeve.Add(chartSleeve);
                }
            }
        }
    }
}
