/*
 * Builds a 3D steel-frame drawing of a PartsEx assembly from master data, then hands out rotated
 * 2D drawing copies of it. Two paths fill the shared mobjF6x3D. The DataSet overloads turn every
 * Data entry into a plate through DataSetWork and SetF6Body. Draw_PartsEx turns entries into
 * PlateInfo and MaterialInfo items with MakePartsInfo and draws them with SetPartsInfo. Both paths
 * create a new Document3D and then call SetF6Header and SetF6Reset before adding geometry, because
 * the body drawing reads the layer IDs that SetF6Header stores in mobjHeaderRef. GetF6Data and
 * Draw_PartsEx reset the rotation, apply a view sequence and copy the result into a new
 * DrawingDocument, which is then closed with End.
 */
using System;
using System.Collections.Generic;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// Holds one 3D document at a time. Each DataSetWork or Draw_PartsEx call replaces mobjF6x3D
    /// and mobjHeaderRef, so a later GetF6Data call shows whichever of the two ran last.
    /// </summary>
    public class zLNDrawBzMst2_Parts
    {
        //////////////////////////////////////////////////////
        //      物件紐付け
        //////////////////////////////////////////////////////
        private MasterDataStore mobjBzMst2;


        //////////////////////////////////////////////////////
        //      変数
        //////////////////////////////////////////////////////
        public SteelFrame.Document3D mobjF6x3D;                   //F6Xデータ
        /// <summary>
        /// Replaced by SetF6Header on every build. Until then all three IDs are 0, so the layer IDs
        /// only mean something after a DataSet or Draw_PartsEx call.
        /// </summary>
        public F6HeaderRef  mobjHeaderRef = new F6HeaderRef();          //F6X ヘッダー情報


        //Parts F6 Header用　参照番号格納クラス
        public class F6HeaderRef
        {
            /// <summary>
            /// Each ID is the value returned by Real.Add when SetF6Header_Layer registers the
            /// layer. The body drawing passes these IDs in FHeader.LayerID to pick where lines go.
            /// </summary>
            public int OutLine;
            /// <summary>
            /// Layer used for plates whose Flag is Invalid, which is what a Dummy-kind entry
            /// becomes.
            /// </summary>
            public int DamyLine;
            /// <summary>
            /// Layer handed to DrawPlate_NoU_MinMax. SetF6Header sets its View to Drop.
            /// </summary>
            public int HiddenLine;

            public F6HeaderRef()
            {
                this.OutLine = 0;
                this.DamyLine = 0;
                this.HiddenLine = 0;
            }
        }


        //引数で与えられるデータの型情報集
        public class DrawTypes
        {
            
            //データ転送用クラス(とりあえず)
            public class SetData
            {
                /// <summary>
                /// Four drawing options carried as plain ints. A new instance is created and passed
                /// to SetF6Reset on each build.
                /// </summary>
                public int OpenView = 0;
                public int Color_Cad_Main = 0;
                public int Color_Cad_Sub = 0;
                public int Color_Cad_Etc = 0;

                /// <summary>
                /// Copies the values outward into the given object. The target must already exist,
                /// because every field is assigned on it.
                /// </summary>
                public void Copy(ref zLNDrawBzMst2_Parts.DrawTypes.SetData robjSetData)
                {
                    robjSetData.OpenView = this.OpenView;
                    robjSetData.Color_Cad_Main = this.Color_Cad_Main;
                    robjSetData.Color_Cad_Sub = this.Color_Cad_Sub;
                    robjSetData.Color_Cad_Etc = this.Color_Cad_Etc;
                }
            }

            ////////////////////////////////////////////////////
            //      引数用
            ////////////////////////////////////////////////////
            //資材データ情報
            public class MaterialInfo
            {
                /// <summary>
                /// Position of the source entry in the PartsEx Data list passed to MakePartsInfo,
                /// not the position in the returned list. Skipped entries make the two differ. It
                /// stays -1 when not set.
                /// </summary>
                public int DataIndex = -1;                          // PartsEx_Data配列のインデックス(あれば)
                /// <summary>
                /// Expected to hold three points. SetPartsInfo_GetAffine3D builds a transform only
                /// when the length is exactly 3.
                /// </summary>
                public Geometry.zDL_3DPoint[] Point;                // 位置・向き
                public zLNSFDLiner.Types.MaterialParts MaterialParts = new zLNSFDLiner.Types.MaterialParts();   // 部材
                public SteelFrame.BarModel.BarTypes.Material Material = new SteelFrame.BarModel.BarTypes.Material();       // 部品表
                /// <summary>
                /// Set by MakePartsInfo when either end of the material has both a nonzero slant F
                /// and a nonzero slant W.
                /// </summary>
                public bool SlantFW = false; // 斜設定されているか

                /// <summary>
                /// Leaves Point null. Such an instance cannot be passed to the copy constructor
                /// below, which reads Point.Length.
                /// </summary>
                public MaterialInfo()
                {
                }

                /// <summary>
                /// Used by SetPartsInfo so that the coordinate and hole edits go to a fresh
                /// MaterialInfo and not to the one in the source list. MaterialParts and Material
                /// are rebuilt through their own copy constructors, a new Point array is filled
                /// element by element, and vobjOther.Point must not be null.
                /// </summary>
                public MaterialInfo(zLNDrawBzMst2_Parts.DrawTypes.MaterialInfo vobjOther)
                {
                    DataIndex = vobjOther.DataIndex;
                    MaterialParts = new zLNSFDLiner.Types.MaterialParts(vobjOther.MaterialParts);
                    Material = new SteelFrame.BarModel.BarTypes.Material(vobjOther.Material);
                    Point = new Geometry.zDL_3DPoint[vobjOther.Point.Length];
                    for (int i = 0; i < this.Point.Length; i++)
                    {
                        this.Point[i] = vobjOther.Point[i];
                    }
                    this.SlantFW = vobjOther.SlantFW;
                }
            }

            //板情報
            public class PlateInfo
            {
                /// <summary>
                /// Same meaning as MaterialInfo.DataIndex. It is the index into the Data list that
                /// produced this plate.
                /// </summary>
                public int DataIndex = -1;                          // PartsEx_Data配列のインデックス(あれば)
                public zLNSFDLiner.Types.Plate Plate = new zLNSFDLiner.Types.Plate();
            }
        }



        /// <summary>
        /// mobjF6x3D is only assigned in DataSetWork and SetPartsInfo. Calling Dispose before
        /// either has run dereferences null.
        /// </summary>
        public void Dispose()
        {
            this.mobjF6x3D.Dispose();
        }

        //コンストラクタ
        public zLNDrawBzMst2_Parts(MasterDataStore vobjzLNBzMst2)
            : base()
        {
            // The store is kept for later lookups: GetData by PartsID in DataSetWork, and the
            // GetData_All calls in Draw_PartsEx.
            mobjBzMst2 = vobjzLNBzMst2;
        }


        //Partsデータを直接書き込む場合の関数  プレートのみ
        public void DataSet(MasterDataStore.Records.PartsEx vobjPartsEx)
        {
            // Fills one thickness per Data entry with -1. DataSetWork reads -1 as "take BzMat.WH
            // from the parts record", so every plate keeps its master thickness.
            List<double> colThick = new List<double>();
            for (int i = 0; i < vobjPartsEx.Data.Count; i++)
            {
                colThick.Add(-1); // -1で板厚は部品表の値を取るようにする
            }

            // Null figure and hole lists make DataSetWork use each part's own outline and holes.
            this.DataSetWork(vobjPartsEx, colThick, null, null);
        }

        //Partsデータを直接書き込む場合の関数  プレートのみ 板厚変更あり(板厚は全て同じ値とする)
        public void DataSet(MasterDataStore.Records.PartsEx vobjPartsEx, double vdblThick)
        {
            // One identical thickness for every entry. Passing -1 here also falls back to the
            // master thickness, because DataSetWork compares each value against -1.
            List<double> colThick = new List<double>();
            for (int i = 0; i < vobjPartsEx.Data.Count; i++)
            {
                colThick.Add(vdblThick);
            }

            // Shape and holes still come from the master parts records.
            this.DataSetWork(vobjPartsEx, colThick, null, null);
        }

        //Partsデータを直接書き込む場合の関数  プレートのみ 全板厚変更あり, 全板形状変更・穴変更あり
        public void DataSet(MasterDataStore.Records.PartsEx vobjPartsEx, double vdblThick, List<zLNSFDLiner.Types.Figure2D> voclFigure, List<MasterDataStore.Records.PartsEx_Hole> vcolHole)
        {
            // Same thickness list as the overload above, but with outline and holes overridden.
            List<double> colThick = new List<double>();
            for (int i = 0; i < vobjPartsEx.Data.Count; i++)
            {
                colThick.Add(vdblThick);
            }

            // The figure list and hole list replace those of every plate in the PartsEx, not just
            // one. With 3 Data entries, all three plates get the same outline and holes.
            this.DataSetWork(vobjPartsEx, colThick, voclFigure, vcolHole);
        }

        //Partsデータを直接書き込む場合の関数  プレートのみ
        public void DataSetWork(MasterDataStore.Records.PartsEx vobjPartsEx, List<double> vcolThick, List<zLNSFDLiner.Types.Figure2D> voclFigure, List<MasterDataStore.Records.PartsEx_Hole> vcolHole)
        {
            // Builds one Plate per Data entry in the same order. SetF6Body later uses the list
            // index as the unit name. vcolThick must have at least Data.Count entries, because it
            // is indexed by i.
            List<zLNSFDLiner.Types.Plate> colPlate = new List<zLNSFDLiner.Types.Plate>();

            for (int i = 0; i < vobjPartsEx.Data.Count; i++)
            {
                MasterDataStore.Records.PartsEx_Parts objParts;
                // Looks up the parts record by PartsID for the outline and default holes. The same
                // ID is looked up again below for thickness and basis.
                this.mobjBzMst2.GetData(vobjPartsEx.Data[i].PartsID, out objParts);

                zLNSFDLiner.Types.Plate objPlate = new zLNSFDLiner.Types.Plate();

                zLNSFDLiner.Types.PlateParts objPlateParts = new zLNSFDLiner.Types.PlateParts();     //プレートパーツ
                // With a null voclFigure each plate takes its own master outline. Otherwise the
                // external outline is used, and it replaces the master outline entirely instead of
                // adding to it.
                if (voclFigure == null)
                {
                    for (int j = 0; j < objParts.Figure.Count; j++)
                    {
                        // Each figure is rebuilt through the Figure2D copy constructor before it
                        // is added to this plate.
                        objPlateParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(objParts.Figure[j])); // 外形状
                    }
                }
                else
                {
                    for (int j = 0; j < voclFigure.Count; j++)
                    {
                        objPlateParts.Figure.Add(new zLNSFDLiner.Types.Figure2D(voclFigure[j])); // 外形状 (外部指定)
                    }
                }
                // An external hole list replaces the master list. When both are null the plate
                // gets no holes, because the loop below is skipped.
                List<MasterDataStore.Records.PartsEx_Hole> colHole = null;
                if (vcolHole == null)
                {
                    colHole = objParts.HoleInfo; //デフォルトの穴
                }
                else
                {
                    colHole = vcolHole; //外部指定の穴
                }

                if (colHole != null)
                {
                    foreach (MasterDataStore.Records.PartsEx_Hole objPartsHole in colHole)
                    {
                        zLNSFDLiner.Types.PlateHole objPlateHole = new zLNSFDLiner.Types.PlateHole();
                        // Diameter3 is the hole diameter taken onto the drawing plate. Circle
                        // holes need nothing more than this value and the position.
                        objPlateHole.Dia = objPartsHole.Diameter3;    //穴径
                        objPlateHole.Pos = objPartsHole.Pos;    //穴位置

                        //拡張形状
                        if (objPartsHole.Shape != MasterDataStore.Enums.PartsEx.HoleShape.Circle)
                        {
                            zLNSFDLiner.Types.PlateHole_Extra objPlateHoleExtra = new zLNSFDLiner.Types.PlateHole_Extra();
                            // Oval, Ellipse and Rectangle map one to one. Any other non-circle
                            // shape leaves Extra.Shape at its default while width, vector and
                            // corner R are still copied.
                            switch (objPartsHole.Shape)
                            {
                                case MasterDataStore.Enums.PartsEx.HoleShape.Oval: 
                                    objPlateHoleExtra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval;
                                    break;

                                case MasterDataStore.Enums.PartsEx.HoleShape.Ellipse:
                                    objPlateHoleExtra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse;
                                    break;

                                case MasterDataStore.Enums.PartsEx.HoleShape.Rectangle:
                                    objPlateHoleExtra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle;
                                    break;
                            }
                            objPlateHoleExtra.Width = objPartsHole.Width;        // 幅W （円はダミー）
                            objPlateHoleExtra.Vector = objPartsHole.Vector;      // 長穴方向・回転方向ベクトル
                            objPlateHoleExtra.CornerR = objPartsHole.CornerR;    // 角Ｒ
                            objPlateHole.Extra = objPlateHoleExtra;
                        }

                        objPlateParts.Hole.Add(objPlateHole);          // 穴(引数は二次元座標)
                    }
                }
                objPlate.Parts.Add(objPlateParts);

                MasterDataStore.Records.PartsEx_Parts objPartsEx_Parts;
                this.mobjBzMst2.GetData(vobjPartsEx.Data[i].PartsID, out objPartsEx_Parts);

                // -1 is the marker written by the first DataSet overload, and it selects the
                // master thickness BzMat.WH. Any other value, including 0, is used as given.
                if (vcolThick[i] == -1)
                {
                    objPlate.Thick = objPartsEx_Parts.BzMat.WH;     //材厚
                }
                else
                {
                    objPlate.Thick = vcolThick[i];     //外部指定の板厚が適用される
                }

                //空間内の配置
                objPlate.Parts[0].Pos3D[0] = new Geometry.zDL_3DPoint(vobjPartsEx.Data[i].Point[0]);
                // Each of the three placement points is rebuilt through the zDL_3DPoint copy
                // constructor. As far as this code shows, point 0 acts as the origin, point 1
                // fixes the in-plane direction and point 2 fixes the plane.
                objPlate.Parts[0].Pos3D[1] = new Geometry.zDL_3DPoint(vobjPartsEx.Data[i].Point[1]);
                objPlate.Parts[0].Pos3D[2] = new Geometry.zDL_3DPoint(vobjPartsEx.Data[i].Point[2]);

                // When the first two points compare equal, no direction can be derived from them.
                // The placement is replaced by a unit frame: origin (0,0,0), X toward (1,0,0), Y
                // toward (0,1,0). For example, Point[0] = Point[1] = (5,5,0) places the plate at
                // the world origin.
                if (Geometry.zDL_3DPoint.Comp(ref objPlate.Parts[0].Pos3D[0], ref objPlate.Parts[0].Pos3D[1]))
                {
                    objPlate.Parts[0].Pos3D[0].X = 0;
                    objPlate.Parts[0].Pos3D[0].Y = 0;
                    objPlate.Parts[0].Pos3D[0].Z = 0;

                    objPlate.Parts[0].Pos3D[1].X = 1;
                    objPlate.Parts[0].Pos3D[1].Y = 0;
                    objPlate.Parts[0].Pos3D[1].Z = 0;

                    objPlate.Parts[0].Pos3D[2].X = 0;
                    objPlate.Parts[0].Pos3D[2].Y = 1;
                    objPlate.Parts[0].Pos3D[2].Z = 0;
                }

                // Dummy entries are still drawn. The Invalid flag only moves them to the dummy
                // layer in SetF6Body.
                if (vobjPartsEx.Data[i].Kind == MasterDataStore.Enums.PartsEx.Kind.Dummy)
                {
                    objPlate.Flag = zLNSFDLiner.Enums.MaterialFlag.Invalid;
                }

                // Center, Bottom and Top are carried over as they are. Any other basis value falls
                // back to Bottom.
                switch (objPartsEx_Parts.PlateBasis)
                {
                    case zLNSFDLiner.Enums.PlateBasis.Center:
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Bottom:
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Top:
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
                        break;
                    default:
                        objPlate.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                        break;
                }
                colPlate.Add(objPlate);
            }

            // A new document is created on each call, so geometry from an earlier build is not
            // carried over.
            this.mobjF6x3D = new SteelFrame.Document3D();

            //ヘッダ情報を作成
            this.SetF6Header();

            //初期化
            DrawTypes.SetData ObjSetData = new DrawTypes.SetData();
            // SetF6Reset calls ResetData_3D on the new document once the header is in place and
            // before any plate is added.
            this.SetF6Reset(ref ObjSetData);
            // colPlate is passed by ref, but SetF6Body only reads it.
            this.SetF6Body(ref colPlate);
        }


        //図面Viewから視点番号を受けて、F6Data画像を返す
        public SteelFrame.DrawingDocument GetF6Data(int vintViewAsp)
        {
            // Requires a previous DataSet or Draw_PartsEx call. mobjF6x3D is null until one of
            // them has run.
            SteelFrame.DrawingDocument objF6;

            //視点設定
            switch (vintViewAsp)
            {
                //正面視
                case 0:
                    // Front view: an X rotation of 0 leaves the model as it is.
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(0, 0);
                    break;


                //敷鉄板
                case 1:
                    this.mobjF6x3D.ResetRotate();
                    // Floor-plate view: a single -90 degree turn about X.
                    this.mobjF6x3D.RotateX(-90, 0);
                    break;

                //上面視
                case 2:
                    this.mobjF6x3D.ResetRotate();
                    // Top view: a 180 degree turn about Z before the same -90 turn about X.
                    this.mobjF6x3D.RotateZ(180, 1);
                    this.mobjF6x3D.RotateX(-90, 0);
                    break;

                //側面左
                case 3:
                    this.mobjF6x3D.ResetRotate();
                    // The left and right side views differ only in the sign of the 90 degree Z
                    // turn, +90 for left and -90 for right.
                    this.mobjF6x3D.RotateZ(+90, 1);
                    this.mobjF6x3D.RotateX(-90, 0);
                    break;

                //側面右
                case 4:
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateZ(-90, 1);
                    this.mobjF6x3D.RotateX(-90, 0);
                    break;

                //斜視側面左
                case 5:
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(-90, 1);
                    // The oblique views all tip by -90 about X, turn about Y, then tilt by +15
                    // about X. The Y angle picks the corner: +30 front left, -30 front right, 150
                    // back left, -150 back right.
                    this.mobjF6x3D.RotateY(+30, 1);
                    this.mobjF6x3D.RotateX(+15, 0);
                    break;

                //斜視側面右
                case 6:
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(-90, 1);
                    this.mobjF6x3D.RotateY(-30, 1);
                    this.mobjF6x3D.RotateX(+15, 0);
                    break;

                // 斜視背面左
                case 7:
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(-90, 1);
                    this.mobjF6x3D.RotateY(150, 1);
                    this.mobjF6x3D.RotateX(+15, 0);
                    break;

                // 斜視背面右
                case 8:
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(-90, 1);
                    this.mobjF6x3D.RotateY(-150, 1);
                    this.mobjF6x3D.RotateX(+15, 0);
                    break;

                //裏面視
                case 9:
                    this.mobjF6x3D.ResetRotate();
                    // Back view: a half turn about X.
                    this.mobjF6x3D.RotateX(-180, 0);
                    break;

                //斜視
                default:
                    // Any index not listed, including negatives and values above 9, gives the same
                    // front-right oblique view as case 6.
                    this.mobjF6x3D.ResetRotate();
                    this.mobjF6x3D.RotateX(-90, 1);
                    this.mobjF6x3D.RotateY(-30, 1);
                    this.mobjF6x3D.RotateX(+15, 0);
                    break;
            }

            objF6 = new SteelFrame.DrawingDocument();
            // A new DrawingDocument is created per call and filled with the rotated 3D data in V6R
            // copy mode.
            this.mobjF6x3D.Copy(ref objF6, SteelFrame.DrawingDocument.DocumentEnums.CopyMode.V6R);
            // The copy is ended right away, because this output only serves as a view image and
            // nothing more is added to it.
            objF6.Real.End();     //View画像表示用は即ここで終了処理
            return objF6;
        }


        //ヘッダー情報
        private void SetF6Header()
        {
            // Three line styles, one text style and three layers are registered in a fixed order.
            // The returned IDs are kept in mobjHeaderRef for the body drawing.
            int intLStyleOutLine;
            int intLStyleHiddenLine;

            //LStyle生成
            SteelFrame.DrawingDocument.DocumentTypes.LStyle objLStyleOutLine = new SteelFrame.DrawingDocument.DocumentTypes.LStyle();
            // Solid width-1 style, used by the outline layer and the hidden layer.
            objLStyleOutLine.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Solid;
            objLStyleOutLine.Width = 1;
            intLStyleOutLine = this.mobjF6x3D.Real.Add(ref objLStyleOutLine); //LStyle登録

            SteelFrame.DrawingDocument.DocumentTypes.LStyle objLStyleDamyLine = new SteelFrame.DrawingDocument.DocumentTypes.LStyle();
            objLStyleDamyLine.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Dash2;
            objLStyleDamyLine.Width = 1;
            this.mobjF6x3D.Real.Add(ref objLStyleDamyLine); //LStyle登録

            SteelFrame.DrawingDocument.DocumentTypes.LStyle objLStyleHiddenLine = new SteelFrame.DrawingDocument.DocumentTypes.LStyle();
            // Phantom width-1 style, used by the dummy layer.
            objLStyleHiddenLine.Kind = SteelFrame.DrawingDocument.DocumentEnums.LineKind.Phantom;
            objLStyleHiddenLine.Width = 1;
            intLStyleHiddenLine = this.mobjF6x3D.Real.Add(ref objLStyleHiddenLine); //LStyle登録

            //TStyle生成
            SteelFrame.DrawingDocument.DocumentTypes.TStyle objTStyle = new SteelFrame.DrawingDocument.DocumentTypes.TStyle();
            // Text style with unit size and zero pitch, font taken from the language resource.
            objTStyle.Font = zR4Language.Res.MSゴシック_ID6323;
            objTStyle.Name = "XYZ";
            objTStyle.Size.Height = 1;
            objTStyle.Size.Pitch = 0;
            objTStyle.Size.Width = 1;
            this.mobjF6x3D.Real.Add(ref objTStyle);        //TStyle登録

            //CPallet,Layer生成
            this.mobjHeaderRef = new F6HeaderRef();
            // All three layers use the standard color. Each call adds its own palette entry and
            // then its own layer.
            this.mobjHeaderRef.OutLine = this.SetF6Header_Layer(zR4Language.Res.外形_ID7726, SteelFrame.zSFViewPara.Color.Standard, intLStyleOutLine, ref mobjF6x3D);

            this.mobjHeaderRef.DamyLine = this.SetF6Header_Layer(zR4Language.Res.ダミー_ID14022, SteelFrame.zSFViewPara.Color.Standard, intLStyleHiddenLine, ref mobjF6x3D);
            this.mobjHeaderRef.HiddenLine = this.SetF6Header_Layer(zR4Language.Res.非表示_ID187, SteelFrame.zSFViewPara.Color.Standard, intLStyleOutLine, ref mobjF6x3D);

            //非表示レイヤは非表示にしておく
            SteelFrame.DrawingDocument.DocumentTypes.Layer objF6LayerWork;
            // The layer is read back by ID, its View is set to Drop and it is written back. If Get
            // returns false, the layer keeps its default view.
            if (this.mobjF6x3D.Real.Get(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.GetMenu, this.mobjHeaderRef.HiddenLine, out objF6LayerWork) == true)
            {
                objF6LayerWork.View = SteelFrame.DrawingDocument.DocumentEnums.LayerView.Drop;
                this.mobjF6x3D.Real.Edit(SteelFrame.DrawingDocument.DocumentEnums.GetArgType.GetMenu, this.mobjHeaderRef.HiddenLine, ref objF6LayerWork);
            }
        }

        //引数で受けた色のレイヤを作成
        private int SetF6Header_Layer(string vstrLayerName, System.Drawing.Color vobjColor, int vintLStyle, ref SteelFrame.Document3D robjF6)
        {
            //CPallet生成
            SteelFrame.DrawingDocument.DocumentTypes.CPallet objCPallet = new SteelFrame.DrawingDocument.DocumentTypes.CPallet();
            // The palette entry is registered first, because the layer refers to it through
            // CPalletID.
            objCPallet.Color = vobjColor;
            int intCpalletID = robjF6.Real.Add(ref objCPallet);

            //Layer生成
            SteelFrame.DrawingDocument.DocumentTypes.Layer objLayer = new SteelFrame.DrawingDocument.DocumentTypes.Layer();
            objLayer.Name = vstrLayerName;
            objLayer.CPalletID = intCpalletID;
            objLayer.LStyleID = vintLStyle;
            // The returned ID is the layer ID. SetF6Header stores it in mobjHeaderRef.
            return robjF6.Real.Add(ref objLayer);
        }


        //リセット情報
        private void SetF6Reset(ref DrawTypes.SetData robjinfoData)
        {
            // Resets the 3D data of the current document. Both build paths call this right after
            // SetF6Header.
            this.mobjF6x3D.ResetData_3D();
        }


        //ボディー情報
        private void SetF6Body(ref List<zLNSFDLiner.Types.Plate> vcolMaterial)
        {
            //ヘッダーを作成
            SteelFrame.DrawingDocument.DocumentTypes.FHeader objF6FaceHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
            // The initial LayerID is overwritten inside the loop for every plate, since each plate
            // picks a layer by its flag.
            objF6FaceHeader.LayerID = this.mobjHeaderRef.OutLine;

            var loopTo = vcolMaterial.Count - 1;
            for (int i = 0; i <= loopTo; i++)
            {
                // Invalid plates, which come from Dummy entries, go to the dummy layer and all
                // others to the outline layer. The same header object is reused, so this has to be
                // set anew for each plate.
                if (vcolMaterial[i].Flag == zLNSFDLiner.Enums.MaterialFlag.Invalid)
                {
                    objF6FaceHeader.LayerID = this.mobjHeaderRef.DamyLine;
                }
                else
                {
                    objF6FaceHeader.LayerID = this.mobjHeaderRef.OutLine;
                }

                // 各部品を登録
                mobjF6x3D.UnitStart();

                var loopTo1 = vcolMaterial[i].Parts.Count - 1;
                for (int j = 0; j <= loopTo1; j++)
                {
                    double dblR = 0;
                    // dblR is set from the first part's figure list. It becomes 20 only when that
                    // list holds exactly one figure and the figure is a circle or an arc, and
                    // stays 0 otherwise.
                    if (vcolMaterial[i].Parts[0].Figure.Count == 1)
                    {
                        // 図形が単体の場合は、 Rを円弧で丸める
                        if (vcolMaterial[i].Parts[0].Figure[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle || vcolMaterial[i].Parts[0].Figure[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                        {
                            dblR = 20;
                        }
                    }

                    // 板表面線 はすべてポリラインを使うようにする
                    SteelFrame.Document3D.typ3D.Polyline3D objPoline;
                    zLNMatDetail3D.Definitions.PosGroup3D objSide;
                    zLNMatDetail3D.Definitions.PosGroup3D objBack;
                    // Gets the front-face (Side) and back-face (Back) line groups of part j,
                    // offset by dblR.
                    zLNMatDetail3D.MakePlateNo3D(vcolMaterial[i], j, dblR, out objSide, out objBack, 0);

                    // For a round plate with matching face groups, each pair of front and back
                    // segments is closed into a 5-point polyline: side start, back start, back
                    // end, side end and side start again. Any other case goes to SetPlateData3D.
                    if (dblR != 0 && objSide.PartData.Count == objBack.PartData.Count)
                    {
                        int k;
                        for (k = 0; k < objSide.PartData.Count; k++)
                        {
                            objPoline = new SteelFrame.Document3D.typ3D.Polyline3D();

                            // The cast assumes every PartData entry of a rounded plate holds a
                            // zDL_3DLine.
                            Geometry.zDL_3DLine LineSide = (Geometry.zDL_3DLine)objSide.PartData[k].Data;
                            Geometry.zDL_3DLine LineBack = (Geometry.zDL_3DLine)objBack.PartData[k].Data;
                            objPoline.Pos.Add(LineSide.Ps);
                            objPoline.Pos.Add(LineBack.Ps);
                            objPoline.Pos.Add(LineBack.Pe);
                            objPoline.Pos.Add(LineSide.Pe);
                            objPoline.Pos.Add(LineSide.Ps);

                            mobjF6x3D.Add(ref objF6FaceHeader, ref objPoline);
                        }
                    }
                    else
                    {
                        zLNMatDetail3D.SetPlateData3D(objSide, objBack, ref objF6FaceHeader, ref this.mobjF6x3D);
                    }
                }

                // 穴
                List<zLNMatDetail3D.Definitions.PosGroup3D> SideArray;
                List<zLNMatDetail3D.Definitions.PosGroup3D> BackArray;
                // Hole groups for the whole plate, with 20 passed as the same value used for
                // rounded plates. SideArray and BackArray are read pairwise by index.
                zLNMatDetail3D.MakePlateHoleNo3D_List(vcolMaterial[i], 0, 20, out SideArray, out BackArray, 1);

                for (int j = 0; j < SideArray.Count; j++)
                {
                    // BackArray[j] is read for every index of SideArray, so the back list must be
                    // at least as long as the side list.
                    zLNMatDetail3D.SetPlateData3D(SideArray[j], BackArray[j], ref objF6FaceHeader, ref this.mobjF6x3D);
                }

                //ユニット名は通し番号とする
                this.mobjF6x3D.UnitEnd(i.ToString(), i);
            }
        }


        //デフォルトレイヤ設定変更関数
        public void Draw_PartsEx(MasterDataStore.Records.PartsEx vobjPartsEx, ref SteelFrame.DrawingDocument robjF6x)
        {
            // All parts and material records are loaded once, and MakePartsInfo searches these
            // lists for each entry instead of looking up by ID.
            List<MasterDataStore.Records.PartsEx_Parts> colParts;
            this.mobjBzMst2.GetData_All_PartsEx_Parts(out colParts);
            List<MasterDataStore.Records.PartsEx_Material2> colPartsMaterial2;
            this.mobjBzMst2.GetData_All_PartsEx_Material2(out colPartsMaterial2);

            List<object> colPartsInfo = MakePartsInfo(vobjPartsEx.Data, colParts, colPartsMaterial2);
            // Passed to SetPartsInfo as an empty list.
            List<int> colList_ColorPos = new List<int>(); // 着色箇所配列

            // Rebuilds mobjF6x3D, replacing any document made earlier by DataSet or a previous
            // call.
            this.SetPartsInfo(colPartsInfo, colList_ColorPos, false); // F6の生成

            // The caller's reference is replaced by a new document, so anything passed in is not
            // drawn on.
            robjF6x = new SteelFrame.DrawingDocument();

            // When the record carries its own view angles they are applied in list order after a
            // reset. Only the last call passes 0 as the method byte, and all earlier ones pass 1.
            if (vobjPartsEx.BasicViewAngle.Count >= 1)
            {
                this.mobjF6x3D.ResetRotate();
                for (int i = 0; i < vobjPartsEx.BasicViewAngle.Count; i++)
                {
                    byte byteRotateMethod;
                    if (i == vobjPartsEx.BasicViewAngle.Count - 1)
                    {
                        byteRotateMethod = 0;
                    }
                    else
                    {
                        byteRotateMethod = 1;
                    }

                    // Entries whose Dimension is not X, Y or Z are skipped, but they still count
                    // toward finding the last index. If such an entry is last, no rotation call
                    // receives 0.
                    switch (vobjPartsEx.BasicViewAngle[i].Dimension)
                    {
                        case MasterDataStore.Enums.PartsEx.XYZ.X:
                            this.mobjF6x3D.RotateX(vobjPartsEx.BasicViewAngle[i].Angle, byteRotateMethod);
                            break;
                        case MasterDataStore.Enums.PartsEx.XYZ.Y:
                            this.mobjF6x3D.RotateY(vobjPartsEx.BasicViewAngle[i].Angle, byteRotateMethod);
                            break;
                        case MasterDataStore.Enums.PartsEx.XYZ.Z:
                            this.mobjF6x3D.RotateZ(vobjPartsEx.BasicViewAngle[i].Angle, byteRotateMethod);
                            break;
                    }
                }

                this.mobjF6x3D.Copy(ref robjF6x, SteelFrame.DrawingDocument.DocumentEnums.CopyMode.V6R);
            }
            else
            {
                // Without stored angles the default view matches GetF6Data case 5: -90 about X,
                // +30 about Y, then +15 about X.
                this.mobjF6x3D.ResetRotate();
                this.mobjF6x3D.RotateX(-90, 1); //時計回りが+
                this.mobjF6x3D.RotateY(30, 1);  //時計回りが+
                this.mobjF6x3D.RotateX(15, 0); //時計回りが+

                this.mobjF6x3D.Copy(ref robjF6x, SteelFrame.DrawingDocument.DocumentEnums.CopyMode.V6R);
            }

            // The output is closed here, so the caller receives a finished document.
            robjF6x.Real.End();
        }


        //PartsExDataから描画用データを生成
        public static List<object> MakePartsInfo(List<MasterDataStore.Records.PartsEx_Data> vcolPartsEx_Data, List<MasterDataStore.Records.PartsEx_Parts> vcolParts, List<MasterDataStore.Records.PartsEx_Material2> vcolPartsMaterial2)
        {
            // Returns a mixed list of PlateInfo and MaterialInfo objects, so callers test each
            // item's type. Entries of any other PartsType, and entries with no matching record,
            // are left out of the list.
            List<object> colRet = new List<object>();

            for (int datPos = 0; datPos < vcolPartsEx_Data.Count; datPos++)
            {
                MasterDataStore.Records.PartsEx_Data objDataParts = vcolPartsEx_Data[datPos];

                switch (objDataParts.PartsType)
                {

                    case MasterDataStore.Enums.PartsEx.PartsType.Plate:
                        {
                            zLNSFDLiner.Types.Plate objTargetPlateParts;
                            // A plate whose PartsID matches no parts record is skipped, and later
                            // items shift forward. DataIndex still keeps the original position.
                            if (!MakePartsInfo_PartsInfoGetPlate(objDataParts, vcolParts, out objTargetPlateParts))
                            {
                                continue;
                            }

                            DrawTypes.PlateInfo objParts = new DrawTypes.PlateInfo();
                            objParts.DataIndex = datPos;
                            objParts.Plate = objTargetPlateParts;
                            colRet.Add(objParts);
                            break;
                        }

                    case MasterDataStore.Enums.PartsEx.PartsType.Material:
                        {
                            // Linear search. Only the first material record with a matching
                            // RecordId is used, because of the break below. If none matches,
                            // nothing is added for this entry.
                            for (int i = 0; i < vcolPartsMaterial2.Count; i++)
                            {
                                MasterDataStore.Records.PartsEx_Material2 _mat = vcolPartsMaterial2[i];

                                if (_mat.RecordId == objDataParts.PartsID)
                                {
                                    DrawTypes.MaterialInfo info = new DrawTypes.MaterialInfo();
                                    info.DataIndex = datPos;
                                    // The drawing parts are built from the material record by the
                                    // store's Make_MaterialParts, and the bar material from its
                                    // BaseMaterial.
                                    info.MaterialParts = MasterDataStore.Make_MaterialParts(_mat);
                                    info.Material = new SteelFrame.BarModel.BarTypes.Material(_mat.BaseMaterial);
                                    info.Point = new Geometry.zDL_3DPoint[objDataParts.Point.Length];
                                    for (int j = 0; j < info.Point.Length; j++)
                                    {
                                        info.Point[j] = objDataParts.Point[j];
                                    }

                                    // && binds tighter than ||, so this reads (start F and start W
                                    // both nonzero) or (end F and end W both nonzero). Example:
                                    // StartF 5, StartW 0, EndF 3, EndW 2 gives true through the
                                    // end pair. StartF 5, StartW 0, EndF 0, EndW 2 gives false.
                                    if (_mat.SlantStartF != 0 && _mat.SlantStartW != 0 || _mat.SlantEndF != 0 && _mat.SlantEndW != 0)
                                    {
                                        info.SlantFW = true;
                                    }

                                    colRet.Add(info);
                                    break;
                                }
                            }

                            break;
                        }
                }
            }

            return colRet;
        }


        //PartsExDataに対応する zLNSFDLiner.Types.Plate のデータを返却する
        private static bool MakePartsInfo_PartsInfoGetPlate(MasterDataStore.Records.PartsEx_Data obyDataParts, List<MasterDataStore.Records.PartsEx_Parts> vcolParts, out zLNSFDLiner.Types.Plate robyPlateParts)
        {
            // On failure the out value is null and false is returned, so the caller must check the
            // result before using the plate.
            robyPlateParts = null;

            MasterDataStore.Records.PartsEx_Parts objTargetParts = null; //PartsExデータに一致するPartsExオブジェクトの格納用

            //PartsExデータに一致するPartsExオブジェクトを探す
            foreach (MasterDataStore.Records.PartsEx_Parts objParts in vcolParts)
            {
                if (objParts.RecordId == obyDataParts.PartsID)
                {
                    objTargetParts = objParts;
                    break;
                }
            }

            //部材データがなければ
            if (objTargetParts == null)
            {
                return false; //アサインが見つからなかった
            }

            robyPlateParts = new zLNSFDLiner.Types.Plate();
            // Thickness always comes from the master record here. There is no override as in
            // DataSetWork.
            robyPlateParts.Thick = objTargetParts.BzMat.WH; //材厚

            {
                zLNSFDLiner.Types.PlateParts objPlateParts = new zLNSFDLiner.Types.PlateParts(); //プレートパーツ
                // Assigns the record's own Figure list object rather than copying each figure as
                // DataSetWork does, so the plate and the record share that list.
                objPlateParts.Figure = objTargetParts.Figure; // 外形状

                //穴の標準クラスへの置き換え
                foreach (MasterDataStore.Records.PartsEx_Hole objPartsHole in objTargetParts.HoleInfo ?? new List<MasterDataStore.Records.PartsEx_Hole>())
                {
                    zLNSFDLiner.Types.PlateHole objPlateHole = new zLNSFDLiner.Types.PlateHole();
                    objPlateHole.Pos = objPartsHole.Pos;    //穴位置
                    objPlateHole.Dia = objPartsHole.Diameter3;    //穴径

                    //拡張形状
                    if (objPartsHole.Shape != MasterDataStore.Enums.PartsEx.HoleShape.Circle)
                    {
                        // Only non-circular holes get an Extra. Oval, Ellipse and Rectangle map
                        // one to one, and other shapes keep the default Extra.Shape while the size
                        // fields are copied.
                        objPlateHole.Extra = new zLNSFDLiner.Types.PlateHole_Extra();
                        switch (objPartsHole.Shape)
                        {
                            case MasterDataStore.Enums.PartsEx.HoleShape.Oval:
                                objPlateHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Oval;
                                break;
                            case MasterDataStore.Enums.PartsEx.HoleShape.Ellipse:
                                objPlateHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Ellipse;
                                break;
                            case MasterDataStore.Enums.PartsEx.HoleShape.Rectangle:
                                objPlateHole.Extra.Shape = zLNSFDLiner.Enums.PlateHole_ExtraShape.Rectangle;
                                break;
                        }
                        objPlateHole.Extra.Width = objPartsHole.Width;        // 幅W （円はダミー）
                        objPlateHole.Extra.Vector = objPartsHole.Vector;      // 長穴方向・回転方向ベクトル
                        objPlateHole.Extra.CornerR = objPartsHole.CornerR;    // 角Ｒ
                    }

                    objPlateParts.Hole.Add(objPlateHole);          // 穴(引数は二次元座標)
                }

                //空間内の配置
                objPlateParts.Pos3D = obyDataParts.Point;

                // When the first two points are equal, the placement falls back to the unit frame:
                // origin (0,0,0), X toward (1,0,0), Y toward (0,1,0).
                if (Geometry.zDL_3DPoint.Comp(ref objPlateParts.Pos3D[0], ref objPlateParts.Pos3D[1]))
                {
                    objPlateParts.Pos3D[0].X = 0;
                    objPlateParts.Pos3D[0].Y = 0;
                    objPlateParts.Pos3D[0].Z = 0;
                    objPlateParts.Pos3D[1].X = 1;
                    objPlateParts.Pos3D[1].Y = 0;
                    objPlateParts.Pos3D[1].Z = 0;
                    objPlateParts.Pos3D[2].X = 0;
                    objPlateParts.Pos3D[2].Y = 1;
                    objPlateParts.Pos3D[2].Z = 0;
                }

                robyPlateParts.Parts.Add(objPlateParts);

                //ダミー属性の変換
                if (obyDataParts.Kind == MasterDataStore.Enums.PartsEx.Kind.Dummy)
                {
                    robyPlateParts.Flag = zLNSFDLiner.Enums.MaterialFlag.Invalid;
                }

                // Only Center, Bottom and Top are copied. Any other value leaves the Plate's own
                // default basis, unlike DataSetWork, which falls back to Bottom.
                switch (objTargetParts.PlateBasis)
                {
                    case zLNSFDLiner.Enums.PlateBasis.Center:
                        robyPlateParts.Basis = zLNSFDLiner.Enums.PlateBasis.Center;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Bottom:
                        robyPlateParts.Basis = zLNSFDLiner.Enums.PlateBasis.Bottom;
                        break;
                    case zLNSFDLiner.Enums.PlateBasis.Top:
                        robyPlateParts.Basis = zLNSFDLiner.Enums.PlateBasis.Top;
                        break;
                }
                return true;
            }
        }


        //板・部材の描画データを作成する
        private void SetPartsInfo(List<object> vobjSource, List<int> vcolList_ColorPos, bool vblnFigureOnlyView = false)
        {
            // Same build order as DataSetWork: new document, header and layer IDs, reset, then one
            // drawing step per item in list order.
            this.mobjF6x3D = new SteelFrame.Document3D();

            //ヘッダ情報を作成
            this.SetF6Header();

            //初期化
            DrawTypes.SetData SetData = new DrawTypes.SetData();
            this.SetF6Reset(ref SetData);

            //ボディー情報
            var loopTo = vobjSource.Count - 1;
            for (int j = 0; j <= loopTo; j++)
            {
                object objItem = vobjSource[j];

                // Items are told apart by runtime type. Objects that are neither PlateInfo nor
                // MaterialInfo are passed over without drawing anything.
                if (objItem is DrawTypes.PlateInfo)
                {
                    DrawTypes.PlateInfo plateInfo = (DrawTypes.PlateInfo)objItem; // 板
                    zLNSFDLiner.Types.Plate ParentObj = plateInfo.Plate;
                    SteelFrame.DrawingDocument.DocumentTypes.FHeader objF6FaceHeader = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();

                    // Invalid plates go to the dummy layer and others to the outline layer. Each
                    // plate gets its own FHeader.
                    if (ParentObj.Flag == zLNSFDLiner.Enums.MaterialFlag.Invalid)
                    {
                        objF6FaceHeader.LayerID = mobjHeaderRef.DamyLine;
                    }
                    else
                    {
                        objF6FaceHeader.LayerID = mobjHeaderRef.OutLine;
                    }

                    // 各部品を登録
                    mobjF6x3D.UnitStart();

                    List<SteelFrame.Document3D.typ3D.Polyline3D> colHiddenLine;
                    // Draws into the document with the hidden layer's ID before the face lines are
                    // added.
                    zLNMatDetail3D.DrawPlate_NoU_MinMax(ParentObj, mobjHeaderRef.HiddenLine, ref mobjF6x3D, out colHiddenLine);

                    var loopTo1 = ParentObj.Parts.Count - 1;
                    for (int i = 0; i <= loopTo1; i++)
                    {
                        double dblR = 0;
                        // Unlike SetF6Body, the rounding test here uses each part's own figure
                        // list. A part made of a single circle or arc gets dblR 20.
                        if (ParentObj.Parts[i].Figure.Count == 1)
                        {
                            // 図形が単体の場合は、 Rを円弧で丸める
                            if (ParentObj.Parts[i].Figure[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Circle || ParentObj.Parts[i].Figure[0].Kind == zLNSFDLiner.Enums.Figure2DKind.Arc)
                            {
                                dblR = 20;
                            }
                        }

                        // 板表面線 はすべてポリラインを使うようにする
                        SteelFrame.Document3D.typ3D.Polyline3D objPoline;
                        zLNMatDetail3D.Definitions.PosGroup3D objSide;
                        zLNMatDetail3D.Definitions.PosGroup3D objBack;
                        zLNMatDetail3D.MakePlateNo3D(ParentObj, i, dblR, out objSide, out objBack, 0);
                        // Round parts with matching front and back groups become closed 5-point
                        // polylines joining each pair of segments. Everything else is drawn by
                        // SetPlateData3D.
                        if (dblR != 0 && objSide.PartData.Count == objBack.PartData.Count)
                        {
                            int k;
                            var loopTo2 = objSide.PartData.Count - 1;
                            for (k = 0; k <= loopTo2; k++)
                            {
                                Geometry.zDL_3DLine LineSide = (Geometry.zDL_3DLine)objSide.PartData[k].Data;
                                Geometry.zDL_3DLine LineBack = (Geometry.zDL_3DLine)objBack.PartData[k].Data;
                                objPoline = new SteelFrame.Document3D.typ3D.Polyline3D();
                                objPoline.Pos.Add(LineSide.Ps);
                                objPoline.Pos.Add(LineBack.Ps);
                                objPoline.Pos.Add(LineBack.Pe);
                                objPoline.Pos.Add(LineSide.Pe);
                                objPoline.Pos.Add(LineSide.Ps);
                                mobjF6x3D.Add(ref objF6FaceHeader, ref objPoline);
                            }
                        }
                        else
                        {
                            zLNMatDetail3D.SetPlateData3D(objSide, objBack, ref objF6FaceHeader, ref this.mobjF6x3D);
                        }
                    }


                    // 穴
                    List<zLNMatDetail3D.Definitions.PosGroup3D> SideArray;
                    List<zLNMatDetail3D.Definitions.PosGroup3D> BackArray;
                    // Hole outlines for the whole plate. SideArray and BackArray are paired by
                    // index, so BackArray needs at least as many groups as SideArray.
                    zLNMatDetail3D.MakePlateHoleNo3D_List(ParentObj, 0, 20, out SideArray, out BackArray, 1);

                    // 円は簡易ポリラインで描く
                    var TempLoopTo = SideArray.Count - 1;
                    for (int i = 0; i <= TempLoopTo; i++)
                    {
                        var TempLoopTo1 = SideArray[i].PartData.Count - 1;
                        for (int k = 0; k <= TempLoopTo1; k++)
                        {
                            // Each Circle3D entry in both faces is marked Linearized before
                            // drawing, so the circles are drawn as polylines.
                            if (SideArray[i].PartData[k].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Circle3D)
                            {
                                SideArray[i].PartData[k].Linearized = true;
                            }
                        }
                        var TempLoopTo2 = BackArray[i].PartData.Count - 1;
                        for (int k = 0; k <= TempLoopTo2; k++)
                        {
                            if (BackArray[i].PartData[k].DataType == SteelFrame.DrawingDocument.DocumentEnums.DataType.Circle3D)
                            {
                                BackArray[i].PartData[k].Linearized = true;
                            }
                        }
                        zLNMatDetail3D.SetPlateData3D(SideArray[i], BackArray[i], ref objF6FaceHeader, ref this.mobjF6x3D);
                    }

                    // Unit name and number are the item's index in the source list, plates and
                    // materials counted together. A plate at position 2 is named "2" even if item
                    // 1 was a material.
                    this.mobjF6x3D.UnitEnd(j.ToString(), j);
                }
                else if (objItem is DrawTypes.MaterialInfo)
                {
                    // 部材
                    DrawTypes.MaterialInfo matInfo = (DrawTypes.MaterialInfo)objItem;
                    // Edits below go through setInfo, built from matInfo by the copy constructor,
                    // and not through the item in the source list.
                    var setInfo = new DrawTypes.MaterialInfo(matInfo);

                    //部材を座標系で調整
                    Geometry.zDLAffine3D objAffine3D;
                    // Runs only when Point holds exactly three points. Otherwise the material
                    // coordinates are used as stored.
                    if (SetPartsInfo_GetAffine3D(matInfo.Point, out objAffine3D))
                    {
                        // The transform maps the three placement points into a local frame. Its
                        // inverse is what is applied to the material's coordinate points and
                        // holes.
                        objAffine3D.CreateInverseMatrix();
                        zLNSFDLiner.Types.MaterialCoord objMatCoord = (zLNSFDLiner.Types.MaterialCoord)setInfo.MaterialParts.Coord;
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.Center);
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.Core);
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.FrameLU);
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.FrameRU);
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.FrameLD);
                        objAffine3D.ConvertDirectInverse(ref objMatCoord.FrameRD);
                        // Directions cannot simply be run through a transform that includes a
                        // move. Each direction is therefore turned into a point offset from the
                        // hole position, both points are converted, and the direction is taken
                        // again from the converted pair.
                        for (int i = 0; i < setInfo.MaterialParts.Hole.Count; i++)
                        {
                            zLNSFDLiner.Types.MaterialHole objHole = setInfo.MaterialParts.Hole[i];
                            Geometry.zDL_3DPoint org = objHole.Pos;
                            Geometry.zDL_3DPoint V = objHole.Vector;
                            // The slot direction starts at Zero when the hole has no slot. It is
                            // still converted but only written back when SlotInfo exists.
                            Geometry.zDL_3DPoint Vslot = Geometry.zDL_3DPoint.Zero;
                            if (objHole.SlotInfo != null)
                            {
                                Vslot = objHole.SlotInfo.Vector;
                            }
                            V.X = V.X + org.X;
                            V.Y = V.Y + org.Y;
                            V.Z = V.Z + org.Z;
                            Vslot.X = Vslot.X + org.X;
                            Vslot.Y = Vslot.Y + org.Y;
                            Vslot.Z = Vslot.Z + org.Z;
                            objAffine3D.ConvertDirectInverse(ref objHole.Pos);
                            objAffine3D.ConvertDirectInverse(ref V);
                            objAffine3D.ConvertDirectInverse(ref Vslot);
                            Geometry.zDL_3DPoint zL3D = default(Geometry.zDL_3DPoint);
                            // Vector.Line turns the converted position and the converted offset
                            // point back into a direction, which replaces the hole's vector.
                            Geometry.Geometry3D.Vector.Line(ref objHole.Pos, ref V, ref zL3D);
                            objHole.Vector = zL3D;

                            if (objHole.SlotInfo != null)
                            {
                                Geometry.zDL_3DPoint zLSlot = default(Geometry.zDL_3DPoint);
                                Geometry.Geometry3D.Vector.Line(ref objHole.Pos, ref Vslot, ref zLSlot);
                                objHole.SlotInfo.Vector = zLSlot;
                            }
                        }
                    }


                    // Perspective depth for the material drawing. It is 30 by default, and 5 for
                    // the NoneLipC and NoneCrow shapes.
                    double dblPerspective = 30;
                    if (setInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NoneLipC ||
                       setInfo.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.NoneCrow)
                    {
                        dblPerspective = 5;
                    }


                    //数値表示用を出さないものとする
                    zLNMatDetail3D.DrawMatDetail_Straight(setInfo.MaterialParts, ref setInfo.Material, mobjHeaderRef.OutLine, true, j.ToString(), j, dblPerspective, ref mobjF6x3D, 0);


                    List<zLNMatDetail3D.Definitions.PosGroup3D> SideArray;
                    List<zLNMatDetail3D.Definitions.PosGroup3D> BackArray;
                    // Hole outlines for the material, with 15 passed where plate holes use 20.
                    zLNMatDetail3D.MakeMaterialHole3D_List(setInfo.MaterialParts, setInfo.Material, 15, out SideArray, out BackArray);

                    SteelFrame.DrawingDocument.DocumentTypes.FHeader ObjF6FaceHeader3D_HoleBzHead = new SteelFrame.DrawingDocument.DocumentTypes.FHeader();
                    ObjF6FaceHeader3D_HoleBzHead.LayerID = mobjHeaderRef.OutLine; //表層と同じレイヤに描く
                    var loopTo3 = SideArray.Count - 1;
                    for (int i = 0; i <= loopTo3; i++)
                    {
                        zLNMatDetail3D.Definitions.PosGroup3D objSide = SideArray[i];
                        zLNMatDetail3D.Definitions.PosGroup3D objBack = BackArray[i];
                        // A hole pair is drawn only when both faces hold the same number of parts.
                        // Unequal pairs are skipped without notice.
                        if (objSide.PartData.Count == objBack.PartData.Count)
                        {
                            zLNMatDetail3D.SetPlateData3D(objSide, objBack, 0, ref ObjF6FaceHeader3D_HoleBzHead, ref this.mobjF6x3D);
                        }
                    }
                }
            }

            //画像F6のため、視点を真正面に戻しておく
            mobjF6x3D.RotateX(0, 0);
        }


        //頂点からアフィン変換の変換行列で変換する座標系データを作る
        private static bool SetPartsInfo_GetAffine3D(Geometry.zDL_3DPoint[] vobypoint, out Geometry.zDLAffine3D robjAffine3D)
        {
            // A new transform is handed back even on failure, so the out value is never null.
            // Callers must check the result before using it.
            robjAffine3D = new Geometry.zDLAffine3D();

            // Exactly three points are needed: origin, direction point and plane point.
            if (vobypoint.Length != 3)
            {
                //頂点の数が変であれば
                return false;
            }

            // Works on copies, so the caller's Point array stays unchanged.
            Geometry.zDL_3DPoint[] objPoint = new Geometry.zDL_3DPoint[3];

            objPoint[0] = new Geometry.zDL_3DPoint(vobypoint[0]);
            objPoint[1] = new Geometry.zDL_3DPoint(vobypoint[1]);
            objPoint[2] = new Geometry.zDL_3DPoint(vobypoint[2]);

            //１頂点がゼロになるように移動した
            robjAffine3D.Move_Minus(ref objPoint[0]);

            for (int i = 0; i < objPoint.Length; i++)
            {
                robjAffine3D.ConvertDirect(ref objPoint[i]);
            }

            // 2点目をX方向に合わせるように回転
            double dblAngle1 = Geometry.Geometry3D.Angle.Line(ref objPoint[0], ref objPoint[1], Geometry.Geometry3D.enm.ConvPlane.zX);
            // Each step adds its rotation to robjAffine3D, then applies only that single rotation
            // to the working points through a separate work transform. Re-applying robjAffine3D
            // would repeat the move and the earlier turns. A step is skipped when Comp.DEG finds
            // its angle equal to 0.
            if (Geometry.zDLCAD.Comp.DEG(dblAngle1, 0) == false)
            {
                robjAffine3D.RotateZ(-dblAngle1);

                Geometry.zDLAffine3D objAffine3D_Work = new Geometry.zDLAffine3D();
                objAffine3D_Work.RotateZ(-dblAngle1);

                for (int i = 0; i < objPoint.Length; i++)
                {
                    objAffine3D_Work.ConvertDirect(ref objPoint[i]);
                }
            }


            // 2点目をX軸上になるようにY方向に回転
            double dblAngle2 = Geometry.Geometry3D.Angle.Line(ref objPoint[0], ref objPoint[1], Geometry.Geometry3D.enm.ConvPlane.zY);
            // Second step: a Y rotation by the angle measured in the zY plane brings point 1 onto
            // the X axis.
            if (Geometry.zDLCAD.Comp.DEG(dblAngle2, 0) == false)
            {
                robjAffine3D.RotateY(dblAngle2);

                Geometry.zDLAffine3D objAffine3D_Work = new Geometry.zDLAffine3D();
                objAffine3D_Work.RotateY(dblAngle2);

                for (int i = 0; i < objPoint.Length; i++)
                {
                    objAffine3D_Work.ConvertDirect(ref objPoint[i]);
                }
            }


            // 平面上の1点をXY平面上になるように回転
            double dblAngle3 = Geometry.Geometry3D.Angle.Line(ref objPoint[0], ref objPoint[2], Geometry.Geometry3D.enm.ConvPlane.zXY);

            if (Geometry.zDLCAD.Comp.DEG(dblAngle3, 0) == false)
            {
                robjAffine3D.RotateX(-dblAngle3);

                Geometry.zDLAffine3D objAffine3D_Work = new Geometry.zDLAffine3D();
                objAffine3D_Work.RotateX(-dblAngle3);

                for (int i = 0; i < objPoint.Length; i++)
                {
                    objAffine3D_Work.ConvertDirect(ref objPoint[i]);
                }
            }

            // true means robjAffine3D holds the move followed by up to three rotations.
            return true;
        }
    }
}
