/*
 * Holds one plate's data (kind, attribute, standard, thickness and its reference, parts, combined
 * parts, CAD info, pattern info and output component) and can copy itself through IDLCopy<Plate>.
 * The two Calc_ThickFig overloads both forward to a six-argument overload and return its two
 * figure lists through their out parameters.
 */
using Geometry;
using LN;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using zR4Language.Properties;

namespace LN {
public partial class zLNSFDLiner
{
	public partial class Types
	{
	    public partial class Plate : IDLCopy<Plate> {
	
	        /// <summary>
	        /// Zero, the default for a new field, is Real, so a new plate makes material unless
	        /// Flag is changed.
	        /// </summary>
	        public Enums.MaterialFlag           Flag;                                  // 0 デフォルト # 編集用フュラック
	        public bool           SplitInvalid;                          // # 部材分割時に比率計算でゼロになった。	'部材分割での配置計算でゼロになった部材
	        /// <summary>
	        /// PlateKind is backed by short because its values run past 1000, beyond the byte range
	        /// the other enums use.
	        /// </summary>
	        public Enums.PlateKind              Kind;                                  // 板種類 (PlateKind)
	        public Types.AttributeInfo Attribute;                                     // 部材属性
	        public int              KindID;
	        public int              Standard;                                          // 規格   
	        public double              Thick;                                             // 板厚
	        /// <summary>
	        /// Base is an alias of Bottom, so the two compare equal here.
	        /// </summary>
	        public Enums.PlateBasis             Basis;                                 // 0 デフォルト # 板厚の基準指定 
	        public double              BasisShift;                                        // 0.0 デフォルト # 基準距離
	
	        public List<PlateParts> Parts;                                         // 部品
	
	        //合成部品（将来は同一連結板単位で別の穴空け記号を上乗せしたいとき有り）
	        public List<PlateCombine> Combine;		                            // 合成(追加)
	        
	        //頂点配置指示 Def = Degenerate配列
	        public PlateCAD CADInfo;
	
	        //図面用情報
	        public PatInfo PatInfo;
	
	        
	        //出力用図形  Figure2D 型の上位概念の型を使っている
	        public Component Component;
	
	        // 板厚での２Ｄ図形算出
	        //-------------------------------------------------
	        public void Calc_ThickFig(
	out List<Figure2D> rcolFig1,
	out List<Figure2D> rcolFig2,
	bool vblnCore = false
	        ) {
	            // Fixes the mode to Defualt, passes null for both middle arguments and passes
	            // vblnCore through.
	            Calc_ThickFig(out rcolFig1, out rcolFig2, Enums.Calc_ThickFig.Defualt, null, null, vblnCore);
	        }

	        public void Calc_ThickFig(
	            out List<Figure2D> rcolFig1, out List<Figure2D> rcolFig2,
	            Enums.Calc_ThickFig venmCalc,
	            bool vblnCore = false
	        ) {
	            // Same forwarding, but the caller chooses the mode.
	            Calc_ThickFig(out rcolFig1, out rcolFig2, venmCalc, null, null, vblnCore);
	        }
	    }
	}
}

}
