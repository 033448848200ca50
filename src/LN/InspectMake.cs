/*
 * Holds a flat set of output settings: file names for .F5 and spreadsheet outputs, an output
 * folder, numeric mode switches, enum choices and short text labels. The default constructor gives
 * every field a fixed value. The copy constructor starts from those defaults and then lets the
 * source's Copy overwrite them. Copy writes each field of this instance into the target. Every
 * field is a string, int, double or enum, so a copy shares no mutable state with its source.
 */
using zR4Language;

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            /// <summary>
            /// A plain field bag with no validation: any int, double or enum value can be stored,
            /// and no field is checked against a range here.
            /// </summary>
            public class InspectMake
            {
                /// <summary>
                /// Default names end in .F5, and each of these five has a matching spreadsheet name
                /// among the fields that follow.
                /// </summary>
                public string InsFileNameC;
                public string InsFileNameP;
                public string InsFileNameB;
                public string InsFileNameB_Wing;
                public string InsFileNameB_Weld;
                public string InsFileNameCxls;
                public string InsFileNamePxls;
                public string InsFileNameBxls;
                public string InsFileNameB_Wingxls;
                public string InsFileNameB_Weldxls;
                /// <summary>
                /// These last three spreadsheet defaults use .xlsx while the five above use .xls,
                /// and none of the three has a .F5 counterpart.
                /// </summary>
                public string InsFileNameDxls;
                public string InsFileNamePCxls;
                public string InsFileNamePZxls;
                /// <summary>
                /// Starts as an empty string, not null.
                /// </summary>
                public string InsFolder;
                /// <summary>
                /// Modes kept as int all get 1 or 2 in the constructor, but nothing here limits
                /// them to those values.
                /// </summary>
                public int InsGirOut;
                public Enums.InspectMake.InsGirOutType InsGirOutType;
                public int InsLengMode;
                public int InsOutFgou;
                public Enums.InspectMake.InsOutFgouGir InsOutFgouGir;

                public int InsLengHou;
                public Enums.InspectMake.InsWingLengHou InsWingLengHou;
                public int InsColDimMode;
                public Enums.InspectMake.InsColDimBrkSpace InsColDimBrkSpace;
                public int InsColMaxLeng;
                public int InsGirHView;
                public int InsGirHMaxView;
                public int InsGirHView1;
                public int InsSetbackMode;
                public int InsColWMode;
                public int InsWeldGstViewMode;
                public Enums.InspectMake.InsGuideType InsGuideType;
                /// <summary>
                /// The only double field; it defaults to 0.
                /// </summary>
                public double InsDetailCanti;
                public Enums.InspectMake.InsDetailColor InsDetailColor;
                public Enums.InspectMake.InsDetailColViewL InsDetailColViewL;
                public Enums.InspectMake.InsDetailColViewR InsDetailColViewR;
                /// <summary>
                /// Text labels that default to short letter codes; H and H1 both start as "H".
                /// </summary>
                public string InsDetailColH;
                public string InsDetailColH1;
                public string InsDetailColW2;
                public string InsDetailColW1;
                public string InsDetailColL;
                public string InsDetailColD;
                public string InsDetailColC;
                public string InsDetailColT;
                /// <summary>
                /// Only assigns fields, with no frame data read as in the process parameter classes
                /// below. It sets all 43 fields, so no string field is left null.
                /// </summary>
                public InspectMake()
                {
                    InsFileNameC = "KNColumnR.F5";
                    InsFileNameP = "KNPostR.F5";
                    InsFileNameB = "KNBeamR.F5";
                    InsFileNameB_Wing = "KNBeamWingR.F5";
                    InsFileNameB_Weld = "KNBeamWeldR.F5";
                    InsFileNameCxls = "KNColumnR.xls";
                    InsFileNamePxls = "KNPostR.xls";
                    InsFileNameBxls = "KNBeamR.xls";
                    InsFileNameB_Wingxls = "KNBeamWingR.xls";
                    InsFileNameB_Weldxls = "KNBeamWeldR.xls";
                    InsFileNameDxls = "KNDiaZureR_Qualalin.xlsx";
                    InsFileNamePCxls = "KNPanelCoreR.xlsx";
                    InsFileNamePZxls = "KNPanelZoneR.xlsx";
                    InsFolder = "";
                    InsGirOut = 1;
                    InsGirOutType = Enums.InspectMake.InsGirOutType.Type4;
                    InsLengMode = 1;
                    InsOutFgou = 2;
                    InsOutFgouGir = Enums.InspectMake.InsOutFgouGir.Type1;
                    InsLengHou = 2;
                    InsWingLengHou = Enums.InspectMake.InsWingLengHou.Type2;
                    InsColDimMode = 1;
                    InsColDimBrkSpace = Enums.InspectMake.InsColDimBrkSpace.Type2;
                    InsColMaxLeng = 1;
                    InsGirHView = 1;
                    InsGirHMaxView = 1;
                    InsGirHView1 = 1;
                    InsSetbackMode = 2;
                    InsColWMode = 1;
                    InsWeldGstViewMode = 2;
                    InsGuideType = Enums.InspectMake.InsGuideType.Type1;
                    InsDetailCanti = 0;
                    InsDetailColor = Enums.InspectMake.InsDetailColor.Type1;
                    InsDetailColViewL = Enums.InspectMake.InsDetailColViewL.Type1;
                    InsDetailColViewR = Enums.InspectMake.InsDetailColViewR.Type2;
                    InsDetailColH = "H";
                    InsDetailColH1 = "H";
                    InsDetailColW2 = "W2";
                    InsDetailColW1 = "W1";
                    InsDetailColL = "L";
                    InsDetailColD = "D";
                    InsDetailColC = "C";
                    InsDetailColT = "T";
                }
                /// <summary>
                /// this() assigns every default first, then the source's Copy overwrites all of
                /// them, so the new object equals the source field for field. A null vobjItem
                /// throws NullReferenceException at the Copy call, after the defaults are set.
                /// </summary>
                public InspectMake(ref ParameterTypes.InspectMake vobjItem) : this()
                {
                    // this cannot be passed by ref inside a class, so the same reference goes
                    // through a local, and Copy writes into the new instance.
                    ParameterTypes.InspectMake item = this;
                    vobjItem.Copy(ref item);
                }

                /// <summary>
                /// Writes all 43 fields of this instance into robjItem, replacing whatever it held.
                /// robjItem itself is never rebound, so ref does not change the outcome. A null
                /// robjItem throws NullReferenceException on the first assignment, before any field
                /// changes. Strings are immutable, so sharing them keeps the two objects
                /// independent.
                /// </summary>
                public void Copy(ref ParameterTypes.InspectMake robjItem)
                {
                    robjItem.InsFileNameC = this.InsFileNameC;
                    robjItem.InsFileNameP = this.InsFileNameP;
                    robjItem.InsFileNameB = this.InsFileNameB;
                    robjItem.InsFileNameB_Wing = this.InsFileNameB_Wing;
                    robjItem.InsFileNameB_Weld = this.InsFileNameB_Weld;
                    robjItem.InsFileNameCxls = this.InsFileNameCxls;
                    robjItem.InsFileNamePxls = this.InsFileNamePxls;
                    robjItem.InsFileNameBxls = this.InsFileNameBxls;
                    robjItem.InsFileNameB_Wingxls = this.InsFileNameB_Wingxls;
                    robjItem.InsFileNameB_Weldxls = this.InsFileNameB_Weldxls;
                    robjItem.InsFileNameDxls = this.InsFileNameDxls;
                    robjItem.InsFileNamePCxls = this.InsFileNamePCxls;
                    robjItem.InsFileNamePZxls = this.InsFileNamePZxls;
                    robjItem.InsFolder = this.InsFolder;
                    robjItem.InsGirOut = this.InsGirOut;
                    robjItem.InsGirOutType = this.InsGirOutType;
                    robjItem.InsLengMode = this.InsLengMode;
                    robjItem.InsOutFgou = this.InsOutFgou;
                    robjItem.InsOutFgouGir = this.InsOutFgouGir;

                    // A field added to the class has to be set in the constructor and copied here
                    // as well. If Copy misses it, the target keeps its earlier value, or the
                    // default when reached through the copy constructor.
                    robjItem.InsLengHou = this.InsLengHou;
                    robjItem.InsWingLengHou = this.InsWingLengHou;
                    robjItem.InsColDimMode = this.InsColDimMode;
                    robjItem.InsColDimBrkSpace = this.InsColDimBrkSpace;
                    robjItem.InsColMaxLeng = this.InsColMaxLeng;
                    robjItem.InsGirHView = this.InsGirHView;
                    robjItem.InsGirHMaxView = this.InsGirHMaxView;
                    robjItem.InsGirHView1 = this.InsGirHView1;
                    robjItem.InsSetbackMode = this.InsSetbackMode;
                    robjItem.InsColWMode = this.InsColWMode;
                    robjItem.InsWeldGstViewMode = this.InsWeldGstViewMode;
                    robjItem.InsGuideType = this.InsGuideType;
                    robjItem.InsDetailCanti = this.InsDetailCanti;
                    robjItem.InsDetailColor = this.InsDetailColor;
                    robjItem.InsDetailColViewL = this.InsDetailColViewL;
                    robjItem.InsDetailColViewR = this.InsDetailColViewR;
                    robjItem.InsDetailColH = this.InsDetailColH;
                    robjItem.InsDetailColH1 = this.InsDetailColH1;
                    robjItem.InsDetailColW2 = this.InsDetailColW2;
                    robjItem.InsDetailColW1 = this.InsDetailColW1;
                    robjItem.InsDetailColL = this.InsDetailColL;
                    robjItem.InsDetailColD = this.InsDetailColD;
                    robjItem.InsDetailColC = this.InsDetailColC;
                    robjItem.InsDetailColT = this.InsDetailColT;
                }
            }
        }
    }
}
