/*
 * Declares the value sets for the LN drawing-option parameters as nested enumerations under
 * zLNPara.Enums, grouped into classes for column drawings, framing drawings, braces, build, frame,
 * core, naming, dimension lines and secondary settings. The file holds no fields, methods or
 * state, only named constants. Most enums are stored in a byte and number their first member 1, so
 * the zero that an unset field or default(T) yields matches no named member; a few start at 0 or 2
 * or skip a number, and those are noted where they occur. Several enum names repeat across groups
 * with different members or numbering, so a reference from outside its own class must be qualified
 * by that class.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace LN
{
    /// <summary>
    /// LN図面作成オプションによるパラメータの保持を行うクラス
    /// LN図面作成オプションXML出力クラス（Ver.1.0）
    /// XML出力で呼び出すクラスを指定しているので要注意
    /// </summary>
    public partial class zLNPara
    {
        /// <summary>
        /// 図面種類・投影法・動作による列挙型の定義
        /// </summary>
        public partial class Enums
        {
            /// <summary>
            /// 柱図オプション
            /// </summary>
            public partial class Column
            {
                /// <summary>
                /// Byte-backed, with only the first member numbered explicitly, so the values run
                /// None=1, Section=2, NoFLGSection=3, ALLSection=4, WeldFLG=5. A field of this type
                /// that is never assigned holds 0, which names no member: Enum.IsDefined returns
                /// false for it and ToString gives "0", so a switch over it needs a default branch.
                /// A runtime unchecked cast of the int 257 keeps the low byte and yields 1, None.
                /// </summary>
                public enum Section : byte
                {
                    /// <summary>
                    /// The explicit 1 anchors the sequence, so inserting a member anywhere above
                    /// WeldFLG changes the number every later member converts to.
                    /// </summary>
                    None = 1,
                    Section,
                    NoFLGSection,
                    ALLSection,
                    WeldFLG,
                }
                /// <summary>
                /// None=1, PL=2, PLDim=3, the same names and numbers as JointELPDim. The two are
                /// still separate types, so moving a value from one to the other needs an explicit
                /// cast, which copies the number.
                /// </summary>
                public enum JointStiPDim : byte
                {
                    None = 1,
                    PL,
                    PLDim,
                }
                /// <summary>
                /// OFF=1 and ON=2, so ON is not the 1 a bool converts to; a bool maps through flag
                /// ? ON : OFF, not through its number.
                /// </summary>
                public enum WeldExpandView : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Unlike its neighbours, this enum numbers None as 0, so a field left unassigned
                /// reads as None; Piece is 1 and PieceDim is 2.
                /// </summary>
                public enum PieceView : byte
                {
                    None = 0,
                    Piece,
                    PieceDim,
                }
                /// <summary>
                /// OFF=1 and ON=2, following the off-first pattern used by most two-state enums in
                /// this class.
                /// </summary>
                public enum RMBrSheetDim : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// None=1, Left=2, Right=3, LR=4. LR is its own value rather than a combination:
                /// there is no [Flags] attribute, and Left|Right is 2|3 = 3, which is Right.
                /// </summary>
                public enum ODTDim : byte
                {
                    None = 1,
                    Left,
                    Right,
                    LR
                }
                /// <summary>
                /// Same names and numbers as ODTDim (None=1 up to LR=4), but declared as a separate
                /// type.
                /// </summary>
                public enum IDTDim : byte
                {
                    None = 1,
                    Left,
                    Right,
                    LR
                }
                /// <summary>
                /// None=1, UpDown=2, Interval=3.
                /// </summary>
                public enum DimBmUD : byte
                {
                    None = 1,
                    UpDown,
                    Interval
                }
                /// <summary>
                /// None=1, PL=2, PLDim=3, matching JointStiPDim number for number.
                /// </summary>
                public enum JointELPDim : byte
                {
                    None = 1,
                    PL,
                    PLDim,
                }
                /// <summary>
                /// None=1, ON=2; here the off choice is called None rather than OFF, so name-based
                /// parsing must use "None".
                /// </summary>
                public enum JointBoltStyle : byte
                {
                    None = 1,
                    ON,
                }
                /// <summary>
                /// HncFLGDim, HncWEBDim and StdDim each use OFF=1 and ON=2. Being distinct types, a
                /// value of one cannot be assigned to another without a cast.
                /// </summary>
                public enum HncFLGDim : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum HncWEBDim : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum StdDim : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// OutSide=1, InSide=2, OutFloor=3, InFloor=4.
                /// </summary>
                public enum FlNamePos : byte
                {
                    OutSide = 1,
                    InSide,
                    OutFloor,
                    InFloor,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SRCWidthDim : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Yes=1 comes first and No=2 second, the reverse of the OFF=1/ON=2 pairs around
                /// it, so the "no" choice has the higher number here.
                /// </summary>
                public enum DiaPLMark : byte
                {
                    Yes = 1,
                    No,
                }
                /// <summary>
                /// Level=1, Side=2, Both=3. Both is a member of its own; 1|2 happens to equal 3,
                /// but the type carries no [Flags] attribute.
                /// </summary>
                public enum DiaPtnMark : byte
                {
                    Level = 1,
                    Side,
                    Both,
                }
                /// <summary>
                /// SecDiaDim and PinBzSize are OFF=1/ON=2 pairs.
                /// </summary>
                public enum SecDiaDim : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum PinBzSize : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Center=1, Left=2, Right=3; centre comes first here, while DimPos starts with
                /// Left=1.
                /// </summary>
                public enum SecPos : byte
                {
                    Center = 1,
                    Left,
                    Right,
                }
                /// <summary>
                /// OFF=1, ON=2, with no trailing comma after ON, which C# accepts either way.
                /// </summary>
                public enum FLPTopDim : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// None=1, Floor=2, All=3.
                /// </summary>
                public enum FLLine : byte
                {
                    None = 1,
                    Floor,
                    All,
                }
                /// <summary>
                /// None=1, Under=2, Top=3, Both=4. JointCo further down puts Bolt=1 first but keeps
                /// Under=2, Top=3 and Both=4, so those three names carry the same numbers in both
                /// enums.
                /// </summary>
                public enum JointCoDim : byte
                {
                    None = 1,
                    Under,
                    Top,
                    Both,
                }
                /// <summary>
                /// OFF=1, Single=2, All=3; a separate on/off setting of a similar name, DbcPLine,
                /// lives in the Framing group.
                /// </summary>
                public enum Dbc : byte
                {
                    OFF = 1,
                    Single,
                    All,
                }
                /// <summary>
                /// SecDbc, SecCJoint and SeamSec are OFF=1/ON=2 pairs.
                /// </summary>
                public enum SecDbc : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum SecCJoint : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum SeamSec : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Line=1, Center=2, Basis=3, Surface=4, Dia=5. Framing and BuildFrame each declare
                /// their own GJCBasis with other members (Street=1 and so on); inside Column the
                /// bare name resolves to this one, so code elsewhere must qualify it.
                /// </summary>
                public enum GJCBasis : byte
                {
                    Line = 1,
                    Center,
                    Basis,
                    Surface,
                    Dia,
                }
                /// <summary>
                /// Beam=1, Roof=2, BK=3.
                /// </summary>
                public enum SDelta : byte
                {
                    Beam = 1,
                    Roof,
                    BK,
                }
                /// <summary>
                /// None=1, ON=2, Size=3, SizeThree=4.
                /// </summary>
                public enum SDPropo : byte
                {
                    None = 1,
                    ON,
                    Size,
                    SizeThree,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SecColCL : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// OFF=1, ON=2, Welding=3, WeldingG=4. ScallopStyleCol and ScallopStyleCore stop at
                /// ON=2, so casting 3 or 4 from this enum into either of them gives a value with no
                /// name.
                /// </summary>
                public enum ScallopStyle : byte
                {
                    OFF = 1,
                    ON,
                    Welding,
                    WeldingG,
                }
                public enum ScallopStyleCol : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum ScallopStyleCore : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Detail=1, Scallop=2; the second member shares its name with nothing else in this
                /// enum, so ScallopDraft.Scallop is unambiguous.
                /// </summary>
                public enum ScallopDraft : byte
                {
                    Detail = 1,
                    Scallop,
                }
                /// <summary>
                /// DimPos is Left=1, Right=2, and DimPosBk is Under=1, Top=2, so the number 2 means
                /// the right or the top side depending on the type.
                /// </summary>
                public enum DimPos : byte
                {
                    Left = 1,
                    Right,
                }
                public enum DimPosBk : byte
                {
                    Under = 1,
                    Top,
                }
                /// <summary>
                /// Height=1, Side=2.
                /// </summary>
                public enum DTurn : byte
                {
                    Height = 1,
                    Side,
                }
                /// <summary>
                /// ZERO=1 and Ninety=2: the numbers are positions, not angles, so Ninety converts
                /// to 2, not 90.
                /// </summary>
                public enum DTurnSec : byte
                {
                    ZERO = 1,
                    Ninety,
                }

                /// <summary>
                /// リブプレート作成方法
                /// </summary>
                public enum SecRBz : byte
                {
                    /// <summary>
                    /// Column.SecRBz is None=1, Mat=2, MatSize=3. Framing.SecRBz uses Simpl=1 and
                    /// Detail=2 instead, so the value 3 has no counterpart there.
                    /// </summary>
                    None = 1,
                    Mat,
                    MatSize,

                }
                /// <summary>
                /// 切込み
                /// </summary>
                public enum SecBrkSize : byte
                {
                    /// <summary>
                    /// All=1, Top=2.
                    /// </summary>
                    All = 1,
                    Top,

                }
                /// <summary>
                /// 補強プレート
                /// </summary>
                public enum SecCovPL : byte
                {
                    /// <summary>
                    /// OFF=1, Mat=2, MatSize=3. Framing.SecCovPL has only OFF=1 and ON=2, so Mat
                    /// and ON share the number 2 while MatSize has no Framing equivalent.
                    /// </summary>
                    OFF = 1,
                    Mat,
                    MatSize,
                }
                /// <summary>
                /// デッキプレート
                /// </summary>
                public enum SecDeckPL : byte
                {
                    /// <summary>
                    /// None=1, DeckPL=2, DeckPLSize=3, the none/item/item-with-size shape that many
                    /// Sec enums in this class follow.
                    /// </summary>
                    None = 1,
                    DeckPL,
                    DeckPLSize,
                }
                /// <summary>
                /// セパレーター
                /// </summary>
                public enum SecSepa : byte
                {
                    /// <summary>
                    /// None=1, Sepa=2, SepaSize=3.
                    /// </summary>
                    None = 1,
                    Sepa,
                    SepaSize,
                }
                public enum SecKanzashi : byte
                {
                    /// <summary>
                    /// None=1, Parts=2, PartsSize=3. Framing.SecKanzashi starts at OFF=0, so the
                    /// same member name Parts converts to 2 here and to 1 there.
                    /// </summary>
                    None = 1,
                    Parts,
                    PartsSize,
                }
                /// <summary>
                /// スタッドビーム
                /// </summary>
                public enum SecStudBeam : byte
                {
                    /// <summary>
                    /// None=1, Parts=2, PartsDim=3, whereas Framing.SecStudBeam has only OFF=1 and
                    /// ON=2.
                    /// </summary>
                    None = 1,
                    Parts,
                    PartsDim,
                }
                /// <summary>
                /// 地吊りブラケット
                /// </summary>
                public enum SecHangPiece : byte
                {
                    /// <summary>
                    /// None=1, Piece=2, PieceSize=3.
                    /// </summary>
                    None = 1,
                    Piece,
                    PieceSize,
                }
                /// <summary>
                /// SecLife follows the same None=1, Piece=2, PieceSize=3 layout as SecHangPiece.
                /// </summary>
                public enum SecLife : byte
                {
                    None = 1,
                    Piece,
                    PieceSize,
                }
                public enum SecHighstage : byte
                {
                    /// <summary>
                    /// None=1, Piece=2, PieceSize=3. Framing.SecHighstage runs OFF=0, Piece=1,
                    /// PieceSize=2, so each member's number here is one higher than its namesake
                    /// there.
                    /// </summary>
                    None = 1,
                    Piece,
                    PieceSize,
                }

                /// <summary>
                /// 実穴
                /// </summary>
                public enum SecHoleSet : byte
                {
                    /// <summary>
                    /// None=1, Hole=2, HoleSize=3, while Framing.SecHoleSet has just OFF=0 and
                    /// ON=1.
                    /// </summary>
                    None = 1,
                    Hole,
                    HoleSize,
                }

                public enum SecSpShp : byte
                {
                    /// <summary>
                    /// None=1, Parts=2, PartsSize=3, identical in names and numbers to
                    /// Framing.SecSpShp, though the two remain separate types.
                    /// </summary>
                    None = 1,
                    Parts,
                    PartsSize,
                }
                /// <summary>
                /// 水切りブラケット
                /// </summary>
                public enum SecWeatherboard : byte
                {
                    /// <summary>
                    /// None=1, Parts=2, PartsDim=3; Framing.SecWeatherboard is only an OFF=1/ON=2
                    /// pair.
                    /// </summary>
                    None = 1,
                    Parts,
                    PartsDim,
                }
                /// <summary>
                /// None=1, Piece=2, PieceSize=3.
                /// </summary>
                public enum SecNetHook : byte
                {
                    None = 1,
                    Piece,
                    PieceSize,
                }

                /// <summary>
                /// 仮置ブラケット
                /// </summary>
                public enum SecTempPiece : byte
                {
                    /// <summary>
                    /// None=1, Piece=2, PieceSize=3. Framing.SecTempPiece stops at Piece=2, so
                    /// PieceSize has no counterpart there.
                    /// </summary>
                    None = 1,
                    Piece,
                    PieceSize,
                }
                /// <summary>
                /// Pin=1, Weld=2.
                /// </summary>
                public enum SecWeldGst : byte
                {
                    Pin = 1,
                    Weld,
                }
                /// <summary>
                /// FRGDIA=1, FRG=2, None=3. None comes last here, so an unset 0 does not mean None,
                /// and the off choice has the highest number instead of 1.
                /// </summary>
                public enum SecBrkEGDim : byte
                {
                    FRGDIA = 1,
                    FRG,
                    None
                }
                /// <summary>
                /// None=1, ON=2, HorizOnly=3.
                /// </summary>
                public enum SecBrkCRDim : byte
                {
                    None = 1,
                    ON,
                    HorizOnly
                }
                /// <summary>
                /// Flat=1, Intrinsic=2.
                /// </summary>
                public enum SecBrkCRDimL : byte
                {
                    Flat = 1,
                    Intrinsic
                }
                /// <summary>
                /// Center=1, Corner=2, Corner_Out=3.
                /// </summary>
                public enum SecBrkCRDimPs : byte
                {
                    Center = 1,
                    Corner,
                    Corner_Out
                }
                /// <summary>
                /// SecSpShipCut, SecSleeveDimSt and SecPGstDimFit are OFF=1/ON=2 pairs.
                /// </summary>
                public enum SecSpShipCut : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// Lining=1, FillHole=2.
                /// </summary>
                public enum SecDraftPos : byte
                {
                    Lining = 1,
                    FillHole
                }
                /// <summary>
                /// NoCut=1, Cut=2, so the cutting choice is the higher number.
                /// </summary>
                public enum SecGLength : byte
                {
                    NoCut = 1,
                    Cut
                }
                public enum SecSleeveDimSt : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// OFF=1, Center=2, Surface=3.
                /// </summary>
                public enum SecGPos : byte
                {
                    OFF = 1,
                    Center,
                    Surface,
                }
                /// <summary>
                /// OFF=1, ON=2, Gir=3.
                /// </summary>
                public enum SecGstDim : byte
                {
                    OFF = 1,
                    ON,
                    Gir,
                }
                /// <summary>
                /// All=1, UpFLG=2.
                /// </summary>
                public enum SecGCut : byte
                {
                    All = 1,
                    UpFLG,
                }
                /// <summary>
                /// None=1, Top=2.
                /// </summary>
                public enum SecRebarDim : byte
                {
                    None = 1,
                    Top,
                }
                public enum SecPGstDimFit : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// フェースライン
                /// </summary>
                public enum SecFaceDim : byte
                {
                    /// <summary>
                    /// OFF=1, ON=2.
                    /// </summary>
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// バンド類寸法
                /// </summary>
                public enum SecHoopDim : byte
                {
                    /// <summary>
                    /// None=1, Surface=2, Center=3, the same order and numbers as PinB1stDim.
                    /// </summary>
                    None = 1,
                    Surface,
                    Center
                }
                /// <summary>
                /// 標準図出力
                /// </summary>
                public enum StdSec : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// スリーブ出力
                /// </summary>
                public enum SecSleeve : byte
                {
                    /// <summary>
                    /// None=1, Sleeve=2, SleeveSize=3.
                    /// </summary>
                    None = 1,
                    Sleeve,
                    SleeveSize,
                }
                /// <summary>
                /// None=1, ON=2, Name=3, Point=4. KPMarkFR uses Name=1 and Point=2, so the same
                /// member names differ by two between the types.
                /// </summary>
                public enum SecKPDim : byte
                {
                    None = 1,
                    ON,
                    Name,
                    Point,
                }
                /// <summary>
                /// 標準梁接合部図作図
                /// </summary>
                public enum SecStdBeam : byte
                {
                    /// <summary>
                    /// OFF=1, ON=2.
                    /// </summary>
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// None=1, One=2, All=3; the member named One converts to 2, not 1.
                /// </summary>
                public enum TempSec : byte
                {
                    None = 1,
                    One,
                    All
                }
                /// <summary>
                /// Column=1, All=2. The member Column is reached as SecACArea.Column, so it does
                /// not clash with the enclosing Column class.
                /// </summary>
                public enum SecACArea : byte
                {
                    Column = 1,
                    All
                }
                /// <summary>
                /// Normal=1, Pattern=2.
                /// </summary>
                public enum SecACPos : byte
                {
                    Normal = 1,
                    Pattern
                }
                /// <summary>
                /// TitleRep, TitleCt and TitleScale are each OFF=1/ON=2.
                /// </summary>
                public enum TitleRep : byte
                {
                    OFF = 1,
                    ON
                }
                public enum TitleCt : byte
                {
                    OFF = 1,
                    ON
                }
                public enum TitleScale : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// 仮置ブラケットの記号
                /// </summary>
                public enum SecTempPieceMark : byte
                {
                    /// <summary>
                    /// OFF=1, ON=2.
                    /// </summary>
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SecWeatherboardCut : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum PinThick : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// SolidLine=1, BrokenLine=2, matching PinWeldDraw number for number.
                /// </summary>
                public enum PinDraw : byte
                {
                    SolidLine = 1,
                    BrokenLine,
                }
                /// <summary>
                /// None=1, Surface=2, Center=3.
                /// </summary>
                public enum PinB1stDim : byte
                {
                    None = 1,
                    Surface,
                    Center,
                }
                /// <summary>
                /// All=1, Simple=2, Welding=3, WelGst=4; All is listed first, so it has the lowest
                /// number.
                /// </summary>
                public enum PinCanti : byte
                {
                    All = 1,
                    Simple,
                    Welding,
                    WelGst,
                }
                /// <summary>
                /// Gst=1, Beam=2. PinPostDim also starts with Gst=1 but its second member is
                /// Colu=2.
                /// </summary>
                public enum PinHBmDim : byte
                {
                    Gst = 1,
                    Beam,
                }
                /// <summary>
                /// Gst=1, Colu=2.
                /// </summary>
                public enum PinPostDim : byte
                {
                    Gst = 1,
                    Colu,
                }
                /// <summary>
                /// PartsWeldCutDraw and PartsWeldDraw are OFF=1/ON=2 pairs.
                /// </summary>
                public enum PartsWeldCutDraw : byte
                {
                    OFF = 1,
                    ON
                }
                public enum PartsWeldDraw : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// SolidLine=1, BrokenLine=2.
                /// </summary>
                public enum PinWeldDraw : byte
                {
                    SolidLine = 1,
                    BrokenLine,
                }
                /// <summary>
                /// VerLine=1, Horiz=2.
                /// </summary>
                public enum PartsDim : byte
                {
                    VerLine = 1,
                    Horiz,
                }
                /// <summary>
                /// OFF=1, Cross=2, Mark=3, Mark2=4; Mark2 converts to 4, not 2.
                /// </summary>
                public enum KpStyleMark : byte
                {
                    OFF = 1,
                    Cross,
                    Mark,
                    Mark2,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum KpStyleAsp : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Steel=1, Deployment=2.
                /// </summary>
                public enum SRCBktSize : byte
                {
                    Steel = 1,
                    Deployment,
                }
                /// <summary>
                /// None=1, Core=2, CB=3, CBS=4.
                /// </summary>
                public enum SRCPLMark : byte
                {
                    None = 1,
                    Core,
                    CB,
                    CBS,
                }
                /// <summary>
                /// Name=1, Point=2.
                /// </summary>
                public enum KPMarkFR : byte
                {
                    Name = 1,
                    Point,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum KPLine : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// ShipList, PaintList and NodeList are each OFF=1/ON=2.
                /// </summary>
                public enum ShipList : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum PaintList : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum NodeList : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// OK=1, NO=2; the accepting choice comes first and has the lower number.
                /// </summary>
                public enum JointELP : byte
                {
                    OK = 1,
                    NO,
                }
                /// <summary>
                /// Bolt=1, AllComm=2.
                /// </summary>
                public enum JointGi : byte
                {
                    Bolt = 1,
                    AllComm,
                }
                /// <summary>
                /// Bolt=1, Under=2, Top=3, Both=4.
                /// </summary>
                public enum JointCo : byte
                {
                    Bolt = 1,
                    Under,
                    Top,
                    Both,
                }
                /// <summary>
                /// None=1, off=2, On=3, BeamWide=4, Join=5. None and off are separate values, and
                /// the lower-case off differs from the OFF and Off used elsewhere: Enum.Parse
                /// without ignoreCase accepts only "off" for 2.
                /// </summary>
                public enum Length : byte
                {
                    None = 1,
                    off,
                    On,
                    BeamWide,
                    Join,
                }

            }

            /// <summary>
            /// 仮項目（一時的なオプションクラス格納庫）
            /// 参照：SecondaryHighStage
            /// </summary>
            public class SecondaryHighStage
            {
                /// <summary>
                /// 配置
                /// </summary>
                public enum seHArrange : byte
                {
                    /// <summary>
                    /// Center=1, Edge=2.
                    /// </summary>
                    Center = 1,
                    Edge,
                }
                /// <summary>
                /// 基点
                /// </summary>
                public enum seHLBase : byte
                {
                    /// <summary>
                    /// ColCenter=1, Face=2.
                    /// </summary>
                    ColCenter = 1,
                    Face,
                }
            }

            /// <summary>
            /// 柱分断
            /// 参照：SecondaryColumSepa
            /// </summary>
            public class SecondaryColumnSepa
            {
                /// <summary>
                /// Col=1, Spl=2, the same numbers as seCLJoint in SecondaryColumnLockRebar, though
                /// they are separate types in separate classes.
                /// </summary>
                public enum seCSJoint : byte
                {
                    Col = 1,
                    Spl,
                }

            }
            /// <summary>
            /// 参照：SecondaryColumnLockRebar
            /// </summary>
            public class SecondaryColumnLockRebar
            {
                /// <summary>
                /// Col=1, Spl=2.
                /// </summary>
                public enum seCLJoint : byte
                {
                    Col = 1,
                    Spl,
                }

            }

            /// <summary>
            /// 間柱等
            /// 参照：SecondaryBand
            /// </summary>
            public class SecondaryBand
            {
                /// <summary>
                /// Distance=1, Input=2, identical to BuildCore.BndSpanType; a value moves between
                /// the two only by a cast.
                /// </summary>
                public enum BndSpanType : byte
                {
                    Distance = 1,
                    Input,
                }
            }

            /// <summary>
            /// 寸法線詳細
            /// 参照：Dimension
            /// </summary>
            public class Dimension
            {
                /// <summary>
                /// Circle=1, Arrow=2. The member Arrow shares its enum's name, so from outside it
                /// is written Dimension.Arrow.Arrow.
                /// </summary>
                public enum Arrow : byte
                {
                    Circle = 1,
                    Arrow
                }
                /// <summary>
                /// None=1, Text=2, TextLine=3.
                /// </summary>
                public enum FMove : byte
                {
                    None = 1,
                    Text,
                    TextLine,
                }
            }

            /// <summary>
            /// 符号付与
            /// 参照：BuildName
            /// </summary>
            public class BuildName
            {
                /// <summary>
                /// 仕口番号付与
                /// </summary>
                public enum LockName
                {
                    /// <summary>
                    /// This enum and the others in BuildName declare no ": byte", so they are
                    /// stored as int, unlike the rest of the file; OFF=1, ON=2, Same=3.
                    /// </summary>
                    OFF = 1,
                    ON,
                    Same,
                }
                /// <summary>
                /// 見つけマーク付与方法の処理
                /// </summary>
                public enum ModeMatProd
                {
                    /// <summary>
                    /// Apart=1, Same=2, int-backed.
                    /// </summary>
                    Apart = 1,
                    Same,
                }
                /// <summary>
                /// パネル図作成方法
                /// </summary>
                public enum ModeFuPanel
                {
                    /// <summary>
                    /// Dbc=1, Panel=2. ModeFuPanelP uses Purlin=1 and Panel=2, so Panel is 2 in
                    /// both.
                    /// </summary>
                    Dbc = 1,
                    Panel,
                }
                /// <summary>
                /// パネル図作成方法
                /// </summary>
                public enum ModeFuPanelP
                {
                    /// <summary>
                    /// Purlin=1, Panel=2.
                    /// </summary>
                    Purlin = 1,
                    Panel,
                }
                public enum ModeLength
                {
                    /// <summary>
                    /// Dec=1, Int=2, int-backed like the rest of BuildName.
                    /// </summary>
                    Dec = 1,
                    Int,
                }
            }

            /// <summary>
            /// 軸組図オプション
            /// </summary>
            public class Framing
            {
                public enum Mat2Info : byte
                {
                    /// <summary>
                    /// Type1 to Type4 convert to 1 to 4, so each number matches its suffix.
                    /// </summary>
                    Type1 = 1,
                    Type2,
                    Type3,
                    Type4,
                }
                /// <summary>
                /// Off=1, FLG_Up=2, Full=3, Bolt=4. Framing mostly spells the off choice as Off
                /// rather than OFF, so name-based parsing must match each enum's own casing.
                /// </summary>
                public enum GBLen : byte
                {
                    Off = 1,
                    FLG_Up,
                    Full,
                    Bolt,
                }
                /// <summary>
                /// Off=1, Up=2, Center=3, Down=4.
                /// </summary>
                public enum GBLenPos : byte
                {
                    Off = 1,
                    Up,
                    Center,
                    Down,
                }
                /// <summary>
                /// Off=1, Name=2, Name_Splice=3, Name_Joint=4, Splice=5, Joint=6. The combined
                /// names are values of their own, not sums: Name_Splice is 3, while Name+Splice
                /// would be 7.
                /// </summary>
                public enum GBJoint : byte
                {
                    Off = 1,
                    Name,
                    Name_Splice,
                    Name_Joint,
                    Splice,
                    Joint,
                }
                /// <summary>
                /// Off=1, Solid=2, Dot=3, DashDot=4, the same as CPLine.
                /// </summary>
                public enum GBLine : byte
                {
                    Off = 1,
                    Solid,
                    Dot,
                    DashDot
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum GBLineFlg : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// BeamEnd=1, BeamCross=2.
                /// </summary>
                public enum GBLinePos : byte
                {
                    BeamEnd = 1,
                    BeamCross,
                }
                /// <summary>
                /// Floor=1, BeamTop=2.
                /// </summary>
                public enum GBudPos : byte
                {
                    Floor = 1,
                    BeamTop,
                }
                /// <summary>
                /// Off=1, On=2, GS=3.
                /// </summary>
                public enum GBPat : byte
                {
                    Off = 1,
                    On,
                    GS,
                }
                /// <summary>
                /// Off=1, On=2, On_Both=3, On_InpData=4, On_InpNum=5; every On_ variant is a
                /// separate value above On.
                /// </summary>
                public enum GBud : byte
                {
                    Off = 1,
                    On,
                    On_Both,
                    On_InpData,
                    On_InpNum,
                }
                /// <summary>
                /// OFF=1, ON=2, upper case here, unlike the Off/On of GBud just above.
                /// </summary>
                public enum GBudZero : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// Off=1, Reverse=2, All=3.
                /// </summary>
                public enum GBFit : byte
                {
                    Off = 1,
                    Reverse,
                    All,
                }
                /// <summary>
                /// Off=1, OneSide=2, On=3; On is 3 here, not the 2 it is in most pairs.
                /// </summary>
                public enum GBHide : byte
                {
                    Off = 1,
                    OneSide,
                    On,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum GJDimMode : byte
                {
                    OFF = 1,
                    ON
                }
                /// <summary>
                /// Single=1, Double=2; these are member names, unrelated to the float and double
                /// types.
                /// </summary>
                public enum GJDimStyle : byte
                {
                    Single = 1,
                    Double
                }
                /// <summary>
                /// CCDim, PCDim, CCPos and PCPos all share Off=1, Center=2, Arrange=3 but are four
                /// distinct types.
                /// </summary>
                public enum CCDim : byte
                {
                    Off = 1,
                    Center,
                    Arrange,
                }
                public enum PCDim : byte
                {
                    Off = 1,
                    Center,
                    Arrange,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum PCDimMode : byte
                {
                    OFF = 1,
                    ON,
                }
                public enum CCPos : byte
                {
                    Off = 1,
                    Center,
                    Arrange,
                }
                public enum PCPos : byte
                {
                    Off = 1,
                    Center,
                    Arrange,
                }
                /// <summary>
                /// Street=1, PostCenter=2, PostArrange=3, PostFace=4. GJGBasis below mirrors it
                /// with Beam members, so PostFace and BeamFace are both 4.
                /// </summary>
                public enum GJCBasis : byte
                {
                    Street = 1,
                    PostCenter,
                    PostArrange,
                    PostFace,
                }
                /// <summary>
                /// Street=1, BeamCenter=2, BeamArrange=3, BeamFace=4.
                /// </summary>
                public enum GJGBasis : byte
                {
                    Street = 1,
                    BeamCenter,
                    BeamArrange,
                    BeamFace,
                }
                /// <summary>
                /// Off=1, Inside=2, All=3, Value=4, Out=5.
                /// </summary>
                public enum GJDim : byte
                {
                    Off = 1,
                    Inside,
                    All,
                    Value,
                    Out,
                }
                /// <summary>
                /// Off=1, Length=2, On=3.
                /// </summary>
                public enum BrcDim : byte
                {
                    Off = 1,
                    Length,
                    On,
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum BrcPos : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// Center=1, Brace=2, Detail=3.
                /// </summary>
                public enum BrcParts : byte
                {
                    Center = 1,
                    Brace,
                    Detail,
                }
                /// <summary>
                /// BrcSeetPat and BrcSeetUD are Off=1/On=2 pairs.
                /// </summary>
                public enum BrcSeetPat : byte
                {
                    Off = 1,
                    On,
                }
                public enum BrcSeetUD : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// Down=1, Up=2, Down_UpDot=3. PDraw inserts Down_Up=3, so Down_UpDot is 3 here but
                /// 4 in PDraw.
                /// </summary>
                public enum CDraw : byte
                {
                    Down = 1,
                    Up,
                    Down_UpDot,
                }
                /// <summary>
                /// Down=1, Up=2, Down_Up=3, Down_UpDot=4, Up_DownDot=5.
                /// </summary>
                public enum PDraw : byte
                {
                    Down = 1,
                    Up,
                    Down_Up,
                    Down_UpDot,
                    Up_DownDot,
                }
                /// <summary>
                /// Off=1, Outside=2, All=3.
                /// </summary>
                public enum BSDim : byte
                {
                    Off = 1,
                    Outside,
                    All,
                }
                /// <summary>
                /// Street=1, Beam=2.
                /// </summary>
                public enum BSDPos : byte
                {
                    Street = 1,
                    Beam,
                }
                /// <summary>
                /// CMark, BMark, GMark, PMark, BrcMark and PuBzMark each use Off=1, Name=2, Mark=3,
                /// All=4.
                /// </summary>
                public enum CMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                public enum BMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                public enum GMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                public enum PMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                public enum BrcMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                public enum PuBzMark : byte
                {
                    Off = 1,
                    Name,
                    Mark,
                    All,
                }
                /// <summary>
                /// Off=1, Name=2, Pat=3, All=4; Pat takes the number that Mark has in the sibling
                /// mark enums.
                /// </summary>
                public enum PuPcMark : byte
                {
                    Off = 1,
                    Name,
                    Pat,
                    All,
                }
                /// <summary>
                /// All=1, Back=2, Del=3, End=4.
                /// </summary>
                public enum PuMarkViewRule : byte
                {
                    All = 1,
                    Back,
                    Del,
                    End,
                }
                /// <summary>
                /// PuMPos, GMPos and BMPos are Left=1, Center=2; StMPos puts End=1 in place of
                /// Left.
                /// </summary>
                public enum PuMPos : byte
                {
                    Left = 1,
                    Center,
                }
                public enum GMPos : byte
                {
                    Left = 1,
                    Center,
                }
                public enum StMPos : byte
                {
                    End = 1,
                    Center,
                }
                public enum BMPos : byte
                {
                    Left = 1,
                    Center,
                }
                /// <summary>
                /// Off=1, Solid=2, Dot=3, DashDot=4.
                /// </summary>
                public enum CPLine : byte
                {
                    Off = 1,
                    Solid,
                    Dot,
                    DashDot,
                }
                /// <summary>
                /// Col=1, ColDown=2, ColUp=3.
                /// </summary>
                public enum PMInfo : byte
                {
                    Col = 1,
                    ColDown,
                    ColUp,
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum SRCLBand : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// Off=1, Left=2, Right=3, S_List=4.
                /// </summary>
                public enum SRCLPos : byte
                {
                    Off = 1,
                    Left,
                    Right,
                    S_List,
                }
                /// <summary>
                /// Up_V=1, Up_H=2, Down_H=3.
                /// </summary>
                public enum SRCLPos2 : byte
                {
                    Up_V = 1,
                    Up_H,
                    Down_H,
                }
                /// <summary>
                /// One=1, Joint=2.
                /// </summary>
                public enum SRCLStyle : byte
                {
                    One = 1,
                    Joint,
                }
                /// <summary>
                /// Off=1, Hc=2, Hc_BH=3.
                /// </summary>
                public enum JHMark : byte
                {
                    Off = 1,
                    Hc,
                    Hc_BH,
                }
                /// <summary>
                /// Simpl=1, Detail=2, the same members and numbers as Framing.SecRBz.
                /// </summary>
                public enum CPStyle : byte
                {
                    Simpl = 1,
                    Detail,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum CPStyleR : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Off=1, On=2, Type1=3; Type1 converts to 3, not 1.
                /// </summary>
                public enum CPLineFlg : byte
                {
                    Off = 1,
                    On,
                    Type1,
                }
                /// <summary>
                /// List=1, Figure=2.
                /// </summary>
                public enum LCPStyle : byte
                {
                    List = 1,
                    Figure,
                }
                public enum LPos : byte
                {
                    /// <summary>
                    /// Off=1, Left=2, Down=3, Right=4, Up=5.
                    /// </summary>
                    Off = 1,
                    Left,
                    Down,
                    Right,
                    Up,
                }
                /// <summary>
                /// リブプレート作成方法
                /// </summary>
                public enum SecRBz : byte
                {
                    /// <summary>
                    /// Framing.SecRBz has Simpl=1 and Detail=2 only, while Column.SecRBz runs
                    /// None=1, Mat=2, MatSize=3.
                    /// </summary>
                    Simpl = 1,
                    Detail,
                }
                /// <summary>
                /// OneSide=1, Both=2.
                /// </summary>
                public enum SecRBzInfoPos : byte
                {
                    OneSide = 1,
                    Both,
                }
                /// <summary>
                /// End=1, Center_End=2, Size=3.
                /// </summary>
                public enum LBzBrk : byte
                {
                    End = 1,
                    Center_End,
                    Size,
                }
                /// <summary>
                /// LBzSort is Name=1, Size=2, and LBzSortOrder is Asc=1, Des=2; they are separate
                /// settings, and their numbers mean nothing to any sorting API.
                /// </summary>
                public enum LBzSort : byte
                {
                    Name = 1,
                    Size,
                }
                public enum LBzSortOrder : byte
                {
                    Asc = 1,
                    Des,
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum LBzHnc : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// None=1, Size_Former=2, Size_Back=3, ReferenceColumn=4.
                /// </summary>
                public enum LBzZai : byte
                {
                    None = 1,
                    Size_Former,
                    Size_Back,
                    ReferenceColumn,
                }
                /// <summary>
                /// Data=1, Name=2.
                /// </summary>
                public enum LBzJointSort : byte
                {
                    Data = 1,
                    Name,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum DbcPLine : byte
                {
                    OFF = 1,
                    ON,
                }

                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum MainMatGray : byte
                {
                    Off = 1,
                    On
                }

                /// <summary>
                /// OFF=0 and ON=1, so an unassigned field reads as OFF; the number 1 means ON here
                /// but OFF in neighbours such as MainMatGray.
                /// </summary>
                public enum SRCMortar : byte
                {
                    OFF = 0,
                    ON
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum BrMark : byte
                {
                    Off = 1,
                    On,
                }

                /// <summary>
                /// Off=1, Collect=2, All=3.
                /// </summary>
                public enum SlvMark : byte
                {
                    Off = 1,
                    Collect,
                    All,
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum SlvMarkUD : byte
                {
                    Off = 1,
                    On,
                }
                /// <summary>
                /// Normal=1, Tilt=2.
                /// </summary>
                public enum SlvMarkAng : byte
                {
                    Normal = 1,
                    Tilt,
                }
                /// <summary>
                /// SlvMarkCPL and PuInfo are Off=1/On=2 pairs.
                /// </summary>
                public enum SlvMarkCPL : byte
                {
                    Off = 1,
                    On,
                }
                public enum PuInfo : byte
                {
                    Off = 1,
                    On
                }
                /// <summary>
                /// 作図対象部材
                /// </summary>
                public enum LbzBeamType : byte
                {
                    /// <summary>
                    /// BzMst=1, PartsKind=2. C# names are case-sensitive, so LbzBeamType and the
                    /// LBz-prefixed enums above are different identifiers.
                    /// </summary>
                    BzMst = 1,
                    PartsKind
                }

                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum BSDimMode : byte
                {
                    OFF = 1,
                    ON
                }

                /// <summary>
                /// Off=1, On=2, Real=3.
                /// </summary>
                public enum BrcDPropo : byte
                {
                    Off = 1,
                    On,
                    Real
                }

                /// <summary>
                /// Easy is numbered 2 and Detail follows as 3, so neither the unset default 0 nor
                /// the value 1 names a member of this enum.
                /// </summary>
                public enum GBSJoint : byte
                {
                    Easy = 2,
                    Detail
                }

                /// <summary>
                /// Right=1, Auto=2.
                /// </summary>
                public enum CMarkPos : byte
                {
                    Right = 1,
                    Auto
                }

                /// <summary>
                /// OFF=1, Liner2=2.
                /// </summary>
                public enum CMarkFL : byte
                {
                    OFF = 1,
                    Liner2
                }

                /// <summary>
                /// One=1, Both=2.
                /// </summary>
                public enum KPDim : byte
                {
                    One = 1,
                    Both,
                }

                /// <summary>
                /// OFF=1, ON=2. Column.SecCovPL uses Mat=2 and MatSize=3 instead of ON, so
                /// converting between the two by name fails and by number loses MatSize.
                /// </summary>
                public enum SecCovPL : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SecDeckPiece : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Street=1, PostCenter=2, the same numbers as the first two members of
                /// Framing.GJCBasis.
                /// </summary>
                public enum SecDimBasis : byte
                {
                    Street = 1,
                    PostCenter,
                }
                /// <summary>
                /// OFF=0, Piece=1, PieceSize=2. Casting Column.SecHighstage.Piece (2) here by
                /// number gives PieceSize, because that enum starts at 1.
                /// </summary>
                public enum SecHighstage : byte
                {
                    OFF = 0,
                    Piece,
                    PieceSize,
                }
                /// <summary>
                /// OFF=0, ON=1, so the unset default reads as OFF.
                /// </summary>
                public enum SecHoleSet : byte
                {
                    OFF = 0,
                    ON,
                }
                /// <summary>
                /// OFF=0, Parts=1, PartsSize=2, one below the numbers of Column.SecKanzashi.
                /// </summary>
                public enum SecKanzashi : byte
                {
                    OFF = 0,
                    Parts,
                    PartsSize,
                }
                /// <summary>
                /// None=0, Piece=1, PieceSize=2; zero is named, so a default field is None.
                /// </summary>
                public enum SecPieceInfo : byte
                {
                    None = 0,
                    Piece,
                    PieceSize,
                }
                /// <summary>
                /// OFF=0, ON=1, HoleSize=2.
                /// </summary>
                public enum SecSepHole : byte
                {
                    OFF = 0,
                    ON,
                    HoleSize,
                }
                /// <summary>
                /// None=1, Parts=2, PartsSize=3, the same as Column.SecSpShp.
                /// </summary>
                public enum SecSpShp : byte
                {
                    None = 1,
                    Parts,
                    PartsSize,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SecStudBeam : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// None=1, Piece=2 only; the PieceSize=3 of Column.SecTempPiece has no counterpart
                /// here.
                /// </summary>
                public enum SecTempPiece : byte
                {
                    None = 1,
                    Piece,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum SecWeatherboard : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Off=1, On=2.
                /// </summary>
                public enum ThDia : byte
                {
                    Off = 1,
                    On,
                }
            }

            /// <summary>
            /// Every enum in this class is byte-backed and numbers its first member 1, so 0 is
            /// never a named value here.
            /// </summary>
            public class BuildBrace
            {
                /// <summary>
                /// None=1, Left=2, Right=3, the same as KPMark below.
                /// </summary>
                public enum ArrMark : byte
                {
                    None = 1,
                    Left,
                    Right,
                }
                /// <summary>
                /// None=1, Brace=2.
                /// </summary>
                public enum BsAngle : byte
                {
                    None = 1,
                    Brace
                }
                /// <summary>
                /// Sc=1, Sn=2. The first member shares the enum's name, so from outside it is
                /// written BuildBrace.Sc.Sc.
                /// </summary>
                public enum Sc : byte
                {
                    Sc = 1,
                    Sn
                }
                /// <summary>
                /// Mat=1, Spl=2.
                /// </summary>
                public enum StWebSpan : byte
                {
                    Mat = 1,
                    Spl,
                }
                /// <summary>
                /// MatCenter=1, MatFace=2.
                /// </summary>
                public enum StWebBasis : byte
                {
                    MatCenter = 1,
                    MatFace,
                }
                /// <summary>
                /// None=1, Left=2, Right=3.
                /// </summary>
                public enum KPMark : byte
                {
                    None = 1,
                    Left,
                    Right
                }
                /// <summary>
                /// Normal=1, St=2. BuildCore.BkStPL has the same numbers but calls its second
                /// member Sti, so a numeric cast carries over while parsing the name "St" into that
                /// type fails.
                /// </summary>
                public enum BkStPL : byte
                {
                    Normal = 1,
                    St
                }
                /// <summary>
                /// Center=1, Short=2, Long=3; these are member names, unrelated to the short and
                /// long types.
                /// </summary>
                public enum RBCount : byte
                {
                    Center = 1,
                    Short,
                    Long
                }
                /// <summary>
                /// OFF=1, Down=2.
                /// </summary>
                public enum LenComTh : byte
                {
                    OFF = 1,
                    Down
                }
                /// <summary>
                /// Mark=1, Name=2, the opposite order from KPMarkFR in Column, where Name is 1.
                /// </summary>
                public enum FLMark : byte
                {
                    Mark = 1,
                    Name
                }
                /// <summary>
                /// In=1, LR=2.
                /// </summary>
                public enum TSSpan : byte
                {
                    In = 1,
                    LR,
                }

                /// <summary>
                /// None=1, Round=2, Short=3.
                /// </summary>
                public enum LenCom : byte
                {
                    None = 1,
                    Round,
                    Short,
                }

                /// <summary>
                /// Auto=1, Surface=2.
                /// </summary>
                public enum ColSpan : byte
                {
                    Auto = 1,
                    Surface
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum TSUpMark : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// Brace=1, Base=2.
                /// </summary>
                public enum AdMarkAPos : byte
                {
                    Brace = 1,
                    Base,
                }
            }

            /// <summary>
            /// Every enum here is byte-backed and starts at 1.
            /// </summary>
            public class Build
            {
                /// <summary>
                /// Scallop=1, SnipCut=2, SnipLine=3, CornerR=4, AngScp=5. ScallopGel lists shared
                /// names in another order (SnipCut=4, AngScp=3) and GalShape starts SnipCut=1, so
                /// the same name has a different number in each.
                /// </summary>
                public enum ScallopNormal : byte
                {
                    Scallop = 1,
                    SnipCut,
                    SnipLine,
                    CornerR,
                    AngScp
                }

                /// <summary>
                /// Scallop=1, Hole=2, AngScp=3, SnipCut=4.
                /// </summary>
                public enum ScallopGel : byte
                {
                    Scallop = 1,
                    Hole,
                    AngScp,
                    SnipCut,
                }
                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum ScallopMaterial : byte
                {
                    OFF = 1,
                    ON,
                }
                /// <summary>
                /// SnipCut=1, SnipLine=2, CornerR=3.
                /// </summary>
                public enum GalShape : byte
                {
                    SnipCut = 1,
                    SnipLine,
                    CornerR,
                }
            }
            /// <summary>
            /// 柱梁作成オプション
            /// </summary>
            public class BuildFrame
            {
                /// <summary>
                /// DN=1, UP=2, the same as BSFit and BWFit.
                /// </summary>
                public enum Joint : byte
                {
                    DN = 1,
                    UP
                }

                /// <summary>
                /// Girder=1, Roof=2, ConBeam=3.
                /// </summary>
                public enum SBLine : byte
                {
                    Girder = 1,
                    Roof,
                    ConBeam,
                }

                /// <summary>
                /// Gst=1, Beam=2.
                /// </summary>
                public enum PRAngle : byte
                {
                    Gst = 1,
                    Beam,
                }

                /// <summary>
                /// PLNPLT, PLNPLZai and SRGstPos each map Type1 to 1 and Type2 to 2.
                /// </summary>
                public enum PLNPLT : byte
                {
                    Type1 = 1,
                    Type2
                }
                public enum PLNPLZai : byte
                {
                    Type1 = 1,
                    Type2
                }
                public enum SRGstPos : byte
                {
                    Type1 = 1,
                    Type2,
                }
                /// <summary>
                /// GJBoltStyle, GJBoltPitch and GJBolt all use Normal=1, Vertical=2 as separate
                /// types.
                /// </summary>
                public enum GJBoltStyle : byte
                {
                    Normal = 1,
                    Vertical,
                }
                public enum GJBoltPitch : byte
                {
                    Normal = 1,
                    Vertical,
                }
                /// <summary>
                /// BuildFrame.GJCBasis is Street=1, Core=2, Input=3, Face=4. GJGBasis below has no
                /// Input, so Face is 3 there and 4 here.
                /// </summary>
                public enum GJCBasis : byte
                {
                    Street = 1,
                    Core,
                    Input,
                    Face,
                }
                /// <summary>
                /// Street=1, Core=2, Face=3.
                /// </summary>
                public enum GJGBasis : byte
                {
                    Street = 1,
                    Core,
                    Face,
                }
                /// <summary>
                /// None=1, SlantCut=2, VCut=3, LCut=4, RCut=5. GJUpMarkSub keeps None and SlantCut
                /// but has Rcut=3, so its cut member has both a different spelling and a different
                /// number.
                /// </summary>
                public enum GJUpMark : byte
                {
                    None = 1,
                    SlantCut,
                    VCut,
                    LCut,
                    RCut
                }
                /// <summary>
                /// Triangle=1, UpText=2.
                /// </summary>
                public enum GJUpMarkSg : byte
                {
                    Triangle = 1,
                    UpText,
                }
                /// <summary>
                /// None=1, SlantCut=2, Rcut=3.
                /// </summary>
                public enum GJUpMarkSub : byte
                {
                    None = 1,
                    SlantCut,
                    Rcut
                }
                /// <summary>
                /// One=1, Both=2.
                /// </summary>
                public enum GPCut : byte
                {
                    One = 1,
                    Both
                }

                /// <summary>
                /// Span=1, Center=2, DivNum=3.
                /// </summary>
                public enum FilArrange : byte
                {
                    Span = 1,
                    Center,
                    DivNum,
                }
                /// <summary>
                /// XY=1, YX=2.
                /// </summary>
                public enum XYName : byte
                {
                    XY = 1,
                    YX
                }

                /// <summary>
                /// Top=1, Long=2, Short=3.
                /// </summary>
                public enum SGJPos : byte
                {
                    Top = 1,
                    Long,
                    Short
                }

                /// <summary>
                /// Real=1, Input=2.
                /// </summary>
                public enum SGJLength : byte
                {
                    Real = 1,
                    Input
                }

                /// <summary>
                /// BBFShape and SPFShape are Nomal=1, Slant=2, EdgeCut=3; name-based parsing must
                /// use the spelling Nomal as written.
                /// </summary>
                public enum BBFShape : byte
                {
                    Nomal = 1,
                    Slant,
                    EdgeCut
                }

                public enum SPFShape : byte
                {
                    Nomal = 1,
                    Slant,
                    EdgeCut
                }

                /// <summary>
                /// SCWShape and SGWShape are Nomal=1, Slant=2, TopCut=3, DownCut=4; CGWShape stops
                /// at TopCut=3 and SPWShape at Slant=2.
                /// </summary>
                public enum SCWShape : byte
                {
                    Nomal = 1,
                    Slant,
                    TopCut,
                    DownCut
                }

                public enum SGWShape : byte
                {
                    Nomal = 1,
                    Slant,
                    TopCut,
                    DownCut
                }

                public enum CGWShape : byte
                {
                    Nomal = 1,
                    Slant,
                    TopCut
                }

                public enum SPWShape : byte
                {
                    Nomal = 1,
                    Slant
                }

                /// <summary>
                /// Pattern=1, TrianglePL=2, DoublePL=3, Plate=4.
                /// </summary>
                public enum BWHncPL : byte
                {
                    Pattern = 1,
                    TrianglePL,
                    DoublePL,
                    Plate,
                }

                /// <summary>
                /// Edge=1, ColFace=2.
                /// </summary>
                public enum BWHncBasis : byte
                {
                    Edge = 1,
                    ColFace,
                }

                /// <summary>
                /// OFF=1, ON=2, ON_Bracket=3, ON_Master=4, ON_Filler=5; each ON_ variant is its own
                /// value.
                /// </summary>
                public enum JFiller : byte
                {
                    OFF = 1,
                    ON,
                    ON_Bracket,
                    ON_Master,
                    ON_Filler,
                }

                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum DummyCon : byte
                {
                    OFF = 1,
                    ON,
                }

                /// <summary>
                /// IdealPoint=1, ObservationalPoint=2.
                /// </summary>
                public enum BFLength : byte
                {
                    IdealPoint = 1,
                    ObservationalPoint
                }

                #region 「接合部」

                /// <summary>
                /// OFF=1, ON=2, ONNo1=3, ONNo2=4, the same numbering as JFillerAddN. The #region
                /// markers around these enums only fold the source and do not affect the values.
                /// </summary>
                public enum JGussetAddN : byte
                {
                    OFF = 1,
                    ON,
                    ONNo1,
                    ONNo2
                }

                #endregion

                #region 「フィラープレート」

                /// <summary>
                /// OFF=1, ON=2, ONNo1=3, ONNo2=4.
                /// </summary>
                public enum JFillerAddN : byte
                {
                    OFF = 1,
                    ON,
                    ONNo1,
                    ONNo2
                }

                #endregion

                #region 「ガセットプレート」

                /// <summary>
                /// OFF=1, Fil_B=2, Fill_A=3; text lookup must match each member name as written.
                /// </summary>
                public enum JGalStyle : byte
                {
                    OFF = 1,
                    Fil_B,
                    Fill_A,
                }
                #endregion

                /// <summary>
                /// Gusset=1, Normal=2.
                /// </summary>
                public enum BRAngle : byte
                {
                    Gusset = 1,
                    Normal,
                }
                /// <summary>
                /// MatCore=1, WebFace=2.
                /// </summary>
                public enum F2JBasis : byte
                {
                    MatCore = 1,
                    WebFace,
                }
                /// <summary>
                /// Narrow=1, UpDown=2.
                /// </summary>
                public enum DflPos : byte
                {
                    Narrow = 1,
                    UpDown
                }

                /// <summary>
                /// Floor=1, Column=2, BeamCore=3, BremFace=4, None=5; None is last, so it is not
                /// the default choice numerically.
                /// </summary>
                public enum CRGPos : byte
                {
                    Floor = 1,
                    Column,
                    BeamCore,
                    BremFace,
                    None
                }

                /// <summary>
                /// ON=1, OFF=2, the reverse of the OFF=1/ON=2 order used by most on/off enums here,
                /// so the same number means opposite states across types.
                /// </summary>
                public enum BzFitAuto : byte
                {
                    ON = 1,
                    OFF
                }

                /// <summary>
                /// RG=1, LF=2.
                /// </summary>
                public enum BHFit : byte
                {
                    RG = 1,
                    LF,
                }

                /// <summary>
                /// DN=1, UP=2.
                /// </summary>
                public enum BSFit : byte
                {
                    DN = 1,
                    UP,
                }

                /// <summary>
                /// DN=1, UP=2.
                /// </summary>
                public enum BWFit : byte
                {
                    DN = 1,
                    UP,
                }

                /// <summary>
                /// Gst=1, Gir=2.
                /// </summary>
                public enum BJULimitBase : byte
                {
                    Gst = 1,
                    Gir,
                }

                /// <summary>
                /// Center=1, PLThick=2.
                /// </summary>
                public enum BPFLGCut : byte
                {
                    Center = 1,
                    PLThick,
                }

                /// <summary>
                /// Zero=1, One=2: the names do not give the numbers, so Zero converts to 1 and One
                /// to 2.
                /// </summary>
                public enum StanzaStr : byte
                {
                    Zero = 1,
                    One,
                }

                /// <summary>
                /// Nomal=1, Slant=2.
                /// </summary>
                public enum GstSc : byte
                {
                    Nomal = 1,
                    Slant,
                }

                /// <summary>
                /// Vertical=1, VerticalSUp=2, VerticalSDn=3, TumbleBeam=4, TumbleRoof=5.
                /// </summary>
                public enum SBJTumble : byte
                {
                    Vertical = 1,
                    VerticalSUp,
                    VerticalSDn,
                    TumbleBeam,
                    TumbleRoof
                }

                /// <summary>
                /// Normal=1, Vertical=2.
                /// </summary>
                public enum GJBolt : byte
                {
                    Normal = 1,
                    Vertical,
                }

                /// <summary>
                /// DownColDia=1, ConPartsFace=2, ConPartsFace_New=3.
                /// </summary>
                public enum PinLenPos : byte
                {
                    DownColDia = 1,
                    ConPartsFace,
                    ConPartsFace_New,
                }

                /// <summary>
                /// ArcArc=1, LineArc=2, None=3, ArcArc2=4, NonScallop=5, identical in names and
                /// numbers to ScallopWebKind.
                /// </summary>
                public enum WISc : byte
                {
                    ArcArc = 1,
                    LineArc,
                    None,
                    ArcArc2,
                    NonScallop,
                }
                /// <summary>
                /// ArcArc=1, LineArc=2, None=3, ArcArc2=4, NonScallop=5.
                /// </summary>
                public enum ScallopWebKind : byte
                {
                    ArcArc = 1,
                    LineArc,
                    None,
                    ArcArc2,
                    NonScallop,
                }

                /// <summary>
                /// ArcArc=1, LineArc=2, ArcArc2=3, then Hole=5. Against ScallopWebKind, ArcArc2 is
                /// 3 here and 4 there, and 5 is Hole here but NonScallop there, so a numeric cast
                /// between the two changes the meaning.
                /// </summary>
                public enum GalleryWebKind : byte
                {
                    ArcArc = 1,
                    LineArc,
                    ArcArc2,
                    /// <summary>
                    /// The explicit 5 leaves 4 unnamed in this enum; a member added after Hole
                    /// would take 6.
                    /// </summary>
                    Hole = 5,
                }
                /// <summary>
                /// None=1, NonScallop=2, whereas WISc numbers None as 3 and NonScallop as 5.
                /// </summary>
                public enum WScShapGal : byte
                {
                    None = 1,
                    NonScallop
                }
            }

            public partial class BuildCore
            {
                /// <summary>
                /// UpDn=1, ALL=2.
                /// </summary>
                public enum DiaStyle : byte
                {
                    UpDn = 1,
                    ALL
                }
                /// <summary>
                /// ON=1, OFF=2, Weld_G=3; ON comes first, as in BzFitAuto.
                /// </summary>
                public enum DiaVariant : byte
                {
                    ON = 1,
                    OFF,
                    Weld_G,
                }
                /// <summary>
                /// OFF=1, ON=2, ON2=3.
                /// </summary>
                public enum CRZai : byte
                {
                    OFF = 1,
                    ON,
                    ON2
                }
                /// <summary>
                /// Normal=1, Sti=2.
                /// </summary>
                public enum BkStPL : byte
                {
                    Normal = 1,
                    Sti,
                }

                /// <summary>
                /// Column=1, Dia=2, TopDia=3. The member is reached as CRHShape.Column, so it does
                /// not clash with the Column class in Enums.
                /// </summary>
                public enum CRHShape : byte
                {
                    Column = 1,
                    Dia,
                    TopDia,
                }

                /// <summary>
                /// All=1, IDia_Stif=2.
                /// </summary>
                public enum CRHMode : byte
                {
                    All = 1,
                    IDia_Stif,
                }

                /// <summary>
                /// Distance=1, Input=2, the same as SecondaryBand.BndSpanType.
                /// </summary>
                public enum BndSpanType : byte
                {
                    Distance = 1,
                    Input,
                }

                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum CRCrush : byte
                {
                    OFF = 1,
                    ON
                }

                /// <summary>
                /// OutSide=1, Out_In=2, InSide=3, In_Out=4.
                /// </summary>
                public enum CRCrushPos : byte
                {
                    OutSide = 1,
                    Out_In,
                    InSide,
                    In_Out
                }

                /// <summary>
                /// UP=1, Down=2.
                /// </summary>
                public enum ColUD : byte
                {
                    UP = 1,
                    Down,
                }

                /// <summary>
                /// Circle=1, Rect=2.
                /// </summary>
                public enum CRPODShape : byte
                {
                    Circle = 1,
                    Rect
                }

                /// <summary>
                /// Nomal=1, Slant=2.
                /// </summary>
                public enum CRThEdgeStyle : byte
                {
                    Nomal = 1,
                    Slant
                }

                /// <summary>
                /// OFF=1, ON=2.
                /// </summary>
                public enum CRPShape : byte
                {
                    OFF = 1,
                    ON
                }
            }
        }
    }
}
