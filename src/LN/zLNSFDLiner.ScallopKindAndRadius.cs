/*
 * Maps build settings to scallop kinds and derives scallop-related measurements for plate outlines
 * from the edges (Figure2D) that touch materials or core plates. Edge side info is resolved
 * through this class's Get_Material, Get_Core and Get_BzMaterial lookups into bar-model material
 * records, whose shape and R1, WT and FT values give the roll radius. The public static radius
 * methods take the liner instance as a parameter and use it for those lookups. The steel-master
 * helpers read scallop kind, radius and angle from joint or parts records by ID. Each lookup that
 * fails falls back to a fixed default (0, null, double.MaxValue or the Parameter kind) instead of
 * throwing.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        #region   溶接ﾙｰﾁﾝ
        #region   構成面情報を溶接に合わせて取得
        #region   形状-扇形
        /// <summary>
        /// Converts a build gal shape to a scallop kind; any value not in the switch keeps the
        /// initial CornerR, so CornerR is both an explicit mapping and the fallback.
        /// </summary>
        private static MemberEnums.ScallopKind mmtdConv_ScallopKind(zLNPara.Enums.Build.GalShape venmGalShape)
        {
            MemberEnums.ScallopKind enmScallopKind = MemberEnums.ScallopKind.CornerR;

            switch (venmGalShape)
            {
                //ｻｲﾄﾞ補強設定    以下を設定できる
                //C ﾄ ｶｯﾄ	        SnipCut
                //C ﾄ ﾗｲﾝ	        SnipLine
                //CornerR	ＲＮＥＷ    CornerR
                case zLNPara.Enums.Build.GalShape.SnipCut:
                    enmScallopKind = MemberEnums.ScallopKind.SnipCut;
                    break;
                case zLNPara.Enums.Build.GalShape.SnipLine:
                    enmScallopKind = MemberEnums.ScallopKind.SnipLine;
                    break;
                case zLNPara.Enums.Build.GalShape.CornerR:
                    enmScallopKind = MemberEnums.ScallopKind.CornerR;
                    break;
            }
            return enmScallopKind;
        }
        /// <summary>
        /// Converts a frame web scallop gal shape to a scallop kind; only NonScallop maps to
        /// Weld_NonScalop, and every other value, None included, yields None.
        /// </summary>
        private static MemberEnums.ScallopKind mmtdConv_ScallopKind(zLNPara.Enums.BuildFrame.WScShapGal venmWScShapGal)
        {
            MemberEnums.ScallopKind enmScallopKind = MemberEnums.ScallopKind.None;

            switch (venmWScShapGal)
            {
                case zLNPara.Enums.BuildFrame.WScShapGal.None:
                    enmScallopKind = MemberEnums.ScallopKind.None;
                    break;
                case zLNPara.Enums.BuildFrame.WScShapGal.NonScallop:
                    enmScallopKind = MemberEnums.ScallopKind.Weld_NonScalop;
                    break;
            }

            return enmScallopKind;
        }
        /// <summary>
        /// Returns the shortest length among the plate's edges that touch either a material side
        /// face with one of the four listed FaceEx codes or the down face of a Core_Panel plate
        /// lying on an outer panel position; if no edge qualifies, double.MaxValue is returned, so
        /// callers must treat that value as "none found".
        /// </summary>
        private double mmtdGet_Scallop_FLGBackWeldLenMin(Types.PlateParts vobjPlateParts)
        {
            double dblMinLen = double.MaxValue;

            for (int i = 0; i < vobjPlateParts.Figure.Count; i++)
            {
                Types.Figure2D figure = vobjPlateParts.Figure[i];

                // Edges without side info touch nothing and cannot take part in the minimum.
                if (figure.SideInfo == null)
                {
                    continue;
                }

                // This branch tests only ConKind, not SideInfo.Kind, and casts ExtraInfo to the
                // material side type, so a material connection is assumed to always carry that
                // extra info.
                if (figure.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
                {
                    var sidePlate = (Types.Figure2D_SideExMaterial)figure.SideInfo.ExtraInfo;

                    //側面(11;21;31;41)に接する部位の長さのうち最小
                    if (sidePlate.ConKind == Enums.PlateConMatKind.Face &&
                        (sidePlate.FaceEx == 11 || sidePlate.FaceEx == 21 || sidePlate.FaceEx == 31 || sidePlate.FaceEx == 41))
                    {
                        // Example: qualifying edges of lengths 40, 25 and 60 leave dblMinLen at
                        // 25.
                        double dblLen = figure.GetLength();

                        if (dblMinLen > dblLen)
                        {
                            dblMinLen = dblLen;
                        }
                    }
                }
                else if (figure.SideInfo.Kind == Enums.DataType.Core && figure.SideInfo.ConKind == Enums.Figure2DSideConKind.Plate)
                {
                    Types.Core core;
                    // A core ID that cannot be resolved skips the edge silently.
                    bool flag = this.Get_Core(Enums.IDKind.ID, figure.SideInfo.KindID, out core);
                    if (flag)
                    {
                        var corePlateInfo = (Types.Figure2D_SideExPlate)figure.SideInfo.ExtraInfo;

                        //Core板の下面
                        if (core.Plate[corePlateInfo.PlateNo].Kind == Enums.PlateKind.Core_Panel &&
                            corePlateInfo.ConKind == Enums.PlateConKind.Face && corePlateInfo.FaceKind == Enums.PlateFaceKind.Down)
                        {
                            // Searches the spread parts of every panel for the first plate entry
                            // whose PlateNo matches the edge's plate; the three nested loops break
                            // out together once a match is set, so the first match in panel order
                            // wins.
                            Types.CorePanelPlateInfo tmp_CorePlatePartsInfo = null;

                            for (int k = 0; k < core.PanelInfo.Count; k++)
                            {
                                for (int l = 0; l < core.PanelInfo[k].PartsInfo.Count; l++)
                                {
                                    // Parts that are not spread are never searched, so a plate
                                    // that appears only in such parts leaves
                                    // tmp_CorePlatePartsInfo null and the edge is ignored.
                                    if (core.PanelInfo[k].PartsInfo[l].Spread)
                                    {
                                        var corePanelPartsInfo = core.PanelInfo[k].PartsInfo[l];

                                        for (int m = 0; m < corePanelPartsInfo.PLInfo.PlateInfo.Count; m++)
                                        {
                                            //パネル板の中で一致する板番号探す
                                            if (corePanelPartsInfo.PLInfo.PlateInfo[m].PlateNo == corePlateInfo.PlateNo)
                                            {
                                                tmp_CorePlatePartsInfo = corePanelPartsInfo.PLInfo.PlateInfo[m];
                                                break;
                                            }
                                        }
                                        //パネルの中で探索済
                                        if (tmp_CorePlatePartsInfo != null)
                                        {
                                            break;
                                        }
                                    }
                                }
                                if (tmp_CorePlatePartsInfo != null)
                                {
                                    break;
                                }
                            }

                            // Only matches at Up, Dn, Lf or Rg count; any other panel position
                            // leaves the minimum unchanged.
                            if (tmp_CorePlatePartsInfo != null)
                            {
                                //外周?
                                if (tmp_CorePlatePartsInfo.Position == Enums.CorePanelPosition.Up ||
                                    tmp_CorePlatePartsInfo.Position == Enums.CorePanelPosition.Dn ||
                                    tmp_CorePlatePartsInfo.Position == Enums.CorePanelPosition.Lf ||
                                    tmp_CorePlatePartsInfo.Position == Enums.CorePanelPosition.Rg)
                                {
                                    var dblLen = figure.GetLength();

                                    if (dblMinLen > dblLen)
                                    {
                                        //ﾌﾗﾝｼﾞ下側の幅が最も小さい値を保持
                                        dblMinLen = dblLen;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return dblMinLen;
        }
        /// <summary>
        /// Picks one bar-model material for a pair of edges that both touch material parts,
        /// preferring the edge that meets a round or culvert pipe on a side face, and returns null
        /// when no material can be chosen.
        /// </summary>
        private SteelFrame.BarModel.BarTypes.Material mmtdGet_BzMaterial_Fig2(Types.Figure2D vobjFig1, Types.Figure2D vobjFig2)
        {
            var matInfo1_2 = new SteelFrame.BarModel.BarTypes.Material[2];
            var onSideFace1_2 = new bool[2];

            for (int i = 0; i < 2; i++)
            {
                Types.Figure2D figure = (i == 0) ? vobjFig1 : vobjFig2;

                // Edges that are not material-to-material connections leave their slot null and
                // their side-face flag false.
                if (figure.SideInfo == null || figure.SideInfo.Kind != Enums.DataType.Material ||
                    figure.SideInfo.ConKind != Enums.Figure2DSideConKind.Material)
                {
                    continue;
                }

                var sideEx = (Types.Figure2D_SideExMaterial)figure.SideInfo.ExtraInfo;
                Types.Material tmp_Material;
                // A failed material lookup ends the loop, so when it happens on the first edge the
                // second edge is never examined.
                if (!Get_Material(Enums.IDKind.ID, figure.SideInfo.KindID, out tmp_Material))
                {
                    break;
                }

                // PartsNo indexes the material's parts list directly; its BzMatID selects the
                // bar-model record stored in this edge's slot.
                Types.MaterialParts matParts = tmp_Material.Parts[(int)sideEx.PartsNo];
                Get_BzMaterial(matParts.BzMatID, out matInfo1_2[i]);

                // Only the two pipe shapes can set the side-face flag; for every other shape the
                // flag stays false.
                if (matInfo1_2[i].Shape == SteelFrame.BarModel.BarEnums.Shape.丸パイプ || matInfo1_2[i].Shape == SteelFrame.BarModel.BarEnums.Shape.暗渠ﾊﾟｲﾌﾟ)
                {
                    switch (matParts.Set)
                    {
                        //縦置き
                        case Enums.MaterialSet.VerticalUpLeft:
                        case Enums.MaterialSet.VerticalUpRight:
                        case Enums.MaterialSet.VerticalDownLeft:
                        case Enums.MaterialSet.VerticalDownRight:
                            // For vertical placements faces 1 and 3 count as side faces; for
                            // horizontal placements (below) faces 2 and 4 do, so the same face
                            // number can mean a side face or not depending on Set.
                            if (sideEx.FaceNo == 1 || sideEx.FaceNo == 3)
                            {
                                onSideFace1_2[i] = true;
                            }
                            break;
                        //横置き
                        case Enums.MaterialSet.HorizontalLeftUp:
                        case Enums.MaterialSet.HorizontalLeftDown:
                        case Enums.MaterialSet.HorizontalRightUp:
                        case Enums.MaterialSet.HorizontalRightDown:
                            if (sideEx.FaceNo == 2 || sideEx.FaceNo == 4)
                            {
                                onSideFace1_2[i] = true;
                            }
                            break;
                    }
                }
            }

            // No usable material on either edge gives null.
            if (matInfo1_2[0] == null && matInfo1_2[1] == null)
            {
                return null;
            }

            // Outcomes when the second slot is set: a null first slot takes the second; with both
            // set and the same KindID the first is kept; with different KindIDs the edge flagged
            // as on a side face wins, and if both or neither are flagged the result is null. With
            // only the first slot set it is returned unchanged.
            if (matInfo1_2[1] != null)
            {
                if (matInfo1_2[0] == null)
                {
                    matInfo1_2[0] = matInfo1_2[1];
                }
                else if (vobjFig1.SideInfo.KindID != vobjFig2.SideInfo.KindID)
                {
                    if (!onSideFace1_2[0] && onSideFace1_2[1])
                    {
                        matInfo1_2[0] = matInfo1_2[1];
                    }
                    else if (!(onSideFace1_2[0] && !onSideFace1_2[1]))
                    {
                        matInfo1_2[0] = null;
                    }
                }
            }

            return matInfo1_2[0];
        }
        #endregion

        /// <summary>
        ///    母材ﾛｰﾙR
        ///    同じ材料部位に接する2辺から母材のﾛｰﾙRを取得
        /// </summary>
        /// <param name="vobj_zLNSFDLiner">ｸﾗｽzLNSFDLiner</param>
        /// <param name="vobjFig1">FigureData</param>
        /// <param name="vobjFig2">FigureData</param>
        /// <returns>母材のﾛｰﾙR(無い場合は0)</returns>
        public static double mmtdGet_Scallop_MatRollR(zLNSFDLiner vobj_zLNSFDLiner,
                                                        Types.Figure2D vobjFig1,
                                                        Types.Figure2D vobjFig2)
        {
            // C，Sから作る角ﾊﾟｲﾌﾟの部位は除外する
            // 無い場合は　0を返し、作らない
            SteelFrame.BarModel.BarTypes.Material vobjMatInfo1 = null;
            // Both edges must touch the same object (same Kind and KindID) through a material
            // connection, and, checked next, the same material part, or the result is 0.
            if (vobjFig1.SideInfo != null && vobjFig2.SideInfo != null &&
                        vobjFig1.SideInfo.Kind == vobjFig2.SideInfo.Kind && vobjFig1.SideInfo.KindID == vobjFig2.SideInfo.KindID &&
                        vobjFig1.SideInfo.ConKind == vobjFig2.SideInfo.ConKind && vobjFig1.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
            {
                var Fig_SideEx1_2 = new Types.Figure2D_SideExMaterial[2];
                Fig_SideEx1_2[0] = (Types.Figure2D_SideExMaterial)vobjFig1.SideInfo.ExtraInfo;
                Fig_SideEx1_2[1] = (Types.Figure2D_SideExMaterial)vobjFig2.SideInfo.ExtraInfo;
                if (Fig_SideEx1_2[0].PartsNo== Fig_SideEx1_2[1].PartsNo)
                {
                    Types.MaterialParts vobjMat_PartsInfo1 = null;
                    // Core objects keep their material parts in a Material array indexed the same
                    // way as a Material object's Parts; any other Kind leaves the parts info null
                    // and the result 0.
                    switch (vobjFig1.SideInfo.Kind)
                    {
                        case Enums.DataType.Material:
                            {
                                Types.Material tmp_Material;
                                bool flag = vobj_zLNSFDLiner.Get_Material(
                                    Enums.IDKind.ID,
                                    vobjFig1.SideInfo.KindID,
                                    out tmp_Material);
                                if (flag)
                                {
                                    vobjMat_PartsInfo1 = tmp_Material.Parts[(int)Fig_SideEx1_2[0].PartsNo];
                                }
                                break;
                            }
                        case Enums.DataType.Core:
                            {
                                Types.Core tmp_Core3;
                                bool flag = vobj_zLNSFDLiner.Get_Core(
                                    Enums.IDKind.ID,
                                    vobjFig1.SideInfo.KindID,
                                    out tmp_Core3);
                                if (flag)
                                {
                                    vobjMat_PartsInfo1 = tmp_Core3.Material[(int)Fig_SideEx1_2[0].PartsNo];
                                }
                                break;
                            }
                    }
                    // The bar material is kept only if the FaceEx pair passes the checks below;
                    // any failing check nulls it, which makes the method return 0.
                    if (vobjMat_PartsInfo1 != null)
                    {
                        //母材を見て　ｵﾌﾟｼｮﾝを決める
                        vobj_zLNSFDLiner.Get_BzMaterial(vobjMat_PartsInfo1.BzMatID, out vobjMatInfo1);
                        //加工箇所は　側面(primのみﾁｪｯｸ対象)to側面
                        if (vobjMatInfo1.Shape == SteelFrame.BarModel.BarEnums.Shape.Tman1002 || vobjMatInfo1.Shape == SteelFrame.BarModel.BarEnums.Shape.花弁)
                        {
                            if (Fig_SideEx1_2[0].FaceEx != 0 || Fig_SideEx1_2[1].FaceEx != 0)
                            {
                                vobjMatInfo1 = null;
                            }
                        }
                        else if (Fig_SideEx1_2[0].FaceEx == 0)
                        {
                            if (Fig_SideEx1_2[1].FaceEx == 0)
                            {
                                vobjMatInfo1 = null;
                            }
                            else if (Fig_SideEx1_2[1].FaceEx.ToString().Substring(1, 1) == "1")
                            {
                                Enums.MaterialCoordFace tmp_MaterialCoordFace = Get_MaterialCoordFace(vobjMat_PartsInfo1, Fig_SideEx1_2[0].FaceNo);
                                if (tmp_MaterialCoordFace != Enums.MaterialCoordFace.Channel)
                                {
                                    vobjMatInfo1 = null;
                                }
                            }
                            else
                            {
                                vobjMatInfo1 = null;
                            }
                        }
                        else
                        {
                            if (Fig_SideEx1_2[1].FaceEx != 0)
                            {
                                vobjMatInfo1 = null;
                            }
                            else
                            {
                                // Here the first edge holds the nonzero FaceEx and the second
                                // holds 0, the mirror of the branch above.
                                if (Fig_SideEx1_2[0].FaceEx.ToString().Substring(1, 1) != "1")
                                {
                                    vobjMatInfo1 = null;
                                }
                                else
                                {

                                    //　ここで入れ換える		
                                    // 左端の溶接をもっておいておくことにする
                                    Geometry.CommonUtil.Swap<Types.Figure2D_SideExMaterial>(ref Fig_SideEx1_2[0], ref Fig_SideEx1_2[1]);

                                    Enums.MaterialCoordFace tmp_MaterialCoordFace = Get_MaterialCoordFace(vobjMat_PartsInfo1, Fig_SideEx1_2[0].FaceNo);
                                    if (tmp_MaterialCoordFace != Enums.MaterialCoordFace.Channel)
                                    {
                                        vobjMatInfo1 = null;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (vobjMatInfo1 == null)
            {
                return 0.0;
            }

            // Shapes for which Check_ShapeBuild returns true get no roll radius.
            if (SteelFrame.BarModel.Check_ShapeBuild(vobjMatInfo1.Shape))
            {
                return 0.0;
            }

            // Some shapes give R1 directly; Tman1002 and T600175 subtract WT, and H3601025 and
            // Tman2002 subtract FT. Shapes listed with no assignment, and any shape not listed,
            // leave outerR at 0.
            double outerR = 0;
            switch (vobjMatInfo1.Shape)
            {
                //各設置されている母材(Sｸﾞﾘｯﾄﾞ、短ﾊﾟｲﾌﾟ、ディボングリッド)に溶接がされていたら		
                //扇の上弦を渡す		
                case SteelFrame.BarModel.BarEnums.Shape.丸棒:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.角パイプ:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.丸パイプ:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Tman1002:
                    outerR = (vobjMatInfo1.R1 - vobjMatInfo1.WT);
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.H3601025:
                    outerR = (vobjMatInfo1.R1 - vobjMatInfo1.FT);
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.C800:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.花弁溝:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Tman2002:
                    outerR = (vobjMatInfo1.R1 - vobjMatInfo1.FT);
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.T600175:
                    outerR = (vobjMatInfo1.R1 - vobjMatInfo1.WT);
                    break;
                //以下は扇指定なし gtk120			
                case SteelFrame.BarModel.BarEnums.Shape.Cﾁｬﾝﾈﾙ:
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.暗渠ﾊﾟｲﾌﾟ:
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.花弁:
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.I鋼ﾊﾟｲﾌﾟ:
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Hﾊﾟｲﾌﾟ無し:
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.ただ屑:
                    break;
            }

            // A thickness larger than R1 would give a negative radius, so it is clamped: R1 = 12
            // with WT = 15 gives -3, which becomes 0.
            if (outerR < 0)
                outerR = 0;

            return outerR;
        }

        #region    先頭部位のｽﾞ情報を取得refの情報もｾｯﾄ
        /// <summary>
        /// Returns the outer roll radius R1 of the material part shared by two edges. It uses the
        /// same pairing checks as mmtdGet_Scallop_MatRollR, but both FaceEx values must be 0 for
        /// every shape, and no thickness is subtracted from R1.
        /// </summary>
        public static double mmtdGet_Scallop_MatRollOutlineR(zLNSFDLiner vobj_zLNSFDLiner,
                                                                    Types.Figure2D vobjFig1,
                                                                    Types.Figure2D vobjFig2)
        {
            SteelFrame.BarModel.BarTypes.Material vobjMatInfo1 = null;

            if (vobjFig1.SideInfo != null && vobjFig2.SideInfo != null &&
                        vobjFig1.SideInfo.Kind == vobjFig2.SideInfo.Kind && vobjFig1.SideInfo.KindID == vobjFig2.SideInfo.KindID &&
                        vobjFig1.SideInfo.ConKind == vobjFig2.SideInfo.ConKind && vobjFig1.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
            {
                var Fig_SideEx1_2 = new Types.Figure2D_SideExMaterial[2];
                Fig_SideEx1_2[0] = (Types.Figure2D_SideExMaterial)vobjFig1.SideInfo.ExtraInfo;
                Fig_SideEx1_2[1] = (Types.Figure2D_SideExMaterial)vobjFig2.SideInfo.ExtraInfo;
                if (Fig_SideEx1_2[0].PartsNo== Fig_SideEx1_2[1].PartsNo)
                {
                    Types.MaterialParts vobjMat_PartsInfo1 = null;
                    switch (vobjFig1.SideInfo.Kind)
                    {
                        case Enums.DataType.Material:
                            {
                                Types.Material tmp_Material;
                                bool flag = vobj_zLNSFDLiner.Get_Material(
                                    Enums.IDKind.ID,
                                    vobjFig1.SideInfo.KindID,
                                    out tmp_Material);

                                if (flag)
                                {
                                    vobjMat_PartsInfo1 = tmp_Material.Parts[(int)Fig_SideEx1_2[0].PartsNo];
                                }
                                break;
                            }
                        case Enums.DataType.Core:
                            {
                                Types.Core tmp_Core3;
                                bool flag = vobj_zLNSFDLiner.Get_Core(Enums.IDKind.ID, vobjFig1.SideInfo.KindID, out tmp_Core3);
                                if (flag)
                                {
                                    vobjMat_PartsInfo1 = tmp_Core3.Material[(int)Fig_SideEx1_2[0].PartsNo];
                                }
                                break;
                            }
                    }
                    if (vobjMat_PartsInfo1 != null)
                    {
                        vobj_zLNSFDLiner.Get_BzMaterial(vobjMat_PartsInfo1.BzMatID, out vobjMatInfo1);
                        //加工箇所は　側面(primのみﾁｪｯｸ対象)to側面
                        if (Fig_SideEx1_2[0].FaceEx != 0 || Fig_SideEx1_2[1].FaceEx != 0)
                        {
                            vobjMatInfo1 = null;
                        }
                    }
                }
            }

            if (vobjMatInfo1 == null)
            {
                return 0.0;
            }

            if (SteelFrame.BarModel.Check_ShapeBuild(vobjMatInfo1.Shape))
            {
                return 0.0;
            }

            double outerR = 0;
            // Only these five shapes return R1; every other shape returns 0. For example, Tman1002
            // with R1 = 12 and WT = 15 gives 12 here, while mmtdGet_Scallop_MatRollR gives 0 for
            // it.
            switch (vobjMatInfo1.Shape)
            {
                //各設置されている母材(Sｸﾞﾘｯﾄﾞ、短ﾊﾟｲﾌﾟ、ディボングリッド)に溶接がされていたら		
                //扇の上弦を渡す		
                case SteelFrame.BarModel.BarEnums.Shape.Tman1002:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.H3601025:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.Tman2002:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.T600175:
                    outerR = vobjMatInfo1.R1;
                    break;
                case SteelFrame.BarModel.BarEnums.Shape.角形鋼管:
                    outerR = vobjMatInfo1.R1;
                    break;
            }

            if (outerR < 0)
                outerR = 0;

            return outerR;
        }
        #endregion

        #region    mstJointの部材T側の切欠きを取る
        /// <summary>
        /// Reads the scallop kind, radius and angle of a steel-master joint from the web-side
        /// record that matches its kind (the Gst record for Gs2, Web for SupGusset, W for the
        /// others).
        /// </summary>
        private static void msubGet_Scallop_MstJoint(
                                 ref SteelMaster vobj_zLNBzMst,
                                 int vintMst_JointID,
                                 out SteelMaster.Enums.CommonEnums.Scallop renmScallopKind,
                                 out double rdblScallopRad,
                                 out double rdblScallop_AngR)
        {
            // These defaults are what the caller receives when the joint ID is not found or the
            // joint kind is not one of the six handled below.
            renmScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Parameter;
            rdblScallopRad = 0.0;
            rdblScallop_AngR = 0.0;
            SteelMaster.Models.Joint joint;
            if (!vobj_zLNBzMst.GetData_Joint(vintMst_JointID, out joint))
            {
                return;
            }

            switch (joint.Kind)
            {
                case SteelMaster.Enums.Joint.Kind.Gst:
                    renmScallopKind = joint.Info_Gst.W.ScallopKind;
                    rdblScallopRad = joint.Info_Gst.W.ScallopRad;
                    rdblScallop_AngR = joint.Info_Gst.W.Scallop_AngR;
                    break;
                case SteelMaster.Enums.Joint.Kind.WGs:
                    renmScallopKind = joint.Info_WGst.W.ScallopKind;
                    rdblScallopRad = joint.Info_WGst.W.ScallopRad;
                    rdblScallop_AngR = joint.Info_WGst.W.Scallop_AngR;
                    break;
                case SteelMaster.Enums.Joint.Kind.Gs2:
                    renmScallopKind = joint.Info_Gs2.Gst.ScallopKind;
                    rdblScallopRad = joint.Info_Gs2.Gst.ScallopRad;
                    rdblScallop_AngR = joint.Info_Gs2.Gst.Scallop_AngR;
                    break;
                case SteelMaster.Enums.Joint.Kind.Stiffner:
                    renmScallopKind = joint.Info_Sti.W.ScallopKind;
                    rdblScallopRad = joint.Info_Sti.W.ScallopRad;
                    rdblScallop_AngR = joint.Info_Sti.W.Scallop_AngR;
                    break;
                case SteelMaster.Enums.Joint.Kind.SupGusset:
                    renmScallopKind = joint.Info_SupGusset.Web.ScallopKind;
                    rdblScallopRad = joint.Info_SupGusset.Web.ScallopRad;
                    rdblScallop_AngR = joint.Info_SupGusset.Web.Scallop_AngR;
                    break;
                case SteelMaster.Enums.Joint.Kind.ConGusset:
                    renmScallopKind = joint.Info_ConGusset.W.ScallopKind;
                    rdblScallopRad = joint.Info_ConGusset.W.ScallopRad;
                    rdblScallop_AngR = joint.Info_ConGusset.W.Scallop_AngR;
                    break;
            }
        }
        #endregion

        #region    mstPartsの部材T側の切欠きを取る
        /// <summary>
        /// Reads the scallop kind, radius and angle of a steel-master part; only DRib and Sti parts
        /// carry them, and every other kind, or an unknown ID, leaves Parameter with zero radius
        /// and angle.
        /// </summary>
        private static void msubGet_Scallop_MstParts(ref SteelMaster vobj_zLNBzMst,
                                                        int vintMst_PartsID,
                                                        out SteelMaster.Enums.CommonEnums.Scallop renmScallopKind,
                                                        out double rdblScallopRad,
                                                        out double rdblScallop_AngR)
        {
            renmScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Parameter;
            rdblScallopRad = 0.0;
            rdblScallop_AngR = 0.0;

            SteelMaster.Models.Parts parts;
            if (!vobj_zLNBzMst.GetData_Parts(vintMst_PartsID, out parts))
            {
                return;
            }

            switch (parts.Kind)
            {
                case SteelMaster.Enums.Parts.Kind.DRib:
                    renmScallopKind = parts.Info_DRib.ScallopKind;
                    rdblScallopRad = parts.Info_DRib.ScallopRad;
                    rdblScallop_AngR = parts.Info_DRib.Scallop_AngR;
                    // A DRib Fillet setting is reported as Scallop with radius 0, while its angle
                    // value is kept.
                    if (renmScallopKind == SteelMaster.Enums.CommonEnums.Scallop.Fillet)
                    {
                        renmScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Scallop;
                        rdblScallopRad = 0.0;
                    }
                    break;
                case SteelMaster.Enums.Parts.Kind.Sti:
                    renmScallopKind = parts.Info_Sti.ScallopKind;
                    rdblScallopRad = parts.Info_Sti.ScallopRad;
                    rdblScallop_AngR = parts.Info_Sti.Scallop_AngR;
                    break;
                default:
                    break;
            }
        }
        #endregion

        #endregion
        #endregion
    }
}
