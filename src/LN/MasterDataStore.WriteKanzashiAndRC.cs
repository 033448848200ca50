/*
 * Writes the master record lists held by MasterDataStore to XML master files, one file per record
 * kind: kanzashi, RC beams and their pores, RC columns with their Sep and LR entries, and RC
 * girders and their pores. Each method first picks a target name in vstrPath, "SKP-" or "SFP-" by
 * vblnComMst, and then writes the whole document to a fixed temporary XML file in the project's
 * Temp folder. It closes the writer and copies that file over the target. Every document is a Root
 * element holding a Version element of "1.01" and then one element per record, in list order, with
 * one child element per field. The methods share no state except the record lists and
 * bzMatExpanded, which decides how kanzashi parts are written, so they can run in any order.
 * Errors raised inside the try block come back as a false return; path building and directory
 * creation run before it and can still throw.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;

using System.Xml;

namespace LN{
   public partial class MasterDataStore{
        /// <summary>
        /// Chooses the layout of each kanzashi part in FileWrite_Kanzashi. False writes only the
        /// part's BzMatID; true writes the fifteen fields of the part's BaseMaterial instead.
        /// Nothing in this file assigns it, so unless another part of the class does, output uses
        /// the BzMatID layout. A reader of SKP-/SFP-Kanzashi.mst has to expect whichever layout was
        /// in force when the file was written.
        /// </summary>
        private bool bzMatExpanded = false;        // 購入品

        #region ファイル出力
        
        /// <summary>
        /// Serialises kanzashiList into Kanzashi.mst. Each record writes its header fields, three
        /// enum values and two nested part elements, S1 for PartOne and S2 for PartTwo. Returns
        /// true once the temp file has been copied to the target, and false if anything inside the
        /// try block throws.
        /// </summary>
        public bool FileWrite_Kanzashi(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            // vblnComMst only changes the file prefix and whether the folder is created. In the
            // false branch vstrPath must already exist, or the final File.Copy throws and the
            // method returns false.
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-Kanzashi.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-Kanzashi.mst";
                // Directory.CreateDirectory does nothing if the folder already exists. Because it
                // sits outside the try block, an invalid or inaccessible vstrPath throws out of
                // the method here instead of returning false.
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // The temp file name is the same for both prefixes and differs from the one used by
            // every other writer in this file, so these methods do not overwrite each other's
            // scratch files. The Temp folder must exist, or XmlWriter.Create fails and the method
            // returns false.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-KanzashiTemp.Xml";
            try{
                // Created with default XmlWriterSettings, so the output is UTF-8 with an XML
                // declaration and no indentation. The whole document is built here before the
                // target file is touched.
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                // Version is the first child of Root, ahead of every record. Every writer in this
                // file writes the same "1.01" string.
                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // Records go out in list order, one MstKanzashi element each. An empty list still
                // produces a valid file holding only Root and Version.
                for(int i=0;i<this.kanzashiList.Count;i++){
                    writer.WriteStartElement("MstKanzashi");
                    LN.MasterDataStore.Records.Kanzashi Kanzashi = this.kanzashiList[i];

                    // The header fields ID, ParentID, MakeFlg, Name, NickName and DMemo come first
                    // in this fixed order, and every record writer in this file repeats this order
                    // before its own fields.
                    writer.WriteStartElement("ID");
                    writer.WriteValue(Kanzashi.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(Kanzashi.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(Kanzashi.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(Kanzashi.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(Kanzashi.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(Kanzashi.DMemo);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Type");
                    // Type, Basis and Face are cast to byte. WriteValue then takes its int
                    // overload, so each enum is stored as its underlying number in decimal, for
                    // example a value of 2 becomes "2", not the member name.
                    writer.WriteValue((byte)Kanzashi.Type);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Basis");
                    writer.WriteValue((byte)Kanzashi.Basis);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Face");
                    writer.WriteValue((byte)Kanzashi.Face);
                    writer.WriteEndElement();

                    // S1 wraps PartOne's fields. S2 below wraps PartTwo with exactly the same
                    // child order, so one reading routine can handle both parts.
                    writer.WriteStartElement("S1");

                    // The element is spelled "Lenght" to match the property. A reader must look
                    // for that exact spelling.
                    writer.WriteStartElement("Lenght");
                    writer.WriteValue(Kanzashi.PartOne.Lenght);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PLHeight");
                    writer.WriteValue(Kanzashi.PartOne.PLHeight);
                    writer.WriteEndElement();

                    writer.WriteStartElement("WeldLen");
                    writer.WriteValue(Kanzashi.PartOne.WeldLen);
                    writer.WriteEndElement();

                    #region "購入品マスタを使用しない"
                    // The two layout branches test the same flag with opposite values, so exactly
                    // one of them runs for each part. The region markers around them are
                    // preprocessor directives and do not change which braces pair up.
                    if(this.bzMatExpanded==false){
                        writer.WriteStartElement("BzMatID");
                        writer.WriteValue(Kanzashi.PartOne.BzMatID);
                        writer.WriteEndElement();

                    #endregion
                    #region "購入品マスタを使用する"
                    }
                    // Writes PartOne.BaseMaterial field by field in place of BzMatID: Kind, Shape,
                    // WH, FH, WT, FT, Size, StdF, StdW, R1, R2, R3, UnitMass, UnitArea and Seam.
                    // That is fifteen elements, in the same order as in S2.
                    if(this.bzMatExpanded==true){
                        writer.WriteStartElement("Kind");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.Kind);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Shape");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.Shape);
                        writer.WriteEndElement();

                        writer.WriteStartElement("WH");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.WH);
                        writer.WriteEndElement();

                        writer.WriteStartElement("FH");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.FH);
                        writer.WriteEndElement();

                        writer.WriteStartElement("WT");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.WT);
                        writer.WriteEndElement();

                        writer.WriteStartElement("FT");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.FT);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Size");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.Size);
                        writer.WriteEndElement();

                        writer.WriteStartElement("StdF");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.StdF);
                        writer.WriteEndElement();

                        writer.WriteStartElement("StdW");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.StdW);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R1");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.R1);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R2");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.R2);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R3");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.R3);
                        writer.WriteEndElement();

                        writer.WriteStartElement("UnitMass");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.UnitMass);
                        writer.WriteEndElement();

                        writer.WriteStartElement("UnitArea");
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.UnitArea);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Seam"); 
                        writer.WriteValue(Kanzashi.PartOne.BaseMaterial.Seam);
                        writer.WriteEndElement();

                    }
                    #endregion

                    // Closes S1; it must be closed before S2 opens so the two parts stay siblings
                    // inside MstKanzashi.
                    writer.WriteEndElement();

                    // PartTwo is written with the same three size fields and the same
                    // bzMatExpanded choice as PartOne.
                    writer.WriteStartElement("S2");

                    writer.WriteStartElement("Lenght");
                    writer.WriteValue(Kanzashi.PartTwo.Lenght);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PLHeight");
                    writer.WriteValue(Kanzashi.PartTwo.PLHeight);
                    writer.WriteEndElement();

                    writer.WriteStartElement("WeldLen");
                    writer.WriteValue(Kanzashi.PartTwo.WeldLen);
                    writer.WriteEndElement();

                    #region "購入品マスタを使用しない"
                    if(this.bzMatExpanded==false){
                        writer.WriteStartElement("BzMatID");
                        writer.WriteValue(Kanzashi.PartTwo.BzMatID);
                        writer.WriteEndElement();

                    #endregion
                    #region "購入品マスタを使用する"
                    }
                    // This block mirrors the one for PartOne, reading PartTwo.BaseMaterial and
                    // using the same fifteen element names in the same order.
                    if(this.bzMatExpanded==true){
                        writer.WriteStartElement("Kind");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.Kind);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Shape");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.Shape);
                        writer.WriteEndElement();

                        writer.WriteStartElement("WH");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.WH);
                        writer.WriteEndElement();

                        writer.WriteStartElement("FH");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.FH);
                        writer.WriteEndElement();

                        writer.WriteStartElement("WT");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.WT);
                        writer.WriteEndElement();

                        writer.WriteStartElement("FT");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.FT);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Size");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.Size);
                        writer.WriteEndElement();

                        writer.WriteStartElement("StdF");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.StdF);
                        writer.WriteEndElement();

                        writer.WriteStartElement("StdW");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.StdW);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R1");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.R1);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R2");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.R2);
                        writer.WriteEndElement();

                        writer.WriteStartElement("R3");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.R3);
                        writer.WriteEndElement();

                        writer.WriteStartElement("UnitMass");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.UnitMass);
                        writer.WriteEndElement();

                        writer.WriteStartElement("UnitArea");
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.UnitArea);
                        writer.WriteEndElement();

                        writer.WriteStartElement("Seam"); 
                        writer.WriteValue(Kanzashi.PartTwo.BaseMaterial.Seam);
                        writer.WriteEndElement();
                    }
                    #endregion

                    // The two end-element calls close S2 and then the MstKanzashi record, leaving
                    // the writer at Root level for the next record.
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                // Closes Root after the last record; WriteEndDocument then ends the document.
                writer.WriteEndElement();

                writer.WriteEndDocument();
                // Close flushes buffered output and releases the temp file. It has to come before
                // File.Copy, or the copy could see a locked or incomplete file.
                writer.Close();
                // Overwrites any existing target. An exception thrown earlier in the try block
                // means the copy never runs, so a previous target file stays as it was.
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        
        /// <summary>
        /// Serialises rcBeams into RCBeam.mst using the same temp-file-then-copy sequence as
        /// FileWrite_Kanzashi. Beyond the header fields, each record holds two pore sizes, two
        /// pattern values and two variable-length lists.
        /// </summary>
        public bool FileWrite_RCBeam(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCBeam.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCBeam.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Has its own temp name, so it does not collide with the kanzashi or pore writers.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCBeamTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCBeam element per entry of rcBeams, in list order; an empty list leaves
                // only Version under Root.
                for(int i=0;i<this.rcBeams.Count;i++){
                    writer.WriteStartElement("MstRCBeam");
                    LN.MasterDataStore.Records.RCBeam RCBeam = this.rcBeams[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCBeam.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCBeam.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCBeam.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCBeam.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCBeam.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCBeam.DMemo);
                    writer.WriteEndElement();

                    // PoreSizeUp, PoreSizeDn, PatternLeft and PatternRight are single values
                    // written directly after the header fields.
                    writer.WriteStartElement("PoreSizeUp");
                    writer.WriteValue(RCBeam.PoreSizeUp);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PoreSizeDn");
                    writer.WriteValue(RCBeam.PoreSizeDn);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PatternLeft");
                    writer.WriteValue(RCBeam.PatternLeft);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PatternRight");
                    writer.WriteValue(RCBeam.PatternRight);
                    writer.WriteEndElement();

                    // PatternDownData holds one element per list entry, and the element names are
                    // numbered from 1. A list of three values gives PatternDown1, PatternDown2 and
                    // PatternDown3; an empty list gives an empty PatternDownData element.
                    writer.WriteStartElement("PatternDownData");
                    for(int j=0;j<RCBeam.PatternDown.Count;j++){
                        writer.WriteStartElement("PatternDown" + (j+1).ToString());
                        writer.WriteValue(RCBeam.PatternDown[j]);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    // PatternCount is numbered the same way but counted on its own. Its length can
                    // differ from PatternDown's, and the file records each length only through how
                    // many numbered children it has.
                    writer.WriteStartElement("PatternCountData");
                    for(int j=0;j<RCBeam.PatternCount.Count;j++){
                        writer.WriteStartElement("PatternCount" + (j+1).ToString());
                        writer.WriteValue(RCBeam.PatternCount[j]);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();

                    // Closes MstRCBeam after both list containers, so each record's lists stay
                    // inside that record.
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        /// <summary>
        /// Serialises rcBeamPores into RCBeam_Pore.mst with the same target, temp and copy steps as
        /// the other writers. Each record carries an ID_RCBeam link and one Data entry.
        /// </summary>
        public bool FileWrite_RCBeam_Pore(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCBeam_Pore.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCBeam_Pore.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Uses a temp name of its own, so it does not collide with FileWrite_RCBeam.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCBeam_PoreTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCBeam_Pore element per entry of rcBeamPores, in list order.
                for(int i=0;i<this.rcBeamPores.Count;i++){
                    writer.WriteStartElement("MstRCBeam_Pore");
                    LN.MasterDataStore.Records.RCBeam_Pore RCBeam_Pore = this.rcBeamPores[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCBeam_Pore.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCBeam_Pore.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCBeam_Pore.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCBeam_Pore.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCBeam_Pore.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCBeam_Pore.DMemo);
                    writer.WriteEndElement();

                    // ID_RCBeam is written as stored. This method does not check that it matches
                    // any record in rcBeams.
                    writer.WriteStartElement("ID_RCBeam");
                    writer.WriteValue(RCBeam_Pore.ID_RCBeam);
                    writer.WriteEndElement();

                    // DataList always holds exactly one Data element, built from the record's
                    // single Data value.
                    writer.WriteStartElement("DataList");
                    writer.WriteStartElement("Data");

                    writer.WriteStartElement("Input");
                    // Input is cast to byte and so written as its numeric value. Size, Point_X and
                    // Point_Y follow as plain values.
                    writer.WriteValue((byte)RCBeam_Pore.Data.Input);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Size");
                    writer.WriteValue(RCBeam_Pore.Data.Size);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Point_X");
                    writer.WriteValue(RCBeam_Pore.Data.Point_X);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Point_Y");
                    writer.WriteValue(RCBeam_Pore.Data.Point_Y);
                    writer.WriteEndElement();

                    // Closes Data and then DataList, in that order, and the next end-element call
                    // closes the record. Changing the order of these calls would break the
                    // nesting.
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        
        /// <summary>
        /// Serialises rcColumns into RCColumn.mst with the same temp-then-copy steps. After the
        /// header fields each record has four frame values, hoop pore size, hoop span and FramKind.
        /// </summary>
        public bool FileWrite_RCColumn(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Uses its own temp name, separate from the Sep and LR writers that follow.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCColumnTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCColumn element per entry of rcColumns, in list order.
                for(int i=0;i<this.rcColumns.Count;i++){
                    writer.WriteStartElement("MstRCColumn");
                    LN.MasterDataStore.Records.RCColumn RCColumn = this.rcColumns[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCColumn.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCColumn.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCColumn.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCColumn.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCColumn.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCColumn.DMemo);
                    writer.WriteEndElement();

                    // Frame1 to Frame4 are written in numeric order; a reader has to match them by
                    // element name or by that order.
                    writer.WriteStartElement("Frame1");
                    writer.WriteValue(RCColumn.Frame1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Frame2");
                    writer.WriteValue(RCColumn.Frame2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Frame3");
                    writer.WriteValue(RCColumn.Frame3);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Frame4");
                    writer.WriteValue(RCColumn.Frame4);
                    writer.WriteEndElement();

                    writer.WriteStartElement("HoopPoreSize");
                    writer.WriteValue(RCColumn.HoopPoreSize);
                    writer.WriteEndElement();

                    writer.WriteStartElement("HoopSpan");
                    writer.WriteValue(RCColumn.HoopSpan);
                    writer.WriteEndElement();

                    writer.WriteStartElement("FramKind");
                    // FramKind is cast to int, so the file holds its underlying number, not a
                    // member name.
                    writer.WriteValue((int)RCColumn.FramKind);
                    writer.WriteEndElement();

                    writer.WriteEndElement();

                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        /// <summary>
        /// Serialises rcColumnSeps into RCColumn_Sep.mst with the same temp-then-copy steps. Each
        /// record adds ID_RCColumn, Kind and Distance to the header fields.
        /// </summary>
        public bool FileWrite_RCColumn_Sep(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn_Sep.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn_Sep.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Has its own temp name, so it does not collide with the column or LR writers.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCColumnSepTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCColumn_Sep element per entry of rcColumnSeps, in list order.
                for(int i=0;i<this.rcColumnSeps.Count;i++){
                    writer.WriteStartElement("MstRCColumn_Sep");
                    LN.MasterDataStore.Records.RCColumn_Sep RCColumn_Sep = this.rcColumnSeps[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCColumn_Sep.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCColumn_Sep.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCColumn_Sep.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCColumn_Sep.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCColumn_Sep.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCColumn_Sep.DMemo);
                    writer.WriteEndElement();

                    // ID_RCColumn is written as stored, with no check against rcColumns. Kind is
                    // written without a cast, so its value goes through whichever WriteValue
                    // overload its type selects.
                    writer.WriteStartElement("ID_RCColumn");
                    writer.WriteValue(RCColumn_Sep.ID_RCColumn);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Kind");
                    writer.WriteValue(RCColumn_Sep.Kind);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Distance");
                    writer.WriteValue(RCColumn_Sep.Distance);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        /// <summary>
        /// Serialises rcColumnLRs into RCColumn_LR.mst. It writes the same fields as
        /// FileWrite_RCColumn_Sep; only the list, the record element name MstRCColumn_LR and the
        /// file names differ.
        /// </summary>
        public bool FileWrite_RCColumn_LR(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCColumn_LR.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCColumn_LR.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Has its own temp name, so it does not collide with the Sep writer.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCColumnLRTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCColumn_LR element per entry of rcColumnLRs, in list order.
                for(int i=0;i<this.rcColumnLRs.Count;i++){
                    writer.WriteStartElement("MstRCColumn_LR");
                    LN.MasterDataStore.Records.RCColumn_LR RCColumn_LR = this.rcColumnLRs[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCColumn_LR.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCColumn_LR.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCColumn_LR.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCColumn_LR.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCColumn_LR.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCColumn_LR.DMemo);
                    writer.WriteEndElement();

                    // ID_RCColumn, Kind and Distance follow the header fields, in the same order
                    // as in the Sep file.
                    writer.WriteStartElement("ID_RCColumn");
                    writer.WriteValue(RCColumn_LR.ID_RCColumn);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Kind");
                    writer.WriteValue(RCColumn_LR.Kind);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Distance");
                    writer.WriteValue(RCColumn_LR.Distance);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }

        /// <summary>
        /// Serialises rcGirders into RCGirder.mst with the same temp-then-copy steps. This is the
        /// widest record here: after the header fields come frames, pore sizes, two kanzashi IDs,
        /// column and row values, span data and three enum values.
        /// </summary>
        public bool FileWrite_RCGirder(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCGirder.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCGirder.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Has its own temp name, so it does not collide with the girder pore writer.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCGirderTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCGirder element per entry of rcGirders, in list order.
                for(int i=0;i<this.rcGirders.Count;i++){
                    writer.WriteStartElement("MstRCGirder");
                    LN.MasterDataStore.Records.RCGirder RCGirder = this.rcGirders[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCGirder.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCGirder.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCGirder.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCGirder.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCGirder.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCGirder.DMemo);
                    writer.WriteEndElement();

                    // The four frame values go in Up, Dn, Lf, Rg order, followed by the upper and
                    // lower pore sizes.
                    writer.WriteStartElement("FrameUp");
                    writer.WriteValue(RCGirder.FrameUp);
                    writer.WriteEndElement();

                    writer.WriteStartElement("FrameDn");
                    writer.WriteValue(RCGirder.FrameDn);
                    writer.WriteEndElement();

                    writer.WriteStartElement("FrameLf");
                    writer.WriteValue(RCGirder.FrameLf);
                    writer.WriteEndElement();

                    writer.WriteStartElement("FrameRg");
                    writer.WriteValue(RCGirder.FrameRg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PoreSizeUp");
                    writer.WriteValue(RCGirder.PoreSizeUp);
                    writer.WriteEndElement();

                    writer.WriteStartElement("PoreSizeDn");
                    writer.WriteValue(RCGirder.PoreSizeDn);
                    writer.WriteEndElement();

                    // ID_KanzashiX and ID_KanzashiY are written as stored. This method does not
                    // look them up in kanzashiList.
                    writer.WriteStartElement("ID_KanzashiX");
                    writer.WriteValue(RCGirder.ID_KanzashiX);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ID_KanzashiY");
                    writer.WriteValue(RCGirder.ID_KanzashiY);
                    writer.WriteEndElement();

                    // Col_L, Col_R, Row_U and Row_D are written as four separate elements ahead of
                    // the span block.
                    writer.WriteStartElement("Col_L");
                    writer.WriteValue(RCGirder.Col_L);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Col_R");
                    writer.WriteValue(RCGirder.Col_R);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Row_U");
                    writer.WriteValue(RCGirder.Row_U);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Row_D");
                    writer.WriteValue(RCGirder.Row_D);
                    writer.WriteEndElement();

                    // SpanFlag is cast to int and stored as its number. It comes before the twelve
                    // span values.
                    writer.WriteStartElement("SpanFlag");
                    writer.WriteValue((int)RCGirder.SpanFlag);
                    writer.WriteEndElement();

                    // Twelve span values follow in fixed order: the X group C, UR and DR, each
                    // with 1 then 2, and then the Y group in the same pattern, giving XCSpan1
                    // through YDRSpan2.
                    writer.WriteStartElement("XCSpan1");
                    writer.WriteValue(RCGirder.XCSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("XCSpan2");
                    writer.WriteValue(RCGirder.XCSpan2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("XURSpan1");
                    writer.WriteValue(RCGirder.XURSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("XURSpan2");
                    writer.WriteValue(RCGirder.XURSpan2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("XDRSpan1");
                    writer.WriteValue(RCGirder.XDRSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("XDRSpan2");
                    writer.WriteValue(RCGirder.XDRSpan2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YCSpan1");
                    writer.WriteValue(RCGirder.YCSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YCSpan2");
                    writer.WriteValue(RCGirder.YCSpan2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YURSpan1");
                    writer.WriteValue(RCGirder.YURSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YURSpan2");
                    writer.WriteValue(RCGirder.YURSpan2);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YDRSpan1");
                    writer.WriteValue(RCGirder.YDRSpan1);
                    writer.WriteEndElement();

                    writer.WriteStartElement("YDRSpan2");
                    writer.WriteValue(RCGirder.YDRSpan2);
                    writer.WriteEndElement();

                    // RebarView, FramKind and Kutai are each cast to int and written as numbers,
                    // closing out the record's fields.
                    writer.WriteStartElement("RebarView");
                    writer.WriteValue((int)RCGirder.RebarView);
                    writer.WriteEndElement();

                    writer.WriteStartElement("FramKind");
                    writer.WriteValue((int)RCGirder.FramKind);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Kutai");
                    writer.WriteValue((int)RCGirder.Kutai);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }
        /// <summary>
        /// Serialises rcGirderPores into RCGirder_Pore.mst with the same temp-then-copy steps. Each
        /// record adds ID_RCGirder, a Basis enum and Col and Row values.
        /// </summary>
        public bool FileWrite_RCGirder_Pore(string vstrPath, bool vblnComMst){
            bool ret = true;
            string NewFile = "";
            if(vblnComMst==false){
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-RCGirder_Pore.mst";
            }else{
                NewFile = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-RCGirder_Pore.mst";
                System.IO.Directory.CreateDirectory(vstrPath);
            }
            // Has its own temp name, so it does not collide with FileWrite_RCGirder.
            string xml_path = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-RCGirderPoreTemp.Xml";
            try{
                XmlWriter writer = XmlWriter.Create(xml_path);
                writer.WriteStartDocument();
                writer.WriteStartElement("Root");

                writer.WriteStartElement("Version");
                writer.WriteValue("1.01");
                writer.WriteEndElement();

                // One MstRCGirder_Pore element per entry of rcGirderPores, in list order.
                for(int i=0;i<this.rcGirderPores.Count;i++){
                    writer.WriteStartElement("MstRCGirder_Pore");
                    LN.MasterDataStore.Records.RCGirder_Pore RCGirder_Pore = this.rcGirderPores[i];

                    writer.WriteStartElement("ID");
                    writer.WriteValue(RCGirder_Pore.RecordId);
                    writer.WriteEndElement();

                    writer.WriteStartElement("ParentID");
                    writer.WriteValue(RCGirder_Pore.ParentID);
                    writer.WriteEndElement();

                    writer.WriteStartElement("MakeFlg");
                    writer.WriteValue(RCGirder_Pore.MakeFlg);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Name");
                    writer.WriteValue(RCGirder_Pore.Name);
                    writer.WriteEndElement();

                    writer.WriteStartElement("NickName");
                    writer.WriteValue(RCGirder_Pore.NickName);
                    writer.WriteEndElement();

                    writer.WriteStartElement("DMemo");
                    writer.WriteValue(RCGirder_Pore.DMemo);
                    writer.WriteEndElement();

                    // ID_RCGirder is written as stored, with no check against rcGirders.
                    writer.WriteStartElement("ID_RCGirder");
                    writer.WriteValue(RCGirder_Pore.ID_RCGirder);
                    writer.WriteEndElement();

                    // Basis is cast to byte and goes through the int overload, so its number is
                    // stored. Col and Row follow as plain values.
                    writer.WriteStartElement("Basis");
                    writer.WriteValue((byte)RCGirder_Pore.Basis);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Col");
                    writer.WriteValue(RCGirder_Pore.Col);
                    writer.WriteEndElement();

                    writer.WriteStartElement("Row");
                    writer.WriteValue(RCGirder_Pore.Row);
                    writer.WriteEndElement();

                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteEndDocument();
                writer.Close();
                // As in every writer here, the copy runs only after Close, so the target is
                // replaced only by a fully written document.
                System.IO.File.Copy(xml_path,NewFile,true);

                return ret;
            }catch{
                ret = false;
                return ret;
            }
        }

        #endregion

   }
}
