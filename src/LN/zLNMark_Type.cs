/*
 * Declares the argument classes the drawing methods take, each with defaults set in its
 * constructor, and the small enums that select text direction, floor label placement and slope
 * layout. Output fields such as outHeight and outWidth are written back by Joint and Section2.
 * KijikouArgs also supplies the placeholder table used when filling a title block.
 */
using System;
using System.Collections.Generic;

using Geometry;
using SteelFrame;

namespace LN
{
    public partial class zLNMark
    {
        public static class ArgTypes
        {
            /// <summary>
            /// Arguments for Keyplan; Para_MStyle left null makes the method use the global key
            /// plan style.
            /// </summary>
            public class KeyplanArgs
            {
                public zDL_Point Pos;
                public double Angle;
                public string Name;
                public string Design;
                public zLNMark.MarkEnums.Keyplan_TextDirect TextDirect;
                public System.Nullable<zLNPara.Enums.KeyPlan.MStyle> Para_MStyle;
                public KeyplanArgs()
                {
                    Pos = new zDL_Point();
                    Angle = 0;
                    Name = "";
                    Design = "";
                    TextDirect = MarkEnums.Keyplan_TextDirect.Up;
                    Para_MStyle = null;
                }
            }
            /// <summary>
            /// Arguments for Floor; the sign of Length sets the direction, with positive running
            /// right, and Add_TextLength extends the line by that many 'W' widths.
            /// </summary>
            public class FloorArgs
            {
                public zDL_Point Pos;
                public double Length;
                public string Name;
                public int Add_TextLength;
                public MarkEnums.Floor_MarkTextPos MarkTextPos;
                public bool Underline;
                public FloorArgs()
                {
                    Pos = new zDL_Point();
                    Length = 0;
                    Name = "";
                    Add_TextLength = 0;
                    MarkTextPos = MarkEnums.Floor_MarkTextPos.UpNormal;
                    Underline = true;
                }
            }
            /// <summary>
            /// Arguments for Slope and Get_MarkSlopeSize. Angle is in degrees and its sign flips
            /// the triangle. WLength scales the mark relative to 100, so the default 5 makes the
            /// line-side leg 4 style heights times prpScale. LimitAng 0 turns off the steep-angle
            /// swap, and DispValue feeds the Real, RealSide3 and Angle styles.
            /// </summary>
            public class SlopeArgs
            {
                public MarkEnums.Slope_Style Style;
                public int Format_Digit;
                public zDL_Line Line;
                public double Angle;
                public MarkEnums.Slope_PosBase PosBase;
                public MarkEnums.Slope_MarkDirect MarkDirect;
                public double DispValue;
                public int WLength;
                public double LimitAng;
                public SlopeArgs()
                {
                    Style = MarkEnums.Slope_Style.Ratio10;
                    Format_Digit = 1;
                    Line = new zDL_Line();
                    Angle = 0;
                    PosBase = MarkEnums.Slope_PosBase.Left;
                    MarkDirect = MarkEnums.Slope_MarkDirect.Down;
                    DispValue = 0;
                    WLength = 5;
                    LimitAng = 0;
                }
            }
            /// <summary>
            /// Arguments for Title; Text_Comment entries become comment lines below the frame, in
            /// list order.
            /// </summary>
            public class TitleArgs
            {
                public zDL_Point Pos;
                public string Text_Title;
                public string Text_Scale;
                public System.Collections.Generic.List<string> Text_Comment;
                public TitleArgs()
                {
                    Pos = new zDL_Point();
                    Text_Title = "";
                    Text_Scale = "";
                    Text_Comment = new List<string>();
                }
            }
            /// <summary>
            /// Arguments for Joint; GetFlg 1 measures without drawing, and outHeight and outWidth
            /// receive the size either way.
            /// </summary>
            public class JointArgs
            {
                public zDL_Point Pos;
                public string Name;
                public byte GetFlg;
                public zLNPara.Enums.Mark.JStyle JStyle;
                public double Angle;
                public double outHeight;
                public double outWidth;
                public JointArgs()
                {
                    Pos = new zDL_Point();
                    Name = "";
                    GetFlg = 0;
                    JStyle = zLNPara.Enums.Mark.JStyle.Cir;
                    Angle = 0;
                    outHeight = 0;
                    outWidth = 0;
                }
            }
            /// <summary>
            /// Arguments for KeyplanRen; an empty LName or RName leaves out that side circle and
            /// its joining line.
            /// </summary>
            public class KeyplanRenArgs
            {
                public zDL_Point Pos;//キープランの位置
                public double Leng;//Y座標までの距離
                public string LName;
                public string MName;//コラム符号
                public string RName;
                public double Angle;
                public zLNMark.MarkEnums.Keyplan_TextDirect TextDirect;
                public KeyplanRenArgs()
                {
                    Pos = new zDL_Point();
                    Leng = 0;
                    LName = "";
                    MName = "";
                    RName = "";
                    Angle = 0;
                    TextDirect = MarkEnums.Keyplan_TextDirect.Up;
                }
            }
            /// <summary>
            /// Arguments for Section; LR 1 selects the negative offset side, and TypeTextAngle 1
            /// makes TextAngle absolute while 2 adds it to the line angle.
            /// </summary>
            public class SectionArgs
            {
                public zDL_Line Line;
                public string Name;
                public byte LR;
                public double TypeTextAngle;
                public double TextAngle;
                public byte SecFlag;//<-0:作成します。 1:作成しない
                public SectionArgs()
                {
                    Line = new zDL_Line();
                    Name = "";
                    LR = 0;
                    TypeTextAngle = 0;
                    TextAngle = 0;
                    SecFlag = 0;
                }
            }
            /// <summary>
            /// Arguments for Section2; GetFlg 1 only measures, and SecFlag 1 omits the circle in
            /// the Type1 and Type4 layouts.
            /// </summary>
            public class Section2Args
            {
                public zDL_Point Pos;
                public string Name;
                public double Angle;
                public byte GetFlg;
                public byte SecFlag;//<-0:作成します。 1:作成しない
                public zLNPara.Enums.Detail.SecStyle SecStyle;
                public double outHeight;
                public double outWidth;
                public Section2Args()
                {
                    Pos = zDL_Point.Zero;
                    Name = "";
                    Angle = 0;
                    GetFlg = 0;
                    SecFlag = 0;
                    SecStyle = zLNPara.Enums.Detail.SecStyle.Type1;
                    outHeight = 0;
                    outWidth = 0;
                }
            }
            /// <summary>
            /// Values for the title block placeholders; FullPath names the template file and is
            /// also offered as a placeholder value.
            /// </summary>
            public class KijikouArgs
            {
                public string KNO;
                public string KNM;
                public string KNC;
                public string CNM;
                public string KBI;
                public string CLN;
                public string ARC;
                public string AUD;
                public string CNT;
                public string ZSC;
                public string ZSH;
                public string ZNM;
                public DateTime DATE;
                public DateTime DATE_Draft;
                public string DRN;
                public string MKN;
                public string FullPath;
                public KijikouArgs()
                {
                    KNO = "";
                    KNM = "";
                    KNC = "";
                    CNM = "";
                    KBI = "";
                    CLN = "";
                    ARC = "";
                    AUD = "";
                    CNT = "";
                    ZSC = "";
                    ZSH = "";
                    DATE = DateTime.Now;
                    DATE_Draft = DateTime.Now;
                    DRN = "";
                    MKN = "";
                    FullPath = "";
                }
                /// <summary>
                /// Fills the text fields from a project item; DATE and DATE_Draft keep their
                /// default year 1, so filling a template replaces them with the current time.
                /// </summary>
                public KijikouArgs(ProjectInfo.typ.ItemKno vobjKnoItem)
                {
                    KNO = vobjKnoItem.Number;
                    KNM = vobjKnoItem.Title;
                    KNC = vobjKnoItem.ShortTitle;
                    CNM = vobjKnoItem.Company;
                    CLN = vobjKnoItem.ClientName;
                    KBI = vobjKnoItem.Remark;
                    ARC = vobjKnoItem.Architectonics;
                    AUD = vobjKnoItem.Audit;
                    CNT = vobjKnoItem.Construction;

                }
                /// <summary>
                /// Builds a fresh table of '/'-prefixed keys to values, discarding whatever the
                /// caller passed in. /ZSH is derived from ZSC, not from the ZSH field: ZSC is
                /// parsed, doubled and rounded with ROUNDDOWN to zero digits. For example, '2.5'
                /// gives 5 and '1.3' gives 2, and an unparsable ZSC gives 0.
                /// </summary>
                public void Get_ArgsList(ref System.Collections.Generic.Dictionary<string, string> rcolArgs)
                {
                    rcolArgs = new Dictionary<string, string>();
                    rcolArgs.Add("/KNO", KNO);
                    rcolArgs.Add("/KNM", KNM);
                    rcolArgs.Add("/KNC", KNC);
                    rcolArgs.Add("/CNM", CNM);
                    rcolArgs.Add("/KBI", KBI);
                    rcolArgs.Add("/CLN", CLN);
                    rcolArgs.Add("/ZNM", ZNM);
                    rcolArgs.Add("/DRN", DRN);
                    rcolArgs.Add("/MKN", MKN);
                    rcolArgs.Add("/FullPath", FullPath);
                    rcolArgs.Add("/ARC", ARC);
                    rcolArgs.Add("/AUD", AUD);
                    rcolArgs.Add("/CNT", CNT);

                    double val = 0;
                    double.TryParse(ZSC, out val);
                    val = CommonUtil.Round(val * 2, 0, CommonUtil.enm.Round.ROUNDDOWN); //２を乗じて丸める
                    rcolArgs.Add("/ZSH", val.ToString());
                    rcolArgs.Add("/ZSC", ZSC);
                }
            }
        }
        public static class MarkEnums
        {
            /// <summary>
            /// Left and Right turn key plan text a further +90 or −90 degrees; Up keeps the reduced
            /// angle.
            /// </summary>
            public enum Keyplan_TextDirect : byte
            {
                Up = 1,
                Left = 2,
                Right = 3,
            }
            public enum Floor_MarkTextPos : byte
            {
                DownNormal = 1, //--<□>--R1FL,
                DownCenter = 2, //--□--R1FL,
                DownLeft = 3, //R1FL1--□--,
                DownRight = 4, //--□--R1FL1
                UpNormal = 5, //--<□>--R1FL,
                UpCenter = 6, //--□--R1FL,
                UpLeft = 7, //R1FL1--□--,
                UpRight = 8, //--□--R1FL1
            }
            /// <summary>
            /// Ratio styles fix the base value at 1, 10, 100 or 1000 and print its rise. Real and
            /// RealSide3 take the base from DispValue, and RealSide3 also prints the hypotenuse.
            /// Angle prints DispValue only.
            /// </summary>
            public enum Slope_Style : byte
            {
                Ratio1 = 1,//1:数値　（下付）,
                Ratio10 = 2,//10:数値, 
                Ratio100 = 3,//100:数値
                Ratio1000 = 4,//1000:数値
                Real = 5,//100:実数部分
                RealSide3 = 6,//斜め長さ
                Angle = 7,//角度出力
            }
            /// <summary>
            /// Which triangle vertex sits on the line start in Slope.
            /// </summary>
            public enum Slope_PosBase : byte
            {
                Left = 1,
                Right = 2,
                Down = 3,
            }
            /// <summary>
            /// Down keeps the perpendicular leg on the negative side of the line in the local
            /// frame; Up mirrors it to the other side.
            /// </summary>
            public enum Slope_MarkDirect : byte
            {
                Down = 1,
                Up = 2,
            }
        }

    }
}
