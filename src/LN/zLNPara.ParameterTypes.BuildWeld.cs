/*
 * Holds the weld and paint settings as public fields: five-value Min/Max/Dn/Md/Up groups per joint
 * kind, sixteen leg-length values, three enum choices and three paint lists. The default
 * constructor leaves every numeric field at zero, picks fixed enum members, and seeds the
 * component-type and bolt paint lists with seven entries each while leaving the material list
 * empty. The copy constructor first runs that default constructor and then has the source's Copy
 * write into the new object, so the seeded lists already exist when the copied values arrive.
 */
#region " Imports "

using System.Collections.Generic;

using BPGstPos = LN.zLNPara.Enums.BuildWeld.BPGstPos;
using WeldGroove = LN.zLNPara.Enums.BuildWeld.WeldGroove;
using WeldType = LN.zLNPara.Enums.BuildWeld.WeldType;

using Parts = LN.zLNSFDChart.ChartEnums.Parts;
using MaterialKind = LN.zLNSFDLiner.Enums.MaterialKind;
using ComponentType = LN.zLNSFDLiner.Enums.ComponentType;

#endregion

namespace LN
{
    public partial class zLNPara
    {
        public partial class ParameterTypes
        {
            public partial class BuildWeld
            {
                #region メンバ定義

                // ガスガード
                public double GScWEBCutp;

                // BPガセット開先位置
                public BPGstPos BPGstPos;

                // 開先部分
                public WeldGroove WeldGroove;

                // スカラップ止め溶接つぎ手
                public double SHGExpMin;
                public double SHGExpMax;
                public double SHGExpDn;
                public double SHGExpMd;
                public double SHGExpUp;

                // つぎ手種別
                public WeldType WeldType;

                // 柱隅肉溶接つぎ手
                public double CRHExpMin;
                public double CRHExpMax;
                public double CRHExpDn;
                public double CRHExpMd;
                public double CRHExpUp;

                // 柱隅肉溶接脚長さ
                public double CRHSideMin;
                public double CRHSideMax;
                public double CRHSideDn;
                public double CRHSideMd;
                public double CRHSideUp;

                // 柱部分溶込溶接つぎ手
                public double CRCExpMin;
                public double CRCExpMax;
                public double CRCExpDn;
                public double CRCExpMd;
                public double CRCExpUp;

                // 柱部分溶込溶接脚長さ
                public double CRCSideMin;
                public double CRCSideMax;
                public double CRCSideDn;
                public double CRCSideMd;
                public double CRCSideUp;

                // ハンチ梁隅肉溶接つぎ手
                public double SHHExpMin;
                public double SHHExpMax;
                public double SHHExpDn;
                public double SHHExpMd;
                public double SHHExpUp;

                // ハンチ柱隅肉溶接つぎ手
                public double SHCExpMin;
                public double SHCExpMax;
                public double SHCExpDn;
                public double SHCExpMd;
                public double SHCExpUp;

                // 溶接脚長
                public double OneCRH;
                /// <summary>
                /// The names pair a count word, One to Four, with one of the joint codes CRH, CRC,
                /// SHH and SHC used as group prefixes above, giving sixteen fields.
                /// </summary>
                public double OneCRC;
                public double OneSHH;
                public double OneSHC;
                public double TwoCRH;
                public double TwoCRC;
                public double TwoSHH;
                public double TwoSHC;
                public double ThreeCRH;
                public double ThreeCRC;
                public double ThreeSHH;
                public double ThreeSHC;
                public double FourCRH;
                public double FourCRC;
                public double FourSHH;
                public double FourSHC;

                // ペイント部材種別
                public List<MaterialKind> PaintMatKind;
                /// <summary>
                /// Only this list and PaintBolt receive entries in the default constructor.
                /// </summary>
                public List<ComponentType> PaintCompType;
                public List<Parts> PaintBolt;

                #endregion //メンバ定義

                #region コンストラクタ
                /// <summary>
                /// コンストラクタ
                /// </summary>
                public BuildWeld()
                {
                    // C# already zeroes class fields, so these numeric assignments restate the
                    // defaults. The enum choices and the lists are what actually set the starting
                    // state.
                    this.GScWEBCutp = 0;
                    // The defaults are not uniform: BPGstPos starts at Type2, while WeldGroove and
                    // WeldType start at Type1.
                    this.BPGstPos = BPGstPos.Type2;
                    this.WeldGroove = WeldGroove.Type1;
                    this.SHGExpMin = 0;
                    this.SHGExpMax = 0;
                    this.SHGExpDn = 0;
                    this.SHGExpMd = 0;
                    this.SHGExpUp = 0;
                    this.WeldType = WeldType.Type1;
                    this.CRHExpMin = 0;
                    this.CRHExpMax = 0;
                    this.CRHExpDn = 0;
                    this.CRHExpMd = 0;
                    this.CRHExpUp = 0;
                    this.CRHSideMin = 0;
                    this.CRHSideMax = 0;
                    this.CRHSideDn = 0;
                    this.CRHSideMd = 0;
                    this.CRHExpDn = 0;
                    this.CRCExpMin = 0;
                    this.CRCExpMax = 0;
                    this.CRCExpDn = 0;
                    this.CRCExpMd = 0;
                    this.CRCExpUp = 0;
                    this.CRCSideMin = 0;
                    this.CRCSideMax = 0;
                    this.CRCSideDn = 0;
                    this.CRCSideMd = 0;
                    this.CRCSideUp = 0;
                    this.SHHExpMin = 0;
                    this.SHHExpMax = 0;
                    this.SHHExpDn = 0;
                    this.SHHExpMd = 0;
                    this.SHHExpUp = 0;
                    this.SHCExpMin = 0;
                    this.SHCExpMax = 0;
                    this.SHCExpDn = 0;
                    this.SHCExpMd = 0;
                    this.SHCExpUp = 0;
                    this.OneCRH = 0;
                    this.OneCRC = 0;
                    this.OneSHH = 0;
                    this.OneSHC = 0;
                    this.TwoCRH = 0;
                    this.TwoCRC = 0;
                    this.TwoSHH = 0;
                    this.TwoSHC = 0;
                    this.ThreeCRH = 0;
                    this.ThreeCRC = 0;
                    this.ThreeSHH = 0;
                    this.ThreeSHC = 0;
                    this.FourCRH = 0;
                    this.FourCRC = 0;
                    this.FourSHH = 0;
                    this.FourSHC = 0;
                    // Starts empty, so no material kind is included until one is added.
                    this.PaintMatKind = new List<MaterialKind>();
                    this.PaintCompType = new List<ComponentType>();
                    // Each instance builds its own list, so changing one BuildWeld's paint types
                    // does not reach another. Insertion order is kept.
                    this.PaintCompType.Add(ComponentType.StFlBeam);		 // 7 間柱
                    this.PaintCompType.Add(ComponentType.Brace);			 //17 ブレース
                    this.PaintCompType.Add(ComponentType.BraceBack);		 //18 ブレース裏当て
                    this.PaintCompType.Add(ComponentType.BacingBar);		 //19 裏当て金物
                    this.PaintCompType.Add(ComponentType.StDetachableBrace); //52 棚受け
                    this.PaintCompType.Add(ComponentType.AnchorReinforce);   //61 アンカー補強
                    this.PaintCompType.Add(ComponentType.WebStFl);           //48 ウェブ耐震フレーム
                    // Seven bolt parts are seeded, again in a fresh per-instance list.
                    this.PaintBolt = new List<Parts>();
                    this.PaintBolt.Add(Parts.GenbaBoltBolt);
                    this.PaintBolt.Add(Parts.NakaBoltBolt);
                    this.PaintBolt.Add(Parts.AnchorBolt);
                    this.PaintBolt.Add(Parts.StadBolt);
                    this.PaintBolt.Add(Parts.PreBoltBuild);
                    this.PaintBolt.Add(Parts.PreBoltTransport);
                    this.PaintBolt.Add(Parts.BrBolt);

                }

                /// <summary>
                /// Chains to the default constructor first, so the enum defaults and seeded lists
                /// are in place before Copy runs. A null source throws NullReferenceException at
                /// the Copy call.
                /// </summary>
                public BuildWeld(ref BuildWeld vobjItem)
                    : this()
                {
                    // A local is needed because this cannot be passed by ref inside a class.
                    BuildWeld objThis = this;
                    vobjItem.Copy(ref objThis);
                }

                #endregion //コンストラクタ
            }
        }
    }
}
