namespace LN {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    public partial class zLNSFDLinerErrMessage {
        
        
        
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>

        /// <summary>
        ///   Keyplan_StreetID2 に類似しているローカライズされた文字列を検索します。
        /// </summary>

        /// <summary>
        ///   MatCompile_IDWeld01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string MatCompile_IDWeld01 {
            get {
                return ResourceManager.GetString("MatCompile_IDWeld01", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_IncompleteData に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_IncompleteData {
            get {
                return ResourceManager.GetString("PlnMat_IncompleteData", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoConnectCore01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoConnectCore01 {
            get {
                return ResourceManager.GetString("PlnMat_NoConnectCore01", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoConnectCore02 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoConnectCore02 {
            get {
                return ResourceManager.GetString("PlnMat_NoConnectCore02", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoConnectHS01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoConnectHS01 {
            get {
                return ResourceManager.GetString("PlnMat_NoConnectHS01", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoConnectHS02 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoConnectHS02 {
            get {
                return ResourceManager.GetString("PlnMat_NoConnectHS02", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoConnectHS03 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoConnectHS03 {
            get {
                return ResourceManager.GetString("PlnMat_NoConnectHS03", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoGirder01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoGirder01 {
            get {
                return ResourceManager.GetString("PlnMat_NoGirder01", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoLowFloor01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoLowFloor01 {
            get {
                return ResourceManager.GetString("PlnMat_NoLowFloor01", resourceCulture);
            }
        }

        /// <summary>
        ///   PlnMat_NoUpFloor01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string PlnMat_NoUpFloor01 {
            get {
                return ResourceManager.GetString("PlnMat_NoUpFloor01", resourceCulture);
            }
        }

        /// <summary>
        ///   SecMaterial_SecRaiseBzMstID に類似しているローカライズされた文字列を検索します。
        /// </summary>

        /// <summary>
        ///   SecMaterial_SecRaiseLf に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecMaterial_SecRaiseLf {
            get {
                return ResourceManager.GetString("SecMaterial_SecRaiseLf", resourceCulture);
            }
        }

        /// <summary>
        ///   SecMaterial_SecRaiseRg に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecMaterial_SecRaiseRg {
            get {
                return ResourceManager.GetString("SecMaterial_SecRaiseRg", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Beam_EdgeSpan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Beam_EdgeSpan {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Beam_EdgeSpan", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Beam_Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Beam_Length {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Beam_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Cantilever_Clearance100 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Cantilever_Clearance100 {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Cantilever_Clearance100", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Cantilever_EdgeSpan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Cantilever_EdgeSpan {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Cantilever_EdgeSpan", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Cantilever_Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Cantilever_Length {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Cantilever_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Impossible に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Impossible {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Impossible", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_ListBeamKind に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_ListBeamKind {
            get {
                return ResourceManager.GetString("SecSleeve_DH_ListBeamKind", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_ListOut に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_ListOut {
            get {
                return ResourceManager.GetString("SecSleeve_DH_ListOut", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_Normal_Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_Normal_Length {
            get {
                return ResourceManager.GetString("SecSleeve_DH_Normal_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_NormalEccentric_Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_NormalEccentric_Length {
            get {
                return ResourceManager.GetString("SecSleeve_DH_NormalEccentric_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_NoSleeveArea に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_NoSleeveArea {
            get {
                return ResourceManager.GetString("SecSleeve_DH_NoSleeveArea", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_NearSleeve に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_NearSleeve {
            get {
                return ResourceManager.GetString("SecSleeve_DH_NearSleeve", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PLCrearance に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PLCrearance {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PLCrearance", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PLEccentricH に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PLEccentricH {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PLEccentricH", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PLEccentricV に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PLEccentricV {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PLEccentricV", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PLInsideDiameter に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PLInsideDiameter {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PLInsideDiameter", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PlasticRange_Clearance100 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PlasticRange_Clearance100 {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PlasticRange_Clearance100", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PlasticRange_Count に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PlasticRange_Count {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PlasticRange_Count", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PlasticRange_EdgeSpan に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PlasticRange_EdgeSpan {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PlasticRange_EdgeSpan", resourceCulture);
            }
        }

        /// <summary>
        ///   SecSleeve_DH_PlasticRange_Length に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string SecSleeve_DH_PlasticRange_Length {
            get {
                return ResourceManager.GetString("SecSleeve_DH_PlasticRange_Length", resourceCulture);
            }
        }

        /// <summary>
        ///   Street_BaseID に類似しているローカライズされた文字列を検索します。
        /// </summary>

        /// <summary>
        ///   Street_Type に類似しているローカライズされた文字列を検索します。
        /// </summary>

        /// <summary>
        ///   STremt_StreetID01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string STremt_StreetID01 {
            get {
                return ResourceManager.GetString("STremt_StreetID01", resourceCulture);
            }
        }

        /// <summary>
        ///   sumMatCom_Sleeve01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string sumMatCom_Sleeve01 {
            get {
                return ResourceManager.GetString("sumMatCom_Sleeve01", resourceCulture);
            }
        }

        /// <summary>
        ///   sumMatCom_Sleeve02 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        public static string sumMatCom_Sleeve02 {
            get {
                return ResourceManager.GetString("sumMatCom_Sleeve02", resourceCulture);
            }
        }
    }
}
