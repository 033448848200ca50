/*
 * Serializes the in-memory piece, window and pattern master lists (the class's pieces, windows and
 * patterns collections) into XML master files. All three writers follow the same path: pick the
 * destination file name from the shared-master flag, write the whole document to a fixed temp file
 * under the project temp folder, close the writer, then copy the temp file over the destination.
 * Each returns true when that sequence completes and false when any exception is raised inside its
 * try block. The piece writer also reads the class-level comMode field, which decides whether a
 * piece's material is stored as an ID or as its individual values.
 */
using System;
using System.IO;
using System.Xml;
using Geometry;
namespace LN {
	/// <summary>
	/// 治具材料マスタの読み書き管理クラスです。
	/// </summary>
	public partial class MasterDataStore2 {

		#region ピースマスタ関連
		/// <summary>
		/// 治具ピースマスタをXMLファイルに書き込みます。
		/// </summary>
		/// <param name="vstrPath">書き込み先のパス(出力場所を指定)</param>
		/// <param name="vblnComMst">共有マスタ作成フラグ(V:共有マスタ作成)</param>
		/// <returns>処理の成否(V:成功)</returns>
		public bool FileWrite_Piece(string vstrPath, bool vblnComMst) {
			// blnRet is set false only in the catch block, so the success path always returns
			// true.
			bool blnRet = true;
			string strPath = "";
			// With the flag off, the file name takes the SKP- prefix and the folder is not created
			// here. If vstrPath does not exist, the File.Copy at the end throws and the method
			// returns false.
			if (!vblnComMst) {
				strPath = zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Piece.mst";
			}
			//共有マスタの場合
			else {
				// A shared master uses the SFP- prefix, so shared and non-shared piece masters can
				// sit side by side in one folder.
				strPath = zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Piece.mst";
				// CreateDirectory does nothing if the folder already exists. It runs before the
				// try block, so an exception here, for example from an invalid path, reaches the
				// caller instead of producing a false return.
				Directory.CreateDirectory(vstrPath);
			}
			//一時保存ファイル
			string strTemp = zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-FP_PieceTemp.Xml";
			// The document is built in the temp file and copied to strPath only after the writer
			// has closed. An exception partway through the records therefore never touches an
			// existing destination file.
			try {
				// With no settings, XmlWriter.Create writes UTF-8 without indentation and creates
				// the temp file or overwrites it.
				XmlWriter xmlOut = XmlWriter.Create(strTemp);
				xmlOut.WriteStartDocument();		//XML書込開始
				xmlOut.WriteStartElement("Root");	//Root書込開始
				//バージョン
				xmlOut.WriteStartElement("Version");	//Version書込開始
				// The format version is written as the literal string "1.00" and is the same in
				// all three writers in this file.
				xmlOut.WriteValue("1.00");
				xmlOut.WriteEndElement();	//Version書込完了
				//マスタ情報の書込
				for (int i = 0; i < pieces.Count; i++) {
					// Each piece becomes one FPMst element, in list order. An empty pieces list
					// still produces a valid file that holds only Root and Version.
					xmlOut.WriteStartElement("FPMst");	//FPMst書込開始
					Records.Piece mst = pieces[i];		//マスタ要素を取り出す。
					xmlOut.WriteStartElement("ID");		//ID書込開始
					// The typed WriteValue overloads write numbers and booleans in XML Schema
					// form, which does not depend on the current culture. Decimal separators
					// therefore stay as dots on any machine.
					xmlOut.WriteValue(mst.ID);
					xmlOut.WriteEndElement();			//ID書込完了
					xmlOut.WriteStartElement("ParentID");//Parent書込開始
					xmlOut.WriteValue(mst.ParentID);
					xmlOut.WriteEndElement();			//Parent書込完了
					xmlOut.WriteStartElement("MakeFlg");//MakeFlg書込開始
					// Enum fields are cast to int, so the file stores their numeric codes.
					// Renumbering an enum member would change the meaning of values already saved.
					xmlOut.WriteValue((int)mst.MakeFlg);
					xmlOut.WriteEndElement();			//MakeFlg書込完了
					xmlOut.WriteStartElement("LockFlg");//LockFlg書込開始
					// LockFlg is passed without a cast and is written using whatever
					// representation the overload for its declared type produces.
					xmlOut.WriteValue(mst.LockFlg);
					xmlOut.WriteEndElement();
					xmlOut.WriteStartElement("Name");	//Name書込開始
					xmlOut.WriteValue(mst.Name);
					xmlOut.WriteEndElement();			//Name書込完了
					xmlOut.WriteStartElement("NickName");//NickName書込開始
					xmlOut.WriteValue(mst.NickName);
					xmlOut.WriteEndElement();			//NickName書込完了
					xmlOut.WriteStartElement("DMemo");	//DMemo書込開始
					xmlOut.WriteValue(mst.DMemo);
					xmlOut.WriteEndElement();			//DMemo書込完了
					xmlOut.WriteStartElement("Kind");	//Kind書込開始
					xmlOut.WriteValue((int)mst.Kind);
					xmlOut.WriteEndElement();			//Kind書込完了
					xmlOut.WriteStartElement("ID_Standard");	//ID_Standard書込開始
					xmlOut.WriteValue(mst.ID_Standard);
					xmlOut.WriteEndElement();					//ID_Standard書込完了
					xmlOut.WriteStartElement("MstMatID");	//MstMatID書込開始
					xmlOut.WriteValue(mst.MstMatID);
					xmlOut.WriteEndElement();				//MstMatID書込完了
					//テーブルの場合ID保存へ
					if (!comMode) {
						// This branch tests comMode, the class field, not the vblnComMst
						// parameter. When comMode is false, only BzMatID is stored and none of the
						// BzMaterial values are written.
						xmlOut.WriteStartElement("BzMatID");	//BzMatID書込開始
						xmlOut.WriteValue(mst.BzMatID);
						xmlOut.WriteEndElement();				//BzMatID書込完了
					}
					//テーブル以外の場合、個々の値を保存
					else {
						// When comMode is true, BzMatID is omitted and the material's own values
						// from BzKind to Seam are written instead. An FPMst element therefore has
						// one of two layouts, depending on comMode at write time. mst.BzMaterial
						// must be non-null here; a null makes the method return false.
						xmlOut.WriteStartElement("BzKind");	//BzKind書込開始
						// BzMaterial.Kind is written without an int cast, unlike Shape and Seam
						// below, so it keeps its declared type's representation.
						xmlOut.WriteValue(mst.BzMaterial.Kind);
						xmlOut.WriteEndElement();			//BzKind書込完了
						xmlOut.WriteStartElement("Shape");	//Shape書込開始
						xmlOut.WriteValue((int)mst.BzMaterial.Shape);
						xmlOut.WriteEndElement();			//Shape書込完了
						xmlOut.WriteStartElement("WH");	//WH書込開始
						xmlOut.WriteValue(mst.BzMaterial.WH);
						xmlOut.WriteEndElement();			//WH書込完了
						xmlOut.WriteStartElement("FH");	//FH書込開始
						xmlOut.WriteValue(mst.BzMaterial.FH);
						xmlOut.WriteEndElement();			//FH書込完了
						xmlOut.WriteStartElement("WT");	//WT書込開始
						xmlOut.WriteValue(mst.BzMaterial.WT);
						xmlOut.WriteEndElement();			//WT書込完了
						xmlOut.WriteStartElement("FT");	//FT書込開始
						xmlOut.WriteValue(mst.BzMaterial.FT);
						xmlOut.WriteEndElement();			//FT書込完了
						xmlOut.WriteStartElement("Size");	//Size書込開始
						xmlOut.WriteValue(mst.BzMaterial.Size);
						xmlOut.WriteEndElement();			//Size書込完了
						xmlOut.WriteStartElement("StdF");	//StdF書込開始
						xmlOut.WriteValue(mst.BzMaterial.StdF);
						xmlOut.WriteEndElement();			//StdF書込完了
						xmlOut.WriteStartElement("StdW");	//StdW書込開始
						xmlOut.WriteValue(mst.BzMaterial.StdW);
						xmlOut.WriteEndElement();			//StdW書込完了
						xmlOut.WriteStartElement("R1");	//R1書込開始
						xmlOut.WriteValue(mst.BzMaterial.R1);
						xmlOut.WriteEndElement();			//R1書込完了
						xmlOut.WriteStartElement("R2");	//R2書込開始
						xmlOut.WriteValue(mst.BzMaterial.R2);
						xmlOut.WriteEndElement();			//R2書込完了
						xmlOut.WriteStartElement("R3");	//R3書込開始
						xmlOut.WriteValue(mst.BzMaterial.R3);
						xmlOut.WriteEndElement();			//R3書込完了
						xmlOut.WriteStartElement("UnitMass");	//UnitMass書込開始
						xmlOut.WriteValue(mst.BzMaterial.UnitMass);
						xmlOut.WriteEndElement();				//UnitMass書込完了
						xmlOut.WriteStartElement("UnitArea");	//UnitArea書込開始
						xmlOut.WriteValue(mst.BzMaterial.UnitArea);
						xmlOut.WriteEndElement();			//UnitArea書込完了
						xmlOut.WriteStartElement("Seam");	//Seam書込開始
						xmlOut.WriteValue((int)mst.BzMaterial.Seam);
						xmlOut.WriteEndElement();			//Seam書込完了
					}
					//ピースの取付位置
					xmlOut.WriteStartElement("UsedLength");	//UsedLength書込開始
					// From here to the end of the record, both comMode layouts write the same
					// fields in the same order.
					xmlOut.WriteValue(mst.UsedLength);
					xmlOut.WriteEndElement();				//UsedLength書込完了
					
					//ピース間ギャップ
					xmlOut.WriteStartElement("Gap");	//Gap書込開始
					xmlOut.WriteValue(mst.Gap);
					xmlOut.WriteEndElement();			//Gap書込完了
					
					//寸法オートリサイズ(余寸法式)
					xmlOut.WriteStartElement("AutoResize");	//AutoResize書込開始
					// AutoResize is stored as an enum code, while the constant AutoResizeT that
					// follows is written as its own value type.
					xmlOut.WriteValue((int)mst.AutoResize);
					xmlOut.WriteEndElement();				//AutoResize書込完了
					
					//寸法オートリサイズ(余寸法定数)
					xmlOut.WriteStartElement("AutoResizeT");	//AutoResizeT書込開始
					xmlOut.WriteValue(mst.AutoResizeT);
					xmlOut.WriteEndElement();					//AutoResizeT書込完了

					// IDpt_Rib and the two rib resize fields after it come before the rib size
					// table, in this fixed position within FPMst.
					xmlOut.WriteStartElement("IDpt_Rib");	//IDpt_Rib書込開始
					xmlOut.WriteValue(mst.IDpt_Rib);
					xmlOut.WriteEndElement();				//IDpt_Rib書込完了

					xmlOut.WriteStartElement("AutoResize_Rib");	//AutoResize_Rib書込開始
					xmlOut.WriteValue((int)mst.AutoResize_Rib);
					xmlOut.WriteEndElement();					//AutoResize_Rib書込完了

					//寸法オートリサイズ(余寸法式)(リブ)
					xmlOut.WriteStartElement("AutoResize_RibE");	//AutoResize_RibE書込開始
					xmlOut.WriteValue(mst.AutoResize_RibE);
					xmlOut.WriteEndElement();						//AutoResize_RibE書込完了

					//リブ材幅マスタ情報を保存
					xmlOut.WriteStartElement("PieceRibAutoSizeInfo");
					// Each rib size entry becomes a Data child containing HMin, HMax, Rib_Height
					// and Rib_Length. For example, two entries give PieceRibAutoSizeInfo with two
					// Data elements of four children each. An empty list still writes an empty
					// container, and a null list makes the method return false.
					for (int k = 0; k < mst.PieceRibAutoSizeInfo.Count; k++) {
						// The loop variable data lives only inside this loop, which is why the
						// PieceConInfo loop below can reuse the name.
						Records.PieceRibAutoSizeInfo data = mst.PieceRibAutoSizeInfo[k];
						xmlOut.WriteStartElement("Data");

						xmlOut.WriteStartElement("HMin");	//HMin書込開始
						xmlOut.WriteValue(data.HMin);
						xmlOut.WriteEndElement();			//HMin書込完了

						xmlOut.WriteStartElement("HMax");	//HMax書込開始
						xmlOut.WriteValue(data.HMax);
						xmlOut.WriteEndElement();			//HMax書込完了

						xmlOut.WriteStartElement("Rib_Height");	//Rib_Height書込開始
						xmlOut.WriteValue(data.Rib_Height);
						xmlOut.WriteEndElement();					//Rib_Height書込完了

						xmlOut.WriteStartElement("Rib_Length");	//Rib_Length書込開始
						xmlOut.WriteValue(data.Rib_Length);
						xmlOut.WriteEndElement();					//Rib_Length書込完了
						xmlOut.WriteEndElement();					//Data書込完了
					}
					// Closes PieceRibAutoSizeInfo. Removing this call would nest AllowAngPic and
					// every later field inside the rib table.
					xmlOut.WriteEndElement();

					//Plate面角度修正方法
					xmlOut.WriteStartElement("AllowAngPic");	//AllowAngPic書込開始
					// AllowAngPic, UseDirect and NamingRules are all enum codes cast to int,
					// following the same rule as the other enums.
					xmlOut.WriteValue((int)mst.AllowAngPic);
					xmlOut.WriteEndElement();					//AllowAngPic書込完了
					//加工使用方向
					xmlOut.WriteStartElement("UseDirect");	//UseDirect書込開始
					xmlOut.WriteValue((int)mst.UseDirect);
					xmlOut.WriteEndElement();				//UseDirect書込完了

					//管理名称
					xmlOut.WriteStartElement("NamingRules");	//NamingRules書込開始
					xmlOut.WriteValue((int)mst.NamingRules);
					xmlOut.WriteEndElement();					//NamingRules書込完了


					//指示情報
					xmlOut.WriteStartElement("PieceConInfo");
					// Each connection entry becomes a Data child with joint style, filler, bolt
					// layout, plate edge, lower plate, scallop and first-bolt values, always in
					// this order. The container is written even when the list is empty.
					for (int j = 0; j < mst.PieceConInfo.Count; j++) {
						Records.PieceConInfo data = mst.PieceConInfo[j];
						xmlOut.WriteStartElement("Data");

						xmlOut.WriteStartElement("JntInfo");	//JntInfo書込開始
						xmlOut.WriteValue((int)data.JntInfo);
						xmlOut.WriteEndElement();				//JntInfo書込完了

						xmlOut.WriteStartElement("JntPipeStyle");	//JntPipeStyle書込開始
						xmlOut.WriteValue((int)data.JntPipeStyle);
						xmlOut.WriteEndElement();					//JntPipeStyle書込完了

						xmlOut.WriteStartElement("IDpt_PipeFiller");	//IDpt_PipeFiller書込開始
						// The IDpt_ fields are written as stored, with no cast, whereas the style
						// fields around them are enum codes.
						xmlOut.WriteValue(data.IDpt_PipeFiller);
						xmlOut.WriteEndElement();						//IDpt_PipeFiller書込完了
						
						xmlOut.WriteStartElement("IDpt_PipeFiller_R");	//IDpt_PipeFiller_R書込開始
						xmlOut.WriteValue(data.IDpt_PipeFiller_R);
						xmlOut.WriteEndElement();						//IDpt_PipeFiller_R書込完了

						xmlOut.WriteStartElement("FillerPos_Pipe");		//FillerPos_Pipe書込開始
						xmlOut.WriteValue((int)data.FillerPos_Pipe);
						xmlOut.WriteEndElement();						//FillerPos_Pipe書込完了
						
						xmlOut.WriteStartElement("PipeFiller_FitPos");	//PipeFiller_FitPos書込開始
						xmlOut.WriteValue((int)data.PipeFiller_FitPos);
						xmlOut.WriteEndElement();						//PipeFiller_FitPos書込完了
						
						xmlOut.WriteStartElement("PipeFiller_Rotation");	//PipeFiller_Rotation書込開始
						xmlOut.WriteValue((int)data.PipeFiller_Rotation);
						xmlOut.WriteEndElement();							//PipeFiller_Rotation書込完了
						
						xmlOut.WriteStartElement("JntLipStyle");//JntLipStyle書込開始
						xmlOut.WriteValue((int)data.JntLipStyle);
						xmlOut.WriteEndElement();				//JntLipStyle書込完了
						xmlOut.WriteStartElement("IDpt_Filler");//IDpt_Filler書込開始
						xmlOut.WriteValue(data.IDpt_Filler);
						xmlOut.WriteEndElement();				//IDpt_Filler書込完了
						xmlOut.WriteStartElement("IDpt_Filler_R");//IDpt_Filler_R書込開始
						xmlOut.WriteValue(data.IDpt_Filler_R);
						xmlOut.WriteEndElement();				//IDpt_Filler_R書込完了
						xmlOut.WriteStartElement("JntWebStyle");//JntWebStyle書込開始
						xmlOut.WriteValue((int)data.JntWebStyle);
						xmlOut.WriteEndElement();				//JntWebStyle書込完了
						xmlOut.WriteStartElement("JntWeld");//JntWeld書込開始
						// JntWeld, BltFitPos and the bolt distances are written with their
						// declared types. Only HoleDirection, BltThrough and the other fields cast
						// to int in this entry are stored as enum codes.
						xmlOut.WriteValue(data.JntWeld);
						xmlOut.WriteEndElement();			//JntWeld書込完了
						xmlOut.WriteStartElement("BltFitPos");	//BltFitPos書込開始
						xmlOut.WriteValue(data.BltFitPos);
						xmlOut.WriteEndElement();				//BltFitPos書込完了
						xmlOut.WriteStartElement("BltBasePosY");//BltBasePosY書込開始
						xmlOut.WriteValue(data.BltBasePosY);
						xmlOut.WriteEndElement();				//BltBasePosY書込完了
						xmlOut.WriteStartElement("BltBasePosX");//BltBasePosX書込開始
						xmlOut.WriteValue(data.BltBasePosX);
						xmlOut.WriteEndElement();				//BltBasePosX書込完了
						xmlOut.WriteStartElement("HoleWidth");	//HoleWidth書込開始
						xmlOut.WriteValue(data.HoleWidth);
						xmlOut.WriteEndElement();				//HoleWidth書込完了
						xmlOut.WriteStartElement("HoleDirection");//HoleDirection書込開始
						xmlOut.WriteValue((int)data.HoleDirection);
						xmlOut.WriteEndElement();				//HoleDirection書込完了
						xmlOut.WriteStartElement("BltKind");//BltKind書込開始
						xmlOut.WriteValue(data.BltKind);
						xmlOut.WriteEndElement();			//BltKind書込完了
						xmlOut.WriteStartElement("BltThrough");//BltThrough書込開始
						xmlOut.WriteValue((int)data.BltThrough);
						xmlOut.WriteEndElement();				//BltThrough書込完了
						xmlOut.WriteStartElement("BltLength");	//BltLength書込開始
						xmlOut.WriteValue(data.BltLength);
						xmlOut.WriteEndElement();				//BltLength書込完了
						xmlOut.WriteStartElement("BltDrillDia");//BltDrillDia書込開始
						xmlOut.WriteValue(data.BltDrillDia);
						xmlOut.WriteEndElement();				//BltDrillDia書込完了
						xmlOut.WriteStartElement("BltDia");		//BltDia書込開始
						xmlOut.WriteValue(data.BltDia);
						xmlOut.WriteEndElement();				//BltDia書込完了
						xmlOut.WriteStartElement("BltNumberY");	//BltNumberY書込開始
						xmlOut.WriteValue(data.BltNumberY);
						xmlOut.WriteEndElement();				//BltNumberY書込完了
						xmlOut.WriteStartElement("BltNumberXL");//BltNumberXL書込開始
						xmlOut.WriteValue(data.BltNumberXL);
						xmlOut.WriteEndElement();				//BltNumberXL書込完了
						xmlOut.WriteStartElement("BltNumberXR");//BltNumberXR書込開始
						xmlOut.WriteValue(data.BltNumberXR);
						xmlOut.WriteEndElement();				//BltNumberXR書込完了
						xmlOut.WriteStartElement("BltBzSpan");	//BltBzSpan書込開始
						xmlOut.WriteValue(data.BltBzSpan);
						xmlOut.WriteEndElement();				//BltBzSpan書込完了
						xmlOut.WriteStartElement("BltDistY");	//BltDistY書込開始
						xmlOut.WriteValue(data.BltDistY);
						xmlOut.WriteEndElement();				//BltDistY書込完了
						xmlOut.WriteStartElement("BltDistX1");	//BltDistX1書込開始
						xmlOut.WriteValue(data.BltDistX1);
						xmlOut.WriteEndElement();				//BltDistX1書込完了
						xmlOut.WriteStartElement("BltDistX2");	//BltDistX2書込開始
						xmlOut.WriteValue(data.BltDistX2);
						xmlOut.WriteEndElement();				//BltDistX2書込完了
						xmlOut.WriteStartElement("BltDistC");	//BltDistC書込開始
						xmlOut.WriteValue(data.BltDistC);
						xmlOut.WriteEndElement();				//BltDistC書込完了
						
						// The plate edge distances PLEdgeY, PLEdgeLFX and PLEdgeRGX, then the bolt
						// edge distances BltEdgeLF and BltEdgeRG, follow the bolt spacing fields.
						xmlOut.WriteStartElement("PLEdgeY");	//PLEdgeY書込開始
						xmlOut.WriteValue(data.PLEdgeY);
						xmlOut.WriteEndElement();				//PLEdgeY書込完了
						
						xmlOut.WriteStartElement("PLEdgeLFX");	//PLEdgeLFX書込開始
						xmlOut.WriteValue(data.PLEdgeLFX);
						xmlOut.WriteEndElement();				//PLEdgeLFX書込完了
						
						xmlOut.WriteStartElement("PLEdgeRGX");	//PLEdgeRGX書込開始
						xmlOut.WriteValue(data.PLEdgeRGX);
						xmlOut.WriteEndElement();				//PLEdgeRGX書込完了
						
						xmlOut.WriteStartElement("BltEdgeLF");	//BltEdgeLF書込開始
						xmlOut.WriteValue(data.BltEdgeLF);
						xmlOut.WriteEndElement();				//BltEdgeLF書込完了
						
						xmlOut.WriteStartElement("BltEdgeRG");	//BltEdgeRG書込開始
						xmlOut.WriteValue(data.BltEdgeRG);
						xmlOut.WriteEndElement();				//BltEdgeRG書込完了
						// The lower-type group mixes enum codes (LowerTypePLKind, LowerTypePLPos,
						// LowerLimit, LowerTatiKind) with plain values (GstLen, LowerTypeOffset,
						// LowerTatiValue).
						xmlOut.WriteStartElement("LowerTypePLKind");//LowerTypePLKind書込開始
						xmlOut.WriteValue((int)data.LowerTypePLKind);
						xmlOut.WriteEndElement();					//LowerTypePLKind書込完了
						xmlOut.WriteStartElement("GstLen");	//GstLen書込開始
						xmlOut.WriteValue(data.GstLen);
						xmlOut.WriteEndElement();			//GstLen書込完了
						xmlOut.WriteStartElement("LowerTypePLPos");//LowerTypePLPos書込開始
						xmlOut.WriteValue((int)data.LowerTypePLPos);
						xmlOut.WriteEndElement();					//LowerTypePLPos書込完了
						xmlOut.WriteStartElement("LowerTypeOffset");//LowerTypeOffset書込開始
						xmlOut.WriteValue(data.LowerTypeOffset);
						xmlOut.WriteEndElement();					//LowerTypeOffset書込完了
						
						xmlOut.WriteStartElement("LowerLimit");	//LowerLimit書込開始
						xmlOut.WriteValue((int)data.LowerLimit);
						xmlOut.WriteEndElement();				//LowerLimit書込完了
						xmlOut.WriteStartElement("LowerTatiKind");//LowerTatiKind書込開始
						xmlOut.WriteValue((int)data.LowerTatiKind);
						xmlOut.WriteEndElement();					//LowerTatiKind書込完了
						xmlOut.WriteStartElement("LowerTatiValue");//LowerTatiValue書込開始
						xmlOut.WriteValue(data.LowerTatiValue);
						xmlOut.WriteEndElement();					//LowerTatiValue書込完了
						xmlOut.WriteStartElement("ScallopKind");//ScallopKind書込開始
						xmlOut.WriteValue((int)data.ScallopKind);
						xmlOut.WriteEndElement();				//ScallopKind書込完了
						xmlOut.WriteStartElement("ScallopRad");	//ScallopRad書込開始
						xmlOut.WriteValue(data.ScallopRad);
						xmlOut.WriteEndElement();				//ScallopRad書込完了

						xmlOut.WriteStartElement("Scallop_AngR");//Scallop_AngR書込開始
						xmlOut.WriteValue(data.Scallop_AngR);
						// Closes Scallop_AngR before TatiValue starts, which keeps the two as
						// siblings.
						xmlOut.WriteEndElement(); 
						xmlOut.WriteStartElement("TatiValue");	//TatiValue書込開始
						xmlOut.WriteValue(data.TatiValue);
						xmlOut.WriteEndElement();				//TatiValue書込完了
						xmlOut.WriteStartElement("FirstBolt");	//FirstBolt書込開始
						xmlOut.WriteValue(data.FirstBolt);
						xmlOut.WriteEndElement();				//FirstBolt書込完了
						// Closes the Data element of one connection entry, so the next entry
						// begins at the same depth.
						xmlOut.WriteEndElement();				//Data書込完了
					}
					// Closes PieceConInfo. It matches the start call written just before the loop.
					xmlOut.WriteEndElement();

					//まとめ板厚
					xmlOut.WriteStartElement("RibThick");	//RibThick書込開始
					// RibThick and the fields after it up to YKEdgeX2 are direct children of FPMst
					// again.
					xmlOut.WriteValue(mst.RibThick);
					xmlOut.WriteEndElement();				//RibThick書込完了
					//リブ作成
					xmlOut.WriteStartElement("RibMake");	//RibMake書込開始
					xmlOut.WriteValue((int)mst.RibMake);
					xmlOut.WriteEndElement();				//RibMake書込完了
					//リブ配置（上側）
					xmlOut.WriteStartElement("RibUpperW");	//RibUpperW書込開始
					xmlOut.WriteValue(mst.RibUpperW);
					xmlOut.WriteEndElement();				//RibUpperW書込完了
					//リブ配置（下側）
					xmlOut.WriteStartElement("RibLowerW");	//RibLowerW書込開始
					xmlOut.WriteValue(mst.RibLowerW);
					xmlOut.WriteEndElement();				//RibLowerW書込完了
					//リブ情報
					xmlOut.WriteStartElement("Rib");	//Rib書込開始
					// Rib is the only nested single object in a piece record. Its six children,
					// from WidthKind to TatiValueV, sit inside a Rib element instead of directly
					// under FPMst, and mst.Rib must be non-null.
					xmlOut.WriteStartElement("WidthKind");	//WidthKind書込開始
					xmlOut.WriteValue((int)mst.Rib.WidthKind);
					xmlOut.WriteEndElement();				//WidthKind書込完了
					xmlOut.WriteStartElement("Width");	//Width書込開始
					xmlOut.WriteValue(mst.Rib.Width);
					xmlOut.WriteEndElement();			//Width書込完了
					xmlOut.WriteStartElement("HeightKind");	//HeightKind書込開始
					xmlOut.WriteValue((int)mst.Rib.HeightKind);
					xmlOut.WriteEndElement();				//HeightKind書込完了
					xmlOut.WriteStartElement("Height");	//Height書込開始
					xmlOut.WriteValue(mst.Rib.Height);
					xmlOut.WriteEndElement();			//Height書込完了
					xmlOut.WriteStartElement("TatiValueH");	//TatiValueH書込開始
					xmlOut.WriteValue(mst.Rib.TatiValueH);
					xmlOut.WriteEndElement();				//TatiValueH書込完了
					xmlOut.WriteStartElement("TatiValueV");	//TatiValueV書込開始
					xmlOut.WriteValue(mst.Rib.TatiValueV);
					xmlOut.WriteEndElement();				//TatiValueV書込完了
					// Closes Rib before YKGap, so the hole fields that follow are not nested
					// inside Rib.
					xmlOut.WriteEndElement();				//Rib書込完了
					//菅穴余白
					xmlOut.WriteStartElement("YKGap");	//YKGap書込開始
					// The YK hole values that follow are written without casts, in order: margin,
					// R, diameter, vertical and horizontal counts, vertical and horizontal
					// pitches, then the four edge distances.
					xmlOut.WriteValue(mst.YKGap);
					xmlOut.WriteEndElement();			//YKGap書込完了
					//菅穴R
					xmlOut.WriteStartElement("YKR");	//YKR書込開始
					xmlOut.WriteValue(mst.YKR);
					xmlOut.WriteEndElement();			//YKR書込完了
					//菅穴径
					xmlOut.WriteStartElement("YKHoleDia");	//YKHoleDia書込開始
					xmlOut.WriteValue(mst.YKHoleDia);
					xmlOut.WriteEndElement();				//YKHoleDia書込完了
					//菅穴間数(縦)
					xmlOut.WriteStartElement("YKHoleNumY");	//YKHoleNumY書込開始
					xmlOut.WriteValue(mst.YKHoleNumY);
					xmlOut.WriteEndElement();				//YKHoleNumY書込完了
					//菅穴間数(横)
					xmlOut.WriteStartElement("YKHoleNumX");	//YKHoleNumX書込開始
					xmlOut.WriteValue(mst.YKHoleNumX);
					xmlOut.WriteEndElement();				//YKHoleNumX書込完了
					//菅穴間距離(縦)
					xmlOut.WriteStartElement("YKHoleDistY");	//YKHoleDistY書込開始
					xmlOut.WriteValue(mst.YKHoleDistY);
					xmlOut.WriteEndElement();					//YKHoleDistY書込完了
					//菅穴間距離(横)
					xmlOut.WriteStartElement("YKHoleDistX");	//YKHoleDistX書込開始
					xmlOut.WriteValue(mst.YKHoleDistX);
					xmlOut.WriteEndElement();					//YKHoleDistX書込完了
					//菅穴端距離(縦カンd)
					xmlOut.WriteStartElement("YKEdgeY1");	//YKEdgeY1書込開始
					xmlOut.WriteValue(mst.YKEdgeY1);
					xmlOut.WriteEndElement();				//YKEdgeY1書込完了
					//菅穴端距離(縦カンu)
					xmlOut.WriteStartElement("YKEdgeY2");	//YKEdgeY2書込開始
					xmlOut.WriteValue(mst.YKEdgeY2);
					xmlOut.WriteEndElement();				//YKEdgeY2書込完了
					//菅穴端距離左
					xmlOut.WriteStartElement("YKEdgeX1");	//YKEdgeX1書込開始
					xmlOut.WriteValue(mst.YKEdgeX1);
					xmlOut.WriteEndElement();				//YKEdgeX1書込完了
					//菅穴端距離右
					xmlOut.WriteStartElement("YKEdgeX2");	//YKEdgeX2書込開始
					xmlOut.WriteValue(mst.YKEdgeX2);
					xmlOut.WriteEndElement();				//YKEdgeX2書込完了
					// Closes FPMst. Every start call inside the loop body is paired with an end
					// call, so each record closes back at Root level.
					xmlOut.WriteEndElement();				//FPMst書込完了
				}
				// Closes Root after the last record.
				xmlOut.WriteEndElement();			//Root書込完了
				xmlOut.WriteEndDocument();			//XML書込完了
				// Close flushes the buffered output and releases the temp file. It has to come
				// before File.Copy, or the copy could read an incomplete file or fail because the
				// file is still open.
				xmlOut.Close();
				// The true argument overwrites an existing destination. A missing folder or a
				// locked destination makes the copy throw, and the method returns false. The temp
				// file is left in place after a successful copy.
				File.Copy(strTemp, strPath,true);
				return blnRet;
			}
			catch {
				// The bare catch swallows every exception, whether from the writer, from a
				// property getter or from the copy. Callers learn only that the write failed, with
				// no detail.
				blnRet = false;
				return blnRet;
			}
		}
		#endregion

		#region 窓本体マスタ関連
		/// <summary>
		/// 窓本体マスタをXMLファイルに書き込みます。
		/// </summary>
		/// <param name="vstrPath">書き込み先のパス(出力場所を指定)</param>
		/// <param name="vblnComMst">共有マスタ作成フラグ(V:共有マスタ作成)</param>
		/// <returns>処理の成否(V:成功)</returns>
		public bool FileWrite_Window(string vstrPath, bool vblnComMst) {
			// Follows the same sequence as FileWrite_Piece. Only the file names, the source list
			// and the fields written differ.
			bool blnRet = true;
			string strPath = "";
			if (!vblnComMst) {
				// Window masters use SKP-FP_Window.mst for a non-shared master and
				// SFP-FP_Window.mst for a shared master, in the same folder scheme as pieces.
				strPath = zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Window.mst";
			}
			//共有マスタの場合
			else {
				strPath = zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Window.mst";
				// As in the piece writer, folder creation runs outside the try block, so a failure
				// here is raised to the caller.
				Directory.CreateDirectory(vstrPath);
			}
			//一時保存ファイル
			string strTemp = zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-FP_WindowTemp.Xml";
			// Each master kind has its own temp file name, so writing windows never overwrites the
			// piece or pattern temp file.
			try {
				XmlWriter xmlOut = XmlWriter.Create(strTemp);
				xmlOut.WriteStartDocument();		//XML書込開始
				xmlOut.WriteStartElement("Root");	//Root書込開始
				//バージョン
				xmlOut.WriteStartElement("Version");	//Version書込開始
				xmlOut.WriteValue("1.00");
				xmlOut.WriteEndElement();	//Version書込完了
				//マスタ情報の書込
				for (int i = 0; i < windows.Count; i++) {
					// Window records are flat: one FPMst per window with no nested lists. An empty
					// windows list yields only Root and Version.
					xmlOut.WriteStartElement("FPMst");	//FPMst書込開始
					Records.Window mst = windows[i];		//マスタ要素を取り出す。
					xmlOut.WriteStartElement("ID");		//ID書込開始
					xmlOut.WriteValue(mst.ID);
					xmlOut.WriteEndElement();			//ID書込完了
					xmlOut.WriteStartElement("ParentID");//Parent書込開始
					xmlOut.WriteValue(mst.ParentID);
					xmlOut.WriteEndElement();			//Parent書込完了
					xmlOut.WriteStartElement("MakeFlg");//MakeFlg書込開始
					xmlOut.WriteValue((int)mst.MakeFlg);
					xmlOut.WriteEndElement();			//MakeFlg書込完了
					xmlOut.WriteStartElement("LockFlg");//LockFlg書込開始
					xmlOut.WriteValue(mst.LockFlg);
					xmlOut.WriteEndElement();
					xmlOut.WriteStartElement("Name");	//Name書込開始
					xmlOut.WriteValue(mst.Name);
					xmlOut.WriteEndElement();			//Name書込完了
					xmlOut.WriteStartElement("NickName");//NickName書込開始
					xmlOut.WriteValue(mst.NickName);
					xmlOut.WriteEndElement();			//NickName書込完了
					xmlOut.WriteStartElement("DMemo");	//DMemo書込開始
					xmlOut.WriteValue(mst.DMemo);
					xmlOut.WriteEndElement();			//DMemo書込完了
					xmlOut.WriteStartElement("Kind");	//Kind書込開始
					// The header from ID to Kind uses the same element names and order as a piece
					// record. The window-specific fields follow after it.
					xmlOut.WriteValue((int)mst.Kind);
					xmlOut.WriteEndElement();			//Kind書込完了
					
					xmlOut.WriteStartElement("WindowH");	//WindowH書込開始
					xmlOut.WriteValue(mst.WindowH);
					xmlOut.WriteEndElement();				//WindowH書込完了

					xmlOut.WriteStartElement("WindowW");	//WindowW書込開始
					xmlOut.WriteValue(mst.WindowW);
					xmlOut.WriteEndElement();				//WindowW書込完了

					xmlOut.WriteStartElement("ThdbHW");		//ThdbHW書込開始
					// ThdbHW, WinPiece, WinPieceBolt, WinPieceBolt2 and WinMark are all stored as
					// int enum codes.
					xmlOut.WriteValue((int)mst.ThdbHW);
					xmlOut.WriteEndElement();				//ThdbHW書込完了

					xmlOut.WriteStartElement("WinPiece");	//WinPiece書込開始
					xmlOut.WriteValue((int)mst.WinPiece);
					xmlOut.WriteEndElement();				//WinPiece書込完了

					xmlOut.WriteStartElement("WinPieceBolt");	//WinPieceBolt書込開始
					xmlOut.WriteValue((int)mst.WinPieceBolt);
					xmlOut.WriteEndElement();					//WinPieceBolt書込完了

					xmlOut.WriteStartElement("WinPieceBolt2");	//WinPieceBolt2書込開始
					xmlOut.WriteValue((int)mst.WinPieceBolt2);
					xmlOut.WriteEndElement();					//WinPieceBolt2書込完了

					xmlOut.WriteStartElement("WinMark");	//WinMark書込開始
					xmlOut.WriteValue((int)mst.WinMark);
					xmlOut.WriteEndElement();				//WinMark書込完了

					xmlOut.WriteStartElement("IDdb_Up");	//IDdb_Up書込開始
					// The four IDdb_ values are written in the order Up, Dn, Lf, Rg. The Gap_
					// values below use the same side order.
					xmlOut.WriteValue(mst.IDdb_Up);
					xmlOut.WriteEndElement();				//IDdb_Up書込完了

					xmlOut.WriteStartElement("IDdb_Dn");	//IDdb_Dn書込開始
					xmlOut.WriteValue(mst.IDdb_Dn);
					xmlOut.WriteEndElement();				//IDdb_Dn書込完了

					xmlOut.WriteStartElement("IDdb_Lf");	//IDdb_Lf書込開始
					xmlOut.WriteValue(mst.IDdb_Lf);
					xmlOut.WriteEndElement();				//IDdb_Lf書込完了

					xmlOut.WriteStartElement("IDdb_Rg");	//IDdb_Rg書込開始
					xmlOut.WriteValue(mst.IDdb_Rg);
					xmlOut.WriteEndElement();				//IDdb_Rg書込完了

					xmlOut.WriteStartElement("Gap_Up");		//Gap_Up書込開始
					xmlOut.WriteValue(mst.Gap_Up);
					xmlOut.WriteEndElement();				//Gap_Up書込完了

					xmlOut.WriteStartElement("Gap_Dn");		//Gap_Dn書込開始
					xmlOut.WriteValue(mst.Gap_Dn);
					xmlOut.WriteEndElement();				//Gap_Dn書込完了

					xmlOut.WriteStartElement("Gap_Lf");		//Gap_Lf書込開始
					xmlOut.WriteValue(mst.Gap_Lf);
					xmlOut.WriteEndElement();				//Gap_Lf書込完了

					xmlOut.WriteStartElement("Gap_Rg");		//Gap_Rg書込開始
					xmlOut.WriteValue(mst.Gap_Rg);
					xmlOut.WriteEndElement();				//Gap_Rg書込完了

					xmlOut.WriteStartElement("ShutterBasis");	//ShutterBasis書込開始
					// ShutterBasis, ShutterSet_Up and ShutterSet_Dn are enum codes. ShutterHeight,
					// IDPtn_Shutter and ShutterStart are written as their own types.
					xmlOut.WriteValue((int)mst.ShutterBasis);
					xmlOut.WriteEndElement();					//ShutterBasis書込完了

					xmlOut.WriteStartElement("ShutterHeight");	//ShutterHeight書込開始
					xmlOut.WriteValue(mst.ShutterHeight);
					xmlOut.WriteEndElement();					//ShutterHeight書込完了

					xmlOut.WriteStartElement("IDPtn_Shutter");	//IDPtn_Shutter書込開始
					xmlOut.WriteValue(mst.IDPtn_Shutter);
					xmlOut.WriteEndElement();					//IDPtn_Shutter書込完了

					xmlOut.WriteStartElement("ShutterStart");	//ShutterStart書込開始
					xmlOut.WriteValue(mst.ShutterStart);
					xmlOut.WriteEndElement();					//ShutterStart書込完了

					xmlOut.WriteStartElement("ShutterSet_Up");	//ShutterSet_Up書込開始
					xmlOut.WriteValue((int)mst.ShutterSet_Up);
					xmlOut.WriteEndElement();					//ShutterSet_Up書込完了

					xmlOut.WriteStartElement("ShutterSet_Dn");	//ShutterSet_Dn書込開始
					xmlOut.WriteValue((int)mst.ShutterSet_Dn);
					xmlOut.WriteEndElement();					//ShutterSet_Dn書込完了

					// Closes the window's FPMst. It is the only end call that a window record
					// needs beyond the ones for its fields.
					xmlOut.WriteEndElement();			//FPMst書込完了
				}
				xmlOut.WriteEndElement();			//Root書込完了
				xmlOut.WriteEndDocument();			//XML書込完了
				// Closing before the copy is required here for the same flushing and file-release
				// reasons as in the piece writer.
				xmlOut.Close();
				// Overwrites any existing window master. Copy failures are reported as a false
				// return.
				File.Copy(strTemp, strPath, true);
				return blnRet;
			}
			catch {
				// Any exception in the try block produces false, and the writer is not explicitly
				// closed on this path.
				blnRet = false;
				return blnRet;
			}
		}
		#endregion

		#region パターンマスタ関連
		/// <summary>
		/// パターンマスタをXMLファイルに書き込みます。
		/// </summary>
		/// <param name="vstrPath">書き込み先のパス(出力場所を指定)</param>
		/// <param name="vblnComMst">共有マスタ作成フラグ(V:共有マスタ作成)</param>
		/// <returns>処理の成否(V:成功)</returns>
		public bool FileWrite_Pattern(string vstrPath, bool vblnComMst) {
			// Same write sequence, applied to the patterns list.
			bool blnRet = true;
			string strPath = "";
			if (!vblnComMst) {
				// Pattern masters use SKP-FP_Pattern.mst for a non-shared master and
				// SFP-FP_Pattern.mst for a shared master.
				strPath = zDLFile.AddFolderYen(vstrPath) + "SKP-FP_Pattern.mst";
			}
			//共有マスタの場合
			else {
				strPath = zDLFile.AddFolderYen(vstrPath) + "SFP-FP_Pattern.mst";
				// Creates the shared folder before the try block, so a failure here raises an
				// exception instead of returning false.
				Directory.CreateDirectory(vstrPath);
			}
			//一時保存ファイル
			string strTemp = zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-FP_PatternTemp.Xml";
			// Writes to SKP-FP_PatternTemp.Xml first, so the destination is replaced only after
			// the document is complete.
			try {
				XmlWriter xmlOut = XmlWriter.Create(strTemp);
				xmlOut.WriteStartDocument();		//XML書込開始
				xmlOut.WriteStartElement("Root");	//Root書込開始
				//バージョン
				xmlOut.WriteStartElement("Version");	//Version書込開始
				xmlOut.WriteValue("1.00");
				xmlOut.WriteEndElement();	//Version書込完了
				//マスタ情報の書込
				for (int i = 0; i < patterns.Count; i++) {
					// A pattern record shares the header from ID to DMemo with the other masters
					// but has no Kind element. Direct takes its place, followed by the PatternData
					// list.
					xmlOut.WriteStartElement("FPMst");	//FPMst書込開始
					Records.Pattern mst = patterns[i];		//マスタ要素を取り出す。
					xmlOut.WriteStartElement("ID");		//ID書込開始
					xmlOut.WriteValue(mst.ID);
					xmlOut.WriteEndElement();			//ID書込完了
					xmlOut.WriteStartElement("ParentID");//Parent書込開始
					xmlOut.WriteValue(mst.ParentID);
					xmlOut.WriteEndElement();			//Parent書込完了
					xmlOut.WriteStartElement("MakeFlg");//MakeFlg書込開始
					xmlOut.WriteValue((int)mst.MakeFlg);
					xmlOut.WriteEndElement();			//MakeFlg書込完了
					xmlOut.WriteStartElement("LockFlg");//LockFlg書込開始
					xmlOut.WriteValue(mst.LockFlg);
					xmlOut.WriteEndElement();
					xmlOut.WriteStartElement("Name");	//Name書込開始
					xmlOut.WriteValue(mst.Name);
					xmlOut.WriteEndElement();			//Name書込完了
					xmlOut.WriteStartElement("NickName");//NickName書込開始
					xmlOut.WriteValue(mst.NickName);
					xmlOut.WriteEndElement();			//NickName書込完了
					xmlOut.WriteStartElement("DMemo");	//DMemo書込開始
					xmlOut.WriteValue(mst.DMemo);
					xmlOut.WriteEndElement();			//DMemo書込完了
					
					xmlOut.WriteStartElement("Direct");	//Direct書込開始
					// Direct is an enum written as its int code.
					xmlOut.WriteValue((int)mst.Direct);
					xmlOut.WriteEndElement();			//Direct書込完了

					//パターンデータ情報の書込
					xmlOut.WriteStartElement("PatternData");
					// Each PatternData entry becomes a Data child. Its No value is written as
					// stored, not derived from the loop index j, so gaps or duplicates in No are
					// kept as they are. For example, entries numbered 1, 3, 3 are saved as 1, 3,
					// 3.
					for (int j = 0; j < mst.PatternData.Count; j++) {
						Records.PatternData data = mst.PatternData[j];
						xmlOut.WriteStartElement("Data");

						xmlOut.WriteStartElement("No");	//No書込開始
						// No, Pitch and ID_Mst are written with their declared types. Basis, Set,
						// LP_Set and DimStyle are enum codes.
						xmlOut.WriteValue(data.No);
						xmlOut.WriteEndElement();		//No書込完了

						xmlOut.WriteStartElement("Pitch");	//Pitch書込開始
						xmlOut.WriteValue(data.Pitch);
						xmlOut.WriteEndElement();			//Pitch書込完了

						xmlOut.WriteStartElement("ID_Mst");	//ID_Mst書込開始
						xmlOut.WriteValue(data.ID_Mst);
						xmlOut.WriteEndElement();			//ID_Mst書込完了

						xmlOut.WriteStartElement("Basis");	//Basis書込開始
						xmlOut.WriteValue((int)data.Basis);
						xmlOut.WriteEndElement();			//Basis書込完了

						xmlOut.WriteStartElement("Set");	//Set書込開始
						xmlOut.WriteValue((int)data.Set);
						xmlOut.WriteEndElement();			//Set書込完了

						xmlOut.WriteStartElement("LP_Set");	//LP_Set書込開始
						xmlOut.WriteValue((int)data.LP_Set);
						xmlOut.WriteEndElement();			//LP_Set書込完了

						xmlOut.WriteStartElement("DimStyle");	//DimStyle書込開始
						xmlOut.WriteValue((int)data.DimStyle);
						xmlOut.WriteEndElement();				//DimStyle書込完了

						// Closes one Data entry. An empty PatternData list leaves an empty
						// PatternData element, and a null list makes the method return false.
						xmlOut.WriteEndElement();		//Data書込完了
					}
					xmlOut.WriteEndElement();		//PatternData書込完了
					// Closes FPMst after PatternData, so each pattern's data stays inside its own
					// record.
					xmlOut.WriteEndElement();		//FPMst書込完了
				}
				xmlOut.WriteEndElement();			//Root書込完了
				xmlOut.WriteEndDocument();			//XML書込完了
				// Close has to run before the copy so that the complete document is on disk.
				xmlOut.Close();
				// Replaces any existing pattern master at strPath with the finished temp file.
				File.Copy(strTemp, strPath, true);
				return blnRet;
			}
			catch {
				// Every failure inside the try block, including the copy, ends up here as a false
				// return.
				blnRet = false;
				return blnRet;
			}
		}
		#endregion
	}
}
