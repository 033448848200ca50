/*
 * Answers read-only questions about the data held in zLNSFDLiner. It checks whether an ID is
 * present in the collection for a given data type, and whether a keyplan or grid ID is on an ended
 * list. It also checks whether a floor lies inside a floor range, or whether two floor ranges
 * overlap. Both floor-range methods rebuild a map from floor ID to position in the list from
 * Get_FloorListZ on every call, and compare those positions rather than the IDs themselves. A
 * range whose UpID and DownID are both 0 counts as covering every floor.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using zR4Language;

using System.Windows.Forms;

namespace LN
{
	public partial class zLNSFDLiner
	{
            //***************************************************************************
            //機　　能： 指定IDのデータが存在するかどうかをチェックする
            //
            //戻 り 値： 指定IDのデータが存在する場合：True、しない場合：False
            //
            //引　　数： venmType       I   データ種別（列挙型）
            //           vintID         I   該当データのID
            //
            //補　　足：
            //***************************************************************************
            public bool Check_Exist(Enums.DataType venmType, int vintID)
            {
                // Starts false, so an ID the collection does not find gives false. So does a
                // DataType value with no case below, since the switch has no default.
                bool blnExist = false;

                // There is one case per data type, and each asks only that type's own collection
                // through GetID. A non-null result is taken to mean the ID is present. A new
                // DataType needs its own case here; otherwise every ID of that type is reported as
                // missing.
                switch (venmType)
                {
                    case Enums.DataType.Floor:
                        // IDs are checked per type only. An ID that exists in another collection,
                        // such as mcolStreet, still gives false when Floor is asked for.
                        if (mcolFloor.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.StreetBase:
                        if (mcolStreetBase.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Street:
                        if (mcolStreet.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Keyplan:
                        if (mcolKeyplan.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Grid:
                        if (mcolGrid.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.HideKeyplan:
                        if (mcolHideKeyplan.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.DimStreet:
                        if (mcolDimStreet.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Area:
                        if (mcolArea.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.AreaData:
                        if (mcolAreaData.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Node:
                        if (mcolNode.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.NodeData:
                        if (mcolNodeData.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Group:
                        if (mcolGroup.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Paint:
                        if (mcolPaint.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.PaintData:
                        if (mcolPaintData.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Build:
                        if (mcolBuild.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.BuildData:
                        if (mcolBuildData.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Ship:
                        if (mcolShip.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.ShipData:
                        if (mcolShipData.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Slope:
                        if (mcolSlope.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Setback:
                        if (mcolSetback.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.ColorInfo:
                        if (mcolColorInfo.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Material:
                        if (mcolMaterial.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.MaterialEdge:
                        if (mcolMaterialEdge.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.PairFiller:
                        if (mcolPairFiller.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.RipSupport:
                        if (mcolRipSupport.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Core:
                        if (mcolCore.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.RibStiffener:
                        if (mcolRibStiffener.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.AnchorBase:
                        if (mcolAnchorBase.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointI:
                        if (mcolJointI.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointT:
                        if (mcolJointT.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointSup:
                        if (mcolJointSup.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointLink:
                        if (mcolJointLink.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointCombo:
                        if (mcolJointCombo.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Bolt:
                        if (mcolBolt.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.BoltConnect:
                        if (mcolBoltConnect.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Pair:
                        if (mcolPair.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.RoofFace:
                        if (mcolRoofFace.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.RoofPanel:
                        if (mcolRoofPanel.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.RoofPair:
                        if (mcolRoofPair.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallFace:
                        if (mcolWallFace.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallFaceSec:
                        if (mcolWallFaceSec.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallWindow:
                        if (mcolWallWindow.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallPanel:
                        if (mcolWallPanel.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallPair:
                        if (mcolWallPair.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.WallAnother:
                        if (mcolWallAnother.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecKanzashi:
                        if (mcolSecKanzashi.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecSleeve:
                        if (mcolSecSleeve.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecSleevePLCombo:
                        if (mcolSecSleevePLCombo.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecDeckPlate:
                        if (mcolSecDeckPlate.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecMaterial:
                        if (mcolSecMaterial.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecDeckSubPL:
                        if (mcolSecDeckSubPL.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecNetArea:
                        if (mcolSecNetArea.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecTempPiece:
                        if (mcolSecTempPiece.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecStud:
                        if (mcolSecStud.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecPartsEx:
                        if (mcolSecPartsEx.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecSRCBand:
                        if (mcolSecSRCBand.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecWeatherboard:
                        if (mcolSecWeatherboard.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecHole:
                        if (mcolSecHole.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.SecHoleConnect:
                        if (mcolSecHoleConnect.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.JointName:
                        if (mcolJointName.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.Product:
                        if (mcolProduct.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.ColGroup:
                        if (mcolColGroup.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.MatCompile:
                        if (mcolMatCompile.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.ProductName:
                        if (mcolProductName.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.CoreName:
                        if (mcolCoreName.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.PatShape:
                        if (mcolPatShape.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.PartsShape:
                        if (mcolPartsShape.GetID(vintID) != null) blnExist = true;
                        break;
                    case Enums.DataType.PlanBraceCore:	//作用伏図用ブレース
                        if (mcolPlanBraceCore.GetID(vintID) != null) blnExist = true;
                        break;
                }
                // The flag is returned after the switch rather than from inside each case, so
                // every type exits through this one line.
                return blnExist;

            }

            //***************************************************************************
            //機　　能： 指定したKeyplanIDが使用終了になっていないかチェック
            //
            //戻 り 値： 指定したKeyplanIDが使用終了の場合：True、しない場合：False
            //
            //引　　数： vintKeyplanID   I    チェックしたいKeyplanID
            //
            //補　　足： [機能詳細]
            //***************************************************************************
            public bool Check_HideKeyplan(int vintKeyplanID)
            {
                // This is a membership test on the ended list only; mcolKeyplan is not consulted.
                // True means the ID is on mcolEnd_HideKeyplanID. An ID missing from that list
                // gives false, even if no such keyplan exists at all.
                return mcolEnd_HideKeyplanID.Contains(vintKeyplanID);
            }

            //***************************************************************************
            //機　　能： 指定したGridIDが使用終了になっていないかチェック
            //
            //戻 り 値： 指定したGridIDが使用終了の場合：True、しない場合：False
            //
            //引　　数： vintGridID      I    チェックしたいGridID
            //
            //補　　足： [機能詳細]
            //***************************************************************************
            public bool Check_HideGrid(int vintGridID)
            {
                // Same membership rule as Check_HideKeyplan, applied to mcolEnd_HideGridID.
                // mcolGrid is not looked at, so an unknown grid ID simply gives false.
                return mcolEnd_HideGridID.Contains(vintGridID);
            }

            //***************************************************************************
            //機　　能： Floor情報がどこかの範囲に確かに該当するかどうかをチェックする
            //
            //戻 り 値： 指定IDのデータが正しく存在する場合：True、しない場合：False
            //
            //引　　数： vobjDataRange  I   該当フロア情報構造体（UP/DOWN不可のみ）
            //
            //補　　足： 振り分け用
            //***************************************************************************
            public bool Check_FloorRange(int vintFloorID, ref Types.DataRange vobjDataRange)
            {
                // Both ends 0 marks a range with no floor limit, so any floor fits and no lookup
                // is made. Here `&` evaluates both sides but gives the same result as `&&`. If
                // only one end is 0, the code goes on, and the lookup returns false unless 0 is
                // itself a floor ID in the list.
                if ((vobjDataRange.UpID == 0 & vobjDataRange.DownID == 0))
                {
                    return true;
                }

                List<int> colFloorZ;
                // The range is judged by position in this list, not by the size of the IDs. The
                // test is therefore only right if the list runs in ascending height order, as
                // marked.
                Get_FloorListZ(out colFloorZ);       //※これは小さい順
                // Maps each floor ID to its index in the list. Dictionary.Add throws
                // ArgumentException if the same ID appears twice. The map is rebuilt on every
                // call, so it always reflects the current floors, at the cost of one full pass per
                // check.
                Dictionary<int, int> dicFloorZ = new Dictionary<int, int>();
                for (int intFor = 0; intFor < colFloorZ.Count; intFor++)
                {
                    dicFloorZ.Add(colFloorZ[intFor], intFor);
                }

                int intPointer;
                // A floor ID that is not in the list cannot be placed, so it is reported as
                // outside the range.
                if (dicFloorZ.TryGetValue(vintFloorID, out intPointer) == false) return false;

                int intDn;
                // A range end that is not a floor ID also gives false. Callers cannot tell this
                // apart from a floor that truly lies outside the range.
                if (dicFloorZ.TryGetValue(vobjDataRange.DownID, out intDn) == false) return false;
                int intUp;
                if (dicFloorZ.TryGetValue(vobjDataRange.UpID, out intUp) == false) return false;

                // The test is inclusive at both ends. For example, list [10, 20, 30] gives {10:0,
                // 20:1, 30:2}, and range Down 10, Up 20 becomes 0..1. Floor 20 (index 1) is
                // inside, while floor 30 (index 2) is outside. If DownID sits above UpID, e.g.
                // Down 30, Up 10 giving 2..0, no floor can pass.
                if (intPointer >= intDn && intPointer <= intUp)
                {
                    return true;
                }
                return false;
            }

            //***************************************************************************
            //機　　能： Floor情報が他範囲に重なっているかどうかをチェックする
            //           2F　DOWN～UP　1F　DOWN～UP　…の配置できる。
            //
            //戻 り 値： 指定IDのデータが正しく存在する場合：True、しない場合：False
            //
            //引　　数： vobjDataRange1  I   該当フロア情報１構造体（UP/DOWN不可のみ）
            //           vobjDataRange2  I   該当フロア情報２構造体（UP/DOWN不可のみ）
            //
            //補　　足： チェック用
            //***************************************************************************
            public bool Check_FloorRange(ref Types.DataRange vobjDataRange1, ref Types.DataRange vobjDataRange2)
            {
                // If either range has no limit (both ends 0), it overlaps anything, so true is
                // returned before any lookup. Range 1 is tested first, then range 2.
                if ((vobjDataRange1.UpID == 0 & vobjDataRange1.DownID == 0))
                {
                    return true;
                }
                if ((vobjDataRange2.UpID == 0 & vobjDataRange2.DownID == 0))
                {
                    return true;
                }

                // Builds the same ID-to-index map as the single-floor overload. It has the same
                // reliance on ascending order and the same exception on a duplicate ID.
                List<int> colFloorZ;
                Get_FloorListZ(out colFloorZ);       //※これは小さい順
                Dictionary<int, int> dicFloorZ = new Dictionary<int, int>();
                for (int intFor = 0; intFor < colFloorZ.Count; intFor++)
                {
                    dicFloorZ.Add(colFloorZ[intFor], intFor);
                }

                //１
                int[] aintDnUp1 = new int[2];
                // In each array, index 0 holds the Down position and index 1 the Up position. Any
                // end that is not a floor ID stops the check with false, which here reads the same
                // as "no overlap".
                if (dicFloorZ.TryGetValue(vobjDataRange1.DownID, out aintDnUp1[0]) == false) return false;
                if (dicFloorZ.TryGetValue(vobjDataRange1.UpID, out aintDnUp1[1]) == false) return false;

                //２
                int[] aintDnUp2 = new int[2];
                if (dicFloorZ.TryGetValue(vobjDataRange2.DownID, out aintDnUp2[0]) == false) return false;
                if (dicFloorZ.TryGetValue(vobjDataRange2.UpID, out aintDnUp2[1]) == false) return false;

                //比較（１ほうの上がどちらかの下よりより小さいとだめ、１ほうの下がどちらかの上より
                //大きいとだめ
                if (aintDnUp1[1] < aintDnUp2[0]) return false;  //○○○　　○○○
                // Two ranges can only be apart in two ways: range 1 wholly below range 2 (the line
                // above) or wholly above it (this line). For example, with list [10, 20, 30],
                // range 1 of 10 to 20 is 0..1 and range 2 of 20 to 30 is 1..2. Both 1 < 1 and 0 >
                // 2 fail, so they overlap by sharing floor 20. A range 2 of 30 to 30 (2..2) makes
                // 1 < 2 true, so the result is false.
                if (aintDnUp1[0] > aintDnUp2[1]) return false;  //　　　○○○○○○

                // Reaching here means the two position spans share at least one floor. Touching at
                // a single floor, with one range's Up equal to the other's Down, counts as
                // overlapping.
                return true;
            }

		}


    }
