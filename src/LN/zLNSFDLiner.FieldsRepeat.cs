using System.Collections.Generic;

namespace LN
{
	public partial class zLNSFDLiner
	{
		#region 全リスト

		/// <summary>
		/// class[<see cref="Types.Street"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.Street> mcolStreet;

		/// <summary>
		/// class[<see cref="Types.Grid"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.Grid> mcolGrid;

		/// <summary>
		/// class[<see cref="Types.WallAnother"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.WallAnother> mcolWallAnother;

		/// <summary>
		/// class[<see cref="Types.SecKanzashi"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecKanzashi> mcolSecKanzashi;

		/// <summary>
		/// class[<see cref="Types.SecSleeve"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecSleeve> mcolSecSleeve;

		/// <summary>
		/// class[<see cref="Types.SecSleevePLCombo"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecSleevePLCombo> mcolSecSleevePLCombo;

		/// <summary>
		/// class[<see cref="Types.SecMaterial"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecMaterial> mcolSecMaterial;

		/// <summary>
		/// class[<see cref="Types.SecDeckSubPL"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecDeckSubPL> mcolSecDeckSubPL;

		/// <summary>
		/// class[<see cref="Types.SecTempPiece"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecTempPiece> mcolSecTempPiece;

		/// <summary>
		/// class[<see cref="Types.SecStud"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecStud> mcolSecStud;

		/// <summary>
		/// class[<see cref="Types.SecPartsEx"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecPartsEx> mcolSecPartsEx;

		/// <summary>
		/// class[<see cref="Types.SecSRCBand"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecSRCBand> mcolSecSRCBand;

		/// <summary>
		/// class[<see cref="Types.SecWeatherboard"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecWeatherboard> mcolSecWeatherboard;

		/// <summary>
		/// class[<see cref="Types.SecHoleConnect"/>]の要素。
		/// </summary>
		protected mclsCollection<Types.SecHoleConnect> mcolSecHoleConnect;

		/// <summary>
		/// Derived cache of street IDs. xDel_Grid and xDel_Street clear it whenever a grid or
		/// street line is removed.
		/// </summary>
		protected Dictionary<int, List<int>> mcolStreet_KeyID;			//<通りIDを平面通りIDから検索する時に使う『リスト』>

		/// <summary>
		/// Derived cache, cleared together with mcolStreet_KeyID on every grid or street removal.
		/// </summary>
		protected Dictionary<int, List<int>> mcolStreet_GridID;			//<通りIDを高さレベルIDから検索する時に使う『リスト』>

		#endregion
	}
}
