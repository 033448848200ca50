/*
 * Draws a post member's plate-thickness figures into a drawing document and records the geometry
 * that later steps read. DrawThickFigures sets the order of the web and flange figures, filters
 * them by the part being drawn and the SRC settings, and overwrites figSet.MatThickFig with the
 * survivors, so every later step sees only that filtered list. It then writes each figure through
 * WriteFiguresToDocument or AddFlangeFLines, gathering every returned data ID in
 * postMat.outDataID. Last, BuildWidthLines stores per-part left and right width lines in
 * postMat.outSRCInfo. The other helpers add closing and corner lines for other plate kinds, or
 * extract width, cut and support lines from the first suitable figure.
 */
using System.Collections.Generic;
using Geometry;
using SteelFrame;
using DrawHeader = LN.zLNDrawMaterial.DrawInfo.DrawHeader;
using ThickFigure = LN.zLNDrawMaterial.DrawInfo.ThickFigure;
using MatThickFigureSet = LN.zLNDrawMaterial.DrawInfo.MatThickFigureSet;
using FHeader = SteelFrame.DrawingDocument.DocumentTypes.FHeader;
using FLine = SteelFrame.DrawingDocument.DocumentTypes.FLine;
using DataType = SteelFrame.DrawingDocument.DocumentEnums.DataType;
using Pair = SteelFrame.BarModel.BarEnums.Pair;
using Shape = SteelFrame.BarModel.BarEnums.Shape;
using PlateKind = LN.zLNSFDLiner.Enums.PlateKind;
using Figure2DKind = LN.zLNSFDLiner.Enums.Figure2DKind;
using Figure2DSideKind2 = LN.zLNSFDLiner.Enums.Figure2DSideKind2;
using MaterialSet = LN.zLNSFDLiner.Enums.MaterialSet;
using Figure2D = LN.zLNSFDLiner.Types.Figure2D;
using Material = LN.zLNSFDLiner.Types.Material;
using PosInfo3D = LN.zLNMatDetail3D.Definitions.PosInfo3D;
using SRC = LN.SteelMaster.Enums.SRC;

namespace LN {
    public partial class zLNDrawMaterial {
        /// <summary>
        /// Works in three passes: it builds an index order, filters that order into targets, and
        /// then writes each target. ApplyPostHeaders runs between filtering and writing, so it sees
        /// only the filtered figures. The method replaces figSet.MatThickFig and postMat.outDataID,
        /// so callers must not rely on either list's earlier contents.
        /// </summary>
        private static void DrawThickFigures (ref List<byte> matFaceNos, ref MatThickFigureSet figSet, ref DrawTypes.DrawSidePostMat postMat, ref DrawingDocument doc) {
            // Starts a fresh ID list, so the list returned in postMat holds only the data written
            // by this call.
            postMat.outDataID = new List<int>();
            List<int> order=new List<int>();
            // Webs are inserted at the front and flanges appended at the back, so all webs come
            // before all flanges, with the webs in reverse of their input order. For example,
            // kinds [FlgUp, Web, FlgDn, Web] give the order [3, 1, 0, 2]. Figures of any other
            // plate kind are left out of the order and are never drawn here.
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                if (thick.PlateKind==PlateKind.Material_FlgUp || thick.PlateKind==PlateKind.Material_FlgDn) {
                    //フランジの孔用データは下位側に
                    order.Add(i);
                } else if (thick.PlateKind==PlateKind.Material_Web) {
                    //ウエブの孔用データは上位側に
                    order.Insert(0,i);
                }
            }
            List<ThickFigure> targets=new List<ThickFigure>();
            // n is declared outside the loop but is used only as the loop index.
            int n=0;
            for (n=0;n<order.Count;n++) {
                ThickFigure thick=figSet.MatThickFig[order[n]];
                // A DrawPartsNo of -1 draws every part. A figure is dropped only when the material
                // has more than one part and CanDrawPart rejects that figure's part.
                if (postMat.DrawPartsNo==-1) {
                    if (postMat.Material.Parts.Count!=1 && CanDrawPart(postMat.Material.Parts[thick.PartsNo],ref figSet)==false) {
                        continue;
                    }
                } else if (figSet.SRCKind==SRC.Kind.HPLH) {
                    // For HPLH, drawing part 0 keeps only part-0 figures. Drawing any other part
                    // keeps that part's own figures, plus part-0 Kind 1 figures, and the latter
                    // only when DrawPartsNo_MainThick is 1.
                    if (postMat.DrawPartsNo==0) {
                        if (thick.PartsNo!=0) {
                            continue;
                        }
                    } else {
                        if (thick.PartsNo==0) {
                            if (postMat.DrawPartsNo_MainThick==1 && thick.Kind==1) {
                                //対象部品のSRC板厚設定での基準部品番号は見たい部品であるかどうか
                            } else {
                                continue;
                            }
                        } else if (postMat.DrawPartsNo!=thick.PartsNo) {
                            continue;
                        }
                    }
                } else {
                    // For the other SRC kinds, drawing part 0 keeps part-0 figures, plus webs of
                    // other parts that have Kind 1 when DrawPartsNo_MainThick is 1. Drawing any
                    // other part keeps only figures whose PartsNo matches exactly.
                    if (postMat.DrawPartsNo==0) {
                        if (thick.PartsNo!=0) {
                            if (postMat.DrawPartsNo_MainThick==1 && thick.Kind==1 && thick.PlateKind==PlateKind.Material_Web) {
                                    //基準部品見たさにウエブが挿入されたのは除外
                            } else {
                                continue;
                            }
                        }
                    } else {
                        if (postMat.DrawPartsNo!=thick.PartsNo) {
                            continue;
                        }
                    }
                }
                // A figure that passed the part filter is still drawn only if it has Kind 1, or is
                // a web, or both of these hold: it belongs to part 0 or does not lie on the SRC
                // back face, and the material has a single part or SRC_OutThick is neither 0 nor
                // 1. For example, a flange of part 2 on the back face with SRC_OutThick 0 is
                // dropped.
                if (thick.Kind==1 || thick.PlateKind==PlateKind.Material_Web
                                    || (
                                            (
                                            thick.PartsNo==0
                                            || figSet.SRCBackFaceNo!=thick.SRC_ConTFaceNo
                                            )
                                            && (postMat.Material.Parts.Count==1 || (postMat.SRC_OutThick!=0 && postMat.SRC_OutThick!=1))
                                        )
                    ) {//部材登録の計算書があるor板厚設定で登録されていないもの
                    targets.Add(thick);
                }
            }
            // From here on, the filtered list replaces the caller's figure list, including for
            // ApplyPostHeaders and BuildWidthLines.
            figSet.MatThickFig=targets;
            ApplyPostHeaders(ref figSet,ref postMat);
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                // Figures whose Kind is not 1 are written here with outline headers. Kind 1
                // figures go to AddFlangeFLines, which draws the two sides and the closing lines.
                if (thick.Kind!=1) {
                    //Material
                    List<Figure2D> figs=thick.Fig1;
                    // A CutLR of 0 means no cut. Values 1 and 2 become clip side indexes 0 and 1.
                    // When there is no cut, figs stays the unclipped Fig1.
                    if (figSet.CutLR!=0) {
                        ClipFiguresToLine(ref thick.Fig1,0,(byte)(figSet.CutLR-1),ref figSet.CutLine,out figs);
                    }
                    //要素冪等結合、閉じ処理
                    List<DrawHeader> openHeaders=new List<DrawHeader>();	//冪等結合あり線リスト
                    List<DrawHeader> allHeaders=new List<DrawHeader>();	//冪等結合あり線リスト
                    // A flange uses its LF outline kind for the start header. A web uses its Up
                    // outline kind, and both carry the FHeader_LfClose header. A flange header
                    // joins the open list only when LfClose is 0. A web header joins it whenever
                    // LfClose is not 1, so a web's LfClose value of 2 counts as open while a
                    // flange's does not.
                    if (thick.PlateKind!=PlateKind.Material_Web) {
                        DrawHeader header=new DrawHeader(Figure2DSideKind2.Flg_OutlineLF,ref thick.FHeader_LfClose);
                        allHeaders.Add(header);
                        if (postMat.LfClose==0) {
                            openHeaders.Add(header);
                        }
                    } else {
                        DrawHeader header=new DrawHeader(Figure2DSideKind2.Web_OutlineUp,ref thick.FHeader_LfClose);
                        allHeaders.Add(header);
                        if (postMat.LfClose!=1) {
                            openHeaders.Add(header);
                        }
                    }
                    // Same choice for the end side. Flanges pair with Flg_OutlineRG and webs with
                    // Web_OutlineDn, both carrying FHeader_RgClose, and each follows the same
                    // RgClose test as the start side.
                    if (thick.PlateKind!=PlateKind.Material_Web) {
                        DrawHeader header=new DrawHeader(Figure2DSideKind2.Flg_OutlineRG,ref thick.FHeader_RgClose);
                        allHeaders.Add(header);
                        if (postMat.RgClose==0) {
                            openHeaders.Add(header);
                        }
                    } else {
                        DrawHeader header=new DrawHeader(Figure2DSideKind2.Web_OutlineDn,ref thick.FHeader_RgClose);
                        allHeaders.Add(header);
                        if (postMat.RgClose!=1) {
                            openHeaders.Add(header);
                        }
                    }
                    // When FrameDataID is 1, the IDs are kept on the figure in Fig1_DataID and
                    // written with mode 1, and zero entries are skipped before they reach
                    // outDataID. Otherwise every returned ID is appended as it is.
                    if (postMat.FrameDataID!=1) {
                        List<int> ids;
                        WriteFiguresToDocument(ref figs, openHeaders, 0,ref thick.FHeader,ref doc, allHeaders, out ids);
                        postMat.outDataID.AddRange(ids);
                    } else {
                        WriteFiguresToDocument(ref figs, openHeaders, 1,ref thick.FHeader,ref doc, allHeaders, out thick.Fig1_DataID);
                        for (int k=0;k<thick.Fig1_DataID.Count;k++) {
                            if (thick.Fig1_DataID[k]!=0) {
                                postMat.outDataID.Add(thick.Fig1_DataID[k]);
                            }
                        }
                    }
                    // Fig2 gets the same optional clip as Fig1. It is always written in mode 0
                    // with no header lists, and all of its IDs are appended.
                    figs=thick.Fig2;
                    if (figSet.CutLR!=0) {
                        ClipFiguresToLine(ref thick.Fig2,0,(byte)(figSet.CutLR-1),ref figSet.CutLine,out figs);
                    }
                    List<int> ids2;
                    WriteFiguresToDocument(ref figs, null, 0,ref thick.FHeader,ref doc, null, out ids2);
                    postMat.outDataID.AddRange(ids2);
                } else {
                    //Mat
                    if (thick.PlateKind==PlateKind.Material_Web && thick.PartsNo!=0 && figSet.SRCBackFaceNo==thick.SRC_ConTFaceNo
                            && (postMat.SRC_OutThick==0 || postMat.SRC_OutThick==2)) {//Web&&孔明回避
                        //穴あけ部品のMatはしないように
                    } else {
                        AddFlangeFLines(ref figSet,i,postMat.LfClose,postMat.RgClose,postMat.FrameDataID,postMat.Material.Set,postMat.outMatFaceNo,postMat.FHeader_Dot,ref doc,ref postMat.outDataID);
                    }
                }
            }
            // Runs last, so it reads the filtered figure list.
            BuildWidthLines(ref matFaceNos,ref figSet,ref postMat);
    }
        //------------------------
        //	図上の部材線を格納
        //		（切断距離要、フランジ切断線の座標計算にあたり）
        //------------------------
        private static void BuildWidthLines (ref List<byte> matFaceNos, ref MatThickFigureSet figSet, ref DrawTypes.DrawSidePostMat postMat)
        {
            for (int i=0;i<postMat.Material.Parts.Count;i++) {
                postMat.outSRCInfo.Add(null);
            }
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                // For HPLH, part-0 Kind 1 figures are skipped. For the other SRC kinds, figures of
                // parts other than 0 that lie on the SRC back face are skipped.
                if (figSet.SRCKind==SRC.Kind.HPLH) {
                    if (thick.PartsNo==0 && thick.Kind==1) {
                        continue;
                    }
                } else {
                    if (thick.PartsNo!=0 && figSet.SRCBackFaceNo==thick.SRC_ConTFaceNo) {
                        continue;
                    }
                }
                // The entry is created the first time one of its part's figures appears. Its
                // MatFaceNo comes from matFaceNos at the same part index, so matFaceNos needs at
                // least as many entries as the highest PartsNo used.
                DrawTypes.DrawSideOutSRC outSRC=postMat.outSRCInfo[thick.PartsNo];
                if (outSRC==null) {
                    outSRC=new DrawTypes.DrawSideOutSRC();
                    outSRC.MatFaceNo=matFaceNos[thick.PartsNo];
                    postMat.outSRCInfo[thick.PartsNo]=outSRC;
                }
                List<zDL_Line> leftLines=null;
                List<zDL_Line> rightLines=null;
                // Kind 0 figures get their two sides from helpers: ExtractOutlineLines for webs,
                // or SplitOutlineLines against the base line for flanges. Figures of any other
                // Kind take copies of the straight lines in Fig1 as the left side and in Fig2 as
                // the right side; arcs and other shapes are ignored.
                if (thick.Kind==0) {
                    if (thick.PlateKind==PlateKind.Material_Web) {
                        ExtractOutlineLines(ref figSet,ref thick.Fig1, out leftLines, out rightLines);
                    } else {
                        SplitOutlineLines(ref thick.Fig1, ref figSet.BaseLine, out leftLines, out rightLines);
                    }
                } else {
                    leftLines=new List<zDL_Line>();
                    for (int k=0;k<thick.Fig1.Count;k++) {
                        Figure2D fig=thick.Fig1[k];
                        if (fig.Kind==Figure2DKind.Line) {
                            leftLines.Add(new zDL_Line((zDL_Line)fig.Figure));
                        }
                    }
                    rightLines=new List<zDL_Line>();
                    for (int k=0;k<thick.Fig2.Count;k++) {
                        Figure2D fig=thick.Fig2[k];
                        if (fig.Kind==Figure2DKind.Line) {
                            rightLines.Add(new zDL_Line((zDL_Line)fig.Figure));
                        }
                    }
                }
                // Nothing is stored unless both sides have at least one line.
                if (leftLines.Count!=0 && rightLines.Count!=0) {
                    // Makes the left side the one whose first start point has the smaller X. For
                    // example, a left start X of 50 against a right start X of 10 swaps the two
                    // lists.
                    if (leftLines[0].Ps.X>rightLines[0].Ps.X) {
                        CommonUtil.Swap(ref leftLines,ref rightLines);
                    }
                    // The first qualifying figure of a part sets both sides. Each later figure
                    // replaces a side only when the relation check gives DP_PS for the left side,
                    // or DP_PE for the right side, against the line already stored.
                    if (outSRC.LWidthLine.Count==0 || outSRC.RWidthLine.Count==0) {
                        outSRC.LWidthLine = leftLines;
                        outSRC.RWidthLine = rightLines;
                    } else {
                        if (zDLCAD.Check.RelationLineToPoint(ref leftLines[0].Ps, ref outSRC.LWidthLine[0].Ps,ref outSRC.LWidthLine[0].Pe)==zDLCAD.CadEnums.Chk_RelationLineToPointResult.DP_PS) {
                            outSRC.LWidthLine=leftLines;
                        }
                        if (zDLCAD.Check.RelationLineToPoint(ref rightLines[0].Ps, ref outSRC.RWidthLine[0].Ps,ref outSRC.RWidthLine[0].Pe)==zDLCAD.CadEnums.Chk_RelationLineToPointResult.DP_PE) {
                            outSRC.RWidthLine=rightLines;
                        }
                    }
                    // Marks the part when a Kind 0 flange has supplied width lines.
                    if (thick.Kind==0 && thick.Kind==0 && (thick.PlateKind==PlateKind.Material_FlgUp|| thick.PlateKind==PlateKind.Material_FlgDn)) {
                        outSRC.DrawFLG=1;
                    }
                }
            }
        }
        //------------------------
        //	部材切断処理
        //------------------------
        private static void AddFlangeFLines (ref MatThickFigureSet figSet,int index, byte lfClose, byte rgClose, byte frameDataID, MaterialSet matSet, byte matFaceNo,FHeader dotHeader, ref DrawingDocument doc, ref List<int> dataIds)
        {
            ThickFigure thick=figSet.MatThickFig[index];
            if (thick.Kind==0 || thick.Fig1.Count==0 || thick.Fig2.Count==0) {
                return;
            }
            FHeader header1=thick.FHeader;
            FHeader header2=thick.FHeader;
            // By default both sides use the figure's own header. In this case, which needs a dot
            // header, a paired member, a first shape of FaceK, a flange, and one of the listed
            // material-set and face-number pairs, one side gets the dot header instead.
            if (dotHeader!=null && figSet.Pair==Pair.Pair && figSet.Shape[0]==Shape.FaceK
                        && (thick.PlateKind==PlateKind.Material_FlgUp
                                || thick.PlateKind==PlateKind.Material_FlgDn)) {
                if ((matSet==MaterialSet.VerticalUpLeft || matSet==MaterialSet.VerticalDownLeft) && matFaceNo==1
                        || (matSet==MaterialSet.VerticalUpRight ||matSet==MaterialSet.VerticalDownRight ) && matFaceNo==3
                        || (matSet==MaterialSet.HorizontalLeftUp || matSet==MaterialSet.HorizontalRightUp) && matFaceNo==4
                        || (matSet==MaterialSet.HorizontalLeftDown || matSet==MaterialSet.HorizontalRightDown) && matFaceNo==2) {
                    //作図部位の短い方のフランジ線のみ色変えしたい時
                    zDL_Point	edgePoint;
                    zDL_Point	footPoint=default(zDL_Point);
                    // Measures each side's distance from the center line, using its first figure's
                    // edge point and that point's foot on the center line. The dot header goes to
                    // the nearer side. For example, dis1 = 120 and dis2 = 80 give Fig2 the dot
                    // header. When the distances are equal, Fig1 gets it.
                    thick.Fig1[0].Get_EdgePoint(true, out edgePoint);
                    zDLCAD.Cross.PointToLine(ref edgePoint, ref figSet.CenterLine.Ps, ref figSet.CenterLine.Pe, ref footPoint);
                    double		dis1=zDLCAD.Distance.Line(ref edgePoint, ref footPoint);
                    thick.Fig2[0].Get_EdgePoint(true, out edgePoint);
                    zDLCAD.Cross.PointToLine(ref edgePoint, ref figSet.CenterLine.Ps, ref figSet.CenterLine.Pe, ref footPoint);
                    double		dis2=zDLCAD.Distance.Line(ref edgePoint, ref footPoint);
                    if (dis1>dis2) {
                        header2=dotHeader;
                    } else {
                        header1=dotHeader;
                    }
                }
            }
            //端部距離による削除
            List<Figure2D> figs1=thick.Fig1;
            // The optional cut clip here uses mode 1, not the mode 0 that DrawThickFigures uses.
            if (figSet.CutLR!=0) {
                ClipFiguresToLine(ref thick.Fig1,1,(byte)(figSet.CutLR-1),ref figSet.CutLine,out figs1);
            }
            // Records whether each side produced any data. Closing lines are added only when both
            // sides did.
            byte written1=0;
            if (frameDataID!=1) {
                List<int> ids;
                WriteFiguresToDocument(ref figs1, null, 0,ref header1,ref doc, null, out ids);
                if (ids.Count!=0) {
                    written1=1;
                }
                dataIds.AddRange(ids);
            } else {
                // With FrameDataID 1, the IDs are also kept on the figure, and zero entries are
                // left out of dataIds.
                WriteFiguresToDocument(ref figs1, null, 1,ref header1,ref doc, null, out thick.Fig1_DataID);
                if (thick.Fig1_DataID.Count!=0) {
                    written1=1;
                }
                for (int k=0;k<thick.Fig1_DataID.Count;k++) {
                    if (thick.Fig1_DataID[k]!=0) {
                        dataIds.Add(thick.Fig1_DataID[k]);
                    }
                }
            }
            byte		written2=0;
            //端部距離による削除
            List<Figure2D> figs2=thick.Fig2;
            if (figSet.CutLR!=0) {
                ClipFiguresToLine(ref thick.Fig2,1,(byte)(figSet.CutLR-1),ref figSet.CutLine,out figs2);
            }
            if (frameDataID!=1) {
                List<int> ids;
                WriteFiguresToDocument(ref figs2, null, 0,ref header2,ref doc, null, out ids);
                if (ids.Count!=0) {
                    written2=1;
                }
                dataIds.AddRange(ids);
            } else {
                WriteFiguresToDocument(ref figs2, null, 1,ref header2,ref doc, null, out thick.Fig2_DataID);
                if (thick.Fig2_DataID.Count!=0) {
                    written2=1;
                }
                for (int k=0;k<thick.Fig2_DataID.Count;k++) {
                    if (thick.Fig2_DataID[k]!=0) {
                        dataIds.Add(thick.Fig2_DataID[k]);
                    }
                }
            }
            if (written1!=0 && written2!=0) {
                //閉じ部分の作成
                bool	closeStart=false;
                // A flange closes its start whenever lfClose is not 0, while a web closes it only
                // when lfClose is exactly 1. Both first figures must be lines, and the cut must be
                // absent or on side 1 (CutLR 0 or 1).
                if ((lfClose!=0 && thick.PlateKind!=PlateKind.Material_Web)
                        || (lfClose==1 && thick.PlateKind==PlateKind.Material_Web)) {	//単体での書き込みとウエブがかぶるからゾーンAで処理してしまうようにしてある
                    if (thick.Fig1[0].Kind==Figure2DKind.Line && thick.Fig2[0].Kind==Figure2DKind.Line) {
                        if (figSet.CutLR==0 || figSet.CutLR==1) {
                            closeStart=true;
                        }
                    }
                }
                bool	closeEnd=false;
                // The end mirrors the start, using rgClose, the last figures, and CutLR 0 or 2.
                if ((rgClose!=0 && thick.PlateKind!=PlateKind.Material_Web)
                        || (rgClose==1 && thick.PlateKind==PlateKind.Material_Web)) {
                    if (thick.Fig1[thick.Fig1.Count-1].Kind==Figure2DKind.Line && thick.Fig2[thick.Fig2.Count-1].Kind==Figure2DKind.Line) {
                        if (figSet.CutLR==0 || figSet.CutLR==2) {
                            closeEnd=true;
                        }
                    }
                }
                if (closeStart==true) {	//矩形時
                    FLine	line=new FLine();
                    // The start closing line joins the start points of the two first lines and
                    // uses FHeader_LfClose. The end line joins the end points of the two last
                    // lines and uses FHeader_RgClose. Both lines take their points from thick.Fig1
                    // and thick.Fig2, not from the figs1 and figs2 lists that were written.
                    line.Ps=((zDL_Line)thick.Fig1[0].Figure).Ps;
                    line.Pe=((zDL_Line)thick.Fig2[0].Figure).Ps;
                    dataIds.Add(doc.Real.Add(ref thick.FHeader_LfClose,ref line));
                }
                if (closeEnd==true) {
                    FLine	line=new FLine();
                    line.Ps=((zDL_Line)thick.Fig1[thick.Fig1.Count-1].Figure).Pe;
                    line.Pe=((zDL_Line)thick.Fig2[thick.Fig2.Count-1].Figure).Pe;
                    dataIds.Add(doc.Real.Add(ref thick.FHeader_RgClose,ref line));
                }
            }
        }
        //------------------------
        //	座金の記入
        //------------------------
        private static void AddSpreadEdgeFLines(ref MatThickFigureSet figSet, ref DrawingDocument doc, ref List<int> dataIds)
        {
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                if (thick.PlateKind==PlateKind.Material_SpreadTrianglePL_Web
                        || thick.PlateKind==PlateKind.Material_SpreadDoublePL_FlgUp || thick.PlateKind==PlateKind.Material_SpreadDoublePL_FlgDn
                        || thick.PlateKind==PlateKind.Material_SpreadDoublePL_Web) {
                    // For figures whose Kind is not 1, only Fig1 is written. Fig2 and closing
                    // lines are not drawn.
                    if (thick.Kind!=1) {	//Web,PL直線系の時(馬目段付き含む、馬目はX方向を延長するため関係ない)
                        List<int> ids;
                        WriteFiguresToDocument(ref thick.Fig1, null, 0, ref thick.FHeader, ref doc, null, out ids);
                        dataIds.AddRange(ids);
                    } else {
                        // Kind 1 figures need both sides. Each end is closed only when both
                        // figures at that end are lines, so an arc at either end leaves that end
                        // open.
                        if (thick.Fig1.Count!=0 && thick.Fig2.Count!=0) {
                            List<int> ids;
                            WriteFiguresToDocument(ref thick.Fig1,null,0,ref thick.FHeader,ref doc,null, out ids);
                            dataIds.AddRange(ids);
                            WriteFiguresToDocument(ref thick.Fig2,null,0,ref thick.FHeader,ref doc,null, out ids);
                            dataIds.AddRange(ids);
                            if (thick.Fig1[0].Kind==Figure2DKind.Line && thick.Fig2[0].Kind==Figure2DKind.Line) {
                                //始点側
                                FLine line=new FLine();
                                line.Ps=((zDL_Line)thick.Fig1[0].Figure).Ps;
                                line.Pe=((zDL_Line)thick.Fig2[0].Figure).Ps;
                                dataIds.Add(doc.Real.Add(ref thick.FHeader,ref line));
                            }
                            if (thick.Fig1[thick.Fig1.Count-1].Kind==Figure2DKind.Line && thick.Fig2[thick.Fig2.Count-1].Kind==Figure2DKind.Line) {
                                //終点側
                                FLine line=new FLine();
                                line.Ps=((zDL_Line)thick.Fig1[thick.Fig1.Count-1].Figure).Pe;
                                line.Pe=((zDL_Line)thick.Fig2[thick.Fig2.Count-1].Figure).Pe;
                                dataIds.Add(doc.Real.Add(ref thick.FHeader,ref line));
                            }
                        }
                    }
                }
            }
        }
        //------------------------
        //	孔用の処理（座金図より転送）
        //------------------------
        private static void AddWebCornerFLines (ref MatThickFigureSet figSet, byte mode, ref zLNSFDLiner liner, ref Material material
                                        , ref FHeader header
                                        , ref DrawingDocument doc, ref List<int> dataIds)
        {
            if (header==null) {
                return;	//フランジ孔がなければ。通常あるのでやめておく。
            }
            if (figSet.CutLR!=0) {
                return;	//上下切断の場合は対象外
            }
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                if (thick.Kind!=1) {
                    byte isCornerShape=0;
                    if (figSet.Shape[thick.PartsNo]==Shape.Kaku || figSet.Shape[thick.PartsNo]==Shape.CutCorner) {
                        isCornerShape=1;
                    }
                    byte isUnevenHance=0;
                    // A part counts as uneven when its Hance heights or widths differ between the
                    // LF and RG sides, as compared by Comp.Dbl. A part without a Hance is never
                    // uneven.
                    if (material.Parts[thick.PartsNo].Hance!=null) {
                        if (zDLCAD.Comp.Dbl(material.Parts[thick.PartsNo].Hance.LF_Height,material.Parts[thick.PartsNo].Hance.RG_Height)==false || zDLCAD.Comp.Dbl(material.Parts[thick.PartsNo].Hance.LF_Width,material.Parts[thick.PartsNo].Hance.RG_Width)==false) {
                            isUnevenHance=1;
                        }
                    }
                    Figure2DSideKind2	outline1=Figure2DSideKind2.None;
                    Figure2DSideKind2	outline2=Figure2DSideKind2.None;
                    Figure2DSideKind2	edgeLF=Figure2DSideKind2.None;
                    Figure2DSideKind2	edgeRG=Figure2DSideKind2.None;
                    switch (mode) {	//板厚の孔を抜いてるものには関係しない
                    case 0:
                        if (isCornerShape!=1) {
                            continue;
                        }
                        break;
                    case 1:
                        if (isUnevenHance!=1) {
                            continue;
                        }
                        break;
                    case 2:
                        if (isCornerShape!=1 && isUnevenHance!=1) {
                            continue;
                        }
                        break;
                    case 3:
                        break;
                    default:
                        continue;
                    }
                    // Webs and flanges use their own outline and edge kinds. Any other plate kind
                    // is skipped.
                    if (thick.PlateKind==PlateKind.Material_Web) {
                        outline1=Figure2DSideKind2.Web_OutlineUp;
                        outline2=Figure2DSideKind2.Web_OutlineDn;
                        edgeLF=Figure2DSideKind2.WebCut_EdgeShapeLF;
                        edgeRG=Figure2DSideKind2.WebCut_EdgeShapeRG;
                    } else if (thick.PlateKind==PlateKind.Material_FlgUp || thick.PlateKind==PlateKind.Material_FlgDn) {
                        outline1=Figure2DSideKind2.Flg_OutlineLF;
                        outline2=Figure2DSideKind2.Flg_OutlineRG;
                        edgeLF=Figure2DSideKind2.FlgCut_EdgeShapeLF;
                        edgeRG=Figure2DSideKind2.FlgCut_EdgeShapeRG;
                    } else {
                        continue;
                    }
                    // The walk starts at the first outline figure, so an edge run that wraps past
                    // the end of Fig1 is still seen as one run. For example, with six figures, the
                    // outline at index 2 and edgeLF figures at indexes 5 and 0, the walk gives
                    // lfFirst = 5 and lfLast = 0. If no outline figure exists, nothing is drawn.
                    int startIndex=-1;
                    for (int k=0;k<thick.Fig1.Count;k++) {
                        Figure2D fig=thick.Fig1[k];
                        if (fig.SideKind==outline1 || fig.SideKind==outline2) {
                            startIndex=k;
                            break;
                        }
                    }
                    if (startIndex!=-1) {
                        int lfFirst=-1,lfLast=-1;
                        int	rgFirst=-1,rgLast=-1;
                        int		cur=startIndex;
                        // Visits every figure exactly once, wrapping from the last index back to
                        // 0, and records the first and last positions of each edge kind in
                        // visiting order.
                        do {
                            Figure2D fig=thick.Fig1[cur];
                            if (fig.SideKind!=Figure2DSideKind2.None) {
                                if (fig.SideKind==edgeLF) {
                                    if (lfFirst==-1) {
                                        lfFirst=cur;
                                        lfLast=cur;
                                    } else {
                                        lfLast=cur;
                                    }
                                }
                                if (fig.SideKind==edgeRG) {
                                    if (rgFirst==-1) {
                                        rgFirst=cur;
                                        rgLast=cur;
                                    } else {
                                        rgLast=cur;
                                    }
                                }
                            }
                            if (++cur>=thick.Fig1.Count) {
                                cur=0;
                            }
                        } while (cur!=startIndex);
                        if (lfFirst!=-1 && rgFirst!=-1) {
                            zDL_Line lfLine=new zDL_Line();
                            // Each edge run becomes one span, from the start of its first figure
                            // to the end of its last. Both spans must have readable end points, or
                            // nothing is added for this figure.
                            if (TryGetEndPoints(thick.Fig1[lfFirst],out lfLine.Ps,out zDL_Point unused) && TryGetEndPoints(thick.Fig1[lfLast],out unused,out lfLine.Pe)) {
                                zDL_Line rgLine=new zDL_Line();
                                if (TryGetEndPoints(thick.Fig1[rgFirst],out rgLine.Ps,out unused) && TryGetEndPoints(thick.Fig1[rgLast],out unused,out rgLine.Pe)) {
                                    FLine	line=new FLine();
                                    line.Ps=lfLine.Ps;
                                    line.Pe=rgLine.Ps;
                                    dataIds.Add(doc.Real.Add(ref header,ref line));
                                    line.Ps=lfLine.Pe;
                                    line.Pe=rgLine.Pe;
                                    dataIds.Add(doc.Real.Add(ref header,ref line));
                                }
                            }
                        }
                    }

                }
            }
        }
        /// <summary>
        /// Reads the start and end points of a line, arc or elliptic arc and returns true. Any
        /// other figure kind yields zero points and false, so callers must check the result before
        /// using the points.
        /// </summary>
        private static bool TryGetEndPoints (Figure2D fig, out zDL_Point startPoint, out zDL_Point endPoint) {
            switch (fig.Kind) {
                case Figure2DKind.Line:
                    zDL_Line line=(zDL_Line)fig.Figure;
                    startPoint=line.Ps;
                    endPoint=line.Pe;
                    return true;
                case Figure2DKind.Arc:
                    Arc2D arc=(Arc2D)fig.Figure;
                    startPoint=arc.Ps;
                    endPoint=arc.Pe;
                    return true;
                case Figure2DKind.EllipseArc:
                    zDL_EllipseArc ellipseArc=(zDL_EllipseArc)fig.Figure;
                    startPoint=ellipseArc.Ps;
                    endPoint=ellipseArc.Pe;
                    return true;
                default:
                    startPoint=zDL_Point.Zero;
                    endPoint=zDL_Point.Zero;
                    return false;
            }
        }
        /// <summary>
        /// Extracts width, cut and support lines from the first figure whose Kind is not 1. The
        /// method returns or breaks after that figure, so later figures are never examined. Width
        /// and cut lines stay null when they are not found, and the two groups of lists stay empty.
        /// </summary>
        private static void GetCutWidthLines(ref MatThickFigureSet figSet
                        , out zDL_Line widthLineLF, out zDL_Line widthLineRG, out List<List<zDL_Line>> cutLines
                        , out zDL_Line cutLineLF, out zDL_Line cutLineRG, out List<List<zDL_Line>> supportLines){
            widthLineLF=null;widthLineRG=null;cutLines=new List<List<zDL_Line>>();
            cutLineLF=null;cutLineRG=null;supportLines=new List<List<zDL_Line>>();
            for (int i=0;i<figSet.MatThickFig.Count;i++) {
                ThickFigure thick=figSet.MatThickFig[i];
                if (thick.Kind!=1) {
                    int[] rangeA, rangeB, sideRange, otherSideRange, edgeRange, otherEdgeRange;
                    List<int[]> cutRanges;
                    // An entry of -1 at index 0 of a range means that range was not found. Both
                    // sides are skipped when neither edge range exists.
                    FindFlangeRanges(ref thick.Fig1,out rangeA,out rangeB,out sideRange,out otherSideRange,out edgeRange,out otherEdgeRange,out cutRanges);
                    if (edgeRange[0]!=-1 || otherEdgeRange[0]!=-1) {
                        for (int side=0;side<2;side++) {
                            if (side!=0) {
                                sideRange=otherSideRange;edgeRange=otherEdgeRange;
                            }
                            if (edgeRange[0]!=-1) {
                                //端が四線始点も終点も四線でない時、そうである場合は該当する直線リストなし
                                zDL_Line		widthLine=new zDL_Line();
                                // Without a side range, the width line spans the edge run, from
                                // the start of its first figure to the end of its last.
                                if (sideRange[0]==-1) {
                                    widthLine.Ps=((zDL_Line)thick.Fig1[edgeRange[0]].Figure).Ps;
                                    widthLine.Pe=((zDL_Line)thick.Fig1[edgeRange[1]].Figure).Pe;
                                } else {
                                    // Builds a list parallel to Fig1 in which only line figures
                                    // carry a data type and side kind, for
                                    // FindAdjacentOutlineIndex to read. The adjacent side it
                                    // reports decides whether the first or the last edge figure is
                                    // used. This path casts the stored figure instead of building
                                    // a new line, so the result refers to the figure's own line
                                    // object.
                                    List<PosInfo3D>	posInfos=new List<PosInfo3D>();
                                    for (int k=0;k<thick.Fig1.Count;k++) {
                                        PosInfo3D		posInfo=new PosInfo3D();
                                        Figure2D		fig=thick.Fig1[k];
                                        if (fig.Kind==Figure2DKind.Line) {
                                            posInfo.DataType=DataType.Line;
                                            posInfo.SideKind=fig.SideKind;
                                        }
                                        posInfos.Add(posInfo);
                                    }
                                    FindAdjacentOutlineIndex(ref edgeRange, ref posInfos, out byte adjacentSide, out int adjacentIndex);
                                    if (adjacentSide!=1) {
                                        widthLine=(zDL_Line)thick.Fig1[edgeRange[0]].Figure;
                                    } else {
                                        widthLine=(zDL_Line)thick.Fig1[edgeRange[1]].Figure;
                                    }
                                }
                                if (side==0) {
                                    widthLineLF=widthLine;
                                } else {
                                    widthLineRG=widthLine;
                                }
                            }
                        }
                    }
                    // Each cut line runs from the start of the first listed cut figure to the end
                    // of the last, indexed through FigCutNoLF and FigCutNoRG. It stays null when
                    // the index list is missing or empty.
                    if (thick.FigCutNoLF!=null && thick.FigCutNoLF.Count!=0) {
                        cutLineLF=new zDL_Line();
                        cutLineLF.Ps=((zDL_Line)thick.FigCutLF[thick.FigCutNoLF[0]].Figure).Ps;
                        cutLineLF.Pe=((zDL_Line)thick.FigCutLF[thick.FigCutNoLF[thick.FigCutNoLF.Count-1]].Figure).Pe;
                    }
                    if (thick.FigCutNoRG!=null && thick.FigCutNoRG.Count!=0) {
                        cutLineRG=new zDL_Line();
                        cutLineRG.Ps=((zDL_Line)thick.FigCutRG[thick.FigCutNoRG[0]].Figure).Ps;
                        cutLineRG.Pe=((zDL_Line)thick.FigCutRG[thick.FigCutNoRG[thick.FigCutNoRG.Count-1]].Figure).Pe;
                    }
                    // A CutLR of 1 keeps only the LF results and 2 keeps only the RG results. With
                    // any cut, the method returns before it collects cut ranges or support lines.
                    if (figSet.CutLR!=0) {
                        if (figSet.CutLR==1) {
                            widthLineRG=null;
                            cutLineRG=null;
                        } else {
                            widthLineLF=null;
                            cutLineLF=null;
                        }
                    }
                    if (figSet.CutLR!=0) {
                        return;
                    }
                    for (int k=0;k<cutRanges.Count;k++){
                        List<zDL_Line>	lines=new List<zDL_Line>();
                        // Each cut range is inclusive at both ends. Only its line figures are
                        // copied, and ranges without lines are dropped.
                        for (int m=cutRanges[k][0];m<=cutRanges[k][1];m++) {
                            Figure2D	fig=thick.Fig1[m];
                            if (fig.Kind==Figure2DKind.Line) {
                                lines.Add(new zDL_Line((zDL_Line)fig.Figure));
                            }
                        }
                        if (lines.Count!=0) {
                            cutLines.Add(lines);
                        }
                    }
                    // With no support groups the loop ends here. Otherwise every support figure is
                    // copied as a line, and empty groups are dropped.
                    if (thick.FigCutSup.Count==0) {
                        break;
                    }
                    for (int k=0;k<thick.FigCutSup.Count;k++){
                        List<zDL_Line>	lines=new List<zDL_Line>();
                        for (int m=0;m<thick.FigCutSup[k].Count;m++) {
                            lines.Add(new zDL_Line((zDL_Line)thick.FigCutSup[k][m].Figure));
                        }
                        if (lines.Count!=0) {
                            supportLines.Add(lines);
                        }
                    }
                    return;
                }
            }
        }
    }
}
