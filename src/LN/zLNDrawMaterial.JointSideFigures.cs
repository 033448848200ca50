/*
 * Helpers that prepare a material's figure data for drawing. They copy close headers onto thick
 * figures, test whether a material's frame lines up with the Z or Y axis, map a joint to a numeric
 * code, and pick side figures at each end. They share no state: each works only on its arguments
 * and writes its results through ref or out parameters.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNDrawMaterial
    {
        /// <summary>
        /// For each figure, a side whose close flag equals 1 gets closeHeader, and any other value
        /// makes that side reuse the figure's own FHeader. For example, leftClose=1 and
        /// rightClose=0 give the shared closeHeader on the left and FHeader on the right.
        /// </summary>
        private static void ApplyCloseHeaders(ref zLNDrawMaterial.DrawInfo.MatThickFigureSet thickFigureSet, byte leftClose, byte rightClose, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader closeHeader)
        {
            int i;

            for (i = 0; i < thickFigureSet.MatThickFig.Count; i++)
            {
                // The loop writes through figure, so the headers only land in the list if
                // ThickFigure is a reference type.
                DrawInfo.ThickFigure figure = thickFigureSet.MatThickFig[i];

                if (leftClose != 1)
                    figure.FHeader_LfClose = figure.FHeader;
                else
                    figure.FHeader_LfClose = closeHeader;

                if (rightClose != 1)
                    figure.FHeader_RgClose = figure.FHeader;
                else
                    figure.FHeader_RgClose = closeHeader;
            }
        }

        /// <summary>
        /// Arch materials return false and the four vertical sets return true before any geometry
        /// is read. Other materials are tested through two face normals of the frame.
        /// </summary>
        private static bool IsOrthogonalMaterial(ref zLNSFDLiner.Types.Material material)
        {
            bool tf;
            double dr;
            zLNSFDLiner.Types.MaterialCoord materialCoord1;

            tf = false;

            switch (material.LineKind)
            {
                case zLNSFDLiner.Enums.MaterialCoordKind.Arch:
                    return false;
            }

            switch (material.Set)
            {
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalDownRight:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpLeft:
                case zLNSFDLiner.Enums.MaterialSet.VerticalUpRight:
                    return true;
            }

            // The cast is done before the vector math so the frame corner lines can be passed by
            // ref.
            materialCoord1 = (zLNSFDLiner.Types.MaterialCoord)material.Coord;

            zDL_3DPoint o3Vectori = new zDL_3DPoint(0.0, 0.0, 1.0);

            zDL_3DPoint o3n = default(zDL_3DPoint);

            // This gets the unit normal of the plane through FrameLU's start and end and FrameRU's
            // start. An angle near 0 or 180 to Z means the face is flat, whichever way the normal
            // points.
            Geometry3D.Vector.NormalLineUnit(ref materialCoord1.FrameLU.Ps, ref materialCoord1.FrameLU.Pe, ref materialCoord1.FrameRU.Ps, ref o3n);

            dr = Geometry3D.Angle.Vector2(ref o3Vectori, ref o3n);

            // Both comparisons use a 0.1 tolerance, so small rounding in the coordinates still
            // counts as aligned.
            if (zDLCAD.Comp.DEG(dr, 0, 0.1) || zDLCAD.Comp.DEG(dr, 180.0, 0.1))
                return true;


            o3Vectori = new zDL_3DPoint(0.0, 1.0, 0.0);

            // The second plane uses FrameLD's end as its third point and is checked against the Y
            // axis instead.
            Geometry3D.Vector.NormalLineUnit(ref materialCoord1.FrameLU.Ps, ref materialCoord1.FrameLU.Pe, ref materialCoord1.FrameLD.Pe, ref o3n);

            dr = Geometry3D.Angle.Vector2(ref o3Vectori, ref o3n);

            if (zDLCAD.Comp.DEG(dr, 0, 0.1) || zDLCAD.Comp.DEG(dr, 180.0, 0.1))
                return true;

            // tf is never changed, so reaching this line always returns false.
            return tf;
        }

        /// <summary>
        /// Gives 2 for Combine or SpecialShape1 joints and 1 for every other kind, including a null
        /// joint.
        /// </summary>
        private static byte GetJointCode(ref zLNSFDLiner.Types.JointI joint)
        {
            byte result = 1;

            if (joint != null)
            {
                if (joint.Kind == zLNSFDLiner.Enums.JointIKind.Combine || joint.Kind == zLNSFDLiner.Enums.JointIKind.SpecialShape1)
                {
                    result = 2;
                }
            }

            return result;
        }

        /// <summary>
        /// Takes at most the first figure of startSide and the first of endSide, in list order, and
        /// stops scanning once both are found. If the two sides are equal, the same figure fills
        /// both lists.
        /// </summary>
        private static void CollectJointSideFigures(zLNSFDLiner.Types.JointI startJoint, zLNSFDLiner.Types.JointI endJoint, zLNSFDLiner.Enums.Figure2DSideKind2 startSide, zLNSFDLiner.Enums.Figure2DSideKind2 endSide, ref List<zLNSFDLiner.Types.Figure2D> figures, byte includeSideInfo, out List<zLNSFDLiner.Types.Figure2D> startFigures, out List<zLNSFDLiner.Types.Figure2D> endFigures)
        {
            int i;
            zLNSFDLiner.Types.Figure2D figure2Di1;

            startFigures = new List<zLNSFDLiner.Types.Figure2D>();
            endFigures = new List<zLNSFDLiner.Types.Figure2D>();

            for (i = 0; i < figures.Count; i++)
            {
                figure2Di1 = figures[i];

                // When includeSideInfo is 0, figures that carry SideInfo are skipped.
                if (includeSideInfo == 0 && figure2Di1.SideInfo != null)
                {
                    continue;
                }

                if (figure2Di1.SideKind == startSide && startFigures.Count == 0)
                    startFigures.Add(figure2Di1);

                if (figure2Di1.SideKind == endSide && endFigures.Count == 0)
                    endFigures.Add(figure2Di1);

                if (startFigures.Count != 0 && endFigures.Count != 0)
                    break;
            }

            // A PLJoint at an end empties that end's list after the scan, so callers get no figure
            // for that side.
            if (startJoint != null)
            {
                if (startJoint.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint)
                    startFigures.Clear();
            }

            if (endJoint != null)
            {
                if (endJoint.Kind == zLNSFDLiner.Enums.JointIKind.PLJoint)
                    endFigures.Clear();
            }
        }

        /// <summary>
        /// Unlike CollectJointSideFigures, this keeps every figure without SideInfo on each side
        /// and ignores the joints. A figure goes into both lists when firstSide equals secondSide.
        /// </summary>
        private static void SplitUnbrokenSideFigures(zLNSFDLiner.Enums.Figure2DSideKind2 firstSide, zLNSFDLiner.Enums.Figure2DSideKind2 secondSide, ref List<zLNSFDLiner.Types.Figure2D> figures, out List<zLNSFDLiner.Types.Figure2D> firstFigures, out List<zLNSFDLiner.Types.Figure2D> secondFigures)
        {
            int i;
            zLNSFDLiner.Types.Figure2D figure2Di1;

            firstFigures = new List<zLNSFDLiner.Types.Figure2D>();
            secondFigures = new List<zLNSFDLiner.Types.Figure2D>();

            for (i = 0; i < figures.Count; i++)
            {
                figure2Di1 = figures[i];

                if (figure2Di1.SideInfo == null)
                {
                    if (figure2Di1.SideKind == firstSide)
                        firstFigures.Add(figure2Di1);

                    if (figure2Di1.SideKind == secondSide)
                        secondFigures.Add(figure2Di1);
                }
            }
        }
    }
}
