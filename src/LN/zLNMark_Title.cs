/*
 * Draws a title block: a frame two text heights tall hanging below Pos, the title and scale texts,
 * and optional comment lines below the frame. The layout follows the global Mark.DTitle setting,
 * and the frame width grows with the text measured into it.
 */
using System;

using Geometry;
using SteelFrame;
using DocumentEnums = SteelFrame.DrawingDocument.DocumentEnums;
using FPolyline = SteelFrame.DrawingDocument.DocumentTypes.FPolyline;
using FText = SteelFrame.DrawingDocument.DocumentTypes.FText;
using TStyle = SteelFrame.DrawingDocument.DocumentTypes.TStyle;

namespace LN
{
    partial class zLNMark
    {
        /// <summary>
        /// dblOneW is the title's average character width, or the width of '1' when the title is
        /// empty, and the frame starts two of these wide. Example in Pic mode: a 10-character title
        /// 30 wide gives dblOneW 3 and a frame 36 wide. The scale text then starts 6 to the right
        /// of the title's end.
        /// </summary>
        public void Title(ref zLNMark.ArgTypes.TitleArgs vobjArgs)
        {
            this.mcolDataID.Clear();

            double dblDWT;//欄外タイトルの記号の縦数値
            double dblDWS;//欄外タイトルの枠の横幅
            double dblTitleW;//タイトルの横幅
            double dblTextH;//文字の高

            //文字幅求める
            TStyle ts;
            mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out ts);
            dblTitleW = zSFFont.GetTextWidth(ref ts, vobjArgs.Text_Title, mobjDocument.Real.prpScale);
            dblTextH = ts.Size.Height * mobjDocument.Real.prpScale;
            double dblOneW;
            if (vobjArgs.Text_Title.Length == 0)
            {
                dblOneW = zSFFont.GetTextWidth(ref ts, "1", mobjDocument.Real.prpScale);
            }
            else
            {
                dblOneW = dblTitleW / vobjArgs.Text_Title.Length;
            }
            //コメントあり場合は文字の高を取得しておく。
            double dblTextC = 0;
            // The secondary style height is only read when comments exist; it sets the spacing of
            // the comment lines.
            if (vobjArgs.Text_Comment.Count > 0)
            {
                TStyle ts_c;
                mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID_Sub, out ts_c);
                dblTextC = ts_c.Size.Height * mobjDocument.Real.prpScale;
            }

            //欄外くくり枠タイトルの設定
            dblDWT = dblTextH * 2;
            dblDWS = dblOneW * 2;

            FText FText;
            int intID;
            TStyle objTStyle;
            // Pic writes title and scale as separate texts, while PicScal joins them with a space
            // into one centred text. Any other setting writes no title text and keeps the frame
            // two character widths wide.
            switch (zLNPara.Mark.DTitle)
            {
                case zLNPara.Enums.Mark.DTitle.Pic:
                    //1行目を出す
                    if (vobjArgs.Text_Title.Length > 0)
                    {
                        FText = new FText();
                        FText.Text.Type = DocumentEnums.TextValueType.Value;
                        FText.Text.Value = vobjArgs.Text_Title;
                        FText.TStyleID = this.mintTStyleID;
                        FText.Pos.X = vobjArgs.Pos.X;
                        FText.Pos.Y = vobjArgs.Pos.Y - dblTextH;
                        FText.Angle = 0;
                        FText.TextPos = DocumentEnums.TextPos.CenterCenter;
                        intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                        this.mcolDataID.Add(intID);
                    }

                    //2行目を出す
                    if (vobjArgs.Text_Scale.Length > 0)
                    {
                        FText = new FText();
                        FText.Text.Type = DocumentEnums.TextValueType.Value;
                        FText.Text.Value = vobjArgs.Text_Scale;
                        FText.TStyleID = this.mintTStyleID;
                        FText.Pos.X = vobjArgs.Pos.X + (dblTitleW * 0.5) + (dblOneW * 2);
                        FText.Pos.Y = vobjArgs.Pos.Y - dblTextH;
                        FText.Angle = 0;
                        FText.TextPos = DocumentEnums.TextPos.CenterLeft;
                        intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                        this.mcolDataID.Add(intID);
                    }
                    // In Pic mode the frame grows by the title width only; the scale text is not
                    // measured.
                    dblDWS += dblTitleW;
                    break;
                case zLNPara.Enums.Mark.DTitle.PicScal:
                    if (vobjArgs.Text_Title.Length > 0 || vobjArgs.Text_Scale.Length > 0)
                    {
                        FText = new FText();
                        FText.Text.Type = DocumentEnums.TextValueType.Value;
                        FText.Text.Value = vobjArgs.Text_Title + " " + vobjArgs.Text_Scale;
                        FText.TStyleID = this.mintTStyleID;
                        FText.Pos.X = vobjArgs.Pos.X;
                        FText.Pos.Y = vobjArgs.Pos.Y - dblTextH;
                        FText.Angle = 0;
                        FText.TextPos = DocumentEnums.TextPos.CenterCenter;
                        intID = mobjDocument.Real.Add(ref this.mobjHeader_Text, ref FText);
                        this.mcolDataID.Add(intID);
                        //書きなおしたので文字数も算出しなおし
                        mobjDocument.Real.Get(DocumentEnums.GetArgType.PK, this.mintTStyleID, out objTStyle);
                        // PicScal measures the joined string, including the scale and the space.
                        dblDWS += zSFFont.GetTextWidth(ref objTStyle, FText.Text.Value.ToString(), mobjDocument.Real.prpScale);
                    }
                    break;
            }



            // Comments start one comment height below the frame's bottom at its left edge and step
            // down 1.2 comment heights each. Empty entries add nothing but still use up their
            // line.
            if (vobjArgs.Text_Comment.Count > 0)
            {
                FText = new FText();
                FText.Text.Type = DocumentEnums.TextValueType.Value;
                FText.TStyleID = this.mintTStyleID_Sub;
                FText.Angle = 0;
                FText.TextPos = DocumentEnums.TextPos.CenterLeft;
                FText.Pos.X = vobjArgs.Pos.X - (dblDWS * 0.5);
                FText.Pos.Y = vobjArgs.Pos.Y - dblDWT - (dblTextC);
                for (int i1 = 0; i1 < vobjArgs.Text_Comment.Count; i1++)
                {
                    FText.Text.Value = vobjArgs.Text_Comment[i1];
                    if (vobjArgs.Text_Comment[i1].Length > 0)
                    {
                        intID = mobjDocument.Real.Add(ref this.mobjHeader_TextSub, ref FText);
                        this.mcolDataID.Add(intID);
                    }
                    FText.Pos.Y = FText.Pos.Y - (dblTextC * 1.2);
                }
            }

            //枠線の作成
            FPolyline FPolyline = new FPolyline();
            FPolyline.Pos.Add(new zDL_Point(vobjArgs.Pos.X - (dblDWS * 0.5), vobjArgs.Pos.Y));
            FPolyline.Pos.Add(new zDL_Point(vobjArgs.Pos.X - (dblDWS * 0.5), vobjArgs.Pos.Y - dblDWT));
            FPolyline.Pos.Add(new zDL_Point(vobjArgs.Pos.X + (dblDWS * 0.5), vobjArgs.Pos.Y - dblDWT));
            FPolyline.Pos.Add(new zDL_Point(vobjArgs.Pos.X + (dblDWS * 0.5), vobjArgs.Pos.Y));
            FPolyline.Pos.Add(FPolyline.Pos[0]);
            intID = mobjDocument.Real.Add(ref this.mobjHeader, ref FPolyline);
            this.mcolDataID.Add(intID);

        }
    }
}
