/*
 * Defines the data records the chart code passes around: basis entries, weld data, holes, joints,
 * bolts, key plans, paints, products and pair data. Most records implement IDLCopy<T> with a
 * Copy(ref T) that writes this object's values into an existing target, and many also have a copy
 * constructor that builds a new object from a source. Floor and Product extend Basis and hide its
 * Copy with new. Each one upcasts the target to a Basis local to reuse Basis.Copy, then copies its
 * own fields. Because Copy is hidden rather than overridden, calling it through a Basis-typed
 * reference runs only Basis.Copy and skips the subclass fields.
 */
using System;
using System.Collections.Generic;

using Geometry;
using System.Drawing;

namespace LN
{
    /// <summary>
    /// LN SFD 單張差異化檔
    /// </summary>
    public partial class zLNSFDChart
    {
        /// <summary>
        /// LN SFD 單張差異化檔半結構集合
        /// </summary>
        public static partial class ChartTypes
        {
            /// <summary>
            /// SFD基礎
            /// </summary>
            public class BasisInfo
            {
                /// <summary>
                /// The class has no constructor, so every reference field starts null until
                /// something assigns it.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public SteelMaster BzMst;
                public zLNMatData zLNMatData;
                public SteelFrame.zSFComMaterialStyle zSFComMaterialStyle;
                public MasterDataStore BzMst2;
                public zLNBzMst2_ReadyMade zLNBzMst2_ReadyMade;
                public MasterDataStore2 BzMstP;
            }
            /// <summary>
            /// 製備資訊基礎
            /// </summary>
            public class Basis : IDLCopy<Basis>
            {
                /// <summary>
                /// 編號
                /// </summary>
                public int ID;
                /// <summary>
                /// 編號
                /// </summary>
                public int ID2;
                /// <summary>
                /// 編號
                /// </summary>
                public int ID3;
                /// <summary>
                /// 名稱
                /// </summary>
                public string Name;
                /// <summary>
                /// ComType defaults to Mat and is carried by Copy and by the copy constructor along
                /// with the other Basis fields.
                /// </summary>
                public ChartEnums.ComType ComType;
                /// <summary>
                /// 繪圖顏色
                /// </summary>
                public Color Color;
                /// <summary>
                /// 預設
                /// </summary>
                public Basis()
                {
                    // Name starts as an empty string rather than null, ComType at Mat and Color at
                    // White. Floor and Product reach this constructor through their implicit base
                    // call.
                    this.ID = 0;
                    this.ID2 = 0;
                    this.ID3 = 0;
                    this.Name = "";
                    this.ComType = ChartEnums.ComType.Mat;
                    this.Color = Color.White;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Basis robjItem)
                {
                    // Writes into the caller's existing object field by field instead of replacing
                    // it, so every other reference to that object sees the new values. The ref
                    // parameter is never reassigned, and a null target throws
                    // NullReferenceException on the first assignment.
                    robjItem.ID = this.ID;
                    robjItem.ID2 = this.ID2;
                    robjItem.ID3 = this.ID3;
                    robjItem.Name = this.Name;
                    robjItem.ComType = this.ComType;
                    // Color is a System.Drawing.Color struct, so the target receives its own value
                    // rather than a shared reference.
                    robjItem.Color = this.Color;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public Basis(Basis vobjData)
                {
                    // Unlike the derived copy constructors, this one does not chain to the default
                    // constructor, but it assigns all six fields, so no field is left at a
                    // default.
                    ID = vobjData.ID;
                    ID2 = vobjData.ID2;
                    ID3 = vobjData.ID3;
                    Name = vobjData.Name;
                    ComType = vobjData.ComType;
                    Color = vobjData.Color;
                }
            }
            /// <summary>
            /// 語音作業資料
            /// </summary>
            public class WeldData : IDLCopy<WeldData>
            {
                /// <summary>
                /// 用來記錄的ID
                /// </summary>
                public int ID;
                /// <summary>
                /// 位置
                /// </summary>
                public ChartEnums.WeldPos Pos;
                /// <summary>
                /// 焊道指標
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex;
                /// <summary>
                /// 焊道Item
                /// </summary>
                public SteelFrame.WeldCommon.WeldModel.Item WeldItem;
                /// <summary>
                /// 焊道種類 名稱
                /// </summary>
                public string KindName;
                /// <summary>
                /// 厚度
                /// </summary>
                public Double Thick;
                /// <summary>
                /// 焊接長度
                /// </summary>
                public Double WeldLen;
                /// <summary>
                /// 長度
                /// </summary>
                public Double Len;
                /// <summary>
                /// 端部
                /// </summary>
                public Double TipLen;
                /// <summary>
                /// UT
                /// </summary>
                public int UT;
                /// <summary>
                /// WeldMtl, MKind and Place start at 0, MKind.Mat and Place.All, and both copy
                /// paths carry them like the other fields.
                /// </summary>
                public Double WeldMtl;
                /// <summary>
                /// 開槽長度
                /// </summary>
                public Double GouLen;
                public ChartEnums.MKind MKind;
                /// <summary>
                /// 數量
                /// </summary>
                public int Qty;
                /// <summary>
                /// 流水人板件數量
                /// </summary>
                public int PanPlace;
                /// <summary>
                /// 防撕裂板的數量
                /// </summary>
                public int TabCt;
                public SteelFrame.WeldCommon.WeldEnums.Place Place;
                /// <summary>
                /// 焊接面
                /// </summary>
                public ChartEnums.WeldFace WeldFace;
                /// <summary>
                /// 預設
                /// </summary>
                public WeldData()
                {
                    // WeldItem gets its own new Item, so a default WeldData always has an Item to
                    // copy from. Counts and lengths start at 0, Place at All and WeldFace at
                    // None2.
                    this.ID = 0;
                    this.Pos = ChartEnums.WeldPos.Non;
                    this.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Code0;
                    this.WeldItem = new SteelFrame.WeldCommon.WeldModel.Item();
                    this.KindName = "";
                    this.Thick = 0D;
                    this.WeldLen = 0D;
                    this.Len = 0D;
                    this.TipLen = 0D;
                    this.UT = 0;
                    this.WeldMtl = 0D;
                    this.GouLen = 0D;
                    this.MKind = ChartEnums.MKind.Mat;
                    this.Qty = 0;
                    this.TabCt = 0;
                    this.PanPlace = 0;
                    this.Place = SteelFrame.WeldCommon.WeldEnums.Place.All;
                    this.WeldFace = ChartEnums.WeldFace.None2;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref WeldData robjItem)
                {
                    // Copies all eighteen fields. WeldItem is not assigned as a reference; the
                    // source's Item copies itself into the target's field, which is passed by ref.
                    robjItem.ID = this.ID;
                    robjItem.Pos = this.Pos;
                    robjItem.WeldBuiIndex = this.WeldBuiIndex;
                    this.WeldItem.Copy(ref robjItem.WeldItem);
                    robjItem.KindName = this.KindName;
                    robjItem.Thick = this.Thick;
                    robjItem.WeldLen = this.WeldLen;
                    robjItem.Len = this.Len;
                    robjItem.TipLen = this.TipLen;
                    robjItem.UT = this.UT;
                    robjItem.WeldMtl = this.WeldMtl;
                    robjItem.GouLen = this.GouLen;
                    robjItem.MKind = this.MKind;
                    robjItem.Qty = this.Qty;
                    robjItem.TabCt = this.TabCt;
                    robjItem.PanPlace = this.PanPlace;
                    robjItem.Place = this.Place;
                    robjItem.WeldFace = this.WeldFace;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public WeldData(WeldData vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Pos = vobjData.Pos;
                    this.WeldBuiIndex = vobjData.WeldBuiIndex;
                    // The copy constructor builds a new Item from the source's, so the new
                    // WeldData never shares its WeldItem with the source. It skips this() but
                    // still assigns all eighteen fields.
                    this.WeldItem = new SteelFrame.WeldCommon.WeldModel.Item(vobjData.WeldItem);
                    this.KindName = vobjData.KindName;
                    this.Thick = vobjData.Thick;
                    this.WeldLen = vobjData.WeldLen;
                    this.Len = vobjData.Len;
                    this.TipLen = vobjData.TipLen;
                    this.UT = vobjData.UT;
                    this.WeldMtl = vobjData.WeldMtl;
                    this.GouLen = vobjData.GouLen;
                    this.MKind = vobjData.MKind;
                    this.Qty = vobjData.Qty;
                    this.PanPlace = vobjData.PanPlace;
                    this.TabCt = vobjData.TabCt;
                    this.Place = vobjData.Place;
                    this.WeldFace = vobjData.WeldFace;
                }
            }
            /// <summary>
            /// 工法核心
            /// </summary>
            public class Core : IDLCopy<Core>
            {
                /// <summary>
                /// 編號
                /// </summary>
                public int ID;
                /// <summary>
                /// 預設
                /// </summary>
                public Core()
                {
                    // ID starts at 0, and Copy moves only that one field.
                    this.ID = 0;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Core robjItem)
                {
                    robjItem.ID = this.ID;
                }
            }
            /// <summary>
            /// 層
            /// </summary>
            public class Floor : Basis, IDLCopy<Floor>
            {
                /// <summary>
                /// 層
                /// </summary>
                public Double Z;
                /// <summary>
                /// 預設
                /// </summary>
                public Floor()
                {
                    // The implicit base() call runs Basis() first, so the inherited fields already
                    // hold their Basis defaults when Z is set.
                    this.Z = 0D;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public new void Copy(ref Floor robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the Floor reference
                    // is first stored in a Basis local. Both point at the same object, so
                    // base.Copy fills the caller's Floor.
                    Basis robjItemBasis = robjItem;
                    base.Copy(ref robjItemBasis);
                    // Z is the only field Floor adds, and it is copied after the Basis part.
                    robjItem.Z = this.Z;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public Floor(Floor vobjData)
                    : this()
                {
                    // This constructor copies every Basis field and Z, as Copy does.
                    this.ID = vobjData.ID;
                    this.ID2 = vobjData.ID2;
                    this.ID3 = vobjData.ID3;
                    this.Color = vobjData.Color;
                    this.Name = vobjData.Name;
                    this.ComType = vobjData.ComType;
                    this.Z = vobjData.Z;
                }
            }
            /// <summary>
            /// 孔
            /// </summary>
            public class Hole : IDLCopy<Hole>
            {
                /// <summary>
                /// 孔ID
                /// </summary>
                public int ID;
                /// <summary>
                /// F孔起始點
                /// </summary>
                public Double FKiri;
                /// <summary>
                /// F孔數量
                /// </summary>
                public int FHoleCt;
                /// <summary>
                /// W孔起始點
                /// </summary>
                public Double WKiri;
                /// <summary>
                /// W孔數量
                /// </summary>
                public int WHoleCt;
                /// <summary>
                /// 尺寸
                /// </summary>
                public string Size;
                /// <summary>
                /// 名稱
                /// </summary>
                public string Name;
                /// <summary>
                /// 是否為副孔
                /// </summary>
                public zLNSFDLiner.Enums.SecHoleKind? SecHole;
                /// <summary>
                /// 預設
                /// </summary>
                public Hole()
                {
                    // SecHole is nullable and starts null, both hole counts start at 0, and Size
                    // and Name start empty.
                    this.ID = 0;
                    this.FKiri = 0D;
                    this.FHoleCt = 0;
                    this.WKiri = 0D;
                    this.WHoleCt = 0;
                    this.Size = "";
                    this.Name = "";
                    this.SecHole = null;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Hole robjItem)
                {
                    // All eight fields are numbers, strings or a nullable enum, so assigning them
                    // one by one gives a full copy with nothing nested to duplicate.
                    robjItem.ID = this.ID;
                    robjItem.FKiri = this.FKiri;
                    robjItem.FHoleCt = this.FHoleCt;
                    robjItem.WKiri = this.WKiri;
                    robjItem.WHoleCt = this.WHoleCt;
                    robjItem.Size = this.Size;
                    robjItem.Name = this.Name;
                    robjItem.SecHole = this.SecHole;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public Hole(Hole vobjData)
                {
                    this.ID = vobjData.ID;
                    this.FKiri = vobjData.FKiri;
                    this.FHoleCt = vobjData.FHoleCt;
                    this.WKiri = vobjData.WKiri;
                    this.WHoleCt = vobjData.WHoleCt;
                    this.Size = vobjData.Size;
                    this.Name = vobjData.Name;
                    this.SecHole = vobjData.SecHole;
                }
            }
            /// <summary>
            /// Record for one joint, holding an ID, a name, a PatPos position and its own DataInfo.
            /// ChartSource.Joint maps a DataInfo to one of these.
            /// </summary>
            public class Joint : IDLCopy<Joint>
            {
                /// <summary>
                /// Joint ID
                /// </summary>
                public int ID;
                /// <summary>
                /// 結合名稱
                /// </summary>
                public string Name;
                /// <summary>
                /// 所在位置
                /// </summary>
                public ChartEnums.PatPos Pos;
                /// <summary>
                /// 構件資料
                /// </summary>
                public zLNSFDLiner.Types.DataInfo DataInfo;
                /// <summary>
                /// 預設
                /// </summary>
                public Joint()
                {
                    // Pos starts at PatPos.Web, and DataInfo gets a new default instance, so it is
                    // never null after construction.
                    this.ID = 0;
                    this.Name = "";
                    this.Pos = ChartEnums.PatPos.Web;
                    this.DataInfo = new zLNSFDLiner.Types.DataInfo();
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Joint robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Name = this.Name;
                    robjItem.Pos = this.Pos;
                    // DataInfo goes through its own Copy with the target's field passed by ref.
                    // The copy constructor below instead builds a new DataInfo from the source.
                    this.DataInfo.Copy(ref robjItem.DataInfo);
                }
                /// <summary>
                /// 複製建構子
                /// </summary>
                public Joint(Joint vobjData)
                {
                    ID = vobjData.ID;
                    Name = vobjData.Name;
                    Pos = vobjData.Pos;
                    DataInfo = new zLNSFDLiner.Types.DataInfo(vobjData.DataInfo);
                }
            }
            /// <summary>
            /// 構件組立螺栓資料構造(二構件接合有關)
            /// </summary>
            public class Bolt : IDLCopy<Bolt>
            {
                /// <summary>
                /// 每個Joint有的編號
                /// </summary>
                public int JointID;
                /// <summary>
                /// 螺栓ID,同同Joint
                /// </summary>
                public int BoltID;
                /// <summary>
                /// 構件資料
                /// </summary>
                public zLNSFDLiner.Types.DataInfo DataInfo;
                /// <summary>
                /// 預設
                /// </summary>
                public Bolt()
                {
                    // Mirrors Joint: the numbers start at 0 and DataInfo gets a new instance. Copy
                    // and the copy constructor treat DataInfo the same way Joint's do.
                    this.JointID = 0;
                    this.BoltID = 0;
                    this.DataInfo = new zLNSFDLiner.Types.DataInfo();
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Bolt robjItem)
                {
                    robjItem.JointID = this.JointID;
                    robjItem.BoltID = this.BoltID;
                    this.DataInfo.Copy(ref robjItem.DataInfo);
                }
                /// <summary>
                /// 複製建構子
                /// </summary>
                public Bolt(Bolt vobjData)
                {
                    JointID = vobjData.JointID;
                    BoltID = vobjData.BoltID;
                    DataInfo = new zLNSFDLiner.Types.DataInfo(vobjData.DataInfo);
                }
            }
            /// <summary>
            /// Holds only an ID and has no constructor or copy methods, so ID starts at 0.
            /// </summary>
            public class JointData
            {
                /// <summary>
                /// 每個Joint有的編號
                /// </summary>
                public int ID;
            }
            /// <summary>
            /// KeyPlan
            /// </summary>
            public class KeyPlan : IDLCopy<KeyPlan>
            {
                /// <summary>
                /// SFD ID
                /// </summary>
                public int ID;
                /// <summary>
                /// KeyPlan檔名
                /// </summary>
                public string Name;
                /// <summary>
                /// 預設
                /// </summary>
                public KeyPlan()
                {
                    // ID starts at 0 and Name empty, and Copy and the copy constructor both move
                    // just these two values.
                    this.ID = 0;
                    this.Name = "";
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref KeyPlan robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Name = this.Name;
                }
                /// <summary>
                /// 複製建構子
                /// </summary>
                public KeyPlan(KeyPlan vobjData)
                {
                    ID = vobjData.ID;
                    Name = vobjData.Name;
                }
            }
            /// <summary>
            /// 塗漆
            /// </summary>
            public class Paint : IDLCopy<Paint>
            {
                public int ID;
                public int ID3;
                public SteelFrame.zSFComPaint.enm.Kind Kind;
                public Double Rate;
                public int ID_ComMst;
                public string Name;
                /// <summary>
                /// 預設
                /// </summary>
                public Paint()
                {
                    // Kind starts at Back and the other fields at 0 or empty. The six fields are
                    // numbers, an enum or strings, so Copy and the copy constructor both give full
                    // copies.
                    this.ID = 0;
                    this.ID3 = 0;
                    this.Kind = SteelFrame.zSFComPaint.enm.Kind.Back;
                    this.Rate = 0D;
                    this.ID_ComMst = 0;
                    this.Name = "";
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref Paint robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.ID3 = this.ID3;
                    robjItem.Kind = this.Kind;
                    robjItem.Rate = this.Rate;
                    robjItem.ID_ComMst = this.ID_ComMst;
                    robjItem.Name = this.Name;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public Paint(Paint vobjData)
                {
                    this.ID = vobjData.ID;
                    this.ID3 = vobjData.ID3;
                    this.Kind = vobjData.Kind;
                    this.Rate = vobjData.Rate;
                    this.ID_ComMst = vobjData.ID_ComMst;
                    this.Name = vobjData.Name;
                }
            }
            /// <summary>
            /// 螺栓明細
            /// </summary>
            public class BoltInfo : IDLCopy<BoltInfo>
            {
                public int ID;
                public string BoltSyu;
                public int BoltKind;
                public ChartEnums.BoltPos BoltPos;
                /// <summary>
                /// 預設
                /// </summary>
                public BoltInfo()
                {
                    // BoltPos starts at ETC and the other fields at 0 or empty, and both copy
                    // paths move the same four fields.
                    this.ID = 0;
                    this.BoltSyu = "";
                    this.BoltKind = 0;
                    this.BoltPos = ChartEnums.BoltPos.ETC;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public BoltInfo(BoltInfo vobjData)
                {
                    this.ID = vobjData.ID;
                    this.BoltSyu = vobjData.BoltSyu;
                    this.BoltKind = vobjData.BoltKind;
                    this.BoltPos = vobjData.BoltPos;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref BoltInfo robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.BoltSyu = this.BoltSyu;
                    robjItem.BoltKind = this.BoltKind;
                    robjItem.BoltPos = this.BoltPos;
                }
            }
            /// <summary>
            /// 成品
            /// </summary>
            public class Product : Basis, IDLCopy<Product>
            {
                /// <summary>
                /// 長度
                /// </summary>
                public Double Length;
                /// <summary>
                /// 柱或梁
                /// </summary>
                public ChartEnums.PType PType;
                /// <summary>
                /// 編組碼
                /// </summary>
                public int ColGroupCode;
                /// <summary>
                /// 構件型號(ex:H-350x250x9x14、T-350x250x9x14)
                /// </summary>
                public List<ChartEnums.ProductShape> ProductShape;
                /// <summary>
                /// 構件型號長度
                /// </summary>
                public string ProductShapeLength;
                /// <summary>
                /// 區域
                /// </summary>
                public int AreaID;
                /// <summary>
                /// 區域名稱
                /// </summary>
                public string AreaName;
                /// <summary>
                /// 區域名稱清單
                /// </summary>
                public string AreaNameList;
                /// <summary>
                /// 區域排序
                /// </summary>
                public int AreaOrder;
                /// <summary>
                /// 樓層
                /// </summary>
                public int FloorID;
                /// <summary>
                /// 施工組別
                /// </summary>
                public int Setu;
                /// <summary>
                /// 群組
                /// </summary>
                public int GroupID;
                /// <summary>
                /// 群組排序
                /// </summary>
                public int GroupOrder;
                /// <summary>
                /// 結構體(場鑄)
                /// </summary>
                public int NodeID;
                /// <summary>
                /// 結構體(場鑄)
                /// </summary>
                public string NodeName;
                /// <summary>
                /// 排序
                /// </summary>
                public int NodeOrder;
                /// <summary>
                /// 建築體
                /// </summary>
                public int BuildID;
                /// <summary>
                /// 排序
                /// </summary>
                public int BuildOrder;
                /// <summary>
                /// 船次
                /// </summary>
                public int ShipID;
                /// <summary>
                /// 排序
                /// </summary>
                public int ShipOrder;
                /// <summary>
                /// MaterialKind is a nullable enum that starts null and is copied as is. It is kept
                /// apart from MaterialKindID and MaterialKindName, which start at 0 and empty.
                /// </summary>
                public zLNSFDLiner.Enums.MaterialKind? MaterialKind;
                public int MaterialKindID;
                public string MaterialKindName;
                /// <summary>
                /// 預設
                /// </summary>
                public Product()
                {
                    // Basis() runs first through the implicit base call. Every Product field then
                    // gets a value except NodeName, which stays null until assigned, while the
                    // other strings start empty.
                    this.Length = 0D;
                    this.PType = ChartEnums.PType.Col;
                    this.ColGroupCode = 0;
                    this.ProductShape = new List<ChartEnums.ProductShape>();
                    this.ProductShapeLength = "";
                    this.AreaID = 0;
                    this.AreaName = "";
                    this.AreaNameList = "";
                    this.AreaOrder = 0;
                    this.FloorID = 0;
                    this.Setu = 0;
                    this.GroupID = 0;
                    this.GroupOrder = 0;
                    this.NodeID = 0;
                    this.NodeOrder = 0;
                    this.BuildID = 0;
                    this.BuildOrder = 0;
                    this.ShipID = 0;
                    this.ShipOrder = 0;
                    this.MaterialKind = null;
                    this.MaterialKindID = 0;
                    this.MaterialKindName = "";
                }
                /// <summary>
                /// 複製
                /// </summary>
                public new void Copy(ref Product robjItem)
                {
                    // Same upcast as Floor.Copy, needed because ref demands an exact type match.
                    // The Basis part is filled first, then the Product fields.
                    Basis robjItemBasis = robjItem;
                    base.Copy(ref robjItemBasis);
                    robjItem.Length = this.Length;
                    robjItem.PType = this.PType;
                    robjItem.ColGroupCode = this.ColGroupCode;
                    // The target gets a brand-new list holding the source's items, and its old
                    // list is dropped. A source with two shapes leaves the target with exactly
                    // those two, and later changes to either list do not reach the other.
                    robjItem.ProductShape = new List<ChartEnums.ProductShape>();
                    for (int i = 0; i < this.ProductShape.Count; i++)
                    {
                        robjItem.ProductShape.Add(this.ProductShape[i]);
                    }
                    robjItem.ProductShapeLength = this.ProductShapeLength;
                    robjItem.AreaID = this.AreaID;
                    robjItem.AreaName = this.AreaName;
                    robjItem.AreaNameList = this.AreaNameList;
                    robjItem.AreaOrder = this.AreaOrder;
                    robjItem.FloorID = this.FloorID;
                    robjItem.Setu = this.Setu;
                    robjItem.GroupID = this.GroupID;
                    robjItem.GroupOrder = this.GroupOrder;
                    robjItem.NodeID = this.NodeID;
                    // A default Product's NodeName is null, so copying one leaves the target's
                    // NodeName null as well, not empty.
                    robjItem.NodeName = this.NodeName;
                    robjItem.NodeOrder = this.NodeOrder;
                    robjItem.BuildID = this.BuildID;
                    robjItem.BuildOrder = this.BuildOrder;
                    robjItem.ShipID = this.ShipID;
                    robjItem.ShipOrder = this.ShipOrder;
                    robjItem.MaterialKind = this.MaterialKind;
                    robjItem.MaterialKindID = this.MaterialKindID;
                    robjItem.MaterialKindName = this.MaterialKindName;
                }
                /// <summary>
                /// 複製建構式
                /// </summary>
                public Product(Product vobjData)
                    : this()
                {
                    // Like the Floor copy constructor, ID3 and Color are copied here as Copy
                    // does. NodeName is copied by both paths.
                    ID = vobjData.ID;
                    ID2 = vobjData.ID2;
                    ID3 = vobjData.ID3;
                    Color = vobjData.Color;
                    Name = vobjData.Name;
                    ComType = vobjData.ComType;
                    Length = vobjData.Length;
                    PType = vobjData.PType;
                    ColGroupCode = vobjData.ColGroupCode;
                    // this() has already made an empty ProductShape list, so the loop appends the
                    // source's items to a list that belongs to the copy alone.
                    for (int i = 0; i < vobjData.ProductShape.Count; i++)
                    {
                        ProductShape.Add(vobjData.ProductShape[i]);
                    }
                    ProductShapeLength = vobjData.ProductShapeLength;
                    AreaID = vobjData.AreaID;
                    AreaName = vobjData.AreaName;
                    AreaNameList = vobjData.AreaNameList;
                    AreaOrder = vobjData.AreaOrder;
                    FloorID = vobjData.FloorID;
                    Setu = vobjData.Setu;
                    GroupID = vobjData.GroupID;
                    GroupOrder = vobjData.GroupOrder;
                    NodeID = vobjData.NodeID;
                    NodeName = vobjData.NodeName;
                    NodeOrder = vobjData.NodeOrder;
                    BuildID = vobjData.BuildID;
                    BuildOrder = vobjData.BuildOrder;
                    ShipID = vobjData.ShipID;
                    ShipOrder = vobjData.ShipOrder;
                    MaterialKind = vobjData.MaterialKind;
                    MaterialKindID = vobjData.MaterialKindID;
                    MaterialKindName = vobjData.MaterialKindName;
                }
            }
            /// <summary>
            /// Pair 僅輸出於單材SFD
            /// </summary>
            public partial class PairData : IDLCopy<PairData>
            {
                /// <summary>
                /// ID
                /// </summary>
                public int ID;
                /// <summary>
                /// 長度
                /// </summary>
                public Double Length;
                /// <summary>
                /// Pair狀況
                /// </summary>
                public SteelFrame.BarModel.BarEnums.Pair Pair;
                /// <summary>
                /// 預設
                /// </summary>
                public PairData()
                {
                    // Pair starts at PairBefore. Copy moves ID, Length and Pair using unqualified
                    // names that refer to this instance's fields.
                    this.ID = 0;
                    this.Length = 0D;
                    this.Pair = SteelFrame.BarModel.BarEnums.Pair.PairBefore;
                }
                /// <summary>
                /// 複製
                /// </summary>
                public void Copy(ref PairData robjItem)
                {
                    robjItem.ID = ID;
                    robjItem.Length = Length;
                    robjItem.Pair = Pair;
                }
            }
        }
    }
}
