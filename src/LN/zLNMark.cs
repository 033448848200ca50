/*
 * Builds drawing annotation symbols as lines, arcs, polylines and texts added to a
 * DrawingDocument: key plan marks, floor level marks, slope triangles, joint and beam labels. It
 * also decides which side label a straight member gets, either from street grids or from its
 * compass aspect. Callers must set the three FHeader properties and both text style IDs first.
 * Every drawing method puts geometry under prpHeader, main text under prpHeader_Text and secondary
 * text under prpHeader_TextSub, and reads style sizes by ID. Each drawing method clears the shared
 * ID list on entry and appends every entity ID it adds, so Get_AddDiataID reports only the latest
 * call, and sizes are multiplied by the document's prpScale.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Geometry;
using SteelFrame;
using DocumentEnums = SteelFrame.DrawingDocument.DocumentEnums;
using FArc2 = SteelFrame.DrawingDocument.DocumentTypes.FArc2;
using FEllipseArc = SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using FLine = SteelFrame.DrawingDocument.DocumentTypes.FLine;
using FPolyline = SteelFrame.DrawingDocument.DocumentTypes.FPolyline;
using FText = SteelFrame.DrawingDocument.DocumentTypes.FText;
using TStyle = SteelFrame.DrawingDocument.DocumentTypes.TStyle;

namespace LN
{
    public partial class zLNMark
    {
        /// <summary>
        /// Unscaled spacing between the two rails of the fit mark; DrawFitLines multiplies it by
        /// prpScale, and Get_Fit_Width exposes it to callers.
        /// </summary>
        private const Double FitWidth = 1.5;
        /// <summary>
        /// Unscaled overall length of the fit mark along its line; DrawFitLines scales it and
        /// splits it into five equal steps.
        /// </summary>
        private const Double FitTextWidth = 4.0;

        /// <summary>
        /// Target document; every Add, Get and prpScale read in this class goes through its Real
        /// member.
        /// </summary>
        private DrawingDocument mobjDocument;
        /// <summary>
        /// Header under which lines, arcs, ellipses and polylines are added.
        /// </summary>
        private FHeader mobjHeader;
        /// <summary>
        /// Header for main texts such as names, slope values and title texts.
        /// </summary>
        private FHeader mobjHeader_Text;
        /// <summary>
        /// Header for secondary texts such as design numbers, side-circle labels and title
        /// comments.
        /// </summary>
        private FHeader mobjHeader_TextSub;
        /// <summary>
        /// Main text style ID; its Size.Height sets most symbol dimensions, and it must exist in
        /// the document because methods read it by primary key before laying anything out.
        /// </summary>
        private int mintTStyleID;
        /// <summary>
        /// Secondary text style ID, used for design numbers, side-circle labels and title comment
        /// lines.
        /// </summary>
        private int mintTStyleID_Sub;
        /// <summary>
        /// IDs of entities added by the latest drawing call, in the order they were added; each
        /// drawing method clears it on entry.
        /// </summary>
        private List<int> mcolDataID = new List<int>();

        /// <summary>
        /// Stores the caller's document; nothing is assigned back through the ref parameter.
        /// </summary>
        public zLNMark(ref DrawingDocument vobj_zSFF6x)
        {
            mobjDocument = vobj_zSFF6x;
        }
        public FHeader prpHeader
        {
            set
            {
                mobjHeader = value;
            }
            get
            {
                return mobjHeader;
            }
        }
        public FHeader prpHeader_Text
        {
            set
            {
                mobjHeader_Text = value;
            }
            get
            {
                return mobjHeader_Text;
            }
        }
        public FHeader prpHeader_TextSub
        {
            set
            {
                mobjHeader_TextSub = value;
            }
            get
            {
                return mobjHeader_TextSub;
            }
        }
        public int prpTStyleID
        {
            set
            {
                mintTStyleID = value;
            }
            get
            {
                return mintTStyleID;
            }
        }
        public int prpTStyleID_Sub
        {
            set
            {
                mintTStyleID_Sub = value;
            }
            get
            {
                return mintTStyleID_Sub;
            }
        }
        /// <summary>
        /// Returns a new list holding the IDs from the latest drawing call, so a later draw that
        /// clears the field does not change what the caller received.
        /// </summary>
        public void Get_AddDiataID(out System.Collections.Generic.List<int> rcolDataID)
        {
            rcolDataID = new List<int>(this.mcolDataID);
        }
        /// <summary>
        /// Computes the slope triangle's height and width from the slope angle in degrees. The base
        /// unit mTextH is 0.8 of the main style height times prpScale, further scaled by
        /// WLength/100. The leg along the line is 100·mTextH and the other leg is tan(angle) times
        /// that, but never less than 10·mTextH. Example with mTextH 1 and Angle 30: height tan
        /// 30°·100 ≈ 57.7, width 100. A zero angle leaves both outputs 0, which Slope reads as
        /// 'draw nothing'.
        /// </summary>
        public void Get_MarkSlopeSize(ref zLNMark.ArgTypes.SlopeArgs vobjArgs, out double rdblHeight, out double rdblWidth)
        {
            rdblHeight = 0;
            rdblWidth = 0;

            if (zDLCAD.Comp.Dbl(vobjArgs.Angle, 0))
            {
                return;
            }

            TStyle objTStyle;
            // The main style is fetched by primary key; its height is the only size input besides
            // prpScale and WLength.
            mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, mintTStyleID, out objTStyle);

            System.Double mStdSize = 100;
            System.Double mRatioMin = 10;
            System.Double mTextH = 0;
            mTextH = objTStyle.Size.Height * mobjDocument.Real.prpScale * 0.8;
            mTextH = mTextH * vobjArgs.WLength / mStdSize;

            // With a nonzero LimitAng, angles steeper than the limit swap the legs: height is
            // fixed at 100·mTextH and width uses the complementary angle. Example: LimitAng 45,
            // Angle 85, mTextH 1 gives tan 5°·100 ≈ 8.7, which is below the minimum, so width
            // becomes 10 and height 100.
            if (!zDLCAD.Comp.DEG(vobjArgs.LimitAng, 0))
            {
                if (System.Math.Abs(vobjArgs.Angle) > vobjArgs.LimitAng)
                {
                    //90度からの角度を開いた角度を求める
                    rdblWidth = System.Math.Tan(System.Math.Abs(zDLCAD.Conv.ToRAD(90 - System.Math.Abs(vobjArgs.Angle)))) * mStdSize * mTextH;
                    if (rdblWidth < mRatioMin * mTextH)
                    {
                        rdblWidth = mRatioMin * mTextH;
                    }
                    rdblHeight = mStdSize * mTextH;
                    return;
                }
            }
            // Example: Angle 3 with mTextH 1 gives tan 3°·100 ≈ 5.2, which is raised to the
            // minimum 10 so a shallow slope still yields a visible triangle.
            rdblHeight = System.Math.Tan(System.Math.Abs(zDLCAD.Conv.ToRAD(vobjArgs.Angle))) * mStdSize * mTextH;
            if (rdblHeight < mRatioMin * mTextH)
            {
                rdblHeight = mRatioMin * mTextH;
            }
            rdblWidth = mStdSize * mTextH;
        }

        #region マークの描画
        /// <summary>
        /// Draws a key plan mark: a circle at Pos, up to four leader lines rotated by Angle, the
        /// Name inside the circle and an optional design label beyond the lower leader. The leader
        /// count comes from Para_MStyle when given, else from the global setting. None draws the
        /// circle only, One adds the upward leader, Two adds the downward one as well, and any
        /// other style adds the left and right leaders too.
        /// </summary>
        public void Keyplan(ref zLNMark.ArgTypes.KeyplanArgs vobjArgs)
        {
            this.mcolDataID.Clear();
            // The angle is folded into 0–360 degrees so the quadrant tests below can use fixed
            // ranges.
            double _Angle = zDLCAD.Conv.DEG0to360(vobjArgs.Angle);

            //半径
            double dblDia = zLNPara.KeyPlan.MDia * 0.5 * mobjDocument.Real.prpScale;
            //長さ
            double dblLength = zLNPara.KeyPlan.MLength * mobjDocument.Real.prpScale;

            zLNPara.Enums.KeyPlan.MStyle _Mstyle;
            _Mstyle = zLNPara.KeyPlan.MStyle;
            if (vobjArgs.Para_MStyle != null)
            {
                _Mstyle = vobjArgs.Para_MStyle.Value;
            }
            //中心の矢視の丸部
            FArc2 ArrowSign = new FArc2();
            // The circle needs no rotation; every other part is laid out unrotated around Pos and
            // then turned about Pos by _Angle.
            vobjArgs.Pos.Copy(ref ArrowSign.Pc);
            ArrowSign.R = dblDia;
            int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref ArrowSign);
            this.mcolDataID.Add(intID);
            if (_Mstyle != zLNPara.Enums.KeyPlan.MStyle.None)//無記号
            {
                //上に伸びる線
                FLine Line_LeftBottom = new FLine();
                // Each leader starts on the circle edge and runs dblLength outward, so leaders
                // never enter the circle.
                Line_LeftBottom.Ps.X = vobjArgs.Pos.X;
                Line_LeftBottom.Ps.Y = vobjArgs.Pos.Y + dblDia;
                Line_LeftBottom.Pe.X = vobjArgs.Pos.X;
                Line_LeftBottom.Pe.Y = vobjArgs.Pos.Y + dblDia + dblLength;
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_LeftBottom.Ps);
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_LeftBottom.Pe);
                intID = mobjDocument.Real.Add(ref this.mobjHeader, ref Line_LeftBottom);
                this.mcolDataID.Add(intID);
                if (_Mstyle != zLNPara.Enums.KeyPlan.MStyle.One)
                {
                    //下に伸びる線
                    FLine Line_RightBottom = new FLine();
                    Line_RightBottom.Ps.X = vobjArgs.Pos.X;
                    Line_RightBottom.Ps.Y = vobjArgs.Pos.Y - dblDia;
                    Line_RightBottom.Pe.X = vobjArgs.Pos.X;
                    Line_RightBottom.Pe.Y = vobjArgs.Pos.Y - dblDia - dblLength;
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_RightBottom.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_RightBottom.Pe);
                    intID = mobjDocument.Real.Add(ref this.mobjHeader, ref Line_RightBottom);
                    this.mcolDataID.Add(intID);
                    if (_Mstyle != zLNPara.Enums.KeyPlan.MStyle.Two)
                    {
                        //左から伸びる線
                        FLine Line_Left = new FLine();
                        Line_Left.Ps.X = vobjArgs.Pos.X - dblDia;
                        Line_Left.Ps.Y = vobjArgs.Pos.Y;
                        Line_Left.Pe.X = vobjArgs.Pos.X - dblDia - dblLength;
                        Line_Left.Pe.Y = vobjArgs.Pos.Y;
                        zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_Left.Ps);
                        zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_Left.Pe);
                        intID = mobjDocument.Real.Add(ref this.mobjHeader, ref Line_Left);
                        this.mcolDataID.Add(intID);
                        //右から伸びる線
                        FLine Line_Right = new FLine();
                        Line_Right.Ps.X = vobjArgs.Pos.X + dblDia;
                        Line_Right.Ps.Y = vobjArgs.Pos.Y;
                        Line_Right.Pe.X = vobjArgs.Pos.X + dblDia + dblLength;
                        Line_Right.Pe.Y = vobjArgs.Pos.Y;
                        zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_Right.Ps);
                        zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref Line_Right.Pe);
                        intID = mobjDocument.Real.Add(ref this.mobjHeader, ref Line_Right);
                        this.mcolDataID.Add(intID);
                    }
                }
            }
            // An empty name adds no text; otherwise the name is centred on Pos in the main style.
            if (vobjArgs.Name.Length > 0)
            {
                FText FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Value;
                FText.Text.Value = vobjArgs.Name;
                FText.TStyleID = mintTStyleID;
                vobjArgs.Pos.Copy(ref FText.Pos);
                // The name is turned back by whole quarter turns so it stays within about 45° of
                // horizontal. For example, _Angle 100 gives a text angle of 10, and _Angle 200
                // gives 20.
                if ((45 <= _Angle) && (_Angle < 135))
                {
                    FText.Angle = _Angle - 90;
                }
                else if ((135 <= _Angle) && (_Angle < 225))
                {
                    FText.Angle = _Angle - 180;
                }
                else if ((225 <= _Angle) && (_Angle < 315))
                {
                    FText.Angle = _Angle - 270;
                }
                else
                {
                    FText.Angle = _Angle;
                }
                //矢視記号と上下左右の変わり
                //文字記号位置変更
                switch (vobjArgs.TextDirect)
                {
                    // Left and Right turn the text a further quarter turn in their own sense; Up
                    // and any other value keep the reduced angle.
                    case zLNMark.MarkEnums.Keyplan_TextDirect.Left:
                        FText.Angle = FText.Angle + 90;
                        break;
                    case zLNMark.MarkEnums.Keyplan_TextDirect.Right:
                        FText.Angle = FText.Angle - 90;
                        break;
                    default:
                        //何もしない。
                        break;
                }
                FText.TextPos = DocumentEnums.TextPos.CenterCenter;
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }

            //designが入っていて、環境要素の記号のチェックでDesignが選ばれていたら文字を出す
            if (vobjArgs.Design.Length > 0 && zLNPara.KeyPlan.MNo != zLNPara.Enums.KeyPlan.MNo.None)
            {
                FText FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Value;
                // ON prints the design text as it is, and ONPar wraps it in parentheses.
                switch (zLNPara.KeyPlan.MNo)
                {
                    case zLNPara.Enums.KeyPlan.MNo.ON:
                        FText.Text.Value = vobjArgs.Design;
                        break;
                    case zLNPara.Enums.KeyPlan.MNo.ONPar:
                        FText.Text.Value = "(" + vobjArgs.Design + ")";
                        break;
                    default:
                        //何もしない
                        break;
                }
                FText.TStyleID = mintTStyleID_Sub;
                // The label point lies 1·prpScale beyond where the downward leader ends, whether
                // or not that leader is drawn, and is then rotated with the mark.
                FText.Pos.X = vobjArgs.Pos.X;
                FText.Pos.Y = vobjArgs.Pos.Y - dblDia - 1 * mobjDocument.Real.prpScale;
                FText.Pos.Y = FText.Pos.Y - dblLength;
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle, ref FText.Pos);
                // Each quadrant pairs a reduced text angle with an anchor on the side facing the
                // mark. For example, at 0° the TopCenter anchor makes the text hang below the
                // point.
                if ((45 <= _Angle) && (_Angle < 135))
                {
                    FText.Angle = _Angle - 90;
                    FText.TextPos = DocumentEnums.TextPos.CenterLeft;
                }
                else if ((135 <= _Angle) && (_Angle < 225))
                {
                    FText.Angle = _Angle - 180;
                    FText.TextPos = DocumentEnums.TextPos.DownCenter;
                }
                else if ((225 <= _Angle) && (_Angle < 315))
                {
                    FText.Angle = _Angle - 270;
                    FText.TextPos = DocumentEnums.TextPos.CenterRight;
                }
                else
                {
                    FText.Angle = _Angle;
                    FText.TextPos = DocumentEnums.TextPos.TopCenter;
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_TextSub, ref FText);
                this.mcolDataID.Add(intID);

            }
        }
        /// <summary>
        /// Draws a floor level mark: an optional horizontal line of length |Length| from Pos, a
        /// small triangle inset from its far end, and the Name beside the triangle. A positive
        /// Length runs right, and zero or negative runs left. Add_TextLength lengthens the line by
        /// the width of that many 'W' characters in the main style; for example, 3 adds the width
        /// of 'WWW'.
        /// </summary>
        public void Floor(ref zLNMark.ArgTypes.FloorArgs vobjArgs)
        {
            this.mcolDataID.Clear();

            //デフォルト文字サイズ
            TStyle objTStyle = new TStyle();
            this.mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, mintTStyleID, out objTStyle);
            // _H is the scaled main style height; it sets the triangle's height and base and its
            // inset from the line end.
            double _H = objTStyle.Size.Height * mobjDocument.Real.prpScale;

            double dblLength = System.Math.Abs(vobjArgs.Length);
            if (vobjArgs.Add_TextLength > 0)
            {
                dblLength = dblLength + zSFFont.GetTextWidth(ref objTStyle, "W".PadLeft(vobjArgs.Add_TextLength, 'W'), mobjDocument.Real.prpScale);
            }

            // 記号位置の設定

            double dblPos = 0;
            // Example: Pos.X 0, Length 100 and _H 3 put the apex at X 97, while Length -100 puts
            // it at X -97.
            if (vobjArgs.Length > 0)
            {
                dblPos = vobjArgs.Pos.X + dblLength - _H;
            }
            else
            {
                dblPos = vobjArgs.Pos.X - dblLength + _H;
            }

            // 水平線の作成
            FLine FLine;
            int intID;
            // Without Underline, only the triangle and text are drawn, at the same positions as if
            // the line were present.
            if (vobjArgs.Underline)
            {
                FLine = new FLine();
                vobjArgs.Pos.Copy(ref FLine.Ps);
                if (vobjArgs.Length > 0)
                {
                    FLine.Pe.X = vobjArgs.Pos.X + dblLength;
                }
                else
                {
                    FLine.Pe.X = vobjArgs.Pos.X - dblLength;
                }
                FLine.Pe.Y = vobjArgs.Pos.Y;
                intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
                this.mcolDataID.Add(intID);
            }
            // FGL記号の作成
            FPolyline FPolyline = new FPolyline();
            // The polyline runs apex, two base corners, apex again, closing the triangle. Down
            // styles put the base _H below the line and Up styles _H above it.
            FPolyline.Pos.Add(new zDL_Point(dblPos, vobjArgs.Pos.Y));
            switch (vobjArgs.MarkTextPos)
            {
                case MarkEnums.Floor_MarkTextPos.DownNormal:
                case MarkEnums.Floor_MarkTextPos.DownCenter:
                case MarkEnums.Floor_MarkTextPos.DownLeft:
                case MarkEnums.Floor_MarkTextPos.DownRight:
                    FPolyline.Pos.Add(new zDL_Point(dblPos - (_H * 0.5), vobjArgs.Pos.Y - _H));
                    FPolyline.Pos.Add(new zDL_Point(dblPos + (_H * 0.5), vobjArgs.Pos.Y - _H));
                    break;
                case MarkEnums.Floor_MarkTextPos.UpNormal:
                case MarkEnums.Floor_MarkTextPos.UpCenter:
                case MarkEnums.Floor_MarkTextPos.UpLeft:
                case MarkEnums.Floor_MarkTextPos.UpRight:
                    FPolyline.Pos.Add(new zDL_Point(dblPos - (_H * 0.5), vobjArgs.Pos.Y + _H));
                    FPolyline.Pos.Add(new zDL_Point(dblPos + (_H * 0.5), vobjArgs.Pos.Y + _H));
                    break;
            }
            FPolyline.Pos.Add(new zDL_Point(dblPos, vobjArgs.Pos.Y));
            intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FPolyline);
            this.mcolDataID.Add(intID);

            // 番号文字の作成
            if (vobjArgs.Name.Length > 0)
            {
                FText FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Value;
                FText.Text.Value = vobjArgs.Name;
                FText.TStyleID = mintTStyleID;
                FText.Pos.X = dblPos;
                FText.Pos.Y = vobjArgs.Pos.Y;
                FText.Angle = 0;
                // Text is anchored at the apex. Normal styles set it beside the triangle toward
                // the line end, choosing the anchor side from the sign of Length, while Center,
                // Left and Right stack it above or below the triangle. Offsets are built from the
                // unscaled style height and OFont.
                switch (vobjArgs.MarkTextPos)
                {
                    case MarkEnums.Floor_MarkTextPos.DownNormal:
                        if (vobjArgs.Length > 0)
                        {
                            FText.TextPos = DocumentEnums.TextPos.TopRight;
                        }
                        else
                        {
                            FText.TextPos = DocumentEnums.TextPos.TopLeft;
                        }
                        FText.Text.Offset.X = objTStyle.Size.Height;
                        FText.Text.Offset.Y = zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.DownCenter:
                        FText.TextPos = DocumentEnums.TextPos.TopCenter;
                        FText.Text.Offset.X = 0;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.DownLeft:
                        FText.TextPos = DocumentEnums.TextPos.TopLeft;
                        FText.Text.Offset.X = -objTStyle.Size.Height * 0.5;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.DownRight:
                        FText.TextPos = DocumentEnums.TextPos.TopRight;
                        FText.Text.Offset.X = -objTStyle.Size.Height * 0.5;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.UpNormal:
                        if (vobjArgs.Length > 0)
                        {
                            FText.TextPos = DocumentEnums.TextPos.DownRight;
                        }
                        else
                        {
                            FText.TextPos = DocumentEnums.TextPos.DownLeft;
                        }
                        FText.Text.Offset.X = objTStyle.Size.Height;
                        FText.Text.Offset.Y = zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.UpCenter:
                        FText.TextPos = DocumentEnums.TextPos.DownCenter;
                        FText.Text.Offset.X = 0;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.UpLeft:
                        FText.TextPos = DocumentEnums.TextPos.DownLeft;
                        FText.Text.Offset.X = -objTStyle.Size.Height * 0.5;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                    case MarkEnums.Floor_MarkTextPos.UpRight:
                        FText.TextPos = DocumentEnums.TextPos.DownRight;
                        FText.Text.Offset.X = -objTStyle.Size.Height * 0.5;
                        FText.Text.Offset.Y = objTStyle.Size.Height + zLNPara.Dimension.OFont;
                        break;
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }

        }
        /// <summary>
        /// Draws a slope mark for Line as a right triangle at Line.Ps aligned with the line. It is
        /// labelled with the base value along one leg, the rise along the other and, for RealSide3,
        /// the hypotenuse. The triangle is built at the origin, mirrored for Up, rotated to the
        /// line angle and moved to Line.Ps. Vertex 0 is always the right angle, 0–1 is the leg
        /// along the line and 0–2 the perpendicular leg.
        /// </summary>
        public void Slope(ref zLNMark.ArgTypes.SlopeArgs vobjArgs)
        {
            this.mcolDataID.Clear();

            double dblH;
            double dblW;
            this.Get_MarkSlopeSize(ref vobjArgs, out dblH, out dblW);

            // Both sizes are zero only when Get_MarkSlopeSize found a zero angle, so nothing is
            // drawn and the ID list stays empty.
            if ((dblH == 0) && (dblW == 0))
            {
                //角度がないものは作成しない
                return;
            }

            // 線分の角度
            double dblAngle = 0;
            // A zero-length line keeps angle 0 rather than asking for the angle between two equal
            // points.
            if (!zDL_Point.Comp(ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe))
            {
                dblAngle = zDLCAD.Angle.Line(ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe);
            }

            // 勾配記号の作成
            zDL_Point[] posSign = new zDL_Point[3];
            // PosBase chooses which vertex lands on Line.Ps. For a positive Angle, Left puts the
            // right angle there, Right the far end of the line-side leg, and Down the end of the
            // perpendicular leg. For a negative Angle the triangle covers the same span, but the
            // right angle moves to the other end of the line-side leg.
            if (vobjArgs.Angle > 0)
            {
                //傾斜の高さを何処で決定するか決める
                switch (vobjArgs.PosBase)
                {
                    case MarkEnums.Slope_PosBase.Left:
                        posSign[0].X = 0;
                        posSign[0].Y = 0;
                        posSign[1].X = posSign[0].X + dblW;
                        posSign[1].Y = posSign[0].Y;
                        posSign[2].X = posSign[0].X;
                        posSign[2].Y = posSign[0].Y - dblH;
                        break;
                    case MarkEnums.Slope_PosBase.Right:
                        posSign[1].X = 0;
                        posSign[1].Y = 0;
                        posSign[0].X = posSign[1].X - dblW;
                        posSign[0].Y = posSign[1].Y;
                        posSign[2].X = posSign[0].X;
                        posSign[2].Y = posSign[0].Y - dblH;
                        break;
                    case MarkEnums.Slope_PosBase.Down:
                        posSign[2].X = 0;
                        posSign[2].Y = 0;
                        posSign[0].X = posSign[2].X;
                        posSign[0].Y = posSign[2].Y + dblH;
                        posSign[1].X = posSign[0].X + dblW;
                        posSign[1].Y = posSign[0].Y;
                        break;
                }
            }
            else
            {
                //傾斜の高さを何処で決定するか決める
                switch (vobjArgs.PosBase)
                {
                    case MarkEnums.Slope_PosBase.Left:
                        posSign[1].X = 0;
                        posSign[1].Y = 0;
                        posSign[0].X = posSign[1].X + dblW;
                        posSign[0].Y = posSign[1].Y;
                        posSign[2].X = posSign[0].X;
                        posSign[2].Y = posSign[0].Y - dblH;
                        break;
                    case MarkEnums.Slope_PosBase.Right:
                        posSign[0].X = 0;
                        posSign[0].Y = 0;
                        posSign[1].X = posSign[0].X - dblW;
                        posSign[1].Y = posSign[0].Y;
                        posSign[2].X = posSign[0].X;
                        posSign[2].Y = posSign[0].Y - dblH;
                        break;
                    case MarkEnums.Slope_PosBase.Down:
                        posSign[2].X = 0;
                        posSign[2].Y = 0;
                        posSign[0].X = posSign[2].X;
                        posSign[0].Y = posSign[2].Y + dblH;
                        posSign[1].X = posSign[0].X - dblW;
                        posSign[1].Y = posSign[0].Y;
                        break;
                }
            }

            // 文字列が下か上かの判断
            if (vobjArgs.MarkDirect == MarkEnums.Slope_MarkDirect.Up)
            {
                for (int i = 0; i < posSign.Length; i++)
                {
                    posSign[i].Y = posSign[i].Y * -1;
                }
            }

            // 角度の回転
            if (!zDLCAD.Comp.DEG(dblAngle, 0))
            {
                for (int i = 0; i < posSign.Length; i++)
                {
                    zDLCAD.Rotate.PointZero(dblAngle, ref posSign[i]);
                }
            }

            // 移動
            for (int i = 0; i < posSign.Length; i++)
            {
                posSign[i].X = posSign[i].X + vobjArgs.Line.Ps.X;
                posSign[i].Y = posSign[i].Y + vobjArgs.Line.Ps.Y;
            }

            // 勾配ポリライン
            FPolyline FPolyline = new FPolyline();
            for (int i = 0; i < posSign.Length; i++)
            {
                FPolyline.Pos.Add(new zDL_Point(ref posSign[i]));
            }
            // The first vertex is appended again so the polyline closes into a triangle.
            FPolyline.Pos.Add(new zDL_Point(ref  posSign[0]));
            int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FPolyline);
            this.mcolDataID.Add(intID);

            // 表示する数値を選ぶ
            double dblRatio = 0;//横に1としたときの縦の長さ
            // dblRatio is the base value printed along the line-side leg: 1, 10, 100 or 1000 for
            // the Ratio styles, and DispValue for Real, RealSide3 and Angle.
            switch (vobjArgs.Style)
            {
                case MarkEnums.Slope_Style.Ratio1:// 1:数値, 
                    dblRatio = 1;
                    break;
                case MarkEnums.Slope_Style.Ratio10://10:数値, 
                    dblRatio = 10;
                    break;
                case MarkEnums.Slope_Style.Ratio100:// 100:数値
                    dblRatio = 100;
                    break;
                case MarkEnums.Slope_Style.Ratio1000:// 1000:数値
                    dblRatio = 1000;
                    break;
                case MarkEnums.Slope_Style.Real:// 100:実数部分, 
                case MarkEnums.Slope_Style.RealSide3://斜め長さ対辺3:
                case MarkEnums.Slope_Style.Angle:////角度出力
                    dblRatio = vobjArgs.DispValue;
                    break;
            }

            // ポリラインの垂直部方向距離を算定
            double dblDistance = 0;
            // Rise for the base value is tan(|Angle|)·dblRatio; for example, Ratio10 with Angle
            // 5.71° gives about 10 × 0.1 = 1. The Angle style prints only DispValue and leaves
            // this at 0.
            if (vobjArgs.Style != MarkEnums.Slope_Style.Angle)
            {
                dblDistance = System.Math.Tan(System.Math.Abs(zDLCAD.Conv.ToRAD(vobjArgs.Angle))) * dblRatio;
            }

            // 傾斜値
            string strFormat = "0." + new string('#', vobjArgs.Format_Digit);
            FText FText = new FText();
            FText.Text.Type = DocumentEnums.TextValueType.Double;
            FText.Text.Value = dblRatio;
            FText.Text.Format = strFormat;
            FText.Text.Offset.X = zLNPara.Dimension.OFont;
            FText.Text.Offset.Y = zLNPara.Dimension.OFont;
            FText.TStyleID = mintTStyleID;
            // The base value sits at the midpoint of vertices 0 and 1; Down anchors its bottom
            // there and Up its top.
            zDLCAD.MidPos.Line(ref posSign[1 - 1], ref posSign[2 - 1], ref FText.Pos);
            FText.Angle = dblAngle;
            //各方向での表示位置が違う
            switch (vobjArgs.MarkDirect)
            {
                case zLNMark.MarkEnums.Slope_MarkDirect.Down://下
                    FText.TextPos = DocumentEnums.TextPos.DownCenter;
                    break;
                case zLNMark.MarkEnums.Slope_MarkDirect.Up://上
                    FText.TextPos = DocumentEnums.TextPos.TopCenter;
                    break;
            }
            // When zLNDimension.IsChangeTextAngle returns true, the text is turned 180° and its
            // anchor mirrored, so it stays on the same side of the leg.
            if (zLNDimension.IsChangeTextAngle(FText.Angle))
            {
                FText.Angle = FText.Angle - 180;
                //方向が逆になるので
                switch (FText.TextPos)
                {
                    case DocumentEnums.TextPos.TopCenter:
                        FText.TextPos = DocumentEnums.TextPos.DownCenter;
                        break;
                    case DocumentEnums.TextPos.DownCenter:
                        FText.TextPos = DocumentEnums.TextPos.TopCenter;
                        break;
                }
            }

            intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
            this.mcolDataID.Add(intID);

            //--- 高さ --- △0.25

            if (vobjArgs.Style != MarkEnums.Slope_Style.Angle)
            {
                FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Double;
                FText.Text.Value = dblDistance;
                FText.Text.Format = strFormat;
                FText.Text.Offset.X = zLNPara.Dimension.OFont;
                FText.Text.Offset.Y = zLNPara.Dimension.OFont;
                FText.TStyleID = mintTStyleID;
                // The rise sits at the midpoint of vertices 0 and 2; a positive Angle anchors its
                // right side there and a negative Angle its left side, and the flip below swaps
                // the two.
                zDLCAD.MidPos.Line(ref posSign[1 - 1], ref posSign[3 - 1], ref FText.Pos);
                FText.Angle = dblAngle;
                if (vobjArgs.Angle > 0)//立ってるやつ
                {
                    FText.TextPos = DocumentEnums.TextPos.CenterRight;
                }
                else//寝てるやつ
                {
                    FText.TextPos = DocumentEnums.TextPos.CenterLeft;
                }
                if (zLNDimension.IsChangeTextAngle(FText.Angle))
                {
                    FText.Angle = FText.Angle - 180;
                    switch (FText.TextPos)
                    {
                        case DocumentEnums.TextPos.CenterLeft:
                            FText.TextPos = DocumentEnums.TextPos.CenterRight;
                            break;
                        case DocumentEnums.TextPos.CenterRight:
                            FText.TextPos = DocumentEnums.TextPos.CenterLeft;
                            break;
                    }
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }

            //斜辺の長さ
            if (vobjArgs.Style == MarkEnums.Slope_Style.RealSide3)
            {
                FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Double;
                // Hypotenuse in the printed units; for example, base 10 and rise 1 give √101 ≈
                // 10.05. It is placed at the midpoint of vertices 1 and 2.
                FText.Text.Value = System.Math.Sqrt((dblRatio * dblRatio) + (dblDistance * dblDistance));
                FText.Text.Format = strFormat;
                FText.Text.Offset.X = zLNPara.Dimension.OFont;
                FText.Text.Offset.Y = zLNPara.Dimension.OFont;
                FText.TStyleID = mintTStyleID;
                zDLCAD.MidPos.Line(ref posSign[2 - 1], ref posSign[3 - 1], ref FText.Pos);
                FText.Angle = dblAngle;
                switch (vobjArgs.MarkDirect)
                {
                    case zLNMark.MarkEnums.Slope_MarkDirect.Down:
                        if (vobjArgs.Angle > 0)
                        {
                            FText.TextPos = DocumentEnums.TextPos.TopLeft;
                        }
                        else
                        {
                            FText.TextPos = DocumentEnums.TextPos.TopRight;
                        }
                        break;
                    case zLNMark.MarkEnums.Slope_MarkDirect.Up:
                        if (vobjArgs.Angle > 0)
                        {
                            FText.TextPos = DocumentEnums.TextPos.DownLeft;
                        }
                        else
                        {
                            FText.TextPos = DocumentEnums.TextPos.DownRight;
                        }
                        break;
                }
                // The flip turns the anchor a half turn, so top-left becomes down-right and
                // top-right becomes down-left, while centre anchors are kept.
                if (zLNDimension.IsChangeTextAngle(FText.Angle))
                {
                    FText.Angle = FText.Angle - 180;
                    switch (FText.TextPos)
                    {
                        case DocumentEnums.TextPos.TopCenter:
                            break;
                        case DocumentEnums.TextPos.DownCenter:
                            break;
                        case DocumentEnums.TextPos.DownLeft:
                            FText.TextPos = DocumentEnums.TextPos.TopRight;
                            break;
                        case DocumentEnums.TextPos.DownRight:
                            FText.TextPos = DocumentEnums.TextPos.TopLeft;
                            break;
                        case DocumentEnums.TextPos.TopLeft:
                            FText.TextPos = DocumentEnums.TextPos.DownRight;
                            break;
                        case DocumentEnums.TextPos.TopRight:
                            FText.TextPos = DocumentEnums.TextPos.DownLeft;
                            break;
                        default:
                            //通らない
                            break;
                    }
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }
        }
        /// <summary>
        /// Draws a joint mark around Name at Pos, or with GetFlg 1 only measures it. outHeight and
        /// outWidth are filled in both cases, but nothing is added and the ID list stays empty when
        /// measuring. JStyle picks a circle (Cir), a rounded slot of two lines with end arcs (LCir)
        /// or an ellipse (RCir). The name is centred at Pos and turned by Angle.
        /// </summary>
        public void Joint(ref zLNMark.ArgTypes.JointArgs robjArgs)
        {
            //初期化
            this.mcolDataID.Clear();
            //デフォルト文字サイズ
            TStyle TStyle;
            this.mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out TStyle);
            // Name width in the main style at drawing scale; it drives the width of every outline
            // below.
            double dblNameL = zSFFont.GetTextWidth(ref TStyle, robjArgs.Name, mobjDocument.Real.prpScale);

            //形状で分ける
            switch (robjArgs.JStyle)
            {
                case zLNPara.Enums.Mark.JStyle.Cir:
                    double _H = TStyle.Size.Height * 0.8 * mobjDocument.Real.prpScale;
                    FArc2 Arc = new FArc2();
                    // Example with _H 2.4 and a name 6 wide: the radius is (2.4 + 6)/2 = 4.2. A
                    // one-character name instead gets 1.5·_H, a circle three character heights
                    // across, however narrow that character is.
                    if (robjArgs.Name.Length != 1)
                    {
                        Arc.R = (_H + dblNameL) * 0.5;
                    }
                    else
                    {
                        //１文字の場合は大きさが大きく見えるので名称１文字あたりは
                        Arc.R = _H * 3 * 0.5; //直径で3文字分
                    }

                    if (robjArgs.GetFlg != 1)
                    {
                        //継手位置
                        Arc.Pc = robjArgs.Pos;
                        if (robjArgs.Angle != 0)
                        {
                            zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref Arc.Pc);
                        }
                        int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref Arc);
                        this.mcolDataID.Add(intID);
                    }
                    // The reported size is the circle's diameter in both directions.
                    robjArgs.outHeight = Arc.R * 2;
                    robjArgs.outWidth = Arc.R * 2;
                    break;
                case zLNPara.Enums.Mark.JStyle.LCir:
                    // Half the slot height is half the style height plus OFont, scaled. The
                    // straight lines span the name width and are capped by arcs of this radius, so
                    // outWidth is the line length plus two radii.
                    double dblFillDim = ((TStyle.Size.Height * 0.5) + zLNPara.Dimension.OFont) * mobjDocument.Real.prpScale;
                    FLine FLineH = new FLine();
                    FLineH.Ps.X = robjArgs.Pos.X - (dblNameL * 0.5);
                    FLineH.Ps.Y = robjArgs.Pos.Y + dblFillDim;
                    FLineH.Pe.X = robjArgs.Pos.X + (dblNameL * 0.5);
                    FLineH.Pe.Y = FLineH.Ps.Y;
                    if (robjArgs.Angle != 0)
                    {
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FLineH.Ps);
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FLineH.Pe);
                    }
                    FLine FLineL = new FLine();
                    FLineL.Ps.X = robjArgs.Pos.X - (dblNameL * 0.5);
                    FLineL.Ps.Y = robjArgs.Pos.Y - dblFillDim;
                    FLineL.Pe.X = robjArgs.Pos.X + (dblNameL * 0.5);
                    FLineL.Pe.Y = FLineL.Ps.Y;
                    if (robjArgs.Angle != 0)
                    {
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FLineL.Ps);
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FLineL.Pe);
                    }
                    if (robjArgs.GetFlg != 1)
                    {
                        int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLineH);
                        this.mcolDataID.Add(intID);
                        intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLineL);
                        this.mcolDataID.Add(intID);
                        // Each end arc is centred midway between the matching ends of the two
                        // lines. The two arcs take their start and end points in opposite order,
                        // one per end of the slot.
                        FArc2 ArcSide = new FArc2();
                        //両側の線の中心位置求めて円を描く
                        zDLCAD.MidPos.Line(ref FLineH.Ps, ref FLineL.Ps, ref ArcSide.Pc);
                        ArcSide.R = dblFillDim;
                        ArcSide.Ps = FLineH.Ps;
                        ArcSide.Pe = FLineL.Ps;
                        intID = mobjDocument.Real.Add(ref this.mobjHeader, ref ArcSide);
                        this.mcolDataID.Add(intID);
                        zDLCAD.MidPos.Line(ref FLineH.Pe, ref FLineL.Pe, ref ArcSide.Pc);
                        ArcSide.Ps = FLineL.Pe;
                        ArcSide.Pe = FLineH.Pe;
                        intID = mobjDocument.Real.Add(ref this.mobjHeader, ref ArcSide);
                        this.mcolDataID.Add(intID);
                    }
                    robjArgs.outHeight = dblFillDim * 2;
                    robjArgs.outWidth = zDLCAD.Distance.Line(ref FLineH.Ps, ref FLineH.Pe) + (dblFillDim * 2);
                    break;
                case zLNPara.Enums.Mark.JStyle.RCir:
                    // Half the ellipse's short axis is 0.6 style height plus OFont, scaled. LPos
                    // and SPos are end points of the semi-axes, so the long semi-axis is half the
                    // name width plus this value.
                    double dblFillDim1 = ((TStyle.Size.Height * 0.6) + zLNPara.Dimension.OFont) * mobjDocument.Real.prpScale;//半径
                    FEllipseArc FEllipseArc = new FEllipseArc();
                    //楕円は半径を２倍しないので注意
                    FEllipseArc.Pc = robjArgs.Pos;
                    FEllipseArc.LPos.X = FEllipseArc.Pc.X - (dblNameL * 0.5) - dblFillDim1;
                    FEllipseArc.LPos.Y = FEllipseArc.Pc.Y;
                    FEllipseArc.SPos.X = FEllipseArc.Pc.X;
                    FEllipseArc.SPos.Y = FEllipseArc.Pc.Y + dblFillDim1;
                    if (robjArgs.Angle != 0)
                    {
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FEllipseArc.Pc);
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FEllipseArc.LPos);
                        zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FEllipseArc.SPos);
                    }
                    if (robjArgs.GetFlg != 1)
                    {
                        int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FEllipseArc);
                        this.mcolDataID.Add(intID);
                    }
                    robjArgs.outHeight = dblFillDim1 * 2;
                    robjArgs.outWidth = dblNameL + (dblFillDim1 * 2);
                    break;
            }
            if (robjArgs.GetFlg != 1)
            {
                FText FText = new FText();
                FText.Pos = robjArgs.Pos;
                FText.Text.Value = robjArgs.Name;
                FText.TStyleID = mintTStyleID;
                FText.Angle = robjArgs.Angle;
                FText.TextPos = DocumentEnums.TextPos.CenterCenter;
                if (robjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref robjArgs.Pos, robjArgs.Angle, ref FText.Pos);
                }
                int intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }
        }
        /// <summary>
        /// Draws a beam label: vstrMark centred at vusrCPos, a rectangle around it, and a leader of
        /// length vdblHigeLen. The leader leaves the bottom edge when vintLinePo is 0 and the top
        /// edge otherwise. All parts are rotated about vusrCPos by the folded angle.
        /// </summary>
        public void Beam(zDL_Point vusrCPos, string vstrMark, double vdblAngle, int vintLinePo, double vdblHigeLen)
        {
            this.mcolDataID.Clear();
            //デフォルト文字サイズ
            TStyle objTStyle;
            this.mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out objTStyle);

            //角度を0～360に収める
            bool blnMinus = false;
            if (vdblAngle < 0) blnMinus = true;
            // Folds the angle into 0–360: 725 becomes 5, and -30 becomes 30 and then 330.
            vdblAngle = System.Math.Abs(vdblAngle) - (int)(System.Math.Abs(vdblAngle) / 360) * 360;
            if (blnMinus)
            {
                vdblAngle = 360 - vdblAngle;
            }

            //符号文字
            FText FText = new FText();
            FText.TStyleID = this.mintTStyleID;
            FText.Pos = vusrCPos;
            FText.Angle = vdblAngle;
            FText.Text.Value = vstrMark;
            FText.TextPos = DocumentEnums.TextPos.CenterCenter;
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText));

            //枠の大きさ
            double dblFrameW = zSFFont.GetTextWidth(ref objTStyle, " " + vstrMark + " ", mobjDocument.Real.prpScale);
            double dblMargin = zLNPara.Dimension.OFont;
            // OFont is raised to at least 1 before scaling, so the frame always keeps a margin.
            // Frame height is 1.3 style heights plus that margin; for example, height 2.5, OFont
            // 0.5 and scale 1 give 3.25 + 1 = 4.25.
            if (dblMargin < 1)
            {
                dblMargin = 1;
            }
            dblMargin = dblMargin * mobjDocument.Real.prpScale;
            double dblFrameH = objTStyle.Size.Height * 1.3 * mobjDocument.Real.prpScale + dblMargin;

            //ひげ線
            FLine FLine = new FLine();
            FLine.Ps.X = vusrCPos.X;
            if (vintLinePo == 0)
            {
                FLine.Ps.Y = vusrCPos.Y - dblFrameH * 0.5;
                FLine.Pe.Y = FLine.Ps.Y - vdblHigeLen;
            }
            else
            {
                FLine.Ps.Y = vusrCPos.Y + dblFrameH * 0.5;
                FLine.Pe.Y = FLine.Ps.Y + vdblHigeLen;
            }
            FLine.Pe.X = FLine.Ps.X;
            if (vdblAngle != 0)
            {
                zDLCAD.Rotate.Point(ref vusrCPos, vdblAngle, ref FLine.Ps);
                zDLCAD.Rotate.Point(ref vusrCPos, vdblAngle, ref FLine.Pe);
            }
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader, ref FLine));

            //枠線
            FPolyline FPolyline = new FPolyline();
            FPolyline.Pos.Add(new zDL_Point(vusrCPos.X - dblFrameW * 0.5, vusrCPos.Y - dblFrameH * 0.5));
            FPolyline.Pos.Add(new zDL_Point(vusrCPos.X + dblFrameW * 0.5, vusrCPos.Y - dblFrameH * 0.5));
            FPolyline.Pos.Add(new zDL_Point(vusrCPos.X + dblFrameW * 0.5, vusrCPos.Y + dblFrameH * 0.5));
            FPolyline.Pos.Add(new zDL_Point(vusrCPos.X - dblFrameW * 0.5, vusrCPos.Y + dblFrameH * 0.5));
            FPolyline.Pos.Add(new zDL_Point(vusrCPos.X - dblFrameW * 0.5, vusrCPos.Y - dblFrameH * 0.5));
            if (vdblAngle != 0)
            {
                // A list indexer cannot be passed by ref, so each corner is copied to a local,
                // rotated and stored back.
                for (int i = 0; i < FPolyline.Pos.Count; i++)
                {
                    zDL_Point posCorner = FPolyline.Pos[i];
                    zDLCAD.Rotate.Point(ref vusrCPos, vdblAngle, ref posCorner);
                    FPolyline.Pos[i] = posCorner;
                }
            }
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader, ref FPolyline));
        }
        #endregion

        #region 向きの判定
        /// <summary>
        /// Rewraps a section member as a plain member by copying its fields and taking the core
        /// line as BaseLine. It sets InpType to Brace, so the grid-based branch derives orientation
        /// from the line's plan angle instead of a stored VH.
        /// </summary>
        public static void Get_MarkAspect(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.SecMaterial vobj_SecMaterial, out zLNPara.Enums.Mark.Asp renm_Asp, out string rstr_AspText, out int rint_AspEx)
        {
            //断面部材を部材に詰め替える
            zLNSFDLiner.Types.Material objMaterial = new zLNSFDLiner.Types.Material();
            zLNSFDLiner.Types.SecMaterial objSecMaterial = new zLNSFDLiner.Types.SecMaterial(vobj_SecMaterial);
            objMaterial.ID = objSecMaterial.ID;
            zLNSFDLiner.Types.MaterialCoord objCoord = new zLNSFDLiner.Types.MaterialCoord(objSecMaterial.Coord);
            objMaterial.BaseLine = objCoord.Core;
            objMaterial.LineKind = objSecMaterial.LineKind;
            objMaterial.Coord = objSecMaterial.Coord;
            objMaterial.Pair = objSecMaterial.Pair;
            objMaterial.Parts = objSecMaterial.Parts;
            objMaterial.Set = objSecMaterial.Set;
            objMaterial.Length = objSecMaterial.Length;
            objMaterial.Attribute = new zLNSFDLiner.Types.AttributeInfo(objSecMaterial.Attribute);
            objMaterial.MatName = objSecMaterial.MatName;
            objMaterial.Name = objSecMaterial.Name;
            objMaterial.InpType = zLNSFDLiner.Enums.InpType.Brace;
            Get_MarkAspect(vobj_zLNSFDLiner, ref objMaterial, out renm_Asp, out rstr_AspText, out rint_AspEx);
        }
        /// <summary>
        /// Decides the side label for a straight member. Outputs start as the configured side,
        /// empty text and 0, and are returned unchanged when Asp is None or the member is not
        /// straight. With AspType Key, the label is the name of a grid street crossing the member's
        /// street near one end, and rint_AspEx is that street's ID. Otherwise the label is a
        /// compass character chosen from Get_MaterialAspect, and rint_AspEx is the aspect's numeric
        /// value.
        /// </summary>
        public static void Get_MarkAspect(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material vobj_Material, out zLNPara.Enums.Mark.Asp renm_Asp, out string rstr_AspText, out int rint_AspEx)
        {
            zDL_Point posMid = new zDL_Point();
            renm_Asp = zLNPara.Mark.Asp;
            rstr_AspText = "";
            rint_AspEx = 0;
            if (zLNPara.Mark.Asp == zLNPara.Enums.Mark.Asp.None) return;
            if (vobj_Material.LineKind != zLNSFDLiner.Enums.MaterialCoordKind.Straight) return;

            zLNSFDLiner.Types.Material objMaterial = vobj_Material;
            if (zLNPara.Mark.AspType == zLNPara.Enums.Mark.AspType.Key)
            {
                //通り符号で向きを決める
                List<zLNSFDLiner.Types.Street> colStreet = new List<zLNSFDLiner.Types.Street>();
                zDL_Point vecMaterial = new zDL_Point();
                zLNSFDLiner.Types.MaterialCoord objCoord = (zLNSFDLiner.Types.MaterialCoord)objMaterial.Coord;
                zDL_Line objLine = new zDL_Line();
                // The member core is projected to the XY plane; its midpoint and unit direction
                // drive the street search.
                Geometry3D.Conv.Point3DTo2D(ref objCoord.Core.Ps, Geometry3D.enm.ConvPlane.XY, ref objLine.Ps);
                Geometry3D.Conv.Point3DTo2D(ref objCoord.Core.Pe, Geometry3D.enm.ConvPlane.XY, ref objLine.Pe);
                zDLCAD.MidPos.Line(ref objLine.Ps, ref objLine.Pe, ref posMid);
                zDLCAD.Vector.LineUnit(ref objLine.Ps, ref objLine.Pe, ref vecMaterial);

                zLNSFDLiner.Enums.MaterialGirderVH enmVH = objMaterial.VH;
                // Braces, wall members and arches take their orientation from the projected line's
                // angle instead of the stored VH.
                if (objMaterial.InpType == zLNSFDLiner.Enums.InpType.Brace
                    || objMaterial.InpType == zLNSFDLiner.Enums.InpType.WallMaterial
                    || objMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                {
                    enmVH = GetGirderOrientation(objLine);
                }

                //寸法通りを集める
                for (int i = 0; i < vobj_zLNSFDLiner.Count_DimStreet; i++)
                {
                    zLNSFDLiner.Types.DimStreet objDimStreet;
                    zLNSFDLiner.Types.Street objStreet;
                    // Each dimension street is copied, and the copy's Lines.Pc is overwritten with
                    // the street's unit direction; the angle checks below read the direction from
                    // Pc.
                    if (vobj_zLNSFDLiner.Get_DimStreet(zLNSFDLiner.Enums.IDKind.Index, i, out objDimStreet)
                        && vobj_zLNSFDLiner.Get_Street(zLNSFDLiner.Enums.IDKind.ID, objDimStreet.StreetID, out objStreet))
                    {
                        zLNSFDLiner.Types.Street objCopy = new zLNSFDLiner.Types.Street(objStreet);
                        zDLCAD.Vector.LineUnit(ref objCopy.Lines.Ps, ref objCopy.Lines.Pe, ref objCopy.Lines.Pc);
                        colStreet.Add(objCopy);
                    }
                }
                // With no dimension streets there is nothing to name, so the empty defaults are
                // returned.
                if (colStreet.Count == 0) return;

                // Streets are ordered by Group and then by Kind, so the first match below comes
                // from the lowest group.
                colStreet.Sort((A, B) => A.Group != B.Group ? (A.Group < B.Group ? -1 : 1) : (A.Kind != B.Kind ? (A.Kind < B.Kind ? -1 : 1) : 0));

                //部材の向きに合う通りを探す
                int intIndex = int.MinValue;
                // Vertical members take the first XLine street, and every other orientation takes
                // the first YLine street.
                for (int i = 0; i < colStreet.Count; i++)
                {
                    switch (enmVH)
                    {
                        case zLNSFDLiner.Enums.MaterialGirderVH.Vertical_Plus:
                        case zLNSFDLiner.Enums.MaterialGirderVH.Vertical_Minus:
                            if (colStreet[i].Kind == zLNSFDLiner.Enums.StreetKind.XLine) intIndex = i;
                            break;
                        default:
                            if (colStreet[i].Kind == zLNSFDLiner.Enums.StreetKind.YLine) intIndex = i;
                            break;
                    }
                    if (intIndex > int.MinValue) break;
                }
                // This fallback runs when no street has the wanted kind. Candidates are streets
                // whose perpendicular foot from the member midpoint lies on the street within
                // 0.001 and whose direction is within 45° of the member. The closest candidate
                // wins, provided its angle is no more than 0.1° worse than the best so far. If
                // none qualifies, the street with the smallest perpendicular distance is used.
                if (intIndex == int.MinValue)
                {
                    //近い通りを探す
                    double dblMinDis = double.MaxValue;
                    int intNearest = 0;
                    double dblBestDis = double.MaxValue;
                    double dblBestAngle = 360;
                    for (int i = 0; i < colStreet.Count; i++)
                    {
                        double dblDis = zDLCAD.Distance.Vertical(ref posMid, ref colStreet[i].Lines.Ps, ref colStreet[i].Lines.Pe);
                        if (dblDis < dblMinDis)
                        {
                            intNearest = i;
                            dblMinDis = dblDis;
                        }
                        zDL_Point posCross = new zDL_Point();
                        zDLCAD.Cross.PointToLine(ref posMid, ref colStreet[i].Lines.Ps, ref colStreet[i].Lines.Pe, ref posCross);
                        if (zDLCAD.Check.PointOnLine(ref posCross, ref colStreet[i].Lines.Ps, ref colStreet[i].Lines.Pe, 0.001))
                        {
                            double dblAngle = zDLCAD.Conv.DEG90to90(zDLCAD.Angle.Vector2(ref vecMaterial, ref colStreet[i].Lines.Pc));
                            dblAngle = System.Math.Abs(dblAngle);
                            if (dblAngle <= 45 && dblDis < dblBestDis)
                            {
                                if (dblBestDis == double.MaxValue || dblAngle <= dblBestAngle + 0.1)
                                {
                                    intIndex = i;
                                    dblBestAngle = dblAngle;
                                    dblBestDis = dblDis;
                                }
                            }
                        }
                    }
                    if (intIndex == int.MinValue) intIndex = intNearest;
                }

                //交差する通りの両端を求める
                zLNSFDLiner.Types.Street[] objSide = new zLNSFDLiner.Types.Street[3];
                objSide[0] = new zLNSFDLiner.Types.Street();
                List<int> colKeyplanID;
                List<int> colCrossID;
                // The key-grid ID list is scanned from both ends by the two loops below.
                vobj_zLNSFDLiner.Get_StreetOnKeyGrid(colStreet[intIndex].ID, out colKeyplanID, out colCrossID);
                zLNSFDLiner.Types.Keyplan objKeyplan;
                zLNSFDLiner.Types.Street objCross;
                //先頭側
                for (int i = 0; i < colKeyplanID.Count; i++)
                {
                    if (!vobj_zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.ID, colKeyplanID[i], out objKeyplan)) continue;
                    if (objKeyplan.StreetID1 == colStreet[intIndex].ID) objSide[0].ID = objKeyplan.StreetID2;
                    else if (objKeyplan.StreetID2 == colStreet[intIndex].ID) objSide[0].ID = objKeyplan.StreetID1;
                    else continue;
                    if (vobj_zLNSFDLiner.Get_Street(zLNSFDLiner.Enums.IDKind.ID, objSide[0].ID, out objCross)
                        && objCross.Type == zLNSFDLiner.Enums.StreetType.Real
                        && objCross.Name.Length > 0 && objCross.Name.Substring(0, 1) != "*")
                    {
                        objSide[1] = new zLNSFDLiner.Types.Street(objCross);
                        break;
                    }
                }
                //末尾側
                for (int i = colKeyplanID.Count - 1; i >= 0; i--)
                {
                    if (!vobj_zLNSFDLiner.Get_Keyplan(zLNSFDLiner.Enums.IDKind.ID, colKeyplanID[i], out objKeyplan)) continue;
                    if (objKeyplan.StreetID1 == colStreet[intIndex].ID) objSide[0].ID = objKeyplan.StreetID2;
                    else if (objKeyplan.StreetID2 == colStreet[intIndex].ID) objSide[0].ID = objKeyplan.StreetID1;
                    else continue;
                    if (vobj_zLNSFDLiner.Get_Street(zLNSFDLiner.Enums.IDKind.ID, objSide[0].ID, out objCross)
                        && objCross.Type == zLNSFDLiner.Enums.StreetType.Real
                        && objCross.Name.Length > 0 && objCross.Name.Substring(0, 1) != "*")
                    {
                        objSide[2] = new zLNSFDLiner.Types.Street(objCross);
                        break;
                    }
                }
                //部材と通りの向きが逆の場合は入れ替える
                if (90 <= zDLCAD.Angle.Vector2(ref vecMaterial, ref colStreet[intIndex].Lines.Pc))
                {
                    CommonUtil.Swap<zLNSFDLiner.Types.Street>(ref objSide[1], ref objSide[2]);
                }
                zLNSFDLiner.Types.Street objResult;
                if (zLNPara.Mark.Asp == zLNPara.Enums.Mark.Asp.Left)
                {
                    objResult = objSide[1];
                }
                else
                {
                    objResult = objSide[2];
                }
                // When no qualifying crossing exists on the chosen end, the text is empty and the
                // ID is 0.
                if (objResult == null)
                {
                    rstr_AspText = "";
                    rint_AspEx = 0;
                    return;
                }
                rstr_AspText = objResult.Name;
                rint_AspEx = objResult.ID;
                return;
            }

            //方位で向きを決める
            bool blnLeft;
            // Point mode asks Get_MaterialAspect for the configured side. Every other mode reports
            // Right and asks for the right-hand aspect, then may switch to Left below.
            if (zLNPara.Mark.AspType == zLNPara.Enums.Mark.AspType.Point)
            {
                blnLeft = (zLNPara.Mark.Asp == zLNPara.Enums.Mark.Asp.Left);
            }
            else
            {
                renm_Asp = zLNPara.Enums.Mark.Asp.Right;
                blnLeft = false;
            }
            zLNSFDLiner.Enums.MaterialAspect enmAspect = vobj_zLNSFDLiner.Get_MaterialAspect(ref objMaterial, ref zLNPara.Mark, blnLeft);
            if (zLNPara.Mark.AspType == zLNPara.Enums.Mark.AspType.Point)
            {
                switch (enmAspect)
                {
                    case zLNSFDLiner.Enums.MaterialAspect.North:
                        rstr_AspText = "北";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.West:
                        rstr_AspText = "西";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.South:
                        rstr_AspText = "南";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.East:
                        rstr_AspText = "東";
                        break;
                    default:
                        rstr_AspText = "";
                        break;
                }
            }
            else if (zLNPara.Mark.AspType == zLNPara.Enums.Mark.AspType.EastorSouth)
            {
                // EastorSouth folds the four aspects onto east or south: West prints the east
                // character and North the south character, and both set renm_Asp to Left.
                switch (enmAspect)
                {
                    case zLNSFDLiner.Enums.MaterialAspect.East:
                        rstr_AspText = "東";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.West:
                        rstr_AspText = "東";
                        renm_Asp = zLNPara.Enums.Mark.Asp.Left;
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.North:
                        rstr_AspText = "南";
                        renm_Asp = zLNPara.Enums.Mark.Asp.Left;
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.South:
                        rstr_AspText = "南";
                        break;
                    default:
                        rstr_AspText = "";
                        break;
                }
            }
            else
            {
                // Any other mode folds onto east or north in the same way: South prints the north
                // character, and West prints east, each with Left.
                switch (enmAspect)
                {
                    case zLNSFDLiner.Enums.MaterialAspect.East:
                        rstr_AspText = "東";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.West:
                        rstr_AspText = "東";
                        renm_Asp = zLNPara.Enums.Mark.Asp.Left;
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.North:
                        rstr_AspText = "北";
                        break;
                    case zLNSFDLiner.Enums.MaterialAspect.South:
                        rstr_AspText = "北";
                        renm_Asp = zLNPara.Enums.Mark.Asp.Left;
                        break;
                    default:
                        rstr_AspText = "";
                        break;
                }
            }
            // The aspect's numeric value is returned even when the text stays empty.
            rint_AspEx = (byte)enmAspect;
        }
        /// <summary>
        /// Same as the five-argument overload but discards the numeric result.
        /// </summary>
        public static void Get_MarkAspect(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.SecMaterial vobj_SecMaterial, out zLNPara.Enums.Mark.Asp renm_Asp, out string rstr_AspText)
        {
            int intAspEx;
            Get_MarkAspect(vobj_zLNSFDLiner, ref vobj_SecMaterial, out renm_Asp, out rstr_AspText, out intAspEx);
        }
        /// <summary>
        /// Same as the five-argument overload but discards the numeric result.
        /// </summary>
        public static void Get_MarkAspect(zLNSFDLiner vobj_zLNSFDLiner, ref zLNSFDLiner.Types.Material vobj_Material, out zLNPara.Enums.Mark.Asp renm_Asp, out string rstr_AspText)
        {
            int intAspEx;
            Get_MarkAspect(vobj_zLNSFDLiner, ref vobj_Material, out renm_Asp, out rstr_AspText, out intAspEx);
        }
        /// <summary>
        /// Classifies a plan line by its angle in degrees: within 45° of 0 is Horizon_Plus, of 180
        /// Horizon_Minus, of 90 Vertical_Plus, and otherwise Vertical_Minus. The 1e-05 slack and
        /// the test order give the exact diagonals to the horizontal classes: 45 and 315 are
        /// Horizon_Plus, and 135 and 225 are Horizon_Minus. For example, 100 is Vertical_Plus and
        /// 260 is Vertical_Minus.
        /// </summary>
        public static zLNSFDLiner.Enums.MaterialGirderVH GetGirderOrientation(zDL_Line vobjLineXY)
        {
            zLNSFDLiner.Enums.MaterialGirderVH enmVH;
            double dblAngle = zDLCAD.Angle.Line(ref vobjLineXY.Ps, ref vobjLineXY.Pe);
            if (dblAngle + 1e-05 >= 315 || dblAngle - 1e-05 <= 45)
            {
                enmVH = zLNSFDLiner.Enums.MaterialGirderVH.Horizon_Plus;
            }
            else if (dblAngle + 1e-05 >= 135 && dblAngle - 1e-05 <= 225)
            {
                enmVH = zLNSFDLiner.Enums.MaterialGirderVH.Horizon_Minus;
            }
            else if (dblAngle + 1e-05 >= 45 && dblAngle - 1e-05 <= 135)
            {
                enmVH = zLNSFDLiner.Enums.MaterialGirderVH.Vertical_Plus;
            }
            else
            {
                enmVH = zLNSFDLiner.Enums.MaterialGirderVH.Vertical_Minus;
            }
            return enmVH;
        }
        #endregion
    }
}
