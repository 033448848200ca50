/*
 * Reports whether the data file for a given data type is present in the SKBld folder under a base
 * path. It first builds the folder path and checks that the folder exists, then maps the DataType
 * to a fixed XML file name and checks for that file. It reads nothing inside the file. The method
 * is static and touches no instance state, so it can be called without any zLNSFDLiner object.
 */
using System.IO;

using SF;
using Geometry;
using LN;

namespace LN
{
    public partial class zLNSFDLiner
    {

        
    #region 共通

        /// <summary>
        /// vstrPath is joined to SKBld by plain string concatenation, so it must already end in a
        /// path separator. For example, Work\ gives Work\SKBld, while Work gives WorkSKBld.
        /// </summary>
        public static bool Check_ExistFile(string vstrPath, Enums.DataType venmType)
        {
            string strFolderPath;
            // AddFolderYen is applied to the combined path, and its result is later joined to the
            // file name with nothing added in between.
            strFolderPath = zDLFile.AddFolderYen(vstrPath + "SKBld");

            // A missing folder returns false for every data type before any file name is chosen.
            if (Directory.Exists(strFolderPath) != true)
            {
                return false;
            }

            string strFileName;
            // Starting from an empty name means any DataType without a case below keeps no name
            // and is reported as absent.
            strFileName = "";

            // Each case pairs one DataType with one file name. A new DataType needs a case here,
            // or this method always returns false for it.
            switch (venmType)
            {
                //伏図モジュール
                case Enums.DataType.Floor:
                    // Most names are SKBld, then the DataType name, then .Xml. Grid, for example,
                    // looks for SKBldGrid.Xml inside the folder.
                    strFileName = "SKBldFloor.Xml";
                    break;
                // FloorBase is given an empty name, so it yields false even when the folder
                // exists.
                case Enums.DataType.FloorBase:
                    strFileName = "";
                    break;
                case Enums.DataType.Street:
                    strFileName = "SKBldStreet.Xml";
                    break;
                case Enums.DataType.StreetBase:
                    strFileName = "SKBldStreetBase.Xml";
                    break;
                case Enums.DataType.Keyplan:
                    strFileName = "SKBldKeyplan.Xml";
                    break;
                case Enums.DataType.Grid:
                    strFileName = "SKBldGrid.Xml";
                    break;
                case Enums.DataType.HideKeyplan:
                    strFileName = "SKBldHideKeyplan.Xml";
                    break;
                case Enums.DataType.DimStreet:
                    strFileName = "SKBldDimStreet.Xml";
                    break;
                case Enums.DataType.Area:
                    strFileName = "SKBldArea.Xml";
                    break;
                case Enums.DataType.AreaData:
                    strFileName = "SKBldAreaData.Xml";
                    break;
                case Enums.DataType.Node:
                    strFileName = "SKBldNode.Xml";
                    break;
                case Enums.DataType.NodeData:
                    strFileName = "SKBldNodeData.Xml";
                    break;
                case Enums.DataType.Group:
                    strFileName = "SKBldGroup.Xml";
                    break;
                case Enums.DataType.Paint:
                    strFileName = "SKBldPaint.Xml";
                    break;
                case Enums.DataType.PaintData:
                    strFileName = "SKBldPaintData.Xml";
                    break;
                // Build and BuildData are separate files, as are Paint and PaintData, Node and
                // NodeData, and Area and AreaData. A true for one says nothing about its data
                // companion.
                case Enums.DataType.Build:
                    strFileName = "SKBldBuild.Xml";
                    break;
                case Enums.DataType.BuildData:
                    strFileName = "SKBldBuildData.Xml";
                    break;
                case Enums.DataType.Ship:
                    strFileName = "SKBldShip.Xml";
                    break;
                case Enums.DataType.ShipData:
                    strFileName = "SKBldShipData.Xml";
                    break;
                case Enums.DataType.Slope:
                    strFileName = "SKBldSlope.Xml";
                    break;
                case Enums.DataType.Setback:
                    strFileName = "SKBldSetback.Xml";
                    break;
                case Enums.DataType.ColorInfo:
                    strFileName = "SKBldColorInfo.Xml";
                    break;

                //ｼﾞｮｲﾝﾄﾓｼﾞｭｰﾙ
                case Enums.DataType.Material:
                    // Material and MaterialEdge are checked as two distinct files, each under its
                    // own name.
                    strFileName = "SKBldMaterial.Xml";
                    break;
                case Enums.DataType.MaterialEdge:
                    strFileName = "SKBldMaterialEdge.Xml";
                    break;
                case Enums.DataType.PairFiller:
                    strFileName = "SKBldPairFiller.Xml";
                    break;
                case Enums.DataType.RipSupport:
                    strFileName = "SKBldRipSupport.Xml";
                    break;
                case Enums.DataType.Core:
                    strFileName = "SKBldCore.Xml";
                    break;
                case Enums.DataType.RibStiffener:
                    // This name starts with SkBld with a lowercase k, unlike the rest. On a
                    // case-sensitive file system, only a file spelled exactly this way is found.
                    strFileName = "SkBldRibStiffener.Xml";
                    break;
                case Enums.DataType.AnchorBase:
                    strFileName = "SKBldAnchorBase.Xml";
                    break;
                case Enums.DataType.JointI:
                    strFileName = "SKBldJointI.Xml";
                    break;
                case Enums.DataType.JointT:
                    strFileName = "SKBldJointT.Xml";
                    break;
                case Enums.DataType.JointSup:
                    strFileName = "SKBldJointSup.Xml";
                    break;
                case Enums.DataType.JointLink:
                    strFileName = "SKBldJointLink.Xml";
                    break;
                case Enums.DataType.JointCombo:
                    strFileName = "SKBldJointCombo.Xml";
                    break;
                case Enums.DataType.Bolt:
                    strFileName = "SKBldBolt.Xml";
                    break;
                case Enums.DataType.BoltConnect:
                    strFileName = "SKBldBoltConnect.Xml";
                    break;

                //間仕切モジュール
                case Enums.DataType.Pair:
                    // These types follow the same naming pattern. SecSleevePLCombo, for instance,
                    // maps to SKBldSecSleevePLCombo.Xml.
                    strFileName = "SKBldPair.Xml";
                    break;
                case Enums.DataType.RoofFace:
                    strFileName = "SKBldRoofFace.Xml";
                    break;
                case Enums.DataType.RoofPanel:
                    strFileName = "SKBldRoofPanel.Xml";
                    break;
                case Enums.DataType.RoofPair:
                    strFileName = "SKBldRoofPair.Xml";
                    break;
                case Enums.DataType.WallFace:
                    strFileName = "SKBldWallFace.Xml";
                    break;
                case Enums.DataType.WallFaceSec:
                    strFileName = "SKBldWallFaceSec.Xml";
                    break;
                case Enums.DataType.WallWindow:
                    strFileName = "SKBldWallWindow.Xml";
                    break;
                case Enums.DataType.WallPanel:
                    strFileName = "SKBldWallPanel.Xml";
                    break;
                case Enums.DataType.WallPair:
                    strFileName = "SKBldWallPair.Xml";
                    break;
                case Enums.DataType.WallAnother:
                    strFileName = "SKBldWallAnother.Xml";
                    break;
                case Enums.DataType.SecSleeve:
                    strFileName = "SKBldSecSleeve.Xml";
                    break;
                case Enums.DataType.SecSleevePLCombo:
                    strFileName = "SKBldSecSleevePLCombo.Xml";
                    break;
                case Enums.DataType.SecDeckPlate:
                    strFileName = "SKBldSecDeckPlate.Xml";
                    break;
                case Enums.DataType.SecMaterial:
                    strFileName = "SKBldSecMaterial.Xml";
                    break;
                case Enums.DataType.SecDeckSubPL:
                    strFileName = "SKBldSecDeckSubPL.Xml";
                    break;
                case Enums.DataType.SecNetArea:
                    strFileName = "SKBldSecNetArea.Xml";
                    break;
                case Enums.DataType.SecTempPiece:
                    strFileName = "SKBldSecTempPiece.Xml";
                    break;
                case Enums.DataType.SecStud:
                    strFileName = "SKBldSecStud.Xml";
                    break;
                case Enums.DataType.SecPartsEx:
                    strFileName = "SKBldSecPartsEx.Xml";
                    break;
                case Enums.DataType.SecSRCBand:
                    strFileName = "SKBldSecSRCBand.Xml";
                    break;
                case Enums.DataType.SecWeatherboard:
                    strFileName = "SKBldSecWeatherboard.Xml";
                    break;
                case Enums.DataType.SecHole:
                    strFileName = "SKBldSecHole.Xml";
                    break;
                case Enums.DataType.SecHoleConnect:
                    strFileName = "SKBldSecHoleConnect.Xml";
                    break;

                //継手
                case Enums.DataType.JointName:
                    // Joint names get their own file, separate from the JointI, JointT and other
                    // joint files above.
                    strFileName = "SKBldJointName.Xml";
                    break;

                //RC関連
                case Enums.DataType.Product:
                    // These types are looked up in the same SKBld folder as every other group, so
                    // every file checked here lies directly in that folder.
                    strFileName = "SKBldProduct.Xml";
                    break;
                case Enums.DataType.ColGroup:
                    strFileName = "SKBldColGroup.Xml";
                    break;
                case Enums.DataType.PatShape:
                    strFileName = "SKBldPatShape.Xml";
                    break;
                case Enums.DataType.PartsShape:
                    strFileName = "SKBldPartsShape.Xml";
                    break;
                case Enums.DataType.MatCompile:
                    strFileName = "SKBldMatCompile.Xml";
                    break;
                case Enums.DataType.ProductName:
                    strFileName = "SKBldProductName.Xml";
                    break;
                case Enums.DataType.CoreName:
                    strFileName = "SKBldCoreName.Xml";
                    break;
                case Enums.DataType.PlanBraceCore:
                    strFileName = "SKBldPlanBraceCore.Xml";
                    break;
            }

            // An empty name here means FloorBase or an unlisted type, so false is returned without
            // another file system check.
            if (strFileName.Length == 0)
            {
                return false;
            }
            else
            {
                // File.Exists also returns false for an invalid path or one the caller cannot
                // access, so false does not prove the file is absent.
                return File.Exists(strFolderPath + strFileName);
            }
        }

    #endregion 共通
    }

}
