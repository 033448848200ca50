/*
 * Maps a key from the TTK ID manager to a short part code string by loading the keyed object from
 * the liner model Q and then branching on its kind. A key of type Material or SecMaterial with no
 * parts kind gets a code for the whole member and returns at once. Joint-like, core, filler,
 * support and anchor keys are loaded as a JointBase, along with their connected material and a
 * connection DataInfo where one exists. The key then selects one plate or one material part, and
 * the plate kind or part kind decides the code. Missing objects and unmatched kinds leave the code
 * as the empty string.
 */
using System;
using System.Windows.Forms;

namespace LN
{
	public partial class zLNSFDChart : IDisposable {
		/// <summary>
		/// Resolves the code in three steps that share the locals declared below. First the key's
		/// object is loaded into the variable for its type (Mat, SecMat, JointI, JointT and so on).
		/// Then the part is picked into Plate_Q or MaryPart_Q. Last, one of two switches reads that
		/// part together with whichever loaded objects are non-null. Locals that the key's branch
		/// never assigns stay null, so refinements that depend on them fall back to the base code.
		/// bTrim is read only for concrete and SRC core columns.
		/// </summary>
		private static string GetPartsCode(zLNTTK_IDManager.KeyModel.Key Key, ref zLNSFDLiner Q, bool bTrim)
        {
			// Every early return and every unmatched case hands back this initial empty string, so
			// callers get "" rather than null when nothing applies.
			string Result = "";
			// Plate_Q and MaryPart_Q are set in exclusive branches, so at most one of the two
			// closing switches ever changes Result.
			zLNSFDLiner.Types.Plate Plate_Q = null;
			zLNSFDLiner.Types.MaterialParts2 MaryPart_Q = null;
			// Mat holds the material the key points to, or the material a joint, edge or filler
			// connects to. Many plate codes add an M or D prefix, or pick a framing/vertical
			// variant, from Mat.InpType or Mat.InpFace.
			zLNSFDLiner.Types.Material Mat = null;
			zLNSFDLiner.Types.SecMaterial SecMat = null;
			zLNSFDLiner.Types.MaterialEdge MatEdge = null;
			zLNSFDLiner.Types.JointI JointI = null;
			zLNSFDLiner.Types.JointT JointT = null;
			zLNSFDLiner.Types.JointSup JointSup = null;
			zLNSFDLiner.Types.JointCombo JointCombo = null;
			zLNSFDLiner.Types.Core Core = null;
			zLNSFDLiner.Types.PairFiller PairFiller = null;
			zLNSFDLiner.Types.RipSupport RipSupport = null;
			// Data is the connection info that FindDataInfoMaterial resolves for gusset-style
			// codes. Only the JointI, JointT and JointSup branches assign it; in every other case
			// it stays null.
			zLNSFDLiner.Types.DataInfo Data = null;
			zLNSFDLiner.Types.AnchorBase AnchorBase = null;

			zLNSFDLiner.Enums.InpType InpType = zLNSFDLiner.Enums.InpType.Floor;
			int SecNo;
			byte SubNo;
			byte InputCode;
			string O;
			zLNSFDLiner.Types.DataInfo KeyInfo;
			zLNSFDLiner.Types.JointBase B;
			zLNSFDLiner.Types.Material Mat2;
			zLNSFDLiner.Types.SecTempPiece SecB;


			// A Material key either names the member itself, when PartsKind is None, or names one
			// of its plates through Mat_PartsNo and PartsNo.
			if (Key.Type == zLNSFDLiner.Enums.DataType.Material)
            {
				// If the material ID is not found, the method returns the empty string before any
				// code is decoded.
				if (!Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out Mat)) return Result;
				// Of the values decoded from Mat.Code, the bracket case reads SubNo to choose
				// which end connection to follow.
				zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
				// For a part key, the plate is indexed through the material's parts group and then
				// its plate list, and the plate switch further down decides the code. MaryPart_Q
				// is never set on this path.
				if (Key.PartsKind != zLNTTK_IDManager.IdEnums.PartsKind.None)
				{
					Plate_Q = Mat.Parts[Key.Mat_PartsNo].Plate[Key.PartsNo];
				}
				else
				{
					// A whole-member key returns a fixed code per MaterialKind. Kinds that are not
					// listed, and PipeFiller and Parts, give "".
					switch (Mat.Kind)
					{
						case zLNSFDLiner.Enums.MaterialKind.Dummy:
							Result = "DMY";
							break;
						case zLNSFDLiner.Enums.MaterialKind.Column:
							Result = "CL";
							break;
						case zLNSFDLiner.Enums.MaterialKind.Post:
							Result = "P";
							break;

                        // Girder and Beam start from "G" and "B", but a non-empty label from
                        // GetMaterialLabel replaces the default completely. For example, a beam
                        // whose label is "B12" returns "B12".
                        case zLNSFDLiner.Enums.MaterialKind.Girder:
							Result = "G";
							GetMaterialLabel(ref Q, ref Mat, out O);
							if (O.Length > 0) Result = O;
							break;
						case zLNSFDLiner.Enums.MaterialKind.Beam:
							Result = "B";
							GetMaterialLabel(ref Q, ref Mat, out O);
							if (O.Length > 0) Result = O;
							break;

						// A bracket with its own label returns that label. Without one, the code
						// is taken from the member the bracket connects to: Post gives "BRP",
						// Girder "BRG", Beam "BRB", and any other kind, or no connected member
						// found, keeps "BR".
						case zLNSFDLiner.Enums.MaterialKind.Bracket:
							Result = "BR";
							GetMaterialLabel(ref Q, ref Mat, out O);
							if (O.Length == 0)
							{

								zLNSFDLiner.Types.MaterialConnect MatCon = null;
								// SubNo 1 follows the left connection (LF) and SubNo 2 the right
								// (RG). For any other SubNo, MatCon is still null when it is
								// passed on.
								if (SubNo == 1) MatCon = Mat.LF;
								else if (SubNo == 2) MatCon = Mat.RG;
								FindConnectedMaterial(ref Q, ref MatCon, out Mat2);
								if (Mat2 != null)
								{
									if (Mat2.Kind == zLNSFDLiner.Enums.MaterialKind.Post)
									{
										Result = "BRP";
									}
									else if (Mat2.Kind == zLNSFDLiner.Enums.MaterialKind.Girder)
									{
										Result = "BRG";
									}
									else if (Mat2.Kind == zLNSFDLiner.Enums.MaterialKind.Beam)
									{
										Result = "BRB";
									}
								}
							}
							else
							{
								Result = O;
							}

							break;
						// Braces are split by input face: a Framing face gives horizontal "H", and
						// every other face gives "V". BraceBracket below follows the same rule
						// with "BRH" and "BRV".
						case zLNSFDLiner.Enums.MaterialKind.Brace:
							if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
							{
								Result = "H";
							}
							else
							{
								Result = "V";
							}
							break;
						case zLNSFDLiner.Enums.MaterialKind.DBC:
							Result = "D";
							break;
						case zLNSFDLiner.Enums.MaterialKind.Moya:
							Result = "M";
							break;
						case zLNSFDLiner.Enums.MaterialKind.BraceBracket:
							if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
							{
								Result = "BRH";
							}
							else
							{
								Result = "BRV";
							}
							break;
						// A cantilever is coded from its steel master kind, not its MaterialKind:
						// a Girder master gives "CG", and anything else gives "CB".
						case zLNSFDLiner.Enums.MaterialKind.Cantilever:
							if (Mat.MstKind == SteelMaster.Enums.MstKind.Girder)
							{
								Result = "CG";
							}
							else
							{
								Result = "CB";
							}
							break;
						case zLNSFDLiner.Enums.MaterialKind.Strut:
							Result = "HZ";
							break;
						case zLNSFDLiner.Enums.MaterialKind.TieRod:
							Result = "TRD";
							break;
						// PipeFiller and Parts members deliberately get the empty code, the same
						// as an unlisted kind.
						case zLNSFDLiner.Enums.MaterialKind.PipeFiller:
							Result = "";
							break;
						case zLNSFDLiner.Enums.MaterialKind.Parts:
							Result = "";
							break;
						// The x-prefixed kinds reuse codes from elsewhere in this method. xTieRod
						// matches TieRod ("TRD"), and xRaiseBz, xTight and xDeck match the
						// SecMaterial codes "DKU", "SPU" and "DK".
						case zLNSFDLiner.Enums.MaterialKind.xCore:
							Result = "SC";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xTieRod:
							Result = "TRD";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xSleeve:
							Result = "PI";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xRaiseBz:
							Result = "DKU";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xTight:
							Result = "SPU";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xDeck:
							Result = "DK";
							break;
						case zLNSFDLiner.Enums.MaterialKind.xDeckPlate:
							Result = "DS";
							break;
					}
					// Whole-member keys return here, so the plate and part switches below never
					// run for them.
					return Result;
				}
			}
			else if (Key.Type == zLNSFDLiner.Enums.DataType.SecMaterial)
			{
				// A SecMaterial key follows the same pattern as a Material key. A missing ID
				// returns "", a part key selects a plate by the same two indices, and a
				// whole-member key is coded by SecMaterialKind.
				if (!Q.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out SecMat)) return Result;
				if (Key.PartsKind != zLNTTK_IDManager.IdEnums.PartsKind.None)
				{
					Plate_Q = SecMat.Parts[Key.Mat_PartsNo].Plate[Key.PartsNo];
				}
				else
				{
					// RaiseBz_JointPL and any unlisted SecMaterialKind give "". CoverPL gives
					// "CP".
					switch (SecMat.Kind)
					{
						case zLNSFDLiner.Enums.SecMaterialKind.RaiseBz:
							Result = "DKU";
							break;
						case zLNSFDLiner.Enums.SecMaterialKind.Tight:
							Result = "SPU";
							break;
						case zLNSFDLiner.Enums.SecMaterialKind.Deck:
							Result = "DK";
							break;
						case zLNSFDLiner.Enums.SecMaterialKind.RaiseBz_JointPL:
							Result = "";
							break;
						case zLNSFDLiner.Enums.SecMaterialKind.CoverPL:
							Result = "CP";
							break;
					}
					// Whole SecMaterial keys end here, before any plate handling.
					return Result;
				}
			}
			else
			{
				// KeyInfo packs the key's type and ID into the DataInfo form that Get_JointBase
				// takes. The switch reads KeyInfo.Type, which has the same value as Key.Type.
				KeyInfo = new zLNSFDLiner.Types.DataInfo(Key.Type, Key.ID);
				// B collects whichever joint-like object is loaded, so the plate or material part
				// can be picked from it the same way for every type.
				B = null;
				switch (KeyInfo.Type)
				{
					// For a material edge, the main connected material is loaded only when
					// ConMain.ID is non-zero. An ID of 0 means no main member, and Mat is then set
					// to null so that Mat-based prefixes fall back to their base codes.
					case zLNSFDLiner.Enums.DataType.MaterialEdge:
						Q.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out MatEdge);
						B = MatEdge;
						if (MatEdge == null) break;
						if (MatEdge.ConMain.ID != 0)
						{
							Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, MatEdge.ConMain.ID, out Mat);
							zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						}
						else
						{
							Mat = null;
						}

							break;
					case zLNSFDLiner.Enums.DataType.JointI:

						Q.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out JointI);
						B = JointI;
						if (JointI == null) break;
						Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointI.ConLF.ID, out Mat);
						zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						if (JointI.SupInfo != null)
						{
							Data = JointI.SupInfo.Data;
						}
						break;
					// A T joint takes its material from ConSub and uses ConMain as Data. JointT
					// stays non-null, and later cases read its Kind for web fillers, brace sheets
					// and joint parts.
					case zLNSFDLiner.Enums.DataType.JointT:

						Q.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out JointT);
						B = JointT;
						if (JointT == null) break;
						Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointT.ConSub.ID, out Mat);
						zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						Data = JointT.ConMain;
						break;

					// A support joint takes its material from ConSubID. Like JointI, it sets Data
					// only when SupInfo exists.
					case zLNSFDLiner.Enums.DataType.JointSup:

						Q.Get_JointSup(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out JointSup);
						B = JointSup;
						if (JointSup == null) break;
						Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointSup.ConSubID, out Mat);
						zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						if (JointSup.SupInfo != null)
						{
							Data = JointSup.SupInfo.Data;
						}

						break;

					// A combo joint loads a material only for a non-zero MaterialID. Otherwise Mat
					// is null, and JointCombo_BraceKm then leaves Result empty.
					case zLNSFDLiner.Enums.DataType.JointCombo:
						Q.Get_JointCombo(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out JointCombo);
						B = JointCombo;
						if (JointCombo == null) break;
						if (JointCombo.MaterialID != 0)
						{
							Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, JointCombo.MaterialID, out Mat);
							zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						}
						else
						{
							Mat = null;
						}
						break;
					// A core loads no material, so Mat stays null for core keys. Core itself is
					// passed to GetPanelPositionCode for panel plates.
					case zLNSFDLiner.Enums.DataType.Core:
						Q.Get_Core(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out Core);
						B = Core;
						break;
					// Pair fillers and rib supports both treat a zero ConMainID as "no main
					// material" and clear Mat in that case.
					case zLNSFDLiner.Enums.DataType.PairFiller:
						Q.Get_PairFiller(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out PairFiller);
						B = PairFiller;
						if (PairFiller == null) break;
						if (PairFiller.ConMainID != 0)
						{
							Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, PairFiller.ConMainID, out Mat);
							zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						}
						else
						{
							Mat = null;
						}
						break;
					case zLNSFDLiner.Enums.DataType.RipSupport:
						Q.Get_RipSupport(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out RipSupport);
						B = RipSupport;
						if (RipSupport == null) break;
						if (RipSupport.ConMainID != 0)
						{
							Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, RipSupport.ConMainID, out Mat);
							zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						}
						else
						{
							Mat = null;
						}
						break;
					// An anchor base takes its material from ConSub. Key.Type AnchorBase is
					// checked again in the base-plate case to choose "BPA" over "BP".
					case zLNSFDLiner.Enums.DataType.AnchorBase:
						Q.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out AnchorBase);
						B = AnchorBase;
						if (AnchorBase == null) break;
						Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, AnchorBase.ConSub.ID, out Mat);
						zLNSFDLiner.Conv_CodeToInfo(Mat.Code, out InpType, out SecNo, out SubNo, out InputCode);
						break;
					// Rib stiffeners and joint links have no typed getter here and are loaded
					// through the generic Get_JointBase. Mat and Data stay null for them.
					case zLNSFDLiner.Enums.DataType.RibStiffener:
					case zLNSFDLiner.Enums.DataType.JointLink:
						Q.Get_JointBase(KeyInfo, out B);
						break;

					// A temporary piece returns directly from its own kind, so the plate and part
					// switches never run for it. A missing piece returns "", and unlisted kinds
					// also give "".
					case zLNSFDLiner.Enums.DataType.SecTempPiece:
						Q.Get_SecTempPiece(zLNSFDLiner.Enums.IDKind.ID, Key.ID, out SecB);
						if (SecB == null) return Result;
						switch (SecB.Kind)
						{
							case zLNSFDLiner.Enums.SecTempPieceKind.NetHook:
								Result = "NE";
								break;
							case zLNSFDLiner.Enums.SecTempPieceKind.HangPiece:
								Result = "TU";
								break;
							case zLNSFDLiner.Enums.SecTempPieceKind.BuildPiece:
								Result = "HN";
								break;
							case zLNSFDLiner.Enums.SecTempPieceKind.LifelinePiece:
								Result = "OY";
								break;
							// A fall-stop piece is coded from what it is attached to. A side
							// material of kind Column or Post gives "SDC", any other material kind
							// gives "SDG", and a Core side gives "SDC". If the side material
							// cannot be loaded, or the side is another type, Result stays "".
							case zLNSFDLiner.Enums.SecTempPieceKind.FallStopPiece:
								if (SecB.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Material)
								{
									if (Q.Get_Material(zLNSFDLiner.Enums.IDKind.ID, SecB.SideInfo.KindID, out Mat2))
									{
										if (Mat2.Kind == zLNSFDLiner.Enums.MaterialKind.Column)
										{
											Result = "SDC";
										}
										else if (Mat2.Kind == zLNSFDLiner.Enums.MaterialKind.Post)
										{
											Result = "SDC";
										}
										else
										{
											Result = "SDG";
										}
									}
								}
								else if (SecB.SideInfo.Kind == zLNSFDLiner.Enums.DataType.Core)
								{
									Result = "SDC";
								}
								break;
							case zLNSFDLiner.Enums.SecTempPieceKind.HighStage:
								Result = "HS";
								break;
						}
						return Result;

					// Kanzashi and deck sub-plate keys get fixed codes straight from the key type,
					// without loading anything.
					case zLNSFDLiner.Enums.DataType.SecKanzashi:
						Result = "KZ";
						return Result;

					case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
						Result = "DK";
						return Result;

					// SecNetArea and every type not listed above are loaded through Get_JointBase
					// with KeyInfo, the same as rib stiffeners.
					case zLNSFDLiner.Enums.DataType.SecNetArea:
					default:

						Q.Get_JointBase(KeyInfo, out B);

						break;
				}

				// If no object was found for the key, the method returns "" before any part index
				// is applied.
				if (B == null) return Result;
				// PartsKind Plate indexes B.Plate and PartsKind Material indexes B.Material, both
				// with PartsNo. Any other parts kind selects nothing, so both switches are skipped
				// and "" is returned.
				if (Key.PartsKind == zLNTTK_IDManager.IdEnums.PartsKind.Plate)
				{
					Plate_Q = B.Plate[Key.PartsNo];
				}
				else if (Key.PartsKind == zLNTTK_IDManager.IdEnums.PartsKind.Material)
				{
					MaryPart_Q = B.Material[Key.PartsNo];
				}
			}
			// The plate switch reads the plate kind together with whatever the key's branch
			// loaded. Mat, JointT, MatEdge and Data may each be null here, depending on Key.Type.
			if (Plate_Q != null)
			{
				switch (Plate_Q.Kind)
				{
					// The core, through-plate, box, built-web, spread-cap, corner-filler and
					// corner-beam plate kinds in this group are matched on purpose so that they
					// keep the empty code.
					case zLNSFDLiner.Enums.PlateKind.Core_InsideWP:
					case zLNSFDLiner.Enums.PlateKind.Core_PanelExceptWP:
					case zLNSFDLiner.Enums.PlateKind.Core_OutSidePL:

					case zLNSFDLiner.Enums.PlateKind.Core_SidePL_Out:
					case zLNSFDLiner.Enums.PlateKind.Core_SidePL_In:
					case zLNSFDLiner.Enums.PlateKind.Core_FlgPL_Left:
					case zLNSFDLiner.Enums.PlateKind.Core_FlgPL_Right:
					case zLNSFDLiner.Enums.PlateKind.Gusset_Base:

					case zLNSFDLiner.Enums.PlateKind.Core_BaseRib_WP:
					case zLNSFDLiner.Enums.PlateKind.Core_BaseRib_BP:
					case zLNSFDLiner.Enums.PlateKind.Core_BaseRib_WP_CL:
					case zLNSFDLiner.Enums.PlateKind.Core_BaseRib_BP_CL:


					case zLNSFDLiner.Enums.PlateKind.ThroughPL_UpL:
					case zLNSFDLiner.Enums.PlateKind.ThroughPL_UpR:
					case zLNSFDLiner.Enums.PlateKind.ThroughPL_TpR:

					case zLNSFDLiner.Enums.PlateKind.ThroughPL_DwL:
					case zLNSFDLiner.Enums.PlateKind.ThroughPL_DwR:
					case zLNSFDLiner.Enums.PlateKind.ThroughPL_KS2kaku:
					case zLNSFDLiner.Enums.PlateKind.ThroughPL_KSkaku:
					case zLNSFDLiner.Enums.PlateKind.Erection_ThroughPL_Up:
					case zLNSFDLiner.Enums.PlateKind.Erection_ThroughPL_Down:

					case zLNSFDLiner.Enums.PlateKind.Core_FillerFlgPL_Left_Right:
					case zLNSFDLiner.Enums.PlateKind.Core_TWFiller:
					case zLNSFDLiner.Enums.PlateKind.Core_TIP_D:
					case zLNSFDLiner.Enums.PlateKind.Core_TIP_2L:
					case zLNSFDLiner.Enums.PlateKind.Core_TIP_2R:
					case zLNSFDLiner.Enums.PlateKind.Core_TIP_Tp:

					case zLNSFDLiner.Enums.PlateKind.Material_BoxLfFront:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxRgFront:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxLfBack:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxRgBack:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxUp:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxDn:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxLf:
					case zLNSFDLiner.Enums.PlateKind.Material_BoxRg:

					case zLNSFDLiner.Enums.PlateKind.Material_BWUpLf:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpLfBt:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwLf:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwLfBt:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpRg:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpRgBt:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwRg:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwRgBt:

					case zLNSFDLiner.Enums.PlateKind.Material_BWUpLf2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpLfBt2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwLf2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwLfBt2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpRg2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWUpRgBt2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwRg2:
					case zLNSFDLiner.Enums.PlateKind.Material_BWDwRgBt2:

					case zLNSFDLiner.Enums.PlateKind.Material_SpreadCapUp:
					case zLNSFDLiner.Enums.PlateKind.Material_SpreadCapDn:
					case zLNSFDLiner.Enums.PlateKind.Material_SpreadCapLf:
					case zLNSFDLiner.Enums.PlateKind.Material_SpreadCapRg:
					case zLNSFDLiner.Enums.PlateKind.Core_TDia_HiStage:
					case zLNSFDLiner.Enums.PlateKind.Core_TDia_HiStage_Filler:

					case zLNSFDLiner.Enums.PlateKind.Material_HiStage:

					case zLNSFDLiner.Enums.PlateKind.Material_CornerFillerUpLf:
					case zLNSFDLiner.Enums.PlateKind.Material_CornerFillerUpRg:
					case zLNSFDLiner.Enums.PlateKind.Material_CornerFillerDwLf:
					case zLNSFDLiner.Enums.PlateKind.Material_CornerFillerDwRg:

					case zLNSFDLiner.Enums.PlateKind.CornerBeam_LfUp:
					case zLNSFDLiner.Enums.PlateKind.CornerBeam_LfDn:
					case zLNSFDLiner.Enums.PlateKind.CornerBeam_RgUp:
					case zLNSFDLiner.Enums.PlateKind.CornerBeam_RgDn:
						break;
                    case zLNSFDLiner.Enums.PlateKind.Core_TopDia:
                        Result = "TPL";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Core_TDia:
                    case zLNSFDLiner.Enums.PlateKind.Core_ReadyMadeTopPL:
                        Result = "SH";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Core_IDia:
                        Result = "SHU";
                        break;

                    // Panel plates get a position code from GetPanelPositionCode, using the core
                    // loaded for a Core key and the part index from the key.
                    case zLNSFDLiner.Enums.PlateKind.Core_Panel:
                    case zLNSFDLiner.Enums.PlateKind.Core_PanelH:
                    case zLNSFDLiner.Enums.PlateKind.Core_PanelV:
                        Result = GetPanelPositionCode(Core, Key.PartsNo);
                        break;

                    // A gusset starts as "GP" and takes a suffix from the member that Data
                    // resolves to: Column "C", Post "P", Girder "G", Beam "B". For example, a
                    // T-joint gusset whose ConMain is a girder returns "GPG". With no Data
                    // material, or another kind, it stays "GP".
                    case zLNSFDLiner.Enums.PlateKind.Gusset:
                        Result = "GP";
                        FindDataInfoMaterial(ref Q, ref Data, out Mat2);
                        if (Mat2 == null) break;
                        switch (Mat2.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialKind.Column:
                                Result = "GPC";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Post:
                                Result = "GPP";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Girder:
                                Result = "GPG";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Beam:
                                Result = "GPB";
                                break;
                        }
                        break;

                    // A stiffener's code comes from the material that owns the plate, which
                    // FindPlateMaterial finds, and it has no default. A member kind other than
                    // Column, Post, Girder or Beam gives "". This overwrites Mat, but the part
                    // switch below never runs once a plate was chosen.
                    case zLNSFDLiner.Enums.PlateKind.Stiffener:
                    case zLNSFDLiner.Enums.PlateKind.StiffenerAuto:
                        FindPlateMaterial(ref Q, ref Plate_Q, out Mat);
                        if (Mat == null) break;
                        switch (Mat.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialKind.Column:
                                Result = "SPC";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Post:
                                Result = "SPP";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Girder:
                                Result = "SPG";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Beam:
                                Result = "SPB";
                                break;
                        }
                        break;

                    // A base plate is "BPA" under an anchor-base key and "BP" otherwise. A wall
                    // material replaces these with "DBA" or "DBP". With Mat null, or any other
                    // input type, the base code stays.
                    case zLNSFDLiner.Enums.PlateKind.Base:
                    case zLNSFDLiner.Enums.PlateKind.ReadyBase:
                        if (Key.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
                        {
                            Result = "BPA";
                            if (Mat == null) break;
                            if (Mat.InpType != zLNSFDLiner.Enums.InpType.WallMaterial) break;
                            Result = "DBA";
                        }
                        else
                        {
                            Result = "BP";
                            if (Mat == null) break;
                            if (Mat.InpType != zLNSFDLiner.Enums.InpType.WallMaterial) break;
                            Result = "DBP";
                        }
                        break;

                    // The base support plate is left uncoded. A base rib follows the same
                    // wall-material rule as the base plate, with "RPB" or "DBR".
                    case zLNSFDLiner.Enums.PlateKind.Base_SupPL:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Base_Rib:
                        Result = "RPB";
                        if (Mat == null) break;
                        if (Mat.InpType != zLNSFDLiner.Enums.InpType.WallMaterial) break;
                        Result = "DBR";
                        break;

                    // All four flange splice plates give "JF", and both web splice plates give
                    // "JW", whatever their side.
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgRight_Down:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgBack_Down:
                        Result = "JF";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.Splice_Web_Front:
                    case zLNSFDLiner.Enums.PlateKind.Splice_Web_Back:
                        Result = "JW";
                        break;

                    // Every flange filler, left or right, up or down, gives "FPF".
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_L_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_L_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_R_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_R_Up:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_L_Down:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_L_Down:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerRight_R_Down:
                    case zLNSFDLiner.Enums.PlateKind.Splice_FlgFillerBack_R_Down:
                        Result = "FPF";
                        break;

                    // Web fillers give "FPW", except under a T joint of kind Gs2, where they
                    // become "BFP". Under any other key type, JointT is null and "FPW" stays.
                    case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_L_Front:
                    case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_L_Back:
                    case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_R_Front:
                    case zLNSFDLiner.Enums.PlateKind.Splice_WebFiller_R_Back:
                        Result = "FPW";
                        if (JointT == null) break;
                        if (JointT.Kind != zLNSFDLiner.Enums.JointTKind.Gs2) break;
                        Result = "BFP";
                        break;

                    // Erection pieces and the jig safety bar share "JE". Only the splice erection
                    // piece is coded separately, as "JS".
                    case zLNSFDLiner.Enums.PlateKind.Erection_Piece_Up:
                    case zLNSFDLiner.Enums.PlateKind.Erection_Piece_Down:
                    case zLNSFDLiner.Enums.PlateKind.Erection_JigSafetyBar:
                        Result = "JE";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Erection_Piece_Splice:
                        Result = "JS";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.SetbackPL:
                        Result = "SBP";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.JointPL:
                        Result = "JR";
                        break;

                    // A brace sheet needs a T joint: without one, Result stays "". A BrcCrossPLT
                    // joint gives "JVW". Otherwise the material's input face chooses the "GPH" or
                    // "GPV" family, and the member that Data resolves to adds the last letter,
                    // with Column and Post both giving C. For example, a framing brace on a beam
                    // gives "GHB".
                    case zLNSFDLiner.Enums.PlateKind.Brace_Sheet:
                        if (JointT == null) break;
                        if (JointT.Kind == zLNSFDLiner.Enums.JointTKind.BrcCrossPLT)
                        {
                            Result = "JVW";
                        }
                        else
                        {
                            if (Mat == null) break;
                            FindDataInfoMaterial(ref Q, ref Data, out Mat2);
                            if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                            {
                                Result = "GPH";
                                if (Mat2 == null) break;
                                switch (Mat2.Kind)
                                {
                                    case zLNSFDLiner.Enums.MaterialKind.Column:
                                        Result = "GHC";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Post:
                                        Result = "GHC";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Girder:
                                        Result = "GHG";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Beam:
                                        Result = "GHB";
                                        break;
                                }
                            }
                            else
                            {
                                Result = "GPV";
                                if (Mat2 == null) break;
                                switch (Mat2.Kind)
                                {
                                    case zLNSFDLiner.Enums.MaterialKind.Column:
                                        Result = "GVC";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Post:
                                        Result = "GVC";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Girder:
                                        Result = "GVG";
                                        break;
                                    case zLNSFDLiner.Enums.MaterialKind.Beam:
                                        Result = "GVB";
                                        break;
                                }
                            }
                        }
                        break;

                    // Edge plates are coded by the edge's kind. A hago edge gives "EPH", a plate
                    // edge gives "", and a cross edge gives "EPW" for the first plate and "EPF"
                    // for the second. MatEdge is set only for MaterialEdge keys, so other keys
                    // leave "".
                    case zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1:
                    case zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_2:
                        if(MatEdge == null) break;
                        switch (MatEdge.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Hago:
                                Result = "EPH";
                                break;
                            case zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Plt:
                                Result = "";
                                break;
                            case zLNSFDLiner.Enums.MaterialEdgeKind.Edge_Cross:
                                if (Plate_Q.Kind == zLNSFDLiner.Enums.PlateKind.MaterialEdgePL_1)
                                {
                                    Result = "EPW";
                                }
                                else
                                {
                                    Result = "EPF";
                                }
                                break;
                            // A CT edge starts as "EMT". When the edge's main material is known, a
                            // roof purlin gives "MCT" and any other input type gives "DCT", so
                            // "EMT" stays only when Mat is null.
                            case zLNSFDLiner.Enums.MaterialEdgeKind.Edge_CT:
                                Result = "EMT";
                                if(Mat == null) break;
                                if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                                {
                                    Result = "MCT";
                                }
                                else {
                                    Result = "DCT";
                                };

                                break;
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.MaterialEdgeCap:
                        Result = "CAP";
                        break;
                    // The pattern used for pair fillers recurs in many cases below: a base code,
                    // replaced by an M-prefixed code for a RoofPurlin material or a D-prefixed one
                    // for any other input type. For example, a pair filler on a wall material
                    // gives "DKF".
                    case zLNSFDLiner.Enums.PlateKind.PairFiller:
                        Result = "KF";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MKF";
                        }
                        else
                        {
                            Result = "DKF";
                        }
                        break;

                    // The four brace splice sheet plates each give "", while the two cross-plate T
                    // plates share "JVF".
                    case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_L_Up:
                        Result = "";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_R_Up:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_L_Down:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.BrcSplSheet_Plate_R_Down:
                        Result = "";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.BrcCrossPLT_Plate_L:
                    case zLNSFDLiner.Enums.PlateKind.BrcCrossPLT_Plate_R:
                        Result = "JVF";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.Erection_TopPL_Up:
                    case zLNSFDLiner.Enums.PlateKind.Erection_TopPL_Down:
                        Result = "JT";
                        break;

                    // Pipe base plates reuse the ordinary base-plate code "BP" without any wall
                    // check, and pipe base ribs give "RV".
                    case zLNSFDLiner.Enums.PlateKind.Pipe_Base_Up:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_Base_Down:
                        Result = "BP";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Pipe_BaseRib_Up:
                    case zLNSFDLiner.Enums.PlateKind.Pipe_BaseRib_Down:
                        Result = "RV";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.Washer:
                        Result = "WS";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.Filler:
                        Result = "F";
                        break;

                    // Rib-stiffener and haunch-rib plates have fixed codes for their rib and
                    // stiffener halves. These depend only on the plate kind.
                    case zLNSFDLiner.Enums.PlateKind.RibStiffener_Rib:
                        Result = "RSR";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.RibStiffener_Stiffener:
                        Result = "RSP";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.HanceRib_Rib:
                        Result = "HRP";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.HanceRib_Stiffener:
                        Result = "HSP";
                        break;

                    // Blind plates, inside or outside, follow the purlin/other prefix rule from
                    // base "FB": "MFB" or "DFB".
                    case zLNSFDLiner.Enums.PlateKind.BlindPL_Out:
                    case zLNSFDLiner.Enums.PlateKind.BlindPL_In:
                        Result = "FB";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MFB";
                        }
                        else
                        {
                            Result = "DFB";
                        }

                        break;

                    // The corner, connect and support pieces and the piece rib all use the same
                    // prefix rule: "CY"/"MY"/"DY", "SY"/"MSY"/"DSY", "UY"/"MUY"/"DUY" and
                    // "YR"/"MYR"/"DYR".
                    case zLNSFDLiner.Enums.PlateKind.PieceCorner:
                        Result = "CY";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MY";
                        }
                        else
                        {
                            Result = "DY";
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.PieceConnect:
                        Result = "SY";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MSY";
                        }
                        else
                        {
                            Result = "DSY";
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.PieceSupport:
                        Result = "UY";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MUY";
                        }
                        else
                        {
                            Result = "DUY";
                        }
                        break;
                    case zLNSFDLiner.Enums.PlateKind.Piece_Rib:
                        Result = "YR";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MYR";
                        }
                        else
                        {
                            Result = "DYR";
                        }

                        break;

                    // Edge plates give "", and rib fillers follow the prefix rule with "WF", "MWF"
                    // or "DWF".
                    case zLNSFDLiner.Enums.PlateKind.EdgePlate:
                        Result = "";
                        break;

                    case zLNSFDLiner.Enums.PlateKind.RipFiller:
                        Result = "WF";
                        if (Mat == null) break;
                        if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                        {
                            Result = "MWF";
                        }
                        else
                        {
                            Result = "DWF";
                        }


                        break;

                    case zLNSFDLiner.Enums.PlateKind.SidePL:
                        Result = "SDP";
                        break;

                    // Both connecting flange plates are left uncoded.
                    case zLNSFDLiner.Enums.PlateKind.ConnectFLG_Up:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.ConnectFLG_Dn:
                        Result = "";
                        break;

                    // A combo brace plate has no default. It needs the combo joint's material, and
                    // its face then picks "GHV" for Framing or "GVV" otherwise.
                    case zLNSFDLiner.Enums.PlateKind.JointCombo_BraceKm:
                        if (Mat == null) break;
                        if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                        {
                            Result = "GHV";
                        }
                        else
                        {
                            Result = "GVV";
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.JointCombo_BraceSheet:
                        Result = "GPV";
                        break;

                    // Combo gussets are coded by the material that owns the plate, the same way as
                    // stiffeners: "GPC", "GPP", "GPG" or "GPB". Any other kind, or no material,
                    // gives "".
                    case zLNSFDLiner.Enums.PlateKind.JointCombo_JointPLGst:
                    case zLNSFDLiner.Enums.PlateKind.JointCombo_Gst_BraceSheet:
                    case zLNSFDLiner.Enums.PlateKind.JointCombo_StrutGusset:
                    case zLNSFDLiner.Enums.PlateKind.JointCombo_SteadyGusset:
                        FindPlateMaterial(ref Q, ref Plate_Q, out Mat);
                        if (Mat == null) break;
                        switch (Mat.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialKind.Column:
                                Result = "GPC";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Post:
                                Result = "GPP";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Girder:
                                Result = "GPG";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.Beam:
                                Result = "GPB";
                                break;
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.MatWeldPL_Web:
                        Result = "RW";
                        break;

                    // The brace-sheet and brace-triangle weld ribs need Mat, and choose an H or V
                    // ending from its input face. A null Mat leaves "".
                    case zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceSheetRib:
                        if (Mat == null) break;
                        if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                        {
                            Result = "RGH";
                        }
                        else
                        {
                            Result = "RGV";
                        }
                        break;

                    case zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceTriangleRib:
                        if (Mat == null) break;
                        if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                        {
                            Result = "RTH";
                        }
                        else
                        {
                            Result = "RTV";
                        }
                        break;

                    // Flange plates default to "HFP". A bracket changes this to "BRF", and a brace
                    // bracket to "BFH" or "BFV" by face. For a Material part key, Mat is the
                    // member itself.
                    case zLNSFDLiner.Enums.PlateKind.Material_FlgUp:
                    case zLNSFDLiner.Enums.PlateKind.Material_FlgDn:
                    case zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgUp:
                    case zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgDn:
                        Result = "HFP";
                        if (Mat == null) break;
                        switch (Mat.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialKind.Bracket:
                                Result = "BRF";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.BraceBracket:
                                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                                {
                                    Result = "BFH";
                                }
                                else
                                {
                                    Result = "BFV";
                                }
                                break;
                        }
                        break;

                    // Web plates mirror the flange rule: "HWP" by default, "BRW" on brackets, and
                    // "BWH" or "BWV" on brace brackets.
                    case zLNSFDLiner.Enums.PlateKind.Material_Web:
                    case zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_Web:
                        Result = "HWP";
                        if (Mat == null) break;
                        switch (Mat.Kind)
                        {
                            case zLNSFDLiner.Enums.MaterialKind.Bracket:
                                Result = "BRW";
                                break;
                            case zLNSFDLiner.Enums.MaterialKind.BraceBracket:
                                if (Mat.InpFace == zLNSFDLiner.Enums.InpFace.Framing)
                                {
                                    Result = "BWH";
                                }
                                else
                                {
                                    Result = "BWV";
                                }
                                break;
                        }
                        break;
                    // The remaining secondary and ready-made plates map to fixed codes. Several
                    // map to "", and ReadyCoreTDia reuses the diaphragm code "SH".
                    case zLNSFDLiner.Enums.PlateKind.Material_SpreadTrianglePL_Web:
                        Result = "HTP";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.SecSleeve_SupPL:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.SecDeckSupPL:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.SecPartsEx:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.SecSRCBand:
                        Result = "BAN";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.ReadyBraceSheet:
                        Result = "GPV";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.ReadySleeve:
                        Result = "";
                        break;
                    case zLNSFDLiner.Enums.PlateKind.ReadyCoreTDia:
                        Result = "SH";
                        break;
                }
            }

            // A material part is reached only through a joint-like key with PartsKind Material.
            // Core parts are coded from their bar-model material shape, and all other parts from
            // their MaterialKind2.
            if (MaryPart_Q != null)
            {
                // For a core, the part's BzMatID is looked up in the bar model. If the lookup
                // fails, Result stays "".
                if (Key.Type == zLNSFDLiner.Enums.DataType.Core)
                {
                    SteelFrame.BarModel.BarTypes.Material ZBzMaterial;
                    if (Q.Get_BzMaterial(MaryPart_Q.BzMatID, out ZBzMaterial))
                    {
                        switch (ZBzMaterial.Shape)
                        {
                            // Only concrete and SRC columns depend on bTrim: true gives "SC" and
                            // false gives "TC". Steel columns and every other shape always give
                            // "SC".
                            case SteelFrame.BarModel.BarEnums.Shape.Column_Concrete:
                            case SteelFrame.BarModel.BarEnums.Shape.Column_SRC:
                                if (bTrim)
                                {
                                    Result = "SC";
                                }
                                else
                                {
                                    Result = "TC";
                                }
                                break;
                            case SteelFrame.BarModel.BarEnums.Shape.Column_Steel:
                            default:
                                Result = "SC";
                                break;
                        }
                    }
                }
                else
                {
                    // A part kind that is not listed leaves Result at "".
                    switch (MaryPart_Q.Kind)
                    {
                        // A joint part is coded from whichever joint the key loaded. Only one of
                        // JointT, JointSup and JointI can be non-null, because each is set by a
                        // different Key.Type case. With none of them set, the code is "".
                        case zLNSFDLiner.Enums.MaterialKind2.Joint:
                            Result = "";
                            // Under a T joint, SpT gives "SPT" and PieceCorner uses the "CY"
                            // prefix rule. Any other T kind is coded like a gusset from Data's
                            // member, for example "GPC" on a column.
                            if (JointT != null)
                            {
                                if (JointT.Kind == zLNSFDLiner.Enums.JointTKind.SpT)
                                {
                                    Result = "SPT";
                                }
                                else if (JointT.Kind == zLNSFDLiner.Enums.JointTKind.PieceCorner)
                                {
                                    Result = "CY";
                                    if (Mat == null) break;
                                    if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                                    {
                                        Result = "MY";
                                    }
                                    else
                                    {
                                        Result = "DY";
                                    }
                                }
                                else
                                {
                                    Result = "GP";
                                    FindDataInfoMaterial(ref Q, ref Data, out Mat2);
                                    if (Mat2 == null) break;
                                    switch (Mat2.Kind)
                                    {
                                        case zLNSFDLiner.Enums.MaterialKind.Column:
                                            Result = "GPC";
                                            break;
                                        case zLNSFDLiner.Enums.MaterialKind.Post:
                                            Result = "GPP";
                                            break;
                                        case zLNSFDLiner.Enums.MaterialKind.Girder:
                                            Result = "GPG";
                                            break;
                                        case zLNSFDLiner.Enums.MaterialKind.Beam:
                                            Result = "GPB";
                                            break;
                                    }
                                }
                            }
                            else if (JointSup != null)
                            {
                                // Under a support joint, only PieceSupport parts get a code, using
                                // the "UY" prefix rule. Other support kinds leave "".
                                if (JointSup.Kind != zLNSFDLiner.Enums.JointSupKind.PieceSupport) break;
                                Result = "UY";
                                if (Mat == null) break;
                                if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                                {
                                    Result = "MUY";
                                }
                                else
                                {
                                    Result = "DUY";
                                }
                            }
                            else if (JointI != null)
                            {
                                if (JointI.Kind != zLNSFDLiner.Enums.JointIKind.PieceConnect && JointI.Kind != zLNSFDLiner.Enums.JointIKind.PieceConnect_NoneMain) break;
                                Result = "SY";
                                if (Mat == null) break;
                                if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                                {
                                    Result = "MSY";
                                }
                                else
                                {
                                    Result = "DSY";
                                }
                            }
                            break;
                        // CT edge parts and inside blind parts use the same base codes and prefix
                        // rule as their plate counterparts, "EMT" and "FB".
                        case zLNSFDLiner.Enums.MaterialKind2.Parts_EdgeCT:
                            Result = "EMT";
                            if (Mat == null) break;
                            if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                            {
                                Result = "MCT";
                            }
                            else
                            {
                                Result = "DCT";
                            }
                            break;

                        case zLNSFDLiner.Enums.MaterialKind2.Parts_SemiroundCap:
                            Result = "CAP";
                            break;

                        case zLNSFDLiner.Enums.MaterialKind2.Parts_BlindIn:
                            Result = "FB";
                            if (Mat == null) break;
                            if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                            {
                                Result = "MFB";
                            }
                            else
                            {
                                Result = "DFB";
                            }

                            break;
                        // A support-material part has no base code. Without Mat it returns "", and
                        // otherwise it gives "MHB" for a roof purlin or "DHB" for anything else.
                        case zLNSFDLiner.Enums.MaterialKind2.Parts_SupportMat:
                            if (Mat == null) break;
                            if (Mat.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
                            {
                                Result = "MHB";
                            }
                            else
                            {
                                Result = "DHB";
                            }
                            break;
                        // Pipe filler parts are left uncoded. Kanzashi parts give "KZ", the same
                        // code the key-level SecKanzashi case returns, and sleeve parts give "SL".
                        case zLNSFDLiner.Enums.MaterialKind2.Parts_PipeFiller:
                            Result = "";
                            break;

                        case zLNSFDLiner.Enums.MaterialKind2.SecKanzashi:
                            Result = "KZ";
                            break;

                        case zLNSFDLiner.Enums.MaterialKind2.SecSleeve:
                            Result = "SL";
                            break;
                    }
                }
            }
            // Plate and material-part keys return here with whatever their switch set, which may
            // still be the initial empty string.
            return Result;
        }

        
    }
}
