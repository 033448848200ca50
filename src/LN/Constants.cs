using System;







namespace LN



{
    public partial class ChartDatabase
    {
        /// <summary>
        /// Constants are grouped into nested classes so callers refer to them as Constants.File,
        /// Constants.TableName and Constants.FieldType.
        /// </summary>
        public static class Constants
        {

            /// <summary>
            /// File names and the data version, all compile-time constants, so any change needs a
            /// rebuild of every caller.
            /// </summary>
            public class File
            {

                /// <summary>

                /// この名称が変更された場合は、呼び出し元として、

                /// DataSetクラスの名称も併せて変更する必要があります。

                /// </summary>

                public const string Name = "SFDChart.dbr4";



                /// <summary>
                /// A second database file, separate from Name; both names are fixed here, so a
                /// rename must be matched wherever these files are produced.
                /// </summary>
                public const string Name_Kakou = "SFDChart_Kakou.db";



                /// <summary>

                /// バージョン

                /// 基本的にSFD本体の更新に連動した場合のみ更新する。

                /// 前の桁がSFD本体バージョンに対応。

                /// 例)OKとNGの境界線が変わる場合は上げる

                /// </summary>

                public const string Version = "1.02";

            }



            /// <summary>
            /// Table name strings as stored in the database; changing one breaks reads of files
            /// written with the old name.
            /// </summary>
            public class TableName
            {

                /// <summary>

                /// バージョン管理

                /// </summary>

                public const string Version = "Version";



                /// <summary>

                /// チャートデータ

                /// </summary>

                public const string ChartData = "ChartData";



                /// <summary>

                /// 製品情報

                /// </summary>

                public const string Product = "Product";



                /// <summary>

                /// 製品形状

                /// </summary>

                public const string ProductShape = "ProductShape";



                /// <summary>

                /// 構面の組み合わせ情報

                /// </summary>

                public const string PairData = "PairData";



                /// <summary>

                /// 部材情報

                /// </summary>

                public const string DataInfo = "DataInfo";



                /// <summary>

                /// 通

                /// </summary>

                public const string Basis = "Basis";



                /// <summary>

                /// 面

                /// </summary>

                public const string AreaData = "AreaData";



                /// <summary>

                /// 交点

                /// </summary>

                public const string Node = "Node";



                /// <summary>

                /// 線部材交点

                /// </summary>

                public const string NodeLn = "NodeLn";



                /// <summary>

                /// ピース

                /// </summary>

                public const string Group = "GroupData";



                /// <summary>

                /// マクロで作成された面

                /// </summary>

                public const string Face_DBC = "Face_DBC";



                /// <summary>

                /// マクロで作成された面

                /// </summary>

                public const string Face_DBCLn = "Face_DBCLn";



                /// <summary>

                /// マクロで作成された面

                /// </summary>

                public const string Face_Purlin = "Face_Purlin";



                /// <summary>

                /// パネル

                /// </summary>

                public const string Panel = "Panel";



                /// <summary>

                /// 線部材パネル

                /// </summary>

                public const string PanelLn = "PanelLn";



                /// <summary>

                /// 階

                /// </summary>

                public const string Floor = "Floor";



                /// <summary>

                /// セットアップ

                /// </summary>

                public const string Setu = "Setu";



                /// <summary>

                /// 船殻号機

                /// </summary>

                public const string Build = "Build";



                /// <summary>

                /// 船名

                /// </summary>

                public const string Ship = "Ship";



                /// <summary>

                /// キープラン

                /// </summary>

                public const string KeyPlan = "KeyPlan";



                /// <summary>

                /// bzMatInfo ID、材質記号、材質規格、材質ミルシート項目

                /// </summary>

                public const string BzMatInfo = "BzMatInfo";



                /// <summary>

                /// 塗装

                /// </summary>

                public const string Paint = "Paint";



                /// <summary>

                /// 部材接合情報

                /// </summary>

                public const string PatJoint = "PatJoint";


                /// <summary>

                /// コネクト

                /// </summary>

                public const string Connect = "Connect";


                /// <summary>

                /// コネクト穴情報

                /// </summary>

                public const string ConHole = "ConHole";



                /// <summary>

                /// コネクト接合情報

                /// </summary>

                public const string ConJoint = "ConJoint";



                /// <summary>

                /// コネクトボルト情報IDデータ

                /// </summary>

                public const string ConBoltID = "ConBoltID";



                /// <summary>

                /// コネクトボルト情報データ

                /// </summary>

                public const string ConBolt = "ConBolt";



                /// <summary>

                /// 溶接データ

                /// </summary>

                public const string WeldData = "WeldData";





                /// <summary>

                /// 納期実績工程画面作成溶接情報

                /// </summary>

                public const string WeldItem = "WeldItem";





                /// <summary>

                /// 使用寸法表

                /// </summary>

                public const string BPStdSet = "BPStdSet";





                /// <summary>

                /// 駄目ボルト情報

                /// </summary>

                public const string BoltInfo = "BoltInfo";





                /// <summary>

                /// 歩留まり切り抜き切削のデータ

                /// </summary>

                public const string PatInfo_PLCut = "PatInfo_PLCut";





                /// <summary>

                /// 組立鉄工歩止り切削

                /// </summary>

                public const string PlateInfo = "PlateInfo";





                /// <summary>

                /// 部材穴

                /// </summary>

                public const string PatHole = "PatHole";





                /// <summary>

                /// 手加工実績で作成されたキーデータ

                /// </summary>

                public const string TTK_Key = "TTK_Key";

            }





            /// <summary>

            /// カラムの型

            /// </summary>

            public class FieldType

            {

                /// <summary>
                /// Column type names used as SQLite column types; they must match SQLite type
                /// affinity names.
                /// </summary>
                public const string INTEGER = "INTEGER";



                /// <summary>
                /// Floating-point column type.
                /// </summary>
                public const string REAL = "REAL";



                /// <summary>
                /// String column type.
                /// </summary>
                public const string TEXT = "TEXT";

            }
        }
    }
}
