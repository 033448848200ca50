/*
 * Creates linear, chained and arc dimension entities in a SteelFrame drawing document, and edits
 * the text placement and labels of existing linear dimensions. The public drawing overloads fill
 * in defaults and pass into one of two private Linear_Single or Circular_Single bodies: one labels
 * with a numeric value, the other with a literal string. Each body uses IsChangeTextAngle on the
 * dimension's direction to pick the text side. It then fills an FDimLinear or FDimCircular with
 * the current prpDStyleID and prpHeader and adds it to the document. The IDs added by the latest
 * drawing call are kept for Get_AddDataID, and the Reflect_ methods fetch an entity by edit ID,
 * change it and write it back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Geometry;
using SteelFrame;
using static Geometry.Arc2D.ArcEnums;
using static SteelFrame.DrawingDocument.DocumentEnums;
using static SteelFrame.DrawingDocument.DocumentTypes;

namespace LN
{
    /// <summary>
    /// 寸法線関係クラス
    /// </summary>
    public class zLNDimension
    {
        #region 定数

        // 寸法線関係

        /// <summary>
        /// 文字反転角度
        /// </summary>
        private const double DEF_INVERT_ANGLE = 100;

        #endregion

        #region 変数

        /// <summary>
        /// Drawing document that every Add, Get and Edit in this class goes through via its Real
        /// member; the constructor sets it once.
        /// </summary>
        private SteelFrame.DrawingDocument mobjF6x;

        /// <summary>
        /// 寸法線ライブラリのデータID
        /// </summary>
        private List<int> mcolDataID = new List<int>();

        /// <summary>
        /// 指定する寸法線スタイル設定ID
        /// </summary>
        private int mintDStyleID;

        /// <summary>
        /// 指定する注釈ヘッダ情報
        /// </summary>
        private FHeader mobjHeader;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// Only stores the document reference; style ID and header keep their defaults until set,
        /// and each added entity takes their values at the time of the drawing call, so set
        /// prpDStyleID and prpHeader first.
        /// </summary>
        public zLNDimension(ref SteelFrame.DrawingDocument vobj_zSFF6x)
        {
            this.mobjF6x = vobj_zSFF6x;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 指定する寸法線スタイル設定ID
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public int prpDStyleID { get => mintDStyleID; set => mintDStyleID = value; }

        /// <summary>
        /// 指定する注釈ヘッダ情報
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        public FHeader prpHeader { get => mobjHeader; set => mobjHeader = value; }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 寸法文字反転判定
        /// </summary>
        /// <param name="vdblAngle">角度[deg]</param>
        /// <returns>false：通常 / true：反転</returns>
        public static bool IsChangeTextAngle(double vdblAngle)
        {
            // 100～280の間に寸法文字を配置すると見にくいため、反転する
            // (100～280が見にくいのではなく、安定して寸法文字の反転判定を行うための基準)
            if (vdblAngle < DEF_INVERT_ANGLE || vdblAngle > 280)
            {
                // Angles below 100 or above 280 keep normal text; both bounds count as reversed,
                // so 100 and 280 return true while 99.9 and 280.1 return false.
                return false;
            }
            // Reached for 100 through 280 inclusive; a line at 180 degrees, for example, gets
            // reversed text placed inside.
            return true;
        }

        /// <summary>
        /// 寸法線ライブラリのデータID取得
        /// </summary>
        /// <param name="rcolDataID"></param>
        public void Get_AddDataID(out List<int> rcolDataID)
        {
            // Hands back a new list built from mcolDataID, so the caller can keep or change it
            // while the next drawing call clears and refills the field.
            rcolDataID = new List<int>(mcolDataID);
        }

        /// <summary>
        /// 単線寸法
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        public void Linear_Single(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan)
        {
            // Passes 0 as the value, which the body treats as "measure the distance from vusrPs to
            // vusrPe", with zero extension lengths and a null format.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, 0, 0, 0, null);
        }
        /// <summary>
        /// 単線寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vsngPsLength"></param>
        /// <param name="vsngPeLength"></param>
        public void Linear_Single2(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblPsLength, double vdblPeLength)
        {
            // Like Linear_Single but with caller-given extension line lengths for each end; the
            // label is still the measured distance.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, vdblPsLength, vdblPeLength, 0, null);
        }
        /// <summary>
        /// 単線寸法
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vsngDimValue">寸法値</param>
        public void Linear_Single3(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblDimValue)
        {
            // A nonzero vdblDimValue replaces the measured distance as the label; 0 falls back to
            // measuring, so a label of 0 cannot be forced through this overload.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, 0, 0, vdblDimValue, null);
        }
        /// <summary>
        /// 単線寸法
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vstrDimValue">寸法値</param>
        public void Linear_Single3(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, string vstrDimValue)
        {
            // Routes to the string body, where the string becomes the literal label text rather
            // than a number; extension lengths are zero.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, 0, 0, vstrDimValue);
        }
        /// <summary>
        /// 単線寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vsngPsLength"></param>
        /// <param name="vsngPeLength"></param>
        /// <param name="vdblDimValue">寸法値</param>
        public void Linear_Single4(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblPsLength, double vdblPeLength, double vdblDimValue)
        {
            // Combines explicit extension lengths with an overriding numeric value, under the same
            // rule that 0 means measure the points.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, vdblPsLength, vdblPeLength, vdblDimValue, null);
        }
        /// <summary>
        /// 単線寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vsngPsLength"></param>
        /// <param name="vsngPeLength"></param>
        /// <param name="vstrDimValue">寸法値</param>
        public void Linear_Single4(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblPsLength, double vdblPeLength, string vstrDimValue)
        {
            // Explicit extension lengths with a literal string label instead of a numeric value.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, vdblPsLength, vdblPeLength, vstrDimValue);
        }
        /// <summary>
        /// 単線寸法  寸法値表示形式指定
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vstrFormat">寸法値表示形式</param>
        public void Linear_Single5(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, string vstrFormat)
        {
            // Keeps the measured value but gives vstrFormat to the entity as its display format,
            // not as label text; this is the only linear path that passes a non-null format.
            Linear_Single(ref vusrPs, ref vusrPe, vdblSpan, 0, 0, 0, vstrFormat);
        }

        /// <summary>
        /// 単線寸法
        /// </summary>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="vsngSpan">寸法線スパン[mm]</param>
        /// <param name="vsngPsLength"></param>
        /// <param name="vsngPeLength"></param>
        /// <param name="vdblDimValue">寸法値</param>
        /// <param name="vstrFormat">寸法値表示形式</param>
        /// <remarks></remarks>
        private void Linear_Single(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblPsLength, double vdblPeLength, double vdblDimValue, string vstrFormat)
        {
            // Cleared first so that Get_AddDataID afterwards reports only the single entity added
            // by this call.
            mcolDataID.Clear();

            // 寸法線角度判定
            DimLinearTextPos objTextPos;
            bool blnChange;
            // The direction from start point to end point decides the text side, so swapping
            // vusrPs and vusrPe can change the angle and flip the placement.
            double dblLine_Angle = zDLCAD.Angle.Line(ref vusrPs, ref vusrPe);
            // For example, an angle of 180 gives true, putting the text inside and reversed; an
            // angle of 0 keeps it outside and unreversed.
            blnChange = IsChangeTextAngle(dblLine_Angle);
            if (!blnChange)
            {
                // %%%%% 通常 %%%%%
                //ｺｺ ˉˉｺｺ

                // 外側上にテキスト
                objTextPos = DimLinearTextPos.OutsidePos;
            }
            else
            {
                // %%%%% 反転 %%%%%
                // ｺｺ   ｺｺ
                //   ﾆｼ

                // 内側下にテキスト
                objTextPos = DimLinearTextPos.InsidePos;
            }

            // A new entity is built on each call and passed by ref to Add.
            FDimLinear uOut_FDimLinear = new FDimLinear();
            uOut_FDimLinear.Ps = vusrPs;
            uOut_FDimLinear.Pe = vusrPe;
            uOut_FDimLinear.Span = vdblSpan;
            uOut_FDimLinear.Tilt = 0;         // 傾き
                                              // ※寸法線始終点が引き出し線始点になる

            uOut_FDimLinear.PsLength = vdblPsLength;       // 始点側引き出し線の長さ
            uOut_FDimLinear.PeLength = vdblPeLength;       // 終点側引き出し線の長さ

            // テキスト文字列
            uOut_FDimLinear.Text = new DimTextInfo();
            uOut_FDimLinear.Text.Type = TextValueType.DimValue;   // 寸法値
            // Zero works as the "not given" marker: with 0 the label is whatever
            // zDLCAD.Distance.Line returns for the two points, and with 1200 the label is 1200
            // whatever the points are.
            if (vdblDimValue == 0)
            {
                uOut_FDimLinear.Text.Value = zDLCAD.Distance.Line(ref vusrPs, ref vusrPe);
            }
            else
            {
                uOut_FDimLinear.Text.Value = vdblDimValue;
            }
            uOut_FDimLinear.Text.Format = vstrFormat;     // 寸法値表示形式
            // Both offsets take the same shared font offset from zLNPara.Dimension.
            uOut_FDimLinear.Text.Offset.X = zLNPara.Dimension.OFont;    // テキスト間隔オフセット
            uOut_FDimLinear.Text.Offset.Y = zLNPara.Dimension.OFont;    // テキスト間隔オフセット

            // テキスト位置
            uOut_FDimLinear.Text.Reverse = blnChange; // テキスト文・左右

            // Text side and reversal both come from blnChange, so they always agree: OutsidePos
            // goes with false, InsidePos with true.
            uOut_FDimLinear.TextPos = objTextPos;                 // テキスト位置

            // The style ID is read at call time, so changing prpDStyleID affects only dimensions
            // drawn afterwards.
            uOut_FDimLinear.DStyleID = mintDStyleID;          // 寸法線スタイル設定

            //'スケール外側にのみ
            uOut_FDimLinear.ScaleOut = DimScaleOut.Undefined;

            //'矢印のみ表示、寸法線のみ表示
            uOut_FDimLinear.HideParts = DimLinearHideParts.Undefined;

            // mobjHeader is passed by ref, so anything Add writes into it stays in the field for
            // later calls; the returned integer becomes this call's only recorded data ID.
            var tmp = mobjF6x.Real.Add(ref mobjHeader, ref uOut_FDimLinear);
            mcolDataID.Add(tmp);
        }
        private void Linear_Single(ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, double vdblSpan, double vdblPsLength, double vdblPeLength, string vstrFormat)
        {
            // Same steps as the numeric body except for the label, so placement or style changes
            // made in one body need the same change in the other.
            mcolDataID.Clear();

            // 寸法線角度判定
            DimLinearTextPos objTextPos;
            bool blnChange;
            double dblLine_Angle = zDLCAD.Angle.Line(ref vusrPs, ref vusrPe);
            blnChange = IsChangeTextAngle(dblLine_Angle);
            if (!blnChange)
            {
                // %%%%% 通常 %%%%%
                //ｺｺ ˉˉｺｺ

                // 外側上にテキスト
                objTextPos = DimLinearTextPos.OutsidePos;
            }
            else
            {
                // %%%%% 反転 %%%%%
                // ｺｺ   ｺｺ
                //   ﾆｼ

                // 内側下にテキスト
                objTextPos = DimLinearTextPos.InsidePos;
            }

            FDimLinear uOut_FDimLinear = new FDimLinear();
            uOut_FDimLinear.Ps = vusrPs;
            uOut_FDimLinear.Pe = vusrPe;
            uOut_FDimLinear.Span = vdblSpan;
            uOut_FDimLinear.Tilt = 0;         // 傾き
                                              // ※寸法線始終点が引き出し線始点になる

            uOut_FDimLinear.PsLength = vdblPsLength;       // 始点側引き出し線の長さ
            uOut_FDimLinear.PeLength = vdblPeLength;       // 終点側引き出し線の長さ

            // テキスト文字列
            uOut_FDimLinear.Text = new DimTextInfo();
            // Despite its name, vstrFormat is the literal label here; no distance is measured and
            // Text.Format is left unset.
            uOut_FDimLinear.Text.Type = TextValueType.Text;   // 文字列
            uOut_FDimLinear.Text.Value = vstrFormat;    // 文字列表示
            uOut_FDimLinear.Text.Offset.X = zLNPara.Dimension.OFont;    // テキスト間隔オフセット
            uOut_FDimLinear.Text.Offset.Y = zLNPara.Dimension.OFont;    // テキスト間隔オフセット

            // テキスト位置
            uOut_FDimLinear.Text.Reverse = blnChange; // テキスト文・左右

            uOut_FDimLinear.TextPos = objTextPos;                 // テキスト位置

            uOut_FDimLinear.DStyleID = mintDStyleID;          // 寸法線スタイル設定

            //'スケール外側にのみ
            uOut_FDimLinear.ScaleOut = DimScaleOut.Undefined;

            //'矢印のみ表示、寸法線のみ表示
            uOut_FDimLinear.HideParts = DimLinearHideParts.Undefined;

            var tmp = mobjF6x.Real.Add(ref mobjHeader, ref uOut_FDimLinear);
            mcolDataID.Add(tmp);
        }

        /// <summary>
        /// 連続寸法
        /// </summary>
        /// <param name="vcolPos">寸法線形状を表す座標列</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        public void Linear_Ren(ref List<Geometry.zDL_Point> vcolPos, double vdblSpan)
        {
            // Cleared once, then one ID is appended per segment, so n points give n - 1 IDs in
            // point order.
            mcolDataID.Clear();

            // 寸法線角度判定
            DimLinearTextPos objTextPos;
            bool blnChange;
            // The text side is decided once from the first point to the last and applied to every
            // segment, so all labels in the chain face the same way even if a middle segment runs
            // backwards. An empty list fails at vcolPos[0]; a single point gives a zero-length
            // line, and the loop draws nothing.
            Geometry.zDL_Line objLine = new zDL_Line(vcolPos[0], vcolPos[vcolPos.Count - 1]);
            double dblLine_Angle = zDLCAD.Angle.Line(ref objLine.Ps, ref objLine.Pe);
            blnChange = IsChangeTextAngle(dblLine_Angle);
            if (!blnChange)
            {
                // %%%%% 通常 %%%%%

                // 外側上にテキスト
                objTextPos = DimLinearTextPos.OutsidePos;
            }
            else
            {
                // %%%%% 反転 %%%%%
                // ｺｺ   ｺｺ
                //   ﾆｼ

                // 内側下にテキスト
                objTextPos = DimLinearTextPos.InsidePos;
            }

            int i;
            // i runs from 0 to Count - 2, pairing each point with the next; 4 points, for example,
            // give segments 0-1, 1-2 and 2-3.
            for (i = 0; i <= vcolPos.Count - 1 - 1; i++)
            {
                Geometry.zDL_Line objLine_S = new zDL_Line(vcolPos[i], vcolPos[i + 1]);

                FDimLinear uOut_FDimLinear = new FDimLinear();
                uOut_FDimLinear.Ps = objLine_S.Ps;
                uOut_FDimLinear.Pe = objLine_S.Pe;
                uOut_FDimLinear.Span = vdblSpan;
                uOut_FDimLinear.Tilt = 0;         // 傾き
                                                  // ※寸法線始終点が引き出し線始点になる

                uOut_FDimLinear.PsLength = 0;       // 始点側引き出し線の長さ
                // Chain segments always get zero extension lengths; Linear_Ren takes no lengths
                // from the caller.
                uOut_FDimLinear.PeLength = 0;       // 終点側引き出し線の長さ

                // テキスト文字列
                uOut_FDimLinear.Text = new DimTextInfo();
                uOut_FDimLinear.Text.Type = TextValueType.DimValue;   // 寸法値
                // Each label is its own segment's measured length; this method takes no
                // caller-supplied value or text.
                uOut_FDimLinear.Text.Value = zDLCAD.Distance.Line(ref objLine_S.Ps, ref objLine_S.Pe);
                // The format is null, as in the single-line overloads that take no format.
                uOut_FDimLinear.Text.Format = null;
                uOut_FDimLinear.Text.Offset.X = zLNPara.Dimension.OFont;    // テキスト間隔オフセット
                uOut_FDimLinear.Text.Offset.Y = zLNPara.Dimension.OFont;    // テキスト間隔オフセット

                // テキスト位置
                uOut_FDimLinear.Text.Reverse = blnChange;                 // テキスト左右

                uOut_FDimLinear.TextPos = objTextPos;     // テキスト位置

                uOut_FDimLinear.DStyleID = mintDStyleID;          // 寸法線スタイル設定

                // スケール外側にのみ
                uOut_FDimLinear.ScaleOut = DimScaleOut.Undefined;

                //'矢印のみ表示、寸法線のみ表示
                uOut_FDimLinear.HideParts = DimLinearHideParts.Undefined;

                // All segments share the same span, style ID and header, and each returned ID is
                // kept in order.
                int tmp = mobjF6x.Real.Add(ref mobjHeader, ref uOut_FDimLinear);
                mcolDataID.Add(tmp);
            }

        }

        /// <summary>
        /// 円弧寸法
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        public void Circular_Single(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan)
        {
            // Same 0-means-compute rule as the linear overloads, but here the computed value is an
            // arc length taken from the centre angles.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, 0, 0, 0, null);
        }
        /// <summary>
        /// 円弧寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vdblPsLength"></param>
        /// <param name="vdblPeLength"></param>
        public void Circular_Single2(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblPsLength, double vdblPeLength)
        {
            // Explicit extension line lengths, with the arc length still computed.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, vdblPsLength, vdblPeLength, 0, null);
        }
        /// <summary>
        /// 円弧寸法
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vsngDimValue">寸法値</param>
        public void Circular_Single3(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblDimValue)
        {
            // A nonzero value overrides the computed arc length; 0 falls back to computing it.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, 0, 0, vdblDimValue, null);
        }
        /// <summary>
        /// 円弧寸法
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vstrDimValue">寸法値</param>
        public void Circular_Single3(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, string vstrDimValue)
        {
            // Routes to the string body, so the string is the literal label and no arc length is
            // computed.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, 0, 0, vstrDimValue);
        }
        /// <summary>
        /// 円弧寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vdblPsLength"></param>
        /// <param name="vdblPeLength"></param>
        /// <param name="vdblDimValue">寸法値</param>
        public void Circular_Single4(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblPsLength, double vdblPeLength, double vdblDimValue)
        {
            // Explicit extension lengths plus an overriding numeric value, with 0 still meaning
            // compute.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, vdblPsLength, vdblPeLength, vdblDimValue, null);
        }
        /// <summary>
        /// 円弧寸法  引出線の長さ指定
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vdblPsLength"></param>
        /// <param name="vdblPeLength"></param>
        /// <param name="vstrDimValue">寸法値</param>
        public void Circular_Single4(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblPsLength, double vdblPeLength, string vstrDimValue)
        {
            // Explicit extension lengths with a literal string label.
            Circular_Single(ref vusrPc, ref vusrPs, ref vusrPe, venmDirection, vdblSpan, vdblPsLength, vdblPeLength, vstrDimValue);
        }

        /// <summary>
        /// 円弧寸法
        /// </summary>
        /// <param name="vusrPc">円中心座標</param>
        /// <param name="vusrPs">寸法線始点座標</param>
        /// <param name="vusrPe">寸法線終点座標</param>
        /// <param name="venmDirection">寸法像切出し方向</param>
        /// <param name="vdblSpan">寸法線スパン[mm]</param>
        /// <param name="vdblPsLength"></param>
        /// <param name="vdblPeLength"></param>
        /// <param name="vdblDimValue">寸法値</param>
        /// <param name="vstrFormat">寸法値表示形式</param>
        private void Circular_Single(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblPsLength, double vdblPeLength, double vdblDimValue, string vstrFormat)
        {
            // Cleared so that only this call's entity ID is reported afterwards.
            mcolDataID.Clear();

            // 寸法線角度判定
            DimLinearTextPos objTextPos;
            bool blnChange;
            // Starts a zero-length line at vusrPs and then moves its end by the vector
            // zDLCAD.Vector.Line gives for vusrPs and vusrPe. The angle tested is therefore that
            // vector's direction, measured from vusrPs, and not the angle around the centre.
            Geometry.zDL_Line objLine = new zDL_Line(ref vusrPs, ref vusrPs);
            Geometry.zDL_Point pntVct = default;
            zDLCAD.Vector.Line(ref vusrPs, ref vusrPe, ref pntVct);
            objLine.Pe.X += pntVct.X;
            objLine.Pe.Y += pntVct.Y;
            double dblLine_Angle = zDLCAD.Angle.Line(ref objLine.Ps, ref objLine.Pe);
            blnChange = IsChangeTextAngle(dblLine_Angle);
            if (!blnChange)
            {
                // %%%%% 通常 %%%%%
                //ｺｺ ˉˉｺｺ

                // 外側上にテキスト
                objTextPos = DimLinearTextPos.OutsidePos;
            }
            else
            {
                // %%%%% 反転 %%%%%
                // ｺｺ   ｺｺ
                //   ﾆｼ

                // 内側下にテキスト
                objTextPos = DimLinearTextPos.InsidePos;
            }

            FDimCircular uOut_FDimCircular = new FDimCircular();
            // The radius assigned next is measured from vusrPc to vusrPs only; the distance from
            // vusrPc to vusrPe plays no part in it.
            uOut_FDimCircular.Pc = vusrPc;

            // 円の半径[mm]
            uOut_FDimCircular.R = zDLCAD.Distance.Line(ref vusrPc, ref vusrPs);
            uOut_FDimCircular.Ps = vusrPs;
            uOut_FDimCircular.Pe = vusrPe;
            // The direction is stored on the entity and also decides, below, which way round the
            // circle the arc length is measured.
            uOut_FDimCircular.Direction = venmDirection;
            uOut_FDimCircular.Span = vdblSpan;
            uOut_FDimCircular.PsLength = vdblPsLength; // 始点側引き出し線の長さ
            uOut_FDimCircular.PeLength = vdblPeLength; // 終点側引き出し線の長さ
            // テキスト文字列
            uOut_FDimCircular.Text = new DimTextInfo();
            uOut_FDimCircular.Text.Type = TextValueType.DimValue;   // 寸法値
            // Zero again means compute: the label becomes the arc length between the centre angles
            // of the two end points.
            if (vdblDimValue == 0)
            {
                double dblAng_S;
                double dblAng_E;
                // Both angles are taken from the centre to each end point, not along the chord
                // between them.
                dblAng_S = zDLCAD.Angle.Line(ref vusrPc, ref vusrPs);
                dblAng_E = zDLCAD.Angle.Line(ref vusrPc, ref vusrPe);
                // For CW the start and end angles are swapped, so the arc runs the other way round
                // the circle; angles 0 and 90, for example, become start 90 and end 0.
                if (venmDirection == ArcDirection.CW)
                {
                    // 反対側になるので求める座標が逆で角度も逆回転になる
                    CommonUtil.Swap(ref dblAng_S, ref dblAng_E);
                }
                // Runs after the swap, so zDLCAD.Conv.DEGSE works on the pair already ordered for
                // the chosen direction, before Distance.Arc combines it with R.
                zDLCAD.Conv.DEGSE(ref dblAng_S, ref dblAng_E);

                uOut_FDimCircular.Text.Value = zDLCAD.Distance.Arc(uOut_FDimCircular.R, dblAng_S, dblAng_E);
            }
            else
            {
                uOut_FDimCircular.Text.Value = vdblDimValue;
            }

            uOut_FDimCircular.Text.Format = vstrFormat; // 寸法値表示形式
            uOut_FDimCircular.Text.Offset.X = zLNPara.Dimension.OFont;    // テキスト間隔オフセット
            uOut_FDimCircular.Text.Offset.Y = zLNPara.Dimension.OFont;    // テキスト間隔オフセット

            // テキスト位置
            uOut_FDimCircular.Text.Reverse = blnChange; // テキスト左右

            // Arc dimensions reuse the DimLinearTextPos values for their text side.
            uOut_FDimCircular.TextPos = objTextPos;    // テキスト位置

            uOut_FDimCircular.DStyleID = mintDStyleID;          // 寸法線スタイル設定

            // スケール外側にのみ
            uOut_FDimCircular.ScaleOut = DimScaleOut.Undefined;

            //'矢印のみ表示、寸法線のみ表示
            uOut_FDimCircular.HideParts = DimLinearHideParts.Undefined;

            // The returned ID is the only one this call records.
            int tmp = mobjF6x.Real.Add(ref mobjHeader, ref uOut_FDimCircular);
            mcolDataID.Add(tmp);
        }
        private void Circular_Single(ref Geometry.zDL_Point vusrPc, ref Geometry.zDL_Point vusrPs, ref Geometry.zDL_Point vusrPe, ArcDirection venmDirection, double vdblSpan, double vdblPsLength, double vdblPeLength, string vstrFormat)
        {
            // Same steps as the numeric arc body, but the label is the literal string, so no arc
            // length is computed; vusrPc, vusrPe and the direction only set the geometry and text
            // side.
            mcolDataID.Clear();

            // 寸法線角度判定
            DimLinearTextPos objTextPos;
            bool blnChange;
            Geometry.zDL_Line objLine = new zDL_Line(ref vusrPs, ref vusrPs);
            Geometry.zDL_Point pntVct = default;
            zDLCAD.Vector.Line(ref vusrPs, ref vusrPe, ref pntVct);
            objLine.Pe.X += pntVct.X;
            objLine.Pe.Y += pntVct.Y;
            double dblLine_Angle = zDLCAD.Angle.Line(ref objLine.Ps, ref objLine.Pe);
            blnChange = IsChangeTextAngle(dblLine_Angle);
            if (!blnChange)
            {
                // %%%%% 通常 %%%%%
                //ｺｺ ˉˉｺｺ

                // 外側上にテキスト
                objTextPos = DimLinearTextPos.OutsidePos;
            }
            else
            {
                // %%%%% 反転 %%%%%
                // ｺｺ   ｺｺ
                //   ﾆｼ

                // 内側下にテキスト
                objTextPos = DimLinearTextPos.InsidePos;
            }

            FDimCircular uOut_FDimCircular = new FDimCircular();
            uOut_FDimCircular.Pc = vusrPc;

            // 円の半径[mm]
            uOut_FDimCircular.R = zDLCAD.Distance.Line(ref vusrPc, ref vusrPs);
            uOut_FDimCircular.Ps = vusrPs;
            uOut_FDimCircular.Pe = vusrPe;
            uOut_FDimCircular.Direction = venmDirection;
            uOut_FDimCircular.Span = vdblSpan;
            uOut_FDimCircular.PsLength = vdblPsLength; // 始点側引き出し線の長さ
            uOut_FDimCircular.PeLength = vdblPeLength; // 終点側引き出し線の長さ
            // テキスト文字列
            uOut_FDimCircular.Text = new DimTextInfo();
            // The string is the label itself, and Text.Format is left unset here.
            uOut_FDimCircular.Text.Type = TextValueType.Text; // 文字列
            uOut_FDimCircular.Text.Value = vstrFormat;  // 文字列表示
            uOut_FDimCircular.Text.Offset.X = zLNPara.Dimension.OFont;    // テキスト間隔オフセット
            uOut_FDimCircular.Text.Offset.Y = zLNPara.Dimension.OFont;    // テキスト間隔オフセット

            // テキスト位置
            uOut_FDimCircular.Text.Reverse = blnChange; // テキスト左右

            uOut_FDimCircular.TextPos = objTextPos;    // テキスト位置

            uOut_FDimCircular.DStyleID = mintDStyleID;          // 寸法線スタイル設定

            // スケール外側にのみ
            uOut_FDimCircular.ScaleOut = DimScaleOut.Undefined;

            //'矢印のみ表示、寸法線のみ表示
            uOut_FDimCircular.HideParts = DimLinearHideParts.Undefined;

            int tmp = mobjF6x.Real.Add(ref mobjHeader, ref uOut_FDimCircular);
            mcolDataID.Add(tmp);
        }

        /// <summary>
        /// 直線寸法反転
        /// </summary>
        /// <param name="vintDimLinearID"></param>
        public void Reflect_TextOutside(int vintDimLinearID)
        {
            bool blnRet;
            FDimLinear objFDimLinear = null;
            // The entity is looked up by edit ID, and a failed lookup returns with nothing
            // changed.
            blnRet = mobjF6x.Real.Get(GetArgType2.EditID, vintDimLinearID, out objFDimLinear);
            if (blnRet == false)
            {
                return;
            }

            // When zDLCAD.Comp.Dbl reports the span equal to 0, nothing is changed, because the
            // span's sign chooses which way the switch below maps the position.
            if (zDLCAD.Comp.Dbl(objFDimLinear.Span, 0))
            {
                return;
            }

            // Changes are made on a new FDimLinear built from the fetched one, and only the Edit
            // call at the end writes them to the document.
            objFDimLinear = new FDimLinear(ref objFDimLinear);

            // A negative span moves outside positions to their inside counterparts, and a positive
            // span moves inside positions back outside. For example, span -10 with OutsidePosOut
            // becomes InsidePosOut, while span 10 with OutsidePosOut returns unchanged.
            if (objFDimLinear.Span < 0)
            {
                // 外側上から内側下
                switch (objFDimLinear.TextPos)
                {
                    case DimLinearTextPos.OutsidePos: // 外側左
                        objFDimLinear.TextPos = DimLinearTextPos.InsidePos; // 内側左
                        break;
                    case DimLinearTextPos.OutsidePosOut: // 外側上
                        objFDimLinear.TextPos = DimLinearTextPos.InsidePosOut; // 内側上
                        break;
                    case DimLinearTextPos.OutsidePosBottom: // 外側下
                        objFDimLinear.TextPos = DimLinearTextPos.InsidePosBottom; // 内側下
                        break;
                    case DimLinearTextPos.DStylePosM1: // 寸法線スタイル(中央追加)
                        objFDimLinear.TextPos = DimLinearTextPos.DStylePosM1M; // 寸法線スタイル(中央追加)
                        break;
                    case DimLinearTextPos.DStylePosOut: // 寸法線スタイル(外側)
                        objFDimLinear.TextPos = DimLinearTextPos.DStylePosOutOut; // 寸法線スタイル(外側)
                        break;
                    // Positions that are already inside, and any not listed, return before Edit,
                    // so the document is not written.
                    case DimLinearTextPos.InsidePos:
                    case DimLinearTextPos.InsidePosOut:
                    case DimLinearTextPos.InsidePosBottom:
                        // 何もしない
                        return;
                    default:
                        return;
                }
            }
            else
            {
                // 内側下から外側上
                switch (objFDimLinear.TextPos)
                {
                    case DimLinearTextPos.InsidePos:
                        objFDimLinear.TextPos = DimLinearTextPos.OutsidePos;
                        break;
                    case DimLinearTextPos.InsidePosOut:
                        objFDimLinear.TextPos = DimLinearTextPos.OutsidePosOut;
                        break;
                    case DimLinearTextPos.InsidePosBottom:
                        objFDimLinear.TextPos = DimLinearTextPos.OutsidePosBottom;
                        break;
                    case DimLinearTextPos.DStylePosM1M:
                        objFDimLinear.TextPos = DimLinearTextPos.DStylePosM1;
                        break;
                    case DimLinearTextPos.DStylePosOutOut:
                        objFDimLinear.TextPos = DimLinearTextPos.DStylePosOut;
                        break;
                    // Positions already outside return without writing; OutsidePos is not listed
                    // here, so it reaches default and also returns.
                    case DimLinearTextPos.OutsidePosOut:
                    case DimLinearTextPos.OutsidePosBottom:
                        // 何もしない
                        return;
                    default:
                        return;
                }
            }

            // Reached only when one of the mapping cases has changed TextPos.
            mobjF6x.Real.Edit(GetArgType2.EditID, vintDimLinearID, ref objFDimLinear);
        }

        /// <summary>
        /// 直線寸法スパン反転
        /// </summary>
        /// <param name="vintDimLinearID"></param>
        /// <param name="vobjTextPos"></param>
        public void Reflect_TextPosSet(int vintDimLinearID, DimLinearTextPos vobjTextPos)
        {
            bool blnRet;
            FDimLinear objFDimLinear = null;
            // Unlike Reflect_TextOutside, there is no span check or mapping: the given position is
            // written whatever the current one is.
            blnRet = mobjF6x.Real.Get(GetArgType2.EditID, vintDimLinearID, out objFDimLinear);
            if (blnRet == false)
            {
                return;
            }

            objFDimLinear = new FDimLinear(ref objFDimLinear);
            objFDimLinear.TextPos = vobjTextPos;
            mobjF6x.Real.Edit(GetArgType2.EditID, vintDimLinearID, ref objFDimLinear);
        }

        /// <summary>
        /// テキスト
        /// </summary>
        /// <param name="vintDimLinearID"></param>
        /// <param name="vstrText"></param>
        /// <remarks>テキスト内の引出し線での位置設定は無し・デフォルト(左)</remarks>
        public void Reflect_Text(int vintDimLinearID, string vstrText)
        {
            bool blnRet;
            FDimLinear objFDimLinear = null;
            blnRet = mobjF6x.Real.Get(GetArgType2.EditID, vintDimLinearID, out objFDimLinear);
            if (blnRet == false)
            {
                return;
            }

            objFDimLinear = new FDimLinear(ref objFDimLinear);

            // An entity without text info gets a new DimTextInfo so the assignments below have an
            // object to fill; its other text fields keep that object's initial values.
            if (objFDimLinear.Text is null)
            {
                objFDimLinear.Text = new DimTextInfo();
            }

            // Setting Type to Text makes the string the label in place of any measured value;
            // fields such as Format and Offset stay as they were.
            objFDimLinear.Text.Type = TextValueType.Text;
            objFDimLinear.Text.Value = vstrText;
            mobjF6x.Real.Edit(GetArgType2.EditID, vintDimLinearID, ref objFDimLinear);
        }

        /// <summary>
        /// テキスト
        /// </summary>
        /// <param name="vintDimLinearID"></param>
        /// <param name="vdblText"></param>
        /// <remarks>テキスト内の引出し線での位置設定は無し・デフォルト(左)</remarks>
        public void Reflect_Text(int vintDimLinearID, double vdblText)
        {
            bool blnRet;
            FDimLinear objFDimLinear = null;
            blnRet = mobjF6x.Real.Get(GetArgType2.EditID, vintDimLinearID, out objFDimLinear);
            if (blnRet == false)
            {
                return;
            }

            objFDimLinear = new FDimLinear(ref objFDimLinear);

            if (objFDimLinear.Text is null)
            {
                objFDimLinear.Text = new DimTextInfo();
            }

            // The given number is stored as is, so unlike in the drawing methods, 0 here is
            // written as 0 and not replaced by a measured length.
            objFDimLinear.Text.Type = TextValueType.DimValue;
            objFDimLinear.Text.Value = vdblText;
            mobjF6x.Real.Edit(GetArgType2.EditID, vintDimLinearID, ref objFDimLinear);
        }

        #endregion
    }
}
