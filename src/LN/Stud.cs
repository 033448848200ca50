/*
 * Holds one stud record and the two bolt layouts it owns, with copying done through Copy methods
 * rather than field-by-field constructors. A Stud built from another first runs the parameterless
 * constructor for defaults, then calls the source's Copy with the new object as target. Copy
 * copies the inherited DataBase part, every value field, and new MaterialInfo and StudBolt
 * objects, so the target does not hold the source's instances of these. StudBolt follows the same
 * pattern with only value members. Both types also implement Geometry.IDLCopy of their own type.
 */
namespace LN
{
    public partial class MasterDataStore
    {
        public partial class Records
        {
            //========================================================
            // スタット
            //========================================================
            public class Stud : Records.DataBase, Geometry.IDLCopy<Records.Stud>
            {

                /// <summary>
                /// 構成Kind
                /// </summary>
                public MasterDataStore.Enums.Stud.Kind Kind;

                /// <summary>
                /// 普通の板or帝プレートor角形補剛or化粧板
                /// </summary>
                public MasterDataStore.Enums.Stud.MatKind MatKind;

                //========================================================
                // 材情報
                //========================================================

                /// <summary>
                /// 0は発注品
                /// </summary>
                public int BzMatID;

                /// <summary>
                /// 発注時の板情報
                /// </summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;


                /// <summary>
                /// ボルトモード
                /// </summary>
                public MasterDataStore.Enums.Stud.BoltRotated BoltRotated;

                /// <summary>
                /// ボルトの頭径  ファイル出力の時は使用する
                /// </summary>
                public double BoltHDia;

                /// <summary>
                /// ボルトの頭厚
                /// </summary>
                public double BoltHThick;


                //========================================================
                // 構成内容(ボルト)
                //========================================================
                public MasterDataStore.Records.StudBolt BoltF;
                /// <summary>
                /// BoltF and BoltW are two separate layouts. Each Copy replaces both on the target
                /// with new objects, so two studs never end up holding the same StudBolt through
                /// Copy.
                /// </summary>
                public MasterDataStore.Records.StudBolt BoltW;

                //========================================================
                // S梁専用
                //========================================================
                public MasterDataStore.Enums.Stud.InputColFW InputColFW;

                /// <summary>
                /// ボルト列数
                /// </summary>
                public int Beam_BltCols;

                /// <summary>
                /// ボルトと板との余白A
                /// </summary>
                public double Beam_ColMarA;

                /// <summary>
                /// ボルトと板との余白B
                /// </summary>
                public double Beam_ColMarB;

                /// <summary>
                /// ウエブ基準の時の余白
                /// </summary>
                public double Beam_FirstBolt;



                //========================================================
                // 関数
                //========================================================
                /// <summary>
                /// 初期化
                /// </summary>
                public Stud()
                {
                    // A new stud starts as Kind Column and MatKind H, with BzMatID 0, BoltRotated
                    // OFF, InputColFW FLG and every size and count at 0.
                    Kind = MasterDataStore.Enums.Stud.Kind.Column;
                    MatKind = MasterDataStore.Enums.Stud.MatKind.H;

                    BzMatID = 0;
                    // BzMatInfo and both bolt layouts are created here, so none is null on a new
                    // stud.
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();

                    BoltRotated = MasterDataStore.Enums.Stud.BoltRotated.OFF;
                    BoltHDia = 0;
                    BoltHThick = 0;

                    BoltF = new LN.MasterDataStore.Records.StudBolt();
                    BoltW = new LN.MasterDataStore.Records.StudBolt();

                    InputColFW = MasterDataStore.Enums.Stud.InputColFW.FLG;
                    Beam_BltCols = 0;
                    Beam_ColMarA = 0;
                    Beam_ColMarB = 0;
                    Beam_FirstBolt = 0;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public Stud(LN.MasterDataStore.Records.Stud vobjItem) : this()
                {
                    // In a class, this cannot be passed by ref, so a local that refers to the new
                    // object is used as Copy's target. The defaults set by this() are then
                    // overwritten, and the StudBolt objects made there are replaced.
                    LN.MasterDataStore.Records.Stud self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public Stud(ref LN.MasterDataStore.Records.Stud vobjItem) : this(vobjItem)
                {
                    
                }

                /// <summary>
                /// コピー　コンストラクタと合わせて使用してください
                /// </summary>
                /// <param name="robjItem">コピー先参照</param>
                public void Copy(ref LN.MasterDataStore.Records.Stud robjItem)
                {
                    //========================================================
                    // 継承メンバーコピー
                    //========================================================
                    Records.DataBase baseItem = robjItem;
                    // The base part is copied first through DataBase.Copy. A local typed as
                    // DataBase is needed because a ref argument must match the parameter type
                    // exactly; it still refers to the same target object.
                    base.Copy(ref baseItem);


                    robjItem.Kind = Kind;
                    robjItem.MatKind = MatKind;

                    robjItem.BzMatID = BzMatID;
                    // A new MaterialInfo is built from this one's instead of assigning the
                    // reference, so target and source hold different MaterialInfo instances.
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref BzMatInfo);

                    robjItem.BoltRotated = BoltRotated;
                    robjItem.BoltHDia = BoltHDia;
                    robjItem.BoltHThick = BoltHThick;

                    // Each layout is rebuilt through the StudBolt ref constructor, which only
                    // reads its argument. Example: after copying, setting target.BoltF.Rows to 4
                    // leaves this.BoltF.Rows unchanged.
                    robjItem.BoltF = new LN.MasterDataStore.Records.StudBolt(ref BoltF);
                    robjItem.BoltW = new LN.MasterDataStore.Records.StudBolt(ref BoltW);

                    // The beam settings are copied whatever Kind holds; Copy does not clear them
                    // for other kinds.
                    robjItem.InputColFW = InputColFW;
                    robjItem.Beam_BltCols = Beam_BltCols;
                    robjItem.Beam_ColMarA = Beam_ColMarA;
                    robjItem.Beam_ColMarB = Beam_ColMarB;
                    robjItem.Beam_FirstBolt = Beam_FirstBolt;
                }

            }


            //========================================================
            // スタット用ボルト情報
            //========================================================
            public class StudBolt : Geometry.IDLCopy<Records.StudBolt>
            {

                public int Rows;
                public int Cols;

                public double RowMarA;
                public double RowMarB;
                public double ColMarA;
                public double ColMarB;

                public MasterDataStore.Enums.Stud.Plover Plover;

                /// <summary>
                /// 初期化
                /// </summary>
                public StudBolt()
                {
                    // A new layout has zero rows, columns and margins, with Plover None.
                    Rows = 0;
                    Cols = 0;

                    RowMarA = 0;
                    RowMarB = 0;
                    ColMarA = 0;
                    ColMarB = 0;

                    Plover = MasterDataStore.Enums.Stud.Plover.None;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public StudBolt(ref LN.MasterDataStore.Records.StudBolt vobjItem) : this()
                {
                    // Same pattern as Stud: a local stands in for this so Copy can take it by ref,
                    // and Copy then fills every field of the new object from vobjItem.
                    LN.MasterDataStore.Records.StudBolt self = this;
                    vobjItem.Copy(ref self);
                }

                /// <summary>
                /// コピー　コンストラクタと合わせて使用してください
                /// </summary>
                /// <param name="robjItem">コピー先参照</param>
                public void Copy(ref LN.MasterDataStore.Records.StudBolt robjItem)
                {
                    // All seven members are values, so the target ends with an exact, separate
                    // copy. Copy can write into any existing StudBolt, not only a new one, and
                    // overwrites all seven fields.
                    robjItem.Rows = Rows;
                    robjItem.Cols = Cols;

                    robjItem.RowMarA = RowMarA;
                    robjItem.RowMarB = RowMarB;
                    robjItem.ColMarA = ColMarA;
                    robjItem.ColMarB = ColMarB;


                    robjItem.Plover = Plover;
                }

            }

        }
    }
}
