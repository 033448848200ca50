/*
 * Maps master-data enum values to display names and classifies steel sections by web
 * width-to-thickness ratio, and picks which master files to write. The enum-to-name methods are
 * static and independent: each starts from an empty string and lets a switch replace it, mostly
 * with resource text from Res. Get_FAFBFCFD looks up a material's strength class with
 * Get_StdKind_HiRing, which also yields an F value, and passes that value with the section
 * dimensions to ClassifyWebRatio. FileWrite goes through CollectOutputFiles, which reads the
 * instance mode flags in a fixed priority order and calls the matching writers. Each writer
 * reports the path it wrote, and only non-empty paths are collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static SteelFrame.BarModel;
using zR4Language;

namespace LN
{
    public partial class SteelMaster
    {

        private const string defaultLabel = "selvoza";

        private const int maxCount = 10000;

        /// <summary>
        /// マスタ追加エントリ失敗
        /// </summary>
        public const int pcintMstEntry_NonItem = -100;

        public const string NewVersion = "1.00";

        /// <summary>
        /// 部品マスタmdbファイル名
        /// </summary>
        public const string FileNameComBaseMaker = "SkmAllBs.mdb";
        
        /// <summary>
        /// 部品マスタmstファイル名
        /// </summary>
        public const string FileNameComBaseMaker_Excel = "SkmAllBs.mst";

        /// <summary>
        /// 自動生成ジョイントID
        /// </summary>
        public const int zLN_BzMst_AutoMakeJtID = -500;
        public const int zLN_BzMst_AutoMakeJtID_SrcConv = -501;

        private const byte shapeCodeA = 15;

        private const byte shapeCodeB = 36;

        private const byte shapeCodeC = 56;

        /// <summary>
        /// CollectOutputFiles checks this flag first; when it is set, only the joint files are
        /// written and the other mode flags are not consulted.
        /// </summary>
        private bool ncMode;

        private List<int> jointList;

        private List<int> pendingIds;

        /// <summary>
        /// Checked second in CollectOutputFiles, after ncMode; when it is set, the parts master and
        /// then the brace master are written, both with the flag argument true.
        /// </summary>
        private bool modeComBrace;

        /// <summary>
        /// Checked third in CollectOutputFiles; when it is set, only WriteBaseMasters runs, with
        /// true, and both of its reported paths are collected.
        /// </summary>
        private bool modeComBase;

        /// <summary>
        /// Checked fourth in CollectOutputFiles; when it is set, only WritePartsMaster runs, with
        /// true.
        /// </summary>
        private bool modeComParts;

        /// <summary>
        /// Checked last of the mode flags; when it is set, only WriteJointFiles runs, with true,
        /// and only its first reported path is collected.
        /// </summary>
        private bool modeComJoint;

        private int columnIdCounter;
        private int maxPostId;
        private int girderIdCounter;
        private int beamIdCounter;
        private int baseIdCounter;
        private int maxJointId;
        private int MaxSrcId;
        private int MaxPartsId;
        private int MaxBraceId;
        private int MaxSheetColId;
        private int MaxSheetGrdId;
        private int MaxSheetPostId;
        private int MaxSheetBeamId;

        private bool isLoaded;

        private zLNMatData materialData;



        /// <summary>
        /// エッジカット種別名を得る
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_EdgeCutKindBase(Enums.Base.EdgeCutKind venmKind)
        {
            // Kinds other than None, Delta and Square match no case and keep this empty string, so
            // callers should read an empty result as an unlisted kind.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Base.EdgeCutKind.None:
                    strRetName = Res.なし_ID509;
                    break;
                case Enums.Base.EdgeCutKind.Delta:
                    strRetName = Res.三角形_ID2310;
                    break;
                case Enums.Base.EdgeCutKind.Square:
                    strRetName = Res.四角形_ID2311;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// マスタ部品取り付け位置を得る
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_RibPositionBase(Enums.Base.RibPosition venmKind)
        {
            // Unlike most of the name methods here, this switch has a default branch, so an
            // unlisted position gets the not-applicable resource text rather than the empty
            // initial value.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Base.RibPosition.Left:
                    strRetName = Res.左_ID65;
                    break;
                case Enums.Base.RibPosition.Right:
                    strRetName = Res.右_ID68;
                    break;
                case Enums.Base.RibPosition.Up:
                    strRetName = Res.上_ID64;
                    break;
                case Enums.Base.RibPosition.Down:
                    strRetName = Res.下_ID505;
                    break;
                case Enums.Base.RibPosition.CornerLU:
                    strRetName = Res.左上角_ID2263;
                    break;
                case Enums.Base.RibPosition.CornerRU:
                    strRetName = Res.右上角_ID2264;
                    break;
                case Enums.Base.RibPosition.CornerLD:
                    strRetName = Res.左下角_ID2265;
                    break;
                case Enums.Base.RibPosition.CornerRD:
                    strRetName = Res.右下角_ID2266;
                    break;
                // Angle is a separate position from the four sides and four corners, and it is
                // named with the generic angle resource.
                case Enums.Base.RibPosition.Angle:
                    strRetName = Res.角度_ID326;
                    break;
                default:
                    strRetName = Res.該当無し_ID15438;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// 部品サイズ指定種類を得る
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_RibWidthKindBase(Enums.Base.RibWidthKind venmKind)
        {
            // Only Master, Into and Direct are named; any other width kind returns the empty
            // string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Base.RibWidthKind.Master:
                    strRetName = Res.部品マスタの数値を参照_ID2255;
                    break;
                case Enums.Base.RibWidthKind.Into:
                    strRetName = Res.板端部からの入り指定_ID2256;
                    break;
                case Enums.Base.RibWidthKind.Direct:
                    strRetName = Res.板幅指定_ID2257;
                    break;                
            }
            return strRetName;
        }
        /// <summary>
        /// 各マスタ種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameBase(Enums.Base.Kind venmKind)
        {
            // Several kinds share resource text, and some cases at the end use fixed literals
            // instead of Res entries; an unlisted kind returns the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Base.Kind.None:
                    strRetName = Res.設定無_ID15439;
                    break;
                case Enums.Base.Kind.SBase:
                    strRetName = Res.Sベース_ID2460;
                    break;
                case Enums.Base.Kind.BasePack:
                    strRetName = Res.ベースパック_ID2467;
                    break;
                case Enums.Base.Kind.HiBase:
                    strRetName = Res.ハイベース_ID15441;
                    break;
                case Enums.Base.Kind.NCBase:
                    strRetName = Res.ＮＣベース_ID15442;
                    break;
                case Enums.Base.Kind.UBond:
                    strRetName = Res.Ｕボンド_ID15443;
                    break;
                case Enums.Base.Kind.Special:
                    strRetName = Res.特殊形状_ID2464;
                    break;
                case Enums.Base.Kind.BasePackNT:
                    strRetName = Res.ベースパックNT_ID2482;
                    break;
                case Enums.Base.Kind.SuperHiBase:
                    strRetName = Res.スーパーハイベース_ID2483;
                    break;
                case Enums.Base.Kind.JustBase:
                    strRetName = Res.ジャストベース_ID2484;
                    break;
                case Enums.Base.Kind.HiBaseEco:
                    strRetName = Res.ハイベース_エコ_ID2485;
                    break;
                case Enums.Base.Kind.ISBase:
                    strRetName = Res.ISベース_ID2486;
                    break;
                case Enums.Base.Kind.NCBaseEX:
                    strRetName = Res.NCベースEX_ID2487;
                    break;
                case Enums.Base.Kind.EBase:
                    strRetName = Res.Ｅベース_ID15447;
                    break;
                case Enums.Base.Kind.ClearBase:
                    strRetName = Res.クリアベース_ID2488;
                    break;
                case Enums.Base.Kind.NCBaseEX2:
                    strRetName = Res.NCベースExⅡ_ID2489;
                    break;
                case Enums.Base.Kind.SRCBase:
                    strRetName = Res.ＳＲＣベース_ID15449;
                    break;
                case Enums.Base.Kind.SuperHiBaseSRC:
                    strRetName = Res.スーパーハイベースＳＲＣ_ID15450;
                    break;
                case Enums.Base.Kind.HiBaseNEO:
                    strRetName = Res.ハイベースＮＥＯ_ID24352;
                    break;
                // This and the following literal cases are not taken from Res, so their text stays
                // the same whatever Res supplies.
                case Enums.Base.Kind.NCBaseP:
                    strRetName = "ＮＣベースＰ";
                    break;
                case Enums.Base.Kind.MitevikBase:
                    strRetName = "日鉄物産ベース";
                    break;
                case Enums.Base.Kind.MitevikBase_Tio:
                    strRetName = "日鉄物産ベース(Tio)";
                    break;
                // E_Base_New_2018 returns the same resource text as EBase, so the two kinds cannot
                // be told apart by the display name alone.
                case Enums.Base.Kind.E_Base_New_2018:
                    strRetName = Res.Ｅベース_ID15447;
                    break;
                case Enums.Base.Kind.SmartBase:
                    strRetName = "スマートベース";
                    break;
                case Enums.Base.Kind.FreeBase:
                    strRetName = "フリーベース";
                    break;
            }
            return strRetName;
        }

        /// <summary>
        /// 各大梁部材種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameGirder(Enums.Girder.Kind venmKind)
        {
            // Only the five girder kinds below are named; any other value returns the empty
            // string.
            string strRetName = "";
            switch (venmKind)
            {
                    // 通常
                case Enums.Girder.Kind.Normal:
                    strRetName = Res.通常_ID310;
                    break;
                    // 片持
                case Enums.Girder.Kind.Canti:
                    strRetName = Res.片持ち_ID2061;
                    break;
                    // 左端・中央・右端
                case Enums.Girder.Kind.LfCnRg:
                    strRetName = Res.左端_中央_右端_ID2062;
                    break;
                    // 端部・中央
                case Enums.Girder.Kind.EgCn:
                    strRetName = Res.端部_中央_ID15452;
                    break;
                    // 特殊形状1
                case Enums.Girder.Kind.Sp1:
                    strRetName = Res.特殊形状1_ID2064;
                    break;
            }
            return strRetName;
        }

        /// <summary>
        /// 各梁部材種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameBeam(Enums.Beam.Kind venmKind)
        {
            // Type1 and Type2 come from Res, while Type3 uses a fixed literal; any other value
            // returns the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Beam.Kind.Type1:
                    strRetName = Res.梁_ID198;
                    break;
                case Enums.Beam.Kind.Type2:
                    strRetName = Res.補強部材_方杖_ID2082;
                    break;
                case Enums.Beam.Kind.Type3:
                    strRetName = "日鉄物産母屋梁";
                    break;
            }
            return strRetName;
        }

        /// <summary>
        /// 各部材種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameParts(Enums.Parts.Kind venmKind)
        {
            // Each part kind maps to one Res entry except Edge_CT, which returns the literal "CT";
            // any unlisted kind returns the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Parts.Kind.Fil:
                    strRetName = Res.フィラー板_ID2491;
                    break;
                case Enums.Parts.Kind.DRib:
                    strRetName = Res.リブ_ID1379;
                    break;
                case Enums.Parts.Kind.Sti:
                    strRetName = Res.スチフナー_ID1414;
                    break;
                case Enums.Parts.Kind.Edge_Hago:
                    strRetName = Res.羽子板_ID2088;
                    break;
                case Enums.Parts.Kind.Edge_Plt:
                    strRetName = Res.挟み板_ID2497;
                    break;
                case Enums.Parts.Kind.Edge_Cross:
                    strRetName = Res.十字_ID2499;
                    break;
                case Enums.Parts.Kind.Edge_CT:
                    strRetName = "CT";
                    break;
                    // サイドプレート
                case Enums.Parts.Kind.SidePlate:
                    // SidePlate uses the same resource family as the other plate parts; its name
                    // comes from Res.サイドプレート_ID1702.
                    strRetName = Res.サイドプレート_ID1702;
                    break;
                case Enums.Parts.Kind.FilVent:
                    strRetName = Res.腹側フィラー_ID2508;
                    break;
                case Enums.Parts.Kind.Band:
                    strRetName = Res.バンド_ID2048;
                    break;
                case Enums.Parts.Kind.SupportMat:
                    strRetName = Res.補強鋼材_ID3932;
                    break;
                case Enums.Parts.Kind.Blind_In:
                    strRetName = Res.塞ぎ部材_内_ID24538;
                    break;
                case Enums.Parts.Kind.Blind_Out:
                    strRetName = Res.塞ぎ部材_外_ID24539;
                    break;
                case Enums.Parts.Kind.PipeFiller:
                    strRetName = Res.角パイプフィラー_ID24547;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// 部品のリブ形状の名称を取得する
        /// </summary>
        /// <param name="venmRibShape"></param>
        /// <returns></returns>
        public static string Get_RibShapeName(Enums.Parts.RibShape venmRibShape)
        {
            // Only Delta, None and DropAng are named; any other shape returns the empty string.
            string strRetName = "";
            switch (venmRibShape)
            {
                    // 三角
                case Enums.Parts.RibShape.Delta:
                    strRetName = Res.三角_ID24523;
                    break;
                case Enums.Parts.RibShape.None:
                    strRetName = Res.なし_ID509;
                    break;
                    // 角落し
                case Enums.Parts.RibShape.DropAng:
                    strRetName = Res.角落とし_ID2092;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// 自動、指定
        /// </summary>
        /// <param name="venmAutoSize"></param>
        /// <returns></returns>
        public static string Get_AutoSizeName(Enums.Parts.AutoSize venmAutoSize)
        {
            // User and Auto are the only values with a name; any other value gives the empty
            // string.
            string strRetName = "";
            switch (venmAutoSize)
            {
                case Enums.Parts.AutoSize.User:
                    strRetName = Res.指定_ID486;
                    break;
                case Enums.Parts.AutoSize.Auto:
                    strRetName = Res.自動設定_ID10764;
                    break;
            }
            return strRetName;
        }

        /// <summary>
        /// 不定長タイプ名を取得する
        /// </summary>
        /// <param name="venmLengthType"></param>
        /// <returns></returns>
        public static string Get_LengthTypeName(Enums.Parts.LengthType venmLengthType)
        {
            // Fix and Auto map to the fixed and auto-adjust resources; other values return the
            // empty string.
            string strRetName = "";
            switch (venmLengthType)
            {
                case Enums.Parts.LengthType.Fix:
                    strRetName = Res.固定_ID497;
                    break;
                case Enums.Parts.LengthType.Auto:
                    strRetName = Res.自動調整_ID19438;
                    break;
            }
            return strRetName;
        }

        /// <summary>
        /// 各ブレース種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameBrace(Enums.Brace.Kind venmKind)
        {
            // The three brace kinds reuse the same resource entries as the matching girder kinds,
            // so Normal, EgCn and LfCnRg display identically in both lists.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Brace.Kind.Normal:
                    strRetName = Res.通常_ID310;
                    break;
                case Enums.Brace.Kind.EgCn:
                    strRetName = Res.端部_中央_ID15452;
                    break;
                case Enums.Brace.Kind.LfCnRg:
                    strRetName = Res.左端_中央_右端_ID2062;
                    break;
            }
            return strRetName;
        }



        /// <summary>
        /// 継手種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameJoint(Enums.Joint.Kind venmKind)
        {
            // Most joint kinds map one-to-one to a Res entry; the SRC column joints share one
            // entry plus a suffix, and the last few kinds use fixed literals; an unlisted kind
            // returns the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Joint.Kind.Spl:
                    strRetName = Res.スプライス_ID3395;
                    break;
                case Enums.Joint.Kind.Erp:
                    strRetName = Res.エレクションピース_ID2208;
                    break;
                case Enums.Joint.Kind.Gst:
                    strRetName = Res.ガセット_ID1781;
                    break;
                case Enums.Joint.Kind.WGs:
                    strRetName = Res.Wガセット_ID2281;
                    break;
                case Enums.Joint.Kind.Gs2:
                    strRetName = Res._2面せん断_ID2395;
                    break;
                case Enums.Joint.Kind.SpT:
                    strRetName = Res.スプリットT_ID2400;
                    break;
                case Enums.Joint.Kind.Base:
                    strRetName = Res.ベース_ID27;
                    break;
                case Enums.Joint.Kind.JoinPlate:
                    strRetName = Res.合掌プレート_ID3396;
                    break;
                case Enums.Joint.Kind.Weld:
                    strRetName = Res.溶接_ID38;
                    break;
                case Enums.Joint.Kind.Stiffner:
                    strRetName = Res.スチフナー_ID1414;
                    break;
                case Enums.Joint.Kind.Material:
                    strRetName = Res.鋼材_ID199;
                    break;
                case Enums.Joint.Kind.SRCH:
                    // SRCH, SRCT and SRCPLT all start from the same SRC column joint resource and
                    // differ only by the appended suffix, for example the base text followed by
                    // "(H)".
                    strRetName = Res.SRC柱継手_ID2355 + "(H)";
                    break;
                case Enums.Joint.Kind.SRCT:
                    strRetName = Res.SRC柱継手_ID2355 + "(T)";
                    break;
                case Enums.Joint.Kind.SRCPLT:
                    strRetName = Res.SRC柱継手_ID2355 + "(PL)";
                    break;
                case Enums.Joint.Kind.Combi:
                    strRetName = Res.通常組み合わせ継手_ID9466;
                    break;
                case Enums.Joint.Kind.SRCCom:
                    strRetName = Res.ＳＲＣ柱組み合わせ継手_ID9467;
                    break;
                case Enums.Joint.Kind.BrcReady:
                    strRetName = Res.既製品シート_ID2428;
                    break;
                case Enums.Joint.Kind.BrcSheet:
                    strRetName = Res.ブレースシート_ID2422;
                    break;
                case Enums.Joint.Kind.BrcSplSheet:
                    strRetName = Res.シート_WEBスプライス_ID15458;
                    break;
                case Enums.Joint.Kind.BrcCrossPLT:
                    strRetName = Res.十字継手_ID2445;
                    break;
                case Enums.Joint.Kind.SBPlate:
                    strRetName = Res.セットバックプレート_ID2241;
                    break;
                case Enums.Joint.Kind.BrcKm:
                    strRetName = Res.亀の甲_ID1788;
                    break;
                case Enums.Joint.Kind.ErpReady:
                    strRetName = Res.既製品エレクションピース_ID2207;
                    break;
                case Enums.Joint.Kind.StrutGusset:
                    strRetName = Res.方杖_ID344;
                    break;
                case Enums.Joint.Kind.SupGusset:
                    strRetName = Res.支持ガセット_ID1461;
                    break;
                case Enums.Joint.Kind.ConGusset:
                    strRetName = Res.接続ガセット_ID1477;
                    break;
                case Enums.Joint.Kind.BrcBolt1:
                    strRetName = Res.ボルト1本止め_ID1551;
                    break;
                case Enums.Joint.Kind.ConMatMat:
                    strRetName = Res.部材と部材の接合_ID1492;
                    break;
                case Enums.Joint.Kind.Pipe:
                    strRetName = Res.鋼管継手_ID2243;
                    break;
                case Enums.Joint.Kind.CornerPiece:
                    strRetName = Res.コーナーピース_ID353;
                    break;
                case Enums.Joint.Kind.SupPiece:
                    strRetName = Res.支持ピース_ID14231;
                    break;
                case Enums.Joint.Kind.ConPiece:
                    strRetName = Res.接続ピース_ID14287;
                    break;
                // None maps to the same "none" resource that the edge-cut, rib-shape and SRC
                // reverse lists use.
                case Enums.Joint.Kind.None:                    
                    strRetName = Res.なし_ID509;
                    break;
                // From here to the end of the switch, the names are literals rather than Res
                // entries.
                case Enums.Joint.Kind.Sp_PLT:
                    strRetName = "日鉄物産スプリットプレート";
                    break;
                case Enums.Joint.Kind.BrcEdgeBolt:
                    strRetName = "端部ボルト止め";
                    break;
                case Enums.Joint.Kind.ReadyColumnCoupler:
                    strRetName = "コラムカプラ";
                    break;
                case Enums.Joint.Kind.CornerBolt:
                    strRetName = "日鉄物産コーナーボルト";
                    break;
                case Enums.Joint.Kind.ConnectBolt:
                    strRetName = "日鉄物産接続ボルト";
                    break;                    
            }
            return strRetName;
        }

        /// <summary>
        /// 各継手組み合わせ種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_ConTypeNameJoint(Enums.Joint.ConType venmKind)
        {
            // Each connection type maps to a member-type resource; RoofGirder uses a fixed
            // literal, and unlisted types return the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.Joint.ConType.Column:
                    strRetName = Res.本柱_ID200;
                    break;
                case Enums.Joint.ConType.Post:
                    strRetName = Res.間柱_ID201;
                    break;
                case Enums.Joint.ConType.SRCColumn:
                    strRetName = Res.SRC柱_ID246;
                    break;
                case Enums.Joint.ConType.Girder:
                    strRetName = Res.大梁_ID202;
                    break;
                case Enums.Joint.ConType.Beam:
                    strRetName = Res.小梁_ID203;
                    break;
                case Enums.Joint.ConType.Brace:
                    strRetName = Res.ブレース_ID26;
                    break;
                case Enums.Joint.ConType.Any:
                    strRetName = Res.その他_ID422;
                    break;
                case Enums.Joint.ConType.Dbt:
                    strRetName = Res.胴縁_ID14852;
                    break;
                case Enums.Joint.ConType.RoofGirder:
                    strRetName = "日鉄物産母屋梁";
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// 各SRC種別を取得する
        /// </summary>
        /// <param name="venmKind"></param>
        /// <returns></returns>
        public static string Get_KindNameSRC(Enums.SRC.Kind venmKind)
        {
            // TT, Sp, HTT and HPLH get a leading "▲" in front of their resource text, while H, HT
            // and THT are returned unprefixed; unlisted kinds return the empty string.
            string strRetName = "";
            switch (venmKind)
            {
                case Enums.SRC.Kind.H:
                    strRetName = Res.H型_ID2010;
                    break;
                case Enums.SRC.Kind.TT:
                    strRetName = "▲" + Res.T型_T型_ID2011;
                    break;
                case Enums.SRC.Kind.HT:
                    strRetName = Res.H型_片側T型_ID2012;
                    break;
                case Enums.SRC.Kind.THT:
                    strRetName = Res.H型_両側T型_ID2013;
                    break;
                case Enums.SRC.Kind.Sp:
                    strRetName = "▲" + Res.特殊形状_ID2464;
                    break;
                case Enums.SRC.Kind.HTT:
                    strRetName = "▲" + Res.H型_片側T型_片側T型_ID2014;
                    break;
                case Enums.SRC.Kind.HPLH:
                    strRetName = "▲" + Res.プレート_両側H型_ID2015;
                    break;
            }
            return strRetName;
        }
               
        /// <summary>
        /// SRC部材反転種別を取得する
        /// </summary>
        /// <param name="venmReverse"></param>
        /// <returns></returns>
        public static string Get_SRC_Reverse(Enums.SRC.Reverse venmReverse)
        {
            // The four reverse options map to none, vertical, horizontal and both; any other value
            // returns the empty string.
            string strRetName = "";
            switch (venmReverse)
            {
                case Enums.SRC.Reverse.None:
                    strRetName = Res.なし_ID509;
                    break;
                case Enums.SRC.Reverse.Vertical:
                    strRetName = Res.縦_ID77;
                    break;
                case Enums.SRC.Reverse.Horizontal:
                    strRetName = Res.横_ID76;
                    break;
                case Enums.SRC.Reverse.VertHoriz:
                    strRetName = Res.縦横_ID2020;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// SRCベースカット位置を取得する
        /// </summary>
        /// <param name="venmCut"></param>
        /// <returns></returns>
        public static string Get_SRCBase_Cut(Enums.SRCBase.CutKind venmCut)
        {
            // Only None, Type1, Type2 and Both are named; other cut kinds return the empty string.
            string strRetName = "";
            switch (venmCut)
            {
                case Enums.SRCBase.CutKind.None:
                    strRetName = Res.無_ID2054;
                    break;
                case Enums.SRCBase.CutKind.Type1:
                    strRetName = Res.片側1_ID2055;
                    break;
                case Enums.SRCBase.CutKind.Type2:
                    strRetName = Res.片側2_ID2056;
                    break;
                case Enums.SRCBase.CutKind.Both:
                    strRetName = Res.両側_ID473;
                    break;
            }
            return strRetName;
        }


        /// <summary>
        /// 梁端部の描画位置名を得る
        /// </summary>
        /// <param name="venmConDrawPos"></param>
        /// <returns></returns>
        public static string Get_SRC_ConDrawPos(Enums.SRC.ConDrawPos venmConDrawPos)
        {
            // The three draw-position types each pair an input convention with a dimension
            // notation, as the case comments show; other values return the empty string.
            string strRetName = "";
            switch (venmConDrawPos)
            {
                    // 柱中心入力 → 柱中心寸法
                case Enums.SRC.ConDrawPos.Type1:
                    strRetName = Res.柱中心入力_柱中心寸法_ID15465;
                    break;
                    // 実寸入力 → 実寸法表記
                case Enums.SRC.ConDrawPos.Type2:
                    strRetName = Res.実寸入力_実寸法表記_ID2017;
                    break;
                    // 柱中心入力 → 実寸法表記
                case Enums.SRC.ConDrawPos.Type3:
                    strRetName = Res.柱中心入力_実寸法表記_ID2018;
                    break;
            }
            return strRetName;
        }
        /// <summary>
        /// 鋼材の切り抜き取り付け位置を得る
        /// </summary>
        /// <param name="venmMatPos"></param>
        /// <returns></returns>
        public static string Get_SRC_MatPos(Enums.SRC.MatPos venmMatPos)
        {
            // The default branch maps any position other than the eight flange and web positions
            // to the "none" resource, so this method never returns the empty initial value.
            string strRetName = "";
            switch (venmMatPos)
            {
                case Enums.SRC.MatPos.FLG_UP:
                    strRetName = Res.フランジ上_ID4961;
                    break;
                case Enums.SRC.MatPos.FLG_DN:
                    strRetName = Res.フランジ下_ID4960;
                    break;
                case Enums.SRC.MatPos.WEB_LF:
                    strRetName = Res.ウェブ左_ID15468;
                    break;
                case Enums.SRC.MatPos.WEB_RG:
                    strRetName = Res.ウェブ右_ID15469;
                    break;
                case Enums.SRC.MatPos.FLG_LUP:
                    strRetName = Res.フランジ左上_ID15470;
                    break;
                case Enums.SRC.MatPos.FLG_RUP:
                    strRetName = Res.フランジ右上_ID15471;
                    break;
                case Enums.SRC.MatPos.FLG_LDN:
                    strRetName = Res.フランジ左下_ID15472;
                    break;
                case Enums.SRC.MatPos.FLG_RDN:
                    strRetName = Res.フランジ右下_ID15473;
                    break;
                default:
                    strRetName = Res.なし_ID509;
                    break;
            }
            return strRetName;
        }


        /// <summary>
        /// ハイリングの規格の種類を取得する
        /// </summary>
        /// <param name="vintStdID"></param>
        /// <returns></returns>
        public static Enums.HiRingStdKind Get_StdKind_HiRing(int vintStdID, out double rdblValueF)
        {
            // Starts at None with an F value of double.MaxValue; if the standard lookup fails,
            // both are returned unchanged, so callers must check for None before using the F
            // value.
            Enums.HiRingStdKind ret = Enums.HiRingStdKind.None;
            rdblValueF = double.MaxValue;
            SteelFrame.zSFComMaterial.CommonMaterialTypes.Standard objSt;
            // Looks up the material standard by ID; a failed lookup skips the whole classification
            // block.
            if (SteelFrame.zSFComMaterial.Get.Std(vintStdID, out objSt)) {
                string strJoin = objSt.Name;
                // The checks run in order and the first matching substring wins, so a name
                // containing "400" is SS400 even if it also contains another listed number.
                if (strJoin.Contains("400"))
                {
                    ret = Enums.HiRingStdKind.SS400;
                }
                else if (strJoin.Contains("490"))
                {
                    ret = Enums.HiRingStdKind.SS490;
                }
                else if (strJoin.Contains("520"))
                {
                    ret = Enums.HiRingStdKind.SS520;
                }
                else if (strJoin.Contains("550"))
                {
                    ret = Enums.HiRingStdKind.SS550;
                }
                else if (strJoin.Contains("385"))
                {
                    ret = Enums.HiRingStdKind.SS550;
                }
                else if (strJoin.Contains("325"))
                {
                    ret = Enums.HiRingStdKind.SS490;
                }
                else
                {
                    ret = Enums.HiRingStdKind.SS590;
                }
            }
            // F値を取得する
            if (ret == Enums.HiRingStdKind.SS400)
            {
                rdblValueF = 235;
            }
            else if (ret == Enums.HiRingStdKind.SS490)
            {
                rdblValueF = 325;
            }
            else if (ret == Enums.HiRingStdKind.SS520)
            {
                rdblValueF = 355;
            }
            else if (ret == Enums.HiRingStdKind.SS550)
            {
                rdblValueF = 385;
            }
            else if (ret == Enums.HiRingStdKind.SS590)
            {
                rdblValueF = 440;
            }
            return ret;
        }

        /// <summary>
        /// FA,FB,FC,FD判定
        /// 材料寸法で判定します
        /// H値:WH | T値:WT | tF:FT | F値:SS400は235、SS490は325
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <returns></returns>
        public static Enums.WebHtwClass Get_FAFBFCFD(ref BarTypes.Material vobjMaterial)
        {
            // This overload throws away the computed ratio and returns only the class.
            double dblDammy;
            return Get_FAFBFCFD(ref vobjMaterial, out dblDammy);
        }

        /// <summary>
        /// FA,FB,FC,FD判定
        /// 材料寸法で判定します
        /// H値:WH | T値:WT | tF:FT | F値:SS400は235、SS490は325
        /// </summary>
        /// <param name="vobjMaterial"></param>
        /// <returns></returns>
        public static Enums.WebHtwClass Get_FAFBFCFD(ref BarTypes.Material vobjMaterial, out double rdblValueWEBhtw)
        {
            // ハイリング規格を取得する
            Enums.HiRingStdKind ValueKind;
            double dblValueF;
            // The material's StdF ID picks the standard, and through it the F value used for the
            // threshold scaling.
            ValueKind = Get_StdKind_HiRing(vobjMaterial.StdF, out dblValueF);
            // When no standard is found, the F value would still be double.MaxValue, which would
            // shrink every threshold to zero. Resetting it to 235 makes unknown material use the
            // unscaled thresholds.
            if (ValueKind == Enums.HiRingStdKind.None)
            {
                dblValueF = 235;
            }
            // The web height, web thickness and flange thickness come straight from the material;
            // ClassifyWebRatio does the arithmetic.
            return ClassifyWebRatio(vobjMaterial.WH, vobjMaterial.WT, vobjMaterial.FT, dblValueF, out rdblValueWEBhtw);
        }

        /// <summary>
        /// ウェブの幅厚比からFA,FB,FC,FDを判定する
        /// </summary>
        private static Enums.WebHtwClass ClassifyWebRatio(double vdblWH, double vdblWT, double vdblFT, double vdblValueF, out double rdblValueWEBhtw)
        {
            double dblA;

            // Clear web depth is the overall height minus both flange thicknesses; for example, WH
            // 450 and FT 14 give 422.
            dblA = vdblWH - (2 * vdblFT);

            double dblB;
            // A zero web thickness gives a ratio of 0 instead of dividing by zero, so the material
            // is then classed as FA.
            if (vdblWT == 0)
            {
                dblB = 0;
            }
            else
            {
                dblB = dblA / vdblWT;
            }
            // The ratio is passed out before classification, so callers get it whatever class is
            // returned.
            rdblValueWEBhtw = dblB;

            double dblC;
            double dblD;
            double dblE;
            // The scale factor is sqrt(235/F): 1 for F = 235, and about 0.850 for F = 325. The
            // limits 60, 65 and 71 are multiplied by it. dblC is reused to hold the 71 limit.
            dblC = System.Math.Sqrt(235 / vdblValueF);
            dblD = 60d * dblC;
            dblE = 65d * dblC;
            dblC = 71d * dblC;
            // Ratios at or below each limit fall into the lower class. Example: WH 450, FT 14 and
            // WT 8 give 52.75. With F = 325, the limits are about 51.0, 55.3 and 60.4, so the
            // result is FB. With F = 235, the same ratio is at or below 60 and gives FA.
            if (dblB <= dblD)
            {
                return Enums.WebHtwClass.FA;
            }
            else if (dblB <= dblE)
            {
                return Enums.WebHtwClass.FB;                
            }
            else if (dblB <= dblC)
            {
                return Enums.WebHtwClass.FC;
            }
            else
            {
                return Enums.WebHtwClass.FD;
            }
        }



        #region ファイル書き込み
        /// <summary>
        /// Discards the list of written paths; the files are written all the same.
        /// </summary>
        public void FileWrite(string vstrPath)
        {
            List<string> dammy;
            this.CollectOutputFiles(vstrPath, out dammy);
        }
        /// <summary>
        /// Appends the written paths to the caller's list rather than replacing it; a null list
        /// still writes the files but reports nothing.
        /// </summary>
        public void FileWrite(string vstrPath, List<string> rcolWriteFileName)
        {
            List<string> colWriteFileName;
            this.CollectOutputFiles(vstrPath, out colWriteFileName);
            if (rcolWriteFileName != null)
            {
                rcolWriteFileName.AddRange(colWriteFileName);
            }
        }
        private void CollectOutputFiles(string strPath, out List<string> rcolWriteFileName)
        {
            // A new list is created on every call, so paths from earlier writes never carry over.
            rcolWriteFileName = new List<string>();

            // The mode flags are tested in this fixed priority order, and each mode branch returns
            // after its own writers. If several flags are set, only the first true one takes
            // effect.
            if (ncMode)
            {
                string strCd;
                string strNm;

                // In ncMode the joint writer gets false, the same argument the full write uses,
                // and both of its reported paths are collected.
                this.WriteJointFiles(strPath, false, out strCd, out strNm);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                if (strNm.Length > 0)
                {
                    rcolWriteFileName.Add(strNm);
                }
                return;
            }
            else if (modeComBrace)
            {
                string strCd;
                // Brace mode writes the parts master first and then the brace master, reusing
                // strCd; each path is added before it is overwritten.
                this.WritePartsMaster(strPath, true, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                this.WriteBraceMaster(strPath, true, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                return;
            }
            else if (modeComBase)
            {
                string strCd;
                string strNm;
                // Base mode passes true and collects both reported paths, in the same order as the
                // full write.
                this.WriteBaseMasters(strPath, true, out strCd, out strNm);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                if (strNm.Length > 0)
                {
                    rcolWriteFileName.Add(strNm);
                }
                return;
            }
            else if (modeComParts)
            {
                string strCd;
                // Parts mode runs only the parts-master writer, with true.
                this.WritePartsMaster(strPath, true, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                return;
            }
            else if (modeComJoint)
            {
                string strCd;
                string strNm;
                // Joint mode passes true and collects only strCd; the second reported path strNm
                // is ignored.
                this.WriteJointFiles(strPath, true, out strCd, out strNm);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                return;
            }
            else
            {
                string strCd;
                string strNm;

                // With no mode flag set, every writer runs in this order. strCd is reused after
                // each call, so each path is added before the next writer overwrites it.
                this.SaveColumns(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                this.SavePosts(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                this.SaveGirders(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                SaveBeams(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }

                // Both joint paths are kept in the full write, unlike joint mode, which keeps only
                // the first.
                this.WriteJointFiles(strPath, false, out strCd, out strNm);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                if (strNm.Length > 0)
                {
                    rcolWriteFileName.Add(strNm);
                }
                // The base masters are written with false here, while base mode passes true.
                this.WriteBaseMasters(strPath, false, out strCd, out strNm);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                if (strNm.Length > 0)
                {
                    rcolWriteFileName.Add(strNm);
                }

                // The parts and brace masters follow with false, the opposite of brace and parts
                // modes.
                this.WritePartsMaster(strPath, false, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                this.WriteBraceMaster(strPath, false, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                // The sheet-input writers and ExportColumns run last, after all the master files.
                WriteColumnSheetInput(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                WriteGirderSheetInput(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                // ExportColumns runs between the girder and post sheet writers, and its path is
                // collected like the others.
                ExportColumns(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                WritePostSheetInput(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
                WriteBeamSheetInput(strPath, out strCd);
                if (strCd.Length > 0)
                {
                    rcolWriteFileName.Add(strCd);
                }
            }
        }

        /// <summary>
        /// Moves the file at vstrOldPath to the name built from strPath and strFnCompleat, and
        /// reports the new full path.
        /// </summary>
        private void CopyAndReplaceFile(string strPath, string strFnCompleat, string vstrOldPath, out string rstrWriteCd)
        {
            // The copy overwrites any existing file at the destination. If the copy throws, the
            // delete below does not run and the old file stays in place.
            System.IO.File.Copy(vstrOldPath, strPath + strFnCompleat, true);
            // The source is deleted only after the copy succeeds, so a failure never leaves both
            // files missing.
            System.IO.File.Delete(vstrOldPath);
            // The path is built by plain concatenation with no separator, so strPath must already
            // end with a directory separator for this to name a file inside it.
            rstrWriteCd = strPath + strFnCompleat;
        }
        #endregion
    }
}
