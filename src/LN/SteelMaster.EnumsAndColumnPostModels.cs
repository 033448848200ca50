/*
 * Declares the numeric enumerations and constant sets that classify steel master data under
 * SteelMaster.Enums, and the master record classes under SteelMaster.Models that use them. The
 * enums cover member kinds, joint kinds, column-base kinds, parts, braces and SRC options.
 * ComList, Column, Post and Girder derive from DataBase, which holds the shared ID, order, parent,
 * flag, name and memo fields. Each record implements Geometry.IDLCopy through a Copy(ref target)
 * method that writes its fields into an existing target object. A copy constructor first builds a
 * default instance and then has the source copy itself into it, so the field list in Copy decides
 * what a copy carries. In the Copy methods of ComList, Column, Post and ConcreteHole, derived
 * fields are written after DataBase.Copy, and reference members such as MaterialInfo, EPiece,
 * ConcreteHole and FillerSetting get newly constructed objects instead of the source's references.
 */
using System;
using SteelFrame;
using System.Windows.Forms;
using Geometry;

namespace LN
{
    /// <summary>
    /// 物件マスター型参照
    /// </summary>
    public partial class SteelMaster
    {
        /// <summary>
        /// マスター型
        /// </summary>
        public partial class Enums
        {
            /// <summary>
            /// マスター型
            /// </summary>
            public enum MstKind
            {
                /// <summary>
                /// Every member has an explicit number, so casting a MstKind to int gives the
                /// written value. For example, (int)MstKind.Girder is 4. Renumbering a member
                /// changes the result of any cast to or from int, while reordering the lines
                /// changes nothing.
                /// </summary>
                None = 0,

                /// <summary>柱</summary>
                Column = 1,
                /// <summary>間柱</summary>
                Post = 2,
                /// <summary>SRC柱</summary>
                SRCColumn = 3,
                /// <summary>大梁</summary>
                Girder = 4,
                /// <summary>小梁</summary>
                Beam = 5,
                /// <summary>柱脚</summary>
                Base = 6,
                /// <summary>接合部</summary>
                Joint = 7,
                /// <summary>パーツ</summary>
                Parts = 9,
                /// <summary>ブレース</summary>
                Brace = 10,
                /// <summary>柱シート入力</summary>
                SheetInput_Col = 11,
                /// <summary>大梁シート入力</summary>
                SheetInput_Grd = 12,
                /// <summary>間柱シート入力</summary>
                SheetInput_Post = 13,
                /// <summary>小梁シート入力</summary>
                SheetInput_Beam = 14,
                /// <summary>胴縁</summary>
                Purlin = 15,
                /// <summary>ピース</summary>
                Piece = 16,
                /// <summary>スリーブ鋼板</summary>
                Sleeve = 17,
                /// <summary>壁繋ぎブレース</summary>
                RaiseBz = 18,
                /// <summary>
                /// DeckSubPL is 19, between RaiseBz (18) and TempPiece (20). It has no description
                /// of its own, so it should be used by name as it stands.
                /// </summary>
                DeckSubPL = 19,
                /// <summary>一時的で使用する小梁オブジェクト部品</summary>
                TempPiece = 20,
                /// <summary>間柱スタッド</summary>
                SecStud = 21,
                /// <summary>打ち込みパーツ</summary>
                PartsEx = 22,
                /// <summary>かんざし</summary>
                Kanzashi = 23,
                /// <summary>RC小梁</summary>
                RCBeam = 24,
                /// <summary>RC柱</summary>
                RCColumn = 25,
                /// <summary>RC大梁</summary>
                RCGirder = 26,
                /// <summary>折板工法の妻側３面窓枠</summary>
                PurlinDBCWindow = 27,
                /// <summary>
                /// FLGBrace holds 28, the highest number in MstKind. A new member needs a number
                /// not already used, and 8 is taken by Data on the next line even though Data is
                /// declared last.
                /// </summary>
                FLGBrace = 28,
                /// <summary>
                /// Data takes the value 8, which fills the gap between Joint (7) and Parts (9).
                /// Because every member is numbered explicitly, declaring it at the end moves no
                /// other member's value.
                /// </summary>
                Data = 8

            }
            /// <summary>
            /// 引抜き連結部材の操作端タイプ
            /// </summary>
            public enum HiRingStdKind : short
            { 
                /// <summary>
                /// The enum is backed by short, and None sits at 32767, which is short.MaxValue.
                /// That keeps it far from the other members, whose values (400 to 590) equal the
                /// numbers in their names.
                /// </summary>
                None = 32767,

                /// <summary>SS400</summary>
                SS400 = 400,
                /// <summary>SS490</summary>
                SS490 = 490,
                /// <summary>SS520</summary>
                SS520 = 520,
                /// <summary>SS550</summary>
                SS550 = 550,
                /// <summary>SS590</summary>
                SS590 = 590
            }
            /// <summary>
            /// 母材基点位置
            /// </summary>
            public enum WebHtwClass : byte
            {
                /// <summary>
                /// 鉄骨上面
                /// </summary>
                FA = 1,
                /// <summary>
                /// 腹板芯
                /// </summary>
                FB = 2,
                /// <summary>
                /// 母材天端
                /// </summary>
                FC = 3,
                /// <summary>
                /// 鉄骨下面
                /// </summary>
                FD = 4,
            }
            /// <summary>
            /// 中詰め材の並べ方法
            /// </summary>
            public enum FilArrange : byte
            {
                /// <summary>
                /// パラメーター設定に依る
                /// </summary>
                Parameter = 1,
                /// <summary>
                /// スパン等分割
                /// </summary>
                Span = 2,
                /// <summary>
                /// 自動的に中心に寄せて配置
                /// </summary>
                Center = 3,
                /// <summary>
                /// 最大長さ指定により分割
                /// </summary>
                DivNum = 4,
                /// <summary>
                /// 最大長さ指定により分割
                /// </summary>
                DivNum_Length = 5,
            }
            #region 接合部
            /// <summary>
            /// 接合部
            /// </summary>
            public class Joint
            {
                /// <summary>
                /// Joint.Kind is backed by byte, so every value must lie in 0 to 255. The members
                /// run without gaps from 0 to 32, then jump to 91–93 and to 100–101. Casting a byte
                /// outside these numbers still gives a Kind value, but one with no name, because C#
                /// does not check enum casts.
                /// </summary>
                public enum Kind : byte
                {
                    /// <summary>
                    /// Zero is default(Kind), so a zero-initialised field of this type reads as
                    /// None. ComList.JointKind, however, starts as Spl rather than None.
                    /// </summary>
                    None = 0,
                    /// <summary>
                    /// Spl is 1, and ComList's field initialiser uses it as the JointKind of a new
                    /// combination record.
                    /// </summary>
                    Spl = 1,
                    Erp = 2,
                    Gst = 3,
                    WGs = 4,
                    Gs2 = 5,
                    SpT = 6,
                    /// <summary>
                    /// The member Kind.Base (7) and the nested class Enums.Joint.Base declared
                    /// further down share a name but live in different scopes. Code refers to them
                    /// as Joint.Kind.Base and Joint.Base respectively.
                    /// </summary>
                    Base = 7,
                    /// <summary>
                    /// As with Base, the nested class Joint.JoinPlate has the same name as this
                    /// member but is a separate type.
                    /// </summary>
                    JoinPlate = 8,
                    /// <summary>
                    /// Kind.Weld (9) and the nested class Joint.Weld are distinct, and the member
                    /// is reached only through Kind.
                    /// </summary>
                    Weld = 9,
                    Stiffner = 10,
                    Material = 11,
                    SRCH = 12,
                    SRCT = 13,
                    SRCPLT = 14,
                    BrcSheet = 15,
                    BrcReady = 16,
                    BrcSplSheet = 17,
                    BrcCrossPLT = 18,
                    SBPlate = 19,
                    BrcKm = 20,
                    ErpReady = 21,
                    StrutGusset = 22,
                    SupGusset = 23,
                    ConGusset = 24,
                    BrcBolt1 = 25,
                    ConMatMat = 26,
                    Pipe = 27,
                    Sp_PLT = 28,
                    BrcEdgeBolt = 29,
                    ReadyColumnCoupler = 30,
                    CornerBolt = 31,
                    ConnectBolt = 32,
                    /// <summary>
                    /// Numbering leaves the consecutive block here. CornerPiece, SupPiece and
                    /// ConPiece take 91, 92 and 93, so a range test such as value &gt;= 91
                    /// &amp;&amp; value &lt;= 93 selects exactly these three.
                    /// </summary>
                    CornerPiece = 91,
                    SupPiece = 92,
                    ConPiece = 93,
                    /// <summary>
                    /// Combi (100) and SRCCom (101) form a third group above the piece kinds. Both
                    /// still fit in the byte backing type.
                    /// </summary>
                    Combi = 100,
                    SRCCom = 101,
                }
                /// <summary>
                /// 配置方法
                /// </summary>
                public enum PlatePosition : byte { BackFront = 1, Back = 2, Front = 3 }
                /// <summary>
                /// 継手条件関連
                /// </summary>
                public class SplEnums
                {
                    /// <summary>
                    /// 継手板の種類
                    /// </summary>
                    public enum PlateKindF : byte
                    {
                        /// <summary>
                        /// フランジ外用板は外用板幅と等しい
                        /// </summary>
                        Type1 = 1,
	                    /// <summary>
                        /// フランジ外用板は内用板幅の外オフセット
                        /// </summary>
                        Type2 = 2,
                        /// <summary>
                        /// フランジ外用板はフランジ幅と等しい
                        /// </summary>
                        Type3 = 3,
                        /// <summary>
                        /// フランジ内用板の幅長  内形(フランジの内法長）
                        /// </summary>
                        Type4 = 4,
                    }
                }
                /// <summary>
                /// 端あき関係条件
                /// </summary>
                public class EPiece
                {
                    /// <summary>
                    /// スカーラップ形状
                    /// </summary>
                    public enum ScallopShape:byte
                    {
                        /// <summary>
                        /// 円弧、平面１
                        /// </summary>
                        Type1=1,
                        /// <summary>
                        /// 円弧、平面２
                        /// </summary>
                        Type2=2,
                    }

                    /// <summary>
                    /// 端あきタイプ
                    /// </summary>
                    public enum Type : byte
                    {
                        /// <summary>
                        /// 部材内寸
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// 部材外寸
                        /// </summary>
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// 端あきピース関係条件
                /// </summary>
                public class EPieceMaker
                {
                    /// <summary>
                    /// 端ピースメーカータイプ
                    /// </summary>
                    public enum EType:byte
                    {
                        /// <summary>
                        /// ユーザー設定
                        /// </summary>
                        User=1,
                        /// <summary>
                        /// メーカー規格設定
                        /// </summary>
                        Maker=2
                    }
                }
                /// <summary>
                /// 裏当て板関連
                /// </summary>
                public class JoinPlate
                {
                    /// <summary>
                    /// 裏当板と継手板の横幅を取る基準
                    /// </summary>
                    public enum GstType:byte
                    {
                        /// <summary>
                        /// 被継手の肉厚加算
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// その他控え追加（内外はメーカー標準に依る）
                        /// </summary>
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// フランジ形鋼継手(山折否）
                /// </summary>
                public class Gs2Enums
                {
                    /// <summary>
                    /// フランジ形鋼継手の形鋼継ぎ板の形式
                    /// </summary>
                    public enum GstPlateWidthKind : byte
                    {
                        /// <summary>
                        /// Numbering starts at 1, so a byte field of this type that is left at its
                        /// default of 0 holds no named member. Like most enums in this file without
                        /// a None member, it must be set explicitly before its value means
                        /// anything.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                    /// <summary>
                    /// フランジ形鋼モデリング形状
                    /// </summary>
                    public enum GstPlateKind : byte
                    {
                        /// <summary>
                        /// GstPlateKind and GstPlateWidthKind have the same member names and
                        /// numbers but are different types. Converting one to the other through
                        /// byte compiles and maps Type1 to Type1 purely by number.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// 添部
                /// </summary>
                public class MatEnums
                {
                    /// <summary>
                    /// 添材の位置
                    /// </summary>
                    public enum Position : byte
                    {
                        /// <summary>
                        /// フランジ
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// 継手母材外用板下
                        /// </summary>
                        Type2 = 2,
                    }
                    /// <summary>
                    /// ボルト(添)入力モード
                    /// </summary>
                    public enum BoltInputKind : byte
                    {
                        /// <summary>
                        /// BoltInputKind has only Type1 and Type2. Any other byte cast into it is
                        /// an unnamed value.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// H形鋼特有
                /// </summary>
                public class Base
                {
                    /// <summary>
                    /// 座金使用構成名部材
                    /// </summary>
                    public enum UseBolt : byte
                    {
                        /// <summary>
                        /// ボルト本数構成部材
                        /// </summary>
                        BoltMst = 1,
                        /// <summary>
                        /// アンカーボルト
                        /// </summary>
                        AnchorBolt = 2,
                    }
                }
                /// <summary>
                /// 溶接ビード関連
                /// </summary>
                public class Weld
                {
                    /// <summary>
                    /// 面取り形式
                    /// </summary>
                    public enum AngleKind : byte
                    {
                        /// <summary>
                        /// Weld.AngleKind has the two values 1 and 2, and 0 is not named.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// スチフナー関連
                /// </summary>
                public class StiffenerEnums
                {
                    /// <summary>
                    /// スチフナーの形式
                    /// </summary>
                    public enum GstPlateWidthKind : byte
                    {
                        /// <summary>
                        /// The three kinds are numbered 1 to 3 in the order their trailing comments
                        /// list them. A byte of 0 or above 3 matches none of them.
                        /// </summary>
                        Type1 = 1,// 通常
                        Type2 = 2,// 幅狭
                        Type3 = 3,// 隅切れ付
                    }
                }
                /// <summary>
                /// SpPlateEnums has no fields or methods of its own. Like the other classes nested
                /// in Joint, it only groups enum types, and members are reached as
                /// Joint.SpPlateEnums.FLGInput and so on.
                /// </summary>
                public class SpPlateEnums
                {
                    /// <summary>
                    /// FLGInput accepts 1 or 2. As with the other byte enums here, 0 is not a
                    /// defined member.
                    /// </summary>
                    public enum FLGInput : byte
                    {
                        Type1 = 1,
                        Type2 = 2,
                    }
                    /// <summary>
                    /// FLGPLateKind numbers Rib, HK and SHK as 1, 2 and 3. The names are used as
                    /// they stand.
                    /// </summary>
                    public enum FLGPLateKind : byte
                    {
                        Rib = 1,
                        HK = 2,
                        SHK = 3,
                    }
                }
                /// <summary>
                /// LowerType only groups five byte enums and carries no data of its own.
                /// </summary>
                public class LowerType
                {
                    /// <summary>
                    /// LowerBoltDeflection's two limits are 1 and 2, with no zero member.
                    /// </summary>
                    public enum LowerBoltDeflection : byte
                    {
                        Limit1 = 1,
                        Limit2 = 2,
                    }
                    /// <summary>
                    /// MLower3Kiri has two values, 1 and 2.
                    /// </summary>
                    public enum MLower3Kiri : byte
                    {
                        Type1 = 1,
                        Type2 = 2,
                    }
                    /// <summary>
                    /// PLKind runs without gaps from Type1 = 1 to Type10 = 10. A raw byte therefore
                    /// names a member exactly when it lies between 1 and 10.
                    /// </summary>
                    public enum PLKind : byte
                    {
                        Type1 = 1,
                        Type2 = 2,
                        Type3 = 3,
                        Type4 = 4,
                        Type5 = 5,
                        Type6 = 6,
                        Type7 = 7,
                        Type8 = 8,
                        Type9 = 9,
                        Type10 = 10,
                    }
                    /// <summary>
                    /// PLPos and TatiKind each hold only Type1 = 1 and Type2 = 2.
                    /// </summary>
                    public enum PLPos : byte
                    {
                        Type1 = 1,
                        Type2 = 2,
                    }
                    public enum TatiKind : byte
                    {
                        Type1 = 1,
                        Type2 = 2,
                    }
                }
                /// <summary>
                /// ブレース関連
                /// </summary>
                public class Brace
                {
                    /// <summary>
                    /// B2GsFLGPlate numbers Dist, Gap and Gap_Connect 1 to 3. The names are used as
                    /// they stand.
                    /// </summary>
                    public enum B2GsFLGPlate : byte
                    {
                        Dist = 1,
                        Gap = 2,
                        Gap_Connect = 3,
                    }
                    /// <summary>
                    /// ボルト(孔明け)入力モード
                    /// </summary>
                    public enum InputMode : byte
                    {
                        /// <summary>
                        /// 距離
                        /// </summary>
                        V = 1,
                        /// <summary>
                        /// 角度
                        /// </summary>
                        Ang,
                    }
                    /// <summary>
                    /// ボルト(孔明け)入力モード(角度)
                    /// </summary>
                    public enum InputModeKind_Ang :byte
                    {
                        /// <summary>
                        /// ボルト配置の台形範囲の指定
                        /// </summary>
                        Bolt=1,
                        /// <summary>
                        /// 鋼板形状の四角形範囲の指定
                        /// </summary>
                        Sheet=2
                    }
                    /// <summary>
                    /// KmShape sets Bolt to 1 explicitly. The unnumbered Weld after it becomes 2
                    /// through C#'s implicit increment, so inserting a member between them would
                    /// shift Weld's value.
                    /// </summary>
                    public enum KmShape : byte
                    {
                        Bolt = 1,
                        /// <summary>
                        /// 溶接
                        /// </summary>
                        Weld,
                    }
                    /// <summary>
                    /// As in KmShape, only the first member is numbered: Sheet is 1 and Washer
                    /// takes 2 by increment.
                    /// </summary>
                    public enum KmType : byte
                    {
                        /// <summary>
                        /// 板状
                        /// </summary>
                        Sheet = 1,
                        /// <summary>
                        /// 座金状
                        /// </summary>
                        Washer,
                    }
                    /// <summary>
                    /// ブレース配置取合位置
                    /// </summary>
                    public enum RType : byte
                    {
                        /// <summary>
                        /// ユーザー
                        /// </summary>
                        User=1,
                        /// <summary>
                        /// 振り別れ取合位置
                        /// </summary>
                        Furusato=2
                    }
                    /// <summary>
                    /// ブレース取合ガセットワッシャー形状
                    /// </summary>
                    public enum WasherShape : byte
                    { 
                        /// <summary>
                        /// 長方形
                        /// </summary>
                        Rect=1,
                        /// <summary>
                        /// 円形
                        /// </summary>
                        Circ=2
                    }
                }
                #region StrutGusset spb
                /// <summary>
                /// 方杖用ガセット設定 spb
                /// </summary>
                public class StrutGusset
                {
                    /// <summary>
                    /// ガセット端部処理バターン
                    /// </summary>
                    public enum GapKind : byte
                    {
                        /// <summary>
                        /// GapKind has two values, 1 and 2, with no zero member.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                }
                #endregion
                /// <summary>
                /// Gs型高力BoltGusset
                /// </summary>
                public class GstEnums
                {
                    /// <summary>
                    /// 板基点
                    /// </summary>
                    public enum EdgePlateBasis : byte
                    {
                        /// <summary>
                        /// EdgePlateBasis accepts only 1 or 2. Its sibling EdgePlateConnect uses 1
                        /// to 3.
                        /// </summary>
                        Type1 = 1,
                        Type2 = 2,
                    }
                    /// <summary>
                    /// 部材との接続方法
                    /// </summary>
                    public enum EdgePlateConnect : byte
                    {
                        /// <summary>
                        /// 添材
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// Gsネジ
                        /// </summary>
                        Type2 = 2,
                        /// <summary>
                        /// Gs溶接
                        /// </summary>
                        Type3 = 3,
                    }
                    /// <summary>
                    /// ボルトスキップ処理
                    /// </summary>
                    public enum HighSkip : byte
                    {
                        /// <summary>
                        /// HighSkip starts with a Parameter member at 1, followed by NoUse = 2 and
                        /// Use = 3. LDoubleNut in Base follows the same pattern, but the two are
                        /// separate types.
                        /// </summary>
                        Parameter = 1,
                        NoUse = 2,
                        Use = 3,
                    }

                }
                /// <summary>
                /// フランジ控え板接続
                /// </summary>
                public class ConnectFLG
                {
                    /// <summary>
                    /// Positon numbers its three placements 1 to 3. It is referred to by this exact
                    /// name, ConnectFLG.Positon.
                    /// </summary>
                    public enum Positon : byte
                    {
                        /// <summary>
                        /// 長さ方向の外に配置
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// 長さ方向のパラメーターで配置
                        /// </summary>
                        Type2 = 2,
                        /// <summary>
                        /// 勝ち負け部材のフランジ芯で配置
                        /// </summary>
                        Type3 = 3,
                    }
                    /// <summary>
                    /// 接続板の高さ基点
                    /// </summary>
                    public enum Plate_Height : byte
                    {
                        /// <summary>
                        /// 小受けのフランジ基点
                        /// </summary>
                        Type1 = 1,
                        /// <summary>
                        /// 梁の結合位置基点
                        /// </summary>
                        Type2 = 2,
                    }
                    
                }
                /// <summary>板厚調整座金</summary>
                public class PlateStd
                {
                    /// <summary> 同一板 </summary>
                    public const int SameMat    = 0;
                    /// <summary> 被継手基準 </summary>
                    public const int SameParent = -10;
                    /// <summary> 継手基準 </summary>
                    public const int SameChild  = -11;
                    /// <summary> ガセット基準 </summary>
                    public const int SameGst    = -12;
                }
                /// <summary>
                /// リブ板サイズタイプ
                /// </summary>
                public class RibThick
                {
                    /// <summary>
                    /// ガセットと同じ厚さ
                    /// </summary>
                    public const double SameGst = -1;
                    /// <summary>
                    /// ガセットより１サイズ上
                    /// </summary>
                    public const double SizeUp = -2;
                    /// <summary>
                    /// ガセットより１サイズ下
                    /// </summary>
                    public const double SizeDn = -3;
                    /// <summary>
                    /// フランジと同じ厚さ
                    /// </summary>
                    public const double SameMatFLG = -4;
                }
                /// <summary>
                /// 部材接続部材種類
                /// </summary>
                public enum ConType:byte
                {
                    /// <summary>
                    /// ConType numbers Column to Beam as 1–5, the same as MstKind, but from Brace
                    /// on the two diverge. ConType.Brace is 6, while MstKind.Base is 6 and
                    /// MstKind.Brace is 10, so casting one enum to the other through an integer
                    /// gives a wrong kind from 6 up.
                    /// </summary>
                    None = 0,
                    /// <summary>
                    /// 柱
                    /// </summary>
                    Column = 1,
                    /// <summary>
                    /// 間柱
                    /// </summary>
                    Post = 2,
                    /// <summary>
                    /// SRC柱
                    /// </summary>
                    SRCColumn = 3,
                    /// <summary>
                    /// 大梁
                    /// </summary>
                    Girder = 4,
                    /// <summary>
                    /// 小梁
                    /// </summary>
                    Beam = 5,
                    /// <summary>
                    /// ブレース
                    /// </summary>
                    Brace = 6,
                    /// <summary>
                    /// その他
                    /// </summary>
                    Any = 7,
                    /// <summary>
                    /// デッキターン
                    /// </summary>
                    Dbt = 8,
                    /// <summary>
                    /// 母屋
                    /// </summary>
                    RoofGirder = 9
                }
                /// <summary>
                /// Connect has no zero member: Bolt is 1, Weld 2 and Bolt_Detail 3.
                /// </summary>
                public enum Connect : byte
                {
                    Bolt = 1,
                    Weld = 2,
                    Bolt_Detail = 3,
                }
                /// <summary>
                /// 配置位置表面、裏面
                /// </summary>
                public enum HouzueDnPos : byte
                {
                    /// <summary>
                    /// 軸線シフト表面の外形Ｂ
                    /// </summary>
                    Type1 = 1,
                    /// <summary>
                    /// 軸線シフト表面主＋ガセットタイプ
                    /// </summary>
                    Type2 = 2,
                }
                /// <summary>
                /// リブ長さタイプ
                /// </summary>
                public enum RibMake:byte
                {
                    /// <summary>
                    /// ユーザー長さ自動寸法
                    /// </summary>
                    Type1=1,
                    /// <summary>
                    /// ユーザー長さ固定寸法
                    /// </summary>
                    Type2=2,
                    /// <summary>
                    /// 法制化寸法使用
                    /// </summary>
                    Type3=3,
                    /// <summary>
                    /// 法制化寸法使用詳細タイプバターンの使用
                    /// </summary>
                    Type4=4
                }
                /// <summary>
                /// リブ高さタイプ
                /// </summary>
                public enum RibHeightKind:byte
                {
                    /// <summary>
                    /// 主材フランジを基準に設定
                    /// </summary>
                    Type1=1,
                    /// <summary>
                    /// 主材軸芯を基準に設定
                    /// </summary>
                    Type2=2,
                }
                /// <summary>
                /// リブ主材側長さタイプ
                /// </summary>
                public enum RibWidthKind:byte
                {
                    /// <summary>
                    /// リブ主材側長さ＋高さ寸法をフランジ溶接始めから
                    /// </summary>
                    Type1=1,
                    /// <summary>
                    /// リブ長さ寸法を主材フランジ溶接始めから
                    /// </summary>
                    Type2=2,
                }
                /// <summary>
                /// DrawJointConnect puts ON first (1) and OFF second (2), the opposite of
                /// Base.SetCornerRib, where OFF is 1. ComList initialises its field to ON.
                /// </summary>
                public enum DrawJointConnect :byte
                { 
                    /// <summary>
                    /// 取り合い処理を行う
                    /// </summary>
                    ON=1,
                    /// <summary>
                    /// 取り合い処理を行わない
                    /// </summary>
                    OFF=2
                }
                /// <summary>
                /// 溶接ガセット形状
                /// </summary>
                public enum WeldGstShp : byte
                {
                    /// <summary>
                    /// 部材側斜め接合
                    /// </summary>
                    Slope = 1,
                    /// <summary>
                    /// 継手側欠き込み接合
                    /// </summary>
                    Cut,
                }
                /// <summary>
                /// スカラップタイプ
                /// </summary>
                public enum WeldScallop : byte
                {
	                /// <summary>
	                /// Only Parameter is numbered, so the rest follow by increment: ArcArc = 2,
	                /// LineArc = 3, None = 4, ArcArc2 = 5 and NonScallop = 6. None is therefore 4
	                /// here, not 0, and default(WeldScallop) is an unnamed value.
	                /// </summary>
	                Parameter = 1,//パラメーター
	                ArcArc ,//円弧円弧
	                LineArc,//線形＋円弧
	                None,//なし
                    /// <summary>
                    /// ArcArc2 and NonScallop are placed after None, which keeps the earlier
                    /// implicit values 2 to 4 unchanged. A new member should likewise be added at
                    /// the end.
                    /// </summary>
                    ArcArc2,//円弧円弧２
                    NonScallop,//非開先溶接
                }
                /// <summary>
                /// ガセット溶接上Ｅ区間詳細形状
                /// </summary>
                public enum WeldGstWEB : byte
                {
                    /// <summary>
                    /// 自動
                    /// </summary>
                    Auto = 1,
                    /// <summary>
                    /// フランジ側溶接
                    /// </summary>
                    FLG,
                    /// <summary>
                    /// 母材側溶接
                    /// </summary>
                    WEB,
                }
            }
            #endregion
            #region Brace
            /// <summary>
            /// ブレース関連
            /// </summary>
            public class Brace
            {
                /// <summary>
                /// 中詰め材の取付位置
                /// </summary>
                public enum FilFitPos : byte
                {
                    /// <summary>
                    /// 主材ウエブ
                    /// </summary>
                    WEB = 1,
                    /// <summary>
                    /// 主材フランジ
                    /// </summary>
                    FLG,
                }
                /// <summary>
                /// HchCutKind, HchType and HchVDistKind each hold only Tp-numbered members starting
                /// at 1.
                /// </summary>
                public enum HchCutKind : byte
                {
                    Tp1 = 1,
                    Tp2 = 2,
                    Tp3 = 3,
                }
                public enum HchType : byte
                {
                    Tp1 = 1,
                    Tp2 = 2,
                }
                public enum HchVDistKind : byte
                {
                    Tp1 = 1,
                    Tp2 = 2,
                }
                /// <summary>
                /// ブレースの種類1
                /// </summary>
                public enum Kind : byte
                { 
                    /// <summary>
                    /// 一方対辺
                    /// </summary>
                    Normal=1,
                    /// <summary>
                    /// 左右対称対辺
                    /// </summary>
                    EgCn=2,
                    /// <summary>
                    /// 左右非対称対辺
                    /// </summary>
                    LfCnRg=3
                }
                /// <summary>
                /// L2Type has two members, Put = 1 and Set = 2.
                /// </summary>
                public enum L2Type : byte
                {
                    Put = 1,
                    Set = 2,
                }
            }
            #endregion
            #region Base
            /// <summary>
            /// 柱脚関連
            /// </summary>
            public partial class Base
            {
                /// <summary>
                /// Base.Kind runs without gaps from None = 0 to ACBase = 25, all explicitly
                /// numbered. ComList.BaseKind starts at None, which is also the byte default.
                /// </summary>
                public enum Kind : byte
                {
                    /// <summary>
                    /// None is 0, so a zero-initialised field of this type reads as no base kind.
                    /// </summary>
                    None = 0,
                    SBase = 1,
                    BasePack = 2,
                    HiBase = 3,
                    NCBase = 4,
                    UBond = 5,
                    Special = 6,
                    BasePackNT = 7,
                    SuperHiBase = 8,
                    JustBase = 9,
                    HiBaseEco = 10,
                    ISBase = 11,
                    NCBaseEX = 12,
                    EBase = 13,
                    ClearBase = 14,
                    NCBaseEX2 = 15,
                    SRCBase = 16,
                    SuperHiBaseSRC = 17,
                    HiBaseNEO = 18,
                    NCBaseP = 19,
                    MitevikBase = 20,
                    MitevikBase_Tio = 21,
                    E_Base_New_2018 = 22,
                    SmartBase = 23,
                    FreeBase = 24,
                    ACBase = 25,
                }
                /// <summary>
                /// LDoubleNut uses None for 2, not 0. A value of 0 is therefore unnamed, while an
                /// explicit None is a real, separate choice.
                /// </summary>
                public enum LDoubleNut : byte
                {
                    Parameter = 1,
                    None = 2,
                    Setting = 3,
                }
                /// <summary>
                /// PipeShape numbers Rect 1 and Circle 2. TeiPlateKind below reverses this (Circ =
                /// 1, Rect = 2), so the two cannot be converted through their numbers.
                /// </summary>
                public enum PipeShape : byte
                {
                    Rect = 1,
                    Circle = 2,
                }
                /// <summary>
                /// ReadyKind runs from Column = 1 to SRCH = 10 without gaps. The SRC-prefixed
                /// members occupy 6 to 10.
                /// </summary>
                public enum ReadyKind : byte
                {
                    Column = 1,
                    H = 2,
                    Pipe = 3,
                    ColumnZure1 = 4,
                    ColumnZure2 = 5,
                    SRCX = 6,
                    SRCT = 7,
                    SRCLL = 8,
                    SRCLR = 9,
                    SRCH = 10,
                }
                /// <summary>
                /// リブ位置入力モード（マスター用）
                /// </summary>
                public enum RibInputKind:byte
                { 
                    /// <summary> 通常</summary>
                    Normal=1,
                    /// <summary>詳細</summary>
                    Detail=2
                }
                /// <summary>
                /// リブ配置位置基点
                /// </summary>
                public enum RibPosition:byte
                { 
                    /// <summary>
                    /// Values 1–4 are the four sides and 5–8 the four corners, so value &gt;= 5
                    /// &amp;&amp; value &lt;= 8 selects exactly the corner positions. Angle (9) is
                    /// separate from both groups.
                    /// </summary>
                    Left=1,//左
                    Right=2,//右
                    Up =3,//上
                    Down=4,//下
                    CornerLU=5,//左上
                    CornerRU=6,//右上
                    CornerLD=7,//左下
                    CornerRD=8,//右下
                    Angle=9//鋼板に対して直角方向の垒又はボルト状態のブレース
                }
                /// <summary>
                /// Base.RibWidthKind is a different type from Joint.RibWidthKind even though the
                /// names match. References must be qualified with Base or Joint.
                /// </summary>
                public enum RibWidthKind : byte
                {
                    Master = 1,
                    Into = 2,
                    Direct = 3,
                }
                /// <summary>
                /// The value n of RotFlg matches (n − 1) × 90 degrees in its name. For example,
                /// Ang180 = 3 gives (3 − 1) × 90 = 180, and Ang270 = 4 gives 270.
                /// </summary>
                public enum RotFlg : byte
                {
                    Ang0 = 1,
                    Ang90 = 2,
                    Ang180 = 3,
                    Ang270 = 4,
                }
                /// <summary>
                /// OFF is 1 and ON is 2, so a raw 0 is neither.
                /// </summary>
                public enum SetCornerRib : byte
                {
                    OFF = 1,
                    ON = 2,
                }
                /// <summary>
                /// SupportPlateKind has Type1 = 1 and Type2 = 2.
                /// </summary>
                public enum SupportPlateKind : byte
                {
                    Type1 = 1,
                    Type2 = 2,
                }
                /// <summary>
                /// TeiPlateKind numbers Circ as 1 and Rect as 2, the opposite order of PipeShape.
                /// </summary>
                public enum TeiPlateKind : byte
                {
                    Circ = 1,
                    Rect = 2,
                }
            }
            #endregion
            #region SRCBase
            /// <summary>
            /// SRCBase only groups two enums, CutKind and CutDetail. Both use 1 for None and 4 for
            /// Both.
            /// </summary>
            public class SRCBase
            {
                /// <summary>
                /// 倒れ止め配置タイプ
                /// </summary>
                public enum CutKind : byte
                { 
                    /// <summary>
                    /// なし
                    /// </summary>
                    None=1,
                    /// <summary>
                    /// Type1 and Type2 sit between None (1) and Both (4) as 2 and 3. Both is its
                    /// own value rather than a combination of the two, since 2 + 3 would be 5.
                    /// </summary>
                    Type1=2,
                    Type2=3,
                    Both=4,
                }
                /// <summary>
                /// 倒れ止め配置タイプ
                /// </summary>
                public enum CutDetail : byte
                {
                    /// <summary>
                    /// なし
                    /// </summary>
                    None = 1,
                    /// <summary>
                    /// Ｌ形
                    /// </summary>
                    Left = 2,
                    /// <summary>
                    /// Ｒ形
                    /// </summary>
                    Right = 3,
                    /// <summary>
                    /// ＬＲ形
                    /// </summary>
                    Both = 4,
                }
            }
            #endregion
            #region MstFig 詳細終了時のモデリング終始点型
            /// <summary>
            /// Mode uses 1, 2, 4 and 5 and skips 3. It carries no Flags attribute, and 5 (PartsEx)
            /// is its own member rather than JointErp plus Joint, so values must be compared for
            /// equality, not tested bitwise.
            /// </summary>
            public class MstFigEnums
            {
                /// <summary>
                /// 詳細終了時のモデリング終始点型
                /// </summary>
                public enum Mode : byte {
                    /// <summary>
                    /// 「部材接合」
                    /// </summary>
                    Joint = 1,
                    /// <summary>
                    /// 「シート入力」
                    /// </summary>
                    Base = 2,
                    /// <summary>
                    /// 「役物定義」
                    /// </summary>
                    JointErp = 4,
                    /// <summary>
                    /// 「打ち込みパーツ本体」
                    /// </summary>
                    PartsEx = 5,
                }
            }
            #endregion
            #region Parts
            /// <summary>
            /// パーツ関連
            /// </summary>
            public class Parts
            {
                /// <summary>
                /// 鋼板寸法
                /// </summary>
                public enum AutoSize : byte
                {
                    /// <summary>
                    /// ユーザー設定
                    /// </summary>
                    User = 1,
                    /// <summary>
                    /// 自動計算
                    /// </summary>
                    Auto = 2
                }
                /// <summary>
                /// FilKind
                /// </summary>
                public enum FilKind : byte
                {
                    /// <summary> めり込みなし片側溶接付きボルト </summary>
                    Bolt = 1,
                    /// <summary> 溶接のみ </summary>
                    FilWeld,
                    /// <summary> めり込みあり両側溶接付きボルト </summary>
                    FilBolt
                }
                /// <summary>
                /// 中詰め材孔明け位置
                /// </summary>
                public enum FilVentPos : byte
                { 
                    /// <summary>
                    /// 裏面内側より開始
                    /// </summary>
                    Inner=1,
                    /// <summary>
                    /// 裏面外側より開始
                    /// </summary>
                    Outer=2,
                    /// <summary>
                    /// 正面より開始
                    /// </summary>
                    Face=3,
                }
                /// <summary>
                /// パーツ種類
                /// </summary>
                public enum Kind : byte
                {
                    /// <summary>不定</summary>
                    None = 0,
                    /// <summary>中詰板</summary>
                    Fil,
                    /// <summary>FLGリブ板</summary>
                    DRib,
                    /// <summary>スチフナー</summary>
                    Sti,
                    /// <summary>上階端部補強端板</summary>
                    Edge_Hago,
                    /// <summary>端部補強板</summary>
                    Edge_Plt,
                    /// <summary>クロス端部補強板</summary>
                    Edge_Cross,
                    /// <summary>Ｔ型補強板</summary>
                    Edge_CT,
                    /// <summary>側板</summary>
                    SidePlate,
                    /// <summary>ｽﾗｸﾞ孔埋め</summary>
                    FilVent,
                    /// <summary>帯板</summary>
                    Band,
                    /// <summary>外用スプライスプレート取付板</summary>
                    SupportMat,
                    /// <summary>ブラインド</summary>
                    Blind_In,
                    /// <summary>ブラインド（外用）</summary>
                    Blind_Out,
                    /// <summary>パイプ中詰</summary>
                    PipeFiller
                }
                /// <summary>
                /// パーツの長さ
                /// </summary>
                public enum LengthType : byte
                {
                    /// <summary>
                    /// 固定値
                    /// </summary>
                    Fix=1,
                    /// <summary>
                    /// 自動
                    /// </summary>
                    Auto=2
                }
                /// <summary>
                /// リブ板側面開先角度
                /// </summary>
                public enum RibShape : byte
                {
                    /// <summary>
                    /// Only Delta is numbered, so None becomes 2 and DropAng 3. The trailing
                    /// comments sketch each edge shape.
                    /// </summary>
                    Delta=1,        // ▷-|
                    None,           //  -|
                    DropAng         // /-| 
                }
                /// <summary>
                /// PatOut starts at OFF = 1, so ON is 2 and PartsPat 3 by increment.
                /// </summary>
                public enum PatOut : byte
                {
                    OFF = 1,
                    ON,
                    PartsPat
                }
            }
            #endregion

            #region SRC
            /// <summary>
            /// SRC鉄骨
            /// </summary>
            public class SRC
            {
                /// <summary>
                /// SRC鉄骨H形鋼の追加方向
                /// </summary>
                /// <remarks>Ｉ型以外のH型 H型、T形、HT形、THT形、SP形、HTT形、HPLH型（stiffninig付分割）</remarks>
                public enum DisBasis : byte
                {
                    /// <summary>
                    /// 正面
                    /// </summary>
                    FLG_UP = 1,
                    /// <summary>
                    /// 裏面
                    /// </summary>
                    FLG_DN,
                    /// <summary>
                    /// 水平追加
                    /// </summary>
                    HPos
                }
                /// <summary>
                /// ConDrawPos has three explicit values, 1 to 3, and no zero member.
                /// </summary>
                public enum ConDrawPos : byte
                {
                    /// <summary>
                    /// 鉄骨天端及び底面に接続
                    /// </summary>
                    Type1 = 1,
                    /// <summary>
                    /// 鉄骨外面位置に接続
                    /// </summary>
                    Type2 = 2,
                    /// <summary>
                    /// 鉄骨天端及び底面に接続(ダブル)
                    /// </summary>
                    Type3 = 3
                }
                /// <summary>
                /// SRC鉄骨入力タイプ
                /// </summary>
                public enum Kind : byte
                {
                    /// <summary>
                    /// SRC.Kind runs from None = 0 to HPLH = 7. ComList.SRCKind starts at None,
                    /// which is also the byte default.
                    /// </summary>
                    None = 0,
                    /// <summary>
                    /// Ｈ
                    /// </summary>
                    H = 1,
                    /// <summary>
                    /// ダイアフラム＋傾斜補剛材（上下）
                    /// </summary>
                    TT = 2,
                    /// <summary>
                    /// Ｈ＋ダイアフラム＋傾斜補剛材（上下）
                    /// </summary>
                    HT = 3,
                    /// <summary>
                    /// Ｈ＋ダイアフラム＋傾斜補剛材（上下）×２
                    /// </summary>
                    THT = 4,
                    /// <summary>
                    /// Ｈ＋水平スティフナー
                    /// </summary>
                    Sp = 5,
                    /// <summary>
                    /// （Ｈ＋形鋼　形鋼＋Ｈ）＋傾斜スティフナー（上下）
                    /// </summary>
                    HTT = 6,
                    /// <summary>
                    /// ＨＰＬ＋Ｈ（分割あり）
                    /// </summary>
                    HPLH = 7,
                }
                /// <summary>
                /// Ｈ形鋼の部材軸方向位置記号
                /// </summary>
                public enum MatPos : byte
                { 
	                /// <summary>
	                /// MatPos starts at None = 0. The four single positions come next at 1 to 4,
	                /// followed by four combined positions at 5 to 8.
	                /// </summary>
	                None = 0,

            	    FLG_UP = 1, //「  ｜ｗｗ」の「 ｜」の部分
	                FLG_DN = 2, //「ｗｗ｜  」の「｜ 」の部分
	                WEB_LF = 3, //「  ｜ｗｗ」の「ｗｗ」の部分
	                WEB_RG = 4, //「ｗｗ｜  」の「ｗｗ」の部分
	                FLG_LUP = 5,
	                FLG_RUP = 6,
	                FLG_LDN = 7,
	                FLG_RDN = 8,
                };
                /// <summary>
                /// Reverse starts at None = 1, so Vertical is 2, Horizontal 3 and VertHoriz 4.
                /// VertHoriz is a member of its own, not Vertical combined with Horizontal, so each
                /// case must be matched by equality.
                /// </summary>
                public enum Reverse : byte
                {
                    None = 1,
                    /// <summary>
                    /// 垂直反転
                    /// </summary>
                    Vertical,
                    /// <summary>
                    /// 水平反転
                    /// </summary>
                    Horizontal,
                    /// <summary>
                    /// 垂直＋水平反転
                    /// </summary>
                    VertHoriz
                }
                /// <summary>
                /// DetailInputMaxCount is a const byte, so any limit above 255 would need a
                /// different type. As a const, the number 50 is compiled into every place that uses
                /// it.
                /// </summary>
                public const byte DetailInputMaxCount = 50;
            }
            #endregion
        }


        /// <summary>
        /// LNマスター型
        /// </summary>
        public partial class Models
        {
            /// <summary>
            /// DBのデフォルトフィールド
            /// </summary>
            public class DataBase : Geometry.IDLCopy<DataBase>
            {
                /// <summary>同時データ作成ＩＤ</summary>
                public Int32 ID = 0;
                /// <summary>表示順序</summary>
                public Int32 OrderNo = 0;
                /// <summary>親ID</summary>
                public Int32 ParentID = 0;
                /// <summary>自動作成フラグ</summary>
                public byte MakeFlg = 0;
                /// <summary>名称</summary>
                public string Name = "";
                /// <summary>ニックネーム</summary>
                public string NickName = "";
                /// <summary>メモ</summary>
                public string DMemo = "";

                /// <summary>
                /// Field initialisers run before this body, so a new DataBase starts with 0 for ID,
                /// OrderNo, ParentID and MakeFlg, and with empty strings rather than null for Name,
                /// NickName and DMemo.
                /// </summary>
                public DataBase() : base() { }
                /// <summary>
                /// The ref parameter is only read. The constructor builds a default object and then
                /// has the source write its fields into it. A null source fails at the Copy call
                /// with NullReferenceException.
                /// </summary>
                public DataBase(ref DataBase vobjItem)
                    : this()
                {
                    // In a class, this cannot be passed by ref, so it is first stored in a local
                    // that Copy's ref parameter can take.
                    DataBase objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// This overload lets callers pass a plain value. It forwards the parameter by ref
                /// to the overload above, which does the copying.
                /// </summary>
                public DataBase(DataBase vobjItem) : this(ref vobjItem) { }
                

                /// <summary>
                /// Copy fills an existing target instead of returning a new object, so robjItem
                /// must be non-null. The strings are assigned by reference, which leaves source and
                /// target independent because .NET strings are immutable. Derived classes call this
                /// through base.Copy to fill the shared fields.
                /// </summary>
                public void Copy(ref DataBase robjItem)
                {
                    // ID is copied along with the other fields, so a copy carries the same ID as
                    // its source. A caller that needs a distinct record must change the ID
                    // afterwards.
                    robjItem.ID=ID;
                    robjItem.OrderNo = OrderNo;
                    robjItem.ParentID = ParentID;
                    robjItem.MakeFlg = MakeFlg;
                    robjItem.Name = Name;
                    robjItem.NickName = NickName;
                    robjItem.DMemo = DMemo;
                }
            }
            /// <summary>
            /// 鉄骨部材Combination設定
            /// </summary>
            public class ComList : DataBase, Geometry.IDLCopy<ComList>
            {
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID1 = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID2 = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID3 = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo3 = new SteelFrame.BarModel.BarTypes.MaterialInfo();

                /// <summary>材料種類,柱脚種類等</summary>
                public SteelMaster.Enums.Base.Kind BaseKind = SteelMaster.Enums.Base.Kind.None;
                /// <summary> 柱脚方の材質に対して検索 </summary>
                public string BaseKey = "";
                /// <summary>部材取り合いデータ検索条件で使われる部材種類</summary>
                public SteelMaster.Enums.Joint.ConType ConType = SteelMaster.Enums.Joint.ConType.None;
                /// <summary>
                /// 部材取合い接合部種類
                /// </summary>
                public SteelMaster.Enums.Joint.Kind JointKind = SteelMaster.Enums.Joint.Kind.Spl;
                /// <summary>
                /// SRC鉄骨
                /// </summary>
                public SteelMaster.Enums.SRC.Kind SRCKind = SteelMaster.Enums.SRC.Kind.None;

                /// <summary>
                /// 大梁種類
                /// </summary>
                public SteelMaster.Enums.Girder.Kind GirderKind = SteelMaster.Enums.Girder.Kind.Normal;
                /// <summary>
                /// 小梁部材種類
                /// </summary>
                public SteelMaster.Enums.Beam.Kind BeamKind = SteelMaster.Enums.Beam.Kind.Type1;
                /// <summary>
                /// パーツ部材種類
                /// </summary>
                public SteelMaster.Enums.Parts.Kind PartsKind = SteelMaster.Enums.Parts.Kind.Fil;
                /// <summary>
                /// ブレース部材種類
                /// </summary>
                public SteelMaster.Enums.Brace.Kind BraceKind = SteelMaster.Enums.Brace.Kind.Normal;
                /// <summary> 最大３材質　</summary>
                public Int32[] CombinationID = new int[3];
                /// <summary>取り合いデータを出力するかどうか</summary>
                public SteelMaster.Enums.Joint.DrawJointConnect DrawJointConnect = SteelMaster.Enums.Joint.DrawJointConnect.ON;

                /// <summary>
                /// The field initialisers give each new ComList three fresh MaterialInfo objects
                /// and a new three-element CombinationID array of zeros. JointKind starts at Spl
                /// and DrawJointConnect at ON.
                /// </summary>
                public ComList() : base() { }
                /// <summary>
                /// ComList offers only this non-ref copy constructor. It runs the default
                /// constructor and then asks the source to copy itself into the new object.
                /// </summary>
                public ComList(ComList vobjItem)
                    : this()
                {
                    ComList objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                
                /// <summary>
                /// The base fields are copied first, then the ComList fields. The three
                /// MaterialInfo members get new objects, and CombinationID is copied into the
                /// target's existing array.
                /// </summary>
                public void Copy(ref ComList robjItem)
                {
                    // A ref argument must match the parameter type exactly, so robjItem is first
                    // held in a DataBase-typed local. That local refers to the same object, so
                    // base.Copy writes the shared fields straight into the target.
                    DataBase objBase = robjItem;
                    // Qualifying the call with base selects DataBase's Copy(ref DataBase). That
                    // method writes the seven shared fields, ID included.
                    base.Copy(ref objBase);
                    robjItem.BzMatID1 = BzMatID1;
                    // Each MaterialInfo slot receives a newly constructed object built from the
                    // source's, so afterwards the target does not hold the same MaterialInfo
                    // reference as the source.
                    robjItem.BzMatInfo1 = new SteelFrame.BarModel.BarTypes.MaterialInfo (this.BzMatInfo1 );
                    robjItem.BzMatID2 = BzMatID2;
                    robjItem.BzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(this.BzMatInfo2);
                    robjItem.BzMatID3 = BzMatID3;
                    robjItem.BzMatInfo3 = new SteelFrame.BarModel.BarTypes.MaterialInfo(this.BzMatInfo3);
                    robjItem.BaseKind = BaseKind;
                    robjItem.BaseKey = BaseKey;
                    robjItem.ConType = ConType;
                    robjItem.JointKind = JointKind;
                    robjItem.SRCKind = SRCKind;
                    robjItem.GirderKind = GirderKind;
                    robjItem.BeamKind = BeamKind;
                    robjItem.PartsKind = PartsKind;
                    robjItem.BraceKind = BraceKind;
                    // The target keeps its own array, and only indices 0 to 2 are written. The
                    // target's CombinationID must therefore have at least three elements, which it
                    // does when it comes from the field initialiser; a shorter array would throw
                    // IndexOutOfRangeException.
                    robjItem.CombinationID[0] = this.CombinationID[0];
                    robjItem.CombinationID[1] = this.CombinationID[1];
                    robjItem.CombinationID[2] = this.CombinationID[2];
                    
                    // DrawJointConnect is copied last, after the array. The order does not matter,
                    // because every assignment here is independent.
                    robjItem.DrawJointConnect = DrawJointConnect;
                }
            }
            /// <summary>鉄骨柱マスター型参照</summary>
            public class Column : DataBase, Geometry.IDLCopy<Column>
            {
                /// <summary>柱取り合い有無シンボルサイド</summary>
                public SteelMaster.Enums.CommonEnums.OnOff Symbol = SteelMaster.Enums.CommonEnums.OnOff.OFF;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorT = 0;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorB = 0;
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                /// <summary>柱頭継手板ＩＤ</summary>
                public Int32 ID_JointF = 0;
                /// <summary>柱頭脚継手板ＩＤ</summary>
                public Int32 ID_JointW = 0;
                /// <summary>丸鋼管柱頭ダイヤフラム板厚</summary>
                public double TopDiaThick = 0;
                /// <summary>丸鋼管部材端部リブ板長さ</summary>
                public double DiaEdge = double.MaxValue;

                /// <summary>柱脚ＩＤ</summary>
                public Int32 ID_Base = 0;
                /// <summary>柱大梁用柱脚ＩＤ</summary>
                public Int32 ID_SB = 0;

                /// <summary>
                /// 端部ピースデータ
                /// </summary>
                public Models.EPiece Epiece = new Models.EPiece();

                /// <summary> 共通板上端補剛板の厚さ </summary>
                public double BBOXSupPLThick = 0d;
                /// <summary> 共通板上端補剛板の位置シフト量 </summary>
                public double BBOXSupPLShift = 0d;

                /// <summary>
                /// コンクリート孔
                /// </summary>
                public Models.ConcreteHole ConcreteHole = new Models.ConcreteHole();
                /// <summary>面取り </summary>
                public SteelMaster.Enums.CommonEnums.Hanch Hanch = SteelMaster.Enums.CommonEnums.Hanch.Parameter;

                /// <summary>
                /// データバージョン
                /// </summary>
                public int DataVersion = 0;

                /// <summary>
                /// Initialisers give a new Column DiaEdge = double.MaxValue instead of 0. They also
                /// create fresh MaterialInfo, EPiece and ConcreteHole objects and set Symbol to OFF
                /// and Hanch to Parameter.
                /// </summary>
                public Column() : base() { }
                /// <summary>
                /// Unlike DataBase, the non-ref copy constructor does the work here, and the ref
                /// overload below forwards to it. The source must be non-null.
                /// </summary>
                public Column(Models.Column vobjItem)
                    : this()
                {
                    Models.Column objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// The ref parameter is never written; it is passed on by value to the constructor
                /// above.
                /// </summary>
                public Column(ref Models.Column vobjItem)
                    : this(vobjItem)
                {
                }
                /// <summary>
                /// The base fields are copied first, then the Column fields. BzMatInfo, Epiece and
                /// ConcreteHole are replaced with new objects built from the source's members.
                /// </summary>
                public void Copy(ref Models.Column robjItem)
                {
                    // The same cast-to-local step as in ComList.Copy, needed because ref requires
                    // an exact DataBase-typed variable.
                    DataBase objBase = robjItem;
                    base.Copy(ref objBase);
                    robjItem.Symbol = Symbol;
                    robjItem.ID_FloorT = ID_FloorT;
                    robjItem.ID_FloorB = ID_FloorB;

                    robjItem.BzMatID = BzMatID;
                    // This calls the ref overload of the MaterialInfo constructor, passing this
                    // object's field. The target gets a new MaterialInfo instance.
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo( ref  this.BzMatInfo );

                    robjItem.ID_JointF = ID_JointF;
                    robjItem.ID_JointW = ID_JointW;

                    robjItem.TopDiaThick = TopDiaThick;
                    // DiaEdge is copied as is, including its initial double.MaxValue.
                    robjItem.DiaEdge = DiaEdge;

                    robjItem.ID_Base = ID_Base;
                    robjItem.ID_SB = ID_SB;
                    // The EPiece copy constructor has the source's EPiece write its eleven
                    // value-type fields into a new EPiece. The target's Epiece therefore shares
                    // nothing with the source's.
                    robjItem.Epiece = new Models.EPiece(Epiece);
                    robjItem.BBOXSupPLThick = this.BBOXSupPLThick;
                    robjItem.BBOXSupPLShift = this.BBOXSupPLShift;
                    // A field of this object is passed by ref, but the ConcreteHole constructor
                    // only reads it by calling its Copy. The result is a separate ConcreteHole
                    // whose PLMatInfo is itself a new object.
                    robjItem.ConcreteHole = new Models.ConcreteHole(ref this.ConcreteHole);
                    robjItem.Hanch = Hanch;
                    // DataVersion is copied unchanged, so a copy reports the same data version as
                    // its source.
                    robjItem.DataVersion = DataVersion;
                }
            }
            /// <summary>端部ピースデータ
            /// 
            /// </summary>
            public class EPiece : Geometry.IDLCopy<Models.EPiece>
            {
                /// <summary> 配置位置 </summary>
                public byte Position = 0;
                /// <summary> 端あきピッチ（上、下） </summary>
                public double Pitch = 0d;
                /// <summary> ピッチ指定のやり方 </summary>
                public SteelMaster.Enums.CommonEnums.EPiecePitchType PitchType = SteelMaster.Enums.CommonEnums.EPiecePitchType.Type1;
                /// <summary> 天端端あき部１枚目板厚 </summary>
                public double TopPL1_Thick = 0d;
                /// <summary> 天端端あき部１枚目板の下端からの距離（ピースタイプ１の場合は不使用) </summary>
                public double TopPL1_Pos = 0d;
                /// <summary> 天端端あき部２枚目板厚（なしのとき） </summary>
                public double TopPL2_Thick = 0d;
                /// <summary> 天端端あき部２枚目板の下端からの距離 </summary>
                public double TopPL2_Pos = 0d;
                /// <summary> 天端端あき部ピースメーカー使用（なしのとき） </summary>
                public int TopPLStd = 0;
                /// <summary> 天端端あき部補強端板外用配置（なしのとき） </summary>
                public SteelMaster.Enums.CommonEnums.EPiecePLType TopPL_Type = SteelMaster.Enums.CommonEnums.EPiecePLType.In;
                /// <summary> 天端端あき部補強端板幅（なしのとき） </summary>
                public double TopPL_Edge = double.MaxValue;
                /// <summary> 天端端あき部１枚目板厚（外用配置のとき） </summary>
                public int TopPLStd_Out = 0;

                /// <summary>
                /// EPiece does not derive from DataBase, so it has no ID or name. Its fields start
                /// at 0, except TopPL_Edge, which starts at double.MaxValue.
                /// </summary>
                public EPiece() : base() { }
                /// <summary>
                /// This follows the same pattern as the other records: default construction, then
                /// the source copies into the new object. A null source throws at the Copy call.
                /// </summary>
                public EPiece(EPiece vobjItem) : this() { EPiece objThis = this; vobjItem.Copy(ref objThis); }

                /// <summary>
                /// All eleven fields are value types (byte, double, int and enums), so plain
                /// assignment leaves target and source fully independent. No base fields need
                /// copying.
                /// </summary>
                public void Copy(ref EPiece robjItem)
                {
                    robjItem.Position = Position;
                    robjItem.Pitch = Pitch;
                    robjItem.PitchType = PitchType;
                    robjItem.TopPL1_Thick = TopPL1_Thick;
                    robjItem.TopPL1_Pos = TopPL1_Pos;
                    robjItem.TopPL2_Thick = TopPL2_Thick;
                    robjItem.TopPL2_Pos = TopPL2_Pos;
                    robjItem.TopPLStd = TopPLStd;
                    robjItem.TopPL_Type = TopPL_Type;
                    robjItem.TopPL_Edge = TopPL_Edge;
                    robjItem.TopPLStd_Out = TopPLStd_Out;
                }

            }
            /// <summary>
            /// コンクリート孔設定
            /// </summary>
            public class ConcreteHole : Geometry.IDLCopy<Models.ConcreteHole>
            {
                /// <summary>孔の高さ位置</summary>
                public SteelMaster.Enums.Column.ConcreteHolePos Pos = SteelMaster.Enums.Column.ConcreteHolePos.None;
                /// <summary>補強鋼板の種類</summary>
                public SteelMaster.Enums.Column.ConcreteHolePL PL = SteelMaster.Enums.Column.ConcreteHolePL.None;
                /// <summary>ＰＬマスター型ＩＤ</summary>
                public Int32 PLMatID = 0;
                /// <summary>ＰＬＤＢ材料情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo PLMatInfo = new BarModel.BarTypes.MaterialInfo();
                /// <summary>ＰＬ寸法高さ</summary>
                public double PLHeight = 0;
                /// <summary>ＰＬクリアランス</summary>
                public double PLGap = 0;
                /// <summary>孔半径から孔直径</summary>
                public double Rad = 0;
                /// <summary>孔スライド</summary>
                public double HolePos = 0;

                /// <summary>
                /// The field initialiser gives each ConcreteHole its own MaterialInfo. Pos and PL
                /// start at None.
                /// </summary>
                public ConcreteHole() : base() { }
                /// <summary>
                /// The only copy constructor takes its source by ref. Column.Copy passes
                /// this.ConcreteHole to it, and the source is only read.
                /// </summary>
                public ConcreteHole(ref ConcreteHole vobjItem) : this() { ConcreteHole objThis = this; vobjItem.Copy(ref objThis); }

                /// <summary>
                /// Eight fields are copied. Seven of them are enums or numbers assigned directly.
                /// </summary>
                public void Copy(ref ConcreteHole robjItem)
                {
                    robjItem.Pos = Pos;
                    robjItem.PL = PL;
                    robjItem.PLMatID = PLMatID;
                    // PLMatInfo is copied into a new MaterialInfo, as in the other Copy methods.
                    robjItem.PLMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo( ref  this.PLMatInfo );
                    robjItem.PLHeight = PLHeight;
                    robjItem.PLGap = PLGap;
                    robjItem.Rad = Rad;
                    robjItem.HolePos = HolePos;
                }
            }

            /// <summary> 鉄骨間柱マスター型参照</summary>
            public class Post : DataBase, Geometry.IDLCopy<Post>
            {
                #region プロパティ

                /// <summary>柱取り合い有無シンボルサイド</summary>
                public SteelMaster.Enums.CommonEnums.OnOff Symbol = SteelMaster.Enums.CommonEnums.OnOff.OFF;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorT = 0;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorB = 0;
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                /// <summary>鉄骨設置側継手</summary>
                public Int32 ID_JointT = 0;
                /// <summary>天端脚継手板ＩＤ</summary> 
                public Int32 ID_JointB = 0;
                /// <summary>下階脚継手板ＩＤ</summary>
                public Int32 ID_JointM = 0;
                /// <summary>丸鋼管柱頭ダイヤフラム板厚</summary>
                public double TopDiaThick = 0;
                /// <summary>丸鋼管部材端部リブ板長さ</summary>
                public double DiaEdge = double.MaxValue;
                /// <summary>柱大梁用柱脚ＩＤ</summary>
                public Int32 ID_Base = 0;
                /// <summary>
                /// 端部ピースデータ
                /// </summary>
                public Models.EPiece Epiece = new Models.EPiece();
                /// <summary>使用部材ＩＤ端部（軽鉄部材）</summary>
                public Int32 PartsID_Edge = 0;
                /// <summary>使用部材ＩＤ中詰め鋼板</summary>
                public Int32 PartsID_Filler = 0;
                /// <summary>中詰部材</summary>
                public Models.FillerSetting Filler = new Models.FillerSetting();
                /// <summary>面取り </summary>
                public SteelMaster.Enums.CommonEnums.Hanch Hanch = SteelMaster.Enums.CommonEnums.Hanch.Parameter;
                /// <summary>
                /// データバージョン
                /// </summary>
                public int DataVersion = 0;

                #endregion
                #region プロパティ
                /// <summary>
                /// Post's constructors mirror Column's. The field initialisers create fresh
                /// MaterialInfo, EPiece and FillerSetting objects, and DiaEdge starts at
                /// double.MaxValue.
                /// </summary>
                public Post() : base() { }
                /// <summary>
                /// The non-ref overload has the source copy itself into the newly built Post, so
                /// the source must be non-null.
                /// </summary>
                public Post(Models.Post vobjItem): this() { Models.Post objThis = this; vobjItem.Copy(ref objThis); }
                /// <summary>
                /// This forwards to the non-ref overload and never writes the ref parameter.
                /// </summary>
                public Post(ref Models.Post vobjItem): this(vobjItem) { }
                /// <summary>
                /// コピー
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref Models.Post robjItem)
                {
                    // As in the other derived Copy methods, a DataBase-typed local lets base.Copy
                    // fill the shared fields of the same target object.
                    DataBase objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Symbol = Symbol;
                    robjItem.ID_FloorT = ID_FloorT;
                    robjItem.ID_FloorB = ID_FloorB;

                    robjItem.BzMatID = BzMatID;
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo( ref  this.BzMatInfo );
                    robjItem.ID_JointT = ID_JointT;
                    robjItem.ID_JointB = ID_JointB;
                    robjItem.ID_JointM = ID_JointM;
                    robjItem.TopDiaThick = TopDiaThick;
                    robjItem.DiaEdge = DiaEdge;
                    robjItem.ID_Base = ID_Base;
                    // Epiece is rebuilt through the EPiece copy constructor, so each Post has its
                    // own end-piece data.
                    robjItem.Epiece = new Models.EPiece(Epiece);
                    robjItem.PartsID_Edge = PartsID_Edge;
                    robjItem.PartsID_Filler = PartsID_Filler;
                    // The target gets a newly constructed FillerSetting built from this Post's
                    // Filler, so it does not keep the source's reference.
                    robjItem.Filler = new Models.FillerSetting(ref this.Filler);
                    robjItem.Hanch = Hanch;
                    // DataVersion is copied last. Field order within this method does not matter,
                    // because every assignment is independent.
                    robjItem.DataVersion = DataVersion;
                }
                #endregion
            }
            /// <summary>鉄骨大梁マスター型参照</summary>
            public partial class Girder : DataBase, Geometry.IDLCopy<Girder>
            {
                #region プロパティ
                /// <summary>柱取り合い有無シンボルサイド</summary>
                public SteelMaster.Enums.CommonEnums.OnOff Symbol = SteelMaster.Enums.CommonEnums.OnOff.OFF;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorT = 0;
                /// <summary>柱取り合い階ＩＤ</summary>
                public Int32 ID_FloorB = 0;
                /// <summary>種類</summary>
                public SteelMaster.Enums.Girder.Kind Kind=Enums.Girder.Kind.Normal;
                /// <summary>部材取合形材質ＩＤ</summary>
                public Int32 BzMatID = 0;
                /// <summary>部材取合形DB材質情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                /// <summary>使用部材ＩＤ端部（軽鉄部材）</summary>
                public Int32 PartsID_Edge = 0;

                /// <summary>母屋配置位置はスラブ</summary>
                public Int32 ID_JointL = 0;
                /// <summary>母屋配置位置は梁下</summary>
                public Int32 ID_JointR = 0;
                /// <summary>母屋配置位置間部材(胴差し)</summary>
                public Int32 ID_JointM = 0;

                /// <summary> 取付位置設定 </summary>
                public double WplatePos = 0d;
                /// <summary>デッキターンの入力タイプ</summary>
                public SteelMaster.Enums.Girder.Awase Awase = SteelMaster.Enums.Girder.Awase.Top;
                /// <summary>立ち上げ</summary>
                public SteelMaster.Enums.Girder.SetBackWebPos SetBackWebPos = SteelMaster.Enums.Girder.SetBackWebPos.None;
                /// <summary>立ち上げ長さ</summary>
                public double SetBackOffset = 0.0;
                /// <summary> 片側 </summary>
                public Models.FillerSetting Filler = new Models.FillerSetting();

		        /// <summary> 母屋配置位置はスラブ </summary>
                public Models.GirderLR L = new Models.GirderLR();
                /// <summary> 母屋配置位置は梁下 </summary>
                public Models.GirderLR R = new Models.GirderLR();

                /// <summary> リブ先長さ </summary>
                public Models.GirderRib Rib = new Models.GirderRib();

                /// <summary>
                /// Hanch starts at Parameter, as it does in Column and Post.
                /// </summary>
                public SteelMaster.Enums.CommonEnums.Hanch Hanch = SteelMaster.Enums.CommonEnums.Hanch.Parameter;

                /// <summary>
                /// データバージョン
                /// </summary>
                public int DataVersion = 0;
                #endregion
                #region プロパティ
                /// <summary>
                /// The field initialisers give L and R two separate GirderLR objects and also
                /// create fresh Filler, Rib and MaterialInfo objects. Kind starts at Normal and
                /// Awase at Top.
                /// </summary>
                public Girder() : base() { }
                /// <summary>
                /// This uses the same pattern as the other records. Copy(ref Models.Girder) on the
                /// source fills the new Girder, so a null source throws.
                /// </summary>
                public Girder(Models.Girder vobjItem): this() { Models.Girder objThis = this; vobjItem.Copy(ref objThis); }
                /// <summary>
                /// The ref overload forwards to the constructor above and does not reassign the
                /// caller's variable.
                /// </summary>
                public Girder(ref Models.Girder vobjItem): this(vobjItem) { }
                #endregion
            }

        }
    }
}
