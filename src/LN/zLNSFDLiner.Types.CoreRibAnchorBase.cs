using System;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner // LN管理クラス
    {
        public partial class Types // 型
        {
            public partial class CoreThroughBeamInfo : IDLCopy<CoreThroughBeamInfo> // コア該当通し梁情報
            {
                /// <summary>
                /// Overwrites the six through-beam fields of robjItem with this instance's values.
                /// robjItem itself is never reassigned, so the caller's reference keeps pointing at
                /// the same object. It must be non-null, or the first assignment throws.
                /// </summary>
                public void Copy(ref CoreThroughBeamInfo robjItem) // ベースクラスにコピー
                {
                    robjItem.MaterialID = this.MaterialID;
                    robjItem.TDiaUpNo = this.TDiaUpNo;
                    robjItem.TDiaDnNo = this.TDiaDnNo;
                    robjItem.FlgUpPlateNo = this.FlgUpPlateNo;
                    robjItem.FlgDnPlateNo = this.FlgDnPlateNo;
                    robjItem.WebPlateNo = this.WebPlateNo;
                }
            }

            /// <summary>
            /// One HK replacement entry for a core, made only of value fields. A copy therefore
            /// never shares state with its source.
            /// </summary>
            public class CoreElvodorReplaceHK : IDLCopy<CoreElvodorReplaceHK> // コアHK入替情報
            {
                public int JointTID = 0; // HK入替調整用T継手ID
                public Enums.MaterialFLGSite FLGSite = Enums.MaterialFLGSite.Up; // 取り付け部材
                /// <summary>
                /// FaceNo is a byte, so face numbers range from 0 to 255. It starts at 1, unlike
                /// FaceNo in CoreRCSHybrid_BandInfo, which starts at 0.
                /// </summary>
                public byte FaceNo = 1; // 取り付け面番号
                public int MstID = 0; // 鋼材ID

                public CoreElvodorReplaceHK()
                {
                }

                /// <summary>
                /// A class's this cannot be passed by ref, so the constructor puts it in a local
                /// and lets the source write into the object that local refers to. The new instance
                /// ends with the source's four field values.
                /// </summary>
                public CoreElvodorReplaceHK(ref CoreElvodorReplaceHK vobjItem) : base()
                {
                    CoreElvodorReplaceHK objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// Takes the source by value and forwards its own parameter by ref to the other
                /// constructor. Copy never reassigns that reference, so the caller's variable is
                /// untouched.
                /// </summary>
                public CoreElvodorReplaceHK(CoreElvodorReplaceHK vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies all four fields as plain values. Afterwards, changing one object has no
                /// effect on the other.
                /// </summary>
                public void Copy(ref CoreElvodorReplaceHK robjItem)
                {
                    robjItem.JointTID = this.JointTID;
                    robjItem.FLGSite = this.FLGSite;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.MstID = this.MstID;
                }
            }

            /// <summary>
            /// Pairs a plate number with a face position number for a core. Copy and the copy
            /// constructors follow the same pattern as CoreElvodorReplaceHK.
            /// </summary>
            public class CoreRCSHybrid_FrameInfo : IDLCopy<CoreRCSHybrid_FrameInfo> // コア該当RCSハイブリッドフレーム情報
            {
                public int PlateNo = 0; // プレート番号
                /// <summary>
                /// Being a byte, FacePosNo1 holds 0 to 255. An int source value needs an explicit
                /// cast to be stored here.
                /// </summary>
                public byte FacePosNo1 = 0; // 面位置番号1

                public CoreRCSHybrid_FrameInfo()
                {
                }

                /// <summary>
                /// Because `this` cannot be passed by ref, it goes through a local. The source's
                /// Copy then fills PlateNo and FacePosNo1 on the new object.
                /// </summary>
                public CoreRCSHybrid_FrameInfo(ref CoreRCSHybrid_FrameInfo vobjItem) : base()
                {
                    CoreRCSHybrid_FrameInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public CoreRCSHybrid_FrameInfo(CoreRCSHybrid_FrameInfo vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref CoreRCSHybrid_FrameInfo robjItem) // ベースクラスにコピー
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.FacePosNo1 = this.FacePosNo1;
                }
            }

            /// <summary>
            /// Band plate record for a core. It holds two extra plate numbers besides its own
            /// PlateNo.
            /// </summary>
            public class CoreRCSHybrid_BandInfo : IDLCopy<CoreRCSHybrid_BandInfo> // コア該当RCSハイブリッドバンド情報
            {
                public int PlateNo = 0; // プレート番号
                public byte FaceNo = 0; // 面番号
                /// <summary>
                /// RibPL_PlateNo and TempPL_PlateNo start at -1, while PlateNo starts at 0. A
                /// freshly built band record carries -1 in both, and Copy carries -1 over
                /// unchanged.
                /// </summary>
                public int RibPL_PlateNo = -1; // リブ取付対象プレート番号
                public int TempPL_PlateNo = -1; // 一時作成プレート番号

                public CoreRCSHybrid_BandInfo()
                {
                }

                /// <summary>
                /// Chains to this() rather than base(). Either way the fields hold their
                /// initializer values until Copy overwrites all four of them.
                /// </summary>
                public CoreRCSHybrid_BandInfo(ref CoreRCSHybrid_BandInfo vobjItem) : this()
                {
                    CoreRCSHybrid_BandInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public CoreRCSHybrid_BandInfo(CoreRCSHybrid_BandInfo vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies all four value fields. It is safe to call with robjItem equal to this,
                /// since each field is read before it is written with the same value.
                /// </summary>
                public void Copy(ref CoreRCSHybrid_BandInfo robjItem) // ベースクラスにコピー
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.RibPL_PlateNo = this.RibPL_PlateNo;
                    robjItem.TempPL_PlateNo = this.TempPL_PlateNo;
                }
            }

            /// <summary>
            /// A core joint. It adds naming, column and build settings to JointBase, plus seven
            /// lists of related records and four property IDs.
            /// </summary>
            public class Core : JointBase, IDLCopy<Core> // コア
            {
                public string Name = ""; // 名称
                public Enums.CoreColUD ColUD = Enums.CoreColUD.ColumnDn; // コラム上下
                public Boolean Crush = true; // 破壊
                public Enums.CoreBuild Build = Enums.CoreBuild.Horizon; // 建方方向
                public Boolean ThroughCol = true; // 通し柱指定
                public int ColumnDnID = 0; // コラム下端ID
                public int ColumnUpID = 0; // コラム上端ID
                /// <summary>
                /// Stays non-null only because the default constructor creates it and every other
                /// constructor chains there. Copy and the transform methods index and clear these
                /// lists without checking for null.
                /// </summary>
                public List<JointConnect> ConData; // 該当コンテンツデータ
                public List<CoreDiaInfo> DiaInfo; // ダイアフラム情報
                public List<CorePanelInfo> PanelInfo; // パネル情報
                public List<CoreThroughBeamInfo> ThroughBeamInfo; // 該当通し梁情報
                public List<CoreElvodorReplaceHK> zElvodor_ReplaceHK; // HK入替情報
                public List<CoreRCSHybrid_FrameInfo> RCSHybrid_FrameInfo; // RCSハイブリッド用フレーム情報
                public List<CoreRCSHybrid_BandInfo> RCSHybrid_BandInfo; // RCSハイブリッド用帯板情報
                public int ShapeID = 0; // 継手外形プロパティID
                public int GussetID = 0; // スカラップ連結板プロパティID
                public int RoofDbcID = 0; // DBC外形プロパティID
                public int SecondaryID = 0; // 二次部材プロパティID

                /// <summary>
                /// Creates all seven lists empty. Copy(ref Core) relies on the target's lists
                /// existing, because it calls Clear on each before refilling.
                /// </summary>
                public Core() : base()
                {
                    ConData = new List<JointConnect>();
                    DiaInfo = new List<CoreDiaInfo>();
                    PanelInfo = new List<CorePanelInfo>();
                    ThroughBeamInfo = new List<CoreThroughBeamInfo>();
                    zElvodor_ReplaceHK = new List<CoreElvodorReplaceHK>();
                    RCSHybrid_FrameInfo = new List<CoreRCSHybrid_FrameInfo>();
                    RCSHybrid_BandInfo = new List<CoreRCSHybrid_BandInfo>();
                }

                /// <summary>
                /// Runs this() first, so the new instance's lists exist before the source's Copy
                /// clears and fills them.
                /// </summary>
                public Core(ref Core vobjItem) : this()
                {
                    Core objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                /// <summary>
                /// Forwards the by-value parameter to the ref constructor. The caller's reference
                /// is never changed.
                /// </summary>
                public Core(Core vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Applies the JointBase transform first. It then visits every part of every panel
                /// and transforms the plate coordinates only where Spread is true. Parts with
                /// Spread false keep their coordinates unchanged. Every PanelInfo entry needs a
                /// non-null PartsInfo, and every visited spread part a non-null PLInfo.
                /// </summary>
                public override void Transform_Affine3D(ref zDLAffine3D vobjMatrix) // 任意3D点の座標変換(行列)
                {
                    base.Transform_Affine3D(ref vobjMatrix);

                    // パネル情報のパーツ情報で展開指定されているパーツに対して座標変換を行う
                    for (int i = 0; i < this.PanelInfo.Count; i++)
                    {
                        CorePanelInfo objPnlInfo = this.PanelInfo[i];
                        for (int j = 0; j < objPnlInfo.PartsInfo.Count; j++)
                        {
                            CorePanelPartsInfo objPrtsInfo = objPnlInfo.PartsInfo[j];
                            
                            // For example, a core with two panels of three parts each, where only
                            // one part per panel has Spread set, gets exactly two Coord transforms
                            // here.
                            if (objPrtsInfo.Spread)
                            {
                                objPrtsInfo.PLInfo.Coord.Transform_Affine3D(ref vobjMatrix);
                            }
                        }
                    }
                }
                /// <summary>
                /// Mirrors Transform_Affine3D using the inverse of each step: base inverse first,
                /// then the spread parts. A forward call followed by this one with the same matrix
                /// touches the same parts, as long as no Spread flag changes in between.
                /// </summary>
                public override void Transform_Affine3DInverse(ref zDLAffine3D vobjMatrix) // 任意3D点の座標変換の逆(行列)
                {
                    base.Transform_Affine3DInverse(ref vobjMatrix);

                    // パネル情報のパーツ情報で展開指定されているパーツに対して座標変換を行う
                    for (int i = 0; i < this.PanelInfo.Count; i++)
                    {
                        CorePanelInfo objPnlInfo = this.PanelInfo[i];
                        for (int j = 0; j < objPnlInfo.PartsInfo.Count; j++)
                        {
                            CorePanelPartsInfo objPrtsInfo = objPnlInfo.PartsInfo[j];

                            // Only spread parts are inverted. This keeps the set of parts changed
                            // here equal to the set changed by the forward transform.
                            if (objPrtsInfo.Spread)
                            {
                                objPrtsInfo.PLInfo.Coord.Transform_Affine3DInverse(ref vobjMatrix);
                            }
                        }
                    }
                }

                /// <summary>
                /// robjItem must be a different object from this. If both are the same Core, each
                /// Clear below empties the very list the following loop reads, so every list ends
                /// up empty.
                /// </summary>
                public void Copy(ref Core robjItem) // ベースクラスにコピー
                {
                    // A ref argument must match the parameter type exactly. The target is
                    // therefore upcast into a JointBase local for base.Copy. The local refers to
                    // the same object, so the inherited fields land on robjItem.
                    JointBase objItem = robjItem;
                    base.Copy(ref objItem);
                    robjItem.Name = this.Name;
                    robjItem.ColUD = this.ColUD;
                    robjItem.Crush = this.Crush;
                    robjItem.Build = this.Build;
                    robjItem.ThroughCol = this.ThroughCol;
                    robjItem.ColumnDnID = this.ColumnDnID;
                    robjItem.ColumnUpID = this.ColumnUpID;
                    // Clearing first makes the copy replace the target's entries. Without it,
                    // copying into a Core that already had connections would keep the old ones and
                    // append the source's after them.
                    robjItem.ConData.Clear();
                    for (int i = 0; i < this.ConData.Count; i++)
                    {
                        // Each entry is rebuilt through its copy constructor rather than added by
                        // reference. Editing a JointConnect in one Core's ConData then leaves the
                        // other Core's entry unchanged.
                        robjItem.ConData.Add(new JointConnect(this.ConData[i]));
                    }
                    robjItem.DiaInfo.Clear();
                    for (int i = 0; i < this.DiaInfo.Count; i++)
                    {
                        robjItem.DiaInfo.Add(new CoreDiaInfo(this.DiaInfo[i]));
                    }
                    // Panel entries are rebuilt with new CorePanelInfo objects in the same way.
                    // The copy holds its own CorePanelInfo instances, not the source's.
                    robjItem.PanelInfo.Clear();
                    for (int i = 0; i < this.PanelInfo.Count; i++)
                    {
                        robjItem.PanelInfo.Add(new CorePanelInfo(this.PanelInfo[i]));
                    }
                    robjItem.ThroughBeamInfo.Clear();
                    for (int i = 0; i < this.ThroughBeamInfo.Count; i++)
                    {
                        robjItem.ThroughBeamInfo.Add(new CoreThroughBeamInfo(this.ThroughBeamInfo[i]));
                    }
                    robjItem.zElvodor_ReplaceHK.Clear();
                    for (int i = 0; i < this.zElvodor_ReplaceHK.Count; i++)
                    {
                        robjItem.zElvodor_ReplaceHK.Add(new CoreElvodorReplaceHK(this.zElvodor_ReplaceHK[i]));
                    }
                    robjItem.RCSHybrid_FrameInfo.Clear();
                    for (int i = 0; i < this.RCSHybrid_FrameInfo.Count; i++)
                    {
                        robjItem.RCSHybrid_FrameInfo.Add(new CoreRCSHybrid_FrameInfo(this.RCSHybrid_FrameInfo[i]));
                    }
                    robjItem.RCSHybrid_BandInfo.Clear();
                    for (int i = 0; i < this.RCSHybrid_BandInfo.Count; i++)
                    {
                        robjItem.RCSHybrid_BandInfo.Add(new CoreRCSHybrid_BandInfo(this.RCSHybrid_BandInfo[i]));
                    }
                    // The four property IDs are plain ints. They are copied after the lists, but
                    // their order relative to the lists does not matter.
                    robjItem.ShapeID = this.ShapeID;
                    robjItem.GussetID = this.GussetID;
                    robjItem.RoofDbcID = this.RoofDbcID;
                    robjItem.SecondaryID = this.SecondaryID;
                }
            }

            /// <summary>
            /// Rib stiffener joint: a 64-bit code, the ID of the joint it came from, and a list of
            /// rib plate records on top of JointBase.
            /// </summary>
            public class RibStiffener : JointBase, IDLCopy<RibStiffener> // リブスチフナー情報
            {
                public Int64 Code = 0; // 継手CODE
                public int ConID = 0; // 元継手ID
                public List<CoreDiaInnerInfo> PLInfo; // リブプレート情報

                public RibStiffener() : base()
                {
                    // The list is created here so that Copy can clear and fill it on any instance
                    // built through these constructors.
                    PLInfo = new List<CoreDiaInnerInfo>();
                }

                public RibStiffener(ref RibStiffener vobjItem) : this()
                {
                    RibStiffener objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public RibStiffener(RibStiffener vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the inherited JointBase part through an upcast local, then the code,
                /// source joint ID and a fresh copy of each plate entry. As with Core, robjItem
                /// must not be this, or the Clear empties PLInfo before it is read.
                /// </summary>
                public void Copy(ref RibStiffener robjItem) // ベースクラスにコピー
                {
                    JointBase objItem = robjItem;
                    base.Copy(ref objItem);
                    robjItem.Code = this.Code;
                    robjItem.ConID = this.ConID;
                    robjItem.PLInfo.Clear();
                    for (int i = 0; i < this.PLInfo.Count; i++)
                    {
                        // New CoreDiaInnerInfo objects keep the two stiffeners' plate lists from
                        // sharing entries.
                        robjItem.PLInfo.Add(new CoreDiaInnerInfo(this.PLInfo[i]));
                    }
                }
            }

            /// <summary>
            /// Anchor-base face connection. It has the same four fields and defaults as
            /// JointTConnectFace but is a separate class, not derived from it.
            /// </summary>
            public class AnchorBaseConnectFace : IDLCopy<AnchorBaseConnectFace> // アンカーベース接続面情報
            {
                public Enums.Figure2DSideConKind DataKind = Enums.Figure2DSideConKind.Plate; // データ種類
                public int DataNo = 0; // データ番号
                public byte ConSub_PartsNo = 0; // パーツ番号
                public byte ConSub_FaceNo = 1; // 面番号

                public AnchorBaseConnectFace()
                {
                }

                public AnchorBaseConnectFace(ref AnchorBaseConnectFace vobjItem) : base()
                {
                    AnchorBaseConnectFace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public AnchorBaseConnectFace(AnchorBaseConnectFace vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref AnchorBaseConnectFace robjItem) // ベースクラスにコピー
                {
                    robjItem.DataKind = this.DataKind;
                    robjItem.DataNo = this.DataNo;
                    robjItem.ConSub_PartsNo = this.ConSub_PartsNo;
                    robjItem.ConSub_FaceNo = this.ConSub_FaceNo;
                }
            }

            /// <summary>
            /// Anchor base joint: steel ID, a child connection, a reference point, an axis vector,
            /// a rotation angle, two flags and a list of face connections.
            /// </summary>
            public class AnchorBase : JointBase, IDLCopy<AnchorBase> // アンカーベース情報
            {
                public int MstID = 0; // 鋼材ID
                /// <summary>
                /// ConSub, PlanePos and PlaneVector are created by field initializers. Copy writes
                /// into these existing objects instead of allocating new ones.
                /// </summary>
                public JointConnect ConSub = new JointConnect(); // 子部材接続指定
                public zDL_3DPoint PlanePos = new zDL_3DPoint(); // 鋼材基準座標
                public zDL_3DPoint PlaneVector = new zDL_3DPoint(); // 鋼材基準軸ベクトル
                public double Angle = 0; // 鋼材基準座標の基準部材を軸とした回転角度
                public Boolean Draft_Anchor = true; // じゃかご選別対象
                public Boolean Dimension = false; // 基礎ボルト寸法自動調整対象
                public List<AnchorBaseConnectFace> ConFace; // 部材接続指定

                public AnchorBase() : base()
                {
                    ConFace = new List<AnchorBaseConnectFace>();
                }

                public AnchorBase(ref AnchorBase vobjItem) : this()
                {
                    AnchorBase objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public AnchorBase(AnchorBase vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref AnchorBase robjItem) // ベースクラスにコピー
                {
                    JointBase objItem = robjItem;
                    // Upcasting into a JointBase local is needed because base.Copy takes ref
                    // JointBase, and a ref AnchorBase cannot be passed there directly.
                    base.Copy(ref objItem);
                    robjItem.MstID = this.MstID;
                    // Passes the target's ConSub field by ref to JointConnect.Copy, which sets its
                    // ID and Edge in place. The two anchors keep separate JointConnect objects
                    // with equal values.
                    this.ConSub.Copy(ref robjItem.ConSub);
                    // The point and vector are filled through zDL_3DPoint's own Copy, which is
                    // handed the target's fields by reference.
                    this.PlanePos.Copy(ref robjItem.PlanePos);
                    this.PlaneVector.Copy(ref robjItem.PlaneVector);
                    robjItem.Angle = this.Angle;
                    robjItem.Draft_Anchor = this.Draft_Anchor;
                    robjItem.Dimension = this.Dimension;
                    // As elsewhere, the target's face list is replaced, not appended to, and each
                    // entry is a new object.
                    robjItem.ConFace.Clear();
                    for (int i = 0; i < this.ConFace.Count; i++)
                    {
                        robjItem.ConFace.Add(new AnchorBaseConnectFace(this.ConFace[i]));
                    }
                }
            }

            /// <summary>
            /// Reference to a joint by ID and by which end of the member it attaches to. Equality
            /// and hashing use exactly these two fields.
            /// </summary>
            public class JointConnect : IDLCopy<JointConnect> // 継手指定情報
            {
                public int ID = 0; // 継手ID
                public Enums.MaterialEdge Edge = Enums.MaterialEdge.Start; // 継手が取り付く部材側の端部

                public JointConnect()
                {
                }

                /// <summary>
                /// Chains to base(), which is object here, so only the field initializers run
                /// before Copy sets ID and Edge.
                /// </summary>
                public JointConnect(ref JointConnect vobjItem) : base()
                {
                    JointConnect objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointConnect(JointConnect vobjItem) : this(ref vobjItem)
                {
                }
                /// <summary>
                /// Combines ID with Edge's value narrowed to a byte. For example, ID 5 with an Edge
                /// whose byte value is 1 hashes to 5 ^ 1 = 4. Two instances that Equals accepts
                /// always share a hash, because both use only ID and Edge.
                /// </summary>
                public override int GetHashCode()
                {
                    return ID ^ ((byte)Edge) ;
                }

                /// <summary>
                /// Compares by value. Two separate JointConnect objects with the same ID and Edge
                /// are equal, so List.Contains or dictionary lookups match on content. The argument
                /// is cast directly: a non-JointConnect throws InvalidCastException, and null
                /// throws NullReferenceException when target.ID is read.
                /// </summary>
                public override bool Equals(object obj)
                {
                    JointConnect target = (JointConnect)obj;
                    if (ID == target.ID && Edge == target.Edge)
                    {
                        return true;
                    }
                    return false;
                }

                public void Copy(ref JointConnect robjItem) // ベースクラスにコピー
                {
                    // Writes both fields into the existing target object. AnchorBase and JointI
                    // depend on this to refresh their ConSub, ConLF and ConRG fields in place.
                    robjItem.ID = this.ID;
                    robjItem.Edge = this.Edge;
                }
            }

            /// <summary>
            /// Face connection for a joint: data kind, data number, part number and face number. It
            /// is the base class of the filler and gusset face records below.
            /// </summary>
            public class JointTConnectFace : IDLCopy<JointTConnectFace> // T継手接続面情報
            {
                public Enums.Figure2DSideConKind DataKind = Enums.Figure2DSideConKind.Plate; // データ種類
                public int DataNo = 0; // データ番号
                public byte ConSub_PartsNo = 0; // パーツ番号
                /// <summary>
                /// Starts at 1, while ConSub_PartsNo starts at 0. Both are bytes limited to 0 to
                /// 255.
                /// </summary>
                public byte ConSub_FaceNo = 1; // 面番号

                public JointTConnectFace()
                {
                }

                public JointTConnectFace(ref JointTConnectFace vobjItem) : base()
                {
                    JointTConnectFace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointTConnectFace(JointTConnectFace vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref JointTConnectFace robjItem) // ベースクラスにコピー
                {
                    robjItem.DataKind = this.DataKind;
                    robjItem.DataNo = this.DataNo;
                    robjItem.ConSub_PartsNo = this.ConSub_PartsNo;
                    robjItem.ConSub_FaceNo = this.ConSub_FaceNo;
                }
            }

            /// <summary>
            /// Adds a steel ID to the face connection fields for backing-strip rib attachments.
            /// </summary>
            public class JointRipFillerConnectFace : JointTConnectFace, IDLCopy<JointRipFillerConnectFace> // 裏当金リブ付け情報
            {
                public int MstID = 0; // 鋼材ID

                public JointRipFillerConnectFace() : base()
                {
                }

                /// <summary>
                /// Chains to this() and from there to the base constructor, so all inherited
                /// defaults are set before the source's Copy overwrites them.
                /// </summary>
                public JointRipFillerConnectFace(ref JointRipFillerConnectFace vobjItem) : this()
                {
                    JointRipFillerConnectFace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointRipFillerConnectFace(JointRipFillerConnectFace vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// This is an overload of the inherited Copy, not an override. Calling Copy with a
                /// JointTConnectFace-typed target reaches only the base version, which skips MstID.
                /// </summary>
                public void Copy(ref JointRipFillerConnectFace robjItem) // ベースクラスにコピー
                {
                    // The upcast local lets base.Copy fill the four inherited fields on the same
                    // object before MstID is set.
                    JointTConnectFace objItem = robjItem;
                    base.Copy(ref objItem);
                    robjItem.MstID = this.MstID;
                }
            }

            /// <summary>
            /// Same shape as JointRipFillerConnectFace, for pipe attachments: the inherited face
            /// fields plus a steel ID.
            /// </summary>
            public class JointPipeFillerConnectFace : JointTConnectFace, IDLCopy<JointPipeFillerConnectFace> // パイプ付け情報
            {
                public int MstID = 0; // 鋼材ID

                public JointPipeFillerConnectFace() : base()
                {
                }

                public JointPipeFillerConnectFace(ref JointPipeFillerConnectFace vobjItem) : this()
                {
                    JointPipeFillerConnectFace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointPipeFillerConnectFace(JointPipeFillerConnectFace vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the inherited fields through base.Copy, then MstID.
                /// </summary>
                public void Copy(ref JointPipeFillerConnectFace robjItem) // ベースクラスにコピー
                {
                    JointTConnectFace objItem = robjItem;
                    base.Copy(ref objItem);
                    robjItem.MstID = this.MstID;
                }
            }

            /// <summary>
            /// Adds no fields to JointTConnectFace. Its Copy only forwards to the base copy, so the
            /// type exists to tell gusset-base faces apart from others.
            /// </summary>
            public class JointGussetBaseConnectFace : JointTConnectFace, IDLCopy<JointGussetBaseConnectFace> // ガセットベース継手接続面情報
            {
                public JointGussetBaseConnectFace() : base()
                {
                }

                public JointGussetBaseConnectFace(ref JointGussetBaseConnectFace vobjItem) : this()
                {
                    JointGussetBaseConnectFace objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointGussetBaseConnectFace(JointGussetBaseConnectFace vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref JointGussetBaseConnectFace robjItem) // ベースクラスにコピー
                {
                    JointTConnectFace objItem = robjItem;
                    base.Copy(ref objItem);
                }
            }

            /// <summary>
            /// Pull-out joint preparation entry: a data reference plus part and face numbers.
            /// </summary>
            public class JointISupInfo : IDLCopy<JointISupInfo> // 引き出し継手支度情報
            {
                /// <summary>
                /// Created by the field initializer, so Copy can call Copy on this.Data and write
                /// into the target's Data through a ref to that field.
                /// </summary>
                public DataInfo Data = new DataInfo(); // データ種類と番号
                public byte PartsNo = 0; // パーツ番号
                public byte FaceNo = 0; // 面番号

                public JointISupInfo()
                {
                }

                public JointISupInfo(ref JointISupInfo vobjItem) : base()
                {
                    JointISupInfo objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointISupInfo(JointISupInfo vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies Data in place on the target, then the two byte numbers.
                /// </summary>
                public void Copy(ref JointISupInfo robjItem) // ベースクラスにコピー
                {
                    this.Data.Copy(ref robjItem.Data);
                    robjItem.PartsNo = this.PartsNo;
                    robjItem.FaceNo = this.FaceNo;
                }
            }

            public class JointI : JointBase, IDLCopy<JointI> // I継手情報
            {
                public Enums.JointIKind Kind = Enums.JointIKind.WeldAuto; // 継手種類
                public SteelMaster.Enums.MstKind MstKind = SteelMaster.Enums.MstKind.None; // 鋼材種類区分
                public int MstID = 0; // 鋼材ID
                public int NameID = 0; // 継手名称固有ID
                public double Gap = 0; // 端部クリアランス
                public zDL_3DPoint PlanePos = new zDL_3DPoint(); // 鋼材基準座標
                public zDL_3DPoint PlaneVector = new zDL_3DPoint(); // 鋼材基準軸ベクトル
                public Enums.JointIBasis Basis = Enums.JointIBasis.Center; // 基準座標の位置
                public JointConnect ConLF = new JointConnect(); // LF面部材接続指定
                public JointConnect ConRG = new JointConnect(); // RG面部材接続指定
                /// <summary>
                /// SupInfo defaults to null, unlike the other object fields. Any code that reads it
                /// must allow for its absence, and Copy keeps that absence on the target.
                /// </summary>
                public JointISupInfo SupInfo = null; // 引き出し継手支度情報
                public List<JointTConnectFace> ConFaceLF; // LF面部材接続指定
                public List<JointTConnectFace> ConFaceRG; // RG面部材接続指定
                public List<JointRipFillerConnectFace> ConFace_RipFillerLF; // LF裏当金リブ付け情報
                public List<JointRipFillerConnectFace> ConFace_RipFillerRG; // RG裏当金リブ付け情報
                public List<JointPipeFillerConnectFace> ConFace_PipeFillerLF; // LFパイプ付け情報
                public List<JointPipeFillerConnectFace> ConFace_PipeFillerRG; // RGパイプ付け情報
                /// <summary>
                /// SRCSpWebPlateNo_Bolt1 and SRCSpWebPlateNo_Bolt2 hold plain ints, so copying them
                /// needs no per-entry constructor.
                /// </summary>
                public List<int> SRCSpWebPlateNo_Bolt1; // SRC用スプライスウェブプレート番号
                public List<int> SRCSpWebPlateNo_Bolt2; // SRC用スプライスウェブプレート番号
                public int JointComboID = 0; // ジョイント組合せID(同時施工対象ジョイント組み合わせID)
                public Enums.JointT_StiffenerType StiffenerType = Enums.JointT_StiffenerType.Normal;

                /// <summary>
                /// Creates all eight lists. Every constructor chains here, so Copy can call Clear
                /// on each target list.
                /// </summary>
                public JointI() : base()
                {
                    ConFaceLF = new List<JointTConnectFace>();
                    ConFaceRG = new List<JointTConnectFace>();
                    ConFace_RipFillerLF = new List<JointRipFillerConnectFace>();
                    ConFace_RipFillerRG = new List<JointRipFillerConnectFace>();
                    ConFace_PipeFillerLF = new List<JointPipeFillerConnectFace>();
                    ConFace_PipeFillerRG = new List<JointPipeFillerConnectFace>();
                    SRCSpWebPlateNo_Bolt1 = new List<int>();
                    SRCSpWebPlateNo_Bolt2 = new List<int>();
                }

                public JointI(ref JointI vobjItem) : this()
                {
                    JointI objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointI(JointI vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies the JointBase part first, then value fields. Nested single objects (the
                /// point, vector and connections) are written in place on the target's own
                /// instances. Every list is cleared and refilled. robjItem must not be this, or the
                /// lists end empty.
                /// </summary>
                public void Copy(ref JointI robjItem) // ベースクラスにコピー
                {
                    JointBase objItem = robjItem;
                    base.Copy(ref objItem);
                    robjItem.Kind = this.Kind;
                    robjItem.MstKind = this.MstKind;
                    robjItem.MstID = this.MstID;
                    robjItem.NameID = this.NameID;
                    robjItem.Gap = this.Gap;
                    this.PlanePos.Copy(ref robjItem.PlanePos);
                    this.PlaneVector.Copy(ref robjItem.PlaneVector);
                    robjItem.Basis = this.Basis;
                    this.ConLF.Copy(ref robjItem.ConLF);
                    this.ConRG.Copy(ref robjItem.ConRG);
                    // A null SupInfo is carried over as null, replacing any SupInfo the target
                    // had.
                    if (this.SupInfo == null)
                    {
                        robjItem.SupInfo = null;
                    }
                    else
                    {
                        // Builds a new JointISupInfo from the source's field passed by ref. That
                        // constructor only reads it, so the source keeps its SupInfo and the
                        // target gets its own separate object.
                        robjItem.SupInfo = new JointISupInfo(ref this.SupInfo);
                    }
                    robjItem.ConFaceLF.Clear();
                    for (int i = 0; i < this.ConFaceLF.Count; i++)
                    {
                        // The LF and RG face lists keep the declared base type JointTConnectFace,
                        // so each entry is copied as a JointTConnectFace.
                        robjItem.ConFaceLF.Add(new JointTConnectFace(this.ConFaceLF[i]));
                    }
                    robjItem.ConFaceRG.Clear();
                    for (int i = 0; i < this.ConFaceRG.Count; i++)
                    {
                        robjItem.ConFaceRG.Add(new JointTConnectFace(this.ConFaceRG[i]));
                    }
                    robjItem.ConFace_RipFillerLF.Clear();
                    for (int i = 0; i < this.ConFace_RipFillerLF.Count; i++)
                    {
                        robjItem.ConFace_RipFillerLF.Add(new JointRipFillerConnectFace(this.ConFace_RipFillerLF[i]));
                    }
                    robjItem.ConFace_RipFillerRG.Clear();
                    for (int i = 0; i < this.ConFace_RipFillerRG.Count; i++)
                    {
                        robjItem.ConFace_RipFillerRG.Add(new JointRipFillerConnectFace(this.ConFace_RipFillerRG[i]));
                    }
                    robjItem.ConFace_PipeFillerLF.Clear();
                    for (int i = 0; i < this.ConFace_PipeFillerLF.Count; i++)
                    {
                        robjItem.ConFace_PipeFillerLF.Add(new JointPipeFillerConnectFace(this.ConFace_PipeFillerLF[i]));
                    }
                    robjItem.ConFace_PipeFillerRG.Clear();
                    for (int i = 0; i < this.ConFace_PipeFillerRG.Count; i++)
                    {
                        robjItem.ConFace_PipeFillerRG.Add(new JointPipeFillerConnectFace(this.ConFace_PipeFillerRG[i]));
                    }
                    robjItem.SRCSpWebPlateNo_Bolt1.Clear();
                    for (int i = 0; i < this.SRCSpWebPlateNo_Bolt1.Count; i++)
                    {
                        // Integers are added by value, so the copy's list is independent of the
                        // source's from the start.
                        robjItem.SRCSpWebPlateNo_Bolt1.Add(this.SRCSpWebPlateNo_Bolt1[i]);
                    }
                    robjItem.SRCSpWebPlateNo_Bolt2.Clear();
                    for (int i = 0; i < this.SRCSpWebPlateNo_Bolt2.Count; i++)
                    {
                        robjItem.SRCSpWebPlateNo_Bolt2.Add(this.SRCSpWebPlateNo_Bolt2[i]);
                    }
                    robjItem.JointComboID = this.JointComboID;
                    robjItem.StiffenerType = this.StiffenerType;
                }
            }

            /// <summary>
            /// Side plate connection: plate number, part and face numbers, a face detail byte and a
            /// steel ID, copied as values.
            /// </summary>
            public class JointTSidePLConnect : IDLCopy<JointTSidePLConnect> // サイドPL接続情報
            {
                public int PlateNo = 0; // 接続情報(プレート番号)
                public byte ConSub_PartsNo = 0; // 該当プレート番号の所属番号
                public byte ConSub_FaceNo = 1; // 該当プレート番号の面番号
                /// <summary>
                /// ConSub_FaceEx starts at 0. As a byte it ranges from 0 to 255.
                /// </summary>
                public byte ConSub_FaceEx = 0; // 該当プレート番号の面詳細(コラム外面の分類用)
                public int MstID = 0; // 鋼材ID

                public JointTSidePLConnect()
                {
                }

                public JointTSidePLConnect(ref JointTSidePLConnect vobjItem) : base()
                {
                    JointTSidePLConnect objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointTSidePLConnect(JointTSidePLConnect vobjItem) : this(ref vobjItem)
                {
                }

                public void Copy(ref JointTSidePLConnect robjItem) // ベースクラスにコピー
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.ConSub_PartsNo = this.ConSub_PartsNo;
                    robjItem.ConSub_FaceNo = this.ConSub_FaceNo;
                    robjItem.ConSub_FaceEx = this.ConSub_FaceEx;
                    robjItem.MstID = this.MstID;
                }
            }

            /// <summary>
            /// Extra scallop holding plate entry tied to a flange side, with plate, face and face
            /// detail numbers, all value fields.
            /// </summary>
            public class JointT_ExtraSp_PLT_FLGPL : IDLCopy<JointT_ExtraSp_PLT_FLGPL> // 継手サミット用追加スカラップ押さえPL・T接続情報
            {
                /// <summary>
                /// PlateNo is a byte here, holding 0 to 255, while JointTSidePLConnect stores its
                /// plate number as an int. Assigning from an int needs an explicit cast.
                /// </summary>
                public byte PlateNo = 0; // 接続情報(プレート番号)
                public Enums.MaterialFLGSite FLGSite = Enums.MaterialFLGSite.Up; // 所属FLG
                public byte FaceNo = 1; // 押さえPLの面番号
                /// <summary>
                /// FaceEx starts at 21, not 0 as in JointTSidePLConnect. Copy carries over whatever
                /// value it holds.
                /// </summary>
                public byte FaceEx = 21; // T面の面詳細

                public JointT_ExtraSp_PLT_FLGPL()
                {
                }

                public JointT_ExtraSp_PLT_FLGPL(ref JointT_ExtraSp_PLT_FLGPL vobjItem) : base()
                {
                    JointT_ExtraSp_PLT_FLGPL objItem = this;
                    vobjItem.Copy(ref objItem);
                }

                public JointT_ExtraSp_PLT_FLGPL(JointT_ExtraSp_PLT_FLGPL vobjItem) : this(ref vobjItem)
                {
                }

                /// <summary>
                /// Copies all four value fields. Source and target share nothing afterwards.
                /// </summary>
                public void Copy(ref JointT_ExtraSp_PLT_FLGPL robjItem) // ベースクラスにコピー
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.FLGSite = this.FLGSite;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.FaceEx = this.FaceEx;
                }
            }
        }
    }
}
