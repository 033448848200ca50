/*
 * Picks out faces of a material's four-sided coordinate frame: the face whose normal best opposes
 * a view direction, or the face of another material whose normal points most nearly the same way
 * as a given face. It also reads each face's finish value and blocked-face flag, and turns
 * bar-shape dimensions into side thicknesses. Faces are numbered 1 to 4 throughout: Right, Up,
 * Left, Down, built from the frame edges RD→RU, RU→LU, LU→LD and LD→RD. Both
 * Get_MaterialRelationFace overloads get their per-face normals from
 * msubGet_FaceVector_MaterialCoode. The instance overload also fetches materials through
 * Get_Material under a lock on this object.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNSFDLiner
    {
        #region プロパティ
        /// <summary>
		/// 座標の水平正面フェースNoを取得します
		/// </summary>
		public static byte Get_CoordFaceNo_Column(ref Types.MaterialCoord vobjCoord, ref zDL_Point vusrView_Vector, bool vblnMatch, double vdblGosa)
		{
			// フレーム正面ベクトルを算出
			zDL_3DPoint[] dim_vecFramePlaneNormal = new zDL_3DPoint[4];
			// Each normal comes from the start points of two neighbouring frame lines plus the end
			// point of the first, so index i holds the normal of face i+1 in the Right, Up, Left,
			// Down order.
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameRD.Ps, ref vobjCoord.FrameRU.Ps, ref vobjCoord.FrameRD.Pe, ref dim_vecFramePlaneNormal[0]);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameRU.Ps, ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameRU.Pe, ref dim_vecFramePlaneNormal[1]);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameLU.Pe, ref dim_vecFramePlaneNormal[2]);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Ps, ref vobjCoord.FrameLD.Pe, ref dim_vecFramePlaneNormal[3]);

			// A result of 0 means no face was chosen. It stays 0 when every projected normal is
			// within the tolerance of 0° from the view vector.
			double dblMaxAngle = 0.0d;
			byte bytRtnNo = 0;
			zDL_Point usrVecTmp = default(zDL_Point);
			for (int i = 0; i < dim_vecFramePlaneNormal.Length; ++i)
			{
				// Only the XY components are kept, so the comparison happens in plan view. Any
				// vertical tilt of the face normal is ignored.
				Geometry3D.Conv.Point3DTo2D(ref dim_vecFramePlaneNormal[i], Geometry3D.enm.ConvPlane.XY, ref usrVecTmp);

				double dblDeg = zDLCAD.Angle.Vector2(ref vusrView_Vector, ref usrVecTmp);
				// A face replaces the current best only if its angle is both larger and outside
				// the tolerance of the best so far. Example: angles 30, 170, 120, 90 give face 2
				// with 170. A later angle within the tolerance of the best never replaces it, so
				// on a near tie the earlier face wins.
				if ((zDLCAD.Comp.DEG(dblDeg, dblMaxAngle, vdblGosa) == false) &&
					(dblDeg > dblMaxAngle))
				{
					bytRtnNo = (byte)(i + 1);
					dblMaxAngle = dblDeg;
					// A normal at 180° points straight against the view vector, and no later face
					// can beat it. This check passes no tolerance argument, unlike the others.
					if (zDLCAD.Comp.DEG(dblMaxAngle, 180.0d) == true)
					{
						break;
					}
				}
			}
			// In match mode the chosen face must be within the tolerance of 180°. Example: a best
			// angle of 170 with a tolerance of 1 returns 0 instead of 2.
			if ((vblnMatch == true) && (zDLCAD.Comp.DEG(dblMaxAngle, 180.0d, vdblGosa) == false))
			{
				bytRtnNo = 0;
			}
			return bytRtnNo;
		}

		/// <summary>
		/// 材料の関連材料フェースを取得します
		/// </summary>
		/// <remarks>
		/// フェースベクトルの足し込みなし
		/// </remarks>
		public void Get_MaterialRelationFace(int vintMain_MaterialID, byte vbytMain_PartsNo, byte vbytMain_FaceNo, int vintRelation_MaterialID, out byte rbytRelation_PartsNo, out byte rbytRelation_FaceNo)
		{
			// These defaults (part 0, face 1) are what the caller gets on an early return, and
			// also when every face of the relation material is blocked.
			rbytRelation_PartsNo = 0;
			rbytRelation_FaceNo = 1;

			Types.Material objMain_Material;
			lock (this)
			{
				this.Get_Material(Enums.IDKind.ID, vintMain_MaterialID, out objMain_Material);
				if (objMain_Material.LineKind != Enums.MaterialCoordKind.Straight)
				{
					return;
				}
				// A new Material is constructed from the fetched one while the lock is held. The
				// face-vector work below then runs outside the lock.
				objMain_Material = new Types.Material(ref objMain_Material);
			}

			Types.MaterialParts objMain_Parts = objMain_Material.Parts[vbytMain_PartsNo];
			Types.MaterialCoord objMain_Coord = (Types.MaterialCoord)objMain_Parts.Coord;
			Dictionary<byte, zDL_3DPoint> dicMain_FaceVector;
			msubGet_FaceVector_MaterialCoode(ref objMain_Coord, out dicMain_FaceVector);

			// The face number must be a key of 1 to 4, because the dictionary holds only those
			// keys. Any other value throws KeyNotFoundException.
			zDL_3DPoint  vecMain_FaceVector = dicMain_FaceVector[vbytMain_FaceNo];

			Types.Material objRelation_Material;
			lock (this)
			{
				this.Get_Material(Enums.IDKind.ID, vintRelation_MaterialID, out objRelation_Material);
				if (objRelation_Material.LineKind != Enums.MaterialCoordKind.Straight)
				{
					return;
				}
				objRelation_Material = new Types.Material(ref objRelation_Material);
			}

			// Despite its name, this holds the smallest angle found so far. It starts at 180 so
			// the first valid face is always taken. Because the test is >=, a tie goes to the
			// later part or face. The result is the relation face whose normal points most nearly
			// the same way as the main face.
			double dblMaxAngle = 180.0d;
			for (byte i = 0; i < objRelation_Material.Parts.Count; ++i)
			{
				Types.MaterialParts objRelation_Parts = objRelation_Material.Parts[i];
				Types.MaterialCoord objRelation_Coord = (Types.MaterialCoord)objRelation_Parts.Coord;
				Dictionary<byte, zDL_3DPoint> dicRelation_FaceVector;
				msubGet_FaceVector_MaterialCoode(ref objRelation_Coord, out dicRelation_FaceVector);

				// Faces whose bit is set in the part's InvalidConFace are skipped, so a blocked
				// face is never returned. The if-chain maps 1 to Right, 2 to Up, 3 to Left and 4
				// to Down.
				for (byte j = 1; j <= 4; ++j)
				{
					if (j == 1)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Right) == Enums.MaterialCoordFacePos.Right)
						{
							continue;
						}
					}
					else if (j == 2)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Up) == Enums.MaterialCoordFacePos.Up)
						{
							continue;
						}
					}
					else if (j == 3)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Left) == Enums.MaterialCoordFacePos.Left)
						{
							continue;
						}
					}
					else if (j == 4)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Down) == Enums.MaterialCoordFacePos.Down)
						{
							continue;
						}
					}

					zDL_3DPoint vecRelation_FaceVector = dicRelation_FaceVector[j];

					// The angle is measured in 3D between the full normals, unlike
					// Get_CoordFaceNo_Column, which works in the XY plane.
					double dblAngle = Geometry3D.Angle.Vector2(ref vecMain_FaceVector, ref vecRelation_FaceVector);
					if (dblMaxAngle >= dblAngle)
					{
						rbytRelation_PartsNo = i;
						rbytRelation_FaceNo = j;
						dblMaxAngle = dblAngle;
					}
				}

			}
		}

		/// <summary>
		/// 材料の関連材料フェースを取得します
		/// </summary>
		/// <remarks>
		/// フェースベクトルの足し込みなし
		/// </remarks>
		public static void Get_MaterialRelationFace(Types.Material vobjMain_Material, byte vbytMain_PartsNo, byte vbytMain_FaceNo, Types.Material vobjRelation_Material, out byte rbytRelation_PartsNo, out byte rbytRelation_FaceNo)
		{
			// Same search as the instance overload, but it takes the Material objects directly. It
			// has no lock, no Get_Material lookup and no LineKind check, so a non-straight
			// material is not rejected here.
			rbytRelation_PartsNo = 0;
			rbytRelation_FaceNo = 1;

			Types.Material objMain_Material = vobjMain_Material;
			Types.MaterialParts objMain_Parts = objMain_Material.Parts[vbytMain_PartsNo];
			// Coord is cast to Types.MaterialCoord for the main part and for every relation part,
			// so each must actually hold that type or the cast throws.
			Types.MaterialCoord objMain_Coord = (Types.MaterialCoord)objMain_Parts.Coord;
			Dictionary<byte, zDL_3DPoint> dicMain_FaceVector;
			msubGet_FaceVector_MaterialCoode(ref objMain_Coord, out dicMain_FaceVector);

			zDL_3DPoint vecMain_FaceVector = dicMain_FaceVector[vbytMain_FaceNo];

			Types.Material objRelation_Material = vobjRelation_Material;

			double dblMaxAngle = 180.0d;
			for (byte i = 0; i < objRelation_Material.Parts.Count; ++i)
			{
				Types.MaterialParts objRelation_Parts = objRelation_Material.Parts[i];
				Types.MaterialCoord objRelation_Coord = (Types.MaterialCoord)objRelation_Parts.Coord;
				Dictionary<byte, zDL_3DPoint> dicRelation_FaceVector;
				msubGet_FaceVector_MaterialCoode(ref objRelation_Coord, out dicRelation_FaceVector);

				for (byte j = 1; j <= 4; ++j)
				{
					if (j == 1)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Right) == Enums.MaterialCoordFacePos.Right)
						{
							continue;
						}
					}
					else if (j == 2)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Up) == Enums.MaterialCoordFacePos.Up)
						{
							continue;
						}
					}
					else if (j == 3)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Left) == Enums.MaterialCoordFacePos.Left)
						{
							continue;
						}
					}
					else if (j == 4)
					{
						if ((objRelation_Coord.InvalidConFace & Enums.MaterialCoordFacePos.Down) == Enums.MaterialCoordFacePos.Down)
						{
							continue;
						}
					}

					zDL_3DPoint vecRelation_FaceVector = dicRelation_FaceVector[j];

					double dblAngle = Geometry3D.Angle.Vector2(ref vecMain_FaceVector, ref vecRelation_FaceVector);
					if (dblMaxAngle >= dblAngle)
					{
						rbytRelation_PartsNo = i;
						rbytRelation_FaceNo = j;
						dblMaxAngle = dblAngle;
					}
				}

			}
		}

		/// <summary>
		/// 座標フェースベクトルを取得します
		/// </summary>
		private static void msubGet_FaceVector_MaterialCoode(ref Types.MaterialCoord vobjCoord, out Dictionary<byte, zDL_3DPoint> rcolFaceVector)
		{
			// Builds a new dictionary on every call and always fills keys 1 to 4.
			// Get_MaterialRelationFace indexes it directly by face number.
			rcolFaceVector = new Dictionary<byte, zDL_3DPoint>();

			// 天端面ベクトルを算出
			zDL_3DPoint vecNormalRgT = default(zDL_3DPoint);
			// Each normal uses a frame line's end point, its start point and the next frame line's
			// end point. The result matches the face numbering used by Get_MaterialCoordFace: 1
			// Right, 2 Up, 3 Left, 4 Down.
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameRD.Pe, ref vobjCoord.FrameRD.Ps, ref vobjCoord.FrameRU.Pe, ref vecNormalRgT);
			rcolFaceVector.Add(1, vecNormalRgT);

            // 右側面ベクトルを算出
            zDL_3DPoint vecNormalUpT = default(zDL_3DPoint);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameRU.Pe, ref vobjCoord.FrameRU.Ps, ref vobjCoord.FrameLU.Pe, ref vecNormalUpT);
			rcolFaceVector.Add(2, vecNormalUpT);

            // 底面ベクトルを算出
            zDL_3DPoint vecNormalLfT = default(zDL_3DPoint);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameLU.Pe, ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Pe, ref vecNormalLfT);
			rcolFaceVector.Add(3, vecNormalLfT);

            // 左側面ベクトルを算出
            zDL_3DPoint vecNormalDnT = default(zDL_3DPoint);
			Geometry3D.Vector.NormalLine(ref vobjCoord.FrameLD.Pe, ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Pe, ref vecNormalDnT);
			rcolFaceVector.Add(4, vecNormalDnT);

            // 全てのベクトルが算出できた場合は処理終了
            bool blnChk = true;
			// If every normal is non-zero, the method returns here. A zero vector is what
			// NormalLine leaves when the three points give no plane, for example when they lie on
			// one line.
			foreach (KeyValuePair<byte, zDL_3DPoint> info in rcolFaceVector)
			{
				if(zDL_3DPoint.Zero.Comp(info.Value))
				{
					blnChk = false;
					break;
				}
			}
			if(blnChk)
			{
				return;
			}

            zDL_3DPoint vecLine = default(zDL_3DPoint);
			// The fallback axis is the unit core direction when the core has length. For a
			// zero-length core it is the unit normal of the plane through the start points of LD,
			// RD and LU.
			if (zDL_3DPoint.Comp(ref vobjCoord.Core.Ps, ref vobjCoord.Core.Pe) == false)
			{
				// 芯材のベクトルを算出
				Geometry3D.Vector.LineUnit(ref vobjCoord.Core.Ps, ref vobjCoord.Core.Pe, ref vecLine);
			}
			else
			{
				// 左底線と右底線との垂直ベクトルを算出
				Geometry3D.Vector.NormalLineUnit(ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Ps, ref vobjCoord.FrameLU.Ps, ref vecLine);
			}

            // ベクトルが算出できない場合は、フレーム線を流用してフェースベクトルの補完
            zDL_3DPoint vecFace;
            // Each zero face vector is replaced by the cross product of that face's unit edge
            // direction (start point to next start point) with the fallback axis. Faces that
            // already had a normal keep it.
            vecFace = rcolFaceVector[1];
            if (zDL_3DPoint.Zero.Comp(ref vecFace))
			{
				zDL_3DPoint vecWork = default(zDL_3DPoint), vecLineWork = default(zDL_3DPoint);
				Geometry3D.Vector.LineUnit(ref vobjCoord.FrameRD.Ps, ref vobjCoord.FrameRU.Ps, ref vecWork);
				Geometry3D.Vector.CrossProduct(ref vecWork, ref vecLine, ref vecLineWork);
				rcolFaceVector[1] = vecLineWork;
			}

            vecFace = rcolFaceVector[2];
            if (zDL_3DPoint.Zero.Comp(ref vecFace))
			{
				zDL_3DPoint vecWork = default(zDL_3DPoint), vecLineWork = default(zDL_3DPoint);
				Geometry3D.Vector.LineUnit(ref vobjCoord.FrameRU.Ps, ref vobjCoord.FrameLU.Ps, ref vecWork);
				Geometry3D.Vector.CrossProduct(ref vecWork, ref vecLine, ref vecLineWork);
				rcolFaceVector[2] = vecLineWork;
			}

            vecFace = rcolFaceVector[3];
            if (zDL_3DPoint.Zero.Comp(ref vecFace))
			{
				zDL_3DPoint vecWork = default(zDL_3DPoint), vecLineWork = default(zDL_3DPoint);
				Geometry3D.Vector.LineUnit(ref vobjCoord.FrameLU.Ps, ref vobjCoord.FrameLD.Ps, ref vecWork);
				Geometry3D.Vector.CrossProduct(ref vecWork, ref vecLine, ref vecLineWork);
				rcolFaceVector[3] = vecLineWork;
			}

            vecFace = rcolFaceVector[4];
            if (zDL_3DPoint.Zero.Comp(ref vecFace))
			{
				zDL_3DPoint vecWork = default(zDL_3DPoint), vecLineWork = default(zDL_3DPoint);
				Geometry3D.Vector.LineUnit(ref vobjCoord.FrameLD.Ps, ref vobjCoord.FrameRD.Ps, ref vecWork);
				Geometry3D.Vector.CrossProduct(ref vecWork, ref vecLine, ref vecLineWork);
				rcolFaceVector[4] = vecLineWork;
			}
		}

        /// <summary>
        /// 材料座標フェース情報を取得します
        /// </summary>
        public static Enums.MaterialCoordFace Get_MaterialCoordFace(Types.Material vobjMaterial, byte vbytPartsNo, byte vbytFaceNo)
        {
            return Get_MaterialCoordFace(vobjMaterial.Parts[vbytPartsNo], vbytFaceNo);
        }

        /// <summary>
        /// 材料座標フェース情報を取得します
        /// </summary>
        public static Enums.MaterialCoordFace Get_MaterialCoordFace(Types.MaterialParts vobjParts, byte vbytFaceNo)
        {
            // Flat is returned for any face number outside 1 to 4 and for any CoordKind other than
            // Straight or Arch.
            Enums.MaterialCoordFace enmRtn = Enums.MaterialCoordFace.Flat;
            switch (vobjParts.CoordKind)
            {
                case Enums.MaterialCoordKind.Straight:
                    // Straight and Arch parts store their face values in different coordinate
                    // types, so each case casts Coord to its own type before reading FaceRg,
                    // FaceUp, FaceLf or FaceDn.
                    Types.MaterialCoord objParts = (Types.MaterialCoord)vobjParts.Coord;
                    if (vbytFaceNo == 1)
                    {
                        // 右
                        enmRtn = objParts.FaceRg;
                    }
                    else if (vbytFaceNo == 2)
                    {
                        // 上
                        enmRtn = objParts.FaceUp;
                    }
                    else if (vbytFaceNo == 3)
                    {
                        // 左
                        enmRtn = objParts.FaceLf;
                    }
                    else if (vbytFaceNo == 4)
                    {
                        // 下
                        enmRtn = objParts.FaceDn;
                    }
                    break;
                case Enums.MaterialCoordKind.Arch:
                    Types.MaterialCoordArch objPartsArch = (Types.MaterialCoordArch)vobjParts.Coord;
                    if (vbytFaceNo == 1)
                    {
                        // 右
                        enmRtn = objPartsArch.FaceRg;
                    }
                    else if (vbytFaceNo == 2)
                    {
                        // 上
                        enmRtn = objPartsArch.FaceUp;
                    }
                    else if (vbytFaceNo == 3)
                    {
                        // 左
                        enmRtn = objPartsArch.FaceLf;
                    }
                    else if (vbytFaceNo == 4)
                    {
                        // 下
                        enmRtn = objPartsArch.FaceDn;
                    }
                    break;
            }
            return enmRtn;
        }

        /// <summary>
		/// 材料座標フェースに貫入できない場所かチェックします
		/// </summary>
        public static bool Check_MaterialCoordFaceInvalid(Types.Material vobjMaterial, byte vbytPartsNo, byte vbytFaceNo)
        {
            return Check_MaterialCoordFaceInvalid(vobjMaterial.Parts[vbytPartsNo], vbytFaceNo);
        }

        /// <summary>
        /// 材料座標フェースに貫入できない場所かチェックします
        /// </summary>
        public static bool Check_MaterialCoordFaceInvalid(Types.MaterialParts vobjParts, byte vbytFaceNo)
        {
            // Only Straight and Arch parts are checked. Any other CoordKind reports the face as
            // not blocked.
            bool blnRtn = false;
            switch (vobjParts.CoordKind)
            {
                case Enums.MaterialCoordKind.Straight:
                    Types.MaterialCoord objParts = (Types.MaterialCoord)vobjParts.Coord;
                    Enums.MaterialCoordFacePos enmPos = Enums.MaterialCoordFacePos.None;
                    if (vbytFaceNo == 1)
                    {
                        // 右
                        enmPos = Enums.MaterialCoordFacePos.Right;
                    }
                    else if (vbytFaceNo == 2)
                    {
                        // 上
                        enmPos = Enums.MaterialCoordFacePos.Up;
                    }
                    else if (vbytFaceNo == 3)
                    {
                        // 左
                        enmPos = Enums.MaterialCoordFacePos.Left;
                    }
                    else if (vbytFaceNo == 4)
                    {
                        // 下
                        enmPos = Enums.MaterialCoordFacePos.Down;
                    }
                    // The face counts as blocked when its single flag bit is set in
                    // InvalidConFace. The same flag test is used by the face loops in
                    // Get_MaterialRelationFace.
                    if ((objParts.InvalidConFace & enmPos) == enmPos)
                    {
                        // 無効な面
                        blnRtn = true;
                    }
                    break;
                case Enums.MaterialCoordKind.Arch:
                    Types.MaterialCoordArch objPartsArch = (Types.MaterialCoordArch)vobjParts.Coord;
                    Enums.MaterialCoordFacePos enmPosArch = Enums.MaterialCoordFacePos.None;
                    if (vbytFaceNo == 1)
                    {
                        // 右
                        enmPosArch = Enums.MaterialCoordFacePos.Right;
                    }
                    else if (vbytFaceNo == 2)
                    {
                        // 上
                        enmPosArch = Enums.MaterialCoordFacePos.Up;
                    }
                    else if (vbytFaceNo == 3)
                    {
                        // 左
                        enmPosArch = Enums.MaterialCoordFacePos.Left;
                    }
                    else if (vbytFaceNo == 4)
                    {
                        // 下
                        enmPosArch = Enums.MaterialCoordFacePos.Down;
                    }
                    // The Arch branch applies the same face-to-flag mapping and bit test to the
                    // MaterialCoordArch fields.
                    if ((objPartsArch.InvalidConFace & enmPosArch) == enmPosArch)
                    {
                        // 無効な面
                        blnRtn = true;
                    }
                    break;
            }
            return blnRtn;
        }
        #endregion

        /// <summary>
		/// 木構造型情報を底辺形状から、矩形展開したときの厚みリストを取得します
		/// </summary>
		public static void Get_BzMstRectThick(ref BarModel.BarTypes.Material vobjMaterial, Enums.MaterialSet venmSet, out double rdblUpThick, out double rdblDnThick, out double rdblLfThick, out double rdblRgThick)
		{
			// Every output starts at zero. Shapes not listed below, and MaterialSet values not
			// handled at the end, leave some or all sides at zero.
			rdblUpThick = 0.0d;
			rdblDnThick = 0.0d;
			rdblLfThick = 0.0d;
			rdblRgThick = 0.0d;

			double dblFrontL = 0.0d;
			double dblFrontR = 0.0d;
			double dblFrontU = 0.0d;
			double dblFrontD = 0.0d;

			// 木構造型の厚みリストを生成する
			switch (vobjMaterial.Shape)
			{
				// The first switch fills thicknesses for the shape's own left, right, upper and
				// lower sides from FT, WT or FH. One-sided shapes set only some of them; for
				// example WD and WE set left only.
				case BarModel.BarEnums.Shape.WA:
				case BarModel.BarEnums.Shape.WB:
				case BarModel.BarEnums.Shape.WC:
					dblFrontL = vobjMaterial.FT;
					dblFrontR = vobjMaterial.FT;
					break;
				case BarModel.BarEnums.Shape.WD:
				case BarModel.BarEnums.Shape.WE:
					dblFrontL = vobjMaterial.FT;
					break;
				case BarModel.BarEnums.Shape.WW:
					dblFrontL = vobjMaterial.WT;
					dblFrontR = vobjMaterial.WT;
					dblFrontU = vobjMaterial.WT;
					dblFrontD = vobjMaterial.WT;
					break;
				case BarModel.BarEnums.Shape.WF:
					dblFrontL = vobjMaterial.FT;
					dblFrontR = vobjMaterial.FT;
					dblFrontU = vobjMaterial.WT;
					dblFrontD = vobjMaterial.WT;
					break;
				case BarModel.BarEnums.Shape.WH:
					dblFrontL = vobjMaterial.FH;
					dblFrontR = vobjMaterial.FH;
					dblFrontU = vobjMaterial.FH;
					dblFrontD = vobjMaterial.FH;
					break;
				case BarModel.BarEnums.Shape.WK:
				case BarModel.BarEnums.Shape.WK2:
					dblFrontL = vobjMaterial.WT;
					dblFrontU = vobjMaterial.WT;
					break;
				case BarModel.BarEnums.Shape.WT:
				case BarModel.BarEnums.Shape.WT2:
					dblFrontL = vobjMaterial.FT;
					dblFrontR = vobjMaterial.FT;
					dblFrontU = vobjMaterial.FT;
					dblFrontD = vobjMaterial.FT;
					break;
				case BarModel.BarEnums.Shape.WV:
					dblFrontL = vobjMaterial.FT;
					dblFrontR = vobjMaterial.FT;
					dblFrontU = vobjMaterial.WT;
					break;
				case BarModel.BarEnums.Shape.WY:
					dblFrontL = vobjMaterial.FT;
					dblFrontR = vobjMaterial.FT;
					dblFrontU = vobjMaterial.FT;
					break;
				case BarModel.BarEnums.Shape.WG:
				case BarModel.BarEnums.Shape.WI:
				case BarModel.BarEnums.Shape.WJ:
				case BarModel.BarEnums.Shape.WL:
				case BarModel.BarEnums.Shape.WM:
				case BarModel.BarEnums.Shape.WN:
				case BarModel.BarEnums.Shape.WP:
				case BarModel.BarEnums.Shape.DW1:
				case BarModel.BarEnums.Shape.DW2:
				case BarModel.BarEnums.Shape.DW3:
				case BarModel.BarEnums.Shape.DW4:
				case BarModel.BarEnums.Shape.DW5:
				case BarModel.BarEnums.Shape.DW6:
				case BarModel.BarEnums.Shape.DW7:
				// The shapes listed with default, including the DW series, get no thickness on any
				// side.
				default:
					break;
			}
			// 側面情報を回転情報によって返却値を入れ替える
			switch (venmSet)
			{
				// The second switch rotates the shape-local sides into the placed orientation.
				// Example: WV with FT=12 and WT=9 gives L=12, R=12, U=9, D=0, and VerticalUpLeft
				// then returns Up=12, Dn=12, Lf=0, Rg=9.
				case Enums.MaterialSet.VerticalUpLeft:
					rdblUpThick = dblFrontL;
					rdblDnThick = dblFrontR;
					rdblLfThick = dblFrontD;
					rdblRgThick = dblFrontU;
					break;
				case Enums.MaterialSet.VerticalUpRight:
					rdblUpThick = dblFrontL;
					rdblDnThick = dblFrontR;
					rdblLfThick = dblFrontU;
					rdblRgThick = dblFrontD;
					break;
				case Enums.MaterialSet.VerticalDownLeft:
					rdblUpThick = dblFrontR;
					rdblDnThick = dblFrontL;
					rdblLfThick = dblFrontD;
					rdblRgThick = dblFrontU;
					break;
				case Enums.MaterialSet.VerticalDownRight:
					rdblUpThick = dblFrontR;
					rdblDnThick = dblFrontL;
					rdblLfThick = dblFrontU;
					rdblRgThick = dblFrontD;
					break;
				case Enums.MaterialSet.HorizontalLeftUp:
					rdblUpThick = dblFrontD;
					rdblDnThick = dblFrontU;
					rdblLfThick = dblFrontL;
					rdblRgThick = dblFrontR;
					break;
				case Enums.MaterialSet.HorizontalLeftDown:
					rdblUpThick = dblFrontU;
					rdblDnThick = dblFrontD;
					rdblLfThick = dblFrontL;
					rdblRgThick = dblFrontR;
					break;
				case Enums.MaterialSet.HorizontalRightUp:
					rdblUpThick = dblFrontD;
					rdblDnThick = dblFrontU;
					rdblLfThick = dblFrontR;
					rdblRgThick = dblFrontL;
					break;
				case Enums.MaterialSet.HorizontalRightDown:
					rdblUpThick = dblFrontU;
					rdblDnThick = dblFrontD;
					rdblLfThick = dblFrontR;
					rdblRgThick = dblFrontL;
					break;
			}
		}

        /// <summary>
		/// 木構造型情報の底辺形状から厚みリストを取得します
		/// </summary>
		public static void Get_BzMstThickList(ref BarModel.BarTypes.Material vobjMaterial, out List<double> rcolThick)
        {
            // The list is always new. It is left empty for shapes not handled below, including
            // shapes that Get_BzMstRectThick does handle, such as WA through WF.
            rcolThick = new List<double>();

            // 木構造型の厚みリストを生成する
            switch (vobjMaterial.Shape)
            {
                case BarModel.BarEnums.Shape.WA:
                case BarModel.BarEnums.Shape.WB:
                case BarModel.BarEnums.Shape.WC:
                case BarModel.BarEnums.Shape.WD:
                case BarModel.BarEnums.Shape.WE:
                case BarModel.BarEnums.Shape.WF:
                case BarModel.BarEnums.Shape.WV:
                case BarModel.BarEnums.Shape.WT2:
                    // For these shapes the list is WT then FT, in that order. No check removes a
                    // duplicate when the two values are equal.
                    rcolThick.Add(vobjMaterial.WT);
                    rcolThick.Add(vobjMaterial.FT);
                    break;
                case BarModel.BarEnums.Shape.WH:
                    rcolThick.Add(vobjMaterial.FH);
                    break;
                case BarModel.BarEnums.Shape.WT:
                case BarModel.BarEnums.Shape.WY:
                    rcolThick.Add(vobjMaterial.FT);
                    break;
                case BarModel.BarEnums.Shape.WW:
                case BarModel.BarEnums.Shape.WK:
                case BarModel.BarEnums.Shape.WK2:
                // WplateG and WplateH appear only in this list. Get_BzMstRectThick falls to its
                // default for them and returns zero on every side.
                case BarModel.BarEnums.Shape.WplateG:
                case BarModel.BarEnums.Shape.WplateH:
                    rcolThick.Add(vobjMaterial.WT);
                    break;
                case BarModel.BarEnums.Shape.DW1:
                case BarModel.BarEnums.Shape.DW2:
                    rcolThick.Add(vobjMaterial.WH);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
		/// 木構造型情報グループの開始木構造型情報を算出します
		/// </summary>
		public static void Get_ColGroupStartInfo(zLNSFDLiner vobjSFDLiner, ref List<int> rcolMaterialID, out Enums.MaterialKind renmMaterialKind, out int rintStartIndex)
        {
            // If no ID can be resolved, the caller gets Dummy and -1.
            renmMaterialKind = Enums.MaterialKind.Dummy;
            rintStartIndex = -1;
            for (int i = 0; i < rcolMaterialID.Count; ++i)
            {
                Types.Material objMemberSet = null;
                // IDs that Get_Material cannot resolve are skipped. Unlike the instance
                // Get_MaterialRelationFace, this lookup takes no lock.
                if (vobjSFDLiner.Get_Material(Enums.IDKind.ID, rcolMaterialID[i], out objMemberSet) == false)
                {
                    continue;
                }
                // The first resolvable material sets a provisional start: Column when its InpType
                // is Column, otherwise Post.
                if (rintStartIndex == -1)
                {
                    if(objMemberSet.InpType == Enums.InpType.Column)
                    {
                        renmMaterialKind = Enums.MaterialKind.Column;
                    }
                    else
                    {
                        renmMaterialKind = Enums.MaterialKind.Post;
                    }
                    rintStartIndex = i;
                }

                // The first material that is splittable and not Dummy overrides the provisional
                // result and ends the scan. Example: if index 0 is missing, index 1 has
                // SplitInvalid set and index 2 qualifies, the start index is 2 with index 2's
                // Kind. Without index 2, the result would stay at 1 with Column or Post.
                if (objMemberSet.SplitInvalid == false && objMemberSet.Kind != Enums.MaterialKind.Dummy)
                {
                    renmMaterialKind = objMemberSet.Kind;
                    rintStartIndex = i;
                    break;
                }
            }
        }
    }
}
