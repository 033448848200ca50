/*
 * Reads structural-drawing data objects from XML, and adds or edits entries in this class's keyed
 * collections. Each reader method takes an XmlReader on an element's start tag and walks that
 * element's children through a subtree reader. It stores the children it recognises in the ref
 * target, passes nested elements to further reader methods, skips everything else, and then moves
 * the caller's reader past the element. Paired overloads read a list element by building one
 * object per matching child and appending it. The add methods store a newly built object under an
 * ID taken from its collection, and the edit methods find a stored object by ID and pass it to the
 * argument's Copy; changes to streets, keyplans, grids, floors or materials also reset the derived
 * collections tied to them.
 */
using System.Collections.Generic;
using System.Xml;

namespace LN
{
    public partial class zLNSFDLiner
    {
        /// <summary>
        /// Reads four integer IDs into robjShape610. The children may come in any order. A missing
        /// child leaves that field unchanged, and a repeated child overwrites the earlier value.
        /// Text that is not a valid integer makes ReadElementContentAsInt throw rather than fall
        /// back to a default.
        /// </summary>
        private void msubRead_MatCompile_Shape610(ref XmlReader robjXml, ref Types.MatCompile_Shape610 robjShape610)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            // The first Read puts the subtree reader on the element itself, and the second moves
            // it to the first child. For an empty element such as <Shape610/>, the second Read
            // reaches EOF, so the loop never runs and every field keeps its current value.
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                // IsStartElement first moves past whitespace and comments, then tests the element
                // name. Every branch must consume the current element, otherwise the loop would
                // meet the same start tag forever.
                if (objSubtree.IsStartElement("LeftID"))
                {
                    // ReadElementContentAsInt reads the text and also moves past the end tag, so
                    // the next pass of the loop starts at the following sibling.
                    robjShape610.LeftID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("RightID"))
                {
                    robjShape610.RightID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("ReverseUD_LeftID"))
                {
                    robjShape610.ReverseUD_LeftID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("ReverseUD_RightID"))
                {
                    robjShape610.ReverseUD_RightID = objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    // Skip consumes any other node: an unrecognised element together with all its
                    // descendants, or the closing tag of the element being read. Consuming that
                    // closing tag is what lets the loop reach EOF.
                    objSubtree.Skip();
                }
            }

            // Once the subtree is used up, the outer reader is left at the end of this element.
            // This Read moves it to the next node so the caller's loop, which tests IsStartElement
            // again, does not find the same element a second time.
            robjXml.Read();
        }
        /// <summary>
        /// Reads three integer IDs, plus an optional nested Shape610 block, into robjMatCompile2.
        /// Unknown children are skipped, so extra elements in newer data do not stop the read.
        /// </summary>
        private void msubRead_MatCompile2(ref XmlReader robjXml, ref Types.MatCompile2 robjMatCompile2)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("ShapeID"))
                {
                    robjMatCompile2.ShapeID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("ReverseID"))
                {
                    robjMatCompile2.ReverseID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("GussetID"))
                {
                    robjMatCompile2.GussetID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Shape610"))
                {
                    // サブ情報取得処理へ
                    robjMatCompile2.Shape610 = new Types.MatCompile_Shape610();
                    // Each Shape610 element gets a fresh object, so a second Shape610 element
                    // replaces the first rather than merging with it. After the nested reader
                    // returns, objSubtree is already past the Shape610 element.
                    msubRead_MatCompile_Shape610(ref objSubtree, ref robjMatCompile2.Shape610);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads a bolt's Kind as an integer and Dia as a double into robjBoltInfo, and skips all
        /// other children.
        /// </summary>
        private void msubRead_PatShape_InsideBoltInfo(ref XmlReader robjXml, ref Types.PatShape_InsideBoltInfo robjBoltInfo)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Kind"))
                {
                    robjBoltInfo.Kind = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Dia"))
                {
                    // ReadElementContentAsDouble follows XML Schema number rules, not the current
                    // culture. "20.5" gives 20.5, while "20,5" throws.
                    robjBoltInfo.Dia = objSubtree.ReadElementContentAsDouble();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// The two msubRead_PatShape_Inside overloads are told apart by the type of the second ref
        /// argument. This one handles the list. It appends one entry per Inside child and keeps
        /// document order, so an element holding two Inside children adds two entries. The list is
        /// never cleared, so existing entries stay in front, and an element with no Inside children
        /// leaves the list as it was.
        /// </summary>
        private void msubRead_PatShape_Inside(ref XmlReader robjXml, ref List<Types.PatShape_Inside> rcolInside)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Inside"))
                {
                    // サブ情報取得処理へ
                    Types.PatShape_Inside robjInside = new Types.PatShape_Inside();
                    // robjInside is a PatShape_Inside, so this call resolves to the single-item
                    // overload below, not to this method.
                    msubRead_PatShape_Inside(ref objSubtree, ref robjInside);
                    // The entry is added only after its element has been fully read. An exception
                    // thrown while reading it leaves the list without the partial item.
                    rcolInside.Add(robjInside);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads one inside shape: its kind, its 2D figure and optional bolt data.
        /// </summary>
        private void msubRead_PatShape_Inside(ref XmlReader robjXml, ref Types.PatShape_Inside robjInside)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("ShpKind"))
                {
                    // The integer is narrowed to byte before the conversion to the enum. In an
                    // unchecked context 256 becomes 0, and a byte with no named enum member is
                    // still stored as is.
                    robjInside.ShpKind = (Enums.PatShape_InsideKind)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Figure"))
                {
                    // サブ情報取得処理へ
                    msubRead_Figure2D(ref objSubtree, ref robjInside.Figure, "Figure");
                }
                else if (objSubtree.IsStartElement("BoltInfo"))
                {
                    // サブ情報取得処理へ
                    robjInside.BoltInfo = new Types.PatShape_InsideBoltInfo();
                    // BoltInfo gets a new object each time its element appears. Figure above is
                    // instead passed to its reader as the existing field, with no new object
                    // created first.
                    msubRead_PatShape_InsideBoltInfo(ref objSubtree, ref robjInside.BoltInfo);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// List reader for assist shapes: each Assist child becomes a new PatShape_Assist appended
        /// in document order, and other children are skipped.
        /// </summary>
        private void msubRead_PatShape_Assist(ref XmlReader robjXml, ref List<Types.PatShape_Assist> rcolAssist)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Assist"))
                {
                    // サブ情報取得処理へ
                    Types.PatShape_Assist robjAssist = new Types.PatShape_Assist();
                    // robjAssist is a PatShape_Assist, so overload resolution picks the
                    // single-item reader.
                    msubRead_PatShape_Assist(ref objSubtree, ref robjAssist);
                    rcolAssist.Add(robjAssist);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads one assist shape. The Base child carries its figure data, and ShpKind carries its
        /// kind.
        /// </summary>
        private void msubRead_PatShape_Assist(ref XmlReader robjXml, ref Types.PatShape_Assist robjAssist)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Base"))
                {
                    // サブ情報取得処理へ
                    Types.Figure2D robjBase = robjAssist;
                    // A ref argument must have exactly the parameter's type. That is why a local
                    // typed as Figure2D, initialised from robjAssist, is what is handed to
                    // msubRead_Figure2D.
                    msubRead_Figure2D(ref objSubtree, ref robjBase);
                }
                else if (objSubtree.IsStartElement("ShpKind"))
                {
                    // The kind goes through byte before becoming the enum, as with the other shape
                    // kinds in this file.
                    robjAssist.ShpKind = (Enums.PatShape_AssistKind)(byte)objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// List reader for text items. The children it collects are named AssistText, not Text;
        /// Text is the name of a field inside each item.
        /// </summary>
        private void msubRead_PatShape_Text(ref XmlReader robjXml, ref List<Types.PatShape_Text> rcolText)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("AssistText"))
                {
                    // サブ情報取得処理へ
                    Types.PatShape_Text robjText = new Types.PatShape_Text();
                    // Resolves to the single-text overload, which is also used for dimension Info
                    // elements of the PatText kind.
                    msubRead_PatShape_Text(ref objSubtree, ref robjText);
                    rcolText.Add(robjText);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads one text item: its kind, the string, its position point, an angle and a TextPos
        /// value. Any of these may be missing, in which case that field stays as it was.
        /// </summary>
        private void msubRead_PatShape_Text(ref XmlReader robjXml, ref Types.PatShape_Text robjText)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("ShpKind"))
                {
                    robjText.ShpKind = (Enums.PatShape_TextKind)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Text"))
                {
                    // ReadElementContentAsString returns the element's text and moves past its end
                    // tag. Child elements inside Text would make it throw.
                    robjText.Text = objSubtree.ReadElementContentAsString();
                }
                else if (objSubtree.IsStartElement("Pos"))
                {
                    // サブ情報取得処理へ
                    msubRead_Point(ref objSubtree, ref robjText.Pos);
                }
                else if (objSubtree.IsStartElement("Angle"))
                {
                    // Angle is stored exactly as parsed, with no unit conversion or range check
                    // here.
                    robjText.Angle = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("TextPos"))
                {
                    // TextPos uses an enum from the drawing-document namespace, with the same pass
                    // through byte as the local enums.
                    robjText.TextPos = (SteelFrame.DrawingDocument.DocumentEnums.TextPos)(byte)objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// List reader for dimension items. Each DimInfo child becomes a new PatShape_DimInfo
        /// appended in document order.
        /// </summary>
        private void msubRead_PatShape_DimInfo(ref XmlReader robjXml, ref List<Types.PatShape_DimInfo> rcolDimInfo)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("DimInfo"))
                {
                    // サブ情報取得処理へ
                    Types.PatShape_DimInfo robjColumnDiaInfo = new Types.PatShape_DimInfo();
                    // Resolves to the single-item overload by the type of robjColumnDiaInfo.
                    msubRead_PatShape_DimInfo(ref objSubtree, ref robjColumnDiaInfo);
                    rcolDimInfo.Add(robjColumnDiaInfo);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads one dimension item. Its Info child holds a different structure depending on
        /// ShpKind, so this method must already know ShpKind when it reaches Info.
        /// </summary>
        private void msubRead_PatShape_DimInfo(ref XmlReader robjXml, ref Types.PatShape_DimInfo robjDimInfo)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("ShpKind"))
                {
                    robjDimInfo.ShpKind = (Enums.PatShape_DimKind)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Info"))
                {
                    // The switch uses the ShpKind read so far. ShpKind must therefore come before
                    // Info in the document; otherwise the object's existing kind decides. For a
                    // freshly created item that is the type's initial value.
                    switch (robjDimInfo.ShpKind)
                    {
                        // CorePanel_IDia and MaterialWeb_Core both store a zDL_Line in Info, and
                        // PatText stores a PatShape_Text. The runtime type of Info therefore
                        // follows ShpKind.
                        case Enums.PatShape_DimKind.CorePanel_IDia:
                            Geometry.zDL_Line robjLine = new Geometry.zDL_Line();
                            msubRead_Line(ref objSubtree, ref robjLine);
                            robjDimInfo.Info = robjLine;
                            break;
                        case Enums.PatShape_DimKind.PatText:
                            Types.PatShape_Text robjText = new Types.PatShape_Text();
                            // Info of this kind uses the same child names as an AssistText
                            // element: ShpKind, Text, Pos, Angle and TextPos.
                            msubRead_PatShape_Text(ref objSubtree, ref robjText);
                            robjDimInfo.Info = robjText;
                            break;
                        case Enums.PatShape_DimKind.MaterialWeb_Core:
                            Geometry.zDL_Line robjLine_web = new Geometry.zDL_Line();
                            msubRead_Line(ref objSubtree, ref robjLine_web);
                            robjDimInfo.Info = robjLine_web;
                            break;
                        default:
                            // For any other kind the Info element is skipped and Info keeps its
                            // value. The Skip is required: without it the loop would find the same
                            // Info start tag again and never end.
                            objSubtree.Skip();
                            break;
                    }
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// List reader for 3D part inside items. It appends one PartsShape_Inside per Inside child
        /// and leaves existing entries in place.
        /// </summary>
        private void msubRead_PartsShape_Inside(ref XmlReader robjXml, ref List<Types.PartsShape_Inside> rcolInside)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Inside"))
                {
                    // サブ情報取得処理へ
                    Types.PartsShape_Inside robjInside = new Types.PartsShape_Inside();
                    // Resolves to the PartsShape_Inside single-item overload below, not to the
                    // PatShape_Inside one with the same element name.
                    msubRead_PartsShape_Inside(ref objSubtree, ref robjInside);
                    rcolInside.Add(robjInside);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads one part inside item: its kind, its face number, a 3D point, the bolt kind, the
        /// bolt diameter and the drill diameter.
        /// </summary>
        private void msubRead_PartsShape_Inside(ref XmlReader robjXml, ref Types.PartsShape_Inside robjInside)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("ShpKind"))
                {
                    robjInside.ShpKind = (Enums.PartsShape_InsideKind)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("FaceNo"))
                {
                    // FaceNo is narrowed straight to byte with no enum involved. In an unchecked
                    // context, a value such as 258 would be stored as 2.
                    robjInside.FaceNo = (byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Point"))
                {
                    // サブ情報取得処理へ
                    msubRead_3DPoint(ref objSubtree, ref robjInside.Point);
                }
                else if (objSubtree.IsStartElement("BoltKind"))
                {
                    // BoltKind stays a plain int here, whereas ShpKind above is converted to an
                    // enum.
                    robjInside.BoltKind = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("BoltDia"))
                {
                    robjInside.BoltDia = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("DrillDia"))
                {
                    robjInside.DrillDia = objSubtree.ReadElementContentAsDouble();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads column input settings: upper and lower key IDs, an angle and a pair ID.
        /// </summary>
        private void msubRead_MaterialInpColumn(ref XmlReader robjXml, ref Types.MaterialInpColumn robjInpColumn)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("UpKeyID"))
                {
                    robjInpColumn.UpKeyID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("DnKeyID"))
                {
                    robjInpColumn.DnKeyID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Angle"))
                {
                    robjInpColumn.Angle = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("PairID"))
                {
                    robjInpColumn.PairID = objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads girder input settings: three enum-coded options, an up/down offset, two joint
        /// distances, a beam-face flag and a pair ID.
        /// </summary>
        private void msubRead_MaterialInpGirder(ref XmlReader robjXml, ref Types.MaterialInpGirder robjInpGirder)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("UpDown"))
                {
                    // UpDown, MstReverse and Framing_DrawType each pass through byte on their way
                    // to their enums.
                    robjInpGirder.UpDown = (Enums.InpUpDown)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("UpDownValue"))
                {
                    robjInpGirder.UpDownValue = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("MstReverse"))
                {
                    robjInpGirder.MstReverse = (Enums.InpMstReverse)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Framing_DrawType"))
                {
                    robjInpGirder.Framing_DrawType = (Enums.InpDrawType)(byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("LFJointDist"))
                {
                    robjInpGirder.LFJointDist = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("RGJointDist"))
                {
                    robjInpGirder.RGJointDist = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("Sope_BeamFace"))
                {
                    // ReadElementContentAsBoolean accepts only the XML Schema forms "true",
                    // "false", "1" and "0". "True" with a capital letter throws.
                    robjInpGirder.Sope_BeamFace = objSubtree.ReadElementContentAsBoolean();
                }
                else if (objSubtree.IsStartElement("PairID"))
                {
                    robjInpGirder.PairID = objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads brace input settings: left and right shift points with their up/down values, an
        /// edge flag, two flange values, a base position line and a pair ID.
        /// </summary>
        private void msubRead_MaterialInpBrace(ref XmlReader robjXml, ref Types.MaterialInpBrace robjInpBrace)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("LfShift"))
                {
                    // LfShift and RgShift are passed to msubRead_Point as the existing fields,
                    // with no new object created first.
                    msubRead_Point(ref objSubtree, ref robjInpBrace.LfShift);
                }
                else if (objSubtree.IsStartElement("LfUD_Value"))
                {
                    robjInpBrace.LfUD_Value = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("RgShift"))
                {
                    msubRead_Point(ref objSubtree, ref robjInpBrace.RgShift);
                }
                else if (objSubtree.IsStartElement("RgUD_Value"))
                {
                    robjInpBrace.RgUD_Value = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("EdgeUD"))
                {
                    robjInpBrace.EdgeUD = objSubtree.ReadElementContentAsBoolean();
                }
                else if (objSubtree.IsStartElement("FlgUL"))
                {
                    robjInpBrace.FlgUL = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("FlgDR"))
                {
                    robjInpBrace.FlgDR = objSubtree.ReadElementContentAsDouble();
                }
                else if (objSubtree.IsStartElement("BasePosLine"))
                {
                    // サブ情報取得処理へ
                    robjInpBrace.BasePosLine = new Geometry.zDL_3DLine();
                    // BasePosLine gets a new 3D line each time the element appears, so a repeated
                    // element replaces the earlier line.
                    msubRead_3DLine(ref objSubtree, ref robjInpBrace.BasePosLine);
                }
                else if (objSubtree.IsStartElement("PairID"))
                {
                    robjInpBrace.PairID = objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads the material a strut is supported by, as an ID, and which edge of that material it
        /// uses, as an enum.
        /// </summary>
        private void msubRead_MaterialInpStrut(ref XmlReader robjXml, ref Types.MaterialInpStrut robjInpStrut)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("SupMaterialID"))
                {
                    robjInpStrut.SupMaterialID = objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("SupMaterialEdge"))
                {
                    // SupMaterialEdge passes through byte before becoming the MaterialEdge enum.
                    robjInpStrut.SupMaterialEdge = (Enums.MaterialEdge)(byte)objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads the roof face, roof panel and roof pair IDs of a roof purlin. Everything else is
        /// skipped.
        /// </summary>
        private void msubRead_MaterialInpRoofPurlin(ref XmlReader robjXml, ref Types.MaterialInpRoofPurlin robjInpRoofPurlin)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("RoofFaceID"))
                { robjInpRoofPurlin.RoofFaceID = objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("RoofPanelID"))
                { robjInpRoofPurlin.RoofPanelID = objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("RoofPairID"))
                { robjInpRoofPurlin.RoofPairID = objSubtree.ReadElementContentAsInt(); }
                else
                { objSubtree.Skip(); }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads a wall material's window, panel and pair IDs, and two enum-coded options,
        /// Dimension and CrossView.
        /// </summary>
        private void msubRead_MaterialInpWallMaterial(ref XmlReader robjXml, ref Types.MaterialInpWallMaterial robjInpWallMaterial)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("WallWindowID"))
                { robjInpWallMaterial.WallWindowID = objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("WallPanelID"))
                { robjInpWallMaterial.WallPanelID = objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("WallPairID"))
                { robjInpWallMaterial.WallPairID = objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("Dimension"))
                { robjInpWallMaterial.Dimension = (Enums.MaterialInpWallDimension)(byte)objSubtree.ReadElementContentAsInt(); }
                else if (objSubtree.IsStartElement("CrossView"))
                { robjInpWallMaterial.CrossView = (Enums.MaterialInpWallCrossView)(byte)objSubtree.ReadElementContentAsInt(); }

                else
                { objSubtree.Skip(); }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads only SupMaterialID for this brace type. Any other child is skipped, so other
        /// fields keep their values.
        /// </summary>
        private void msubRead_MaterialInpElvodor_FLGBrace(ref XmlReader robjXml, ref Types.MaterialInpElvodor_FLGBrace robjInpElvodor_FLGBrace)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("SupMaterialID"))
                {
                    robjInpElvodor_FLGBrace.SupMaterialID = objSubtree.ReadElementContentAsInt();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Reads only UpDownValue as a double. All other children are skipped.
        /// </summary>
        private void msubRead_MaterialInpElvodor_BeamRoof(ref XmlReader robjXml, ref Types.MaterialInpElvodor_BeamRoof robjInpElvodor_BeamRoof)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("UpDownValue"))
                {
                    robjInpElvodor_BeamRoof.UpDownValue = objSubtree.ReadElementContentAsDouble();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Fills a dictionary keyed by face number from Edit_RCFrame children, each holding a
        /// FaceNo and a Value.
        /// </summary>
        private void msubRead_MaterialEdit_RCFrame(ref XmlReader robjXml, ref System.Collections.Generic.Dictionary<byte, double> robjEdit_RCFrame)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("Edit_RCFrame"))
                {
                    // Key and value start at 0, so an entry missing FaceNo is stored under key 0,
                    // and one missing Value stores 0.
                    byte bytEdit_RCFrameKey = 0;
                    double dblEdit_RCFrameValue = 0;
                    msubRead_MaterialEdit_RCFrame(ref objSubtree, ref bytEdit_RCFrameKey, ref dblEdit_RCFrameValue);
                    // Dictionary.Add throws ArgumentException when the key already exists, whether
                    // from an earlier child or from an entry already in the dictionary passed in.
                    // For example, two children with FaceNo 2 fail on the second. One child with
                    // FaceNo 2 and Value 15.5 adds the pair 2 → 15.5.
                    robjEdit_RCFrame.Add(bytEdit_RCFrameKey, dblEdit_RCFrameValue);
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }
        /// <summary>
        /// Returns the face number and value of one entry through the two ref parameters. If a
        /// child is missing, the caller's value is left as it was.
        /// </summary>
        private void msubRead_MaterialEdit_RCFrame(ref XmlReader robjXml, ref byte rbytKey, ref double rdblValue)
        {
            // 子要素を取得
            XmlReader objSubtree = robjXml.ReadSubtree();

            // 要素の分析　────────────
            objSubtree.Read();                              // XMLノードの読み込み
            objSubtree.Read();                              // 開始タグ 読み飛ばし

            // ノードがなくなるまでループ　────────────
            while (!objSubtree.EOF)
            {
                if (objSubtree.IsStartElement("FaceNo"))
                {
                    // FaceNo is narrowed to byte to match the dictionary key type.
                    rbytKey = (byte)objSubtree.ReadElementContentAsInt();
                }
                else if (objSubtree.IsStartElement("Value"))
                {
                    rdblValue = objSubtree.ReadElementContentAsDouble();
                }
                else
                {
                    objSubtree.Skip();
                }
            }

            robjXml.Read();
        }

        /// <summary>
        /// Stores a new street and returns the ID it was given.
        /// </summary>
        public int xAdd_Street(ref Types.Street vobjStreet)
        {
            // A new Street is built from the argument. The ID is set on that new instance, and
            // nothing here assigns to vobjStreet, so callers must use the returned ID.
            Types.Street objStreet = new Types.Street(ref vobjStreet);
            objStreet.ID =mcolStreet.CreateID();
            mcolStreet.Add(objStreet.ID, objStreet);
            // mcolStreet_KeyID and mcolStreet_GridID are emptied whenever a street, keyplan or
            // grid is added, or a street is edited. This keeps them from holding entries built
            // from the earlier set.
            mcolStreet_KeyID.Clear();
            mcolStreet_GridID.Clear();

            return objStreet.ID;
        }
        /// <summary>
        /// Stores a new keyplan under an ID from mcolKeyplan and returns that ID. It resets the
        /// same two street collections as xAdd_Street.
        /// </summary>
        public int xAdd_Keyplan(ref Types.Keyplan vobjKeyplan)
        {
            Types.Keyplan objKeyplan = new Types.Keyplan(ref vobjKeyplan);
            objKeyplan.ID = mcolKeyplan.CreateID();
            mcolKeyplan.Add(objKeyplan.ID, objKeyplan);
            mcolStreet_KeyID.Clear();
            mcolStreet_GridID.Clear();

            return objKeyplan.ID;
        }
        /// <summary>
        /// Stores a new grid under an ID from mcolGrid and returns that ID. It also empties the two
        /// street collections.
        /// </summary>
        public int xAdd_Grid(ref Types.Grid vobjGrid)
        {
            Types.Grid objGrid = new Types.Grid(ref vobjGrid);
            objGrid.ID = mcolGrid.CreateID();
            mcolGrid.Add(objGrid.ID, objGrid);
            mcolStreet_KeyID.Clear();
            mcolStreet_GridID.Clear();

            return objGrid.ID;
        }
        /// <summary>
        /// Stores a new hidden keyplan and returns its ID. Unlike a plain keyplan, this does not
        /// reset the street collections.
        /// </summary>
        public int xAdd_HideKeyplan(ref Types.HideKeyplan vobjHideKeyplan)
        {
            Types.HideKeyplan objHideKeyplan = new Types.HideKeyplan(ref vobjHideKeyplan);
            objHideKeyplan.ID = mcolHideKeyplan.CreateID();
            mcolHideKeyplan.Add(objHideKeyplan.ID, objHideKeyplan);

            return objHideKeyplan.ID;
        }
        /// <summary>
        /// Stores a new dimension street and returns its ID. No other collection is touched.
        /// </summary>
        public int xAdd_DimStreet(ref Types.DimStreet vobjDimStreet)
        {
            Types.DimStreet objDimStreet = new Types.DimStreet(ref vobjDimStreet);
            objDimStreet.ID = mcolDimStreet.CreateID();
            mcolDimStreet.Add(objDimStreet.ID, objDimStreet);

            return objDimStreet.ID;
        }
        /// <summary>
        /// Empties mcolDimStreet. All other collections, including the street collections, keep
        /// their entries.
        /// </summary>
        public void xClear_DimStreet()
        {
            mcolDimStreet.Clear();
        }
        /// <summary>
        /// Updates the stored floor whose ID matches vobjFloor.ID. An unknown ID returns silently
        /// with nothing changed.
        /// </summary>
        public void xEdit_Floor(ref Types.Floor vobjFloor)
        {
            Types.Floor robjFloor;
            // msubReference looks the ID up in mcolFloor by Enums.IDKind.ID and yields the stored
            // object through the out parameter, or null when there is none.
            msubReference(ref mcolFloor, Enums.IDKind.ID, vobjFloor.ID, out robjFloor);
            if (robjFloor == null)
            { return; }

            // Copy is called on the argument with the stored floor. The collection entry itself is
            // not replaced, and mcolFloorZ is then set to null rather than emptied.
            vobjFloor.Copy(ref robjFloor);

            // 階高さ情報のキャッシュ消去
            mcolFloorZ = null;

            return;
        }
        /// <summary>
        /// Finds the stored street by ID and passes it to the argument's Copy, then empties both
        /// street collections, as the add methods do.
        /// </summary>
        public void xEdit_Street(ref Types.Street vobjStreet)
        {
            Types.Street robjStreet;
            msubReference(ref mcolStreet, Enums.IDKind.ID, vobjStreet.ID, out robjStreet);
            if (robjStreet == null)
            { return; }

            vobjStreet.Copy(ref robjStreet);
            mcolStreet_KeyID.Clear();
            mcolStreet_GridID.Clear();

            return;
        }
        /// <summary>
        /// Finds the stored material by ID and passes it to the argument's Copy.
        /// mcolInp_MatProductNameID is then set to null, so nothing it held survives the edit.
        /// </summary>
        public void xEdit_Material(ref Types.Material vobjMaterial)
        {
            Types.Material robjMaterial;
            msubReference(ref mcolMaterial, Enums.IDKind.ID, vobjMaterial.ID, out robjMaterial);
            if (robjMaterial == null)
            { return; }

            vobjMaterial.Copy(ref robjMaterial);
            mcolInp_MatProductNameID = null;
            return;
        }
        /// <summary>
        /// Same ID lookup and Copy as the other edit methods. No derived collection is reset for
        /// material edges.
        /// </summary>
        public void xEdit_MaterialEdge(ref Types.MaterialEdge vobjMaterialEdge)
        {
            Types.MaterialEdge robjMaterialEdge;
            msubReference(ref mcolMaterialEdge, Enums.IDKind.ID, vobjMaterialEdge.ID, out robjMaterialEdge);
            if (robjMaterialEdge == null)
            { return; }

            vobjMaterialEdge.Copy(ref robjMaterialEdge);

            return;
        }
        /// <summary>
        /// Finds the pair filler by ID and passes it to Copy. If the ID is not found, it returns
        /// without change.
        /// </summary>
        public void xEdit_PairFiller(ref Types.PairFiller vobjPairFiller)
        {
            Types.PairFiller robjPairFiller;
            msubReference(ref mcolPairFiller, Enums.IDKind.ID, vobjPairFiller.ID, out robjPairFiller);
            if (robjPairFiller == null) { return; }
            vobjPairFiller.Copy(ref robjPairFiller);
            return;
        }
        /// <summary>
        /// Looks up mcolRipSupport by vobjRipSupport.ID. If none is found, nothing changes;
        /// otherwise the stored object is passed to Copy.
        /// </summary>
        public void xEdit_RipSupport(ref Types.RipSupport vobjRipSupport)
        {
            Types.RipSupport robjRipSupport;
            msubReference(ref mcolRipSupport, Enums.IDKind.ID, vobjRipSupport.ID, out robjRipSupport);
            if (robjRipSupport == null)
            { return; }

            vobjRipSupport.Copy(ref robjRipSupport);

            return;
        }
        /// <summary>
        /// Core edit with the same pattern. An ID that is not in mcolCore leaves all state as it
        /// was.
        /// </summary>
        public void xEdit_Core(ref Types.Core vobjCore)
        {
            Types.Core robjCore;
            msubReference(ref mcolCore, Enums.IDKind.ID, vobjCore.ID, out robjCore);
            if (robjCore == null)
            { return; }

            vobjCore.Copy(ref robjCore);

            return;
        }
        /// <summary>
        /// Looks up the rib stiffener by ID and passes it to Copy. No other collection is reset.
        /// </summary>
        public void xEdit_RibStiffener(ref Types.RibStiffener vobjRibStiffener)
        {
            Types.RibStiffener robjRibStiffener;
            msubReference(ref mcolRibStiffener, Enums.IDKind.ID, vobjRibStiffener.ID, out robjRibStiffener);
            if (robjRibStiffener == null)
            { return; }

            vobjRibStiffener.Copy(ref robjRibStiffener);

            return;
        }
        /// <summary>
        /// Finds the anchor base in mcolAnchorBase by ID, then calls Copy on the argument with it.
        /// </summary>
        public void xEdit_AnchorBase(ref Types.AnchorBase vobjAnchorBase)
        {
            Types.AnchorBase robjAnchorBase;
            msubReference(ref mcolAnchorBase, Enums.IDKind.ID, vobjAnchorBase.ID, out robjAnchorBase);
            if (robjAnchorBase == null)
            { return; }

            vobjAnchorBase.Copy(ref robjAnchorBase);

            return;
        }
        /// <summary>
        /// Looks up mcolJointI by vobjJointI.ID. A missing entry makes the method return quietly.
        /// </summary>
        public void xEdit_JointI(ref Types.JointI vobjJointI)
        {
            Types.JointI robjJointI;
            msubReference(ref mcolJointI, Enums.IDKind.ID, vobjJointI.ID, out robjJointI);
            if (robjJointI == null)
            { return; }

            vobjJointI.Copy(ref robjJointI);

            return;
        }
        /// <summary>
        /// JointT edit: lookup by ID in mcolJointT, a null check, then Copy.
        /// </summary>
        public void xEdit_JointT(ref Types.JointT vobjJointT)
        {
            Types.JointT robjJointT;
            msubReference(ref mcolJointT, Enums.IDKind.ID, vobjJointT.ID, out robjJointT);
            if (robjJointT == null)
            { return; }

            vobjJointT.Copy(ref robjJointT);

            return;
        }
        /// <summary>
        /// JointSup edit. If no stored object has the ID, there is no effect.
        /// </summary>
        public void xEdit_JointSup(ref Types.JointSup vobjJointSup)
        {
            Types.JointSup robjJointSup;
            msubReference(ref mcolJointSup, Enums.IDKind.ID, vobjJointSup.ID, out robjJointSup);
            if (robjJointSup == null)
            { return; }

            vobjJointSup.Copy(ref robjJointSup);

            return;
        }
        /// <summary>
        /// JointLink edit: the ID lookup in mcolJointLink comes before the call to Copy.
        /// </summary>
        public void xEdit_JointLink(ref Types.JointLink vobjJointLink)
        {
            Types.JointLink robjJointLink;
            msubReference(ref mcolJointLink, Enums.IDKind.ID, vobjJointLink.ID, out robjJointLink);
            if (robjJointLink == null)
            { return; }

            vobjJointLink.Copy(ref robjJointLink);

            return;
        }
        /// <summary>
        /// JointCombo edit with the same lookup and Copy. No derived collection is cleared.
        /// </summary>
        public void xEdit_JointCombo(ref Types.JointCombo vobjJointCombo)
        {
            Types.JointCombo robjJointCombo;
            msubReference(ref mcolJointCombo, Enums.IDKind.ID, vobjJointCombo.ID, out robjJointCombo);
            if (robjJointCombo == null)
            { return; }

            vobjJointCombo.Copy(ref robjJointCombo);

            return;
        }
        /// <summary>
        /// Finds the bolt by ID in mcolBolt and passes it to the argument's Copy.
        /// </summary>
        public void xEdit_Bolt(ref Types.Bolt vobjBolt)
        {
            Types.Bolt robjBolt;
            msubReference(ref mcolBolt, Enums.IDKind.ID, vobjBolt.ID, out robjBolt);
            if (robjBolt == null)
            { return; }

            vobjBolt.Copy(ref robjBolt);

            return;
        }
        /// <summary>
        /// Finds the wall face by ID and passes it to Copy. An unknown ID returns without change.
        /// </summary>
        public void xEdit_WallFace(ref Types.WallFace vobjWallFace)
        {
            Types.WallFace robjWallFace;
            msubReference(ref mcolWallFace, Enums.IDKind.ID, vobjWallFace.ID, out robjWallFace);
            if (robjWallFace == null)
            { return; }

            vobjWallFace.Copy(ref robjWallFace);

            return;
        }
        /// <summary>
        /// Looks up mcolSecKanzashi by ID, then calls Copy if an entry is found.
        /// </summary>
        public void xEdit_SecKanzashi(ref Types.SecKanzashi vobjSecKanzashi)
        {
            Types.SecKanzashi robjSecKanzashi;
            msubReference(ref mcolSecKanzashi, Enums.IDKind.ID, vobjSecKanzashi.ID, out robjSecKanzashi);
            if (robjSecKanzashi == null)
            { return; }

            vobjSecKanzashi.Copy(ref robjSecKanzashi);

            return;
        }
        /// <summary>
        /// SecSleeve edit with the same lookup, null check and Copy.
        /// </summary>
        public void xEdit_SecSleeve(ref Types.SecSleeve vobjSecSleeve)
        {
            Types.SecSleeve robjSecSleeve;
            msubReference(ref mcolSecSleeve, Enums.IDKind.ID, vobjSecSleeve.ID, out robjSecSleeve);
            if (robjSecSleeve == null)
            { return; }

            vobjSecSleeve.Copy(ref robjSecSleeve);

            return;
        }
        /// <summary>
        /// Looks up mcolSecSleevePLCombo by ID and passes the stored object to Copy.
        /// </summary>
        public void xEdit_SecSleevePLCombo(ref Types.SecSleevePLCombo vobjSecSleevePLCombo)
        {
            Types.SecSleevePLCombo robjSecSleevePLCombo;
            msubReference(ref mcolSecSleevePLCombo, Enums.IDKind.ID, vobjSecSleevePLCombo.ID, out robjSecSleevePLCombo);
            if (robjSecSleevePLCombo == null)
            { return; }

            vobjSecSleevePLCombo.Copy(ref robjSecSleevePLCombo);

            return;
        }
        /// <summary>
        /// Deck plate edit: the ID lookup in mcolSecDeckPlate comes first. A missing entry leaves
        /// every collection as it was.
        /// </summary>
        public void xEdit_SecDeckPlate(ref Types.SecDeckPlate vobjSecDeckPlate)
        {
            Types.SecDeckPlate robjSecDeckPlate;
            msubReference(ref mcolSecDeckPlate, Enums.IDKind.ID, vobjSecDeckPlate.ID, out robjSecDeckPlate);
            if (robjSecDeckPlate == null)
            { return; }

            vobjSecDeckPlate.Copy(ref robjSecDeckPlate);

            return;
        }
    }
}
