using Geometry;
using SteelFrame;
using System.Collections.Generic;

namespace LN
{
	public partial class zLNSFDLiner
	{

		public partial class Types
		{

			//Fig2D関連
			public partial class PlateParts : IDLCopy<PlateParts>
			{
				public void Copy(ref Types.PlateParts robjItem)
				{
					robjItem.Figure.Clear();
					for (int i = 0; i < Figure.Count; i++)
					{
						robjItem.Figure.Add(new Types.Figure2D(this.Figure[i]));
					}

					if (FitMark == null) { robjItem.FitMark = null; }
					else { robjItem.FitMark = new zDL_Line(ref this.FitMark); }

					for (int i = 0; i < robjItem.Pos3D.Length; i++)
					{
						robjItem.Pos3D[i] = this.Pos3D[i];
					}

					robjItem.Scallop.Clear();
					for (int i = 0; i < Scallop.Count; i++)
					{
						robjItem.Scallop.Add(new Types.PlateScallop(this.Scallop[i]));
					}

					robjItem.Hole.Clear();
					for (int i = 0; i < this.Hole.Count; i++ )
					{
						robjItem.Hole.Add(new Types.PlateHole(this.Hole[i]));
					}

					robjItem.Inside.Clear();
					for (int i = 0; i < this.Inside.Count; i++)
					{
						robjItem.Inside.Add(new Types.PlateInside(this.Inside[i]));
					}

					robjItem.JointCut.Clear();
					for (int i = 0; i < JointCut.Count; i++)
					{
						robjItem.JointCut.Add(new Types.PlateJointCut(JointCut[i]));
					}

					//専用めっき孔
					robjItem.xHole_Plating.Clear();
					for (int i = 0; i < xHole_Plating.Count; i++)
					{
						robjItem.xHole_Plating.Add(new Types.PlateHole(xHole_Plating[i]));
					}
				}

				public void Get_Affine3D(out zDLAffine3D robjMatrix) 
				{
					robjMatrix = new zDLAffine3D();

					zDL_3DPoint[] vPointB = new zDL_3DPoint[3];
					vPointB[0] = this.Pos3D[0];
					vPointB[1] = this.Pos3D[1];
					vPointB[2] = this.Pos3D[2];

					if (zDL_3DPoint.Zero.Comp(ref vPointB[0]) == false) {
						robjMatrix.Move(-vPointB[0].X, -vPointB[0].Y, -vPointB[0].Z);
						for (int i = 0; i < vPointB.Length; i++) {
							robjMatrix.ConvertDirect(ref vPointB[i]);
						}
					}

					//平面に対して回転
					double dblAngZ = Geometry3D.Angle.Line(ref vPointB[0], ref vPointB[1], Geometry3D.enm.ConvPlane.XY);
					if (zDLCAD.Comp.DEG(dblAngZ, 0.0) != true) {
						robjMatrix.RotateZ(-dblAngZ);
						zDLAffine3D objMatrix2 = new zDLAffine3D();
						objMatrix2.RotateZ(-dblAngZ);
						for (int i = 0; i < vPointB.Length; i++) {
							objMatrix2.ConvertDirect(ref vPointB[i]);
						}
					}

					//点[1]を基に回転
					double dblAngY = Geometry3D.Angle.Line(ref vPointB[0], ref vPointB[1], Geometry3D.enm.ConvPlane.XZ);
					if (zDLCAD.Comp.DEG(dblAngY, 0.0) != true) {
						robjMatrix.RotateY(dblAngY);

						zDLAffine3D objMatrix2 = new zDLAffine3D();
						objMatrix2.RotateY(dblAngY);
						for (int i = 0; i < vPointB.Length; i++) {
							objMatrix2.ConvertDirect(ref vPointB[i]);
						}
					}

					//点[2]を基に回転
					double dblAngX = Geometry3D.Angle.Line(ref vPointB[0], ref vPointB[2], Geometry3D.enm.ConvPlane.YZ);
					if (zDLCAD.Comp.DEG(dblAngX, 0.0) != true) {
						robjMatrix.RotateX(-dblAngX);
					}
				}

				public void Transform_Affine3D(ref zDLAffine3D vobjMatrix) 
				{
					vobjMatrix.ConvertDirect(ref Pos3D[0]);
					vobjMatrix.ConvertDirect(ref Pos3D[1]);
					vobjMatrix.ConvertDirect(ref Pos3D[2]);
				}

				public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix) 
				{
					vobjMatrix.ConvertDirectInverse(ref Pos3D[0]);
					vobjMatrix.ConvertDirectInverse(ref Pos3D[1]);
					vobjMatrix.ConvertDirectInverse(ref Pos3D[2]);
				}
			}

			//全体
			public class PlateFigSide : IDLCopy<PlateFigSide>
			{
				public int	PartsNo;
				public int	FigID;

				public PlateFigSide()
				{
					this.PartsNo = 0;
					this.FigID = 0;
				}

				public PlateFigSide(int vintPartsNo, int vintFigID)
				{
					this.PartsNo = vintPartsNo;
					this.FigID = vintFigID;
				}

				public PlateFigSide(ref PlateFigSide vobjItem) : this()
				{
					PlateFigSide objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public PlateFigSide(PlateFigSide vobjItem) : this(ref vobjItem) { }
#if(true)
				public override int GetHashCode()
				{
					return this.PartsNo ^ this.FigID;
				}
#endif
#if(true)
				public override bool Equals(object obj)
				{
					PlateFigSide objItem = (PlateFigSide)obj;
					if (this.PartsNo == objItem.PartsNo &&
						this.FigID == objItem.FigID)
					{
						return true;
					}
					return false;
				}
#endif
				public void Copy(ref PlateFigSide robjItem)
				{
					robjItem.PartsNo = this.PartsNo;
					robjItem.FigID = this.FigID;
				}
			}


			//部材データ
			public class PlateCombine : IDLCopy<PlateCombine>
			{
				public PlateFigSide		Parts1;
				public PlateFigSide		Parts2;
				public double			R;
				public zLNSFDLiner.Enums.PlateScallopSite ScSite_Ps = Enums.PlateScallopSite.None;
				public zLNSFDLiner.Enums.PlateScallopSite ScSite_Pe = Enums.PlateScallopSite.None;

				public PlateCombine()
				{
					this.Parts1	= new PlateFigSide();
					this.Parts2	= new PlateFigSide();
					this.R		= 0.0;
				}

				public PlateCombine(ref PlateCombine vobjItem) : this()
				{
					PlateCombine objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public PlateCombine(PlateCombine vobjItem) : this(ref vobjItem) { }

				public static bool Comp(PlateCombine vobjItem1, PlateCombine vobjItem2, double vdblGosa)
				{
					if (vobjItem1.Parts1.PartsNo != vobjItem2.Parts1.PartsNo) { return false; }
					if (vobjItem1.Parts1.FigID != vobjItem2.Parts1.FigID) { return false; }
					if (vobjItem1.Parts2.PartsNo != vobjItem2.Parts2.PartsNo) { return false; }
					if (vobjItem1.Parts2.FigID != vobjItem2.Parts2.FigID) { return false; }

					if (zDLCAD.Comp.Dbl(vobjItem1.R, vobjItem2.R, vdblGosa) == false) { return false; }

					if (vobjItem1.ScSite_Ps != vobjItem2.ScSite_Ps) { return false; }
					if (vobjItem1.ScSite_Pe != vobjItem2.ScSite_Pe) { return false; }

					return true;
				}


				public void Copy(ref PlateCombine robjItem)
				{
					Parts1.Copy(ref robjItem.Parts1);
					Parts2.Copy(ref robjItem.Parts2);
					robjItem.R = this.R;
					robjItem.ScSite_Ps = this.ScSite_Ps;
					robjItem.ScSite_Pe = this.ScSite_Pe;
				}
			}


			//部材CAD
			public class PlateCAD : IDLCopy<PlateCAD>
			{
				public WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex = WeldCommon.WeldEnums.WeldBuiIndex.UpLeft;	//溶接部位Index
				public int							WeldMethodID = 0;						//溶接方法ID
				public WeldCommon.WeldEnums.WeldBui	WeldBui = WeldCommon.WeldEnums.WeldBui.None;	//溶接部位
				public double						WeldLength = 0;							//溶接長

				public PlateCAD()
				{
				}

				public PlateCAD(ref PlateCAD vobjItem) : this()
				{
					PlateCAD objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public PlateCAD(PlateCAD vobjItem) : this(ref vobjItem) { }

				public void Copy(ref PlateCAD robjItem)
				{
					robjItem.WeldBuiIndex	= this.WeldBuiIndex;
					robjItem.WeldMethodID	= this.WeldMethodID;
					robjItem.WeldBui		= this.WeldBui;
					robjItem.WeldLength		= this.WeldLength;
				}
			}


			//金物データ
			public class PatInfo : IDLCopy<PatInfo>
			{
				public int ShapeID;
				public string Name;
				public Enums.PatInfo_Type Type;
				public int PatShapeID;

				public PatInfo()
				{
					this.ShapeID	= 0;
					this.Name		= "";
					this.Type		= Enums.PatInfo_Type.None;
					this.PatShapeID = 0;
				}

				public PatInfo(ref PatInfo vobjItem) : this()
				{
					PatInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public PatInfo(PatInfo vobjItem) : this(ref vobjItem) { }

				public static bool Comp(PatInfo vobjItem1, PatInfo vobjItem2) 
				{
					if (vobjItem1.ShapeID != vobjItem2.ShapeID) { return false; }
					if (vobjItem1.Name != vobjItem2.Name) { return false; }
					if (vobjItem1.Type != vobjItem2.Type) { return false; }
					if (vobjItem1.PatShapeID != vobjItem2.PatShapeID) { return false; }

					return true;
				}

				public void Copy(ref PatInfo robjItem)
				{
					robjItem.ShapeID = this.ShapeID;
					robjItem.Name = this.Name;
					robjItem.Type = this.Type;
					robjItem.PatShapeID = this.PatShapeID;
				}
			}


			//継手情報
			public class JointBase_DataInfo : IDLCopy<JointBase_DataInfo>
			{
				public zLNSFDLiner.Enums.Figure2DSideConKind Kind;		//継手種類(「板」、「金物」)
				public byte No;												//どの継手か

				public JointBase_DataInfo()
				{
					this.Kind	= Enums.Figure2DSideConKind.Material;
					this.No		= 0;
				}

				public JointBase_DataInfo(ref JointBase_DataInfo vobjItem) : this()
				{
					JointBase_DataInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public JointBase_DataInfo(JointBase_DataInfo vobjItem) : this(ref vobjItem) { }


				public void Copy(ref JointBase_DataInfo robjItem)
				{
					robjItem.Kind = this.Kind;
					robjItem.No = this.No;
				}
			}


			//芯去情報抽象ベースクラス
			public class CoreDiaBaseInfo : IDLCopy<CoreDiaBaseInfo>
			{
				public int PlateNo;

				public CoreDiaBaseInfo()
				{
					this.PlateNo = 0;
				}

				public CoreDiaBaseInfo(ref CoreDiaBaseInfo vobjItem) : this()
				{
					CoreDiaBaseInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaBaseInfo(CoreDiaBaseInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaBaseInfo robjItem)
				{
					robjItem.PlateNo = this.PlateNo;
				}
			}


			//貫通芯抜き情報
			public class CoreDiaThroughEdgeInfo : IDLCopy<CoreDiaThroughEdgeInfo>
			{
				public PlateFigSide FigSide;
				public double EdgeValue;

				public CoreDiaThroughEdgeInfo()
				{
					this.FigSide	= new PlateFigSide();
					this.EdgeValue	= 0.0;
				}

				public CoreDiaThroughEdgeInfo(ref CoreDiaThroughEdgeInfo vobjItem) : this()
				{
					CoreDiaThroughEdgeInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaThroughEdgeInfo(CoreDiaThroughEdgeInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaThroughEdgeInfo robjItem)
				{
					this.FigSide.Copy(ref robjItem.FigSide);
					robjItem.EdgeValue = this.EdgeValue;
				}
			}


			//貫通芯抜き情報(1部材分)
			public class CoreDiaThroughOneInfo : IDLCopy<CoreDiaThroughOneInfo>
			{
				public int MaterialID;
                public Enums.MaterialFLGSite Site;
                public List<PlateFigSide> SideInfo;

				public CoreDiaThroughOneInfo()
				{
                    MaterialID=0;
					this.Site	 = Enums.MaterialFLGSite.Up;
					this.SideInfo = new List<PlateFigSide>();
				}

				public CoreDiaThroughOneInfo(ref CoreDiaThroughOneInfo vobjItem) : this()
				{
					CoreDiaThroughOneInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaThroughOneInfo(CoreDiaThroughOneInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaThroughOneInfo robjItem)
				{
                    robjItem.MaterialID = MaterialID;
					robjItem.Site	 = this.Site;
					robjItem.SideInfo.Clear();
					for (int i = 0; i < SideInfo.Count; i++)
					{
						robjItem.SideInfo.Add(new PlateFigSide(SideInfo[i]));
					}
				}
			}


			//貫通芯抜き情報(ジョイント部材1部材分)
			public class CoreDiaThroughJointOneInfo : IDLCopy<CoreDiaThroughJointOneInfo>
			{
				public int JointTID;					//継手TID Boxの場合はJointTIDではなくJointBoxTIDが設定される
				public byte PlateNo;                     //元部材の部材No
				public byte Combine_PartsNo;             //元部材のBinsID.FigSIDE.PartsNo

				public CoreDiaThroughJointOneInfo()
				{
					this.JointTID = 0;
					this.PlateNo = 0;
					this.Combine_PartsNo = 0;
				}

				public CoreDiaThroughJointOneInfo(ref CoreDiaThroughJointOneInfo vobjItem) : this()
				{
					CoreDiaThroughJointOneInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaThroughJointOneInfo(CoreDiaThroughJointOneInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaThroughJointOneInfo robjItem)
				{
					robjItem.JointTID = this.JointTID;
					robjItem.PlateNo = this.PlateNo;
					robjItem.Combine_PartsNo = this.Combine_PartsNo;
				}
			}


			//貫通芯抜き情報
			public class CoreDiaThroughInfo : CoreDiaBaseInfo, IDLCopy<CoreDiaThroughInfo>
			{
				public List<CoreDiaThroughEdgeInfo>		EdgeInfo;
				public List<CoreDiaThroughOneInfo>		OneInfo;
				public List<CoreDiaThroughJointOneInfo>	JointOneInfo;
				public int								Ready_BzMatID;

				public CoreDiaThroughInfo()
				{
					EdgeInfo	= new List<Types.CoreDiaThroughEdgeInfo>();
					OneInfo		= new List<Types.CoreDiaThroughOneInfo>();
					JointOneInfo = new List<Types.CoreDiaThroughJointOneInfo>();
					Ready_BzMatID = 0;
				}

				public CoreDiaThroughInfo(ref CoreDiaThroughInfo vobjItem) : this()
				{
					CoreDiaThroughInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaThroughInfo(CoreDiaThroughInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaThroughInfo robjItem)
				{
					CoreDiaBaseInfo robjClass = robjItem;
					base.Copy(ref robjClass);

					robjItem.EdgeInfo.Clear();
					for (int i = 0; i < EdgeInfo.Count; i++)
					{
						robjItem.EdgeInfo.Add(new Types.CoreDiaThroughEdgeInfo(EdgeInfo[i]));
					}

					robjItem.OneInfo.Clear();
					for (int i = 0; i < OneInfo.Count; i++)
					{
						robjItem.OneInfo.Add(new Types.CoreDiaThroughOneInfo(OneInfo[i]));
					}

					robjItem.JointOneInfo.Clear();
					for (int i = 0; i < JointOneInfo.Count; i++)
					{
						robjItem.JointOneInfo.Add(new Types.CoreDiaThroughJointOneInfo(JointOneInfo[i]));
					}

					robjItem.Ready_BzMatID = this.Ready_BzMatID;
				}
			}


			//インナー芯抜き情報
			public class CoreDiaInnerInfo : CoreDiaBaseInfo, IDLCopy<CoreDiaInnerInfo>
			{
				public Enums.CoreDiaInnerShape		Shape;
				public int							PartsNo1;
				public int							FaceNo1;
				public int							PartsNo2;
				public int							FaceNo2;
				public byte							InpGroupNo;                     //追加部材をグループ化　Copy時注意
				public int							MstID;
				public zLNSFDLiner.Enums.CoreDiaInnerPattern    Pattern;

				public CoreDiaInnerInfo()
				{
					Shape = zLNSFDLiner.Enums.CoreDiaInnerShape.Normal;
					PartsNo1 = -1;
					FaceNo1  = -1;
					PartsNo2 = -1;
					FaceNo2  = -1;
					InpGroupNo = 0;
					MstID	 = 0;
					Pattern	 = zLNSFDLiner.Enums.CoreDiaInnerPattern.IDia;
				}

				public CoreDiaInnerInfo(ref CoreDiaInnerInfo vobjItem) : this()
				{
					CoreDiaInnerInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaInnerInfo(CoreDiaInnerInfo vobjItem) : this(ref vobjItem) { }


				public void Copy(ref CoreDiaInnerInfo robjItem)
				{
					CoreDiaBaseInfo robjClass = robjItem;
					base.Copy(ref robjClass);

					robjItem.Shape		= this.Shape;
					robjItem.PartsNo1	= this.PartsNo1;
					robjItem.PartsNo2	= this.PartsNo2;
					robjItem.FaceNo1	= this.FaceNo1;
					robjItem.FaceNo2	= this.FaceNo2;
					robjItem.InpGroupNo	= this.InpGroupNo;
					robjItem.MstID		= this.MstID;
					robjItem.Pattern	= this.Pattern;
				}
			}


			//芯去情報
			public class CoreDiaInfo : IDLCopy<CoreDiaInfo>
			{
				public Enums.CoreDiaType		Type;						//芯抜き種類
				public List<CoreDiaBaseInfo>Plate;						//芯抜き情報

				public CoreDiaInfo()
				{
					this.Type  = Enums.CoreDiaType.Through;
					this.Plate = new List<CoreDiaBaseInfo>();
				}

				public CoreDiaInfo(ref CoreDiaInfo vobjItem) : this()
				{
					CoreDiaInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreDiaInfo(CoreDiaInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CoreDiaInfo robjItem)
				{
                    robjItem.Type = Type;
					robjItem.Plate.Clear();
					for (int i = 0; i < Plate.Count; i++)
					{
						switch (Type)
						{
							case Enums.CoreDiaType.Through:	//貫通芯抜きの場合(CoreDiaThroughInfo)
								var objThrough = (CoreDiaThroughInfo)this.Plate[i];
								robjItem.Plate.Add(new CoreDiaThroughInfo(ref objThrough));
								break;

							case Enums.CoreDiaType.Inner:		//インナー芯抜きの場合(CoreDiaInnerInfo)
								var objInner = (CoreDiaInnerInfo)this.Plate[i];
								robjItem.Plate.Add(new CoreDiaInnerInfo(ref objInner));
								break;

							case Enums.CoreDiaType.ReadyMade_TopPL:	//レディメイド天端PLの場合(CoreDiaBaseInfo)
								var obj = this.Plate[i];
								robjItem.Plate.Add(new CoreDiaBaseInfo(ref obj));
								break;

							default:
								break;
						}
					}
				}
			}


			//パネル情報部材
			public class CorePanelPlateInfo : IDLCopy<CorePanelPlateInfo>
			{
				public int							PlateNo;			//芯去の部材No
				public Enums.CorePanelPosition		Position;
				public byte							ThroughFaceNo;
				public PlateFigSide					ConNo_TDiaUp;		//T芯抜き 上フランジ(ConNo情報を格納)
				public PlateFigSide					ConNo_TDiaDn;		//T芯抜き 下フランジ(ConNo情報を格納)
				public PlateFigSide					ConNo_PlaneLF;		//母材接合板 左(ConNo情報を格納)
				public PlateFigSide					ConNo_PlaneRG;		//母材接合板 右(ConNo情報を格納)

				public CorePanelPlateInfo()
				{
					PlateNo		= 0;
					Position	= Enums.CorePanelPosition.Up;
					ThroughFaceNo = 0;
					ConNo_TDiaUp	= null;
					ConNo_TDiaDn	= null;
					ConNo_PlaneLF	= null;
					ConNo_PlaneRG	= null;
				}

				public CorePanelPlateInfo(ref CorePanelPlateInfo vobjItem) : this()
				{
					CorePanelPlateInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CorePanelPlateInfo(CorePanelPlateInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CorePanelPlateInfo robjItem)
				{
					robjItem.PlateNo	= this.PlateNo;
					robjItem.Position	= this.Position;
					robjItem.ThroughFaceNo = this.ThroughFaceNo;

					if (ConNo_TDiaUp == null) { robjItem.ConNo_TDiaUp = null; }
					else { robjItem.ConNo_TDiaUp = new PlateFigSide(ref this.ConNo_TDiaUp); }

					if (ConNo_TDiaDn == null) { robjItem.ConNo_TDiaDn = null; }
					else { robjItem.ConNo_TDiaDn = new PlateFigSide(ref this.ConNo_TDiaDn); }

					if (ConNo_PlaneLF == null) { robjItem.ConNo_PlaneLF = null; }
					else { robjItem.ConNo_PlaneLF = new PlateFigSide(ref this.ConNo_PlaneLF); }

					if (ConNo_PlaneRG == null) { robjItem.ConNo_PlaneRG = null; }
					else { robjItem.ConNo_PlaneRG = new PlateFigSide(ref this.ConNo_PlaneRG); }

				}
			}


			//パネル情報部材PL
			public class CorePanelPartsPLInfo : IDLCopy<CorePanelPartsPLInfo>
			{
				public BarModel.BarEnums.Shape		BzShape;
				public MaterialCoord				Coord;
				public List<CorePanelPlateInfo>		PlateInfo;	//板部材情報

				public CorePanelPartsPLInfo()
				{
					this.BzShape	= BarModel.BarEnums.Shape.PanelPL;
					Coord		= null;
					PlateInfo	= new List<Types.CorePanelPlateInfo>();
				}

				public CorePanelPartsPLInfo(ref CorePanelPartsPLInfo vobjItem) : this()
				{
					CorePanelPartsPLInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CorePanelPartsPLInfo(CorePanelPartsPLInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CorePanelPartsPLInfo robjItem)
				{
					robjItem.BzShape = BzShape;
					robjItem.Coord = new MaterialCoord(ref Coord);
					robjItem.PlateInfo.Clear();
					for (int i = 0; i < PlateInfo.Count; i++)
					{
						robjItem.PlateInfo.Add(new Types.CorePanelPlateInfo(PlateInfo[i]));
					}
				}
			}


			//パネル情報部品
			public class CorePanelPartsInfo : IDLCopy<CorePanelPartsInfo>
			{
				public int							BzInfoID;
				public bool							Spread;
				public int							MaterialNo;	//I規格 Buckling時はBzInfoIDではなく、このMaterialNOを使う

				public CorePanelPartsPLInfo			PLInfo;

				public CorePanelPartsInfo()
				{
					BzInfoID	= 0;
					Spread		= false;
					MaterialNo	=-1;
					PLInfo		= null;
				}

				public CorePanelPartsInfo(ref CorePanelPartsInfo vobjItem) : this()
				{
					CorePanelPartsInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CorePanelPartsInfo(CorePanelPartsInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CorePanelPartsInfo robjItem)
				{
					robjItem.BzInfoID = BzInfoID;
					robjItem.Spread = Spread;
					robjItem.MaterialNo = MaterialNo;

					if (PLInfo == null)
					{
						robjItem.PLInfo = null;
					}
					else
					{
						robjItem.PLInfo = new CorePanelPartsPLInfo(PLInfo);
					}
				}
			}


			//パネル芯抜き情報
			public class CorePanelInfo : IDLCopy<CorePanelInfo>
			{
				public int							TDiaUpNo;			//Up T芯の部材No
				public int							TDiaDnNo;			//Dn T芯の部材No
				public SteelMaster.Enums.MstKind	MstKind;			//規格部材の種類
				public int							MstID;				//規格部材のID
				public BarModel.BarEnums.Pair		Pair;				//対で生成する
				public Enums.CoreColUD				ColUD;				//どちら側のパネル支点か？

				public List<CorePanelPartsInfo>	PartsInfo;

				public CorePanelInfo()
				{
					TDiaUpNo	= 0;
					TDiaDnNo	= 0;
					MstKind		= SteelMaster.Enums.MstKind.None;
					MstID		= 0;
					Pair		= BarModel.BarEnums.Pair.Paired;
					ColUD		= Enums.CoreColUD.ColumnDn;
					PartsInfo	= new List<Types.CorePanelPartsInfo>();
				}

				public CorePanelInfo(ref CorePanelInfo vobjItem) : this()
				{
					CorePanelInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CorePanelInfo(CorePanelInfo vobjItem) : this(ref vobjItem) { }

				public void Copy(ref CorePanelInfo robjItem)
				{
					robjItem.TDiaUpNo = TDiaUpNo;
					robjItem.TDiaDnNo = TDiaDnNo;
					robjItem.MstKind = MstKind;
					robjItem.MstID = MstID;
					robjItem.Pair = this.Pair;
					robjItem.ColUD = this.ColUD;

					robjItem.PartsInfo.Clear();
					for (int i = 0; i < PartsInfo.Count; i++)
					{
						robjItem.PartsInfo.Add(new Types.CorePanelPartsInfo(PartsInfo[i]));
					}
				}
			}


			//貫通梁生成データ
			public partial class CoreThroughBeamInfo : IDLCopy<CoreThroughBeamInfo>
			{
				public int	MaterialID;				//規格梁の場合の元のMaterialID
				public int	TDiaUpNo;				//Up T芯の部材No
				public int	TDiaDnNo;				//Dn T芯の部材No
				public int	FlgUpPlateNo;
				public int	FlgDnPlateNo;
				public int	WebPlateNo;

				public CoreThroughBeamInfo()
				{
					MaterialID	= 0;
					TDiaUpNo	= 0;
					TDiaDnNo	= 0;
					FlgUpPlateNo=-1;
					FlgDnPlateNo=-1;
					WebPlateNo	=-1;
				}

				public CoreThroughBeamInfo(ref CoreThroughBeamInfo vobjItem) : this()
				{
					CoreThroughBeamInfo objThis = this;
					vobjItem.Copy(ref objThis);
				}
				
				public CoreThroughBeamInfo(CoreThroughBeamInfo vobjItem) : this(ref vobjItem) { }
			}
		}
	}
}
