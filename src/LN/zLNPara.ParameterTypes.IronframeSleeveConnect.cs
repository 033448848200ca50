/*
 * Gives default values and field-by-field copying to parameter classes nested in
 * zLNPara.ParameterTypes: BuildWeld, CADOut3D, Ironframe, DataExMaster, BuildSleeve, BuildNetHook
 * and Connect. Apart from BuildWeld, whose part here holds only Copy, each class follows one
 * pattern: the parameterless constructor fills in defaults, the copy constructor runs that
 * constructor and then has the source's Copy overwrite the new object, and Copy writes the
 * receiver's values into an existing target passed by ref. Because Copy changes a target instead
 * of creating one, callers can refresh an instance they already hold without swapping the
 * reference. Ironframe also sets and copies fields it inherits from Elevation and hands its List
 * to Elevation_List.Copy. BuildWeld gives the target fresh copies of its three lists, while the
 * string fields elsewhere are shared between source and target.
 */
using System.Windows.Forms;
using static LN.zLNSFDChart;
using static LN.zLNSFDLiner;
using zR4Language;
using zSF;

namespace LN {
    public partial class zLNPara
    {
        public partial class ParameterTypes {
            public partial class BuildWeld {
                #region 構造体⇒構造体へコピー
                /// <summary>
                /// Writes each value named below from this object into robjItem, which must already
                /// exist; a null target throws NullReferenceException at the first assignment. The
                /// method only writes through robjItem and never reassigns it, so the caller's
                /// variable still points at the same object afterward. Any BuildWeld field not
                /// named in this method keeps whatever value robjItem already had.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.BuildWeld robjItem) {
                    robjItem.GScWEBCutp = this.GScWEBCutp;
                    robjItem.BPGstPos = this.BPGstPos;
                    robjItem.WeldGroove = this.WeldGroove;
                    robjItem.SHGExpMin = this.SHGExpMin;
                    robjItem.SHGExpMax = this.SHGExpMax;
                    robjItem.SHGExpDn = this.SHGExpDn;
                    robjItem.SHGExpMd = this.SHGExpMd;
                    robjItem.SHGExpUp = this.SHGExpUp;
                    robjItem.WeldType = this.WeldType;
                    robjItem.CRHExpMin = this.CRHExpMin;
                    robjItem.CRHExpMax = this.CRHExpMax;
                    robjItem.CRHExpDn = this.CRHExpDn;
                    robjItem.CRHExpMd = this.CRHExpMd;
                    robjItem.CRHExpUp = this.CRHExpUp;
                    robjItem.CRHSideMin = this.CRHSideMin;
                    robjItem.CRHSideMax = this.CRHSideMax;
                    robjItem.CRHSideDn = this.CRHSideDn;
                    robjItem.CRHSideMd = this.CRHSideMd;
                    robjItem.CRHSideUp = this.CRHSideUp;
                    robjItem.CRCExpMin = this.CRCExpMin;
                    robjItem.CRCExpMax = this.CRCExpMax;
                    robjItem.CRCExpDn = this.CRCExpDn;
                    robjItem.CRCExpMd = this.CRCExpMd;
                    robjItem.CRCExpUp = this.CRCExpUp;
                    robjItem.CRCSideMin = this.CRCSideMin;
                    robjItem.CRCSideMax = this.CRCSideMax;
                    robjItem.CRCSideDn = this.CRCSideDn;
                    robjItem.CRCSideMd = this.CRCSideMd;
                    robjItem.CRCSideUp = this.CRCSideUp;
                    robjItem.SHHExpMin = this.SHHExpMin;
                    robjItem.SHHExpMax = this.SHHExpMax;
                    robjItem.SHHExpDn = this.SHHExpDn;
                    robjItem.SHHExpMd = this.SHHExpMd;
                    robjItem.SHHExpUp = this.SHHExpUp;
                    robjItem.SHCExpMin = this.SHCExpMin;
                    robjItem.SHCExpMax = this.SHCExpMax;
                    robjItem.SHCExpDn = this.SHCExpDn;
                    robjItem.SHCExpMd = this.SHCExpMd;
                    robjItem.SHCExpUp = this.SHCExpUp;
                    robjItem.OneCRH = this.OneCRH;
                    robjItem.OneCRC = this.OneCRC;
                    robjItem.OneSHH = this.OneSHH;
                    robjItem.OneSHC = this.OneSHC;
                    robjItem.TwoCRH = this.TwoCRH;
                    robjItem.TwoCRC = this.TwoCRC;
                    robjItem.TwoSHH = this.TwoSHH;
                    robjItem.TwoSHC = this.TwoSHC;
                    robjItem.ThreeCRH = this.ThreeCRH;
                    robjItem.ThreeCRC = this.ThreeCRC;
                    robjItem.ThreeSHH = this.ThreeSHH;
                    robjItem.ThreeSHC = this.ThreeSHC;
                    robjItem.FourCRH = this.FourCRH;
                    robjItem.FourCRC = this.FourCRC;
                    robjItem.FourSHH = this.FourSHH;
                    robjItem.FourSHC = this.FourSHC;
                    // The three Paint lists are not assigned by reference: each target gets a new
                    // List built from the source's items, so adding to or removing from one
                    // object's list later leaves the other's unchanged. A source list holding
                    // three items gives a target list of the same three items in the same order.
                    // The List constructor throws ArgumentNullException on a null source, so all
                    // three lists must be set before Copy runs.
                    robjItem.PaintMatKind = new System.Collections.Generic.List<zLNSFDLiner.Enums.MaterialKind>(this.PaintMatKind);
                    robjItem.PaintCompType = new System.Collections.Generic.List<zLNSFDLiner.Enums.ComponentType>(this.PaintCompType);
                    robjItem.PaintBolt = new System.Collections.Generic.List<zLNSFDChart.ChartEnums.Parts>(this.PaintBolt);
            }
                #endregion
            }
    
            /// <summary>
            /// Holds a folder string and a file string for 3D CAD output, with the same constructor
            /// and Copy pattern as the other classes here.
            /// </summary>
            public class CADOut3D {
            #region Public変数
        public string Folder;
        public string File;
            #endregion
            #region New use:
            public CADOut3D() {
                // Unlike Ironframe and Connect, whose Folder starts empty, Folder starts as the
                // CadConstants.cstrDxfFolderKey constant; File starts empty, so a new instance has
                // that constant and no file name until Copy or a caller replaces them.
                Folder = zLNPara.Constants.CadConstants.cstrDxfFolderKey;
                File = "";
            }
            /// <summary>
            /// Builds a copy of vobjItem in two steps: this() first puts the defaults in place,
            /// then vobjItem.Copy writes the source's Folder and File over them. For example, a
            /// source whose File is "x" gives a new object whose File is "x" instead of the empty
            /// default. A null vobjItem throws NullReferenceException after the defaults are
            /// already set.
            /// </summary>
            public CADOut3D(ref zLNPara.ParameterTypes.CADOut3D vobjItem)
            : this() {
                    // A local is needed because this cannot be passed as a ref argument inside a
                    // class; objItem holds the same reference, so Copy writing through it fills in
                    // this object.
                    zLNPara.ParameterTypes.CADOut3D objItem = this;
                    vobjItem.Copy(ref objItem);
        }
            #endregion
            #region 構造体⇒構造体へコピー
            /// <summary>
            /// Copies both strings into a non-null robjItem. The strings are shared, not
            /// duplicated; strings cannot be modified, so a later change on either object replaces
            /// only that object's reference.
            /// </summary>
            public void Copy(ref zLNPara.ParameterTypes.CADOut3D robjItem) {
                robjItem.Folder = Folder;
                robjItem.File = File;
            }
            #endregion
        }
    
            /// <summary>
            /// Extends Elevation with twelve settings of its own, and its constructor and Copy also
            /// set and copy many fields declared on Elevation. Copy names fields one by one, so a
            /// field that Copy does not list is not carried across by either Copy or the copy
            /// constructor.
            /// </summary>
            public class Ironframe : zLNPara.ParameterTypes.Elevation {
            #region Public変数
        /// <summary>
        /// The fields declared here take types from zLNPara.Enums.Ironframe; the other settings
        /// this class uses, such as Folder, MScale or SecSleeve, are not declared here and come
        /// from Elevation.
        /// </summary>
        public zLNPara.Enums.Ironframe.CPFLG        CPFLG          ;//継手必須は作図しない
        public zLNPara.Enums.Ironframe.ScallopDraft ScallopDraft   ;
        public zLNPara.Enums.Ironframe.ScallopStyleCol ScallopStyleCol;
        public zLNPara.Enums.Ironframe.ScallopStyleCore ScallopStyleCore;
        public zLNPara.Enums.Ironframe.ScallopStyle ScallopStyle   ;
        public zLNPara.Enums.Ironframe.CoreDim      CoreDim        ;
        public zLNPara.Enums.Ironframe.CDim         CDim           ;
        public zLNPara.Enums.Ironframe.PDim         PDim           ;
        public zLNPara.Enums.Ironframe.BDim         BDim           ;
        public zLNPara.Enums.Ironframe.GBJointStyle GBJointStyle   ;
        public zLNPara.Enums.Ironframe.BrkRPlate    BrkRPlate      ;
        public zLNPara.Enums.Ironframe.drIStdDim    drIStdDim      ;//標準図寸法

            #endregion
            #region New use:
            /// <summary>
            /// The parameterless Elevation constructor runs before this body, so each value
            /// assigned here replaces whatever Elevation set, and any Elevation field not named
            /// here keeps the base default.
            /// </summary>
            public Ironframe() {
                Folder = ""                                ;
                // The default file name comes from the zR4Language.Res resource class, not a
                // literal, so it follows whichever resource is in use.
                FName = zR4Language.Res.鉄詳_ID15490       ;
                MNCode = "#2-#3-#4"                        ;
                // The default main scale here is 60, while Connect starts its MScale at 30.
                MScale = 60                                ;
                Color = zLNPara.Enums.Common.Color.OFF       ;
                Span1 = 0                                  ;
                Span2 = 0                                  ;
                FLine = zLNPara.Enums.Elevation.FLine.Measure;
                FlNamePos = zLNPara.Enums.Elevation.FlNamePos.OUT;
                KPFit = zLNPara.Enums.Elevation.KPFit.OFF    ;
                // PVLimit starts at 0.0 while PVLimitBk, PVLimitLF and PVLimitRG each start at
                // 500.0; Copy carries all four across unchanged.
                PVLimit = 0.0                              ;
                PVLimitBk = 500.0                          ;
                PVLimitLF = 500.0                          ;
                PVLimitRG = 500.0                          ;
                PVLimitParts = zLNPara.Enums.Elevation.PVLimitParts.Elev;
                CPFLG = zLNPara.Enums.Ironframe.CPFLG.OFF ;//継手必須は作図しない
                ScallopDraft = zLNPara.Enums.Ironframe.ScallopDraft.Detail;
                ScallopStyleCol = zLNPara.Enums.Ironframe.ScallopStyleCol.OFF;
                ScallopStyleCore = zLNPara.Enums.Ironframe.ScallopStyleCore.OFF;
                ScallopStyle = zLNPara.Enums.Ironframe.ScallopStyle.ON;
                ODia = zLNPara.Enums.Elevation.ODia.Board;
                IDia = zLNPara.Enums.Elevation.IDia.Board;
                PLThick = zLNPara.Enums.Elevation.PLThick.ON;
                CPLineFlg = zLNPara.Enums.Elevation.CPLineFlg.OFF;
                GBLineFlg = zLNPara.Enums.Elevation.GBLineFlg.OFF;// 作図しない
                BMCut = zLNPara.Enums.Elevation.BMCut.ON;
                BMFit = zLNPara.Enums.Elevation.BMFit.OFF;
                GBud = zLNPara.Enums.Elevation.GBud.Both;
                PBase = zLNPara.Enums.Elevation.PBase.ON;
                CCPos = zLNPara.Enums.Elevation.CCPos.None;
                PosLimit = 0.0                             ;
                PCDim = zLNPara.Enums.Elevation.PCDim.None;
                GJCBasis = zLNPara.Enums.Elevation.GJCBasis.Line ;
                GJGBasis = zLNPara.Enums.Elevation.GJGBasis.Line ;
                CTopDim = zLNPara.Enums.Elevation.CTopDim.Center ;
                Slope = zLNPara.Enums.Elevation.Slope.Beam   ;
                CPWidthDim = zLNPara.Enums.Elevation.CPWidthDim.Main ;
                CoreDim = zLNPara.Enums.Ironframe.CoreDim.Core ;
                SDelta = zLNPara.Enums.Elevation.SDelta.Beam ;
                SDPropo = zLNPara.Enums.Elevation.SDPropo.OFF;
                Numfigure = zLNPara.Enums.Elevation.Numfigure.Ten;
                NumPoint = zLNPara.Enums.Elevation.NumPoint.One;
                SDPoint = zLNPara.Enums.Elevation.SDPoint.None;
                SCTop = zLNPara.Enums.Elevation.SCTop.Center ;
                // CMark, PMark, BrcJoint, GMark, SMark, BMark, GBJoint, BrcMark and PuBzMark all
                // start as the same "#1" string, while BrMark and BsBrMark start empty.
                CMark = "#1";
                CMarkAsp = zLNPara.Enums.Elevation.CMarkAsp.Level;
                CDim = zLNPara.Enums.Ironframe.CDim.ON ;
                PMark = "#1";
                PMarkAsp = zLNPara.Enums.Elevation.PMarkAsp.Level;
                BrMark = "";
                BsBrMark = string.Empty;
                BrcJoint = "#1"                            ;
                PDim = zLNPara.Enums.Ironframe.PDim.ON ;
                GMark = "#1";
                SMark = "#1";
                BDim = zLNPara.Enums.Ironframe.BDim.ON ;
                BMark = "#1";
                BaseDim = zLNPara.Enums.Elevation.BaseDim.ON ;
                ABasePL = zLNPara.Enums.Elevation.ABasePL.ON ;
                GBPat = zLNPara.Enums.Elevation.GBPat.ON ;
                GBJoint = "#1";
                GBJointStyle = zLNPara.Enums.Ironframe.GBJointStyle.Text;
                GBSJoint = zLNPara.Enums.Elevation.GBSJoint.Detail;
                BrkRPlate = zLNPara.Enums.Ironframe.BrkRPlate.Board ;
                CPJointDim = zLNPara.Enums.Elevation.CPJointDim.ON ;
                CombiFillerDim = zLNPara.Enums.Elevation.CombiFillerDim.OFF;
                SecDimBasis = zLNPara.Enums.Elevation.SecDimBasis.ColC ;
                SecSleeve = zLNPara.Enums.Elevation.SecSleeve.None ;
                SecSepa = zLNPara.Enums.Elevation.SecSepa.None ;
                SecRBz = zLNPara.Enums.Elevation.SecRBz.ON ;
                SecCovPL = zLNPara.Enums.Elevation.SecCovPL.ON ;
                SecLife = zLNPara.Enums.Elevation.SecLife.Piece ;
                SecHangPiece = zLNPara.Enums.Elevation.SecHangPiece.Piece ;
                SecNetHook = zLNPara.Enums.Elevation.SecNetHook.Piece ;
                SecTempPiece = zLNPara.Enums.Elevation.SecTempPiece.Piece ;
                SecWeatherboard = zLNPara.Enums.Elevation.SecWeatherboard.Parts ;
                SecStudBeam = zLNPara.Enums.Elevation.SecStudBeam.Parts ;
                SecSpShp = zLNPara.Enums.Elevation.SecSpShp.Parts ;
                SecHoleSet = zLNPara.Enums.Elevation.SecHoleSet.Parts ;
                SecRebarHole = zLNPara.Enums.Elevation.SecRebarHole.ON ;
                SecHoopHole = zLNPara.Enums.Elevation.SecHoopHole.ON ;
                SecKanzashi = zLNPara.Enums.Elevation.SecKanzashi.Parts ;
                SecHighstage = zLNPara.Enums.Elevation.SecHighstage.Piece ;
                SRCMortar = zLNPara.Enums.Elevation.SRCMortar.OFF ;
                drIStdDim = zLNPara.Enums.Ironframe.drIStdDim.ON ;
                BrcParts = zLNPara.Enums.Elevation.BrcParts.Detail ;
                BrcMark = "#1";
                BrcDim = zLNPara.Enums.Elevation.BrcDim.ON ;
                FBrcPos = zLNPara.Enums.Elevation.FBrcPos.ON ;
                BrcDPropo = zLNPara.Enums.Elevation.BrcDPropo.Size ;
                BrcBPCirc = 0                              ;
                BrcSeetUD = zLNPara.Enums.Elevation.BrcSeetUD.ON ;
                BrcSeetPat = zLNPara.Enums.Elevation.BrcSeetPat.ON ;
                DbcPiece = zLNPara.Enums.Elevation.DbcPiece.Piece ;
                PuBzMark = "#1";
                PuPiece = zLNPara.Enums.Elevation.PuPiece.MainBuildSize ;

                // Creating List here gives every newly constructed Ironframe a non-null List. Copy
                // calls this.List.Copy and would throw NullReferenceException on a null List, and
                // the copy constructor relies on this() having made the new object's List before
                // the source's Copy is handed that field.
                List = new zLNPara.ParameterTypes.Elevation_List();
                }
            /// <summary>
            /// Runs this(), which itself runs the Elevation constructor, then lets vobjItem.Copy
            /// overwrite the defaults, including handing its List to the fresh Elevation_List that
            /// this() made. Fields that Copy does not assign keep the defaults from this() and
            /// Elevation; a null vobjItem throws NullReferenceException.
            /// </summary>
            public Ironframe(ref zLNPara.ParameterTypes.Ironframe vobjItem)
            : this() {
                    // this cannot be passed by ref inside a class, so a local holding the same
                    // reference stands in for it.
                    zLNPara.ParameterTypes.Ironframe objItem = this;
                    vobjItem.Copy(ref objItem);
        }
            #endregion
            #region 構造体⇒構造体へコピー
            /// <summary>
            /// Assigns the inherited Elevation fields and Ironframe's own fields into robjItem in
            /// one flat run that follows the same sequence as the constructor, then copies List
            /// last. Comparing the two lists side by side shows that every field the constructor
            /// sets is also copied here. A null robjItem throws NullReferenceException before
            /// anything is written.
            /// </summary>
            public void Copy(ref zLNPara.ParameterTypes.Ironframe robjItem) {
                robjItem.Folder = Folder ;
                robjItem.FName = FName ;
                robjItem.MNCode = MNCode ;
                robjItem.MScale = MScale ;
                robjItem.Color = Color ;
                robjItem.Span1 = Span1 ;
                robjItem.Span2 = Span2 ;
                robjItem.FLine = FLine ;
                robjItem.FlNamePos = FlNamePos ;
                robjItem.KPFit = KPFit ;
                robjItem.PVLimit = PVLimit ;
                robjItem.PVLimitBk = PVLimitBk ;
                robjItem.PVLimitLF = PVLimitLF ;
                robjItem.PVLimitRG = PVLimitRG ;
                robjItem.PVLimitParts = PVLimitParts ;
                // Ironframe's own fields are mixed in among the inherited ones rather than
                // grouped, matching where the constructor sets them.
                robjItem.CPFLG = CPFLG ;//継手必須は作図しない
                robjItem.ScallopDraft = ScallopDraft ;
                robjItem.ScallopStyleCol = ScallopStyleCol ;
                robjItem.ScallopStyleCore = ScallopStyleCore ;
                robjItem.ScallopStyle = ScallopStyle ;
                robjItem.ODia = ODia ;
                robjItem.IDia = IDia ;
                robjItem.PLThick = PLThick ;
                robjItem.CPLineFlg = CPLineFlg ;
                robjItem.GBLineFlg = GBLineFlg ;// 作図しない
                robjItem.BMCut = BMCut ;
                robjItem.BMFit = BMFit ;
                robjItem.GBud = GBud ;
                robjItem.PBase = PBase ;
                robjItem.CCPos = CCPos ;
                robjItem.PosLimit = PosLimit ;
                robjItem.PCDim = PCDim ;
                robjItem.GJCBasis = GJCBasis ;
                robjItem.GJGBasis = GJGBasis ;
                robjItem.CTopDim = CTopDim ;
                robjItem.Slope = Slope ;
                robjItem.CPWidthDim = CPWidthDim ;
                robjItem.CoreDim = CoreDim ;
                robjItem.SDelta = SDelta ;
                robjItem.SDPropo = SDPropo ;
                robjItem.Numfigure = Numfigure ;
                robjItem.NumPoint = NumPoint ;
                robjItem.SDPoint = SDPoint ;
                robjItem.SCTop = SCTop ;
                robjItem.CMark = CMark ;
                robjItem.CMarkAsp = CMarkAsp ;
                robjItem.CDim = CDim ;
                robjItem.PMark = PMark ;
                robjItem.PMarkAsp = PMarkAsp ;
                robjItem.BrMark = BrMark ;
                robjItem.BsBrMark = BsBrMark ;
                robjItem.BrcJoint = BrcJoint ;
                robjItem.PDim = PDim ;
                robjItem.GMark = GMark ;
                robjItem.SMark = SMark ;
                robjItem.BDim = BDim ;
                robjItem.BMark = BMark ;
                robjItem.BaseDim = BaseDim ;
                robjItem.ABasePL = ABasePL ;
                robjItem.GBPat = GBPat ;
                robjItem.GBJoint = GBJoint ;
                robjItem.GBJointStyle = GBJointStyle ;
                robjItem.GBSJoint = GBSJoint ;
                robjItem.BrkRPlate = BrkRPlate ;
                robjItem.CPJointDim = CPJointDim ;
                robjItem.CombiFillerDim = CombiFillerDim ;
                robjItem.SecDimBasis = SecDimBasis ;
                robjItem.SecSleeve = SecSleeve ;
                robjItem.SecSepa = SecSepa ;
                robjItem.SecRBz = SecRBz ;
                robjItem.SecCovPL = SecCovPL ;
                robjItem.SecLife = SecLife ;
                robjItem.SecHangPiece = SecHangPiece ;
                robjItem.SecNetHook = SecNetHook ;
                robjItem.SecTempPiece = SecTempPiece ;
                robjItem.SecWeatherboard = SecWeatherboard ;
                robjItem.SecStudBeam = SecStudBeam ;
                robjItem.SecSpShp = SecSpShp ;
                robjItem.SecHoleSet = SecHoleSet ;
                robjItem.SecRebarHole = SecRebarHole ;
                robjItem.SecHoopHole = SecHoopHole ;
                robjItem.SecKanzashi = SecKanzashi ;
                robjItem.SecHighstage = SecHighstage ;
                robjItem.SRCMortar = SRCMortar ;
                robjItem.drIStdDim = drIStdDim ;
                robjItem.BrcParts = BrcParts ;
                robjItem.BrcMark = BrcMark ;
                robjItem.BrcDim = BrcDim ;
                robjItem.FBrcPos = FBrcPos ;
                robjItem.BrcDPropo = BrcDPropo ;
                robjItem.BrcBPCirc = BrcBPCirc ;
                robjItem.BrcSeetUD = BrcSeetUD ;
                robjItem.BrcSeetPat = BrcSeetPat ;
                robjItem.DbcPiece = DbcPiece ;
                robjItem.PuBzMark = PuBzMark ;
                robjItem.PuPiece = PuPiece ;
                // List is the only member not assigned directly. Its copying is left to
                // Elevation_List.Copy, with the destination's List field passed by ref so that
                // method works on robjItem's own field. A null this.List throws
                // NullReferenceException here, after all other fields have already been written.
                this.List.Copy(ref robjItem.List);
            }
            #endregion
        }
    
            /// <summary>
            /// Groups fifteen settings typed from zLNPara.Enums.DataExMaster. The constructor and
            /// Copy name the same fifteen fields, so a field added to the class but left out of
            /// Copy would keep the target's old value.
            /// </summary>
            public class DataExMaster {
            #region Public変数
        public zLNPara.Enums.DataExMaster.CCore CCore;
        public zLNPara.Enums.DataExMaster.CBase CBase;
        public zLNPara.Enums.DataExMaster.CSetBack CSetBack;
        public zLNPara.Enums.DataExMaster.CBmWeld CBmWeld;
        public zLNPara.Enums.DataExMaster.CBmJoint CBmJoint;
        public zLNPara.Enums.DataExMaster.BCoWeld BCoWeld;
        public zLNPara.Enums.DataExMaster.BCoJoint BCoJoint;
        public zLNPara.Enums.DataExMaster.BBmWeld BBmWeld;
        public zLNPara.Enums.DataExMaster.BBmJoint BBmJoint;
        public zLNPara.Enums.DataExMaster.BGstRib BGstRib;
        public zLNPara.Enums.DataExMaster.BBrSpl BBrSpl;
        public zLNPara.Enums.DataExMaster.CoreWeld CoreWeld;
        public zLNPara.Enums.DataExMaster.Weight Weight;
        public zLNPara.Enums.DataExMaster.Hanch Hanch;
        public zLNPara.Enums.DataExMaster.ReadyMadeBaseMassMode ReadyMadeBaseMassMode;

            #endregion
            #region New use:
            /// <summary>
            /// CCore and CoreWeld start at Gross, the four beam weld and joint choices (CBmWeld,
            /// CBmJoint, BBmWeld, BBmJoint) at BeamCore, and BCoWeld and BCoJoint at Column.
            /// </summary>
            public DataExMaster() {
                CCore = zLNPara.Enums.DataExMaster.CCore.Gross;
                CBase = zLNPara.Enums.DataExMaster.CBase.Base;
                CSetBack = zLNPara.Enums.DataExMaster.CSetBack.Center;
                CBmWeld = zLNPara.Enums.DataExMaster.CBmWeld.BeamCore;
                CBmJoint = zLNPara.Enums.DataExMaster.CBmJoint.BeamCore;
                BCoWeld = zLNPara.Enums.DataExMaster.BCoWeld.Column;
                BCoJoint = zLNPara.Enums.DataExMaster.BCoJoint.Column;
                BBmWeld = zLNPara.Enums.DataExMaster.BBmWeld.BeamCore;
                BBmJoint = zLNPara.Enums.DataExMaster.BBmJoint.BeamCore;
                BGstRib = zLNPara.Enums.DataExMaster.BGstRib.PLMax;
                BBrSpl = zLNPara.Enums.DataExMaster.BBrSpl.Separation;
                CoreWeld = zLNPara.Enums.DataExMaster.CoreWeld.Gross;
                Weight = zLNPara.Enums.DataExMaster.Weight.PL;
                Hanch = zLNPara.Enums.DataExMaster.Hanch.Mat;
                ReadyMadeBaseMassMode = zLNPara.Enums.DataExMaster.ReadyMadeBaseMassMode.All ;
            }
            /// <summary>
            /// Defaults from this() are overwritten field by field by vobjItem.Copy. Copy assigns
            /// all fifteen fields, so the new object matches its source in every field.
            /// </summary>
            public DataExMaster(ref zLNPara.ParameterTypes.DataExMaster vobjItem)
            : this() {
                // A local copy of the reference is used because this cannot be a ref argument in a
                // class.
                zLNPara.ParameterTypes.DataExMaster objItem = this;
                vobjItem.Copy(ref objItem);
        }
            #endregion
            #region 構造体⇒構造体へコピー
            /// <summary>
            /// Copies all fifteen values into a non-null robjItem, which is changed in place and
            /// not replaced.
            /// </summary>
            public void Copy(ref zLNPara.ParameterTypes.DataExMaster robjItem) {
                robjItem.CCore = this.CCore;
                robjItem.CBase = this.CBase;
                robjItem.CSetBack = this.CSetBack;
                robjItem.CBmWeld = this.CBmWeld;
                robjItem.CBmJoint = this.CBmJoint;
                robjItem.BCoWeld = this.BCoWeld;
                robjItem.BCoJoint = this.BCoJoint;
                robjItem.BBmWeld = this.BBmWeld;
                robjItem.BBmJoint = this.BBmJoint;
                robjItem.BGstRib = this.BGstRib;
                robjItem.BBrSpl = this.BBrSpl;
                robjItem.CoreWeld = this.CoreWeld;
                robjItem.Weight = this.Weight;
                robjItem.Hanch = this.Hanch;
                robjItem.ReadyMadeBaseMassMode = this.ReadyMadeBaseMassMode;
            }
            #endregion
        }
    
            /// <summary>
            /// Mixes choices from zLNPara.Enums.BuildSleeve with double spans and a slope. Copy
            /// assigns all eleven fields, so the copy constructor gives an object that matches its
            /// source in every field.
            /// </summary>
            public class BuildSleeve {
                #region Public変数
                public zLNPara.Enums.BuildSleeve.seSDnBase seSDnBase;
                public zLNPara.Enums.BuildSleeve.seSDnSSpan seSDnSSpan;
                public double seSTFSpan;
                public zLNPara.Enums.BuildSleeve.seSTShape seSTShape;
                /// <summary>
                /// seSTShapeSRC shares seSTShape's type but has its own default, Slant instead of
                /// RightAngle, so the two are set and copied separately.
                /// </summary>
                public zLNPara.Enums.BuildSleeve.seSTShape seSTShapeSRC;
                public double seSTShapeSlope;
                public double seSPLFSpan;
                public double seSPLJSpan;
                public double seSPLUSpan;
                public zLNPara.Enums.BuildSleeve.seSPLOtherAdd seSPLOtherAdd;
                public double seSPLCSpan;
                #endregion
                #region New use:
                /// <summary>
                /// seSPLFSpan and seSPLJSpan start at 50.0, seSPLUSpan and seSPLCSpan at 30.0,
                /// while seSTFSpan and seSTShapeSlope start at 0.0.
                /// </summary>
                public BuildSleeve() {
                    seSDnBase = zLNPara.Enums.BuildSleeve.seSDnBase.Up;
                    seSDnSSpan = zLNPara.Enums.BuildSleeve.seSDnSSpan.Vert;
                    seSTFSpan = 0.0;
                    seSTShape = zLNPara.Enums.BuildSleeve.seSTShape.RightAngle;
                    seSTShapeSRC = zLNPara.Enums.BuildSleeve.seSTShape.Slant;
                    seSTShapeSlope = 0.0;
                    seSPLFSpan = 50.0;
                    seSPLJSpan = 50.0;
                    seSPLUSpan = 30.0;
                    seSPLOtherAdd= zLNPara.Enums.BuildSleeve.seSPLOtherAdd.Yes;
                    seSPLCSpan = 30.0;
                }
                /// <summary>
                /// this() sets the defaults first, and vobjItem.Copy then writes all eleven source
                /// values over them; for example, a source seSPLFSpan of 80.0 replaces the default
                /// 50.0.
                /// </summary>
                public BuildSleeve(ref zLNPara.ParameterTypes.BuildSleeve vobjItem)
                : this() {
                        // The local stands in for this, which cannot be passed by ref in a class.
                        zLNPara.ParameterTypes.BuildSleeve objItem = this;
                        vobjItem.Copy(ref objItem);
            }
            #endregion
                #region 構造体⇒構造体へコピー
                /// <summary>
                /// Writes the eleven fields into a non-null robjItem in place; a null target throws
                /// NullReferenceException at the first assignment.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.BuildSleeve robjItem) {
                    robjItem.seSDnBase = seSDnBase;
                    robjItem.seSDnSSpan = seSDnSSpan;
                    robjItem.seSTFSpan = seSTFSpan;
                    robjItem.seSTShape = seSTShape;
                    robjItem.seSTShapeSRC = seSTShapeSRC;
                    robjItem.seSTShapeSlope = seSTShapeSlope;
                    robjItem.seSPLFSpan = seSPLFSpan;
                    robjItem.seSPLJSpan = seSPLJSpan;
                    robjItem.seSPLUSpan = seSPLUSpan;
                    robjItem.seSPLOtherAdd = seSPLOtherAdd;
                    robjItem.seSPLCSpan = seSPLCSpan;
                }
                #endregion
            }

            /// <summary>
            /// Holds eight double spacing values and two choices from zLNPara.Enums.BuildNetHook,
            /// with the same default, copy-constructor and Copy pattern as BuildSleeve.
            /// </summary>
            public class BuildNetHook {
                #region Public変数
                public double seNHSSpan;
                public double seNHSSpanBeam;
                public double seNHSpan;
                public double seNHJSpan;
                public zLNPara.Enums.BuildNetHook.seNHJSpanBs seNHJSpanBs;
                public zLNPara.Enums.BuildNetHook.seNHJSpanChk seNHJSpanChk;
                public double seNHSpanMin;
                public double seNHOBeam;
                public double seNHOSplice;
                public double seNHLayEdgeSpan;
                #endregion
                #region New use:
                public BuildNetHook() {
                    // seNHSSpan and seNHSSpanBeam both start at 150.0; seNHSpan starts at 1000.0,
                    // seNHJSpan at 400.0 and seNHSpanMin at 300.0.
                    seNHSSpan = 150.0;
                    seNHSSpanBeam = 150.0;
                    seNHSpan = 1000.0;
                    seNHJSpan = 400.0;
                    // The unqualified Enums resolves to zLNPara.Enums, not the Enums of
                    // zLNSFDLiner imported by using static, because types nested in enclosing
                    // classes are found before types brought in by using directives.
                    seNHJSpanBs = Enums.BuildNetHook.seNHJSpanBs.Mat;
                    seNHJSpanChk = Enums.BuildNetHook.seNHJSpanChk.ON;
                    seNHSpanMin = 300.0;
                    seNHOBeam = 50.0;
                    seNHOSplice = 50.0;
                    // seNHLayEdgeSpan is the only double left at 0.0 by default; seNHOBeam and
                    // seNHOSplice start at 50.0.
                    seNHLayEdgeSpan = 0.0;
                }
                /// <summary>
                /// After this() sets the defaults, vobjItem.Copy overwrites all ten fields, so none
                /// of the defaults survive.
                /// </summary>
                public BuildNetHook(ref zLNPara.ParameterTypes.BuildNetHook vobjItem)
                : this() {
                        // this cannot be passed by ref in a class, so a local holding the same
                        // reference is used.
                        zLNPara.ParameterTypes.BuildNetHook objItem = this;
                        vobjItem.Copy(ref objItem);
            }
            #endregion
                #region 構造体⇒構造体へコピー
                /// <summary>
                /// Copies all ten fields into a non-null robjItem in place.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.BuildNetHook robjItem) {
                    robjItem.seNHSSpan = seNHSSpan;
                    robjItem.seNHSSpanBeam = seNHSSpanBeam;
                    robjItem.seNHSpan = seNHSpan;
                    robjItem.seNHJSpan = seNHJSpan;
                    robjItem.seNHJSpanBs = seNHJSpanBs;
                    robjItem.seNHJSpanChk = seNHJSpanChk;
                    robjItem.seNHSpanMin = seNHSpanMin;
                    robjItem.seNHOBeam = seNHOBeam;
                    robjItem.seNHOSplice = seNHOSplice;
                    robjItem.seNHLayEdgeSpan = seNHLayEdgeSpan;
                }
                #endregion
            }

            /// <summary>
            /// Holds 42 settings: file naming, seven scales, two spans, four output counts, ten
            /// page choices, list text values and several on/off style choices. Copy assigns every
            /// one of them, so a copy-constructed Connect equals its source field for field.
            /// </summary>
            public class Connect {
            #region Public変数
        public string Folder;
        public string FName;
        public string MNCode;
        public zLNPara.Enums.Connect.DMode DMode;
        /// <summary>
        /// MScale is the only scale with a nonzero default (30); SRCScale and the five other scales
        /// start at 0.
        /// </summary>
        public double MScale;
        public double SRCScale;
        public double SScale;
        public double GScale;
        public double BScale;
        public double TScale;
        public double PScale;
        public double Span1;
        public double Span2;
        public zLNPara.Enums.Connect.Order Order;
        /// <summary>
        /// VOut, HOut, SRCVOut and SRCHOut are the only int fields; the constructor gives 3 and 4
        /// to the first pair and 3 and 3 to the SRC pair.
        /// </summary>
        public int VOut;
        public int HOut;
        public int SRCVOut;
        public int SRCHOut;
        public zLNPara.Enums.Connect.CSPage CSPage;
        public zLNPara.Enums.Connect.PSPage PSPage;
        public zLNPara.Enums.Connect.GSPage GSPage;
        public zLNPara.Enums.Connect.BSPage BSPage;
        public zLNPara.Enums.Connect.PGPage PGPage;
        public zLNPara.Enums.Connect.GGPage GGPage;
        public zLNPara.Enums.Connect.BGPage BGPage;
        public zLNPara.Enums.Connect.BPPage BPPage;
        public zLNPara.Enums.Connect.TPPage TPPage;
        public zLNPara.Enums.Connect.PTPage PTPage;
        public zLNPara.Enums.Connect.PLCount PLCount;
        public zLNPara.Enums.Connect.BTCount BTCount;
        public zLNPara.Enums.Connect.FillerMark FillerMark;
        public zLNPara.Enums.Connect.Filler Filler;
        public zLNPara.Enums.Connect.FillerSize FillerSize;
        public zLNPara.Enums.Connect.NameList NameList;
        public double ListHTitle;
        public double ListHSize;
        public double ListSpace;
        public zLNPara.Enums.Connect.DCombi DCombi;
        public zLNPara.Enums.Connect.Standard Standard;
        public zLNPara.Enums.Connect.GSTGirder GSTGirder;
        public zLNPara.Enums.Connect.UseCount UseCount;
        public zLNPara.Enums.Connect.BTLength BTLength;

            #endregion
            #region New use:
            public Connect() {
                Folder = ""                                 ;
                // The default file name comes from the zR4Language.Res resource class, as in
                // Ironframe, but from a different entry.
                FName = zR4Language.Res.継手_ID701          ;
                MNCode = "#2"                               ;
                DMode = zLNPara.Enums.Connect.DMode.Input     ;
                MScale = 30                                 ;
                SRCScale = 0                                ;
                SScale = 0                                  ;
                GScale = 0                                  ;
                BScale = 0                                  ;
                TScale = 0                                  ;
                PScale = 0                                  ;
                Span1 = 0                                   ;
                Span2 = 0                                   ;
                Order = zLNPara.Enums.Connect.Order.Connection;
                VOut = 3                                    ;
                HOut = 4                                    ;
                SRCVOut = 3                                 ;
                SRCHOut = 3                                 ;
                CSPage = zLNPara.Enums.Connect.CSPage.None    ;
                PSPage = zLNPara.Enums.Connect.PSPage.None    ;
                GSPage = zLNPara.Enums.Connect.GSPage.None    ;
                BSPage = zLNPara.Enums.Connect.BSPage.None    ;
                PGPage = zLNPara.Enums.Connect.PGPage.None    ;
                GGPage = zLNPara.Enums.Connect.GGPage.None    ;
                BGPage = zLNPara.Enums.Connect.BGPage.None    ;
                BPPage = zLNPara.Enums.Connect.BPPage.None    ;
                TPPage = zLNPara.Enums.Connect.TPPage.None    ;
                PTPage = zLNPara.Enums.Connect.PTPage.OFF     ;
                PLCount = zLNPara.Enums.Connect.PLCount.All   ;
                BTCount = zLNPara.Enums.Connect.BTCount.All   ;
                FillerMark = zLNPara.Enums.Connect.FillerMark.None;
                Filler = zLNPara.Enums.Connect.Filler.ON      ;
                FillerSize = zLNPara.Enums.Connect.FillerSize.ON;
                NameList = zLNPara.Enums.Connect.NameList.Parts;
                // ListHTitle starts at 8, ListHSize at 5 and ListSpace at 0; they are doubles, so
                // Copy carries fractional values across unchanged.
                ListHTitle = 8                              ;
                ListHSize = 5                               ;
                ListSpace = 0                               ;
                DCombi = zLNPara.Enums.Connect.DCombi.Combi   ;
                Standard = zLNPara.Enums.Connect.Standard.OFF ;
                GSTGirder = zLNPara.Enums.Connect.GSTGirder.OFF;
                UseCount = zLNPara.Enums.Connect.UseCount.OFF ;
                BTLength = zLNPara.Enums.Connect.BTLength.ON  ;
            
            }
            /// <summary>
            /// Runs this() for defaults, then vobjItem.Copy overwrites all 42 fields; a null
            /// vobjItem throws NullReferenceException after the defaults are set.
            /// </summary>
            public Connect(ref zLNPara.ParameterTypes.Connect vobjItem)
            : this() {
                    // A local reference stands in for this, which cannot be a ref argument inside
                    // a class.
                    zLNPara.ParameterTypes.Connect objItem = this;
                    vobjItem.Copy(ref objItem);
        }
            #endregion
            #region 構造体⇒構造体へコピー
            /// <summary>
            /// Copies all 42 fields into a non-null robjItem in place. The string fields Folder,
            /// FName and MNCode end up shared with the source, which is fine for strings since they
            /// cannot be modified.
            /// </summary>
            public void Copy(ref zLNPara.ParameterTypes.Connect robjItem) {
                robjItem.Folder          = this.Folder          ;
                robjItem.FName           = this.FName           ;
                robjItem.MNCode          = this.MNCode          ;
                robjItem.DMode           = this.DMode           ;
                robjItem.MScale          = this.MScale          ;
                robjItem.SRCScale        = this.SRCScale        ;
                robjItem.SScale          = this.SScale          ;
                robjItem.GScale          = this.GScale          ;
                robjItem.BScale          = this.BScale          ;
                robjItem.TScale          = this.TScale          ;
                robjItem.PScale          = this.PScale          ;
                robjItem.Span1           = this.Span1           ;
                robjItem.Span2           = this.Span2           ;
                robjItem.Order           = this.Order           ;
                robjItem.VOut            = this.VOut            ;
                robjItem.HOut            = this.HOut            ;
                robjItem.SRCVOut         = this.SRCVOut         ;
                robjItem.SRCHOut         = this.SRCHOut         ;
                robjItem.CSPage          = this.CSPage          ;
                robjItem.PSPage          = this.PSPage          ;
                robjItem.GSPage          = this.GSPage          ;
                robjItem.BSPage          = this.BSPage          ;
                robjItem.PGPage          = this.PGPage          ;
                robjItem.GGPage          = this.GGPage          ;
                robjItem.BGPage          = this.BGPage          ;
                robjItem.BPPage          = this.BPPage          ;
                robjItem.TPPage          = this.TPPage          ;
                robjItem.PTPage          = this.PTPage          ;
                robjItem.PLCount         = this.PLCount         ;
                robjItem.BTCount         = this.BTCount         ;
                robjItem.FillerMark      = this.FillerMark      ;
                robjItem.Filler          = this.Filler          ;
                robjItem.FillerSize      = this.FillerSize      ;
                robjItem.NameList        = this.NameList        ;
                robjItem.ListHTitle      = this.ListHTitle      ;
                robjItem.ListHSize       = this.ListHSize       ;
                robjItem.ListSpace       = this.ListSpace       ;
                robjItem.DCombi          = this.DCombi          ;
                robjItem.Standard        = this.Standard        ;
                robjItem.GSTGirder       = this.GSTGirder       ;
                robjItem.UseCount        = this.UseCount        ;
                robjItem.BTLength        = this.BTLength        ;
            }
            #endregion
        }
    
        }
    }
}
