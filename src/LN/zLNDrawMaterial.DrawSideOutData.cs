/*
 * Holds one member's side-view (elevation) drawing output: ID lists, line segments, 2D figures,
 * and filler, rib, brace-rib and SRC records. It also provides two operations on that data. The
 * parameterless constructor gives every field a known start. Most lists start empty, while the
 * core line, the edge and gusset single lines, the web face figure, the RC frame and hoop lists
 * and the numbered DataID lists start as null. The copy constructor rebuilds that state list by
 * list and keeps each null as null. RotateZero turns the geometry in place by one angle: lines and
 * points go through zDLCAD.Rotate, and figures go through a zDLAffine2D built from the same angle.
 */
using System.Collections.Generic;
using Geometry;
using LN;
using Figure2D = LN.zLNSFDLiner.Types.Figure2D;

namespace LN {
    public partial class zLNDrawMaterial {
        /// <summary>
        /// 正面図（立面図）・背面図（古い用語。エレベーション・エレベーション）
        ///     サブ要素を作る
        /// </summary>
        public static partial class DrawTypes {
          public partial class DrawSideOutData {
            /// <summary>
            /// 描画プリミティブID,で、描くもの全ての操作のタイミングをそろえないと、スナップが機能しない。
            ///     全てのPrintで同じタイミングで更新するようにすることを奨めたい。
            /// </summary>
            public List<int> outDataID;///（系統２）全て、intのDataIDである。 

            //（身分としてのデータ）
            public byte outMatFaceNo;//面種別（板厚はBaseDataKey側の属性で所持する）
            //（材⇔材同士の場合）
            public List<int> outPCFrameDataID;//PC要素ライン 
            /// <summary>
            /// Copied as a new List&lt;int&gt; by the copy constructor; RotateZero leaves it
            /// unchanged because it holds integer IDs, not coordinates.
            /// </summary>
            public List<int> outLEdgeID;//左材端記号
            /// <summary>
            /// The default constructor starts it at 0 and the copy constructor copies the byte as
            /// it is; nothing here checks that it is one of the codes listed below.
            /// </summary>
            public byte outLEdgeFaceNo;
                // =0:null;  
                // =1:角形鋼管（BH;ボックス）； 
                // =2:H(Ｈ型鋼;横から見た図）;
                // =3:円形鋼管Ｃ
                //=4:ＰＣ
            public List<int> outREdgeID;//右材端記号
            /// <summary>
            /// Same coding and the same handling as outLEdgeFaceNo, for the right end of the
            /// member.
            /// </summary>
            public byte outREdgeFaceNo;
           // =0:null;  
           // =1:角形鋼管（BH;ボックス）；
           // =2:Ｈ（Ｈ形鋼;横から見た図）;
           // =3:円形鋼管Ｃ
            //=4:ＰＣ

            public List<zDL_Line> outLEndLine;//左端部の境界線  array
            /// <summary>
            /// Like outLEndLine, its elements are not null-checked: the copy constructor passes
            /// each one to zDL_Line's constructor and RotateZero hands each one to LineZero. Only
            /// the outLEdgeThick and outREdgeThick entries get a per-element null test.
            /// </summary>
            public List<zDL_Line> outREndLine;//右端部の境界線　array
            /// <summary>
            /// Null stands for "no core line". The default constructor sets null, and both the copy
            /// constructor and RotateZero test for null before using it.
            /// </summary>
            public zDL_Line outCoreLine;//材の芯線（CRで指定し、作図する。MC対応など可視化）
            public List<zDL_Line> outLWidthLine;//配置位置からみて左方向の幅線（オフセット又二等辺平行線。形状によっては、パス図形で与える）
            public List<zDL_Line> outRWidthLine;//右方向の幅線
            /// <summary>
            /// The four edge width lines are single optional lines rather than lists. Each starts
            /// null and is copied or rotated only when it has been set.
            /// </summary>
            public zDL_Line outLEdge_LWidthLine;//左方向の幅線
            public zDL_Line outLEdge_RWidthLine;//右方向の幅線
            public zDL_Line outREdge_LWidthLine;//左方向の幅線
            public zDL_Line outREdge_RWidthLine;//右方向の幅線
            /// <summary>
            /// Start and end lines are kept in separate lists for each side. The copy and rotation
            /// code treat all four lists alike, so nothing here keeps an S entry paired with an E
            /// entry.
            /// </summary>
            public List<zDL_Line> outCapL_LineS;//フランジ部の始端終端線（照合と、スナップ用で使うかも）
            public List<zDL_Line> outCapL_LineE;

            public List<zDL_Line> outCapR_LineS;//フランジ部の始端終端線
            public List<zDL_Line> outCapR_LineE;

            //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
            public zDL_Line outFlgCutGussetLF_F;
            /// <summary>
            /// The LF and RG lines of the _F set are optional single lines that stay null until
            /// assigned, and both methods test them for null.
            /// </summary>
            public zDL_Line outFlgCutGussetRG_F;
            /// <summary>
            /// Nested list: copying and rotation walk both the outer list and each inner list.
            /// Neither method tests an inner list for null, so every inner list that is added has
            /// to be a real list.
            /// </summary>
            public List<List<zDL_Line>> outFlgCutGussetSup_F;

            //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
            public zDL_Line outFlgCutGussetLF_B;
            /// <summary>
            /// The _B set follows the same null rules as the _F fields above.
            /// </summary>
            public zDL_Line outFlgCutGussetRG_B;
            public List<List<zDL_Line>> outFlgCutGussetSup_B;

            //ウェブガセット
            public List<List<Figure2D>> outWebCutGussetLF;
            /// <summary>
            /// Each outer entry is its own list of figures. The copy constructor rebuilds both
            /// levels, so a copy shares no list instance with its source.
            /// </summary>
            public List<List<Figure2D>> outWebCutGussetRG;

            //スカラップ
            public List<zDL_Line> outWebNonScalopLF;
            /// <summary>
            /// Plain line lists, copied element by element and rotated element by element.
            /// </summary>
            public List<zDL_Line> outWebNonScalopRG;

            public List<zDL_Line> outLWebPlateEndLine;//左ウェブパネルの端の線（添板と照合）
            public List<zDL_Line> outRWebPlateEndLine;//右ウェブパネルの端の線（添板と照合）

            /// <summary>
            /// Figure form of the web end lines. RotateZero moves these with Transform_Affine2D
            /// rather than LineZero.
            /// </summary>
            public List<Figure2D> outLWebPlateEndLine_Fig;//左ウェブパネルの端の線（添板と照合）
            public List<Figure2D> outRWebPlateEndLine_Fig;//右ウェブパネルの端の線（添板と照合）

            public List<Figure2D> outLFlgPlateEndLine;//左フランジパネルの端の線（添板と照合）
            public List<Figure2D> outRFlgPlateEndLine;//右フランジパネルの端の線（添板と照合）

            /// <summary>
            /// Entries may be null. The copy constructor stores null at the same index and
            /// RotateZero skips null entries, so positions in the list keep matching the source.
            /// </summary>
            public List<Figure2D> outLEdgeThick;//LEdgeができる部位の一般図・板厚内表示
            public List<Figure2D> outREdgeThick;//REdgeができる部位の一般図・板厚内表示

            /// <summary>
            /// Starts null, unlike the lists around it. Both methods test the outer list for null,
            /// but not the inner lists or the figures inside them.
            /// </summary>
            public List<List<Figure2D>> outWebFaceFigure;//正面図ウェブ面Webの表示

            /// <summary>
            /// Each record is copied through DrawSideOutFiller's copy constructor. RotateZero turns
            /// its BasisPos, its PlatePos entries, and every bolt entry's BasisPos and BoltPos.
            /// </summary>
            public List<DrawSideOutFiller> outFillerInfo;//フィラーに関する入力を寄せる（フィラー・フィラープレート）
            /// <summary>
            /// RotateZero turns BasisPos, CenterPos and each PlatePos entry of every record.
            /// </summary>
            public List<DrawSideOutRipSupport> outRipSupportInfo;
            /// <summary>
            /// For each record here, RotateZero rotates only AngleLine.
            /// </summary>
            public List<DrawSideOutBraceRib> outBraceRibInfo;
            public List<DrawSideOutSRC> outSRCInfo;

            /// <summary>
            /// The four RC frame and hoop lists start null and are copied through CopyLineList,
            /// which returns null for a null source.
            /// </summary>
            public List<zDL_Line> outLWidthRCFrame;//RCフレーム 
            public List<zDL_Line> outRWidthRCFrame;//RCフレーム
            public List<zDL_Line> outLWidthHoop;//RCフープ 
            public List<zDL_Line> outRWidthHoop;//RCフープ

            // numberTextに相当する要素、ボルトの記号、端抜き、端抜き補剛材、リブ（梁貫通）など

            //寸法が入る（long型DataIDと、システム以内のDataKeyが入る（二つだけ用意して空白を残しておくんでも良い））
            public List<int> outDataID_Line1;//PC要素ライン 
            /// <summary>
            /// The Line and Thick ID lists all start null. The copy constructor copies each one on
            /// its own, so a null stays null and an empty list stays empty.
            /// </summary>
            public List<int> outDataID_Line2;//PC要素ライン 
            public List<int> outDataID_Line3;//PC要素ライン 
            public List<int> outDataID_Line4;//PC要素ライン 
            public List<int> outDataID_Thick2;//PC要素ライン 
            /// <summary>
            /// Copied independently of outDataID_Thick2; nothing in this class keeps the two lists
            /// the same length.
            /// </summary>
            public List<byte> outDataID_Thick2_LineType;//PC要素ライン 
          public List<int> outDataID_Thick4;//PC要素ライン 
            public List<byte> outDataID_Thick4_LineType;//PC要素ライン 

            /// <summary>
            /// Gives every field a defined start, so a caller can tell an absent optional item
            /// (null) from a list that simply has no entries (empty). The lists that the copy
            /// constructor and RotateZero iterate without a null test are all created here, so a
            /// freshly built object can go through both methods.
            /// </summary>
            public DrawSideOutData() {
              outDataID = new List<int>();//（系統２）全て、intのDataIDである。 

              //（身分としてのデータ）
              outMatFaceNo = 0;

              outPCFrameDataID = new List<int>();
              outLEdgeID = new List<int>();
              outLEdgeFaceNo = 0;
              outREdgeID = new List<int>();
              outREdgeFaceNo = 0;

              outLEndLine = new List<zDL_Line>();
              outREndLine = new List<zDL_Line>();
              outCoreLine = null;
              outLWidthLine = new List<zDL_Line>();
              outRWidthLine = new List<zDL_Line>();
              outLEdge_LWidthLine = null;
              outLEdge_RWidthLine = null;
              outREdge_LWidthLine = null;
              outREdge_RWidthLine = null;
              outCapL_LineS = new List<zDL_Line>();
              outCapL_LineE = new List<zDL_Line>();
              outCapR_LineS = new List<zDL_Line>();
              outCapR_LineE = new List<zDL_Line>();

              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              outFlgCutGussetLF_F = null;
              outFlgCutGussetRG_F = null;
              outFlgCutGussetSup_F = new List<List<zDL_Line>>();

              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              outFlgCutGussetLF_B = null;
              outFlgCutGussetRG_B = null;
              outFlgCutGussetSup_B = new List<List<zDL_Line>>();

              //ウェブガセット
              outWebCutGussetLF = new List<List<Figure2D>>();//要素毎に入る
              outWebCutGussetRG = new List<List<Figure2D>>();

              //スカラップ
              outWebNonScalopLF = new List<zDL_Line>();
              outWebNonScalopRG = new List<zDL_Line>();

              //ただし、ExtWebPanelは工場側で作るので、入れないので注意
              outLWebPlateEndLine = new List<zDL_Line>();
              outRWebPlateEndLine = new List<zDL_Line>();

              //ただし、ExtWebPanelは工場側で作るので、入れないので注意
              outLWebPlateEndLine_Fig = new List<Figure2D>();
              outRWebPlateEndLine_Fig = new List<Figure2D>();

              outLFlgPlateEndLine = new List<Figure2D>();
              outRFlgPlateEndLine = new List<Figure2D>();

              outLEdgeThick = new List<Figure2D>();
              outREdgeThick = new List<Figure2D>();

              // Null rather than empty, so a caller has to create the outer list before adding the
              // first group of web face figures.
              outWebFaceFigure = null;

              outFillerInfo = new List<DrawSideOutFiller>();//フィラーに関する入力を寄せる（フィラー・フィラープレート）
              outRipSupportInfo = new List<DrawSideOutRipSupport>();
              outBraceRibInfo = new List<DrawSideOutBraceRib>();
              outSRCInfo = new List<DrawSideOutSRC>();


              // These four start null rather than empty, so each list has to be created before its
              // first Add.
              outLWidthRCFrame = null;//RCフレーム
              outRWidthRCFrame = null;//RCフレーム
              outLWidthHoop = null;//RCフレーム
              outRWidthHoop = null;//RCフレーム

              //（系統５）、numberTextに相当するもの（輪郭帯の端部に記号で表すもの。勾配とか・継手番号、ボルト記号、など）

              outDataID_Line1 = null;//組み込み式。（P要素ラインなどに使用する）
              outDataID_Line2 = null;//組み込み式。（P要素ラインなどに使用する）
              outDataID_Line3 = null;//組み込み式。（P要素ラインなどに使用する）
              outDataID_Line4 = null;//組み込み式。（２種類、記号２列目用にも使用）
              outDataID_Thick2 = null;//組み込み式。（二重線などに使用する）
              outDataID_Thick2_LineType = null;//線種や線色は、DrawBase.BaseData.SetLineはもちろんのこと、…
              outDataID_Thick4 = null;//組み込み式。（二重線などに使用する））
              outDataID_Thick4_LineType = null;//…類似印刷してサブ黒線で捺印してよいものである。
            }

            /// <summary>
            /// Builds a copy of vobjItem in which every list, nested lists included, is a new List
            /// instance. Each line, figure or record is rebuilt through its type's constructor from
            /// the source element, so adding to or removing from either object's lists leaves the
            /// other object's lists as they were. The : this() call runs the defaults first, then
            /// every field is reassigned from vobjItem. vobjItem must not be null, and its lists
            /// that the default constructor creates empty must still be non-null, since their Count
            /// is read without a test.
            /// </summary>
            public DrawSideOutData(DrawSideOutData vobjItem)
              : this()       {
              // new List<int>(...) copies the integer values, so the two ID lists can change
              // independently.
              outDataID = new List<int>(vobjItem.outDataID);//（系統２）全て、intのDataIDである。 

              //（身分としてのデータ）
              outMatFaceNo = vobjItem.outMatFaceNo;

              outPCFrameDataID = new List<int>(vobjItem.outPCFrameDataID);
              outLEdgeID = new List<int>(vobjItem.outLEdgeID);
              outLEdgeFaceNo = vobjItem.outLEdgeFaceNo;
              outREdgeID = new List<int>(vobjItem.outREdgeID);
              outREdgeFaceNo = vobjItem.outREdgeFaceNo;

              // Elements are rebuilt one at a time instead of through new List<zDL_Line>(source).
              // That constructor would copy only the references, leaving both objects holding the
              // same zDL_Line instances.
              outLEndLine = new List<zDL_Line>();
              for(int i=0; i<vobjItem.outLEndLine.Count; i++) {
                outLEndLine.Add(new zDL_Line(vobjItem.outLEndLine[i]));
              }
              outREndLine = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outREndLine.Count; i++) {
                outREndLine.Add(new zDL_Line(vobjItem.outREndLine[i]));
              }
              // Null is kept as null; only a core line that has been set is passed to zDL_Line's
              // constructor. The other single-line fields below follow the same pattern.
              if(vobjItem.outCoreLine == null) {
                outCoreLine = null;
              } else {
                outCoreLine = new zDL_Line(vobjItem.outCoreLine);
              }
              outLWidthLine = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outLWidthLine.Count; i++) {
                outLWidthLine.Add(new zDL_Line(vobjItem.outLWidthLine[i]));
              }
              outRWidthLine = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outRWidthLine.Count; i++) {
                outRWidthLine.Add(new zDL_Line(vobjItem.outRWidthLine[i]));
              }
              if(vobjItem.outLEdge_LWidthLine == null) {
                this.outLEdge_LWidthLine = null;
              } else {
                this.outLEdge_LWidthLine = new zDL_Line(vobjItem.outLEdge_LWidthLine);
              }
              if(vobjItem.outLEdge_RWidthLine == null) {
                this.outLEdge_RWidthLine = null;
              } else {
                this.outLEdge_RWidthLine = new zDL_Line(vobjItem.outLEdge_RWidthLine);
              }
              if(vobjItem.outREdge_LWidthLine == null) {
                this.outREdge_LWidthLine = null;
              } else {
                this.outREdge_LWidthLine = new zDL_Line(vobjItem.outREdge_LWidthLine);
              }
              if(vobjItem.outREdge_RWidthLine == null) {
                this.outREdge_RWidthLine = null;
              } else {
                this.outREdge_RWidthLine = new zDL_Line(vobjItem.outREdge_RWidthLine);
              }
              outCapL_LineS = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outCapL_LineS.Count; i++) {
                outCapL_LineS.Add(new zDL_Line(vobjItem.outCapL_LineS[i]));
              }
              outCapL_LineE = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outCapL_LineE.Count; i++) {
                outCapL_LineE.Add(new zDL_Line(vobjItem.outCapL_LineE[i]));
              }
              outCapR_LineS = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outCapR_LineS.Count; i++) {
                outCapR_LineS.Add(new zDL_Line(vobjItem.outCapR_LineS[i]));
              }
              outCapR_LineE = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outCapR_LineE.Count; i++) {
                outCapR_LineE.Add(new zDL_Line(vobjItem.outCapR_LineE[i]));
              }

              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              if(vobjItem.outFlgCutGussetLF_F == null) {
                outFlgCutGussetLF_F = null;
              } else {
                outFlgCutGussetLF_F = new zDL_Line(vobjItem.outFlgCutGussetLF_F);
              }
              if(vobjItem.outFlgCutGussetRG_F == null) {
                outFlgCutGussetRG_F = null;
              } else {
                outFlgCutGussetRG_F = new zDL_Line(vobjItem.outFlgCutGussetRG_F);
              }
              // Two-level copy: a new inner list is made for each source inner list, which keeps
              // the group count and the order of lines within each group. For example, groups of
              // sizes [2, 0, 3] give a copy with groups of sizes [2, 0, 3].
              outFlgCutGussetSup_F = new List<List<zDL_Line>>();
              for(int i = 0; i < vobjItem.outFlgCutGussetSup_F.Count; i++) {
                List<zDL_Line> vobjItem2 = new List<zDL_Line>();
                for(int ii = 0; ii < vobjItem.outFlgCutGussetSup_F[i].Count; ii++) {
                  vobjItem2.Add(new zDL_Line(vobjItem.outFlgCutGussetSup_F[i][ii]));
                }
                this.outFlgCutGussetSup_F.Add(vobjItem2);
              }

              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              if(vobjItem.outFlgCutGussetLF_B == null) {
                outFlgCutGussetLF_B = null;
              } else {
                outFlgCutGussetLF_B = new zDL_Line(vobjItem.outFlgCutGussetLF_B);
              }
              if(vobjItem.outFlgCutGussetRG_B == null) {
                outFlgCutGussetRG_B = null;
              } else {
                outFlgCutGussetRG_B = new zDL_Line(vobjItem.outFlgCutGussetRG_B);
              }
              outFlgCutGussetSup_B = new List<List<zDL_Line>>();
              for(int i = 0; i < vobjItem.outFlgCutGussetSup_B.Count; i++) {
                List<zDL_Line> vobjItem2 = new List<zDL_Line>();
                for(int ii = 0; ii < vobjItem.outFlgCutGussetSup_B[i].Count; ii++) {
                  vobjItem2.Add(new zDL_Line(vobjItem.outFlgCutGussetSup_B[i][ii]));
                }
                this.outFlgCutGussetSup_B.Add(vobjItem2);
              }

              //スカラップ
              outWebNonScalopLF = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outWebNonScalopLF.Count; i++) {
                outWebNonScalopLF.Add(new zDL_Line(vobjItem.outWebNonScalopLF[i]));
              }
              outWebNonScalopRG = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outWebNonScalopRG.Count; i++) {
                outWebNonScalopRG.Add(new zDL_Line(vobjItem.outWebNonScalopRG[i]));
              }
              outLWebPlateEndLine = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outLWebPlateEndLine.Count; i++) {
                outLWebPlateEndLine.Add(new zDL_Line(vobjItem.outLWebPlateEndLine[i]));
              }
              outRWebPlateEndLine = new List<zDL_Line>();
              for(int i = 0; i < vobjItem.outRWebPlateEndLine.Count; i++) {
                outRWebPlateEndLine.Add(new zDL_Line(vobjItem.outRWebPlateEndLine[i]));
              }

              outLWebPlateEndLine_Fig = new List<Figure2D>();
              for(int i = 0; i < vobjItem.outLWebPlateEndLine_Fig.Count; i++) {
                outLWebPlateEndLine_Fig.Add(new Figure2D(vobjItem.outLWebPlateEndLine_Fig[i]));
              }
              outRWebPlateEndLine_Fig = new List<Figure2D>();
              for(int i = 0; i < vobjItem.outRWebPlateEndLine_Fig.Count; i++) {
                outRWebPlateEndLine_Fig.Add(new Figure2D(vobjItem.outRWebPlateEndLine_Fig[i]));
              }

              outLFlgPlateEndLine = new List<Figure2D>();
              for(int i = 0; i < vobjItem.outLFlgPlateEndLine.Count; i++) {
                outLFlgPlateEndLine.Add(new Figure2D(vobjItem.outLFlgPlateEndLine[i]));
              }
              outRFlgPlateEndLine = new List<Figure2D>();
              for(int i = 0; i < vobjItem.outRFlgPlateEndLine.Count; i++) {
                outRFlgPlateEndLine.Add(new Figure2D(vobjItem.outRFlgPlateEndLine[i]));
              }

              // Null entries are kept at their index instead of being dropped, so the copy has the
              // same Count as the source. For example, a source of [fig, null, fig] gives [rebuilt
              // fig, null, rebuilt fig].
              outLEdgeThick = new List<Figure2D>();
              for (int i = 0; i < vobjItem.outLEdgeThick.Count; i++) {
                if(vobjItem.outLEdgeThick[i] != null) {
                  outLEdgeThick.Add(new Figure2D(vobjItem.outLEdgeThick[i]));
                } else {
                  outLEdgeThick.Add(null);
                }
              }
              outREdgeThick = new List<Figure2D>();
              for(int i = 0; i < vobjItem.outREdgeThick.Count; i++) {
                if(vobjItem.outREdgeThick[i] != null) {
                  outREdgeThick.Add(new Figure2D(vobjItem.outREdgeThick[i]));
                } else {
                  outREdgeThick.Add(null);
                }
              }

              // The outer list is recreated only when the source has one. The inner lists and
              // their figures are copied without null tests.
              if(vobjItem.outWebFaceFigure == null) {
                outWebFaceFigure = null;
              } else {
                outWebFaceFigure = new List<List<Figure2D>>();
                for(int i = 0; i < vobjItem.outWebFaceFigure.Count; i++) {
                  List<Figure2D> vobjItem2 = new List<Figure2D>();
                  for(int ii = 0; ii < vobjItem.outWebFaceFigure[i].Count; ii++) {
                    vobjItem2.Add(new Figure2D(vobjItem.outWebFaceFigure[i][ii]));
                  }
                  outWebFaceFigure.Add(vobjItem2);
                }
              }

              // Records are copied through their own types' constructors, so how far each record's
              // inner data is separated from the source depends on those types.
              outFillerInfo = new List<DrawSideOutFiller>();
              for(int i = 0; i < vobjItem.outFillerInfo.Count; i++) {
                outFillerInfo.Add(new DrawSideOutFiller(vobjItem.outFillerInfo[i]));
              }
              outRipSupportInfo = new List<DrawSideOutRipSupport>();
              for(int i = 0; i < vobjItem.outRipSupportInfo.Count; i++) {
                outRipSupportInfo.Add(new DrawSideOutRipSupport(vobjItem.outRipSupportInfo[i]));
              }
              outBraceRibInfo = new List<DrawSideOutBraceRib>();
              for(int i = 0; i < vobjItem.outBraceRibInfo.Count; i++) {
                outBraceRibInfo.Add(new DrawSideOutBraceRib(vobjItem.outBraceRibInfo[i]));
              }
              outSRCInfo = new List<DrawSideOutSRC>();
              for(int i = 0; i < vobjItem.outSRCInfo.Count; i++) {
                outSRCInfo.Add(new DrawSideOutSRC(vobjItem.outSRCInfo[i]));
              }

              //ウェブガセット
              outWebCutGussetLF = new List<List<Figure2D>>();
              for(int i = 0; i < vobjItem.outWebCutGussetLF.Count; i++) {
                List<Figure2D> vobjItem2 = new List<Figure2D>();
                for(int ii = 0; ii < vobjItem.outWebCutGussetLF[i].Count; ii++) {
                  vobjItem2.Add(new Figure2D(vobjItem.outWebCutGussetLF[i][ii]));
                }
                outWebCutGussetLF.Add(vobjItem2);
              }
              outWebCutGussetRG = new List<List<Figure2D>>();
              for(int i = 0; i < vobjItem.outWebCutGussetRG.Count; i++) {
                List<Figure2D> vobjItem2 = new List<Figure2D>();
                for(int ii = 0; ii < vobjItem.outWebCutGussetRG[i].Count; ii++) {
                  vobjItem2.Add(new Figure2D(vobjItem.outWebCutGussetRG[i][ii]));
                }
                outWebCutGussetRG.Add(vobjItem2);
              }

              // CopyLineList keeps a null source as null; these four fields start as null by
              // default.
              outLWidthRCFrame = CopyLineList(vobjItem.outLWidthRCFrame);//RCフレーム
              outRWidthRCFrame = CopyLineList(vobjItem.outRWidthRCFrame);//RCフレーム
              outLWidthHoop = CopyLineList(vobjItem.outLWidthHoop);//RCフープ
              outRWidthHoop = CopyLineList(vobjItem.outRWidthHoop);//RCフープ

              // Each ID or line-type list is copied only when present, so a null in the source
              // stays null in the copy and an empty list becomes a new empty list.
              if(vobjItem.outDataID_Line1 == null) {
                outDataID_Line1 = null;
              } else {
                outDataID_Line1 = new List<int>(vobjItem.outDataID_Line1);
              }
              if (vobjItem.outDataID_Line2 == null) {
                outDataID_Line2 = null;
              } else {
                outDataID_Line2 = new List<int>(vobjItem.outDataID_Line2);
              }
              if(vobjItem.outDataID_Line3 == null) {
                outDataID_Line3 = null;
              } else {
                outDataID_Line3 = new List<int>(vobjItem.outDataID_Line3);
              }
              if(vobjItem.outDataID_Line4 == null) {
                outDataID_Line4 = null;
              } else {
                outDataID_Line4 = new List<int>(vobjItem.outDataID_Line4);
              }
              if(vobjItem.outDataID_Thick2 == null) {
                outDataID_Thick2 = null;
              } else {
                outDataID_Thick2 = new List<int>(vobjItem.outDataID_Thick2);
              }
              if(vobjItem.outDataID_Thick2_LineType == null) {
                outDataID_Thick2_LineType = null;
              } else {
                outDataID_Thick2_LineType = new List<byte>(vobjItem.outDataID_Thick2_LineType);
              }
              if(vobjItem.outDataID_Thick4 == null) {
                outDataID_Thick4 = null;
              } else {
                outDataID_Thick4 = new List<int>(vobjItem.outDataID_Thick4);
              }
              if(vobjItem.outDataID_Thick4_LineType == null) {
                outDataID_Thick4_LineType = null;
              } else {
                outDataID_Thick4_LineType = new List<byte>(vobjItem.outDataID_Thick4_LineType);
              }
            }

            /// <summary>
            /// Returns null for a null source. Otherwise it returns a new list of the same length,
            /// with each element passed through zDL_Line's constructor. Example: null gives null,
            /// an empty list gives a new empty list, and a list of two lines gives a new list of
            /// two rebuilt lines in the same order.
            /// </summary>
            private static List<zDL_Line> CopyLineList(List<zDL_Line> vlisSrc) {
              if(vlisSrc == null) {
                return null;
              }
              List<zDL_Line> vlisNew = new List<zDL_Line>();
              for(int i = 0; i < vlisSrc.Count; i++) {
                vlisNew.Add(new zDL_Line(vlisSrc[i]));
              }
              return vlisNew;
            }

            /// <summary>
            /// Rotates the stored geometry in place by vdblAngle. Lines go through
            /// zDLCAD.Rotate.LineZero, positions through zDLCAD.Rotate.PointZero, and Figure2D
            /// entries through Transform_Affine2D with a zDLAffine2D rotated by the same angle.
            /// Both routes receive vdblAngle, so they must read the angle the same way for lines,
            /// points and figures to stay aligned. Integer ID lists hold no coordinates and are not
            /// touched.
            /// </summary>
            public void  RotateZero(double vdblAngle) {
              // The affine is built once and reused for every figure below; lines and points do
              // not use it and take vdblAngle directly.
              Geometry.zDLAffine2D vobjAffine = new Geometry.zDLAffine2D();
              vobjAffine.Rotate(vdblAngle);
              //回転処理
          
              for(int i = 0; i < this.outLEndLine.Count; i++) {
                // A list indexer can't be passed by ref, so each element goes through a local. The
                // list keeps its original object reference, so what the list sees is whatever
                // LineZero changes on that object.
                zDL_Line vtmpLine = this.outLEndLine[i];
                 zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outREndLine.Count; i++) {
                zDL_Line vtmpLine = this.outREndLine[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              if(this.outCoreLine != null) {
                // A field can be passed by ref directly, so whatever LineZero leaves in the ref
                // argument ends up in outCoreLine itself.
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outCoreLine);
              }
              for(int i = 0; i < this.outLWidthLine.Count; i++) {
                zDL_Line vtmpLine = this.outLWidthLine[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outRWidthLine.Count; i++) {
                zDL_Line vtmpLine = this.outRWidthLine[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              if(this.outLEdge_LWidthLine != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outLEdge_LWidthLine);
              }
              if(this.outLEdge_RWidthLine != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outLEdge_RWidthLine);
              }
              if(this.outREdge_LWidthLine != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outREdge_LWidthLine);
              }
              if(this.outREdge_RWidthLine != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outREdge_RWidthLine);
              }
              for(int i = 0; i < this.outCapL_LineS.Count; i++) {
                zDL_Line vtmpLine = this.outCapL_LineS[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outCapL_LineE.Count; i++) {
                zDL_Line vtmpLine = this.outCapL_LineE[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outCapR_LineS.Count; i++) {
                zDL_Line vtmpLine = this.outCapR_LineS[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outCapR_LineE.Count; i++) {
                zDL_Line vtmpLine = this.outCapR_LineE[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              if(this.outFlgCutGussetLF_F != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outFlgCutGussetLF_F);
              }
              if(this.outFlgCutGussetRG_F != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outFlgCutGussetRG_F);
              }
              // Both levels are walked; an empty outer list or an empty inner list is just passed
              // over.
              for(int i = 0; i < this.outFlgCutGussetSup_F.Count; i++) {
                for(int ii = 0; ii < this.outFlgCutGussetSup_F[i].Count; ii++) {
                  zDL_Line vtmpLine = this.outFlgCutGussetSup_F[i][ii];
                  zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
                }
              }

              //（面外ガセットのうち、右にガセットを持つ側のガセットの、左端を線種をずらして重ねる向きの線）
              if(this.outFlgCutGussetLF_B != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outFlgCutGussetLF_B);
              }
              if(this.outFlgCutGussetRG_B != null) {
                zDLCAD.Rotate.LineZero(vdblAngle, ref this.outFlgCutGussetRG_B);
              }
              for(int i = 0; i < this.outFlgCutGussetSup_B.Count; i++) {
                for(int ii = 0; ii < this.outFlgCutGussetSup_B[i].Count; ii++) {
                  zDL_Line vtmpLine = this.outFlgCutGussetSup_B[i][ii];
                  zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
                }
              }

              //スカラップ
              for(int i = 0; i < this.outWebNonScalopLF.Count; i++) {
                zDL_Line vtmpLine = this.outWebNonScalopLF[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outWebNonScalopRG.Count; i++) {
                zDL_Line vtmpLine = this.outWebNonScalopRG[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }

              //ウェブ材端板の輪線（線分）
              for(int i = 0; i < this.outLWebPlateEndLine.Count; i++) {
                zDL_Line vtmpLine = this.outLWebPlateEndLine[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }
              for(int i = 0; i < this.outRWebPlateEndLine.Count; i++) {
                zDL_Line vtmpLine = this.outRWebPlateEndLine[i];
                zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpLine);
              }

              //ウェブ材端板の輪線（図形）
              for(int i = 0; i < this.outLWebPlateEndLine_Fig.Count; i++) {
                Figure2D vtmpFig = this.outLWebPlateEndLine_Fig[i];
                // Transform_Affine2D is called on the figure object the list holds; the reference
                // stored in the list is not replaced.
                vtmpFig.Transform_Affine2D(ref vobjAffine);
              }
              for(int i = 0; i < this.outRWebPlateEndLine_Fig.Count; i++) {
                Figure2D vtmpFig = this.outRWebPlateEndLine_Fig[i];
                vtmpFig.Transform_Affine2D(ref vobjAffine);
              }

              //フランジ材端板の輪図形
              for(int i = 0; i < this.outLFlgPlateEndLine.Count; i++) {
                Figure2D vtmpFig = this.outLFlgPlateEndLine[i];
                vtmpFig.Transform_Affine2D(ref vobjAffine);
              }
              for(int i = 0; i < this.outRFlgPlateEndLine.Count; i++) {
                Figure2D vtmpFig = this.outRFlgPlateEndLine[i];
                vtmpFig.Transform_Affine2D(ref vobjAffine);
              }

              //ウェブ・フランジ材端板の輪図形
              for (int i = 0; i < this.outLEdgeThick.Count; i++) {
                // The copy constructor keeps null entries, so they can appear here and are
                // skipped.
                if(this.outLEdgeThick[i] != null) {
                  Figure2D vtmpFig = this.outLEdgeThick[i];
                  vtmpFig.Transform_Affine2D(ref vobjAffine);
                }
              }
              for(int i = 0; i < this.outREdgeThick.Count; i++) {
                if(this.outREdgeThick[i] != null) {
                  Figure2D vtmpFig = this.outREdgeThick[i];
                  vtmpFig.Transform_Affine2D(ref vobjAffine);
                }
              }

              //ウェブ
              if(this.outWebFaceFigure != null) {
                // outWebFaceFigure can still be null from the default constructor, which the other
                // figure lists here cannot be.
                for(int i = 0; i < this.outWebFaceFigure.Count; i++) {
                  List<Figure2D> vlisFig = this.outWebFaceFigure[i];
                  for(int ii = 0; ii < vlisFig.Count; ii++) {
                    Figure2D vtmpFig = vlisFig[ii];
                    vtmpFig.Transform_Affine2D(ref vobjAffine);
                  }
                }
              }

              for(int i = 0; i < this.outFillerInfo.Count; i++) {
                DrawSideOutFiller vtmpData = this.outFillerInfo[i];
                // BasisPos is passed by ref straight from the record, so the rotated value lands
                // in the record's own field.
                Geometry.zDLCAD.Rotate.PointZero(vdblAngle, ref vtmpData.BasisPos);
                for(int ii = 0; ii < vtmpData.PlatePos.Count; ii++) {
                  // The position is read into a local, rotated and stored back into the same slot,
                  // because a list element can't be passed by ref. If the position type is a value
                  // type, leaving out the write-back would leave the list unrotated.
                  var vpos = vtmpData.PlatePos[ii];
                  zDLCAD.Rotate.PointZero(vdblAngle, ref vpos);
                  vtmpData.PlatePos[ii] = vpos;
                }
                for(int ii = 0; ii < vtmpData.BoltData.Count; ii++) {
                  // Each bolt entry has its own BasisPos and BoltPos list, rotated the same way as
                  // the filler's own positions.
                  DrawSideOutFiller_Bolt vtmpBolt = vtmpData.BoltData[ii];
                  Geometry.zDLCAD.Rotate.PointZero(vdblAngle, ref vtmpBolt.BasisPos);
                  for(int iii = 0; iii < vtmpBolt.BoltPos.Count; iii++) {
                    var vpos = vtmpBolt.BoltPos[iii];
                    zDLCAD.Rotate.PointZero(vdblAngle, ref vpos);
                    vtmpBolt.BoltPos[iii] = vpos;
                  }
                }
              }
              for(int i = 0; i < this.outRipSupportInfo.Count; i++) {
                DrawSideOutRipSupport vtmpRip = this.outRipSupportInfo[i];
                Geometry.zDLCAD.Rotate.PointZero(vdblAngle, ref vtmpRip.BasisPos);
                // Both reference points of the record turn by the same angle as its plate
                // positions.
                Geometry.zDLCAD.Rotate.PointZero(vdblAngle, ref vtmpRip.CenterPos);
                for(int ii = 0; ii < vtmpRip.PlatePos.Count; ii++) {
                  var vpos = vtmpRip.PlatePos[ii];
                  zDLCAD.Rotate.PointZero(vdblAngle, ref vpos);
                  vtmpRip.PlatePos[ii] = vpos;
                }
              }
              for(int i = 0; i < this.outBraceRibInfo.Count; i++) {
                DrawSideOutBraceRib vtmpRip = this.outBraceRibInfo[i];
                // AngleLine is passed by ref from the record, so whatever LineZero leaves in the
                // argument is stored back in the record's field.
                Geometry.zDLCAD.Rotate.LineZero(vdblAngle, ref vtmpRip.AngleLine);
              }
            }
          }//end class
        }//end class
      
    }
}
