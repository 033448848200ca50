/*
 * Holds the editable data records for joints, bolt layouts and parts, and gives each one a
 * value-copy operation. Every class follows the same protocol: Copy(ref target) writes this
 * instance's fields into an existing target. Each copy constructor first runs the parameterless
 * constructor for defaults, then aliases itself to a local and calls Copy on the source. Nested
 * records and lists go to the target as newly constructed instances, not as the source's
 * references. Joint and Parts pass the target to DataBase.Copy before copying their own fields.
 * Set_StdDefValue writes one fixed value into a Joint's standard-plate fields, and Edge_Hago.Comp
 * tests two end-jaw records for equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LN
{
    /// <summary>
    /// LN生成部材のデータベース管理クラス定義
    /// </summary>
    public partial class SteelMaster
    {
        #region --- Type※L-N専用定義 -------------------------------------------
        /// <summary>
        /// 部材データ入力専用用途-type型
        /// </summary>
        public partial class Models
        {
            /// <summary>
            /// 継手データ
            /// </summary>
            public partial class Joint : Models.DataBase, Geometry.IDLCopy<Joint>
            {
                /// <summary>
                /// データーコピー（対象クラス データコピー　渡しはRef渡し）
                /// </summary>
                /// <param name="robjItem">コピー先のクラス</param>
                public void Copy(ref Joint robjItem)
                {
                    // DataBase.Copy takes its target by ref, and a ref argument must have exactly
                    // the parameter's declared type, so the Joint target is first held in a
                    // DataBase local. The base fields are copied before any Joint field below. If
                    // the base method reassigned its parameter, only this local would change; the
                    // caller's robjItem would still point at the same Joint.
                    DataBase robjBase;
                    robjBase = robjItem;
                    base.Copy(ref robjBase);

                    // Kind, ConType, the material IDs, the flags, Gap and GapFLG are assigned
                    // directly, so the target receives the same values (or the same references) as
                    // this instance. Only the members wrapped in new below get their own
                    // instances.
                    robjItem.Kind = this.Kind;

                    robjItem.ConType = this.ConType;
                    robjItem.BzMatID = this.BzMatID;
                    // The MaterialInfo is rebuilt through its ref constructor instead of being
                    // assigned, so target and source each hold a separate instance. BzMatInfo_P,
                    // SpBzMatInfo and SpBzMatInfo2 are handled the same way, while their paired
                    // IDs are plain assignments.
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo);
                    robjItem.DrawJointConnect = this.DrawJointConnect;

                    robjItem.Use_Set_Child = this.Use_Set_Child;
                    robjItem.Value_Set_Child = this.Value_Set_Child;

                    // The _P members mirror the main pair above: UseSize_P and BzMatID_P are
                    // assigned, and BzMatInfo_P is rebuilt.
                    robjItem.UseSize_P = this.UseSize_P;
                    robjItem.BzMatID_P = this.BzMatID_P;
                    robjItem.BzMatInfo_P = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo_P);

                    robjItem.SpMatID = this.SpMatID;
                    robjItem.SpMatID2 = this.SpMatID2;
                    robjItem.SpBzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.SpBzMatInfo);
                    robjItem.SpBzMatInfo2 = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.SpBzMatInfo2);

                    // Each of the six int lists is copied into a new List<int>, so adding or
                    // removing entries on the target leaves the source's list alone. The List<int>
                    // constructor throws ArgumentNullException for a null collection, so all six
                    // lists must be set on the source before Copy is called.
                    robjItem.colBoltDelWEB_M1 = new List<int>(this.colBoltDelWEB_M1);
                    robjItem.colBoltDelWEB_C1 = new List<int>(this.colBoltDelWEB_C1);

                    robjItem.colBoltDelWEB_M2 = new List<int>(this.colBoltDelWEB_M2);
                    robjItem.colBoltDelWEB_C2 = new List<int>(this.colBoltDelWEB_C2);

                    robjItem.colBoltDelFLG_M1 = new List<int>(this.colBoltDelFLG_M1);
                    robjItem.colBoltDelFLG_C1 = new List<int>(this.colBoltDelFLG_C1);

                    // Gap and GapFLG are copied as they are; no check ties one to the other.
                    robjItem.Gap = this.Gap;
                    robjItem.GapFLG = this.GapFLG;

                    // From Info_Spl through Info_SRCConv, every record is rebuilt through its
                    // type's ref constructor with no null test. The five members after
                    // ID_SidePlate are the only ones that get one.
                    robjItem.Info_Spl = new JointData.SplicePlate.All(ref this.Info_Spl);
                    robjItem.Info_Erp = new JointData.EndRunPlate.All(ref this.Info_Erp);
                    robjItem.Info_ErpMaker = new JointData.ErpMaker.All(ref this.Info_ErpMaker);
                    robjItem.Info_Gst = new JointData.Gusset.All(ref this.Info_Gst);
                    robjItem.Info_WGst = new JointData.WebGusset.All(ref this.Info_WGst);
                    robjItem.Info_Gs2 = new JointData.GussetPlateTwo.All(ref this.Info_Gs2);
                    // Info_Base is the one record in this run built from Base rather than from a
                    // JointData type. It is still copied through a ref constructor like the rest.
                    robjItem.Info_Base = new Base(ref this.Info_Base);
                    robjItem.Info_JoinPL = new JointData.JoinPlate.All(ref this.Info_JoinPL);
                    robjItem.Info_SBPL = new JointData.SBPlate.All(ref this.Info_SBPL);
                    robjItem.Info_Sti = new JointData.Stiffner.All(ref this.Info_Sti);
                    robjItem.Info_Mat = new JointData.Material.All(ref this.Info_Mat);
                    robjItem.Info_Weld = new JointData.Weld.All(ref this.Info_Weld);
                    robjItem.Info_SpT = new JointData.SpliceTee.All(ref this.Info_SpT);
                    robjItem.Info_BrcSheet = new JointData.BraceSheet.All(ref this.Info_BrcSheet);
                    robjItem.Info_BrcMaker = new JointData.BraceMaker.All(ref this.Info_BrcMaker);
                    robjItem.Info_BrcSplSheet = new JointData.BraceSplSheet.All(ref this.Info_BrcSplSheet);
                    robjItem.Info_BrcCrossPlt = new JointData.BraceCrossPlt.All(ref this.Info_BrcCrossPlt);
                    robjItem.Info_BrcKm = new JointData.BraceKm.All(ref this.Info_BrcKm);
                    robjItem.Info_StrutGusset = new JointData.StrutGusset.All(ref this.Info_StrutGusset);
                    robjItem.Info_SupGusset = new JointData.SupGusset.All(ref this.Info_SupGusset);
                    robjItem.Info_ConGusset = new JointData.ConGusset.All(ref this.Info_ConGusset);
                    robjItem.Info_BrcBolt1 = new JointData.BraceBolt1.All(ref this.Info_BrcBolt1);
                    robjItem.Info_ConMatMat = new JointData.ConMatMat.All(ref this.Info_ConMatMat);
                    robjItem.Info_Pipe = new JointData.Pipe.All(ref this.Info_Pipe);
                    robjItem.Info_SRCConv = new JointData.SRCConv.All(ref this.Info_SRCConv);

                    // ID_SidePlate is a plain assignment and is copied even when Info_Sp_PLT below
                    // is null.
                    robjItem.ID_SidePlate = this.ID_SidePlate;
                    // These last five records may legitimately be null. A null source member stays
                    // null on the target instead of being handed to a constructor. A non-null one
                    // gets a fresh instance. In both cases the target's previous object for that
                    // member is replaced.
                    if (this.Info_Sp_PLT == null)
                    {
                        robjItem.Info_Sp_PLT = null;
                    }
                    else
                    {
                        robjItem.Info_Sp_PLT = new JointData.SidePlate2.All(ref this.Info_Sp_PLT);
                    }
                    if (this.Info_BrcEdgeBolt == null)
                    {
                        robjItem.Info_BrcEdgeBolt = null;
                    }
                    else
                    {
                        robjItem.Info_BrcEdgeBolt = new JointData.BraceEdgeBolt.All(ref this.Info_BrcEdgeBolt);
                    }
                    if (this.Info_ReadyColumnCoupler == null)
                    {
                        robjItem.Info_ReadyColumnCoupler = null;
                    }
                    else
                    {
                        robjItem.Info_ReadyColumnCoupler = new JointData.ReadyColumnCoupler.All(ref this.Info_ReadyColumnCoupler);
                    }
                    if (this.Info_RoofCornerBolt == null)
                    {
                        robjItem.Info_RoofCornerBolt = null;
                    }
                    else
                    {
                        robjItem.Info_RoofCornerBolt = new JointData.RoofCornerBolt.All(ref this.Info_RoofCornerBolt);
                    }
                    if (this.Info_RoofConnectBolt == null)
                    {
                        robjItem.Info_RoofConnectBolt = null;
                    }
                    else
                    {
                        robjItem.Info_RoofConnectBolt = new JointData.RoofConnectBolt.All(ref this.Info_RoofConnectBolt);
                    }
                }

                #region --- static ---

                /// <summary>
                /// 継手配置図面編集ツールバーが起動された時に、データベースから取得されたデフォルト値に設定する値をセットする
                /// </summary>
                /// <param name="robjJoint"></param>
                public static void Set_StdDefValue(ref Joint robjJoint)
                {
                    //[Grid]～[LLine]
                    {
                        // Writes the same value, -11, into thirteen standard-plate fields spread
                        // across the gusset, base plate, splice tee, stiffener, brace and
                        // strut/support/connector gusset records; no other field of the Joint is
                        // touched. The writes reach through Info_Gst.W, Info_Gs2.Gst and the like,
                        // so every record on these paths must already exist on robjJoint. The
                        // parameter is ref but is never reassigned, so the caller's variable still
                        // names the same Joint, now modified in place. The bare braces only group
                        // the writes under their headings and impose no order.
                        robjJoint.Info_Gst.W.PLStd = -11;
                        robjJoint.Info_WGst.W.PLStd = -11;
                        robjJoint.Info_Gs2.Gst.PLStd = -11;
                    }
                    //[BasePlate]
                    {
                        // The base plate's standard field is ID_StdBPL, not PLStd, but it receives
                        // the same -11 as the plate fields.
                        robjJoint.Info_Base.ID_StdBPL = -11;
                    }
                    //[スプライプレート]
                    {
                        // The splice tee is the record the heading above names; like the gussets,
                        // its standard value sits under W.
                        robjJoint.Info_SpT.W.PLStd = -11;
                    }
                    //[スチフナー]
                    {
                        robjJoint.Info_Sti.W.PLStd = -11;
                    }
                    //[ブレース継手[Sheet]]
                    {
                        robjJoint.Info_BrcSheet.W.PLStd = -11;
                    }
                    //[ブレース継手[Maker]]
                    {
                        // For the brace maker record, the field written is W.ID_Std rather than
                        // W.PLStd.
                        robjJoint.Info_BrcMaker.W.ID_Std = -11;
                    }
                    //"[ブレース継手[ｽﾌﾟﾗｲｽﾌﾟﾚｰﾄ]]"
                    {
                        // The brace splice-sheet and cross-plate records keep their standard field
                        // under S instead of W.
                        robjJoint.Info_BrcSplSheet.S.PLStd = -11;
                    }
                    //[/ブレース継手[十字ﾌﾟﾚｰﾄ]]
                    {
                        robjJoint.Info_BrcCrossPlt.S.PLStd = -11;
                    }
                    //[鉄骨間Gsｺﾈｸｼｮﾝ（Gsｲﾝﾅｰ）]
                    {
                        robjJoint.Info_StrutGusset.W.PLStd = -11;
                    }
                    //[鉄骨間Gsｺﾈｸｼｮﾝ（Gsｻﾎﾟｰﾄ）]
                    {
                        // Info_SupGusset keeps its standard field under Web, while the strut and
                        // connector gussets on either side use W.
                        robjJoint.Info_SupGusset.Web.PLStd = -11;
                    }
                    //[鉄骨間Gsｺﾈｸｼｮﾝ（Gsｺﾈｸﾀｰ）]
                    {
                        robjJoint.Info_ConGusset.W.PLStd = -11;
                    }
                }

                #endregion

            } // Class Joint

            /// <summary>
            /// 継手ボルト配置情報【移動距離専用】
            /// </summary>
            public class JointBoltDispXY : Geometry.IDLCopy<JointBoltDispXY>
            {
                /// <summary>縦方向ボルト配置数</summary>
                public int VerticalBoltCount;
                /// <summary>横方向ボルト配置数</summary>
                public int HorizontalBoltCount;

                #region ---ｺﾝｽﾄﾗｸﾀ
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public JointBoltDispXY()
                {
                    // Both counts start at 0. The copy constructor then overwrites them from its
                    // source, and the (V, H) constructor overwrites them from its arguments.
                    this.VerticalBoltCount = 0;
                    this.HorizontalBoltCount = 0;
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="vobjItem">コピー元データ</param>
                public JointBoltDispXY(Models.JointBoltDispXY vobjItem)
                    : this()
                {
                    // Inside a class, this cannot be passed by ref, so it is aliased to a local
                    // and the source's Copy writes into that local. Copy only sets fields and
                    // never reassigns the local, so the new instance ends up holding the source's
                    // counts. A null vobjItem throws NullReferenceException at this call.
                    JointBoltDispXY robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public JointBoltDispXY(int vintV, int vintH)
                    :this()
                {
                    //指定値
                    this.VerticalBoltCount = vintV;
                    // The arguments are stored with no range check. For example, (3, -1) leaves
                    // VerticalBoltCount 3 and HorizontalBoltCount -1.
                    this.HorizontalBoltCount = vintH;
                }
                #endregion

                /// <summary>
                /// データーコピー（対象クラス データコピー　渡しはRef渡し）
                /// </summary>
                /// <param name="robjItem">コピー先のクラス</param>
                public void Copy(ref JointBoltDispXY robjItem)
                {
                    // Both members are ints, so after these two assignments the target shares
                    // nothing with the source.
                    robjItem.VerticalBoltCount = this.VerticalBoltCount;
                    robjItem.HorizontalBoltCount = this.HorizontalBoltCount;
                }
            }
            /// <summary>
            /// 継手ボルト配置情報【基本情報】
            /// </summary>
            public class JointBoltDisp : Geometry.IDLCopy<JointBoltDisp>
            {
                /// <summary>縦方向ボルト配置数(ﾌﾗﾝｼﾞ)</summary>
                public Models.JointBoltDispOne FlangeLayout;

                /// <summary>縦方向ボルト配置数(ﾌﾗﾝｼﾞ第２)</summary>
                public Models.JointBoltDispOne FlangeLayout2;

                /// <summary>縦方向ボルト配置数(ｳｪｯﾌﾞ第１)</summary>
                public Models.JointBoltDispOne WebLayout1;

                /// <summary>縦方向ボルト配置数(ｳｪｯﾌﾞ第２)</summary>
                public Models.JointBoltDispOne WebLayout2;

                #region ---ｺﾝｽﾄﾗｸﾀ
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public JointBoltDisp()
                {
                    // Each of the four layouts gets its own JointBoltDispOne with zero counts, so
                    // a freshly constructed JointBoltDisp has no null layout and no two layouts
                    // share an object.
                    this.FlangeLayout = new Models.JointBoltDispOne();
                    this.FlangeLayout2 = new Models.JointBoltDispOne();
                    this.WebLayout1 = new Models.JointBoltDispOne();
                    this.WebLayout2 = new Models.JointBoltDispOne();
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="vobjItem">コピー元データ</param>
                public JointBoltDisp(Models.JointBoltDisp vobjItem)
                    : this()
                {
                    // This uses the same alias-and-Copy pattern as the other copy constructors.
                    // The four default layouts made by : this() are replaced by Copy immediately
                    // afterwards.
                    JointBoltDisp robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #endregion

                /// <summary>
                /// データーコピー（対象クラス データコピー　渡しはRef渡し）
                /// </summary>
                /// <param name="robjItem">コピー先のクラス</param>
                public void Copy(ref JointBoltDisp robjItem)
                {
                    // Each layout is rebuilt through JointBoltDispOne's copy constructor, so
                    // target and source never share a layout object. If any source layout is null,
                    // that constructor throws NullReferenceException when it calls Copy on it,
                    // leaving the earlier layouts already replaced.
                    robjItem.FlangeLayout = new Models.JointBoltDispOne(this.FlangeLayout);
                    robjItem.FlangeLayout2 = new Models.JointBoltDispOne(this.FlangeLayout2);
                    robjItem.WebLayout1 = new Models.JointBoltDispOne(this.WebLayout1);
                    robjItem.WebLayout2 = new Models.JointBoltDispOne(this.WebLayout2);
                }
            }
            /// <summary>
            /// 継手ボルト配置情報（1箇所分）
            /// </summary>
            public class JointBoltDispOne : Geometry.IDLCopy<JointBoltDispOne>
            {
                /// <summary>縦方向ボルト配置数</summary>
                public int CountV;
                /// <summary>横方向ボルト配置数</summary>
                public int CountH;
                public Enums.CommonEnums.Plover Plover;
                public bool TypeSPL;
                /// <summary>混在タイプ設定のために、ボルトのみ（スプライスプレートなし）のデータか判断するパラメータ</summary>
                public bool blnBoltOnly;
                #region ---ｺﾝｽﾄﾗｸﾀ
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public JointBoltDispOne()
                {
                    // The defaults are zero counts, Plover.None, and both flags false. The copy
                    // constructor relies on these only until Copy overwrites all five.
                    this.CountV = 0;
                    this.CountH = 0;
                    this.Plover = Enums.CommonEnums.Plover.None;
                    this.TypeSPL = false;
                    this.blnBoltOnly = false;
                }
                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="vobjItem">コピー元データ</param>
                public JointBoltDispOne(Models.JointBoltDispOne vobjItem)
                    : this()
                {
                    // The source's Copy fills this new instance through a local alias, because
                    // this cannot be passed by ref.
                    JointBoltDispOne robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }
                #endregion
                /// <summary>
                /// データーコピー（対象クラス データコピー　渡しはRef渡し）
                /// </summary>
                /// <param name="robjItem">コピー先のクラス</param>
                public void Copy(ref JointBoltDispOne robjItem)
                {
                    // All five members are value types (two ints, an enum and two bools), so the
                    // target becomes a full, independent copy.
                    robjItem.CountV = this.CountV;
                    robjItem.CountH = this.CountH;
                    robjItem.Plover = this.Plover;
                    robjItem.TypeSPL = this.TypeSPL;
                    robjItem.blnBoltOnly = this.blnBoltOnly;
                }
            }

            /// <summary>
            /// 部材データ
            /// </summary>
            public class Parts : Models.DataBase, Geometry.IDLCopy<Parts>
            {
                #region ---構造体メンバー

                /// <summary>継手種別区分(その他,柱梁継手、ブレース継手,柱材間継手,梁材間継手)</summary>
                public Enums.Parts.Kind Kind;
                /// <summary>メインプレート/基部材/梁鉄骨の材質部材のID</summary>
                public int MaterialId;
                /// <summary>材料情報</summary>
                public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo;

                /// <summary>PL高さ</summary>
                public double PLHeight;

                /// <summary>
                /// Each of these thirteen sub-records is created by the parameterless constructor
                /// and replaced with a new instance by Copy. A Parts made by any of its
                /// constructors therefore starts with no null Info_ member and no record shared
                /// with another Parts.
                /// </summary>
                public Models.PartsData.FillerData Info_Fil;
                public Models.PartsData.DiagonalRibData Info_DRib;
                public Models.PartsData.StiffenerData Info_Sti;
                public Models.PartsData.Edge_Hago Info_Hago;
                public Models.PartsData.Edge_PL Info_PL;
                public Models.PartsData.Edge_CT Info_CT;
                public Models.PartsData.SidePlate Info_Side;
                public Models.PartsData.FilVent Info_FilVent;
                public Models.PartsData.Band Info_Band;
                public Models.PartsData.SupportMat Info_SupportMat;
                public Models.PartsData.Blind_In Info_Blind_In;
                public Models.PartsData.Blind_Out Info_Blind_Out;
                public Models.PartsData.PipeFiller Info_PipeFiller;

                /// <summary>
                /// PatOut starts at OFF and is copied by value.
                /// </summary>
                public Enums.Parts.PatOut PatOut;

                #endregion

                #region ---ｺﾝｽﾄﾗｸﾀ

                /// <summary>
                /// コンストラクタ
                /// </summary>
                public Parts()
                {
                    // By default, Kind is Fil, MaterialId is 0, PLHeight is 0.0 and PatOut is OFF,
                    // and each sub-record gets its own default instance. The copy constructors run
                    // this first, then overwrite everything through Copy.
                    Kind = Enums.Parts.Kind.Fil;
                    MaterialId = 0;
                    BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                    PLHeight = 0.0;
                    Info_Fil = new Models.PartsData.FillerData();
                    Info_DRib = new Models.PartsData.DiagonalRibData();
                    Info_Sti = new Models.PartsData.StiffenerData();
                    Info_Hago = new Models.PartsData.Edge_Hago();
                    Info_PL = new Models.PartsData.Edge_PL();
                    Info_CT = new Models.PartsData.Edge_CT();
                    Info_Side = new Models.PartsData.SidePlate();
                    Info_FilVent = new Models.PartsData.FilVent();
                    Info_Band = new Models.PartsData.Band();
                    Info_SupportMat = new Models.PartsData.SupportMat();
                    Info_Blind_In = new Models.PartsData.Blind_In();
                    Info_Blind_Out = new Models.PartsData.Blind_Out();
                    Info_PipeFiller = new Models.PartsData.PipeFiller();
                    PatOut = Enums.Parts.PatOut.OFF;
                }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="vobjItem">コピー元データ</param>
                public Parts(Models.Parts vobjItem)
                    : this()
                {
                    // The ref overload below forwards here through : this(vobjItem), so both
                    // overloads behave the same and neither writes back to the caller's variable.
                    // The source's Copy fills this instance through a local alias.
                    Parts robjItem = this;
                    vobjItem.Copy(ref robjItem);
                }

                /// <summary>
                /// コンストラクタ
                /// </summary>
                /// <param name="vobjItem">コピー元データ</param>
                public Parts(ref Models.Parts vobjItem)
                    : this(vobjItem)
                {
                }

                #endregion

                #region --- データ編集処理 ------------

                /// <summary>
                /// データーコピー（対象クラス データコピー　渡しはRef渡し）
                /// </summary>
                /// <param name="robjItem">コピー先のクラス</param>
                public void Copy(ref Parts robjItem)
                {
                    // As in Joint.Copy, the target is held in a DataBase local because a ref
                    // argument must match DataBase exactly. The base fields are copied before the
                    // Parts fields.
                    DataBase robjBase;
                    robjBase = robjItem;
                    base.Copy(ref robjBase);

                    robjItem.Kind = this.Kind;

                    robjItem.MaterialId = this.MaterialId;
                    // The MaterialInfo is rebuilt rather than shared, while its MaterialId above
                    // is a plain int copy.
                    robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo);

                    robjItem.PLHeight = this.PLHeight;

                    // Each sub-record is rebuilt through its ref copy constructor, which runs that
                    // record's default constructor and then the source's Copy. For example,
                    // Info_Fil gets a new FillerData whose Bolt is itself a new FillerBolt. If a
                    // source record is null, that constructor throws NullReferenceException, and
                    // the members before it are already replaced.
                    robjItem.Info_Fil = new PartsData.FillerData(ref this.Info_Fil);
                    robjItem.Info_DRib = new PartsData.DiagonalRibData(ref this.Info_DRib);
                    robjItem.Info_Sti = new PartsData.StiffenerData(ref this.Info_Sti);
                    robjItem.Info_Hago = new PartsData.Edge_Hago(ref this.Info_Hago);
                    robjItem.Info_PL = new PartsData.Edge_PL(ref this.Info_PL);
                    robjItem.Info_CT = new PartsData.Edge_CT(ref this.Info_CT);
                    robjItem.Info_Side = new PartsData.SidePlate(ref this.Info_Side);
                    robjItem.Info_FilVent = new PartsData.FilVent(ref this.Info_FilVent);
                    robjItem.Info_Band = new PartsData.Band(ref this.Info_Band);
                    robjItem.Info_SupportMat = new PartsData.SupportMat(ref this.Info_SupportMat);
                    robjItem.Info_Blind_In = new PartsData.Blind_In(ref this.Info_Blind_In);
                    robjItem.Info_Blind_Out = new PartsData.Blind_Out(ref this.Info_Blind_Out);
                    robjItem.Info_PipeFiller = new PartsData.PipeFiller(ref this.Info_PipeFiller);

                    // PatOut is copied last, so it is only reached when every sub-record copy
                    // above has succeeded.
                    robjItem.PatOut = this.PatOut;
                }
                #endregion

            } // Class Parts

            /// <summary>
            /// 部材情報群（個別）
            /// </summary>
            public class PartsData
            {
                /// <summary>
                /// コンストラクタ 
                /// </summary>
                public PartsData()
                {
                }

                /// <summary>
                /// フィラー
                /// </summary>
                public class FillerData : Geometry.IDLCopy<FillerData>
                {
                    /// <summary>フィラー種別 (0 Bolt/1 Weld)</summary>
                    public Enums.Parts.FilKind Kind;
                    /// <summary>フィラー設定 (ボルト)</summary>
                    public Models.PartsData.FillerBolt Bolt;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public FillerData()
                    {
                        // The filler starts as the Bolt kind with its own default FillerBolt, so
                        // Bolt is never null right after construction. Bolt is kept and copied
                        // whatever Kind says.
                        Kind = Enums.Parts.FilKind.Bolt;
                        Bolt = new Models.PartsData.FillerBolt();
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public FillerData(ref Models.PartsData.FillerData vobjItem)
                        : this()
                    {
                        // The alias-and-Copy pattern fills this new FillerData. Because Copy
                        // replaces Bolt, the default FillerBolt made by : this() is discarded.
                        FillerData robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref FillerData robjItem)
                    {
                        robjItem.Kind = this.Kind;
                        // Bolt is rebuilt through FillerBolt's ref constructor, and FillerBolt
                        // holds only value types. The FillerData-to-FillerBolt chain is therefore
                        // copied two levels deep with nothing shared.
                        robjItem.Bolt = new Models.PartsData.FillerBolt(ref this.Bolt);
                    }
                } // Class FillerData

                /// <summary>
                /// フィラー(ボルト)
                /// </summary>
                public class FillerBolt : Geometry.IDLCopy<FillerBolt>
                {
                    /// <summary>ボルト種別</summary>
                    public int Kind;
                    /// <summary>直径</summary>
                    public double Diameter;

                    /// <summary>H軸方向本数</summary>
                    public byte H_Count;
                    /// <summary>V軸方向本数</summary>
                    public byte V_Count;

                    /// <summary>ボルト間距離(H)</summary>
                    public double H_Dist_BtoB;
                    /// <summary>ボルト間距離(V)</summary>
                    public double V_Dist_BtoB;

                    /// <summary>端距離(H)外側</summary>
                    public double H_EdgeDist_Out;
                    /// <summary>端距離(V) 上側</summary>
                    public double V_EdgeDist_Up;
                    /// <summary>端距離(V) 下側</summary>
                    public double V_EdgeDist_Dn;

                    /// <summary>ﾜｯｼｬｰ厚</summary>
                    public Enums.CommonEnums.Plover Plover;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public FillerBolt()
                    {
                        // Every count, distance and diameter starts at zero and Plover starts at
                        // None. A new FillerBolt therefore describes no bolts until a caller fills
                        // it.
                        Kind = 0;
                        Diameter = 0;
                        // H_Count and V_Count are bytes, so each holds 0 to 255. An int must be
                        // cast to store it, and an unchecked cast wraps: 300 becomes 44.
                        H_Count = 0;
                        V_Count = 0;
                        H_Dist_BtoB = 0;
                        V_Dist_BtoB = 0;
                        H_EdgeDist_Out = 0;
                        V_EdgeDist_Up = 0;
                        V_EdgeDist_Dn = 0;
                        Plover = Enums.CommonEnums.Plover.None;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public FillerBolt(ref Models.PartsData.FillerBolt vobjItem)
                        : this()
                    {
                        FillerBolt robjItem = this;
                        // This uses the shared alias-and-Copy pattern; all ten fields are then
                        // overwritten from vobjItem.
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref FillerBolt robjItem)
                    {
                        // All ten fields are value types (int, doubles, bytes and an enum), so
                        // this straight assignment is a complete copy.
                        robjItem.Kind = this.Kind;
                        robjItem.Diameter = this.Diameter;
                        robjItem.H_Count = this.H_Count;
                        robjItem.V_Count = this.V_Count;
                        robjItem.H_Dist_BtoB = this.H_Dist_BtoB;
                        robjItem.V_Dist_BtoB = this.V_Dist_BtoB;
                        robjItem.H_EdgeDist_Out = this.H_EdgeDist_Out;
                        robjItem.V_EdgeDist_Up = this.V_EdgeDist_Up;
                        robjItem.V_EdgeDist_Dn = this.V_EdgeDist_Dn;
                        robjItem.Plover = this.Plover;
                    }
                } // Class FillerBolt

                /// <summary>
                /// フィラー・ベントプレート用
                /// </summary>
                public class FilVent : Geometry.IDLCopy<FilVent>
                {
                    /// <summary>フィラー/ベントプレート配置位置</summary>
                    public Enums.Parts.FilVentPos Kind;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public FilVent()
                    {
                        // The placement starts as Inner.
                        Kind = Enums.Parts.FilVentPos.Inner;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public FilVent(ref Models.PartsData.FilVent vobjItem)
                        : this()
                    {
                        // This uses the same alias-and-Copy pattern; the single Kind field is the
                        // whole copy.
                        FilVent robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref FilVent robjItem)
                    {
                        robjItem.Kind = this.Kind;
                    }
                } // Class FilVent

                /// <summary>
                /// フィラー（ダイヤフラム用）
                /// </summary>
                public class DiagonalRibData : Geometry.IDLCopy<DiagonalRibData>
                {
                    /// <summary>ﾀﾞｲﾏｾｯﾄﾃﾞｰﾀ</summary>
                    public Enums.Parts.RibShape RibShape;

                    /// <summary> 幅(W) (UpperW:上部幅)</summary>
                    public double UpperW;

                    /// <summary> G/W高さ(LowerW:下部幅/加工幅/上側)</summary>
                    public double LowerW;

                    /// <summary>X方向下り勾配</summary>
                    public double DropAng_X;

                    /// <summary>Y方向下り勾配</summary>
                    public double DropAng_Y;

                    /// <summary>Rﾀｲﾌﾟ(0付加無/1接合なし/2強制長方形) rType</summary>
                    public Enums.CommonEnums.Scallop ScallopKind;

                    /// <summary>Rﾀｲﾌﾟが選ばれた場合の半径</summary>
                    public double ScallopRad;

                    /// <summary>Rﾀｲﾌﾟが選ばれた場合のR角度</summary>
                    public double Scallop_AngR;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public DiagonalRibData()
                    {
                        // By default, RibShape is Delta, ScallopKind is Parameter, and every
                        // width, slope, radius and angle is 0.0.
                        RibShape = Enums.Parts.RibShape.Delta;
                        UpperW = 0.0;
                        LowerW = 0.0;
                        DropAng_X = 0.0;
                        DropAng_Y = 0.0;
                        ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                        ScallopRad = 0.0;
                        Scallop_AngR = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public DiagonalRibData(ref Models.PartsData.DiagonalRibData vobjItem)
                        : this()
                    {
                        // The source's Copy writes into this new instance through a local alias.
                        DiagonalRibData robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref DiagonalRibData robjItem)
                    {
                        // All eight members are enums or doubles, so each assignment is a value
                        // copy and the two objects stay independent.
                        robjItem.RibShape = this.RibShape;
                        robjItem.UpperW = this.UpperW;
                        robjItem.LowerW = this.LowerW;
                        robjItem.DropAng_X = this.DropAng_X;
                        robjItem.DropAng_Y = this.DropAng_Y;
                        robjItem.ScallopKind = this.ScallopKind;
                        robjItem.ScallopRad = this.ScallopRad;
                        robjItem.Scallop_AngR = this.Scallop_AngR;
                    }
                } // Class DiagonalRibData

                /// <summary>
                /// スチフナー
                /// </summary>
                public class StiffenerData : Geometry.IDLCopy<StiffenerData>
                {
                    /// <summary>Sタイプ(0付加無/1接合なし/2強制長方形)</summary>
                    public Enums.CommonEnums.Scallop ScallopKind;
                    /// <summary>Sタイプが選ばれた場合の半径</summary>
                    public double ScallopRad;
                    /// <summary>Sタイプが選ばれた場合のR角度</summary>
                    public double Scallop_AngR;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public StiffenerData()
                    {
                        // StiffenerData has the same three scallop defaults as DiagonalRibData:
                        // Parameter, with radius and angle at 0.0.
                        ScallopKind = Enums.CommonEnums.Scallop.Parameter;
                        ScallopRad = 0.0;
                        Scallop_AngR = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public StiffenerData(ref Models.PartsData.StiffenerData vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern; Copy overwrites all three scallop
                        // fields.
                        StiffenerData robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref StiffenerData robjItem)
                    {
                        // All three members are value types, so this assignment is a full copy.
                        robjItem.ScallopKind = this.ScallopKind;
                        robjItem.ScallopRad = this.ScallopRad;
                        robjItem.Scallop_AngR = this.Scallop_AngR;
                    }
                } // Class StiffenerData

                /// <summary>
                /// CT加工
                /// </summary>
                public class Edge_CT : Geometry.IDLCopy<Edge_CT>
                {
                    /// <summary>加工長（ウェブ）</summary>
                    public double LengthWEB;
                    /// <summary>加工長（フランジ）</summary>
                    public double LengthFLG;
                    /// <summary>加工位置(ウェブ)(0中/1上/2下)</summary>
                    public Enums.CommonEnums.TPosition Positon;
                    /// <summary>上下シフト量</summary>
                    public double PositionUp_Shift;
                    /// <summary>ハンチ(0(PL:図面ﾊﾟﾀｰﾝ)/1(Rﾊﾝﾁ)/2(困ったちゃんさいず))</summary>
                    public Enums.CommonEnums.Hanch Hanch;
                    /// <summary>PL加工取逢い点データ</summary>
                    public Geometry.zDL_Point Pos_Shift;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Edge_CT()
                    {
                        // Pos_Shift gets its own zDL_Point so a new Edge_CT never starts with a
                        // null point. The position starts at Cn and Hanch at PL_Pat.
                        LengthWEB = 0.0;
                        LengthFLG = 0.0;
                        Positon = Enums.CommonEnums.TPosition.Cn;
                        PositionUp_Shift = 0.0;
                        Pos_Shift = new Geometry.zDL_Point();
                        Hanch = Enums.CommonEnums.Hanch.PL_Pat;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Edge_CT(ref Models.PartsData.Edge_CT vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern; Copy replaces the default
                        // Pos_Shift with a point built from the source's.
                        Edge_CT robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Edge_CT robjItem)
                    {
                        robjItem.LengthWEB = this.LengthWEB;
                        robjItem.LengthFLG = this.LengthFLG;
                        robjItem.Positon = this.Positon;
                        robjItem.PositionUp_Shift = this.PositionUp_Shift;
                        // Pos_Shift is the only reference member here, and it is rebuilt through
                        // zDL_Point's constructor rather than assigned. The other five members are
                        // copied by value.
                        robjItem.Pos_Shift = new Geometry.zDL_Point(this.Pos_Shift);
                        robjItem.Hanch = this.Hanch;
                    }
                } // Class Edge_CT

                /// <summary>
                /// 端あご加工
                /// </summary>
                public class Edge_Hago : Geometry.IDLCopy<Edge_Hago>
                {
                    /// <summary>側面割り付け(左(INSIDE)面)</summary>
                    public SteelMaster.Models.EdgeSide InSide;
                    /// <summary>側面割り付け(右(OUT)面)</summary>
                    public SteelMaster.Models.EdgeSide OutSide;

                    /// <summary>ウェルダー工法名</summary>
                    public Enums.CommonEnums.HagoWeldKind WeldKind;
                    /// <summary>溶接長</summary>
                    public double WeldLength;

                    /// <summary>ボルト本数</summary>
                    public byte BoltCount;

                    /// <summary>ボルト径</summary>
                    public double BoltDiameter;
                    /// <summary>ボルト端距離</summary>
                    public double BltEdge;
                    /// <summary>ボルト間距離</summary>
                    public double BltDist;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Edge_Hago()
                    {
                        // InSide and OutSide each get their own EdgeSide, so the two sides of a
                        // new Edge_Hago start as separate objects. WeldKind starts at Tp1, and the
                        // weld and bolt values start at zero.
                        InSide = new Models.EdgeSide();
                        OutSide = new Models.EdgeSide();
                        WeldKind = Enums.CommonEnums.HagoWeldKind.Tp1;
                        WeldLength = 0.0;
                        BoltCount = 0;
                        BoltDiameter = 0.0;
                        BltEdge = 0.0;
                        BltDist = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Edge_Hago(ref Models.PartsData.Edge_Hago vobjItem)
                        : this()
                    {
                        // The source's Copy fills this new instance through a local alias.
                        Edge_Hago robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Edge_Hago robjItem)
                    {
                        // Both EdgeSide members are rebuilt through EdgeSide's constructor, so the
                        // target does not share side objects with the source. The remaining six
                        // members are value copies.
                        robjItem.InSide = new Models.EdgeSide(this.InSide);
                        robjItem.OutSide = new Models.EdgeSide(this.OutSide);
                        robjItem.WeldKind = this.WeldKind;
                        robjItem.WeldLength = this.WeldLength;
                        // BoltCount is a byte, so it holds 0 to 255 like the filler bolt counts.
                        robjItem.BoltCount = this.BoltCount;
                        robjItem.BoltDiameter = this.BoltDiameter;
                        robjItem.BltEdge = this.BltEdge;
                        robjItem.BltDist = this.BltDist;
                    }

                    /// <summary>
                    /// 端あご加工比較
                    /// </summary>
                    /// <param name="vobjItem1">ｺﾝﾊﾟｲｱﾝ(1)側</param>
                    /// <param name="vobjItem2">ｺﾝﾊﾟｲｱﾝ(2)側</param>
                    /// <returns>比較結果</returns>
                    public static bool Comp(
                        ref Models.PartsData.Edge_Hago vobjItem1,
                                   ref Models.PartsData.Edge_Hago vobjItem2)
                    {
                        // The checks run in the same order as the fields in Copy, and the first
                        // difference returns false, so later fields are never compared. The InSide
                        // and OutSide comparisons are delegated to EdgeSide.Comp. The ref
                        // parameters are only read, never reassigned. A null argument throws
                        // NullReferenceException on its first member access.
                        if (Models.EdgeSide.Comp(ref vobjItem1.InSide, ref  vobjItem2.InSide) == false) return false;
                        if (Models.EdgeSide.Comp(ref vobjItem1.OutSide, ref  vobjItem2.OutSide) == false) return false;
                        if (vobjItem1.WeldKind != vobjItem2.WeldKind) return false;
                        // The doubles are compared with exact !=, so 10.0 and 10.0000001 count as
                        // different. A NaN in the same field on both sides also makes the result
                        // false.
                        if (vobjItem1.WeldLength != vobjItem2.WeldLength) return false;
                        if (vobjItem1.BoltCount != vobjItem2.BoltCount) return false;
                        if (vobjItem1.BoltDiameter != vobjItem2.BoltDiameter) return false;
                        if (vobjItem1.BltEdge != vobjItem2.BltEdge) return false;
                        if (vobjItem1.BltDist != vobjItem2.BltDist) return false;
                        // All eight members matched, so the two end-jaw records are treated as
                        // equal.
                        return true;
                    }
                } // Class Edge_Hago

                /// <summary>
                /// PL加工
                /// </summary>
                public class Edge_PL : Geometry.IDLCopy<Edge_PL>
                {
                    /// <summary>側面割り付け(左右,(INSIDE,OUT)面)</summary>
                    public SteelMaster.Models.EdgeSide InSide;
                    /// <summary>溶接長(0で長全溶接)</summary>
                    public double WeldLength;

                    /// <summary>コア材鉄骨材質ID</summary>
                    public Int32 MaterialIdC;

                    /// <summary>L-Nコア材材料情報</summary>
                    public SteelFrame.BarModel.BarTypes.MaterialInfo BzMatInfo_C;

                    /// <summary>コア材長さ</summary>
                    public double Length_C;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Edge_PL()
                    {
                        // Only one EdgeSide is kept, and it serves both faces. By default the weld
                        // length is 0.0, the core material ID is 0, the core length is 0, and the
                        // core MaterialInfo is a new default instance.
                        InSide = new Models.EdgeSide();
                        WeldLength = 0.0;
                        MaterialIdC = 0;
                        BzMatInfo_C = new SteelFrame.BarModel.BarTypes.MaterialInfo();
                        Length_C = 0;
                    }
                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Edge_PL(ref Models.PartsData.Edge_PL vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern; Copy replaces both the default
                        // EdgeSide and the default MaterialInfo.
                        Edge_PL robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Edge_PL robjItem)
                    {
                        // InSide and BzMatInfo_C are rebuilt rather than shared. WeldLength,
                        // MaterialIdC and Length_C are plain value copies.
                        robjItem.InSide = new Models.EdgeSide(this.InSide);
                        robjItem.WeldLength = this.WeldLength;
                        robjItem.MaterialIdC = this.MaterialIdC;
                        robjItem.BzMatInfo_C = new SteelFrame.BarModel.BarTypes.MaterialInfo(ref this.BzMatInfo_C);

                        robjItem.Length_C = this.Length_C;
                    }
                } // Class Edge_PL

                /// <summary>
                /// サイドプレート部材データ
                /// </summary>
                public class SidePlate : Geometry.IDLCopy<SidePlate>
                {
                    /// <summary>T値延長(上下)</summary>
                    public double TValueV;
                    /// <summary>板幅</summary>
                    public double PlateWidth;
                    /// <summary>板長さ</summary>
                    public double PlateLength;
                    /// <summary>T値延長(左右)</summary>
                    public double TValueH;
                    /// <summary>コ－ナ－R寸法</summary>
                    public double Radius3;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public SidePlate()
                    {
                        // All five plate dimensions start at zero.
                        TValueV = 0.0;
                        PlateWidth = 0;
                        PlateLength = 0;
                        TValueH = 0;
                        Radius3 = 0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public SidePlate(ref Models.PartsData.SidePlate vobjItem)
                        : this()
                    {
                        // The source's Copy writes all five dimensions into this new instance
                        // through a local alias.
                        SidePlate robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref SidePlate robjItem)
                    {
                        // Every member is a double, so these assignments make a complete,
                        // independent copy.
                        robjItem.TValueV = this.TValueV;
                        robjItem.PlateWidth = this.PlateWidth;
                        robjItem.PlateLength = this.PlateLength;
                        robjItem.TValueH = this.TValueH;
                        robjItem.Radius3 = this.Radius3;
                    }
                } // Class SidePlate

                /// <summary>
                /// バンドプレート部材データ
                /// </summary>
                public class Band : Geometry.IDLCopy<Band>
                {
                    public double FlangeIn;
                    /// <summary>溶接長</summary>
                    public double WeldLen;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Band()
                    {
                        // Both FlangeIn and WeldLen start at zero, and both are copied as plain
                        // doubles below.
                        FlangeIn = 0.0;
                        WeldLen = 0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Band(ref Models.PartsData.Band vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern for the two band values.
                        Band robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Band robjItem)
                    {
                        // Two double assignments make the whole copy; nothing is shared.
                        robjItem.FlangeIn = this.FlangeIn;
                        robjItem.WeldLen = this.WeldLen;
                    }
                } // Class Band

                /// <summary>
                /// 重ね材部材データ
                /// </summary>
                public class SupportMat : Geometry.IDLCopy<SupportMat>
                {
                    /// <summary>添接板の溶接長さ</summary>
                    public double WeldLength;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public SupportMat()
                    {
                        // The weld length starts at 0.0 and is the record's only member.
                        WeldLength = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public SupportMat(ref Models.PartsData.SupportMat vobjItem)
                        : this()
                    {
                        // The source's Copy fills this new instance through a local alias.
                        SupportMat robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref SupportMat robjItem)
                    {
                        // A single double assignment is the full copy.
                        robjItem.WeldLength = this.WeldLength;
                    }
                } // Class SupportMat

                /// <summary>
                /// 箱の内側閉塞PL
                /// </summary>
                public class Blind_In : Geometry.IDLCopy<Blind_In>
                {
                    /// <summary>溶接長</summary>
                    public double WeldLength;
                    /// <summary>開口端直線部</summary>
                    public double EdgeGap;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Blind_In()
                    {
                        // Both the weld length and the straight edge length start at 0.0.
                        WeldLength = 0.0;
                        EdgeGap = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Blind_In(ref Models.PartsData.Blind_In vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern; Copy overwrites both values.
                        Blind_In robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Blind_In robjItem)
                    {
                        // Both members are doubles, so this is a complete copy.
                        robjItem.WeldLength = this.WeldLength;
                        robjItem.EdgeGap = this.EdgeGap;
                    }
                } // Class Blind_In

                /// <summary>
                /// 箱の外側閉塞PL
                /// </summary>
                public class Blind_Out : Geometry.IDLCopy<Blind_Out>
                {
                    /// <summary>寸法区分</summary>
                    public Enums.Parts.AutoSize AutoSize;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public Blind_Out()
                    {
                        // The size category starts as User.
                        AutoSize = Enums.Parts.AutoSize.User;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public Blind_Out(ref Models.PartsData.Blind_Out vobjItem)
                        : this()
                    {
                        // The source's Copy writes the AutoSize value into this new instance
                        // through a local alias.
                        Blind_Out robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref Blind_Out robjItem)
                    {
                        // AutoSize is an enum, so the assignment is a value copy.
                        robjItem.AutoSize = this.AutoSize;
                    }
                } // Class Blind_Out

                /// <summary>
                /// 箱のPLフィラー
                /// </summary>
                public class PipeFiller : Geometry.IDLCopy<PipeFiller>
                {
                    /// <summary>長さ区分</summary>
                    public Enums.Parts.LengthType LengthType;
                    /// <summary>溶接長</summary>
                    public double WeldLength;

                    /// <summary>
                    /// コンストラクタ 
                    /// </summary>
                    public PipeFiller()
                    {
                        // The length category starts as Fix, with a zero weld length.
                        LengthType = Enums.Parts.LengthType.Fix;
                        WeldLength = 0.0;
                    }

                    /// <summary>
                    /// ｺﾝｽﾄﾗｸﾀｰ
                    /// </summary>
                    /// <param name="vobjItem">ｺﾋﾟｰﾃﾞｰﾀ</param>
                    public PipeFiller(ref Models.PartsData.PipeFiller vobjItem)
                        : this()
                    {
                        // This uses the alias-and-Copy pattern; both fields are then taken from
                        // vobjItem.
                        PipeFiller robjItem = this;
                        vobjItem.Copy(ref robjItem);
                    }

                    /// <summary>
                    /// データｰｺﾋﾟｰ
                    /// </summary>
                    /// <param name="robjItem">ｺﾋﾟｰ先Class</param>
                    public void Copy(ref PipeFiller robjItem)
                    {
                        // An enum and a double are assigned, so the target shares nothing with the
                        // source.
                        robjItem.LengthType = this.LengthType;
                        robjItem.WeldLength = this.WeldLength;
                    }
                } // Class PipeFiller
            }
        }
        #endregion

    }
}
