/*
 * Loads a building model from the SKBld subfolder of a data folder by handing each known XML file
 * that exists to its own reader method. Each file is read either as a parallel task or directly,
 * one after another in listing order. Every reader takes its path as an object so it can be passed
 * as task state, opens an XmlReader, expects a Root element and fills member fields or
 * collections. On any failure a reader sets the shared mblnFileReadErr flag instead of throwing.
 * FileRead waits for all tasks, clears the model if the flag is set, calls End whenever the folder
 * exists, and returns the inverse of the flag.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using System.Threading.Tasks;

using Geometry;
using SF;
using Ionic.Zip;

namespace LN
{
	/// <summary>
	/// zLNSFDLinerクラスファイル読み込みデータ部分　非同期
	/// </summary>
	public partial class zLNSFDLiner
	{
		/// <summary>
		/// フォルダから全てのデータを読み込む
		/// </summary>
		/// <param name="vstrPath">データフォルダ</param>
		public virtual bool FileRead(string vstrPath, bool vblnTask = true)
		{
				//パス
				string strPath = zDLFile.AddFolderYen(vstrPath + "SKBld");
				
				//存在チェック
				if (!System.IO.Directory.Exists(strPath)) return false;

                //ファイル読み込みエラー判定
                mblnFileReadErr = false;

#region <変数>
				//Task配列
				List<Task> colTask = new List<Task>();
#endregion
				//---
#region <非同期タスク>
                //zLNSFDLinerクラスからファイル読み込み部分
#region <SKBuildStatus.Xml>
				string strFilePath_BuildStatus = strPath + "SKBuildStatus.Xml";
                // A missing file is not an error. Its block is skipped, its reader never runs, and
                // the fields it would fill keep whatever values they had before this call. Only an
                // exception inside a reader sets mblnFileReadErr.
                if (System.IO.File.Exists(strFilePath_BuildStatus))
				{
                    // vblnTask picks the mode for every file at once. True starts one task per
                    // existing file, so all of them may be reading at the same time. False reads
                    // them on the calling thread, one after another, in the order the blocks
                    // appear below.
                    if (vblnTask)
                    {
                        // StartNew with an Action<object> and a state argument hands the path to
                        // the task as its state. That is why each reader's parameter is object and
                        // is turned back into a string with ToString. Nothing here orders the
                        // tasks against each other, so no reader may rely on another file having
                        // been read first.
                        Task objTask = Task.Factory.StartNew(msubRead_BuildStatus, strFilePath_BuildStatus);
                        // The task is kept so the wait loop at the end can block on it. A task
                        // that was started but not added here would let FileRead call End and
                        // return before that file had finished loading.
                        colTask.Add(objTask);
                    }
                    else
                    {
                        // In the synchronous path this reader finishes before the next File.Exists
                        // check runs. A later file's reader can therefore see what this one filled
                        // in, which the task path does not guarantee.
                        msubRead_BuildStatus(strFilePath_BuildStatus);
                    }
				}
#endregion
#region <SKBldFloor.Xml>
				// Each file name is appended to strPath by plain string concatenation, with no
				// Path.Combine, as for every file below.
				string strFilePath_Floor = strPath + "SKBldFloor.Xml";
                if (System.IO.File.Exists(strFilePath_Floor))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Floor, strFilePath_Floor);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Floor(strFilePath_Floor);
                    }
				}
#endregion
#region <SKBldStreetBase.Xml>
				string strFilePath_StreetBase = strPath + "SKBldStreetBase.Xml";
                // File.Exists returns false instead of throwing when it cannot check a path, for
                // example without read permission. Such a file is skipped exactly like a missing
                // one and does not count as a read error.
                if (System.IO.File.Exists(strFilePath_StreetBase))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_StreetBase, strFilePath_StreetBase);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_StreetBase(strFilePath_StreetBase);
                    }
				}
#endregion
#region <SKBldStreet.Xml>
				// SKBldStreetBase and SKBldStreet get separate tasks that may overlap or finish in
				// either order. Only the synchronous path is sure to read the base file first.
				string strFilePath_Street = strPath + "SKBldStreet.Xml";
                if (System.IO.File.Exists(strFilePath_Street))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Street, strFilePath_Street);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Street(strFilePath_Street);
                    }
				}
#endregion
#region <SKBldKeyplan.Xml>
				// The keyplan and the hidden keyplan are read by independent readers. Neither
				// waits for the other in task mode.
				string strFilePath_Keyplan = strPath + "SKBldKeyplan.Xml";
                if (System.IO.File.Exists(strFilePath_Keyplan))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Keyplan, strFilePath_Keyplan);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Keyplan(strFilePath_Keyplan);
                    }
				}
#endregion
#region <SKBldGrid.Xml>
				string strFilePath_Grid = strPath + "SKBldGrid.Xml";
                if (System.IO.File.Exists(strFilePath_Grid))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Grid, strFilePath_Grid);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Grid(strFilePath_Grid);
                    }
				}
#endregion
#region <SKBldHideKeyplan.Xml>
				// The hidden keyplan block comes after the grid, so with vblnTask false the grid
				// is already loaded when this reader starts. With vblnTask true that order does
				// not hold.
				string strFilePath_HideKeyplan = strPath + "SKBldHideKeyplan.Xml";
                if (System.IO.File.Exists(strFilePath_HideKeyplan))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_HideKeyplan, strFilePath_HideKeyplan);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_HideKeyplan(strFilePath_HideKeyplan);
                    }
				}
#endregion
#region <SKBldDimStreet.Xml>
				string strFilePath_DimStreet = strPath + "SKBldDimStreet.Xml";
                if (System.IO.File.Exists(strFilePath_DimStreet))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_DimStreet, strFilePath_DimStreet);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_DimStreet(strFilePath_DimStreet);
                    }
				}
#endregion
#region <SKBldArea.Xml>
				// SKBldArea and SKBldAreaData are two separate files with two readers. In task
				// mode the data reader may even finish before the area reader has started.
				string strFilePath_Area = strPath + "SKBldArea.Xml";
                if (System.IO.File.Exists(strFilePath_Area))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Area, strFilePath_Area);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Area(strFilePath_Area);
                    }
				}
#endregion
#region <SKBldAreaData.Xml>
				string strFilePath_AreaData = strPath + "SKBldAreaData.Xml";
                if (System.IO.File.Exists(strFilePath_AreaData))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_AreaData, strFilePath_AreaData);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_AreaData(strFilePath_AreaData);
                    }
				}
#endregion
#region <SKBldNode.Xml>
				// Node and node data follow the same split as area and area data: two files, two
				// readers, no ordering between them in task mode.
				string strFilePath_Node = strPath + "SKBldNode.Xml";
                if (System.IO.File.Exists(strFilePath_Node))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Node, strFilePath_Node);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Node(strFilePath_Node);
                    }
				}
#endregion
#region <SKBldNodeDate.Xml>
				// The file opened is SKBldNodeData.Xml. The region label above spells it
				// differently, but only this string decides which file is read.
				string strFilePath_NodeData = strPath + "SKBldNodeData.Xml";
                if (System.IO.File.Exists(strFilePath_NodeData))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_NodeData, strFilePath_NodeData);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_NodeData(strFilePath_NodeData);
                    }
				}
#endregion
				//zLNStructureクラスからファイル読み込み部分
#region <SKBldGroup.Xml>
				string strFilePath_Group = strPath + "SKBldGroup.Xml";
                // The structure readers below use the same task list and the same mblnFileReadErr
                // flag as the blocks above. A failure in any one of them also leads to the whole
                // model being cleared.
                if (System.IO.File.Exists(strFilePath_Group))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Group, strFilePath_Group);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Group(strFilePath_Group);
                    }
				}
#endregion
#region <SKBldPaint.Xml>
				// Paint and its data file are independent tasks. Any link between the two must not
				// assume that SKBldPaint.Xml was read first.
				string strFilePath_Paint = strPath + "SKBldPaint.Xml";
                if (System.IO.File.Exists(strFilePath_Paint))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Paint, strFilePath_Paint);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Paint(strFilePath_Paint);
                    }
				}
#endregion
#region <SKBldPaintData.Xml>
				// With vblnTask false this runs strictly after msubRead_Paint, because its block
				// comes later in the listing.
				string strFilePath_PaintData = strPath + "SKBldPaintData.Xml";
                if (System.IO.File.Exists(strFilePath_PaintData))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_PaintData, strFilePath_PaintData);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_PaintData(strFilePath_PaintData);
                    }
				}
#endregion
#region <SKBldBuild.Xml>
				// Build and build data, like the other main-and-data pairs, get one task each.
				string strFilePath_Build = strPath + "SKBldBuild.Xml";
                if (System.IO.File.Exists(strFilePath_Build))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Build, strFilePath_Build);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Build(strFilePath_Build);
                    }
				}
#endregion
#region <SKBldBuildData.Xml>
				// The build data reader may finish before the build reader when tasks are used.
				string strFilePath_BuildData = strPath + "SKBldBuildData.Xml";
                if (System.IO.File.Exists(strFilePath_BuildData))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_BuildData, strFilePath_BuildData);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_BuildData(strFilePath_BuildData);
                    }
				}
#endregion
#region <SKBldShip.Xml>
				// The ship and ship data files follow the same two-reader pattern.
				string strFilePath_Ship = strPath + "SKBldShip.Xml";
                if (System.IO.File.Exists(strFilePath_Ship))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Ship, strFilePath_Ship);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Ship(strFilePath_Ship);
                    }
				}
#endregion
#region <SKBldShipData.Xml>
				// Like the other data files, this one is simply skipped when absent, even if
				// SKBldShip.Xml exists.
				string strFilePath_ShipData = strPath + "SKBldShipData.Xml";
                if (System.IO.File.Exists(strFilePath_ShipData))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_ShipData, strFilePath_ShipData);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_ShipData(strFilePath_ShipData);
                    }
				}
#endregion
#region <SKBldSlope.Xml>
				string strFilePath_Slope = strPath + "SKBldSlope.Xml";
                if (System.IO.File.Exists(strFilePath_Slope))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Slope, strFilePath_Slope);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Slope(strFilePath_Slope);
                    }
				}
#endregion
#region <SKBldSetback.Xml>
				string strFilePath_Setback = strPath + "SKBldSetback.Xml";
                if (System.IO.File.Exists(strFilePath_Setback))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Setback, strFilePath_Setback);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Setback(strFilePath_Setback);
                    }
				}
#endregion
#region <SKBldColorInfo.Xml>
				string strFilePath_ColorInfo = strPath + "SKBldColorInfo.Xml";
                if (System.IO.File.Exists(strFilePath_ColorInfo))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_ColorInfo, strFilePath_ColorInfo);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_ColorInfo(strFilePath_ColorInfo);
                    }
				}
#endregion
#region <SKBldMaterial.Xml>
				// Material and material edge are read into separate targets by separate readers.
				// Their order is only fixed in the synchronous path.
				string strFilePath_Material = strPath + "SKBldMaterial.Xml";
                if (System.IO.File.Exists(strFilePath_Material))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Material, strFilePath_Material);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Material(strFilePath_Material);
                    }
				}
#endregion
#region <SKBldMaterialEdge.Xml>
				// A missing edge file leaves the edge data as it was before FileRead was called.
				// Nothing here resets it.
				string strFilePath_MaterialEdge = strPath + "SKBldMaterialEdge.Xml";
                if (System.IO.File.Exists(strFilePath_MaterialEdge))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_MaterialEdge, strFilePath_MaterialEdge);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_MaterialEdge(strFilePath_MaterialEdge);
                    }
				}
#endregion
#region <SKBldPairFiller.Xml>
				// The pair filler has its own reader, separate from the pair, roof pair and wall
				// pair files further down.
				string strFilePath_PairFiller = strPath + "SKBldPairFiller.Xml";
                if (System.IO.File.Exists(strFilePath_PairFiller))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_PairFiller, strFilePath_PairFiller);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_PairFiller(strFilePath_PairFiller);
                    }
				}
#endregion
#region <SKBldRipSupport.Xml>
				string strFilePath_RipSupport = strPath + "SKBldRipSupport.Xml";
                if (System.IO.File.Exists(strFilePath_RipSupport))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_RipSupport, strFilePath_RipSupport);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_RipSupport(strFilePath_RipSupport);
                    }
				}
#endregion
#region <SKBldCore.Xml>
				// Core and core name are read by separate readers, with no order between them in
				// task mode.
				string strFilePath_Core = strPath + "SKBldCore.Xml";
                if (System.IO.File.Exists(strFilePath_Core))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Core, strFilePath_Core);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Core(strFilePath_Core);
                    }
				}
#endregion
#region <SkBldRibStiffener.Xml>
				// This name is matched with a lowercase k, as spelled here. On a case-sensitive
				// file system the file has to carry exactly this spelling to be found.
				string strFilePath_RibStiffener = strPath + "SkBldRibStiffener.Xml";
                if (System.IO.File.Exists(strFilePath_RibStiffener))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_RibStiffener, strFilePath_RibStiffener);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_RibStiffener(strFilePath_RibStiffener);
                    }
				}
#endregion
#region <SKBldAnchorBase.Xml>
				string strFilePath_AnchorBase = strPath + "SKBldAnchorBase.Xml";
                if (System.IO.File.Exists(strFilePath_AnchorBase))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_AnchorBase, strFilePath_AnchorBase);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_AnchorBase(strFilePath_AnchorBase);
                    }
				}
#endregion
#region <SKBldJointI.Xml>
				// The five joint files from here to SKBldJointCombo each get their own reader and
				// task, and none of them waits for another.
				string strFilePath_JointI = strPath + "SKBldJointI.Xml";
                if (System.IO.File.Exists(strFilePath_JointI))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointI, strFilePath_JointI);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointI(strFilePath_JointI);
                    }
				}
#endregion
#region <SKBldJointT.Xml>
				string strFilePath_JointT = strPath + "SKBldJointT.Xml";
                if (System.IO.File.Exists(strFilePath_JointT))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointT, strFilePath_JointT);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointT(strFilePath_JointT);
                    }
				}
#endregion
#region <SKBldJointSup.Xml>
				string strFilePath_JointSup = strPath + "SKBldJointSup.Xml";
                if (System.IO.File.Exists(strFilePath_JointSup))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointSup, strFilePath_JointSup);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointSup(strFilePath_JointSup);
                    }
				}
#endregion
#region <SKBldJointLink.Xml>
				string strFilePath_JointLink = strPath + "SKBldJointLink.Xml";
                if (System.IO.File.Exists(strFilePath_JointLink))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointLink, strFilePath_JointLink);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointLink(strFilePath_JointLink);
                    }
				}
#endregion
#region <SKBldJointCombo.Xml>
				string strFilePath_JointCombo = strPath + "SKBldJointCombo.Xml";
                if (System.IO.File.Exists(strFilePath_JointCombo))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointCombo, strFilePath_JointCombo);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointCombo(strFilePath_JointCombo);
                    }
				}
#endregion
#region <SKBldPair.Xml>
				// The pair file is read independently of the pair filler, roof pair and wall pair
				// files.
				string strFilePath_Pair = strPath + "SKBldPair.Xml";
                if (System.IO.File.Exists(strFilePath_Pair))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Pair, strFilePath_Pair);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Pair(strFilePath_Pair);
                    }
				}
#endregion
#region <SKBldRoofFace.Xml>
				// The roof face, roof panel and roof pair files are three independent readers.
				string strFilePath_RoofFace = strPath + "SKBldRoofFace.Xml";
                if (System.IO.File.Exists(strFilePath_RoofFace))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_RoofFace, strFilePath_RoofFace);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_RoofFace(strFilePath_RoofFace);
                    }
				}
#endregion
#region <SKBldRoofPanel.Xml>
				string strFilePath_RoofPanel = strPath + "SKBldRoofPanel.Xml";
                if (System.IO.File.Exists(strFilePath_RoofPanel))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_RoofPanel, strFilePath_RoofPanel);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_RoofPanel(strFilePath_RoofPanel);
                    }
				}
#endregion
#region <SKBldRoofPair.Xml>
				string strFilePath_RoofPair = strPath + "SKBldRoofPair.Xml";
                if (System.IO.File.Exists(strFilePath_RoofPair))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_RoofPair, strFilePath_RoofPair);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_RoofPair(strFilePath_RoofPair);
                    }
				}
#endregion
#region <SKBldWallFace.Xml>
				// The wall files from here to SKBldWallPair are read by six separate readers. In
				// task mode they may run at the same time.
				string strFilePath_WallFace = strPath + "SKBldWallFace.Xml";
                if (System.IO.File.Exists(strFilePath_WallFace))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallFace, strFilePath_WallFace);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallFace(strFilePath_WallFace);
                    }
				}
#endregion
#region <SKBldWallFaceSec.Xml>
				string strFilePath_WallFaceSec = strPath + "SKBldWallFaceSec.Xml";
                if (System.IO.File.Exists(strFilePath_WallFaceSec))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallFaceSec, strFilePath_WallFaceSec);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallFaceSec(strFilePath_WallFaceSec);
                    }
				}
#endregion
#region <SKBldWallWindow.Xml>
				string strFilePath_WallWindow = strPath + "SKBldWallWindow.Xml";
                if (System.IO.File.Exists(strFilePath_WallWindow))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallWindow, strFilePath_WallWindow);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallWindow(strFilePath_WallWindow);
                    }
				}
#endregion
#region <SKBldWallAnother.Xml>
				string strFilePath_WallAnother = strPath + "SKBldWallAnother.Xml";
                if (System.IO.File.Exists(strFilePath_WallAnother))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallAnother, strFilePath_WallAnother);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallAnother(strFilePath_WallAnother);
                    }
				}
#endregion
#region <SKBldWallPanel.Xml>
				string strFilePath_WallPanel = strPath + "SKBldWallPanel.Xml";
                if (System.IO.File.Exists(strFilePath_WallPanel))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallPanel, strFilePath_WallPanel);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallPanel(strFilePath_WallPanel);
                    }
				}
#endregion
#region <SKBldWallPair.Xml>
				string strFilePath_WallPair = strPath + "SKBldWallPair.Xml";
                if (System.IO.File.Exists(strFilePath_WallPair))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_WallPair, strFilePath_WallPair);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_WallPair(strFilePath_WallPair);
                    }
				}
#endregion
#region <SKBldSecKanzashi.Xml>
				// The section files start here. They follow the same exists-then-dispatch pattern
				// as every block before them.
				string strFilePath_SecKanzashi = strPath + "SKBldSecKanzashi.Xml";
                if (System.IO.File.Exists(strFilePath_SecKanzashi))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecKanzashi, strFilePath_SecKanzashi);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecKanzashi(strFilePath_SecKanzashi);
                    }
				}
#endregion
#region <SKBldSecSleeve.Xml>
				string strFilePath_SecSleeve = strPath + "SKBldSecSleeve.Xml";
                if (System.IO.File.Exists(strFilePath_SecSleeve))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecSleeve, strFilePath_SecSleeve);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecSleeve(strFilePath_SecSleeve);
                    }
				}
#endregion
#region <SKBldSecSleevePLCombo.Xml>
				// Same pattern as the other section files: skipped when absent, otherwise read by
				// its own reader.
				string strFilePath_SecSleevePLCombo = strPath + "SKBldSecSleevePLCombo.Xml";
				if (System.IO.File.Exists(strFilePath_SecSleevePLCombo))
				{
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecSleevePLCombo, strFilePath_SecSleevePLCombo);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecSleevePLCombo(strFilePath_SecSleevePLCombo);
                    }
				}
#endregion
#region <SKBldSecDeckPlate.Xml>
				string strFilePath_SecDeckPlate = strPath + "SKBldSecDeckPlate.Xml";
                if (System.IO.File.Exists(strFilePath_SecDeckPlate))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecDeckPlate, strFilePath_SecDeckPlate);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecDeckPlate(strFilePath_SecDeckPlate);
                    }
				}
#endregion
#region <SKBldSecMaterial.Xml>
				string strFilePath_SecMaterial = strPath + "SKBldSecMaterial.Xml";
                if (System.IO.File.Exists(strFilePath_SecMaterial))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecMaterial, strFilePath_SecMaterial);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecMaterial(strFilePath_SecMaterial);
                    }
				}
#endregion
#region <SKBldSecDeckSubPL.Xml>
				string strFilePath_SecDeckSubPL = strPath + "SKBldSecDeckSubPL.Xml";
                if (System.IO.File.Exists(strFilePath_SecDeckSubPL))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecDeckSubPL, strFilePath_SecDeckSubPL);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecDeckSubPL(strFilePath_SecDeckSubPL);
                    }
				}
#endregion
#region <SKBldSecNetArea>
				string strFilePath_SecNetArea = strPath + "SKBldSecNetArea.Xml";
                if (System.IO.File.Exists(strFilePath_SecNetArea))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecNetArea, strFilePath_SecNetArea);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecNetArea(strFilePath_SecNetArea);
                    }
				}
#endregion
#region <SKBldSecTempPiece.Xml>
				string strFilePath_SecTempPiece = strPath + "SKBldSecTempPiece.Xml";
                if (System.IO.File.Exists(strFilePath_SecTempPiece))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecTempPiece, strFilePath_SecTempPiece);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecTempPiece(strFilePath_SecTempPiece);
                    }
				}
#endregion
#region <SKBldSecStud.Xml>
				string strFilePath_SecStud = strPath + "SKBldSecStud.Xml";
                if (System.IO.File.Exists(strFilePath_SecStud))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecStud, strFilePath_SecStud);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecStud(strFilePath_SecStud);
                    }
				}
#endregion
#region <SKBldSecPartsEx.Xml>
				string strFilePath_SecPartsEx = strPath + "SKBldSecPartsEx.Xml";
                if (System.IO.File.Exists(strFilePath_SecPartsEx))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecPartsEx, strFilePath_SecPartsEx);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecPartsEx(strFilePath_SecPartsEx);
                    }
				}
#endregion
#region <SKBldSecSRCBand.Xml>
				string strFilePath_SecSRCBand = strPath + "SKBldSecSRCBand.Xml";
                if (System.IO.File.Exists(strFilePath_SecSRCBand))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecSRCBand, strFilePath_SecSRCBand);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecSRCBand(strFilePath_SecSRCBand);
                    }
				}
#endregion
#region <SKBldSecWeatherboard.Xml>
				string strFilePath_SecWeatherboard = strPath + "SKBldSecWeatherboard.Xml";
                if (System.IO.File.Exists(strFilePath_SecWeatherboard))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecWeatherboard, strFilePath_SecWeatherboard);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecWeatherboard(strFilePath_SecWeatherboard);
                    }
				}
#endregion
#region <SKBldSecHole.Xml>
				string strFilePath_SecHole = strPath + "SKBldSecHole.Xml";
                if (System.IO.File.Exists(strFilePath_SecHole))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecHole, strFilePath_SecHole);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecHole(strFilePath_SecHole);
                    }
				}
#endregion
#region <SKBldSecHoleConnect.Xml>
				// The hole connect file may be read before the hole file when tasks are used. Only
				// the synchronous path reads SKBldSecHole.Xml first.
				string strFilePath_SecHoleConnect = strPath + "SKBldSecHoleConnect.Xml";
                if (System.IO.File.Exists(strFilePath_SecHoleConnect))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_SecHoleConnect, strFilePath_SecHoleConnect);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_SecHoleConnect(strFilePath_SecHoleConnect);
                    }
				}
#endregion
#region <SKBldBolt.Xml>
				string strFilePath_Bolt = strPath + "SKBldBolt.Xml";
                if (System.IO.File.Exists(strFilePath_Bolt))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Bolt, strFilePath_Bolt);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Bolt(strFilePath_Bolt);
                    }
				}
#endregion
#region <SKBldBoltConnect.Xml>
				// Bolt and bolt connect are independent tasks. With vblnTask false the bolt file
				// is read first.
				string strFilePath_BoltConnect = strPath + "SKBldBoltConnect.Xml";
                if (System.IO.File.Exists(strFilePath_BoltConnect))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_BoltConnect, strFilePath_BoltConnect);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_BoltConnect(strFilePath_BoltConnect);
                    }
				}
#endregion
#region <SKBldJointName.Xml>
				string strFilePath_JointName = strPath + "SKBldJointName.Xml";
                if (System.IO.File.Exists(strFilePath_JointName))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_JointName, strFilePath_JointName);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_JointName(strFilePath_JointName);
                    }
				}
#endregion
#region <SKBldProduct.Xml>
				string strFilePath_Product = strPath + "SKBldProduct.Xml";
                if (System.IO.File.Exists(strFilePath_Product))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_Product, strFilePath_Product);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_Product(strFilePath_Product);
                    }
				}
#endregion
#region <SKBldColGroup.Xml>
				string strFilePath_ColGroup = strPath + "SKBldColGroup.Xml";
                if (System.IO.File.Exists(strFilePath_ColGroup))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_ColGroup, strFilePath_ColGroup);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_ColGroup(strFilePath_ColGroup);
                    }
				}
#endregion
#region <SKBldMatCompile.Xml>
				string strFilePath_MatCompile = strPath + "SKBldMatCompile.Xml";
                if (System.IO.File.Exists(strFilePath_MatCompile))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_MatCompile, strFilePath_MatCompile);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_MatCompile(strFilePath_MatCompile);
                    }
				}
#endregion
#region <SKBldProductName.Xml>
				// In task mode SKBldProductName may finish before SKBldProduct. With vblnTask
				// false, product is read first because its block comes earlier.
				string strFilePath_ProductName = strPath + "SKBldProductName.Xml";
                if (System.IO.File.Exists(strFilePath_ProductName))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_ProductName, strFilePath_ProductName);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_ProductName(strFilePath_ProductName);
                    }
				}
#endregion
#region <SKBldCoreName.Xml>
				// The core name file is dispatched long after SKBldCore.Xml in the listing, but
				// only the synchronous path turns that into a real order.
				string strFilePath_CoreName = strPath + "SKBldCoreName.Xml";
                if (System.IO.File.Exists(strFilePath_CoreName))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_CoreName, strFilePath_CoreName);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_CoreName(strFilePath_CoreName);
                    }
				}
#endregion
#region <SKBldPatShape.Xml>
				string strFilePath_PatShape = strPath + "SKBldPatShape.Xml";
                if (System.IO.File.Exists(strFilePath_PatShape))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_PatShape, strFilePath_PatShape);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_PatShape(strFilePath_PatShape);
                    }
				}
#endregion
#region <SKBldPartsShape.Xml>
				string strFilePath_PartsShape = strPath + "SKBldPartsShape.Xml";
                if (System.IO.File.Exists(strFilePath_PartsShape))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_PartsShape, strFilePath_PartsShape);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_PartsShape(strFilePath_PartsShape);
                    }
				}
#endregion
#region <SKBldPlanBraceCore.Xml>
				// This is the last file dispatched. A new file needs its own block like these,
				// placed before the wait loop, or it is never read.
				string strFilePath_PlanBraceCore = strPath + "SKBldPlanBraceCore.Xml";
                if (System.IO.File.Exists(strFilePath_PlanBraceCore))
                {
                    if (vblnTask)
                    {
                        Task objTask = Task.Factory.StartNew(msubRead_PlanBraceCore, strFilePath_PlanBraceCore);
                        colTask.Add(objTask);
                    }
                    else
                    {
                        msubRead_PlanBraceCore(strFilePath_PlanBraceCore);
                    }
				}
#endregion

#region <TaskWait>
				//終了待ち
                for (int i = 0; i < colTask.Count; i++)
				{
                    // Tasks are waited on in the order they were started. After the loop every
                    // reader has finished. Each reader wraps its work in a try that catches
                    // Exception, so a failed read normally shows up through mblnFileReadErr rather
                    // than as an exception from Wait.
                    colTask[i].Wait();
                    // Dispose comes only after Wait, when the task has completed. Disposing a task
                    // that has not finished throws.
                    colTask[i].Dispose();
                }
#endregion

#endregion

#region <ファイル読込エラーチェック>
                //ファイル読込エラーが発生した場合、ブランクモデル状態へ
                if (mblnFileReadErr) 
                {
                    // Clear runs only after every task has finished, so no reader is still writing
                    // while the model is reset. A single failing file leads to this reset even
                    // when every other file loaded without error.
                    Clear();
                }
#endregion

                // End runs after both outcomes, after a full load or after Clear. It does not run
                // when the SKBld folder is missing, because that case returns false before any
                // reader starts.
                End();

                // True means every file that existed was read without an exception. A folder that
                // holds none of the known files still returns true, with only End having run.
                return !mblnFileReadErr;
		}

        #region <BuildStatus>
		/// <summary>
		/// SKBuildStatus.Xml
		/// </summary>
		public virtual void FileRead_BuildStatus(string vstrPath)
		{
			
			//パス
			string strPath = zDLFile.AddFolderYen(vstrPath + "SKBld");
			
			//存在チェック
			if (!System.IO.Directory.Exists(strPath)) return;

            // Unlike FileRead, this path does not check that the file exists, does not reset
            // mblnFileReadErr first, and calls neither Clear nor End. A missing file makes
            // XmlReader.Create throw, which the reader catches and records by setting the flag.
            // The flag may also still be true from an earlier read.
            msubRead_BuildStatus(strPath + "SKBuildStatus.Xml");
		}
		/// <summary>
		/// Reads SKBuildStatus.Xml into mobjBuildStatus. The object parameter matches the
		/// Action&lt;object&gt; that Task.Factory.StartNew accepts. The direct calls just pass the
		/// path string.
		/// </summary>
		private void msubRead_BuildStatus(object vobjPath)
		{
			//XmlReaderオブジェクトを作成
			XmlReader objXmlReader = null;
			// Opening the file, a wrong root name and a value that does not parse all fail inside
			// this try. These failures reach callers only through mblnFileReadErr.
			try
			{
				// ToString turns the task state back into the path. A null state would throw here,
				// and the catch would record that as a read error too.
				objXmlReader = XmlReader.Create(vobjPath.ToString());
				
				//XMLを読み込む
				//要素の読み取り
				objXmlReader.ReadStartElement("Root");
				
				// ReadStartElement("Root") throws if the first element is not Root; otherwise it
				// consumes the root start tag, so this loop walks Root's children. The loop ends
				// only at the end of the document. The Root end tag falls through to Skip, which
				// moves past it.
				while (!objXmlReader.EOF)
				{
					// IsStartElement first moves past whitespace and comments and then tests the
					// name. Formatting between elements therefore needs no branch of its own.
					if (objXmlReader.IsStartElement("Version"))
					{
						// Each ReadElementContentAs call reads the element's text and moves past
						// its end tag, so the next test lands on the following sibling. A
						// non-numeric Version throws and flags the whole load as failed.
						mobjBuildStatus.Version = objXmlReader.ReadElementContentAsInt();
					}
					else if (objXmlReader.IsStartElement("DateTime"))
					{
						// The text must be in the XML Schema dateTime form, not a culture-specific
						// date format.
						mobjBuildStatus.DateTime = objXmlReader.ReadElementContentAsDateTime();
					}
                    else if (objXmlReader.IsStartElement("Status"))
                    {
                        // The integer is narrowed to byte before the enum cast. In the default
                        // unchecked context a value above 255 wraps around instead of failing. For
                        // example 258 becomes 2, and -1 becomes 255.
                        mobjBuildStatus.Status = (Enums.BuildStatus)(byte)objXmlReader.ReadElementContentAsInt();
                    }
					else
					{
						// Unknown elements are skipped whole, children included. A file with extra
						// fields still loads the three known ones.
						objXmlReader.Skip();
					}
				}
			}
            catch (Exception)
			{
                //ファイル読込エラー発生
                mblnFileReadErr = true;
            }
			finally
			{
				// Close runs after both success and failure. objXmlReader stays null when Create
				// itself failed, hence the check. Fields assigned before a failure keep their new
				// values.
				if (objXmlReader != null) objXmlReader.Close();
			}
        }
#endregion

        #region <Floor>
		/// <summary>
		/// Reads SKBldFloor.Xml: an Anchor_FloorID value and any number of Floor elements. Each
		/// Floor element becomes a Types.Floor added to mcolFloor.
		/// </summary>
		private void msubRead_Floor(object vobjPath)
		{
			//XmlReaderオブジェクトを作成
			XmlReader objXmlReader = null;
			// As in the build status reader, every failure here only sets mblnFileReadErr. Floors
			// added before the failure stay in mcolFloor until FileRead calls Clear.
			try
			{
				objXmlReader = XmlReader.Create(vobjPath.ToString());
				
				//XMLを読み込む
				//要素の読み取り
				objXmlReader.ReadStartElement("Root");
				
				// The outer loop handles Anchor_FloorID and Floor wherever the reader meets them,
				// until the end of the document.
				while (!objXmlReader.EOF)
				{
					// If the file holds Anchor_FloorID more than once, the last value read wins.
					if (objXmlReader.IsStartElement("Anchor_FloorID"))
					{
						mintAnchor_FloorID = objXmlReader.ReadElementContentAsInt();
					}
					else if (objXmlReader.IsStartElement("Floor"))
					{
						// A fresh Floor is made for each element, so values never carry over from
						// one Floor to the next. Properties absent from the file keep the type's
						// defaults.
						Types.Floor objFloor = new Types.Floor();
						
						// The subtree reader is limited to this Floor element, so the inner loop's
						// EOF means the end of this Floor, not of the file. When the inner reader
						// reaches EOF, the outer reader is left on the Floor end tag.
						XmlReader objXmlSubTree = objXmlReader.ReadSubtree();
						// A new subtree reader starts before any node. This first Read lands on
						// the Floor start tag itself.
						objXmlSubTree.Read();
						// The second Read steps inside to the first child node. For an empty
						// <Floor/> there is no child and the subtree is at EOF at once, so a Floor
						// with default values is still added.
						objXmlSubTree.Read();
						
						while (!objXmlSubTree.EOF)
						{
							if (objXmlSubTree.IsStartElement("Info"))
							{
								// objFloor is converted to a Types.Info variable so the shared
								// Info reader can fill that part of the same floor. The subtree
								// reader and objInfo are both passed by ref. The loop depends on
								// msubRead_Info moving past the Info element, or this branch would
								// match the same element again.
								Types.Info objInfo = objFloor;
								msubRead_Info(ref objXmlSubTree, ref objInfo);
							}
							else if (objXmlSubTree.IsStartElement("Name"))
							{
								// Name and Code are kept as raw text. An empty element gives an
								// empty string, not null.
								objFloor.Name = objXmlSubTree.ReadElementContentAsString();
							}
							else if (objXmlSubTree.IsStartElement("Code"))
							{
								objFloor.Code = objXmlSubTree.ReadElementContentAsString();
							}
							else if (objXmlSubTree.IsStartElement("Type"))
							{
								// This uses the same byte-then-enum cast as Status in the build
								// status file, with the same wrap-around above 255.
								objFloor.Type = (Enums.FloorType)(byte)objXmlSubTree.ReadElementContentAsInt();
							}
							else if (objXmlSubTree.IsStartElement("Z"))
							{
								// Z, UpDown and Joint are parsed in the XML number format, which
								// uses a dot as the decimal separator whatever the machine's
								// culture. Text such as "3,5" throws and fails the whole file.
								objFloor.Z = objXmlSubTree.ReadElementContentAsDouble();
							}
							else if (objXmlSubTree.IsStartElement("UpDown"))
							{
								objFloor.UpDown = objXmlSubTree.ReadElementContentAsDouble();
							}
							else if (objXmlSubTree.IsStartElement("Joint"))
							{
								objFloor.Joint = objXmlSubTree.ReadElementContentAsDouble();
							}
							else
							{
								// Unknown child elements are skipped whole. The Floor end tag also
								// arrives here, and Skip on it acts as a plain Read, which brings
								// the subtree to EOF.
								objXmlSubTree.Skip();
							}
						}
						
						// The key is objFloor.ID, which no branch here assigns directly, so it
						// comes from what msubRead_Info filled in or from the type's default. If
						// the collection throws on a key already present, the catch turns that
						// into a read error for the whole model.
						mcolFloor.Add(objFloor.ID, objFloor);
					}
					else
					{
						// Unrecognised nodes are stepped over one at a time with Read, not Skip.
						// The children of an unknown element are still scanned, so a Floor or
						// Anchor_FloorID nested inside one would be picked up. Floor end tags left
						// behind by the subtree reader and the Root end tag also pass through
						// here.
						objXmlReader.Read();
					}
				}
			}
            catch (Exception)
			{
                //ファイル読込エラー発生
                mblnFileReadErr = true;
			}
			finally
			{
				// Only the outer reader is closed here. The subtree readers made from it are not
				// closed one by one.
				if (objXmlReader != null) objXmlReader.Close();
			}
        }
#endregion

        /// <summary>
        /// Public static entry point onto msubRead_Figure2D. Being static, it can only call that
        /// method if the method is static too. It passes the fixed string "Figure" as the third
        /// argument, and hands both the reader and the list through by ref, so the caller's
        /// variables see whatever the inner method does to them.
        /// </summary>
        public static void FileRead_Figure2D(ref XmlReader robjXml, ref List<Types.Figure2D> rcolFigure2D)
        {
            msubRead_Figure2D(ref robjXml, ref rcolFigure2D, "Figure");
        }
	}
}
