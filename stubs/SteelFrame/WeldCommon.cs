// Stand-in for the maker's SteelFrame library, written from the program's callers.
// WeldCommon: the weld enums (their numbers are stored as INTEGER columns of the chart database
// and in the program's XML files), the weld item record, and the weld master lookups and
// quantity calculations. The weld master is read from plain files in the master folder
// (ProjectInfo.Sysp1.Master), in the format MasterFile describes:
//
//   SF-WeldMethod.txt  weld methods:  ID  WeldBuiIndex  WeldBui  Default  FKind  Place
//                      (Default 1 marks the method a (WeldBuiIndex, WeldBui) pair uses when the
//                      caller names method 0; enum columns take names or numbers)
//   SF-WeldItem.txt    weld items, one a line:  MethodID  Std  then the Item fields by name
//                      (ID Direct Code KindCode KindName PlanCode PlanName PlanMark MeltKind
//                      HandAuto WeldJoint JointCode JointName JointMark TipCode TipName TipMark
//                      FaceCode FaceName FaceMark FaceFlg BackPlate ThickFrom ThickTo GapNum
//                      GapText Sta1 Sta2 Root FSize TipDepth1 TipDepth2 UTAuto RateFlg FSizeFlg
//                      FSizeKei1 FSizeKei2 TipDFlg1 TipD1Kei1 TipD1Kei2 TipD1Kei3 TipDFlg2
//                      TipD2Kei1 TipD2Kei2 TipD2Kei3 Rate BPLKindID BPLStdID BPStdMode BPLThick
//                      BPLWidth BPLRateFlg BPLWeldQuantityRate BPStdSet); an item applies to
//                      plates from ThickFrom up to and including ThickTo, and to the standard
//                      Std (0: any); BPStdSet is written "std:stdBPL,std:stdBPL"; columns left
//                      out are 0 or empty
//   SF-WeldRule.txt    factors of the quantities:  Rule  Key  Value
//                        Tip     TipKind    groove-preparation length per weld length
//                        Gouge   JointKind  1: the joint is back-gouged when it has no backing
//                        EndTab  JointKind  1: the joint is welded with end tabs
//                        Wrap    FKind      extra length of a wrap-around fillet per plate thickness
//                        Metal   HandAuto   weld metal (kg) per metre of converted weld length
//   SF-WeldPara.txt    settings:  Name  Value   (UTLenPipe, UTLenColuBBox: enum names or
//                      numbers; UTLength: weld length (mm) one ultrasonic test covers)
//   SF-WeldEndTab.txt  end-tab materials:  Set  HandAuto  ThickFrom  ThickTo  KindID  WH  FH  WT  FT  Width  Length
//                      (Set 0: the tab of a weld made by HandAuto; Set 1 and 2: the two tabs of
//                      a T or haunch weld; the material's shape is its kind's shape)
//
// The tables are read on first use and again whenever Sysp1.Master names another folder.
using System;
using System.Collections.Generic;
using System.Globalization;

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
                Normal = 1,
                Straight = 2,
                Wrap = 3,
                Box = 4,
                F8 = 5,
                Filletbetweenplates = 6,
                NFlame = 7,
                Top = 8,
                UnNeed = 9,
                bothFillet_半自動_隅肉のみ = 10,
            }

            public enum FSizeFlg
            {
            }

            public enum Face
            {
                Kata = 1,
                一面 = Kata,
                Both = 2,
                BothSides = Both,
                Tow = Both,
                two = Both,
                Double = 3,
                DoubleFill = 4,
            }

            public enum HandAuto
            {
            }

            public enum JointKind
            {
                NoGroove = 0,
                Fillet = 1,
                T = 2,
                P = 3,
                Lap = 4,
                JointCode05_BackOverlap = 5,
                BraceJoint = 6,
                Con_with_small_cut4mm = 7,
                Flare = 8,
                Two_line = 9,
                VgatafilletTTsochi = 10,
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
                none = None,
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
            }

            public enum WeldBuiIndex
            {
                None = 0,
                Null = None,
                NoUse = None,
                Code0 = None,
                Weld0 = None,
                AWeld = 1,
                BPL = 2,
                BackingPlate = 3,
                BasisPlateFillet = 4,
                BuiLine__Arcs__Arc_Spot = 5,
                BuiltPiece = 6,
                Butt = 7,
                ConcaveT = 8,
                CornerOFillet = 9,
                Cyouketu_End = 10,
                DoubleO2o = 11,
                DoubleOResF = 12,
                FG010901 = 13,
                FG010902 = 14,
                FG020409 = 15,
                FG020411 = 16,
                FG030403 = 17,
                FallStop = 18,
                Fillet = 19,
                HWeld_Mitevik = 20,
                Hanchi = 21,
                HangPiece = 22,
                HighStage = 23,
                IOmitt = 24,
                LD_Edg_UD_Weld_DwSca = 25,
                LD_Edg_UD_Weld_UpDwSca = 26,
                LD_Edg_UD_Weld_UpDwSim = 27,
                LifelinePiece = 28,
                Main = 29,
                MakFief = 30,
                MakKfief = 31,
                MiddlePieceFillet = 32,
                MiddlePieceIntermittentFillet = 33,
                NetHook = 34,
                NetHookBolt = 35,
                Normal = 36,
                ORfillet = 37,
                ORfilletH = 38,
                ORfilletSidePL = 39,
                OtherWeld_A = 40,
                PinOverTop = 41,
                PinUpTop = 42,
                PipeFiller = 43,
                Plate = 44,
                RTubeKousa1 = 45,
                RTubeSetsugou = 46,
                RipSupportBase = 47,
                SidePL = 48,
                SpreadDoublePL = 49,
                T = 50,
                TWeld_CornerB = 51,
                TWeld_S = 52,
                UpLeft = 53,
                VV = 54,
                VWeld = 55,
                Web_Left = 56,
                Web_Left_Inner_SC = 57,
                Web_Right_Inner_SC = 58,
                WeldAuto = 59,
                Yobi_MatPuncher = 60,
                forFillerConeBodyWELD = 61,
                zLNSFDLineL = 62,
                間柱_筋違_CC_CP = 63,
                間柱_筋違_FB = 64,
                Index101 = 101,
                Index102 = 102,
                WeldBuiIndex105_BlindIn1Side = 105,
            }
        }

        public static class WeldModel
        {
            /// <summary>裏当て金の規格組合せ (plate standard → backing-plate standard)</summary>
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
                internal int ID;
                internal WeldEnums.WeldBuiIndex WeldBuiIndex;
                internal WeldEnums.WeldBui WeldBui;
                internal bool Default;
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

                /// <summary>Copies every field, and each backing-plate set as a new record, into the target.</summary>
                public void Copy(ref Item robjTarget)
                {
                    if (robjTarget == null) robjTarget = new Item();
                    Item t = robjTarget;
                    t.ID = ID; t.Direct = Direct; t.Code = Code;
                    t.KindCode = KindCode; t.KindName = KindName;
                    t.PlanCode = PlanCode; t.PlanName = PlanName; t.PlanMark = PlanMark;
                    t.MeltKind = MeltKind; t.HandAuto = HandAuto;
                    t.WeldJoint = WeldJoint; t.JointCode = JointCode; t.JointName = JointName; t.JointMark = JointMark;
                    t.TipCode = TipCode; t.TipName = TipName; t.TipMark = TipMark;
                    t.FaceCode = FaceCode; t.FaceName = FaceName; t.FaceMark = FaceMark; t.FaceFlg = FaceFlg;
                    t.BackPlate = BackPlate; t.ThickFrom = ThickFrom; t.ThickTo = ThickTo;
                    t.GapNum = GapNum; t.GapText = GapText; t.Sta1 = Sta1; t.Sta2 = Sta2; t.Root = Root;
                    t.FSize = FSize; t.TipDepth1 = TipDepth1; t.TipDepth2 = TipDepth2; t.UTAuto = UTAuto;
                    t.RateFlg = RateFlg; t.FSizeFlg = FSizeFlg; t.FSizeKei1 = FSizeKei1; t.FSizeKei2 = FSizeKei2;
                    t.TipDFlg1 = TipDFlg1; t.TipD1Kei1 = TipD1Kei1; t.TipD1Kei2 = TipD1Kei2; t.TipD1Kei3 = TipD1Kei3;
                    t.TipDFlg2 = TipDFlg2; t.TipD2Kei1 = TipD2Kei1; t.TipD2Kei2 = TipD2Kei2; t.TipD2Kei3 = TipD2Kei3;
                    t.Rate = Rate; t.BPLKindID = BPLKindID; t.BPLStdID = BPLStdID; t.BPStdMode = BPStdMode;
                    t.BPStdSet = new List<BPStdSet>();
                    foreach (BPStdSet s in BPStdSet)
                    {
                        BPStdSet c = new BPStdSet();
                        s.Copy(ref c);
                        t.BPStdSet.Add(c);
                    }
                    t.BPLThick = BPLThick; t.BPLWidth = BPLWidth; t.BPLRateFlg = BPLRateFlg;
                    t.BPLWeldQuantityRate = BPLWeldQuantityRate;
                }
            }

            /// <summary>溶接の共通設定</summary>
            public class WeldParameter
            {
                public WeldEnums.UTLenPipe UTLenPipe;
                public WeldEnums.UTLen UTLenColuBBox;
                /// <summary>Weld length (mm) one ultrasonic test covers; 0: one test a weld.</summary>
                internal double UTLength;
            }
        }

        // ---- The master tables
        private class ItemRow
        {
            internal int MethodID;
            internal int Std;
            internal WeldModel.Item Item;
        }

        private class EndTabRow
        {
            internal int Set;
            internal WeldEnums.HandAuto HandAuto;
            internal double ThickFrom;
            internal double ThickTo;
            internal int KindID;
            internal double WH, FH, WT, FT;
            internal double Width;
            internal double Length;
        }

        private static readonly object mobjLock = new object();
        private static string mstrFolder;
        private static List<WeldModel.WeldMethod> mcolMethod;
        private static List<ItemRow> mcolItem;
        private static Dictionary<string, double> mcolRule;
        private static WeldModel.WeldParameter mobjPara;
        private static List<EndTabRow> mcolEndTab;

        private static void Load()
        {
            lock (mobjLock)
            {
                string strFolder = ProjectInfo.Sysp1.Master ?? string.Empty;
                if (mcolMethod != null && mstrFolder == strFolder) return;

                List<WeldModel.WeldMethod> colMethod = new List<WeldModel.WeldMethod>();
                MasterFile f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-WeldMethod.txt"));
                while (f.Next())
                {
                    WeldModel.WeldMethod m = new WeldModel.WeldMethod();
                    m.ID = f.Int("ID");
                    m.WeldBuiIndex = f.Enm<WeldEnums.WeldBuiIndex>("WeldBuiIndex");
                    m.WeldBui = f.Enm<WeldEnums.WeldBui>("WeldBui");
                    m.Default = f.Int("Default") != 0;
                    m.FKind = f.Enm<WeldEnums.FKind>("FKind");
                    m.Place = f.Enm<WeldEnums.Place>("Place");
                    colMethod.Add(m);
                }

                List<ItemRow> colItem = new List<ItemRow>();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-WeldItem.txt"));
                while (f.Next())
                {
                    ItemRow r = new ItemRow();
                    r.MethodID = f.Int("MethodID");
                    r.Std = f.Int("Std");
                    r.Item = ReadItem(f);
                    colItem.Add(r);
                }

                Dictionary<string, double> colRule = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-WeldRule.txt"));
                while (f.Next())
                {
                    string strRule = f.Text("Rule");
                    string strKey = f.Text("Key");
                    colRule[RuleKey(strRule, KeyNumber(strRule, strKey))] = f.Dbl("Value");
                }

                WeldModel.WeldParameter objPara = new WeldModel.WeldParameter();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-WeldPara.txt"));
                while (f.Next())
                {
                    string strValue = f.Text("Value");
                    switch (f.Text("Name"))
                    {
                        case "UTLenPipe": objPara.UTLenPipe = (WeldEnums.UTLenPipe)Enum.Parse(typeof(WeldEnums.UTLenPipe), strValue); break;
                        case "UTLenColuBBox": objPara.UTLenColuBBox = (WeldEnums.UTLen)Enum.Parse(typeof(WeldEnums.UTLen), strValue); break;
                        case "UTLength": objPara.UTLength = double.Parse(strValue, NumberStyles.Float, CultureInfo.InvariantCulture); break;
                    }
                }

                List<EndTabRow> colTab = new List<EndTabRow>();
                f = MasterFile.Read(MasterFile.PathOf(strFolder, "SF-WeldEndTab.txt"));
                while (f.Next())
                {
                    EndTabRow t = new EndTabRow();
                    t.Set = f.Int("Set");
                    t.HandAuto = f.Enm<WeldEnums.HandAuto>("HandAuto");
                    t.ThickFrom = f.Dbl("ThickFrom");
                    t.ThickTo = f.Dbl("ThickTo");
                    t.KindID = f.Int("KindID");
                    t.WH = f.Dbl("WH"); t.FH = f.Dbl("FH"); t.WT = f.Dbl("WT"); t.FT = f.Dbl("FT");
                    t.Width = f.Dbl("Width");
                    t.Length = f.Dbl("Length");
                    colTab.Add(t);
                }

                mcolItem = colItem;
                mcolRule = colRule;
                mobjPara = objPara;
                mcolEndTab = colTab;
                mcolMethod = colMethod;
                mstrFolder = strFolder;
            }
        }

        private static WeldModel.Item ReadItem(MasterFile f)
        {
            WeldModel.Item i = new WeldModel.Item();
            i.ID = f.Int("ID"); i.Direct = f.Int("Direct"); i.Code = f.Int("Code");
            i.KindCode = f.Int("KindCode"); i.KindName = f.Text("KindName");
            i.PlanCode = f.Int("PlanCode"); i.PlanName = f.Text("PlanName"); i.PlanMark = f.Text("PlanMark");
            i.MeltKind = f.Enm<WeldEnums.MeltKind>("MeltKind"); i.HandAuto = f.Enm<WeldEnums.HandAuto>("HandAuto");
            i.WeldJoint = f.Enm<WeldEnums.JointKind>("WeldJoint"); i.JointCode = f.Enm<WeldEnums.JointKind>("JointCode");
            i.JointName = f.Text("JointName"); i.JointMark = f.Text("JointMark");
            i.TipCode = f.Enm<WeldEnums.TipKind>("TipCode"); i.TipName = f.Text("TipName"); i.TipMark = f.Text("TipMark");
            i.FaceCode = f.Int("FaceCode"); i.FaceName = f.Text("FaceName"); i.FaceMark = f.Text("FaceMark");
            i.FaceFlg = f.Enm<WeldEnums.Face>("FaceFlg"); i.BackPlate = f.Enm<WeldEnums.BPlate>("BackPlate");
            i.ThickFrom = f.Dbl("ThickFrom"); i.ThickTo = f.Dbl("ThickTo");
            i.GapNum = f.Dbl("GapNum"); i.GapText = f.Text("GapText");
            i.Sta1 = f.Dbl("Sta1"); i.Sta2 = f.Dbl("Sta2"); i.Root = f.Dbl("Root"); i.FSize = f.Dbl("FSize");
            i.TipDepth1 = f.Dbl("TipDepth1"); i.TipDepth2 = f.Dbl("TipDepth2");
            i.UTAuto = (byte)f.Int("UTAuto");
            i.RateFlg = f.Enm<WeldEnums.RateFlg>("RateFlg"); i.FSizeFlg = f.Enm<WeldEnums.FSizeFlg>("FSizeFlg");
            i.FSizeKei1 = (byte)f.Int("FSizeKei1"); i.FSizeKei2 = f.Dbl("FSizeKei2");
            i.TipDFlg1 = f.Enm<WeldEnums.TipDFlg>("TipDFlg1");
            i.TipD1Kei1 = (byte)f.Int("TipD1Kei1"); i.TipD1Kei2 = (byte)f.Int("TipD1Kei2"); i.TipD1Kei3 = (byte)f.Int("TipD1Kei3");
            i.TipDFlg2 = f.Enm<WeldEnums.TipDFlg>("TipDFlg2");
            i.TipD2Kei1 = (byte)f.Int("TipD2Kei1"); i.TipD2Kei2 = (byte)f.Int("TipD2Kei2"); i.TipD2Kei3 = (byte)f.Int("TipD2Kei3");
            i.Rate = f.Dbl("Rate");
            i.BPLKindID = f.Int("BPLKindID"); i.BPLStdID = f.Int("BPLStdID"); i.BPStdMode = f.Enm<WeldEnums.BPlateMode>("BPStdMode");
            foreach (string strPair in f.Text("BPStdSet").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] strStd = strPair.Split(':');
                WeldModel.BPStdSet s = new WeldModel.BPStdSet();
                s.StdID = int.Parse(strStd[0].Trim(), CultureInfo.InvariantCulture);
                s.StdIDBPL = int.Parse(strStd[1].Trim(), CultureInfo.InvariantCulture);
                i.BPStdSet.Add(s);
            }
            i.BPLThick = f.Dbl("BPLThick"); i.BPLWidth = f.Dbl("BPLWidth");
            i.BPLRateFlg = f.Int("BPLRateFlg"); i.BPLWeldQuantityRate = f.Dbl("BPLWeldQuantityRate");
            return i;
        }

        /// <summary>The number of a rule's key (an enum name or number of the rule's enum).</summary>
        private static long KeyNumber(string vstrRule, string vstrKey)
        {
            Type t;
            switch (vstrRule.ToLowerInvariant())
            {
                case "tip": t = typeof(WeldEnums.TipKind); break;
                case "gouge":
                case "endtab": t = typeof(WeldEnums.JointKind); break;
                case "wrap": t = typeof(WeldEnums.FKind); break;
                case "metal": t = typeof(WeldEnums.HandAuto); break;
                default: return long.Parse(vstrKey, CultureInfo.InvariantCulture);
            }
            return Convert.ToInt64(Enum.Parse(t, vstrKey));
        }

        private static string RuleKey(string vstrRule, long vlngKey)
        {
            return vstrRule.ToLowerInvariant() + ":" + vlngKey.ToString(CultureInfo.InvariantCulture);
        }

        private static double Rule(string vstrRule, long vlngKey)
        {
            Load();
            double dblValue;
            return mcolRule.TryGetValue(RuleKey(vstrRule, vlngKey), out dblValue) ? dblValue : 0.0;
        }

        /// <summary>Weld master lookups and weld quantities.</summary>
        public static partial class Get
        {
            /// <summary>
            /// The weld method: by its ID, or (method 0) the default method of the weld place and
            /// part. Null when the master has none.
            /// </summary>
            public static WeldModel.WeldMethod WeldMethod(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, WeldEnums.WeldBui venmBui)
            {
                if (vintMethodID == 0) vintMethodID = MethodID(venmIndex, venmBui);
                return WeldMethod(vintMethodID);
            }

            /// <summary>The weld method by its ID; null when the master has none.</summary>
            public static WeldModel.WeldMethod WeldMethod(int vintMethodID)
            {
                Load();
                return mcolMethod.Find(m => m.ID == vintMethodID);
            }

            /// <summary>ID of the default method of the weld place and part; 0 when the master has none.</summary>
            public static int MethodID(WeldEnums.WeldBuiIndex venmIndex, WeldEnums.WeldBui venmBui)
            {
                Load();
                WeldModel.WeldMethod m = mcolMethod.Find(x => x.Default && x.WeldBuiIndex == venmIndex && x.WeldBui == venmBui);
                return m == null ? 0 : m.ID;
            }

            public static WeldModel.Item WeldInfo(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, double vdblThick, WeldEnums.WeldBui venmBui, bool vblnGapHalf)
            {
                return WeldInfo(venmIndex, vintMethodID, vdblThick, venmBui, vblnGapHalf, 0);
            }

            /// <summary>
            /// The weld item of the method (method 0: the default method of the weld place and
            /// part) for the plate thickness and standard, as a new record; with vblnGapHalf its
            /// gap is halved (the gap is shared by the two sides). Null when the master has none.
            /// </summary>
            public static WeldModel.Item WeldInfo(WeldEnums.WeldBuiIndex venmIndex, int vintMethodID, double vdblThick, WeldEnums.WeldBui venmBui, bool vblnGapHalf, int vintStd)
            {
                Load();
                if (vintMethodID == 0) vintMethodID = MethodID(venmIndex, venmBui);
                ItemRow objRow = null;
                foreach (ItemRow r in mcolItem)
                {
                    if (r.MethodID != vintMethodID) continue;
                    if (vdblThick < r.Item.ThickFrom - 1e-9 || vdblThick > r.Item.ThickTo + 1e-9) continue;
                    if (r.Std == vintStd) { objRow = r; break; }
                    if (r.Std == 0 && objRow == null) objRow = r;
                }
                if (objRow == null) return null;
                WeldModel.Item objItem = new WeldModel.Item(objRow.Item);
                if (vblnGapHalf) objItem.GapNum /= 2.0;
                return objItem;
            }

            /// <summary>The weld settings of the master.</summary>
            public static WeldModel.WeldParameter WeldPara()
            {
                Load();
                return mobjPara;
            }

            /// <summary>Converted weld length: the length times the item's rate, for each of the welds.</summary>
            public static double WeldLen(double vdblLen, double vdblRate, int vintCount)
            {
                return vdblLen * vdblRate * vintCount;
            }

            /// <summary>Extra length of a wrap-around fillet at a plate of the thickness (0 for other fillets).</summary>
            public static double WeldR(double vdblThick, WeldEnums.FKind venmFKind)
            {
                return Rule("Wrap", (long)venmFKind) * vdblThick;
            }

            /// <summary>Groove-preparation length of the welds.</summary>
            public static double TipLen(WeldEnums.TipKind venmTip, double vdblLen, int vintCount)
            {
                return Rule("Tip", (long)venmTip) * vdblLen * vintCount;
            }

            /// <summary>Back-gouging length: the whole length of a gouged joint welded without backing, else 0.</summary>
            public static double GouLen(WeldEnums.JointKind venmJoint, WeldEnums.BPlate venmBPlate, double vdblLen, int vintCount)
            {
                if (Rule("Gouge", (long)venmJoint) == 0 || (int)venmBPlate != 0) return 0.0;
                return vdblLen * vintCount;
            }

            /// <summary>
            /// Ultrasonic tests of the welds: none for an item without UT; otherwise one test for
            /// each UTLength (at least one) of the length, of which a round section under the
            /// Quarter setting tests a quarter.
            /// </summary>
            public static int UT(BarModel.BarEnums.Shape venmShape, double vdblLen, int vintCount, byte vbytUTAuto)
            {
                if (vbytUTAuto == 0 || vdblLen <= 0) return 0;
                WeldModel.WeldParameter p = WeldPara();
                double dblLen = vdblLen;
                if (BarModel.Check_ShapeYen(venmShape) && p.UTLenPipe == WeldEnums.UTLenPipe.Quarter) dblLen /= 4.0;
                int intTest = p.UTLength > 0 ? (int)Math.Ceiling(dblLen / p.UTLength - 1e-9) : 1;
                return Math.Max(intTest, 1) * vintCount;
            }

            /// <summary>Weld metal (kg) of the converted weld length (mm), by the welding way.</summary>
            public static double WeldMtlMass(WeldEnums.HandAuto venmHandAuto, double vdblWeldLen)
            {
                return Rule("Metal", (long)venmHandAuto) * vdblWeldLen / 1000.0;
            }

            /// <summary>The chart name of a weld item: its kind name.</summary>
            public static string ChartWeldName(WeldModel.Item vobjItem)
            {
                return vobjItem.KindName ?? string.Empty;
            }

            /// <summary>
            /// End tabs of the welds: one at each of the sides of each weld when the joint is
            /// welded with end tabs and a tab has a length; otherwise none.
            /// </summary>
            public static int EndTab(int vintCount, WeldEnums.JointKind venmWeldJoint, WeldEnums.JointKind venmJointCode, BarModel.BarEnums.Shape venmShape, double vdblTabLength, bool vblnFlag, double vdblValue, int vintSides)
            {
                if (vdblTabLength <= 0 || Rule("EndTab", (long)venmJointCode) == 0) return 0;
                return vintCount * vintSides;
            }

            /// <summary>The end tab of a weld at the thickness made by the welding way: its material, width and length (an empty material and 0 when the master has none).</summary>
            public static void EndTabMaterial(double vdblThick, WeldEnums.HandAuto venmHandAuto, ref BarModel.BarTypes.Material robjMaterial, ref double rdblWidth, ref double rdblLength)
            {
                EndTabRow t = FindTab(0, vdblThick, venmHandAuto, true);
                robjMaterial = TabMaterial(t);
                rdblWidth = t == null ? 0.0 : t.Width;
                rdblLength = t == null ? 0.0 : t.Length;
            }

            /// <summary>The two end tabs of a T or haunch weld at the thickness; the length is the first tab's.</summary>
            public static void EndTabMaterial(double vdblThick, ref BarModel.BarTypes.Material robjMaterial1, ref BarModel.BarTypes.Material robjMaterial2, ref double rdblWidth1, ref double rdblWidth2, ref double rdblLength)
            {
                EndTabRow t1 = FindTab(1, vdblThick, default(WeldEnums.HandAuto), false);
                EndTabRow t2 = FindTab(2, vdblThick, default(WeldEnums.HandAuto), false);
                robjMaterial1 = TabMaterial(t1);
                robjMaterial2 = TabMaterial(t2);
                rdblWidth1 = t1 == null ? 0.0 : t1.Width;
                rdblWidth2 = t2 == null ? 0.0 : t2.Width;
                rdblLength = t1 == null ? 0.0 : t1.Length;
            }

            private static EndTabRow FindTab(int vintSet, double vdblThick, WeldEnums.HandAuto venmHandAuto, bool vblnHandAuto)
            {
                Load();
                return mcolEndTab.Find(t => t.Set == vintSet
                    && (!vblnHandAuto || t.HandAuto == venmHandAuto)
                    && vdblThick >= t.ThickFrom - 1e-9 && vdblThick <= t.ThickTo + 1e-9);
            }

            private static BarModel.BarTypes.Material TabMaterial(EndTabRow t)
            {
                BarModel.BarTypes.Material m = new BarModel.BarTypes.Material();
                if (t == null) return m;
                m.Kind = t.KindID;
                zSFComMaterial.CommonMaterialTypes.Kind objKind;
                if (zSFComMaterial.Get.Kind(t.KindID, out objKind)) m.Shape = objKind.ShapeID;
                m.WH = t.WH; m.FH = t.FH; m.WT = t.WT; m.FT = t.FT;
                return m;
            }

            /// <summary>
            /// The backing plate of a weld item at a plate of the standard: its material kind
            /// (0: no backing), standard (the item's set for the plate's standard, else the item's
            /// own, else the plate's), thickness and width.
            /// </summary>
            public static void BPLData(WeldModel.Item vobjItem, int vintStd, ref int rintKind, ref int rintStd, ref double rdblThick, ref double rdblWidth)
            {
                rintKind = vobjItem.BPLKindID;
                WeldModel.BPStdSet s = vobjItem.BPStdSet.Find(x => x.StdID == vintStd);
                if (s != null) rintStd = s.StdIDBPL;
                else if (vobjItem.BPLStdID != 0) rintStd = vobjItem.BPLStdID;
                else rintStd = vintStd;
                rdblThick = vobjItem.BPLThick;
                rdblWidth = vobjItem.BPLWidth;
            }

            /// <summary>Pieces the backing of a flange weld is cut into: two where a web splits the flange (H, I, T sections of a height), else one.</summary>
            public static int BPLCount(BarModel.BarEnums.Shape venmShape, double vdblHeight)
            {
                BarModel.Family enmFamily = BarModel.FamilyOf(venmShape);
                if ((enmFamily == BarModel.Family.H || enmFamily == BarModel.Family.T) && vdblHeight > 0) return 2;
                return 1;
            }

            /// <summary>Backing plates of a weld item: one when the item has backing, else none.</summary>
            public static int BPLCount(WeldModel.Item vobjItem)
            {
                return vobjItem.BPLKindID != 0 ? 1 : 0;
            }

            /// <summary>Rate of the backing plate's tack welds: the item's rate when its flag is set, else 1.</summary>
            public static double BPLWeldRate(WeldModel.Item vobjItem)
            {
                return vobjItem.BPLRateFlg != 0 ? vobjItem.BPLWeldQuantityRate : 1.0;
            }
        }
    }
}
