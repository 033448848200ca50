/*
 * Loads the link files that tie members to RC records and answers lookups against them, and builds
 * a grid of pore coordinates for an RC girder. Each FileRead_RCLink_* method parses one XML file
 * of Root, Link and Data elements into a temporary list, closes the reader, and then fills a
 * forward map and a reverse map from that list. The GetID_RCLink_* methods read only the reverse
 * maps, so the matching FileRead method, or FileRead_RCLink_All, has to run before them.
 * GetRCGirder_PorePoint works separately: it reads a girder record and its pore records, sorts the
 * pores into four corner groups, and turns each occupied cell into an X/Y position from the
 * girder's span values.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Geometry;

namespace LN
{
    public partial class MasterDataStore
    {
        /// <summary>梁：KEY[梁MstID,梁ﾀｲﾌﾟ] → RCGirderMstID</summary>

        /// <summary>梁：KEY[RCGirder,List[梁MstID,梁ﾀｲﾌﾟ]]</summary>

        /// <summary>RC梁を関連付けている柱</summary>

        /// <summary>RC梁を関連付けている柱</summary>

        /// <summary>梁：KEY[梁MstID,紐付きRC梁ﾀｲﾌﾟ] → RCGirderMstID</summary>

        /// <summary>梁：KEY[RCGirder,List[梁MstID,梁ﾀｲﾌﾟ]]</summary>

        /// <summary>RC梁を関連付けている柱</summary>

        /// <summary>RC梁を関連付けている柱</summary>

        /// <summary>
        ///   対象RC柱に関連付いている梁を取得する</summary>
        /// <param name="vintRCMstID">   
        ///   RC柱のmstID</param>
        /// <param name="rcolMstID">     
        ///   検出した梁mstList</param>
        public void GetID_RCLink_Beam(int vintRCMstID, out List<int> rcolMstID)
        {
            // The list is always new, so the caller owns it, and an RC id with no links gives an
            // empty list instead of null. The lookup needs beamLinksByRC to have been built by
            // FileRead_RCLink_Beam.
            rcolMstID = new List<int>();

            // beamLinksByRC is the reverse map: its key is the RC master id and its value holds
            // every beam link that pointed at that id in the file.
            if (this.beamLinksByRC.TryGetValue(vintRCMstID, out List<KeyHolder.LinkKey> xi))
            {
                for (int i = 0; i < xi.Count; i++)
                {
                    // Only MasterId is copied and the stored MstKind is dropped. Two links with
                    // the same id but different kinds therefore show up as the same number twice.
                    rcolMstID.Add(xi[i].MasterId);
                }
            }
        }

        /// <summary>
        /// 各梁に紐づいたRC-SRC柱のMstIDを取得する
        /// </summary>
        /// <param name="vintRCMstID">梁MstID </param>
        /// <param name="rcolMstID">検出した梁mstList</param>
        public void GetID_RCLink_SRCColumn(int vintRCMstID, out List<int> rcolMstID)
        {
            // On a hit, the out value is the list stored inside srcColumnIdsByRcId, not a copy.
            // Anything the caller adds or removes changes what later lookups return. Only a miss
            // produces a new empty list.
            if (!this.srcColumnIdsByRcId.TryGetValue(vintRCMstID, out rcolMstID))
            {
                rcolMstID = new List<int>();
            }
        }
        /// <summary>
        /// 各梁に紐づいたRC-RC柱のMstIDを取得する
        /// </summary>
        /// <param name="vintRCMstID">梁MstID </param>
        /// <param name="rcolMstID">検出した梁mstList</param>
        public void GetID_RCLink_Column(int vintRCMstID, out List<int> rcolMstID)
        {
            // Same contract as the SRC column lookup: a hit hands back the list stored in
            // columnIdsByRcId, and a miss gives a new empty list.
            if (!this.columnIdsByRcId.TryGetValue(vintRCMstID, out rcolMstID))
            {
                rcolMstID = new List<int>();
            }
        }


        /// <summary>
        /// SKP-Link_*.mstを読み込む
        /// </summary>
        public void FileRead_RCLink_All(string vstrPath)
        {

            // Each reader replaces and fills only its own pair of dictionaries. A missing file
            // therefore empties just that pair and leaves the other link kinds loaded.
            this.FileRead_RCLink_Beam(vstrPath);
            this.FileRead_RCLink_SRCColumn(vstrPath);
            this.FileRead_RCLink_Girder(vstrPath);
            this.FileRead_RCLink_Column(vstrPath);
        }

        /// <summary>
        /// 各RC梁に紐づいているRC柱を取得する
        /// </summary>
        /// <param name="vintRCMstID"></param>
        /// <param name="rcolMstData"></param>
        public void GetID_RCLink_Gilder(int vintRCMstID, out List<Records.Link_Girder> rcolMstData)
        {
            // The result is always a new list. Each stored link is copied into a fresh Link_Girder
            // record, so the caller can edit the records without touching girderLinksByRC.
            rcolMstData = new List<Records.Link_Girder>();

            if (this.girderLinksByRC.TryGetValue(vintRCMstID, out List<KeyHolder.LinkKey> xi))
            {
                for (int i = 0; i < xi.Count; i++)
                {
                    Records.Link_Girder xtyp = new Records.Link_Girder();

                    // The reverse map entries were built with only MasterId and Link_Gider set, so
                    // these are the only two values carried into the record.
                    xtyp.MstID             = xi[i].MasterId;
                    xtyp.Link_GirderKind   = xi[i].Link_Gider;    

                    rcolMstData.Add(xtyp) ;
                }
            }
        }
        /// <summary>
        /// SKP-Link_Beam.mstを読み込む
        /// </summary>
        public void FileRead_RCLink_Beam(string vstrPath)
        {
            string xstrファイル名 = "";

            //Dictionary初期化
            this.beamLinkIds = new Dictionary<KeyHolder.LinkKey, int>();
            // Both maps are replaced before the file check. A repeated call discards the earlier
            // results, and a missing file leaves the maps empty rather than holding stale data.
            this.beamLinksByRC = new Dictionary<int, List<KeyHolder.LinkKey>>();

            // Collects every parsed Data entry first. The maps are filled only after the reader
            // has been closed.
            List<KeyHolder.LinkKey> xi引数 = new List<KeyHolder.LinkKey>();

            // When no file of this name exists in the folder, the method ends here with both maps
            // empty and no error.
            xstrファイル名 = zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Beam.mst";

            if (System.IO.File.Exists(xstrファイル名) == true)
            {
                // Expected layout is a Root element containing Link elements, each holding Data
                // elements whose children are MstID, MstID_RC and MstKind.
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(xstrファイル名);

                // ReadStartElement throws an XmlException if the document element is not Root, so
                // a file with any other top element fails here.
                reader.ReadStartElement("Root");
                while (!(reader.EOF))
                {
                    // Every node that is not a Link start tag, including whitespace and end tags,
                    // is stepped over one at a time until the next Link or the end of the file.
                    if (reader.IsStartElement("Link") == false)
                    {
                        reader.Read();
                    }
                    else
                    {
                        KeyHolder.LinkKey xi = new KeyHolder.LinkKey();

                        // The subtree reader confines the Data loop to this one Link element, so
                        // its EOF marks the end of the Link rather than the end of the file.
                        System.Xml.XmlReader rt = reader.ReadSubtree();
                        rt.Read();          //読み捨ての空行
                        // A subtree reader starts before its first node: the first Read lands on
                        // the Link element itself and the second moves to its first child.
                        rt.Read();          //読みはじめ

                        #region ループ１
                        while (!(rt.EOF))
                        {
                            // Only Data elements yield a link. Any other child element of Link is
                            // passed over whole by Skip in the else branch.
                            if (rt.IsStartElement("Data") == true)
                            {
                                #region Dataの処理
                                //読み込み始めはこの処理をまわる
                                //編集しない
                                System.Xml.XmlReader rt2 = reader.ReadSubtree();
                                rt2.Read();          //読み捨ての空行
                                rt2.Read();          //読みはじめ
                                // A new LinkKey for each Data element means a field missing from
                                // one entry reads as its default value, instead of keeping the
                                // value from the previous entry.
                                xi = new KeyHolder.LinkKey();
                                // Fills MasterId, MstIDRC and MstKind from the Data element's
                                // children, reading until the subtree reader is exhausted.
                                this.ReadBeamLinkFields(ref rt2, ref xi);
                                xi引数.Add(xi);

                                rt.Read();          //次のDataへ
                                #endregion
                            }
                            else
                            {
                                // Skip moves past the whole element including its children, so
                                // nested content under a non-Data element is never examined.
                                rt.Skip();
                            }
                        }
                        #endregion
                        // Moves the outer reader on from the finished Link element so the outer
                        // loop can look for the next Link.
                        reader.Read();
                    }
                }
                reader.Close();

                // Example: entries (MasterId 5, kind A, RC 12) and (MasterId 7, kind B, RC 12)
                // give beamLinkIds {(5,A)→12, (7,B)→12} and beamLinksByRC {12→[(5,A),(7,B)]}.
                for (int i = 0; i < xi引数.Count; i++)
                {
                    KeyHolder.LinkKey link = xi引数[i];

                    // The forward key copies only MasterId and MstKind and leaves MstIDRC at its
                    // default. A lookup in beamLinkIds has to build its key the same way to match.
                    KeyHolder.LinkKey KEY = new KeyHolder.LinkKey();
                    KEY.MasterId = link.MasterId;
                    KEY.MstKind = link.MstKind;

                    // Dictionary.Add throws ArgumentException when a key equal to an earlier one
                    // is added, so each member id and kind pair is expected only once per file.
                    this.beamLinkIds.Add(KEY, link.MstIDRC);

                    // Groups links by RC id. The first link for an RC id creates its list, and
                    // later links with the same id append to that list in file order.
                    if (this.beamLinksByRC.TryGetValue(link.MstIDRC, out List<KeyHolder.LinkKey> l))
                    {
                        KeyHolder.LinkKey newLink = new KeyHolder.LinkKey();
                        newLink.MasterId = link.MasterId;
                        newLink.MstKind = link.MstKind;

                        l.Add(newLink);
                    }
                    else
                    {
                        List<KeyHolder.LinkKey> xt = new List<KeyHolder.LinkKey>();
                        KeyHolder.LinkKey newLink = new KeyHolder.LinkKey();
                        newLink.MasterId = link.MasterId;
                        newLink.MstKind = link.MstKind;

                        xt.Add(newLink);

                        this.beamLinksByRC.Add(link.MstIDRC, xt);
                    }
                }

            }
        }

        /// <summary>
        /// SKP-Link_Beam.mst基本
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="robjLink"></param>
        private void ReadBeamLinkFields(ref System.Xml.XmlReader reader, ref KeyHolder.LinkKey robjLink)
        {
            // Reads each recognised child element as an integer until the Data subtree ends.
            // ReadElementContentAsInt consumes the element it reads, so the loop advances without
            // a separate Read. Content that is not an integer raises an exception from the reader.
            while (!reader.EOF)
            {
                #region Case
                if (reader.IsStartElement("MstID") == true)
                {
                    robjLink.MasterId = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("MstID_RC") == true)
                {
                    robjLink.MstIDRC = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("MstKind") == true)
                {
                    // The integer is cast to the enum without any range check, so a number that is
                    // not a defined MstKind member is still stored.
                    robjLink.MstKind = (SteelMaster.Enums.MstKind)reader.ReadElementContentAsInt();
                }
                else
                {
                    // Unknown child elements are skipped whole, so extra fields in the file do not
                    // disturb the three that are read.
                    reader.Skip();
                }
                #endregion
            }
            reader.Read();          //ここで次の行になるのでData要素をすり抜けている
        }

        /// <summary>
        /// SKP-Link_SRCColumn.mstを読み込む
        /// </summary>
        public void FileRead_RCLink_SRCColumn(string vstrPath)
        {
            string xstrファイル名 = "";

            //Dictionary初期化
            this.srcColumnLinkIds = new Dictionary<int, int>();
            // As with the beam maps, both are reset before the file check. A missing
            // SKP-Link_SRCColumn.mst leaves them empty.
            this.srcColumnIdsByRcId = new Dictionary<int, List<int>>();

            List<KeyHolder.LinkKey> xi引数 = new List<KeyHolder.LinkKey>();

            xstrファイル名 = zDLFile.AddFolderYen(vstrPath) + "SKP-Link_SRCColumn.mst";

            // Same Root, Link and Data walk as the beam reader. Here each Data element supplies
            // only MstID and MstID_RC.
            if (System.IO.File.Exists(xstrファイル名) == true)
            {
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(xstrファイル名);

                reader.ReadStartElement("Root");
                while (!(reader.EOF))
                {
                    if (reader.IsStartElement("Link") == false)
                    {
                        reader.Read();
                    }
                    else
                    {
                        KeyHolder.LinkKey xi = new KeyHolder.LinkKey();

                        System.Xml.XmlReader rt = reader.ReadSubtree();
                        rt.Read();          //読み捨ての空行
                        rt.Read();          //読みはじめ

                        #region ループ１
                        while (!(rt.EOF))
                        {
                            if (rt.IsStartElement("Data") == true)
                            {
                                #region Dataの処理
                                //読み込み始めはこの処理をまわる
                                //編集しない
                                System.Xml.XmlReader rt2 = reader.ReadSubtree();
                                rt2.Read();          //読み捨ての空行
                                rt2.Read();          //読みはじめ
                                // A new LinkKey for each Data element, so an omitted MstID or
                                // MstID_RC stays at zero instead of repeating the previous entry's
                                // value.
                                xi = new KeyHolder.LinkKey();
                                this.ReadSrcColumnLinkFields(ref rt2, ref xi);
                                xi引数.Add(xi);
                                rt.Read();          //次のDataへ
                                #endregion
                            }
                            else
                            {
                                rt.Skip();
                            }
                        }
                        #endregion
                        reader.Read();
                    }
                }
                reader.Close();

                for (int i = 0; i < xi引数.Count; i++)
                {
                    KeyHolder.LinkKey link = xi引数[i];
                    // srcColumnLinkIds is keyed by the plain integer MasterId. A MasterId that
                    // appears in two Data elements makes Add throw ArgumentException.
                    this.srcColumnLinkIds.Add(link.MasterId, link.MstIDRC);

                    // Example: (MasterId 3, RC 9) followed by (MasterId 4, RC 9) leaves
                    // srcColumnIdsByRcId {9→[3,4]}. The indexer assignment runs only when the RC
                    // id is not yet a key.
                    if (this.srcColumnIdsByRcId.TryGetValue(link.MstIDRC, out List<int> l))
                    {
                        l.Add(link.MasterId);
                    }
                    else
                    {
                        List<int> xt = new List<int>();
                        xt.Add(link.MasterId);
                        this.srcColumnIdsByRcId[link.MstIDRC] = xt;
                    }
                }
            }
        }

        /// <summary>
        /// SKP-Link_SRCColumn.mst基本
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="robjLink"></param>
        private void ReadSrcColumnLinkFields(ref System.Xml.XmlReader reader , ref KeyHolder.LinkKey robjLink )
        {
            // Reads only MstID and MstID_RC; a MstKind element, if present, falls into Skip.
            // Fields that are missing keep their default of zero.
            while (!reader.EOF)
            {
                #region Case
                if (reader.IsStartElement("MstID") == true)
                {
                    robjLink.MasterId = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("MstID_RC") == true)
                {
                    robjLink.MstIDRC = reader.ReadElementContentAsInt();
                }
                else
                {
                    reader.Skip();
                }
                #endregion
            }
            reader.Read();          //ここで次の行になるのでData要素をすり抜けている
        }

        /// <summary>
        /// SKP-Link_Column.mstを読み込む
        /// </summary>
        public void FileRead_RCLink_Column(string vstrPath)
        {
            string xstrファイル名 = "";

            //Dictionary初期化
            this.columnLinkIds = new Dictionary<int, int>();
            // Reset before the file check, so calling this again, or having no
            // SKP-Link_Column.mst, leaves both column maps empty instead of holding earlier data.
            this.columnIdsByRcId = new Dictionary<int, List<int>>();

            List<KeyHolder.LinkKey> xi引数 = new List<KeyHolder.LinkKey>();

            xstrファイル名 = zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Column.mst";

            if (System.IO.File.Exists(xstrファイル名) == true)
            {
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(xstrファイル名);

                // Same document walk as the other link readers, with Data children read by
                // ReadColumnLinkFields.
                reader.ReadStartElement("Root");
                while (!(reader.EOF))
                {
                    if (reader.IsStartElement("Link") == false)
                    {
                        reader.Read();
                    }
                    else
                    {
                        KeyHolder.LinkKey xi = new KeyHolder.LinkKey();

                        System.Xml.XmlReader rt = reader.ReadSubtree();
                        rt.Read();          //読み捨ての空行
                        rt.Read();          //読みはじめ

                        #region ループ１
                        while (!(rt.EOF))
                        {
                            if (rt.IsStartElement("Data") == true)
                            {
                                #region Dataの処理
                                //読み込み始めはこの処理をまわる
                                //編集しない
                                System.Xml.XmlReader rt2 = reader.ReadSubtree();
                                rt2.Read();          //読み捨ての空行
                                rt2.Read();          //読みはじめ
                                xi = new KeyHolder.LinkKey();
                                // Collects MstID and MstID_RC for this Data element into the fresh
                                // LinkKey.
                                this.ReadColumnLinkFields(ref rt2, ref xi);
                                xi引数.Add(xi);
                                rt.Read();          //次のDataへ
                                #endregion
                            }
                            else
                            {
                                rt.Skip();
                            }
                        }
                        #endregion
                        reader.Read();
                    }
                }
                reader.Close();

                for (int i = 0; i < xi引数.Count; i++)
                {
                    KeyHolder.LinkKey link = xi引数[i];
                    // Keyed by the plain MasterId, so a repeated MasterId in the file makes Add
                    // throw ArgumentException.
                    this.columnLinkIds.Add(link.MasterId, link.MstIDRC);

                    // Builds the RC-id-to-member-ids list that GetID_RCLink_Column returns. The
                    // order within each list follows the file.
                    if (this.columnIdsByRcId.TryGetValue(link.MstIDRC, out List<int> l))
                    {
                        l.Add(link.MasterId);
                    }
                    else
                    {
                        List<int> xt = new List<int>();
                        xt.Add(link.MasterId);
                        this.columnIdsByRcId[link.MstIDRC] = xt;
                    }
                }
            }
        }

        /// <summary>
        /// SKP-Link_Column.mst基本
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="robjLink"></param>
        private void ReadColumnLinkFields(ref System.Xml.XmlReader reader, ref KeyHolder.LinkKey robjLink)
        {
            // Same field reading as the SRC column reader: integer MstID and MstID_RC, with every
            // other element skipped whole.
            while (!reader.EOF)
            {
                #region Case
                if (reader.IsStartElement("MstID") == true)
                {
                    robjLink.MasterId = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("MstID_RC") == true)
                {
                    robjLink.MstIDRC = reader.ReadElementContentAsInt();
                }
                else
                {
                    reader.Skip();
                }
                #endregion
            }
            reader.Read();          //ここで次の行になるのでData要素をすり抜けている
        }

        /// <summary>
        /// SKP-Link_Girder.mstを読み込む
        /// </summary>
        public void FileRead_RCLink_Girder(string vstrPath)
        {
            string xstrファイル名 = "";

            //Dictionary初期化
            this.girderLinkIds = new Dictionary<KeyHolder.LinkKey, int>();
            // Reset before the file check, so girder lookups see only the contents of the latest
            // SKP-Link_Girder.mst, or nothing if it is absent.
            this.girderLinksByRC = new Dictionary<int, List<KeyHolder.LinkKey>>();

            List<KeyHolder.LinkKey> xi引数 = new List<KeyHolder.LinkKey>();

            xstrファイル名 = zDLFile.AddFolderYen(vstrPath) + "SKP-Link_Girder.mst";

            if (System.IO.File.Exists(xstrファイル名) == true)
            {
                System.Xml.XmlReader reader = System.Xml.XmlReader.Create(xstrファイル名);

                // Same Root, Link and Data walk. Here the Data children are MstID, MstID_RC and
                // Link_Gider.
                reader.ReadStartElement("Root");
                while (!(reader.EOF))
                {
                    if (reader.IsStartElement("Link") == false)
                    {
                        reader.Read();
                    }
                    else
                    {
                        KeyHolder.LinkKey xi = new KeyHolder.LinkKey();

                        System.Xml.XmlReader rt = reader.ReadSubtree();
                        rt.Read();          //読み捨ての空行
                        rt.Read();          //読みはじめ

                        #region ループ１
                        while (!(rt.EOF))
                        {
                            if (rt.IsStartElement("Data") == true)
                            {
                                #region Dataの処理
                                //読み込み始めはこの処理をまわる
                                //編集しない
                                System.Xml.XmlReader rt2 = reader.ReadSubtree();
                                rt2.Read();          //読み捨ての空行
                                rt2.Read();          //読みはじめ
                                // A new LinkKey for each Data element keeps a missing Link_Gider
                                // at its default instead of reusing the last entry's value.
                                xi = new KeyHolder.LinkKey();   
                                this.ReadGirderLinkFields(ref rt2, ref xi);
                                xi引数.Add(xi);
                                rt.Read();          //次のDataへ
                                #endregion
                            }
                            else
                            {
                                rt.Skip();
                            }
                        }
                        #endregion
                        reader.Read();
                    }
                }
                reader.Close();

                for (int i = 0; i < xi引数.Count; i++)
                {
                    KeyHolder.LinkKey link = xi引数[i];
                    KeyHolder.LinkKey KEY = new KeyHolder.LinkKey();

                    // The forward key holds MasterId and Link_Gider, with MstIDRC left at its
                    // default. Lookups in girderLinkIds must build keys the same way.
                    KEY.MasterId = link.MasterId;
                    KEY.Link_Gider = link.Link_Gider;

                    // Dictionary.Add throws ArgumentException for a key equal to one already
                    // present, so each MasterId and Link_Gider pair is expected once.
                    this.girderLinkIds.Add(KEY, link.MstIDRC);

                    // Groups links by RC id. Each stored entry keeps only MasterId and Link_Gider,
                    // and these are the two values GetID_RCLink_Gilder turns into Link_Girder
                    // records.
                    if (this.girderLinksByRC.TryGetValue(link.MstIDRC, out List<KeyHolder.LinkKey> l))
                    {
                        KeyHolder.LinkKey newLink = new KeyHolder.LinkKey();
                        newLink.MasterId = link.MasterId;
                        newLink.Link_Gider = link.Link_Gider;

                        l.Add(newLink);
                    }
                    else
                    {
                        List<KeyHolder.LinkKey> xt = new List<KeyHolder.LinkKey>();
                        KeyHolder.LinkKey newLink = new KeyHolder.LinkKey();
                        newLink.MasterId = link.MasterId;
                        newLink.Link_Gider = link.Link_Gider;

                        xt.Add(newLink);

                        this.girderLinksByRC[link.MstIDRC] = xt;
                    }
                }
            }
        }

        /// <summary>
        /// SKP-Link_Girder.mst基本
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="robjLink"></param>
        private void ReadGirderLinkFields(ref System.Xml.XmlReader reader, ref KeyHolder.LinkKey robjLink )
        {
            // Reads the integer fields of one Data element until its subtree ends. Non-integer
            // content raises an exception from the reader.
            while (!reader.EOF)
            {
                #region Case
                if (reader.IsStartElement("MstID") == true)
                {
                    robjLink.MasterId = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("MstID_RC") == true)
                {
                    robjLink.MstIDRC = reader.ReadElementContentAsInt();
                }
                else if (reader.IsStartElement("Link_Gider") == true)
                {
                    // The integer is cast to Enums.Link_Gider without a range check, so a value
                    // that is not a defined member is kept as it is.
                    robjLink.Link_Gider = (Enums.Link_Gider)reader.ReadElementContentAsInt();
                }
                else
                {
                    reader.Skip();
                }
                #endregion
            }
            reader.Read();          //ここで次の行になるのでData要素をすり抜けている
        }

        #region RC梁に属するpore新規処理
        /// <summary>
        /// Produces four grids of points, one per corner group (left or right, upper or lower),
        /// each indexed [column, row]. A cell holds a computed position when a pore of that group
        /// sits at the matching 1-based Col and Row, and zDL_Point.Zero otherwise. venmDirect
        /// selects the X-prefixed or the Y-prefixed span values of the girder.
        /// </summary>
        public void GetRCGirder_PorePoint(int vintID, Enums.RCGirder.Direct venmDirect, 
                                            out zDL_Point[,] rcolPoint_LU, out zDL_Point[,] rcolPoint_RU,
                                            out zDL_Point[,] rcolPoint_LD, out zDL_Point[,] rcolPoint_RD)
        {
            Records.RCGirder xtyp;

            this.GetData_RCGirder(vintID, out xtyp);

            //①RC梁の親MstIDからPORE情報をリストに取得する
            List<Records.RCGirder_Pore> xi;
            // Pores are fetched by the girder record's RecordId, not by the vintID passed in.
            this.GetData_RCGirder_Pore(xtyp.RecordId , out xi);            //ﾀｲﾌﾟ情報が付与されている点群情報

            //追加：0スパンの処理---------
            if (xtyp.SpanFlag == 0)
            {
                // When SpanFlag is zero and SecondaryRebar settings exist, all twelve span values
                // used below come from those settings instead of the girder record. If
                // SecondaryRebar is null, the record's own spans are kept.
                if (zLNPara.SecondaryRebar != null)
                {
                    //RC梁
                    xtyp.XCSpan1 = zLNPara.SecondaryRebar.seRXCSpan1;
                    xtyp.XCSpan2 = zLNPara.SecondaryRebar.seRXCSpan2;
                    xtyp.XURSpan1 = zLNPara.SecondaryRebar.seRXURSpan1;
                    xtyp.XURSpan2 = zLNPara.SecondaryRebar.seRXURSpan2;
                    xtyp.XDRSpan1 = zLNPara.SecondaryRebar.seRXDRSpan1;
                    xtyp.XDRSpan2 = zLNPara.SecondaryRebar.seRXDRSpan2;

                    xtyp.YCSpan1 = zLNPara.SecondaryRebar.seRYCSpan1;
                    xtyp.YCSpan2 = zLNPara.SecondaryRebar.seRYCSpan2;
                    xtyp.YURSpan1 = zLNPara.SecondaryRebar.seRYURSpan1;
                    xtyp.YURSpan2 = zLNPara.SecondaryRebar.seRYURSpan2;
                    xtyp.YDRSpan1 = zLNPara.SecondaryRebar.seRYDRSpan1;
                    xtyp.YDRSpan2 = zLNPara.SecondaryRebar.seRYDRSpan2;
                }
            }
            //追加：0スパンの処理---------


            //②RC梁のタイプごとにListを分離
            List<Records.RCGirder_Pore> xiPoreNaiLu = new List<Records.RCGirder_Pore>();           //左上
            List<Records.RCGirder_Pore> xiPoreNaiRu = new List<Records.RCGirder_Pore>();           //右上
            List<Records.RCGirder_Pore> xiPoreNaiLd = new List<Records.RCGirder_Pore>();           //左下
            List<Records.RCGirder_Pore> xiPoreNaiRd = new List<Records.RCGirder_Pore>();           //右下

            // Each pore is copied through the Records.RCGirder_Pore constructor into one of the
            // four corner lists by its Basis. A pore whose Basis is none of the four corners is
            // dropped by the default case.
            for (int i = 0; i < xi.Count; i++)
            {
                Records.RCGirder_Pore xt = new Records.RCGirder_Pore(xi[i]);
                switch (xt.Basis)
                {
                    case Enums.RCGirder.Basis.LUp:    //左上
                        xiPoreNaiLu.Add(xt);
                        break;
                    case Enums.RCGirder.Basis.RUp:    //右上
                        xiPoreNaiRu.Add(xt);
                        break;
                    case Enums.RCGirder.Basis.LDn:    //左下
                        xiPoreNaiLd.Add(xt);
                        break;
                    case Enums.RCGirder.Basis.RDn:    //右下
                        xiPoreNaiRd.Add(xt);
                        break;
                    default:
                        break;
                }
            }

            //各カラムと行の数だけループをまわす
            #region Left Top
            rcolPoint_LU = new zDL_Point[xtyp.Col_L, xtyp.Row_U];
            // Left columns use Col_L and upper rows use Row_U. The direction flag decides only
            // which span set, X or Y, feeds the coordinates.
            if (venmDirect == Enums.RCGirder.Direct.X)
            {
                for (int col = 0; col < xtyp.Col_L; col++)
	            {
                    for (int row = 0; row < xtyp.Row_U; row++)
                    {
                        // Each cell starts at Zero, so a cell with no pore keeps that value and
                        // the caller can tell it from an occupied one.
                        rcolPoint_LU[col, row] = zDL_Point.Zero ;

                        // The loop indices start at 0, while HasPoreAt compares them against the
                        // pores' 1-based Col and Row.
                        if (HasPoreAt(xiPoreNaiLu, col , row) == true)
                        {
                            // All four branches give X = XCSpan1 + XCSpan2 × col and Y = XURSpan1
                            // + XURSpan2 × row; the zero cases just drop a zero term. Example:
                            // XCSpan1 50, XCSpan2 100, XURSpan1 40, XURSpan2 60 at col 2, row 1
                            // gives X 250, Y 100.
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.XCSpan1;
                                rcolPoint_LU[col, row].Y = xtyp.XURSpan1;
                            }
                            else if(col == 0 && row != 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.XCSpan1;
                                rcolPoint_LU[col, row].Y = xtyp.XURSpan1 + xtyp.XURSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_LU[col, row].Y = xtyp.XURSpan1;
                            }
                            else
                            {
                                rcolPoint_LU[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_LU[col, row].Y = xtyp.XURSpan1 + xtyp.XURSpan2 * row;
                            }
                        }
                    }
                }
            }
            else
            {
	            for (int col = 0; col < xtyp.Col_L; col++)
	            {
                    for (int row = 0; row < xtyp.Row_U; row++)
                    {
                        rcolPoint_LU[col, row] = zDL_Point.Zero;

                        // Same layout as the X branch, but with YCSpan1/YCSpan2 for the column
                        // offset and YURSpan1/YURSpan2 for the row offset.
                        if (HasPoreAt(xiPoreNaiLu, col, row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.YCSpan1;
                                rcolPoint_LU[col, row].Y = xtyp.YURSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.YCSpan1;
                                rcolPoint_LU[col, row].Y = xtyp.YURSpan1 + xtyp.YURSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_LU[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_LU[col, row].Y = xtyp.YURSpan1;
                            }
                            else
                            {
                                rcolPoint_LU[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_LU[col, row].Y = xtyp.YURSpan1 + xtyp.YURSpan2 * row;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Right Top
            // The right grid uses Col_R columns but the same column spans as the left grid, so
            // column 0 on either side starts at CSpan1.
            rcolPoint_RU = new zDL_Point[xtyp.Col_R, xtyp.Row_U];
            if (venmDirect == Enums.RCGirder.Direct.X)
            {
                for (int col = 0; col < xtyp.Col_R; col++)
                {
                    for (int row = 0; row < xtyp.Row_U; row++)
                    {
                        rcolPoint_RU[col, row] = zDL_Point.Zero ;

                        // Right-upper cells are matched only against the RUp pores, so a
                        // left-upper pore at the same Col and Row does not fill this grid.
                        if (HasPoreAt(xiPoreNaiRu, col , row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.XCSpan1;
                                rcolPoint_RU[col, row].Y = xtyp.XURSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.XCSpan1;
                                rcolPoint_RU[col, row].Y = xtyp.XURSpan1 + xtyp.XURSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_RU[col, row].Y = xtyp.XURSpan1;
                            }
                            else
                            {
                                rcolPoint_RU[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_RU[col, row].Y = xtyp.XURSpan1 + xtyp.XURSpan2 * row;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int col = 0; col < xtyp.Col_R; col++)
                {
                    for (int row = 0; row < xtyp.Row_U; row++)
                    {
                        rcolPoint_RU[col, row] = zDL_Point.Zero;

                        if (HasPoreAt(xiPoreNaiRu, col, row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.YCSpan1;
                                rcolPoint_RU[col, row].Y = xtyp.YURSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.YCSpan1;
                                rcolPoint_RU[col, row].Y = xtyp.YURSpan1 + xtyp.YURSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_RU[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_RU[col, row].Y = xtyp.YURSpan1;
                            }
                            else
                            {
                                rcolPoint_RU[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_RU[col, row].Y = xtyp.YURSpan1 + xtyp.YURSpan2 * row;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Left Bottom
            // The lower grids use Row_D rows and the DR spans in place of the UR spans. The X
            // offsets are computed the same way as for the upper grids.
            rcolPoint_LD = new zDL_Point[xtyp.Col_L, xtyp.Row_D];
            if (venmDirect == Enums.RCGirder.Direct.X)
            {
                for (int col = 0; col < xtyp.Col_L; col++)
                {
                    for (int row = 0; row < xtyp.Row_D; row++)
                    {
                        rcolPoint_LD[col, row] = zDL_Point.Zero ;

                        if (HasPoreAt(xiPoreNaiLd, col , row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                // Example: XDRSpan1 30 and XDRSpan2 45 put row 2 at Y 120, and a
                                // pore in column 0 sits at X = XCSpan1.
                                rcolPoint_LD[col, row].X = xtyp.XCSpan1;
                                rcolPoint_LD[col, row].Y = xtyp.XDRSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_LD[col, row].X = xtyp.XCSpan1;
                                rcolPoint_LD[col, row].Y = xtyp.XDRSpan1 + xtyp.XDRSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_LD[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_LD[col, row].Y = xtyp.XDRSpan1;
                            }
                            else
                            {
                                rcolPoint_LD[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_LD[col, row].Y = xtyp.XDRSpan1 + xtyp.XDRSpan2 * row;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int col = 0; col < xtyp.Col_L; col++)
                {
                    for (int row = 0; row < xtyp.Row_D; row++)
                    {
                        rcolPoint_LD[col, row] = zDL_Point.Zero;

                        if (HasPoreAt(xiPoreNaiLd, col, row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_LD[col, row].X = xtyp.YCSpan1;
                                rcolPoint_LD[col, row].Y = xtyp.YDRSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_LD[col, row].X = xtyp.YCSpan1;
                                rcolPoint_LD[col, row].Y = xtyp.YDRSpan1 + xtyp.YDRSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_LD[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_LD[col, row].Y = xtyp.YDRSpan1;
                            }
                            else
                            {
                                rcolPoint_LD[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_LD[col, row].Y = xtyp.YDRSpan1 + xtyp.YDRSpan2 * row;
                            }
                        }
                    }
                }
            }
            #endregion

            #region Right Bottom
            // The right-lower grid combines the right-side column count Col_R with the lower row
            // count Row_D and the DR spans.
            rcolPoint_RD = new zDL_Point[xtyp.Col_R, xtyp.Row_D];
            if (venmDirect == Enums.RCGirder.Direct.X)
            {
                for (int col = 0; col < xtyp.Col_R; col++)
                {
                    for (int row = 0; row < xtyp.Row_D; row++)
                    {
                        rcolPoint_RD[col, row] = zDL_Point.Zero ;

                        if (HasPoreAt(xiPoreNaiRd, col , row) == true)
                        {
                            if(col == 0 && row == 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.XCSpan1;
                                rcolPoint_RD[col, row].Y = xtyp.XDRSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.XCSpan1;
                                rcolPoint_RD[col, row].Y = xtyp.XDRSpan1 + xtyp.XDRSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_RD[col, row].Y = xtyp.XDRSpan1;
                            }
                            else
                            {
                                rcolPoint_RD[col, row].X = xtyp.XCSpan1 + xtyp.XCSpan2 * col;
                                rcolPoint_RD[col, row].Y = xtyp.XDRSpan1 + xtyp.XDRSpan2 * row;
                            }
                        }
                    }
                }
            }
            else
            {
                for (int col = 0; col < xtyp.Col_R; col++)
                {
                    for (int row = 0; row < xtyp.Row_D; row++)
                    {
                        rcolPoint_RD[col, row] = zDL_Point.Zero;

                        // In the Y direction the right-lower cells take YCSpan for X and YDRSpan
                        // for Y, matching the left-lower grid.
                        if (HasPoreAt(xiPoreNaiRd, col, row) == true)
                        {
                            if (col == 0 && row == 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.YCSpan1;
                                rcolPoint_RD[col, row].Y = xtyp.YDRSpan1;
                            }
                            else if (col == 0 && row != 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.YCSpan1;
                                rcolPoint_RD[col, row].Y = xtyp.YDRSpan1 + xtyp.YDRSpan2 * row;
                            }
                            else if (col != 0 && row == 0)
                            {
                                rcolPoint_RD[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_RD[col, row].Y = xtyp.YDRSpan1;
                            }
                            else
                            {
                                rcolPoint_RD[col, row].X = xtyp.YCSpan1 + xtyp.YCSpan2 * col;
                                rcolPoint_RD[col, row].Y = xtyp.YDRSpan1 + xtyp.YDRSpan2 * row;
                            }
                        }
                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// Linear search that stops at the first match. An empty list always gives false, so every
        /// cell of that corner stays Zero.
        /// </summary>
        private bool HasPoreAt(List<Records.RCGirder_Pore> pores, int col, int row)
        {
            bool found = false;
            for (int i = 0; i < pores.Count; i++)
            {
                // Pores use 1-based positions: col 0 and row 2 match a pore with Col 1 and Row 3.
                if (pores[i].Col == col + 1 && pores[i].Row == row + 1)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }
        #endregion

        /// <summary> データｸﾘｱ</summary>
        public void ClearData()
        {
            // Delegates entirely to ResetAll; this method clears nothing else itself.
            this.ResetAll();
        }
    }
}
