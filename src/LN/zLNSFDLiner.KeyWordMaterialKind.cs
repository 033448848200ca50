using zR4Language;

namespace LN {
    public partial class zLNSFDLiner {
        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmMatKind">materialKind</param>
        public static string Get_KeyWord(Enums.MaterialKind venmMatKind) {
            // Starts empty so that a kind with no case, or any value outside the enum, yields an
            // empty string rather than null; callers can test for "" without a null check.
            string Get_KeyWord = "";

            switch (venmMatKind) {
                case Enums.MaterialKind.Dummy: Get_KeyWord = Res.ダミー_ID14022; break;
                case Enums.MaterialKind.Column: Get_KeyWord = Res.本柱_ID9845; break;
                case Enums.MaterialKind.Post: Get_KeyWord = Res._間柱_ID15327; break;
                case Enums.MaterialKind.Girder: Get_KeyWord = Res.大梁_ID14311; break;
                case Enums.MaterialKind.Beam: Get_KeyWord = Res.小梁_ID14258; break;
                case Enums.MaterialKind.Bracket: Get_KeyWord = Res.ブラケット_ID7477; break;             //7477	ブラケット
                case Enums.MaterialKind.Brace: Get_KeyWord = Res.ブレース_ID14063; break;
                case Enums.MaterialKind.DBC: Get_KeyWord = Res.ドーブチ_ID14034; break;
                case Enums.MaterialKind.Moya: Get_KeyWord = Res.母屋_ID8652; break;
                case Enums.MaterialKind.xCore: Get_KeyWord = Res.仕口_ID7968; break;
                case Enums.MaterialKind.BraceBracket: Get_KeyWord = Res.ブレースブラケット_ID206; break;
                case Enums.MaterialKind.Cantilever: Get_KeyWord = Res.片持ち梁_ID14456; break;
                case Enums.MaterialKind.Strut: Get_KeyWord = Res.方杖_ID14489; break;
                case Enums.MaterialKind.TieRod: Get_KeyWord = Res.タイロッド_ID3707; break;
                // xTieRod shares the TieRod resource, so both kinds give the same keyword and the
                // text alone cannot tell them apart.
                case Enums.MaterialKind.xTieRod: Get_KeyWord = Res.タイロッド_ID3707; break;
                case Enums.MaterialKind.PipeFiller: Get_KeyWord = Res.角パイプフィラー_ID24547; break;
                case Enums.MaterialKind.Parts: Get_KeyWord = Res.部品_ID28; break;
                // These three keywords are literal strings, not Res entries, so they stay in
                // Japanese whatever language the resources are set to.
                case Enums.MaterialKind.zElvodor_RoofFLGBrace: Get_KeyWord = "大梁フランジブレース"; break;
                case Enums.MaterialKind.zElvodor_WallFLGBrace: Get_KeyWord = "柱フランジブレース"; break;
                case Enums.MaterialKind.zElvodor_BeamRoof: Get_KeyWord = "母屋梁"; break;
                case Enums.MaterialKind.xSleeve: Get_KeyWord = Res.スリーブ管_ID6403; break;
                case Enums.MaterialKind.xRaiseBz: Get_KeyWord = Res.かさ上げ材_ID7256; break;
                case Enums.MaterialKind.xTight: Get_KeyWord = Res.折版受け_ID14296; break;
                case Enums.MaterialKind.xDeck: Get_KeyWord = Res.デッキ受け_ID14032; break;
                case Enums.MaterialKind.xDeckPlate: Get_KeyWord = Res.デッキプレート_ID14027; break;
                default: Get_KeyWord = ""; break;
            }

            return Get_KeyWord;
        }

        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmSecMatKind">間柱材料種別</param>
        public static string Get_KeyWord(Enums.SecMaterialKind venmSecMatKind) {
            // Unlisted secondary kinds, such as any added to SecMaterialKind later, fall to the
            // default and return "".
            string Get_KeyWord = "";

            switch (venmSecMatKind) {
                case Enums.SecMaterialKind.RaiseBz: Get_KeyWord = Res.かさ上げ材_ID7256; break;
                case Enums.SecMaterialKind.Tight: Get_KeyWord = Res.折版受け_ID14296; break;
                case Enums.SecMaterialKind.Deck: Get_KeyWord = Res.デッキ受け_ID14032; break;
                // RaiseBz_JointPL has its own resource, distinct from the plain RaiseBz text
                // above.
                case Enums.SecMaterialKind.RaiseBz_JointPL: Get_KeyWord = Res.かさ上げ継板_ID13971; break;
                case Enums.SecMaterialKind.CoverPL: Get_KeyWord = Res.カバープレート_ID25012; break;
                default: Get_KeyWord = ""; break;
            }
            return Get_KeyWord;
        }

        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmSecHoleKind">間柱穴種別</param>
        public static string Get_KeyWord(Enums.SecHoleKind venmSecHoleKind) {
            string Get_KeyWord = "";

            // This switch has no default branch; a kind without a case keeps the initial "" and is
            // returned as is.
            switch (venmSecHoleKind) {
                case Enums.SecHoleKind.HangHole: Get_KeyWord = Res.吊穴_ID365; break;
                case Enums.SecHoleKind.HoleSet: Get_KeyWord = Res.穴セット_ID2643; break;
                case Enums.SecHoleKind.SepHole: Get_KeyWord = Res.セパ穴_ID4986; break;
                case Enums.SecHoleKind.LockRebarHole: Get_KeyWord = Res.幅止め筋穴_ID4987; break;
                case Enums.SecHoleKind.MainRebarHole: Get_KeyWord = Res.主筋穴_ID3158; break;
                case Enums.SecHoleKind.HoopHole: Get_KeyWord = Res.フープ穴_ID3159; break;
                case Enums.SecHoleKind.TieRodHole: Get_KeyWord = Res.タイロッド穴_ID24862; break;
                // WallHoleSet reuses the HoleSet resource, so both kinds map to the same keyword.
                case Enums.SecHoleKind.WallHoleSet: Get_KeyWord = Res.穴セット_ID2643; break;
                // A literal string rather than a resource, so it is not localized.
                case Enums.SecHoleKind.xSleeve: Get_KeyWord = "スリーブ穴"; break;
            }
            return Get_KeyWord;

        }

    }
}
