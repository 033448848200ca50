/*
 * Finds a per-user anchor settings file, reads it into a set of strings and fills a
 * caller-supplied anchor object; it also declares the option enumerations that the settings
 * classes use. Both xRead_Anchor overloads build the same file name and ask pmtd_Get_FilePath
 * whether it resolves. Only when it does do they pass the path to a reader, and the second
 * overload also forwards a caller's set to ReadElementsFiltered. When the path does not resolve,
 * each overload returns a new empty set and leaves the anchor reference as the caller passed it.
 * The nested Enums classes hold only byte-backed enum declarations, grouped by drawing area. Every
 * enum here numbers its first member 1, so the value 0, which is the default of an unassigned
 * field, matches no named member.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Xml;
using System.Xml.Serialization;


namespace LN
{
    /// <summary>
    /// LN個別設定用クラス
    /// </summary>
    public partial class zLNPara
    {
        /// <summary>
        /// 有効なアンカーのハッシュセットを取得
        /// </summary>
        public static HashSet<string> xRead_Anchor(string vstrPath, string vstrUserFileName, ref ParameterTypes.Anchor robjAnchor)
        {
            // Starts empty so that, when the path lookup fails, the caller gets an empty set
            // instead of null. On success this instance is dropped in favour of the reader's set
            // and is never merged with it.
            HashSet<string> hsReadItem = new HashSet<string>();
            // The file name is built by plain concatenation, so a user name of "_North" gives
            // "LNP-Anchor_North.Xml". pmtd_Get_FilePath combines it with vstrPath and reports
            // success. AnchorFilePath is used only inside the true branch, where the out value is
            // meaningful.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Anchor" + vstrUserFileName + ".Xml", out string AnchorFilePath))
            {
                // robjAnchor is passed on by ref, so any object the reader assigns to it replaces
                // the caller's reference directly. The returned set becomes this method's result
                // unchanged.
                hsReadItem = ReadElements(AnchorFilePath, ref robjAnchor);
            }
            // An empty result does not by itself tell the caller whether the file was found. On
            // the not-found path, robjAnchor is left exactly as it was passed in.
            return hsReadItem;
        }

        /// <summary>
        /// Differs from the overload above only by carrying vhsReadItme through to
        /// ReadElementsFiltered. This method never reads or changes that set, and the set is
        /// ignored entirely when the file path does not resolve.
        /// </summary>
        public static HashSet<string> xRead_Anchor(string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.Anchor robjAnchor)
        {
            HashSet<string> hsReadItem = new HashSet<string>();
            // Uses the same file-name rule as the first overload. For the same vstrPath and
            // vstrUserFileName, both overloads target the same file and differ only in which
            // reader they call.
            if (pmtd_Get_FilePath(vstrPath, "LNP-Anchor" + vstrUserFileName + ".Xml", out string AnchorFilePath))
            {
                // The caller's set, the resolved path and the anchor reference are all handed over
                // in one call. This method only forwards that reader's return value.
                hsReadItem = ReadElementsFiltered(AnchorFilePath, vhsReadItme, ref robjAnchor);
            }
            // As with the first overload, a failed lookup returns the fresh empty set and leaves
            // robjAnchor untouched here.
            return hsReadItem;
        }

        #region "サブクラス"
        public partial class Enums
        {
            #region "母屋情報"
            /// <summary>
            /// Holds a single enum and no state. It acts only as a naming scope, so the enum is
            /// written as Enums.PurlinParts.PLParts.
            /// </summary>
            public class PurlinParts
            {
                /// <summary>
                /// A two-state switch stored as a byte, with OFF = 1 and ON = 2, rather than as a
                /// bool. An unassigned field of this type holds 0, which is neither member. A test
                /// written as != OFF therefore counts such a field as on, while == ON counts it as
                /// off.
                /// </summary>
                public enum PLParts : byte { OFF = 1, ON = 2 };
            }
            #endregion

            #region "加工情報"
            /// <summary>
            /// 加工情報
            /// </summary>
            public class Process
            {
                /// <summary>
                /// 加工帳集計
                /// </summary>
                public enum Collect : byte { OFF = 1, ON = 2, File = 3 };

                /// <summary>
                /// 加工図看図表示
                /// </summary>
                public enum PieceView : byte { None = 1, Piece = 2, PieceDim = 3 };

            }
            /// <summary>
            /// Groups five enums. Its SjPairViewMode is a different type from the enum of the same
            /// name in ProcessPurKako2, and the two give their shared member names different
            /// numbers.
            /// </summary>
            public class ProcessCommon
            {
                /// <summary>
                /// 軸組み共通加工_継手開先位置寸法
                /// </summary>
                public enum SJKaisakiDim : byte
                {
                    /// <summary>
                    /// Only 1 and 2 are named, yet a cast can still store any byte. For an unnamed
                    /// value such as 0, ToString() returns the digits "0" instead of a member name.
                    /// </summary>
                    Out = 1
                    ,
                    FLG = 2
                }
                /// <summary>
                /// 小梁加工_小梁接合部孔表示
                /// </summary>
                public enum SjKeiShow : byte
                {
                    Diameter = 1
                    , DrillDiameter = 2
                }
                /// <summary>
                /// 小梁加工_表示モード
                /// </summary>
                public enum SjPairViewMode : byte
                {
                    /// <summary>
                    /// Single = 1, Pair = 2, Pair2C = 3. Converting between this enum and
                    /// ProcessPurKako2.SjPairViewMode has to go through the numbers, and the names
                    /// do not carry over. Pair (2) here becomes Pair2C in that type, and Single (1)
                    /// becomes Pair.
                    /// </summary>
                    Single = 1
                    , Pair = 2
                    , Pair2C = 3
                }
                /// <summary>
                /// 小梁加工_端部距離寸法小数点
                /// </summary>
                public enum SjPlace : byte
                {
                    /// <summary>
                    /// Double and Int are member identifiers only. Every value of this enum is
                    /// still a byte from 1 to 3, and comparisons such as Int_All &gt; Int work on
                    /// those numbers.
                    /// </summary>
                    Double = 1
                    , Int = 2
                    , Int_All = 3
                }
                /// <summary>
                /// 小梁加工_小梁端部距離
                /// </summary>
                public enum SjRound : byte
                {
                    /// <summary>
                    /// Four contiguous members, 1 to 4. Checking the byte value against that range
                    /// accepts exactly the named members and rejects the default 0.
                    /// </summary>
                    Round = 1
                    , Down =2
                    , Up =3
                    , Area =4
                }
            }

            /// <summary>
            /// 加工図_ダイス配置図
            /// </summary>
            public class ProcessDice
            {
                /// <summary>
                /// DiceCRcoreView and DicePatView have the same two members with the same numbers
                /// but are distinct types. Assigning one to the other needs an explicit cast, which
                /// maps OFF to OFF and ON to ON only because the numbers happen to match.
                /// </summary>
                public enum DiceCRcoreView : byte { OFF = 1, ON = 2}
                /// <summary>
                /// Because these two switches are separate types, comparing them with == does not
                /// compile without a cast, so the compiler catches a mix-up between them.
                /// </summary>
                public enum DicePatView : byte { OFF = 1, ON = 2 }

            }

            /// <summary>
            /// 加工図_コア図
            /// </summary>
            public class ProcessCore
            {
                /// <summary>
                /// 加工図_コア図_柱梁分担
                /// </summary>
                public enum CoreCantileverMode : byte
                {
                    /// <summary>
                    /// All, Simple, Welding and WelGst take 1 to 4 in declaration order. Each value
                    /// is written explicitly, so reordering these lines would still leave All at 1
                    /// and WelGst at 4.
                    /// </summary>
                    All = 1
                    , Simple = 2
                    , Welding = 3
                    , WelGst = 4
                }

                /// <summary>
                /// 加工_コア図_加工不要寸法対象部材削除モード
                /// </summary>
                public enum CoreDimAllDelMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_コア図_柱設備貫通
                /// </summary>
                public enum CoreDimBrk : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_コア図_座面ズレ寸法の表示
                /// </summary>
                public enum CoreDimSecZure : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 配置図加工計測帳投入
                /// </summary>
                public enum CoreFabluxeView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_コア図_出荷区分の表示
                /// </summary>
                public enum CoreOutSec : byte
                {
                    /// <summary>
                    /// Three generic members. Enum.GetValues on this type yields exactly Type1,
                    /// Type2 and Type3, in ascending numeric order.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 加工図_コア図_柱 座面のみet
                /// </summary>
                public enum CoreSecColSin : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_コア図_座標の表示
                /// </summary>
                public enum CoreSecKeyplanDim : byte
                {
                    /// <summary>
                    /// Unlike the two-member OFF/ON enums, this one continues past ON with Name (3)
                    /// and Point (4). A value that is not OFF is therefore not necessarily ON.
                    /// </summary>
                    OFF = 1
                    ,
                    ON = 2
                    ,
                    Name = 3
                    ,
                    Point = 4
                }

                /// <summary>
                /// 加工図_コア図_座面小口マーク
                /// </summary>
                public enum CoreSecZure : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_コア図_設備貫通加工一覧表
                /// </summary>
                public enum CoreSumBrkName : byte
                {
                    /// <summary>
                    /// OFF = 1, ON = 2, File = 3, the same layout as Process.Collect, CoreSumDbcPur
                    /// and CoreSumPatName. The enum has no [Flags] attribute, so OFF | ON gives 3,
                    /// which is File, not a state meaning both.
                    /// </summary>
                    OFF = 1
                    ,
                    ON = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_コア図_ダイヤフラム押えBOXPL加工一覧表
                /// </summary>
                public enum CoreSumDbcPur : byte
                {
                    /// <summary>
                    /// Shares its numbering with CoreSumBrkName but is a separate type. A setting
                    /// of one kind cannot be stored in a field of the other without a cast.
                    /// </summary>
                    OFF = 1
                    ,
                    ON = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_コア図_取合加工一覧表
                /// </summary>
                public enum CoreSumPatName : byte
                {
                    /// <summary>
                    /// A switch statement with cases for OFF, ON and File still needs a default
                    /// branch. A cast can produce values such as 0, and the compiler does not limit
                    /// the variable to the three names.
                    /// </summary>
                    OFF = 1
                    ,
                    ON = 2
                    ,
                    File = 3
                }
            }


            /// <summary>
            /// 加工図_切断配置図
            /// </summary>
            public class ProcessCutOff
            {
                /// <summary>
                /// 加工図_切断配置図_角加工線_切断配置図
                /// </summary>
                public enum CutAbbLineViewMode : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 配置図加工計測帳投入
                /// </summary>
                public enum CutFabluxeView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_切断配置図_WEB/FLG切欠き上下寸法の表示
                /// </summary>
                public enum CutDimLPos : byte
                {
                    /// <summary>
                    /// Up = 1, Down = 2. The default 0 is neither direction, so a field that was
                    /// never set selects no side until code assigns one.
                    /// </summary>
                    Up = 1
                    ,
                    Down = 2
                }
                /// <summary>
                /// 加工図_切断配置図_部材変更
                /// </summary>
                public enum CutBzaiEdgeChange : byte
                {
                    /// <summary>
                    /// Type1 and Type2 are generic in name only. Any stored or cast value is
                    /// matched against their numbers, 1 and 2.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 加工図_切断配置図_Hビーム開先寸法
                /// </summary>
                public enum CutDimKaisakiH : byte
                {
                    /// <summary>
                    /// Wing, All and File take 1, 2 and 3. File has the same number here as in the
                    /// OFF/ON/File enums, but nothing in the type system links the two meanings.
                    /// </summary>
                    Wing = 1
                    ,
                    All = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_切断配置図_切欠き図
                /// </summary>
                public enum CutFlgKirikakiView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_切断配置図_面一致しているGirderPLの集計に従う
                /// </summary>
                public enum CutJointCompModeGir : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_切断配置図_RH接合部作業穴
                /// </summary>
                public enum CutRHWork : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_切断配置図_三角利切図
                /// </summary>
                public enum CutSlopeTriangView : byte
                {
                    /// <summary>
                    /// Written with trailing commas instead of the leading-comma style, which
                    /// changes nothing: OFF = 1, ON = 2, File = 3, as in the other three-state
                    /// enums.
                    /// </summary>
                    OFF = 1,
                    ON = 2,
                    File = 3
                }
                /// <summary>
                /// 加工図_切断配置図_三角利切図の三角形
                /// </summary>
                public enum CutSlopTriangInt : byte
                {
                    /// <summary>
                    /// Four members, 1 to 4, whereas CutSlopTriangDec below stops at 3. A value of
                    /// 4 cast from this type into that one lands on no named member.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }
                /// <summary>
                /// 加工図_切断配置図_三角利切図の三角形
                /// </summary>
                public enum CutSlopTriangDec : byte
                {
                    /// <summary>
                    /// Its highest member is 3, so (CutSlopTriangDec)4 is a legal cast that
                    /// Enum.IsDefined reports as undefined.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_切断配置図_三角利切寸法引出線
                /// </summary>
                public enum CutSlopeTriangType : byte
                {
                    /// <summary>
                    /// Act, Rat, Ang1 and Ang2 run 1 to 4. Ang1 and Ang2 are separate values, not
                    /// one base member with a variant, so a switch needs a case for each.
                    /// </summary>
                    Act = 1
                    ,
                    Rat = 2
                    ,
                    Ang1 = 3
                    ,
                    Ang2 = 4
                }
                /// <summary>
                /// 加工図_切断配置図_FLG切欠きの入隅の線の長さを引き出す
                /// </summary>
                public enum CutWebKirikakiDimView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_切断配置図_エッジチェック
                /// </summary>
                public enum EdgeCTView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 柱集計_POS
                /// </summary>
                public enum ColCutView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_切断配置図_部材幅と断面サイズの整合性
                /// </summary>
                public enum CutAreaConsMode : byte{ OFF = 1, ON = 2}

                /// <summary>
                /// 加工図_切断配置図_面一致しているColumnの集計に従う
                /// </summary>
                public enum CutJointCompModeCol : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_切断配置図_計測帳用
                /// </summary>
                public enum CutGirViewMode : byte
                {
                    /// <summary>
                    /// Split = 1, Sum = 2. The default 0 of an unassigned field is neither of
                    /// these.
                    /// </summary>
                    Split = 1
                    ,
                    Sum = 2
                }
                /// <summary>
                /// 加工図_切断配置図_対降モード
                /// </summary>
                public enum CutPairViewMode : byte
                {
                    /// <summary>
                    /// Single and Pair here have the same numbers as in
                    /// ProcessCommon.SjPairViewMode (1 and 2). In ProcessPurKako2.SjPairViewMode,
                    /// Pair is 1, so only the pairing with ProcessCommon keeps names intact when
                    /// cast by number.
                    /// </summary>
                    Single = 1
                    ,
                    Pair = 2
                }


                /// <summary>
                /// 加工図_切断配置図_柱梁(通しなし)
                /// </summary>
                public enum CutTubeCoreView : byte { OFF = 1, ON = 2 }



            }


            /// <summary>
            /// 加工図_加工図
            /// </summary>
            public class ProcessKakou
            {
                /// <summary>
                /// 加工図_加工図_ビーム座面背筋基線寸法
                /// </summary>
                public enum KaBeamSecBltDimView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_ビーム座面寸法
                /// </summary>
                public enum KaBeamSecDimView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_C寸法の表示
                /// </summary>
                public enum KaCSection : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_接続金具席割
                /// </summary>
                public enum KaConect : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_カバー席割の表示
                /// </summary>
                public enum KaCoverPLView : byte
                {
                    /// <summary>
                    /// Type1 to Type3 at 1 to 3. This three-member layout recurs in many enums
                    /// below, each as its own type.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_ボルト孔径表示
                /// </summary>
                public enum KaDetBolt : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_前回図WEB切欠
                /// </summary>
                public enum DetailFilletGussetSwitch : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_フランジ座面ずれ寸法の表示
                /// </summary>
                public enum KaDetFlgZure : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_凡例寸法貼きこみ
                /// </summary>
                public enum KaDetHanti : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_定規寸法の出力
                /// </summary>
                public enum DetailKneeAngleMode : byte
                {
                    /// <summary>
                    /// OFF = 1 is followed by Trig and Space rather than ON. There is no member
                    /// named ON, so checks must name the mode they want.
                    /// </summary>
                    OFF = 1
                    ,
                    Trig = 2
                    ,
                    Space = 3
                }
                /// <summary>
                /// 加工図_加工図_マーキング基線の表示
                /// </summary>
                public enum KaDetMbase : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_加工図_前回図通り柱梁芯合せ定規
                /// </summary>
                public enum KaDetMgset : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_隅肉寸法
                /// </summary>
                public enum KaDetRoisn : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工_加工図_スカラップ開始位置寸法表示
                /// </summary>
                public enum KaDetStaPos : byte
                {
                    /// <summary>
                    /// Core = 1, Surface = 2. This is a choice between two values rather than a
                    /// switch, so neither member means off.
                    /// </summary>
                    Core = 1
                    ,
                    Surface = 2
                }
                /// <summary>
                /// 加工図_加工図_横下がり寸法の表示
                /// </summary>
                public enum DetailSideGirderSwitch : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 配置図加工計測帳投入モード
                /// </summary>
                public enum KaDimAllDelMode : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_加工不要寸法出力モードOFFし
                /// </summary>
                public enum KaDimDimBaseStart : byte
                {
                    /// <summary>
                    /// OFF, ON and File at 1, 2 and 3, matching the three-state layout used by the
                    /// Core summary enums.
                    /// </summary>
                    OFF = 1
                    ,
                    ON = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_加工図_加工図寸法線の基点
                /// </summary>
                public enum KaDimSpace : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図作成時に配置図_加工計測帳投入を行う
                /// </summary>
                public enum KaFabluxeView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_梁前記号タイプ
                /// </summary>
                public enum KaFugoViewMode : byte
                {
                    /// <summary>
                    /// Two members at 1 and 2. Any other numeric value, including 0, prints as
                    /// digits through ToString().
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 加工図_加工図_コア図Gap寸法
                /// </summary>
                public enum KaGapDim : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_WEB切欠き寸法の表示
                /// </summary>
                public enum KaGstAngView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_曲げ手順マークの表示
                /// </summary>
                public enum KaKaiAngView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_BoxColumnの割り付けモード
                /// </summary>
                public enum KaLRCompMode : byte
                {
                    /// <summary>
                    /// Same 1 and 2 layout as KaFugoViewMode but a distinct type. The compiler
                    /// rejects assigning one to the other without a cast.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 加工図_加工図_非スカラップ座面寸法
                /// </summary>
                public enum NonScrapDimSwitch : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_母材出ぢり寸法タイプ
                /// </summary>
                public enum KaOiDimPos : byte
                {
                    /// <summary>
                    /// Eight members, 1 to 8, the longest contiguous run in ProcessKakou. Ordering
                    /// comparisons follow declaration order, for example GirGstL (7) &gt; GirGst4
                    /// (6). A range test 1 &lt;= v &lt;= 8 on the byte value accepts exactly the
                    /// named members.
                    /// </summary>
                    Girder = 1
                    ,
                    Gst = 2
                    ,
                    GirGst = 3
                    ,
                    GirGst2 = 4
                    ,
                    GirGst3 = 5
                    ,
                    GirGst4 = 6
                    ,
                    GirGstL = 7
                    ,
                    GirGstR = 8
                }
                /// <summary>
                /// 加工図_加工図_母材出ぢり寸法ズレ側
                /// </summary>
                public enum OiDimRibMode : byte
                {
                    OiDim = 1
                    ,
                    GstPos = 2
                }
                /// <summary>
                /// 加工図_加工図_母材出ぢり寸法左右端
                /// </summary>
                public enum KaOidim : byte
                {
                    /// <summary>
                    /// OFF = 1, Left = 2, Right = 3. These are the same numbers
                    /// ProcessPurKako.PurOisun reaches through implicit numbering, with None in
                    /// place of OFF, so a cast between the two maps Left to Left and Right to
                    /// Right.
                    /// </summary>
                    OFF = 1
                    ,
                    Left = 2
                    ,
                    Right = 3
                }
                /// <summary>
                /// 加工図_加工図_棚板、下ばり寸法
                /// </summary>
                public enum OiDimOrientation : byte
                {
                    /// <summary>
                    /// Horizontal = 1, Vertical = 2. An unassigned 0 names neither orientation.
                    /// </summary>
                    Horizontal = 1
                    ,
                    Vertical = 2
                }
                /// <summary>
                /// 加工図_加工図_ボルト取り付け部材寸法
                /// </summary>
                public enum KaPartsExView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_加工不要寸法記号
                /// </summary>
                public enum PatternSwitch : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_配置図_座面表示種類
                /// </summary>
                public enum KaSecDeckView : byte
                {
                    /// <summary>
                    /// KaSecDeckView, KaSecHangView, KaSecNetHookView, KaSecRaiseView, KaSecSlvView
                    /// and KaSecStdView all use Type1 to Type3 at 1 to 3. Each is its own type, so
                    /// a value read for one cannot be assigned to another by mistake without a
                    /// cast.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_配置図_座面表示種類
                /// </summary>
                public enum KaSecHangView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_配置図_座面表示種類
                /// </summary>
                public enum KaSecNetHookView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_座面表示種類
                /// </summary>
                public enum KaSecRaiseView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_配置図_座面表示種類
                /// </summary>
                public enum KaSecSlvView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_配置図_座面表示種類
                /// </summary>
                public enum KaSecStdView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_仮置き図の表示
                /// </summary>
                public enum KaSecTempPieceView : byte
                {
                    /// <summary>
                    /// Also Type1 to Type3. Enum.GetValues(typeof(KaSecTempPieceView)).Length is 3.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_ボルト孔径表示
                /// </summary>
                public enum KaSecoCompMode : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_座標寸法
                /// </summary>
                public enum KaSpace : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_取合すみ肉溶接
                /// </summary>
                public enum KaViewDimJoint : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_ウェブPLボルト取り付け部材寸法
                /// </summary>
                public enum KaWeatherPLView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_加工図_溶接線の表示モード
                /// </summary>
                public enum KaWeldViewMode : byte { Auto = 1, Len = 2 }

            }


            /// <summary>
            /// 加工図_作組図
            /// </summary>
            public class ProcessKumi
            {
                /// <summary>
                /// 見え掛り表示
                /// </summary>
                public enum ColView : byte
                {
                    /// <summary>
                    /// Four members, 1 to 4. This ColView is nested in ProcessKumi, so references
                    /// spell it with that class in front.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }
                /// <summary>
                /// 加工図_加工図_孔出寸法_ボックスコラム孔出
                /// </summary>
                public enum KaKaiKiriPos : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_出寸法_ガセットPLの寸法記載
                /// </summary>
                public enum OpeningOiGussetMode : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_ピン止め部ビーム寸法
                /// </summary>
                public enum KaKaiPinBzSize : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_加工図_マニュアルビルト梁エンド側ピン止め寸法
                /// </summary>
                public enum KaKaiPinEgBzSize : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_作組図_ビーム座面背筋基線寸法
                /// </summary>
                public enum KumiBeamSecBltDimView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_作組図_ビーム座面寸法
                /// </summary>
                public enum KumiBeamSecDimView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_作組図_カバー席割の表示
                /// </summary>
                public enum KumiCoverPLView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_作組図_建方参照帳
                /// </summary>
                public enum KumiDaisViewMode : byte
                {
                    /// <summary>
                    /// Steel, Total and File at 1, 2 and 3. File shares the number 3 with the File
                    /// member of the OFF/ON/File enums, though the first two members differ.
                    /// </summary>
                    Steel = 1
                    ,
                    Total = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// プレビルトの作組図_加工図除外モード
                /// </summary>
                public enum KumiDimAllDelMode : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_作組図_CT除け寸法
                /// </summary>
                public enum KumiEdgeCT_DimMode : byte
                {
                    /// <summary>
                    /// CT = 1, Normal = 2, File = 3. Normal is not the first value, and in any case
                    /// the default 0 of an unassigned field is not Normal.
                    /// </summary>
                    CT = 1
                    ,
                    Normal = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 作組図_継手ボルトの表示形状
                /// </summary>
                public enum KumiJointBoltStyle : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 加工図_作組図_部材、梁チャン寸法
                /// </summary>
                public enum KumiListSizeViewMode : byte
                {
                    /// <summary>
                    /// Standard = 1, Width = 2, File = 3. As with KumiEdgeCT_DimMode, the
                    /// unassigned value 0 is not Standard.
                    /// </summary>
                    Standard = 1
                    ,
                    Width = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_作組図_床用作組
                /// </summary>
                public enum KumiPartsExView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
                /// <summary>
                /// 加工図_作組図_仮ボルトの表示
                /// </summary>
                public enum KumiPreBoltView : byte
                {
                    /// <summary>
                    /// Auto, Building, Transport and Both run 1 to 4. Both is a value of its own,
                    /// not a bit combination: Building | Transport gives 2 | 3 = 3, which is
                    /// Transport.
                    /// </summary>
                    Auto = 1
                    ,
                    Building = 2
                    ,
                    Transport = 3
                    ,
                    Both = 4
                }
                /// <summary>
                /// 加工図_作組図_H鋼の継ぎ
                /// </summary>
                public enum KumiSeamView : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 加工図_作組図_座面ズレ寸法の表示
                /// </summary>
                public enum KumiSecZure : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 建方参照帳の集計モード
                /// </summary>
                public enum KumiSortViewMode : byte
                {
                    /// <summary>
                    /// All, Sep and File at 1, 2 and 3. A value cast by number from an OFF/ON/File
                    /// enum would map OFF to All and ON to Sep.
                    /// </summary>
                    All = 1
                    ,
                    Sep = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// 加工図_作組図_梁文字列の角度
                /// </summary>
                public enum KumiTextAng : byte
                {
                    /// <summary>
                    /// Side = 1, as in BrsKakoLocate and both PurKakoLocate enums, but the second
                    /// member here is Height rather than Length.
                    /// </summary>
                    Side = 1
                    ,
                    Height = 2
                }
                /// <summary>
                /// 加工図_作組図_梁モード
                /// </summary>
                public enum KumiViewMode : byte
                {
                    Mode1 = 1
                    ,
                    Mode2 = 2
                }
                /// <summary>
                /// 加工図_作組図_ウェブPLボルト取り付け部材寸法
                /// </summary>
                public enum KumiWeatherPLView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }


            }


            /// <summary>
            /// BRS加工情報
            /// </summary>
            public class ProcessBrs
            {
                /// <summary>
                /// UD to None run 1 to 5. None is 5, not 0, so default(BrsAspMarkMode) is not None,
                /// and a new field must be set explicitly to mean none.
                /// </summary>
                public enum BrsAspMarkMode : byte
                {
                    UD = 1
                    ,
                    LR = 2
                    ,
                    Street = 3
                    ,
                    Direction = 4
                    ,
                    None = 5
                }
            }
            /// <summary>
            /// 加工情報_BRS加工図
            /// </summary>
            public class ProcessBrsKako
            {
                /// <summary>
                /// Same five names at the same numbers as ProcessBrs.BrsAspMarkMode. A cast between
                /// the two through the byte value keeps each name, for example Street (3) stays
                /// Street.
                /// </summary>
                public enum BrsKakoAspMarkMode : byte
                {
                    UD = 1
                    ,
                    LR = 2
                    ,
                    Street = 3
                    ,
                    Direction = 4
                    ,
                    None = 5
                }
                /// <summary>
                /// BRS加工図の座標寸法の表示
                /// </summary>
                public enum BrsKakoDdfMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 加工図_BRS加工図_切欠き位置寸法モード
                /// </summary>
                public enum BrsKakoLocate : byte
                {
                    /// <summary>
                    /// Side = 1, Length = 2, the same pair that ProcessPurKako.PurKakoLocate and
                    /// ProcessPurKako2.PurKakoLocate declare as separate types.
                    /// </summary>
                    Side = 1
                    ,
                    Length = 2
                }

                /// <summary>
                /// BRSブレース指示表示の記号
                /// </summary>
                public enum BrsKakoRenMode : byte
                {
                    /// <summary>
                    /// Auto = 1, Disp = 2. A default 0 is neither, so the type does not treat an
                    /// unassigned field as Auto.
                    /// </summary>
                    Auto = 1
                    ,
                    Disp = 2
                }

                /// <summary>
                /// 配置タブ表示_加工図側
                /// </summary>
                public enum BrsKakoTSViewMode : byte
                {
                    /// <summary>
                    /// Weld, All and File at 1, 2 and 3. File keeps the number 3 used by the other
                    /// File members.
                    /// </summary>
                    Weld = 1
                    ,
                    All = 2
                    ,
                    File = 3
                }
                /// <summary>
                /// BRS加工図の加工枠の表示
                /// </summary>
                public enum BrsKakoWakuMode : byte { OFF = 1, ON = 2 }
            }

            /// <summary>
            /// 加工情報_母屋加工図
            /// </summary>
            public class ProcessPurKako
            {
                /// <summary>
                /// 母屋加工図アスパ記号
                /// </summary>
                public enum PurAspMarkMode : byte
                {
                    /// <summary>
                    /// Three members. The enum of the same name in ProcessPurKako2 has the same
                    /// three numbers, so a cast between the two keeps the names.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図のアスパの表示
                /// </summary>
                public enum PurAspMode : byte
                {
                    /// <summary>
                    /// Four members here, and four in ProcessPurKako2.PurAspMode with the same
                    /// numbers.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }

                /// <summary>
                /// 母屋加工図アスパの下側
                /// </summary>
                public enum PurAspViewD : byte
                {
                    /// <summary>
                    /// Five members, 1 to 5, mirrored by PurAspViewU below. The two are separate
                    /// types, so a lower-side value cannot be stored in an upper-side field without
                    /// a cast.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 母屋加工図アスパの上側
                /// </summary>
                public enum PurAspViewU : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 母屋加工図端部のWEB溶接寸法
                /// </summary>
                public enum PurAtachWeldView : byte { OFF = 1, ON = 2 ,ON2=3 }

                /// <summary>
                /// 母屋加工図_BOXPLの座標寸法表示
                /// </summary>
                public enum PurKakoDdfMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_切欠き位置寸法モード
                /// </summary>
                public enum PurKakoLocate : byte
                {
                    Side = 1
                    ,
                    Length = 2
                }

                /// <summary>
                /// 母屋加工図_部材枠の表示
                /// </summary>
                public enum PurKakoWakuMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図おい寸法タイプ
                /// </summary>
                public enum PurOisun : byte
                {
                    /// <summary>
                    /// Only None has an explicit value. The compiler numbers Left and Right as the
                    /// previous member plus one, so Left = 2 and Right = 3. Inserting a member
                    /// between None and Left would silently renumber both.
                    /// </summary>
                    None = 1,
                    Left
                    ,
                    Right
                }

                /// <summary>
                /// 母屋加工図おい寸法位置
                /// </summary>
                public enum PurOisunPos : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図部材符号表示モード
                /// </summary>
                public enum PurPieceName : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図リッパ形状寸法
                /// </summary>
                public enum PurRipFillerDim : byte
                {
                    /// <summary>
                    /// Center = 1, Bolt = 2. ProcessPurKako2 declares an identical PurRipFillerDim
                    /// as a separate type.
                    /// </summary>
                    Center = 1
                    ,
                    Bolt = 2
                }
                /// <summary>
                /// 母屋加工図端部座面表示
                /// </summary>
                public enum PurSecViewPiece : byte { Edge=1,All=2}

                /// <summary>
                /// 母屋加工図_部材どーしを結ぶスペース寸法
                /// </summary>
                public enum PurSpaceDIm : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_三角利切寸法のタイプ
                /// </summary>
                public enum PurTriangDec : byte
                {
                    /// <summary>
                    /// Three members, 1 to 3, while PurTriangInt below has four. Both appear again
                    /// unchanged in ProcessPurKako2.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図_三角利切どういうタイプで内側に食い込ませているものか
                /// </summary>
                public enum PurTriangInt : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }
                /// <summary>
                /// 母屋加工三角退の表示
                /// </summary>
                public enum PurTriangView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_WEB溶接・面取り寸法
                /// </summary>
                public enum PurWeldDim : byte
                {
                    /// <summary>
                    /// Type1 to Type3 at 1 to 3. ProcessPurKako2.PurWeldDim repeats it exactly.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }
            }
            /// <summary>
            /// 加工図作成_納品図作成
            /// </summary>
            public class InspectMake
            {
                /// <summary>
                /// 計測帳作成_柱短辺B値分割
                /// </summary>
                public enum InsColDimBrkSpace : byte
                {
                    /// <summary>
                    /// InspectMake holds mostly two-member Type1/Type2 enums. Each starts at 1, so
                    /// for every one of them an unassigned field reads 0 and matches no member.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 計測帳作成_柱計測寸法配置位置
                /// </summary>
                public enum InsColDimMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納品図計測帳作成_柱長さ寸法最大値表示
                /// </summary>
                public enum InsColMaxLeng : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 計測帳作成_柱Ｗ表示
                /// </summary>
                public enum InsColWMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 計測帳作成_詳細スケッチ図_柱面外_LEFT
                /// </summary>
                public enum InsDetailColViewL : byte
                {
                    /// <summary>
                    /// InsDetailColViewL and InsDetailColViewR below have identical shapes. Keeping
                    /// them as two types lets the compiler reject a left value assigned to a right
                    /// field.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 計測帳作成_詳細スケッチ図_柱面外_RIGHT
                /// </summary>
                public enum InsDetailColViewR : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 計測帳作成_詳細カラー
                /// </summary>
                public enum InsDetailColor : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納品図計測帳作成_梁Ｈ寸法
                /// </summary>
                public enum InsGirHMaxView : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納品図計測帳作成_梁Ｈ寸法
                /// </summary>
                public enum InsGirHView : byte
                {
                    /// <summary>
                    /// InsGirHView and InsGirHView1 are separate types with the same two numbers.
                    /// Their names differ only by the trailing digit, so a cast between them
                    /// compiles and maps Type1 to Type1.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納帳_梁Ｈ表示
                /// </summary>
                public enum InsGirHView1 : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納帳_部材寸法
                /// </summary>
                public enum InsGirOutType : byte
                {
                    /// <summary>
                    /// Five members, 1 to 5, the widest enum in InspectMake.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 計測帳作成_検測ガイドライン   変更
                /// </summary>
                public enum InsGuideType : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 計測帳_納品図長寸
                /// </summary>
                public enum InsLengHou : byte
                {
                    /// <summary>
                    /// InsLengHou, InsLengMode and InsOutFgou each use Type1 to Type3 at 1 to 3.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 納品図計測帳作成_柱ＨOUT設定
                /// </summary>
                public enum InsLengMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 納品図計測帳作成_梁ＨOUT設定
                /// </summary>
                public enum InsOutFgou : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 計測帳_段小梁読込
                /// </summary>
                public enum InsOutFgouGir : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// プレビルトの納品図作成_溶接取り合い位置寸法タイプ
                /// </summary>
                public enum InsSetbackMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// プレビルトの納品図作成_溶接加工寸法タイプ
                /// </summary>
                public enum InsWeldGstViewMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// プレビルトの納品図作成_ＨＯＵ用寸法タイプ
                /// </summary>
                public enum InsWingLengHou : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 納品図作成_キャントのH寸法表示
                /// </summary>
                public enum insDetailCanti : byte
                {
                    /// <summary>
                    /// insDetailCanti and insGirOut begin with a lower-case letter, unlike the rest
                    /// of InspectMake. References must match that spelling exactly because C# names
                    /// are case-sensitive.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }
                /// <summary>
                /// 納品図作成_梁出寸法
                /// </summary>
                public enum insGirOut : byte
                {
                    /// <summary>
                    /// Four members, 1 to 4. A value of 5 or higher is storable through a cast but
                    /// has no name.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }
            }

            /// <summary>
            /// 加工情報_母屋加工図２
            /// </summary>
            public class ProcessPurKako2
            {
                /// <summary>
                /// ビルトの寸法対象部材一括集計作成_
                /// </summary>
                public enum DbcKumiCase : byte
                {
                    /// <summary>
                    /// HS22○-○段の場合
                    /// </summary>
                    Normal = 1
                    ,
                    /// <summary>
                    /// 鉄骨パネルの場合
                    /// </summary>
                    Panel = 2
                    ,
                    /// <summary>
                    /// 小ビーム以外の作組の場合
                    /// </summary>
                    Kumi = 3
                    ,
                    /// <summary>
                    /// 全ビームが対象の場合
                    /// </summary>
                    All = 4
                }

                /// <summary>
                /// 母屋加工図_スパン寸法
                /// </summary>
                public enum DimSpan : byte { OFF = 1, ON = 2 }
                /// <summary>
                /// 母屋加工図_JOIN側寸法
                /// </summary>
                public enum DimView : byte
                {
                    /// <summary>
                    /// Type1 to Type5 at 1 to 5. Like every enum here it accepts any byte through a
                    /// cast, so values 6 to 255 can be stored but have no name.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 母屋加工図部材切欠き図の表示
                /// </summary>
                public enum KirikakiView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋_筋交い取合三角退表示
                /// </summary>
                public enum PurAngPisTriangView : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図アスパ記号
                /// </summary>
                public enum PurAspMarkMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図アスパ記号　上下
                /// </summary>
                public enum PurAspMarkModeV : byte
                {
                    /// <summary>
                    /// Only two members, while PurAspMarkMode above has three. A value of 3 cast
                    /// into this type is undefined.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 母屋加工図のアスパの表示
                /// </summary>
                public enum PurAspMode : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }

                /// <summary>
                /// 母屋加工図アスパの下側
                /// </summary>
                public enum PurAspViewD : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 母屋加工図アスパの上側
                /// </summary>
                public enum PurAspViewU : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                }

                /// <summary>
                /// 母屋加工図端部のWEB溶接寸法
                /// </summary>
                public enum PurAtachWeldView : byte { OFF = 1, ON = 2 ,ON2=3}

                /// <summary>
                /// 母屋加工図_左右で処理を1つにする
                /// </summary>
                public enum PurConsLR : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_上下で処理を1つにする
                /// </summary>
                public enum PurConsUD : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// BOXPL フグE記号_統合の有無
                /// </summary>
                public enum PurFugoConsMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// BOXPL フグE記号_同じ物は表示させないか
                /// </summary>
                public enum PurFugoSameView : byte
                {
                    /// <summary>
                    /// 全部記号が出る
                    /// </summary>
                    OFF = 1
                    ,
                    /// <summary>
                    /// 同じ加工図で位置が対象ならば記号を出さない
                    /// </summary>
                    ON = 2
                }

                /// <summary>
                /// 母屋加工図_BOXPLの座標寸法表示
                /// </summary>
                public enum PurKakoDdfMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_切欠き位置寸法モード
                /// </summary>
                public enum PurKakoLocate : byte
                {
                    /// <summary>
                    /// Side = 1 and Length = 2, written on one line here but numbered the same as
                    /// ProcessPurKako.PurKakoLocate.
                    /// </summary>
                    Side = 1
                    ,Length = 2
                }

                /// <summary>
                /// 母屋加工図_部材枠の表示
                /// </summary>
                public enum PurKakoWakuMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図おい寸法タイプ
                /// </summary>
                public enum PurOisun : byte
                {
                    /// <summary>
                    /// As in ProcessPurKako.PurOisun, Left and Right get 2 and 3 by implicit
                    /// numbering after None = 1. The trailing spaces after them have no effect.
                    /// </summary>
                    None = 1,
                    Left 
                    ,
                    Right 
                }

                /// <summary>
                /// 母屋加工図おい寸法位置
                /// </summary>
                public enum PurOisunPos : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図部材符号表示モード
                /// </summary>
                public enum PurPieceName : byte { OFF = 1 , ON = 2 , Piece =3, PieceAndPipeFiller = 4}

                /// <summary>
                /// 母屋加工図リッパ形状寸法
                /// </summary>
                public enum PurRipFillerDim : byte
                {
                    Center = 1
                    ,
                    Bolt = 2
                }


                /// <summary>
                /// 母屋加工図端部座面表示
                /// </summary>
                public enum PurSecViewPiece : byte { Edge=1,All=2}


                /// <summary>
                /// 母屋加工図_部材どーしを結ぶスペース寸法
                /// </summary>
                public enum PurSecViewPos : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_部材どーしを結ぶスペース寸法
                /// </summary>
                public enum PurSpaceDIm : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋加工図_三角利切寸法のタイプ
                /// </summary>
                public enum PurTriangDec : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 母屋加工図_三角利切どういうタイプで内側に食い込ませているものか
                /// </summary>
                public enum PurTriangInt : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }
                /// <summary>
                /// 母屋加工_筋交い取合三角退表示
                /// </summary>
                public enum PurTriangView : byte
                {
                    /// <summary>
                    /// Five members: OFF = 1, then Tri1 to Ang2 at 2 to 5.
                    /// ProcessPurKako.PurTriangView has only OFF and ON, so casting between the two
                    /// by number turns ON (2) into Tri1. Tri2 (3) through Ang2 (5) become values
                    /// the other type leaves unnamed.
                    /// </summary>
                    OFF = 1
                    ,Tri1 = 2
                    ,
                    Tri2 = 3
                    , 
                    Ang1 = 4
                    ,
                    Ang2 = 5
                }

                /// <summary>
                /// 母屋加工図_WEB溶接・面取り寸法
                /// </summary>
                public enum PurUnderPtMode : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 母屋同じ幅で高さが違う場合 片側に削る形状
                /// </summary>
                public enum PurUnderSim : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }

                /// <summary>
                /// 母屋加工図_WEB溶接・面取り寸法
                /// </summary>
                public enum PurWeldDim : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                }

                /// <summary>
                /// 加工図_加工図_棒線図モード
                /// </summary>
                public enum RenMode : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 加工図_作組図_ビームポスト
                /// </summary>
                public enum SjPairViewMode : byte { Pair = 1, Pair2C = 2}
            }

            /// <summary>
            /// 加工図_切断配置図
            /// </summary>
            public class ProcessColCut
            {
                /// <summary>
                /// (機械切断後の)部材内寸法の出力方法
                /// </summary>
                public enum OutZaiType : byte { Type1 = 1, Type2 = 2 }
            }

            /// <summary>
            /// ビルド鉄骨
            /// </summary>
            public class BuildStudBeam
            {
            }

            /// <summary>
            /// 納品図作成_梁
            /// </summary>
            public partial class Beam
            {
                /// <summary>
                /// 回り足場
                /// </summary>
                public enum AreaList : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// ボルト配置寸法タイプ
                /// </summary>
                public enum BltSpanDim : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストのスタド溶接のアング材の表示形式
                /// </summary>
                public enum BmAngStyle : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストの梁天地の表示形式
                /// </summary>
                public enum BmBasis : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 部材リストの梁寸法
                /// </summary>
                public enum BmDim : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 部材図面の梁天地のタイプ
                /// </summary>
                public enum BmDimBs : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材図面の梁長寸法の位置
                /// </summary>
                public enum BmDimPos : byte
                {
                    /// <summary>
                    /// Type1 to Type4 at 1 to 4. Beam holds the most enums of any class in this
                    /// group, each numbered from 1.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                }

                /// <summary>
                /// 部材図面の梁上下位置表示タイプ
                /// </summary>
                public enum BmDimUpDn : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 部材リストの梁長の表示タイプ
                /// </summary>
                public enum BmDraw : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材図面のマーク
                /// </summary>
                public enum BmMark : byte { Type1 = 1, Type2 = 2, Type3 = 3, Type4 = 4 }

                /// <summary>
                /// 部材図面の縮尺
                /// </summary>
                public enum BmPropo : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 部材図面のスカラップ位置
                /// </summary>
                public enum BmStaPos : byte
                {
                    /// <summary>
                    /// コア面
                    /// </summary>
                    Type1 = 1
                    ,
                    /// <summary>
                    /// 芯
                    /// </summary>
                    Type2 = 2
                }

                /// <summary>
                /// 部材図面のビーム図
                /// </summary>
                public enum BmStyle : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 部材図面のWEB統合
                /// </summary>
                public enum BmWEBInteg : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材図面のWEBの縮尺
                /// </summary>
                public enum BmWEBPropo : byte
                {
                    /// <summary>
                    /// The numbering jumps from Type5 = 5 to Type12 = 12, leaving 6 to 11 unnamed.
                    /// A loop from 1 to 15 therefore hits six values for which Enum.IsDefined
                    /// returns false and ToString() gives digits. Enum.GetValues returns nine
                    /// members.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                    ,
                    Type12 = 12
                    ,
                    Type13 = 13
                    ,
                    Type14 = 14
                    ,
                    Type15 = 15
                }

                /// <summary>
                /// 納品図_ボックスコラムブラケットの大きさ補正
                /// </summary>
                public enum BrkSize : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストの梁材質
                /// </summary>
                public enum BuildList : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストの梁材質
                /// </summary>
                public enum BzList : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_重量寸法
                /// </summary>
                public enum BzWeight : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_コンビネーションの継ぎ位置寸法タイプ
                /// </summary>
                public enum ComboKP : byte { Type1 = 1, Type2 = 2, Type3 = 3, Type4 = 4 }

                /// <summary>
                /// 納品図_コンビネーションネスト表示
                /// </summary>
                public enum ComboNest : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_コンビネーション出寸法順
                /// </summary>
                public enum ComboOrder : byte { Type1 = 1, Type2 = 2, Type3 = 3, Type4 = 4, Type5 = 5, Type6 = 6 }

                /// <summary>
                /// ビームポスト納品図の出寸法順
                /// </summary>
                public enum ComboOrderAD : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_コンビネーション寸法表示
                /// </summary>
                public enum ComboSec : byte { Type1 = 1, Type2 = 2, Type3 = 3, Type4 = 4 }

                /// <summary>
                /// 納品図_コンビネーションスタイル表示
                /// </summary>
                public enum ComboStyle : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_ボックスコラム
                /// </summary>
                public enum FDim : byte
                {
                    /// <summary>
                    /// Seven members, 1 to 7. FDimPos below has eight with the same generic names,
                    /// so Type8 exists only there.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                    ,
                    Type6 = 6
                    ,
                    Type7 = 7
                }

                /// <summary>
                /// 納品図_ボックスコラム
                /// </summary>
                public enum FDimMark : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_ボックスコラム
                /// </summary>
                public enum FDimPos : byte
                {
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                    ,
                    Type6 = 6
                    ,
                    Type7 = 7
                    ,
                    Type8 = 8
                }

                /// <summary>
                /// 納品図_ブラケットの落掛け
                /// </summary>
                public enum FLGMarkAng : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_フランジ加工
                /// </summary>
                public enum FLGPattern : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// フランジスチフナの記号
                /// </summary>
                public enum FLGStfMark : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_セパレートをフロア分割寸法
                /// </summary>
                public enum FloorDim : byte { Type1 = 1, Type2 = 2 ,Type3=3}

                /// <summary>
                /// 納品図_納帳のセパブラケットのフロア表記
                /// </summary>
                public enum FloorName : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図グラフタイプ
                /// </summary>
                public enum GaStyle : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図継手情報
                /// </summary>
                public enum Joint : byte
                {
                    /// <summary>
                    /// Six members, 1 to 6, the same count as ComboOrder, though the two are
                    /// unrelated types.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                    ,
                    Type3 = 3
                    ,
                    Type4 = 4
                    ,
                    Type5 = 5
                    ,
                    Type6 = 6
                }

                /// <summary>
                /// 納品図_継手2P寸法表示
                /// </summary>
                public enum Joint2PLDim : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_フランジ加工
                /// </summary>
                public enum JointBoltStyle : byte
                {
                    /// <summary>
                    /// Two members at 1 and 2. ProcessKumi.KumiJointBoltStyle has the same shape as
                    /// a separate type, so values move between them only by cast.
                    /// </summary>
                    Type1 = 1
                    ,
                    Type2 = 2
                }

                /// <summary>
                /// 納品図_ボックスコラムブラケットタイプ
                /// </summary>
                public enum JointBracket : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_フランジ加工
                /// </summary>
                public enum JointPLStyle : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_フランジ加工
                /// </summary>
                public enum JointWeld : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_通常加工外寸法の最小表示
                /// </summary>
                public enum LSStyle : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_納帳でフロア分割表示
                /// </summary>
                public enum Layout : byte { OFF = 1, ON = 2 }

                /// <summary>
                /// 納品図_溶接スカラップ表示・寸法表示
                /// </summary>
                public enum NList : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 部材リストの材質数量寸法
                /// </summary>
                public enum NodeList : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストの塗装纏め
                /// </summary>
                public enum PaintList : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図補足情報_部材寸法
                /// </summary>
                public enum PartsDim : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図補足情報_座面表示
                /// </summary>
                public enum PieceView : byte { None = 1, Piece = 2, PieceDim = 3 }

                /// <summary>
                /// 納品図_継手3P,4P寸法表示
                /// </summary>
                public enum PoDim : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 納品図_継手3P,4P寸法表示
                /// </summary>
                public enum PoZDim : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_ボックスコラム
                /// </summary>
                public enum SGDim : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_存在応力図
                /// </summary>
                public enum SGPropo : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_スカラップ開始位置寸法方向
                /// </summary>
                public enum SRGstPos : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図スカラップ表示変更
                /// </summary>
                public enum ScallopStyle : byte { Type1 = 1, Type2 = 2 ,Type3=3}

                /// <summary>
                /// 納品図スカラップ表示変更
                /// </summary>
                public enum SecDbc : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecFrame : byte { Type1 = 1, Type2 = 2 }



                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecHangPiece : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecMark : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecMarkAng : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecMarkAsp : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecMarkOdr : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecSpShp : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecStdBeam : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecStudBeam : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecTempPieceMark : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecWeatherboard : byte { Type1 = 1, Type2 = 2 ,Type3=3}

                /// <summary>
                /// 配置図への座面加工表示
                /// </summary>
                public enum SecWeatherboardCut : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_セパレートブラケットの落とし込み寸法
                /// </summary>
                public enum SepKP : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_納帳のセパレートブラケット表記
                /// </summary>
                public enum SepSec : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 部材リストの出荷機械系
                /// </summary>
                public enum ShipList : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図_板厚・厚み中央寸法
                /// </summary>
                public enum SizePos : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 納品図スチフナ加工外スチフナをカバー寸法
                /// </summary>
                public enum SndCovPL : byte { OFF = 1, Mat = 2, MatSize = 3 }

                /// <summary>
                /// HS20_SS材。  部材リストへの表示モード
                /// </summary>
                public enum SndCovPLMark : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// ダイヤフラム表示変更
                /// </summary>
                public enum SndDeck : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 加工図_EHS表示タイプ
                /// </summary>
                public enum SndNetHook : byte { Type1 = 1, Type2 = 2 }

                /// <summary>
                /// 加工図_EHS下寸法(AxxRxx-xxSp75)
                /// </summary>
                public enum SndNetHookDim : byte { Type1 = 1, Type2 = 2 ,Type3=3}

                /// <summary>
                /// スチフナを貫通で止める状態
                /// </summary>
                public enum SndRBz : byte { Type1 = 1, Type2 = 2, Type3 = 3 }

                /// <summary>
                /// スチフナを貫通で止める状態
                /// </summary>
                public enum SndRBzMarkAgg : byte { Type1 = 1, Type2 = 2 }
            }
            #endregion

        }
        #endregion
    }
}
