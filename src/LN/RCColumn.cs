/*
 * Defines column records and two kinds of child records that carry an integer ID_RCColumn, all
 * derived from Records.DataBase. Each has a parameterless constructor that zeroes its members and
 * a copy constructor that first hands the source to the base copy constructor, then copies its own
 * members. RCColumn_Sep and RCColumn_LR share one layout: the ID, a byte Kind and a double
 * Distance. They also set RecordId themselves in both constructors. Every member declared here is
 * a number or an enum, so plain assignment gives a copy that shares nothing declared here with its
 * source.
 */
namespace LN
{
    public partial class MasterDataStore
    {
        public partial class Records
        {
            //========================================================
            // RC柱情報基幹
            //========================================================
            public class RCColumn : Records.DataBase
            {
                public double Frame1;    // ウエブフレーム有り時の外寸（アリ柱梁の場合は、ウエブ厚） 
                public double Frame2;    // 補剛材接続フレーム寸法（ダボ溶接無し）
                public double Frame3;    // SR取り合いフレーム有り時の角型との寸法
                public double Frame4;    // フレーム寸法
                public double HoopPoreSize; // フレーム寸法
                public double HoopSpan;  // フレーム寸法

                /// <summary>
                /// FramKind is stored alongside the six sizes; nothing in this class ties any size
                /// to the chosen kind.
                /// </summary>
                public LN.MasterDataStore.Enums.FramKind FramKind;  // フレームの種類(フレーム一般/アリ柱梁)

                /// <summary>
                /// 初期化
                /// </summary>
                public RCColumn()
                {
                    Frame1 = 0;
                    Frame2 = 0;
                    Frame3 = 0;
                    Frame4 = 0;
                    HoopPoreSize = 0;
                    HoopSpan = 0;

                    // A fresh record therefore has all six sizes at 0 and FramKind at Type1.
                    FramKind = MasterDataStore.Enums.FramKind.Type1;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCColumn(LN.MasterDataStore.Records.RCColumn vobjItem) : base(vobjItem)
                {
                    // The base members are copied by base(vobjItem) first. The six doubles and the
                    // enum are values, so the copy is independent of the source. A null vobjItem
                    // throws NullReferenceException on these reads.
                    Frame1 = vobjItem.Frame1;
                    Frame2 = vobjItem.Frame2;
                    Frame3 = vobjItem.Frame3;
                    Frame4 = vobjItem.Frame4;
                    HoopPoreSize = vobjItem.HoopPoreSize;
                    HoopSpan = vobjItem.HoopSpan;

                    FramKind = vobjItem.FramKind;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public RCColumn(ref LN.MasterDataStore.Records.RCColumn vobjItem) : this(vobjItem)
                {
                    
                }
            }

            //========================================================
            // RC柱の隔壁情報
            //========================================================
            public class RCColumn_Sep : Records.DataBase
            {

                /// <summary>
                /// RGCBSDataのこと
                /// </summary>
                public int ID_RCColumn;

                /// <summary>
                /// Kind is a byte, so any value from 0 to 255 is accepted; nothing here limits it
                /// to a named set.
                /// </summary>
                public byte Kind;
                public double Distance;

                /// <summary>
                /// 初期化
                /// </summary>
                public RCColumn_Sep()
                {
                    // RecordId is set to 0 here after the base constructor has run, so a new
                    // separator entry starts with RecordId 0 whatever the base set.
                    RecordId = 0;
                    ID_RCColumn = 0;
                    Kind = 0;
                    Distance = 0;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCColumn_Sep(LN.MasterDataStore.Records.RCColumn_Sep vobjItem) : base(vobjItem)
                {
                    // RecordId is assigned again after base(vobjItem) has run, so the copy ends
                    // with the source's RecordId whatever the base copy did with it. The other
                    // three members are values.
                    RecordId = vobjItem.RecordId;
                    ID_RCColumn = vobjItem.ID_RCColumn;
                    Kind = vobjItem.Kind;
                    Distance = vobjItem.Distance;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public RCColumn_Sep(ref LN.MasterDataStore.Records.RCColumn_Sep vobjItem) : this(vobjItem)
                {

                }
            }

            //========================================================
            // RC柱の梁側止め板情報
            //========================================================
            public partial class RCColumn_LR : Records.DataBase
            {

                /// <summary>
                /// RGCBSDataのこと
                /// </summary>
                public int ID_RCColumn;

                /// <summary>
                /// Same layout and byte range as RCColumn_Sep, but a separate type, so a list of
                /// one cannot hold the other.
                /// </summary>
                public byte Kind;
                public double Distance;

                /// <summary>
                /// 初期化
                /// </summary>
                public RCColumn_LR()
                {
                    // Like RCColumn_Sep, RecordId is reset to 0 after the base constructor has
                    // run.
                    RecordId = 0;
                    ID_RCColumn = 0;
                    Kind = 0;
                    Distance = 0;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCColumn_LR(LN.MasterDataStore.Records.RCColumn_LR vobjItem) : base(vobjItem)
                {
                    // RecordId is taken from the source after base(vobjItem), then the ID, kind
                    // and distance are copied as plain values.
                    RecordId = vobjItem.RecordId;
                    ID_RCColumn = vobjItem.ID_RCColumn;
                    Kind = vobjItem.Kind;
                    Distance = vobjItem.Distance;
                }
            }
        }
    }
}
