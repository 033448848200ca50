/*
 * Builds transforms that flatten a steel member onto a local 2D working plane. It then uses that
 * plane to derive outline, face-order and filler-bolt data. The Get_FlatMatrix_* methods move the
 * start of a core line to the origin, turn the line onto an axis with Z and Y rotations, and roll
 * about X using a reference edge of the section. Straight members take that path, and arch members
 * get a matrix built from the arch core. Get_EdgeFaceInfo flattens a member and turns the face
 * number of each given end into a five-entry remap list. The private helpers project plate faces
 * through a caller-supplied matrix and group pair-filler bolts from the bolt-connection tables.
 */
#region System.ComponentModel

using System;
using System.Collections.Generic ;
using System.Windows.Forms;
using System.Drawing;
#endregion


#region MS.NET 
using Geometry ;

#endregion

namespace LN
{
	public partial class zLNDrawMaterial
	{
		#region  ************************  Private Function   ************************ +
        /// <summary>
        /// Projects faces 0 and 1 of the plate through vobjMatrix and keeps only line figures
        /// tagged as left or right cut edges. It replaces them with a rectangle fitted around them
        /// in a frame where the material's base line points along 90 degrees. The four sides come
        /// back tagged in order as left cut, right outline, right cut and left outline, rotated
        /// back into the matrix's XY plane.
        /// </summary>
        private static void GetEdgeOutlineFigures(ref zLNSFDLiner.Types.Material vobjMaterial, ref zLNSFDLiner.Types.Plate vobjPlate, ref Geometry.zDLAffine3D vobjMatrix, out List<zLNSFDLiner.Types.Figure2D> rcolEdgeLines)
        {
            //---------------------------------------------- +
            //  カット面を見つけて線部の端部補正をします    +
            //----------------------------------------------+
            rcolEdgeLines = new List<zLNSFDLiner.Types.Figure2D>();
            List<zLNSFDLiner.Types.Figure2D> colWillEdge, colOutLine;
            // Face index 0 is read first and colOutLine is not used. colWillEdge is overwritten by
            // the face-1 call below, so the cut lines must be moved into colEdge before that call.
            vobjPlate.Conv_FacePointFigure2D(ref vobjMatrix, 0, out colWillEdge, out colOutLine);
            List<zLNSFDLiner.Types.Figure2D> colEdge = new List<zLNSFDLiner.Types.Figure2D>();
            int intF = 0;
            //カット面を見つける
            for(intF = 0; intF < colWillEdge.Count; intF++)
            {
                // Only straight lines are collected, because the Figure is later cast to zDL_Line;
                // other figure kinds carrying a cut side kind are ignored.
                if(colWillEdge[intF].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    if(colWillEdge[intF].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                    || colWillEdge[intF].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG)
                    {
                        colEdge.Add(colWillEdge[intF]);
                    }
                }
            }
            //カット面を見つける
            vobjPlate.Conv_FacePointFigure2D(ref vobjMatrix, 1, out colWillEdge, out colOutLine);
            for(intF = 0; intF < colWillEdge.Count; intF++)
            {
                if(colWillEdge[intF].Kind == zLNSFDLiner.Enums.Figure2DKind.Line)
                {
                    if(colWillEdge[intF].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF
                    || colWillEdge[intF].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG)
                    {
                        colEdge.Add(colWillEdge[intF]);
                    }
                }
            }
            zDL_3DLine objLineU;
            zDL_Line objLine = new zDL_Line();
            // The base line is brought into the same flattened space as the plate faces, so its 2D
            // angle can be compared with the cut lines.
            objLineU = new zDL_3DLine((zDL_3DLine)vobjMaterial.BaseLine);
            objLineU.Transform_Affine3D(ref vobjMatrix);
            // Start and end are each dropped onto the XY plane at Z 0, giving the 2D base line
            // whose angle is measured next.
            Geometry3D.Conv.Point3DTo2D(ref objLineU.Ps, Geometry3D.enm.ConvPlane.PlaneXY_0, ref objLine.Ps);
            Geometry3D.Conv.Point3DTo2D(ref objLineU.Pe, Geometry3D.enm.ConvPlane.PlaneXY_0, ref objLine.Pe);
            //
            double dblDEG = Geometry.zDLCAD.Angle.Line(ref objLine.Ps, ref objLine.Pe);
            //面の座標バウンディングボックス
            zDL_Point objMin = new zDL_Point(double.MaxValue, double.MaxValue);
            zDL_Point objMax = new zDL_Point(double.MinValue, double.MinValue);
            zDL_Line objFL = null;
            for (intF = 0; intF < colEdge.Count; intF++)
            {
                objFL = (zDL_Line)colEdge[intF].Figure;
                // Rotating by (90 - dblDEG) about the base start point turns the base line to
                // point along +Y. For a base line at 30 degrees, each cut line turns by 60
                // degrees, so the bounding box below lines up with the member rather than with the
                // flattened axes.
                zDLCAD.Rotate.Line(ref objLine.Ps, -dblDEG + 90d, ref objFL);
                // Both endpoints of every cut line widen the box. If colEdge is empty, the box
                // keeps its starting values of double.MaxValue and double.MinValue, and the sides
                // below are built from those.
                if (objMin.X > objFL.Ps.X) objMin.X = objFL.Ps.X;
                if (objMin.Y > objFL.Ps.Y) objMin.Y = objFL.Ps.Y;
                if (objMin.X > objFL.Pe.X) objMin.X = objFL.Pe.X;
                if (objMin.Y > objFL.Pe.Y) objMin.Y = objFL.Pe.Y;
                if (objMax.X < objFL.Ps.X) objMax.X = objFL.Ps.X;
                if (objMax.Y < objFL.Ps.Y) objMax.Y = objFL.Ps.Y;
                if (objMax.X < objFL.Pe.X) objMax.X = objFL.Pe.X;
                if (objMax.Y < objFL.Pe.Y) objMax.Y = objFL.Pe.Y;
            }
            //上辺
            zDL_Line objSide = new Geometry.zDL_Line();
            // The sides chain end to start: (maxX,minY) to min, then to (minX,maxY), then to max,
            // then back to (maxX,minY). For example, min (0,0) and max (10,4) give (10,0)-(0,0),
            // (0,0)-(0,4), (0,4)-(10,4) and (10,4)-(10,0). The min-Y side carries the left-cut tag
            // and the max-Y side the right-cut tag.
            objSide.Ps.X = objMax.X; objSide.Ps.Y = objMin.Y;
            objSide.Pe.X = objMin.X; objSide.Pe.Y = objMin.Y;
            zLNSFDLiner.Types.Figure2D objFigure = new zLNSFDLiner.Types.Figure2D(objSide);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF;
            rcolEdgeLines.Add(objFigure);
            //右辺
            objSide = new Geometry.zDL_Line();
            objSide.Ps = objMin;
            objSide.Pe.X = objMin.X; objSide.Pe.Y = objMax.Y;
            objFigure = new zLNSFDLiner.Types.Figure2D(objSide);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineRG;
            rcolEdgeLines.Add(objFigure);
            //下辺
            objSide = new Geometry.zDL_Line();
            objSide.Ps.X = objMin.X; objSide.Ps.Y = objMax.Y;
            objSide.Pe = objMax;
            objFigure = new zLNSFDLiner.Types.Figure2D(objSide);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG;
            rcolEdgeLines.Add(objFigure);
            //左辺
            objSide = new Geometry.zDL_Line();
            objSide.Ps = objMax;
            objSide.Pe.X = objMax.X; objSide.Pe.Y = objMin.Y;
            objFigure = new zLNSFDLiner.Types.Figure2D(objSide);
            objFigure.SideKind = zLNSFDLiner.Enums.Figure2DSideKind2.Flg_OutlineLF;
            rcolEdgeLines.Add(objFigure);
            //
            for (intF = 0; intF < rcolEdgeLines.Count; intF++)
            {
                // Rotating by (dblDEG - 90) about the same point undoes the earlier turn, so the
                // rectangle is returned in the matrix's flattened XY coordinates.
                objFL = (zDL_Line)rcolEdgeLines[intF].Figure;
                zDLCAD.Rotate.Line(ref objLine.Ps, +dblDEG - 90d, ref objFL);
            }
        }
        //----------------------------------------------------------------------
        //  部材のウェブ外形線を上下(V,U)の面からそれぞれ取得します
        private static void GetWebOutlineFigures(ref zLNSFDLiner.Types.Plate vobjPlate, ref zDLAffine3D vobjMatrix, out List<zLNSFDLiner.Types.Figure2D> rcolOutlineV, out List<zLNSFDLiner.Types.Figure2D> rcolOutlineU)
        {
            // Builds the plate's V and U 3D bodies and finds the first line part on the V body
            // tagged Web_OutlineUp. It returns that part and the U part at the same index, each
            // moved by vobjMatrix and dropped to the XY plane, as one-figure lists. Both lists
            // stay empty when the part counts differ or no such part exists.
            rcolOutlineV = new List<zLNSFDLiner.Types.Figure2D>();
            rcolOutlineU = new List<zLNSFDLiner.Types.Figure2D>();
            zLNMatDetail3D.Definitions.PosGroup3D objBodyV;
            zLNMatDetail3D.Definitions.PosGroup3D objBodyU;
            zLNMatDetail3D.MakePlate3D(vobjPlate, 0, out objBodyV, out objBodyU, 0);
            // The V and U part lists are read by the same index, so the pairing is only attempted
            // when both bodies have the same number of parts.
            if (objBodyV.PartData.Count == objBodyU.PartData.Count)
            {
                //---------------------------------------------- +
                //  面をローカル座標に変更                      +
                //---------------------------------------------- +
                zDL_3DLine objLine3D = null;
                zDL_Line objEdgeV = null;
                zDL_Line objEdgeU = null;
                for (int A1 = 0; A1 < objBodyV.PartData.Count; A1++)
                {
                    if (objBodyV.PartData[A1].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Line 
                    && objBodyV.PartData[A1].SideKind == zLNSFDLiner.Enums.Figure2DSideKind2.Web_OutlineUp)
                    {
                        objLine3D = (zDL_3DLine)objBodyV.PartData[A1].Data;
                        //ローカルに変更
                        objLine3D.Transform_Affine3D(ref vobjMatrix);

                        //Outlineのみ1つの線分として取得・保存
                        objEdgeV = new zDL_Line();
                        Geometry3D.Conv.Point3DTo2D(ref objLine3D, Geometry3D.enm.ConvPlane.PlaneXY_0, ref objEdgeV);
                        //---------------------------------------------- +
                        //  面をローカル座標に変更                      +
                        //---------------------------------------------- +
                        objLine3D = (zDL_3DLine)objBodyU.PartData[A1].Data;
                        objLine3D.Transform_Affine3D(ref vobjMatrix);
                        objEdgeU = new zDL_Line();
                        Geometry3D.Conv.Point3DTo2D(ref objLine3D, Geometry3D.enm.ConvPlane.PlaneXY_0, ref objEdgeU);
                        // Only the first matching outline is used; later Web_OutlineUp parts are
                        // not read.
                        break;
                    }
                }
                // objEdgeU is set in the same step as objEdgeV, so checking objEdgeV alone is
                // enough before adding both.
                if (objEdgeV != null)
                {
                    rcolOutlineV.Add(new zLNSFDLiner.Types.Figure2D(objEdgeV));
                    rcolOutlineU.Add(new zLNSFDLiner.Types.Figure2D(objEdgeU));
                }
            }
        }
            #region Append code refer FlatSlide_Inp date (use[lo_MakeConnect.Get_EdgeFaceInfoPair])
            // Filler ボルトのＩＤと接続された板材のＩＤをセットにして取り出す
            // 各ＰＬにFillerボルトが取り付いているかを判定するために使用
            private static void GetPairFillerBoltGroups(LN.zLNSFDLiner vobjSFDLiner, int vintMatID, out Dictionary<int, int> rdicBoltID)
            {
                // Returns a map from each pair-filler bolt's BaseData.ID to one bolt ID, for bolts
                // reached through the connection entries of vintMatID. Only the first bolt found
                // for a given BaseData.ID is kept; the list-valued overload keeps all of them.
                rdicBoltID = new Dictionary<int, int>();
                List<int> colID;
                List<int> colBoltConnID;
                List<int> colMatID;
                // Only colMatID is read, and each of its values is looked up below as a
                // bolt-connection ID; colID and colBoltConnID are discarded.
                vobjSFDLiner.Get_BoltConnect_MaterialID(vintMatID, out colID, out colBoltConnID, out colMatID);
                if (colMatID.Count <= 0)
                {
                    return;
                }
                for (int A1 = 0; A1 < colMatID.Count; A1++)
                {
                    zLNSFDLiner.Types.BoltConnect objBoltConn;
                    bool blnRtn = vobjSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, colMatID[A1], out objBoltConn);
                    // Connections that fail to resolve are skipped. ContainsValue skips a bolt
                    // whose ID is already stored as a value, so a bolt reached through several
                    // connections is not fetched again once added.
                    if (blnRtn && !rdicBoltID.ContainsValue(objBoltConn.BoltID))
                    {
                        zLNSFDLiner.Types.Bolt objBolt;
                        vobjSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, objBoltConn.BoltID, out objBolt);
                        // Non-filler bolts are dropped. A second filler bolt with an
                        // already-present BaseData.ID is also dropped rather than overwriting the
                        // first.
                        if (objBolt.BaseData.Type == zLNSFDLiner.Enums.DataType.PairFiller && !rdicBoltID.ContainsKey(objBolt.BaseData.ID))
                        {
                            rdicBoltID.Add(objBolt.BaseData.ID, objBolt.ID);
                        }
                    }
                }
                return;
            }
            // Filler ボルトのＩＤと接続された板材のＩＤをセットにして取り出す
            // 接続先 1:多 対応(１つの添接板に対して複数のPLが接続する際に対応)
            private static void GetPairFillerBoltGroups(LN.zLNSFDLiner vobjSFDLiner, int vintMatID, out Dictionary<int, List<int>> rdicBoltID)
            {
                // Makes the same walk as the single-value overload, but every pair-filler bolt is
                // kept under its BaseData.ID. For example, connections to bolts 7, 9 and 7 again,
                // with 7 and 9 both under BaseData.ID 3, give {3: [7, 9]}.
                rdicBoltID = new Dictionary<int, List<int>>();
                List<int> colID;
                List<int> colBoltConnID;
                List<int> colMatID;
                vobjSFDLiner.Get_BoltConnect_MaterialID(vintMatID, out colID, out colBoltConnID, out colMatID);
                if (colMatID.Count == 0)
                {
                    return;
                }
                // Only bolt IDs that were added are recorded here, so a non-filler bolt reached
                // twice is looked up again but never added.
                HashSet<int> hashChkBoltID = new HashSet<int>();    //同じボルトは取得しない

                for (int A1 = 0; A1 < colMatID.Count; A1++)
                {
                    zLNSFDLiner.Types.BoltConnect objBoltConn;
                    bool blnRtn = vobjSFDLiner.Get_BoltConnect(zLNSFDLiner.Enums.IDKind.ID, colMatID[A1], out objBoltConn);
                    if (blnRtn && !hashChkBoltID.Contains(objBoltConn.BoltID))
                    {
                        zLNSFDLiner.Types.Bolt objBolt;
                        vobjSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.ID, objBoltConn.BoltID, out objBolt);
                        if (objBolt.BaseData.Type == zLNSFDLiner.Enums.DataType.PairFiller)
                        {
                            List<int> colBoltIDs;
                            // The list for a new BaseData.ID is created on first sight; later
                            // bolts are appended through the reference held in the dictionary.
                            if (!rdicBoltID.TryGetValue(objBolt.BaseData.ID, out colBoltIDs))
                            {
                                colBoltIDs = new List<int>();
                                rdicBoltID.Add(objBolt.BaseData.ID, colBoltIDs);
                            }
                            colBoltIDs.Add(objBolt.ID);
                            hashChkBoltID.Add(objBolt.ID);
                        }
                    }
                }
                
                return;
            }
            #endregion
        #endregion
        #region  ************************  Public Function   ************************ +

        /// <summary>
        //  指定された部材の端部の辺を取得 (混合母材対応)
        /// </summary>
        public static void Get_EdgeFaceInfo(ref zLNSFDLiner.Types.Material vobjMaterial, ref zLNSFDLiner.Types.MaterialEdge vobjEdge, zLNSFDLiner vobjSFDLiner, bool vblnMatch, out List<byte> rcolFaceNo)
        {
            // Single-edge form: it passes a null right edge, so only rcolFaceNo is filled, and the
            // right-side list is discarded.
            zLNSFDLiner.Types.MaterialEdge objEdgeNull = null;
            List<byte> colFaceNoNull ;
            Get_EdgeFaceInfo(ref vobjMaterial, ref vobjEdge, ref objEdgeNull, vobjSFDLiner, vblnMatch, out rcolFaceNo, out  colFaceNoNull );
        }
        /// <summary>
        /// 指定された部材の端部の左右の辺を取得 (混合母材対応)
        /// </summary>
        public static void Get_EdgeFaceInfo(ref zLNSFDLiner.Types.Material vobjMaterial, ref zLNSFDLiner.Types.MaterialEdge vobjEdgeL, ref zLNSFDLiner.Types.MaterialEdge vobjEdgeR, zLNSFDLiner vobjSFDLiner, bool vblnMatch, out List<byte> rcolFaceNoL, out List<byte> rcolFaceNoR)
        {
            // Both outputs start as empty lists. A side whose edge is null, or both sides when
            // both are null, comes back empty rather than null.
            rcolFaceNoL = new List<byte>();
            rcolFaceNoR = new List<byte>();
            //左右ともにnullの場合は戻す
            if (vobjEdgeL == null && vobjEdgeR == null) return;

            zDLAffine3D objMatrix;
            zDL_3DPoint objZero;
            // vblnPipeAuto is false, so columns are flattened without the vertical-face
            // correction. The -90 degree turn about Y that follows is then added before each edge
            // coordinate is transformed.
            Get_FlatMatrix_Material(out objMatrix, out objZero, ref vobjMaterial, vobjSFDLiner, false);
            //水平面投影時、変更面が期待と逆になるので離れ両端が上下になるように
            //補正を入れておく
            objMatrix.RotateY(-90);             //水平面投影なので-90の回転

            // 端部の設置表面を左右それぞれ取得
            Geometry.zDL_Point objExLine = new Geometry.zDL_Point(-1,0); // カットしている面がローカルXorYの-1側に来ているかのチェック面
            // objExLine (-1, 0) is handed to Get_CoordFaceNo_Column as its check direction.
            // btFaceNo and rcolFaceNo are reused for each side.
            byte btFaceNo;
            List<byte> rcolFaceNo;
            // Pass 0 handles the left edge and pass 1 the right edge; a null edge on either pass
            // is skipped.
            for(int Ls =  0 ; Ls < 2; Ls++ )
            {
                zLNSFDLiner.Types.MaterialEdge objEdge;   // Edge L or R用
                if(0 == Ls){
                    objEdge = vobjEdgeL;
                }
                else{
                    objEdge = vobjEdgeR;
                }
                if(null != objEdge){
                    // A new MaterialCoord is built from the edge coordinate, and it is this object
                    // that the matrix transforms and that is checked for its face number.
                    zLNSFDLiner.Types.MaterialCoord objCoord = new zLNSFDLiner.Types.MaterialCoord(objEdge.Coord);
                    objCoord.Transform_Affine3D(ref objMatrix);
                    btFaceNo = zLNSFDLiner.Get_CoordFaceNo_Column(ref objCoord,ref objExLine,vblnMatch);
                    rcolFaceNo = new List<byte>();

                    //面のデータから反転するデータを作成
                    if(0 == btFaceNo)
                    {   // 上面はひっくり返らないように修正 
                        // The list always has five entries, with index 0 fixed at 0. For face
                        // numbers 1 to 3, entry i (1 to 4) is ((i - 1 + btFaceNo) mod 4) + 1, so
                        // 1..4 is shifted by the face number. Face 0 maps every entry to 0.
                        rcolFaceNo.Add(0); //原点
                        rcolFaceNo.Add(0); //コア
                        rcolFaceNo.Add(0); //下面
                        rcolFaceNo.Add(0); //左面
                        rcolFaceNo.Add(0); //右面
                    }
                    else if(1 == btFaceNo)
                    {
                        // Face number 1 shifts by one place: [0, 2, 3, 4, 1].
                        rcolFaceNo.Add(0); //原点
                        rcolFaceNo.Add(2); //コア
                        rcolFaceNo.Add(3); //下面
                        rcolFaceNo.Add(4); //左面
                        rcolFaceNo.Add(1); //右面
                    }
                    else if(2 == btFaceNo)
                    {
                        // Face number 2 shifts by two places: [0, 3, 4, 1, 2].
                        rcolFaceNo.Add(0); //原点
                        rcolFaceNo.Add(3); //コア
                        rcolFaceNo.Add(4); //下面
                        rcolFaceNo.Add(1); //左面
                        rcolFaceNo.Add(2); //右面
                    }
                    else if(3 == btFaceNo)
                    {
                        rcolFaceNo.Add(0); //原点
                        rcolFaceNo.Add(4); //コア
                        rcolFaceNo.Add(1); //下面
                        rcolFaceNo.Add(2); //左面
                        rcolFaceNo.Add(3); //右面
                    }
                    else
                    {
                        // Any face number other than 0 to 3 gives the unshifted order [0, 1, 2, 3,
                        // 4].
                        rcolFaceNo.Add(0); //原点
                        rcolFaceNo.Add(1); //コア
                        rcolFaceNo.Add(2); //下面
                        rcolFaceNo.Add(3); //左面
                        rcolFaceNo.Add(4); //右面
                    }
                    // 左右情報つけて返す
                    if( 0 == Ls ){
                        // Each side receives its own new List built from rcolFaceNo, so the next
                        // pass can replace rcolFaceNo without touching it.
                        rcolFaceNoL = new List<byte>(rcolFaceNo);
                    }
                    else{
                        rcolFaceNoR = new List<byte>(rcolFaceNo);
                    }
                }
            }
        }
        /// <summary>
        //  指定された母材の平面化のマトリクスを取得
        /// </summary>
        public static void Get_FlatMatrix_Line(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref Geometry.zDL_3DLine vobjLineU, ref Geometry.zDL_3DLine vobjLineD, zLNSFDLiner vobjSFDLiner)
        {
            // Builds a flattening matrix from an upper and a lower line. vobjLineU's start goes to
            // the origin and is returned in rusrLPos, and the line is turned onto an axis. The
            // segment from the U start to the D start fixes the final roll about X; only
            // vobjLineD's start point is used.
            robjMatrix = new Geometry.zDLAffine3D();
            rusrLPos = new Geometry.zDL_3DPoint();
            //0:XY面角度の取得
            double dblDEG;
            //ラインの角度
            dblDEG = Geometry.Geometry3D.Angle.Line(ref vobjLineU.Ps, ref vobjLineU.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
            // dblYDEG is the U line's angle against the XY plane and serves as the Y rotation in
            // both branches below.
            double dblYDEG = Geometry.Geometry3D.Angle.PlaneXY_Z(ref vobjLineU.Ps, ref vobjLineU.Pe);
            Geometry.zDL_3DLine objLine;
            objLine = new Geometry.zDL_3DLine();
            objLine.Ps = vobjLineU.Ps;
            objLine.Pe = vobjLineD.Ps;
            robjMatrix.Reset();
            // When both ends share X and Y, the line is vertical and the XY angle computed above
            // is discarded. The line is first tilted by dblYDEG, and a transformed copy then gives
            // the XY angle removed by the Z rotation. Otherwise the Z turn comes first and the
            // tilt second.
            if (Geometry.zDLCAD.Comp.Dbl(vobjLineU.Ps.X, vobjLineU.Pe.X) && Geometry.zDLCAD.Comp.Dbl(vobjLineU.Ps.Y, vobjLineU.Pe.Y))
            {
                rusrLPos = vobjLineU.Ps;
                robjMatrix.Move_Minus(ref vobjLineU.Ps);
                robjMatrix.RotateY(dblYDEG);
                //ラインの補正後再起動
                Geometry.zDL_3DLine ln;
                // ln is a working line run through the partial matrix, so the Z angle is measured
                // after the Y tilt has been applied.
                ln = new zDL_3DLine(vobjLineU);
                robjMatrix.ConvertDirect(ref ln);
                dblDEG = Geometry.Geometry3D.Angle.Line(ref ln.Ps, ref ln.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
                robjMatrix.RotateZ(-dblDEG);
            }
            else
            {
                rusrLPos = vobjLineU.Ps;
                robjMatrix.Move_Minus(ref vobjLineU.Ps);
                //UP→LowへZ軸に向けて回転させる
                robjMatrix.RotateZ(-dblDEG);
                robjMatrix.RotateY(dblYDEG);
            }
            // ConvertDirect changes objLine itself, so the angle that follows is measured in the
            // flattened space.
            robjMatrix.ConvertDirect(ref objLine);
            double dblDEGCalk = Geometry.Geometry3D.Angle.Line(ref objLine.Ps, ref objLine.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1);
            // The measured angle is offset by 90 and passed through DEG0to360 before the X roll; a
            // measured 30 degrees gives RotateX(-120).
            dblDEGCalk += 90;
            dblDEGCalk = zDLCAD.Conv.DEG0to360(dblDEGCalk);
            robjMatrix.RotateX(-dblDEGCalk);
        }
        /// <summary>
        //  指定された母材の平面化のマトリクスを取得 called by the next function
        /// </summary>
        public static void Get_FlatMatrix_Material_All(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner)
        {
            // Defaults vblnPipeAuto to true, so columns and posts of H or Hss shape get the
            // vertical-face correction.
            Get_FlatMatrix_Material_All(out robjMatrix, out rusrLPos, ref vobjMaterial, vobjSFDLiner, true);
        }
        /// <summary>
        /// called by the preceding function
        /// </summary>
        /// <param name="robjMatrix"></param>
        /// <param name="rusrLPos"></param>
        /// <param name="vobjMaterial"></param>
        /// <param name="vobjSFDLiner"></param>
        /// <param name="vblnPipeAuto">set true in Function Overload</param>
        public static void Get_FlatMatrix_Material_All(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner, bool vblnPipeAuto)
        {
            // Straight members go through the core-line flattening. Any other line kind uses the
            // arch matrix and returns a default-constructed rusrLPos.
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                Get_FlatMatrix_Material(out robjMatrix, out rusrLPos, ref vobjMaterial, vobjSFDLiner, vblnPipeAuto);
            }
            else
            {
                rusrLPos = new zDL_3DPoint();
                Get_FlatMatrix_Material_Arch(out robjMatrix, ref vobjMaterial, vobjSFDLiner);
            }
        }
        /// <summary>
        //  指定された母材の平面化のマトリクスを取得編集沿い
        /// </summary>
        public static void Get_FlatMatrix_Material_All(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, zLNSFDLiner vobjSFDLiner, bool vblnPipeAuto)
        {
            // Uses the same dispatch as above but forwards the part number to the straight
            // overload that takes vintPartsNo.
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
            {
                Get_FlatMatrix_Material(out robjMatrix, out rusrLPos, ref vobjMaterial, vintPartsNo, vobjSFDLiner, vblnPipeAuto);
            }
            else
            {
                rusrLPos = new zDL_3DPoint();
                Get_FlatMatrix_Material_Arch(out robjMatrix, ref vobjMaterial, vobjSFDLiner);
            }
        }
            // 互換性確保のためのOverload
            public static void Get_FlatMatrix_Material_All(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, zLNSFDLiner vobjSFDLiner)
            {
                // Like the previous overload without vblnPipeAuto; its straight path reaches the
                // vintPartsNo overload that forwards vblnPipeAuto as true.
                if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                {
                    Get_FlatMatrix_Material(out robjMatrix, out rusrLPos, ref vobjMaterial, vintPartsNo, vobjSFDLiner);
                }
                else
                {
                    rusrLPos = new zDL_3DPoint();
                    Get_FlatMatrix_Material_Arch(out robjMatrix, ref vobjMaterial, vobjSFDLiner);
                }
            }
        /// <summary>
        //  指定された母材の平面化のマトリクスを取得(アーチの場合編集沿い)
        /// </summary>
        public static void Get_FlatMatrix_Material_Arch(out Geometry.zDLAffine3D robjMatrix, ref zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner)
        {
            // The matrix comes from the arch core's Z-vector frame; members whose input face is
            // Elevation get an extra 90 degree turn about X.
            zLNSFDLiner.Types.MaterialCoordArch objLine = new zLNSFDLiner.Types.MaterialCoordArch(vobjMaterial.Coord);
            objLine.Core.CreateAffine3D_VectorZ(out robjMatrix);
            if(vobjMaterial.InpFace == zLNSFDLiner.Enums.InpFace.Elevation){
                robjMatrix.RotateX(90);
            }
        }
        /// <summary>
        //  指定された母材の平面化のマトリクスを取得　called by the outer function
        //   vblnPipeAuto = true  柱の場合は面が垂直になるように補正する
        //   vblnPipeAuto = false 柱の場合はそのままの状態でフラット化（アラを探すときに使う）
        /// </summary>
        public static void Get_FlatMatrix_Material(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner, bool vblnPipeAuto = true)
        {
            //info
            robjMatrix = new Geometry.zDLAffine3D();
            // Arch members return at once with the freshly constructed matrix and a default
            // position, so callers that may pass arches go through Get_FlatMatrix_Material_All.
            rusrLPos = new Geometry.zDL_3DPoint();
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            {   return; }
            // first
            int intNo = 0;
            // objLine is a working MaterialCoord for the member. Its FrameLU and FrameRU starts
            // give the reference edge, and it is transformed in place for the column check. intNo
            // fixes the part index at 0, so the first part's bar material decides that check.
            zLNSFDLiner.Types.MaterialCoord objLine = new zLNSFDLiner.Types.MaterialCoord(vobjMaterial.Coord);
            //0:XY面角度の取得
            Geometry.zDL_3DLine objLineU, objLineD;
            //コアラインの取得
            Get_Center_Straight(vobjMaterial, vobjSFDLiner , out objLineU, out objLineD);
            double dblDEG;
            //ラインの角度
            dblDEG = Geometry.Geometry3D.Angle.Line(ref objLineU.Ps, ref objLineU.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
            // Uses the same two-branch translate-and-turn as Get_FlatMatrix_Line, here on the
            // upper core line from Get_Center_Straight.
            double dblYDEG = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objLineU.Ps, ref objLineU.Pe);
            Geometry.zDL_3DLine roof_front_normal_line;
            // The reference line runs from the left-upper to the right-upper frame start point,
            // across the top of the section at the member's start.
            roof_front_normal_line = new Geometry.zDL_3DLine();
            roof_front_normal_line.Ps =  objLine.FrameLU.Ps;
            roof_front_normal_line.Pe =  objLine.FrameRU.Ps ;

            robjMatrix.Reset();
            //すでにXYに沿っている場合、UP→LowへZ軸に向けて回転させる
            //あとで原点回転を行うため角度要素は廃棄する
            if (Geometry.zDLCAD.Comp.Dbl(objLineU.Ps.X, objLineU.Pe.X) && Geometry.zDLCAD.Comp.Dbl(objLineU.Ps.Y, objLineU.Pe.Y))
            {
                // In both branches the start of the upper core line becomes the origin and is
                // returned as rusrLPos.
                rusrLPos = objLineU.Ps;
                robjMatrix.Move_Minus(ref objLineU.Ps);
                //PlaneXY_0面に回転させる
                robjMatrix.RotateY(dblYDEG);
                //ラインの補正後再起動
                Geometry.zDL_3DLine ln;
                // The copy is run through the matrix built so far, so the XY angle removed next is
                // measured after the Y tilt.
                ln = new zDL_3DLine(objLineU);
                robjMatrix.ConvertDirect(ref ln);
                dblDEG = Geometry.Geometry3D.Angle.Line(ref ln.Ps, ref ln.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
                robjMatrix.RotateZ(-dblDEG);
  
            }
            else
            {
                rusrLPos = objLineU.Ps;
                robjMatrix.Move_Minus(ref objLineU.Ps);
                //UP→LowへZ軸に向けて回転させる
                robjMatrix.RotateZ(-dblDEG);
                robjMatrix.RotateY(dblYDEG);
            }

            // Once the core is on its axis, the top edge's angle in the XZ measure is removed with
            // an X roll; a top edge measured at 15 degrees gives RotateX(-15).
            robjMatrix.ConvertDirect(ref roof_front_normal_line);
            //面の角度を取る
            double normal_angle = Geometry.Geometry3D.Angle.Line(ref roof_front_normal_line.Ps, ref roof_front_normal_line.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1) ;
            robjMatrix.RotateX(-normal_angle);
            //柱部材の時に測定位置も含めて柱に対して垂直になるようにする
            if(vblnPipeAuto){
                // The correction below runs only with vblnPipeAuto set, and only for column or
                // post members whose first part has an H or Hss bar shape.
                if(vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Column || vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Post)
                {
                    SteelFrame.BarModel.BarTypes.Material material;
                    vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[intNo].BzMatID, out material);
                    if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.H || material.Shape == SteelFrame.BarModel.BarEnums.Shape.Hss)
                    {
                        //ｚ軸に垂直に補正するために作った面が垂直（Z値が0)ではない場合は垂直になるように補正する
                        objLine.Transform_Affine3D(ref robjMatrix);
                        //(退避後)上辺と中心点と底辺
                        Geometry.zDL_3DPoint[] P = new Geometry.zDL_3DPoint[2];
                        //面右対象
                        Geometry3D.Vector.NormalLineUnit(ref objLine.FrameRD.Ps, ref objLine.FrameLD.Ps, ref objLine.FrameRU.Ps, ref P[0]);
                        //面左対象
                        Geometry3D.Vector.NormalLineUnit(ref objLine.FrameLD.Pe, ref objLine.FrameRD.Pe, ref objLine.FrameLU.Pe, ref P[1]);
                        // P[0] and P[1] are unit normals of planes through three frame corners at
                        // the start (Ps) and at the end (Pe), measured after flattening. When they
                        // already point along -X and +X within 0.001, the matrix is left as built.
                        if(!Geometry.zDLCAD.Comp.Dbl(P[0].X, -1d, 0.001) || !Geometry.zDLCAD.Comp.Dbl(P[1].X, 1d, 0.001))
                        {
                            // MeasureDeg stays 0 unless a normal with non-zero Z is found. The
                            // start normal is checked first, and the end normal only when the
                            // start one already points along -X. With 0, the rotation below turns
                            // by zero degrees.
                            double MeasureDeg = 0; //垂直方向につけるための角度
                            // 本来の法線ベクトルでX=-1 か X=1 のものはが存在しない
                            // Z=0 でないものを補正対象にする

                            //左面・右面の垂直ベクトルが-1,1ではない(面の垂直のベクトルX=-1,Y=1でない場合）場合は面の方向を補正する算出する
                            //もともと片方が垂直になっているものは計算しない
                            if (!Geometry.zDLCAD.Comp.Dbl(P[0].X, -1d, 0.001))
                            {
                                if (!Geometry.zDLCAD.Comp.Dbl(P[0].Z, 0d, 0.001))
                                {
                                    MeasureDeg = Geometry.Geometry3D.Angle.Point(ref P[0], Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1);
                                }
                            }
                            else if (!Geometry.zDLCAD.Comp.Dbl(P[1].Z, 0d, 0.001))
                            {
                                MeasureDeg = Geometry.Geometry3D.Angle.Point(ref P[1], Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1);
                            }
                            //補正面を90度単位の補正にした場合、補正不要として補正をしない
                            if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 90, 0.001)) return;
                            // Together with the 90 degree check above, an angle within 0.001 of
                            // 90, 180 or 270 ends the method with the matrix as it stands,
                            // skipping the pivot roll.
                            if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 180, 0.001)) return;
                            if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 270, 0.001)) return;

                            // The roll is made about the flattened core start point: move it to
                            // the origin, rotate about X by -MeasureDeg, then move back, so that
                            // point keeps its place. A MeasureDeg of 10 gives RotateX(-10).
                            robjMatrix.Move_Minus(ref objLine.Core.Ps);
                            //面を水平に戻す
                            robjMatrix.RotateX(-MeasureDeg);
                            robjMatrix.Move(ref objLine.Core.Ps);
                        }
                    }
                }
            }
        } // n Function

        /// <summary>
        //  指定された母材の平面化のマトリクスを取得(編集沿い)
        /// </summary>
        public static void Get_FlatMatrix_Material_Mid(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, zLNSFDLiner vobjSFDLiner)
        {
            //info
            robjMatrix = new Geometry.zDLAffine3D();
            // Flattens the same way as Get_FlatMatrix_Material, but uses core lines from
            // Get_Center_Straight_Mid and has no vblnPipeAuto switch. Columns and posts of H or
            // Hss shape therefore always get the correction. Arch members return at once with the
            // new matrix.
            rusrLPos = new Geometry.zDL_3DPoint();
            if (vobjMaterial.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
            { return; }
            // first
            int intNo = 0;
            // Part index 0 again selects the bar material used for the column check.
            zLNSFDLiner.Types.MaterialCoord objLine = new zLNSFDLiner.Types.MaterialCoord(vobjMaterial.Coord);
            //0:XY面角度の取得
            Geometry.zDL_3DLine objLineU, objLineD;
            //コアラインの取得
            Get_Center_Straight_Mid(vobjMaterial, vobjSFDLiner, out objLineU, out objLineD);
            double dblDEG;
            //ラインの角度
            dblDEG = Geometry.Geometry3D.Angle.Line(ref objLineU.Ps, ref objLineU.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
            double dblYDEG = Geometry.Geometry3D.Angle.PlaneXY_Z(ref objLineU.Ps, ref objLineU.Pe);
            // The top-edge reference is taken from the member frame, so the roll about X uses the
            // same edge as Get_FlatMatrix_Material.
            Geometry.zDL_3DLine roof_front_normal_line;
            roof_front_normal_line = new Geometry.zDL_3DLine();
            roof_front_normal_line.Ps =  objLine.FrameLU.Ps;
            roof_front_normal_line.Pe =  objLine.FrameRU.Ps ;

            robjMatrix.Reset();
            //すでにXYに沿っている場合、UP→LowへZ軸に向けて回転させる
            //あとで原点回転を行うため角度要素は廃棄する
            if (Geometry.zDLCAD.Comp.Dbl(objLineU.Ps.X, objLineU.Pe.X) && Geometry.zDLCAD.Comp.Dbl(objLineU.Ps.Y, objLineU.Pe.Y))
            {
                rusrLPos = objLineU.Ps;
                robjMatrix.Move_Minus(ref objLineU.Ps);
                //PlaneXY_0面に回転させる
                robjMatrix.RotateY(dblYDEG);
                //ラインの補正後再起動
                Geometry.zDL_3DLine ln;
                ln = new zDL_3DLine(objLineU);
                robjMatrix.ConvertDirect(ref ln);
                dblDEG = Geometry.Geometry3D.Angle.Line(ref ln.Ps, ref ln.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXY_0);
                robjMatrix.RotateZ(-dblDEG);
  
            }
            else
            {
                rusrLPos = objLineU.Ps;
                robjMatrix.Move_Minus(ref objLineU.Ps);
                //UP→LowへZ軸に向けて回転させる
                robjMatrix.RotateZ(-dblDEG);
                robjMatrix.RotateY(dblYDEG);
            }

            robjMatrix.ConvertDirect(ref roof_front_normal_line);
            //面の角度を取る
            double normal_angle = Geometry.Geometry3D.Angle.Line(ref roof_front_normal_line.Ps, ref roof_front_normal_line.Pe, Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1) ;
            robjMatrix.RotateX(-normal_angle);
            //柱部材の時に測定位置も含めて柱に対して垂直になるようにする
            if (vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Column || vobjMaterial.InpType == zLNSFDLiner.Enums.InpType.Post)
            {
                // The column correction here does not depend on any flag.
                SteelFrame.BarModel.BarTypes.Material material;
                vobjSFDLiner.Get_BzMaterial(vobjMaterial.Parts[intNo].BzMatID, out material);
                if (material.Shape == SteelFrame.BarModel.BarEnums.Shape.H || material.Shape == SteelFrame.BarModel.BarEnums.Shape.Hss)
                {
                    //ｚ軸に垂直に補正するために作った面が垂直（Z値が0)ではない場合は垂直になるように補正する
                    objLine.Transform_Affine3D(ref robjMatrix);
                    //(退避後)上辺と中心点と底辺
                    Geometry.zDL_3DPoint[] P = new Geometry.zDL_3DPoint[2];
                    //面左対象
                    Geometry3D.Vector.NormalLineUnit(ref objLine.FrameRD.Ps, ref objLine.FrameLD.Ps, ref objLine.FrameRU.Ps, ref P[0]);
                    //面右対象
                    Geometry3D.Vector.NormalLineUnit(ref objLine.FrameLD.Pe, ref objLine.FrameRD.Pe, ref objLine.FrameLU.Pe, ref P[1]);
                    // The X and Z tests here call Comp.Dbl without the 0.001 tolerance, while the
                    // 90, 180 and 270 checks below still pass 0.001.
                    if (!Geometry.zDLCAD.Comp.Dbl(P[0].X, -1d) || !Geometry.zDLCAD.Comp.Dbl(P[1].X, 1d))
                    {
                        double MeasureDeg = 0; //垂直方向につけるための角度

                        // 本来の法線ベクトルでX=-1 か X=1 のものはが存在しない
                        // Z=0 でないものを補正対象にする

                        //左面・右面の垂直ベクトルが-1,1ではない(面の垂直のベクトルX=-1,Y=1でない場合）場合は面の方向を補正する算出する
                        //もともと片方が垂直になっているものは計算しない
                        if (!Geometry.zDLCAD.Comp.Dbl(P[0].X, -1d))
                        {
                            if (!Geometry.zDLCAD.Comp.Dbl(P[0].Z, 0d))
                            {
                                MeasureDeg = Geometry.Geometry3D.Angle.Point(ref P[0], Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1);
                            }
                        }
                        else if (!Geometry.zDLCAD.Comp.Dbl(P[1].Z, 0d))
                        {
                            MeasureDeg = Geometry.Geometry3D.Angle.Point(ref P[1], Geometry.Geometry3D.enm.ConvPlane.PlaneXZ_1);
                        }
                        //補正面を90度単位の補正にした場合、補正不要として補正をしない
                        if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 90, 0.001)) return;
                        if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 180, 0.001)) return;
                        if (Geometry.zDLCAD.Comp.DEG(MeasureDeg, 270, 0.001)) return;

                        // This is the same pivot roll about the flattened core start point as in
                        // Get_FlatMatrix_Material.
                        robjMatrix.Move_Minus(ref objLine.Core.Ps);
                        //面を水平に戻す
                        robjMatrix.RotateX(-MeasureDeg);
                        robjMatrix.Move(ref objLine.Core.Ps);
                    }
                }
            }
        } // n Function


        //************************************
        public static void Get_FlatMatrix_Material(out Geometry.zDLAffine3D robjMatrix, out Geometry.zDL_3DPoint rusrLPos, ref zLNSFDLiner.Types.Material vobjMaterial, int vintPartsNo, zLNSFDLiner vobjSFDLiner)
        {
            // Forwards with vblnPipeAuto set to true to the overload that takes a part number.
            Get_FlatMatrix_Material(out robjMatrix, out rusrLPos, ref vobjMaterial, vintPartsNo, vobjSFDLiner, true);
        }
        //************************************
        #endregion
    } // Class
}
