/*
 * Defines the data records for temporary pieces: hook parts, hanging and ready-made pieces,
 * hanging-hole plans, hole and bolt sets, anchor bolts, stage plates, fall stops and lifeline
 * pieces. Each class pairs a parameterless constructor that sets starting values with a copy
 * constructor that takes the source by ref and only reads it. HangPiece and BuiltPiece own a
 * BuiltReady and a BuiltPL1, HangHole owns two lists of HangHoleData, HoleSet owns a
 * HoleSetAnchorBolt, and LifelinePiece owns a LifelineHook and a LifelineU. Their copy
 * constructors rebuild each owned part through that part's own copy constructor.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class MasterDataStore
    {
        public partial class Records
        {
            //========================================================
            // 仮設ピース部品情報
            //========================================================
            public partial class TempPiecePartsData
            {

                //========================================================
                // フック用HookV情報
                //========================================================
                public partial class NetHookV
                {
                    #region 初期化
                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public NetHookV(ref LN.MasterDataStore.Records.TempPiecePartsData.NetHookV vobjItem)
                    {
                        // 寸法情報
                        Len1 = vobjItem.Len1;
                        // The copy reads the five dimensions straight from vobjItem with no null
                        // check, so a null source throws NullReferenceException before any member
                        // is set. The ref modifier does not let this constructor change the
                        // caller's variable, because it never assigns vobjItem.
                        Len2 = vobjItem.Len2;
                        Radius = vobjItem.Radius;
                        Angle = vobjItem.Angle;
                        Gap = vobjItem.Gap;
                    }
                    #endregion 初期化
                }


                //========================================================
                // フックボルト情報
                //========================================================
                public class NetHookBolt
                {
                    #region 変数宣言

                    /// <summary>
                    /// 図形情報   種類　　　　　　　　　1=ポケット 2=丸引抜0　（調整ねじ=11 13）
                    /// </summary>
                    public int Kind;

                    /// <summary>
                    /// 図形情報   寸法　径
                    /// </summary>
                    public double Diameter;

                    /// <summary>
                    /// 図形情報   寸法　位置
                    /// </summary>
                    public double Pos;

                    /// <summary>
                    /// 図形情報   寸法　長さ
                    /// </summary>
                    public double Len;

                    /// <summary>
                    /// 図形情報   方向
                    /// </summary>
                    public MasterDataStore.Enums.TempPiece.NetHookBoltDirection Direction;

                    /// <summary>
                    /// 図形情報   寸法　頭径
                    /// </summary>
                    public double HeadDia;

                    /// <summary>
                    /// 図形情報   寸法　頭厚
                    /// </summary>
                    public double HeadThick;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public NetHookBolt()
                    {
                        // A new bolt starts with Kind 0, all sizes 0 and Direction Top. Kind is a
                        // plain int, so any value is accepted here, including 0.
                        Kind = 0;
                        Diameter = 0;
                        Pos = 0;
                        Len = 0;
                        Direction = MasterDataStore.Enums.TempPiece.NetHookBoltDirection.Top;

                        // HeadDia and HeadThick are stored on their own; nothing here derives them
                        // from Diameter or Len, so each must be set explicitly.
                        HeadDia = 0;
                        HeadThick = 0;
                    }


                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public NetHookBolt(ref LN.MasterDataStore.Records.TempPiecePartsData.NetHookBolt vobjItem)
                    {
                        // 配置データ
                        Kind = vobjItem.Kind;
                        // Every member is a value, so plain assignment gives a copy that shares
                        // nothing with vobjItem. A null vobjItem throws at the Kind read above,
                        // before any member is set.
                        Diameter = vobjItem.Diameter;
                        Pos = vobjItem.Pos;
                        Len = vobjItem.Len;
                        Direction = vobjItem.Direction;

                        // The head sizes are copied with the rest, so a copy keeps the source's
                        // head even if its Diameter is later changed.
                        HeadDia = vobjItem.HeadDia;
                        HeadThick = vobjItem.HeadThick;

                    }
                    #endregion 初期化
                }


                //========================================================
                // フック用U情報
                //========================================================
                public class NetHookU
                {
                    #region 変数宣言

                    /// <summary>
                    /// 寸法情報　L1寸法
                    /// </summary>
                    public double Len1;

                    /// <summary>
                    /// 寸法情報　L2寸法
                    /// </summary>
                    public double Len2;

                    /// <summary>
                    /// 寸法情報　R半径
                    /// </summary>
                    public double Rad;

                    /// <summary>
                    /// 寸法情報　ギャップ
                    /// </summary>
                    public double Gap;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public NetHookU()
                    {
                        // All four hook dimensions start at 0; nothing here enforces a minimum
                        // radius or gap.
                        Len1 = 0;
                        Len2 = 0;
                        Rad = 0;
                        Gap = 0;
                    }


                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public NetHookU(ref LN.MasterDataStore.Records.TempPiecePartsData.NetHookU vobjItem)
                    {
                        // 寸法情報
                        Len1 = vobjItem.Len1;
                        // The dimensions are values, so the copy is independent. A null vobjItem
                        // throws at the Len1 read above.
                        Len2 = vobjItem.Len2;
                        Rad = vobjItem.Rad;
                        Gap = vobjItem.Gap;
                    }
                    #endregion 初期化
                }


















                //========================================================
                // ピース情報  1ピース
                //========================================================
                public class HangPiece
                {
                    #region 変数宣言

                    /// <summary>
                    /// 配置データ　ユニットコード　（完成品・既製品）
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangBuiltKind Kind;

                    /// <summary>
                    /// 寸法情報　完成品
                    /// </summary>
                    public LN.MasterDataStore.Records.TempPiecePartsData.BuiltReady Ready;

                    #region PL1
                    /// <summary>
                    /// 寸法情報　PL1 PL現場合わせ寸法情報
                    /// </summary>
                    public LN.MasterDataStore.Records.TempPiecePartsData.BuiltPL1 PL1;

                    /// <summary>
                    /// 配置情報　配置指定
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangBuiltArrange Arrange;

                    /// <summary>
                    /// 寸法情報　杆長L1
                    /// </summary>
                    public double CLen1;

                    /// <summary>
                    /// 寸法情報　杆長L3
                    /// </summary>
                    public double CLen3;

                    /// <summary>
                    /// 寸法情報　杆長L4
                    /// </summary>
                    public double CLen4;

                    /// <summary>
                    /// 寸法情報　杆長L2
                    /// </summary>
                    public double CLen2;

                    /// <summary>
                    /// 寸法情報　短辺スパンS1
                    /// </summary>
                    public double CSpan1;

                    /// <summary>
                    /// 寸法情報　長辺スパンS2
                    /// </summary>
                    public double CSpan2;

                    /// <summary>
                    /// 寸法情報　スパンS3
                    /// </summary>
                    public double CSpan4;

                    /// <summary>
                    /// 寸法情報　スパンS4
                    /// </summary>
                    public double CSpan5;

                    /// <summary>
                    /// 寸法情報　スパンS5
                    /// </summary>
                    public double CSpan3;
                    #endregion


                    /// <summary>
                    /// 寸法情報　端部L7
                    /// </summary>
                    public double ESpan;

                    /// <summary>
                    /// 寸法情報　下端部L8
                    /// </summary>
                    public double BESpan;

                    /// <summary>
                    /// 寸法情報　吊天端溶接長  計算用
                    /// </summary>
                    public double WeldLen;

                    /// <summary>
                    /// 寸法情報　吊天端面積    計算用
                    /// </summary>
                    public double Area;

                    /// <summary>
                    /// 寸法情報　吊天端質量    計算用
                    /// </summary>
                    public double Mass;

                    /// <summary>
                    /// 配置データ　出力形態
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.OutputMode OutputMode;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public HangPiece()
                    {
                        // 配置データ
                        Kind = MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready;

                        // 寸法情報
                        Ready = new TempPiecePartsData.BuiltReady();

                        // Ready and PL1 are both created even though Kind starts at Ready, so code
                        // can read either part of a new HangPiece whatever Kind holds, without a
                        // null check.
                        PL1 = new MasterDataStore.Records.TempPiecePartsData.BuiltPL1();

                        // Arrange starts at Center.
                        Arrange = MasterDataStore.Enums.TempPiece.HangBuiltArrange.Center;
                        // CLen1, CLen2, CSpan1, CSpan2, CSpan3, ESpan and BESpan start at fixed
                        // finite values (3000, 6000, 500, 1000, 1500, 500 and 500 in that order).
                        // CLen3, CLen4, CSpan4 and CSpan5 start at double.MaxValue.
                        CLen1 = 3000;
                        // Arithmetic on a field still at double.MaxValue leaves the finite range
                        // at once: CLen3 * 2, or CLen3 + CLen4, gives PositiveInfinity. Such
                        // fields need their own check before being summed or scaled.
                        CLen3 = double.MaxValue;
                        CLen4 = double.MaxValue;
                        CLen2 = 6000;
                        CSpan1 = 500;
                        CSpan2 = 1000;
                        // CSpan4 and CSpan5 share the double.MaxValue start of CLen3 and CLen4,
                        // while CSpan3 starts finite. Go by the field name, not the position in
                        // the list.
                        CSpan4 = double.MaxValue;
                        CSpan5 = double.MaxValue;
                        CSpan3 = 1500;
                        ESpan = 500;
                        BESpan = 500;
                        // WeldLen, Area and Mass start at 0, and nothing in this class computes
                        // them; they hold only what other code stores.
                        WeldLen = 0;
                        Area = 0;
                        Mass = 0;
                        // OutputMode starts at Parts, the same starting value BuiltPiece and
                        // FallStop use.
                        OutputMode = MasterDataStore.Enums.TempPiece.OutputMode.Parts;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HangPiece(ref LN.MasterDataStore.Records.TempPiecePartsData.HangPiece vobjItem)
                    {
                        // 配置データ
                        Kind = vobjItem.Kind;

                        // 寸法情報
                        Ready = new TempPiecePartsData.BuiltReady(ref vobjItem.Ready);
                        // Ready (on the line above) and PL1 are rebuilt through their own ref copy
                        // constructors, so the copy owns separate part objects. Example: setting
                        // copy.Ready.Width to 200 leaves vobjItem.Ready.Width as it was. Passing
                        // ref vobjItem.Ready works because Ready is a field, and the called
                        // constructor only reads it.
                        PL1 = new LN.MasterDataStore.Records.TempPiecePartsData.BuiltPL1(ref vobjItem.PL1);

                        // The rest are values, assigned in a different order from their
                        // declaration. Order has no effect because each assignment stands alone. A
                        // member added to the class must also be added here, or the copy keeps the
                        // language default instead of the source's value.
                        Arrange = vobjItem.Arrange;
                        CLen1 = vobjItem.CLen1;
                        CLen2 = vobjItem.CLen2;
                        CSpan1 = vobjItem.CSpan1;

                        // Fields still at double.MaxValue are copied unchanged, so a copy of an
                        // untouched piece also holds double.MaxValue in CLen3, CLen4, CSpan4 and
                        // CSpan5.
                        CLen3 = vobjItem.CLen3;
                        CLen4 = vobjItem.CLen4;
                        CSpan2 = vobjItem.CSpan2;

                        CSpan4 = vobjItem.CSpan4;
                        CSpan5 = vobjItem.CSpan5;
                        CSpan3 = vobjItem.CSpan3;

                        // The end spans and the three totals are copied as stored, not recomputed;
                        // a copy carries whatever totals the source held at that moment.
                        ESpan = vobjItem.ESpan;
                        BESpan = vobjItem.BESpan;
                        WeldLen = vobjItem.WeldLen;
                        Area = vobjItem.Area;
                        Mass = vobjItem.Mass;

                        OutputMode = vobjItem.OutputMode;

                    }

                    #endregion 初期化
                }


                //========================================================
                // 緑吊穴 吊ボルト計画情報
                //========================================================
                public class HangHoleData
                {
                    #region 変数宣言
                    /// <summary>
                    /// 寸法情報　桁フランジ　最小幅
                    /// </summary>
                    public double FLGMin;

                    /// <summary>
                    /// 寸法情報　桁フランジ　最大幅
                    /// </summary>
                    public double FLGMax;

                    /// <summary>
                    /// 寸法情報　Aピッチ
                    /// </summary>
                    public double PosA;

                    /// <summary>
                    /// 寸法情報　Bピッチ
                    /// </summary>
                    public double PosB;

                    /// <summary>
                    /// 寸法情報　孔寸法
                    /// </summary>
                    public double Size;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化
                    /// </summary>
                    public HangHoleData()
                    {
                        // All five dimensions start at 0, so a new entry has FLGMin equal to
                        // FLGMax. Nothing here checks that FLGMin stays at or below FLGMax.
                        FLGMin = 0;
                        FLGMax = 0;
                        PosA = 0;
                        PosB = 0;
                        Size = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HangHoleData(ref LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData vobjItem)
                    {
                        // 寸法情報
                        FLGMin = vobjItem.FLGMin;
                        // HangHole's copy constructor calls this for each list entry, so a null
                        // entry in either list throws NullReferenceException at the FLGMin read
                        // above.
                        FLGMax = vobjItem.FLGMax;
                        PosA = vobjItem.PosA;
                        PosB = vobjItem.PosB;
                        Size = vobjItem.Size;
                    }
                    #endregion 初期化
                }


                //========================================================
                // 緑吊穴 データ情報
                //========================================================
                public class HangHole
                {
                    #region 変数宣言

                    /// <summary>
                    /// 桁・Hの吊ボルト計画情報　吊穴種類
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangHoleKind Kind;

                    #region 桁、Hの吊ボルト計画情報

                    /// <summary>
                    /// 吊ボルト計画寸法情報 桁、H
                    /// </summary>
                    public List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData> HangHoleG;

                    /// <summary>
                    /// 桁SPボルト配置
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangHoleGBoltPos GirBoltPos;
                    #endregion



                    #region Pストラットの吊ボルト計画寸法情報

                    /// <summary>
                    /// 吊ボルト計画寸法情報 Pストラット
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangHolePBoltPos PostBoltPos;

                    /// <summary>
                    /// 吊ボルト計画寸法情報 P
                    /// </summary>
                    public List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData> HangHoleP;

                    /// <summary>
                    /// 吊ボルトSPピッチ方向
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangHolePoint HangHolePoint;
                    #endregion
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public HangHole()
                    {
                        // 吊穴
                        Kind = MasterDataStore.Enums.TempPiece.HangHoleKind.Girder;

                        // 桁
                        HangHoleG = new List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData>();
                        // GirBoltPos, PostBoltPos and HangHolePoint all start at their Type1
                        // members, and Kind at Girder.
                        GirBoltPos = MasterDataStore.Enums.TempPiece.HangHoleGBoltPos.Type1;


                        // Pストラット
                        PostBoltPos = MasterDataStore.Enums.TempPiece.HangHolePBoltPos.Type1;
                        // Both lists are created empty rather than left null, so the Count loops
                        // in the copy constructor and callers' Add calls work on any instance
                        // built here.
                        HangHoleP = new List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData>();
                        HangHolePoint = MasterDataStore.Enums.TempPiece.HangHolePoint.Type1;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HangHole(ref LN.MasterDataStore.Records.TempPiecePartsData.HangHole vobjItem)
                    {
                        // 吊穴
                        Kind = vobjItem.Kind;


                        // 桁
                        HangHoleG = new List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData>();
                        // Each entry is copied into a new HangHoleData, so the two HangHole
                        // objects share neither list nor entry. Example: with two entries in the
                        // source, the copy gets two new objects, and setting
                        // copy.HangHoleG[0].PosA changes only the copy. A null source list throws
                        // at this Count read.
                        for (int i = 0; i < vobjItem.HangHoleG.Count; i++)
                        {
                            // The entry is read into the local o first because a list indexer is
                            // not a variable and cannot be passed by ref. o refers to the source's
                            // own entry, which the HangHoleData constructor only reads.
                            LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData o = vobjItem.HangHoleG[i];
                            LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData p = new LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData(ref o);
                            // Entries are added in source order, so index i in the copy matches
                            // index i in the source.
                            HangHoleG.Add(p);
                        }
                        // GirBoltPos is copied whatever Kind holds, like every other setting here.
                        GirBoltPos = vobjItem.GirBoltPos;


                        // Pストラット
                        PostBoltPos = vobjItem.PostBoltPos;
                        // HangHoleP is copied the same way but separately from HangHoleG. The two
                        // lists may have different lengths, and neither count is checked against
                        // Kind.
                        HangHoleP = new List<LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData>();
                        for (int i = 0; i < vobjItem.HangHoleP.Count; i++)
                        {
                            LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData o = vobjItem.HangHoleP[i];
                            LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData p = new LN.MasterDataStore.Records.TempPiecePartsData.HangHoleData(ref o);
                            // As in the girder loop, p is a new object, so later edits to either
                            // HangHole's entries stay on that side.
                            HangHoleP.Add(p);
                        }
                        // HangHolePoint is a value and is copied last; order here does not matter.
                        HangHolePoint = vobjItem.HangHolePoint;

                    }

                    #endregion 初期化
                }


                //========================================================
                // 既製品ピース情報  1ピース
                //========================================================
                public class BuiltPiece
                {
                    #region 変数宣言

                    /// <summary>
                    /// 配置データ　ユニットコード　（完成品・既製品）
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangBuiltKind Kind;

                    /// <summary>
                    /// 寸法情報　完成品
                    /// </summary>
                    public LN.MasterDataStore.Records.TempPiecePartsData.BuiltReady Ready;

                    /// <summary>
                    /// 寸法情報　PL1 PL現場合わせ寸法情報
                    /// </summary>
                    public LN.MasterDataStore.Records.TempPiecePartsData.BuiltPL1 PL1;

                    /// <summary>
                    /// 寸法情報　吊天端溶接長  計算用
                    /// </summary>
                    public double WeldLen;

                    /// <summary>
                    /// 寸法情報　吊天端面積    計算用
                    /// </summary>
                    public double Area;

                    /// <summary>
                    /// 寸法情報　吊天端質量    計算用
                    /// </summary>
                    public double Mass;

                    /// <summary>
                    /// 配置データ　出力形態
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.OutputMode OutputMode;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public BuiltPiece()
                    {
                        // 配置データ
                        Kind = MasterDataStore.Enums.TempPiece.HangBuiltKind.Ready;

                        // 寸法情報
                        Ready = new TempPiecePartsData.BuiltReady();

                        // As in HangPiece, both Ready and PL1 exist from construction whatever
                        // Kind holds, so neither is null on a new piece.
                        PL1 = new MasterDataStore.Records.TempPiecePartsData.BuiltPL1();

                        // The totals start at 0; this class has no logic that fills them.
                        WeldLen = 0;
                        Area = 0;
                        Mass = 0;
                        // OutputMode starts at Parts.
                        OutputMode = MasterDataStore.Enums.TempPiece.OutputMode.Parts;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public BuiltPiece(ref LN.MasterDataStore.Records.TempPiecePartsData.BuiltPiece vobjItem)
                    {
                        // 配置データ
                        Kind = vobjItem.Kind;

                        // 寸法情報
                        Ready = new TempPiecePartsData.BuiltReady(ref vobjItem.Ready);
                        // PL1 and, on the line above, Ready are rebuilt through their ref copy
                        // constructors, so a BuiltPiece copy owns separate part objects. A null
                        // part in the source throws inside those constructors.
                        PL1 = new LN.MasterDataStore.Records.TempPiecePartsData.BuiltPL1(ref vobjItem.PL1);

                        // The three totals and OutputMode are values, copied as stored rather than
                        // recomputed.
                        WeldLen = vobjItem.WeldLen;
                        Area = vobjItem.Area;
                        Mass = vobjItem.Mass;

                        OutputMode = vobjItem.OutputMode;

                    }

                    #endregion 初期化
                }



                //========================================================
                // 既製品情報
                //========================================================
                public class BuiltReady
                {
                    #region 変数宣言
                    /// <summary>
                    /// 寸法情報　完成品　Ｗ寸法
                    /// </summary>
                    public double Width;

                    /// <summary>
                    /// 寸法情報　完成品　Ｈ寸法
                    /// </summary>
                    public double Height;

                    /// <summary>
                    /// 寸法情報　完成品　Ｒ寸法
                    /// </summary>
                    public double Rad;

                    /// <summary>
                    /// 寸法情報　完成品　寸法
                    /// </summary>
                    public double Diameter;

                    /// <summary>
                    /// 寸法情報　切り欠き
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HangBuiltSlit Slit;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public BuiltReady()
                    {
                        Width = 0;
                        Height = 0;
                        Rad = 0;
                        Diameter = 0;
                        // Slit starts at None2, and the four sizes start at 0.
                        Slit = MasterDataStore.Enums.TempPiece.HangBuiltSlit.None2;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public BuiltReady(ref LN.MasterDataStore.Records.TempPiecePartsData.BuiltReady vobjItem)
                    {
                        // All five members are values, copied directly, so the copy is
                        // independent. HangPiece and BuiltPiece call this for their Ready part, so
                        // a null Ready in their source throws here.
                        Width = vobjItem.Width;
                        Height = vobjItem.Height;
                        Rad = vobjItem.Rad;
                        Diameter = vobjItem.Diameter;
                        Slit = vobjItem.Slit;
                    }
                    #endregion 初期化
                }



                //========================================================
                // 既製品PL情報
                //========================================================
                public class BuiltPL1
                {
                    #region 変数宣言
                    /// <summary>
                    /// 寸法情報　PL1 長さ
                    /// </summary>
                    public double PLHeight;

                    /// <summary>
                    /// 寸法情報　PL1 幅（Ｗ寸法）
                    /// </summary>
                    public double PLWidth;

                    /// <summary>
                    /// 寸法情報　PL1 寸法（Ｏ寸法）
                    /// </summary>
                    public double Diameter;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public BuiltPL1()
                    {
                        // 配置データ
                        PLHeight = 0;
                        // All three sizes start at 0; nothing relates PLHeight, PLWidth and
                        // Diameter to one another here.
                        PLWidth = 0;
                        Diameter = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public BuiltPL1(ref LN.MasterDataStore.Records.TempPiecePartsData.BuiltPL1 vobjItem)
                    {
                        // HangPiece and BuiltPiece call this for their PL1 part. The three members
                        // are values, so the copy is independent; a null source throws at the
                        // first read.
                        PLHeight = vobjItem.PLHeight;
                        PLWidth = vobjItem.PLWidth;
                        Diameter = vobjItem.Diameter;
                    }
                    #endregion 初期化
                }



                //========================================================
                // ボルトセット情報
                //========================================================
                public class HoleSet
                {
                    #region 変数宣言
                    /// <summary>
                    /// 配置データ　図形種類　（孔、ボルト）
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HoleSetKind Kind;

                    /// <summary>
                    /// 配置データ　ボルト種別    
                    /// </summary>
                    public int BoltKind;

                    /// <summary>
                    /// 寸法情報   ボルト径 頭部径ではありません
                    /// </summary>
                    public double Diameter;

                    /// <summary>
                    /// 寸法情報   下穴径
                    /// </summary>
                    public double DrillDia;

                    /// <summary>
                    /// 寸法情報  ボルト長
                    /// </summary>
                    public double BoltLength;

                    /// <summary>
                    /// 配置データ 配置水平個
                    /// </summary>
                    public int H_Count;

                    /// <summary>
                    /// 配置データ 配置垂直個
                    /// </summary>
                    public int V_Count;

                    /// <summary>
                    /// 配置データ 水平ピッチ芯寸法
                    /// </summary>
                    public double H_Dist_BtoB;

                    /// <summary>
                    /// 配置データ 垂直ピッチ芯寸法
                    /// </summary>
                    public double V_Dist_BtoB;

                    /// <summary>
                    /// 配置データ 始点座標
                    /// </summary>
                    public double Pos_X;

                    /// <summary>
                    /// 配置データ 始点座標
                    /// </summary>
                    public double Pos_Y;

                    /// <summary>
                    /// 配置データ　孔コード
                    /// </summary>
                    public int GroupID;

                    /// <summary>
                    ///  Ｕ型アンカーボルト情報
                    /// </summary>
                    public LN.MasterDataStore.Records.TempPiecePartsData.HoleSetAnchorBolt AnchorBolt;

                    /// <summary>
                    /// 配置データ　孔形状種類
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.HoleShape HoleShape;

                    /// <summary>
                    /// 配置データ　孔形状 幅
                    /// </summary>
                    public double HoleWidth;

                    /// <summary>
                    /// 配置データ　孔形状 角度
                    /// </summary>
                    public double HoleAngle;

                    /// <summary>
                    /// 配置データ　孔形状 角R
                    /// </summary>
                    public double HoleRectR;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public HoleSet()
                    {
                        // Kind starts at Hole and HoleShape at Circ. Counts, pitches, the start
                        // point, BoltKind and GroupID all start at 0.
                        Kind = MasterDataStore.Enums.TempPiece.HoleSetKind.Hole;
                        BoltKind = 0;
                        Diameter = 0;
                        // Only DrillDia starts at double.MaxValue; HoleSetAnchorBolt.DrillDia
                        // starts at 0. Code that compares or scales DrillDia must handle that
                        // starting value apart: DrillDia / 2 is still about 9e307 rather than a
                        // usable size, and DrillDia * 2 is PositiveInfinity.
                        DrillDia = double.MaxValue;
                        BoltLength = 0;
                        // H_Count and V_Count are plain ints starting at 0; negative values are
                        // not rejected here.
                        H_Count = 0;
                        V_Count = 0;
                        H_Dist_BtoB = 0;
                        V_Dist_BtoB = 0;
                        Pos_X = 0;
                        Pos_Y = 0;
                        GroupID = 0;

                        // AnchorBolt is created even though Kind starts at Hole, so its members
                        // can be read on any new set.
                        AnchorBolt = new TempPiecePartsData.HoleSetAnchorBolt();

                        // The shape starts as Circ, with width, angle and corner radius at 0.
                        HoleShape = MasterDataStore.Enums.TempPiece.HoleShape.Circ;
                        HoleWidth = 0;
                        HoleAngle = 0;
                        HoleRectR = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HoleSet(ref LN.MasterDataStore.Records.TempPiecePartsData.HoleSet vobjItem)
                    {
                        // 配置データ
                        Kind = vobjItem.Kind;
                        BoltKind = vobjItem.BoltKind;
                        Diameter = vobjItem.Diameter;

                        // DrillDia is copied as stored, so an untouched double.MaxValue carries
                        // over to the copy.
                        DrillDia = vobjItem.DrillDia;
                        BoltLength = vobjItem.BoltLength;
                        H_Count = vobjItem.H_Count;
                        V_Count = vobjItem.V_Count;
                        H_Dist_BtoB = vobjItem.H_Dist_BtoB;
                        V_Dist_BtoB = vobjItem.V_Dist_BtoB;
                        Pos_X = vobjItem.Pos_X;
                        Pos_Y = vobjItem.Pos_Y;
                        // GroupID is a plain int copied as is; nothing here checks it against any
                        // HoleSetGroup.
                        GroupID = vobjItem.GroupID;


                        // AnchorBolt is rebuilt through the HoleSetAnchorBolt ref copy
                        // constructor, so the copy owns its own anchor-bolt object. A null
                        // AnchorBolt in the source throws there.
                        AnchorBolt = new TempPiecePartsData.HoleSetAnchorBolt(ref vobjItem.AnchorBolt);

                        // The shape fields are copied whatever HoleShape is, so width, angle and
                        // corner radius keep their values even when the shape is Circ.
                        HoleShape = vobjItem.HoleShape;
                        HoleWidth = vobjItem.HoleWidth;
                        HoleAngle = vobjItem.HoleAngle;
                        HoleRectR = vobjItem.HoleRectR;

                    }


                    #endregion 初期化
                }








                //========================================================
                // ボルトセットグループ
                //========================================================
                public class HoleSetGroup
                {
                    /// <summary>
                    /// 孔座標 1は通し物件コード (未使用)
                    /// </summary>
                    public int ID;

                    /// <summary>
                    /// 孔区分 0は選択のみ (未使用)
                    /// </summary>
                    public int Code;

                    /// <summary>
                    /// 孔区分 名称 (未使用)
                    /// </summary>
                    public string Name;


                    /// <summary>
                    /// 初期化
                    /// </summary>
                    public HoleSetGroup()
                    {
                        // Name starts as an empty string rather than null, so callers can read its
                        // Length on a new group.
                        ID = 0;
                        Code = 0;
                        Name = "";
                    }

                    /// <summary>
                    /// 初期化　コピーコンストラクタ　ref
                    /// </summary>
                    public HoleSetGroup(ref LN.MasterDataStore.Records.TempPiecePartsData.HoleSetGroup vobjItem)
                    {
                        // The ref and plain copy constructors have the same body, and both read
                        // vobjItem with no null check. Name is copied as a reference, which is
                        // enough because a string cannot be changed in place.
                        ID = vobjItem.ID;
                        Code = vobjItem.Code;
                        Name = vobjItem.Name;
                    }

                    /// <summary>
                    /// 初期化　コピーコンストラクタ　通常
                    /// </summary>
                    public HoleSetGroup(LN.MasterDataStore.Records.TempPiecePartsData.HoleSetGroup vobjItem)
                    {
                        // This overload is chosen when the argument is passed without ref. A
                        // caller can copy straight from a value such as a list element or
                        // property, which the ref overload cannot take.
                        ID = vobjItem.ID;
                        Code = vobjItem.Code;
                        Name = vobjItem.Name;
                    }
                }















                //========================================================
                // アンカーボルトセット情報
                //========================================================
                public class HoleSetAnchorBolt
                {
                    #region 変数宣言
                    /// <summary>
                    /// ボルト種別
                    /// </summary>
                    public int BoltKind;

                    /// <summary>
                    /// アンカーボルト規格
                    /// </summary>
                    public int BoltStd;

                    /// <summary>
                    /// ボルト径
                    /// </summary>
                    public double BoltDia;

                    /// <summary>
                    /// 下穴径
                    /// </summary>
                    public double DrillDia;

                    /// <summary>
                    /// ボルト形状
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.BoltShape BoltShape;

                    /// <summary>
                    /// L1
                    /// </summary>
                    public double BoltL1;

                    /// <summary>
                    /// L2
                    /// </summary>
                    public double BoltL2;

                    /// <summary>
                    /// L3
                    /// </summary>
                    public double BoltL3;

                    /// <summary>
                    /// D
                    /// </summary>
                    public double BoltD;

                    /// <summary>
                    /// 計画用ボルト長
                    /// </summary>
                    public double BoltLength;

                    /// <summary>
                    /// ボルト長さInput方法
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.BoltLInput BoltLInput;

                    /// <summary>
                    /// L1-手入力
                    /// </summary>
                    public double BoltLInput_L1;

                    /// <summary>
                    /// L2-手入力
                    /// </summary>
                    public double BoltLInput_L2;

                    /// <summary>
                    /// L3-手入力
                    /// </summary>
                    public double BoltLInput_L3;

                    /// <summary>
                    /// 帝プレート形状  Add-2015.06.22
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.TeiPlateKind TeiPlateKind;

                    /// <summary>
                    /// 帝プレートマスタの板ID
                    /// </summary>
                    public int BzMatID_TeiPlate;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public HoleSetAnchorBolt()
                    {
                        // All numeric members start at 0, BoltShape at J, BoltLInput at OFF and
                        // TeiPlateKind at Rect.
                        BoltKind = 0;
                        BoltStd = 0;
                        BoltDia = 0;
                        DrillDia = 0;

                        BoltShape = MasterDataStore.Enums.TempPiece.BoltShape.J;
                        BoltL1 = 0;
                        BoltL2 = 0;
                        BoltL3 = 0;
                        BoltD = 0;
                        // BoltLength is stored, not computed from BoltL1 to BoltL3 or BoltD.
                        // Nothing here keeps them consistent, so each must be set.
                        BoltLength = 0;

                        // The hand-entered lengths BoltLInput_L1 to BoltLInput_L3 are kept apart
                        // from BoltL1 to BoltL3. This class does not choose between them by
                        // BoltLInput; both sets are stored and copied.
                        BoltLInput = MasterDataStore.Enums.TempPiece.BoltLInput.OFF;
                        BoltLInput_L1 = 0;
                        BoltLInput_L2 = 0;
                        BoltLInput_L3 = 0;


                        // TeiPlateKind and BzMatID_TeiPlate start at Rect and 0.
                        TeiPlateKind = MasterDataStore.Enums.TempPiece.TeiPlateKind.Rect;
                        BzMatID_TeiPlate = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HoleSetAnchorBolt(ref LN.MasterDataStore.Records.TempPiecePartsData.HoleSetAnchorBolt vobjItem)
                    {
                        // Every member is a value, so the copy is independent. HoleSet's copy
                        // constructor calls this for its AnchorBolt, so a null AnchorBolt in a
                        // source HoleSet throws here.
                        BoltKind = vobjItem.BoltKind;
                        BoltStd = vobjItem.BoltStd;
                        BoltDia = vobjItem.BoltDia;
                        DrillDia = vobjItem.DrillDia;

                        BoltShape = vobjItem.BoltShape;
                        BoltL1 = vobjItem.BoltL1;
                        BoltL2 = vobjItem.BoltL2;
                        BoltL3 = vobjItem.BoltL3;
                        BoltD = vobjItem.BoltD;
                        BoltLength = vobjItem.BoltLength;

                        // The input mode and both sets of lengths are copied together, so the copy
                        // keeps every value the source held whatever the mode.
                        BoltLInput = vobjItem.BoltLInput;
                        BoltLInput_L1 = vobjItem.BoltLInput_L1;
                        BoltLInput_L2 = vobjItem.BoltLInput_L2;
                        BoltLInput_L3 = vobjItem.BoltLInput_L3;


                        // The plate kind and its material ID are copied as plain values.
                        TeiPlateKind = vobjItem.TeiPlateKind;
                        BzMatID_TeiPlate = vobjItem.BzMatID_TeiPlate;
                    }
                    #endregion 初期化
                }





                //========================================================
                // ハイステージ用
                //========================================================
                public class HighStage
                {
                    #region 変数宣言
                    /// <summary>
                    /// 寸法情報　PLの幅
                    /// </summary>
                    public double Width;

                    /// <summary>
                    /// 寸法情報　PLの長さ
                    /// </summary>
                    public double PLHeight;

                    /// <summary>
                    /// ボルト計画情報　ボルトのMAST値
                    /// </summary>
                    public int BoltKind;

                    /// <summary>
                    /// ボルト計画情報　ボルトの直径
                    /// </summary>
                    public double BoltDiameter;

                    /// <summary>
                    /// ボルト計画情報　ボルトの長さ
                    /// </summary>
                    public double BoltLength;

                    /// <summary>
                    /// ボルト計画情報　下端からの長さ
                    /// </summary>
                    public double BoltBottomSpan;

                    /// <summary>
                    /// ボルト計画情報　ボルト間隔
                    /// </summary>
                    public double BoltSpan;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public HighStage()
                    {
                        // All seven members start at 0. BoltKind is an int code and BoltDiameter a
                        // separate double; nothing here derives one from the other.
                        Width = 0;
                        PLHeight = 0;
                        BoltKind = 0;
                        BoltDiameter = 0;
                        BoltLength = 0;
                        BoltBottomSpan = 0;
                        BoltSpan = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public HighStage(ref LN.MasterDataStore.Records.TempPiecePartsData.HighStage vobjItem)
                    {
                        // The plate sizes are plain values; a null vobjItem throws at the Width
                        // read.
                        Width = vobjItem.Width;
                        PLHeight = vobjItem.PLHeight;

                        // The bolt plan is copied as stored. Nothing here checks BoltBottomSpan or
                        // BoltSpan against PLHeight.
                        BoltKind = vobjItem.BoltKind;
                        BoltDiameter = vobjItem.BoltDiameter;
                        BoltLength = vobjItem.BoltLength;
                        BoltBottomSpan = vobjItem.BoltBottomSpan;
                        BoltSpan = vobjItem.BoltSpan;
                    }

                    #endregion 初期化
                }





                //========================================================
                // 落下防止用
                //========================================================
                public class FallStop
                {
                    #region 変数宣言

                    /// <summary>
                    /// 配置データ　ユニットコード　（柱・基拠）
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.FallStopKind Kind;

                    /// <summary>
                    /// 寸法情報　柱タイプ（Gap寸法）
                    /// </summary>
                    public double Gap;

                    /// <summary>
                    /// 寸法情報　PL　立ち上がり高さ
                    /// </summary>
                    public double Height;

                    /// <summary>
                    /// 寸法情報　PL　横幅
                    /// </summary>
                    public double Width;

                    /// <summary>
                    /// 寸法情報　PL　ボルト用空き　
                    /// </summary>
                    public double HolePosX;

                    /// <summary>
                    /// 寸法情報　PL　ボルト用空き　
                    /// </summary>
                    public double HolePosY;

                    /// <summary>
                    /// 寸法情報　PL　立ち上がりカット寸法　
                    /// </summary>
                    public double CutWidth;

                    /// <summary>
                    /// 寸法情報　ボルト　半径
                    /// </summary>
                    public double Rad;

                    /// <summary>
                    /// 寸法情報　ボルト　直径
                    /// </summary>
                    public double Dia;

                    /// <summary>
                    /// 寸法情報　ボルト　Ｌ寸法
                    /// </summary>
                    public double Pos;

                    /// <summary>
                    /// 集計情報　溶接長
                    /// </summary>
                    public double WeldLen;

                    /// <summary>
                    /// 集計情報　擦り板幅　床用全周は擦り板の周長
                    /// </summary>
                    public double RideWidth;

                    /// <summary>
                    /// 集計情報　面積
                    /// </summary>
                    public double Area;

                    /// <summary>
                    /// 集計情報　質量
                    /// </summary>
                    public double Mass;

                    /// <summary>
                    /// 出力形態
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.OutputMode OutputMode;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public FallStop()
                    {
                        // 配置データ
                        Kind = MasterDataStore.Enums.TempPiece.FallStopKind.Column;

                        // Kind starts at Column and every size at 0. Rad and Dia are stored
                        // separately and neither is derived from the other, so a piece can hold a
                        // Rad that is not half its Dia.
                        Gap = 0;
                        Height = 0;
                        Width = 0;
                        HolePosX = 0;
                        HolePosY = 0;
                        CutWidth = 0;
                        Rad = 0;
                        Dia = 0;
                        Pos = 0;

                        // The totals WeldLen, RideWidth, Area and Mass start at 0; this class
                        // never computes them.
                        WeldLen = 0;
                        RideWidth = 0;
                        Area = 0;
                        Mass = 0;
                        // OutputMode starts at Parts, as in HangPiece and BuiltPiece.
                        OutputMode = MasterDataStore.Enums.TempPiece.OutputMode.Parts;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public FallStop(ref LN.MasterDataStore.Records.TempPiecePartsData.FallStop vobjItem)
                    {
                        // 配置データ
                        Kind = vobjItem.Kind;

                        // 寸法情報
                        Gap = vobjItem.Gap;
                        // All members are values, copied in declaration order. A null vobjItem
                        // throws at the Kind read above.
                        Height = vobjItem.Height;
                        Width = vobjItem.Width;
                        HolePosX = vobjItem.HolePosX;
                        HolePosY = vobjItem.HolePosY;
                        CutWidth = vobjItem.CutWidth;
                        Rad = vobjItem.Rad;
                        Dia = vobjItem.Dia;
                        Pos = vobjItem.Pos;

                        // The totals are copied rather than recomputed, so a copy carries whatever
                        // totals the source held at that moment.
                        WeldLen = vobjItem.WeldLen;
                        RideWidth = vobjItem.RideWidth;
                        Area = vobjItem.Area;
                        Mass = vobjItem.Mass;

                        OutputMode = vobjItem.OutputMode;

                    }
                    #endregion 初期化
                }



                //========================================================
                // ライフラインピース情報  1ピース
                //========================================================
                public class LifelinePiece
                {
                    #region 変数宣言

                    /// <summary>
                    /// Kind is stored next to both a Hook part and a U part; nothing in this class
                    /// ties which part is filled to Kind.
                    /// </summary>
                    public LN.MasterDataStore.Enums.TempPiece.LifelineKind Kind;
                    public LN.MasterDataStore.Records.TempPiecePartsData.LifelineHook Hook;
                    public LN.MasterDataStore.Records.TempPiecePartsData.LifelineU U;
                    public double WeldLen;
                    public double Area;
                    public double Mass;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public LifelinePiece()
                    {
                        // Both Hook and U are created whatever Kind holds, so neither is null on a
                        // new piece.
                        Kind = MasterDataStore.Enums.TempPiece.LifelineKind.Hook;
                        Hook = new TempPiecePartsData.LifelineHook();
                        U = new TempPiecePartsData.LifelineU();
                        // The totals start at 0 and are not computed here.
                        WeldLen = 0;
                        Area = 0;
                        Mass = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public LifelinePiece(ref LN.MasterDataStore.Records.TempPiecePartsData.LifelinePiece vobjItem)
                    {
                        Kind = vobjItem.Kind;

                        // Hook and U are rebuilt through their ref copy constructors, so the copy
                        // owns separate part objects. A null part in the source throws inside
                        // those constructors.
                        Hook = new TempPiecePartsData.LifelineHook(ref vobjItem.Hook);
                        U = new TempPiecePartsData.LifelineU(ref vobjItem.U);

                        // The totals are values, copied as stored.
                        WeldLen = vobjItem.WeldLen;
                        Area = vobjItem.Area;
                        Mass = vobjItem.Mass;
                    }

                    #endregion 初期化
                }




                //========================================================
                // ライフラインピース情報  1ピース   Ｆ
                //========================================================
                public class LifelineHook
                {
                    #region 変数宣言
                    /// <summary>
                    /// Three plain sizes for the hook part; none is derived from another.
                    /// </summary>
                    public double Len;
                    public double Height;
                    public double Rad;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public LifelineHook()
                    {
                        // All three sizes start at 0.
                        Len = 0;
                        Height = 0;
                        Rad = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public LifelineHook(ref LN.MasterDataStore.Records.TempPiecePartsData.LifelineHook vobjItem)
                    {
                        // The sizes are values, so the copy is independent. LifelinePiece calls
                        // this for its Hook part, so a null Hook there throws at this read.
                        Len = vobjItem.Len;
                        Height = vobjItem.Height;
                        Rad = vobjItem.Rad;

                    }
                    #endregion 初期化
                }




                //========================================================
                // ライフラインピース情報  1ピース   Ｕ
                //========================================================
                public class LifelineU
                {
                    #region 変数宣言

                    /// <summary>
                    /// Three plain sizes for the U part; Rad is stored on its own and not derived
                    /// from Len1 or Len2.
                    /// </summary>
                    public double Len1;
                    public double Len2;
                    public double Rad;
                    #endregion 変数宣言



                    #region 初期化
                    /// <summary>
                    /// 初期化　
                    /// </summary>
                    public LifelineU()
                    {
                        // All three sizes start at 0.
                        Len1 = 0;
                        Len2 = 0;
                        Rad = 0;
                    }



                    /// <summary>
                    /// 初期化　コピーコンストラクタ
                    /// </summary>
                    public LifelineU(ref LN.MasterDataStore.Records.TempPiecePartsData.LifelineU vobjItem)
                    {
                        // The sizes are values, so the copy is independent. LifelinePiece calls
                        // this for its U part, so a null U there throws at this read.
                        Len1 = vobjItem.Len1;
                        Len2 = vobjItem.Len2;
                        Rad = vobjItem.Rad;

                    }
                    #endregion 初期化
                }
            }
        }
    }
}
