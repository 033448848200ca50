/*
 * Converts temporary-piece records into the generic slot layout of clsPartsIn. Works out the order
 * number a new record takes in a master list and renumbers the records after it. Writes sleeve,
 * side-plate and group data as XML master files, and copies other prebuilt master files to a
 * chosen folder. ConvertPiece and AssignOrder are private helpers that read and change the store's
 * per-kind lists and its materialData. The XML writers build the document in the project's temp
 * folder with XmlWriter and only then copy it over the destination .mst file. The FileSave_*
 * methods do no serialization: they copy a .mst file that must already exist in the temp folder.
 */
using System;
using System.Collections.Generic;
using DL = Geometry.zDLFile;
using System.Xml;
using static SteelFrame.BarModel.BarTypes;
using static SteelFrame.BarModel.enm;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// ルートパスへ共有マスターを作成するためのクラス
    /// </summary>
    public partial class MasterDataStore
    {
        #region 一時部材関連
        /// <summary>
        /// データを一時部材クラスへセットします
        /// </summary>
        /// <param name="vobjTempPiece">一時部材クラス</param>
        /// <param name="vobjMstResult">マスターデータクラス</param>
        private void ConvertPiece(
            Records.TempPieceParts vobjTempPiece, out clsPartsIn vobjMstResult)
        {
            // The result is built from scratch on every call, so nothing from an earlier
            // conversion carries over. Every index written below assumes the clsPartsIn
            // constructor supplies indexable FldDbl with at least 25 slots, FldByte with at least
            // 5 and FldInt with at least 7, and creates the HangHoleG and HangHoleP lists.
            vobjMstResult = new clsPartsIn();

            #region 共有項目
            // The common fields are copied for every kind. A kind the switch below has no case for
            // ends up with only these fields and the material.
            vobjMstResult.RecordId = vobjTempPiece.RecordId;
            vobjMstResult.ParentID = vobjTempPiece.ParentID;
            vobjMstResult.MakeFlg = vobjTempPiece.MakeFlg;
            vobjMstResult.Name = vobjTempPiece.Name;
            vobjMstResult.NickName = vobjTempPiece.NickName;
            vobjMstResult.Kind = vobjTempPiece.Kind;
            vobjMstResult.DMemo = vobjTempPiece.DMemo;
            // BzMat gets a new Material constructed from BaseMaterial, and BzMatID receives
            // whatever materialData.Add returns for the same material. materialData.Add is
            // therefore called once on every conversion, whatever the kind.
            vobjMstResult.BzMat = new Material(vobjTempPiece.BaseMaterial);
            vobjMstResult.BzMatID = this.materialData.Add(vobjTempPiece.BaseMaterial);
            #endregion

            // The per-kind blocks pack values into numbered slots whose meaning depends on Kind:
            // the same FldDbl index holds a length for one kind and a diameter for another. Any
            // reader of clsPartsIn must pick the layout by Kind exactly as done here. Most kinds
            // keep Area, Mass and WeldLen in FldDbl 18 to 20 and shape dimensions in the low
            // slots.
            switch (vobjTempPiece.Kind)
            {
                case Enums.TempPiece.Kind.NetHook: // 網かき
                    // FldByte[0] holds the sub-kind. The cast to byte keeps only the low 8 bits of
                    // the enum value, so sub-kinds must stay within the byte range to be read back
                    // unchanged.
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.NetHook.Kind;
                    switch (vobjTempPiece.NetHook.Kind)
                    {
                        // Only the matching sub-kind's shape is written, and dimension slots for
                        // the other shapes keep the constructor's values. A sub-kind not listed
                        // here writes no dimensions but still gets the totals after this switch.
                        case Enums.TempPiece.NetHookKind.Vertical2:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.NetHook.VShape.Len1;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.NetHook.VShape.Len2;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.NetHook.VShape.Radius;
                            vobjMstResult.FldDbl[3] = vobjTempPiece.NetHook.VShape.Angle;
                            vobjMstResult.FldDbl[4] = vobjTempPiece.NetHook.VShape.Gap;
                            break;
                        case Enums.TempPiece.NetHookKind.Bolt:
                            // Bolt is the only NetHook shape that also uses FldInt and a second
                            // byte slot: FldInt[0] holds the bolt kind and FldByte[1] its
                            // direction. Its FldDbl 0 to 4 mean length, position, diameter, head
                            // diameter and head thickness, not the V shape's lengths and radius.
                            vobjMstResult.FldInt[0] = vobjTempPiece.NetHook.Bolt.Kind;
                            vobjMstResult.FldDbl[0] = vobjTempPiece.NetHook.Bolt.Len;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.NetHook.Bolt.Pos;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.NetHook.Bolt.Diameter;
                            vobjMstResult.FldDbl[3] = vobjTempPiece.NetHook.Bolt.HeadDia;
                            vobjMstResult.FldDbl[4] = vobjTempPiece.NetHook.Bolt.HeadThick;
                            vobjMstResult.FldByte[1] = (byte)vobjTempPiece.NetHook.Bolt.Direction;
                            break;
                        case Enums.TempPiece.NetHookKind.UShape:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.NetHook.UShape.Len1;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.NetHook.UShape.Len2;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.NetHook.UShape.Rad;
                            vobjMstResult.FldDbl[3] = vobjTempPiece.NetHook.UShape.Gap;
                            break;
                    }
                    // These totals come after the inner switch, so every NetHook sub-kind, listed
                    // or not, stores Area, Mass and WeldLen in 18, 19 and 20.
                    vobjMstResult.FldDbl[18] = vobjTempPiece.NetHook.Area;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.NetHook.Mass;
                    vobjMstResult.FldDbl[20] = vobjTempPiece.NetHook.WeldLen;
                    break;
                case Enums.TempPiece.Kind.HangPiece: // 吊ピース
                    // HangPiece puts its build kind in FldByte[0] and the arrangement in
                    // FldByte[2]. FldByte[1] is taken by the Ready shape's slit below.
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.HangPiece.Kind;
                    vobjMstResult.FldByte[2] = (byte)vobjTempPiece.HangPiece.Arrange;
                    // The C lengths and spans go to FldDbl 10 to 16, above the 0 to 3 used by
                    // shape dimensions, so both sets fit in one record. CLen3, CLen4, CSpan4 and
                    // CSpan5 are placed after the totals, at 21 to 24.
                    vobjMstResult.FldDbl[10] = vobjTempPiece.HangPiece.CLen1;
                    vobjMstResult.FldDbl[11] = vobjTempPiece.HangPiece.CLen2;
                    vobjMstResult.FldDbl[12] = vobjTempPiece.HangPiece.CSpan1;
                    vobjMstResult.FldDbl[13] = vobjTempPiece.HangPiece.CSpan2;
                    vobjMstResult.FldDbl[14] = vobjTempPiece.HangPiece.CSpan3;
                    vobjMstResult.FldDbl[15] = vobjTempPiece.HangPiece.ESpan;
                    vobjMstResult.FldDbl[16] = vobjTempPiece.HangPiece.BESpan;
                    switch (vobjTempPiece.HangPiece.Kind)
                    {
                        // Ready and PL1 share FldDbl 0 to 2 with different meanings. For Ready
                        // they are width, height and radius, with the diameter at 3. For PL1 they
                        // are plate width, plate height and diameter, and slot 3 is left
                        // unwritten.
                        case Enums.TempPiece.HangBuiltKind.Ready:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.HangPiece.Ready.Width;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.HangPiece.Ready.Height;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.HangPiece.Ready.Rad;
                            vobjMstResult.FldDbl[3] = vobjTempPiece.HangPiece.Ready.Diameter;
                            vobjMstResult.FldByte[1] = (byte)vobjTempPiece.HangPiece.Ready.Slit;
                            break;
                        case Enums.TempPiece.HangBuiltKind.PL1:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.HangPiece.PL1.PLWidth;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.HangPiece.PL1.PLHeight;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.HangPiece.PL1.Diameter;
                            break;
                    }
                    vobjMstResult.FldDbl[18] = vobjTempPiece.HangPiece.Area;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.HangPiece.Mass;
                    vobjMstResult.FldDbl[20] = vobjTempPiece.HangPiece.WeldLen;
                    vobjMstResult.FldDbl[21] = vobjTempPiece.HangPiece.CLen3;
                    vobjMstResult.FldDbl[22] = vobjTempPiece.HangPiece.CLen4;
                    vobjMstResult.FldDbl[23] = vobjTempPiece.HangPiece.CSpan4;
                    vobjMstResult.FldDbl[24] = vobjTempPiece.HangPiece.CSpan5;
                    // OutputMode takes FldByte[3], the highest byte slot HangPiece uses.
                    vobjMstResult.FldByte[3] = (byte)vobjTempPiece.HangPiece.OutputMode;
                    break;
                case Enums.TempPiece.Kind.HangHole: // 吊インサート穴グループ
                    // HangHole stores no values in FldDbl. Its data are the hole lists, and the
                    // sub-kind decides which list is filled.
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.HangHole.Kind;
                    switch (vobjTempPiece.HangHole.Kind)
                    {
                        case Enums.TempPiece.HangHoleKind.Girder: // ガーダー
                            // A girder stores its bolt position in FldByte[2] and fills HangHoleG.
                            // HangHoleP stays as the constructor left it.
                            vobjMstResult.FldByte[2] = (byte)vobjTempPiece.HangHole.GirBoltPos;
                            // Each source entry is passed by ref to the HangHoleData constructor,
                            // and the entry it builds is what gets added to the result. An empty
                            // source list adds nothing.
                            for (int ii = 0; ii < vobjTempPiece.HangHole.HangHoleG.Count; ii++)
                            {
                                Records.TempPiecePartsData.HangHoleData objData = vobjTempPiece.HangHole.HangHoleG[ii];
                                Records.TempPiecePartsData.HangHoleData objHangHole = new Records.TempPiecePartsData.HangHoleData(ref objData);
                                vobjMstResult.HangHoleG.Add(objHangHole);
                            }
                            break;
                        case Enums.TempPiece.HangHoleKind.Post: // 柱
                            // A post mirrors the girder branch with the other list and byte slot:
                            // the bolt position goes to FldByte[1] and the entries go to
                            // HangHoleP.
                            vobjMstResult.FldByte[1] = (byte)vobjTempPiece.HangHole.PostBoltPos;
                            for (int ii = 0; ii < vobjTempPiece.HangHole.HangHoleP.Count; ii++)
                            {
                                Records.TempPiecePartsData.HangHoleData objData = vobjTempPiece.HangHole.HangHoleP[ii];
                                Records.TempPiecePartsData.HangHoleData objHangHole = new Records.TempPiecePartsData.HangHoleData(ref objData);
                                vobjMstResult.HangHoleP.Add(objHangHole);
                            }
                            break;
                    }
                    // HangHolePoint is written for every HangHole sub-kind, after the inner
                    // switch.
                    vobjMstResult.FldByte[3] = (byte)vobjTempPiece.HangHole.HangHolePoint;
                    break;
                case Enums.TempPiece.Kind.BuiltPiece: // ビルトＰ
                    // BuiltPiece uses the same Ready/PL1 dimension layout as HangPiece but has no
                    // C lengths or spans. Its OutputMode sits at FldByte[2] instead of 3.
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.BuiltPiece.Kind;
                    switch (vobjTempPiece.BuiltPiece.Kind)
                    {
                        case Enums.TempPiece.HangBuiltKind.Ready:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.BuiltPiece.Ready.Width;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.BuiltPiece.Ready.Height;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.BuiltPiece.Ready.Rad;
                            vobjMstResult.FldDbl[3] = vobjTempPiece.BuiltPiece.Ready.Diameter;
                            vobjMstResult.FldByte[1] = (byte)vobjTempPiece.BuiltPiece.Ready.Slit;
                            break;
                        case Enums.TempPiece.HangBuiltKind.PL1:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.BuiltPiece.PL1.PLWidth;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.BuiltPiece.PL1.PLHeight;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.BuiltPiece.PL1.Diameter;
                            break;
                    }
                    vobjMstResult.FldDbl[18] = vobjTempPiece.BuiltPiece.Area;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.BuiltPiece.Mass;
                    vobjMstResult.FldDbl[20] = vobjTempPiece.BuiltPiece.WeldLen;
                    vobjMstResult.FldByte[2] = (byte)vobjTempPiece.BuiltPiece.OutputMode;
                    break;
                case Enums.TempPiece.Kind.LifelinePiece: // 親綱Ｐ
                    // Both LifelinePiece shapes write exactly three doubles to FldDbl 0 to 2:
                    // length, height and radius for Hook, and two lengths and a radius for U.
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.LifelinePiece.Kind;
                    switch (vobjTempPiece.LifelinePiece.Kind)
                    {
                        case Enums.TempPiece.LifelineKind.Hook:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.LifelinePiece.Hook.Len;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.LifelinePiece.Hook.Height;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.LifelinePiece.Hook.Rad;
                            break;
                        case Enums.TempPiece.LifelineKind.U:
                            vobjMstResult.FldDbl[0] = vobjTempPiece.LifelinePiece.U.Len1;
                            vobjMstResult.FldDbl[1] = vobjTempPiece.LifelinePiece.U.Len2;
                            vobjMstResult.FldDbl[2] = vobjTempPiece.LifelinePiece.U.Rad;
                            break;
                    }
                    vobjMstResult.FldDbl[18] = vobjTempPiece.LifelinePiece.Area;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.LifelinePiece.Mass;
                    vobjMstResult.FldDbl[20] = vobjTempPiece.LifelinePiece.WeldLen;
                    break;
                case Enums.TempPiece.Kind.FallStop: // 転落防止柵取付けピース
                    // FallStop has no inner shape switch. Its kind goes to FldByte[0] and all ten
                    // dimensions are always written to FldDbl 0 to 9, with the totals at 18 to 20
                    // and OutputMode at FldByte[1].
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.FallStop.Kind;
                    vobjMstResult.FldDbl[0] = vobjTempPiece.FallStop.Gap;
                    vobjMstResult.FldDbl[1] = vobjTempPiece.FallStop.Height;
                    vobjMstResult.FldDbl[2] = vobjTempPiece.FallStop.Width;
                    vobjMstResult.FldDbl[3] = vobjTempPiece.FallStop.CutWidth;
                    vobjMstResult.FldDbl[4] = vobjTempPiece.FallStop.HolePosX;
                    vobjMstResult.FldDbl[5] = vobjTempPiece.FallStop.HolePosY;
                    vobjMstResult.FldDbl[6] = vobjTempPiece.FallStop.Rad;
                    vobjMstResult.FldDbl[7] = vobjTempPiece.FallStop.Dia;
                    vobjMstResult.FldDbl[8] = vobjTempPiece.FallStop.Pos;
                    vobjMstResult.FldDbl[9] = vobjTempPiece.FallStop.RideWidth;
                    vobjMstResult.FldDbl[18] = vobjTempPiece.FallStop.Area;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.FallStop.Mass;
                    vobjMstResult.FldDbl[20] = vobjTempPiece.FallStop.WeldLen;
                    vobjMstResult.FldByte[1] = (byte)vobjTempPiece.FallStop.OutputMode;
                    break;
                case Enums.TempPiece.Kind.HoleSet: // 穴加工Ｐ
                    // HoleSet uses the widest layout and is the only kind here without Area, Mass
                    // and WeldLen: FldDbl 18 and 19 hold anchor-bolt input lengths instead. Seven
                    // FldInt slots (0 to 6) hold the bolt kind, the horizontal and vertical
                    // counts, GroupID and the anchor-bolt integers.
                    vobjMstResult.FldInt[0] = vobjTempPiece.HoleSet.BoltKind;
                    vobjMstResult.FldDbl[0] = vobjTempPiece.HoleSet.Diameter;
                    vobjMstResult.FldDbl[1] = vobjTempPiece.HoleSet.BoltLength;
                    vobjMstResult.FldInt[1] = vobjTempPiece.HoleSet.H_Count;
                    vobjMstResult.FldInt[2] = vobjTempPiece.HoleSet.V_Count;
                    vobjMstResult.FldDbl[2] = vobjTempPiece.HoleSet.H_Dist_BtoB;
                    vobjMstResult.FldDbl[3] = vobjTempPiece.HoleSet.V_Dist_BtoB;
                    vobjMstResult.FldDbl[4] = vobjTempPiece.HoleSet.Pos_X;
                    vobjMstResult.FldDbl[5] = vobjTempPiece.HoleSet.Pos_Y;
                    vobjMstResult.FldInt[3] = vobjTempPiece.HoleSet.GroupID;
                    vobjMstResult.FldByte[0] = (byte)vobjTempPiece.HoleSet.Kind;
                    vobjMstResult.FldDbl[6] = vobjTempPiece.HoleSet.DrillDia;
                    vobjMstResult.FldByte[1] = (byte)vobjTempPiece.HoleSet.HoleShape;
                    vobjMstResult.FldDbl[7] = vobjTempPiece.HoleSet.HoleWidth;
                    vobjMstResult.FldDbl[8] = vobjTempPiece.HoleSet.HoleAngle;
                    vobjMstResult.FldDbl[9] = vobjTempPiece.HoleSet.HoleRectR;
                    // The anchor-bolt block continues the numbering of the hole fields at
                    // FldInt[4], FldDbl[10] and FldByte[2], so hole and anchor-bolt values share
                    // one record without overlapping.
                    vobjMstResult.FldInt[4] = vobjTempPiece.HoleSet.AnchorBolt.BoltKind;
                    vobjMstResult.FldInt[5] = vobjTempPiece.HoleSet.AnchorBolt.BoltStd;
                    vobjMstResult.FldDbl[10] = vobjTempPiece.HoleSet.AnchorBolt.BoltDia;
                    vobjMstResult.FldDbl[11] = vobjTempPiece.HoleSet.AnchorBolt.DrillDia;
                    vobjMstResult.FldByte[2] = (byte)vobjTempPiece.HoleSet.AnchorBolt.BoltShape;
                    vobjMstResult.FldDbl[12] = vobjTempPiece.HoleSet.AnchorBolt.BoltL1;
                    vobjMstResult.FldDbl[13] = vobjTempPiece.HoleSet.AnchorBolt.BoltL2;
                    vobjMstResult.FldDbl[14] = vobjTempPiece.HoleSet.AnchorBolt.BoltL3;
                    vobjMstResult.FldDbl[15] = vobjTempPiece.HoleSet.AnchorBolt.BoltD;
                    vobjMstResult.FldDbl[16] = vobjTempPiece.HoleSet.AnchorBolt.BoltLength;
                    vobjMstResult.FldByte[3] = (byte)vobjTempPiece.HoleSet.AnchorBolt.BoltLInput;
                    vobjMstResult.FldDbl[17] = vobjTempPiece.HoleSet.AnchorBolt.BoltLInput_L1;
                    vobjMstResult.FldDbl[18] = vobjTempPiece.HoleSet.AnchorBolt.BoltLInput_L2;
                    vobjMstResult.FldDbl[19] = vobjTempPiece.HoleSet.AnchorBolt.BoltLInput_L3;
                    vobjMstResult.FldByte[4] = (byte)vobjTempPiece.HoleSet.AnchorBolt.TeiPlateKind;
                    // The base plate's material is stored only as the ID the source already holds,
                    // in FldInt[6]. Unlike BzMatID above, it is not passed through
                    // materialData.Add.
                    vobjMstResult.FldInt[6] = vobjTempPiece.HoleSet.AnchorBolt.BzMatID_TeiPlate;
                    break;
                case Enums.TempPiece.Kind.HighStage: // 上端ステージ
                    // HighStage writes no FldByte slot, so FldByte[0] keeps the constructor's
                    // value. Its bolt kind goes to FldInt[0] and the plate and bolt dimensions to
                    // FldDbl 0 to 5.
                    vobjMstResult.FldDbl[0] = vobjTempPiece.HighStage.Width;
                    vobjMstResult.FldDbl[1] = vobjTempPiece.HighStage.PLHeight;
                    vobjMstResult.FldInt[0] = vobjTempPiece.HighStage.BoltKind;
                    vobjMstResult.FldDbl[2] = vobjTempPiece.HighStage.BoltDiameter;
                    vobjMstResult.FldDbl[3] = vobjTempPiece.HighStage.BoltLength;
                    vobjMstResult.FldDbl[4] = vobjTempPiece.HighStage.BoltBottomSpan;
                    vobjMstResult.FldDbl[5] = vobjTempPiece.HighStage.BoltSpan;
                    break;
            }


            return;
        }
        #endregion

        /// <summary>
        /// 選択マスターの順序を基に、新規レコードに入れる順序を決定します。
        /// </summary>
        /// <param name="vintMst">選択マスター</param>
        /// <param name="vintOrder">選択マスターのID</param>
        /// <param name="vintOrderNew">新規レコードに入れる順序</param>
        private bool AssignOrder(Enums.MstKind vintMst, ref int vintOrder, ref int vintOrderNew)
        {
            // Computes the order number for a new record in master vintMst and shifts later
            // records to make room. vintOrder is a selected RecordId when positive, 0 for order 1,
            // or -1 to append. On success vintOrderNew receives the order and true is returned.
            // Every false return leaves vintOrderNew unchanged and happens before any OrderNo is
            // changed.
            int count = 0;
            int nowOrder = 0;

            List<Records.DataBase> lstData;

            // GetDataList supplies the records of the requested kind. If it fails, no order is
            // assigned.
            if (!this.GetDataList(vintMst, out lstData))
            {
                return false;
            }

            count = lstData.Count;

            // With no records, the selection is overwritten with -1 through the ref parameter. The
            // caller sees -1, and the result becomes count + 1 = 1 whatever was selected.
            if (count == 0)
            {
                vintOrder = -1;
            }

            // Only a positive vintOrder is looked up as a RecordId. Zero and negative values skip
            // both the search and the renumbering.
            if (vintOrder > 0)
            {
                // 調査
                int iSelected = -1;

                // This is a linear search by RecordId that stops at the first match, so with
                // duplicate IDs the earliest position is used.
                for (int ii = 0; ii < lstData.Count; ii++)
                {
                    if (lstData[ii].RecordId == vintOrder)
                    {
                        iSelected = ii;
                        break;
                    }
                }

                // A RecordId missing from the list fails the whole call before any OrderNo is
                // changed.
                if (iSelected == -1)
                {
                    return false;
                }

                nowOrder = lstData[iSelected].OrderNo;

                // A selected record with an OrderNo of 0 or less fails the call before any
                // renumbering.
                if (nowOrder <= 0)
                {
                    return false;
                }

                // Each record stored after position iSelected in the store's own list for this
                // kind gets its OrderNo raised by one, which frees nowOrder + 1 for the new
                // record. iSelected comes from lstData, so this depends on GetDataList returning
                // records in the same order as that list. Example: five records with OrderNo 1 to
                // 5, selected at index 2 (OrderNo 3); indexes 3 and 4 go from 4 and 5 to 5 and 6,
                // and the new record gets 4.
                switch (vintMst)
                {
                    case Enums.MstKind.Sleeve:
                        for (int i = iSelected + 1; i < this.sleeves.Count; i++)
                        {
                            this.sleeves[i].OrderNo = this.sleeves[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RaiseBz:
                        for (int i = iSelected + 1; i < this.raiseBzs.Count; i++)
                        {
                            this.raiseBzs[i].OrderNo = this.raiseBzs[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.DeckSubPL:
                        for (int i = iSelected + 1; i < this.deckSubPLs.Count; i++)
                        {
                            this.deckSubPLs[i].OrderNo = this.deckSubPLs[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.TempPiece:
                        for (int i = iSelected + 1; i < this.tempPieces.Count; i++)
                        {
                            this.tempPieces[i].OrderNo = this.tempPieces[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.SecStud:
                        for (int i = iSelected + 1; i < this.studs.Count; i++)
                        {
                            this.studs[i].OrderNo = this.studs[i].OrderNo + 1;
                        }
                        break;
                    case Enums.MstKind.PartsEx:
                        for (int i = iSelected + 1; i < this.partsExList.Count; i++)
                        {
                            this.partsExList[i].OrderNo = this.partsExList[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.PartsEx_Parts:
                        for (int i = iSelected + 1; i < this.partsExParts.Count; i++)
                        {
                            this.partsExParts[i].OrderNo = this.partsExParts[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.PartsEx_Material:
                        for (int i = iSelected + 1; i < this.partsExMaterials.Count; i++)
                        {
                            this.partsExMaterials[i].OrderNo = this.partsExMaterials[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.Kanzashi:
                        for (int i = iSelected + 1; i < this.kanzashiList.Count; i++)
                        {
                            this.kanzashiList[i].OrderNo = this.kanzashiList[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCBeam:
                        for (int i = iSelected + 1; i < this.rcBeams.Count; i++)
                        {
                            this.rcBeams[i].OrderNo = this.rcBeams[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCBeam_Pore:
                        for (int i = iSelected + 1; i < this.rcBeamPores.Count; i++)
                        {
                            this.rcBeamPores[i].OrderNo = this.rcBeamPores[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCColumn:
                        for (int i = iSelected + 1; i < this.rcColumns.Count; i++)
                        {
                            this.rcColumns[i].OrderNo = this.rcColumns[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCColumn_Sep:
                        for (int i = iSelected + 1; i < this.rcColumnSeps.Count; i++)
                        {
                            this.rcColumnSeps[i].OrderNo = this.rcColumnSeps[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCColumn_LR:
                        for (int i = iSelected + 1; i < this.rcColumnLRs.Count; i++)
                        {
                            this.rcColumnLRs[i].OrderNo = this.rcColumnLRs[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCGirder:
                        for (int i = iSelected + 1; i < this.rcGirders.Count; i++)
                        {
                            this.rcGirders[i].OrderNo = this.rcGirders[i].OrderNo + 1;
                        }
                        break;

                    case Enums.MstKind.RCGirder_Pore:
                        for (int i = iSelected + 1; i < this.rcGirderPores.Count; i++)
                        {
                            this.rcGirderPores[i].OrderNo = this.rcGirderPores[i].OrderNo + 1;
                        }
                        break;

                    // A kind with no case here returns false after the lookup but before
                    // renumbering. Such a kind can only succeed when vintOrder is 0 or less.
                    default:
                        return false;
                }
            }

            // 順序を決定
            switch (vintOrder)
            {
                // -1 appends: with 7 records the new order is 8. The value comes from the list
                // count, not from the highest OrderNo present.
                case -1:
                    vintOrderNew = count + 1;
                    break;
                // 0 yields order 1 without renumbering any existing record.
                case 0:
                    vintOrderNew = 1;
                    break;
                // This branch is reached for a positive selection and gives one past the selected
                // record's order. A negative value other than -1 also lands here with nowOrder
                // still 0, which gives 1.
                default:
                    vintOrderNew = nowOrder + 1;
                    break;
            }

            return true;
        }

        #region 受け梁添板

        /// <summary>
        /// 受け梁添板のデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        public bool FileWriteSlvPL(string vstrFolder, string vstrName)
        {
            // Public entry that only forwards to WriteSlvPlateFile. It returns true only if
            // writing, copying and deleting the temp file all succeed.
            return this.WriteSlvPlateFile(vstrFolder, vstrName);
        }
        /// <summary>
        /// 受け梁添板のデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        private bool WriteSlvPlateFile(string vstrFolder, string vstrName)
        {
            // 初期値
            bool blnResult = true;
            // Sets the static basePath from the folder argument, and the value stays set for later
            // callers even when writing fails. The destination is basePath + "SKP-SlvPL" +
            // vstrName + ".mst"; for example, a name of "A" gives SKP-SlvPLA.mst in that folder.
            MasterDataStore.basePath = DL.AddFolderYen(vstrFolder);
            string strFileName = MasterDataStore.basePath + "SKP-SlvPL" + vstrName + ".mst";
            // The XML is built under a fixed name in the project's temp folder. It reaches the
            // destination only by the copy after the writer is closed.
            string strTempPath = DL.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SFP-SlvPLTemp.Xml";

            // Any exception while creating, writing or copying makes the method return false. In
            // that case the copy has not run, and an existing destination file is left as it was.
            try
            {
                // Xmlファイルの作成
                XmlWriter xml = XmlWriter.Create(strTempPath);
                // Xmlファイルの作成開始
                xml.WriteStartDocument();
                // ルート作成
                xml.WriteStartElement("Root");
                // データ分ループ
                for (int ii = 0; ii < this.slvPlates.Count; ii++)
                {
                    // ノード
                    xml.WriteStartElement("SlvPL");

                    // 各データセット
                    Records.SlvPlEntry objSlvPL = this.slvPlates[ii];

                    // Each plate becomes one SlvPL element with children ID, Rate, Side, Thick,
                    // Shape, SizeH and SizeV in that order. The Side and Shape enums are written
                    // as their integer values. An empty list yields a Root with no children.
                    xml.WriteStartElement("ID");
                    xml.WriteValue(objSlvPL.ID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Rate");
                    xml.WriteValue(objSlvPL.Rate);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Side");
                    xml.WriteValue((int)objSlvPL.Side);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Thick");
                    xml.WriteValue(objSlvPL.Thick);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Shape");
                    xml.WriteValue((int)objSlvPL.Shape);
                    xml.WriteEndElement();

                    xml.WriteStartElement("SizeH");
                    xml.WriteValue(objSlvPL.SizeH);
                    xml.WriteEndElement();

                    xml.WriteStartElement("SizeV");
                    xml.WriteValue(objSlvPL.SizeV);
                    xml.WriteEndElement();

                    // ノードの終端
                    xml.WriteEndElement();
                }
                // ルートの終端
                xml.WriteEndElement();
                // Xmlファイルの作成終了
                xml.WriteEndDocument();
                //終了
                xml.Close();
                // コピー
                System.IO.File.Copy(strTempPath, strFileName, true);

                // Tempは削除
                try
                {
                    // The copy has already succeeded at this point. A failed delete still leaves
                    // the destination written but makes the method report false.
                    System.IO.File.Delete(strTempPath);
                }
                catch
                {
                    blnResult = false;
                }
            }
            catch
            {
                // 例外発生
                blnResult = false;
            }

            return blnResult;
        }
        #endregion

        #region HoleSetグループ

        /// <summary>
        /// HoleSetグループのデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        public bool FileWriteHoleSetGroup(string vstrFolder, string vstrName)
        {
            // Public entry that only forwards to WriteHoleSetGroupFile and returns its result.
            return this.WriteHoleSetGroupFile(vstrFolder, vstrName);
        }
        /// <summary>
        /// HoleSetグループのデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        private bool WriteHoleSetGroupFile(string vstrFolder, string vstrName)
        {
            // 初期値
            bool blnResult = true;
            // Changes the static basePath in the same way as the side-plate writer. The
            // destination is "SKP-HoleSetGroup" + vstrName + ".mst" in that folder.
            MasterDataStore.basePath = DL.AddFolderYen(vstrFolder);
            string strFileName = MasterDataStore.basePath + "SKP-HoleSetGroup" + vstrName + ".mst";
            // This temp name differs from the other writers' temp names, so each kind builds its
            // XML in its own temp file.
            string strTempPath = DL.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SFP-HoleSetGroup.Xml";

            try
            {
                // Xmlファイルの作成
                XmlWriter xml = XmlWriter.Create(strTempPath);
                // Xmlファイルの作成開始
                xml.WriteStartDocument();
                // ルート作成
                xml.WriteStartElement("Root");
                // データ分ループ
                for (int ii = 0; ii < this.holeSetGroups.Count; ii++)
                {
                    // ノード
                    xml.WriteStartElement("HoleSetGroup");

                    // 各データセット
                    Records.TempPiecePartsData.HoleSetGroup objData = this.holeSetGroups[ii];

                    // Each group writes only ID, Code and Name under one HoleSetGroup element, in
                    // list order.
                    xml.WriteStartElement("ID");
                    xml.WriteValue(objData.ID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Code");
                    xml.WriteValue(objData.Code);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Name");
                    xml.WriteValue(objData.Name);
                    xml.WriteEndElement();

                    // ノードの終端
                    xml.WriteEndElement();
                }
                // ルートの終端
                xml.WriteEndElement();
                // Xmlファイルの作成終了
                xml.WriteEndDocument();
                //終了
                xml.Close();
                // コピー
                System.IO.File.Copy(strTempPath, strFileName, true);

                // Tempは削除
                try
                {
                    // As with the side-plate file, a failed delete after a successful copy returns
                    // false.
                    System.IO.File.Delete(strTempPath);
                }
                catch
                {
                    blnResult = false;
                }
            }
            catch
            {
                // 例外発生
                blnResult = false;
            }

            return blnResult;
        }
        #endregion

        #region 部材Exグループ

        /// <summary>
        /// 部材Exグループのデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        public bool FileWritePartsExGroup(string vstrFolder, string vstrName)
        {
            // Public entry that only forwards to WritePartsExGroupFile and returns its result.
            return this.WritePartsExGroupFile(vstrFolder, vstrName);
        }
        /// <summary>
        /// 部材Exグループのデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrFolder">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        private bool WritePartsExGroupFile(string vstrFolder, string vstrName)
        {
            // 初期値
            bool blnResult = true;
            // Also changes the static basePath. The destination is "SKP-PartsExGroup" + vstrName +
            // ".mst", with its own temp file name.
            MasterDataStore.basePath = DL.AddFolderYen(vstrFolder);
            string strFileName = MasterDataStore.basePath + "SKP-PartsExGroup" + vstrName + ".mst";
            string strTempPath = DL.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SFP-PartsExGroup.Xml";

            try
            {
                // Xmlファイルの作成
                XmlWriter xml = XmlWriter.Create(strTempPath);
                // Xmlファイルの作成開始
                xml.WriteStartDocument();
                // ルート作成
                xml.WriteStartElement("Root");
                // データ分ループ
                for (int ii = 0; ii < this.partsExGroups.Count; ii++)
                {
                    // ノード
                    xml.WriteStartElement("PartsExGroup");

                    // 各データセット
                    Records.PartsEx_Group objData = this.partsExGroups[ii];

                    // Each PartsEx group writes the same three children as a HoleSet group, ID,
                    // Code and Name, but under a PartsExGroup element.
                    xml.WriteStartElement("ID");
                    xml.WriteValue(objData.ID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Code");
                    xml.WriteValue(objData.Code);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Name");
                    xml.WriteValue(objData.Name);
                    xml.WriteEndElement();

                    // ノードの終端
                    xml.WriteEndElement();
                }
                // ルートの終端
                xml.WriteEndElement();
                // Xmlファイルの作成終了
                xml.WriteEndDocument();
                //終了
                xml.Close();
                // コピー
                System.IO.File.Copy(strTempPath, strFileName, true);

                // Tempは削除
                try
                {
                    // A failed delete of the temp file makes the result false even though the
                    // destination was written.
                    System.IO.File.Delete(strTempPath);
                }
                catch
                {
                    blnResult = false;
                }
            }
            catch
            {
                // 例外発生
                blnResult = false;
            }

            return blnResult;
        }
        #endregion

        #region スリーブマスター

        /// <summary>
        /// スリーブのデータをファイルに出力を行います。
        /// </summary>
        /// <param name="vstrPath">出力パス</param>
        public bool FileWrite_Sleeve(string vstrPath)
        {
            // 初期値
            bool blnResult = true;
            // Unlike the group writers, the file name here is fixed to SKP-Sleeve.mst, the path is
            // not stored in basePath, and the temp file is not deleted after the copy.
            string strFileName = DL.AddFolderYen(vstrPath) + "SKP-Sleeve.mst";
            string strTempPath = DL.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-SleeveTemp.Xml";

            try
            {
                // Xmlファイルの作成
                XmlWriter xml = XmlWriter.Create(strTempPath);
                // Xmlファイルの作成開始
                xml.WriteStartDocument();
                // ルート作成
                xml.WriteStartElement("Root");
                // バージョン情報
                xml.WriteStartElement("Version");
                // A Version element holding "1.02" comes before all MstSleeve records as the first
                // child of Root.
                xml.WriteValue("1.02");
                xml.WriteEndElement();
                // データ分ループ
                for (int ii = 0; ii < sleeves.Count; ii++)
                {
                    // ノード
                    xml.WriteStartElement("MstSleeve");

                    Records.Sleeve objMstSleeve = sleeves[ii];

                    // The RecordId is written under the element name ID. The other fields keep
                    // their own names.
                    xml.WriteStartElement("ID");
                    xml.WriteValue(objMstSleeve.RecordId);
                    xml.WriteEndElement();

                    xml.WriteStartElement("ParentID");
                    xml.WriteValue(objMstSleeve.ParentID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("MakeFlg");
                    // Enum fields such as MakeFlg, SleeveKind and UseFlg are written as their
                    // integer values.
                    xml.WriteValue((int)objMstSleeve.MakeFlg);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Name");
                    xml.WriteValue(objMstSleeve.Name);
                    xml.WriteEndElement();

                    xml.WriteStartElement("NickName");
                    xml.WriteValue(objMstSleeve.NickName);
                    xml.WriteEndElement();

                    xml.WriteStartElement("DMemo");
                    xml.WriteValue(objMstSleeve.DMemo);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Size");
                    xml.WriteValue(objMstSleeve.Size);
                    xml.WriteEndElement();

                    xml.WriteStartElement("Size_Real");
                    xml.WriteValue(objMstSleeve.Size_Real);
                    xml.WriteEndElement();

                    xml.WriteStartElement("SleeveKind");
                    xml.WriteValue((int)objMstSleeve.SleeveKind);
                    xml.WriteEndElement();

                    xml.WriteStartElement("SleeveKeyID");
                    xml.WriteValue(objMstSleeve.SleeveKeyID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("SleeveKey");
                    xml.WriteValue(objMstSleeve.SleeveKey);
                    xml.WriteEndElement();

                    xml.WriteStartElement("HIRingType");
                    // A missing HIRingType is encoded as -1. -1 must therefore stay outside the
                    // real HIRingType values for a reader to tell the two cases apart.
                    if (!objMstSleeve.HIRingType.HasValue)
                    {
                        xml.WriteValue(-1);
                    }
                    else
                    {
                        xml.WriteValue((int)objMstSleeve.HIRingType.Value);
                    }
                    xml.WriteEndElement();

                    // SVmat
                    xml.WriteStartElement("SVmat");

                    // SVmat is written as a nested element with its own BzMatID and UseFlg
                    // children.
                    xml.WriteStartElement("BzMatID");
                    xml.WriteValue(objMstSleeve.SVmat.BzMatID);
                    xml.WriteEndElement();

                    xml.WriteStartElement("UseFlg");
                    xml.WriteValue((int)objMstSleeve.SVmat.UseFlg);
                    xml.WriteEndElement();

                    xml.WriteEndElement();

                    // PL
                    xml.WriteStartElement("PL");
                    // FileWrite_SleevePL writes only child elements, so this method opens and
                    // closes the enclosing PL element around the call.
                    FileWrite_SleevePL(xml, objMstSleeve.PL);
                    xml.WriteEndElement();

                    // ノードの終端
                    xml.WriteEndElement();
                }
                // ルートの終端
                xml.WriteEndElement();
                // Xmlファイルの作成終了
                xml.WriteEndDocument();
                //終了
                xml.Close();
                // コピー
                System.IO.File.Copy(strTempPath, strFileName, true);
            }
            catch
            {
                // 例外発生
                blnResult = false;
            }

            return blnResult;
        }
        /// <summary>
        /// SleevePLをFileWrite_Sleeveにて組み込みます。
        /// </summary>
        /// <param name="vobjXml">出力先のXmlWriter</param>
        /// <param name="vobjSleevePL">出力するスリーブプレート</param>
        public static void FileWrite_SleevePL(XmlWriter vobjXml, Records.SleevePL vobjSleevePL)
        {
            // Writes seven children (Type, Side, Shape, BzMatID, Width, Height, Dia) into whatever
            // element is open on the writer. The caller must open and close the enclosing element,
            // as FileWrite_Sleeve does with PL. Being static, it reads no store state.
            vobjXml.WriteStartElement("Type");
            vobjXml.WriteValue((int)vobjSleevePL.Type);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("Side");
            vobjXml.WriteValue((int)vobjSleevePL.Side);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("Shape");
            vobjXml.WriteValue((int)vobjSleevePL.Shape);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("BzMatID");
            vobjXml.WriteValue(vobjSleevePL.BzMatID);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("Width");
            vobjXml.WriteValue(vobjSleevePL.Width);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("Height");
            vobjXml.WriteValue(vobjSleevePL.Height);
            vobjXml.WriteEndElement();

            vobjXml.WriteStartElement("Dia");
            vobjXml.WriteValue(vobjSleevePL.Dia);
            vobjXml.WriteEndElement();
        }
        #endregion

        #region 受け梁

        /// <summary>
        /// 一時フォルダに保存されている受け梁用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RaiseBzComMst(string vstrPath)
        {
            // Copies the prebuilt SFP-RaiseBz.mst from the project's temp folder, overwriting a
            // file of that name at the destination. Paths are joined by plain concatenation, so
            // both the temp folder and vstrPath must already end with a separator. CreateDirectory
            // also creates missing parent folders. A missing source file or any I/O error
            // propagates to the caller, since nothing here catches it.
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RaiseBz.mst", vstrPath + "SFP-RaiseBz.mst", true);
        }
        #endregion

        #region デッキ下地材
        /// <summary>
        /// 一時フォルダに保存されているデッキ下地材用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_DeckSubPLComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Same copy as the RaiseBz one, for SFP-DeckSubPL.mst. It carries the same separator
            // requirement and lets exceptions propagate.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-DeckSubPL.mst", vstrPath + "SFP-DeckSubPL.mst", true);
        }
        #endregion

        #region 鬼
        /// <summary>
        /// 一時フォルダに保存されている鬼用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_KanzashiComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-Kanzashi.mst in the same way. The source must already exist in the temp
            // folder, or File.Copy throws.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-Kanzashi.mst", vstrPath + "SFP-Kanzashi.mst", true);
        }
        #endregion

        #region RC梁

        /// <summary>
        /// 一時フォルダに保存されているRC梁用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCBeamComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCBeam.mst from the temp folder. The file name is the same at source and
            // destination.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam.mst", vstrPath + "SFP-RCBeam.mst", true);
        }
        #endregion

        #region RC梁開口

        /// <summary>
        /// 一時フォルダに保存されているRC梁開口用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCBeam_PoreComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCBeam_Pore.mst and overwrites any existing copy.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCBeam_Pore.mst", vstrPath + "SFP-RCBeam_Pore.mst", true);
        }
        #endregion

        #region RC柱

        /// <summary>
        /// 一時フォルダに保存されているRC柱用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCColumnComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCColumn.mst from the temp folder to vstrPath.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn.mst", vstrPath + "SFP-RCColumn.mst", true);
        }
        #endregion

        #region RC柱分割

        /// <summary>
        /// 一時フォルダに保存されているRC柱分割用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCColumn_SepComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCColumn_Sep.mst. The folder is created first, so a new destination
            // folder needs no separate step.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_Sep.mst", vstrPath + "SFP-RCColumn_Sep.mst", true);
        }
        #endregion

        #region RC柱左右

        /// <summary>
        /// 一時フォルダに保存されているRC柱左右用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCColumn_LRComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCColumn_LR.mst in the same way.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCColumn_LR.mst", vstrPath + "SFP-RCColumn_LR.mst", true);
        }
        #endregion

        #region RCガーダー

        /// <summary>
        /// 一時フォルダに保存されているRCガーダー用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCGirderComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCGirder.mst from the temp folder.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCGirder.mst", vstrPath + "SFP-RCGirder.mst", true);
        }
        #endregion

        #region RCガーダー開口

        /// <summary>
        /// 一時フォルダに保存されているRCガーダー開口用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_RCGirder_PoreComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-RCGirder_Pore.mst, overwriting an existing file.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-RCGirder_Pore.mst", vstrPath + "SFP-RCGirder_Pore.mst", true);
        }
        #endregion

        #region 二次部材

        /// <summary>
        /// 一時フォルダに保存されているSFP_Stud用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_StudComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-Stud.mst. Errors propagate as in the other copy methods.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-Stud.mst", vstrPath + "SFP-Stud.mst", true);
        }
        #endregion
        #region 部材Ex

        /// <summary>
        /// 一時フォルダに保存されているSFP_PartsEx用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_PartsExComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-PartsEx.mst. These are prebuilt files, separate from the SKP-PartsExGroup
            // file that WritePartsExGroupFile writes.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-PartsEx.mst", vstrPath + "SFP-PartsEx.mst", true);
        }
        #endregion

        #region 部材Ex部品

        /// <summary>
        /// 一時フォルダに保存されているSFP_PartsEx_Parts用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_PartsEx_PartsComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // Copies SFP-PartsEx_Parts.mst from the temp folder.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Parts.mst", vstrPath + "SFP-PartsEx_Parts.mst", true);
        }
        #endregion

        #region 部材Ex素材

        /// <summary>
        /// 一時フォルダに保存されているSFP_PartsEx_Material2用のマスターを
        /// 指定したフォルダにコピーします。
        /// </summary>
        /// <param name="vstrPath">コピー先のフォルダ</param>
        public void FileSave_PartsEx_MaterialComMst(string vstrPath)
        {
            if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
            // This file name ends in Material2 (SFP-PartsEx_Material2.mst). Source and destination
            // both use that name.
            System.IO.File.Copy(SteelFrame.ProjectInfo.Sysp1.Temp + "SFP-PartsEx_Material2.mst", vstrPath + "SFP-PartsEx_Material2.mst", true);
        }
        #endregion
    }
}
