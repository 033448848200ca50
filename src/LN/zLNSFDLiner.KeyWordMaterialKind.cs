/*
 * Turns an enum value into the keyword text used in a material or hole name. Three static
 * overloads, for MaterialKind, SecMaterialKind and SecHoleKind, each switch on their argument and
 * return one of three things: a string read from the Res class, a fixed literal for a few cases,
 * or the empty string when the value is not listed. They use no instance state, so they can be
 * called without a zLNSFDLiner instance.
 */
using zR4Language;

namespace LN {
    public partial class zLNSFDLiner {
        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmMatKind">materialKind</param>
        public static string Get_KeyWord(Enums.MaterialKind venmMatKind) {
            string strKeyWord = "";

            // Each listed MaterialKind maps to exactly one keyword. Any member not listed, or an
            // integer cast to MaterialKind outside the enum, falls to default and yields an empty
            // string.
            switch (venmMatKind) {
                case Enums.MaterialKind.Dummy: strKeyWord = Res.ダミー_ID14022; break;
                case Enums.MaterialKind.Column: strKeyWord = Res.本柱_ID9845; break;
                case Enums.MaterialKind.Post: strKeyWord = Res._間柱_ID15327; break;
                case Enums.MaterialKind.Girder: strKeyWord = Res.大梁_ID14311; break;
                case Enums.MaterialKind.Beam: strKeyWord = Res.小梁_ID14258; break;
                case Enums.MaterialKind.Bracket: strKeyWord = Res.ブラケット_ID7477; break;             //7477	ブラケット
                case Enums.MaterialKind.Brace: strKeyWord = Res.ブレース_ID14063; break;
                case Enums.MaterialKind.DBC: strKeyWord = Res.ドーブチ_ID14034; break;
                case Enums.MaterialKind.Moya: strKeyWord = Res.母屋_ID8652; break;
                case Enums.MaterialKind.xCore: strKeyWord = Res.仕口_ID7968; break;
                case Enums.MaterialKind.BraceBracket: strKeyWord = Res.ブレースブラケット_ID206; break;
                case Enums.MaterialKind.Cantilever: strKeyWord = Res.片持ち梁_ID14456; break;
                case Enums.MaterialKind.Strut: strKeyWord = Res.方杖_ID14489; break;
                case Enums.MaterialKind.TieRod: strKeyWord = Res.タイロッド_ID3707; break;
                // xTieRod returns the same Res entry as TieRod, so the keyword alone cannot tell
                // these two kinds apart.
                case Enums.MaterialKind.xTieRod: strKeyWord = Res.タイロッド_ID3707; break;
                case Enums.MaterialKind.PipeFiller: strKeyWord = Res.角パイプフィラー_ID24547; break;
                case Enums.MaterialKind.Parts: strKeyWord = Res.部品_ID28; break;
                // These three kinds return fixed literals instead of Res entries, so their text
                // does not change with whatever Res supplies.
                case Enums.MaterialKind.zElvodor_RoofFLGBrace: strKeyWord = "大梁フランジブレース"; break;
                case Enums.MaterialKind.zElvodor_WallFLGBrace: strKeyWord = "柱フランジブレース"; break;
                case Enums.MaterialKind.zElvodor_BeamRoof: strKeyWord = "母屋梁"; break;
                case Enums.MaterialKind.xSleeve: strKeyWord = Res.スリーブ管_ID6403; break;
                // xRaiseBz, xTight and xDeck use the same Res entries as SecMaterialKind RaiseBz,
                // Tight and Deck in the next overload. Both enums therefore give identical
                // keywords for these three.
                case Enums.MaterialKind.xRaiseBz: strKeyWord = Res.かさ上げ材_ID7256; break;
                case Enums.MaterialKind.xTight: strKeyWord = Res.折版受け_ID14296; break;
                case Enums.MaterialKind.xDeck: strKeyWord = Res.デッキ受け_ID14032; break;
                case Enums.MaterialKind.xDeckPlate: strKeyWord = Res.デッキプレート_ID14027; break;
                default: strKeyWord = ""; break;
            }

            return strKeyWord;
        }

        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmSecMatKind">間柱材料種別</param>
        public static string Get_KeyWord(Enums.SecMaterialKind venmSecMatKind) {
            string strKeyWord = "";

            // Only five SecMaterialKind values have keywords; every other value, for example any
            // not listed here, returns an empty string through default.
            switch (venmSecMatKind) {
                case Enums.SecMaterialKind.RaiseBz: strKeyWord = Res.かさ上げ材_ID7256; break;
                case Enums.SecMaterialKind.Tight: strKeyWord = Res.折版受け_ID14296; break;
                case Enums.SecMaterialKind.Deck: strKeyWord = Res.デッキ受け_ID14032; break;
                case Enums.SecMaterialKind.RaiseBz_JointPL: strKeyWord = Res.かさ上げ継板_ID13971; break;
                case Enums.SecMaterialKind.CoverPL: strKeyWord = Res.カバープレート_ID25012; break;
                default: strKeyWord = ""; break;
            }
            return strKeyWord;
        }

        /// <summary>
        /// 材料名KeyWordを返す
        /// </summary>
        /// <param name="venmSecHoleKind">間柱穴種別</param>
        public static string Get_KeyWord(Enums.SecHoleKind venmSecHoleKind) {
            string strKeyWord = "";

            // This switch has no default branch. An unlisted value leaves strKeyWord at its
            // initial empty string, which gives the same result as the default branches in the
            // other two overloads.
            switch (venmSecHoleKind) {
                case Enums.SecHoleKind.HangHole: strKeyWord = Res.吊穴_ID365; break;
                case Enums.SecHoleKind.HoleSet: strKeyWord = Res.穴セット_ID2643; break;
                case Enums.SecHoleKind.SepHole: strKeyWord = Res.セパ穴_ID4986; break;
                case Enums.SecHoleKind.LockRebarHole: strKeyWord = Res.幅止め筋穴_ID4987; break;
                case Enums.SecHoleKind.MainRebarHole: strKeyWord = Res.主筋穴_ID3158; break;
                case Enums.SecHoleKind.HoopHole: strKeyWord = Res.フープ穴_ID3159; break;
                case Enums.SecHoleKind.TieRodHole: strKeyWord = Res.タイロッド穴_ID24862; break;
                // WallHoleSet returns the same keyword as HoleSet.
                case Enums.SecHoleKind.WallHoleSet: strKeyWord = Res.穴セット_ID2643; break;
                // xSleeve returns a literal rather than a Res entry. It is also a different string
                // from the Res entry used for MaterialKind.xSleeve in the first overload.
                case Enums.SecHoleKind.xSleeve: strKeyWord = "スリーブ穴"; break;
            }
            return strKeyWord;

        }

    }
}
