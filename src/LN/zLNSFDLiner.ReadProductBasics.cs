/*
 * Loads product-related XML files into keyed collections of the partial class, with one reader
 * method per record kind and shared helpers that turn nested elements into points, lines, arcs, ID
 * lists and small info records. Each top-level reader opens the file at the given path and
 * requires a Root element. It then walks every node, and on each start tag with its record name it
 * opens a subtree reader over that element, dispatches each child by name to a field assignment or
 * a nested helper, and adds the filled object to its collection under the ID read from its Info
 * child. Every nested helper takes the caller's reader by ref, reads a subtree of the current
 * element, and ends with one Read so the caller's loop resumes after that element. Exceptions are
 * caught only in the top-level readers, which set mblnFileReadErr and keep the records already
 * added.
 */
using System;
using System.Collections.Generic;
using Ionic.Zip;
using System.IO;
using System.Xml;

namespace LN
{
    /// <summary>
    /// 図解情報読込み基本クラス
    /// </summary>
    public partial class zLNSFDLiner
    {

        #region <XMLファイルの読込みプロシージャ（製品）>

        // 製品情報を取得
        private void msubRead_Product(object vobjPath)
        {
            // Declared outside try so that finally can reach it. It stays null when the path is
            // null or Create throws, and the null check below then skips Close.
            System.Xml.XmlReader objXml = null;
            // A null vobjPath throws from ToString inside this try, so it only sets the error
            // flag. The same holds for a missing file or a path Create cannot open.
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Read visits nodes in document order and descends into children, so a Product
                    // start tag at any depth under Root starts a record, not only a direct child.
                    // IsStartElement first moves past whitespace, comments and processing
                    // instructions.
                    if (!objXml.IsStartElement("Product"))
                    {
                        // Every other node, including the Product end tag left behind after a
                        // subtree has been read, is stepped over one node at a time until the
                        // reader reaches EOF.
                        objXml.Read();
                    }
                    else
                    {
                        // 図解物総合情報型
                        Types.Product Product = new Types.Product();
                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.Product に格納する
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // A new subtree reader starts before the Product element, and this first
                        // Read lands on the Product start tag itself.
                        objXml2.Read();
                        // The second Read moves onto the first child node. For an empty <Product/>
                        // it reaches EOF, so the loop is skipped and the object is added with the
                        // values it was created with.
                        objXml2.Read();
                        // The loop ends when the subtree reader passes the Product end tag. Each
                        // branch below advances the reader, which keeps the loop from staying on
                        // one node.
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // A ref argument must be a variable of exactly Types.Info, so the
                                // record is first held in a local of that type. The ID that
                                // msubRead_Info sets here is the key used by the Add below.
                                Types.Info uprInfo = Product;
                                // msubRead_Info returns with objXml2 moved past the Info element,
                                // so the next pass of the loop looks at the following sibling.
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("MainID"))
                            {
                                // 内容を読む
                                Product.MainID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("MaterialID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // The text is split on commas and only entries that parse as int
                                // are kept; "4,9,x" gives [4, 9]. A second MaterialID element
                                // would replace this list rather than extend it.
                                Product.MaterialID = mmtdGet_StringToList(text);
                            }
                            else
                            {
                                // An unknown element is skipped together with all its children. On
                                // whitespace, text or the closing Product tag, Skip moves one
                                // node, which is how the loop reaches EOF.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolProduct.Add(Product.ID, Product);
                    }

                }
            }
            catch
            {
                // Any failure ends the whole file: a root other than Root, malformed XML, content
                // that does not convert in a ReadElementContentAs call here or in a helper, or
                // anything Add throws. Records added before the failure stay in mcolProduct, and
                // nothing here sets the flag back to false.
                mblnFileReadErr = true;
            }
            finally
            {
                // objXml is still null when the path was null or Create threw, so Close is only
                // called on a reader that was opened.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（材グループ）>
        // 材グループ情報を取得
        private void msubRead_ColGroup(object vobjPath)
        {
            // Same life cycle as the reader in msubRead_Product: null until Create succeeds, and
            // closed in finally only if it was set.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Only ColGroup start tags, at any depth below Root, start a group. Elements
                    // with other names, text and end tags go to the Read below.
                    if (!objXml.IsStartElement("ColGroup"))
                    {
                        // This step also carries the reader off the ColGroup end tag once a
                        // group's subtree has been consumed.
                        objXml.Read();
                    }
                    else
                    {
                        // 材部材グループ形状情報型
                        Types.ColGroup Col = new Types.ColGroup();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.ColGroupにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Puts the subtree reader on the ColGroup start tag.
                        objXml2.Read();
                        // Steps onto the first child. An empty ColGroup element gives EOF here and
                        // an object with no fields read.
                        objXml2.Read();
                        // Stops once the ColGroup end tag has been passed; children may appear in
                        // any order.
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // Col goes through a Types.Info local because the ref parameter
                                // needs that exact type. msubRead_Info fills ID, MakeBuild, Err
                                // and SplitInvalid on it.
                                Types.Info uprInfo = Col;
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("Code"))
                            {
                                // 内容を読む
                                Col.Code = objXml2.ReadElementContentAsLong();
                            }
                            else if (objXml2.IsStartElement("MaterialID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // An empty MaterialID element, or text with no whole number in it,
                                // gives an empty list rather than an error.
                                Col.MaterialID = mmtdGet_StringToList(text);
                            }
                            else
                            {
                                // Any child not listed above is dropped along with its whole
                                // content.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolColGroup.Add(Col.ID, Col);
                    }
                }
            }
            catch
            {
                // A failure leaves mcolColGroup holding the groups read before it. The group being
                // read when the exception occurs is not added, because Add comes after its loop.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close runs whether the file was read through or failed part way.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（曳出材構成要素）>
        // 曳出材構成要素を取得
        private void msubRead_MatCompile(object vobjPath)
        {
            // Opened from the string form of vobjPath; stays null if that fails, so finally skips
            // Close.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Name matching is exact and case-sensitive, as XML names are, so only
                    // MatCompile start tags begin a record.
                    if (!objXml.IsStartElement("MatCompile"))
                    {
                        // Steps over text, end tags and elements of other names one node at a
                        // time.
                        objXml.Read();
                    }
                    else
                    {
                        // 材構成要素情報型
                        Types.MatCompile objMatCompile = new Types.MatCompile();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.MatCompileにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // After this Read and the next one, the subtree reader sits on the first
                        // child of MatCompile.
                        objXml2.Read();
                        objXml2.Read();
                        // A missing child leaves the matching field of objMatCompile as the
                        // constructor set it.
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // Passed through a Types.Info local because a ref parameter needs
                                // that exact type. Its ID becomes the key in mcolMatCompile.
                                Types.Info uprInfo = objMatCompile;
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("ShapeID"))
                            {
                                // 内容を読む
                                objMatCompile.ShapeID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("ReverseID"))
                            {
                                // 内容を読む
                                objMatCompile.ReverseID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("GussetID"))
                            {
                                // 内容を読む
                                objMatCompile.GussetID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("RoofDbcID"))
                            {
                                // 内容を読む
                                objMatCompile.RoofDbcID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("SecondaryID"))
                            {
                                // 内容を読む
                                objMatCompile.SecondaryID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("Shape610"))
                            {
                                // 610関係のデータ
                                msubRead_MatCompile_Shape610(ref objXml2, ref objMatCompile.Shape610);
                            }
                            else if (objXml2.IsStartElement("Shape610_NonJointCut"))
                            {
                                // 610関係のデータ
                                msubRead_MatCompile_Shape610(ref objXml2, ref objMatCompile.Shape610_NonJointCut);
                            }
                            else if (objXml2.IsStartElement("PartsShapeID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // Each Parts*ID element below is parsed the same way:
                                // comma-separated text becomes a List<int>, and entries that are
                                // not whole numbers in int range are dropped. "1,2147483648,3"
                                // gives [1, 3].
                                objMatCompile.PartsShapeID = mmtdGet_StringToList(text);
                            }
                            else if (objXml2.IsStartElement("PartsReverseID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // Duplicates are kept and order follows the text, so "5,5,2" gives
                                // [5, 5, 2].
                                objMatCompile.PartsReverseID = mmtdGet_StringToList(text);
                            }

                            else if (objXml2.IsStartElement("PartsGussetID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // Spaces around numbers are accepted because int.TryParse allows
                                // leading and trailing white space, so " 3 , 4" gives [3, 4].
                                objMatCompile.PartsGussetID = mmtdGet_StringToList(text);
                            }
                            else if (objXml2.IsStartElement("PartsRoofDbcID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // An element holding only commas, such as ",,", yields an empty
                                // list.
                                objMatCompile.PartsRoofDbcID = mmtdGet_StringToList(text);
                            }
                            else if (objXml2.IsStartElement("PartsSecondaryID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // The list replaces any earlier value of PartsSecondaryID on this
                                // record.
                                objMatCompile.PartsSecondaryID = mmtdGet_StringToList(text);
                            }
                            else if (objXml2.IsStartElement("PartsShape610"))
                            {
                                // 610関係のデータ
                                msubRead_MatCompile_PartsShape610(ref objXml2, ref objMatCompile.PartsShape610);
                            }
                            else if (objXml2.IsStartElement("PartsShape610_NonJointCut"))
                            {
                                // 610関係のデータ
                                msubRead_MatCompile_PartsShape610_NonJointCut(ref objXml2, ref objMatCompile.PartsShape610_NonJointCut);
                            }
                            else
                            {
                                // Unrecognised children, including names that differ only in case,
                                // are skipped whole.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolMatCompile.Add(objMatCompile.ID, objMatCompile);
                    }

                }
            }
            catch
            {
                // For example, a non-integer in ShapeID or ReverseID lands here, so the current
                // MatCompile is never added and reading of the file stops.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only when Create produced a reader.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }

        #endregion

        #region <XMLファイルの読込みプロシージャ（材名称）>
        // 材関係名称情報を取得
        private void msubRead_ProductName(object vobjPath)
        {
            // Null until the reader is created; finally relies on this to skip Close.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Matches ProductName exactly, so Product elements in the same file are not
                    // read by this method.
                    if (!objXml.IsStartElement("ProductName"))
                    {
                        // Moves one node at a time, descending into any element that is not a
                        // ProductName.
                        objXml.Read();
                    }
                    else
                    {
                        // 材名称情報型
                        Types.ProductName PdName = new Types.ProductName();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.ProductNameにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Places the subtree reader on the ProductName start tag.
                        objXml2.Read();
                        // Moves to the first child, or to EOF for an empty ProductName element.
                        objXml2.Read();
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // The Info fields of PdName are filled through this base-typed
                                // local, and its ID later keys mcolProductName.
                                Types.Info uprInfo = PdName;
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("Name"))
                            {
                                // 内容を読む
                                PdName.Name = objXml2.ReadElementContentAsString();
                            }
                            else if (objXml2.IsStartElement("CoreID"))
                            {
                                // 内容を読む
                                string text = objXml2.ReadElementContentAsString();

                                // CoreID here is a list read from comma-separated text, while the
                                // CoreName reader below reads CoreID as a single int.
                                PdName.CoreID = mmtdGet_StringToList(text);
                            }
                            else if (objXml2.IsStartElement("ProductID"))
                            {
                                // 内容を読む
                                PdName.ProductID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("Length"))
                            {
                                // 内容を読む
                                PdName.Length = objXml2.ReadElementContentAsDouble();
                            }
                            else if (objXml2.IsStartElement("ShapeID"))
                            {
                                // 内容を読む
                                PdName.ShapeID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("GussetID"))
                            {
                                // 内容を読む
                                PdName.GussetID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("RoofDbcID"))
                            {
                                // 内容を読む
                                PdName.RoofDbcID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("SecondaryID"))
                            {
                                // 内容を読む
                                PdName.SecondaryID = objXml2.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Elements not listed are skipped with their content.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolProductName.Add(PdName.ID, PdName);
                    }

                }
            }
            catch
            {
                // A Length that is not an xsd double lands here, for example "1,5" with a comma
                // decimal, since ReadElementContentAsDouble uses invariant XML number rules.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only if Create succeeded.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（芯材名称）>
        // 芯材名称情報を取得
        private void msubRead_CoreName(object vobjPath)
        {
            // Set only after Create succeeds.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // CoreName start tags at any depth below Root are taken as records.
                    if (!objXml.IsStartElement("CoreName"))
                    {
                        // Walks through every other node, including the CoreName end tag after
                        // each record.
                        objXml.Read();
                    }
                    else
                    {
                        // 芯材名称情報型
                        Types.CoreName objCoreName = new Types.CoreName();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.CoreNameにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Places the subtree reader on the CoreName start tag.
                        objXml2.Read();
                        // Moves to the first child of CoreName.
                        objXml2.Read();
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // Held as Types.Info so it can be passed by ref; the ID read here
                                // keys mcolCoreName.
                                Types.Info uprInfo = objCoreName;
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("Name"))
                            {
                                // 内容を読む
                                objCoreName.Name = objXml2.ReadElementContentAsString();
                            }
                            else if (objXml2.IsStartElement("CoreID"))
                            {
                                // 内容を読む
                                objCoreName.CoreID= objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("Material"))
                            {
                                // Material is passed by ref, so the helper writes straight into
                                // the field of objCoreName.
                                msubRead_JointConnect_Material(ref objXml2, ref objCoreName.Material);
                            }
                            else if (objXml2.IsStartElement("ShapeID"))
                            {
                                // 内容を読む
                                objCoreName.ShapeID= objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("GussetID"))
                            {
                                // 内容を読む
                                objCoreName.GussetID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("RoofDbcID"))
                            {
                                // 内容を読む
                                objCoreName.RoofDbcID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("SecondaryID"))
                            {
                                // 内容を読む
                                objCoreName.SecondaryID = objXml2.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Children with other names are skipped whole.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolCoreName.Add(objCoreName.ID, objCoreName);
                    }

                }
            }
            catch
            {
                // A bad ShapeID or GussetID value, for instance, ends the file here and leaves
                // this CoreName unadded.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only if Create succeeded.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（柄付き形状）>
        // 柄付き形状情報を取得
        private void msubRead_PatShape(object vobjPath)
        {
            // Stays null if Create fails.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Only PatShape start tags begin a record.
                    if (!objXml.IsStartElement("PatShape"))
                    {
                        // Advances one node, descending into any element that is not a PatShape.
                        objXml.Read();
                    }
                    else
                    {
                        // 柄付き形状情報型
                        Types.PatShape objPatShape = new Types.PatShape();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.PatShapeにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Places the subtree reader on the PatShape start tag.
                        objXml2.Read();
                        // Moves to the first child; an empty PatShape gives EOF here.
                        objXml2.Read();
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                Types.Info uprInfo = objPatShape;
                                // Fills the shared Info fields; the ID read here keys
                                // mcolPatShape.
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("Outside"))
                            {
                                // Figure2D型へ取込み
                                msubRead_Figure2D(ref objXml2, ref objPatShape.Outside, "Outside");
                            }
                            else if (objXml2.IsStartElement("Inside"))
                            {
                                // PatShape_Inside型へ取込み
                                // （自動取得している所への孔情報）
                                msubRead_PatShape_Inside(ref objXml2, ref objPatShape.Inside);
                            }
                            else if (objXml2.IsStartElement("Assist"))
                            {
                                // PatShape_Assist型へ取込み
                                // （自動取得している所へのアシスト耳後取込み形状情報）
                                msubRead_PatShape_Assist(ref objXml2, ref objPatShape.Assist);
                            }
                            else if (objXml2.IsStartElement("AssistText"))
                            {
                                // PatShape_Assist型へ取込み
                                // （自動取得している所へのアシスト耳後取込み形状情報）
                                msubRead_PatShape_Text(ref objXml2, ref objPatShape.AssistText);
                            }
                            else if (objXml2.IsStartElement("DimInfo"))
                            {
                                // PatShape_DimInfo型へ取込み
                                // （自動取得している寸法情報）
                                msubRead_PatShape_DimInfo(ref objXml2, ref objPatShape.DimInfo);
                            }
                            else if (objXml2.IsStartElement("Remarks"))
                            {
                                // 内容を読む
                                objPatShape.Remarks = objXml2.ReadElementContentAsString();
                            }
                            else if (objXml2.IsStartElement("Height"))
                            {
                                // 内容を読む
                                objPatShape.Height = objXml2.ReadElementContentAsDouble();
                            }
                            else if (objXml2.IsStartElement("Width"))
                            {
                                // 内容を読む
                                objPatShape.Width = objXml2.ReadElementContentAsDouble();
                            }
                            else
                            {
                                // Anything other than the listed children is skipped with its
                                // content.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolPatShape.Add(objPatShape.ID, objPatShape);
                    }

                }
            }
            catch
            {
                // An invalid Height or Width, or an exception from any nested reader such as the
                // Figure2D or Inside readers, ends reading here.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only if Create succeeded.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（接合部品形状）>
        // 接合部品形状情報を取得
        private void msubRead_PartsShape(object vobjPath)
        {
            // Stays null if the path or Create fails.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Only PartsShape start tags begin a record.
                    if (!objXml.IsStartElement("PartsShape"))
                    {
                        // Advances one node at a time, descending into other elements.
                        objXml.Read();
                    }
                    else
                    {
                        // 接合部品形状情報型
                        Types.PartsShape objPartsShape = new Types.PartsShape();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.PartsShapeにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Places the subtree reader on the PartsShape start tag.
                        objXml2.Read();
                        // Moves to the first child of PartsShape.
                        objXml2.Read();
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                // Held as Types.Info for the ref call; its ID keys mcolPartsShape.
                                Types.Info uprInfo = objPartsShape;
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("BzMatID"))
                            {
                                // Must be a whole number in int range, or ReadElementContentAsInt
                                // throws and reading of the file stops.
                                objPartsShape.BzMatID = objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("Set"))
                            {
                                // The integer is cast to Enums.MaterialSet with no range check, so
                                // a number with no named member is stored as it is.
                                objPartsShape.Set = (Enums.MaterialSet)objXml2.ReadElementContentAsInt();
                            }
                            else if (objXml2.IsStartElement("SB_Tilt"))
                            {
                                // Read as an xsd double, so "-0.5" and "1E3" are accepted but
                                // "0,5" throws.
                                objPartsShape.SB_Tilt = objXml2.ReadElementContentAsDouble();
                            }
                            else if (objXml2.IsStartElement("SB_Rise"))
                            {
                                // Same number rules as SB_Tilt.
                                objPartsShape.SB_Rise = objXml2.ReadElementContentAsDouble();
                            }
                            else if (objXml2.IsStartElement("Coord"))
                            {
                                // Coord is filled in place through a ref to the field of
                                // objPartsShape.
                                msubRead_MaterialCoord(ref objXml2, ref objPartsShape.Coord);
                            }
                            else if (objXml2.IsStartElement("Inside"))
                            {
                                // PartsShape_Inside型へ取込み
                                // （自動取得している所への孔情報）
                                msubRead_PartsShape_Inside(ref objXml2, ref objPartsShape.Inside);
                            }
                            else
                            {
                                // Children with other names are skipped whole.
                                objXml2.Skip();
                            }
                        }

                        // 集合にキーと型を指定して追加
                        mcolPartsShape.Add(objPartsShape.ID, objPartsShape);
                    }

                }
            }
            catch
            {
                // A failure in any PartsShape leaves the shapes read before it in mcolPartsShape.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only if Create succeeded.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion

        #region <XMLファイルの読込みプロシージャ（面打ち芯材形状）>
        // 芯材形状情報を取得
        private void msubRead_PlanBraceCore(object vobjPath)
        {
            // Stays null unless Create succeeds.
            System.Xml.XmlReader objXml = null;
            try
            {
                // 初期化
                objXml = System.Xml.XmlReader.Create(vobjPath.ToString());

                // ここではファイルの読み込み位置を XML 要素に進める
                objXml.ReadStartElement("Root");

                // 必要なノードは走査できるだけ走査する
                while (!objXml.EOF)
                {
                    // Only PlanBraceCore start tags begin a record.
                    if (!objXml.IsStartElement("PlanBraceCore"))
                    {
                        // Advances one node at a time, descending into other elements.
                        objXml.Read();

                    }
                    else
                    {
                        // 面打ち芯材形状情報型
                        Types.PlanBraceCore objPlanBraceCore = new Types.PlanBraceCore();

                        // ネストしているデータから定義を管理したデータを参照したいので
                        // ルール情報の部分をサブセットのxmlでもう一度走査
                        // 必要な情報は Types.PlanBraceCoreにインスタンス化
                        System.Xml.XmlReader objXml2 = objXml.ReadSubtree();
                        // Places the subtree reader on the PlanBraceCore start tag.
                        objXml2.Read();
                        // Moves to its first child.
                        objXml2.Read();
                        while (!objXml2.EOF)
                        {
                            if (objXml2.IsStartElement("Info"))
                            {
                                Types.Info uprInfo = objPlanBraceCore;
                                // Held as Types.Info for the ref call; its ID keys
                                // mcolPlanBraceCore.
                                msubRead_Info(ref objXml2, ref uprInfo);
                            }
                            else if (objXml2.IsStartElement("CoreLine"))
                            {
                                // 面打ち芯材の線分
                                msubRead_3DLine(ref objXml2, ref objPlanBraceCore.CoreLine);
                            }
                            else
                            {
                                // Only Info and CoreLine are taken; every other child is skipped.
                                objXml2.Skip();
                            }
                        }
                        // 集合にキーと型を指定して追加
                        mcolPlanBraceCore.Add(objPlanBraceCore.ID, objPlanBraceCore);

                    }
                }
            }
            catch
            {
                // Errors, including those from the 3D line and point readers, end up here.
                mblnFileReadErr = true;
            }
            finally
            {
                // Close only if Create succeeded.
                if (objXml != null)
                {
                    objXml.Close();
                }
            }
        }
        #endregion


        #region <xmlファイルの読込みプロシージャ（基本型）>

        // 情報を取得
        private void msubRead_Info(ref System.Xml.XmlReader robjXml,
                                   ref Types.Info robjInfo)
        {

            // The caller's reader must be on an Info start tag; ReadSubtree limits this loop to
            // that element.
            System.Xml.XmlReader objXml2 = null;

            // The subtree reader starts before Info, and the first Read below lands on Info
            // itself.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // This second Read moves onto the first child of Info.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("ID"))
                {
                    // This ID is what each top-level reader uses as its collection key.
                    robjInfo.ID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("MakeBuild"))
                {
                    // The integer is cast to Enums.BuildStatus without a range check.
                    robjInfo.MakeBuild =
                        (Enums.BuildStatus)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("Err"))
                {
                    // Also cast without a range check, so an unknown number is stored as it is.
                    robjInfo.Err =
                        (Enums.Err)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("SplitInvalid"))
                {
                    // Accepts the xsd boolean forms true, false, 1 and 0; any other text throws.
                    robjInfo.SplitInvalid = objXml2.ReadElementContentAsBoolean();
                }
                else
                {
                    // Unknown children of Info are skipped whole.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the Info end tag, or past Info itself when it was
            // empty, so the caller's loop sees the next sibling instead of the Info tag again.
            robjXml.Read();
        }

        // 2Dポイント
        private static void msubRead_Point(ref System.Xml.XmlReader robjXml,
                                           ref System.Collections.Generic.List<Geometry.zDL_Point> rusrPoint)
        {
            // Each BasePos child becomes one point appended to rusrPoint. The list must already
            // exist, since nothing here creates it, and existing entries are kept.
            System.Xml.XmlReader objXml2 = null;

            // Confines the loop to the element the caller's reader is on.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves past the wrapper's start tag to its first child.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("BasePos"))
                {
                    // A new point is made for each BasePos, so no two list entries share one
                    // object.
                    Geometry.zDL_Point P;
                    P = new Geometry.zDL_Point();

                    // Resolves to the single-point overload because P is a zDL_Point, and P is
                    // filled before it is added.
                    msubRead_Point(ref objXml2, ref P);
                    rusrPoint.Add(P);
                }
                else
                {
                    // Children other than BasePos add nothing to the list.
                    objXml2.Skip();
                }
            }

            // Steps the caller's reader past this element, as every helper here does.
            robjXml.Read();
        }

        // 2Dポイント
        private static void msubRead_Point(ref System.Xml.XmlReader robjXml,
                            ref Geometry.zDL_Point rusrPoint)
        {
            // Reads X and Y children in any order. A missing coordinate keeps the value the point
            // already had.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the point element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first coordinate child.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("X"))
                {
                    // Parsed as an xsd double, so "12.5" works and "12,5" throws.
                    rusrPoint.X = objXml2.ReadElementContentAsDouble();
                }
                else if (objXml2.IsStartElement("Y"))
                {
                    rusrPoint.Y = objXml2.ReadElementContentAsDouble();
                }
                else
                {
                    // Any other child, for example a Z on a 2D point, is skipped.
                    objXml2.Skip();
                }
            }

            // Returns the caller's reader to the node after the point element.
            robjXml.Read();
        }


        // 3Dポイント
        protected static void msubRead_3DPoint(ref System.Xml.XmlReader robjXml,
                                          ref Geometry.zDL_3DPoint rusr3DPoint)
        {
            // Sets X, Y and Z from same-named children in any order; a missing one keeps its
            // previous value.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the point element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first coordinate child.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("X"))
                {
                    rusr3DPoint.X = objXml2.ReadElementContentAsDouble();
                }
                else if (objXml2.IsStartElement("Y"))
                {
                    rusr3DPoint.Y = objXml2.ReadElementContentAsDouble();
                }
                else if (objXml2.IsStartElement("Z"))
                {
                    // Z is what distinguishes this reader from the 2D point reader.
                    rusr3DPoint.Z = objXml2.ReadElementContentAsDouble();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }
            // Moves the caller's reader past the point element.
            robjXml.Read();
        }

        // 3Dライン
        protected void msubRead_3DLine(ref System.Xml.XmlReader robjXml,
                                   ref Geometry.zDL_3DLine robj3DLine)
        {
            // A line is two 3D points, Ps and Pe.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the line element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first child of the line.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Ps"))
                {
                    // Ps and Pe are passed by ref, so the point reader writes straight into the
                    // fields of the line.
                    msubRead_3DPoint(ref objXml2, ref  robj3DLine.Ps);
                }
                else if (objXml2.IsStartElement("Pe"))
                {
                    msubRead_3DPoint(ref objXml2, ref  robj3DLine.Pe);
                }
                else
                {
                    // Children other than Ps and Pe are skipped.
                    objXml2.Skip();
                }
            }
            // Moves the caller's reader past the line element.
            robjXml.Read();
        }

        // 3D円弧
        private void msubRead_3DArc(ref System.Xml.XmlReader robjXml,
                                     ref Geometry.Arc3D robj3DArc)
        {
            // Reads a 3D arc: centre, radius, end points, direction and a vector.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the arc element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first child of the arc.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Pc"))
                {
                    msubRead_3DPoint(ref objXml2, ref  robj3DArc.Pc);
                }
                else if (objXml2.IsStartElement("R"))
                {
                    // The radius is read as an xsd double and stored without any check.
                    robj3DArc.R = objXml2.ReadElementContentAsDouble();
                }
                else if (objXml2.IsStartElement("Ps"))
                {
                    msubRead_3DPoint(ref objXml2, ref  robj3DArc.Ps);
                }
                else if (objXml2.IsStartElement("Pe"))
                {
                    msubRead_3DPoint(ref objXml2, ref  robj3DArc.Pe);
                }
                else if (objXml2.IsStartElement("Direction"))
                {
                    // 3D arcs use the 2D arc's direction enum, and the stored integer is cast
                    // without a check.
                    robj3DArc.Direction =
                        (Geometry.Arc2D.ArcEnums.ArcDirection)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("Vector"))
                {
                    // Vector is read with the same 3D point reader as the centre and end points.
                    msubRead_3DPoint(ref objXml2, ref  robj3DArc.Vector);
                }
                else
                {
                    // Any other child of the arc is skipped.
                    objXml2.Skip();
                }
            }
            // Moves the caller's reader past the arc element.
            robjXml.Read();
        }

        // 2D円弧
        private static void msubRead_Arc(ref System.Xml.XmlReader robjXml,
                                  ref Geometry.Arc2D robjArc)
        {
            // Static, like the 2D point readers it calls; fills a 2D arc from same-named children.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the arc element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first child of the arc.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Pc"))
                {
                    // Pc, Ps and Pe use the 2D point reader, so only X and Y are taken and any Z
                    // child is skipped.
                    msubRead_Point(ref objXml2, ref  robjArc.Pc);
                }
                else if (objXml2.IsStartElement("R"))
                {
                    // The radius is read as an xsd double.
                    robjArc.R = objXml2.ReadElementContentAsDouble();
                }
                else if (objXml2.IsStartElement("Ps"))
                {
                    msubRead_Point(ref objXml2, ref  robjArc.Ps);
                }
                else if (objXml2.IsStartElement("Pe"))
                {
                    msubRead_Point(ref objXml2, ref  robjArc.Pe);
                }
                else if (objXml2.IsStartElement("Direction"))
                {
                    // The integer is cast to the direction enum without a range check.
                    robjArc.Direction =
                        (Geometry.Arc2D.ArcEnums.ArcDirection)objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }
            // Moves the caller's reader past the arc element.
            robjXml.Read();
        }

        // 説明：上下端対応情報をローカル型へ取り込む
        private void msubRead_DataRange(ref System.Xml.XmlReader robjXml,
                                                     ref Types.DataRange robjDataRange)
        {
            // Reads the UpID and DownID pair; either may be absent and then keeps its prior value.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the range element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the range element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("UpID"))
                {
                    // Must be a whole number in int range or the read throws.
                    robjDataRange.UpID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("DownID"))
                {
                    robjDataRange.DownID = objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the range element.
            robjXml.Read();
        }

        // 説明：キープラン配置補助ポイント情報をローカル型へ取り込む
        private void msubRead_DataKpArea(ref System.Xml.XmlReader robjXml,
                                    ref Types.DataKpArea robjDataKpArea)
        {
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the area element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the area element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Pos"))
                {

                    // Each outer Pos is handed to msubRead_DataKpArea_Pos, which looks for Pos
                    // children inside it, so points sit two Pos levels deep:
                    // <Pos><Pos><X>1</X><Y>2</Y></Pos></Pos> adds the point (1, 2).
                    msubRead_DataKpArea_Pos(ref objXml2, ref robjDataKpArea);
                }
                else
                {
                    // Children other than Pos add nothing.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the area element.
            robjXml.Read();
        }


        // 説明：キープラン配置補助ポイント座標情報をローカル型へ取り込む
        private void msubRead_DataKpArea_Pos(ref System.Xml.XmlReader robjXml,
                            ref Types.DataKpArea robjDataKpArea)
        {
            // Takes the whole DataKpArea only to append to its Pos list, which must already exist.
            // Several outer Pos elements all append to that same list.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the outer Pos element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves past the outer Pos start tag to its first child.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Pos"))
                {
                    Geometry.zDL_Point P;
                    // A new point is made for each inner Pos, so each list entry is its own
                    // object.
                    P = new Geometry.zDL_Point();

                    msubRead_Point(ref objXml2, ref P);
                    // Appended after X and Y are read; existing points are kept.
                    robjDataKpArea.Pos.Add(P);
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the outer Pos element.
            robjXml.Read();
        }
        // 説明：文字列から数値を取り出す
        protected System.Collections.Generic.List<int> mmtdGet_StringToList(string vstrText)
        {
            // Receives TryParse's output; its value is used only when TryParse succeeds.
            int intValue;
            bool blnRet;

            // 取得したIDを集合で返す
            System.Collections.Generic.List<int> colID = new System.Collections.Generic.List<int>(); ;

            // カンマ区切りの値を取得します
            foreach (string s in vstrText.Split(','))
            {
                // int.TryParse uses NumberStyles.Integer and the current culture, so surrounding
                // spaces and a sign are allowed while decimals, thousands separators and
                // out-of-range numbers fail. "10, -3,1.5,,abc" splits into five pieces and yields
                // [10, -3].
                blnRet = int.TryParse(s, out intValue);
                // Failed pieces are dropped without notice, so the list can be shorter than the
                // number of commas plus one.
                if (blnRet == true)
                {
                    // 数値に変換できたものを追加
                    colID.Add(intValue);
                }
            }
            // An empty string splits into one empty piece, so the result is an empty list; the
            // readers here always pass non-null text from ReadElementContentAsString.
            return colID;
        }
        // 説明：キープラン配置3D補助ポイント座標情報をローカル型へ取り込む
        private void msubRead_DataKpPos(ref System.Xml.XmlReader robjXml,
                                    ref System.Collections.Generic.List<Types.DataKpPos3D> rcolDataKpPos3D)
        {
            // Each SlopePos child becomes one DataKpPos3D appended to rcolDataKpPos3D, which must
            // already exist.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the wrapper element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the wrapper.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("SlopePos"))
                {
                    Types.DataKpPos3D L;
                    // A new entry is made for each SlopePos, so entries never share one object.
                    L = new Types.DataKpPos3D();


                    // Filled with FloorID, KeyID and Shift before the entry is added.
                    msubRead_DataKpPos_3D(ref objXml2, ref L);

                    rcolDataKpPos3D.Add(L);
                }
                else
                {
                    // Children other than SlopePos add nothing.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the wrapper element.
            robjXml.Read();
        }

        // 説明：キープラン配置3D補助ポイント座標情報の内容をローカル型へ取り込む
        private void msubRead_DataKpPos_3D(ref System.Xml.XmlReader robjXml,
                                        ref Types.DataKpPos3D robjDataKpPos3D)
        {
            // Fills one DataKpPos3D from FloorID, KeyID and Shift children, which may come in any
            // order.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the SlopePos element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of SlopePos.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("FloorID"))
                {
                    robjDataKpPos3D.FloorID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("KeyID"))
                {
                    robjDataKpPos3D.KeyID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("Shift"))
                {
                    // Shift is an X, Y, Z offset read into the entry's own field through ref.
                    msubRead_3DPoint(ref objXml2, ref robjDataKpPos3D.Shift);
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the SlopePos element.
            robjXml.Read();
        }


        // 説明：正面セットバック面情報をローカル型へ取り込む
        private void msubRead_SetBack_FaceLine(ref System.Xml.XmlReader robjXml,
                                    ref System.Collections.Generic.List<Geometry.zDL_3DLine> rcolFaceLine)
        {
            // Each FaceLine child becomes one 3D line appended to rcolFaceLine; the list must
            // already exist and earlier entries are kept.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the wrapper element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the wrapper.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("FaceLine"))
                {
                    Geometry.zDL_3DLine L;
                    // A new line is made for each FaceLine.
                    L = new Geometry.zDL_3DLine();

                    // Reads its Ps and Pe before the line is added.
                    msubRead_3DLine(ref objXml2, ref L);

                    rcolFaceLine.Add(L);
                }
                else
                {
                    // Children other than FaceLine add nothing.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the wrapper element.
            robjXml.Read();
        }


        // 説明：部材部品情報をローカル型へ取り込む
        private void msubWrite_BzMstInfo(ref System.Xml.XmlReader robjXml,
                                                ref Types.BzMstInfo robjInfo)
        {
            // Fills robjInfo from the XML with the Kind and ID children; all other children are
            // skipped.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the element being read.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of that element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Kind"))
                {
                    // Cast to SteelMaster.Enums.MstKind without a range check.
                    robjInfo.Kind = (SteelMaster.Enums.MstKind)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("ID"))
                {
                    robjInfo.ID = objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the element.
            robjXml.Read();
        }

        // 説明：属性情報をローカル型へ取り込む
        private static void msubRead_AttributeInfo(ref System.Xml.XmlReader robjXml,
                                                    ref Types.AttributeInfo robjAttributeInfo)
        {
            // Sets up to eight attribute fields; any field without a child element keeps its prior
            // value.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the attribute element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the attribute element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("FloorID"))
                {
                    robjAttributeInfo.FloorID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("Stanza"))
                {
                    // The int is narrowed to short. In the default unchecked context, values
                    // outside -32768 to 32767 wrap, so 40000 becomes -25536.
                    robjAttributeInfo.Stanza = (short)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("AreaID"))
                {
                    robjAttributeInfo.AreaID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("NodeID"))
                {
                    robjAttributeInfo.NodeID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("GroupID"))
                {
                    robjAttributeInfo.GroupID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("PaintID"))
                {
                    // PaintID, BuildID and ShipID must each be a whole number in int range or the
                    // read throws.
                    robjAttributeInfo.PaintID =
                                        objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("BuildID"))
                {
                    robjAttributeInfo.BuildID =
                                        objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("ShipID"))
                {
                    robjAttributeInfo.ShipID =
                                        objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the attribute element.
            robjXml.Read();
        }

        // 説明：材料間結合情報をローカル型へ取り込む
        protected void msubRead_MaterialConnect
            (ref System.Xml.XmlReader robjXml,
             ref Types.MaterialConnect robjMaterialConnect)
        {
            // Reads one connection record, including nested Joint and flange section data.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the connection element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of the connection element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Kind"))
                {
                    // Cast to Enums.MaterialConnectKind without a range check.
                    robjMaterialConnect.Kind =
                        (Enums.MaterialConnectKind)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("ID"))
                {
                    robjMaterialConnect.ID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("PartsNo"))
                {
                    // Narrowed from int to byte. In the default unchecked context 300 becomes 44
                    // and -1 becomes 255.
                    robjMaterialConnect.PartsNo =
                        (byte)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("FaceNo"))
                {
                    // Same byte narrowing as PartsNo.
                    robjMaterialConnect.FaceNo =
                        (byte)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("FacePos"))
                {
                    robjMaterialConnect.FacePos =
                        (Enums.MaterialConnectFacePos)
                        objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("Joint"))
                {
                    // Joint is read as a Type and ID pair by msubRead_DataInfo.
                    msubRead_DataInfo(ref objXml2, ref robjMaterialConnect.Joint);
                }
                else if (objXml2.IsStartElement("EdgeID"))
                {
                    robjMaterialConnect.EdgeID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("SecFlgUp"))
                {
                    // A new section object is created before reading, so values from an earlier
                    // SecFlgUp are not carried over.
                    robjMaterialConnect.SecFlgUp = new Types.MaterialConSection();
                    msubRead_MaterialConSection(ref objXml2, ref robjMaterialConnect.SecFlgUp);
                }
                else if (objXml2.IsStartElement("SecFlgDn"))
                {
                    // The SecFlgDn element is stored in SectionFlangeDown, again as a newly
                    // created section.
                    robjMaterialConnect.SectionFlangeDown = new Types.MaterialConSection();
                    msubRead_MaterialConSection(ref objXml2, ref robjMaterialConnect.SectionFlangeDown);
                }
                else if (objXml2.IsStartElement("SecWeb"))
                {
                    // Cast to Enums.MaterialConnectSecWeb without a range check.
                    robjMaterialConnect.SecWeb =
                        (Enums.MaterialConnectSecWeb)
                        objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

        // Moves the caller's reader past the connection element.
        robjXml.Read();
    
        }

        // 説明：結合断面情報をローカル型へ取り込む
        private void msubRead_MaterialConSection(ref System.Xml.XmlReader robjXml,
                                            ref Types.MaterialConSection robjConSection)
        {
            // Reads a section's CoreID, DiaIndex and two flags.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the section element.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータういのチ込み
            objXml2.Read();
            // Moves to the first child of the section element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("CoreID"))
                {
                    robjConSection.CoreID = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("DiaIndex"))
                {
                    robjConSection.DiaIndex = objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("ConDirect"))
                {
                    // Accepts true, false, 1 or 0; any other text throws.
                    robjConSection.ConDirect = objXml2.ReadElementContentAsBoolean();
                }
                else if (objXml2.IsStartElement("DiaOne"))
                {
                    // Same boolean rules as ConDirect.
                    robjConSection.DiaOne = objXml2.ReadElementContentAsBoolean();
                }
                else 
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the section element.
            robjXml.Read();
        }
        // 説明：データ情報をローカル型へ取り込む
        private void msubRead_DataInfo(ref System.Xml.XmlReader robjXml,
                                        ref Types.DataInfo robjDataInfo)
        {
            // Reads a Type and ID pair into robjDataInfo.
            System.Xml.XmlReader objXml2 = null;

            // Sub-reader limited to the element being read.
            objXml2 = robjXml.ReadSubtree();

            // xmlファイルから型へデータのと込み
            objXml2.Read();
            // Moves to the first child of that element.
            objXml2.Read();
            while (!objXml2.EOF)
            {
                if (objXml2.IsStartElement("Type"))
                {
                    // Cast to Enums.DataType without a range check.
                    robjDataInfo.Type =
                        (Enums.DataType)objXml2.ReadElementContentAsInt();
                }
                else if (objXml2.IsStartElement("ID"))
                {
                    robjDataInfo.ID = objXml2.ReadElementContentAsInt();
                }
                else
                {
                    // Other children are skipped.
                    objXml2.Skip();
                }
            }

            // Moves the caller's reader past the element, so msubRead_MaterialConnect continues
            // with the next child after Joint.
            robjXml.Read();
        }




        #endregion
    }
}
