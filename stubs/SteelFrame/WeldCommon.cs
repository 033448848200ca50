// Stand-in for the maker's SteelFrame library, written from the program's callers.
// WeldCommon: the weld enums (their numbers are stored as INTEGER columns of the chart
// database), the weld item record, and the weld master lookups and quantity calculations.
using System;
using System.Collections.Generic;

namespace SteelFrame
{
    public static partial class WeldCommon
    {
        public static class WeldEnums
        {
            public enum BPlate
            {
            }

            public enum BPlateMode
            {
            }

            public enum FKind
            {
                None = 0,
                Box = 1,
                F8 = 2,
                Filletbetweenplates = 3,
                NFlame = 4,
                Normal = 5,
                Straight = 6,
                Top = 7,
                UnNeed = 8,
                Wrap = 9,
                bothFillet_半自動_隅肉のみ = 10,
            }

            public enum FSizeFlg
            {
            }

            public enum Face
            {
                Both = 1,
                BothSides = 2,
                Double = 3,
                DoubleFill = 4,
                Kata = 5,
                Tow = 6,
                two = Tow,
                一面 = 7,
            }

            public enum HandAuto
            {
            }

            public enum JointKind
            {
                BraceJoint = 1,
                Con_with_small_cut4mm = 2,
                Fillet = 3,
                Flare = 4,
                JointCode05_BackOverlap = 5,
                Lap = 6,
                NoGroove = 7,
                P = 8,
                T = 9,
                Two_line = 10,
                VgatafilletTTsochi = 11,
            }

            public enum MeltKind
            {
            }

            public enum Place
            {
                None = 0,
                All = 1,
                Inside = 2,
                OverTop = 3,
                UpTop = 4,
            }

            public enum PlyWeldTopEdge
            {
                None = 0,
                WeldNone = 1,
                WeldNone2 = 2,
            }

            public enum RateFlg
            {
            }

            public enum TipDFlg
            {
            }

            public enum TipKind
            {
                B = 1,
                BeforeAfter = 2,
                Center_WeldHoleRev = 3,
                Groove = 4,
                IfSideOpen = 5,
                Kaisaki = 6,
                Stop = 7,
            }

            public enum UTLen
            {
                No = 0,
                Side = 1,
            }

            public enum UTLenPipe
            {
                Quarter = 1,
            }

            public enum WeldBui
            {
                None = 0,
                ArcHandWeld = 1,
                Center = 2,
                Column = 3,
                CuFe = 4,
                FilletCloseNb2 = 5,
                Flange = 6,
                FullPenetration = 7,
                Nomal = 8,
                Post = 9,
                Semi = 10,
                Tack = 11,
                Web = 12,
                eV = 13,
                none = None,
            }

            public enum WeldBuiIndex
            {
                None = 0,
                AWeld = 1,
                BPL = 2,
                BackingPlate = 3,
                BasisPlateFillet = 4,
                BuiLine__Arcs__Arc_Spot = 5,
                BuiltPiece = 6,
                Butt = 7,
                Code0 = 8,
                ConcaveT = 9,
                CornerOFillet = 10,
                Cyouketu_End = 11,
                DoubleO2o = 12,
                DoubleOResF = 13,
                FG010901 = 14,
                FG010902 = 15,
                FG020409 = 16,
                FG020411 = 17,
                FG030403 = 18,
                FallStop = 19,
                Fillet = 20,
                HWeld_Mitevik = 21,
                Hanchi = 22,
                HangPiece = 23,
                HighStage = 24,
                IOmitt = 25,
                Index101 = 26,
                Index102 = 27,
                LD_Edg_UD_Weld_DwSca = 28,
                LD_Edg_UD_Weld_UpDwSca = 29,
                LD_Edg_UD_Weld_UpDwSim = 30,
                LifelinePiece = 31,
                Main = 32,
                MakFief = 33,
                MakKfief = 34,
                MiddlePieceFillet = 35,
                MiddlePieceIntermittentFillet = 36,
                NetHook = 37,
                NetHookBolt = 38,
                NoUse = 39,
                Normal = 40,
                Null = 41,
                ORfillet = 42,
                ORfilletH = 43,
                ORfilletSidePL = 44,
                OtherWeld_A = 45,
                PinOverTop = 46,
                PinUpTop = 47,
                PipeFiller = 48,
                Plate = 49,
                RTubeKousa1 = 50,
                RTubeSetsugou = 51,
                RipSupportBase = 52,
                SidePL = 53,
                SpreadDoublePL = 54,
                T = 55,
                TWeld_CornerB = 56,
                TWeld_S = 57,
                UpLeft = 58,
                VV = 59,
                VWeld = 60,
                Web_Left = 61,
                Web_Left_Inner_SC = 62,
                Web_Right_Inner_SC = 63,
                Weld0 = 64,
                WeldAuto = 65,
                WeldBuiIndex105_BlindIn1Side = 66,
                Yobi_MatPuncher = 67,
                forFillerConeBodyWELD = 68,
                zLNSFDLineL = 69,
                間柱_筋違_CC_CP = 70,
                間柱_筋違_FB = 71,
            }
        }

        public static class WeldModel
        {
            /// <summary>裏当て金の規格組合せ</summary>
            public class BPStdSet
            {
                public int StdID;
                public int StdIDBPL;

                public void Copy(ref BPStdSet robjTarget)
                {
                    robjTarget.StdID = StdID;
                    robjTarget.StdIDBPL = StdIDBPL;
                }
            }

            /// <summary>溶接方法 (隅肉の形, 溶接場所)</summary>
            public class WeldMethod
            {
                public int ID;
                public WeldEnums.FKind FKind;
                public WeldEnums.Place Place;
            }

            /// <summary>溶接項目 (溶接マスタの一行)</summary>
            public class Item
            {
                public int ID;
                public int Direct;
                public int Code;
                public int KindCode;
                public string KindName;
                public int PlanCode;
                public string PlanName;
                public string PlanMark;
                public WeldEnums.MeltKind MeltKind;
                public WeldEnums.HandAuto HandAuto;
                public WeldEnums.JointKind WeldJoint;
                public WeldEnums.JointKind JointCode;
                public string JointName;
                public string JointMark;
                public WeldEnums.TipKind TipCode;
                public string TipName;
                public string TipMark;
                public int FaceCode;
                public string FaceName;
                public string FaceMark;
                public WeldEnums.Face FaceFlg;
                public WeldEnums.BPlate BackPlate;
                public double ThickFrom;
                public double ThickTo;
                public double GapNum;
                public string GapText;
                public double Sta1;
                public double Sta2;
                public double Root;
                public double FSize;
                public double TipDepth1;
                public double TipDepth2;
                public byte UTAuto;
                public WeldEnums.RateFlg RateFlg;
                public WeldEnums.FSizeFlg FSizeFlg;
                public byte FSizeKei1;
                public double FSizeKei2;
                public WeldEnums.TipDFlg TipDFlg1;
                public byte TipD1Kei1;
                public byte TipD1Kei2;
                public byte TipD1Kei3;
                public WeldEnums.TipDFlg TipDFlg2;
                public byte TipD2Kei1;
                public byte TipD2Kei2;
                public byte TipD2Kei3;
                public double Rate;
                public int BPLKindID;
                public int BPLStdID;
                public WeldEnums.BPlateMode BPStdMode;
                public List<BPStdSet> BPStdSet = new List<BPStdSet>();
                public double BPLThick;
                public double BPLWidth;
                public int BPLRateFlg;
                public double BPLWeldQuantityRate;

                public Item() { }

                public Item(Item vobjSource)
                {
                    Item objThis = this;
                    vobjSource.Copy(ref objThis);
                }

                /// <summary>Copies every field, and each backing-plate set, into the target.</summary>
                public void Copy(ref Item robjTarget)
                {
                    throw new NotImplementedException();
                }
            }

            /// <summary>溶接の共通設定</summary>
            public class WeldParameter
            {
                public WeldEnums.UTLenPipe UTLenPipe;
                public WeldEnums.UTLen UTLenColuBBox;
            }
        }

        /// <summary>Weld master lookups and weld quantities.</summary>
        public static partial class Get
        {
            public static WeldModel.WeldMethod WeldMethod(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, WeldEnums.WeldBui venmBui)
            {
                throw new NotImplementedException();
            }

            public static WeldModel.WeldMethod WeldMethod(int vintMethodID)
            {
                throw new NotImplementedException();
            }

            public static int MethodID(WeldEnums.WeldBuiIndex venmIndex, WeldEnums.WeldBui venmBui)
            {
                throw new NotImplementedException();
            }

            public static WeldModel.Item WeldInfo(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, double vdblThick, WeldEnums.WeldBui venmBui, bool vblnGapHalf)
            {
                throw new NotImplementedException();
            }

            public static WeldModel.Item WeldInfo(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, double vdblThick, WeldEnums.WeldBui venmBui, bool vblnGapHalf, int vintStd)
            {
                throw new NotImplementedException();
            }

            public static WeldModel.WeldParameter WeldPara()
            {
                throw new NotImplementedException();
            }

            public static double WeldLen(double vdblLen, double vdblRate, int vintCount)
            {
                throw new NotImplementedException();
            }

            public static double WeldR(double vdblThick, WeldEnums.FKind venmFKind)
            {
                throw new NotImplementedException();
            }

            public static double TipLen(WeldEnums.TipKind venmTip, double vdblLen, int vintCount)
            {
                throw new NotImplementedException();
            }

            public static double GouLen(WeldEnums.JointKind venmJoint, WeldEnums.BPlate venmBPlate, double vdblLen, int vintCount)
            {
                throw new NotImplementedException();
            }

            public static int UT(BarModel.BarEnums.Shape venmShape, double vdblLen, int vintCount, byte vbytUTAuto)
            {
                throw new NotImplementedException();
            }

            public static double WeldMtlMass(WeldEnums.HandAuto venmHandAuto, double vdblWeldLen)
            {
                throw new NotImplementedException();
            }

            public static string ChartWeldName(WeldModel.Item vobjItem)
            {
                throw new NotImplementedException();
            }

            public static int EndTab(int vintCount, WeldEnums.JointKind venmWeldJoint, WeldEnums.JointKind venmJointCode, BarModel.BarEnums.Shape venmShape, double vdblTabLength, bool vblnFlag, double vdblValue, int vintSides)
            {
                throw new NotImplementedException();
            }

            public static void EndTabMaterial(double vdblThick, WeldEnums.HandAuto venmHandAuto, ref BarModel.BarTypes.Material robjMaterial, ref double rdblWidth, ref double rdblLength)
            {
                throw new NotImplementedException();
            }

            public static void EndTabMaterial(double vdblThick, ref BarModel.BarTypes.Material robjMaterial1, ref BarModel.BarTypes.Material robjMaterial2, ref double rdblWidth1, ref double rdblWidth2, ref double rdblLength)
            {
                throw new NotImplementedException();
            }

            public static void BPLData(WeldModel.Item vobjItem, int vintStd, ref int rintKind, ref int rintStd, ref double rdblThick, ref double rdblWidth)
            {
                throw new NotImplementedException();
            }

            public static int BPLCount(BarModel.BarEnums.Shape venmShape, double vdblHeight)
            {
                throw new NotImplementedException();
            }

            public static int BPLCount(WeldModel.Item vobjItem)
            {
                throw new NotImplementedException();
            }

            public static double BPLWeldRate(WeldModel.Item vobjItem)
            {
                throw new NotImplementedException();
            }
        }
    }
}
