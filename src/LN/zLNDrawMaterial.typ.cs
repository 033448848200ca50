/*
 * Holds the data that side-view drawing code reads and writes for steel members, and moves all of
 * that drawing's output geometry with one 2D affine matrix. DrawSideOutData owns the output lines,
 * figures and filler, rib-support, brace-rib and SRC records, and its Transform_Affine2D converts
 * each of them in place. The beam, post, core and PCa frame classes inherit those outputs and add
 * input settings whose defaults their constructors set. The other classes are standalone records:
 * rib-stiffener inputs and outputs, material-table edge lines, width figures, post lines, and the
 * DrawInfo types that group thickness figures with their headers. DrawFlags and DrawEnums give the
 * byte- and int-backed codes these records store.
 */
using System.Collections.Generic;
using Geometry;

namespace LN
{
    // 部材側面図用記号テーブル 
    public partial class zLNDrawMaterial
    {
        // データ型定義
        public static partial class DrawTypes
        {
            /// <summary>
            /// 側面図の図形データ
            /// </summary>
            public partial class DrawSideOutData
            {
                #region メソッド

                /// <summary>
                /// アフィン変換行列による変換
                /// </summary>
                public void Transform_Affine2D(ref zDLAffine2D vobjMatrix)
                {
                    // Applies the same matrix to every geometry member, one group after another,
                    // and returns nothing; the groups are independent, so their order does not
                    // change the result. Nothing records that a conversion has already been done,
                    // so calling it twice applies the matrix twice. These list members are read
                    // through Count with no null check, so the caller must have created them: the
                    // end, width, web and plate-end line lists, both nested gusset lists, and the
                    // filler, rib-support, brace-rib and SRC lists. The matrix is passed by ref
                    // but is never reassigned here.
                    int i;
                    for (i = 0; i < this.outLEndLine.Count; i++)
                    {
                        // zDL_Line is compared with null elsewhere in this code, so it is a
                        // reference type. The local therefore refers to the same object the list
                        // holds. The list slot itself is never reassigned, and the other line-list
                        // loops below use the same pattern.
                        zDL_Line objLine = this.outLEndLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    for (i = 0; i < this.outREndLine.Count; i++)
                    {
                        zDL_Line objLine = this.outREndLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    // Single-line fields are passed to ConvertDirect by ref, so the field itself
                    // receives whatever the call leaves in its parameter. A null field is skipped
                    // instead of being handed to the matrix.
                    if (this.outCoreLine != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outCoreLine);
                    }
                    for (i = 0; i < this.outLWidthLine.Count; i++)
                    {
                        zDL_Line objLine = this.outLWidthLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    for (i = 0; i < this.outRWidthLine.Count; i++)
                    {
                        zDL_Line objLine = this.outRWidthLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    // Each of the four edge width lines is optional and is converted only when
                    // present.
                    if (this.outLEdge_LWidthLine != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outLEdge_LWidthLine);
                    }
                    if (this.outLEdge_RWidthLine != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outLEdge_RWidthLine);
                    }
                    if (this.outREdge_LWidthLine != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outREdge_LWidthLine);
                    }
                    if (this.outREdge_RWidthLine != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outREdge_RWidthLine);
                    }

                    // The front (_F) gusset cut data is a left line, a right line and a nested
                    // list. The back (_B) block further down repeats the same three steps.
                    if (this.outFlgCutGussetLF_F != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outFlgCutGussetLF_F);
                    }
                    if (this.outFlgCutGussetRG_F != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outFlgCutGussetRG_F);
                    }
                    for (i = 0; i < this.outFlgCutGussetSup_F.Count; i++)
                    {
                        // Every inner list of the nested gusset list must be non-null. An empty
                        // outer or inner list just runs no iterations.
                        for (int j = 0; j < this.outFlgCutGussetSup_F[i].Count; j++)
                        {
                            zDL_Line objLine = this.outFlgCutGussetSup_F[i][j];
                            vobjMatrix.ConvertDirect(ref objLine);
                        }
                    }

                    if (this.outFlgCutGussetLF_B != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outFlgCutGussetLF_B);
                    }
                    if (this.outFlgCutGussetRG_B != null)
                    {
                        vobjMatrix.ConvertDirect(ref this.outFlgCutGussetRG_B);
                    }
                    for (i = 0; i < this.outFlgCutGussetSup_B.Count; i++)
                    {
                        for (int j = 0; j < this.outFlgCutGussetSup_B[i].Count; j++)
                        {
                            zDL_Line objLine = this.outFlgCutGussetSup_B[i][j];
                            vobjMatrix.ConvertDirect(ref objLine);
                        }
                    }

                    // Web non-scallop lines and web plate end lines are plain line lists and are
                    // handled like the end lines above.
                    for (i = 0; i < this.outWebNonScalopLF.Count; i++)
                    {
                        zDL_Line objLine = this.outWebNonScalopLF[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    for (i = 0; i < this.outWebNonScalopRG.Count; i++)
                    {
                        zDL_Line objLine = this.outWebNonScalopRG[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    for (i = 0; i < this.outLWebPlateEndLine.Count; i++)
                    {
                        zDL_Line objLine = this.outLWebPlateEndLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }
                    for (i = 0; i < this.outRWebPlateEndLine.Count; i++)
                    {
                        zDL_Line objLine = this.outRWebPlateEndLine[i];
                        vobjMatrix.ConvertDirect(ref objLine);
                    }

                    // CopyFigures receives the field by ref before the loop, so it can replace the
                    // list the field holds. Because the loop reads the field afterwards, it
                    // transforms whatever list CopyFigures left there. The same pair of steps
                    // repeats for each Figure2D list below, and each figure is moved by its own
                    // Transform_Affine2D rather than by ConvertDirect.
                    zLNDrawMaterial.CopyFigures(ref this.outLWebPlateEndLine_Fig);
                    for (i = 0; i < this.outLWebPlateEndLine_Fig.Count; i++)
                    {
                        // Entries here are used without a null check, so a null figure in this
                        // list would raise NullReferenceException when its method is called.
                        zLNSFDLiner.Types.Figure2D objFigure = this.outLWebPlateEndLine_Fig[i];
                        objFigure.Transform_Affine2D(ref vobjMatrix);
                    }

                    zLNDrawMaterial.CopyFigures(ref this.outRWebPlateEndLine_Fig);
                    for (i = 0; i < this.outRWebPlateEndLine_Fig.Count; i++)
                    {
                        zLNSFDLiner.Types.Figure2D objFigure = this.outRWebPlateEndLine_Fig[i];
                        objFigure.Transform_Affine2D(ref vobjMatrix);
                    }

                    zLNDrawMaterial.CopyFigures(ref this.outLFlgPlateEndLine);
                    for (i = 0; i < this.outLFlgPlateEndLine.Count; i++)
                    {
                        zLNSFDLiner.Types.Figure2D objFigure = this.outLFlgPlateEndLine[i];
                        objFigure.Transform_Affine2D(ref vobjMatrix);
                    }

                    zLNDrawMaterial.CopyFigures(ref this.outRFlgPlateEndLine);
                    for (i = 0; i < this.outRFlgPlateEndLine.Count; i++)
                    {
                        zLNSFDLiner.Types.Figure2D objFigure = this.outRFlgPlateEndLine[i];
                        objFigure.Transform_Affine2D(ref vobjMatrix);
                    }

                    // The two edge-thickness lists may hold null entries. Those are skipped, and
                    // the list keeps its length and positions.
                    zLNDrawMaterial.CopyFigures(ref this.outLEdgeThick);
                    for (i = 0; i < this.outLEdgeThick.Count; i++)
                    {
                        if (this.outLEdgeThick[i] != null)
                        {
                            zLNSFDLiner.Types.Figure2D objFigure = this.outLEdgeThick[i];
                            objFigure.Transform_Affine2D(ref vobjMatrix);
                        }
                    }

                    zLNDrawMaterial.CopyFigures(ref this.outREdgeThick);
                    for (i = 0; i < this.outREdgeThick.Count; i++)
                    {
                        if (this.outREdgeThick[i] != null)
                        {
                            zLNSFDLiner.Types.Figure2D objFigure = this.outREdgeThick[i];
                            objFigure.Transform_Affine2D(ref vobjMatrix);
                        }
                    }

                    // outWebFaceFigure is the only list member whose own null is tolerated. When
                    // it is null, the whole face-figure step is skipped.
                    if (this.outWebFaceFigure != null)
                    {
                        for (i = 0; i < this.outWebFaceFigure.Count; i++)
                        {
                            // The figures are copied into a new list before Clear runs, because
                            // clearing first would discard the source entries before they were
                            // read. Example: an inner list of 3 figures gives 3 new Figure2D
                            // objects, which are transformed. Clear then leaves 0 entries and
                            // AddRange restores the count to 3.
                            List<zLNSFDLiner.Types.Figure2D> objFigList = new List<zLNSFDLiner.Types.Figure2D>();
                            for (int j = 0; j < this.outWebFaceFigure[i].Count; j++)
                            {
                                objFigList.Add(new zLNSFDLiner.Types.Figure2D(this.outWebFaceFigure[i][j]));
                            }
                            for (int j = 0; j < objFigList.Count; j++)
                            {
                                zLNSFDLiner.Types.Figure2D objFigure = objFigList[j];
                                // Only the newly constructed figures are transformed. The objects
                                // that were in the inner list before are not passed to the matrix
                                // here.
                                objFigure.Transform_Affine2D(ref vobjMatrix);
                            }
                            // The inner list object is kept and only its contents are replaced, so
                            // any code holding a reference to that list sees the converted
                            // figures.
                            this.outWebFaceFigure[i].Clear();
                            this.outWebFaceFigure[i].AddRange(objFigList);

                        }
                    }

                    // For each filler record, the basis point is converted through the record's
                    // field. Then each plate corner point is converted, and then each bolt group's
                    // basis point and bolt points.
                    for (i = 0; i < this.outFillerInfo.Count; i++)
                    {
                        zLNDrawMaterial.DrawTypes.DrawSideOutFiller objInfo = this.outFillerInfo[i];
                        vobjMatrix.ConvertDirect(ref objInfo.BasisPos);
                        for (int j = 0; j < objInfo.PlatePos.Count; j++)
                        {
                            // Reading a list element through its indexer yields a copy when the
                            // element type is a value type. The converted point is therefore
                            // written back to the same index; without that write-back, a struct
                            // point would stay unconverted in the list.
                            zDL_Point objPos = objInfo.PlatePos[j];
                            vobjMatrix.ConvertDirect(ref objPos);
                            objInfo.PlatePos[j] = objPos;
                        }
                        for (int j = 0; j < objInfo.BoltData.Count; j++)
                        {
                            zLNDrawMaterial.DrawTypes.DrawSideOutFiller_Bolt objInfo2 = objInfo.BoltData[j];
                            // Each bolt group has its own basis point, converted separately from
                            // the filler's basis point, plus its own list of bolt positions.
                            vobjMatrix.ConvertDirect(ref objInfo2.BasisPos);
                            for (int k = 0; k < objInfo2.BoltPos.Count; k++)
                            {
                                // Bolt positions are written back by index for the same reason as
                                // the plate points above.
                                zDL_Point objPos = objInfo2.BoltPos[k];
                                vobjMatrix.ConvertDirect(ref objPos);
                                objInfo2.BoltPos[k] = objPos;
                            }
                        }
                    }

                    // Rip-support records carry a basis point and plate points but no bolts. The
                    // plate points use the same write-back by index as the filler points.
                    for (i = 0; i < this.outRipSupportInfo.Count; i++)
                    {
                        zLNDrawMaterial.DrawTypes.DrawSideOutRipSupport objInfo = this.outRipSupportInfo[i];
                        vobjMatrix.ConvertDirect(ref objInfo.BasisPos);
                        for (int j = 0; j < objInfo.PlatePos.Count; j++)
                        {
                            zDL_Point objPos = objInfo.PlatePos[j];
                            vobjMatrix.ConvertDirect(ref objPos);
                            objInfo.PlatePos[j] = objPos;
                        }
                    }

                    // Only the angle line of each brace-rib record is converted.
                    for (i = 0; i < this.outBraceRibInfo.Count; i++)
                    {
                        zLNDrawMaterial.DrawTypes.DrawSideOutBraceRib objInfo = this.outBraceRibInfo[i];
                        vobjMatrix.ConvertDirect(ref objInfo.AngleLine);
                    }

                    for (i = 0; i < this.outSRCInfo.Count; i++)
                    {
                        zLNDrawMaterial.DrawTypes.DrawSideOutSRC objInfo = this.outSRCInfo[i];
                        // SRC entries may be null and are skipped. Any non-null entry must have
                        // non-null LWidthLine and RWidthLine lists, because their Count is read
                        // directly.
                        if (objInfo != null)
                        {
                            for (int j = 0; j < objInfo.LWidthLine.Count; j++)
                            {
                                zDL_Line objLine = objInfo.LWidthLine[j];
                                vobjMatrix.ConvertDirect(ref objLine);
                            }
                            for (int j = 0; j < objInfo.RWidthLine.Count; j++)
                            {
                                zDL_Line objLine = objInfo.RWidthLine[j];
                                vobjMatrix.ConvertDirect(ref objLine);
                            }
                        }
                    }
                }

                #endregion
            }

            /// <summary>
            /// 材側面図用データ構造体（材）
            /// </summary>
            public class DrawSideBeamMat : DrawSideOutData
            {
                /// <summary>
                /// These links to the liner, the two masters, the material, the bolt mark and the
                /// 3D affine are inputs the caller must set. The constructor nulls most of them,
                /// and Material is left at its reference default, which is also null.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public SteelMaster zLNBzMst;
                public MasterDataStore zLNBzMst2;
                public zLNSFDLiner.Types.Material Material;
                public SteelFrame.zSFBoltMark zSFBoltMark;
                public zDLAffine3D DrawAffine3D;

                /// <summary>
                /// Byte settings that the drawing code branches on. The constructor sets all of
                /// them to 0 except DrawThick, MatFlgCutThick, MatFlgCutBackLine and
                /// DrawRectWeldGap, which start at 1.
                /// </summary>
                public byte DrawMode;
                public byte DrawSideAuto;
                public byte DrawThick;
                public byte DrawArea;
                public byte DrawAreaEnd;
                public double Length;
                public byte FLGFaceF;
                public byte FLGFaceDrawF;
                public byte WebFlg;
                /// <summary>
                /// Selects which kind of plate figures are produced; it defaults to All.
                /// </summary>
                public zLNDrawMaterial.DrawEnums.PlateAddKind PlateAddKind;
                public byte PlateAddKindMat;
                public byte MatFlgCutThick;
                public byte MatFlgCutBackLine;
                public byte MatFlgCutFrameLine;
                public byte MatSpreadPL;
                public byte LfEndClose;
                public byte LfEndCloseHKind;
                public byte RgEndClose;
                public byte RgEndCloseHKind;
                public byte FrameDataID;
                public byte ThickOneSideMode;
                public byte DrawPlateMode;
                public byte DrawPlateFlag;
                public byte DrawPlateData;
                public byte DrawPlateCross;
                public byte DrawFiller;
                public byte DrawBraceRib;
                public byte DrawHBracePlateMode;
                public byte DrawRipSupport;
                public byte MakeRCFrame;
                public double ThickOneSideFix;
                public byte DrawBackFaceL;
                public byte DrawRectWeldGap;

                /// <summary>
                /// All seven FHeader fields start null. Cross, both rib-stiffener headers and
                /// RCFrame are nulled explicitly in the constructor, while Solid, Dot and
                /// FillerBolt keep the reference default.
                /// </summary>
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Cross;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderRibStiffener_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderRibStiffener_Dot;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_FillerBolt;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_RCFrame;
                /// <summary>
                /// Fills in the beam defaults so that a fresh instance can be configured by setting
                /// only the fields that differ. The output members it inherits are not touched
                /// here.
                /// </summary>
                public DrawSideBeamMat()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst = null;
                    this.zLNBzMst2 = null;
                    this.zSFBoltMark = null;
                    this.DrawAffine3D = null;
                    this.DrawMode = (byte)0;
                    this.DrawSideAuto = (byte)0;
                    this.DrawThick = (byte)1;
                    this.DrawArea = (byte)0;
                    this.DrawAreaEnd = (byte)0;
                    this.Length = 0;
                    this.FLGFaceF = (byte)0;
                    this.FLGFaceDrawF = (byte)0;
                    this.WebFlg = (byte)0;
                    this.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.All;
                    this.PlateAddKindMat = 0;
                    this.MatFlgCutThick = 1;
                    this.MatFlgCutBackLine = 1;
                    this.MatFlgCutFrameLine = (byte)0;
                    this.MatSpreadPL = 0;
                    // Both beam end-close flags start at 0, whereas the post and core classes
                    // start their end-close flags at 1.
                    this.LfEndClose = (byte)0;
                    this.LfEndCloseHKind = 0;
                    this.RgEndClose = (byte)0;
                    this.RgEndCloseHKind = 0;
                    this.FrameDataID = (byte)0;
                    this.ThickOneSideMode = (byte)0;
                    this.DrawPlateMode = (byte)0;
                    this.DrawPlateFlag = (byte)0;
                    this.DrawPlateData = (byte)0;
                    this.DrawPlateCross = (byte)0;
                    this.DrawFiller = (byte)0;
                    this.DrawBraceRib = (byte)0;
                    this.DrawHBracePlateMode = (byte)0;
                    this.DrawRipSupport = (byte)0;
                    this.MakeRCFrame = (byte)0;
                    // ThickOneSideFix is a double and starts at 0.0, alongside the byte
                    // ThickOneSideMode, which also starts at 0.
                    this.ThickOneSideFix = 0.0;
                    this.DrawBackFaceL = (byte)0;
                    this.DrawRectWeldGap = (byte)1;
                    this.FHeader_Cross = null;
                    this.FHeaderRibStiffener_Solid = null;
                    this.FHeaderRibStiffener_Dot = null;
                    this.FHeader_RCFrame = null;
                }
            }

            /// <summary>
            /// 材側面図用データ構造体（柱）
            /// </summary>
            public class DrawSidePostMat : DrawSideOutData
            {
                /// <summary>
                /// The post counterpart of the beam settings: the same references, plus SRC and
                /// parts-number controls that the beam class lacks.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public SteelMaster zLNBzMst;
                public MasterDataStore zLNBzMst2;
                public zLNSFDLiner.Types.Material Material;
                public SteelFrame.zSFBoltMark zSFBoltMark;
                public zDLAffine3D DrawAffine3D;

                public byte DrawThick;
                public byte DrawMode;
                public byte DrawArea;
                public double Length;
                /// <summary>
                /// Left and right close flags, each with its own H kind byte. The constructor sets
                /// both close flags to 1.
                /// </summary>
                public byte LfClose;
                public byte LfCloseHKind;
                public byte RgClose;
                public byte RgCloseHKind;
                public zLNDrawMaterial.DrawEnums.PlateAddKind PlateAddKind;
                public byte PlateAddKindMat;
                public byte MatFlgCutThick;
                public byte MatFlgCutBackLine;
                public byte MatFlgCutFrameLine;
                public byte FrameDataID;
                public byte ThickOneSideMode;
                public byte DrawPlateMode;
                public byte DrawPlateCross;
                public byte DrawFiller;
                public byte DrawBraceRib;
                public byte DrawHBracePlateMode;
                public byte DrawRipSupport;
                public byte DrawEdgeWeld;
                public byte SRC_OutThick;
                /// <summary>
                /// DrawPartsNo is an int, and its default of -1 lies outside the range of any list
                /// index.
                /// </summary>
                public int DrawPartsNo;
                public byte DrawPartsNo_MainThick;
                public byte MakeRCFrame;
                public double ThickOneSideFix;
                public byte SRC_DrawWebThickPos;
                public byte DrawBackFaceL;
                public byte DrawRectWeldGap;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Cross;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_FillerBolt;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_RCFrame;
                /// <summary>
                /// Post defaults. Solid, Dot and FillerBolt headers are not assigned and stay null
                /// like the two that are nulled explicitly.
                /// </summary>
                public DrawSidePostMat()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst = null;
                    this.zLNBzMst2 = null;
                    this.zSFBoltMark = null;
                    this.DrawAffine3D = null;
                    this.DrawThick = (byte)1;
                    this.DrawMode = (byte)0;
                    this.DrawArea = (byte)0;
                    this.Length = 0;
                    // The post ends start closed (1), which differs from the beam's LfEndClose and
                    // RgEndClose defaults of 0.
                    this.LfClose = (byte)1;
                    this.LfCloseHKind = 0;
                    this.RgClose = (byte)1;
                    this.RgCloseHKind = 0;
                    this.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.All;
                    this.PlateAddKindMat = 0;
                    this.MatFlgCutThick = 1;
                    this.MatFlgCutBackLine = 1;
                    this.MatFlgCutFrameLine = (byte)0;
                    this.FrameDataID = (byte)0;
                    this.ThickOneSideMode = (byte)0;
                    this.DrawPlateMode = (byte)0;
                    this.DrawPlateCross = (byte)0;
                    this.DrawFiller = (byte)0;
                    this.DrawBraceRib = (byte)0;
                    this.DrawHBracePlateMode = (byte)0;
                    this.DrawRipSupport = (byte)0;
                    this.DrawEdgeWeld = (byte)0;
                    this.SRC_OutThick = 0;
                    this.DrawPartsNo = -1;
                    this.DrawPartsNo_MainThick = 0;
                    this.MakeRCFrame = (byte)0;
                    this.ThickOneSideFix = 0.0;
                    this.SRC_DrawWebThickPos = 0;
                    this.DrawBackFaceL = (byte)0;
                    this.DrawRectWeldGap = (byte)1;
                    this.FHeader_Cross = null;
                    this.FHeader_RCFrame = null;
                }
            }

            /// <summary>
            /// 材側面図用データ構造体（間柱）
            /// </summary>
            public class DrawSideCoreMat : DrawSideOutData
            {
                /// <summary>
                /// The core variant holds a Core object instead of a Material, and it has neither a
                /// bolt mark nor a second master.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public SteelMaster zLNBzMst;
                public zDLAffine3D DrawAffine3D;
                public zLNSFDLiner.Types.Core Core;
                /// <summary>
                /// PanelInfoNo and PartsInfoNo are int indices that default to -1, a value no list
                /// index takes.
                /// </summary>
                public int PanelInfoNo;

                public byte DrawThick;
                public byte DrawArea;
                public double Length;
                public byte LfClose;
                public byte LfCloseHKind;
                public byte RgClose;
                public byte RgCloseHKind;
                public zLNDrawMaterial.DrawEnums.PlateAddKind PlateAddKind;
                public byte ThickOneSideMode;
                public byte SRC_OutThick;
                public int PartsInfoNo;
                public byte PartsInfoNo_MainThick;
                public byte SRC_DrawWebThickPos;
                public byte DrawRectWeldGap;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                /// <summary>
                /// All three headers are null after construction; only InpSplitInvalid is assigned
                /// explicitly.
                /// </summary>
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_InpSplitInvalid;
                public DrawSideCoreMat()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst = null;
                    this.DrawAffine3D = null;
                    this.Core = null;
                    this.PanelInfoNo = -1;
                    this.PartsInfoNo = -1;
                    this.DrawThick = (byte)1;
                    this.DrawArea = (byte)0;
                    this.Length = 0;
                    // Like the post, the core's ends start closed (1) with an H kind of 0.
                    this.LfClose = (byte)1;
                    this.LfCloseHKind = 0;
                    this.RgClose = (byte)1;
                    this.RgCloseHKind = 0;
                    this.PlateAddKind = zLNDrawMaterial.DrawEnums.PlateAddKind.All;
                    this.ThickOneSideMode = (byte)0;
                    this.SRC_OutThick = 0;
                    this.PartsInfoNo = -1;
                    this.PartsInfoNo_MainThick = 0;
                    this.SRC_DrawWebThickPos = 0;
                    this.DrawRectWeldGap = (byte)1;
                    this.FHeader_InpSplitInvalid = null;
                }
            }

            /// <summary>
            /// A per-plate output record for rib stiffeners, filled in through field initialisers
            /// rather than a constructor.
            /// </summary>
            public class DrawSideOutRibStiffener
            {
                public byte DrawFace = 0;

                /// <summary>
                /// Both thickness lines stay null until drawing code fills them in, so readers must
                /// check them before use.
                /// </summary>
                public zDL_Line ThickLine1 = null;
                public zDL_Line ThickLine2 = null;

                /// <summary>
                /// PlateNo -1 means no plate has been assigned yet.
                /// </summary>
                public int PlateNo = -1;

                /// <summary>
                /// The 2D and 3D base points both start at the Zero value of their own types.
                /// </summary>
                public zDL_Point BasePos = zDL_Point.Zero;
                public zDL_3DPoint BasePos3D = zDL_3DPoint.Zero;
            }
            /// <summary>
            /// Bundles the input settings for drawing rib stiffeners with the dictionaries that
            /// receive the results.
            /// </summary>
            public class DrawSideRibStiffener
            {
                public zLNSFDLiner zLNSFDLiner;
                public SteelMaster zLNBzMst;
                public zLNSFDLiner.Types.Material Material;
                public zDLAffine3D DrawAffine3D;

                public byte DrawMode;
                public byte DrawThick;
                public zLNDrawMaterial.DrawEnums.PlateAddKind PlateAddKind;
                public byte FLGFaceF;
                /// <summary>
                /// The plate data and plate kind filters are HashSets, so lookups do not scan the
                /// collection and a duplicate Add is ignored. The constructor leaves all three
                /// null, so they must be assigned before any code reads them.
                /// </summary>
                public HashSet<zLNSFDLiner.Types.DataInfo> PlateDataList;
                public HashSet<zLNSFDLiner.Enums.PlateKind> PlateKindList;
                public HashSet<zLNSFDLiner.Enums.PlateKind> PlateKindWeldNormalList;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_InpSplitInvalid;

                /// <summary>
                /// outDataID and outDrawInfo are created empty in the constructor, so results can
                /// be added under an int key without a null check.
                /// </summary>
                public Dictionary<int, List<int>> outDataID;

                public Dictionary<int, List<DrawSideOutRibStiffener>> outDrawInfo;

                /// <summary>
                /// DrawThick starts at 1, as it does in the beam, post and core classes. The Solid
                /// and Dot headers are not assigned and remain null.
                /// </summary>
                public DrawSideRibStiffener()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst = null;
                    this.Material = null;
                    this.DrawAffine3D = null;
                    this.DrawMode = 0;
                    this.DrawThick = 1;
                    this.FLGFaceF = 0;
                    this.PlateDataList = null;
                    this.PlateKindList = null;
                    this.PlateKindWeldNormalList = null;
                    this.FHeader_InpSplitInvalid = null;
                    this.outDataID = new Dictionary<int, List<int>>();
                    this.outDrawInfo = new Dictionary<int, List<DrawSideOutRibStiffener>>();
                }
            }

            /// <summary>
            /// 材側面図用データ構造体（マテリアル表端部）
            /// </summary>
            public class MatDrawEdge : MatEdge
            {
                /// <summary>
                /// Edge record for the material table, built on MatEdge. LR is a byte that starts
                /// at 0.
                /// </summary>
                public byte LR;

                /// <summary>
                /// MatLine is the input line list, created empty so that a caller can append to it
                /// directly.
                /// </summary>
                public List<zDL_Line> MatLine;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Solid;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_Dot;

                /// <summary>
                /// The output ID lists and line lists start empty. outEndLine is allocated as a new
                /// line rather than left null, so it can be used without a null check.
                /// </summary>
                public List<int> outEdgeID;
                public List<int> outMatID;
                public zDL_Line outEndLine;
                public List<zDL_Line> outMatLine;
                public List<zDL_Line> outCapLineS;
                public List<zDL_Line> outCapLineE;
                public MatDrawEdge()
                {
                    LR = 0;
                    this.MatLine = new List<zDL_Line>();
                    this.outEdgeID = new List<int>();
                    this.outMatID = new List<int>();
                    this.outEndLine = new zDL_Line();
                    this.outMatLine = new List<zDL_Line>();
                    this.outCapLineS = new List<zDL_Line>();
                    this.outCapLineE = new List<zDL_Line>();
                }
            }

            /// <summary>
            /// 材側面図用データ構造体
            /// </summary>             
            public class SideMatWidth
            {
                public zLNSFDLiner zLNSFDLiner;
                public zLNSFDLiner.Types.Material Material;
                public zDLAffine3D DrawAffine3D;

                public byte DrawMode;
                public byte DrawSideAuto;

                /// <summary>
                /// Left and right width figure lists start empty. outCoreLine, zLNSFDLiner and
                /// Material are not assigned and keep their null default.
                /// </summary>
                public List<zLNSFDLiner.Types.Figure2D> outLWidth;
                public List<zLNSFDLiner.Types.Figure2D> outRWidth;
                public zLNSFDLiner.Types.Figure2D outCoreLine;

                /// <summary>
                /// Only the affine, the two mode bytes and the output lists are set here; the
                /// remaining references stay null.
                /// </summary>
                public SideMatWidth()
                {
                    this.DrawAffine3D = null;
                    this.DrawMode = 0;
                    this.DrawSideAuto = 0;
                    this.outLWidth = new List<zLNSFDLiner.Types.Figure2D>();
                    this.outRWidth = new List<zLNSFDLiner.Types.Figure2D>();
                }
            }

            /// <summary>
            /// A set of five post lines plus a face number. Each line is allocated in the
            /// constructor, so none of them is null after construction.
            /// </summary>
            public class FigPost
            {
                public zDL_Line LineCore;
                public zDL_Line LineL;
                public zDL_Line LineR;                
                public zDL_Line LineMF;
                public zDL_Line LineMB;
                public byte DFaceNo;

                public FigPost()
                {
                    this.LineCore = new zDL_Line();
                    this.LineL = new zDL_Line();
                    this.LineR = new zDL_Line();
                    this.LineMF = new zDL_Line();
                    this.LineMB = new zDL_Line();
                    // DFaceNo starts at 0 while the five lines start as newly constructed zDL_Line
                    // objects.
                    this.DFaceNo = 0;
                }
            }
            
            /// <summary>
            /// 材側面図用データ構造体（ビーム（PCaフレーム））
            /// </summary>
            public class DrawSideBeamMatPCFrame : DrawSideOutData
            {
                /// <summary>
                /// The PCa frame beam variant keeps only the liner, the second master, the
                /// material, the affine, DrawMode and the RC frame header. It inherits every output
                /// member from DrawSideOutData, so Transform_Affine2D applies to it as well.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public MasterDataStore zLNBzMst2;
                public zLNSFDLiner.Types.Material Material;
                public zDLAffine3D DrawAffine3D;

                public byte DrawMode;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_RCFrame;
                public DrawSideBeamMatPCFrame()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst2 = null;
                    this.DrawAffine3D = null;
                    this.DrawMode = 0;
                    this.FHeader_RCFrame = null;
                }
            }

            /// <summary>
            /// 材側面図用データ構造体（柱（PCaフレーム））
            /// </summary>
            public class DrawSidePostMatPCFrame : DrawSideOutData
            {
                /// <summary>
                /// The PCa frame post variant is like the beam variant above but has no DrawMode
                /// field.
                /// </summary>
                public zLNSFDLiner zLNSFDLiner;
                public MasterDataStore zLNBzMst2;
                public zLNSFDLiner.Types.Material Material;
                public zDLAffine3D DrawAffine3D;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_RCFrame;
                public DrawSidePostMatPCFrame()
                {
                    this.zLNSFDLiner = null;
                    this.zLNBzMst2 = null;
                    this.DrawAffine3D = null;
                    this.FHeader_RCFrame = null;
                }
            }
        }
        #region 3次元の側面図用の定義を作る

        // 3次元の側面図用のリストを作る
        internal static class DrawInfo
        {
            /// <summary>
            /// Pairs a material line with a rectangle number.
            /// </summary>
            public class RectLineInfo
            {
                public zLNMaterialSide.Types.MatLineInfo MatLine;
                public int RectNo;
                /// <summary>
                /// The default constructor sets RectNo to 0. MatLine is not assigned and keeps its
                /// type's default.
                /// </summary>
                public RectLineInfo()
                {
                    RectNo = 0;
                }
                /// <summary>
                /// Builds a new MatLineInfo from the source's MatLine, passed by ref, and copies
                /// RectNo. A null source raises NullReferenceException when its fields are read.
                /// </summary>
                public RectLineInfo(RectLineInfo vobjFaceThick)
                {
                    this.MatLine = new zLNMaterialSide.Types.MatLineInfo(ref vobjFaceThick.MatLine);
                    this.RectNo = vobjFaceThick.RectNo;
                }
            }
            /// <summary>
            /// Groups the thickness figures of one plate with their headers, their scallop and
            /// bevel cut figures, and their edge figures.
            /// </summary>
            public class ThickFigure
            {
                /// <summary>
                /// Flag starts at DataFlg.All, because DataFlg has no member for 0, the value a
                /// field would otherwise default to.
                /// </summary>
                public zLNDrawMaterial.DrawFlags.DataFlg Flag;
                public int PartsNo;
                public int PlateNo;
                public byte SRC_ConTFaceNo;
                public byte Kind;

                public zLNSFDLiner.Enums.PlateKind PlateKind;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;

                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_LfClose;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader_RgClose;

                /// <summary>
                /// Fig1, Fig2 and their ID lists start null and must be assigned before use; only
                /// the supplementary cut lists below are created by the constructor.
                /// </summary>
                public List<zLNSFDLiner.Types.Figure2D> Fig1;
                public List<int> Fig1_DataID;
                public List<zLNSFDLiner.Types.Figure2D> Fig2;
                public List<int> Fig2_DataID;
                // スカラップ開先用データ
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderCutLF;
                /// <summary>
                /// The left and right cut figures and their number lists start null. Each side has
                /// its own header.
                /// </summary>
                public List<zLNSFDLiner.Types.Figure2D> FigCutLF;
                public List<int> FigCutNoLF;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeaderCutRG;
                public List<zLNSFDLiner.Types.Figure2D> FigCutRG;
                public List<int> FigCutNoRG;
                /// <summary>
                /// The three supplementary cut lists are created empty together, so their counts
                /// agree at construction; after that, keeping them in step is up to the code that
                /// fills them.
                /// </summary>
                public List<SteelFrame.DrawingDocument.DocumentTypes.FHeader> FHeaderCutSup;
                public List<List<zLNSFDLiner.Types.Figure2D>> FigCutSup;
                public List<List<int>> FigCutNoSup;
                // 以下端部データ
                public zLNSFDLiner.Types.Figure2D EdgeThickLF;
                public zLNSFDLiner.Types.Figure2D EdgeThickRG;

                /// <summary>
                /// Every reference field except the three supplementary lists starts null, and
                /// every numeric field starts at 0.
                /// </summary>
                public ThickFigure()
                {
                    this.Flag = zLNDrawMaterial.DrawFlags.DataFlg.All;
                    this.PartsNo = 0;
                    this.PlateNo = 0;
                    this.SRC_ConTFaceNo = 0;
                    this.Kind = 0;
                    this.Fig1 = null;
                    this.Fig1_DataID = null;
                    this.Fig2 = null;
                    this.Fig2_DataID = null;
                    this.FigCutLF = null;
                    this.FigCutNoLF = null;
                    this.FigCutRG = null;
                    this.FigCutNoRG = null;
                    this.FHeaderCutSup = new List<SteelFrame.DrawingDocument.DocumentTypes.FHeader>();
                    this.FigCutSup = new List<List<zLNSFDLiner.Types.Figure2D>>();
                    this.FigCutNoSup = new List<List<int>>();
                    this.EdgeThickLF = null;
                    this.EdgeThickRG = null;
                }
            }
            /// <summary>
            /// Collects the thickness figures of one member together with the reference lines,
            /// shape list, corner-cut data and SRC data that go with them.
            /// </summary>
            public class MatThickFigureSet
            {
                // 板厚用
                public List<zLNDrawMaterial.DrawInfo.ThickFigure> MatThickFig;
                /// <summary>
                /// BaseLine, CenterLine and CenterPartsLine start null. Only the figure list and
                /// the Shape list are created by the constructor.
                /// </summary>
                public zDL_Line BaseLine;
                public zDL_Line CenterLine;
                public List<zDL_Line> CenterPartsLine;
                /// <summary>
                /// Pair defaults to One.
                /// </summary>
                public SteelFrame.BarModel.BarEnums.Pair Pair;
                // 3次元用データ
                public List<SteelFrame.BarModel.BarEnums.Shape> Shape;
                // 端部コーナー判定用データ
                public byte CutLR;
                public zDL_Line CutLine;

                /// <summary>
                /// SRCKind starts at None and SRCBackFaceNo at 0.
                /// </summary>
                public SteelMaster.Enums.SRC.Kind SRCKind;
                public byte SRCBackFaceNo;

                public MatThickFigureSet()
                {
                    this.MatThickFig = new List<ThickFigure>();
                    this.BaseLine = null;
                    this.CenterLine = null;
                    this.CenterPartsLine = null;
                    this.Pair = SteelFrame.BarModel.BarEnums.Pair.One;
                    this.Shape = new List<SteelFrame.BarModel.BarEnums.Shape>();
                    this.CutLR = 0;
                    this.CutLine = null;

                    this.SRCKind = SteelMaster.Enums.SRC.Kind.None;
                    this.SRCBackFaceNo = 0;
                }
            }

            /// <summary>
            /// Pairs a side-kind value with an optional header.
            /// </summary>
            public class DrawHeader
            {
                public zLNSFDLiner.Enums.Figure2DSideKind2 Kind;
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;

                /// <summary>
                /// With this constructor the header stays null, and only the kind is recorded.
                /// </summary>
                public DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2 venmKind)
                {
                    this.Kind = venmKind;
                    this.FHeader = null;
                }

                /// <summary>
                /// The header argument is taken by ref but is only read: this constructor stores
                /// the reference it is given and never reassigns the argument.
                /// </summary>
                public DrawHeader(zLNSFDLiner.Enums.Figure2DSideKind2 venmKind, ref SteelFrame.DrawingDocument.DocumentTypes.FHeader vobjFHeader)
                {
                    this.Kind = venmKind;
                    this.FHeader = vobjFHeader;
                }
            }
        }
        #endregion

        /// <summary>
        /// 共通定数
        /// </summary>
        private static class ToleranceConstants
        {
            /// <summary>各部位による判別のズレ値</summary>
            public const double CheckFaceGose = 1;
        }
        /// <summary>
        /// Small internal codes used by the drawing records in this class.
        /// </summary>
        internal static class DrawFlags
        {
            /// <summary>
            /// The values start at 1, so a DataFlg field that is never assigned holds 0, which
            /// matches no named member. ThickFigure sets All explicitly for this reason.
            /// </summary>
            public enum DataFlg : byte
            {
                All = 1,
                NoDraw = 2,
            }
            /// <summary>
            /// None is 0, so an unassigned DrawPos field reads as None. The other four values name
            /// the front, back, left and right positions.
            /// </summary>
            public enum DrawPos : int
            {
                None = 0,
                Front = 1,
                Back = 2,
                Left = 3,
                Right = 4,
            }
        }
        // 列挙型・定数定義
        public static partial class DrawEnums
        {
            #region 列挙型
            /// <summary>
            /// 形状面図で作成する図形用数値
            /// </summary>
            public enum PlateAddKind : byte
            {
                /// <summary>
                /// 未選択
                /// </summary>
                None = 0,

                /// <summary>
                /// 全作成
                /// </summary>
                All = 1,

                /// <summary>
                /// 一般図作成
                /// </summary>
                PlanGeneral = 2,

                /// <summary>
                /// スカラップ作成
                /// </summary>
                Scallop = 3,

                /// <summary>
                /// 適用ブロック外作成
                /// </summary>
                All_NonJointCut = 4,

                /// <summary>
                /// ブロック外スカラップ作成
                /// </summary>
                ScallopJointCut = 5,

                /// <summary>
                /// ブロック外作成
                /// </summary>
                JointCut = 6,
            }
            #endregion

        }
    }
}
