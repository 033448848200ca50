/*
 * Holds the settings that steer frame building as one mutable set of public fields, nested as
 * BuildFrame inside zLNPara.ParameterTypes. The constructor gives each field a starting value, so
 * a new object never holds a null scallop group. Copy then moves the whole state of one instance
 * onto another. Enums, numbers and strings move by plain assignment, while each BuildScallop field
 * in the target is replaced by a new object built from the matching source field, so the two
 * instances never hold the same scallop object. Nothing here checks ranges or consistency between
 * fields; the code that reads the values decides what they mean.
 */
using System;

using Geometry;

namespace LN
{
    //構造パラメータ
    public partial class zLNPara
    {
        //-------------------------------------------
        //変数
        //-------------------------------------------
        public partial class ParameterTypes
        {
            //フレーム作成パラメータ
            public class BuildFrame : IDLCopy<BuildFrame>
            {
                //拡張設定:構面
                public Enums.BuildFrame.XYName XYName;

                //拡張設定:構台橋脚線
                public Enums.BuildFrame.StanzaStr StanzaStr;

                //拡張設定:柱継手
                public Enums.BuildFrame.BHFit BHFit;

                //拡張設定:梁継手
                public Enums.BuildFrame.BWFit BWFit;

                //拡張設定:梁継手(SRC用)
                public Enums.BuildFrame.BSFit BSFit;

                //拡張設定:梁継手位置自動挿入
                public Enums.BuildFrame.BzFitAuto BzFitAuto;

                //拡張設定:柱・梁継手位置
                public Enums.BuildFrame.Joint Joint;

                //拡張設定:部材長自動調整方法
                public Enums.BuildFrame.BFLength BFLength;

                //拡張設定:部材長オートずらし量(mm)
                public int BFLenAdjust;

                //拡張設定:フィラープレートON/OFF
                public Enums.BuildFrame.JFiller JFiller;

                //拡張設定:フィラープレート挿入境界値
                public double JFillerLimit;

                //拡張設定:フィラーブレート挿入時ガセット延伸
                public Enums.BuildFrame.JFillerAddN JFillerAddN;

                //拡張設定:フィラープレート継手長表示形式
                public string JFillerFormat;

                //拡張設定:ガセット継手の贅肉
                public Enums.BuildFrame.JGussetAddN JGussetAddN;

                //拡張設定:高力ボルト孔符号
                public string JGalSymbol;

                //拡張設定:高力ボルト継手メッキ溶融
                public Enums.BuildFrame.JGalStyle JGalStyle;

                //拡張設定:梁端縁あき
                public double JEleEdge;

                //拡張設定:柱ガセットの流用基点
                public Enums.BuildFrame.GJCBasis GJCBasis;

                //拡張設定:梁ガセットの流用基点
                public Enums.BuildFrame.GJGBasis GJGBasis;

                //拡張設定:梁ウェブクリップ取り付け位置
                public Enums.BuildFrame.BWHncBasis BWHncBasis;

                //拡張設定:ピース継手の長さ内訳
                public Enums.BuildFrame.PinLenPos PinLenPos;

                //拡張設定:梁ウェブクリップ挿入
                public Enums.BuildFrame.BWHncPL BWHncPL;

                //拡張設定:梁ウェブクリップ(右)
                public Enums.BuildFrame.BWHncPL BWHncPLRH;

                //拡張設定:梁ウェブクリップ(左)
                public Enums.BuildFrame.BWHncPL BWHncPLBH;

                //拡張設定:梁ウェブクリップ段数
                public double BWHncTriang;

                //拡張設定:梁ウェブクリップリーマする段数
                public double BWHnc2PL;

                //拡張設定:ディスカラッププレート作成最小板厚（以下）
                public double HncDisThick;

                //拡張設定:ディスカラップの作成必須側
                public double HncDisDn;

                //作成必須側(mm)
                public double HncDisUp;

                //クリップ寸法
                public double BWHnc;

                //拡張設定:柱スプライスプレート短い方の寸法
                public Enums.BuildFrame.SGJLength SGJLength;

                //拡張設定:柱スプライスプレート長さ基準
                public Enums.BuildFrame.SGJPos SGJPos;

                //拡張設定:柱スプライスプレート位置出し基準線
                public Enums.BuildFrame.SBLine SBLine;

                //拡張設定:構台梁継手付加
                public Enums.BuildFrame.CRGPos CRGPos;

                //拡張設定:転倒防止梁作成位置
                public Enums.BuildFrame.SBJTumble SBJTumble;

                //拡張設定:梁フランジ切り欠き基準
                public Enums.BuildFrame.BPFLGCut BPFLGCut;

                //拡張設定:梁フランジ切り欠き基準上からの距離
                public double BPFLGCutSpan;

                //拡張設定:梁塗装切り欠き
                public Enums.BuildFrame.BBFShape BBFShape;

                //拡張設定:柱ウェブ切り欠き
                public Enums.BuildFrame.SCWShape SCWShape;

                //拡張設定:梁ウェブ切り欠き
                public Enums.BuildFrame.SGWShape SGWShape;

                //拡張設定:スプライスフランジ切り欠き
                public Enums.BuildFrame.SPFShape SPFShape;

                //拡張設定:スプライスウェブ切り欠き
                public Enums.BuildFrame.SPWShape SPWShape;

                //拡張設定:構台梁ウェブ切り欠き
                public Enums.BuildFrame.CGWShape CGWShape;

                //拡張設定:ブレース・間柱間隔(mm)
                public double BRSpace;

                //拡張設定:ブレース角度指定
                public Enums.BuildFrame.BRAngle BRAngle;

                //拡張設定:プレース間隔(mm)
                public double PRSpace;

                //拡張設定:プレース角度指定
                public Enums.BuildFrame.PRAngle PRAngle;

                //拡張設定:フランジ継手作成を決める余裕寸法(mm)
                public double F2JLimit;

                //拡張設定:端部フランジ継手作成基準
                public Enums.BuildFrame.F2JBasis F2JBasis;

                //拡張設定:梁ガセット溶接余長
                public double GBWeldSpan;

                //拡張設定:母材位置PL作成境界値(mm以上)
                public double PLNPLLimit;

                //拡張設定:母材位置PL材料
                public Enums.BuildFrame.PLNPLZai PLNPLZai;

                //拡張設定:構台材ジョイント中継PL材料
                public Enums.BuildFrame.PLNPLT PLNPLT;

                //拡張設定:構台梁支承類を取り付ける構造材
                public Enums.BuildFrame.SRGstPos SRGstPos;

                //拡張設定:間柱等の配置方法
                public Enums.BuildFrame.FilArrange FilArrange;

                //拡張設定:間柱等の分割数
                public int FilDivNum;

                //拡張設定:間柱等の間隔
                public double FilSpan;

                //拡張設定:間柱等の最小ピッチ
                public double FilMinPitch;

                //拡張設定:母材の角度判定値(°)
                public double GHAngLimit;

                //拡張設定:集約線の図心位置判定値
                public double GosaMainParts;

                //拡張設定:集約線の角度判定値
                public double GosaMainAngle;

                //拡張設定:部材仮止めボルト作成
                public Enums.BuildFrame.DummyCon DummyCon;

                //拡張設定:ボルトのピッチの向きの基準
                public Enums.BuildFrame.GJBoltStyle GJBoltStyle;

                //拡張設定:ボルトのピッチ基準
                public Enums.BuildFrame.GJBolt GJBolt;

                //拡張設定:ボルト間隔の基準
                public Enums.BuildFrame.GJBoltPitch GJBoltPitch;

                //拡張設定:スカラップのL型に対する作成方法
                public Enums.BuildFrame.GPCut GPCut;

                //拡張設定:梁・スプライスプレート内スカラップ間隔(mm)
                public double GPCutSpace;

                //拡張設定:高さ-スカラップ無し
                public double GPCutLimitUp;

                //拡張設定:天端より←高さ以下
                public double GPCutLimitDn;

                //拡張設定:←天端より←高さ以上
                public double GPCutLimitSup;

                //拡張設定:幅スカラップ判定値
                public double GPceSpcWide;

                //孔中心と端部距離
                public double BJStyle;

                //拡張設定:梁ガセットの干渉防止孔の基準
                public Enums.BuildFrame.BJULimitBase BJULimitBase;

                //拡張設定:梁ガセットの干渉防止孔：作成される取付けガセット高さ(mm)
                public double BJULimit;

                //拡張設定:梁ガセットの干渉防止孔：半孔1段、2段の境界のガセット高さ(mm)
                public double BJUHeight;

                //拡張設定:梁ガセットの干渉防止孔：孔間隔(mm)
                public double BJUSpace;

                //拡張設定:梁ガセットボルト挿入を見る判定値
                public double GGapLimit;

                //拡張設定:フランジ厚削り判定値
                public double DflLimit;

                //拡張設定:フランジ厚削り位置
                public Enums.BuildFrame.DflPos DflPos;

                //拡張設定:フランジ厚調整
                public double DOffset;

                //拡張設定:梁の記号の出力
                public Enums.BuildFrame.GJUpMarkSg GJUpMarkSg;

                //拡張設定:梁記号の隅肉切欠き
                public Enums.BuildFrame.GJUpMark GJUpMark;

                //拡張設定:梁記号の切欠き寸法
                public double GJUpCut;

                //拡張設定:梁補助記号の出力
                public Enums.BuildFrame.GJUpMarkSub GJUpMarkSub;

                //拡張設定:梁記号の切欠き寸法
                public double GJUpCutSub;

                //拡張設定:スプライス鉄骨フランジぼち落とし位置
                public double GESpFLG1;

                //拡張設定:中間鉄骨フランジぼち落とし位置
                public double GESpFLG2;

                //拡張設定:基点下側Pl複数継手図示間隔
                public double GESpDn;

                //拡張設定:基点上側Pl複数継手図示間隔
                public double GESpMd;

                //拡張設定:基点上Plが橋脚延長上にある継手図示間隔
                public double GESpUp;

                //拡張設定:梁・スプライスプレート隅肉間隔上
                public double GUpSpace;

                //拡張設定:梁・スプライスプレート隅肉間隔下
                public double GDnSpace;

                //梁・スプライス隅肉コーナー丸み上
                public double GUpCornerR;

                //梁・スプライス隅肉コーナー丸み下
                public double GDnCornerR;

                //天端コーナー丸み
                public double GTopCornerR;

                //拡張設定:柱腹部の直線切欠き部の長さ
                public double WScWEB;

                //拡張設定:柱フランジの直線切欠き部の長さ
                public double WScFLG;

                //拡張設定:柱切欠き下の形状
                public Enums.BuildFrame.ScallopWebKind WScDn;

                //拡張設定:腹部切欠きの直線と斜め部のアール半径
                public double WScDnDia1;

                //拡張設定:柱切欠きの斜め部のアール半径
                public double WScDnDia2;

                //拡張設定:溶融亜鉛メッキを行う場合の柱切欠き下の形状
                public Enums.BuildFrame.GalleryWebKind WScDnGal;

                //拡張設定:溶融亜鉛メッキを行う場合の腹部切欠きの直線と斜め部のアール半径
                public double WScDnDia1Gal;

                //拡張設定:溶融亜鉛メッキを行う場合の柱切欠きの斜め部のアール半径
                public double WScDnDia2Gal;

                //拡張設定:切欠き部のアール半径
                public double WScDnDiaGal;

                //拡張設定:切欠き部のアールの合間のスペース
                public double WScDnSpcGal;

                //拡張設定:下フランジの切欠きの形状
                public Enums.BuildFrame.WScShapGal WScDnShapGal;

                //拡張設定:柱切欠き上の形状
                public Enums.BuildFrame.ScallopWebKind WScUp;

                //拡張設定:腹部切欠きの直線と斜め部のアール半径
                public double WScUpDia1;

                //拡張設定:柱切欠きの斜め部のアール半径
                public double WScUpDia2;

                //拡張設定:フランジ天端でウエブ切欠きを削る角度(°)
                public double WScAngle;

                //拡張設定:溶融亜鉛メッキを行う場合の柱切欠き上の形状
                public Enums.BuildFrame.GalleryWebKind WScUpGal;

                //拡張設定:溶融亜鉛メッキを行う場合の腹部切欠きの直線と斜め部のアール半径
                public double WScUpDia1Gal;

                //拡張設定:溶融亜鉛メッキを行う場合の柱切欠きの斜め部のアール半径
                public double WScUpDia2Gal;

                //拡張設定:切欠き部のアール半径
                public double WScUpDiaGal;

                //拡張設定:切欠き部のアールの合間のスペース
                public double WScUpSpcGal;

                //拡張設定:上フランジの切欠きの形状
                public Enums.BuildFrame.WScShapGal WScUpShapGal;

                //拡張設定:鉄骨ウェブの直線切欠き部の長さ
                public double WGScWEB;

                //拡張設定:鉄骨フランジの直線切欠き部の長さ
                public double WGScFLG;

                //拡張設定:鉄骨下側の切欠き形状
                public Enums.BuildFrame.ScallopWebKind WGScDn;

                //拡張設定:腹部切欠きの直線と斜め部のアール
                public double WGScDnDia1;

                //拡張設定:鉄骨切欠きの斜め部のアール半径
                public double WGScDnDia2;

                //拡張設定:鉄骨上側の切欠き形状
                public Enums.BuildFrame.ScallopWebKind WGScUp;

                //拡張設定:腹部切欠きの直線と斜め部のアール
                public double WGScUpDia1;

                //拡張設定:鉄骨切欠きの斜め部のアール半径
                public double WGScUpDia2;

                //拡張設定:フランジ天端でウエブ切欠きを削る角度(°)
                public double WGScAngle;

                //拡張設定:下フランジの内側の切欠き形状
                public Enums.BuildFrame.WISc WIScDn;

                //拡張設定:腹部切欠きの直線と斜め部のアール
                public double WIScDnDia1;

                //拡張設定:下フランジの内側切欠きの斜め部のアール半径
                public double WIScDnDia2;

                //拡張設定:下フランジの内側切欠きの角度
                public double WIScAngle;

                //拡張設定:柱納まり基準考慮-柱幅調整
                public double WScNonCtW;

                //拡張設定:柱納まり基準考慮-専用柱階高調整
                public double WScNonCtH;

                //拡張設定:手違い防止ボルトフューズ継手-ボルト間隔
                public double WScSpan;

                //拡張設定:手違い防止ボルトフューズ継手-非対象性ボルト間隔
                public double WScNonSpan;

                //拡張設定:梁材の面外座屈切欠き
                public double CGScWEB1;

                //拡張設定:梁材の面外座屈切欠き
                public double CGScFLG1;

                //拡張設定:スプライスプレートの面外座屈切欠き
                public double CGScWEB2;

                //拡張設定:梁材の面外座屈切欠き
                public double CGScFLG2;

                /// <summary>
                /// Lower scallop group of the CGSc settings, next to the numeric CGScWEB1 to
                /// CGScFLG2 lengths above. Unlike those value fields it is a reference type. The
                /// constructor gives it its own new BuildScallop, and Copy replaces the target's
                /// object with a new one built from this field rather than sharing it.
                /// </summary>
                public BuildMethods.BuildScallop CGScDn;

                /// <summary>
                /// Middle member of the CGSc trio, handled the same way as CGScDn. Copy rebuilds
                /// Dn, Md and Up in that order, each from its own source field. Pairing a target
                /// with the wrong source name in Copy would mix the levels with no error, because
                /// all three fields have the same type.
                /// </summary>
                public BuildMethods.BuildScallop CGScMd;

                /// <summary>
                /// Upper member of the CGSc trio. Like the lower and middle ones, it is never left
                /// null by the constructor, and Copy always gives the target a fresh instance for
                /// it instead of the same reference.
                /// </summary>
                public BuildMethods.BuildScallop CGScUp;

                //拡張設定:梁端部補剛切欠き
                public double CGScBHWEB1;

                //拡張設定:梁端部補剛切欠き
                public double CGScBHFLG1;

                //拡張設定:梁端部補剛切欠き
                public double CGScBHWEB2;

                //拡張設定:梁端部補剛切欠き
                public double CGScBHFLG2;

                /// <summary>
                /// Lower scallop group for the CGScBH settings, the end-stiffening counterpart of
                /// the CGSc trio above. The four CGScBH numeric lengths sit just above it and are
                /// copied by value, while this object is rebuilt in Copy through the BuildScallop
                /// constructor that takes a ref.
                /// </summary>
                public BuildMethods.BuildScallop CGScBHDn;

                /// <summary>
                /// Middle member of the CGScBH trio. Its construction and copy treatment match
                /// CGScBHDn, so the same Dn, Md, Up ordering applies when the trio is rebuilt in
                /// Copy.
                /// </summary>
                public BuildMethods.BuildScallop CGScBHMd;

                /// <summary>
                /// Upper member of the CGScBH trio. Together with Dn and Md it receives its own new
                /// BuildScallop in the constructor, so the three never start out as the same
                /// object.
                /// </summary>
                public BuildMethods.BuildScallop CGScBHUp;

                //拡張設定:梁材の面外座屈切欠き
                public double GScWEB1;

                //拡張設定:梁材の面外座屈切欠き
                public double GScFLG1;

                //拡張設定:スプライスプレートの面外座屈切欠き
                public double GScWEB2;

                //拡張設定:梁材の面外座屈切欠き
                public double GScFLG2;

                //拡張設定:使用鋼材(母材外寸法で切欠きを作る)
                public BuildMethods.BuildScallop GScDn;

                /// <summary>
                /// Middle member of the GSc trio, whose lower member GScDn is declared just above.
                /// GSc groups are the base-material counterpart of the CGSc ones, and they follow
                /// the same pattern: four numeric lengths copied by value, then three scallop
                /// objects rebuilt.
                /// </summary>
                public BuildMethods.BuildScallop GScMd;

                /// <summary>
                /// Upper member of the GSc trio. GScSize, just below, holds an enum for the same
                /// topic as these objects. Copy transfers both the enum and the three objects, so
                /// whichever one a reader consults stays the same between source and copy.
                /// </summary>
                public BuildMethods.BuildScallop GScUp;

                //拡張設定:使用鋼材(母材外寸法で切欠きを作る)(旧来)
                public Enums.Build.ScallopMaterial GScSize;

                //拡張設定:母材寸法からの切欠きの余裕寸法
                public double GScCRPlus;

                //拡張設定:梁端部補剛切欠き
                public double GScBHWEB1;

                //拡張設定:梁端部補剛切欠き
                public double GScBHFLG1;

                //拡張設定:梁端部補剛切欠き
                public double GScBHWEB2;

                //拡張設定:梁端部補剛切欠き
                public double GScBHFLG2;

                /// <summary>
                /// Lower scallop object of the GScBH group. These three are declared on consecutive
                /// lines with no comment of their own, and they follow the four GScBH numeric
                /// lengths just as the other trios follow their lengths.
                /// </summary>
                public BuildMethods.BuildScallop GScBHDn;
                /// <summary>
                /// Middle scallop object of the GScBH group. It is constructed empty with
                /// BuildScallop() and replaced by a rebuilt copy in Copy.
                /// </summary>
                public BuildMethods.BuildScallop GScBHMd;
                /// <summary>
                /// Upper scallop object of the GScBH group, the last of the three. Copy rebuilds it
                /// after the lower and middle members.
                /// </summary>
                public BuildMethods.BuildScallop GScBHUp;

                //拡張設定:補剛材切欠き
                public double GScSRWEB1;
                //拡張設定:補剛材切欠き
                public double GScSRFLG1;

                //拡張設定:補剛材切欠き
                public double GScSRWEB2;

                //拡張設定:補剛材切欠き
                public double GScSRFLG2;

                /// <summary>
                /// Lower scallop object of the GScSR stiffener group, which comes after the four
                /// GScSR numeric lengths. Like every other BuildScallop field here, it gets a new
                /// instance in both the constructor and Copy.
                /// </summary>
                public BuildMethods.BuildScallop GScSRDn;
                /// <summary>
                /// Middle scallop object of the GScSR group. Construction and copying match its
                /// lower and upper siblings.
                /// </summary>
                public BuildMethods.BuildScallop GScSRMd;
                /// <summary>
                /// Upper scallop object of the GScSR group. It is the last trio member before the
                /// single BpSc field, and Copy rebuilds it just before BpSc.
                /// </summary>
                public BuildMethods.BuildScallop GScSRUp;

                //拡張設定:切欠き部のRギャップを設けP方向を考慮した寸法
                public BuildMethods.BuildScallop BpSc;

                /// <summary>
                /// Gives each field a starting value in declaration order, so new BuildFrame()
                /// alone yields a complete parameter set. Enum fields get a named member, and
                /// numeric fields get a literal in the units the field comments give, such as
                /// millimetres or degrees. The two string fields get fixed text. Each of the 16
                /// BuildScallop fields gets its own new BuildScallop(), which Copy later reads
                /// through a ref. Integer literals such as 25 assigned to double fields are
                /// converted implicitly, so JEleEdge = 25 stores 25.0. A field added to the class
                /// must also be set here, or it keeps its type's default.
                /// </summary>
                public BuildFrame()
                {
                    // 拡張設定：構面
                    XYName = Enums.BuildFrame.XYName.XY;

                    // 拡張設定：構台橋脚線
                    StanzaStr = Enums.BuildFrame.StanzaStr.One;

                    // 拡張設定：柱継手
                    BHFit = Enums.BuildFrame.BHFit.LF;

                    // 拡張設定：梁継手
                    BWFit = Enums.BuildFrame.BWFit.DN;

                    // 拡張設定：梁継手(SRC)
                    BSFit = Enums.BuildFrame.BSFit.UP;

                    // 拡張設定：梁継手自動挿入
                    BzFitAuto = Enums.BuildFrame.BzFitAuto.ON;

                    // 拡張設定：柱改梁継手位置
                    Joint = Enums.BuildFrame.Joint.DN;

                    // 拡張設定：部材長自動調整方法
                    BFLength = Enums.BuildFrame.BFLength.ObservationalPoint;

                    // 拡張設定：部材長オートずらし量
                    BFLenAdjust = 3;

                    // 拡張設定：フィラープレートON/OFF
                    JFiller = Enums.BuildFrame.JFiller.ON_Filler;

                    // 拡張設定：フィラープレート挿入境界値
                    JFillerLimit = 2.0;

                    // 拡張設定：フィラープレート挿入時ガセットのびる
                    JFillerAddN = Enums.BuildFrame.JFillerAddN.ON;

                    // 拡張設定：フィラープレート継手長表示形式
                    JFillerFormat = string.Empty;

                    // 拡張設定：桁継手のガセットをべたべたにする
                    JGussetAddN = Enums.BuildFrame.JGussetAddN.OFF;

                    // 拡張設定：高力ボルト孔符号
                    JGalSymbol = "M";

                    // 拡張設定：高力ボルト継手メッキ
                    JGalStyle = Enums.BuildFrame.JGalStyle.OFF;

                    // 拡張設定：梁端縁あき
                    JEleEdge = 25;

                    // 拡張設定：柱贅肉の位置基準
                    GJCBasis = Enums.BuildFrame.GJCBasis.Core;

                    // 拡張設定：梁贅肉の位置基準
                    GJGBasis = Enums.BuildFrame.GJGBasis.Core;

                    // 拡張設定：梁ねじ付ピース基準
                    BWHncBasis = Enums.BuildFrame.BWHncBasis.Edge;

                    // 拡張設定：ピース部材長基準
                    PinLenPos = Enums.BuildFrame.PinLenPos.DownColDia;

                    // 拡張設定：梁ウェブクリップ挿入
                    BWHncPL = Enums.BuildFrame.BWHncPL.Pattern;

                    // The right-side clip uses the same enum type as BWHncPL and starts at
                    // Pattern, matching BWHncPL. The left side just below starts at Plate, so a
                    // fresh object has sides that differ, and code reading them must not assume
                    // the two sides agree.
                    BWHncPLRH = Enums.BuildFrame.BWHncPL.Pattern;

                    // The left-side clip defaults to Plate, not Pattern. With the defaults only
                    // this one of the three BWHncPL fields differs, which is the case to check
                    // when behaviour that depends on the side is changed.
                    BWHncPLBH = Enums.BuildFrame.BWHncPL.Plate;

                    // 拡張設定：梁ウェブクリップ段数
                    BWHncTriang = 30;

                    // 拡張設定：梁ウェブクリップ挿入リーマ位置
                    BWHnc2PL = 30;

                    // 拡張設定：ディスカラッププレート挿入最小板厚（以下）
                    HncDisThick = 16;

                    // ディスカラップの作成必須側
                    HncDisDn = 0.4;

                    // ディスカラップの作成必須側
                    HncDisUp = 0.3;

                    // クリップ寸法
                    BWHnc = 0;

                    // 拡張設定：スプライスプレート位置出し基準
                    SGJLength = Enums.BuildFrame.SGJLength.Real;

                    // 拡張設定：スプライスプレート製作長さ基準
                    SGJPos = Enums.BuildFrame.SGJPos.Top;

                    // 拡張設定：スプライスプレート位置出し基準線
                    SBLine = Enums.BuildFrame.SBLine.Girder;

                    // 拡張設定：構台梁継手
                    CRGPos = Enums.BuildFrame.CRGPos.Column;

                    // 拡張設定：転倒防止梁作成位置
                    SBJTumble = Enums.BuildFrame.SBJTumble.TumbleBeam;

                    // 拡張設定：梁フランジ切り欠き
                    BPFLGCut = Enums.BuildFrame.BPFLGCut.PLThick;

                    // 拡張設定：梁フランジ切り欠き基準上からの距離
                    BPFLGCutSpan = 0.0;

                    // 拡張設定：梁塗装切り欠き
                    BBFShape = Enums.BuildFrame.BBFShape.Nomal;

                    // 拡張設定：柱・梁、スプライスプレート切り欠き
                    SCWShape = Enums.BuildFrame.SCWShape.Nomal;

                    // The preceding comment covers the column, beam and splice-plate cutouts
                    // together. SCWShape, SGWShape, SPFShape and SPWShape each start at Nomal of
                    // their own enum. Because the enums are distinct types, the values cannot be
                    // assigned to one another without a cast.
                    SGWShape = Enums.BuildFrame.SGWShape.Nomal;

                    // The splice flange cutout starts at Nomal of Enums.BuildFrame.SPFShape, in
                    // line with the other shape fields in this block.
                    SPFShape = Enums.BuildFrame.SPFShape.Nomal;

                    // The splice web cutout starts at Nomal of Enums.BuildFrame.SPWShape. CGWShape
                    // below follows the same default under its own heading.
                    SPWShape = Enums.BuildFrame.SPWShape.Nomal;

                    // 拡張設定：構台梁切り欠き
                    CGWShape = Enums.BuildFrame.CGWShape.Nomal;

                    // 拡張設定：ブレース・間柱間隔
                    BRSpace = 100;

                    // 拡張設定：ブレース角度指定
                    BRAngle = Enums.BuildFrame.BRAngle.Gusset;

                    // 拡張設定：プレース間隔
                    PRSpace = 100;

                    // 拡張設定：プレース角度指定
                    PRAngle = Enums.BuildFrame.PRAngle.Gst;

                    // 拡張設定：フランジ継手作成を決める余裕寸法(mm)
                    F2JLimit = 110.0;

                    // 拡張設定：端部フランジ継手作成基準
                    F2JBasis = Enums.BuildFrame.F2JBasis.WebFace;

                    // 拡張設定：梁ガセット余長
                    GBWeldSpan = 0;

                    // 拡張設定：母材位置PL作成境界値(mm)
                    PLNPLLimit = 30;

                    // 拡張設定：母材位置PL材料
                    PLNPLZai = Enums.BuildFrame.PLNPLZai.Type1;

                    // 拡張設定：構台材ジョイント中継PL
                    PLNPLT = Enums.BuildFrame.PLNPLT.Type2;

                    // 拡張設定：H形鋼作成位置
                    SRGstPos = Enums.BuildFrame.SRGstPos.Type1;

                    // 拡張設定：間柱等の作成方法
                    FilArrange = Enums.BuildFrame.FilArrange.Span;

                    // 拡張設定：間柱等の分割数
                    FilDivNum = 0;

                    // 拡張設定：間柱等の間隔
                    FilSpan = 2000;

                    // 拡張設定：間柱等の最小ピッチ
                    FilMinPitch = 500;

                    // 拡張設定：母材位置ずらし判定角度
                    GHAngLimit = 5.0;

                    // 拡張設定：集約線の図心位置判定値
                    GosaMainParts = 0.1;

                    // 拡張設定：集約線の角度判定値
                    GosaMainAngle = 0.01;

                    // 拡張設定：部材仮止めボルト作成
                    DummyCon = Enums.BuildFrame.DummyCon.OFF;

                    // 拡張設定：ボルトのピッチの向きの基準
                    GJBoltStyle = Enums.BuildFrame.GJBoltStyle.Vertical;

                    // 拡張設定：ボルトのピッチ基準
                    GJBolt = Enums.BuildFrame.GJBolt.Vertical;

                    // 拡張設定：ボルト間隔の基準
                    GJBoltPitch = Enums.BuildFrame.GJBoltPitch.Vertical;

                    // 拡張設定：スカラップのL型に対する作成方法
                    GPCut = Enums.BuildFrame.GPCut.Both;

                    // 拡張設定：梁・スプライスプレート内スカラップ間隔
                    GPCutSpace = 10;

                    // 拡張設定：高さ-スカラップ無し
                    GPCutLimitUp = 9999;

                    // 拡張設定：天端より←高さ以下
                    GPCutLimitDn = 30;

                    // 拡張設定：←天端より←高さ以上
                    GPCutLimitSup = 50;

                    // 拡張設定：幅スカラップ判定値
                    GPceSpcWide = 0;

                    // 拡張設定：孔中心と端部距離
                    BJStyle = 0;

                    // 拡張設定：梁ガセット干渉防止孔の基準
                    BJULimitBase = Enums.BuildFrame.BJULimitBase.Gst;

                    // 拡張設定：梁ガセットの干渉防止孔：作成される取付けガセット高さ
                    BJULimit = 100;

                    // 拡張設定：梁ガセットの干渉防止孔：半孔1段、2段の境界のガセット高さ(mm)
                    BJUHeight = 10;

                    // 拡張設定：梁ガセットの干渉防止孔：孔間隔(mm)
                    BJUSpace = 1;

                    // 拡張設定：梁急勾配の腹部間隔
                    GGapLimit = 30;

                    // 拡張設定：フランジ厚削り判定値
                    DflLimit = 0;

                    // 拡張設定：フランジ厚削り位置
                    DflPos = Enums.BuildFrame.DflPos.Narrow;

                    // 拡張設定：フランジ厚調整
                    DOffset = 0;

                    // 拡張設定：梁の記号の出力
                    GJUpMarkSg = Enums.BuildFrame.GJUpMarkSg.Triangle;

                    // 拡張設定：梁記号の隅肉切欠き
                    GJUpMark = Enums.BuildFrame.GJUpMark.None;

                    // 拡張設定：梁記号の切欠き寸法
                    GJUpCut = 0;

                    // 拡張設定：梁補助記号の出力
                    GJUpMarkSub = Enums.BuildFrame.GJUpMarkSub.None;

                    // 拡張設定：梁記号の切欠き寸法
                    GJUpCutSub = 0;

                    // 拡張設定：スプライス鉄骨フランジぼち落とし位置
                    GESpFLG1 = 150.0;

                    // 拡張設定：中間鉄骨フランジぼち落とし位置
                    GESpFLG2 = 201.0;

                    // 拡張設定：基点下側Pl複数継手図示間隔
                    GESpDn = 5.0;

                    // 拡張設定：基点上側Pl複数継手図示間隔
                    GESpMd = 5.0;

                    // 拡張設定：基点上Plが橋脚延長上にある継手図示間隔
                    GESpUp = 5.0;

                    // 拡張設定：梁・スプライスプレート隅肉間隔上
                    GUpSpace = 1;

                    // 拡張設定：梁・スプライスプレート隅肉間隔下
                    GDnSpace = 1;

                    // 梁・スプライス隅肉コーナー丸み上
                    GUpCornerR = 10;

                    // 梁・スプライス隅肉コーナー丸み下
                    GDnCornerR = 10;

                    // 天端コーナー丸み
                    GTopCornerR = 5;

                    // 拡張設定：腹部切欠き部の長さ
                    WScWEB = 300;

                    // 拡張設定：フランジ切欠き部の長さ
                    WScFLG = 150;

                    // 拡張設定：切欠き下側スタイル
                    WScDn = Enums.BuildFrame.ScallopWebKind.ArcArc2;

                    // 切欠き下側直線部のアール
                    WScDnDia1 = 10;

                    // 切欠き下側斜め部のアール
                    WScDnDia2 = 35;

                    // 拡張設定：溶融亜鉛メッキ時の切欠き下側スタイル
                    WScDnGal = Enums.BuildFrame.GalleryWebKind.ArcArc;

                    // 溶融亜鉛直線部のアール
                    WScDnDia1Gal = 0;

                    // 溶融亜鉛斜め部のアール
                    WScDnDia2Gal = 0;

                    // 溶融亜鉛アール
                    WScDnDiaGal = 0;

                    // 溶融亜鉛切欠きスペース
                    WScDnSpcGal = 0;

                    // 拡張設定：下フランジの切欠きの形状
                    WScDnShapGal = Enums.BuildFrame.WScShapGal.NonScallop;

                    // 拡張設定：切欠き上側スタイル
                    WScUp = Enums.BuildFrame.ScallopWebKind.ArcArc2;

                    // 切欠き上側直線部のアール
                    WScUpDia1 = 10;

                    // 切欠き上側斜め部のアール
                    WScUpDia2 = 35;

                    // 拡張設定：溶融亜鉛メッキ時の切欠き上側スタイル
                    WScUpGal = Enums.BuildFrame.GalleryWebKind.ArcArc;

                    // 溶融亜鉛直線部のアール
                    WScUpDia1Gal = 0;

                    // 溶融亜鉛斜め部のアール
                    WScUpDia2Gal = 0;

                    // 溶融亜鉛アール
                    WScUpDiaGal = 0;

                    // 溶融亜鉛切欠きスペース
                    WScUpSpcGal = 0;

                    // 拡張設定：上フランジの切欠きの形状
                    WScUpShapGal = Enums.BuildFrame.WScShapGal.NonScallop;

                    // 拡張設定：フランジ端部のスロープ切欠き角度
                    WScAngle = 35;

                    // 拡張設定：鉄骨の腹部切欠き部の長さ
                    WGScWEB = 300;

                    // 拡張設定：鉄骨のフランジ切欠き部の長さ
                    WGScFLG = 150;

                    // 拡張設定：鉄骨切欠きスタイル
                    WGScDn = Enums.BuildFrame.ScallopWebKind.ArcArc2;

                    // 切欠き下側直線部のアール
                    WGScDnDia1 = 10;

                    // 切欠き下側斜め部のアール
                    WGScDnDia2 = 35;

                    // 拡張設定：鉄骨切欠きスタイル
                    WGScUp = Enums.BuildFrame.ScallopWebKind.ArcArc2;

                    // 切欠き上側直線部のアール
                    WGScUpDia1 = 10;

                    // 切欠き上側斜め部のアール
                    WGScUpDia2 = 35;

                    // 拡張設定：フランジ端部のスロープ切欠き角度
                    WGScAngle = 35;

                    // 拡張設定：鉄骨下フランジの内側の切欠きの形状
                    WIScDn = Enums.BuildFrame.WISc.NonScallop;

                    // 切欠き直線部のアール
                    WIScDnDia1 = 10;

                    // 切欠き斜め部のアール
                    WIScDnDia2 = 35;

                    // フランジ端部のスロープ切欠き角度
                    WIScAngle = 35;

                    // 拡張設定：柱納まり調整幅
                    WScNonCtW = 0;

                    // 拡張設定：柱納まり調整高さ
                    WScNonCtH = 0;

                    // 拡張設定：手違い防止切欠きの基準間隔
                    WScSpan = 100;

                    // 拡張設定：手違い防止切欠きの非対象部の間隔
                    WScNonSpan = 35;

                    // 拡張設定：面外座屈防止切欠の1段目
                    CGScWEB1 = 200.0;

                    // 拡張設定：面外座屈防止切欠の1段目
                    CGScFLG1 = 100.0;

                    // 拡張設定：面外座屈防止切欠の1段目
                    CGScWEB2 = 200.0;

                    // 拡張設定：面外座屈防止切欠の1段目
                    CGScFLG2 = 100.0;

                    // 拡張設定：構台梁の回し部長さ下側
                    CGScDn = new BuildMethods.BuildScallop();

                    // 拡張設定：構台梁の回し部長さ中間
                    CGScMd = new BuildMethods.BuildScallop();

                    // 拡張設定：構台梁の回し部長さ上側
                    CGScUp = new BuildMethods.BuildScallop();

                    // 拡張設定：面外座屈防止切欠の2段目
                    CGScBHWEB1 = 200.0;

                    // 拡張設定：面外座屈防止切欠の2段目
                    CGScBHFLG1 = 100.0;

                    // 拡張設定：面外座屈防止切欠の2段目
                    CGScBHWEB2 = 200.0;

                    // 拡張設定：面外座屈防止切欠のフランジ切り返し
                    CGScBHFLG2 = 100.0;

                    // ピースの両端の面外座屈防止切欠（通常のH形鋼）
                    CGScBHDn = new BuildMethods.BuildScallop();

                    // ピースの両端の面外座屈防止切欠（通常のH形鋼）
                    CGScBHMd = new BuildMethods.BuildScallop();

                    // ピースの両端の面外座屈防止切欠（通常のH形鋼）
                    CGScBHUp = new BuildMethods.BuildScallop();

                    // 拡張設定：鉄骨母材に付く切欠きの寸法
                    GScWEB1 = 200.0;
                    // Flange length paired with GScWEB1. Across the CGSc, CGScBH, GSc, GScBH and
                    // GScSR groups, each WEB field starts at 200.0 and each FLG field at 100.0, so
                    // the flange figure starts at half the web figure: 200.0 / 2 = 100.0.
                    GScFLG1 = 100.0;

                    // 拡張設定：スプライスプレートに付く切欠きの寸法
                    GScWEB2 = 200.0;
                    // Second flange length of the GSc group, paired with GScWEB2. It repeats the
                    // 200.0 to 100.0 web-to-flange default of the first pair, so pair 1 and pair 2
                    // start identical and differ only once a user changes them.
                    GScFLG2 = 100.0;

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScDn = new BuildMethods.BuildScallop();

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScMd = new BuildMethods.BuildScallop();

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScUp = new BuildMethods.BuildScallop();

                    // 拡張設定：使用鋼材
                    GScSize = Enums.Build.ScallopMaterial.OFF;

                    // 拡張設定：母材寸法からの切欠きの余裕寸法
                    GScCRPlus = 0;

                    // 拡張設定：鉄骨母材に付く切欠きの寸法
                    GScBHWEB1 = 200.0;
                    // Flange length paired with GScBHWEB1, defaulting to 100.0 against that
                    // field's 200.0, in line with the other groups.
                    GScBHFLG1 = 100.0;

                    // 拡張設定：スプライスプレートに付く切欠きの寸法
                    GScBHWEB2 = 200.0;
                    // Second flange length of the GScBH group. It starts at 100.0 beside
                    // GScBHWEB2's 200.0, mirroring the first pair.
                    GScBHFLG2 = 100.0;

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScBHDn = new BuildMethods.BuildScallop();

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScBHMd = new BuildMethods.BuildScallop();

                    // 拡張設定：【鉄骨母材に付く切欠きの寸法】
                    GScBHUp = new BuildMethods.BuildScallop();

                    // 拡張設定：母材突合せ継手と補剛材の切欠きの長さ
                    GScSRWEB1 = 200.0;
                    // Flange length for the GScSR stiffener group, paired with GScSRWEB1 and
                    // defaulting to half of it: 100.0 against 200.0.
                    GScSRFLG1 = 100.0;

                    // 拡張設定：スプライスプレート補剛材の切欠きの長さ
                    GScSRWEB2 = 200.0;
                    // Second flange length of the GScSR group. It completes the four GScSR numbers
                    // set before the GScSR scallop trio is created.
                    GScSRFLG2 = 100.0;

                    // 拡張設定：尺を構造材に付ける場合の鉄骨母材切欠き
                    GScSRDn = new BuildMethods.BuildScallop();

                    // 拡張設定：尺を構造材に付ける場合の鉄骨母材切欠き
                    GScSRMd = new BuildMethods.BuildScallop();

                    // 拡張設定：尺を構造材に付ける場合の鉄骨母材切欠き
                    GScSRUp = new BuildMethods.BuildScallop();

                    // BpSc is the last field set and receives its own BuildScallop. Copy's final
                    // line builds a new object from this field, so it must be created here along
                    // with the trios.
                    BpSc = new BuildMethods.BuildScallop();
                }
                /// <summary>
                /// Writes this object's settings into robjItem one field at a time, in declaration
                /// order. Data flows from this to the argument, so a.Copy(ref b) makes b match a.
                /// robjItem must already exist: the first assignment dereferences it, so a null
                /// target throws before anything is written. The method never reassigns robjItem,
                /// so the caller's variable still refers to the same object afterwards. If
                /// something throws partway, such as a BuildScallop constructor, the fields before
                /// that point are already updated and the later ones keep their old values.
                /// </summary>
                public void Copy(ref BuildFrame robjItem)
                {
                    //拡張設定:構面
                    robjItem.XYName = this.XYName;

                    //拡張設定:構台橋脚線
                    robjItem.StanzaStr = this.StanzaStr;

                    //拡張設定:柱継手
                    robjItem.BHFit = this.BHFit;

                    //拡張設定:梁継手
                    robjItem.BWFit = this.BWFit;

                    //拡張設定:梁継手(SRC用)
                    robjItem.BSFit = this.BSFit;

                    //拡張設定:梁継手位置自動挿入
                    robjItem.BzFitAuto = this.BzFitAuto;

                    //拡張設定:柱・梁継手位置
                    robjItem.Joint = this.Joint;

                    //拡張設定:部材長自動調整方法
                    robjItem.BFLength = this.BFLength;

                    //拡張設定:部材長オートずらし量(mm)
                    robjItem.BFLenAdjust = this.BFLenAdjust;

                    //拡張設定:フィラープレートON/OFF
                    robjItem.JFiller = this.JFiller;

                    //拡張設定:フィラープレート挿入境界値
                    robjItem.JFillerLimit = this.JFillerLimit;

                    //拡張設定:フィラーブレート挿入時ガセット延伸
                    robjItem.JFillerAddN = this.JFillerAddN;

                    //拡張設定:フィラープレート継手長表示形式
                    robjItem.JFillerFormat = this.JFillerFormat;

                    //拡張設定:ガセット継手の贅肉
                    robjItem.JGussetAddN = this.JGussetAddN;

                    //拡張設定:高力ボルト孔符号
                    robjItem.JGalSymbol = this.JGalSymbol;

                    //拡張設定:高力ボルト継手メッキ溶融
                    robjItem.JGalStyle = this.JGalStyle;

                    //拡張設定:梁端縁あき
                    robjItem.JEleEdge = this.JEleEdge;

                    //拡張設定:柱ガセットの流用基点
                    robjItem.GJCBasis = this.GJCBasis;

                    //拡張設定:梁ガセットの流用基点
                    robjItem.GJGBasis = this.GJGBasis;

                    //拡張設定:梁ウェブクリップ取り付け位置
                    robjItem.BWHncBasis = this.BWHncBasis;

                    //拡張設定:ピース継手の長さ内訳
                    robjItem.PinLenPos = this.PinLenPos;

                    //拡張設定:梁ウェブクリップ挿入
                    robjItem.BWHncPL = this.BWHncPL;

                    //拡張設定:梁ウェブクリップ(右)
                    robjItem.BWHncPLRH = this.BWHncPLRH;

                    //拡張設定:梁ウェブクリップ(左)
                    robjItem.BWHncPLBH = this.BWHncPLBH;

                    //拡張設定:梁ウェブクリップ段数
                    robjItem.BWHncTriang = this.BWHncTriang;

                    //拡張設定:梁ウェブクリップリーマする段数
                    robjItem.BWHnc2PL = this.BWHnc2PL;

                    //拡張設定:ディスカラッププレート作成最小板厚（以下）
                    robjItem.HncDisThick = this.HncDisThick;

                    //拡張設定:ディスカラップの作成必須側
                    robjItem.HncDisDn = this.HncDisDn;

                    //作成必須側(mm)
                    robjItem.HncDisUp = this.HncDisUp;

                    //クリップ寸法
                    robjItem.BWHnc = this.BWHnc;

                    //拡張設定:柱スプライスプレート短い方の寸法
                    robjItem.SGJLength = this.SGJLength;

                    //拡張設定:柱スプライスプレート長さ基準
                    robjItem.SGJPos = this.SGJPos;

                    //拡張設定:柱スプライスプレート位置出し基準線
                    robjItem.SBLine = this.SBLine;

                    //拡張設定:構台梁継手付加
                    robjItem.CRGPos = this.CRGPos;

                    //拡張設定:転倒防止梁作成位置
                    robjItem.SBJTumble = this.SBJTumble;

                    //拡張設定:梁フランジ切り欠き基準
                    robjItem.BPFLGCut = this.BPFLGCut;

                    //拡張設定:梁フランジ切り欠き基準上からの距離
                    robjItem.BPFLGCutSpan = this.BPFLGCutSpan;

                    //拡張設定:梁塗装切り欠き
                    robjItem.BBFShape = this.BBFShape;

                    //拡張設定:柱ウェブ切り欠き
                    robjItem.SCWShape = this.SCWShape;

                    //拡張設定:梁ウェブ切り欠き
                    robjItem.SGWShape = this.SGWShape;

                    //拡張設定:スプライスフランジ切り欠き
                    robjItem.SPFShape = this.SPFShape;

                    //拡張設定:スプライスウェブ切り欠き
                    robjItem.SPWShape = this.SPWShape;

                    //拡張設定:構台梁ウェブ切り欠き
                    robjItem.CGWShape = this.CGWShape;

                    //拡張設定:ブレース・間柱間隔(mm)
                    robjItem.BRSpace = this.BRSpace;

                    //拡張設定:ブレース角度指定
                    robjItem.BRAngle = this.BRAngle;

                    //拡張設定:プレース間隔(mm)
                    robjItem.PRSpace = this.PRSpace;

                    //拡張設定:プレース角度指定
                    robjItem.PRAngle = this.PRAngle;

                    //拡張設定:フランジ継手作成を決める余裕寸法(mm)
                    robjItem.F2JLimit = this.F2JLimit;

                    //拡張設定:端部フランジ継手作成基準
                    robjItem.F2JBasis = this.F2JBasis;

                    //拡張設定:梁ガセット溶接余長
                    robjItem.GBWeldSpan = this.GBWeldSpan;

                    //拡張設定:母材位置PL作成境界値(mm以上)
                    robjItem.PLNPLLimit = this.PLNPLLimit;

                    //拡張設定:母材位置PL材料
                    robjItem.PLNPLZai = this.PLNPLZai;

                    //拡張設定:構台材ジョイント中継PL材料
                    robjItem.PLNPLT = this.PLNPLT;

                    //拡張設定:構台梁支承類を取り付ける構造材
                    robjItem.SRGstPos = this.SRGstPos;

                    //拡張設定:間柱等の配置方法
                    robjItem.FilArrange = this.FilArrange;

                    //拡張設定:間柱等の分割数
                    robjItem.FilDivNum = this.FilDivNum;

                    //拡張設定:間柱等の間隔
                    robjItem.FilSpan = this.FilSpan;

                    //拡張設定:間柱等の最小ピッチ
                    robjItem.FilMinPitch = this.FilMinPitch;

                    //拡張設定:母材の角度判定値(°)
                    robjItem.GHAngLimit = this.GHAngLimit;

                    //拡張設定:集約線の図心位置判定値
                    robjItem.GosaMainParts = this.GosaMainParts;

                    //拡張設定:集約線の角度判定値
                    robjItem.GosaMainAngle = this.GosaMainAngle;

                    //拡張設定:部材仮止めボルト作成
                    robjItem.DummyCon = this.DummyCon;

                    //拡張設定:ボルトのピッチの向きの基準
                    robjItem.GJBoltStyle = this.GJBoltStyle;

                    //拡張設定:ボルトのピッチ基準
                    robjItem.GJBolt = this.GJBolt;

                    //拡張設定:ボルト間隔の基準
                    robjItem.GJBoltPitch = this.GJBoltPitch;

                    //拡張設定:スカラップのL型に対する作成方法
                    robjItem.GPCut = this.GPCut;

                    //拡張設定:梁・スプライスプレート内スカラップ間隔(mm)
                    robjItem.GPCutSpace = this.GPCutSpace;

                    //拡張設定:高さ-スカラップ無し
                    robjItem.GPCutLimitUp = this.GPCutLimitUp;

                    //拡張設定:天端より←高さ以下
                    robjItem.GPCutLimitDn = this.GPCutLimitDn;

                    //拡張設定:←天端より←高さ以上
                    robjItem.GPCutLimitSup = this.GPCutLimitSup;

                    //拡張設定:幅スカラップ判定値
                    robjItem.GPceSpcWide = this.GPceSpcWide;

                    //孔中心と端部距離
                    robjItem.BJStyle = this.BJStyle;

                    //拡張設定:梁ガセットの干渉防止孔の基準
                    robjItem.BJULimitBase = this.BJULimitBase;

                    //拡張設定:梁ガセットの干渉防止孔：作成される取付けガセット高さ(mm)
                    robjItem.BJULimit = this.BJULimit;

                    //拡張設定:梁ガセットの干渉防止孔：半孔1段、2段の境界のガセット高さ(mm)
                    robjItem.BJUHeight = this.BJUHeight;

                    //拡張設定:梁ガセットの干渉防止孔：孔間隔(mm)
                    robjItem.BJUSpace = this.BJUSpace;

                    //拡張設定:梁ガセットボルト挿入を見る判定値
                    robjItem.GGapLimit = this.GGapLimit;

                    //拡張設定:フランジ厚削り判定値
                    robjItem.DflLimit = this.DflLimit;

                    //拡張設定:フランジ厚削り位置
                    robjItem.DflPos = this.DflPos;

                    //拡張設定:フランジ厚調整
                    robjItem.DOffset = this.DOffset;

                    //拡張設定:梁の記号の出力
                    robjItem.GJUpMarkSg = this.GJUpMarkSg;

                    //拡張設定:梁記号の隅肉切欠き
                    robjItem.GJUpMark = this.GJUpMark;

                    //拡張設定:梁記号の切欠き寸法
                    robjItem.GJUpCut = this.GJUpCut;

                    //拡張設定:梁補助記号の出力
                    robjItem.GJUpMarkSub = this.GJUpMarkSub;

                    //拡張設定:梁記号の切欠き寸法
                    robjItem.GJUpCutSub = this.GJUpCutSub;

                    //拡張設定:スプライス鉄骨フランジぼち落とし位置
                    robjItem.GESpFLG1 = this.GESpFLG1;

                    //拡張設定:中間鉄骨フランジぼち落とし位置
                    robjItem.GESpFLG2 = this.GESpFLG2;

                    //拡張設定:基点下側Pl複数継手図示間隔
                    robjItem.GESpDn = this.GESpDn;

                    //拡張設定:基点上側Pl複数継手図示間隔
                    robjItem.GESpMd = this.GESpMd;

                    //拡張設定:基点上Plが橋脚延長上にある継手図示間隔
                    robjItem.GESpUp = this.GESpUp;

                    //拡張設定:梁・スプライスプレート隅肉間隔上
                    robjItem.GUpSpace = this.GUpSpace;

                    //拡張設定:梁・スプライスプレート隅肉間隔下
                    robjItem.GDnSpace = this.GDnSpace;

                    //梁・スプライス隅肉コーナー丸み上
                    robjItem.GUpCornerR = this.GUpCornerR;

                    //梁・スプライス隅肉コーナー丸み下
                    robjItem.GDnCornerR = this.GDnCornerR;

                    //天端コーナー丸み
                    robjItem.GTopCornerR = this.GTopCornerR;

                    //拡張設定:柱腹部の直線切欠き部の長さ
                    robjItem.WScWEB = this.WScWEB;

                    //拡張設定:柱フランジの直線切欠き部の長さ
                    robjItem.WScFLG = this.WScFLG;

                    //拡張設定:柱切欠き下の形状
                    robjItem.WScDn = this.WScDn;

                    //拡張設定:腹部切欠きの直線と斜め部のアール半径
                    robjItem.WScDnDia1 = this.WScDnDia1;

                    //拡張設定:柱切欠きの斜め部のアール半径
                    robjItem.WScDnDia2 = this.WScDnDia2;

                    //拡張設定:溶融亜鉛メッキを行う場合の柱切欠き下の形状
                    robjItem.WScDnGal = this.WScDnGal;

                    //拡張設定:溶融亜鉛メッキを行う場合の腹部切欠きの直線と斜め部のアール半径
                    robjItem.WScDnDia1Gal = this.WScDnDia1Gal;

                    //拡張設定:溶融亜鉛メッキを行う場合の柱切欠きの斜め部のアール半径
                    robjItem.WScDnDia2Gal = this.WScDnDia2Gal;

                    //拡張設定:切欠き部のアール半径
                    robjItem.WScDnDiaGal = this.WScDnDiaGal;

                    //拡張設定:切欠き部のアールの合間のスペース
                    robjItem.WScDnSpcGal = this.WScDnSpcGal;

                    //拡張設定:下フランジの切欠きの形状
                    robjItem.WScDnShapGal = this.WScDnShapGal;

                    //拡張設定:柱切欠き上の形状
                    robjItem.WScUp = this.WScUp;

                    //拡張設定:腹部切欠きの直線と斜め部のアール半径
                    robjItem.WScUpDia1 = this.WScUpDia1;

                    //拡張設定:柱切欠きの斜め部のアール半径
                    robjItem.WScUpDia2 = this.WScUpDia2;

                    //拡張設定:溶融亜鉛メッキを行う場合の柱切欠き上の形状
                    robjItem.WScUpGal = this.WScUpGal;

                    //拡張設定:溶融亜鉛メッキを行う場合の腹部切欠きの直線と斜め部のアール半径
                    robjItem.WScUpDia1Gal = this.WScUpDia1Gal;

                    //拡張設定:溶融亜鉛メッキを行う場合の柱切欠きの斜め部のアール半径
                    robjItem.WScUpDia2Gal = this.WScUpDia2Gal;

                    //拡張設定:切欠き部のアール半径
                    robjItem.WScUpDiaGal = this.WScUpDiaGal;

                    //拡張設定:切欠き部のアールの合間のスペース
                    robjItem.WScUpSpcGal = this.WScUpSpcGal;

                    //拡張設定:上フランジの切欠きの形状
                    robjItem.WScUpShapGal = this.WScUpShapGal;

                    //拡張設定:フランジ天端でウエブ切欠きを削る角度(°)
                    robjItem.WScAngle = this.WScAngle;

                    //拡張設定:鉄骨ウェブの直線切欠き部の長さ
                    robjItem.WGScWEB = this.WGScWEB;

                    //拡張設定:鉄骨フランジの直線切欠き部の長さ
                    robjItem.WGScFLG = this.WGScFLG;

                    //拡張設定:鉄骨下側の切欠き形状
                    robjItem.WGScDn = this.WGScDn;

                    //拡張設定:腹部切欠きの直線と斜め部のアール
                    robjItem.WGScDnDia1 = this.WGScDnDia1;

                    //拡張設定:鉄骨切欠きの斜め部のアール半径
                    robjItem.WGScDnDia2 = this.WGScDnDia2;

                    //拡張設定:鉄骨上側の切欠き形状
                    robjItem.WGScUp = this.WGScUp;

                    //拡張設定:腹部切欠きの直線と斜め部のアール
                    robjItem.WGScUpDia1 = this.WGScUpDia1;

                    //拡張設定:鉄骨切欠きの斜め部のアール半径
                    robjItem.WGScUpDia2 = this.WGScUpDia2;

                    //拡張設定:フランジ天端でウエブ切欠きを削る角度(°)
                    robjItem.WGScAngle = this.WGScAngle;

                    //拡張設定:下フランジの内側の切欠き形状
                    robjItem.WIScDn = this.WIScDn;

                    //拡張設定:腹部切欠きの直線と斜め部のアール
                    robjItem.WIScDnDia1 = this.WIScDnDia1;

                    //拡張設定:下フランジの内側切欠きの斜め部のアール半径
                    robjItem.WIScDnDia2 = this.WIScDnDia2;

                    //拡張設定:下フランジの内側切欠きの角度
                    robjItem.WIScAngle = this.WIScAngle;

                    //拡張設定:柱納まり基準考慮-柱幅調整
                    robjItem.WScNonCtW = this.WScNonCtW;

                    //拡張設定:柱納まり基準考慮-専用柱階高調整
                    robjItem.WScNonCtH = this.WScNonCtH;

                    //拡張設定:手違い防止ボルトフューズ継手-ボルト間隔
                    robjItem.WScSpan = this.WScSpan;

                    //拡張設定:手違い防止ボルトフューズ継手-非対象性ボルト間隔
                    robjItem.WScNonSpan = this.WScNonSpan;

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.CGScWEB1 = this.CGScWEB1;

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.CGScFLG1 = this.CGScFLG1;

                    //拡張設定:スプライスプレートの面外座屈切欠き
                    robjItem.CGScWEB2 = this.CGScWEB2;

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.CGScFLG2 = this.CGScFLG2;

                    // The target does not get this field's reference. It gets a new BuildScallop
                    // from the constructor that takes a ref to the source field. ref needs an
                    // assignable variable, which is why the field itself is passed and not a copy
                    // of it. After this line robjItem.CGScDn and this.CGScDn are different
                    // objects, whereas a plain assignment would leave both instances holding the
                    // same one.
                    robjItem.CGScDn = new BuildMethods.BuildScallop(ref this.CGScDn);

                    // Same rebuild for the middle CGSc member. Each line uses the matching source
                    // field, which keeps lower, middle and upper in the same place in both
                    // objects.
                    robjItem.CGScMd = new BuildMethods.BuildScallop(ref this.CGScMd);

                    // Rebuilds the upper CGSc member, which finishes this trio before the CGScBH
                    // numeric lengths are copied.
                    robjItem.CGScUp = new BuildMethods.BuildScallop(ref this.CGScUp);

                    //拡張設定:梁端部補剛切欠き
                    robjItem.CGScBHWEB1 = this.CGScBHWEB1;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.CGScBHFLG1 = this.CGScBHFLG1;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.CGScBHWEB2 = this.CGScBHWEB2;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.CGScBHFLG2 = this.CGScBHFLG2;

                    // Lower CGScBH object, rebuilt from this.CGScBHDn through the ref constructor
                    // in the same way as the CGSc trio. The numeric CGScBH lengths above it move
                    // by plain assignment.
                    robjItem.CGScBHDn = new BuildMethods.BuildScallop(ref this.CGScBHDn);

                    // Middle CGScBH object, rebuilt from its own source field so that robjItem
                    // does not share it with this instance.
                    robjItem.CGScBHMd = new BuildMethods.BuildScallop(ref this.CGScBHMd);

                    // Upper CGScBH object, the last of the CGScBH group. It is rebuilt before the
                    // GSc lengths are copied.
                    robjItem.CGScBHUp = new BuildMethods.BuildScallop(ref this.CGScBHUp);

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.GScWEB1 = this.GScWEB1;

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.GScFLG1 = this.GScFLG1;

                    //拡張設定:スプライスプレートの面外座屈切欠き
                    robjItem.GScWEB2 = this.GScWEB2;

                    //拡張設定:梁材の面外座屈切欠き
                    robjItem.GScFLG2 = this.GScFLG2;

                    //拡張設定:使用鋼材(母材外寸法で切欠きを作る)
                    robjItem.GScDn = new BuildMethods.BuildScallop(ref this.GScDn);

                    // Middle GSc object. Like GScDn above it, robjItem receives a new instance
                    // built from this object's field.
                    robjItem.GScMd = new BuildMethods.BuildScallop(ref this.GScMd);

                    // Upper GSc object. After this line, GScSize and GScCRPlus move by plain
                    // value, since they are an enum and a double.
                    robjItem.GScUp = new BuildMethods.BuildScallop(ref this.GScUp);

                    //拡張設定:使用鋼材(母材外寸法で切欠きを作る)(旧来)
                    robjItem.GScSize = this.GScSize;

                    //拡張設定:母材寸法からの切欠きの余裕寸法
                    robjItem.GScCRPlus = this.GScCRPlus;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.GScBHWEB1 = this.GScBHWEB1;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.GScBHFLG1 = this.GScBHFLG1;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.GScBHWEB2 = this.GScBHWEB2;

                    //拡張設定:梁端部補剛切欠き
                    robjItem.GScBHFLG2 = this.GScBHFLG2;

                    // The three GScBH objects are rebuilt on consecutive lines, each from the
                    // source field of the same name. If a.Copy(ref a) is called on one object,
                    // value fields are rewritten unchanged, while scallop fields such as these are
                    // replaced by new objects built from themselves.
                    robjItem.GScBHDn = new BuildMethods.BuildScallop(ref this.GScBHDn);
                    // Middle GScBH object, rebuilt from this.GScBHMd.
                    robjItem.GScBHMd = new BuildMethods.BuildScallop(ref this.GScBHMd);
                    // Upper GScBH object, rebuilt from this.GScBHUp, which ends the GScBH group
                    // before the stiffener lengths.
                    robjItem.GScBHUp = new BuildMethods.BuildScallop(ref this.GScBHUp);

                    //拡張設定:補剛材切欠き
                    robjItem.GScSRWEB1 = this.GScSRWEB1;

                    //拡張設定:補剛材切欠き
                    robjItem.GScSRFLG1 = this.GScSRFLG1;

                    //拡張設定:補剛材切欠き
                    robjItem.GScSRWEB2 = this.GScSRWEB2;

                    //拡張設定:補剛材切欠き
                    robjItem.GScSRFLG2 = this.GScSRFLG2;

                    // Lower GScSR object, rebuilt in the same way as the other trios. Copy names
                    // every field explicitly, so a field added to the class but not to this method
                    // keeps the target's old value after a copy.
                    robjItem.GScSRDn = new BuildMethods.BuildScallop(ref this.GScSRDn);
                    // Middle GScSR object, rebuilt from its matching source field.
                    robjItem.GScSRMd = new BuildMethods.BuildScallop(ref this.GScSRMd);
                    // Upper GScSR object. Only BpSc remains after this line, and it is rebuilt by
                    // the same means.
                    robjItem.GScSRUp = new BuildMethods.BuildScallop(ref this.GScSRUp);

                    //拡張設定:切欠き部のRギャップを設けP方向を考慮した寸法
                    robjItem.BpSc = new BuildMethods.BuildScallop(ref this.BpSc);
                }
            }
        }
    }
}
