/*
 * Holds the data for one row of an SFD chart: a product part with its IDs, grouping references,
 * material, size, mass, paint, welds, holes and its left, right and middle connections. It also
 * holds the connection, plate and sleeve plate records used by those rows. ChartData and Connect
 * each offer a default constructor that creates every owned list and nested object, a copy
 * constructor that builds a new object from a source, and Copy(ref target), which writes this
 * object's values into an existing target. Copy expects a target whose nested objects and lists
 * already exist, such as one built by the default constructor, because it copies into them or
 * clears them in place.
 */
using System;
using System.Collections.Generic;
using Geometry;
using System.Windows.Forms;

namespace LN
{
	//--------------------------------------------
    //クラス(名  前　空  間)
	//--------------------------------------------

	/// <summary>
	/// LN製品で使用するチャートはSFD(製品構成部品表)。
	/// </summary>
	public partial class zLNSFDChart : IDisposable
	{
        /// <summary>
        /// SFDチャートで使用する型
        /// </summary>
        public static partial class ChartTypes 
        {
		    //--------------------------------------------
            //ペア生成データ型
		    //--------------------------------------------

		    /// <summary>
		    /// ペア用データ型
		    /// </summary>
		    public partial class PairData : Geometry.IDLCopy<PairData>
		    {
			    //---------
			    public PairData(PairData vobjData)
			    {
				    // Copies ID, Length and Pair straight from the source, so vobjData must not be
				    // null. The three assignments are all the state this constructor sets.
				    this.ID = vobjData.ID;
				    this.Length = vobjData.Length;
				    this.Pair = vobjData.Pair;
    			
			    }//PairData
		    }
		    //*PairData


		    //--------------------------------------------
            //Connect型
		    //--------------------------------------------

		    /// <summary>
		    /// Connectリスト型用のデータ型
		    /// </summary>
		    public class Connect : IDLCopy<Connect>
		    {
			    /// <summary>
			    /// Hole, Joint and Bolt hold objects that are copied one item at a time into new
			    /// instances by Copy and by the copy constructor. BoltID holds plain ints copied by
			    /// value.
			    /// </summary>
			    public List<Hole> Hole; //板の場合の孔情報
			    public List<Joint> Joint; //Connectの位置情報
			    public List<int> BoltID;
			    public List<Bolt> Bolt;
			    /// <summary>
			    /// Plain double, copied by assignment. The default constructor sets it to 0.
			    /// </summary>
			    public double Slope_W;

			    //------
			    public Connect()
			    {
				    // Every list is created here because Copy calls Clear on the target's lists. A
				    // target built with this constructor therefore always has lists to clear and
				    // refill.
				    Hole = new List<Hole>();
				    Joint = new List<Joint>();
				    BoltID = new List<int>();
				    Bolt = new List<Bolt>();
				    Slope_W = 0;

			    }//


			    //------
			    public void Copy(ref Connect robjItem)
			    {
				    // Copy fills an existing target. It clears and refills the target's own lists
				    // rather than replacing them, so code that holds a reference to robjItem.Hole
				    // sees the new contents. Each source Hole is written into a fresh Hole through
				    // Hole.Copy, so the target list holds new instances in the same order. For
				    // example, two source holes give a target list of exactly two new Hole
				    // objects, whatever the list held before.
				    robjItem.Hole.Clear();
				    for (int i = 0; i < Hole.Count; i++)
				    {
					    Hole objItem = new Hole();
					    Hole[i].Copy(ref objItem);
					    robjItem.Hole.Add(objItem);
				    }

				    // Same clear-and-refill pattern as Hole. Each Joint is copied through
				    // Joint.Copy into a new Joint.
				    robjItem.Joint.Clear();
				    for (int i = 0; i < Joint.Count; i++)
				    {
					    Joint objItem = new Joint();
					    Joint[i].Copy(ref objItem);
					    robjItem.Joint.Add(objItem);
				    }

				    // BoltID values are ints, so adding them one by one gives an independent list
				    // with the same order and count.
				    robjItem.BoltID.Clear();
				    for (int i = 0; i < BoltID.Count; i++)
				    {
					    robjItem.BoltID.Add(BoltID[i]);
				    }
                    // Bolt follows the same pattern. Each item is copied with Bolt.Copy into a new
                    // Bolt before it is added.
                    robjItem.Bolt.Clear();
                    for (int i = 0; i < Bolt.Count; i++)
                    {
                        Bolt objItem = new Bolt();
                        Bolt[i].Copy(ref objItem);
                        robjItem.Bolt.Add(objItem);
                    }
				    // Slope_W is assigned last. No earlier step depends on it.
				    robjItem.Slope_W = Slope_W;

			    }//Copy

			
			    //------
			    public Connect(Connect vobjData)
			    {
				    // The copy constructor creates new lists instead of clearing existing ones,
				    // because this object has none yet. Holes and Joints are copied through their
				    // copy constructors. vobjData and each of its lists must be non-null, since
				    // their Count is read at once.
				    this.Hole = new List<Hole>();
				    for (int i = 0; i < vobjData.Hole.Count; i++)
				    {
					    Hole item = new Hole(vobjData.Hole[i]);
					    this.Hole.Add(item);
				    }

				    this.Joint = new List<Joint>();
				    for (int i = 0; i < vobjData.Joint.Count; i++)
				    {
					    Joint item = new Joint(vobjData.Joint[i]);
					    this.Joint.Add(item);
				    }

				    // BoltID is copied value by value. The new list is independent of the source
				    // list.
				    this.BoltID = new List<int>();
				    for (int i = 0; i < vobjData.BoltID.Count; i++)
				    {
					    this.BoltID.Add(vobjData.BoltID[i]);
				    }

				    // Each Bolt is copied into a fresh instance, as in Copy, so the new list
				    // shares no Bolt objects with the source.
				    this.Bolt = new List<Bolt>();
                    for (int i = 0; i < vobjData.Bolt.Count; i++)
                    {
                        Bolt item = new Bolt();
                        vobjData.Bolt[i].Copy(ref item);
                        this.Bolt.Add(item);
                    }
				    // With this, every field of the source has been copied. Slope_W is the only
				    // scalar field.
				    this.Slope_W = vobjData.Slope_W;
    			

			    }//Connect

		    }//Connect
		    //*Connect


		    //--------------------------------------------
            //チャート型
		    //--------------------------------------------

		    /// <summary>
		    /// データチャート
		    /// </summary>
		    public class ChartData : IDLCopy<ChartData>
		    {
			    //--------------------------------
                //基本情報
			    //--------------------------------

			    public Product Product;

			    /// <summary>
			    /// ペア情報
			    /// </summary>
			    public PairData Pair;

			    /// <summary>
			    /// ペア生成フラグ
			    /// </summary>
			    public int PairFlg;

			    public zLNSFDLiner.Types.DataInfo DataInfo;
			    /// <summary>
			    /// Plain int that goes with DataInfo. It defaults to 0 and is copied by assignment
			    /// in both copy paths.
			    /// </summary>
			    public int DataInfo_PartNo;

			    /// <summary>
			    /// 部品のもとになっているプレート番号。
			    /// </summary>
			    public int PlateNo;


			    /// <summary>
			    /// シーケンスナンバー（プリント用）
			    /// </summary>
			    public int Seq;

			    /// <summary>
			    /// 親フラグ
			    /// （SFDの層構造グループ区別に使用する）
			    /// </summary>
			    public ChartEnums.Parent ParentFlg;

			    /// <summary>
			    /// ブレースのBHプレートFLG(tblPlate.BHFlg)
			    /// </summary>
			    public bool BHPalteFlg;

			    /// <summary>
			    /// LNのID
			    /// -tblChart.ID
			    /// </summary>
			    public int ID;

			    /// <summary>
			    ///LN親
			    /// -tblChart.ParentID
			    /// </summary>
			    public int ParentID;

                /// <summary>
                /// LN親
                /// -tblChart.ParentIDPLに辿る
                /// </summary>
                public int ParentIDPL;


                /// <summary>
                /// LN親の親
                /// -tblchart.ParentIDPLに辿る
                /// tblPlated.ParentID2に戻っている場合に使用
                /// </summary>
                public int ParentID2;
                /// <summary>
                /// 領域ID
                /// </summary>
                public Basis AreaData;

                /// <summary>
                /// ノードID
                /// </summary>
                public Basis Node;

                /// <summary>
                /// ライン明細 
                /// </summary>
                public Basis NodeLn;

                /// <summary>
                /// グループID
                /// </summary>
                public Basis Group;

                /// <summary>
                /// DBC(Top)の面
                /// </summary>
                public Basis Face_DBC;

                /// <summary>
                /// DBC(Botm)の面
                /// </summary>
                public Basis Face_DBCLn;

                /// <summary>
                /// パーリンの面
                /// </summary>
                public Basis Face_Purlin;

                /// <summary>
                /// パネル
                /// </summary>
                public Basis Panel;

                /// <summary>
                /// パーリンのパネル
                /// </summary>
                public Basis PanelPurlin;

                /// <summary>
                /// パネルの明細
                /// </summary>
                public Basis PanelLn;

                /// <summary>
                /// 床のID
                /// </summary>
                public Floor Floor;

                /// <summary>
                /// Like the other Basis fields, it gets its own instance in the default
                /// constructor. It is copied through Basis.Copy or the Basis copy constructor, so
                /// two rows never share it after a copy.
                /// </summary>
                public Basis Setu;

                /// <summary>
                /// ビルディング用
                /// </summary>
                public Basis Build;

                /// <summary>
                /// シッピング用
                /// </summary>
                public Basis Ship;



			    /// <summary>
			    /// KeyPlan1 and KeyPlan2 are separate KeyPlan objects. Copy writes into the
			    /// target's existing instances, and the copy constructor builds new ones.
			    /// </summary>
			    public KeyPlan KeyPlan1;
			    public KeyPlan KeyPlan2;


			    /// <summary>
			    /// LNのマテリアルID
			    /// </summary>
			    public int MaterialID;

			    /// <summary>
			    /// BzMatIDに該当する。
			    /// この値は数量の集計に使用する。
			    /// </summary>
			    public int BzMatID;

                /// <summary>
                /// BzMatIDを一時的に保存
                /// </summary>
                public int BzMatID_Temp;

                /// <summary>
                /// BzMat情報を直接格納する（BzMatIDが無い場合を想定）
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMatInfo;


			    /// <summary>
			    /// マテリアル名
			    /// </summary>
			    public string KindName;


			    /// <summary>
			    /// 規格名
			    /// </summary>
			    public string StdName;


			    /// <summary>
			    /// 種別名
			    /// </summary>
			    public string SizeKind;


			    /// <summary>
			    /// Starts as ChartEnums.SPL.OFF and is copied by assignment.
			    /// </summary>
			    public ChartEnums.SPL SPLFlg;

			    /// <summary>
			    /// プレート幅。DB登録されているプレート幅。
			    /// </summary>
			    public double WH;

                /// <summary>
                /// 補正済みプレート幅
                /// </summary>
                public double FH;

			    /// <summary>
			    /// プレート高さ
			    /// </summary>
			    public double PLHeight;

                /// <summary>
                /// プレート幅
                /// </summary>
                public double PLWidth;


			    /// <summary>
			    /// 長さ
			    /// </summary>
			    public double Length;

			    /// <summary>
			    /// ハンチ寸法。
			    /// </summary>
			    public double Length_Hanchi;

			    /// <summary>
			    /// 本体＋付属品含めた数量
			    /// </summary>
			    public int WareQty;

			    /// <summary>
			    /// 数量
			    /// </summary>
			    public int Num;

			    /// <summary>
			    /// 重量MassRealに数量Numをかけたもの
			    /// </summary>
			    public double Mass;

			    /// <summary>
			    /// プレート計算重量
			    /// </summary>
			    public double MassOrigin;

			    /// <summary>
			    /// 計算された重さ。
			    /// 数量は含まない1つの重量。
			    /// </summary>
			    public double MassReal;

			    /// <summary>
			    /// 重量MassRealの初期値
			    /// </summary>
			    public double MassRealOrigin;

                /// <summary>
                /// （部品）面積
                /// </summary>
			    public double Area;

                /// <summary>
                /// 実塗装面積。
                /// </summary>
			    public double AreaReal;


                /// <summary>
			    /// LNのマテリアル名
			    /// </summary>
			    public string MatName;


			    /// <summary>
			    /// 記号
			    /// </summary>
			    public string Fugou;


			    /// <summary>
			    /// Parts別の集計や計算に使用する。
			    /// </summary>
			    public ChartEnums.Parts Parts;


			    /// <summary>
			    /// Parts別の集計や計算に使用する。
			    /// </summary>
			    public int PParts;


			    /// <summary>
			    /// 親のパーツ
			    /// </summary>
			    public ChartEnums.Parts ParentParts;


			    /// <summary>
			    /// 塗装の値を格納する。
			    /// </summary>
			    public Paint Paint;

                /// <summary>
                /// 継手の情報を格納する。
                /// </summary>
                public Joint PatJoint;

			    /// <summary>
			    /// 部品に繋がっている接合情報
			    /// </summary>
			    public Connect L; //左
			    /// <summary>
			    /// R and M, like L, each own a separate Connect. The default constructor creates
			    /// all three, so Connect.Copy always finds the lists it clears on the target side.
			    /// </summary>
			    public Connect R; //右
			    public Connect M; //中

			    /// <summary>
			    /// 並び替えに使うプロパティ
			    /// </summary>
			    public ChartEnums.SortType SortType;

			    /// <summary>
			    /// 溶接情報
			    /// </summary>
			    public List<WeldData> WeldData;


			    //--2005.09.09 追加
                /// <summary>
                /// 納まり図用属性マニュアルの設定段を格納する。
                /// </summary>
			    public string Setudan;

                /// <summary>
                /// 納まり図用属性マニュアル入力の加工属性の内容を格納する。
                /// </summary>
			    public string Kakou;


                //--2005.09.10追加
			    /// <summary>
			    /// 納まり図用属性マニュアル入力の分類名の内容を格納する。
			    /// </summary>
			    public string Bunrui;

			    //--2006.05.22
			    /// <summary>
			    /// ボルトの詳細情報。
			    /// </summary>
			    public BoltInfo BoltInfo;

			    //--2007.03.08 enm.MaterialKindを取得拡張
			    public zLNSFDLiner.Enums.MaterialKind? MaterialKind;

			    //--2007.03.08 enm.MaterialKindを取得拡張
			    public zLNSFDLiner.Enums.MaterialKind? MaterialKindLiner2;

			    /// <summary>
			    /// tblMatLiner2.MaterialKindLiner2のデータ
			    /// </summary>
			    public string MaterialKindName;

			    //--2007.03.08 enm.PatInfo_Typeを取得拡張
			    public zLNSFDLiner.Enums.PatInfo_Type PatInfo_Type;

			    /// <summary>
			    /// Nullable enum that starts as null in the default constructor. ComponentType_Name
			    /// starts as an empty string and is copied on its own, so the two fields are kept
			    /// separately and can differ.
			    /// </summary>
			    public zLNSFDLiner.Enums.ComponentType? ComponentType;

			    /// <summary>
			    /// ComponentTypeの名前
			    /// </summary>
			    public string ComponentType_Name;

			    /// <summary>
			    /// PatInfo_Typeの名前
			    /// </summary>
			    public string PatInfo_TypeName;

			    //---2008.01.05 部品リストで追加。

			    public ChartEnums.Parts_Type? Parts_Type;

			    /// <summary>
			    /// Parts_Typeの名前を扱う
			    /// </summary>
			    public string Parts_TypeName;

			    /// <summary>
			    /// Nullable like Parts_Type. It starts as null, with Sec_TypeName starting as an
			    /// empty string.
			    /// </summary>
			    public ChartEnums.Sec_Type? Sec_Type;

			    /// <summary>
			    /// Sec_Typeの名前を扱う
			    /// </summary>
			    public string Sec_TypeName;

			    /// <summary>
			    /// Defaults to ChartEnums.PartSortType.Mat, while SortType above defaults to
			    /// ChartEnums.SortType.Mat. The two sort fields are separate and are copied
			    /// separately.
			    /// </summary>
			    public ChartEnums.PartSortType PartsSortType;

			    /// <summary>
			    /// Plain int that defaults to 0 and is copied by assignment.
			    /// </summary>
			    public int PartsSort;

			    /// <summary>
			    /// The PatInfo_Pattern, PatInfo_CutOff and PatInfo_Weld nullable enums all start as
			    /// null and are copied by assignment, which keeps null as null.
			    /// </summary>
			    public zLNSFDLiner.Enums.PatInfo_Pattern? PatInfo_Pattern;

			    public zLNSFDLiner.Enums.PatInfo_CutOff? PatInfo_CutOff;

			    public zLNSFDLiner.Enums.PatInfo_Weld? PatInfo_Weld;

			    /// <summary>
			    /// List of enum values. Both copy paths build a new list and add the values one by
			    /// one, so the copy never shares this list object with its source.
			    /// </summary>
			    public List<zLNSFDLiner.Enums.PatInfo_PLCut> PatInfo_PLCut;

			    /// <summary>
			    /// Trueならプレートに孔あり
			    /// </summary>
			    public bool HoleFlg;

			    /// <summary>
			    /// Defaults to 0 and is copied by assignment.
			    /// </summary>
			    public int PatShapeID;

                /// <summary>
                /// プリント制御。true = ON
                /// </summary>
                public bool PrintFlg;

			    /// <summary>
			    /// CoreConnect defaults to false, and ConnectCoreID and ConnectColumID default to
			    /// 0. All three are copied by assignment.
			    /// </summary>
			    public bool CoreConnect;

                public int ConnectCoreID;  // CoreConnectの関連元コアパートのID 格納
                public int ConnectColumID; // コアパートの関連元のコラムパートのID 格納


			    /// <summary>
			    /// DBCFlg, Expand and HanchFlg default to false, 0 and false. Each is copied by
			    /// assignment.
			    /// </summary>
			    public bool DBCFlg;

			    public double Expand;


                public bool HanchFlg;


			    /// <summary>
			    /// 屋外使用物Flag
			    /// </summary>
			    public int OutFlg;


			    /// <summary>
			    /// 内径有＝TRUE
			    /// </summary>
			    public bool InsideDiameterFlg;


			    /// <summary>
			    /// May be null. The default constructor sets it to null. Both copy paths create a
			    /// new PlateInfo only when the source has one, so rows never share a PlateInfo
			    /// object.
			    /// </summary>
			    public PlateInfo PlateInfo;


			    /// <summary>
			    /// 孔情報
			    /// </summary>
			    public List<Hole> PatHole;

			    /// <summary>
			    /// Starts as null. When present, it is copied through the Key copy constructor, so
			    /// the copy gets its own Key object.
			    /// </summary>
			    public zLNTTK_IDManager.KeyModel.Key TTK_Key;

			    /// <summary>
			    /// マテリアルのArch品を見分けるフラグ
			    /// </summary>
			    public bool Arch;

			    /// <summary>
			    /// Nullable enum that starts as null and is copied by assignment.
			    /// </summary>
			    public zLNSFDLiner.Enums.InpType? InpType;

			    /// <summary>
			    /// 表裏情報
			    /// </summary>
			    public ChartEnums.WeldFace WeldFace;

			    /// <summary>
			    /// グループ名
			    /// </summary>
			    public string ConnectGroup;

			    /// <summary>
			    /// Defaults to zLNSFDLiner.Enums.BuildStatus.None.
			    /// </summary>
			    public zLNSFDLiner.Enums.BuildStatus BuildStatus;

			    /// <summary>
			    /// Defaults to true in the default constructor, one of only two flags here with
			    /// that default, PrintFlg being the other.
			    /// </summary>
			    public bool TanFlg;


			    /// <summary>
			    /// 二段スカラップ、ねじ孔の表記分類
			    /// </summary>
			    public zLNSFDLiner.Enums.SecHoleKind? SecHole;

			    /// <summary>
			    /// 孔の数
			    /// </summary>
			    public int HoleCt;

			    /// <summary>
			    /// PLの印刷を製作部品表でしなければならないマテリアルに印を入れる
			    /// </summary>
			    public bool PLOrderFlg;

                public zLNSFDLiner.Enums.MaterialKind? StrutCon1; // コラム筋交い情報 取得していない場合は null
                public zLNSFDLiner.Enums.MaterialKind? StrutCon2; //

                /// <summary>
                /// Defaults to ChartEnums.SumKind.Main.
                /// </summary>
                public ChartEnums.SumKind SumKind;

                /// <summary>
                /// HTBFlgM, BoltFlgM and BuiM default to 0, 0 and an empty string. They are copied
                /// by assignment in both copy paths.
                /// </summary>
                public int HTBFlgM;
                public int BoltFlgM;
                public string BuiM;

                /// <summary>
                /// BlockMCode defaults to 0 and BlockM to an empty string. Both are copied by
                /// assignment.
                /// </summary>
                public int BlockMCode;
                public string BlockM;

                //-------

                //------
                public ChartData()
                {

                    //-----
                    //基本情報
                    //-----
                    Product = new Product();
				    // Every nested reference object and list is created here, apart from PlateInfo
				    // and TTK_Key. Copy relies on this, because it copies into the target's
				    // existing Pair, DataInfo, Basis fields, KeyPlans, Paint, PatJoint, BoltInfo,
				    // WeldData and L/R/M.
				    Pair = new PairData();
					PairFlg = 0;

					//-----
					ParentFlg = ChartEnums.Parent.Parent;

					// Defaults to false.
					BHPalteFlg = false;

					// DataInfo gets its own instance, so DataInfo.Copy has a target to write into.
					DataInfo = new zLNSFDLiner.Types.DataInfo();
					DataInfo_PartNo = 0;

					// PlateNo starts at -1, whereas ID, ParentID, ParentIDPL and ParentID2 start
					// at 0. A default row can therefore be told apart from a row with plate number
					// 0.
					PlateNo = -1;
					Seq = 0;

					ID = 0;
					ParentID = 0;
                    ParentIDPL = 0;
                    ParentID2 = 0;

					// Each Basis field gets its own instance, so the Basis.Copy calls in Copy have
					// a target and no two rows share one.
					AreaData = new Basis();
					Node = new Basis();
					NodeLn = new Basis();
					Group = new Basis();
					Face_DBC = new Basis();
					Face_DBCLn = new Basis();
					Face_Purlin = new Basis();
					Panel = new Basis();
                    PanelPurlin = new Basis();
                    PanelLn = new Basis();
					Floor = new Floor();
					Setu = new Basis();
					Build = new Basis();//ビルディング
					Ship = new Basis();


					// Two separate KeyPlan instances.
					KeyPlan1 = new KeyPlan();
					KeyPlan2 = new KeyPlan();

					//-----
                    //単品部品情報
					//-----
					MaterialID = 0;
					// The name strings start as empty strings, not null. The copy paths then carry
					// empty strings forward.
					KindName = "";
					StdName = "";
					SizeKind = "";

					BzMatID = 0;
					BzMatID_Temp = 0;
					// BzMatInfo starts as a new Material. Copy replaces the target's BzMatInfo
					// rather than writing into it.
					BzMatInfo = new SteelFrame.BarModel.BarTypes.Material();

					SPLFlg = ChartEnums.SPL.OFF;

					// Every size, length, quantity, mass and area value starts at 0.
					WH = 0;
					FH = 0;
					PLHeight = 0;
					PLWidth = 0;
					Length = 0;
					Length_Hanchi = 0;

					WareQty = 0;
					Num = 0;
					Mass = 0;

					MassOrigin = 0;
					MassReal = 0;

					MassRealOrigin = 0;//MassReal値保存域

					Area = 0;

					AreaReal = 0;

					MatName = "";
					Fugou = "";

					// Parts and ParentParts both default to ChartEnums.Parts.Non, and PParts
					// defaults to 0.
					Parts = ChartEnums.Parts.Non;
					PParts = 0;
					ParentParts = ChartEnums.Parts.Non;

					Paint = new Paint();

					PatJoint = new Joint();

					// WeldData starts as an empty list. Copy clears and refills the target's list,
					// so it must exist.
					WeldData = new List<WeldData>();

					// L, R and M are created here because Connect.Copy calls Clear on the target's
					// Hole, Joint, BoltID and Bolt lists.
					L = new Connect();
					R = new Connect();
					M = new Connect();

					SortType = ChartEnums.SortType.Mat;

					Setudan = "";
					Kakou = "";
					Bunrui = "";

					// BoltInfo gets its own instance for BoltInfo.Copy to write into. The
					// MaterialKind fields start as null.
					BoltInfo = new BoltInfo();
					MaterialKind = null;
					MaterialKindLiner2 = null;
					MaterialKindName = "";

                    // PatInfo_Type is not nullable and starts at None. ComponentType next to it is
                    // nullable and starts as null.
                    PatInfo_Type = zLNSFDLiner.Enums.PatInfo_Type.None;
					ComponentType = null;
					ComponentType_Name = "";
					PatInfo_TypeName = "";

					//---2008.01.05
					Parts_Type = null;
					Parts_TypeName = "";
					Sec_Type = null;
					Sec_TypeName = "";

					PartsSortType = ChartEnums.PartSortType.Mat;
					PartsSort = 0;
					PatInfo_Pattern = null;
					PatInfo_CutOff = null;
					PatInfo_Weld = null;
					// PatInfo_PLCut starts as an empty list, not null.
					PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
					HoleFlg = false;
					PatShapeID = 0;


                    //-----
                    //重要部分
                    //-----
                    PrintFlg = true; //出力用フラグを初期化
					// Flags in this group default to false and the IDs to 0. PrintFlg, set just
					// above, defaults to true.
					CoreConnect = false;
                    ConnectCoreID = 0;
                    ConnectColumID = 0;
                    DBCFlg = false;
					Expand = 0;
					HanchFlg = false;
					OutFlg = 0;
                    InsideDiameterFlg = false;

					// PlateInfo stays null until a plate shape is assigned. The copy paths keep
					// null as null.
					PlateInfo = null;

					// PatHole starts empty. Copy replaces the target's PatHole with a new list
					// instead of clearing it.
					PatHole = new List<Hole>();

					// TTK_Key starts as null, and the copy paths keep null as null.
					TTK_Key = null;

					//-----
					Arch = false;
					InpType = null;
					// WeldFace defaults to ChartEnums.WeldFace.None2.
					WeldFace = ChartEnums.WeldFace.None2;
					ConnectGroup = "";
					BuildStatus = zLNSFDLiner.Enums.BuildStatus.None;
					TanFlg = true;


					// SecHole, StrutCon1 and StrutCon2 start as null. HoleCt starts at 0,
					// PLOrderFlg at false and SumKind at Main.
					SecHole = null;
					HoleCt = 0;
					PLOrderFlg = false;
					StrutCon1 = null;
					StrutCon2 = null;
					SumKind = ChartEnums.SumKind.Main;

					// The last fields set, all to 0 or to an empty string.
					HTBFlgM = 0;
					BoltFlgM = 0;
					BuiM = "";

					BlockMCode = 0;
					BlockM = "";

                }//ChartData
				
                /// <summary>
                /// Copy writes every field into an existing robjItem. Value and string fields are
                /// assigned, and most nested objects are copied into the target's existing
                /// instances through their own Copy methods. BzMatInfo, PatInfo_PLCut, PatHole,
                /// PlateInfo and TTK_Key are instead replaced with new objects. robjItem and its
                /// nested fields must already exist, for example from the default constructor. The
                /// steps do not depend on each other, so their order can change without altering
                /// the result.
                /// </summary>
                public void Copy(ref ChartData robjItem)
                {
                    //-----
                    //基本情報
                    //-----
                    this.Product.Copy(ref robjItem.Product);
					// PairData.Copy writes into the target's existing Pair, so robjItem.Pair must
					// not be null.
					Pair.Copy(ref robjItem.Pair);
					robjItem.PairFlg = this.PairFlg;

					// DataInfo is copied into the target's existing DataInfo. DataInfo_PartNo is
					// copied as a plain int.
					DataInfo.Copy(ref robjItem.DataInfo);
					robjItem.DataInfo_PartNo = DataInfo_PartNo;

					robjItem.PlateNo = this.PlateNo;
					
					//---シーケンスナンバー
					robjItem.Seq = this.Seq;
					//-----

					robjItem.ParentFlg = this.ParentFlg;

					// Flag copied by assignment.
					robjItem.BHPalteFlg = this.BHPalteFlg;
					//-----

					robjItem.ID = this.ID;
					// The ID fields are copied by assignment.
					robjItem.ParentID = this.ParentID;
                    robjItem.ParentIDPL = this.ParentIDPL;
                    robjItem.ParentID2 = this.ParentID2;
					// Each Basis is copied into the matching Basis that already exists on the
					// target, field by field through Basis.Copy.
					AreaData.Copy(ref robjItem.AreaData);
					Node.Copy(ref robjItem.Node);
					NodeLn.Copy(ref robjItem.NodeLn);
					Group.Copy(ref robjItem.Group);
					Face_DBC.Copy(ref robjItem.Face_DBC);
					Face_DBCLn.Copy(ref robjItem.Face_DBCLn);
					Face_Purlin.Copy(ref robjItem.Face_Purlin);
					Panel.Copy(ref robjItem.Panel);
					PanelPurlin.Copy(ref robjItem.PanelPurlin);
					PanelLn.Copy(ref robjItem.PanelLn);
					// Floor is copied the same way through Floor.Copy.
					this.Floor.Copy(ref robjItem.Floor);
					Setu.Copy(ref robjItem.Setu);
					Build.Copy(ref robjItem.Build);
					Ship.Copy(ref robjItem.Ship);


					// Both KeyPlans are copied into the target's existing KeyPlan objects.
					KeyPlan1.Copy(ref robjItem.KeyPlan1);
					KeyPlan2.Copy(ref robjItem.KeyPlan2);

					//-----
					//単品部品情報
					//-----
					robjItem.MaterialID = this.MaterialID;
					// The BzMatID fields are copied by assignment.
					robjItem.BzMatID = this.BzMatID;
					robjItem.BzMatID_Temp = this.BzMatID_Temp;
					// Unlike the Basis fields, BzMatInfo is replaced with a new Material built
					// from this one. Code that held a reference to the target's old BzMatInfo
					// keeps the old object unchanged.
					robjItem.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(ref this.BzMatInfo);
					robjItem.KindName = this.KindName;
					robjItem.StdName = this.StdName;
					robjItem.SizeKind = this.SizeKind;

					robjItem.SPLFlg = this.SPLFlg;

					// The size fields are doubles copied by assignment.
					robjItem.WH = this.WH;
					robjItem.FH = this.FH;
					robjItem.PLHeight = this.PLHeight;
					robjItem.PLWidth = this.PLWidth;
					//----

					robjItem.Length = this.Length;
					robjItem.Length_Hanchi = this.Length_Hanchi;

					// The quantities and masses are copied as stored. Copy does not recompute Mass
					// from MassReal and Num.
					robjItem.WareQty = this.WareQty;
					robjItem.Num = this.Num;
					robjItem.Mass = this.Mass;

					robjItem.MassOrigin = this.MassOrigin;
					robjItem.MassReal = this.MassReal;

					robjItem.MassRealOrigin = this.MassRealOrigin;//MassReal値保存域

					robjItem.Area = this.Area;

					//----
					//今回追加

					robjItem.AreaReal = this.AreaReal;

					// MatName and Fugou are copied by assignment.
					robjItem.MatName = this.MatName;
					robjItem.Fugou = this.Fugou;

					// Parts, PParts and ParentParts are copied by assignment.
					robjItem.Parts = this.Parts;
					robjItem.PParts = this.PParts;
					robjItem.ParentParts = this.ParentParts;

					
					//-----

					this.Paint.Copy(ref robjItem.Paint);

					// PatJoint is copied into the target's existing Joint through Joint.Copy.
					PatJoint.Copy(ref robjItem.PatJoint);

					//-----
					robjItem.WeldData.Clear();
					// The target's WeldData list is cleared and refilled in place. Each item is a
					// new WeldData filled through WeldData.Copy. With three source entries, the
					// target ends with exactly three new entries, whatever it held before.
					for (int i = 0; i < this.WeldData.Count; i++)
					{
						WeldData objItem = new WeldData();
						this.WeldData[i].Copy(ref objItem);
						robjItem.WeldData.Add(objItem);
					}

					//-----
					this.L.Copy(ref robjItem.L);
					// Connect.Copy clears and refills the lists of the target's existing R and M,
					// as it does for L.
					this.R.Copy(ref robjItem.R);
					this.M.Copy(ref robjItem.M);

					//-----
					robjItem.SortType = this.SortType;

					//--2005.09.09.追加
					robjItem.Setudan = this.Setudan;
					robjItem.Kakou = this.Kakou;

					//--2005.09.10.追加
					robjItem.Bunrui = this.Bunrui;

					//--2007.03.08 enm.MaterialKindの取得拡張
					robjItem.MaterialKind = this.MaterialKind;

					//--2007.03.08 enm.MaterialKindLiner2の取得拡張
					robjItem.MaterialKindLiner2 = this.MaterialKindLiner2;

					//--2007.03.08 enm.MaterialKindの名称取得カラム
					robjItem.MaterialKindName = this.MaterialKindName;

					//--2007.03.08 enm.PatInfo_Typeの取得拡張
					robjItem.PatInfo_Type = this.PatInfo_Type;

					//--2007.03.08 enm.ComponentTypeの取得拡張
					robjItem.ComponentType = this.ComponentType;

					//--2007.03.08 enm.ComponentTypeの名称取得カラム
					robjItem.ComponentType_Name = this.ComponentType_Name;

					//--2007.03.08 enm.PatInfo_Typeの名称取得カラム
					robjItem.PatInfo_TypeName = this.PatInfo_TypeName;

					//-----

					//---2008.01.05 部品リストで追加。
					robjItem.Parts_Type = this.Parts_Type;
					// The name strings are copied separately from their nullable enums, so a null
					// enum with a non-empty name is kept as it is.
					robjItem.Parts_TypeName = this.Parts_TypeName;
					robjItem.Sec_Type = this.Sec_Type;
					robjItem.Sec_TypeName = this.Sec_TypeName;


					//--2006.05.19.追加

					this.BoltInfo.Copy(ref robjItem.BoltInfo);

					// The sort fields and the nullable PatInfo enums are copied by assignment.
					// Null values stay null.
					robjItem.PartsSortType = this.PartsSortType;
					robjItem.PartsSort = this.PartsSort;
					robjItem.PatInfo_Pattern = this.PatInfo_Pattern;
					robjItem.PatInfo_CutOff = this.PatInfo_CutOff;
					robjItem.PatInfo_Weld = this.PatInfo_Weld;
					// The target gets a new list even when the source list is null. A null
					// PatInfo_PLCut on the source therefore gives an empty list, with Count 0, on
					// the target, never a null.
					robjItem.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
					if(PatInfo_PLCut != null)
					{
						for (int i = 0; i < PatInfo_PLCut.Count; i++)
						{
							robjItem.PatInfo_PLCut.Add(PatInfo_PLCut[i]);
						}
					}

					// HoleFlg and PatShapeID are copied by assignment.
					robjItem.HoleFlg = this.HoleFlg;
					robjItem.PatShapeID = this.PatShapeID;


					//-----
					//出力用フラグをコピー
					robjItem.PrintFlg = this.PrintFlg;

					// Flags and connection IDs are copied by assignment.
					robjItem.CoreConnect = this.CoreConnect;
                    robjItem.ConnectCoreID = this.ConnectCoreID;
                    robjItem.ConnectColumID = this.ConnectColumID;
					robjItem.DBCFlg = this.DBCFlg;
					robjItem.Expand = this.Expand;
					robjItem.HanchFlg = this.HanchFlg;


					// OutFlg is copied as an int.
					robjItem.OutFlg = this.OutFlg;
					
					//---2006.11.27 内径有フラグの追加
					robjItem.InsideDiameterFlg = this.InsideDiameterFlg;
					

					// The target's previous PlateInfo is dropped either way. It becomes a new
					// PlateInfo copied from this one, or null when this one is null.
					if (this.PlateInfo != null)
					{
						robjItem.PlateInfo = new PlateInfo(this.PlateInfo);
					}
					else
					{
						robjItem.PlateInfo = null;
					}

					// PatHole is replaced with a new list instead of being cleared in place. Other
					// references to the target's old PatHole list keep its old contents.
					robjItem.PatHole = new List<Hole>();
					for (int i = 0; i < PatHole.Count; i++)
					{
						Hole objItem = new Hole();
						this.PatHole[i].Copy(ref objItem);
						robjItem.PatHole.Add(objItem);
					}

					// TTK_Key is copied through the Key copy constructor when present, otherwise
					// the target's key is set to null.
					if (TTK_Key != null)
					{
						robjItem.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(TTK_Key);
					}
					else
					{
						robjItem.TTK_Key = null;
					}

					// The remaining flags, enums and strings are copied by assignment.
					robjItem.Arch = this.Arch;
					robjItem.InpType = this.InpType;
					robjItem.WeldFace = this.WeldFace;
					robjItem.ConnectGroup = this.ConnectGroup;
					robjItem.BuildStatus = this.BuildStatus;
					//---
					robjItem.TanFlg = this.TanFlg;
                    //---

					robjItem.SecHole = this.SecHole;
					// Copied by assignment.
					robjItem.HoleCt = this.HoleCt;
					robjItem.PLOrderFlg = this.PLOrderFlg;
					robjItem.StrutCon1 = this.StrutCon1;
					robjItem.StrutCon2 = this.StrutCon2;


					// Copied by assignment.
					robjItem.SumKind = this.SumKind;

					// Copied by assignment.
					robjItem.HTBFlgM = this.HTBFlgM;
					robjItem.BoltFlgM = this.BoltFlgM;
					robjItem.BuiM = this.BuiM;
					robjItem.BlockMCode = this.BlockMCode;
					robjItem.BlockM = this.BlockM;
                }//Copy


				/// <summary>
				/// The copy constructor builds a new, independent row from vobjData using the copy
				/// constructors of the nested types. It does not chain to the default constructor,
				/// so any field it leaves unassigned keeps the language default: null for
				/// references and 0 or false for values. vobjData and its nested objects and lists,
				/// PatInfo_PLCut included, must be non-null, because they are read without null
				/// checks.
				/// </summary>
				public ChartData(ChartData vobjData)
				{
					//-----
					//基本情報
					//-----
					this.Product = new Product(vobjData.Product);
					// Pair is built through the PairData copy constructor, which reads
					// vobjData.Pair's fields at once, so the source Pair must exist.
					Pair = new PairData(vobjData.Pair);

					// PairFlg is copied as an int.
					PairFlg = vobjData.PairFlg;

					// DataInfo gets its own instance through the DataInfo copy constructor.
					DataInfo = new zLNSFDLiner.Types.DataInfo(vobjData.DataInfo);
					DataInfo_PartNo = vobjData.DataInfo_PartNo;

					// PlateNo is copied as it is, including the -1 default.
					this.PlateNo = vobjData.PlateNo;

					// The ID fields are copied by assignment.
					this.ID = vobjData.ID;
					this.ParentID = vobjData.ParentID;
                    this.ParentIDPL = vobjData.ParentIDPL;
                    this.ParentID2 = vobjData.ParentID2;

					// ParentFlg and BHPalteFlg are copied by assignment.
					this.ParentFlg = vobjData.ParentFlg;
					this.BHPalteFlg = vobjData.BHPalteFlg;

					// Each Basis gets a new instance built from the source's matching Basis.
					AreaData = new Basis(vobjData.AreaData);
					Node = new Basis(vobjData.Node);
					NodeLn = new Basis(vobjData.NodeLn);
					Group = new Basis(vobjData.Group);
					Face_DBC = new Basis(vobjData.Face_DBC);
					Face_DBCLn = new Basis(vobjData.Face_DBCLn);
					Face_Purlin = new Basis(vobjData.Face_Purlin);
					Panel = new Basis(vobjData.Panel);
					PanelPurlin = new Basis(vobjData.PanelPurlin);
					PanelLn = new Basis(vobjData.PanelLn);
					// Floor is built through its copy constructor.
					this.Floor = new Floor(vobjData.Floor);
					Setu = new Basis(vobjData.Setu);
					Build = new Basis(vobjData.Build);
					Ship = new Basis(vobjData.Ship);


					// Both KeyPlans are built through their copy constructors.
					KeyPlan1 = new KeyPlan(vobjData.KeyPlan1);
					KeyPlan2 = new KeyPlan(vobjData.KeyPlan2);

					//-----
					//単品部品情報
					//-----
					this.MaterialID = vobjData.MaterialID;
					this.BzMatID = vobjData.BzMatID;
					this.BzMatID_Temp = vobjData.BzMatID_Temp;
					// BzMatInfo is built with the Material constructor that takes the source by
					// value, whereas Copy passes it by ref.
					this.BzMatInfo = new SteelFrame.BarModel.BarTypes.Material(vobjData.BzMatInfo);
					this.KindName = vobjData.KindName;
					this.StdName = vobjData.StdName;
					this.SizeKind = vobjData.SizeKind;
					// SPLFlg is copied by assignment.
					this.SPLFlg = vobjData.SPLFlg;

					// Seq is set here rather than in the first block as in Copy. The order has no
					// effect, because each assignment stands alone.
					this.Seq = vobjData.Seq;



					// The size fields are copied by assignment.
					this.WH = vobjData.WH;

					this.FH = vobjData.FH;
					this.PLHeight = vobjData.PLHeight;
					this.PLWidth = vobjData.PLWidth;

					// Length and Length_Hanchi are copied by assignment.
					this.Length = vobjData.Length;
					this.Length_Hanchi = vobjData.Length_Hanchi;

					// The quantities and masses are copied as stored, with no recalculation.
					this.WareQty = vobjData.WareQty;
					this.Num = vobjData.Num;
					this.Mass = vobjData.Mass;

					//----
					this.MassOrigin = vobjData.MassOrigin;
					this.MassReal = vobjData.MassReal;

					this.MassRealOrigin = vobjData.MassRealOrigin;

					// Area is copied by assignment.
					this.Area = vobjData.Area;

					//----
					//今回追加

					this.AreaReal = vobjData.AreaReal;

					// MatName and Fugou are copied by assignment.
					this.MatName = vobjData.MatName;
					this.Fugou = vobjData.Fugou;

					// The part classifiers are copied by assignment.
					Parts = vobjData.Parts;
					PParts = vobjData.PParts;
					ParentParts = vobjData.ParentParts;

					//-----
					this.Paint = new Paint(vobjData.Paint);
					
					// PatJoint gets a new Joint through the Joint copy constructor.
					PatJoint = new Joint(vobjData.PatJoint);

					// Each connection side gets its own Connect through the Connect copy
					// constructor, so the new row shares no Hole, Joint or Bolt objects with the
					// source.
					this.L = new Connect(vobjData.L);
					this.R = new Connect(vobjData.R);
					this.M = new Connect(vobjData.M);

					// SortType is copied by assignment.
					this.SortType = vobjData.SortType;

					// The new WeldData list is filled through the WeldData copy constructor. Copy
					// instead uses a default WeldData followed by WeldData.Copy.
					this.WeldData = new List<WeldData>();
					for (int i = 0; i < vobjData.WeldData.Count; i++)
					{
						WeldData objItem = new WeldData(vobjData.WeldData[i]);
						this.WeldData.Add(objItem);
					}

					//--2005.09.09.追加
					Setudan = vobjData.Setudan;
					// Kakou is copied by assignment.
					Kakou = vobjData.Kakou;

					//--2005.09.10.追加
					Bunrui = vobjData.Bunrui;

					//--2007.03.08 enm.MaterialKindの取得拡張
					this.MaterialKind = vobjData.MaterialKind;

					//--2007.03.08 enm.MaterialKindLiner2の取得拡張
					this.MaterialKindLiner2 = vobjData.MaterialKindLiner2;

					//--2007.03.08 enm.MaterialKindの名称取得カラム
					this.MaterialKindName = vobjData.MaterialKindName;

					//--2007.03.08 enm.PatInfo_Typeの取得拡張
					this.PatInfo_Type = vobjData.PatInfo_Type;

					//--2007.03.08 enm.PatInfo_Typeの名称取得カラム
					this.PatInfo_TypeName = vobjData.PatInfo_TypeName;

					//--2007.03.08 enm.ComponentTypeの取得拡張
					this.ComponentType = vobjData.ComponentType;

					//--2007.03.08 enm.ComponentTypeの名称取得カラム
					this.ComponentType_Name = vobjData.ComponentType_Name;

					//-----

					//---2008.01.05 部品リストで追加。
					this.Parts_Type = vobjData.Parts_Type;
					// The name strings are copied independently of their enums.
					this.Parts_TypeName = vobjData.Parts_TypeName;
					this.Sec_Type = vobjData.Sec_Type;
					this.Sec_TypeName = vobjData.Sec_TypeName;


					//--2006.05.19.追加
					this.BoltInfo = new BoltInfo(vobjData.BoltInfo);

					// The sort fields and nullable PatInfo enums are copied by assignment.
					this.PartsSortType = vobjData.PartsSortType;
					this.PartsSort = vobjData.PartsSort;
					this.PatInfo_Pattern = vobjData.PatInfo_Pattern;
					this.PatInfo_CutOff = vobjData.PatInfo_CutOff;
					this.PatInfo_Weld = vobjData.PatInfo_Weld;
					this.PatInfo_PLCut = new List<zLNSFDLiner.Enums.PatInfo_PLCut>();
					// vobjData.PatInfo_PLCut is read without a null check here, so the source list
					// must exist, as the default constructor ensures.
					for (int i = 0; i < vobjData.PatInfo_PLCut.Count; i++)
					{
						this.PatInfo_PLCut.Add(vobjData.PatInfo_PLCut[i]);
					}
					// HoleFlg and PatShapeID are copied by assignment.
					this.HoleFlg = vobjData.HoleFlg;
					this.PatShapeID = vobjData.PatShapeID;


					//-----
					this.PrintFlg = vobjData.PrintFlg;
					// The flags and connection IDs are copied by assignment.
					this.CoreConnect = vobjData.CoreConnect;
                    this.ConnectCoreID = vobjData.ConnectCoreID;
                    this.ConnectColumID = vobjData.ConnectColumID;

					// DBCFlg, Expand, HanchFlg and OutFlg are copied by assignment.
					this.DBCFlg = vobjData.DBCFlg;
					this.Expand = vobjData.Expand;
					this.HanchFlg = vobjData.HanchFlg;
					this.OutFlg = vobjData.OutFlg;

					// InsideDiameterFlg is copied by assignment.
					this.InsideDiameterFlg = vobjData.InsideDiameterFlg;

					// There is no else branch. When the source has no PlateInfo, this field keeps
					// its default of null, because the default constructor is not run.
					if (vobjData.PlateInfo != null)
					{
						this.PlateInfo = new PlateInfo(vobjData.PlateInfo);
					}

					// PatHole is built from new Hole objects made by the Hole copy constructor, in
					// source order.
					this.PatHole = new List<Hole>();
					for (int i = 0; i < vobjData.PatHole.Count; i++)
					{
						Hole objItem = new Hole(vobjData.PatHole[i]);
						this.PatHole.Add(objItem);
					}

					// As with PlateInfo, a null source key leaves TTK_Key at its default of null.
					if (vobjData.TTK_Key != null)
					{
						this.TTK_Key = new zLNTTK_IDManager.KeyModel.Key(vobjData.TTK_Key);
					}

					// The remaining flags, enums and strings are copied by assignment.
					this.Arch = vobjData.Arch;
					this.InpType = vobjData.InpType;
					this.WeldFace = vobjData.WeldFace;
					this.ConnectGroup = vobjData.ConnectGroup;
					this.BuildStatus = vobjData.BuildStatus;
					//---
					this.TanFlg = vobjData.TanFlg;
					//---

					this.SecHole = vobjData.SecHole;
					// Copied by assignment.
					this.HoleCt = vobjData.HoleCt;
					this.PLOrderFlg = vobjData.PLOrderFlg;
					this.StrutCon1 = vobjData.StrutCon1;
					this.StrutCon2 = vobjData.StrutCon2;


					// Copied by assignment.
					this.SumKind = vobjData.SumKind;

					// The last fields, copied by assignment. Every field assigned in Copy is also
					// assigned here, except when PlateInfo or TTK_Key is null on the source.
					this.HTBFlgM = vobjData.HTBFlgM;
					this.BoltFlgM = vobjData.BoltFlgM;
					this.BuiM = vobjData.BuiM;
					this.BlockMCode = vobjData.BlockMCode;
					this.BlockM = vobjData.BlockM;

				}//ChartData


			}//ChartData

			//--------------------------------------------
            //プレート情報型
			//--------------------------------------------
			public class PlateInfo
			{
				/// <summary>
				/// PlateInfo holds a cut method, left and right slopes, an inside diameter and A/B
				/// values for four numbered corners. Every field is an enum or a double. It has no
				/// Copy method, so callers replace it with a new PlateInfo rather than writing into
				/// an existing one.
				/// </summary>
				public ChartEnums.CutMethod CutMethod;
				public double SlopeL;
				public double SlopeR;
				public double InsideDiameter;
				public double Corner1A;
				public double Corner1B;
				public double Corner2A;
				public double Corner2B;
				public double Corner3A;
				public double Corner3B;
				public double Corner4A;
				public double Corner4B;
				

				//------
				public PlateInfo()
				{
					// The default state is CutMethod.Non with every measurement at 0.
					CutMethod = ChartEnums.CutMethod.Non;
					SlopeL = 0;
					SlopeR = 0;
					InsideDiameter = 0;
					Corner1A = 0;
					Corner1B = 0;
					Corner2A = 0;
					Corner2B = 0;
					Corner3A = 0;
					Corner3B = 0;
					Corner4A = 0;
					Corner4B = 0;


				}//PlateInfo


				//------
				public PlateInfo(PlateInfo vobjData)
				{
					// Every field is a value type, so this field-by-field copy gives a fully
					// independent object. vobjData must not be null.
					this.CutMethod = vobjData.CutMethod;
					this.SlopeL = vobjData.SlopeL;
					this.SlopeR = vobjData.SlopeR;
					this.InsideDiameter = vobjData.InsideDiameter;
					this.Corner1A = vobjData.Corner1A;
					this.Corner1B = vobjData.Corner1B;
					this.Corner2A = vobjData.Corner2A;
					this.Corner2B = vobjData.Corner2B;
					this.Corner3A = vobjData.Corner3A;
					this.Corner3B = vobjData.Corner3B;
					this.Corner4A = vobjData.Corner4A;
					this.Corner4B = vobjData.Corner4B;
    				

				}//PlateInfo

			}//PlateInfo
			//*PlateInfo

            //--------------------------------------------
            //スリーブプレート
            //--------------------------------------------
            /// <summary>
            /// スリーブプレート
            /// </summary>
            public partial class SleevePL : Geometry.IDLCopy<SleevePL>
            {
                /// <summary>
                /// ID
                /// </summary>
                public int SleeveId;

                /// <summary>
                /// 記号
                /// </summary>
                public string Fugou;

                /// <summary>
                /// 左右
                /// </summary>
                public MasterDataStore.Enums.Sleeve.Side Side;

                /// <summary>
                /// 形状
                /// </summary>
                public MasterDataStore.Enums.Sleeve.Shape Shape;

                /// <summary>
                /// 材料
                /// </summary>
                public SteelFrame.BarModel.BarTypes.Material BzMatInfo;

                /// <summary>
                /// 高さ
                /// </summary>
                public double PLHeight;

                /// <summary>
                /// 幅
                /// </summary>
                public double PLWidth;

                /// <summary>
                /// 数量
                /// </summary>
                public int Num;
            }
            //*SleevePL

        }//ChartTypes
        //*ChartTypes
	}//zLNSFDChart
	//*zLNSFDChart

}//LN
