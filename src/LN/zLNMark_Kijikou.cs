/*
 * Loads drawing templates from disk into new DrawingDocument objects and prepares them. One is a
 * symbol rotated and scaled, one is a fit drawing cut down to the single layer matching the
 * configured orientation, and one is a title block whose placeholder texts are filled from a
 * KijikouArgs. Each method returns false when the file name is empty, the file is missing or the
 * read fails, and its output document is only meant to be used when it returns true. Each method
 * finishes with Real.End before returning true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Text;

using Geometry;

using SteelFrame;
using DocumentEnums = SteelFrame.DrawingDocument.DocumentEnums;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using FText = SteelFrame.DrawingDocument.DocumentTypes.FText;
using Layer = SteelFrame.DrawingDocument.DocumentTypes.Layer;
using TStyle = SteelFrame.DrawingDocument.DocumentTypes.TStyle;

namespace LN
{
    partial class zLNMark
    {
        /// <summary>
        /// Reads the Mark.NFile drawing from the master folder, rotates it about the origin by
        /// Mark.NAngle and scales it by vdblScale.
        /// </summary>
        public static bool KitaArrow(out DrawingDocument robjF6x, double vdblScale)
        {
            robjF6x = null;
            if (zLNPara.Mark.NFile.Length == 0) return false;
            //フルパスを作成
            string FullPath = ProjectInfo.Sysp1.Master + zLNPara.Mark.NFile;
            if (!System.IO.File.Exists(FullPath)) return false;
            //ファイルリード
            if (zSFFile.Read(FullPath, ref robjF6x) != zSFFileProc.enm.ReadResult.OK) return false;

            //角度調整
            robjF6x.Transform_Rotate(zLNPara.Mark.NAngle, new zDL_Point());
            //スケール調整
            robjF6x.Transform_Scale(vdblScale, false);
            // prpScale is set after scaling, so size lookups made later on this document use the
            // new scale.
            robjF6x.Real.prpScale = vdblScale;//★相対スケールをいれる

            //再描画
            robjF6x.Real.End();
            return true;
        }
        /// <summary>
        /// Reads the Mark.NFFile drawing and keeps one of its first four layers for the BHFit/BWFit
        /// pair: RG+DN keeps index 0, RG+UP 1, LF+DN 2 and LF+UP 3. The other three layers are
        /// deleted along with their entities. Returns false for any other setting pair.
        /// </summary>
        public static bool LoadFitDrawing(out DrawingDocument robjF6x, double vdblScale)
        {
            //初期化
            robjF6x = null;
            if (zLNPara.Mark.NFFile.Length == 0) return false;
            //フルパスを作成
            string FullPath = ProjectInfo.Sysp1.Master + zLNPara.Mark.NFFile;
            if (!System.IO.File.Exists(FullPath)) return false;
            //ファイルリード
            if (zSFFile.Read(FullPath, ref robjF6x) != zSFFileProc.enm.ReadResult.OK) return false;

            //レイヤが不足している場合はエラーとし、処理中断
            if (robjF6x.Real.Count_Layer < 4) return false;

            //削除レイヤ設定
            System.Collections.Generic.List<int> DelStrID = new System.Collections.Generic.List<int>();
            System.Collections.Generic.List<int> DelLayerID = new System.Collections.Generic.List<int>();
            //フィッティング記号製作用の設定でレイヤを決定
            //バーの方向
            if (zLNPara.BuildFrame.BHFit == zLNPara.Enums.BuildFrame.BHFit.RG
                && zLNPara.BuildFrame.BWFit == zLNPara.Enums.BuildFrame.BWFit.DN)
            {
                DelStrID.Add(1); DelStrID.Add(2); DelStrID.Add(3);
            }
            else if (zLNPara.BuildFrame.BHFit == zLNPara.Enums.BuildFrame.BHFit.RG
                && zLNPara.BuildFrame.BWFit == zLNPara.Enums.BuildFrame.BWFit.UP)
            {
                DelStrID.Add(0); DelStrID.Add(2); DelStrID.Add(3);
            }
            else if (zLNPara.BuildFrame.BHFit == zLNPara.Enums.BuildFrame.BHFit.LF
                && zLNPara.BuildFrame.BWFit == zLNPara.Enums.BuildFrame.BWFit.DN)
            {
                DelStrID.Add(0); DelStrID.Add(1); DelStrID.Add(3);
            }
            else if (zLNPara.BuildFrame.BHFit == zLNPara.Enums.BuildFrame.BHFit.LF
                && zLNPara.BuildFrame.BWFit == zLNPara.Enums.BuildFrame.BWFit.UP)
            {
                DelStrID.Add(0); DelStrID.Add(1); DelStrID.Add(2);
            }
            else
            {
                return false;
            }
            Layer obj_Layer;
            // Layer positions are turned into layer IDs because the deletes below work by primary
            // key.
            for (int i = 0; i < DelStrID.Count; i++)
            {
                bool _blnGet = robjF6x.Real.Get(DocumentEnums.GetArgType.index, DelStrID[i], out obj_Layer);
                if (_blnGet)
                {
                    DelLayerID.Add(obj_Layer.ID);
                }
            }

            //指定レイヤのオブジェクトを消去する
            FHeader FHeader = new FHeader();
            // Entities on the chosen layers are deleted first, then the layers themselves.
            for (int i = 0; i < robjF6x.Real.Count_Header; i++)
            {
                bool blnGet = robjF6x.Real.Get(DocumentEnums.GetArgType.index, i, ref FHeader);
                if (blnGet && DelLayerID.Contains(FHeader.LayerID))
                {
                    robjF6x.Real.Delete(DocumentEnums.Type.OldUnknown_Header, DocumentEnums.GetArgType.PK, FHeader.ID);
                }
            }
            //指定レイヤを削除する
            for (int i = 0; i < DelLayerID.Count; i++)
            {
                robjF6x.Real.Delete(DocumentEnums.Type.Layer, DocumentEnums.GetArgType.PK, DelLayerID[i]);
            }

            //スケール調整
            robjF6x.Transform_Scale(vdblScale, true);

            //再描画
            robjF6x.Real.End();
            return true;
        }

        /// <summary>
        /// Reads the template at vobjArgs.FullPath, scales it, then rewrites every plain-value text
        /// that contains '/'. A /DATE or /DATEDR marker is handled first, then each placeholder key
        /// from Get_ArgsList. A text that ends up empty is deleted, a changed one is written back
        /// with Edit, and others stay as they are. Exceptions from date formatting reach the
        /// caller.
        /// </summary>
        public static bool FillTitleBlockFields(ref zLNMark.ArgTypes.KijikouArgs vobjArgs, out DrawingDocument robjF6x, double vdblScale, bool vblnCharScale)
        {
            robjF6x = null;
            if (vobjArgs.FullPath.Length == 0) return false;
            //フルパスを作成
            string FullPath = vobjArgs.FullPath;
            if (!System.IO.File.Exists(FullPath)) return false;
            //ファイルリード
            if (zSFFile.Read(FullPath, ref robjF6x) != zSFFileProc.enm.ReadResult.OK) return false;

            //指定文字列を切り替え（決められた文字列のみが置換する）
            Dictionary<string, string> colArgs = new Dictionary<string, string>();
            // Get_ArgsList replaces colArgs with a new table, so the empty dictionary created here
            // is not used.
            vobjArgs.Get_ArgsList(ref colArgs);

            //サイズを調整
            robjF6x.Transform_Scale(vdblScale, vblnCharScale);


            //文字を切り替え
            FText FText = null;
            for (int i = 0; i < robjF6x.Real.Count_Text; i++)
            {
                bool blnGet = robjF6x.Real.Get(DocumentEnums.GetArgType2.ntype, i, ref FText);
                if (blnGet && FText.Text.Type == DocumentEnums.TextValueType.Value)
                {
                    bool Find = false;
                    //文字取り出し
                    string strBase = (string)FText.Text.Value;
                    //========================================================
                    //指示に対して文字列伸ばし縮め処理
                    //文字サイズ変更指示に対しての処理
                    int Nnii = strBase.IndexOf("/");
                    // Only texts containing a slash can hold a marker; all others are skipped.
                    if (Nnii >= 0)
                    {
                        //差換え用StringBuilder
                        StringBuilder _Text = new StringBuilder();
                        //指示記号のチェック
                        Nnii = strBase.IndexOf("/DATE", StringComparison.OrdinalIgnoreCase);
                        // Text before the marker is kept, and everything after it to the end of
                        // the text becomes the date format. /DATEDR is tested first because it
                        // also contains /DATE, and it uses DATE_Draft instead of DATE.
                        if (Nnii >= 0)
                        {
                            string strFD;//ベースとなる記号
                            string strFH;//置き換え文字
                            DateTime _objDT = new DateTime();
                            //ドラフトの場合を分ける
                            int DRnii = strBase.IndexOf("/DATEDR", StringComparison.OrdinalIgnoreCase);
                            if (DRnii >= 0)
                            {
                                _objDT = vobjArgs.DATE_Draft;
                                _Text.Append(strBase.Substring(0, DRnii));
                                strFD = strBase.Substring(DRnii + 7);
                            }
                            else
                            {
                                _objDT = vobjArgs.DATE;
                                _Text.Append(strBase.Substring(0, Nnii));
                                strFD = strBase.Substring(Nnii + 5);
                            }
                            //日付初期設定(日付に値が入っていない場合）
                            if (_objDT.Year == 1)
                            {
                                _objDT = System.DateTime.Now;
                            }

                            //文字列展開
                            if (strFD.IndexOf("gg") >= 0)
                            {
                                var _objCI = new System.Globalization.CultureInfo("ja-JP", true);
                                _objCI.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
                                try
                                {
                                    strFH = _objDT.ToString(strFD, _objCI);
                                    Find = true;
                                    _Text.Append(strFH);
                                }
                                catch (Exception)
                                {
                                    Find = true;
                                    throw;
                                }
                            }
                            else if (strFD.IndexOf("g") >= 0)
                            {
                                var _objCI = new System.Globalization.CultureInfo("ja-JP", true);
                                _objCI.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
                                try
                                {
                                    strFD = strFD.Replace("g", "gg");
                                    strFH = _objDT.ToString(strFD, _objCI);

                                    Dictionary<int, string> sa = new Dictionary<int, string>();
                                    for (char ch = 'A'; ch <= 'Z'; ch++)
                                    {
                                        int era = _objCI.DateTimeFormat.GetEra(ch.ToString());
                                        if (0 < era)
                                        {
                                            sa.Add(era, ch.ToString());
                                        }
                                    }

                                    string nen = _objDT.ToString("gg", _objCI);
                                    int n = _objCI.DateTimeFormat.Calendar.GetEra(_objDT);
                                    strFH = strFH.Replace(nen, sa[n]);

                                    Find = true;
                                    _Text.Append(strFH);
                                }
                                catch (Exception)
                                {
                                    Find = true;
                                    throw;
                                }
                            }
                            else
                            {
                                // Any other format goes through Visual Basic's Strings.Format.
                                try
                                {
                                    strFH = Strings.Format(_objDT, strFD);
                                    Find = true;
                                    _Text.Append(strFH);
                                }
                                catch (Exception)
                                {
                                    Find = true;
                                    throw;
                                }
                            }
                            strBase = _Text.ToString();
                        }


                        //文言置換
                        foreach (var Temp in colArgs)
                        {

                            Nnii = strBase.IndexOf(Temp.Key, StringComparison.OrdinalIgnoreCase);
                            if (Nnii >= 0)
                            {
                                //差換え用StringBuilder
                                _Text = new StringBuilder();
                                _Text.Append(strBase.Substring(0, Nnii));
                                string strFD = strBase.Substring(Nnii + Temp.Key.Length);

                                //デリミタ判断
                                string Delim = "";
                                if (strFD.Length > 0)
                                {
                                    Delim = strFD.Substring(0, 1);
                                }
                                if (Delim == ":" | Delim == ";")
                                {
                                    Find = true;
                                    _Text.Append(Temp.Value);

                                    //ピッチ取得
                                    TStyle TStyle;
                                    robjF6x.Real.Get(DocumentEnums.GetArgType.PK, FText.TStyleID, out TStyle);
                                    //数値部分取得
                                    strBase = strFD.Substring(1);
                                    double dblL = 0;
                                    int intL = 0;
                                    if (int.TryParse(strBase, out intL))
                                    {
                                        if (Delim == ":")
                                        {
                                            // When the value is already no longer than n, the
                                            // style is kept as it is.
                                            if (intL < _Text.Length)
                                            {
                                                //文字列ピッチ算出
                                                dblL = zSFFont.GetTextWidth(ref TStyle, _Text.ToString(), robjF6x.Real.prpScale);

                                                // New width is the average character width scaled by
                                                // n over the length; for example, 10 characters
                                                // measuring 50 with n 8 give 5 × 8 / 10 = 4. The
                                                // narrowed style is added to the document and the
                                                // text switched to it.
                                                TStyle.Size.Pitch = 0;
                                                TStyle.Size.Width = (dblL / _Text.Length) * intL / _Text.Length;
                                                //テキストスタイル変更
                                                FText.TStyleID = robjF6x.Real.Add(ref TStyle);
                                            }
                                        }
                                        else
                                        {
                                            if (intL < _Text.Length)
                                            {
                                                // For example, a 12-character value followed by ';5'
                                                // keeps its first five characters.
                                                _Text = _Text.Remove(intL, _Text.Length - intL);
                                                FText.Text.Value = _Text.ToString().Substring(0, intL);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        //エラーはもとに戻す
                                        Find = false;
                                        // A non-integer tail sets Find back to false, so this key
                                        // alone does not change the text.
                                        _Text = new StringBuilder(strBase);
                                    }
                                    //後処理はまとめて処理する
                                }
                                else
                                {
                                    // Without a delimiter, the value is spliced in and the
                                    // remainder kept, and strBase is updated so later keys see the
                                    // result. Find is cleared when the text comes out unchanged.
                                    Find = true;
                                    _Text.Append(Temp.Value);
                                    _Text.Append(strFD);
                                    if (_Text.ToString().Equals(strBase))
                                    {
                                        Find = false;
                                    }
                                    strBase = _Text.ToString();
                                    //次の処理に移行
                                }
                            }
                        }
                        // An empty result deletes the text entity; any other result replaces its
                        // value through Edit.
                        if (Find)
                        {
                            FText.Text.Value = _Text.ToString();
                            if (((string)FText.Text.Value).ToString().Length == 0)
                            {
                                //削除処理
                                robjF6x.Real.Delete(DocumentEnums.Type.Text, DocumentEnums.GetArgType.PK, FText.ID);
                            }
                            else
                            {
                                //文字列更新
                                robjF6x.Real.Edit(DocumentEnums.GetArgType2.PK, FText.ID, ref FText);
                            }
                        }
                    }
                }
            }

            //再描画
            robjF6x.Real.End();
            return true;
        }
    }
}
