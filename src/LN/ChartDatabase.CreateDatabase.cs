//System
using System;

//Cosmos
using System.Windows.Forms;
using System.IO;

//OriginalAPL
using Geometry;

namespace LN
{
  public partial class ChartDatabase : IDisposable
  {
    #region << メソッド生成 >>

    /// <summary>
    /// 空のDBを生成する
    /// </summary>
    /// <param name="f">ファイル名</param>
    private void CreateDatabase(string f)
    {
      //存在する場合は削除
      if (File.Exists(f)) File.Delete(f);

      // The zDLSQLite instance is disposed when this block exits, even if DB_Open or a later step
      // throws. File.Delete has already removed any earlier file at f, so after a failure whatever
      // sits at f is only what DB_Open and the completed steps produced.
      using (zDLSQLite sq = new zDLSQLite())
      {
        //新規作成
        sq.DB_Open(f);

        // Only the table definitions are guarded here. DB_Open sits outside the try, so a failure
        // to open propagates to the caller. An exception from any CreateTable_Open, CreateAddField
        // or CreateTable_Close call shows a message box and is swallowed: CreateDatabase then
        // returns normally, and the caller gets no signal that later tables were never defined.
        try
        {
          //テーブル生成
          //---------------------------------------------------------

          //バージョン情報
          sq.CreateTable_Open("Version");
          // CreateAddField takes only a column name and a DataType and no table name, so it adds
          // to whichever table the last CreateTable_Open began. Version gets one Text column, also
          // named Version. This method defines columns only and inserts no rows, so a new file's
          // Version table starts empty.
          sq.CreateAddField("Version", zDLSQLite.FieldKinds.DataType.Text);
          // Each CreateTable_Close ends the table begun by the nearest CreateTable_Open above it.
          // Moving a CreateAddField call across a Close or Open line silently puts that column
          // into a different table.
          sq.CreateTable_Close();

          //設定データ
          //---------------------------------------------------------

          //チャートデータ
          sq.CreateTable_Open("ChartData");
          // ChartData is the widest table defined here. Columns are declared in call order:
          // Integer identifiers, flags and ordering values come first, and Real measurements,
          // counts and Text names start at WH. Adding, removing or reordering calls only changes
          // files created after the change, because this method builds a fresh file each time.
          sq.CreateAddField("PairFlg", zDLSQLite.FieldKinds.DataType.Integer);                     //ペアー算出対象フラグ
          sq.CreateAddField("DataInfo_PartNo", zDLSQLite.FieldKinds.DataType.Integer);             //関連情報PartNo
          sq.CreateAddField("PlateNo", zDLSQLite.FieldKinds.DataType.Integer);                     //プレートNO
          sq.CreateAddField("ProductID", zDLSQLite.FieldKinds.DataType.Integer);                   //製品ID
          // No call in this method declares a key, index, uniqueness or null rule; every column is
          // defined by name and DataType alone. So ID here is an ordinary Integer column as far as
          // this schema code goes.
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);                          //ID
          sq.CreateAddField("ParentID", zDLSQLite.FieldKinds.DataType.Integer);                    //親ID
          // ParentID, ParentIDPL and ParentID2 are three separate Integer columns. Code that reads
          // or writes a parent value must name the exact one it means.
          sq.CreateAddField("ParentIDPL", zDLSQLite.FieldKinds.DataType.Integer);                  //親ID
          sq.CreateAddField("ParentID2", zDLSQLite.FieldKinds.DataType.Integer);                   //親ID2
          sq.CreateAddField("ParentFlg", zDLSQLite.FieldKinds.DataType.Integer);                   //親フラグ
          // The area column here is spelled AreaDataID, while Product below uses AreaID. Queries
          // must use the spelling that belongs to each table.
          sq.CreateAddField("AreaDataID", zDLSQLite.FieldKinds.DataType.Integer);                  //エリアID
          sq.CreateAddField("NodeID", zDLSQLite.FieldKinds.DataType.Integer);                      //通芯ID
          sq.CreateAddField("NodeLnID", zDLSQLite.FieldKinds.DataType.Integer);                    //Len御負担確認
          sq.CreateAddField("GroupID", zDLSQLite.FieldKinds.DataType.Integer);                     //集合部材ID
          sq.CreateAddField("Face_DBCID", zDLSQLite.FieldKinds.DataType.Integer);                  //デッキ取合い
          sq.CreateAddField("Face_DBCLnID", zDLSQLite.FieldKinds.DataType.Integer);                //デッキ取合いLn
          sq.CreateAddField("Face_PurlinID", zDLSQLite.FieldKinds.DataType.Integer);               //デッキ取合いPurlin
          sq.CreateAddField("PanelID", zDLSQLite.FieldKinds.DataType.Integer);                     //パネル取合い
          sq.CreateAddField("PanelLnID", zDLSQLite.FieldKinds.DataType.Integer);                   //パネル取合いLn
          sq.CreateAddField("FloorID", zDLSQLite.FieldKinds.DataType.Integer);                     //レベル
          // ChartData's SetuID column corresponds by name to Product's Setu column further down.
          // Note the differing spellings when writing joins or copies between the two tables.
          sq.CreateAddField("SetuID", zDLSQLite.FieldKinds.DataType.Integer);                      //設置
          sq.CreateAddField("BuildID", zDLSQLite.FieldKinds.DataType.Integer);                     //建て方
          sq.CreateAddField("ShipID", zDLSQLite.FieldKinds.DataType.Integer);                      //出荷
          // A KeyPlan table with only ID and Name columns is created further down. KeyPlan1ID and
          // KeyPlan2ID are two independent Integer columns that sit alongside it.
          sq.CreateAddField("KeyPlan1ID", zDLSQLite.FieldKinds.DataType.Integer);                  //予備
          sq.CreateAddField("KeyPlan2ID", zDLSQLite.FieldKinds.DataType.Integer);                  //予備
          sq.CreateAddField("MaterialID", zDLSQLite.FieldKinds.DataType.Integer);                  //材料ID
          // BzMatID and BzMatID_DB are both Integer. A BzMatInfo table with an Integer ID column
          // is defined further down in this method.
          sq.CreateAddField("BzMatID", zDLSQLite.FieldKinds.DataType.Integer);                     //梁表示
          sq.CreateAddField("BzMatID_DB", zDLSQLite.FieldKinds.DataType.Integer);                  //梁DD表示用
          sq.CreateAddField("SPLFlg", zDLSQLite.FieldKinds.DataType.Integer);                      //スプライスフラグ
          sq.CreateAddField("Seq", zDLSQLite.FieldKinds.DataType.Integer);                         //形状表示の順序(組み立てのNPa_05_08_ラップ式用)

          // WH and FH are Real here, and columns with the same names and type also appear in
          // BzMatInfo. A value copied between the two tables keeps its floating-point type.
          sq.CreateAddField("WH", zDLSQLite.FieldKinds.DataType.Real);                             //腹板高
          sq.CreateAddField("FH", zDLSQLite.FieldKinds.DataType.Real);                             //梁フランジ
          sq.CreateAddField("PLHeight", zDLSQLite.FieldKinds.DataType.Real);                       //PL高さ
          sq.CreateAddField("PLWidth", zDLSQLite.FieldKinds.DataType.Real);                        //PL幅
          sq.CreateAddField("Length", zDLSQLite.FieldKinds.DataType.Real);                         //長さ
          sq.CreateAddField("Length_Hanchi", zDLSQLite.FieldKinds.DataType.Real);                  //長さ（始端半内Ｚ除）
          // Num is the only Integer column in this run of Real measurement columns. Whole-number
          // counts go here, not fractional values.
          sq.CreateAddField("Num", zDLSQLite.FieldKinds.DataType.Integer);                         //本数
          // Mass and MassReal each have a companion Origin column of the same Real type, giving
          // four separate mass columns in all. Area and AreaReal follow the same paired naming but
          // have no Origin columns.
          sq.CreateAddField("Mass", zDLSQLite.FieldKinds.DataType.Real);                           //重量
          sq.CreateAddField("MassOrigin", zDLSQLite.FieldKinds.DataType.Real);                     //重量A（原本データ）
          sq.CreateAddField("MassReal", zDLSQLite.FieldKinds.DataType.Real);                       //重量B
          sq.CreateAddField("MassRealOrigin", zDLSQLite.FieldKinds.DataType.Real);                 //重量B（原本データ）
          sq.CreateAddField("Area", zDLSQLite.FieldKinds.DataType.Real);                           //面積
          sq.CreateAddField("AreaReal", zDLSQLite.FieldKinds.DataType.Real);                       //面積B
          sq.CreateAddField("MatName", zDLSQLite.FieldKinds.DataType.Text);                        //材料名
          sq.CreateAddField("Fugou", zDLSQLite.FieldKinds.DataType.Text);                          //符号
          // Parts, PParts and ParentParts are three distinct Integer columns, declared one after
          // another.
          sq.CreateAddField("Parts", zDLSQLite.FieldKinds.DataType.Integer);                       //SnNoParts_m
          sq.CreateAddField("PParts", zDLSQLite.FieldKinds.DataType.Integer);                      //親SnNoParts_m
          sq.CreateAddField("ParentParts", zDLSQLite.FieldKinds.DataType.Integer);                 //パネル親部材Parts
          // PaintID, PatJointID and, further on, BoltInfoID are Integer columns. Tables named
          // Paint, PatJoint and BoltInfo are defined later in this method, and each of those has
          // an Integer ID column.
          sq.CreateAddField("PaintID", zDLSQLite.FieldKinds.DataType.Integer);                     //Paint
          sq.CreateAddField("PatJointID", zDLSQLite.FieldKinds.DataType.Integer);                  //PatJoint
          sq.CreateAddField("SortType", zDLSQLite.FieldKinds.DataType.Integer);                    //ソートID
          sq.CreateAddField("Setudan", zDLSQLite.FieldKinds.DataType.Text);                        //切断
          sq.CreateAddField("Kakou", zDLSQLite.FieldKinds.DataType.Text);                          //加工
          sq.CreateAddField("Bunrui", zDLSQLite.FieldKinds.DataType.Text);                         //材料分類
          sq.CreateAddField("BoltInfoID", zDLSQLite.FieldKinds.DataType.Integer);                  //BoltInfo
          // MaterialKind, PatInfo_Type, ComponentType, Parts_Type and Sec_Type each pair an
          // Integer code with a Text name column. The name spellings differ: ComponentType_Name
          // has an underscore before Name, while the others append TypeName or Name directly. SQL
          // text must match each spelling exactly.
          sq.CreateAddField("MaterialKind", zDLSQLite.FieldKinds.DataType.Integer);                //材料種別
          sq.CreateAddField("MaterialKindLiner2", zDLSQLite.FieldKinds.DataType.Integer);          //材料種別2（梁パス計算で材料種別にアンカーボルトがあると一体ワークの鉄骨形状で納品書の梁長さが倍になる事象対応用）
          sq.CreateAddField("MaterialKindName", zDLSQLite.FieldKinds.DataType.Text);               //材料種別Name
          sq.CreateAddField("PatInfo_Type", zDLSQLite.FieldKinds.DataType.Integer);                //パート情報：形鋼形状基本形状
          sq.CreateAddField("PatInfo_TypeName", zDLSQLite.FieldKinds.DataType.Text);               //パート情報：形鋼形状基本形状Name
          sq.CreateAddField("ComponentType", zDLSQLite.FieldKinds.DataType.Integer);               //パート情報：部材形状
          sq.CreateAddField("ComponentType_Name", zDLSQLite.FieldKinds.DataType.Text);             //パート情報：部材形状Name
          sq.CreateAddField("Parts_Type", zDLSQLite.FieldKinds.DataType.Integer);                  //納品書用部材Type
          sq.CreateAddField("Parts_TypeName", zDLSQLite.FieldKinds.DataType.Text);                 //納品書用部材TypeName
          sq.CreateAddField("Sec_Type", zDLSQLite.FieldKinds.DataType.Integer);                    //納品書用断面Type
          sq.CreateAddField("Sec_TypeName", zDLSQLite.FieldKinds.DataType.Text);                   //納品書用断面TypeName
          // PartsSortType and PartsSort are both Integer columns and carry the same trailing
          // comment. They are still separate columns with separate values.
          sq.CreateAddField("PartsSortType", zDLSQLite.FieldKinds.DataType.Integer);               //部材Type SortType
          sq.CreateAddField("PartsSort", zDLSQLite.FieldKinds.DataType.Integer);                   //部材Type SortType
          // PatInfo_Pattern, PatInfo_CutOff and PatInfo_Weld are Integer codes, unlike
          // PatInfo_Type and PatInfo_TypeName above, which split into a code and a Text name.
          sq.CreateAddField("PatInfo_Pattern", zDLSQLite.FieldKinds.DataType.Integer);             //パート情報：形鋼外形形状
          sq.CreateAddField("PatInfo_CutOff", zDLSQLite.FieldKinds.DataType.Integer);              //パート情報：形鋼切断方法
          sq.CreateAddField("PatInfo_Weld", zDLSQLite.FieldKinds.DataType.Integer);                //パート情報：形鋼溶接
          sq.CreateAddField("HoleFlg", zDLSQLite.FieldKinds.DataType.Integer);                     //孔明フラグ
          // PatShapeID is a plain Integer column. A ProductShape table defined further down also
          // holds an Integer column.
          sq.CreateAddField("PatShapeID", zDLSQLite.FieldKinds.DataType.Integer);                  //Part_ターミナルID
          sq.CreateAddField("PrintFlg", zDLSQLite.FieldKinds.DataType.Integer);                    //納品書 溶接非標対応
          // CoreConnect, ConnectCoreID and ConnectColumID are all Integer. ConnectColumID is
          // spelled without a trailing n, and queries must use that spelling.
          sq.CreateAddField("CoreConnect", zDLSQLite.FieldKinds.DataType.Integer);                 //核内柱ですか
          sq.CreateAddField("ConnectCoreID", zDLSQLite.FieldKinds.DataType.Integer);               //繋がる核内柱のID
          sq.CreateAddField("ConnectColumID", zDLSQLite.FieldKinds.DataType.Integer);              //繋がる外柱のID

          sq.CreateAddField("DBCFlg", zDLSQLite.FieldKinds.DataType.Integer);                      //デッキ取合部フラグ
          // Expand is a Real column placed among Integer flag columns, so it can hold fractional
          // values where its neighbours hold whole numbers.
          sq.CreateAddField("Expand", zDLSQLite.FieldKinds.DataType.Real);                         //梁材料の伸び代
          sq.CreateAddField("HanchFlg", zDLSQLite.FieldKinds.DataType.Integer);                    //半内を含むか？
          sq.CreateAddField("OutFlg", zDLSQLite.FieldKinds.DataType.Integer);                      //外検対象か？
          // InsideDiameterFlg is an Integer selector. PlateInfo, defined further down, has a
          // separate Real column named InsideDiameter.
          sq.CreateAddField("InsideDiameterFlg", zDLSQLite.FieldKinds.DataType.Integer);           //内 0：鉄骨内径  1：円筒外径 2:原点内（例：T形鋼かつ半内溶接時は鉄骨内径となるが座標原点は外のため）（定義No.30）
          sq.CreateAddField("Arch", zDLSQLite.FieldKinds.DataType.Integer);                        //アーチ
          sq.CreateAddField("InpType", zDLSQLite.FieldKinds.DataType.Integer);                     //「TYPE」
          // A column with the same name, WeldFace, and the same Integer type is also added to the
          // WeldData table further down.
          sq.CreateAddField("WeldFace", zDLSQLite.FieldKinds.DataType.Integer);                    //溶接面。 0:対象外 1:溶接起こし面 2:イレギュラー面(補助板等) 3:溶接起こし面以外の面 4:スタッド面

          // ConnectGroup is stored as Text, not as an Integer ID like most grouping columns in
          // this table.
          sq.CreateAddField("ConnectGroup", zDLSQLite.FieldKinds.DataType.Text);                   //接管理グループ
          sq.CreateAddField("BuildStatus", zDLSQLite.FieldKinds.DataType.Integer);                 //parts_m（本社設計）の "NPa_01_10"(20241011新規追加カラム(6以前は記憶無ければ除外))

          //納品書用
          sq.CreateAddField("TanFlg", zDLSQLite.FieldKinds.DataType.Integer);                      //座掘り
          // SecHole is Integer here and also appears as an Integer column in both ConHole and
          // PatHole.
          sq.CreateAddField("SecHole", zDLSQLite.FieldKinds.DataType.Integer);                     //セキュリティ
          sq.CreateAddField("HoleCt", zDLSQLite.FieldKinds.DataType.Integer);                      //基準孔数
          sq.CreateAddField("PLOrderFlg", zDLSQLite.FieldKinds.DataType.Integer);                  //パネル納品書PL
          // StrutCon1 and StrutCon2 are two single Integer columns.
          sq.CreateAddField("StrutCon1", zDLSQLite.FieldKinds.DataType.Integer);                   //V-ST接合ID×6
          sq.CreateAddField("StrutCon2", zDLSQLite.FieldKinds.DataType.Integer);                   //Bu接合ID×6

          // SumKind is the last column added to ChartData. New ChartData columns must be added
          // before the following CreateTable_Close, or they will not belong to this table.
          sq.CreateAddField("SumKind", zDLSQLite.FieldKinds.DataType.Integer);                     //SumKind

          // This call ends ChartData; the next CreateAddField calls go to Product.
          sq.CreateTable_Close();

          //製品データ
          sq.CreateTable_Open("Product"); //製品
          // Product begins with ID and ID2, the same leading columns that Floor uses further down,
          // followed by Name and ComType as in Floor and Basis.
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID2", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("ComType", zDLSQLite.FieldKinds.DataType.Integer);
          // Length is Real, as in ChartData and PairData.
          sq.CreateAddField("Length", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("PType", zDLSQLite.FieldKinds.DataType.Integer);
          // ColGroupCode is an Integer column.
          sq.CreateAddField("ColGroupCode", zDLSQLite.FieldKinds.DataType.Integer);  //集合ID の下３桁
          // ProductShapeLength is Text, not Real like Length above, so it holds a formatted string
          // rather than a number to compute with.
          sq.CreateAddField("ProductShapeLength", zDLSQLite.FieldKinds.DataType.Text);  //"(700x25)
          // Product spells its area column AreaID, while ChartData uses AreaDataID.
          sq.CreateAddField("AreaID", zDLSQLite.FieldKinds.DataType.Integer);  //エリアID
          sq.CreateAddField("FloorID", zDLSQLite.FieldKinds.DataType.Integer);  //レベルID
          // Setu is an Integer column; its counterpart in ChartData is named SetuID.
          sq.CreateAddField("Setu", zDLSQLite.FieldKinds.DataType.Integer);  //00040

          //分類
          sq.CreateAddField("GroupID", zDLSQLite.FieldKinds.DataType.Integer);  //集合部材ID
          // GroupID, NodeID, BuildID, ShipID and MaterialKind reuse column names and Integer types
          // from ChartData.
          sq.CreateAddField("NodeID", zDLSQLite.FieldKinds.DataType.Integer);  //模様通り
          sq.CreateAddField("BuildID", zDLSQLite.FieldKinds.DataType.Integer);  //建て方
          sq.CreateAddField("ShipID", zDLSQLite.FieldKinds.DataType.Integer);  //出荷工区
          sq.CreateAddField("MaterialKind", zDLSQLite.FieldKinds.DataType.Integer);  //カラム高さ種類

          // This ends Product. A failure after this point still leaves the tables defined so far.
          sq.CreateTable_Close();

          //パート
          sq.CreateTable_Open("ProductShape"); //製品
          // ProductShape holds two Integer columns, and the second has the same name as the table,
          // so SQL text must qualify the column when the difference matters.
          sq.CreateAddField("ProductID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ProductShape", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          //パート
          sq.CreateTable_Open("PairData"); //パートデータ
          // PairData starts with ChartDataID, as do most tables defined after it. Paint, BPStdSet,
          // Basis, Floor, KeyPlan and BzMatInfo do not.
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Length", zDLSQLite.FieldKinds.DataType.Real);
          // Pair is Integer, while Length is Real.
          sq.CreateAddField("Pair", zDLSQLite.FieldKinds.DataType.Integer);
          
          // This ends PairData; the next columns belong to DataInfo.
          sq.CreateTable_Close();

          //情報
          sq.CreateTable_Open("DataInfo"); //情報
          // DataInfo has three Integer columns: ChartDataID, Type and ID. TTK_Key, at the end of
          // this method, begins with the same three.
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Type", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          //情報一般化
          sq.CreateTable_Open("Basis"); //基準
          // Basis starts with a Kind code, then ID, ID2 and ID3, then Name and ComType.
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID2", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID3", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("ComType", zDLSQLite.FieldKinds.DataType.Integer);
          // A, R, G and B are four Integer columns declared in this order.
          sq.CreateAddField("A", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("R", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("G", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("B", zDLSQLite.FieldKinds.DataType.Integer);

          // This ends Basis; the next columns go to Floor.
          sq.CreateTable_Close();

          // Floor repeats Product's opening ID, ID2, Name and ComType, and adds Z.
          sq.CreateTable_Open("Floor"); //レベル
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID2", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("ComType", zDLSQLite.FieldKinds.DataType.Integer);
          // Z is the only Real column in Floor.
          sq.CreateAddField("Z", zDLSQLite.FieldKinds.DataType.Real);

          sq.CreateTable_Close();

          // KeyPlan has just two columns, ID and Name.
          sq.CreateTable_Open("KeyPlan"); //キープラン
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);

          // This ends KeyPlan; the next columns go to BzMatInfo.
          sq.CreateTable_Close();

          // BzMatInfo mixes Integer codes, Real dimensions and a Text Size column.
          sq.CreateTable_Open("BzMatInfo"); //材料
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Shape", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("WH", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("FH", zDLSQLite.FieldKinds.DataType.Real);
          // WT and FT are Real, matching WH and FH above them.
          sq.CreateAddField("WT", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("FT", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Size", zDLSQLite.FieldKinds.DataType.Text);
          // StdF and StdW are Integer, while R1, R2 and R3 are Real.
          sq.CreateAddField("StdF", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("StdW", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("R1", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("R2", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("R3", zDLSQLite.FieldKinds.DataType.Real);
          // UnitMass and UnitArea are Real columns.
          sq.CreateAddField("UnitMass", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("UnitArea", zDLSQLite.FieldKinds.DataType.Real);
          // Seam is an Integer code; its allowed values are given by its trailing comment.
          sq.CreateAddField("Seam", zDLSQLite.FieldKinds.DataType.Integer);    //継目除去 1：100mm以上 2：試験片切り取り

          sq.CreateTable_Close();

          sq.CreateTable_Open("Paint"); //Paint
          // Paint has ID and ID3 but no ID2 column, and no ChartDataID column.
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);              //複数持ち
          sq.CreateAddField("ID3", zDLSQLite.FieldKinds.DataType.Integer);             //Paint_mにIndeｘで記録される
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          // Rate is Real here, and WeldItem also has a Real Rate column.
          sq.CreateAddField("Rate", zDLSQLite.FieldKinds.DataType.Real);
          // ID_ComMst is an Integer column.
          sq.CreateAddField("ID_ComMst", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);

          sq.CreateTable_Close();

          // PatJoint has the same columns as ConJoint except that ConJoint also has Kind after
          // ChartDataID. A column added to one is not present in the other.
          sq.CreateTable_Open("PatJoint"); //仕口
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("Pos", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("DataInfoType", zDLSQLite.FieldKinds.DataType.Integer);
          // DataInfoType and DataInfoID also appear, with the same names and Integer types, in
          // ConJoint and ConBolt.
          sq.CreateAddField("DataInfoID", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          // Connect has three columns: ChartDataID, an Integer Kind and a Real Slope_W.
          sq.CreateTable_Open("Connect"); //Pat接合
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Slope_W", zDLSQLite.FieldKinds.DataType.Real);

          sq.CreateTable_Close();

          // ConHole repeats PatHole's columns and adds an Integer Kind after ChartDataID.
          sq.CreateTable_Open("ConHole"); //Con_Hole
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          // FKiri and WKiri are Real, while the hole counts FHoleCt and WHoleCt beside them are
          // Integer.
          sq.CreateAddField("FKiri", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("FHoleCt", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("WKiri", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("WHoleCt", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("SecHole", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          // ConJoint matches PatJoint except for the added Kind column after ChartDataID.
          sq.CreateTable_Open("ConJoint"); //Con仕口
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("Pos", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("DataInfoType", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("DataInfoID", zDLSQLite.FieldKinds.DataType.Integer);
          
          sq.CreateTable_Close();

          // ConBoltID has three Integer columns: ChartDataID, Kind and ID.
          sq.CreateTable_Open("ConBoltID"); //ConボルトID
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          // ConBolt has JointID and BoltID rather than a single ID, plus the DataInfoType and
          // DataInfoID pair.
          sq.CreateTable_Open("ConBolt"); //Conボルト
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Kind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("JointID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("BoltID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("DataInfoType", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("DataInfoID", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          // WeldData uses WeldID where most tables here use ID. WeldItem and BPStdSet also carry a
          // WeldID column.
          sq.CreateTable_Open("WeldData"); //Con溶接
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("WeldID", zDLSQLite.FieldKinds.DataType.Integer);        //ID
          sq.CreateAddField("Pos", zDLSQLite.FieldKinds.DataType.Integer);
          // WeldBuiIndex is an Integer column.
          sq.CreateAddField("WeldBuiIndex", zDLSQLite.FieldKinds.DataType.Integer);  //溶接Indexをｙｙ
          sq.CreateAddField("KindName", zDLSQLite.FieldKinds.DataType.Text);         //種別名
          // Thick, WeldLen, Len and TipLen are all Real.
          sq.CreateAddField("Thick", zDLSQLite.FieldKinds.DataType.Real);            //厚さ
          sq.CreateAddField("WeldLen", zDLSQLite.FieldKinds.DataType.Real);          //溶接長さ
          sq.CreateAddField("Len", zDLSQLite.FieldKinds.DataType.Real);              //長さ
          sq.CreateAddField("TipLen", zDLSQLite.FieldKinds.DataType.Real);           //端面長
          // UT is an Integer flag, placed between Real length columns.
          sq.CreateAddField("UT", zDLSQLite.FieldKinds.DataType.Integer);            //ＵＴフラグ
          // WeldMtl is Real, not Text.
          sq.CreateAddField("WeldMtl", zDLSQLite.FieldKinds.DataType.Real);          //溶接材料
          // GouLen is Real, and MKind after it is Integer.
          sq.CreateAddField("GouLen", zDLSQLite.FieldKinds.DataType.Real);           //合い長さ
          sq.CreateAddField("MKind", zDLSQLite.FieldKinds.DataType.Integer);         //面内面外
          // Qty and PanPlace are Integer and share the same trailing comment.
          sq.CreateAddField("Qty", zDLSQLite.FieldKinds.DataType.Integer);           //（溶接部レベル形状毎）【納品書】<SurfBack_20130313_01>
          sq.CreateAddField("PanPlace", zDLSQLite.FieldKinds.DataType.Integer);      //（溶接部レベル形状毎）【納品書】<SurfBack_20130313_01>
          // TabCt is an Integer column with no comment of its own.
          sq.CreateAddField("TabCt", zDLSQLite.FieldKinds.DataType.Integer);
          // Place is an Integer column.
          sq.CreateAddField("Place", zDLSQLite.FieldKinds.DataType.Integer);         //開先位置

          // WeldFace mirrors the Integer column of the same name in ChartData.
          sq.CreateAddField("WeldFace", zDLSQLite.FieldKinds.DataType.Integer);      // Con_Weld_m "WeldFace"

          sq.CreateTable_Close();

          // WeldItem is the widest table after ChartData. It carries both ID and WeldID as
          // separate Integer columns.
          sq.CreateTable_Open("WeldItem"); //Con溶接詳細
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);              //レベル、部材、面、ShpInfo、工程共通ID
          sq.CreateAddField("WeldID", zDLSQLite.FieldKinds.DataType.Integer);          //ID
          // Direct is an Integer column.
          sq.CreateAddField("Direct", zDLSQLite.FieldKinds.DataType.Integer);          //方向
          // Code and KindCode are separate Integer columns, and KindName is Text.
          sq.CreateAddField("Code", zDLSQLite.FieldKinds.DataType.Integer);            //コード
          sq.CreateAddField("KindCode", zDLSQLite.FieldKinds.DataType.Integer);        //種別コード
          sq.CreateAddField("KindName", zDLSQLite.FieldKinds.DataType.Text);           //種別名
          // PlanCode, PlanName and PlanMark follow an Integer code, Text name and Text mark
          // pattern, repeated below for Joint, Tip and Face.
          sq.CreateAddField("PlanCode", zDLSQLite.FieldKinds.DataType.Integer);        //加工形状コード
          sq.CreateAddField("PlanName", zDLSQLite.FieldKinds.DataType.Text);           //加工形状名
          sq.CreateAddField("PlanMark", zDLSQLite.FieldKinds.DataType.Text);           //加工形状略称（記号）
          // MeltKind is an Integer code with no companion name column.
          sq.CreateAddField("MeltKind", zDLSQLite.FieldKinds.DataType.Integer);        //溶接方法コード
          //---------

          sq.CreateAddField("HandAuto", zDLSQLite.FieldKinds.DataType.Integer);        //手動／自動溶接フラグ
          // WeldJoint is Integer and sits next to the separate JointCode, JointName and JointMark
          // columns.
          sq.CreateAddField("WeldJoint", zDLSQLite.FieldKinds.DataType.Integer);

          // JointName and JointMark share a trailing comment but are separate Text columns.
          sq.CreateAddField("JointCode", zDLSQLite.FieldKinds.DataType.Integer);       //溶接継手コード
          sq.CreateAddField("JointName", zDLSQLite.FieldKinds.DataType.Text);          //溶接継手名
          sq.CreateAddField("JointMark", zDLSQLite.FieldKinds.DataType.Text);          //溶接継手名

          // TipCode, TipName and TipMark repeat the code, name and mark pattern.
          sq.CreateAddField("TipCode", zDLSQLite.FieldKinds.DataType.Integer);         //端部形状コード
          sq.CreateAddField("TipName", zDLSQLite.FieldKinds.DataType.Text);            //端部形状名
          sq.CreateAddField("TipMark", zDLSQLite.FieldKinds.DataType.Text);            //端部形状略称（記号）

          // FaceCode, FaceName and FaceMark repeat the same pattern, and FaceFlg follows as an
          // Integer.
          sq.CreateAddField("FaceCode", zDLSQLite.FieldKinds.DataType.Integer);        //開先形状コード
          sq.CreateAddField("FaceName", zDLSQLite.FieldKinds.DataType.Text);           //開先形状名
          sq.CreateAddField("FaceMark", zDLSQLite.FieldKinds.DataType.Text);           //開先形状略称（記号）
          // FaceFlg is an Integer flag.
          sq.CreateAddField("FaceFlg", zDLSQLite.FieldKinds.DataType.Integer);         //開先寸法入力フラグ
          //本社溶接ログDMOD
          sq.CreateAddField("BackPlate", zDLSQLite.FieldKinds.DataType.Integer);       //裏当板

          // ThickFrom and ThickTo are two Real bounds stored in separate columns, with no range
          // rule between them set here.
          sq.CreateAddField("ThickFrom", zDLSQLite.FieldKinds.DataType.Real);          //適応板厚（開始）
          sq.CreateAddField("ThickTo", zDLSQLite.FieldKinds.DataType.Real);            //適応板厚（終了）
          //---------

          sq.CreateAddField("GapNum", zDLSQLite.FieldKinds.DataType.Real);             //ギャップ基準番号
          // GapText is Text, while GapNum before it is Real.
          sq.CreateAddField("GapText", zDLSQLite.FieldKinds.DataType.Text);            //ギャップ文字
          //[FixMark_20130320] ↓↓
          sq.CreateAddField("Sta1", zDLSQLite.FieldKinds.DataType.Real);               //溶接開始
          // Sta1 and Sta2 are Real.
          sq.CreateAddField("Sta2", zDLSQLite.FieldKinds.DataType.Real);               //溶接終了
          //[FixMark_20130320] ↑↑

          sq.CreateAddField("Root", zDLSQLite.FieldKinds.DataType.Real);               //溶接開先寸法（ルート寸法）
          // Root, FSize, TipDepth1 and TipDepth2 are Real dimension columns.
          sq.CreateAddField("FSize", zDLSQLite.FieldKinds.DataType.Real);              //溶接開先寸法（ルートフェース寸法）
          // TipDepth1 and TipDepth2 share a trailing comment but are separate columns.
          sq.CreateAddField("TipDepth1", zDLSQLite.FieldKinds.DataType.Real);          //溶接開先寸法（開先深さ）
          sq.CreateAddField("TipDepth2", zDLSQLite.FieldKinds.DataType.Real);          //溶接開先寸法（開先深さ）

          // UTAuto and RateFlg are Integer flags.
          sq.CreateAddField("UTAuto", zDLSQLite.FieldKinds.DataType.Integer);          //UT自動算出フラグ
          // RateFlg is declared ahead of the Rate column itself, which comes later in the same
          // table.
          sq.CreateAddField("RateFlg", zDLSQLite.FieldKinds.DataType.Integer);         //Rate有無フラグ

          //(2017-02-23)　NGBOX梯子段数用項目追加 ↓
          sq.CreateAddField("FSizeFlg", zDLSQLite.FieldKinds.DataType.Integer);        //溶接開先寸法 (ルートフェース寸法) 変数計算用追加
          // FSizeKei1 is Integer while FSizeKei2 is Real. Values written to them must fit these
          // declared types.
          sq.CreateAddField("FSizeKei1", zDLSQLite.FieldKinds.DataType.Integer);        //溶接開先寸法 (ルートフェース寸法) 変数計算用追加
          // FSizeKei2 is the only Real column in this group.
          sq.CreateAddField("FSizeKei2", zDLSQLite.FieldKinds.DataType.Real);          //溶接開先寸法 (ルートフェース寸法) 変数計算用追加
          //溶接開先寸法 (開先深さ) 変数計算用追加
          sq.CreateAddField("TipDFlg1", zDLSQLite.FieldKinds.DataType.Integer);        //開先深さ1　変数計算用
          // TipD1Kei1 through TipD1Kei3 are all Integer and follow the TipDFlg1 flag.
          sq.CreateAddField("TipD1Kei1", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用
          sq.CreateAddField("TipD1Kei2", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用
          sq.CreateAddField("TipD1Kei3", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用
          // TipDFlg2 and TipD2Kei1 through TipD2Kei3 repeat the group above, but their trailing
          // comments still say 1.
          sq.CreateAddField("TipDFlg2", zDLSQLite.FieldKinds.DataType.Integer);        //開先深さ1　変数計算用
          sq.CreateAddField("TipD2Kei1", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用
          sq.CreateAddField("TipD2Kei2", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用
          sq.CreateAddField("TipD2Kei3", zDLSQLite.FieldKinds.DataType.Integer);       //開先深さ1　変数計算用


          // Rate is Real.
          sq.CreateAddField("Rate", zDLSQLite.FieldKinds.DataType.Real);               //00065

          // BPLKindID and BPLStdID are Integer columns.
          sq.CreateAddField("BPLKindID", zDLSQLite.FieldKinds.DataType.Integer);       //BPLKindID
          sq.CreateAddField("BPLStdID", zDLSQLite.FieldKinds.DataType.Integer);       //BPLStdID

          // BPStdMode is an Integer column.
          sq.CreateAddField("BPStdMode", zDLSQLite.FieldKinds.DataType.Integer);  //モード

          // BPLThick and BPLWidth are Real.
          sq.CreateAddField("BPLThick", zDLSQLite.FieldKinds.DataType.Real);  //BPLThick
          sq.CreateAddField("BPLWidth", zDLSQLite.FieldKinds.DataType.Real);  //BPLWidth
          // BPLRateFlg is an Integer flag; its values are given by its trailing comment.
          sq.CreateAddField("BPLRateFlg", zDLSQLite.FieldKinds.DataType.Integer);  //BPLRateFlg 0:補助板計算無し 1:係数(補助板計算)有り
          // BPLWeldQuantityRate is the last WeldItem column. New WeldItem columns must come before
          // the next CreateTable_Close.
          sq.CreateAddField("BPLWeldQuantityRate", zDLSQLite.FieldKinds.DataType.Real);  //補助板施工量計算用係数





          // This ends WeldItem; the next columns go to BPStdSet.
          sq.CreateTable_Close();

          // BPStdSet holds three Integer columns, WeldID, StdID and StdIDBPL, and no ChartDataID
          // column.
          sq.CreateTable_Open("BPStdSet"); //Con溶接詳細
          sq.CreateAddField("WeldID", zDLSQLite.FieldKinds.DataType.Integer);          //ID
          sq.CreateAddField("StdID", zDLSQLite.FieldKinds.DataType.Integer);           //基準仕様No
          sq.CreateAddField("StdIDBPL", zDLSQLite.FieldKinds.DataType.Integer);        //BPL仕様No
          // This ends BPStdSet.
          sq.CreateTable_Close();

          //本社情報
          //-----------------------------------------------------------------
          sq.CreateTable_Open("BoltInfo"); //ボルト情報
          // BoltInfo has an Integer ID column.
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);            //BoltInfo1_m
          // BoltSyu is Text while BoltKind is Integer. They are different columns with different
          // types.
          sq.CreateAddField("BoltSyu", zDLSQLite.FieldKinds.DataType.Text);          //ボルト種
          sq.CreateAddField("BoltKind", zDLSQLite.FieldKinds.DataType.Integer);      //ボルト種別
          // BoltPos is an Integer column.
          sq.CreateAddField("BoltPos", zDLSQLite.FieldKinds.DataType.Integer);       //段取りPos
          sq.CreateTable_Close();

          // PatInfo_PLCut has one Integer column named the same as the table, after ChartDataID.
          sq.CreateTable_Open("PatInfo_PLCut"); //PatPLカット情報
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("PatInfo_PLCut", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          // PlateInfo holds an Integer CutMethod and Real slope, diameter and corner values.
          sq.CreateTable_Open("PlateInfo"); //PL切断
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("CutMethod", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("SlopeL", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("SlopeR", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("InsideDiameter", zDLSQLite.FieldKinds.DataType.Real);
          // Corner1A through Corner4B are eight Real columns, declared in A then B order for
          // corners 1 to 4.
          sq.CreateAddField("Corner1A", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner1B", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner2A", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner2B", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner3A", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner3B", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner4A", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("Corner4B", zDLSQLite.FieldKinds.DataType.Real);

          sq.CreateTable_Close();

          // PatHole has the same columns as ConHole minus Kind.
          sq.CreateTable_Open("PatHole"); //Pat用Hole定義
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("FKiri", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("FHoleCt", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("WKiri", zDLSQLite.FieldKinds.DataType.Real);
          sq.CreateAddField("WHoleCt", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Name", zDLSQLite.FieldKinds.DataType.Text);
          sq.CreateAddField("SecHole", zDLSQLite.FieldKinds.DataType.Integer);

          sq.CreateTable_Close();

          //TTKキー情報のため一時的に設定
          sq.CreateTable_Open("TTK_Key"); //検索キー（ＴＴＫ）
          // TTK_Key begins like DataInfo and adds Mat_PartsNo, PartsKind and PartsNo.
          sq.CreateAddField("ChartDataID", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("Type", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("ID", zDLSQLite.FieldKinds.DataType.Integer);
          // Mat_PartsNo and PartsNo are separate Integer columns.
          sq.CreateAddField("Mat_PartsNo", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("PartsKind", zDLSQLite.FieldKinds.DataType.Integer);
          sq.CreateAddField("PartsNo", zDLSQLite.FieldKinds.DataType.Integer);

          // This closes TTK_Key, the last table. Reaching this line means every table above was
          // defined without an exception.
          sq.CreateTable_Close();
        }
        catch (Exception)
        {
          // The message is the only sign of failure. The exception is neither logged nor rethrown,
          // and the method continues straight to DB_Close.
          MessageBox.Show("データベース作成に失敗しました");
        }
        // DB_Close runs after both success and a caught schema failure. It is skipped only when
        // DB_Open itself threw, since that exception leaves the block before reaching here.
        sq.DB_Close();
      }
    }
    #endregion
  }
}
