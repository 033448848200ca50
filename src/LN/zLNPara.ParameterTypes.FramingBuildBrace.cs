/*
 * Holds two groups of framing-drawing settings, Framing and BuildBrace, each a mutable set of
 * public fields with no logic beyond defaults and copying. In each class the parameterless
 * constructor gives every field a fixed default. The copy constructor first runs those defaults
 * and then has the source write its values onto the new instance through Copy. Copy assigns field
 * by field onto a target that already exists. Framing also owns two nested list objects, which it
 * copies through their own Copy methods, while BuildBrace owns a plain list of Strut values.
 */
using System;
using System.Collections.Generic;
using Geometry;
using zR4Language;

namespace LN
{
	/// <summary>ボルトPJのパラメータ型リストを管理します。</summary>
	public partial class zLNPara
	{
		/// <summary>ボルトPJのパラメータ型リストを管理します。</summary>
		public partial class ParameterTypes
		{
			/// <summary>骨組み図専用のパラメータ型を管理します。</summary>
			[Serializable]
			public class Framing : IDLCopy<Framing>
			{
				/// <summary>作業フォルダ</summary>
				public string Folder;
				/// <summary>作図ファイル名</summary>
				public string File;
				/// <summary>部材名称ルール</summary>
				public string MNCode;
				/// <summary>尺度</summary>
				public double MScale;
				/// <summary>着色</summary>
				public Enums.Common.Color Color;

				/// <summary>柱梁の標準スパン</summary>
				public double Span1;
				/// <summary>絶対値の指定方法(１度の指定)</summary>
				public Enums.Framing.KPDim KPDim;

				/// <summary>柱芯線の長さ</summary>
				public Enums.Framing.CPStyle CPStyle;
				/// <summary>柱がなくても中心長さで線を作成 (２次安全性能評価用)</summary>
				public Enums.Framing.CPStyleR CPStyleR;
				/// <summary>柱芯線の作成方法と作成箇所</summary>
				public Enums.Framing.CDraw CDraw;
				/// <summary>柱芯線の寸法線</summary>
				public Enums.Framing.CCDim CCDim;
				/// <summary>柱芯線に接続した途中柱芯線の配置基準</summary>
				public Enums.Framing.CCPos CCPos;
				/// <summary>柱芯線の延長判定値</summary>
				public double CPLimit;

				/// <summary>通し部材の作図方法</summary>
				public Enums.Framing.PDraw PDraw;
				/// <summary>通し部材の寸法値の表示方法</summary>
				public Enums.Framing.PCDim PCDim;
				/// <summary>通し部材の寸法値の表示方法(個数)</summary>
				public Enums.Framing.PCDimMode PCDimMode;
				/// <summary>通し部材の寸法線の配置</summary>
				public Enums.Framing.PCPos PCPos;
				/// <summary>通し部材の複数寸法の判定値</summary>
				public double PPLimit;

				/// <summary>継手サンプル図の中間ブレース間の寸法</summary>
				public Enums.Framing.GJDim GJDim;
				/// <summary>通し部材の寸法値の表示方法(個数)</summary>
				public Enums.Framing.GJDimMode GJDimMode;
				/// <summary>継手サンプル図の筋交い間の寸法方法</summary>
				public Enums.Framing.GJDimStyle GJDimStyle;
				/// <summary>梁の寸法線に付加するスパン長</summary>
				public double GJXSpan;
				/// <summary>筋交いの寸法線に付加するスパン長</summary>
				public double GJYSpan;

				/// <summary>中間ブレースの寸法を表示</summary>
				public Enums.Framing.BSDim BSDim;
				/// <summary>中間ブレースの寸法値の表示方法(個数)</summary>
				public Enums.Framing.BSDimMode BSDimMode;
				/// <summary>通し部材の寸法線の配置</summary>
				public Enums.Framing.BSDPos BSDPos;
				/// <summary>継手サンプル図の柱の継手位置</summary>
				public Enums.Framing.GJCBasis GJCBasis;
				/// <summary>継手サンプル図の梁の継手位置</summary>
				public Enums.Framing.GJGBasis GJGBasis;

				/// <summary>主部材、添え梁継手の隙間</summary>
				public double JSSpace;
				/// <summary>主部材、添え梁継手の伸縮値</summary>
				public double JSScale;
				/// <summary>ガセット・筋交い継手の隙間</summary>
				public double JGSpace;
				/// <summary>ガセット・筋交い継手の伸縮値</summary>
				public double JGScale;
				/// <summary>中間ブレース継手の隙間</summary>
				public double JBSpace;
				/// <summary>中間ブレース継手の伸縮値</summary>
				public double JBScale;
				/// <summary>主部材の部材符号の横移動リスト</summary>
				public string MstGSwap;

				/// <summary>部材符号に付加する記号</summary>
				public Enums.Framing.JHMark JHMark;
				/// <summary>柱部材符号および符号番号</summary>
				public string CMark;
				/// <summary>柱部材符号の配置位置</summary>
				public Enums.Framing.CMarkPos CMarkPos;
				/// <summary>柱符号を主要部材符号へ反映</summary>
				public Enums.Framing.CMarkFL CMarkFL;

				/// <summary>梁部材符号および符号番号</summary>
				public string PMark;
				/// <summary>梁の断面寸法欄の情報</summary>
				public Enums.Framing.PMInfo PMInfo;

				/// <summary>造作材の部材符号および符号番号</summary>
				public string GMark;
				/// <summary>造作材部材符号の配置位置</summary>
				public Enums.Framing.GMPos GMPos;

				/// <summary>中間ブレースの部材符号および符号番号</summary>
				public string BrMark;

				/// <summary>筋交い部材符号および符号番号</summary>
				public string BMark;
				/// <summary>筋交い番号位置</summary>
				public Enums.Framing.BMPos BMPos;

				/// <summary>火打ち部材符号および符号番号</summary>
				public string StMark;
				/// <summary>火打ち番号位置</summary>
				public Enums.Framing.StMPos StMPos;

				/// <summary>接合部の部材符号表示</summary>
				public Enums.Framing.PuInfo PuInfo;
				/// <summary>接合部材符号および符号番号</summary>
				public string PuBzMark;
				/// <summary>接合部材符号の配置位置</summary>
				public Enums.Framing.PuMPos PuMPos;
				/// <summary>接合部番号の階適用ルール</summary>
				public Enums.Framing.PuMarkViewRule PuMarkViewRule;
				/// <summary>接合部番号の階適用表示文字列</summary>
				public string PuMarkViewStr;
				/// <summary>接合部と関連部材を接続させる符号</summary>
				public string PuPcMark;

				/// <summary>梁・母屋途中位置表示</summary>
				public Enums.Framing.DbcPLine DbcPLine;
				/// <summary>部材の断面欄の記号長さ必要</summary>
				public Enums.Framing.GBLen GBLen;
				/// <summary>部材の断面欄の記号長さ位置</summary>
				public Enums.Framing.GBLenPos GBLenPos;
				/// <summary>骨組み図に表示するバランスウェブ本数記号</summary>
				public Enums.Framing.GBPat GBPat;
				/// <summary>梁曲げ方向</summary>
				public Enums.Framing.ThDia ThDia;
				/// <summary>部材の断面欄の継手記号</summary>
				public Enums.Framing.GBJoint GBJoint;
				/// <summary>図面の継手種別を用いる場合の継手種類</summary>
				public string GBNJoint;
				/// <summary>溶接可継手部材種別</summary>
				public Enums.Framing.GBSJoint GBSJoint;
				/// <summary>部材の断面欄の反り記号</summary>
				public Enums.Framing.GBFit GBFit;

				/// <summary>部材の断面欄への上に凸出記号出力</summary>
				public Enums.Framing.GBud GBud;
				/// <summary>部材の成りの中央を中心とする凸出記号の位置</summary>
				public Enums.Framing.GBudPos GBudPos;

				/// <summary>上に凸出し記号の出力有無</summary>
				public Enums.Framing.GBudZero GBudZero;

				/// <summary>部材詳細・標準</summary>
				public Enums.Framing.BrcParts BrcParts;
				/// <summary>中間ブレースの符号位置</summary>
				public string BrcMark;
				/// <summary>中間ブレース部材の寸法必要</summary>
				public Enums.Framing.BrcDim BrcDim;
				/// <summary>中間ブレースの作図法</summary>
				public Enums.Framing.BrcPos BrcPos;
				/// <summary>寸法計算方法</summary>
				public Enums.Framing.BrcDPropo BrcDPropo;
				/// <summary>Bのパネル開口円を梁成に対して</summary>
				public double BrcBPCirc;
				/// <summary>中間ブレース部材を柱芯位置に配置</summary>
				public Enums.Framing.BrcSeetUD BrcSeetUD;
				/// <summary>横架材の造作材作成</summary>
				public Enums.Framing.BrcSeetPat BrcSeetPat;

				/// <summary>主要部材の取合割り表示色</summary>
				public Enums.Framing.MainMatGray MainMatGray;

				/// <summary>各部材寸法線の基準(通称：芯々・内々)</summary>
				public Enums.Framing.SecDimBasis SecDimBasis;
				/// <summary>筋交い部材の角度線の寸法方向</summary>
				public Enums.Framing.SlvMarkAng SlvMarkAng;
				/// <summary>主要部材以外の部材の記載項目</summary>
				public Enums.Framing.Mat2Info SlvInfo;
				/// <summary>主要部材以外の部材の符号表記</summary>
				public Enums.Framing.SlvMark SlvMark;
				/// <summary>主要部材以外の部材符号位置</summary>
				public Enums.Framing.SlvMarkCPL SlvMarkCPL;
				/// <summary>主要部材以外の部材の符号上げ下げ</summary>
				public Enums.Framing.SlvMarkUD SlvMarkUD;
				/// <summary>梁端部斜め部材の標記</summary>
				public Enums.Framing.SecRBz SecRBz;
				/// <summary>梁端部斜め部材の情報選択</summary>
				public Enums.Framing.Mat2Info SecRBzInfo;
				/// <summary>梁端部斜め部材の情報位置</summary>
				public Enums.Framing.SecRBzInfoPos SecRBzInfoPos;
				/// <summary>母屋梁側補強部材作図判定</summary>
				public Enums.Framing.SecCovPL SecCovPL;
				/// <summary>床下地材の枚数表記</summary>
				public Enums.Framing.SecDeckPiece SecDeckPiece;
				/// <summary>鉄筋の数量を枚数または本数で記載</summary>
				public Enums.Framing.SecPieceInfo SecHangPiece;
				/// <summary>フェンス・ネット定着金物の数量を枚数または本数で記載</summary>
				public Enums.Framing.SecPieceInfo SecNetHook;
				/// <summary>桁行き方向の床板支持梁</summary>
				public Enums.Framing.SecHoleSet SecHoleSet;
				/// <summary>部材の有無を示す補助記号を使用</summary>
				public Enums.Framing.SecKanzashi SecKanzashi;
				/// <summary>中段手摺りの数量を枚数または本数で記載</summary>
				public Enums.Framing.SecHighstage SecHighstage;
				/// <summary>乾燥剤設置用の切離し孔の記載</summary>
				public Enums.Framing.SecSepHole SecSepHole;
				/// <summary>鉄骨鉄筋コンクリート造作材のモルタル面</summary>
				public Enums.Framing.SRCMortar SRCMortar;
				/// <summary>
				/// SecTempPiece has no doc comment and defaults to SecTempPiece.Piece. Like every
				/// field here it is set in the constructor and carried over in Copy, so a new field
				/// must be added in both places.
				/// </summary>
				public Enums.Framing.SecTempPiece SecTempPiece;
				/// <summary>外壁の下地板有無と平面形状</summary>
				public Enums.Framing.SecWeatherboard SecWeatherboard;
				/// <summary>軸材の下地張り梁材寸法取得</summary>
				public Enums.Framing.SecStudBeam SecStudBeam;
				/// <summary>設計部材を取得して表示</summary>
				public Enums.Framing.SecSpShp SecSpShp;

				/// <summary>
				/// These six line-style settings have no doc comments. Their defaults are
				/// CPLine.DashDot, GBLinePos.BeamEnd and Off for the other four, and Copy carries
				/// them over like the rest.
				/// </summary>
				public Enums.Framing.CPLine CPLine;
				public Enums.Framing.GBLine GBLine;
				public Enums.Framing.CPLineFlg CPLineFlg;
				public Enums.Framing.GBLineFlg GBLineFlg;
				public Enums.Framing.GBLinePos GBLinePos;
				public Enums.Framing.GBHide GBHide;

				/// <summary>CSV項目選択リスト</summary>
				public Framing_List List;
				/// <summary>SRCLAN組立集計リスト</summary>
				public Framing_SRCList SRCList;

				/// <summary>基礎の構成の骨組み図設定</summary>
				public Framing()
				{
					// 常規リストの作成
					this.Folder = "";
					// The default drawing file name comes from the resource string Res.梁_ID198
					// rather than a literal, so changing this default means changing that
					// resource, not this line.
					this.File = Res.梁_ID198;
					// MNCode and the mark strings set below are stored exactly as given. Nothing
					// in this class parses or checks them, so any text, including an empty one, is
					// accepted.
					this.MNCode = "#2-#3";
					// MScale starts at 100, and CPLimit and PPLimit below start at 500. No ranges
					// are checked here, so zero or negative values assigned later pass through
					// unchanged to whatever reads them.
					this.MScale = 100;
					this.Color = Enums.Common.Color.OFF;
					// Span1 is a double defaulting to 30. Like the other numeric settings, it is
					// copied as a plain value.
					this.Span1 = 30;
					this.KPDim = Enums.Framing.KPDim.One;
					this.CPStyle = Enums.Framing.CPStyle.Detail;
					this.CPStyleR = Enums.Framing.CPStyleR.ON;
					this.CDraw = Enums.Framing.CDraw.Down;
					this.CCDim = Enums.Framing.CCDim.Center;
					this.CCPos = Enums.Framing.CCPos.Center;
					this.CPLimit = 500;
					this.PDraw = Enums.Framing.PDraw.Down_Up;
					this.PCDim = Enums.Framing.PCDim.Center;
					this.PCDimMode = Enums.Framing.PCDimMode.ON;
					this.PCPos = Enums.Framing.PCPos.Center;
					this.PPLimit = 500;
					this.GJDim = Enums.Framing.GJDim.All;
					this.GJDimMode = Enums.Framing.GJDimMode.ON;
					this.GJDimStyle = Enums.Framing.GJDimStyle.Single;
					this.GJXSpan = 0;
					this.GJYSpan = 0;
					this.BSDim = Enums.Framing.BSDim.All;
					this.BSDimMode = Enums.Framing.BSDimMode.ON;
					this.BSDPos = Enums.Framing.BSDPos.Beam;
					this.GJCBasis = Enums.Framing.GJCBasis.PostFace;
					this.GJGBasis = Enums.Framing.GJGBasis.BeamFace;
					this.JSSpace = 0;
					// Each joint group pairs a space of 0 with a scale of 1 by default. The JS, JG
					// and JB pairs are independent fields, so changing one group leaves the other
					// two untouched.
					this.JSScale = 1;
					this.JGSpace = 0;
					this.JGScale = 1;
					this.JBSpace = 0;
					this.JBScale = 1;
					this.MstGSwap = "";
					this.JHMark = Enums.Framing.JHMark.Off;
					this.CMark = "#1";
					this.CMarkPos = Enums.Framing.CMarkPos.Right;
					this.CMarkFL = Enums.Framing.CMarkFL.OFF;
					this.PMark = "#1";
					this.PMInfo = Enums.Framing.PMInfo.Col;
					this.GMark = "#1";
					this.GMPos = Enums.Framing.GMPos.Center;
					this.BrMark = "#1";
					this.BMark = "#1";
					this.BMPos = Enums.Framing.BMPos.Center;
					this.StMark = "#2";
					this.StMPos = Enums.Framing.StMPos.End;
					this.PuInfo = Enums.Framing.PuInfo.Off;
					this.PuBzMark = "#1";
					this.PuMPos = Enums.Framing.PuMPos.Center;
					this.PuMarkViewRule = Enums.Framing.PuMarkViewRule.All;
					this.PuMarkViewStr = string.Empty;
					this.PuPcMark = "#1";
					this.DbcPLine = Enums.Framing.DbcPLine.OFF;
					this.GBLen = Enums.Framing.GBLen.Off;
					this.GBLenPos = Enums.Framing.GBLenPos.Off;
					this.GBPat = Enums.Framing.GBPat.Off;
					this.ThDia = Enums.Framing.ThDia.Off;
					this.GBJoint = Enums.Framing.GBJoint.Off;
					this.GBNJoint = "#1";
					this.GBSJoint = Enums.Framing.GBSJoint.Easy;
					this.GBFit = Enums.Framing.GBFit.Reverse;
					this.GBud = Enums.Framing.GBud.On;
					this.GBudPos = Enums.Framing.GBudPos.Floor;
					this.GBudZero = Enums.Framing.GBudZero.ON;
					this.BrcParts = Enums.Framing.BrcParts.Detail;
					this.BrcMark = "#1";
					this.BrcDim = Enums.Framing.BrcDim.Off;
					this.BrcPos = Enums.Framing.BrcPos.On;
					this.BrcDPropo = Enums.Framing.BrcDPropo.Real;
					this.BrcBPCirc = 0;
					this.BrcSeetUD = Enums.Framing.BrcSeetUD.On;
					this.BrcSeetPat = Enums.Framing.BrcSeetPat.On;
					this.MainMatGray = Enums.Framing.MainMatGray.Off;
					this.SecDimBasis = Enums.Framing.SecDimBasis.PostCenter;
					this.SlvMarkAng = Enums.Framing.SlvMarkAng.Normal;
					// SlvInfo and SecRBzInfo share the Mat2Info enum type but are separate fields,
					// each starting at Type1 and copied on its own.
					this.SlvInfo = Enums.Framing.Mat2Info.Type1;
					this.SlvMark = Enums.Framing.SlvMark.All;
					this.SlvMarkCPL = Enums.Framing.SlvMarkCPL.On;
					this.SlvMarkUD = Enums.Framing.SlvMarkUD.On;
					this.SecRBz = Enums.Framing.SecRBz.Simpl;
					this.SecRBzInfo = Enums.Framing.Mat2Info.Type1;
					this.SecRBzInfoPos = Enums.Framing.SecRBzInfoPos.OneSide;
					this.SecCovPL = Enums.Framing.SecCovPL.ON;
					this.SecDeckPiece = Enums.Framing.SecDeckPiece.OFF;
					// SecHangPiece and SecNetHook likewise share the SecPieceInfo type, and both
					// start at Piece.
					this.SecHangPiece = Enums.Framing.SecPieceInfo.Piece;
					this.SecNetHook = Enums.Framing.SecPieceInfo.Piece;
					this.SecHoleSet = Enums.Framing.SecHoleSet.ON;
					this.SecKanzashi = Enums.Framing.SecKanzashi.Parts;
					this.SecHighstage = Enums.Framing.SecHighstage.Piece;
					this.SecSepHole = Enums.Framing.SecSepHole.OFF;
					this.SRCMortar = Enums.Framing.SRCMortar.OFF;
					this.SecTempPiece = Enums.Framing.SecTempPiece.Piece;
					this.SecWeatherboard = Enums.Framing.SecWeatherboard.ON;
					this.SecStudBeam = Enums.Framing.SecStudBeam.ON;
					this.SecSpShp = Enums.Framing.SecSpShp.Parts;
					this.CPLine = Enums.Framing.CPLine.DashDot;
					this.GBLine = Enums.Framing.GBLine.Off;
					this.CPLineFlg = Enums.Framing.CPLineFlg.Off;
					this.GBLineFlg = Enums.Framing.GBLineFlg.Off;
					this.GBLinePos = Enums.Framing.GBLinePos.BeamEnd;
					this.GBHide = Enums.Framing.GBHide.Off;
				
					// CSV項目選択リスト
					this.List = new Framing_List();
					// 組立集計リスト
					this.SRCList = new Framing_SRCList();
					// By this point List and SRCList hold new instances rather than null. Copy
					// depends on that, because it writes into the target's existing list objects
					// instead of creating them.
					return;
				}

				/// <summary>コピー元の部材リスト</summary>
				/// <param name="vobjItem">コピー元の部材詳細</param>
				public Framing(ref Framing vobjItem) : this()
				{
					// A class instance cannot pass this as a ref argument, so the reference is
					// stored in a local and that local is passed. Both refer to the same object,
					// so Copy's writes land on the instance being built.
					Framing objItem = this;
					// The this() initializer has already filled the defaults and created List and
					// SRCList, which Copy needs on the target. The source vobjItem is only read.
					// For example, copying an item whose MScale is 50 gives a new item with 50,
					// not the default 100.
					vobjItem.Copy(ref objItem);
					return;
				}

				/// <summary>部材単体のリストをコピー</summary>
				/// <param name="robjItem">コピー先の部材詳細</param>
				public void Copy(ref Framing robjItem)
				{
					// Copy writes each setting field from this onto robjItem. It then hands List
					// and SRCList to their own Copy methods, which write into the target's
					// existing objects, so robjItem.List and robjItem.SRCList must be non-null
					// before the call. Enum and double fields are copied as values. String fields
					// share the reference, but strings are immutable, so a later assignment on
					// either object does not change the other. Adding a field means adding its
					// line here as well as in the constructor; otherwise copies keep the target's
					// own value for it.
					robjItem.Folder = this.Folder;
					robjItem.File = this.File;
					robjItem.MNCode = this.MNCode;
					robjItem.MScale = this.MScale;
					robjItem.Color = this.Color;
					robjItem.Span1 = this.Span1;
					robjItem.KPDim = this.KPDim;
					robjItem.CPStyle = this.CPStyle;
					robjItem.CPStyleR = this.CPStyleR;
					robjItem.CDraw = this.CDraw;
					robjItem.CCDim = this.CCDim;
					robjItem.CCPos = this.CCPos;
					robjItem.CPLimit = this.CPLimit;
					robjItem.PDraw = this.PDraw;
					robjItem.PCDim = this.PCDim;
					robjItem.PCDimMode = this.PCDimMode;
					robjItem.PCPos = this.PCPos;
					robjItem.PPLimit = this.PPLimit;
					robjItem.GJDim = this.GJDim;
					robjItem.GJDimMode = this.GJDimMode;
					robjItem.GJDimStyle = this.GJDimStyle;
					robjItem.GJXSpan = this.GJXSpan;
					robjItem.GJYSpan = this.GJYSpan;
					robjItem.BSDim = this.BSDim;
					robjItem.BSDimMode = this.BSDimMode;
					robjItem.BSDPos = this.BSDPos;
					robjItem.GJCBasis = this.GJCBasis;
					robjItem.GJGBasis = this.GJGBasis;
					robjItem.JSSpace = this.JSSpace;
					robjItem.JSScale = this.JSScale;
					robjItem.JGSpace = this.JGSpace;
					robjItem.JGScale = this.JGScale;
					robjItem.JBSpace = this.JBSpace;
					robjItem.JBScale = this.JBScale;
					robjItem.MstGSwap = this.MstGSwap;
					robjItem.JHMark = this.JHMark;
					robjItem.CMark = this.CMark;
					robjItem.CMarkPos = this.CMarkPos;
					robjItem.CMarkFL = this.CMarkFL;
					robjItem.PMark = this.PMark;
					robjItem.PMInfo = this.PMInfo;
					robjItem.GMark = this.GMark;
					robjItem.GMPos = this.GMPos;
					robjItem.BrMark = this.BrMark;
					robjItem.BMark = this.BMark;
					robjItem.StMark = this.StMark;
					robjItem.StMPos = this.StMPos;
					robjItem.BMPos = this.BMPos;
					robjItem.PuInfo = this.PuInfo;
					robjItem.PuBzMark = this.PuBzMark;
					robjItem.PuMPos = this.PuMPos;
					robjItem.PuMarkViewRule = this.PuMarkViewRule;
					robjItem.PuMarkViewStr = this.PuMarkViewStr;
					robjItem.PuPcMark = this.PuPcMark;
					robjItem.DbcPLine = this.DbcPLine;
					robjItem.GBLen = this.GBLen;
					robjItem.GBLenPos = this.GBLenPos;
					robjItem.GBPat = this.GBPat;
					robjItem.ThDia = this.ThDia;
					robjItem.GBJoint = this.GBJoint;
					robjItem.GBNJoint = this.GBNJoint;
					robjItem.GBSJoint = this.GBSJoint;
					robjItem.GBFit = this.GBFit;
					robjItem.GBud = this.GBud;
					robjItem.GBudPos = this.GBudPos;
					robjItem.GBudZero = this.GBudZero;
					robjItem.BrcParts = this.BrcParts;
					robjItem.BrcMark = this.BrcMark;
					robjItem.BrcDim = this.BrcDim;
					robjItem.BrcPos = this.BrcPos;
					robjItem.BrcDPropo = this.BrcDPropo;
					robjItem.BrcBPCirc = this.BrcBPCirc;
					robjItem.BrcSeetUD = this.BrcSeetUD;
					robjItem.BrcSeetPat = this.BrcSeetPat;
					robjItem.MainMatGray = this.MainMatGray;
					robjItem.SecDimBasis = this.SecDimBasis;
					robjItem.SlvMarkAng = this.SlvMarkAng;
					robjItem.SlvInfo = this.SlvInfo;
					robjItem.SlvMark = this.SlvMark;
					robjItem.SlvMarkCPL = this.SlvMarkCPL;
					robjItem.SlvMarkUD = this.SlvMarkUD;
					robjItem.SecRBz = this.SecRBz;
					robjItem.SecRBzInfo = this.SecRBzInfo;
					robjItem.SecRBzInfoPos = this.SecRBzInfoPos;
					robjItem.SecCovPL = this.SecCovPL;
					robjItem.SecDeckPiece = this.SecDeckPiece;
					robjItem.SecHangPiece = this.SecHangPiece;
					robjItem.SecNetHook = this.SecNetHook;
					robjItem.SecHoleSet = this.SecHoleSet;
					robjItem.SecKanzashi = this.SecKanzashi;
					robjItem.SecHighstage = this.SecHighstage;
					robjItem.SecSepHole = this.SecSepHole;
					robjItem.SRCMortar = this.SRCMortar;
					robjItem.SecTempPiece = this.SecTempPiece;
					robjItem.SecWeatherboard = this.SecWeatherboard;
					robjItem.SecStudBeam = this.SecStudBeam;
					robjItem.SecSpShp = this.SecSpShp;
					robjItem.CPLine = this.CPLine;
					robjItem.GBLine = this.GBLine;
					robjItem.CPLineFlg = this.CPLineFlg;
					robjItem.GBLineFlg = this.GBLineFlg;
					robjItem.GBLinePos = this.GBLinePos;
					robjItem.GBHide = this.GBHide;

					// CSV項目選択リスト
					this.List.Copy(ref robjItem.List);
					// 組立集計リスト
					this.SRCList.Copy(ref robjItem.SRCList);
					return;
				}
			}
			/// <summary>中間ブレースの骨組み図作成を管理します。</summary>
			public class BuildBrace
			{
				/// <summary>部材長さを丸めの単位</summary>
				public Enums.BuildBrace.LenCom LenCom;
				/// <summary>骨組み図で作図する長さを増減させる値</summary>
				public int LenAdjust;
				/// <summary>中間ブレースの角を切り取る長さ</summary>
				public int LenCut;
				/// <summary>軸組部材の間隔取得方法</summary>
				public Enums.BuildBrace.ColSpan ColSpan;
				/// <summary>端岩と厚同士の中間ブレースの距離取得方法</summary>
				public Enums.BuildBrace.LenComTh LenComTh;
				/// <summary>中間ブレースの配置位置の信頼性値</summary>
				public double RBGosa;
				/// <summary>梁を梁成の中心で読み取る場合の梁中心との差</summary>
				public Enums.BuildBrace.RBCount RBCount;
				/// <summary>中間ブレースの作図位置</summary>
				public Enums.BuildBrace.TSSpan TSSpan;
				/// <summary>補強金物の作図方向</summary>
				public Enums.BuildBrace.BkStPL BkStPL;
				/// <summary>補強金物での壁下地板の厚さ</summary>
				public double BkStPLThick;
				/// <summary>
				/// BRSpace, BESpFLG1 and BESpFLG2 have no doc comments. They default to 0, 150 and
				/// 201 and are copied like the other doubles.
				/// </summary>
				public double BRSpace;
				public double BESpFLG1;
				public double BESpFLG2;
				/// <summary>垂木との間隔Dn</summary>
				public double BESpDn;
				/// <summary>垂木との間隔Md</summary>
				public double BESpMd;
				/// <summary>垂木との間隔UpH</summary>
				public double BESpUp;
				/// <summary>延長時の基点からの距離の誤差</summary>
				public double GosaBrace;
				/// <summary>上ウェブ外とくっつく材</summary>
				public Enums.BuildBrace.StWebBasis StWebBasis;
				/// <summary>上ウェブ外と合わせる材を通し部材にするか</summary>
				public Enums.BuildBrace.StWebSpan StWebSpan;
				/// <summary>留め加工角度</summary>
				public Enums.BuildBrace.BsAngle BsAngle;
				/// <summary>梁と梁、筋交いと筋交いの接続部分の形状</summary>
				public Enums.BuildBrace.Sc Sc;
				/// <summary>通りアンカー等の径</summary>
				public double ScDia;
				/// <summary>通りアンカー等の配置位置</summary>
				public double UpSpace;

				/// <summary>通りアンカー等の配置位置</summary>
				public double DnSpace;
				/// <summary>枘を出さない残りの縁</summary>
				public double EdgeH;
				/// <summary>
				/// EdgeAng has no doc comment and defaults to 60, while EdgeH starts at 0. Both are
				/// doubles copied as values, and nothing here limits their range.
				/// </summary>
				public double EdgeAng;
				/// <summary>通り心冠木上筋交い中心</summary>
				public Enums.BuildBrace.ArrMark ArrMark;
				/// <summary>柱上下問わず筋交い中心</summary>
				public Enums.BuildBrace.KPMark KPMark;
				/// <summary>作図法</summary>
				public Enums.BuildBrace.FLMark FLMark;
				/// <summary>近接できる梁成基準の長さ</summary>
				public double AdMark;
				/// <summary>注意記号の位置</summary>
				public Enums.BuildBrace.AdMarkAPos AdMarkAPos;
				/// <summary>
				/// TSUpMark has no doc comment and defaults to OFF.
				/// </summary>
				public Enums.BuildBrace.TSUpMark TSUpMark;

				/// <summary>
				/// StrutSet may hold any number of Strut entries, including none. Nothing in this
				/// class sorts, limits or removes duplicates from it.
				/// </summary>
				public List<Strut> StrutSet;
				/// <summary>
				/// Strut is a value type holding two doubles, so reading an element from the list
				/// gives an independent copy. To change a field of an entry, modify the copy and
				/// write it back through the indexer, because assigning a field directly on list[i]
				/// does not compile.
				/// </summary>
				public struct Strut
				{
					/// <summary>火打ち面高さ</summary>
					public double StrutFH;
					/// <summary>火打ち位置：梁端から</summary>
					public double StrutEdge;
				}

				/// <summary>中間ブレースの骨組み図作成を管理します。</summary>
				public BuildBrace()
				{
					// Defaults for the brace settings. LenAdjust and LenCut are int while the
					// other lengths are double, so those two cannot hold fractional values. No
					// field here is derived from another.
					this.LenCom = Enums.BuildBrace.LenCom.Round;
					this.LenAdjust = 0;
					this.LenCut = 10;
					this.ColSpan = Enums.BuildBrace.ColSpan.Auto;
					this.LenComTh = Enums.BuildBrace.LenComTh.OFF;
					this.RBCount = Enums.BuildBrace.RBCount.Center;
					this.RBGosa = 10;
					this.TSSpan = Enums.BuildBrace.TSSpan.LR;
					this.BkStPL = Enums.BuildBrace.BkStPL.Normal;
					// BkStPLThick defaults to 1001. The value is stored as given, and nothing in
					// this class derives anything from it.
					this.BkStPLThick = 1001;
					this.BRSpace = 0;
					this.BESpFLG1 = 150;
					this.BESpFLG2 = 201;
					this.BESpDn = 0;
					this.BESpMd = 0;
					this.BESpUp = 0;
					// GosaBrace defaults to 0.1, the only non-integer default in this constructor.
					this.GosaBrace = 0.1;
					this.StWebBasis = Enums.BuildBrace.StWebBasis.MatFace;
					this.StWebSpan = Enums.BuildBrace.StWebSpan.Mat;
					this.BsAngle = Enums.BuildBrace.BsAngle.None;
					this.Sc = Enums.BuildBrace.Sc.Sc;
					this.ScDia = 35;
					this.UpSpace = 0;
					this.DnSpace = 0;
					this.EdgeH = 0;
					this.EdgeAng = 60;
					this.ArrMark = Enums.BuildBrace.ArrMark.None;
					this.KPMark = Enums.BuildBrace.KPMark.None;
					this.FLMark = Enums.BuildBrace.FLMark.Mark;
					this.AdMark = 50;
					this.AdMarkAPos = Enums.BuildBrace.AdMarkAPos.Brace;
					this.TSUpMark = Enums.BuildBrace.TSUpMark.OFF;
					// StrutSet starts as an empty list rather than null. Copy depends on that,
					// because new List<Strut>(source) throws ArgumentNullException when the source
					// is null.
					this.StrutSet = new List<Strut>();
				}

				/// <summary>設定済みの環境をコピーして新規設定するとき用</summary>
				/// <param name="vobjItem">コピー元の部材詳細</param>
				public BuildBrace(ref BuildBrace vobjItem) : this()
				{
					// As in the Framing copy constructor, this cannot be passed by ref from a
					// class, so a local alias of the new instance is passed instead.
					BuildBrace objItem = this;
					// this() runs first, but Copy then overwrites each field, including StrutSet,
					// so no default value survives in the new instance.
					vobjItem.Copy(ref objItem);
					return;
				}

				/// <summary>部材単体のリストをコピー</summary>
				/// <param name="robjItem">コピー先の部材詳細</param>
				public void Copy(ref BuildBrace robjItem)
				{
					// Scalar fields are assigned one by one, and their order does not matter
					// because no field is computed from another.
					robjItem.LenCom = this.LenCom;
					robjItem.LenAdjust = this.LenAdjust;
					robjItem.LenCut = this.LenCut;
					robjItem.ColSpan = this.ColSpan;
					robjItem.LenComTh = this.LenComTh;
					robjItem.RBCount = this.RBCount;
					robjItem.RBGosa = this.RBGosa;
					robjItem.TSSpan = this.TSSpan;
					robjItem.BkStPL = this.BkStPL;
					robjItem.BkStPLThick = this.BkStPLThick;
					robjItem.BRSpace = this.BRSpace;
					robjItem.BESpFLG1 = this.BESpFLG1;
					robjItem.BESpFLG2 = this.BESpFLG2;
					robjItem.BESpDn = this.BESpDn;
					robjItem.BESpMd = this.BESpMd;
					robjItem.BESpUp = this.BESpUp;
					robjItem.GosaBrace = this.GosaBrace;
					robjItem.StWebBasis = this.StWebBasis;
					robjItem.StWebSpan = this.StWebSpan;
					robjItem.BsAngle = this.BsAngle;
					robjItem.Sc = this.Sc;
					robjItem.ScDia = this.ScDia;
					robjItem.UpSpace = this.UpSpace;
					robjItem.DnSpace = this.DnSpace;
					robjItem.EdgeH = this.EdgeH;
					robjItem.EdgeAng = this.EdgeAng;
					robjItem.ArrMark = this.ArrMark;
					robjItem.KPMark = this.KPMark;
					robjItem.FLMark = this.FLMark;
					robjItem.AdMark = this.AdMark;
					robjItem.AdMarkAPos = this.AdMarkAPos;
					robjItem.TSUpMark = this.TSUpMark;

					// 通りアンカー等の配置位置
					robjItem.StrutSet = new List<Strut>(this.StrutSet);
					// The line above replaced StrutSet with a new list built from the source
					// rather than filling the target's old list, so any list the target held
					// before is no longer referenced by it. Because Strut is a struct, each entry
					// is copied by value, and later edits to one list leave the other unchanged.
					return;
				}
			}
		}
	}
}
