/*
 * Builds the 3D outlines of holes through a member: one outline group on the front face and a
 * matching group on the back face of the plate that each hole passes through.
 * MakeMaterialHole3D_List drives the work. For each hole it asks GetMaterialFacePos_Pipe (pipe and
 * box shapes) or GetMaterialFacePos (other shapes) for three points on each face, and turns those
 * points into planes. It then lays the hole or slot outline on the front plane and shifts a copy
 * of it by the offset between the hole axis's crossings with the two planes. GetMaterialFacePos
 * works either from the member frame lines, which GetMaterialFaceCoordThick supplies and which are
 * offset by a thickness chosen by shape and orientation, or from the member's plate list through
 * GetPlateAreaCrossBasisFace. Holes on members whose coordinate kind is Arch produce no outline.
 */
namespace LN
{
    using System.Collections.Generic;
    using Geometry;
    using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;
    using EllipseArc3D = SteelFrame.Document3D.typ3D.EllipseArc3D;
    using MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet;
    using MaterialCoordKind = LN.zLNSFDLiner.Enums.MaterialCoordKind;
    using PlateKind = LN.zLNSFDLiner.Enums.PlateKind;
    using PlateBasis = LN.zLNSFDLiner.Enums.PlateBasis;
    using MaterialCoord = LN.zLNSFDLiner.Types.MaterialCoord;
    using MaterialParts = LN.zLNSFDLiner.Types.MaterialParts;
    using Plate = LN.zLNSFDLiner.Types.Plate;
    using Material = SteelFrame.BarModel.BarTypes.Material;

    public static partial class zLNMatDetail3D
    {
        #region "３Ｄ構成経路（穴あけ面）"

        /// <summary>
        /// Fills two parallel lists with one entry per drawn hole: front outlines go in rcolFData
        /// and back outlines in rcolBData, at matching indices. A skipped hole adds to neither
        /// list, so the indices follow the drawn holes rather than vobjMaterialParts.Hole.
        /// vdblAngle is passed unchanged to MakeMaterialFaceHoleSlot3D.
        /// </summary>
        public static void MakeMaterialHole3D_List(zLNSFDLiner.Types.MaterialParts vobjMaterialParts, SteelFrame.BarModel.BarTypes.Material vobjBzMaterial, double vdblAngle, out List<Definitions.PosGroup3D> rcolFData, out List<Definitions.PosGroup3D> rcolBData)
        {
            // Holds the front-to-back shift for the current hole; it is recomputed for every hole
            // before that hole's back outline is built.
            zDL_3DPoint stuBasisMove = new zDL_3DPoint();
            
            // Both lists are created before the empty check, so the caller receives lists rather
            // than null, and they are empty when there are no holes.
            rcolFData = new List<Definitions.PosGroup3D>();
            rcolBData = new List<Definitions.PosGroup3D>();

            //穴なし
            if (vobjMaterialParts.Hole.Count == 0){ return;}

            //穴数分繰返し
            for(int i = 0; i < vobjMaterialParts.Hole.Count; i++)
            {
                zLNSFDLiner.Types.MaterialHole HoleDat = vobjMaterialParts.Hole[i];
                // A hole with zero diameter is skipped and leaves no entry in either list.
                if(HoleDat.Dia == 0){ continue; }

                //穴方向線分
                zDL_3DLine Holek = new zDL_3DLine();
                // The axis runs from the hole position along its vector scaled by 100, only to
                // give a direction for the plane crossings below; for Pos (10,0,0) and Vector
                // (0,0,1), Pe becomes (10,0,100).
                Holek.Ps = HoleDat.Pos;
                Holek.Pe.X = Holek.Ps.X + (HoleDat.Vector.X * 100);
                Holek.Pe.Y = Holek.Ps.Y + (HoleDat.Vector.Y * 100);
                Holek.Pe.Z = Holek.Ps.Z + (HoleDat.Vector.Z * 100);

                //孔のある板の表裏面の配置点
                zDL_3DPoint[] FacePos;
                zDL_3DPoint[] BFacePos;
                // Pipes and boxes get their faces from GetMaterialFacePos_Pipe, which does not use
                // FaceNo; other shapes pick the face by HoleDat.FaceNo. A false result from either
                // call skips the hole.
                if(vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SH_PIPE ||
                    vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.BOX){
                    if(GetMaterialFacePos_Pipe(vobjMaterialParts, vobjBzMaterial, ref Holek, out FacePos, out BFacePos) == false){ 
                        continue; 
                    }
                }
                else{

                    PlateBasis renmPlateBasis;
                    if(GetMaterialFacePos(vobjMaterialParts, vobjBzMaterial, HoleDat.FaceNo, ref Holek, out FacePos, out BFacePos, out renmPlateBasis) == false){ 
                        continue; 
                    }
                }

                //孔の長円
                Arc3D HoleEllipse = new Arc3D();
                // The round hole is centred on the hole position, normal to the hole vector, with
                // radius half the diameter; a diameter of 22 gives R 11.
                HoleEllipse.Pc = HoleDat.Pos;
                HoleEllipse.R = HoleDat.Dia * 0.5;
                HoleEllipse.Vector = HoleDat.Vector;

                //表面
                zDLPlane3D FacePlane = new zDLPlane3D();
                // Each face's three points define a plane; the front plane receives the outline,
                // and both planes are crossed with the axis further down.
                FacePlane.CalcPlaneArray(ref FacePos);
                zDLPlane3D BFacePlane = new zDLPlane3D();
                BFacePlane.CalcPlaneArray(ref BFacePos);

                //フランジ面の３Ｄ配置
                List<DataType> colPosDataType;
                List<object> colPosObject;
                // Lays the hole, or the slot described by SlotInfo, onto the front plane and
                // returns two parallel lists, kinds and geometry objects, that are read together
                // by index.
                MakeMaterialFaceHoleSlot3D(ref HoleEllipse, ref FacePlane, ref HoleDat.SlotInfo, 
                    vdblAngle, out colPosDataType, out colPosObject);

                //穴３Ｄ配置
                Definitions.PosGroup3D FHole3DData = new Definitions.PosGroup3D();
                for (int j = 0; j < colPosDataType.Count; j++)
                {
                    Definitions.PosInfo3D Pos3DInfo = new Definitions.PosInfo3D();

                    // Segments and arcs are stored as returned, while ellipse arcs are re-packed
                    // field by field into EllipseArc3D.
                    if (colPosDataType[j] == DataType.DAT_LINESEG)
                    {
                        Pos3DInfo.DataType = DataType.DAT_LINESEG;
                        Pos3DInfo.Data = colPosObject[j];
                    }
                    else if (colPosDataType[j] == DataType.DAT_ARC)
                    {
                        Pos3DInfo.DataType = DataType.DAT_ARC;
                        Pos3DInfo.Data = colPosObject[j];
                    }
                    else if (colPosDataType[j] == DataType.DAT_ELLIPSEARC)
                    {
                        zDL_3DEllipseArc wEllipse = (zDL_3DEllipseArc)colPosObject[j];
                        EllipseArc3D EllipseArc3D = new EllipseArc3D();

                        EllipseArc3D.Pc = wEllipse.Pc;
                        EllipseArc3D.LPos = wEllipse.LPos;
                        EllipseArc3D.SPos = wEllipse.SPos;
                        EllipseArc3D.Ps = wEllipse.Ps;
                        EllipseArc3D.Pe = wEllipse.Pe;
                        EllipseArc3D.Direction = wEllipse.Direction;
                        EllipseArc3D.Vector = wEllipse.Vector;

                        Pos3DInfo.DataType = DataType.DAT_ELLIPSEARC;
                        Pos3DInfo.Data = EllipseArc3D;
                    }
                    FHole3DData.PartData.Add(Pos3DInfo);
                }
                rcolFData.Add(FHole3DData);

                //位置移動ベース（部材中心線とのクロス点）
                zDL_3DLine lnCen = new zDL_3DLine();
                // The axis is crossed with the front and back planes within tolerance 0.001, and
                // the vector between the two crossing points is the shift that carries the front
                // outline onto the back face.
                FacePlane.CrossPlaneToLine(ref Holek, ref lnCen.Ps, 0.001);
                BFacePlane.CrossPlaneToLine(ref Holek, ref lnCen.Pe, 0.001);
                Geometry3D.Vector.Line(ref lnCen.Ps, ref lnCen.Pe, ref stuBasisMove);

                //裏面のデーター
                Definitions.PosGroup3D BHole3DData = new Definitions.PosGroup3D();
                for (int j = 0; j < FHole3DData.PartData.Count; j++) 
                {
                    //表面の配置データを裏面にコピーする
                    Definitions.PosInfo3D Pos3DInfo = new Definitions.PosInfo3D(FHole3DData.PartData[j]);
                    if (Pos3DInfo.DataType == DataType.DAT_LINESEG)
                    {
                        zDL_3DLine LFlg = (zDL_3DLine)Pos3DInfo.Data;
                        Geometry3D.Move.Point(ref LFlg.Ps, ref stuBasisMove);
                        Geometry3D.Move.Point(ref LFlg.Pe, ref stuBasisMove);
                    }
                    else if (Pos3DInfo.DataType == DataType.DAT_ARC)
                    {
                        Arc3D ArcFlg = (Arc3D)Pos3DInfo.Data;
                        Geometry3D.Move.Point(ref ArcFlg.Pc, ref stuBasisMove);
                        // A full circle is defined by its centre alone, so start and end points
                        // are moved only for a partial arc.
                        if (ArcFlg.IsCircle() == false) {
                            Geometry3D.Move.Point(ref ArcFlg.Ps, ref stuBasisMove);
                            Geometry3D.Move.Point(ref ArcFlg.Pe, ref stuBasisMove);
                        }
                    }
                    else if (Pos3DInfo.DataType == DataType.DAT_ELLIPSEARC)
                    {
                        EllipseArc3D data = (EllipseArc3D)Pos3DInfo.Data;
                        Geometry3D.Move.Point(ref data.Pc, ref stuBasisMove);
                        Geometry3D.Move.Point(ref data.LPos, ref stuBasisMove);
                        Geometry3D.Move.Point(ref data.SPos, ref stuBasisMove);
                        zDL_3DPoint zero = zDL_3DPoint.Zero;
                        // When start and end are both at the origin, only the centre and the two
                        // axis points are shifted; if either one is set, both are moved.
                        if ((zero.Comp(ref data.Ps) == false) || (zDL_3DPoint.Zero.Comp(ref data.Pe) == false))
                        {
                            Geometry3D.Move.Point(ref data.Ps, ref stuBasisMove);
                            Geometry3D.Move.Point(ref data.Pe, ref stuBasisMove);
                        }
                    }
                    BHole3DData.PartData.Add(Pos3DInfo);
                }
                rcolBData.Add(BHole3DData);
            }
        }

        /// <summary>
        /// Looks up the bar material by BzMatID through the given liner and delegates to the
        /// overload below. A failed lookup returns false with fresh three-element arrays and the
        /// X_Y basis.
        /// </summary>
        public static bool GetMaterialFacePos(
            zLNSFDLiner vobj_zLNSFDLiner,
            zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
            byte vbytFaceNo,
            ref zDL_3DLine vobjCheckLine,
            out zDL_3DPoint[] rusrFacePosF,
            out zDL_3DPoint[] rusrFacePosB,
            out PlateBasis renmPlateBasis
        )
        {
            SteelFrame.BarModel.BarTypes.Material BzMaterial;
            if (vobj_zLNSFDLiner.Get_BzMaterial(vobjMaterialParts.BzMatID, out BzMaterial) == false)
            {
                rusrFacePosF = new zDL_3DPoint[3];
                rusrFacePosB = new zDL_3DPoint[3];
                renmPlateBasis = PlateBasis.X_Y;
                return false;
            }

            return GetMaterialFacePos(
                vobjMaterialParts,
                BzMaterial,
                vbytFaceNo,
                ref vobjCheckLine,
                out rusrFacePosF,
                out rusrFacePosB,
                out renmPlateBasis
            );
        }
        /// <summary>
        /// Returns three points on the front face and three on the back face of the plate that face
        /// vbytFaceNo refers to, plus the plate basis when plates are used. Returns false for Arch
        /// coordinates, for face 0 without plates, for a missing plate kind, or when no plate part
        /// is crossed.
        /// </summary>
        public static bool GetMaterialFacePos(
            zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
            SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,
            byte vbytFaceNo,
            ref zDL_3DLine vobjCheckLine,
            out zDL_3DPoint[] rusrFacePosF,
            out zDL_3DPoint[] rusrFacePosB,
            out PlateBasis renmPlateBasis
        )
        {
            // The outputs are assigned first, so every early return leaves three-element arrays
            // and the X_Y basis.
            rusrFacePosF = new zDL_3DPoint[3];
            rusrFacePosB = new zDL_3DPoint[3];
            renmPlateBasis = PlateBasis.X_Y;

            //座標系が円弧は対象外
            if (vobjMaterialParts.CoordKind == MaterialCoordKind.Arch) { return false; }

            if (vobjMaterialParts.Plate.Count == 0)
            {
                // Without plates, faces 1 to 3 each take three corners from the frame lines plus a
                // point on the opposite side (stuPos) that serves as the side reference for the
                // offset. The default branch serves face 4 and any other value.
                MaterialCoord Coord = GetMaterialFaceCoordThick(vobjMaterialParts, vobjBzMaterial, vbytFaceNo);
                zDL_3DPoint stuPos;
                switch (vbytFaceNo)
                {
                    case 1:
                        rusrFacePosF[0] = Coord.FrameRU.Ps;
                        rusrFacePosF[1] = Coord.FrameRD.Ps;
                        rusrFacePosF[2] = Coord.FrameRD.Pe;
                        stuPos = Coord.FrameLU.Ps;
                        break;
                    case 2:
                        rusrFacePosF[0] = Coord.FrameLU.Ps;
                        rusrFacePosF[1] = Coord.FrameRU.Ps;
                        rusrFacePosF[2] = Coord.FrameRU.Pe;
                        stuPos = Coord.FrameLD.Ps;
                        break;
                    case 3:
                        rusrFacePosF[0] = Coord.FrameLD.Ps;
                        rusrFacePosF[1] = Coord.FrameLU.Ps;
                        rusrFacePosF[2] = Coord.FrameLU.Pe;
                        stuPos = Coord.FrameRD.Ps;
                        break;
                    default:
                        rusrFacePosF[0] = Coord.FrameRD.Ps;
                        rusrFacePosF[1] = Coord.FrameLD.Ps;
                        rusrFacePosF[2] = Coord.FrameLD.Pe;
                        stuPos = Coord.FrameRU.Ps;
                        break;
                }
                // The back starts equal to the front, so a shape that gets no thickness below
                // returns a zero-thick face pair.
                rusrFacePosB[0] = rusrFacePosF[0];
                rusrFacePosB[1] = rusrFacePosF[1];
                rusrFacePosB[2] = rusrFacePosF[2];

                //表紙表裏面作成
                if (vbytFaceNo == 0) { return false; }
                double dblOffset = 0;
                // The offset is a thickness of the member. For H, FB, T, C, Z and ALIC in a
                // vertical set, faces 2 and 4 use FT and faces 1 and 3 use WT; horizontal sets
                // swap the pairs. The lip shapes use the opposite pairing. BT and SQC use WT, RC
                // and MD use FT, and P, ArchL and ArchP use WH. Any shape not listed keeps 0.
                switch (vobjBzMaterial.Shape)
                {
                    case SteelFrame.BarModel.BarEnums.Shape.H:
                    case SteelFrame.BarModel.BarEnums.Shape.FB:
                    case SteelFrame.BarModel.BarEnums.Shape.T:
                    case SteelFrame.BarModel.BarEnums.Shape.C:
                    case SteelFrame.BarModel.BarEnums.Shape.Z:
                    case SteelFrame.BarModel.BarEnums.Shape.ALIC:
                        if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                            vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                            vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                            vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                        {
                            if (vbytFaceNo == 2 || vbytFaceNo == 4)
                            {
                                dblOffset = vobjBzMaterial.FT;
                            }
                            else
                            {
                                dblOffset = vobjBzMaterial.WT;
                            }
                        }
                        else
                        {
                            if (vbytFaceNo == 1 || vbytFaceNo == 3)
                            {
                                dblOffset = vobjBzMaterial.FT;
                            }
                            else
                            {
                                dblOffset = vobjBzMaterial.WT;
                            }
                        }
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.BT:
                    case SteelFrame.BarModel.BarEnums.Shape.SQC:
                        dblOffset = vobjBzMaterial.WT;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.JIS_LIP:
                    case SteelFrame.BarModel.BarEnums.Shape.ACT_A_LIP:
                        if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                            vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                            vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                            vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                        {
                            if (vbytFaceNo == 1 || vbytFaceNo == 3)
                            {
                                dblOffset = vobjBzMaterial.WT;
                            }
                            else
                            {
                                dblOffset = vobjBzMaterial.FT;
                            }
                        }
                        else
                        {
                            if (vbytFaceNo == 2 || vbytFaceNo == 4)
                            {
                                dblOffset = vobjBzMaterial.WT;
                            }
                            else
                            {
                                dblOffset = vobjBzMaterial.FT;
                            }
                        }
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.RC:
                    case SteelFrame.BarModel.BarEnums.Shape.MD:
                        dblOffset = vobjBzMaterial.FT;
                        break;
                    case SteelFrame.BarModel.BarEnums.Shape.P:
                    case SteelFrame.BarModel.BarEnums.Shape.ArchL:
                    case SteelFrame.BarModel.BarEnums.Shape.ArchP:
                        dblOffset = vobjBzMaterial.WH;
                        break;
                }

                // With a zero offset the back stays equal to the front. Otherwise the front plane
                // is offset by the thickness with stuPos as the side reference, and its three
                // points become the back. If OffsetCalcPlane2 fails, the back stays equal to the
                // front and true is still returned.
                if (dblOffset == 0) { return true; }
                zDLPlane3D zobjPlane = new zDLPlane3D();
                zobjPlane.CalcPlaneArray(ref rusrFacePosF);
                if (zobjPlane.OffsetCalcPlane2(dblOffset, ref stuPos) == true)
                {
                    zobjPlane.GetFacePos(0, ref rusrFacePosB[0]);
                    zobjPlane.GetFacePos(1, ref rusrFacePosB[1]);
                    zobjPlane.GetFacePos(2, ref rusrFacePosB[2]);
                }
            }
            else
            {
                // Chooses the plate kind for the face. In vertical sets, face 2 is the upper
                // flange and face 4 the lower; in other sets, face 3 is the upper and face 1 the
                // lower. Every remaining face number maps to the web.
                PlateKind renmPlateKind;
                if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                    vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                    vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                    vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                {
                    if (vbytFaceNo == 2)
                    {
                        renmPlateKind = PlateKind.Material_FlgUp;
                    }
                    else if (vbytFaceNo == 4)
                    {
                        renmPlateKind = PlateKind.Material_FlgDn;
                    }
                    else
                    {
                        renmPlateKind = PlateKind.Material_Web;
                    }
                }
                else
                {
                    if (vbytFaceNo == 3)
                    {
                        renmPlateKind = PlateKind.Material_FlgUp;
                    }
                    else if (vbytFaceNo == 1)
                    {
                        renmPlateKind = PlateKind.Material_FlgDn;
                    }
                    else
                    {
                        renmPlateKind = PlateKind.Material_Web;
                    }
                }

                // Only the first plate of the wanted kind is used; a member without one yields
                // false.
                Plate objBzPlate = null;
                for (int i = 0; i < vobjMaterialParts.Plate.Count; i++)
                {
                    if (vobjMaterialParts.Plate[i].Kind == renmPlateKind)
                    {
                        objBzPlate = vobjMaterialParts.Plate[i];
                        break;
                    }
                }
                if (objBzPlate == null) { return false; }



                // Takes the front and back faces of the part of that plate which the hole axis
                // crosses inside its outline; if no part qualifies, the result is false.
                if (zLNMatDetail3D.GetPlateAreaCrossBasisFace(
                    ref vobjCheckLine,
                    ref objBzPlate,
                    out rusrFacePosF,
                    out rusrFacePosB) == false)
                {
                    return false;
                }
                renmPlateBasis = objBzPlate.Basis;

                //ウエブの場合、反転
                if (renmPlateKind == PlateKind.Material_Web &&
                    vobjMaterialParts.CoordKind == MaterialCoordKind.Straight)
                {
                    // The web orientation needs the member frame lines, so Coord must hold a
                    // MaterialCoord whenever a web face is used with Straight coordinates.
                    MaterialCoord CoordDat = (MaterialCoord)vobjMaterialParts.Coord;

                    zDL_3DPoint stuCenterVector = new zDL_3DPoint();
                    zDL_3DPoint stuPos = new zDL_3DPoint();
                    // The reference vector is the unit vector from a frame corner to its foot on
                    // the opposite frame line: in vertical sets from RU.Ps towards line LU,
                    // otherwise from LU.Ps towards line LD.
                    if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                        vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                        vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                        vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                    {
                        Geometry3D.Cross.PointToLine(ref CoordDat.FrameLU.Ps, ref CoordDat.FrameLU.Pe, ref CoordDat.FrameRU.Ps, ref stuPos);
                        Geometry3D.Vector.LineUnit(ref CoordDat.FrameRU.Ps, ref stuPos, ref stuCenterVector);
                    }
                    else
                    {
                        Geometry3D.Cross.PointToLine(ref CoordDat.FrameLD.Ps, ref CoordDat.FrameLD.Pe, ref CoordDat.FrameLU.Ps, ref stuPos);
                        Geometry3D.Vector.LineUnit(ref CoordDat.FrameLU.Ps, ref stuPos, ref stuCenterVector);
                    }

                    zDL_3DPoint stuFaceVector = new zDL_3DPoint();
                    // If the plate's front-to-back direction makes more than 90 degrees with the
                    // reference vector, front and back are swapped so they follow it; opposite
                    // vectors give 180 and cause a swap, while perpendicular or closer vectors
                    // keep the order.
                    Geometry3D.Vector.LineUnit(ref rusrFacePosF[0], ref rusrFacePosB[0], ref stuFaceVector);
                    double wResult = Geometry3D.Angle.Vector2(ref stuCenterVector, ref stuFaceVector);

                    if (wResult > 90)
                    {
                        CommonUtil.Swap(ref rusrFacePosF, ref rusrFacePosB);
                    }

                    //フランジ上を参照される反転
                    if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                        vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                        vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                        vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                    {
                        // After that orientation, face 3 in vertical sets and face 4 in other sets
                        // have their front and back swapped once more.
                        if (vbytFaceNo == 3)
                        {
                            CommonUtil.Swap(ref rusrFacePosF, ref rusrFacePosB);
                        }
                    }
                    else
                    {
                        if (vbytFaceNo == 4)
                        {
                            CommonUtil.Swap(ref rusrFacePosF, ref rusrFacePosB);
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Returns the front and back face points of the first part of vobjPlate whose front plane
        /// the line crosses within 0.001. On false, both arrays are the fresh three-element arrays.
        /// </summary>
        public static bool GetPlateAreaCrossBasisFace(
            ref zDL_3DLine vobjCrossLine,
            ref Plate vobjPlate,
            out zDL_3DPoint[] rusrFacePosF,
            out zDL_3DPoint[] rusrFacePosB
        )
        {
            rusrFacePosF = new zDL_3DPoint[3];
            rusrFacePosB = new zDL_3DPoint[3];

            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                zDL_3DPoint[] usrFacePosF;
                zDL_3DPoint[] usrFacePosB;

                MakePlateNo3DFace(vobjPlate, i, out usrFacePosF, out usrFacePosB);

                zDLPlane3D FacePlane = new zDLPlane3D();
                FacePlane.CalcPlaneArray(ref usrFacePosF);
                zDL_3DPoint usrCrossPos = new zDL_3DPoint();
                // With one part, any crossing of its plane is accepted. With several parts, the
                // crossing must also lie inside that part's outline, because a plane is unbounded
                // and a crossing alone does not show that the line hits the part.
                if (FacePlane.CrossPlaneToLine(ref vobjCrossLine, ref usrCrossPos, 0.001) == true)
                {
                    //枠内にあるかチェック
                    if (vobjPlate.Parts.Count != 1)
                    {
                        //３Ｄフレーム  
                        Definitions.PosGroup3D Frame3DData;
                        Definitions.PosGroup3D Fill3DData;
                        zLNMatDetail3D.MakePlateNo3D(vobjPlate, i, 0, out Frame3DData, out Fill3DData, 0);

                        // The outline polygon is built only from the start points of the frame's
                        // line segments, so arcs add no vertices. An empty polygon, or a crossing
                        // point outside it, rejects the part and the search moves on to the next.
                        List<zDL_3DPoint> colFrame = new List<zDL_3DPoint>();
                        for (int j = 0; j < Frame3DData.PartData.Count; j++)
                        {
                            zLNMatDetail3D.Definitions.PosInfo3D Dat = Frame3DData.PartData[j];
                            if (Dat.DataType == DataType.DAT_LINESEG)
                            {
                                colFrame.Add(new zDL_3DPoint(((zDL_3DLine)Dat.Data).Ps));
                            }
                        }
                        if (colFrame.Count == 0 || !Geometry3D.Check.PointInArea(ref usrCrossPos, ref colFrame, true))
                        { 
                            continue; 
                        }
                    }

                    rusrFacePosF = usrFacePosF;
                    rusrFacePosB = usrFacePosB;
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the frame lines used as the basis for face vbytFaceNo. Vertical sets with face 1
        /// or 3, and horizontal sets with face 2 or 4, get lines built by BuildPartLines. Every
        /// other case, including a Set in neither group, starts from the stored Coord, which must
        /// hold a MaterialCoord, and only C, Z and SQC are adjusted further.
        /// </summary>
        public static MaterialCoord GetMaterialFaceCoordThick(
            MaterialParts vobjMaterialParts,
            Material vobjBzMaterial,
            byte vbytFaceNo
        )
        {
            //表紙表裏面の作成
            if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft ||
                vobjMaterialParts.Set == MaterialSet.VerticalDownRight ||
                vobjMaterialParts.Set == MaterialSet.VerticalUpLeft ||
                vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
            {
                if (vbytFaceNo == 1 || vbytFaceNo == 3)
                {
                    MaterialCoord FaceCoord = new MaterialCoord();
                    BuildPartLines(ref vobjMaterialParts, ref vobjBzMaterial, out FaceCoord.FrameLU, out FaceCoord.FrameRU, out FaceCoord.FrameLD, out FaceCoord.FrameRD);
                    return FaceCoord;
                }
            }
            else if (vobjMaterialParts.Set == MaterialSet.HorizontalLeftDown ||
                vobjMaterialParts.Set == MaterialSet.HorizontalLeftUp ||
                vobjMaterialParts.Set == MaterialSet.HorizontalRightDown ||
                vobjMaterialParts.Set == MaterialSet.HorizontalRightUp)
            {
                if (vbytFaceNo == 2 || vbytFaceNo == 4)
                {
                    MaterialCoord FaceCoord = new MaterialCoord();
                    BuildPartLines(ref vobjMaterialParts, ref vobjBzMaterial, out FaceCoord.FrameLU, out FaceCoord.FrameRU, out FaceCoord.FrameLD, out FaceCoord.FrameRD);
                    return FaceCoord;
                }
            }

            //材料配置データコピー
            MaterialCoord FaceCoord1 = new MaterialCoord((MaterialCoord)vobjMaterialParts.Coord);

            if (vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.C ||
                vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.Z ||
                vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SQC)
            {
                //表裏が内側の面の場合、座標値を外側に変える（ウエブまたはフランジの厚み分）
                double dblSlidT;
                // SQC is offset by its web thickness, and C and Z by their flange thickness.
                if (vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.SQC)
                {
                    dblSlidT = vobjBzMaterial.WT;
                }
                else
                {
                    dblSlidT = vobjBzMaterial.FT;
                }

                //外側
                if (vobjMaterialParts.Set == MaterialSet.VerticalDownLeft || vobjMaterialParts.Set == MaterialSet.VerticalDownRight)
                {
                    // In each set, a point of the side being replaced is saved first, the opposite
                    // side's two frame lines are copied over it, and Plane2 then offsets that pair
                    // by the thickness using the saved point as the side reference. VerticalDown
                    // replaces LU and RU with LD and RD, and VerticalUp does the reverse;
                    // HorizontalLeft replaces the right lines with the left ones, and
                    // HorizontalRight the left with the right.
                    zDL_3DPoint stuPos = FaceCoord1.FrameLU.Ps;
                    FaceCoord1.FrameLU.Ps = FaceCoord1.FrameLD.Ps;
                    FaceCoord1.FrameLU.Pe = FaceCoord1.FrameLD.Pe;
                    FaceCoord1.FrameRU.Ps = FaceCoord1.FrameRD.Ps;
                    FaceCoord1.FrameRU.Pe = FaceCoord1.FrameRD.Pe;
                    Geometry3D.Offset.Plane2(
                        ref FaceCoord1.FrameLU.Ps, ref FaceCoord1.FrameLU.Pe,
                        ref FaceCoord1.FrameRU.Ps, ref FaceCoord1.FrameRU.Pe,
                        ref stuPos, dblSlidT
                    );
                }
                else if (vobjMaterialParts.Set == MaterialSet.VerticalUpLeft || vobjMaterialParts.Set == MaterialSet.VerticalUpRight)
                {
                    zDL_3DPoint stuPos = FaceCoord1.FrameLD.Ps;
                    FaceCoord1.FrameLD.Ps = FaceCoord1.FrameLU.Ps;
                    FaceCoord1.FrameLD.Pe = FaceCoord1.FrameLU.Pe;
                    FaceCoord1.FrameRD.Ps = FaceCoord1.FrameRU.Ps;
                    FaceCoord1.FrameRD.Pe = FaceCoord1.FrameRU.Pe;
                    Geometry3D.Offset.Plane2(
                        ref FaceCoord1.FrameLD.Ps, ref FaceCoord1.FrameLD.Pe,
                        ref FaceCoord1.FrameRD.Ps, ref FaceCoord1.FrameRD.Pe,
                        ref stuPos, dblSlidT
                    );
                }
                else if (vobjMaterialParts.Set == MaterialSet.HorizontalLeftDown || vobjMaterialParts.Set == MaterialSet.HorizontalLeftUp)
                {
                    zDL_3DPoint stuPos = FaceCoord1.FrameRU.Ps;
                    FaceCoord1.FrameRU.Ps = FaceCoord1.FrameLU.Ps;
                    FaceCoord1.FrameRU.Pe = FaceCoord1.FrameLU.Pe;
                    FaceCoord1.FrameRD.Ps = FaceCoord1.FrameLD.Ps;
                    FaceCoord1.FrameRD.Pe = FaceCoord1.FrameLD.Pe;
                    Geometry3D.Offset.Plane2(
                        ref FaceCoord1.FrameRU.Ps, ref FaceCoord1.FrameRU.Pe,
                        ref FaceCoord1.FrameRD.Ps, ref FaceCoord1.FrameRD.Pe,
                        ref stuPos, dblSlidT
                    );
                }
                else if (vobjMaterialParts.Set == MaterialSet.HorizontalRightDown || vobjMaterialParts.Set == MaterialSet.HorizontalRightUp)
                {
                    zDL_3DPoint stuPos = FaceCoord1.FrameLU.Ps;
                    FaceCoord1.FrameLU.Ps = FaceCoord1.FrameRU.Ps;
                    FaceCoord1.FrameLU.Pe = FaceCoord1.FrameRU.Pe;
                    FaceCoord1.FrameLD.Ps = FaceCoord1.FrameRD.Ps;
                    FaceCoord1.FrameLD.Pe = FaceCoord1.FrameRD.Pe;
                    Geometry3D.Offset.Plane2(
                        ref FaceCoord1.FrameLU.Ps, ref FaceCoord1.FrameLU.Pe,
                        ref FaceCoord1.FrameLD.Ps, ref FaceCoord1.FrameLD.Pe,
                        ref stuPos, dblSlidT
                    );
                }
            }
            return FaceCoord1;
        }

        /// <summary>
        /// Builds the faces of a pipe or box by moving the hole into a local frame where both faces
        /// are planes of constant X, constructing the faces there, and mapping them back to model
        /// coordinates. It returns false only for Arch coordinates.
        /// </summary>
        public static bool GetMaterialFacePos_Pipe(
            zLNSFDLiner.Types.MaterialParts vobjMaterialParts,
            SteelFrame.BarModel.BarTypes.Material vobjBzMaterial,
            ref zDL_3DLine vobjHolekLine,
            out zDL_3DPoint[] rusrFacePosF,
            out zDL_3DPoint[] rusrFacePosB
        )
        {
            rusrFacePosF = new zDL_3DPoint[3];
            rusrFacePosB = new zDL_3DPoint[3];

            //座標系が円弧は対象外
            if (vobjMaterialParts.CoordKind == MaterialCoordKind.Arch) { return false; }

            //パイプ変換行列
            zDL_3DLine CenLine = new zDL_3DLine(((MaterialCoord)vobjMaterialParts.Coord).Center);
            zDLAffine3D Aff = new zDLAffine3D();
            Aff.Move_Minus(ref CenLine.Ps);

            //横出し
            double dblKaku;
            zDL_Line wCenLine = new zDL_Line();
            wCenLine.Ps.X = CenLine.Ps.X;
            wCenLine.Ps.Y = CenLine.Ps.Y;
            wCenLine.Pe.X = CenLine.Pe.X;
            wCenLine.Pe.Y = CenLine.Pe.Y;
            dblKaku = zDLCAD.Angle.Line(ref wCenLine.Ps, ref wCenLine.Pe);
            Aff.RotateZ(-dblKaku);

            //立面
            dblKaku = Geometry3D.Angle.PlaneXY_Z(ref CenLine.Ps, ref CenLine.Pe);
            Aff.RotateY(-(90d - dblKaku));

            //穴
            zDL_3DLine Holek = new zDL_3DLine(ref vobjHolekLine);
            Holek.Transform_Affine3D(ref Aff);

            //穴横出し
            zDL_Line wHoleLine = new zDL_Line();
            wHoleLine.Ps.X = Holek.Ps.X;
            wHoleLine.Ps.Y = Holek.Ps.Y;
            wHoleLine.Pe.X = Holek.Pe.X;
            wHoleLine.Pe.Y = Holek.Pe.Y;
            dblKaku = zDLCAD.Angle.Line(ref wHoleLine.Pe, ref wHoleLine.Ps);
            Aff.RotateZ(-dblKaku);

            //逆変換行列を作っておく
            Aff.CreateInverseMatrix();

            // The original axis and the centre line are transformed again with the complete
            // matrix, so both end up in the final local frame.
            zDL_3DLine Holek2 = new zDL_3DLine(ref vobjHolekLine);
            Holek2.Transform_Affine3D(ref Aff);
            CenLine.Transform_Affine3D(ref Aff);

            // All three points share X = centre X + WH/2 and span 100 to either side in Y and 100
            // below in Z, so together they define the plane of constant X at the hole's height;
            // for WH 200 and centre X 0, the front plane is X = 100.
            rusrFacePosF[0].X = CenLine.Ps.X + (vobjBzMaterial.WH / 2);
            rusrFacePosF[0].Y = CenLine.Ps.Y + 100;
            rusrFacePosF[0].Z = Holek2.Ps.Z;
            rusrFacePosF[1].X = rusrFacePosF[0].X;
            rusrFacePosF[1].Y = CenLine.Ps.Y - 100;
            rusrFacePosF[1].Z = Holek2.Ps.Z;
            rusrFacePosF[2].X = rusrFacePosF[0].X;
            rusrFacePosF[2].Y = CenLine.Ps.Y;
            rusrFacePosF[2].Z = Holek2.Ps.Z - 100;

            //裏面
            rusrFacePosB[0] = rusrFacePosF[0];
            rusrFacePosB[1] = rusrFacePosF[1];
            rusrFacePosB[2] = rusrFacePosF[2];

            // The back plane is the front plane moved along −X by FH for a box or by WH otherwise;
            // for a pipe with WH 200, a front at X = 100 gives a back at X = −100.
            if (vobjBzMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.BOX)
            {
                rusrFacePosB[0].X -= vobjBzMaterial.FH;
                rusrFacePosB[1].X -= vobjBzMaterial.FH;
                rusrFacePosB[2].X -= vobjBzMaterial.FH;
            }
            else
            {
                rusrFacePosB[0].X -= vobjBzMaterial.WH;
                rusrFacePosB[1].X -= vobjBzMaterial.WH;
                rusrFacePosB[2].X -= vobjBzMaterial.WH;
            }


            // Every point returns to model coordinates through the inverse matrix created above.
            for (int i = 0; i < rusrFacePosF.Length; i++)
            {
                Aff.ConvertDirectInverse(ref rusrFacePosF[i]);
                Aff.ConvertDirectInverse(ref rusrFacePosB[i]);
            }

            return true;
        }
        #endregion // ３Ｄ構成経路（穴あけ面）
    }
}
