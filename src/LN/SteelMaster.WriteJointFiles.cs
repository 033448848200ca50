/*
 * Serializes the in-memory list of joint records into one or two XML master files. Each file is
 * first built under a random name in the project temp folder. It is then handed to
 * CopyAndReplaceFile, which places it in the output folder under a name chosen from the two mode
 * flags and reports back through an out string. Each joint record is a fixed sequence of child
 * elements, and field arrays and nested lists are written by the class's Write helpers and by
 * Make_StringSplitInfo. When a second file is named, it gets exactly the same content as the
 * first.
 */
using System.Xml;
using zDL;
using zR4Language;
using SteelFrame;

namespace LN
{
    /// <summary>
    /// 部材継手情報マスター
    /// </summary>
    public partial class SteelMaster
    {
        /// <summary>
        /// Writes the main joint file and, unless joint-common mode is on, a second file with
        /// identical content; withMaterial adds three steel-material blocks to every joint record.
        /// Only CopyAndReplaceFile changes the results from their empty defaults, so an empty
        /// result can mean that the file's write or copy threw. Exceptions are caught separately
        /// per file, so a failed main file does not stop the sub file from being attempted.
        /// </summary>
        private void WriteJointFiles(string outputFolder, bool withMaterial, out string mainResult, out string subResult)
        {
            // Out parameters must be assigned on every path; these defaults remain if the matching
            // try block throws before its copy call.
            mainResult = "";
            subResult = "";
            string mainFileName, subFileName;
            // modeComJoint takes precedence over ncMode. Example: modeComJoint true gives the
            // fixed main name and an empty sub name, so the second file is skipped later.
            // modeComJoint false with ncMode true takes the main name from GetJointFileName. Both
            // false give the fixed "SKP-Joint.Mst". The sub name is "SKP-Joint2.Mst" in both
            // non-common cases.
            if (this.modeComJoint == true)
            {
                mainFileName = "SFMJointData_Elvodor.mst";
                // Empty string rather than null, because the later check reads Length directly.
                subFileName = "";
            }
            else
            {
                if (this.ncMode == true)
                {
                    // Only NC mode asks GetJointFileName for the main name; the sub name stays
                    // fixed in this branch.
                    mainFileName = this.GetJointFileName();
                    subFileName = "SKP-Joint2.Mst";
                }
                else
                {
                    mainFileName = "SKP-Joint.Mst";
                    subFileName = "SKP-Joint2.Mst";
                }
            }
            // The temp folder and the random name are joined by plain string concatenation, with
            // no separator inserted, so the path is right only if Temp already ends in one. Both
            // temp paths are created up front, even when no sub file will be written.
            string mainTempPath = ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();
            string subTempPath = ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();
            // Any exception while writing or copying lands in the empty catch below, which leaves
            // mainResult empty and moves on to the sub file.
            try
            {
                // XmlWriter.Create with no settings uses the default writer settings (UTF-8, no
                // indentation), so the records come out as compact, unindented XML.
                XmlWriter xmlWriter = XmlWriter.Create(mainTempPath);
                // Emits the XML declaration before the single Root element that wraps every joint
                // record; with an empty joints list the file holds only an empty Root.
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteStartElement("Root");
                // One MstJoint element per joint, written in list order.
                for (int index = 0; index < this.joints.Count; index++)
                {
                    // Members of objJointIn are passed by ref to the helpers below, which only
                    // compiles while those members are fields rather than properties.
                    SteelMaster.clsJointIn objJointIn = this.joints[index];
                    xmlWriter.WriteStartElement("MstJoint");
                    // Every scalar uses the same three calls: open the element, write one value,
                    // close it. Each WriteEndElement must pair with its start, or the next element
                    // would nest inside this one.
                    xmlWriter.WriteStartElement("ID");
                    xmlWriter.WriteValue(objJointIn.ID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("ParentID");
                    xmlWriter.WriteValue(objJointIn.ParentID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MakeFlg");
                    // Cast to int so the file stores the numeric value of the member.
                    xmlWriter.WriteValue((int)objJointIn.MakeFlg);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Name");
                    xmlWriter.WriteValue(objJointIn.Name);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("NickName");
                    xmlWriter.WriteValue(objJointIn.NickName);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Kind");
                    xmlWriter.WriteValue((int)objJointIn.Kind);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("ConType");
                    xmlWriter.WriteValue((int)objJointIn.ConType);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("BzMatID");
                    xmlWriter.WriteValue(objJointIn.BzMatID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatCenter");
                    // Main material values come from the nested BzMatInfo structure, while its ID
                    // is the separate BzMatID member.
                    xmlWriter.WriteValue(objJointIn.BzMatInfo.Center);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatBzSpan");
                    xmlWriter.WriteValue(objJointIn.BzMatInfo.BzSpan);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatFillerID");
                    xmlWriter.WriteValue(objJointIn.BzMatInfo.FillerID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatPair");
                    xmlWriter.WriteValue((int)objJointIn.BzMatInfo.Pair);
                    xmlWriter.WriteEndElement();
                    // The first Sp material block repeats the main layout but has no FillerID
                    // element.
                    xmlWriter.WriteStartElement("SpBzMatID");
                    xmlWriter.WriteValue(objJointIn.SpBzMatID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatCenter");
                    xmlWriter.WriteValue(objJointIn.SpBzMatInfo.Center);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatBzSpan");
                    xmlWriter.WriteValue(objJointIn.SpBzMatInfo.BzSpan);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatPair");
                    xmlWriter.WriteValue((int)objJointIn.SpBzMatInfo.Pair);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("FldInt");
                    // The helper writes its own children inside the wrapper element opened just
                    // above. The wrapper's WriteEndElement after the call assumes the helper
                    // leaves the writer at the depth it received it.
                    this.WriteIntFields(ref xmlWriter, ref objJointIn.IntFields);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("FldByte");
                    this.WriteByteFields(ref xmlWriter, ref objJointIn.FldByte);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("FldDbl");
                    this.WriteDoubleFields(ref xmlWriter, ref objJointIn.DoubleFields);
                    xmlWriter.WriteEndElement();
                    // str is reused for every bolt-deletion collection; Make_StringSplitInfo
                    // overwrites it through its out parameter, so each element gets its own
                    // collection's text.
                    string str = "";
                    // Each bolt-deletion collection is flattened into one string and written as
                    // element text, unlike the coordinate and rib lists further down, which get
                    // child elements.
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_M1, out str);
                    xmlWriter.WriteStartElement("BoltDelWEB_M1");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_C1, out str);
                    xmlWriter.WriteStartElement("BoltDelWEB_C1");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_M2, out str);
                    xmlWriter.WriteStartElement("BoltDelWEB_M2");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_C2, out str);
                    xmlWriter.WriteStartElement("BoltDelWEB_C2");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelFLG_M1, out str);
                    xmlWriter.WriteStartElement("BoltDelFLG_M1");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelFLG_C1, out str);
                    xmlWriter.WriteStartElement("BoltDelFLG_C1");
                    xmlWriter.WriteValue(str);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("DMemo");
                    xmlWriter.WriteValue(objJointIn.DMemo);
                    xmlWriter.WriteEndElement();
                    // BoltCoord and RibDetail hold structured children written by the list
                    // helpers, not a single value.
                    xmlWriter.WriteStartElement("BoltCoord");
                    this.WriteBoltPointList(ref xmlWriter, ref objJointIn.colBaseBoltCoord);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("RibDetail");
                    this.WriteRibDetailList(ref xmlWriter, ref objJointIn.colBaseRibDetail);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Mark");
                    xmlWriter.WriteValue(objJointIn.Mark);
                    xmlWriter.WriteEndElement();
                    // The _P block mirrors the main material block, including FillerID.
                    xmlWriter.WriteStartElement("BzMatID_P");
                    xmlWriter.WriteValue(objJointIn.BzMatID_P);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatCenter_P");
                    xmlWriter.WriteValue(objJointIn.BzMatInfo_P.Center);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatBzSpan_P");
                    xmlWriter.WriteValue(objJointIn.BzMatInfo_P.BzSpan);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatFillerID_P");
                    xmlWriter.WriteValue(objJointIn.BzMatInfo_P.FillerID);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("MatPair_P");
                    xmlWriter.WriteValue((int)objJointIn.BzMatInfo_P.Pair);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("DrawJointConnect");
                    xmlWriter.WriteValue((int)objJointIn.DrawJointConnect);
                    xmlWriter.WriteEndElement();
                    // DataVersion is stored per joint from the record itself, not once per file.
                    xmlWriter.WriteStartElement("DataVersion");
                    xmlWriter.WriteValue(objJointIn.DataVersion);
                    xmlWriter.WriteEndElement();
                    // The second Sp material block has the same three-value layout as the first
                    // one.
                    xmlWriter.WriteStartElement("SpBzMatID_2");
                    xmlWriter.WriteValue(objJointIn.SpBzMatID2);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatCenter_2");
                    xmlWriter.WriteValue(objJointIn.SpBzMatInfo2.Center);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatBzSpan_2");
                    xmlWriter.WriteValue(objJointIn.SpBzMatInfo2.BzSpan);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SpMatPair_2");
                    xmlWriter.WriteValue((int)objJointIn.SpBzMatInfo2.Pair);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Name_CT_Up");
                    xmlWriter.WriteValue(objJointIn.Name_CT_Up);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("Name_CT_Dn");
                    xmlWriter.WriteValue(objJointIn.Name_CT_Dn);
                    xmlWriter.WriteEndElement();
                    // withMaterial inserts MainSize, SpSize_1 and SpSize_2 between Name_CT_Dn and
                    // ConnectBolt_Detail_H. The two variants therefore differ inside each record,
                    // not only at its end. Each block is written from the Material member of the
                    // matching info structure.
                    if (withMaterial)
                    {
                        xmlWriter.WriteStartElement("MainSize");
                        this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.BzMatInfo.Material);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpSize_1");
                        this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.SpBzMatInfo.Material);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpSize_2");
                        this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.SpBzMatInfo2.Material);
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteStartElement("ConnectBolt_Detail_H");
                    xmlWriter.WriteValue(objJointIn.ConnectBolt_Detail_H);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("ConnectBolt_Detail_V");
                    xmlWriter.WriteValue(objJointIn.ConnectBolt_Detail_V);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteStartElement("SupportRib_Pitch_V");
                    xmlWriter.WriteValue(objJointIn.SupportRib_Pitch_V);
                    xmlWriter.WriteEndElement();
                    // Closes MstJoint; the matching close for Root follows the loop.
                    xmlWriter.WriteEndElement();
                }
                // Closes Root after the last record, then WriteEndDocument finishes the document.
                xmlWriter.WriteEndElement();
                xmlWriter.WriteEndDocument();
                // Close flushes the buffered output and releases the temp file before it is
                // copied. Copying before this could pick up a partial or still-open file.
                xmlWriter.Close();
                // Reached only when every write above succeeded; it passes the folder, the target
                // name and the temp path to CopyAndReplaceFile, which alone sets mainResult.
                this.CopyAndReplaceFile(outputFolder, mainFileName, mainTempPath, out mainResult);
            }
            catch
            {
            }
            // Skipped only in joint-common mode, the one branch that leaves subFileName empty.
            if (subFileName.Length > 0)
            {
                try
                {
                    // Same record layout as the main file, written to its own temp path. Any
                    // change to the element sequence above must be repeated here to keep both
                    // files identical.
                    XmlWriter xmlWriter = XmlWriter.Create(subTempPath);
                    xmlWriter.WriteStartDocument();
                    xmlWriter.WriteStartElement("Root");
                    // Iterates the same joints list as the main pass; nothing in this method
                    // changes the list between the two passes.
                    for (int index = 0; index < this.joints.Count; index++)
                    {
                        SteelMaster.clsJointIn objJointIn = this.joints[index];
                        xmlWriter.WriteStartElement("MstJoint");
                        xmlWriter.WriteStartElement("ID");
                        xmlWriter.WriteValue(objJointIn.ID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ParentID");
                        xmlWriter.WriteValue(objJointIn.ParentID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MakeFlg");
                        xmlWriter.WriteValue((int)objJointIn.MakeFlg);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Name");
                        xmlWriter.WriteValue(objJointIn.Name);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("NickName");
                        xmlWriter.WriteValue(objJointIn.NickName);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Kind");
                        xmlWriter.WriteValue((int)objJointIn.Kind);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ConType");
                        xmlWriter.WriteValue((int)objJointIn.ConType);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("BzMatID");
                        xmlWriter.WriteValue(objJointIn.BzMatID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatCenter");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo.Center);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatBzSpan");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo.BzSpan);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatFillerID");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo.FillerID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatPair");
                        xmlWriter.WriteValue((int)objJointIn.BzMatInfo.Pair);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpBzMatID");
                        xmlWriter.WriteValue(objJointIn.SpBzMatID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatCenter");
                        xmlWriter.WriteValue(objJointIn.SpBzMatInfo.Center);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatBzSpan");
                        xmlWriter.WriteValue(objJointIn.SpBzMatInfo.BzSpan);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatPair");
                        xmlWriter.WriteValue((int)objJointIn.SpBzMatInfo.Pair);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("FldInt");
                        this.WriteIntFields(ref xmlWriter, ref objJointIn.IntFields);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("FldByte");
                        this.WriteByteFields(ref xmlWriter, ref objJointIn.FldByte);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("FldDbl");
                        this.WriteDoubleFields(ref xmlWriter, ref objJointIn.DoubleFields);
                        xmlWriter.WriteEndElement();
                        string str = "";
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_M1, out str);
                        xmlWriter.WriteStartElement("BoltDelWEB_M1");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_C1, out str);
                        xmlWriter.WriteStartElement("BoltDelWEB_C1");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_M2, out str);
                        xmlWriter.WriteStartElement("BoltDelWEB_M2");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelWEB_C2, out str);
                        xmlWriter.WriteStartElement("BoltDelWEB_C2");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelFLG_M1, out str);
                        xmlWriter.WriteStartElement("BoltDelFLG_M1");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo(ref objJointIn.colBoltDelFLG_C1, out str);
                        xmlWriter.WriteStartElement("BoltDelFLG_C1");
                        xmlWriter.WriteValue(str);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("DMemo");
                        xmlWriter.WriteValue(objJointIn.DMemo);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("BoltCoord");
                        this.WriteBoltPointList(ref xmlWriter, ref objJointIn.colBaseBoltCoord);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("RibDetail");
                        this.WriteRibDetailList(ref xmlWriter, ref objJointIn.colBaseRibDetail);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Mark");
                        xmlWriter.WriteValue(objJointIn.Mark);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("BzMatID_P");
                        xmlWriter.WriteValue(objJointIn.BzMatID_P);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatCenter_P");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo_P.Center);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatBzSpan_P");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo_P.BzSpan);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatFillerID_P");
                        xmlWriter.WriteValue(objJointIn.BzMatInfo_P.FillerID);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("MatPair_P");
                        xmlWriter.WriteValue((int)objJointIn.BzMatInfo_P.Pair);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("DrawJointConnect");
                        xmlWriter.WriteValue((int)objJointIn.DrawJointConnect);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("DataVersion");
                        xmlWriter.WriteValue(objJointIn.DataVersion);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpBzMatID_2");
                        xmlWriter.WriteValue(objJointIn.SpBzMatID2);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatCenter_2");
                        xmlWriter.WriteValue(objJointIn.SpBzMatInfo2.Center);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatBzSpan_2");
                        xmlWriter.WriteValue(objJointIn.SpBzMatInfo2.BzSpan);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SpMatPair_2");
                        xmlWriter.WriteValue((int)objJointIn.SpBzMatInfo2.Pair);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Name_CT_Up");
                        xmlWriter.WriteValue(objJointIn.Name_CT_Up);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("Name_CT_Dn");
                        xmlWriter.WriteValue(objJointIn.Name_CT_Dn);
                        xmlWriter.WriteEndElement();
                        // Same withMaterial switch as the main file, so both files share one
                        // variant.
                        if (withMaterial)
                        {
                            xmlWriter.WriteStartElement("MainSize");
                            this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.BzMatInfo.Material);
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("SpSize_1");
                            this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.SpBzMatInfo.Material);
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement("SpSize_2");
                            this.WriteSteelMaterial(ref xmlWriter, ref objJointIn.SpBzMatInfo2.Material);
                            xmlWriter.WriteEndElement();
                        }
                        xmlWriter.WriteStartElement("ConnectBolt_Detail_H");
                        xmlWriter.WriteValue(objJointIn.ConnectBolt_Detail_H);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("ConnectBolt_Detail_V");
                        xmlWriter.WriteValue(objJointIn.ConnectBolt_Detail_V);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteStartElement("SupportRib_Pitch_V");
                        xmlWriter.WriteValue(objJointIn.SupportRib_Pitch_V);
                        xmlWriter.WriteEndElement();
                        xmlWriter.WriteEndElement();
                    }
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndDocument();
                    // The sub temp file is closed before it is copied, just like the main one.
                    xmlWriter.Close();
                    // subResult is set only here; if anything in this block throws, it keeps its
                    // empty default.
                    this.CopyAndReplaceFile(outputFolder, subFileName, subTempPath, out subResult);
                }
                catch
                {
                }
            }
        }
    }
}
