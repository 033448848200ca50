/*
 * Builds a pattern shape from a plate's first-part outline, computes nominal and real mass and
 * area for chart data, and gathers pattern, cut-off, weld and plate-cut information for a plate.
 * ApplyPlateSize takes a PatShape and subtracts its Inside hole areas from its Outside outline
 * area. GetPatInfo loads all extra info into a plate before reading its pattern info, then falls
 * back to a bounding-box weld tip lookup when no weld is reported.
 */
using System;
using System.Collections.Generic;
using Geometry;
namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        void
        CreatePatShape(zLNSFDLiner.Types.Plate Plate, out zLNSFDLiner.Types.PatShape PatShap)
        {
            PatShap = new zLNSFDLiner.Types.PatShape();

            // Only Parts[0] is read, so Plate needs at least one part; its figures become the
            // outline, and Inside is not filled here.
            for (int jj = 0; jj < Plate.Parts[0].Figure.Count; jj++) PatShap.Outside.Add(new zLNSFDLiner.Types.Figure2D(Plate.Parts[0].Figure[jj]));

            PatShap.Get_Size();

        }

        void
        ApplyPlateSize(ref ChartTypes.ChartData CDat, zLNSFDLiner.Types.PatShape PatShape)
        {
            // Nominal values use the full rectangle: the product is divided by 1,000,000 before
            // the unit factor is applied.
            CDat.Mass = CDat.PLHeight * CDat.PLWidth / 1000000.0d * CDat.BzMatInfo.UnitMass;
            CDat.Area = CDat.PLHeight * CDat.PLWidth / 1000000.0d * CDat.BzMatInfo.UnitArea;

            double area = zLNSFDLiner.Types.Figure2D.CalcArea(PatShape.Outside);

            for (int jj = 0; jj < PatShape.Inside.Count; jj++)
            {
                zLNSFDLiner.Types.PatShape_Inside pi = PatShape.Inside[jj];

                double a = 0.0d;
                zLNSFDLiner.Enums.PlateHole_ExtraShape? et;
                double etdia;
                double eta, etb;
                
                et = zLNSFDLiner.Types.PatShape_Inside.Check_Shape(pi.Figure, out etdia, out eta, out etb);

                if (et != null)
                {
                    // Only circles and ovals get a diameter; any other hole shape leaves a at zero
                    // and is always subtracted.
                    if (et == zLNSFDLiner.Enums.PlateHole_ExtraShape.Circle || et == zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval) a = etdia;
                }

                if (a > 0.0d)
                {
                    // Holes smaller than PLWeightHole stay in the real area. With PLWeightHole 20,
                    // a hole of diameter 15 is skipped, while one of 20, equal within tolerance,
                    // is subtracted.
                    if (!Geometry.zDLCAD.Comp.Dbl(a, zLNPara.BuildPattern.PLWeightHole) && a < zLNPara.BuildPattern.PLWeightHole) continue;
                }

                double smA = zLNSFDLiner.Types.Figure2D.CalcArea(pi.Figure);
                area -= smA;
            }


            CDat.MassReal = (area / 1000000.0d) * CDat.BzMatInfo.UnitMass;
            CDat.AreaReal = (area / 1000000.0d) * CDat.BzMatInfo.UnitArea;
        }

        void
        GetPatInfo(zLNSFDLiner.Types.Plate Plate, zLNSFDLiner.Types.ReflectPlateExtraInfoArgs ReflectPlateEx, out LN.zLNSFDLiner.Enums.PatInfo_Pattern PatInfo_Pat, out LN.zLNSFDLiner.Enums.PatInfo_CutOff PatInfo_CO,out LN.zLNSFDLiner.Enums.PatInfo_Weld PatInfo_Weld, out List<LN.zLNSFDLiner.Enums.PatInfo_PLCut> PatInfo_PLCut)
        {
            zLNSFDLiner.Types.ReflectPlateExtraInfoArgs a = new zLNSFDLiner.Types.ReflectPlateExtraInfoArgs(ReflectPlateEx);

            // Requests every extra-info category so Get_PatInfoEx has all of them to read.
            a.ExInfo = zLNSFDLiner.Enums.Calc_PlateExInfo.All;

            zLNSFDLiner.Types.Plate pl = new zLNSFDLiner.Types.Plate(ref Plate);

            basisInfo.zLNSFDLiner.Reflect_PlateExtraInfo(ref pl, a);

            zLNSFDLiner.Enums.PatInfo_Use a_exits;

            pl.Get_PatInfoEx(out a_exits, out PatInfo_Pat, out PatInfo_CO, out PatInfo_Weld, out PatInfo_PLCut);

            // A reported weld is kept. Otherwise material plates, or core plates with PartsNo -1,
            // get a bounding-box weld tip, and any other case stays None.
            if (PatInfo_Weld != zLNSFDLiner.Enums.PatInfo_Weld.None) return;

            if (ReflectPlateEx.Main_Type == zLNSFDLiner.Enums.DataType.Material) PatInfo_Weld = zLNSFDLiner.Get_BuildWeldTip_MaterialBBox(this.basisInfo.zLNSFDLiner, ReflectPlateEx.Main_ID, ReflectPlateEx.PartsNo);
            else if (ReflectPlateEx.Main_Type == zLNSFDLiner.Enums.DataType.Core && ReflectPlateEx.PartsNo == -1)  PatInfo_Weld = zLNSFDLiner.Get_BuildWeldTip_CoreBBox(this.basisInfo.zLNSFDLiner, ReflectPlateEx.Main_ID,ReflectPlateEx.PlateNo);
        }
    }
}
