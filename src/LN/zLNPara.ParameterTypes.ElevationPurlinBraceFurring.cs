/*
 * Holds parameter sets as plain classes with public fields: Elevation, BuildPurlin, Brace,
 * BuildFurring, SecondaryRebar and FurringBPlan. Apart from the Elevation part, each class follows
 * the same three-part pattern. A parameterless constructor gives every field a default. A copy
 * constructor first runs that default constructor, then asks the source to copy itself onto the
 * new object. Copy(ref target) writes each field of the current instance into a target that
 * already exists. In BuildPurlin and BuildFurring, the bolt-length list and the three BuildScallop
 * fields get new instances in the target, so source and copy do not share those objects. For
 * Elevation, this part defines only Copy, which assigns its fields one by one and hands its List
 * field to that object's own Copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Geometry;
using zSF;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace LN
{
    /// <summary>
    /// パラメーターのクラス
    /// </summary>
    public partial class zLNPara
    {
        //--------------------------------------------------------------------
        /// <summary>
        /// 構造体
        /// </summary>
        public partial class ParameterTypes
        {
            //--------------------------------------------------------------------
            /// <summary>
            /// 通り心図の構造体
            /// </summary>
            public partial class Elevation : Geometry.IDLCopy<ParameterTypes.Elevation>
            {
                /// <summary>
                /// Writes this instance's values into an Elevation that the caller already holds,
                /// instead of returning a new one, so the caller keeps the same object identity.
                /// robjItem must be non-null, or the first assignment throws
                /// NullReferenceException. Each line is a plain assignment. Value-typed fields are
                /// duplicated, while any reference-typed field ends up pointing at the same object
                /// in both instances. The exception is List, which is passed to its own Copy at the
                /// end.
                /// </summary>
                public void Copy(ref ParameterTypes.Elevation robjItem)
                {
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.MScale = this.MScale;
                    robjItem.Color = this.Color;
                    robjItem.Span1 = this.Span1;
                    robjItem.Span2 = this.Span2;
                    robjItem.FLine = this.FLine;
                    robjItem.FlNamePos = this.FlNamePos;
                    robjItem.KPFit = this.KPFit;
                    robjItem.PVLimit = this.PVLimit;
                    robjItem.PVLimitBk = this.PVLimitBk;
                    robjItem.PVLimitLF = this.PVLimitLF;
                    robjItem.PVLimitRG = this.PVLimitRG;
                    robjItem.PVLimitParts = this.PVLimitParts;
                    robjItem.ODia = this.ODia;
                    robjItem.IDia = this.IDia;
                    robjItem.PLThick = this.PLThick;
                    robjItem.CPLineFlg = this.CPLineFlg;
                    robjItem.GBLineFlg = this.GBLineFlg;
                    robjItem.BMCut = this.BMCut;
                    robjItem.BMFit = this.BMFit;
                    robjItem.GBud = this.GBud;
                    robjItem.PBase = this.PBase;
                    robjItem.CCPos = this.CCPos;
                    robjItem.PosLimit = this.PosLimit;
                    robjItem.PCDim = this.PCDim;
                    robjItem.GJCBasis = this.GJCBasis;
                    robjItem.GJGBasis = this.GJGBasis;
                    robjItem.CTopDim = this.CTopDim;
                    robjItem.Slope = this.Slope;
                    robjItem.CPWidthDim = this.CPWidthDim;
                    robjItem.SDelta = this.SDelta;
                    robjItem.SDPropo = this.SDPropo;
                    robjItem.Numfigure = this.Numfigure;
                    robjItem.NumPoint = this.NumPoint;
                    robjItem.SDPoint = this.SDPoint;
                    robjItem.SCTop = this.SCTop;
                    robjItem.CMark = this.CMark;
                    robjItem.CMarkAsp = this.CMarkAsp;
                    robjItem.PMark = this.PMark;
                    robjItem.PMarkAsp = this.PMarkAsp;
                    robjItem.BrMark = this.BrMark;
                    robjItem.BsBrMark = this.BsBrMark;
                    robjItem.BrcJoint = this.BrcJoint;
                    robjItem.GMark = this.GMark;
                    robjItem.SMark = this.SMark;
                    robjItem.BMark = this.BMark;
                    robjItem.BaseDim = this.BaseDim;
                    robjItem.ABasePL = this.ABasePL;
                    robjItem.GBPat = this.GBPat;
                    robjItem.GBJoint = this.GBJoint;
                    robjItem.GBSJoint = this.GBSJoint;
                    robjItem.CPJointDim = this.CPJointDim;
                    robjItem.CombiFillerDim = this.CombiFillerDim;

                    // Every field that should survive a copy needs its own line in this method. A
                    // field left out keeps whatever value the target had before, rather than
                    // taking the source's value.
                    robjItem.SecDimBasis = this.SecDimBasis;
                    robjItem.SecSleeve = this.SecSleeve;
                    robjItem.SecSepa = this.SecSepa;
                    robjItem.SecRBz = this.SecRBz;
                    robjItem.SecCovPL = this.SecCovPL;
                    robjItem.SecLife = this.SecLife;
                    robjItem.SecHangPiece = this.SecHangPiece;
                    robjItem.SecNetHook = this.SecNetHook;
                    robjItem.SecTempPiece = this.SecTempPiece;
                    robjItem.SecWeatherboard = this.SecWeatherboard;
                    robjItem.SecStudBeam = this.SecStudBeam;
                    robjItem.SecSpShp = this.SecSpShp;
                    robjItem.SecHoleSet = this.SecHoleSet;
                    robjItem.SecRebarHole = this.SecRebarHole;
                    robjItem.SecHoopHole = this.SecHoopHole;
                    robjItem.SecKanzashi = this.SecKanzashi;
                    robjItem.SecHighstage = this.SecHighstage;
                    robjItem.SRCMortar = this.SRCMortar;
                    robjItem.BrcParts = this.BrcParts;
                    robjItem.BrcMark = this.BrcMark;
                    robjItem.BrcDim = this.BrcDim;
                    robjItem.FBrcPos = this.FBrcPos;
                    robjItem.BrcDPropo = this.BrcDPropo;
                    robjItem.BrcBPCirc = this.BrcBPCirc;
                    robjItem.BrcSeetUD = this.BrcSeetUD;
                    robjItem.BrcSeetPat = this.BrcSeetPat;
                    robjItem.DbcPiece = this.DbcPiece;
                    robjItem.PuBzMark = this.PuBzMark;
                    robjItem.PuPiece = this.PuPiece;
                    // Runs last, after all direct assignments. Passing robjItem.List by ref lets
                    // the List's own Copy write into the target's field itself, not into a local
                    // copy of the reference. How deep that copy goes is decided by the List type,
                    // not here.
                    this.List.Copy(ref robjItem.List);
                }
            }

            //--------------------------------------------------------------------
            /// <summary>
            /// 母屋の作成の構造体
            /// </summary>
            public class BuildPurlin
            {
                /// <summary>
                /// ウェブの区別
                /// </summary>
                public zLNPara.Enums.BuildPurlin.ShapeWEB ShapeWEB;

                /// <summary>
                /// フランジの区別
                /// </summary>
                public zLNPara.Enums.BuildPurlin.ShapeFLG ShapeFLG;

                /// <summary>
                /// DBC加工鉄骨許容誤差
                /// </summary>
                public double DBC_ErrLen;

                /// <summary>
                /// 母屋セット上下区別
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PurlinSet PurlinSet;

                /// <summary>
                /// 軒桁セット左右区別
                /// </summary>
                public zLNPara.Enums.BuildPurlin.RafterSet RafterSet;

                /// <summary>
                /// 寸法区別
                /// </summary>
                public zLNPara.Enums.BuildPurlin.DblBasis DblBasis;

                /// <summary>
                /// 端部調整寸法１
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PceSpcEdg1 PceSpcEdg1;

                /// <summary>
                /// 端部調整寸法２
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PceSpcEdg2 PceSpcEdg2;

                /// <summary>
                /// 端部調整寸法３
                /// </summary>
                public double PceSpcEdg3;

                /// <summary>
                /// 片側
                /// </summary>
                public double PceSpcSing;

                /// <summary>
                /// 幅
                /// </summary>
                public double PceSpcWide;

                /// <summary>
                /// ピッチ
                /// </summary>
                public double PceSpcEdg4;

                /// <summary>
                /// 母屋の上下設定
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PiecePurSet PiecePurSet;

                /// <summary>
                /// ボルト長さリスト
                /// </summary>
                public List<double> BoltLengList;

                /// <summary>
                /// Set to 0 by the constructor and carried across by Copy in the same way as the
                /// other numeric settings.
                /// </summary>
                public double Scalap;

                /// <summary>
                /// 母屋許容誤差
                /// </summary>
                public double GosaPurlin;

                /// <summary>
                /// J形ボルトの打ち込み
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PuJBoltStyle PuJBoltStyle;

                /// <summary>
                /// J形ボルト記号
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PuJBolt PuJBolt;

                /// <summary>
                /// J形ボルトピッチ
                /// </summary>
                public zLNPara.Enums.BuildPurlin.PuJBoltPitch PuJBoltPitch;

                /// <summary>
                /// 補助鉄骨（上繰）配置基準
                /// </summary>
                public zLNPara.Enums.BuildPurlin.FilArrange FilArrange;

                /// <summary>
                /// 補助鉄骨（上繰）均等割り
                /// </summary>
                public int FilDivNum;

                /// <summary>
                /// 補助鉄骨（上繰）Ｍ方向ピッチ
                /// </summary>
                public double FilSpan;

                /// <summary>
                /// 補助鉄骨（上繰）最大Ｍ方向ピッチ
                /// </summary>
                public double FilMinPitch;

                /// <summary>
                /// ウェブスカラップ
                /// </summary>
                public double PScWEB1;

                /// <summary>
                /// フランジスカラップ
                /// </summary>
                public double PScFLG1;

                /// <summary>
                /// ウェブスカラップ
                /// </summary>
                public double PScWEB2;

                /// <summary>
                /// フランジスカラップ
                /// </summary>
                public double PScFLG2;

                /// <summary>
                /// スカラップサイズ縦
                /// </summary>
                public BuildMethods.BuildScallop PScDn;

                /// <summary>
                /// スカラップサイズ横
                /// </summary>
                public BuildMethods.BuildScallop PScMd;

                /// <summary>
                /// スカラップサイズ（上段）
                /// </summary>
                public BuildMethods.BuildScallop PScUp;

                /// <summary>
                /// スカラップ（上段）の材料区別
                /// </summary>
                public zLNPara.Enums.Build.ScallopMaterial PScUpScSize;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public BuildPurlin()
                {
                    // Gives every field a value, so a new instance never holds a null BoltLengList
                    // or a null scallop object. The copy constructor runs this first and then
                    // overwrites each value through Copy.
                    this.ShapeWEB = zLNPara.Enums.BuildPurlin.ShapeWEB.Angle;
                    this.ShapeFLG = zLNPara.Enums.BuildPurlin.ShapeFLG.Angle;
                    // DBC_ErrLen starts at 500 and GosaPurlin at 0.1 (set a few lines below).
                    // BuildFurring uses the same two defaults, so both classes start from
                    // identical tolerances.
                    this.DBC_ErrLen = 500;
                    this.PurlinSet = zLNPara.Enums.BuildPurlin.PurlinSet.Up;
                    this.RafterSet = zLNPara.Enums.BuildPurlin.RafterSet.Left;
                    this.DblBasis = zLNPara.Enums.BuildPurlin.DblBasis.Center;
                    this.PceSpcEdg1 = zLNPara.Enums.BuildPurlin.PceSpcEdg1.OFF;
                    this.PceSpcEdg2 = zLNPara.Enums.BuildPurlin.PceSpcEdg2.None;
                    this.PceSpcEdg3 = 0;
                    this.PceSpcSing = 0;
                    this.PceSpcWide = 0;
                    this.PceSpcEdg4 = 0;
                    this.PiecePurSet = zLNPara.Enums.BuildPurlin.PiecePurSet.Down;
                    // Starts as an empty list rather than null. BuildPurlin.Copy depends on this,
                    // because it passes BoltLengList straight to the List<double> constructor
                    // without a null check.
                    this.BoltLengList = new List<double>();
                    this.Scalap = 0;
                    this.GosaPurlin = 0.1;
                    this.PuJBoltStyle = zLNPara.Enums.BuildPurlin.PuJBoltStyle.Vertical;
                    this.PuJBolt = zLNPara.Enums.BuildPurlin.PuJBolt.Normal;
                    this.PuJBoltPitch = zLNPara.Enums.BuildPurlin.PuJBoltPitch.Slope;
                    this.FilArrange = zLNPara.Enums.BuildPurlin.FilArrange.Span;
                    this.FilDivNum = 0;
                    // FilSpan 2000, FilMinPitch 500 and FilDivNum 0 are the defaults that go with
                    // FilArrange.Span. BuildFurring uses the same three numbers for its Fil group
                    // and again for its RFil group.
                    this.FilSpan = 2000;
                    this.FilMinPitch = 500;
                    this.PScWEB1 = 0;
                    this.PScFLG1 = 0;
                    this.PScWEB2 = 0;
                    this.PScFLG2 = 0;
                    // Each scallop field gets its own BuildScallop instance, so PScDn, PScMd and
                    // PScUp never refer to one shared object.
                    this.PScDn = new BuildMethods.BuildScallop();
                    this.PScMd = new BuildMethods.BuildScallop();
                    this.PScUp = new BuildMethods.BuildScallop();
                    // PScUpScSize has no counterpart in BuildFurring, so it is set and copied only
                    // in this class.
                    this.PScUpScSize = zLNPara.Enums.Build.ScallopMaterial.OFF;
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem"></param>
                public BuildPurlin(ref ParameterTypes.BuildPurlin vobjItem)
                    : this()
                {
                    // C# does not let `this` be passed by ref inside a class, so the reference is
                    // first copied into a local. Copy only assigns fields through that local and
                    // never replaces it. Because the local refers to the same object, every value
                    // lands on the instance being built.
                    ParameterTypes.BuildPurlin objItem = this;
                    // Runs after this() has filled in the defaults. Copy assigns every field
                    // this() set, so no default survives a copy. The empty list and the three
                    // BuildScallop objects made by this() are replaced by new ones built from the
                    // source.
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// 構造体のコピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref ParameterTypes.BuildPurlin robjItem)
                {
                    // Copies onto an existing target, and robjItem must be non-null. Enum and
                    // double fields are duplicated by assignment. Only the list and the scallop
                    // fields need the special handling further down.
                    robjItem.ShapeWEB = this.ShapeWEB;
                    robjItem.ShapeFLG = this.ShapeFLG;
                    robjItem.DBC_ErrLen = this.DBC_ErrLen;
                    robjItem.PurlinSet = this.PurlinSet;
                    robjItem.RafterSet = this.RafterSet;
                    robjItem.DblBasis = this.DblBasis;
                    robjItem.PceSpcEdg1 = this.PceSpcEdg1;
                    robjItem.PceSpcEdg2 = this.PceSpcEdg2;
                    robjItem.PceSpcEdg3 = this.PceSpcEdg3;
                    robjItem.PceSpcSing = this.PceSpcSing;
                    robjItem.PceSpcWide = this.PceSpcWide;
                    robjItem.PceSpcEdg4 = this.PceSpcEdg4;
                    robjItem.PiecePurSet = this.PiecePurSet;
                    // The target gets a new list with the same elements, not a shared one. For
                    // example, if the source holds {16, 20}, the target receives its own {16, 20}.
                    // A later Add(25) on the source leaves the target with two items. The source
                    // list must be non-null here, since the List<double> constructor throws
                    // ArgumentNullException on null. BuildFurring.Copy guards this case; this
                    // method does not.
                    robjItem.BoltLengList = new List<double>(this.BoltLengList);
                    robjItem.Scalap = this.Scalap;
                    robjItem.GosaPurlin = this.GosaPurlin;
                    robjItem.PuJBoltStyle = this.PuJBoltStyle;
                    robjItem.PuJBolt = this.PuJBolt;
                    robjItem.PuJBoltPitch = this.PuJBoltPitch;
                    robjItem.FilArrange = this.FilArrange;
                    robjItem.FilDivNum = this.FilDivNum;
                    robjItem.FilSpan = this.FilSpan;
                    robjItem.FilMinPitch = this.FilMinPitch;
                    robjItem.PScWEB1 = this.PScWEB1;
                    robjItem.PScFLG1 = this.PScFLG1;
                    robjItem.PScWEB2 = this.PScWEB2;
                    robjItem.PScFLG2 = this.PScFLG2;
                    // Each scallop field is rebuilt through the BuildScallop constructor that
                    // takes the source by ref. The target's field therefore refers to a new
                    // object, not the source's. Reassigning it on either side does not affect the
                    // other.
                    robjItem.PScDn = new BuildMethods.BuildScallop(ref this.PScDn);
                    robjItem.PScMd = new BuildMethods.BuildScallop(ref this.PScMd);
                    robjItem.PScUp = new BuildMethods.BuildScallop(ref this.PScUp);
                    // This is the last field. Every field the constructor sets has a matching
                    // assignment above, which is what lets the copy constructor fully replace the
                    // defaults.
                    robjItem.PScUpScSize = this.PScUpScSize;
                }
            }

            //--------------------------------------------------------------------
            /// <summary>
            /// ブレス図の構造体
            /// </summary>
            public class Brace
            {
                /// <summary>
                /// よく使う設定値保存先フォルダ
                /// </summary>
                public string Folder;
 
                /// <summary>
                /// ファイル名
                /// </summary>
                public string FName;
  
                /// <summary>
                /// 図面位置符号
                /// </summary>
                public string MNCode;

                /// <summary>
                /// 継手記号
                /// </summary>
                public string TMNCode;

                /// <summary>
                /// 配置ブロック
                /// </summary>
                public zLNPara.Enums.Brace.Layout Layout;
 
                /// <summary>
                /// 図面縮尺
                /// </summary>
                public double MScale;

                /// <summary>
                /// 記号表示
                /// </summary>
                public zLNPara.Enums.Brace.BrcList BrcList;
                 
                /// <summary>
                /// Ｂｒ寸法
                /// </summary>
                public zLNPara.Enums.Brace.BrcDim BrcDim;

                /// <summary>
                /// エリア符号
                /// </summary>
                public zLNPara.Enums.Brace.AreaList AreaList;
 
                /// <summary>
                /// 建方順序
                /// </summary>
                public zLNPara.Enums.Brace.BuildList BuildList;

                /// <summary>
                /// 塗装指定表
                /// </summary>
                public zLNPara.Enums.Brace.PaintList PaintList;

                /// <summary>
                /// 数量表
                /// </summary>
                public zLNPara.Enums.Brace.NodeList NodeList;

                /// <summary>
                /// 搬入表
                /// </summary>
                public zLNPara.Enums.Brace.ShipList ShipList;

                /// <summary>
                /// Every Brace field gets a default here. FName comes from a localized resource
                /// string, so its value depends on the resource set in use. MNCode and TMNCode
                /// start as the literal patterns shown, and the numeric and enum settings start at
                /// the given values. The copy constructor runs this first and then overwrites all
                /// of it.
                /// </summary>
                public Brace()
                {
                    // Folder starts as an empty string rather than null, so code reading it
                    // without a check gets a string back.
                    this.Folder = "";
                    this.FName = zR4Language.Res.ブレス_ID15487;
                    this.MNCode = "#3-#4";
                    this.TMNCode = "T#3#4-#5";
                    this.Layout = zLNPara.Enums.Brace.Layout.ON;
                    // MScale defaults to 30 here, while FurringBPlan defaults its own MScale to
                    // 100. Each class keeps its own scale.
                    this.MScale = 30;
                    this.BrcList = zLNPara.Enums.Brace.BrcList.Type2;
                    this.BrcDim = zLNPara.Enums.Brace.BrcDim.Type3;
                    this.AreaList = zLNPara.Enums.Brace.AreaList.OFF;
                    this.BuildList = zLNPara.Enums.Brace.BuildList.OFF;
                    this.PaintList = zLNPara.Enums.Brace.PaintList.OFF;
                    this.NodeList = zLNPara.Enums.Brace.NodeList.OFF;
                    this.ShipList = zLNPara.Enums.Brace.ShipList.OFF;
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem"></param>
                public Brace(ref ParameterTypes.Brace vobjItem)
                    : this()
                {
                    // Same pattern as the other copy constructors. `this` cannot be passed by ref,
                    // so a local holding the same reference is passed instead, and Copy writes the
                    // source values onto the object under construction.
                    ParameterTypes.Brace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// 構造体のコピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref ParameterTypes.Brace robjItem)
                {
                    // Strings are immutable, so assigning the reference is enough for Folder,
                    // FName, MNCode and TMNCode. Changing a string field later on one instance
                    // replaces that reference and leaves the other instance unchanged. The
                    // remaining fields are enums, which are copied by value.
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.TMNCode = this.TMNCode;
                    robjItem.Layout = this.Layout;
                    robjItem.MScale = this.MScale;
                    robjItem.BrcList = this.BrcList;
                    robjItem.BrcDim = this.BrcDim;
                    robjItem.AreaList = this.AreaList;
                    robjItem.BuildList = this.BuildList;
                    robjItem.PaintList = this.PaintList;
                    robjItem.NodeList = this.NodeList;
                    robjItem.ShipList = this.ShipList;
                }
            }

            //--------------------------------------------------------------------
            /// <summary>
            /// 胴縁の作成の構造体
            /// </summary>
            public class BuildFurring
            {
                /// <summary>
                /// ウェブの区別
                /// </summary>
                public zLNPara.Enums.BuildFurring.ShapeWEB ShapeWEB;

                /// <summary>
                /// フランジの区別
                /// </summary>
                public zLNPara.Enums.BuildFurring.ShapeFLG ShapeFLG;

                /// <summary>
                /// DBC加工鉄骨許容誤差
                /// </summary>
                public double DBC_ErrLen;

                /// <summary>
                /// 母屋セット上下区別
                /// </summary>
                public zLNPara.Enums.BuildFurring.PurlinSet PurlinSet;

                /// <summary>
                /// 軒桁セット左右区別
                /// </summary>
                public zLNPara.Enums.BuildFurring.RafterSet RafterSet;

                /// <summary>
                /// 通気胴差しセット
                /// </summary>
                public double WindSpc;

                /// <summary>
                /// 端部調整寸法１
                /// </summary>
                public zLNPara.Enums.BuildFurring.PceSpcEdg1 PceSpcEdg1;

                /// <summary>
                /// 端部調整寸法２
                /// </summary>
                public zLNPara.Enums.BuildFurring.PceSpcEdg2 PceSpcEdg2;

                /// <summary>
                /// 端部調整寸法３
                /// </summary>
                public double PceSpcEdg3;

                /// <summary>
                /// 端部調整寸法４
                /// </summary>
                public double PceSpcEdg4;

                /// <summary>
                /// 片側余り寸法５
                /// </summary>
                public double PceSpcSing;

                /// <summary>
                /// 幅
                /// </summary>
                public double PceSpcWide;

                /// <summary>
                /// Defaults to 5 in the constructor, and Copy carries it across. It exists only in
                /// BuildFurring, not in BuildPurlin.
                /// </summary>
                public double PcePosWide;

                /// <summary>
                /// ボルト挿入孔
                /// </summary>
                public zLNPara.Enums.BuildFurring.PceBoltWide PceBoltWide;

                /// <summary>
                /// 引きボルト取り付け孔φ
                /// </summary>
                public double TierodHole;

                /// <summary>
                /// ボルト長さリスト
                /// </summary>
                public List<double> BoltLengList;

                /// <summary>
                /// 母屋許容誤差
                /// </summary>
                public double GosaPurlin;

                /// <summary>
                /// J形ボルトの打ち込み
                /// </summary>
                public zLNPara.Enums.BuildFurring.PuJBoltStyle PuJBoltStyle;

                /// <summary>
                /// J形ボルト記号
                /// </summary>
                public zLNPara.Enums.BuildFurring.PuJBolt PuJBolt;

                /// <summary>
                /// J形ボルトピッチ
                /// </summary>
                public zLNPara.Enums.BuildFurring.PuJBoltPitch PuJBoltPitch;

                /// <summary>
                /// 中通招き配置基準
                /// </summary>
                public zLNPara.Enums.BuildFurring.FilArrange FilArrange;

                /// <summary>
                /// 中通招き均等割り
                /// </summary>
                public int FilDivNum;

                /// <summary>
                /// 中通招きＭ方向ピッチ
                /// </summary>
                public double FilSpan;

                /// <summary>
                /// 中通招き最大Ｍ方向ピッチ
                /// </summary>
                public double FilMinPitch;

                /// <summary>
                /// 引きボルト配置基準
                /// </summary>
                public zLNPara.Enums.BuildFurring.RFilArrange RFilArrange;

                /// <summary>
                /// 引きボルト配置均等割り
                /// </summary>
                public int RFilDivNum;

                /// <summary>
                /// 引きボルトＭ方向ピッチ
                /// </summary>
                public double RFilSpan;

                /// <summary>
                /// 引きボルト最大Ｍ方向ピッチ
                /// </summary>
                public double RFilMinPitch;

                /// <summary>
                /// ウェブスカラップ
                /// </summary>
                public double PScWEB1;

                /// <summary>
                /// フランジスカラップ
                /// </summary>
                public double PScFLG1;

                /// <summary>
                /// ウェブスカラップ
                /// </summary>
                public double PScWEB2;

                /// <summary>
                /// フランジスカラップ
                /// </summary>
                public double PScFLG2;

                /// <summary>
                /// スカラップサイズ縦
                /// </summary>
                public BuildMethods.BuildScallop PScDn;

                /// <summary>
                /// スカラップサイズ横
                /// </summary>
                public BuildMethods.BuildScallop PScMd;

                /// <summary>
                /// スカラップサイズ（上段）
                /// </summary>
                public BuildMethods.BuildScallop PScUp;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public BuildFurring()
                {
                    // Mirrors BuildPurlin's constructor for the shared fields: Angle shapes,
                    // DBC_ErrLen 500, PurlinSet.Up, RafterSet.Left, GosaPurlin 0.1, and the same
                    // J-bolt and Fil defaults. It adds WindSpc, PcePosWide, PceBoltWide,
                    // TierodHole and a second RFil group. It has no DblBasis, PiecePurSet, Scalap
                    // or PScUpScSize.
                    this.ShapeWEB = zLNPara.Enums.BuildFurring.ShapeWEB.Angle;
                    this.ShapeFLG = zLNPara.Enums.BuildFurring.ShapeFLG.Angle;
                    this.DBC_ErrLen = 500;
                    this.PurlinSet = zLNPara.Enums.BuildFurring.PurlinSet.Up;
                    this.RafterSet = zLNPara.Enums.BuildFurring.RafterSet.Left;
                    this.WindSpc = 0;
                    this.PceSpcEdg1 = zLNPara.Enums.BuildFurring.PceSpcEdg1.OFF;
                    this.PceSpcEdg2 = zLNPara.Enums.BuildFurring.PceSpcEdg2.None;
                    this.PceSpcEdg3 = 0;
                    this.PceSpcEdg4 = 0;
                    this.PceSpcSing = 0;
                    this.PceSpcWide = 0;
                    // PcePosWide 5 and TierodHole 2 are defaults used only by this class. WindSpc
                    // and the four PceSpc edge values start at 0.
                    this.PcePosWide = 5;
                    this.PceBoltWide = zLNPara.Enums.BuildFurring.PceBoltWide.Type1;
                    this.TierodHole = 2;
                    // Starts as an empty list, so a freshly constructed BuildFurring never has a
                    // null list. A null can still reach Copy if a caller sets the field to null,
                    // and Copy allows for that.
                    this.BoltLengList = new List<double>();
                    this.GosaPurlin = 0.1;
                    this.PuJBoltStyle = zLNPara.Enums.BuildFurring.PuJBoltStyle.Vertical;
                    this.PuJBolt = zLNPara.Enums.BuildFurring.PuJBolt.Normal;
                    this.PuJBoltPitch = zLNPara.Enums.BuildFurring.PuJBoltPitch.Slope;
                    this.FilArrange = zLNPara.Enums.BuildFurring.FilArrange.Span;
                    this.FilDivNum = 0;
                    this.FilSpan = 2000;
                    this.FilMinPitch = 500;
                    // The RFil group starts with exactly the Fil group's numbers: Span
                    // arrangement, 0 divisions, 2000 span and 500 minimum pitch. Changing one
                    // group later does not change the other, because they are separate fields.
                    this.RFilArrange = zLNPara.Enums.BuildFurring.RFilArrange.Span;
                    this.RFilDivNum = 0;
                    this.RFilSpan = 2000;
                    this.RFilMinPitch = 500;
                    this.PScWEB1 = 0;
                    this.PScFLG1 = 0;
                    this.PScWEB2 = 0;
                    this.PScFLG2 = 0;
                    // Three separate BuildScallop instances, as in BuildPurlin, so the scallop
                    // fields never share an object.
                    this.PScDn = new BuildMethods.BuildScallop();
                    this.PScMd = new BuildMethods.BuildScallop();
                    this.PScUp = new BuildMethods.BuildScallop();
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem"></param>
                public BuildFurring(ref ParameterTypes.BuildFurring vobjItem)
                    : this()
                {
                    // Same local-reference pattern as the other copy constructors. Defaults from
                    // this() are set first, then Copy overwrites every field with the source's
                    // values.
                    ParameterTypes.BuildFurring objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// 構造体のコピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref ParameterTypes.BuildFurring robjItem)
                {
                    // Writes each field onto an existing target that must be non-null. Numeric and
                    // enum fields are copied by value. BoltLengList and the three scallops get new
                    // instances below, so the target shares no mutable list or scallop object with
                    // the source.
                    robjItem.ShapeWEB = this.ShapeWEB;
                    robjItem.ShapeFLG = this.ShapeFLG;
                    robjItem.DBC_ErrLen = this.DBC_ErrLen;
                    robjItem.PurlinSet = this.PurlinSet;
                    robjItem.RafterSet = this.RafterSet;
                    robjItem.WindSpc = this.WindSpc;
                    robjItem.PceSpcEdg1 = this.PceSpcEdg1;
                    robjItem.PceSpcEdg2 = this.PceSpcEdg2;
                    robjItem.PceSpcEdg3 = this.PceSpcEdg3;
                    robjItem.PceSpcEdg4 = this.PceSpcEdg4;
                    robjItem.PceSpcSing = this.PceSpcSing;
                    robjItem.PceSpcWide = this.PceSpcWide;
                    robjItem.PcePosWide = this.PcePosWide;
                    robjItem.PceBoltWide = this.PceBoltWide;
                    robjItem.TierodHole = this.TierodHole;
                    // Unlike BuildPurlin.Copy, this line tolerates a null source list. Null is
                    // copied as null instead of throwing. Otherwise the target gets its own list
                    // with the same elements. For example, a source {12, 16} produces an
                    // independent {12, 16}, and clearing the source afterwards leaves the target's
                    // two items in place.
                    robjItem.BoltLengList = this.BoltLengList == null ? null : new List<double>(this.BoltLengList);
                    robjItem.GosaPurlin = this.GosaPurlin;
                    robjItem.PuJBoltStyle = this.PuJBoltStyle;
                    robjItem.PuJBolt = this.PuJBolt;
                    robjItem.PuJBoltPitch = this.PuJBoltPitch;
                    robjItem.FilArrange = this.FilArrange;
                    robjItem.FilDivNum = this.FilDivNum;
                    robjItem.FilSpan = this.FilSpan;
                    robjItem.FilMinPitch = this.FilMinPitch;
                    robjItem.RFilArrange = this.RFilArrange;
                    robjItem.RFilDivNum = this.RFilDivNum;
                    robjItem.RFilSpan = this.RFilSpan;
                    robjItem.RFilMinPitch = this.RFilMinPitch;
                    robjItem.PScWEB1 = this.PScWEB1;
                    robjItem.PScFLG1 = this.PScFLG1;
                    robjItem.PScWEB2 = this.PScWEB2;
                    robjItem.PScFLG2 = this.PScFLG2;
                    // Each scallop is rebuilt through the BuildScallop constructor that takes the
                    // source by ref. The target's three fields then refer to new objects rather
                    // than the source's.
                    robjItem.PScDn = new BuildMethods.BuildScallop(ref this.PScDn);
                    robjItem.PScMd = new BuildMethods.BuildScallop(ref this.PScMd);
                    robjItem.PScUp = new BuildMethods.BuildScallop(ref this.PScUp);
                }
            }

            //--------------------------------------------------------------------
            /// <summary>
            /// 二次筋の構造体
            /// </summary>
            public class SecondaryRebar
            {
                /// <summary>
                /// Twelve double fields arranged as an X group and a Y group. Each group has C, UR
                /// and DR pairs, and each pair holds Span1 and Span2. All are value types, so a
                /// copy never shares state with its source.
                /// </summary>
                public double seRXCSpan1;

                public double seRXCSpan2;

                public double seRXURSpan1;

                public double seRXURSpan2;

                public double seRXDRSpan1;

                public double seRXDRSpan2;

                public double seRYCSpan1;

                public double seRYCSpan2;

                public double seRYURSpan1;

                public double seRYURSpan2;

                public double seRYDRSpan1;

                public double seRYDRSpan2;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public SecondaryRebar()
                {
                    // The C pairs default to 75 in both groups, and every UR and DR second span
                    // defaults to 130. Only the first spans differ: X has UR 90 and DR 115, while
                    // Y has UR 115 and DR 90, so those two values are swapped between the groups.
                    this.seRXCSpan1 = 75;
                    this.seRXCSpan2 = 75;
                    this.seRXURSpan1 = 90;
                    this.seRXURSpan2 = 130;
                    this.seRXDRSpan1 = 115;
                    this.seRXDRSpan2 = 130;
                    this.seRYCSpan1 = 75;
                    this.seRYCSpan2 = 75;
                    this.seRYURSpan1 = 115;
                    this.seRYURSpan2 = 130;
                    this.seRYDRSpan1 = 90;
                    this.seRYDRSpan2 = 130;
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem"></param>
                public SecondaryRebar(ref ParameterTypes.SecondaryRebar vobjItem)
                    : this()
                {
                    // Runs the default constructor, then has the source overwrite all twelve spans
                    // through Copy on a local that refers to this new instance.
                    ParameterTypes.SecondaryRebar objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// 構造体のコピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref ParameterTypes.SecondaryRebar robjItem)
                {
                    // All twelve fields are doubles, so plain assignment gives the target a fully
                    // independent copy. robjItem must be non-null.
                    robjItem.seRXCSpan1 = this.seRXCSpan1;
                    robjItem.seRXCSpan2 = this.seRXCSpan2;
                    robjItem.seRXURSpan1 = this.seRXURSpan1;
                    robjItem.seRXURSpan2 = this.seRXURSpan2;
                    robjItem.seRXDRSpan1 = this.seRXDRSpan1;
                    robjItem.seRXDRSpan2 = this.seRXDRSpan2;
                    robjItem.seRYCSpan1 = this.seRYCSpan1;
                    robjItem.seRYCSpan2 = this.seRYCSpan2;
                    robjItem.seRYURSpan1 = this.seRYURSpan1;
                    robjItem.seRYURSpan2 = this.seRYURSpan2;
                    robjItem.seRYDRSpan1 = this.seRYDRSpan1;
                    robjItem.seRYDRSpan2 = this.seRYDRSpan2;
                }
            }

            //--------------------------------------------------------------------
            /// <summary>
            /// ドーブチピース配置図の構造体
            /// </summary>
            public class FurringBPlan
            {
                /// <summary>
                /// よく使う設定値保存先フォルダ
                /// </summary>
                public string Folder;

                /// <summary>
                /// ファイル名
                /// </summary>
                public string FName;
 
                /// <summary>
                /// 図面位置符号
                /// </summary>
                public string MNCode;

                /// <summary>
                /// 図面縮尺
                /// </summary>
                public double MScale;

                /// <summary>
                /// スペース間寸法
                /// </summary>
                public zLNPara.Enums.FurringBPlan.DimSpace DimSpace;

                /// <summary>
                /// ドーブチ間
                /// </summary>
                public zLNPara.Enums.FurringBPlan.DimPce DimPce;

                /// <summary>
                /// ピースの首振り角度
                /// </summary>
                public zLNPara.Enums.FurringBPlan.DimPceAng DimPceAng;

                /// <summary>
                /// ピース記号
                /// </summary>
                public string PMark;

                /// <summary>
                /// ドーブチピース配置図の配置ブロック
                /// </summary>
                public string VName;

                /// <summary>
                /// ドーブチピース配置図の記号モード
                /// </summary>
                public zLNPara.Enums.FurringBPlan.Vmode Vmode;

                /// <summary>
                /// 基準比較の基礎寸法
                /// </summary>
                public zLNPara.Enums.FurringBPlan.NekoDimBase NekoDimBase;

                /// <summary>
                /// Every FurringBPlan field gets a default here. FName and VName come from
                /// localized resource strings, while MNCode and PMark start as the literal patterns
                /// shown. MScale is 100, the three dimension switches are ON, Vmode is Normal and
                /// NekoDimBase is Dn. The copy constructor runs this first and then overwrites
                /// every field.
                /// </summary>
                public FurringBPlan()
                {
                    // Starts as an empty string rather than null, the same default Brace uses for
                    // its Folder.
                    this.Folder = "";
                    this.FName = zR4Language.Res.ドーブチピース_ID8906;
                    this.MNCode = "#2-#4";
                    this.MScale = 100;
                    this.DimSpace = zLNPara.Enums.FurringBPlan.DimSpace.ON;
                    this.DimPce = zLNPara.Enums.FurringBPlan.DimPce.ON;
                    this.DimPceAng = zLNPara.Enums.FurringBPlan.DimPceAng.ON;
                    this.PMark = "#2";
                    this.VName = zR4Language.Res.ピース配置図_ID24659;
                    this.Vmode = zLNPara.Enums.FurringBPlan.Vmode.Normal;
                    this.NekoDimBase = zLNPara.Enums.FurringBPlan.NekoDimBase.Dn;
                }

                /// <summary>
                /// コピーコンストラクタ
                /// </summary>
                /// <param name="vobjItem"></param>
                public FurringBPlan(ref ParameterTypes.FurringBPlan vobjItem)
                    : this()
                {
                    // Same local-reference pattern: defaults from this() are set first, then the
                    // source's Copy writes its values onto the new instance.
                    ParameterTypes.FurringBPlan objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// 構造体のコピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref ParameterTypes.FurringBPlan robjItem)
                {
                    // Copies onto an existing, non-null target. The fields are strings, which are
                    // immutable and safe to share by reference, plus one double and enums copied
                    // by value. No field needs a new object, unlike the list and scallop fields in
                    // the Build classes.
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.MScale = this.MScale;
                    robjItem.DimSpace = this.DimSpace;
                    robjItem.DimPce = this.DimPce;
                    robjItem.DimPceAng = this.DimPceAng;
                    robjItem.PMark = this.PMark;
                    robjItem.VName = this.VName;
                    robjItem.Vmode = this.Vmode;
                    robjItem.NekoDimBase = this.NekoDimBase;
                }
            }
        }
    }
}
