/*
 * Defines the small value types that BuildCore's parameters are built from (sixteen named rank
 * presets, hole records and material-ID records) and a Copy that writes a BuildCore's fields into
 * an existing target. StandardRank's string constructor fills nine integers from a fixed switch
 * table. Its copy constructors start from the all-zero default and then let the source's Copy
 * overwrite the new object. BuildCore.Copy uses that pattern for every StdRank_* field and gives
 * each list field its own new List, so the target does not share a rank object or a list with the
 * source. Most other fields are assigned directly.
 */
using System.Collections.Generic;
using Geometry;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            #region BuildCore

            public partial class BuildCore : IDLCopy<BuildCore>
            {

                #region Class

                /// <summary>
                /// Plain int record with a size/value pair for each Lim, Up1 and Up2 row of the
                /// IDia, ODia, Sti and Side groups, plus four single values. Being a struct, it is
                /// copied whole on every assignment or by-value pass.
                /// </summary>
                public struct StandardRankInfo
                {
                    public int IDia_SizeLim, IDia_Lim;
                    public int IDia_SizeUp1, IDia_Up1, IDia_SizeUp2, IDia_Up2;
                    public int ODia_SizeLim, ODia_Lim;
                    public int ODia_SizeUp1, ODia_Up1, ODia_SizeUp2, ODia_Up2;
                    public int Sti_SizeLim, Sti_Lim;
                    public int Sti_SizeUp1, Sti_Up1, Sti_SizeUp2, Sti_Up2;
                    public int Side_SizeLim, Side_Lim;
                    public int Side_SizeUp1, Side_Up1, Side_SizeUp2, Side_Up2;
                    /// <summary>
                    /// Unlike the twelve group rows above, these four have no size partner,
                    /// matching the Colu and Pipe rank presets, which leave Size at 0.
                    /// </summary>
                    public int Colu_OFF, Colu_ON, Pipe_OFF, Pipe_ON;
                }

                /// <summary>
                /// A class, so plain assignment shares one instance. That is why BuildCore.Copy
                /// builds a new StandardRank for each rank field instead of assigning it.
                /// </summary>
                public class StandardRank
                {
                    /// <summary>
                    /// The presets set this to 40 for Lim keys, 45 for Up1 keys and 50 for Up2
                    /// keys. It stays 0 for the Colu and Pipe keys and for the parameterless
                    /// constructor.
                    /// </summary>
                    public int Size;
                    /// <summary>
                    /// Declared out of numeric order, and Copy and Comp walk the fields in this
                    /// same order. In every preset below, Rank7 equals Rank3 and Rank8 equals
                    /// Rank4.
                    /// </summary>
                    public int Rank1, Rank2, Rank3, Rank7, Rank4, Rank8, Rank5, Rank6;

                    /// <summary>
                    /// Gives an all-zero rank. Both copy constructors chain here, so the target
                    /// starts zeroed before Copy overwrites all nine fields.
                    /// </summary>
                    public StandardRank()
                    {
                        this.Size = 0;
                        this.Rank1 = 0;
                        this.Rank2 = 0;
                        this.Rank3 = 0;
                        this.Rank7 = 0;
                        this.Rank4 = 0;
                        this.Rank8 = 0;
                        this.Rank5 = 0;
                        this.Rank6 = 0;
                    }
                    /// <summary>
                    /// Picks a preset by exact, case-sensitive key match. A key that matches no
                    /// case, including null, falls through the switch with no error and leaves
                    /// every field at its zero default. This constructor does not chain to the
                    /// parameterless one and relies on C# zero-initialising the fields instead.
                    /// </summary>
                    public StandardRank(string vstrKey)
                    {
                        switch (vstrKey)
                        {
                            // Example: new StandardRank("StdRank_IDiaLim") yields Size 40, Rank1
                            // 1, Rank2 23, Rank3 and Rank7 23, Rank4 and Rank8 18, Rank5 203 and
                            // Rank6 71.
                            case "StdRank_IDiaLim":
                                this.Size = 40;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 23;
                                this.Rank7 = 23;
                                this.Rank4 = 18;
                                this.Rank8 = 18;
                                this.Rank5 = 203;
                                this.Rank6 = 71;
                                break;

                            // Compared with the IDia Lim row, Up1 lowers Rank3/Rank7 from 23 to 8
                            // and sets Rank4, Rank8 and Rank5 to 201. Rank1, Rank2 and Rank6 are
                            // unchanged.
                            case "StdRank_IDiaUp1":
                                this.Size = 45;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;

                            // Identical to the Up1 row except Size, which is 50 instead of 45.
                            case "StdRank_IDiaUp2":
                                this.Size = 50;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;

                            // Every ODia row shares Rank1 22, Rank2 24, Rank4/Rank8 202, Rank5 204
                            // and Rank6 72.
                            case "StdRank_ODiaLim":
                                this.Size = 40;
                                this.Rank1 = 22;
                                this.Rank2 = 24;
                                this.Rank3 = 24;
                                this.Rank7 = 24;
                                this.Rank4 = 202;
                                this.Rank8 = 202;
                                this.Rank5 = 204;
                                this.Rank6 = 72;
                                break;

                            // Apart from Size, ODia Up1 and Up2 differ from the ODia Lim row only
                            // in Rank3/Rank7, which drop from 24 to 9.
                            case "StdRank_ODiaUp1":
                                this.Size = 45;
                                this.Rank1 = 22;
                                this.Rank2 = 24;
                                this.Rank3 = 9;
                                this.Rank7 = 9;
                                this.Rank4 = 202;
                                this.Rank8 = 202;
                                this.Rank5 = 204;
                                this.Rank6 = 72;
                                break;

                            case "StdRank_ODiaUp2":
                                this.Size = 50;
                                this.Rank1 = 22;
                                this.Rank2 = 24;
                                this.Rank3 = 9;
                                this.Rank7 = 9;
                                this.Rank4 = 202;
                                this.Rank8 = 202;
                                this.Rank5 = 204;
                                this.Rank6 = 72;
                                break;

                            // The Sti rows repeat the IDia Lim, Up1 and Up2 values exactly. They
                            // are separate cases, so editing one group's numbers does not change
                            // the other's.
                            case "StdRank_StiLim":
                                this.Size = 40;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 23;
                                this.Rank7 = 23;
                                this.Rank4 = 18;
                                this.Rank8 = 18;
                                this.Rank5 = 203;
                                this.Rank6 = 71;
                                break;

                            case "StdRank_StiUp1":
                                this.Size = 45;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;

                            case "StdRank_StiUp2":
                                this.Size = 50;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;

                            // The Side rows also copy the IDia values case for case, so the IDia,
                            // Sti and Side presets currently build equal ranks for the same
                            // suffix.
                            case "StdRank_SideLim":
                                this.Size = 40;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 23;
                                this.Rank7 = 23;
                                this.Rank4 = 18;
                                this.Rank8 = 18;
                                this.Rank5 = 203;
                                this.Rank6 = 71;
                                break;

                            case "StdRank_SideUp1":
                                this.Size = 45;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;
                            case "StdRank_SideUp2":
                                this.Size = 50;
                                this.Rank1 = 1;
                                this.Rank2 = 23;
                                this.Rank3 = 8;
                                this.Rank7 = 8;
                                this.Rank4 = 201;
                                this.Rank8 = 201;
                                this.Rank5 = 201;
                                this.Rank6 = 71;
                                break;

                            // From here on the presets keep Size at 0.
                            case "StdRank_ColuOFF":
                                this.Size = 0;
                                this.Rank1 = 61;
                                this.Rank2 = 60;
                                this.Rank3 = 311;
                                this.Rank7 = 311;
                                this.Rank4 = 351;
                                this.Rank8 = 351;
                                this.Rank5 = 351;
                                this.Rank6 = 377;
                                break;

                            // Shares only Rank2 60 with ColuOFF. Rank1, Rank3/Rank7,
                            // Rank4/Rank8/Rank5 and Rank6 all take different values.
                            case "StdRank_ColuON":
                                this.Size = 0;
                                this.Rank1 = 207;
                                this.Rank2 = 60;
                                this.Rank3 = 208;
                                this.Rank7 = 208;
                                this.Rank4 = 285;
                                this.Rank8 = 285;
                                this.Rank5 = 285;
                                this.Rank6 = 287;
                                break;

                            // PipeOFF and PipeON share only Rank1 30. Every other rank value
                            // differs between the two.
                            case "StdRank_PipeOFF":
                                this.Size = 0;
                                this.Rank1 = 30;
                                this.Rank2 = 36;
                                this.Rank3 = 36;
                                this.Rank7 = 36;
                                this.Rank4 = 314;
                                this.Rank8 = 314;
                                this.Rank5 = 316;
                                this.Rank6 = 318;
                                break;

                            case "StdRank_PipeON":
                                this.Size = 0;
                                this.Rank1 = 30;
                                this.Rank2 = 313;
                                this.Rank3 = 313;
                                this.Rank7 = 313;
                                this.Rank4 = 315;
                                this.Rank8 = 315;
                                this.Rank5 = 317;
                                this.Rank6 = 319;
                                break;
                        }
                    }
                    #region 複製
                    /// <summary>
                    /// The local objThis is needed because this cannot be passed by ref inside a
                    /// class. A null source throws NullReferenceException at the Copy call.
                    /// </summary>
                    public StandardRank(StandardRank vobjItem) : this() { StandardRank objThis = this; vobjItem.Copy(ref objThis); }
                    /// <summary>
                    /// Same effect as the overload above. It lets callers such as BuildCore.Copy
                    /// pass a field by ref; since Copy never reassigns the reference, the ref
                    /// changes nothing for the caller.
                    /// </summary>
                    public StandardRank(ref StandardRank vobjItem) : this() { StandardRank objThis = this; vobjItem.Copy(ref objThis); }

                    /// <summary>
                    /// Overwrites all nine fields of the target with this object's values. The
                    /// target reference is only read, never replaced, so the caller's variable
                    /// still points at the same object afterwards. A null target throws
                    /// NullReferenceException.
                    /// </summary>
                    public void Copy(ref StandardRank robjStandardRank)
                    {
                        robjStandardRank.Size = this.Size;
                        robjStandardRank.Rank1 = this.Rank1;
                        robjStandardRank.Rank2 = this.Rank2;
                        robjStandardRank.Rank3 = this.Rank3;
                        robjStandardRank.Rank7 = this.Rank7;
                        robjStandardRank.Rank4 = this.Rank4;
                        robjStandardRank.Rank8 = this.Rank8;
                        robjStandardRank.Rank5 = this.Rank5;
                        robjStandardRank.Rank6 = this.Rank6;
                    }
                    #endregion

                    #region 比較
                    /// <summary>
                    /// Value comparison over the same nine fields Copy writes, returning false at
                    /// the first mismatch. A null argument throws rather than returning false. The
                    /// class does not override Equals or ==, so those still compare references.
                    /// </summary>
                    public bool Comp(StandardRank vobjStandardRank)
                    {
                        if (this.Size != vobjStandardRank.Size) return false;

                        if (this.Rank1 != vobjStandardRank.Rank1) return false;
                        if (this.Rank2 != vobjStandardRank.Rank2) return false;
                        if (this.Rank3 != vobjStandardRank.Rank3) return false;
                        if (this.Rank7 != vobjStandardRank.Rank7) return false;
                        if (this.Rank4 != vobjStandardRank.Rank4) return false;
                        if (this.Rank8 != vobjStandardRank.Rank8) return false;
                        if (this.Rank5 != vobjStandardRank.Rank5) return false;
                        if (this.Rank6 != vobjStandardRank.Rank6) return false;

                        return true;
                    }
                    #endregion
                }

                /// <summary>
                /// A struct, so the new List&lt;BuildCPHole&gt; copies made in Copy duplicate each
                /// hole's values and the two BuildCore objects hold independent hole entries.
                /// </summary>
                public struct BuildCPHole
                {
                    public double Size;
                    public double HoleMid;
                    public double HoleEdge;
                    public double HoleEdgePos;
                    public int GalHoleFlg;
                    public double GalHoleMid;
                    public double GalHoleEdge;
                    public double GalHoleEdgePos;
                }

                /// <summary>
                /// Seven material IDs kept together as one value. CRZaiList stores these, so
                /// copying the list also duplicates the IDs.
                /// </summary>
                public struct ZaiParams
                {
                    public int ColumnID, ODiaID, IDiaID, SideID, TubeIDiaID, TubeNoIDiaID, StiID;
                }
                #endregion

                #region 複製
                /// <summary>
                /// Fills an already-existing robjItem from this object; a null target throws on the
                /// first assignment. List fields become new List instances holding the same
                /// elements, and StdRank_* and scallop fields are rebuilt with new. All other
                /// fields are assigned directly, so a reference-typed field among them would end up
                /// shared. robjItem is never reassigned, so the caller keeps its own reference.
                /// </summary>
                public void Copy(ref BuildCore robjItem)
                {
                    robjItem.CRCrush = this.CRCrush;
                    robjItem.CRCrushLimit = this.CRCrushLimit;
                    robjItem.CRCrushPos = this.CRCrushPos;
                    robjItem.CRHShape = this.CRHShape;
                    robjItem.CRHMode = this.CRHMode;
                    robjItem.CRHExp = this.CRHExp;
                    robjItem.CRPShape = this.CRPShape;
                    robjItem.CRPODShape = this.CRPODShape;
                    robjItem.ODBBox = this.ODBBox;
                    robjItem.CRSlopAngLine = this.CRSlopAngLine;
                    robjItem.DiaFTLimit = this.DiaFTLimit;
                    robjItem.IDBSLimit = this.IDBSLimit;
                    robjItem.StfBmLimit = this.StfBmLimit;
                    robjItem.StfBmLimitW = this.StfBmLimitW;
                    robjItem.CRThEdge = this.CRThEdge;
                    robjItem.CRThEdgeStyle = this.CRThEdgeStyle;
                    robjItem.CRZai = this.CRZai;
                    robjItem.CRZaiMax = this.CRZaiMax;
                    // A new list over the same contents, so later adds or removes on either
                    // object's list do not affect the other. The List constructor throws
                    // ArgumentNullException if CRZaiList is null.
                    robjItem.CRZaiList = new List<ZaiParams>(this.CRZaiList);
                    robjItem.ODZai1 = this.ODZai1;
                    robjItem.ODZaiLimit1 = this.ODZaiLimit1;
                    robjItem.ODZaiID1 = this.ODZaiID1;
                    robjItem.ODZai2 = this.ODZai2;
                    robjItem.ODZaiLimit2 = this.ODZaiLimit2;
                    robjItem.ODZaiID2 = this.ODZaiID2;
                    robjItem.IDZai1 = this.IDZai1;
                    robjItem.IDZaiLimit1 = this.IDZaiLimit1;
                    robjItem.IDZaiID1 = this.IDZaiID1;
                    robjItem.IDZai2 = this.IDZai2;
                    robjItem.IDZaiLimit2 = this.IDZaiLimit2;
                    robjItem.IDZaiID2 = this.IDZaiID2;
                    robjItem.StiZai1 = this.StiZai1;
                    robjItem.StiZaiLimit1 = this.StiZaiLimit1;
                    robjItem.StiZaiID1 = this.StiZaiID1;
                    robjItem.StiZai2 = this.StiZai2;
                    robjItem.StiZaiLimit2 = this.StiZaiLimit2;
                    robjItem.StiZaiID2 = this.StiZaiID2;
                    // Each rank goes through the ref copy constructor so the target gets its own
                    // StandardRank. A null source field throws NullReferenceException inside that
                    // constructor.
                    robjItem.StdRank_IDiaLim = new StandardRank(ref this.StdRank_IDiaLim);
                    robjItem.StdRank_IDiaUp1 = new StandardRank(ref this.StdRank_IDiaUp1);
                    robjItem.StdRank_IDiaUp2 = new StandardRank(ref this.StdRank_IDiaUp2);
                    robjItem.StdRank_ODiaLim = new StandardRank(ref this.StdRank_ODiaLim);
                    robjItem.StdRank_ODiaUp1 = new StandardRank(ref this.StdRank_ODiaUp1);
                    robjItem.StdRank_ODiaUp2 = new StandardRank(ref this.StdRank_ODiaUp2);
                    robjItem.StdRank_StiLim = new StandardRank(ref this.StdRank_StiLim);
                    robjItem.StdRank_StiUp1 = new StandardRank(ref this.StdRank_StiUp1);
                    robjItem.StdRank_StiUp2 = new StandardRank(ref this.StdRank_StiUp2);
                    robjItem.StdRank_SideLim = new StandardRank(ref this.StdRank_SideLim);
                    robjItem.StdRank_SideUp1 = new StandardRank(ref this.StdRank_SideUp1);
                    robjItem.StdRank_SideUp2 = new StandardRank(ref this.StdRank_SideUp2);
                    robjItem.StdRank_ColuOFF = new StandardRank(ref this.StdRank_ColuOFF);
                    robjItem.StdRank_ColuON = new StandardRank(ref this.StdRank_ColuON);
                    robjItem.StdRank_PipeOFF = new StandardRank(ref this.StdRank_PipeOFF);
                    robjItem.StdRank_PipeON = new StandardRank(ref this.StdRank_PipeON);
                    // Elements are doubles, so the new list is fully independent of the source
                    // list.
                    robjItem.ODThickData = new List<double>(this.ODThickData);
                    robjItem.DiaStyle = this.DiaStyle;
                    robjItem.DiaVariant = this.DiaVariant;
                    robjItem.ODEdge1 = this.ODEdge1;
                    robjItem.ODEdge1_BBox = this.ODEdge1_BBox;
                    robjItem.ODEdge2 = this.ODEdge2;
                    robjItem.ODEdgeR = this.ODEdgeR;
                    robjItem.ODFCorner = this.ODFCorner;
                    robjItem.ODFSLine = this.ODFSLine;
                    robjItem.ODEdge = this.ODEdge;
                    robjItem.ODPLt = this.ODPLt;
                    robjItem.ODPLt_BBox = this.ODPLt_BBox;
                    robjItem.ODUpThick = this.ODUpThick;
                    robjItem.ODUpThick_BBox = this.ODUpThick_BBox;
                    robjItem.ODUpAdd = this.ODUpAdd;
                    robjItem.ODUpAdd_BBox = this.ODUpAdd_BBox;
                    robjItem.ODDnThick = this.ODDnThick;
                    robjItem.ODDnThick_BBox = this.ODDnThick_BBox;
                    robjItem.ODDnAdd = this.ODDnAdd;
                    robjItem.ODDnAdd_BBox = this.ODDnAdd_BBox;
                    robjItem.ODThickCP = this.ODThickCP;
                    robjItem.ODThickCP_BBox = this.ODThickCP_BBox;
                    robjItem.ODAddThickBase = this.ODAddThickBase;
                    robjItem.ODInnAdd = this.ODInnAdd;
                    robjItem.ODAdjust = this.ODAdjust;
                    robjItem.ODHoleColu = new List<BuildCPHole>(this.ODHoleColu);
                    // The _D hole lists are the only ones checked for null: a null source stays
                    // null in the target. ODHoleColu, ODHoleBBox and ODHolePipe must be non-null
                    // or the List constructor throws.
                    robjItem.ODHoleColu_D = this.ODHoleColu_D != null ? new List<BuildCPHole>(this.ODHoleColu_D) : null;
                    robjItem.ODHoleBBox = new List<BuildCPHole>(this.ODHoleBBox);
                    robjItem.ODHoleBBox_D = this.ODHoleBBox_D != null ? new List<BuildCPHole>(this.ODHoleBBox_D) : null;
                    robjItem.ODHolePipe = new List<BuildCPHole>(this.ODHolePipe);
                    robjItem.ODHolePipe_D = this.ODHolePipe_D != null ? new List<BuildCPHole>(this.ODHolePipe_D) : null;
                    robjItem.ODHoleMid = this.ODHoleMid;
                    robjItem.ODHoleEdge = this.ODHoleEdge;
                    robjItem.ODHoleEdgePos = this.ODHoleEdgePos;
                    robjItem.ODHoleTop = this.ODHoleTop;
                    robjItem.IDThickData = new List<double>(this.IDThickData);
                    robjItem.IDThickData_BBox = new List<double>(this.IDThickData_BBox);
                    robjItem.IDTLimit = this.IDTLimit;
                    robjItem.IDTLimit_BBox = this.IDTLimit_BBox;
                    robjItem.IDThick = this.IDThick;
                    robjItem.IDThick_BBox = this.IDThick_BBox;
                    robjItem.IDUDAdd = this.IDUDAdd;
                    robjItem.IDUDAdd_BBox = this.IDUDAdd_BBox;
                    robjItem.IDInnAdd = this.IDInnAdd;
                    robjItem.IDHFRorBK = this.IDHFRorBK;
                    robjItem.IDHLimit = this.IDHLimit;
                    robjItem.IDPLimit = this.IDPLimit;
                    robjItem.IDPLimit_BBox = this.IDPLimit_BBox;
                    robjItem.IDEdgeThick = this.IDEdgeThick;
                    robjItem.IDEdgeSpS = this.IDEdgeSpS;
                    robjItem.IDEdgeSpL = this.IDEdgeSpL;
                    robjItem.IDScWEB1 = this.IDScWEB1;
                    robjItem.IDScFLG1 = this.IDScFLG1;
                    robjItem.IDScWEB2 = this.IDScWEB2;
                    robjItem.IDScFLG2 = this.IDScFLG2;
                    // Scallops are built with new from the source field through BuildScallop's ref
                    // constructor rather than assigned, so the target does not hold the source's
                    // scallop instances.
                    robjItem.IDScDn = new zLNPara.BuildMethods.BuildScallop(ref this.IDScDn);
                    robjItem.IDScMd = new zLNPara.BuildMethods.BuildScallop(ref this.IDScMd);
                    robjItem.IDScUp = new zLNPara.BuildMethods.BuildScallop(ref this.IDScUp);
                    robjItem.IDScSize = this.IDScSize;
                    robjItem.IDScCRPlus = this.IDScCRPlus;

                    // The Box set of scallop fields is handled like the set above: plain values
                    // are assigned and the Dn, Md and Up scallops are rebuilt.
                    robjItem.IDScWEB1Box = this.IDScWEB1Box;
                    robjItem.IDScFLG1Box = this.IDScFLG1Box;
                    robjItem.IDScWEB2Box = this.IDScWEB2Box;
                    robjItem.IDScFLG2Box = this.IDScFLG2Box;
                    robjItem.IDScDnBox = new zLNPara.BuildMethods.BuildScallop(ref this.IDScDnBox);
                    robjItem.IDScMdBox = new zLNPara.BuildMethods.BuildScallop(ref this.IDScMdBox);
                    robjItem.IDScUpBox = new zLNPara.BuildMethods.BuildScallop(ref this.IDScUpBox);
                    robjItem.IDScWEB1H = this.IDScWEB1H;
                    robjItem.IDScFLG1H = this.IDScFLG1H;
                    robjItem.IDScWEB2H = this.IDScWEB2H;
                    robjItem.IDScFLG2H = this.IDScFLG2H;
                    // The same rebuild pattern for the H set of scallops.
                    robjItem.IDScDnH = new zLNPara.BuildMethods.BuildScallop(ref this.IDScDnH);
                    robjItem.IDScMdH = new zLNPara.BuildMethods.BuildScallop(ref this.IDScMdH);
                    robjItem.IDScUpH = new zLNPara.BuildMethods.BuildScallop(ref this.IDScUpH);

                    // The ID hole lists have no _D counterparts and no null check, so each must be
                    // non-null.
                    robjItem.IDHoleColu = new List<BuildCPHole>(this.IDHoleColu);
                    robjItem.IDHoleBBox = new List<BuildCPHole>(this.IDHoleBBox);
                    robjItem.IDHolePipe = new List<BuildCPHole>(this.IDHolePipe);
                    robjItem.IDHoleMid = this.IDHoleMid;
                    robjItem.IDHoleEdge = this.IDHoleEdge;
                    robjItem.IDHoleEdgePos = this.IDHoleEdgePos;
                    // StiThickData must also be non-null.
                    robjItem.StiThickData = new List<double>(this.StiThickData);
                    robjItem.StiTLimit = this.StiTLimit;

                    robjItem.StiPLt = this.StiPLt;

                    // From here to the end, every field is a direct assignment except the two
                    // SRCWH scallops.
                    robjItem.SPStdDia = this.SPStdDia;
                    robjItem.SPStdGalH = this.SPStdGalH;
                    robjItem.SPStdDiaGalH = this.SPStdDiaGalH;
                    robjItem.SPStdSpcGalH = this.SPStdSpcGalH;
                    robjItem.SPStdGalShape = this.SPStdGalShape;
                    robjItem.SPStdGalShapeDia = this.SPStdGalShapeDia;
                    robjItem.SPFLGThickH = this.SPFLGThickH;
                    robjItem.SRCCrType = this.SRCCrType;
                    robjItem.SRCCrPri = this.SRCCrPri;
                    robjItem.SRCCrPLt = this.SRCCrPLt;
                    robjItem.SRCCrPLLmt2 = this.SRCCrPLLmt2;
                    robjItem.SRCCrThWEB1 = this.SRCCrThWEB1;
                    robjItem.SRCCrThEdge = this.SRCCrThEdge;
                    robjItem.SRCCrThEdgeStyle = this.SRCCrThEdgeStyle;
                    robjItem.SRCCrThVStf = this.SRCCrThVStf;
                    robjItem.BkStPL = this.BkStPL;
                    robjItem.SRCBkStPLThick = this.SRCBkStPLThick;
                    robjItem.SRCODEdge1 = this.SRCODEdge1;
                    robjItem.SRCODEdge2 = this.SRCODEdge2;
                    robjItem.SRCODEdgeR = this.SRCODEdgeR;
                    robjItem.SRCDFCorner = this.SRCDFCorner;
                    robjItem.SRCDFSLine = this.SRCDFSLine;
                    robjItem.SRCODPLt = this.SRCODPLt;
                    robjItem.SRCODUpThick = this.SRCODUpThick;
                    robjItem.SRCODUpAdd = this.SRCODUpAdd;
                    robjItem.SRCODDnThick = this.SRCODDnThick;
                    robjItem.SRCODDnAdd = this.SRCODDnAdd;
                    robjItem.SRCODThickCP = this.SRCODThickCP;
                    robjItem.SRCIDThick = this.SRCIDThick;
                    robjItem.SRCIDUDAdd = this.SRCIDUDAdd;
                    robjItem.SRCIDHLimit = this.SRCIDHLimit;
                    robjItem.SRCWHEdgeThick = this.SRCWHEdgeThick;
                    robjItem.SRCWHEdgeSpS = this.SRCWHEdgeSpS;
                    robjItem.SRCWHEdgeSpL = this.SRCWHEdgeSpL;
                    robjItem.SRCWHScSize = this.SRCWHScSize;
                    // Only the Dn and Up SRC scallops exist, and both are rebuilt rather than
                    // shared.
                    robjItem.SRCWHScDn = new zLNPara.BuildMethods.BuildScallop(ref this.SRCWHScDn);
                    robjItem.SRCWHScUp = new zLNPara.BuildMethods.BuildScallop(ref this.SRCWHScUp);
                    robjItem.SRCWAHSize = this.SRCWAHSize;
                    robjItem.SRCWAHDnD = this.SRCWAHDnD;
                    robjItem.SRCWAHUpD = this.SRCWAHUpD;
                    robjItem.SRCCrRH = this.SRCCrRH;
                    robjItem.SRCCrShape = this.SRCCrShape;
                    robjItem.SRCWEBPLt = this.SRCWEBPLt;
                    robjItem.SRCWEBThick = this.SRCWEBThick;
                    robjItem.SRCWEBTLow = this.SRCWEBTLow;
                    robjItem.SRCWEBDblCT = this.SRCWEBDblCT;
                    robjItem.SRCWScPanel1 = this.SRCWScPanel1;
                    robjItem.SRCWScPanel2 = this.SRCWScPanel2;
                    robjItem.SRCWScPanel3 = this.SRCWScPanel3;
                    robjItem.SRCWScBmWEB = this.SRCWScBmWEB;
                    robjItem.SRCFLGThick = this.SRCFLGThick;
                    robjItem.SRCFLGAddBs = this.SRCFLGAddBs;
                    robjItem.SRCFLGUpAdd = this.SRCFLGUpAdd;
                    robjItem.SRCFLGWidth = this.SRCFLGWidth;
                }
                #endregion
            }
            #endregion
        }
    }
}
