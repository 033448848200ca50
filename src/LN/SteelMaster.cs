/*
 * Writes the in-memory lists of columns, posts, girders and beams to disk as XML, one file per
 * list. Each save method follows the same path. It builds a random temp file name under the Temp
 * setting and opens an XmlWriter on it. It then writes one record element per list entry, in list
 * order, under a single Root. Compound members are delegated to Write* helpers inside wrapper
 * elements. Finally it closes the writer and passes the temp path, the project directory and a
 * fixed target name to CopyAndReplaceFile. The four methods share only the entity lists and the
 * Temp setting, and they need no particular call order among themselves.
 */
using System.Windows.Forms;

using Microsoft.VisualBasic;

namespace LN
{
    public partial class SteelMaster
    {
        /// <summary>
        /// Serialises every entry of columns as a MstColumn element into a temp file, then hands
        /// that file to CopyAndReplaceFile under the name SKP-Column.Mst. Whatever message that
        /// call reports ends up in pj_Msg.
        /// </summary>
        private void SaveColumns(string pj_Dir, out string pj_Msg)
        {
            // An out parameter must be assigned on every return path. Assigning it first covers
            // the case where an exception inside the try ends the method before CopyAndReplaceFile
            // runs; the message then stays empty.
            pj_Msg = "";

            // Path.GetRandomFileName only generates a name and creates no file. The name is
            // appended directly to the Temp string, so it lands inside that folder only if Temp
            // already ends with a directory separator.
            string path = SteelFrame.ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();

            try
            {
                // XmlWriter.Create creates the file, or overwrites it if it exists. With no
                // settings passed, the output is written without indentation.
                System.Xml.XmlWriter oXmlWriter = System.Xml.XmlWriter.Create(path);
                oXmlWriter.WriteStartDocument();

                // Every record goes inside this one Root element. When columns is empty, the loop
                // body never runs and the file still contains an empty Root.
                oXmlWriter.WriteStartElement("Root");
                for (int i = 0; i < columns.Count; i++)
                {
                    Models.Column t_Column = columns[i];
                    // Each value of the column becomes its own child element, in the fixed order
                    // below. These element names and this order are exactly what appears in the
                    // saved file.
                    oXmlWriter.WriteStartElement("MstColumn");

                    oXmlWriter.WriteStartElement("ID"); oXmlWriter.WriteValue(t_Column.ID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ParentID"); oXmlWriter.WriteValue(t_Column.ParentID); oXmlWriter.WriteEndElement();
                    // Enum-typed members such as MakeFlg, Symbol, Pair and Hanch are cast to int,
                    // so the file stores their numbers and not their names. Renumbering those
                    // enums would change how saved values map back.
                    oXmlWriter.WriteStartElement("MakeFlg"); oXmlWriter.WriteValue((int)t_Column.MakeFlg); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Symbol"); oXmlWriter.WriteValue((int)t_Column.Symbol); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Name"); oXmlWriter.WriteValue(t_Column.Name); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("NickName"); oXmlWriter.WriteValue(t_Column.NickName); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorT"); oXmlWriter.WriteValue(t_Column.ID_FloorT); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorB"); oXmlWriter.WriteValue(t_Column.ID_FloorB); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("BzMatID"); oXmlWriter.WriteValue(t_Column.BzMatID); oXmlWriter.WriteEndElement();
                    // The four Mat values come from the nested BzMatInfo member. They are
                    // flattened into siblings of the other fields, not wrapped in their own
                    // element.
                    oXmlWriter.WriteStartElement("MatCenter"); oXmlWriter.WriteValue(t_Column.BzMatInfo.Center); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatBzSpan"); oXmlWriter.WriteValue(t_Column.BzMatInfo.BzSpan); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatFillerID"); oXmlWriter.WriteValue(t_Column.BzMatInfo.FillerID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatPair"); oXmlWriter.WriteValue((int)t_Column.BzMatInfo.Pair); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointF"); oXmlWriter.WriteValue(t_Column.ID_JointF); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointW"); oXmlWriter.WriteValue(t_Column.ID_JointW); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("TopDiaThick"); oXmlWriter.WriteValue(t_Column.TopDiaThick); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DiaEdge"); oXmlWriter.WriteValue(t_Column.DiaEdge); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_Base"); oXmlWriter.WriteValue(t_Column.ID_Base); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_SB"); oXmlWriter.WriteValue(t_Column.ID_SB); oXmlWriter.WriteEndElement();

                    // The wrapper element is opened and closed here around the helper call, so
                    // whatever WriteEndPiece writes ends up nested inside Epiece.
                    oXmlWriter.WriteStartElement("Epiece");
                    WriteEndPiece(ref oXmlWriter, ref t_Column.Epiece);
                    oXmlWriter.WriteEndElement();

                    oXmlWriter.WriteStartElement("BBOXSupPLThick"); oXmlWriter.WriteValue(t_Column.BBOXSupPLThick); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("BBOXSupPLShift"); oXmlWriter.WriteValue(t_Column.BBOXSupPLShift); oXmlWriter.WriteEndElement();

                    // Same wrapper pattern as Epiece: the ConcreteHole content produced by
                    // WriteConcreteHole is nested inside this element.
                    oXmlWriter.WriteStartElement("ConcreteHole");
                    WriteConcreteHole(ref oXmlWriter, ref t_Column.ConcreteHole);
                    oXmlWriter.WriteEndElement();

                    oXmlWriter.WriteStartElement("DMemo"); oXmlWriter.WriteValue(t_Column.DMemo); oXmlWriter.WriteEndElement();
                    // Every record in all four files ends with Hanch followed by DataVersion.
                    oXmlWriter.WriteStartElement("Hanch"); oXmlWriter.WriteValue((int)t_Column.Hanch); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DataVersion"); oXmlWriter.WriteValue(t_Column.DataVersion); oXmlWriter.WriteEndElement();
                    // Closes MstColumn. Every start call in the record needs its matching end;
                    // dropping one would nest the following elements, and then the next record,
                    // inside the wrong parent.
                    oXmlWriter.WriteEndElement();
                }
                // Closes Root once the last record is written.
                oXmlWriter.WriteEndElement();

                // WriteEndDocument also closes any elements that are still open, ending the
                // document.
                oXmlWriter.WriteEndDocument();

                // Close flushes buffered output and releases the file. It has to run before
                // CopyAndReplaceFile so the temp file is complete and no longer held open when it
                // is handed over.
                oXmlWriter.Close();

                // Passes the project directory, the fixed target name and the temp path; pj_Msg
                // receives this call's out message.
                CopyAndReplaceFile(pj_Dir
                    , "SKP-Column.Mst"
                    , path
                    , out pj_Msg);
            }
            catch { }
        }

        /// <summary>
        /// Writes posts as MstPost records to SKP-Post.Mst, using the same temp-file path as
        /// SaveColumns. Post records carry three joint IDs (T, B, M), PartsID_Edge and
        /// PartsID_Filler, and a FillerSetting group, in place of the column's ID_SB, BBOX and
        /// ConcreteHole fields.
        /// </summary>
        private void SavePosts(string pj_Dir, out string pj_Msg)
        {
            // Assigned up front so the out parameter is set even when the try block throws.
            pj_Msg = "";

            // A new random temp name per call, built the same way as in SaveColumns.
            string path = SteelFrame.ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();

            try
            {
                System.Xml.XmlWriter oXmlWriter = System.Xml.XmlWriter.Create(path);
                oXmlWriter.WriteStartDocument();

                oXmlWriter.WriteStartElement("Root");
                for (int i = 0; i < posts.Count; i++)
                {
                    Models.Post t_Post = posts[i];
                    oXmlWriter.WriteStartElement("MstPost");

                    // The first thirteen elements, ID through MatPair, match the column record
                    // name for name and in the same order.
                    oXmlWriter.WriteStartElement("ID"); oXmlWriter.WriteValue(t_Post.ID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ParentID"); oXmlWriter.WriteValue(t_Post.ParentID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MakeFlg"); oXmlWriter.WriteValue((int)t_Post.MakeFlg); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Symbol"); oXmlWriter.WriteValue((int)t_Post.Symbol); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Name"); oXmlWriter.WriteValue(t_Post.Name); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("NickName"); oXmlWriter.WriteValue(t_Post.NickName); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorT"); oXmlWriter.WriteValue(t_Post.ID_FloorT); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorB"); oXmlWriter.WriteValue(t_Post.ID_FloorB); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("BzMatID"); oXmlWriter.WriteValue(t_Post.BzMatID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatCenter"); oXmlWriter.WriteValue(t_Post.BzMatInfo.Center); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatBzSpan"); oXmlWriter.WriteValue(t_Post.BzMatInfo.BzSpan); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatFillerID"); oXmlWriter.WriteValue(t_Post.BzMatInfo.FillerID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatPair"); oXmlWriter.WriteValue((int)t_Post.BzMatInfo.Pair); oXmlWriter.WriteEndElement();
                    // Posts store three joint references where columns store ID_JointF and
                    // ID_JointW.
                    oXmlWriter.WriteStartElement("ID_JointT"); oXmlWriter.WriteValue(t_Post.ID_JointT); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointB"); oXmlWriter.WriteValue(t_Post.ID_JointB); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointM"); oXmlWriter.WriteValue(t_Post.ID_JointM); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("TopDiaThick"); oXmlWriter.WriteValue(t_Post.TopDiaThick); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DiaEdge"); oXmlWriter.WriteValue(t_Post.DiaEdge); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_Base"); oXmlWriter.WriteValue(t_Post.ID_Base); oXmlWriter.WriteEndElement();

                    // Epiece is written by the same WriteEndPiece helper used for columns, inside
                    // the same wrapper name.
                    oXmlWriter.WriteStartElement("Epiece");
                    WriteEndPiece(ref oXmlWriter, ref t_Post.Epiece);
                    oXmlWriter.WriteEndElement();

                    // In the post record these two parts IDs come after Epiece. In the beam record
                    // they follow the joint IDs instead.
                    oXmlWriter.WriteStartElement("PartsID_Edge"); oXmlWriter.WriteValue(t_Post.PartsID_Edge); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("PartsID_Filler"); oXmlWriter.WriteValue(t_Post.PartsID_Filler); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DMemo"); oXmlWriter.WriteValue(t_Post.DMemo); oXmlWriter.WriteEndElement();

                    // WriteFillerSetting is shared with girders and beams. Any change to what it
                    // writes changes all three files.
                    oXmlWriter.WriteStartElement("FillerSetting");
                    WriteFillerSetting(ref oXmlWriter, ref t_Post.Filler);
                    oXmlWriter.WriteEndElement();

                    oXmlWriter.WriteStartElement("Hanch"); oXmlWriter.WriteValue((int)t_Post.Hanch); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DataVersion"); oXmlWriter.WriteValue(t_Post.DataVersion); oXmlWriter.WriteEndElement();
                    // Closes MstPost.
                    oXmlWriter.WriteEndElement();
                }
                oXmlWriter.WriteEndElement();

                oXmlWriter.WriteEndDocument();

                // Flushes and releases the temp file before it is handed over.
                oXmlWriter.Close();

                // The target file name is SKP-Post.Mst; pj_Msg takes the message from this call.
                CopyAndReplaceFile(pj_Dir, "SKP-Post.Mst", path, out pj_Msg);
            }
            catch { }
        }

        /// <summary>
        /// Writes girders as MstGirder records to SKP-Girder.Mst. The girder record adds Kind
        /// between ID_FloorB and BzMatID, plus web-plate and set-back values, and nests left-end,
        /// right-end, rib and filler groups through helpers.
        /// </summary>
        private void SaveGirders(string pj_Dir, out string pj_Msg)
        {
            // Assigned first to satisfy the out rule on the exception path.
            pj_Msg = "";

            string path = SteelFrame.ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();

            try
            {
                // Creates or overwrites the random temp file.
                System.Xml.XmlWriter oXmlWriter = System.Xml.XmlWriter.Create(path);
                oXmlWriter.WriteStartDocument();

                oXmlWriter.WriteStartElement("Root");
                for (int i = 0; i < girders.Count; i++)
                {
                    Models.Girder t_Girder = girders[i];
                    oXmlWriter.WriteStartElement("MstGirder");

                    oXmlWriter.WriteStartElement("ID"); oXmlWriter.WriteValue(t_Girder.ID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ParentID"); oXmlWriter.WriteValue(t_Girder.ParentID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MakeFlg"); oXmlWriter.WriteValue((int)t_Girder.MakeFlg); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Symbol"); oXmlWriter.WriteValue((int)t_Girder.Symbol); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Name"); oXmlWriter.WriteValue(t_Girder.Name); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("NickName"); oXmlWriter.WriteValue(t_Girder.NickName); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorT"); oXmlWriter.WriteValue(t_Girder.ID_FloorT); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorB"); oXmlWriter.WriteValue(t_Girder.ID_FloorB); oXmlWriter.WriteEndElement();
                    // Kind is written as its integer value, placed before the material group. Beam
                    // records write Kind after DMemo instead.
                    oXmlWriter.WriteStartElement("Kind"); oXmlWriter.WriteValue((int)t_Girder.Kind); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("BzMatID"); oXmlWriter.WriteValue(t_Girder.BzMatID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatCenter"); oXmlWriter.WriteValue(t_Girder.BzMatInfo.Center); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatBzSpan"); oXmlWriter.WriteValue(t_Girder.BzMatInfo.BzSpan); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatFillerID"); oXmlWriter.WriteValue(t_Girder.BzMatInfo.FillerID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatPair"); oXmlWriter.WriteValue((int)t_Girder.BzMatInfo.Pair); oXmlWriter.WriteEndElement();
                    // In girders PartsID_Edge precedes the joint IDs, and there is no
                    // PartsID_Filler element.
                    oXmlWriter.WriteStartElement("PartsID_Edge"); oXmlWriter.WriteValue(t_Girder.PartsID_Edge); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointL"); oXmlWriter.WriteValue(t_Girder.ID_JointL); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointR"); oXmlWriter.WriteValue(t_Girder.ID_JointR); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointM"); oXmlWriter.WriteValue(t_Girder.ID_JointM); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("WplatePos"); oXmlWriter.WriteValue(t_Girder.WplatePos); oXmlWriter.WriteEndElement();
                    // Awase and SetBackWebPos are enums stored as integers. WplatePos and
                    // SetBackOffset are written as-is.
                    oXmlWriter.WriteStartElement("Awase"); oXmlWriter.WriteValue((int)t_Girder.Awase); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("SetBackWebPos"); oXmlWriter.WriteValue((int)t_Girder.SetBackWebPos); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("SetBackOffset"); oXmlWriter.WriteValue(t_Girder.SetBackOffset); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DMemo"); oXmlWriter.WriteValue(t_Girder.DMemo); oXmlWriter.WriteEndElement();

                    // L and R go through the same WriteGirderLR helper. Only the wrapper names
                    // GirderL and GirderR tell the two ends apart in the file.
                    oXmlWriter.WriteStartElement("GirderL");
                    WriteGirderLR(ref oXmlWriter, ref t_Girder.L);
                    oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("GirderR");
                    WriteGirderLR(ref oXmlWriter, ref t_Girder.R);
                    oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("GirderRib");
                    // Rib content from WriteGirderRib is nested under GirderRib.
                    WriteGirderRib(ref oXmlWriter, ref t_Girder.Rib);
                    oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("FillerSetting");
                    // FillerSetting uses the same shared helper as posts and beams.
                    WriteFillerSetting(ref oXmlWriter, ref t_Girder.Filler);
                    oXmlWriter.WriteEndElement();

                    oXmlWriter.WriteStartElement("Hanch"); oXmlWriter.WriteValue((int)t_Girder.Hanch); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DataVersion"); oXmlWriter.WriteValue(t_Girder.DataVersion); oXmlWriter.WriteEndElement();

                    // Closes MstGirder after Hanch and DataVersion.
                    oXmlWriter.WriteEndElement();
                }
                oXmlWriter.WriteEndElement();

                oXmlWriter.WriteEndDocument();

                // Flushes and releases the temp file before the handover.
                oXmlWriter.Close();

                // The target file name is SKP-Girder.Mst.
                CopyAndReplaceFile(pj_Dir, "SKP-Girder.Mst", path, out pj_Msg);
            }
            catch { }
        }

        /// <summary>
        /// Writes beams as MstBeam records to SKP-Beam.Mst. A beam record has the shared leading
        /// fields, joint IDs L, R and M, both parts IDs, DMemo, Kind and a FillerSetting group,
        /// then Hanch and DataVersion.
        /// </summary>
        private void SaveBeams(string pj_Dir, out string pj_Msg)
        {
            // Assigned first so pj_Msg is set even if writing throws.
            pj_Msg = "";

            // A random temp name, as in the other save methods.
            string path = SteelFrame.ProjectInfo.Sysp1.Temp + System.IO.Path.GetRandomFileName();

            try
            {
                System.Xml.XmlWriter oXmlWriter = System.Xml.XmlWriter.Create(path);
                oXmlWriter.WriteStartDocument();

                oXmlWriter.WriteStartElement("Root");
                for (int i = 0; i < beams.Count; i++)
                {
                    Models.Beam t_Beam = beams[i];
                    oXmlWriter.WriteStartElement("MstBeam");

                    oXmlWriter.WriteStartElement("ID"); oXmlWriter.WriteValue(t_Beam.ID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ParentID"); oXmlWriter.WriteValue(t_Beam.ParentID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MakeFlg"); oXmlWriter.WriteValue((int)t_Beam.MakeFlg); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Symbol"); oXmlWriter.WriteValue((int)t_Beam.Symbol); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("Name"); oXmlWriter.WriteValue(t_Beam.Name); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("NickName"); oXmlWriter.WriteValue(t_Beam.NickName); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorT"); oXmlWriter.WriteValue(t_Beam.ID_FloorT); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_FloorB"); oXmlWriter.WriteValue(t_Beam.ID_FloorB); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("BzMatID"); oXmlWriter.WriteValue(t_Beam.BzMatID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatCenter"); oXmlWriter.WriteValue(t_Beam.BzMatInfo.Center); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatBzSpan"); oXmlWriter.WriteValue(t_Beam.BzMatInfo.BzSpan); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatFillerID"); oXmlWriter.WriteValue(t_Beam.BzMatInfo.FillerID); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("MatPair"); oXmlWriter.WriteValue((int)t_Beam.BzMatInfo.Pair); oXmlWriter.WriteEndElement();
                    // Same three joint element names as girders: ID_JointL, ID_JointR and
                    // ID_JointM.
                    oXmlWriter.WriteStartElement("ID_JointL"); oXmlWriter.WriteValue(t_Beam.ID_JointL); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointR"); oXmlWriter.WriteValue(t_Beam.ID_JointR); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("ID_JointM"); oXmlWriter.WriteValue(t_Beam.ID_JointM); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("PartsID_Edge"); oXmlWriter.WriteValue(t_Beam.PartsID_Edge); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("PartsID_Filler"); oXmlWriter.WriteValue(t_Beam.PartsID_Filler); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("DMemo"); oXmlWriter.WriteValue(t_Beam.DMemo); oXmlWriter.WriteEndElement();
                    // In the beam record Kind comes after DMemo, later than in the girder record.
                    oXmlWriter.WriteStartElement("Kind"); oXmlWriter.WriteValue((int)t_Beam.Kind); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteStartElement("FillerSetting");
                    // The filler group is written by the helper shared with posts and girders.
                    WriteFillerSetting(ref oXmlWriter, ref t_Beam.Filler);
                    oXmlWriter.WriteEndElement();

                    oXmlWriter.WriteStartElement("Hanch"); oXmlWriter.WriteValue((int)t_Beam.Hanch); oXmlWriter.WriteEndElement();
                    // DataVersion closes out the record, the same as in every other record type.
                    oXmlWriter.WriteStartElement("DataVersion"); oXmlWriter.WriteValue(t_Beam.DataVersion); oXmlWriter.WriteEndElement();
                    oXmlWriter.WriteEndElement();
                }
                oXmlWriter.WriteEndElement();

                oXmlWriter.WriteEndDocument();

                // Flushes and releases the file before it is copied.
                oXmlWriter.Close();

                // Hands the finished temp file to CopyAndReplaceFile as SKP-Beam.Mst.
                CopyAndReplaceFile(pj_Dir, "SKP-Beam.Mst", path, out pj_Msg);
            }
            catch { }
        }
    }
}
