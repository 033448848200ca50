/*
 * Holds the option sets for purlin part registration and for the ProcessCommon, ProcessCutOff,
 * ProcessDice and ProcessCore settings, along with byte-backed option enums for the build,
 * iron-frame, data-master, sleeve, net-hook, connection and anchor settings. Each settings class
 * follows one pattern. Its parameterless constructor writes a default into every field. Its
 * copying constructor first runs those defaults and then has the source object copy itself over
 * them. Its Copy method pushes every field from this object into a target. The fields are only
 * strings, numbers and enums, so a copy shares no mutable object with its source. KakoRound is the
 * one piece of logic: it turns a number into text using rounding settings read through
 * zLNPara.ProcessCommon, and every enum here numbers its members from 1, leaving zero unnamed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using System.Diagnostics;


namespace LN
{
    public partial class zLNPara
    {

        public partial class ParameterTypes
        {
            #region "Steel Parts"

            // 部品登録用
            public class PurlinParts
            {

                /// <summary>
                /// Folder and FName start as empty strings rather than null, so a freshly built
                /// object can be read or concatenated without a null check; nothing in this class
                /// validates or combines them.
                /// </summary>
                public string Folder;
                public string FName;
                /// <summary>
                /// MNCode defaults to the literal text "-#2" and MScale to 20; the text is stored
                /// exactly as given and is never parsed or checked here.
                /// </summary>
                public string MNCode;
                public double MScale;


                // 数量あり
                public int Span1;
                /// <summary>
                /// Span1 and Span2 start at 0, so a new object carries no added quantity until
                /// something assigns them.
                /// </summary>
                public int Span2;
                // 切開
                public int VOut;
                /// <summary>
                /// VOut and HOut are plain ints defaulting to 3 and 4; no range is enforced, so
                /// zero, negative or very large values are kept exactly as assigned.
                /// </summary>
                public int HOut;

                // 一覧図
                public double ListHTitle;
                /// <summary>
                /// ListHTitle and ListSpace are doubles defaulting to 12 and 0; like every other
                /// field they are carried over verbatim by Copy.
                /// </summary>
                public double ListSpace;
                // 一覧図 部品に含める
                public zLNPara.Enums.PurlinParts.PLParts PLParts;

                /// <summary>
                /// Gives every field a definite value, including an explicit PLParts member instead
                /// of the enum's unnamed zero, so a default instance holds no null string and no
                /// zero enum.
                /// </summary>
                public PurlinParts()
                {
                    this.Folder = "";
                    this.FName = "";
                    this.MNCode = "-#2";
                    this.MScale = 20;
                    // 数量追加
                    this.Span1 = 0;
                    this.Span2 = 0;
                    this.VOut = 3;
                    this.HOut = 4;
                    this.ListHTitle = 12;
                    this.ListSpace = 0;
                    this.PLParts = zLNPara.Enums.PurlinParts.PLParts.OFF;
                }

                /// <summary>
                /// Copy constructor: ": this()" runs first and fills in the defaults, then the
                /// source copies all of its fields over them, so the result matches the source
                /// field for field. A null vobjItem makes the Copy call throw
                /// NullReferenceException after the defaults are already set. The ref modifier only
                /// passes the caller's variable by reference; the source object is read, never
                /// replaced.
                /// </summary>
                public PurlinParts(ref PurlinParts vobjItem)
                    : this()
                {
                    // Inside a class, "this" cannot be passed as a ref argument, so the reference
                    // is put in a local first; both names point at the object being constructed.
                    PurlinParts robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// Copies from this object into robjItem, not the other way round. Every field is a
                /// number, enum or string, so afterwards the two objects share no mutable data and
                /// later edits to one do not show in the other. The method never reassigns
                /// robjItem, so the caller's variable still points at the same target. A field
                /// added to the class must also be added here, or copies keep the target's previous
                /// value for it.
                /// </summary>
                public void Copy(ref PurlinParts robjItem)
                {
                    robjItem.Folder = this.Folder;
                    robjItem.FName = this.FName;
                    robjItem.MNCode = this.MNCode;
                    robjItem.MScale = this.MScale;
                    // 数量追加
                    robjItem.Span1 = this.Span1;
                    robjItem.Span2 = this.Span2;
                    robjItem.VOut = this.VOut;
                    robjItem.HOut = this.HOut;
                    robjItem.ListHTitle = this.ListHTitle;
                    robjItem.ListSpace = this.ListSpace;
                    robjItem.PLParts = this.PLParts;
                }
            }
            #endregion

            #region  "寸法流れ図"
            /// <summary>
            /// Holds the quantity-unit marks, the rounding place and mode, and the pair-view and
            /// sheet-reference options. KakoRound below formats numbers by rounding settings, but
            /// it reads those settings through zLNPara.ProcessCommon rather than from the instance
            /// it is called on.
            /// </summary>
            public class ProcessCommon
            {
                // 数量の単位
                public int SjKeiShow;
                /// <summary>
                /// SjKKeiMark and SjBKeiMark are the two unit marks; the first comes from a
                /// language resource, the second is the fixed text "M".
                /// </summary>
                public string SjKKeiMark;
                public string SjBKeiMark;
                // 丸め位置
                public int SjPlace;
                /// <summary>
                /// SjPlace and SjRound choose the places and mode that KakoRound honours. An
                /// SjPlace of exactly 1 means one decimal place and any other value means none. An
                /// SjRound of 1 to 4 selects a mode. SjRoundDn and SjRoundUp are consulted only
                /// when SjRound is 4.
                /// </summary>
                public int SjRound;
                public int SjRoundDn;
                public int SjRoundUp;
                // 対称ペア材の出力形態
                public Enums.ProcessCommon.SjPairViewMode SjPairViewMode;
                // シートから参照している図番
                public Enums.ProcessCommon.SJKaisakiDim SJKaisakiDim;


                /// <summary>
                /// Defaults are unit display 1, one decimal place with single-step rounding (mode
                /// 1), range bounds 4 and 6 for mode 4, pair view Pair and sheet reference Out.
                /// </summary>
                public ProcessCommon()
                {
                    SjKeiShow = 1;

                    // The resource text is read once, when the constructor runs, and stored in the
                    // field; an existing object keeps that text even if the active resources
                    // change later.
                    SjKKeiMark = zR4Language.Res._ID10669;
                    SjBKeiMark = "M";

                    SjPlace = 1;
                    SjRound = 1;
                    SjRoundDn = 4;
                    SjRoundUp = 6;

                    SjPairViewMode = zLNPara.Enums.ProcessCommon.SjPairViewMode.Pair;

                    SJKaisakiDim = zLNPara.Enums.ProcessCommon.SJKaisakiDim.Out;
                }

                /// <summary>
                /// Same copy pattern as PurlinParts: defaults first, then every field overwritten
                /// from vobjItem; a null source throws.
                /// </summary>
                public ProcessCommon(ref ProcessCommon vobjItem)
                    : this()
                {
                    ProcessCommon robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// Copies all eight fields of this object into robjItem; the two marks are
                /// immutable strings, so sharing their references ties the objects together in no
                /// way.
                /// </summary>
                public void Copy(ref ProcessCommon robjItem)
                {
                    robjItem.SjKeiShow = this.SjKeiShow;

                    robjItem.SjKKeiMark = this.SjKKeiMark;
                    robjItem.SjBKeiMark = this.SjBKeiMark;

                    robjItem.SjPlace = this.SjPlace;
                    robjItem.SjRound = this.SjRound;
                    robjItem.SjRoundDn = this.SjRoundDn;
                    robjItem.SjRoundUp = this.SjRoundUp;

                    robjItem.SjPairViewMode = this.SjPairViewMode;

                    robjItem.SJKaisakiDim = this.SJKaisakiDim;

                }

                // フォーマットで表示してある数値を丸める
                //    ここでは丸めて文字列として返却するだけ
                public string KakoRound(double vdblValue)
                {

                    // KakoRound returns the rounded value as text and changes no state. It reads
                    // SjPlace, SjRound, SjRoundDn and SjRoundUp through zLNPara.ProcessCommon, not
                    // from this instance, so calling it on a freshly constructed or copied object
                    // still uses those shared values. This first call passes 10 as the place
                    // argument, ahead of any setting-driven rounding.
                    double wdblValue = Geometry.CommonUtil.Round(vdblValue, 10);

                    // Only an SjPlace of exactly 1 keeps one place; 0, 2 or any other value falls
                    // back to 0 places. For example, SjPlace 1 gives place 1, so modes 2 and 3
                    // round first at place 2 and then at place 1.
                    int wintUsePlace = 1;
                    if (zLNPara.ProcessCommon.SjPlace != 1)
                    {
                        wintUsePlace = 0;
                    }

                    // Mode 1 rounds once at the chosen place using Round's default behaviour.
                    if (zLNPara.ProcessCommon.SjRound == 1)
                    {
                        wdblValue = Geometry.CommonUtil.Round(wdblValue, wintUsePlace);

                    }
                    else if (zLNPara.ProcessCommon.SjRound == 2)
                    {
                        // 2中
                        wdblValue = Geometry.CommonUtil.Round(wdblValue, wintUsePlace + 1);
                        // Mode 2 rounds in two stages. The first stage works at one place past the
                        // target, and the second works at the target with Round4Up, so the second
                        // stage sees a value already cut to one extra digit. With SjPlace 0 the
                        // stages are place 1, then place 0.
                        wdblValue = Geometry.CommonUtil.Round(wdblValue, wintUsePlace, Geometry.CommonUtil.enm.Round.Round4Up);

                    }
                    else if (zLNPara.ProcessCommon.SjRound == 3)
                    {
                        // 3小
                        wdblValue = Geometry.CommonUtil.Round(wdblValue, wintUsePlace + 1);
                        // Mode 3 follows the same two stages as mode 2 but finishes with
                        // Round4Down.
                        wdblValue = Geometry.CommonUtil.Round(wdblValue, wintUsePlace, Geometry.CommonUtil.enm.Round.Round4Down);
                    }
                    else if (zLNPara.ProcessCommon.SjRound == 4)
                    {
                        // 4範囲
                        wdblValue = Geometry.CommonUtil.Round_Range(wdblValue, zLNPara.ProcessCommon.SjRoundDn, zLNPara.ProcessCommon.SjRoundUp);
                    }

                    // Mode 4 hands the value and the two bounds to Round_Range and ignores the
                    // place setting. An SjRound outside 1 to 4 skips rounding entirely, so the
                    // value is returned as it was after the 10-place step. double.ToString follows
                    // the current culture, so the decimal separator can differ between machines,
                    // and whole results print without a decimal point, such as 12 rather than
                    // 12.0.
                    return wdblValue.ToString();
                }
            }
            #endregion

            #region  "切欠流れ図"
            /// <summary>
            /// Options for the cut-off drawing: template file and folder, pair and view modes,
            /// base-material edge settings, drawing-title collection sources and slope-triangle
            /// options. The fields mix enums with raw ints, and nothing here checks the int values.
            /// </summary>
            public class ProcessCutOff
            {
                // 作図用データ
                public string CutDetFileName;
                /// <summary>
                /// CutDetFileName defaults to a fixed template name and CutFolder to empty text.
                /// </summary>
                public string CutFolder;

                // 対称ペア材の出力形態
                public Enums.ProcessCutOff.CutPairViewMode CutPairViewMode;
                // 小口を組合せで切欠く
                public int CutGirViewMode;
                // コア側座標
                public Enums.ProcessCutOff.CutTubeCoreView CutTubeCoreView;
                // 継手切欠材同士をグルーミング

                public Enums.ProcessCutOff.CutJointCompModeCol CutJointCompModeCol;
                /// <summary>
                /// Column and girder joint compositing are separate fields so each can be set on
                /// its own; both start at OFF.
                /// </summary>
                public Enums.ProcessCutOff.CutJointCompModeGir CutJointCompModeGir;
                // 集合溶接切欠き
                public int CutConsLR;
                /// <summary>
                /// CutConsLR, CutConsUD and CutFugoConsMode are plain ints defaulting to 1, 1 and
                /// 2.
                /// </summary>
                public int CutConsUD;
                public int CutFugoConsMode;
                // 切欠形状　0:overall 1:bzaiの断面寸法
                public int CutBzaiRectView;
                // 切欠き詳細の母材変形	切欠き詳細で母材の端部を変形させて出力する
                public Enums.ProcessCutOff.CutBzaiEdgeChange CutBzaiEdgeChange;
                /// <summary>
                /// CutBzaiEdgeAngle is a double defaulting to 30, next to an edge-change mode
                /// defaulting to Type2; no unit or range is applied here.
                /// </summary>
                public double CutBzaiEdgeAngle;
                // 2次部材CTでの母材端部変形記号でABRを母材に配置
                public Enums.ProcessCutOff.CutAbbLineViewMode CutAbbLineViewMode;
                // FLG切欠き詳細区別表示
                public Enums.ProcessCutOff.CutFlgKirikakiView CutFlgKirikakiView;
                // WEB切欠き詳細で寸法のみ出力
                public Enums.ProcessCutOff.CutWebKirikakiDimView CutWebKirikakiDimView;
                /// <summary>
                /// CutDimLPos defaults to Up, and like the other enum fields it is copied as a
                /// value.
                /// </summary>
                public Enums.ProcessCutOff.CutDimLPos CutDimLPos;
                // 小口コア見え掛かりなし 0:あり 1:なし
                public int CutCoreViewMode;
                // 継手組立本数が発生しない場合 
                public Enums.ProcessCutOff.CutRHWork CutRHWork;
                // 母材一覧画面から参照している図番
                public Enums.ProcessCutOff.CutDimKaisakiH CutDimKaisakiH;
                // 切断パート手加工用
                public Enums.ProcessCutOff.CutFabluxeView CutFabluxeView;

                // 図面名義 
                public Enums.Process.Collect CutAreaCollect;
                /// <summary>
                /// The six Collect fields, including BuildCollect and ShipCollect, which have no
                /// Cut prefix, all default to Collect.File; ProcessDice and ProcessCore declare
                /// BuildCollect and ShipCollect under the same names.
                /// </summary>
                public Enums.Process.Collect CutPaintCollect;
                public Enums.Process.Collect CutNodeCollect;
                public Enums.Process.Collect CutGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;

                // 部材切断面表示
                public Enums.ProcessCutOff.ColCutView ColCutView;
                // 継手切断面	デフォルトOFF
                public Enums.ProcessCutOff.EdgeCTView EdgeCTView;

                // 小口母材
                public Enums.ProcessCutOff.CutSlopeTriangView CutSlopeTriangView;
                /// <summary>
                /// The four slope-triangle fields are independent enums; the last two are spelled
                /// CutSlopTriang without the e, so a search for CutSlopeTriang misses them.
                /// </summary>
                public Enums.ProcessCutOff.CutSlopeTriangType CutSlopeTriangType;
                public Enums.ProcessCutOff.CutSlopTriangInt CutSlopTriangInt;
                public Enums.ProcessCutOff.CutSlopTriangDec CutSlopTriangDec;

                /// <summary>
                /// Assigns every field of the class, so no enum field is left at its unnamed zero
                /// and no string is null.
                /// </summary>
                public ProcessCutOff()
                {
                    // The default template name is stored as a literal; nothing here checks that
                    // such a file exists.
                    this.CutDetFileName = "SJCutOffR_PatarnB#1.F5";
                    this.CutFolder = "";

                    // Pair view defaults to Single here, while ProcessCommon's pair view defaults
                    // to Pair; the two are separate fields of different enum types.
                    this.CutPairViewMode = zLNPara.Enums.ProcessCutOff.CutPairViewMode.Single;

                    // CutGirViewMode starts at 1; further down, CutBzaiRectView and
                    // CutCoreViewMode also start at 1.
                    this.CutGirViewMode = 1;
                    this.CutTubeCoreView = Enums.ProcessCutOff.CutTubeCoreView.OFF;

                    this.CutJointCompModeCol = Enums.ProcessCutOff.CutJointCompModeCol.OFF;
                    this.CutJointCompModeGir = Enums.ProcessCutOff.CutJointCompModeGir.OFF;

                    this.CutConsLR = 1;
                    this.CutConsUD = 1;
                    this.CutFugoConsMode = 2;

                    this.CutBzaiRectView = 1;
                    this.CutBzaiEdgeChange = zLNPara.Enums.ProcessCutOff.CutBzaiEdgeChange.Type2;
                    this.CutBzaiEdgeAngle = 30;
                    this.CutAbbLineViewMode = zLNPara.Enums.ProcessCutOff.CutAbbLineViewMode.ON;
                    this.CutFlgKirikakiView = Enums.ProcessCutOff.CutFlgKirikakiView.ON;
                    this.CutWebKirikakiDimView = Enums.ProcessCutOff.CutWebKirikakiDimView.OFF;
                    this.CutDimLPos = Enums.ProcessCutOff.CutDimLPos.Up;
                    this.CutCoreViewMode = 1;
                    this.CutRHWork = Enums.ProcessCutOff.CutRHWork.ON;
                    this.CutDimKaisakiH = Enums.ProcessCutOff.CutDimKaisakiH.File;
                    this.CutFabluxeView = Enums.ProcessCutOff.CutFabluxeView.OFF;

                    // Every drawing-title collection source starts at File.
                    this.CutAreaCollect = Enums.Process.Collect.File;
                    this.CutPaintCollect = Enums.Process.Collect.File;
                    this.CutNodeCollect = Enums.Process.Collect.File;
                    this.CutGrpCollect = Enums.Process.Collect.File;
                    this.BuildCollect = Enums.Process.Collect.File;
                    this.ShipCollect = Enums.Process.Collect.File;

                    this.ColCutView = Enums.ProcessCutOff.ColCutView.ON;
                    this.EdgeCTView = Enums.ProcessCutOff.EdgeCTView.OFF;

                    // Slope-triangle defaults are view File, type Act, integer part Type2 and
                    // decimal part Type1.
                    this.CutSlopeTriangView = zLNPara.Enums.ProcessCutOff.CutSlopeTriangView.File;
                    this.CutSlopeTriangType = zLNPara.Enums.ProcessCutOff.CutSlopeTriangType.Act;
                    this.CutSlopTriangInt = zLNPara.Enums.ProcessCutOff.CutSlopTriangInt.Type2;
                    this.CutSlopTriangDec = zLNPara.Enums.ProcessCutOff.CutSlopTriangDec.Type1;
                }

                /// <summary>
                /// Copy constructor in the same order as the others: defaults first, then
                /// everything overwritten from the source; a null source throws.
                /// </summary>
                public ProcessCutOff(ref ProcessCutOff vobjItem)
                    : this()
                {
                    ProcessCutOff robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// Copies every field in the same grouping as the declarations; a new field must be
                /// added here as well, or copies keep the target's old value for it.
                /// </summary>
                public void Copy(ref ProcessCutOff robjItem)
                {
                    robjItem.CutDetFileName = this.CutDetFileName;
                    robjItem.CutFolder = this.CutFolder;

                    robjItem.CutPairViewMode = this.CutPairViewMode;

                    robjItem.CutGirViewMode = this.CutGirViewMode;
                    robjItem.CutTubeCoreView = this.CutTubeCoreView;

                    robjItem.CutJointCompModeCol = this.CutJointCompModeCol;
                    robjItem.CutJointCompModeGir = this.CutJointCompModeGir;
                    robjItem.CutConsLR = this.CutConsLR;
                    robjItem.CutConsUD = this.CutConsUD;
                    robjItem.CutFugoConsMode = this.CutFugoConsMode;
                    robjItem.CutBzaiRectView = this.CutBzaiRectView;
                    robjItem.CutBzaiEdgeChange = this.CutBzaiEdgeChange;
                    robjItem.CutBzaiEdgeAngle = this.CutBzaiEdgeAngle;
                    robjItem.CutAbbLineViewMode = this.CutAbbLineViewMode;
                    robjItem.CutFlgKirikakiView = this.CutFlgKirikakiView;
                    robjItem.CutWebKirikakiDimView = this.CutWebKirikakiDimView;
                    robjItem.CutDimLPos = this.CutDimLPos;
                    robjItem.CutCoreViewMode = this.CutCoreViewMode;
                    robjItem.CutRHWork = this.CutRHWork;
                    robjItem.CutDimKaisakiH = this.CutDimKaisakiH;
                    robjItem.CutFabluxeView = this.CutFabluxeView;

                    robjItem.CutAreaCollect = this.CutAreaCollect;
                    robjItem.CutPaintCollect = this.CutPaintCollect;
                    robjItem.CutNodeCollect = this.CutNodeCollect;
                    robjItem.CutGrpCollect = this.CutGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;

                    robjItem.ColCutView = this.ColCutView;
                    robjItem.EdgeCTView = this.EdgeCTView;

                    robjItem.CutSlopeTriangView = this.CutSlopeTriangView;
                    robjItem.CutSlopeTriangType = this.CutSlopeTriangType;
                    robjItem.CutSlopTriangInt = this.CutSlopTriangInt;
                    robjItem.CutSlopTriangDec = this.CutSlopTriangDec;
                }
            }
            #endregion

            #region  "胴縁流れ図"
            /// <summary>
            /// Holds a template file and folder, two int view modes, a hand-work view option typed
            /// with Enums.ProcessCore's CoreFabluxeView, and seven drawing-title collection
            /// sources.
            /// </summary>
            public class ProcessDice
            {
                // 作図用データ
                public string DiceDetFileName;
                /// <summary>
                /// DiceFolder defaults to empty text and DiceDetFileName to a fixed template name.
                /// </summary>
                public string DiceFolder;
                // 母材組図	0:母材上下	1:母材小口
                public int DicePatView;
                // 胴縁再角付加・形材架台
                public int DiceCRcoreView;
                // ５Ｆ手加工図
                public Enums.ProcessCore.CoreFabluxeView DiceFabluxeView;

                // 図面名義 
                public Enums.Process.Collect DiceFugoCollect;
                /// <summary>
                /// All seven Collect fields share one enum type, so they can be assigned directly
                /// from each other or from the collect fields of ProcessCutOff and ProcessCore.
                /// </summary>
                public Enums.Process.Collect DiceAreaCollect;
                public Enums.Process.Collect DicePaintCollect;
                public Enums.Process.Collect DiceNodeCollect;
                public Enums.Process.Collect DiceGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;

                /// <summary>
                /// Defaults are both int modes at 2, hand-work view OFF and every collect source
                /// File.
                /// </summary>
                public ProcessDice()
                {
                    this.DiceDetFileName = "SJDiceR_A3.F5";
                    this.DiceFolder = "";
                    this.DicePatView = 2;
                    this.DiceCRcoreView = 2;
                    this.DiceFabluxeView = Enums.ProcessCore.CoreFabluxeView.OFF;

                    this.DiceFugoCollect = Enums.Process.Collect.File;
                    this.DiceAreaCollect = Enums.Process.Collect.File;
                    this.DicePaintCollect = Enums.Process.Collect.File;
                    this.DiceNodeCollect = Enums.Process.Collect.File;
                    this.DiceGrpCollect = Enums.Process.Collect.File;
                    this.BuildCollect = Enums.Process.Collect.File;
                    this.ShipCollect = Enums.Process.Collect.File;
                }

                /// <summary>
                /// Copy constructor: defaults, then every field overwritten from vobjItem; a null
                /// source throws.
                /// </summary>
                public ProcessDice(ref ProcessDice vobjItem)
                    : this()
                {
                    ProcessDice robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// Copies all twelve fields into robjItem without reassigning it, so the caller's
                /// reference still names the same target.
                /// </summary>
                public void Copy(ref ProcessDice robjItem)
                {
                    robjItem.DiceDetFileName = this.DiceDetFileName;
                    robjItem.DiceFolder = this.DiceFolder;
                    robjItem.DicePatView = this.DicePatView;
                    robjItem.DiceCRcoreView = this.DiceCRcoreView;
                    robjItem.DiceFabluxeView = this.DiceFabluxeView;

                    robjItem.DiceFugoCollect = this.DiceFugoCollect;
                    robjItem.DiceAreaCollect = this.DiceAreaCollect;
                    robjItem.DicePaintCollect = this.DicePaintCollect;
                    robjItem.DiceNodeCollect = this.DiceNodeCollect;
                    robjItem.DiceGrpCollect = this.DiceGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;

                }
            }
            #endregion

            #region  "コア流れ図"
            /// <summary>
            /// Holds a template file and folder, per-piece definition modes, int options for end
            /// faces and notch dimensions, several on/off enums, drawing-title sources and three
            /// summary options.
            /// </summary>
            public class ProcessCore
            {
                // 作図用データ
                public string CoreDetFileName;
                public string CoreFolder;
                // 出力位置等定義面数
                public Enums.Process.PieceView CoreDbcPiece;
                /// <summary>
                /// CoreDbcPiece and CorePuPiece share the PieceView type and both default to
                /// PieceDim.
                /// </summary>
                public Enums.Process.PieceView CorePuPiece;
                // 互切り材の端面も定義
                public int CoreOutSec;
                // 取り合い切欠有りCore
                public int CoreDimBrk;
                // ｺｱ取合切欠 0:実寸 1:展開長
                public int CoreDimSecZure;
                // ５Ｆ出力設定
                public Enums.ProcessCore.CoreFabluxeView CoreFabluxeView;
                // 部材通りﾁｪｯｸの可否
                public Enums.ProcessCore.CoreSecZure CoreSecZure;
                // ｺｱ断面分割位置図  0:あり 1:なし
                public Enums.ProcessCore.CoreSecKeyplanDim CoreSecKeyplanDim;
                // ｺｱ断面図の同時作図有無 0:あり 1:なし
                public Enums.ProcessCore.CoreSecColSin CoreSecColSin;
                // コア寸法キャンチ挙動
                public double CoreCantileverMode;
                // 図面名義 
                public Enums.Process.Collect CoreAreaCollect;
                /// <summary>
                /// As in the other Process classes, these Collect fields plus BuildCollect and
                /// ShipCollect all default to File.
                /// </summary>
                public Enums.Process.Collect CorePaintCollect;
                public Enums.Process.Collect CoreNodeCollect;
                public Enums.Process.Collect CoreGrpCollect;
                public Enums.Process.Collect BuildCollect;
                public Enums.Process.Collect ShipCollect;

                // <指示図>コアの全体を編集時に削除して作図てきるようにする
                public Enums.ProcessCore.CoreDimAllDelMode CoreDimAllDelMode;

                // 母材・端末情報名
                public Enums.ProcessCore.CoreSumBrkName CoreSumBrkName;
                // 母材・端末情報枚数
                public Enums.ProcessCore.CoreSumPatName CoreSumPatName;
                // 母材・端末情報
                public Enums.ProcessCore.CoreSumDbcPur CoreSumDbcPur;

                /// <summary>
                /// Gives every field a value, so an enum field never keeps its unnamed zero.
                /// </summary>
                public ProcessCore()
                {
                    this.CoreDetFileName = "SJCoreR_A3.F5";
                    this.CoreFolder = "";

                    this.CoreDbcPiece = Enums.Process.PieceView.PieceDim;
                    this.CorePuPiece = Enums.Process.PieceView.PieceDim;

                    // CoreOutSec defaults to 1, and CoreDimBrk and CoreDimSecZure to 2; all three
                    // are raw ints with no range check.
                    this.CoreOutSec = 1;
                    this.CoreDimBrk = 2;

                    this.CoreDimSecZure = 2;
                    this.CoreSecZure = zLNPara.Enums.ProcessCore.CoreSecZure.ON;
                    this.CoreSecKeyplanDim = zLNPara.Enums.ProcessCore.CoreSecKeyplanDim.ON;
                    this.CoreSecColSin = Enums.ProcessCore.CoreSecColSin.ON;
                    // CoreCantileverMode is a double with default 2; Copy carries it over
                    // unchanged, fractions included.
                    this.CoreCantileverMode = 2;

                    this.CoreFabluxeView = zLNPara.Enums.ProcessCore.CoreFabluxeView.OFF;

                    this.CoreAreaCollect = Enums.Process.Collect.File;
                    this.CorePaintCollect = Enums.Process.Collect.File;
                    this.CoreNodeCollect = Enums.Process.Collect.File;
                    this.CoreGrpCollect = Enums.Process.Collect.File;
                    this.BuildCollect = Enums.Process.Collect.File;
                    this.ShipCollect = Enums.Process.Collect.File;

                    // CoreDimAllDelMode starts at ON.
                    this.CoreDimAllDelMode = Enums.ProcessCore.CoreDimAllDelMode.ON;

                    // The three summary options for name, sheet count and material data all start
                    // at File.
                    this.CoreSumBrkName = zLNPara.Enums.ProcessCore.CoreSumBrkName.File;
                    this.CoreSumPatName = zLNPara.Enums.ProcessCore.CoreSumPatName.File;
                    this.CoreSumDbcPur = zLNPara.Enums.ProcessCore.CoreSumDbcPur.File;

                }

                /// <summary>
                /// Copy constructor: defaults, then every field overwritten from vobjItem; a null
                /// source throws.
                /// </summary>
                public ProcessCore(ref ProcessCore vobjItem)
                    : this()
                {
                    ProcessCore robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// Copies every field in declaration order; a field added to ProcessCore must also
                /// be added here.
                /// </summary>
                public void Copy(ref ProcessCore robjItem)
                {
                    robjItem.CoreDetFileName = this.CoreDetFileName;
                    robjItem.CoreFolder = this.CoreFolder;

                    robjItem.CoreDbcPiece = this.CoreDbcPiece;
                    robjItem.CorePuPiece = this.CorePuPiece;

                    robjItem.CoreOutSec = this.CoreOutSec;
                    robjItem.CoreDimBrk = this.CoreDimBrk;

                    robjItem.CoreDimSecZure = this.CoreDimSecZure;
                    robjItem.CoreSecZure = this.CoreSecZure;
                    robjItem.CoreSecKeyplanDim = this.CoreSecKeyplanDim;
                    robjItem.CoreSecColSin = this.CoreSecColSin;
                    robjItem.CoreCantileverMode = this.CoreCantileverMode;

                    robjItem.CoreFabluxeView = this.CoreFabluxeView;

                    robjItem.CoreAreaCollect = this.CoreAreaCollect;
                    robjItem.CorePaintCollect = this.CorePaintCollect;
                    robjItem.CoreNodeCollect = this.CoreNodeCollect;
                    robjItem.CoreGrpCollect = this.CoreGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;

                    robjItem.CoreDimAllDelMode = this.CoreDimAllDelMode;

                    robjItem.CoreSumBrkName = this.CoreSumBrkName;
                    robjItem.CoreSumPatName = this.CoreSumPatName;
                    robjItem.CoreSumDbcPur = this.CoreSumDbcPur;
                }
            }
            #endregion
        }

        public partial class Enums
        {
            #region "BuildCore"

            public partial class BuildCore
            {
                /// <summary>
                /// The BuildCore enums are byte-backed and numbered from 1 with no zero member. A
                /// default value or a zeroed byte therefore reads as 0, which matches no name and
                /// fails Enum.IsDefined. Code that casts to or from byte depends on these numbers,
                /// so renumbering a member changes what such casts produce.
                /// </summary>
                public enum ODEdge : byte
                {
                    Top = 1,
                    Narrow = 2
                }

                // 面合わせ位置
                public enum IDHFRorBK : byte
                {
                    Front = 1,
                    Back = 2,
                    Buzai = 3
                }

                /// <summary>
                /// SRCODPLt, ODPLt_BBox and ODPLt declare the same five names with the same numbers
                /// 1 to 5, so a value cast from one to another keeps its name; they are still
                /// distinct types and need an explicit cast.
                /// </summary>
                public enum SRCODPLt : byte
                {
                    Beam = 1,
                    BeamDnColumn = 2,
                    BeamColumn = 3,
                    Column = 4,
                    BeamPLMax = 5
                }

                public enum ODAddThickBase : byte
                {
                    Buzai = 1,
                    AddUp = 2
                }

                public enum SRCWEBDblCT : byte
                {
                    Normal = 1,
                    Thick = 2
                }

                public enum SRCWEBPLt : byte
                {
                    ColGir = 1,
                    Gir = 2,
                    Col = 3
                }

                public enum SPStdGal : byte
                {
                    Scallop = 1,
                    Hole = 2
                }

                public enum SRCCrPLt : byte
                {
                    Target = 1,
                    Pierce = 2
                }
                public enum SRCCrThVStf : byte
                {
                    Col = 1,
                    Gir = 2
                }
                // SRCCross部材
                public enum SRCCrRH : byte
                {
                    Build = 1,
                    Roll = 2
                }

                /// <summary>
                /// SRCCrThWEB1 offers four choices; its member through is lower-case, unlike its
                /// neighbours, and must be written that way.
                /// </summary>
                public enum SRCCrThWEB1 : byte
                {
                    All = 1,
                    through = 2,
                    Sep = 3,
                    None = 4
                }
                public enum SRCCrType : byte
                {
                    Gir = 1,
                    Dia = 2,
                    Col = 3
                }
                /// <summary>
                /// SRCCrShape, ODBBox and ODHoleTop use OFF = 1 and ON = 2, the same layout as most
                /// of the on/off enums in this file.
                /// </summary>
                public enum SRCCrShape : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum SRCCrThEdgeStyle : byte
                {
                    Ang = 1,
                    Slanting = 2
                }

                public enum SRCCrPri : byte
                {
                    FLG = 1,
                    BHCol = 2
                }
                public enum ODBBox : byte
                {
                    OFF = 1,
                    ON = 2
                }
                public enum ODHoleTop : byte
                {
                    OFF = 1,
                    ON = 2
                }
                public enum ODAdjust : byte
                {
                    Outside = 1,
                    Inside = 2,
                    Center = 3
                }
                public enum ODPLt_BBox : byte
                {
                    Beam = 1,
                    BeamDnColumn = 2,
                    BeamColumn = 3,
                    Column = 4,
                    BeamPLMax = 5
                }
                // SRC注文部材
                public enum SRCFLGAddBs : byte
                {
                    Out = 1,
                    In = 2,
                    Center = 3,
                }
                public enum SRCFLGWidth : byte
                {
                    Col = 1,
                    ColGir = 2
                }

                public enum StiPLt : byte
                {
                    FLG = 1,
                    Gst = 2
                }
                public enum ODPLt : byte
                {
                    Beam = 1,
                    BeamDnColumn = 2,
                    BeamColumn = 3,
                    Column = 4,
                    BeamPLMax = 5
                }

            }


            /// <summary>
            /// Each of the three BuildWeld enums has only Type1 = 1 and Type2 = 2.
            /// </summary>
            public class BuildWeld
            {
                public enum WeldType : byte
                {
                    Type1 = 1,
                    Type2 = 2
                }
                public enum WeldGroove : byte
                {
                    Type1 = 1,
                    Type2 = 2
                }
                public enum BPGstPos : byte
                {
                    Type1 = 1,
                    Type2 = 2
                }
            }
            #endregion

            #region "Ironframe"

            /// <summary>
            /// Ironframe derives from Elevation, so any nested types that Elevation declares can
            /// also be named through Ironframe, and a nested enum declared here under the same name
            /// as one in Elevation hides it.
            /// </summary>
            public class Ironframe : Elevation
            {
                public enum CPFLG : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum GBJointStyle : byte
                {
                    Text = 1,
                    JointMark = 2
                }

                public enum ScallopDraft : byte
                {
                    Detail = 1,
                    Scallop = 2
                }

                public enum BrkRPlate : byte
                {
                    None = 1,
                    Board = 2,
                    BoardSize = 3
                }

                /// <summary>
                /// CoreDim values run 1 to 4 in sequence and are not bit flags, so Both cannot be
                /// formed by combining Core and BK.
                /// </summary>
                public enum CoreDim : byte
                {
                    None = 1,
                    Core = 2,
                    BK = 3,
                    Both = 4,
                }

                /// <summary>
                /// Scallop style is split into three separate types, plain, column and core, with
                /// identical OFF/ON values; they still need casts to move between them.
                /// </summary>
                public enum ScallopStyle : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum ScallopStyleCol : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum ScallopStyleCore : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum PDim : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum drIStdDim : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum CDim : byte
                {
                    OFF = 1,
                    ON = 2
                }

                public enum BDim : byte
                {
                    OFF = 1,
                    ON = 2
                }

            }
            #endregion
            #region "データマスター"
            /// <summary>
            /// Every DataExMaster enum except the last has exactly two members, numbered 1 and 2.
            /// </summary>
            public class DataExMaster
            {

                public enum Weight : byte
                {
                    PL = 1,
                    Real = 2
                }
                public enum Hanch : byte
                {
                    Mat = 1,
                    PL = 2
                }
                public enum CCore : byte
                {
                    Gross = 1,
                    Net = 2
                }
                public enum CBmJoint : byte
                {
                    BeamCore = 1,
                    Face = 2
                }
                public enum CBase : byte
                {
                    Base = 1,
                    Face = 2
                }
                public enum CBmWeld : byte
                {
                    BeamCore = 1,
                    Face = 2
                }
                public enum CSetBack : byte
                {
                    Center = 1,
                    Face = 2
                }
                public enum CoreWeld : byte
                {
                    Gross = 1,
                    Net = 2
                }
                public enum BBrSpl : byte
                {
                    Separation = 1,
                    Composition = 2
                }
                public enum BGstRib : byte
                {
                    Size = 1,
                    PLMax = 2
                }
                public enum BCoWeld : byte
                {
                    Column = 1,
                    Face = 2
                }
                public enum BBmWeld : byte
                {
                    BeamCore = 1,
                    Face = 2
                }
                public enum BCoJoint : byte
                {
                    Column = 1,
                    Face = 2
                }
                public enum BBmJoint : byte
                {
                    BeamCore = 1,
                    Face = 2
                }
                /// <summary>
                /// ReadyMadeBaseMassMode gives Bolt and Base the same value 2, so they compare
                /// equal and cannot be told apart once held in a variable. ToString or any
                /// name-based conversion of 2 returns one of the two names, and the declaration
                /// does not fix which one.
                /// </summary>
                public enum ReadyMadeBaseMassMode : byte
                {
                    All = 1,
                    Bolt = 2,
                    Base = 2
                }
            }
            #endregion
            #region "スリーブ"
            public class BuildSleeve
            {
                /// <summary>
                /// seSDnBase has four members, 1 to 4; the enums below it each have two.
                /// </summary>
                public enum seSDnBase : byte
                {
                    Up = 1,
                    Center = 2,
                    UpDown = 3,
                    Line = 4
                }
                public enum seSTShape : byte
                {
                    RightAngle = 1,
                    Slant = 2
                }
                /// <summary>
                /// seSPLOtherAdd puts Yes at 1 and No at 2, so its first member is the affirmative
                /// one.
                /// </summary>
                public enum seSPLOtherAdd : byte
                {
                    Yes = 1,
                    No = 2
                }
                public enum seSDnSSpan : byte
                {
                    Perp = 1,
                    Vert = 2
                }
            }
            #endregion
            #region "ネットフック"
            public class BuildNetHook
            {
                /// <summary>
                /// seNHJSpanChk reverses the usual order with ON = 1 and OFF = 2, so casting it to
                /// or from any OFF = 1 / ON = 2 enum in this file flips the meaning.
                /// </summary>
                public enum seNHJSpanChk : byte
                {
                    ON = 1,
                    OFF = 2
                }
                public enum seNHJSpanBs : byte
                {
                    Mat = 1,
                    Spl = 2
                }
            }
            #endregion
            /// <summary>
            /// Connect's page enums all share None 1, NewLine 2, NewPage 3 and NewPageF 5, and
            /// every one but PTPage leaves 4 without a name.
            /// </summary>
            public class Connect
            {
                // 梁継手登録 
                public enum CSPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // 柱継手登録 
                public enum PSPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // ガセット登録 
                public enum GGPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                public enum BGPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // 既製キャン登録 
                public enum PGPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // 胴縁部材継手 
                public enum PTPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    /// <summary>
                    /// Only PTPage names 4, as OFF, so casting a PTPage OFF into any other page
                    /// enum yields an unnamed value.
                    /// </summary>
                    OFF = 4,
                    NewPageF = 5
                }
                // ボルト群登録 
                public enum TPPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // ガセット梁スチフナ 
                public enum GSPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // 梁スチフナ 
                public enum BSPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                }
                // 梁シアピン
                public enum BPPage : byte
                {
                    None = 1,
                    NewLine = 2,
                    NewPage = 3,
                    NewPageF = 5
                } 
                // ボルト群登録
                public enum PLCount : byte
                {
                    /// <summary>
                    /// PLCount lists Half before All, but only the numbers matter: All is 1 and
                    /// Half is 2; BTCount keeps those two numbers and adds FLGWEB as 3.
                    /// </summary>
                    Half = 2,
                    All = 1
                }
                public enum BTLength : byte
                {
                    OFF = 1,
                    ON = 2
                }

                /// <summary>
                /// FillerMark offers None 1, SlantingLine 2 and XLine 3.
                /// </summary>
                public enum FillerMark : byte
                {
                    None = 1,
                    SlantingLine = 2,
                    XLine = 3
                }

                public enum DCombi : byte
                {
                    Combi = 1,
                    Single = 2
                }

                public enum DMode : byte
                {
                    Input = 1,
                    Master = 2
                }

                public enum GSTGirder : byte
                {
                    OFF = 1,
                    ON = 2,
                    //     GSTを梁継手登録で登録する場合の特殊処理
                    //     GSTを「梁」にひも付く「継手部材」として取り扱う特殊対応
                    GstGir = 3
                }
                public enum BTCount : byte
                {
                    Half = 2,
                    All = 1,
                    FLGWEB = 3
                }

                // ボルト群登録 
                public enum FillerSize : byte
                {
                    /// <summary>
                    /// FillerSize and Filler share None 1 and ON 2, and only Filler adds ONSize 3,
                    /// so a Filler value of 3 has no FillerSize counterpart.
                    /// </summary>
                    None = 1,
                    ON = 2
                }

                // ボルト群登録 
                public enum Filler : byte
                {
                    None = 1,
                    ON = 2,
                    ONSize = 3
                }
                public enum NameList : byte
                {
                    None = 1,
                    Parts = 2,
                    Mark = 3
                }
                public enum Order : byte
                {
                    Connection = 1,
                    Parts = 2,
                    Master = 3
                }

                /// <summary>
                /// Standard has two on states, ON at 2 and ON2 at 3, whose names differ only by the
                /// digit.
                /// </summary>
                public enum Standard : byte
                {
                    OFF = 1,
                    ON = 2,
                    ON2 = 3
                }

                public enum UseCount : byte
                {
                    OFF = 1,
                    ON = 2
                }

            }

            /// <summary>
            /// The Anchor enums cover label position, bolt reference source, base drawing and
            /// dimension modes, all numbered from 1.
            /// </summary>
            public class Anchor
            {

                // 出力ラベル位置
                public enum LPos : byte
                {
                    /// <summary>
                    /// LPos uses None for 1 and the four directions for 2 to 5.
                    /// </summary>
                    None = 1,
                    Up = 2,
                    Down = 3,
                    Left = 4,
                    Right = 5
                }

                // アンカーひも付け参照元
                public enum ABolt : byte
                {
                    /// <summary>
                    /// ABolt's PFoot member, value 3, has the same name as the PFoot enum type
                    /// declared further down in this class.
                    /// </summary>
                    None = 1,
                    List = 2,
                    PFoot = 3
                }

                // 基礎表示
                public enum BaseStyle : byte
                {
                    Normal = 1,
                    NoLine = 2
                }

                // コンクリストとの寸法を表示
                public enum BaseShiftDim : byte
                {
                    None = 1,
                    One = 2,
                    Sum = 3,
                    SumLong = 4
                }
                // ペデスタル付きLフィンのベース寸法出力
                public enum LRMBaseSize : byte
                {
                    OFF = 1,
                    ON = 2
                }

                // 断熱カット出力
                public enum LGBase : byte
                {
                    OFF = 1,
                    ON = 2
                }

                // スタッド溶接そのまま出力モード
                public enum PFoot : byte
                {
                    /// <summary>
                    /// PFoot extends OFF/ON with Stud at 3 and StudOrCut at 4, so a test only for
                    /// ON misses both stud modes.
                    /// </summary>
                    OFF = 1,
                    ON = 2,
                    Stud = 3,
                    StudOrCut = 4
                }

                // KP寸法
                public enum KeyPlanDimensionMode : byte
                {
                    /// <summary>
                    /// KeyPlanDimensionMode has One at 1 and Both at 2.
                    /// </summary>
                    One = 1,
                    Both = 2
                }
                // ベース寸法図示
                public enum BaseDim : byte
                {
                    None = 1,
                    Center = 2,
                    Basis = 3
                }

                // Lフィンの柱同方向の位置固定
                public enum LColumnStd : byte
                {
                    OFF = 1,
                    ON = 2
                }

                // ベース名称図示
                public enum BaseName : byte
                {
                    /// <summary>
                    /// BaseName has two members, Mst at 1 and Column at 2.
                    /// </summary>
                    Mst = 1,
                    Column = 2
                }

            }
        }
    }
}
