/*
 * Fills one child chart row for a single plate of a material or core main part, writing into the
 * caller's commonData and two weld lists. It first settles a parts shape and a cut outline. From
 * the plate's attributes and kind it derives classification, material, unit mass and area. It then
 * calls BuildPlateWeldCharts and GetPatInfo with one shared argument set, counts round holes by
 * diameter and reads weld-face marks from the outline's assist text. Later blocks keyed on
 * material shape, component kind and master kind overwrite size, mass, area and pattern fields, so
 * the last block that matches sets the stored values. Every material search in the method runs
 * under lock(this).
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>
        /// Builds one child chart row for a single plate. The steps run in a fixed order: find the
        /// parts shape, resolve the cut shape, fill grouping and material, size, weld and pattern
        /// data, read holes and weld faces, then apply the per-shape and per-master overrides.
        /// Later steps overwrite earlier values, so moving a block changes the result. weldData and
        /// weldPairData are always assigned by BuildPlateWeldCharts, and the sleeve branch clears them
        /// again.
        /// </summary>
        private void FillChartData
            (ChartLookups.ChartSource zLNSFDData,
            zLNSFDLiner.Types.Plate checkPlate,
            zLNSFDLiner.Enums.DataType part_Type,
            Int32 part_ID,
            Int32 PartsNo,
            Int32 PlateNo,
            Nullable<SteelFrame.BarModel.BarEnums.Shape> corePlateShape,
            bool bApproximateEstimate,
            ref zLNSFDChart.ChartTypes.ChartData commonData,
            out List<zLNSFDChart.ChartTypes.ChartData> weldData,
            out List<zLNSFDChart.ChartTypes.ChartData> weldPairData)

        {
            #region 板取図形を確認
            // laPartsShape is set only from a parts lookup or, for a core, from corePlateShape. If
            // neither applies it stays null and is passed to BuildPlateWeldCharts as null.
            Nullable<SteelFrame.BarModel.BarEnums.Shape> laPartsShape = null;
            // A PartsNo of -1 means no part is chosen, so no lookup runs. Any other value is used
            // directly as an index into the part list of the main fetched below.
            if (PartsNo != -1)
            {
                // For a Material main, part_ID is looked up by ID. The chosen part's BzMatID then
                // gives the bar material whose Shape becomes the parts shape.
                if (part_Type == zLNSFDLiner.Enums.DataType.Material)
                {
                    zLNSFDLiner.Types.Material aMat;
                    basisInfo.zLNSFDLiner.Get_Material(
                        zLNSFDLiner.Enums.IDKind.ID, part_ID, out aMat);

                    SteelFrame.BarModel.BarTypes.Material aBzMatData;
                    // aMat.Parts[PartsNo] is indexed without a range check, so PartsNo must lie
                    // inside the part list of the material just fetched.
                    basisInfo.zLNSFDLiner.Get_BzMaterial(aMat.Parts[PartsNo].BzMatID, out aBzMatData);
                    laPartsShape = aBzMatData.Shape;
                }
                else if (part_Type == zLNSFDLiner.Enums.DataType.Core)
                {
                    // For a Core main the same two-step lookup runs, but the bar material ID comes
                    // from the core's Material list instead of a Parts list.
                    zLNSFDLiner.Types.Core aCore;
                    basisInfo.zLNSFDLiner.Get_Core(
                        zLNSFDLiner.Enums.IDKind.ID, part_ID, out aCore);

                    SteelFrame.BarModel.BarTypes.Material aBzMatData;
                    basisInfo.zLNSFDLiner.Get_BzMaterial(aCore.Material[PartsNo].BzMatID, out aBzMatData);
                    laPartsShape = aBzMatData.Shape;
                }
            }

            // For a core whose parts lookup gave no shape, including the PartsNo -1 case,
            // corePlateShape is used when it has a value. For a Material main no fallback exists.
            if (!laPartsShape.HasValue && part_Type == zLNSFDLiner.Enums.DataType.Core)
            {
                Nullable<SteelFrame.BarModel.BarEnums.Shape> aShape = corePlateShape;
                if (aShape.HasValue)
                {
                    laPartsShape = aShape.Value;
                }
            }

            // The same argument set is passed later to Reflect_PlateExtraInfo, BuildPlateWeldCharts and
            // GetPatInfo, so all three work on the same main type, ID, parts number and plate
            // number.
            zLNSFDLiner.Types.ReflectPlateExtraInfoArgs aParameter =
                new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
            // BzMst and the four identity fields are set once here. The same object reaches
            // Reflect_PlateExtraInfo (as a copy), BuildPlateWeldCharts and GetPatInfo, so all
            // three see the same main, part and plate.
            aParameter.BzMst = basisInfo.BzMst;
            aParameter.Main_Type = part_Type;
            aParameter.Main_ID = part_ID;
            aParameter.PartsNo = PartsNo;
            aParameter.PlateNo = PlateNo;

            // chkPShape is the cut outline used for the rest of the method. Its Height, Width, ID,
            // Inside and AssistText feed the size, hole and weld-face steps further down.
            zLNSFDLiner.Types.PatShape chkPShape;
            //部材情報からType判定を行う
            Nullable<zLNSFDLiner.Enums.ComponentType> partType = null;
            zLNSFDLiner.Types.ComponentParts compParts;
            zLNSFDLiner.Types.ComponentPattern compPattern;
            int partsShapeID = 0;
            if (checkPlate.Component != null)
            {
                switch (checkPlate.Component.Kind)
                {
                    case zLNSFDLiner.Enums.ComponentKind.Parts:
                        // ExtraInfo is cast according to Kind: a Parts component is read as
                        // ComponentParts and a Pattern component as ComponentPattern. Both give
                        // the outline ID and the component type.
                        compParts =
                            (zLNSFDLiner.Types.ComponentParts)checkPlate.Component.ExtraInfo;
                        partsShapeID = compParts.PatShapeID;
                        partType = compParts.Type;
                        break;
                    case zLNSFDLiner.Enums.ComponentKind.Pattern:
                        compPattern =
                            (zLNSFDLiner.Types.ComponentPattern)checkPlate.Component.ExtraInfo;
                        partsShapeID = compPattern.PatShapeID;
                        partType = compPattern.Type;
                        break;
                }
            }
            //取得
            bool aFlag;

            //パーツ形状が抜いている時の対応
            aFlag = basisInfo.zLNSFDLiner.Get_PatShape(
                    zLNSFDLiner.Enums.IDKind.ID,
                    partsShapeID,
                    out chkPShape);
            // When Get_PatShape returns false, an outline is built from the plate itself. It gets
            // ID 0 and its outside figures are taken from the plate after extra info has been
            // reflected, so commonData.PatShapeID later reads 0 for this case.
            if (!aFlag)
            {
                chkPShape = new zLNSFDLiner.Types.PatShape();
                chkPShape.ID = 0;
                // aPlate is built from checkPlate and receives the reflected geometry. The later
                // Angle/Channel length sum reads checkPlate.Parts directly, not aPlate.
                zLNSFDLiner.Types.Plate aPlate = new zLNSFDLiner.Types.Plate(ref checkPlate);
                zLNSFDLiner.Types.ReflectPlateExtraInfoArgs aReflectPara =
                    new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs(aParameter);
                // Calc_PlateExInfo.All asks Reflect_PlateExtraInfo for every kind of extra info.
                // The caller's aParameter is left untouched because a new argument object is built
                // from it.
                aReflectPara.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.All;
                basisInfo.zLNSFDLiner.Reflect_PlateExtraInfo(ref aPlate, aReflectPara);
                // Only the figures of Parts[0] form the rebuilt outline, so a plate needs at least
                // one part for this path to index successfully.
                for (int i = 0; i < aPlate.Parts[0].Figure.Count; i++)
                {
                    chkPShape.Outside.Add(new zLNSFDLiner.Types.Figure2D(aPlate.Parts[0].Figure[i]));
                }
                // Get_Size works out Height and Width from the Outside figures just added. Those
                // values become PLHeight and PLWidth below.
                chkPShape.Get_Size();
            }
            #endregion

            #region リスト分類データ
            // Marks the row as a child row, as opposed to a parent row.
            commonData.ParentFlg = zLNSFDChart.ChartEnums.Parent.Child;
            // Each attribute ID is used directly as an index into the matching lookup list of
            // zLNSFDData. Stanza is cast to Int32 to index Setu, so every ID must be within its
            // list.
            commonData.AreaData = zLNSFDData.Area[checkPlate.Attribute.AreaID];
            commonData.Node = zLNSFDData.Node[checkPlate.Attribute.NodeID];
            commonData.Build = zLNSFDData.Build[checkPlate.Attribute.BuildID];
            commonData.Ship = zLNSFDData.Ship[checkPlate.Attribute.ShipID];
            commonData.Group = zLNSFDData.Group[checkPlate.Attribute.GroupID];
            commonData.Floor = zLNSFDData.Floor[checkPlate.Attribute.FloorID];
            commonData.Setu = zLNSFDData.Setu[(Int32)checkPlate.Attribute.Stanza];
            #endregion
            #region 材質付帯情報
            // BzMatID is set to 0 and a fresh material is built from the plate's kind, thickness
            // and standard. The material is not taken from a stored bar material ID here.
            commonData.BzMatID = 0;
            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
            SteelFrame.BarModel.BarTypes.Material aMaterial;
            // The lock on this instance wraps the zSFComMaterial kind lookup and material search.
            // The same pattern is repeated around every later material search in this method.
            lock (this)
            {
                commonData.BzMatInfo.Kind = checkPlate.KindID;
                SteelFrame.zSFComMaterial.CommonMaterialTypes.Kind aKind;
                // The plate's kind ID is resolved to a common-material kind, and that kind's
                // ShapeID becomes the material shape. The shape later chooses the bar handle or
                // Angle/Channel branches.
                SteelFrame.zSFComMaterial.Get.Kind(commonData.BzMatInfo.Kind, out aKind);
                commonData.BzMatInfo.Shape = aKind.ShapeID;
                // WH takes the plate thickness, and both StdF and StdW take the same plate
                // standard. A plate has no separate flange grade.
                commonData.BzMatInfo.WH = checkPlate.Thick;
                commonData.BzMatInfo.StdF = checkPlate.Standard;
                commonData.BzMatInfo.StdW = checkPlate.Standard;

                // Search.Material returning 0 means a matching catalogue entry was found, and its
                // unit mass and area are used. Any other result falls back to Calc.UnitMass and
                // Calc.UnitArea on the material built above.
                aMaterial = new SteelFrame.BarModel.BarTypes.Material(ref commonData.BzMatInfo);
                if (SteelFrame.zSFComMaterial.Search.Material(ref aMaterial) == 0)
                {
                    commonData.BzMatInfo.UnitMass = aMaterial.UnitMass;
                    commonData.BzMatInfo.UnitArea = aMaterial.UnitArea;
                }
                else
                {
                    commonData.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref aMaterial);
                    commonData.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref aMaterial);
                }
            }

            // The first plate size comes straight from the cut outline. ApplyPlateSize then works
            // from these values together with chkPShape, and later branches may replace them.
            commonData.PLHeight = chkPShape.Height;
            commonData.PLWidth = chkPShape.Width;
            ApplyPlateSize(ref commonData, chkPShape);

            // MatName is filled only when a component exists; otherwise it keeps whatever
            // commonData already held. Sleeve rows replace it again later with the sleeve name.
            if (checkPlate.Component != null)
            {
                commonData.MatName = checkPlate.Component.Name;
            }

            // Paint is looked up by the plate's PaintID in the same way as the classification
            // lists.
            commonData.Paint = zLNSFDData.Paint[checkPlate.Attribute.PaintID];

            // commonData is passed by ref while its WeldData field is also an out argument, so
            // BuildPlateWeldCharts sets the row's own weld list alongside weldData and
            // weldPairData. Both MKind arguments are Mat.
            BuildPlateWeldCharts(
                checkPlate,
                aParameter,
                laPartsShape,
                zLNSFDChart.ChartEnums.MKind.Mat,
                zLNSFDChart.ChartEnums.MKind.Mat,
                bApproximateEstimate,
                ref commonData,
                out commonData.WeldData,
                out weldData,
                out weldPairData);
            #endregion

            #region 板関連情報
            // Num is fixed at 1 because each row here represents one plate.
            commonData.Num = 1;
            commonData.PatInfo_Type = checkPlate.PatInfo.Type;
            // The display name is looked up from the pattern type. It is looked up again at the
            // end if the brace block changes the type.
            commonData.PatInfo_TypeName = zLNSFDLiner.Get_KeyWord(commonData.PatInfo_Type);
            zLNSFDLiner.Enums.PatInfo_Pattern aPattern;
            zLNSFDLiner.Enums.PatInfo_CutOff aCutOff;
            zLNSFDLiner.Enums.PatInfo_Weld aWeld;
            List<zLNSFDLiner.Enums.PatInfo_PLCut> aPLCut;
            // GetPatInfo works out pattern, cut-off, weld and plate-cut settings from the same
            // plate and aParameter. Several later branches null or empty all four again.
            GetPatInfo(
                checkPlate,
                aParameter,
                out aPattern,
                out aCutOff,
                out aWeld,
                out aPLCut);
            commonData.PatInfo_Pattern = aPattern;
            commonData.PatInfo_CutOff = aCutOff;
            commonData.PatInfo_Weld = aWeld;
            commonData.PatInfo_PLCut = aPLCut;
            // ComponentType comes from the component's Parts or Pattern info read earlier. Its
            // keyword name is set only when a type exists, otherwise ComponentType_Name keeps its
            // previous value.
            commonData.ComponentType = partType;
            if (commonData.ComponentType.HasValue)
            {
                commonData.ComponentType_Name =
                    zLNSFDLiner.Get_KeyWord(commonData.ComponentType.Value);
            }

            // PatShapeID is 0 whenever the outline was rebuilt from the plate instead of being
            // found by ID.
            commonData.PatShapeID = chkPShape.ID;

            //切抜きｺｰﾅｰ、孔情報
            BuildPlateInfo(ref chkPShape, out commonData.PlateInfo);
            // When BuildPlateInfo yields no PlateInfo or a non-positive InsideDiameter, holes are
            // counted directly from the outline. Only inner shapes made of exactly one circle are
            // counted, grouped by diameter into PatHole.
            if (commonData.PlateInfo == null || commonData.PlateInfo.InsideDiameter <= 0)
            {
                // htDia maps a diameter to its index in PatHole. For example, circles of radius
                // 11, 11 and 13 give entries {22, count 2} and {26, count 1}. Keys are exact
                // doubles, so diameters differing by any rounding form separate entries.
                var htDia = new Dictionary<double, int>();
                for (int z = 0; z < chkPShape.Inside.Count; z++)
                {
                    zLNSFDLiner.Types.PatShape_Inside aInside =
                        chkPShape.Inside[z];
                    // Inner cut-outs with more than one figure, or a single non-circle figure, are
                    // skipped and add nothing to PatHole.
                    if (aInside.Figure.Count == 1 &&
                        aInside.Figure[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle)
                    {
                        double val =
                            ((Geometry.zDL_Circ)aInside.Figure[0].Figure).R * 2.0D;
                        int num;
                        if (htDia.TryGetValue(val, out num))
                            commonData.PatHole[num].WHoleCt++;
                        else
                        {
                            ChartTypes.Hole hole = new ChartTypes.Hole();
                            hole.WKiri = val;
                            hole.WHoleCt = 1;
                            commonData.PatHole.Add(hole);
                            htDia.Add(val, commonData.PatHole.Count - 1);
                        }
                    }
                }
            }

            // Arch records whether the plate is bent, as judged by IsPlateBent on the original
            // plate.
            commonData.Arch =
                IsPlateBent(checkPlate);

            #region 溶接面情報
            // Weld marks combine into WeldFace. With the starting value neither Front nor Back, a
            // "front" text then a "back" text gives Front, then FrontBack, and the loop stops.
            // Repeats of one side keep that side.
            if (chkPShape != null)
            {
                // The front and back labels come from language resources and are matched as
                // substrings with IndexOf. A text holding both labels counts only as front,
                // because front is tested first.
                string aFront = zR4Language.Res.オモテ_ID8882;
                string aBack = zR4Language.Res.ウラ_ID8883;
                for (int i = 0; i < chkPShape.AssistText.Count; i++)
                {
                    zLNSFDLiner.Types.PatShape_Text aText = chkPShape.AssistText[i];
                    if (aText.ShpKind == zLNSFDLiner.Enums.PatShape_TextKind.Weld)
                    {
                        if (aText.Text.IndexOf(aFront) >= 0)
                        {
                            if (commonData.WeldFace == zLNSFDChart.ChartEnums.WeldFace.Back)
                            {
                                commonData.WeldFace = zLNSFDChart.ChartEnums.WeldFace.FrontBack;
                                break;
                            }
                            else
                            {
                                commonData.WeldFace = zLNSFDChart.ChartEnums.WeldFace.Front;
                            }
                        }
                        else if (aText.Text.IndexOf(aBack) >= 0)
                        {
                            if (commonData.WeldFace == zLNSFDChart.ChartEnums.WeldFace.Front)
                            {
                                commonData.WeldFace = zLNSFDChart.ChartEnums.WeldFace.FrontBack;
                                break;
                            }
                            else
                            {
                                commonData.WeldFace = zLNSFDChart.ChartEnums.WeldFace.Back;
                            }
                        }
                    }
                }
            }
            #endregion
            #endregion

            #region 特殊処理：折曲終了後の調整
            // A bar-handle shape is turned from a plate into a bar. FH takes the plate height or
            // width, chosen by the component type's FBDirect, and the length takes the other
            // dimension. Nothing changes when no component type is known.
            if (commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Braceetc_Bhd)
            {
                #region バーハンドル
                if (commonData.ComponentType.HasValue)
                {
                    zLNSFDLiner.Enums.FBDirect direction =
                        zLNSFDLiner.Get_PatShapeFBDirect(commonData.ComponentType.Value);

                    lock (this)
                    {
                        if (direction == zLNSFDLiner.Enums.FBDirect.Height)
                        {
                            commonData.BzMatInfo.FH = commonData.PLHeight;
                        }
                        else
                        {
                            commonData.BzMatInfo.FH = commonData.PLWidth;
                        }

                        aMaterial = new SteelFrame.BarModel.BarTypes.Material(ref commonData.BzMatInfo);
                        if (SteelFrame.zSFComMaterial.Search.Material(ref aMaterial) == 0)
                        {
                            commonData.BzMatInfo.Size = aMaterial.Size;
                            commonData.BzMatInfo.UnitMass = aMaterial.UnitMass;
                            commonData.BzMatInfo.UnitArea = aMaterial.UnitArea;
                        }
                        else
                        {
                            // If the catalogue has no match, the size string is built from WH and
                            // FH. The unit values are then calculated from the material built
                            // before FH was set in this block.
                            commonData.BzMatInfo.Size = SteelFrame.BarModel.GetSizeMakeString(
                                "", commonData.BzMatInfo.WH, commonData.BzMatInfo.WH,
                                commonData.BzMatInfo.FH, commonData.BzMatInfo.FH, 0.0D, 0.0D);
                            commonData.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref aMaterial);
                            commonData.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref aMaterial);
                        }
                    }
                    // Example with direction Height, PLHeight 50, PLWidth 600 and UnitMass 7.85:
                    // FH is 50, Length is 600, and Mass is 600 * 7.85 * 1.0E-03 = 4.71.
                    commonData.WH = commonData.BzMatInfo.WH;
                    commonData.FH = commonData.BzMatInfo.FH;
                    if (direction == zLNSFDLiner.Enums.FBDirect.Height)
                    {
                        commonData.Length = commonData.PLWidth;
                    }
                    else
                    {
                        commonData.Length = commonData.PLHeight;
                    }
                    commonData.Mass =
                        commonData.Length * commonData.BzMatInfo.UnitMass * 1.0E-03;
                    commonData.MassReal = commonData.Mass;
                    commonData.Area = commonData.Length * commonData.BzMatInfo.UnitArea * 1.0E-03;
                    commonData.AreaReal = commonData.Area;

                    // Plate height and width are cleared so the row is read as a length-based bar
                    // rather than a sized plate.
                    commonData.PLHeight = 0.0D;
                    commonData.PLWidth = 0.0D;
                }
                #endregion
            }
            // For angles and channels the length is summed over every part of checkPlate along the
            // direction from FBDirect. WH comes from the plate outline, FH is 0, and the pattern,
            // cut-off and hole flags are cleared.
            if (commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Angle ||
                commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Channel)
            {
                #region アングル、チャンネル
                if (commonData.ComponentType.HasValue)
                {
                    zLNSFDLiner.Enums.FBDirect direction =
                        zLNSFDLiner.Get_PatShapeFBDirect(commonData.ComponentType.Value);
                    double length = 0.0D;
                    // Each part's figures form their own outline to get its size. For example, two
                    // parts 300 and 450 wide with direction Height give a length of 750.
                    for (int i = 0; i < checkPlate.Parts.Count; i++)
                    {
                        zLNSFDLiner.Types.PatShape pShape = new zLNSFDLiner.Types.PatShape();
                        for (int z = 0; z < checkPlate.Parts[i].Figure.Count; z++)
                        {
                            pShape.Outside.Add(new zLNSFDLiner.Types.Figure2D(checkPlate.Parts[i].Figure[z]));
                        }
                        pShape.Get_Size();
                        if (direction == zLNSFDLiner.Enums.FBDirect.Height)
                        {
                            length += pShape.Width;
                        }
                        else
                        {
                            length += pShape.Height;
                        }
                    }

                    lock (this)
                    {
                        if (direction == zLNSFDLiner.Enums.FBDirect.Height)
                        {
                            // WH is taken from PLHeight or PLWidth as they stand after
                            // ApplyPlateSize. This block must therefore run before they are zeroed
                            // below.
                            commonData.BzMatInfo.WH = commonData.PLHeight;
                        }
                        else
                        {
                            commonData.BzMatInfo.WH = commonData.PLWidth;
                        }
                        commonData.BzMatInfo.FH = 0.0D;

                        aMaterial = new SteelFrame.BarModel.BarTypes.Material(ref commonData.BzMatInfo);
                        if (SteelFrame.zSFComMaterial.Search.Material(ref aMaterial) == 0)
                        {
                            commonData.BzMatInfo.Size = aMaterial.Size;
                            commonData.BzMatInfo.UnitMass = aMaterial.UnitMass;
                            commonData.BzMatInfo.UnitArea = aMaterial.UnitArea;
                        }
                        else
                        {
                            commonData.BzMatInfo.Size = SteelFrame.BarModel.GetSizeMakeString(
                                "", commonData.BzMatInfo.WH, commonData.BzMatInfo.WH,
                                commonData.BzMatInfo.FH, commonData.BzMatInfo.FH, 0.0D, 0.0D);
                            commonData.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref aMaterial);
                            commonData.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref aMaterial);
                        }
                    }
                    commonData.WH = commonData.BzMatInfo.WH;
                    commonData.FH = commonData.BzMatInfo.FH;
                    // Mass and area follow the same length * unit * 1.0E-03 rule as the bar
                    // handle, using the summed length rather than one outline dimension.
                    commonData.Length = length;
                    commonData.Mass =
                        commonData.Length * commonData.BzMatInfo.UnitMass * 1.0E-03;
                    commonData.MassReal = commonData.Mass;
                    commonData.Area =
                        commonData.Length * commonData.BzMatInfo.UnitArea * 1.0E-03;
                    commonData.AreaReal = commonData.Area;

                    commonData.PLHeight = 0.0D;
                    commonData.PLWidth = 0.0D;

                    //特殊・切抜き廃止
                    commonData.PatInfo_Pattern = null;
                    commonData.PatInfo_CutOff = null;
                    commonData.PatInfo_Weld = null;
                    commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                    // HoleFlg and InsideDiameterFlg are turned off, together with the pattern
                    // fields cleared just above, so no cut or hole marks remain for these bar
                    // rows.
                    commonData.HoleFlg = false;
                    commonData.InsideDiameterFlg = false;
                }
                #endregion
            }
            #endregion

            #region 全体的な形状等　Input誤差
            // Only Parts components are changed here; Streel, Pattern and any other kind keep
            // every value set so far. Within Parts, the master kind picks further overrides.
            if (checkPlate.Component != null)
            {
                switch (checkPlate.Component.Kind)
                {
                    case zLNSFDLiner.Enums.ComponentKind.Streel:
                    case zLNSFDLiner.Enums.ComponentKind.Pattern:
                    default:
                        break;
                    case zLNSFDLiner.Enums.ComponentKind.Parts:
                        // An SRCBand keeps everything computed above, including the pattern
                        // settings from GetPatInfo.
                        if (commonData.ComponentType.HasValue &&
                            commonData.ComponentType.Value == zLNSFDLiner.Enums.ComponentType.SRCBand)
                        {
                            //SRCバンドはそのままにしておく
                        }
                        else
                        {
                            // The component's ExtraInfo is read again as ComponentParts to reach
                            // the master kind, master ID, parts shape ID and bar material ID.
                            zLNSFDLiner.Types.ComponentParts aComp =
                                (zLNSFDLiner.Types.ComponentParts)(checkPlate.Component.ExtraInfo);

                            #region 切抜き
                            // Every other Parts row first gets a Special pattern, with the cut-off
                            // chosen by thickness. WH 10 or more gives Automatic and WH 9 gives
                            // Manual. WH here may already be the Angle/Channel value set above.
                            commonData.PatInfo_Pattern = zLNSFDLiner.Enums.PatInfo_Pattern.Special;
                            if (commonData.BzMatInfo.WH >= 10)
                            {
                                commonData.PatInfo_CutOff = zLNSFDLiner.Enums.PatInfo_CutOff.Automatic;
                            }
                            else
                            {
                                commonData.PatInfo_CutOff = zLNSFDLiner.Enums.PatInfo_CutOff.Manual;
                            }
                            commonData.PatInfo_Weld = null;
                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                            #endregion

                            // Data rows get no master override in this switch; they are handled
                            // after it. Base, Joint, Parts and Sleeve masters replace material,
                            // size or mass. A Piece master record is only fetched.
                            switch (aComp.MstKind)
                            {
                                case SteelMaster.Enums.MstKind.Data:
                                    break;
                                case SteelMaster.Enums.MstKind.Base:
                                    #region ベース
                                    //部材形状情報から照合できなかった場合を取得する為
                                    SteelMaster.Models.Base aBase;
                                    // The base master replaces the whole material. Mass and area
                                    // are the maker size's unit values taken as one piece, not
                                    // scaled by length, and the plate size comes from the base's
                                    // Size Y and X.
                                    basisInfo.BzMst.GetData_Base(aComp.MstID, out aBase);
                                    commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                    commonData.BzMatInfo.Kind = aBase.MakerSize.Kind;
                                    commonData.BzMatInfo.Shape = aBase.MakerSize.Shape;
                                    commonData.BzMatInfo.WH = aBase.PLThick;
                                    commonData.BzMatInfo.Size = aBase.BaseKey;
                                    commonData.BzMatInfo.UnitMass = aBase.MakerSize.UnitMass;
                                    commonData.BzMatInfo.UnitArea = aBase.MakerSize.UnitArea;
                                    commonData.BzMatInfo.R1 = aBase.MakerSize.R1;
                                    commonData.Mass = aBase.MakerSize.UnitMass;
                                    commonData.MassReal = commonData.Mass;
                                    commonData.Area = aBase.MakerSize.UnitArea;
                                    commonData.AreaReal = commonData.Area;
                                    commonData.PLHeight = aBase.Size.Y;
                                    commonData.PLWidth = aBase.Size.X;

                                    //天井シートで使用
                                    commonData.PatInfo_Pattern = null;
                                    commonData.PatInfo_CutOff = null;
                                    commonData.PatInfo_Weld = null;
                                    commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                    commonData.HoleFlg = false;
                                    commonData.InsideDiameterFlg = false;
                                    #endregion
                                    break;
                                case SteelMaster.Enums.MstKind.Joint:
                                    #region 接手
                                    SteelMaster.Models.Joint aJoint;
                                    // Only the four joint kinds below change the row. Any other
                                    // joint kind keeps the Special pattern and cut-off set just
                                    // before the switch.
                                    basisInfo.BzMst.GetData_Joint(aComp.MstID, out aJoint);
                                    switch (aJoint.Kind)
                                    {
                                        case SteelMaster.Enums.Joint.Kind.BrcReady:
                                            #region ブレースレディメード
                                            // A ready-made brace plate rebuilds a plate material
                                            // with kind 1 from the plate's thickness and standard,
                                            // using the same search-or-calculate step as before.
                                            // The plate size then comes from the maker's drawing
                                            // height and width.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                            lock (this)
                                            {
                                                commonData.BzMatInfo.Kind = 1;
                                                commonData.BzMatInfo.Shape = SteelFrame.BarModel.BarEnums.Shape.Plate;
                                                commonData.BzMatInfo.WH = checkPlate.Thick;
                                                commonData.BzMatInfo.StdF = checkPlate.Standard;
                                                commonData.BzMatInfo.StdW = checkPlate.Standard;
                                                aMaterial = new SteelFrame.BarModel.BarTypes.Material(ref commonData.BzMatInfo);
                                                if (SteelFrame.zSFComMaterial.Search.Material(ref aMaterial) == 0)
                                                {
                                                    commonData.BzMatInfo.UnitMass = aMaterial.UnitMass;
                                                    commonData.BzMatInfo.UnitArea = aMaterial.UnitArea;
                                                }
                                                else
                                                {
                                                    commonData.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref aMaterial);
                                                    commonData.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref aMaterial);
                                                }
                                            }
                                            commonData.PLHeight = aJoint.Info_BrcMaker.W.DrawHeight;
                                            commonData.PLWidth = aJoint.Info_BrcMaker.W.DrawWidth;
                                            ApplyPlateSize(ref commonData, chkPShape);

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case SteelMaster.Enums.Joint.Kind.ErpReady:
                                            #region 手摺レディメード
                                            // Ready-made handrail parts copy the maker material,
                                            // and the row's mass and area are that material's unit
                                            // values, counted per piece.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref aJoint.Info_ErpMaker.MakerSize.Material);
                                            commonData.Mass = aJoint.Info_ErpMaker.MakerSize.Material.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = aJoint.Info_ErpMaker.MakerSize.Material.UnitArea;
                                            commonData.AreaReal = commonData.Area;

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case SteelMaster.Enums.Joint.Kind.BrcBolt1:
                                            #region ブレースボルト・ワッシャーを設定
                                            // The washer material of the brace bolt decides the
                                            // case. Plate shapes are sized as plates, washer-bolt
                                            // shapes count as one piece, and any other shape is a
                                            // bar whose length is the washer PLLength.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref aJoint.Info_BrcBolt1.W.Washer_BzMatInfo.Material);
                                            if (commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Plate)
                                            {
                                                // For a plate washer, Size, WH and FH are cleared
                                                // before ApplyPlateSize, so the row is sized from
                                                // the washer's plate length and height.
                                                commonData.BzMatInfo.Size = "";
                                                commonData.WH = 0.0D;
                                                commonData.FH = 0.0D;
                                                commonData.PLHeight = aJoint.Info_BrcBolt1.W.Washer.PLLength;
                                                commonData.PLWidth = aJoint.Info_BrcBolt1.W.Washer.PLHeight;
                                                ApplyPlateSize(ref commonData, chkPShape);
                                            }
                                            else if (commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.WashBolt_WH ||
                                                commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.WashBolt)
                                            {
                                                commonData.WH = commonData.BzMatInfo.WH;
                                                commonData.FH = commonData.BzMatInfo.FH;
                                                commonData.PLHeight = 0.0D;
                                                commonData.PLWidth = 0.0D;
                                                commonData.Length = 0.0D;
                                                // Washer-bolt shapes take unit mass and area as the
                                                // whole-piece values, with length and plate size
                                                // zeroed.
                                                commonData.Mass = commonData.BzMatInfo.UnitMass;
                                                commonData.MassReal = commonData.Mass;
                                                commonData.Area = commonData.BzMatInfo.UnitArea;
                                                commonData.AreaReal = commonData.Area;
                                            }
                                            else
                                            {
                                                commonData.WH = commonData.BzMatInfo.WH;
                                                commonData.FH = commonData.BzMatInfo.FH;
                                                commonData.PLHeight = 0.0D;
                                                commonData.PLWidth = 0.0D;
                                                commonData.Length = aJoint.Info_BrcBolt1.W.Washer.PLLength;
                                                // Bar-shaped washers use length * unit * 1.0E-03.
                                                // For example, length 200 with UnitMass 2.0 gives
                                                // 0.4.
                                                commonData.Mass =
                                                    commonData.Length * commonData.BzMatInfo.UnitMass * 1.0E-03;
                                                commonData.MassReal = commonData.Mass;
                                                commonData.Area =
                                                    commonData.Length * commonData.BzMatInfo.UnitArea * 1.0E-03;
                                                commonData.AreaReal = commonData.Area;
                                            }

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case SteelMaster.Enums.Joint.Kind.ReadyColumnCoupler:
                                            #region ReadyColumnLCoupler
                                            // The coupler's unit mass and area are halved before
                                            // being used as the row's per-piece values. For
                                            // example, a catalogue mass of 12.0 gives 6.0 here.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(aJoint.Info_ReadyColumnCoupler.MakerSize.Material);
                                            commonData.BzMatInfo.UnitMass *= 0.5;
                                            commonData.BzMatInfo.UnitArea *= 0.5;
                                            commonData.PLHeight = 0.0D;
                                            commonData.PLWidth = 0.0D;
                                            commonData.Mass = commonData.BzMatInfo.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = commonData.BzMatInfo.UnitArea;
                                            commonData.AreaReal = commonData.Area;

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                    }
                                    break;
                                #endregion
                                case SteelMaster.Enums.MstKind.Parts:
                                    #region 部材
                                    SteelMaster.Models.Parts aParts;
                                    // Only D-rib and side-plate parts masters change the row.
                                    // Other parts kinds keep the Special pattern set above.
                                    basisInfo.BzMst.GetData_Parts(aComp.MstID, out aParts);
                                    switch (aParts.Kind)
                                    {
                                        case SteelMaster.Enums.Parts.Kind.DRib:
                                            #region Dリブ
                                            // A D-rib is sized as a plate: PLHeight takes the
                                            // material's FH and PLWidth the part's PLHeight. FH
                                            // and Size are cleared before ApplyPlateSize so the
                                            // material reads as flat plate.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref aParts.BzMatInfo.Material);
                                            commonData.PLHeight = aParts.BzMatInfo.Material.FH;
                                            commonData.PLWidth = aParts.PLHeight;
                                            commonData.BzMatInfo.FH = 0.0D;
                                            commonData.BzMatInfo.Size = "";
                                            ApplyPlateSize(ref commonData, chkPShape);

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case SteelMaster.Enums.Parts.Kind.SidePlate:
                                            #region ｻｲﾄﾞﾌﾟﾚｰﾄ
                                            // A side plate whose material shape is Plate is sized
                                            // as a plate from its length and width. Any other
                                            // shape becomes a bar of PlateLength with
                                            // length-scaled mass and area.
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref aParts.BzMatInfo.Material);
                                            //サイドが板の時、ｻｲﾄﾞﾌﾟﾚｰﾄの取得情報で上書き
                                            if (commonData.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.Plate)
                                            {
                                                commonData.PLHeight = aParts.Info_Side.PlateLength;
                                                commonData.PLWidth = aParts.Info_Side.PlateWidth;
                                                commonData.BzMatInfo.FH = 0.0D;
                                                commonData.BzMatInfo.Size = "";
                                                ApplyPlateSize(ref commonData, chkPShape);
                                            }
                                            else
                                            {
                                                commonData.WH = commonData.BzMatInfo.WH;
                                                commonData.FH = commonData.BzMatInfo.FH;
                                                commonData.Length = aParts.Info_Side.PlateLength;
                                                commonData.Mass =
                                                    commonData.Length * commonData.BzMatInfo.UnitMass * 1.0E-03;
                                                commonData.MassReal = commonData.Mass;
                                                commonData.Area =
                                                    commonData.Length * commonData.BzMatInfo.UnitArea * 1.0E-03;
                                                commonData.AreaReal = commonData.Area;
                                                commonData.PLHeight = 0.0D;
                                                commonData.PLWidth = 0.0D;
                                            }

                                            //特殊・切抜き廃止
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                    }
                                    #endregion
                                    break;
                                case SteelMaster.Enums.MstKind.Piece:
                                    #region Piece
                                    MasterDataStore2.Records.Piece aPiece;
                                    basisInfo.BzMstP.GetData_Piece(aComp.MstID, out aPiece);
                                    #endregion
                                    break;
                                case SteelMaster.Enums.MstKind.Sleeve:
                                    #region ｽﾘｰﾌﾞ
                                    MasterDataStore.Records.Sleeve aSleeve;
                                    // For any sleeve, the row's weld list and both caller weld
                                    // lists are emptied, so sleeve rows carry no weld data from
                                    // BuildPlateWeldCharts.
                                    basisInfo.BzMst2.GetData(aComp.MstID, out aSleeve);

                                    //天井シートで使用
                                    commonData.WeldData.Clear();
                                    weldData.Clear();
                                    weldPairData.Clear();

                                    zLNBzMst2_ReadyMade.Models.HiRing aHRing;
                                    zLNBzMst2_ReadyMade.Models.freedonut aFRing;
                                    zLNBzMst2_ReadyMade.Models.OSRing aORing;
                                    zLNBzMst2_ReadyMade.Models.EGRing aERing;
                                    // Each ring kind builds its material from the sleeve's
                                    // material kind, shape and standards plus that ring's
                                    // dimensions. Mass is the ring's mass, area is 0, and the name
                                    // and Sec_Type come from the sleeve. Other sleeve kinds change
                                    // nothing beyond the cleared welds.
                                    switch (aSleeve.SleeveKind)
                                    {
                                        case MasterDataStore.Enums.Sleeve.Kind.HiRing:
                                            #region Hリング
                                            // The HiRing lookup takes the whole sleeve record,
                                            // while the other ring kinds are looked up by
                                            // SleeveKey.
                                            basisInfo.zLNBzMst2_ReadyMade.GetData(aSleeve, out aHRing);
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                            commonData.BzMatInfo.Kind = aSleeve.SVmat.BzMat.Kind;
                                            commonData.BzMatInfo.Shape = aSleeve.SVmat.BzMat.Shape;
                                            commonData.BzMatInfo.WH = aHRing.Bore;
                                            commonData.BzMatInfo.FH = aHRing.WDia;
                                            commonData.BzMatInfo.WT = aHRing.FlangeWidth;
                                            commonData.BzMatInfo.FT = aHRing.Dim3;
                                            commonData.BzMatInfo.Size = aSleeve.SleeveKey;
                                            commonData.BzMatInfo.StdF = aSleeve.SVmat.BzMat.StdF;
                                            commonData.BzMatInfo.StdW = aSleeve.SVmat.BzMat.StdW;
                                            commonData.BzMatInfo.UnitMass = aHRing.Mass;
                                            commonData.BzMatInfo.UnitArea = 0.0D;
                                            commonData.Mass = commonData.BzMatInfo.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = 0.0D;
                                            commonData.AreaReal = commonData.Area;
                                            commonData.PLHeight = 0.0D;
                                            commonData.PLWidth = 0.0D;
                                            commonData.MatName = aSleeve.Name;
                                            commonData.Sec_Type = zLNSFDChart.ChartEnums.Sec_Type.HiRing;
                                            //天井シートで使用
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case MasterDataStore.Enums.Sleeve.Kind.FD:
                                            #region FDリング
                                            basisInfo.zLNBzMst2_ReadyMade.GetData(aSleeve.SleeveKey, out aFRing);
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                            commonData.BzMatInfo.Kind = aSleeve.SVmat.BzMat.Kind;
                                            commonData.BzMatInfo.Shape = aSleeve.SVmat.BzMat.Shape;
                                            commonData.BzMatInfo.WH = aFRing.InnerDia;
                                            commonData.BzMatInfo.FH = aFRing.Drop;
                                            commonData.BzMatInfo.WT = 0.0D;
                                            commonData.BzMatInfo.FT = 0.0D;
                                            commonData.BzMatInfo.Size = aSleeve.SleeveKey;
                                            commonData.BzMatInfo.StdF = aSleeve.SVmat.BzMat.StdF;
                                            commonData.BzMatInfo.StdW = aSleeve.SVmat.BzMat.StdW;
                                            commonData.BzMatInfo.UnitMass = aFRing.Weight;
                                            commonData.BzMatInfo.UnitArea = 0.0D;
                                            commonData.Mass = commonData.BzMatInfo.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = 0.0D;
                                            commonData.AreaReal = commonData.Area;
                                            commonData.PLHeight = 0.0D;
                                            commonData.PLWidth = 0.0D;
                                            commonData.MatName = aSleeve.Name;
                                            commonData.Sec_Type = zLNSFDChart.ChartEnums.Sec_Type.Freedonut;
                                            //天井シートで使用
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                        case MasterDataStore.Enums.Sleeve.Kind.OSRing:
                                            #region OSリング
                                            basisInfo.zLNBzMst2_ReadyMade.GetData(aSleeve.SleeveKey, out aORing);
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                            commonData.BzMatInfo.Kind = aSleeve.SVmat.BzMat.Kind;
                                            commonData.BzMatInfo.Shape = aSleeve.SVmat.BzMat.Shape;
                                            commonData.BzMatInfo.WH = aORing.InnerDia;
                                            commonData.BzMatInfo.FH = aORing.OuterDia;
                                            commonData.BzMatInfo.WT = 0.0D;
                                            commonData.BzMatInfo.FT = 0.0D;
                                            commonData.BzMatInfo.Size = aSleeve.SleeveKey;
                                            commonData.BzMatInfo.StdF = aSleeve.SVmat.BzMat.StdF;
                                            commonData.BzMatInfo.StdW = aSleeve.SVmat.BzMat.StdW;
                                            commonData.BzMatInfo.UnitMass = aORing.Weight;
                                            commonData.BzMatInfo.UnitArea = 0.0D;
                                            commonData.Mass = commonData.BzMatInfo.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = 0.0D;
                                            commonData.AreaReal = commonData.Area;
                                            commonData.PLHeight = 0.0D;
                                            commonData.PLWidth = 0.0D;
                                            commonData.MatName = aSleeve.Name;
                                            commonData.Sec_Type = zLNSFDChart.ChartEnums.Sec_Type.OSRing;
                                            //天井シートで使用
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            // A double-sided OS ring counts two rings, so mass and
                                            // area are doubled. For example, a weight of 0.8 gives
                                            // 1.6; area stays 0.
                                            if (aSleeve.PL.Side == MasterDataStore.Enums.Sleeve.Side.Double)
                                            {
                                                commonData.Mass *= 2;
                                                commonData.MassReal *= 2;
                                                commonData.Area *= 2;
                                                commonData.AreaReal *= 2;
                                            }
                                            #endregion
                                            break;
                                        case MasterDataStore.Enums.Sleeve.Kind.EGRing:
                                            #region EGリング
                                            basisInfo.zLNBzMst2_ReadyMade.GetData(aSleeve.SleeveKey, out aERing);
                                            commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                                            commonData.BzMatInfo.Kind = aSleeve.SVmat.BzMat.Kind;
                                            commonData.BzMatInfo.Shape = aSleeve.SVmat.BzMat.Shape;
                                            commonData.BzMatInfo.WH = aERing.Bore;
                                            commonData.BzMatInfo.FH = 0.0D;
                                            commonData.BzMatInfo.WT = aERing.RingThickness;
                                            commonData.BzMatInfo.FT = aERing.BackOuterDia;
                                            commonData.BzMatInfo.Size = aSleeve.SleeveKey;
                                            commonData.BzMatInfo.StdF = aSleeve.SVmat.BzMat.StdF;
                                            commonData.BzMatInfo.StdW = aSleeve.SVmat.BzMat.StdW;
                                            commonData.BzMatInfo.UnitMass = aERing.Mass;
                                            commonData.BzMatInfo.UnitArea = 0.0D;
                                            commonData.Mass = commonData.BzMatInfo.UnitMass;
                                            commonData.MassReal = commonData.Mass;
                                            commonData.Area = 0.0D;
                                            commonData.AreaReal = commonData.Area;
                                            commonData.PLHeight = 0.0D;
                                            commonData.PLWidth = 0.0D;
                                            commonData.MatName = aSleeve.Name;
                                            commonData.Sec_Type = zLNSFDChart.ChartEnums.Sec_Type.EGRing;
                                            //天井シートで使用
                                            commonData.PatInfo_Pattern = null;
                                            commonData.PatInfo_CutOff = null;
                                            commonData.PatInfo_Weld = null;
                                            commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                            commonData.HoleFlg = false;
                                            commonData.InsideDiameterFlg = false;
                                            #endregion
                                            break;
                                    }
                                    #endregion
                                    break;
                            }

                            // A Data master with no parts shape ID but a nonzero BzMatID takes its
                            // material from that stored bar material. For FabluxeDS and Smartdia2
                            // shapes the unit mass and area also become the per-piece mass and
                            // area. Other shapes change only BzMatInfo.
                            if (aComp.MstKind == SteelMaster.Enums.MstKind.Data &&
                                aComp.PartsShapeID == 0 && aComp.BzMatID != 0)
                            {
                                //対照用の板取図形が無い場合の下処理
                                basisInfo.zLNSFDLiner.Get_BzMaterial(aComp.BzMatID, out aMaterial);
                                commonData.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref aMaterial);
                                // FabluxeDS and Smartdia2 rows clear the pattern fields and hole
                                // flags, like the other ready-made rows.
                                if (aMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.FabluxeDS)
                                {
                                    SteelMaster.Models.FabluxeDS aFab;
                                    basisInfo.BzMst.GetData_FabluxeDS(aMaterial.Size, out aFab);

                                    commonData.Mass = aMaterial.UnitMass;
                                    commonData.MassReal = commonData.Mass;
                                    commonData.Area = aMaterial.UnitArea;
                                    commonData.AreaReal = commonData.Area;
                                    //天井シートで使用
                                    commonData.PatInfo_Pattern = null;
                                    commonData.PatInfo_CutOff = null;
                                    commonData.PatInfo_Weld = null;
                                    commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                    commonData.HoleFlg = false;
                                    commonData.InsideDiameterFlg = false;
                                }
                                else if (aMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.Smartdia2)
                                {
                                    SteelMaster.Models.SmartDia2 aSmart;
                                    basisInfo.BzMst.GetData_SmartDia2(aMaterial.Size, out aSmart);

                                    commonData.Mass = aMaterial.UnitMass;
                                    commonData.MassReal = commonData.Mass;
                                    commonData.Area = aMaterial.UnitArea;
                                    commonData.AreaReal = commonData.Area;
                                    //天井シートで使用
                                    commonData.PatInfo_Pattern = null;
                                    commonData.PatInfo_CutOff = null;
                                    commonData.PatInfo_Weld = null;
                                    commonData.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
                                    commonData.HoleFlg = false;
                                    commonData.InsideDiameterFlg = false;
                                }
                            }
                        }
                        break;
                }
            }
            #endregion

            #region 特殊処理：ブレースの火打材ー＞部材名の編集
            // For Parts components whose pattern type is still None, three component types are
            // given a specific pattern type. Any other type stays None.
            if (checkPlate.Component != null)
            {
                if (checkPlate.Component.Kind == zLNSFDLiner.Enums.ComponentKind.Parts)
                {
                    if (commonData.PatInfo_Type == zLNSFDLiner.Enums.PatInfo_Type.None)
                    {
                        // This switch reads ComponentType.Value directly, so it relies on a
                        // component type having been read from the Parts component info.
                        switch (commonData.ComponentType.Value)
                        {
                            case zLNSFDLiner.Enums.ComponentType.BraceSheet_ReadyMade:
                                commonData.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.BrReadyMade;
                                break;
                            case zLNSFDLiner.Enums.ComponentType.Washer:
                                commonData.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.BraceWasher;
                                break;
                            case zLNSFDLiner.Enums.ComponentType.HanceRib_Rib:
                                commonData.PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.BracketRib;
                                break;
                        }

                        // The type name is looked up again so it matches the possibly changed
                        // type; for types left at None it is looked up for None once more.
                        commonData.PatInfo_TypeName =
                            zLNSFDLiner.Get_KeyWord(commonData.PatInfo_Type);
                    }
                }
            }
            #endregion
        }
    }
}
