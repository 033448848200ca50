/*
 * Builds chart rows from material parts. FillChartData fills a ChartData from a parts record: it
 * resolves area, node, build and other attributes through the ChartSource tables, works out mass
 * and area by bar shape, and sets Arch by asking HasBentMaterialPlate, which calls IsPlateBent for
 * each flange and web plate. ResolveComponentType swaps a row's base component type for its roof
 * or wall code, chosen by build status, and refreshes the type's keyword name. TryFindJoint looks
 * up a joint for a DataInfo key in the source's joint table.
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
        /// Swaps the row's component type for a roof-specific or wall-specific code, chosen by
        /// BuildStatus. Some rows keep their type and name untouched: rows with no component type,
        /// rows whose type is not in the switch, and rows whose status has no matching code.
        /// </summary>
        private void ResolveComponentType(int index, List<ChartTypes.ChartData> chartList)
        {
            zLNSFDChart.ChartTypes.ChartData chartData = chartList[index];
            if (!chartData.ComponentType.HasValue)
            {
                return;
            }
            // A null here means the base type has no code for that build status. For example,
            // PieceCorner becomes 74 on a Roof row and 86 on a Wall row. AnchorBase, Base and
            // BaseRib set only a wall code, so on a Roof row they reach the final return
            // unchanged.
            int? roofType = null;
            int? wallType = null;
            switch (chartData.ComponentType.Value)
            {
                case zLNSFDLiner.Enums.ComponentType.MaterialEdge_CT:
                    roofType = 72;
                    wallType = 81;
                    break;
                case zLNSFDLiner.Enums.ComponentType.MaterialPlug:
                    roofType = 73;
                    wallType = 82;
                    break;
                case zLNSFDLiner.Enums.ComponentType.AnchorBase:
                    wallType = 83;
                    break;
                case zLNSFDLiner.Enums.ComponentType.Base:
                    wallType = 84;
                    break;
                case zLNSFDLiner.Enums.ComponentType.BaseRib:
                    wallType = 85;
                    break;
                case zLNSFDLiner.Enums.ComponentType.PieceCorner:
                    roofType = 74;
                    wallType = 86;
                    break;
                case zLNSFDLiner.Enums.ComponentType.PieceConnect:
                    roofType = 75;
                    wallType = 87;
                    break;
                case zLNSFDLiner.Enums.ComponentType.PieceSupport:
                    roofType = 76;
                    wallType = 88;
                    break;
                case zLNSFDLiner.Enums.ComponentType.PieceRib:
                    roofType = 77;
                    wallType = 89;
                    break;
                case zLNSFDLiner.Enums.ComponentType.PairFiller:
                    roofType = 78;
                    wallType = 90;
                    break;
                case zLNSFDLiner.Enums.ComponentType.RipFiller:
                    roofType = 79;
                    wallType = 91;
                    break;
                case zLNSFDLiner.Enums.ComponentType.Reinforcing:
                    roofType = 80;
                    wallType = 92;
                    break;
                default:
                    return;
            }

            if (chartData.BuildStatus == zLNSFDLiner.Enums.BuildStatus.Roof && roofType.HasValue)
            {
                chartData.ComponentType = new zLNSFDLiner.Enums.ComponentType?((zLNSFDLiner.Enums.ComponentType)roofType.Value);
            }
            else if (chartData.BuildStatus == zLNSFDLiner.Enums.BuildStatus.Wall && wallType.HasValue)
            {
                chartData.ComponentType = new zLNSFDLiner.Enums.ComponentType?((zLNSFDLiner.Enums.ComponentType)wallType.Value);
            }
            else
            {
                return;
            }

            // The keyword name is refreshed only after the type was replaced, so the name always
            // describes the roof or wall code, not the base type.
            chartData.ComponentType_Name = zLNSFDLiner.Get_KeyWord(chartData.ComponentType.Value);
        }

        /// <summary>
        /// Takes a unit normal for each part from its first three Pos3D points, so every part needs
        /// at least three points. The plate counts as bent as soon as the value
        /// Geometry3D.Angle.Vector2 gives for two neighbouring normals is not 0 under
        /// zDLCAD.Comp.DEG. A plate with zero or one part is never bent.
        /// </summary>
        private bool IsPlateBent(zLNSFDLiner.Types.Plate plate)
        {
            if (plate.Parts.Count <= 1)
            {
                return false;
            }
            zLNSFDLiner.Types.PlateParts plateParts;
            // Holds one normal per part, in the same order as Parts.
            zDL_3DPoint[] zDL_3DPoints = new zDL_3DPoint[plate.Parts.Count];
            for (int i = 0; i < plate.Parts.Count; i++)
            {
                plateParts = plate.Parts[i];
                Geometry3D.Vector.NormalLineUnit(ref plateParts.Pos3D[0], ref plateParts.Pos3D[1], ref plateParts.Pos3D[2], ref zDL_3DPoints[i]);
            }
            bool flag = false;
            // Only neighbouring normals are compared, so the order of Parts decides which pairs
            // are checked.
            for (int j = 1; j < zDL_3DPoints.Length; j++)
            {
                double num = Geometry3D.Angle.Vector2(ref zDL_3DPoints[j - 1], ref zDL_3DPoints[j]);
                if (!zDLCAD.Comp.DEG(num, 0))
                {
                    flag = true;
                    break;
                }
            }
            return flag;
        }

        /// <summary>
        /// A material whose CoordKind is not Straight counts as bent without inspecting any plate.
        /// </summary>
        private bool HasBentMaterialPlate(zLNSFDLiner.Types.MaterialParts materialParts)
        {
            if (materialParts.CoordKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                return true;
            }
            bool flag1 = false;
            // Only flange-up, flange-down and web plates are tested, and the loop stops at the
            // first bent one. If there are no such plates, the result is false.
            for (int num = 0; num < materialParts.Plate.Count; num++)
            {
                zLNSFDLiner.Types.Plate item = materialParts.Plate[num];
                if (item.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || item.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn || item.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
                {
                    flag1 = this.IsPlateBent(item);
                    if (flag1)
                    {
                        break;
                    }
                }
            }
            return flag1;
        }

        /// <summary>
        /// Leaves joint null when the key's Type is 0, because then no lookup is made, or when the
        /// joint table has no entry for the key.
        /// </summary>
        private void TryFindJoint(ref zLNSFDChart.ChartLookups.ChartSource source, ref zLNSFDLiner.Types.DataInfo info, out zLNSFDChart.ChartTypes.Joint joint)
        {
            joint = null;
            zLNSFDLiner.Types.DataInfo dataInfo = new zLNSFDLiner.Types.DataInfo(info);
            if (dataInfo.Type != 0 && !source.Joint.TryGetValue(dataInfo, out joint))
            {
                joint = null;
            }
        }

        /// <summary>
        /// Fills every field of the row from one parts record. Each attribute ID indexes the
        /// matching ChartSource table, and the Stanza value is cast to int to index Setu.
        /// </summary>
        private void FillChartData(zLNSFDChart.ChartLookups.ChartSource source, zLNSFDLiner.Types.MaterialParts2 parts, ref zLNSFDChart.ChartTypes.ChartData chartData)
        {
            chartData.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
            chartData.AreaData = source.Area[parts.Attribute.AreaID];
            chartData.Node = source.Node[parts.Attribute.NodeID];
            chartData.Build = source.Build[parts.Attribute.BuildID];
            chartData.Ship = source.Ship[parts.Attribute.ShipID];
            chartData.Group = source.Group[parts.Attribute.GroupID];
            chartData.Floor = source.Floor[parts.Attribute.FloorID];
            chartData.Setu = source.Setu[(int)parts.Attribute.Stanza];
            chartData.BzMatID = parts.BzMatID;
            this.basisInfo.zLNSFDLiner.Get_BzMaterial(chartData.BzMatID, out chartData.BzMatInfo);
            chartData.WH = chartData.BzMatInfo.WH;
            chartData.FH = chartData.BzMatInfo.FH;
            // The length includes the expansion, for example 5900 + 100 = 6000.
            chartData.Length = parts.Length + parts.Expand;
            // Shapes 113 and 103 take UnitMass as the whole mass. Every other shape scales
            // UnitMass per 1000 length units, for example 6000 × 20 / 1000 = 120.
            if (chartData.BzMatInfo.Shape == (SteelFrame.BarModel.BarEnums.Shape)113)
            {
                chartData.Mass = chartData.BzMatInfo.UnitMass;
                chartData.MassReal = chartData.Mass;
            }
            else if (chartData.BzMatInfo.Shape != (SteelFrame.BarModel.BarEnums.Shape)103)
            {
                chartData.Mass = chartData.Length * chartData.BzMatInfo.UnitMass / 1000;
                chartData.MassReal = chartData.Mass;
            }
            else
            {
                chartData.Mass = chartData.BzMatInfo.UnitMass;
                chartData.MassReal = chartData.Mass;
            }
            // Area is scaled by length for every shape. Shape PL then overwrites it below.
            chartData.Area = chartData.Length * chartData.BzMatInfo.UnitArea / 1000;
            chartData.AreaReal = chartData.Area;
            // For a plate, mass and area come from the face size instead. The factor is height ×
            // width / 1,000,000 times the unit value, for example 200 × 500 / 1000000 = 0.1, and
            // 0.1 × UnitMass 78.5 = 7.85. After that the size moves into PLHeight and PLWidth, and
            // WH, FH and Length are zeroed.
            if (chartData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL)
            {
                // PLHeight takes the larger of BzMatInfo.FH and the row's FH.
                if (chartData.BzMatInfo.FH <= chartData.FH)
                {
                    chartData.PLHeight = chartData.FH;
                }
                else
                {
                    chartData.PLHeight = chartData.BzMatInfo.FH;
                }
                // PLWidth must be read from Length before Length is cleared further down.
                chartData.PLWidth = chartData.Length;
                chartData.BzMatInfo.FH = 0;
                chartData.BzMatInfo.Size = "";
                chartData.Mass = chartData.PLHeight * chartData.PLWidth / 1000000 * chartData.BzMatInfo.UnitMass;
                chartData.MassReal = chartData.Mass;
                chartData.Area = chartData.PLHeight * chartData.PLWidth / 1000000 * chartData.BzMatInfo.UnitArea;
                chartData.AreaReal = chartData.Area;
                chartData.WH = 0;
                chartData.FH = 0;
                chartData.Length = 0;
            }
            chartData.Num = 1;
            chartData.Paint = source.Paint[parts.Attribute.PaintID];
            chartData.Expand = parts.Expand;
            // The parts record is passed as MaterialParts so HasBentMaterialPlate can read its
            // CoordKind and plates.
            chartData.Arch = this.HasBentMaterialPlate((zLNSFDLiner.Types.MaterialParts)parts);
            if (parts.Component != null)
            {
                switch (parts.Component.Kind)
                {
                    case zLNSFDLiner.Enums.ComponentKind.Streel:
                        zLNSFDLiner.Types.ComponentSteel extraInfo = (zLNSFDLiner.Types.ComponentSteel)parts.Component.ExtraInfo;
                        chartData.Fugou = parts.Component.Name;
                        // A steel type other than Core, Sleeve or PipeFiller leaves MaterialKind
                        // as it was. MaterialKindLiner2 copies whatever MaterialKind holds, and
                        // MaterialKindName is set only when MaterialKind has a value.
                        switch (extraInfo.Type)
                        {
                            case zLNSFDLiner.Enums.ComponentSteelType.Core:
                                chartData.MaterialKind = new zLNSFDLiner.Enums.MaterialKind?(zLNSFDLiner.Enums.MaterialKind.xCore);
                                break;
                            case zLNSFDLiner.Enums.ComponentSteelType.Sleeve:
                                chartData.MaterialKind = new zLNSFDLiner.Enums.MaterialKind?(zLNSFDLiner.Enums.MaterialKind.xSleeve);
                                break;
                            case zLNSFDLiner.Enums.ComponentSteelType.PipeFiller:
                                chartData.MaterialKind = new zLNSFDLiner.Enums.MaterialKind?(zLNSFDLiner.Enums.MaterialKind.PipeFiller);
                                break;
                        }
                        chartData.MaterialKindLiner2 = chartData.MaterialKind;
                        if (chartData.MaterialKind.HasValue)
                        {
                            chartData.MaterialKindName = zLNSFDLiner.Get_KeyWord(chartData.MaterialKind.Value);
                        }
                        break;
                    case zLNSFDLiner.Enums.ComponentKind.Parts:
                        zLNSFDLiner.Types.ComponentParts partsInfo = (zLNSFDLiner.Types.ComponentParts)parts.Component.ExtraInfo;
                        chartData.MatName = parts.Component.Name;
                        // Stores the base component type and its name. ResolveComponentType can
                        // later replace this with a roof or wall code.
                        chartData.ComponentType = new zLNSFDLiner.Enums.ComponentType?(partsInfo.Type);
                        chartData.ComponentType_Name = zLNSFDLiner.Get_KeyWord(chartData.ComponentType.Value);
                        break;
                }
            }
        }
    }
}
