/*
 * Adds ID-based lookup, removal and ID allocation to the generic collection, plus the enclosing
 * class's XML file-name constants and byte-backed enums. Values sit in mcolValue by position, and
 * mcolKeyIndex maps each ID to that position. mintMaxID tracks the largest ID handed out, and
 * RemoveRangeID rebuilds the map so every stored index again matches a position in mcolValue.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;
using System.Xml;

namespace LN
{
	public partial class zLNSFDLiner
	{
		protected partial class mclsCollection<TValue> where TValue : class
		{
			/// <summary>
			/// Removes each listed ID that exists, ignores unknown IDs, then compacts the
			/// positions. For example, IDs 5, 7 and 9 at positions 0, 1 and 2, with 7 removed,
			/// leave values for 5 and 9 and the map 5→0, 9→1.
			/// </summary>
			public void RemoveRangeID(ref List<int> vcolID)
			{
				if (vcolID.Count == 0)
					return;

				//インデックス順に並べたIDのリスト
				List<int> colIndexID = new List<int>();
				// Relies on the map's positions being exactly 0 to Count-1. The zero-filled list
				// is indexed by position to record which ID sits where.
				colIndexID.AddRange(new int[mcolKeyIndex.Count]);
				foreach (KeyValuePair<int, int> objKeyIndex in mcolKeyIndex)
				{
					colIndexID[objKeyIndex.Value] = objKeyIndex.Key;
				}

				List<int> colRemoveIndex = new List<int>();
				for (int i = 0; i < vcolID.Count; i++)
				{
					int intID = vcolID[i];
					int intIndex;
					if (mcolKeyIndex.TryGetValue(intID, out intIndex))
					{
						// Removing the key at once makes a duplicate ID later in vcolID fail
						// TryGetValue, so the same position is not queued twice.
						mcolKeyIndex.Remove(intID);
						colRemoveIndex.Add(intIndex);
					}
				}
				if (colRemoveIndex.Count == 0)
					return;

				colRemoveIndex.Sort();
				// Removing from the highest position down keeps the lower queued positions valid.
				// The same positions are dropped from colIndexID so both lists stay aligned.
				for (int i = colRemoveIndex.Count - 1; i >= 0; i--)
				{
					mcolValue.RemoveAt(colRemoveIndex[i]);
					colIndexID.RemoveAt(colRemoveIndex[i]);
				}

				// Rebuilt from scratch because every ID after a removed position has shifted down.
				mcolKeyIndex.Clear();
				for (int i = 0; i < colIndexID.Count; i++)
				{
					mcolKeyIndex.Add(colIndexID[i], i);
				}
			}

			public TValue GetIndex(int vintIndex)
			{
				// Positions outside the list, including negatives and any position on an empty
				// collection, give null (TValue is a class) instead of throwing.
				if (vintIndex < 0 || vintIndex > mcolValue.Count - 1)
					return default(TValue);

				return mcolValue[vintIndex];
			}

			/// <summary>
			/// An unknown ID gives null instead of throwing.
			/// </summary>
			public TValue GetID(int vintID)
			{
				int intIndex;
				if (mcolKeyIndex.TryGetValue(vintID, out intIndex))
					return mcolValue[intIndex];

				return default(TValue);
			}

			/// <summary>
			/// Returns mintMaxID + 1 while that fits, so 41 gives 42 and raises mintMaxID to 42. At
			/// int.MaxValue it wraps to int.MinValue and steps upward, skipping 0, until it finds
			/// an ID absent from mcolKeyIndex. mintMaxID then stays at int.MaxValue, so each later
			/// call scans again, and the ID is not stored here.
			/// </summary>
			public int CreateID()
			{
				int intID = mintMaxID;
				if (intID < int.MaxValue)
				{
					intID++;
				}
				else
				{
					//最大値に達したら空いているIDを探す
					do
					{
						if (intID == int.MaxValue)
						{
							intID = int.MinValue;
						}
						else
						{
							intID++;
							if (intID == 0)
								intID++;
						}
					} while (mcolKeyIndex.ContainsKey(intID));
				}

				if (mintMaxID < intID)
					mintMaxID = intID;

				return intID;
			}
		}

		/// <summary>
		/// Fixed folder and XML file names, one constant per data set, used exactly as written.
		/// </summary>
		protected static class FileNames
		{
			public const string Folder_SKBld = "SKBld";

			public const string File_BuildStatus = "SKBuildStatus.Xml";

			public const string File_Floor = "SKBldFloor.Xml";

			public const string File_StreetBase = "SKBldStreetBase.Xml";

			public const string File_Street = "SKBldStreet.Xml";

			public const string File_Keyplan = "SKBldKeyplan.Xml";

			public const string File_Grid = "SKBldGrid.Xml";

			public const string File_HideKeyplan = "SKBldHideKeyplan.Xml";

			public const string File_DimStreet = "SKBldDimStreet.Xml";

			public const string File_Area = "SKBldArea.Xml";

			public const string File_AreaData = "SKBldAreaData.Xml";

			public const string File_Node = "SKBldNode.Xml";

			public const string File_NodeData = "SKBldNodeData.Xml";

			public const string File_Group = "SKBldGroup.Xml";

			public const string File_Paint = "SKBldPaint.Xml";

			public const string File_PaintData = "SKBldPaintData.Xml";

			public const string File_Build = "SKBldBuild.Xml";

			public const string File_BuildData = "SKBldBuildData.Xml";

			public const string File_Ship = "SKBldShip.Xml";

			public const string File_ShipData = "SKBldShipData.Xml";

			public const string File_Slope = "SKBldSlope.Xml";

			public const string File_Setback = "SKBldSetback.Xml";

			public const string File_ColorInfo = "SKBldColorInfo.Xml";

			public const string File_Material = "SKBldMaterial.Xml";

			public const string File_MaterialEdge = "SKBldMaterialEdge.Xml";

			public const string File_PairFiller = "SKBldPairFiller.Xml";

			public const string File_RipSupport = "SKBldRipSupport.Xml";

			public const string File_SRCBand = "SKBldSRCBand.Xml";

			public const string File_Core = "SKBldCore.Xml";

			public const string File_RibStiffener = "SkBldRibStiffener.Xml";

			public const string File_AnchorBase = "SKBldAnchorBase.Xml";

			public const string File_JointI = "SKBldJointI.Xml";

			public const string File_JointT = "SKBldJointT.Xml";

			public const string File_JointSup = "SKBldJointSup.Xml";

			public const string File_JointLink = "SKBldJointLink.Xml";

			public const string File_JointCombo = "SKBldJointCombo.Xml";

			public const string File_Pair = "SKBldPair.Xml";

			public const string File_RoofFace = "SKBldRoofFace.Xml";

			public const string File_RoofPanel = "SKBldRoofPanel.Xml";

			public const string File_RoofPair = "SKBldRoofPair.Xml";

			public const string File_WallFace = "SKBldWallFace.Xml";

			public const string File_WallFaceSec = "SKBldWallFaceSec.Xml";

			public const string File_WallWindow = "SKBldWallWindow.Xml";

			public const string File_WallPanel = "SKBldWallPanel.Xml";

			public const string File_WallPair = "SKBldWallPair.Xml";

			public const string File_WallAnother = "SKBldWallAnother.Xml";

			public const string File_SecKanzashi = "SKBldSecKanzashi.Xml";

			public const string File_SecSleeve = "SKBldSecSleeve.Xml";

			public const string File_SecSleevePLCombo = "SKBldSecSleevePLCombo.Xml";

			public const string File_SecDeckPlate = "SKBldSecDeckPlate.Xml";

			public const string File_SecMaterial = "SKBldSecMaterial.Xml";

			public const string File_SecDeckSubPL = "SKBldSecDeckSubPL.Xml";

			public const string File_SecNetArea = "SKBldSecNetArea.Xml";

			public const string File_SecTempPiece = "SKBldSecTempPiece.Xml";

			public const string File_SecStud = "SKBldSecStud.Xml";

			public const string File_SecPartsEx = "SKBldSecPartsEx.Xml";

			public const string File_SecSRCBand = "SKBldSecSRCBand.Xml";

			public const string File_SecWeatherboard = "SKBldSecWeatherboard.Xml";

			public const string File_SecHole = "SKBldSecHole.Xml";

			public const string File_SecHoleConnect = "SKBldSecHoleConnect.Xml";

			public const string File_Bolt = "SKBldBolt.Xml";

			public const string File_BoltConnect = "SKBldBoltConnect.Xml";

			public const string File_JointName = "SKBldJointName.Xml";

			public const string File_Product = "SKBldProduct.Xml";

			public const string File_ColGroup = "SKBldColGroup.Xml";

			public const string File_MatCompile = "SKBldMatCompile.Xml";

			public const string File_ProductName = "SKBldProductName.Xml";

			public const string File_CoreName = "SKBldCoreName.Xml";

			public const string File_PatShape = "SKBldPatShape.Xml";

			public const string File_PartsShape = "SKBldPartsShape.Xml";

			public const string File_PlanBraceCore = "SKBldPlanBraceCore.Xml";
		}
		#region SKL動作関連
        /// <summary>
        /// Each enum is stored as a byte, so values must fit 0 to 255, and a member without an
        /// explicit number takes the previous value plus one.
        /// </summary>
        protected static class MemberEnums
		{
			/// <summary>
			/// xStraight_Ver132 sits at byte.MaxValue, 255, apart from Straight = 1 and Arch = 2.
			/// </summary>
			public enum MaterialCoordKind : byte
			{
				Straight = 1,
				Arch = 2,
				xStraight_Ver132 = byte.MaxValue
			}

			/// <summary>
			/// Inside follows Outside = 1 and so is 2.
			/// </summary>
			public enum MaterialFLGWeldTip : byte
			{
				Outside = 1,
				Inside
			}
            
            /// <summary>
            /// Starts at None = 0 and counts up by one, so Avoid_PlateThick is 14.
            /// </summary>
            public enum ScallopKind : byte
            {
                None,
                Scallop,
                SnipCut,
                SnipLine,
                CornerR,
                AngScp,
                Hole,
                Weld_ArcArc,
                Weld_LineArc,
                Weld_ArcArc2,
                Weld_NonScalop,
                OutlineR,
                CurveR,
                Roll_OutlineR,
                Avoid_PlateThick
            }

            /// <summary>
            /// Up is 0 and Down is 1.
            /// </summary>
            public enum SideUD : byte
            {
                Up,
                Down
            }
            
            /// <summary>
            /// NormalUp takes 2 after NormalDn = 1, and Etc is fixed at 100.
            /// </summary>
            public enum WeldScallop_ParaKind : byte
            {
                NormalDn = 1,
                NormalUp,
                Etc = 100
            }
        }
		#endregion
	}
}
