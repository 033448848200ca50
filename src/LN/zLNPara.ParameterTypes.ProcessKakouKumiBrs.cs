/*
 * Holds the option sets for several drawing and list-output processes as classes of public fields
 * nested in zLNPara.ParameterTypes. ProcessKakou, ProcessKumi and ProcessBrs share one pattern.
 * The parameterless constructor fills each field with a fixed default. Copy writes every field of
 * the current object onto a caller-supplied object. The copy constructor first runs the defaults
 * and then has the source Copy itself onto the new instance, so a copy ends with the source's
 * values and none of the defaults. ProcessBrsKako declares fields without initializers. Instances
 * share no state, and fields with the same name in different classes, such as BuildCollect and
 * ShipCollect, are separate per class.
 */
namespace LN
{
    public partial class zLNPara
    {
        #region ParameterTypes
        public partial class ParameterTypes
        {
            /// <summary>
            /// Mutable option set whose fields are mostly typed from zLNPara.Enums.ProcessKakou,
            /// with a few from zLNPara.Enums.Process, plus two strings and two ints. It has no
            /// behaviour beyond defaulting and field-by-field copying. Code that hands one instance
            /// to several callers shares every change between them; to keep options apart, build a
            /// second object with the copy constructor.
            /// </summary>
            public class ProcessKakou
            {
                /// <summary>画面配置ファイル名</summary>
                public string KaDetFileName;
                /// <summary>関連出力先フォルダ名</summary>
                public string KaFolder;
                /// <summary>寸法ビュー接続番号</summary>
                public int KaViewDimJoint;
                #region 図面種類オプション
                /// <summary>部材端部既定コネクト</summary>
                public zLNPara.Enums.ProcessKakou.KaConect KaConect;
                /// <summary>スペース表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSpace KaSpace;
                /// <summary>対象寸法</summary>
                public zLNPara.Enums.ProcessKakou.KaOidim KaOidim;
                /// <summary>対象寸法Ｖ／Ｈ</summary>
                public zLNPara.Enums.ProcessKakou.OiDimOrientation OiDimOrientation;
                /// <summary>止端部位置</summary>
                public zLNPara.Enums.ProcessKakou.KaOiDimPos KaOiDimPos;
                /// <summary>リブ留め位置表示</summary>
                public zLNPara.Enums.ProcessKakou.OiDimRibMode OiDimRibMode;
                /// <summary>寸法スペース表示　ON / OFF</summary>
                public zLNPara.Enums.ProcessKakou.KaDimSpace KaDimSpace;
                /// <summary>泊表示</summary>
                public zLNPara.Enums.ProcessKakou.PatternSwitch PatternMode;
                /// <summary>継手ボルト表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetBolt KaDetBolt;
                /// <summary>部材平面詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetMbase KaDetMbase;
                /// <summary>主桁通し平面詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetMgset KaDetMgset;
                /// <summary>横桁通し詳細平面表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailSideGirderSwitch DetailSideGirderMode;
                /// <summary>反対側支点反力詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetHanti KaDetHanti;
                /// <summary>横断角度詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailKneeAngleMode DetailKneeAngle;
                /// <summary>反力詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetRoisn KaDetRoisn;
                /// <summary>主桁横桁詳細平面表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailFilletGussetSwitch DetailFilletGusset;
                /// <summary>各駅の部材位置格点表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetStaPos KaDetStaPos;
                /// <summary>フランジズレ詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetFlgZure KaDetFlgZure;
                /// <summary>断面詳細頂側形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaCSection KaCSection;
                /// <summary>部材角度表示</summary>
                public zLNPara.Enums.ProcessKakou.KaGstAngView KaGstAngView;
                /// <summary>部材間距離表示</summary>
                public zLNPara.Enums.ProcessKakou.KaGapDim KaGapDim;
                /// <summary>切り欠き・追加切欠きを表示する</summary>
                public zLNPara.Enums.ProcessKakou.NonScrapDimSwitch NonScrapDimMode;
                /// <summary>開先角度表示</summary>
                public zLNPara.Enums.ProcessKakou.KaKaiAngView KaKaiAngView;
                /// <summary>Ｔスラブ補剛材詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecSlvView KaSecSlvView;
                /// <summary>ダイヤフラム補剛材詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecRaiseView KaSecRaiseView;
                /// <summary>吊金具形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecNetHookView KaSecNetHookView;
                /// <summary>横構形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecHangView KaSecHangView;
                /// <summary>仮設備荷重形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecTempPieceView KaSecTempPieceView;
                /// <summary>デッキ詳細形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecDeckView KaSecDeckView;
                /// <summary>プレートガーダー詳細形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecStdView KaSecStdView;
                /// <summary>地組寸法表示</summary>
                public zLNPara.Enums.Process.PieceView KaDbcPiece;
                /// <summary>部材配置寸法表示</summary>
                public zLNPara.Enums.Process.PieceView KaPuPiece;
                /// <summary>備考・総組ピース表示</summary>
                public zLNPara.Enums.ProcessKakou.KaPartsExView KaPartsExView;
                /// <summary>部材軸心線・説明部材番号表示</summary>
                public zLNPara.Enums.ProcessKakou.KaCoverPLView KaCoverPLView;
                /// <summary>ウエザー表示</summary>
                public zLNPara.Enums.ProcessKakou.KaWeatherPLView KaWeatherPLView;
                /// <summary>横断面詳細寸法表示</summary>
                public zLNPara.Enums.ProcessKakou.KaBeamSecDimView KaBeamSecDimView;
                /// <summary>横断面詳細寸法ボルト表示</summary>
                public zLNPara.Enums.ProcessKakou.KaBeamSecBltDimView KaBeamSecBltDimView;
                /// <summary>形鋼付図表示</summary>
                public int KaFugoViewMode;
                /// <summary>主桁配置図反転モード</summary>
                public zLNPara.Enums.ProcessKakou.KaLRCompMode KaLRCompMode;
                /// <summary>二次部材抽出モード</summary>
                public zLNPara.Enums.ProcessKakou.KaSecoCompMode KaSecoCompMode;
                /// <summary>開先面取り形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaWeldViewMode KaWeldViewMode;
                /// <summary>フアブルーレ表示</summary>
                public zLNPara.Enums.ProcessKakou.KaFabluxeView KaFabluxeView;
                /// <summary>
                /// Has no summary of its own and opens the block of six Collect fields. The
                /// constructor sets all six to Collect.File and Copy transfers them one at a time.
                /// A new Collect field must be added to the declaration, the constructor and Copy
                /// together, or copies and fresh instances will disagree on its value.
                /// </summary>
                public zLNPara.Enums.Process.Collect KaAreaCollect;
                /// <summary>面積・塗装リスト他／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KaPaintCollect;
                /// <summary>ノード集計リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KaNodeCollect;
                /// <summary>鋼重リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KaGrpCollect;
                /// <summary>スプリッツ集計表／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BuildCollect;
                /// <summary>船注リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect ShipCollect;
                /// <summary>寸法ビュー全削除モード</summary>
                public zLNPara.Enums.ProcessKakou.KaDimAllDelMode KaDimAllDelMode;
                /// <summary>寸法図基点開始部材</summary>
                public zLNPara.Enums.ProcessKakou.KaDimDimBaseStart KaDimDimBaseStart;

                #endregion

                #region 初期値設定
                //--------------------------------------------------------------------------------
                // 機　能 :コンストラクタ（初期値設定）
                // 引　数 :なし
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public ProcessKakou()
                {
                    // Every field declared in this class gets an explicit value in this
                    // constructor, so a fresh instance never starts with a null string or an
                    // unassigned option. The copy constructor relies on this: if Copy ever skipped
                    // a field, the copy would still hold a defined default rather than the type's
                    // zero value.
                    this.KaDetFileName = "SJTypeR.F5";
                    // Starts empty rather than null, so a default instance can be read with string
                    // members such as Length without a null check. Nothing here stops a caller
                    // from later assigning null.
                    this.KaFolder = "";                                            //""
                    // Plain int, unlike the option-typed fields around it. Nothing in this class
                    // limits its range, so whatever int a caller stores is kept and copied
                    // unchanged.
                    this.KaViewDimJoint = 2;                                       //2
                    // From here to the Collect block, each assignment picks one named member of
                    // the field's own type. Many switches start at ON. KaOidim, OiDimOrientation,
                    // KaOiDimPos and OiDimRibMode start at Left, Horizontal, GirGst and OiDim
                    // instead.
                    this.KaConect = zLNPara.Enums.ProcessKakou.KaConect.ON;          //KaConect.ON
                    this.KaSpace = zLNPara.Enums.ProcessKakou.KaSpace.ON;            //KaSpace.ON
                    this.KaOidim = zLNPara.Enums.ProcessKakou.KaOidim.Left;          //KaOidim.Left
                    this.OiDimOrientation = zLNPara.Enums.ProcessKakou.OiDimOrientation.Horizontal;//OiDimOrientation.Horizontal
                    this.KaOiDimPos = zLNPara.Enums.ProcessKakou.KaOiDimPos.GirGst;  //KaOiDimPos.GirGst
                    this.OiDimRibMode = zLNPara.Enums.ProcessKakou.OiDimRibMode.OiDim;   //OiDimRibMode.OiDim
                    this.KaDimSpace = zLNPara.Enums.ProcessKakou.KaDimSpace.ON;      //KaDimSpace.ON
                    this.PatternMode = zLNPara.Enums.ProcessKakou.PatternSwitch.ON;                //PatternSwitch.ON
                    this.KaDetBolt = zLNPara.Enums.ProcessKakou.KaDetBolt.ON;        //KaDetBolt.ON
                    this.KaDetMbase = zLNPara.Enums.ProcessKakou.KaDetMbase.ON;      //KaDetMbase.ON
                    this.KaDetMgset = zLNPara.Enums.ProcessKakou.KaDetMgset.ON;      //KaDetMgset.ON
                    this.DetailSideGirderMode = zLNPara.Enums.ProcessKakou.DetailSideGirderSwitch.ON;      //DetailSideGirderSwitch.ON
                    this.KaDetHanti = zLNPara.Enums.ProcessKakou.KaDetHanti.ON;      //KaDetHanti.ON
                    // Takes the mode member Trig rather than ON. ProcessKumi gives its field of
                    // the same name and type the same default, so fresh instances of both classes
                    // agree here.
                    this.DetailKneeAngle = zLNPara.Enums.ProcessKakou.DetailKneeAngleMode.Trig;      //DetailKneeAngleMode.Trig
                    this.KaDetRoisn = zLNPara.Enums.ProcessKakou.KaDetRoisn.ON;      //KaDetRoisn.ON
                    this.DetailFilletGusset = zLNPara.Enums.ProcessKakou.DetailFilletGussetSwitch.ON;      //DetailFilletGussetSwitch.ON
                    // Core is a position member, not a switch. Changing it changes the starting
                    // value of every instance built by either constructor until Copy overwrites
                    // it.
                    this.KaDetStaPos = zLNPara.Enums.ProcessKakou.KaDetStaPos.Core;  //KaDetStaPos.Core
                    this.KaDetFlgZure = zLNPara.Enums.ProcessKakou.KaDetFlgZure.ON;  //KaDetFlgZure.ON
                    this.KaCSection = zLNPara.Enums.ProcessKakou.KaCSection.ON;      //KaCSection.ON
                    this.KaGstAngView = zLNPara.Enums.ProcessKakou.KaGstAngView.ON;  //KaGstAngView.ON
                    this.KaGapDim = zLNPara.Enums.ProcessKakou.KaGapDim.ON;          //KaGapDim.ON
                    this.NonScrapDimMode = zLNPara.Enums.ProcessKakou.NonScrapDimSwitch.ON;  //NonScrapDimSwitch.ON
                    this.KaKaiAngView = zLNPara.Enums.ProcessKakou.KaKaiAngView.ON;  //KaKaiAngView.ON
                    // The seven KaSec view fields from here through KaSecStdView all start at
                    // Type3. ProcessKumi declares the same seven fields with the same types and
                    // defaults, so changing one default here without the matching one there makes
                    // the two classes start differently.
                    this.KaSecSlvView = zLNPara.Enums.ProcessKakou.KaSecSlvView.Type3;            //KaSecSlvView.Type3
                    this.KaSecRaiseView = zLNPara.Enums.ProcessKakou.KaSecRaiseView.Type3;        //KaSecRaiseView.Type3
                    this.KaSecNetHookView = zLNPara.Enums.ProcessKakou.KaSecNetHookView.Type3;    //KaSecNetHookView.Type3
                    this.KaSecHangView = zLNPara.Enums.ProcessKakou.KaSecHangView.Type3;          //KaSecHangView.Type3
                    this.KaSecTempPieceView = zLNPara.Enums.ProcessKakou.KaSecTempPieceView.Type3;//KaSecTempPieceView.Type3
                    this.KaSecDeckView = zLNPara.Enums.ProcessKakou.KaSecDeckView.Type3;          //KaSecDeckView.Type3
                    this.KaSecStdView = zLNPara.Enums.ProcessKakou.KaSecStdView.Type3;            //KaSecStdView.Type3
                    // Both piece fields use the shared type zLNPara.Enums.Process.PieceView and
                    // default to PieceDim. ProcessKumi's KumiDbcPiece and KumiPuPiece use the same
                    // type and default.
                    this.KaDbcPiece = zLNPara.Enums.Process.PieceView.PieceDim;      //PieceView.PieceDim
                    this.KaPuPiece = zLNPara.Enums.Process.PieceView.PieceDim;       //PieceView.PieceDim
                    // KaPartsExView, KaCoverPLView and KaWeatherPLView start at Type3, like the
                    // KaSec views above.
                    this.KaPartsExView = zLNPara.Enums.ProcessKakou.KaPartsExView.Type3;         //KaPartsExView.Type3
                    this.KaCoverPLView = zLNPara.Enums.ProcessKakou.KaCoverPLView.Type3;         //KaCoverPLView.Type3
                    this.KaWeatherPLView = zLNPara.Enums.ProcessKakou.KaWeatherPLView.Type3;     //KaWeatherPLView.Type3
                    // The two beam-section fields start at OFF, unlike the ON and Type3 defaults
                    // around them.
                    this.KaBeamSecDimView = zLNPara.Enums.ProcessKakou.KaBeamSecDimView.OFF;     //KaBeamSecDimView.OFF
                    this.KaBeamSecBltDimView = zLNPara.Enums.ProcessKakou.KaBeamSecBltDimView.OFF;//KaBeamSecBltDimView.OFF
                    // Plain int with default 1, although its neighbours are option-typed. Any int
                    // is accepted and copied as is.
                    this.KaFugoViewMode = 1;                                       //1
                    // Starts at Type1, while the view fields above start at Type3.
                    this.KaLRCompMode = zLNPara.Enums.ProcessKakou.KaLRCompMode.Type1;//KaLRCompMode.Type1
                    this.KaSecoCompMode = zLNPara.Enums.ProcessKakou.KaSecoCompMode.ON;          //KaSecoCompMode.ON
                    // Uses the same type as ProcessKumi.KumiWeldViewMode, and both default to
                    // Auto.
                    this.KaWeldViewMode = zLNPara.Enums.ProcessKakou.KaWeldViewMode.Auto;        //KaWeldViewMode.Auto
                    // Starts at OFF.
                    this.KaFabluxeView = zLNPara.Enums.ProcessKakou.KaFabluxeView.OFF;           //KaFabluxeView.OFF

                    // All six Collect fields start at Collect.File. ProcessKumi and ProcessBrs
                    // give their Collect fields the same default.
                    this.KaAreaCollect = zLNPara.Enums.Process.Collect.File;         //Collect.File
                    this.KaPaintCollect = zLNPara.Enums.Process.Collect.File;        //Collect.File
                    this.KaNodeCollect = zLNPara.Enums.Process.Collect.File;         //Collect.File
                    this.KaGrpCollect = zLNPara.Enums.Process.Collect.File;          //Collect.File
                    this.BuildCollect = zLNPara.Enums.Process.Collect.File;          //Collect.File
                    this.ShipCollect = zLNPara.Enums.Process.Collect.File;           //Collect.File

                    // Default ON for the dimension-view delete mode.
                    this.KaDimAllDelMode = zLNPara.Enums.ProcessKakou.KaDimAllDelMode.ON;   //KaDimAllDelMode.ON
                    // KaDimDimBaseStart starts at its File member, the same member name the
                    // Collect fields use. Each field still has its own type.
                    this.KaDimDimBaseStart = zLNPara.Enums.ProcessKakou.KaDimDimBaseStart.File;//KaDimDimBaseStart.File
                }
                #endregion

                #region 指定構造体をコピー用にデーター生成
                /// <summary>
                /// Builds an independent ProcessKakou from vobjItem. this() assigns every default,
                /// then vobjItem copies its own values over them. For example, if
                /// vobjItem.KaViewDimJoint is 5, this() first sets the new object's field to 2 and
                /// Copy then replaces it with 5, so the result holds 5. The ref modifier requires
                /// the caller to pass a variable, but the constructor never reassigns it. A null
                /// vobjItem makes the Copy call throw NullReferenceException after the defaults are
                /// set.
                /// </summary>
                public ProcessKakou(ref zLNPara.ParameterTypes.ProcessKakou vobjItem) : this()
                {
                    // Inside a class, this cannot be passed as a ref argument. The local variable
                    // gives Copy something assignable that refers to the same new object, so
                    // Copy's writes land on this instance.
                    zLNPara.ParameterTypes.ProcessKakou objSelf = this;
                    // The direction matters: the source writes onto the new object, not the other
                    // way round. Reversing the call would overwrite vobjItem with defaults.
                    vobjItem.Copy(ref objSelf);
                }
                #endregion

                #region 指定の構造体に使用要素構造体をコピー
                //--------------------------------------------------------------------------------
                // 機　能 :指定構造体に使用要素構造体をコピー
                // 引　数 :robjItem = 変数に入れる変数
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public void Copy(ref zLNPara.ParameterTypes.ProcessKakou robjItem)
                {
                    // Writes each field of this instance onto robjItem by plain assignment and
                    // leaves this unchanged. A null robjItem throws NullReferenceException on the
                    // first assignment. robjItem is never reassigned, so ref only forces the
                    // caller to pass a variable. A field added to the class must also be added
                    // here, or the copy constructor will leave it at its constructor default
                    // instead of the source's value.
                    robjItem.KaDetFileName = this.KaDetFileName;
                    // Strings are copied as references. Because strings are immutable, assigning a
                    // new folder name to either object afterwards replaces only that object's
                    // reference and does not change the other.
                    robjItem.KaFolder = this.KaFolder;
                    // This field is an int here, while ProcessKumi declares a field of the same
                    // name typed zLNPara.Enums.ProcessKakou.KaViewDimJoint. Values cannot be
                    // assigned between the two classes under this name without a conversion.
                    robjItem.KaViewDimJoint = this.KaViewDimJoint;
                    robjItem.KaConect = this.KaConect;
                    robjItem.KaSpace = this.KaSpace;
                    robjItem.KaOidim = this.KaOidim;
                    robjItem.OiDimOrientation = this.OiDimOrientation;
                    robjItem.KaOiDimPos = this.KaOiDimPos;
                    robjItem.OiDimRibMode = this.OiDimRibMode;
                    robjItem.KaDimSpace = this.KaDimSpace;
                    robjItem.PatternMode = this.PatternMode;
                    robjItem.KaDetBolt = this.KaDetBolt;
                    robjItem.KaDetMbase = this.KaDetMbase;
                    robjItem.KaDetMgset = this.KaDetMgset;
                    robjItem.DetailSideGirderMode = this.DetailSideGirderMode;
                    robjItem.KaDetHanti = this.KaDetHanti;
                    robjItem.DetailKneeAngle = this.DetailKneeAngle;
                    robjItem.KaDetRoisn = this.KaDetRoisn;
                    robjItem.DetailFilletGusset = this.DetailFilletGusset;
                    robjItem.KaDetStaPos = this.KaDetStaPos;
                    robjItem.KaDetFlgZure = this.KaDetFlgZure;
                    robjItem.KaCSection = this.KaCSection;
                    robjItem.KaGstAngView = this.KaGstAngView;
                    robjItem.KaGapDim = this.KaGapDim;
                    robjItem.NonScrapDimMode = this.NonScrapDimMode;
                    robjItem.KaKaiAngView = this.KaKaiAngView;
                    robjItem.KaSecSlvView = this.KaSecSlvView;
                    robjItem.KaSecRaiseView = this.KaSecRaiseView;
                    robjItem.KaSecNetHookView = this.KaSecNetHookView;
                    robjItem.KaSecHangView = this.KaSecHangView;
                    robjItem.KaSecTempPieceView = this.KaSecTempPieceView;
                    robjItem.KaSecDeckView = this.KaSecDeckView;
                    robjItem.KaSecStdView = this.KaSecStdView;
                    robjItem.KaDbcPiece = this.KaDbcPiece;
                    robjItem.KaPuPiece = this.KaPuPiece;
                    robjItem.KaPartsExView = this.KaPartsExView;
                    robjItem.KaCoverPLView = this.KaCoverPLView;
                    robjItem.KaWeatherPLView = this.KaWeatherPLView;
                    robjItem.KaBeamSecDimView = this.KaBeamSecDimView;
                    robjItem.KaBeamSecBltDimView = this.KaBeamSecBltDimView;
                    // Copied as a plain int, with no check that the value matches anything the
                    // constructor would set.
                    robjItem.KaFugoViewMode = this.KaFugoViewMode;
                    robjItem.KaLRCompMode = this.KaLRCompMode;
                    robjItem.KaSecoCompMode = this.KaSecoCompMode;
                    robjItem.KaWeldViewMode = this.KaWeldViewMode;
                    robjItem.KaFabluxeView = this.KaFabluxeView;
                    // Copies the six Collect fields, including the unprefixed BuildCollect and
                    // ShipCollect that belong to this class alone.
                    robjItem.KaAreaCollect = this.KaAreaCollect;
                    robjItem.KaPaintCollect = this.KaPaintCollect;
                    robjItem.KaNodeCollect = this.KaNodeCollect;
                    robjItem.KaGrpCollect = this.KaGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                    robjItem.KaDimAllDelMode = this.KaDimAllDelMode;
                    // The assignments do not depend on each other, so their order is free. Calling
                    // Copy with robjItem referring to this same object assigns every field to
                    // itself and changes nothing.
                    robjItem.KaDimDimBaseStart = this.KaDimDimBaseStart;
                }
                #endregion
            }
            //=========================================================================================================

            public class ProcessKumi
            {

                /// <summary>画面配置ファイル名ファイル名</summary>
                public string KumiDetFileNameC;
                /// <summary>
                /// Second file-name string alongside KumiDetFileNameC. The constructor gives both
                /// the same literal, and Copy transfers them separately, so setting one leaves the
                /// other as it was.
                /// </summary>
                public string KumiDetFileNameB;
                /// <summary>関連出力先フォルダ名</summary>
                public string KumiFolder;
                #region 図面種類オプション
                /// <summary>寸法ビュー接続番号</summary>
                public zLNPara.Enums.ProcessKakou.KaViewDimJoint KaViewDimJoint;
                /// <summary>スペース表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSpace KaSpace;
                /// <summary>対象寸法</summary>
                public zLNPara.Enums.ProcessKakou.KaOidim KaOidim;
                /// <summary>止端部位置</summary>
                public zLNPara.Enums.ProcessKakou.KaOiDimPos KaOiDimPos;
                /// <summary>リブ留め位置表示</summary>
                public zLNPara.Enums.ProcessKakou.OiDimRibMode OiDimRibMode;
                /// <summary>寸法スペース表示　ON / OFF</summary>
                public zLNPara.Enums.ProcessKakou.KaDimSpace KaDimSpace;
                /// <summary>泊表示</summary>
                public zLNPara.Enums.ProcessKakou.PatternSwitch PatternMode;
                /// <summary>継手ボルト表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetBolt KaDetBolt;
                /// <summary>ボルト接合スタイル有無</summary>
                public zLNPara.Enums.ProcessKumi.KumiJointBoltStyle KumiJointBoltStyle;
                /// <summary>部材平面詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetMbase KaDetMbase;
                /// <summary>主桁通し平面詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetMgset KaDetMgset;
                /// <summary>横桁通し詳細平面表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailSideGirderSwitch DetailSideGirderMode;
                /// <summary>反対側支点反力詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetHanti KaDetHanti;
                /// <summary>横断角度詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailKneeAngleMode DetailKneeAngle;
                /// <summary>反力詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetRoisn KaDetRoisn;
                /// <summary>主桁横桁詳細平面表示</summary>
                public zLNPara.Enums.ProcessKakou.DetailFilletGussetSwitch DetailFilletGusset;
                /// <summary>各駅の部材位置格点表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetStaPos KaDetStaPos;
                /// <summary>フランジズレ詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaDetFlgZure KaDetFlgZure;
                /// <summary>断面詳細頂側形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaCSection KaCSection;
                /// <summary>部材角度表示</summary>
                public zLNPara.Enums.ProcessKakou.KaGstAngView KaGstAngView;
                /// <summary>部材間距離表示</summary>
                public zLNPara.Enums.ProcessKakou.KaGapDim KaGapDim;
                /// <summary>切り欠き・追加切欠きを表示する</summary>
                public zLNPara.Enums.ProcessKakou.NonScrapDimSwitch NonScrapDimMode;
                /// <summary>開先角度表示</summary>
                public zLNPara.Enums.ProcessKakou.KaKaiAngView KaKaiAngView;
                /// <summary>現場（自動工場）継手表示</summary>
                public string KaKaiGBJoint;
                /// <summary>現場（自動工場）継手位置表示</summary>
                public zLNPara.Enums.ProcessKumi.KaKaiPinBzSize KaKaiPinBzSize;
                /// <summary>
                /// Companion to KaKaiPinBzSize, with its own type from zLNPara.Enums.ProcessKumi.
                /// Both default to ON and are copied independently, so they can differ after a
                /// caller sets one.
                /// </summary>
                public zLNPara.Enums.ProcessKumi.KaKaiPinEgBzSize KaKaiPinEgBzSize;
                /// <summary>開先出寸メモ表示</summary>
                public zLNPara.Enums.ProcessKumi.OpeningOiGussetMode OpeningOiGusset;
                /// <summary>止端部までの寸法間隔</summary>
                public double KaKaiOiGstSpan;
                /// <summary>現場（自動工場）継手位置表示</summary>
                public zLNPara.Enums.ProcessKumi.KaKaiKiriPos KaKaiKiriPos;
                /// <summary>Ｔスラブ補剛材詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecSlvView KaSecSlvView;
                /// <summary>ダイヤフラム補剛材詳細表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecRaiseView KaSecRaiseView;
                /// <summary>吊金具形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecNetHookView KaSecNetHookView;
                /// <summary>横構形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecHangView KaSecHangView;
                /// <summary>仮設備荷重形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecTempPieceView KaSecTempPieceView;
                /// <summary>デッキ詳細形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecDeckView KaSecDeckView;
                /// <summary>プレートガーダー詳細形状表示</summary>
                public zLNPara.Enums.ProcessKakou.KaSecStdView KaSecStdView;
                /// <summary>地組寸法表示</summary>
                public zLNPara.Enums.Process.PieceView KumiDbcPiece;
                /// <summary>輸送ブロック表示形式</summary>
                public zLNPara.Enums.ProcessKumi.KumiViewMode KumiViewMode;
                /// <summary>部材配置寸法表示</summary>
                public zLNPara.Enums.Process.PieceView KumiPuPiece;
                /// <summary>備考・総組ピース表示</summary>
                public zLNPara.Enums.ProcessKumi.KumiPartsExView KumiPartsExView;
                /// <summary>部材軸心線・説明部材番号表示</summary>
                public zLNPara.Enums.ProcessKumi.KumiCoverPLView KumiCoverPLView;
                /// <summary>ウエザー表示</summary>
                public zLNPara.Enums.ProcessKumi.KumiWeatherPLView KumiWeatherPLView;
                /// <summary>断面Ｚ図モード</summary>
                public zLNPara.Enums.ProcessKumi.KumiSecZure KumiSecZure;
                /// <summary>製作分割線</summary>
                public zLNPara.Enums.ProcessKumi.KumiSeamView KumiSeamView;
                /// <summary>主桁詳細横断面形状表示</summary>
                public zLNPara.Enums.ProcessKumi.KumiBeamSecDimView KumiBeamSecDimView;
                /// <summary>主桁詳細横断面形状表示</summary>
                public zLNPara.Enums.ProcessKumi.KumiBeamSecBltDimView KumiBeamSecBltDimView;
                /// <summary>ビューの回転（横配置）</summary>
                public zLNPara.Enums.ProcessKumi.KumiTextAng KumiTextAng;
                /// <summary>
                /// Plain int with default 1. No range is enforced, and nothing in this class ties
                /// it to KumiColViewRU.
                /// </summary>
                public int KumiColViewLD;
                /// <summary>
                /// Plain int with default 4. A caller can store a value smaller than KumiColViewLD,
                /// and it is kept and copied as is.
                /// </summary>
                public int KumiColViewRU;
                /// <summary>
                /// Double with default 400. Copy transfers it exactly, and the class accepts any
                /// double, including zero or negative values.
                /// </summary>
                public double KumiKeyPlanScale;
                /// <summary>
                /// Reuses the ProcessKakou weld-view type, so the same named members, such as Auto,
                /// apply in both classes.
                /// </summary>
                public zLNPara.Enums.ProcessKakou.KaWeldViewMode KumiWeldViewMode;
                /// <summary>
                /// Defaults to Auto and is copied with the other view options.
                /// </summary>
                public zLNPara.Enums.ProcessKumi.KumiPreBoltView KumiPreBoltView;
                #endregion

                #region//--- 出力関係（積込リスト/一体シート/リストフォルダ等）

                /// <summary>
                /// Has no summary and opens this class's block of six Collect fields. Like the
                /// others, it defaults to Collect.File and is copied individually.
                /// </summary>
                public zLNPara.Enums.Process.Collect KumiAreaCollect;
                /// <summary>面積・塗装リスト他／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KumiPaintCollect;
                /// <summary>ノード集計リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KumiNodeCollect;
                /// <summary>鋼重リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect KumiGrpCollect;
                /// <summary>スプリッツ集計表／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BuildCollect;
                /// <summary>船注リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect ShipCollect;
                /// <summary>寸法ビュー全削除モード</summary>
                public zLNPara.Enums.ProcessKumi.KumiDimAllDelMode KumiDimAllDelMode;
                /// <summary>
                /// KumiListSizeViewMode, KumiDaisViewMode, KumiSortViewMode and KumiEdgeCT_DimMode
                /// each use a distinct type from zLNPara.Enums.ProcessKumi. Each defaults to its
                /// own type's File member, and Copy transfers each one separately.
                /// </summary>
                public zLNPara.Enums.ProcessKumi.KumiListSizeViewMode KumiListSizeViewMode;
                public zLNPara.Enums.ProcessKumi.KumiDaisViewMode KumiDaisViewMode;
                public zLNPara.Enums.ProcessKumi.KumiSortViewMode KumiSortViewMode;
                public zLNPara.Enums.ProcessKumi.KumiEdgeCT_DimMode KumiEdgeCT_DimMode;
                #endregion

                #region 初期値設定
                //--------------------------------------------------------------------------------
                // 機　能 :コンストラクタ（初期値設定）
                // 引　数 :なし
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public ProcessKumi()
                {
                    // As in ProcessKakou, every field declared in ProcessKumi gets an explicit
                    // value. Where the two classes share a field name and type, such as KaSpace,
                    // KaOidim, KaOiDimPos, the detail switches and the KaSec views, the defaults
                    // match, so fresh instances of both classes agree on those options.
                    this.KumiDetFileNameC = "SJConsR.F5";
                    // Same literal as KumiDetFileNameC, so both fields start equal until a caller
                    // changes one.
                    this.KumiDetFileNameB = "SJConsR.F5";
                    // Empty rather than null, matching ProcessKakou.KaFolder.
                    this.KumiFolder = "";                                       //""
                    // Set to a named ON member here, whereas ProcessKakou sets its same-named int
                    // field to 2. The two fields are not interchangeable.
                    this.KaViewDimJoint = zLNPara.Enums.ProcessKakou.KaViewDimJoint.ON;//KaViewDimJoint.ON
                    this.KaSpace = zLNPara.Enums.ProcessKakou.KaSpace.ON;         //KaSpace.ON
                    this.KaOidim = zLNPara.Enums.ProcessKakou.KaOidim.Left;       //KaOidim.Left
                    this.KaOiDimPos = zLNPara.Enums.ProcessKakou.KaOiDimPos.GirGst;//KaOiDimPos.GirGst
                    this.OiDimRibMode = zLNPara.Enums.ProcessKakou.OiDimRibMode.OiDim;//OiDimRibMode.OiDim
                    this.KaDimSpace = zLNPara.Enums.ProcessKakou.KaDimSpace.ON;   //KaDimSpace.ON
                    this.PatternMode = zLNPara.Enums.ProcessKakou.PatternSwitch.ON;             //PatternSwitch.ON
                    this.KaDetBolt = zLNPara.Enums.ProcessKakou.KaDetBolt.ON;     //KaDetBolt.ON
                    // ProcessKumi-only field, with default Type1.
                    this.KumiJointBoltStyle = zLNPara.Enums.ProcessKumi.KumiJointBoltStyle.Type1;//KumiJointBoltStyle.Type1
                    this.KaDetMbase = zLNPara.Enums.ProcessKakou.KaDetMbase.ON;   //KaDetMbase.ON
                    this.KaDetMgset = zLNPara.Enums.ProcessKakou.KaDetMgset.ON;   //KaDetMgset.ON
                    this.DetailSideGirderMode = zLNPara.Enums.ProcessKakou.DetailSideGirderSwitch.ON;   //DetailSideGirderSwitch.ON
                    this.KaDetHanti = zLNPara.Enums.ProcessKakou.KaDetHanti.ON;   //KaDetHanti.ON
                    this.DetailKneeAngle = zLNPara.Enums.ProcessKakou.DetailKneeAngleMode.Trig;   //DetailKneeAngleMode.Trig
                    this.KaDetRoisn = zLNPara.Enums.ProcessKakou.KaDetRoisn.ON;   //KaDetRoisn.ON
                    this.DetailFilletGusset = zLNPara.Enums.ProcessKakou.DetailFilletGussetSwitch.ON;   //DetailFilletGussetSwitch.ON
                    this.KaDetStaPos = zLNPara.Enums.ProcessKakou.KaDetStaPos.Core;//KaDetStaPos.Core
                    this.KaDetFlgZure = zLNPara.Enums.ProcessKakou.KaDetFlgZure.ON;//KaDetFlgZure.ON
                    this.KaCSection = zLNPara.Enums.ProcessKakou.KaCSection.ON;   //KaCSection.ON
                    this.KaGstAngView = zLNPara.Enums.ProcessKakou.KaGstAngView.ON;//KaGstAngView.ON
                    this.KaGapDim = zLNPara.Enums.ProcessKakou.KaGapDim.ON;       //KaGapDim.ON
                    this.NonScrapDimMode = zLNPara.Enums.ProcessKakou.NonScrapDimSwitch.ON;//NonScrapDimSwitch.ON
                    this.KaKaiAngView = zLNPara.Enums.ProcessKakou.KaKaiAngView.ON;//KaKaiAngView.ON
                    // A string, not an option type, and it starts as a fixed literal rather than
                    // empty. Copy transfers whatever text is stored, without any check.
                    this.KaKaiGBJoint = "#1";                           //"#1"
                    this.KaKaiPinBzSize = zLNPara.Enums.ProcessKumi.KaKaiPinBzSize.ON;//KaKaiPinBzSize.ON
                    this.KaKaiPinEgBzSize = zLNPara.Enums.ProcessKumi.KaKaiPinEgBzSize.ON;//KaKaiPinEgBzSize.ON
                    // Starts at OFF, while most of the detail switches above start at ON.
                    this.OpeningOiGusset = zLNPara.Enums.ProcessKumi.OpeningOiGussetMode.OFF;   //OpeningOiGussetMode.OFF
                    // Starts at 0 as a double. No later value is checked for sign or range here.
                    this.KaKaiOiGstSpan = 0;                                    //0
                    // Starts at OFF.
                    this.KaKaiKiriPos = zLNPara.Enums.ProcessKumi.KaKaiKiriPos.OFF;//KaKaiKiriPos.OFF
                    this.KaSecSlvView = zLNPara.Enums.ProcessKakou.KaSecSlvView.Type3;                //KaSecSlvView.Type3
                    this.KaSecRaiseView = zLNPara.Enums.ProcessKakou.KaSecRaiseView.Type3;            //KaSecRaiseView.Type3
                    this.KaSecNetHookView = zLNPara.Enums.ProcessKakou.KaSecNetHookView.Type3;        //KaSecNetHookView.Type3
                    this.KaSecHangView = zLNPara.Enums.ProcessKakou.KaSecHangView.Type3;              //KaSecHangView.Type3
                    this.KaSecTempPieceView = zLNPara.Enums.ProcessKakou.KaSecTempPieceView.Type3;    //KaSecTempPieceView.Type3
                    this.KaSecDeckView = zLNPara.Enums.ProcessKakou.KaSecDeckView.Type3;              //KaSecDeckView.Type3
                    this.KaSecStdView = zLNPara.Enums.ProcessKakou.KaSecStdView.Type3;                //KaSecStdView.Type3
                    // KumiViewMode is set between the two PieceView fields, matching its place in
                    // the declarations.
                    this.KumiDbcPiece = zLNPara.Enums.Process.PieceView.PieceDim;    //PieceView.PieceDim
                    this.KumiViewMode = zLNPara.Enums.ProcessKumi.KumiViewMode.Mode1;//KumiViewMode.Mode1
                    this.KumiPuPiece = zLNPara.Enums.Process.PieceView.PieceDim;     //PieceView.PieceDim
                    this.KumiPartsExView = zLNPara.Enums.ProcessKumi.KumiPartsExView.Type3;      //KumiPartsExView.Type3
                    this.KumiCoverPLView = zLNPara.Enums.ProcessKumi.KumiCoverPLView.Type3;      //KumiCoverPLView.Type3
                    this.KumiWeatherPLView = zLNPara.Enums.ProcessKumi.KumiWeatherPLView.Type3;  //KumiWeatherPLView.Type3
                    // KumiSecZure, KumiSeamView and the two KumiBeamSec fields all start at OFF.
                    this.KumiSecZure = zLNPara.Enums.ProcessKumi.KumiSecZure.OFF; //KumiSecZure.OFF
                    this.KumiSeamView = zLNPara.Enums.ProcessKumi.KumiSeamView.OFF;//KumiSeamView.OFF
                    this.KumiBeamSecDimView = zLNPara.Enums.ProcessKumi.KumiBeamSecDimView.OFF;    //KumiBeamSecDimView.OFF
                    this.KumiBeamSecBltDimView = zLNPara.Enums.ProcessKumi.KumiBeamSecBltDimView.OFF;//KumiBeamSecBltDimView.OFF
                    // Starts at the Side member of KumiTextAng.
                    this.KumiTextAng = zLNPara.Enums.ProcessKumi.KumiTextAng.Side;//KumiTextAng.Side
                    // The two int view fields and the scale are numbers rather than named members.
                    // Their values stay as set here until a caller or Copy changes them.
                    this.KumiColViewLD = 1;                                     //1
                    this.KumiColViewRU = 4;                                     //4
                    this.KumiKeyPlanScale = 400;                                //400
                    this.KumiWeldViewMode = zLNPara.Enums.ProcessKakou.KaWeldViewMode.Auto;        //KaWeldViewMode.Auto
                    this.KumiPreBoltView = zLNPara.Enums.ProcessKumi.KumiPreBoltView.Auto;        //KumiPreBoltView.Auto

                    // The six Collect fields default to Collect.File, as in the other classes.
                    this.KumiAreaCollect = zLNPara.Enums.Process.Collect.File;    //Collect.File
                    this.KumiPaintCollect = zLNPara.Enums.Process.Collect.File;   //Collect.File
                    this.KumiNodeCollect = zLNPara.Enums.Process.Collect.File;    //Collect.File
                    this.KumiGrpCollect = zLNPara.Enums.Process.Collect.File;     //Collect.File
                    this.BuildCollect = zLNPara.Enums.Process.Collect.File;       //Collect.File
                    this.ShipCollect = zLNPara.Enums.Process.Collect.File;        //Collect.File

                    // Default ON, like ProcessKakou.KaDimAllDelMode, though the type here comes
                    // from zLNPara.Enums.ProcessKumi.
                    this.KumiDimAllDelMode = zLNPara.Enums.ProcessKumi.KumiDimAllDelMode.ON;//KumiDimAllDelMode.ON
                    // The four ProcessKumi-only modes that follow all start at their File member.
                    this.KumiListSizeViewMode = zLNPara.Enums.ProcessKumi.KumiListSizeViewMode.File;//KumiListSizeViewMode.File
                    this.KumiDaisViewMode = zLNPara.Enums.ProcessKumi.KumiDaisViewMode.File;//KumiDaisViewMode.File
                    this.KumiSortViewMode = zLNPara.Enums.ProcessKumi.KumiSortViewMode.File;//KumiSortViewMode.File
                    this.KumiEdgeCT_DimMode = zLNPara.Enums.ProcessKumi.KumiEdgeCT_DimMode.File;//KumiEdgeCT_DimMode.File
                }
                #endregion

                #region 指定構造体をコピー用にデーター生成
                /// <summary>
                /// Same pattern as the ProcessKakou copy constructor. For example, if
                /// vobjItem.KumiKeyPlanScale is 250, this() first sets 400 and Copy then writes
                /// 250, so the new object holds 250 and no default survives. A null vobjItem throws
                /// NullReferenceException from the Copy call.
                /// </summary>
                public ProcessKumi(ref zLNPara.ParameterTypes.ProcessKumi vobjItem) : this()
                {
                    // The local holds this because this cannot be passed by ref inside a class.
                    // Copy's assignments through it reach the new instance.
                    zLNPara.ParameterTypes.ProcessKumi objSelf = this;
                    // The source copies onto the new object, so vobjItem itself is left unchanged.
                    vobjItem.Copy(ref objSelf);
                }
                #endregion

                #region 指定の構造体に使用要素構造体をコピー
                //--------------------------------------------------------------------------------
                // 機　能 :指定構造体に使用要素構造体をコピー
                // 引　数 :robjItem = 変数に入れる変数
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public void Copy(ref zLNPara.ParameterTypes.ProcessKumi robjItem)
                {
                    // Assigns every ProcessKumi field from this onto robjItem. robjItem is not
                    // reassigned and this is not modified. A null robjItem throws
                    // NullReferenceException on the first line.
                    robjItem.KumiDetFileNameC = this.KumiDetFileNameC;
                    robjItem.KumiDetFileNameB = this.KumiDetFileNameB;
                    robjItem.KumiFolder = this.KumiFolder;
                    robjItem.KaViewDimJoint = this.KaViewDimJoint;
                    robjItem.KaSpace = this.KaSpace;
                    robjItem.KaOidim = this.KaOidim;
                    robjItem.KaOiDimPos = this.KaOiDimPos;
                    robjItem.OiDimRibMode = this.OiDimRibMode;
                    robjItem.KaDimSpace = this.KaDimSpace;
                    robjItem.PatternMode = this.PatternMode;
                    robjItem.KaDetBolt = this.KaDetBolt;
                    robjItem.KumiJointBoltStyle = this.KumiJointBoltStyle;
                    robjItem.KaDetMbase = this.KaDetMbase;
                    robjItem.KaDetMgset = this.KaDetMgset;
                    robjItem.DetailSideGirderMode = this.DetailSideGirderMode;
                    robjItem.KaDetHanti = this.KaDetHanti;
                    robjItem.DetailKneeAngle = this.DetailKneeAngle;
                    robjItem.KaDetRoisn = this.KaDetRoisn;
                    robjItem.DetailFilletGusset = this.DetailFilletGusset;
                    robjItem.KaDetStaPos = this.KaDetStaPos;
                    robjItem.KaDetFlgZure = this.KaDetFlgZure;
                    robjItem.KaCSection = this.KaCSection;
                    robjItem.KaGstAngView = this.KaGstAngView;
                    robjItem.KaGapDim = this.KaGapDim;
                    robjItem.NonScrapDimMode = this.NonScrapDimMode;
                    robjItem.KaKaiAngView = this.KaKaiAngView;
                    // String reference copy. Immutability keeps the two objects independent when
                    // either is later given new text.
                    robjItem.KaKaiGBJoint = this.KaKaiGBJoint;
                    robjItem.KaKaiPinBzSize = this.KaKaiPinBzSize;
                    robjItem.KaKaiPinEgBzSize = this.KaKaiPinEgBzSize;
                    robjItem.OpeningOiGusset = this.OpeningOiGusset;
                    // Double copied bit for bit, so the target holds exactly the source's value,
                    // whether it is zero, negative or not a number.
                    robjItem.KaKaiOiGstSpan = this.KaKaiOiGstSpan;
                    robjItem.KaKaiKiriPos = this.KaKaiKiriPos;
                    robjItem.KaSecSlvView = this.KaSecSlvView;
                    robjItem.KaSecRaiseView = this.KaSecRaiseView;
                    robjItem.KaSecNetHookView = this.KaSecNetHookView;
                    robjItem.KaSecHangView = this.KaSecHangView;
                    robjItem.KaSecTempPieceView = this.KaSecTempPieceView;
                    robjItem.KaSecDeckView = this.KaSecDeckView;
                    robjItem.KaSecStdView = this.KaSecStdView;
                    robjItem.KumiDbcPiece = this.KumiDbcPiece;
                    robjItem.KumiPuPiece = this.KumiPuPiece;
                    robjItem.KumiPartsExView = this.KumiPartsExView;
                    robjItem.KumiCoverPLView = this.KumiCoverPLView;
                    robjItem.KumiWeatherPLView = this.KumiWeatherPLView;
                    robjItem.KumiSecZure = this.KumiSecZure;
                    robjItem.KumiSeamView = this.KumiSeamView;
                    robjItem.KumiBeamSecDimView = this.KumiBeamSecDimView;
                    robjItem.KumiBeamSecBltDimView = this.KumiBeamSecBltDimView;
                    robjItem.KumiTextAng = this.KumiTextAng;
                    // KumiViewMode is copied here, later than its position among the declarations.
                    // This is harmless because each assignment stands alone, but a check for
                    // missing fields should not rely on declaration order.
                    robjItem.KumiViewMode = this.KumiViewMode;
                    // Both int view fields and the scale are copied as numbers, without any
                    // validation.
                    robjItem.KumiColViewLD = this.KumiColViewLD;
                    robjItem.KumiColViewRU = this.KumiColViewRU;
                    robjItem.KumiKeyPlanScale = this.KumiKeyPlanScale;
                    robjItem.KumiWeldViewMode = this.KumiWeldViewMode;
                    robjItem.KumiPreBoltView = this.KumiPreBoltView;
                    // The six Collect fields are copied one by one, including this class's own
                    // BuildCollect and ShipCollect.
                    robjItem.KumiAreaCollect = this.KumiAreaCollect;
                    robjItem.KumiPaintCollect = this.KumiPaintCollect;
                    robjItem.KumiNodeCollect = this.KumiNodeCollect;
                    robjItem.KumiGrpCollect = this.KumiGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    robjItem.ShipCollect = this.ShipCollect;
                    robjItem.KumiDimAllDelMode = this.KumiDimAllDelMode;
                    robjItem.KumiListSizeViewMode = this.KumiListSizeViewMode;
                    robjItem.KumiDaisViewMode = this.KumiDaisViewMode;
                    robjItem.KumiSortViewMode = this.KumiSortViewMode;
                    // Last assignment. Any new ProcessKumi field belongs in this list too, or
                    // copies will keep the constructor default.
                    robjItem.KumiEdgeCT_DimMode = this.KumiEdgeCT_DimMode;
                }
                #endregion
            }
            //=========================================================================================================

            public class ProcessBrs
            {
                #region//--- タクトファイリング／設計図書作成
                /// <summary>画面配置ファイル名</summary>
                public string BrsDetFileName;
                /// <summary>作図元図面集計表フォルダ名</summary>
                public string BrsFolder;

                /// <summary>片面複写図作表示形式</summary>
                public zLNPara.Enums.ProcessBrs.BrsAspMarkMode BrsAspMarkMode;
                /// <summary>
                /// Has no summary and begins this class's six Collect fields. They default to
                /// Collect.File and are copied individually, as in ProcessKakou and ProcessKumi.
                /// </summary>
                public zLNPara.Enums.Process.Collect BrsAreaCollect;
                /// <summary>面積・塗装リスト他／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsPaintCollect;
                /// <summary>ノード集計リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsNodeCollect;
                /// <summary>鋼重リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsGrpCollect;
                /// <summary>スプリッツ集計表／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BuildCollect;
                /// <summary>船注リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect ShipCollect;
                #endregion

                #region 初期値設定
                //--------------------------------------------------------------------------------
                // 機　能 :コンストラクタ（初期値設定）
                // 引　数 :なし
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public ProcessBrs()
                {
                    #region//--- タクトファイリング／設計図書作成
                    // Every field in ProcessBrs gets an explicit value, so a fresh instance has a
                    // fixed file-name literal, an empty folder string and a defined member for
                    // each mode.
                    this.BrsDetFileName = "SJBrSheetR.F5";
                    // Empty rather than null, consistent with the folder defaults in ProcessKakou
                    // and ProcessKumi.
                    this.BrsFolder = "";                            //""
                    // Starts at the UD member.
                    this.BrsAspMarkMode = zLNPara.Enums.ProcessBrs.BrsAspMarkMode.UD;  //BrsAspMarkMode.UD

                    // The Collect defaults match those of the other two classes, so all three
                    // start with Collect.File everywhere.
                    this.BrsAreaCollect = zLNPara.Enums.Process.Collect.File;    //Collect.File
                    this.BrsPaintCollect = zLNPara.Enums.Process.Collect.File;   //Collect.File
                    this.BrsNodeCollect = zLNPara.Enums.Process.Collect.File;    //Collect.File
                    this.BrsGrpCollect = zLNPara.Enums.Process.Collect.File;     //Collect.File
                    this.BuildCollect = zLNPara.Enums.Process.Collect.File;      //Collect.File
                    this.ShipCollect = zLNPara.Enums.Process.Collect.File;       //Collect.File
                    #endregion
                }
                #endregion

                #region 指定構造体をコピー用にデーター生成
                /// <summary>
                /// Builds a ProcessBrs from vobjItem: defaults first, then vobjItem's nine fields
                /// written over them. Every default is replaced by the source's value. A null
                /// vobjItem throws NullReferenceException after the defaults are set.
                /// </summary>
                public ProcessBrs(ref zLNPara.ParameterTypes.ProcessBrs vobjItem) : this()
                {
                    // Needed because this cannot be a ref argument inside a class. The local
                    // refers to the same new object.
                    zLNPara.ParameterTypes.ProcessBrs objSelf = this;
                    // The source is the object Copy is called on, so the data flows from vobjItem
                    // into the new instance.
                    vobjItem.Copy(ref objSelf);
                }
                #endregion

                #region 指定の構造体に使用要素構造体をコピー
                //--------------------------------------------------------------------------------
                // 機　能 :指定構造体に使用要素構造体をコピー
                // 引　数 :robjItem = 変数に入れる変数
                // 戻り値 :なし
                //--------------------------------------------------------------------------------
                public void Copy(ref zLNPara.ParameterTypes.ProcessBrs robjItem)
                {
                    #region//--- タクトファイリング／設計図書作成
                    // Assigns all nine ProcessBrs fields from this onto robjItem and leaves this
                    // unchanged. robjItem must be non-null and is never reassigned.
                    robjItem.BrsDetFileName = this.BrsDetFileName;
                    robjItem.BrsFolder = this.BrsFolder;
                    robjItem.BrsAspMarkMode = this.BrsAspMarkMode;
                    robjItem.BrsAreaCollect = this.BrsAreaCollect;
                    robjItem.BrsPaintCollect = this.BrsPaintCollect;
                    robjItem.BrsNodeCollect = this.BrsNodeCollect;
                    robjItem.BrsGrpCollect = this.BrsGrpCollect;
                    robjItem.BuildCollect = this.BuildCollect;
                    // Final assignment. Because the assignments are independent, new fields can go
                    // anywhere in this list as long as none is left out.
                    robjItem.ShipCollect = this.ShipCollect;
                    #endregion
                }
                #endregion
            }
            //=========================================================================================================

            public partial class ProcessBrsKako
            {
                #region //----- 一体化積込リスト／設計図書作成
                /// <summary>画面配置ファイル名</summary>
                public string BrsKakoDetFileName;
                /// <summary>
                /// String field without a summary, declared without an initializer, unlike the
                /// folder fields in the classes above, which their constructors set to empty.
                /// </summary>
                public string BrsKakoFolder;
                /// <summary>用紙Ｎｏ</summary>
                public int BrsKakoPaperNo;
                /// <summary>配置設定</summary>
                public int BrsKakoLocate;
                /// <summary>枠設定</summary>
                public int BrsKakoWakuMode;
                /// <summary>明細方法設定</summary>
                public int BrsKakoDdfMode;

                /// <summary>輸送ブロック名称注局</summary>
                public zLNPara.Enums.ProcessBrsKako.BrsKakoRenMode BrsKakoRenMode;
                /// <summary>片面複写用紙表示形式</summary>
                public zLNPara.Enums.ProcessBrsKako.BrsKakoAspMarkMode BrsKakoAspMarkMode;
                /// <summary>
                /// Opens the six-field Collect block of ProcessBrsKako. Four of the fields carry
                /// the BrsKako prefix, while BuildCollect and ShipCollect keep unprefixed names but
                /// are separate fields of this class.
                /// </summary>
                public zLNPara.Enums.Process.Collect BrsKakoAreaCollect;
                /// <summary>面積・塗装リスト他／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsKakoPaintCollect;
                /// <summary>ノード集計リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsKakoNodeCollect;
                /// <summary>鋼重リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BrsKakoGrpCollect;
                /// <summary>スプリッツ集計表／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect BuildCollect;
                /// <summary>船注リスト／作成名ビュー名検索モード</summary>
                public zLNPara.Enums.Process.Collect ShipCollect;
                /// <summary>寸法ビューフォーマット</summary>
                public zLNPara.Enums.ProcessBrsKako.BrsKakoTSViewMode BrsKakoTSViewMode;
                #endregion
            }
        }
        #endregion
    }
}
