/*
 * Adjusts one plate's part geometry in place from the argument object's flag set: outer gaps, weld
 * gaps, joint cuts, scallops with paint, top cuts, weld-size cuts, anchor-base cuts and a final
 * high-skip weld cut. A local copy of the flags is first widened for the composite modes. The
 * stages then run in a fixed order, and most of them hand per-part work to msubReflect_* helpers
 * for each index of robjPlate.Parts. Context comes from the plate's owner, named by Main_Type and
 * Main_ID and resolved through the Get_* lookups, and from the zLNPara build settings. The only
 * state passed between stages is the widened flag set and the bolMain2ndPL result of the
 * preprocessing step, which gates the last cut.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNSFDLiner
    {
		#region Reflect_PlateExtraInfo
		/// <summary>Plate補足情報の反映</summary>
		/// <param name="robjPlate">Plateデータクラス[Ref]</param>
		/// <param name="vobjArgs">Plate補足情報の反映引数クラス</param>
        public void Reflect_PlateExtraInfo(ref Types.Plate robjPlate, Types.ReflectPlateExtraInfoArgs vobjArgs)
        {
            // A plate that already has CADInfo is left completely untouched, so none of the stages
            // below can change it.
            if (robjPlate.CADInfo != null) return;

            // Works on a local copy of the flags, so the bits added below widen only this call's
            // processing and never change vobjArgs.ExInfo.
            Enums.Calc_PlateExInfo xExInfo = vobjArgs.ExInfo;
			
			//------------------
			//Calc_PlateInfo_All
			//------------------
			if ((xExInfo & Enums.Calc_PlateExInfo.Calc_PlateInfo_All) == Enums.Calc_PlateExInfo.Calc_PlateInfo_All)
			{
				// In the All mode the scallop, scallop-W, paint, joint-cut and anchor-base-cut
				// stages are switched on. Whether the outer-gap and top-cut stages run still
				// depends on which bits the caller's mask already holds.
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop_W;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Paint;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut_AnchorBase;

				// Weld gaps are added only for the four box plate kinds and for Core_Panel; all
				// other plates in the All mode skip the weld-gap stage unless the caller set it.
				if (robjPlate.Kind == Enums.PlateKind.Material_BoxUp || robjPlate.Kind == Enums.PlateKind.Material_BoxDn
					|| robjPlate.Kind == Enums.PlateKind.Material_BoxLf || robjPlate.Kind == Enums.PlateKind.Material_BoxRg)
				{
					xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_WeldGap;
				}
				if (robjPlate.Kind == Enums.PlateKind.Core_Panel)
				{
					xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_WeldGap;
				}
			}

			//------------------
			//Calc_PlateInfo_Pl
			//------------------
			else if ((xExInfo & Enums.Calc_PlateExInfo.Calc_PlateInfo_Pl) == Enums.Calc_PlateExInfo.Calc_PlateInfo_Pl)
			{
				// Reached only when the All pattern is not fully present. The Pl mode adds the
				// same four stages as All but neither the anchor-base cut nor the weld gap.
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop_W;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_Paint;
				xExInfo |= Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut;
			}

			#region 事前処理
			// Stays false unless the preprocessing below finds a usable JointT. Only a true value
			// lets the high-skip weld cut run at the very end of the method.
			bool bolMain2ndPL = false;
			Types.JointT objJointT, jnt;
			bool bolRet;
			Types.JointCombo objJointCombo;
			int i;

			// The preprocessing runs when ExtGap2 is requested or when the All mode is active,
			// even if ExtGap2 itself is not set.
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap2) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap2
				|| (xExInfo & Enums.Calc_PlateExInfo.Calc_PlateInfo_All) == Enums.Calc_PlateExInfo.Calc_PlateInfo_All)
			{
				// Both are reset here because objJointT decides the call below and must be null
				// whenever no qualifying joint is found.
				objJointT = null;
				bolRet = false;

				if (vobjArgs.Main_Type == Enums.DataType.JointT)
				{
					// A JointT owner is looked up directly by its ID.
					bolRet = Get_JointT(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointT);
				}
				else if (vobjArgs.Main_Type == Enums.DataType.JointCombo)
				{
					// A combo owner is searched for its first member that is a JointT of kind Gst,
					// Gs2 or Stiffner. Members of other data types, or members whose lookup fails,
					// are passed over.
					bolRet = Get_JointCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointCombo);

					if (bolRet)
					{
						for (i = 0; i < objJointCombo.DataInfo.Count; i++)
						{
							if (objJointCombo.DataInfo[i].Type != Enums.DataType.JointT)
							{
								continue;
							}

							if (!Get_JointT(Enums.IDKind.ID, objJointCombo.DataInfo[i].ID, out jnt))
							{
								continue;
							}

							if (jnt.Kind == Enums.JointTKind.Gst || jnt.Kind == Enums.JointTKind.Gs2 || jnt.Kind == Enums.JointTKind.Stiffner)
							{
								objJointT = jnt;
								break;
							}
						}
					}
				}

				// A combo can be found while none of its members qualifies; then bolRet is true
				// but objJointT is still null, and the weld-info step is skipped.
				if (bolRet && objJointT != null)
				{
					// The helper receives the master data and the plate by reference, so it may
					// change both; its boolean result is what later enables
					// msubReflect_HighSkip_WeldCut.
					bolMain2ndPL = mmtdReflect_HighSkip_WeldInfo(ref vobjArgs.BzMst, ref robjPlate, objJointT, vobjArgs.Main_Type, vobjArgs.Main_ID);
				}
			}
			#endregion

			// The three parameters are the upper gap, the lower gap and a third spacing value.
			// Every outer-gap branch below sets them before passing them to the gap helpers.
			double dblPrm1, dblPrm2, dblPrm3;
			int iJntTMainID, iJntTSubID;

			//外側ギャップ(Plateから寸法を参照)
			#region 外側ギャップ
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap)
			{
				// Each branch below pairs an owner type with the plate kinds it handles. A plate
				// whose kind does not match its owner's branch gets no outer gap at all.
				if ((vobjArgs.Main_Type == Enums.DataType.JointT && (
					robjPlate.Kind == Enums.PlateKind.Gusset
					|| robjPlate.Kind == Enums.PlateKind.Stiffener
					|| robjPlate.Kind == Enums.PlateKind.StiffenerAuto
					|| robjPlate.Kind == Enums.PlateKind.Brace_Sheet
					|| robjPlate.Kind == Enums.PlateKind.MatWeldPL_Web
					|| robjPlate.Kind == Enums.PlateKind.PieceCorner
				))
				|| (vobjArgs.Main_Type == Enums.DataType.JointCombo && (
					robjPlate.Kind == Enums.PlateKind.JointCombo_Gst_BraceSheet
					|| robjPlate.Kind == Enums.PlateKind.JointCombo_BraceSheet
					|| robjPlate.Kind == Enums.PlateKind.JointCombo_StrutGusset
					|| robjPlate.Kind == Enums.PlateKind.JointCombo_SteadyGusset
				)))
				{
					#region 外側ギャップ（JointT・JointComboから構造を参照）
					// The frame defaults are the starting values; a brace-type owner replaces only
					// the first two, so dblPrm3 always stays BJUSpace in this branch.
					dblPrm1 = zLNPara.BuildFrame.GUpSpace;
					dblPrm2 = zLNPara.BuildFrame.GDnSpace;
					dblPrm3 = zLNPara.BuildFrame.BJUSpace;

					if (vobjArgs.Main_Type == Enums.DataType.JointT)
					{
						if (Get_JointT(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointT))
						{
							// The four brace-sheet joint kinds switch the up and down gaps to the
							// brace settings.
							if (objJointT.Kind == Enums.JointTKind.BrcSheet || objJointT.Kind == Enums.JointTKind.BrcReady
								|| objJointT.Kind == Enums.JointTKind.BrcSplSheet || objJointT.Kind == Enums.JointTKind.BrcCrossPLT)
							{
								dblPrm1 = zLNPara.BuildBrace.UpSpace;
								dblPrm2 = zLNPara.BuildBrace.DnSpace;
							}
						}
					}
					else if (vobjArgs.Main_Type == Enums.DataType.JointCombo)
					{
						if (Get_JointCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointCombo))
						{
							// For a combo owner only the BraceSheet kind uses the brace gaps;
							// Gst_BraceSheet and the other combo kinds keep the frame values.
							if (objJointCombo.Kind == Enums.JointComboKind.BraceSheet)
							{
								dblPrm1 = zLNPara.BuildBrace.UpSpace;
								dblPrm2 = zLNPara.BuildBrace.DnSpace;
							}
						}
					}

					// Picks the JointT whose members decide whether the gaps are averaged. A
					// JointT owner is used directly; for a combo, the first JointT member is
					// taken, but a Gst_BraceSheet combo takes only a member of kind Gst.
					iJntTMainID = 0;
					bolRet = true;

					if (vobjArgs.Main_Type == Enums.DataType.JointT)
					{
						iJntTMainID = vobjArgs.Main_ID;
					}
					else if (vobjArgs.Main_Type == Enums.DataType.JointCombo)
					{
						bolRet = Get_JointCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointCombo);

						if (bolRet)
						{
							for (i = 0; i < objJointCombo.DataInfo.Count; i++)
							{
								if (objJointCombo.DataInfo[i].Type != Enums.DataType.JointT)
									continue;

								if (!Get_JointT(Enums.IDKind.ID, objJointCombo.DataInfo[i].ID, out jnt))
									continue;

								if (objJointCombo.Kind == Enums.JointComboKind.Gst_BraceSheet && jnt.Kind != Enums.JointTKind.Gst)
									continue;

								iJntTMainID = jnt.ID;
								break;
							}
						}
					}

					// When this lookup fails, for example because no combo member qualified, the
					// whole gap application for this branch is skipped.
					if (bolRet && Get_JointT(Enums.IDKind.ID, iJntTMainID, out objJointT))
					{
						Types.Material objMatSub;

						// When the sub material cannot be found, no averaging is done, but the gap
						// loop further down still runs with the separate up and down values.
						if (Get_Material(Enums.IDKind.ID, objJointT.ConSub.ID, out objMatSub))
						{
							// Into a core, only a vertically set girder keeps separate up and down
							// gaps; any other sub member gets the averaged gap on both sides.
							if (objJointT.ConMain.Type == Enums.DataType.Core)
							{
								if (objMatSub.InpType == Enums.InpType.Girder && (objMatSub.Set == Enums.MaterialSet.VerticalUpLeft
									|| objMatSub.Set == Enums.MaterialSet.VerticalUpRight || objMatSub.Set == Enums.MaterialSet.VerticalDownLeft
									|| objMatSub.Set == Enums.MaterialSet.VerticalDownRight))
								{
									//中に入っている部材のフランジ位置
								}
								else
								{
									// Averaging makes both gaps equal; e.g. an up gap of 10 and a
									// down gap of 6 become 8 and 8.
									dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
									dblPrm2 = dblPrm1;
								}
							}
							else if (objJointT.ConMain.Type == Enums.DataType.Material)
							{
								Types.Material objMatMain;

								if (Get_Material(Enums.IDKind.ID, objJointT.ConMain.ID, out objMatMain))
								{
									// On a column or post, a vertically set girder or brace keeps
									// separate gaps; other sub members are averaged.
									if (objMatMain.InpType == Enums.InpType.Column || objMatMain.InpType == Enums.InpType.Post)
									{
										if ((objMatSub.InpType == Enums.InpType.Girder || objMatSub.InpType == Enums.InpType.Brace) && (
											objMatSub.Set == Enums.MaterialSet.VerticalUpLeft || objMatSub.Set == Enums.MaterialSet.VerticalUpRight
											|| objMatSub.Set == Enums.MaterialSet.VerticalDownLeft || objMatSub.Set == Enums.MaterialSet.VerticalDownRight))
										{
											//中に入っている部材のフランジ位置
										}
										else
										{
											dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
											dblPrm2 = dblPrm1;
										}
									}
									else if (objMatMain.InpType == Enums.InpType.Girder)
									{
										// On a girder main member, the gaps are averaged when the
										// main girder is not vertically set, or when the sub
										// member is a brace that is not vertically set. A vertical
										// main girder with any other sub keeps separate gaps.
										if ((objMatMain.Set != Enums.MaterialSet.VerticalUpLeft && objMatMain.Set != Enums.MaterialSet.VerticalUpRight
											&& objMatMain.Set != Enums.MaterialSet.VerticalDownLeft && objMatMain.Set != Enums.MaterialSet.VerticalDownRight)
											|| (objMatSub.InpType == Enums.InpType.Brace && objMatSub.Set != Enums.MaterialSet.VerticalUpLeft
											&& objMatSub.Set != Enums.MaterialSet.VerticalUpRight && objMatSub.Set != Enums.MaterialSet.VerticalDownLeft
											&& objMatSub.Set != Enums.MaterialSet.VerticalDownRight))
										{
											dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
											dblPrm2 = dblPrm1;
										}
									}
									else if (objMatMain.InpType == Enums.InpType.RoofPurlin
										&& (objMatMain.Set == Enums.MaterialSet.VerticalUpLeft || objMatMain.Set == Enums.MaterialSet.VerticalUpRight
										|| objMatMain.Set == Enums.MaterialSet.VerticalDownLeft || objMatMain.Set == Enums.MaterialSet.VerticalDownRight))
									{
										//中に入っている部材のフランジ位置
									}
									else
									{
										// Every other main input type, including a roof purlin
										// that is not vertically set, is averaged. A vertical roof
										// purlin keeps separate gaps through the empty branch
										// above.
										dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
										dblPrm2 = dblPrm1;
									}
								}
							}
							else
							{
								// A main connection that is neither a core nor a material is
								// always averaged.
								dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
								dblPrm2 = dblPrm1;
							}
						}

						// Each part receives the same gaps, with side kind None.
						for (i = 0; i < robjPlate.Parts.Count; i++)
						{
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID, dblPrm1,
								dblPrm2, dblPrm3, Enums.Figure2DSideKind2.None);
						}
					}
					#endregion
				}
				else if (vobjArgs.Main_Type == Enums.DataType.JointI && (robjPlate.Kind == Enums.PlateKind.Gusset
					|| robjPlate.Kind == Enums.PlateKind.Stiffener || robjPlate.Kind == Enums.PlateKind.StiffenerAuto
					|| robjPlate.Kind == Enums.PlateKind.PieceConnect))
				{
					#region 外側ギャップ（JointIから構造を参照）
					// The JointI branch decides averaging only from the joint's supporting
					// material.
					dblPrm1 = zLNPara.BuildFrame.GUpSpace;
					dblPrm2 = zLNPara.BuildFrame.GDnSpace;
					dblPrm3 = zLNPara.BuildFrame.BJUSpace;

					iJntTSubID = 0;

					Types.JointI objJntI;

					if (vobjArgs.Main_Type == Enums.DataType.JointI)
					{
						if (Get_JointI(Enums.IDKind.ID, vobjArgs.Main_ID, out objJntI))
						{
							// SupInfo may be null. A support that is not a material leaves the ID
							// at 0, which skips the material check and keeps the averaging.
							if (objJntI.SupInfo != null && objJntI.SupInfo.Data.Type == Enums.DataType.Material)
							{
								iJntTSubID = objJntI.SupInfo.Data.ID;
							}
						}
					}

					// Averaging is the default; only a vertically set girder as support keeps
					// separate up and down gaps.
					bool bolHalf = true;

					if (iJntTSubID != 0)
					{
						Types.Material objMatSub;

						if (Get_Material(Enums.IDKind.ID, iJntTSubID, out objMatSub))
						{
							if (objMatSub.InpType == Enums.InpType.Girder && (objMatSub.Set == Enums.MaterialSet.VerticalUpLeft
								|| objMatSub.Set == Enums.MaterialSet.VerticalUpRight || objMatSub.Set == Enums.MaterialSet.VerticalDownLeft
								|| objMatSub.Set == Enums.MaterialSet.VerticalDownRight))
							{
								bolHalf = false;
							}
						}
					}

					if (bolHalf)
					{
						dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
						dblPrm2 = dblPrm1;
					}

					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID, dblPrm1,
    						dblPrm2, dblPrm3, Enums.Figure2DSideKind2.None);
					}
					#endregion
				}
				else if (vobjArgs.Main_Type == Enums.DataType.JointSup && (robjPlate.Kind == Enums.PlateKind.Gusset
					|| robjPlate.Kind == Enums.PlateKind.Stiffener || robjPlate.Kind == Enums.PlateKind.StiffenerAuto
					|| robjPlate.Kind == Enums.PlateKind.PieceSupport))
				{
					#region 外側ギャップ（JointSupから構造を参照）
					// The JointSup branch follows the same rule as the JointI branch, using the
					// support of the JointSup record.
					dblPrm1 = zLNPara.BuildFrame.GUpSpace;
					dblPrm2 = zLNPara.BuildFrame.GDnSpace;
					dblPrm3 = zLNPara.BuildFrame.BJUSpace;

					iJntTSubID = 0;
					Types.JointSup objJntSup;

					if (vobjArgs.Main_Type == Enums.DataType.JointSup)
					{
						if (Get_JointSup(Enums.IDKind.ID, vobjArgs.Main_ID, out objJntSup))
						{
							if (objJntSup.SupInfo.Data.Type == Enums.DataType.Material)
							{
								iJntTSubID = objJntSup.SupInfo.Data.ID;
							}
						}
					}

					// As in the JointI branch, only a vertically set girder support keeps the two
					// gaps separate.
					bool bolHalf = true;

					if (iJntTSubID != 0)
					{
						Types.Material objMatSub;

						if (Get_Material(Enums.IDKind.ID, iJntTSubID, out objMatSub))
						{
							if (objMatSub.InpType == Enums.InpType.Girder && (objMatSub.Set == Enums.MaterialSet.VerticalUpLeft
								|| objMatSub.Set == Enums.MaterialSet.VerticalUpRight || objMatSub.Set == Enums.MaterialSet.VerticalDownLeft
								|| objMatSub.Set == Enums.MaterialSet.VerticalDownRight))
							{
								bolHalf = false;
							}
						}
					}

					if (bolHalf)
					{
						dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
						dblPrm2 = dblPrm1;
					}

					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID, dblPrm1,
    						dblPrm2, dblPrm3, Enums.Figure2DSideKind2.None);
					}
					#endregion
				}
				else if (vobjArgs.Main_Type == Enums.DataType.Material && (
					robjPlate.Kind == Enums.PlateKind.Material_Web || robjPlate.Kind == Enums.PlateKind.Material_FlgUp
					|| robjPlate.Kind == Enums.PlateKind.Material_FlgDn
				))
				{
					#region 外側ギャップ（Materialから構造を参照）
					// Web and flange plates of a material use the weld-span setting for all three
					// parameters, with no averaging choice.
					dblPrm1 = zLNPara.BuildFrame.GBWeldSpan;
					dblPrm2 = zLNPara.BuildFrame.GBWeldSpan;
					dblPrm3 = zLNPara.BuildFrame.GBWeldSpan;

					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						// Each part is processed twice, once for the left and once for the right
						// edge shape. A web uses the web-cut side kinds and a flange the
						// flange-cut ones.
						if (robjPlate.Kind == Enums.PlateKind.Material_Web)
						{
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID,
								dblPrm1, dblPrm2, dblPrm3, Enums.Figure2DSideKind2.WebCut_EdgeShapeLF);
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID,
								dblPrm1, dblPrm2, dblPrm3, Enums.Figure2DSideKind2.WebCut_EdgeShapeRG);
						}
						else
						{
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID,
								dblPrm1, dblPrm2, dblPrm3, Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF);
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID,
								dblPrm1, dblPrm2, dblPrm3, Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG);
						}
					}
					#endregion
				}
				else if (vobjArgs.Main_Type == Enums.DataType.RibStiffener && robjPlate.Kind == Enums.PlateKind.HanceRib_Stiffener)
				{
					#region 外側ギャップ（RibStiffenerから構造を参照）
					// A rib stiffener takes the frame gaps and averages them when the material it
					// is connected to is a column or a post.
					dblPrm1 = zLNPara.BuildFrame.GUpSpace;
					dblPrm2 = zLNPara.BuildFrame.GDnSpace;
					dblPrm3 = zLNPara.BuildFrame.BJUSpace;

					Types.RibStiffener objRibStf;

					if (Get_RibStiffener(Enums.IDKind.ID, vobjArgs.Main_ID, out objRibStf))
					{
						Types.Material objMat2;

						if (Get_Material(Enums.IDKind.ID, objRibStf.ConID, out objMat2))
						{
							if (objMat2.InpType == Enums.InpType.Column || objMat2.InpType == Enums.InpType.Post)
							{
								dblPrm1 = (dblPrm1 + dblPrm2) * 0.5;
								dblPrm2 = dblPrm1;
							}

							// The gaps are applied only when both the rib stiffener and its
							// connected material were found; otherwise the plate gets no outer
							// gap.
							for (i = 0; i < robjPlate.Parts.Count; i++)
							{
								msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID,
    								dblPrm1, dblPrm2, dblPrm3, Enums.Figure2DSideKind2.None);
							}
						}
					}
					#endregion
				}
				else if (vobjArgs.Main_Type == Enums.DataType.SecMaterial && robjPlate.Kind == Enums.PlateKind.Material_Web)
				{
					#region 外側ギャップ（単品部材から）
					// A web of a standalone member uses the cover-plate variant, with the same
					// value for up and down and no third parameter.
					dblPrm1 = zLNPara.BuildRaiseBz.seCPLUDSpace;
					dblPrm2 = zLNPara.BuildRaiseBz.seCPLUDSpace;
					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						msubReflect_PlatePartsGapUD_CoverPL(ref robjPlate, i, dblPrm1, dblPrm2);
					}
					#endregion
				}
			}
			#endregion


			//内ダイヤ外側ギャップ
			#region 内ダイヤ外側ギャップ
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_ExtGap)
			{
				// An inner diaphragm gets an outer gap only when two checks pass: some part figure
				// is a stiffener outline, and none of the listed weld locations carries a weld
				// gap.
				if (robjPlate.Kind == Enums.PlateKind.Core_IDia)
				{
					//内ダイヤ
					bool bolFind = false;

					// The first check stops as soon as any part has a Stiffener_Outline figure.
					for (int j = 0; j < robjPlate.Parts.Count; j++)
					{
						for (int k = 0; k < robjPlate.Parts[j].Figure.Count; k++)
						{
							if (robjPlate.Parts[j].Figure[k].SideKind == Enums.Figure2DSideKind2.Stiffener_Outline)
							{
								bolFind = true;
								break;
							}
						}

						if (bolFind == true)
						{
							break;
						}
					}


					//対象溶接部にギャップが無いか確認
					if (bolFind == true)
					{
						bolFind = true;

						for (int j = 0; j < robjPlate.Parts.Count; j++)
						{
							for (int k = 0; k < robjPlate.Parts[j].Figure.Count; k++)
							{
								Types.Figure2D fig = robjPlate.Parts[j].Figure[k];

								if (fig.SideInfo != null)
								{
									// Only figures at these weld locations are checked; figures
									// without side info, or at any other location, cannot block
									// the gap.
									if (fig.SideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.FG010901
										|| fig.SideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.FG010902
										|| fig.SideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.FG020409
										|| fig.SideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.FG020411
										|| fig.SideInfo.WeldBuiIndex == WeldCommon.WeldEnums.WeldBuiIndex.FG030403
									)
									{
									}
									else
									{
										continue;
									}

									// The weld data is looked up from the figure's weld settings
									// together with the plate thickness and standard, so the same
									// weld can report a different gap on a different plate.
									WeldCommon.WeldModel.Item objWldInfo = WeldCommon.Get.WeldInfo(
										fig.SideInfo.WeldBuiIndex, fig.SideInfo.WeldMethodID, robjPlate.Thick,
										fig.SideInfo.WeldBui, fig.SideInfo.WeldGapHalf, robjPlate.Standard);

									//ギャップありの場合は対象外
									if (Geometry.zDLCAD.Comp.Dbl(objWldInfo.GapNum, 0) == false)
									{
										bolFind = false;
										break;
									}
								}
							}

							if (bolFind == false)
							{
								break;
							}
						}
					}
					

					if (bolFind == true)
					{
						// The diaphragm uses the average of the frame up and down gaps on both
						// sides and 0 for the third parameter.
						dblPrm1 = (zLNPara.BuildFrame.GUpSpace + zLNPara.BuildFrame.GDnSpace) * 0.5;
						dblPrm2 = dblPrm1;
						dblPrm3 = 0;

						for (i = 0; i < robjPlate.Parts.Count; i++)
						{
							msubReflect_PlatePartsGapUD(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID, dblPrm1,
    							dblPrm2, dblPrm3, Enums.Figure2DSideKind2.None);
						}
					}
				}
			}
			#endregion


			//溶接ギャップ
			#region 溶接ギャップ
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_WeldGap) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_WeldGap)
			{
				// The weld gap of each part is reflected using the owner type and ID.
				for (i = 0; i < robjPlate.Parts.Count; i++)
				{
					msubReflect_PlatePartsWeldGap(ref robjPlate, i, vobjArgs.Main_Type, vobjArgs.Main_ID);
				}
			}
			#endregion


			//突き合わせカット
			#region 突き合わせカット
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut)
			{
				// The joint cut of each part is reflected from the plate alone.
				for (i = 0; i < robjPlate.Parts.Count; i++)
				{
					msubReflect_PlatePartsJointCut(ref robjPlate, i);
				}
			}
			#endregion


			//Scallop・塗装
			#region Scallop・塗装
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop
				|| (xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop_W
				|| (xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_Scallop) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_Paint)
			{
				//計算条件(Scallopの有無)
				bool bolNoCalc = false;

				// bolNoCalc becomes true as soon as any part has at least one scallop. Only then
				// is the scallop and paint work below done, so a plate without scallops keeps its
				// shape.
				for (i = 0; i < robjPlate.Parts.Count; i++)
				{
					if (robjPlate.Parts[i].Scallop.Count > 0)
					{
						bolNoCalc = true;
						break;
					}
				}

				if (bolNoCalc == true)
				{
					//塗装種別の確認
					bool bolPaintKind = false;

					// A PaintID of 0 skips the lookup. bolPaintKind becomes true only when the
					// paint's kind mode is Galvanizing.
					if (robjPlate.Attribute.PaintID != 0)
					{
						Types.Paint objPaint;

						if (Get_Paint(Enums.IDKind.ID, robjPlate.Attribute.PaintID, out objPaint))
						{
							// The paint record's master ID leads to the common paint data, whose
							// Kind then leads to the kind definition that holds KindMode.
							zSFComPaint.typ.Paint objPaintData = zSFComPaint.Get.PaintDataByMstID(objPaint.MstID);
							zSFComPaint.typ.PaintKind objPaintKind = zSFComPaint.Get.PaintKindData(objPaintData.Kind);

							if (objPaintKind.KindMode == zSFComPaint.enm.Kind.Galvanizing)
							{
								bolPaintKind = true;
							}
						}
					}

					//■Scallopの寸法計算

					//接続部の符号ID
					int iJointMstID = 0;
					// iPartsMstID is set only for a rib stiffener, and iJointMstID only for joint
					// owners whose master kind is Joint; all other owners pass 0.
					int iPartsMstID = 0;
					// Slot 0 holds the plate's own or reference member code. Slots 1 and 2 hold
					// the left and right joint codes and are filled only for a Material owner; all
					// slots start null.
					BarModel.BarTypes.Material[] objBzMat = { null, null, null };

					//Web用フランジ溶接部情報
					MaterialTypes.MatFLGWeldInfo objMatFlgInfo = null;

					// Each owner type gathers the member-code context for the scallop helper;
					// types with no case, or with an empty case, leave all defaults.
					switch (vobjArgs.Main_Type)
					{
						case Enums.DataType.Material:
							{
								Types.Material objMat;

								if (Get_Material(Enums.IDKind.ID, vobjArgs.Main_ID, out objMat))
								{
									//自身の符号情報を参照
									Get_BzMaterial(objMat.Parts[vobjArgs.PartsNo].BzMatID, out objBzMat[0]);

									// The joint-side codes are filled only for an end whose joint
									// is a JointT; any other end leaves its slot null.
									if (objMat.LF.Joint.Type == Enums.DataType.JointT)
									{
										msubGet_CalcScMat_JointT(objMat.LF.Joint.ID, out objBzMat[1]);
									}

									if (objMat.RG.Joint.Type == Enums.DataType.JointT)
									{
										msubGet_CalcScMat_JointT(objMat.RG.Joint.ID, out objBzMat[2]);
									}

									// Only web plates collect flange weld data, which the scallop
									// helper receives as objMatFlgInfo; for other plates it stays
									// null.
									if (robjPlate.Kind == Enums.PlateKind.Material_Web
										|| robjPlate.Kind == Enums.PlateKind.Material_SpreadTrianglePL_Web
										|| robjPlate.Kind == Enums.PlateKind.Material_SpreadDoublePL_Web)
									{
										//matフランジ溶接情報の取得
										objMatFlgInfo = new MaterialTypes.MatFLGWeldInfo();

										Types.Plate objPL2;

										// The upper flange fills the LfU/RgU fields and the lower
										// flange the LfD/RgD fields. Each helper call returns the
										// left weld data as its first three outputs and the right
										// as its last three.
										for (i = 0; i < objMat.Parts[vobjArgs.PartsNo].Plate.Count; i++)
										{
											objPL2 = objMat.Parts[vobjArgs.PartsNo].Plate[i];

											//上フランジ
											if (objPL2.Kind == Enums.PlateKind.Material_FlgUp)
											{
												objMatFlgInfo.FlgU_Std = objPL2.Standard;
												objMatFlgInfo.FlgU_Thick = objPL2.Thick;

												msubGet_MatPlate_FlgWeld(objPL2, false, out objMatFlgInfo.LfU_WeldItem, out objMatFlgInfo.LfU_WeldMethod, out objMatFlgInfo.LfU_WeldTip, out objMatFlgInfo.RgU_WeldItem, out objMatFlgInfo.RgU_WeldMethod, out objMatFlgInfo.RgU_WeldTip);

											}
											//下フランジ
											else if (objPL2.Kind == Enums.PlateKind.Material_FlgDn)
											{
												objMatFlgInfo.FlgD_Std = objPL2.Standard;
												objMatFlgInfo.FlgD_Thick = objPL2.Thick;

												msubGet_MatPlate_FlgWeld(objPL2, false, out objMatFlgInfo.LfD_WeldItem, out objMatFlgInfo.LfD_WeldMethod, out objMatFlgInfo.LfD_WeldTip, out objMatFlgInfo.RgD_WeldItem, out objMatFlgInfo.RgD_WeldMethod, out objMatFlgInfo.RgD_WeldTip);
											}
										}

										//左フランジがJointIの場合、反映した溶接部に置き換える
										if (objMatFlgInfo.LfU_WeldItem == null && objMatFlgInfo.LfD_WeldItem == null && objMat.LF.Joint.Type == Enums.DataType.JointI)
										{
											// When neither left flange weld was found on this
											// member and the left end is a JointI, the left weld
											// data is rebuilt from the member on the other side of
											// that joint.
											Types.JointI objJntLF;
											
											if (Get_JointI(Enums.IDKind.ID, objMat.LF.Joint.ID, out objJntLF))
											{
												Types.JointConnect objJntLF_Con;

												// The partner is whichever joint connection is not
												// this material.
												if (objJntLF.ConLF.ID == objMat.ID)
												{
													objJntLF_Con = objJntLF.ConRG;
												}
												else
												{
													objJntLF_Con = objJntLF.ConLF;
												}

												//対象matを参照
												Types.Material objMatJLF;

												if (Get_Material(Enums.IDKind.ID, objJntLF_Con.ID, out objMatJLF))
												{
													//対象部品を参照
													Types.MaterialParts objMPartsJLF = null;

													// The partner part is matched by BzInfoID to the
													// current part; when no part matches, nothing is
													// replaced.
													for (i = 0; i < objMatJLF.Parts.Count; i++)
													{
														if (objMat.Parts[vobjArgs.PartsNo].BzInfoID == objMatJLF.Parts[i].BzInfoID)
														{
															objMPartsJLF = objMatJLF.Parts[i];
															break;
														}
													}

													//板の参照、現matの溶接部情報を、相手から再構築する
													if (objMPartsJLF != null)
													{
														for (i = 0; i < objMPartsJLF.Plate.Count; i++)
														{
															Types.Plate objPlateLF = objMPartsJLF.Plate[i];

															if (objPlateLF.Kind == Enums.PlateKind.Material_FlgUp)
															{
																if (objMatFlgInfo.LfU_WeldItem == null)
																{
																	WeldCommon.WeldModel.Item[] objWld = new WeldCommon.WeldModel.Item[2];

																	WeldCommon.WeldModel.WeldMethod[] objMethod = new WeldCommon.WeldModel.WeldMethod[2];
																	MemberEnums.MaterialFLGWeldTip[] xTip = new MemberEnums.MaterialFLGWeldTip[2];

																	msubGet_MatPlate_FlgWeld(objPlateLF, false, out objWld[0], out objMethod[0], out xTip[0], out objWld[1], out objMethod[1], out xTip[1]);

																	// A partner meeting the joint with its Start edge
																	// supplies its first weld data set, and any other
																	// edge supplies the second.
																	if (objJntLF_Con.Edge == Enums.MaterialEdge.Start)
																	{
																		objMatFlgInfo.LfU_WeldItem = objWld[0];
																		objMatFlgInfo.LfU_WeldMethod = objMethod[0];
																		objMatFlgInfo.LfU_WeldTip = xTip[0];
																	}
																	else
																	{
																		objMatFlgInfo.LfU_WeldItem = objWld[1];
																		objMatFlgInfo.LfU_WeldMethod = objMethod[1];
																		objMatFlgInfo.LfU_WeldTip = xTip[1];
																	}

																	// Marks that the upper-left weld data came from the
																	// joint partner and not from this member's own
																	// flange.
																	objMatFlgInfo.LfU_WeldReplaceI = true;
																}
															}
															else if (objPlateLF.Kind == Enums.PlateKind.Material_FlgDn)
															{
																if (objMatFlgInfo.LfD_WeldItem == null)
																{
																	WeldCommon.WeldModel.Item[] objWld = new WeldCommon.WeldModel.Item[2];

																	WeldCommon.WeldModel.WeldMethod[] objMethod = new WeldCommon.WeldModel.WeldMethod[2];
																	MemberEnums.MaterialFLGWeldTip[] xTip = new MemberEnums.MaterialFLGWeldTip[2];

																	msubGet_MatPlate_FlgWeld(objPlateLF, false, out objWld[0], out objMethod[0], out  xTip[0], out objWld[1], out objMethod[1], out xTip[1]);

																	if (objJntLF_Con.Edge == Enums.MaterialEdge.Start)
																	{
																		objMatFlgInfo.LfD_WeldItem = objWld[0];
																		objMatFlgInfo.LfD_WeldMethod = objMethod[0];
																		objMatFlgInfo.LfD_WeldTip = xTip[0];
																	}
																	else
																	{
																		objMatFlgInfo.LfD_WeldItem = objWld[1];
																		objMatFlgInfo.LfD_WeldMethod = objMethod[1];
																		objMatFlgInfo.LfD_WeldTip = xTip[1];
																	}

																	objMatFlgInfo.LfD_WeldReplaceI = true;
																}
															}
														}
													}
												}
											}
										}

										//右フランジがJointIの場合、反映した溶接部に置き換える
										if (objMatFlgInfo.RgU_WeldItem == null && objMatFlgInfo.RgD_WeldItem == null
											&& objMat.RG.Joint.Type == Enums.DataType.JointI)
										{
											Types.JointI objJntRG;
											
											if (Get_JointI(Enums.IDKind.ID, objMat.RG.Joint.ID, out objJntRG))
											{
												Types.JointConnect objJntRG_Con;

												// The right end mirrors the left-end rebuild,
												// filling the RgU and RgD fields from the partner
												// across the right JointI.
												if (objJntRG.ConLF.ID == objMat.ID)
												{
													objJntRG_Con = objJntRG.ConRG;
												}
												else
												{
													objJntRG_Con = objJntRG.ConLF;
												}

												//対象matを参照
												Types.Material objMatJRG;

												if (Get_Material(Enums.IDKind.ID, objJntRG_Con.ID, out objMatJRG))
												{
													//対象部品を参照
													Types.MaterialParts objMPartsJRG = null;

													for (i = 0; i < objMatJRG.Parts.Count; i++)
													{
														if (objMat.Parts[vobjArgs.PartsNo].BzInfoID == objMatJRG.Parts[i].BzInfoID)
														{
															objMPartsJRG = objMatJRG.Parts[i];
															break;
														}
													}

													//板の参照、現matの溶接部情報を、相手から再構築する
													if (objMPartsJRG != null)
													{
														for (i = 0; i < objMPartsJRG.Plate.Count; i++)
														{
															Types.Plate objPlateRG = objMPartsJRG.Plate[i];

															if (objPlateRG.Kind == Enums.PlateKind.Material_FlgUp)
															{
																if (objMatFlgInfo.RgU_WeldItem == null)
																{
																	WeldCommon.WeldModel.Item[] objWld = new WeldCommon.WeldModel.Item[2];

																	WeldCommon.WeldModel.WeldMethod[] objMethod = new WeldCommon.WeldModel.WeldMethod[2];
																	MemberEnums.MaterialFLGWeldTip[] xTip = new MemberEnums.MaterialFLGWeldTip[2];

																	msubGet_MatPlate_FlgWeld(objPlateRG, false, out objWld[0], out objMethod[0], out xTip[0], out objWld[1], out objMethod[1], out xTip[1]);

																	if (objJntRG_Con.Edge == Enums.MaterialEdge.Start)
																	{
																		objMatFlgInfo.RgU_WeldItem = objWld[0];
																		objMatFlgInfo.RgU_WeldMethod = objMethod[0];
																		objMatFlgInfo.RgU_WeldTip = xTip[0];
																	}
																	else
																	{
																		objMatFlgInfo.RgU_WeldItem = objWld[1];
																		objMatFlgInfo.RgU_WeldMethod = objMethod[1];
																		objMatFlgInfo.RgU_WeldTip = xTip[1];
																	}

																	objMatFlgInfo.RgU_WeldReplaceI = true;
																}
															}
															else if (objPlateRG.Kind == Enums.PlateKind.Material_FlgDn)
															{
																if (objMatFlgInfo.RgD_WeldItem == null)
																{
																	WeldCommon.WeldModel.Item[] objWld = new WeldCommon.WeldModel.Item[2];

																	WeldCommon.WeldModel.WeldMethod[] objMethod = new WeldCommon.WeldModel.WeldMethod[2];
																	MemberEnums.MaterialFLGWeldTip[] xTip = new MemberEnums.MaterialFLGWeldTip[2];

																	msubGet_MatPlate_FlgWeld(objPlateRG, false, out objWld[0], out objMethod[0], out xTip[0], out objWld[1], out objMethod[1], out xTip[1]);

																	if (objJntRG_Con.Edge == Enums.MaterialEdge.Start)
																	{
																		objMatFlgInfo.RgD_WeldItem = objWld[0];
																		objMatFlgInfo.RgD_WeldMethod = objMethod[0];
																		objMatFlgInfo.RgD_WeldTip = xTip[0];
																	}
																	else
																	{
																		objMatFlgInfo.RgD_WeldItem = objWld[1];
																		objMatFlgInfo.RgD_WeldMethod = objMethod[1];
																		objMatFlgInfo.RgD_WeldTip = xTip[1];
																	}

																	objMatFlgInfo.RgD_WeldReplaceI = true;
																}
															}
														}
													}
												}
											}
										}

										// These flags follow only the joint types at the two ends,
										// so they are set even when no weld data had to be
										// replaced.
										if (objMat.LF.Joint.Type == Enums.DataType.JointI)
										{
											objMatFlgInfo.LF_JointI = true;
										}

										if (objMat.RG.Joint.Type == Enums.DataType.JointI)
										{
											objMatFlgInfo.RG_JointI = true;
										}
									}
								}
							}
							break;
						case Enums.DataType.Core:
							Types.Core objCore;

							// For a core owner, the code source depends on the plate kind;
							// Core_PanelH, and any kind not listed, leaves slot 0 null.
							if (Get_Core(Enums.IDKind.ID, vobjArgs.Main_ID, out objCore))
							{
								switch (robjPlate.Kind)
								{
									case Enums.PlateKind.Core_PanelH:
										break;
									case Enums.PlateKind.Core_IDia:
										//Diaの特定
										int iDiaDnNo = -1;

										// Finds the first inner diaphragm that lists this plate
										// number; iDiaDnNo stays -1 if none does.
										for (i = 0; i < objCore.DiaInfo.Count; i++)
										{
											Types.CoreDiaInfo objDia = objCore.DiaInfo[i];

											if (objDia.Type != Enums.CoreDiaType.Inner)
											{
												continue;
											}

											for (int j = 0; j < objDia.Plate.Count; j++)
											{
												if (objDia.Plate[j].PlateNo == vobjArgs.PlateNo)
												{
													iDiaDnNo = i;
													break;
												}
											}

											if (iDiaDnNo != -1)
											{
												break;
											}
										}

										//貫通Diaの特定
										int iDiaDnTNo = -1;

										// Searches the diaphragms before the inner one for the
										// nearest through diaphragm. With iDiaDnNo at -1 the loop
										// starts at -2 and does not run.
										for (i = iDiaDnNo - 1; i >= 0; i--)
										{
											Types.CoreDiaInfo objDia = objCore.DiaInfo[i];

											if (objDia.Type == Enums.CoreDiaType.Through)
											{
												iDiaDnTNo = i;
												break;
											}
										}

										// A through diaphragm counts only when the core has an
										// upper column, so an ID of 0 falls back to the lower
										// column.
										if (iDiaDnTNo != -1 && objCore.ColumnUpID == 0)
										{
											iDiaDnTNo = -1;
										}


										if (iDiaDnTNo == -1)
										{
											//貫通なしまたは上の柱なしの場合は、下の柱の符号を参照する
											Types.Material objMat;
											
											if (Get_Material(Enums.IDKind.ID, objCore.ColumnDnID, out objMat))
											{
												Get_BzMaterial(objMat.Parts[0].BzMatID, out objBzMat[0]);
											}
										}
										else
										{
											//上にDiaあり

											Types.CorePanelInfo objPanel = null;

											// Looks for the panel whose through-diaphragm index
											// matches the one found.
											for (i = 0; i < objCore.PanelInfo.Count; i++)
											{
												if (objCore.PanelInfo[i].TDiaDnNo == iDiaDnTNo)
												{
													objPanel = objCore.PanelInfo[i];
													break;
												}
											}

											if (objPanel == null)
											{
												//パネルが無い場合は、上の柱の符号を参照する
												Types.Material objMat;
												
												if (Get_Material(Enums.IDKind.ID, objCore.ColumnUpID, out objMat))
												{
													Get_BzMaterial(objMat.Parts[0].BzMatID, out objBzMat[0]);
												}
											}
											else
											{
												// The first part of the panel decides the source: a
												// non-spread part uses its own core material code,
												// and a spread part uses the panel's master data.
												if (!objPanel.PartsInfo[0].Spread)
												{
													Types.MaterialParts2 objMPart = objCore.Material[objPanel.PartsInfo[0].MaterialNo];
													//自身の符号情報を参照
													Get_BzMaterial(objMPart.BzMatID, out objBzMat[0]);
												}
												else
												{
													//Panelの鉄骨符号を参照する
													switch (objPanel.MstKind)
													{
														case SteelMaster.Enums.MstKind.Column:
															SteelMaster.Models.Column objC;
															vobjArgs.BzMst.GetData_Column(objPanel.MstID, out objC);
															objBzMat[0] = objC.BzMatInfo.Material;
															break;
														case SteelMaster.Enums.MstKind.Post:
															SteelMaster.Models.Post objP;
															vobjArgs.BzMst.GetData_Post(objPanel.MstID, out objP);
															objBzMat[0] = objP.BzMatInfo.Material;
															break;
														default:
															//それ以外は下の柱の符号を参照する
															Types.Material objMat;

															if (Get_Material(Enums.IDKind.ID, objCore.ColumnDnID, out objMat))
															{
																Get_BzMaterial(objMat.Parts[0].BzMatID, out objBzMat[0]);
															}
															break;
													}

													//Spread部の場合は、別インスタンスを作成して形状を変更する
													if (objBzMat[0].Shape == BarModel.BarEnums.Shape.Spread_Appearance)
													{
														// A spread-appearance code is replaced in slot 0 by
														// a new instance built from it, and only that new
														// instance's Shape is set to Non.
														objBzMat[0] = new BarModel.BarTypes.Material(ref objBzMat[0]);
														objBzMat[0].Shape = BarModel.BarEnums.Shape.Non;
													}
												}
											}
										}

										break;
									case Enums.PlateKind.Core_Panel:
									case Enums.PlateKind.Core_PanelV:
										//①Panel配下板番から、そのDiaNoを参照する。
										int iPanel_DiaUpNo = -1;

										// Finds the panel whose spread parts contain this plate
										// number and takes that panel's through-diaphragm index;
										// non-spread parts are never searched.
										for (i = 0; i < objCore.PanelInfo.Count; i++)
										{
											Types.CorePanelInfo objPanel = objCore.PanelInfo[i];

											for (int j = 0; j < objPanel.PartsInfo.Count; j++)
											{
												Types.CorePanelPartsInfo objParts = objPanel.PartsInfo[j];

												if (!objParts.Spread)
												{
													continue;
												}

												for (int k = 0; k < objParts.PLInfo.PlateInfo.Count; k++)
												{
													Types.CorePanelPlateInfo objPlate = objParts.PLInfo.PlateInfo[k];

													if (objPlate.PlateNo == vobjArgs.PlateNo)
													{
														iPanel_DiaUpNo = objPanel.TDiaDnNo;
														break;
													}
												}

												if (iPanel_DiaUpNo != -1)
												{
													break;
												}
											}

											if (iPanel_DiaUpNo != -1)
											{
												break;
											}
										}

										//Diaに含まれる板番を取得
										HashSet<int> iPlate = new HashSet<int>();

										// The plate numbers of that diaphragm are kept for the
										// through-beam fallback below; the set stays empty when no
										// diaphragm was found.
										if (iPanel_DiaUpNo != -1)
										{
											for (i = 0; i < objCore.DiaInfo[iPanel_DiaUpNo].Plate.Count; i++)
											{
												iPlate.Add(objCore.DiaInfo[iPanel_DiaUpNo].Plate[i].PlateNo);
											}
										}

										//②Diaの番号と一致するパネルを抽出。
										Types.CorePanelInfo objPanelUp = null;

										// With no diaphragm found the index is -1, and this search
										// then matches only a panel whose TDiaDnNo is also -1.
										for (i = 0; i < objCore.PanelInfo.Count; i++)
										{
											if (objCore.PanelInfo[i].TDiaDnNo == iPanel_DiaUpNo)
											{
												objPanelUp = objCore.PanelInfo[i];
												break;
											}
										}


										//柱抽出
										//③Diaと一致するパネルに、柱あるか
										if (objPanelUp != null)
										{
											// A column or post panel reads the code from the
											// master data; any other panel kind uses the core's
											// lower column.
											switch (objPanelUp.MstKind)
											{
												case SteelMaster.Enums.MstKind.Column:
													SteelMaster.Models.Column objC;
													vobjArgs.BzMst.GetData_Column(objPanelUp.MstID, out objC);
													objBzMat[0] = objC.BzMatInfo.Material;
													break;
												case SteelMaster.Enums.MstKind.Post:
													SteelMaster.Models.Post objP;
													vobjArgs.BzMst.GetData_Post(objPanelUp.MstID, out objP);
													objBzMat[0] = objP.BzMatInfo.Material;
													break;
												default:
													//下の柱部材から参照
													Types.Material objMat;
													
													if (Get_Material(Enums.IDKind.ID, objCore.ColumnDnID, out objMat))
													{
														Get_BzMaterial(objMat.Parts[0].BzMatID, out objBzMat[0]);
													}
													break;
											}
										}

										//④符号が無い場合は、Diaの板と貫通梁の下フランジ板番の照合で、接続する部材を参照する
										if (objBzMat[0] == null)
										{
											// Used only if no code was found above. The loop does
											// not stop at a match, so the last through beam whose
											// lower flange plate belongs to the diaphragm wins.
											for (i = 0; i < objCore.ThroughBeamInfo.Count; i++)
											{
												Types.CoreThroughBeamInfo objTroughBeam = objCore.ThroughBeamInfo[i];

												if (iPlate.Contains(objTroughBeam.FlgDnPlateNo))
												{
													Types.Material objMat;

													if (Get_Material(Enums.IDKind.ID, objTroughBeam.MaterialID, out objMat))
													{
														Get_BzMaterial(objMat.Parts[0].BzMatID, out objBzMat[0]);
													}
												}
											}
										}
										break;
									// A web inside a core reads its own code and flange welds from
									// the core material at PartsNo, passing true to the flange
									// weld helper, whereas a Material owner passes false.
									case Enums.PlateKind.Material_Web:
										//自身の符号情報を参照
										Get_BzMaterial(objCore.Material[vobjArgs.PartsNo].BzMatID, out objBzMat[0]);

										//matフランジ溶接情報の取得
										objMatFlgInfo = new MaterialTypes.MatFLGWeldInfo();

										Types.Plate objPL2;

										for (i = 0; i < objCore.Material[vobjArgs.PartsNo].Plate.Count; i++)
										{
											objPL2 = objCore.Material[vobjArgs.PartsNo].Plate[i];

											//上フランジ
											if (objPL2.Kind == Enums.PlateKind.Material_FlgUp)
											{
												objMatFlgInfo.FlgU_Std = objPL2.Standard;
												objMatFlgInfo.FlgU_Thick = objPL2.Thick;

												msubGet_MatPlate_FlgWeld(objPL2, true, out objMatFlgInfo.LfU_WeldItem, out objMatFlgInfo.LfU_WeldMethod, out objMatFlgInfo.LfU_WeldTip, out objMatFlgInfo.RgU_WeldItem, out objMatFlgInfo.RgU_WeldMethod, out objMatFlgInfo.RgU_WeldTip);

											}
											//下フランジ
											else if (objPL2.Kind == Enums.PlateKind.Material_FlgDn)
											{
												objMatFlgInfo.FlgD_Std = objPL2.Standard;
												objMatFlgInfo.FlgD_Thick = objPL2.Thick;

												msubGet_MatPlate_FlgWeld(objPL2, true, out objMatFlgInfo.LfD_WeldItem, out objMatFlgInfo.LfD_WeldMethod, out objMatFlgInfo.LfD_WeldTip, out objMatFlgInfo.RgD_WeldItem, out objMatFlgInfo.RgD_WeldMethod, out objMatFlgInfo.RgD_WeldTip);
											}
										}

										break;
								}
							}
							break;
						case Enums.DataType.RibStiffener:
							Types.RibStiffener objRibSt;

							if (Get_RibStiffener(Enums.IDKind.ID, vobjArgs.Main_ID, out objRibSt))
							{
								//対象PLの検索
								for (i = 0; i < objRibSt.PLInfo.Count; i++)
								{
									// When no plate entry matches, iPartsMstID stays 0.
									if (objRibSt.PLInfo[i].PlateNo == vobjArgs.PlateNo)
									{
										// For a rib stiffener, the matching plate's MstID is
										// passed on as the parts master ID.
										iPartsMstID = objRibSt.PLInfo[i].MstID;
										break;
									}
								}

								Types.Material objRibMat;

								// The code of the material the rib stiffener is attached to goes
								// into slot 0.
								if (Get_Material(Enums.IDKind.ID, objRibSt.ConID, out objRibMat))
								{
									Get_BzMaterial(objRibMat.Parts[0].BzMatID, out objBzMat[0]);
								}
							}
							break;
						case Enums.DataType.JointI:
							Types.JointI objJ;

							if (Get_JointI(Enums.IDKind.ID, vobjArgs.Main_ID, out objJ))
							{
								// The support material's code is set first; an erection top plate
								// then replaces it with a connected member's code.
								if (objJ.SupInfo != null && objJ.SupInfo.Data.Type == Enums.DataType.Material)
								{
									Types.Material objMatSup;

									if (Get_Material(Enums.IDKind.ID, objJ.SupInfo.Data.ID, out objMatSup))
									{
										Get_BzMaterial(objMatSup.Parts[0].BzMatID, out objBzMat[0]);
									}
								}

								switch (robjPlate.Kind)
								{
									// An upper erection top plate takes its code from the ConRG
									// member, and a lower one from the ConLF member.
									case Enums.PlateKind.Erection_TopPL_Up:
										Types.Material objMatLF;

										if (Get_Material(Enums.IDKind.ID, objJ.ConRG.ID, out objMatLF))
										{
											Get_BzMaterial(objMatLF.Parts[0].BzMatID, out objBzMat[0]);
										}
										break;
									case Enums.PlateKind.Erection_TopPL_Down:
										Types.Material objMatRG;

										if (Get_Material(Enums.IDKind.ID, objJ.ConLF.ID, out objMatRG))
										{
											Get_BzMaterial(objMatRG.Parts[0].BzMatID, out objBzMat[0]);
										}
										break;
								}
							}
							break;
						case Enums.DataType.JointT:
							Types.JointT objW;

							if (Get_JointT(Enums.IDKind.ID, vobjArgs.Main_ID, out objW))
							{
								if (objW.MstKind == SteelMaster.Enums.MstKind.Joint)
								{
									//MSTIDがJointの場合、記録しておく
									iJointMstID = objW.MasterId;
								}

								//自身の符号情報を参照
								msubGet_CalcScMat_JointT(vobjArgs.Main_ID, out objBzMat[0]);

								// For an automatic stiffener on a weld joint with a brace as sub
								// member, the code comes from the member the plate's figures
								// touch. The inner break leaves only the figure loop, so a later
								// part with a material figure overrides an earlier one.
								if ((objW.Kind == Enums.JointTKind.Weld || objW.Kind == Enums.JointTKind.WeldAuto))
								{
									if (robjPlate.Kind == Enums.PlateKind.StiffenerAuto)
									{
										Types.Material objMatSchSub;

										if (Get_Material(Enums.IDKind.ID, objW.ConSub.ID, out objMatSchSub))
										{
											if (objMatSchSub.InpType == Enums.InpType.Brace)
											{
												//筋かいの場合は、板に接する部材を参照してスカラップ計算
												int iJoinBrace = 0;

												for (i = 0; i < robjPlate.Parts.Count; i++)
												{
													for (int j = 0; j < robjPlate.Parts[i].Figure.Count; j++)
													{
														Types.Figure2D fig = robjPlate.Parts[i].Figure[j];

														if (fig.SideInfo != null && fig.SideInfo.Kind == Enums.DataType.Material)
														{
															iJoinBrace = fig.SideInfo.KindID;
															break;
														}
													}
												}

												if (iJoinBrace != 0)
												{
													Types.Material objJoinBrace;

													if (Get_Material(Enums.IDKind.ID, iJoinBrace, out objJoinBrace))
													{
														Get_BzMaterial(objJoinBrace.Parts[0].BzMatID, out objBzMat[0]);
													}
												}
											}
										}
									}
								}
							}
							break;
						case Enums.DataType.JointSup:
							Types.JointSup objU;

							if (Get_JointSup(Enums.IDKind.ID, vobjArgs.Main_ID, out objU))
							{
								if (objU.MstKind == SteelMaster.Enums.MstKind.Joint)
								{
									//MSTIDがJointの場合、記録しておく
									iJointMstID = objU.MasterId;
								}

								//自身の符号情報を参照
								msubGet_CalcScMat_JointSup(vobjArgs.Main_ID, out objBzMat[0]);
							}
							break;
						case Enums.DataType.JointCombo:
							Types.JointCombo objG;

							if (Get_JointCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out objG))
							{
								// Only these four combo kinds supply a code; the code is read from
								// the combo's first DataInfo entry.
								if (objG.Kind == Enums.JointComboKind.StrutGusset
									|| objG.Kind == Enums.JointComboKind.BraceSheet
									|| objG.Kind == Enums.JointComboKind.Gst_BraceSheet
									|| objG.Kind == Enums.JointComboKind.SteadyGusset)
								{
									if (objG.MstKind == SteelMaster.Enums.MstKind.Joint)
									{
										//MSTIDがJointの場合、記録しておく
										iJointMstID = objG.MasterId;
									}

									//コンボの先頭のJointTの符号を参照する
									msubGet_CalcScMat_JointT(objG.DataInfo[0].ID, out objBzMat[0]);
								}
							}
							break;
						// These owner types leave all defaults, so the scallop helper gets null
						// codes and zero IDs.
						case Enums.DataType.AnchorBase:
							break;
						case Enums.DataType.JointLink:
							break;
						case Enums.DataType.Unknown:
							break;
						case Enums.DataType.Non:
							break;
						case Enums.DataType.All:
							break;
					}


					//板モード毎にScallopの個数が違う為、共通処理を使う
					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						// The same collected context is passed for every part, together with the
						// widened flags, so the helper can see which of the scallop, scallop-W and
						// paint stages were requested.
						msubReflect_PlatePartsScallop(ref vobjArgs.BzMst, ref robjPlate, i,
							bolPaintKind, iJointMstID, iPartsMstID, objBzMat,
							objMatFlgInfo, xExInfo, vobjArgs.Main_Type, vobjArgs.Main_ID);
                    }
				}
			}
			#endregion


			//上カット
			#region 上カット
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_UpCut) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_UpCut
					&& (zLNPara.BuildFrame.GJUpMark != zLNPara.Enums.BuildFrame.GJUpMark.None || zLNPara.BuildFrame.GJUpMarkSub != zLNPara.Enums.BuildFrame.GJUpMarkSub.None)
					&& (zLNPara.BuildFrame.GJUpCut > 0 || zLNPara.BuildFrame.GJUpCutSub > 0))
			{
				// The top cut needs the UpCut flag, at least one of the two mark settings not
				// None, and at least one of the two cut lengths above 0. Only these plate kinds
				// are considered.
				if (robjPlate.Kind == Enums.PlateKind.Gusset
					|| robjPlate.Kind == Enums.PlateKind.PieceCorner
					|| robjPlate.Kind == Enums.PlateKind.PieceConnect
					|| robjPlate.Kind == Enums.PlateKind.PieceSupport
					|| robjPlate.Kind == Enums.PlateKind.JointCombo_StrutGusset
					|| robjPlate.Kind == Enums.PlateKind.JointCombo_SteadyGusset
				)
				{
					bool bolUpCut = true;

					//PieceCornerは母屋の場合のみ
					if (robjPlate.Kind == Enums.PlateKind.PieceCorner)
					{
						// A corner piece is cut only when its JointT's sub member is a roof
						// purlin.
						bolUpCut = false;

						if (vobjArgs.Main_Type == Enums.DataType.JointT)
						{
							if (Get_JointT(Enums.IDKind.ID, vobjArgs.Main_ID, out objJointT))
							{
								Types.Material objMatSub;

								if (Get_Material(Enums.IDKind.ID, objJointT.ConSub.ID, out objMatSub)
									&& objMatSub.InpType == Enums.InpType.RoofPurlin)
								{
									bolUpCut = true;
								}
							}
						}
					}

					//PieceSupportは壁材の場合のみ
					if (robjPlate.Kind == Enums.PlateKind.PieceSupport)
					{
						// A support piece is cut only when its JointSup's sub member is wall
						// material.
						bolUpCut = false;

						if (vobjArgs.Main_Type == Enums.DataType.JointSup)
						{
							Types.JointSup objJS;

							if (Get_JointSup(Enums.IDKind.ID, vobjArgs.Main_ID, out objJS))
							{
								Types.Material objMatSub;

								if (Get_Material(Enums.IDKind.ID, objJS.ConSubID, out objMatSub)
									&& objMatSub.InpType == Enums.InpType.WallMaterial)
								{
									bolUpCut = true;
								}
							}
						}
					}

					//PieceConnectは壁材の場合のみ
					if (robjPlate.Kind == Enums.PlateKind.PieceConnect)
					{
						// A connect piece is cut only when the left member of its JointI is wall
						// material.
						bolUpCut = false;

						if (vobjArgs.Main_Type == Enums.DataType.JointI)
						{
							Types.JointI objJI;

							if (Get_JointI(Enums.IDKind.ID, vobjArgs.Main_ID, out objJI))
							{
								Types.Material objMatLF;

								if (Get_Material(Enums.IDKind.ID, objJI.ConLF.ID, out objMatLF)
									&& objMatLF.InpType == Enums.InpType.WallMaterial)
								{
									bolUpCut = true;
								}
							}
						}
					}


					if (bolUpCut)
					{
						// Passing the kind checks is not enough: the flag is cleared and must be
						// set again by the structural check for the owner type.
						bolUpCut = false;

						if (vobjArgs.Main_Type == Enums.DataType.JointT || vobjArgs.Main_Type == Enums.DataType.JointCombo)
						{
							int iJointMainNo = 0;
							bolRet = true;

							if (vobjArgs.Main_Type == Enums.DataType.JointT)
							{
								iJointMainNo = vobjArgs.Main_ID;
							}
							else
							{
								//コンボの場合は、構成するJointT(符号がGst)を参照する
								Types.JointCombo objJC;

								// Only StrutGusset and SteadyGusset combos qualify, through their
								// first member of kind Gst; if none is found, iJointMainNo stays
								// 0.
								bolRet = Get_JointCombo(Enums.IDKind.ID, vobjArgs.Main_ID, out objJC)
									&& (objJC.Kind == Enums.JointComboKind.StrutGusset
									|| objJC.Kind == Enums.JointComboKind.SteadyGusset);

								if (bolRet)
								{
									for (i = 0; i < objJC.DataInfo.Count; i++)
									{
										if (objJC.DataInfo[i].Type == Enums.DataType.JointT)
										{
											if (Get_JointT(Enums.IDKind.ID, objJC.DataInfo[i].ID, out jnt))
											{
												if (jnt.Kind == Enums.JointTKind.Gst)
												{
													iJointMainNo = jnt.ID;
													break;
												}
											}
										}
									}
								}
							}

							Types.JointT objJT;
							Types.Material objJTmat;

							// The joint must be of kind Gst, WGs, Gs2 or PieceCorner and its sub
							// member must be found; otherwise no top cut is made.
							if (bolRet && Get_JointT(Enums.IDKind.ID, iJointMainNo, out objJT)
								&& (objJT.Kind == Enums.JointTKind.Gst
								|| objJT.Kind == Enums.JointTKind.WGs
								|| objJT.Kind == Enums.JointTKind.Gs2
								|| objJT.Kind == Enums.JointTKind.PieceCorner)
								&& Get_Material(Enums.IDKind.ID, objJT.ConSub.ID, out objJTmat))
							{
								//梁の場合は接続面に応じて向きを調整する
								if (objJTmat.InpType == Enums.InpType.Girder)
								{
									if (objJT.Kind == Enums.JointTKind.Gst || objJT.Kind == Enums.JointTKind.WGs)
									{
										if (robjPlate.Kind == Enums.PlateKind.Gusset)
										{
											// A gusset on a girder without an edge record takes
											// its orientation from the first connection face. A
											// vertical girder on face 2 or 4 is treated as
											// horizontal, and a non-vertical girder on face 1 or 3
											// is treated as vertical.
											int iEdgeNo = 0;

											//梁部材側のEdgeを参照する
											if (objJT.ConSub.Edge == Enums.MaterialEdge.Start)
											{
												iEdgeNo = objJTmat.LF.EdgeID;
											}
											else
											{
												iEdgeNo = objJTmat.RG.EdgeID;
											}

											if (iEdgeNo == 0 && objJT.ConFace.Count > 0)
											{
												byte bytFaceNo = objJT.ConFace[0].ConSub_FaceNo;

												if (objJTmat.Set == Enums.MaterialSet.VerticalUpLeft || objJTmat.Set == Enums.MaterialSet.VerticalUpRight
													|| objJTmat.Set == Enums.MaterialSet.VerticalDownLeft || objJTmat.Set == Enums.MaterialSet.VerticalDownRight)
												{
													if (bytFaceNo == 2 || bytFaceNo == 4)
													{
														//向きを変更する場合は新規構造体を作成する
														objJTmat = new Types.Material(ref objJTmat);
														objJTmat.Set = Enums.MaterialSet.HorizontalLeftUp;
													}
												}
												else
												{
													if (bytFaceNo == 1 || bytFaceNo == 3)
													{
														//向きを変更する場合は新規構造体を作成する
														objJTmat = new Types.Material(ref objJTmat);
														objJTmat.Set = Enums.MaterialSet.VerticalUpLeft;
													}
												}
											}
										}
									}
								}

								//対象がMaterialの場合を想定して、その関係の計算を行う
								if (objJTmat.LineKind == Enums.MaterialCoordKind.Straight)
								{
									// For a straight member with an edge record, the angle between
									// the member frame and the edge frame can switch the
									// orientation.
									int iEdgeNo = 0;

									//梁部材側のEdgeを参照する
									if (objJT.ConSub.Edge == Enums.MaterialEdge.Start)
									{
										iEdgeNo = objJTmat.LF.EdgeID;
									}
									else
									{
										iEdgeNo = objJTmat.RG.EdgeID;
									}

									if (iEdgeNo != 0)
									{
										//Web角度が45度以上の時は、縦横を反転させる
										Types.MaterialEdge objME;

										if (Get_MaterialEdge(Enums.IDKind.ID, iEdgeNo, out objME))
										{
											zDL_3DPoint[] objDLPs = new zDL_3DPoint[2];
											Types.MaterialCoord[] objMCoord = new Types.MaterialCoord[2];

											objMCoord[0] = (Types.MaterialCoord)(objJTmat.Coord);
											objMCoord[1] = objME.Coord;

											// Each normal is computed from the same three frame
											// points, the start and end of the left-upper line and
											// the start of the right-upper line, so the two
											// normals are comparable.
											Geometry.Geometry3D.Vector.NormalLineUnit(ref objMCoord[0].FrameLU.Ps, ref objMCoord[0].FrameLU.Pe, ref objMCoord[0].FrameRU.Ps, ref objDLPs[0]);
											Geometry.Geometry3D.Vector.NormalLineUnit(ref objMCoord[1].FrameLU.Ps, ref objMCoord[1].FrameLU.Pe, ref objMCoord[1].FrameRU.Ps, ref objDLPs[1]);

											double dblAngle = Geometry.Geometry3D.Angle.Vector2(ref objDLPs[0], ref objDLPs[1]);

											//水平配置の場合90度加算
											if (objJTmat.Set == Enums.MaterialSet.HorizontalLeftUp
												|| objJTmat.Set == Enums.MaterialSet.HorizontalLeftDown
												|| objJTmat.Set == Enums.MaterialSet.HorizontalRightUp
												|| objJTmat.Set == Enums.MaterialSet.HorizontalRightDown)
											{
												// A horizontal member is turned by 90 degrees before
												// the test; e.g. 30 plus 90 gives 120, which falls
												// inside the 45 to 135 band and flips the
												// orientation.
												dblAngle = Geometry.zDLCAD.Conv.DEG0to180(dblAngle + 90);
											}

											//角度確認
											if (Geometry.zDLCAD.Comp.DEG(dblAngle, 45) || Geometry.zDLCAD.Comp.DEG(dblAngle, 135)
												|| (45 < dblAngle && dblAngle < 135))
											{
												//反転
												objJTmat = new Types.Material(ref objJTmat);

												// The flip swaps families: any vertical set becomes
												// HorizontalLeftUp, and any other set becomes
												// VerticalUpLeft.
												if (objJTmat.Set == Enums.MaterialSet.VerticalUpLeft || objJTmat.Set == Enums.MaterialSet.VerticalUpRight
													|| objJTmat.Set == Enums.MaterialSet.VerticalDownLeft || objJTmat.Set == Enums.MaterialSet.VerticalDownRight)
												{
													objJTmat.Set = Enums.MaterialSet.HorizontalLeftUp;
												}
												else
												{
													objJTmat.Set = Enums.MaterialSet.VerticalUpLeft;
												}
											}
										}
									}
								}

								//梁・母屋のうち、水平配置以外または母屋を対象にする
								if ((objJTmat.InpType == Enums.InpType.Girder || objJTmat.InpType == Enums.InpType.RoofPurlin)
									&& (objJTmat.Set != Enums.MaterialSet.HorizontalLeftUp && objJTmat.Set != Enums.MaterialSet.HorizontalLeftDown
									&& objJTmat.Set != Enums.MaterialSet.HorizontalRightUp && objJTmat.Set != Enums.MaterialSet.HorizontalRightDown
									|| objJTmat.InpType == Enums.InpType.RoofPurlin))
								{
									// Enables the cut for a girder that is not horizontally set,
									// or for any roof purlin.
									bolUpCut = true;
								}
							}
						}
						else if (vobjArgs.Main_Type == Enums.DataType.JointI)
						{
							Types.JointI objJI;
							Types.Material objJImatLF;

							if (Get_JointI(Enums.IDKind.ID, vobjArgs.Main_ID, out objJI)
								&& (objJI.Kind == Enums.JointIKind.ConGusset
								|| objJI.Kind == Enums.JointIKind.PieceConnect
								|| objJI.Kind == Enums.JointIKind.PieceConnect_NoneMain)
								&& Get_Material(Enums.IDKind.ID, objJI.ConLF.ID, out objJImatLF))
							{
								// A JointI qualifies when its left member is a column or post, or
								// a vertically set wall material.
								if (objJImatLF.InpType == Enums.InpType.Column || objJImatLF.InpType == Enums.InpType.Post)
								{
									bolUpCut = true;
								}
								else if (objJImatLF.InpType == Enums.InpType.WallMaterial
									&& (objJImatLF.VH == Enums.MaterialGirderVH.Vertical_Plus
									|| objJImatLF.VH == Enums.MaterialGirderVH.Vertical_Minus))
								{
									bolUpCut = true;
								}
							}
						}
						else if (vobjArgs.Main_Type == Enums.DataType.JointSup)
						{
							Types.JointSup objJS;
							Types.Material objJSmatLU;

							if (Get_JointSup(Enums.IDKind.ID, vobjArgs.Main_ID, out objJS)
								&& (objJS.Kind == Enums.JointSupKind.SupGusset
								|| objJS.Kind == Enums.JointSupKind.PieceSupport)
								&& Get_Material(Enums.IDKind.ID, objJS.ConSubID, out objJSmatLU))
							{
								// A JointSup qualifies when its sub member is a column or post, or
								// a vertically set wall material.
								if (objJSmatLU.InpType == Enums.InpType.Column || objJSmatLU.InpType == Enums.InpType.Post)
								{
									bolUpCut = true;
								}
								else if (objJSmatLU.InpType == Enums.InpType.WallMaterial
									&& (objJSmatLU.VH == Enums.MaterialGirderVH.Vertical_Plus
									|| objJSmatLU.VH == Enums.MaterialGirderVH.Vertical_Minus))
								{
									bolUpCut = true;
								}
							}
						}
					}


					if (bolUpCut)
					{
						// A PieceSupport plate that reaches this point already has a wall material
						// as sub member, so its flag becomes true; every other plate kind passes
						// false.
						bool bolJointMainXbraceV = false;

						//PieceSupport(XbraceV用)は、接続する壁材を見る
						if (robjPlate.Kind == Enums.PlateKind.PieceSupport)
						{
							if (vobjArgs.Main_Type == Enums.DataType.JointSup)
							{
								Types.JointSup objJS;

								if (Get_JointSup(Enums.IDKind.ID, vobjArgs.Main_ID, out objJS))
								{
									Types.Material objJSMat;

									if (Get_Material(Enums.IDKind.ID, objJS.ConSubID, out objJSMat))
									{
										if (objJSMat.InpType == Enums.InpType.WallMaterial)
											bolJointMainXbraceV = true;
									}
								}
							}
						}

						for (i = 0; i < robjPlate.Parts.Count; i++)
						{
							msubReflect_PlatePartsUpCut(ref robjPlate, i, bolJointMainXbraceV);
						}
					}
				}
			}
			#endregion


			//溶接寸法カット
			#region 溶接寸法カット
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_UpCut) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_UpCut
					&& (zLNPara.BuildFrame.GJUpMark != zLNPara.Enums.BuildFrame.GJUpMark.None
					&& zLNPara.BuildFrame.GJUpCut > 0))
			{
				// The weld-size cut uses the same UpCut flag but needs the main mark not None and
				// the main cut above 0; it includes Brace_Sheet and leaves out the combo gussets.
				if (robjPlate.Kind == Enums.PlateKind.Gusset || robjPlate.Kind == Enums.PlateKind.Brace_Sheet
						|| robjPlate.Kind == Enums.PlateKind.PieceCorner || robjPlate.Kind == Enums.PlateKind.PieceSupport
						|| robjPlate.Kind == Enums.PlateKind.PieceConnect
				)
				{
					for (i = 0; i < robjPlate.Parts.Count; i++)
					{
						msubReflect_PlatePartsWeldCut(ref robjPlate, i);
					}
				}
			}
			#endregion


			//matアンカーカット
			#region matアンカーカット
			if ((xExInfo & Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut_AnchorBase) == Enums.Calc_PlateExInfo.Reflect_PlateInfo_JointCut_AnchorBase)
			{
				//ボックスタイプの板が対象
				if (robjPlate.Kind == Enums.PlateKind.Material_BoxUp || robjPlate.Kind == Enums.PlateKind.Material_BoxDn
						|| robjPlate.Kind == Enums.PlateKind.Material_BoxLf || robjPlate.Kind == Enums.PlateKind.Material_BoxRg)
				{
					if (vobjArgs.Main_Type == Enums.DataType.Material)
					{
						Types.Material objMat;

						if (Get_Material(Enums.IDKind.ID, vobjArgs.Main_ID, out objMat))
						{
							// Selects the end number from the part's set and the box face. A set
							// outside the two groups keeps 1.
							byte bytEndNo = 1;

							switch (objMat.Parts[vobjArgs.PartsNo].Set)
							{
								case Enums.MaterialSet.VerticalUpLeft:
								case Enums.MaterialSet.VerticalUpRight:
								case Enums.MaterialSet.VerticalDownLeft:
								case Enums.MaterialSet.VerticalDownRight:
									if (robjPlate.Kind == Enums.PlateKind.Material_BoxUp)
									{
										// Vertically set: the upper box plate maps to 2, the lower
										// to 4, the left to 3 and the right to 1.
										bytEndNo = 2;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxDn)
									{
										bytEndNo = 4;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxLf)
									{
										bytEndNo = 3;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxRg)
									{
										bytEndNo = 1;
									}
									break;
								case Enums.MaterialSet.HorizontalLeftUp:
								case Enums.MaterialSet.HorizontalLeftDown:
								case Enums.MaterialSet.HorizontalRightUp:
								case Enums.MaterialSet.HorizontalRightDown:
									if (robjPlate.Kind == Enums.PlateKind.Material_BoxUp)
									{
										// Horizontally set: the upper box plate maps to 3, the
										// lower to 1, the left to 4 and the right to 2.
										bytEndNo = 3;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxDn)
									{
										bytEndNo = 1;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxLf)
									{
										bytEndNo = 4;
									}
									else if (robjPlate.Kind == Enums.PlateKind.Material_BoxRg)
									{
										bytEndNo = 2;
									}
									break;
							}

							// Upper and lower box plates are cut on the flange edge shapes and the
							// side plates on the web edge shapes, each on both the left and the
							// right edge.
							if (robjPlate.Kind == Enums.PlateKind.Material_BoxUp || robjPlate.Kind == Enums.PlateKind.Material_BoxDn)
							{
								msubReflect_AnchorBaseCut(ref vobjArgs.BzMst, ref robjPlate, bytEndNo, Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF);
								msubReflect_AnchorBaseCut(ref vobjArgs.BzMst, ref robjPlate, bytEndNo, Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG);
							}
							else
							{
								msubReflect_AnchorBaseCut(ref vobjArgs.BzMst, ref robjPlate, bytEndNo, Enums.Figure2DSideKind2.WebCut_EdgeShapeLF);
								msubReflect_AnchorBaseCut(ref vobjArgs.BzMst, ref robjPlate, bytEndNo, Enums.Figure2DSideKind2.WebCut_EdgeShapeRG);
							}
						}
					}
				}
			}
			#endregion


            // In the All mode the method stops here, so the high-skip weld cut is never applied,
            // even when bolMain2ndPL is true.
            if ((xExInfo & Enums.Calc_PlateExInfo.Calc_PlateInfo_All) == Enums.Calc_PlateExInfo.Calc_PlateInfo_All)
            {
                return;
            }

            if (!bolMain2ndPL) return;

            // Runs only when the preprocessing found a qualifying JointT and its weld-info step
            // returned true.
            msubReflect_HighSkip_WeldCut(ref robjPlate);
        }
		#endregion
	}
}
