namespace LN {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder によって自動生成されました
    // クラスのメンバを追加または削除する必要がある場合は、.ResX ファイルを編集し、
    // 次に、/str オプションを指定して ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class zLNSFDLinerErrMessage {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal zLNSFDLinerErrMessage() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LN.zLNSFDLinerErrMessage", typeof(zLNSFDLinerErrMessage).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての検索リソースに対し、
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ({0}の)AreaID に、({1}の)KP領域ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AreaData_AreaID {
            get {
                return ResourceManager.GetString("AreaData_AreaID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)KP領域ID に、({1}の)KP領域ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AreaData_KpArea {
            get {
                return ResourceManager.GetString("AreaData_KpArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)KP座標ID に、({1}の)KP座標ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DimStreet_KeyplanID {
            get {
                return ResourceManager.GetString("DimStreet_KeyplanID", resourceCulture);
            }
        }
        
        internal static string DimStreet_SpanFlag {
            get {
                return ResourceManager.GetString("DimStreet_SpanFlag", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯ID に、({1}の)通芯ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DimStreet_StreetID {
            get {
                return ResourceManager.GetString("DimStreet_StreetID", resourceCulture);
            }
        }
        
        internal static string DimStreet_Type {
            get {
                return ResourceManager.GetString("DimStreet_Type", resourceCulture);
            }
        }
        
        internal static string Floor_Type {
            get {
                return ResourceManager.GetString("Floor_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)グリッドID に、({1}の)グリッドID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string HideKeyplan_HideGridID {
            get {
                return ResourceManager.GetString("HideKeyplan_HideGridID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接合部Comboで、接続する各部材の通芯F番号で接合設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointCombo_Connect {
            get {
                return ResourceManager.GetString("JointCombo_Connect", resourceCulture);
            }
        }
        
        internal static string JointCombo_PartsJoint {
            get {
                return ResourceManager.GetString("JointCombo_PartsJoint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   貫通する通芯F番号で接合設定されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointCombo_ThroughMaterial {
            get {
                return ResourceManager.GetString("JointCombo_ThroughMaterial", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接合部データ編集詳細で選択した接合部の属性図形がありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointSup_ConData {
            get {
                return ResourceManager.GetString("JointSup_ConData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   各部材位置（左右偏心状態）によるモデル上の接合状態を設定しており、接合詳細図との矛盾はチェックしていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointSup_ConPosition {
            get {
                return ResourceManager.GetString("JointSup_ConPosition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   部材配置有無に対して正しくない部材数値詳細コードが使用されています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointSup_InpFace {
            get {
                return ResourceManager.GetString("JointSup_InpFace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接合部に対して部材数値詳細コードがMSTではありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointSup_InpMst {
            get {
                return ResourceManager.GetString("JointSup_InpMst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接合支点全てが削除により抜けているため属性図形を削除しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string JointSup_SupData {
            get {
                return ResourceManager.GetString("JointSup_SupData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯ID1 に、({1}の)グリッドID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Keyplan_StreetID1 {
            get {
                return ResourceManager.GetString("Keyplan_StreetID1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯ID2 に、({1}の)グリッドID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Keyplan_StreetID2 {
            get {
                return ResourceManager.GetString("Keyplan_StreetID2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)下記の色は、適用外です の部材色情報の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceColorInfo {
            get {
                return ResourceManager.GetString("Material_BraceColorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)床ID に、({1}の)階ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceFloorID {
            get {
                return ResourceManager.GetString("Material_BraceFloorID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の配置有無 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceInpFace {
            get {
                return ResourceManager.GetString("Material_BraceInpFace", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の配置図形 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceInpStyle {
            get {
                return ResourceManager.GetString("Material_BraceInpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の番付設定 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceInpUD {
            get {
                return ResourceManager.GetString("Material_BraceInpUD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)左偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceLf {
            get {
                return ResourceManager.GetString("Material_BraceLf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)母材部材ID に、({1}の) 部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceMstID {
            get {
                return ResourceManager.GetString("Material_BraceMstID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)右偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceRg {
            get {
                return ResourceManager.GetString("Material_BraceRg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)ブレース貫通材情報に、({1}の)通芯ID のブレース貫通材情報が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_BraceThroughID {
            get {
                return ResourceManager.GetString("Material_BraceThroughID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)下記の色は、適用外です の部材色情報の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnColorInfo {
            get {
                return ResourceManager.GetString("Material_ColumnColorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)床下長さ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnDn {
            get {
                return ResourceManager.GetString("Material_ColumnDn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)下階存在階ID に、({1}の)の階ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnFloor {
            get {
                return ResourceManager.GetString("Material_ColumnFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)母材部材ID に、({1}の) 部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnInpMst {
            get {
                return ResourceManager.GetString("Material_ColumnInpMst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の配置図形 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnInpStyle {
            get {
                return ResourceManager.GetString("Material_ColumnInpStyle", resourceCulture);
            }
        }
        
        internal static string Material_ColumnSetback {
            get {
                return ResourceManager.GetString("Material_ColumnSetback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)勾配接頭記号 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnSlope {
            get {
                return ResourceManager.GetString("Material_ColumnSlope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)上階存在階ID に、({1}の)階ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_ColumnUp {
            get {
                return ResourceManager.GetString("Material_ColumnUp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)下記の色は、適用外です の部材色情報の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderColorInfo {
            get {
                return ResourceManager.GetString("Material_GirderColorInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)階ID に、({1}の)階ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderFloor {
            get {
                return ResourceManager.GetString("Material_GirderFloor", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)母材部材ID に、({1}の) 部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderInpMst {
            get {
                return ResourceManager.GetString("Material_GirderInpMst", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の配置図形 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderInpStyle {
            get {
                return ResourceManager.GetString("Material_GirderInpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)左偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderLf {
            get {
                return ResourceManager.GetString("Material_GirderLf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)右偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderRg {
            get {
                return ResourceManager.GetString("Material_GirderRg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)裏仕口 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderSetback {
            get {
                return ResourceManager.GetString("Material_GirderSetback", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)勾配接頭記号 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderSlope {
            get {
                return ResourceManager.GetString("Material_GirderSlope", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)床位置通芯ID に、({0}の)通芯ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderStreet {
            get {
                return ResourceManager.GetString("Material_GirderStreet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)梁と柱のタンブル区分 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_GirderTumble {
            get {
                return ResourceManager.GetString("Material_GirderTumble", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)部材情報の配置図形 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinInpStyle {
            get {
                return ResourceManager.GetString("Material_RoofPurlinInpStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)補剛材材長、最大長さ の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinLength {
            get {
                return ResourceManager.GetString("Material_RoofPurlinLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)左偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinLf {
            get {
                return ResourceManager.GetString("Material_RoofPurlinLf", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)補剛材母材部材 に({1}の)母材部材はありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinMaxLength {
            get {
                return ResourceManager.GetString("Material_RoofPurlinMaxLength", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)母材部材ID に、({1}の) 部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinMstID {
            get {
                return ResourceManager.GetString("Material_RoofPurlinMstID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)右偏心 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinRg {
            get {
                return ResourceManager.GetString("Material_RoofPurlinRg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)屋根面ID に、({1}の)の部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Material_RoofPurlinRoofFaceID {
            get {
                return ResourceManager.GetString("Material_RoofPurlinRoofFaceID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)KP領域ID に、({1}の)KP領域ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NodeData_KpArea {
            get {
                return ResourceManager.GetString("NodeData_KpArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)節点ID に、({1}の)節点ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NodeData_NodeID {
            get {
                return ResourceManager.GetString("NodeData_NodeID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   なし に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string None {
            get {
                return ResourceManager.GetString("None", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)母材部材ID に部材が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Paint_MstID {
            get {
                return ResourceManager.GetString("Paint_MstID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)KP領域ID に、({1}の)KP領域ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PaintData_KpArea {
            get {
                return ResourceManager.GetString("PaintData_KpArea", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)塗装領域ID に、({1}の)塗装領域ID が見つかりません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PaintData_PaintID {
            get {
                return ResourceManager.GetString("PaintData_PaintID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)２次母材部材ID に、({1}の)の部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SecMaterial_SecRaiseBzMstID {
            get {
                return ResourceManager.GetString("SecMaterial_SecRaiseBzMstID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)仕口設定位置 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setback_Basis {
            get {
                return ResourceManager.GetString("Setback_Basis", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)仕口グループ情報、仕口rs-Br-組ID に、({1}の)部材ID が見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setback_InpID {
            get {
                return ResourceManager.GetString("Setback_InpID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)仕口グループ情報、仕口rs-Br-部材種別 に({1}の)ブレース梁シンボルが見つかりません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setback_InpIDType {
            get {
                return ResourceManager.GetString("Setback_InpIDType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)添え base/rs-br設定位置 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setback_Pos {
            get {
                return ResourceManager.GetString("Setback_Pos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様の始点通芯、終点通芯 に({1}の)通芯ID がありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_BaseID {
            get {
                return ResourceManager.GetString("Street_BaseID", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様の種別 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_Kind {
            get {
                return ResourceManager.GetString("Street_Kind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様の始点側ハッチング、始点外側線、終点側ハッチング、終点外側線 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_LinesStyle {
            get {
                return ResourceManager.GetString("Street_LinesStyle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様のマーク情報 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_Mark {
            get {
                return ResourceManager.GetString("Street_Mark", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様のマーク情報、カテゴリI座標 に({1}の)通芯ID がありません。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_MarkEndPos {
            get {
                return ResourceManager.GetString("Street_MarkEndPos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様のマーク情報、マーク座標位置 に({1}の)通芯ID がありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_MarkStrPos {
            get {
                return ResourceManager.GetString("Street_MarkStrPos", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ({0}の)通芯仕様の通芯種類 の値 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Street_Type {
            get {
                return ResourceManager.GetString("Street_Type", resourceCulture);
            }
        }
    }
}
