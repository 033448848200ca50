/*
 * Loads steel-frame master data from XML ".Mst" files in one folder into in-memory lists of
 * columns, posts, girders, beams, joints, bases, parts, braces, SRC columns and sheet-input
 * records. FileRead is the entry point. After ResetState it picks one loading mode, first from the
 * ncMode flag and then from the brace, base, parts and joint flags. In the default mode it starts
 * one task per existing file plus LoadAllCore, then waits for all of them. Each shown loader walks
 * its file record by record, copies recognised child elements into a new model, resolves the
 * material through materialData when it is set, raises a maximum-ID counter, numbers the records
 * 1, 2, 3 in file order, corrects old hanch settings through ApplyMatHanch and appends the record
 * to its list. The folder argument is joined to file names by plain concatenation, so it must
 * already end with a directory separator.
 */
namespace LN {
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Threading.Tasks;
	using System.Xml;
	//======================================
	/// <summary>
	/// 柱梁情報管理クラス
	/// </summary>
	//======================================
	public partial class SteelMaster {
		/// <summary>
		/// モデルモジュール用ファイル名
		/// </summary>
		private System.String ncFileName = "";
		
		/// <summary>
		/// ベース用ファイル名
		/// </summary>
		private String altBaseFileName = "SKP-Base.Mst";

		/// <summary>
		/// 柱情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Column> columns = new System.Collections.Generic.List<SteelMaster.Models.Column>();
		/// <summary>
		/// 間柱情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Post> posts = new System.Collections.Generic.List<SteelMaster.Models.Post>();
		/// <summary>
		/// 大梁情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Girder> girders = new System.Collections.Generic.List<SteelMaster.Models.Girder>();
		/// <summary>
		/// 小梁情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Beam> beams = new System.Collections.Generic.List<SteelMaster.Models.Beam>();
		/// <summary>
		/// 柱脚情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Base> bases = new System.Collections.Generic.List<SteelMaster.Models.Base>();
		/// <summary>
		/// 継手部情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.clsJointIn> joints = new System.Collections.Generic.List<SteelMaster.clsJointIn>();
		/// <summary>
		/// SRC柱脚情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SRCColumn> srcColumns = new System.Collections.Generic.List<SteelMaster.Models.SRCColumn>();
		/// <summary>
		/// 部品情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.clsPartsIn> parts = new System.Collections.Generic.List<SteelMaster.clsPartsIn>();
		/// <summary>
		/// 構面ブレース情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Brace> braces = new System.Collections.Generic.List<SteelMaster.Models.Brace>();
		/// <summary>
		/// PLING用拡張情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SheetInput> sheetColumns = new System.Collections.Generic.List<SteelMaster.Models.SheetInput>();
		/// <summary>
		/// PLING用拡張情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SheetInput> sheetGirders = new System.Collections.Generic.List<SteelMaster.Models.SheetInput>();
		/// <summary>
		/// PLING用拡張情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SheetInput> sheetPosts = new System.Collections.Generic.List<SteelMaster.Models.SheetInput>();
		/// <summary>
		/// Beam counterpart of sheetColumns, sheetGirders and sheetPosts; FileRead calls
		/// LoadSheetInputBeam only when SKP-ShtInp_Beam.Mst exists.
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SheetInput> sheetBeams = new System.Collections.Generic.List<SteelMaster.Models.SheetInput>();
		/// <summary>
		/// Fabluxe用情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.Fabluxe> Fabluxes = new System.Collections.Generic.List<SteelMaster.Models.Fabluxe>();
		/// <summary>
		/// ND情報登録変数
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.NDCore> NDCores = new System.Collections.Generic.List<SteelMaster.Models.NDCore>();
		/// <summary>
		/// Dステ用Fabluxe用情報クラス
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.FabluxeDS> FabluxeDataSets = new System.Collections.Generic.List<SteelMaster.Models.FabluxeDS>();
		/// <summary>
		/// スマートダイロン情報登録変数２次
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.SmartDia2> SmartDiaRecords = new System.Collections.Generic.List<SteelMaster.Models.SmartDia2>();

		/// <summary>
		/// コン補鉄管理クラスコレクション
		/// </summary>
		private System.Collections.Generic.List<SteelMaster.Models.KHColumn> KHColumns = new System.Collections.Generic.List<SteelMaster.Models.KHColumn>();

		/// <summary>
		/// 柱マスタID
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.ColumnEntry> ColumnCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.ColumnEntry>();
		/// <summary>
		/// 間柱マスタID
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.PostEntry> PostCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.PostEntry>();
		/// <summary>
		/// Int32-keyed dictionaries like ColumnCache and PostCache above, one each for SRC columns,
		/// girders, beams, bases and joints.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SRCColumnEntry> SRCColumnCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SRCColumnEntry>();
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.GirderEntry> GirderCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.GirderEntry>();
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BeamEntry> BeamCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BeamEntry>();
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BaseEntry> BaseCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BaseEntry>();
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.JointEntry> JointCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.JointEntry>();
		/// <summary>
		/// 部品マスタID
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.PartsEntry> PartsCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.PartsEntry>();
		/// <summary>
		/// 構面ブレースマスタID
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BraceEntry> BraceCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.BraceEntry>();

		/// <summary>
		/// PLING拡張 柱記号別管理クラス
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry> SheetInputColCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry>();
		/// <summary>
		/// PLING拡張 大梁記号別管理クラス
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry> SheetInputGrdCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry>();
		/// <summary>
		/// PLING拡張 間柱記号別管理クラス
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry> SheetInputPostCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry>();
		/// <summary>
		/// Beam counterpart of the three SheetInput dictionaries above, also keyed by Int32.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry> SheetInputBeamCache = new System.Collections.Generic.Dictionary<System.Int32, SteelMaster.SheetInputEntry>();


		#region "CONSTRACTOR"
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SteelMaster() {
			// Only the brace flag is assigned here; the base, parts and joint flags keep their
			// initial values.
			this.modeComBrace = false;
		}
		/// <summary>
		/// This sets the brace flag and clears modeComBase.
		/// </summary>
		public SteelMaster(Boolean vblnModeComBrace) {
			// This overload does not assign modeComParts or modeComJoint, so they keep their
			// initial values.
			this.modeComBrace = vblnModeComBrace;
			this.modeComBase = false;
		}
		/// <summary>
		/// The second flag sets modeComBase, which FileRead uses to select base-only loading.
		/// </summary>
		public SteelMaster(Boolean vblnModeComBrace, Boolean vblnModeComBase) {
			// modeComJoint is not assigned by this overload.
			this.modeComBrace = vblnModeComBrace;
			this.modeComBase = vblnModeComBase;
			this.modeComParts = false;
		}
		/// <summary>
		/// The third flag sets modeComParts, which FileRead uses to select parts-only loading.
		/// </summary>
		public SteelMaster(Boolean vblnModeComBrace, Boolean vblnModeComBase, Boolean vblnModeComParts) {
			// modeComJoint is left unassigned, as in the shorter overloads.
			this.modeComBrace = vblnModeComBrace;
			this.modeComBase = vblnModeComBase;
			this.modeComParts = vblnModeComParts;
		}
		/// <summary>
		/// The fourth flag sets modeComJoint, which FileRead uses to select joint-only loading.
		/// FileRead checks these flags in brace, base, parts, joint order, so setting several at
		/// once selects only the first.
		/// </summary>
		public SteelMaster(Boolean vblnModeComBrace, Boolean vblnModeComBase, Boolean vblnModeComParts, Boolean vblnModeComJoint) {
			// All four flags are assigned here, so passing all false selects the full load of
			// every master file, provided prpModeNC is false.
			this.modeComBrace = vblnModeComBrace;
			this.modeComBase = vblnModeComBase;
			this.modeComParts = vblnModeComParts;
			this.modeComJoint = vblnModeComJoint;

		}
		#endregion



		#region ReadOnly プロパティ 
		/// <summary>
		/// モデルモジュール用モード(Public)
		/// </summary>
		public Boolean prpModeNC {
			// ncMode takes priority over every constructor flag: when it is true, FileRead only
			// checks for the joint file and loads joints.
			get { return ncMode; }
			set { ncMode = value; }
		}

		/// <summary>
		///モデルモジュール用ファイル名(Public)
		/// </summary>

		public String prpFileName_ModeNC {
			// The value is appended to the FileRead folder, so it should be a bare file name
			// rather than a full path; the empty default makes GetJointFileName fall back to
			// SKP-Joint.Mst.
			get { return ncFileName; }
			set { ncFileName = value; }
		}

		/// <summary>
		///モデルモジュール用ファイル名(Private)
		/// </summary>
		private String GetJointFileName(){
			String skpFile;
			// Length is read directly, so the setter expects an empty string rather than null to
			// mean the default. For example, "" gives SKP-Joint.Mst and "A.Mst" gives A.Mst, which
			// FileRead then checks as folder + "A.Mst".
			if (ncFileName.Length ==0) {
				skpFile = "SKP-Joint.Mst";
			} else {
				skpFile = ncFileName;
			}
			return skpFile;
		}

		/// <summary>
		/// モデルモジュール用 接合部指定(Friend)
		/// </summary>
		public List<Int32> prp_JointList_REAL4 {
			// Hands out and replaces the stored list reference itself, so changes the caller makes
			// to the list are seen by this object.
			get { return jointList; }
			set { jointList = value; }
		}
		/// <summary>
		/// モデルモジュール用 未使用要素取得(Friend)
		/// </summary>
		public List<Int32> prp_UseList_NC {
			// Like prp_JointList_REAL4, this exposes the stored list reference rather than a copy.
			get { return pendingIds; }
			set { pendingIds = value; }
		}
		/// <summary>
		/// ベースファイル名
		/// </summary>

		public String prp_ComBaseFileName{
			// FileRead's base-only mode checks folder + this name before calling LoadBases, while
			// the full load checks the fixed name SKP-Base.Mst.
			get { return altBaseFileName; }
			set { altBaseFileName = value; }
		}

		/// <summary>
		/// 部材マスタ
		/// </summary>
		public zLNMatData prp_zLNMatData {
			// Read-only: this is the material table the loaders consult for each BzMatID. When it
			// is null, the loaders skip the lookup.
			get { return materialData; }
		}
		#endregion

		/// <summary>
		/// マスター取込み
		/// </summary>
		/// <param name="vstrPath">ファイルパス</param>
		/// <remarks>取り込みマスター（部材・柱・梁・接合・柱脚・ｽﾏﾀﾞｲ）</remarks>
		public void FileRead(String vstrPath) {

			// ResetState runs first, before any mode is chosen, and for every mode.
			this.ResetState();
			String subFileName = "";
			//************************繰り返し******************
			//モデルモジュール専用
			if (this.ncMode == true) {
				// In ncMode the existence test uses the name from GetJointFileName. For example,
				// folder "M/" with an empty ncFileName checks "M/SKP-Joint.Mst". If that file is
				// missing, the call returns without loading anything and without error.
				subFileName = vstrPath + this.GetJointFileName();
				if (System.IO.File.Exists(subFileName) == true) {
					// LoadJoints receives the folder, not the name that was tested above.
					this.LoadJoints(vstrPath);
				}
			} else {
				//ブレース
				if (this.modeComBrace == true) {
					// Brace mode loads parts and then braces, one after the other on the calling
					// thread, each only if IsValidMstFile accepts its file.
					if (this.IsValidMstFile(vstrPath + this.GetPartsFileName()) == true) {
						//部品
            this.LoadParts(vstrPath);
					}
					// The brace check uses the fixed name SKP-Brace.Mst, the same name the full
					// load tests.
					if (this.IsValidMstFile(vstrPath + "SKP-Brace.Mst") == true) {
						this.LoadBraces(vstrPath);
					}
					// SetParentIds runs after both loads even when neither file was accepted, so
					// it covers whatever parts and braces are present at that point.
					this.SetParentIds();
				} else {
          //ベース
          if (this.modeComBase == true) {
            // Base-only mode checks the configurable altBaseFileName, which defaults to
            // SKP-Base.Mst.
            if (this.IsValidMstFile(vstrPath + this.altBaseFileName) == true) {
              this.LoadBases(vstrPath);
            }
            //部品
          } else if (this.modeComParts == true) {
            // Parts-only mode takes its file name from GetPartsFileName, as the brace mode and the
            // full load do.
            if (this.IsValidMstFile(vstrPath + this.GetPartsFileName()) == true) {
              this.LoadParts(vstrPath);
            }
            //J
          } else if (this.modeComJoint == true) {
            // Joint-only mode validates SFMJointData_Elvodor.mst, which is a different name from
            // the SKP-Joint.Mst tested by the full load, before calling LoadJoints.
            if (this.IsValidMstFile(vstrPath + "SFMJointData_Elvodor.mst") == true) {
              this.LoadJoints(vstrPath);
            }
          } else {
            //並列処理
            //柱
            var list = new List<Task>();
            // This local switch chooses the path. True starts each loader with
            // Task.Factory.StartNew, passing the folder as the state object, which is why the
            // loaders take an Object parameter. False runs the same loaders in turn on the calling
            // thread.
            bool blnParallel = true;  //true=並列処理 false=逐次処理
            // Each master file is optional: File.Exists gates its loader, so a folder without
            // SKP-Column.Mst just skips the column loader.
            if (System.IO.File.Exists(vstrPath + "SKP-Column.Mst") == true) {
              if (blnParallel) {
                // The task is kept in list so that the wait loop below joins it before FileRead
                // returns.
                Task tsColumn = Task.Factory.StartNew(this.LoadColumns, vstrPath);
                list.Add(tsColumn);
              } else { 
                this.LoadColumns(vstrPath);
              }
            }
            //間柱
            if (System.IO.File.Exists(vstrPath + "SKP-Post.Mst") == true) {
              if (blnParallel) {
                Task tsPost = Task.Factory.StartNew(this.LoadPosts, vstrPath);
                list.Add(tsPost);
              } else {
                this.LoadPosts(vstrPath);
              }
            }

            //大梁
            if (System.IO.File.Exists(vstrPath + "SKP-Girder.Mst") == true) {
              if (blnParallel) {
                 Task tsGirder =  Task.Factory.StartNew(this.LoadGirders, vstrPath);
                list.Add(tsGirder);
              } else {
                this.LoadGirders(vstrPath);
              }
            }

            //小梁
            if (System.IO.File.Exists(vstrPath + "SKP-Beam.Mst") == true) {
              if (blnParallel) {
                Task tsBeam = Task.Factory.StartNew(this.LoadBeams, vstrPath);
                list.Add(tsBeam);
              } else {
                this.LoadBeams(vstrPath);
              }
            }

            //継手
            if (System.IO.File.Exists(vstrPath + "SKP-Joint.Mst") == true) {
              if (blnParallel) {
                // Unlike ncMode and joint-only mode, the full load tests the fixed name
                // SKP-Joint.Mst.
                Task tsJoint = Task.Factory.StartNew(this.LoadJoints, vstrPath);
                list.Add(tsJoint);
              } else {
                this.LoadJoints(vstrPath);
              }
            }
            //ベース
            if (System.IO.File.Exists(vstrPath + "SKP-Base.Mst") == true) {
              if (blnParallel) {
                // The full load tests the fixed SKP-Base.Mst, not altBaseFileName.
                Task tsBase = Task.Factory.StartNew(this.LoadBases, vstrPath);
                list.Add(tsBase);
              } else {
                this.LoadBases(vstrPath);
              }
            }
            //部品
            if (System.IO.File.Exists(vstrPath + this.GetPartsFileName()) == true) {
              if (blnParallel) {
                Task tsParts = Task.Factory.StartNew(this.LoadParts, vstrPath);
                list.Add(tsParts);
              } else {
                this.LoadParts(vstrPath);
              }
            }
            //ブレース
            if (System.IO.File.Exists(vstrPath + "SKP-Brace.Mst") == true) {
              if (blnParallel) {
                Task tsBrace = Task.Factory.StartNew(this.LoadBraces, vstrPath);
                list.Add(tsBrace);
              } else {
                this.LoadBraces(vstrPath);
              }
            }
            //柱シート情報
            if (System.IO.File.Exists(vstrPath + "SKP-ShtInp_Col.Mst") == true) {
              if (blnParallel) {
                // Sheet-input files for columns, girders, posts and beams each have their own
                // optional file and loader.
                Task tsShtInpCol = Task.Factory.StartNew(this.LoadSheetInputCols, vstrPath);
                list.Add(tsShtInpCol);
              } else {
                this.LoadSheetInputCols(vstrPath);
              }            }
            //大梁シート情報
            if (System.IO.File.Exists(vstrPath + "SKP-ShtInp_Grd.Mst") == true) {
              if (blnParallel) {
                Task tsShtInpGirder = Task.Factory.StartNew(this.LoadSheetInputGrd, vstrPath);
                list.Add(tsShtInpGirder);
              } else {
                this.LoadSheetInputGrd(vstrPath);
              }
            }
            //SRC
            if (System.IO.File.Exists(vstrPath + "SKP-SRC.Mst") == true) {
              if (blnParallel) {
                Task tsSRC = Task.Factory.StartNew(this.LoadSrcColumns, vstrPath);
                list.Add(tsSRC);
              } else {
                this.LoadSrcColumns(vstrPath);
              }
            }
            //間柱シート情報
            if (System.IO.File.Exists(vstrPath + "SKP-ShtInp_Post.Mst") == true) {
              if (blnParallel) {
                Task tsShtInpPost = Task.Factory.StartNew(this.LoadSheetInputPost, vstrPath);
                list.Add(tsShtInpPost);
              } else {
                this.LoadSheetInputPost(vstrPath);
              }
            }
            //小梁シート情報
            if (System.IO.File.Exists(vstrPath + "SKP-ShtInp_Beam.Mst") == true) {
              if (blnParallel) {
                Task tsShtInpBeam = Task.Factory.StartNew(this.LoadSheetInputBeam, vstrPath);
                list.Add(tsShtInpBeam);
              } else {
                this.LoadSheetInputBeam(vstrPath);
              }
            }

            //後処理
            if (blnParallel) {
              // LoadAllCore is started as one more task alongside the loaders, not after them, and
              // it is also waited on below.
              Task tsDataCheck = Task.Factory.StartNew(this.LoadAllCore);
              list.Add(tsDataCheck);
            } else {
              this.LoadAllCore();
            }

            // Waits in list order, so FileRead returns only after every started task has finished.
            // An exception thrown inside a task is rethrown by Wait wrapped in an
            // AggregateException.
            for (int i = 0; i < list.Count; i++) {
              list[i].Wait();
              // Dispose runs only after Wait has returned for that task.
              list[i].Dispose();
            }
          }
        }
		}
		

		}

		#region "Clear処理・補正"

		/// <summary>
		/// FileRead calls this only in brace mode, after the parts and brace loads.
		/// </summary>
		private void SetParentIds() {
			//２０１２年度以降はブレース以下のＩＤそのものが親ＩＤになる
			Int32 i = 0;
			// Overwrites ParentID on every record in parts and braces, replacing any value read
			// from the files. With empty lists both loops do nothing.
			for (i = 0; i < parts.Count; i++) {
				parts[i].ParentID = parts[i].ID;
			}
			for (i = 0; i < braces.Count; i++) {
				braces[i].ParentID = braces[i].ID;
			}
		}

		#endregion
		#region "その他子プログラム"
		/// <summary>
		/// 旧データのハンチ補正
		/// </summary>
		private void ApplyMatHanch(Int32 intVersion, ref SteelFrame.BarModel.BarTypes.MaterialInfo pobjMat, ref SteelMaster.Enums.CommonEnums.Hanch VTempletHanch) {
			// Only data older than version 1 is touched. Every loader sets DataVersion to 1 right
			// after calling this, so a record is corrected at most once.
			if (intVersion < 1) {
				// Example: DataVersion 0 with Hanch Parameter and a CFT material shape becomes
				// Hanch Mat. The same record with any other shape or hanch setting, or with
				// DataVersion 1, is left unchanged.
				if (VTempletHanch == SteelMaster.Enums.CommonEnums.Hanch.Parameter) { //パラ補時
					// Material.Shape is filled by the BzMatID lookup during loading, so this test
					// depends on that element having been read while materialData was set.
					if (pobjMat.Material.Shape == SteelFrame.BarModel.BarEnums.Shape.CFT) { //柱CFT時
						VTempletHanch = SteelMaster.Enums.CommonEnums.Hanch.Mat;  //パラ補を無効化して母材補のみ有効
					}
				}
			}
		}
		#endregion


		#region "ファイル読込処理"
		#region "柱"
		/// <summary>
		/// The Object parameter fits Task.Factory.StartNew's state argument; the folder is turned
		/// into text by the string concatenation below.
		/// </summary>
		private void LoadColumns(Object VstrPath) {
			// Counts accepted MstColumn records so that they get consecutive OrderNo values.
			Int32 intLoopCount = 0;

			XmlReader objXML = XmlReader.Create(VstrPath + "SKP-Column.Mst");
			//  MstColumn要素は繰り返し  
			objXML.ReadStartElement("Root");
			while (objXML.EOF == false) {

				// Any node that is not an MstColumn start tag, such as whitespace, comments,
				// closing tags or other element names, is stepped over one node at a time.
				if (objXML.IsStartElement("MstColumn") == false) {
					objXML.Read();
					continue;
				}
				Models.Column col = new Models.Column();
				// ReadSubtree returns a reader limited to this one MstColumn element, so the Read
				// and Skip calls below stay inside the record.
				XmlReader tblChild = objXML.ReadSubtree();
				// The first Read positions the subtree reader on the MstColumn element itself, and
				// the second moves into its content, so the field loop starts at the first child.
				tblChild.Read();
				tblChild.Read();
				while (tblChild.EOF == false) {
					// Field order in the file does not matter, because each ReadElementContentAs
					// call consumes the whole element. Non-numeric text in an Int or Double field
					// throws and stops this loader.
					if (tblChild.IsStartElement("ID")) {
						col.ID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ParentID")) {
						col.ParentID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MakeFlg")) {
						col.MakeFlg = (byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Symbol")) {
						// The number is cast to byte before the enum, so in the default unchecked
						// context a value such as 257 becomes 1.
						col.Symbol = (SteelMaster.Enums.CommonEnums.OnOff)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Name")) {
						col.Name = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("NickName")) {
						col.NickName = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("ID_FloorT")) {
						col.ID_FloorT = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_FloorB")) {
						col.ID_FloorB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("BzMatID")) {
						col.BzMatID = tblChild.ReadElementContentAsInt();
						// The material is resolved as soon as BzMatID is read and is written
						// straight into BzMatInfo.Material through the out parameter.
						if (materialData != null) {
							materialData.Get(col.BzMatID,out col.BzMatInfo.Material);
						}
					} else if (tblChild.IsStartElement("MatCenter")) {
						col.BzMatInfo.Center = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatBzSpan")) {
						col.BzMatInfo.BzSpan = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatFillerID")) {
						col.BzMatInfo.FillerID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MatPair")) {
						// After the same byte cast, NormalizePair replaces any value that names no
						// Pair member with Concentric.
						col.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)tblChild.ReadElementContentAsInt();
						this.NormalizePair(ref col.BzMatInfo.Pair);
					} else if (tblChild.IsStartElement("ID_JointF")) {
						col.ID_JointF = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointW")) {
						col.ID_JointW = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("TopDiaThick")) {
						col.TopDiaThick = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("DiaEdge")) {
						col.DiaEdge = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("ID_Base")) {
						col.ID_Base = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_SB")) {
						col.ID_SB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Epiece")) {
						// Nested groups such as Epiece go to a helper that gets the subtree reader
						// by ref, so the helper consumes the group and the loop continues after
						// it.
						this.ReadEPiece(ref tblChild, ref col.Epiece);
					} else if (tblChild.IsStartElement("BBOXSupPLThick")) {
						col.BBOXSupPLThick = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("BBOXSupPLShift")) {
						col.BBOXSupPLShift = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("ConcreteHole")) {
						this.ReadConcreteHole(ref tblChild, ref col.ConcreteHole);
					} else if (tblChild.IsStartElement("DMemo")) {
						col.DMemo = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("Hanch")) {
						col.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DataVersion")) {
						col.DataVersion = tblChild.ReadElementContentAsInt();
					} else {
						// Unknown elements and the record's own closing tag land here. Skip passes
						// over them together with any children, so extra tags are ignored.
						tblChild.Skip();
					}
				}
				//カウント
				if (col.ID > columnIdCounter) columnIdCounter = col.ID;

				//欠番部を作らないため表示順を詰める。
				intLoopCount = intLoopCount + 1;
				// OrderNo ignores IDs. For example, records with IDs 5, 9 and 12 get OrderNo 1, 2
				// and 3, while columnIdCounter becomes 12 unless it already held more.
				col.OrderNo = intLoopCount;

				//============ここから追加===========  十文字testの致命的エラー防止
				this.ApplyMatHanch(col.DataVersion, ref col.BzMatInfo, ref col.Hanch);
				// Once a record is marked as version 1, a second ApplyMatHanch call on it does
				// nothing.
				col.DataVersion = 1;
				//============ここまで追加===========  十文字testの致命的エラー防止

				//登録
				columns.Add(col);
			}
			// Close releases the file once the last record has been read.
			objXML.Close();
		}

		#endregion
		#region "間柱"
		/// <summary>
		/// Walks records the same way as LoadColumns, but for MstPost. It also reads three joint
		/// IDs (T, B, M), edge and filler part IDs and a FillerSetting group, and it tracks the
		/// highest ID in maxPostId.
		/// </summary>
		private void LoadPosts(Object VstrPath) {
			Int32 intLoopCount = 0;
			// This reads SKP-Post.Mst into posts. It is the post loader
			// that FileRead starts.
			XmlReader objXML = XmlReader.Create(VstrPath.ToString() + "SKP-Post.Mst");
			//  MstPost要素は繰り返し  
			objXML.ReadStartElement("Root");
			while (objXML.EOF == false) {

				if (objXML.IsStartElement("MstPost") == false) {
					objXML.Read();
					continue;
				}
				Models.Post pst = new Models.Post();
				XmlReader tblChild = objXML.ReadSubtree();
				tblChild.Read();
				tblChild.Read();
				while (tblChild.EOF == false) {
					if (tblChild.IsStartElement("ID")) {
						pst.ID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ParentID")) {
						pst.ParentID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MakeFlg")) {
						pst.MakeFlg = (byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Symbol")) {
						pst.Symbol = (SteelMaster.Enums.CommonEnums.OnOff)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Name")) {
						pst.Name = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("NickName")) {
						pst.NickName = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("ID_FloorT")) {
						pst.ID_FloorT = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_FloorB")) {
						pst.ID_FloorB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("BzMatID")) {
						pst.BzMatID = tblChild.ReadElementContentAsInt();
						if (materialData != null) {
							materialData.Get(pst.BzMatID,out pst.BzMatInfo.Material);
						}
					} else if (tblChild.IsStartElement("MatCenter")) {
						pst.BzMatInfo.Center = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatBzSpan")) {
						pst.BzMatInfo.BzSpan = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatFillerID")) {
						pst.BzMatInfo.FillerID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MatPair")) {
						pst.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)tblChild.ReadElementContentAsInt();
						// Out-of-range pair values are reset to Concentric here, as in the other
						// loaders.
						this.NormalizePair(ref pst.BzMatInfo.Pair);
					} else if (tblChild.IsStartElement("ID_JointT")) {
						pst.ID_JointT = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointB")) {
						pst.ID_JointB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointM")) {
						pst.ID_JointM = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("TopDiaThick")) {
						pst.TopDiaThick = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("DiaEdge")) {
						pst.DiaEdge = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("ID_Base")) {
						pst.ID_Base = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Epiece")) {
						this.ReadEPiece(ref tblChild, ref pst.Epiece);
					} else if (tblChild.IsStartElement("PartsID_Edge")) {
						pst.PartsID_Edge = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("PartsID_Filler")) {
						pst.PartsID_Filler = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DMemo")) {
						pst.DMemo = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("FillerSetting")) {
						// FillerSetting is parsed into pst.Filler by ReadFillerSetting, the same
						// helper the girder and beam loaders use.
						this.ReadFillerSetting(ref tblChild, ref pst.Filler);
					} else if (tblChild.IsStartElement("Hanch")) {
						pst.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DataVersion")) {
						pst.DataVersion = tblChild.ReadElementContentAsInt();
					} else {
						tblChild.Skip();
					}
				}
				//カウント
				if (pst.ID > maxPostId) maxPostId = pst.ID;

				//欠番部を作らないため表示順を詰める。
				intLoopCount = intLoopCount + 1;
				// Example: if the second MstPost has ID 40, it gets OrderNo 2, and maxPostId rises
				// to 40 if it was lower.
				pst.OrderNo = intLoopCount;

				//============ここから追加===========  十文字testの致命的エラー防止
				this.ApplyMatHanch(pst.DataVersion, ref pst.BzMatInfo, ref pst.Hanch);
				pst.DataVersion = 1;
				//============ここまで追加===========  十文字testの致命的エラー防止

				//登録
				posts.Add(pst);
			}
			objXML.Close();
		}
		#endregion
		#region "大梁"
		/// <summary>
		/// Walks records the same way for MstGirder. Besides the body material it reads left and
		/// right end groups through ReadGirderLR, a rib group and a filler group, and it tracks the
		/// highest ID in girderIdCounter.
		/// </summary>
		private void LoadGirders(Object VstrPath) {
			Int32 intLoopCount = 0;
			XmlReader objXML = XmlReader.Create(VstrPath.ToString() + "SKP-Girder.Mst");
			//  MstGirder要素は繰り返し  
			objXML.ReadStartElement("Root");
			while (objXML.EOF == false) {

				if (objXML.IsStartElement("MstGirder") == false) {
					objXML.Read();
					continue;
				}
				Models.Girder gir = new Models.Girder();
				XmlReader tblChild = objXML.ReadSubtree();
				tblChild.Read();
				tblChild.Read();
				while (tblChild.EOF == false) {
					if (tblChild.IsStartElement("ID")) {
						gir.ID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ParentID")) {
						gir.ParentID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MakeFlg")) {
						gir.MakeFlg = (byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Symbol")) {
						gir.Symbol = (SteelMaster.Enums.CommonEnums.OnOff)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Name")) {
						gir.Name = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("NickName")) {
						gir.NickName = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("ID_FloorT")) {
						gir.ID_FloorT = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_FloorB")) {
						gir.ID_FloorB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Kind")) {
						// Kind, Awase and SetBackWebPos use the same byte-then-enum cast as
						// Symbol.
						gir.Kind = (SteelMaster.Enums.Girder.Kind)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("BzMatID")) {
						gir.BzMatID = tblChild.ReadElementContentAsInt();
						if (materialData != null) {
							materialData.Get(gir.BzMatID,out gir.BzMatInfo.Material);
						}
					} else if (tblChild.IsStartElement("MatCenter")) {
						gir.BzMatInfo.Center = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatBzSpan")) {
						gir.BzMatInfo.BzSpan = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatFillerID")) {
						gir.BzMatInfo.FillerID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MatPair")) {
						gir.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)tblChild.ReadElementContentAsInt();
						this.NormalizePair(ref gir.BzMatInfo.Pair);
					} else if (tblChild.IsStartElement("PartsID_Edge")) {
						gir.PartsID_Edge = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointL")) {
						gir.ID_JointL = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointR")) {
						gir.ID_JointR = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointM")) {
						gir.ID_JointM = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("WplatePos")) {
						gir.WplatePos = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("Awase")) {
						gir.Awase = (SteelMaster.Enums.Girder.Awase)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("SetBackWebPos")) {
						gir.SetBackWebPos = (SteelMaster.Enums.Girder.SetBackWebPos)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("SetBackOffset")) {
						gir.SetBackOffset = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("DMemo")) {
						gir.DMemo = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("GirderL")) {
						// GirderL and GirderR share ReadGirderLR and differ only in the target,
						// gir.L or gir.R.
						this.ReadGirderLR(ref tblChild, ref gir.L);
					} else if (tblChild.IsStartElement("GirderR")) {
						this.ReadGirderLR(ref tblChild, ref gir.R);
					} else if (tblChild.IsStartElement("GirderRib")) {
						this.ReadGirderRib(ref tblChild, ref gir.Rib);
					} else if (tblChild.IsStartElement("FillerSetting")) {
						this.ReadFillerSetting(ref tblChild, ref gir.Filler);
					} else if (tblChild.IsStartElement("Hanch")) {
						gir.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DataVersion")) {
						gir.DataVersion = tblChild.ReadElementContentAsInt();

					} else {
						tblChild.Skip();
					}
				}
				//カウント
				if (gir.ID > girderIdCounter) girderIdCounter = gir.ID;

				//欠番部を作らないため表示順を詰める。
				intLoopCount = intLoopCount + 1;
				gir.OrderNo = intLoopCount;

				//============ここから追加===========  十文字testの致命的エラー防止
				this.ApplyMatHanch(gir.DataVersion, ref gir.BzMatInfo, ref gir.Hanch);
				// The end groups are corrected with the girder's own DataVersion. A version-0
				// girder therefore has its body, left and right hanch settings each checked
				// against the shape in its own BzMatInfo.
				this.ApplyMatHanch(gir.DataVersion, ref gir.L.BzMatInfo, ref gir.L.Hanch);
				this.ApplyMatHanch(gir.DataVersion, ref gir.R.BzMatInfo, ref gir.R.Hanch);
				// DataVersion is raised only after all three corrections, because each of them
				// tests it.
				gir.DataVersion = 1;
				//============ここまで追加===========  十文字testの致命的エラー防止

				//登録
				girders.Add(gir);
			}
			objXML.Close();
		}
		#endregion
		#region "小梁"
		/// <summary>
		/// Walks records the same way for MstBeam and tracks beamIdCounter. Kind comes late in the
		/// if-chain, but the chain matches names, not positions, so element order in the file is
		/// free.
		/// </summary>
		private void LoadBeams(Object VstrPath) {
			Int32 intLoopCount = 0;
			XmlReader objXML = XmlReader.Create(VstrPath.ToString() + "SKP-Beam.Mst");
			//  MstBeam要素は繰り返し  
			objXML.ReadStartElement("Root");
			while (objXML.EOF == false) {

				if (objXML.IsStartElement("MstBeam") == false) {
					objXML.Read();
					continue;
				}
				Models.Beam bea = new Models.Beam();
				XmlReader tblChild = objXML.ReadSubtree();
				tblChild.Read();
				tblChild.Read();
				while (tblChild.EOF == false) {
					if (tblChild.IsStartElement("ID")) {
						bea.ID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ParentID")) {
						bea.ParentID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MakeFlg")) {
						bea.MakeFlg = (byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Symbol")) {
						bea.Symbol = (SteelMaster.Enums.CommonEnums.OnOff)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("Name")) {
						bea.Name = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("NickName")) {
						bea.NickName = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("ID_FloorT")) {
						bea.ID_FloorT = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_FloorB")) {
						bea.ID_FloorB = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("BzMatID")) {
						bea.BzMatID = tblChild.ReadElementContentAsInt();
						if (materialData != null) {
							// The beam material is resolved through the same lookup the other
							// loaders use when BzMatID is read.
							materialData.Get(bea.BzMatID,out bea.BzMatInfo.Material);
						}
					} else if (tblChild.IsStartElement("MatCenter")) {
						bea.BzMatInfo.Center = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatBzSpan")) {
						bea.BzMatInfo.BzSpan = tblChild.ReadElementContentAsDouble();
					} else if (tblChild.IsStartElement("MatFillerID")) {
						bea.BzMatInfo.FillerID = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("MatPair")) {
						bea.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)(byte)tblChild.ReadElementContentAsInt();
						this.NormalizePair(ref bea.BzMatInfo.Pair);
					} else if (tblChild.IsStartElement("ID_JointL")) {
						bea.ID_JointL = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointR")) {
						bea.ID_JointR = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("ID_JointM")) {
						bea.ID_JointM = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("PartsID_Edge")) {
						bea.PartsID_Edge = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("PartsID_Filler")) {
						bea.PartsID_Filler = tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DMemo")) {
						bea.DMemo = tblChild.ReadElementContentAsString();
					} else if (tblChild.IsStartElement("Kind")) {
						bea.Kind = (SteelMaster.Enums.Beam.Kind)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("FillerSetting")) {
						this.ReadFillerSetting(ref tblChild, ref bea.Filler);
					} else if (tblChild.IsStartElement("Hanch")) {
						bea.Hanch = (SteelMaster.Enums.CommonEnums.Hanch)(byte)tblChild.ReadElementContentAsInt();
					} else if (tblChild.IsStartElement("DataVersion")) {
						bea.DataVersion = tblChild.ReadElementContentAsInt();

					} else {
						tblChild.Skip();
					}
				}
				//カウント
				if (bea.ID > beamIdCounter) beamIdCounter = bea.ID;

				//欠番部を作らないため表示順を詰める。
				intLoopCount = intLoopCount + 1;
				// Numbering restarts at 1 for each loader, because intLoopCount is local to this
				// method.
				bea.OrderNo = intLoopCount;

				//============ここから追加===========  十文字testの致命的エラー防止
				this.ApplyMatHanch(bea.DataVersion, ref bea.BzMatInfo, ref bea.Hanch);
				bea.DataVersion = 1;
				//============ここまで追加===========  十文字testの致命的エラー防止

				//登録
				beams.Add(bea);
			}
			objXML.Close();
		}
		#endregion
		/// <summary>
		/// 組合せ種別の補正
		/// </summary>
		/// <param name="pobjPair"></param>
		private void NormalizePair(ref SteelFrame.BarModel.BarEnums.Pair pobjPair) {
			// Enum.IsDefined checks the exact numeric value, so any number that matches no Pair
			// member is reset to Concentric, while a defined value passes unchanged.
			if (System.Enum.IsDefined(typeof(SteelFrame.BarModel.BarEnums.Pair), pobjPair) == false) pobjPair = SteelFrame.BarModel.BarEnums.Pair.Concentric;
		}
		#endregion

	}
}
