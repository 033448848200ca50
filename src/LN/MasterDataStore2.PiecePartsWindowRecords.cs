/*
 * Defines mutable master-data records. Each is a class of public numeric, ID and enum fields. Most
 * have a parameterless constructor that sets defaults, plus a copy constructor and a ref overload
 * that only forwards to it. Records nest: a Piece owns a RibRecord and two entry lists, and a
 * Pattern owns a list of PatternData. The copy constructors rebuild these lists entry by entry, so
 * a copy shares no list or entry with its source. Classes derived from DataBase pass the source to
 * the base copy constructor first and then copy their own fields. Beyond copying, the only logic
 * is PieceRibAutoSizeInfo.Compare, an order-independent, exact equality test on two rib auto-size
 * lists.
 */
#region using
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using Ionic.Zip;
#endregion

#region MasterDataStore2

namespace LN
{
    /// <summary>
    /// 部材情報関連クラス群
    /// </summary>
    public partial class MasterDataStore2
    {
        /// <summary>
        /// 情報型定義クラス
        /// </summary>
        public static partial class Records
        {
            /// <summary>
            /// 雑部材 棟
            /// </summary>
            public partial class Ridge : LN.MasterDataStore2.Records.DataBase
            {
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元棟情報</param>
                public Ridge(MasterDataStore2.Records.Ridge vobjItem) : base(vobjItem)
                {
                    // 実値展開
                    //
                    // 架構内の役割
                    this.Type = vobjItem.Type;
                    // 全体用妻材質
                    this.BzMatID = vobjItem.BzMatID;
                    // 全体用妻材質情報
                    this.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref vobjItem.BzMatInfo);
                    // PL・H鋼位置
                    this.PLPosition = vobjItem.PLPosition;
                    // 挟み込んだ部材スパン
                    this.PincerSpan = vobjItem.PincerSpan;
                    // ボルト基準面Y座標
                    this.BltBasePosY = vobjItem.BltBasePosY;
                    // ボルト設定情報
                    this.BltInfo = new LN.MasterDataStore2.Records.BoltInfo(vobjItem.BltInfo);
                    // フィラー全体用妻材質
                    this.BzMatID_Fil = vobjItem.BzMatID_Fil;
                    // フィラー全体用妻材質マテリアル
                    this.BzMat_Fil = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMat_Fil);
                    // フィラー溶接量
                    this.FillerWeld = vobjItem.FillerWeld;
                    // フィラーボルト設定情報
                    this.BltInfo_Fil = new LN.MasterDataStore2.Records.BoltInfo(vobjItem.BltInfo_Fil);
                    // 回転時母材材質ID
                    this.BzMatID_RotKeepMat = vobjItem.BzMatID_RotKeepMat;
                    // 回転時母材材質情報
                    this.BzMatInfo_RotKeepMat = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMatInfo_RotKeepMat);
                    // 母材回転フィッティング有無
                    this.RotFitting = vobjItem.RotFitting;
                    // 母材IDのもつID
                    this.ID_MstSupport = vobjItem.ID_MstSupport;

                    // The DataBase base constructor has already run with the same source by this
                    // point. Material and bolt objects are built as new instances from the
                    // source's values rather than by assigning the source's fields, so the Ridge
                    // does not hold those top-level objects of its source. Plain numbers, IDs and
                    // enums are assigned directly. A null vobjItem cannot be copied: reading
                    // vobjItem.Type throws NullReferenceException if nothing earlier does.
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元棟情報</param>
                public Ridge(ref MasterDataStore2.Records.Ridge vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 雑部材 出隅部品
            /// </summary>
            public class Piece : LN.MasterDataStore2.Records.DataBase
            {
                // 生成の規制
                /// <summary>
                /// 出隅部材種類
                /// </summary>
                public MasterDataStore2.Enums.Piece.Kind Kind;
                /// <summary>
                /// 出隅部材既定部材id
                /// </summary>
                public int ID_Standard;
                /// <summary>
                /// 母材ID（フィッティング部材用）
                /// </summary>
                public int MstMatID;
                /// <summary>
                /// 部材ID（フィッティング部材用）
                /// </summary>
                public int BzMatID;
                /// <summary>
                /// 部材足長(mm)
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMaterial;
                // 寸法
                /// <summary>
                /// 使用必要長(mm)
                /// </summary>
                public double UsedLength;
                /// <summary>
                /// 入力間隔(mm)
                /// </summary>
                public double Gap;
                /// <summary>
                /// 使用長の自動調整の有無
                /// true：あり、false：なし
                /// </summary>
                public MasterDataStore2.Enums.Piece.AutoResize AutoResize;
                /// <summary>
                /// 自動調整の閾値
                /// </summary>
                public double AutoResizeT;
                /// <summary>
                /// リブ設置の登録点ID
                /// </summary>
                public int IDpt_Rib;
                /// <summary>
                /// リブ寸法の自動調整の有無
                /// true：あり、false：なし
                /// </summary>
                public MasterDataStore2.Enums.Piece.AutoResize_Rib AutoResize_Rib;
                /// <summary>
                /// 使用長の自動調整発動最低値
                /// </summary>
                /// <remarks>自動調整独自で出来るようにするかもしれない</remarks>
                public double AutoResize_RibE;
                /// <summary>
                /// リブ設置場所ごとの自動調整情報
                /// </summary>
                /// <remarks>リスト数はリブ設置場所登録数に同期するはず</remarks>
                public List<MasterDataStore2.Records.PieceRibAutoSizeInfo> PieceRibAutoSizeInfo;
                /// <summary>
                /// 出寸垂直ピース以外での斜め方向の出寸許可
                /// </summary>
                public MasterDataStore2.Enums.Piece.AllowAngPic AllowAngPic;
                /// <summary>
                /// 直交・交差方向指定
                /// </summary>
                public MasterDataStore2.Enums.Piece.UseDirect UseDirect;
                /// <summary>
                /// 部材命名規則
                /// </summary>
                public MasterDataStore2.Enums.Piece.NamingRules NamingRules;
                // ジョイント情報
                /// <summary>
                /// ピースジョインとリスト
                /// </summary>
                public List<MasterDataStore2.Records.PieceConInfo> PieceConInfo;
                /// <summary>
                /// リブ板厚
                /// </summary>
                public double RibThick;
                /// <summary>
                /// リブタイプ
                /// </summary>
                public MasterDataStore2.Enums.Piece.RibMake RibMake;
                /// <summary>
                /// リブ背・上端寸法
                /// </summary>
                public double RibUpperW;
                /// <summary>
                /// リブ腹・下端寸法
                /// </summary>
                public double RibLowerW;
                /// <summary>
                /// リブ設定構造体
                /// </summary>
                public MasterDataStore2.Records.RibRecord Rib;
                /// <summary>
                /// 口桁ギャップ
                /// </summary>
                public double YKGap;
                /// <summary>
                /// 口桁隅肉
                /// </summary>
                public double YKR;
                /// <summary>
                /// 口桁ボルト径
                /// </summary>
                public double YKHoleDia;
                /// <summary>
                /// 口桁ボルト行数
                /// </summary>
                public int YKHoleNumY;
                /// <summary>
                /// 口桁ボルト列数
                /// </summary>
                public int YKHoleNumX;
                /// <summary>
                /// 口桁ボルト行間隔
                /// </summary>
                public double YKHoleDistY;
                /// <summary>
                /// 口桁ボルト列間隔
                /// </summary>
                public double YKHoleDistX;
                /// <summary>
                /// 口桁ボルトY方向基準面寸法
                /// </summary>
                public double YKEdgeY1;
                /// <summary>
                /// 口桁ボルトY方向基準面寸法(非西洋型使用)
                /// </summary>
                public double YKEdgeY2;
                /// <summary>
                /// 口桁ボルトX方向基準面寸法
                /// </summary>
                public double YKEdgeX1;
                /// <summary>
                /// 口桁ボルトX方向基準面寸法(非西洋型使用)
                /// </summary>
                public double YKEdgeX2;
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Piece()
                {
                    // A fresh Piece ends with no null object fields: BzMaterial, both lists and
                    // Rib are created below, and every dimension, count and ID starts at 0. The
                    // copy constructor reads Count on the lists without a null check, so a source
                    // built here can always be copied.
                    this.Kind = MasterDataStore2.Enums.Piece.Kind.Support;
                    this.ID_Standard = 0;
                    this.MstMatID = 0;
                    this.BzMatID = 0;
                    // BzMaterial gets its own empty Material, so the copy constructor's
                    // Material(ref vobjItem.BzMaterial) always has something to read from when the
                    // source came from this constructor.
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    this.UsedLength = 0;
                    this.Gap = 0;
                    // AutoResize and AutoResize_Rib start at OFF, and their thresholds AutoResizeT
                    // and AutoResize_RibE start at 0. These switches and values are independent
                    // fields, and nothing in this file sets a threshold when a switch changes.
                    this.AutoResize = MasterDataStore2.Enums.Piece.AutoResize.OFF;
                    this.AutoResizeT = 0;
                    this.IDpt_Rib = 0;
                    this.AutoResize_Rib = MasterDataStore2.Enums.Piece.AutoResize_Rib.OFF;
                    this.AutoResize_RibE = 0;
                    // This list starts empty rather than null. PieceRibAutoSizeInfo.Compare reads
                    // Count on both of its arguments: an empty list compares equal to another
                    // empty list, while a null one would throw.
                    this.PieceRibAutoSizeInfo = new List<MasterDataStore2.Records.PieceRibAutoSizeInfo>();
                    this.AllowAngPic = MasterDataStore2.Enums.Piece.AllowAngPic.OFF;
                    this.UseDirect = MasterDataStore2.Enums.Piece.UseDirect.Vertical;
                    this.NamingRules = MasterDataStore2.Enums.Piece.NamingRules.Para;
                    // The joint list also starts empty. A Piece with no joint entries is valid
                    // data here, and copying it yields another empty list.
                    this.PieceConInfo = new List<MasterDataStore2.Records.PieceConInfo>();
                    this.RibThick = 0;
                    // RibMake starts at Type1, as do RibRecord's two kind selectors, while
                    // RibThick, RibUpperW and RibLowerW stay 0. None of these flat rib values is
                    // derived from Rib, or Rib from them.
                    this.RibMake = MasterDataStore2.Enums.Piece.RibMake.Type1;
                    this.RibUpperW = 0;
                    this.RibLowerW = 0;
                    // Rib is a separate RibRecord with its own defaults. The Piece copy
                    // constructor replaces it with a new RibRecord built from the source's Rib, so
                    // the two Pieces never share one.
                    this.Rib = new MasterDataStore2.Records.RibRecord();
                    // All eleven YK values start at 0. They are independent fields with no check
                    // tying them together; for example, a nonzero hole count is not required to
                    // come with a nonzero spacing.
                    this.YKGap = 0;
                    this.YKR = 0;
                    this.YKHoleDia = 0;
                    this.YKHoleNumY = 0;
                    this.YKHoleNumX = 0;
                    this.YKHoleDistY = 0;
                    this.YKHoleDistX = 0;
                    this.YKEdgeY1 = 0;
                    this.YKEdgeY2 = 0;
                    this.YKEdgeX1 = 0;
                    this.YKEdgeX2 = 0;

                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public Piece(MasterDataStore2.Records.Piece vobjItem) : base(vobjItem)
                {
                    // Both list-copy loops below use intC, and each loop resets it to 0, so
                    // sharing it between them carries nothing from one loop to the next.
                    int intC;

                    // 実値展開
                    //
                    // 出隅部材種類
                    this.Kind = vobjItem.Kind;
                    // 出隅部材既定部材id
                    this.ID_Standard = vobjItem.ID_Standard;
                    // 母材ID（フィッティング部材用）
                    this.MstMatID = vobjItem.MstMatID;
                    // 部材ID（フィッティング部材用）
                    this.BzMatID = vobjItem.BzMatID;
                    // 部材足長(mm)
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMaterial);
                    // 使用必要長(mm)
                    this.UsedLength = vobjItem.UsedLength;
                    // 入力間隔(mm)
                    this.Gap = vobjItem.Gap;
                    // 使用長の自動調整の有無
                    this.AutoResize = vobjItem.AutoResize;
                    // 自動調整の閾値
                    this.AutoResizeT = vobjItem.AutoResizeT;
                    // リブ設置の登録点ID
                    this.IDpt_Rib = vobjItem.IDpt_Rib;
                    // リブ寸法の自動調整の有無
                    this.AutoResize_Rib = vobjItem.AutoResize_Rib;
                    // 使用長の自動調整発動最低値
                    this.AutoResize_RibE = vobjItem.AutoResize_RibE;
                    // リブ設置場所ごとの自動調整情報
                    this.PieceRibAutoSizeInfo = new List<MasterDataStore2.Records.PieceRibAutoSizeInfo>();
                    // Entries are copied in index order, so the copy keeps the source's ordering.
                    // A null source list would throw NullReferenceException on Count here; a
                    // source from the parameterless constructor has a non-null list unless the
                    // field was set to null afterwards.
                    for (intC = 0; intC < vobjItem.PieceRibAutoSizeInfo.Count; intC++)
                    {
                        // Each entry is a new PieceRibAutoSizeInfo from the non-ref copy
                        // constructor, which copies four doubles. Editing an entry of the copy,
                        // such as HMax, therefore leaves the source entry unchanged. A null entry
                        // in the source list throws inside that constructor.
                        this.PieceRibAutoSizeInfo.Add(new LN.MasterDataStore2.Records.PieceRibAutoSizeInfo(vobjItem.PieceRibAutoSizeInfo[intC]));
                    }
                    // 出寸垂直ピース以外での斜め方向の出寸許可
                    this.AllowAngPic = vobjItem.AllowAngPic;
                    // 直交・交差方向指定
                    this.UseDirect = vobjItem.UseDirect;
                    // 部材命名規則
                    this.NamingRules = vobjItem.NamingRules;
                    // ジョイント情報
                    this.PieceConInfo = new List<MasterDataStore2.Records.PieceConInfo>();
                    // The joint list follows the same pattern: a fresh list filled by index, so
                    // the copy has the same Count and order as the source.
                    for (intC = 0; intC < vobjItem.PieceConInfo.Count; intC++)
                    {
                        // PieceConInfo's copy constructor copies only numbers and enum values, so
                        // each copied joint entry is fully separate from its source entry, and
                        // changing one never changes the other.
                        this.PieceConInfo.Add(new LN.MasterDataStore2.Records.PieceConInfo(vobjItem.PieceConInfo[intC]));
                    }
                    // リブ板厚
                    this.RibThick = vobjItem.RibThick;
                    // リブタイプ
                    this.RibMake = vobjItem.RibMake;
                    // リブ背・上端寸法指定
                    this.RibUpperW = vobjItem.RibUpperW;
                    // リブ腹・下端寸法
                    this.RibLowerW = vobjItem.RibLowerW;
                    // リブ位置情報
                    this.Rib = new MasterDataStore2.Records.RibRecord(vobjItem.Rib);
                    // 口桁
                    this.YKGap = vobjItem.YKGap;
                    // The remaining YK dimensions are copied one for one. Keep this list in step
                    // with the field declarations and the parameterless constructor: any Piece
                    // field not assigned here is left at its type default in every copy (0, or the
                    // enum value whose number is 0), not the source's value.
                    this.YKR = vobjItem.YKR;
                    this.YKHoleDia = vobjItem.YKHoleDia;
                    this.YKHoleNumY = vobjItem.YKHoleNumY;
                    this.YKHoleNumX = vobjItem.YKHoleNumX;
                    this.YKHoleDistY = vobjItem.YKHoleDistY;
                    this.YKHoleDistX = vobjItem.YKHoleDistX;
                    this.YKEdgeY1 = vobjItem.YKEdgeY1;
                    this.YKEdgeY2 = vobjItem.YKEdgeY2;
                    this.YKEdgeX1 = vobjItem.YKEdgeX1;
                    this.YKEdgeX2 = vobjItem.YKEdgeX2;

                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public Piece(ref MasterDataStore2.Records.Piece vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 雑部材情報 ピース結合情報
            /// </summary>
            public class PieceConInfo
            {
                // ジョイント情報
                /// <summary>
                /// ジョイント部材の種類
                /// </summary>
                public MasterDataStore2.Enums.Piece.JntInfo JntInfo;
                // 管ピース使用項目
                /// <summary>
                /// 管通しディテール
                /// </summary>
                public MasterDataStore2.Enums.Piece.JntLipStyle JntPipeStyle;
                /// <summary>
                /// 管通しフィラー左使用登録点ID
                /// </summary>
                public int IDpt_PipeFiller;
                /// <summary>
                /// 管通し右フィラー使用登録点ID
                /// </summary>
                public int IDpt_PipeFiller_R;
                /// <summary>
                /// フィラー取付位置
                /// </summary>
                public MasterDataStore2.Enums.Piece.FillerPos_Pipe FillerPos_Pipe;
                /// <summary>
                /// フィラー取付向き
                /// </summary>
                public MasterDataStore2.Enums.Piece.PipeFiller_FitPos PipeFiller_FitPos;
                /// <summary>
                /// フィラー回転
                /// </summary>
                public MasterDataStore2.Enums.Piece.PipeFiller_Rotation PipeFiller_Rotation;

                // リップ情報(全部材使用)
                // リップ情報
                /// <summary>
                /// リップ台座タイプ
                /// </summary>
                public MasterDataStore2.Enums.Piece.JntLipStyle JntLipStyle;
                /// <summary>
                /// 使用フィラーＬ　使用登録点ID
                /// </summary>
                public int IDpt_Filler;
                /// <summary>
                /// 使用フィラーＲ　使用登録点ID
                /// </summary>
                public int IDpt_Filler_R;

                // 耐震壁詳細タイプ
                /// <summary>
                /// ウェブ部の詳細
                /// </summary>
                public MasterDataStore2.Enums.Piece.JntWebStyle JntWebStyle;
                /// <summary>
                /// 溶接量設定
                /// </summary>
                public double JntWeld;
                /// <summary>
                /// ボルト取付ズレ量
                /// </summary>
                public double BltFitPos;
                /// <summary>
                /// ボルト基準面Y座標
                /// </summary>
                public double BltBasePosY;
                /// <summary>
                /// ボルト基準面X座標
                /// (しん間寸法、ボルト取付基準面寸法など、ボルトを何かの寸法で取り付ける場合に使用)
                /// </summary>
                public double BltBasePosX;
                /// <summary>
                /// ボルト種類_LN2
                /// </summary>
                public int BltKind_LN2;
                /// <summary>
                /// 孔のY方向(強軸方向)長さ
                /// </summary>
                public double HoleWidth;
                /// <summary>
                /// 孔開け長さ方向
                /// </summary>
                public MasterDataStore2.Enums.Piece.HoleDirection HoleDirection;

                // 一階柱ピース設定
                // 標準ピースタイプ
                /// <summary>
                /// ボルト設置時基準穴を開けるか否か
                /// </summary>
                public int BltKind;
                /// <summary>
                /// 本締めボルトの貫通有無(LN2仕様)
                /// </summary>
                public MasterDataStore2.Enums.Piece.BltThrough BltThrough;
                /// <summary>
                /// ボルト長指定(LN2仕様)
                /// </summary>
                public double BltLength;
                /// <summary>
                /// 孔開け径
                /// </summary>
                public double BltDrillDia;
                /// <summary>
                /// ボルト径
                /// </summary>
                public double BltDia;
                /// <summary>
                /// ボルトY方向指定数
                /// </summary>
                public int BltNumberY;
                /// <summary>
                /// ボルトX方向数左
                /// </summary>
                public int BltNumberXL;
                /// <summary>
                /// ボルトX方向数右
                /// </summary>
                public int BltNumberXR;
                /// <summary>
                /// ボルト孔心々寸法
                /// </summary>
                public double BltBzSpan;
                /// <summary>
                /// ボルトY方向間隔
                /// </summary>
                public double BltDistY;
                /// <summary>
                /// ボルト左X方向間隔
                /// </summary>
                public double BltDistX1;
                /// <summary>
                /// ボルト右X方向間隔
                /// </summary>
                public double BltDistX2;
                /// <summary>
                /// 外ボルトからのPL端距離
                /// </summary>
                public double BltDistC;
                /// <summary>
                /// 上端傾斜&管中心がボルト列中心を越えない位置への調整
                /// </summary>
                public double PLEdgeY;
                /// <summary>
                /// 切り上がりPL位置　左指定
                /// </summary>
                public double PLEdgeLFX;
                /// <summary>
                /// 切り上がりPL位置　右指定
                /// </summary>
                public double PLEdgeRGX;
                /// <summary>
                /// X方向最左端、右端ボルト設定
                /// </summary>
                public double BltEdgeLF;
                /// <summary>
                /// X方向最左端、右端ボルト設定
                /// </summary>
                public double BltEdgeRG;

                // 束ピース
                public double GstLen;

                // 耐震鉄骨ブレース下側
                /// <summary>
                /// 下側タイプ
                /// </summary>
                public LN.SteelMaster.Enums.Joint.LowerType.PLKind LowerTypePLKind;
                /// <summary>
                /// 下側偏位位置
                /// </summary>
                public LN.SteelMaster.Enums.Joint.LowerType.PLPos LowerTypePLPos;
                /// <summary>
                /// タイプ偏位位置寸法
                /// </summary>
                public double LowerTypeOffset;
                /// <summary>
                /// 下側切り込み上限値
                /// </summary>
                public LN.SteelMaster.Enums.Joint.LowerType.LowerBoltDeflection LowerLimit;
                /// <summary>
                /// 下側接続先部材タイプ(耐震)
                /// </summary>
                public LN.SteelMaster.Enums.Joint.LowerType.TatiKind LowerTatiKind;
                /// <summary>
                /// タイプ別奥行き位置
                /// </summary>
                public double LowerTatiValue;

                /// <summary>
                /// スカラップ半径処理
                /// </summary>
                public LN.SteelMaster.Enums.CommonEnums.Scallop ScallopKind;
                /// <summary>
                /// スカラップ半径
                /// </summary>
                public double ScallopRad;

                /// <summary>
                /// 接合部傾斜角(デフォ0度)の設定値
                /// </summary>
                public double Scallop_AngR;
                /// <summary>
                /// 斜体値(デフォ0度)の設定値
                /// </summary>
                public double TatiValue;
                /// <summary>
                /// 一本目のボルト孔開け位置
                /// </summary>
                public double FirstBolt;
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public PieceConInfo()
                {

                    // ジョイントタイプ
                    this.JntInfo = MasterDataStore2.Enums.Piece.JntInfo.Purlin;
                    // 管通しディテール
                    this.JntPipeStyle = MasterDataStore2.Enums.Piece.JntLipStyle.Face;
                    // 管通しフィラー左使用登録点ID
                    this.IDpt_PipeFiller = 0;
                    // 管通しフィラー右使用登録点ID
                    this.IDpt_PipeFiller_R = 0;
                    // フィラー取付位置
                    this.FillerPos_Pipe = MasterDataStore2.Enums.Piece.FillerPos_Pipe.Inner;
                    // フィラー取付向き
                    this.PipeFiller_FitPos = MasterDataStore2.Enums.Piece.PipeFiller_FitPos.Face;
                    // フィラー回転
                    this.PipeFiller_Rotation = MasterDataStore2.Enums.Piece.PipeFiller_Rotation.None;
                    // リップ台座タイプ
                    this.JntLipStyle = MasterDataStore2.Enums.Piece.JntLipStyle.Face;
                    // 使用フィラー使用登録点ID
                    this.IDpt_Filler = 0;
                    // 使用フィラー使用登録点ID右用
                    this.IDpt_Filler_R = 0;
                    // 耐震壁使用ウェブ詳細
                    this.JntWebStyle = MasterDataStore2.Enums.Piece.JntWebStyle.Plt;
                    // 溶接量設定
                    this.JntWeld = 0;
                    // ボルト取付ズレ量
                    this.BltFitPos = 0;
                    // ボルト基準面Y座標
                    this.BltBasePosY = 0;
                    // ボルト基準面X座標
                    this.BltBasePosX = 0;
                    // ボルト種類_LN2
                    this.BltKind_LN2 = 0;
                    // 孔のY方向(強軸方向)長さ
                    this.HoleWidth = 0;
                    // 孔開け長さ方向 Hor or Ver
                    this.HoleDirection = MasterDataStore2.Enums.Piece.HoleDirection.Hor;
                    // 一階柱ピース設定
                    this.BltKind = 0;
                    // 孔開け径
                    this.BltDrillDia = double.MaxValue;
                    // 本締めボルトの貫通有無
                    this.BltThrough = MasterDataStore2.Enums.Piece.BltThrough.ON;
                    // ボルト長指定
                    this.BltLength = double.MaxValue;
                    // ボルト径
                    this.BltDia = 0;
                    // ボルトY方向指定数
                    this.BltNumberY = 0;
                    // ボルトX方向数左
                    this.BltNumberXL = 0;
                    // ボルトX方向数右
                    this.BltNumberXR = 0;
                    // ボルト孔心々寸法
                    this.BltBzSpan = 0;
                    // ボルトY方向間隔
                    this.BltDistY = 0;
                    // ボルト左X方向間隔
                    this.BltDistX1 = 0;
                    // ボルト右X方向間隔
                    this.BltDistX2 = 0;
                    // ボルト心々寸法
                    this.BltDistC = 0;
                    // 上端切り上がりPL
                    this.PLEdgeY = 0;
                    // 切り上がりPL位置　左指定
                    this.PLEdgeLFX = 0;
                    // 切り上がりPL位置　右指定
                    this.PLEdgeRGX = 0;
                    // X方向最左端、右端ボルト設定
                    this.BltEdgeLF = 0;
                    // X方向最左端、右端ボルト設定
                    this.BltEdgeRG = 0;
                    // 束ピース
                    this.GstLen = 0;
                    // 下側タイプ
                    this.LowerTypePLKind = SteelMaster.Enums.Joint.LowerType.PLKind.Type7;
                    // 下側偏位位置
                    this.LowerTypePLPos = SteelMaster.Enums.Joint.LowerType.PLPos.Type1;
                    // タイプ偏位寸法
                    this.LowerTypeOffset = 0;
                    // 下側切り込み上限値
                    this.LowerLimit = SteelMaster.Enums.Joint.LowerType.LowerBoltDeflection.Limit1;
                    // 下側接続先部材
                    this.LowerTatiKind = SteelMaster.Enums.Joint.LowerType.TatiKind.Type1;
                    // タイプ別奥行き位置
                    this.LowerTatiValue = 0;
                    // スカラップ半径
                    this.ScallopKind = SteelMaster.Enums.CommonEnums.Scallop.Parameter;
                    // スカラップ半径
                    this.ScallopRad = 0;
                    // After these three assignments every PieceConInfo field has an explicit
                    // default. Apart from the enum selectors, the only numeric defaults that are
                    // not 0 are BltDrillDia and BltLength, which are set to double.MaxValue. A
                    // caller testing whether these two are still at their default must compare
                    // against double.MaxValue, not 0. JntPipeStyle and JntLipStyle share one enum
                    // type and both start at Face.
                    this.Scallop_AngR = 0;
                    this.TatiValue = 0;
                    this.FirstBolt = 0;
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public PieceConInfo(MasterDataStore2.Records.PieceConInfo vobjItem)
                {
                    // 実値展開
                    //
                    // ジョイント部材種類
                    this.JntInfo = vobjItem.JntInfo;
                    // 管ピース使用項目
                    // 管通しディテール
                    this.JntPipeStyle = vobjItem.JntPipeStyle;
                    // 管通しフィラー使用登録点ID
                    this.IDpt_PipeFiller = vobjItem.IDpt_PipeFiller;
                    // 管通しフィラー右使用登録点ID
                    this.IDpt_PipeFiller_R = vobjItem.IDpt_PipeFiller_R;
                    // フィラー取付位置
                    this.FillerPos_Pipe = vobjItem.FillerPos_Pipe;
                    // フィラー取付向き
                    this.PipeFiller_FitPos = vobjItem.PipeFiller_FitPos;
                    // フィラー回転
                    this.PipeFiller_Rotation = vobjItem.PipeFiller_Rotation;
                    // リップ情報(全部材使用)
                    // リップ台座タイプ
                    this.JntLipStyle = vobjItem.JntLipStyle;
                    // 使用フィラー使用登録点ID
                    this.IDpt_Filler = vobjItem.IDpt_Filler;
                    // 使用フィラー使用登録点ID右用
                    this.IDpt_Filler_R = vobjItem.IDpt_Filler_R;
                    // 耐震壁使用ウェブ詳細
                    this.JntWebStyle = vobjItem.JntWebStyle;
                    // ボルト溶接量設定
                    this.JntWeld = vobjItem.JntWeld;
                    // ボルト取付ズレ量
                    this.BltFitPos = vobjItem.BltFitPos;
                    // ボルト基準面Y座標
                    this.BltBasePosY = vobjItem.BltBasePosY;
                    // ボルト基準面X座標
                    this.BltBasePosX = vobjItem.BltBasePosX;
                    // ボルト種類_LN2
                    this.BltKind_LN2 = vobjItem.BltKind_LN2;
                    // 孔のY方向(強軸方向)長さ
                    this.HoleWidth = vobjItem.HoleWidth;
                    // 孔開け長さ方向 Hor or Ver
                    this.HoleDirection = vobjItem.HoleDirection;
                    // 一階柱ピース設定
                    // ボルト設置時基準穴を開けるか否か
                    this.BltKind = vobjItem.BltKind;
                    // 孔開け径
                    this.BltDrillDia = vobjItem.BltDrillDia;
                    // 本締めボルトの貫通有無
                    this.BltThrough = vobjItem.BltThrough;
                    // ボルト長指定
                    this.BltLength = vobjItem.BltLength;
                    // ボルト径
                    this.BltDia = vobjItem.BltDia;
                    // ボルトY方向指定数
                    this.BltNumberY = vobjItem.BltNumberY;
                    // ボルトX方向数左
                    this.BltNumberXL = vobjItem.BltNumberXL;
                    // ボルトX方向数右
                    this.BltNumberXR = vobjItem.BltNumberXR;
                    // ボルト孔心々寸法
                    this.BltBzSpan = vobjItem.BltBzSpan;
                    // ボルトY方向間隔
                    this.BltDistY = vobjItem.BltDistY;
                    // ボルト左X方向間隔
                    this.BltDistX1 = vobjItem.BltDistX1;
                    // ボルト右X方向間隔
                    this.BltDistX2 = vobjItem.BltDistX2;
                    // ボルト心々寸法
                    this.BltDistC = vobjItem.BltDistC;
                    // 上端切り上がりPL
                    this.PLEdgeY = vobjItem.PLEdgeY;
                    // 切り上がりPL位置　左指定
                    this.PLEdgeLFX = vobjItem.PLEdgeLFX;
                    // 切り上がりPL位置　右指定
                    this.PLEdgeRGX = vobjItem.PLEdgeRGX;
                    // X方向最左端、右端ボルト設定
                    this.BltEdgeLF = vobjItem.BltEdgeLF;
                    // X方向最左端、右端ボルト設定
                    this.BltEdgeRG = vobjItem.BltEdgeRG;
                    // 束ピース
                    this.GstLen = vobjItem.GstLen;
                    // 下側タイプ
                    this.LowerTypePLKind = vobjItem.LowerTypePLKind;
                    // 下側偏位位置
                    this.LowerTypePLPos = vobjItem.LowerTypePLPos;
                    // タイプ偏位寸法
                    this.LowerTypeOffset = vobjItem.LowerTypeOffset;
                    // 下側切り込み上限値
                    this.LowerLimit = vobjItem.LowerLimit;
                    // 下側接続先部材
                    this.LowerTatiKind = vobjItem.LowerTatiKind;
                    // タイプ別奥行き位置
                    this.LowerTatiValue = vobjItem.LowerTatiValue;
                    // スカラップ半径
                    this.ScallopKind = vobjItem.ScallopKind;
                    // スカラップ半径
                    this.ScallopRad = vobjItem.ScallopRad;
                    // PieceConInfo has no base class and does not chain to another constructor, so
                    // every field must be listed explicitly in this body. A field added to the
                    // class but not copied here comes out as its type default in the copy.
                    this.Scallop_AngR = vobjItem.Scallop_AngR;
                    this.TatiValue = vobjItem.TatiValue;
                    this.FirstBolt = vobjItem.FirstBolt;
                    // Every field is a number or enum value, so the copy and its source share no
                    // mutable state. A double.MaxValue in BltDrillDia or BltLength carries over
                    // unchanged, so a copied default still compares equal to double.MaxValue.
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public PieceConInfo(ref MasterDataStore2.Records.PieceConInfo vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 雑部材情報 リブ寸法情報
            /// </summary>
            public class RibRecord
            {
                /// <summary>
                /// リブ幅の決定要素
                /// </summary>
                public MasterDataStore2.Enums.Piece.RibWidthKind WidthKind;
                /// <summary>
                /// リブの先端寸法
                /// </summary>
                public double Width;
                /// <summary>
                /// リブ高の決定要素
                /// </summary>
                public MasterDataStore2.Enums.Piece.RibHeightKind HeightKind;
                /// <summary>
                /// リブの幅
                /// </summary>
                public double Height;
                /// <summary>
                /// リブの伸びている向きの座標
                /// </summary>
                public double TatiValueH;
                /// <summary>
                /// リブの伸びている向きに垂直方向の座標
                /// </summary>
                public double TatiValueV;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public RibRecord()
                {
                    // A Piece's default Rib comes from this constructor. Both kind selectors start
                    // at Type1, and Width and Height start at 0.
                    this.WidthKind = MasterDataStore2.Enums.Piece.RibWidthKind.Type1;
                    this.Width = 0;
                    this.HeightKind = MasterDataStore2.Enums.Piece.RibHeightKind.Type1;
                    this.Height = 0;
                    // The two coordinates, TatiValueH and TatiValueV, start at 0. The six fields
                    // set here are all of RibRecord's state.
                    this.TatiValueH = 0;
                    this.TatiValueV = 0;
                    return;
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public RibRecord(MasterDataStore2.Records.RibRecord vobjItem)
                {
                    // リブ
                    this.WidthKind = vobjItem.WidthKind;
                    // All six RibRecord fields are value types, so this copy is complete and
                    // independent. Piece's copy constructor uses it for Rib, so any field added to
                    // RibRecord must be copied here for Piece copies to keep it.
                    this.Width = vobjItem.Width;
                    this.HeightKind = vobjItem.HeightKind;
                    this.Height = vobjItem.Height;
                    this.TatiValueH = vobjItem.TatiValueH;
                    this.TatiValueV = vobjItem.TatiValueV;

                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public RibRecord(ref MasterDataStore2.Records.RibRecord vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 出寸部材情報 リブ寸法自動調整用
            /// </summary>
            public class PieceRibAutoSizeInfo
            {
                /// <summary>
                /// リブ設置場所ごとのPL母材寸法最小値
                /// </summary>
                public double HMin;
                /// <summary>
                /// リブ設置場所ごとのPL母材寸法最大値
                /// </summary>
                public double HMax;
                /// <summary>
                /// リブ設置場所ごとのリブ高さ
                /// </summary>
                public double Rib_Height;
                /// <summary>
                /// リブ設置場所ごとの連傾斜バイスの寸法
                /// </summary>
                public double Rib_Length;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public PieceRibAutoSizeInfo()
                {
                    // A default entry has HMin and HMax at 0 and both rib sizes at
                    // double.MaxValue. Compare uses exact ==, and double.MaxValue ==
                    // double.MaxValue is true, so two untouched default entries compare equal.
                    this.HMin = 0;
                    this.HMax = 0;
                    this.Rib_Height = double.MaxValue;
                    this.Rib_Length = double.MaxValue;
                    // No check is made that HMin does not exceed HMax. With both at 0, a default
                    // entry covers a single value rather than a range, if a consumer reads the
                    // pair as limits.
                    return;
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public PieceRibAutoSizeInfo(MasterDataStore2.Records.PieceRibAutoSizeInfo vobjItem)
                {
                    // The four doubles are copied exactly, so a copy compares equal to its source
                    // under Compare, unless a value is NaN: in C#, NaN == NaN is false, so such an
                    // entry matches nothing.
                    this.HMin = vobjItem.HMin;
                    this.HMax = vobjItem.HMax;
                    this.Rib_Height = vobjItem.Rib_Height;
                    this.Rib_Length = vobjItem.Rib_Length;

                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public PieceRibAutoSizeInfo(ref MasterDataStore2.Records.PieceRibAutoSizeInfo vobjItem) : this(vobjItem) { return; }

                /// <summary>
                /// 比較
                /// </summary>
                /// <param name="vcolPieceRibAutoSizeInfo1">比較対象1</param>
                /// <param name="vcolPieceRibAutoSizeInfo2">比較対象2</param>
                /// <returns>一致:True, 不一致:False</returns>
                public static bool Compare(List<MasterDataStore2.Records.PieceRibAutoSizeInfo> vcolPieceRibAutoSizeInfo1, List<MasterDataStore2.Records.PieceRibAutoSizeInfo> vcolPieceRibAutoSizeInfo2)
                {
                    // The lists are compared as unordered collections in which duplicates count.
                    // The result is true only when the Counts agree and each entry of the first
                    // list pairs with a distinct, field-for-field equal entry of the second. For
                    // example, [A,B] vs [B,A] gives true, while [A,A] vs [A,B] gives false. Two
                    // empty lists give true, and a null argument throws NullReferenceException at
                    // the Count comparison.
                    bool blnReturn = false;
                    // ここから
                    //
                    blnReturn = true;

                    // 最初に個数が一致しているか確認する
                    if (vcolPieceRibAutoSizeInfo1.Count == vcolPieceRibAutoSizeInfo2.Count)
                    {
                        // 個数が一致
                        // 一個ずつ判定対象をとってきて比較を試みる
                        HashSet<int> hashMatchedIndex = new HashSet<int>();
                        // The outer loop walks the first list in order, and each entry's search
                        // restarts at index 0 of the second list. The work therefore grows with
                        // the square of Count: 10 entries need at most 100 inner checks.
                        for (int intC1 = 0; intC1 < vcolPieceRibAutoSizeInfo1.Count; intC1++)
                        {
                            var pieceRibAutoSizeInfo1 = vcolPieceRibAutoSizeInfo1[intC1];
                            // blnMatched is reset for each first-list entry and records whether
                            // the inner search found a partner for it.
                            bool blnMatched = false;
                            for (int intC2 = 0; intC2 < vcolPieceRibAutoSizeInfo2.Count; intC2++)
                            {
                                // An index already paired with an earlier entry is skipped, so one
                                // entry of the second list can never satisfy two entries of the
                                // first. Without this check, [A,A] vs [A,B] would pair both A's
                                // with index 0 and return true.
                                if (!hashMatchedIndex.Contains(intC2))
                                {
                                    var pieceRibAutoSizeInfo2 = vcolPieceRibAutoSizeInfo2[intC2];
                                    // Equality is exact on all four doubles, with no tolerance.
                                    // For example, 100.0 and 100.0000001 do not match, and an
                                    // entry holding NaN matches nothing, not even a copy of
                                    // itself.
                                    if (
                                            pieceRibAutoSizeInfo1.HMin == pieceRibAutoSizeInfo2.HMin
                                        && pieceRibAutoSizeInfo1.HMax == pieceRibAutoSizeInfo2.HMax
                                        && pieceRibAutoSizeInfo1.Rib_Height == pieceRibAutoSizeInfo2.Rib_Height
                                        && pieceRibAutoSizeInfo1.Rib_Length == pieceRibAutoSizeInfo2.Rib_Length
                                    )
                                    {
                                        // 一致。インデックスを見て次へ
                                        hashMatchedIndex.Add(intC2);
                                        // Pairing is greedy: the first unused equal entry is taken
                                        // and the inner search stops. Because equality here is
                                        // exact on every field, equal entries are interchangeable,
                                        // so taking the first one never makes a later entry miss a
                                        // partner it needed.
                                        blnMatched = true;

                                        break;
                                    }
                                }
                            }

                            // No unused equal entry exists for this first-list entry, so the two
                            // lists cannot be paired. The outer loop stops here without checking
                            // the remaining entries.
                            if (blnMatched == false)
                            {
                                // 一致する項目が存在しない
                                // false で抜ける
                                blnReturn = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Different Counts decide the result without reading any entry; for
                        // example, 2 entries vs 3 returns false at once.
                        blnReturn = false;
                    }

                    // blnReturn is true only if the Counts agreed and every first-list entry found
                    // a partner. With equal Counts, pairing each first-list entry to a distinct
                    // second-list entry uses up the whole second list, so no second-list entry
                    // goes unchecked.
                    return blnReturn;
                }
            }
            /// <summary>
            /// 雑部材 母屋
            /// </summary>
            public class Parts : LN.MasterDataStore2.Records.DataBase
            {
                // 生成の規制
                /// <summary>
                /// 種類
                /// </summary>
                public LN.MasterDataStore2.Enums.Parts.Kind Kind;
                /// <summary>
                /// 母屋自動指定対象
                /// </summary>
                public LN.MasterDataStore2.Enums.Parts.AutoSize AutoSize;

                // 寸法
                /// <summary>
                /// 長さ反転指定
                /// </summary>
                public LN.MasterDataStore2.Enums.Parts.LengthRev LengthRev;
                /// <summary>
                /// 使用材質ID
                /// </summary>
                public int BzMatID;
                /// <summary>
                /// 部材足長(mm)
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMaterial;
                /// <summary>
                /// 使用長
                /// </summary>
                public double UsedLength;

                // ボルト設定
                /// <summary>
                /// ボルト基準面Y座標
                /// </summary>
                public double BltBasePosY;
                /// <summary>
                /// ボルト基準面X座標
                /// </summary>
                public double BltBasePosX;
                /// <summary>
                /// ボルト種類
                /// </summary>
                public int BltKind;
                /// <summary>
                /// ボルト径
                /// </summary>
                public double BltDia;
                /// <summary>
                /// ボルト長(mm指定)
                /// </summary>
                public double BltLength;
                /// <summary>
                /// ボルトY方向指定数
                /// </summary>
                public int BltNumberY;
                /// <summary>
                /// ボルトX方向数
                /// </summary>
                public int BltNumberX;
                /// <summary>
                /// ボルトY方向間隔
                /// </summary>
                public double BltDistY;
                /// <summary>
                /// ボルトX方向間隔
                /// </summary>
                public double BltDistX1;

                /// <summary>
                /// 上端傾斜&管中心がボルト列中心を越えない位置への調整
                /// </summary>
                public double PLEdgeY;
                /// <summary>
                /// 切り上がりPL左
                /// </summary>
                public double PLEdgeLFX;
                /// <summary>
                /// 切り上がりPL右
                /// </summary>
                public double PLEdgeRGX;
                /// <summary>
                /// リブ幅
                /// </summary>
                public double Rib_Width;
                /// <summary>
                /// リブ高
                /// </summary>
                public double Rib_Height;
                /// <summary>
                /// リブ上切り
                /// </summary>
                public double Rib_CutUpper;
                /// <summary>
                /// リブ下切り
                /// </summary>
                public double Rib_CutLower;
                /// <summary>
                /// リブ勾配
                /// </summary>
                public LN.MasterDataStore2.Enums.Parts.Rib_ScarpKind Rib_ScarpKind;
                /// <summary>
                /// リブ勾配
                /// </summary>
                public double Rib_ScarpRad;
                /// <summary>
                /// リブ及びリブ受けオフセット値
                /// </summary>
                public double EdgeGap;
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Parts()
                {
                    // 管理部材
                    this.Kind = MasterDataStore2.Enums.Parts.Kind.CT;
                    // Parts defaults are Kind CT, AutoSize User and LengthRev Non, with every ID,
                    // size and bolt value at 0. Unlike PieceConInfo and FLGBrace, BltLength here
                    // starts at 0, not double.MaxValue, so a test for an unset bolt length must
                    // use the value this class sets.
                    this.AutoSize = MasterDataStore2.Enums.Parts.AutoSize.User;

                    // 寸法
                    this.LengthRev = MasterDataStore2.Enums.Parts.LengthRev.Non;
                    this.BzMatID = 0;
                    // BzMaterial is created here, so the copy constructor's Material(ref
                    // vobjItem.BzMaterial) has a value to read from on any source built by this
                    // constructor.
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    // A default part has a used length of 0 and LengthRev Non. The copy
                    // constructor carries both over unchanged.
                    this.UsedLength = 0;

                    // ボルト設定
                    this.BltBasePosY = 0;
                    // All bolt settings start at zero, including the counts BltNumberY and
                    // BltNumberX. Parts has a single X count and a single X spacing (BltDistX1),
                    // where PieceConInfo keeps separate left and right values.
                    this.BltBasePosX = 0;
                    this.BltKind = 0;
                    this.BltDia = 0;
                    this.BltLength = 0;
                    this.BltNumberY = 0;
                    this.BltNumberX = 0;
                    this.BltDistY = 0;
                    this.BltDistX1 = 0;

                    // Plate edge and rib values start at 0, and Rib_ScarpKind starts at Non.
                    // Nothing here links Rib_ScarpRad to Rib_ScarpKind, so the two can be set
                    // independently.
                    this.PLEdgeY = 0;
                    this.PLEdgeLFX = 0;
                    this.PLEdgeRGX = 0;
                    this.Rib_Width = 0;
                    this.Rib_Height = 0;
                    this.Rib_CutUpper = 0;
                    this.Rib_CutLower = 0;
                    // Rib_ScarpKind is the only enum in this group. It is the field to check
                    // before reading Rib_ScarpRad as meaningful, going by the pairing of their
                    // declarations.
                    this.Rib_ScarpKind = LN.MasterDataStore2.Enums.Parts.Rib_ScarpKind.Non;
                    this.Rib_ScarpRad = 0;
                    this.EdgeGap = 0;
                    return;
                }

                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元部材主情報</param>
                public Parts(MasterDataStore2.Records.Parts vobjItem) : base(vobjItem)
                {
                    // 実値展開
                    //
                    // 母屋部材種類
                    this.Kind = vobjItem.Kind;
                    // 自動母屋指定対象
                    this.AutoSize = vobjItem.AutoSize;
                    // 寸法
                    // 長さ反転指定
                    this.LengthRev = vobjItem.LengthRev;
                    // 使用材質ID
                    this.BzMatID = vobjItem.BzMatID;
                    // 部材足長(mm)
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMaterial);
                    // 使用必要長(mm)
                    this.UsedLength = vobjItem.UsedLength;
                    // ボルト設定
                    // ボルト基準面Y座標
                    this.BltBasePosY = vobjItem.BltBasePosY;
                    // ボルト基準面X座標
                    this.BltBasePosX = vobjItem.BltBasePosX;
                    // ボルト種類
                    this.BltKind = vobjItem.BltKind;
                    // ボルト径
                    this.BltDia = vobjItem.BltDia;
                    // ボルト長
                    this.BltLength = vobjItem.BltLength;
                    // ボルトY方向指定数
                    this.BltNumberY = vobjItem.BltNumberY;
                    // ボルトX方向数(左)
                    this.BltNumberX = vobjItem.BltNumberX;
                    // ボルトY方向間隔
                    this.BltDistY = vobjItem.BltDistY;
                    // ボルトX方向間隔(左)
                    this.BltDistX1 = vobjItem.BltDistX1;

                    // Besides the part the DataBase constructor handles, every Parts field is a
                    // number, ID or enum except BzMaterial. After these assignments, the copy
                    // differs from its source only in holding its own BzMaterial instance.
                    this.PLEdgeY = vobjItem.PLEdgeY;
                    this.PLEdgeLFX = vobjItem.PLEdgeLFX;
                    this.PLEdgeRGX = vobjItem.PLEdgeRGX;
                    this.Rib_Width = vobjItem.Rib_Width;
                    this.Rib_Height = vobjItem.Rib_Height;
                    this.Rib_CutUpper = vobjItem.Rib_CutUpper;
                    this.Rib_ScarpKind = vobjItem.Rib_ScarpKind;
                    this.Rib_CutLower = vobjItem.Rib_CutLower;
                    this.Rib_ScarpKind = vobjItem.Rib_ScarpKind;
                    this.Rib_ScarpRad = vobjItem.Rib_ScarpRad;
                    this.EdgeGap = vobjItem.EdgeGap;
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元母屋主情報</param>
                public Parts(ref MasterDataStore2.Records.Parts vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 雑部材 窓出枠
            /// </summary>
            public class Window : LN.MasterDataStore2.Records.DataBase
            {
                /// <summary>
                /// 窓の種類
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.Kind Kind;
                /// <summary>
                /// 窓高面心
                /// </summary>
                public double WindowH;
                /// <summary>
                /// 窓幅面心
                /// </summary>
                public double WindowW;
                /// <summary>
                /// P・ST・H鋼の縦横指定
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.ThdbHW ThdbHW;
                /// <summary>
                /// 内ユニット外ユニット指定
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.WinPiece WinPiece;
                /// <summary>
                /// 内ユニットボルトタイプ
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.WinPieceBolt WinPieceBolt;
                /// <summary>
                /// 外ユニットボルトタイプ
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.WinPieceBolt WinPieceBolt2;
                /// <summary>
                /// ウィンドーフレーム形状
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.WinMark WinMark;
                /// <summary>
                /// 上部本体ウィンドーフレーム情報(DBID)
                /// </summary>
                public int IDdb_Up;
                /// <summary>
                /// 下部本体ウィンドーフレーム情報(DBID)　
                /// </summary>
                public int IDdb_Dn;
                /// <summary>
                /// 左部本体ウィンドーフレーム情報(DBID)　
                /// </summary>
                public int IDdb_Lf;
                /// <summary>
                /// 右部本体ウィンドーフレーム情報(DBID)　
                /// </summary>
                public int IDdb_Rg;
                /// <summary>
                /// 上部本体ウィンドーフレーム情報(DBID)　寸法指定指定用
                /// </summary>
                public double Gap_Up;
                /// <summary>
                /// 下部本体ウィンドーフレーム情報(DBID)　寸法指定用
                /// </summary>
                public double Gap_Dn;
                /// <summary>
                /// 左部本体ウィンドーフレーム情報(DBID)　寸法指定用
                /// </summary>
                public double Gap_Lf;
                /// <summary>
                /// 右部本体ウィンドーフレーム情報(DBID)　寸法指定用
                /// </summary>
                public double Gap_Rg;
                /// <summary>
                /// シャッター設置方向
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.ShutterBasis ShutterBasis;
                /// <summary>
                /// シャッター注文高さ
                /// </summary>
                public double ShutterHeight;
                /// <summary>
                /// シャッターパターン情報
                /// </summary>
                public int IDPtn_Shutter;
                /// <summary>
                /// シャッター振り出し情報
                /// </summary>
                public double ShutterStart;
                /// <summary>
                /// シャッター寸法設置位置情報
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.ShutterSet ShutterSet_Up;
                /// <summary>
                /// シャッター寸法設置位置情報
                /// </summary>
                public LN.MasterDataStore2.Enums.Window.ShutterSet ShutterSet_Dn;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Window()
                {
                    // The four sides come in parallel sets, an IDdb_ value and a Gap_ value for
                    // each of Up, Dn, Lf and Rg, all starting at 0. Code that changes one side
                    // should keep the other three in the same form, since the copy constructor
                    // handles each side by name.
                    this.Kind = LN.MasterDataStore2.Enums.Window.Kind.Sash;
                    this.WindowH = 0;
                    this.WindowW = 0;
                    this.ThdbHW = LN.MasterDataStore2.Enums.Window.ThdbHW.Ver;
                    this.WinPiece = LN.MasterDataStore2.Enums.Window.WinPiece.Out;
                    this.WinPieceBolt = LN.MasterDataStore2.Enums.Window.WinPieceBolt.Normal;
                    // WinPieceBolt2 has the same enum type and the same Normal default as
                    // WinPieceBolt. The two are separate values for the two units described in
                    // their field summaries.
                    this.WinPieceBolt2 = LN.MasterDataStore2.Enums.Window.WinPieceBolt.Normal;
                    this.WinMark = LN.MasterDataStore2.Enums.Window.WinMark.Non;
                    this.IDdb_Up = 0;
                    this.IDdb_Dn = 0;
                    this.IDdb_Lf = 0;
                    this.IDdb_Rg = 0;
                    this.Gap_Up = 0;
                    this.Gap_Dn = 0;
                    this.Gap_Lf = 0;
                    this.Gap_Rg = 0;
                    // Shutter settings start at basis Center, with height, pattern ID and start
                    // all at 0.
                    this.ShutterBasis = LN.MasterDataStore2.Enums.Window.ShutterBasis.Center;
                    this.ShutterHeight = 0;
                    // IDPtn_Shutter is an int ID like the IDdb_ fields. Only the value is stored
                    // here, and this record does not check that it refers to an existing pattern.
                    this.IDPtn_Shutter = 0;
                    this.ShutterStart = 0;
                    // ShutterSet_Up and ShutterSet_Dn share one enum type but start at different
                    // members, Up and Dn. A default record therefore keeps the two positions
                    // distinct, and the copy constructor preserves each as it is.
                    this.ShutterSet_Up = LN.MasterDataStore2.Enums.Window.ShutterSet.Up;
                    this.ShutterSet_Dn = LN.MasterDataStore2.Enums.Window.ShutterSet.Dn;
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元主情報</param>
                public Window(MasterDataStore2.Records.Window vobjItem) : base(vobjItem)
                {
                    // 実値展開
                    //
                    // 窓の種類
                    this.Kind = vobjItem.Kind;
                    // 窓高面心
                    this.WindowH = vobjItem.WindowH;
                    // 窓幅面心
                    this.WindowW = vobjItem.WindowW;
                    // P・ST・H鋼の縦横指定
                    this.ThdbHW = vobjItem.ThdbHW;
                    // 内ユニット外ユニット指定
                    this.WinPiece = vobjItem.WinPiece;
                    // ボルトタイプ
                    this.WinPieceBolt = vobjItem.WinPieceBolt;
                    // WinPieceBolt2 is copied under the same heading comment as WinPieceBolt, so a
                    // copy keeps both units' bolt types.
                    this.WinPieceBolt2 = vobjItem.WinPieceBolt2;
                    // ウィンドーフレーム形状
                    this.WinMark = vobjItem.WinMark;
                    // 上部
                    this.IDdb_Up = vobjItem.IDdb_Up;
                    // 下部
                    this.IDdb_Dn = vobjItem.IDdb_Dn;
                    // 左部
                    this.IDdb_Lf = vobjItem.IDdb_Lf;
                    // 右部
                    this.IDdb_Rg = vobjItem.IDdb_Rg;
                    // The four per-side gaps are copied one for one, matching the four IDdb_
                    // fields just above. Keep the sides in the same order when adding fields.
                    this.Gap_Up = vobjItem.Gap_Up;
                    this.Gap_Dn = vobjItem.Gap_Dn;
                    this.Gap_Lf = vobjItem.Gap_Lf;
                    this.Gap_Rg = vobjItem.Gap_Rg;
                    // シャッター設置方向
                    this.ShutterBasis = vobjItem.ShutterBasis;
                    // 注文高さ
                    this.ShutterHeight = vobjItem.ShutterHeight;
                    // シャッターパターンID
                    this.IDPtn_Shutter = vobjItem.IDPtn_Shutter;
                    // シャッター振り出し寸法
                    this.ShutterStart = vobjItem.ShutterStart;
                    // シャッター寸法設置位置
                    this.ShutterSet_Up = vobjItem.ShutterSet_Up;
                    // All Window fields are IDs, doubles or enum values. Apart from what the
                    // DataBase base constructor copies, a copied Window shares no objects with its
                    // source.
                    this.ShutterSet_Dn = vobjItem.ShutterSet_Dn;
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元情報</param>
                public Window(ref MasterDataStore2.Records.Window vobjItem) : this(vobjItem) { return; }
            }

            /// <summary>
            /// 母屋配置関連のパターン
            /// </summary>
            public class Pattern : LN.MasterDataStore2.Records.DataBase
            {
                /// <summary>
                /// 印加方向
                /// </summary>
                public LN.MasterDataStore2.Enums.Pattern.Direct Direct;
                /// <summary>
                /// 基準寸法のリスト
                /// </summary>
                public List<LN.MasterDataStore2.Records.PatternData> PatternData;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Pattern()
                {
                    // A new Pattern has Direct set to Non and an empty, non-null PatternData list,
                    // so the copy constructor can read Count on any source built here.
                    this.Direct = MasterDataStore2.Enums.Pattern.Direct.Non;
                    this.PatternData = new List<LN.MasterDataStore2.Records.PatternData>();

                    return;
                }

                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元部材主情報</param>
                public Pattern(MasterDataStore2.Records.Pattern vobjItem) : base(vobjItem)
                {
                    // intC indexes the source list while its entries are copied into the new list.
                    int intC;

                    // 実値展開
                    //
                    // 基準寸法種類
                    this.Direct = vobjItem.Direct;
                    // 基準寸法場所指定
                    this.PatternData = new List<LN.MasterDataStore2.Records.PatternData>();
                    // Copying by index keeps the source's list order. Each entry's No is copied as
                    // stored, so list order and No values stay as they were; nothing here sorts or
                    // renumbers by No.
                    for (intC = 0; intC < vobjItem.PatternData.Count; intC++)
                    {
                        // Each PatternData is rebuilt through its non-ref copy constructor, whose
                        // fields are all IDs, doubles or enums. The copy's entries are therefore
                        // separate from the source's, and a null entry throws there.
                        this.PatternData.Add(new LN.MasterDataStore2.Records.PatternData(vobjItem.PatternData[intC]));
                    }
                    return;
                }
                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元母屋主情報</param>
                public Pattern(ref MasterDataStore2.Records.Pattern vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 母屋配置関連のパターンの詳細構造体
            /// </summary>
            public class PatternData
            {
                /// <summary>
                /// パターンの管理ID
                /// </summary>
                public int ID_Pattern;
                /// <summary>
                /// データの順序を識別するための管理番号
                /// </summary>
                public int No;

                /// <summary>
                /// 基準位置のピッチ
                /// </summary>
                public double Pitch;
                /// <summary>
                /// 母屋情報とひも付くID
                /// </summary>
                public int ID_Mst;
                /// <summary>
                /// 高低差情報　上か下か
                /// </summary>
                public LN.MasterDataStore2.Enums.Pattern.Basis Basis;
                /// <summary>
                /// 寸法基点
                /// </summary>
                public LN.MasterDataStore2.Enums.Pattern.Set Set;
                /// <summary>
                /// LP重ね指定方法
                /// </summary>
                public LN.MasterDataStore2.Enums.Pattern.LP_Set LP_Set;
                /// <summary>
                /// 面心＞中心＞内々 呼出し値
                /// </summary>
                public LN.MasterDataStore2.Enums.Pattern.DimStyle DimStyle;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public PatternData()
                {
                    // PatternData has no base type, so these eight fields are its whole state.
                    // ID_Pattern, No, Pitch and ID_Mst all start at 0.
                    this.ID_Pattern = 0;
                    this.No = 0;
                    this.Pitch = 0;
                    this.ID_Mst = 0;
                    this.Basis = LN.MasterDataStore2.Enums.Pattern.Basis.Non;
                    // Set starts at Start and LP_Set at Auto. These are the only PatternData
                    // defaults that are not 0 or Non.
                    this.Set = MasterDataStore2.Enums.Pattern.Set.Start;
                    this.LP_Set = LN.MasterDataStore2.Enums.Pattern.LP_Set.Auto;
                    // DimStyle starts at Non, like Basis, so a new entry carries no dimension
                    // style.
                    this.DimStyle = LN.MasterDataStore2.Enums.Pattern.DimStyle.Non;
                    return;
                }

                /// <summary>
                ///  クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元容量情報</param>
                public PatternData(LN.MasterDataStore2.Records.PatternData vobjItem)
                {
                    // 実値展開
                    //
                    // 管理ID
                    this.ID_Pattern = vobjItem.ID_Pattern;
                    // 順序を識別するための管理番号
                    this.No = vobjItem.No;
                    // ピッチ
                    this.Pitch = vobjItem.Pitch;
                    // 母屋
                    this.ID_Mst = vobjItem.ID_Mst;
                    // 高低差情報　上か下か
                    this.Basis = vobjItem.Basis;
                    // 寸法基点
                    this.Set = vobjItem.Set;
                    // LP重ね指定法
                    this.LP_Set = vobjItem.LP_Set;
                    // 面芯＞中心＞内々情報
                    this.DimStyle = vobjItem.DimStyle;

                    // The eight assignments cover all eight fields. ID_Pattern is copied as it is,
                    // so a copied entry still carries the source's pattern ID; Pattern's copy
                    // constructor does not change it to match the new owner.
                    return;
                }

                /// <summary>
                /// クローン作成
                /// </summary>
                /// <param name="vobjItem">クローン元母屋主情報</param>
                public PatternData(ref MasterDataStore2.Records.PatternData vobjItem) : this(vobjItem) { return; }
            }
            /// <summary>
            /// 雑部材情報 フォールディングブレース用情報
            /// </summary>
            public partial class FLGBrace : Records.DataBase
            {

                /// <summary>
                /// 現場部材用母材材質ID
                /// </summary>
                public int BzMatID;
                /// <summary>
                /// 現場部材用母材材質
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMaterial;

                /// <summary>
                /// 部材プレビュー用母材材質ID
                /// </summary>
                public int BzMatID_Preview;
                /// <summary>
                /// 部材プレビュー用母材材質
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMaterial_Preview;

                /// <summary>
                /// ブレース接合用受け材固定設定
                /// </summary>
                public MasterDataStore2.Enums.FLGBrace.Kind Kind;

                /// <summary>
                /// 横架材からの押し込み量
                /// </summary>
                public double SupPosition; 

                //-------- ブレース接合部---------

                /// <summary>
                /// ボルト孔径
                /// </summary>
                public int GC_BltKind;
                /// <summary>
                /// 孔開け径
                /// </summary>
                public double GC_BltDrillDia;
                /// <summary>
                /// ボルト径
                /// </summary>
                public double GC_BltDia;
                /// <summary>
                /// ボルト長
                /// </summary>
                public double GC_BltLength;
                /// <summary>
                /// ボルトY方向指定数
                /// </summary>
                public int GC_BltNumY;
                /// <summary>
                /// ボルトX方向数左
                /// </summary>
                public int GC_BltNumX;
                /// <summary>
                /// ボルトY方向間隔
                /// </summary>
                public double GC_BltDistY;
                /// <summary>
                /// ブレース受け材端部からの寸法
                /// </summary>
                public double GC_PLEdge;
                /// <summary>
                /// ブレース切り位置
                /// </summary>
                public double GC_CutPos;
                /// <summary>
                /// 母屋上端からのはらみ出し量
                /// </summary>
                public double GirIn;

                /// <summary>
                /// 柱・梁ウェブしん位置からのボルト孔ずらし量
                /// </summary>
                public double ColBltPos;

                // メタル使用時用-------

                /// <summary>
                /// ボルト孔径
                /// </summary>
                public int PW_BltKind;
                /// <summary>
                /// 孔開け径
                /// </summary>
                public double PW_BltDrillDia;
                /// <summary>
                /// ボルト径
                /// </summary>
                public double PW_BltDia;
                /// <summary>
                /// ボルト長
                /// </summary>
                public double PW_BltLength;
                /// <summary>
                /// ボルトY方向指定数
                /// </summary>
                public int PW_BltNumY;
                /// <summary>
                /// ボルトX方向数左
                /// </summary>
                public int PW_BltNumX;
                /// <summary>
                /// ボルトY方向間隔
                /// </summary>
                public double PW_BltDistY;
                /// <summary>
                /// ブレース受け材端部からの寸法
                /// </summary>
                public double PW_PLEdge;
                /// <summary>
                /// ブレース切り位置
                /// </summary>
                public double PW_CutPos;
                // ----------------------

                /// <summary>
                /// 外周面材ID
                /// </summary>
                public int Wall_PieceID;

                //--------- 自由部用-----------


                /// <summary>
                /// リブ設置モード
                /// </summary>
                public LN.MasterDataStore2.Enums.FLGBrace.RibSet Pur_RibSet;
                /// <summary>
                /// リブ母材材質ID
                /// </summary>
                public int Pur_RibBzMatID;
                /// <summary>
                /// リブ母材材質
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material Pur_RibMaterial;
                /// <summary>
                /// 母屋リブ下端からの上げ寸法(奥行き方向)
                /// </summary>
                public double Pur_GirGap;
                /// <summary>
                /// 母屋リブ下端からの上げ寸法(幅方向)
                /// </summary>
                public double Pur_PurGap;
                /// <summary>
                /// 中間母屋のカットサイズ
                /// </summary>
                public double Pur_CornerCut;
                /// <summary>
                /// 境界部の駆け上がり寸法
                /// </summary>
                public double Pur_Rising;

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public FLGBrace()
                {

                    // 接合部情報-------------------------
                    // 使用材質ID
                    this.BzMatID = 0;
                    // 使用材質情報
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    // 使用材質ID(プレビュー用)
                    this.BzMatID_Preview = 0;
                    // 使用材質情報(プレビュー用)
                    this.BzMaterial_Preview = new SteelFrame.BarModel.BarTypes.Material();
                    // 母屋間室内
                    this.Kind = MasterDataStore2.Enums.FLGBrace.Kind.Purlin;
                    // 母屋端部からの押し込み量
                    this.SupPosition = 0;
                    // ボルト種類	※コンボボックス
                    this.GC_BltKind = 0;
                    // 孔開け径
                    this.GC_BltDrillDia = double.MaxValue;
                    // ボルト径	※コンボボックス「指定無し」の選択時、mm指定出来るようにする
                    this.GC_BltDia = 0;
                    // ボルト長	※コンボボックス「指定無し」の選択時、mm指定出来るようにする
                    this.GC_BltLength = double.MaxValue;
                    // ボルト縦数	※コンボボックス
                    this.GC_BltNumY = 2;
                    // ボルト横数	※コンボボックス
                    this.GC_BltNumX = 1;
                    // ボルト縦間隔
                    this.GC_BltDistY = 0;
                    // ボルト切り端面からの距離
                    this.GC_PLEdge = 0;
                    // 末勾配線位置
                    this.GC_CutPos = 0;
                    // 躯体梁はらみ出し量
                    this.GirIn = 0;

                    //２通柱シン位置からのボルト穴ずらし量
                    this.ColBltPos = 0;

                    //-------- メタル使用時情報------------

                    // ボルト種類	※コンボボックス
                    this.PW_BltKind = 0;
                    // 孔開け径
                    this.PW_BltDrillDia = double.MaxValue;
                    // ボルト径	※コンボボックス「指定無し」の選択時、mm指定出来るようにする
                    this.PW_BltDia = 0;
                    // ボルト長	※コンボボックス「指定無し」の選択時、mm指定出来るようにする
                    this.PW_BltLength = double.MaxValue;
                    // ボルト縦数	※コンボボックス
                    this.PW_BltNumY = 2;
                    // ボルト横数	※コンボボックス
                    this.PW_BltNumX = 1;
                    // ボルト縦間隔
                    this.PW_BltDistY = 0;
                    // ボルト切り端面からの距離
                    this.PW_PLEdge= 0;
                    // 末勾配線位置
                    this.PW_CutPos = 0;

                    //-------------------------------------------
                    //　外周面材部材IDを持つ
                    this.Wall_PieceID = 0;

                    //-------- 自由部リブ情報------------
                    
                    //　自由部用リブ設定
                    this.Pur_RibSet = MasterDataStore2.Enums.FLGBrace.RibSet.OFF;
                    //　リブ母材材質情報
                    this.Pur_RibBzMatID = 0;
                    // Pur_RibMaterial gets its own newly created Material, like BzMaterial and
                    // BzMaterial_Preview above, so a new FLGBrace does not share any of its three
                    // material values with another record.
                    this.Pur_RibMaterial = new SteelFrame.BarModel.BarTypes.Material();
                    //　リブと母屋上端の隙間
                    this.Pur_GirGap = 0;
                    //　リブ上端と自由部母屋の隙間
                    this.Pur_PurGap = 0;
                    //　母屋通貫部の角欠取
                    this.Pur_CornerCut = 0;
                    //　駆け上がり寸法
                    this.Pur_Rising = 0;
                    // A few FLGBrace defaults are not zero. The GC_ and PW_ bolt groups each start
                    // with 2 in Y and 1 in X, and both drill diameters and both bolt lengths start
                    // at double.MaxValue. Kind starts at Purlin and Pur_RibSet at OFF, and the
                    // remaining IDs and sizes start at 0.
                    return;
                }
            }

        }
    }
}
#endregion
