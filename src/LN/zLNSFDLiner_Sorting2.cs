/*
 * Builds, for one sort criterion, a value for each recorded part and plate of a structural model
 * (a floor, a name, a thickness, a height and so on) and a sorted list of the distinct values. The
 * outer class owns four mclsTCollection instances, one per value type, and its Sorting routes each
 * criterion to the instance whose T matches the type the workers box, together with values to keep
 * out of the list. Inside an instance, Sorting resets its tables, runs one worker task per element
 * category, then merges the results into ValueList. The Get_Value_ methods read those tables
 * afterwards, so Sorting must run first.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

    namespace LN
    {
        /// <summary>
        /// One instance serves one model. The three sources given to the constructor are shared by
        /// all four collections. A Sorting call rebuilds only the collection it routes to, so
        /// results of earlier calls on collections of other types stay readable until they are
        /// sorted again or disposed.
        /// </summary>
        public class zLNSFDLiner_Sorting2 : System.IDisposable
        {
            /// <summary>
            /// Value-compared key types for the result dictionaries and the name caches. Each
            /// overrides GetHashCode and Equals so that a key built fresh at lookup time finds the
            /// entry stored under an equal key; with reference equality every TryGetValue would
            /// miss.
            /// </summary>
            private static class SortingKeys
            {
                /// <summary>
                /// IDと種類の構造体
                /// </summary>
                /// <remarks></remarks>
                public class Key
                {
                    /// <summary>
                    /// Address of one stored value. ID is the owning element's ID. In entries
                    /// written through msubSorting_JointBase, Kind is 0 for an item from the
                    /// Material list and 1 for one from the Plate list, with No as the list index.
                    /// The material worker uses the part index as Kind, with No -1 for the part
                    /// itself or the plate index for its plates; secondary materials use (ID, part
                    /// index, -1), and single-value elements such as bolts use (ID, -1, -1).
                    /// </summary>
                    public int ID;
                    public int Kind;
                    public int No;
                    public Key(int vintID, int vintKind, int vintNo)
                    {
                        this.ID = vintID;
                        this.Kind = vintKind;
                        this.No = vintNo;
                    }

                    /// <summary>
                    /// HashCode
                    /// </summary>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override int GetHashCode()
                    {
                        // XOR of the three fields. Example: ID 5, Kind 1, No 2 gives 5 ^ 1 ^ 2 =
                        // 6, and ID 6, Kind 0, No 0 also gives 6, so distinct keys can share a
                        // hash; Equals decides between them.
                        return this.ID ^ this.Kind ^ this.No;
                    }

                    /// <summary>
                    /// 比較
                    /// </summary>
                    /// <param name="obj"></param>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override bool Equals(object obj)
                    {
                        SortingKeys.Key vobj = (SortingKeys.Key)obj;
                        // A match needs all three fields equal. The single & evaluates every
                        // comparison instead of stopping early, which gives the same result as &&
                        // for these int compares.
                        if ((this.ID == vobj.ID) & (this.Kind == vobj.Kind) & (this.No == vobj.No))
                        {
                            return true;
                        }
                        return false;
                    }
                }

                /// <summary>
                /// マスター情報の構造体
                /// </summary>
                /// <remarks></remarks>
                public class MstKey
                {
                    /// <summary>
                    /// Cache key for names read from SteelMaster: the master kind plus the record
                    /// ID. The parameterless constructor gives kind None and ID 0.
                    /// </summary>
                    public SteelMaster.Enums.MstKind MstKind;
                    public int ID;
                    public MstKey()
                    {
                        this.MstKind = SteelMaster.Enums.MstKind.None;
                        this.ID = 0;
                    }
                    public MstKey(SteelMaster.Enums.MstKind venmMstKind, int vintID)
                    {
                        this.MstKind = venmMstKind;
                        this.ID = vintID;
                    }

                    /// <summary>
                    /// HashCode
                    /// </summary>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override int GetHashCode()
                    {
                        // The kind's enum value XOR the ID; for example a kind whose value is 2
                        // with ID 7 hashes to 5. Colliding keys are separated by Equals.
                        return (int)this.MstKind ^ this.ID;
                    }

                    /// <summary>
                    /// 比較
                    /// </summary>
                    /// <param name="obj"></param>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override bool Equals(object obj)
                    {
                        // Equal when both the master kind and the ID match.
                        SortingKeys.MstKey vobj = (SortingKeys.MstKey)obj;
                        if ((this.MstKind == vobj.MstKind) & (this.ID == vobj.ID))
                        {
                            return true;
                        }
                        return false;
                    }
                }

                /// <summary>
                /// Same shape as MstKey but over MasterDataStore kinds. It keys the concurrent name
                /// cache filled by GetName on the MasterDataStore; the secondary-member workers
                /// build it with a fixed kind, except the secondary-material worker, which takes
                /// the kind from the item.
                /// </summary>
                public class Mst2Key
                {
                    public MasterDataStore.Enums.MstKind MstKind;
                    public int ID;
                    public Mst2Key()
                    {
                        this.MstKind = MasterDataStore.Enums.MstKind.None;
                        this.ID = 0;
                    }
                    public Mst2Key(MasterDataStore.Enums.MstKind venmMstKind, int vintID)
                    {
                        this.MstKind = venmMstKind;
                        this.ID = vintID;
                    }

                    /// <summary>
                    /// HashCode
                    /// </summary>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override int GetHashCode()
                    {
                        // Enum value XOR ID, as in MstKey.
                        return (int)this.MstKind ^ this.ID;
                    }

                    /// <summary>
                    /// 比較
                    /// </summary>
                    /// <param name="obj"></param>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override bool Equals(object obj)
                    {
                        SortingKeys.Mst2Key vobj = (SortingKeys.Mst2Key)obj;
                        if ((this.MstKind == vobj.MstKind) & (this.ID == vobj.ID))
                        {
                            return true;
                        }
                        return false;
                    }
                }

                /// <summary>
                /// 簡易部材情報の構造体
                /// </summary>
                /// <remarks></remarks>
                public class SimpleMatInfo
                {
                    /// <summary>
                    /// サイズ
                    /// </summary>
                    public int Size;
                    /// <summary>
                    /// 断面形状
                    /// </summary>
                    public SteelFrame.BarModel.BarEnums.Shape Shape;
                    /// <summary>
                    /// Pairs a size with a cross-section shape and compares by both. The default
                    /// constructor sets Shape to the enum's zero value and Size to 0.
                    /// </summary>
                    public SimpleMatInfo()
                    {
                        this.Size = 0;
                        this.Shape = 0;
                    }
                    public SimpleMatInfo(int vintSize, SteelFrame.BarModel.BarEnums.Shape venmShape)
                    {
                        this.Size = vintSize;
                        this.Shape = venmShape;
                    }

                    /// <summary>
                    /// HashCode
                    /// </summary>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override int GetHashCode()
                    {
                        // Size XOR the shape's enum value. Example: Size 100 with a shape whose
                        // value is 4 gives 96, since bit 2 is set in both and cancels.
                        return this.Size ^ (int)this.Shape;
                    }

                    /// <summary>
                    /// 比較
                    /// </summary>
                    /// <param name="obj"></param>
                    /// <returns></returns>
                    /// <remarks></remarks>
                    public override bool Equals(object obj)
                    {
                        SortingKeys.SimpleMatInfo vobj = (SortingKeys.SimpleMatInfo)obj;
                        if ((this.Size == vobj.Size) & (this.Shape == vobj.Shape))
                        {
                            return true;
                        }
                        return false;
                    }
                }
            }

            /// <summary>
            /// One collection per value type. Sorting routes int to Standard, Floor, MatKind,
            /// JointKind, Core and Floor_CorrectColumn; double to GirderUpDpwn, PLThick, BoltSize,
            /// FrameHeight, WebHeight, SecMat_Height, Material_Height and FloorUpDown; string to
            /// MatName, JointName, FH_Shape, WH_Shape, CrossSection, SecMaterial and
            /// Material_Height_Kind; short to Stanza.
            /// </summary>
            private zLNSFDLiner_Sorting2.mclsTCollection<int> mobjSorting_Integer;
            private zLNSFDLiner_Sorting2.mclsTCollection<double> mobjSorting_Double;
            private zLNSFDLiner_Sorting2.mclsTCollection<string> mobjSorting_String;
            private zLNSFDLiner_Sorting2.mclsTCollection<short> mobjSorting_Short;
            /// <summary>
            /// All four collections get the same three sources and keep them for later Sorting
            /// calls. Nothing is read from the model here; the tables stay empty until Sorting
            /// runs.
            /// </summary>
            public zLNSFDLiner_Sorting2(SteelMaster vobj_zLNBzMst, MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner)
            {
                mobjSorting_Integer = new zLNSFDLiner_Sorting2.mclsTCollection<int>(vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner);
                mobjSorting_Double = new zLNSFDLiner_Sorting2.mclsTCollection<double>(vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner);
                mobjSorting_String = new zLNSFDLiner_Sorting2.mclsTCollection<string>(vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner);
                mobjSorting_Short = new zLNSFDLiner_Sorting2.mclsTCollection<short>(vobj_zLNBzMst, vobj_zLNBzMst2, vobj_zLNSFDLiner);
            }

            /// <summary>
            /// ソーティングします。
            /// </summary>
            /// <param name="venmKind">ソートの種類</param>
            /// <remarks></remarks>
            public void Sorting(zLNSFDLiner_Sorting.Enums.SortingKind venmKind)
            {
                //空の値データ用
                List<int> colDBL = new List<int>();
                List<double> colDBL2 = new List<double>();
                List<string> colDBL3 = new List<string>();
                List<short> colDBL4 = new List<short>();
                // The list given to a collection holds values to keep out of its ValueList.
                // Several workers store default(T) (0, 0.0 or null) for an entry when they record
                // an item without computing a value, so those kinds seed that default here. The
                // excluded values still sit in the dictionaries and can be returned by the
                // Get_Value_ methods unless they filter them.
                switch (venmKind)
                {
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                        // Standard seeds 0: studs and joint-like materials can store a standard of
                        // 0, and this keeps 0 out of the list. Get_Value_Int additionally reports
                        // a stored 0 as absent for this kind.
                        colDBL.Add(0);
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                        // MatName excludes nothing, so every distinct name the workers store
                        // reaches ValueList. Names that resolve to "" through
                        // msubSorting_JointBase are not stored at all, which keeps them out
                        // without a seed.
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                        // Only the material worker stores values for GirderUpDpwn; every other
                        // worker skips it or passes it to msubSorting_JointBase, which records
                        // nothing for it. A stored 0.0 is therefore a real offset and is not
                        // excluded.
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:
                        // Stanza is the one kind on the short collection. The workers box
                        // Attribute.Stanza and the unboxing cast to T succeeds only for the exact
                        // boxed type, so this kind must stay on the short collection.
                        this.mobjSorting_Short.Sorting(venmKind, colDBL4);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                        // 0.0 is excluded for bolt diameters, and Get_Value_Dbl also reports a
                        // stored 0 diameter as absent for this kind.
                        colDBL2.Add(0);
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.FrameHeight:
                        // Materials that are not Girder or Beam keep their value at default 0.0
                        // under FrameHeight and are still stored, so 0.0 is seeded to keep them
                        // out of the list.
                        colDBL2.Add(0);
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.FH_Shape:
                        // Null is seeded for the same reason: non-girder materials store
                        // default(string), which is null.
                        colDBL3.Add(null);
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.WebHeight:
                        colDBL2.Add(0);
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.WH_Shape:
                        colDBL3.Add(null);
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Core:
                        // Under Core, material parts and plates are stored with default 0, and rib
                        // stiffeners, sleeve combos and weatherboards reach msubSorting_JointBase
                        // with 0, which it writes; cores get ShapeID * 10. Seeding 0 lists only
                        // the core values.
                        colDBL.Add(0);
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.CrossSection:
                        // A null left in a stored entry is kept out of the cross-section list.
                        colDBL3.Add(null);
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:
                        // The material worker stores default null for its parts and plates under
                        // SecMaterial, so null is seeded out; the secondary workers store fixed
                        // labels.
                        colDBL3.Add(null);
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                        // Material parts are stored with default 0.0 under SecMat_Height, and
                        // items passed a height of 0 to msubSorting_JointBase store 0 too, so 0.0
                        // is seeded out.
                        colDBL2.Add(0);
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                        this.mobjSorting_Integer.Sorting(venmKind, colDBL);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:
                        // Material_Height passes no exclusions.
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                        colDBL3.Add(null);
                        this.mobjSorting_String.Sorting(venmKind, colDBL3);
                        break;
                    case zLNSFDLiner_Sorting.Enums.SortingKind.FloorUpDown:
                        this.mobjSorting_Double.Sorting(venmKind, colDBL2);
                        break;
                    // Any other kind returns without touching the collections, so each keeps the
                    // results of its previous Sorting call.
                    default:
                        return;
                }
            }


            /// <summary>
            /// 値一覧を取得します
            /// </summary>
            /// <param name="rcolList">ソーティングリスト-</param>
            /// <remarks></remarks>
            public void Get_ValueList(out List<int> rcolList)
            {
                // Each overload copies the ValueList of the collection of its type; the overload
                // is picked by the declared type of the out argument. The copy does not follow
                // later Sorting calls, and the caller may change it freely.
                rcolList = new List<int>(this.mobjSorting_Integer.ValueList);
            }

            /// <summary>
            /// 値一覧を取得します
            /// </summary>
            /// <param name="rcolList">ソーティングリスト-</param>
            /// <remarks></remarks>
            public void Get_ValueList(out List<double> rcolList)
            {
                rcolList = new List<double>(this.mobjSorting_Double.ValueList);
            }

            /// <summary>
            /// 値一覧を取得します
            /// </summary>
            /// <param name="rcolList">ソーティングリスト-</param>
            /// <remarks></remarks>
            public void Get_ValueList(out List<string> rcolList)
            {
                rcolList = new List<string>(this.mobjSorting_String.ValueList);
            }

            /// <summary>
            /// 値一覧を取得します
            /// </summary>
            /// <param name="rcolList">ソーティングリスト-</param>
            /// <remarks></remarks>
            public void Get_ValueList(out List<short> rcolList)
            {
                rcolList = new List<short>(this.mobjSorting_Short.ValueList);
            }

            /// <summary>
            /// 値を取得します
            /// </summary>
            /// <param name="venmSortingKind">ソート種類</param>
            /// <param name="vobjKey">取得元のKey情報</param>
            /// <returns>値が存在すればあった値、存在しなければ　は　Nothing</returns>
            /// <remarks></remarks>
            public Nullable<int> Get_Value_Int(zLNSFDLiner_Sorting.Enums.SortingKind venmSortingKind, zLNSFDLiner_Sorting.InfoKeys.Key vobjKey)
            {

                // Only the int kinds are answered; any other kind returns null without a lookup.
                switch (venmSortingKind)
                {
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Core:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:

                        // The new dictionary is a placeholder: if Info.Type is not one of the
                        // listed data types it stays empty, the lookup below misses, and null is
                        // returned.
                        Dictionary<SortingKeys.Key, int> vcolDic = new Dictionary<SortingKeys.Key, int>();
                        // Picks the table of the element category named by the caller's data type;
                        // the category tables were filled by the matching worker in the last
                        // Sorting call on the int collection.
                        switch (vobjKey.Info.Type)
                        {
                            case zLNSFDLiner.Enums.DataType.Material:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_Material;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.MaterialEdge:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_MaterialEdge;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.PairFiller:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_PairFiller;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RipSupport:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_RipSupport;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Core:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_Core;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RibStiffener:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_RibStiffener;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.AnchorBase:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_AnchorBase;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointI:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_JointI;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointT:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_JointT;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointSup:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_JointSup;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointLink:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_JointLink;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointCombo:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_JointCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Bolt:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_Bolt;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecKanzashi:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecKanzashi;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleeve:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecSleeve;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleevePLCombo:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecSleevePLCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckPlate:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecDeckPlate;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecMaterial:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecMaterial;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecDeckSubPL;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecTempPiece:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecTempPiece;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecStud:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecStud;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecPartsEx:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecPartsEx;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSRCBand:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecSRCBand;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecWeatherboard:
                                {
                                    vcolDic = this.mobjSorting_Integer.Sorting_SecWeatherboard;
                                    break;
                                }
                        }

                        // The table is null only if the chosen field itself is null, as after the
                        // collection's Dispose has set it to null.
                        if (vcolDic == null)
                        {
                            return null;
                        }
                        int vintVale;
                        // Rebuilds the internal key from the caller's key so that value equality
                        // on SortingKeys.Key finds the entry the worker wrote: Info.ID is the
                        // element ID, Kind and No are the two sub-indexes laid out on
                        // SortingKeys.Key.
                        SortingKeys.Key ojbKey = new SortingKeys.Key(vobjKey.Info.ID, vobjKey.Kind, vobjKey.No);
                        if (vcolDic.TryGetValue(ojbKey, out vintVale) == false)
                        {
                            return null;
                        }
                        //標準なら0以外
                        if (venmSortingKind == zLNSFDLiner_Sorting.Enums.SortingKind.Standard && vintVale == 0)
                        {
                            // Standard entries of 0 do exist in the tables, for example a stud or
                            // a joint-like material whose standard is 0, but they are reported as
                            // no value.
                            return null;
                        }
                        return vintVale;
                    // Kinds outside the int group have no int table to read.
                    default:
                        return null;
                }
            }


            /// <summary>
            /// 値を取得します
            /// </summary>
            /// <param name="venmSortingKind">ソート種類</param>
            /// <param name="vobjKey">取得元のKey情報</param>
            /// <returns>値が存在すればあった値、存在しなければ　は　Nothing</returns>
            /// <remarks></remarks>
            public Nullable<double> Get_Value_Dbl(zLNSFDLiner_Sorting.Enums.SortingKind venmSortingKind, zLNSFDLiner_Sorting.InfoKeys.Key vobjKey)
            {

                // Answers the double kinds with the same lookup path as Get_Value_Int, reading the
                // double collection.
                switch (venmSortingKind)
                {
                    case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:

                    case zLNSFDLiner_Sorting.Enums.SortingKind.FrameHeight:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.WebHeight:

                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.FloorUpDown:
                        // Placeholder as in Get_Value_Int: an unlisted Info.Type leaves it empty
                        // and the result is null.
                        Dictionary<SortingKeys.Key, double> vcolDic = new Dictionary<SortingKeys.Key, double>();
                        switch (vobjKey.Info.Type)
                        {
                            case zLNSFDLiner.Enums.DataType.Material:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_Material;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.MaterialEdge:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_MaterialEdge;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.PairFiller:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_PairFiller;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RipSupport:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_RipSupport;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Core:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_Core;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RibStiffener:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_RibStiffener;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.AnchorBase:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_AnchorBase;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointI:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_JointI;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointT:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_JointT;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointSup:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_JointSup;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointLink:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_JointLink;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointCombo:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_JointCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Bolt:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_Bolt;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecKanzashi:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecKanzashi;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleeve:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecSleeve;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleevePLCombo:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecSleevePLCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckPlate:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecDeckPlate;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecMaterial:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecMaterial;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecDeckSubPL;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecTempPiece:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecTempPiece;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecStud:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecStud;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecPartsEx:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecPartsEx;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSRCBand:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecSRCBand;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecWeatherboard:
                                {
                                    vcolDic = this.mobjSorting_Double.Sorting_SecWeatherboard;
                                    break;
                                }
                        }

                        // Null only when the chosen table field has been set to null by Dispose.
                        if (vcolDic == null)
                        {
                            return null;
                        }
                        double vdblVale;
                        SortingKeys.Key ojbKey = new SortingKeys.Key(vobjKey.Info.ID, vobjKey.Kind, vobjKey.No);
                        if (vcolDic.TryGetValue(ojbKey, out vdblVale) == false)
                        {
                            return null;
                        }
                        //ボルトサイズなら0以外
                        if (venmSortingKind == zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize && vdblVale == 0d)
                        {
                            // A stored bolt diameter of 0 is reported as absent, matching the 0.0
                            // seeded for BoltSize in Sorting. Other kinds return stored zeros as
                            // values: FrameHeight for a column material returns 0.0, not null.
                            return null;
                        }
                        return vdblVale;
                    default:
                        return null;
                }
            }

            /// <summary>
            /// 値を取得します
            /// </summary>
            /// <param name="venmSortingKind">ソート種類</param>
            /// <param name="vobjKey">取得元のKey情報</param>
            /// <returns>値が存在すればあった値、存在しなければ　は　Nothing</returns>
            /// <remarks></remarks>
            public string Get_Value_Str(zLNSFDLiner_Sorting.Enums.SortingKind venmSortingKind, zLNSFDLiner_Sorting.InfoKeys.Key vobjKey)
            {
                // String kinds. A miss returns "" rather than null, but an entry stored as null,
                // such as the SecMaterial value of a material part, comes back as null.
                switch (venmSortingKind)
                {
                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:

                    case zLNSFDLiner_Sorting.Enums.SortingKind.FH_Shape:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.WH_Shape:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.CrossSection:

                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                        // Placeholder; an unlisted data type leaves it empty and the method
                        // returns "".
                        Dictionary<SortingKeys.Key, string> vcolDic = new Dictionary<SortingKeys.Key, string>();
                        switch (vobjKey.Info.Type)
                        {
                            case zLNSFDLiner.Enums.DataType.Material:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_Material;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.MaterialEdge:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_MaterialEdge;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.PairFiller:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_PairFiller;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RipSupport:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_RipSupport;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Core:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_Core;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RibStiffener:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_RibStiffener;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.AnchorBase:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_AnchorBase;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointI:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_JointI;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointT:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_JointT;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointSup:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_JointSup;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointLink:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_JointLink;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointCombo:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_JointCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Bolt:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_Bolt;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecKanzashi:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecKanzashi;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleeve:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecSleeve;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleevePLCombo:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecSleevePLCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckPlate:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecDeckPlate;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecMaterial:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecMaterial;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecDeckSubPL;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecTempPiece:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecTempPiece;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecStud:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecStud;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecPartsEx:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecPartsEx;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSRCBand:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecSRCBand;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecWeatherboard:
                                {
                                    vcolDic = this.mobjSorting_String.Sorting_SecWeatherboard;
                                    break;
                                }
                        }

                        // Only a table nulled by Dispose reaches this branch.
                        if (vcolDic == null)
                        {
                            return "";
                        }
                        string vstrVale;
                        SortingKeys.Key ojbKey = new SortingKeys.Key(vobjKey.Info.ID, vobjKey.Kind, vobjKey.No);
                        if (vcolDic.TryGetValue(ojbKey, out vstrVale) == false)
                        {
                            return "";
                        }
                        // The stored string is returned as is, including "" labels for unknown
                        // secondary-material or temp-piece kinds.
                        return vstrVale;
                    default:
                        return "";
                }
            }

            /// <summary>
            /// 値を取得します
            /// </summary>
            /// <param name="venmSortingKind">ソート種類</param>
            /// <param name="vobjKey">取得元のKey情報</param>
            /// <returns>値が存在すればあった値、存在しなければ　は　Nothing</returns>
            /// <remarks></remarks>
            public Nullable<short> Get_Value_Sho(zLNSFDLiner_Sorting.Enums.SortingKind venmSortingKind, zLNSFDLiner_Sorting.InfoKeys.Key vobjKey)
            {
                // Only Stanza is answered, from the short collection; every other kind returns
                // null.
                switch (venmSortingKind)
                {
                    case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:
                        // Placeholder; an unlisted data type leaves it empty and the lookup
                        // misses.
                        Dictionary<SortingKeys.Key, short> vcolDic = new Dictionary<SortingKeys.Key, short>();
                        switch (vobjKey.Info.Type)
                        {
                            case zLNSFDLiner.Enums.DataType.Material:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_Material;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.MaterialEdge:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_MaterialEdge;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.PairFiller:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_PairFiller;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RipSupport:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_RipSupport;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Core:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_Core;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.RibStiffener:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_RibStiffener;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.AnchorBase:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_AnchorBase;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointI:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_JointI;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointT:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_JointT;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointSup:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_JointSup;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointLink:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_JointLink;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.JointCombo:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_JointCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.Bolt:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_Bolt;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecKanzashi:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecKanzashi;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleeve:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecSleeve;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSleevePLCombo:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecSleevePLCombo;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckPlate:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecDeckPlate;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecMaterial:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecMaterial;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecDeckSubPL;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecTempPiece:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecTempPiece;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecStud:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecStud;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecPartsEx:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecPartsEx;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecSRCBand:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecSRCBand;
                                    break;
                                }
                            case zLNSFDLiner.Enums.DataType.SecWeatherboard:
                                {
                                    vcolDic = this.mobjSorting_Short.Sorting_SecWeatherboard;
                                    break;
                                }
                        }

                        if (vcolDic == null)
                        {
                            return null;
                        }
                        short vshoVale;
                        SortingKeys.Key ojbKey = new SortingKeys.Key(vobjKey.Info.ID, vobjKey.Kind, vobjKey.No);
                        if (vcolDic.TryGetValue(ojbKey, out vshoVale) == false)
                        {
                            return null;
                        }
                        return vshoVale;
                    default:
                        return null;
                }
            }


            public string Conv_MatKindName(int vintMatKind)
            {
                // The int is narrowed to byte before the enum cast, the reverse of how the
                // material worker stores MatKind as (int)(byte)Kind. An int above 255 keeps only
                // its low 8 bits in the default unchecked context: 257 becomes 1.
                zLNSFDLiner.Enums.MaterialKind vMatKind = (zLNSFDLiner.Enums.MaterialKind)((byte)vintMatKind);
                // The text comes from zLNSFDLiner.Get_KeyWord for the enum value.
                return zLNSFDLiner.Get_KeyWord(vMatKind);
            }

            #region "IDisposable Support"
            /// <summary>
            /// Calls Dispose on the int, double and string collections, which clears their tables
            /// and sets them to null; Sorting, Get_ValueList and Get_Value_ calls must not be made
            /// on those collections afterwards.
            /// </summary>
            public void Dispose()
            {
                //明示的にディスポーサブルオブジェクトのDispose呼ぶ。
                this.mobjSorting_Integer.Dispose();
                this.mobjSorting_Double.Dispose();
                this.mobjSorting_String.Dispose();
            }
            #endregion

            /// <summary>
            /// T型のソートクラスです。
            /// </summary>
            /// <typeparam name="T"></typeparam>
            /// <remarks></remarks>
            private class mclsTCollection<T> : System.IDisposable
            {

                //基本情報
                private SteelMaster mobj_zLNBzMst;
                /// <summary>
                /// mclsTCollection&lt;T&gt; holds the per-category results for one value type.
                /// zLNSFDLiner supplies the model elements, SteelMaster the Parts, Base and Joint
                /// master records, and MasterDataStore the names and records of secondary members;
                /// the worker methods read from all three.
                /// </summary>
                private MasterDataStore mobj_zLNBzMst2;
                private zLNSFDLiner mobj_zLNSFDLiner;

                //作業情報
                private zLNSFDLiner_Sorting.Enums.SortingKind menmSortingKind;
                /// <summary>
                /// Name caches filled lazily by the worker methods, so that each master lookup runs
                /// once per key. They are not cleared between Sorting calls, so names stay cached
                /// for the object's lifetime. The worker tasks run at the same time and share the
                /// Mst2 and Parts caches, so those are concurrent dictionaries.
                /// </summary>
                private Dictionary<SortingKeys.MstKey, string> mcolMst_Table;
                private System.Collections.Concurrent.ConcurrentDictionary<SortingKeys.Mst2Key, string> mcolMst2_Table;
                private System.Collections.Concurrent.ConcurrentDictionary<SortingKeys.MstKey, string> mcolParts_Table;

                //順序別検索用のキー群
                public List<T> ValueList; //値一覧
                //番号(種別番号)
                public Dictionary<SortingKeys.Key, T> Sorting_Material;
                /// <summary>
                /// One table per element category. Each is written by exactly one worker task
                /// during Sorting, so plain Dictionary is not written from two threads at once.
                /// Keys follow the layout on SortingKeys.Key; values are the criterion values
                /// unboxed to T.
                /// </summary>
                public Dictionary<SortingKeys.Key, T> Sorting_MaterialEdge;
                public Dictionary<SortingKeys.Key, T> Sorting_PairFiller;
                public Dictionary<SortingKeys.Key, T> Sorting_RipSupport;
                public Dictionary<SortingKeys.Key, T> Sorting_Core;
                public Dictionary<SortingKeys.Key, T> Sorting_RibStiffener;
                public Dictionary<SortingKeys.Key, T> Sorting_AnchorBase;
                public Dictionary<SortingKeys.Key, T> Sorting_JointI;
                public Dictionary<SortingKeys.Key, T> Sorting_JointT;
                public Dictionary<SortingKeys.Key, T> Sorting_JointSup;
                public Dictionary<SortingKeys.Key, T> Sorting_JointLink;
                public Dictionary<SortingKeys.Key, T> Sorting_JointCombo;
                public Dictionary<SortingKeys.Key, T> Sorting_Bolt;
                public Dictionary<SortingKeys.Key, T> Sorting_SecKanzashi;
                public Dictionary<SortingKeys.Key, T> Sorting_SecSleeve;
                public Dictionary<SortingKeys.Key, T> Sorting_SecSleevePLCombo;
                public Dictionary<SortingKeys.Key, T> Sorting_SecDeckPlate;
                public Dictionary<SortingKeys.Key, T> Sorting_SecMaterial;
                public Dictionary<SortingKeys.Key, T> Sorting_SecDeckSubPL;
                public Dictionary<SortingKeys.Key, T> Sorting_SecTempPiece;
                public Dictionary<SortingKeys.Key, T> Sorting_SecStud;
                public Dictionary<SortingKeys.Key, T> Sorting_SecPartsEx;
                public Dictionary<SortingKeys.Key, T> Sorting_SecSRCBand;
                public Dictionary<SortingKeys.Key, T> Sorting_SecWeatherboard;

                /// <summary>
                /// Floor ID to the ID of the nearest earlier non-dummy floor in Get_FloorListZ's
                /// order. Sorting replaces it on every call and fills it only for
                /// Floor_CorrectColumn.
                /// </summary>
                private Dictionary<int, int> mcolFloorTableForColumn;       //Floor.ID, CorrectFloor.ID
                /// <summary>
                /// Floor ID to that floor's UpDown offset. Built only when Sorting runs
                /// FloorUpDown, and the material worker reads it only for that kind.
                /// </summary>
                private Dictionary<int, double> mcolFlooarUpDown;           //Floor.ID, UpDown

                /// <summary>
                /// Stores the three sources and creates every table empty; nothing is read from the
                /// model until Sorting.
                /// </summary>
                public mclsTCollection(SteelMaster vobj_zLNBzMst, MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner)
                {
                    this.mobj_zLNBzMst = vobj_zLNBzMst;
                    this.mobj_zLNBzMst2 = vobj_zLNBzMst2;
                    this.mobj_zLNSFDLiner = vobj_zLNSFDLiner;

                    this.ValueList = new List<T>();
                    this.Sorting_Material = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_MaterialEdge = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_PairFiller = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_RipSupport = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_Core = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_RibStiffener = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_AnchorBase = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_JointI = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_JointT = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_JointSup = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_JointLink = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_JointCombo = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_Bolt = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecKanzashi = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecSleeve = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecSleevePLCombo = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecDeckPlate = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecMaterial = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecDeckSubPL = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecTempPiece = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecStud = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecPartsEx = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecSRCBand = new Dictionary<SortingKeys.Key, T>();
                    this.Sorting_SecWeatherboard = new Dictionary<SortingKeys.Key, T>();



                    this.mcolMst_Table = new Dictionary<SortingKeys.MstKey, string>();
                    this.mcolMst2_Table = new System.Collections.Concurrent.ConcurrentDictionary<SortingKeys.Mst2Key, string>();
                    this.mcolParts_Table = new System.Collections.Concurrent.ConcurrentDictionary<SortingKeys.MstKey, string>();

                    return;

                }

                /// <summary>
                /// ソーティングします。
                /// </summary>
                /// <param name="venmKind">ソートの種類</param>
                /// <param name="vcolChkValue"></param>
                /// <remarks></remarks>
                public void Sorting(zLNSFDLiner_Sorting.Enums.SortingKind venmKind, List<T> vcolChkValue)
                {
                    //まずは、柱の階対応テーブルを作成する
                    this.mcolFloorTableForColumn = new Dictionary<int, int>();
                    // For Floor_CorrectColumn, columns and posts are labeled with a mapped floor
                    // instead of their own, so the mapping is built before the workers start.
                    if (venmKind == zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn)
                    {
                        List<int> TargetList;
                        // TargetList is the floor ID list in the order Get_FloorListZ gives it;
                        // the loops below depend on that order.
                        this.mobj_zLNSFDLiner.Get_FloorListZ(out TargetList);

                        //下の階から処理
                        for (int i = TargetList.Count - 1; i >= 0; i += -1)
                        {
                            // For the floor at index i, scans j = i-1 down to 0 and keeps the
                            // first floor that Get_Floor finds and that is not Dummy. Example:
                            // list [10, 20, 30] with floor 20 Dummy maps 30 to 10 and 20 to 10;
                            // index 0 has no earlier floor and gets no entry, so its columns keep
                            // their own floor.
                            for (int j = i - 1; j >= 0; j += -1)
                            {
                                zLNSFDLiner.Types.Floor vobjFloor;
                                if (this.mobj_zLNSFDLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, TargetList[j], out vobjFloor) && vobjFloor.Type != zLNSFDLiner.Enums.FloorType.Dummy)
                                {
                                    // Add throws on a repeated key, so TargetList must not repeat
                                    // a floor ID.
                                    this.mcolFloorTableForColumn.Add(TargetList[i], TargetList[j]);
                                    break;
                                }
                            }
                        }
                    }
                    else if (venmKind == zLNSFDLiner_Sorting.Enums.SortingKind.FloorUpDown)
                    {

                        //まずは、UpDown環境を作る
                        this.mcolFlooarUpDown = new Dictionary<int, double>();

                        //階を走査
                        List<int> TargetList;
                        // Collects every floor's UpDown so the material worker can add a floor
                        // offset without calling Get_Floor per material.
                        this.mobj_zLNSFDLiner.Get_FloorListZ(out TargetList);
                        for (int i = 0; i < TargetList.Count; i++)
                        {
                            zLNSFDLiner.Types.Floor objFloor;
                            if (this.mobj_zLNSFDLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, TargetList[i], out objFloor))
                            {
                                // Only floors Get_Floor finds are added; Add throws on a repeated
                                // floor ID.
                                this.mcolFlooarUpDown.Add(objFloor.ID, objFloor.UpDown);
                            }
                        }
                    }

                    // The workers read this field rather than a parameter, so it must be set
                    // before the tasks below start.
                    this.menmSortingKind = venmKind;

                    //一旦、消す
                    this.ValueList.Clear();
                    // Drops the previous call's results. The name caches are not cleared, so names
                    // fetched earlier are reused.
                    this.Sorting_Material.Clear();
                    this.Sorting_MaterialEdge.Clear();
                    this.Sorting_PairFiller.Clear();
                    this.Sorting_RipSupport.Clear();
                    this.Sorting_Core.Clear();
                    this.Sorting_RibStiffener.Clear();
                    this.Sorting_AnchorBase.Clear();
                    this.Sorting_JointI.Clear();
                    this.Sorting_JointT.Clear();
                    this.Sorting_JointSup.Clear();
                    this.Sorting_JointLink.Clear();
                    this.Sorting_JointCombo.Clear();
                    this.Sorting_Bolt.Clear();
                    this.Sorting_SecKanzashi.Clear();
                    this.Sorting_SecSleeve.Clear();
                    this.Sorting_SecSleevePLCombo.Clear();
                    this.Sorting_SecDeckPlate.Clear();
                    this.Sorting_SecMaterial.Clear();
                    this.Sorting_SecDeckSubPL.Clear();
                    this.Sorting_SecTempPiece.Clear();
                    this.Sorting_SecStud.Clear();
                    this.Sorting_SecPartsEx.Clear();
                    this.Sorting_SecSRCBand.Clear();
                    this.Sorting_SecWeatherboard.Clear();

                    #region "並列処理"
                    // One task per category, started together. They share the three sources,
                    // menmSortingKind, the two floor tables and the two concurrent name caches;
                    // each writes only its own table.
                    List<Task> vcolTask = new List<Task>();
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_Material));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_MaterialEdge));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_PairFiller));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_RipSupport));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_Core));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_RibStiffener));

                    vcolTask.Add(Task.Factory.StartNew(msubSorting_AnchorBase));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_JointI));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_JointT));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_JointSup));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_JointLink));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_JointCombo));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_Bolt));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecKanzashi));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecSleeve));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecSleevePLCombo));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecDeckPlate));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecMaterial));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecDeckSubPL));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecTempPiece));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecStud));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecPartsEx));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecSRCBand));
                    vcolTask.Add(Task.Factory.StartNew(msubSorting_SecWeatherboard));

                    // Waits in list order. Wait rethrows a worker's exception wrapped in
                    // AggregateException, so ValueList is built only after the tasks waited on
                    // have completed without error.
                    for (int i = 0; i < vcolTask.Count; i++)
                    {
                        vcolTask[i].Wait();
                        vcolTask[i].Dispose();
                    }
                    #endregion

                    //重複しないように、HashSetで管理する。

                    HashSet<T> vcolHas = new HashSet<T>();
                    //除外する値を全て追加
                    for (int i = 0; i < vcolChkValue.Count; i++)
                    {
                        // Seeding the set with the excluded values makes msubAdd_ValueList treat
                        // them as already listed. Example: for Standard the set starts as {0}, so
                        // no 0 reaches ValueList.
                        vcolHas.Add(vcolChkValue[i]);
                    }


                    //ソート　値一覧作成
                    this.msubAdd_ValueList(this.Sorting_Material, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_MaterialEdge, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_PairFiller, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_RipSupport, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_Core, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_RibStiffener, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_AnchorBase, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_JointI, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_JointT, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_JointSup, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_JointLink, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_JointCombo, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_Bolt, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecKanzashi, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecSleeve, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecSleevePLCombo, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecDeckPlate, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecMaterial, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecDeckSubPL, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecTempPiece, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecStud, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecPartsEx, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecSRCBand, ref vcolHas);
                    this.msubAdd_ValueList(this.Sorting_SecWeatherboard, ref vcolHas);

                    //ソート
                    this.ValueList.Sort();
                }

                /// <summary>
                /// 値の一覧を登録する
                /// </summary>
                /// <param name="vcolSorting"></param>
                /// <param name="rcolCheck"></param>
                /// <remarks></remarks>
                private void msubAdd_ValueList(Dictionary<SortingKeys.Key, T> vcolSorting, ref HashSet<T> rcolCheck)
                {

                    // Adds each value not yet in the set and records it there, so a value shared
                    // by many entries or categories is listed once.
                    foreach (KeyValuePair<SortingKeys.Key, T> vobjData in vcolSorting)
                    {
                        if (rcolCheck.Contains(vobjData.Value) == false)
                        {
                            this.ValueList.Add(vobjData.Value);
                            rcolCheck.Add(vobjData.Value);
                        }
                    }
                }

                /// <summary>
                /// Records one value per material part under key (ID, part index, -1) and one per
                /// plate of that part under (ID, part index, plate index). A continue inside the
                /// kind switch skips the part together with all its plates.
                /// </summary>
                private void msubSorting_Material()
                {
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Shape objShape = default(SteelFrame.zSFComMaterial.CommonMaterialTypes.Shape);
                    SteelFrame.zSFComMaterial.CommonMaterialTypes.Shape objShape2 = default(SteelFrame.zSFComMaterial.CommonMaterialTypes.Shape);

                    // Materials are read by index from 0 to Count_Material - 1; an index
                    // Get_Material does not resolve is skipped.
                    for (int vint_matIndex = 0; vint_matIndex < this.mobj_zLNSFDLiner.Count_Material; vint_matIndex++)
                    {
                        var vobjMat = default(zLNSFDLiner.Types.Material);
                        if (this.mobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, vint_matIndex, out vobjMat))
                        {
                            // Declared once per material and reused across its parts; a branch
                            // that neither assigns it nor continues leaves default(T), which is
                            // then stored.
                            T vobjvalue = default(T);

                            for (int PIndex = 0; PIndex <= vobjMat.Parts.Count - 1; PIndex++)
                            {
                                zLNSFDLiner.Types.MaterialParts vobjParts = vobjMat.Parts[PIndex];

                                SteelFrame.BarModel.BarTypes.Material vobjBzMat = default(SteelFrame.BarModel.BarTypes.Material);
                                zLNSFDLiner.Types.MaterialInpGirder vobjInpGird = default(zLNSFDLiner.Types.MaterialInpGirder);           //入力データ(用途：梁or母屋)
                                zLNSFDLiner.Types.MaterialInpElvodor_BeamRoof vobjInpElvodor = default(zLNSFDLiner.Types.MaterialInpElvodor_BeamRoof); //入力データ(用途：BeamRoof)

                                // Chooses the part's value by menmSortingKind. Each branch boxes a
                                // value whose runtime type must equal T, or the unboxing cast
                                // throws; Sorting's routing guarantees the match.
                                switch (this.menmSortingKind)
                                {
                                    // Joint criteria do not apply to materials: no entry is stored
                                    // for their parts or plates.
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                        continue;
                                    // Standard takes StdF from the part's bar material; a part
                                    // whose BzMatID does not resolve is skipped with its plates.
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:       //ユーザー管理番号 integer
                                        if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                        {
                                            continue;
                                        }
                                        vobjvalue = (T)(object)vobjBzMat.StdF;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:        //鋼材名称 string
                                        // The material's name, the same for every part and plate
                                        // of the material.
                                        vobjvalue = (T)(object)vobjMat.MatName;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:     //梁UP/DOWN double
                                        // Girder and Beam read UpDownValue from MaterialInpGirder,
                                        // Elvodor_BeamRoof from its own input type, and other
                                        // materials are skipped. InpData must be of the type
                                        // InpType names, or the cast throws.
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                vobjInpGird = (zLNSFDLiner.Types.MaterialInpGirder)(vobjMat.InpData);
                                                vobjvalue = (T)(object)vobjInpGird.UpDownValue;
                                                break;
                                            case zLNSFDLiner.Enums.InpType.Elvodor_BeamRoof:      //NSエコビームルーフ
                                                vobjInpElvodor = (zLNSFDLiner.Types.MaterialInpElvodor_BeamRoof)(vobjMat.InpData);
                                                vobjvalue = (T)(object)vobjInpElvodor.UpDownValue;
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                        // The material's floor ID, boxed as int.
                                        vobjvalue = (T)(object)vobjMat.Attribute.FloorID;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                        vobjvalue = (T)(object)vobjMat.Attribute.Stanza;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                        // The enum goes through byte to int so the boxed value is
                                        // an int that the int collection can unbox;
                                        // Conv_MatKindName turns it back into an enum value.
                                        vobjvalue = (T)(object)(int)(byte)vobjMat.Kind;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚 double
                                        // Only PL-shaped bar materials give a thickness, read from
                                        // WH; other parts are skipped together with their plates,
                                        // so their plates get no thickness either.
                                        if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false
                                            || vobjBzMat.Shape != SteelFrame.BarModel.BarEnums.Shape.PL)
                                        {
                                            continue;
                                        }
                                        vobjvalue = (T)(object)vobjBzMat.WH;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.FrameHeight:               // 梁サイズ「H」H   double
                                        // FrameHeight, FH_Shape, WebHeight and WH_Shape compute a
                                        // value only for Girder and Beam. Other materials fall to
                                        // the default branch and are stored with default(T), which
                                        // Sorting seeds out of the list.
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                                {
                                                    continue;
                                                }
                                                vobjvalue = (T)(object)vobjBzMat.FH;
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.FH_Shape:         // 梁サイズ「H」H   string
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                                {
                                                    continue;
                                                }
                                                // Fills objShape, declared once outside the loop and
                                                // overwritten on each use, with the common shape
                                                // description, then passes its Name and FH as text
                                                // to Prefix to form the label.
                                                SteelFrame.zSFComMaterial.Get.Shape(vobjBzMat.Shape, ref objShape);
                                                string vstrName = Geometry.zDLCtrl.Prefix(objShape.Name, Geometry.CommonUtil.xToString(vobjBzMat.FH));
                                                vobjvalue = (T)(object)vstrName;
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.WebHeight:               // 梁サイズ「H」W   double
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                                {
                                                    continue;
                                                }
                                                vobjvalue = (T)(object)vobjBzMat.WH;
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.WH_Shape:         // 梁サイズ「H」W   string
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                                {
                                                    continue;
                                                }
                                                // objShape2 plays the same role for the web height,
                                                // combined with WH.
                                                SteelFrame.zSFComMaterial.Get.Shape(vobjBzMat.Shape, ref objShape2);
                                                string vstrName = Geometry.zDLCtrl.Prefix(objShape2.Name, Geometry.CommonUtil.xToString(vobjBzMat.WH));
                                                vobjvalue = (T)(object)vstrName;
                                                break;
                                            default:
                                                break;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.CrossSection:     //断面寸法
                                        if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                        {
                                            continue;
                                        }
                                        // The bar material's Size, stored for every material whose
                                        // BzMatID resolves, girders or not.
                                        vobjvalue = (T)(object)vobjBzMat.Size;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                        // Starts from the material's own floor; columns and posts
                                        // move to the mapped floor when mcolFloorTableForColumn
                                        // has one. Example: a column on floor 30 with mapping 30
                                        // to 10 is stored as 10, while a girder on floor 30 stays
                                        // 30.
                                        int vintFloorID = vobjMat.Attribute.FloorID;
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Column:
                                            case zLNSFDLiner.Enums.InpType.Post:
                                                int vintNextFloorID;
                                                if (this.mcolFloorTableForColumn.TryGetValue(vintFloorID, out vintNextFloorID))
                                                {
                                                    vintFloorID = vintNextFloorID;
                                                }
                                                break;
                                        }
                                        vobjvalue = (T)(object)vintFloorID;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:      // 高さ
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                // Height is the larger Z of the base line's two end
                                                // points; for a line kind other than Straight or
                                                // Arch it stays 0. Example: Ps.Z 3000 and Pe.Z 3200
                                                // give 3200. BaseLine must be of the type LineKind
                                                // names, or the cast throws.
                                                double vdblHeight = 0d;
                                                if (vobjMat.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                                                {
                                                    Geometry.zDL_3DLine vobjLine = (Geometry.zDL_3DLine)vobjMat.BaseLine;
                                                    vdblHeight = Math.Max(vobjLine.Ps.Z, vobjLine.Pe.Z);
                                                }
                                                else if (vobjMat.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                                                {
                                                    Geometry.Arc3D vobjArk = (Geometry.Arc3D)vobjMat.BaseLine;
                                                    vdblHeight = Math.Max(vobjArk.Ps.Z, vobjArk.Pe.Z);
                                                }
                                                // Round with 3 digits is applied before boxing. The
                                                // anchor-base and secondary-material heights under
                                                // the same kinds use the same call, so their values
                                                // line up in one list.
                                                vdblHeight = Geometry.CommonUtil.Round(vdblHeight, 3);
                                                vobjvalue = (T)(object)vdblHeight;
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:      // 高さ
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                double vdblHeight = 0d;
                                                if (vobjMat.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                                                {
                                                    Geometry.zDL_3DLine vobjLine = (Geometry.zDL_3DLine)vobjMat.BaseLine;
                                                    vdblHeight = Math.Max(vobjLine.Ps.Z, vobjLine.Pe.Z);
                                                }
                                                else if (vobjMat.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                                                {
                                                    Geometry.Arc3D vobjArk = (Geometry.Arc3D)vobjMat.BaseLine;
                                                    vdblHeight = Math.Max(vobjArk.Ps.Z, vobjArk.Pe.Z);
                                                }
                                                vdblHeight = Geometry.CommonUtil.Round(vdblHeight, 3);
                                                // The rounded height becomes text through xToString
                                                // and is combined with a resource label through
                                                // Prefix, giving a string entry.
                                                string vstrHeight = Geometry.zDLCtrl.Prefix(zR4Language.Res.梁_ID198, Geometry.CommonUtil.xToString(vdblHeight));
                                                vobjvalue = (T)(object)vstrHeight;
                                                break;
                                            default:
                                                continue;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.FloorUpDown:      //階.高さ (梁・母屋・BeamRoof)
                                        switch (vobjMat.InpType)
                                        {
                                            case zLNSFDLiner.Enums.InpType.Girder:      //梁
                                            case zLNSFDLiner.Enums.InpType.Beam:                //母屋
                                                vobjInpGird = (zLNSFDLiner.Types.MaterialInpGirder)vobjMat.InpData;
                                                // With UpDown Steel the stored offset is used as is;
                                                // otherwise the offset of the Floor.UpID floor is
                                                // added. Example: UpDownValue -50 on a floor whose
                                                // UpDown is 100 gives 50.
                                                if (vobjInpGird.UpDown == zLNSFDLiner.Enums.InpUpDown.Steel)
                                                {
                                                    vobjvalue = (T)(object)vobjInpGird.UpDownValue;
                                                }
                                                else
                                                {
                                                    double vdblFloorUpDown = 0d;
                                                    // When the floor is not in the table, TryGetValue
                                                    // sets the out value to 0, so the material's own
                                                    // offset is stored.
                                                    this.mcolFlooarUpDown.TryGetValue(vobjMat.Floor.UpID, out vdblFloorUpDown);
                                                    vobjvalue = (T)(object)(vobjInpGird.UpDownValue + vdblFloorUpDown);
                                                }
                                                break;
                                            case zLNSFDLiner.Enums.InpType.Elvodor_BeamRoof:      //NSエコビームルーフ
                                                vobjInpElvodor = (zLNSFDLiner.Types.MaterialInpElvodor_BeamRoof)vobjMat.InpData;
                                                vobjvalue = (T)(object)vobjInpElvodor.UpDownValue;
                                                break;
                                            default:    //柱・小梁・間柱・ブレース
                                                continue;
                                        }
                                        break;
                                    default:
                                        break;
                                }
                                // Add throws if a key repeats, so material IDs must be unique
                                // within the model.
                                this.Sorting_Material.Add(new SortingKeys.Key(vobjMat.ID, PIndex, -1), vobjvalue);

                                //部材の系鋼材情報を作る
                                for (int i = 0; i < vobjParts.Plate.Count; i++)
                                {
                                    // Plates copy the part's value except under Standard, which
                                    // uses the plate's own Standard, and PLThick, which uses its
                                    // Thick.
                                    zLNSFDLiner.Types.Plate vobjPlate = vobjParts.Plate[i];
                                    T vobjSubvalue = default(T);
                                    switch (this.menmSortingKind)
                                    {
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                            continue;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                            // The plate's own standard, independent of the part's
                                            // bar material.
                                            vobjSubvalue = (T)(object)vobjPlate.Standard;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:
                                            vobjSubvalue = (T)vobjvalue;
                                            break;

                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                            vobjSubvalue = (T)vobjvalue;
                                            break;

                                        case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        // Thickness comes from the plate; this runs only for parts
                                        // that passed the PL check above, since other parts were
                                        // skipped with their plates.
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                                            //PL厚(PLのみ) double
                                            vobjSubvalue = (T)(object)vobjPlate.Thick;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.FrameHeight: // 梁サイズ「H」H   double
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.FH_Shape: // 梁サイズ「H」H   string
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.WebHeight: //梁サイズ「H」W   double
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.WH_Shape: //梁サイズ「H」W   string
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.CrossSection:     //断面寸法
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:     //階(部材の階応じて)
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        case zLNSFDLiner_Sorting.Enums.SortingKind.FloorUpDown:      //階.高さ (梁・母屋・BeamRoof)
                                            vobjSubvalue = (T)vobjvalue;
                                            break;
                                        default:
                                            break;
                                    }
                                    // Key (material ID, part index, plate index) keeps plates of
                                    // different parts apart.
                                    this.Sorting_Material.Add(new SortingKeys.Key(vobjMat.ID, PIndex, i), vobjSubvalue);
                                }
                            }
                        }
                    }
                }

                /// <summary>
                /// Material edges contribute through msubSorting_JointBase. MatName resolves the
                /// Parts master name once per master ID through the shared cache; the other listed
                /// kinds pass an empty name and let msubSorting_JointBase read values from the edge
                /// itself.
                /// </summary>
                private void msubSorting_MaterialEdge()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_MaterialEdge; vintIndex++)
                    {
                        zLNSFDLiner.Types.MaterialEdge vobjData;//MaterialEdgeクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                // Edges have no girder offset.
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    string vstrValue = "";
                                    SortingKeys.MstKey vobjMata = new SortingKeys.MstKey(SteelMaster.Enums.MstKind.Parts, vobjData.MstID);
                                    // Reads the cache first and calls GetData_Parts only on a
                                    // miss; an edge whose master is not found is skipped.
                                    if (this.mcolParts_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        SteelMaster.Models.Parts vobjBase;
                                        if (this.mobj_zLNBzMst.GetData_Parts(vobjData.MstID, out vobjBase) == false)
                                        {
                                            continue;
                                        }
                                        vstrValue = vobjBase.Name;
                                        // Two workers can miss the same key at once; TryAdd keeps
                                        // the first value and ignores the second, and both were
                                        // looked up from the same master ID.
                                        this.mcolParts_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    // The name is written for every material and plate entry of
                                    // the edge.
                                    this.msubSorting_JointBase(ref this.Sorting_MaterialEdge, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    // msubSorting_JointBase has no MatKind branch, so under that
                                    // kind an edge adds no entry.
                                    this.msubSorting_JointBase(ref this.Sorting_MaterialEdge, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                }
                /// <summary>
                /// Same flow as the edge worker, for pair fillers; MatName uses the Parts master
                /// through the same cache.
                /// </summary>
                private void msubSorting_PairFiller()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_PairFiller; vintIndex++)
                    {
                        zLNSFDLiner.Types.PairFiller vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    string vstrValue = "";
                                    SortingKeys.MstKey vobjMata = new SortingKeys.MstKey(SteelMaster.Enums.MstKind.Parts, vobjData.MstID);
                                    if (this.mcolParts_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        SteelMaster.Models.Parts vobjBase;
                                        if (this.mobj_zLNBzMst.GetData_Parts(vobjData.MstID, out vobjBase) == false)
                                        {
                                            continue;
                                        }
                                        vstrValue = vobjBase.Name;
                                        this.mcolParts_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_PairFiller, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:     //階(部材の階応じて)
                                    this.msubSorting_JointBase(ref this.Sorting_PairFiller, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                }
                /// <summary>
                /// Same flow as the edge worker, for rip supports.
                /// </summary>
                private void msubSorting_RipSupport()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_RipSupport; vintIndex++)
                    {
                        zLNSFDLiner.Types.RipSupport vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_RipSupport(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    string vstrValue = "";
                                    SortingKeys.MstKey vobjMata = new SortingKeys.MstKey(SteelMaster.Enums.MstKind.Parts, vobjData.MstID);
                                    if (this.mcolParts_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        SteelMaster.Models.Parts vobjBase;
                                        if (this.mobj_zLNBzMst.GetData_Parts(vobjData.MstID, out vobjBase) == false)
                                        {
                                            continue;
                                        }
                                        vstrValue = vobjBase.Name;
                                        this.mcolParts_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_RipSupport, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_RipSupport, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                }

                /// <summary>
                /// Every core goes to msubSorting_JointBase whatever the kind; only the int
                /// argument depends on it, and it is set only for Core.
                /// </summary>
                private void msubSorting_Core()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_Core; vintIndex++)
                    {
                        zLNSFDLiner.Types.Core vobjData;//Coreクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            string vstrMatName = "";
                            int vintCoreID = 0;

                            if (this.menmSortingKind == zLNSFDLiner_Sorting.Enums.SortingKind.Core)
                            {
                                // Example: ShapeID 3 stores 30 for every material and plate entry
                                // of the core. A ShapeID of 0 gives 0, which Sorting seeds out of
                                // the list.
                                vintCoreID = vobjData.ShapeID * 10;
                            }

                            // With an empty name, MatName adds nothing for cores; Standard, Floor
                            // and other attribute kinds read the core's own material and plate
                            // data.
                            this.msubSorting_JointBase(ref this.Sorting_Core, vobjData, vstrMatName, vintCoreID, 0d);
                        }
                    }

                    return;
                }

                /// <summary>
                /// Rib stiffeners carry no name or extra value, so each one is passed with "" and
                /// 0: MatName, JointName and JointKind add nothing, and Core stores 0.
                /// </summary>
                private void msubSorting_RibStiffener()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_RibStiffener; vintIndex++)
                    {
                        zLNSFDLiner.Types.RibStiffener vobjData;//RibStiffenerクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_RibStiffener(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            this.msubSorting_JointBase(ref this.Sorting_RibStiffener, vobjData, "", 0, 0d);
                        }
                    }

                    return;
                }

                /// <summary>
                /// Anchor bases: MatName uses the SteelMaster Base record's name, and the two
                /// height kinds apply only to bases whose ConSub material is a column or post.
                /// </summary>
                private void msubSorting_AnchorBase()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_AnchorBase; vintIndex++)
                    {
                        zLNSFDLiner.Types.AnchorBase vobjData;//Anchorクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                    SteelMaster.Models.Base vobjBase;
                                    this.mobj_zLNBzMst.GetData_Base(vobjData.MstID, out vobjBase);
                                    this.msubSorting_JointBase(ref this.Sorting_AnchorBase, vobjData, vobjBase.Name, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_AnchorBase, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:      // ベースPL高さ
                                    zLNSFDLiner.Types.Material vobjMatWK;
                                    // Material_Height skips the base unless ConSub.ID resolves to
                                    // a Column or Post material.
                                    if (this.mobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjData.ConSub.ID, out vobjMatWK))
                                    {
                                        if (vobjMatWK.InpType != zLNSFDLiner.Enums.InpType.Column && vobjMatWK.InpType != zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        continue;
                                    }
                                    // The base plane's Z, rounded with 3 digits like the material
                                    // heights; msubSorting_JointBase writes it to plate entries
                                    // only.
                                    double vdblHeight = vobjData.PlanePos.Z;
                                    vdblHeight = Geometry.CommonUtil.Round(vdblHeight, 3);
                                    this.msubSorting_JointBase(ref this.Sorting_AnchorBase, vobjData, "", 0, vdblHeight);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                                    zLNSFDLiner.Types.Material vobjMatWK2;
                                    if (this.mobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjData.ConSub.ID, out vobjMatWK2))
                                    {
                                        if (vobjMatWK2.InpType == zLNSFDLiner.Enums.InpType.Column || vobjMatWK2.InpType == zLNSFDLiner.Enums.InpType.Post)
                                        {
                                            double vdblHeight2 = vobjData.PlanePos.Z;
                                            vdblHeight2 = Geometry.CommonUtil.Round(vdblHeight2, 3);
                                            // Builds a label from a fixed prefix and the rounded
                                            // height text; it is written to plate entries.
                                            string vstrBasePL = Geometry.zDLCtrl.Prefix("ベースPL", Geometry.CommonUtil.xToString(vdblHeight2));
                                            this.msubSorting_JointBase(ref this.Sorting_AnchorBase, vobjData, vstrBasePL, 0, 0d);

                                        }
                                    }
                                    // Bases on other materials, or with an unresolved ConSub,
                                    // record nothing under Material_Height_Kind.
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }

                    return;
                }

                private void msubSorting_JointI()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_JointI; vintIndex++)
                    {
                        zLNSFDLiner.Types.JointI vobjData;//Jointクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            SteelMaster.Models.Joint vobjJoint;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    this.msubSorting_JointBase(ref this.Sorting_JointI, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    // A joint whose master record is not found adds no JointKind
                                    // entry.
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MstID, out vobjJoint) == false)
                                    {
                                        continue;
                                    }
                                    // The joint kind enum is cast to int; a kind of 0 is dropped
                                    // by msubSorting_JointBase.
                                    this.msubSorting_JointBase(ref this.Sorting_JointI, vobjData, "", (int)(vobjJoint.Kind), 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                    // An unresolved master adds nothing; a found joint with an
                                    // empty name also adds nothing, since msubSorting_JointBase
                                    // skips "".
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MstID, out vobjJoint))
                                    {
                                        this.msubSorting_JointBase(ref this.Sorting_JointI, vobjData, vobjJoint.Name, 0, 0d);
                                    }
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                                    continue;
                                // Floor_CorrectColumn stores each material's and plate's own
                                // floor; the column mapping is applied only in the material
                                // worker.
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    this.msubSorting_JointBase(ref this.Sorting_JointI, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }

                    return;
                }
                private void msubSorting_JointT()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_JointT; vintIndex++)
                    {
                        zLNSFDLiner.Types.JointT vobjData;//Jointクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            SteelMaster.Models.Joint vobjJoint;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    this.msubSorting_JointBase(ref this.Sorting_JointT, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    // Kind from the joint master found by MasterId; unresolved
                                    // joints are skipped.
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint) == false)
                                    {
                                        continue;
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_JointT, vobjData, "", (int)(vobjJoint.Kind), 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint))
                                    {
                                        this.msubSorting_JointBase(ref this.Sorting_JointT, vobjData, vobjJoint.Name, 0, 0d);
                                    }
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    this.msubSorting_JointBase(ref this.Sorting_JointT, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }
                private void msubSorting_JointSup()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_JointSup; vintIndex++)
                    {
                        zLNSFDLiner.Types.JointSup vobjData;//Jointクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            SteelMaster.Models.Joint vobjJoint;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    this.msubSorting_JointBase(ref this.Sorting_JointSup, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint) == false)
                                    {
                                        continue;
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_JointSup, vobjData, "", (int)(vobjJoint.Kind), 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint))
                                    {
                                        this.msubSorting_JointBase(ref this.Sorting_JointSup, vobjData, vobjJoint.Name, 0, 0d);
                                    }
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    this.msubSorting_JointBase(ref this.Sorting_JointSup, vobjData, "", 0, 0d);
                                    break;

                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }
                private void msubSorting_JointLink()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_JointLink; vintIndex++)
                    {
                        zLNSFDLiner.Types.JointLink vobjData;//Jointクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            SteelMaster.Models.Joint vobjJoint;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    this.msubSorting_JointBase(ref this.Sorting_JointLink, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint) == false)
                                    {
                                        continue;
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_JointLink, vobjData, "", (int)(vobjJoint.Kind), 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint))
                                    {
                                        this.msubSorting_JointBase(ref this.Sorting_JointLink, vobjData, vobjJoint.Name, 0, 0d);
                                    }
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    this.msubSorting_JointBase(ref this.Sorting_JointLink, vobjData, "", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }
                private void msubSorting_JointCombo()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_JointCombo; vintIndex++)
                    {
                        zLNSFDLiner.Types.JointCombo vobjData;//Jointクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            SteelMaster.Models.Joint vobjJoint;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    this.msubSorting_JointBase(ref this.Sorting_JointCombo, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint) == false)
                                    {
                                        continue;
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_JointCombo, vobjData, "", (int)(vobjJoint.Kind), 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                                    if (this.mobj_zLNBzMst.GetData_Joint(vobjData.MasterId, out vobjJoint))
                                    {
                                        this.msubSorting_JointBase(ref this.Sorting_JointCombo, vobjData, vobjJoint.Name, 0, 0d);
                                    }
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    this.msubSorting_JointBase(ref this.Sorting_JointCombo, vobjData, "", 0, 0d);
                                    break;


                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Bolts store one value per bolt under key (ID, -1, -1); kinds not listed in the
                /// switch skip the bolt.
                /// </summary>
                private void msubSorting_Bolt()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_Bolt; vintIndex++)
                    {
                        zLNSFDLiner.Types.Bolt vobjData;//Boltクラス
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            var vobjValue = default(T);
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                    int vintStd = 0;
                                    // Anchor bolts carry their own Std; other bolts take
                                    // ComMatStdID from the common bolt kind found by Kind.
                                    if (vobjData.Type == zLNSFDLiner.Enums.BoltType.Anchor)
                                    {
                                        vintStd = vobjData.Std;
                                    }
                                    else
                                    {
                                        SteelFrame.zSFComBolt.typ.Kind vobjBoltBase;
                                        SteelFrame.zSFComBolt.Get.KindByID(vobjData.Kind, out vobjBoltBase);

                                        vintStd = vobjBoltBase.ComMatStdID;
                                    }

                                    // A standard of 0 skips the bolt, so no 0 entry is stored for
                                    // it.
                                    if (vintStd == 0)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vintStd;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                    SteelFrame.zSFComBolt.typ.Kind vobjBase;
                                    // The name of the common bolt kind found by the bolt's Kind.
                                    SteelFrame.zSFComBolt.Get.KindByID(vobjData.Kind, out vobjBase);
                                    vobjValue = (T)(object)vobjBase.Name;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                    vobjValue = (T)(object)vobjData.Attribute.Stanza;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.BoltSize:           //ボルトサイズ
                                    // Dia is the BoltSize value; a 0 diameter is stored but left
                                    // out of the list and hidden by Get_Value_Dbl.
                                    vobjValue = (T)(object)vobjData.Dia;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                default:
                                    continue;
                            }
                            // Add throws on a repeated bolt ID.
                            this.Sorting_Bolt.Add(new SortingKeys.Key(vobjData.ID, -1, -1), vobjValue);
                        }
                    }
                    return;
                }

                /// <summary>
                /// Kanzashi worker. MatName resolves through MasterDataStore.GetName with the
                /// Kanzashi kind, cached in the shared concurrent table; SecMaterial stores a fixed
                /// label for every entry; SecMat_Height uses the core point's Z.
                /// </summary>
                private void msubSorting_SecKanzashi()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecKanzashi; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecKanzashi vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecKanzashi(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            string vstrValue;
                            SortingKeys.Mst2Key vobjMata;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.Kanzashi, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        vstrValue = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        // GetName's result is cached as returned, so later items
                                        // with the same master ID skip the master lookup.
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecKanzashi, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_SecKanzashi, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    // The same fixed label for every material and plate entry of
                                    // every kanzashi.
                                    this.msubSorting_JointBase(ref this.Sorting_SecKanzashi, vobjData, "カンザシ", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:            //高さ
                                    // The core point's Z, not rounded, written to every entry of
                                    // the item.
                                    double vdblHeght = vobjData.Coord.Core.Z;
                                    this.msubSorting_JointBase(ref this.Sorting_SecKanzashi, vobjData, "", 0, vdblHeght);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Sleeve worker: MatName uses the Sleeve master kind through the shared cache, and
                /// SecMaterial stores a fixed label.
                /// </summary>
                private void msubSorting_SecSleeve()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecSleeve; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecSleeve vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            string vstrValue;
                            SortingKeys.Mst2Key vobjMata;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.Sleeve, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        vstrValue = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecSleeve, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_SecSleeve, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                    // PLThick is recorded only for sleeves of kind Sleeve; other
                                    // sleeve kinds are skipped.
                                    if (vobjData.Kind != zLNSFDLiner.Enums.SecSleeveKind.Sleeve)
                                    {
                                        continue;
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecSleeve, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    this.msubSorting_JointBase(ref this.Sorting_SecSleeve, vobjData, "スリーブ", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:            //高さ
                                    // Height is the higher end of the sleeve's core line, not
                                    // rounded. Example: ends at Z 2800 and 3100 give 3100.
                                    double vdblHeght = System.Math.Max(vobjData.CoreLine.Ps.Z, vobjData.CoreLine.Pe.Z);
                                    this.msubSorting_JointBase(ref this.Sorting_SecSleeve, vobjData, "", 0, vdblHeght);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Every combo is passed on for every kind but the member heights, which it has
                /// none of. The label and height are set only for SecMaterial and SecMat_Height,
                /// and JointBase ignores the rest or reads from the item.
                /// </summary>
                private void msubSorting_SecSleevePLCombo()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecSleevePLCombo; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecSleevePLCombo vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecSleevePLCombo(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            string vstrValue = "";
                            // Starts at double.MinValue so any sleeve height replaces it; if no
                            // member sleeve is found by ID it stays MinValue and is stored as such
                            // under SecMat_Height.
                            double vdblHeight = double.MinValue;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    vstrValue = "スリーブ補強版一体化";
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                                    // Combos get no material-height entry.
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:            //高さ
                                    // Takes the highest end Z over the member sleeves listed in
                                    // DataInfo, looked up by SecSleeveID. Example: members
                                    // reaching 2800 and 3100 give 3100.
                                    for (int i = 0; i < vobjData.DataInfo.Count; i++)
                                    {
                                        zLNSFDLiner.Types.SecSleeve vobjSecSleeve;
                                        bool vblnIsExistSleeve = this.mobj_zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.ID, vobjData.DataInfo[i].SecSleeveID, out vobjSecSleeve);
                                        if (vblnIsExistSleeve == true)
                                        {
                                            double vdblHeightWK = System.Math.Max(vobjSecSleeve.CoreLine.Ps.Z, vobjSecSleeve.CoreLine.Pe.Z);
                                            if (vdblHeight < vdblHeightWK)
                                            {
                                                vdblHeight = vdblHeightWK;
                                            }
                                        }
                                    }
                                    break;
                            }
                            // Reached for the remaining kinds too, with "" and MinValue;
                            // msubSorting_JointBase uses only the argument its kind needs, so
                            // MatName adds nothing and Core stores 0.
                            this.msubSorting_JointBase(ref this.Sorting_SecSleevePLCombo, vobjData, vstrValue, 0, vdblHeight);
                        }
                    }
                    return;
                }

                /// <summary>
                /// Deck plates store one value each under (ID, -1, -1). A MstID of 0 skips the
                /// plate for Standard, MatName and PLThick.
                /// </summary>
                private void msubSorting_SecDeckPlate()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecDeckPlate; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecDeckPlate vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecDeckPlate(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            var vobjValue = default(T);
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:      //鋼材種別
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                    if (vobjData.MstID == 0)
                                    {
                                        continue;
                                    }
                                    MasterDataStore.Records.DeckSubPL vobjDeckSub;
                                    // Standard goes through the DeckSubPL master to its DeckPL's
                                    // bar material; a miss at either step skips the plate.
                                    if (this.mobj_zLNBzMst2.GetData_DeckSubPL(vobjData.MstID, out vobjDeckSub) == false)
                                    {
                                        continue;
                                    }
                                    SteelFrame.BarModel.BarTypes.Material vobjBzMat;
                                    if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjDeckSub.DeckPL.BzMatID, out vobjBzMat) == false)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vobjBzMat.StdF;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                    if (vobjData.MstID == 0)
                                    {
                                        continue;
                                    }
                                    string vstrMatName;
                                    SortingKeys.Mst2Key vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.DeckSubPL, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrMatName) == false)
                                    {
                                        vstrMatName = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrMatName);
                                    }
                                    vobjValue = (T)(object)vstrMatName;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                    vobjValue = (T)(object)vobjData.Attribute.Stanza;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                                    if (vobjData.MstID == 0)
                                    {
                                        continue;
                                    }
                                    MasterDataStore.Records.DeckSubPL vobjDeckSub2;
                                    if (this.mobj_zLNBzMst2.GetData_DeckSubPL(vobjData.MstID, out vobjDeckSub2) == false)
                                    {
                                        continue;
                                    }
                                    SteelFrame.BarModel.BarTypes.Material vobjBzMat2;
                                    // PLThick follows the same chain and also requires a PL shape,
                                    // taking WH as the thickness.
                                    if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjDeckSub2.DeckPL.BzMatID, out vobjBzMat2) == false
                                        || vobjBzMat2.Shape != SteelFrame.BarModel.BarEnums.Shape.PL)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vobjBzMat2.WH;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:
                                    // A fixed label for every deck plate.
                                    vobjValue = (T)(object)"デッキプレート";
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                    vobjValue = (T)(object)vobjData.Pos.Z;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:             //部材の階応じて
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                default:
                                    continue;
                            }
                            // Add throws on a repeated deck plate ID.
                            this.Sorting_SecDeckPlate.Add(new SortingKeys.Key(vobjData.ID, -1, -1), vobjValue);
                        }
                    }
                    return;
                }

                /// <summary>
                /// Secondary materials store one value per part under (ID, part index, -1); their
                /// plates get no entries.
                /// </summary>
                private void msubSorting_SecMaterial()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecMaterial; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecMaterial vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            // The kind switch runs once per part; continue skips only that part.
                            for (int PIndex = 0; PIndex < vobjData.Parts.Count; PIndex++)
                            {
                                var vobjValue = default(T);
                                switch (this.menmSortingKind)
                                {
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                        continue;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:      //鋼材種別
                                        continue;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                        // Standard takes StdF from the part's bar material; an
                                        // unresolved BzMatID skips the part.
                                        zLNSFDLiner.Types.MaterialParts vobjParts = vobjData.Parts[PIndex];
                                        SteelFrame.BarModel.BarTypes.Material vobjBzMat;
                                        if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false)
                                        {
                                            continue;
                                        }
                                        vobjValue = (T)(object)vobjBzMat.StdF;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                        string vstrMatName;
                                        // The master kind comes from the item, so one cache serves
                                        // several MasterDataStore kinds.
                                        SortingKeys.Mst2Key vobjMata = new SortingKeys.Mst2Key(vobjData.MstKind, vobjData.MstID);
                                        if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrMatName) == false)
                                        {
                                            vstrMatName = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                            this.mcolMst2_Table.TryAdd(vobjMata, vstrMatName);
                                        }
                                        vobjValue = (T)(object)vstrMatName;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                        vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                        vobjValue = (T)(object)vobjData.Attribute.Stanza;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                                        vobjParts = vobjData.Parts[PIndex];
                                        if (this.mobj_zLNSFDLiner.Get_BzMaterial(vobjParts.BzMatID, out vobjBzMat) == false
                                            || vobjBzMat.Shape != SteelFrame.BarModel.BarEnums.Shape.PL)
                                        {
                                            continue;
                                        }
                                        vobjValue = (T)(object)vobjBzMat.WH;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:
                                        string vstrSecMatName = "";
                                        // Known kinds map to fixed labels; any other kind keeps
                                        // "".
                                        switch (vobjData.Kind)
                                        {
                                            case zLNSFDLiner.Enums.SecMaterialKind.RaiseBz:
                                                vstrSecMatName = "かさ上げ材";
                                                break;
                                            case zLNSFDLiner.Enums.SecMaterialKind.Tight:
                                                vstrSecMatName = "折半受け";
                                                break;
                                            case zLNSFDLiner.Enums.SecMaterialKind.Deck:
                                                vstrSecMatName = "デッキ受け";
                                                break;
                                            case zLNSFDLiner.Enums.SecMaterialKind.RaiseBz_JointPL:
                                                vstrSecMatName = "かさ上げ継板";
                                                break;
                                            case zLNSFDLiner.Enums.SecMaterialKind.CoverPL:
                                                vstrSecMatName = "カバープレート";
                                                break;
                                        }
                                        vobjValue = (T)(object)vstrSecMatName;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                        double vdblHeight = 0d;
                                        // The higher end Z of the base line, not rounded; another
                                        // line kind leaves 0.
                                        if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                                        {
                                            Geometry.zDL_3DLine vobjLine = (Geometry.zDL_3DLine)vobjData.BaseLine;
                                            vdblHeight = System.Math.Max(vobjLine.Ps.Z, vobjLine.Pe.Z);
                                        }
                                        else if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                                        {
                                            Geometry.Arc3D vobjArk = (Geometry.Arc3D)vobjData.BaseLine;
                                            vdblHeight = System.Math.Max(vobjArk.Ps.Z, vobjArk.Pe.Z);
                                        }
                                        vobjValue = (T)(object)vdblHeight;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                        vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:
                                        // Only RaiseBz, Deck and Tight get a rounded height; other
                                        // kinds are stored with default 0.0.
                                        if (vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.RaiseBz
                                            || vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.Deck
                                            || vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.Tight)
                                        {
                                            double vdblHeight2 = 0d;
                                            if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                                            {
                                                Geometry.zDL_3DLine vobjLine = (Geometry.zDL_3DLine)vobjData.BaseLine;
                                                vdblHeight2 = System.Math.Max(vobjLine.Ps.Z, vobjLine.Pe.Z);
                                            }
                                            else if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                                            {
                                                Geometry.Arc3D vobjArk = (Geometry.Arc3D)vobjData.BaseLine;
                                                vdblHeight2 = System.Math.Max(vobjArk.Ps.Z, vobjArk.Pe.Z);
                                            }
                                            vdblHeight2 = Geometry.CommonUtil.Round(vdblHeight2, 3);
                                            vobjValue = (T)(object)vdblHeight2;
                                        }
                                        break;
                                    case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                                        if (vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.RaiseBz
                                            || vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.Deck
                                            || vobjData.Kind == zLNSFDLiner.Enums.SecMaterialKind.Tight)
                                        {
                                            double vdblHeight2 = 0d;
                                            if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Straight)
                                            {
                                                Geometry.zDL_3DLine vobjLine = (Geometry.zDL_3DLine)vobjData.BaseLine;
                                                vdblHeight2 = System.Math.Max(vobjLine.Ps.Z, vobjLine.Pe.Z);
                                            }
                                            else if (vobjData.LineKind == zLNSFDLiner.Enums.MaterialCoordKind.Arch)
                                            {
                                                Geometry.Arc3D vobjArk = (Geometry.Arc3D)vobjData.BaseLine;
                                                vdblHeight2 = System.Math.Max(vobjArk.Ps.Z, vobjArk.Pe.Z);
                                            }
                                            // A resource label per kind is joined with the rounded
                                            // height through Prefix; other kinds store default
                                            // null, which Sorting seeds out for this kind.
                                            string vstrKindName = "";
                                            switch (vobjData.Kind)
                                            {
                                                case zLNSFDLiner.Enums.SecMaterialKind.RaiseBz:
                                                    vstrKindName = zR4Language.Res.かさ上げ_材_ID9162;
                                                    break;
                                                case zLNSFDLiner.Enums.SecMaterialKind.Tight:
                                                    vstrKindName = zR4Language.Res.折板受け_ID5725;
                                                    break;
                                                case zLNSFDLiner.Enums.SecMaterialKind.Deck:
                                                    vstrKindName = zR4Language.Res.デッキ受け_ID2867;
                                                    break;
                                            }
                                            vdblHeight2 = Geometry.CommonUtil.Round(vdblHeight2, 3);
                                            string vstrSecMatName2 = Geometry.zDLCtrl.Prefix(vstrKindName, Geometry.CommonUtil.xToString(vdblHeight2));
                                            vobjValue = (T)(object)vstrSecMatName2;
                                        }
                                        break;
                                    default:
                                        continue;
                                }
                                // Part index as Kind and -1 as No, matching the parts of the
                                // material worker.
                                this.Sorting_SecMaterial.Add(new SortingKeys.Key(vobjData.ID, PIndex, -1), vobjValue);
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Deck sub-plate worker: MatName uses the DeckSubPL master through the shared
                /// cache; SecMaterial and SecMat_Height are computed from the item.
                /// </summary>
                private void msubSorting_SecDeckSubPL()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecDeckSubPL; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecDeckSubPL vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecDeckSubPL(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                    string vstrMatName;
                                    SortingKeys.Mst2Key vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.DeckSubPL, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrMatName) == false)
                                    {
                                        vstrMatName = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrMatName);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecDeckSubPL, vobjData, vstrMatName, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_SecDeckSubPL, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    string vstrName = "";
                                    zLNSFDLiner.Types.Material vobjMat; 
                                    // The label's prefix depends on the ConMain material: Column
                                    // and Girder each add their own text before the fixed label;
                                    // other types or an unresolved material add none.
                                    if (this.mobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vobjData.ConMain.ID, out vobjMat))
                                    {
                                        if (vobjMat.InpType == zLNSFDLiner.Enums.InpType.Column){
                                            vstrName = "仕口部 ";
                                        }
                                        else if (vobjMat.InpType == zLNSFDLiner.Enums.InpType.Girder)
                                        {
                                            vstrName = "継手部 ";
                                        }
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecDeckSubPL, vobjData, vstrName + "デッキ受け", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:            //高さ
                                    // The highest Z among the first 3D point of every plate part;
                                    // MinValue remains when the item has no plate parts.
                                    double vdblHeight = double.MinValue;
                                    for (int i = 0; i < vobjData.Plate.Count; i++)
                                    {
                                        for (int j = 0; j < vobjData.Plate[i].Parts.Count; j++)
                                        {
                                            if (vdblHeight < vobjData.Plate[i].Parts[j].Pos3D[0].Z)
                                            {
                                                vdblHeight = vobjData.Plate[i].Parts[j].Pos3D[0].Z;
                                            }
                                        }
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecDeckSubPL, vobjData, "", 0, vdblHeight);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Temp pieces store one value each under (ID, -1, -1); GirderUpDpwn, MatKind and
                /// unlisted kinds skip the piece.
                /// </summary>
                private void msubSorting_SecTempPiece()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecTempPiece; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecTempPiece vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecTempPiece(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            var vobjValue = default(T);
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:      //鋼材種別
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                    MasterDataStore.Records.TempPieceParts vobjBzParts;
                                    if (this.mobj_zLNBzMst2.GetData_TempPiece(vobjData.MstID, out vobjBzParts) == false)
                                    {
                                        continue;
                                    }

                                    int vintStd = 0;
                                    // Net hooks of the bolt kind take the standard from their
                                    // bolt's common kind; other pieces use the base material's
                                    // StdF.
                                    if (vobjBzParts.Kind == MasterDataStore.Enums.TempPiece.Kind.NetHook && vobjBzParts.NetHook.Kind == MasterDataStore.Enums.TempPiece.NetHookKind.Bolt)
                                    {
                                        SteelFrame.zSFComBolt.typ.Kind vobjBoltBase;
                                        SteelFrame.zSFComBolt.Get.KindByID(vobjBzParts.NetHook.Bolt.Kind, out vobjBoltBase);

                                        vintStd = vobjBoltBase.ComMatStdID;
                                    }
                                    else
                                    {
                                        vintStd = vobjBzParts.BaseMaterial.StdF;
                                    }

                                    // A standard of 0 skips the piece.
                                    if (vintStd == 0)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vintStd;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                    string vstrName;
                                    SortingKeys.Mst2Key vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.TempPiece, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrName) == false)
                                    {
                                        vstrName = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrName);
                                    }
                                    vobjValue = (T)(object)vstrName;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                    vobjValue = (T)(object)vobjData.Attribute.Stanza;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚
                                    MasterDataStore.Records.TempPieceParts vobjPiece;
                                    // PLThick requires the master record and a PL base material,
                                    // and takes WH as the thickness.
                                    if (this.mobj_zLNBzMst2.GetData_TempPiece(vobjData.MstID, out vobjPiece) == false
                                        || vobjPiece.BaseMaterial.Shape != SteelFrame.BarModel.BarEnums.Shape.PL)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vobjPiece.BaseMaterial.WH;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    string vstrSecMatName = "";
                                    // Known piece kinds map to fixed labels; any other kind keeps
                                    // "".
                                    switch (vobjData.Kind)
                                    {
                                        case zLNSFDLiner.Enums.SecTempPieceKind.NetHook:
                                            vstrSecMatName = "ネットフック";
                                            break;
                                        case zLNSFDLiner.Enums.SecTempPieceKind.HangPiece:
                                            vstrSecMatName = "吊ピース";
                                            break;
                                        case zLNSFDLiner.Enums.SecTempPieceKind.BuildPiece:
                                            vstrSecMatName = "建入直しピース";
                                            break;
                                        case zLNSFDLiner.Enums.SecTempPieceKind.LifelinePiece:
                                            vstrSecMatName = "親綱ピース";
                                            break;
                                        case zLNSFDLiner.Enums.SecTempPieceKind.FallStopPiece:
                                            vstrSecMatName = "梁下がり止めピース";
                                            break;
                                        case zLNSFDLiner.Enums.SecTempPieceKind.HighStage:
                                            vstrSecMatName = "ハイステージ";
                                            break;
                                    }
                                    vobjValue = (T)(object)vstrSecMatName;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                    vobjValue = (T)(object)vobjData.Coord.Core.Z;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                default:
                                    continue;
                            }
                            this.Sorting_SecTempPiece.Add(new SortingKeys.Key(vobjData.ID, -1, -1), vobjValue);
                        }
                    }
                    return;
                }

                /// <summary>
                /// Stud worker: one value per stud under (ID, -1, -1), with the standard and
                /// thickness read from the stud master's bar material.
                /// </summary>
                private void msubSorting_SecStud()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecStud; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecStud vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecStud(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            var vobjValue = default(T);
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:      //鋼材種別
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:      //高さ
                                    // Studs get no height entry.
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:      //ユーザー管理番号 integer
                                    MasterDataStore.Records.Stud vobjBzParts;
                                    if (this.mobj_zLNBzMst2.GetData_Stud(vobjData.MstID, out vobjBzParts) == false)
                                    {
                                        continue;
                                    }
                                    int vintStd = 0;
                                    // The standard is stored even when 0; Sorting's 0 seed keeps
                                    // it out of the list and Get_Value_Int hides it.
                                    vintStd = vobjBzParts.BzMatInfo.Material.StdF;
                                    vobjValue = (T)(object)vintStd;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                                    string vstrName;
                                    SortingKeys.Mst2Key vobjMata2 = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.SecStud, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata2, out vstrName) == false)
                                    {
                                        vstrName = this.mobj_zLNBzMst2.GetName(vobjMata2.MstKind, vobjMata2.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata2, vstrName);
                                    }
                                    vobjValue = (T)(object)vstrName;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                    vobjValue = (T)(object)vobjData.Attribute.Stanza;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚
                                    MasterDataStore.Records.Stud vobjPiece2;
                                    if (this.mobj_zLNBzMst2.GetData_Stud(vobjData.MstID, out vobjPiece2) == false
                                        || vobjPiece2.BzMatInfo.Material.Shape != SteelFrame.BarModel.BarEnums.Shape.PL)
                                    {
                                        continue;
                                    }
                                    vobjValue = (T)(object)vobjPiece2.BzMatInfo.Material.WH;
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    vobjValue = (T)(object)"スタッド";
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                                    vobjValue = (T)(object)vobjData.Attribute.FloorID;
                                    break;
                                default:
                                    continue;
                            }
                            this.Sorting_SecStud.Add(new SortingKeys.Key(vobjData.ID, -1, -1), vobjValue);
                        }
                    }
                    return;
                }

                /// <summary>
                /// Each item is turned into a JointBase by PieceDrawer.Make_PartsEx_JointBase and
                /// then handled like the other joint-based categories.
                /// </summary>
                private void msubSorting_SecPartsEx()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecPartsEx; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecPartsEx vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecPartsEx(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            string vstrValue;
                            SortingKeys.Mst2Key vobjMata;
                            zLNSFDLiner.Types.JointBase vobjWkJoint;
                            MasterDataStore.Records.PartsEx vobjPartsEx;
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    vobjMata = new SortingKeys.Mst2Key(MasterDataStore.Enums.MstKind.PartsEx, vobjData.MstID);
                                    if (this.mcolMst2_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        vstrValue = this.mobj_zLNBzMst2.GetName(vobjMata.MstKind, vobjMata.ID);
                                        this.mcolMst2_Table.TryAdd(vobjMata, vstrValue);
                                    }

                                    // MatName builds the JointBase without checking the PartsEx
                                    // master first.
                                    PieceDrawer.Make_PartsEx_JointBase(vobjData, this.mobj_zLNBzMst2, this.mobj_zLNSFDLiner, out vobjWkJoint);
                                    // The built JointBase gets the item's ID so its keys match
                                    // lookups by the SecPartsEx ID.
                                    vobjWkJoint.ID = vobjData.ID;
                                    this.msubSorting_JointBase(ref this.Sorting_SecPartsEx, vobjWkJoint, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    // These kinds skip the item when GetData_PartsEx finds no
                                    // master record.
                                    if (this.mobj_zLNBzMst2.GetData_PartsEx(vobjData.MstID, out vobjPartsEx) == false)
                                    {
                                        continue;
                                    }
                                    PieceDrawer.Make_PartsEx_JointBase(vobjData, this.mobj_zLNBzMst2, this.mobj_zLNSFDLiner, out vobjWkJoint);
                                    vobjWkJoint.ID = vobjData.ID;
                                    this.msubSorting_JointBase(ref this.Sorting_SecPartsEx, vobjWkJoint, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    if (this.mobj_zLNBzMst2.GetData_PartsEx(vobjData.MstID, out vobjPartsEx) == false)
                                    {
                                        continue;
                                    }
                                    PieceDrawer.Make_PartsEx_JointBase(vobjData, this.mobj_zLNBzMst2, this.mobj_zLNSFDLiner, out vobjWkJoint);
                                    vobjWkJoint.ID = vobjData.ID;
                                    this.msubSorting_JointBase(ref this.Sorting_SecPartsEx, vobjWkJoint, "特殊部品", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                    if (this.mobj_zLNBzMst2.GetData_PartsEx(vobjData.MstID, out vobjPartsEx) == false)
                                    {
                                        continue;
                                    }
                                    zLNSFDLiner.Types.JointBase vobjWKData;
                                    PieceDrawer.Make_PartsEx_JointBase(vobjData, this.mobj_zLNBzMst2, this.mobj_zLNSFDLiner, out vobjWKData);
                                    vobjWKData.ID = vobjData.ID;
                                    // A label is passed as well, but the SecMat_Height branch of
                                    // msubSorting_JointBase stores only the height, the item's
                                    // core Z.
                                    this.msubSorting_JointBase(ref this.Sorting_SecPartsEx, vobjWKData, "特殊部品", 0, vobjData.Coord.Core.Z);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// SRC band worker: MatName uses the SteelMaster Parts name through the shared
                /// Parts cache; SecMaterial stores a fixed label.
                /// </summary>
                private void msubSorting_SecSRCBand()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecSRCBand; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecSRCBand vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecSRCBand(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                // SRC bands get no girder offset and no height entry.
                                case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                    continue;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称
                                    string vstrValue = "";
                                    SortingKeys.MstKey vobjMata = new SortingKeys.MstKey(SteelMaster.Enums.MstKind.Parts, vobjData.MstID);
                                    if (this.mcolParts_Table.TryGetValue(vobjMata, out vstrValue) == false)
                                    {
                                        SteelMaster.Models.Parts vobjBase;
                                        if (this.mobj_zLNBzMst.GetData_Parts(vobjData.MstID, out vobjBase) == false)
                                        {
                                            continue;
                                        }
                                        vstrValue = vobjBase.Name;
                                        this.mcolParts_Table.TryAdd(vobjMata, vstrValue);
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecSRCBand, vobjData, vstrValue, 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:           //ユーザー管理番号 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:      //階 　integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                                case zLNSFDLiner_Sorting.Enums.SortingKind.MatKind:       //鋼材種別 integer
                                case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:           //PL厚(PLのみ) double
                                case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:    
                                    this.msubSorting_JointBase(ref this.Sorting_SecSRCBand, vobjData, "", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:
                                    this.msubSorting_JointBase(ref this.Sorting_SecSRCBand, vobjData, "SRCバンド", 0, 0d);
                                    break;
                                default:
                                    continue;
                            }
                        }
                    }
                    return;
                }

                /// <summary>
                /// Weatherboards have no master name. Every kind but the two below reaches
                /// msubSorting_JointBase with "" and 0, so name and joint kinds add nothing and
                /// Core stores 0.
                /// </summary>
                private void msubSorting_SecWeatherboard()
                {
                    for (int vintIndex = 0; vintIndex < this.mobj_zLNSFDLiner.Count_SecWeatherboard; vintIndex++)
                    {
                        zLNSFDLiner.Types.SecWeatherboard vobjData;
                        bool vblnIsExist = this.mobj_zLNSFDLiner.Get_SecWeatherboard(zLNSFDLiner.Enums.IDKind.Index, vintIndex, out vobjData);

                        if (vblnIsExist)
                        {
                            switch (this.menmSortingKind)
                            {
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                                    this.msubSorting_JointBase(ref this.Sorting_SecWeatherboard, vobjData, "水切りプレート", 0, 0d);
                                    break;
                                case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:
                                    // The highest first-point Z over all plate parts; MinValue
                                    // remains when there are none.
                                    double vdblHeight = double.MinValue;
                                    for (int i = 0; i < vobjData.Plate.Count; i++)
                                    {
                                        for (int j = 0; j < vobjData.Plate[i].Parts.Count; j++)
                                        {
                                            if (vdblHeight < vobjData.Plate[i].Parts[j].Pos3D[0].Z)
                                            {
                                                vdblHeight = vobjData.Plate[i].Parts[j].Pos3D[0].Z;
                                            }
                                        }
                                    }
                                    this.msubSorting_JointBase(ref this.Sorting_SecWeatherboard, vobjData, "", 0, vdblHeight);
                                    break;
                                // Attribute kinds such as Standard, Floor and Stanza are read from
                                // the weatherboard's own materials and plates.
                                default:
                                    this.msubSorting_JointBase(ref this.Sorting_SecWeatherboard, vobjData, "", 0, 0d);
                                    break;
                            }
                        }
                    }
                    return;
                }
                /// <summary>
                /// Writes entries for one joint-like item into the given table according to
                /// menmSortingKind: Kind 0 with the Material index, Kind 1 with the Plate index.
                /// The string, int and double arguments are used only by the kinds that need them;
                /// the rest read attributes from the item. Add throws if the same item ID reaches
                /// one table twice.
                /// </summary>
                private void msubSorting_JointBase(ref Dictionary<SortingKeys.Key, T> rcolSorting, zLNSFDLiner.Types.JointBase vobjJointBase, string vstrValue, int vintValue, double vdblValue)
                {
                    switch (this.menmSortingKind)
                    {
                        case zLNSFDLiner_Sorting.Enums.SortingKind.GirderUpDpwn:      //梁UP/DOWN double
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.MatName:      //鋼材名称 string
                            // MatName with "" records nothing, so items whose name did not resolve
                            // leave no entries.
                            if (vstrValue == "")
                            {
                                break;
                            }
                            // The same name for every material and plate of the item.
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vstrValue);
                            }
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vstrValue);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Standard:
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                zLNSFDLiner.Types.MaterialParts2 vobjSubData = vobjJointBase.Material[i];
                                SteelFrame.BarModel.BarTypes.Material vobjMat;
                                // A material whose bar material does not resolve gets no entry.
                                bool vblnIsExist = this.mobj_zLNSFDLiner.Get_BzMaterial(vobjSubData.BzMatID, out vobjMat);
                                if (vblnIsExist == true)
                                {
                                    rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vobjMat.StdF);
                                }
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                zLNSFDLiner.Types.Plate vobjSubData = vobjJointBase.Plate[i];
                                // Plates use their own Standard with no master lookup.
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vobjSubData.Standard);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Floor:            //階 　integer
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vobjJointBase.Material[i].Attribute.FloorID);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                zLNSFDLiner.Types.Plate vobjSubData = vobjJointBase.Plate[i];
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vobjSubData.Attribute.FloorID);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Stanza:           //工区
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vobjJointBase.Material[i].Attribute.Stanza);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                zLNSFDLiner.Types.Plate vobjSubData = vobjJointBase.Plate[i];
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vobjSubData.Attribute.Stanza);
                            }
                            break;
                        // Thickness is per plate; material entries are not written.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.PLThick:
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                zLNSFDLiner.Types.Plate vobjSubData = vobjJointBase.Plate[i];
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vobjSubData.Thick);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.JointKind:
                            // 0 means no joint kind was resolved, so nothing is written.
                            if (vintValue == 0)
                            {
                                break;
                            }
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vintValue);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.JointName:
                            if (vstrValue == "")
                            {
                                break;
                            }
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vstrValue);
                            }
                            break;
                        // The same int for material and plate entries; this stores core shape
                        // numbers and the 0 of non-core items.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Core:
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vintValue);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vintValue);
                            }
                            break;
                        case zLNSFDLiner_Sorting.Enums.SortingKind.SecMaterial:            //材料名
                            // The caller's label for every entry of the item, including "".
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vstrValue);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vstrValue);
                            }
                            break;
                        // The caller's height for every entry of the item, including MinValue when
                        // the caller found none.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.SecMat_Height:            //高さ
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vdblValue);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vdblValue);
                            }
                            break;
                        // Each entry's own floor; columns are remapped only in the material
                        // worker.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Floor_CorrectColumn:
                            for (int i = 0; i < vobjJointBase.Material.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 0, i), (T)(object)vobjJointBase.Material[i].Attribute.FloorID);
                            }

                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                zLNSFDLiner.Types.Plate vobjSubData = vobjJointBase.Plate[i];
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vobjSubData.Attribute.FloorID);
                            }
                            break;
                        // Plate entries only; material sub-entries get no height.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height:      //高さ
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vdblValue);
                            }
                            break;
                        // Plate entries only, with the caller's label.
                        case zLNSFDLiner_Sorting.Enums.SortingKind.Material_Height_Kind:
                            for (int i = 0; i < vobjJointBase.Plate.Count; i++)
                            {
                                rcolSorting.Add(new SortingKeys.Key(vobjJointBase.ID, 1, i), (T)(object)vstrValue);
                            }
                            break;
                        // GirderUpDpwn, MatKind, BoltSize, FrameHeight and the other unlisted
                        // kinds record nothing for joint-like items.
                        default:
                            break;
                    }
                    return;
                }


                #region "IDisposable Support"
                /// <summary>
                /// Clears the name caches and the result tables, then sets them to null; after this
                /// Sorting and the Get_ calls of the outer class must not be used on this instance.
                /// </summary>
                public void Dispose()
                {
                    //明示的にディスポーサブルオブジェクトのDispose呼ぶ。

                    this.mcolMst_Table.Clear();
                    this.mcolMst2_Table.Clear();
                    this.mcolParts_Table.Clear();

                    this.Sorting_Material.Clear();
                    this.Sorting_MaterialEdge.Clear();
                    this.Sorting_PairFiller.Clear();
                    this.Sorting_RipSupport.Clear();
                    this.Sorting_Core.Clear();
                    this.Sorting_RibStiffener.Clear();
                    this.Sorting_AnchorBase.Clear();
                    this.Sorting_JointI.Clear();
                    this.Sorting_JointT.Clear();
                    this.Sorting_JointSup.Clear();
                    this.Sorting_JointLink.Clear();
                    this.Sorting_JointCombo.Clear();
                    this.Sorting_Bolt.Clear();
                    this.Sorting_SecKanzashi.Clear();
                    this.Sorting_SecSleeve.Clear();
                    this.Sorting_SecSleevePLCombo.Clear();
                    this.Sorting_SecDeckPlate.Clear();
                    this.Sorting_SecMaterial.Clear();
                    this.Sorting_SecDeckSubPL.Clear();
                    this.Sorting_SecTempPiece.Clear();
                    this.Sorting_SecStud.Clear();
                    this.Sorting_SecPartsEx.Clear();
                    this.Sorting_SecSRCBand.Clear();

                    // Setting the fields to null lets the tables be collected even while the
                    // instance is still referenced.
                    this.mcolMst_Table = null;
                    this.mcolMst2_Table = null;
                    this.mcolParts_Table = null;
                    this.Sorting_Material = null;
                    this.Sorting_MaterialEdge = null;
                    this.Sorting_PairFiller = null;
                    this.Sorting_RipSupport = null;
                    this.Sorting_Core = null;
                    this.Sorting_RibStiffener = null;
                    this.Sorting_AnchorBase = null;
                    this.Sorting_JointI = null;
                    this.Sorting_JointT = null;
                    this.Sorting_JointSup = null;
                    this.Sorting_JointLink = null;
                    this.Sorting_JointCombo = null;
                    this.Sorting_Bolt = null;
                    this.Sorting_SecKanzashi = null;
                    this.Sorting_SecSleeve = null;
                    this.Sorting_SecSleevePLCombo = null;
                    this.Sorting_SecDeckPlate = null;
                    this.Sorting_SecMaterial = null;
                    this.Sorting_SecDeckSubPL = null;
                    this.Sorting_SecTempPiece = null;
                    this.Sorting_SecStud = null;
                    this.Sorting_SecPartsEx = null;
                    this.Sorting_SecSRCBand = null;

                    // ValueList is cleared and dropped last.
                    this.ValueList.Clear();
                    this.ValueList = null;
                }
                #endregion
            }
        }
    }
