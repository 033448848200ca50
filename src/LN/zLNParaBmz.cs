/*
 * Declares the Beam settings as one flat list of public fields, grouped by the Japanese section
 * comments. The groups cover the drawing file, marks, layout, area and girder scales and spans,
 * filters, joints, member placement, symbols, flange and section marks, proportional dimensions,
 * floor items, deck pieces, hooks, temporary pieces, weatherboards and dimension ordering. Nearly
 * every field is an Enums.Beam value; doubles hold scales, spans and a few sizes, and strings hold
 * folder, file and mark text. No constructor or copy method is declared in this class body, so a
 * field not set elsewhere holds its type default: null, zero or the zero-valued enum member.
 */
namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            /// <summary>
            /// プロセス入力用データ
            /// </summary>
            public partial class Beam
            {
                //工作図
                public string Folder;
                /// <summary>
                /// FName pairs with Folder. It is the only file name in this class, while the
                /// process classes name theirs DetFileName.
                /// </summary>
                public string FName;
                //添え記号
                public string MNCode;
                public string TMNCode;
                //配置方式
                public Enums.Beam.Layout Layout;
                //領域情報
                public double MScale;
                /// <summary>
                /// KPScale, KPAreaX, KPAreaY and Span1 to Span3 are plain doubles with no bounds
                /// enforced, so zero or negative values are stored as given.
                /// </summary>
                public double KPScale;
                public double KPAreaX;
                public double KPAreaY;
                public double Span1;
                public double Span2;
                public double Span3;
                //桁情報
                public double KPScaleBm;
                /// <summary>
                /// The girder group repeats the area scale and the three spans with a Bm suffix,
                /// giving each its own girder value; nothing here ties the two sets together.
                /// </summary>
                public double Span1Bm;
                public double Span2Bm;
                public double Span3Bm;
                //領域寸法
                public Enums.Beam.SpanAuto SpanAuto;
                //図面フィルタリング
                public Enums.Beam.NList NList;
                public Enums.Beam.AreaList AreaList;
                public Enums.Beam.BuildList BuildList;
                public Enums.Beam.PaintList PaintList;
                public Enums.Beam.NodeList NodeList;
                public Enums.Beam.ShipList ShipList;
                public Enums.Beam.BzList BzList;
                public Enums.Beam.BzWeight BzWeight;
                /// <summary>
                /// BzWeightDec is the only int field in the class; it sits next to BzWeight in the
                /// filter group.
                /// </summary>
                public int BzWeightDec;
                //継手
                public Enums.Beam.Joint Joint;
                public Enums.Beam.Joint2PLDim Joint2PLDim;
                public Enums.Beam.JointPLStyle JointPLStyle;
                public Enums.Beam.JointBoltStyle JointBoltStyle;
                public Enums.Beam.JointBracket JointBracket;
                public Enums.Beam.JointWeld JointWeld;
                public Enums.Beam.ScallopStyle ScallopStyle;
                //部材配置
                public Enums.Beam.BmStyle BmStyle;
                /// <summary>
                /// VBmHAng is a double among the placement enums, with no range check here.
                /// </summary>
                public double VBmHAng;
                public Enums.Beam.BmAngStyle BmAngStyle;
                public Enums.Beam.GaStyle GaStyle;
                public Enums.Beam.SGPropo SGPropo;
                public Enums.Beam.SGDim SGDim;
                public Enums.Beam.BrkSize BrkSize;
                public Enums.Beam.BltSpanDim BltSpanDim;
                //記号
                public Enums.Beam.BmBasis BmBasis;
                public Enums.Beam.BmMark BmMark;
                public Enums.Beam.BmDraw BmDraw;
                /// <summary>
                /// BmName and BmNameWeld are free text rather than enum choices, so any string,
                /// including null, can be stored.
                /// </summary>
                public string BmName;
                public string BmNameWeld;
                public Enums.Beam.BmDimUpDn BmDimUpDn;
                public Enums.Beam.BmDimPos BmDimPos;
                public Enums.Beam.BmDim BmDim;
                public Enums.Beam.BmDimBs BmDimBs;
                public Enums.Beam.PoZDim PoZDim;
                public Enums.Beam.PoDim PoDim;
                public Enums.Beam.BmStaPos BmStaPos;
                public string StName;
                public Enums.Beam.StDim StDim;
                public Enums.Beam.SRGstPos SRGstPos;
                //フランジマーク
                public Enums.Beam.FLGMarkAng FLGMarkAng;
                public Enums.Beam.FLGPattern FLGPattern;
                public Enums.Beam.FLGStfMark FLGStfMark;
                //断面記号
                public Enums.Beam.SecMark SecMark;
                /// <summary>
                /// SecMarkOP is the one numeric setting in the section-mark group.
                /// </summary>
                public double SecMarkOP;
                public Enums.Beam.SecMarkAng SecMarkAng;
                public Enums.Beam.SecMarkOdr SecMarkOdr;
                public Enums.Beam.SecMarkAsp SecMarkAsp;
                //比例寸法
                public Enums.Beam.BmPropo BmPropo;
                public Enums.Beam.BmWEBPropo BmWEBPropo;
                public Enums.Beam.BmWEBInteg BmWEBInteg;
                public Enums.Beam.PartsDim PartsDim;
                //フロアー
                public Enums.Beam.FloorName FloorName;
                public Enums.Beam.FloorDim FloorDim;
                public Enums.Beam.FDim FDim;
                public Enums.Beam.FDimMark FDimMark;
                public Enums.Beam.FDimPos FDimPos;
                public Enums.Beam.SndRBz SndRBz;
                public string SndRBzMark;
                public Enums.Beam.SndRBzMarkAgg SndRBzMarkAgg;
                public Enums.Beam.SndCovPL SndCovPL;
                public Enums.Beam.SndCovPLMark SndCovPLMark;
                public Enums.Beam.SndSleeveMark SndSleeveMark;
                public Enums.Beam.SndSleeveDim SndSleeveDim;
                public Enums.Beam.SndSleeveDimBs SndSleeveDimBs;
                //デッキピース
                public Enums.Beam.SndDeck SndDeck;
                public string SndDeckMark;
                /// <summary>
                /// DbcPiece and PuPiece share the Enums.Beam.PieceView type, so both offer the same
                /// choices and can be compared or assigned to each other directly.
                /// </summary>
                public Enums.Beam.PieceView DbcPiece;
                public Enums.Beam.PieceView PuPiece;
                //ネット用フック
                public Enums.Beam.SndNetHook SndNetHook;
                public Enums.Beam.SndNetHookDim SndNetHookDim;
                //テンポラリーピース
                public Enums.Beam.SecTempPieceMark SecTempPieceMark;
                //ウェザ－ボード
                public Enums.Beam.SecWeatherboard SecWeatherboard;
                public string SecWeatherboardMark;
                //スタッドビーム
                public Enums.Beam.SecStudBeam SecStudBeam;
                //ハンギングピース
                public Enums.Beam.SecHangPiece SecHangPiece;
                //ウェザーボードカットアウト
                public Enums.Beam.SecWeatherboardCut SecWeatherboardCut;
                public Enums.Beam.SecSpShp SecSpShp;
                public Enums.Beam.SecStdBeam SecStdBeam;
                public Enums.Beam.SecDbc SecDbc;
                public Enums.Beam.SecFrame SecFrame;
                /// <summary>
                /// SecVSpan and SecHSpan are doubles listed under the weatherboard cutout heading,
                /// as are the other fields from SecSpShp to LSName. The heading is only a comment
                /// and does not group them in code.
                /// </summary>
                public double SecVSpan;
                public double SecHSpan;
                public Enums.Beam.LSStyle LSStyle;
                public double LSName;

                //寸法位置調整
                public Enums.Beam.SizePos SizePos;
                public Enums.Beam.ComboOrder ComboOrder;
                public Enums.Beam.ComboOrderAD ComboOrderAD;
                /// <summary>
                /// The sub ordering reuses the ComboOrder and ComboOrderAD enum types, so the main
                /// and sub settings take the same set of values.
                /// </summary>
                public Enums.Beam.ComboOrder ComboOrderSub;
                public Enums.Beam.ComboOrderAD ComboOrderSubAD;
                public Enums.Beam.ComboNest ComboNest;
                public Enums.Beam.ComboStyle ComboStyle;
                public Enums.Beam.ComboSec ComboSec;
                public Enums.Beam.ComboKP ComboKP;
                public Enums.Beam.SepSec SepSec;
                public Enums.Beam.SepKP SepKP;
            }
        }
    }
}
