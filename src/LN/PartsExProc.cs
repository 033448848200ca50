/*
 * Converts hole geometry from a SteelFrame.DrawingDocument into PartsEx_Hole records, writes
 * Figure2D outlines to LN XML, and computes sizes and 3D positions for special parts. The
 * conversion entry first takes outlines from the other Conv_F6xToFigure2D overload, then finds the
 * "Layer_Inside" layer with FindLayerId and collects circles, ellipse arcs and units whose
 * comma-separated Name starts with "Oval" or "Rectangle". Get_PartsExHole_Unit links the two
 * sources so a circle that belongs to such a unit is not counted twice. The XML writers nest into
 * each other and leave out default values, so any reader must supply those defaults. Get_Hole3DPos
 * relies on Get_RealSize for the section sizes it passes to Make_FaceInfo and FaceOffset.
 */
using System;
using System.Collections.Generic;
using Geometry;
using System.Xml;

namespace LN
{
    public partial class MasterDataStore
    {
        //--------------------------------------------------------------------------------
        //* Module  名  ： 特殊部材プロシージャ*/
        //*                                                              */
        //* 機  能    ： 特殊部材関係の集約関数モジュール                     */
        //*                                                              */
        //* 補  足    ： なし                                              */
        //*--------------------------------------------------------------------------------*/
        public static partial class PartsExProc
        {
            //--------------------------------------------------------------------------------
            //* Procedure 名  ：Conv_F6xToFigure2D
            //*                                                              
            //* 機    能  ： F6xの穴を変換する
            //*                                                              
            //* 戻 り 値  ：なし                                            
            //*                                                              
            //* 補    足  ：なし                                            
            //*--------------------------------------------------------------
            public static void Conv_F6xToFigure2D(ref SteelFrame.DrawingDocument vobjF6x, out List<zLNSFDLiner.Types.Figure2D> rcolFig_Outline, out List<Records.PartsEx_Hole> rcolPartsEx_Hole)
            {
                // Receives the hole list from the overload's out parameter; this method rebuilds
                // holes as PartsEx_Hole records instead.
                List<PartsExTypes.FigHole> tmpFigureHole;

                Conv_F6xToFigure2D(ref vobjF6x, out rcolFig_Outline, out tmpFigureHole);

                // Created before the layer lookup, so callers get an empty list, never null, when
                // the layer is missing.
                rcolPartsEx_Hole = new List<Records.PartsEx_Hole>();

                // Only entities on this layer are treated as holes; FindLayerId returns 0 when no
                // layer has this exact name.
                int LayerID = FindLayerId(ref vobjF6x, "Layer_Inside");

                #region 円孔

                // With no matching layer the whole block is skipped and the result stays empty.
                if (LayerID != 0)
                {

                    // Collects plain circles that stand for round holes; arcs that are part of an
                    // Oval or Rectangle unit are filtered out below.
                    List<SteelFrame.DrawingDocument.DocumentTypes.FArc2> tmpArc = new List<SteelFrame.DrawingDocument.DocumentTypes.FArc2>();

                    //円
                    SteelFrame.DrawingDocument.DocumentTypes.FArc2 farc = default(SteelFrame.DrawingDocument.DocumentTypes.FArc2);
                    // Reused as the output buffer for every Get call in the loop; each successful
                    // Get overwrites it.
                    SteelFrame.DrawingDocument.DocumentTypes.FHeader Header = default(SteelFrame.DrawingDocument.DocumentTypes.FHeader);

                    for (int i = 0; i < vobjF6x.Real.Count_Arc; i++)
                    {
                        // Short-circuit order matters: the header is read only after the arc was
                        // fetched, and the layer is tested only after the header was found.
                        if (vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.Get_Num, i, ref farc)
                            && vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.ID, farc.ID, ref Header)
                            && Header.LayerID == LayerID)
                        {
                            //長孔用の円なら追加しない
                            bool chk = false;
                            // Scans every unit for one whose figure data references this arc's ID,
                            // so the cost grows with arcs times units.
                            SteelFrame.DrawingDocument.DocumentTypes.Unit obju = Get_PartsExHole_Unit(vobjF6x, farc.ID);
                            // A non-null unit means the circle is drawn as part of an Oval or
                            // Rectangle hole, which is built from the unit's Name instead.
                            if (obju != null)
                            {
                                chk = true;
                            }
                            if (!chk)
                            {
                                tmpArc.Add(farc);
                            }
                        }
                    }

                    //楕円
                    List<SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc> tempEllipse = new List<SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc>();

                    SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc objEllipseArc = default(SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc);
                    SteelFrame.DrawingDocument.DocumentTypes.FHeader objHeader = default(SteelFrame.DrawingDocument.DocumentTypes.FHeader);

                    // Ellipse arcs on the inside layer are kept without the unit check used for
                    // circles.
                    for (int i = 0; i < vobjF6x.Real.Count_EllipseArc; i++)
                    {
                        if (vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType2.Get_Num, i, ref objEllipseArc)
                            && vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.ID, objEllipseArc.ID, ref objHeader)
                            && objHeader.LayerID == LayerID)
                        {
                            tempEllipse.Add(objEllipseArc);
                        }
                    }

                    //特殊穴
                    List<SteelFrame.DrawingDocument.DocumentTypes.Unit> templisUnit = new List<SteelFrame.DrawingDocument.DocumentTypes.Unit>();
                    List<SteelFrame.DrawingDocument.DocumentTypes.Unit> templisUnit2 = new List<SteelFrame.DrawingDocument.DocumentTypes.Unit>();

                    SteelFrame.DrawingDocument.DocumentTypes.Unit objUnit = default(SteelFrame.DrawingDocument.DocumentTypes.Unit);
                    string[] strParam;

                    // Sorts units by the first comma field of Name; the field count is checked
                    // again per shape when the records are built.
                    for (int i = 0; i < vobjF6x.Real.Count_Unit; i++)
                    {
                        if (vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Get_Num, i, ref objUnit))
                        {
                            strParam = objUnit.Name.Split(',');

                            // Names with fewer than six fields are ignored here; a Rectangle must
                            // have seven fields to be used later, so a six-field Rectangle is
                            // collected but then skipped.
                            if (strParam.Length >= 6)
                            {
                                // Exact, case-sensitive match; any other first field leaves the
                                // unit out of both lists.
                                switch (strParam[0])//種別
                                {
                                    case "Oval":
                                        templisUnit.Add(objUnit);
                                        break;
                                    case "Rectangle":
                                        templisUnit2.Add(objUnit);
                                        break;
                                }
                            }
                        }
                    }

                    // Output order is circles, ovals, ellipses, then rectangles, one record per
                    // accepted entity.
                    foreach (SteelFrame.DrawingDocument.DocumentTypes.FArc2 farc1 in tmpArc)
                    {
                        Records.PartsEx_Hole tmpPartsExHole = new Records.PartsEx_Hole();
                        tmpPartsExHole.Shape = Enums.PartsEx.HoleShape.Circle;
                        tmpPartsExHole.Pos = farc1.Pc;
                        // Diameter3 holds the full diameter, e.g. an arc with R = 11 gives 22.
                        tmpPartsExHole.Diameter3 = farc1.R * 2;

                        rcolPartsEx_Hole.Add(tmpPartsExHole);
                    }

                    //新ｺﾚｸｼｮﾝ
                    foreach (SteelFrame.DrawingDocument.DocumentTypes.Unit itmLoop in templisUnit)
                    {
                        //Name属性を暗黙的に入力
                        string[] strParams = itmLoop.Name.Split(',');
                        // Oval Name layout: kind, X, Y, Diameter3, Width, angle; any other field
                        // count drops the unit silently.
                        if (strParams.Length == 6)
                        {
                            Records.PartsEx_Hole tmpPartsExHole = new Records.PartsEx_Hole();
                            tmpPartsExHole.Shape = Enums.PartsEx.HoleShape.Oval;
                            // double.Parse uses the current culture and throws FormatException on
                            // a field that is not a number, which aborts the whole conversion.
                            tmpPartsExHole.Pos.X = double.Parse(strParams[1]);
                            tmpPartsExHole.Pos.Y = double.Parse(strParams[2]);
                            tmpPartsExHole.Diameter3 = double.Parse(strParams[3]);
                            tmpPartsExHole.Width = double.Parse(strParams[4]);
                            double rtx = double.Parse(strParams[5]);
                            // Starts from (1,0) and rotates it about the origin by the parsed
                            // angle, giving the hole's direction.
                            tmpPartsExHole.Vector = zDL_Point.Zero;
                            tmpPartsExHole.Vector.X++;
                            Geometry.zDLCAD.Rotate.PointZero(rtx, ref tmpPartsExHole.Vector);

                            rcolPartsEx_Hole.Add(tmpPartsExHole);
                        }
                    }

                    foreach (SteelFrame.DrawingDocument.DocumentTypes.FEllipseArc fellLoop in tempEllipse)
                    {
                        Records.PartsEx_Hole tmpPartsExHole = new Records.PartsEx_Hole();
                        tmpPartsExHole.Shape = Enums.PartsEx.HoleShape.Ellipse;
                        tmpPartsExHole.Pos = fellLoop.Pc;
                        // Diameter3 is twice the distance from Pc to SPos and Width twice the
                        // distance to LPos; e.g. Pc (0,0), SPos (0,5), LPos (10,0) give 10 and 20.
                        tmpPartsExHole.Diameter3 = Geometry.zDLCAD.Distance.Line(ref fellLoop.Pc, ref fellLoop.SPos) * 2;
                        tmpPartsExHole.Width = Geometry.zDLCAD.Distance.Line(ref fellLoop.Pc, ref fellLoop.LPos) * 2;
                        // The direction is the unit vector from Pc toward LPos, (1,0) in the
                        // example above.
                        Geometry.zDLCAD.Vector.LineUnit(ref fellLoop.Pc, ref fellLoop.LPos, ref tmpPartsExHole.Vector);

                        rcolPartsEx_Hole.Add(tmpPartsExHole);
                    }

                    //新ｺﾚｸｼｮﾝ
                    foreach (SteelFrame.DrawingDocument.DocumentTypes.Unit itmLoop in templisUnit2)
                    {
                        //Name属性を暗黙的に入力
                        string[] strParams = itmLoop.Name.Split(',');
                        // Rectangle Name layout: the Oval fields plus a seventh CornerR field.
                        if (strParams.Length == 7)
                        {
                            Records.PartsEx_Hole tmpPartsExHole = new Records.PartsEx_Hole();
                            tmpPartsExHole.Shape = Enums.PartsEx.HoleShape.Rectangle;
                            tmpPartsExHole.Pos.X = double.Parse(strParams[1]);
                            tmpPartsExHole.Pos.Y = double.Parse(strParams[2]);
                            tmpPartsExHole.Diameter3 = double.Parse(strParams[3]);
                            tmpPartsExHole.Width = double.Parse(strParams[4]);
                            double rtx = double.Parse(strParams[5]);
                            tmpPartsExHole.Vector = zDL_Point.Zero;
                            tmpPartsExHole.Vector.X++;
                            Geometry.zDLCAD.Rotate.PointZero(rtx, ref tmpPartsExHole.Vector);
                            // Parsed last, so a bad CornerR throws after the other fields have
                            // already been parsed.
                            tmpPartsExHole.CornerR = double.Parse(strParams[6]);

                            rcolPartsEx_Hole.Add(tmpPartsExHole);
                        }
                    }

                }
                #endregion

            }

            /// <summary>
            /// 指定した名前のレイヤーIDを取得します（見つからない場合は0）
            /// </summary>
            /// <param name="vobjF6x"></param>
            /// <param name="vstrLayerName"></param>
            /// <returns></returns>
            private static int FindLayerId(ref SteelFrame.DrawingDocument vobjF6x, string vstrLayerName)
            {
                // 0 serves as the not-found value that Conv_F6xToFigure2D checks.
                int LayerID = 0;

                for (int i = 0; i < vobjF6x.Real.Count_Layer; i++)
                {
                    SteelFrame.DrawingDocument.DocumentTypes.Layer objLayer;
                    // Layers that cannot be fetched by index are skipped rather than ending the
                    // search.
                    bool chk = vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Get_Num, i, out objLayer);
                    if (chk && objLayer.Name == vstrLayerName)
                    {
                        LayerID = objLayer.ID;
                        // The first layer with the name wins, so duplicate names resolve to the
                        // lowest index.
                        break;
                    }
                }

                return LayerID;
            }

            #region "FileSave処理"

            /// <summary>
            /// LNファイルに出力します
            /// </summary>
            /// <param name="robjXml"></param>
            /// <param name="vcolFigure"></param>
            public static void FileWrite_Figure2D(ref XmlWriter robjXml, List<zLNSFDLiner.Types.Figure2D> vcolFigure)
            {

                // Each figure gets its own outer Figure element; an empty list writes nothing.
                for (int i = 0; i < vcolFigure.Count; i++)
                {
                    robjXml.WriteStartElement("Figure");
                    WriteFigureElement(ref robjXml, vcolFigure[i]);
                    robjXml.WriteEndElement();
                }
            }

            /// <summary>
            /// LNファイルに出力します
            /// </summary>
            /// <param name="robjXml"></param>
            /// <param name="vobjFigure"></param>
            private static void WriteFigureElement(ref XmlWriter robjXml, zLNSFDLiner.Types.Figure2D vobjFigure)
            {

                // ID is left out when it equals -1, so a reader must treat a missing ID as -1.
                if (vobjFigure.ID != -1)//Default値以外
                {
                    robjXml.WriteStartElement("ID");
                    robjXml.WriteValue(vobjFigure.ID);
                    robjXml.WriteEndElement();
                }

                // Kind is left out for Line and written as a byte otherwise; a missing Kind must
                // be read as Line.
                if (vobjFigure.Kind != zLNSFDLiner.Enums.Figure2DKind.Line)//Default値以外
                {
                    robjXml.WriteStartElement("Kind");
                    robjXml.WriteValue((byte)vobjFigure.Kind);
                    robjXml.WriteEndElement();
                }

                // The inner Figure element is always written, so the nesting is Figure > (ID,
                // Kind, Figure); for a Kind not handled below it stays empty.
                robjXml.WriteStartElement("Figure");//内側

                // The cast must match Kind; a Figure object of another type throws
                // InvalidCastException here.
                switch (vobjFigure.Kind)
                {
                    case zLNSFDLiner.Enums.Figure2DKind.Circle:
                        WriteCircle(ref robjXml, (zDL_Circ)vobjFigure.Figure);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Ellipse:
                        WriteEllipse(ref robjXml, (zDL_Ellipse)vobjFigure.Figure);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Line:
                        WriteLine(ref robjXml, (zDL_Line)vobjFigure.Figure);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.Arc:
                        WriteArc(ref robjXml, (Arc2D)vobjFigure.Figure);
                        break;
                    case zLNSFDLiner.Enums.Figure2DKind.EllipseArc:
                        WriteEllipseArc(ref robjXml, (zDL_EllipseArc)vobjFigure.Figure);
                        break;
                }
                robjXml.WriteEndElement();

            }

            /// <summary>
            /// Writes X, Y and Z in that order, leaving out any coordinate equal to 0.
            /// </summary>
            private static void WritePoint3D(ref XmlWriter w, zDL_3DPoint x)
            {
                //Z属性も出力
                if (x.X != 0)
                {
                    w.WriteStartElement("X");
                    w.WriteValue(x.X);
                    w.WriteEndElement();
                }

                if (x.Y != 0)
                {
                    w.WriteStartElement("Y");
                    w.WriteValue(x.Y);
                    w.WriteEndElement();
                }

                if (x.Z != 0)
                {
                    w.WriteStartElement("Z");
                    w.WriteValue(x.Z);
                    w.WriteEndElement();
                }

            }

            /// <summary>
            /// Zero coordinates are left out, e.g. (3,0) writes only X and the origin writes an
            /// empty parent element; readers must default missing values to 0.
            /// </summary>
            private static void WritePoint(ref XmlWriter w, zDL_Point x)
            {
                if (x.X != 0)
                {
                    w.WriteStartElement("X");
                    w.WriteValue(x.X);
                    w.WriteEndElement();
                }

                if (x.Y != 0)
                {
                    w.WriteStartElement("Y");
                    w.WriteValue(x.Y);
                    w.WriteEndElement();
                }
            }

            /// <summary>
            /// R is always written, even when it is 0, unlike point coordinates.
            /// </summary>
            private static void WriteCircle(ref XmlWriter w, zDL_Circ x)
            {
                w.WriteStartElement("Pc");
                WritePoint(ref w, x.Pc);
                w.WriteEndElement();

                w.WriteStartElement("R");
                w.WriteValue(x.R);
                w.WriteEndElement();
            }

            /// <summary>
            /// Writes Pc, LPos and SPos in that order; each is a point, so zero coordinates are
            /// left out inside them.
            /// </summary>
            private static void WriteEllipse(ref XmlWriter w, zDL_Ellipse x)
            {
                w.WriteStartElement("Pc");
                WritePoint(ref w, x.Pc);
                w.WriteEndElement();

                w.WriteStartElement("LPos");
                WritePoint(ref w, x.LPos);
                w.WriteEndElement();

                w.WriteStartElement("SPos");
                WritePoint(ref w, x.SPos);
                w.WriteEndElement();

            }

            /// <summary>
            /// A line is written as its start point Ps and end point Pe.
            /// </summary>
            private static void WriteLine(ref XmlWriter w, zDL_Line x)
            {
                w.WriteStartElement("Ps");
                WritePoint(ref w, x.Ps);
                w.WriteEndElement();

                w.WriteStartElement("Pe");
                WritePoint(ref w, x.Pe);
                w.WriteEndElement();
            }

            /// <summary>
            /// An arc carries both its center and radius and its two end points, Ps and Pe.
            /// </summary>
            private static void WriteArc(ref XmlWriter w, Arc2D x)
            {

                w.WriteStartElement("Pc");
                WritePoint(ref w, x.Pc);
                w.WriteEndElement();

                w.WriteStartElement("R");
                w.WriteValue(x.R);
                w.WriteEndElement();

                w.WriteStartElement("Ps");
                WritePoint(ref w, x.Ps);
                w.WriteEndElement();

                w.WriteStartElement("Pe");
                WritePoint(ref w, x.Pe);
                w.WriteEndElement();

                // Direction is written as an int only when it is not Auto, so a missing element
                // means Auto.
                if (x.Direction != Arc2D.ArcEnums.ArcDirection.Auto)
                {
                    w.WriteStartElement("Direction");
                    w.WriteValue((int)x.Direction);
                    w.WriteEndElement();
                }

            }

            /// <summary>
            /// Same layout as WriteEllipse followed by the end points and the optional Direction,
            /// matching WriteArc's rules.
            /// </summary>
            private static void WriteEllipseArc(ref XmlWriter w, zDL_EllipseArc x)
            {

                w.WriteStartElement("Pc");
                WritePoint(ref w, x.Pc);
                w.WriteEndElement();

                w.WriteStartElement("LPos");
                WritePoint(ref w, x.LPos);
                w.WriteEndElement();

                w.WriteStartElement("SPos");
                WritePoint(ref w, x.SPos);
                w.WriteEndElement();

                w.WriteStartElement("Ps");
                WritePoint(ref w, x.Ps);
                w.WriteEndElement();

                w.WriteStartElement("Pe");
                WritePoint(ref w, x.Pe);
                w.WriteEndElement();

                if (x.Direction != Arc2D.ArcEnums.ArcDirection.Auto)
                {
                    w.WriteStartElement("Direction");
                    w.WriteValue((int)x.Direction);
                    w.WriteEndElement();
                }

            }
            #endregion

            #region "穴あきパーツの矩形算出"

            /// <summary>
            /// 穴あきパーツの矩形（X：幅方向　Y：長さ方向）を算出します（建築側処理）
            /// </summary>
            /// <param name="vtypPoint"></param>
            /// <param name="vdblWidth"></param>
            /// <param name="vdblLenght"></param>
            /// <param name="vdblAngle"></param>
            /// <param name="rdblMinX"></param>
            /// <param name="rdblMaxX"></param>
            /// <param name="rdblMinY"></param>
            /// <param name="rdblMaxY"></param>
            private static void CalcRotatedExtent(zDL_Point vtypPoint, double vdblWidth, double vdblLenght, double vdblAngle, out double rdblMinX, out double rdblMaxX, out double rdblMinY, out double rdblMaxY)
            {
                //基点
                rdblMinX = vtypPoint.X;
                // All four bounds start at the base point and are widened equally on both sides
                // below.
                rdblMaxX = vtypPoint.X;
                rdblMinY = vtypPoint.Y;
                rdblMaxY = vtypPoint.Y;

                // The angle is passed through ToRAD before the trig calls.
                double tempAngle = zDLCAD.Conv.ToRAD(vdblAngle);
                // The inputs are full sizes; the formula works with halves, a = width/2 and b =
                // length/2.
                double wdblWidth = vdblWidth / 2;
                double wdblLenght = vdblLenght / 2;
                // X half-extent is sqrt(a²cos²θ + b²sin²θ); e.g. width 20, length 10: θ = 0 gives
                // 10, a quarter turn gives 5.
                double tmpXDis = System.Math.Sqrt(System.Math.Pow(wdblWidth, 2) * System.Math.Pow(System.Math.Cos(tempAngle), 2) + System.Math.Pow(wdblLenght, 2) * System.Math.Pow(System.Math.Sin(tempAngle), 2));
                // Y half-extent swaps the roles: sqrt(b²cos²θ + a²sin²θ); width 20, length 10
                // gives 5 at θ = 0 and 10 at a quarter turn.
                double tmpYDis = System.Math.Sqrt(System.Math.Pow(wdblLenght, 2) * System.Math.Pow(System.Math.Cos(tempAngle), 2) + System.Math.Pow(wdblWidth, 2) * System.Math.Pow(System.Math.Sin(tempAngle), 2));

                // The box is symmetric about the base point, e.g. X = 100 with half-extent 10
                // gives MinX 90 and MaxX 110.
                rdblMinX = rdblMinX - tmpXDis;
                rdblMaxX = rdblMaxX + tmpXDis;
                rdblMinY = rdblMinY - tmpYDis;
                rdblMaxY = rdblMaxY + tmpYDis;
            }
            #endregion

            #region "部材出力処理"

            /// <summary>
            /// ピースの情報で出力します
            /// </summary>
            /// <param name="vobjPieceData"></param>
            /// <param name="vobjPartsInfo"></param>
            private static bool ConvertToPlate(MasterDataStore.Records.PartsEx_Data vobjPieceData, Records.PartsEx_Parts vobjPartsInfo, out zLNSFDLiner.Types.Plate vobjPlate)
            {
                // The out parameter is assigned at once, then replaced by the new plate.
                vobjPlate = null;

                vobjPlate = new zLNSFDLiner.Types.Plate();
                // Plate thickness comes from the material's WH field.
                vobjPlate.Thick = vobjPartsInfo.BzMat.WH;

                //部材情報
                zLNSFDLiner.Types.PlateParts tmpPlateParts = new zLNSFDLiner.Types.PlateParts();

                //あらかじめ作成した図形に穴を設定する
                tmpPlateParts.Figure = vobjPartsInfo.Figure;
                // Each hole in vobjPartsInfo.Hole is packed as a 3D point: X and Y give the
                // position and Z gives the radius.
                zLNSFDLiner.Types.PlateHole tmpPlateHole;
                foreach (zDL_3DPoint zLoop in vobjPartsInfo.Hole)
                {
                    tmpPlateHole = new zLNSFDLiner.Types.PlateHole();
                    // The diameter is twice Z, e.g. Z = 11 gives Dia 22.
                    tmpPlateHole.Dia = zLoop.Z * 2;
                    tmpPlateHole.Pos.X = zLoop.X;
                    tmpPlateHole.Pos.Y = zLoop.Y;
                    tmpPlateParts.Hole.Add(tmpPlateHole);
                }

                //3次元上の位置を設定
                tmpPlateParts.Pos3D = vobjPieceData.Point;
                // When the first two placement points are equal, all three are replaced by the
                // origin and the unit X and Y points; this needs Pos3D to have at least three
                // entries.
                if (zDL_3DPoint.Comp(ref tmpPlateParts.Pos3D[0], ref tmpPlateParts.Pos3D[1])) //3点が同じ位置なら変更する為の処理
                {
                    tmpPlateParts.Pos3D[0].X = 0;
                    tmpPlateParts.Pos3D[0].Y = 0;
                    tmpPlateParts.Pos3D[0].Z = 0;
                    tmpPlateParts.Pos3D[1].X = 1;
                    tmpPlateParts.Pos3D[1].Y = 0;
                    tmpPlateParts.Pos3D[1].Z = 0;
                    tmpPlateParts.Pos3D[2].X = 0;
                    tmpPlateParts.Pos3D[2].Y = 1;
                    tmpPlateParts.Pos3D[2].Z = 0;
                }

                //パーツリストに登録
                vobjPlate.Parts.Add(tmpPlateParts);

                //ﾀﾞﾐｰ部材や小梁のﾀﾞﾐｰ材には吸い上げフラグを設定
                if (vobjPieceData.Kind == MasterDataStore.Enums.PartsEx.Kind.Dummy)
                {
                    // Only the Dummy kind changes the flag; other kinds keep the Plate's own
                    // default.
                    vobjPlate.Flag = zLNSFDLiner.Enums.MaterialFlag.Invalid;
                }

                //部材基点の設定
                switch (vobjPartsInfo.PlateBasis)
                {
                    // Only Center, Bottom and Top are copied; any other value leaves Basis at the
                    // Plate's default.
                    case zLNSFDLiner.Enums.PlateBasis.Center: //中心
                        vobjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Bottom: //下端
                        vobjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Top: //上端
                        vobjPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
                        break;
                }

                // Always returns true; failures show up as exceptions, not as false.
                return true;
            }
            #endregion

            #region "F6x処理"

            /// <summary>
            /// 該当部材の穴用矩形を探します
            /// </summary>
            /// <param name="vobjF6x"></param>
            /// <param name="vintDataID"></param>
            /// <returns></returns>
            public static SteelFrame.DrawingDocument.DocumentTypes.Unit Get_PartsExHole_Unit(SteelFrame.DrawingDocument vobjF6x, int vintDataID)
            {
                // Reused as the Get buffer for every unit; on a match this same variable is
                // returned.
                SteelFrame.DrawingDocument.DocumentTypes.Unit tmpUnit = default(SteelFrame.DrawingDocument.DocumentTypes.Unit);
                string[] strParam;

                for (int i = 0; i < vobjF6x.Real.Count_Unit; i++)
                {
                    if (vobjF6x.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.Get_Num, i, ref tmpUnit))
                    {
                        // A unit may hold several data entries; only those of Kind Figure are
                        // compared with the given ID.
                        foreach (SteelFrame.DrawingDocument.DocumentTypes.UnitData uLoop in tmpUnit.Data)
                        {
                            if (uLoop.Kind == SteelFrame.DrawingDocument.DocumentEnums.UnitDataKind.Figure && uLoop.ID == vintDataID)
                            {//属性で絞る
                                strParam = tmpUnit.Name.Split(',');
                                if (strParam.Length >= 1)
                                {
                                    // The first matching Oval or Rectangle unit in index order is
                                    // returned; null means the figure belongs to no such unit.
                                    if (strParam[0] == "Oval" || strParam[0] == "Rectangle")
                                    {
                                        return tmpUnit;
                                    }
                                }
                            }
                        }
                    }
                }

                return null;
            }
            #endregion

            #region "3D位置を求める"

            /// <summary>
            /// 本体の3D位置を求める
            /// </summary>
            /// <param name="vobjPartsEx_Material2"></param>
            /// <param name="rcolHole3DInfo"></param>
            public static void Get_Hole3DPos(MasterDataStore.Records.PartsEx_Material2 vobjPartsEx_Material2, out List<PartsExTypes.Hole3DInfo> rcolHole3DInfo)
            {
                // Always returns a list, empty when there are no holes or none pass the face
                // check.
                rcolHole3DInfo = new List<PartsExTypes.Hole3DInfo>();

                double wdblWH;
                double wdblFH;
                double wdblWT;
                double wdblFT;

                //寸法取得
                Get_RealSize(vobjPartsEx_Material2.BaseMaterial, out wdblWH, out wdblFH, out wdblWT, out wdblFT); //フランジ方向・ウェブ方向の板厚高さ

                // Face data is keyed by face number and built once, then shared by every hole of
                // this material.
                Dictionary<byte, PartsExTypes.FaceInfo> tmpFaceInfo = Make_FaceInfo(vobjPartsEx_Material2.BaseMaterial.Shape, vobjPartsEx_Material2.Set, wdblWH, wdblFH, wdblWT, wdblFT, vobjPartsEx_Material2.Length);

                for (int i = 0; i < vobjPartsEx_Material2.HoleInfo.Count; i++)
                {
                    Records.PartsEx_HoleMat objHoleMat = vobjPartsEx_Material2.HoleInfo[i];
                    zDL_3DPoint tmpPoint = zDL_3DPoint.Zero;
                    zDL_3DPoint tmpVector = zDL_3DPoint.Zero;


                    // For shapes that Check_ShapeYen accepts, the stored 3D position and vector
                    // are used as they are, and FaceNo is not checked.
                    if (SteelFrame.BarModel.Check_ShapeYen(vobjPartsEx_Material2.BaseMaterial.Shape)) //特殊なら
                    {
                        tmpPoint = objHoleMat.Pos_ShapeYen;
                        tmpVector = objHoleMat.Vector_ShapeYen;
                    }
                    else if (objHoleMat.FaceNo == 1 || objHoleMat.FaceNo == 2 || objHoleMat.FaceNo == 3 || objHoleMat.FaceNo == 4)
                    {
                        //仮で算出
                        double tmpZ = 0;
                        // Only CIRCLE and CYLINDE get a Z offset from FaceOffset, using the
                        // absolute Y of the hole; other shapes stay at Z = 0.
                        if (vobjPartsEx_Material2.BaseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.CIRCLE || vobjPartsEx_Material2.BaseMaterial.Shape == SteelFrame.BarModel.BarEnums.Shape.CYLINDE)
                        {
                            tmpZ = (FaceOffset(vobjPartsEx_Material2.BaseMaterial.Shape, vobjPartsEx_Material2.Set, vobjPartsEx_Material2.MatBasis, objHoleMat.FaceNo, wdblWH, wdblFH, wdblWT, wdblFT, Math.Abs(objHoleMat.Pos.Y)));
                        }

                        tmpPoint = new zDL_3DPoint(objHoleMat.Pos.X, objHoleMat.Pos.Y, tmpZ);

                        // A second point one Vector step away is transformed with the hole, so the
                        // direction follows the face's orientation.
                        zDL_3DPoint endPoint = tmpPoint;

                        endPoint.X += objHoleMat.Vector.X;
                        // Y is subtracted, e.g. Pos (100,50) with Vector (0.6,0.8) gives the end
                        // point (100.6, 49.2) before the transform.
                        endPoint.Y -= objHoleMat.Vector.Y; // 入力値はZ軸正への回転向きを正としているので

                        // The dictionary indexer throws KeyNotFoundException if Make_FaceInfo
                        // built no entry for this face number.
                        tmpFaceInfo[objHoleMat.FaceNo].FlatAffine.ConvertDirectInverse(ref tmpPoint);

                        tmpFaceInfo[objHoleMat.FaceNo].FlatAffine.ConvertDirectInverse(ref endPoint);

                        // The 3D direction is taken from the two transformed points, start to end.
                        Geometry3D.Vector.Line(ref tmpPoint, ref endPoint, ref tmpVector);

                    }
                    else
                    {
                        // Holes whose face number is not 1 to 4 are dropped from the result with
                        // no error.
                        continue;
                    }

                    PartsExTypes.Hole3DInfo tmpInfo = new PartsExTypes.Hole3DInfo();
                    tmpInfo.Pos = tmpPoint;
                    tmpInfo.Vector = tmpVector;
                    // The hole record is passed through the PartsEx_HoleMat constructor that takes
                    // an existing record, rather than stored as the same reference.
                    tmpInfo.Hole = new MasterDataStore.Records.PartsEx_HoleMat(objHoleMat);

                    rcolHole3DInfo.Add(tmpInfo);
                }
            }
            #endregion

            #region "部材寸法を求める"

            /// <summary>
            /// 部材寸法の取得
            /// </summary>
            /// <param name="vobjBzMaterial"></param>
            /// <param name="rdblWH"></param>
            /// <param name="rdblFH"></param>
            /// <param name="rdblWT"></param>
            /// <param name="rdblFT"></param>
            public static void Get_RealSize(SteelFrame.BarModel.BarTypes.Material vobjBzMaterial, out double rdblWH, out double rdblFH, out double rdblWT, out double rdblFT)
            {
                //初期化
                rdblWH = 0;
                // Every output is reset first, so shapes not listed below return all four sizes as
                // 0.
                rdblFH = 0;
                rdblWT = 0;
                rdblFT = 0;

                //部材形状
                switch (vobjBzMaterial.Shape)
                {
                    //工形材
                    case SteelFrame.BarModel.BarEnums.Shape.UNDEFINED:
                    case SteelFrame.BarModel.BarEnums.Shape.溝形材:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｔ形鋼:
                    case SteelFrame.BarModel.BarEnums.Shape.ＢＯＸ:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ形鋼得:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２ろ:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｕ２B:
                    case SteelFrame.BarModel.BarEnums.Shape.工２B:
                    case SteelFrame.BarModel.BarEnums.Shape.工２EH得:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２は:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２に:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２ほ:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２へ:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｌ２不:
                    case SteelFrame.BarModel.BarEnums.Shape.工２EB:

                        // These shapes copy the material's four fields unchanged.
                        rdblWH = vobjBzMaterial.WH;
                        rdblFH = vobjBzMaterial.FH;
                        rdblWT = vobjBzMaterial.WT;
                        rdblFT = vobjBzMaterial.FT;
                        break;

                    //円形
                    case SteelFrame.BarModel.BarEnums.Shape.CIRCLE:
                        // For CIRCLE all four outputs equal WH.
                        rdblWH = vobjBzMaterial.WH;
                        rdblFH = vobjBzMaterial.WH;
                        rdblWT = vobjBzMaterial.WH;
                        rdblFT = vobjBzMaterial.WH;
                        break;

                    //パイプ
                    case SteelFrame.BarModel.BarEnums.Shape.パイプ:
                    case SteelFrame.BarModel.BarEnums.Shape.Ｔ２不得:
                        rdblWH = vobjBzMaterial.WH;
                        rdblFH = vobjBzMaterial.FH;
                        // For パイプ and Ｔ２不得 both thickness outputs come from FT, while the heights
                        // are copied directly.
                        rdblWT = vobjBzMaterial.FT;
                        rdblFT = vobjBzMaterial.FT;
                        break;

                    case SteelFrame.BarModel.BarEnums.Shape.平鋼:
                    case SteelFrame.BarModel.BarEnums.Shape.縦横比不同杭IIIA継ぎあり:
                        // This group swaps the two heights and takes WT from WH and FT from FH.
                        rdblWH = vobjBzMaterial.FH;
                        rdblFH = vobjBzMaterial.WH;
                        rdblWT = vobjBzMaterial.WH;
                        rdblFT = vobjBzMaterial.FH;
                        break;

                    //円形鋼管
                    case SteelFrame.BarModel.BarEnums.Shape.CYLINDE:
                    case SteelFrame.BarModel.BarEnums.Shape.ドリルセイシャ:
                    case SteelFrame.BarModel.BarEnums.Shape.外法一定角形鋼管杭3TYPE:
                    case SteelFrame.BarModel.BarEnums.Shape.ロングウエーブ:
                        // Like CIRCLE, this group sets all four outputs to WH.
                        rdblWH = vobjBzMaterial.WH;
                        rdblFH = vobjBzMaterial.WH;
                        rdblWT = vobjBzMaterial.WH;
                        rdblFT = vobjBzMaterial.WH;
                        break;

                    default:
                        break;
                }
            }
            #endregion
        }
    }
}
