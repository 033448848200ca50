/*
 * Turns one liner member, chosen by index, into chart records for lists and drawings.
 * BuildMaterialCharts first resolves the member and merges its girder webs. It then looks up the
 * shared header data in source and gathers the joints at both ends and along the body. Next it
 * walks each part, emitting one member record followed by plate records, cut figures and liner
 * figures, all appended to charts. A member that is not found, or is flagged
 * Invalid_SpecialShape1, returns all four outputs empty.
 */
using System.Collections.Generic;
namespace LN
{
	public partial class zLNSFDChart : System.IDisposable
	{
		/// <summary>
		/// 材料固有形状からPL形状を作成
		/// </summary>
		private void BuildMaterialCharts(int materialIndex, ChartLookups.ChartSource source, Dictionary<int, int> productIndexById, HashSet<int> parentMaterialIds, bool ttkFlag, bool hanchSizeFlag, ChartEnums.Hanch hanch, bool approximateEstimate, out List<ChartTypes.ChartData> charts, out Dictionary<int, List<ChartTypes.ChartData>> chartsByMaterialId, out Dictionary<int, List<int>> plateChartBoltIds, out Dictionary<int, List<int>> materialChartBoltIds)
		{
			// Dictionary<int, 素材のID> Dictionary<int, List<自身の図の位置と同じ位置にある孔の図情報のID>>
			chartsByMaterialId = new Dictionary<int, List<ChartTypes.ChartData>>();
			// All four outputs are created before the member lookup, so each early return below
			// still hands back empty, non-null collections.
			charts = new List<ChartTypes.ChartData>();
			plateChartBoltIds = new Dictionary<int, List<int>>();
			materialChartBoltIds = new Dictionary<int, List<int>>();
			zLNSFDLiner.Types.Material foundMaterial;
			// The member is looked up by position, not by ID; when none is found at materialIndex
			// the method returns with the empty outputs.
			var isExistMaterial = basisInfo.zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, materialIndex, out foundMaterial);
			if (!isExistMaterial)
			{
				return;
			}
			// material1 is built through the ref constructor from the found record, and it is what
			// every later step reads and passes by ref, including MergeGirderWebs.
			var material1 = new zLNSFDLiner.Types.Material(ref foundMaterial);
			if (material1.Flag == zLNSFDLiner.Enums.MaterialFlag.Invalid_SpecialShape1)
			{
				return;
			}
			// isbrace picks BraceJ over Brace as the parts kind and, for each part, replaces the
			// length-based mass with GetJISBraceMass and zero area.
			var isbrace = basisInfo.zLNSFDLiner.Check_JISBrace(material1);
			List<int> SpreadPL;
			Dictionary<int, ChartLookups.MaterialPlate> StrutCore;
			SteelFrame.BarModel.BarTypes.Material BzMat;
			// MergeGirderWebs supplies three values used to the end. SpreadPL lists member IDs
			// whose holes join each member record and whose IDs share its chart list. StrutCore
			// maps plate numbers to source plates for hole lookup and TTK keys. BzMat, when
			// non-null, replaces each part's section info and stops member printing.
			MergeGirderWebs(ref material1, out SpreadPL, out StrutCore, out BzMat);
			bool HanchFlg;
			byte conCase1;
			byte conCase2;
			byte conCase3;
			// Only a zero result from CheckRWMaterialCon sets HanchFlg, which is written as TanFlg
			// on every record this call creates.
			byte conResult = CheckRWMaterialCon(ref basisInfo.zLNSFDLiner, material1.ID, zLNPara.ProcessDbcKako.DbcKumiCase, out conCase1, out conCase2, out conCase3, 0, 0);
			if (conResult == 0)
			{
				HanchFlg = true;
			}
			else
			{
				HanchFlg = false;
			}
			// tenpu holds the end kind given to the weld builders, index 0 for LF and 1 for RG.
			// Both start as Mat and are raised to PlateKind2 for an anchor base, a JointI of kind
			// Base, JoinPlate, SBPlate, Pipe or ReadyColumnCoupler, a JointT of kind Base, or any
			// other JointT reached through a CoreI or CoreT connection.
			ChartEnums.MKind[] tenpu = new ChartEnums.MKind[] { ChartEnums.MKind.Mat, ChartEnums.MKind.Mat };
			int side;
			for (side = 0; side < 2; side += 1)
			{
				zLNSFDLiner.Types.MaterialConnect connect;
				if (side == 0)
				{
					connect = material1.LF;
				}
				else
				{
					connect = material1.RG;
				}
				if (material1.LF.EdgeID != 0)
				{
					tenpu[side] = ChartEnums.MKind.PlateKind2;
					break;
				}
				if (connect.Joint.Type == zLNSFDLiner.Enums.DataType.AnchorBase)
				{
					tenpu[side] = ChartEnums.MKind.PlateKind2;
				}
				else
				{
					if (connect.Joint.Type == zLNSFDLiner.Enums.DataType.JointI)
					{
						zLNSFDLiner.Types.JointI jointI;
						basisInfo.zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.ID, connect.Joint.ID, out jointI);
						// JointI kinds not listed in this switch leave the side at Mat.
						switch (jointI.Kind)
						{
							case zLNSFDLiner.Enums.JointIKind.Base:
							case zLNSFDLiner.Enums.JointIKind.JoinPlate:
							case zLNSFDLiner.Enums.JointIKind.SBPlate:
							case zLNSFDLiner.Enums.JointIKind.Pipe:
							case zLNSFDLiner.Enums.JointIKind.ReadyColumnCoupler:
								tenpu[side] = ChartEnums.MKind.PlateKind2;
								break;
						}
					}
					else
					{
						if (connect.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
						{
							zLNSFDLiner.Types.JointT jointT;
							basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, connect.Joint.ID, out jointT);
							var jointTKind = jointT.Kind;
							if (jointTKind == zLNSFDLiner.Enums.JointTKind.Base)
							{
								tenpu[side] = ChartEnums.MKind.PlateKind2;
							}
							else
							{
								if (connect.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreI || connect.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreT)
								{
									tenpu[side] = ChartEnums.MKind.PlateKind2;
								}
							}
						}
					}
				}
			}
			// enmStatus is computed once and stored as BuildStatus on the member record and on
			// each plate record of every part.
			var enmStatus = this.GetBuildStatus(material1);
			// productIndexById must hold this material's ID, or the indexer throws.
			var productIndex = productIndexById[material1.ID];
			// just is the product header placed on every member and plate record this call builds.
			var just = source.Product[productIndex];
			ChartTypes.PairData pairData;
			// Through members carry no pair data. Any other member shares one PairData across all
			// its records, with ID -1 and length equal to the member length plus the first part's
			// Expand, so such a member needs at least one part. For example, Length 5000 and
			// Expand 20 give 5020.
			if (material1.Pair == SteelFrame.BarModel.BarEnums.Pair.Through)
			{
				pairData = null;
			}
			else
			{
				pairData = new ChartTypes.PairData();
				pairData.ID = -1;
				pairData.Length = material1.Length + material1.Parts[0].Expand;
				pairData.Pair = material1.Pair;
			}
			zLNSFDLiner.Types.DataInfo info = new zLNSFDLiner.Types.DataInfo(zLNSFDLiner.Enums.DataType.Material, material1.ID);
			ChartEnums.Parent parentFlg;
			// Members listed in parentMaterialIds are parents; all others are children.
			if (parentMaterialIds.Contains(material1.ID))
			{
				parentFlg = ChartEnums.Parent.Parent;
			}
			else
			{
				parentFlg = ChartEnums.Parent.Child;
			}
			ChartTypes.Basis zone;
			// Each attribute ID indexes straight into the matching source table, so every ID on
			// the member must exist there; the values found are set unchanged on each record.
			zone = source.Area[material1.Attribute.AreaID];
			ChartTypes.Basis node;
			node = source.Node[material1.Attribute.NodeID];
			ChartTypes.Basis build;
			build = source.Build[material1.Attribute.BuildID];
			ChartTypes.Basis ship;
			ship = source.Ship[material1.Attribute.ShipID];
			ChartTypes.Basis group;
			group = source.Group[material1.Attribute.GroupID];
			ChartTypes.Paint paint;
			paint = source.Paint[material1.Attribute.PaintID];
			ChartTypes.Floor floor;
			floor = source.Floor[material1.Attribute.FloorID];
			ChartTypes.Basis stanza;
			// Stanza is an enum on the attribute and is cast to int to index source.Setu.
			stanza = source.Setu[(int) material1.Attribute.Stanza];
			ChartTypes.Basis faceDBC;
			// Only a member entered on a wall face uses its InpFaceID for the DBC face; any other
			// member falls back to entry 0, and the roof-face purlin lookup below follows the same
			// rule.
			if (material1.InpFace == zLNSFDLiner.Enums.InpFace.WallFace)
			{
				faceDBC = source.FaceDBC[material1.InpFaceID];
			}
			else
			{
				faceDBC = source.FaceDBC[0];
			}
			ChartTypes.Basis facePurlin;
			if (material1.InpFace == zLNSFDLiner.Enums.InpFace.RoofFace)
			{
				facePurlin = source.FacePurlin[material1.InpFaceID];
			}
			else
			{
				facePurlin = source.FacePurlin[0];
			}
			ChartTypes.Basis panel;
			panel = source.Panel[0];
			// The panel defaults to entry 0 and changes only for wall-material input, where
			// InpData is cast to the wall type. The roof panel below works the same way for
			// roof-purlin input.
			if (material1.InpType == zLNSFDLiner.Enums.InpType.WallMaterial)
			{
				zLNSFDLiner.Types.MaterialInpWallMaterial WallMaterial;
				WallMaterial = (zLNSFDLiner.Types.MaterialInpWallMaterial) material1.InpData;
				panel = source.Panel[WallMaterial.WallPanelID];
			}
			ChartTypes.Basis panelPurlin;
			panelPurlin = source.RoofPanel[0];
			if (material1.InpType == zLNSFDLiner.Enums.InpType.RoofPurlin)
			{
				zLNSFDLiner.Types.MaterialInpRoofPurlin RoofPurlin;
				RoofPurlin = (zLNSFDLiner.Types.MaterialInpRoofPurlin) material1.InpData;
				panelPurlin = source.RoofPanel[RoofPurlin.RoofPanelID];
			}
			var keyID = new int[2];
			// Get_MaterialKeyID writes the two end key IDs straight into the array, which then
			// index source.Keyplan for KeyPlan1 and KeyPlan2.
			basisInfo.zLNSFDLiner.Get_MaterialKeyID(material1.ID, out keyID[0], out keyID[1]);
			//EndData1
			var replan1 = source.Keyplan[keyID[0]];
			//EndData2
			var replan2 = source.Keyplan[keyID[1]];
			// conPlate_L, conPlate_R and conPlate_M are built once per member and passed through
			// Copy into the L, R and M of every record, so all parts and plates list the same
			// joints.
			var conPlate_L = new ChartTypes.Connect();
			if (material1.LF.Joint.Type != zLNSFDLiner.Enums.DataType.None)
			{
				ChartTypes.Joint s1_joint_L;
				// A joint not found in source is skipped, leaving that end with no joint.
				TryFindJoint(ref source, ref material1.LF.Joint, out s1_joint_L);
				if (s1_joint_L != null)
				{
					conPlate_L.Joint.Add(s1_joint_L);
				}
			}
			var conPlate_R = new ChartTypes.Connect();
			if (material1.RG.Joint.Type != zLNSFDLiner.Enums.DataType.None)
			{
				ChartTypes.Joint s2_joint_R;
				TryFindJoint(ref source, ref material1.RG.Joint, out s2_joint_R);
				if (s2_joint_R != null)
				{
					conPlate_R.Joint.Add(s2_joint_R);
				}
			}
			var conPlate_M = new ChartTypes.Connect();
			// Middle joints gather supports whose sub ID is this member, links with either end on
			// it, and BraceKm combos; each is kept only if source.Joint already holds it.
			for (var ii = 0; ii < basisInfo.zLNSFDLiner.Count_JointSup; ii += 1)
			{
				zLNSFDLiner.Types.JointSup sup;
				var findOK = basisInfo.zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, ii, out sup);
				// Supports that fail to load are skipped, and matches are added in index order.
				if (findOK && sup.ConSubID == material1.ID)
				{
					var key = new zLNSFDLiner.Types.DataInfo();
					key.Type = zLNSFDLiner.Enums.DataType.JointSup;
					key.ID = sup.ID;
					ChartTypes.Joint sup_Joint;
					if (source.Joint.TryGetValue(key, out sup_Joint))
					{
						conPlate_M.Joint.Add(sup_Joint);
					}
				}
			}
			for (var ii = 0; ii < basisInfo.zLNSFDLiner.Count_JointLink; ii += 1)
			{
				zLNSFDLiner.Types.JointLink Link;
				var findOK = basisInfo.zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.Index, ii, out Link);
				if (findOK)
				{
					// A link is taken when this member is either its main or its sub side.
					if (Link.ConSubID == material1.ID || Link.ConMainID == material1.ID)
					{
						var key = new zLNSFDLiner.Types.DataInfo();
						key.Type = zLNSFDLiner.Enums.DataType.JointLink;
						key.ID = Link.ID;
						ChartTypes.Joint Link_Joint;
						if (source.Joint.TryGetValue(key, out Link_Joint))
						{
							conPlate_M.Joint.Add(Link_Joint);
						}
					}
				}
			}
			for (var ii = 0; ii < basisInfo.zLNSFDLiner.Count_JointCombo; ii += 1)
			{
				zLNSFDLiner.Types.JointCombo Combo;
				var findOK = basisInfo.zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.Index, ii, out Combo);
				if (findOK)
				{
					// Only BraceKm combos are considered, and only those whose MaterialID is this
					// member.
					if (Combo.Kind == zLNSFDLiner.Enums.JointComboKind.BraceKm)
					{
						if (Combo.MaterialID == material1.ID)
						{
							var key = new zLNSFDLiner.Types.DataInfo();
							key.Type = zLNSFDLiner.Enums.DataType.JointCombo;
							key.ID = Combo.ID;
							ChartTypes.Joint Combo_Joint;
							if (source.Joint.TryGetValue(key, out Combo_Joint))
							{
								conPlate_M.Joint.Add(Combo_Joint);
							}
						}
					}
				}
			}
			ChartEnums.Parts partsKind;
			// partsKind classes the member for the charts. Girder and Cantilever share GdrB,
			// PipeFiller is listed as DBC, and a Parts member is classed by input type: roof
			// purlin to Purlin, wall material to DBC, others to GdrB. Any unlisted kind falls to
			// GdrB. The result is stored as both Parts and ParentParts on each member record.
			switch (material1.Kind)
			{
				case zLNSFDLiner.Enums.MaterialKind.Column:
					partsKind = ChartEnums.Parts.ColB;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Post:
					partsKind = ChartEnums.Parts.ColS;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Girder:
				case zLNSFDLiner.Enums.MaterialKind.Cantilever:
					partsKind = ChartEnums.Parts.GdrB;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Beam:
					partsKind = ChartEnums.Parts.GdrS;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Bracket:
					partsKind = ChartEnums.Parts.Bkt;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Brace:
				case zLNSFDLiner.Enums.MaterialKind.BraceBracket:
					if (!isbrace)
					{
						partsKind = ChartEnums.Parts.Brace;
					}
					else
					{
						partsKind = ChartEnums.Parts.BraceJ;
					}
					break;
				case zLNSFDLiner.Enums.MaterialKind.DBC:
					partsKind = ChartEnums.Parts.DBC;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Moya:
					partsKind = ChartEnums.Parts.Purlin;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Strut:
					partsKind = ChartEnums.Parts.Houzue;
					break;
				case zLNSFDLiner.Enums.MaterialKind.TieRod:
					partsKind = ChartEnums.Parts.DBCTieRod;
					break;
				case zLNSFDLiner.Enums.MaterialKind.PipeFiller:
					partsKind = ChartEnums.Parts.DBC;
					break;
				case zLNSFDLiner.Enums.MaterialKind.Parts:
					switch (material1.InpType)
					{
						case zLNSFDLiner.Enums.InpType.RoofPurlin:
							partsKind = ChartEnums.Parts.Purlin;
							break;
						case zLNSFDLiner.Enums.InpType.WallMaterial:
							partsKind = ChartEnums.Parts.DBC;
							break;
						default:
							partsKind = ChartEnums.Parts.GdrB;
							break;
					}
					break;
				default:
					partsKind = ChartEnums.Parts.GdrB;
					break;
			}
			zLNSFDLiner.Enums.MaterialKind liner2MatKind;
			// liner2MatKind, stored as MaterialKindLiner2, follows the input type. Column or Post
			// input keeps a Column or Post member kind and otherwise takes the kind its input type
			// names. Unlisted input types become Girder.
			switch (material1.InpType)
			{
				case zLNSFDLiner.Enums.InpType.Column:
				case zLNSFDLiner.Enums.InpType.Post:
					if (material1.Kind == zLNSFDLiner.Enums.MaterialKind.Column || material1.Kind == zLNSFDLiner.Enums.MaterialKind.Post)
					{
						liner2MatKind = material1.Kind;
					}
					else
					{
						if (material1.InpType == zLNSFDLiner.Enums.InpType.Column)
						{
							liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Column;
						}
						else
						{
							liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Post;
						}
					}
					break;
				case zLNSFDLiner.Enums.InpType.Girder:
					// Conv_CodeToInfo splits the member code, but only option is read here; any
					// nonzero option makes girder input print as a bracket, whatever the member
					// kind.
					zLNSFDLiner.Conv_CodeToInfo(material1.Code, out zLNSFDLiner.Enums.InpType dataType, out int id, out byte option, out byte addNo);
					//応力書の梁でらL図の場合はブラケットで印刷
					if (option != 0)
					{
						liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Bracket;
					}
					else
					{
						if (material1.Kind == zLNSFDLiner.Enums.MaterialKind.Girder || material1.Kind == zLNSFDLiner.Enums.MaterialKind.Beam)
						{
							liner2MatKind = material1.Kind;
						}
						else
						{
							liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Girder;
						}
					}
					break;
				case zLNSFDLiner.Enums.InpType.Brace:
					liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Brace;
					break;
				case zLNSFDLiner.Enums.InpType.Strut:
					liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Strut;
					break;
				case zLNSFDLiner.Enums.InpType.RoofPurlin:
					liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Moya;
					break;
				case zLNSFDLiner.Enums.InpType.WallMaterial:
					liner2MatKind = zLNSFDLiner.Enums.MaterialKind.DBC;
					break;
				case zLNSFDLiner.Enums.InpType.Elvodor_FLGBrace:
					liner2MatKind = material1.Kind;
					break;
				case zLNSFDLiner.Enums.InpType.Elvodor_BeamRoof:
					liner2MatKind = material1.Kind;
					break;
				default:
					liner2MatKind = zLNSFDLiner.Enums.MaterialKind.Girder;
					break;
			}
			// isWebThrough turns true when either end is a CoreT connection to a JointT of kind
			// Weld or WeldAuto. It is stored as CoreConnect on the member record and on each plate
			// record.
			var isWebThrough = false;
			for (side = 0; side < 2; side += 1)
			{
				zLNSFDLiner.Types.MaterialConnect connect;
				if (side == 0)
				{
					connect = material1.LF;
				}
				else
				{
					connect = material1.RG;
				}
				if(connect.Kind == zLNSFDLiner.Enums.MaterialConnectKind.CoreT)
				{
					if(connect.Joint.Type == zLNSFDLiner.Enums.DataType.JointT)
					{
						zLNSFDLiner.Types.JointT jointT;
						basisInfo.zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.ID, connect.Joint.ID, out jointT);
						if(jointT.Kind == zLNSFDLiner.Enums.JointTKind.Weld || jointT.Kind == zLNSFDLiner.Enums.JointTKind.WeldAuto)
						{
							isWebThrough = true;
							break;
						}
					}
				}
			}
			zLNSFDLiner.Enums.MaterialKind? CO_Con1;
			zLNSFDLiner.Enums.MaterialKind? CO_Con2;
			// CO_Con1 and CO_Con2 are nullable end kinds, stored as StrutCon1 and StrutCon2 on
			// every record.
			GetStrutEndKinds(basisInfo.zLNSFDLiner, material1, out CO_Con1, out CO_Con2);
			// One list is created under this member's ID; member and plate records of all parts go
			// into it, and the SpreadPL IDs are pointed at it after the loop.
			chartsByMaterialId.Add(material1.ID, new List<ChartTypes.ChartData>());
			// Each part k2 yields one member record, then its plate records, then the cut and
			// liner figures collected along the way.
			for (var k2 = 0; k2 < material1.Parts.Count; k2 += 1)
			{
				var parts = material1.Parts[k2];
				// With ttkFlag set, straight all-plate parts get their names suffixed -U, -L, -W, -W1 or
				// -W2 by position.
				if (ttkFlag)
				{
					// Only straight parts spread as all plates are renamed, and parts is rebuilt
					// through its ref constructor before the plate names are written.
					if (parts.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight && parts.Spread == zLNSFDLiner.Enums.MaterialSpread.AllPL)
					{
						parts = new zLNSFDLiner.Types.MaterialParts(ref parts);
						for (var i_fugou = 0; i_fugou < parts.Plate.Count; i_fugou += 1)
						{
							var plate = parts.Plate[i_fugou];
							if (plate.Component != null)
							{
								var name = material1.Name;
								if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
								{
									name += "-U";
								}
								else
								{
									if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
									{
										name += "-L";
									}
									else
									{
										if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
										{
											name += "-W";
										}
										else
										{
											if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxUp)
											{
												name += "-U";
											}
											else
											{
												if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxDn)
												{
													name += "-L";
												}
												else
												{
													if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxLf)
													{
														name += "-W1";
													}
													else
													{
														if (plate.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxRg)
														{
															name += "-W2";
														}
														else
														{
															// Plates of any other kind keep their component
															// name, and the loop moves to the next plate.
															continue;
														}
													}
												}
											}
										}
									}
								}
								plate.Component.Name = name;
							}
						}
					}
				}
				//TTK CORE -> PL
				Dictionary<int, zLNSFDLiner.Enums.CorePanelPosition> fujiConvert = null;
				if (ttkFlag)
				{
					// In TTK mode, straight unspread parts with a CODE_H section become all-plate
					// parts. TTK_BBOxPlate_Material fills fujiConvert with plate numbers and panel
					// positions. Each listed plate then gets a new Pattern component with the same
					// name suffixes, BH_FLG for up and down panels and BH_WEB for left and right.
					if (parts.CoordKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight && parts.Spread == zLNSFDLiner.Enums.MaterialSpread.None)
					{
						SteelFrame.BarModel.BarTypes.Material Bzmat;
						var isExistBzMat = basisInfo.zLNSFDLiner.Get_BzMaterial(parts.BzMatID, out Bzmat);
						if (isExistBzMat)
						{
							if (Bzmat.Shape == SteelFrame.BarModel.BarEnums.Shape.CODE_H)
							{
								parts = new zLNSFDLiner.Types.MaterialParts(ref parts);
								parts.Spread = zLNSFDLiner.Enums.MaterialSpread.AllPL;
								TTK_BBOxPlate_Material(basisInfo.zLNSFDLiner, material1, ref parts, out fujiConvert);
								// fujiConvert stays null for any part not converted here, and the
								// per-plate hole lookup then keeps plate numbers instead of panel
								// numbers.
								foreach (var convert in fujiConvert)
								{
									var pln = parts.Plate[convert.Key];
									var component = new zLNSFDLiner.Types.Component();
									component.Kind = zLNSFDLiner.Enums.ComponentKind.Pattern;
									component.Name = material1.Name;
									var pat = new zLNSFDLiner.Types.ComponentPattern();
									switch (convert.Value)
									{
										case zLNSFDLiner.Enums.CorePanelPosition.Up:
											component.Name += "-U";
											pat.Type = zLNSFDLiner.Enums.ComponentType.BH_FLG;
											break;
										case zLNSFDLiner.Enums.CorePanelPosition.Dn:
											component.Name += "-L";
											pat.Type = zLNSFDLiner.Enums.ComponentType.BH_FLG;
											break;
										case zLNSFDLiner.Enums.CorePanelPosition.Lf:
											component.Name += "-W1";
											pat.Type = zLNSFDLiner.Enums.ComponentType.BH_WEB;
											break;
										case zLNSFDLiner.Enums.CorePanelPosition.Rg:
											component.Name += "-W2";
											pat.Type = zLNSFDLiner.Enums.ComponentType.BH_WEB;
											break;
									}
									pat.MatKind = material1.Kind;
									component.ExtraInfo = pat;
									pln.Component = component;
								}
							}
						}
					}
				}
				//Flag
				var HanFlag = false;
				// HanFlag is set when any flange, web or box-side plate of the part has a flag
				// other than Real. It then stops the member record from printing and brings back
				// printing of plate records that the haunch rule would hide.
				for (var k175 = 0; k175 < parts.Plate.Count; k175 += 1)
				{
					switch (parts.Plate[k175].Kind)
                    {	
						case zLNSFDLiner.Enums.PlateKind.Material_FlgUp:
						case zLNSFDLiner.Enums.PlateKind.Material_FlgDn:
						case zLNSFDLiner.Enums.PlateKind.Material_Web:
						case zLNSFDLiner.Enums.PlateKind.Material_BoxUp:
						case zLNSFDLiner.Enums.PlateKind.Material_BoxDn:
						case zLNSFDLiner.Enums.PlateKind.Material_BoxLf:
						case zLNSFDLiner.Enums.PlateKind.Material_BoxRg:
							if (parts.Plate[k175].Flag != zLNSFDLiner.Enums.MaterialFlag.Real)
							{
								HanFlag = true;
							}
							break;
					}
					if (HanFlag) break;
				}
				var cutCharts = new List<ChartTypes.ChartData>();
				var linerFig = new List<ChartTypes.ChartData>();
				//ChartDataヘッダー
				var data = new ChartTypes.ChartData();
				//PATTERNデータ
				var key = new List<int>();
				//ID入れ
				data.Product = just;
				if (pairData != null)
				{
					data.Pair = pairData;
				}
				data.DataInfo = info;
				data.DataInfo_PartNo = k2;
				// The member record takes the next 1-based position in charts; plate charts of this
				// part point back to it through ParentID, which is captured in iD before the Add.
				data.ID = charts.Count + 1;
				data.ParentFlg = parentFlg;
				if (data.ParentFlg == ChartEnums.Parent.Parent)
				{
					// For parent members, later parts (k2 > 0) of an SRC column become SRCChild,
					// and later parts of roof or wall FLG braces become Child. Plate records below
					// apply only the SRC rule.
					if (k2 > 0 && material1.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
					{
						data.ParentFlg = ChartEnums.Parent.SRCChild;
					}
					if (k2 > 0)
					{
						if (material1.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_RoofFLGBrace || material1.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_WallFLGBrace)
						{
							data.ParentFlg = ChartEnums.Parent.Child;
						}
					}
				}
				data.AreaData = zone;
				data.Node = node;
				data.Build = build;
				data.Ship = ship;
				data.Group = group;
				data.Face_DBC = faceDBC;
				data.Face_Purlin = facePurlin;
				data.Panel = panel;
				data.PanelPurlin = panelPurlin;
				data.Floor = floor;
				data.Setu = stanza;
				data.KeyPlan1 = replan1;
				data.KeyPlan2 = replan2;
				data.MaterialID = material1.ID;
				data.BzMatID = parts.BzMatID; //構造記号で分割された部材IDを入力
				// BzMatInfo is read from the part's section ID. It may then be replaced by a
				// haunch version, by BzMat, or changed for PL_Extend sections.
				basisInfo.zLNSFDLiner.Get_BzMaterial(data.BzMatID, out data.BzMatInfo);
				//Ver2.62 ハンチ部の高さ計算
				if (parts.Hance != null)
				{
					// For a haunch part that is recalculated, Get_MaterialHanceSizeString returns
					// two WH and FH pairs. The first pair goes into the section info and the
					// second into the record's drawing dimensions.
					var isCalc = true;
					// Unless hanchSizeFlag is set, triangle and double-plate parts keep their plain section
					// heights and are not recalculated as haunches.
					if (!hanchSizeFlag)
					{
						if (parts.Spread == zLNSFDLiner.Enums.MaterialSpread.Mat_TrianglePL || parts.Spread == zLNSFDLiner.Enums.MaterialSpread.Mat_DoublePL)
						{
							isCalc = false;
						}
					}
					// FLG brace members are never recalculated as haunches, whatever hanchSizeFlag
					// says.
					if (material1.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_RoofFLGBrace || material1.Kind == zLNSFDLiner.Enums.MaterialKind.zElvodor_WallFLGBrace)
					{
						isCalc = false;
					}
					if (isCalc)
					{
						double[] whValues = new double[2];
						double[] fhValues = new double[2];
						var hanchSize = basisInfo.zLNSFDLiner.Get_MaterialHanceSizeString(ref material1, k2, out whValues[0], out fhValues[0], out whValues[1], out fhValues[1]);
						// An empty size string keeps the plain section heights; unit mass and area
						// are still recomputed below in either case.
						if (hanchSize.Length == 0)
						{
							data.WH = data.BzMatInfo.WH;
							data.FH = data.BzMatInfo.FH;
						}
						else
						{
							// The section info is rebuilt through its ref constructor before the
							// haunch heights and size string are written into it.
							data.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref data.BzMatInfo);
							data.BzMatInfo.WH = whValues[0];
							data.BzMatInfo.FH = fhValues[0];
							data.WH = whValues[1]; // 図用の製品寸法を上書きする
							data.FH = fhValues[1];
							data.BzMatInfo.Size = hanchSize;
						}
						// Unit mass and area are recomputed through Calc with HanceCalc.Maximum
						// and the record's WH and FH.
						data.BzMatInfo.UnitMass = SteelFrame.BarModel.Calc.UnitMass(ref data.BzMatInfo, SteelFrame.BarModel.BarEnums.HanceCalc.Maximum, data.WH, data.FH);
						data.BzMatInfo.UnitArea = SteelFrame.BarModel.Calc.UnitArea(ref data.BzMatInfo, SteelFrame.BarModel.BarEnums.HanceCalc.Maximum, data.WH, data.FH);
					}
					else
					{
						data.WH = data.BzMatInfo.WH;
						data.FH = data.BzMatInfo.FH;
					}
				}
				else
				{
					data.WH = data.BzMatInfo.WH;
					data.FH = data.BzMatInfo.FH;
				}
				// BzMat takes over the section info only after WH and FH are set, so the heights
				// come from the part while the mass and area below use BzMat's unit values.
				if (BzMat != null)
				{
					//CORE用シート画面表示用
					data.BzMatInfo = BzMat;
				}
				// Length and haunch length both include the part's Expand. Mass and area are
				// length times the unit value divided by 1000, so Length 6000 with UnitMass 50
				// gives Mass 300.
				data.Length = parts.Length + parts.Expand;
				data.Length_Hanchi = parts.Length_Hance + parts.Expand;
				data.Num = 1;
				// 本数
				data.Mass = data.Length * data.BzMatInfo.UnitMass / 1000;
				// 重量鋼材重量
				data.MassReal = data.Mass;
				data.Area = data.Length * data.BzMatInfo.UnitArea / 1000;
				// 表面積
				data.AreaReal = data.Area;
				//耐震形鋼セットのみのとき
				if (isbrace)
				{
					// A JIS brace set takes its mass from GetJISBraceMass and reports zero area.
					data.Mass = GetJISBraceMass(data.Length, data.BzMatInfo);
					data.MassReal = data.Mass;
					data.Area = 0;
					data.AreaReal = data.Area;
				}
				//基準リストで塗料面積がセットされている鋼材の場合(12mmスリットプレート)
				if (data.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.PL_Extend)
				{
					// PL_Extend sections are billed as a flat plate. Height is the larger of the
					// section FH and the record FH, width is the length, and mass is height times
					// width divided by 1000000 times UnitMass, so 200 by 3000 gives 0.6 times
					// UnitMass. Afterwards, lengths, heights, the section FH and the size are
					// zeroed or cleared.
					if (data.BzMatInfo.FH > data.FH)
					{
						data.PLHeight = data.BzMatInfo.FH;
					}
					else
					{
						data.PLHeight = data.FH;
					}
					data.PLWidth = data.Length;
					data.BzMatInfo.FH = 0;
					data.BzMatInfo.Size = "";
					data.Mass = data.PLHeight * data.PLWidth / 1000000 * data.BzMatInfo.UnitMass;
					data.MassReal = data.Mass;
					data.Area = data.PLHeight * data.PLWidth / 1000000 * data.BzMatInfo.UnitArea;
					data.AreaReal = data.Area;
					data.WH = 0;
					data.FH = 0;
					data.Length = 0;
					data.Length_Hanchi = 0;
				}
				data.MatName = material1.MatName;
				data.Fugou = material1.Name;
				data.Parts = partsKind;
				data.ParentParts = partsKind;
				data.Paint = paint;
				// The joints gathered above go into the record's L, R and M through Copy; holes
				// are added to these afterwards.
				conPlate_L.Copy(ref data.L);
				conPlate_R.Copy(ref data.R);
				conPlate_M.Copy(ref data.M);
				//Ver1.45ハンチ部考慮
				if (hanch != ChartEnums.Hanch.Mat)
				{
					// When hanch is not Mat, a part spread in any form other than None, TrianglePL
					// or DoublePL hides its member record, and its plate records carry the
					// printing instead.
					if (parts.Spread != zLNSFDLiner.Enums.MaterialSpread.None)
					{
						if (parts.Spread != zLNSFDLiner.Enums.MaterialSpread.Mat_TrianglePL)
						{
							if (parts.Spread != zLNSFDLiner.Enums.MaterialSpread.Mat_DoublePL)
							{
								data.PrintFlg = false;
							}
						}
					}
				}
				//品番指定時はハンチを消す
				if (BzMat != null)
				{
					data.PrintFlg = false;
				}
				if (HanFlag)
				{
					data.PrintFlg = false;
				}
				// These are the defaults before plates are read: sorting as Mat, welding as
				// Seizou, and an empty cut list that plate results add to.
				data.SortType = ChartEnums.SortType.Mat;
				data.PatInfo_Weld = zLNSFDLiner.Enums.PatInfo_Weld.Seizou;
				data.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
				// A part with plates builds weld and cut data plate by plate. A part without
				// plates asks BuildWeldCharts for the whole section, with its boolean argument set
				// to true.
				if (parts.Plate.Count > 0)
				{
					//鋼材の断面区分
					for (var ka = 0; ka < parts.Plate.Count; ka += 1)
					{
						var PLData = parts.Plate[ka];
						// Only Real flange, web and box-side plates feed the member record's weld,
						// cut and figure data.
						if (PLData.Flag == zLNSFDLiner.Enums.MaterialFlag.Real)
						{
							if (PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxUp || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxDn || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxLf || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxRg)
							{
								//DoublePLの時SpreadPLが存在すれば情報確認
								if (PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp || PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
								{
									// For a DoublePL part, the spread plate on the same flange is
									// searched for left or right edge-shape sides that carry
									// SideInfo. Each one found marks that edge shape and the
									// gusset on the same side. On the flange plate, rebuilt
									// through its ref constructor, those sides lose their
									// SideInfo, and the rebuilt plate is used for the rest of this
									// plate's steps.
									if (parts.Spread == zLNSFDLiner.Enums.MaterialSpread.Mat_DoublePL)//DoublePLのBraceであればPLの上下にスプレッドあり
									{
										//ビーム上フランジ
										zLNSFDLiner.Enums.PlateKind Spread_Kind;
										if (PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
										{
											Spread_Kind = zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgUp;
										}
										else
										{
											Spread_Kind = zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgDn;
										}
										zLNSFDLiner.Types.Plate Spread_PL = null;
										for (int k3 = 0; k3 < parts.Plate.Count; k3++)
										{
											if (parts.Plate[k3].Kind == Spread_Kind)
											{
												Spread_PL = parts.Plate[k3];
												break;
											}
										}
										if (Spread_PL != null)
										{
											var PlusTopBottomSpread = new HashSet<zLNSFDLiner.Enums.Figure2DSideKind2>();
											for (int jj = 0; jj < Spread_PL.Parts.Count; jj += 1)
											{
												for (int kk = 0; kk < Spread_PL.Parts[jj].Figure.Count; kk += 1)
												{
													if (Spread_PL.Parts[jj].Figure[kk].SideInfo != null)
													{
														if (Spread_PL.Parts[jj].Figure[kk].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF)
														{
															PlusTopBottomSpread.Add(zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF);
															PlusTopBottomSpread.Add(zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetLF);
														}
														else if (Spread_PL.Parts[jj].Figure[kk].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG)
														{
															PlusTopBottomSpread.Add(zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG);
															PlusTopBottomSpread.Add(zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_GussetRG);
														}
													}
												}
											}
											PLData = new zLNSFDLiner.Types.Plate(ref PLData);
											for (int ll = 0; ll < PLData.Parts.Count; ll += 1)
											{
												for (int mm = 0; mm < PLData.Parts[ll].Figure.Count; mm += 1)
												{
													if (PlusTopBottomSpread.Contains(PLData.Parts[ll].Figure[mm].SideKind) && PLData.Parts[ll].Figure[mm].SideInfo != null)
													{
														PLData.Parts[ll].Figure[mm].SideInfo = null;
													}
												}
											}
										}
									}
								}
								// extraInfoArgs identifies the plate by member ID, part number k2
								// and plate number ka for GetPatInfo and BuildPlateWeldCharts.
								var extraInfoArgs = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs();
								extraInfoArgs.BzMst = basisInfo.BzMst;
								extraInfoArgs.Main_Type = zLNSFDLiner.Enums.DataType.Material;
								extraInfoArgs.Main_ID = material1.ID;
								extraInfoArgs.PartsNo = k2;
								extraInfoArgs.PlateNo = ka;
								zLNSFDLiner.Enums.PatInfo_Pattern patternNo;
								zLNSFDLiner.Enums.PatInfo_CutOff patInfo_CutOff;
								GetPatInfo(PLData, extraInfoArgs, out patternNo, out patInfo_CutOff, out zLNSFDLiner.Enums.PatInfo_Weld patInfo_Weld, out List<zLNSFDLiner.Enums.PatInfo_PLCut> patInfo_PLCut);
								// A None weld result keeps the previous value, so the last plate
								// with a weld kind decides. Cut kinds are merged without
								// duplicates, in first-seen order.
								if (patInfo_Weld != zLNSFDLiner.Enums.PatInfo_Weld.None)
								{
									data.PatInfo_Weld = patInfo_Weld;
								}
								for (int kaa = 0; kaa < patInfo_PLCut.Count; kaa += 1)
								{
									if (!data.PatInfo_PLCut.Contains(patInfo_PLCut[kaa]))
									{
										data.PatInfo_PLCut.Add(patInfo_PLCut[kaa]);
									}
								}
								// BuildPlateWeldCharts gets both end kinds and data by ref. It
								// returns this plate's weld data, cut figures and liner figures.
								this.BuildPlateWeldCharts(PLData, extraInfoArgs, data.BzMatInfo.Shape, tenpu[0], tenpu[1], approximateEstimate, ref data, out List<ChartTypes.WeldData> weldData, out List<ChartTypes.ChartData> chartData, out List<ChartTypes.ChartData> chartData2);
								if (PLData.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
								{
									//FlgDn側は表裏反転
									for (int k6 = 0; k6 < weldData.Count; k6 += 1)
									{
										// Only Front and Back are swapped; any other face value is
										// left as it is.
										switch (weldData[k6].WeldFace)
										{
											case ChartEnums.WeldFace.Front:
												weldData[k6].WeldFace = ChartEnums.WeldFace.Back;
												break;
											case ChartEnums.WeldFace.Back:
												weldData[k6].WeldFace = ChartEnums.WeldFace.Front;
												break;
										}
									}
								}
								for (int k6 = 0; k6 < weldData.Count; k6 += 1)
								{
									data.WeldData.Add(weldData[k6]);
								}
								// Figures are kept only while the member record is printable, and
								// wait in cutCharts and linerFig until the plate records of this
								// part are added.
								if (data.PrintFlg)
								{
									for (int size = 0; size < chartData.Count; size += 1)
									{
										cutCharts.Add(chartData[size]);
									}
								}
								if (data.PrintFlg)
								{
									for (int k10b = 0; k10b < chartData2.Count; k10b += 1)
									{
										linerFig.Add(chartData2[k10b]);
									}
								}
							}
						}
					}
					// CODE_H sections also get a section-level weld pass after the plate pass,
					// with the boolean argument false. Its PatInfo results do not replace those
					// taken from the plates.
					if (data.BzMatInfo.Shape == SteelFrame.BarModel.BarEnums.Shape.CODE_H)
					{
						this.BuildWeldCharts(material1.ID, parts, material1.Kind, material1.LF, material1.RG, tenpu[0], tenpu[1], false, ttkFlag, approximateEstimate, ref data, out List<ChartTypes.WeldData> weldData, out List<ChartTypes.ChartData> chartDataForAotu, out List<ChartTypes.ChartData> fairData, out zLNSFDLiner.Enums.PatInfo_Weld patInfo_Weld, out List<zLNSFDLiner.Enums.PatInfo_PLCut> patInfo_PLCut);
						for (int k7 = 0; k7 < weldData.Count; k7 += 1)
						{
							data.WeldData.Add(weldData[k7]);
						}
						if (data.PrintFlg)
						{
							for (int k140 = 0; k140 < chartDataForAotu.Count; k140 += 1)
							{
								cutCharts.Add(chartDataForAotu[k140]);
							}
						}
						if (data.PrintFlg)
						{
							for (int k146 = 0; k146 < fairData.Count; k146 += 1)
							{
								linerFig.Add(fairData[k146]);
							}
						}
					}
				}
				else
				{
					//鋼材の断面区分
					this.BuildWeldCharts(material1.ID, parts, material1.Kind, material1.LF, material1.RG, tenpu[0], tenpu[1], true, ttkFlag, approximateEstimate, ref data, out List<ChartTypes.WeldData> weldData, out List<ChartTypes.ChartData> chartDataForAotu, out List<ChartTypes.ChartData> fairData, out zLNSFDLiner.Enums.PatInfo_Weld patInfo_Weld, out List<zLNSFDLiner.Enums.PatInfo_PLCut> patInfo_PLCut);
					for (int k141 = 0; k141 < weldData.Count; k141 += 1)
					{
						data.WeldData.Add(weldData[k141]);
					}
					if (data.PrintFlg)
					{
						for (int k147 = 0; k147 < chartDataForAotu.Count; k147 += 1)
						{
							cutCharts.Add(chartDataForAotu[k147]);
						}
					}
					if (data.PrintFlg)
					{
						for (int k149 = 0; k149 < fairData.Count; k149 += 1)
						{
							linerFig.Add(fairData[k149]);
						}
					}
					// Without plates, PatInfo_Weld and PatInfo_PLCut are taken whole from
					// BuildWeldCharts, replacing the defaults.
					data.PatInfo_Weld = patInfo_Weld;
					data.PatInfo_PLCut = patInfo_PLCut;
				}
				// ComputeEdgeWeld runs once all weld sources of this part are in the record's weld
				// list.
				this.ComputeEdgeWeld(ref material1,ref data.WeldData);
				data.MaterialKind = material1.Kind;
				//Ver1.92
				data.MaterialKindLiner2 = liner2MatKind;
				//Ver1.92-END
				data.MaterialKindName = zLNSFDLiner.Get_KeyWord(material1.Kind);
				/*
				 *Ver1.5 ハンチ取込に対応するために、
				 *鉄骨材料の孔情報も取得し、設定を行う
				 */
				var holArray = new List<ChartTypes.Hole>[3];
				// Unlike the per-plate calls below, this one passes -1 for both plate and panel.
				// The three hole lists go to L, R and M in that order, and the returned plate
				// numbers become this record's bolt key list.
				CollectMaterialHoles(material1.ID, k2, -1, -1, out data.HoleFlg, out data.InsideDiameterFlg, out List<int> materialPlNoList, out holArray[0], out holArray[1], out holArray[2]);
				for (int ka2 = 0; ka2 < holArray[0].Count; ka2 += 1)
				{
					data.L.Hole.Add(holArray[0][ka2]);
				}
				for (int k5 = 0; k5 < holArray[1].Count; k5 += 1)
				{
					data.R.Hole.Add(holArray[1][k5]);
				}
				for (int k5 = 0; k5 < holArray[2].Count; k5 += 1)
				{
					data.M.Hole.Add(holArray[2][k5]);
				}
				for (int k4 = 0; k4 < materialPlNoList.Count; k4 += 1)
				{
					key.Add(materialPlNoList[k4]);
				}
				// Part 0 of each SpreadPL member adds its holes and plate numbers to the same
				// record. Its flags can only raise HoleFlg and InsideDiameterFlg, never clear
				// them.
				for (int spreadIndex = 0; spreadIndex < SpreadPL.Count; spreadIndex += 1)
				{
					bool[] htFlg = new bool[2];
					CollectMaterialHoles(SpreadPL[spreadIndex], 0, -1, -1, out htFlg[0], out htFlg[1], out materialPlNoList, out holArray[0], out holArray[1], out holArray[2]);
					if (htFlg[0])
					{
						data.HoleFlg = true;
					}
					if (htFlg[1])
					{
						data.InsideDiameterFlg = true;
					}
					for (int ka2 = 0; ka2 < holArray[0].Count; ka2 += 1)
					{
						data.L.Hole.Add(holArray[0][ka2]);
					}
					for (int k5 = 0; k5 < holArray[1].Count; k5 += 1)
					{
						data.R.Hole.Add(holArray[1][k5]);
					}
					for (int k5 = 0; k5 < holArray[2].Count; k5 += 1)
					{
						data.M.Hole.Add(holArray[2][k5]);
					}
					for (int k4 = 0; k4 < materialPlNoList.Count; k4 += 1)
					{
						key.Add(materialPlNoList[k4]);
					}
				}
				data.CoreConnect = isWebThrough;
				data.Expand = parts.Expand;
				// The TTK key marks this record as the Primitive of part k2 with index 0; plate
				// records use PartsKind.Plate with their plate number.
				data.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.Material, material1.ID, k2, zLNTTK_IDManager.IdEnums.PartsKind.Primitive, 0);
				data.Arch = this.HasBentMaterialPlate(parts);
				data.BuildStatus = enmStatus;
				data.TanFlg = HanchFlg;
				// Printing stays on only if it was still on and Check_NoProblemErr accepts the
				// member's error state.
				if (data.PrintFlg)
				{
					data.PrintFlg = zLNSFDLiner.Check_NoProblemErr(material1.Err);
				}
				data.StrutCon1 = CO_Con1;
				data.StrutCon2 = CO_Con2;
				var iD = data.ID;
				charts.Add(data);
				chartsByMaterialId[material1.ID].Add(data);
				materialChartBoltIds.Add(data.ID, key);
				//◎表裏判断に使用Flg
				basisInfo.zLNSFDLiner.Get_BzMaterial(parts.BzMatID, out SteelFrame.BarModel.BarTypes.Material Materiallal);
				var front = true;
				{ 
					switch (parts.Set)
					{
						case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
						case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
						case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
						case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
							front = true;
							break;
						case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftUp:
						case zLNSFDLiner.Enums.MaterialSet.HorizontalLeftDown:
						case zLNSFDLiner.Enums.MaterialSet.HorizontalRightUp:
						case zLNSFDLiner.Enums.MaterialSet.HorizontalRightDown:
							front = false;
							break;
					}
					for (var kb = 0; kb < parts.Plate.Count; kb += 1)
					{
						var plate95 = parts.Plate[kb];
						if (plate95.Flag == zLNSFDLiner.Enums.MaterialFlag.Real)
						{
							// Plate records are made for Real plates when the part is spread in a
							// form other than None, TrianglePL or DoublePL, when BzMat is set, or
							// when the plate is not a flange, web or box side. Main plates of
							// unspread, triangle or double-plate parts otherwise appear only
							// through the member record.
							if (parts.Spread != zLNSFDLiner.Enums.MaterialSpread.None && parts.Spread != zLNSFDLiner.Enums.MaterialSpread.Mat_TrianglePL && parts.Spread != zLNSFDLiner.Enums.MaterialSpread.Mat_DoublePL || (BzMat != null || (plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_FlgUp && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_FlgDn && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_Web && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxUp && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxDn && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxLf && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_BoxRg)))
							{
								var numSet = new HashSet<byte>();
								if (plate95.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgUp)
								{
									/*
									 *表裏の置き方によって、どちらを表面にするか判断する
									 */
									if (front)
									{
										numSet.Add(2);
									}
									else
									{
										numSet.Add(3);
									}
								}
								else
								{
									if (plate95.Kind == zLNSFDLiner.Enums.PlateKind.Material_FlgDn)
									{
										/*
										 *表裏の置き方によって、どちらを表面にするか判断する
										 */
										if (front)
										{
											numSet.Add(4);
										}
										else
										{
											numSet.Add(1);
										}
									}
									else
									{
										if (plate95.Kind == zLNSFDLiner.Enums.PlateKind.Material_Web)
										{
											/*
											 *表裏の置き方によって、どちらを表面にするか判断する
											 */
											if (front)
											{
												numSet.Add(1);
												numSet.Add(3);
											}
											else
											{
												numSet.Add(2);
												numSet.Add(4);
											}
										}
									}
								}
								var chart = new ChartTypes.ChartData();
								var plateNoList = new List<int>();
								//ID入れ
								chart.Product = just;
								if (pairData != null)
								{
									chart.Pair = pairData;
								}
								chart.DataInfo = info;
								chart.DataInfo_PartNo = k2;
								// PlateNo ties the record to plate kb of part k2 of this member.
								chart.PlateNo = kb;
								// Chart IDs are 1-based positions in charts, so charts must not be appended
								// to between this line and the Add below or the ID would no longer
								// match the record's position.
								chart.ID = charts.Count + 1;
								// ParentID links the plate record to the member record of the same
								// part.
								chart.ParentID = iD;
								chart.ParentFlg = parentFlg;
								if (chart.ParentFlg == ChartEnums.Parent.Parent)
								{
									if (k2 > 0 && material1.MstKind == SteelMaster.Enums.MstKind.SRCColumn)
									{
										chart.ParentFlg = ChartEnums.Parent.SRCChild;
									}
								}
								chart.Face_DBC = faceDBC;
								chart.Face_Purlin = facePurlin;
								chart.Panel = panel;
								chart.PanelPurlin = panelPurlin;
								chart.Floor = floor;
								chart.Setu = stanza;
								chart.KeyPlan1 = replan1;
								chart.KeyPlan2 = replan2;
								conPlate_L.Copy(ref chart.L);
								conPlate_R.Copy(ref chart.R);
								conPlate_M.Copy(ref chart.M);
								chart.SortType = ChartEnums.SortType.Plate2;
								// MaterialKind is written on plate records only in TTK mode or
								// when the member kind is None.
								if (material1.Kind == zLNSFDLiner.Enums.MaterialKind.None)
								{
									chart.MaterialKind = material1.Kind;
								}
								if (ttkFlag)
								{
									chart.MaterialKind = material1.Kind;
								}
								/*
								 * CORE材の場合
								 */
								var holeDataSrcMaterialID = material1.ID;
								// Holes normally come from this member's part k2, plate kb. A
								// StrutCore entry for kb redirects them to the source member's
								// plate in its part 0. A fujiConvert entry switches to a panel
								// number and sets the plate number to -1.
								var holeDataSrcPartsNo = k2;
								var holeDataSrcPlateNo = kb;
								var holeDataSrcPanelNo = -1;
								ChartLookups.MaterialPlate ttk;
								if (StrutCore.TryGetValue(kb, out ttk))
								{
									holeDataSrcMaterialID = ttk.MaterialID;
									holeDataSrcPartsNo = 0;
									holeDataSrcPlateNo = ttk.PlateNo;
								}
								if (fujiConvert != null)
								{
									if (fujiConvert.ContainsKey(kb))
									{
										var panelPosition = fujiConvert[kb];
										switch (panelPosition)
										{
											case zLNSFDLiner.Enums.CorePanelPosition.Up: {holeDataSrcPanelNo = 2; break;}
											case zLNSFDLiner.Enums.CorePanelPosition.Dn: {holeDataSrcPanelNo = 4; break;}
											case zLNSFDLiner.Enums.CorePanelPosition.Lf: {holeDataSrcPanelNo = 3; break;}
											case zLNSFDLiner.Enums.CorePanelPosition.Rg: {holeDataSrcPanelNo = 1; break;}
										}
										holeDataSrcPlateNo = -1;
									}
								}
								//孔情報TTK用取込マーク
								var holArray2 = new List<ChartTypes.Hole>[3];
								CollectMaterialHoles(holeDataSrcMaterialID, holeDataSrcPartsNo, holeDataSrcPlateNo, holeDataSrcPanelNo, out chart.HoleFlg, out chart.InsideDiameterFlg, out plateNoList, out holArray2[0], out holArray2[1], out holArray2[2]);
								for (int n156 = 0; n156 < holArray2[0].Count; n156 += 1)
								{
									chart.L.Hole.Add(holArray2[0][n156]);
								}
								for (int n164 = 0; n164 < holArray2[1].Count; n164 += 1)
								{
									chart.R.Hole.Add(holArray2[1][n164]);
								}
								for (int n164 = 0; n164 < holArray2[2].Count; n164 += 1)
								{
									chart.M.Hole.Add(holArray2[2][n164]);
								}
								/*Ver1.45 ハンチ部を図形展開から外す
								*/
								if (hanch == ChartEnums.Hanch.Mat || parts.Spread == zLNSFDLiner.Enums.MaterialSpread.None || parts.Spread == zLNSFDLiner.Enums.MaterialSpread.Mat_TrianglePL || parts.Spread == zLNSFDLiner.Enums.MaterialSpread.Mat_DoublePL)
								{
									// When hanch is Mat, or the part is None, TrianglePL or
									// DoublePL, and BzMat is null, every plate except the spread
									// and brace rib kinds is hidden and marked HanchFlg; HanFlag
									// turns printing back on.
									if ((BzMat == null && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_SpreadTrianglePL_Web && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgUp && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_FlgDn && plate95.Kind != zLNSFDLiner.Enums.PlateKind.Material_SpreadDoublePL_Web && plate95.Kind != zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceSheetRib && plate95.Kind != zLNSFDLiner.Enums.PlateKind.MatWeldPL_BraceTriangleRib))
									{
										chart.PrintFlg = false;
										chart.HanchFlg = true;
										if (HanFlag)
										{
											chart.PrintFlg = true;
										}
									}
								}
								int k15;
								int k16;
								//プレートに対して溶接情報を設定する
								this.FillChartData(source, plate95, zLNSFDLiner.Enums.DataType.Material, material1.ID, k2, kb, Materiallal.Shape, approximateEstimate, ref chart, out List<ChartTypes.ChartData> chartDataFore, out List<ChartTypes.ChartData> linerFigureFore);
								// FillChartData gets the shape of the part's own section from
								// Materiallal, even when BzMat replaced data.BzMatInfo. It fills
								// chart's weld data and returns cut and liner figures, which are
								// kept only while this plate record prints.
								if (chart.PrintFlg)
								{
									for (k15 = 0; k15 < chartDataFore.Count; k15 += 1)
									{
										cutCharts.Add(chartDataFore[k15]);
									}
								}
								if (chart.PrintFlg)
								{
									for (k16 = 0; k16 < linerFigureFore.Count; k16 += 1)
									{
										linerFig.Add(linerFigureFore[k16]);
									}
								}
								//巻き鉄骨
								if (plate95.Kind == zLNSFDLiner.Enums.PlateKind.Material_BoxUp)
								{
									// A BoxUp plate record also runs the section-level weld pass,
									// with the boolean argument false, and takes its weld data and
									// figures into this record.
									this.BuildWeldCharts(material1.ID, parts, material1.Kind, material1.LF, material1.RG, tenpu[0], tenpu[1], false, ttkFlag, approximateEstimate, ref chart, out List<ChartTypes.WeldData> weldDataFore, out List<ChartTypes.ChartData> boxCharts,out List<ChartTypes.ChartData> boxLinerFigs, out zLNSFDLiner.Enums.PatInfo_Weld patInfo_Weld, out List<zLNSFDLiner.Enums.PatInfo_PLCut> patInfo_PLCut);
									for (int k17 = 0; k17 < weldDataFore.Count; k17 += 1)
									{
										chart.WeldData.Add(weldDataFore[k17]);
									}
									if (chart.PrintFlg)
									{
										for (int n170 = 0; n170 < boxCharts.Count; n170 += 1)
										{
											cutCharts.Add(boxCharts[n170]);
										}
									}
									if (chart.PrintFlg)
									{
										for (int k174 = 0; k174 < boxLinerFigs.Count; k174 += 1)
										{
											linerFig.Add(boxLinerFigs[k174]);
										}
									}
								}
								// In TTK mode the record's MatName moves into Fugou, and MatName
								// is left empty.
								if (ttkFlag)
								{
									//略称
									chart.Fugou = chart.MatName;
									chart.MatName = "";
								}
								chart.CoreConnect = isWebThrough;
								//TTK筋継手登録用パラメータ
								chart.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(zLNSFDLiner.Enums.DataType.Material, material1.ID, k2, zLNTTK_IDManager.IdEnums.PartsKind.Plate, kb);
								ChartLookups.MaterialPlate strutPlate;
								// For StrutCore plates, the TTK key points at the source member
								// and stores that member's plate number in PartsNo.
								if (StrutCore.TryGetValue(kb, out strutPlate))
								{
									chart.TTK_Key.ID = strutPlate.MaterialID;
									chart.TTK_Key.PartsNo = strutPlate.PlateNo;
								}
								chart.BuildStatus = enmStatus;
								chart.TanFlg = HanchFlg;
								if (chart.PrintFlg)
								{
									chart.PrintFlg = zLNSFDLiner.Check_NoProblemErr(material1.Err);
								}
								chart.StrutCon1 = CO_Con1;
								chart.StrutCon2 = CO_Con2;
								// Plate records go into charts right after their part's member
								// record, ahead of the part's cut and liner figures.
								charts.Add(chart);
								chartsByMaterialId[material1.ID].Add(chart);
								// plateChartBoltIds maps each plate chart ID to its hole plate numbers, and materialChartBoltIds maps
								// each member chart ID the same way; an ID reused across calls
								// makes Add throw, so charts must start where earlier calls left off or
								// be used alone.
								plateChartBoltIds.Add(chart.ID, plateNoList);
							}
						}
					}
					//鉄骨切り出し図を外に移動
					for (int k16 = 0; k16 < cutCharts.Count; k16 += 1)
					{
						var data2 = cutCharts[k16];
						// IDs are renumbered as charts.Count + 1 at the moment of insertion, so cut
						// figures follow all plate charts of this part and IDs in charts stay
						// consecutive; IDs the helper assigned earlier are overwritten.
						data2.ID = charts.Count + 1;
						charts.Add(data2);
					}
					// Liner figures follow the cut figures and are renumbered the same way.
					for (int n138 = 0; n138 < linerFig.Count; n138 += 1)
					{
						var data3 = linerFig[n138];
						data3.ID = charts.Count + 1;
						charts.Add(data3);
					}
				}
			}
			for (var n83 = 0; n83 < SpreadPL.Count; n83 += 1)
			{
				// Every SpreadPL material ID is mapped to the same list object as this member, so
				// charts added to the member later also appear under each spread plate ID; a
				// spread ID already present in chartsByMaterialId makes Add throw.
				chartsByMaterialId.Add(SpreadPL[n83], chartsByMaterialId[material1.ID]);
			}
		}
	}
}
