/*
 * Saves two kinds of master records as XML files and removes or replaces records in the store's
 * in-memory lists. The two save methods, FileWrite_TempPiece and FileWrite_Stud, write into a
 * fixed file under ProjectInfo.Sysp1.Temp. Each then copies that file over the target .mst and
 * deletes the temporary file, reporting any exception as false. Small helpers write arrays and
 * hole lists as child elements. Delete hands the record search to RemoveItemById, which shifts
 * OrderNo values, and then drops the ID-keyed dictionary entries. The Edit methods clear the
 * per-ID dictionary entry, locate the record with FindIndexById, and store a newly constructed
 * record in that list slot.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using Geometry;
using SteelFrame;

namespace LN
{
    public partial class MasterDataStore
    {
        /// <summary>
        /// 部材自動生成ルールをXML保存する
        /// </summary>
        /// <param name="vstrPath">出力パス</param>
        /// <param name="vstrName">出力ファイル名</param>
        /// <returns></returns>
        public bool FileWrite_TempPiece(string vstrPath, string vstrName)
        {
            // The result starts true and becomes false only in the catch block, so any exception
            // thrown while writing, copying or deleting is reported as false.
            bool FileWrite_TempPiece = true;
            // The target name is the folder returned by zDLFile.AddFolderYen, then
            // "SKP-TempPiece", vstrName and ".mst". For example, vstrName "A" gives a name ending
            // in SKP-TempPieceA.mst.
            string strNewFile = zDLFile.AddFolderYen(vstrPath) + "SKP-TempPiece" + vstrName + ".mst";
            // The document is first built in this fixed temporary file, so the target .mst is
            // touched only after the whole XML has been written and closed.
            string strTempFile = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Temp) + "CYRERIO-TempPieceTemp.Xml";
            try
            {
                // XmlWriter.Create runs inside the try block, so a failure to create the temporary
                // file also ends in the catch and returns false.
                XmlWriter objXW = XmlWriter.Create(strTempFile);
                objXW.WriteStartDocument();
                objXW.WriteStartElement("Root");

                // バージョン
                objXW.WriteStartElement("Version");
                // The version text is written once, before any MstParts element. The stud file
                // written below has no such element.
                objXW.WriteValue("1.02");
                objXW.WriteEndElement();

                // Each tempPieces entry becomes one MstParts element, in list order. An empty list
                // produces a Root that holds only Version.
                for (int i = 0; i < this.tempPieces.Count; i++)
                {
                    clsPartsIn objPartsIn = this.tempPieces[i];

                    objXW.WriteStartElement("MstParts");
                    objXW.WriteStartElement("ID");
                    objXW.WriteValue(objPartsIn.RecordId);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("ParentID");
                    objXW.WriteValue(objPartsIn.ParentID);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("MakeFlg");
                    objXW.WriteValue((int)objPartsIn.MakeFlg);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Name");
                    objXW.WriteValue(objPartsIn.Name);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("NickName");
                    objXW.WriteValue(objPartsIn.NickName);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Kind");
                    // Kind is narrowed to byte and then widened to int, so it is written as a
                    // number holding only the low eight bits of its value.
                    objXW.WriteValue((int)((byte)objPartsIn.Kind));
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("MatKind");
                    // BzMat.Kind is written without a cast, while Shape and Seam are cast to int
                    // so they appear as numbers.
                    objXW.WriteValue(objPartsIn.BzMat.Kind);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Shape");
                    objXW.WriteValue((int)objPartsIn.BzMat.Shape);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("WH");
                    objXW.WriteValue(objPartsIn.BzMat.WH);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("FH");
                    objXW.WriteValue(objPartsIn.BzMat.FH);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("WT");
                    objXW.WriteValue(objPartsIn.BzMat.WT);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("FT");
                    objXW.WriteValue(objPartsIn.BzMat.FT);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Size");
                    objXW.WriteValue(objPartsIn.BzMat.Size);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("StdF");
                    objXW.WriteValue(objPartsIn.BzMat.StdF);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("StdW");
                    objXW.WriteValue(objPartsIn.BzMat.StdW);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("R1");
                    objXW.WriteValue(objPartsIn.BzMat.R1);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("R2");
                    objXW.WriteValue(objPartsIn.BzMat.R2);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("R3");
                    objXW.WriteValue(objPartsIn.BzMat.R3);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("UnitMass");
                    objXW.WriteValue(objPartsIn.BzMat.UnitMass);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("UnitArea");
                    objXW.WriteValue(objPartsIn.BzMat.UnitArea);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Seam");
                    objXW.WriteValue((int)objPartsIn.BzMat.Seam);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("DMemo");
                    objXW.WriteValue(objPartsIn.DMemo);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("FldInt");
                    // The ref arguments require FldInt, FldByte, FldDbl, HangHoleG and HangHoleP
                    // to be fields rather than properties. Each array entry becomes a numbered
                    // child, and an empty array leaves an empty wrapper element.
                    WriteIntArray(ref objXW, ref objPartsIn.FldInt);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("FldByte");
                    WriteByteArray(ref objXW, ref objPartsIn.FldByte);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("FldDbl");
                    WriteDoubleArray(ref objXW, ref objPartsIn.FldDbl);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("HangHoleG");
                    // HangHoleG and HangHoleP each get a wrapper element. Inside it, the holes
                    // follow one another as flat runs of five elements, with no wrapper per hole.
                    WriteHangHoles(ref objXW, ref objPartsIn.HangHoleG);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("HangHoleP");
                    WriteHangHoles(ref objXW, ref objPartsIn.HangHoleP);
                    objXW.WriteEndElement();

                    // This closes the MstParts element, so the next record starts a new sibling
                    // under Root.
                    objXW.WriteEndElement();
                }

                // Root and the document are closed, and Close flushes the writer. All three must
                // happen before File.Copy, or the copied file could be incomplete.
                objXW.WriteEndElement();
                objXW.WriteEndDocument();
                objXW.Close();

                // The copy overwrites any existing target. If Copy throws, the temporary file is
                // left in place and false is returned. If only Delete throws, the target has
                // already been written but the result is still false.
                File.Copy(strTempFile, strNewFile, true);
                File.Delete(strTempFile);
            }
            catch
            {
                // The exception is swallowed and nothing about it is kept. Callers see only false.
                FileWrite_TempPiece = false;
                return FileWrite_TempPiece;
            }

            return FileWrite_TempPiece;
        }

        /// <summary>
        /// ここから下は標準ボルトのマスタ用
        /// </summary>
        /// <param name="vstrPath"></param>
        /// <param name="vblnComMst"></param>
        /// <returns></returns>
        public bool FileWrite_Stud(string vstrPath, bool vblnComMst)
        {
            // As in the temp piece writer, only the catch block changes the result to false.
            bool FileWrite_Stud = true;
            string strNewFile = "";
            // The stud writer uses its own fixed temporary file name, so it does not share a file
            // with the temp piece writer.
            string strTempFile = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Temp) + "CYRERIO-StudTemp.Xml";
            // This flag copies vblnComMst. Later it decides whether the MainSize block is written
            // for each stud.
            bool blnSKPorComMst;

            // When vblnComMst is false, the file is SKP-Stud.mst and the folder is not created
            // here. When it is true, the file is SFP-Stud.mst and the folder is created first.
            if (vblnComMst == false)
            {
                strNewFile = zDLFile.AddFolderYen(vstrPath) + "SKP-Stud.mst";
                blnSKPorComMst = false;
            }
            else
            {
                strNewFile = zDLFile.AddFolderYen(vstrPath) + "SFP-Stud.mst";
                // Directory.CreateDirectory is called before the try block, so an exception from
                // it reaches the caller instead of becoming a false result.
                Directory.CreateDirectory(vstrPath); //出力先フォルダを作る
                blnSKPorComMst = true;
            }

            try
            {
                // The stud document has no Version element. Root directly holds one MstStud
                // element per record.
                XmlWriter objXW = XmlWriter.Create(strTempFile);
                objXW.WriteStartDocument();
                objXW.WriteStartElement("Root");

                // Records are written in studs list order. An empty list gives an empty Root,
                // which still replaces the target file.
                for (int i = 0; i < this.studs.Count; i++)
                {
                    Records.Stud objStud = this.studs[i];

                    objXW.WriteStartElement("MstStud");
                    objXW.WriteStartElement("ID");
                    objXW.WriteValue(objStud.RecordId);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("ParentID");
                    objXW.WriteValue(objStud.ParentID);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("MakeFlg");
                    objXW.WriteValue((int)objStud.MakeFlg);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Name");
                    objXW.WriteValue(objStud.Name);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("NickName");
                    objXW.WriteValue(objStud.NickName);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Kind");
                    objXW.WriteValue((int)objStud.Kind);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("MatKind");
                    // MatKind is narrowed to byte before being widened to int, the same way as
                    // Kind in the temp piece writer.
                    objXW.WriteValue((int)((byte)objStud.MatKind));
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BzMatID");
                    objXW.WriteValue(objStud.BzMatID);
                    objXW.WriteEndElement();

                    // MainSize is written only for the SFP-Stud.mst variant, so the two stud files
                    // differ in layout by this one element.
                    if (blnSKPorComMst == true)
                    {
                        objXW.WriteStartElement("MainSize");
                        // The material fields are written as fifteen Size_-prefixed children
                        // inside MainSize.
                        WriteMaterialSize(ref objXW, ref objStud.BzMatInfo.Material);
                        objXW.WriteEndElement();
                    }

                    // BoltRotated is stored as a number through the same byte-then-int cast.
                    objXW.WriteStartElement("BoltRotated");
                    objXW.WriteValue((int)((byte)objStud.BoltRotated));
                    objXW.WriteEndElement();

                    // The seven values from BoltF use the suffix F. The block that follows writes
                    // the same seven values from BoltW with the suffix W, so the two groups can be
                    // told apart only by the last letter of each tag.
                    objXW.WriteStartElement("BoltRowsF");
                    objXW.WriteValue(objStud.BoltF.Rows);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColsF");
                    objXW.WriteValue(objStud.BoltF.Cols);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColMarAF");
                    objXW.WriteValue(objStud.BoltF.ColMarA);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColMarBF");
                    objXW.WriteValue(objStud.BoltF.ColMarB);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltRowMarAF");
                    objXW.WriteValue(objStud.BoltF.RowMarA);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltRowMarBF");
                    objXW.WriteValue(objStud.BoltF.RowMarB);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltPloverF");
                    // Plover is narrowed to byte and widened to int, as the other enum-like values
                    // are.
                    objXW.WriteValue((int)((byte)objStud.BoltF.Plover));
                    objXW.WriteEndElement();

                    objXW.WriteStartElement("BoltRowsW");
                    objXW.WriteValue(objStud.BoltW.Rows);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColsW");
                    objXW.WriteValue(objStud.BoltW.Cols);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColMarAW");
                    objXW.WriteValue(objStud.BoltW.ColMarA);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltColMarBW");
                    objXW.WriteValue(objStud.BoltW.ColMarB);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltRowMarAW");
                    objXW.WriteValue(objStud.BoltW.RowMarA);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltRowMarBW");
                    objXW.WriteValue(objStud.BoltW.RowMarB);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltPloverW");
                    objXW.WriteValue((int)((byte)objStud.BoltW.Plover));
                    objXW.WriteEndElement();

                    objXW.WriteStartElement("DMemo");
                    objXW.WriteValue(objStud.DMemo);
                    objXW.WriteEndElement();

                    objXW.WriteStartElement("BoltHDia");
                    objXW.WriteValue(objStud.BoltHDia);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("BoltHThick");
                    objXW.WriteValue(objStud.BoltHThick);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("InputColFW");
                    objXW.WriteValue((int)((byte)objStud.InputColFW));
                    objXW.WriteEndElement();

                    objXW.WriteStartElement("Beam_BltCols");
                    objXW.WriteValue(objStud.Beam_BltCols);
                    objXW.WriteEndElement();
                    // The tag text is Beaem_ColMarA while the property is Beam_ColMarA. Any reader
                    // has to match the tag spelling exactly as written here, and the same applies
                    // to Beaem_ColMarB.
                    objXW.WriteStartElement("Beaem_ColMarA");
                    objXW.WriteValue(objStud.Beam_ColMarA);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Beaem_ColMarB");
                    objXW.WriteValue(objStud.Beam_ColMarB);
                    objXW.WriteEndElement();
                    objXW.WriteStartElement("Beam_FirstBolt");
                    objXW.WriteValue(objStud.Beam_FirstBolt);
                    objXW.WriteEndElement();

                    // This closes MstStud. Root is closed after the loop.
                    objXW.WriteEndElement();
                }

                objXW.WriteEndElement();
                objXW.WriteEndDocument();
                objXW.Close();

                // The temporary file is copied over the target with overwrite and then deleted, as
                // in the temp piece writer.
                File.Copy(strTempFile, strNewFile, true);
                File.Delete(strTempFile);
            }
            catch
            {
                // Unlike the temp piece writer, there is no early return here; control falls
                // through to the single return.
                FileWrite_Stud = false;
            }

            return FileWrite_Stud;
        }

        /// <summary>
        /// Writes the fifteen fields of a Material as flat children of the current element, each
        /// tag prefixed with Size_. Shape and Seam are cast to int, and the other fields are
        /// written as they are.
        /// </summary>
        private void WriteMaterialSize(ref XmlWriter w, ref SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            w.WriteStartElement("Size_Kind"); w.WriteValue(robjMaterial.Kind); w.WriteEndElement();
            w.WriteStartElement("Size_Shape"); w.WriteValue((int)robjMaterial.Shape); w.WriteEndElement();
            w.WriteStartElement("Size_WH"); w.WriteValue(robjMaterial.WH); w.WriteEndElement();
            w.WriteStartElement("Size_FH"); w.WriteValue(robjMaterial.FH); w.WriteEndElement();
            w.WriteStartElement("Size_WT"); w.WriteValue(robjMaterial.WT); w.WriteEndElement();
            w.WriteStartElement("Size_FT"); w.WriteValue(robjMaterial.FT); w.WriteEndElement();
            w.WriteStartElement("Size_Size"); w.WriteValue(robjMaterial.Size); w.WriteEndElement();
            w.WriteStartElement("Size_StdF"); w.WriteValue(robjMaterial.StdF); w.WriteEndElement();
            w.WriteStartElement("Size_StdW"); w.WriteValue(robjMaterial.StdW); w.WriteEndElement();
            w.WriteStartElement("Size_R1"); w.WriteValue(robjMaterial.R1); w.WriteEndElement();
            w.WriteStartElement("Size_R2"); w.WriteValue(robjMaterial.R2); w.WriteEndElement();
            w.WriteStartElement("Size_R3"); w.WriteValue(robjMaterial.R3); w.WriteEndElement();
            w.WriteStartElement("Size_UnitMass"); w.WriteValue(robjMaterial.UnitMass); w.WriteEndElement();
            w.WriteStartElement("Size_UnitArea"); w.WriteValue(robjMaterial.UnitArea); w.WriteEndElement();
            w.WriteStartElement("Size_Seam"); w.WriteValue((int)robjMaterial.Seam); w.WriteEndElement();
        }

        /// <summary>
        /// Each byte becomes its own element, named by its index. For example, a three-byte array
        /// gives FldByte0, FldByte1 and FldByte2.
        /// </summary>
        private void WriteByteArray(ref XmlWriter w, ref byte[] rbytValues)
        {
            // A null array throws here. Inside FileWrite_TempPiece, that exception reaches the
            // caller's catch and the save returns false.
            for (int i = 0; i < rbytValues.Length; i++)
            {
                w.WriteStartElement("FldByte" + i.ToString());
                // Each byte is widened to int so it is written as a plain number.
                w.WriteValue((int)rbytValues[i]);
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes each int as FldInt followed by its index, so the position in the array is kept
        /// only in the tag name.
        /// </summary>
        private void WriteIntArray(ref XmlWriter w, ref int[] rintValues)
        {
            for (int i = 0; i < rintValues.Length; i++)
            {
                w.WriteStartElement("FldInt" + i.ToString());
                w.WriteValue(rintValues[i]);
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Writes five elements per hole, one after another. For example, two holes give FLGMin,
        /// FLGMax, PosA, PosB, Size, then the same five again: ten siblings in all.
        /// </summary>
        private void WriteHangHoles(ref XmlWriter w, ref List<Records.TempPiecePartsData.HangHoleData> rcolHoles)
        {
            // An empty list writes nothing, which leaves an empty HangHoleG or HangHoleP wrapper
            // in the output.
            for (int i = 0; i < rcolHoles.Count; i++)
            {
                w.WriteStartElement("FLGMin");
                w.WriteValue(rcolHoles[i].FLGMin);
                w.WriteEndElement();

                w.WriteStartElement("FLGMax");
                w.WriteValue(rcolHoles[i].FLGMax);
                w.WriteEndElement();

                w.WriteStartElement("PosA");
                w.WriteValue(rcolHoles[i].PosA);
                w.WriteEndElement();

                w.WriteStartElement("PosB");
                w.WriteValue(rcolHoles[i].PosB);
                w.WriteEndElement();

                // This Size tag sits inside the hole wrapper, so it does not clash with the
                // record-level Size element written from BzMat.
                w.WriteStartElement("Size");
                w.WriteValue(rcolHoles[i].Size);
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// Doubles go through XmlWriter.WriteValue, which writes them in XML's culture-independent
        /// number format, named FldDbl plus the index.
        /// </summary>
        private void WriteDoubleArray(ref XmlWriter w, ref double[] rdblValues)
        {
            for (int i = 0; i < rdblValues.Length; i++)
            {
                w.WriteStartElement("FldDbl" + i.ToString());
                w.WriteValue(rdblValues[i]);
                w.WriteEndElement();
            }
        }

        /// <summary>
        /// マスタを削除する（紐づくデータの削除はなし）
        /// </summary>
        /// <param name="venmKind"></param>
        /// <param name="vintDataID"></param>
        public bool Delete(Enums.MstKind venmKind, int vintDataID)
        {
            // The result is computed before anything is removed: true if FindIndexById finds the
            // ID. The removal steps below run whether or not the record exists, and a kind with no
            // case leaves everything unchanged.
            bool Delete = FindIndexById(venmKind, vintDataID) != -1;
            switch (venmKind)
            {
                // Each case removes the record from its list through RemoveItemById and then drops
                // the per-ID dictionary entry. Dictionary.Remove on a missing key returns false
                // without throwing.
                case Enums.MstKind.Sleeve:
                    RemoveItemById(Enums.MstKind.Sleeve, vintDataID);
                    sleeveEntriesById.Remove(vintDataID); //ピース辞書を削除
                    break;
                case Enums.MstKind.RaiseBz:
                    RemoveItemById(Enums.MstKind.RaiseBz, vintDataID);
                    raiseBzEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.DeckSubPL:
                    RemoveItemById(Enums.MstKind.DeckSubPL, vintDataID);
                    deckSubPLEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.TempPiece:
                    RemoveItemById(Enums.MstKind.TempPiece, vintDataID);
                    tempPieceEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.SecStud:
                    RemoveItemById(Enums.MstKind.SecStud, vintDataID);
                    studEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.PartsEx:
                    RemoveItemById(Enums.MstKind.PartsEx, vintDataID);
                    partsExEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.PartsEx_Parts:
                    RemoveItemById(Enums.MstKind.PartsEx_Parts, vintDataID);
                    partsExPartsEntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.PartsEx_Material:
                    RemoveItemById(Enums.MstKind.PartsEx_Material, vintDataID);
                    partsExMaterial2EntriesById.Remove(vintDataID);
                    break;
                case Enums.MstKind.Kanzashi:
                    RemoveItemById(Enums.MstKind.Kanzashi, vintDataID);
                    kanzashiEntriesById.Remove(vintDataID);
                    break;
                // Deleting an RCBeam drops its entry and its pore group. The pore records in
                // rcBeamPores that point at this beam are left in place.
                case Enums.MstKind.RCBeam:
                    RemoveItemById(Enums.MstKind.RCBeam, vintDataID);
                    rcBeamEntriesById.Remove(vintDataID);
                    rcBeamPoreGroupsById.Remove(vintDataID);
                    break;
                // For a pore, RemoveItemById removes the record from both rcBeamPores and the pore
                // group of its parent beam.
                case Enums.MstKind.RCBeam_Pore:
                    RemoveItemById(Enums.MstKind.RCBeam_Pore, vintDataID);
                    //辞書はRCBeamにキーがぶら下がっているのですが、事前に
                    //そのキーを外部から参照しないと削除できない為何もしない
                    break;
                // Deleting an RCColumn drops its entry and both its LR and Sep groups. The
                // rcColumnLRs and rcColumnSeps records remain.
                case Enums.MstKind.RCColumn:
                    RemoveItemById(Enums.MstKind.RCColumn, vintDataID);
                    rcColumnEntriesById.Remove(vintDataID);
                    rcColumnLRGroupsById.Remove(vintDataID);
                    rcColumnSepGroupsById.Remove(vintDataID);
                    break;
                case Enums.MstKind.RCColumn_Sep:
                    RemoveItemById(Enums.MstKind.RCColumn_Sep, vintDataID);
                    //辞書はRCColumnにキーがぶら下がっているのですが、事前に
                    //そのキーを外部から参照しないと削除できない為何もしない
                    break;
                case Enums.MstKind.RCColumn_LR:
                    RemoveItemById(Enums.MstKind.RCColumn_LR, vintDataID);
                    //辞書はRCColumnにキーがぶら下がっているのですが、事前に
                    //そのキーを外部から参照しないと削除できない為何もしない
                    break;
                // Deleting an RCGirder drops its entry and its pore group. The pore records in
                // rcGirderPores remain.
                case Enums.MstKind.RCGirder:
                    RemoveItemById(Enums.MstKind.RCGirder, vintDataID);
                    rcGirderEntriesById.Remove(vintDataID);
                    rcGirderPoreGroupsById.Remove(vintDataID);
                    break;
                // No dictionary step is needed here, because RemoveItemById already edits the pore
                // group of the parent girder.
                case Enums.MstKind.RCGirder_Pore:
                    RemoveItemById(Enums.MstKind.RCGirder_Pore, vintDataID);
                    break;
            }

            return Delete;
        }

        /// <summary>
        /// PartsExを参照するコンボ元のアイテム項目を削除する
        /// これはRefreshListでは行わない
        /// </summary>
        /// <param name="vintPartsExID"></param>
        /// <param name="vintPartsEx_DataID"></param>
        public void Del_PartsEx_Data(int vintPartsExID, int vintPartsEx_DataID)
        {
            // The PartsEx dictionary entry is dropped first, so it is gone even if the record or
            // the data item is not found.
            this.partsExEntriesById.Remove(vintPartsExID);
            var cidx = FindIndexById(Enums.MstKind.PartsEx, vintPartsExID);
            // An unknown PartsEx ID returns quietly, after only the dictionary entry has been
            // removed.
            if (cidx == -1) return;
            // Only the first Data item with a matching ID is removed, and the method then returns.
            // The OrderNo values of Data items are not renumbered.
            for (int i = 0; i < this.partsExList[cidx].Data.Count; i++)
            {
                if (this.partsExList[cidx].Data[i].ID == vintPartsEx_DataID)
                {
                    this.partsExList[cidx].Data.RemoveAt(i);
                    return;
                }
            }
        }

        /// <summary>
        /// データ削除時、並び順を変更する為
        /// 削除対象データの並び順番号より大きいものはデクリメントする
        /// </summary>
        /// <param name="venmKind"></param>
        /// <param name="vintDataID"></param>
        private void RemoveItemById(Enums.MstKind venmKind, int vintDataID)
        {
            // intOrderNo holds the list index of the found record, not its OrderNo value. It stays
            // -1 when the ID is absent, and in that case each case returns with nothing changed.
            int intOrderNo = -1; //データの並び順番号を保存

            switch (venmKind)
            {
                case Enums.MstKind.Sleeve:
                    // Only the first record with the ID is found. Any later duplicates in sleeves
                    // stay in the list.
                    for (int idx = 0; idx < this.sleeves.Count; idx++)
                    {
                        if (this.sleeves[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    // Every later record's OrderNo goes down by one before RemoveAt, while the
                    // indices still refer to the list before removal. For example, with OrderNo
                    // values 0,1,2,3, removing index 1 turns 2,3 into 1,2, and after RemoveAt the
                    // list holds 0,1,2.
                    for (int idx = intOrderNo + 1; idx < this.sleeves.Count; idx++)
                    {
                        this.sleeves[idx].OrderNo = this.sleeves[idx].OrderNo - 1;
                    }
                    this.sleeves.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.RaiseBz:
                    for (int idx = 0; idx < this.raiseBzs.Count; idx++)
                    {
                        if (this.raiseBzs[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.raiseBzs.Count; idx++)
                    {
                        this.raiseBzs[idx].OrderNo = this.raiseBzs[idx].OrderNo - 1;
                    }
                    // The same find, decrement and remove steps apply to raiseBzs.
                    this.raiseBzs.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.DeckSubPL:
                    for (int idx = 0; idx < this.deckSubPLs.Count; idx++)
                    {
                        if (this.deckSubPLs[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.deckSubPLs.Count; idx++)
                    {
                        this.deckSubPLs[idx].OrderNo = this.deckSubPLs[idx].OrderNo - 1;
                    }
                    // The same steps apply to deckSubPLs.
                    this.deckSubPLs.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.TempPiece:
                    for (int idx = 0; idx < this.tempPieces.Count; idx++)
                    {
                        if (this.tempPieces[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.tempPieces.Count; idx++)
                    {
                        this.tempPieces[idx].OrderNo = this.tempPieces[idx].OrderNo - 1;
                    }
                    // The same steps apply to tempPieces, the list that FileWrite_TempPiece writes
                    // out.
                    this.tempPieces.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.SecStud:
                    for (int idx = 0; idx < this.studs.Count; idx++)
                    {
                        if (this.studs[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.studs.Count; idx++)
                    {
                        this.studs[idx].OrderNo = this.studs[idx].OrderNo - 1;
                    }
                    // The same steps apply to studs, the list that FileWrite_Stud writes out.
                    this.studs.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.PartsEx:
                    for (int idx = 0; idx < this.partsExList.Count; idx++)
                    {
                        if (this.partsExList[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.partsExList.Count; idx++)
                    {
                        this.partsExList[idx].OrderNo = this.partsExList[idx].OrderNo - 1;
                    }
                    // The same steps apply to partsExList. Its Data items are removed together
                    // with the record.
                    this.partsExList.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.PartsEx_Parts:
                    for (int idx = 0; idx < this.partsExParts.Count; idx++)
                    {
                        if (this.partsExParts[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.partsExParts.Count; idx++)
                    {
                        this.partsExParts[idx].OrderNo = this.partsExParts[idx].OrderNo - 1;
                    }
                    // The same steps apply to partsExParts.
                    this.partsExParts.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.PartsEx_Material:
                    for (int idx = 0; idx < this.partsExMaterials.Count; idx++)
                    {
                        if (this.partsExMaterials[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.partsExMaterials.Count; idx++)
                    {
                        this.partsExMaterials[idx].OrderNo = this.partsExMaterials[idx].OrderNo - 1;
                    }
                    // The same steps apply to partsExMaterials. Delete pairs this case with
                    // partsExMaterial2EntriesById.
                    this.partsExMaterials.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.Kanzashi:
                    for (int idx = 0; idx < this.kanzashiList.Count; idx++)
                    {
                        if (this.kanzashiList[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.kanzashiList.Count; idx++)
                    {
                        this.kanzashiList[idx].OrderNo = this.kanzashiList[idx].OrderNo - 1;
                    }
                    // The same steps apply to kanzashiList.
                    this.kanzashiList.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.RCBeam:
                    for (int idx = 0; idx < this.rcBeams.Count; idx++)
                    {
                        if (this.rcBeams[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcBeams.Count; idx++)
                    {
                        this.rcBeams[idx].OrderNo = this.rcBeams[idx].OrderNo - 1;
                    }
                    // Only the beam itself is removed. Its pores in rcBeamPores are not touched by
                    // this case.
                    this.rcBeams.RemoveAt(intOrderNo);
                    break;

                // The parent beam ID is taken from the first matching pore. The group dictionary
                // is keyed by that ID, so it is needed after the record is gone.
                case Enums.MstKind.RCBeam_Pore:
                    int intID_RCBeam = -1;
                    for (int idx = 0; idx < this.rcBeamPores.Count; idx++)
                    {
                        if (this.rcBeamPores[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            intID_RCBeam = this.rcBeamPores[idx].ID_RCBeam;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    // OrderNo values after the first match go down by one, even when the backward
                    // loop below removes more than one record.
                    for (int idx = intOrderNo + 1; idx < this.rcBeamPores.Count; idx++)
                    {
                        this.rcBeamPores[idx].OrderNo = this.rcBeamPores[idx].OrderNo - 1;
                    }

                    //後ろから削除
                    for (int j = this.rcBeamPores.Count - 1; j >= 0; j--)
                    {
                        if (this.rcBeamPores[j].RecordId == vintDataID)
                        {
                            this.rcBeamPores.RemoveAt(j);
                        }
                    }

                    //辞書も更新しておく
                    RCBeamPoreGroup objRCBeam;
                    // If the parent beam has no group, only the list is changed. Inside a group,
                    // only the first pore with the ID is removed.
                    if (this.rcBeamPoreGroupsById.TryGetValue(intID_RCBeam, out objRCBeam))
                    {
                        for (int idx = 0; idx < objRCBeam.colRCBeam_Pore.Count; idx++)
                        {
                            if (objRCBeam.colRCBeam_Pore[idx].RecordId == vintDataID)
                            {
                                objRCBeam.colRCBeam_Pore.RemoveAt(idx);
                                break;
                            }
                        }
                    }
                    break;

                case Enums.MstKind.RCColumn:
                    for (int idx = 0; idx < this.rcColumns.Count; idx++)
                    {
                        if (this.rcColumns[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcColumns.Count; idx++)
                    {
                        this.rcColumns[idx].OrderNo = this.rcColumns[idx].OrderNo - 1;
                    }
                    this.rcColumns.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.RCColumn_Sep:
                    // intID_RCColumn is declared in this case section. Section scope in C# covers
                    // the whole switch, so the LR case below assigns it again without declaring
                    // it.
                    int intID_RCColumn = -1;
                    for (int idx = 0; idx < this.rcColumnSeps.Count; idx++)
                    {
                        if (this.rcColumnSeps[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            intID_RCColumn = this.rcColumnSeps[idx].ID_RCColumn;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcColumnSeps.Count; idx++)
                    {
                        this.rcColumnSeps[idx].OrderNo = this.rcColumnSeps[idx].OrderNo - 1;
                    }

                    //後ろから削除
                    for (int j = this.rcColumnSeps.Count - 1; j >= 0; j--)
                    {
                        if (this.rcColumnSeps[j].RecordId == vintDataID)
                        {
                            this.rcColumnSeps.RemoveAt(j);
                        }
                    }

                    //辞書も更新しておく
                    RCColumnSepGroup objRCColumn;
                    // The Sep group is found through the parent column ID taken from the first
                    // matching record.
                    if (this.rcColumnSepGroupsById.TryGetValue(intID_RCColumn, out objRCColumn))
                    {
                        for (int idx = 0; idx < objRCColumn.colRCColumn_Sep.Count; idx++)
                        {
                            if (objRCColumn.colRCColumn_Sep[idx].RecordId == vintDataID)
                            {
                                objRCColumn.colRCColumn_Sep.RemoveAt(idx);
                                break;
                            }
                        }
                    }
                    break;

                case Enums.MstKind.RCColumn_LR:
                    // The variable reset here is the one declared in the Sep case. It is reused,
                    // not redeclared.
                    intID_RCColumn = -1;
                    for (int idx = 0; idx < this.rcColumnLRs.Count; idx++)
                    {
                        if (this.rcColumnLRs[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            intID_RCColumn = this.rcColumnLRs[idx].ID_RCColumn;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcColumnLRs.Count; idx++)
                    {
                        this.rcColumnLRs[idx].OrderNo = this.rcColumnLRs[idx].OrderNo - 1;
                    }

                    //後ろから削除
                    for (int j = this.rcColumnLRs.Count - 1; j >= 0; j--)
                    {
                        if (this.rcColumnLRs[j].RecordId == vintDataID)
                        {
                            this.rcColumnLRs.RemoveAt(j);
                        }
                    }

                    //辞書も更新しておく
                    RCColumnLRGroup objRCColumnLR;
                    if (this.rcColumnLRGroupsById.TryGetValue(intID_RCColumn, out objRCColumnLR))
                    {
                        for (int idx = 0; idx < objRCColumnLR.colRCColumn_LR.Count; idx++)
                        {
                            if (objRCColumnLR.colRCColumn_LR[idx].RecordId == vintDataID)
                            {
                                objRCColumnLR.colRCColumn_LR.RemoveAt(idx);
                                break;
                            }
                        }
                    }
                    break;

                case Enums.MstKind.RCGirder:
                    for (int idx = 0; idx < this.rcGirders.Count; idx++)
                    {
                        if (this.rcGirders[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            break;
                        }
                    }
                    // The girder's pores in rcGirderPores are not removed here.
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcGirders.Count; idx++)
                    {
                        this.rcGirders[idx].OrderNo = this.rcGirders[idx].OrderNo - 1;
                    }
                    this.rcGirders.RemoveAt(intOrderNo);
                    break;

                case Enums.MstKind.RCGirder_Pore:
                    // The parent girder ID is recorded so the pore can also be removed from that
                    // girder's group.
                    int intID_RCGirder = -1;
                    for (int idx = 0; idx < this.rcGirderPores.Count; idx++)
                    {
                        if (this.rcGirderPores[idx].RecordId == vintDataID)
                        {
                            intOrderNo = idx;
                            intID_RCGirder = this.rcGirderPores[idx].ID_RCGirder;
                            break;
                        }
                    }
                    if (intOrderNo == -1) return;
                    for (int idx = intOrderNo + 1; idx < this.rcGirderPores.Count; idx++)
                    {
                        this.rcGirderPores[idx].OrderNo = this.rcGirderPores[idx].OrderNo - 1;
                    }

                    //後ろから削除
                    for (int j = this.rcGirderPores.Count - 1; j >= 0; j--)
                    {
                        // Removing from the back keeps unchecked indices stable while every record
                        // with the ID is taken out.
                        if (this.rcGirderPores[j].RecordId == vintDataID)
                        {
                            this.rcGirderPores.RemoveAt(j);
                        }
                    }

                    //辞書も更新しておく
                    RCGirderPoreGroup objRCGirder;
                    // A missing girder group means only rcGirderPores is changed. Otherwise only
                    // the first matching group entry is removed.
                    if (this.rcGirderPoreGroupsById.TryGetValue(intID_RCGirder, out objRCGirder))
                    {
                        for (int idx = 0; idx < objRCGirder.colRCGirder_Pore.Count; idx++)
                        {
                            if (objRCGirder.colRCGirder_Pore[idx].RecordId == vintDataID)
                            {
                                objRCGirder.colRCGirder_Pore.RemoveAt(idx);
                                break;
                            }
                        }
                    }
                    break;
            }
        }

        public bool Edit_Sleeve(ref Records.Sleeve vobjData)
        {
            // The dictionary entry is dropped before the lookup, so it is gone even when the ID is
            // unknown and false is returned.
            this.sleeveEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.Sleeve, vobjData.RecordId);
            if (idx == -1) return false;

            // The list gets a new Records.Sleeve built from vobjData, not the caller's instance.
            // ResolveSleeveMaterials runs on that new record before it is stored, and vobjData
            // itself is not reassigned.
            Records.Sleeve objData = new Records.Sleeve(vobjData);
            ResolveSleeveMaterials(ref objData);
            // The new record takes over the old list slot, so the list order and position are
            // unchanged.
            sleeves[idx] = objData;

            return true;
        }

        public bool Edit_RaiseBz(ref Records.RaiseBz vobjData)
        {
            this.raiseBzEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.RaiseBz, vobjData.RecordId);
            if (idx == -1) return false;

            // As with sleeves, a new record built from vobjData goes through the resolve step and
            // replaces the old one at the same index.
            Records.RaiseBz objData = new Records.RaiseBz(vobjData);
            ResolveRaiseBzMaterials(ref objData);
            raiseBzs[idx] = objData;

            return true;
        }

        public bool Edit_DeckSubPL(ref Records.DeckSubPL vobjData)
        {
            this.deckSubPLEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.DeckSubPL, vobjData.RecordId);
            if (idx == -1) return false;

            // DeckSubPL edits follow the same clear, find, build, resolve and replace steps.
            Records.DeckSubPL objData = new Records.DeckSubPL(vobjData);
            ResolveDeckSubPlMaterials(ref objData);
            deckSubPLs[idx] = objData;

            return true;
        }

        public bool Edit_Kanzashi(ref Records.Kanzashi vobjData)
        {
            this.kanzashiEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.Kanzashi, vobjData.RecordId);
            if (idx == -1) return false;

            // Kanzashi edits follow the same steps, with ResolveKanzashiMaterials as the resolve
            // step.
            Records.Kanzashi objData = new Records.Kanzashi(vobjData);
            ResolveKanzashiMaterials(ref objData);
            kanzashiList[idx] = objData;

            return true;
        }

        public bool Edit_RCBeam(ref Records.RCBeam vobjData)
        {
            // RCBeam edits have no resolve step, and the beam's pore group and pore records are
            // left untouched.
            this.rcBeamEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.RCBeam, vobjData.RecordId);
            if (idx == -1) return false;

            Records.RCBeam objData = new Records.RCBeam(vobjData);
            rcBeams[idx] = objData;

            return true;
        }

        public bool Edit_RCBeam_Pore(int vintID_RCBeam, ref List<Records.RCBeam_Pore> vcolData)
        {
            // A parent ID of 0 is rejected before any state is changed.
            if (vintID_RCBeam == 0) return false;
            // An empty list means "remove all pores". The IDs are taken from the beam's group, the
            // group is dropped, and then each ID is removed from rcBeamPores.
            if (vcolData.Count <= 0)
            {
                //辞書にある穴のIDを集めて元のリストから削除
                List<int> coldouID = new List<int>();
                RCBeamPoreGroup objRCBeam;
                if (this.rcBeamPoreGroupsById.TryGetValue(vintID_RCBeam, out objRCBeam))
                {
                    for (int i = 0; i < objRCBeam.colRCBeam_Pore.Count; i++)
                    {
                        coldouID.Add(objRCBeam.colRCBeam_Pore[i].RecordId);
                    }

                    //辞書からも消しておく
                    this.rcBeamPoreGroupsById.Remove(vintID_RCBeam);
                }
                else
                {
                    // A beam with no group returns false, and rcBeamPores is left as it was.
                    return false;
                }

                for (int i = 0; i < coldouID.Count; i++)
                {
                    // Each ID removes the one record at the index FindIndexById returns for that
                    // ID.
                    int idx = FindIndexById(Enums.MstKind.RCBeam_Pore, coldouID[i]);
                    if (idx != -1)
                    {
                        this.rcBeamPores.RemoveAt(idx);
                    }
                }
            }
            else
            {
                //辞書に無ければ何もしない
                RCBeamPoreGroup objRCBeam;
                // Replacing pores requires an existing group. Without one, nothing is changed and
                // false is returned.
                if (!this.rcBeamPoreGroupsById.TryGetValue(vintID_RCBeam, out objRCBeam))
                {
                    return false;
                }

                //RCBeam辞書の穴リストをクリアし、削除するIDを控えておく
                List<int> coldouID = new List<int>();
                // The old IDs are collected before the group list is replaced, because afterward
                // the old records are no longer reachable through the group.
                for (int i = 0; i < objRCBeam.colRCBeam_Pore.Count; i++)
                {
                    coldouID.Add(objRCBeam.colRCBeam_Pore[i].RecordId);
                }
                // A new list is assigned instead of clearing the old one, so anything still
                // holding the old list keeps its contents.
                objRCBeam.colRCBeam_Pore = new List<Records.RCBeam_Pore>();

                //新データの追加
                for (int i = 0; i < vcolData.Count; i++)
                {
                    // The group gets its own new RCBeam_Pore objects. The loop further down builds
                    // a second, separate set for rcBeamPores, so the two sets are different
                    // objects.
                    Records.RCBeam_Pore objDataTmp = new Records.RCBeam_Pore(vcolData[i]);
                    //単純に辞書への反映
                    objRCBeam.colRCBeam_Pore.Add(objDataTmp);
                }

                //実データから旧データを削除
                for (int i = 0; i < coldouID.Count; i++)
                {
                    // Old records are removed before the new ones are appended. A new pore that
                    // reuses an old ID is therefore not removed by this loop.
                    int idx = FindIndexById(Enums.MstKind.RCBeam_Pore, coldouID[i]);
                    if (idx != -1)
                    {
                        this.rcBeamPores.RemoveAt(idx);
                    }
                }

                //実データへの反映
                for (int i = 0; i < vcolData.Count; i++)
                {
                    Records.RCBeam_Pore objDataTmp = new Records.RCBeam_Pore(vcolData[i]);
                    // The new pores are appended at the end of rcBeamPores, and OrderNo values are
                    // not renumbered here.
                    this.rcBeamPores.Add(objDataTmp);
                }
            }

            return true;
        }

        public bool Edit_RCGirder(ref Records.RCGirder vobjData)
        {
            // The dictionary entry is dropped first, as in the other Edit methods, even if the
            // girder is not found.
            this.rcGirderEntriesById.Remove(vobjData.RecordId);
            int idx = FindIndexById(Enums.MstKind.RCGirder, vobjData.RecordId);
            if (idx == -1) return false;

            Records.RCGirder objData = new Records.RCGirder(vobjData);
            rcGirders[idx] = objData;

            //骨組種別を全部のこのクラス内の各データに適用してしまう
            //XMLに吐かれる動的配列に登録されている全てに適用してしまう
            for (int i = 0; i < this.rcGirders.Count; i++)
            {
                // Every girder in the list takes the edited record's FramKind, including records
                // other than the edited one. For example, with three girders, editing one to a new
                // FramKind leaves all three with that value.
                this.rcGirders[i].FramKind = objData.FramKind;
            }

            return true;
        }
    }
}
