/*
 * Holds plain data for joints between members and for bolt groups, as classes nested in
 * zLNSFDLiner.Types. Each class that has a Copy method uses the same copy protocol. The
 * parameterless constructor sets defaults and creates empty lists, and the copy constructors hand
 * the new instance to the source's Copy as its target. Copy writes every field into an existing
 * target, clearing each target list and refilling it with newly constructed element copies.
 * Derived classes first copy their base part by calling the base Copy through a base-typed local.
 * BoltPointMatrix supplies value equality so that Bolt.Delete works as a set of grid cells, and
 * Bolt keeps its offset vectors consistent under affine transforms by converting end points rather
 * than the offsets themselves.
 */
using System;
using System.Collections.Generic;

using zDL_3DPoint = Geometry.zDL_3DPoint;
using zDLAffine3D = Geometry.zDLAffine3D;

using Geometry;

namespace LN
{
    /// <summary>
    /// zLinerSF鋼材データ
    /// </summary>
    public partial class zLNSFDLiner
    {
        //******************************************************************
        /// <summary>
        /// 各種定義体
        /// </summary>
        public partial class Types
        {
            //******************************************************************
            /// <summary>
            /// 高力ボルト添接情報[COM]
            /// </summary>
            public class JointT_ExtraSp_PLT_PartsHK : IDLCopy<JointT_ExtraSp_PLT_PartsHK>
            {
                /// <summary>
                /// The three plate numbers are bytes, so each ranges from 0 to 255; the
                /// parameterless constructor sets all of them to 0x00, and Copy moves them by plain
                /// assignment.
                /// </summary>
                public byte PlateNo_FLGPL;  //フランジ側補剛 板No
                public byte PlateNo_WEBPL;  //ウェブ側補剛 板No
                public byte PlateNo_RibPL;  //リブ材添接図用 板No

                public int MasterId;                                //部品規格番号
                public Enums.MaterialFLGSite FLGSite;               //部品計上部位
                public byte FaceNo;                                 //添接対象面No
                public byte FaceEx;                                 //添接対象面Ex

                /// <summary>
                /// UnitName starts as an empty string rather than null, so a freshly built instance
                /// can be read without a null check; Copy hands over the same string reference,
                /// which cannot cause shared edits because .NET strings are immutable.
                /// </summary>
                public string UnitName;                             //所属ユニット名

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointT_ExtraSp_PLT_PartsHK()
                {
                    // The copy constructors run these defaults through this() first, but Copy then
                    // overwrites every field, so the defaults only survive in instances built with
                    // the parameterless constructor.
                    PlateNo_FLGPL = 0x00;
                    PlateNo_WEBPL = 0x00;
                    PlateNo_RibPL = 0x00;

                    MasterId = 0;
                    FLGSite = Enums.MaterialFLGSite.Up;
                    FaceNo = 1;
                    FaceEx = 21;

                    UnitName = "";
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointT_ExtraSp_PLT_PartsHK(ref JointT_ExtraSp_PLT_PartsHK vobjItem) : this()
                {
                    // C# does not allow `this` to be passed by ref inside a class, so the
                    // reference is placed in a local, and the source's Copy fills this instance
                    // through it; every copy constructor in this document uses the same pattern.
                    JointT_ExtraSp_PLT_PartsHK objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                /// <summary>
                /// The non-ref overload lets callers pass a list element or property value
                /// directly, since an indexer result such as PartsHK[i] cannot be passed by ref; it
                /// just forwards to the ref constructor.
                /// </summary>
                public JointT_ExtraSp_PLT_PartsHK(JointT_ExtraSp_PLT_PartsHK vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref JointT_ExtraSp_PLT_PartsHK robjItem)
                {
                    // Copy fills a target that already exists instead of returning a new object,
                    // so robjItem must be non-null; every field is assigned, so nothing from the
                    // target's previous state remains.
                    robjItem.PlateNo_FLGPL = this.PlateNo_FLGPL;
                    robjItem.PlateNo_WEBPL = this.PlateNo_WEBPL;
                    robjItem.PlateNo_RibPL = this.PlateNo_RibPL;

                    robjItem.MasterId = this.MasterId;
                    robjItem.FLGSite = this.FLGSite;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.FaceEx = this.FaceEx;

                    robjItem.UnitName = this.UnitName;
                }
            }

            //******************************************************************
            /// <summary>
            /// 添接情報拡張用クラス添接_添板(JointTのExtraに使用）
            /// </summary>
            public class JointT_ExtraSp_PLT : IDLCopy<JointT_ExtraSp_PLT>
            {
                /// <summary>
                /// Copy clears and indexes these lists on both sides, so it expects all four to be
                /// non-null on the source and on the target; the constructor guarantees that for
                /// new instances.
                /// </summary>
                public List<JointBase_DataInfo> UpperList;          //添接基本データ（上側）
                public List<JointBase_DataInfo> LowerList;          //添接基本データ（下側）
                public List<JointT_ExtraSp_PLT_FLGPL> FlangePlates; //フランジ補剛材情報
                public List<JointT_ExtraSp_PLT_PartsHK> PartsHK;    //高力ボルト情報

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointT_ExtraSp_PLT()
                {
                    UpperList = new List<JointBase_DataInfo>();
                    LowerList = new List<JointBase_DataInfo>();
                    FlangePlates = new List<JointT_ExtraSp_PLT_FLGPL>();
                    PartsHK = new List<JointT_ExtraSp_PLT_PartsHK>();
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointT_ExtraSp_PLT(ref JointT_ExtraSp_PLT vobjItem) : this()
                {
                    JointT_ExtraSp_PLT objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointT_ExtraSp_PLT(JointT_ExtraSp_PLT vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref JointT_ExtraSp_PLT robjItem)
                {
                    int i;

                    // Clearing first makes Copy replace the target's contents instead of appending
                    // to them: copying a source with 2 upper entries onto a target that holds 5
                    // leaves exactly 2. Each element is created with new, so the two instances
                    // never share element objects.
                    robjItem.UpperList.Clear();
                    for (i = 0; i < UpperList.Count; i++)
                    {
                        robjItem.UpperList.Add(new JointBase_DataInfo(UpperList[i]));
                    }
                    robjItem.LowerList.Clear();
                    for (i = 0; i < LowerList.Count; i++)
                    {
                        robjItem.LowerList.Add(new JointBase_DataInfo(LowerList[i]));
                    }
                    // Flange plates use the same clear-then-add step, so the order and count of
                    // the target's entries match the source's after the loop.
                    robjItem.FlangePlates.Clear();
                    for (i = 0; i < FlangePlates.Count; i++)
                    {
                        robjItem.FlangePlates.Add(new JointT_ExtraSp_PLT_FLGPL(FlangePlates[i]));
                    }
                    robjItem.PartsHK.Clear();
                    // PartsHK elements go through the non-ref copy constructor defined above,
                    // which starts from the defaults and then receives all eight fields from Copy.
                    for (i = 0; i < PartsHK.Count; i++)
                    {
                        robjItem.PartsHK.Add(new JointT_ExtraSp_PLT_PartsHK(PartsHK[i]));
                    }
                }
            }

            //******************************************************************
            /// <summary>
            /// 添接情報
            /// </summary>
            public class JointT : JointBase, IDLCopy<JointT>
            {
                /// <summary>
                /// Kind also controls Copy: Extra is duplicated only when Kind is Sp_PLT.
                /// </summary>
                public Enums.JointTKind Kind;                       //添接種別
                public SteelMaster.Enums.MstKind MstKind;           //法体種別
                public int MasterId;                                //法体規格番号
                public int NameID;                                  //名称規格番号
                public Enums.JointTGapMstType GapMstType;           //Gap計算方式の規定
                public double Gap;                                  //エンドプレート端面Gap量
                public DataInfo ConMain;                            //主材接続情報
                public JointConnect ConSub;                         //従材接続情報
                public List<JointTConnectFace> ConFace;             //面に対する添接情報リスト
                public List<JointGussetBaseConnectFace> ConFace_GussetBaseMain;         //主材（基部ガセットPL）連結面に対する添接情報リスト
                public List<JointRipFillerConnectFace> ConFace_RipFillerMain;           //主材（リブ型フィラー）連結面に対する添接情報リスト
                public List<JointRipFillerConnectFace> ConFace_RipFillerSub;            //従材（リブ型フィラー）連結面に対する添接情報リスト
                public List<JointPipeFillerConnectFace> ConFace_PipeFillerMain;         //主材（パイプ型フィラー）連結面に対する添接情報リスト
                public List<JointPipeFillerConnectFace> ConFace_PipeFillerSub;          //従材（パイプ型フィラー）連結面に対する添接情報リスト
                public List<JointTSidePLConnect> ConFace_SidePL;    //側面プレートに対する添接情報リスト
                public int JointComboID;                            //モーメントジョイント時　連結情報ID
                public bool RCRebarThrough;                         //RC継手時に鉄筋を通すか
                public Enums.JointT_StiffenerType StiffenerType;    //補剛材の種別
                /// <summary>
                /// Extra is typed as object, so its content is not checked when it is assigned;
                /// Copy duplicates it only when Kind is Sp_PLT, and then requires it to be a
                /// JointT_ExtraSp_PLT because of the direct cast.
                /// </summary>
                public object Extra;                                //添接種別別拡張データ

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointT() : base()
                {
                    // These defaults are what a copy-constructed JointT holds before Copy runs;
                    // after Copy, only Extra can still carry its default.
                    Kind = Enums.JointTKind.WeldAuto;
                    MstKind = SteelMaster.Enums.MstKind.None;
                    MasterId = 0;
                    NameID = 0;
                    GapMstType = Enums.JointTGapMstType.WEB;
                    Gap = 0;
                    ConMain = new DataInfo();
                    ConSub = new JointConnect();
                    ConFace = new List<JointTConnectFace>();
                    ConFace_GussetBaseMain = new List<JointGussetBaseConnectFace>();
                    ConFace_RipFillerMain = new List<JointRipFillerConnectFace>();
                    ConFace_RipFillerSub = new List<JointRipFillerConnectFace>();
                    ConFace_PipeFillerMain = new List<JointPipeFillerConnectFace>();
                    ConFace_PipeFillerSub = new List<JointPipeFillerConnectFace>();
                    ConFace_SidePL = new List<JointTSidePLConnect>();
                    JointComboID = 0;
                    RCRebarThrough = true;
                    StiffenerType = Enums.JointT_StiffenerType.Normal;

                    // Extra starts null, so a JointT built by a copy constructor keeps null
                    // whenever Copy skips the Extra branch.
                    Extra = null;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointT(ref JointT vobjItem) : this()
                {
                    JointT objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointT(JointT vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public new void Copy(ref JointT robjItem)
                {
                    // The base part is copied through a JointBase-typed local because a ref
                    // argument must match the parameter type exactly. JointT.Copy is declared new,
                    // so it hides the base Copy rather than overriding it, and a call made through
                    // a JointBase reference reaches only the base version.
                    JointBase objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Kind = this.Kind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MasterId = this.MasterId;
                    robjItem.NameID = this.NameID;
                    robjItem.GapMstType = this.GapMstType;
                    robjItem.Gap = this.Gap;
                    // ConMain and ConSub are copied by their own Copy methods, which receive the
                    // target's fields by ref; the target's existing objects are therefore the
                    // destinations, and those methods are also able to replace them.
                    ConMain.Copy(ref robjItem.ConMain);
                    ConSub.Copy(ref robjItem.ConSub);

                    // All seven connection lists use the same clear-then-add pattern with copy
                    // constructors. After Copy, each target list has exactly the source's count
                    // and order, made of new element objects.
                    robjItem.ConFace.Clear();
                    for (int i = 0; i < ConFace.Count; i++)
                    {
                        robjItem.ConFace.Add(new JointTConnectFace(ConFace[i]));
                    }

                    robjItem.ConFace_GussetBaseMain.Clear();
                    for (int i = 0; i < ConFace_GussetBaseMain.Count; i++)
                    {
                        robjItem.ConFace_GussetBaseMain.Add(new JointGussetBaseConnectFace(ConFace_GussetBaseMain[i]));
                    }

                    robjItem.ConFace_RipFillerMain.Clear();
                    for (int i = 0; i < ConFace_RipFillerMain.Count; i++)
                    {
                        robjItem.ConFace_RipFillerMain.Add(new JointRipFillerConnectFace(ConFace_RipFillerMain[i]));
                    }

                    robjItem.ConFace_RipFillerSub.Clear();
                    for (int i = 0; i < ConFace_RipFillerSub.Count; i++)
                    {
                        robjItem.ConFace_RipFillerSub.Add(new JointRipFillerConnectFace(ConFace_RipFillerSub[i]));
                    }

                    robjItem.ConFace_PipeFillerMain.Clear();
                    for (int i = 0; i < ConFace_PipeFillerMain.Count; i++)
                    {
                        robjItem.ConFace_PipeFillerMain.Add(new JointPipeFillerConnectFace(ConFace_PipeFillerMain[i]));
                    }

                    robjItem.ConFace_PipeFillerSub.Clear();
                    for (int i = 0; i < ConFace_PipeFillerSub.Count; i++)
                    {
                        robjItem.ConFace_PipeFillerSub.Add(new JointPipeFillerConnectFace(ConFace_PipeFillerSub[i]));
                    }

                    robjItem.ConFace_SidePL.Clear();
                    for (int i = 0; i < ConFace_SidePL.Count; i++)
                    {
                        robjItem.ConFace_SidePL.Add(new JointTSidePLConnect(ConFace_SidePL[i]));
                    }

                    // These three scalar fields are assigned after the lists; the order does not
                    // matter, because none of the steps above reads them.
                    robjItem.JointComboID = this.JointComboID;
                    robjItem.RCRebarThrough = this.RCRebarThrough;
                    robjItem.StiffenerType = this.StiffenerType;

                    // When Extra is null, or Kind is anything but Sp_PLT, the target's Extra is
                    // not touched at all. Through a copy constructor it stays null, but when
                    // copying onto an existing JointT it keeps whatever it held before. If Kind is
                    // Sp_PLT and Extra holds another type, the cast throws InvalidCastException.
                    if (Extra != null && Kind == Enums.JointTKind.Sp_PLT)
                    {
                        robjItem.Extra = new JointT_ExtraSp_PLT((JointT_ExtraSp_PLT)Extra);
                    }
                }
            }

            //******************************************************************
            /// <summary>
            /// 添接情報
            /// </summary>
            public class JointSup : JointBase, IDLCopy<JointSup>
            {
                /// <summary>
                /// JointSup repeats the id fields of JointT, but it stores the sub member as a
                /// plain id and adds a plane given by a point and a normal vector.
                /// </summary>
                public Enums.JointSupKind Kind;                     //添接種別
                public SteelMaster.Enums.MstKind MstKind;           //法体種別
                public int MasterId;                                //法体規格番号
                public int NameID;                                  //名称規格番号
                public zDL_3DPoint PlanePos;                        //部材と交差する平面の交点
                public zDL_3DPoint PlaneVector;                     //面法線ベクトル
                public int ConSubID;                                //従部材ID
                public JointISupInfo SupInfo;                       //支持情報(現在は設計支間長のみ設定する)
                public List<JointTConnectFace> ConFace;             //面に対する添接情報リスト
                public List<JointRipFillerConnectFace> ConFace_RipFillerSub;            //従材（リブ型フィラー）連結面に対する添接情報リスト
                public List<JointPipeFillerConnectFace> ConFace_PipeFillerSub;          //従材（パイプ型フィラー）連結面に対する添接情報リスト
                public Enums.JointT_StiffenerType StiffenerType;    //補剛材の種別

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointSup() : base()
                {
                    Kind = Enums.JointSupKind.PieceSupport;
                    MstKind = SteelMaster.Enums.MstKind.None;
                    MasterId = 0;
                    NameID = 0;
                    // PlanePos and PlaneVector start as default-constructed points, so a new
                    // JointSup has no meaningful plane until both are set.
                    PlanePos = new zDL_3DPoint();
                    PlaneVector = new zDL_3DPoint();
                    ConSubID = 0;
                    SupInfo = new JointISupInfo();
                    ConFace = new List<JointTConnectFace>();
                    ConFace_RipFillerSub = new List<JointRipFillerConnectFace>();
                    ConFace_PipeFillerSub = new List<JointPipeFillerConnectFace>();
                    StiffenerType = Enums.JointT_StiffenerType.Normal;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointSup(ref JointSup vobjItem) : this()
                {
                    JointSup objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointSup(JointSup vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public new void Copy(ref JointSup robjItem)
                {
                    // The base part is copied first through a JointBase-typed local, for the same
                    // exact-type ref rule as in JointT.Copy.
                    JointBase objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Kind = this.Kind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MasterId = this.MasterId;
                    robjItem.NameID = this.NameID;
                    // The point fields and SupInfo are copied by their own Copy methods into the
                    // target's fields, which are passed by ref.
                    PlanePos.Copy(ref robjItem.PlanePos);
                    PlaneVector.Copy(ref robjItem.PlaneVector);
                    robjItem.ConSubID = this.ConSubID;
                    SupInfo.Copy(ref robjItem.SupInfo);

                    // JointSup has only three connection lists and no Extra, so Copy treats every
                    // field it declares the same way, with no branch that depends on Kind.
                    robjItem.ConFace.Clear();
                    for (int i = 0; i < ConFace.Count; i++)
                    {
                        robjItem.ConFace.Add(new JointTConnectFace(ConFace[i]));
                    }

                    robjItem.ConFace_RipFillerSub.Clear();
                    for (int i = 0; i < ConFace_RipFillerSub.Count; i++)
                    {
                        robjItem.ConFace_RipFillerSub.Add(new JointRipFillerConnectFace(ConFace_RipFillerSub[i]));
                    }

                    robjItem.ConFace_PipeFillerSub.Clear();
                    for (int i = 0; i < ConFace_PipeFillerSub.Count; i++)
                    {
                        robjItem.ConFace_PipeFillerSub.Add(new JointPipeFillerConnectFace(ConFace_PipeFillerSub[i]));
                    }

                    robjItem.StiffenerType = this.StiffenerType;
                }
            }

            //******************************************************************
            /// <summary>
            /// 添接情報(I-Linkジョイント)
            /// </summary>
            public class JointLink : JointBase, IDLCopy<JointLink>
            {
                /// <summary>
                /// JointLink refers to both of its members by integer id only, so copying it never
                /// duplicates any member data.
                /// </summary>
                public Enums.JointLinkKind Kind;                    //添接種別
                public SteelMaster.Enums.MstKind MstKind;           //法体種別
                public int MasterId;                                //法体規格番号
                public int NameID;                                  //名称規格番号
                public int ConSubID;                                //従材ID
                public int ConMainID;                               //主材ID

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointLink() : base()
                {
                    Kind = Enums.JointLinkKind.BrcBolt1;
                    MstKind = SteelMaster.Enums.MstKind.None;
                    MasterId = 0;
                    NameID = 0;
                    ConSubID = 0;
                    ConMainID = 0;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointLink(ref JointLink vobjItem) : this()
                {
                    JointLink objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointLink(JointLink vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public new void Copy(ref JointLink robjItem)
                {
                    // After the base part, every JointLink field is a scalar or an enum, so the
                    // rest of Copy is plain assignment.
                    JointBase objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Kind = this.Kind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MasterId = this.MasterId;
                    robjItem.NameID = this.NameID;
                    robjItem.ConSubID = this.ConSubID;
                    robjItem.ConMainID = this.ConMainID;
                }
            }

            //******************************************************************
            /// <summary>
            /// 連結情報用データ情報（意味づけ有）プレートNo有
            /// </summary>
            public class JointCombo_DataInfoPlate : DataInfo, IDLCopy<JointCombo_DataInfoPlate>
            {
                /// <summary>
                /// PlateNo takes part in both Equals and GetHashCode below, so two entries that
                /// differ only in plate number count as different.
                /// </summary>
                public int PlateNo;     //プレートNo

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointCombo_DataInfoPlate() : base()
                {
                    PlateNo = 0;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointCombo_DataInfoPlate(ref JointCombo_DataInfoPlate vobjItem) : this()
                {
                    JointCombo_DataInfoPlate objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointCombo_DataInfoPlate(JointCombo_DataInfoPlate vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// ハッシュ値
                /// </summary>
                /// <returns>ハッシュ値</returns>
                public override int GetHashCode()
                {
                    // XOR folds PlateNo into the base hash. For example, a base hash of 12 with
                    // PlateNo 5 gives 12 ^ 5 = 9. Objects that Equals treats as equal have equal
                    // PlateNo, so the hashes stay consistent as long as the base hash is
                    // consistent with base.Equals.
                    return base.GetHashCode() ^ this.PlateNo;
                }
                /// <summary>
                /// 同値判定
                /// </summary>
                /// <param name="obj">比較インスタンス</param>
                /// <returns>同値（true:同値、false:非同値）</returns>
                public override bool Equals(object obj)
                {
                    // The base comparison runs first and decides the result on any mismatch. obj
                    // is cast only after that check succeeds, so the cast expects base.Equals to
                    // return true only for a JointCombo_DataInfoPlate; otherwise it throws
                    // InvalidCastException.
                    if (base.Equals(obj) == false) return false;
                    JointCombo_DataInfoPlate objCalInfo = (JointCombo_DataInfoPlate)obj;

                    if (this.PlateNo == objCalInfo.PlateNo) return true;

                    return false;
                }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public new void Copy(ref JointCombo_DataInfoPlate robjItem)
                {
                    // The DataInfo part is copied through a DataInfo-typed local because of the
                    // exact-type ref rule, and then the one added field is assigned.
                    DataInfo objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.PlateNo = this.PlateNo;
                }

            }

            //******************************************************************
            /// <summary>
            /// 添接情報(二部材連結)
            /// </summary>
            public class JointCombo : JointBase, IDLCopy<JointCombo>
            {
                /// <summary>
                /// JointCombo ties its members together through the DataInfo list rather than
                /// through separate main and sub fields.
                /// </summary>
                public Enums.JointComboKind Kind;                   //添接種別
                public SteelMaster.Enums.MstKind MstKind;           //法体種別
                public int MasterId;                                //法体規格番号
                public int NameID;                                  //名称規格番号
                public int MaterialID;                              //使用材料規格番号
                /// <summary>
                /// Because this field is named DataInfo, that simple name used in an expression
                /// inside JointCombo refers to the list, not to the DataInfo type.
                /// </summary>
                public List<JointCombo_DataInfoPlate> DataInfo;     //データリスト

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public JointCombo() : base()
                {
                    Kind = Enums.JointComboKind.JointPL_Gst;
                    MstKind = SteelMaster.Enums.MstKind.None;
                    MasterId = 0;
                    NameID = 0;
                    MaterialID = 0;
                    DataInfo = new List<JointCombo_DataInfoPlate>();
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public JointCombo(ref JointCombo vobjItem) : this()
                {
                    JointCombo objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public JointCombo(JointCombo vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public new void Copy(ref JointCombo robjItem)
                {
                    JointBase objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.Kind = this.Kind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MasterId = this.MasterId;
                    robjItem.NameID = this.NameID;
                    robjItem.MaterialID = this.MaterialID;

                    // The list is replaced, not appended to. Each entry is built by the
                    // JointCombo_DataInfoPlate copy constructor, which copies the DataInfo part
                    // and PlateNo into a new object.
                    robjItem.DataInfo.Clear();
                    for (int i = 0; i < this.DataInfo.Count; i++)
                    {
                        robjItem.DataInfo.Add(new JointCombo_DataInfoPlate(this.DataInfo[i]));
                    }
                }

            }

            //******************************************************************
            /// <summary>
            /// ボルト配置行列
            /// </summary>
            public class BoltPointMatrix : IDLCopy<BoltPointMatrix>
            {
                /// <summary>
                /// Row and Col are the only state, and both Equals and GetHashCode use them, so
                /// instances act as value keys in a HashSet such as Bolt.Delete.
                /// </summary>
                public int Row; //行
                public int Col; //列

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public BoltPointMatrix()
                {
                    Row = 0;
                    Col = 0;
                }
                /// <summary>
                /// コンストラクタ（値指定）
                /// </summary>
                /// <param name="vintRow">行</param>
                /// <param name="vintCol">列</param>
                public BoltPointMatrix(int vintRow, int vintCol)
                {
                    this.Row = vintRow;
                    this.Col = vintCol;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public BoltPointMatrix(ref BoltPointMatrix vobjItem)
                {
                    // This constructor does not chain to this(), but Copy assigns both fields, so
                    // neither is left unset.
                    BoltPointMatrix objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public BoltPointMatrix(BoltPointMatrix vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// ハッシュ値
                /// </summary>
                /// <returns>ハッシュ値</returns>
                public override int GetHashCode()
                {
                    // XOR makes mirrored cells collide: (1,2) and (2,1) both hash to 3, and every
                    // (n,n) hashes to 0. Equals still tells such cells apart by comparing both
                    // fields.
                    return this.Row ^ this.Col;
                }
                /// <summary>
                /// 同値判定
                /// </summary>
                /// <param name="obj">比較インスタンス</param>
                /// <returns>同値（true:同値、false:非同値）</returns>
                public override bool Equals(object obj)
                {
                    // obj is cast directly, so it must be a BoltPointMatrix. A null argument
                    // passes the cast and then throws NullReferenceException when its field is
                    // read, and any other type throws InvalidCastException.
                    BoltPointMatrix objCalInfo = (BoltPointMatrix)obj;
                    if (this.Row == objCalInfo.Row &&
                        this.Col == objCalInfo.Col)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref BoltPointMatrix robjItem)
                {
                    // Equals and GetHashCode depend on Row and Col, so changing these on an
                    // instance already stored in a HashSet would leave it in the wrong bucket;
                    // Copy should target instances that are not in a set.
                    robjItem.Row = this.Row;
                    robjItem.Col = this.Col;
                }
            }

            //******************************************************************
            /// <summary>
            /// ボルト配置部寸法情報
            /// </summary>
            public class BoltDimInfo : IDLCopy<BoltDimInfo>
            {
                public zLNPara.Enums.BuildFrame.GJBoltStyle GJBoltStyle;  //現場継手ボルト_高力ボルトB,川型ピースB等の記法
                public zLNPara.Enums.BuildFrame.GJBolt GJBolt;            //現場継手ボルト_ボルト配置の方式
                public zLNPara.Enums.BuildFrame.GJBoltPitch GJBoltPitch;  //現場継手ボルト_ボルトピッチの定義
                public SteelMaster.Enums.Joint.WeldGstShp WeldGstShp;     //現場溶接レ型開先形状

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public BoltDimInfo()
                {
                    // All four settings default to their Vertical or Slope members, and a
                    // copy-constructed instance replaces every one of them through Copy.
                    GJBoltStyle = zLNPara.Enums.BuildFrame.GJBoltStyle.Vertical;
                    GJBolt = zLNPara.Enums.BuildFrame.GJBolt.Vertical;
                    GJBoltPitch = zLNPara.Enums.BuildFrame.GJBoltPitch.Vertical;
                    WeldGstShp = SteelMaster.Enums.Joint.WeldGstShp.Slope;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public BoltDimInfo(ref BoltDimInfo vobjItem)
                {
                    // Like BoltPointMatrix, this constructor skips this(), which is harmless
                    // because Copy assigns all four enum fields.
                    BoltDimInfo objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public BoltDimInfo(BoltDimInfo vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref BoltDimInfo robjItem)
                {
                    robjItem.GJBoltStyle = this.GJBoltStyle;
                    robjItem.GJBolt = this.GJBolt;
                    robjItem.GJBoltPitch = this.GJBoltPitch;
                    robjItem.WeldGstShp = this.WeldGstShp;
                }
            }

            //******************************************************************
            /// <summary>
            /// ボルト情報
            /// </summary>
            public class Bolt : Info, IDLCopy<Bolt>
            {
                /// <summary>
                /// BaseData and Attribute are created in the constructor and copied member-wise by
                /// their own Copy methods, so both must be non-null on the source and on the
                /// target.
                /// </summary>
                public DataInfo BaseData;       //ボルト基本データ
                public AttributeInfo Attribute; //属性データ
                public Enums.BoltType Type;     //タイプ
                public int Kind;                //区分
                public int Std;                 //規格
                public double Dia;              //直径
                public double Length;           //長さ
                public zDL_3DPoint Vector;      //ボルト配置開始位置から原点へのベクトル       
                /// <summary>
                /// The methods below read the first dimension of Point as `column` and the second
                /// as `row`. The constructor starts Point as a 1 by 1 grid, so a new Bolt with
                /// nothing deleted reports one drawable point.
                /// </summary>
                public zDL_3DPoint[,] Point;    //配置ポイント（上の段、下の段とか、左の段、右の段とか、1次元目が上下、2次元目が左右）
                /// <summary>
                /// Delete lists grid cells to skip. Because BoltPointMatrix compares Row and Col,
                /// adding the same cell twice keeps a single entry.
                /// </summary>
                public HashSet<BoltPointMatrix> Delete; //配置を削除するポイント

                /// <summary>
                /// BasePos is the anchor for VectorRow and VectorCol in Transform_Affine3D, while
                /// Vector is an offset from Point[0,0].
                /// </summary>
                public zDL_3DPoint BasePos;     //配置基準座標
                public zDL_3DPoint VectorRow;   //配置基準座標から配置先頭位置までのベクトル（縦方向）
                public zDL_3DPoint VectorCol;   //配置基準座標から配置先頭位置までのベクトル（横方向）
                public double EdgeSpan;         //配置基準座標から配置先頭位置までの距離（縦横で等しいこと前提。異なる場合は縦基準、かつＸＹ軸に沿った前提）

                public BoltDimInfo DimInfo;     //配置部寸法情報
                public BzMstInfo BzMstInfo;     //ボルト配置部の法体情報
                public int AnchorFixPL_BzMatID; //アンカーボルト押え板の材質

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public Bolt() : base()
                {
                    // SplitInvalid is not declared in Bolt, so it belongs to the Info base; it is
                    // reset here, and Copy sets it again explicitly after the base copy.
                    SplitInvalid = false;
                    BaseData = new DataInfo();
                    Attribute = new AttributeInfo();
                    Type = Enums.BoltType.Normal;
                    Kind = 0;
                    Std = 0;
                    Dia = 0;
                    Length = 0;
                    Vector = new zDL_3DPoint();
                    Point = new zDL_3DPoint[1, 1];
                    Delete = new HashSet<BoltPointMatrix>();
                    this.BasePos = new zDL_3DPoint();
                    this.VectorRow = new zDL_3DPoint();
                    this.VectorCol = new zDL_3DPoint();
                    this.EdgeSpan = 0;
                    // DimInfo and BzMstInfo start null and Copy keeps null as null, so code that
                    // reads them has to check for null first.
                    this.DimInfo = null;
                    this.BzMstInfo = null;
                    this.AnchorFixPL_BzMatID = 0;
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public Bolt(ref Bolt vobjItem) : this()
                {
                    Bolt objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public Bolt(Bolt vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 描画対象の行列の数を取得
                /// </summary>
                /// <returns>描画対象の数</returns>
                public int Get_DrawBoltCount()
                {
                    // The grid size minus the number of deleted cells; for a 2 by 3 grid with one
                    // deleted cell this gives 6 - 1 = 5. Each Delete entry counts once, so the
                    // result equals the number of drawn points only when every entry names a cell
                    // inside the grid.
                    return (this.Point.GetLength(0) * this.Point.GetLength(1)) - this.Delete.Count;
                }
                /// <summary>
                /// 幾何変換(３Ｄ）
                /// </summary>
                /// <param name="vobjMatrix">幾何変換パラメータ</param>
                public void Transform_Affine3D(ref zDLAffine3D vobjMatrix)
                {
                    int i;
                    int j;
                    int column = this.Point.GetLength(0);
                    int row = this.Point.GetLength(1);
                    // The early return protects the Point[0,0] reads below, which would throw
                    // IndexOutOfRangeException on a grid with a zero dimension; in that case
                    // nothing, including BasePos, is transformed.
                    if (column == 0 || row == 0) return;
                    // Offsets cannot be transformed like points, because the translation part
                    // would move them too. Each offset is therefore turned into an end point
                    // before any element is converted, so the sums use the untransformed
                    // Point[0,0] and BasePos.
                    zDL_3DPoint[] objMoveArrow = new zDL_3DPoint[3];
                    objMoveArrow[0].X = this.Point[0, 0].X + this.Vector.X;
                    objMoveArrow[0].Y = this.Point[0, 0].Y + this.Vector.Y;
                    objMoveArrow[0].Z = this.Point[0, 0].Z + this.Vector.Z;
                    objMoveArrow[1].X = this.BasePos.X + this.VectorRow.X;
                    objMoveArrow[1].Y = this.BasePos.Y + this.VectorRow.Y;
                    objMoveArrow[1].Z = this.BasePos.Z + this.VectorRow.Z;
                    objMoveArrow[2].X = this.BasePos.X + this.VectorCol.X;
                    objMoveArrow[2].Y = this.BasePos.Y + this.VectorCol.Y;
                    objMoveArrow[2].Z = this.BasePos.Z + this.VectorCol.Z;

                    //----------------------------------------------------------
                    //要素の変換
                    //----------------------------------------------------------
                    //配置ポイント
                    for (i = 0; i < column; i++)
                    {
                        // Every grid cell is converted in place by ref, deleted cells included, so
                        // Point[0,0] already holds its new position when the offsets are rebuilt
                        // below.
                        for (j = 0; j < row; j++)
                        {
                            //回転
                            vobjMatrix.ConvertDirect(ref this.Point[i, j]);
                        }
                    }
                    //基準座標
                    vobjMatrix.ConvertDirect(ref this.BasePos);
                    //移動アロー
                    vobjMatrix.ConvertDirect(ref objMoveArrow[0]);      //配置矢印
                    // The end points go through the same conversion call as the grid and BasePos,
                    // so each one moves exactly like the anchor it was built from.
                    vobjMatrix.ConvertDirect(ref objMoveArrow[1]);      //行方向アロー
                    vobjMatrix.ConvertDirect(ref objMoveArrow[2]);      //列方向アロー

                    //----------------------------------------------------------
                    //戻り値の算出
                    //----------------------------------------------------------
                    this.Vector.X = objMoveArrow[0].X - this.Point[0, 0].X;
                    // Offsets are rebuilt as differences of converted positions. With a pure shift
                    // by (10,0,0), Point[0,0] at the origin and Vector (5,0,0) give an end point
                    // (5,0,0) that moves to (15,0,0), while Point[0,0] moves to (10,0,0), so
                    // Vector comes back as (5,0,0), unchanged.
                    this.Vector.Y = objMoveArrow[0].Y - this.Point[0, 0].Y;
                    this.Vector.Z = objMoveArrow[0].Z - this.Point[0, 0].Z;

                    // The row and column offsets are measured from the converted BasePos, the same
                    // anchor used to form their end points.
                    this.VectorRow.X = objMoveArrow[1].X - BasePos.X;
                    this.VectorRow.Y = objMoveArrow[1].Y - BasePos.Y;
                    this.VectorRow.Z = objMoveArrow[1].Z - BasePos.Z;

                    this.VectorCol.X = objMoveArrow[2].X - BasePos.X;
                    this.VectorCol.Y = objMoveArrow[2].Y - BasePos.Y;
                    this.VectorCol.Z = objMoveArrow[2].Z - BasePos.Z;
                }
                /// <summary>
                /// 幾何変換(３Ｄ）
                /// </summary>
                /// <param name="vobjMatrix">幾何変換パラメータ</param>
                public void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix)
                {
                    int i;
                    int j;
                    int column = this.Point.GetLength(0);
                    int row = this.Point.GetLength(1);
                    if (column == 0 || row == 0) return;
                    // This method uses the same end-point method as Transform_Affine3D but through
                    // ConvertDirectInverse. Here the row and column end points are formed from
                    // Point[0,0], not from BasePos.
                    zDL_3DPoint[] objMoveArrow = new zDL_3DPoint[3];
                    objMoveArrow[0].X = this.Point[0, 0].X + this.Vector.X;
                    objMoveArrow[0].Y = this.Point[0, 0].Y + this.Vector.Y;
                    objMoveArrow[0].Z = this.Point[0, 0].Z + this.Vector.Z;
                    objMoveArrow[1].X = this.Point[0, 0].X + this.VectorRow.X;
                    objMoveArrow[1].Y = this.Point[0, 0].Y + this.VectorRow.Y;
                    objMoveArrow[1].Z = this.Point[0, 0].Z + this.VectorRow.Z;
                    objMoveArrow[2].X = this.Point[0, 0].X + this.VectorCol.X;
                    objMoveArrow[2].Y = this.Point[0, 0].Y + this.VectorCol.Y;
                    objMoveArrow[2].Z = this.Point[0, 0].Z + this.VectorCol.Z;

                    //----------------------------------------------------------
                    //要素の変換
                    //----------------------------------------------------------
                    //配置ポイント
                    for (i = 0; i < column; i++)
                    {
                        // Grid cells are converted in place before the offsets are recomputed, so
                        // Point[0,0] below holds its inverse-converted position.
                        for (j = 0; j < row; j++)
                        {
                            //回転
                            vobjMatrix.ConvertDirectInverse(ref this.Point[i, j]);
                        }
                    }
                    //基準座標
                    vobjMatrix.ConvertDirectInverse(ref this.BasePos);
                    //移動アロー
                    vobjMatrix.ConvertDirectInverse(ref objMoveArrow[0]);      //配置矢印
                    vobjMatrix.ConvertDirectInverse(ref objMoveArrow[1]);      //行方向アロー
                    vobjMatrix.ConvertDirectInverse(ref objMoveArrow[2]);      //列方向アロー

                    //----------------------------------------------------------
                    //戻り値の算出
                    //----------------------------------------------------------
                    this.Vector.X = objMoveArrow[0].X - this.Point[0, 0].X;
                    this.Vector.Y = objMoveArrow[0].Y - this.Point[0, 0].Y;
                    this.Vector.Z = objMoveArrow[0].Z - this.Point[0, 0].Z;

                    // The row and column offsets are recovered relative to the converted
                    // Point[0,0], the same anchor their end points were built from within this
                    // method.
                    this.VectorRow.X = objMoveArrow[1].X - this.Point[0, 0].X;
                    this.VectorRow.Y = objMoveArrow[1].Y - this.Point[0, 0].Y;
                    this.VectorRow.Z = objMoveArrow[1].Z - this.Point[0, 0].Z;

                    this.VectorCol.X = objMoveArrow[2].X - this.Point[0, 0].X;
                    this.VectorCol.Y = objMoveArrow[2].Y - this.Point[0, 0].Y;
                    this.VectorCol.Z = objMoveArrow[2].Z - this.Point[0, 0].Z;
                }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref Bolt robjItem)
                {
                    int i;
                    int j;
                    int column;          //配置数
                    int row;

                    // The Info part is copied first through an Info-typed local because of the
                    // exact-type ref rule; the Bolt fields follow.
                    Info objBase = robjItem;
                    base.Copy(ref objBase);

                    robjItem.SplitInvalid = this.SplitInvalid;

                    this.BaseData.Copy(ref robjItem.BaseData);

                    this.Attribute.Copy(ref robjItem.Attribute);

                    robjItem.Type = this.Type;
                    robjItem.Kind = this.Kind;
                    robjItem.Std = this.Std;
                    robjItem.Dia = this.Dia;
                    robjItem.Length = this.Length;
                    this.Vector.Copy(ref robjItem.Vector);
                    // The target grid is reallocated to the source's dimensions on every call, so
                    // copying a 3 by 4 source onto a new target replaces its 1 by 1 grid; the
                    // elements are then assigned cell by cell.
                    column = this.Point.GetLength(0);
                    row = this.Point.GetLength(1);
                    robjItem.Point = new zDL_3DPoint[column, row];
                    for (i = 0; i < column; i++)
                    {
                        for (j = 0; j < row; j++)
                        {
                            robjItem.Point[i, j] = this.Point[i, j];
                        }
                    }
                    // Delete is rebuilt with new BoltPointMatrix objects, so the two bolts' sets
                    // never share cell instances, and stale cells in the target are dropped.
                    robjItem.Delete.Clear();
                    foreach (BoltPointMatrix objItem in this.Delete)
                    {
                        robjItem.Delete.Add(new BoltPointMatrix(objItem));
                    }

                    this.BasePos.Copy(ref robjItem.BasePos);
                    this.VectorRow.Copy(ref robjItem.VectorRow);
                    this.VectorCol.Copy(ref robjItem.VectorCol);
                    robjItem.EdgeSpan = this.EdgeSpan;

                    // A null DimInfo stays null on the target; otherwise the copy constructor
                    // builds a fresh instance, so the target never shares it with the source.
                    // BzMstInfo follows the same rule below.
                    if (this.DimInfo == null)
                    {
                        robjItem.DimInfo = null;
                    }
                    else
                    {
                        robjItem.DimInfo = new BoltDimInfo(ref this.DimInfo);
                    }
                    if (this.BzMstInfo == null)
                    {
                        robjItem.BzMstInfo = null;
                    }
                    else
                    {
                        robjItem.BzMstInfo = new BzMstInfo(ref this.BzMstInfo);
                    }
                    robjItem.AnchorFixPL_BzMatID = this.AnchorFixPL_BzMatID;
                }
            }

            //******************************************************************
            /// <summary>
            /// ボルト接続情報（スロットボーリング）
            /// </summary>
            public class BoltConnect_SlotInfo : IDLCopy<BoltConnect_SlotInfo>
            {
                public double Width;        //ボーリングの幅
                public zDL_3DPoint Vector;  //ボーリング図形のベクトル（ボルトの配置ポイントからのベクトル）

                /// <summary>
                /// コンストラクタ（複写当初）
                /// </summary>
                public BoltConnect_SlotInfo()
                {
                    // Width starts at 0 and Vector starts as a default point, so a new slot
                    // describes no boring until both are set.
                    Width = 0;
                    Vector = new zDL_3DPoint();
                }
                /// <summary>
                /// コンストラクタ（値複写）
                /// </summary>
                public BoltConnect_SlotInfo(ref BoltConnect_SlotInfo vobjItem) : this()
                {
                    BoltConnect_SlotInfo objThis = this;
                    vobjItem.Copy(ref objThis);
                }
                public BoltConnect_SlotInfo(BoltConnect_SlotInfo vobjItem) : this(ref vobjItem) { }
                /// <summary>
                /// 複写
                /// </summary>
                /// <param name="robjItem">複写先</param>
                public void Copy(ref BoltConnect_SlotInfo robjItem)
                {
                    // Width is assigned directly, and Vector is copied by the point type's own
                    // Copy into the target's field, which is passed by ref.
                    robjItem.Width = this.Width;
                    this.Vector.Copy(ref robjItem.Vector);
                }
            }

            //******************************************************************
            /// <summary>
            /// ボルト接続情報
            /// </summary>
            public partial class BoltConnect : Info, IDLCopy<BoltConnect>
            {
                /// <summary>
                /// BoltID refers to a bolt by integer id rather than holding the Bolt object, and
                /// ConData describes what the bolt is connected to.
                /// </summary>
                public int BoltID;          //接続しているボルトのID
                public DataInfo ConData;    //接続先のデータ情報
                public Enums.BoltConKind ConKind;      //接続の意味
                public byte PartsNo;        //パーツNo
                public byte FaceNo;         //面No
                public double DrillDia;     //ネジ穴の径
                public BoltConnect_SlotInfo SlotInfo;   //スロットボーリングの情報
            }

        }
    }
}
