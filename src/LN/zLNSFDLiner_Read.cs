/*
 * Loads saved drawing records from XML files, with one method per record kind. Each method takes a
 * path passed as an object, finds every element of its own name below Root, and adds one new Types
 * record per element to its own mcol collection. Every method follows the same path: open an
 * XmlReader, consume the Root start tag, and scan node by node for the record's element name. For
 * each match it walks the element's children through a subtree reader and fills a new record,
 * keyed by its ID. Shared sub-blocks such as Info, points, arcs, floor ranges and key plan areas
 * go to msubRead_ helpers, which take the subtree reader by ref. Apart from their collections, the
 * methods share only mblnFileReadErr, which any exception sets to true; none of them reads
 * another's collection, so their call order does not matter to this code.
 */
using System;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Microsoft.VisualBasic;
using zFunc;
using zSF;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// 街区データをファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_StreetBase(object vobjPath)
        {
            // The reader is declared outside the try so the finally block can close it. It stays
            // null when the path is null or when Create fails, which is why the close below is
            // guarded.
            XmlReader tmpReader = null;

            try
            {
                // The path arrives as an object and is turned into a string with ToString. A null
                // argument therefore throws inside the try and ends in the catch with the error
                // flag set, instead of escaping to the caller. XmlReader.Create opens the file
                // itself, so a missing or unreadable file also lands in the catch.
                tmpReader = XmlReader.Create(vobjPath.ToString());

                // ReadStartElement moves to the first content node, checks that it is a start tag
                // named Root, and steps past it. Any other top-level element throws XmlException
                // and the read ends with the flag set. For an empty <Root/> the loop finds nothing
                // to collect, so no record is added and no error is raised.
                tmpReader.ReadStartElement("Root");

                // The scan ends only at end of document. Each pass either consumes a whole record
                // element through the subtree reader or advances at least one node, so the loop
                // always makes progress.
                while (!tmpReader.EOF)
                {
                    // IsStartElement first calls MoveToContent, which skips whitespace, comments
                    // and processing instructions, and then tests for a StreetBase start tag. The
                    // else branch steps one node at a time instead of skipping elements, so
                    // StreetBase elements are found at any depth below Root, not only as its
                    // direct children.
                    if (tmpReader.IsStartElement("StreetBase"))
                    {
                        // 街区情報群
                        Types.StreetBase tmpStreetBase = new Types.StreetBase();

                        // ReadSubtree returns a reader limited to this StreetBase element and its
                        // descendants, starting in the Initial state. It reads through the same
                        // underlying position as tmpReader, so everything consumed here also
                        // advances the outer reader.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        // The first Read positions the subtree reader on the StreetBase start tag
                        // itself.
                        tmpReadSub.Read();
                        // The second Read moves to the first node inside the element, which may be
                        // whitespace; the IsStartElement calls below step over such nodes. For an
                        // empty <StreetBase/> this Read reaches the end of the subtree, so the
                        // loop is skipped and a record holding only constructor defaults is still
                        // added.
                        tmpReadSub.Read();

                        // Children may come in any order and any may be missing. A missing child
                        // leaves the constructor's value, and a repeated scalar child such as Name
                        // or Angle overwrites the earlier value, because each branch assigns
                        // rather than accumulates.
                        while (!tmpReadSub.EOF)
                        {
                            // The loop relies on each branch moving past the element it handled.
                            // The ReadElementContentAs calls do this by reading through the end
                            // tag. A helper that returned with the reader still on the same start
                            // tag would make the same branch match again on every pass.
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpStreetBase;
                                // The record is passed to msubRead_Info through a Types.Info
                                // variable, and the subtree reader is passed by ref so the helper
                                // advances the shared position. No branch in this loop assigns ID,
                                // so the key used when the record is added comes from this helper
                                // or from the constructor.
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // 街区名称
                                tmpStreetBase.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Pos"))
                            {
                                // 番線交点
                                msubRead_Point(ref tmpReadSub, ref tmpStreetBase.Pos);
                            }
                            else if (tmpReadSub.IsStartElement("Angle"))
                            {
                                // 番線角度
                                tmpStreetBase.Angle = tmpReadSub.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Skip moves past an unrecognised child together with all its
                                // descendants, so unknown elements are tolerated. It also consumes
                                // the closing </StreetBase> tag: IsStartElement is false there,
                                // Skip steps past it, and the subtree reader reaches EOF, which
                                // ends the loop.
                                tmpReadSub.Skip();
                            }
                        }

                        // 街区基準データリストに追加
                        mcolStreetBase.Add(tmpStreetBase.ID, tmpStreetBase);
                    }
                    else
                    {
                        // Any node that is not a StreetBase start tag, such as the Root end tag,
                        // another element's tag or text, is passed over one node at a time. This
                        // also steps over whatever node the subtree pass left the outer reader on.
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Any exception stops the whole read. Causes include a malformed document, a
                // missing file, non-numeric text in a numeric child, or an exception thrown by
                // Add. Records added before the failure stay in mcolStreetBase and the record
                // being built is dropped. mblnFileReadErr is only set to true here and never
                // cleared.
                mblnFileReadErr = true;
            }            
            finally
            {
                // Closing the outer reader in finally releases the file whether the read succeeded
                // or failed.
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 作成した街区線をファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Street(object vobjPath)
        {
            // Declared before the try for the same reason as in msubRead_StreetBase: the finally
            // block needs it, and it stays null if the path or the file cannot be opened.
            XmlReader tmpReader = null;

            try
            {
                // Each reader method opens its own XmlReader on the path it is given. No reader is
                // shared between methods, and each call starts from the top of the document.
                tmpReader = XmlReader.Create(vobjPath.ToString());

                // The document must start with a Root element; otherwise nothing is read and the
                // flag is set.
                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Only Street start tags create records. Any other element met during the scan
                    // is not skipped whole; the else branch descends into it node by node.
                    if (tmpReader.IsStartElement("Street"))
                    {
                        // 街区情報群
                        Types.Street tmpStreet = new Types.Street();

                        // The child walk is confined to this Street element. The two Reads that
                        // follow land first on its start tag and then on its first inner node, as
                        // in the street-base reader.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // The walk ends when the subtree reader reaches the end of this Street
                        // element, after Skip has stepped over its closing tag.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpStreet;
                                // The common fields are filled whenever Info appears among the
                                // children. Its position relative to the Street-specific children
                                // does not matter, because each branch writes different members.
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Group"))
                            {
                                // Group is read as a plain integer. Non-integer text, including an
                                // empty <Group/>, makes ReadElementContentAsInt throw, which ends
                                // the whole file read through the catch.
                                tmpStreet.Group = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // 名称
                                tmpStreet.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Design"))
                            {
                                // デザイン
                                tmpStreet.Design = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Type"))
                            {
                                // 数値情報
                                tmpStreet.Type = (Enums.StreetType)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Kind"))
                            {
                                // C# enum casts do not validate the value, so an integer with no
                                // matching Enums.StreetKind member is stored as is. For example,
                                // 99 becomes (StreetKind)99 instead of causing an error.
                                tmpStreet.Kind = (Enums.StreetKind)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Mark"))
                            {
                                // Mark uses the same unchecked int-to-enum cast. Which integers
                                // are meaningful is defined by Enums.StreetMark and is not checked
                                // here.
                                tmpStreet.Mark = (Enums.StreetMark)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("MarkStrPos"))
                            {
                                // MarkStrPos and MarkEndPos share the Enums.StreetMarkPos type but
                                // come from separate elements, so the start-side and end-side
                                // settings are read independently.
                                tmpStreet.MarkStrPos = (Enums.StreetMarkPos)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("MarkStrMove"))
                            {
                                // ReadElementContentAsDouble parses by XML Schema rules, not the
                                // current culture. For example, 1.5 reads as 1.5, while a comma
                                // decimal such as 1,5 throws and aborts the load.
                                tmpStreet.MarkStrMove = tmpReadSub.ReadElementContentAsDouble();
                            }
                            else if (tmpReadSub.IsStartElement("MarkEndPos"))
                            {
                                // End-side counterpart of MarkStrPos, stored with the same
                                // unchecked cast.
                                tmpStreet.MarkEndPos = (Enums.StreetMarkPos)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("MarkEndMove"))
                            {
                                // End-side counterpart of MarkStrMove. The XML Schema double
                                // format also accepts forms such as 1E3, which gives 1000, and
                                // INF.
                                tmpStreet.MarkEndMove = tmpReadSub.ReadElementContentAsDouble();
                            }
                            else if (tmpReadSub.IsStartElement("LineStyle"))
                            {
                                // LineStyle is cast from int without a range check, like the other
                                // Street enums.
                                tmpStreet.LineStyle = (Enums.StreetLineStyle)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Lines"))
                            {
                                // 弧セット
                                msubRead_Arc(ref tmpReadSub, ref tmpStreet.Lines);

                            }
                            else
                            {
                                // Street elements may carry children not listed above; they are
                                // skipped with their content and cause no error.
                                tmpReadSub.Skip();
                            }
                        }

                        // 街区情報リストに追加
                        mcolStreet.Add(tmpStreet.ID, tmpStreet);
                    }
                    else
                    {
                        // Outer scan step. A Street element nested inside some other element is
                        // still reached this way.
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // A failed Lines block, an unparsable number or any other exception stops the
                // remaining Street elements from being read. Streets already added to mcolStreet
                // stay there.
                mblnFileReadErr = true;
            }
            finally
            {
                // Releases the file for this pass, whether it succeeded or failed.
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// キープランデータをファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Keyplan(object vobjPath)
        {
            // Null until Create succeeds; checked before closing in finally.
            XmlReader tmpReader = null;

            try
            {
                // A null or unusable path fails here and goes straight to the catch.
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Key plan records are the Keyplan start tags found anywhere below Root.
                    if (tmpReader.IsStartElement("Keyplan"))
                    {
                        // キープラン情報群
                        Types.Keyplan tmpKeyplan = new Types.Keyplan();

                        // Child parsing is confined to this Keyplan element by the subtree reader.
                        // The two Reads place it on the Keyplan start tag and then on its first
                        // inner node.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // StreetID1 and StreetID2 are stored as raw integers. Nothing here checks
                        // that they name streets already in mcolStreet, so this method can run
                        // before or after msubRead_Street.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpKeyplan;
                                // Info is read through the shared helper, as for streets. No
                                // Keyplan branch sets ID itself.
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // キープラン名
                                tmpKeyplan.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("StreetID1"))
                            {
                                // キープラン番線ID_1
                                tmpKeyplan.StreetID1 = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("StreetID2"))
                            {
                                // キープラン番線ID_2
                                tmpKeyplan.StreetID2 = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Pos"))
                            {
                                // キープラン配置点
                                msubRead_Point(ref tmpReadSub, ref tmpKeyplan.Pos);
                            }
                            else
                            {
                                // Children other than Info, Name, StreetID1, StreetID2 and Pos are
                                // skipped together with their content.
                                tmpReadSub.Skip();
                            }
                        }

                        // キープランリストに追加
                        mcolKeyplan.Add(tmpKeyplan.ID, tmpKeyplan);
                    }
                    else
                    {
                        // Advances the outer scan by one node when no Keyplan element starts here.
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // A failure leaves mcolKeyplan holding only the key plans read before it, and sets
                // mblnFileReadErr.
                mblnFileReadErr = true;
            }
            finally
            {
                // Closes the key plan file in every outcome.
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// キープラングリッドデータをファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Grid(object vobjPath)
        {
            // Null until the file is opened, so the finally block checks before closing.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Grid element becomes one Types.Grid record.
                    if (tmpReader.IsStartElement("Grid"))
                    {
                        // キーグリッド情報群
                        Types.Grid tmpGrid = new Types.Grid();

                        // Limits the child walk to this Grid element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpGrid;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("StreetID"))
                            {
                                // StreetID is kept as a bare integer, with no lookup against
                                // mcolStreet.
                                tmpGrid.StreetID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("KeyID1"))
                            {
                                // KeyID1 is likewise a raw integer. If the element is missing, the
                                // Types.Grid default stays in place.
                                tmpGrid.KeyID1 = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("KeyID2"))
                            {
                                // KeyID2 is read the same way as KeyID1. Empty or non-integer text
                                // throws and aborts the whole grid load.
                                tmpGrid.KeyID2 = tmpReadSub.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Unlisted Grid children are ignored along with their subtrees.
                                tmpReadSub.Skip();
                            }
                        }

                        // キープラングリッド一覧に追加
                        mcolGrid.Add(tmpGrid.ID, tmpGrid);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Grids read before an exception remain in mcolGrid.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// キープラン非表示を、ファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_HideKeyplan(object vobjPath)
        {
            // Null until Create succeeds; the finally block depends on that.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each HideKeyplan element yields one Types.HideKeyplan record.
                    if (tmpReader.IsStartElement("HideKeyplan"))
                    {
                        // キープラン非表示情報群
                        Types.HideKeyplan tmpHideKeyplan = new Types.HideKeyplan();

                        // Scopes the walk to this HideKeyplan element, as in the other readers.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpHideKeyplan;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Hide_GridID"))
                            {
                                // The element's whole text is passed to mmtdGet_StringToList, and
                                // its result replaces Hide_GridID. ReadElementContentAsString
                                // returns an empty string, not null, for an empty element, so that
                                // method always receives a string.
                                tmpHideKeyplan.Hide_GridID = mmtdGet_StringToList(tmpReadSub.ReadElementContentAsString());
                            }
                            else
                            {
                                // Anything besides Info and Hide_GridID is skipped.
                                tmpReadSub.Skip();
                            }
                        }

                        // キープラン非表示一覧に追加
                        mcolHideKeyplan.Add(tmpHideKeyplan.ID, tmpHideKeyplan);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // On failure, mcolHideKeyplan keeps the entries read so far and the flag is set.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 寸法街区データをファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_DimStreet(object vobjPath)
        {
            // Null until opened; closed in finally.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // DimStreet start tags at any depth below Root become records.
                    if (tmpReader.IsStartElement("DimStreet"))
                    {
                        // 寸法街区情報群
                        Types.DimStreet tmpDimStreet = new Types.DimStreet();

                        // Child walk for one DimStreet element; the two Reads below reach its
                        // first inner node.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // Type, SpanFlag and AutoDimPos are cast from int without range checks,
                        // and StreetID is a raw integer with no lookup. Framing_Span is parsed as
                        // an XML Schema double. KeyplanID goes through mmtdGet_StringToList in the
                        // same way as Hide_GridID in msubRead_HideKeyplan.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpDimStreet;
                                // Common fields come from msubRead_Info; no DimStreet branch
                                // assigns ID.
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Type"))
                            {
                                // 寸法街区種別
                                tmpDimStreet.Type = (Enums.DimStreetType)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("StreetID"))
                            {
                                // 寸法街区ID
                                tmpDimStreet.StreetID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("SpanFlag"))
                            {
                                // 寸法起点終点指定フラグ
                                tmpDimStreet.SpanFlag = (Enums.DimStreetSpanFlag)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Framing_Span"))
                            {
                                // ユーザー指定起点終点α
                                tmpDimStreet.Framing_Span = tmpReadSub.ReadElementContentAsDouble();
                            }
                            else if (tmpReadSub.IsStartElement("KeyplanID"))
                            {
                                // 表示キープランID
                                tmpDimStreet.KeyplanID = mmtdGet_StringToList(tmpReadSub.ReadElementContentAsString());
                            }
                            else if (tmpReadSub.IsStartElement("AutoDimPos"))
                            {
                                // 自動仮寸法配置位置
                                tmpDimStreet.AutoDimPos = (Enums.DimStreetPos)tmpReadSub.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Unrecognised DimStreet children are skipped whole.
                                tmpReadSub.Skip();
                            }
                        }

                        // 寸法街区情報リストに追加
                        mcolDimStreet.Add(tmpDimStreet.ID, tmpDimStreet);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // A bad number or enum text aborts the rest of the DimStreet file; earlier entries
                // stay in mcolDimStreet.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// エリアリストをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Area(object vobjPath)
        {
            // Null until opened; the finally block checks it.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Area element becomes a Types.Area record.
                    if (tmpReader.IsStartElement("Area"))
                    {
                        // エリア群リスト
                        Types.Area tmpArea = new Types.Area();

                        // Confines child reading to this Area element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpArea;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // An empty <Name/> gives an empty string, not null.
                                tmpArea.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // Color.FromArgb takes the integer as packed 32-bit ARGB, with
                                // alpha in the top byte. For example, -16776961 (0xFF0000FF) gives
                                // opaque blue, and 16711680 (0x00FF0000) gives red with alpha 0,
                                // which is fully transparent.
                                tmpArea.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is free text read as a string.
                                tmpArea.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                // Children other than Info, Name, Color and Remark are ignored.
                                tmpReadSub.Skip();
                            }
                        }

                        // エリアリストに追加
                        mcolArea.Add(tmpArea.ID, tmpArea);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Areas read before a failure stay in mcolArea.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// エリアデータをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_AreaData(object vobjPath)
        {
            // Null until Create succeeds.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each AreaData element becomes one Types.AreaData record.
                    if (tmpReader.IsStartElement("AreaData"))
                    {
                        // エリアデータ
                        Types.AreaData tmpAreaData = new Types.AreaData();

                        // Scopes the walk to this AreaData element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // FloorRange and KpArea are read by msubRead_DataRange and
                        // msubRead_DataKpArea directly into the record's fields by ref. AreaID is
                        // a raw integer and is not checked against mcolArea, so this method can
                        // run before or after msubRead_Area.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpAreaData;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("AreaID"))
                            {
                                // Empty or non-integer text throws and aborts the whole AreaData
                                // load.
                                tmpAreaData.AreaID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorRange"))
                            {
                                // データの有効範囲
                                msubRead_DataRange(ref tmpReadSub, ref tmpAreaData.FloorRange);
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                // 始点～終点
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpAreaData.KpArea);
                            }
                            else
                            {
                                // Unlisted AreaData children are skipped with their content.
                                tmpReadSub.Skip();
                            }
                        }

                        // エリアデータに追加
                        mcolAreaData.Add(tmpAreaData.ID, tmpAreaData);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // AreaData entries read before the failure remain in mcolAreaData.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// ノードリストをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Node(object vobjPath)
        {
            // Null until opened; closed in finally.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Node element starts a new Types.Node record.
                    if (tmpReader.IsStartElement("Node"))
                    {
                        // ノード群リスト
                        Types.Node tmpNode = new Types.Node();

                        // The child walk stays inside this Node element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpNode;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Name is stored as read; an empty element gives an empty string.
                                tmpNode.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // The integer is packed ARGB, so the top byte is alpha. A value
                                // written without it, such as 255 (0x000000FF), gives a blue with
                                // alpha 0, which is fully transparent.
                                tmpNode.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is read as plain text.
                                tmpNode.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                tmpReadSub.Skip();
                            }
                        }

                        // ノードリストに追加
                        mcolNode.Add(tmpNode.ID, tmpNode);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Nodes read before an exception stay in mcolNode.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// ノードデータをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_NodeData(object vobjPath)
        {
            // Null until Create succeeds.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each NodeData element yields one Types.NodeData record.
                    if (tmpReader.IsStartElement("NodeData"))
                    {
                        // ノードデータ
                        Types.NodeData tmpNodeData = new Types.NodeData();

                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // FloorRange and KpArea fill the record's fields through the shared range
                        // and area helpers. NodeID is not looked up in mcolNode.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpNodeData;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("NodeID"))
                            {
                                // NodeID must be integer text; otherwise the load stops with the
                                // flag set.
                                tmpNodeData.NodeID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorRange"))
                            {
                                // データの有効範囲
                                msubRead_DataRange(ref tmpReadSub, ref tmpNodeData.FloorRange);
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                // 始点～終点
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpNodeData.KpArea);
                            }
                            else
                            {
                                // Other NodeData children are skipped whole.
                                tmpReadSub.Skip();
                            }
                        }

                        // ノードデータリストに追加
                        mcolNodeData.Add(tmpNodeData.ID, tmpNodeData);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // On failure, mcolNodeData keeps the entries already added.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// グループリストをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Group(object vobjPath)
        {
            // Null until opened.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Every Group start tag below Root, at any depth, starts a new Types.Group
                    // record.
                    if (tmpReader.IsStartElement("Group"))
                    {
                        // グループ群リスト
                        Types.Group tmpGroup = new Types.Group();

                        // Limits reading to this Group element's children.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpGroup;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Group name as text; an empty element gives an empty string.
                                tmpGroup.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // Packed ARGB integer converted by Color.FromArgb, alpha in the
                                // top byte.
                                tmpGroup.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is read as plain text.
                                tmpGroup.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                // Unlisted Group children are ignored.
                                tmpReadSub.Skip();
                            }
                        }

                        // グループリストに追加
                        mcolGroup.Add(tmpGroup.ID, tmpGroup);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Groups read before an exception stay in mcolGroup.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 塗り面リストをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Paint(object vobjPath)
        {
            // Null until opened; the finally block checks it.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Paint element becomes a Types.Paint record.
                    if (tmpReader.IsStartElement("Paint"))
                    {
                        // 塗り面リスト
                        Types.Paint tmpPaint = new Types.Paint();

                        // Scopes parsing to this Paint element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpPaint;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Paint name as read from the element text.
                                tmpPaint.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // Same packed-ARGB conversion as the other colour fields: the
                                // alpha byte comes first, so 0xFF008000 is opaque green.
                                tmpPaint.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is free text.
                                tmpPaint.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("MstID"))
                            {
                                // MstID is read only for Paint records. It is stored as an integer
                                // without any lookup.
                                tmpPaint.MstID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Children other than Info, Name, Color, Remark and MstID are
                                // skipped.
                                tmpReadSub.Skip();
                            }
                        }

                        // 塗り面リストに追加
                        mcolPaint.Add(tmpPaint.ID, tmpPaint);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Paint records read before the failure remain in mcolPaint.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 塗り面データをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_PaintData(object vobjPath)
        {
            // Null until Create succeeds.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each PaintData element becomes one Types.PaintData record.
                    if (tmpReader.IsStartElement("PaintData"))
                    {
                        // 塗り面データ
                        Types.PaintData tmpPaintData = new Types.PaintData();

                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // FloorRange and KpArea are filled by the shared helpers. PaintID is not
                        // checked against mcolPaint.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpPaintData;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("PaintID"))
                            {
                                // Non-integer PaintID text aborts the rest of the PaintData file.
                                tmpPaintData.PaintID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorRange"))
                            {
                                // データの有効範囲
                                msubRead_DataRange(ref tmpReadSub, ref tmpPaintData.FloorRange);
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                // 始点～終点
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpPaintData.KpArea);
                            }
                            else
                            {
                                // Unlisted PaintData children are ignored along with their
                                // content.
                                tmpReadSub.Skip();
                            }
                        }

                        // 塗り面データリストに追加
                        mcolPaintData.Add(tmpPaintData.ID, tmpPaintData);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // PaintData entries read before the failure stay in mcolPaintData.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 建物リストをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Build(object vobjPath)
        {
            // Null until the file opens.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Build element becomes one Types.Build record.
                    if (tmpReader.IsStartElement("Build"))
                    {
                        // 建物リスト
                        Types.Build tmpBuild = new Types.Build();

                        // Confines the child walk to this Build element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpBuild;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Build name as text; an empty element yields an empty string.
                                tmpBuild.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // ARGB integer, alpha in the high byte, converted with
                                // Color.FromArgb.
                                tmpBuild.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is stored as read.
                                tmpBuild.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                tmpReadSub.Skip();
                            }
                        }

                        // 建物リストに追加
                        mcolBuild.Add(tmpBuild.ID, tmpBuild);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Builds read before an exception remain in mcolBuild.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 建物データをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_BuildData(object vobjPath)
        {
            // Null until opened.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each BuildData element becomes one Types.BuildData record.
                    if (tmpReader.IsStartElement("BuildData"))
                    {
                        // 建物データ
                        Types.BuildData tmpBuildData = new Types.BuildData();

                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // FloorRange and KpArea go through the shared helpers. BuildID is a raw
                        // integer with no lookup in mcolBuild.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpBuildData;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("BuildID"))
                            {
                                // BuildID must be integer text; otherwise the load stops and the
                                // flag is set.
                                tmpBuildData.BuildID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorRange"))
                            {
                                // データの有効範囲
                                msubRead_DataRange(ref tmpReadSub, ref tmpBuildData.FloorRange);
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                // 始点～終点
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpBuildData.KpArea);
                            }
                            else
                            {
                                tmpReadSub.Skip();
                            }
                        }

                        // 建物データリストに追加
                        mcolBuildData.Add(tmpBuildData.ID, tmpBuildData);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // BuildData entries already added stay in mcolBuildData.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 通船をファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Ship(object vobjPath)
        {
            // Null until Create succeeds.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Ship element becomes a Types.Ship record.
                    if (tmpReader.IsStartElement("Ship"))
                    {
                        // 通船
                        Types.Ship tmpShip = new Types.Ship();

                        // Scopes the walk to this Ship element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpShip;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Ship name as text.
                                tmpShip.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // Same ARGB conversion as the other colour fields.
                                tmpShip.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Remark"))
                            {
                                // Remark is free text.
                                tmpShip.Remark = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                tmpReadSub.Skip();
                            }
                        }

                        // 通船リストに追加
                        mcolShip.Add(tmpShip.ID, tmpShip);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Ships read before a failure remain in mcolShip.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 通船データをファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_ShipData(object vobjPath)
        {
            // Null until opened.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each ShipData element becomes a Types.ShipData record.
                    if (tmpReader.IsStartElement("ShipData"))
                    {
                        // 通船データ
                        Types.ShipData tmpShipData = new Types.ShipData();

                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // FloorRange and KpArea use the shared helpers. ShipID is not checked
                        // against mcolShip.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpShipData;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("ShipID"))
                            {
                                // Non-integer ShipID text aborts the remaining ShipData elements.
                                tmpShipData.ShipID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorRange"))
                            {
                                // データの有効範囲
                                msubRead_DataRange(ref tmpReadSub, ref tmpShipData.FloorRange);
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                // 始点～終点
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpShipData.KpArea);
                            }
                            else
                            {
                                tmpReadSub.Skip();
                            }
                        }

                        // 通船データリストに追加
                        mcolShipData.Add(tmpShipData.ID, tmpShipData);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // ShipData entries read before the failure stay in mcolShipData.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 勾配をファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Slope(object vobjPath)
        {
            // Null until the file opens.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Slope element becomes one Types.Slope record.
                    if (tmpReader.IsStartElement("Slope"))
                    {
                        // 勾配
                        Types.Slope tmpSlope = new Types.Slope();

                        // Confines parsing to this Slope element's children.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        // Slope has the widest set of children in this group. Order and FloorID
                        // are raw integers; Draft and SlopeBasis are unchecked enum casts; Span is
                        // an XML Schema double. KpArea and SlopePos use the key plan helpers, and
                        // Pos and Vector are both read by msubRead_3DPoint into separate fields.
                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpSlope;
                                // No Slope branch assigns ID; it comes from Info or the
                                // constructor.
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // 勾配名称
                                tmpSlope.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Order"))
                            {
                                // 優先順位
                                tmpSlope.Order = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("Draft"))
                            {
                                // レベル行程表示・非表示
                                tmpSlope.Draft = (Enums.SlopeDraftMode)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FloorID"))
                            {
                                // 所属階ID
                                tmpSlope.FloorID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("KpArea"))
                            {
                                //表示情報始終端
                                msubRead_DataKpArea(ref tmpReadSub, ref tmpSlope.KpArea);
                            }
                            else if (tmpReadSub.IsStartElement("SlopeBasis"))
                            {
                                // 計算基準
                                tmpSlope.SlopeBasis = (Enums.SlopeBasis)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("SlopePos"))
                            {
                                // 基準位置
                                msubRead_DataKpPos(ref tmpReadSub, ref tmpSlope.SlopePos);
                            }
                            else if (tmpReadSub.IsStartElement("Pos"))
                            {
                                // 3D表示位置
                                msubRead_3DPoint(ref tmpReadSub, ref tmpSlope.Pos);
                            }
                            else if (tmpReadSub.IsStartElement("Vector"))
                            {
                                // 3Dベクトル
                                msubRead_3DPoint(ref tmpReadSub, ref tmpSlope.Vector);
                            }
                            else if (tmpReadSub.IsStartElement("Span"))
                            {
                                // 延長
                                tmpSlope.Span = tmpReadSub.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Unlisted Slope children are skipped with their content.
                                tmpReadSub.Skip();
                            }
                        }

                        // 勾配リストに追加
                        mcolSlope.Add(tmpSlope.ID, tmpSlope);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Slopes read before an exception remain in mcolSlope.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 壁芯面をファイルから読み込みます
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_Setback(object vobjPath)
        {
            // Null until Create succeeds.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each Setback element becomes a Types.Setback record.
                    if (tmpReader.IsStartElement("Setback"))
                    {
                        // 壁芯面
                        Types.Setback tmpSetBack = new Types.Setback();

                        // Scopes the walk to this Setback element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpSetBack;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Name"))
                            {
                                // Name as text; an empty element gives an empty string.
                                tmpSetBack.Name = tmpReadSub.ReadElementContentAsString();
                            }
                            else if (tmpReadSub.IsStartElement("Order"))
                            {
                                // Order is read as an integer. Empty text throws and stops the
                                // Setback load.
                                tmpSetBack.Order = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("InpIDType"))
                            {
                                // InpIDType is cast from int to Enums.SetbackIDType without
                                // validation.
                                tmpSetBack.InpIDType = (Enums.SetbackIDType)tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("InpID"))
                            {
                                // InpID is stored as a raw integer. This method does not check it
                                // against any collection, whatever InpIDType says.
                                tmpSetBack.InpID = tmpReadSub.ReadElementContentAsInt();
                            }
                            else if (tmpReadSub.IsStartElement("FaceLine"))
                            {
                                // FaceLine is filled by msubRead_SetBack_FaceLine, which gets the
                                // subtree reader and the field by ref.
                                msubRead_SetBack_FaceLine(ref tmpReadSub, ref tmpSetBack.FaceLine);
                            }
                            else if (tmpReadSub.IsStartElement("Basis"))
                            {
                                // Basis uses the same unchecked enum cast, here to
                                // Enums.SetbackBasis.
                                tmpSetBack.Basis = (Enums.SetbackBasis)tmpReadSub.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Other Setback children are ignored.
                                tmpReadSub.Skip();
                            }
                        }

                        // 壁芯面リストに追加
                        mcolSetback.Add(tmpSetBack.ID, tmpSetBack);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Setbacks read before the failure stay in mcolSetback.
                mblnFileReadErr = true;
            }
            finally
            {
                if (tmpReader != null) tmpReader.Close();
            }
        }

        /// <summary>
        /// 色情報をファイルから読み込みます。
        /// </summary>
        /// <param name="vobjPath"></param>
        private void msubRead_ColorInfo(object vobjPath)
        {
            // Null until opened; guarded in finally.
            XmlReader tmpReader = null;

            try
            {
                tmpReader = XmlReader.Create(vobjPath.ToString());

                tmpReader.ReadStartElement("Root");

                while (!tmpReader.EOF)
                {
                    // Each ColorInfo element becomes one Types.ColorInfo record.
                    if (tmpReader.IsStartElement("ColorInfo"))
                    {
                        // 色
                        Types.ColorInfo tmpColorInfo = new Types.ColorInfo();

                        // Confines child reading to this ColorInfo element.
                        XmlReader tmpReadSub = tmpReader.ReadSubtree();
                        tmpReadSub.Read();
                        tmpReadSub.Read();

                        while (!tmpReadSub.EOF)
                        {
                            if (tmpReadSub.IsStartElement("Info"))
                            {
                                // 共通情報
                                Types.Info tmpInfo = tmpColorInfo;
                                msubRead_Info(ref tmpReadSub, ref tmpInfo);
                            }
                            else if (tmpReadSub.IsStartElement("Color"))
                            {
                                // Color is a packed ARGB integer. For example, -1 (0xFFFFFFFF)
                                // gives opaque white, and 0 gives transparent black.
                                tmpColorInfo.Color = Color.FromArgb(tmpReadSub.ReadElementContentAsInt());
                            }
                            else if (tmpReadSub.IsStartElement("Comment"))
                            {
                                // Comment is free text; an empty element gives an empty string.
                                tmpColorInfo.Comment = tmpReadSub.ReadElementContentAsString();
                            }
                            else
                            {
                                // Children other than Info, Color and Comment are skipped.
                                tmpReadSub.Skip();
                            }
                        }

                        // 色情報リストに追加
                        mcolColorInfo.Add(tmpColorInfo.ID, tmpColorInfo);
                    }
                    else
                    {
                        tmpReader.Read();
                    }
                }
            }
            catch
            {
                // Colour entries read before an exception remain in mcolColorInfo, and
                // mblnFileReadErr is set.
                mblnFileReadErr = true;
            }
            finally
            {
                // Releases the colour file on every path.
                if (tmpReader != null) tmpReader.Close();
            }
        }
    }
}
