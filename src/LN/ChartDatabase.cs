/*
 * Exposes the chart database's loaded collections and converts them into lists for callers. The
 * properties hand out or replace the stored collections themselves. The GetData methods instead
 * build a fresh list of newly constructed objects from each stored dictionary's values; for
 * products they build a fresh dictionary under the same keys. The Read overloads and Read_Weld
 * build a file path and require the file to exist and report the version string "1.02". Only then
 * do they pass the path to the chart or weld loader, and their bool result comes straight from
 * that loader.
 */
using System;
using System.Collections.Generic;
using ChartTypes = LN.zLNSFDChart.ChartTypes;
using Types = LN.zLNSFDLiner.Types;

namespace LN
{
    /// <summary>
    /// ChartDatabaseクラス
    /// </summary>
    public partial class ChartDatabase : IDisposable
    {
        private int readCount = 0;


        #region プロパティ--------------------------------------------------
        //------------------------------
        //プロパティ読込み
        //------------------------------
        /// <summary>
        /// 溶接データを取得します。
        /// </summary>
        public Dictionary<int, List<ChartTypes.WeldData>> prpWeldData
        {
            // The getter returns the stored dictionary object itself, so changes a caller makes to
            // it show up in this instance. The setter replaces it outright, and a null value is
            // stored as given.
            get { return WeldDataByChartId; }
            set { WeldDataByChartId = value; }
        }

        /// <summary>
        /// アリアデータを取得します。
        /// </summary>
        public List<Types.Area> prpAreaData
        {
            // Like the other list properties here, this passes the held list by reference rather
            // than building a new one. GetData, by contrast, creates new Basis objects.
            get { return Areas; }
            set { Areas = value; }
        }

        /// <summary>
        /// ノードデータを取得します。
        /// </summary>
        public List<Types.Node> prpNodeData
        {
            get { return Nodes; }
            set { Nodes = value; }
        }

        /// <summary>
        /// グループデータを取得します。
        /// </summary>
        public List<Types.Group> prpGroupData
        {
            get { return Groups; }
            set { Groups = value; }
        }

        /// <summary>
        /// 工区データを取得します。
        /// </summary>
        public List<Types.Build> prpBuildData
        {
            get { return Builds; }
            set { Builds = value; }
        }

        /// <summary>
        /// 船番データを取得します。
        /// </summary>
        public List<Types.Ship> prpShipData
        {
            get { return Ships; }
            set { Ships = value; }
        }

        /// <summary>
        /// Readプロパティ
        /// </summary>
        public Records.Read prpRead
        {
            // Write-only: callers can set ReadFlags through this but cannot read the value back
            // through it.
            set { ReadFlags = value; }
        }

        /// <summary>
        /// 工事データ
        /// </summary>
        public Dictionary<int, ChartTypes.Product> prpProduct
        {
            // Read-only, and it returns the live dictionary. GetData_Product gives a separate
            // dictionary of newly built Product objects instead.
            get { return Products; }
        }
        #endregion プロパティ--------------------------------------------------

        /// <summary>
        /// 1_帳データDBから取得します。
        /// </summary>
        /// <param name="rcolData">RCOL型:1_帳データ</param>
        public void GetData_Setu(out System.Collections.Generic.List<ChartTypes.Basis> rcolData)
        {
            // The out list is created before the loop, so callers get an empty list rather than
            // null when SetuBases holds no entries.
            rcolData = new System.Collections.Generic.List<ChartTypes.Basis>();

            // リストに変換
            ChartTypes.Basis swtmpSetu;
            foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                    swKVP in SetuBases)
            {
                // Each entry becomes a new Basis built from the stored value. Keys are dropped,
                // and the list order follows the dictionary's enumeration order.
                swtmpSetu = new ChartTypes.Basis(swKVP.Value);
                rcolData.Add(swtmpSetu);
            }
        }

        /// <summary>
        /// 8_床データDBから取得します。
        /// </summary>
        /// <param name="rcolData">RCOL型:8_床データ</param>
        public void GetData_Floor(out System.Collections.Generic.List<ChartTypes.Basis> rcolData)
        {
            rcolData = new System.Collections.Generic.List<ChartTypes.Basis>();

            // リストに変換
            ChartTypes.Basis swtmpFloor;
            foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Floor>
                    swKVP in Floors)
            {
                // Floors holds Floor values, yet the result is a Basis list. Each Floor goes
                // through a Basis constructor, so only what that constructor takes from it reaches
                // the caller.
                swtmpFloor = new ChartTypes.Basis(swKVP.Value);
                rcolData.Add(swtmpFloor);
            }
        }

        /// <summary>
        /// A5:ペイント情報データDBから取得します。
        /// </summary>
        /// <param name="rcolData">RCOL型:A5ペイント情報</param>
        public void GetDataPaint(out System.Collections.Generic.List<ChartTypes.Paint> rcolData)
        {
            rcolData = new System.Collections.Generic.List<ChartTypes.Paint>();

            // リストに変換
            ChartTypes.Paint swtmpPaint;
            foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Paint>
                    swKVP in Paints)
            {
                // A new Paint is made for each entry, so adding to or removing from the returned
                // list leaves Paints itself unchanged.
                swtmpPaint = new ChartTypes.Paint(swKVP.Value);
                rcolData.Add(swtmpPaint);
            }
        }

        /// <summary>
        /// 共通データDBから取得します。
        /// </summary>
        /// <param name="rcolData">RCOL型:共通データ</param>
        /// <param name="venmKind">enm型：帳票の種類</param>
        public void GetData(out System.Collections.Generic.List<ChartTypes.Basis> rcolData, ChartDatabaseEnums.BasisKind venmKind)
        {
            // Assigned before the switch so every path, including a kind with no case, leaves the
            // caller a non-null list.
            rcolData = new System.Collections.Generic.List<ChartTypes.Basis>();

            // Each kind reads its own dictionary. For example, Setu yields the same contents as
            // GetData_Setu, and Floor the same as GetData_Floor.
            switch (venmKind)
            {
                // アリア
                case ChartDatabaseEnums.BasisKind.AreaData:

                    // リストに変換
                    ChartTypes.Basis swtmpAreaData;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in AreaDataBases)
                    {
                        swtmpAreaData = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpAreaData);
                    }
                    break;

                // ノード
                case ChartDatabaseEnums.BasisKind.Node:

                    // リストに変換
                    ChartTypes.Basis swtmpNode;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in NodeBases)
                    {
                        swtmpNode = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpNode);
                    }
                    break;

                // グループ
                case ChartDatabaseEnums.BasisKind.Group:

                    // リストに変換
                    ChartTypes.Basis swtmpGroup;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in GroupBases)
                    {
                        swtmpGroup = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpGroup);
                    }
                    break;

                // 節
                case ChartDatabaseEnums.BasisKind.Setu:

                    // リストに変換
                    ChartTypes.Basis swtmpSetu;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in SetuBases)
                    {
                        swtmpSetu = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpSetu);
                    }
                    break;

                // 工区
                case ChartDatabaseEnums.BasisKind.Build:

                    // リストに変換
                    ChartTypes.Basis swtmpBuild;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in BuildBases)
                    {
                        swtmpBuild = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpBuild);
                    }
                    break;

                // 船番
                case ChartDatabaseEnums.BasisKind.Ship:

                    // リストに変換
                    ChartTypes.Basis swtmpShip;
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Basis>
                            swKVP in ShipBases)
                    {
                        swtmpShip = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpShip);
                    }
                    break;

                // 床
                case ChartDatabaseEnums.BasisKind.Floor:

                    // リストに変換
                    ChartTypes.Basis swtmpFloor;
                    // Floor is the one case that reads a dictionary of Floor rather than Basis
                    // values, converting each one through the Basis constructor.
                    foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Floor>
                            swKVP in Floors)
                    {
                        swtmpFloor = new ChartTypes.Basis(swKVP.Value);
                        rcolData.Add(swtmpFloor);
                    }
                    break;

                // Any kind without a matching case returns the empty list rather than raising an
                // error.
                default:
                    break;
            }
        }

        /// <summary>
        /// 9_材料手配DBから取得します。
        /// </summary>
        /// <param name="rcolData">Materialコレクション</param>
        public void GetData_Material(out System.Collections.Generic.List<Records.Material> rcolData)
        {
            rcolData = new System.Collections.Generic.List<Records.Material>();

            // リストに変換
            Records.Material swtmpMaterial;
            foreach (System.Collections.Generic.KeyValuePair<int, Records.Material>
                    swKVP in Materials)
            {
                // Same pattern as the other getters: one new Material per stored entry, with the
                // keys discarded.
                swtmpMaterial = new Records.Material(swKVP.Value);
                rcolData.Add(swtmpMaterial);
            }
        }

        /// <summary>
        /// 工事データDBから取得します。
        /// </summary>
        /// <param name="rcolProduct">Productコレクション</param>
        public void GetData_Product(out System.Collections.Generic.Dictionary<int, ChartTypes.Product> rcolProduct)
        {
            rcolProduct = new System.Collections.Generic.Dictionary<int, ChartTypes.Product>();

            // リストに変換
            ChartTypes.Product swtmpProduct;
            foreach (System.Collections.Generic.KeyValuePair<int, ChartTypes.Product>
                    swKVP in Products)
            {
                swtmpProduct = new ChartTypes.Product(swKVP.Value);
                // Unlike the list getters, the key is kept, so the result can be looked up the
                // same way as Products. The keys come from a single dictionary, so Add never meets
                // a duplicate here.
                rcolProduct.Add(swKVP.Key, swtmpProduct);
            }
        }

        /// <summary>
        /// RFDBファイルを読込む
        /// </summary>
        /// <param name="rcolChartData">RCOL型:帳票データ</param>
        /// <param name="vstrFileName">文字列:ファイル名</param>
        /// <returns>True:値取得出来た False:値取得出来なかった</returns>
        public bool Read(out List<ChartTypes.ChartData> rcolChartData, string vstrFileName)
        {
            rcolChartData = new List<ChartTypes.ChartData>();

            // The static folder and the file name are joined by plain concatenation, with no
            // separator added. The overload taking a folder passes it through AddFolderYen first.
            string swFilePath = SteelFrame.ProjectInfo.Sysp1.Static + vstrFileName;

            string swFileInfo = LoadVersion(swFilePath);
            // The file is accepted only if it exists and its version text equals "1.02" exactly,
            // an ordinal comparison. Any other text, such as "1.01", returns false and leaves
            // rcolChartData as the empty list.
            if (System.IO.File.Exists(swFilePath) == false || swFileInfo != "1.02")
            {
                return false;
            }

            // From here the outcome depends only on LoadChartData, which receives the list by
            // reference and may fill it.
            return LoadChartData(ref rcolChartData, swFilePath);
        }

        /// <summary>
        /// RFDBファイルを読込む
        /// </summary>
        /// <param name="rcolChartData">RCOL型:帳票データ</param>
        /// <param name="vstrPath">文字列:フォルダ名</param>
        /// <param name="vstrFileName">文字列:ファイル名</param>
        /// <returns>True:値取得出来た False:値取得出来なかった</returns>
        public bool Read(out List<ChartTypes.ChartData> rcolChartData, string vstrPath, string vstrFileName)
        {
            rcolChartData = new List<ChartTypes.ChartData>();

            string swFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + vstrFileName;

            // The same existence and "1.02" version checks as the other overload apply. Only the
            // way the path is formed differs.
            string swFileInfo = LoadVersion(swFilePath);
            if (System.IO.File.Exists(swFilePath) == false || swFileInfo != "1.02")
            {
                return false;
            }

            return LoadChartData(ref rcolChartData, swFilePath);
        }

        /// <summary>
        /// 溶接DBファイルを読込む
        /// </summary>
        /// <param name="vstrPath">文字列:フォルダ名</param>
        /// <param name="vstrFileName">文字列:ファイル名</param>
        /// <returns>True:値取得出来た False:値取得出来なかった</returns>
        public bool Read_Weld(string vstrPath, string vstrFileName)
        {
            // Nothing is handed back through parameters, so the caller learns the outcome only
            // from the bool.
            string swFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + vstrFileName;

            string swFileInfo = LoadVersion(swFilePath);
            // A weld file must pass the same "1.02" check as chart files. Any other version
            // returns false before LoadWeldData runs.
            if (System.IO.File.Exists(swFilePath) == false || swFileInfo != "1.02")
            {
                return false;
            }

            // The result is exactly what LoadWeldData reports, so true means that loader succeeded
            // on this path.
            return LoadWeldData(swFilePath);
        }
    }
}
