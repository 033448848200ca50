/*
 * Supplies default values and copy routines for the parameter groups of the beam detail, key plan,
 * span allocation plan, form and detail drawings, all nested inside zLNPara.ParameterTypes. Each
 * class's parameterless constructor writes the defaults. Beam's second constructor then copies
 * member by member from another Beam. KeyPlan, FurringAPlan_List, FurringAPlan and Form instead
 * chain to their defaults and let the source's Copy write its values into the new instance.
 * FurringAPlan.Copy hands its nested List to FurringAPlan_List.Copy, and Form's defaults depend on
 * frame data read through SteelFrame.zSFFrameInfo when it is built.
 */
#region "référence"

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LN
{
    /// <summary>
    /// LN「梁詳細図」共通情報
    /// </summary>
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            #region "梁イメージ用情報"

            /// <summary>
            /// 梁詳細図の構造情報
            /// </summary>
            public partial class Beam
            {
                #region "初期化処理"

                /// <summary>
                /// 初期化処理
                /// </summary>
                public Beam()
                {
                    // Folder starts as an empty string, while FName is read from the
                    // zR4Language.Res resource property each time a Beam is built rather than
                    // taken from a literal.
                    this.Folder = "";
                    this.FName = zR4Language.Res.梁詳_ID10713; // "梁詳"

                    // MNCode and TMNCode are stored as literal pattern strings made of #-numbered
                    // tokens. Nothing in this class expands those tokens, so any change to their
                    // format must stay in the form the code that reads them expects.
                    this.MNCode = "#3-#4";
                    this.TMNCode = "T#3#4-#5";
                    this.Layout = zLNPara.Enums.Beam.Layout.ON;
                    // MScale and KPScale are doubles, 30 and 200. KPAreaX, KPAreaY and the three
                    // Span values start at zero, and the constructor checks no range for any of
                    // them.
                    this.MScale = 30.0;
                    this.KPScale = 200.0;
                    this.KPAreaX = 0;
                    this.KPAreaY = 0;
                    this.Span1 = 0;
                    this.Span2 = 0;
                    this.Span3 = 0;
                    // KPScaleBm and Span1Bm to Span3Bm form a second scale-and-span set with the
                    // same defaults as KPScale and Span1 to Span3 (200 and 0). A freshly built
                    // Beam therefore has both sets equal until one of them is changed.
                    this.KPScaleBm = 200.0;
                    this.Span1Bm = 0;
                    this.Span2Bm = 0;
                    this.Span3Bm = 0;
                    this.SpanAuto = zLNPara.Enums.Beam.SpanAuto.Type1;

                    // NList defaults to Type2, while the other list choices in this block start at
                    // Type1. BzWeightDec is a plain integer, 1, not an enum member.
                    this.NList = zLNPara.Enums.Beam.NList.Type2;
                    this.AreaList = zLNPara.Enums.Beam.AreaList.Type1;
                    this.BuildList = zLNPara.Enums.Beam.BuildList.Type1;
                    this.PaintList = zLNPara.Enums.Beam.PaintList.Type1;
                    this.NodeList = zLNPara.Enums.Beam.NodeList.Type1;
                    this.ShipList = zLNPara.Enums.Beam.ShipList.Type1;
                    this.BzList = zLNPara.Enums.Beam.BzList.Type1;
                    this.BzWeight = zLNPara.Enums.Beam.BzWeight.Type1;
                    this.BzWeightDec = 1;

                    // In this block JointBracket, ScallopStyle, BmAngStyle and SGDim start at
                    // Type2 and the other enum members at Type1. VBmHAng is the one numeric value
                    // in the group.
                    this.Joint = zLNPara.Enums.Beam.Joint.Type1;
                    this.Joint2PLDim = zLNPara.Enums.Beam.Joint2PLDim.Type1;
                    this.JointPLStyle = zLNPara.Enums.Beam.JointPLStyle.Type1;
                    this.JointBoltStyle = zLNPara.Enums.Beam.JointBoltStyle.Type1;
                    this.JointBracket = zLNPara.Enums.Beam.JointBracket.Type2;
                    this.JointWeld = zLNPara.Enums.Beam.JointWeld.Type1;
                    this.ScallopStyle = zLNPara.Enums.Beam.ScallopStyle.Type2;
                    this.BmStyle = zLNPara.Enums.Beam.BmStyle.Type1;
                    // VBmHAng is stored as the double 30.0 exactly as given; no conversion or
                    // range check is applied here.
                    this.VBmHAng = 30.0;
                    this.BmAngStyle = zLNPara.Enums.Beam.BmAngStyle.Type2;
                    this.GaStyle = zLNPara.Enums.Beam.GaStyle.Type1;
                    this.SGPropo = zLNPara.Enums.Beam.SGPropo.Type1;
                    this.SGDim = zLNPara.Enums.Beam.SGDim.Type2;
                    this.BrkSize = zLNPara.Enums.Beam.BrkSize.Type1;
                    this.BltSpanDim = zLNPara.Enums.Beam.BltSpanDim.Type1;

                    // In this block PoDim is the only member that starts at Type2; every other
                    // enum choice here starts at Type1.
                    this.BmBasis = zLNPara.Enums.Beam.BmBasis.Type1;
                    this.BmMark = zLNPara.Enums.Beam.BmMark.Type1;
                    this.BmDraw = zLNPara.Enums.Beam.BmDraw.Type1;
                    // BmName and BmNameWeld hold different token strings, "#1" and "#2", so the
                    // plain and welded name patterns start out distinct.
                    this.BmName = "#1";
                    this.BmNameWeld = "#2";
                    this.BmDimUpDn = zLNPara.Enums.Beam.BmDimUpDn.Type1;
                    this.BmDimPos = zLNPara.Enums.Beam.BmDimPos.Type1;
                    this.BmDim = zLNPara.Enums.Beam.BmDim.Type1;
                    this.BmDimBs = zLNPara.Enums.Beam.BmDimBs.Type1;
                    this.PoZDim = zLNPara.Enums.Beam.PoZDim.Type1;
                    this.PoDim = zLNPara.Enums.Beam.PoDim.Type2;

                    this.BmStaPos = zLNPara.Enums.Beam.BmStaPos.Type1;
                    this.StName = "#1";
                    this.StDim = zLNPara.Enums.Beam.StDim.Type1;
                    this.SRGstPos = zLNPara.Enums.Beam.SRGstPos.Type1;
                    this.FLGMarkAng = zLNPara.Enums.Beam.FLGMarkAng.Type1;
                    this.FLGPattern = zLNPara.Enums.Beam.FLGPattern.Type2;
                    this.FLGStfMark = zLNPara.Enums.Beam.FLGStfMark.Type1;
                    this.SecMark = zLNPara.Enums.Beam.SecMark.Type1;
                    // SecMarkOP, 0.5, is the only fractional default in this constructor. The
                    // surrounding SecMark choices mix Type1 and Type2: SecMarkAng and SecMarkOdr
                    // start at Type2, SecMark and SecMarkAsp at Type1.
                    this.SecMarkOP = 0.5;
                    this.SecMarkAng = zLNPara.Enums.Beam.SecMarkAng.Type2;
                    this.SecMarkOdr = zLNPara.Enums.Beam.SecMarkOdr.Type2;
                    this.SecMarkAsp = zLNPara.Enums.Beam.SecMarkAsp.Type1;
                    this.BmPropo = zLNPara.Enums.Beam.BmPropo.Type1;
                    this.BmWEBPropo = zLNPara.Enums.Beam.BmWEBPropo.Type1;
                    this.BmWEBInteg = zLNPara.Enums.Beam.BmWEBInteg.Type1;
                    this.PartsDim = zLNPara.Enums.Beam.PartsDim.Type2;

                    // FDimPos and SndRBz start at Type3. SndCovPL uses the named member MatSize
                    // instead of a TypeN value.
                    this.FloorName = zLNPara.Enums.Beam.FloorName.Type2;
                    this.FloorDim = zLNPara.Enums.Beam.FloorDim.Type2;
                    this.FDim = zLNPara.Enums.Beam.FDim.Type2;
                    this.FDimMark = zLNPara.Enums.Beam.FDimMark.Type2;
                    this.FDimPos = zLNPara.Enums.Beam.FDimPos.Type3;
                    this.SndRBz = zLNPara.Enums.Beam.SndRBz.Type3;
                    this.SndCovPL = zLNPara.Enums.Beam.SndCovPL.MatSize;
                    this.SndCovPLMark = zLNPara.Enums.Beam.SndCovPLMark.Type1;
                    // SndRBzMark ("#1") and SndDeckMark ("#3") are token strings like the name
                    // patterns above, and the copy constructor carries them over unchanged.
                    this.SndRBzMark = "#1";
                    this.SndRBzMarkAgg = zLNPara.Enums.Beam.SndRBzMarkAgg.Type1;
                    this.SndSleeveMark = zLNPara.Enums.Beam.SndSleeveMark.Type1;
                    this.SndSleeveDim = zLNPara.Enums.Beam.SndSleeveDim.Type1;
                    this.SndSleeveDimBs = zLNPara.Enums.Beam.SndSleeveDimBs.Type1;
                    this.SndDeck = zLNPara.Enums.Beam.SndDeck.Type2;
                    this.SndDeckMark = "#3";
                    // DbcPiece and PuPiece share the PieceView enum type and both start at
                    // PieceDim, so either can be assigned to the other without conversion.
                    this.DbcPiece = zLNPara.Enums.Beam.PieceView.PieceDim;
                    this.PuPiece = zLNPara.Enums.Beam.PieceView.PieceDim;

                    // Both net-hook settings start at Type2.
                    this.SndNetHook = zLNPara.Enums.Beam.SndNetHook.Type2;
                    this.SndNetHookDim = zLNPara.Enums.Beam.SndNetHookDim.Type2;

                    // In this block only SecSpShp, SecStdBeam and SecDbc start at Type1; the other
                    // enum choices start at Type2. SecWeatherboardMark is the one string, "#1".
                    this.SecTempPieceMark = zLNPara.Enums.Beam.SecTempPieceMark.Type2;
                    this.SecWeatherboard = zLNPara.Enums.Beam.SecWeatherboard.Type2;
                    this.SecStudBeam = zLNPara.Enums.Beam.SecStudBeam.Type2;
                    this.SecWeatherboardMark = "#1";
                    this.SecHangPiece = zLNPara.Enums.Beam.SecHangPiece.Type2;
                    this.SecWeatherboardCut = zLNPara.Enums.Beam.SecWeatherboardCut.Type2;
                    this.SecSpShp = zLNPara.Enums.Beam.SecSpShp.Type1;
                    this.SecStdBeam = zLNPara.Enums.Beam.SecStdBeam.Type1;
                    this.SecDbc = zLNPara.Enums.Beam.SecDbc.Type1;
                    this.SecFrame = zLNPara.Enums.Beam.SecFrame.Type2;
                    // SecVSpan and SecHSpan both start at 10 and are not range-checked here.
                    this.SecVSpan = 10;
                    this.SecHSpan = 10;

                    this.LSStyle = zLNPara.Enums.Beam.LSStyle.Type1;
                    // LSName is numeric and starts at 0.0, unlike the string name fields set
                    // earlier.
                    this.LSName = 0.0;
                    this.SizePos = zLNPara.Enums.Beam.SizePos.Type1;
                    // ComboOrderSub and ComboOrderSubAD reuse the ComboOrder and ComboOrderAD enum
                    // types and get the same defaults as the main pair (Type2 and Type1). The
                    // secondary order therefore starts identical to the primary one.
                    this.ComboOrder = zLNPara.Enums.Beam.ComboOrder.Type2;
                    this.ComboOrderAD = zLNPara.Enums.Beam.ComboOrderAD.Type1;
                    this.ComboOrderSub = zLNPara.Enums.Beam.ComboOrder.Type2;
                    this.ComboOrderSubAD = zLNPara.Enums.Beam.ComboOrderAD.Type1;

                    // ComboKP starts at Type3, one of the few Type3 defaults, while ComboSec
                    // starts at Type2.
                    this.ComboNest = zLNPara.Enums.Beam.ComboNest.Type1;
                    this.ComboStyle = zLNPara.Enums.Beam.ComboStyle.Type1;
                    this.ComboSec = zLNPara.Enums.Beam.ComboSec.Type2;
                    this.ComboKP = zLNPara.Enums.Beam.ComboKP.Type3;

                    // SepSec and SepKP both start at Type2. They are the last members set, and the
                    // copy constructor ends with the same pair.
                    this.SepSec = zLNPara.Enums.Beam.SepSec.Type2;
                    this.SepKP = zLNPara.Enums.Beam.SepKP.Type2;
                }

                /// <summary>
                /// 初期化処理
                /// </summary>
                /// <param name="vobjItem"></param>
                public Beam(zLNPara.ParameterTypes.Beam vobjItem)
                {
                    // Copies each member one assignment at a time and does not chain to the
                    // parameterless constructor, so no defaults are written first. A null vobjItem
                    // throws NullReferenceException at this first read. Reassigning a member on
                    // either Beam afterwards does not change the other.
                    this.Folder = vobjItem.Folder;
                    this.FName = vobjItem.FName;

                    this.MNCode = vobjItem.MNCode;
                    this.TMNCode = vobjItem.TMNCode;
                    this.Layout = vobjItem.Layout;
                    this.MScale = vobjItem.MScale;
                    this.KPScale = vobjItem.KPScale;
                    this.KPAreaX = vobjItem.KPAreaX;
                    this.KPAreaY = vobjItem.KPAreaY;
                    // Span1 to Span3 and Span1Bm to Span3Bm are copied separately, so the copy
                    // keeps any difference between the two span sets.
                    this.Span1 = vobjItem.Span1;
                    this.Span2 = vobjItem.Span2;
                    this.Span3 = vobjItem.Span3;
                    this.KPScaleBm = vobjItem.KPScaleBm;
                    this.Span1Bm = vobjItem.Span1Bm;
                    this.Span2Bm = vobjItem.Span2Bm;
                    this.Span3Bm = vobjItem.Span3Bm;

                    // SpanAuto is assigned after NList here but before it in the parameterless
                    // constructor. The order does not matter, because no assignment here reads
                    // another member of the new Beam.
                    this.NList = vobjItem.NList;
                    this.SpanAuto = vobjItem.SpanAuto;
                    this.AreaList = vobjItem.AreaList;
                    this.BuildList = vobjItem.BuildList;
                    this.PaintList = vobjItem.PaintList;
                    this.NodeList = vobjItem.NodeList;
                    this.ShipList = vobjItem.ShipList;
                    this.BzList = vobjItem.BzList;
                    // BzWeightDec is copied as a plain integer with no range check, so a source
                    // value of zero or a negative number passes into the copy unchanged.
                    this.BzWeight = vobjItem.BzWeight;
                    this.BzWeightDec = vobjItem.BzWeightDec;

                    this.Joint = vobjItem.Joint;
                    this.Joint2PLDim = vobjItem.Joint2PLDim;
                    this.JointPLStyle = vobjItem.JointPLStyle;
                    this.JointBoltStyle = vobjItem.JointBoltStyle;
                    this.JointBracket = vobjItem.JointBracket;
                    this.JointWeld = vobjItem.JointWeld;
                    this.ScallopStyle = vobjItem.ScallopStyle;
                    this.BmStyle = vobjItem.BmStyle;
                    this.VBmHAng = vobjItem.VBmHAng;
                    this.BmAngStyle = vobjItem.BmAngStyle;
                    this.GaStyle = vobjItem.GaStyle;
                    this.SGPropo = vobjItem.SGPropo;
                    this.SGDim = vobjItem.SGDim;
                    this.BrkSize = vobjItem.BrkSize;
                    this.BltSpanDim = vobjItem.BltSpanDim;

                    this.BmBasis = vobjItem.BmBasis;
                    this.BmMark = vobjItem.BmMark;
                    this.BmDraw = vobjItem.BmDraw;
                    // The plain and welded name patterns are copied as two separate strings, so
                    // the copy keeps them different if the source does.
                    this.BmName = vobjItem.BmName;
                    this.BmNameWeld = vobjItem.BmNameWeld;
                    this.BmDimUpDn = vobjItem.BmDimUpDn;
                    this.BmDimPos = vobjItem.BmDimPos;
                    this.BmDim = vobjItem.BmDim;
                    this.BmDimBs = vobjItem.BmDimBs;
                    this.PoZDim = vobjItem.PoZDim;
                    this.PoDim = vobjItem.PoDim;

                    this.BmStaPos = vobjItem.BmStaPos;
                    this.StName = vobjItem.StName;
                    this.StDim = vobjItem.StDim;
                    this.SRGstPos = vobjItem.SRGstPos;
                    this.FLGMarkAng = vobjItem.FLGMarkAng;
                    this.FLGPattern = vobjItem.FLGPattern;
                    this.FLGStfMark = vobjItem.FLGStfMark;
                    this.SecMark = vobjItem.SecMark;
                    this.SecMarkOP = vobjItem.SecMarkOP;
                    this.SecMarkAng = vobjItem.SecMarkAng;
                    this.SecMarkOdr = vobjItem.SecMarkOdr;
                    this.SecMarkAsp = vobjItem.SecMarkAsp;
                    this.BmPropo = vobjItem.BmPropo;
                    this.BmWEBPropo = vobjItem.BmWEBPropo;
                    this.BmWEBInteg = vobjItem.BmWEBInteg;
                    this.PartsDim = vobjItem.PartsDim;

                    this.FloorName = vobjItem.FloorName;
                    this.FloorDim = vobjItem.FloorDim;
                    this.FDim = vobjItem.FDim;
                    this.FDimMark = vobjItem.FDimMark;
                    this.FDimPos = vobjItem.FDimPos;
                    this.SndRBz = vobjItem.SndRBz;
                    this.SndCovPL = vobjItem.SndCovPL;
                    this.SndCovPLMark = vobjItem.SndCovPLMark;
                    this.SndRBzMark = vobjItem.SndRBzMark;
                    this.SndRBzMarkAgg = vobjItem.SndRBzMarkAgg;
                    this.SndSleeveMark = vobjItem.SndSleeveMark;
                    this.SndSleeveDim = vobjItem.SndSleeveDim;
                    this.SndSleeveDimBs = vobjItem.SndSleeveDimBs;
                    this.SndDeck = vobjItem.SndDeck;
                    this.SndDeckMark = vobjItem.SndDeckMark;
                    // DbcPiece and PuPiece are copied individually even though they share the
                    // PieceView type, so the copy can keep them different.
                    this.DbcPiece = vobjItem.DbcPiece;
                    this.PuPiece = vobjItem.PuPiece;

                    this.SndNetHook = vobjItem.SndNetHook;
                    this.SndNetHookDim = vobjItem.SndNetHookDim;

                    this.SecTempPieceMark = vobjItem.SecTempPieceMark;
                    this.SecWeatherboard = vobjItem.SecWeatherboard;
                    this.SecStudBeam = vobjItem.SecStudBeam;
                    this.SecWeatherboardMark = vobjItem.SecWeatherboardMark;
                    this.SecHangPiece = vobjItem.SecHangPiece;
                    this.SecWeatherboardCut = vobjItem.SecWeatherboardCut;
                    this.SecSpShp = vobjItem.SecSpShp;
                    this.SecStdBeam = vobjItem.SecStdBeam;
                    this.SecDbc = vobjItem.SecDbc;
                    this.SecFrame = vobjItem.SecFrame;
                    // SecVSpan and SecHSpan are copied without any check, so a zero or negative
                    // spacing in the source passes straight into the copy.
                    this.SecVSpan = vobjItem.SecVSpan;
                    this.SecHSpan = vobjItem.SecHSpan;

                    this.LSStyle = vobjItem.LSStyle;
                    this.LSName = vobjItem.LSName;
                    this.SizePos = vobjItem.SizePos;
                    // The primary and secondary combo orders are copied as four separate values;
                    // the sub order is not re-derived from the main one.
                    this.ComboOrder = vobjItem.ComboOrder;
                    this.ComboOrderAD = vobjItem.ComboOrderAD;
                    this.ComboOrderSub = vobjItem.ComboOrderSub;
                    this.ComboOrderSubAD = vobjItem.ComboOrderSubAD;

                    this.ComboNest = vobjItem.ComboNest;
                    this.ComboStyle = vobjItem.ComboStyle;
                    this.ComboSec = vobjItem.ComboSec;
                    this.ComboKP = vobjItem.ComboKP;

                    // SepKP is the last member copied. A member added to Beam needs an assignment
                    // here as well as a default in the parameterless constructor; without it, the
                    // copy keeps that member's type default, because this constructor skips the
                    // defaults pass.
                    this.SepSec = vobjItem.SepSec;
                    this.SepKP = vobjItem.SepKP;
                }

                #endregion
            }

            #endregion

            #region "梁イメージ用情報"

            /// <summary>
            /// キープランの構造情報
            /// </summary>
            public class KeyPlan
            {
                #region "自定義成员"

                #region <<設定情報変数の一覧>>

                /// <summary>
                /// 途切れ長さ
                /// </summary>
                public double MOut;

                /// <summary>
                /// 線スタイル
                /// </summary>
                public zLNPara.Enums.KeyPlan.MStyle MStyle;

                /// <summary>
                /// 部材断面表示位置
                /// </summary>
                public zLNPara.Enums.KeyPlan.MPos MPos;

                /// <summary>
                /// 通りY符号
                /// </summary>
                public double MDia;

                /// <summary>
                /// 通り芯線の長さ
                /// </summary>
                public double MLength;

                /// <summary>
                /// 通り芯平行詳細図符号
                /// </summary>
                public zLNPara.Enums.KeyPlan.MNo MNo;

                /// <summary>
                /// 部材符号表示
                /// </summary>
                public zLNPara.Enums.KeyPlan.MSubN MSubN;

                /// <summary>
                /// 断面形状と部材詳図パースの関連度号表示
                /// </summary>
                public zLNPara.Enums.KeyPlan.MSubF MSubF;

                /// <summary>
                /// 断面形状と積分別紙符号表示
                /// </summary>
                public zLNPara.Enums.KeyPlan.MSubLS MSubLS;

                #endregion

                #endregion

                #region "初始化处理"

                /// <summary>
                /// 初始化处理
                /// </summary>
                public KeyPlan()
                {
                    // These are the values the copy constructor writes first through this(). MOut
                    // and MDia both start at 10.0 and MLength at 2.0.
                    this.MOut = 10.0;
                    this.MStyle = zLNPara.Enums.KeyPlan.MStyle.Ten;
                    this.MPos = zLNPara.Enums.KeyPlan.MPos.OneSide;
                    this.MDia = 10.0;
                    this.MLength = 2.0;
                    this.MNo = zLNPara.Enums.KeyPlan.MNo.ONPar;
                    this.MSubN = zLNPara.Enums.KeyPlan.MSubN.ON;
                    this.MSubF = zLNPara.Enums.KeyPlan.MSubF.ON;
                    this.MSubLS = zLNPara.Enums.KeyPlan.MSubLS.OneLine;
                }

                /// <summary>
                /// コンストラクター
                /// </summary>
                /// <param name="vobjItem"></param>
                public KeyPlan(ref zLNPara.ParameterTypes.KeyPlan vobjItem)
                    : this()
                {
                    // C# does not allow this to be passed by ref inside a class, so the reference
                    // is first stored in a local. objSelf and this name the same object, so Copy's
                    // writes land on the new instance.
                    zLNPara.ParameterTypes.KeyPlan objSelf = this;
                    // The chained this() has already written the defaults, and Copy now overwrites
                    // all nine members, so none of those defaults survive. vobjItem is taken by
                    // ref but never reassigned, and a null vobjItem throws NullReferenceException
                    // here.
                    vobjItem.Copy(ref objSelf);
                }

                /// <summary>
                /// インスタンスのコピー処理
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref zLNPara.ParameterTypes.KeyPlan robjItem)
                {
                    // Copies in the direction opposite to the constructor: this is the source and
                    // robjItem receives the values, leaving this unchanged. robjItem must not be
                    // null. Copy only sets robjItem's fields and never points robjItem at another
                    // object.
                    robjItem.MOut = this.MOut;
                    robjItem.MStyle = this.MStyle;
                    robjItem.MPos = this.MPos;
                    robjItem.MDia = this.MDia;
                    robjItem.MLength = this.MLength;
                    robjItem.MNo = this.MNo;
                    robjItem.MSubN = this.MSubN;
                    robjItem.MSubF = this.MSubF;
                    robjItem.MSubLS = this.MSubLS;
                }

                #endregion
            }

            #endregion

            #region "スパン割付図情報"

            /// <summary>
            /// 型
            /// </summary>
            [System.Serializable]
            public class FurringAPlan_List : Geometry.IDLCopy<zLNPara.ParameterTypes.FurringAPlan_List>
            {
                /// <summary>
                /// Ｌ位置
                /// </summary>
                public zLNPara.Enums.FurringAPlan.LPos LPos;

                #region "初始化处理"

                /// <summary>
                /// 初始化处理
                /// </summary>
                public FurringAPlan_List()
                {
                    // LPos is the class's only member, so this single assignment is the whole
                    // default state.
                    this.LPos = zLNPara.Enums.FurringAPlan.LPos.Off;
                }

                /// <summary>
                /// コンストラクター
                /// </summary>
                /// <param name="vobjItem"></param>
                public FurringAPlan_List(ref zLNPara.ParameterTypes.FurringAPlan_List vobjItem)
                    : this()
                {
                    // The chained this() sets LPos to Off, then the source's Copy replaces it with
                    // the source's value through the local objSelf, which names this same
                    // instance.
                    zLNPara.ParameterTypes.FurringAPlan_List objSelf = this;
                    vobjItem.Copy(ref objSelf);
                }

                /// <summary>
                /// インスタンスのコピー処理
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref zLNPara.ParameterTypes.FurringAPlan_List robjItem)
                {
                    // Because LPos is the only member, this one assignment is a full copy.
                    // FurringAPlan.Copy relies on it to fill the target plan's own list object.
                    robjItem.LPos = this.LPos;
                }
                #endregion
            }

            /// <summary>
            /// スパン割付図情報
            /// </summary>
            public class FurringAPlan
            {
                #region "変数一覧"

                /// <summary>
                /// フォルダ
                /// </summary>
                public string Folder;

                /// <summary>
                /// ファイル名
                /// </summary>
                public string FName;

                /// <summary>
                /// 名称コード設定
                /// </summary>
                public string MNCode;

                /// <summary>
                /// 割付図の縮尺
                /// </summary>
                public double MScale;

                /// <summary>
                /// カラー
                /// </summary>
                public zLNPara.Enums.Common.Color Color;

                /// <summary>
                /// 部材種
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DraftPce DraftPce;

                /// <summary>
                /// メイン寸法
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbc DimDbc;

                /// <summary>
                /// 垂直方向の寸法（上）
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcUp DimDbcUp;

                /// <summary>
                /// 隣接する寸法間の追加寸法線の距離（上）
                /// </summary>
                public double DimDbcUpSpc;

                /// <summary>
                /// 垂直方向の寸法（下）
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcDn DimDbcDn;

                /// <summary>
                /// 隣接する寸法間の追加寸法線の距離（下）
                /// </summary>
                public double DimDbcDnSpc;

                /// <summary>
                /// 垂直方向の寸法（左）
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcLf DimDbcLf;

                /// <summary>
                /// 隣接する寸法間の追加寸法線の距離（左）
                /// </summary>
                public double DimDbcLfSpc;

                /// <summary>
                /// 垂直方向の寸法（右）
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcRg DimDbcRg;

                /// <summary>
                /// 隣接する寸法間の追加寸法線の距離（右）
                /// </summary>
                public double DimDbcRgSpc;

                /// <summary>
                /// 割付寸法の源位置
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcOse DimDbcOse;

                /// <summary>
                /// 高さ寸法のみ-水平位置
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcOseH DimDbcOseH;

                /// <summary>
                /// 幅寸法のみ-上下位置
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimDbcOseV DimDbcOseV;

                /// <summary>
                /// 側壁外側通り（下地）寸法線
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimWindSide DimWindSide;

                /// <summary>
                /// 側壁外側通り（下地）寸法線表記対象
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimWindLeg DimWindLeg;

                /// <summary>
                /// 側壁外側通り（下地）寸法配置
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DimWindDimPos DimWindDimPos;

                /// <summary>
                /// 部材符号
                /// </summary>
                public string DMark;

                /// <summary>
                /// 部材符号ビュー
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DmarkViewRule DmarkViewRule;

                /// <summary>
                /// 部材符号ビュー
                /// </summary>
                public string DMarkViewStr;

                /// <summary>
                /// 深さの法廷録り符号表記
                /// </summary>
                public zLNPara.Enums.FurringAPlan.DDepthView DDepthView;

                /// <summary>
                /// 梁符号
                /// </summary>
                public string PMark;

                /// <summary>
                /// ビュー名称
                /// </summary>
                public string VName;

                /// <summary>
                /// ビューモード
                /// </summary>
                public zLNPara.Enums.FurringAPlan.Vmode Vmode;

                /// <summary>
                /// 芯線の線
                /// </summary>
                public zLNPara.Enums.FurringAPlan.CentLn CentLn;

                /// <summary>
                /// 境線の太さ
                /// </summary>
                public zLNPara.Enums.FurringAPlan.ThickLn ThickLn;

                /// <summary>
                /// 割付図-リスト
                /// </summary>
                public zLNPara.ParameterTypes.FurringAPlan_List List;
                #endregion

                #region "初始化处理"

                /// <summary>
                /// 初始化处理
                /// </summary>
                public FurringAPlan()
                {
                    // Folder starts empty, while FName here and VName below are read from
                    // zR4Language.Res rather than from literals.
                    this.Folder = "";
                    this.FName = zR4Language.Res.胴縁割付_ID24686; // "胴縁割付";
                    // MNCode "#2-#4" is stored as a literal token string. MScale receives the
                    // integer 100, which C# widens to the double 100.0.
                    this.MNCode = "#2-#4";
                    this.MScale = 100;
                    this.Color = zLNPara.Enums.Common.Color.OFF;
                    this.DraftPce = zLNPara.Enums.FurringAPlan.DraftPce.ON;
                    // The four side dimensions (up, down, left, right) all start ON, and each
                    // matching spacing value starts at 0.
                    this.DimDbc = zLNPara.Enums.FurringAPlan.DimDbc.Center;
                    this.DimDbcUp = zLNPara.Enums.FurringAPlan.DimDbcUp.ON;
                    this.DimDbcUpSpc = 0;
                    this.DimDbcDn = zLNPara.Enums.FurringAPlan.DimDbcDn.ON;
                    this.DimDbcDnSpc = 0;
                    this.DimDbcLf = zLNPara.Enums.FurringAPlan.DimDbcLf.ON;
                    this.DimDbcLfSpc = 0;
                    this.DimDbcRg = zLNPara.Enums.FurringAPlan.DimDbcRg.ON;
                    this.DimDbcRgSpc = 0;
                    // DimDbcOse starts at Center, with Top and Left as the defaults for its
                    // horizontal and vertical variants.
                    this.DimDbcOse = zLNPara.Enums.FurringAPlan.DimDbcOse.Center;
                    this.DimDbcOseH = zLNPara.Enums.FurringAPlan.DimDbcOseH.Top;
                    this.DimDbcOseV = zLNPara.Enums.FurringAPlan.DimDbcOseV.Left;
                    this.DimWindSide = zLNPara.Enums.FurringAPlan.DimWindSide.ON;
                    this.DimWindLeg = zLNPara.Enums.FurringAPlan.DimWindLeg.Out;
                    this.DimWindDimPos = zLNPara.Enums.FurringAPlan.DimWindDimPos.OFF;
                    // DMark and PMark both start as "#2". DMarkViewStr starts as an empty string,
                    // with DmarkViewRule set to All.
                    this.DMark = "#2";
                    this.DmarkViewRule = zLNPara.Enums.FurringAPlan.DmarkViewRule.All;
                    this.DMarkViewStr = "";
                    this.DDepthView = zLNPara.Enums.FurringAPlan.DDepthView.OFF;
                    this.PMark = "#2";
                    this.VName = zR4Language.Res.割付図_ID24603; // "割付図";
                    this.Vmode = zLNPara.Enums.FurringAPlan.Vmode.Gray;
                    this.CentLn = zLNPara.Enums.FurringAPlan.CentLn.OFF;
                    this.ThickLn = zLNPara.Enums.FurringAPlan.ThickLn.Fix;

                    // List has to be created here because Copy calls this.List.Copy and writes
                    // into robjItem.List; a null List on either side would throw
                    // NullReferenceException. Every FurringAPlan built by either constructor
                    // therefore owns its own list object, as long as no caller sets the public
                    // field to null.
                    this.List = new zLNPara.ParameterTypes.FurringAPlan_List();
                }

                /// <summary>
                /// コンストラクター
                /// </summary>
                /// <param name="vobjItem"></param>
                public FurringAPlan(ref zLNPara.ParameterTypes.FurringAPlan vobjItem)
                    : this()
                {
                    // The chained this() gives the new plan a fresh List. Copy then fills it with
                    // the source's LPos instead of handing over the source's List, so the two
                    // plans never share a list object.
                    zLNPara.ParameterTypes.FurringAPlan objSelf = this;
                    vobjItem.Copy(ref objSelf);
                }

                /// <summary>
                /// インスタンスのコピー処理
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref zLNPara.ParameterTypes.FurringAPlan robjItem)
                {
                    // Copies the thirty scalar and string members into robjItem first and the
                    // nested list last. A null robjItem throws at this first assignment.
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.MScale = this.MScale;
                    robjItem.Color = this.Color;
                    robjItem.DraftPce = this.DraftPce;
                    robjItem.DimDbc = this.DimDbc;
                    robjItem.DimDbcUp = this.DimDbcUp;
                    robjItem.DimDbcUpSpc = this.DimDbcUpSpc;
                    robjItem.DimDbcDn = this.DimDbcDn;
                    robjItem.DimDbcDnSpc = this.DimDbcDnSpc;
                    robjItem.DimDbcLf = this.DimDbcLf;
                    robjItem.DimDbcLfSpc = this.DimDbcLfSpc;
                    robjItem.DimDbcRg = this.DimDbcRg;
                    robjItem.DimDbcRgSpc = this.DimDbcRgSpc;
                    robjItem.DimDbcOse = this.DimDbcOse;
                    robjItem.DimDbcOseH = this.DimDbcOseH;
                    robjItem.DimDbcOseV = this.DimDbcOseV;
                    robjItem.DimWindSide = this.DimWindSide;
                    robjItem.DimWindLeg = this.DimWindLeg;
                    robjItem.DimWindDimPos = this.DimWindDimPos;
                    robjItem.DMark = this.DMark;
                    robjItem.DmarkViewRule = this.DmarkViewRule;
                    robjItem.DMarkViewStr = this.DMarkViewStr;
                    robjItem.DDepthView = this.DDepthView;
                    robjItem.PMark = this.PMark;
                    robjItem.VName = this.VName;
                    robjItem.Vmode = this.Vmode;
                    robjItem.CentLn = this.CentLn;
                    robjItem.ThickLn = this.ThickLn;
                    // The nested list is copied by value into robjItem's existing List, not by
                    // reference: FurringAPlan_List.Copy takes robjItem.List by ref but only sets
                    // its LPos. If robjItem.List were null, this line would throw
                    // NullReferenceException.
                    this.List.Copy(ref robjItem.List);
                }
                #endregion
            }

            #endregion

            #region "萌図用の情報"

            /// <summary>
            /// データーフォームの再作用用情報
            /// </summary>
            public class Form
            {
                #region "変数一覧"

                /// <summary>
                /// PForm holds the ID of a frame type, which the parameterless constructor takes
                /// from the first entry of zSFFrameInfo.FrameData.
                /// </summary>
                public int PForm;

                /// <summary>
                /// PEFile starts empty in the parameterless constructor and is carried over
                /// unchanged by Copy.
                /// </summary>
                public string PEFile;

                /// <summary>
                /// LForm holds the ID of a frame type looked up from the entry at index 2 of
                /// zSFFrameInfo.FrameData.
                /// </summary>
                public int LForm;

                /// <summary>
                /// LEFile starts empty and, like PEFile, is copied as a plain string.
                /// </summary>
                public string LEFile;

                #endregion

                /// <summary>
                /// 図枠を作る
                /// </summary>
                public zLNPara.Enums.Form.DrawFrame DrawFrame;

                /// <summary>
                /// ファイル名
                /// </summary>
                public string FilePrefix;

                /// <summary>
                /// 作成基準
                /// </summary>
                public zLNPara.Enums.Form.DrawBase DrawBase;

                /// <summary>
                /// 除穴の飛ばし
                /// </summary>
                public zLNPara.Enums.Form.HiSkip HiSkip;

                /// <summary>
                /// 描画モード
                /// </summary>
                public zLNPara.Enums.Form.Mode Mode;

                /// <summary>
                /// コア穴
                /// </summary>
                public zLNPara.Enums.Form.DHCore DHCore;

                /// <summary>
                /// スルーブリグ穴
                /// </summary>
                public zLNPara.Enums.Form.DHSlv DHSlv;

                /// <summary>
                /// スタンダード板穴
                /// </summary>
                public zLNPara.Enums.Form.DHStdPL DHStdPL;

                /// <summary>
                /// 桁板穴
                /// </summary>
                public zLNPara.Enums.Form.DHRibPL DHRibPL;

                /// <summary>
                /// デッキプレート穴
                /// </summary>
                public zLNPara.Enums.Form.DHDeckPL DHDeckPL;

                /// <summary>
                /// 長穴
                /// </summary>
                public zLNPara.Enums.Form.DHDiaPL DHDiaPL;

                #region "初始化处理"

                /// <summary>
                /// 初始化处理
                /// </summary>
                public Form()
                {
                    // Frame data is read on every construction, including each copy, because the
                    // copy constructor chains here. Read runs before FrameData is indexed, so the
                    // lookups below use the data it has just loaded.
                    SteelFrame.zSFFrameInfo.Read();
                    SteelFrame.zSFFrameInfo.FrameTypes.Frame TmpPType, TmpLType;

                    // FrameData must hold at least three entries because index 2 is read. With
                    // fewer entries the indexing throws, and no Form can be built, copies
                    // included. Get_FrameType returns each frame type through its out parameter.
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[0].PType, out TmpPType);
                    SteelFrame.zSFFrameInfo.Get_FrameType(SteelFrame.zSFFrameInfo.FrameData[2].PType, out TmpLType);

                    // Only the ID of each looked-up frame type is kept; the two frame type values
                    // themselves are dropped when the constructor returns.
                    this.PForm = TmpPType.ID;
                    this.PEFile = "";
                    this.LForm = TmpLType.ID;
                    this.LEFile = "";
                    this.DrawFrame = zLNPara.Enums.Form.DrawFrame.OFF;
                    // FilePrefix is stored as a literal token string with a bracketed third token;
                    // this class does not expand it.
                    this.FilePrefix = "#1#2[#3]#4";
                    this.DrawBase = zLNPara.Enums.Form.DrawBase.Zumen;
                    this.HiSkip = zLNPara.Enums.Form.HiSkip.OFF;
                    this.Mode = zLNPara.Enums.Form.Mode.Normal;
                    // All six hole options start at ON.
                    this.DHCore = zLNPara.Enums.Form.DHCore.ON;
                    this.DHSlv = zLNPara.Enums.Form.DHSlv.ON;
                    this.DHStdPL = zLNPara.Enums.Form.DHStdPL.ON;
                    this.DHRibPL = zLNPara.Enums.Form.DHRibPL.ON;
                    this.DHDeckPL = zLNPara.Enums.Form.DHDeckPL.ON;
                    this.DHDiaPL = zLNPara.Enums.Form.DHDiaPL.ON;
                }

                /// <summary>
                /// コンストラクター
                /// </summary>
                /// <param name="vobjItem"></param>
                public Form(ref zLNPara.ParameterTypes.Form vobjItem)
                    : this()
                {
                    // this() has already read the frame data and looked up both frame types. Copy
                    // then overwrites PForm and LForm with the source's values, so the lookup
                    // results do not carry into the copy. A failed read or lookup still stops the
                    // copy from being built.
                    zLNPara.ParameterTypes.Form objSelf = this;
                    vobjItem.Copy(ref objSelf);
                }

                /// <summary>
                /// インスタンスのコピー処理
                /// </summary>
                /// <param name="robjItem"></param>
                public void Copy(ref zLNPara.ParameterTypes.Form robjItem)
                {
                    // Copies all fifteen members from this into robjItem, including both frame
                    // IDs. The target's frame choice therefore comes from the source, not from the
                    // frame data, and robjItem must not be null.
                    robjItem.PForm = this.PForm;
                    robjItem.PEFile = this.PEFile;
                    robjItem.LForm = this.LForm;
                    robjItem.LEFile = this.LEFile;
                    robjItem.DrawFrame = this.DrawFrame;
                    robjItem.FilePrefix = this.FilePrefix;
                    robjItem.DrawBase = this.DrawBase;
                    robjItem.HiSkip = this.HiSkip;
                    robjItem.Mode = this.Mode;
                    robjItem.DHCore = this.DHCore;
                    robjItem.DHSlv = this.DHSlv;
                    robjItem.DHStdPL = this.DHStdPL;
                    robjItem.DHRibPL = this.DHRibPL;
                    robjItem.DHDeckPL = this.DHDeckPL;
                    robjItem.DHDiaPL = this.DHDiaPL;
                }
                #endregion
            }

            #endregion

            #region "詳図用咋の情報"

            /// <summary>
            /// 詳図用咋の情報
            /// </summary>
            public partial class Detail
            {
                #region "一般"

                /// <summary>
                /// 番号図形
                /// </summary>
                public zLNPara.Enums.Detail.Numfigure Numfigure;

                /// <summary>
                /// 番号位置
                /// </summary>
                public zLNPara.Enums.Detail.NumPoint NumPoint;

                /// <summary>
                /// 母材寸法
                /// </summary>
                public zLNPara.Enums.Detail.GstDimType GstDimType;

                /// <summary>
                /// 母材寸法拡大率
                /// </summary>
                public zLNPara.Enums.Detail.GstDimFit GstDimFit;

                /// <summary>
                /// フランジスチフナーの付根角度
                /// </summary>
                public zLNPara.Enums.Detail.FLGBmAng FLGBmAng;

                /// <summary>
                /// 梁附部溶接寸法
                /// </summary>
                public zLNPara.Enums.Detail.BWeldDimPos BWeldDimPos;

                #endregion

                #region "鉄骨ブラケット"

                /// <summary>
                /// 鉄骨ブラケット
                /// </summary>
                public zLNPara.Enums.Detail.BrcParts BrcParts;

                /// <summary>
                /// ブラケット母材板厚
                /// </summary>
                public zLNPara.Enums.Detail.BrcDPropo BrcDPropo;

                /// <summary>
                /// 番号図形
                /// </summary>
                public zLNPara.Enums.Detail.BrcNumfigure BrcNumfigure;

                /// <summary>
                /// 部材符号位置
                /// </summary>
                public zLNPara.Enums.Detail.BrcNumPoint BrcNumPoint;

                /// <summary>
                /// ブラケット符号
                /// </summary>
                public double BrcBPCirc;

                /// <summary>
                /// ブラケット母材板厚
                /// </summary>
                public string BrcMark;

                /// <summary>
                /// ブラケットサイズ
                /// </summary>
                public zLNPara.Enums.Detail.BrcSize BrcSize;

                /// <summary>
                /// 穴芯間寸法
                /// </summary>
                public zLNPara.Enums.Detail.BrcHoleCLDim BrcHoleCLDim;

                /// <summary>
                /// 寸法配置（ボルト基準）
                /// </summary>
                public zLNPara.Enums.Detail.BrcBoltDim BrcBoltDim;

                /// <summary>
                /// 建方仕口
                /// </summary>
                public zLNPara.Enums.Detail.BrcSeetPatJnt BrcSeetPatJnt;

                /// <summary>
                /// 建方仕口ハッチング
                /// </summary>
                public string BrcSeetPat;

                /// <summary>
                /// ブラケット撚り
                /// </summary>
                public zLNPara.Enums.Detail.BrcBKPatKak BrcBKPatKak;

                /// <summary>
                /// ブラケット納まり
                /// </summary>
                public string BrcBkPat;

                /// <summary>
                /// ブラケットの材端部に
                /// </summary>
                public string SidePLMark;

                #endregion

                #region "鉄骨ガス圧接継手"

                /// <summary>
                /// ブラケット母材板厚
                /// </summary>
                public zLNPara.Enums.Detail.SndSleeveInfo SndSleeveInfo;

                #endregion

                #region "鉄骨キーボルト"

                /// <summary>
                /// デッキプレート
                /// </summary>
                public zLNPara.Enums.Detail.SndDeckPL SndDeckPL;

                /// <summary>
                /// ネコ情報
                /// </summary>
                public zLNPara.Enums.Detail.SndNekoInfo SndNekoInfo;


                #endregion

                #region "通り芯"

                /// <summary>
                /// ウェブ寸法位置
                /// </summary>
                public zLNPara.Enums.Detail.DbcWebDimPos DbcWebDimPos;

                #endregion

                #region "断面リスト"

                /// <summary>
                /// 断面図高さ（小）
                /// </summary>
                public double SecVSize;

                /// <summary>
                /// 断面図幅（大）
                /// </summary>
                public double SecHSize;

                /// <summary>
                /// 断面図の表記グループ
                /// </summary>
                public zLNPara.Enums.Detail.SecGroup SecGroup;

                /// <summary>
                /// 断面描画実施数
                /// </summary>
                public double SecLimit;

                /// <summary>
                /// 断面図のカット角度
                /// </summary>
                public double SecCutAng;

                /// <summary>
                /// 断面リスト図スタイル
                /// </summary>
                public zLNPara.Enums.Detail.SecStyle SecStyle;

                /// <summary>
                /// 文字は使用しません
                /// </summary>
                public string SecBadChar;

                /// <summary>
                /// 件法表記方法
                /// </summary>
                public zLNPara.Enums.Detail.SecDim SecDim;

                /// <summary>
                /// 梁寸法の芯寸法線
                /// </summary>
                public zLNPara.Enums.Detail.SecMBmCL SecMBmCL;

                /// <summary>
                /// ボルト穴外掛寸法の寸法線
                /// </summary>
                public zLNPara.Enums.Detail.SecBoltWDim SecBoltWDim;

                /// <summary>
                /// ボルト穴寸法表記
                /// </summary>
                public zLNPara.Enums.Detail.SecBoltDim SecBoltDim;

                /// <summary>
                /// 小口断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecGstDim SecGstDim;

                /// <summary>
                /// 断面図の格子模様
                /// </summary>
                public zLNPara.Enums.Detail.SecPat SecPat;

                /// <summary>
                /// 断面図のノッチ部格子模様
                /// </summary>
                public zLNPara.Enums.Detail.SecPatNotch SecPatNotch;

                /// <summary>
                /// 梁・梁断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecGstDraw SecGstDraw;

                /// <summary>
                /// 梁断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecSDPropo SecSDPropo;

                /// <summary>
                /// レーション断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecBmFT SecBmFT;

                /// <summary>
                /// 接合位置
                /// </summary>
                public zLNPara.Enums.Detail.SecJntPos SecJntPos;

                /// <summary>
                /// 2重継手断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecG2Spl SecG2Spl;

                /// <summary>
                /// 片側側の形式
                /// </summary>
                public zLNPara.Enums.Detail.SecBrace SecBrace;

                /// <summary>
                /// ブレース交差部断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecStrutDraw SecStrutDraw;

                /// <summary>
                /// 梁端部と断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecStrut SecStrut;

                /// <summary>
                /// ハッチング方向
                /// </summary>
                public zLNPara.Enums.Detail.SecPerlin SecPerlin;

                /// <summary>
                /// 仮ボルト断面図
                /// </summary>
                public zLNPara.Enums.Detail.SecTemp SecTemp;

                /// <summary>
                /// 開先面取り寸法
                /// </summary>
                public zLNPara.Enums.Detail.SecHPDim SecHPDim;

                #endregion

                #region "梁長穴基準高さ"

                /// <summary>
                /// 穴配置高さ基準
                /// </summary>
                public zLNPara.Enums.Detail.HoleLPos HoleLPos;

                /// <summary>
                /// 穴間隔
                /// </summary>
                public int HoleLSpace;

                #endregion

            }

            #endregion
        }
    }
}
