/*
 * Finds, for a joint detail or a core, the part and face of a member that carries the most figure
 * length, plus a few related lookups. Both face searches follow one path. They gather the
 * connecting plates and walk every plate-part figure whose side info points at the target. Each
 * figure's length is added to a running total per part/face or panel/part/face key, and the key
 * with the largest total is returned. The core search first builds lookup dictionaries from the
 * core's panels, so that a figure's partner number can be turned into a panel position. The other
 * methods pick plate indices by partner, resolve a column name by walking down through cores, and
 * read a bolt connection's part and face.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Geometry;

namespace LN
{
    /// <summary>
    /// LN接合面検索処理
    /// </summary>

    public partial class zLNSFDLiner
    {
        /// <summary>
        /// [索引]指定接合詳細Tによる主材位置返還処理
        /// </summary>
        /// <param name="vintMaterialID">指定主材</param>
        /// <param name="vobjJointT">指定接合詳細T</param>
        /// <param name="rbytPartsNo">部位</param>
        /// <param name="rbytFaceNo">面</param>
        /// <returns>True:正常に終了した場合、False:エラーが発生した場合</returns>
        /// <remarks>指定部材ID,指定接合詳細Tに存在する①部材によって負担する部分を求める②溶接で部材が0件なら、指定主材の端点で定義する③それ以外なら負担長が最大の部位・面で返還する</remarks>
        public bool Get_ConFace_JointT(int vintMaterialID, Types.JointT vobjJointT, out byte rbytPartsNo, out byte rbytFaceNo)
        {
            // These defaults stay in the outputs on every false return. They also stay on a true
            // return when no total exceeds 0.0, because the max search below only overwrites them
            // on a strictly larger length.
            rbytPartsNo = 0;
            rbytFaceNo = 1;

            //////////////////////////////////////////////////
            //①部材によって負担する部分を取得

            var colPlate = new List<Types.Plate>();

            //接合部端のデータ格納Ｍ
            if (vobjJointT.Kind == Enums.JointTKind.Weld || vobjJointT.Kind == Enums.JointTKind.WeldAuto)
            {
                //主材取得ﾁｪｯｸ
                Types.Material Main;
                // For a weld, the plates come from the member named in ConSub, not from the
                // joint's own plate list. A failed lookup of that member ends the whole search
                // with false.
                bool bolRet = this.Get_Material(Enums.IDKind.ID, vobjJointT.ConSub.ID, out Main);
                if (bolRet == false) { return false; }

                //部材を格納
                for (int i = 0; i < Main.Parts.Count; i++)
                {
                    //部材
                    for (int j = 0; j < Main.Parts[i].Plate.Count; j++)
                    {
                        // Every plate of every part is taken, whatever its kind, unlike the
                        // non-weld branch, which filters by plate kind.
                        colPlate.Add(Main.Parts[i].Plate[j]);
                    }
                }
                // A weld member with no plates has no figures to measure. The answer therefore
                // falls back to that member's end connection on the joint's side: Start reads LF,
                // and any other edge reads RG.
                if (colPlate.Count == 0)
                {
                    //部材が無いなら主材の端点を設定
                    if (vobjJointT.ConSub.Edge == Enums.MaterialEdge.Start)
                    {
                        rbytPartsNo = Main.LF.PartsNo;
                        rbytFaceNo = Main.LF.FaceNo;
                    }
                    else
                    {
                        rbytPartsNo = Main.RG.PartsNo;
                        rbytFaceNo = Main.RG.FaceNo;
                    }
                    return true;
                }
            }
            else
            {
                // Only gusset, brace sheet, ready-made brace sheet and corner piece plates count
                // toward the carried length here; other plate kinds in the joint are ignored.
                for (int i = 0; i < vobjJointT.Plate.Count; i++)
                {
                    var plate = vobjJointT.Plate[i];
                    if (plate.Kind == Enums.PlateKind.Gusset ||
                        plate.Kind == Enums.PlateKind.Brace_Sheet ||
                        plate.Kind == Enums.PlateKind.ReadyBraceSheet ||
                        plate.Kind == Enums.PlateKind.PieceCorner)
                    {
                        colPlate.Add(plate);
                    }
                }
            }

            //////////////////////////////////////////////////
            //②部位・面で負担する図形長を求める

            //負担長計上Ｄ
            var colFaceLen = new Dictionary<MaterialTypes.PartsFaceKey, double>();

            //部材を追跡
            for (int i = 0; i < colPlate.Count; i++)
            {
                Types.Plate plate = colPlate[i];

                //部位を追跡
                for (int j = 0; j < plate.Parts.Count; j++)
                {
                    Types.PlateParts parts = plate.Parts[j];

                    //図形を追跡
                    for (int k = 0; k < parts.Figure.Count; k++)
                    {
                        Types.Figure2D figure = parts.Figure[k];
                        // A figure without side info has no partner and cannot add length to any
                        // face.
                        if (figure.SideInfo == null) { continue; }

                        //主材と接している？
                        if (figure.SideInfo.Kind != Enums.DataType.Material || figure.SideInfo.KindID != vintMaterialID) { continue; }
                        // The extra info is cast straight to Figure2D_SideExMaterial. A side of
                        // Kind Material is expected to carry that type, and any other type would
                        // make the cast throw.
                        Types.Figure2D_SideExMaterial extra = (Types.Figure2D_SideExMaterial)figure.SideInfo.ExtraInfo;

                        //面接合？
                        if (extra.ConKind != Enums.PlateConMatKind.Face) { continue; }
                        // Figures whose FaceEx is 11, 21, 31 or 41 are left out of the totals even
                        // though they are face joints.
                        if (extra.FaceEx == 11 || extra.FaceEx == 21 || extra.FaceEx == 31 || extra.FaceEx == 41) { continue; }
                        MaterialTypes.PartsFaceKey key = new MaterialTypes.PartsFaceKey(extra.PartsNo, extra.FaceNo);

                        //部位・面を取得できる
                        double dblFaceLen;
                        // Lengths are summed per part/face key, so several short figures on one
                        // face can outweigh one long figure on another. For example, 200 + 250 on
                        // part 1, face 2 gives 450, which beats 400 on part 2, face 1.
                        if (colFaceLen.TryGetValue(key, out dblFaceLen) == false)
                        {
                            colFaceLen.Add(key, figure.GetLength());
                        }
                        else
                        {
                            dblFaceLen += figure.GetLength();
                            colFaceLen[key] = dblFaceLen;
                        }
                    }
                }
            }

            //////////////////////////////////////////////////
            //③最大となる部位・面を検索

            if (colFaceLen.Count == 0) { return false; }

            // An empty total table has already returned false with the defaults. The search starts
            // at 0.0 and uses a strict comparison, so a tie keeps the key met first in
            // enumeration.
            double dblMax = 0.0;
            foreach (var data in colFaceLen)
            {
                if (dblMax < data.Value)
                {
                    rbytPartsNo = data.Key.PartsNo;
                    rbytFaceNo = data.Key.FaceNo;
                    dblMax = data.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// [索引]指定コア・指定接合詳細Tによるパネル・部位位置返還処理(中抜きコアで使用)
        /// </summary>
        /// <param name="vintCoreID">指定コア</param>
        /// <param name="vintJointTID">指定接合詳細T</param>
        /// <param name="rbytPanelInfoNo">パネルListindex</param>
        /// <param name="rbytPartsInfoNo">部位Listindex</param>
        /// <param name="rbytFaceNo">面</param>
        /// <returns>True:正常に終了した場合、False:エラーが発生した場合</returns>
        /// <remarks>指定コアID,指定接合詳細Tに存在する①部材によって負担する部分を求める②負担長が最大のパネル,部位,面で返還する</remarks>
        public bool Get_ConFace_JointT_Core(int vintCoreID, int vintJointTID, out byte rbytPanelInfoNo, out byte rbytPartsInfoNo, out byte rbytFaceNo)
        {
            // The same default rule as Get_ConFace_JointT applies: these values remain on every
            // false return and on a true return whose totals never exceed 0.0.
            rbytPanelInfoNo = 0;
            rbytPartsInfoNo = 0;
            rbytFaceNo = 1;

            //指定接合詳細Tの抽出
            Types.JointT objJointT;
            // Unlike Get_ConFace_JointT, this method takes only an ID and has no weld fallback; a
            // weld joint simply returns false just below.
            bool bolRet = this.Get_JointT(Enums.IDKind.ID, vintJointTID, out objJointT);
            if (bolRet == false) { return false; }

            //部材を格納するリスト作成
            var relPlate = new List<Types.Plate>();

            //溶接の場合はエラー終了
            if (objJointT.Kind == Enums.JointTKind.Weld || objJointT.Kind == Enums.JointTKind.WeldAuto) { return false; }

            // The same four plate kinds kept by the non-weld branch of Get_ConFace_JointT are
            // collected here.
            for (int i = 0; i < objJointT.Plate.Count; i++)
            {
                var plate = objJointT.Plate[i];
                if (plate.Kind == Enums.PlateKind.Gusset ||
                    plate.Kind == Enums.PlateKind.Brace_Sheet ||
                    plate.Kind == Enums.PlateKind.ReadyBraceSheet ||
                    plate.Kind == Enums.PlateKind.PieceCorner)
                {
                    relPlate.Add(plate);
                }
            }

            //////////////////////////////////////////////////
            //②部位・面で負担する図形長を求める

            //指定コアの抽出
            Types.Core objCore;
            // The core must exist, because its panel layout drives the key dictionaries built
            // next.
            bolRet = this.Get_Core(Enums.IDKind.ID, vintCoreID, out objCore);
            if (bolRet == false) { return false; }

            //検索用Ｄ
            Dictionary<int, MaterialTypes.PanelPartsFaceKey> relKey_Material;
            Dictionary<MaterialTypes.CorePanelSearchKey_Plate, MaterialTypes.PanelPartsFaceKey> relKey_Plate;
            // relKey_Material maps a member number to a panel/part position. relKey_Plate maps a
            // plate number plus face kind to a panel/part/face. Both are rebuilt on every call.
            msubMake_CorePanelSearchKey(objCore, out relKey_Material, out relKey_Plate);

            //発見した場所
            MaterialTypes.PanelPartsFaceKey robjFace = null;

            //負担長計上Ｄ
            Dictionary<MaterialTypes.PanelPartsFaceKey, double> colFaceLen = new Dictionary<MaterialTypes.PanelPartsFaceKey, double>();

            //部材を追跡
            for (int i = 0; i < relPlate.Count; i++)
            {
                Types.Plate plate = relPlate[i];

                //部位を追跡
                for (int j = 0; j < plate.Parts.Count; j++)
                {
                    Types.PlateParts parts = plate.Parts[j];

                    //図形を追跡
                    for (int k = 0; k < parts.Figure.Count; k++)
                    {
                        Types.Figure2D figure = parts.Figure[k];
                        if (figure.SideInfo == null) { continue; }

                        // Only figures whose side points at this core are measured.
                        // SideInfo.ConKind then says whether the partner is a member of the core
                        // or a plate in it.
                        if (figure.SideInfo.Kind == Enums.DataType.Core && figure.SideInfo.KindID == vintCoreID)
                        {
                            //対象
                            if (figure.SideInfo.ConKind == Enums.Figure2DSideConKind.Material)
                            {
                                // As in Get_ConFace_JointT, the extra info is cast straight to the
                                // member type, and only face joints outside the excluded FaceEx
                                // values go on.
                                Types.Figure2D_SideExMaterial objEx = (Types.Figure2D_SideExMaterial)figure.SideInfo.ExtraInfo;

                                //面接合？
                                if (objEx.ConKind != Enums.PlateConMatKind.Face) { continue; }
                                if (objEx.FaceEx == 11 || objEx.FaceEx == 21 || objEx.FaceEx == 31 || objEx.FaceEx == 41) { continue; }

                                //面情報を格納
                                if (relKey_Material.TryGetValue(objEx.PartsNo, out robjFace) == false) { continue; }
                                // The value found is the object stored in relKey_Material, built
                                // with face 0. This line writes the figure's face number into that
                                // shared entry, so it is overwritten at every member hit; that is
                                // why a separate key is built below.
                                robjFace.FaceNo = objEx.FaceNo;
                            }
                            else if (figure.SideInfo.ConKind == Enums.Figure2DSideConKind.Plate)
                            {
                                //切板
                                Types.Figure2D_SideExPlate objEx = (Types.Figure2D_SideExPlate)figure.SideInfo.ExtraInfo;

                                //面接合？
                                if (objEx.ConKind != Enums.PlateConKind.Face) { continue; }

                                //面情報を格納
                                MaterialTypes.CorePanelSearchKey_Plate objKey = new MaterialTypes.CorePanelSearchKey_Plate(objEx.PlateNo, objEx.FaceKind);
                                // Plate partners keep the face that msubMake_CorePanelSearchKey
                                // fixed from the plate's panel position. A plate/face pair missing
                                // from the dictionary is skipped.
                                if (relKey_Plate.TryGetValue(objKey, out robjFace) == false) { continue; }
                            }
                            if (robjFace == null) { continue; }

                            // A new key is copied from the found entry, so the totals table does
                            // not hold the lookup object whose FaceNo keeps being rewritten.
                            MaterialTypes.PanelPartsFaceKey key = new MaterialTypes.PanelPartsFaceKey(robjFace.PanelNo, robjFace.PartsNo, robjFace.FaceNo);

                            //部位・面を取得できる
                            double dblFaceLen;
                            // Totals add up per panel/part/face key. For example, two figures of
                            // 150 and 300 against panel 0, part 1, face 2 give 450 for that key.
                            if (colFaceLen.TryGetValue(key, out dblFaceLen) == false)
                            {
                                colFaceLen.Add(key, figure.GetLength());
                            }
                            else
                            {
                                dblFaceLen += figure.GetLength();
                                colFaceLen[key] = dblFaceLen;
                            }
                        }
                    }
                }
            }
            // No qualifying figure touched the core, so false is returned and the defaults stay in
            // the outputs.
            if (colFaceLen.Count == 0) { return false; }

            //////////////////////////////////////////////////
            //③最大となる部位・面を検索

            double dblMax = 0.0;
            // The comparison is strict and starts from 0.0, so a tie keeps the first key
            // enumerated, and the three outputs always come from the same key.
            foreach (var data in colFaceLen)
            {
                if (dblMax < data.Value)
                {
                    rbytPanelInfoNo = data.Key.PanelNo;
                    rbytPartsInfoNo = data.Key.PartsNo;
                    rbytFaceNo = data.Key.FaceNo;
                    dblMax = data.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// [索引]検索キー作成(コア)
        /// </summary>
        /// <param name="vobjCore">指定コア</param>
        /// <param name="rcolKey_Material">主材Ｋｅｙ</param>
        /// <param name="rcolKey_Plate">切板Ｋｅｙ</param>
        /// <remarks>指定図形の接合相手IDからパネル位置№を検索するためのDictionaryを作成する</remarks>
        private void msubMake_CorePanelSearchKey(Types.Core vobjCore, out Dictionary<int, MaterialTypes.PanelPartsFaceKey> rcolKey_Material, out Dictionary<MaterialTypes.CorePanelSearchKey_Plate, MaterialTypes.PanelPartsFaceKey> rcolKey_Plate)
        {
            // Both dictionaries are created fresh and filled from every panel and part of the
            // core. Positions are stored as byte indices into PanelInfo and PartsInfo, so the cast
            // truncates any index above 255.
            rcolKey_Material = new Dictionary<int, MaterialTypes.PanelPartsFaceKey>();
            rcolKey_Plate = new Dictionary<MaterialTypes.CorePanelSearchKey_Plate, MaterialTypes.PanelPartsFaceKey>();

            //パネルを追跡
            for (int i = 0; i < vobjCore.PanelInfo.Count; i++)
            {
                //部位を追跡
                for (int j = 0; j < vobjCore.PanelInfo[i].PartsInfo.Count; j++)
                {
                    // A part that is not spread is a single member, found later by its MaterialNo.
                    // A spread part is split into plates, each found by plate number and face
                    // kind.
                    if (vobjCore.PanelInfo[i].PartsInfo[j].Spread == false)
                    {
                        //材料
                        MaterialTypes.PanelPartsFaceKey key = new MaterialTypes.PanelPartsFaceKey((byte)i, (byte)j, 0);
                        // Face 0 is a placeholder; the caller writes in the face number from the
                        // figure's own extra info. Add throws if two parts share a MaterialNo.
                        rcolKey_Material.Add(vobjCore.PanelInfo[i].PartsInfo[j].MaterialNo, key);
                    }
                    else
                    {
                        //切板
                        for (int k = 0; k < vobjCore.PanelInfo[i].PartsInfo[j].PLInfo.PlateInfo.Count; k++)
                        {
                            // In the VC and HC cases new Key_Plate and Key_Part objects are made
                            // for the second entry, so each entry keeps its own face. Add also
                            // throws on a duplicate plate/face key.
                            MaterialTypes.CorePanelSearchKey_Plate Key_Plate = new MaterialTypes.CorePanelSearchKey_Plate(vobjCore.PanelInfo[i].PartsInfo[j].PLInfo.PlateInfo[k].PlateNo, Enums.PlateFaceKind.Up);
                            // The plate's position in the panel decides the face number given to
                            // its Up-face key. A position not listed in the switch adds no entry.
                            MaterialTypes.PanelPartsFaceKey Key_Part = new MaterialTypes.PanelPartsFaceKey((byte)i, (byte)j, 0);

                            switch (vobjCore.PanelInfo[i].PartsInfo[j].PLInfo.PlateInfo[k].Position)
                            {
                                // For the Up face alone: position Up gives face 2, Dn gives face
                                // 4, Lf gives face 3 and Rg gives face 1.
                                case Enums.CorePanelPosition.Up:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 2;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                                case Enums.CorePanelPosition.Dn:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 4;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                                case Enums.CorePanelPosition.Lf:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 3;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                                case Enums.CorePanelPosition.Rg:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 1;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                                // VC registers both sides of the plate: its Up face gives face 1
                                // and its Down face gives face 3.
                                case Enums.CorePanelPosition.VC:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 1;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    Key_Plate = new MaterialTypes.CorePanelSearchKey_Plate(vobjCore.PanelInfo[i].PartsInfo[j].PLInfo.PlateInfo[k].PlateNo, Enums.PlateFaceKind.Down);
                                    Key_Part = new MaterialTypes.PanelPartsFaceKey((byte)i, (byte)j, 3);
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                                // HC also registers both sides: its Up face gives face 4 and its
                                // Down face gives face 2.
                                case Enums.CorePanelPosition.HC:
                                    Key_Plate.PlateFaceKind = Enums.PlateFaceKind.Up;
                                    Key_Part.FaceNo = 4;
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    Key_Plate = new MaterialTypes.CorePanelSearchKey_Plate(vobjCore.PanelInfo[i].PartsInfo[j].PLInfo.PlateInfo[k].PlateNo, Enums.PlateFaceKind.Down);
                                    Key_Part = new MaterialTypes.PanelPartsFaceKey((byte)i, (byte)j, 2);
                                    rcolKey_Plate.Add(Key_Plate, Key_Part);
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// [索引]指定接合相手に接する接合詳細Bの部材番号取得
        /// </summary>
        /// <param name="vobjJointBase">指定接合詳細B</param>
        /// <param name="vobjConData">指定接合相手</param>
        /// <param name="rcolPlateNo">部材Listindex</param>
        public void Get_JointBasePlate_ConData(Types.JointBase vobjJointBase, Types.DataInfo vobjConData, out List<int> rcolPlateNo)
        {
            // The result holds ascending indices into vobjJointBase.Plate. It is empty, not null,
            // when nothing matches.
            rcolPlateNo = new List<int>();

            //部材を追跡
            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
            {
                Types.Plate plate = vobjJointBase.Plate[i];
                // Plates whose Flag is not 0 are never reported.
                if (plate.Flag != 0) { continue; }

                //接合相手を取得
                List<Types.DataInfo> colConData;
                msubGet_ConData_Plate(ref plate, out colConData);
                // Matching relies on List.Contains, and so on whatever equality DataInfo uses.
                if (colConData.Contains(vobjConData))
                {
                    rcolPlateNo.Add(i);
                }
            }
        }

        /// <summary>
        /// [索引]主材名称取得
        /// </summary>
        /// <param name="vobjMaterial">指定主材</param>
        /// <returns>主材名称</returns>
        /// <remarks>名称の無い柱・間柱は通し柱を下方向へ追跡し、下側の柱の名称を返還する</remarks>
        public string Get_MaterialName_LowerColumn(Types.Material vobjMaterial)
        {
            //柱・間柱以外はそのまま
            if (vobjMaterial.InpType != Enums.InpType.Column && vobjMaterial.InpType != Enums.InpType.Post) { return vobjMaterial.Name; }
            // Members that are neither a column nor a post, and columns or posts that already have
            // a name, return their own name with no walk.
            if (vobjMaterial.Name.Length > 0) { return vobjMaterial.Name; }

            //通し柱を下方向へ追跡
            int intMaterialID = vobjMaterial.ID;
            // Each pass moves from a member to the column below its LF core. The walk goes on
            // through named members too. It stops at a failed lookup, at a member whose LF is not
            // a CoreI, at a core that is not a through column, or at a core with a Through or
            // ReadyMade_TopPL diaphragm.
            while (true)
            {
                Types.Material objMaterial;
                bool bolRet = this.Get_Material(Enums.IDKind.ID, intMaterialID, out objMaterial);
                if (bolRet == false || objMaterial.LF.Kind != Enums.MaterialConnectKind.CoreI) { break; }

                Types.Core objCore;
                bolRet = this.Get_Core(Enums.IDKind.ID, objMaterial.LF.ID, out objCore);
                if (bolRet == false || objCore.ThroughCol == false) { break; }

                //通しダイアがあるなら終了
                bool bolThroughDia = false;
                for (int i = 0; i < objCore.DiaInfo.Count; i++)
                {
                    if (objCore.DiaInfo[i].Type == Enums.CoreDiaType.Through || objCore.DiaInfo[i].Type == Enums.CoreDiaType.ReadyMade_TopPL)
                    {
                        bolThroughDia = true;
                        break;
                    }
                }
                if (bolThroughDia == true) { break; }

                // Example: unnamed A has an LF core C with ThroughCol set and no stopping
                // diaphragm, so the walk moves to C.ColumnDnID, which is B. If B's LF is not a
                // CoreI, the loop ends and B's name is returned, which may itself be empty.
                intMaterialID = objCore.ColumnDnID;
            }

            // If the very first pass stopped, the member's own empty name is returned.
            if (vobjMaterial.ID == intMaterialID) { return vobjMaterial.Name; }

            Types.Material objLowerMaterial;
            this.Get_Material(Enums.IDKind.ID, intMaterialID, out objLowerMaterial);
            return objLowerMaterial.Name;
        }

        /// <summary>
        /// [索引]指定接合詳細Lによる主材接合面取得
        /// </summary>
        /// <param name="vobjJointLink">指定接合詳細L</param>
        /// <param name="vintMaterialID">指定主材</param>
        /// <param name="rbytPartsNo">部位</param>
        /// <param name="rbytFaceNo">面</param>
        public void Get_MatConFace_JointLink(Types.JointLink vobjJointLink, int vintMaterialID, out byte rbytPartsNo, out byte rbytFaceNo)
        {
            // Both outputs stay 0 when no bolt connection of the member belongs to this joint
            // link; the method returns nothing else to signal a miss.
            rbytPartsNo = 0;
            rbytFaceNo = 0;

            //主材に接するボルト接合を取得
            List<int> colBoltConnectID;
            // Bolt connections touching the member are found by data type Material and the member
            // ID.
            this.Get_BoltConnect_ConData(new Types.DataInfo(Enums.DataType.Material, vintMaterialID), out colBoltConnectID);

            for (int i = 0; i < colBoltConnectID.Count; i++)
            {
                Types.BoltConnect objBoltConnect;
                bool bolRet = this.Get_BoltConnect(Enums.IDKind.ID, colBoltConnectID[i], out objBoltConnect);
                // A connection or bolt whose lookup fails is skipped instead of ending the search.
                if (bolRet == false) { continue; }

                Types.Bolt objBolt;
                bolRet = this.Get_Bolt(Enums.IDKind.ID, objBoltConnect.BoltID, out objBolt);
                if (bolRet == false) { continue; }

                //指定接合詳細Lのボルトなら決定
                if (objBolt.BaseData.Type == Enums.DataType.JointLink && objBolt.BaseData.ID == vobjJointLink.ID)
                {
                    // The first connection in list order whose bolt's base data is this joint link
                    // decides the part and face.
                    rbytPartsNo = objBoltConnect.PartsNo;
                    rbytFaceNo = objBoltConnect.FaceNo;
                    return;
                }
            }
        }
    }
}
