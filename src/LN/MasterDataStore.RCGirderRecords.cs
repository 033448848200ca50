/*
 * Declares record types inside the nested Records class. RCGirder holds outer frame sizes, opening
 * sizes, related IDs, a span flag and twelve span values. RCGirder_Pore ties a placement basis and
 * two byte spacings to a girder through ID_RCGirder. Link_Girder pairs MstID with a
 * Link_GirderKind, and RCColumn_LR gets a ref-taking constructor. RCGirder and RCGirder_Pore each
 * have a defaults constructor, a field-by-field copy constructor, and a ref overload that just
 * forwards to the copy. Link_Girder's ref overload instead copies its two fields itself after a
 * null check.
 */
namespace LN
{
	public partial class MasterDataStore
	{

		#region 構造体

		public partial class Records
		{
			#region RCColumn_LR
			//================================================================================
			/// <summary>
			/// 部材/RCColumn/LR
			/// </summary>
			//================================================================================
			public partial class RCColumn_LR : DataBase
			{
				#region コンストラクタ
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCColumn_LR(コピー/参照渡し)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public RCColumn_LR(ref RCColumn_LR vobjItem)
					: this(vobjItem)
				{
				}

				#endregion
			}
			#endregion

			#region RCGirder
			//================================================================================
			/// <summary>
			/// 部材/RCGirder
			/// </summary>
			//================================================================================
			public class RCGirder : DataBase
			{
				#region 宣言

				/// <summary> 枠外寸法上方(mm) </summary>
				public double FrameUp;
				/// <summary> 枠外寸法下方(mm) </summary>
				public double FrameDn;
				/// <summary> 枠外寸法左方(mm) </summary>
				public double FrameLf;
				/// <summary> 枠外寸法右方(mm) </summary>
				public double FrameRg;
				/// <summary> 空き寸法上側(mm) </summary>
				public double PoreSizeUp;
				/// <summary> 空き寸法下側(mm) </summary>
				public double PoreSizeDn;
				/// <summary> 筋かいX</summary>
				public int ID_KanzashiX;
				/// <summary> 筋かいY</summary>
				public int ID_KanzashiY;
				/// <summary> 柱/左</summary>
				public int Col_L;
				/// <summary> 柱/右</summary>
				public int Col_R;
				/// <summary> 梁/上</summary>
				public int Row_U;
				/// <summary> 梁/下</summary>
				public int Row_D;

				#region .SpanFlag
				/// <summary>
				/// A single byte, 0 in a new record and carried over unchanged by the copy
				/// constructor.
				/// </summary>
				public byte SpanFlag;
				#endregion

				#region .スパン
				/// <summary>
				/// Twelve span values: six for X (C, UR, DR, each with a 1 and a 2) and six for Y
				/// in the same pattern. All start at 0 and are copied one by one.
				/// </summary>
				public double XCSpan1;
				public double XCSpan2;
				public double XURSpan1;
				public double XURSpan2;
				public double XDRSpan1;
				public double XDRSpan2;
				public double YCSpan1;
				public double YCSpan2;
				public double YURSpan1;
				public double YURSpan2;
				public double YDRSpan1;
				public double YDRSpan2;
				#endregion

				/// <summary> 配筋表示箇所</summary>
				public Enums.RebarView RebarView;
				/// <summary> 枠群</summary>
				public Enums.FramKind FramKind;
				/// <summary> 腰壁</summary>
				public Enums.Basis Kutai;

				#endregion

				#region コンストラクタ
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder(New)
				/// </summary>
				//--------------------------------------------------------------------------------
				public RCGirder()
					: base()
				{
					// Every numeric field starts at 0 and the three enum fields are set by name
					// below, so a new girder has a defined value in each of its 28 fields.
					FrameUp = 0;
					FrameDn = 0;
					FrameLf = 0;
					FrameRg = 0;
					PoreSizeUp = 0;
					PoreSizeDn = 0;
					ID_KanzashiX = 0;
					ID_KanzashiY = 0;
					Col_L = 0;
					Col_R = 0;
					Row_U = 0;
					Row_D = 0;
					SpanFlag = 0;
					XCSpan1 = 0;
					XCSpan2 = 0;
					XURSpan1 = 0;
					XURSpan2 = 0;
					XDRSpan1 = 0;
					XDRSpan2 = 0;
					YCSpan1 = 0;
					YCSpan2 = 0;
					YURSpan1 = 0;
					YURSpan2 = 0;
					YDRSpan1 = 0;
					YDRSpan2 = 0;
					// These members are named explicitly, so a new RCGirder starts with UR, Type1
					// and OFF whatever numeric values those members have.
					RebarView = Enums.RebarView.UR;
					FramKind = Enums.FramKind.Type1;
					Kutai = Enums.Basis.OFF;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder(コピー)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public RCGirder(RCGirder vobjItem)
					: base(vobjItem)
				{
					// Runs after base(vobjItem) has handled the DataBase part. Each of the 28
					// fields declared above is assigned from the source, so a field added to
					// RCGirder must also be added here, or copies will keep only its default. A
					// null source throws when its fields are read.
					FrameUp = vobjItem.FrameUp;
					FrameDn = vobjItem.FrameDn;
					FrameLf = vobjItem.FrameLf;
					FrameRg = vobjItem.FrameRg;
					PoreSizeUp = vobjItem.PoreSizeUp;
					PoreSizeDn = vobjItem.PoreSizeDn;
					ID_KanzashiX = vobjItem.ID_KanzashiX;
					ID_KanzashiY = vobjItem.ID_KanzashiY;
					Col_L = vobjItem.Col_L;
					Col_R = vobjItem.Col_R;
					Row_U = vobjItem.Row_U;
					Row_D = vobjItem.Row_D;
					SpanFlag = vobjItem.SpanFlag;
					XCSpan1 = vobjItem.XCSpan1;
					XCSpan2 = vobjItem.XCSpan2;
					XURSpan1 = vobjItem.XURSpan1;
					XURSpan2 = vobjItem.XURSpan2;
					XDRSpan1 = vobjItem.XDRSpan1;
					XDRSpan2 = vobjItem.XDRSpan2;
					YCSpan1 = vobjItem.YCSpan1;
					YCSpan2 = vobjItem.YCSpan2;
					YURSpan1 = vobjItem.YURSpan1;
					YURSpan2 = vobjItem.YURSpan2;
					YDRSpan1 = vobjItem.YDRSpan1;
					YDRSpan2 = vobjItem.YDRSpan2;
					RebarView = vobjItem.RebarView;
					FramKind = vobjItem.FramKind;
					Kutai = vobjItem.Kutai;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder(コピー/参照渡し)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public RCGirder(ref RCGirder vobjItem)
					: this(vobjItem)
				{
				}

				#endregion
			}
			#endregion

			#region RCGirder_Pore
			//================================================================================
			/// <summary>
			/// 部材/RCGirder/Pore
			/// </summary>
			//================================================================================
			public class RCGirder_Pore : DataBase
			{
				#region 宣言

				/// <summary> 本体ID </summary>
				public int ID_RCGirder;
				/// <summary> 配置基準点 </summary>
				public Enums.RCGirder.Basis Basis;
				/// <summary> 間隔(Col方向) </summary>
				public byte Col;
				/// <summary> 間隔(Row方向) </summary>
				public byte Row;

				#endregion

				#region コンストラクタ
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder_Pore(New)
				/// </summary>
				//--------------------------------------------------------------------------------
				public RCGirder_Pore()
					: base()
				{
					// RecordId is not declared in this class but is reset to 0 here after base()
					// runs. Basis starts at LUp, and both byte spacings start at 0.
					RecordId = 0;
					ID_RCGirder = 0;
					Basis = Enums.RCGirder.Basis.LUp;
					Col = 0;
					Row = 0;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder_Pore(コピー)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public RCGirder_Pore(RCGirder_Pore vobjItem)
					: base(vobjItem)
				{
					// RecordId is assigned again after base(vobjItem), so the copy ends up with
					// the source's RecordId whatever the base constructor set.
					RecordId = vobjItem.RecordId;
					ID_RCGirder = vobjItem.ID_RCGirder;
					Basis = vobjItem.Basis;
					Col = vobjItem.Col;
					Row = vobjItem.Row;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// RCGirder_Pore(コピー/参照渡し)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public RCGirder_Pore(ref RCGirder_Pore vobjItem)
					: this(vobjItem)
				{
				}

				#endregion
			}
			#endregion

			#region Link_Girder
			//================================================================================
			/// <summary>
			/// 部材リンク/Girder
			/// </summary>
			//================================================================================
			public class Link_Girder
			{
				#region 宣言

				/// <summary> 梁ID </summary>
				public int MstID;
				/// <summary> 梁種別 </summary>
				public Enums.Link_Gider Link_GirderKind;

				#endregion

				#region コンストラクタ
				//--------------------------------------------------------------------------------
				/// <summary>
				/// Link_Girder(New)
				/// </summary> 
				//--------------------------------------------------------------------------------
				public Link_Girder()
				{
					// Link_Girder does not derive from DataBase, so these two fields are its whole
					// state. A new instance has MstID 0 and the Main kind.
					MstID = 0;
					Link_GirderKind = Enums.Link_Gider.Main;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// Link_Girder(コピー)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public Link_Girder(Link_Girder vobjItem)
				{
					// A null source throws here on the first field read, unlike the ref overload
					// below.
					MstID = vobjItem.MstID;
					Link_GirderKind = vobjItem.Link_GirderKind;
				}
				//--------------------------------------------------------------------------------
				/// <summary>
				/// Link_Girder(コピー/参照渡し)
				/// </summary>
				/// <param name="vobjItem">コピー元</param>
				//--------------------------------------------------------------------------------
				public Link_Girder(ref Link_Girder vobjItem)
				{
					// A null source is accepted here. Both fields then keep their type defaults,
					// MstID 0 and the enum's zero value, instead of being set to Main as the
					// parameterless constructor does.
					if (vobjItem != null)
					{
						MstID = vobjItem.MstID;
						Link_GirderKind = vobjItem.Link_GirderKind;
					}
				}

				#endregion
			}
			#endregion
		}

		#endregion

	}
}
