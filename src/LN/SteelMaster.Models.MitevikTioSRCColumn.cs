/*
 * Holds copyable data records for an SRC column, its sub-members, its detail drawing data and the
 * bolt and rib layouts of the Base_Mitevik_Tio parts. Each type deep-copies itself through
 * Copy(ref target). Most of these types also have copy constructors that first run the default
 * constructor and then call source.Copy(ref this), so the target's collections exist before Copy
 * clears or replaces them. SRCColumn also derives its second set of material sizes (the "_2"
 * fields) from the primary sizes, reduced according to the column Kind. SRCColumn_Dt moves its
 * drawing geometry in place through a 2D affine matrix.
 */
using Geometry;
using System.Collections.Generic;
using System.Windows.Forms;
using MaterialInfo = SteelFrame.BarModel.BarTypes.MaterialInfo;

namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            public partial class Base_Mitevik_Tio_Plane_Dt : Base_Mitevik_Tio_Plane_Base, IDLCopy<Base_Mitevik_Tio_Plane_Dt>
            {
                /// <summary>
                /// Copies into robjItem in a fixed order: inherited fields through base.Copy, then
                /// the bolt move list, the counts, the Point grid, and finally the Delete set. The
                /// target's Delete set must already exist, because it is cleared rather than
                /// replaced.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Plane_Dt robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is first
                    // held in a base-typed local. base.Copy then writes the inherited fields of
                    // the same robjItem object.
                    Base_Mitevik_Tio_Plane_Base objBase = robjItem;
                    base.Copy(ref objBase);

                    // Starts a new list, so later Add or Remove calls on either object's list
                    // leave the other list unchanged. Each point is rebuilt through the zDL_Point
                    // copy constructor.
                    robjItem.ABoltMove = new List<zDL_Point>();
                    for (int i = 0; i < this.ABoltMove.Count; i++)
                    {
                        robjItem.ABoltMove.Add(new zDL_Point(this.ABoltMove[i]));
                    }

                    robjItem.BoltCount_Col = this.BoltCount_Col;
                    robjItem.BoltCount_Row = this.BoltCount_Row;

                    // The target grid is reallocated to the source's size, whatever size it had
                    // before. For example, a 3x4 source always yields a 3x4 target.
                    int intRow = this.Point.GetLength(0);
                    int intCol = this.Point.GetLength(1);
                    robjItem.Point = new zDL_Point[intRow, intCol];

                    for (int intr = 0; intr < intRow; intr++)
                    {
                        for (int intc = 0; intc < intCol; intc++)
                        {
                            // Grid cells are assigned directly, unlike the list entries, which go
                            // through the zDL_Point constructor.
                            robjItem.Point[intr, intc] = this.Point[intr, intc];
                        }
                    }

                    // Unlike the other collections, the target's existing HashSet is kept and
                    // emptied, so robjItem.Delete must not be null here.
                    robjItem.Delete.Clear();
                    foreach (zLNSFDLiner.Types.BoltPointMatrix t in this.Delete)
                    {
                        // Each matrix is rebuilt with its copy constructor. Entries that the set
                        // treats as equal collapse into one on Add.
                        robjItem.Delete.Add(new zLNSFDLiner.Types.BoltPointMatrix(t));
                    }
                }

            } //public class Base_Mitevik_Tio_Plane_Dt
            /// <summary>
            /// Side-face bolt layout data. It has the same bolt move list, row and column counts,
            /// point grid and deleted-bolt set as the plane variant, with the same copy rules.
            /// </summary>
            public class Base_Mitevik_Tio_Side_Dt : Base_Mitevik_Tio_Side_Base, IDLCopy<Base_Mitevik_Tio_Side_Dt>
            {
                /// <summary>
                /// Bolt offsets; Copy rebuilds this list point by point.
                /// </summary>
                public List<zDL_Point> BoltMove;
                /// <summary>
                /// Column and row counts are copied as plain values. Neither constructor nor Copy
                /// checks them against the size of Point.
                /// </summary>
                public int BoltCount_Col;
                public int BoltCount_Row;
                /// <summary>
                /// Two-dimensional grid of bolt points, indexed [row, column] by Copy.
                /// </summary>
                public zDL_Point[,] Point;
                /// <summary>
                /// Bolt matrices marked as deleted. Copy clears and refills the target's set in
                /// place.
                /// </summary>
                public HashSet<zLNSFDLiner.Types.BoltPointMatrix> Delete;

                public Base_Mitevik_Tio_Side_Dt()
                {
                    this.BoltMove = new List<zDL_Point>();
                    this.BoltCount_Col = 0;
                    this.BoltCount_Row = 0;
                    // A fresh instance starts with a 1x1 grid, so GetLength in Copy works even
                    // before any real layout is set.
                    this.Point = new zDL_Point[1,1];
                    this.Delete = new HashSet<zLNSFDLiner.Types.BoltPointMatrix>();
                }
                /// <summary>
                /// Runs this() first, so the Delete set exists when Copy clears it. The source then
                /// copies into this object. `this` cannot be passed by ref inside a class, so it
                /// goes through a local.
                /// </summary>
                public Base_Mitevik_Tio_Side_Dt(ref Base_Mitevik_Tio_Side_Dt vobjItem) : this()
                {
                    Base_Mitevik_Tio_Side_Dt objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// Forwards to the ref overload, so callers can pass a plain expression.
                /// </summary>
                public Base_Mitevik_Tio_Side_Dt(Base_Mitevik_Tio_Side_Dt vobjItem) : this(ref vobjItem) { }

                /// <summary>
                /// Same steps as the plane Copy: base fields first, then a new BoltMove list of
                /// rebuilt points, the counts, and a Point grid sized to the source. The existing
                /// Delete set is cleared and refilled.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Side_Dt robjItem)
                {
                    Base_Mitevik_Tio_Side_Base objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.BoltMove = new List<zDL_Point>();
                    for (int i = 0; i < this.BoltMove.Count; i++)
                    {
                        robjItem.BoltMove.Add(new zDL_Point(this.BoltMove[i]));
                    }

                    robjItem.BoltCount_Col = this.BoltCount_Col;
                    robjItem.BoltCount_Row = this.BoltCount_Row;

                    int intRow = this.Point.GetLength(0);
                    int intCol = this.Point.GetLength(1);
                    robjItem.Point = new zDL_Point[intRow, intCol];

                    for (int intr = 0; intr < intRow; intr++)
                    {
                        for (int intc = 0; intc < intCol; intc++)
                        {
                            robjItem.Point[intr, intc] = this.Point[intr, intc];
                        }
                    }

                    // Requires a non-null Delete on the target. Instances made through these
                    // constructors always have one.
                    robjItem.Delete.Clear();
                    foreach (zLNSFDLiner.Types.BoltPointMatrix t in this.Delete)
                    {
                        robjItem.Delete.Add(new zLNSFDLiner.Types.BoltPointMatrix(t));
                    }
                }


            } //public class Base_Mitevik_Tio_Side_Dt
            /// <summary>
            /// Rib layout data: a list of rib offsets and a rib count on top of the inherited rib
            /// fields.
            /// </summary>
            public class Base_Mitevik_Tio_Rib_Dt : Base_Mitevik_Tio_Rib_Base, IDLCopy<Base_Mitevik_Tio_Rib_Dt>
            {
                /// <summary>
                /// Rib offsets as plain doubles, so Copy moves the values without any per-item
                /// constructor.
                /// </summary>
                public List<double> RibMove;
                public int RibCount;

                public Base_Mitevik_Tio_Rib_Dt()
                {
                    this.RibMove = new List<double>();
                    this.RibCount = 0;
                }
                /// <summary>
                /// this() supplies an empty RibMove before Copy replaces it with the source's
                /// values.
                /// </summary>
                public Base_Mitevik_Tio_Rib_Dt(ref Base_Mitevik_Tio_Rib_Dt vobjItem) : this()
                {
                    Base_Mitevik_Tio_Rib_Dt objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public Base_Mitevik_Tio_Rib_Dt(Base_Mitevik_Tio_Rib_Dt vobjItem) : this(ref vobjItem) { }

                /// <summary>
                /// Inherited fields are copied first through a base-typed local. RibMove then gets
                /// a new list of the same values.
                /// </summary>
                public void Copy(ref Base_Mitevik_Tio_Rib_Dt robjItem)
                {
                    Base_Mitevik_Tio_Rib_Base objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.RibMove = new List<double>();
                    for (int i = 0; i < this.RibMove.Count; i++)
                    {
                        robjItem.RibMove.Add(this.RibMove[i]);
                    }

                    // RibCount is copied as stored; nothing here ties it to RibMove.Count.
                    robjItem.RibCount = this.RibCount;
                }

            } //public class Base_Mitevik_Tio_Rib_Dt

            /// <summary>
            /// Full data of one SRC column: its kind, placement, floors, material pairs for the H
            /// part and the T1 and T2 parts, cut angles, end pieces, placement references and
            /// sub-members. Copy deep-copies the object-typed members.
            /// </summary>
            public class SRCColumn : DataBase, IDLCopy<SRCColumn>
            {
                public Enums.CommonEnums.OnOff Symbol; //通し符号
                public Enums.SRC.Kind Kind; //種類
                public Enums.SRC.ConDrawPos ConDrawPos; //位置
                public double RotAngle; //回転角度
                public Enums.SRC.Reverse Reverse; //上下反転
                public int ID_FloorT; //天階ID
                public int ID_FloorB; //下階ID
                public double TopDiaThick; //X通>三角の配置階高
                public double DiaEdge; //短梁端部距離(通梁端距離)
                public int ID_SB; //S梁ID
                //ウェブ表示
                public int HBzMatID; //材料ID
                /// <summary>
                /// Each material ID has a MaterialInfo partner, and Copy copies both.
                /// </summary>
                public MaterialInfo HBzMatInfo; //材料情報
                public int T1BzMatID; //材料ID
                public MaterialInfo T1BzMatInfo; //材料情報
                public int T2BzMatID; //材料ID
                public MaterialInfo T2BzMatInfo; //材料情報
                //検定基準用
                public int HBzMatID_2; //材料ID_2
                /// <summary>
                /// The "_2" materials are filled by Get_ShortSize_Normal or Get_ShortSize_Base from
                /// the primary ones. A manual edit here is lost the next time either method runs.
                /// </summary>
                public MaterialInfo HBzMatInfo_2; //材料情報_2
                public int T1BzMatID_2; //材料ID_2
                public MaterialInfo T1BzMatInfo_2; //材料情報_2
                public int T2BzMatID_2; //材料ID_2
                public MaterialInfo T2BzMatInfo_2; //材料情報_2
                //---------
                public double HPos;
                public Enums.SRC.DisBasis T1PosBasis; //T1管理芯からの距離の基点
                public double T1Pos; //T1管理芯からの距離
                public Enums.SRC.DisBasis T2PosBasis; //T2管理芯からの距離の基点
                public double T2Pos; //T2管理芯からの距離 
                public int ID_JointSRCConv;
                public double HAngleFU; //H鋼の材種上面切断角度
                public double HAngleFD; //H鋼の材種下面切断角度
                public EPiece H_Epiece; //H鋼EPiece
                public double T1AngleF; //T1の材種フランジ部切断角度
                public double T1AngleW; //T1の材種ウェブ部切断角度
                public EPiece T1_Epiece; //T1 Epiece
                public double T2AngleF; //T2の材種フランジ部切断角度
                public double T2AngleW; //T2の材種ウェブ部切断角度
                public EPiece T2_Epiece; //T2 Epiece
                public int ID_Band;
                /// <summary>
                /// List of placement reference member IDs; Copy gives the target its own list.
                /// </summary>
                public List<int> Band; //配置基準材IDList
                /// <summary>
                /// Sub-member records; Copy clones each entry.
                /// </summary>
                public List<SRCColumnSubInfoOne> SubInfo;
                public BaseListInfo ListInfo;
                public int ID_Base; //基礎ID

                /// <summary>
                /// SRC柱のデフォルトコンストラクタ
                /// </summary>
                public SRCColumn()
                {
                    this.Symbol = Enums.CommonEnums.OnOff.OFF;	//通し符号			
                    this.Kind = Enums.SRC.Kind.H; //種類
                    this.ConDrawPos = Enums.SRC.ConDrawPos.Type2; //位置
                    this.RotAngle = 0.0; //回転角度
                    this.Reverse = Enums.SRC.Reverse.None; //上下反転
                    this.ID_FloorT = 0; //天階ID
                    this.ID_FloorB = 0; //下階ID
                    this.TopDiaThick = 0; //X通>三角の配置階高
                    // The only numeric field that starts at double.MaxValue instead of zero.
                    this.DiaEdge = double.MaxValue; //短梁端部距離
                    this.ID_SB = 0; //S梁ID
                    //ウェブ表示
                    this.HBzMatID = 0; //材料ID
                    this.HBzMatInfo = new MaterialInfo(); //材料情報
                    this.T1BzMatID = 0; //材料ID
                    this.T1BzMatInfo = new MaterialInfo(); //材料情報
                    this.T2BzMatID = 0; //材料ID
                    this.T2BzMatInfo = new MaterialInfo(); //材料情報
                    //検定基準用
                    this.HBzMatID_2 = 0; //材料ID_2
                    this.HBzMatInfo_2 = new MaterialInfo(); //材料情報_2
                    this.T1BzMatID_2 = 0; //材料ID_2
                    this.T1BzMatInfo_2 = new MaterialInfo(); //材料情報_2
                    this.T2BzMatID_2 = 0; //材料ID_2
                    this.T2BzMatInfo_2 = new MaterialInfo(); //材料情報_2
                    //---------
                    this.HPos = 0.0;
                    this.T1PosBasis = Enums.SRC.DisBasis.HPos; //T1管理芯からの距離の基点
                    this.T1Pos = 0.0;//T1管理芯からの距離 
                    this.T2PosBasis = Enums.SRC.DisBasis.HPos; //T2管理芯からの距離の基点
                    this.T2Pos = 0.0; //T2管理芯からの距離 
                    this.ID_JointSRCConv = 0;
                    this.H_Epiece = new EPiece(); //H鋼EPiece
                    this.HAngleFU = 0.0; //H鋼の材種上面切断角度
                    this.HAngleFD = 0.0; //H鋼の材種下面切断角度
                    this.T1_Epiece = new EPiece(); //T1 Epiece
                    this.T1AngleF = 0.0; //T1の材種フランジ部切断角度
                    this.T1AngleW = 0.0; //T1の材種ウェブ部切断角度
                    this.T2_Epiece = new EPiece(); //T2 Epiece
                    this.T2AngleF = 0.0; //T2の材種フランジ部切断角度
                    this.T2AngleW = 0.0; //T2の材種ウェブ部切断角度
                    this.ID_Band = 0;
                    this.Band = new List<int>(); //配置基準材IDList
                    this.SubInfo = new List<SRCColumnSubInfoOne>();
                    this.ListInfo = new BaseListInfo();
                    this.ID_Base = 0; //基礎ID
                }
                /// <summary>
                /// this() first gives every member a default value. Copy then overwrites each field
                /// that it assigns with the source's value.
                /// </summary>
                public SRCColumn(SRCColumn vobjItem) : this()
                {
                    SRCColumn objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// Forwards to the non-ref constructor, so both forms build a copy the same way.
                /// </summary>
                public SRCColumn(ref SRCColumn vobjItem) : this(vobjItem)
                {
                }

                /// <summary>
                /// Base fields are copied first through a DataBase-typed local. Enum and number
                /// fields are assigned. Each MaterialInfo, EPiece and BaseListInfo is then rebuilt
                /// through its constructor, and Band and SubInfo become new lists, so the target
                /// gets its own instances of these.
                /// </summary>
                public void Copy(ref SRCColumn robjItem)
                {
                    DataBase objBase = robjItem;
                    base.Copy(ref objBase);
                    robjItem.Symbol = this.Symbol;
                    robjItem.Kind = this.Kind;
                    robjItem.ConDrawPos = this.ConDrawPos;
                    robjItem.RotAngle = this.RotAngle;
                    robjItem.Reverse = this.Reverse;
                    robjItem.ID_FloorT = this.ID_FloorT;
                    robjItem.ID_FloorB = this.ID_FloorB;
                    robjItem.TopDiaThick = this.TopDiaThick;
                    robjItem.DiaEdge = this.DiaEdge;
                    robjItem.ID_SB = this.ID_SB;
                    robjItem.HBzMatID = this.HBzMatID;
                    robjItem.HBzMatInfo = new MaterialInfo(ref this.HBzMatInfo);
                    robjItem.T1BzMatID = this.T1BzMatID;
                    robjItem.T1BzMatInfo = new MaterialInfo(ref this.T1BzMatInfo);
                    robjItem.T2BzMatID = this.T2BzMatID;
                    robjItem.T2BzMatInfo = new MaterialInfo(ref this.T2BzMatInfo);
                    robjItem.HBzMatID_2 = this.HBzMatID_2;
                    robjItem.HBzMatInfo_2 = new MaterialInfo(ref this.HBzMatInfo_2);
                    robjItem.T1BzMatID_2 = this.T1BzMatID_2;
                    robjItem.T1BzMatInfo_2 = new MaterialInfo(ref this.T1BzMatInfo_2);
                    robjItem.T2BzMatID_2 = this.T2BzMatID_2;
                    robjItem.T2BzMatInfo_2 = new MaterialInfo(ref this.T2BzMatInfo_2);
                    robjItem.HPos = this.HPos;
                    robjItem.T1PosBasis = this.T1PosBasis;
                    robjItem.T1Pos = this.T1Pos;
                    robjItem.T2PosBasis = this.T2PosBasis;
                    robjItem.T2Pos = this.T2Pos;
                    robjItem.ID_JointSRCConv = this.ID_JointSRCConv;
                    robjItem.H_Epiece = new EPiece(this.H_Epiece);
                    robjItem.HAngleFU = this.HAngleFU;
                    robjItem.HAngleFD = this.HAngleFD;
                    robjItem.T1_Epiece = new EPiece(this.T1_Epiece);
                    robjItem.T1AngleF = this.T1AngleF;
                    robjItem.T1AngleW = this.T1AngleW;
                    robjItem.T2_Epiece = new EPiece(this.T2_Epiece);
                    robjItem.T2AngleF = this.T2AngleF;
                    robjItem.T2AngleW = this.T2AngleW;
                    robjItem.ID_Band = this.ID_Band;
                    // Builds a new list of the same IDs; ints are copied by value.
                    robjItem.Band = new List<int>(this.Band);
                    // Each SRCColumnSubInfoOne is cloned into a new list, as in SRCColumn_Dt.Copy.
                    robjItem.SubInfo = this.SubInfo.ConvertAll(s => new SRCColumnSubInfoOne(s));
                    robjItem.ListInfo = new BaseListInfo(ref this.ListInfo);
                    robjItem.ID_Base = this.ID_Base;
                }

                /// <summary>
                /// 短期応力計算用断面寸法を取得する
                /// </summary>
                /// <param name="robjSRCColumn"></param>
                public static void Get_ShortSize_Normal(ref SRCColumn robjSRCColumn)
                {
                    // Resetting from the primary first means repeated calls do not stack. A second
                    // call with the same data still yields 294, not 288.
                    robjSRCColumn.HBzMatInfo_2 = new MaterialInfo(robjSRCColumn.HBzMatInfo);

                    robjSRCColumn.T1BzMatInfo_2 = new MaterialInfo(robjSRCColumn.T1BzMatInfo);
                    robjSRCColumn.T2BzMatInfo_2 = new MaterialInfo(robjSRCColumn.T2BzMatInfo);

                    switch (robjSRCColumn.Kind)
                    {
                        // TT and HT have only a T1 part to trim: its web height loses half of the
                        // H web thickness.
                        case Enums.SRC.Kind.TT: ReduceWebHeight(ref robjSRCColumn.T1BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5); break;
                        case Enums.SRC.Kind.HT: ReduceWebHeight(ref robjSRCColumn.T1BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5); break;
                        // THT and HTT trim both T parts by the same amount, half of the H web
                        // thickness.
                        case Enums.SRC.Kind.THT:
                            ReduceWebHeight(ref robjSRCColumn.T1BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5);
                            ReduceWebHeight(ref robjSRCColumn.T2BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5);
                            break;
                        case Enums.SRC.Kind.HTT:
                            ReduceWebHeight(ref robjSRCColumn.T1BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5);
                            ReduceWebHeight(ref robjSRCColumn.T2BzMatInfo_2, robjSRCColumn.HBzMatInfo.Material.WT * 0.5);
                            break;
                        // For HPLH, the H flange height is trimmed instead, by half of T1's web
                        // thickness plus half of T2's. With web thicknesses of 10 and 14, it loses
                        // 5 + 7 = 12.
                        case Enums.SRC.Kind.HPLH://ｳｪﾌﾞが無い場合
                            double lngWT1_2 = robjSRCColumn.T1BzMatInfo.Material.WT * 0.5 + robjSRCColumn.T2BzMatInfo.Material.WT * 0.5;
                            ReduceFlangeHeight(ref robjSRCColumn.HBzMatInfo_2, lngWT1_2);
                            break;
                        // Any other Kind leaves the "_2" materials as unchanged copies of the
                        // primaries.
                        default: break;
                    }
                }
                /// <summary>
                /// 基礎の幅と高さから短期検定用のフランジ３材の幅高を算出
                /// </summary>
                /// <param name="vobjSRCColumn"></param>
                /// <param name="robjBase"></param>
                public static void Get_ShortSize_Base(ref SRCColumn vobjSRCColumn, ref Base robjBase)
                {
                    robjBase.SRCBase.HBzMatInfo_2 = new MaterialInfo(robjBase.SRCBase.HBzMatInfo);

                    robjBase.SRCBase.T1BzMatInfo_2 = new MaterialInfo(robjBase.SRCBase.T1BzMatInfo);
                    robjBase.SRCBase.T2BzMatInfo_2 = new MaterialInfo(robjBase.SRCBase.T2BzMatInfo);

                    switch (vobjSRCColumn.Kind)
                    {
                        case Enums.SRC.Kind.TT: ReduceWebHeight(ref robjBase.SRCBase.T1BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5); break;
                        case Enums.SRC.Kind.HT: ReduceWebHeight(ref robjBase.SRCBase.T1BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5); break;
                        case Enums.SRC.Kind.THT:
                            ReduceWebHeight(ref robjBase.SRCBase.T1BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5);
                            ReduceWebHeight(ref robjBase.SRCBase.T2BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5);
                            break;
                        case Enums.SRC.Kind.HTT:
                            ReduceWebHeight(ref robjBase.SRCBase.T1BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5);
                            ReduceWebHeight(ref robjBase.SRCBase.T2BzMatInfo_2, robjBase.SRCBase.HBzMatInfo.Material.WT * 0.5);
                            break;
                        case Enums.SRC.Kind.HPLH://ｳｪﾌﾞが無い場合
                            double lngWT1_2 = robjBase.SRCBase.T1BzMatInfo.Material.WT * 0.5 + robjBase.SRCBase.T2BzMatInfo.Material.WT * 0.5;
                            ReduceFlangeHeight(ref robjBase.SRCBase.HBzMatInfo_2, lngWT1_2);
                            break;
                        default: break;
                    }
                }
                /// <summary>
                /// Subtracts the value from the web height and rebuilds Size as WHxFHxWTxFT. For
                /// example, 300, 200, 10 and 16, reduced by 6, give "294x200x10x16". The ref
                /// parameter lets the change reach the caller's field whether MaterialInfo is a
                /// class or a struct. There is no lower bound, so a value larger than WH leaves a
                /// negative height.
                /// </summary>
                private static void ReduceWebHeight(ref MaterialInfo robjMatInfo, double vdblValue)
                {
                    robjMatInfo.Material.WH -= vdblValue;
                    // double.ToString() uses the current culture and default formatting, so 293.5
                    // appears as "293.5" under a culture that uses a dot as the decimal separator.
                    robjMatInfo.Material.Size = robjMatInfo.Material.WH.ToString() + "x" + robjMatInfo.Material.FH.ToString()
                        + "x" + robjMatInfo.Material.WT.ToString() + "x" + robjMatInfo.Material.FT.ToString();
                }
                /// <summary>
                /// Trims the flange height. Size is rebuilt in two parts only, WHxFH, unlike the
                /// four-part form in ReduceWebHeight.
                /// </summary>
                private static void ReduceFlangeHeight(ref MaterialInfo robjMatInfo, double vdblValue)
                {
                    robjMatInfo.Material.FH -= vdblValue;
                    robjMatInfo.Material.Size = robjMatInfo.Material.WH.ToString() + "x" + robjMatInfo.Material.FH.ToString();
                }

            }//public class SRCColumn
            /// <summary>
            /// Detail drawing data of an SRC column: rotation, H position with its reference point,
            /// sub-members, and lists of plates, face views, bands, base lines and base bolts. Copy
            /// deep-copies each list.
            /// </summary>
            public class SRCColumn_Dt : IDLCopy<SRCColumn_Dt>
            {
                public double RotAngle;
                /// <summary>
                /// Starts at FLG_DN, while SRCColumn's T1PosBasis and T2PosBasis start at HPos.
                /// </summary>
                public Enums.SRC.DisBasis HPosBasis; //H位置の基点
                public double HPos;
                public List<SRCColumnSubInfoOne> SubInfo;

                /// <summary>
                /// Joint plate records; Transform_Affine2D moves their four corners and their
                /// objBasisWEB point.
                /// </summary>
                public List<SRCDtInfo.Rect> Info_Rect; //添接ﾌﾟﾚｰﾄ情報
                public List<SRCDtInfo.Face> Info_Face; //添接鋼材の面取図情報
                public List<SRCDtInfo.Band> Info_Band; //配置基準材情報
                /// <summary>
                /// Bool per entry, copied by value into a new list.
                /// </summary>
                public List<bool> Info_BandVisible; //配置基準材情報表示or非表示
                /// <summary>
                /// Base lines; both end points are moved by Transform_Affine2D.
                /// </summary>
                public List<zDL_Line> Info_BaseLine; //基礎線の情報
                public List<zDL_Point> Info_BaseBolt; //基礎芯ボルト情報

                public SRCColumn_Dt()
                {
                    this.RotAngle = 0.0;
                    this.HPosBasis = Enums.SRC.DisBasis.FLG_DN;
                    this.HPos = 0.0;
                    this.SubInfo = new List<SRCColumnSubInfoOne>();
                    this.Info_Rect = new List<SRCDtInfo.Rect>();
                    this.Info_Face = new List<SRCDtInfo.Face>();
                    this.Info_Band = new List<SRCDtInfo.Band>();
                    this.Info_BandVisible = new List<bool>();
                    this.Info_BaseLine = new List<zDL_Line>();
                    this.Info_BaseBolt = new List<zDL_Point>();
                }
                public SRCColumn_Dt(ref SRCColumn_Dt vobjItem) : this()
                {
                    SRCColumn_Dt objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// There is no base class here, so all copying is explicit. Every list is replaced
                /// by a new one, and each entry except the bools is rebuilt through its copy
                /// constructor.
                /// </summary>
                public void Copy(ref SRCColumn_Dt robjItem)
                {
                    robjItem.RotAngle = this.RotAngle;
                    robjItem.HPosBasis = this.HPosBasis;
                    robjItem.HPos = this.HPos;
                    robjItem.SubInfo = new List<SRCColumnSubInfoOne>();
                    for (int i = 0; i < this.SubInfo.Count; i++)
                    {
                        // SubInfo[i] reads this object's list; the target's list was just
                        // replaced.
                        robjItem.SubInfo.Add(new SRCColumnSubInfoOne(SubInfo[i]));
                    }
                    robjItem.Info_Rect = new List<SRCDtInfo.Rect>();
                    for (int i = 0; i < this.Info_Rect.Count; i++)
                    {
                        robjItem.Info_Rect.Add(new SRCDtInfo.Rect(this.Info_Rect[i]));
                    }
                    robjItem.Info_Face = new List<SRCDtInfo.Face>();
                    for (int i = 0; i < this.Info_Face.Count; i++)
                    {
                        robjItem.Info_Face.Add(new SRCDtInfo.Face(this.Info_Face[i]));
                    }
                    robjItem.Info_Band = new List<SRCDtInfo.Band>();
                    for (int i = 0; i < this.Info_Band.Count; i++)
                    {
                        robjItem.Info_Band.Add(new SRCDtInfo.Band(this.Info_Band[i]));
                    }
                    robjItem.Info_BandVisible = new List<bool>();
                    for (int i = 0; i < this.Info_BandVisible.Count; i++)
                    {
                        robjItem.Info_BandVisible.Add(this.Info_BandVisible[i]);
                    }

                    robjItem.Info_BaseLine = new List<zDL_Line>();
                    for (int i = 0; i < this.Info_BaseLine.Count; i++)
                    {
                        robjItem.Info_BaseLine.Add(new zDL_Line(this.Info_BaseLine[i]));
                    }
                    robjItem.Info_BaseBolt = new List<zDL_Point>();
                    for (int i = 0; i < this.Info_BaseBolt.Count; i++)
                    {
                        robjItem.Info_BaseBolt.Add(new zDL_Point(this.Info_BaseBolt[i]));
                    }
                }
                /// <summary>
                /// Converts drawing geometry in place with the given matrix: plate corners and web
                /// points, band lines, base line end points and base bolts. RotAngle, HPos,
                /// SubInfo, Info_Face and Info_BandVisible are not changed.
                /// </summary>
                public void Transform_Affine2D(ref zDLAffine2D vobjMatrix)
                {
                    //添接ﾌﾟﾚｰﾄ
                    for (int i = 0; i < this.Info_Rect.Count; i++)
                    {
                        // Uses fixed indices 0 to 3, so every RectPos must hold at least four
                        // points.
                        vobjMatrix.ConvertDirect(ref this.Info_Rect[i].RectPos[0]);
                        vobjMatrix.ConvertDirect(ref this.Info_Rect[i].RectPos[1]);
                        vobjMatrix.ConvertDirect(ref this.Info_Rect[i].RectPos[2]);
                        vobjMatrix.ConvertDirect(ref this.Info_Rect[i].RectPos[3]);
                        vobjMatrix.ConvertDirect(ref this.Info_Rect[i].objBasisWEB);
                    }
                    //配置基準材
                    for (int i = 0; i < this.Info_Band.Count; i++)
                    {
                        // The band line is passed by ref as one object to the matrix conversion.
                        vobjMatrix.ConvertDirect(ref this.Info_Band[i].objLine);
                    }
                    //配置基礎線
                    for (int i = 0; i < this.Info_BaseLine.Count; i++)
                    {
                        // Start and end points are converted separately, through ref access to
                        // each line's fields.
                        vobjMatrix.ConvertDirect(ref this.Info_BaseLine[i].Ps);
                        vobjMatrix.ConvertDirect(ref this.Info_BaseLine[i].Pe);
                    }
                    //ボルト
                    for (int i = 0; i < this.Info_BaseBolt.Count; i++)
                    {
                        // A List indexer cannot be passed by ref, so the point is copied to a
                        // local, converted, and written back. If zDL_Point is a struct, leaving
                        // out the write-back would drop the conversion.
                        var objBolt = this.Info_BaseBolt[i];
                        vobjMatrix.ConvertDirect(ref objBolt);
                        this.Info_BaseBolt[i] = objBolt;
                    }
                }
            }
            /// <summary>
            /// Position of a partner member: a side or centre value, the reference point, and the
            /// distance from that reference point.
            /// </summary>
            public class SRCColumnSubInfoMatPos : IDLCopy<SRCColumnSubInfoMatPos>
            {
                public Enums.SRC.MatPos Pos; //左右上下芯
                public Enums.SRC.DisBasis DisBasis; //基準座標からの距離
                public double Dis; //基準座標からの距離

                /// <summary>
                /// SRC柱の梁相対位置情報のデフォルトコンストラクタ
                /// </summary>
                public SRCColumnSubInfoMatPos()
                {
                    this.Pos = Enums.SRC.MatPos.None;
                    this.DisBasis = Enums.SRC.DisBasis.HPos;
                    this.Dis = 0.0;
                }
                /// <summary>
                /// Sets all three values after this() has given them their defaults.
                /// </summary>
                public SRCColumnSubInfoMatPos(Enums.SRC.MatPos venmMatPos, Enums.SRC.DisBasis venmDisBasis, double vdblDis) : this()
                {
                    this.Pos = venmMatPos;
                    this.DisBasis = venmDisBasis;
                    this.Dis = vdblDis;
                }
                /// <summary>
                /// this() runs first, and then the source copies its three values into this object.
                /// </summary>
                public SRCColumnSubInfoMatPos(ref SRCColumnSubInfoMatPos vobjItem) : this()
                {
                    SRCColumnSubInfoMatPos objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public void Copy(ref SRCColumnSubInfoMatPos robjItem)
                {
                    robjItem.Pos = this.Pos;
                    robjItem.DisBasis = this.DisBasis;
                    robjItem.Dis = this.Dis;
                }
            } //public class SRCColumnSubInfoMatPos
            /// <summary>
            /// One sub-member of an SRC column. It has two material pairs, its own position, a
            /// partner member and that partner's offset, cut angles, a web joint ID, edge
            /// treatments and cut settings. Copy gives the target its own MaterialInfo and partner
            /// objects.
            /// </summary>
            public class SRCColumnSubInfoOne : IDLCopy<SRCColumnSubInfoOne>
            {
                public int ID; //ID
                public int MatID; //材種ID
                public MaterialInfo MatInfo; //材種情報
                /// <summary>
                /// Second material pair, copied the same way as MatID and MatInfo.
                /// </summary>
                public int MatID_Rect;
                public MaterialInfo MatInfo_Rect;
                public Enums.SRC.MatPos MePos; //左右上下芯
                public int PartnerID; //相手部材ID
                /// <summary>
                /// Partner offset. Copy gives the target its own instance, so editing one object's
                /// offset leaves the other's unchanged.
                /// </summary>
                public SRCColumnSubInfoMatPos InfoPartner; //相手部材のｵﾌｾｯﾄ値
                public double AngleFU; //材種上面切断材
                public double AngleFD; //材種下面切断材
                public double AngleW; //材種ウェブ部切断角度
                public int ID_JointW; //Web継手ID
                public double EdgeF; //フランジ部縁端部処理
                public double EdgeW; //ウェブ部縁端部処理
                public Enums.SRCBase.CutKind Cut; //切断方法
                /// <summary>
                /// CutDetail is set only by this() and Copy. The parameterised constructors leave
                /// it at None.
                /// </summary>
                public Enums.SRCBase.CutDetail Cut_Dt; //全ネジ切断or片側 片側はどちら
                public bool ReverseFLG; //反転するかどうか

                /// <summary>
                /// SRC柱の梁相対位置情報のデフォルトコンストラクタ
                /// </summary>
                public SRCColumnSubInfoOne()
                {
                    this.ID = 0; //検定基準No
                    this.MatID = 0; //材種ID
                    this.MatInfo = new MaterialInfo(); //材種情報
                    this.MatID_Rect = 0; //材種ID
                    this.MatInfo_Rect = new MaterialInfo(); //材種情報
                    this.MePos = Enums.SRC.MatPos.FLG_DN; //左右上下芯
                    this.PartnerID = 0; //相手部材ID
                    this.InfoPartner = new SRCColumnSubInfoMatPos(); //相手部材のｵﾌｾｯﾄ値
                    this.AngleFU = 0.0; //材種上面切断角度
                    this.AngleFD = 0.0; //材種下面切断角度
                    this.AngleW = 0.0; //材種ウェブ部切断角度
                    this.ID_JointW = 0; //Web継手ID
                    this.EdgeF = 0.0; //フランジ部の縁端部処理
                    this.EdgeW = 0.0; //ウェブ部の縁端部処理
                    this.Cut = Enums.SRCBase.CutKind.None; //切断方法
                    this.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    this.ReverseFLG = false;
                }
                /// <summary>
                /// this() first, then the source fills this object through Copy.
                /// </summary>
                public SRCColumnSubInfoOne(ref SRCColumnSubInfoOne vobjItem) : this()
                {
                    SRCColumnSubInfoOne objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// Forwards to the ref overload, so callers can pass an expression.
                /// </summary>
                public SRCColumnSubInfoOne(SRCColumnSubInfoOne vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// Builds a sub-member from its position and partner data. Both materials and the
                /// partner offset are rebuilt through their constructors. Angles, joint, edges and
                /// cut keep their default values.
                /// </summary>
                public SRCColumnSubInfoOne(int vintID, int vintMatID, MaterialInfo vobjMatInfo,
                    int vintMatID_Rect, MaterialInfo vobjMatInfo_Rect,
                    Enums.SRC.MatPos venmMePos, int vintPartnerID, SRCColumnSubInfoMatPos vobjInfoPartner)
                    : this()
                {
                    this.ID = vintID; //ID
                    this.MatID = vintMatID; //材種ID
                    this.MatInfo = new MaterialInfo(ref vobjMatInfo); //材種情報
                    this.MatID_Rect = vintMatID_Rect;
                    this.MatInfo_Rect = new MaterialInfo(ref vobjMatInfo_Rect);
                    this.MePos = venmMePos; //左右上下芯
                    this.PartnerID = vintPartnerID; //相手部材ID
                    this.InfoPartner = new SRCColumnSubInfoMatPos(ref vobjInfoPartner); //相手部材のｵﾌｾｯﾄ値
                    this.AngleFU = 0.0; //材種上面切断角度
                    this.AngleFD = 0.0; //材種下面切断角度
                    this.AngleW = 0.0; //材種ウェブ部切断角度
                    this.ID_JointW = 0; //Web継手ID
                    this.EdgeF = 0.0; //フランジ部の縁端部処理
                    this.EdgeW = 0.0; //ウェブ部の縁端部処理
                    this.Cut = Enums.SRCBase.CutKind.None; //切断方法
                    this.Cut_Dt = Enums.SRCBase.CutDetail.None;
                    this.ReverseFLG = false;
                }
                /// <summary>
                /// Builds a sub-member from its cut, angle and edge data. Position and partner stay
                /// at their defaults: FLG_DN, partner ID 0, and a new empty offset.
                /// </summary>
                public SRCColumnSubInfoOne(int vintID, int vintMatID, MaterialInfo vobjMatInfo,
                    int vintMatID_Rect, MaterialInfo vobjMatInfo_Rect,
                    double vdblAngleFU, double vdblAngleFD, double vdblAngleW, int vintID_JointF, int vintID_JointW,
                    double vdblEdgeF, double vdblEdgeW, Enums.SRCBase.CutKind venmCut)
                    : this()
                {
                    this.ID = vintID; //ID
                    this.MatID = vintMatID; //材種ID
                    this.MatInfo = new MaterialInfo(ref vobjMatInfo); //材種情報
                    this.MatID_Rect = vintMatID_Rect;
                    this.MatInfo_Rect = new MaterialInfo(ref vobjMatInfo_Rect);
                    this.MePos = Enums.SRC.MatPos.FLG_DN; //左右上下芯
                    this.PartnerID = 0; //相手部材ID
                    this.InfoPartner = new SRCColumnSubInfoMatPos(); //相手部材のｵﾌｾｯﾄ値
                    this.AngleFU = vdblAngleFU; //材種上面切断角度
                    this.AngleFD = vdblAngleFD; //材種下面切断角度
                    this.AngleW = vdblAngleW; //材種ウェブ部切断角度
                    this.ID_JointW = vintID_JointW; //Web継手ID
                    this.EdgeF = vdblEdgeF; //フランジ部の縁端部処理
                    this.EdgeW = vdblEdgeW; //ウェブ部の縁端部処理
                    this.Cut = venmCut; //切断方法
                    // Cut_Dt is not assigned here, so it keeps None from this().
                    this.ReverseFLG = false;
                }
                /// <summary>
                /// Value fields are assigned directly. Both MaterialInfo objects and the partner
                /// offset are rebuilt, so the target shares none of those objects with the source.
                /// </summary>
                public void Copy(ref SRCColumnSubInfoOne robjItem)
                {
                    robjItem.ID = this.ID; //ID
                    robjItem.MatID = this.MatID; //材種ID
                    robjItem.MatInfo = new MaterialInfo(ref this.MatInfo); //材種情報
                    robjItem.MatID_Rect = this.MatID_Rect;
                    robjItem.MatInfo_Rect = new MaterialInfo(ref this.MatInfo_Rect);
                    robjItem.MePos = this.MePos; //左右上下芯
                    robjItem.PartnerID = this.PartnerID; //相手部材ID
                    robjItem.InfoPartner = new SRCColumnSubInfoMatPos(ref this.InfoPartner); //相手部材のｵﾌｾｯﾄ値
                    robjItem.AngleFU = this.AngleFU; //材種上面切断角度
                    robjItem.AngleFD = this.AngleFD; //材種下面切断角度
                    robjItem.AngleW = this.AngleW; //材種ウェブ部切断角度
                    robjItem.ID_JointW = this.ID_JointW;
                    robjItem.EdgeF = this.EdgeF; //フランジ部の縁端部処理
                    robjItem.EdgeW = this.EdgeW; //ウェブ部の縁端部処理
                    robjItem.Cut = this.Cut; //切断方法
                    // Cut_Dt and ReverseFLG are read from this object through their unqualified
                    // names.
                    robjItem.Cut_Dt = Cut_Dt;
                    robjItem.ReverseFLG = ReverseFLG;

                }
            } //public class SRCColumnSubInfoOne
            public partial class SRCBaseSubInfoOne : IDLCopy<SRCBaseSubInfoOne>
            {
                /// <summary>
                /// Holds the ID, material, edge treatment and cut method fields that
                /// SRCColumnSubInfoOne also has, without position, partner or angle data.
                /// </summary>
                public int ID; //ID
                public int MatID; //材種ID
                public MaterialInfo MatInfo; //材種情報
                public double EdgeF; //フランジ部縁端部処理
                public double EdgeW; //ウェブ部縁端部処理
                public Enums.SRCBase.CutKind Cut; //切断方法
            } //public class SRCBaseSubInfoOne
        }
    }
}
