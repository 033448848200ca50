/*
 * Loads a catalogue of ready-made ring parts (HiRing, freedonut, OSRing, EGRing, DiaRing) and
 * keeps each kind in a dictionary keyed by Mark. The source is SKP-AllSlv.xml in the project's
 * master folder when that file exists, and otherwise SKP-AllSlv.mdb read through stored
 * procedures. DBOpen picks the source. XMLRead walks the file section by section, passes each
 * section to a list reader and each Data block to a per-record reader, then regroups, sorts and
 * stores the results; Work and its helpers fill only some dictionaries from the database. The
 * GetData overloads return fresh copies, Get_List returns marks, and Get_DispList turns one record
 * into heading/value rows. blnLoaded gates the list and display calls, and the EGRing and DiaRing
 * dictionaries are static, so all instances share them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.IO;
using Geometry;
using System.Xml;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// Per-instance catalogue, apart from the static EGRing and DiaRing dictionaries. DBOpen, or a
    /// call that runs Work, must come before any lookup; until then every dictionary starts empty
    /// and lookups return default records.
    /// </summary>
    public class zLNBzMst2_ReadyMade
    {
		#region クラス定義
		/// <summary>
		/// Heading values used as separators in Get_DispList. A row with one of these heads and
		/// empty data opens the block of rows for one component ring of an RS or BS HiRing.
		/// </summary>
		public class ConstantKeys
        {
            public const string HiRing_RType = "RType";    //R形タイプ区切り
            public const string HiRing_SType = "SType";    //S形タイプ区切り
            /// <summary>
            /// Also used to head TypeB3 components, not only TypeB.
            /// </summary>
            public const string HiRing_BType = "BType";    //B形タイプ区切り

        }

        public static class Models
        {
            /// <summary>
            /// One HiRing record. The fields up to Mass come from both the XML and the database
            /// sources. The S-form fields after Mass are filled only from XML. Kind is read from
            /// neither source: the XML list reader derives it from Type, and database rows keep the
            /// constructor's KindThree.
            /// </summary>
            public class HiRing : IDLCopy<Models.HiRing>
            {
                public int ID;				//ID
                public double Bore;			//孔径[mm]
                public string Mark;			//型式
                /// <summary>
                /// The XML Type element is read as an int and cast to this enum with no range
                /// check, so a number outside the enum is kept as an undefined value without error.
                /// Database rows never set Type, so they keep TypeA.
                /// </summary>
                public Enums.HIRingType Type;	//記号

                public Enums.HIRingKind Kind;    //記号（A,B形,R形…）により区分け
                /// <summary>
                /// WTSpanFrom and WTSpanTo form a range that Get_DispList shows as two rows under
                /// one heading, From first. For TypeS rings only WTSpanTo is shown, as an upper
                /// bound.
                /// </summary>
                public double WTSpanFrom;	//適用用ウェブ厚範囲Fron
                public double WTSpanTo;		//適用用ウェブ厚範囲To
                public double WDia;			//下孔径
                public double Width;			//幅
                public double FlangeWidth;			//フランジ幅
                public double Dim1;			//d1
                public double Dim2;			//d2
                public double Dim3;			//d3
                public double Dim4;			//d4[2,3]種類のみ
                public double Alpha;			//a
                public double TRadius;			//肉盛寸法
                public double Angle1;		//開先1
                public double Angle2;		//開先2
                public double Gap;			//g寸法
                public double Mass;			//マス

                //S形加算項目
                public double WDiaFrom;		//適用下孔径Fron
                public double WDiaTo;		//適用下孔径To
                public double Breadth1;			//B1
                public double Breadth2;			//B2
                public double Shoulder;			//S
                public double BodyThickness;			//tb
                public double Alpha1;			//a1

                /// <summary>
                /// Every numeric field starts at 0 and Mark starts empty. The XML per-record reader
                /// begins from this state, so any element missing from a Data block leaves the
                /// value set here.
                /// </summary>
                public HiRing()
                {
                    this.ID = 0;
                    this.Bore = 0;
                    this.Mark = "";
                    this.Type = zLNBzMst2_ReadyMade.Enums.HIRingType.TypeA;
                    this.Kind = zLNBzMst2_ReadyMade.Enums.HIRingKind.KindThree;
                    this.WTSpanFrom = 0;
                    this.WTSpanTo = 0;
                    this.WDia = 0;
                    this.Width = 0;
                    this.FlangeWidth = 0;
                    this.Dim1 = 0;
                    this.Dim2 = 0;
                    this.Dim3 = 0;
                    this.Dim4 = 0;
                    this.Alpha = 0;
                    this.TRadius = 0;
                    this.Angle1 = 0;
                    this.Angle2 = 0;
                    this.Gap = 0;
                    this.Mass = 0;
                    //
                    this.WDiaFrom = 0;
                    this.WDiaTo = 0;
                    this.Breadth1 = 0;
                    this.Breadth2 = 0;
                    this.Shoulder = 0;
                    this.BodyThickness = 0;
                    this.Alpha1 = 0;
                }
                /// <summary>
                /// Overwrites every field of an existing target instead of creating one. GetData
                /// uses it to fill the fresh object it has already put in its out parameter. The
                /// target reference is never reassigned, so the target must be non-null before the
                /// call.
                /// </summary>
                public void Copy(ref Models.HiRing robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Bore = this.Bore;
                    robjItem.Mark = this.Mark;
                    robjItem.Type = this.Type;
                    robjItem.Kind = this.Kind;
                    robjItem.WTSpanFrom = this.WTSpanFrom;
                    robjItem.WTSpanTo = this.WTSpanTo;
                    robjItem.WDia = this.WDia;
                    robjItem.Width = this.Width;
                    robjItem.FlangeWidth = this.FlangeWidth;
                    robjItem.Dim1 = this.Dim1;
                    robjItem.Dim2 = this.Dim2;
                    robjItem.Dim3 = this.Dim3;
                    robjItem.Dim4 = this.Dim4;
                    robjItem.Alpha = this.Alpha;
                    robjItem.TRadius = this.TRadius;
                    robjItem.Angle1 = this.Angle1;
                    robjItem.Angle2 = this.Angle2;
                    robjItem.Gap = this.Gap;
                    robjItem.Mass = this.Mass;
                    //
                    robjItem.WDiaFrom = this.WDiaFrom;
                    robjItem.WDiaTo = this.WDiaTo;
                    robjItem.Breadth1 = this.Breadth1;
                    robjItem.Breadth2 = this.Breadth2;
                    robjItem.Shoulder = this.Shoulder;
                    robjItem.BodyThickness = this.BodyThickness;
                    robjItem.Alpha1 = this.Alpha1;
                }
                /// <summary>
                /// Copies field by field. Every field is a value type or a string, so the new
                /// record shares nothing mutable with the source and later edits to either side
                /// stay separate.
                /// </summary>
                public HiRing(Models.HiRing vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Bore = vobjData.Bore;
                    this.Mark = vobjData.Mark;
                    this.Type = vobjData.Type;
                    this.Kind = vobjData.Kind;
                    this.WTSpanFrom = vobjData.WTSpanFrom;
                    this.WTSpanTo = vobjData.WTSpanTo;
                    this.WDia = vobjData.WDia;
                    this.Width = vobjData.Width;
                    this.FlangeWidth = vobjData.FlangeWidth;
                    this.Dim1 = vobjData.Dim1;
                    this.Dim2 = vobjData.Dim2;
                    this.Dim3 = vobjData.Dim3;
                    this.Dim4 = vobjData.Dim4;
                    this.Alpha = vobjData.Alpha;
                    this.TRadius = vobjData.TRadius;
                    this.Angle1 = vobjData.Angle1;
                    this.Angle2 = vobjData.Angle2;
                    this.Gap = vobjData.Gap;
                    this.Mass = vobjData.Mass;
                    //
                    this.WDiaFrom = vobjData.WDiaFrom;
                    this.WDiaTo = vobjData.WDiaTo;
                    this.Breadth1 = vobjData.Breadth1;
                    this.Breadth2 = vobjData.Breadth2;
                    this.Shoulder = vobjData.Shoulder;
                    this.BodyThickness = vobjData.BodyThickness;
                    this.Alpha1 = vobjData.Alpha1;
                }
            }

            /// <summary>
            /// Record of one freedonut part. The source data holds no Kind: XMLRead stamps Zero on
            /// records from the freedonut section and Eight on records from freedonutEight, and
            /// database rows keep Zero. Side is read only from XML.
            /// </summary>
            public class freedonut : Geometry.IDLCopy<Models.freedonut>
            {
                public int ID;				//ID
                public double Diameter;			//孔径
                public string Mark;			//型式

                public Enums.FreedonutKind Kind;          //区分
                /// <summary>
                /// Read as an int, narrowed to byte, then cast to the Side enum. It stays Double
                /// when the element is absent, and always stays Double for database rows.
                /// </summary>
                public MasterDataStore.Enums.Sleeve.Side Side;  //区分

                public string Shape;		//形状
                /// <summary>
                /// Read from the element Dr. Get_DispList shows it under the outer-diameter
                /// heading.
                /// </summary>
                public double Drop;			//外径
                public double PlateThickness;			//板厚
                public int WeldHoleCt;		//溶接用孔箇所数
                public double WeldHoleDia1;			//溶接用孔径1
                public double WeldHoleDia2;			//溶接用孔径2
                public double InnerDia;			//内径
                /// <summary>
                /// Get_DispList shows this under the length heading for a Zero-dictionary match. In
                /// the sleeve-kind display, a match in the Eight dictionary shows it under the
                /// height heading instead.
                /// </summary>
                public double Length;			//長さ
                public double Weight;			//重量
                public double LowerBoreDia;			//ウェブ下孔径

                /// <summary>
                /// Defaults match what a record keeps when its source omits a value, including Kind
                /// Zero and Side Double.
                /// </summary>
                public freedonut()
                {
                    this.ID = 0;
                    this.Diameter = 0;
                    this.Mark = "";
                    this.Kind = Enums.FreedonutKind.Zero;
                    this.Side = MasterDataStore.Enums.Sleeve.Side.Double;
                    this.Shape = "";
                    this.Drop = 0;
                    this.PlateThickness = 0;
                    this.WeldHoleCt = 0;
                    this.WeldHoleDia1 = 0;
                    this.WeldHoleDia2 = 0;
                    this.InnerDia = 0;
                    this.Length = 0;
                    this.Weight = 0;
                    this.LowerBoreDia = 0;
                }
                /// <summary>
                /// Overwrites every field of an existing target. GetData for freedonut calls it
                /// twice on the same target when a mark is in both dictionaries, so the second call
                /// wins.
                /// </summary>
                public void Copy(ref Models.freedonut robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Diameter = this.Diameter;
                    robjItem.Mark = this.Mark;
                    robjItem.Kind = this.Kind;
                    robjItem.Side = this.Side;
                    robjItem.Shape = this.Shape;
                    robjItem.Drop = this.Drop;
                    robjItem.PlateThickness = this.PlateThickness;
                    robjItem.WeldHoleCt = this.WeldHoleCt;
                    robjItem.WeldHoleDia1 = this.WeldHoleDia1;
                    robjItem.WeldHoleDia2 = this.WeldHoleDia2;
                    robjItem.InnerDia = this.InnerDia;
                    robjItem.Length = this.Length;
                    robjItem.Weight = this.Weight;
                    robjItem.LowerBoreDia = this.LowerBoreDia;
                }
                /// <summary>
                /// Field-by-field copy; all fields are values or strings, so the copy is
                /// independent of the source.
                /// </summary>
                public freedonut(freedonut vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Diameter = vobjData.Diameter;
                    this.Mark = vobjData.Mark;
                    this.Kind = vobjData.Kind;
                    this.Side = vobjData.Side;
                    this.Shape = vobjData.Shape;
                    this.Drop = vobjData.Drop;
                    this.PlateThickness = vobjData.PlateThickness;
                    this.WeldHoleCt = vobjData.WeldHoleCt;
                    this.WeldHoleDia1 = vobjData.WeldHoleDia1;
                    this.WeldHoleDia2 = vobjData.WeldHoleDia2;
                    this.InnerDia = vobjData.InnerDia;
                    this.Length = vobjData.Length;
                    this.Weight = vobjData.Weight;
                    this.LowerBoreDia = vobjData.LowerBoreDia;
                }
            }

            /// <summary>
            /// Record of one OSRing part. Type is the raw number from the source. Type2 is derived
            /// only by the XML reader from letters in Mark, so database rows keep the constructor's
            /// TypeS whatever their Type number is.
            /// </summary>
            public class OSRing : Geometry.IDLCopy<Models.OSRing>
            {
                public int ID;				//ID
                /// <summary>
                /// From the XML Type element, read as an int and narrowed to byte, or unboxed
                /// directly from a byte column in the database.
                /// </summary>
                public byte Type;           //型番
                public Enums.OSRingType Type2;   //型番
                public string Mark;			//品番
                public double InnerDia;			//d
                public double OuterDia;			//d1
                public double UpperOuterDia;			//d2
                public double Width;			//br
                public double MaxWallThickness;			//tr
                public double Weight;			//W
                public double FilletLeg;			//S
                public double StandardThroughDia;			//d0
                /// <summary>
                /// dwSpanFrom and dwSpanTo bound the through-hole diameters the ring applies to.
                /// Get_DispList shows them as two rows under the same heading, From first.
                /// </summary>
                public double dwSpanFrom;	//適用貫通孔径範囲Fron
                public double dwSpanTo;		//適用貫通孔径範囲To

                /// <summary>
                /// A record starts with Type2 TypeS, which is also what the Mark parsing leaves
                /// when Mark holds none of the letters S or L.
                /// </summary>
                public OSRing()
                {
                    this.ID = 0;
                    this.Type = 0;
                    this.Type2 = Enums.OSRingType.TypeS;
                    this.Mark = "";
                    this.InnerDia = 0;
                    this.OuterDia = 0;
                    this.UpperOuterDia = 0;
                    this.Width = 0;
                    this.MaxWallThickness = 0;
                    this.Weight = 0;
                    this.FilletLeg = 0;
                    this.StandardThroughDia = 0;
                    this.dwSpanFrom = 0;
                    this.dwSpanTo = 0;
                }
                /// <summary>
                /// Fills an existing target; GetData for OSRing uses it so the caller's object is
                /// never the cached one.
                /// </summary>
                public void Copy(ref Models.OSRing robjItem)
                {
                    robjItem.ID = this.ID;
                    robjItem.Type = this.Type;
                    robjItem.Type2 = this.Type2;
                    robjItem.Mark = this.Mark;
                    robjItem.InnerDia = this.InnerDia;
                    robjItem.OuterDia = this.OuterDia;
                    robjItem.UpperOuterDia = this.UpperOuterDia;
                    robjItem.Width = this.Width;
                    robjItem.MaxWallThickness = this.MaxWallThickness;
                    robjItem.Weight = this.Weight;
                    robjItem.FilletLeg = this.FilletLeg;
                    robjItem.StandardThroughDia = this.StandardThroughDia;
                    robjItem.dwSpanFrom = this.dwSpanFrom;
                    robjItem.dwSpanTo = this.dwSpanTo;
                }
                /// <summary>
                /// Field-by-field copy used when XMLRead moves records from its list into
                /// dicOSRing.
                /// </summary>
                public OSRing(Models.OSRing vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Type = vobjData.Type;
                    this.Type2 = vobjData.Type2;
                    this.Mark = vobjData.Mark;
                    this.InnerDia = vobjData.InnerDia;
                    this.OuterDia = vobjData.OuterDia;
                    this.UpperOuterDia = vobjData.UpperOuterDia;
                    this.Width = vobjData.Width;
                    this.MaxWallThickness = vobjData.MaxWallThickness;
                    this.Weight = vobjData.Weight;
                    this.FilletLeg = vobjData.FilletLeg;
                    this.StandardThroughDia = vobjData.StandardThroughDia;
                    this.dwSpanFrom = vobjData.dwSpanFrom;
                    this.dwSpanTo = vobjData.dwSpanTo;
                }
            }

            /// <summary>
            /// One web-thickness range of an EGRing, read from a TWSpan1 to TWSpan4 block.
            /// WebLowerDia comes from the element dc. It is displayed only for EGRing types other
            /// than A and B.
            /// </summary>
            public class EGRingTWSpan
            {
                /// <summary>
                /// A From of 0 hides the span in Get_DispList. The WorkEG defaults have From 4 and
                /// 10, so they are shown; a span whose From element is absent is not.
                /// </summary>
                public double From;			        //適用ウェブ厚さ
                public double To;			        //適用ウェブ厚さ
                public double WebLowerDia;			        //孔径

                public EGRingTWSpan()
                {
                    this.From = 0;
                    this.To = 0;
                    this.WebLowerDia = 0;
                }
                /// <summary>
                /// Plain value copy; EGRing's copy constructor calls it for each span to build an
                /// independent list.
                /// </summary>
                public EGRingTWSpan(EGRingTWSpan vobjData)
                {
                    this.From = vobjData.From;
                    this.To = vobjData.To;
                    this.WebLowerDia = vobjData.WebLowerDia;
                }
            }

            /// <summary>
            /// Record of one EGRing with a list of web-thickness spans: up to four named blocks
            /// from XML, or one span from WorkEG. Only XMLRead fills EGRings; Work never loads them
            /// from the database.
            /// </summary>
            public class EGRing
            {
                public int ID;				//ID
                public string Mark;			//品番
                public Enums.EGRingType Type;	//NO

                //適用ウェブ厚さ
                public List<EGRingTWSpan> TWSpan;

                public double Bore;			//孔径
                /// <summary>
                /// The XML element td. GetEGRingDC adds twice this value to Bore.
                /// </summary>
                public double RingThickness;			//リング厚/リング板厚
                public double Mass;			//重量
                public double FrontOuterDia;			//表側外径
                public double BackOuterDia;			//裏側外径
                public double DesignRingWidth;			//リング幅
                public double DeltaThickness;			//孔径＋2tdのサイズ
                public double FrontRingWidth;			//表側リング幅
                public double Height;			//高さ

                /// <summary>
                /// Starts with an empty, non-null span list. The XML reader adds spans to it
                /// directly, and the copy constructor reads its Count.
                /// </summary>
                public EGRing()
                {
                    this.ID = 0;
                    this.Type = zLNBzMst2_ReadyMade.Enums.EGRingType.TypeA;
                    this.Mark = "";

                    this.TWSpan = new List<EGRingTWSpan>();

                    this.Bore = 0;
                    this.RingThickness = 0;
                    this.Mass = 0;
                    this.FrontOuterDia = 0;
                    this.BackOuterDia = 0;
                    this.DesignRingWidth = 0;
                    this.DeltaThickness = 0;
                    this.FrontRingWidth = 0;
                    this.Height = 0;
                }
                /// <summary>
                /// Deep copy: each span is copied into a new list, so changing spans on a record
                /// returned by GetData leaves the cached record unchanged. The source's TWSpan must
                /// not be null.
                /// </summary>
                public EGRing(EGRing vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Type = vobjData.Type;
                    this.Mark = vobjData.Mark;

                    this.TWSpan = new List<EGRingTWSpan>();
                    for (int i = 0; i < vobjData.TWSpan.Count; i++)
                    {
                        EGRingTWSpan data = new EGRingTWSpan(vobjData.TWSpan[i]);
                        this.TWSpan.Add(data);
                    }

                    this.Bore = vobjData.Bore;
                    this.RingThickness = vobjData.RingThickness;
                    this.Mass = vobjData.Mass;
                    this.FrontOuterDia = vobjData.FrontOuterDia;
                    this.BackOuterDia = vobjData.BackOuterDia;
                    this.DesignRingWidth = vobjData.DesignRingWidth;
                    this.DeltaThickness = vobjData.DeltaThickness;
                    this.FrontRingWidth = vobjData.FrontRingWidth;
                    this.Height = vobjData.Height;
                }
            }

            /// <summary>
            /// Record of one DiaRing. Only XMLRead fills DiaRings; there is no database path for
            /// them.
            /// </summary>
            public class DiaRing
            {
                public int ID;				//ID
                public string Mark;			//品番
                public Enums.DiaRingType Type;	//NO
                public double Dim1;			//D1
                public double Dim2;			//D2
                public double Dim3;			//D3
                public double Width;			//WD
                public double Width1;			//W1
                public double Thickness;			//T
                public double Area;			//Area
                public double Mass;			//Mass

                /// <summary>
                /// Defaults to TypeA, so a Data block without a Type element still gets its
                /// dimension rows shown.
                /// </summary>
                public DiaRing()
                {
                    this.ID = 0;
                    this.Mark = "";
                    this.Type = zLNBzMst2_ReadyMade.Enums.DiaRingType.TypeA;
                    this.Dim1 = 0;
                    this.Dim2 = 0;
                    this.Dim3 = 0;
                    this.Width = 0;
                    this.Width1 = 0;
                    this.Thickness = 0;
                    this.Area = 0;
                    this.Mass = 0;
                }
                /// <summary>
                /// Field-by-field copy used by XMLRead when storing records and by GetData when
                /// returning them.
                /// </summary>
                public DiaRing(DiaRing vobjData)
                {
                    this.ID = vobjData.ID;
                    this.Mark = vobjData.Mark;
                    this.Type = vobjData.Type;
                    this.Dim1 = vobjData.Dim1;
                    this.Dim2 = vobjData.Dim2;
                    this.Dim3 = vobjData.Dim3;
                    this.Width = vobjData.Width;
                    this.Width1 = vobjData.Width1;
                    this.Thickness = vobjData.Thickness;
                    this.Area = vobjData.Area;
                    this.Mass = vobjData.Mass;
                }
            }
        }

        /// <summary>
        /// One display row: heading text and value text. Get_DispList emits rows in a fixed order
        /// and several headings repeat, for example a range's From and then its To, so consumers
        /// must rely on row order rather than the heading alone.
        /// </summary>
        public struct ptypDispInfo
        {
            public string strHead;
            public string strData;

            public ptypDispInfo(string vstrHead, string vstrData)
            {
                strHead = vstrHead;
                strData = vstrData;
            }

        }
        /// <summary>
        /// Holds the stored-procedure name for one sleeve kind and whether that kind is supported.
        /// WorkSetting replaces it on every call, so it always reflects the last kind asked about.
        /// </summary>
        private class QueryInfo
        {
            public string strQueryName;
            public bool blnSupport;  //サポート対象か

            public QueryInfo()
            {
                strQueryName = "";
                blnSupport = false;
            }

            public QueryInfo(string vstrQuery, bool vblnSupport)
            {
                strQueryName = vstrQuery;
                blnSupport = vblnSupport;
            }
        }

        public static class Enums
        {
            /// <summary>
            /// These numbers are the ones held in the XML Type element. They are not contiguous.
            /// XMLSort orders rings of equal rounded bore by them, so for one bore S (8) sorts
            /// before R (9), B3 (10), RS (11) and BS (12), and A (5) sorts before B (6).
            /// </summary>
            public enum HIRingType
            {
                TypeA = 5,
                TypeB = 6,

                TypeR = 9,
                TypeS = 8,
                TypeB3 = 10,

                /// <summary>
                /// Composite types. GetData for a list and Get_DispList resolve them into the
                /// component rings stored under the bore followed by R or B, and by the bore
                /// followed by S.
                /// </summary>
                TypeRS = 11,
                TypeBS = 12
            }

            /// <summary>
            /// KindTwo covers TypeA and TypeB, and every other type is KindThree. GetHIRingKind and
            /// the XML list reader both apply this split.
            /// </summary>
            public enum HIRingKind
            {
                KindTwo = 2,
                KindThree = 3
            }

            /// <summary>
            /// Selects dicFreeDonut0 (Zero) or dicFreeDonut8 (Eight) in Get_List and Get_DispList.
            /// </summary>
            public enum FreedonutKind
            {
                Zero = 1,
                Eight = 2
            }

            /// <summary>
            /// In the sleeve-kind display, A and B get a layout with formula rows, while N, S and
            /// any other value list each span's web lower diameter.
            /// </summary>
            public enum EGRingType
            {
                TypeA = 1,
                TypeB = 2,
                TypeN = 3,
                TypeS = 4
            }

            /// <summary>
            /// Only these two values get dimension rows in the sleeve-kind display.
            /// </summary>
            public enum DiaRingType
            {
                TypeA = 1,
                TypeB = 2
            }

            /// <summary>
            /// Set by the XML reader from Mark: a mark containing SS gives TypeSS, one containing S
            /// gives TypeS, and one containing L gives TypeL.
            /// </summary>
            public enum OSRingType
            {
                TypeS = 0,
                TypeL = 1,
                TypeSS = 2
            }
        }
        #endregion

        #region 変数
        /// <summary>
        /// Created only by Work when the database file exists. The stored-procedure helpers
        /// dereference it, so they need Work to have opened it first.
        /// </summary>
        private Geometry.zDLMDBRead objMdbReader;
        /// <summary>
        /// XMLRead sets this even when the XML file turns out to be missing. Work sets it only
        /// after a database load, and DBClose clears it. Get_List and Get_DispList return empty
        /// lists while it is false, and Work returns at once while it is true.
        /// </summary>
        private bool blnLoaded = false;
        #endregion

        /// <summary>
        /// Overwritten by every WorkSetting(kind) call; it holds the query name and support flag of
        /// the last kind asked about.
        /// </summary>
        private QueryInfo objQueryInfo = new QueryInfo();

        #region ファイル読み取り処理
        /// <summary>
        /// Chooses the source by testing for Master plus SKP-AllSlv.xml. When the file is absent,
        /// Work loads from the database; when it is present, XMLRead loads the file. blnRtn is
        /// never changed, so the result is true on every path and says nothing about whether any
        /// data loaded.
        /// </summary>
        public bool DBOpen()
        {
            bool blnRtn = true;
            if (!File.Exists(SteelFrame.ProjectInfo.Sysp1.Master + "SKP-AllSlv.xml"))
            {
                // Work does nothing when data is already loaded, so calling DBOpen again without
                // DBClose keeps the data from the earlier database load.
                Work();
            }
            else
            {
                //マスターフォルダのSKP-AllSlv.xmlを読み込む
                XMLRead(SteelFrame.ProjectInfo.Sysp1.Master);
                
            }
            return blnRtn;
        }

        /// <summary>
        /// Clears every dictionary first and then, if the file exists, parses it into per-section
        /// lists and rebuilds the dictionaries from them. blnLoaded ends true even when the file is
        /// missing, which leaves every dictionary empty. A malformed file or a non-numeric value in
        /// a numeric element throws out of this method before blnLoaded is set.
        /// </summary>
        private void XMLRead(string vstrPath)
        {
            //ファイルの読み込み

            string strFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-AllSlv.xml";

            // Raw lists, one per XML section. Their records are copied into the dictionaries, and
            // the lists are discarded afterwards.
            List<Models.freedonut> fdoList0 = new List<Models.freedonut>();
            List<Models.freedonut> fdoList8 = new List<Models.freedonut>();
            List<Models.HiRing> hrList2 = new List<Models.HiRing>();
            List<Models.HiRing> hrListB = new List<Models.HiRing>();
            List<Models.HiRing> hrListS = new List<Models.HiRing>();
            List<Models.HiRing> hrListRS = new List<Models.HiRing>();
            List<Models.HiRing> hrListBS = new List<Models.HiRing>();
            List<Models.OSRing> osList = new List<Models.OSRing>();
            List<Models.EGRing> egList = new List<Models.EGRing>();
            List<Models.DiaRing> dgList = new List<Models.DiaRing>();

            // HiRing regrouping targets. 2A receives the KindTwo records from the HiRing section;
            // 3A receives everything else, including every record of the B, S, RS and BS sections.
            List<Models.HiRing> hrList_2A = new List<Models.HiRing>();
            List<Models.HiRing> hrList_3A = new List<Models.HiRing>();    //RS含む
            // The static EGRing and DiaRing dictionaries are cleared here as well, which empties
            // them for every instance of this class.
            dicHIRingList.Clear();
            dicHIRingList2.Clear();
            dicFreeDonut0.Clear();
            dicFreeDonut8.Clear();
            dicOSRing.Clear();
            dicEGRing.Clear();
            dicDiaRing.Clear();

            // A missing file skips parsing, but the final blnLoaded assignment still runs.
            if (System.IO.File.Exists(strFile))
            {
                #region 〇〇XML有効データ読み込み
                // ReadStartElement requires the document element to be named Root and throws
                // XmlException otherwise.
                XmlReader reader = XmlReader.Create(strFile);
                reader.ReadStartElement("Root");

                // An optional Version element is read and its value discarded.
                if (reader.IsStartElement("Version"))
                {
                    reader.ReadElementContentAsString();
                }

                // Each top-level section is recognised by element name. A section name that
                // appears twice appends its records to the same list.
                while (!reader.EOF)
                {
                    if (reader.IsStartElement("freedonut"))
                    {
                        // Pattern used for every section. ReadSubtree scopes a reader to the
                        // section; the first Read puts it on the section element and the second
                        // steps inside it. The list reader therefore starts within the section's
                        // content.
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        XMLReadFreedonut(ref wkreader, ref fdoList0);

                        // Advances the main reader after the section's content has been consumed
                        // through the sub-reader.
                        reader.Read();
                    }
                    else if (reader.IsStartElement("freedonutEight"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // freedonutEight records get their own list so XMLRead can stamp Kind
                        // Eight on them later.
                        XMLReadFreedonut(ref wkreader, ref fdoList8);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("HiRing"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // The HiRing section mixes A and B rings with others. The list reader
                        // assigns Kind from each record's Type, and XMLRead uses that Kind to
                        // split this section.
                        XMLReadHiRing(ref wkreader, ref hrList2);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("HiRingB"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // The B, S, RS and BS sections are read the same way, but XMLRead sends
                        // all of their records to the three-kind group regardless of Kind.
                        XMLReadHiRing(ref wkreader, ref hrListB);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("HiRingS"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        XMLReadHiRing(ref wkreader, ref hrListS);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("HiRingRS"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        XMLReadHiRing(ref wkreader, ref hrListRS);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("HiRingBS"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        XMLReadHiRing(ref wkreader, ref hrListBS);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("OSRing"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // OSRing records also get Type2 derived from Mark while they are read.
                        XMLReadOSRing(ref wkreader, ref osList);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("EGRing"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // An EGRing section may be absent or empty; XMLRead then substitutes the
                        // WorkEG records.
                        XMLReadEGRing(ref wkreader, ref egList);

                        reader.Read();
                    }
                    else if (reader.IsStartElement("DiaRing"))
                    {
                        XmlReader wkreader = reader.ReadSubtree();    //1行読み込む
                        wkreader.Read();
                        wkreader.Read();

                        // DiaRing records are stored in file order without sorting.
                        XMLReadDiaRing(ref wkreader, ref dgList);

                        reader.Read();
                    }
                    else
                    {
                        // Any other node, including whitespace, end tags and unknown elements,
                        // advances by one node. The reader then walks into an unknown element's
                        // children, so a child whose name matches a section name would be read as
                        // a section.
                        reader.Read();   //(誤データ)    
                    }

                }   //while (!reader.EOF)
                // Closing the main reader releases the file before the dictionaries are built from
                // the lists.
                reader.Close();
                #endregion

                // Kind comes from the section, not from the record: Zero for this list and Eight
                // for the next.
                for (int i = 0; i < fdoList0.Count; i++)
                {
                    Models.freedonut fdo0 = new Models.freedonut(fdoList0[i]);

                    fdo0.Kind = Enums.FreedonutKind.Zero;
                    // Dictionary.Add throws ArgumentException on a duplicate Mark. That includes
                    // two records without a Mark element, which share the constructor default. The
                    // exception leaves this dictionary and the later ones partly filled.
                    dicFreeDonut0.Add(fdo0.Mark, fdo0);
                }

                for (int i = 0; i < fdoList8.Count; i++)
                {
                    Models.freedonut fdo8 = new Models.freedonut(fdoList8[i]);

                    fdo8.Kind = Enums.FreedonutKind.Eight;
                    dicFreeDonut8.Add(fdo8.Mark, fdo8);
                }

                // Only the HiRing section is split by Kind: TypeA and TypeB records go to the
                // two-kind list and everything else goes to the three-kind list.
                for (int i = 0; i < hrList2.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrList2[i]);

                    if (hr0.Kind == Enums.HIRingKind.KindTwo)
                    {
                        hrList_2A.Add(hr0);
                    }
                    else
                    {
                        hrList_3A.Add(hr0);
                    }
                }

                // B, S, RS and BS records go to the three-kind list whatever their Kind. A TypeA
                // or TypeB record placed in these sections therefore still ends up in
                // dicHIRingList2.
                for (int i = 0; i < hrListB.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrListB[i]);
                    hrList_3A.Add(hr0);
                }
                for (int i = 0; i < hrListS.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrListS[i]);
                    hrList_3A.Add(hr0);
                }
                for (int i = 0; i < hrListRS.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrListRS[i]);
                    hrList_3A.Add(hr0);
                }
                for (int i = 0; i < hrListBS.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrListBS[i]);
                    hrList_3A.Add(hr0);
                }

                #region データソート
                //sort
                XMLSort(ref hrList_2A);
                // Both groups are ordered by bore and then by type before insertion, so the
                // dictionaries receive their entries in that order.
                XMLSort(ref hrList_3A);
                #endregion
            
                #region データ格納
                //slv buf make
                for (int i = 0; i < hrList_2A.Count; i++)
                {
                    // Another copy is stored, so the dictionary entries are separate objects from
                    // the list entries.
                    Models.HiRing hr0 = new Models.HiRing(hrList_2A[i]);
                
                    // All three-kind sections share dicHIRingList2, so a mark repeated across the
                    // B, S, RS or BS sections throws here.
                    dicHIRingList.Add(hr0.Mark, hr0);
                }
                //slv buf make
                for (int i = 0; i < hrList_3A.Count; i++)
                {
                    Models.HiRing hr0 = new Models.HiRing(hrList_3A[i]);

                    dicHIRingList2.Add(hr0.Mark, hr0);
                }

                //slv buf make
                for (int i = 0; i < osList.Count; i++)
                {
                    // OSRing entries are stored in file order, unsorted.
                    Models.OSRing os0 = new Models.OSRing(osList[i]);

                    dicOSRing.Add(os0.Mark, os0);
                }

                //slv buf make
                if (egList.Count <= 0)
                {
                    // When the file holds no EGRing data, two built-in records (100A and 100B) are
                    // used instead. This means dicEGRing is never empty after a file has been
                    // parsed.
                    WorkEG(ref egList);
                }
                // Sorting after the fallback gives both sources the same bore-then-type order. For
                // the defaults, 100A (TypeA = 1) comes before 100B (TypeB = 2).
                XMLSort(ref egList);
                for (int i = 0; i < egList.Count; i++)
                {
                    Models.EGRing eg0 = new Models.EGRing(egList[i]);

                    dicEGRing.Add(eg0.Mark, eg0);
                }

                // DiaRing records are copied in file order. A duplicate Mark throws here, as in
                // the other dictionaries.
                for (int i = 0; i < dgList.Count; i++)
                {
                    Models.DiaRing dg0 = new Models.DiaRing(dgList[i]);

                    dicDiaRing.Add(dg0.Mark, dg0);
                }

                #endregion
            }

            this.blnLoaded = true;
        }

        /// <summary>
        /// Orders HiRings by Bore after Geometry.CommonUtil.Round with 1 and breaks ties by the
        /// numeric Type value. List.Sort is not stable, so rings with equal rounded bore and equal
        /// Type may land in any order. Example: two rings of bore 65 with types R (9) and S (8)
        /// compare as 9 - 8 = 1, so the S ring comes first.
        /// </summary>
        private void XMLSort(ref List<Models.HiRing> vobjList)
        {
            int intCompareTo = 0;
            double dblValue1 = 0;
            double dblValue2 = 0;

            //	昇順でソートする
            vobjList.Sort((vobjItem1, vobjItem2) =>
            {
                // Comparing rounded values makes bores that differ only beyond the rounding
                // precision count as equal, and Type then decides their order.
                dblValue1 = Geometry.CommonUtil.Round(vobjItem1.Bore, 1);
                dblValue2 = Geometry.CommonUtil.Round(vobjItem2.Bore, 1);
                intCompareTo = dblValue1.CompareTo(dblValue2);
                if (intCompareTo == 0)
                {
                    // Subtracting two values of the same enum gives the difference of their
                    // underlying ints, which serves directly as the comparison result.
                    intCompareTo = vobjItem1.Type - vobjItem2.Type;
                    if (intCompareTo != 0)
                    {
                        return intCompareTo;
                    }
                }

                return intCompareTo;
            });
        }

        /// <summary>
        /// The same ordering for EGRings: rounded Bore first, then the EGRingType number (A = 1, B
        /// = 2, N = 3, S = 4).
        /// </summary>
        private void XMLSort(ref List<Models.EGRing> vobjList)
        {
            int intCompareTo = 0;
            double dblValue1 = 0;
            double dblValue2 = 0;

            //	昇順でソートする
            vobjList.Sort((vobjItem1, vobjItem2) =>
            {
                dblValue1 = Geometry.CommonUtil.Round(vobjItem1.Bore, 1);
                dblValue2 = Geometry.CommonUtil.Round(vobjItem2.Bore, 1);
                intCompareTo = dblValue1.CompareTo(dblValue2);
                if (intCompareTo == 0)
                {
                    intCompareTo = (int)vobjItem1.Type - (int)vobjItem2.Type;
                    if (intCompareTo != 0)
                    {
                        return intCompareTo;
                    }
                }

                return intCompareTo;
            });
        }

        /// <summary>
        /// Appends two fixed EGRing records for use when the XML has no EGRing data. 100A is TypeA
        /// with span 4 to 12 and ring thickness 22; 100B is TypeB with span 10 to 22 and ring
        /// thickness 32; both have bore 100. Their span WebLowerDia, Height and DeltaThickness stay
        /// 0. Through GetEGRingDC, 100A on a web 9 thick gives 100 + 2 × 22 + 9 = 153.
        /// </summary>
        private void WorkEG(ref List<Models.EGRing> vobjEG)
        {
            int intID = 0;
            Models.EGRing eg1 = new Models.EGRing();
            // IDs 1 and 2, which GetEGRingDC(int, double) can look up.
            eg1.ID = ++intID;
            eg1.Mark = "100A";
            eg1.Type = Enums.EGRingType.TypeA;  
            // Replaces the constructor's empty list with one holding a single span; the span's
            // WebLowerDia stays 0.
            eg1.TWSpan = new List<Models.EGRingTWSpan>();
            eg1.TWSpan.Add(new Models.EGRingTWSpan() { From = 4, To = 12 });
            eg1.Bore = 100;
            eg1.RingThickness = 22;
            eg1.Mass = 1.4;
            eg1.FrontOuterDia = 122;
            eg1.BackOuterDia = 162;
            eg1.DesignRingWidth = 22;
            eg1.FrontRingWidth = 11;

            Models.EGRing eg2 = new Models.EGRing();
            eg2.ID = ++intID;
            eg2.Mark = "100B";
            eg2.Type = Enums.EGRingType.TypeB;  
            eg2.TWSpan = new List<Models.EGRingTWSpan>();
            eg2.TWSpan.Add(new Models.EGRingTWSpan() { From = 10, To = 22 });
            eg2.Bore = 100;
            eg2.RingThickness = 32;
            eg2.Mass = 3.3;
            eg2.FrontOuterDia = 132;
            eg2.BackOuterDia = 192;
            eg2.DesignRingWidth = 32;
            eg2.FrontRingWidth = 16;

            vobjEG.Add(eg1);
            vobjEG.Add(eg2);
        }
        #endregion

        #region ファイルアクセス
        /// <summary>
        /// Walks one EGRing section: the record overload parses each Data element through its own
        /// sub-reader, and the result is appended; other nodes are skipped. The record overload
        /// assigns a new instance to the ref argument on every call, so each appended record is a
        /// distinct object even though one variable is reused.
        /// </summary>
        private void XMLReadEGRing(ref XmlReader vobjReader, ref List<Models.EGRing> vobjEG)
        {

            Models.EGRing wEGRing = new Models.EGRing();

            //1行ごと読込
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("Data"))
                {
                    XmlReader wkreader = vobjReader.ReadSubtree();    //1行読み込む
                    wkreader.Read();
                    wkreader.Read();

                    // Passing by ref lets the callee put a fresh EGRing into wEGRing before it is
                    // added.
                    XMLReadEGRing(ref wkreader, ref wEGRing);

                    vobjEG.Add(wEGRing);
                    // Steps the section reader on past the Data element just consumed through the
                    // sub-reader.
                    vobjReader.Read();
                }
                else
                {
                    // Skip moves over any non-Data node together with its children.
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Same pattern for a DiaRing section. The ref call replaces wDia with a new record each
        /// time, so the list never holds the same object twice.
        /// </summary>
        private void XMLReadDiaRing(ref XmlReader vobjReader, ref List<Models.DiaRing> vobjDia)
        {
            Models.DiaRing wDia = new Models.DiaRing();

            //1行ごと読込
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("Data"))
                {
                    XmlReader wkreader = vobjReader.ReadSubtree();    //1行読み込む
                    wkreader.Read();
                    wkreader.Read();

                    XMLReadDiaRing(ref wkreader, ref wDia);

                    vobjDia.Add(wDia);
                    vobjReader.Read();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Maps the child elements of one Data block onto a new DiaRing by exact element name.
        /// Unknown children are skipped and missing ones keep their defaults. Text that cannot be
        /// converted to the requested number type makes the ReadElementContentAs call throw, which
        /// aborts the whole XMLRead.
        /// </summary>
        private void XMLReadDiaRing(ref XmlReader vobjReader, ref Models.DiaRing vobjDia)
        {
            vobjDia = new Models.DiaRing();
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("ID"))
                {
                    vobjDia.ID = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("Mark"))
                {
                    vobjDia.Mark = vobjReader.ReadElementContentAsString();
                }
                else if (vobjReader.IsStartElement("Type"))
                {
                    // The Type number is cast with no range check. Values other than 1 or 2 leave
                    // the DiaRing showing only ID and mark in Get_DispList.
                    vobjDia.Type = (Enums.DiaRingType)vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("D1"))
                {
                    vobjDia.Dim1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("D2"))
                {
                    vobjDia.Dim2 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("D3"))
                {
                    vobjDia.Dim3 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("W"))
                {
                    // W maps to Width and W1 to Width1. The names are matched exactly, so W does
                    // not catch W1.
                    vobjDia.Width = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("W1"))
                {
                    vobjDia.Width1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("T"))
                {
                    vobjDia.Thickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Area"))
                {
                    vobjDia.Area = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Mass"))
                {
                    vobjDia.Mass = vobjReader.ReadElementContentAsDouble();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            
            //1行ごと読込
            vobjReader.Read();
            
            return;
        }
        /// <summary>
        /// Builds a new EGRing from one Data block. TWSpan1 to TWSpan4 each add one span in the
        /// order they appear. The number in the element name only selects the branch and does not
        /// fix the span's position, and a repeated name adds another span.
        /// </summary>
        private void XMLReadEGRing(ref XmlReader vobjReader, ref Models.EGRing vobjEG)
        {
            vobjEG = new Models.EGRing();
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("ID"))
                {
                    vobjEG.ID = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("Mark"))
                {
                    vobjEG.Mark = vobjReader.ReadElementContentAsString();
                }
                else if (vobjReader.IsStartElement("Type"))
                {
                    vobjEG.Type = (Enums.EGRingType)vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("TWSpan1"))
                {
                    // Each span block is read through its own sub-reader: the first Read lands on
                    // the TWSpan element and the second steps inside it. The main reader is not
                    // advanced here; the loop's else branch moves it past the closing tag.
                    XmlReader wkReader = vobjReader.ReadSubtree();
                    wkReader.Read();
                    wkReader.Read();

                    Models.EGRingTWSpan wTWSpan = new Models.EGRingTWSpan();

                    XMLReadEGWTSpan(ref wkReader, ref wTWSpan);

                    vobjEG.TWSpan.Add(wTWSpan);
                }
                else if (vobjReader.IsStartElement("TWSpan2"))
                {
                    XmlReader wkReader = vobjReader.ReadSubtree();
                    wkReader.Read();
                    wkReader.Read();

                    Models.EGRingTWSpan wTWSpan = new Models.EGRingTWSpan();

                    XMLReadEGWTSpan(ref wkReader, ref wTWSpan);

                    vobjEG.TWSpan.Add(wTWSpan);
                }
                else if (vobjReader.IsStartElement("TWSpan3"))
                {
                    XmlReader wkReader = vobjReader.ReadSubtree();
                    wkReader.Read();
                    wkReader.Read();

                    Models.EGRingTWSpan wTWSpan = new Models.EGRingTWSpan();

                    XMLReadEGWTSpan(ref wkReader, ref wTWSpan);

                    vobjEG.TWSpan.Add(wTWSpan);
                }
                else if (vobjReader.IsStartElement("TWSpan4"))
                {
                    XmlReader wkReader = vobjReader.ReadSubtree();
                    wkReader.Read();
                    wkReader.Read();

                    Models.EGRingTWSpan wTWSpan = new Models.EGRingTWSpan();

                    XMLReadEGWTSpan(ref wkReader, ref wTWSpan);

                    vobjEG.TWSpan.Add(wTWSpan);
                }
                else if (vobjReader.IsStartElement("d"))
                {
                    // d is the bore and td the ring thickness used by GetEGRingDC.
                    vobjEG.Bore = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("td"))
                {
                    vobjEG.RingThickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Mass"))
                {
                    vobjEG.Mass = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dR1"))
                {
                    // dR1 and dR2 are the front and back outer diameters. For types other than A
                    // and B, the display shows only the back one, as the outermost diameter.
                    vobjEG.FrontOuterDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dR2"))
                {
                    vobjEG.BackOuterDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("PR"))
                {
                    // PR is the design ring width and PR1 the front ring width. The exact-name
                    // match keeps them apart.
                    vobjEG.DesignRingWidth = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dtd"))
                {
                    vobjEG.DeltaThickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("PR1"))
                {
                    vobjEG.FrontRingWidth = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("H"))
                {
                    vobjEG.Height = vobjReader.ReadElementContentAsDouble();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Fills an existing span from its From, To and dc children. Skipped or absent children
        /// leave the defaults of 0, and a span whose From stays 0 is hidden from display.
        /// </summary>
        private void XMLReadEGWTSpan(ref XmlReader vobjReader, ref Models.EGRingTWSpan vobjDat)
        {
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("From"))
                {
                    vobjDat.From = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("To"))
                {
                    vobjDat.To = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dc"))
                {
                    vobjDat.WebLowerDia = vobjReader.ReadElementContentAsDouble();
                }
                else
                {
                    vobjReader.Skip();
                }
            }

            //1行ごと読込
            vobjReader.Read();
        }
        /// <summary>
        /// Same pattern for an OSRing section. Each call of the record overload replaces wOSRing,
        /// so every appended record is separate.
        /// </summary>
        private void XMLReadOSRing(ref XmlReader vobjReader, ref List<Models.OSRing> vobjOS)
        {

            Models.OSRing wOSRing = new Models.OSRing();

            //1行ごと読込
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("Data"))
                {
                    XmlReader wkreader = vobjReader.ReadSubtree();    //1行読み込む
                    wkreader.Read();
                    wkreader.Read();

                    XMLReadOSRing(ref wkreader, ref wOSRing);

                    vobjOS.Add(wOSRing);
                    vobjReader.Read();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Builds a new OSRing from one Data block and also derives Type2 from Mark. Type2 is set
        /// only when a Mark element is present, and it does not depend on the numeric Type element.
        /// </summary>
        private void XMLReadOSRing(ref XmlReader vobjReader, ref Models.OSRing vobjOS)
        {
            vobjOS = new Models.OSRing();

            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("ID"))
                {
                    vobjOS.ID = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("Type"))
                {
                    // The XML value is read as an int and narrowed to byte.
                    vobjOS.Type = (byte)vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("Mark"))
                {
                    vobjOS.Mark = vobjReader.ReadElementContentAsString();
                    // Order matters: SS is tested before S because every mark containing SS also
                    // contains S. For example, 50SS gives TypeSS, 50S gives TypeS and 50L gives
                    // TypeL. A mark containing both S and L is TypeS, and a mark with none of
                    // these letters keeps the default TypeS.
                    if (vobjOS.Mark.IndexOf("SS") >= 0)
                    {
                        vobjOS.Type2 = Enums.OSRingType.TypeSS;
                    }
                    else if (vobjOS.Mark.IndexOf("S") >= 0)
                    {
                        vobjOS.Type2 = Enums.OSRingType.TypeS;
                    }
                    else if (vobjOS.Mark.IndexOf("L") >= 0)
                    {
                        vobjOS.Type2 = Enums.OSRingType.TypeL;
                    }
                }
                else if (vobjReader.IsStartElement("d"))
                {
                    // d, d1 and d2 are the inner, outer and upper outer diameters. Exact-name
                    // matching keeps d from catching d1 or d2.
                    vobjOS.InnerDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d1"))
                {
                    vobjOS.OuterDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d2"))
                {
                    vobjOS.UpperOuterDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("br"))
                {
                    vobjOS.Width = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("tr"))
                {
                    vobjOS.MaxWallThickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("W"))
                {
                    vobjOS.Weight = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("S"))
                {
                    // In this block S is the fillet leg, unrelated to the letter S in Mark.
                    vobjOS.FilletLeg = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d0"))
                {
                    vobjOS.StandardThroughDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dwSpanFrom"))
                {
                    vobjOS.dwSpanFrom = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("dwSpanTo"))
                {
                    vobjOS.dwSpanTo = vobjReader.ReadElementContentAsDouble();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();
            return;
        }

        /// <summary>
        /// Walks one HiRing section and sets Kind from each parsed record's Type before adding it.
        /// This is the only place Kind is set for XML records, and XMLRead relies on it to split
        /// the HiRing section.
        /// </summary>
        private void XMLReadHiRing(ref XmlReader vobjReader, ref List<Models.HiRing> vobjHR)
        {
            Models.HiRing wHiRing = new Models.HiRing();

            //1行ごと読込
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("Data"))
                {
                    XmlReader wkreader = vobjReader.ReadSubtree();    //1行読み込む
                    wkreader.Read();
                    wkreader.Read();

                    XMLReadHiRing(ref wkreader, ref wHiRing);

                    // TypeA and TypeB become KindTwo. Every other value, including numbers
                    // undefined in the enum, becomes KindThree; GetHIRingKind applies the same
                    // split.
                    switch (wHiRing.Type)
                    {
                        case LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeA:
                        case LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeB:
                            wHiRing.Kind = Enums.HIRingKind.KindTwo;
                            break;
                        default:
                            wHiRing.Kind = Enums.HIRingKind.KindThree;
                            break;
                    }
                    vobjHR.Add(wHiRing);
                    // Steps past the Data element; each appended record is a new object because
                    // the record reader replaced wHiRing.
                    vobjReader.Read();

                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Builds a new HiRing from one Data block. Element names differ from field names: d is
        /// Bore, bs Width, T FlangeWidth, tR TRadius, g Gap, S Shoulder, tb BodyThickness, and B1
        /// and B2 the two breadths. a and a1 are separate elements.
        /// </summary>
        private void XMLReadHiRing(ref XmlReader vobjReader, ref Models.HiRing vobjHR)
        {
            vobjHR = new Models.HiRing();

            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("ID"))
                {
                    vobjHR.ID = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("d"))
                {
                    vobjHR.Bore = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Mark"))
                {
                    vobjHR.Mark = vobjReader.ReadElementContentAsString();
                }
                else if (vobjReader.IsStartElement("Type"))
                {
                    // Type is cast from the raw int, so the XML must use the enum numbers 5, 6 or
                    // 8 to 12 for the rings to sort and resolve as defined types.
                    vobjHR.Type = (LN.zLNBzMst2_ReadyMade.Enums.HIRingType)vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("WTSpanFrom"))
                {
                    vobjHR.WTSpanFrom = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("WTSpanTo"))
                {
                    vobjHR.WTSpanTo = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("WDia"))
                {
                    vobjHR.WDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("bs"))
                {
                    vobjHR.Width = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("T"))
                {
                    vobjHR.FlangeWidth = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d1"))
                {
                    vobjHR.Dim1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d2"))
                {
                    vobjHR.Dim2 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d3"))
                {
                    vobjHR.Dim3 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("d4"))
                {
                    vobjHR.Dim4 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("a"))
                {
                    vobjHR.Alpha = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("tR"))
                {
                    vobjHR.TRadius = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Angle1"))
                {
                    vobjHR.Angle1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Angle2"))
                {
                    vobjHR.Angle2 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("g"))
                {
                    vobjHR.Gap = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Mass"))
                {
                    vobjHR.Mass = vobjReader.ReadElementContentAsDouble();
                }
                //
                else if (vobjReader.IsStartElement("WDiaFrom"))
                {
                    // The S-form fields from here on exist only in XML data; database rows leave
                    // them at 0.
                    vobjHR.WDiaFrom = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("WDiaTo"))
                {
                    vobjHR.WDiaTo = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("B1"))
                {
                    vobjHR.Breadth1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("B2"))
                {
                    vobjHR.Breadth2 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("S"))
                {
                    vobjHR.Shoulder = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("tb"))
                {
                    vobjHR.BodyThickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("a1"))
                {
                    vobjHR.Alpha1 = vobjReader.ReadElementContentAsDouble();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }

        private void XMLReadFreedonut(ref XmlReader vobjReader, ref List<Models.freedonut> vobjFDo)
        {
            Models.freedonut wFreedonut = new Models.freedonut();

            //1行ごと読込
            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("Data"))
                {
                    XmlReader wkreader = vobjReader.ReadSubtree();    //1行読み込む
                    wkreader.Read();
                    wkreader.Read();

                    XMLReadFreedonut(ref wkreader, ref wFreedonut);

                    vobjFDo.Add(wFreedonut);
                    vobjReader.Read();
                }
                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        /// <summary>
        /// Builds a new freedonut from one Data block. Kind is not read here; XMLRead stamps it
        /// from the section afterwards.
        /// </summary>
        private void XMLReadFreedonut(ref XmlReader vobjReader, ref Models.freedonut vobjFDo)
        {
            vobjFDo = new Models.freedonut();

            while (!vobjReader.EOF)
            {
                if (vobjReader.IsStartElement("ID"))
                {
                    vobjFDo.ID = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("Dia"))
                {
                    vobjFDo.Diameter = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Mark"))
                {
                    vobjFDo.Mark = vobjReader.ReadElementContentAsString();
                }
                else if (vobjReader.IsStartElement("Shape"))
                {
                    vobjFDo.Shape = vobjReader.ReadElementContentAsString();
                }
                else if (vobjReader.IsStartElement("Dr"))
                {
                    // Dr fills Drop and tr the plate thickness. Note that OSRing uses tr for its
                    // maximum wall thickness instead.
                    vobjFDo.Drop = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("tr"))
                {
                    vobjFDo.PlateThickness = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("WeldHoleCt"))
                {
                    vobjFDo.WeldHoleCt = vobjReader.ReadElementContentAsInt();
                }
                else if (vobjReader.IsStartElement("R1"))
                {
                    // R1 and R2 are the two weld-hole diameters, which Get_DispList shows under
                    // the same heading in that order.
                    vobjFDo.WeldHoleDia1 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("R2"))
                {
                    vobjFDo.WeldHoleDia2 = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("Ds"))
                {
                    // Ds is the inner diameter and L the length.
                    vobjFDo.InnerDia = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("L"))
                {
                    vobjFDo.Length = vobjReader.ReadElementContentAsDouble();
                }
                else if (vobjReader.IsStartElement("W"))
                {
                    vobjFDo.Weight = vobjReader.ReadElementContentAsDouble();
                }

                else if (vobjReader.IsStartElement("WDia"))
                {
                    // WDia maps to LowerBoreDia, which no display row shows.
                    vobjFDo.LowerBoreDia = vobjReader.ReadElementContentAsDouble();
                }

                else if (vobjReader.IsStartElement("Side"))
                {
                    // Side arrives as an int and is narrowed to byte before the enum cast.
                    vobjFDo.Side = (LN.MasterDataStore.Enums.Sleeve.Side)(byte)vobjReader.ReadElementContentAsInt();
                }

                else
                {
                    vobjReader.Skip();
                }
            }
            //1行ごと読込
            vobjReader.Read();

            return;
        }
        #endregion

        /// <summary>
        /// Only clears blnLoaded, and the result is true on every path. The dictionaries keep their
        /// contents, so the GetData overloads still answer. Get_List returns empty lists, and the
        /// next Work call made by Get_SupportFlg or Get_DispList can reload from the database.
        /// </summary>
        public bool DBClose()
        {
            bool blnRtn = true;

            this.blnLoaded = false;

            return blnRtn;
        }

#region データ取得
        /// <summary>
        /// Always assigns a new HiRing; on a miss it stays at the constructor defaults, and there
        /// is no other signal of a miss. KindTwo looks in dicHIRingList and then falls back to
        /// dicHIRingList2, while KindThree looks only in dicHIRingList2. A found record is copied
        /// into the new object, so the caller never holds the cached instance.
        /// </summary>
        public void GetData(zLNBzMst2_ReadyMade.Enums.HIRingKind venmKind, string vstrMark, out Models.HiRing robjData)
        {
            robjData = new Models.HiRing();

            Models.HiRing hrtemp = new Models.HiRing();

            if (venmKind == Enums.HIRingKind.KindTwo)
            {
                // The first dictionary that holds the mark wins, and the method returns
                // immediately.
                if (dicHIRingList.TryGetValue(vstrMark, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
                if (dicHIRingList2.TryGetValue(vstrMark, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
            }
            else if (venmKind == Enums.HIRingKind.KindThree)
            {
                if (dicHIRingList2.TryGetValue(vstrMark, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
            }
        }

        /// <summary>
        /// Chooses the dictionary from the sleeve's nullable HIRingType and looks up its SleeveKey.
        /// A null type tries dicHIRingList and then dicHIRingList2. TypeA or TypeB tries only
        /// dicHIRingList, and any other type only dicHIRingList2. A miss leaves the new default
        /// HiRing.
        /// </summary>
        public void GetData(LN.MasterDataStore.Records.Sleeve vobjSleeve, out Models.HiRing robjData)
        {
            robjData = new Models.HiRing();

            Models.HiRing hrtemp = new Models.HiRing();

            if (vobjSleeve.HIRingType == null)
            {
                if (dicHIRingList.TryGetValue(vobjSleeve.SleeveKey, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }

                if (dicHIRingList2.TryGetValue(vobjSleeve.SleeveKey, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
            }
            else if (vobjSleeve.HIRingType == Enums.HIRingType.TypeA || vobjSleeve.HIRingType == Enums.HIRingType.TypeB)
            {
                if (dicHIRingList.TryGetValue(vobjSleeve.SleeveKey, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
            }
            else
            {
                if (dicHIRingList2.TryGetValue(vobjSleeve.SleeveKey, out hrtemp))
                {
                    hrtemp.Copy(ref robjData);
                    return;
                }
            }
            
           
        }

        /// <summary>
        /// Resolves a mark in dicHIRingList2 into the ring records to use. A plain ring yields a
        /// one-item list holding its copy. An RS ring yields the rings stored under its bore plus R
        /// and plus S, and a BS ring those under its bore plus B and plus S. The composite record
        /// itself is not included, a missing component is left out, and an unknown mark gives an
        /// empty list.
        /// </summary>
        public void GetData(string vstrMark, out List<Models.HiRing> rcolData)
        {
            rcolData = new List<Models.HiRing>();
            Models.HiRing hrtemp;

            //HiRing||S||B||RS||BS
            if (dicHIRingList2.TryGetValue(vstrMark, out hrtemp))
            {
                // Bore is saved first because the following TryGetValue calls overwrite hrtemp,
                // setting it to null on a miss.
                double dblDia = hrtemp.Bore;

                if (hrtemp.Type == LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeRS)
                {
                    // The key joins the double and a letter, which formats the number in the
                    // current culture. A bore of 100 gives 100R, and a bore of 62.5 gives 62.5R
                    // only where the decimal separator is a point. Component marks in the data
                    // must match this text to be found.
                    if (dicHIRingList2.TryGetValue(dblDia + "R", out hrtemp))
                    {
                        LN.zLNBzMst2_ReadyMade.Models.HiRing wHiRing = new LN.zLNBzMst2_ReadyMade.Models.HiRing(hrtemp);

                        rcolData.Add(wHiRing);
                    }
                    if (dicHIRingList2.TryGetValue(dblDia + "S", out hrtemp))
                    {
                        LN.zLNBzMst2_ReadyMade.Models.HiRing wHiRing = new LN.zLNBzMst2_ReadyMade.Models.HiRing(hrtemp);

                        rcolData.Add(wHiRing);

                        return;
                    }
                }
                else if (hrtemp.Type == LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeBS)
                {
                    // Same resolution for BS rings, using the B component in place of the R
                    // component.
                    if (dicHIRingList2.TryGetValue(dblDia + "B", out hrtemp))
                    {
                        LN.zLNBzMst2_ReadyMade.Models.HiRing wHiRing = new LN.zLNBzMst2_ReadyMade.Models.HiRing(hrtemp);

                        rcolData.Add(wHiRing);
                    }
                    if (dicHIRingList2.TryGetValue(dblDia + "S", out hrtemp))
                    {
                        LN.zLNBzMst2_ReadyMade.Models.HiRing wHiRing = new LN.zLNBzMst2_ReadyMade.Models.HiRing(hrtemp);

                        rcolData.Add(wHiRing);
                        return;
                    }
                }
                else
                {
                    // Any other type is returned as a copy of itself, including an R, B3 or S
                    // component looked up directly by its own mark.
                    LN.zLNBzMst2_ReadyMade.Models.HiRing wHiRing = new LN.zLNBzMst2_ReadyMade.Models.HiRing(hrtemp);

                    rcolData.Add(wHiRing);
                }
            }
        }

        /// <summary>
        /// Returns a deep copy of the stored EGRing, or a default record with no spans and ID 0
        /// when the mark is unknown. The lookup uses the static dicEGRing shared by all instances.
        /// </summary>
        public void GetData(string vstrMark, out Models.EGRing robjData)
        {
            Models.EGRing egtemp = new Models.EGRing();

            if (dicEGRing.TryGetValue(vstrMark, out egtemp))
            {
                robjData = new Models.EGRing(egtemp);

                return;
            }

            robjData = new Models.EGRing();
        }

        /// <summary>
        /// Returns a copy of the stored DiaRing, or a default record when the mark is unknown.
        /// </summary>
        public void GetData(string vstrMark, out Models.DiaRing robjData)
        {
            Models.DiaRing egtemp = new Models.DiaRing();

            if (dicDiaRing.TryGetValue(vstrMark, out egtemp))
            {
                robjData = new Models.DiaRing(egtemp);
                return;
            }

            robjData = new Models.DiaRing();
        }
        
        /// <summary>
        /// Looks in dicFreeDonut0 and then dicFreeDonut8 without stopping at the first hit. A mark
        /// present in both comes back with the Eight record's values, Kind Eight included. A miss
        /// leaves the defaults with Kind Zero.
        /// </summary>
        public void GetData(string vstrMark, out Models.freedonut robjData)
        {
            robjData = new Models.freedonut();
            Models.freedonut fdtemp = new Models.freedonut();

            if (dicFreeDonut0.TryGetValue(vstrMark, out fdtemp))
            {
                fdtemp.Copy(ref robjData);
            }

            if (dicFreeDonut8.TryGetValue(vstrMark, out fdtemp))
            {
                fdtemp.Copy(ref robjData);
            }

        }

        /// <summary>
        /// Removes one trailing W before the lookup, so 75SW and 75S return the same record. Only
        /// the last character is checked, and only one W is removed. The mark must not be null,
        /// since its Length is read.
        /// </summary>
        public void GetData(string vstrMark, out Models.OSRing robjData)
        {
            //サポートリングはマークの末尾にWがついているものがある

            string strTemp = "";
            robjData = new Models.OSRing();
            Models.OSRing osrTemp = new Models.OSRing();

            if (vstrMark != "")
            {
                if (vstrMark[vstrMark.Length - 1] == 'W')
                {
                    strTemp = vstrMark.Remove(vstrMark.Length - 1, 1);
                }
                else
                {
                    strTemp = vstrMark;
                }
            }

            // A miss leaves the new default OSRing in the out parameter.
            if (dicOSRing.TryGetValue(strTemp, out osrTemp))
            {
                osrTemp.Copy(ref robjData);
            }
        }

        /// <summary>
        /// Loads from the database only when nothing is loaded yet and the .mdb file exists under
        /// the master folder. It replaces dicHIRingList, dicFreeDonut0 and dicOSRing with new
        /// dictionaries and leaves dicHIRingList2, dicFreeDonut8, dicEGRing and dicDiaRing as they
        /// were. The reader it opens stays in objMdbReader for the helper methods.
        /// </summary>
        void Work()
        {
            if (this.blnLoaded)
            {
                return;
            }

            //読み込みファイルの設定
            string strMDBPath = SteelFrame.ProjectInfo.Sysp1.Master + "SKP-AllSlv.mdb";
            if (!System.IO.File.Exists(strMDBPath))
            {
                // A missing database leaves blnLoaded false, so the display and list calls keep
                // returning empty results.
                return;
            }

            objMdbReader = new Geometry.zDLMDBRead();            
            // The three loaders below all read through this opened reader, so it has to be opened
            // before them.
            objMdbReader.Open(strMDBPath);

            //HiRing
            WorkHiRing();
            WorkFreedonut();
            WorkOSRing();

            this.blnLoaded = true;
        }

        //データの取得
        void WorkHiRing()
        {
            // Fills a new dicHIRingList from the HIRing stored procedure. Each column is unboxed
            // with a direct cast, so a DBNull or a column of another numeric type throws
            // InvalidCastException. Type and Kind are not read and keep TypeA and KindThree, and
            // the S-form fields stay 0.
            DataTable dtb;
            WorkSetting(LN.MasterDataStore.Enums.Sleeve.Kind.HiRing, out dtb);

            // A new dictionary replaces the previous one instead of clearing it.
            dicHIRingList = new Dictionary<string, Models.HiRing>();

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                LN.zLNBzMst2_ReadyMade.Models.HiRing hr = new LN.zLNBzMst2_ReadyMade.Models.HiRing();

                hr.ID = (int)dtb.Rows[i]["ID"];
                hr.Bore = (double)dtb.Rows[i]["d"];
                hr.Mark = dtb.Rows[i]["Mark"].ToString();
                hr.WTSpanFrom = (double)dtb.Rows[i]["WTSpanFrom"];
                hr.WTSpanTo = (double)dtb.Rows[i]["WTSpanTo"];
                hr.WDia = (double)dtb.Rows[i]["WDia"];
                hr.Width = (double)dtb.Rows[i]["bs"];
                hr.FlangeWidth = (double)dtb.Rows[i]["T"];
                hr.Dim1 = (double)dtb.Rows[i]["d1"];
                hr.Dim2 = (double)dtb.Rows[i]["d2"];
                hr.Dim3 = (double)dtb.Rows[i]["d3"];
                hr.Dim4 = (double)dtb.Rows[i]["d4"];
                hr.Alpha = (double)dtb.Rows[i]["a"];
                hr.TRadius = (double)dtb.Rows[i]["tR"];
                hr.Angle1 = (double)dtb.Rows[i]["Angle1"];
                hr.Angle2 = (double)dtb.Rows[i]["Angle2"];
                hr.Gap = (double)dtb.Rows[i]["g"];
                hr.Mass = (double)dtb.Rows[i]["Mass"];

                // A duplicate Mark in the query result makes Add throw and stops the load before
                // blnLoaded is set.
                dicHIRingList.Add(hr.Mark, hr);
            }
        }

        void WorkFreedonut()
        {
            //データの取得
            DataTable dtb;
            // Fills a new dicFreeDonut0 from the freedonut procedure. Kind stays Zero and Side
            // stays Double because neither is read.
            WorkSetting(LN.MasterDataStore.Enums.Sleeve.Kind.FD, out dtb);

            dicFreeDonut0 = new Dictionary<string, Models.freedonut>();

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                LN.zLNBzMst2_ReadyMade.Models.freedonut fd = new LN.zLNBzMst2_ReadyMade.Models.freedonut();

                fd.ID = (int)dtb.Rows[i]["ID"];
                fd.Diameter = (double)(dtb.Rows[i]["Dia"]);
                fd.Mark = dtb.Rows[i]["Mark"].ToString();
                fd.Shape = dtb.Rows[i]["Shape"].ToString();
                fd.Drop = (double)(dtb.Rows[i]["Dr"]);
                fd.PlateThickness = (double)(dtb.Rows[i]["tr"]);
                // WeldHoleCt is unboxed to int, so the column has to come back as an int value.
                fd.WeldHoleCt = (int)(dtb.Rows[i]["WeldHoleCt"]);
                fd.WeldHoleDia1 = (double)(dtb.Rows[i]["R1"]);
                fd.WeldHoleDia2 = (double)(dtb.Rows[i]["R2"]);
                fd.InnerDia = (double)(dtb.Rows[i]["Ds"]);
                fd.Length = (double)(dtb.Rows[i]["L"]);
                fd.Weight = (double)(dtb.Rows[i]["W"]);
                fd.LowerBoreDia = (double)(dtb.Rows[i]["WDia"]);

                dicFreeDonut0.Add(fd.Mark, fd);
            }
        }

        void WorkOSRing()
        {
            //データの取得
            DataTable dtb;
            // Fills a new dicOSRing from the OSRing procedure. Type2 is not derived here and stays
            // TypeS.
            WorkSetting(LN.MasterDataStore.Enums.Sleeve.Kind.OSRing, out dtb);

            dicOSRing = new Dictionary<string, Models.OSRing>();

            for (int i = 0; i < dtb.Rows.Count; i++)
            {
                LN.zLNBzMst2_ReadyMade.Models.OSRing os = new LN.zLNBzMst2_ReadyMade.Models.OSRing();

                os.ID = (int)dtb.Rows[i]["ID"];
                // Type is unboxed straight to byte, so the column must come back as a byte value.
                os.Type = (byte)(dtb.Rows[i]["Type"]);
                os.Mark = dtb.Rows[i]["Mark"].ToString();
                os.InnerDia = (double)(dtb.Rows[i]["d"]);
                os.OuterDia = (double)(dtb.Rows[i]["d1"]);
                os.UpperOuterDia = (double)(dtb.Rows[i]["d2"]);
                os.Width = (double)(dtb.Rows[i]["br"]);
                os.MaxWallThickness = (double)(dtb.Rows[i]["tr"]);
                os.Weight = (double)(dtb.Rows[i]["W"]);
                os.FilletLeg = (double)(dtb.Rows[i]["S"]);
                os.StandardThroughDia = (double)(dtb.Rows[i]["d0"]);
                os.dwSpanFrom = (double)(dtb.Rows[i]["dwSpanFrom"]);
                os.dwSpanTo = (double)(dtb.Rows[i]["dwSpanTo"]);

                dicOSRing.Add(os.Mark, os);
            }
        }

        /// <summary>
        /// Maps a sleeve kind to its stored-procedure name and support flag. HiRing, FD and OSRing
        /// get a name and true. Any other kind leaves the fresh QueryInfo with an empty name and
        /// false.
        /// </summary>
        void WorkSetting(LN.MasterDataStore.Enums.Sleeve.Kind venmKind)
        {
            objQueryInfo = new QueryInfo();

            switch (venmKind)
            {
                case MasterDataStore.Enums.Sleeve.Kind.HiRing:
                    objQueryInfo.strQueryName = "HIRing";
                    objQueryInfo.blnSupport = true;
                    break;
                case MasterDataStore.Enums.Sleeve.Kind.FD:
                    objQueryInfo.strQueryName = "freedonut";
                    objQueryInfo.blnSupport = true;
                    break;
                case MasterDataStore.Enums.Sleeve.Kind.OSRing:
                    objQueryInfo.strQueryName = "OSRing";
                    objQueryInfo.blnSupport = true;
                    break;
            }
        }
        /// <summary>
        /// Returns null for kinds without a query name and runs nothing. Otherwise it fills the
        /// table through objMdbReader, which Work must have opened.
        /// </summary>
        void WorkSetting(LN.MasterDataStore.Enums.Sleeve.Kind venmKind, out DataTable rdtbData)
        {
            rdtbData = null;

            WorkSetting(venmKind);

            if (objQueryInfo.strQueryName.Length == 0)
            {
                return;
            }

            // Read
            objMdbReader.Get_Data_StoredProcesure(objQueryInfo.strQueryName, ref rdtbData);
        }

#endregion

        /// <summary>
        /// Runs Work first, then reports the support flag for the kind. The flag is true for
        /// HiRing, FD and OSRing once data is loaded, and false for other kinds or whenever nothing
        /// is loaded. As a side effect it overwrites objQueryInfo.
        /// </summary>
        public void Get_SupportFlg(LN.MasterDataStore.Enums.Sleeve.Kind venmSleeveKind, out bool rblnSupport)
        {
            rblnSupport = false;
            Work();

            if (!this.blnLoaded)
            {
                return;
            }

            WorkSetting(venmSleeveKind);

            rblnSupport = objQueryInfo.blnSupport;
        }

        /// <summary>
        /// Lists the marks in dicHIRingList for KindTwo or dicHIRingList2 for KindThree. Unlike the
        /// display calls it does not run Work, so it returns an empty list until data has been
        /// loaded.
        /// </summary>
        public void Get_List(zLNBzMst2_ReadyMade.Enums.HIRingKind venmKind, out List<string> rcolList)
        {
            rcolList = new List<string>();

            if (!this.blnLoaded)
            {
                return;
            }
            
            if (venmKind == Enums.HIRingKind.KindTwo)
            {
                //文字一覧
                foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.HiRing> kvp in this.dicHIRingList)
                {
                    rcolList.Add(kvp.Key);
                }

            }
            else if (venmKind == Enums.HIRingKind.KindThree)
            {
                //文字一覧
                foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.HiRing> kvp in this.dicHIRingList2)
                {
                    rcolList.Add(kvp.Key);
                }
            }
            
        }

        /// <summary>
        /// Lists the marks in dicFreeDonut0 or dicFreeDonut8. After a database-only load the Eight
        /// list is always empty, since Work never fills that dictionary.
        /// </summary>
        public void Get_List(zLNBzMst2_ReadyMade.Enums.FreedonutKind venmKind, out List<string> rcolList)
        {
            rcolList = new List<string>();

            if (!this.blnLoaded)
            {
                return;
            }
            if (venmKind == Enums.FreedonutKind.Zero)
            {
                //文字一覧
                foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.freedonut> kvp in this.dicFreeDonut0)
                {
                    rcolList.Add(kvp.Key);
                }

            }
            else if (venmKind == Enums.FreedonutKind.Eight)
            {
                //文字一覧
                foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.freedonut> kvp in this.dicFreeDonut8)
                {
                    rcolList.Add(kvp.Key);
                }

            }

        }

        /// <summary>
        /// Only OSRing, EGRing and DiaRing marks are listed here; any other kind gives an empty
        /// list.
        /// </summary>
        public void Get_List(MasterDataStore.Enums.Sleeve.Kind venmKind, out List<string> rcolList)
        {
            rcolList = new List<string>();

            if (!this.blnLoaded)
            {
                return;
            }

            switch (venmKind)
            {
                case MasterDataStore.Enums.Sleeve.Kind.OSRing:
                    //文字一覧
                    foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.OSRing> kvp in this.dicOSRing)
                    {
                        rcolList.Add(kvp.Key);
                    }
                    break;
                case MasterDataStore.Enums.Sleeve.Kind.EGRing:
                    //文字一覧
                    foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.EGRing> kvp in dicEGRing)
                    {
                        rcolList.Add(kvp.Key);
                    }
                    break;
                case MasterDataStore.Enums.Sleeve.Kind.DiaRing:
                    //文字一覧
                    foreach (KeyValuePair<string, LN.zLNBzMst2_ReadyMade.Models.DiaRing> kvp in dicDiaRing)
                    {
                        rcolList.Add(kvp.Key);
                    }

                    break;
            }
        }
        
        //HiRingパラメータから表示情報を取得
        public void Get_DispList(zLNBzMst2_ReadyMade.Enums.HIRingKind venmKind, string vstrSleeveMark, out List<ptypDispInfo> rcolDispList)
        {
            // Builds display rows for one HiRing mark. Rows start with ID, bore and mark. RS and
            // BS rings then list each component ring in a block opened by a ConstantKeys
            // separator. Other rings get either the general dimension rows or, for TypeS, the
            // S-form rows, followed by Mass. An unknown mark or unloaded data gives an empty list.
            rcolDispList = new List<ptypDispInfo>();

            Work();

            if (!this.blnLoaded)
            {
                return;
            }

            Models.HiRing hrtemp;
            // The lookup runs on a copy of the chosen dictionary. A kind other than the two
            // defined values leaves the copy empty and so yields no rows.
            Dictionary<string, Models.HiRing> dicList = new Dictionary<string, Models.HiRing>();

            if (venmKind == Enums.HIRingKind.KindTwo)
            {
                foreach (KeyValuePair<string, Models.HiRing> kvp in this.dicHIRingList)
                {
                    Models.HiRing wkHR = new Models.HiRing(kvp.Value);
                    dicList.Add(kvp.Key, wkHR);
                }
            }
            else if (venmKind == Enums.HIRingKind.KindThree)
            {
                // After a database-only load dicHIRingList2 is empty, so KindThree finds nothing.
                foreach (KeyValuePair<string, Models.HiRing> kvp in this.dicHIRingList2)
                {
                    Models.HiRing wkHR = new Models.HiRing(kvp.Value);
                    dicList.Add(kvp.Key, wkHR);
                }
            }

            if (dicList.TryGetValue(vstrSleeveMark, out hrtemp))
            {
                rcolDispList.Add(new ptypDispInfo("ID", hrtemp.ID.ToString()));
                rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, hrtemp.Bore.ToString()));
                rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, hrtemp.Mark));

                //RS、BSは構成する各リングの情報を表示
                if (hrtemp.Type == LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeRS || hrtemp.Type == LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeBS)
                {
                    // The components come from GetData, which always reads dicHIRingList2 whatever
                    // venmKind is.
                    List<Models.HiRing> colHiRing;
                    GetData(vstrSleeveMark, out colHiRing);

                    for (int i = 0; i < colHiRing.Count; i++)
                    {
                        Models.HiRing wHiRing = colHiRing[i];

                        // Only TypeR, TypeB3 and TypeS components produce rows; a component of any
                        // other type is passed over silently.
                        if (wHiRing.Type == Enums.HIRingType.TypeR || wHiRing.Type == Enums.HIRingType.TypeB3)
                        {
                            // TypeR components are headed with the R separator, and TypeB3
                            // components with the B separator.
                            if (wHiRing.Type == Enums.HIRingType.TypeR)
                            {
                                rcolDispList.Add(new ptypDispInfo(ConstantKeys.HiRing_RType, string.Empty));
                            }
                            else
                            {
                                rcolDispList.Add(new ptypDispInfo(ConstantKeys.HiRing_BType, string.Empty));
                            }
                            // From and To share one heading, with From first.
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用範囲_ID2585, wHiRing.WTSpanFrom.ToString()));
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用範囲_ID2585, wHiRing.WTSpanTo.ToString()));
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.下孔径_ID2586, wHiRing.WDia.ToString()));
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.幅_ID60, wHiRing.Width.ToString()));
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.フランジ幅_ID2587, wHiRing.FlangeWidth.ToString()));
                            rcolDispList.Add(new ptypDispInfo("d1", wHiRing.Dim1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("d2", wHiRing.Dim2.ToString()));
                            // Dim3 is shown under the outer-diameter heading, while Dim1 and Dim2
                            // keep their raw names. Dim4 and TRadius are not shown.
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, wHiRing.Dim3.ToString()));
                            rcolDispList.Add(new ptypDispInfo("a", wHiRing.Alpha.ToString()));
                            rcolDispList.Add(new ptypDispInfo("Angle1", wHiRing.Angle1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("Angle2", wHiRing.Angle2.ToString()));
                            rcolDispList.Add(new ptypDispInfo("g", wHiRing.Gap.ToString()));
                            rcolDispList.Add(new ptypDispInfo("Mass", wHiRing.Mass.ToString()));
                        }
                        else if (wHiRing.Type == Enums.HIRingType.TypeS)
                        {
                            rcolDispList.Add(new ptypDispInfo(ConstantKeys.HiRing_SType, string.Empty));
                            // For S-form components only the upper bound WTSpanTo is shown, with
                            // 以下 appended: a WTSpanTo of 12 shows as 12以下.
                            rcolDispList.Add(new ptypDispInfo("適用はりウェブ幅範囲", wHiRing.WTSpanTo.ToString() + "以下"));
                            rcolDispList.Add(new ptypDispInfo("適用可能範囲", wHiRing.WDiaFrom.ToString()));
                            rcolDispList.Add(new ptypDispInfo("適用可能範囲", wHiRing.WDiaTo.ToString()));
                            rcolDispList.Add(new ptypDispInfo("B1", wHiRing.Breadth1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("B2", wHiRing.Breadth2.ToString()));
                            rcolDispList.Add(new ptypDispInfo("S", wHiRing.Shoulder.ToString()));
                            rcolDispList.Add(new ptypDispInfo("tb", wHiRing.BodyThickness.ToString()));
                            rcolDispList.Add(new ptypDispInfo("a1", wHiRing.Alpha1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("Mass", wHiRing.Mass.ToString()));
                        }
                    }
                    // The composite's own dimensions and Mass are not shown, since each component
                    // block carries its own Mass.
                    return;
                }

                // Non-S rings get the general rows without Mass, because Mass is added once after
                // both branches.
                if (hrtemp.Type != Enums.HIRingType.TypeS)
                {
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用範囲_ID2585, hrtemp.WTSpanFrom.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用範囲_ID2585, hrtemp.WTSpanTo.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.下孔径_ID2586, hrtemp.WDia.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.幅_ID60, hrtemp.Width.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.フランジ幅_ID2587, hrtemp.FlangeWidth.ToString()));
                    rcolDispList.Add(new ptypDispInfo("d1", hrtemp.Dim1.ToString()));
                    rcolDispList.Add(new ptypDispInfo("d2", hrtemp.Dim2.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, hrtemp.Dim3.ToString()));
                    rcolDispList.Add(new ptypDispInfo("a", hrtemp.Alpha.ToString()));
                    rcolDispList.Add(new ptypDispInfo("Angle1", hrtemp.Angle1.ToString()));
                    rcolDispList.Add(new ptypDispInfo("Angle2", hrtemp.Angle2.ToString()));
                    rcolDispList.Add(new ptypDispInfo("g", hrtemp.Gap.ToString()));
                }
                else
                {
                    // S-form rings show only the upper web bound and the WDiaFrom/WDiaTo range,
                    // which share one heading.
                    rcolDispList.Add(new ptypDispInfo("適用はりウェブ幅範囲", hrtemp.WTSpanTo.ToString() + "以下"));
                    rcolDispList.Add(new ptypDispInfo("適用可能範囲", hrtemp.WDiaFrom.ToString()));
                    rcolDispList.Add(new ptypDispInfo("適用可能範囲", hrtemp.WDiaTo.ToString()));
                    rcolDispList.Add(new ptypDispInfo("B1", hrtemp.Breadth1.ToString()));
                    rcolDispList.Add(new ptypDispInfo("B2", hrtemp.Breadth2.ToString()));
                    rcolDispList.Add(new ptypDispInfo("S", hrtemp.Shoulder.ToString()));
                    rcolDispList.Add(new ptypDispInfo("tb", hrtemp.BodyThickness.ToString()));
                    rcolDispList.Add(new ptypDispInfo("a1", hrtemp.Alpha1.ToString()));
                }
                // Mass closes the list for both plain layouts.
                rcolDispList.Add(new ptypDispInfo("Mass", hrtemp.Mass.ToString()));
            }

            return;
        }

        //FreedonutのパラメータからSleeveMarkの表示情報を取得
        public void Get_DispList(zLNBzMst2_ReadyMade.Enums.FreedonutKind venmKind, string vstrSleeveMark, out List<ptypDispInfo> rcolDispList)
        {
            // Builds rows for a freedonut mark from the dictionary the kind selects. The two
            // branches emit the same eleven rows; Weight and LowerBoreDia are not shown. Any other
            // kind, or a miss, gives an empty list.
            rcolDispList = new List<ptypDispInfo>();

            Work();

            if (!this.blnLoaded)
            {
                return;
            }

            Models.freedonut fdo;

            if (venmKind == Enums.FreedonutKind.Zero)
            {
                if (dicFreeDonut0.TryGetValue(vstrSleeveMark, out fdo))
                {
                    rcolDispList.Add(new ptypDispInfo("ID", fdo.ID.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, fdo.Diameter.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, fdo.Mark));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.形状_ID2565, fdo.Shape.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, fdo.Drop.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.板厚_ID32, fdo.PlateThickness.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔箇所数_ID2598, fdo.WeldHoleCt.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia1.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia2.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.内径_ID2600, fdo.InnerDia.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.長さ_ID397, fdo.Length.ToString()));
                    return;
                }
            }
            else if (venmKind == Enums.FreedonutKind.Eight)
            {
                if (dicFreeDonut8.TryGetValue(vstrSleeveMark, out fdo))
                {
                    rcolDispList.Add(new ptypDispInfo("ID", fdo.ID.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, fdo.Diameter.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, fdo.Mark));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.形状_ID2565, fdo.Shape.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, fdo.Drop.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.板厚_ID32, fdo.PlateThickness.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔箇所数_ID2598, fdo.WeldHoleCt.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia1.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia2.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.内径_ID2600, fdo.InnerDia.ToString()));
                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.長さ_ID397, fdo.Length.ToString()));
                    return;
                }
            }

        }
        //スリーブ種類とSleeveMarkから表示情報を取得
        public void Get_DispList(MasterDataStore.Enums.Sleeve.Kind venmKind, string vstrSleeveMark, out List<ptypDispInfo> rcolDispList)
        {
            // Builds rows by sleeve kind; kinds without a case give an empty list. Unlike GetData
            // for OSRing, the mark is used as given, so a trailing W is not removed before the
            // lookup.
            rcolDispList = new List<ptypDispInfo>();

            Work();

            if (!this.blnLoaded)
            {
                return;
            }

            Models.freedonut fdo;
            Models.OSRing os;
            Models.EGRing eg;
            int intCt;
            Models.DiaRing dg;

            switch (venmKind)
            {
                #region freedonut
                case MasterDataStore.Enums.Sleeve.Kind.FD:
                    // Both freedonut dictionaries are checked, and a mark found in both yields two
                    // row blocks back to back, Zero first. The Eight block labels Length with the
                    // height heading instead of the length heading.
                    if (dicFreeDonut0.TryGetValue(vstrSleeveMark, out fdo))
                    {
                        rcolDispList.Add(new ptypDispInfo("ID", fdo.ID.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, fdo.Diameter.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, fdo.Mark));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.形状_ID2565, fdo.Shape.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, fdo.Drop.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.板厚_ID32, fdo.PlateThickness.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔箇所数_ID2598, fdo.WeldHoleCt.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia1.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia2.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.内径_ID2600, fdo.InnerDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.長さ_ID397, fdo.Length.ToString()));
                    }
                    if (dicFreeDonut8.TryGetValue(vstrSleeveMark, out fdo))
                    {
                        rcolDispList.Add(new ptypDispInfo("ID", fdo.ID.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, fdo.Diameter.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, fdo.Mark));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.形状_ID2565, fdo.Shape.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.外径_ID2590, fdo.Drop.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.板厚_ID32, fdo.PlateThickness.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔箇所数_ID2598, fdo.WeldHoleCt.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia1.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.溶接用孔_孔径_ID15478, fdo.WeldHoleDia2.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.内径_ID2600, fdo.InnerDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.高さ_ID61, fdo.Length.ToString()));
                    }

                    break;
                #endregion
                #region OSRing
                case MasterDataStore.Enums.Sleeve.Kind.OSRing:
                    // dwSpanFrom and dwSpanTo appear as two rows with the same heading, From
                    // first.
                    if (dicOSRing.TryGetValue(vstrSleeveMark, out os))
                    {
                        rcolDispList.Add(new ptypDispInfo("ID", os.ID.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.タイプ_ID1408, os.Type.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, os.Mark));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.内径_ID2600, os.InnerDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.最外径_ID2601, os.OuterDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.上部外径_ID2602, os.UpperOuterDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.幅_ID60, os.Width.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.最大肉厚_ID2603, os.MaxWallThickness.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.重量_ID2604, os.Weight.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.隅肉サイズ_ID2605, os.FilletLeg.ToString()));
                        rcolDispList.Add(new ptypDispInfo("標準貫通孔径", os.StandardThroughDia.ToString()));
                        rcolDispList.Add(new ptypDispInfo("適用貫通孔径", os.dwSpanFrom.ToString()));
                        rcolDispList.Add(new ptypDispInfo("適用貫通孔径", os.dwSpanTo.ToString()));
                    }
                    break;
                #endregion
                #region EGRing
                case MasterDataStore.Enums.Sleeve.Kind.EGRing:
                    if (dicEGRing.TryGetValue(vstrSleeveMark, out eg))
                    {
                        rcolDispList.Add(new ptypDispInfo("ID", eg.ID.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, eg.Mark));
                        // TypeA and TypeB rings show fixed formula text for the web lower diameter
                        // and the ring projection instead of per-span values. d+2td+tw is the
                        // value GetEGRingDC computes.
                        if (eg.Type == Enums.EGRingType.TypeA || eg.Type == Enums.EGRingType.TypeB)
                        {
                            for (intCt = 0; intCt < eg.TWSpan.Count; intCt++)
                            {
                                // Spans whose From is 0 are left out, and each shown span adds its
                                // From and To as two rows.
                                if (eg.TWSpan[intCt].From != 0)
                                {
                                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用ウェブ厚_ID13273, eg.TWSpan[intCt].From.ToString()));
                                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用ウェブ厚_ID13273, eg.TWSpan[intCt].To.ToString()));
                                }
                            }

                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, eg.Bore.ToString()));
                            rcolDispList.Add(new ptypDispInfo("リング厚", eg.RingThickness.ToString()));
                            rcolDispList.Add(new ptypDispInfo("リング重量", eg.Mass.ToString()));
                            rcolDispList.Add(new ptypDispInfo("表側外径", eg.FrontOuterDia.ToString()));
                            rcolDispList.Add(new ptypDispInfo("裏側外径", eg.BackOuterDia.ToString()));
                            rcolDispList.Add(new ptypDispInfo("設計リング幅", eg.DesignRingWidth.ToString()));
                            rcolDispList.Add(new ptypDispInfo("表側リング幅", eg.FrontRingWidth.ToString()));
                            rcolDispList.Add(new ptypDispInfo("ウェブ下孔径", "d+2td+tw"));
                            rcolDispList.Add(new ptypDispInfo("リング出寸法", "(td-tw)/2"));
                        }
                        else
                        {
                            // TypeN, TypeS and any undefined type show BackOuterDia under the
                            // outermost-diameter heading and list each span with its own web lower
                            // diameter.
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.孔径_ID2584, eg.Bore.ToString()));
                            rcolDispList.Add(new ptypDispInfo("リング厚", eg.RingThickness.ToString()));
                            rcolDispList.Add(new ptypDispInfo("リング重量", eg.Mass.ToString()));
                            rcolDispList.Add(new ptypDispInfo(zR4Language.Res.最外径_ID2601, eg.BackOuterDia.ToString()));
                            rcolDispList.Add(new ptypDispInfo("表側リング幅", eg.FrontRingWidth.ToString()));
                            for (intCt = 0; intCt < eg.TWSpan.Count; intCt++)
                            {
                                if (eg.TWSpan[intCt].From != 0)
                                {
                                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用ウェブ厚_ID13273, eg.TWSpan[intCt].From.ToString()));
                                    rcolDispList.Add(new ptypDispInfo(zR4Language.Res.適用ウェブ厚_ID13273, eg.TWSpan[intCt].To.ToString()));
                                    rcolDispList.Add(new ptypDispInfo("ウェブ下孔径", eg.TWSpan[intCt].WebLowerDia.ToString()));
                                }
                            }

                        }
                    }
                    break;
                #endregion
                #region DiaRing
                case MasterDataStore.Enums.Sleeve.Kind.DiaRing:
                    if (dicDiaRing.TryGetValue(vstrSleeveMark, out dg))
                    {
                        rcolDispList.Add(new ptypDispInfo("ID", dg.ID.ToString()));
                        rcolDispList.Add(new ptypDispInfo(zR4Language.Res.型式_ID2210, dg.Mark));
                        // DiaRing dimensions are shown only for TypeA and TypeB; other type
                        // numbers leave just the ID and mark rows.
                        if (dg.Type == Enums.DiaRingType.TypeA || dg.Type == Enums.DiaRingType.TypeB)
                        {
                            rcolDispList.Add(new ptypDispInfo("D1", dg.Dim1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("D2", dg.Dim2.ToString()));
                            rcolDispList.Add(new ptypDispInfo("D3", dg.Dim3.ToString()));
                            rcolDispList.Add(new ptypDispInfo("W", dg.Width.ToString()));
                            rcolDispList.Add(new ptypDispInfo("W1", dg.Width1.ToString()));
                            rcolDispList.Add(new ptypDispInfo("T", dg.Thickness.ToString()));
                            rcolDispList.Add(new ptypDispInfo("断面積", dg.Area.ToString()));
                            rcolDispList.Add(new ptypDispInfo("重量", dg.Mass.ToString()));
                        }
                    }

                    break;
                    #endregion
            }

        }

        /// <summary>
        /// Web lower hole diameter for an EGRing on a web of thickness vdblWT: Bore + 2 ×
        /// RingThickness + vdblWT. For 100B (bore 100, thickness 32) on a web 16 thick: 100 + 64 +
        /// 16 = 180.
        /// </summary>
        public static double GetEGRingDC(Models.EGRing objData, double vdblWT)
        {
            double dblDC = 0;

            dblDC = objData.Bore + 2 * objData.RingThickness + vdblWT;

            return dblDC;
        }

        /// <summary>
        /// Static lookup in the shared dicEGRing. It returns 0 for an unknown mark, which cannot be
        /// told apart from a computed 0. The dictionary is filled only when some instance runs
        /// XMLRead.
        /// </summary>
        public static double GetEGRingDC(string vstrMark, double vdblWT)
        {
            Models.EGRing egring;
            
            if (dicEGRing.TryGetValue(vstrMark, out egring))
            {
                return GetEGRingDC(egring, vdblWT);
            }

            return 0;

        }

        /// <summary>
        /// Linear search by ID. When IDs repeat, the first match in the dictionary's enumeration is
        /// used, and 0 is returned when nothing matches.
        /// </summary>
        public static double GetEGRingDC(int vintID, double vdblWT)
        {
            bool blnRtn = false;
            double dblDC = 0;
            foreach (KeyValuePair<string, zLNBzMst2_ReadyMade.Models.EGRing> kvp in dicEGRing)
            {
                if (kvp.Value.ID == vintID)
                {
                    dblDC = GetEGRingDC(kvp.Value, vdblWT);
                    blnRtn = true;
                    break;
                }
            }
            if (blnRtn)
            {
                return dblDC;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Maps null and TypeA or TypeB to KindTwo and every other value to KindThree.
        /// XMLReadHiRing applies the same split when it sets Kind.
        /// </summary>
        public static Enums.HIRingKind GetHIRingKind(LN.zLNBzMst2_ReadyMade.Enums.HIRingType? venmHIRingType)
        {
            if (venmHIRingType == null)
            {
                return LN.zLNBzMst2_ReadyMade.Enums.HIRingKind.KindTwo;
            }

            if (venmHIRingType != LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeA && venmHIRingType != LN.zLNBzMst2_ReadyMade.Enums.HIRingType.TypeB)
            {
                return LN.zLNBzMst2_ReadyMade.Enums.HIRingKind.KindThree;
            }

            return LN.zLNBzMst2_ReadyMade.Enums.HIRingKind.KindTwo;
        }

        /// <summary>
        /// Runs the stored procedure named by venmKind with one wide-character parameter holding
        /// the mark, on objMdbReader's connection, and returns the resulting table. It needs Work
        /// to have opened objMdbReader.
        /// </summary>
        private void WorkSetting(string venmKind, string vstrMark, out DataTable rdtbData)
        {
            rdtbData = null;

            System.Data.OleDb.OleDbCommand oleSQL = new System.Data.OleDb.OleDbCommand(venmKind, objMdbReader.prpConnection);

            oleSQL.CommandType = System.Data.CommandType.StoredProcedure;

            // The parameter is the only one added, and its value is set by index right after.
            oleSQL.Parameters.Add("[Mark]", System.Data.OleDb.OleDbType.WChar);
            oleSQL.Parameters[0].Value = vstrMark;

            WorkSetting(venmKind, oleSQL, out rdtbData);
        }

        /// <summary>
        /// Fills a new DataSet with a table named after the procedure and returns that table. A
        /// DataAdapter opens and closes the connection itself when the connection is closed
        /// beforehand.
        /// </summary>
        private void WorkSetting(string venmKind, System.Data.OleDb.OleDbCommand voleCmd, out DataTable rdtbData)
        {
            rdtbData = null;

            System.Data.OleDb.OleDbDataAdapter olecmd = new System.Data.OleDb.OleDbDataAdapter(voleCmd);
            DataSet dtsWork = new DataSet();

            olecmd.Fill(dtsWork, venmKind);

            rdtbData = dtsWork.Tables[venmKind];
            olecmd.Dispose();
        }

        #region defined variate
        /// <summary>
        /// Two-kind HiRings from XML, or every HiRing row when loaded from the database.
        /// </summary>
        Dictionary<string, Models.HiRing> dicHIRingList = new Dictionary<string, Models.HiRing>();
        /// <summary>
        /// All other HiRings from XML, including composites and their components. The database path
        /// never fills it.
        /// </summary>
        Dictionary<string, Models.HiRing> dicHIRingList2 = new Dictionary<string, Models.HiRing>();

        /// <summary>
        /// Filled from the freedonut XML section or from the database.
        /// </summary>
        Dictionary<string, Models.freedonut> dicFreeDonut0 = new Dictionary<string, Models.freedonut>();
        /// <summary>
        /// Filled only from the freedonutEight XML section.
        /// </summary>
        Dictionary<string, Models.freedonut> dicFreeDonut8 = new Dictionary<string, Models.freedonut>();

        /// <summary>
        /// Filled from the OSRing XML section or from the database, and searched by GetData after a
        /// trailing W is removed.
        /// </summary>
        Dictionary<string, Models.OSRing> dicOSRing = new Dictionary<string, Models.OSRing>();

        /// <summary>
        /// Static, so every instance and the static GetEGRingDC overloads share it; any instance's
        /// XMLRead clears and refills it for all.
        /// </summary>
        static Dictionary<string, Models.EGRing> dicEGRing = new Dictionary<string, Models.EGRing>();

        /// <summary>
        /// Static like dicEGRing: shared by all instances and rebuilt by whichever instance runs
        /// XMLRead last.
        /// </summary>
        static Dictionary<string, Models.DiaRing> dicDiaRing = new Dictionary<string, Models.DiaRing>();
        #endregion
    }
}
