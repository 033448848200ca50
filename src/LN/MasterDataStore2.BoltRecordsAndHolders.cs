/*
 * Defines the copy constructors and small record types of a master data store, plus the private
 * holders, names and layouts that go with them. Each record type here has a parameterless
 * constructor that sets defaults and a copy constructor that assigns field by field. Each `ref`
 * overload forwards to the by-value copy constructor. The private Entry classes pair an error flag
 * with a newly built record. Constants supplies the file, folder, memory-mapped file and version
 * strings. The three private structs list the fields for the Main memory-mapped data, its bolt
 * info and its text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using Microsoft.VisualBasic;

namespace LN
{
    public partial class MasterDataStore2
    {
        public static partial class Records
        {
            public partial class FLGBrace : Records.DataBase
            {
                //コンストラクタ
                public FLGBrace(Records.FLGBrace vobjItem)
                    : base(vobjItem)
                {
                    // The FLGBrace copy constructor runs base(vobjItem) first for the shared
                    // DataBase part, then copies the brace fields group by group; value fields are
                    // plain assignments.
                    this.BzMatID = vobjItem.BzMatID;
                    // Material fields are not assigned directly but rebuilt through the Material
                    // constructor from the source's field passed by ref, so this record holds a
                    // new Material object; BzMaterial_Preview and Pur_RibMaterial follow the same
                    // rule.
                    this.BzMaterial = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMaterial);
                    this.BzMatID_Preview = vobjItem.BzMatID_Preview;
                    this.BzMaterial_Preview = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.BzMaterial_Preview);
                    this.Kind = vobjItem.Kind;

                    this.SupPosition = vobjItem.SupPosition;

                    //---

                    this.GC_BltKind = vobjItem.GC_BltKind;
                    // The GC_ group and the PW_ group below carry matching bolt and plate fields;
                    // a field added to the type must also be assigned here, or copies silently
                    // keep its default value.
                    this.GC_BltDrillDia = vobjItem.GC_BltDrillDia;
                    this.GC_BltDia = vobjItem.GC_BltDia;
                    this.GC_BltLength = vobjItem.GC_BltLength;
                    this.GC_BltNumY = vobjItem.GC_BltNumY;
                    this.GC_BltNumX = vobjItem.GC_BltNumX;
                    this.GC_BltDistY = vobjItem.GC_BltDistY;
                    this.GC_PLEdge = vobjItem.GC_PLEdge;
                    this.GC_CutPos = vobjItem.GC_CutPos;
                    // GirIn and ColBltPos have no prefix but are copied alongside the GC_ block;
                    // the PW_ block has no counterpart to either.
                    this.GirIn = vobjItem.GirIn;
                    this.ColBltPos = vobjItem.ColBltPos;

                    //---

                    this.PW_BltKind = vobjItem.PW_BltKind;
                    // PW_ mirrors the GC_ fields from BltKind through CutPos in the same order,
                    // which makes a missing assignment easy to spot by comparing the two blocks.
                    this.PW_BltDrillDia = vobjItem.PW_BltDrillDia;
                    this.PW_BltDia = vobjItem.PW_BltDia;
                    this.PW_BltLength = vobjItem.PW_BltLength;
                    this.PW_BltNumY = vobjItem.PW_BltNumY;
                    this.PW_BltNumX = vobjItem.PW_BltNumX;
                    this.PW_BltDistY = vobjItem.PW_BltDistY;
                    this.PW_PLEdge = vobjItem.PW_PLEdge;
                    this.PW_CutPos = vobjItem.PW_CutPos;

                    // Wall_PieceID is copied as a single value.
                    this.Wall_PieceID = vobjItem.Wall_PieceID;

                    this.Pur_RibSet = vobjItem.Pur_RibSet;
                    // Of the Pur_ fields, only Pur_RibMaterial goes through a constructor; RibSet,
                    // RibBzMatID, the two gaps, CornerCut and Rising are assigned directly.
                    this.Pur_RibBzMatID = vobjItem.Pur_RibBzMatID;
                    this.Pur_RibMaterial = new SteelFrame.BarModel.BarTypes.Material(ref vobjItem.Pur_RibMaterial);
                    this.Pur_GirGap = vobjItem.Pur_GirGap;
                    this.Pur_PurGap = vobjItem.Pur_PurGap;
                    this.Pur_CornerCut = vobjItem.Pur_CornerCut;
                    this.Pur_Rising = vobjItem.Pur_Rising;
                }

                /// <summary>
                /// The ref overload never reassigns vobjItem, so the caller's variable is unchanged
                /// and the result matches the by-value constructor; ref only changes the call
                /// syntax.
                /// </summary>
                public FLGBrace(ref Records.FLGBrace vobjItem)
                    : this(vobjItem)
                { }
            }

            /// <summary>
            /// Bolt is a bolt master record: identifier, kind, diameter, length and the number of
            /// holes that can be placed.
            /// </summary>
            public class Bolt
            {
                public int ID;      //ボルトID
                public int Kind;    //ボルト種類
                public double Dia;  //ボルト径
                public double Length;   //ボルト長さ
                public int MaxCt;       //孔の配置可能数

                //コンストラクタ
                public Bolt()
                {
                    // A default Bolt has every field at zero, including ID and MaxCt.
                    this.ID = 0;
                    this.Kind = 0;
                    this.Dia = 0;
                    this.Length = 0;
                    this.MaxCt = 0;
                }

                //コンストラクタ
                public Bolt(MasterDataStore2.Records.Bolt vobjItem)
                {
                    // All five fields are int or double, so the copy shares nothing with the
                    // source; a reference-type field added later would be shared if assigned the
                    // same way.
                    this.ID = vobjItem.ID;
                    this.Kind = vobjItem.Kind;
                    this.Dia = vobjItem.Dia;
                    this.Length = vobjItem.Length;
                    this.MaxCt = vobjItem.MaxCt;
                }

                /// <summary>
                /// Forwards to the by-value copy constructor; the caller's reference is not
                /// replaced.
                /// </summary>
                public Bolt(ref MasterDataStore2.Records.Bolt vobjItem)
                    : this(vobjItem)
                { }
            }

            /// <summary>
            /// BoltElement describes one bolt hole by its grid Row and Col and its X and Y offset
            /// from the member centre, with DelFlg as an int flag.
            /// </summary>
            public class BoltElement
            {
                public int ID_Bolt;     //ボルトID
                public int Row;         //行
                public int Col;         //列
                public double Pos_X;        //部材芯からのボルト孔Ｘ軸位置
                public double Pos_Y;        //部材芯からのボルト孔Ｙ軸位置
                public int DelFlg;      //ボルト孔削除フラグ

                //コンストラクタ
                public BoltElement()
                {
                    // Every field starts at zero, so a new element sits at Row 0, Col 0 at the
                    // member centre with DelFlg 0.
                    this.ID_Bolt = 0;
                    this.Row = 0;
                    this.Col = 0;
                    this.Pos_X = 0;
                    this.Pos_Y = 0;
                    this.DelFlg = 0;
                }

                //コンストラクタ
                public BoltElement(MasterDataStore2.Records.BoltElement vobjItem)
                {
                    // All six fields are value types, so the copy is independent of vobjItem.
                    this.ID_Bolt = vobjItem.ID_Bolt;
                    this.Row = vobjItem.Row;
                    this.Col = vobjItem.Col;
                    this.Pos_X = vobjItem.Pos_X;
                    this.Pos_Y = vobjItem.Pos_Y;
                    this.DelFlg = vobjItem.DelFlg;
                }

                public BoltElement(ref MasterDataStore2.Records.BoltElement vobjItem)
                    : this(vobjItem)
                { }
            }

            /// <summary>
            /// BoltConnection links a bolt ID to a master, identified by its kind and MstID, and to
            /// a use position.
            /// </summary>
            public class BoltConnection
            {
                public MasterDataStore2.Enums.MstKind MstKind;   //配置されるマスター種類
                public int MstID;           //配置されるマスターのMstID
                public int UsePos;          //使用箇所  0:本体、1:取合い
                public int ID_Bolt;         //ボルトID

                //コンストラクタ
                public BoltConnection()
                {
                    // MstKind.Non marks a new connection as not tied to any master kind; MstID,
                    // UsePos and ID_Bolt start at 0.
                    this.MstKind = MasterDataStore2.Enums.MstKind.Non;
                    this.MstID = 0;
                    this.UsePos = 0;
                    this.ID_Bolt = 0;
                }

                //コンストラクタ
                public BoltConnection(MasterDataStore2.Records.BoltConnection vobjItem)
                {
                    // An enum and three ints are copied, so the new connection shares no object
                    // with the source.
                    this.MstKind = vobjItem.MstKind;
                    this.MstID = vobjItem.MstID;
                    this.UsePos = vobjItem.UsePos;
                    this.ID_Bolt = vobjItem.ID_Bolt;
                }

                public BoltConnection(ref MasterDataStore2.Records.BoltConnection vobjItem)
                    : this(vobjItem)
                { }
            }

            /// <summary>
            /// BasicInfo holds the last update and last conversion times.
            /// </summary>
            public class BasicInfo
            {
                public DateTime Update;     /// <summary>最終更新日時</summary>
                public DateTime Convert;    /// <summary>最終コンバート日時</summary>

                //コンストラクタ
                public BasicInfo()
                {
                    // Each field reads DateTime.Now, local time, in a separate call, so the two
                    // values can differ by a few ticks.
                    this.Update = DateTime.Now;
                    this.Convert = DateTime.Now;
                }

                //コンストラクタ
                public BasicInfo(MasterDataStore2.Records.BasicInfo vobjItem)
                {
                    // Copying keeps the source's timestamps instead of restamping them, so a
                    // copied record reports the same times as its source.
                    this.Update = vobjItem.Update;
                    this.Convert = vobjItem.Convert;
                }

                public BasicInfo(ref MasterDataStore2.Records.BasicInfo vobjItem)
                    : this(vobjItem)
                { }
            }
        }

        /// <summary>
        /// PurlinEntry pairs a Purlin record with an error flag; the class is private to
        /// MasterDataStore2.
        /// </summary>
        private class PurlinEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.Purlin objPurlin;

            /// <summary>空のコンストラクタ</summary>
            public PurlinEntry()
            {
                // The default holder reports no error and creates an empty Purlin, so objPurlin is
                // never null after this constructor.
                blnError = false;
                this.objPurlin = new MasterDataStore2.Records.Purlin();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public PurlinEntry(bool vblnError, ref MasterDataStore2.Records.Purlin vobjPurlin)
            {
                this.blnError = vblnError;
                // A new Purlin is built from the argument through its ref constructor rather than
                // storing the argument itself.
                this.objPurlin = new MasterDataStore2.Records.Purlin(ref vobjPurlin);
            }
        }

        /// <summary>
        /// PieceEntry has the same two-field shape as PurlinEntry, holding a Piece.
        /// </summary>
        private class PieceEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.Piece objPiece;

            /// <summary>空のコンストラクタ</summary>
            public PieceEntry()
            {
                blnError = false;
                // The default holder carries a newly created empty Piece and no error.
                this.objPiece = new MasterDataStore2.Records.Piece();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public PieceEntry(bool vblnError, ref MasterDataStore2.Records.Piece vobjPiece)
            {
                this.blnError = vblnError;
                // Same pattern as PurlinEntry. The wrapper holds its own copy of the Piece.
                this.objPiece = new MasterDataStore2.Records.Piece(ref vobjPiece);
            }
        }

        /// <summary>
        /// PartsEntry follows the same shape for a Parts record.
        /// </summary>
        private class PartsEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.Parts objParts;

            /// <summary>空のコンストラクタ</summary>
            public PartsEntry()
            {
                blnError = false;
                this.objParts = new MasterDataStore2.Records.Parts();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public PartsEntry(bool vblnError, ref MasterDataStore2.Records.Parts vobjParts)
            {
                this.blnError = vblnError;
                // The Parts record is rebuilt through its ref constructor, not stored by
                // reference.
                this.objParts = new MasterDataStore2.Records.Parts(ref vobjParts);
            }
        }

        /// <summary>
        /// PatternEntry follows the same shape for a Pattern record.
        /// </summary>
        private class PatternEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.Pattern objPattern;

            /// <summary>空のコンストラクタ</summary>
            public PatternEntry()
            {
                blnError = false;
                this.objPattern = new MasterDataStore2.Records.Pattern();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public PatternEntry(bool vblnError, ref MasterDataStore2.Records.Pattern vobjPattern)
            {
                this.blnError = vblnError;
                // Only the copy is kept.
                this.objPattern = new MasterDataStore2.Records.Pattern(ref vobjPattern);
            }
        }

        /// <summary>
        /// WindowEntry follows the same shape for a Window record.
        /// </summary>
        private class WindowEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.Window objWindow;

            /// <summary>空のコンストラクタ</summary>
            public WindowEntry()
            {
                blnError = false;
                this.objWindow = new MasterDataStore2.Records.Window();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public WindowEntry(bool vblnError, ref MasterDataStore2.Records.Window vobjWindow)
            {
                this.blnError = vblnError;
                // Only the copy is kept.
                this.objWindow = new MasterDataStore2.Records.Window(ref vobjWindow);
            }
        }

        /// <summary>
        /// FLGBraceEntry follows the same shape for an FLGBrace record.
        /// </summary>
        private class FLGBraceEntry
        {
            public bool blnError;
            public MasterDataStore2.Records.FLGBrace objFLGBrace;

            /// <summary>空のコンストラクタ</summary>
            public FLGBraceEntry()
            {
                blnError = false;
                this.objFLGBrace = new MasterDataStore2.Records.FLGBrace();
            }

            /// <summary>参照引数を使用したコンストラクタ</summary>
            public FLGBraceEntry(bool vblnError, ref MasterDataStore2.Records.FLGBrace vobjFLGBrace)
            {
                this.blnError = vblnError;
                // The ref constructor used here is the one shown above, which forwards to the copy
                // constructor: base part, brace fields and newly built Material objects.
                this.objFLGBrace = new MasterDataStore2.Records.FLGBrace(ref vobjFLGBrace);
            }
        }

        /// <summary>
        /// Constants gathers the string and int names that the store uses for its files, folders,
        /// memory-mapped files and versions.
        /// </summary>
        public static class Constants
        {
            /// <summary>マスタファイル名</summary>
            public const string MstFileName = "SFBzMstD_R4.mdb";

            /// <summary>マスタファイル名</summary>
            public const string MstFileNameDBC = "SFBzMstD.mdb";

            ///<summary>取るセ親マスタープロジェクトフォルダー名</summary>
            public const string ComMsterFolderName = "LNP-Purlin";

            /// <summary>取るセ共通マスターフォルダー名</summary>
            public const string ComMstFolderName = "SFP-FP";

            /// <summary>取るセ共通マスター・マスターファイル属性の下フォルダー名称の前に付ける接頭語</summary>
            public const string ComFolderPrefix = "SFP-FP";

            /// <summary>
            /// Base names for the per-kind master files; the extension is kept separately in
            /// FileExtension.
            /// </summary>
            public const string File_Main = "SKP-FP_Main";
            public const string File_Piece = "SKP-FP_Piece";
            public const string File_Window = "SKP-FP_Window";
            public const string File_Pattern = "SKP-FP_Pattern";
            public const string File_FLGBrace = "SKP-FP_FLGBrace";

            /// <summary>ファイル形式</summary>
            public const string FileExtension = ".mst";

            /// <summary>フォルダー名称：Main</summary>
            public const string Folder_Main = "SFP-FP_Main";

            /// <summary>フォルダー名称：Piece</summary>
            public const string Folder_Piece = "SFP-FP_Piece";

            /// <summary>フォルダー名称：Window</summary>
            public const string Folder_Window = "SFP-FP_Window";

            /// <summary>フォルダー名称：Pattern</summary>
            public const string Folder_Pattern = "SFP-FP_Pattern";

            /// <summary>フォルダー名称：FLGBrace</summary>
            public const string Folder_FLGBrace = "SFP-FP_FLGBrace";

            /// <summary>２部材間の部材情報：１番目</summary>
            public const int PieceConInfo_Type1 = 0;

            /// <summary>２部材間の部材情報：２番目</summary>
            public const int PieceConInfo_Type2 = 1;

            /// <summary>
            /// MmfNames supplies names for memory-mapped files; a writer and a reader reach the
            /// same mapping only when they use the same string.
            /// </summary>
            public static class MmfNames
            {
                public const string Piece = "FPPiece";
                public const string Window = "FPWindow";
                public const string Pattern = "FPPattern";
                public const string FLGBrace = "FPFLGBrace";

                public static class Main
                {
                    /// <summary>
                    /// Main data is split across four separately named mappings: the records,
                    /// positions, bolt info and a data count.
                    /// </summary>
                    public const string MainData = "FPMain";
                    public const string Pos = "FPMainPos";
                    public const string BoltInfo = "FPMainBoltInfo";
                    public const string DataCount = "FPMainCt";
                }
            }

            /// <summary>
            /// One version string per master kind, each currently "1.00".
            /// </summary>
            public static class Version
            {
                public const string Main = "1.00";
                public const string Piece = "1.00";
                public const string Window = "1.00";
                public const string Pattern = "1.00";
                public const string FLGBrace = "1.00";
            }
        }

        /// <summary>Main メモリマップドファイル項目名称</summary>
        private struct mtypMMF_Main
        {
            /// <summary>
            /// mtypMMF_Main holds only numeric, byte and bool fields; if the struct is read or
            /// written as a block, changing a field's order or type changes that block.
            /// </summary>
            public int ID;
            public int OrderNo;
            public int ParentID;
            public Byte MakeFlg;
            /// <summary>
            /// NameLen, NickNameLen, DMemoLen and SizeLen match by name the Name, NickName, DMemo
            /// and Size strings of mtypMMF_Main_Text.
            /// </summary>
            public int NameLen;
            public int NickNameLen;
            public int DMemoLen;
            public int MstMatID;
            public int BzMatID;
            public int Kind;
            public int Shape;
            public double WebHeight;
            public double FlangeHeight;
            public double WebThickness;
            public double FlangeThickness;
            public int SizeLen;
            public int StdF;
            public int StdW;
            public double R1;
            public double R2;
            public double R3;
            public double UnitMass;
            public double UnitArea;
            public Byte Seam;
            public int Pair;
            public double BzSpan;
            public int FillerID;
            public double Center;
            public double MaxLength;
            public int PLPosition;
            public int IDpt_Joint;
            public int IDpt_Reinforce;
            /// <summary>
            /// BoltInfoCt matches by name the mtypMMF_Main_BoltInfo struct and the BoltInfo mapping
            /// name.
            /// </summary>
            public int BoltInfoCt;

            //Piece
            public int IDpi_Support;
            /// <summary>
            /// The IDpi_ fields hold IDs grouped under the Piece heading, next to the IDpt_ Joint
            /// and Reinforce IDs above.
            /// </summary>
            public int IDpi_Connect;
            public int IDpi_Edge;

            //DelFlg
            public bool DelFlg;
        }

        /// <summary>Main_BoltInfo メモリマップドファイル項目名称</summary>
        private struct mtypMMF_Main_BoltInfo
        {
            /// <summary>
            /// Each field is int or double, so this struct has a fixed size with no strings or
            /// references.
            /// </summary>
            public int Info;
            public double FitPos;
            public int Kind_LN2;
            public int Kind;
            public double Dia;
            public int NumberY;
            public int NumberXL;
            public int NumberXR;
            public double Span;
            public double DistY;
            public double DistX;
            public double DistX2;
            public double EdgeY;
            public double EdgeX;
            public double Edge;
        }

        /// <summary>Main_Text メモリマップドファイル項目名称</summary>
        private struct mtypMMF_Main_Text
        {
            /// <summary>
            /// This struct holds only strings, which are references and cannot go in a fixed-size
            /// block, so their lengths are kept separately in mtypMMF_Main.
            /// </summary>
            public string Name;
            public string NickName;
            public string DMemo;
            public string Size;
        }
    }
}
