/*
 * Holds the beam records and their hole records as plain public fields. Each type has a
 * parameterless constructor that sets zero or enum defaults, and copy constructors that build a
 * separate instance. RCBeam and RCBeam_Pore derive from Records.DataBase and pass the source to
 * the base copy constructor before copying their own members. RCBeam_Pore_Data stands alone and is
 * owned by an RCBeam_Pore through its Data field. For the members declared here, a copy gets new
 * lists and a new Data object instead of sharing the source's. The ref overloads read their
 * argument and never reassign the caller's variable.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class MasterDataStore
    {
        public partial class Records
        {
            //========================================================
            // RC梁情報基幹
            //========================================================
            public class RCBeam : Records.DataBase
            {

                public double PoreSizeUp;
                public double PoreSizeDn;
                public double PatternLeft;
                public double PatternRight;
                /// <summary>
                /// PatternDown and PatternCount are two separate lists, and nothing in this class
                /// keeps their lengths equal. Code that reads them as pairs must check both counts.
                /// </summary>
                public List<double> PatternDown;
                public List<byte> PatternCount;


                /// <summary>
                /// 初期化
                /// </summary>
                public RCBeam()
                {
                    // A new beam starts with all four sizes at 0. Both lists are created empty
                    // rather than left null, so callers can read Count or call Add at once.
                    PoreSizeUp = 0;
                    PoreSizeDn = 0;
                    PatternLeft = 0;
                    PatternRight = 0;

                    PatternDown = new List<double>();
                    PatternCount = new List<byte>();
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCBeam(LN.MasterDataStore.Records.RCBeam vobjItem) : base(vobjItem)
                {
                    // The inherited members were handled by base(vobjItem) before this body runs.
                    // These four doubles are values, so plain assignment leaves them independent
                    // of the source.
                    PoreSizeUp = vobjItem.PoreSizeUp;
                    PoreSizeDn = vobjItem.PoreSizeDn;
                    PatternLeft = vobjItem.PatternLeft;
                    PatternRight = vobjItem.PatternRight;

                    // The list is rebuilt entry by entry instead of taking vobjItem.PatternDown,
                    // so the copy owns its own list. Example: with a source list of {100, 200},
                    // adding 300 to the copy leaves the source with two entries. A null source
                    // list throws NullReferenceException at the Count read.
                    PatternDown = new List<double>();
                    for (int i = 0; i < vobjItem.PatternDown.Count; i++)
                    {
                        PatternDown.Add(vobjItem.PatternDown[i]);
                    }

                    // PatternCount is rebuilt the same way. Its entries are bytes (0 to 255), so
                    // each copied value is independent of the source list.
                    PatternCount = new List<byte>();
                    for (int i = 0; i < vobjItem.PatternCount.Count; i++)
                    {
                        PatternCount.Add(vobjItem.PatternCount[i]);
                    }
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public RCBeam(ref LN.MasterDataStore.Records.RCBeam vobjItem) : this(vobjItem)
                {
                    
                }
            }

            //========================================================
            // RC梁の孔情報
            //========================================================
            public class RCBeam_Pore : Records.DataBase
            {

                /// <summary>
                /// RGBBSDataのこと
                /// </summary>
                public int ID_RCBeam;

                /// <summary>
                /// データ本体
                /// </summary>
                public LN.MasterDataStore.Records.RCBeam_Pore_Data Data;


                /// <summary>
                /// 初期化
                /// </summary>
                public RCBeam_Pore()
                {
                    // Data is created here rather than left null, so the copy constructor below
                    // can read vobjItem.Data from any instance built this way.
                    ID_RCBeam = 0;
                    Data = new LN.MasterDataStore.Records.RCBeam_Pore_Data();

                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCBeam_Pore(LN.MasterDataStore.Records.RCBeam_Pore vobjItem) : base(vobjItem)
                {
                    // A null vobjItem throws NullReferenceException on this first read.
                    ID_RCBeam = vobjItem.ID_RCBeam;
                    // Passing vobjItem.Data without ref selects the plain RCBeam_Pore_Data copy
                    // constructor, which reads the source with no null check, so a null Data
                    // throws here. The result is a separate object, so editing the copy's Size
                    // leaves the source's Size unchanged.
                    Data = new Records.RCBeam_Pore_Data(vobjItem.Data);
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public RCBeam_Pore(ref LN.MasterDataStore.Records.RCBeam_Pore vobjItem) : this(vobjItem)
                {

                }

            }

            //========================================================
            // RC梁の孔情報　データ部
            //========================================================
            public class RCBeam_Pore_Data
            {

                /// <summary>
                /// 配置の指示方法
                /// </summary>
                public LN.MasterDataStore.Enums.RCBeam.PoreInput Input;

                /// <summary>
                /// 円孔の場合は径
                /// </summary>
                public double Size;

                /// <summary>
                /// 配置の指示点　X
                /// </summary>
                public double Point_X;

                /// <summary>
                /// 配置の指示点　Y
                /// </summary>
                public double Point_Y;


                /// <summary>
                /// 初期化
                /// </summary>
                public RCBeam_Pore_Data()
                {
                    // Input starts at Pattern; Size and both point coordinates start at 0.
                    Input = MasterDataStore.Enums.RCBeam.PoreInput.Pattern;
                    Size = 0;
                    Point_X = 0;
                    Point_Y = 0;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　通常
                /// </summary>
                public RCBeam_Pore_Data(LN.MasterDataStore.Records.RCBeam_Pore_Data vobjItem)
                {
                    // This overload reads vobjItem directly, so a null argument throws
                    // NullReferenceException. The ref overload below behaves differently on null.
                    Input = vobjItem.Input;
                    Size = vobjItem.Size;
                    Point_X = vobjItem.Point_X;
                    Point_Y = vobjItem.Point_Y;
                }

                /// <summary>
                /// 初期化　コピーコンストラクタ　ref
                /// </summary>
                public RCBeam_Pore_Data(ref LN.MasterDataStore.Records.RCBeam_Pore_Data vobjItem)
                {
                    // With a null source this overload returns without error and leaves every
                    // field at the language default: 0 for the doubles and the enum's zero value
                    // for Input. That zero value need not be Pattern, which the parameterless
                    // constructor sets.
                    if (vobjItem != null)
                    {
                        Input = vobjItem.Input;
                        Size = vobjItem.Size;
                        Point_X = vobjItem.Point_X;
                        Point_Y = vobjItem.Point_Y;
                    }
                }
            }
        }
    }
}
