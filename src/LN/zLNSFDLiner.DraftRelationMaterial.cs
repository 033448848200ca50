/*
 * Works out how a secondary member sits against a main member for drawing. It returns their
 * relation (parallel, vertical or other), a use category, the face number touched on each member,
 * whether the two faces lie flush, and whether one section lies inside the other.
 * Get_Draft_RelationMaterial loads both members through the passed zLNSFDLiner and turns a
 * SecMaterial child into a temporary Material. It then orders the pair so the higher-ranked
 * section shape takes the main role. The rest works in a frame laid along the main core: a cutting
 * plane through a point on that core gives 2D section outlines, child points are scored against
 * the main's four face regions, and the chosen faces drive the join, inside and use checks. A
 * failed lookup, a curved member or no interference gives null, and the face numbers are swapped
 * back at the end when the pair was reordered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SteelFrame;


namespace LN
{
	public partial class zLNSFDLiner
	{
		/// <summary>
		/// Returns null when either member cannot be fetched or is not straight, when the child
		/// type is neither Material nor SecMaterial, or when the reshaped main box does not
		/// interfere with the child. Face numbers run 1..4 for the right, upper, left and lower
		/// sides (see the switch near the end), with 0 when no face was found. vbytView_MainFaceNo
		/// only trims the face regions used in the face search.
		/// </summary>
		public static Types.ResultDraft_RelationMaterial Get_Draft_RelationMaterial(zLNSFDLiner vobj_zLNSFDLiner,Enums.DataType venmChildType, int vintChildID,int vintMainID, byte vbytView_MainFaceNo)
		{
			
			// The new value is replaced by the out parameter, and a failed lookup ends the method
			// with null.
			Types.Material intmeiMaterial = new Types.Material();
			if (vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintMainID, out intmeiMaterial) == false) { return null; }

			// Only straight members are handled, because all later geometry treats each core as
			// one line.
			if (intmeiMaterial.LineKind != Enums.MaterialCoordKind.Straight) { return null; }


			Types.Material child_Material;
			Types.SecMaterial child_SecMaterial;
			if (venmChildType == Enums.DataType.Material)
			{
				if (vobj_zLNSFDLiner.Get_Material(Enums.IDKind.ID, vintChildID, out child_Material) == false) { return null; }
				if (child_Material.LineKind != Enums.MaterialCoordKind.Straight) { return null; }

			}
			else if (venmChildType == Enums.DataType.SecMaterial)
			{
				if (vobj_zLNSFDLiner.Get_SecMaterial(Enums.IDKind.ID, vintChildID, out child_SecMaterial) == false) { return null; }
				if (child_SecMaterial.LineKind != Enums.MaterialCoordKind.Straight) { return null; }

				// A SecMaterial child is rebuilt as a Material so the rest of the method treats
				// both child kinds alike. Its InpType SecRaiseBz is later read as Girder when the
				// input types are compared.
				child_Material = new Types.Material();
				child_Material.InpType = Enums.InpType.SecRaiseBz;
				child_Material.Pair = child_SecMaterial.Pair;
				child_Material.Set = child_SecMaterial.Set;
				child_Material.LineKind = child_SecMaterial.LineKind;
				child_Material.BaseLine = new Geometry.zDL_3DLine((Geometry.zDL_3DLine)child_SecMaterial.BaseLine);
				child_Material.Coord = new Types.MaterialCoord((Types.MaterialCoord)child_SecMaterial.Coord);
				child_Material.Parts = new List<Types.MaterialParts>();
				// Each part is re-created through the MaterialParts constructor. Parts[0] of both
				// members is read below without a count check, so each member needs at least one
				// part.
				for (int intCC = 0; intCC < child_SecMaterial.Parts.Count;intCC++ )
				{
					child_Material.Parts.Add( new Types.MaterialParts( child_SecMaterial.Parts[intCC]) );
				}
			}
			else
			{
				// Any other child data type gives null.
				return null;
			}

			// Set when the two members trade roles, so the face numbers can be swapped back before
			// returning.
			bool boo_Arrangement=false;

			// Index 0 holds the main's first-part section and index 1 the child's; the
			// Get_BzMaterial results are not checked. This array is not swapped with the members,
			// so it keeps the caller's order.
			BarModel.BarTypes.Material[] SFBz_Material = new SteelFrame.BarModel.BarTypes.Material[2];
			vobj_zLNSFDLiner.Get_BzMaterial( intmeiMaterial.Parts[0].BzMatID, out SFBz_Material[0]);
			vobj_zLNSFDLiner.Get_BzMaterial( child_Material.Parts[0].BzMatID, out SFBz_Material[1]);


			int[] _intRank ={ 0, 0 };
			for (int intCC = 0; intCC < SFBz_Material.Length;intCC++){

                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_H) { _intRank[intCC]=100; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_C) { _intRank[intCC]=100; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Oth_Rect) { _intRank[intCC]=100; continue;}

                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_I) { _intRank[intCC]=50; continue;}

                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_RF) { _intRank[intCC]=49; continue;}

                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_T) { _intRank[intCC]=90; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_L) { _intRank[intCC]=90; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Group_Line) { _intRank[intCC]=80; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Steel_Column) { _intRank[intCC]=69; continue;}
                if (SFBz_Material[intCC].Shape == BarModel.BarEnums.Shape.Steel_Girder) { _intRank[intCC]=70; continue;}

			  }

			if (_intRank[0] < _intRank[1]){
				Geometry.CommonUtil.Swap(ref intmeiMaterial, ref child_Material);
				boo_Arrangement = true;
			}else if (_intRank[0] == _intRank[1])
			{
				// On equal rank the larger V*H product from GetMatVH wins, using each member's
				// first-part Set. Example: 300x150 (45000) against 200x100 (20000) keeps the
				// order. A swap happens only when the products differ beyond Comp.Dbl tolerance
				// and the main's is the smaller.
				double[] _dblVH = new double[2];

				double[] _dblV = new double[2];
				double[] _dblH = new double[2];

				zLNMaterialRect.GetMatVH(ref SFBz_Material[0], intmeiMaterial.Parts[0].Set, out _dblV[0], out _dblH[0]);
				zLNMaterialRect.GetMatVH(ref SFBz_Material[1], child_Material.Parts[0].Set, out _dblV[1], out _dblH[1]);
				_dblVH[0] = _dblV[0] * _dblH[0];
				_dblVH[1] = _dblV[1] * _dblH[1];
				if (Geometry.zDLCAD.Comp.Dbl(_dblVH[0],_dblVH[1])==false && _dblVH[0]< _dblVH[1] ){
					Geometry.CommonUtil.Swap(ref intmeiMaterial, ref child_Material);
					boo_Arrangement = true;
				}

			}

			// This distance is applied as -200 to the conditional end-plane offsets and to all
			// four Transform_Thick sides of the main box.
			var mdbl_EExtThick = 200.0d;



			// intmeiExt is the child's coord and is used unchanged. Only the main's working coord
			// is rebuilt through the MaterialCoord constructor and reshaped before the
			// interference test.
			Types.MaterialCoord intmeiCoord = (Types.MaterialCoord)intmeiMaterial.Coord;
			Types.MaterialCoord intmeiExt = (Types.MaterialCoord)child_Material.Coord;
			intmeiCoord = new Types.MaterialCoord(ref intmeiCoord);

			var _zDLPlane_L=new Geometry.zDLPlane3D();
			var _zDLPlane_R=new Geometry.zDLPlane3D();

			// End planes through three frame corners at the start (Ps) and at the end (Pe) of the
			// main member. The main box is cut to these planes after the thickness change.
			_zDLPlane_L.CalcPlane(ref intmeiCoord.FrameLD.Ps,ref intmeiCoord.FrameRD.Ps,ref intmeiCoord.FrameLU.Ps);
			_zDLPlane_R.CalcPlane (ref intmeiCoord.FrameRD.Pe, ref intmeiCoord.FrameLD.Pe, ref intmeiCoord.FrameRU.Pe);


			// When the start connects to a grid, floor, street or keyplan, the start plane is
			// offset by -200, and the end (RG) follows the same rule. Any other connection kind
			// leaves the plane at the frame end.
			if(intmeiMaterial.LF.Kind==Enums.MaterialConnectKind.Grid||
			   intmeiMaterial.LF.Kind==Enums.MaterialConnectKind.Floor||
			   intmeiMaterial.LF.Kind==Enums.MaterialConnectKind.Street||
			   intmeiMaterial.LF.Kind==Enums.MaterialConnectKind.Keyplan)
			{

				_zDLPlane_L.OffsetCalcPlane( -mdbl_EExtThick);
			}

			if(intmeiMaterial.RG.Kind==Enums.MaterialConnectKind.Grid||
			   intmeiMaterial.RG.Kind==Enums.MaterialConnectKind.Floor||
			   intmeiMaterial.RG.Kind==Enums.MaterialConnectKind.Street||
			   intmeiMaterial.RG.Kind==Enums.MaterialConnectKind.Keyplan)
			{

				_zDLPlane_R.OffsetCalcPlane( -mdbl_EExtThick );
			}



			// All four sides get the same -200 change before the ends are trimmed, so the test
			// below uses the reshaped box and not the member as stored.
			intmeiCoord.Transform_Thick( -mdbl_EExtThick ,-mdbl_EExtThick, -mdbl_EExtThick, -mdbl_EExtThick);

			intmeiCoord.Transform_CutPlane3D(ref _zDLPlane_L, Enums.MaterialEdge.Start);
			intmeiCoord.Transform_CutPlane3D(ref _zDLPlane_R, Enums.MaterialEdge.End);

			bool _boo_InterFere = true;
			// With no interference the members are treated as unrelated and null is returned.
			_boo_InterFere = Interference.InterferenceChecker.CheckInterfere(ref intmeiCoord,ref intmeiExt);

			if (_boo_InterFere == false) {
				return null;
			}

			// Starts as Etc. The coplanarity checks can set Parallel; otherwise the angle later
			// gives Vertical or keeps Etc.
			Enums.DraftRelationMaterial _enmRelation = Enums.DraftRelationMaterial.Etc;



			Geometry.zDL_3DPoint _zDL3D_Ps = new Geometry.zDL_3DPoint();
			
			// Both core lines come from the stored Coord objects, not from the reshaped
			// intmeiCoord.
			Geometry.zDL_3DLine intmeiDL_3DLineObj = ((Types.MaterialCoord)intmeiMaterial.Coord).Core;
			Geometry.zDL_3DLine childDL_3DLineObj = ((Types.MaterialCoord)child_Material.Coord).Core;

			Geometry.zDL_3DPoint[] _zDL3DLine_Vec = new Geometry.zDL_3DPoint[2];
			Geometry.Geometry3D.Vector.LineUnit(ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe,ref _zDL3DLine_Vec[0]);
			Geometry.Geometry3D.Vector.LineUnit(ref childDL_3DLineObj.Ps, ref childDL_3DLineObj.Pe,ref _zDL3DLine_Vec[1]);

			// The angle between the two core directions is folded by DEG90to90 and made
			// non-negative before the 45 and 90 degree checks.
			var _dblAng = Geometry.Geometry3D.Angle.Vector2(ref _zDL3DLine_Vec[0], ref _zDL3DLine_Vec[1]);
			_dblAng = Math.Abs(Geometry.zDLCAD.Conv.DEG90to90(_dblAng));


			 
			// Post is compared as Column and SecRaiseBz as Girder, so a converted SecMaterial
			// child matches a girder main. The parallel tests run only when these normalised types
			// match.
			Enums.InpType _enmInpType= Enums.InpType.Node;
			Enums.InpType _enmInpType_Ext= Enums.InpType.Node;
			for (var CC = 0; CC < 2; CC++) {
				Enums.InpType _enmInpType_Cs= Enums.InpType.Node;
				if (CC==0) {
					_enmInpType_Cs = intmeiMaterial.InpType;
				} else {
					_enmInpType_Cs = child_Material.InpType;
				}
				if (_enmInpType_Cs == Enums.InpType.Post) {
					_enmInpType_Cs = Enums.InpType.Column;
				} else if (_enmInpType_Cs == Enums.InpType.SecRaiseBz) {
					_enmInpType_Cs = Enums.InpType.Girder;

				}


				if (CC==0) {
					_enmInpType = _enmInpType_Cs;
				} else {
					_enmInpType_Ext = _enmInpType_Cs;
				}
			}


			// Parallel is considered only for matching input types and an angle below 45. An angle
			// equal to 45 within Comp.DEG tolerance is excluded.
			if (_enmInpType == _enmInpType_Ext && Geometry.zDLCAD.Comp.DEG (_dblAng, 45) == false && _dblAng <= 45) {

				// First check, coplanar cores: a plane is built through the main core and a child
				// end that is off the main line, and the other child end must lie on it within
				// 0.1. If both child ends are on the main line, the cores are collinear and count
				// as Parallel.
				if (Geometry.Geometry3D.Check.LineOnPoint(ref childDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe) == false) {


					Geometry.zDLPlane3D intmei_Plane3D = new Geometry.zDLPlane3D();
					intmei_Plane3D.CalcPlane (ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe, ref childDL_3DLineObj.Ps);

					if(intmei_Plane3D.Chk_RelationPoint(ref childDL_3DLineObj.Pe,0.1)==Geometry.zDLPlane3D.enm.PosKind.On){
						_enmRelation = Enums.DraftRelationMaterial.Parallel;
					}

				} else {

					if (Geometry.Geometry3D.Check.LineOnPoint (ref childDL_3DLineObj.Pe, ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe) == false) {

						Geometry.zDLPlane3D intmei_Plane3D = new Geometry.zDLPlane3D();
						intmei_Plane3D.CalcPlane (ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe, ref childDL_3DLineObj.Pe);

						if(intmei_Plane3D.Chk_RelationPoint(ref childDL_3DLineObj.Ps,0.1)==Geometry.zDLPlane3D.enm.PosKind.On){
							_enmRelation = Enums.DraftRelationMaterial.Parallel;
						}

					} else {

						_enmRelation = Enums.DraftRelationMaterial.Parallel;
					}
				}

				// Second check, for skew cores. The child core is brought into a frame anchored at
				// the main start, turned by the core's XY angle M and elevation N, then rolled by
				// O, the XZ angle of the upper edge LU-RU after the first two turns. If the
				// child's ends then share Y, or share Z, within 0.1, the relation is Parallel.
				if (_enmRelation != Enums.DraftRelationMaterial.Parallel) {

					Geometry.zDLAffine3D _zDLAffine3D=new Geometry.zDLAffine3D();
					Types.MaterialCoord _intmeiMatCoord = (Types.MaterialCoord)intmeiMaterial.Coord;
					double _dblM=Geometry.Geometry3D.Angle.Line(ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
					double _dblN=Geometry.Geometry3D.Angle.PlaneXY_Z(ref intmeiDL_3DLineObj.Ps, ref intmeiDL_3DLineObj.Pe );

					
					_zDLAffine3D.Move(-intmeiDL_3DLineObj.Ps.X,-intmeiDL_3DLineObj.Ps.Y,-intmeiDL_3DLineObj.Ps.Z);
					_zDLAffine3D.RotateZ(-_dblM);
					_zDLAffine3D.RotateY( _dblN);
					
					
					
					Geometry.zDL_3DLine _zDL_3DLine=new Geometry.zDL_3DLine(ref _intmeiMatCoord.FrameLU.Ps ,ref _intmeiMatCoord.FrameRU.Ps);
					_zDL_3DLine.Transform_Affine3D(ref _zDLAffine3D );
					
					double _dblO=Geometry.Geometry3D.Angle.Line(ref _zDL_3DLine.Ps, ref _zDL_3DLine.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ);
					
					_zDLAffine3D.RotateX(-_dblO);





					Geometry.zDL_3DLine _zDL_3DLine_Cs=new Geometry.zDL_3DLine(ref childDL_3DLineObj);
					_zDL_3DLine_Cs.Transform_Affine3D(ref _zDLAffine3D );
					
					if(Geometry.zDLCAD.Comp.Dbl(_zDL_3DLine_Cs.Ps.Y,_zDL_3DLine_Cs.Pe.Y,0.1) ){
						_enmRelation = Enums.DraftRelationMaterial.Parallel;
					}else if( Geometry.zDLCAD.Comp.Dbl(_zDL_3DLine_Cs.Ps.Z,_zDL_3DLine_Cs.Pe.Z,0.1))
					{
						_enmRelation = Enums.DraftRelationMaterial.Parallel;
					}else{
						
						
						// The same test is repeated from the child's own frame against the main
						// core, so either member lying flat in the other's frame is enough.
						Geometry.zDLAffine3D _zDLAffine3D_Inverse=new Geometry.zDLAffine3D();
						Types.MaterialCoord _intmei_ChildMatCoord = (Types.MaterialCoord)child_Material.Coord;
						double _dblMC=Geometry.Geometry3D.Angle.Line(ref childDL_3DLineObj.Ps, ref childDL_3DLineObj.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
						double _dblNC=Geometry.Geometry3D.Angle.PlaneXY_Z(ref childDL_3DLineObj.Ps, ref childDL_3DLineObj.Pe );

						
						_zDLAffine3D_Inverse.Move(-childDL_3DLineObj.Ps.X,-childDL_3DLineObj.Ps.Y,-childDL_3DLineObj.Ps.Z);
						_zDLAffine3D_Inverse.RotateZ(-_dblMC);
						_zDLAffine3D_Inverse.RotateY( _dblNC);
						
						
						
						Geometry.zDL_3DLine _zDL_3DLine_ChildMatCoord=new Geometry.zDL_3DLine(ref _intmei_ChildMatCoord.FrameLU.Ps ,ref _intmei_ChildMatCoord.FrameRU.Ps);
						_zDL_3DLine_ChildMatCoord.Transform_Affine3D(ref _zDLAffine3D_Inverse );
						
						double _dblOO=Geometry.Geometry3D.Angle.Line(ref _zDL_3DLine_ChildMatCoord.Ps, ref _zDL_3DLine_ChildMatCoord.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ);
						
						_zDLAffine3D_Inverse.RotateX(-_dblOO);



						Geometry.zDL_3DLine _zDL_3DLine_InterCs=new Geometry.zDL_3DLine(ref intmeiDL_3DLineObj);
						_zDL_3DLine_InterCs.Transform_Affine3D(ref _zDLAffine3D_Inverse );

						if(Geometry.zDLCAD.Comp.Dbl(_zDL_3DLine_InterCs.Ps.Y,_zDL_3DLine_InterCs.Pe.Y,0.1) ){
							_enmRelation = Enums.DraftRelationMaterial.Parallel;
						}else if( Geometry.zDLCAD.Comp.Dbl(_zDL_3DLine_InterCs.Ps.Z,_zDL_3DLine_InterCs.Pe.Z,0.1))
						{
							_enmRelation = Enums.DraftRelationMaterial.Parallel;
						}


					}

				}
			}


				// Runs for every pair not found Parallel, including mismatched input types and
				// angles of 45 or more. About 90 degrees gives Vertical and anything else Etc.
				// Example: a column and a girder at 30 degrees never enter the parallel block and
				// end as Etc.
				if (_enmRelation != Enums.DraftRelationMaterial.Parallel) {
					
					
					if (Geometry.zDLCAD.Comp.DEG (_dblAng, 90) == true) {
						_enmRelation = Enums.DraftRelationMaterial.Vertical;
					} else {
						_enmRelation = Enums.DraftRelationMaterial.Etc;
					}
				}




			// _zDL3D_Cros becomes the point on the main core where every section below is taken.
			Geometry.zDL_3DPoint _zDL3D_Vec = new Geometry.zDL_3DPoint();
			Geometry.zDL_3DPoint _zDL3D_Cros = new Geometry.zDL_3DPoint();


			Types.MaterialCoord _intmei_MatCoord = (Types.MaterialCoord)intmeiMaterial.Coord;
			Types.MaterialCoord _intChild_MatCoord = (Types.MaterialCoord)child_Material.Coord;


			// Parallel members: the child core's midpoint is dropped onto the main core line by
			// Cross.PointToLine.
			if (_enmRelation == Enums.DraftRelationMaterial.Parallel) {
				Geometry.Geometry3D.MidPos.Line (ref _intChild_MatCoord.Core.Ps, ref _intChild_MatCoord.Core.Pe, ref _zDL3D_Ps);

				Geometry.Geometry3D.Cross.PointToLine (ref _intmei_MatCoord.Core.Ps, ref _intmei_MatCoord.Core.Pe, ref _zDL3D_Ps ,ref _zDL3D_Cros);

			}else{
				// Other members: the main-start frame is rolled by the child core's XZ angle, and
				// the child core is converted into it. LineToValueX is called with 0 on its XY
				// projection to get the crossing X. That local point, with Y and Z set to 0, is
				// returned to model space by ConvertDirectInverse, which CreateInverseMatrix
				// prepares.
				Geometry.zDLAffine3D _zDLAffine3D=new Geometry.zDLAffine3D();
				double _dblM=Geometry.Geometry3D.Angle.Line(ref _intmei_MatCoord.Core.Ps, ref _intmei_MatCoord.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
				double _dblN=Geometry.Geometry3D.Angle.PlaneXY_Z(ref _intmei_MatCoord.Core.Ps, ref _intmei_MatCoord.Core.Pe );

				
				_zDLAffine3D.Move(-_intmei_MatCoord.Core.Ps.X,-_intmei_MatCoord.Core.Ps.Y,-_intmei_MatCoord.Core.Ps.Z);
				_zDLAffine3D.RotateZ(-_dblM);
				_zDLAffine3D.RotateY( _dblN);
				
				
				
				Geometry.zDL_3DLine _zDL_3DLine=new Geometry.zDL_3DLine(ref _intChild_MatCoord.Core);
				_zDL_3DLine.Transform_Affine3D(ref _zDLAffine3D );
				
				double _dblO=Geometry.Geometry3D.Angle.Line(ref _zDL_3DLine.Ps, ref _zDL_3DLine.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ);
				
				_zDLAffine3D.RotateX(-_dblO);
				
				_zDLAffine3D.CreateInverseMatrix();
				
				
				Geometry.zDL_3DLine _zDL_3DLine_Cs=new Geometry.zDL_3DLine(ref _intChild_MatCoord.Core);
				_zDL_3DLine_Cs.Transform_Affine3D(ref _zDLAffine3D );

				Geometry.zDL_Line _zDL_Line=new Geometry.zDL_Line();
				
				Geometry.Geometry3D.Conv.Point3DTo2D(ref _zDL_3DLine_Cs.Ps,Geometry.Geometry3D.enm.ConvPlane.XY,ref _zDL_Line.Ps );
				Geometry.Geometry3D.Conv.Point3DTo2D(ref _zDL_3DLine_Cs.Pe,Geometry.Geometry3D.enm.ConvPlane.XY,ref _zDL_Line.Pe );
				_zDL3D_Cros.Y = 0.0d;
				_zDL3D_Cros.Z = 0.0d;

				Geometry.zDLCAD.Cross.LineToValueX(ref _zDL_Line.Ps ,ref _zDL_Line.Pe,0,ref _zDL3D_Cros.X);


				_zDLAffine3D.ConvertDirectInverse(ref _zDL3D_Cros);

			}


			// The cutting plane is built from the main core's unit direction and the cross point.
			// All section outlines below are taken in this plane.
			Geometry.Geometry3D.Vector.LineUnit(ref _intmei_MatCoord.Core.Ps,ref _intmei_MatCoord.Core.Pe,ref _zDL3D_Vec);
			Geometry.zDLPlane3D _zDLPlane3D=new Geometry.zDLPlane3D();
			_zDLPlane3D.CalcPlaneVector( ref _zDL3D_Vec, ref _zDL3D_Cros);


			// 0 means no face was found. Both values stay 0 if the face search fails.
			byte _bytIntFaceNo = 0;

			byte _bytChildFaceNo = 0;


			Types.MaterialCoord _intmei_MatCoordOffset = (Types.MaterialCoord)intmeiMaterial.Coord;
			Types.MaterialCoord _child_MatCoordOffset = (Types.MaterialCoord)child_Material.Coord;


			// Face frame: the main start at the origin, turned by core angles M and N, and rolled
			// by the upper edge's XZ angle only when that angle is not about 0. Section points are
			// converted with ConvertDirect and projected to XZ, which gives 2D outlines in the
			// main's cross-section.
			Geometry.zDLAffine3D _zDLAffine3D_Face=new Geometry.zDLAffine3D();
			
			double _dblM_Face=Geometry.Geometry3D.Angle.Line(ref _intmei_MatCoordOffset.Core.Ps, ref _intmei_MatCoordOffset.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
			double _dblN_Face=Geometry.Geometry3D.Angle.PlaneXY_Z(ref _intmei_MatCoordOffset.Core.Ps, ref _intmei_MatCoordOffset.Core.Pe );

			
			_zDLAffine3D_Face.Move(-_intmei_MatCoordOffset.Core.Ps.X,-_intmei_MatCoordOffset.Core.Ps.Y,-_intmei_MatCoordOffset.Core.Ps.Z);
			_zDLAffine3D_Face.RotateZ(-_dblM_Face);
			_zDLAffine3D_Face.RotateY( _dblN_Face);
			
			
			
			Geometry.zDL_3DLine _zDL_3DLine_Face=new Geometry.zDL_3DLine(ref _intmei_MatCoordOffset.FrameLU.Ps ,ref _intmei_MatCoordOffset.FrameRU.Ps);
			_zDL_3DLine_Face.Transform_Affine3D(ref _zDLAffine3D_Face );
			
			double _dblO_Face=Geometry.Geometry3D.Angle.Line(ref _zDL_3DLine_Face.Ps, ref _zDL_3DLine_Face.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ);
			
			if(Geometry.zDLCAD.Comp.DEG(_dblO_Face,0)==false){
				_zDLAffine3D_Face.RotateX(-_dblO_Face);
			}
			
			_zDLAffine3D_Face.CreateInverseMatrix();
			
			
			
			
			// Maps face number 1..4 to the lines that bound that face's region. Each line holds a
			// base point in Ps and a unit direction, not an end point, in Pe.
			var _zDLLine_MatCoord=new Dictionary<byte ,List<Geometry.zDL_Line>>();
			
			Geometry.zDL_3DPoint[] _zDL3DLines = new Geometry.zDL_3DPoint[4];
			
			Types.MaterialCoord _intmei_CrossMatCoord;
			// Main section corners at the cross point, in the order LU, LD, RD, RU;
			// CrossPlaneToLine uses a 0.001 tolerance.
			Get_CrossMaterialCoord(ref intmeiMaterial, ref _zDL3D_Cros, ref _zDL3D_Vec , out _intmei_CrossMatCoord);
			
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoord.FrameLU.Ps, ref _intmei_CrossMatCoord.FrameLU.Pe, ref _zDL3DLines [0],0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoord.FrameLD.Ps, ref _intmei_CrossMatCoord.FrameLD.Pe, ref _zDL3DLines [1],0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoord.FrameRD.Ps, ref _intmei_CrossMatCoord.FrameRD.Pe, ref _zDL3DLines [2],0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoord.FrameRU.Ps, ref _intmei_CrossMatCoord.FrameRU.Pe, ref _zDL3DLines [3],0.001);
			
			Geometry.zDL_Point[] _zDLLines =new Geometry.zDL_Point[4];
			
			for (var CC = 0; CC < _zDL3DLines.Length; CC++) {
				
				_zDLAffine3D_Face.ConvertDirect (ref _zDL3DLines[CC]);
				Geometry.Geometry3D.Conv.Point3DTo2D(ref _zDL3DLines[CC],Geometry.Geometry3D.enm.ConvPlane.XZ,ref _zDLLines[CC] );
			}
			
			// Each face line starts at a corner and takes the direction of its edge turned by -90
			// degrees. RD-RU is face 1, RU-LU face 2, LU-LD face 3 and LD-RD face 4, matching the
			// frame edges used for the face normals further down.
			var _zDL_LineA=new Geometry.zDL_Line(ref _zDLLines[2],ref _zDLLines[3]);
			Geometry.zDLCAD.Rotate.Point(ref _zDL_LineA.Ps, -90, ref _zDL_LineA.Pe);
			
			var _zDL_LinePlus =new Geometry.zDL_Line( ref _zDL_LineA );
			Geometry.zDLCAD.Vector.LineUnit(ref _zDL_LineA.Ps, ref _zDL_LineA.Pe,ref _zDL_LinePlus.Pe);
			
			
			var _zDL_LineB=new Geometry.zDL_Line(ref _zDLLines[3],ref _zDLLines[0]);
			Geometry.zDLCAD.Rotate.Point(ref _zDL_LineB.Ps, -90, ref _zDL_LineB.Pe);
			
			var _zDL_LineMinas =new Geometry.zDL_Line(ref _zDL_LineB );
			Geometry.zDLCAD.Vector.LineUnit(ref _zDL_LineB.Ps, ref _zDL_LineB.Pe,ref _zDL_LineMinas.Pe);
			
			
			var _zDL_LineC=new Geometry.zDL_Line(ref _zDLLines[0],ref _zDLLines[1]);
			Geometry.zDLCAD.Rotate.Point(ref _zDL_LineC.Ps, -90, ref _zDL_LineC.Pe);
			
			var _zDL_LineSide =new Geometry.zDL_Line(ref _zDL_LineC );
			Geometry.zDLCAD.Vector.LineUnit(ref _zDL_LineC.Ps, ref _zDL_LineC.Pe,ref _zDL_LineSide.Pe);
			
			
			var _zDL_LineD=new Geometry.zDL_Line(ref _zDLLines[1],ref _zDLLines[2] );
			Geometry.zDLCAD.Rotate.Point(ref _zDL_LineD.Ps, -90, ref _zDL_LineD.Pe );
			
			var _zDL_LineBack=new Geometry.zDL_Line( ref _zDL_LineD );
			Geometry.zDLCAD.Vector.LineUnit(ref _zDL_LineD.Ps, ref _zDL_LineD.Pe,ref _zDL_LineBack.Pe);
			
			
			var _zDLLine_Four=new Geometry.zDL_Line[4];
			_zDLLine_Four[0]=new Geometry.zDL_Line( ref  _zDL_LinePlus );
			_zDLLine_Four[1]=new Geometry.zDL_Line( ref   _zDL_LineMinas );
			_zDLLine_Four[2]=new Geometry.zDL_Line( ref  _zDL_LineSide );
			_zDLLine_Four[3]=new Geometry.zDL_Line( ref   _zDL_LineBack );

			// A face region is bounded by the face's own line plus both neighbours' lines with
			// reversed directions. Neighbours wrap around, so face 1 uses faces 4 and 2, and face
			// 4 uses faces 3 and 1.
			for (var CC = 0; CC < _zDLLine_Four.Length; CC++) {
				
				var list_Beam = new List<Geometry.zDL_Line>();
				
				list_Beam.Add (new Geometry.zDL_Line (ref _zDLLine_Four [CC]));
				
				var kk = CC - 1;
				if (kk < 0) {
					kk = _zDLLine_Four.Length - 1;
				}
				
				list_Beam.Add (new Geometry.zDL_Line (ref _zDLLine_Four [kk]));
				// Negating Pe reverses the neighbour's side test for this face's region.
				list_Beam [list_Beam.Count - 1].Pe.X *= -1;
				list_Beam [list_Beam.Count - 1].Pe.Y *= -1;
				
				var ll = CC + 1;
				if (ll > _zDLLine_Four.Length - 1) {
					ll = 0;
				}
				list_Beam.Add (new Geometry.zDL_Line (ref _zDLLine_Four [ll]));
				list_Beam [list_Beam.Count - 1].Pe.X *= -1;
				list_Beam [list_Beam.Count - 1].Pe.Y *= -1;
				
				_zDLLine_MatCoord.Add ((byte)(CC + 1), list_Beam);
				
				
			}

			if (intmeiMaterial.Pair == BarModel.BarEnums.Pair.Single && intmeiMaterial.Parts.Count == 1) {
				BarModel.BarTypes.Material _zSFMaterial;
				vobj_zLNSFDLiner.Get_BzMaterial (intmeiMaterial.Parts [0].BzMatID, out _zSFMaterial);
				if (_zSFMaterial.Shape == BarModel.BarEnums.Shape.Group_T || _zSFMaterial.Shape == BarModel.BarEnums.Shape.Group_L || _zSFMaterial.Shape == BarModel.BarEnums.Shape.Group_I || _zSFMaterial.Shape == BarModel.BarEnums.Shape.Group_RF) {
					Geometry.zDL_3DLine _zDL_3DLineWeb;
					Geometry.zDL_3DLine _zDL_3DLineKunkei;
					
					msubGet_WebLine (intmeiMaterial.Parts [0], out _zDL_3DLineWeb, out _zDL_3DLineKunkei);
					var _zDL_LineAreaX = new Geometry.zDL_Line ();
					var _zDL_3DLines2 = new Geometry.zDL_3DPoint[2];


					_zDLPlane3D.CrossPlaneToLine (ref _zDL_3DLineWeb.Ps, ref _zDL_3DLineWeb.Pe, ref _zDL_3DLines2 [0],0.001);
					_zDLPlane3D.CrossPlaneToLine (ref _zDL_3DLineKunkei.Ps, ref _zDL_3DLineKunkei.Pe, ref _zDL_3DLines2 [1],0.001);
					
					
					_zDLAffine3D_Face.ConvertDirect (ref _zDL_3DLines2 [0]);
					_zDLAffine3D_Face.ConvertDirect (ref _zDL_3DLines2 [1]);
					
					Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL_3DLines2 [1], Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDL_LineAreaX.Ps);
					Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL_3DLines2 [0], Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDL_LineAreaX.Pe);
					
					
					
					// Rotating the web point by -90 degrees about the other section point and
					// normalising gives the direction across the web.
					var _zDL_LineWebTarget = _zDL_LineAreaX.Pe;
					Geometry.zDLCAD.Rotate.Point (ref _zDL_LineAreaX.Ps, -90, ref _zDL_LineWebTarget);
					
					Geometry.zDL_Point _zDL_LineX1WebPlus = new Geometry.zDL_Point();
					Geometry.zDLCAD.Vector.LineUnit (ref _zDL_LineAreaX.Ps, ref _zDL_LineWebTarget, ref _zDL_LineX1WebPlus);
					
					// Vertical settings move faces 1 and 3, and every other Set moves faces 2 and
					// 4. Only entry 0 of each list is replaced; the neighbour lines keep their
					// corner positions.
					if (intmeiMaterial.Parts [0].Set == Enums.MaterialSet.VerticalUpLeft || intmeiMaterial.Parts [0].Set == Enums.MaterialSet.VerticalUpRight || intmeiMaterial.Parts [0].Set == Enums.MaterialSet.VerticalDownLeft || intmeiMaterial.Parts [0].Set == Enums.MaterialSet.VerticalDownRight) {
						

						var _zDL_LineAreaA = _zDLLine_MatCoord [1] [0];
						_zDL_LineAreaA.Ps.X = _zDL_LineAreaX.Ps.X + _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.X;
						_zDL_LineAreaA.Ps.Y = _zDL_LineAreaX.Ps.Y + _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.Y;
						_zDL_LineAreaA.Pe = _zDL_LineX1WebPlus;

						var _zDL_LineAreaC = _zDLLine_MatCoord [3] [0];
						_zDL_LineAreaC.Ps.X = _zDL_LineAreaX.Ps.X - _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.X;
						_zDL_LineAreaC.Ps.Y = _zDL_LineAreaX.Ps.Y - _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.Y;
						_zDL_LineAreaC.Pe.X = -_zDL_LineX1WebPlus.X;
						_zDL_LineAreaC.Pe.Y = -_zDL_LineX1WebPlus.Y;



					} else {

						var _zDL_LineAreaB = _zDLLine_MatCoord [2] [0];
						_zDL_LineAreaB.Ps.X = _zDL_LineAreaX.Ps.X + _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.X;
						_zDL_LineAreaB.Ps.Y = _zDL_LineAreaX.Ps.Y + _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.Y;
						_zDL_LineAreaB.Pe = _zDL_LineX1WebPlus;
						
						var _zDL_LineAreaD = _zDLLine_MatCoord [4] [0];
						_zDL_LineAreaD.Ps.X = _zDL_LineAreaX.Ps.X - _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.X;
						_zDL_LineAreaD.Ps.Y = _zDL_LineAreaX.Ps.Y - _zSFMaterial.WT * 0.5 * _zDL_LineX1WebPlus.Y;
						_zDL_LineAreaD.Pe.X = -_zDL_LineX1WebPlus.X;
						_zDL_LineAreaD.Pe.Y = -_zDL_LineX1WebPlus.Y;
						
					}
					
					
				} else {
					// Other shapes: the section is cut from the main's Coord frame in the order
					// RD, RU, LU, LD. Width is the RD-RU distance and breadth the RD-LD distance.
					// Get_RectWebOffsetAll returns a face kind and an offset for each edge.
					var _zDL_3DLines3 = new Geometry.zDL_3DPoint[4];
					
					
					
					
					_zDLPlane3D.CrossPlaneToLine (ref _intmei_MatCoordOffset.FrameRD.Ps, ref _intmei_MatCoordOffset.FrameRD.Pe, ref _zDL_3DLines3 [0],0.001);
					_zDLPlane3D.CrossPlaneToLine (ref _intmei_MatCoordOffset.FrameRU.Ps, ref _intmei_MatCoordOffset.FrameRU.Pe, ref _zDL_3DLines3 [1],0.001);
					_zDLPlane3D.CrossPlaneToLine (ref _intmei_MatCoordOffset.FrameLU.Ps, ref _intmei_MatCoordOffset.FrameLU.Pe, ref _zDL_3DLines3 [2],0.001);
					_zDLPlane3D.CrossPlaneToLine (ref _intmei_MatCoordOffset.FrameLD.Ps, ref _intmei_MatCoordOffset.FrameLD.Pe, ref _zDL_3DLines3 [3],0.001);
					
					var _zDLLine_Fours = new Geometry.zDL_Point[4];
					
					for (var CC = 0; CC < _zDL_3DLines3.Length; CC++) {
						
						_zDLAffine3D_Face.ConvertDirect (ref _zDL_3DLines3[CC]);
						Geometry.Geometry3D.Conv.Point3DTo2D(ref _zDL_3DLines3[CC],Geometry.Geometry3D.enm.ConvPlane.XZ,ref _zDLLine_Fours[CC] );
					}
					
					var _dblWIDTH = Geometry.zDLCAD.Distance.Line (ref _zDLLine_Fours [0], ref _zDLLine_Fours [1]);
					var _dblBREADTH = Geometry.zDLCAD.Distance.Line (ref _zDLLine_Fours [0], ref _zDLLine_Fours [3]);
					
					
					double[] _dblL_Angs;
					Enums.MaterialCoordFace[] _enmMaterialCoordFaces;
					
					zLNMaterialRect.Get_RectWebOffsetAll(vobj_zLNSFDLiner, intmeiMaterial.Parts [0].BzMatID, intmeiMaterial.Parts [0].Set, _dblWIDTH, _dblBREADTH,0,out _dblL_Angs, out _enmMaterialCoordFaces);
					
					// Edge i runs from point i to point i+1, with point 3 wrapping to point 0, and
					// maps to face i+1, so RD-RU again feeds face 1. For a Channel face the line
					// start is moved back along the face direction by that edge's offset. Other
					// faces keep their corner lines.
					for (var _intCC = 0; _intCC < _enmMaterialCoordFaces.Length; _intCC++) {
						 if( _enmMaterialCoordFaces [_intCC]==Enums.MaterialCoordFace.Channel){

							var _zDL_LineWebTarget = new Geometry.zDL_Line ();
							_zDL_LineWebTarget.Ps = _zDLLine_Fours [_intCC];
							if (_intCC == 3) {
								_zDL_LineWebTarget.Pe = _zDLLine_Fours [0];
							} else {
								_zDL_LineWebTarget.Pe = _zDLLine_Fours [_intCC + 1];
							}
							
							Geometry.zDLCAD.Rotate.Point (ref _zDL_LineWebTarget.Ps, -90, ref _zDL_LineWebTarget.Pe);
							
							
							Geometry.zDL_Point _zDL_LineWebTargetVec = new Geometry.zDL_Point();
							Geometry.zDLCAD.Vector.LineUnit (ref _zDL_LineWebTarget.Ps, ref _zDL_LineWebTarget.Pe, ref _zDL_LineWebTargetVec);
							_zDL_LineWebTarget.Pe = _zDL_LineWebTargetVec;
							_zDL_LineWebTarget.Ps.X -= _dblL_Angs [_intCC] * _zDL_LineWebTargetVec.X;
							_zDL_LineWebTarget.Ps.Y -= _dblL_Angs [_intCC] * _zDL_LineWebTargetVec.Y;
							
							_zDLLine_MatCoord [(byte)(_intCC + 1)] [0] = _zDL_LineWebTarget;
							
						}
					}
				}
			}

			// The viewing face trims two regions down to their own line. Viewing face 1 or 3 drops
			// the neighbour lines of faces 2 and 4, and 2 or 4 drops those of faces 1 and 3. Any
			// other value trims nothing.
			if (vbytView_MainFaceNo == 1 || vbytView_MainFaceNo == 3) {
				_zDLLine_MatCoord [2].RemoveRange (1, _zDLLine_MatCoord [2].Count - 1);
				_zDLLine_MatCoord [4].RemoveRange (1, _zDLLine_MatCoord [4].Count - 1);
			} else if (vbytView_MainFaceNo == 2 || vbytView_MainFaceNo == 4) {
				_zDLLine_MatCoord [1].RemoveRange (1, _zDLLine_MatCoord [1].Count - 1);
				_zDLLine_MatCoord [3].RemoveRange (1, _zDLLine_MatCoord [3].Count - 1);
			}


			// Child points to score: the four section corners when Parallel, otherwise the two
			// core end points. The end points go through Convert rather than ConvertDirect, with
			// the same XZ projection.
			Geometry.zDL_Point[] _zDLLines_Child;
			if (_enmRelation == Enums.DraftRelationMaterial.Parallel) {
				var _zDL3DLines_Child = new Geometry.zDL_3DPoint[4];
				Types.MaterialCoord _child_CrossMatCoord;
				Get_CrossMaterialCoord (ref child_Material, ref _zDL3D_Cros, ref _zDL3D_Vec, out _child_CrossMatCoord);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoord.FrameLU.Ps, ref _child_CrossMatCoord.FrameLU.Pe, ref _zDL3DLines_Child [0], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoord.FrameLD.Ps, ref _child_CrossMatCoord.FrameLD.Pe, ref _zDL3DLines_Child [1], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoord.FrameRD.Ps, ref _child_CrossMatCoord.FrameRD.Pe, ref _zDL3DLines_Child [2], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoord.FrameRU.Ps, ref _child_CrossMatCoord.FrameRU.Pe, ref _zDL3DLines_Child [3], 0.001);
				_zDLLines_Child = new Geometry.zDL_Point[4];
				for (var CC = 0; CC < _zDL3DLines_Child.Length; CC++) {
					_zDLAffine3D_Face.ConvertDirect (ref _zDL3DLines_Child [CC]);
					Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL3DLines_Child [CC], Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDLLines_Child [CC]);
				}
			} else {
				_zDLLines_Child = new Geometry.zDL_Point[2];
				var _zDL_3DLine_ChildCore = new Geometry.zDL_3DLine ();
				_zDLAffine3D_Face.Convert (ref _child_MatCoordOffset.Core.Ps, ref _zDL_3DLine_ChildCore.Ps);
				_zDLAffine3D_Face.Convert (ref _child_MatCoordOffset.Core.Pe, ref _zDL_3DLine_ChildCore.Pe);
				Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL_3DLine_ChildCore.Ps, Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDLLines_Child [0]);
				Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL_3DLine_ChildCore.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDLLines_Child [1]);
			}


			// Counts, per face, the child points accepted by every line of that face; index 0
			// stays unused. A line rejects a point when the angle between its direction and the
			// vector from its base to the point is 90 or more. An angle within 0.01 of 90 is still
			// accepted.
			int[] _intMesQuadrantCount = new int[5];
			for (var CC = 0; CC < _zDLLines_Child.Length; CC++) {
				foreach (var m in _zDLLine_MatCoord) {
					
					var boo_AllInside = true;
					
					for (var CCS = 0; CCS < m.Value.Count ; CCS++) {
						Geometry.zDL_Point _zDLLineV = new Geometry.zDL_Point ();
						Geometry.zDLCAD.Vector.LineUnit (ref m.Value [CCS].Ps, ref _zDLLines_Child [CC], ref _zDLLineV);

						double dblAngVC = Geometry.zDLCAD.Angle.Vector2 (ref m.Value [CCS].Pe,ref _zDLLineV);
						if (Geometry.zDLCAD.Comp.DEG (dblAngVC, 90, 0.01) == false && dblAngVC >= 90) {
							boo_AllInside = false;
							break;
						}
						
					}
					if (boo_AllInside == true) {
						_intMesQuadrantCount [m.Key]++;
					}
				}
			}

			// Only faces with at least one hit are listed. After Sort and Reverse, entry 0 is read
			// as the leading face and entry 1 as the runner-up.
			var _listSort = new List<Geometry.zDLSort<byte, int>> ();
			for (var CC = 0; CC < _intMesQuadrantCount.Length; CC++) {
				if (_intMesQuadrantCount [CC] > 0) {
					_listSort.Add (new Geometry.zDLSort<byte, int> ((byte)CC, _intMesQuadrantCount [CC]));
				}
			}
			_listSort.Sort ();
			_listSort.Reverse ();

			// A single hit face wins outright. Otherwise the leader must have more than half the
			// child points with the runner-up at most half, or have at least 2 with the runner-up
			// at most 1. Example with 4 corners: counts 3 and 2 pick the leader, while 2 and 2
			// fail both rules.
			if (_listSort.Count == 1) {
				_bytIntFaceNo = _listSort [0].Data;
			} else {
				bool boo_FaceFixed = false;
				if (_listSort.Count > 0) {
					var _intHalf = _zDLLines_Child.Length / 2;
					if (_listSort [0].SortKey > _intHalf && _listSort [1].SortKey <= _intHalf) {
						_bytIntFaceNo = _listSort [0].Data;
						boo_FaceFixed = true;
					} else if (_listSort [0].SortKey >= 2 && _listSort [1].SortKey <= 1) {
						_bytIntFaceNo = _listSort [0].Data;
						boo_FaceFixed = true;
					}
				}
				// Fallback, also used when no face had a hit. Each face, in dictionary order,
				// counts the child points within 90 degrees of its own line's direction alone. The
				// first face with more than half is chosen; if none qualifies the face stays 0.
				if (boo_FaceFixed == false) {
					foreach (var m in _zDLLine_MatCoord) {
						int _intInCount = 0;
						for (var CC = 0; CC < _zDLLines_Child.Length; CC++) {
							Geometry.zDL_Point _zDLLineV = new Geometry.zDL_Point ();
							Geometry.zDLCAD.Vector.LineUnit (ref m.Value [0].Ps, ref _zDLLines_Child [CC], ref _zDLLineV);
							double dblAngVC = Geometry.zDLCAD.Angle.Vector2 (ref m.Value [0].Pe, ref _zDLLineV);
							if (Geometry.zDLCAD.Comp.DEG (dblAngVC, 90) || dblAngVC < 90) {
								_intInCount++;
							}
						}
						if (_intInCount > _zDLLines_Child.Length / 2) {
							_bytIntFaceNo = m.Key;
							break;
						}
					}
				}
			}


			// The main face normal comes from NormalLineUnit on the matching frame edges, using
			// the same face-to-edge mapping as the face lines.
			if (_bytIntFaceNo != 0) {
				var _zDL3D_Vec_touch = new Geometry.zDL_3DPoint ();
				if (_bytIntFaceNo == 1) {
					Geometry.Geometry3D.Vector.NormalLineUnit(ref _intmei_MatCoordOffset.FrameRD.Pe, ref _intmei_MatCoordOffset.FrameRD.Ps, ref _intmei_MatCoordOffset.FrameRU.Pe, ref _zDL3D_Vec_touch);
				} else if (_bytIntFaceNo == 2) {
					Geometry.Geometry3D.Vector.NormalLineUnit(ref _intmei_MatCoordOffset.FrameRU.Pe, ref _intmei_MatCoordOffset.FrameRU.Ps, ref _intmei_MatCoordOffset.FrameLU.Pe, ref _zDL3D_Vec_touch);
				} else if (_bytIntFaceNo == 3) {
					Geometry.Geometry3D.Vector.NormalLineUnit(ref _intmei_MatCoordOffset.FrameLU.Pe, ref _intmei_MatCoordOffset.FrameLU.Ps, ref _intmei_MatCoordOffset.FrameLD.Pe, ref _zDL3D_Vec_touch);
				} else if (_bytIntFaceNo == 4) {
					Geometry.Geometry3D.Vector.NormalLineUnit(ref _intmei_MatCoordOffset.FrameLD.Pe, ref _intmei_MatCoordOffset.FrameLD.Ps, ref _intmei_MatCoordOffset.FrameRD.Pe, ref _zDL3D_Vec_touch);
				}

				// The child face is the one whose normal makes the largest angle with the main
				// face normal. A face replaces the current pick only when its angle is larger
				// beyond Comp.DEG tolerance, so if every angle is about 0, face 1 is kept.
				_bytChildFaceNo = 1;
				var dblMaxDeg = 0.0d;
				for (var CC = 0; CC < 4; CC++) {
					var _zDL3D_Vec_refval = new Geometry.zDL_3DPoint ();
					if (CC == 0) {
						Geometry.Geometry3D.Vector.NormalLineUnit(ref _child_MatCoordOffset.FrameRD.Pe, ref _child_MatCoordOffset.FrameRD.Ps, ref _child_MatCoordOffset.FrameRU.Pe, ref _zDL3D_Vec_refval);
					} else if (CC == 1) {
						Geometry.Geometry3D.Vector.NormalLineUnit(ref _child_MatCoordOffset.FrameRU.Pe, ref _child_MatCoordOffset.FrameRU.Ps, ref _child_MatCoordOffset.FrameLU.Pe, ref _zDL3D_Vec_refval);
					} else if (CC == 2) {
						Geometry.Geometry3D.Vector.NormalLineUnit(ref _child_MatCoordOffset.FrameLU.Pe, ref _child_MatCoordOffset.FrameLU.Ps, ref _child_MatCoordOffset.FrameLD.Pe, ref _zDL3D_Vec_refval);
					} else {
						Geometry.Geometry3D.Vector.NormalLineUnit(ref _child_MatCoordOffset.FrameLD.Pe, ref _child_MatCoordOffset.FrameLD.Ps, ref _child_MatCoordOffset.FrameRD.Pe, ref _zDL3D_Vec_refval);
					}

					double dblDeg90_X = Geometry.Geometry3D.Angle.Vector2(ref _zDL3D_Vec_touch, ref _zDL3D_Vec_refval);


					if (Geometry.zDLCAD.Comp.DEG (dblDeg90_X, dblMaxDeg) == false && dblDeg90_X > dblMaxDeg) {
						_bytChildFaceNo = (byte)(CC + 1);
						dblMaxDeg = dblDeg90_X;
					}
				}
			}


			// Join holds only when both faces exist and each child face point from
			// mmtdGet_RectPos_MaterialFace is no more than 10 from the plane through the main
			// face's first three points, as measured by Dis_Vertical. A value about equal to 10
			// still passes.
			bool boo_JoinPlate=false;
			
			if (_bytIntFaceNo != 0 && _bytChildFaceNo != 0) {
				
				var _intmeiMatCoordOffset = (Types.MaterialCoord)intmeiMaterial.Coord;
				
				
				var _zDLPlane_intmeiMat = new Geometry.zDLPlane3D();
				var _zDL3D_Pos = new Geometry.zDL_3DPoint();
				Geometry.Geometry3D.Vector.LineUnit(ref _intmeiMatCoordOffset.Core.Ps , ref _intmeiMatCoordOffset.Core.Pe,ref _zDL3D_Pos);
				var _zDL3D_MidPoss = mmtdGet_RectPos_MaterialFace(vobj_zLNSFDLiner, intmeiMaterial, 0, _bytIntFaceNo, _zDL3D_Cros, _zDL3D_Pos);
				
				_zDLPlane_intmeiMat.CalcPlane(ref _zDL3D_MidPoss[0],ref _zDL3D_MidPoss[1],ref _zDL3D_MidPoss[2] );
				
				var _zDL3D_Neg = new Geometry.zDL_3DPoint();
				Geometry.Geometry3D.Vector.LineUnit(ref _intmeiMatCoordOffset.Core.Ps , ref _intmeiMatCoordOffset.Core.Pe,ref _zDL3D_Neg);
				var _zDL3D_MidPossChild = mmtdGet_RectPos_MaterialFace(vobj_zLNSFDLiner, child_Material, 0, _bytChildFaceNo, _zDL3D_Cros, _zDL3D_Neg);

				boo_JoinPlate=true;
				for (var _intCC=0; _intCC< _zDL3D_MidPossChild.Length; _intCC++) {
					var _dblPosDis = _zDLPlane_intmeiMat.Dis_Vertical(ref _zDL3D_MidPossChild[_intCC]);
					if (Geometry.zDLCAD.Comp.Dbl(_dblPosDis, 10) == false && _dblPosDis > 10) {
						boo_JoinPlate = false;
						break;
					}
				}
			}


			// Inside test: both members are cut by the same plane and projected in a frame built
			// the same way as the face frame. The main's four section corners form the polygon.
			var _boo_Inside_Mesh_Dbl = false;

			var _intmeiMatCoordIn = (Types.MaterialCoord)intmeiMaterial.Coord;
			var _childMatCoordIn = (Types.MaterialCoord)child_Material.Coord;

			var _zDLAffine3D_In=new Geometry.zDLAffine3D();
			double _dblM_In=Geometry.Geometry3D.Angle.Line(ref _intmeiMatCoordIn.Core.Ps, ref _intmeiMatCoordIn.Core.Pe, Geometry.Geometry3D.enm.ConvPlane.XY);
			double _dblN_In=Geometry.Geometry3D.Angle.PlaneXY_Z(ref _intmeiMatCoordIn.Core.Ps, ref _intmeiMatCoordIn.Core.Pe );

			_zDLAffine3D_In.Move(-_intmeiMatCoordIn.Core.Ps.X,-_intmeiMatCoordIn.Core.Ps.Y,-_intmeiMatCoordIn.Core.Ps.Z);
			_zDLAffine3D_In.RotateZ(-_dblM_In);
			_zDLAffine3D_In.RotateY( _dblN_In);

			Geometry.zDL_3DLine _zDL_3DLine_In=new Geometry.zDL_3DLine(ref _intmeiMatCoordIn.FrameLU.Ps ,ref _intmeiMatCoordIn.FrameRU.Ps);
			_zDL_3DLine_In.Transform_Affine3D(ref _zDLAffine3D_In );

			double _dblO_In=Geometry.Geometry3D.Angle.Line(ref _zDL_3DLine_In.Ps, ref _zDL_3DLine_In.Pe, Geometry.Geometry3D.enm.ConvPlane.XZ);

			if(Geometry.zDLCAD.Comp.DEG(_dblO_In,0.0d)==false){
				_zDLAffine3D_In.RotateX(-_dblO_In);
			}

			_zDLAffine3D_In.CreateInverseMatrix();


			var _intpointsMain = new List<Geometry.zDL_Point> ();
			var _zDL3DLines_Main = new Geometry.zDL_3DPoint[4];
			Types.MaterialCoord _intmei_CrossMatCoordIn;
			Get_CrossMaterialCoord (ref intmeiMaterial, ref _zDL3D_Cros, ref _zDL3D_Vec, out _intmei_CrossMatCoordIn);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoordIn.FrameLU.Ps, ref _intmei_CrossMatCoordIn.FrameLU.Pe, ref _zDL3DLines_Main [0], 0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoordIn.FrameLD.Ps, ref _intmei_CrossMatCoordIn.FrameLD.Pe, ref _zDL3DLines_Main [1], 0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoordIn.FrameRD.Ps, ref _intmei_CrossMatCoordIn.FrameRD.Pe, ref _zDL3DLines_Main [2], 0.001);
			_zDLPlane3D.CrossPlaneToLine (ref _intmei_CrossMatCoordIn.FrameRU.Ps, ref _intmei_CrossMatCoordIn.FrameRU.Pe, ref _zDL3DLines_Main [3], 0.001);

			var _zDLLines_Main = new Geometry.zDL_Point[4];
			for (var CC = 0; CC < _zDL3DLines_Main.Length; CC++) {
				_zDLAffine3D_In.ConvertDirect (ref _zDL3DLines_Main [CC]);
				Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL3DLines_Main [CC], Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDLLines_Main [CC]);
			}
			for (var CC = 0; CC < _zDLLines_Main.Length; CC++) {
				_intpointsMain.Add (_zDLLines_Main [CC]);
			}

			var _intpointsChild = new List<Geometry.zDL_Point> ();
			// A Parallel child gives its four section corners plus the crossing of diagonals 0-2
			// and 1-3, five points. Any other child gives the eight end corners of its frame
			// lines.
			if (_enmRelation == Enums.DraftRelationMaterial.Parallel) {
				var _zDL3DLines_ChildIn = new Geometry.zDL_3DPoint[4];
				Types.MaterialCoord _child_CrossMatCoordIn;
				Get_CrossMaterialCoord (ref child_Material, ref _zDL3D_Cros, ref _zDL3D_Vec, out _child_CrossMatCoordIn);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoordIn.FrameLU.Ps, ref _child_CrossMatCoordIn.FrameLU.Pe, ref _zDL3DLines_ChildIn [0], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoordIn.FrameLD.Ps, ref _child_CrossMatCoordIn.FrameLD.Pe, ref _zDL3DLines_ChildIn [1], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoordIn.FrameRD.Ps, ref _child_CrossMatCoordIn.FrameRD.Pe, ref _zDL3DLines_ChildIn [2], 0.001);
				_zDLPlane3D.CrossPlaneToLine (ref _child_CrossMatCoordIn.FrameRU.Ps, ref _child_CrossMatCoordIn.FrameRU.Pe, ref _zDL3DLines_ChildIn [3], 0.001);
				var _zDLLines_ChildIn = new Geometry.zDL_Point[4];
				for (var CC = 0; CC < _zDL3DLines_ChildIn.Length; CC++) {
					_zDLAffine3D_In.ConvertDirect (ref _zDL3DLines_ChildIn [CC]);
					Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL3DLines_ChildIn [CC], Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDLLines_ChildIn [CC]);
				}
				var _zDL_CenterPoint = new Geometry.zDL_Point ();
				Geometry.zDLCAD.Cross.LineToLine (ref _zDLLines_ChildIn [0], ref _zDLLines_ChildIn [2], ref _zDLLines_ChildIn [1], ref _zDLLines_ChildIn [3], ref _zDL_CenterPoint);
				for (var CC = 0; CC < _zDLLines_ChildIn.Length; CC++) {
					_intpointsChild.Add (_zDLLines_ChildIn [CC]);
				}
				_intpointsChild.Add (_zDL_CenterPoint);
			} else {
				var _zDL3D_ChildCorners = new List<Geometry.zDL_3DPoint> ();
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameLU.Ps);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameLD.Ps);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameRD.Ps);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameRU.Ps);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameLU.Pe);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameLD.Pe);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameRD.Pe);
				_zDL3D_ChildCorners.Add (_childMatCoordIn.FrameRU.Pe);
				for (var CC = 0; CC < _zDL3D_ChildCorners.Count; CC++) {
					var _zDL3D_Corner = _zDL3D_ChildCorners [CC];
					_zDLAffine3D_In.ConvertDirect (ref _zDL3D_Corner);
					var _zDL_Corner = new Geometry.zDL_Point ();
					Geometry.Geometry3D.Conv.Point3DTo2D (ref _zDL3D_Corner, Geometry.Geometry3D.enm.ConvPlane.XZ, ref _zDL_Corner);
					_intpointsChild.Add (_zDL_Corner);
				}
			}

			// Inside is true when more child points fall in the main outline than half of the
			// main's four corners. At least 3 are needed, whether the child gave 5 points or 8.
			int _intInsideCount = 0;
			for (var CC = 0; CC < _intpointsChild.Count; CC++) {
				var _zDL_PointChild = _intpointsChild [CC];
				if (Geometry.zDLCAD.Check.PointInArea (ref _zDL_PointChild, ref _intpointsMain, true)) {
					_intInsideCount++;
				}
			}
			if (_intInsideCount > _intpointsMain.Count / 2) {
				_boo_Inside_Mesh_Dbl = true;
			}
			
			// Parallel with Join gives RaizeBz. Vertical gives WeakSupport only when the chosen
			// main face is a Channel face in the main's Coord. Face 0 leaves the kind Flat, so the
			// use stays Etc.
			var _enmUse =  Enums.DraftUseMaterial.Etc;


			if (_enmRelation == Enums.DraftRelationMaterial.Parallel && boo_JoinPlate != false) {
				_enmUse = Enums.DraftUseMaterial.RaizeBz;
			}else if (_enmRelation == Enums.DraftRelationMaterial.Vertical ) {

				var _intmei_MatCoordOffset2 = (Types.MaterialCoord)intmeiMaterial.Coord;

				Enums.MaterialCoordFace _enmMaterialCoordFace = Enums.MaterialCoordFace.Flat;


				// Face numbers map to the main Coord's sides: 1 right, 2 up, 3 left, 4 down.
				switch (_bytIntFaceNo) {
					case 1 :

						_enmMaterialCoordFace = _intmei_MatCoordOffset2.FaceRg ;
						break;
					case 2:
						_enmMaterialCoordFace = _intmei_MatCoordOffset2.FaceUp;
						break;
					case 3:
						_enmMaterialCoordFace = _intmei_MatCoordOffset2.FaceLf;
						break;
					case 4:
						_enmMaterialCoordFace = _intmei_MatCoordOffset2.FaceDn;
						break;
					default:
						break;
				}


				if (_enmMaterialCoordFace ==Enums.MaterialCoordFace.Channel) {

					
					_enmUse = Enums.DraftUseMaterial.WeakSupport;

				}
			}
			
			var _lastStatus2 = new Types.ResultDraft_RelationMaterial();
			_lastStatus2.Relation = _enmRelation;
			_lastStatus2.Use = _enmUse;

			_lastStatus2.Main_FaceNo = _bytIntFaceNo;
			_lastStatus2.Child_FaceNo = _bytChildFaceNo;
			_lastStatus2.Join = boo_JoinPlate;
			_lastStatus2.Inside = _boo_Inside_Mesh_Dbl;

			// After a role swap the face numbers are swapped back, so Main_FaceNo refers to the
			// member passed as vintMainID. Relation, Use, Join and Inside are returned as
			// computed.
			if (boo_Arrangement) {
				Geometry.CommonUtil.Swap<byte>(ref _lastStatus2.Main_FaceNo, ref _lastStatus2.Child_FaceNo);
			}

			return _lastStatus2;



		}






	}
}
