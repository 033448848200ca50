/*
 * Compares two lists of ChartData records field by field and reports the first element at which
 * they differ in a Windows Forms message box. DebugComp first requires both lists to have the same
 * length, then pairs the elements by index and runs every check on each pair. Most fields are
 * compared with the != operator and a set of others through RoundedEquals. Fields that may be null
 * are checked with an explicit null-versus-value rule, and nested lists are walked item by item
 * after their counts are compared. All bookkeeping lives in two locals, the label of the last
 * failing check and a pass flag, and the outer loop stops after the first element that fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;

//*****************************************************************************
// LNEx.SFD.Chart「鋼材情報データベース」
// システム：       LNEx.SFD.Chart
//*****************************************************************************

namespace LN
{
    // 鋼材情報格納クラス
    using ChartData = zLNSFDChart.ChartTypes.ChartData;

    /// <summary>
    /// 鋼材表 格納情報データベース
    /// </summary>
    public partial class ChartDatabase : IDisposable
    {
    /// <summary>
    /// Returns true when colData1 and colData2 hold the same number of elements and every compared
    /// field of each index-aligned pair matches. Otherwise it returns false, usually after showing
    /// one message box that names the element index and a field label. Both arguments must be
    /// non-null, because Count is read on each of them before anything else. Neither list is
    /// modified. Only the fields named in the body take part, so a ChartData member with no check
    /// here has no effect on the result until a check is added for it.
    /// </summary>
    public bool DebugComp(List<ChartData> colData1,List<ChartData> colData2)
    {
        // Label of the most recent failing check. Every place that sets bRes to false also assigns
        // msg, so when the message box reads it, it never shows this empty starting value. Each
        // failing check overwrites the label. The text shown is therefore the last failure in
        // source order for the element, not the first one.
        string msg = "";
        // The length check comes first because the loop below indexes colData2 with the indices of
        // colData1. If colData1 held 5 elements and colData2 held 4, index 4 would run past the
        // end of colData2. When the lengths match, including when both are zero, the element
        // comparison goes ahead.
        if(colData1.Count != colData2.Count)
        {
            // The box is modal and blocks until it is closed. No element is compared on this path,
            // so a length difference hides any per-field differences the two lists might also
            // have.
            System.Windows.Forms.MessageBox.Show("数が違う");
            return false;
        }
        // Pass flag for the whole comparison. It starts true and is only ever assigned false,
        // never reset, so once any check fails it stays false. The loop exits right after the
        // first element that fails, so in practice the flag marks that one element. With two empty
        // lists the loop body never runs, and true is returned without any box.
        bool bRes=true;
        // Elements are paired strictly by position, so both lists must be in the same order. The
        // same records sorted differently will fail. For example, colData1 = [A, B] against
        // colData2 = [B, A] is reported at element 0 unless A and B agree on every checked field.
        for(int i = 0; i <colData1.Count ; i++)
        {
         // Product fields come first. None of the single-field checks in this element body stops
         // early. Each one runs regardless of earlier failures, so several differences in one
         // element collapse into the one label written last.
         if (colData1[i].Product.ID != colData2[i].Product.ID)
         {
             // Labels are literal text used only for display, and the i and j inside them are
             // never substituted. Only the index prefixed to the final message identifies the
             // element, and the position of a differing nested item is not shown at all.
             msg = "colData1[i].Product.ID";
             bRes = false;
         }
         if (colData1[i].Product.ID2 != colData2[i].Product.ID2)
         {
               msg = "colData1[i].Product.ID2";
               bRes = false;
         } 
         if (colData1[i].Product.Name != colData2[i].Product.Name)
         {
               msg = "colData1[i].Product.Name";
               bRes = false;
         } 
         if (colData1[i].Product.ComType != colData2[i].Product.ComType)
         {
               msg = "colData1[i].Product.ComType";
               bRes = false;
         } 
         // Length goes through RoundedEquals instead of the != operator used for the neighbouring
         // fields, so that helper's rule decides whether two lengths count as equal. Every later
         // RoundedEquals call works the same way, so changing that helper changes the outcome for
         // all of those fields at once.
         if (!RoundedEquals(colData1[i].Product.Length, colData2[i].Product.Length))
         {
            msg = "colData1[i].Product.Length";
            bRes = false;
         } 
         if (colData1[i].Product.PType != colData2[i].Product.PType)
         {
            msg = "colData1[i].Product.PType";
            bRes = false;
         } 
         if (colData1[i].Product.ColGroupCode != colData2[i].Product.ColGroupCode)
         {
             msg = "colData1[i].Product.ColGroupCode";
             bRes = false;
         }
              
         // Shape entries are compared only when both shape collections have the same count. On a
         // count difference the per-entry loop is skipped, which also keeps it from indexing past
         // the end of the shorter collection. The ordering here, mismatch branch first and loop in
         // the else, is the reverse of the later list checks, but the effect is the same.
         if (colData1[i].Product.ProductShape.Count != colData2[i].Product.ProductShape.Count)
         {
             msg = "colData1[i].Product.ProductShape.Count";
             bRes = false;
         }
         else
         {
             // This loop has no break, so every entry is visited. The label is identical for every
             // j, so a second differing entry does not change the outcome.
             for (int j = 0; j < colData1[i].Product.ProductShape.Count;j++ )
             {
                 if (colData1[i].Product.ProductShape[j] != colData2[i].Product.ProductShape[j])
                 {
                     msg = "colData1[i].Product.ProductShape[j]";
                     bRes = false;
                 }
             }
         }
         // ProductShapeLength is compared with != while Product.Length above uses RoundedEquals,
         // so these two lengths follow different equality rules.
         if (colData1[i].Product.ProductShapeLength != colData2[i].Product.ProductShapeLength)
         {
             msg = "colData1[i].Product.ProductShapeLength";
             bRes = false;
         }
         // The product's area, floor, Setu, group and node identifiers are single != checks. The
         // element later compares its own AreaData, Floor, Setu, Group and Node sub-records on
         // several members each, and those checks stand on their own.
         if (colData1[i].Product.AreaID != colData2[i].Product.AreaID)
         {
             msg = "colData1[i].Product.AreaID";
             bRes = false;
         }
         if (colData1[i].Product.FloorID != colData2[i].Product.FloorID)
         {
             msg = "colData1[i].Product.FloorID";
             bRes = false;
         }
         if (colData1[i].Product.Setu != colData2[i].Product.Setu)
         {
             msg = "colData1[i].Product.Setu";
             bRes = false;
         }
         if (colData1[i].Product.GroupID != colData2[i].Product.GroupID)
         {
             msg = "colData1[i].Product.GroupID";
             bRes = false;
         }
         if (colData1[i].Product.NodeID != colData2[i].Product.NodeID)
         {
             msg = "colData1[i].Product.NodeID";
             bRes = false;
         }
        // 出荷機能対応
         if (colData1[i].Product.BuildID != colData2[i].Product.BuildID)
         {
             msg = "colData1[i].Product.BuildID";
             bRes = false;
         }
         // Build and ship identifiers of the product. As with every product check, a label set
         // here can still be replaced by any later failing check in the same element.
         if (colData1[i].Product.ShipID != colData2[i].Product.ShipID)
         {
             msg = "colData1[i].Product.ShipID";
             bRes = false;
         }
         // 材質区分
         if (colData1[i].Product.MaterialKind != null)
         {
             // Product.MaterialKind is read with HasValue, so either side may carry no value. When
             // colData1 holds one, a mismatch is flagged if colData2's value differs or if its
             // HasValue differs, so a missing value on colData2 counts as a difference.
             if (colData1[i].Product.MaterialKind != colData2[i].Product.MaterialKind
                 || colData1[i].Product.MaterialKind.HasValue != colData2[i].Product.MaterialKind.HasValue)
             {
                 msg = "colData1[i].Product.MaterialKind";
                 bRes = false;
             }
         }
         else
         {
             // This branch is reached when colData1's MaterialKind is null. A mismatch is flagged
             // when colData2's is not null, so two nulls are treated as equal and produce no
             // label.
             if (colData1[i].Product.MaterialKind == null
                 && colData2[i].Product.MaterialKind != null)
             {
                 msg = "colData1[i].Product.MaterialKind";
                 bRes = false;
             }
             if (colData1[i].Product.MaterialKind != null
                 && colData2[i].Product.MaterialKind == null)
             {
                 msg = "colData1[i].Product.MaterialKind";
                 bRes = false;
             }
         }
        
         // Pair sub-record: ID and the nested Pair member are compared with !=, and Length through
         // RoundedEquals. The separate PairFlg on the element itself follows.
         if (colData1[i].Pair.ID != colData2[i].Pair.ID)
         {
            msg = "colData1[i].Pair.ID";
            bRes = false;
         }  
         if (!RoundedEquals(colData1[i].Pair.Length, colData2[i].Pair.Length))
         {
            msg = "colData1[i].Pair.Length";
            bRes = false;
         }  
         // The nested Pair member of Pair is compared directly with !=, so what counts as equal
         // depends on its declared type.
         if (colData1[i].Pair.Pair != colData2[i].Pair.Pair)
         {
            msg = "colData1[i].Pair.Pair";
            bRes = false;
         }  
         if (colData1[i].PairFlg != colData2[i].PairFlg)
         {
            msg = "colData1[i].PairFlg";
            bRes = false;
         }
         // DataInfo is compared on ID and Type as two separate fields. DataInfo_PartNo, checked
         // next, is an element-level field and not part of the DataInfo sub-record.
         if (colData1[i].DataInfo.ID != colData2[i].DataInfo.ID)
         {
            msg = "colData1[i].DataInfo.ID";
            bRes = false;
         }
         if (colData1[i].DataInfo.Type != colData2[i].DataInfo.Type)
         {
             msg = "colData1[i].DataInfo.Type";
             bRes = false;
         }
         if (colData1[i].DataInfo_PartNo != colData2[i].DataInfo_PartNo)
         {
             msg = "colData1[i].DataInfo_PartNo";
             bRes = false;
         }
         if (colData1[i].PlateNo != colData2[i].PlateNo)
         {
             msg = "colData1[i].PlateNo";
             bRes = false;
         }
         // Element identity and parent links are checked here: ID, ParentID, ParentIDPL, ParentID2
         // and ParentFlg must all match. Records are paired by index, so a differing ID at index i
         // is reported like any other field, and an ordering difference looks the same in the
         // message as a changed record.
         if (colData1[i].ID != colData2[i].ID)
         {
             msg = "colData1[i].ID";
             bRes = false;
         }
         if (colData1[i].ParentID != colData2[i].ParentID)
         {
             msg = "colData1[i].ParentID";
             bRes = false;
         }
         if (colData1[i].ParentIDPL != colData2[i].ParentIDPL)
         {
             msg = "colData1[i].ParentIDPL";
             bRes = false;
         }
         if (colData1[i].ParentID2 != colData2[i].ParentID2)
         {
             msg = "colData1[i].ParentID2";
             bRes = false;
         }
         if (colData1[i].ParentFlg != colData2[i].ParentFlg)
         {
             msg = "colData1[i].ParentFlg";
             bRes = false;
         }
         // This starts a run of sub-records that are each compared on the same four members: ID,
         // ID2, Name and ComType. The run covers AreaData, Node, NodeLn, Group, Face_DBC,
         // Face_DBCLn, Face_Purlin, Panel and PanelLn, then Floor, Setu, Build and Ship, with
         // Floor adding Z.
         if (colData1[i].AreaData.ID != colData2[i].AreaData.ID)
         {
             msg = "colData1[i].AreaData.ID";
             bRes = false;
         }
         if (colData1[i].AreaData.ID2 != colData2[i].AreaData.ID2)
         {
             msg = "colData1[i].AreaData.ID2";
             bRes = false;
         }
         if (colData1[i].AreaData.Name != colData2[i].AreaData.Name)
         {
             msg = "colData1[i].AreaData.Name";
             bRes = false;
         }
         if (colData1[i].AreaData.ComType != colData2[i].AreaData.ComType)
         {
             msg = "colData1[i].AreaData.ComType";
             bRes = false;
         }
         // Node and NodeLn below are compared as independent sub-records, and each must match on
         // its own four members.
         if (colData1[i].Node.ID != colData2[i].Node.ID)
         {
             msg = "colData1[i].Node.ID";
             bRes = false;
         }
         if (colData1[i].Node.ID2 != colData2[i].Node.ID2)
         {
             msg = "colData1[i].Node.ID2";
             bRes = false;
         }
         if (colData1[i].Node.Name != colData2[i].Node.Name)
         {
             msg = "colData1[i].Node.Name";
             bRes = false;
         }
         if (colData1[i].Node.ComType != colData2[i].Node.ComType)
         {
             msg = "colData1[i].Node.ComType";
             bRes = false;
         }
         if (colData1[i].NodeLn.ID != colData2[i].NodeLn.ID)
         {
             msg = "colData1[i].NodeLn.ID";
             bRes = false;
         }
         if (colData1[i].NodeLn.ID2 != colData2[i].NodeLn.ID2)
         {
             msg = "colData1[i].NodeLn.ID2";
             bRes = false;
         }
         if (colData1[i].NodeLn.Name != colData2[i].NodeLn.Name)
         {
             msg = "colData1[i].NodeLn.Name";
             bRes = false;
         }
         if (colData1[i].NodeLn.ComType != colData2[i].NodeLn.ComType)
         {
             msg = "colData1[i].NodeLn.ComType";
             bRes = false;
         }
         if (colData1[i].Group.ID != colData2[i].Group.ID)
         {
             msg = "colData1[i].Group.ID";
             bRes = false;
         }
         if (colData1[i].Group.ID2 != colData2[i].Group.ID2)
         {
             msg = "colData1[i].Group.ID2";
             bRes = false;
         }
         if (colData1[i].Group.Name != colData2[i].Group.Name)
         {
             msg = "colData1[i].Group.Name";
             bRes = false;
         }
         if (colData1[i].Group.ComType != colData2[i].Group.ComType)
         {
             msg = "colData1[i].Group.ComType";
             bRes = false;
         }
         // Face_DBC, Face_DBCLn and Face_Purlin each get the same four-member comparison, and each
         // failure carries its own prefix.
         if (colData1[i].Face_DBC.ID != colData2[i].Face_DBC.ID)
         {
             msg = "colData1[i].Face_DBC.ID";
             bRes = false;
         }
         if (colData1[i].Face_DBC.ID2 != colData2[i].Face_DBC.ID2)
         {
             msg = "colData1[i].Face_DBC.ID2";
             bRes = false;
         }
         if (colData1[i].Face_DBC.Name != colData2[i].Face_DBC.Name)
         {
             msg = "colData1[i].Face_DBC.Name";
             bRes = false;
         }
         if (colData1[i].Face_DBC.ComType != colData2[i].Face_DBC.ComType)
         {
             msg = "colData1[i].Face_DBC.ComType";
             bRes = false;
         }
         if (colData1[i].Face_DBCLn.ID != colData2[i].Face_DBCLn.ID)
         {
             msg = "colData1[i].Face_DBCLn.ID";
             bRes = false;
         }
         if (colData1[i].Face_DBCLn.ID2 != colData2[i].Face_DBCLn.ID2)
         {
             msg = "colData1[i].Face_DBCLn.ID2";
             bRes = false;
         }
         if (colData1[i].Face_DBCLn.Name != colData2[i].Face_DBCLn.Name)
         {
             msg = "colData1[i].Face_DBCLn.Name";
             bRes = false;
         }
         if (colData1[i].Face_DBCLn.ComType != colData2[i].Face_DBCLn.ComType)
         {
             msg = "colData1[i].Face_DBCLn.ComType";
             bRes = false;
         }
         if (colData1[i].Face_Purlin.ID != colData2[i].Face_Purlin.ID)
         {
             msg = "colData1[i].Face_Purlin.ID";
             bRes = false;
         }
         if (colData1[i].Face_Purlin.ID2 != colData2[i].Face_Purlin.ID2)
         {
             msg = "colData1[i].Face_Purlin.ID2";
             bRes = false;
         }
         if (colData1[i].Face_Purlin.Name != colData2[i].Face_Purlin.Name)
         {
             msg = "colData1[i].Face_Purlin.Name";
             bRes = false;
         }
         if (colData1[i].Face_Purlin.ComType != colData2[i].Face_Purlin.ComType)
         {
             msg = "colData1[i].Face_Purlin.ComType";
             bRes = false;
         }
         // Panel and PanelLn follow the same four-member pattern as the sub-records before them.
         if (colData1[i].Panel.ID != colData2[i].Panel.ID)
         {
             msg = "colData1[i].Panel.ID";
             bRes = false;
         }
         if (colData1[i].Panel.ID2 != colData2[i].Panel.ID2)
         {
             msg = "colData1[i].Panel.ID2";
             bRes = false;
         }
         if (colData1[i].Panel.Name != colData2[i].Panel.Name)
         {
             msg = "colData1[i].Panel.Name";
             bRes = false;
         }
         if (colData1[i].Panel.ComType != colData2[i].Panel.ComType)
         {
             msg = "colData1[i].Panel.ComType";
             bRes = false;
         }
         if (colData1[i].PanelLn.ID != colData2[i].PanelLn.ID)
         {
             msg = "colData1[i].PanelLn.ID";
             bRes = false;
         }
         if (colData1[i].PanelLn.ID2 != colData2[i].PanelLn.ID2)
         {
             msg = "colData1[i].PanelLn.ID2";
             bRes = false;
         }
         if (colData1[i].PanelLn.Name != colData2[i].PanelLn.Name)
         {
             msg = "colData1[i].PanelLn.Name";
             bRes = false;
         }
         if (colData1[i].PanelLn.ComType != colData2[i].PanelLn.ComType)
         {
             msg = "colData1[i].PanelLn.ComType";
             bRes = false;
         }
         // From the Floor block onward most labels drop the colData1[i]. prefix. Floor.ID itself
         // still carries it, and the Setu ID label starts with a bare dot, so search for the plain
         // member name when matching a message to its check.
         if (colData1[i].Floor.ID != colData2[i].Floor.ID)
         {
             msg = "colData1[i].Floor.ID";
             bRes = false;
         }
         if (colData1[i].Floor.ID2 != colData2[i].Floor.ID2)
         {
             msg = "Floor.ID2";
             bRes = false;
         }
         if (colData1[i].Floor.Name != colData2[i].Floor.Name)
         {
             msg = "Floor.Name";
             bRes = false;
         }
         if (colData1[i].Floor.ComType != colData2[i].Floor.ComType)
         {
             msg = "Floor.ComType";
             bRes = false;
         }
         // Floor.Z is compared with != rather than RoundedEquals, unlike the length and mass
         // fields further down.
         if (colData1[i].Floor.Z != colData2[i].Floor.Z)
         {
             msg = "Floor.Z";
             bRes = false;
         }
         if (colData1[i].Setu.ID != colData2[i].Setu.ID)
         {
             msg = ".Setu.ID";
             bRes = false;
         }
         if (colData1[i].Setu.ID2 != colData2[i].Setu.ID2)
         {
             msg = "Setu.ID2";
             bRes = false;
         }
         if (colData1[i].Setu.Name != colData2[i].Setu.Name)
         {
             msg = "Setu.Name";
             bRes = false;
         }
         if (colData1[i].Setu.ComType != colData2[i].Setu.ComType)
         {
             msg = "Setu.ComType";
             bRes = false;
         }
         // Build and Ship repeat the four-member pattern, ID, ID2, Name and ComType, that ends the
         // sub-record run.
         if (colData1[i].Build.ID != colData2[i].Build.ID)
         {
             msg = "Build.ID";
             bRes = false;
         }
         if (colData1[i].Build.ID2 != colData2[i].Build.ID2)
         {
             msg = "Build.ID2";
             bRes = false;
         }
         if (colData1[i].Build.Name != colData2[i].Build.Name)
         {
             msg = "Build.Name";
             bRes = false;
         }
         if (colData1[i].Build.ComType != colData2[i].Build.ComType)
         {
             msg = "Build.ComType";
             bRes = false;
         }
         if (colData1[i].Ship.ID != colData2[i].Ship.ID)
         {
             msg = "Ship.ID";
             bRes = false;
         }
         if (colData1[i].Ship.ID2 != colData2[i].Ship.ID2)
         {
             msg = "Ship.ID2";
             bRes = false;
         }
         if (colData1[i].Ship.Name != colData2[i].Ship.Name)
         {
             msg = "Ship.Name";
             bRes = false;
         }
         if (colData1[i].Ship.ComType != colData2[i].Ship.ComType)
         {
             msg = "Ship.ComType";
             bRes = false;
         }
         // KeyPlan1 and KeyPlan2 are compared on ID and Name only, so any other member of these
         // sub-records does not affect the result.
         if (colData1[i].KeyPlan1.ID != colData2[i].KeyPlan1.ID)
         {
             msg = "KeyPlan1.ID";
             bRes = false;
         }
         if (colData1[i].KeyPlan1.Name != colData2[i].KeyPlan1.Name)
         {
             msg = "KeyPlan1.Name";
             bRes = false;
         }
         if (colData1[i].KeyPlan2.ID != colData2[i].KeyPlan2.ID)
         {
             msg = "KeyPlan2.ID";
             bRes = false;
         }
         if (colData1[i].KeyPlan2.Name != colData2[i].KeyPlan2.Name)
         {
             msg = "KeyPlan2.Name";
             bRes = false;
         }
         // Material identifiers are compared with !=. BzMatInfo, right after, uses its own
         // CompareTo instead.
         if (colData1[i].MaterialID != colData2[i].MaterialID)
         {
             msg = "MaterialID";
             bRes = false;
         }
         if (colData1[i].BzMatID != colData2[i].BzMatID)
         {
             msg = "BzMatID";
             bRes = false;
         }
         // BzMatInfo counts as equal only when CompareTo returns zero. The ordering rule of that
         // type therefore decides equality here, not the != operator.
         if (colData1[i].BzMatInfo.CompareTo(colData2[i].BzMatInfo) != 0)
         {
             msg = "BzMatInfo";
             bRes = false;
         }
         if (colData1[i].SPLFlg != colData2[i].SPLFlg)
         {
             msg = "SPLFlg";
             bRes = false;
         }
         if (colData1[i].Seq != colData2[i].Seq)
         {
             msg = "Seq";
             bRes = false;
         }
         // WH, FH, PLHeight, PLWidth, Length and Length_Hanchi all go through RoundedEquals. Num,
         // which sits between these and the mass fields, is a plain != check.
         if (!RoundedEquals(colData1[i].WH, colData2[i].WH))
         {
             msg = "WH";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].FH, colData2[i].FH))
         {
             msg = "FH";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].PLHeight, colData2[i].PLHeight))
         {
             msg = "PLHeight";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].PLWidth, colData2[i].PLWidth))
         {
             msg = "PLWidth";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].Length, colData2[i].Length))
         {
             msg = "Length";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].Length_Hanchi, colData2[i].Length_Hanchi))
         {
             msg = "Length_Hanchi";
             bRes = false;
         }
         // Num is compared exactly with !=, with no rounding helper.
         if (colData1[i].Num != colData2[i].Num)
         {
             msg = "Num";
             bRes = false;
         }
         // Each of the four mass values is compared on its own. If Mass and MassReal both differ,
         // the label shown is MassReal, because it is written later and no check after it fails.
         if (!RoundedEquals(colData1[i].Mass, colData2[i].Mass))
         {
             msg = "Mass";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].MassOrigin, colData2[i].MassOrigin))
         {
             msg = "MassOrigin";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].MassReal, colData2[i].MassReal))
         {
             msg = "MassReal";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].MassRealOrigin, colData2[i].MassRealOrigin))
         {
             msg = "MassRealOrigin";
             bRes = false;
         }
         // Area and AreaReal also use RoundedEquals.
         if (!RoundedEquals(colData1[i].Area, colData2[i].Area))
         {
             msg = "Area";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].AreaReal, colData2[i].AreaReal))
         {
             msg = "AreaReal";
             bRes = false;
         }
         // Name and marking fields, then Parts, PParts and ParentParts, are compared with !=, so
         // what equality means for each depends on its declared type.
         if (colData1[i].MatName != colData2[i].MatName)
         {
             msg = "MatName";
             bRes = false;
         }
         if (colData1[i].Fugou != colData2[i].Fugou)
         {
             msg = "Fugou";
             bRes = false;
         }
         if (colData1[i].Parts != colData2[i].Parts)
         {
             msg = "Parts";
             bRes = false;
         }
         if (colData1[i].PParts != colData2[i].PParts)
         {
             msg = "PParts";
             bRes = false;
         }
         if (colData1[i].ParentParts != colData2[i].ParentParts)
         {
             msg = "ParentParts";
             bRes = false;
         }
         // Paint is compared on five members. Rate uses RoundedEquals, while ID, Kind, ID_ComMst
         // and Name use !=.
         if (colData1[i].Paint.ID != colData2[i].Paint.ID)
         {
             msg = "Paint.ID";
             bRes = false;
         }
         if (colData1[i].Paint.Kind != colData2[i].Paint.Kind)
         {
             msg = "Paint.Kind";
             bRes = false;
         }
         if (!RoundedEquals(colData1[i].Paint.Rate, colData2[i].Paint.Rate))
         {
             msg = "Paint.Rate";
             bRes = false;
         }
         if (colData1[i].Paint.ID_ComMst != colData2[i].Paint.ID_ComMst)
         {
             msg = "Paint.ID_ComMst";
             bRes = false;
         }
         if (colData1[i].Paint.Name != colData2[i].Paint.Name)
         {
             msg = "Paint.Name";
             bRes = false;
         }
         // PatJoint is compared on ID, Name and Pos, then on its nested DataInfo ID and Type.
         // These are the same members checked later for each entry of the L, R and M Joint lists.
         if (colData1[i].PatJoint.ID != colData2[i].PatJoint.ID)
         {
             msg = "PatJoint.ID";
             bRes = false;
         }
         if (colData1[i].PatJoint.Name != colData2[i].PatJoint.Name)
         {
             msg = "PatJoint.Name";
             bRes = false;
         }
         if (colData1[i].PatJoint.Pos != colData2[i].PatJoint.Pos)
         {
             msg = "PatJoint.Pos";
             bRes = false;
         }
         if (colData1[i].PatJoint.DataInfo.ID != colData2[i].PatJoint.DataInfo.ID)
         {
             msg = "PatJoint.DataInfo.ID";
             bRes = false;
         }
         if (colData1[i].PatJoint.DataInfo.Type != colData2[i].PatJoint.DataInfo.Type)
         {
             msg = "PatJoint.DataInfo.Type";
             bRes = false;
         }
         // L holds four lists plus Slope_W. For each list the counts are compared first, and items
         // are walked only when the counts agree. On a count difference the label names the Count
         // and no item is examined. Inside the item loop, the first differing member of the first
         // differing item breaks out of the j loop only, so the checks after the list still run
         // for this element.
         if (colData1[i].L.Hole.Count == colData2[i].L.Hole.Count)
         {
             for (int j = 0; j < colData1[i].L.Hole.Count; j++)
             {
                 if (colData1[i].L.Hole[j].ID != colData2[i].L.Hole[j].ID)
                 {
                     msg = "L.Hole[j].ID";
                     bRes = false;
                     // This break leaves only the j loop. Comparison of this element continues
                     // with L.Joint, so a later failing check can still replace this label.
                     break;
                 }
                 if (!RoundedEquals(colData1[i].L.Hole[j].FKiri, colData2[i].L.Hole[j].FKiri))
                 {
                     msg = "L.Hole[j].FKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Hole[j].FHoleCt != colData2[i].L.Hole[j].FHoleCt)
                 {
                     msg = "L.Hole[j].FHoleCt";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].L.Hole[j].WKiri, colData2[i].L.Hole[j].WKiri))
                 {
                     msg = "L.Hole[j].WKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Hole[j].WHoleCt != colData2[i].L.Hole[j].WHoleCt)
                 {
                     msg = "L.Hole[j].WHoleCt";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Hole[j].Name != colData2[i].L.Hole[j].Name)
                 {
                     msg = "L.Hole[j].Name";
                     bRes = false;
                     break;
                 }
                 // SecHole of each hole: when both sides are non-null, a difference in value or in
                 // HasValue fails. When at least one side is null, the else branch fails only when
                 // exactly one side is null, so two nulls match and the loop moves on to the next
                 // hole.
                 if (colData1[i].L.Hole[j].SecHole != null && colData2[i].L.Hole[j].SecHole != null)
                 {
                     if (colData1[i].L.Hole[j].SecHole != colData2[i].L.Hole[j].SecHole
                         || colData1[i].L.Hole[j].SecHole.HasValue != colData2[i].L.Hole[j].SecHole.HasValue)
                     {
                         msg = "L.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
                 else
                 {
                     if (colData1[i].L.Hole[j].SecHole == null
                         && colData2[i].L.Hole[j].SecHole != null)
                     {
                         msg = "L.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                     if (colData1[i].L.Hole[j].SecHole != null
                         && colData2[i].L.Hole[j].SecHole == null)
                     {
                         msg = "L.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
             }
         }
         else
         {
             msg = "L.Hole.Count";
             bRes = false;
         }

         // Joints are compared on ID, Name, Pos and the nested DataInfo ID and Type, in list
         // order. The same joints in a different order fail at the first swapped position.
         if (colData1[i].L.Joint.Count == colData2[i].L.Joint.Count)
         {
             for (int j = 0; j < colData1[i].L.Joint.Count; j++)
             {
                 if (colData1[i].L.Joint[j].ID != colData2[i].L.Joint[j].ID)
                 {
                     msg = "L.Joint[j].ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Joint[j].Name != colData2[i].L.Joint[j].Name)
                 {
                     msg = "L.Joint[j].Name";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Joint[j].Pos != colData2[i].L.Joint[j].Pos)
                 {
                     msg = "L.Joint[j].Pos";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Joint[j].DataInfo.ID != colData2[i].L.Joint[j].DataInfo.ID)
                 {
                     msg = "L.Joint[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Joint[j].DataInfo.Type != colData2[i].L.Joint[j].DataInfo.Type)
                 {
                     msg = "L.Joint[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "L.Joint.Count";
             bRes = false;
         }

         // BoltID entries are compared with != position by position, and the loop stops at the
         // first differing entry.
         if (colData1[i].L.BoltID.Count == colData2[i].L.BoltID.Count)
         {
             for (int j = 0; j < colData1[i].L.BoltID.Count; j++)
             {
                 if (colData1[i].L.BoltID[j] != colData2[i].L.BoltID[j])
                 {
                     msg = "L.BoltID[j]";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "L.BoltID.Count";
             bRes = false;
         }

         // Bolt entries are compared on JointID, BoltID and the nested DataInfo ID and Type. The
         // first difference ends the loop.
         if (colData1[i].L.Bolt.Count == colData2[i].L.Bolt.Count)
         {
             for (int j = 0; j < colData1[i].L.Bolt.Count; j++)
             {
                 if (colData1[i].L.Bolt[j].JointID != colData2[i].L.Bolt[j].JointID)
                 {
                     msg = "L.Bolt[j].JointID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Bolt[j].BoltID != colData2[i].L.Bolt[j].BoltID)
                 {
                     msg = "L.Bolt[j].BoltID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Bolt[j].DataInfo.ID != colData2[i].L.Bolt[j].DataInfo.ID)
                 {
                     msg = "L.Bolt[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].L.Bolt[j].DataInfo.Type != colData2[i].L.Bolt[j].DataInfo.Type)
                 {
                     msg = "L.Bolt[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "L.Bolt.Count";
             bRes = false;
         }

         // Slope_W of L is compared through RoundedEquals after the four lists. It runs even when
         // one of the lists above already failed.
         if (!RoundedEquals(colData1[i].L.Slope_W, colData2[i].L.Slope_W))
         {
             msg = "L.Slope_W";
             bRes = false;
         }


         // The R group repeats the L structure check for check: the Hole, Joint, BoltID and Bolt
         // lists with count-first logic, then Slope_W. Labels carry an R prefix, except that the
         // BoltID item label keeps the full colData1[i] form.
         if (colData1[i].R.Hole.Count == colData2[i].R.Hole.Count)
         {
             for (int j = 0; j < colData1[i].R.Hole.Count; j++)
             {
                 if (colData1[i].R.Hole[j].ID != colData2[i].R.Hole[j].ID)
                 {
                     msg = "R.Hole[j].ID";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].R.Hole[j].FKiri, colData2[i].R.Hole[j].FKiri))
                 {
                     msg = "R.Hole[j].FKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Hole[j].FHoleCt != colData2[i].R.Hole[j].FHoleCt)
                 {
                     msg = "R.Hole[j].FHoleCt";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].R.Hole[j].WKiri, colData2[i].R.Hole[j].WKiri))
                 {
                     msg = "R.Hole[j].WKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Hole[j].WHoleCt != colData2[i].R.Hole[j].WHoleCt)
                 {
                     msg = "R.Hole[j].WHoleCt";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Hole[j].Name != colData2[i].R.Hole[j].Name)
                 {
                     msg = "R.Hole[j].Name";
                     bRes = false;
                     break;
                 }
                 // Same SecHole rule as in the L holes: two nulls match, and a null against a
                 // value, or two different values, fails and ends the hole loop.
                 if (colData1[i].R.Hole[j].SecHole != null && colData2[i].R.Hole[j].SecHole != null)
                 {
                     if (colData1[i].R.Hole[j].SecHole != colData2[i].R.Hole[j].SecHole
                         || colData1[i].R.Hole[j].SecHole.HasValue != colData2[i].R.Hole[j].SecHole.HasValue)
                     {
                         msg = "R.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
                 else
                 {
                     if (colData1[i].R.Hole[j].SecHole == null
                         && colData2[i].R.Hole[j].SecHole != null)
                     {
                         msg = "R.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                     if (colData1[i].R.Hole[j].SecHole != null
                         && colData2[i].R.Hole[j].SecHole == null)
                     {
                         msg = "R.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
             }
         }
         else
         {
             msg = "R.Hole.Count";
             bRes = false;
         }

         if (colData1[i].R.Joint.Count == colData2[i].R.Joint.Count)
         {
             for (int j = 0; j < colData1[i].R.Joint.Count; j++)
             {
                 if (colData1[i].R.Joint[j].ID != colData2[i].R.Joint[j].ID)
                 {
                     msg = "R.Joint[j].ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Joint[j].Name != colData2[i].R.Joint[j].Name)
                 {
                     msg = "R.Joint[j].Name";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Joint[j].Pos != colData2[i].R.Joint[j].Pos)
                 {
                     msg = "R.Joint[j].Pos";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Joint[j].DataInfo.ID != colData2[i].R.Joint[j].DataInfo.ID)
                 {
                     msg = "R.Joint[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Joint[j].DataInfo.Type != colData2[i].R.Joint[j].DataInfo.Type)
                 {
                     msg = "R.Joint[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "R.Joint.Count";
             bRes = false;
         }

         if (colData1[i].R.BoltID.Count == colData2[i].R.BoltID.Count)
         {
             for (int j = 0; j < colData1[i].R.BoltID.Count; j++)
             {
                 if (colData1[i].R.BoltID[j] != colData2[i].R.BoltID[j])
                 {
                     msg = "colData1[i].R.BoltID[j]";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "R.BoltID.Count";
             bRes = false;
         }

         if (colData1[i].R.Bolt.Count == colData2[i].R.Bolt.Count)
         {
             for (int j = 0; j < colData1[i].R.Bolt.Count; j++)
             {
                 if (colData1[i].R.Bolt[j].JointID != colData2[i].R.Bolt[j].JointID)
                 {
                     msg = "R.Bolt[j].JointID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Bolt[j].BoltID != colData2[i].R.Bolt[j].BoltID)
                 {
                     msg = "R.Bolt[j].BoltID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Bolt[j].DataInfo.ID != colData2[i].R.Bolt[j].DataInfo.ID)
                 {
                     msg = "R.Bolt[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].R.Bolt[j].DataInfo.Type != colData2[i].R.Bolt[j].DataInfo.Type)
                 {
                     msg = "R.Bolt[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "R.Bolt.Count";
             bRes = false;
         }

         if (!RoundedEquals(colData1[i].R.Slope_W, colData2[i].R.Slope_W))
         {
             msg = "R.Slope_W";
             bRes = false;
         }

         // The M group repeats the same structure a third time, with labels prefixed by M. A
         // failure in M replaces any L or R label set earlier for this element.
         if (colData1[i].M.Hole.Count == colData2[i].M.Hole.Count)
         {
             for (int j = 0; j < colData1[i].M.Hole.Count; j++)
             {
                 if (colData1[i].M.Hole[j].ID != colData2[i].M.Hole[j].ID)
                 {
                     msg = "M.Hole[j].ID";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].M.Hole[j].FKiri, colData2[i].M.Hole[j].FKiri))
                 {
                     msg = "M.Hole[j].FKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Hole[j].FHoleCt != colData2[i].M.Hole[j].FHoleCt)
                 {
                     msg = "M.Hole[j].FHoleCt";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].M.Hole[j].WKiri, colData2[i].M.Hole[j].WKiri))
                 {
                     msg = "M.Hole[j].WKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Hole[j].WHoleCt != colData2[i].M.Hole[j].WHoleCt)
                 {
                     msg = "M.Hole[j].WHoleCt";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Hole[j].Name != colData2[i].M.Hole[j].Name)
                 {
                     msg = "M.Hole[j].Name";
                     bRes = false;
                     break;
                 }
                 // SecHole handling for M holes matches the L and R holes exactly.
                 if (colData1[i].M.Hole[j].SecHole != null && colData2[i].M.Hole[j].SecHole != null)
                 {
                     if (colData1[i].M.Hole[j].SecHole != colData2[i].M.Hole[j].SecHole
                         || colData1[i].M.Hole[j].SecHole.HasValue != colData2[i].M.Hole[j].SecHole.HasValue)
                     {
                         msg = "M.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
                 else
                 {
                     if (colData1[i].M.Hole[j].SecHole == null
                         && colData2[i].M.Hole[j].SecHole != null)
                     {
                         msg = "M.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                     if (colData1[i].M.Hole[j].SecHole != null
                         && colData2[i].M.Hole[j].SecHole == null)
                     {
                         msg = "M.Hole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
             }
         }
         else
         {
             msg = "M.Hole.Count";
             bRes = false;
         }

         if (colData1[i].M.Joint.Count == colData2[i].M.Joint.Count)
         {
             for (int j = 0; j < colData1[i].M.Joint.Count; j++)
             {
                 if (colData1[i].M.Joint[j].ID != colData2[i].M.Joint[j].ID)
                 {
                     msg = "M.Joint[j].ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Joint[j].Name != colData2[i].M.Joint[j].Name)
                 {
                     msg = "M.Joint[j].Name";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Joint[j].Pos != colData2[i].M.Joint[j].Pos)
                 {
                     msg = "M.Joint[j].Pos";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Joint[j].DataInfo.ID != colData2[i].M.Joint[j].DataInfo.ID)
                 {
                     msg = "M.Joint[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Joint[j].DataInfo.Type != colData2[i].M.Joint[j].DataInfo.Type)
                 {
                     msg = "M.Joint[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "M.Joint.Count";
             bRes = false;
         }

         if (colData1[i].M.BoltID.Count == colData2[i].M.BoltID.Count)
         {
             for (int j = 0; j < colData1[i].M.BoltID.Count; j++)
             {
                 if (colData1[i].M.BoltID[j] != colData2[i].M.BoltID[j])
                 {
                     msg = "M.BoltID[j]";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "M.BoltID.Count";
             bRes = false;
         }

         if (colData1[i].M.Bolt.Count == colData2[i].M.Bolt.Count)
         {
             for (int j = 0; j < colData1[i].M.Bolt.Count; j++)
             {
                 if (colData1[i].M.Bolt[j].JointID != colData2[i].M.Bolt[j].JointID)
                 {
                     msg = "M.Bolt[j].JointID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Bolt[j].BoltID != colData2[i].M.Bolt[j].BoltID)
                 {
                     msg = "M.Bolt[j].BoltID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Bolt[j].DataInfo.ID != colData2[i].M.Bolt[j].DataInfo.ID)
                 {
                     msg = "M.Bolt[j].DataInfo.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].M.Bolt[j].DataInfo.Type != colData2[i].M.Bolt[j].DataInfo.Type)
                 {
                     msg = "M.Bolt[j].DataInfo.Type";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "M.Bolt.Count";
             bRes = false;
         }

         // This is the last check of the M group, before the element-level SortType and WeldData
         // checks.
         if (!RoundedEquals(colData1[i].M.Slope_W, colData2[i].M.Slope_W))
         {
             msg = "M.Slope_W";
             bRes = false;
         }

         // SortType is compared with != before the weld list.
         if (colData1[i].SortType != colData2[i].SortType)
         {
             msg = "SortType";
             bRes = false;
         }
         // WeldData is walked item by item when the counts match. For each weld item, its own
         // fields and a long series of WeldItem members are compared in a fixed order, and almost
         // every mismatch breaks out of the j loop. Later weld items are then not examined, but
         // the checks after WeldData still run for this element.
         if (colData1[i].WeldData.Count == colData2[i].WeldData.Count)
         {
             for (int j = 0; j < colData1[i].WeldData.Count; j++)
             {
                 // The weld-item fields ID, Pos and WeldBuiIndex are checked before WeldItem, so a
                 // difference there is reported without looking at WeldItem at all.
                 if (colData1[i].WeldData[j].ID != colData2[i].WeldData[j].ID)
                 {
                     msg = "WeldData[j].ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].Pos != colData2[i].WeldData[j].Pos)
                 {
                     msg = "WeldData[j].Pos";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldBuiIndex != colData2[i].WeldData[j].WeldBuiIndex)
                 {
                     msg = "WeldData[j].WeldBuiIndex";
                     bRes = false;
                     break;
                 }
                 // WeldItem members start here. Codes, names, marks and flags use !=, while the
                 // thickness range, gap number, Sta1, Sta2, Root, FSize, the tip depths, FSizeKei2
                 // and Rate go through RoundedEquals.
                 if (colData1[i].WeldData[j].WeldItem.ID != colData2[i].WeldData[j].WeldItem.ID)
                 {
                     msg = "WeldData[j].WeldItem.ID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.Direct != colData2[i].WeldData[j].WeldItem.Direct)
                 {
                     msg = "WeldData[j].WeldItem.Direct";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.Code != colData2[i].WeldData[j].WeldItem.Code)
                 {
                     msg = "WeldData[j].WeldItem.Code";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.KindCode != colData2[i].WeldData[j].WeldItem.KindCode)
                 {
                     msg = "WeldData[j].WeldItem.KindCode";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.KindName != colData2[i].WeldData[j].WeldItem.KindName)
                 {
                     msg = "WeldData[j].WeldItem.KindName";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.PlanCode != colData2[i].WeldData[j].WeldItem.PlanCode)
                 {
                     msg = "WeldData[j].WeldItem.PlanCode";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.PlanName != colData2[i].WeldData[j].WeldItem.PlanName)
                 {
                     msg = "WeldData[j].WeldItem.PlanName";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.PlanMark != colData2[i].WeldData[j].WeldItem.PlanMark)
                 {
                     msg = "WeldData[j].WeldItem.PlanMark";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.MeltKind != colData2[i].WeldData[j].WeldItem.MeltKind)
                 {
                     msg = "WeldData[j].WeldItem.MeltKind";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.HandAuto != colData2[i].WeldData[j].WeldItem.HandAuto)
                 {
                     msg = "WeldData[j].WeldItem.HandAuto";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.WeldJoint != colData2[i].WeldData[j].WeldItem.WeldJoint)
                 {
                     msg = "WeldData[j].WeldItem.WeldJoint";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.JointCode != colData2[i].WeldData[j].WeldItem.JointCode)
                 {
                     msg = "WeldData[j].WeldItem.JointCode";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.JointName != colData2[i].WeldData[j].WeldItem.JointName)
                 {
                     msg = "WeldData[j].WeldItem.JointName";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.JointMark != colData2[i].WeldData[j].WeldItem.JointMark)
                 {
                     msg = "WeldData[j].WeldItem.JointMark";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipCode != colData2[i].WeldData[j].WeldItem.TipCode)
                 {
                     msg = "WeldData[j].WeldItem.TipCode";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipName != colData2[i].WeldData[j].WeldItem.TipName)
                 {
                     msg = "WeldData[j].WeldItem.TipName";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipMark != colData2[i].WeldData[j].WeldItem.TipMark)
                 {
                     msg = "WeldData[j].WeldItem.TipMark";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.FaceCode != colData2[i].WeldData[j].WeldItem.FaceCode)
                 {
                     msg = "WeldData[j].WeldItem.FaceCode";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.FaceName != colData2[i].WeldData[j].WeldItem.FaceName)
                 {
                     msg = "WeldData[j].WeldItem.FaceName";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.FaceMark != colData2[i].WeldData[j].WeldItem.FaceMark)
                 {
                     msg = "WeldData[j].WeldItem.FaceMark";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.FaceFlg != colData2[i].WeldData[j].WeldItem.FaceFlg)
                 {
                     msg = "WeldData[j].WeldItem.FaceFlg";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.BackPlate != colData2[i].WeldData[j].WeldItem.BackPlate)
                 {
                     msg = "WeldData[j].WeldItem.BackPlate";
                     bRes = false;
                     break;
                 }
                 // ThickFrom and ThickTo are compared through RoundedEquals, and each breaks out
                 // of the weld loop on a difference.
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.ThickFrom, colData2[i].WeldData[j].WeldItem.ThickFrom))
                 {
                     msg = "WeldData[j].WeldItem.ThickFrom";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.ThickTo, colData2[i].WeldData[j].WeldItem.ThickTo))
                 {
                     msg = "WeldData[j].WeldItem.ThickTo";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.GapNum, colData2[i].WeldData[j].WeldItem.GapNum))
                 {
                     msg = "WeldData[j].WeldItem.GapNum";
                     bRes = false;
                     break;
                 }
                 // GapText is compared with != while GapNum just above uses RoundedEquals, so the
                 // numeric and text forms of the gap are checked independently.
                 if (colData1[i].WeldData[j].WeldItem.GapText != colData2[i].WeldData[j].WeldItem.GapText)
                 {
                     msg = "WeldData[j].WeldItem.GapText";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.Sta1, colData2[i].WeldData[j].WeldItem.Sta1))
                 {
                     msg = "WeldData[j].WeldItem.Sta1";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.Sta2, colData2[i].WeldData[j].WeldItem.Sta2))
                 {
                     msg = "WeldData[j].WeldItem.Sta2";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.Root, colData2[i].WeldData[j].WeldItem.Root))
                 {
                     msg = "WeldData[j].WeldItem.Root";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.FSize, colData2[i].WeldData[j].WeldItem.FSize))
                 {
                     msg = "WeldData[j].WeldItem.FSize";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.TipDepth1, colData2[i].WeldData[j].WeldItem.TipDepth1))
                 {
                     msg = "WeldData[j].WeldItem.TipDepth1";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.TipDepth2, colData2[i].WeldData[j].WeldItem.TipDepth2))
                 {
                     msg = "WeldData[j].WeldItem.TipDepth2";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.UTAuto != colData2[i].WeldData[j].WeldItem.UTAuto)
                 {
                     msg = "WeldData[j].WeldItem.UTAuto";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.RateFlg != colData2[i].WeldData[j].WeldItem.RateFlg)
                 {
                     msg = "WeldData[j].WeldItem.RateFlg";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.FSizeFlg != colData2[i].WeldData[j].WeldItem.FSizeFlg)
                 {
                     msg = "WeldData[j].WeldItem.FSizeFlg";
                     bRes = false;
                     break;
                 }
                 // FSizeKei1 is compared with != while FSizeKei2 next to it uses RoundedEquals.
                 // All three TipD1Kei and all three TipD2Kei values use !=.
                 if (colData1[i].WeldData[j].WeldItem.FSizeKei1 != colData2[i].WeldData[j].WeldItem.FSizeKei1)
                 {
                     msg = "WeldData[j].WeldItem.FSizeKei1";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.FSizeKei2, colData2[i].WeldData[j].WeldItem.FSizeKei2))
                 {
                     msg = "WeldData[j].WeldItem.FSizeKei2";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipDFlg1 != colData2[i].WeldData[j].WeldItem.TipDFlg1)
                 {
                     msg = "WeldData[j].WeldItem.TipDFlg1";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD1Kei1 != colData2[i].WeldData[j].WeldItem.TipD1Kei1)
                 {
                     msg = "WeldData[j].WeldItem.TipD1Kei1";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD1Kei2 != colData2[i].WeldData[j].WeldItem.TipD1Kei2)
                 {
                     msg = "WeldData[j].WeldItem.TipD1Kei2";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD1Kei3 != colData2[i].WeldData[j].WeldItem.TipD1Kei3)
                 {
                     msg = "WeldData[j].WeldItem.TipD1Kei3";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipDFlg2 != colData2[i].WeldData[j].WeldItem.TipDFlg2)
                 {
                     msg = "WeldData[j].WeldItem.TipDFlg2";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD2Kei1 != colData2[i].WeldData[j].WeldItem.TipD2Kei1)
                 {
                     msg = "WeldData[j].WeldItem.TipD2Kei1";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD2Kei2 != colData2[i].WeldData[j].WeldItem.TipD2Kei2)
                 {
                     msg = "WeldData[j].WeldItem.TipD2Kei2";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.TipD2Kei3 != colData2[i].WeldData[j].WeldItem.TipD2Kei3)
                 {
                     msg = "WeldData[j].WeldItem.TipD2Kei3";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.Rate, colData2[i].WeldData[j].WeldItem.Rate))
                 {
                     msg = "WeldData[j].WeldItem.Rate";
                     bRes = false;
                     break;
                 }

                 // ブラケット対応
                 if (colData1[i].WeldData[j].WeldItem.BPLKindID != colData2[i].WeldData[j].WeldItem.BPLKindID)
                 {
                     msg = "WeldData[j].WeldItem.BPLKindID";
                     bRes = false;
                     break;
                 }
                 // BPLStdID and BPStdMode use !=, as does BPLKindID just above.
                 if (colData1[i].WeldData[j].WeldItem.BPLStdID != colData2[i].WeldData[j].WeldItem.BPLStdID)
                 {
                     msg = "WeldData[j].WeldItem.BPLStdID";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.BPStdMode != colData2[i].WeldData[j].WeldItem.BPStdMode)
                 {
                     msg = "WeldData[j].WeldItem.BPStdMode";
                     bRes = false;
                     break;
                 }
                 // BPStdSet entries are compared on StdID and StdIDBPL when both sets have the
                 // same count. A count difference breaks out of the j loop, like the other weld
                 // checks.
                 if (colData1[i].WeldData[j].WeldItem.BPStdSet.Count == colData2[i].WeldData[j].WeldItem.BPStdSet.Count)
                 {
                     for (int k = 0; k < colData1[i].WeldData[j].WeldItem.BPStdSet.Count; k++)
                     {
                         if (colData1[i].WeldData[j].WeldItem.BPStdSet[k].StdID != colData2[i].WeldData[j].WeldItem.BPStdSet[k].StdID)
                         {
                             msg = "WeldData[j].WeldItem.BPStdSet[k].StdID";
                             bRes = false;
                             // This break leaves only the k loop, not the j loop. Comparison
                             // continues with BPLThick and the remaining members of the same weld
                             // item. If none of them differ, the j loop moves on to the next weld
                             // item, whose own failures can overwrite this label.
                             break;
                         }
                         if (colData1[i].WeldData[j].WeldItem.BPStdSet[k].StdIDBPL != colData2[i].WeldData[j].WeldItem.BPStdSet[k].StdIDBPL)
                         {
                             msg = "WeldData[j].WeldItem.BPStdSet[k].StdIDBPL";
                             bRes = false;
                             break;
                         }
                     }
                 }
                 else
                 {
                     msg = "WeldData[j].WeldItem.BPStdSet.Count";
                     bRes = false;
                     // This break leaves the j loop, so no further weld items are compared after a
                     // BPStdSet count difference.
                     break;
                 }
                 // Bracket thickness, width and weld quantity rate use RoundedEquals, and
                 // BPLRateFlg uses !=.
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.BPLThick, colData2[i].WeldData[j].WeldItem.BPLThick))
                 {
                     msg = "WeldData[j].WeldItem.BPLThick";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.BPLWidth, colData2[i].WeldData[j].WeldItem.BPLWidth))
                 {
                     msg = "WeldData[j].WeldItem.BPLWidth";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].WeldItem.BPLRateFlg != colData2[i].WeldData[j].WeldItem.BPLRateFlg)
                 {
                     msg = "WeldData[j].WeldItem.BPLRateFlg";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldItem.BPLWeldQuantityRate, colData2[i].WeldData[j].WeldItem.BPLWeldQuantityRate))
                 {
                     msg = "WeldData[j].WeldItem.BPLWeldQuantityRate";
                     bRes = false;
                     break;
                 }

                 // These are weld-item fields outside WeldItem. KindName, UT, MKind, Qty,
                 // PanPlace, TabCt, Place and WeldFace use !=, while Thick, WeldLen, Len, TipLen,
                 // WeldMtl and GouLen go through RoundedEquals.
                 if (colData1[i].WeldData[j].KindName != colData2[i].WeldData[j].KindName)
                 {
                     msg = "WeldData[j].KindName";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].Thick,          colData2[i].WeldData[j].Thick))
                 {
                     msg = "WeldData[j].Thick";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldLen,        colData2[i].WeldData[j].WeldLen))
                 {
                     msg = "WeldData[j].WeldLen";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].Len,            colData2[i].WeldData[j].Len))
                 {
                     msg = "WeldData[j].Len";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].TipLen,         colData2[i].WeldData[j].TipLen))
                 {
                     msg = "WeldData[j].TipLen";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].UT != colData2[i].WeldData[j].UT)
                 {
                     msg = "WeldData[j].UT";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].WeldMtl,        colData2[i].WeldData[j].WeldMtl))
                 {
                     msg = "WeldData[j].WeldMtl";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].WeldData[j].GouLen,         colData2[i].WeldData[j].GouLen))
                 {
                     msg = "WeldData[j].GouLen";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].MKind != colData2[i].WeldData[j].MKind)
                 {
                     msg = "WeldData[j].MKind";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].Qty != colData2[i].WeldData[j].Qty)
                 {
                     msg = "WeldData[j].Qty";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].PanPlace != colData2[i].WeldData[j].PanPlace)
                 {
                     msg = "WeldData[j].PanPlace";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].TabCt != colData2[i].WeldData[j].TabCt)
                 {
                     msg = "WeldData[j].TabCt";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].WeldData[j].Place != colData2[i].WeldData[j].Place)
                 {
                     msg = "WeldData[j].Place";
                     bRes = false;
                     break;
                 }
                 // 溶接面情報
                 if (colData1[i].WeldData[j].WeldFace != colData2[i].WeldData[j].WeldFace)
                 {
                     msg = "WeldData[j].WeldFace";
                     bRes = false;
                     break;
                 } 
             }
         }
         else
         {
             // On a WeldData count difference, no weld item is compared and only this Count label
             // is set.
             msg = "WeldData.Count";
             bRes = false;
         }
         // Element-level fields resume here and again run with no early exit.
         if (colData1[i].Setudan != colData2[i].Setudan)
         {
             msg = "Setudan";
             bRes = false;
         }
         if (colData1[i].Kakou != colData2[i].Kakou)
         {
             msg = "Kakou";
             bRes = false;
         }
         // 分類名
         if (colData1[i].Bunrui != colData2[i].Bunrui)
         {
             msg = "Bunrui";
             bRes = false;
         }


        // ボルト情報
         if (colData1[i].BoltInfo.ID != colData2[i].BoltInfo.ID)
         {
             msg = "BoltInfo.ID";
             bRes = false;
         }
         // BoltInfo is compared on ID, BoltSyu, BoltKind and BoltPos.
         if (colData1[i].BoltInfo.BoltSyu != colData2[i].BoltInfo.BoltSyu)
         {
             msg = "BoltInfo.BoltSyu";
             bRes = false;
         }
         if (colData1[i].BoltInfo.BoltKind != colData2[i].BoltInfo.BoltKind)
         {
             msg = "BoltInfo.BoltKind";
             bRes = false;
         }
         if (colData1[i].BoltInfo.BoltPos != colData2[i].BoltInfo.BoltPos)
         {
             msg = "BoltInfo.BoltPos";
             bRes = false;
         }

         // 材質区分
         if (colData1[i].MaterialKind != null)
         {
             // This is the element's own MaterialKind, separate from Product.MaterialKind checked
             // earlier. It uses the same null handling: two nulls match, and a null against a
             // value fails.
             if (colData1[i].MaterialKind != colData2[i].MaterialKind
                 || colData1[i].MaterialKind.HasValue != colData2[i].MaterialKind.HasValue)
             {
                 msg = "MaterialKind";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].MaterialKind == null
                 && colData2[i].MaterialKind != null)
             {
                 msg = "MaterialKind";
                 bRes = false;
             }
             if (colData1[i].MaterialKind != null
                 && colData2[i].MaterialKind == null)
             {
                 msg = "MaterialKind";
                 bRes = false;
             }
         }
         // ２列材質
         if (colData1[i].MaterialKindLiner2 != null)
         {
             // MaterialKindLiner2 follows the same null-aware pattern as MaterialKind.
             if (colData1[i].MaterialKindLiner2 != colData2[i].MaterialKindLiner2
                 || colData1[i].MaterialKindLiner2.HasValue != colData2[i].MaterialKindLiner2.HasValue)
             {
                 msg = "MaterialKindLiner2";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].MaterialKindLiner2 == null
                 && colData2[i].MaterialKindLiner2 != null)
             {
                 msg = "MaterialKindLiner2";
                 bRes = false;
             }
             if (colData1[i].MaterialKindLiner2 != null
                 && colData2[i].MaterialKindLiner2 == null)
             {
                 msg = "MaterialKindLiner2";
                 bRes = false;
             }
         }

        // 材質名
         if (colData1[i].MaterialKindName != colData2[i].MaterialKindName)
         {
             // MaterialKindName is compared with != on its own, regardless of how the MaterialKind
             // values compared.
             msg = "MaterialKindName";
             bRes = false;
         }

        // パターン区分
         if (colData1[i].PatInfo_Type != colData2[i].PatInfo_Type)
         {
             // PatInfo_Type and PatInfo_TypeName are plain != checks.
             msg = "PatInfo_Type";
             bRes = false;
         }
         if (colData1[i].PatInfo_TypeName != colData2[i].PatInfo_TypeName)
         {
             msg = "PatInfo_TypeName";
             bRes = false;
         }
         // From here the nullable fields use the both-non-null form. Values are compared only when
         // both sides have one, and the else branch fails when exactly one side is null, so two
         // nulls match. ComponentType_Name is then compared separately with !=.
         if (colData1[i].ComponentType != null && colData2[i].ComponentType != null)
         {
             if (colData1[i].ComponentType != colData2[i].ComponentType
                 || colData1[i].ComponentType.HasValue != colData2[i].ComponentType.HasValue)
             {
                 msg = "ComponentType";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].ComponentType == null && colData2[i].ComponentType != null)
             {
                 msg = "ComponentType";
                 bRes = false;
             }
             if (colData1[i].ComponentType != null && colData2[i].ComponentType == null)
             {
                 msg = "ComponentType";
                 bRes = false;
             }
         }
         if (colData1[i].ComponentType_Name != colData2[i].ComponentType_Name)
         {
             msg = "ComponentType_Name";
             bRes = false;
         }
         // Parts_Type and Sec_Type use the same pattern, and each is followed by a != check of its
         // name field.
         if (colData1[i].Parts_Type != null && colData2[i].Parts_Type != null)
         {
             if (colData1[i].Parts_Type != colData2[i].Parts_Type
                 || colData1[i].Parts_Type.HasValue != colData2[i].Parts_Type.HasValue)
             {
                 msg = "Parts_Type";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].Parts_Type == null && colData2[i].Parts_Type != null)
             {
                 msg = "Parts_Type";
                 bRes = false;
             }
             if (colData1[i].Parts_Type != null && colData2[i].Parts_Type == null)
             {
                 msg = "Parts_Type";
                 bRes = false;
             }
         }
         if (colData1[i].Parts_TypeName != colData2[i].Parts_TypeName)
         {
             msg = "Parts_TypeName";
             bRes = false;
         }
         if (colData1[i].Sec_Type != null && colData2[i].Sec_Type != null)
         {
             if (colData1[i].Sec_Type != colData2[i].Sec_Type
                 || colData1[i].Sec_Type.HasValue != colData2[i].Sec_Type.HasValue)
             {
                 msg = "Sec_Type";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].Sec_Type == null && colData2[i].Sec_Type != null)
             {
                 msg = "Sec_Type";
                 bRes = false;
             }
             if (colData1[i].Sec_Type != null && colData2[i].Sec_Type == null)
             {
                 msg = "Sec_Type";
                 bRes = false;
             }
         }
         if (colData1[i].Sec_TypeName != colData2[i].Sec_TypeName)
         {
             msg = "Sec_TypeName";
             bRes = false;
         }
         // PartsSortType and PartsSort use !=.
         if (colData1[i].PartsSortType != colData2[i].PartsSortType)
         {
             msg = "PartsSortType";
             bRes = false;
         }
         if (colData1[i].PartsSort != colData2[i].PartsSort)
         {
             msg = "PartsSort";
             bRes = false;
         }
         // PatInfo_Pattern, PatInfo_CutOff and PatInfo_Weld each use the same null-aware
         // comparison, and each sets its own label.
         if (colData1[i].PatInfo_Pattern != null && colData2[i].PatInfo_Pattern != null)
         {
             if (colData1[i].PatInfo_Pattern != colData2[i].PatInfo_Pattern
                 || colData1[i].PatInfo_Pattern.HasValue != colData2[i].PatInfo_Pattern.HasValue)
             {
                 msg = "PatInfo_Pattern";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].PatInfo_Pattern == null
                 && colData2[i].PatInfo_Pattern != null)
             {
                 msg = "PatInfo_Pattern";
                 bRes = false;
             }
             if (colData1[i].PatInfo_Pattern != null
                 && colData2[i].PatInfo_Pattern == null)
             {
                 msg = "PatInfo_Pattern";
                 bRes = false;
             }
         }
         if (colData1[i].PatInfo_CutOff != null && colData2[i].PatInfo_CutOff != null)
         {
             if (colData1[i].PatInfo_CutOff != colData2[i].PatInfo_CutOff
                 || colData1[i].PatInfo_CutOff.HasValue != colData2[i].PatInfo_CutOff.HasValue)
             {
                 msg = "PatInfo_CutOff";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].PatInfo_CutOff == null
                 && colData2[i].PatInfo_CutOff != null)
             {
                 msg = "PatInfo_CutOff";
                 bRes = false;
             }
             if (colData1[i].PatInfo_CutOff != null
                 && colData2[i].PatInfo_CutOff == null)
             {
                 msg = "PatInfo_CutOff";
                 bRes = false;
             }
         }
         if (colData1[i].PatInfo_Weld != null && colData2[i].PatInfo_Weld != null)
         {
             if (colData1[i].PatInfo_Weld != colData2[i].PatInfo_Weld
                 || colData1[i].PatInfo_Weld.HasValue != colData2[i].PatInfo_Weld.HasValue)
             {
                 msg = "PatInfo_Weld";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].PatInfo_Weld == null
                 && colData2[i].PatInfo_Weld != null)
             {
                 msg = "PatInfo_Weld";
                 bRes = false;
             }
             if (colData1[i].PatInfo_Weld != null
                 && colData2[i].PatInfo_Weld == null)
             {
                 msg = "PatInfo_Weld";
                 bRes = false;
             }
         }
         // PatInfo_PLCut entries are compared position by position after a count check. The first
         // differing entry ends this loop.
         if (colData1[i].PatInfo_PLCut.Count == colData2[i].PatInfo_PLCut.Count)
         {
             for (int j = 0; j < colData1[i].PatInfo_PLCut.Count; j++)
             {
                 if (colData1[i].PatInfo_PLCut[j] != colData2[i].PatInfo_PLCut[j])
                 {
                     msg = "PatInfo_PLCut[j]";
                     bRes = false;
                     break;
                 }
             }
         }
         else
         {
             msg = "PatInfo_PLCut.Count";
             bRes = false;
         }
         // ボルトがストラットからのもの
         if (colData1[i].HoleFlg != colData2[i].HoleFlg)
         {
             msg = "HoleFlg";
             bRes = false;
         }
         // PatShapeID, and the flags and connection identifiers after it, are single != checks.
         if (colData1[i].PatShapeID != colData2[i].PatShapeID)
         {
             msg = "PatShapeID";
             bRes = false;
         }
        // 切板出力フラグ
         if (colData1[i].PrintFlg != colData2[i].PrintFlg)
         {
             msg = "PrintFlg";
             bRes = false;
         }
         // 心タイプ柱→大引梁
         if (colData1[i].CoreConnect != colData2[i].CoreConnect)
         {
             msg = "CoreConnect";
             bRes = false;
         }
         // 心タイプ柱→大引の相手方
         if (colData1[i].ConnectCoreID != colData2[i].ConnectCoreID)
         {
             msg = "ConnectCoreID";
             bRes = false;
         }
         // 心タイプ大引→柱の相手方
         if (colData1[i].ConnectColumID != colData2[i].ConnectColumID)
         {
             msg = "ConnectColumID";
             bRes = false;
         }
         // ブロック接合継手フラグ
         if (colData1[i].DBCFlg != colData2[i].DBCFlg)
         {
             msg = "DBCFlg";
             bRes = false;
         }
        // ブレースソケット長
         if (!RoundedEquals(colData1[i].Expand, colData2[i].Expand))
         {
             // Expand uses RoundedEquals, unlike the flags around it.
             msg = "Expand";
             bRes = false;
         }
        // ハンチ部フラグ
         if (colData1[i].HanchFlg != colData2[i].HanchFlg)
         {
             msg = "HanchFlg";
             bRes = false;
         }
         // カット方式ごとの元データ
         if (colData1[i].OutFlg != colData2[i].OutFlg)
         {
             msg = "OutFlg";
             bRes = false;
         }
         // 内Φ利用フラグ
         if (colData1[i].InsideDiameterFlg != colData2[i].InsideDiameterFlg)
         {
             msg = "InsideDiameterFlg";
             bRes = false;
         }
         // 板情報対応
         if (colData1[i].PlateInfo != null && colData2[i].PlateInfo != null)
         {
             // PlateInfo may be null on either side. When both are present, every member is
             // compared with no early exit: CutMethod with !=, and the slopes, inside diameter and
             // eight corner values through RoundedEquals. If several differ, the label is that of
             // the last one; for example, Corner2A and Corner4B both differing reports
             // PlateInfo.Corner4B.
             if (colData1[i].PlateInfo.CutMethod != colData2[i].PlateInfo.CutMethod)
             {
                 msg = "PlateInfo.CutMethod";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.SlopeL, colData2[i].PlateInfo.SlopeL))
             {
                 msg = "PlateInfo.SlopeL";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.SlopeR, colData2[i].PlateInfo.SlopeR))
             {
                 msg = "PlateInfo.SlopeR";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.InsideDiameter, colData2[i].PlateInfo.InsideDiameter))
             {
                 msg = "PlateInfo.InsideDiameter";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner1A, colData2[i].PlateInfo.Corner1A))
             {
                 msg = "PlateInfo.Corner1A";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner1B, colData2[i].PlateInfo.Corner1B))
             {
                 msg = "PlateInfo.Corner1B";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner2A, colData2[i].PlateInfo.Corner2A))
             {
                 msg = "PlateInfo.Corner2A";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner2B, colData2[i].PlateInfo.Corner2B))
             {
                 msg = "PlateInfo.Corner2B";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner3A, colData2[i].PlateInfo.Corner3A))
             {
                 msg = "PlateInfo.Corner3A";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner3B, colData2[i].PlateInfo.Corner3B))
             {
                 msg = "PlateInfo.Corner3B";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner4A, colData2[i].PlateInfo.Corner4A))
             {
                 msg = "PlateInfo.Corner4A";
                 bRes = false;
             }
             if (!RoundedEquals(colData1[i].PlateInfo.Corner4B, colData2[i].PlateInfo.Corner4B))
             {
                 msg = "PlateInfo.Corner4B";
                 bRes = false;
             }
         }
         else
         {
             // One side null and the other present fails with the plain PlateInfo label. Both null
             // passes without comparing any member.
             if (colData1[i].PlateInfo == null && colData2[i].PlateInfo != null)
             {
                 msg = "PlateInfo";
                 bRes = false;
             }
             if (colData1[i].PlateInfo != null && colData2[i].PlateInfo == null)
             {
                 msg = "PlateInfo";
                 bRes = false;
             }
         }
         // 孔情報
         if (colData1[i].PatHole.Count == colData2[i].PatHole.Count)
         {
             // PatHole mirrors the L, R and M hole checks, including the SecHole null handling,
             // and leaves its j loop at the first differing hole.
             for (int j = 0; j < colData1[i].PatHole.Count; j++)
             {
                 if (colData1[i].PatHole[j].ID != colData2[i].PatHole[j].ID)
                 {
                     msg = "PatHole[j].ID";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].PatHole[j].FKiri, colData2[i].PatHole[j].FKiri))
                 {
                     msg = "PatHole[j].FKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].PatHole[j].FHoleCt != colData2[i].PatHole[j].FHoleCt)
                 {
                     msg = "PatHole[j].FHoleCt";
                     bRes = false;
                     break;
                 }
                 if (!RoundedEquals(colData1[i].PatHole[j].WKiri, colData2[i].PatHole[j].WKiri))
                 {
                     msg = "PatHole[j].WKiri";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].PatHole[j].WHoleCt != colData2[i].PatHole[j].WHoleCt)
                 {
                     msg = "PatHole[j].WHoleCt";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].PatHole[j].Name != colData2[i].PatHole[j].Name)
                 {
                     msg = "PatHole[j].Name";
                     bRes = false;
                     break;
                 }
                 if (colData1[i].PatHole[j].SecHole != null && colData2[i].PatHole[j].SecHole != null)
                 {
                     if (colData1[i].PatHole[j].SecHole != colData2[i].PatHole[j].SecHole
                         || colData1[i].PatHole[j].SecHole.HasValue != colData2[i].PatHole[j].SecHole.HasValue)
                     {
                         msg = "PatHole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
                 else
                 {
                     if (colData1[i].PatHole[j].SecHole == null
                         && colData2[i].PatHole[j].SecHole != null)
                     {
                         msg = "PatHole[j].SecHole";
                         bRes = false;
                         break;
                     }
                     if (colData1[i].PatHole[j].SecHole != null
                         && colData2[i].PatHole[j].SecHole == null)
                     {
                         msg = "PatHole[j].SecHole";
                         bRes = false;
                         break;
                     }
                 }
             }
         }
         else
         {
             msg = "PatHole.Count";
             bRes = false;
         }

         // TTK_Key may be null on either side, and its labels read GALBETIA_Key, not the field
         // name, so search for that text when tracing a message here. These breaks sit directly in
         // the i loop. A difference leaves the element loop at once, skips this element's
         // remaining checks and the message box below, and the method returns false without
         // showing anything.
         if (colData1[i].TTK_Key != null && colData2[i].TTK_Key != null)
         {
             if (colData1[i].TTK_Key.ID != colData2[i].TTK_Key.ID)
             {
                 msg = "GALBETIA_Key.ID";
                 bRes = false;
                 break;
             }
             if (colData1[i].TTK_Key.Mat_PartsNo != colData2[i].TTK_Key.Mat_PartsNo)
             {
                 msg = "GALBETIA_Key.Mat_PartsNo";
                 bRes = false;
                 break;
             }
             if (colData1[i].TTK_Key.PartsKind != colData2[i].TTK_Key.PartsKind)
             {
                 msg = "GALBETIA_Key.PartsKind";
                 bRes = false;
                 break;
             }
             if (colData1[i].TTK_Key.PartsNo != colData2[i].TTK_Key.PartsNo)
             {
                 msg = "GALBETIA_Key.PartsNo";
                 bRes = false;
                 break;
             }
         }
         else
         {
             // A null on one side against a key on the other takes the same direct exit, so this
             // case also returns false with no message box.
             if (colData1[i].TTK_Key == null && colData2[i].TTK_Key != null)
             {
                 msg = "GALBETIA_Key";
                 bRes = false;
                 break;
             }
             if (colData1[i].TTK_Key != null && colData2[i].TTK_Key == null)
             {
                 msg = "GALBETIA_Key";
                 bRes = false;
                 break;
             }
         }

         // アーチ
         if (colData1[i].Arch != colData2[i].Arch)
         {
             msg = "Arch";
             bRes = false;
         }
         
         // InpType uses the same both-non-null null handling as the other nullable fields.
         if (colData1[i].InpType != null && colData2[i].InpType != null)
         {
             if (colData1[i].InpType != colData2[i].InpType
                 || colData1[i].InpType.HasValue != colData2[i].InpType.HasValue)
             {
                 msg = "InpType";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].InpType == null && colData2[i].InpType != null)
             {
                 msg = "InpType";
                 bRes = false;
             }
             if (colData1[i].InpType != null && colData2[i].InpType == null)
             {
                 msg = "InpType";
                 bRes = false;
             }
         }
         // WeldFace here is the element's own field, distinct from WeldData[j].WeldFace compared
         // inside the weld loop.
         if (colData1[i].WeldFace != colData2[i].WeldFace)
         {
             msg = "WeldFace";
             bRes = false;
         }
         if (colData1[i].ConnectGroup != colData2[i].ConnectGroup)
         {
             msg = "ConnectGroup";
             bRes = false;
         }
         // 建方情報
         if (colData1[i].BuildStatus != colData2[i].BuildStatus)
         {
             msg = "BuildStatus";
             bRes = false;
         }
         if (colData1[i].TanFlg != colData2[i].TanFlg)
         {
             msg = "TanFlg";
             bRes = false;
         }
         // This is the element-level SecHole, with the same rule as the per-hole SecHole checks:
         // two nulls match, and a null against a value fails.
         if (colData1[i].SecHole != null && colData2[i].SecHole != null)
         {
             if (colData1[i].SecHole != colData2[i].SecHole
                 || colData1[i].SecHole.HasValue != colData2[i].SecHole.HasValue)
             {
                 msg = "SecHole";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].SecHole == null
                 && colData2[i].SecHole != null)
             {
                 msg = "SecHole";
                 bRes = false;
             }
             if (colData1[i].SecHole != null
                 && colData2[i].SecHole == null)
             {
                 msg = "SecHole";
                 bRes = false;
             }
         }
         // 穴数
         if (colData1[i].HoleCt != colData2[i].HoleCt)
         {
             // HoleCt and PLOrderFlg are plain != checks.
             msg = "HoleCt";
             bRes = false;
         }
        // グループ内孔明けフラグ
         if (colData1[i].PLOrderFlg != colData2[i].PLOrderFlg)
         {
             msg = "PLOrderFlg";
             bRes = false;
         }
         // StrutCon1 and StrutCon2 use the same null-aware comparison.
         if (colData1[i].StrutCon1 != null && colData2[i].StrutCon1 != null)
         {
             if (colData1[i].StrutCon1 != colData2[i].StrutCon1
                 || colData1[i].StrutCon1.HasValue != colData2[i].StrutCon1.HasValue)
             {
                 msg = "StrutCon1";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].StrutCon1 == null
                 && colData2[i].StrutCon1 != null)
             {
                 msg = "StrutCon1";
                 bRes = false;
             }
             if (colData1[i].StrutCon1 != null
                 && colData2[i].StrutCon1 == null)
             {
                 msg = "StrutCon1";
                 bRes = false;
             }
         }
         if (colData1[i].StrutCon2 != null && colData2[i].StrutCon2 != null)
         {
             if (colData1[i].StrutCon2 != colData2[i].StrutCon2
                 || colData1[i].StrutCon2.HasValue != colData2[i].StrutCon2.HasValue)
             {
                 msg = "StrutCon2";
                 bRes = false;
             }
         }
         else
         {
             if (colData1[i].StrutCon2 == null
                 && colData2[i].StrutCon2 != null)
             {
                 msg = "StrutCon2";
                 bRes = false;
             }
             if (colData1[i].StrutCon2 != null
                 && colData2[i].StrutCon2 == null)
             {
                 msg = "StrutCon2";
                 bRes = false;
             }
         }

         // 種類を格納
         if (colData1[i].SumKind != colData2[i].SumKind)
         {
             msg = "SumKind";
             bRes = false;
         }

         // End of this element's checks, reached unless a TTK_Key difference already left the
         // loop. On a failure it shows the index and the last label and then stops, so later
         // elements are not compared even if they also differ.
         if (!bRes)
        {
            // The message is the element index, a colon and the label. For element 3 where only
            // Mass differs, the text is 3:Mass.
            System.Windows.Forms.MessageBox.Show(i.ToString() + ":" + msg);
            // Stops the element loop after the first failing element. bRes is already false, so
            // the return below gives false.
            break;
        }
    }
    // True only if the length check passed and every element passed every check. False after a
    // length difference, after the first failing element, or after a TTK_Key exit.
    return bRes;
    }
    }
}
