/*
 * Draws members into a 3D drawing document or builds point groups for them. The public overloads
 * pack a member or single part, a layer header, text angle, extend values and weld tip value into
 * a Model.DetailItem, then pass it to DrawUnits or DrawWeldTipDetail. DrawUnits walks the parts.
 * When the liner object yields a bar attribute for a part, the detailed routines draw it;
 * otherwise it adds a plain box or arch made from the part's four frame lines. The
 * MakeMatDetail3D_Straight methods return start-side and end-side groups instead of drawing. The
 * WeldTipAng variant pairs a group built from the part's frame with one built from a frame offset
 * by the wall thickness.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SteelFrame;

using Geometry;

namespace LN
{
    /// <summary>
    /// 検討部材を図化する
    /// </summary>
    public static partial class zLNMatDetail3D
    {
        /// <summary>
        /// 3D、部材詳細 - 描画
        /// </summary>
        /// <param name="vobjMaterial">[I ] 検討部材オブジェクト</param>
        /// <param name="vstrName">[I ] 名前</param>
        /// <param name="vlngExtend">[I ] 拡張データ</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接配置</param>
        public static void DrawMatDetail(ref zLNSFDLiner.Types.Material vobjMaterial, string vstrName, long vlngExtend, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            //引数格納用クラスに格納
            Model.DetailItem udtArg = new Model.DetailItem();

            // The member goes into the DetailItem as given; DrawUnits later reads its Parts and
            // LineKind from udtArg.Material.
            udtArg.Material = vobjMaterial;
            udtArg.Name = vstrName;
            // One extend value is appended per part, all the same, because DrawUnits reads
            // Extend[intIdx] for each part index. For three parts and vlngExtend 7 this adds 7
            // three times; with no parts nothing is added and DrawUnits draws nothing.
            for (int i = 0; i < vobjMaterial.Parts.Count; i++)
            {
                udtArg.Extend.Add(vlngExtend);    //拡張データ
            }

            udtArg.Angle = vdblAngle;
            // Geometry3D is the document that every later draw call adds its shapes to.
            udtArg.Geometry3D = robjF6x_3D;

            // A new header is created here, so only LayerID is set; every other header field keeps
            // its initial value.
            udtArg.FHeader = new DrawingDocument.DocumentTypes.FHeader();
            udtArg.FHeader.LayerID = vintLayerID;      //レイヤ

            // The weld tip value travels inside the DetailItem to the drawing routines; callers
            // that omit it get the default 0.
            udtArg.WeldTipAng = vbytWeldTipAng;

            // DrawUnits does the per-part work; results end up in robjF6x_3D and nothing is
            // returned.
            DrawUnits(ref udtArg, ref vobjSFDLiner);
        }

        /// <summary>
        /// 3D、部材詳細 - 描画
        /// </summary>
        /// <param name="vobjMaterial">[I ] 検討部材オブジェクト</param>
        /// <param name="vstrName">[I ] 名前</param>
        /// <param name="vcolExtend">[I ] 拡張データ</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        public static void DrawMatDetail(ref zLNSFDLiner.Types.Material vobjMaterial, string vstrName, ref List<long> vcolExtend, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D)
        {
            // Wraps the layer number in a new header and forwards to the header overload; no weld
            // tip value is passed on, so that overload's default 0 applies.
            DrawingDocument.DocumentTypes.FHeader udtF6Header = new DrawingDocument.DocumentTypes.FHeader();

            udtF6Header.LayerID = vintLayerID;

            DrawMatDetail(ref vobjMaterial, vstrName, ref vcolExtend, ref udtF6Header, vdblAngle, vobjSFDLiner, ref robjF6x_3D);
        }

        /// <summary>
        /// 3D、部材詳細 - 描画
        /// </summary>
        /// <param name="vobjMaterial">[I ] 検討部材オブジェクト</param>
        /// <param name="vstrName">[I ] 名前</param>
        /// <param name="vcolExtend">[I ] 拡張データ</param>
        /// <param name="vobjFHeader">[IO] 出力時のデータ属性を格納したFHeader型変数</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接配置</param>
        public static void DrawMatDetail(ref zLNSFDLiner.Types.Material vobjMaterial, string vstrName, ref List<long> vcolExtend, ref DrawingDocument.DocumentTypes.FHeader vobjFHeader, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            //引数格納用クラスに格納
            Model.DetailItem udtArg = new Model.DetailItem();

            udtArg.Material = vobjMaterial;
            udtArg.Name = vstrName;
            // The caller's list serves as Extend. DrawUnits indexes it by part in its fallback
            // branches, so it needs at least one entry per part or the List indexer throws
            // ArgumentOutOfRangeException.
            udtArg.Extend = vcolExtend;

            udtArg.Angle = vdblAngle;
            udtArg.Geometry3D = robjF6x_3D;

            // The caller's header is used with whatever fields it already holds, instead of a
            // fresh header with only a layer.
            udtArg.FHeader = vobjFHeader;

            udtArg.WeldTipAng = vbytWeldTipAng;

            DrawUnits(ref udtArg, ref vobjSFDLiner);
        }

        /// <summary>
        /// 3D、部材詳細 - 描画
        /// </summary>
        /// <param name="vobjSecMaterial">[I ] 検討部材オブジェクト</param>
        /// <param name="vstrName">[I ] 名前</param>
        /// <param name="vlngExtend">[I ] 拡張データ</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        public static void DrawSecMatDetail(ref zLNSFDLiner.Types.SecMaterial vobjSecMaterial, string vstrName, long vlngExtend, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D)
        {
            //引数格納用クラスに格納
            Model.DetailItem udtArg = new Model.DetailItem();

            // A new Material is filled from six fields of the SecMaterial so that the same
            // DrawUnits path that takes a Material can draw it.
            udtArg.Material = new zLNSFDLiner.Types.Material();
            udtArg.Material.Pair = vobjSecMaterial.Pair;
            udtArg.Material.Set = vobjSecMaterial.Set;
            udtArg.Material.LineKind = vobjSecMaterial.LineKind;
            udtArg.Material.BaseLine = vobjSecMaterial.BaseLine;
            udtArg.Material.Coord = vobjSecMaterial.Coord;
            // The loop below and DrawUnits both walk the Parts taken from the SecMaterial.
            udtArg.Material.Parts = vobjSecMaterial.Parts;

            udtArg.Name = vstrName;
            // As in the single-value DrawMatDetail, the one extend value is repeated once per part
            // so that Extend[intIdx] exists for each part index.
            for (int i = 0; i < vobjSecMaterial.Parts.Count; i++)
            {
                udtArg.Extend.Add(vlngExtend);    //拡張データ
            }

            udtArg.Angle = vdblAngle;
            udtArg.Geometry3D = robjF6x_3D;

            udtArg.FHeader = new DrawingDocument.DocumentTypes.FHeader();
            // No WeldTipAng is assigned in this overload, so the DetailItem keeps its own initial
            // value for it.
            udtArg.FHeader.LayerID = vintLayerID;      //レイヤ

            DrawUnits(ref udtArg, ref vobjSFDLiner);
        }

        /// <summary>
        /// 3D、部材詳細 - 描画
        /// </summary>
        /// <param name="vobjSecMaterial">[I ] 検討部材オブジェクト</param>
        /// <param name="vstrName">[I ] 名前</param>
        /// <param name="vcolExtend">[I ] 拡張データ</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        public static void DrawSecMatDetail(ref zLNSFDLiner.Types.SecMaterial vobjSecMaterial, string vstrName, ref List<long> vcolExtend, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D)
        {
            //引数格納用クラスに格納
            Model.DetailItem udtArg = new Model.DetailItem();

            udtArg.Material = new zLNSFDLiner.Types.Material();
            udtArg.Material.Pair = vobjSecMaterial.Pair;
            udtArg.Material.Set = vobjSecMaterial.Set;
            udtArg.Material.LineKind = vobjSecMaterial.LineKind;
            udtArg.Material.BaseLine = vobjSecMaterial.BaseLine;
            udtArg.Material.Coord = vobjSecMaterial.Coord;
            udtArg.Material.Parts = vobjSecMaterial.Parts;

            udtArg.Name = vstrName;
            // The caller's list serves as Extend and needs one entry per part for the index
            // lookups in DrawUnits.
            udtArg.Extend = vcolExtend;

            udtArg.Angle = vdblAngle;
            udtArg.Geometry3D = robjF6x_3D;

            udtArg.FHeader = new DrawingDocument.DocumentTypes.FHeader();
            udtArg.FHeader.LayerID = vintLayerID;      //レイヤ

            DrawUnits(ref udtArg, ref vobjSFDLiner);
        }

        /// <summary>
        /// 3D、部材パーツ-図化(Gカットなし)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vblnUnitFlg">[I ] 一点鎖線作図指示</param>
        /// <param name="vstrUnitName">[I ] 一点鎖線用ユニット名</param>
        /// <param name="vlngExtend">[I ] 拡張データ</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vintCPalletID">[I ] 線色パレットID</param>
        public static void DrawMatDetail_Straight(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material robjBzMaterial, Int32 vintLayerID, bool vblnUnitFlg, string vstrUnitName, long vlngExtend, double vdblAngle, ref Document3D robjF6x_3D, int vintCPalletID = 0)
        {
            // Draws a single part with the bar attribute supplied by the caller: there is no
            // lookup through a liner object, and no Material is set on the DetailItem.
            Model.DetailItem udtArg = new Model.DetailItem();
            udtArg.Name = vstrUnitName;
            udtArg.Angle = vdblAngle;

            udtArg.Geometry3D = robjF6x_3D;
            udtArg.FHeader = new DrawingDocument.DocumentTypes.FHeader();
            udtArg.FHeader.LayerID = vintLayerID;      //レイヤ
            // Besides the layer, this entry point also sets the line colour palette, which
            // defaults to 0.
            udtArg.FHeader.CPalletID = vintCPalletID;  //線色パレットID

            // The extend list holds one entry only when the unit line is requested; otherwise it
            // stays empty.
            List<long> lngExtend = new List<long>();
            if (vblnUnitFlg == true)
            {
                lngExtend.Add(vlngExtend);
            }
            udtArg.Extend = lngExtend;

            // The index handed to DrawWeldTipDetail matches the list. 0 addresses the single entry
            // added above, and -1 comes with an empty list; -1 is also the value the single-part
            // DrawUnits passes.
            int intUnitFlg = -1;
            if (vblnUnitFlg == true)
            {
                intUnitFlg = 0;
            }
            // The last argument is 1 here, where DrawUnits(ref DetailItem) passes 0; the parameter
            // comment of the single-part DrawUnits calls 1 the no-C-cut value.
            DrawWeldTipDetail(ref udtArg, vobjMaterialParts, ref robjBzMaterial, intUnitFlg, 1);
        }

        /// <summary>
        /// Walks every part of rudtArg.Material in order and draws each into rudtArg.Geometry3D, so
        /// an empty Parts list draws nothing. A part whose BzMatID resolves to a bar attribute gets
        /// the detailed drawing: DrawWeldTipDetail for non-arch lines, DrawArchDetail for arches.
        /// Its part index is passed to that routine. Without an attribute, the part falls back to a
        /// plain solid built from its four frame lines. AddU adds that solid, tagged with the
        /// DetailItem name and that part's extend value.
        /// </summary>
        private static void DrawUnits(ref Model.DetailItem rudtArg, ref zLNSFDLiner robjSFDLiner)
        {
            for (int intIdx = 0; intIdx < rudtArg.Material.Parts.Count; intIdx++)
            {
                SteelFrame.BarModel.BarTypes.Material udtBzMat;
                // Get_BzMaterial reports through its return value whether the part's BzMatID
                // yields an attribute; udtBzMat is used only when it does.
                if (robjSFDLiner.Get_BzMaterial(rudtArg.Material.Parts[intIdx].BzMatID, out udtBzMat))
                {
                    if (rudtArg.Material.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                    {
                        // The return value of DrawWeldTipDetail is not read in this loop, unlike
                        // in the single-part DrawUnits, which draws a box when it returns false.
                        DrawWeldTipDetail(ref rudtArg, rudtArg.Material.Parts[intIdx], ref udtBzMat, intIdx, (byte)0);
                    }
                    else
                    {
                        DrawArchDetail(ref rudtArg, intIdx, ref udtBzMat);
                    }

                }
                else if (rudtArg.Material.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                {
                    // The cast relies on Coord being a MaterialCoord whenever LineKind is not
                    // Arch; a Coord of another type would throw InvalidCastException.
                    zLNSFDLiner.Types.MaterialCoord udtMaterialCoord = (zLNSFDLiner.Types.MaterialCoord)rudtArg.Material.Parts[intIdx].Coord;
                    Document3D.typ3D.Cube3D udtCube3D = new Document3D.typ3D.Cube3D();
                    // Each frame line, LD, LU, RU and RD, gives one start corner (Ps) and one end
                    // corner (Pe) of the box, eight corners in all.
                    udtCube3D.StrLD = udtMaterialCoord.FrameLD.Ps;
                    udtCube3D.EndLD = udtMaterialCoord.FrameLD.Pe;
                    udtCube3D.StrLU = udtMaterialCoord.FrameLU.Ps;
                    udtCube3D.EndLU = udtMaterialCoord.FrameLU.Pe;
                    udtCube3D.StrRU = udtMaterialCoord.FrameRU.Ps;
                    udtCube3D.EndRU = udtMaterialCoord.FrameRU.Pe;
                    udtCube3D.StrRD = udtMaterialCoord.FrameRD.Ps;
                    udtCube3D.EndRD = udtMaterialCoord.FrameRD.Pe;
                    // AddU attaches the item name and this part's extend value; Extend[intIdx]
                    // requires the list to reach this index.
                    rudtArg.Geometry3D.AddU(ref rudtArg.FHeader, ref udtCube3D, rudtArg.Name, rudtArg.Extend[intIdx]);
                }
                else
                {
                    // For arches, the four frame objects are handed over whole instead of being
                    // split into start and end points.
                    zLNSFDLiner.Types.MaterialCoordArch udtMaterialCoordArch = (zLNSFDLiner.Types.MaterialCoordArch)rudtArg.Material.Parts[intIdx].Coord;
                    Document3D.typ3D.Arch3D udtArch3D = new Document3D.typ3D.Arch3D();
                    udtArch3D.FrameLD = udtMaterialCoordArch.FrameLD;
                    udtArch3D.FrameLU = udtMaterialCoordArch.FrameLU;
                    udtArch3D.FrameRU = udtMaterialCoordArch.FrameRU;
                    udtArch3D.FrameRD = udtMaterialCoordArch.FrameRD;
                    rudtArg.Geometry3D.AddU(ref rudtArg.FHeader, ref udtArch3D, rudtArg.Name, rudtArg.Extend[intIdx]);

                }
            }
        }

        /// <summary>
        /// 検討部材単体 - 図化(Gカットなし)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        public static void DrawMatDetailParts_NoU_CTCut(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D)
        {
            // Wraps the layer number in a new header and passes it on. No weld tip value is given,
            // so the header overload's default 0 is used.
            DrawingDocument.DocumentTypes.FHeader udtFHeader = new DrawingDocument.DocumentTypes.FHeader();

            udtFHeader.LayerID = vintLayerID;

            DrawMatDetailParts_NoU_CTCut(vobjMaterialParts, ref udtFHeader, vdblAngle, vobjSFDLiner, ref robjF6x_3D);
        }

        /// <summary>
        /// 検討部材単体 - 図化
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接方向</param>
        public static void DrawMatDetailParts_NoU(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, Int32 vintLayerID, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            // Same wrapping as the CT-cut variant, but the weld tip value is passed on and the NoU
            // header overload is called.
            DrawingDocument.DocumentTypes.FHeader udtFHeader = new DrawingDocument.DocumentTypes.FHeader();

            udtFHeader.LayerID = vintLayerID;
            DrawMatDetailParts_NoU(vobjMaterialParts, ref udtFHeader, vdblAngle, vobjSFDLiner, ref robjF6x_3D, vbytWeldTipAng);
        }

        /// <summary>
        /// 検討部材単体 - 図化(Gカットなし)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vobjFHeader">[IO] 出力時のデータ属性を格納したFHeader型変数</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接方向</param>
        public static void DrawMatDetailParts_NoU_CTCut(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref DrawingDocument.DocumentTypes.FHeader vobjFHeader, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            // Calls the single-part DrawUnits with 1 as vbytCTCut. DrawMatDetailParts_NoU passes
            // 0, and that value is the only difference between the two.
            DrawUnits(vobjMaterialParts, ref vobjFHeader, vdblAngle, 1, vobjSFDLiner, ref robjF6x_3D, vbytWeldTipAng);
        }

        /// <summary>
        /// 検討部材単体 - 図化
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vobjFHeader">[IO] 出力時のデータ属性を格納したFHeader型変数</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接方向</param>
        public static void DrawMatDetailParts_NoU(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref DrawingDocument.DocumentTypes.FHeader vobjFHeader, double vdblAngle, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            DrawUnits(vobjMaterialParts, ref vobjFHeader, vdblAngle, 0, vobjSFDLiner, ref robjF6x_3D, vbytWeldTipAng);
        }

        /// <summary>
        /// 検討部材単体 - 図化
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="robjFHeader">[IO] 出力時のデータ属性を格納したFHeader型変数</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vbytCTCut">[I ] [0]はCカットあり : [1]はCカットなし</param>
        /// <param name="vobjSFDLiner">[I ] SFDライナークラス</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        /// <param name="vbytWeldTipAng">[I ] 溶接方向</param>
        private static void DrawUnits(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref DrawingDocument.DocumentTypes.FHeader robjFHeader, double vdblAngle, byte vbytCTCut, zLNSFDLiner vobjSFDLiner, ref Document3D robjF6x_3D, byte vbytWeldTipAng = 0)
        {
            // Only straight parts are handled; any other CoordKind returns without adding anything
            // to the document.
            if (vobjMaterialParts.CoordKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                return;
            }

            Model.DetailItem udtArg = new Model.DetailItem();

            udtArg.Angle = vdblAngle;
            udtArg.Geometry3D = robjF6x_3D;

            // The caller's header is used, so its layer and other fields apply to whatever this
            // call adds.
            udtArg.FHeader = robjFHeader;      //レイヤ(作図時に入る)

            udtArg.WeldTipAng = vbytWeldTipAng;

            // blnRet ends up false either when no bar attribute is found or when DrawWeldTipDetail
            // reports failure; both cases lead to the plain box below.
            bool blnRet = true;

            SteelFrame.BarModel.BarTypes.Material udtBzMat_B;

            if (vobjSFDLiner.Get_BzMaterial(vobjMaterialParts.BzMatID, out udtBzMat_B))
            {
                //部材属性を使用して図化処理
                blnRet = DrawWeldTipDetail(ref udtArg, vobjMaterialParts, ref udtBzMat_B, -1, vbytCTCut);
            }
            else
            {
                blnRet = false;
            }

            if (blnRet == false)
            {
                // The cast relies on Coord being a MaterialCoord for straight parts; another type
                // would throw InvalidCastException.
                zLNSFDLiner.Types.MaterialCoord udtMaterialCoord = (zLNSFDLiner.Types.MaterialCoord)vobjMaterialParts.Coord;

                Document3D.typ3D.Cube3D udtCube3D = new Document3D.typ3D.Cube3D();

                udtCube3D.StrLD = udtMaterialCoord.FrameLD.Ps;
                udtCube3D.EndLD = udtMaterialCoord.FrameLD.Pe;

                udtCube3D.StrLU = udtMaterialCoord.FrameLU.Ps;
                udtCube3D.EndLU = udtMaterialCoord.FrameLU.Pe;

                udtCube3D.StrRU = udtMaterialCoord.FrameRU.Ps;
                udtCube3D.EndRU = udtMaterialCoord.FrameRU.Pe;

                udtCube3D.StrRD = udtMaterialCoord.FrameRD.Ps;
                udtCube3D.EndRD = udtMaterialCoord.FrameRD.Pe;

                // Unlike DrawUnits(ref DetailItem), the box goes in with Add, so it carries no
                // name or extend value.
                udtArg.Geometry3D.Add(ref udtArg.FHeader, ref udtCube3D);
            }
        }

        /// <summary>
        /// 検討部材単体 - 図化
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツオブジェクト</param>
        /// <param name="vintLayerID">[I ] データライブラリクラスで管理する作図レイヤの指定</param>
        /// <param name="vdblAngle">[I ] 文字角度</param>
        /// <param name="vobjBzMaterial">[I ] 部材属性オブジェクト</param>
        /// <param name="robjF6x_3D">[I ] 3D作図オブジェクト</param>
        public static void DrawMatDetailPartsBz_NoU(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, Int32 vintLayerID, double vdblAngle, SteelFrame.BarModel.BarTypes.Material vobjBzMaterial, ref Document3D robjF6x_3D)
        {
            // Non-straight parts are skipped without drawing, as in the single-part DrawUnits.
            if (vobjMaterialParts.CoordKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                return;
            }

            Model.DetailItem udtArg = new Model.DetailItem();

            udtArg.Angle = vdblAngle;
            udtArg.Geometry3D = robjF6x_3D;

            udtArg.FHeader = new DrawingDocument.DocumentTypes.FHeader();
            udtArg.FHeader.LayerID = vintLayerID;      //レイヤ

            // The attribute comes from the caller, so there is no lookup and no fallback box, and
            // the return value is not read. Index -1 and last value 0 match what
            // DrawMatDetailParts_NoU ends up passing.
            DrawWeldTipDetail(ref udtArg, vobjMaterialParts, ref vobjBzMaterial, -1, 0);
        }

        /// <summary>
        /// 部材パーツ 図化のための ポイントデータ作成(Gカットなし)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツクラス</param>
        /// <param name="vobjMaterial_B">[I ] 部材属性オブジェクト</param>
        /// <param name="vdblAngle">[I ] 中心線方向から90°とした場合の文字相対的な角度</param>
        /// <param name="rcolPs">[  O] 開始側の出力用パーツリスト</param>
        /// <param name="rcolPe">[  O] 終了側の出力用パーツリスト</param>
        public static void MakeMatDetail3D_Straight(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
        {
            // The three wrappers differ only in two numbers handed to BuildStraightPartGroups: the
            // one after the angle and the last one. They are 0 and 0 here, 1 and 0 for the _G
            // variant, and 1 and 1 for _G_CTCut. The null and the two zeros between them are the
            // same in each.
            BuildStraightPartGroups(vobjMaterialParts, ref vobjMaterial_B, vdblAngle, 0, null, 0, 0, 0, out rcolPs, out rcolPe);
        }

        /// <summary>
        /// 部材パーツ 図化のための ポイントデータ作成(Gカットあり)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツクラス</param>
        /// <param name="vobjMaterial_B">[I ] 部材属性オブジェクト</param>
        /// <param name="vdblAngle">[I ] 中心線方向から90°とした場合の文字相対的な角度</param>
        /// <param name="rcolPs">[  O] 開始側の出力用パーツリスト</param>
        /// <param name="rcolPe">[  O] 終了側の出力用パーツリスト</param>
        public static void MakeMatDetail3D_Straight_G_CTCut(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
        {
            // Same call as MakeMatDetail3D_Straight_G except for the last argument, which is 1
            // instead of 0.
            BuildStraightPartGroups(vobjMaterialParts, ref vobjMaterial_B, vdblAngle, 1, null, 0, 0, 1, out rcolPs, out rcolPe);
        }

        /// <summary>
        /// 部材パーツ 図化のための ポイントデータ作成(Gカットあり)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツクラス</param>
        /// <param name="vobjMaterial_B">[I ] 部材属性オブジェクト</param>
        /// <param name="vdblAngle">[I ] 中心線方向から90°とした場合の文字相対的な角度</param>
        /// <param name="rcolPs">[  O] 開始側の出力用パーツリスト</param>
        /// <param name="rcolPe">[  O] 終了側の出力用パーツリスト</param>
        public static void MakeMatDetail3D_Straight_G(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
        {
            BuildStraightPartGroups(vobjMaterialParts, ref vobjMaterial_B, vdblAngle, 1, null, 0, 0, 0, out rcolPs, out rcolPe);
        }
        
        /// <summary>
        /// 部材パーツ 図化のための ポイントデータ作成(Gカットあり, WeldTipAng指示あり)
        /// </summary>
        /// <param name="vobjMaterialParts">[I ] 検討部材パーツクラス</param>
        /// <param name="vobjMaterial_B">[I ] 部材属性オブジェクト</param>
        /// <param name="vdblAngle">[I ] 中心線方向から90°とした場合の文字相対的な角度</param>
        /// <param name="rcolPs">[  O] 開始側の出力用パーツリスト</param>
        /// <param name="rcolPe">[  O] 終了側の出力用パーツリスト</param>
        public static void MakeMatDetail3D_Straight_G_WeldTipAng(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, ref SteelFrame.BarModel.BarTypes.Material vobjMaterial_B, double vdblAngle, out List<Definitions.PosGroup3D> rcolPs, out List<Definitions.PosGroup3D> rcolPe)
        {
            // Both output lists are created before either early return, so callers receive
            // non-null lists on every return path, empty when a build yields no part data.
            rcolPs = new List<Definitions.PosGroup3D>();
            rcolPe = new List<Definitions.PosGroup3D>();

            // The method works on udtMaterial_B, built from the caller's attribute, and the R1
            // change further down is made on it, not on the ref parameter.
            SteelFrame.BarModel.BarTypes.Material udtMaterial_B = new SteelFrame.BarModel.BarTypes.Material(ref vobjMaterial_B);

            // udtMaterialCoord holds the part's own frame. mat, built the same way further down,
            // has its frame lines overwritten with the offset ones.
            zLNSFDLiner.Types.MaterialCoord udtMaterialCoord = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)vobjMaterialParts.Coord);

            //フランジ厚
            double dblWT = udtMaterial_B.WT;
            if (udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.LHE)
            {
                //ハット形鋼(Z)の場合、フランジは合板厚(鉄筋・鉄骨の厚)で登録されているので、
                //オフセットに使用する厚さは「断面に直交して図化される高さ方向」の厚さである、H(フランジ高さ)とする。

                dblWT = udtMaterial_B.FH;
            }

            //平面座標 位置合わせ
            //------------------------------------------------------
            Geometry.zDL_3DLine udtLine1 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameRD);
            // The four blocks each pair two neighbouring frame lines, going round RD, RU, LU, LD
            // and back to RD, so every side of the section is handled once. Each block builds
            // fresh lines from the frame.
            Geometry.zDL_3DLine udtLine2 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameRU);

            //RD-RU
            Geometry.Geometry3D.Offset.Plane2(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref udtLine2.Pe, ref udtMaterialCoord.Center.Ps, dblWT);
            // After Plane2 has moved the pair by dblWT, with Center.Ps given as reference, the
            // side is kept as two values. One is a point on it, the moved start of udtLine1. The
            // other, in pRDRUe, is the result of NormalLineUnit for the moved pair.
            Geometry.zDL_3DPoint pRDRUs = udtLine1.Ps;
            Geometry.zDL_3DPoint pRDRUe = default(Geometry.zDL_3DPoint);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref pRDRUe);

            //RU-LU
            udtLine1 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameRU);
            udtLine2 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameLU);
            Geometry.Geometry3D.Offset.Plane2(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref udtLine2.Pe, ref udtMaterialCoord.Center.Ps, dblWT);
            Geometry.zDL_3DPoint pRULUs = udtLine1.Ps;
            Geometry.zDL_3DPoint pRULUe = default(Geometry.zDL_3DPoint);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref pRULUe);

            //LU-LD
            udtLine1 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameLU);
            udtLine2 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameLD);
            Geometry.Geometry3D.Offset.Plane2(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref udtLine2.Pe, ref udtMaterialCoord.Center.Ps, dblWT);
            Geometry.zDL_3DPoint pLULDs = udtLine1.Ps;
            Geometry.zDL_3DPoint pLULDe = default(Geometry.zDL_3DPoint);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref pLULDe);

            //LD-RD
            udtLine1 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameLD);
            udtLine2 = new Geometry.zDL_3DLine(udtMaterialCoord.FrameRD);
            Geometry.Geometry3D.Offset.Plane2(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref udtLine2.Pe, ref udtMaterialCoord.Center.Ps, dblWT);
            Geometry.zDL_3DPoint pLDRDs = udtLine1.Ps;
            Geometry.zDL_3DPoint pLDRDe = default(Geometry.zDL_3DPoint);
            Geometry.Geometry3D.Vector.NormalLineUnit(ref udtLine1.Ps, ref udtLine1.Pe, ref udtLine2.Ps, ref pLDRDe);

            //平面図座標作成
            Geometry.zDL_3DLine commonRDRU = default(Geometry.zDL_3DLine);
            Geometry.zDL_3DLine commonRULU = default(Geometry.zDL_3DLine);
            Geometry.zDL_3DLine commonLULD = default(Geometry.zDL_3DLine);
            Geometry.zDL_3DLine commonLDRD = default(Geometry.zDL_3DLine);

            // Neighbouring sides are intersected in turn. RD-RU with RU-LU gives the line along
            // the RU edge, RU-LU with LU-LD the LU edge, LU-LD with LD-RD the LD edge, and LD-RD
            // with RD-RU the RD edge.
            Geometry.Geometry3D.Cross.PlaneToPlane(ref pRDRUs, ref pRDRUe, ref pRULUs, ref pRULUe, ref commonRDRU);
            Geometry.Geometry3D.Cross.PlaneToPlane(ref pRULUs, ref pRULUe, ref pLULDs, ref pLULDe, ref commonRULU);
            Geometry.Geometry3D.Cross.PlaneToPlane(ref pLULDs, ref pLULDe, ref pLDRDs, ref pLDRDe, ref commonLULD);
            Geometry.Geometry3D.Cross.PlaneToPlane(ref pLDRDs, ref pLDRDe, ref pRDRUs, ref pRDRUe, ref commonLDRD);

            //天面と底面を求める
            Geometry.zDLPlane3D odtStrtPlane = new Geometry.zDLPlane3D();
            // The start plane passes through the LU, LD and RU start corners of the unmoved frame;
            // the end plane below uses the same three end corners.
            odtStrtPlane.CalcPlane(ref udtMaterialCoord.FrameLU.Ps, ref udtMaterialCoord.FrameLD.Ps, ref udtMaterialCoord.FrameRU.Ps);

            Geometry.zDLPlane3D odtEndPlane = new Geometry.zDLPlane3D();
            // Together with the start plane, this plane cuts the four edge lines: commonLDRD gives
            // mat.FrameRD, commonRDRU gives FrameRU, commonRULU gives FrameLU and commonLULD gives
            // FrameLD. Ps comes from the start plane and Pe from the end plane, each with
            // tolerance 0.001, so mat keeps the part's end faces but has sides moved by dblWT.
            odtEndPlane.CalcPlane(ref udtMaterialCoord.FrameLU.Pe, ref udtMaterialCoord.FrameLD.Pe, ref udtMaterialCoord.FrameRU.Pe);

            //フレームに位置情報を位置情報格納
            zLNSFDLiner.Types.MaterialCoord mat = new zLNSFDLiner.Types.MaterialCoord((zLNSFDLiner.Types.MaterialCoord)vobjMaterialParts.Coord);

            //--------------------------------------------------------------------------
            // 始点と終点のポイントを座標変更
            //  最初に求めた平面線と天面・底面との交点を求める）
            odtStrtPlane.CrossPlaneToLine(ref commonLDRD.Ps, ref commonLDRD.Pe, ref mat.FrameRD.Ps, 0.001);
            odtEndPlane.CrossPlaneToLine(ref commonLDRD.Ps, ref commonLDRD.Pe, ref mat.FrameRD.Pe, 0.001);
            //---
            odtStrtPlane.CrossPlaneToLine(ref commonRDRU.Ps, ref commonRDRU.Pe, ref mat.FrameRU.Ps, 0.001);
            odtEndPlane.CrossPlaneToLine(ref commonRDRU.Ps, ref commonRDRU.Pe, ref mat.FrameRU.Pe, 0.001);
            //---
            odtStrtPlane.CrossPlaneToLine(ref commonRULU.Ps, ref commonRULU.Pe, ref mat.FrameLU.Ps, 0.001);
            odtEndPlane.CrossPlaneToLine(ref commonRULU.Ps, ref commonRULU.Pe, ref mat.FrameLU.Pe, 0.001);
            //---
            odtStrtPlane.CrossPlaneToLine(ref commonLULD.Ps, ref commonLULD.Pe, ref mat.FrameLD.Ps, 0.001);
            odtEndPlane.CrossPlaneToLine(ref commonLULD.Ps, ref commonLULD.Pe, ref mat.FrameLD.Pe, 0.001);

            //--------------------------------------------------------------------------
            //図化データ作成
            Definitions.PosGroup3D[] udtPs = new Definitions.PosGroup3D[2];
            // Slot 0 of each array holds the groups built from the unmoved frame udtMaterialCoord,
            // and slot 1 those from the moved frame mat. udtPs collects the start side and udtPe
            // the end side.
            Definitions.PosGroup3D[] udtPe = new Definitions.PosGroup3D[2];

            //図形作成(平面線)
            //  (開始側出力データ作成)
            BuildStraightEndDetail(udtMaterialCoord, ref udtMaterial_B, 0, 0, 1, out udtPs[0], out udtPe[0]);

            // If either side of the first build has no part data, the method returns with both
            // output lists still empty, so nothing from this part is returned.
            if (udtPs[0].PartData.Count == 0 || udtPe[0].PartData.Count == 0)
            {
                return;
            }

            // For SQ with a nonzero R1, R1 is reduced by WT before the second build only, so the
            // moved outline uses the smaller value: R1 20 and WT 6 give 14. An R1 of 0 is left as
            // is.
            if (udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.SQ && udtMaterial_B.R1 != 0)
            {
                udtMaterial_B.R1 = udtMaterial_B.R1 - udtMaterial_B.WT;
            }

            //  (終了側出力データ作成)
            BuildStraightEndDetail(mat, ref udtMaterial_B, 0, 0, 0, out udtPs[1], out udtPe[1]);

            // Same guard for the second build. The output lists are still empty at this point, so
            // a failure here also returns nothing.
            if (udtPs[1].PartData.Count == 0 || udtPe[1].PartData.Count == 0)
            {
                return;
            }

            //平面図座標補正
            if ((udtMaterialCoord.FrameRU.Ps.Comp(ref udtMaterialCoord.FrameRU.Pe, 0.001) == false) && (udtMaterialCoord.FrameLU.Ps.Comp(ref udtMaterialCoord.FrameLU.Pe, 0.001) == false) && (udtMaterialCoord.FrameLD.Ps.Comp(ref udtMaterialCoord.FrameLD.Pe, 0.001) == false) && (udtMaterialCoord.FrameRD.Ps.Comp(ref udtMaterialCoord.FrameRD.Pe, 0.001) == false))
            {
                // This block runs only when all four frame lines have Ps and Pe more than 0.001
                // apart (Comp false for each). The thickness handed on is WT for SQ and the three
                // BOX shapes, FH for LHE and 0 for any other shape.
                double dblWTShape = 0;
                if (udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.SQ || udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.BOXy || udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.BOXx || udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.BOXyy)
                {
                    dblWTShape = udtMaterial_B.WT;
                }
                else if (udtMaterial_B.Shape == SteelFrame.BarModel.BarEnums.Shape.LHE)
                {
                    dblWTShape = udtMaterial_B.FH;
                }

                // AdjustWeldBevelPositions receives the caller's part and both slot arrays by ref,
                // so it can change the groups before they are returned.
                AdjustWeldBevelPositions(vobjMaterialParts, ref udtPs, ref udtPe, dblWTShape);
            }

            Definitions.PosInfo3D[] pinfoVector2;
            Definitions.PosInfo3D[] pinfoVector1;
            // Every shape other than LHE is finished by SplitGroupsByAngle with the text angle.
            // LHE goes through the branch below, which leaves the groups untouched when the angle
            // is 0.
            if (udtMaterial_B.Shape != SteelFrame.BarModel.BarEnums.Shape.LHE)
            {
                SplitGroupsByAngle(ref udtMaterial_B, vdblAngle, ref udtPs, ref udtPe);
            }
            else
            {
                //文字角度があるとき
                if (vdblAngle != 0)
                {
                    // The first entry of each group from the angle-0 builds is saved before the
                    // rebuild overwrites udtPs and udtPe; these saved entries define the planes
                    // that trim the rebuilt lines.
                    pinfoVector1 = new Definitions.PosInfo3D[]{ udtPs[0].PartData[0], udtPs[1].PartData[0] };
                    pinfoVector2 = new Definitions.PosInfo3D[]{ udtPe[0].PartData[0], udtPe[1].PartData[0] };
                    // Both slots are rebuilt with vdblAngle and a last argument of 0, whereas the
                    // first build of slot 0 used 1.
                    BuildStraightEndDetail(udtMaterialCoord, ref udtMaterial_B, vdblAngle, 0, 0, out udtPs[0], out udtPe[0]);
                    BuildStraightEndDetail(mat, ref udtMaterial_B, vdblAngle, 0, 0, out udtPs[1], out udtPe[1]);

                    Geometry.zDLPlane3D oPlnVector1ST = new Geometry.zDLPlane3D();
                    Geometry.zDLPlane3D oPlnVector1ED = new Geometry.zDLPlane3D();

                    // ii walks the two slots. For each slot, the saved start-side entry gives
                    // oPlnVector1ST and the saved end-side entry gives oPlnVector1ED.
                    for (int ii = 0; ii < 2; ii++)
                    {
                        // An entry typed EN_DL_3DARC is read as Arc3D, and any other type is cast
                        // to EllipseArc3D, so an entry of a third kind would throw
                        // InvalidCastException. Either way, the plane comes from the shape's
                        // Vector and Pc.
                        if (pinfoVector1[ii].DataType == DrawingDocument.DocumentEnums.DataType.EN_DL_3DARC)
                        {
                            Geometry.Arc3D udtArc = (Geometry.Arc3D)(pinfoVector1[ii].Data);
                            oPlnVector1ST.CalcPlaneVector(ref udtArc.Vector, ref udtArc.Pc);
                        }
                        else
                        {
                            Document3D.typ3D.EllipseArc3D udtEllipse = (Document3D.typ3D.EllipseArc3D)(pinfoVector1[ii].Data);
                            oPlnVector1ST.CalcPlaneVector(ref udtEllipse.Vector, ref udtEllipse.Pc);
                        }

                        if (pinfoVector2[ii].DataType == DrawingDocument.DocumentEnums.DataType.EN_DL_3DARC)
                        {
                            Geometry.Arc3D udtArc = (Geometry.Arc3D)(pinfoVector2[ii].Data);
                            oPlnVector1ED.CalcPlaneVector(ref udtArc.Vector, ref udtArc.Pc);
                        }
                        else
                        {
                            Document3D.typ3D.EllipseArc3D udtEllipse = (Document3D.typ3D.EllipseArc3D)(pinfoVector2[ii].Data);
                            oPlnVector1ED.CalcPlaneVector(ref udtEllipse.Vector, ref udtEllipse.Pc);
                        }

                        // Each rebuilt entry is cast to zDL_3DLine, so these groups must hold only
                        // lines. udtPs[ii] and udtPe[ii] also need the same count, because jj
                        // indexes both.
                        for (int jj = 0; jj < udtPs[ii].PartData.Count; jj++)
                        {
                            Geometry.zDL_3DLine lnPs = (Geometry.zDL_3DLine)(udtPs[ii].PartData[jj].Data);
                            Geometry.zDL_3DLine lnPe = (Geometry.zDL_3DLine)(udtPe[ii].PartData[jj].Data);
                            Geometry.zDL_3DPoint wkP = default(Geometry.zDL_3DPoint);

                            // The segment from lnPs.Ps to lnPe.Ps is cut by the start plane, and
                            // likewise for the Pe points. A point is replaced only when
                            // CrossPlaneToLine returns true; on false the old point stays.
                            if (oPlnVector1ST.CrossPlaneToLine(ref lnPs.Ps, ref lnPe.Ps, ref wkP, 0.001))
                            {
                                lnPs.Ps = wkP;
                            }
                            if (oPlnVector1ST.CrossPlaneToLine(ref lnPs.Pe, ref lnPe.Pe, ref wkP, 0.001))
                            {
                                lnPs.Pe = wkP;
                            }

                            // The end plane then places lnPe.Ps and lnPe.Pe on the same connecting
                            // segments, which now start at the lnPs points already moved by the
                            // two calls above, so the order of these four steps matters.
                            if (oPlnVector1ED.CrossPlaneToLine(ref lnPs.Ps, ref lnPe.Ps, ref wkP, 0.001))
                            {
                                lnPe.Ps = wkP;
                            }
                            if (oPlnVector1ED.CrossPlaneToLine(ref lnPs.Pe, ref lnPe.Pe, ref wkP, 0.001))
                            {
                                lnPe.Pe = wkP;
                            }
                        }
                    }
                }
            }

            // Slot order carries into the output: index 0 of each list is the group from the
            // unmoved frame and index 1 the one from the moved frame.
            rcolPs.Add(udtPs[0]);
            rcolPs.Add(udtPs[1]);
            rcolPe.Add(udtPe[0]);
            rcolPe.Add(udtPe[1]);
        }
    }
}
