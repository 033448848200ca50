/*
 * Turns structural-steel enum values into a display keyword and a sort rank, both as static
 * lookups with no shared state, so the two methods can be called in any order. Get_KeyWord maps
 * each component type to a name, mostly read from static properties of Res, with some cases
 * returning fixed Japanese literals instead. Get_KeySort maps each material kind to an integer
 * whose value groups kinds into families. Values with no case fall through to a default: an empty
 * string for names and 0 for ranks.
 */
using System.Windows.Forms;
using Ionic.Zip;

using zDL;
using zSF;
using zR4Language;

namespace LN {
	public partial class zLNSFDLiner {

		/////////////////////////////////////////////////////
		// 名前取得
		/////////////////////////////////////////////////////
		public static string Get_KeyWord(Enums.ComponentType venmType) {
			// Starts empty so that a component type without a case below returns "" rather than
			// null.
			string strKeyWord = "";
			// Each case only assigns and breaks, and C# allows each constant as a case label only
			// once, so the order of the cases has no effect on the result.
			switch (venmType) {
				// The MaterialEdge group splits one end-of-member family into four variants, each
				// with its own Res property.
				case Enums.ComponentType.MaterialEdge_CT:
					strKeyWord = Res.ＣＴ_ID15584;
					break;
				case Enums.ComponentType.MaterialEdge_Hago:
					strKeyWord = Res.羽子板_ID19109;
					break;
				case Enums.ComponentType.MaterialEdge_Plt:
					strKeyWord = Res.挟み板_ID2497;
					break;
				case Enums.ComponentType.MaterialEdge_Cross:
					strKeyWord = Res.十字_ID2499;
					break;
				case Enums.ComponentType.MaterialPlug:
					strKeyWord = Res.塞ぎ部材_ID15585;
					break;
				case Enums.ComponentType.MaterialCap:
					strKeyWord = Res.キャップ_ID4900;
					break;
				case Enums.ComponentType.Core_TDia:
					strKeyWord = Res.通しダイア_ID19713;
					break;
				case Enums.ComponentType.Core_IDia:
					strKeyWord = Res.内ダイア_ID19752;
					break;
				case Enums.ComponentType.Core_Stiffener:
					// A fixed literal rather than a Res property, so this name stays the same
					// whatever text Res supplies for the other cases; the same holds for every
					// other case that assigns a quoted string.
					strKeyWord = "スチフナー（仕口）";
					break;
				case Enums.ComponentType.Core_Panel:
					strKeyWord = Res.仕口プレート_ID8902;
					break;
				case Enums.ComponentType.AnchorBase:
					strKeyWord = Res.アンカーベース_ID13963;
					break;
				case Enums.ComponentType.Base:
					strKeyWord = Res.ベース_ID14073;
					break;
				case Enums.ComponentType.BaseSupPL:
					strKeyWord = "ベース補強板";
					break;
				case Enums.ComponentType.BaseRib:
					strKeyWord = Res.ベースリブ_ID4684;
					break;
				case Enums.ComponentType.SetbackPL:
					strKeyWord = Res.セットバックプレート_ID18755;
					break;
				case Enums.ComponentType.JointPL:
					strKeyWord = Res.合掌プレート_ID19341;
					break;
				// The three gusset kinds are kept apart by the member they attach to: column, post
				// and girder, each with its own name.
				case Enums.ComponentType.Gusset_Column:
					strKeyWord = Res.柱ガセット_ID19699;
					break;
				case Enums.ComponentType.Gusset_Post:
					strKeyWord = Res.間柱ガセット_ID19184;
					break;
				case Enums.ComponentType.Gusset_Girder:
					strKeyWord = Res.梁ガセット_ID19904;
					break;
				case Enums.ComponentType.Splice:
					strKeyWord = Res.スプライス_ID18749;
					break;
				case Enums.ComponentType.SpliceFiller:
					strKeyWord = Res.スプライスフィラー_ID15586;
					break;
				case Enums.ComponentType.ErectionPiece:
					strKeyWord = Res.エレクションピース_ID18654;
					break;
				case Enums.ComponentType.ErectionPiece_ThroughPL:
					strKeyWord = "エレクション通し板";
					break;
				case Enums.ComponentType.ErectionPiece_TopPL:
					strKeyWord = Res.コラム補強板_ID5232;
					break;
				case Enums.ComponentType.JointPipe_FLG:
					strKeyWord = Res.フランジ板_ID15574;
					break;
				case Enums.ComponentType.JointPipe_FLGRib:
					strKeyWord = Res.フランジリブ_ID15575;
					break;
				case Enums.ComponentType.ColumnCoupler:
					strKeyWord = "コラムカプラ";
					break;
				case Enums.ComponentType.SplitT:
					strKeyWord = Res.スプリットT_ID2400;
					break;
				case Enums.ComponentType.Material:
					strKeyWord = Res.鋼材_ID199;
					break;
				case Enums.ComponentType.BraceSheet:
					strKeyWord = Res.ブレースシート_ID14064;
					break;
				// The ready-made brace sheet gets its own name, separate from the plain BraceSheet
				// above it.
				case Enums.ComponentType.BraceSheet_ReadyMade:
					strKeyWord = Res.既製品ブレースシート_ID19194;
					break;
				case Enums.ComponentType.BraceCombi:
					strKeyWord = Res.ブレース一体型ガセット_ID15523;
					break;
				case Enums.ComponentType.BraceKm:
					strKeyWord = Res.ブレース亀の甲_ID18933;
					break;
				case Enums.ComponentType.BraceCorbelPL:
					strKeyWord = Res.ブレースシート割り込み板_ID15587;
					break;
				case Enums.ComponentType.BraceTriangleRib:
					strKeyWord = Res.ブレースリブ_三角リブ_ID15588;
					break;
				case Enums.ComponentType.BraceSheetRib:
					strKeyWord = Res.ブレースリブ_シートリブ_ID15589;
					break;
				case Enums.ComponentType.Washer:
					strKeyWord = Res.ワッシャー_ID2455;
					break;
				case Enums.ComponentType.Filler:
					strKeyWord = Res.フィラー_ID18891;
					break;
				case Enums.ComponentType.PieceCorner:
					strKeyWord = Res.コーナーピース_ID7293;
					break;
				case Enums.ComponentType.PieceConnect:
					strKeyWord = Res.接続ピース_ID14287;
					break;
				case Enums.ComponentType.PieceSupport:
					strKeyWord = Res.支持ピース_ID14231;
					break;
				case Enums.ComponentType.PieceRib:
					strKeyWord = Res.ピースリブ_ID24843;
					break;
				case Enums.ComponentType.Stiffener:
					strKeyWord = Res.スチフナー_ID7330;
					break;
				case Enums.ComponentType.PairFiller:
					strKeyWord = Res.組合せフィラー_ID8973;
					break;
				case Enums.ComponentType.RipFiller:
					strKeyWord = Res.腹側フィラー_ID2508;
					break;
				case Enums.ComponentType.EndPlate:
					strKeyWord = "エンドプレート";
					break;
				case Enums.ComponentType.SidePL:
					strKeyWord = Res.サイドプレート_ID1702;
					break;
				case Enums.ComponentType.TriangleRib:
					strKeyWord = Res.三角リブ_ID19381;
					break;
				case Enums.ComponentType.Reinforcing:
					strKeyWord = Res.補強部材_ID4255;
					break;
				// The RibStiffener and HanceRib pairs each split into a rib variant and a
				// stiffener variant, and each variant has a distinct name.
				case Enums.ComponentType.RibStiffener_Rib:
					strKeyWord = Res.リブ_スチフナー_リブ_ID15591;
					break;
				case Enums.ComponentType.RibStiffener_Stiffener:
					strKeyWord = Res.リブ_スチフナー_スチフナー_ID4898;
					break;
				case Enums.ComponentType.HanceRib_Rib:
					strKeyWord = Res.ハンチ補強板_リブ_ID4899;
					break;
				case Enums.ComponentType.HanceRib_Stiffener:
					strKeyWord = Res.ハンチ補強板_スチフナー_ID15592;
					break;
				// The BH flange and web parts, like the HancePL pair below, are told apart only by
				// the FLG or WEB part of their names.
				case Enums.ComponentType.BH_FLG:
					strKeyWord = Res.ＢＨ展開材FLG_ID5701;
					break;
				case Enums.ComponentType.BH_WEB:
					strKeyWord = Res.ＢＨ展開材WEB_ID5702;
					break;
				case Enums.ComponentType.HanceTriPL:
					strKeyWord = Res.ハンチ三角プレート_ID15560;
					break;
				case Enums.ComponentType.ConnectFLG:
					strKeyWord = Res.付FLG_ID24159;
					break;
				case Enums.ComponentType.HancePL_FLG:
					strKeyWord = Res.ハンチプレート_FLG_ID15561;
					break;
				case Enums.ComponentType.HancePL_WEB:
					strKeyWord = Res.ハンチプレート_WEB_ID15562;
					break;
				case Enums.ComponentType.BuildMaterial:
					strKeyWord = Res.ビルド材_ID5123;
					break;
				case Enums.ComponentType.Sleeve:
					strKeyWord = Res.スリーブ_ID7340;
					break;
				case Enums.ComponentType.RaiseBz_JointPL:
					strKeyWord = Res.かさ上げ継板_ID13971;
					break;
				case Enums.ComponentType.DeckSubPL:
					strKeyWord = Res.デッキ受け_ID14032;
					break;
				case Enums.ComponentType.NetHook:
					strKeyWord = Res.ネットフック_ID7408;
					break;
				case Enums.ComponentType.HangPiece:
					strKeyWord = Res.吊ピース_ID14365;
					break;
				case Enums.ComponentType.BuiltPiece:
					strKeyWord = Res.建入直しピース_ID14174;
					break;
				case Enums.ComponentType.LifelinePiece:
					strKeyWord = Res.親綱ピース_ID14272;
					break;
				case Enums.ComponentType.FallStopPiece:
					strKeyWord = Res.梁下がり止めピース_ID14513;
					break;
				case Enums.ComponentType.PartsEx:
					strKeyWord = Res.特殊部品_ID14380;
					break;
				case Enums.ComponentType.Kanzashi:
					strKeyWord = Res.カンザシ_ID13983;
					break;
				case Enums.ComponentType.HighStage:
					strKeyWord = Res.ハイステージ_ID14036;
					break;
				case Enums.ComponentType.SRCBand:
					strKeyWord = Res.SRCバンド_ID15593;
					break;
				case Enums.ComponentType.CoverPL:
					strKeyWord = Res.カバープレート_ID25012;
					break;
				case Enums.ComponentType.Weatherboard:
					strKeyWord = "水切りプレート";
					break;

				// Every zElvodor case returns a fixed literal, none of them read from Res.
				case Enums.ComponentType.zElvodor_QFU_PedestalPL:
					strKeyWord = "ベース台座PL";
					break;
				case Enums.ComponentType.zElvodor_QFU_UpBasePL:
					strKeyWord = "ベース上部B.PL";
					break;
				case Enums.ComponentType.zElvodor_QFU_RibTPL:
					strKeyWord = "ベースリブ通しPL";
					break;
				case Enums.ComponentType.zElvodor_QFU_RibPL:
					strKeyWord = "ベースリブPL";
					break;
				case Enums.ComponentType.zElvodor_Joint_Filler:
					strKeyWord = "フィラープレート";
					break;
				case Enums.ComponentType.zElvodor_Joint_SplitT_FLGPL:
					strKeyWord = "スプリットティフランジPL";
					break;
				case Enums.ComponentType.zElvodor_Joint_SplitT_WEBPL:
					strKeyWord = "スプリットティウェブPL";
					break;
				case Enums.ComponentType.zElvodor_Joint_SplitT_RibPL:
					strKeyWord = "スプリットティリブPL";
					break;
				case Enums.ComponentType.zElvodor_RoofPiece_YKPiece:
					strKeyWord = "YKピース";
					break;
				case Enums.ComponentType.zElvodor_TioTK:
					strKeyWord = "TK金物";
					break;
				case Enums.ComponentType.zElvodor_TioTK_RibPL:
					strKeyWord = "TK金物リブPL";
					break;
				case Enums.ComponentType.zElvodor_Splice_RibPL:
					strKeyWord = "スプライスリブPL";
					break;
				// The four RCSHybrid core plates also use fixed literals, each beginning with the
				// letters RCS.
				case Enums.ComponentType.RCSHybrid_Core_FramePL:
					strKeyWord = "RCS囲み板";
					break;
				case Enums.ComponentType.RCSHybrid_Core_BandPL:
					strKeyWord = "RCSバンドプレート";
					break;
				case Enums.ComponentType.RCSHybrid_Core_RibPL:
					strKeyWord = "RCSリブプレート";
					break;
				case Enums.ComponentType.RCSHybrid_Core_TempPL:
					strKeyWord = "RCS仮設用プレート";
					break;

				// The x-prefixed component types mix Res properties and fixed literals.
				case Enums.ComponentType.xTurnBuckle:
					strKeyWord = Res.ターンバックル_ID2553;
					break;
				case Enums.ComponentType.xAnchorFixPL:
					strKeyWord = "定着板";
					break;
				case Enums.ComponentType.xBackingMetal:
					strKeyWord = Res.裏当て金_ID16674;
					break;
				case Enums.ComponentType.xEndTab:
					strKeyWord = "エンドタブ";
					break;
				case Enums.ComponentType.xDBCParts:
					strKeyWord = Res.ドーブチ部品_ID15553;
					break;
				case Enums.ComponentType.xSecHoleBolt:
					strKeyWord = Res.ボルトセット_ID5717;
					break;
				// The xRoof types repeat base kinds such as CT, plug, the pieces, the fillers and
				// reinforcing, each with its own Res property.
				case Enums.ComponentType.xRoof_MaterialEdge_CT:
					strKeyWord = Res.母屋ＣＴ_ID24844;
					break;
				case Enums.ComponentType.xRoof_MaterialPlug:
					strKeyWord = Res.母屋塞ぎ部材_ID24812;
					break;
				case Enums.ComponentType.xRoof_PieceCorner:
					strKeyWord = Res.母屋コーナーピース_ID24813;
					break;
				case Enums.ComponentType.xRoof_PieceConnect:
					strKeyWord = Res.母屋接続ピース_ID24814;
					break;
				case Enums.ComponentType.xRoof_PieceSupport:
					strKeyWord = Res.母屋支持ピース_ID24815;
					break;
				case Enums.ComponentType.xRoof_PieceRib:
					strKeyWord = Res.母屋ピースリブ_ID24849;
					break;
				case Enums.ComponentType.xRoof_PairFiller:
					strKeyWord = Res.母屋組合せフィラー_ID24816;
					break;
				case Enums.ComponentType.xRoof_RipFiller:
					strKeyWord = Res.母屋腹側フィラー_ID15522;
					break;
				case Enums.ComponentType.xRoof_Reinforcing:
					strKeyWord = Res.母屋補強部材_ID24817;
					break;
				// The xWall types follow the same pattern as the xRoof group, adding the anchor
				// base, base and base rib kinds.
				case Enums.ComponentType.xWall_MaterialEdge_CT:
					strKeyWord = Res.胴縁ＣＴ_ID24818;
					break;
				case Enums.ComponentType.xWall_MaterialPlug:
					strKeyWord = Res.胴縁塞ぎ部材_ID24819;
					break;
				case Enums.ComponentType.xWall_AnchorBase:
					strKeyWord = Res.胴縁アンカーベース_ID24820;
					break;
				case Enums.ComponentType.xWall_Base:
					strKeyWord = Res.胴縁ベース_ID15502;
					break;
				case Enums.ComponentType.xWall_BaseRib:
					strKeyWord = Res.胴縁ベースリブ_ID24821;
					break;
				case Enums.ComponentType.xWall_PieceCorner:
					strKeyWord = Res.胴縁コーナーピース_ID15493;
					break;
				case Enums.ComponentType.xWall_PieceConnect:
					strKeyWord = Res.胴縁接続ピース_ID15492;
					break;
				case Enums.ComponentType.xWall_PieceSupport:
					strKeyWord = Res.胴縁支持ピース_ID15491;
					break;
				case Enums.ComponentType.xWall_PieceRib:
					strKeyWord = Res.胴縁ピースリブ_ID24823;
					break;
				case Enums.ComponentType.xWall_PairFiller:
					strKeyWord = Res.胴縁組合せフィラー_ID24824;
					break;
				case Enums.ComponentType.xWall_RipFiller:
					strKeyWord = Res.胴縁腹側フィラー_ID15496;
					break;
				case Enums.ComponentType.xWall_Reinforcing:
					strKeyWord = Res.胴縁補強部材_ID15499;
					break;
			}
			// An empty result means only that the type had no case here; callers that show or
			// compare this keyword should expect "" for such values.
			return strKeyWord;
		}

		/////////////////////////////////////////////////////
		// 部材種・順取得
		/////////////////////////////////////////////////////
		public static int Get_KeySort(Enums.MaterialKind venmMatKind) {
			// Unmapped kinds default to 0, the same rank as Dummy, so they tie with Dummy at the
			// lowest position.
			int intSort = 0;
			switch (venmMatKind) {
				// Redundant with the default above, but it keeps Dummy's rank explicit if the
				// default ever changes.
				case Enums.MaterialKind.Dummy:
					intSort = 0;
					break;
				// Main kinds are spaced ten apart, and kinds belonging to a parent take the next
				// numbers. For example, Bracket (31) and Cantilever (32) fall between Girder (30)
				// and Beam (40), and BraceBracket (51) follows Brace (50).
				case Enums.MaterialKind.Column:
					intSort = 10;
					break;
				case Enums.MaterialKind.Post:
					intSort = 20;
					break;
				case Enums.MaterialKind.Girder:
					intSort = 30;
					break;
				case Enums.MaterialKind.Bracket:
					intSort = 31;
					break;
				case Enums.MaterialKind.Cantilever:
					intSort = 32;
					break;
				case Enums.MaterialKind.Beam:
					intSort = 40;
					break;
				case Enums.MaterialKind.Brace:
					intSort = 50;
					break;
				case Enums.MaterialKind.BraceBracket:
					intSort = 51;
					break;
				case Enums.MaterialKind.Moya:
					intSort = 60;
					break;
				case Enums.MaterialKind.DBC:
					intSort = 70;
					break;
				// PipeFiller at 71 sits just after DBC at 70, the last of the main kinds.
				case Enums.MaterialKind.PipeFiller:
					intSort = 71;
					break;
				// The x-prefixed kinds start at 100 and the zElvodor kinds at 200, so each family
				// lists after all the main kinds. Ranks must stay unique within a family unless a
				// tie is wanted.
				case Enums.MaterialKind.xCore:
					intSort = 100;
					break;
				// Strut is not x-prefixed but still takes a rank in the 100s, between xCore (100)
				// and the tie-rod kinds (120).
				case Enums.MaterialKind.Strut:
					intSort = 110;
					break;
				// Two labels share one body, so TieRod and xTieRod both return 120 and tie with
				// each other.
				case Enums.MaterialKind.TieRod:
				case Enums.MaterialKind.xTieRod:
					intSort = 120;
					break;
				case Enums.MaterialKind.xSleeve:
					intSort = 130;
					break;
				// xRaiseBz, xTight, xDeckPlate and xDeck take the consecutive ranks 140 to 143, so
				// they sort as a block.
				case Enums.MaterialKind.xRaiseBz:
					intSort = 140;
					break;
				case Enums.MaterialKind.xTight:
					intSort = 141;
					break;
				case Enums.MaterialKind.xDeckPlate:
					intSort = 142;
					break;
				case Enums.MaterialKind.xDeck:
					intSort = 143;
					break;
				// The zElvodor kinds start at 200, above every other rank here, and are numbered
				// 200, 201 and 202 in that order.
				case Enums.MaterialKind.zElvodor_BeamRoof:
					intSort = 200;
					break;
				case Enums.MaterialKind.zElvodor_RoofFLGBrace:
					intSort = 201;
					break;
				case Enums.MaterialKind.zElvodor_WallFLGBrace:
					intSort = 202;
					break;
			}
			// Sorting ascending on this value places Column (10) before Brace (50) and Brace
			// before xSleeve (130). Two kinds with the same rank, such as TieRod and xTieRod, come
			// out in an order this method does not decide.
			return intSort;
		}
	}
}
