/*
 * Holds plate geometry and many small record types for a plate, street and grid model. Plate can
 * deep-copy itself onto another instance and apply an affine transform, or its inverse, to every
 * part and to each non-zero side plane vector. Plate.Mapping builds a 3D bounding box by lifting
 * each supported 2D figure onto the plate's two face levels, mapping it back through the part's
 * matrix and merging the per-figure boxes. Most other types copy through a Copy(ref target) method
 * that their copy constructors call after the default constructor has set defaults. Classes
 * derived from Info copy the Info fields through base.Copy before their own fields.
 */
namespace LN
{
	public partial class zLNSFDLiner
	{
		public partial class Types
		{
			public partial class Plate : Geometry.IDLCopy<zLNSFDLiner.Types.Plate>
			{
				/// <summary>
				/// Overwrites the target in place. Scalar fields are assigned directly, and
				/// Attribute and PatInfo copy into the target's existing members. The target's
				/// Parts and Combine lists are cleared and refilled with new entries built from
				/// each source item, so references to those lists stay valid but show the new
				/// contents. CADInfo and Component stay null when the source's are null and are
				/// otherwise rebuilt from the source. The target's lists are cleared before the
				/// source is read, so copying an instance onto itself leaves Parts and Combine
				/// empty.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.Plate robjItem)
				{
					robjItem.Flag = this.Flag;
					robjItem.SplitInvalid = this.SplitInvalid;
					robjItem.Kind = this.Kind;
					this.Attribute.Copy(ref robjItem.Attribute);
					robjItem.KindID = this.KindID;
					robjItem.Standard = this.Standard;
					robjItem.Thick = this.Thick;
					robjItem.Basis = this.Basis;
					robjItem.BasisShift = this.BasisShift;
					// The list is cleared before refilling, so entries from the target's earlier
					// state do not survive the copy.
					robjItem.Parts.Clear();
					for (int partIndex = 0; partIndex < this.Parts.Count; partIndex++)
					{
						robjItem.Parts.Add(new zLNSFDLiner.Types.PlateParts(this.Parts[partIndex]));
					}
					robjItem.Combine.Clear();
					for (int combineIndex = 0; combineIndex < this.Combine.Count; combineIndex++)
					{
						robjItem.Combine.Add(new zLNSFDLiner.Types.PlateCombine(this.Combine[combineIndex]));
					}
					// A null CADInfo is carried over as null, and PlateCAD is never built from a
					// null source.
					if (this.CADInfo == null)
					{
						robjItem.CADInfo = null;
					}
					else
					{
						robjItem.CADInfo = new zLNSFDLiner.Types.PlateCAD(ref this.CADInfo);
					}
					this.PatInfo.Copy(ref robjItem.PatInfo);
					if (this.Component == null)
					{
						robjItem.Component = null;
					}
					else
					{
						robjItem.Component = new zLNSFDLiner.Types.Component(ref this.Component);
					}
				}
				/// <summary>
				/// Each part transforms itself first. After that, each figure's side plane vector
				/// is carried through the same matrix as a direction, so it is not moved like a
				/// point.
				/// </summary>
				public void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
				{
					for (int partIndex = 0; partIndex < this.Parts.Count; partIndex++)
					{
						this.Parts[partIndex].Transform_Affine3D(ref vobjMatrix);
						for (int figureIndex = 0; figureIndex < this.Parts[partIndex].Figure.Count; figureIndex++)
						{
							zLNSFDLiner.Types.Figure2D figure = this.Parts[partIndex].Figure[figureIndex];
							// Figures without SideInfo have no plane vector to update and are
							// skipped.
							if (figure.SideInfo != null)
							{
								// A zero vector is left as it is. Only non-zero vectors go through
								// the line trick below.
								if (!Geometry.zDL_3DPoint.Zero.Comp(ref figure.SideInfo.Plane_Vector))
								{
									// The vector becomes a segment from the origin to its tip.
									// Under an affine transform both ends take the same
									// translation, so Pe minus Ps keeps only the linear part. For
									// example, a pure shift by (10,0,0) moves the segment
									// (0,0,0)-(0,0,1) to (10,0,0)-(10,0,1), and the difference
									// stays (0,0,1).
									Geometry.zDL_3DLine vectorLine = new Geometry.zDL_3DLine(Geometry.zDL_3DPoint.Zero, figure.SideInfo.Plane_Vector);
									vectorLine.Transform_Affine3D(ref vobjMatrix);
									// The write goes through the SideInfo reference, so it changes
									// the object stored in the part's figure, not only the local
									// copy named figure.
									figure.SideInfo.Plane_Vector.X = vectorLine.Pe.X - vectorLine.Ps.X;
									figure.SideInfo.Plane_Vector.Y = vectorLine.Pe.Y - vectorLine.Ps.Y;
									figure.SideInfo.Plane_Vector.Z = vectorLine.Pe.Z - vectorLine.Ps.Z;
								}
							}
						}
					}
				}
				/// <summary>
				/// Mirrors Transform_Affine3D but applies the inverse transform to each part and to
				/// each non-zero side plane vector.
				/// </summary>
				public void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
				{
					for (int partIndex = 0; partIndex < this.Parts.Count; partIndex++)
					{
						this.Parts[partIndex].Transform_Affine3DInverse(ref vobjMatrix);
						for (int figureIndex = 0; figureIndex < this.Parts[partIndex].Figure.Count; figureIndex++)
						{
							zLNSFDLiner.Types.Figure2D figure = this.Parts[partIndex].Figure[figureIndex];
							if (figure.SideInfo != null)
							{
								if (!Geometry.zDL_3DPoint.Zero.Comp(ref figure.SideInfo.Plane_Vector))
								{
									// This uses the same origin-to-tip segment as the forward
									// transform. Taking the difference after the inverse transform
									// cancels the translation part.
									Geometry.zDL_3DLine vectorLine = new Geometry.zDL_3DLine(Geometry.zDL_3DPoint.Zero, figure.SideInfo.Plane_Vector);
									vectorLine.Transform_Affine3DInverse(ref vobjMatrix);
									figure.SideInfo.Plane_Vector.X = vectorLine.Pe.X - vectorLine.Ps.X;
									figure.SideInfo.Plane_Vector.Y = vectorLine.Pe.Y - vectorLine.Ps.Y;
									figure.SideInfo.Plane_Vector.Z = vectorLine.Pe.Z - vectorLine.Ps.Z;
								}
							}
						}
					}
				}
				/// <summary>
				/// Returns the combined 3D bounding box of all supported figures across both plate
				/// faces. When there are no parts, or no figures of a supported kind, rusrMin stays
				/// at double.MaxValue and rusrMax at its negative, so min is greater than max on
				/// every axis.
				/// </summary>
				public virtual void Mapping(out Geometry.zDL_3DPoint rusrMin, out Geometry.zDL_3DPoint rusrMax)
				{
					// Min starts at the largest double and max at the most negative one, so the
					// first merged figure box replaces both.
					rusrMin = new Geometry.zDL_3DPoint(1.7976931348623157E+308, 1.7976931348623157E+308, 1.7976931348623157E+308);
					rusrMax = new Geometry.zDL_3DPoint(-1.7976931348623157E+308, -1.7976931348623157E+308, -1.7976931348623157E+308);
					// These are reused for every figure of a kind and hold the latest box that
					// each shape's Mapping produced. Each pair is read right after the call that
					// fills it.
					Geometry.zDL_3DPoint circleMin = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint circleMax = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint ellipseMin = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint ellipseMax = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint lineMin = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint lineMax = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint arcMin = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint arcMax = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint ellipseArcMin = default(Geometry.zDL_3DPoint);
					Geometry.zDL_3DPoint ellipseArcMax = default(Geometry.zDL_3DPoint);
					for (int partIndex = 0; partIndex < this.Parts.Count; partIndex++)
					{
						zLNSFDLiner.Types.PlateParts plateParts = this.Parts[partIndex];
						Geometry.zDLAffine3D matrix;
						// Get_Affine3D supplies the part's matrix, and CreateInverseMatrix is
						// called on it before the Transform_Affine3DInverse calls below use it for
						// this part's figures.
						plateParts.Get_Affine3D(out matrix);
						matrix.CreateInverseMatrix();
						// These are the two Z levels, in part-local coordinates, where the plate's
						// two faces lie. When Basis matches no case below, both stay at the array
						// default of 0.0.
						double[] offsets = new double[2];
						switch (this.Basis)
						{
						// With the reference plane at mid-thickness, the faces sit half a
						// thickness on each side. For example, Thick 12 gives +6 and -6.
						case zLNSFDLiner.Enums.PlateBasis.Center:
							offsets[0] = this.Thick * 0.5;
							offsets[1] = -this.Thick * 0.5;
							break;
						// With the reference at the bottom face, the plate spans 0 to Thick, and a
						// non-zero BasisShift moves both levels down. For example, Thick 12 and
						// shift 3 give 9 and -3.
						case zLNSFDLiner.Enums.PlateBasis.Bottom:
							offsets[0] = this.Thick;
							offsets[1] = 0.0;
							// The shift is applied only when zDLCAD.Comp.Dbl reports BasisShift as
							// not equal to zero.
							if (!Geometry.zDLCAD.Comp.Dbl(this.BasisShift, 0.0))
							{
								offsets[0] -= this.BasisShift;
								offsets[1] -= this.BasisShift;
							}
							break;
						// With the reference at the top face, the plate spans -Thick to 0, and a
						// non-zero BasisShift moves both levels up. For example, Thick 12 and
						// shift 3 give 3 and -9.
						case zLNSFDLiner.Enums.PlateBasis.Top:
							offsets[0] = 0.0;
							offsets[1] = -this.Thick;
							if (!Geometry.zDLCAD.Comp.Dbl(this.BasisShift, 0.0))
							{
								offsets[0] += this.BasisShift;
								offsets[1] += this.BasisShift;
							}
							break;
						}
						for (int figureIndex = 0; figureIndex < plateParts.Figure.Count; figureIndex++)
						{
							zLNSFDLiner.Types.Figure2D figure2D = plateParts.Figure[figureIndex];
							// These collect one box per face level for the current figure. They
							// are then merged into the running result.
							global::System.Collections.Generic.List<Geometry.zDL_3DPoint> minList = new global::System.Collections.Generic.List<Geometry.zDL_3DPoint>();
							global::System.Collections.Generic.List<Geometry.zDL_3DPoint> maxList = new global::System.Collections.Generic.List<Geometry.zDL_3DPoint>();
							switch (figure2D.Kind)
							{
							// The circle is rebuilt as a 3D arc in the XY plane with normal
							// (0,0,1). Start and end are set to the origin and the direction to
							// CCW, and only the center Z changes per face level.
							case zLNSFDLiner.Enums.Figure2DKind.Circle:
							{
								Geometry.zDL_Circ circle = (Geometry.zDL_Circ)figure2D.Figure;
								Geometry.Arc3D baseArc = new Geometry.Arc3D();
								baseArc.Pc.X = circle.Pc.X;
								baseArc.Pc.Y = circle.Pc.Y;
								baseArc.R = circle.R;
								baseArc.Ps = Geometry.zDL_3DPoint.Zero;
								baseArc.Pe = Geometry.zDL_3DPoint.Zero;
								baseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
								baseArc.Vector.X = 0.0;
								baseArc.Vector.Y = 0.0;
								baseArc.Vector.Z = 1.0;
								for (int offsetIndex = 0; offsetIndex < offsets.Length; offsetIndex++)
								{
									// Each face level works on a fresh copy of the base shape, so
									// setting Z and transforming one copy does not carry over to
									// the next.
									Geometry.Arc3D arc = new Geometry.Arc3D(ref baseArc);
									arc.Pc.Z = offsets[offsetIndex];
									// This moves the figure from part-local coordinates to the
									// coordinates that the bounding box is reported in.
									arc.Transform_Affine3DInverse(ref matrix);
									arc.Mapping(ref circleMin, ref circleMax);
									minList.Add(circleMin);
									maxList.Add(circleMax);
								}
								break;
							}
							// The ellipse is lifted by setting Z on the center and on both axis
							// points. Ps and Pe stay at the origin, with CCW direction and normal
							// (0,0,1).
							case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
							{
								Geometry.zDL_Ellipse ellipse = (Geometry.zDL_Ellipse)figure2D.Figure;
								Geometry.zDL_3DEllipseArc baseEllipse = new Geometry.zDL_3DEllipseArc();
								baseEllipse.Pc.X = ellipse.Pc.X;
								baseEllipse.Pc.Y = ellipse.Pc.Y;
								baseEllipse.LPos.X = ellipse.LPos.X;
								baseEllipse.LPos.Y = ellipse.LPos.Y;
								baseEllipse.SPos.X = ellipse.SPos.X;
								baseEllipse.SPos.Y = ellipse.SPos.Y;
								baseEllipse.Ps = Geometry.zDL_3DPoint.Zero;
								baseEllipse.Pe = Geometry.zDL_3DPoint.Zero;
								baseEllipse.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
								baseEllipse.Vector.X = 0.0;
								baseEllipse.Vector.Y = 0.0;
								baseEllipse.Vector.Z = 1.0;
								for (int offsetIndex = 0; offsetIndex < offsets.Length; offsetIndex++)
								{
									Geometry.zDL_3DEllipseArc ellipseArc = new Geometry.zDL_3DEllipseArc(ref baseEllipse);
									ellipseArc.Pc.Z = offsets[offsetIndex];
									ellipseArc.LPos.Z = offsets[offsetIndex];
									ellipseArc.SPos.Z = offsets[offsetIndex];
									ellipseArc.Transform_Affine3DInverse(ref matrix);
									ellipseArc.Mapping(ref ellipseMin, ref ellipseMax);
									minList.Add(ellipseMin);
									maxList.Add(ellipseMax);
								}
								break;
							}
							// Both endpoints of the line take the face Z. The base line's X and Y
							// come from the 2D line, and its Z values are replaced in each copy.
							case zLNSFDLiner.Enums.Figure2DKind.Line:
							{
								Geometry.zDL_Line line2D = (Geometry.zDL_Line)figure2D.Figure;
								Geometry.zDL_3DLine baseLine = new Geometry.zDL_3DLine();
								baseLine.Ps.X = line2D.Ps.X;
								baseLine.Ps.Y = line2D.Ps.Y;
								baseLine.Pe.X = line2D.Pe.X;
								baseLine.Pe.Y = line2D.Pe.Y;
								for (int offsetIndex = 0; offsetIndex < offsets.Length; offsetIndex++)
								{
									Geometry.zDL_3DLine line = new Geometry.zDL_3DLine(ref baseLine);
									line.Ps.Z = offsets[offsetIndex];
									line.Pe.Z = offsets[offsetIndex];
									line.Transform_Affine3DInverse(ref matrix);
									line.Mapping(ref lineMin, ref lineMax);
									minList.Add(lineMin);
									maxList.Add(lineMax);
								}
								break;
							}
							// This arc keeps the 2D arc's own start, end and direction. The center
							// and both endpoints take the face Z.
							case zLNSFDLiner.Enums.Figure2DKind.Arc:
							{
								Geometry.Arc2D arc2D = (Geometry.Arc2D)figure2D.Figure;
								Geometry.Arc3D baseArc = new Geometry.Arc3D();
								baseArc.Pc.X = arc2D.Pc.X;
								baseArc.Pc.Y = arc2D.Pc.Y;
								baseArc.R = arc2D.R;
								baseArc.Ps.X = arc2D.Ps.X;
								baseArc.Ps.Y = arc2D.Ps.Y;
								baseArc.Pe.X = arc2D.Pe.X;
								baseArc.Pe.Y = arc2D.Pe.Y;
								baseArc.Direction = arc2D.Direction;
								baseArc.Vector.X = 0.0;
								baseArc.Vector.Y = 0.0;
								baseArc.Vector.Z = 1.0;
								for (int offsetIndex = 0; offsetIndex < offsets.Length; offsetIndex++)
								{
									Geometry.Arc3D arc = new Geometry.Arc3D(ref baseArc);
									arc.Pc.Z = offsets[offsetIndex];
									arc.Ps.Z = offsets[offsetIndex];
									arc.Pe.Z = offsets[offsetIndex];
									arc.Transform_Affine3DInverse(ref matrix);
									arc.Mapping(ref arcMin, ref arcMax);
									minList.Add(arcMin);
									maxList.Add(arcMax);
								}
								break;
							}
							// The elliptical arc copies its center, axis points and endpoints from
							// the 2D figure. Its direction is always set to CCW here and is not
							// taken from the source.
							case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
							{
								Geometry.zDL_EllipseArc ellipseArc2D = (Geometry.zDL_EllipseArc)figure2D.Figure;
								Geometry.zDL_3DEllipseArc baseEllipseArc = new Geometry.zDL_3DEllipseArc();
								baseEllipseArc.Pc.X = ellipseArc2D.Pc.X;
								baseEllipseArc.Pc.Y = ellipseArc2D.Pc.Y;
								baseEllipseArc.LPos.X = ellipseArc2D.LPos.X;
								baseEllipseArc.LPos.Y = ellipseArc2D.LPos.Y;
								baseEllipseArc.SPos.X = ellipseArc2D.SPos.X;
								baseEllipseArc.SPos.Y = ellipseArc2D.SPos.Y;
								baseEllipseArc.Ps.X = ellipseArc2D.Ps.X;
								baseEllipseArc.Ps.Y = ellipseArc2D.Ps.Y;
								baseEllipseArc.Pe.X = ellipseArc2D.Pe.X;
								baseEllipseArc.Pe.Y = ellipseArc2D.Pe.Y;
								baseEllipseArc.Direction = Geometry.Arc2D.ArcEnums.ArcDirection.CCW;
								baseEllipseArc.Vector.X = 0.0;
								baseEllipseArc.Vector.Y = 0.0;
								baseEllipseArc.Vector.Z = 1.0;
								for (int offsetIndex = 0; offsetIndex < offsets.Length; offsetIndex++)
								{
									Geometry.zDL_3DEllipseArc ellipseArc = new Geometry.zDL_3DEllipseArc(ref baseEllipseArc);
									ellipseArc.Pc.Z = offsets[offsetIndex];
									ellipseArc.LPos.Z = offsets[offsetIndex];
									ellipseArc.SPos.Z = offsets[offsetIndex];
									ellipseArc.Ps.Z = offsets[offsetIndex];
									ellipseArc.Pe.Z = offsets[offsetIndex];
									ellipseArc.Transform_Affine3DInverse(ref matrix);
									ellipseArc.Mapping(ref ellipseArcMin, ref ellipseArcMax);
									minList.Add(ellipseArcMin);
									maxList.Add(ellipseArcMax);
								}
								break;
							}
							// Figure kinds without a case here add nothing. continue skips the
							// merge steps for them.
							default:
								continue;
							}
							// Merges each axis on its own, so the result's X, Y and Z minimums can
							// come from different figures or faces.
							for (int minIndex = 0; minIndex < minList.Count; minIndex++)
							{
								Geometry.zDL_3DPoint point = minList[minIndex];
								if (rusrMin.X > point.X)
								{
									rusrMin.X = point.X;
								}
								if (rusrMin.Y > point.Y)
								{
									rusrMin.Y = point.Y;
								}
								if (rusrMin.Z > point.Z)
								{
									rusrMin.Z = point.Z;
								}
							}
							// Maximums are merged the same way, one axis at a time across every
							// collected box.
							for (int maxIndex = 0; maxIndex < maxList.Count; maxIndex++)
							{
								Geometry.zDL_3DPoint point = maxList[maxIndex];
								if (rusrMax.X < point.X)
								{
									rusrMax.X = point.X;
								}
								if (rusrMax.Y < point.Y)
								{
									rusrMax.Y = point.Y;
								}
								if (rusrMax.Z < point.Z)
								{
									rusrMax.Z = point.Z;
								}
							}
						}
					}
				}
			}

			/// <summary>
			/// Groups the inputs for a plate extra-info operation. The defaults are a null BzMst,
			/// DataType.None, ID 0, PartsNo -1, PlateNo 0 and ExInfo.All.
			/// </summary>
			public class ReflectPlateExtraInfoArgs
			{
				public SteelMaster BzMst;
				public zLNSFDLiner.Enums.DataType Main_Type;
				public int Main_ID;
				public int PartsNo;
				public int PlateNo;
				public zLNSFDLiner.Enums.Calc_PlateExInfo ExInfo;
				public ReflectPlateExtraInfoArgs()
				{
					this.BzMst = null;
					this.Main_Type = zLNSFDLiner.Enums.DataType.None;
					this.Main_ID = 0;
					this.PartsNo = -1;
					this.PlateNo = 0;
					this.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.All;
				}
				/// <summary>
				/// Copies field by field. BzMst is a reference, so the new instance shares the same
				/// object as the source.
				/// </summary>
				public ReflectPlateExtraInfoArgs(zLNSFDLiner.Types.ReflectPlateExtraInfoArgs vobjItem)
				{
					this.BzMst = vobjItem.BzMst;
					this.Main_Type = vobjItem.Main_Type;
					this.Main_ID = vobjItem.Main_ID;
					this.PartsNo = vobjItem.PartsNo;
					this.PlateNo = vobjItem.PlateNo;
					this.ExInfo = vobjItem.ExInfo;
				}
			}

			/// <summary>
			/// Describes one weld length result. A new instance defaults to the Main index, the
			/// Center bui, the Right tip, zero length and SideKind None.
			/// </summary>
			public class ResultWeldLenInfo
			{
				public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex BuiIndex;
				public int MethodID;
				public SteelFrame.WeldCommon.WeldEnums.WeldBui Bui;
				public zLNSFDLiner.Enums.Figure2DSideWeldTip WeldTip;
				public bool GapHalf;
				public double Length;
				public bool Parent_JointI;
				public zLNSFDLiner.Enums.Figure2DSideKind2 SideKind;
				public ResultWeldLenInfo()
				{
					this.BuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Main;
					this.MethodID = 0;
					this.Bui = SteelFrame.WeldCommon.WeldEnums.WeldBui.Center;
					this.WeldTip = zLNSFDLiner.Enums.Figure2DSideWeldTip.Right;
					this.GapHalf = false;
					this.Length = 0.0;
					this.Parent_JointI = false;
					this.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.None;
				}
				/// <summary>
				/// Copies every field from the source one to one, with no validation.
				/// </summary>
				public ResultWeldLenInfo(zLNSFDLiner.Types.ResultWeldLenInfo vobjItem)
				{
					this.BuiIndex = vobjItem.BuiIndex;
					this.MethodID = vobjItem.MethodID;
					this.Bui = vobjItem.Bui;
					this.WeldTip = vobjItem.WeldTip;
					this.GapHalf = vobjItem.GapHalf;
					this.Length = vobjItem.Length;
					this.Parent_JointI = vobjItem.Parent_JointI;
					this.SideKind = vobjItem.SideKind;
				}
			}

			/// <summary>
			/// Type is a HashSet, so adding the same DataType twice keeps a single entry. It starts
			/// empty.
			/// </summary>
			public class GetConDataArgs
			{
				public global::System.Collections.Generic.HashSet<zLNSFDLiner.Enums.DataType> Type;
				public GetConDataArgs()
				{
					this.Type = new global::System.Collections.Generic.HashSet<zLNSFDLiner.Enums.DataType>();
				}
			}

			/// <summary>
			/// Pairs a size with a 3D line. Both are stored exactly as passed in.
			/// </summary>
			public class ResultRCRebar
			{
				public double Size;
				public Geometry.zDL_3DLine Line;
				public ResultRCRebar(double vdblSize, Geometry.zDL_3DLine vobjLine)
				{
					// このクラスのフィールドを初期化します。
					this.Size = vdblSize;
					this.Line = vobjLine;
				}
			}

			/// <summary>
			/// Defaults to material 0, relation Etc, face numbers 0 and Join false. Direction is
			/// the only flag that starts as true.
			/// </summary>
			public class ResultPosRelation
			{
				public int MaterialID;
				public zLNSFDLiner.Enums.RelationMaterial Relation;
				public byte Main_FaceNo;
				public byte Child_FaceNo;
				public bool Join;
				public bool Direction;
				public ResultPosRelation()
				{
					this.MaterialID = 0;
					this.Relation = zLNSFDLiner.Enums.RelationMaterial.Etc;
					this.Main_FaceNo = 0;
					this.Child_FaceNo = 0;
					this.Join = false;
					this.Direction = true;
				}
			}

			/// <summary>
			/// Every field defaults to Etc, 0 or false.
			/// </summary>
			public class ResultDraft_RelationMaterial
			{
				public zLNSFDLiner.Enums.DraftRelationMaterial Relation;
				public zLNSFDLiner.Enums.DraftUseMaterial Use;
				public byte Main_FaceNo;
				public byte Child_FaceNo;
				public bool Join;
				public bool Inside;
				public ResultDraft_RelationMaterial()
				{
					this.Relation = zLNSFDLiner.Enums.DraftRelationMaterial.Etc;
					this.Use = zLNSFDLiner.Enums.DraftUseMaterial.Etc;
					this.Main_FaceNo = 0;
					this.Child_FaceNo = 0;
					this.Join = false;
					this.Inside = false;
				}
			}

			/// <summary>
			/// The constructor and Clear both reset to version 0 and status None. They also stamp
			/// DateTime with the local time at the moment of the call.
			/// </summary>
			public class BuildStatus
			{
				public int Version;
				public zLNSFDLiner.Enums.BuildStatus Status;
				public global::System.DateTime DateTime;
				public BuildStatus()
				{
					this.Version = 0;
					this.Status = zLNSFDLiner.Enums.BuildStatus.None;
					this.DateTime = global::System.DateTime.Now;
				}
				/// <summary>
				/// Keeps the source's timestamp and does not take a new one.
				/// </summary>
				public BuildStatus(ref zLNSFDLiner.Types.BuildStatus vobjItem)
				{
					this.Version = vobjItem.Version;
					this.Status = vobjItem.Status;
					this.DateTime = vobjItem.DateTime;
				}
				public void Clear()
				{
					this.Version = 0;
					this.Status = zLNSFDLiner.Enums.BuildStatus.None;
					this.DateTime = global::System.DateTime.Now;
				}
			}

			/// <summary>
			/// Identifies a record by data type and ID. Equals and GetHashCode both use exactly
			/// these two fields, so instances can serve as dictionary or set keys.
			/// </summary>
			[global::System.Serializable]
			public class DataInfo : Geometry.IDLCopy<zLNSFDLiner.Types.DataInfo>
			{
				public zLNSFDLiner.Enums.DataType Type;
				public int ID;
				public DataInfo()
				{
					this.Type = zLNSFDLiner.Enums.DataType.None;
					this.ID = 0;
				}
				public DataInfo(zLNSFDLiner.Enums.DataType venmType, int vintID)
				{
					// このクラスのフィールドを初期化します。
					this.Type = venmType;
					this.ID = vintID;
				}
				public DataInfo(zLNSFDLiner.Types.DataInfo vobjItem)
				{
					// このクラスのフィールドを初期化します。
					this.Type = vobjItem.Type;
					this.ID = vobjItem.ID;
				}
				/// <summary>
				/// XORs the type value, truncated to short, with the ID. For example, a type value
				/// of 3 and ID 5 give 6. Equal instances always get equal hashes, but different
				/// pairs can collide.
				/// </summary>
				public override int GetHashCode()
				{
					return (short)this.Type ^ this.ID;
				}

				/// <summary>
				/// Casts obj directly, so an object of another type throws InvalidCastException. A
				/// null argument casts to null and then fails when its Type is read.
				/// </summary>
				public override bool Equals(object obj)
				{
					zLNSFDLiner.Types.DataInfo dataInfo = (zLNSFDLiner.Types.DataInfo)obj;
					return this.Type == dataInfo.Type && this.ID == dataInfo.ID;
				}
				public void Copy(ref zLNSFDLiner.Types.DataInfo robjItem)
				{
					robjItem.Type = this.Type;
					robjItem.ID = this.ID;
				}
			}

			/// <summary>
			/// Serves as the base class for the model records below. It carries an ID, a build
			/// status, an error code and a split flag.
			/// </summary>
			public class Info : Geometry.IDLCopy<zLNSFDLiner.Types.Info>
			{
				public int ID;
				public zLNSFDLiner.Enums.BuildStatus MakeBuild;
				public zLNSFDLiner.Enums.Err Err;
				public bool SplitInvalid;
				public Info()
				{
					this.ID = 0;
					this.MakeBuild = zLNSFDLiner.Enums.BuildStatus.None;
					this.Err = zLNSFDLiner.Enums.Err.None;
					this.SplitInvalid = false;
				}
				/// <summary>
				/// Sets the defaults first, then lets the source's Copy fill this instance. A local
				/// variable is needed because a ref argument cannot be this.
				/// </summary>
				public Info(ref zLNSFDLiner.Types.Info vobjItem) : this()
				{
					zLNSFDLiner.Types.Info info = this;
					vobjItem.Copy(ref info);
				}
				/// <summary>
				/// Forwards to the ref overload so both constructors share one copy path.
				/// </summary>
				public Info(zLNSFDLiner.Types.Info vobjItem) : this(ref vobjItem)
				{
				}
				public void Copy(ref zLNSFDLiner.Types.Info robjItem)
				{
					robjItem.ID = this.ID;
					robjItem.MakeBuild = this.MakeBuild;
					robjItem.Err = this.Err;
					robjItem.SplitInvalid = this.SplitInvalid;
				}
			}

			public class LineCrossStreet
			{
				public int StreetID;
				public double Dis;
				public LineCrossStreet(int vintStreetID, double vdblDis)
				{
					// このクラスのフィールドを初期化します。
					this.StreetID = vintStreetID;
					this.Dis = vdblDis;
				}
				public LineCrossStreet(zLNSFDLiner.Types.LineCrossStreet vobjItem)
				{
					// このクラスのフィールドを初期化します。
					this.StreetID = vobjItem.StreetID;
					this.Dis = vobjItem.Dis;
				}
			}

			/// <summary>
			/// Holds a floor ID, a key ID and a shift point. Copy sends Shift through the point's
			/// own Copy into the target's field.
			/// </summary>
			public class DataKpPos3D : Geometry.IDLCopy<zLNSFDLiner.Types.DataKpPos3D>
			{
				public int FloorID;
				public int KeyID;
				public Geometry.zDL_3DPoint Shift;
				public DataKpPos3D()
				{
					this.FloorID = 0;
					this.KeyID = 0;
					this.Shift = default(Geometry.zDL_3DPoint);
				}
				public DataKpPos3D(ref zLNSFDLiner.Types.DataKpPos3D vobjItem) : this()
				{
					zLNSFDLiner.Types.DataKpPos3D dataKpPos3D = this;
					vobjItem.Copy(ref dataKpPos3D);
				}
				public DataKpPos3D(zLNSFDLiner.Types.DataKpPos3D vobjItem) : this(ref vobjItem)
				{
				}
				public void Copy(ref zLNSFDLiner.Types.DataKpPos3D robjItem)
				{
					robjItem.FloorID = this.FloorID;
					robjItem.KeyID = this.KeyID;
					this.Shift.Copy(ref robjItem.Shift);
				}
			}

			/// <summary>
			/// Holds an up ID and a down ID. Both default to 0 and are copied as is.
			/// </summary>
			public class DataRange : Geometry.IDLCopy<zLNSFDLiner.Types.DataRange>
			{
				public int UpID;
				public int DownID;
				public DataRange()
				{
					this.UpID = 0;
					this.DownID = 0;
				}
				public DataRange(ref zLNSFDLiner.Types.DataRange vobjItem) : this()
				{
					zLNSFDLiner.Types.DataRange dataRange = this;
					vobjItem.Copy(ref dataRange);
				}
				public DataRange(zLNSFDLiner.Types.DataRange vobjItem) : this(ref vobjItem)
				{
				}
				public void Copy(ref zLNSFDLiner.Types.DataRange robjItem)
				{
					robjItem.UpID = this.UpID;
					robjItem.DownID = this.DownID;
				}
			}

			/// <summary>
			/// Copy gives the target a new list filled from Pos, so later adds or removes on either
			/// list do not affect the other.
			/// </summary>
			public class DataKpArea : Geometry.IDLCopy<zLNSFDLiner.Types.DataKpArea>
			{
				public global::System.Collections.Generic.List<Geometry.zDL_Point> Pos;
				public DataKpArea()
				{
					this.Pos = new global::System.Collections.Generic.List<Geometry.zDL_Point>();
				}
				public DataKpArea(ref zLNSFDLiner.Types.DataKpArea vobjItem) : this()
				{
					zLNSFDLiner.Types.DataKpArea dataKpArea = this;
					vobjItem.Copy(ref dataKpArea);
				}
				public DataKpArea(zLNSFDLiner.Types.DataKpArea vobjItem) : this(ref vobjItem)
				{
				}
				public void Copy(ref zLNSFDLiner.Types.DataKpArea robjItem)
				{
					robjItem.Pos = new global::System.Collections.Generic.List<Geometry.zDL_Point>(this.Pos);
				}
			}

			/// <summary>
			/// Identifies a master entry by kind and ID. Equals and GetHashCode use the same two
			/// fields, and the hash XORs the kind value with the ID.
			/// </summary>
			public class BzMstInfo : Geometry.IDLCopy<zLNSFDLiner.Types.BzMstInfo>
			{
				public SteelMaster.Enums.MstKind Kind;
				public int ID;
				public BzMstInfo()
				{
					this.Kind = SteelMaster.Enums.MstKind.None;
					this.ID = 0;
				}
				public BzMstInfo(SteelMaster.Enums.MstKind venmKind, int vintID)
				{
					// このクラスのフィールドを初期化します。
					this.Kind = venmKind;
					this.ID = vintID;
				}
				public BzMstInfo(ref zLNSFDLiner.Types.BzMstInfo vobjItem) : this()
				{
					zLNSFDLiner.Types.BzMstInfo bzMstInfo = this;
					vobjItem.Copy(ref bzMstInfo);
				}
				public BzMstInfo(zLNSFDLiner.Types.BzMstInfo vobjItem) : this(ref vobjItem)
				{
				}
				public override int GetHashCode()
				{
					return (int)this.Kind ^ this.ID;
				}

				/// <summary>
				/// As in DataInfo, the argument is cast without a check, so null or an object of
				/// another type throws.
				/// </summary>
				public override bool Equals(object obj)
				{
					zLNSFDLiner.Types.BzMstInfo bzMstInfo = (zLNSFDLiner.Types.BzMstInfo)obj;
					return this.Kind == bzMstInfo.Kind && this.ID == bzMstInfo.ID;
				}
				public void Copy(ref zLNSFDLiner.Types.BzMstInfo robjItem)
				{
					robjItem.Kind = this.Kind;
					robjItem.ID = this.ID;
				}
			}

			/// <summary>
			/// Adds name, code, type and three numeric levels to Info. All of them default to empty
			/// strings, Real or 0.0.
			/// </summary>
			public class Floor : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.Floor>
			{
				public string Name;
				public string Code;
				public zLNSFDLiner.Enums.FloorType Type;
				public double Z;
				public double UpDown;
				public double Joint;
				public Floor()
				{
					this.Name = "";
					this.Code = "";
					this.Type = zLNSFDLiner.Enums.FloorType.Real;
					this.Z = 0.0;
					this.UpDown = 0.0;
					this.Joint = 0.0;
				}
				public Floor(ref zLNSFDLiner.Types.Floor vobjItem) : this()
				{
					zLNSFDLiner.Types.Floor floor = this;
					vobjItem.Copy(ref floor);
				}
				public Floor(zLNSFDLiner.Types.Floor vobjItem) : this(ref vobjItem)
				{
				}
				/// <summary>
				/// Copies the inherited Info fields first through base.Copy. The target has to be
				/// held in an Info-typed local because a ref argument must match the parameter type
				/// exactly, and it still refers to the same object.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.Floor robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.Name = this.Name;
					robjItem.Code = this.Code;
					robjItem.Type = this.Type;
					robjItem.Z = this.Z;
					robjItem.UpDown = this.UpDown;
					robjItem.Joint = this.Joint;
				}
			}

			/// <summary>
			/// Adds a name, a 2D position and an angle to Info.
			/// </summary>
			public class StreetBase : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.StreetBase>
			{
				public string Name;
				public Geometry.zDL_Point Pos;
				public double Angle;
				public StreetBase()
				{
					this.Name = "";
					this.Pos = default(Geometry.zDL_Point);
					this.Angle = 0.0;
				}
				public StreetBase(ref zLNSFDLiner.Types.StreetBase vobjItem) : this()
				{
					zLNSFDLiner.Types.StreetBase streetBase = this;
					vobjItem.Copy(ref streetBase);
				}
				public StreetBase(zLNSFDLiner.Types.StreetBase vobjItem) : this(ref vobjItem)
				{
				}
				/// <summary>
				/// The Info fields go through base.Copy, and Pos is copied through the point's Copy
				/// into the target's field.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.StreetBase robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.Name = this.Name;
					this.Pos.Copy(ref robjItem.Pos);
					robjItem.Angle = this.Angle;
				}
			}

			/// <summary>
			/// Adds grouping, naming, mark placement, line style and an Arc2D geometry to Info. A
			/// new instance defaults to a Real street of kind CADLine with its mark at Start,
			/// placed Inside.
			/// </summary>
			public class Street : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.Street>
			{
				public int Group;
				public string Name;
				public string Design;
				public zLNSFDLiner.Enums.StreetType Type;
				public zLNSFDLiner.Enums.StreetKind Kind;
				public zLNSFDLiner.Enums.StreetMark Mark;
				public zLNSFDLiner.Enums.StreetMarkPos MarkStrPos;
				public double MarkStrMove;
				public zLNSFDLiner.Enums.StreetMarkPos MarkEndPos;
				public double MarkEndMove;
				public zLNSFDLiner.Enums.StreetLineStyle LineStyle;
				public Geometry.Arc2D Lines;
				public Street()
				{
					this.Group = 0;
					this.Name = "";
					this.Design = "";
					this.Type = zLNSFDLiner.Enums.StreetType.Real;
					this.Kind = zLNSFDLiner.Enums.StreetKind.CADLine;
					this.Mark = zLNSFDLiner.Enums.StreetMark.Start;
					this.MarkStrPos = zLNSFDLiner.Enums.StreetMarkPos.Inside;
					this.MarkStrMove = 0.0;
					this.MarkEndPos = zLNSFDLiner.Enums.StreetMarkPos.Inside;
					this.MarkEndMove = 0.0;
					this.LineStyle = zLNSFDLiner.Enums.StreetLineStyle.Line;
					this.Lines = new Geometry.Arc2D();
				}
				public Street(ref zLNSFDLiner.Types.Street vobjItem) : this()
				{
					zLNSFDLiner.Types.Street street = this;
					vobjItem.Copy(ref street);
				}
				public Street(zLNSFDLiner.Types.Street vobjItem) : this(ref vobjItem)
				{
				}
				/// <summary>
				/// Copies the base fields first, then the scalar fields. The Lines geometry is
				/// copied last through Arc2D's static Copy helper.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.Street robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.Group = this.Group;
					robjItem.Name = this.Name;
					robjItem.Design = this.Design;
					robjItem.Type = this.Type;
					robjItem.Kind = this.Kind;
					robjItem.Mark = this.Mark;
					robjItem.MarkStrPos = this.MarkStrPos;
					robjItem.MarkStrMove = this.MarkStrMove;
					robjItem.MarkEndPos = this.MarkEndPos;
					robjItem.MarkEndMove = this.MarkEndMove;
					robjItem.LineStyle = this.LineStyle;
					Geometry.Arc2D.Copy(ref this.Lines, ref robjItem.Lines);
				}
			}

			/// <summary>
			/// Adds a name, two street IDs and a 2D position to Info.
			/// </summary>
			public class Keyplan : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.Keyplan>
			{
				public string Name;
				public int StreetID1;
				public int StreetID2;
				public Geometry.zDL_Point Pos;
				public Keyplan()
				{
					this.Name = "";
					this.StreetID1 = 0;
					this.StreetID2 = 0;
					this.Pos = default(Geometry.zDL_Point);
				}
				public Keyplan(ref zLNSFDLiner.Types.Keyplan vobjItem) : this()
				{
					zLNSFDLiner.Types.Keyplan keyplan = this;
					vobjItem.Copy(ref keyplan);
				}
				public Keyplan(zLNSFDLiner.Types.Keyplan vobjItem) : this(ref vobjItem)
				{
				}
				/// <summary>
				/// Copies the base fields, then the name and both street IDs. Pos is copied through
				/// zDL_Point's static Copy helper.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.Keyplan robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.Name = this.Name;
					robjItem.StreetID1 = this.StreetID1;
					robjItem.StreetID2 = this.StreetID2;
					Geometry.zDL_Point.Copy(ref this.Pos, ref robjItem.Pos);
				}
			}

			/// <summary>
			/// Holds a street ID and two key IDs on top of the Info fields.
			/// </summary>
			public class Grid : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.Grid>
			{
				public int StreetID;
				public int KeyID1;
				public int KeyID2;
				public Grid()
				{
					this.StreetID = 0;
					this.KeyID1 = 0;
					this.KeyID2 = 0;
				}
				public Grid(ref zLNSFDLiner.Types.Grid vobjItem) : this()
				{
					zLNSFDLiner.Types.Grid grid = this;
					vobjItem.Copy(ref grid);
				}
				public Grid(zLNSFDLiner.Types.Grid vobjItem) : this(ref vobjItem)
				{
				}
				public void Copy(ref zLNSFDLiner.Types.Grid robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.StreetID = this.StreetID;
					robjItem.KeyID1 = this.KeyID1;
					robjItem.KeyID2 = this.KeyID2;
				}
			}

			/// <summary>
			/// Holds a list of grid IDs, starting empty.
			/// </summary>
			public class HideKeyplan : zLNSFDLiner.Types.Info, Geometry.IDLCopy<zLNSFDLiner.Types.HideKeyplan>
			{
				public global::System.Collections.Generic.List<int> Hide_GridID;
				public HideKeyplan()
				{
					this.Hide_GridID = new global::System.Collections.Generic.List<int>();
				}
				public HideKeyplan(ref zLNSFDLiner.Types.HideKeyplan vobjItem) : this()
				{
					zLNSFDLiner.Types.HideKeyplan hideKeyplan = this;
					vobjItem.Copy(ref hideKeyplan);
				}
				public HideKeyplan(zLNSFDLiner.Types.HideKeyplan vobjItem) : this(ref vobjItem)
				{
				}
				/// <summary>
				/// After the base fields, the target gets a new list built from Hide_GridID, so the
				/// two instances no longer share a list.
				/// </summary>
				public void Copy(ref zLNSFDLiner.Types.HideKeyplan robjItem)
				{
					zLNSFDLiner.Types.Info info = robjItem;
					base.Copy(ref info);
					robjItem.Hide_GridID = new global::System.Collections.Generic.List<int>(this.Hide_GridID);
				}
			}
		}
	}
}
