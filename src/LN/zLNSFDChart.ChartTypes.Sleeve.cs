/*
 * Holds the sleeve data kept by the chart: a Sleeve record that owns an ordered list of SleevePL
 * plate entries, and a flat CsvRecord row whose columns are all strings. Sleeve and SleevePL can
 * each be built blank, built from another instance by a copy constructor, or copied into an
 * existing target through Copy(ref). Copying a Sleeve gives the target its own pipe Material, a
 * new plate list and new plate objects, while the Basis, Floor and Paint members go through their
 * own Copy methods. Sleeve equality checks a chosen subset of fields plus the plates position by
 * position. CsvRecord only starts every column as an empty string and copies all of them across.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;

namespace LN
{
    public partial class zLNSFDChart : IDisposable
    {
        public static partial class ChartTypes
        {
            #region Sleeve
            public partial class SleevePL : IDLCopy<SleevePL>
            {
                /// <summary>
                /// Starts a plate with zero id, sizes and count, an empty symbol, Side None and its
                /// own blank Material. Shape starts as Angle rather than a "none" value, so a blank
                /// plate already passes any test for an Angle plate.
                /// </summary>
                public SleevePL()
                {
                    SleeveId = 0;
                    Fugou = "";
                    Side = MasterDataStore.Enums.Sleeve.Side.None;
                    Shape = MasterDataStore.Enums.Sleeve.Shape.Angle;
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();
                    PLHeight = 0;
                    PLWidth = 0;
                    Num = 0;
                }

                /// <summary>
                /// Writes this plate's values into an existing target. It only sets members of the
                /// target and never replaces the reference, so the caller's object changes in
                /// place. A null target fails on the first assignment.
                /// </summary>
                public void Copy(ref SleevePL robjItem)
                {
                    robjItem.SleeveId = SleeveId;
                    robjItem.Fugou = Fugou;
                    robjItem.Side = Side;
                    robjItem.Shape = Shape;
                    // The target gets a new Material instance built from this one instead of
                    // sharing the reference, so swapping or changing the target's material object
                    // later does not touch this plate's field.
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(BzMatInfo);
                    robjItem.PLHeight = PLHeight;
                    robjItem.PLWidth = PLWidth;
                    robjItem.Num = Num;
                }

                /// <summary>
                /// Sets the same eight members as Copy, in the same way, so the two routes give the
                /// same result. A member added to the class has to be added to both, or one kind of
                /// copy will leave it at its default. A null argument throws on the first read.
                /// </summary>
                public SleevePL(SleevePL vobjData)
                {
                    SleeveId = vobjData.SleeveId;
                    Fugou = vobjData.Fugou;
                    Side = vobjData.Side;
                    Shape = vobjData.Shape;
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(vobjData.BzMatInfo);
                    PLHeight = vobjData.PLHeight;
                    PLWidth = vobjData.PLWidth;
                    Num = vobjData.Num;
                }
            }
            /// <summary>ベース情報の一時保管</summary>
            public class Sleeve : IDLCopy<Sleeve>
            {
                /// <summary>キーとなるID</summary>
                public int MasterId;
                /// <summary>直径</summary>
                public double Diameter;
                /// <summary>スリーブサイズ</summary>
                public double SleeveMstSize;
                /// <summary>記号</summary>
                public string Fugou;
                /// <summary>箇所数</summary>
                public int Location;

                /// <summary>区画</summary>
                public Basis AreaData;
                /// <summary>ノード</summary>
                public Basis Node;
                /// <summary>グループ記号</summary>
                public Basis Group;
                /// <summary>工区</summary>
                public Basis Build;
                /// <summary>船</summary>
                public Basis Ship;
                /// <summary>フロア情報</summary>
                public Floor Floor;
                /// <summary>摂付要領</summary>
                public Basis Setu;
                /// <summary>塗装情報</summary>
                public Paint Paint;

                /// <summary>材料情報（パイプ）</summary>
                public SteelFrame.BarModel.BarTypes.Material BzMatInfoPipe;
                /// <summary>パイプの長さ</summary>
                public double Length_Pipe;

                /// <summary>
                /// The field has the same name as the type. Inside Sleeve, "new
                /// List&lt;SleevePL&gt;" and "SleevePL outSleevePL" refer to the type, while
                /// "SleevePL.Count" and "SleevePL[i]" refer to this field. The plates are kept in
                /// list order, and Equals compares them by index.
                /// </summary>
                public List<SleevePL> SleevePL;

                /// <summary>
                /// Gives every reference field a non-null instance. Copy, the copy constructor and
                /// Equals all dereference these fields without null checks, and the copy
                /// constructor calls this constructor first so its Copy targets exist.
                /// </summary>
                public Sleeve()
                {
                    MasterId = 0;
                    Diameter = 0;
                    SleeveMstSize = 0;
                    Fugou = "";
                    Location = 0;
                    AreaData = new Basis();
                    Node = new Basis();
                    Group = new Basis();
                    Build = new Basis();
                    Ship = new Basis();
                    Floor = new Floor();
                    Setu = new Basis();
                    Paint = new Paint();
                    BzMatInfoPipe = new SteelFrame.BarModel.BarTypes.Material();
                    Length_Pipe = 0;
                    SleevePL = new List<SleevePL>();
                }

                /// <summary>
                /// Fills an existing Sleeve from this one. Scalars are assigned directly, and the
                /// eight Basis, Floor and Paint members are passed by ref into their own Copy
                /// methods, so the target's fields must be non-null, as the default constructor
                /// makes them.
                /// </summary>
                public void Copy(ref Sleeve robjItem)
                {
                    robjItem.MasterId = MasterId;
                    robjItem.Diameter = Diameter;
                    robjItem.SleeveMstSize = SleeveMstSize;
                    robjItem.Fugou = Fugou;
                    robjItem.Location = Location;
                    this.AreaData.Copy(ref robjItem.AreaData);
                    this.Node.Copy(ref robjItem.Node);
                    this.Group.Copy(ref robjItem.Group);
                    this.Build.Copy(ref robjItem.Build);
                    this.Ship.Copy(ref robjItem.Ship);
                    this.Floor.Copy(ref robjItem.Floor);
                    this.Setu.Copy(ref robjItem.Setu);
                    this.Paint.Copy(ref robjItem.Paint);
                    // The target gets a new Material instance built from the pipe material rather
                    // than a shared reference.
                    robjItem.BzMatInfoPipe = new SteelFrame.BarModel.BarTypes.Material(BzMatInfoPipe);
                    robjItem.Length_Pipe = Length_Pipe;

                    // The target gets a fresh list instead of having its old one cleared, so
                    // anything still holding the target's previous list keeps it unchanged. Each
                    // plate is rebuilt with the SleevePL copy constructor in source order, so
                    // index j in the copy matches index j in the source. Given an empty source
                    // list, the target ends up with an empty list, not null.
                    robjItem.SleevePL = new List<SleevePL>();
                    for (int i = 0; i < SleevePL.Count; i++)
                    {
                        SleevePL outSleevePL = new SleevePL(SleevePL[i]);
                        robjItem.SleevePL.Add(outSleevePL);
                    }
                }

                /// <summary>
                /// Builds a detached copy of the scalar fields, the pipe material and the plate
                /// list, so changes to the copy's plates or material do not reach the source. The
                /// Basis, Floor and Paint fields are filled through their own Copy methods.
                /// </summary>
                public Sleeve(Sleeve vobjData) : this()
                {
                    MasterId = vobjData.MasterId;
                    Diameter = vobjData.Diameter;
                    SleeveMstSize = vobjData.SleeveMstSize;
                    Fugou = vobjData.Fugou;
                    Location = vobjData.Location;
                    // These Copy calls fill the instances that this() has just created. Without
                    // that chained call the fields would be null when passed in.
                    vobjData.AreaData.Copy(ref AreaData);
                    vobjData.Node.Copy(ref Node);
                    vobjData.Group.Copy(ref Group);
                    vobjData.Build.Copy(ref Build);
                    vobjData.Ship.Copy(ref Ship);
                    vobjData.Floor.Copy(ref Floor);
                    vobjData.Setu.Copy(ref Setu);
                    vobjData.Paint.Copy(ref Paint);
                    BzMatInfoPipe = new SteelFrame.BarModel.BarTypes.Material(vobjData.BzMatInfoPipe);
                    Length_Pipe = vobjData.Length_Pipe;
                    // Replaces the list made by this() with one holding a new SleevePL for each
                    // source plate in the same order. Equals can then match the copy against its
                    // source plate by plate.
                    SleevePL = new List<SleevePL>();
                    for (int i = 0; i < vobjData.SleevePL.Count; i++)
                    {
                        SleevePL outSleevePL = new SleevePL(vobjData.SleevePL[i]);
                        SleevePL.Add(outSleevePL);
                    }
                }
                /// <summary>
                /// Returns the same value for every instance. This stays consistent with Equals
                /// whatever fields it compares, because objects that compare equal must hash alike.
                /// Hash-based collections therefore separate sleeves only through Equals.
                /// </summary>
                public override int GetHashCode()
                {
                    return 0;
                }

                /// <summary>
                /// Treats two sleeves as equal when the master id, diameter, size, symbol, pipe
                /// material and plate count match and every plate matches the plate at the same
                /// index. Location, Length_Pipe and the area, node, group, build, ship, floor, setu
                /// and paint members are not compared, so sleeves that differ only in those count
                /// as equal.
                /// </summary>
                public override bool Equals(object obj)
                {
                    // Casts directly, so an argument of another type raises InvalidCastException.
                    // A null argument passes the cast and then raises NullReferenceException when
                    // T.MasterId is read; neither case returns false.
                    zLNSFDChart.ChartTypes.Sleeve T = (zLNSFDChart.ChartTypes.Sleeve)obj;
                    // Doubles are compared with exact ==. A diameter computed as 0.1 + 0.2 does
                    // not equal a stored 0.3, because the sum is 0.30000000000000004. Materials
                    // count as equal when CompareTo returns 0. The count check comes first so the
                    // loop below can index T.SleevePL safely.
                    if (MasterId == T.MasterId &&
                        Diameter == T.Diameter &&
                        SleeveMstSize == T.SleeveMstSize &&
                        Fugou == T.Fugou &&
                        BzMatInfoPipe.CompareTo(T.BzMatInfoPipe) == 0 &&
                        SleevePL.Count == T.SleevePL.Count)
                    {
                        // Plates are matched by position, not as a set. Lists [A, B] and [B, A]
                        // compare unequal at j = 0 unless A and B agree on every compared field.
                        for (int j = 0; j < SleevePL.Count; j++)
                        {
                            // Each plate is checked on symbol, side, shape, material and both
                            // dimensions. SleeveId and Num are not compared, so plates that differ
                            // only in id or count still match.
                            if (!(
                                SleevePL[j].Fugou == T.SleevePL[j].Fugou &&
                                SleevePL[j].Side == T.SleevePL[j].Side &&
                                SleevePL[j].Shape == T.SleevePL[j].Shape &&
                                SleevePL[j].BzMatInfo.CompareTo(T.SleevePL[j].BzMatInfo) == 0 &&
                                SleevePL[j].PLHeight == T.SleevePL[j].PLHeight &&
                                SleevePL[j].PLWidth == T.SleevePL[j].PLWidth))
                            {
                                return false;
                            }
                        }
                        // Reached when every pair matched. Two sleeves with empty plate lists skip
                        // the loop and are equal if their scalar fields and pipe material match.
                        return true;
                    }
                    // Any mismatch in the scalar fields, the pipe material or the plate count ends
                    // here without looking at the plates.
                    return false;
                }
            }
            #endregion

            #region TTK用のデータフォーマット
            /// <summary>
            /// 各項目数、並び順は確定
            /// バウの指示書ではここに記載している項目名を利用しているが
            /// 最終的な出力やバウの読み込みにはこちらの項目名は使わない
            /// </summary>
            public class CsvRecord
            {
                /// <summary>
                /// All 88 columns are strings, so numbers, dates and flags are kept as text and any
                /// parsing or formatting happens outside this class. The declaration order below is
                /// the only place the column order is written down in this class.
                /// </summary>
                public string PlanMatChangeNum; //計画取替番号
                public string MatArrangeNum; //材料整理番号
                public string ArrangeNumAddNo; //整理番号付番
                public string PartsNo; //部品番号
                public string WorkSlipPubNum; //作業伝票発行番号
                public string CutSlipArrangeNum; //切断伝票整理番号
                public string PlanLot; //計画ロット
                public string DnFirst; //DN1
                public string DnSecond; //DN2
                public string KoujiNumber; //工事番号
                public string ProLot; //生産ロット
                public string MatType; //材料種類
                public string MatMark; //材料記号
                public string PartsName; //部品名称
                public string PanelMark; //パネルマーク
                public string SubPanelMark; //サブパネルマーク
                public string Del; //削除
                public string RefNum; //参考用（表示のみ）
                public string PartsUse; //部品用途
                public string PartsMark; //部品記号
                public string StdName; //規格名称
                public string KindName; //種類名称
                public string PLThick; //板厚
                public string Width; //幅
                public string Thick1; //厚さ１
                public string Thick2; //厚さ２
                public string Length; //長さ
                public string Quantity; //員数
                public string MassSimple; //単重概略
                public string Mass; //単重
                public string Num; //本数
                public string InzuAll; //総員数
                public string MassAll; //総重量
                public string Face; //表面数
                public string Kegaki; //ケガキ
                public string CutPrecision; //切断精度
                public string CutSpe; //切断機器スペック
                public string CutMachine; //切断機器
                public string CutMethod; //切断方法
                public string KegakiMethod; //ケガキ方法
                public string KakouInfo; //加工情報
                public string PartKakouPlan; //部品加工計画
                public string DcFirst; //DC1
                public string LegSize; //脚長
                public string Angle; //角度
                public string Direction; //方向
                public string SlopeL; //勾配左
                public string SlopeR; //勾配右
                public string Corner1A; //曲面角取１－１
                public string Corner1B; //曲面角取１－２
                public string Corner2A; //曲面角取２－１
                public string Corner2B; //曲面角取２－２
                public string Corner3A; //曲面角取３－１
                public string Corner3B; //曲面角取３－２
                public string Corner4A; //曲面角取４－１
                public string Corner4B; //曲面角取４－２
                public string ExtDia; //外形寸法
                public string Hole1; //孔径１
                public string Hole2; //孔径２
                public string Hole3; //孔径３
                public string HoleCnt1; //孔数１
                public string HoleCnt2; //孔数２
                public string HoleCnt3; //孔数３
                public string CutFact; //切断面部品番号
                public string PurDivision; //購入区分
                public string CLDivision; //L／D区分
                public string ProDivision; //生産区分
                public string Bolt; //ボルト
                public string PlanSepMass; //計画分割単重
                public string PlanMass; //計画単重
                public string DeliDesignate; //納入先指定
                public string DeliSite; //納入場所
                public string StockNum; //ストック本数
                public string Memo; //メモ
                public string Fugou; //DSN付号
                public string KindCord; //種類コード
                public string StdCord; //規格コード
                public string SubClass; //小分類
                public string MatCharact; //材料特性
                public string InstMat; //据付材料
                public string OrderDate; //受注日
                public string OrderFlg; //受注フラグ
                public string DeliDate; //納入指定日
                public string TotalDisInzu; //総払出員数
                public string ExtraEx; //拡張項目
                public string DmFirst; //材料コードママ
                public string DmSecond; //曲面情報
                public string DmThird; //その他情報

                /// <summary>
                /// Every column starts as an empty string rather than null, so a new record can be
                /// joined, compared or written out without null checks, and any column left unset
                /// comes out empty.
                /// </summary>
                public CsvRecord()
                {
                    PlanMatChangeNum = ""; //計画取替番号
                    MatArrangeNum = ""; //材料整理番号
                    ArrangeNumAddNo = ""; //整理番号付番
                    PartsNo = ""; //部品番号
                    WorkSlipPubNum = ""; //作業伝票発行番号
                    CutSlipArrangeNum = ""; //切断伝票整理番号
                    PlanLot = ""; //計画ロット
                    DnFirst = ""; //DN1
                    DnSecond = ""; //DN2
                    KoujiNumber = ""; //工事番号
                    ProLot = ""; //生産ロット
                    MatType = ""; //材料種類
                    MatMark = ""; //材料記号
                    PartsName = ""; //部品名称
                    PanelMark = ""; //パネルマーク
                    SubPanelMark = ""; //サブパネルマーク
                    Del = ""; //削除
                    RefNum = ""; //参考用（表示のみ）
                    PartsUse = ""; //部品用途
                    PartsMark = ""; //部品記号
                    StdName = ""; //規格名称
                    KindName = ""; //種類名称
                    PLThick = ""; //板厚
                    Width = ""; //幅
                    Thick1 = ""; //厚さ１
                    Thick2 = ""; //厚さ２
                    Length = ""; //長さ
                    Quantity = ""; //員数
                    MassSimple = ""; //単重概略
                    Mass = ""; //単重
                    Num = ""; //本数
                    InzuAll = ""; //総員数
                    MassAll = ""; //総重量
                    Face = ""; //表面数
                    Kegaki = ""; //ケガキ
                    CutPrecision = ""; //切断精度
                    CutSpe = ""; //切断機器スペック
                    CutMachine = ""; //切断機器
                    CutMethod = ""; //切断方法
                    KegakiMethod = ""; //ケガキ方法
                    KakouInfo = ""; //加工情報
                    PartKakouPlan = ""; //部品加工計画
                    DcFirst = ""; //DC1
                    LegSize = ""; //脚長
                    Angle = ""; //角度
                    Direction = ""; //方向
                    SlopeL = ""; //勾配左
                    SlopeR = ""; //勾配右
                    Corner1A = ""; //曲面角取１－１
                    Corner1B = ""; //曲面角取１－２
                    Corner2A = ""; //曲面角取２－１
                    Corner2B = ""; //曲面角取２－２
                    Corner3A = ""; //曲面角取３－１
                    Corner3B = ""; //曲面角取３－２
                    Corner4A = ""; //曲面角取４－１
                    Corner4B = ""; //曲面角取４－２
                    ExtDia = ""; //外形寸法
                    Hole1 = ""; //孔径１
                    Hole2 = ""; //孔径２
                    Hole3 = ""; //孔径３
                    HoleCnt1 = ""; //孔数１
                    HoleCnt2 = ""; //孔数２
                    HoleCnt3 = ""; //孔数３
                    CutFact = ""; //切断面部品番号
                    PurDivision = ""; //購入区分
                    CLDivision = ""; //L／D区分
                    ProDivision = ""; //生産区分
                    Bolt = "";
                    PlanSepMass = ""; //計画分割単重
                    PlanMass = ""; //計画単重
                    DeliDesignate = ""; //納入先指定
                    DeliSite = ""; //納入場所
                    StockNum = ""; //ストック本数
                    Memo = ""; //メモ
                    Fugou = ""; //DSN付号
                    KindCord = ""; //種類コード
                    StdCord = ""; //規格コード
                    SubClass = ""; //小分類
                    MatCharact = ""; //材料特性
                    InstMat = ""; //据付材料
                    OrderDate = ""; //受注日
                    OrderFlg = ""; //受注フラグ
                    DeliDate = ""; //納入指定日
                    TotalDisInzu = ""; //総払出員数
                    ExtraEx = ""; //拡張項目
                    DmFirst = ""; //材料コードママ
                    DmSecond = ""; //曲面情報
                    DmThird = ""; //その他情報
                }
                /// <summary>クラスパスから自身と同じものを作る場合。</summary>
                public CsvRecord(CsvRecord vobjData)
                {
                    // Copies each of the 88 string references one by one. Strings are immutable,
                    // so later changes to either record's fields cannot show through in the other.
                    // A null argument throws on the first read. A column added to the class has to
                    // be added here too, or copies will leave it null.
                    PlanMatChangeNum = vobjData.PlanMatChangeNum; //計画取替番号
                    MatArrangeNum = vobjData.MatArrangeNum; //材料整理番号
                    ArrangeNumAddNo = vobjData.ArrangeNumAddNo; //整理番号付番
                    PartsNo = vobjData.PartsNo; //部品番号
                    WorkSlipPubNum = vobjData.WorkSlipPubNum; //作業伝票発行番号
                    CutSlipArrangeNum = vobjData.CutSlipArrangeNum; //切断伝票整理番号
                    PlanLot = vobjData.PlanLot; //計画ロット
                    DnFirst = vobjData.DnFirst; //DN1
                    DnSecond = vobjData.DnSecond; //DN2
                    KoujiNumber = vobjData.KoujiNumber; //工事番号
                    ProLot = vobjData.ProLot; //生産ロット
                    MatType = vobjData.MatType; //材料種類
                    MatMark = vobjData.MatMark; //材料記号
                    PartsName = vobjData.PartsName; //部品名称
                    PanelMark = vobjData.PanelMark; //パネルマーク
                    SubPanelMark = vobjData.SubPanelMark; //サブパネルマーク
                    Del = vobjData.Del; //削除
                    RefNum = vobjData.RefNum; //参考用（表示のみ）
                    PartsUse = vobjData.PartsUse; //部品用途
                    PartsMark = vobjData.PartsMark; //部品記号
                    StdName = vobjData.StdName; //規格名称
                    KindName = vobjData.KindName; //種類名称
                    PLThick = vobjData.PLThick; //板厚
                    Width = vobjData.Width; //幅
                    Thick1 = vobjData.Thick1; //厚さ１
                    Thick2 = vobjData.Thick2; //厚さ２
                    Length = vobjData.Length; //長さ
                    Quantity = vobjData.Quantity; //員数
                    MassSimple = vobjData.MassSimple; //単重概略
                    Mass = vobjData.Mass; //単重
                    Num = vobjData.Num; //本数
                    InzuAll = vobjData.InzuAll; //総員数
                    MassAll = vobjData.MassAll; //総重量
                    Face = vobjData.Face; //表面数
                    Kegaki = vobjData.Kegaki; //ケガキ
                    CutPrecision = vobjData.CutPrecision; //切断精度
                    CutSpe = vobjData.CutSpe; //切断機器スペック
                    CutMachine = vobjData.CutMachine; //切断機器
                    CutMethod = vobjData.CutMethod; //切断方法
                    KegakiMethod = vobjData.KegakiMethod; //ケガキ方法
                    KakouInfo = vobjData.KakouInfo; //加工情報
                    PartKakouPlan = vobjData.PartKakouPlan; //部品加工計画
                    DcFirst = vobjData.DcFirst; //DC1
                    LegSize = vobjData.LegSize; //脚長
                    Angle = vobjData.Angle; //角度
                    Direction = vobjData.Direction; //方向
                    SlopeL = vobjData.SlopeL; //勾配左
                    SlopeR = vobjData.SlopeR; //勾配右
                    Corner1A = vobjData.Corner1A; //曲面角取１－１
                    Corner1B = vobjData.Corner1B; //曲面角取１－２
                    Corner2A = vobjData.Corner2A; //曲面角取２－１
                    Corner2B = vobjData.Corner2B; //曲面角取２－２
                    Corner3A = vobjData.Corner3A; //曲面角取３－１
                    Corner3B = vobjData.Corner3B; //曲面角取３－２
                    Corner4A = vobjData.Corner4A; //曲面角取４－１
                    Corner4B = vobjData.Corner4B; //曲面角取４－２
                    ExtDia = vobjData.ExtDia; //外形寸法
                    Hole1 = vobjData.Hole1; //孔径１
                    Hole2 = vobjData.Hole2; //孔径２
                    Hole3 = vobjData.Hole3; //孔径３
                    HoleCnt1 = vobjData.HoleCnt1; //孔数１
                    HoleCnt2 = vobjData.HoleCnt2; //孔数２
                    HoleCnt3 = vobjData.HoleCnt3; //孔数３
                    CutFact = vobjData.CutFact; //切断面部品番号
                    PurDivision = vobjData.PurDivision; //購入区分
                    CLDivision = vobjData.CLDivision; //L／D区分
                    ProDivision = vobjData.ProDivision; //生産区分
                    // Bolt is copied like every other column. Its trailing label is absent here
                    // and in the declaration, but its place in the order is still fixed.
                    Bolt = vobjData.Bolt;
                    PlanSepMass = vobjData.PlanSepMass; //計画分割単重
                    PlanMass = vobjData.PlanMass; //計画単重
                    DeliDesignate = vobjData.DeliDesignate; //納入先指定
                    DeliSite = vobjData.DeliSite; //納入場所
                    StockNum = vobjData.StockNum; //ストック本数
                    Memo = vobjData.Memo; //メモ
                    Fugou = vobjData.Fugou; //DSN付号
                    KindCord = vobjData.KindCord; //種類コード
                    StdCord = vobjData.StdCord; //規格コード
                    SubClass = vobjData.SubClass; //小分類
                    MatCharact = vobjData.MatCharact; //材料特性
                    InstMat = vobjData.InstMat; //据付材料
                    OrderDate = vobjData.OrderDate; //受注日
                    OrderFlg = vobjData.OrderFlg; //受注フラグ
                    DeliDate = vobjData.DeliDate; //納入指定日
                    TotalDisInzu = vobjData.TotalDisInzu; //総払出員数
                    ExtraEx = vobjData.ExtraEx; //拡張項目
                    DmFirst = vobjData.DmFirst; //材料コードママ
                    DmSecond = vobjData.DmSecond; //曲面情報
                    DmThird = vobjData.DmThird; //その他情報
                }
            }
            #endregion
        }
    }
}
