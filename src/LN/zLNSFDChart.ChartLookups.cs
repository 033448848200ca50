/*
 * Holds the private helper types the chart code uses while it gathers and analyses data.
 * ChartSource groups the lookup dictionaries, and the other small classes act as dictionary keys
 * or as bundles of weld, bolt, plate and corner values. ConnectionKey, BoltConKey and GroupKey
 * override Equals and GetHashCode over the same fields, so two instances built from equal values
 * find the same dictionary entry. Their Equals casts the argument straight to the key type, so a
 * key must only be compared with keys of its own type. ChartCorners maps four 3D frame corners to
 * 2D points through an affine transform built from three of them.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Geometry;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// LN SFD 單張差異化檔
    /// </summary>
    public partial class zLNSFDChart
    {
        /// <summary>
        /// 差異化檔常數集合
        /// </summary>
        private static class ChartLookups
        {
            /// <summary>
            /// Collection
            /// </summary>
            public class ChartSource
            {
                /// <summary>
                /// 成品 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Product> Product;
                /// <summary>
                /// 區域 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Area;
                /// <summary>
                /// 樓層 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Node;
                /// <summary>
                /// 建築群 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Build;
                /// <summary>
                /// 船次 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Ship;
                /// <summary>
                /// 群組 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Group;
                /// <summary>
                /// 塗漆 list
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Paint> Paint;
                /// <summary>
                /// 層 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Floor> Floor;
                /// <summary>
                /// 安裝 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Setu;
                /// <summary>
                /// KeyPlan List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.KeyPlan> Keyplan;
                /// <summary>
                /// 外牆角鋼標準 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> FaceDBC;
                /// <summary>
                /// 外牆水平材標準 List
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> FacePurlin;
                /// <summary>
                /// 外牆安裝 list
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> Panel;

                /// <summary>
                /// 屋頂外牆安裝 list
                /// </summary>
                public Dictionary<int, zLNSFDChart.ChartTypes.Basis> RoofPanel;

                /// <summary>
                /// 料件明細 list(構件組立)
                /// </summary>
                public Dictionary<zLNSFDLiner.Types.DataInfo, zLNSFDChart.ChartTypes.Joint> Joint;
                /// <summary>
                /// Colletion建構子
                /// </summary>
                public ChartSource()
                {
                    // Every dictionary is created empty here, so callers can add to or enumerate
                    // any of them without a null check. Joint is the only one keyed by a DataInfo,
                    // so its lookups depend on DataInfo's own Equals and GetHashCode. All the
                    // others are keyed by int.
                    this.Product = new Dictionary<int, zLNSFDChart.ChartTypes.Product>();
                    this.Area = new Dictionary<int, ChartTypes.Basis>();
                    this.Node = new Dictionary<int, ChartTypes.Basis>();
                    this.Build = new Dictionary<int, ChartTypes.Basis>();
                    this.Ship = new Dictionary<int, ChartTypes.Basis>();
                    this.Group = new Dictionary<int, ChartTypes.Basis>();
                    this.Paint = new Dictionary<int, ChartTypes.Paint>();
                    this.Floor = new Dictionary<int, ChartTypes.Floor>();
                    this.Setu = new Dictionary<int, ChartTypes.Basis>();
                    this.Keyplan = new Dictionary<int, ChartTypes.KeyPlan>();
                    this.FaceDBC = new Dictionary<int, ChartTypes.Basis>();
                    this.FacePurlin = new Dictionary<int, ChartTypes.Basis>();
                    this.Panel = new Dictionary<int, ChartTypes.Basis>();
                    this.RoofPanel = new Dictionary<int, ChartTypes.Basis>();
                    this.Joint = new Dictionary<zLNSFDLiner.Types.DataInfo, ChartTypes.Joint>();
                }
            }
            /// <summary>
            /// 第幾塊主折板的 構件代號與塊數代號
            /// </summary>
            public class ConnectionKey
            {
                /// <summary>
                /// ConData and PlateNo together are the whole identity used by Equals and
                /// GetHashCode. Changing either field while the key sits in a dictionary leaves the
                /// entry filed under its old hash, and lookups then no longer find it.
                /// </summary>
                public zLNSFDLiner.Types.DataInfo ConData;
                /// <summary>
                /// The plate number is matched exactly with == and mixed into the hash as a plain
                /// int, with no range check; 0 is both a valid value and the default.
                /// </summary>
                public int PlateNo;
                /// <summary>
                /// 預設
                /// </summary>
                public ConnectionKey()
                {
                    // The default key holds a fresh DataInfo and plate 0, so ConData is never null
                    // and Equals or GetHashCode can run on a default key.
                    this.ConData = new zLNSFDLiner.Types.DataInfo();
                    this.PlateNo = 0;
                }
                /// <summary>
                /// 傳入構件代號與塊數代號
                /// </summary>
                /// <param name="vobjConData">構件代號</param>
                /// <param name="vintPlateNo">塊數代號</param>
                public ConnectionKey(zLNSFDLiner.Types.DataInfo vobjConData, int vintPlateNo)
                {
                    // The key builds its own DataInfo from the argument instead of keeping the
                    // caller's instance, so it does not share that object with the caller.
                    this.ConData = new zLNSFDLiner.Types.DataInfo(vobjConData);
                    this.PlateNo = vintPlateNo;
                }
                /// <summary>
                /// 回傳雜湊值
                /// </summary>
                /// <returns>雜湊值</returns>
                public override int GetHashCode()
                {
                    // XOR of the DataInfo hash with the plate number: a ConData hash of 5 and
                    // PlateNo 3 give 5 ^ 3 = 6. Equal keys hash alike as long as DataInfo's hash
                    // follows its Equals. Different keys may still collide, and Equals then tells
                    // them apart.
                    return this.ConData.GetHashCode() ^ this.PlateNo;
                }
                /// <summary>
                /// 比較物件
                /// </summary>
                /// <param name="obj">要檢查的物件</param>
                /// <returns>調用對象是否等於指定的物件</returns>
                public override bool Equals(object obj)
                {
                    // The argument is cast with no type test. An object of another type throws
                    // InvalidCastException here, and null passes the cast but makes the next line
                    // throw NullReferenceException.
                    ConnectionKey lotComparison = (ConnectionKey)obj;
                    // Two keys are equal only when both the DataInfo and the plate number match; a
                    // match on one of them alone falls through to false.
                    if (this.ConData.Equals(lotComparison.ConData))
                    {
                        if (this.PlateNo == lotComparison.PlateNo)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            /// <summary>
            /// 框架分析用角點資料
            /// </summary>
            public class ChartCorners
            {
                /// <summary>
                /// 左上角
                /// </summary>
                public Geometry.zDL_3DPoint FrameLU;
                /// <summary>
                /// 右上角
                /// </summary>
                public Geometry.zDL_3DPoint FrameRU;
                /// <summary>
                /// 左下角
                /// </summary>
                public Geometry.zDL_3DPoint FrameLD;
                /// <summary>
                /// 右下角
                /// </summary>
                public Geometry.zDL_3DPoint FrameRD;
                /// <summary>
                /// 預設
                /// </summary>
                public ChartCorners()
                {
                    // Each corner starts as a newly constructed default point rather than being
                    // left unset.
                    this.FrameLU = new zDL_3DPoint();
                    this.FrameRU = new zDL_3DPoint();
                    this.FrameLD = new zDL_3DPoint();
                    this.FrameRD = new zDL_3DPoint();
                }
                /// <summary>
                /// 抓出框架分析轉換成二微的角點座標
                /// </summary>
                /// <param name="rusrFrameLU">左上角</param>
                /// <param name="rusrFrameRU">右上角</param>
                /// <param name="rusrFrameLD">左下角</param>
                /// <param name="rusrFrameRD">右下角</param>
                public void Get_RectPos2D(out zDL_Point rusrFrameLU, out zDL_Point rusrFrameRU, out zDL_Point rusrFrameLD, out zDL_Point rusrFrameRD)
                {
                    // Holds the four converted corners in the order LU, RU, LD, RD, and the
                    // projection calls below read them back by those indexes.
                    zDL_3DPoint[] lot3d = new zDL_3DPoint[4];
                    zDLAffine3D lobjAffine3D = new zDLAffine3D();
                    // The transform is defined by three corners only, passed as FrameLD, FrameRD,
                    // FrameLU in that order. FrameRU plays no part in building it and is only
                    // converted through it afterwards.
                    Geometry3D.Make.FlatAffine(ref this.FrameLD, ref this.FrameRD, ref this.FrameLU, ref lobjAffine3D);
                    // All four corners, FrameRU included, go through the same transform, so the
                    // results share one coordinate frame before the 2D step.
                    lobjAffine3D.Convert(ref this.FrameLU, ref lot3d[0]);
                    lobjAffine3D.Convert(ref this.FrameRU, ref lot3d[1]);
                    lobjAffine3D.Convert(ref this.FrameLD, ref lot3d[2]);
                    lobjAffine3D.Convert(ref this.FrameRD, ref lot3d[3]);
                    // Each converted point is reduced to 2D with the ConvPlane.X option and
                    // written to its matching out parameter. All four out parameters are assigned,
                    // as C# requires before the method returns.
                    Geometry3D.Conv.Point3DTo2D(ref lot3d[0], Geometry3D.enm.ConvPlane.X, out rusrFrameLU);
                    Geometry3D.Conv.Point3DTo2D(ref lot3d[1], Geometry3D.enm.ConvPlane.X, out rusrFrameRU);
                    Geometry3D.Conv.Point3DTo2D(ref lot3d[2], Geometry3D.enm.ConvPlane.X, out rusrFrameLD);
                    Geometry3D.Conv.Point3DTo2D(ref lot3d[3], Geometry3D.enm.ConvPlane.X, out rusrFrameRD);
                }
            }
            /// <summary>
            /// 語音作業資料暫存
            /// </summary>
            public class ChartWeldCandidate
            {
                /// <summary>
                /// 厚度
                /// </summary>
                public Double Thick;
                /// <summary>
                /// 第幾標 yy (1,2,3,4,5,6)
                /// </summary>
                public int Std;
                /// <summary>
                /// 焊接語音作業 (焊道指標)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex;
                /// <summary>
                /// 焊接語音作業 (焊接方法ID)
                /// </summary>
                public int WeldMethodID;
                /// <summary>
                /// 焊接語音作業 (焊道)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBui WeldBui;
                /// <summary>
                /// 焊接語音作業 (開槽考量間隙半T)
                /// </summary>
                public bool WeldGapHalf;
                /// <summary>
                /// 焊接長度
                /// </summary>
                public Double WeldLength;
                /// <summary>
                /// 焊道明細kind
                /// </summary>
                public zLNMaterialRect.MaterialRectEnums.WeldLineKind WeldLineKind;
                /// <summary>
                /// 圖面MKind
                /// </summary>
                public zLNSFDChart.ChartEnums.MKind Chart_MKind;
                /// <summary>
                /// 焊道明細的母構件是否是補強
                /// </summary>
                public bool Parent_JointI;
                /// <summary>
                /// 焊道明細的母構件的位置
                /// </summary>
                public zLNSFDChart.ChartEnums.WeldPos WeldPos;
                /// <summary>
                /// BPL +POS 的截料H
                /// </summary>
                public Double BPL_WH;
                /// <summary>
                /// llBPL +POS 的截料長
                /// </summary>
                public Double BPL_Length;
                /// <summary>
                /// BPL +POS 是否要成原來長度為基準 (原則上是必為True,參數IsBPLPOSIsSplit=False ,要做能讓NC檔與CAD化為True)
                /// </summary>
                public bool BPL_Split;
                /// <summary>
                /// UT檢驗列表 (輸出檢驗報表時，同寬度+同焊接方式算有檢驗到)
                /// </summary>
                public List<Double> UTCount_Length;
                /// <summary>
                /// 預設
                /// </summary>
                public ChartWeldCandidate()
                {
                    // Numeric fields start at 0, and the enums start at Code0, none, Etc, Mat and
                    // Non. BPL_Split is the one flag that starts true. UTCount_Length starts as an
                    // empty list rather than null, so items can be added straight away.
                    this.Thick = 0D;
                    this.Std = 0;
                    this.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Code0;
                    this.WeldMethodID = 0;
                    this.WeldBui = SteelFrame.WeldCommon.WeldEnums.WeldBui.none;
                    this.WeldGapHalf = false;
                    this.WeldLength = 0D;
                    this.WeldLineKind = zLNMaterialRect.MaterialRectEnums.WeldLineKind.Etc;
                    this.Chart_MKind = zLNSFDChart.ChartEnums.MKind.Mat;
                    this.Parent_JointI = false;
                    this.WeldPos = zLNSFDChart.ChartEnums.WeldPos.Non;
                    this.BPL_WH = 0D;
                    this.BPL_Length = 0D;
                    this.BPL_Split = true;
                    this.UTCount_Length = new List<Double>();
                }
                /// <summary>
                /// 複製
                /// </summary>
                public ChartWeldCandidate(ref ChartWeldCandidate vobjItem)
                    : this()
                {
                    // this() has already run, so every field holds a default before it is
                    // overwritten from the source. All fifteen fields are then assigned, so the
                    // copy matches the source field for field. vobjItem is taken by ref but only
                    // read, yet callers must still pass an assignable variable.
                    this.Thick = vobjItem.Thick;
                    this.Std = vobjItem.Std;
                    this.WeldBuiIndex = vobjItem.WeldBuiIndex;
                    this.WeldMethodID = vobjItem.WeldMethodID;
                    this.WeldBui = vobjItem.WeldBui;
                    this.WeldGapHalf = vobjItem.WeldGapHalf;
                    this.WeldLength = vobjItem.WeldLength;
                    this.WeldLineKind = vobjItem.WeldLineKind;
                    this.Chart_MKind = vobjItem.Chart_MKind;
                    this.Parent_JointI = vobjItem.Parent_JointI;
                    this.WeldPos = vobjItem.WeldPos;
                    this.BPL_WH = vobjItem.BPL_WH;
                    this.BPL_Length = vobjItem.BPL_Length;
                    this.BPL_Split = vobjItem.BPL_Split;
                    // A new list is built from the source's values, so adding to or removing from
                    // the copy's UTCount_Length leaves the source's list unchanged. The empty list
                    // made by this() is discarded.
                    this.UTCount_Length = new List<double>(vobjItem.UTCount_Length);
                }
            }
            /// <summary>
            /// 取得語音作業用
            /// </summary>
            public class WeldOptions
            {
                /// <summary>
                /// 焊接語音作業 (焊道指標)
                /// </summary>
                public SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex WeldBuiIndex;
                /// <summary>
                /// 焊接語音作業 (焊接方法ID)
                /// </summary>
                public int WeldMethodID;
                /// <summary>
                /// 是否需回傳Ps
                /// </summary>
                public bool ReturnPs;
                /// <summary>
                /// 是否需回傳Pe
                /// </summary>
                public bool ReturnPe;
                /// <summary>
                /// 預設
                /// </summary>
                public WeldOptions()
                {
                    // Both ReturnPs and ReturnPe start true, so a caller that wants only one of
                    // the two end values has to clear the other flag itself.
                    this.WeldBuiIndex = SteelFrame.WeldCommon.WeldEnums.WeldBuiIndex.Code0;
                    this.WeldMethodID = 0;
                    this.ReturnPs = true;
                    this.ReturnPe = true;
                }
            }
            /// <summary>
            /// 牛鼻子螺栓計算
            /// </summary>
            public class BoltEntry
            {
                /// <summary>
                /// t號鏤空圖面
                /// </summary>
                public ChartTypes.ChartData ChartData;
                /// <summary>
                /// 螺栓位置
                /// </summary>
                public Enums.BoltPos BoltPos;
                /// <summary>
                /// 牛鼻子的BzInfo ID (BzMat00c0301 .ID)
                /// </summary>
                public int BzInfoID;
                /// <summary>
                /// 螺栓ID 
                /// </summary>
                public int BoltID;
                /// <summary>
                /// 建構子
                /// </summary>
                public BoltEntry(ref ChartTypes.ChartData vobjChartData, Enums.BoltPos venmBoltPos, int vintBzInfoID, int vintBoltID)
                {
                    // The ChartData argument is taken by ref but only read here, so reassigning
                    // the caller's variable later does not change this field.
                    this.ChartData = vobjChartData;
                    this.BoltPos = venmBoltPos;
                    this.BzInfoID = vintBzInfoID;
                    this.BoltID = vintBoltID;
                }
            }
            /// <summary>
            /// 暫設螺栓
            /// </summary>
            public class ChartBoltGroup
            {
                /// <summary>
                /// 群組方式
                /// </summary>
                public Enums.TempBolt_GroupKind GroupKind;
                /// <summary>
                /// 暫設螺栓數量
                /// </summary>
                public int BoltCt;
                /// <summary>
                /// The constructor does not set BoltRow, so it starts at 0 like any int field.
                /// </summary>
                public int BoltRow;
                /// <summary>
                /// 主構件114方式 使用暫設螺栓的數量
                /// </summary>
                public int Mst_TempBoltCt1;
                /// <summary>
                /// 主構件114方式 使用暫設螺栓的數量
                /// </summary>
                public int Mst_TempBoltCt2;
                /// <summary>
                /// 繪圖資料
                /// </summary>
                public ChartTypes.ChartData Def_ChartData;
                /// <summary>
                /// 暫設螺栓決定長度的方式
                /// </summary>
                public SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind CalcKind;
                /// <summary>
                /// BzMaterial(出貨螺栓)
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material DH_BzMaterial;
                /// <summary>
                /// 預設
                /// </summary>
                public ChartBoltGroup()
                {
                    // The two Mst_TempBoltCt counts start at 255 rather than 0, unlike BoltCt.
                    // Def_ChartData and DH_BzMaterial start null, so code reading them before they
                    // are filled has to check for null.
                    this.GroupKind = Enums.TempBolt_GroupKind.OtherJoint;
                    this.CalcKind = SteelFrame.zSFComBolt.ComBoltEnums.TempBoltKind.xTempBolt;
                    this.BoltCt = 0;
                    this.Mst_TempBoltCt1 = 255;
                    this.Mst_TempBoltCt2 = 255;
                    this.Def_ChartData = null;
                    this.DH_BzMaterial = null;
                }
            }
            /// <summary>
            /// 暫時螺栓明細
            /// </summary>
            public class BoltSpec
            {
                /// <summary>
                /// 螺栓Mst
                /// </summary>
                public int BoltMstID;
                /// <summary>
                /// 螺栓徑
                /// </summary>
                public Double Dia;
                /// <summary>
                /// 螺栓長度
                /// </summary>
                public Double Length;
                /// <summary>
                /// 螺栓數量
                /// </summary>
                public int Count;
                /// <summary>
                /// 繪圖資料
                /// </summary>
                public ChartTypes.ChartData Def_ChartData;
                /// <summary>
                /// 預設
                /// </summary>
                public BoltSpec()
                {
                    // All numbers start at 0 and Def_ChartData at null, so an unfilled spec has
                    // Count 0 and no drawing data attached.
                    this.BoltMstID = 0;
                    this.Dia = 0D;
                    this.Length = 0D;
                    this.Count = 0;
                    this.Def_ChartData = null;
                }
            }
            /// <summary>
            /// 二構件接合
            /// </summary>
            public class BoltConKey
            {
                /// <summary>
                /// ConData, ConKind and PartsNo together form the identity that Equals and
                /// GetHashCode compare, so none of them should change while the key is stored in a
                /// dictionary.
                /// </summary>
                public zLNSFDLiner.Types.DataInfo ConData;
                /// <summary>
                /// 連接方法
                /// </summary>
                public zLNSFDLiner.Enums.BoltConKind ConKind;
                /// <summary>
                /// 板件part號碼
                /// </summary>
                public byte PartsNo;
                /// <summary>
                /// 建構子
                /// </summary>
                /// <param name="vobjBoltConnect">傳入使用哪個接合</param>
                public BoltConKey(zLNSFDLiner.Types.BoltConnect vobjBoltConnect)
                {
                    // Takes the three identifying values from the BoltConnect and builds a
                    // separate DataInfo, so the key does not share that object with the connection
                    // it came from.
                    this.ConData = new zLNSFDLiner.Types.DataInfo(vobjBoltConnect.ConData);
                    this.ConKind = vobjBoltConnect.ConKind;
                    this.PartsNo = vobjBoltConnect.PartsNo;
                }
                /// <summary>
                /// 建構子
                /// </summary>
                /// <param name="venmDataType">構件類型</param>
                /// <param name="vintDataID">構件ID</param>
                /// <param name="venmConKind">接合類型</param>
                /// <param name="vbytPartsNo">板件ID</param>
                public BoltConKey(zLNSFDLiner.Enums.DataType venmDataType, int vintDataID, zLNSFDLiner.Enums.BoltConKind venmConKind, byte vbytPartsNo)
                {
                    // Lets a key be built from raw values without a BoltConnect. It equals a key
                    // from the other constructor whenever its three fields compare equal.
                    this.ConData = new zLNSFDLiner.Types.DataInfo(venmDataType, vintDataID);
                    this.ConKind = venmConKind;
                    this.PartsNo = vbytPartsNo;
                }
                /// <summary>
                /// 回傳雜湊值
                /// </summary>
                /// <returns>雜湊值</returns>
                public override int GetHashCode()
                {
                    // ConKind is cast to Byte before the XOR, and PartsNo's hash is its own byte
                    // value. For example, a DataInfo hash of 10, ConKind 2 and PartsNo 1 give 10 ^
                    // 2 ^ 1 = 9.
                    return this.ConData.GetHashCode() ^ (Byte)this.ConKind ^ this.PartsNo.GetHashCode();
                }
                /// <summary>
                /// 比較物件
                /// </summary>
                /// <param name="obj">要檢查的物件</param>
                /// <returns>調用對象是否等於指定的物件</returns>
                public override bool Equals(object obj)
                {
                    // Same direct cast as ConnectionKey, so the argument must be a non-null
                    // BoltConKey. Equality needs the DataInfo, the connection kind and the part
                    // number all to match, tested in that order.
                    BoltConKey lobjComparison = (BoltConKey)obj;
                    if (this.ConData.Equals(lobjComparison.ConData))
                    {
                        if (this.ConKind == lobjComparison.ConKind)
                        {
                            if (this.PartsNo == lobjComparison.PartsNo)
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            /// <summary>
            /// 主構件用料資料
            /// </summary>
            public class MaterialPlate
            {
                /// <summary>
                /// 料號
                /// </summary>
                public int MaterialID;
                /// <summary>
                /// 第幾片折板(BP=0)
                /// </summary>
                public int PlateNo;
                /// <summary>
                /// 建構子
                /// </summary>
                /// <param name="vintMaterialID">料號</param>
                /// <param name="vintPlateNo">第幾片折板</param>
                public MaterialPlate(int vintMaterialID, int vintPlateNo)
                {
                    // Both values are stored as given with no range check; by the field comment,
                    // PlateNo 0 stands for BP.
                    this.MaterialID = vintMaterialID;
                    this.PlateNo = vintPlateNo;
                }
            }
            /// <summary>
            /// 找尋區間鍵值
            /// </summary>
            public class GroupKey
            {
                /// <summary>
                /// BzMat0073c0103.ID
                /// </summary>
                public int BzInfoID;
                /// <summary>
                /// 暫設螺栓群組方式
                /// </summary>
                public Enums.TempBolt_GroupKind GroupKind;
                /// <summary>
                /// Both values are stored as given, and the pair is the key's whole identity for
                /// Equals and GetHashCode.
                /// </summary>
                public GroupKey(int vintBzInfoID, Enums.TempBolt_GroupKind venmGroupKind)
                {
                    this.BzInfoID = vintBzInfoID;
                    this.GroupKind = venmGroupKind;
                }
                /// <summary>
                /// 取得雜湊碼
                /// </summary>
                public override int GetHashCode()
                {
                    // XOR of the ID with the kind's byte value. BzInfoID 12 with a GroupKind of 1
                    // gives 12 ^ 1 = 13, the same hash as BzInfoID 13 with kind 0, and Equals then
                    // separates such colliding keys.
                    return this.BzInfoID ^ (Byte)this.GroupKind;
                }
                /// <summary>
                /// 比較物件
                /// </summary>
                /// <param name="obj">要檢查的物件</param>
                /// <returns>調用對象是否等於指定的物件</returns>
                public override bool Equals(object obj)
                {
                    // The argument is cast without a type test, so it must be a non-null GroupKey.
                    // Keys are equal only when both the ID and the group kind match.
                    GroupKey lotComparison = (GroupKey)obj;
                    if (this.BzInfoID == lotComparison.BzInfoID)
                    {
                        if (this.GroupKind == lotComparison.GroupKind)
                        {
                            return true;
                        }
                    }
                    return false;
                }
            }
            /// <summary>
            /// 製作焊道明細資料管理資料
            /// </summary>
            public class PlateGroup
            {
                /// <summary>
                /// 主折板PlateNo
                /// </summary>
                public int Main_PlateNo;
                /// <summary>
                /// 附屬折板PlateNo
                /// </summary>
                public List<int> Sub_PlateNo;
                /// <summary>
                /// 焊道資料
                /// </summary>
                public List<zLNSFDChart.ChartTypes.WeldData> WeldData;
                /// <summary>
                /// 牛鼻子資料
                /// </summary>
                public List<zLNSFDChart.ChartTypes.ChartData> BP_ChartData;
                /// <summary>
                /// 預設
                /// </summary>
                public PlateGroup()
                {
                    // Main_PlateNo starts at 0 and the three lists start empty, so sub-plate
                    // numbers, weld data and BP chart data can be appended straight away.
                    this.Main_PlateNo = 0;
                    this.Sub_PlateNo = new List<int>();
                    this.WeldData = new List<zLNSFDChart.ChartTypes.WeldData>();
                    this.BP_ChartData = new List<zLNSFDChart.ChartTypes.ChartData>();
                }
            }
            /// <summary>
            /// 構件組立分析用中間值
            /// </summary>
            public class ChartLookup
            {
                /// <summary>
                /// 使用在分析用的編號ID
                /// </summary>
                public int ID;
                /// <summary>
                /// 母構件的成品
                /// </summary>
                public zLNSFDChart.ChartTypes.Product Joint_Product;
                /// <summary>
                /// 母構件的SFDID (Type=RenC01)
                /// </summary>
                public int Joint_ParentID;
                /// <summary>
                /// 母構件的SFDID (Type=RenC01)
                /// </summary>
                public int Joint_ParentID2;
                /// <summary>
                /// Like Joint_Product, these four fields get fresh default objects in the
                /// constructor, so after construction they are never null.
                /// </summary>
                public zLNSFDChart.ChartTypes.Basis Joint_FaceDBC;
                public zLNSFDChart.ChartTypes.Basis Joint_FacePurlin;
                public zLNSFDChart.ChartTypes.Basis Joint_Panel;
                public zLNSFDChart.ChartTypes.KeyPlan Joint_Keyplan;
                /// <summary>
                /// 預設
                /// </summary>
                public ChartLookup()
                {
                    // Numeric fields start at 0, and each object field gets its own new default
                    // instance, so two ChartLookup objects never share a Product, Basis or KeyPlan
                    // after construction.
                    this.ID = 0;
                    this.Joint_Product = new zLNSFDChart.ChartTypes.Product();
                    this.Joint_ParentID = 0;
                    this.Joint_ParentID2 = 0;
                    this.Joint_FaceDBC = new zLNSFDChart.ChartTypes.Basis();
                    this.Joint_FacePurlin = new zLNSFDChart.ChartTypes.Basis();
                    this.Joint_Panel = new zLNSFDChart.ChartTypes.Basis();
                    this.Joint_Keyplan = new ChartTypes.KeyPlan();
                }
            }
        }

    }
}
