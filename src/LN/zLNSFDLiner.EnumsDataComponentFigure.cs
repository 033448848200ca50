/*
 * Declares the nested enumerations that zLNSFDLiner code uses to tag its data: build progress,
 * lookup kinds, street dimensions, data and component categories, core and bolt options, error
 * codes, plate calculation options and 2D figure parts. Most are byte-backed, so their values must
 * stay within 0 to 255. DataType and Calc_PlateExInfo are short, and Err and BIMSleeve_ErrCode are
 * int. Several enums give two names to one value, and three are flag sets meant to be combined
 * with bitwise OR. Err member names double as resource keys in Get_TextErrMessage.
 */
using System;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Enums
        {
            /// <summary>
            ///     [作成進捗]
            /// </summary>
            public enum BuildStatus : byte
            {
                /// <summary>
                /// Values rise in steps, with gaps between groups. All is 255, the largest byte,
                /// and is a plain value rather than a union of the others: Keyplan | Material is 3,
                /// which is Joint. A zero-initialised field reads as None.
                /// </summary>
                None = 0,
                Keyplan = 1,
                Material = 2,
                Joint = 3,
                Roof = 50,
                Wall = 60,
                Secondary = 80,
                Attribute = 100,
                Manager = 200,
                All = 255
            }



            /// <summary>
            /// Passed to msubReference to choose how the given integer is used. Every xEdit_ method
            /// passes ID together with the object's own ID. Neither member is 0, so a default value
            /// of this type names no member.
            /// </summary>
            public enum IDKind : byte
            {
                ID = 1,
                Index = 2
            }


            /// <summary>
            /// Normal is 0, so a zero-initialised field defaults to Normal, and Reverse is the only
            /// other value.
            /// </summary>
            public enum InpMstReverse : byte
            {
                Normal = 0,
                Reverse = 1
            }

            /// <summary>	通りの位置		</summary>
            public enum DimStreetPos : byte
            {
                /// <summary>
                /// None is 0 and is the default, and the four positions run from 1 to 4. The member
                /// Dowm is spelled as shown and must be referenced by that name.
                /// </summary>
                None = 0,
                Top = 1,
                Dowm = 2,
                Left = 3,
                Right = 4
            }


            /// <summary>
            /// This enum is not marked with Flags. Left and Right are 1 and 2, so Left | Right
            /// gives 3, which no member names.
            /// </summary>
            public enum DimStreetSpanFlag : byte
            {
                Left = 1,
                Right = 2
            }


            /// <summary>
            /// Base and Normal start at 1, so 0 names no member.
            /// </summary>
            public enum DimStreetType : byte
            {
                Base = 1,
                Normal = 2
            }



            /// <summary>
            /// Backed by short, so values can pass 255. Declaration order does not follow value:
            /// StreetBase is 18 but sits between FloorBase (2) and Street (3), and SecKanzashi
            /// (365) sits before SecSleeve (350). A new member therefore has to be checked against
            /// every existing number, not only its neighbours.
            /// </summary>
            public enum DataType : short
            {
                None = 0,
                Floor = 1,
                FloorBase = 2,
                StreetBase = 18,
                Street = 3,
                Keyplan = 4,
                Grid = 5,
                HideKeyplan = 6,
                DimStreet = 7,
                Area = 8,
                AreaData = 9,
                Node = 10,
                NodeData = 11,
                Group = 12,
                Paint = 13,
                PaintData = 14,
                Slope = 15,
                Setback = 16,
                ColorInfo = 17,
                Build = 19,
                BuildData = 20,
                Ship = 21,
                ShipData = 22,
                Material = 50,
                MaterialEdge = 60,
                PairFiller = 61,
                RipSupport = 62,
                Core = 100,
                RibStiffener = 101,
                AnchorBase = 102,
                JointI = 103,
                JointT = 104,
                JointSup = 105,
                JointLink = 106,
                JointCombo = 110,
                Bolt = 150,
                BoltConnect = 151,
                Pair = 170,
                RoofFace = 250,
                RoofPanel = 251,
                RoofPair = 252,
                WallFace = 300,
                WallFaceSec = 301,
                WallWindow = 302,
                WallPanel = 303,
                WallPair = 304,
                WallAnother = 305,
                SecKanzashi = 365,
                SecSleeve = 350,
                SecSleevePLCombo = 351,
                SecDeckPlate = 352,
                SecMaterial = 353,
                SecDeckSubPL = 354,
                SecNetArea = 355,
                SecTempPiece = 356,
                SecStud = 357,
                SecPartsEx = 358,
                SecSRCBand = 359,
                SecWeatherboard = 360,
                SecHole = 370,
                SecHoleConnect = 371,
                JointName = 400,
                Product = 450,
                ColGroup = 451,
                MatCompile = 460,
                ProductName = 470,
                CoreName = 471,
                PatShape = 480,
                PartsShape = 481,
                PlanBraceCore = 490,
                /// <summary>
                /// Names with the x prefix fill 500 to 999 in numeric groups. Within a group the
                /// order is not strictly ascending: xSecRaiseBz_JointPL_ConnectPos (589) precedes
                /// xSecNetAreaPos (581), and xSecRaiseBz_JointPL (790) precedes xSecNetHook (782).
                /// </summary>
                xFloorBaseLine = 500,
                xStreetBase = 501,
                xStreetBaseLine = 502,
                xWallStreet = 503,
                xAssist = 504,
                xAssistText = 505,
                xAssistLayer = 506,
                xColumn = 520,
                xPost = 521,
                xGirder = 522,
                xBeam = 523,
                xBrace = 524,
                xElvodor_BeamRoof = 525,
                xRibStiffener = 529,
                xStrut = 530,
                xElvodor_FLGBrace = 540,
                xEdgeMark = 550,
                xGirderPos_Column = 560,
                xGirder_DetailSecPos = 561,
                xBracePos = 570,
                xBraceLine_Column = 571,
                xBraceLine_Post = 572,
                xBraceLine_Girder = 573,
                xBraceLine_Elvodor_BeamRoof = 575,
                xSecRaiseBz_ConnectPos = 580,
                xSecRaiseBz_JointPL_ConnectPos = 589,
                xSecNetAreaPos = 581,
                xSecInpMatBasePos_Column = 582,
                xSecInpMatBasePos_Post = 583,
                xSecInpMatBasePos_Girder = 584,
                xSecInpMatBasePos_Brace = 585,
                xSecInpMatBasePos_Elvodor_BeamRoof = 588,
                xSecInp_JointT = 586,
                xSecInp_JointI = 587,
                xStyleHanceReflect = 601,
                xStyleEdgeReflect = 602,
                xStyleCoreReflect = 603,
                xNonStyleHanceReflect = 611,
                xNonStyleEdgeReflect = 612,
                xNonStyleCoreReflect = 613,
                xCore = 621,
                xAnchorBase = 622,
                xJointT = 623,
                xJointI = 624,
                xHanceBrace = 625,
                xNonCore = 631,
                xNonAnchorBase = 632,
                xNonJointT = 633,
                xNonJointI = 634,
                xNonHanceBrace = 635,
                xJointT_BraceSheetAngleEdit = 640,
                xMaterial_BraceAngleEdit = 641,
                xGirder_DetailSecPosEdit = 642,
                xPairFiller = 643,
                xWallWindowLine = 650,
                xWallWindowMaterial = 651,
                xRoofPurlin = 701,
                xWallMaterial = 741,
                xWallHoleSet = 742,
                xSecRaiseBz = 781,
                xSecRaiseBz_JointPL = 790,
                xSecNetHook = 782,
                xSecHangPieceGir = 783,
                xSecHangPieceCol = 784,
                xSecFallStopPiece = 785,
                xSecTempPiece = 786,
                xSecStud = 787,
                xSecStudGir = 791,
                xSecPartsEx = 788,
                xSecCoverPL = 789,
                xSecSRCCore = 795,
                xAttribute_Material = 801,
                xAttribute_MaterialEdge = 802,
                xAttribute_Core = 803,
                xAttribute_RibStiffener = 804,
                xAttribute_AnchorBase = 805,
                xAttribute_JointI = 806,
                xAttribute_JointT = 807,
                xAttribute_JointSup = 808,
                xAttribute_JointLink = 809,
                xAttribute_JointCombo = 850,
                xAttribute_SecSleeve = 900,
                xAttribute_SecSleevePLCombo = 901,
                xAttribute_SecMaterial = 902,
                xAttribute_SecDeckSubPL = 903,
                xAttribute_SecDeckPlate = 904,
                xAttribute_SecTempPiece = 905,
                xAttribute_SecStud = 906,
                xAttribute_SecPartsEx = 907,
                xAttribute_SecKanzashi = 908,
                xPickRubber = 999,
                /// <summary>
                /// From here several members reuse another member's value: TempPiece is 356, Studs
                /// 357, BoltAssy 150, JointT_Connect 50, Non 0 and MaterialEx 60. Enum.ToString on
                /// such a value may return either name, so code that compares names rather than
                /// values can behave differently.
                /// </summary>
                TempPiece = SecTempPiece,
                Studs = SecStud,
                BoltAssy = Bolt,
                JointT_Connect = Material,
                /// <summary>
                /// Unknown, All and Plate take 1000 to 1002, above every other value, so they
                /// cannot clash with the category numbers.
                /// </summary>
                Unknown = 1000,
                Non = None,
                All = 1001,
                MaterialEx = MaterialEdge,
                Plate = 1002
            }



            /// <summary>
            /// Only two values, 1 and 2, so 0 names no member.
            /// </summary>
            public enum CoreElvodorReplaceHKShape : byte
            {
                Normal = 1,
                Half = 2
            }



            /// <summary>
            /// Etc is 255, the top of the byte range, so new specific kinds can take 3 to 254
            /// without reaching it.
            /// </summary>
            public enum DraftUseMaterial : byte
            {
                RaizeBz = 1,
                WeakSupport = 2,
                Etc = 255
            }


            /// <summary>
            /// As in DraftUseMaterial, Etc sits at 255 above the two specific values.
            /// </summary>
            public enum DraftRelationMaterial : byte
            {
                Parallel = 1,
                Vertical = 2,
                Etc = 255
            }


            /// <summary>
            /// Each check has its own bit, from 1 &lt;&lt; 0 to 1 &lt;&lt; 19, so results can be
            /// combined with | and tested with &amp; or HasFlag. For example, e_NG | P_NG is 5.
            /// None (0) means no bit is set. The enum is int-backed, which leaves bits 20 to 30 for
            /// more checks without touching the sign bit.
            /// </summary>
            [Flags()]
            public enum BIMSleeve_ErrCode
            {
                None = 0,
                e_NG = 1 << 0,
                Lh_NG = 1 << 1,
                P_NG = 1 << 2,
                N_NG = 1 << 3,
                OT_NG = 1 << 4,
                Plast_NG = 1 << 5,
                Must_RR = 1 << 6,
                Hmin_NG = 1 << 7,
                Bmin_NG = 1 << 8,
                Twmin_NG = 1 << 9,
                Tfmin_NG = 1 << 10,
                Dmax_NG = 1 << 11,
                Rmax_NG = 1 << 12,
                Pitch_NG = 1 << 13,
                Level_NG = 1 << 14,
                Edge_NG = 1 << 15,
                Joint_NG = 1 << 16,
                Beam_NG = 1 << 17,
                Canti_NG = 1 << 18,
                RibPL_NG = 1 << 19
            }


            /// <summary>
            /// Streel is spelled as shown. The values run from 1 to 3, with none at 0.
            /// </summary>
            public enum ComponentKind : byte
            {
                Streel = 1,
                Parts = 2,
                Pattern = 3
            }


            /// <summary>
            /// Values 1 to 3, with no member at 0.
            /// </summary>
            public enum ComponentSteelType : byte
            {
                Core = 1,
                Sleeve = 2,
                PipeFiller = 3
            }


            /// <summary>
            /// Values are neither in declaration order nor contiguous: MaterialCap is 50 right
            /// after MaterialPlug (5), and Core_Stiffener is 97 between 7 and 8. A new member must
            /// take a number not already used. The highest distinct value is 127, well within byte.
            /// </summary>
            public enum ComponentType : byte
            {
                MaterialEdge_CT = 1,
                MaterialEdge_Hago = 2,
                MaterialEdge_Plt = 3,
                MaterialEdge_Cross = 4,
                MaterialPlug = 5,
                MaterialCap = 50,
                Core_TDia = 6,
                Core_IDia = 7,
                Core_Stiffener = 97,
                Core_Panel = 8,
                AnchorBase = 9,
                Base = 10,
                BaseSupPL = 96,
                BaseRib = 11,
                SetbackPL = 12,
                JointPL = 13,
                Gusset_Column = 14,
                Gusset_Post = 15,
                Gusset_Girder = 16,
                Splice = 17,
                SpliceFiller = 18,
                ErectionPiece = 19,
                ErectionPiece_ThroughPL = 108,
                ErectionPiece_TopPL = 52,
                JointPipe_FLG = 65,
                JointPipe_FLGRib = 66,
                ColumnCoupler = 109,
                SplitT = 20,
                Material = 21,
                BraceSheet = 22,
                BraceSheet_ReadyMade = 57,
                BraceCombi = 23,
                BraceKm = 24,
                BraceCorbelPL = 49,
                BraceTriangleRib = 58,
                BraceSheetRib = 59,
                Washer = 62,
                Filler = 63,
                PieceCorner = 25,
                PieceConnect = 26,
                PieceSupport = 27,
                PieceRib = 71,
                Stiffener = 28,
                PairFiller = 29,
                RipFiller = 30,
                EndPlate = 31,
                SidePL = 53,
                RibStiffener_Rib = 32,
                RibStiffener_Stiffener = 33,
                HanceRib_Rib = 54,
                HanceRib_Stiffener = 55,
                TriangleRib = 34,
                Reinforcing = 35,
                ConnectFLG = 70,
                BH_FLG = 36,
                BH_WEB = 37,
                HanceTriPL = 38,
                HancePL_FLG = 39,
                HancePL_WEB = 40,
                BuildMaterial = 94,
                Sleeve = 41,
                RaiseBz_JointPL = 51,
                DeckSubPL = 42,
                NetHook = 43,
                HangPiece = 44,
                BuiltPiece = 45,
                LifelinePiece = 46,
                FallStopPiece = 56,
                PartsEx = 64,
                Kanzashi = 67,
                HighStage = 68,
                SRCBand = 69,
                CoverPL = 93,
                Weatherboard = 114,
                zElvodor_QFU_PedestalPL = 98,
                zElvodor_QFU_UpBasePL = 99,
                zElvodor_QFU_RibTPL = 100,
                zElvodor_QFU_RibPL = 101,
                zElvodor_Joint_Filler = 103,
                zElvodor_Joint_SplitT_FLGPL = 104,
                zElvodor_Joint_SplitT_WEBPL = 105,
                zElvodor_Joint_SplitT_RibPL = 106,
                zElvodor_RoofPiece_YKPiece = 107,
                zElvodor_TioTK = 110,
                zElvodor_TioTK_RibPL = 111,
                zElvodor_Splice_RibPL = 112,
                RCSHybrid_Core_FramePL = 115,
                RCSHybrid_Core_BandPL = 116,
                RCSHybrid_Core_RibPL = 117,
                RCSHybrid_Core_TempPL = 118,
                /// <summary>
                /// The x-prefixed members use scattered low numbers (47, 48, 60, 61, 72 to 92, 95
                /// and 113) rather than a range of their own, so the prefix cannot be told from the
                /// value.
                /// </summary>
                xTurnBuckle = 47,
                xAnchorFixPL = 113,
                xBackingMetal = 48,
                xEndTab = 95,
                xDBCParts = 60,
                xSecHoleBolt = 61,
                xRoof_MaterialEdge_CT = 72,
                xRoof_MaterialPlug = 73,
                xRoof_PieceCorner = 74,
                xRoof_PieceConnect = 75,
                xRoof_PieceSupport = 76,
                xRoof_PieceRib = 77,
                xRoof_PairFiller = 78,
                xRoof_RipFiller = 79,
                xRoof_Reinforcing = 80,
                xWall_MaterialEdge_CT = 81,
                xWall_MaterialPlug = 82,
                xWall_AnchorBase = 83,
                xWall_Base = 84,
                xWall_BaseRib = 85,
                xWall_PieceCorner = 86,
                xWall_PieceConnect = 87,
                xWall_PieceSupport = 88,
                xWall_PieceRib = 89,
                xWall_PairFiller = 90,
                xWall_RipFiller = 91,
                xWall_Reinforcing = 92,
                /// <summary>
                /// These names are aliases: EndTab equals xEndTab (95), BackingPlate and BacingBar
                /// equal xBackingMetal (48), F equals xAnchorFixPL (113), SubCoverPL equals CoverPL
                /// (93), and 二次部材 equals PartsEx (64). C# allows Unicode letters in identifiers, so
                /// 二次部材 must be referenced by exactly that name.
                /// </summary>
                EndTab = xEndTab,
                BackingPlate = xBackingMetal,
                F = xAnchorFixPL,
                SubCoverPL = CoverPL,
                二次部材 = PartsEx,
                /// <summary>
                /// Members from BPL_CorePanel onward continue at 119 to 127, after the highest
                /// value above, RCSHybrid_Core_TempPL (118).
                /// </summary>
                BPL_CorePanel = 119,
                TemplatePiece = 120,
                BO_Beam1_Cius = 121,
                BacingBar = xBackingMetal,
                StFlBeam = 122,
                Brace = 123,
                BraceBack = 124,
                StDetachableBrace = 125,
                AnchorReinforce = 126,
                WebStFl = 127
            }


            public enum CoreBuild : byte
            {
                Vertical = 1,
                Horizon = 2
            }


            /// <summary>
            /// ColumnDn is 1 and ColumnUp is 2, so 0 names no member.
            /// </summary>
            public enum CoreColUD : byte
            {
                ColumnDn = 1,
                ColumnUp = 2
            }


            public enum CoreDiaInnerPattern : byte
            {
                IDia = 1,
                Stiffener = 2
            }


            /// <summary>
            /// None is 255 rather than 0, so a zero-initialised field holds no named member and
            /// does not mean None. The shapes run from 1 to 5.
            /// </summary>
            public enum CoreDiaInnerShape : byte
            {
                Normal = 1,
                Slant = 2,
                LineV = 3,
                LineH = 4,
                Rib = 5,
                None = 255
            }


            /// <summary>
            /// Values 1 to 3, with no member at 0.
            /// </summary>
            public enum CoreDiaType : byte
            {
                Through = 1,
                Inner = 2,
                ReadyMade_TopPL = 3
            }


            public enum CorePanelPosition : byte
            {
                Up = 1,
                Dn = 2,
                Lf = 3,
                Rg = 4,
                VC = 5,
                HC = 6,
                /// <summary>
                /// The last four names are aliases: FrangeUpOut, FrangeDownOut, WebLeftOut and
                /// WebRightOut equal Up, Dn, Lf and Rg (1 to 4), so either spelling stores the same
                /// byte. VC and HC (5 and 6) have no alias.
                /// </summary>
                FrangeUpOut = Up,
                FrangeDownOut = Dn,
                WebLeftOut = Lf,
                WebRightOut = Rg
            }


            /// <summary>
            /// Only two distinct values exist: Main and MatConnection are 1, like Material, and Sub
            /// is 2, like Plate. A switch cannot have case labels for both a name and its alias,
            /// because they are the same constant.
            /// </summary>
            public enum BoltConKind : byte
            {
                Material = 1,
                Plate = 2,
                Main = Material,
                Sub = Plate,
                MatConnection = Material
            }


            /// <summary>
            /// Unknown is 0 even though it is declared last, so it is the value of a
            /// zero-initialised field.
            /// </summary>
            public enum BoltType : byte
            {
                Normal = 1,
                Anchor = 2,
                Unknown = 0
            }


            /// <summary>
            /// Int-backed error codes in numeric blocks per area: Floor at 10001, Street at 20001
            /// to 20007, and SecSleeve_DH_ from 1100001. Get_TextErrMessage looks up a resource by
            /// the member's name and falls back to that name, so renaming a member changes which
            /// message is found. None (0) is the no-error value.
            /// </summary>
            public enum Err
            {
                None = 0,
                Floor_Type = 10001,
                Street_BaseID = 20001,
                Street_Type = 20002,
                Street_Kind = 20003,
                Street_Mark = 20004,
                Street_MarkStrPos = 20005,
                Street_MarkEndPos = 20006,
                Street_LinesStyle = 20007,
                Keyplan_StreetID1 = 30001,
                Keyplan_StreetID2 = 30002,
                HideKeyplan_HideGridID = 40001,
                DimStreet_Type = 50001,
                DimStreet_StreetID = 50002,
                DimStreet_SpanFlag = 50003,
                DimStreet_KeyplanID = 50004,
                AreaData_AreaID = 60001,
                AreaData_KpArea = 60002,
                NodeData_NodeID = 70001,
                NodeData_KpArea = 70002,
                Paint_MstID = 80001,
                PaintData_PaintID = 90001,
                PaintData_KpArea = 90002,
                BuildData_BuildID = 150001,
                BuildData_KpArea = 150002,
                ShipData_ShipID = 160001,
                ShipData_KpArea = 160002,
                Slope_ = 100001,
                Setback_InpIDType = 110001,
                Setback_InpID = 110002,
                Setback_Pos = 110003,
                Setback_Basis = 110004,

                /// <summary>
                /// Each block counts up from its xx0001 code. The roof purlin and wall material
                /// length checks start at xx0100 instead, which keeps them apart from the input
                /// checks in the same block.
                /// </summary>
                Material_ColumnInpMst = 120001,
                Material_ColumnFloor = 120002,
                Material_ColumnInpStyle = 120003,
                Material_ColumnUp = 120004,
                Material_ColumnDn = 120005,
                Material_ColumnColorInfo = 120006,
                Material_ColumnSlope = 120007,
                Material_ColumnSetback = 120008,
                Material_GirderInpMst = 130001,
                Material_GirderFloor = 130002,
                Material_GirderStreet = 130003,
                Material_GirderInpStyle = 130004,
                Material_GirderLf = 130005,
                Material_GirderRg = 130006,
                Material_GirderColorInfo = 130007,
                Material_GirderSlope = 130008,
                Material_GirderSetback = 130009,
                Material_GirderTumble = 130010,
                Material_BraceMstID = 140001,
                Material_BraceInpFace = 140002,
                Material_BraceFloorID = 140003,
                Material_BraceInpUD = 140004,
                Material_BraceInpStyle = 140005,
                Material_BraceLf = 140006,
                Material_BraceRg = 140007,
                Material_BraceColorInfo = 140008,
                Material_BraceThroughID = 140009,

                Material_Elvodor_BeamRoofMstID = 150001,
                Material_Elvodor_BeamRoofFloor = 150002,
                Material_Elvodor_BeamRoofInpStyle = 150003,
                Material_Elvodor_BeamRoofLf = 150004,
                Material_Elvodor_BeamRoofRg = 150005,
                Material_Elvodor_BeamRoofColorInfo = 150006,

                Material_RoofPurlinMstID = 200001,
                Material_RoofPurlinRoofFaceID = 200002,
                Material_RoofPurlinInpStyle = 200003,
                Material_RoofPurlinLf = 200004,
                Material_RoofPurlinRg = 200005,
                Material_RoofPurlinLength = 200100,
                Material_RoofPurlinMaxLength = 200101,

                Material_WallMaterialMstID = 300001,
                Material_WallMaterialWallFaceID = 300002,
                Material_WallMaterialInpStyle = 300003,
                Material_WallMaterialLf = 300004,
                Material_WallMaterialRg = 300005,
                Material_WallMaterialLength = 300100,
                Material_WallMaterialMaxLength = 300101,
                JointT_PieceStandardBolt = 900001,
                JointI_PieceStandardBolt = 1000001,
                JointSup_InpMst = 500001,
                JointSup_InpFace = 500002,
                JointSup_ConData = 500003,
                JointSup_ConPosition = 500004,
                JointSup_SupData = 500005,
                JointSup_PieceStandardBolt = 500006,
                JointCombo_PartsJoint = 600001,
                JointCombo_ThroughMaterial = 600002,
                JointCombo_Connect = 600003,

                SecMaterial_SecRaiseBzMstID = 800001,
                SecMaterial_SecRaiseLf = 800002,
                SecMaterial_SecRaiseRg = 800003,

                /// <summary>
                /// Each of these twenty names has a same-named string property in
                /// zLNSFDLinerErrMessage, such as SecSleeve_DH_Normal_Length, and that name is the
                /// key Get_TextErrMessage uses to find the text.
                /// </summary>
                SecSleeve_DH_ListBeamKind = 1100001,
                SecSleeve_DH_Normal_Length = 1100002,
                SecSleeve_DH_NormalEccentric_Length = 1100003,
                SecSleeve_DH_PlasticRange_Length = 1100004,
                SecSleeve_DH_PlasticRange_Count = 1100005,
                SecSleeve_DH_PlasticRange_EdgeSpan = 1100006,
                SecSleeve_DH_PlasticRange_Clearance100 = 1100007,
                SecSleeve_DH_Cantilever_Length = 1100008,
                SecSleeve_DH_Cantilever_EdgeSpan = 1100009,
                SecSleeve_DH_Cantilever_Clearance100 = 1100010,
                SecSleeve_DH_Beam_Length = 1100011,
                SecSleeve_DH_Beam_EdgeSpan = 1100012,
                SecSleeve_DH_ListOut = 1100013,
                SecSleeve_DH_Impossible = 1100014,
                SecSleeve_DH_NoSleeveArea = 1100015,
                SecSleeve_DH_NearSleeve = 1100016,
                SecSleeve_DH_PLEccentricV = 1100017,
                SecSleeve_DH_PLEccentricH = 1100018,
                SecSleeve_DH_PLCrearance = 1100019,
                SecSleeve_DH_PLInsideDiameter = 1100020,

                Material_Elvodor_FLGBrace_MstID = 1200001,
                Material_Elvodor_FLGBrace_SupData = 1200002,
                Material_Elvodor_FLGBrace_ConData = 1200003
            }


            /// <summary>
            /// Two value groups, 1 to 2 and 10 to 12, leave room to add to either group without
            /// renumbering.
            /// </summary>
            public enum Figure2DKind : byte
            {
                Circle = 1,
                Ellipse = 2,
                Line = 10,
                Arc = 11,
                EllipseArc = 12
            }


            /// <summary>
            /// Each Sub_ value is its Main_ counterpart plus 10, for example Main_Flat 1 and
            /// Sub_Flat 11.
            /// </summary>
            public enum Figure2DExtraTDiaEdgeSite : byte
            {
                Main_Flat = 1,
                Main_Channel = 2,
                Sub_Flat = 11,
                Sub_Channel = 12
            }


            /// <summary>
            /// None is 0. The values climb to 253, close to the byte limit of 255, so only 254 and
            /// 255 remain free above the highest member.
            /// </summary>
            public enum Figure2DSideKind2 : byte
            {
                None = 0,
                Stiffener_Outline = 1,
                Gst_Edge = 2,
                Erp_LineOut = 3,
                Erp_LineIn = 4,
                Erp_R = 5,
                Rib_Bottom = 6,
                Rib_Top = 7,
                BraceSheet_L = 8,
                BraceSheet_R = 9,
                HanceRib_EdgeV = 10,
                HanceRib_EdgeH = 11,
                HanceRib_Slant = 12,
                /// <summary>
                /// TDia_OneEdge0 to TDia_OneEdge9 are the consecutive values 50 to 59, so edge
                /// index i is stored as 50 + i (index 3 is 53). Values 60 to 69 are unused before
                /// the RCSHybrid_ pair at 70.
                /// </summary>
                TDia_OneEdge0 = 50,
                TDia_OneEdge1 = 51,
                TDia_OneEdge2 = 52,
                TDia_OneEdge3 = 53,
                TDia_OneEdge4 = 54,
                TDia_OneEdge5 = 55,
                TDia_OneEdge6 = 56,
                TDia_OneEdge7 = 57,
                TDia_OneEdge8 = 58,
                TDia_OneEdge9 = 59,
                RCSHybrid_FramePL_L = 70,
                RCSHybrid_FramePL_R = 71,
                Flg_OutlineLF = 100,
                Flg_OutlineRG = 101,
                FlgCut_EdgeShapeLF = 102,
                FlgCut_EdgeShapeRG = 103,
                FlgCut_GussetLF = 104,
                FlgCut_GussetRG = 105,
                FlgCut_GussetSup = 106,
                Web_OutlineUp = 110,
                Web_OutlineDn = 111,
                WebCut_EdgeShapeLF = 112,
                WebCut_EdgeShapeRG = 113,
                WebCut_GussetLF = 114,
                WebCut_GussetRG = 115,
                /// <summary>
                /// The xScallop_ values 200 to 211 are not declared in ascending order:
                /// xScallop_AngScp (211) comes right after xScallop_CornerR (203).
                /// </summary>
                xScallop_Normal = 200,
                xScallop_SnipCut = 201,
                xScallop_SnipLine = 202,
                xScallop_CornerR = 203,
                xScallop_AngScp = 211,
                xScallop_Weld_ArcArc = 204,
                xScallop_Weld_LineArc = 205,
                xScallop_Weld_ArcArc2 = 206,
                xScallop_Weld_NonScalop = 207,
                xScallop_OutlineR = 208,
                xScallop_CurveR = 209,
                xScallop_RollR = 210,
                xHighSkip_WeldMark = 220,
                WebSide_CutBgnLF = 221,
                WebSide_CutBgnRG = 222,
                /// <summary>
                /// All is the plain value 223, in sequence with its neighbours, and not a
                /// combination of other members, because this enum is not a flag set.
                /// </summary>
                All = 223,
                GridU1 = 224,
                GridU2 = 225,
                CenterU1 = 226,
                GridD1 = 227,
                GridD2 = 228,
                CenterD1 = 229,
                UpperFlange_Top = 230,
                UpperFlange_Bottom = 231,
                LowerFlange_Top = 232,
                LowerFlange_Bottom = 233,
                MatEdge_Square_LZ_Start = 234,
                MatEdge_Square_RZ_Start = 235,
                MatEdge_Square_LZ_End = 236,
                MatEdge_Square_RZ_End = 237,
                PL_StartSide_Core = 238,
                PL_EndSide_Core = 239,
                PL_StartSide_Outline = 240,
                PL_EndSide_Outline = 241,
                FlgCut_FrayEndLF = 242,
                FlgCut_FrayEndRG = 243,
                Flg_LenzokuLF = 244,
                Flg_LenzokuRG = 245,
                Web_LenzokuLF = 246,
                Web_LenzokuRG = 247,
                LenzokuWork_LF = 248,
                LenzokuWork_RG = 249,
                xOriginStart = 250,
                xOriginFinish = 251,
                xWebOriginStart = 252,
                xWebOriginFinish = 253
            }


            public enum Figure2DSideWeldTip : byte
            {
                Right = 1,
                Back = 2
            }


            /// <summary>
            /// Uses the same 1 and 2 as BoltConKind's Material and Plate but is a separate type, so
            /// converting between the two needs a cast.
            /// </summary>
            public enum Figure2DSideConKind : byte
            {
                Material = 1,
                Plate = 2
            }


            /// <summary>
            /// A short-backed flag set using bits 0 to 14. Bit 14 (16384) is the highest bit a
            /// signed short allows below the sign bit. The bits are not declared in order:
            /// JointCut, AnchorBaseCut and HighSkip (bits 9 to 11) come before GetWeldLength and
            /// PlanGeneral (bits 7 and 8).
            /// </summary>
            [Flags()]
            public enum Calc_PlateExInfo : short
            {
                WeldGap = 1 << 0,
                Gusset_UDSpace = 1 << 1,
                Gusset_UpCut = 1 << 2,
                Scallop = 1 << 3,
                OutlineR = 1 << 4,
                CurveR = 1 << 5,
                WeldTip = 1 << 6,
                JointCut = 1 << 9,
                AnchorBaseCut = 1 << 10,
                HighSkip = 1 << 11,
                GetWeldLength = 1 << 7,
                PlanGeneral = 1 << 8,
                /// <summary>
                /// PlanDetail combines WeldGap, Gusset_UDSpace, Scallop, OutlineR, CurveR and
                /// JointCut: 1 + 2 + 8 + 16 + 32 + 512 = 571.
                /// </summary>
                PlanDetail = (1 << 0) | (1 << 1) | (1 << 3) | (1 << 4) | (1 << 5) | (1 << 9),
                /// <summary>
                /// All is 3711: bits 0 to 6 (127) plus JointCut 512, AnchorBaseCut 1024 and
                /// HighSkip 2048, with PlanDetail adding nothing beyond these. GetWeldLength,
                /// PlanGeneral, Calc_PlateInfo_Pl, Roll and SideChamfer are outside All, so testing
                /// against All does not select them.
                /// </summary>
                All = WeldGap | Gusset_UDSpace | Gusset_UpCut | Scallop | OutlineR | CurveR | WeldTip | PlanDetail | JointCut | AnchorBaseCut | HighSkip,
                Calc_PlateInfo_All = All,
                Calc_PlateInfo_Pl = 1 << 12,
                /// <summary>
                /// The Reflect_PlateInfo_ names are aliases of existing bits. Scallop, Scallop_W
                /// and Paint share bit 3, and ExtGap2 shares HighSkip, so setting one sets all its
                /// aliases and they cannot be told apart.
                /// </summary>
                Reflect_PlateInfo_WeldGap = WeldGap,
                Reflect_PlateInfo_ExtGap = Gusset_UDSpace,
                Reflect_PlateInfo_ExtGap2 = HighSkip,
                Reflect_PlateInfo_UpCut = Gusset_UpCut,
                Reflect_PlateInfo_Scallop = Scallop,
                Reflect_PlateInfo_Scallop_W = Scallop,
                Reflect_PlateInfo_Paint = Scallop,
                Reflect_PlateInfo_JointCut = JointCut,
                Reflect_PlateInfo_JointCut_AnchorBase = AnchorBaseCut,
                Roll = 1 << 13,
                SideChamfer = 1 << 14
            }


            /// <summary>
            /// The last three values repeat the first three names with a 2 suffix at value + 10
            /// (Mat_WeldNormal 1, Mat_WeldNormal2 11). Defualt is an alias of None (0).
            /// </summary>
            public enum Calc_ThickFig : byte
            {
                None = 0,
                Mat_WeldNormal = 1,
                Mat_WeldDetail = 2,
                None2 = 10,
                Mat_WeldNormal2 = 11,
                Mat_WeldDetail2 = 12,
                Defualt = None
            }


            public enum FBDirect : byte
            {
                Width = 1,
                Height = 2
            }


            /// <summary>
            /// Real is 1 and Dummy is 2, so 0 names no member.
            /// </summary>
            public enum FloorType : byte
            {
                Real = 1,
                Dummy = 2
            }


            /// <summary>
            /// None is 0 and is the default. All is the plain value 1 here, not a union of the
            /// other members.
            /// </summary>
            public enum InpDrawType : byte
            {
                None = 0,
                All = 1,
                FigureOnly = 2
            }


            /// <summary>
            /// Values 1 to 4, with no member at 0.
            /// </summary>
            public enum InpFace : byte
            {
                Framing = 1,
                Elevation = 2,
                RoofFace = 3,
                WallFace = 4
            }


            /// <summary>
            /// A flag set with two bits, 1 and 2. Not_DummyStreet is another name for bit 1, so
            /// HasFlag(Not_DummyStreet) answers exactly as HasFlag(StreetDummy).
            /// </summary>
            [Flags()]
            public enum GetPointKeyIDFlag : byte
            {
                None = 0,
                StreetDummy = 1,
                HideKeyplan = 2,
                Not_DummyStreet = StreetDummy
            }
        }
    }
}
