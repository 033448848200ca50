/*
 * Serializes three of the store's in-memory master lists to master files: raiseBzs and deckSubPLs
 * are each written as an XML document, and partsExList is passed with a full path to a
 * two-argument FileWrite_PartsEx overload. Each public method builds its output name from
 * vblnComMst, using an SKP- prefix when it is false and an SFP- prefix when it is true, and
 * creates the output folder only in the SFP case. The two XML writers build the whole document in
 * a fixed file under ProjectInfo.Sysp1.Temp, copy it over the target, and return false if anything
 * inside their try throws. Both read the shared bzMatExpanded field for every material block: when
 * it is false they write only a material ID, and when it is true they write the full section
 * geometry.
 */
using Geometry;
using Ionic.Zip;
using SteelFrame;
using System;
using System.IO;
using System.Xml;

namespace LN {
    public partial class MasterDataStore {
        /// <summary>
        /// 荒すみマスタをＸＭＬへ書き込む
        /// </summary>
        /// <param name="vstrPath">   出力フォルダ
        /// </param>
        /// <param name="vblnComMst"> true:標準繊維処理ソフトfalse:現場処理ソフト
        /// </param>
        public bool FileWrite_RaiseBz(string vstrPath, bool vblnComMst) {

            // rtn starts as true and is set to false only in the catch, so the result reports
            // whether every step inside the try finished without an exception, including the final
            // copy.
            bool rtn = true;
            string strFilePath = "";
            //フォルダ名セット
            if (vblnComMst == false) {
                // With vblnComMst false the target is the name SKP-RaiseBz.mst appended to what
                // zDLFile.AddFolderYen returns for vstrPath. No folder is created on this branch,
                // so if vstrPath does not exist the later File.Copy throws and the method returns
                // false.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SKP-RaiseBz.mst";
            } else {
                // With vblnComMst true the SFP- name is used and the next line makes sure the
                // folder exists; CreateDirectory does nothing if it is already there. This call
                // sits before the try, so an exception from it reaches the caller instead of
                // becoming false.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SFP-RaiseBz.mst";
                //出力デフォルトフォルダ確認
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // The document is built in this fixed temporary file, and the target is touched only
            // by the final copy. The temp name keeps the SKP- prefix in both modes. If the
            // ProjectInfo.Sysp1.Temp folder is missing, Create throws and the method returns false
            // without changing the target.
            string strTemp = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Temp) + "SKP-RaiseBzTemp.Xml";
            try {
                // XmlWriter.Create without settings uses the library defaults, UTF-8 with no
                // indentation, so each file is written as one unindented document with an XML
                // declaration from WriteStartDocument.
                XmlWriter xmlW = XmlWriter.Create(strTemp);
                xmlW.WriteStartDocument();
                xmlW.WriteStartElement("Root");
                // Version is written once, directly under Root and before any record, and holds
                // the constant text 1.01 in every file this method produces.
                xmlW.WriteStartElement("Version");
                xmlW.WriteValue("1.01");
                xmlW.WriteEndElement();

                // Writes one MstRaiseBz element per entry of raiseBzs, in list order. With an
                // empty list the document still holds Root and Version and still replaces the
                // target file.
                for (int ii = 0; ii < raiseBzs.Count; ii++) {
                    xmlW.WriteStartElement("MstRaiseBz");
                    // udt is the current record, and every value below is read from it or from its
                    // mat and FBmat parts.
                    Records.RaiseBz udt = raiseBzs[ii];
                    // The seven header values ID, ParentID, MakeFlg, Name, NickName, DMemo and
                    // Kind follow the same order as in FileWrite_DeckSubPL. MakeFlg and Kind are
                    // cast to int, so the file stores their numeric values and not member names.
                    xmlW.WriteStartElement("ID");
                    xmlW.WriteValue(udt.RecordId);                       //ID
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("ParentID");
                    xmlW.WriteValue(udt.ParentID);                       //親ID
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("MakeFlg");
                    xmlW.WriteValue((int)udt.MakeFlg);                   //状態
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Name");
                    xmlW.WriteValue(udt.Name);                           //記号名
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("NickName");
                    xmlW.WriteValue(udt.NickName);                       //略式記号名
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("DMemo");
                    xmlW.WriteValue(udt.DMemo);                          //説明
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Kind");
                    xmlW.WriteValue((int)udt.Kind);                      //キンド
                    xmlW.WriteEndElement();

                    //ＰＬマスタ
                    xmlW.WriteStartElement("mat");                      //材料
                    // Which material form is written depends on the store field bzMatExpanded, not
                    // on the record. When it is false, mat gets only the BzMatID value and none of
                    // the section dimensions.
                    if (this.bzMatExpanded == false) { //標準仕様？
                        xmlW.WriteStartElement("BzMatID");              //材料種ＩＤ
                        xmlW.WriteValue(udt.mat.BzMatID);
                        xmlW.WriteEndElement();
                    }
                    // When bzMatExpanded is true, no ID is written and the section is written in
                    // full from udt.mat.BzMatInfo.Material. This Kind element sits inside mat, so
                    // a reader has to tell it apart from the record-level Kind by its parent.
                    // Unlike the record Kind, Material.Kind is written without an int cast.
                    if (this.bzMatExpanded == true) {  //自由断面の材料種
                        xmlW.WriteStartElement("Kind"); //キンド
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.Kind);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Shape");//形状
                        // Shape here and Seam at the end of the block are cast to int, so their
                        // numeric values are stored.
                        xmlW.WriteValue((int)udt.mat.BzMatInfo.Material.Shape);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WH"); //梁高さ
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.WH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FH");//フランジ高さ
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.FH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WT");//梁板厚
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.WT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FT");//フランジ板厚
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.FT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Size");//異形型鋼指定
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.Size);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdF");//標準板厚
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.StdF);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdW");//標準板厚
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.StdW);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R1");//形鋼Ｒ１
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.R1);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R2");//形鋼Ｒ２
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.R2);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R3");//形鋼Ｒ３
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.R3);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitMass");//単位重量
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.UnitMass);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitArea");//単位表面積
                        xmlW.WriteValue(udt.mat.BzMatInfo.Material.UnitArea);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Seam");//繊維方向
                        xmlW.WriteValue((int)udt.mat.BzMatInfo.Material.Seam);
                        xmlW.WriteEndElement();
                    }
                    // These four values come from BzMatInfo and are written after the material
                    // part whatever bzMatExpanded is, so BzMatInfo is read for every record, even
                    // in the ID-only form. MatPair is stored as an int.
                    xmlW.WriteStartElement("MatCenter");
                    xmlW.WriteValue(udt.mat.BzMatInfo.Center);           //部材中からのオフセット
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("MatBzSpan");
                    xmlW.WriteValue(udt.mat.BzMatInfo.BzSpan);           //部材間隔
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("MatFillerID");
                    xmlW.WriteValue(udt.mat.BzMatInfo.FillerID);         //充填材ＩＤ
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("MatPair");
                    xmlW.WriteValue((int)udt.mat.BzMatInfo.Pair);        //ペア
                    xmlW.WriteEndElement();
                    // Width and the three gaps are read from mat itself rather than BzMatInfo.
                    // They stay inside the mat element, which is closed only after Span.
                    xmlW.WriteStartElement("Width");                     //寸法
                    xmlW.WriteValue(udt.mat.Width);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("GapFLG");                    //Ｇａｐ フランジ
                    xmlW.WriteValue(udt.mat.GapFLG);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("GapWEB");                    //Ｇａｐ ウエブ
                    xmlW.WriteValue(udt.mat.GapWEB);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("GapNonPL");                  //Ｇａｐ 相手がＰＬ以外
                    xmlW.WriteValue(udt.mat.GapNonPL);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("WeldLen");                   //溶接ビード長
                    xmlW.WriteValue(udt.mat.WeldLen);
                    xmlW.WriteEndElement();
                    // The WeldSpan value is stored under the element name Span, not WeldSpan.
                    xmlW.WriteStartElement("Span");                      //フィレットスパン
                    xmlW.WriteValue(udt.mat.WeldSpan);
                    xmlW.WriteEndElement();
                    // Closes mat, so FBmat becomes a sibling of mat inside the same MstRaiseBz
                    // element.
                    xmlW.WriteEndElement();                              //"mat"

                    //腹板マスタ
                    xmlW.WriteStartElement("FBmat");                     //材料
                    // FBmat follows the same ID-or-expanded choice as mat. In the ID form it
                    // writes udt.FBmat.BzMatID.
                    if (this.bzMatExpanded == false) { //標準仕様？
                        xmlW.WriteStartElement("BzMatID");               //材料種ＩＤ
                        xmlW.WriteValue(udt.FBmat.BzMatID);
                        xmlW.WriteEndElement();
                    }
                    // The expanded form reads udt.FBmat.BzMat directly instead of going through a
                    // BzMatInfo wrapper. It writes the same fifteen elements, in the same order,
                    // as the mat block.
                    if (this.bzMatExpanded == true) {  //自由断面の材料種
                        xmlW.WriteStartElement("Kind");//キンド
                        xmlW.WriteValue(udt.FBmat.BzMat.Kind);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Shape");//形状
                        xmlW.WriteValue((int)udt.FBmat.BzMat.Shape);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WH"); //梁高さ
                        xmlW.WriteValue(udt.FBmat.BzMat.WH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FH");//フランジ高さ
                        xmlW.WriteValue(udt.FBmat.BzMat.FH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WT");//梁板厚
                        xmlW.WriteValue(udt.FBmat.BzMat.WT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FT");//フランジ板厚
                        xmlW.WriteValue(udt.FBmat.BzMat.FT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Size");//異形型鋼指定
                        xmlW.WriteValue(udt.FBmat.BzMat.Size);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdF");//標準板厚
                        xmlW.WriteValue(udt.FBmat.BzMat.StdF);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdW");//標準板厚
                        xmlW.WriteValue(udt.FBmat.BzMat.StdW);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R1");//形鋼Ｒ１
                        xmlW.WriteValue(udt.FBmat.BzMat.R1);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R2");//形鋼Ｒ２
                        xmlW.WriteValue(udt.FBmat.BzMat.R2);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R3");//形鋼Ｒ３
                        xmlW.WriteValue(udt.FBmat.BzMat.R3);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitMass");//単位重量
                        xmlW.WriteValue(udt.FBmat.BzMat.UnitMass);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitArea");//単位表面積
                        xmlW.WriteValue(udt.FBmat.BzMat.UnitArea);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Seam");//繊維方向
                        xmlW.WriteValue((int)udt.FBmat.BzMat.Seam);
                        xmlW.WriteEndElement();
                    }
                    // These five values follow the material part whichever form was written.
                    // UseFlg and LenType are enums stored as int.
                    xmlW.WriteStartElement("UseFlg");
                    xmlW.WriteValue((int)udt.FBmat.UseFlg);         //使用Flg
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Width");                //寸法
                    xmlW.WriteValue(udt.FBmat.Width);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("LenType");              //場所
                    xmlW.WriteValue((int)udt.FBmat.LenType);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("WeldLen");              //溶接長さ
                    xmlW.WriteValue(udt.FBmat.WeldLen);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Length");               //配置長さ
                    xmlW.WriteValue(udt.FBmat.Length);
                    xmlW.WriteEndElement();
                    xmlW.WriteEndElement();

                    // Closes MstRaiseBz for this record. Every element opened inside the loop is
                    // closed before the next record starts, which keeps the records as siblings
                    // directly under Root.
                    xmlW.WriteEndElement();
                }

                // Closes Root. WriteEndDocument closes any element still open, and Close flushes
                // the writer and releases the temp file so File.Copy can read it.
                xmlW.WriteEndElement();
                xmlW.WriteEndDocument();
                xmlW.Close();

                // The complete temp document is copied over the target with overwrite set. An
                // exception at any earlier point leaves an existing target file as it was. The
                // temp file stays in the temp folder after the copy.
                File.Copy(strTemp, strFilePath, true);   //上書き
                return rtn;
            } catch {
                // Any exception inside the try is caught and discarded, so callers see only false,
                // with no message or exception detail.
                rtn = false;
                return rtn;
            }
        }

        /// <summary>
        /// 甲板下ＰＬマスタをＸＭＬへ書き込む
        /// </summary>
        /// <param name="vstrPath">   出力フォルダ
        /// </param>
        /// <param name="vblnComMst"> true:標準繊維処理ソフトfalse:現場処理ソフト
        /// </param>
        public bool FileWrite_DeckSubPL(string vstrPath, bool vblnComMst) {

            // Same result rule as FileWrite_RaiseBz: true unless a step inside the try throws.
            bool rtn = true;
            string strFilePath = "";
            //フォルダ名セット
            if (vblnComMst == false) {
                // With vblnComMst false the target is SKP-DeckSubPL.mst. As in FileWrite_RaiseBz,
                // this branch creates no folder, so a missing vstrPath makes the copy fail and the
                // method return false.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SKP-DeckSubPL.mst";
            } else {
                // With vblnComMst true the SFP- name is used and the folder is created before the
                // try. An exception from that call reaches the caller.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SFP-DeckSubPL.mst";
                //出力デフォルトフォルダ確認
                System.IO.Directory.CreateDirectory(vstrPath);
            }

            // This temp name differs from the RaiseBz one, so the two writers do not share a temp
            // file. The same temp name is used for both the SKP and SFP targets.
            string strTemp = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Temp) + "SKP-DeckPLTemp.Xml";
            try {
                // Uses the same default writer settings and the same Root and Version 1.01 opening
                // as the RaiseBz file.
                XmlWriter xmlW = XmlWriter.Create(strTemp);
                xmlW.WriteStartDocument();
                xmlW.WriteStartElement("Root");
                xmlW.WriteStartElement("Version");
                xmlW.WriteValue("1.01");
                xmlW.WriteEndElement();

                // Writes one MstDeckSubPL element per deckSubPLs entry, in list order. Each holds
                // the header fields and then the Joint, Core and Deck blocks in that order. An
                // empty list still yields Root and Version and still replaces the target.
                for (int ii = 0; ii < deckSubPLs.Count; ii++) {
                    xmlW.WriteStartElement("MstDeckSubPL");
                    Records.DeckSubPL udt = deckSubPLs[ii];
                    // The header elements match FileWrite_RaiseBz one for one, with MakeFlg and
                    // Kind stored as int.
                    xmlW.WriteStartElement("ID");
                    xmlW.WriteValue(udt.RecordId);                   //ID
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("ParentID");
                    xmlW.WriteValue(udt.ParentID);                   //親ID
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("MakeFlg");
                    xmlW.WriteValue((int)udt.MakeFlg);               //状態
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Name");
                    xmlW.WriteValue(udt.Name);                       //記号名
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("NickName");
                    xmlW.WriteValue(udt.NickName);                   //略式記号名
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("DMemo");
                    xmlW.WriteValue(udt.DMemo);                      //説明
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Kind");
                    xmlW.WriteValue((int)udt.Kind);                  //キンド
                    xmlW.WriteEndElement();

                    //溶接マスタ
                    xmlW.WriteStartElement("Joint");                     //取り合わせ鋼材
                    // The Joint ID is read from the property spelled BzMatId but written under the
                    // element name BzMatID, the same name the other blocks use.
                    if (this.bzMatExpanded == false) { //標準仕様？
                        xmlW.WriteStartElement("BzMatID");               //材料種ＩＤ
                        xmlW.WriteValue(udt.Joint.BzMatId);
                        xmlW.WriteEndElement();
                    }
                    // The expanded Joint form reads udt.Joint.BzMat and writes the same fifteen
                    // elements, in the same order, as every other expanded material block in this
                    // file.
                    if (this.bzMatExpanded == true) {  //自由断面の材料種
                        xmlW.WriteStartElement("Kind");                  //キンド
                        xmlW.WriteValue(udt.Joint.BzMat.Kind);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Shape");                 //形状
                        xmlW.WriteValue((int)udt.Joint.BzMat.Shape);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WH");                    //梁高さ
                        xmlW.WriteValue(udt.Joint.BzMat.WH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FH");                    //フランジ高さ
                        xmlW.WriteValue(udt.Joint.BzMat.FH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WT");                    //梁板厚
                        xmlW.WriteValue(udt.Joint.BzMat.WT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FT");                    //フランジ板厚
                        xmlW.WriteValue(udt.Joint.BzMat.FT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Size");//異形型鋼指定
                        xmlW.WriteValue(udt.Joint.BzMat.Size);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdF");//標準板厚
                        xmlW.WriteValue(udt.Joint.BzMat.StdF);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdW");//標準板厚
                        xmlW.WriteValue(udt.Joint.BzMat.StdW);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R1");//形鋼Ｒ１
                        xmlW.WriteValue(udt.Joint.BzMat.R1);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R2");//形鋼Ｒ２
                        xmlW.WriteValue(udt.Joint.BzMat.R2);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R3");//形鋼Ｒ３
                        xmlW.WriteValue(udt.Joint.BzMat.R3);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitMass");//単位重量
                        xmlW.WriteValue(udt.Joint.BzMat.UnitMass);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitArea");//単位表面積
                        xmlW.WriteValue(udt.Joint.BzMat.UnitArea);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Seam");//繊維方向
                        xmlW.WriteValue((int)udt.Joint.BzMat.Seam);
                        xmlW.WriteEndElement();
                    }
                    // After the material, Joint holds two parallel groups with G and C suffixes:
                    // gap, placement type, span and length. These are followed by the C-only
                    // DropAngC and TatiC and then OutputMode. LenTypeG, LenTypeC and OutputMode
                    // are stored as int.
                    xmlW.WriteStartElement("Width");                 //寸法
                    xmlW.WriteValue(udt.Joint.Width);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("GapG");                  //ＧａＧ
                    xmlW.WriteValue(udt.Joint.GapG);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("LenTypeG");              //配置種別Ｇ
                    xmlW.WriteValue((int)udt.Joint.LenTypeG);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("SpanG");                 //スパンＧ
                    xmlW.WriteValue(udt.Joint.SpanG);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("LengthG");               //長さＧ
                    xmlW.WriteValue(udt.Joint.LengthG);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("GapC");                  //ＧａＣ
                    xmlW.WriteValue(udt.Joint.GapC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("LenTypeC");              //配置種別Ｃ
                    xmlW.WriteValue((int)udt.Joint.LenTypeC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("SpanC");                 //スパンＣ
                    xmlW.WriteValue(udt.Joint.SpanC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("LengthC");               //長さＣ
                    xmlW.WriteValue(udt.Joint.LengthC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("DropAngC");              //Ｃ面とりアングル
                    xmlW.WriteValue(udt.Joint.DropAngC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("TatiC");                 //溶接脚長
                    xmlW.WriteValue(udt.Joint.TatiC);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("OutputMode");
                    xmlW.WriteValue((int)udt.Joint.OutputMode);
                    xmlW.WriteEndElement();

                    // Closes Joint before Core starts, so Joint, Core and Deck are siblings inside
                    // each record.
                    xmlW.WriteEndElement();                          //"Joint"

                    //芯材マスタ
                    xmlW.WriteStartElement("Core");                  //芯材
                    // Core makes the same ID-or-expanded choice on bzMatExpanded, reading
                    // udt.Core.BzMat in the expanded form.
                    if (this.bzMatExpanded == false) { //標準仕様？
                        xmlW.WriteStartElement("BzMatID");           //材料種ＩＤ
                        xmlW.WriteValue(udt.Core.BzMatID);
                        xmlW.WriteEndElement();
                    }
                    if (this.bzMatExpanded == true) {  //自由断面の材料種
                        xmlW.WriteStartElement("Kind");              //キンド
                        xmlW.WriteValue(udt.Core.BzMat.Kind);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Shape");             //形状
                        xmlW.WriteValue((int)udt.Core.BzMat.Shape);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WH");                //梁高さ
                        xmlW.WriteValue(udt.Core.BzMat.WH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FH");                //フランジ高さ
                        xmlW.WriteValue(udt.Core.BzMat.FH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WT");                //梁板厚
                        xmlW.WriteValue(udt.Core.BzMat.WT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FT");                //フランジ板厚
                        xmlW.WriteValue(udt.Core.BzMat.FT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Size");              //異形型鋼指定
                        xmlW.WriteValue(udt.Core.BzMat.Size);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdF");              //標準板厚
                        xmlW.WriteValue(udt.Core.BzMat.StdF);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdW");              //標準板厚
                        xmlW.WriteValue(udt.Core.BzMat.StdW);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R1");                //形鋼Ｒ１
                        xmlW.WriteValue(udt.Core.BzMat.R1);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R2");                //形鋼Ｒ２
                        xmlW.WriteValue(udt.Core.BzMat.R2);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R3");                //形鋼Ｒ３
                        xmlW.WriteValue(udt.Core.BzMat.R3);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitMass");          //単位重量
                        xmlW.WriteValue(udt.Core.BzMat.UnitMass);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitArea");          //単位表面積
                        xmlW.WriteValue(udt.Core.BzMat.UnitArea);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Seam");              //繊維方向
                        xmlW.WriteValue((int)udt.Core.BzMat.Seam);
                        xmlW.WriteEndElement();
                    }
                    // Type, Direct and OutputMode are enums stored as int. Width, Gap, Edge and
                    // Limit are written as their own value types.
                    xmlW.WriteStartElement("Type");                  //タイプ
                    xmlW.WriteValue((int)udt.Core.Type);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Width");                 //部材幅
                    xmlW.WriteValue(udt.Core.Width);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Gap");                   //ＧａＰ
                    xmlW.WriteValue(udt.Core.Gap);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Edge");                  //端空き
                    xmlW.WriteValue(udt.Core.Edge);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Limit");                 //空き範囲下限
                    xmlW.WriteValue(udt.Core.Limit);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("Direct");                //芯材方向
                    xmlW.WriteValue((int)udt.Core.Direct);
                    xmlW.WriteEndElement();
                    xmlW.WriteStartElement("OutputMode");
                    xmlW.WriteValue((int)udt.Core.OutputMode);
                    xmlW.WriteEndElement();

                    xmlW.WriteEndElement();                          //"Core"

                    //ＰＬマスタ
                    xmlW.WriteStartElement("Deck");                  //甲板下ＰＬ
                    // The block named Deck is filled from udt.DeckPL. It holds only the material,
                    // either its ID or the full section, with no further settings after it.
                    if (this.bzMatExpanded == false) { //標準仕様？
                        xmlW.WriteStartElement("BzMatID");           //材料種ＩＤ
                        xmlW.WriteValue(udt.DeckPL.BzMatID);
                        xmlW.WriteEndElement();
                    }
                    if (this.bzMatExpanded == true) {  //自由断面の材料種
                        xmlW.WriteStartElement("Kind");              //キンド
                        xmlW.WriteValue(udt.DeckPL.BzMat.Kind);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Shape");             //形状
                        xmlW.WriteValue((int)udt.DeckPL.BzMat.Shape);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WH");                //梁高さ
                        xmlW.WriteValue(udt.DeckPL.BzMat.WH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FH");                //フランジ高さ
                        xmlW.WriteValue(udt.DeckPL.BzMat.FH);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("WT");                //梁板厚
                        xmlW.WriteValue(udt.DeckPL.BzMat.WT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("FT");                //フランジ板厚
                        xmlW.WriteValue(udt.DeckPL.BzMat.FT);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Size");              //異形型鋼指定
                        xmlW.WriteValue(udt.DeckPL.BzMat.Size);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdF");              //標準板厚
                        xmlW.WriteValue(udt.DeckPL.BzMat.StdF);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("StdW");              //標準板厚
                        xmlW.WriteValue(udt.DeckPL.BzMat.StdW);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R1");                //形鋼Ｒ１
                        xmlW.WriteValue(udt.DeckPL.BzMat.R1);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R2");                //形鋼Ｒ２
                        xmlW.WriteValue(udt.DeckPL.BzMat.R2);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("R3");                //形鋼Ｒ３
                        xmlW.WriteValue(udt.DeckPL.BzMat.R3);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitMass");          //単位重量
                        xmlW.WriteValue(udt.DeckPL.BzMat.UnitMass);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("UnitArea");          //単位表面積
                        xmlW.WriteValue(udt.DeckPL.BzMat.UnitArea);
                        xmlW.WriteEndElement();
                        xmlW.WriteStartElement("Seam");              //繊維
                        xmlW.WriteValue((int)udt.DeckPL.BzMat.Seam);
                        xmlW.WriteEndElement();
                    }
                    // Closes Deck, and the following end closes MstDeckSubPL for this record.
                    xmlW.WriteEndElement();                              //"Deck"

                    xmlW.WriteEndElement();
                }

                // Closes Root, then the document and the writer, releasing the temp file before it
                // is copied.
                xmlW.WriteEndElement();
                xmlW.WriteEndDocument();
                xmlW.Close();

                // Overwrites the target only once the full document exists. An earlier exception
                // inside the try leaves the target unchanged.
                File.Copy(strTemp, strFilePath, true);   //上書き
                return rtn;
            } catch {
                // Any exception inside the try is swallowed and reported only as false.
                rtn = false;
                return rtn;
            }
        }
        /// <summary>
        /// ExマスタをＸＭＬへ書き込む
        /// </summary>
        /// <param name="vstrPath">   出力フォルダ
        /// </param>
        /// <param name="vblnComMst"> true:標準繊維処理ソフトfalse:現場処理ソフト
        /// </param>
        public bool FileWrite_PartsEx(string vstrPath, bool vblnComMst) {

            // Unlike the other two writers, this method writes no XML itself. It only resolves the
            // target path and passes it on.
            string strFilePath = "";
            //フォルダ名セット
            if (vblnComMst == false) {
                // With vblnComMst false the target is SKP-PartsEx.mst, and no folder is created.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx.mst";
            } else {
                // With vblnComMst true the target is SFP-PartsEx.mst, and the output folder is
                // created first.
                strFilePath = zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx.mst";
                //出力デフォルトフォルダ確認
                System.IO.Directory.CreateDirectory(vstrPath);
            }

            // Passes the full file path and the store's partsExList to the two-argument
            // FileWrite_PartsEx overload and returns its result unchanged, so the success value is
            // whatever that overload reports. This method has no try, so an exception from
            // CreateDirectory above reaches the caller rather than becoming false.
            return FileWrite_PartsEx(strFilePath, this.partsExList);

        }
    }
}
