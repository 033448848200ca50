/*
 * Holds groups of settings as plain field bags. Each group has a constructor that fills in
 * defaults and a Copy method that writes this object's values into a target object that already
 * exists. The copying constructors allocate through the parameterless constructor first and then
 * let the source overwrite those defaults through Copy, so a copy starts fully initialised.
 * MELTENEX_Build and its nested FillerInfo build new lists on copy, so the target gets its own
 * list instances, while string, double and enum fields are assigned directly. Elevation gathers
 * many enum switches, mark strings and numeric limits, and nests an Elevation_List that is copied
 * through the same pattern.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public partial class BuildPattern
            {
                /// <summary>
                /// Writes this pattern's values into robjItem field by field, overwriting what the
                /// target held. Any field of the class not named below keeps the target's previous
                /// value. The target must already exist, because a null robjItem throws on the
                /// first assignment. Values are assigned as they are, so a reference-typed field
                /// would end up shared between source and target rather than duplicated. The ref
                /// modifier is not needed for these field writes, which reach the same object
                /// either way.
                /// </summary>
                public void Copy(ref ParameterTypes.BuildPattern robjItem)
                {
                    // Counting and remark settings come first. The order of the groups does not
                    // change the result, because each assignment is independent of the others.
                    robjItem.CountStyle = this.CountStyle;
                    robjItem.BrcCountStyle = this.BrcCountStyle;
                    robjItem.BrcReverse = this.BrcReverse;
                    robjItem.RemarkCount = this.RemarkCount;

                    // Output and marking settings for parts, copied one to one.
                    robjItem.GosaCom = this.GosaCom;
                    robjItem.GosaInDia = this.GosaInDia;
                    robjItem.BrcGosa = this.BrcGosa;
                    robjItem.CountSecParts = this.CountSecParts;
                    robjItem.GBOwner = this.GBOwner;
                    robjItem.GBChild = this.GBChild;
                    robjItem.BrkBHOutput = this.BrkBHOutput;
                    robjItem.SRCHWEBOutput = this.SRCHWEBOutput;
                    robjItem.BaseOutput = this.BaseOutput;
                    robjItem.BrcRmSheetOutput = this.BrcRmSheetOutput;
                    robjItem.PLWeightHole = this.PLWeightHole;
                    robjItem.AssistLine = this.AssistLine;
                    robjItem.WeldInfo = this.WeldInfo;
                    robjItem.PLBoltMark = this.PLBoltMark;
                    robjItem.ABasePLBoltMark = this.ABasePLBoltMark;

                    // The four Dg-prefixed values are copied as one block.
                    robjItem.DgEdge = this.DgEdge;
                    robjItem.DgSpPosF = this.DgSpPosF;
                    robjItem.DgSizeF = this.DgSizeF;
                    robjItem.DgSizeW = this.DgSizeW;

                    // Each numbered PN variant is its own field. A newly added number needs its
                    // own line here, or the copy will quietly keep the target's old value for it.
                    robjItem.ErrOutput = this.ErrOutput;
                    robjItem.PNCom = this.PNCom;
                    robjItem.PNComCount = this.PNComCount;
                    robjItem.PNComPFlag = this.PNComPFlag;
                    robjItem.PNBGPLF = this.PNBGPLF;
                    robjItem.PNBGPL = this.PNBGPL;
                    robjItem.PNBGPL1 = this.PNBGPL1;
                    robjItem.PNBGPL2 = this.PNBGPL2;
                    robjItem.PNBGPL3 = this.PNBGPL3;
                    robjItem.PNBGPL4 = this.PNBGPL4;
                    robjItem.PNBGPL5 = this.PNBGPL5;
                    robjItem.PNCGPLF = this.PNCGPLF;
                    robjItem.PNCGPL = this.PNCGPL;
                    robjItem.PNCGPL1 = this.PNCGPL1;
                    robjItem.PNCGPL2 = this.PNCGPL2;
                    robjItem.PNPGPLF = this.PNPGPLF;
                    robjItem.PNPGPL = this.PNPGPL;
                    robjItem.PNPGPL1 = this.PNPGPL1;
                    robjItem.PNPGPL2 = this.PNPGPL2;
                    robjItem.PNPGPL3 = this.PNPGPL3;
                    robjItem.PNPGPL4 = this.PNPGPL4;
                    robjItem.PNPGPL5 = this.PNPGPL5;

                    // The Brc-prefixed entries form a separate set from the PN ones above, and
                    // both sets must be copied for the target to match the source.
                    robjItem.BrcPNCom = this.BrcPNCom;
                    robjItem.BrcPNPLF = this.BrcPNPLF;
                    robjItem.BrcPNPL = this.BrcPNPL;
                    robjItem.BrcPNPL1 = this.BrcPNPL1;
                    robjItem.BrcPNPL2 = this.BrcPNPL2;
                    robjItem.BrcPNPL3 = this.BrcPNPL3;
                    robjItem.BrcPNPL4 = this.BrcPNPL4;
                    robjItem.BrcPNPL5 = this.BrcPNPL5;
                    robjItem.BrcPNPL6 = this.BrcPNPL6;
                    robjItem.BrcPNBGPLF = this.BrcPNBGPLF;
                    robjItem.BrcPNBGPL = this.BrcPNBGPL;
                    robjItem.BrcPNTPLF = this.BrcPNTPLF;
                    robjItem.BrcPNTPL = this.BrcPNTPL;
                    robjItem.BrcPNFLGF = this.BrcPNFLGF;
                    robjItem.BrcPNFLG = this.BrcPNFLG;
                    robjItem.BrcPNWEBF = this.BrcPNWEBF;
                    robjItem.BrcPNFLGF = this.BrcPNFLGF;
                    robjItem.BrcPNWEB = this.BrcPNWEB;

                    // PNCSPL1 and PNCSPL2 sit between the BS entries. Their position has no
                    // effect, since each line is independent.
                    robjItem.PNBSPLF = this.PNBSPLF;
                    robjItem.PNBSPL = this.PNBSPL;
                    robjItem.PNCSPL1 = this.PNCSPL1;
                    robjItem.PNCSPL2 = this.PNCSPL2;
                    robjItem.PNBSPL1 = this.PNBSPL1;
                    robjItem.PNBSPL2 = this.PNBSPL2;
                    robjItem.PNBSPL3 = this.PNBSPL3;
                    robjItem.PNBSPL4 = this.PNBSPL4;
                    robjItem.PNBSPL5 = this.PNBSPL5;

                    // Core, roof and wall variants of the BS entry.
                    robjItem.PNBSPLCore = this.PNBSPLCore;
                    robjItem.PNBSPLRoof = this.PNBSPLRoof;
                    robjItem.PNBSPLWall = this.PNBSPLWall;

                    // Several of the remaining entries come as an F-suffixed field followed by its
                    // plain counterpart, and both halves need copying to stay consistent.
                    robjItem.PNFLPLF = this.PNFLPLF;
                    robjItem.PNFLPL = this.PNFLPL;
                    robjItem.PNBrkRibF = this.PNBrkRibF;
                    robjItem.PNBrkRib = this.PNBrkRib;
                    robjItem.PNAddFLGF = this.PNAddFLGF;
                    robjItem.PNAddFLG = this.PNAddFLG;
                    robjItem.PNBzFLPLF = this.PNBzFLPLF;
                    robjItem.PNBzFLPL = this.PNBzFLPL;
                    robjItem.PNJoinPLF = this.PNJoinPLF;
                    robjItem.PNJoinPL = this.PNJoinPL;
                    robjItem.PNSBPLF = this.PNSBPLF;
                    robjItem.PNSBPL = this.PNSBPL;
                    robjItem.PNEleThPLF = this.PNEleThPLF;
                    robjItem.PNEleThPL = this.PNEleThPL;
                    robjItem.PNCorePLF = this.PNCorePLF;
                    robjItem.PNSDFPL = this.PNSDFPL;
                    robjItem.PNSHSPL = this.PNSHSPL;
                    robjItem.PNSPNPL = this.PNSPNPL;
                    robjItem.PNSCPPL = this.PNSCPPL;
                    robjItem.PNSVSPL = this.PNSVSPL;
                    robjItem.PNSBHFPL = this.PNSBHFPL;
                    robjItem.PNSBHWPL = this.PNSBHWPL;

                    // The SRC-prefixed entries are separate fields from the PNS entries just above
                    // and are copied on their own.
                    robjItem.PNSRCCrPLF = this.PNSRCCrPLF;
                    robjItem.PNSRCDFPL = this.PNSRCDFPL;
                    robjItem.PNSRCHSPL = this.PNSRCHSPL;
                    robjItem.PNSRCPNPL = this.PNSRCPNPL;
                    robjItem.PNSRCCPPL = this.PNSRCCPPL;
                    robjItem.PNSRCVSPL = this.PNSRCVSPL;
                    robjItem.PNSRCBHFPL = this.PNSRCBHFPL;
                    robjItem.PNSRCBHWPL = this.PNSRCBHWPL;

                    // PiecePref, PatternPref, PieceFull and PatternFull each come in plain and
                    // 2-suffixed pairs. Copying only one half of a pair would leave the target
                    // mixing old and new values.
                    robjItem.PNSlvPL = this.PNSlvPL;
                    robjItem.PNCovPL = this.PNCovPL;
                    robjItem.PNWeatherPL = this.PNWeatherPL;
                    robjItem.PiecePref = this.PiecePref;
                    robjItem.PiecePref2 = this.PiecePref2;
                    robjItem.PatternPref = this.PatternPref;
                    robjItem.PatternPref2 = this.PatternPref2;
                    robjItem.PieceFull = this.PieceFull;
                    robjItem.PieceFull2 = this.PieceFull2;
                    robjItem.PatternFull = this.PatternFull;
                    robjItem.PatternFull2 = this.PatternFull2;
                    robjItem.PatternCVPL = this.PatternCVPL;
                    robjItem.PNJointSPL = this.PNJointSPL;
                }
            }

            /// <summary>
            /// Groups a list of filler entries with a side limit and a set of QFU_ and Joint_ text
            /// settings. After construction no field is null: the list starts empty, SpPL_SideLimit
            /// starts at 10 and every string starts empty.
            /// </summary>
            public class MELTENEX_Build
            {
                /// <summary>
                /// One filler entry holds a single gap value plus a list of doubles, which may hold
                /// any number of items, including none.
                /// </summary>
                public class FillerInfo
                {
                    public double FillerGap;
                    public List<double> FillerPLT;

                    /// <summary>
                    /// Starts at gap 0 with an empty, non-null list, so Copy can loop over
                    /// FillerPLT without a null check.
                    /// </summary>
                    public FillerInfo()
                    {
                        this.FillerGap = 0;
                        this.FillerPLT = new List<double>();
                    }

                    /// <summary>
                    /// Copies into robjFillerInfo by giving it a fresh list and appending each
                    /// value in order. Because the target no longer shares the source list, later
                    /// changes to either list do not show up in the other. Example: a source with
                    /// gap 5 and values [9, 12] leaves the target at gap 5 with its own [9, 12],
                    /// whatever list it had before.
                    /// </summary>
                    public void Copy(ref zLNPara.ParameterTypes.MELTENEX_Build.FillerInfo robjFillerInfo)
                    {
                        robjFillerInfo.FillerGap = this.FillerGap;
                        // The target gets a new list instead of having its old one cleared, so the
                        // old list object itself is left unchanged.
                        robjFillerInfo.FillerPLT = new List<double>();
                        // The items are doubles, so adding them copies the numbers themselves. An
                        // empty source list gives an empty target list.
                        for (int i = 0; i < this.FillerPLT.Count; i++)
                            robjFillerInfo.FillerPLT.Add(this.FillerPLT[i]);
                    }
                }

                /// <summary>
                /// Each MELTENEX_Build owns its list of FillerInfo, and Copy builds new entries
                /// rather than sharing these.
                /// </summary>
                public List<FillerInfo> Filler;
                public double SpPL_SideLimit;
                /// <summary>
                /// The QFU_ and Joint_ strings start empty, never null, and Copy passes them on by
                /// reference. Strings cannot be changed in place, so this does not link the two
                /// objects.
                /// </summary>
                public string QFU_PedestalPL;
                public string QFU_UpBasePL;
                public string QFU_RibTPL;
                public string QFU_RibPL;
                public string Joint_Filler;
                public string Joint_FLGPL;
                public string Joint_SpT_WEBPL;
                public string Joint_SpT_RibPL;

                /// <summary>
                /// Sets every field to a non-null starting value: an empty filler list, 10 for
                /// SpPL_SideLimit and empty strings for all text fields.
                /// </summary>
                public MELTENEX_Build()
                {
                    this.Filler = new List<FillerInfo>();
                    this.SpPL_SideLimit = 10d;
                    this.QFU_PedestalPL = string.Empty;
                    this.QFU_UpBasePL = string.Empty;
                    this.QFU_RibTPL = string.Empty;
                    this.QFU_RibPL = string.Empty;
                    this.Joint_Filler = string.Empty;
                    this.Joint_FLGPL = string.Empty;
                    this.Joint_SpT_WEBPL = string.Empty;
                    this.Joint_SpT_RibPL = string.Empty;
                }

                /// <summary>
                /// Builds a copy of vobjItem by running the defaults through this() and then
                /// letting vobjItem overwrite every field through Copy. A null vobjItem throws a
                /// NullReferenceException once the defaults are set. The ref modifier does not
                /// change what is copied, because vobjItem is only read.
                /// </summary>
                public MELTENEX_Build(
                    ref zLNPara.ParameterTypes.MELTENEX_Build vobjItem)
                    : this()
                {
                    // In a class, this cannot be passed by ref, so the reference is placed in a
                    // local first. Copy only assigns fields of that object and never reassigns the
                    // local, so the values land on the instance being constructed.
                    zLNPara.ParameterTypes.MELTENEX_Build _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Deep-copies the filler list by building a new FillerInfo for each source entry,
                /// then assigns the double and string fields directly. Example: a source with two
                /// fillers leaves the target with two new FillerInfo objects in the same order.
                /// Each holds its own copy of the matching gap and values, and the target's earlier
                /// list is dropped, not merged.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.MELTENEX_Build robjItem)
                {
                    // The list is replaced rather than appended to. This keeps entries from
                    // doubling when the target already held fillers, for example when it was built
                    // by the copying constructor and then copied into again.
                    robjItem.Filler = new List<FillerInfo>();
                    for (int i = 0; i < this.Filler.Count; i++)
                    {
                        zLNPara.ParameterTypes.MELTENEX_Build.FillerInfo _vobjFillerInfo = this.Filler[i];
                        // A fresh FillerInfo is needed here because FillerInfo.Copy writes into an
                        // existing object and does not allocate one.
                        zLNPara.ParameterTypes.MELTENEX_Build.FillerInfo _robjFillerInfo = new zLNPara.ParameterTypes.MELTENEX_Build.FillerInfo();
                        // Gives the new entry its own list of values, separate from the source
                        // entry's list.
                        _vobjFillerInfo.Copy(ref _robjFillerInfo);
                        robjItem.Filler.Add(_robjFillerInfo);
                    }
                    // The remaining fields do not depend on the list, so it makes no difference
                    // whether they are copied before or after it.
                    robjItem.SpPL_SideLimit = this.SpPL_SideLimit;
                    robjItem.QFU_PedestalPL = this.QFU_PedestalPL;
                    robjItem.QFU_UpBasePL = this.QFU_UpBasePL;
                    robjItem.QFU_RibTPL = this.QFU_RibTPL;
                    robjItem.QFU_RibPL = this.QFU_RibPL;
                    robjItem.Joint_Filler = this.Joint_Filler;
                    robjItem.Joint_FLGPL = this.Joint_FLGPL;
                    robjItem.Joint_SpT_WEBPL = this.Joint_SpT_WEBPL;
                    robjItem.Joint_SpT_RibPL = this.Joint_SpT_RibPL;
                }
            }

            /// <summary>
            /// Numeric and enum settings under the seGS prefix. The parameterless constructor sets
            /// every default, including negative starting values for seGSZDnSpan and seGSZUpSpan.
            /// </summary>
            public class SecondaryGirderSepa
            {
                public double seGSRebar;
                public double seGSZWEB;
                public double seGSZDnSpan;
                public double seGSZUpSpan;
                public double seGSZUpPitch;

                public zLNPara.Enums.SecondaryGirderSepa.seGSArrange seGSArrange;
                public zLNPara.Enums.SecondaryGirderSepa.seGSFirstOBeam seGSFirstOBeam;
                public double seGSSSpan;
                public double seGSSpan;
                public double seGSJSpan;
                public double seGSSpanMin;
                public double seGSOBeam;
                public double seGSOSplice;

                /// <summary>
                /// The first five doubles default to 22, 900, -300, -300 and 300. seGSArrange
                /// starts at Center and seGSFirstOBeam at OFF. The remaining doubles take 200, 600,
                /// 300, 200, 100 and 100 in declaration order.
                /// </summary>
                public SecondaryGirderSepa()
                {
                    this.seGSRebar = 22;
                    this.seGSZWEB = 900;
                    this.seGSZDnSpan = -300;
                    this.seGSZUpSpan = -300;
                    this.seGSZUpPitch = 300;
                    this.seGSArrange = zLNPara.Enums.SecondaryGirderSepa.seGSArrange.Center;
                    this.seGSFirstOBeam = zLNPara.Enums.SecondaryGirderSepa.seGSFirstOBeam.OFF;
                    this.seGSSSpan = 200;
                    this.seGSSpan = 600;
                    this.seGSJSpan = 300;
                    this.seGSSpanMin = 200;
                    this.seGSOBeam = 100;
                    this.seGSOSplice = 100;
                }

                /// <summary>
                /// Runs the defaults, then overwrites every field from vobjItem through Copy, so
                /// the result matches vobjItem field for field. A null vobjItem throws after the
                /// defaults are applied.
                /// </summary>
                public SecondaryGirderSepa(
                    ref zLNPara.ParameterTypes.SecondaryGirderSepa vobjItem)
                    : this()
                {
                    // A local holds this because this cannot be passed by ref inside a class.
                    zLNPara.ParameterTypes.SecondaryGirderSepa _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Assigns all thirteen declared fields to robjItem. Every field is a double or an
                /// enum, so the target shares nothing with this object afterwards.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.SecondaryGirderSepa robjItem)
                {
                    robjItem.seGSRebar = this.seGSRebar;
                    robjItem.seGSZWEB = this.seGSZWEB;
                    robjItem.seGSZDnSpan = this.seGSZDnSpan;
                    robjItem.seGSZUpSpan = this.seGSZUpSpan;
                    robjItem.seGSZUpPitch = this.seGSZUpPitch;

                    robjItem.seGSArrange = this.seGSArrange;
                    robjItem.seGSFirstOBeam = this.seGSFirstOBeam;
                    robjItem.seGSSSpan = this.seGSSSpan;
                    robjItem.seGSSpan = this.seGSSpan;
                    robjItem.seGSJSpan = this.seGSJSpan;
                    robjItem.seGSSpanMin = this.seGSSpanMin;
                    robjItem.seGSOBeam = this.seGSOBeam;
                    robjItem.seGSOSplice = this.seGSOSplice;
                }
            }

            /// <summary>
            /// Enum switches and doubles under the seCH prefix, built the same way as the other
            /// groups: defaults first, then Copy.
            /// </summary>
            public class SecondaryCoreHoop
            {
                public zLNPara.Enums.SecondaryCoreHoop.seCHCrush seCHCrush;
                public zLNPara.Enums.SecondaryCoreHoop.seCHPoint seCHPoint;
                public double seCHUPointUD;
                public double seCHDPointUD;
                public double seCHSSpan;
                public double seCHSpan;
                public double seCHMinSpan;
                public zLNPara.Enums.SecondaryCoreHoop.seCHOType seCHOType;
                public double seCHOBeamFlg;
                public double seCHORebar;

                /// <summary>
                /// Defaults: seCHCrush ON, seCHPoint Framework, seCHUPointUD and seCHDPointUD 0,
                /// seCHSSpan and seCHSpan 150, seCHMinSpan 100, seCHOType Fix, seCHOBeamFlg 50 and
                /// seCHORebar 0.
                /// </summary>
                public SecondaryCoreHoop()
                {
                    this.seCHCrush = zLNPara.Enums.SecondaryCoreHoop.seCHCrush.ON;
                    this.seCHPoint = zLNPara.Enums.SecondaryCoreHoop.seCHPoint.Framework;
                    this.seCHUPointUD = 0;
                    this.seCHDPointUD = 0;
                    this.seCHSSpan = 150;
                    this.seCHSpan = 150;
                    this.seCHMinSpan = 100;
                    this.seCHOType = zLNPara.Enums.SecondaryCoreHoop.seCHOType.Fix;
                    this.seCHOBeamFlg = 50;
                    this.seCHORebar = 0;
                }

                /// <summary>
                /// Applies the defaults and then copies all of vobjItem's values over them. A null
                /// vobjItem throws after the defaults are set.
                /// </summary>
                public SecondaryCoreHoop(
                    ref zLNPara.ParameterTypes.SecondaryCoreHoop vobjItem)
                    : this()
                {
                    zLNPara.ParameterTypes.SecondaryCoreHoop _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Copies all ten fields. Being doubles and enums, none of them stays shared with
                /// the source afterwards.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.SecondaryCoreHoop robjItem)
                {
                    robjItem.seCHCrush = this.seCHCrush;
                    robjItem.seCHPoint = this.seCHPoint;
                    robjItem.seCHUPointUD = this.seCHUPointUD;
                    robjItem.seCHDPointUD = this.seCHDPointUD;
                    robjItem.seCHSSpan = this.seCHSSpan;
                    robjItem.seCHSpan = this.seCHSpan;
                    robjItem.seCHMinSpan = this.seCHMinSpan;
                    robjItem.seCHOType = this.seCHOType;
                    robjItem.seCHOBeamFlg = this.seCHOBeamFlg;
                    robjItem.seCHORebar = this.seCHORebar;
                }
            }

            /// <summary>
            /// Six settings under the seK prefix, built and copied the same way as the other
            /// groups.
            /// </summary>
            public class SecondaryKanzashi
            {
                public zLNPara.Enums.SecondaryKanzashi.seKType seKType;
                public zLNPara.Enums.SecondaryKanzashi.seKLBase seKLBase;
                public double seKSSpan;
                public double seKSpan;
                public double seKOBeam;
                public double seKOSplice;

                /// <summary>
                /// Defaults: seKType All and seKLBase Face, then 100, 2500, 100 and 100 for
                /// seKSSpan, seKSpan, seKOBeam and seKOSplice.
                /// </summary>
                public SecondaryKanzashi()
                {
                    this.seKType = zLNPara.Enums.SecondaryKanzashi.seKType.All;
                    this.seKLBase = zLNPara.Enums.SecondaryKanzashi.seKLBase.Face;
                    this.seKSSpan = 100;
                    this.seKSpan = 2500;
                    this.seKOBeam = 100;
                    this.seKOSplice = 100;
                }

                public SecondaryKanzashi(
                    ref zLNPara.ParameterTypes.SecondaryKanzashi vobjItem)
                    : this()
                {
                    zLNPara.ParameterTypes.SecondaryKanzashi _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Copies all six fields by value.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.SecondaryKanzashi robjItem)
                {
                    robjItem.seKType = this.seKType;
                    robjItem.seKLBase = this.seKLBase;
                    robjItem.seKSSpan = this.seKSSpan;
                    robjItem.seKSpan = this.seKSpan;
                    robjItem.seKOBeam = this.seKOBeam;
                    robjItem.seKOSplice = this.seKOSplice;
                }
            }

            /// <summary>
            /// Mark settings mixing enums, one double and several strings. Its two copying
            /// constructors reach the same field values by different routes.
            /// </summary>
            public class Mark
            {
                public zLNPara.Enums.Mark.DTitle DTitle;
                public zLNPara.Enums.Mark.MStyle MStyle;
                public string NFile;
                public double NAngle;
                public string NNorth;
                public string NWest;
                public string NSouth;
                public string NEast;
                public zLNPara.Enums.Mark.NType NType;
                public string NFFile;
                public zLNPara.Enums.Mark.NameStyle NameStyle;
                public zLNPara.Enums.Mark.Asp Asp;
                public zLNPara.Enums.Mark.AspType AspType;
                public zLNPara.Enums.Mark.JStyle JStyle;
                public zLNPara.Enums.Mark.JBolt JBolt;
                public string JPSymbol;
                public string BsSteel;
                public zLNPara.Enums.Mark.SecFlag SecFlag;
                public string PtMark;

                /// <summary>
                /// Every string starts non-null. NNorth, NWest, NSouth and NEast get "2", "3", "4"
                /// and "1", and the other marks get the fixed texts below or empty strings.
                /// </summary>
                public Mark()
                {
                    this.DTitle = zLNPara.Enums.Mark.DTitle.Pic;
                    this.MStyle = zLNPara.Enums.Mark.MStyle.Pic;
                    this.NFile = "";
                    this.NAngle = 0;
                    this.NNorth = "2";
                    this.NWest = "3";
                    this.NSouth = "4";
                    this.NEast = "1";
                    this.NType = zLNPara.Enums.Mark.NType.YES;
                    this.NFFile = "";
                    this.NameStyle = zLNPara.Enums.Mark.NameStyle.OFF;
                    this.Asp = zLNPara.Enums.Mark.Asp.None;
                    this.AspType = zLNPara.Enums.Mark.AspType.Key;
                    this.JStyle = zLNPara.Enums.Mark.JStyle.LCir;
                    this.JBolt = zLNPara.Enums.Mark.JBolt.Mas;
                    this.JPSymbol = "@";
                    this.BsSteel = "STL";
                    this.SecFlag = zLNPara.Enums.Mark.SecFlag.ArcON;
                    this.PtMark = "<#1>";
                }

                /// <summary>
                /// Assigns each of the nineteen fields straight from vobjItem without running the
                /// defaults first. The result is the same as with the ref overload, which applies
                /// the defaults and then calls Copy. A null vobjItem throws on the first read.
                /// SecFlag is assigned before BsSteel here, unlike in Copy, which has no effect
                /// because each field is independent.
                /// </summary>
                public Mark(
                    zLNPara.ParameterTypes.Mark vobjItem)
                {
                    this.DTitle = vobjItem.DTitle;
                    this.MStyle = vobjItem.MStyle;
                    this.NFile = vobjItem.NFile;
                    this.NAngle = vobjItem.NAngle;
                    this.NNorth = vobjItem.NNorth;
                    this.NWest = vobjItem.NWest;
                    this.NSouth = vobjItem.NSouth;
                    this.NEast = vobjItem.NEast;
                    this.NType = vobjItem.NType;
                    this.NFFile = vobjItem.NFFile;
                    this.NameStyle = vobjItem.NameStyle;
                    this.Asp = vobjItem.Asp;
                    this.AspType = vobjItem.AspType;
                    this.JStyle = vobjItem.JStyle;
                    this.JBolt = vobjItem.JBolt;
                    this.JPSymbol = vobjItem.JPSymbol;
                    this.SecFlag = vobjItem.SecFlag;
                    this.BsSteel = vobjItem.BsSteel;
                    this.PtMark = vobjItem.PtMark;
                }

                /// <summary>
                /// Runs the parameterless defaults, and then Copy overwrites all of them, because
                /// Copy writes every field the class declares.
                /// </summary>
                public Mark(
                    ref zLNPara.ParameterTypes.Mark vobjItem)
                    : this()
                {
                    // this cannot be passed by ref in a class, so a local reference to the new
                    // instance is passed instead.
                    zLNPara.ParameterTypes.Mark _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Writes all nineteen fields into robjItem. The strings end up as shared
                /// references, but strings cannot be modified in place, so neither object can alter
                /// the other's text through them.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.Mark robjItem)
                {
                    robjItem.DTitle = this.DTitle;
                    robjItem.MStyle = this.MStyle;
                    robjItem.NFile = this.NFile;
                    robjItem.NAngle = this.NAngle;
                    robjItem.NNorth = this.NNorth;
                    robjItem.NWest = this.NWest;
                    robjItem.NSouth = this.NSouth;
                    robjItem.NEast = this.NEast;
                    robjItem.NType = this.NType;
                    robjItem.NFFile = this.NFFile;
                    robjItem.NameStyle = this.NameStyle;
                    robjItem.Asp = this.Asp;
                    robjItem.AspType = this.AspType;
                    robjItem.JStyle = this.JStyle;
                    robjItem.JBolt = this.JBolt;
                    robjItem.JPSymbol = this.JPSymbol;
                    robjItem.BsSteel = this.BsSteel;
                    robjItem.SecFlag = this.SecFlag;
                    robjItem.PtMark = this.PtMark;
                }
            }

            /// <summary>
            /// Serializable holder for a single LPos setting that defaults to Off. It uses the same
            /// construction pattern as the other types: defaults first, then Copy.
            /// </summary>
            [Serializable()]
            public class Elevation_List : Geometry.IDLCopy<ParameterTypes.Elevation_List>
            {
                public zLNPara.Enums.Elevation.LPos LPos;

                public Elevation_List()
                {
                    this.LPos = zLNPara.Enums.Elevation.LPos.Off;
                }

                /// <summary>
                /// Starts from the Off default, then takes vobjItem's LPos through Copy. A null
                /// vobjItem throws.
                /// </summary>
                public Elevation_List(
                    ref zLNPara.ParameterTypes.Elevation_List vobjItem)
                    : this()
                {
                    zLNPara.ParameterTypes.Elevation_List _this = this;
                    vobjItem.Copy(ref _this);
                }

                /// <summary>
                /// Copies the single LPos value. It is an enum, so the target holds its own copy.
                /// </summary>
                public void Copy(ref zLNPara.ParameterTypes.Elevation_List robjItem)
                {
                    robjItem.LPos = this.LPos;
                }
            }

            public partial class Elevation : Geometry.IDLCopy<zLNPara.ParameterTypes.Elevation>
            {
                /// <summary>
                /// The fields fall into strings (folder, name, code and mark texts), doubles
                /// (scale, spans and limits) and enum switches, with List holding a nested
                /// Elevation_List.
                /// </summary>
                public string Folder;
                public string FName;
                public string MNCode;
                public double MScale;
                public zLNPara.Enums.Common.Color Color;
                public double Span1;
                public double Span2;
                public zLNPara.Enums.Elevation.FLine FLine;
                public zLNPara.Enums.Elevation.FlNamePos FlNamePos;
                public zLNPara.Enums.Elevation.KPFit KPFit;
                public double PVLimit;
                public double PVLimitBk;
                public double PVLimitLF;
                public double PVLimitRG;
                public zLNPara.Enums.Elevation.PVLimitParts PVLimitParts;
                public zLNPara.Enums.Elevation.ODia ODia;
                public zLNPara.Enums.Elevation.IDia IDia;
                public zLNPara.Enums.Elevation.PLThick PLThick;
                public zLNPara.Enums.Elevation.CPLineFlg CPLineFlg;
                public zLNPara.Enums.Elevation.GBLineFlg GBLineFlg;
                public zLNPara.Enums.Elevation.BMCut BMCut;
                public zLNPara.Enums.Elevation.BMFit BMFit;
                public zLNPara.Enums.Elevation.GBud GBud;
                public zLNPara.Enums.Elevation.PBase PBase;
                public zLNPara.Enums.Elevation.CCPos CCPos;
                public double PosLimit;
                public zLNPara.Enums.Elevation.PCDim PCDim;
                public zLNPara.Enums.Elevation.GJCBasis GJCBasis;
                public zLNPara.Enums.Elevation.GJGBasis GJGBasis;
                public zLNPara.Enums.Elevation.CTopDim CTopDim;
                public zLNPara.Enums.Elevation.Slope Slope;
                public zLNPara.Enums.Elevation.CPWidthDim CPWidthDim;
                public zLNPara.Enums.Elevation.SDelta SDelta;
                public zLNPara.Enums.Elevation.SDPropo SDPropo;
                public zLNPara.Enums.Elevation.Numfigure Numfigure;
                public zLNPara.Enums.Elevation.NumPoint NumPoint;
                public zLNPara.Enums.Elevation.SDPoint SDPoint;
                public zLNPara.Enums.Elevation.SCTop SCTop;
                public string CMark;
                public zLNPara.Enums.Elevation.CMarkAsp CMarkAsp;
                public string PMark;
                public zLNPara.Enums.Elevation.PMarkAsp PMarkAsp;
                public string BrMark;
                public string BsBrMark;
                public string BrcJoint;
                public string GMark;
                public string SMark;
                public string BMark;
                public zLNPara.Enums.Elevation.BaseDim BaseDim;
                public zLNPara.Enums.Elevation.ABasePL ABasePL;
                public zLNPara.Enums.Elevation.GBPat GBPat;
                public string GBJoint;
                public zLNPara.Enums.Elevation.GBSJoint GBSJoint;
                public zLNPara.Enums.Elevation.CPJointDim CPJointDim;
                public zLNPara.Enums.Elevation.CombiFillerDim CombiFillerDim;
                public zLNPara.Enums.Elevation.SecDimBasis SecDimBasis;
                public zLNPara.Enums.Elevation.SecSleeve SecSleeve;
                public zLNPara.Enums.Elevation.SecSepa SecSepa;
                public zLNPara.Enums.Elevation.SecRBz SecRBz;
                public zLNPara.Enums.Elevation.SecCovPL SecCovPL;
                public zLNPara.Enums.Elevation.SecLife SecLife;
                public zLNPara.Enums.Elevation.SecHangPiece SecHangPiece;
                public zLNPara.Enums.Elevation.SecNetHook SecNetHook;
                public zLNPara.Enums.Elevation.SecTempPiece SecTempPiece;
                public zLNPara.Enums.Elevation.SecWeatherboard SecWeatherboard;
                public zLNPara.Enums.Elevation.SecStudBeam SecStudBeam;
                public zLNPara.Enums.Elevation.SecSpShp SecSpShp;
                public zLNPara.Enums.Elevation.SecHoleSet SecHoleSet;
                public zLNPara.Enums.Elevation.SecRebarHole SecRebarHole;
                public zLNPara.Enums.Elevation.SecHoopHole SecHoopHole;
                public zLNPara.Enums.Elevation.SecKanzashi SecKanzashi;
                public zLNPara.Enums.Elevation.SecHighstage SecHighstage;
                public zLNPara.Enums.Elevation.SRCMortar SRCMortar;
                public zLNPara.Enums.Elevation.BrcParts BrcParts;
                public string BrcMark;
                public zLNPara.Enums.Elevation.BrcDim BrcDim;
                public zLNPara.Enums.Elevation.FBrcPos FBrcPos;
                public zLNPara.Enums.Elevation.BrcDPropo BrcDPropo;
                public double BrcBPCirc;
                public zLNPara.Enums.Elevation.BrcSeetUD BrcSeetUD;
                public zLNPara.Enums.Elevation.BrcSeetPat BrcSeetPat;
                public zLNPara.Enums.Elevation.DbcPiece DbcPiece;
                public string PuBzMark;
                public zLNPara.Enums.Elevation.PuPiece PuPiece;
                public zLNPara.ParameterTypes.Elevation_List List;

                /// <summary>
                /// Sets every field, so no string and no nested List is null after construction.
                /// The four PVLimit values and PosLimit all start at 500, MScale at 100, and both
                /// spans at 30.
                /// </summary>
                public Elevation()
                {
                    this.Folder = "";
                    // FName's default is read from the zR4Language.Res class instead of a literal,
                    // so it follows whatever that class returns.
                    this.FName = zR4Language.Res.軸組_ID15489;
                    this.MNCode = "#2-#3-#4";
                    this.MScale = 100;
                    this.Color = zLNPara.Enums.Common.Color.OFF;
                    this.Span1 = 30;
                    this.Span2 = 30;
                    this.FLine = zLNPara.Enums.Elevation.FLine.Measure;
                    this.FlNamePos = zLNPara.Enums.Elevation.FlNamePos.OUT;
                    this.KPFit = zLNPara.Enums.Elevation.KPFit.OFF;
                    this.PVLimit = 500;
                    this.PVLimitBk = 500;
                    this.PVLimitLF = 500;
                    this.PVLimitRG = 500;
                    this.PVLimitParts = zLNPara.Enums.Elevation.PVLimitParts.Elev;
                    this.ODia = zLNPara.Enums.Elevation.ODia.Board;
                    this.IDia = zLNPara.Enums.Elevation.IDia.Line;
                    this.PLThick = zLNPara.Enums.Elevation.PLThick.ON;
                    this.CPLineFlg = zLNPara.Enums.Elevation.CPLineFlg.OFF;
                    this.GBLineFlg = zLNPara.Enums.Elevation.GBLineFlg.OFF;
                    this.BMCut = zLNPara.Enums.Elevation.BMCut.ON;
                    this.BMFit = zLNPara.Enums.Elevation.BMFit.OFF;
                    this.GBud = zLNPara.Enums.Elevation.GBud.OFF;
                    this.PBase = zLNPara.Enums.Elevation.PBase.ON;
                    this.CCPos = zLNPara.Enums.Elevation.CCPos.Center;
                    this.PosLimit = 500;
                    this.PCDim = zLNPara.Enums.Elevation.PCDim.OUT;
                    this.GJCBasis = zLNPara.Enums.Elevation.GJCBasis.Line;
                    this.GJGBasis = zLNPara.Enums.Elevation.GJGBasis.Line;
                    this.CTopDim = zLNPara.Enums.Elevation.CTopDim.Center;
                    this.Slope = zLNPara.Enums.Elevation.Slope.Beam;
                    this.CPWidthDim = zLNPara.Enums.Elevation.CPWidthDim.None;
                    this.SDelta = zLNPara.Enums.Elevation.SDelta.Beam;
                    this.SDPropo = zLNPara.Enums.Elevation.SDPropo.ON;
                    this.Numfigure = zLNPara.Enums.Elevation.Numfigure.Ten;
                    this.NumPoint = zLNPara.Enums.Elevation.NumPoint.One;
                    this.SDPoint = zLNPara.Enums.Elevation.SDPoint.None;
                    this.SCTop = zLNPara.Enums.Elevation.SCTop.Center;
                    this.CMark = "#1";
                    this.CMarkAsp = zLNPara.Enums.Elevation.CMarkAsp.Level;
                    this.PMark = "#1";
                    this.PMarkAsp = zLNPara.Enums.Elevation.PMarkAsp.Level;
                    this.BrMark = "";
                    this.BsBrMark = string.Empty;
                    this.BrcJoint = "#1";
                    this.GMark = "#1";
                    this.SMark = "#1";
                    this.BMark = "#1";
                    this.BaseDim = zLNPara.Enums.Elevation.BaseDim.ON;
                    this.ABasePL = zLNPara.Enums.Elevation.ABasePL.ON;
                    this.GBPat = zLNPara.Enums.Elevation.GBPat.OFF;
                    this.GBJoint = "#1";
                    this.GBSJoint = zLNPara.Enums.Elevation.GBSJoint.Detail;
                    this.CPJointDim = zLNPara.Enums.Elevation.CPJointDim.ON;
                    this.CombiFillerDim = zLNPara.Enums.Elevation.CombiFillerDim.OFF;
                    this.SecDimBasis = zLNPara.Enums.Elevation.SecDimBasis.ColC;
                    this.SecSleeve = zLNPara.Enums.Elevation.SecSleeve.Sleeve;
                    this.SecSepa = zLNPara.Enums.Elevation.SecSepa.None;
                    this.SecRBz = zLNPara.Enums.Elevation.SecRBz.ON;
                    this.SecCovPL = zLNPara.Enums.Elevation.SecCovPL.ON;
                    this.SecLife = zLNPara.Enums.Elevation.SecLife.Piece;
                    this.SecHangPiece = zLNPara.Enums.Elevation.SecHangPiece.Piece;
                    this.SecNetHook = zLNPara.Enums.Elevation.SecNetHook.Piece;
                    this.SecTempPiece = zLNPara.Enums.Elevation.SecTempPiece.Piece;
                    this.SecWeatherboard = zLNPara.Enums.Elevation.SecWeatherboard.Parts;
                    this.SecStudBeam = zLNPara.Enums.Elevation.SecStudBeam.Parts;
                    this.SecSpShp = zLNPara.Enums.Elevation.SecSpShp.Parts;
                    this.SecHoleSet = zLNPara.Enums.Elevation.SecHoleSet.Parts;
                    this.SecRebarHole = zLNPara.Enums.Elevation.SecRebarHole.ON;
                    this.SecHoopHole = zLNPara.Enums.Elevation.SecHoopHole.ON;
                    this.SecKanzashi = zLNPara.Enums.Elevation.SecKanzashi.Parts;
                    this.SecHighstage = zLNPara.Enums.Elevation.SecHighstage.Piece;
                    this.SRCMortar = zLNPara.Enums.Elevation.SRCMortar.OFF;
                    this.BrcParts = zLNPara.Enums.Elevation.BrcParts.Detail;
                    this.BrcMark = "#1";
                    this.BrcDim = zLNPara.Enums.Elevation.BrcDim.ON;
                    this.FBrcPos = zLNPara.Enums.Elevation.FBrcPos.ON;
                    this.BrcDPropo = zLNPara.Enums.Elevation.BrcDPropo.Size;
                    this.BrcBPCirc = 0;
                    this.BrcSeetUD = zLNPara.Enums.Elevation.BrcSeetUD.ON;
                    this.BrcSeetPat = zLNPara.Enums.Elevation.BrcSeetPat.ON;
                    this.DbcPiece = zLNPara.Enums.Elevation.DbcPiece.Piece;
                    this.PuBzMark = "#1";
                    this.PuPiece = zLNPara.Enums.Elevation.PuPiece.MainBuildSize;

                    // Each Elevation gets its own Elevation_List instance, so List is never null
                    // and is not shared between new objects.
                    this.List = new Elevation_List();
                }

                /// <summary>
                /// Applies the defaults first, then vobjItem's Copy overwrites them with vobjItem's
                /// values. A null vobjItem throws after the defaults are set.
                /// </summary>
                public Elevation(
                    ref zLNPara.ParameterTypes.Elevation vobjItem)
                    : this()
                {
                    // The local is needed because this cannot be passed by ref from a class
                    // constructor.
                    zLNPara.ParameterTypes.Elevation _this = this;
                    vobjItem.Copy(ref _this);
                }
            }
        }
    }
}
