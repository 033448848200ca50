/*
 * Draws detail and section annotations into the same document as the other drawing methods: a key
 * plan mark with optional side circles, a section cut symbol on a given line, and a compact
 * section label whose size can be queried without drawing. Each method clears the shared ID list
 * and records every ID it adds. Sizes come from the main text style, and entities go under the
 * geometry, main text and secondary text headers.
 */
using System;
using System.Windows.Forms;

using Geometry;
using SteelFrame;
using DocumentEnums = SteelFrame.DrawingDocument.DocumentEnums;
using FArc2 = SteelFrame.DrawingDocument.DocumentTypes.FArc2;
using FLine = SteelFrame.DrawingDocument.DocumentTypes.FLine;
using FText = SteelFrame.DrawingDocument.DocumentTypes.FText;
using TStyle = SteelFrame.DrawingDocument.DocumentTypes.TStyle;

namespace LN
{
    partial class zLNMark
    {
        /// <summary>
        /// Draws a key plan mark hanging Leng below Pos: a line from Pos down to the top of a
        /// circle, MName centred in the circle, and optional side circles at 0.8 of the main radius
        /// holding LName and RName. Each side circle is joined to the main circle by a line. Flg
        /// records which names exist: 1 left only, 2 both, 3 right only, 0 neither.
        /// </summary>
        public void KeyplanRen(ref zLNMark.ArgTypes.KeyplanRenArgs vobjArgs)
        {
            this.mcolDataID.Clear();
            double dblScale = 0.8;
            byte Flg = 0;
            if (vobjArgs.LName.Length != 0 && vobjArgs.RName.Length != 0) Flg = 2;
            else if (vobjArgs.LName.Length != 0) Flg = 1;
            else if (vobjArgs.RName.Length != 0) Flg = 3;
            double dblMDia = zLNPara.KeyPlan.MDia * mobjDocument.Real.prpScale * 0.5;
            double dblSDia = dblMDia * dblScale;
            // Circle centre Y before rotation; every part is laid out hanging straight down and
            // then rotated about Pos by Angle.
            double dblPosY = vobjArgs.Pos.Y - vobjArgs.Leng;
            //キープランの線
            FLine FLine = new FLine();
            FLine.Ps = vobjArgs.Pos;
            FLine.Pe.X = FLine.Ps.X;
            FLine.Pe.Y = dblPosY + dblMDia;
            if (vobjArgs.Angle != 0)
            {
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Ps);
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Pe);
            }
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader, ref FLine));
            //キープランの丸
            FArc2 FArc = new FArc2();
            FArc.Pc.X = vobjArgs.Pos.X;
            FArc.Pc.Y = dblPosY;
            FArc.R = dblMDia;
            if (vobjArgs.Angle != 0) zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FArc.Pc);
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader, ref FArc));
            // The text angle is folded into 0–360 as in Beam (for example, -30 becomes 330) and
            // then reduced by whole quarter turns so the text stays near horizontal. Rotating
            // points by the folded angle matches the raw rotation used for the geometry above.
            System.Nullable<double> _Angle = vobjArgs.Angle;
            //文字
            FText FText = new FText();
            if (_Angle != 0)
            {
                bool Ns = false;
                if (System.Math.Sign(_Angle.Value) == -1) Ns = true;
                _Angle = System.Math.Abs(_Angle.Value) % 360;
                if (Ns)
                {
                    _Angle = 360 - _Angle;
                }
                FText.Angle = _Angle.Value;
                if (45 <= FText.Angle && FText.Angle < 135)
                {
                    FText.Angle = FText.Angle - 90;
                }
                else if (135 <= FText.Angle && FText.Angle < 225)
                {
                    FText.Angle = FText.Angle - 180;
                }
                else if (225 <= FText.Angle && FText.Angle < 315)
                {
                    FText.Angle = FText.Angle - 270;
                }
            }
            FText.Pos.X = vobjArgs.Pos.X;
            FText.Pos.Y = dblPosY;
            FText.Text.Value = vobjArgs.MName;
            FText.TextPos = DocumentEnums.TextPos.CenterCenter;
            FText.TStyleID = this.mintTStyleID;
            if (_Angle != 0)
            {
                zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FText.Pos);
            }
            // Left and Right add or subtract a quarter turn; this applies even when Angle is zero.
            if (vobjArgs.TextDirect == MarkEnums.Keyplan_TextDirect.Left) { FText.Angle = FText.Angle + 90; }
            else if (vobjArgs.TextDirect == MarkEnums.Keyplan_TextDirect.Right) { FText.Angle = FText.Angle - 90; }
            this.mcolDataID.Add(mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText));
            //左右丸系作成
            if (Flg == 1 || Flg ==2)
            {
                // Side circle centres sit 200 plus both radii from Pos, leaving an unscaled gap of
                // 200 between the circles. The joining line runs from the main circle's edge to
                // the side circle's edge.
                FArc2 FArcL = new FArc2();
                FArcL.Pc.X = vobjArgs.Pos.X - 200 - dblMDia - dblSDia;
                FArcL.Pc.Y = dblPosY;
                FArcL.R = dblSDia;
                // The main label's FText variable is reused, so the reduced angle carries over
                // while position, value and style switch to the side label with the secondary
                // style.
                FText.Pos.X = FArcL.Pc.X;
                FText.Pos.Y = dblPosY;
                FText.Text.Value = vobjArgs.LName;
                FText.TStyleID = this.mintTStyleID_Sub;
                FLine FLineL = new FLine();
                FLineL.Ps.X = vobjArgs.Pos.X - dblMDia;
                FLineL.Ps.Y = dblPosY;
                FLineL.Pe.X = FArcL.Pc.X + dblSDia;
                FLineL.Pe.Y = FLineL.Ps.Y;
                if (_Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FArcL.Pc);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FText.Pos);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FLineL.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FLineL.Pe);
                }
                int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FArcL);
                this.mcolDataID.Add(intID);
                intID = mobjDocument.Real.Add(ref this.mobjHeader_TextSub, ref FText);
                this.mcolDataID.Add(intID);
                intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLineL);
                this.mcolDataID.Add(intID);
            }
            if (Flg == 3 || Flg == 2)
            {
                FArc2 FArcR = new FArc2();
                FArcR.Pc.X = vobjArgs.Pos.X + 200 + dblMDia + dblSDia;
                FArcR.Pc.Y = dblPosY;
                FArcR.R = dblSDia;
                FText.Pos.X = FArcR.Pc.X;
                FText.Pos.Y = dblPosY;
                FText.Text.Value = vobjArgs.RName;
                FText.TStyleID = this.mintTStyleID_Sub;
                FLine FLineR = new FLine();
                FLineR.Ps.X = vobjArgs.Pos.X + dblMDia;
                FLineR.Ps.Y = dblPosY;
                FLineR.Pe.X = FArcR.Pc.X - dblSDia;
                FLineR.Pe.Y = FLineR.Ps.Y;
                if (_Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FArcR.Pc);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FText.Pos);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FLineR.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, _Angle.Value, ref FLineR.Pe);
                }
                int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FArcR);
                this.mcolDataID.Add(intID);
                intID = mobjDocument.Real.Add(ref this.mobjHeader_TextSub, ref FText);
                this.mcolDataID.Add(intID);
                intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLineR);
                this.mcolDataID.Add(intID);
            }
        }
        /// <summary>
        /// Draws a section cut symbol on Line: the section line itself, a cut line at Pe 1.4 style
        /// heights long, a stroke from the cut line's tip 0.8 style heights long, and a circle
        /// holding Name placed further out. LR 1 puts the cut and circle on the negative offset
        /// side, and any other value on the positive side. SecFlag 1 omits only the circle; its
        /// text is still added.
        /// </summary>
        public void Section(ref zLNMark.ArgTypes.SectionArgs vobjArgs)
        {
            this.mcolDataID.Clear();

            //デフォルト文字サイズ
            TStyle objTStyle = new TStyle();
            this.mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out objTStyle);
            double dblRCir_H = objTStyle.Size.Height * 0.8 * mobjDocument.Real.prpScale;
            //断面線の作成
            FLine FLine = new FLine(ref vobjArgs.Line);
            int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID);
            //切り口線の作成
            zDL_Line L1 = new zDL_Line();
            L1.Ps = vobjArgs.Line.Pe;
            //切り口線は長い形状にする
            double dblLenght = objTStyle.Size.Height * 1.4 * mobjDocument.Real.prpScale;
            if (vobjArgs.LR != 1)
            {
                // LR 1 negates the offset, so the cut line goes to the other side of the section
                // line.
                zDLCAD.Move.PointOnLineV(dblLenght, ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe, ref vobjArgs.Line.Pe, ref L1.Pe);
            }
            else
            {
                zDLCAD.Move.PointOnLineV(-dblLenght, ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe, ref vobjArgs.Line.Pe, ref L1.Pe);
            }
            FLine.Ps = L1.Ps;
            FLine.Pe = L1.Pe;
            intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID);
            //切り口線の先から断面線方向に伸ばす線の作成
            L1.Ps = L1.Pe;
            zDLCAD.Move.PointOnLineH(dblRCir_H, ref vobjArgs.Line.Pe, ref vobjArgs.Line.Ps, ref L1.Pe);
            FLine.Ps = L1.Ps;
            FLine.Pe = L1.Pe;
            intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
            this.mcolDataID.Add(intID);
            //符号円作成
            FArc2 FArc = new FArc2();
            zDL_Point posCir = new zDL_Point();
            //横に伸ばした後、線から離れ、線に直行線に位置を取る
            zDLCAD.Move.PointOnLineHEx(dblRCir_H * 1.5, ref vobjArgs.Line.Pe, ref vobjArgs.Line.Ps, ref L1.Pe, ref posCir);
            // The circle centre is offset from posCir by the radius plus a quarter style height;
            // for example, height 2.5 at scale 1 gives radius 2 and offset 2.625.
            double dblDistR = dblRCir_H + (objTStyle.Size.Height * 0.25 * mobjDocument.Real.prpScale);
            if (vobjArgs.LR != 1)
            {
                zDLCAD.Move.PointOnLineV(dblDistR, ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe, ref posCir, ref FArc.Pc);
            }
            else
            {
                zDLCAD.Move.PointOnLineV(-dblDistR, ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe, ref posCir, ref FArc.Pc);
            }
            FArc.R = System.Math.Abs(dblRCir_H);
            if (vobjArgs.SecFlag != 1)
            {
                intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FArc);
                this.mcolDataID.Add(intID);
            }

            // 番号文字作成
            FText FText = new FText();
            FText.Pos = FArc.Pc;
            FText.Text.Value = vobjArgs.Name;
            FText.TStyleID = this.mintTStyleID;
            //線の角度取得
            FText.Angle = zDLCAD.Angle.Line(ref vobjArgs.Line.Ps, ref vobjArgs.Line.Pe);
            if (vobjArgs.LR != 1) FText.Angle = FText.Angle - 180;
            //文字方向の特別設定
            if (vobjArgs.TypeTextAngle == 1) FText.Angle = vobjArgs.TextAngle;
            else if (vobjArgs.TypeTextAngle == 2) FText.Angle = FText.Angle + vobjArgs.TextAngle;

            FText.TextPos = DocumentEnums.TextPos.CenterCenter;

            intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
            this.mcolDataID.Add(intID);
        }
        /// <summary>
        /// Builds a section label centred on Pos and reports its size in outHeight and outWidth;
        /// with GetFlg 1 it returns after sizing and adds nothing. Type1 and Type4 draw a base line
        /// with a circle holding Name at the left end and the word SEC at the right. Other styles
        /// draw Name, as 'N-N' for Type2 and Type3, above a base line as wide as the padded text.
        /// Angle rotates the parts about Pos.
        /// </summary>
        public void Section2(ref zLNMark.ArgTypes.Section2Args vobjArgs)
        {
            this.mcolDataID.Clear();

            //デフォルト文字サイズ
            TStyle objTStyle = new TStyle();
            mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out objTStyle);
            double dblText_H = objTStyle.Size.Height * mobjDocument.Real.prpScale;
            double dblRCir_H = objTStyle.Size.Height * 0.8 * mobjDocument.Real.prpScale;
            if (vobjArgs.SecStyle == zLNPara.Enums.Detail.SecStyle.Type1 || vobjArgs.SecStyle == zLNPara.Enums.Detail.SecStyle.Type4)
            {
                FArc2 FArc = new FArc2();
                FArc.R = dblText_H * 0.8;//余白半径
                //文字幅取得
                double dblText_W = zSFFont.GetTextWidth(ref objTStyle, "SEC", mobjDocument.Real.prpScale);
                //文字周囲余白分
                double dblTotalWidth = dblText_W + (dblRCir_H + FArc.R) * 2;

                zDL_Line L1 = new zDL_Line();
                L1.Ps.X = vobjArgs.Pos.X - dblTotalWidth * 0.5;
                L1.Ps.Y = vobjArgs.Pos.Y;
                L1.Pe.X = vobjArgs.Pos.X + dblTotalWidth * 0.5;
                L1.Pe.Y = L1.Ps.Y;

                FArc.Pc.X = L1.Ps.X + FArc.R;//半径をいれて位置補正
                FArc.Pc.Y = L1.Ps.Y + FArc.R + dblText_H * 0.1;//半径をいれて位置補正

                // Height is the circle's top above the line, 2R + 0.1 text height; for example, 4
                // + 0.25 = 4.25.
                vobjArgs.outHeight = FArc.Pc.Y + FArc.R - L1.Ps.Y;
                vobjArgs.outWidth = dblTotalWidth;

                // GetFlg 1 stops here with only the size outputs set.
                if (vobjArgs.GetFlg == 1) return;

                //断面線の作成
                FLine FLine = new FLine(ref L1);
                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Pe);
                }
                int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
                this.mcolDataID.Add(intID);

                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Pe);
                }
                // 丸作成
                if (vobjArgs.SecFlag != 1)
                {
                    intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FArc);
                    this.mcolDataID.Add(intID);
                }
                // 番号文字作成
                FText FText = new FText();
                FText.Pos = FArc.Pc;
                FText.Text.Value = vobjArgs.Name;
                FText.TStyleID = this.mintTStyleID;
                FText.TextPos = DocumentEnums.TextPos.CenterCenter;

                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FText.Pos);
                    FText.Angle = vobjArgs.Angle;
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);

                // SEC is centred one circle radius in from the right end, at the circle's height,
                // reusing the name text object.
                FText.Pos.X = L1.Pe.X - dblRCir_H - dblText_W * 0.5;
                FText.Pos.Y = FArc.Pc.Y;
                FText.Text.Value = "SEC";

                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FText.Pos);
                    FText.Angle = vobjArgs.Angle;
                }

                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }
            else
            {

                //文字列設定
                string strMark;
                if (vobjArgs.SecStyle == zLNPara.Enums.Detail.SecStyle.Type2 || vobjArgs.SecStyle == zLNPara.Enums.Detail.SecStyle.Type3)
                {
                    strMark = " " + vobjArgs.Name + "-" + vobjArgs.Name + " ";
                }
                else
                {
                    strMark = " " + vobjArgs.Name + " ";
                }
                double dblText_W = zSFFont.GetTextWidth(ref objTStyle, strMark, mobjDocument.Real.prpScale);

                zDL_Line L1 = new zDL_Line();
                L1.Ps.X = vobjArgs.Pos.X - dblText_W * 0.5;
                L1.Ps.Y = vobjArgs.Pos.Y;
                L1.Pe.X = vobjArgs.Pos.X + dblText_W * 0.5;
                L1.Pe.Y = L1.Ps.Y;

                zDL_Point posText = new zDL_Point();
                posText.X = (L1.Ps.X + L1.Pe.X) * 0.5;//8の文字中心(横方向は中心)
                posText.Y = L1.Ps.Y + (zLNPara.Dimension.OFont * mobjDocument.Real.prpScale);//8の文字中心(縦は上に上がる)


                // Height is the text height plus the scaled OFont gap below it; width is the
                // padded text width, for example of ' 3-3 '.
                vobjArgs.outHeight = dblText_H + (zLNPara.Dimension.OFont * mobjDocument.Real.prpScale);
                vobjArgs.outWidth = dblText_W;

                if (vobjArgs.GetFlg == 1) return;

                //断面線の作成
                FLine FLine = new FLine(ref L1);
                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Ps);
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FLine.Pe);
                }
                int intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FLine);
                this.mcolDataID.Add(intID);
                // 番号文字作成
                FText FText = new FText();
                FText.Pos = posText;
                FText.Text.Value = strMark;
                FText.TStyleID = this.mintTStyleID;
                FText.TextPos = DocumentEnums.TextPos.DownCenter;

                if (vobjArgs.Angle != 0)
                {
                    zDLCAD.Rotate.Point(ref vobjArgs.Pos, vobjArgs.Angle, ref FText.Pos);
                    FText.Angle = vobjArgs.Angle;
                }
                intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                this.mcolDataID.Add(intID);
            }
        }
    }
}
