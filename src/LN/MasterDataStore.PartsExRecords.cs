/*
 * Decides whether two part definitions and all their child records are equivalent, and holds the
 * record types those checks walk over. PartsEx.Comp is the entry point. It settles on GUIDs when
 * either side has one, compares the parents one level up, then compares scalar fields, and matches
 * each list (points, Data, Assist, PartsGroup) without regard to order, handing each element to
 * PartsEx_Data.Comp, PartsEx_Assist.Comp or PartsEx_PartsGroup.Comp. Data entries refer to plates
 * or materials by ID, so the caller passes base and dest lookup lists, which the GetData_ helpers
 * scan to resolve IDs and parent IDs before PartsEx_Parts.Comp or PartsEx_Material2.Comp run.
 * PartsGroup entries point back into their owning part's Data and Assist lists by index and ID,
 * which is why the owning PartsEx is passed along with them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Geometry;
using Material = SteelFrame.BarModel.BarTypes.Material;

namespace LN
{
  /// <summary>
  ///<para>[ｸﾗｽ  名] MasterDataStore.Records.PartsEx.cs</para>
  ///<para>[説   明] 部材ｸﾗｽ</para>
  /// </summary>
  public partial class MasterDataStore
  {
    public partial class Records
    {
      /// <summary>ﾌﾟﾛﾊﾟﾃｨ</summary>
      public partial class PartsEx : DataBase
      {
        /// <summary>部材比較</summary>
        public static bool Comp(
          PartsEx vobjBase,
          PartsEx vobjBase_Parent,
          List<PartsEx_Parts> vcolParts_Base,
          List<PartsEx_Material2> vcolMaterial2_Base,
          List<PartsEx_Group> vcolGroup_Base,
          PartsEx vobjDest,
          PartsEx vobjDest_Parent,
          List<PartsEx_Parts> vcolParts_Dest,
          List<PartsEx_Material2> vcolMaterial2_Dest,
          List<PartsEx_Group> vcolGroup_Dest)
        {
          // Null on both sides counts as equal and null on one side does not; this is also what
          // ends the parent comparison below, which recurses with null grandparents so parents are
          // compared only one level up. After this check, a non-empty GUID on either side makes
          // the result simply whether the two GUIDs are equal, so no later field is examined and a
          // part with a GUID never matches one without.
          if (vobjBase == null && vobjDest == null)
            return true;
          else if (vobjBase != null && vobjDest == null)
            return false;
          else if (vobjBase == null && vobjDest != null)
            return false;

          //GUIDがあればGUIDで比較
          if (!string.IsNullOrEmpty(vobjBase.GUID) || !string.IsNullOrEmpty(vobjDest.GUID))
            return vobjBase.GUID == vobjDest.GUID;

          //親比較
          if (Comp(
            vobjBase_Parent, null, vcolParts_Base, vcolMaterial2_Base, vcolGroup_Base,
            vobjDest_Parent, null, vcolParts_Dest, vcolMaterial2_Dest, vcolGroup_Dest) == false)
            return false;
          //名称
          if (vobjBase.Name != vobjDest.Name)
            return false;
          //略称
          if (vobjBase.NickName != vobjDest.NickName)
            return false;
          //備考
          if (vobjBase.DMemo != vobjDest.DMemo)
            return false;
          //ﾀｲﾌﾟ
          if (vobjBase.Type != vobjDest.Type)
            return false;
          //基準点
          if (vobjBase.Point.Length != vobjDest.Point.Length)
            return false;
          //最初に使用したﾃﾞｰﾀのIndex
          HashSet<int> colUseIndex = new HashSet<int>();
          // This is greedy one-to-one matching that ignores order: each base point claims the
          // first unused dest point that zDL_3DPoint.Comp accepts, and its index goes into
          // colUseIndex so no dest point is paired twice. With equal lengths, base [A,B] against
          // dest [B,A] pairs A with dest 1 and B with dest 0 and passes, while base [A,A] against
          // dest [A,B] fails because the second A finds only B left.
          for (int i = 0; i < vobjBase.Point.Length; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < vobjDest.Point.Length; j++)
            {
              if (!colUseIndex.Contains(j))
              {
                if (zDL_3DPoint.Comp(vobjBase.Point[i], vobjDest.Point[j]) == true)
                {
                  blnFind = true;
                  colUseIndex.Add(j);
                  break;
                }
              }
            }
            // A single base point without an unused partner makes the whole part unequal.
            if (blnFind == false)
              return false;
          }

          //ﾃﾞｰﾀ
          if (vobjBase.Data.Count != vobjDest.Data.Count)
            return false;
          //最初に使用したﾃﾞｰﾀのIndex
          HashSet<int> colDestUseIndexD2 = new HashSet<int>();
          // Data entries are matched by the same greedy scheme, but each pair is judged by
          // PartsEx_Data.Comp, which needs the base and dest plate and material lists to resolve
          // the IDs the entries hold.
          for (int i2 = 0; i2 < vobjBase.Data.Count; i2++)
          {
            PartsEx_Data pobjBase2 = vobjBase.Data[i2];
            bool blnFind = false;
            for (int j2 = 0; j2 < vobjDest.Data.Count; j2++)
            {
              if (!colDestUseIndexD2.Contains(j2))
              {
                if (PartsEx_Data.Comp(
                  pobjBase2, vcolParts_Base, vcolMaterial2_Base,
                  vobjDest.Data[j2], vcolParts_Dest, vcolMaterial2_Dest) == true)
                {
                  blnFind = true;
                  colDestUseIndexD2.Add(j2);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          //BzMat
          if (!MaterialsEqual(vobjBase.BzMat, vobjDest.BzMat))
            return false;
          //備考2
          if (vobjBase.Memo2 != vobjDest.Memo2)
            return false;
          //ｸﾞﾙｰﾌﾟID
          if (vobjBase.GroupID != 0 && vobjDest.GroupID != 0)
          {
            // Both parts name a group, so each ID is looked up in its own side's group list; the
            // raw IDs are not compared, only the group records they resolve to.
            PartsEx_Group pobjGroup_Base;
            GetData_Group(vcolGroup_Base, vobjBase.GroupID, out pobjGroup_Base);
            PartsEx_Group pobjGroup_Dest;
            GetData_Group(vcolGroup_Dest, vobjDest.GroupID, out pobjGroup_Dest);

            // If neither ID resolves, the groups count as equal and comparison goes on; if only
            // one resolves, the parts differ.
            if (pobjGroup_Base == null && pobjGroup_Dest != null)
              return false;
            else if (pobjGroup_Base != null && pobjGroup_Dest == null)
              return false;
            else if (pobjGroup_Base != null && pobjGroup_Dest != null)
            {
              if (PartsEx_Group.Comp(pobjGroup_Base, pobjGroup_Dest) == false)
                return false;
            }
          }
          else if (vobjBase.GroupID != 0 || vobjDest.GroupID != 0)
          {
            // Exactly one side has GroupID 0 here, so one part has a group and the other has none.
            return false;
          }

          //ﾀｲﾌﾟが図面の場合
          if (vobjBase.Type == Enums.PartsEx.Type.Figure)
          {
            // These fields are compared only for the Figure type; Type was already checked equal,
            // so testing the base side alone is enough.
            if (vobjBase.FileName != vobjDest.FileName)
              return false;
            if (vobjBase.MstNameView != vobjDest.MstNameView)
              return false;
            if (vobjBase.Mass != vobjDest.Mass)
              return false;
            if (vobjBase.Area != vobjDest.Area)
              return false;
            if (vobjBase.ChartView != vobjDest.ChartView)
              return false;
          }

          //補助線
          if (vobjBase.Assist.Count != vobjDest.Assist.Count)
            return false;
          //最初に使用したDataのIndex
          HashSet<int> colDestUseIndexA2 = new HashSet<int>();
          // Assist lines are matched greedily with PartsEx_Assist.Comp, which looks only at line
          // geometry, so assist IDs may differ between the two parts and still match.
          for (int i2 = 0; i2 < vobjBase.Assist.Count; i2++)
          {
            bool blnFind = false;
            for (int j2 = 0; j2 < vobjDest.Assist.Count; j2++)
            {
              if (!colDestUseIndexA2.Contains(j2))
              {
                if (PartsEx_Assist.Comp(vobjBase.Assist[i2], vobjDest.Assist[j2]) == true)
                {
                  blnFind = true;
                  colDestUseIndexA2.Add(j2);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          //ﾊﾟｰﾂｸﾞﾙｰﾌﾟ
          if (vobjBase.PartsGroup.Count != vobjDest.PartsGroup.Count)
            return false;
          //最初に使用した結果のIndex
          HashSet<int> colLastUseIndex3 = new HashSet<int>();
          for (int i2 = 0; i2 < vobjBase.PartsGroup.Count; i2++)
          {
            bool blnFind = false;
            for (int j2 = 0; j2 < vobjDest.PartsGroup.Count; j2++)
            {
              if (!colLastUseIndex3.Contains(j2))
              {
                // The owning parts go along with each group because a group stores indexes into
                // Data and IDs into Assist of its own part and must resolve them on its own side
                // before comparing.
                if (PartsEx_PartsGroup.Comp(
                  vobjBase.PartsGroup[i2], vobjBase, vcolParts_Base, vcolMaterial2_Base,
                  vobjDest.PartsGroup[j2], vobjDest, vcolParts_Dest, vcolMaterial2_Dest) == true)
                {
                  blnFind = true;
                  colLastUseIndex3.Add(j2);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }
          // Reaching here means every field and every list above found a match.
          return true;
        }



        /// <summary>部材取得</summary>
        public static bool GetData_Parts(List<PartsEx_Parts> vcolParts, int vintID, out PartsEx_Parts robjParts)
        {
          // Linear scan that returns the first part whose RecordId equals vintID; with no match,
          // robjParts stays null and false is returned. Callers in this file test the null out
          // value rather than the return value.
          robjParts = null;
          foreach (PartsEx_Parts objPartsBase in vcolParts)
          {
            if (objPartsBase.RecordId == vintID)
            {
              robjParts = objPartsBase;
              return true;
            }
          }
          return false;
        }

        /// <summary>材料2取得</summary>
        public static bool GetData_PartsMaterial2(List<PartsEx_Material2> vcolPartsEx_Material2, int vintID, out PartsEx_Material2 robjPartsEx_Material2)
        {
          // Same first-match scan over RecordId, here for material records; an ID absent from the
          // list gives null and false.
          robjPartsEx_Material2 = null;
          foreach (PartsEx_Material2 pobjPartsEx_Material2 in vcolPartsEx_Material2)
          {
            if (pobjPartsEx_Material2.RecordId == vintID)
            {
              robjPartsEx_Material2 = pobjPartsEx_Material2;
              return true;
            }
          }
          return false;
        }

        /// <summary>ｸﾞﾙｰﾌﾟ取得</summary>
        public static bool GetData_Group(List<PartsEx_Group> vcolGroup, int vintID, out PartsEx_Group robjGroup)
        {
          // Unlike the parts and material lookups, groups are keyed on ID rather than RecordId.
          robjGroup = null;
          foreach (PartsEx_Group objGroupBase in vcolGroup)
          {
            if (objGroupBase.ID == vintID)
            {
              robjGroup = objGroupBase;
              return true;
            }
          }
          return false;
        }

      }

      #region "企画QSでの補助線"
      /// <summary>企画QSでの補助線</summary>
      public class PartsEx_Assist
      {
        /// <summary>ID</summary>
        public int ID;
        /// <summary>2点</summary>
        public zDL_3DLine Line;

        /// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Assist()
        {
          // A new assist has ID 0 and a freshly constructed line.
          this.ID = 0;
          this.Line = new zDL_3DLine();
        }

        /// <summary>ｺﾋﾟｰｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Assist(PartsEx_Assist vobjOther)
        {
          this.ID = vobjOther.ID;
          // The line is built anew through zDL_3DLine's copy constructor rather than assigned, so
          // the two assists hold separate Line objects.
          this.Line = new zDL_3DLine(vobjOther.Line);
        }

        public bool Comp(PartsEx_Assist vobjDest)
        {
          // Instance form that forwards to the static comparison with this as the base.
          return Comp(this, vobjDest);
        }

        public static bool Comp(
          PartsEx_Assist vobjBase,
          PartsEx_Assist vobjDest)
        {
          // Only the two lines are compared and ID is ignored, which lets groups refer to assists
          // under different IDs in the base and dest parts and still match.
          if (vobjBase.Line.Comp(vobjDest.Line) == false)
            return false;

          return true;
        }

      }
      #endregion
      #region "補助線group"
      /// <summary> 補助線group</summary>
      public class PartsEx_PartsGroup
      {
        /// <summary>名称</summary>
        public string Name = "";
        /// <summary>色</summary>
        public System.Drawing.Color Color;
        /// <summary>材料ID</summary>
        public int BzMatID;
        /// <summary>材料</summary>
        public Material BzMat = new Material();
        /// <summary>長さ</summary>
        public double Length;
        /// <summary>部材ﾘｽﾄのIndexﾘｽﾄ</summary>
        public List<int> PartsIndex = new List<int>();
        /// <summary>補助線のIDﾘｽﾄ</summary>
        public List<int> AsstID = new List<int>();

        /// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_PartsGroup() { }

        /// <summary>ｺﾋﾟｰｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_PartsGroup(PartsEx_PartsGroup vobjPartsGroup)
        {
          Name = vobjPartsGroup.Name;
          BzMatID = vobjPartsGroup.BzMatID;
          BzMat = new Material(vobjPartsGroup.BzMat);
          Length = vobjPartsGroup.Length;
          // The color is rebuilt from its four ARGB channels; Comp compares colors through ToArgb,
          // so the copy compares equal to its source.
          Color = System.Drawing.Color.FromArgb(vobjPartsGroup.Color.A, vobjPartsGroup.Color.R, vobjPartsGroup.Color.G, vobjPartsGroup.Color.B);
          // Index and ID lists are copied element by element so the new group owns its own lists.
          for (int i = 0; i < vobjPartsGroup.PartsIndex.Count; i++)
          {
            PartsIndex.Add(vobjPartsGroup.PartsIndex[i]);
          }
          for (int i = 0; i < vobjPartsGroup.AsstID.Count; i++)
          {
            AsstID.Add(vobjPartsGroup.AsstID[i]);
          }
        }

        /// <summary>比較</summary>
        public bool Comp(
          PartsEx vobjPartsEx_Base,
          List<PartsEx_Parts> vcolParts_Base, List<PartsEx_Material2> vcolMaterial2_Base,
          PartsEx_PartsGroup vobjDest, PartsEx vobjPartsEx_Dest,
          List<PartsEx_Parts> vcolParts_Dest, List<PartsEx_Material2> vcolMaterial2_Dest)
        {
          // Instance form that forwards to the static comparison with this as the base group.
          return Comp(this, vobjPartsEx_Base, vcolParts_Base, vcolMaterial2_Base, vobjDest, vobjPartsEx_Dest, vcolParts_Dest, vcolMaterial2_Dest);
        }

        /// <summary>比較</summary>
        public static bool Comp(
          PartsEx_PartsGroup vobjBase, PartsEx vobjPartsEx_Base,
          List<PartsEx_Parts> vcolParts_Base, List<PartsEx_Material2> vcolMaterial2_Base,
          PartsEx_PartsGroup vobjDest, PartsEx vobjPartsEx_Dest,
          List<PartsEx_Parts> vcolParts_Dest, List<PartsEx_Material2> vcolMaterial2_Dest)
        {
          //名称
          if (vobjBase.Name != vobjDest.Name)
            return false;
          //色
          if (vobjBase.Color.ToArgb() != vobjDest.Color.ToArgb())
            return false;
          //部材IndexList
          if (vobjBase.PartsIndex.Count != vobjDest.PartsIndex.Count)
            return false;

          // Name and color have matched and the index counts are equal. PartsIndex values are
          // 0-based positions in the owning part's Data list: each in-range index is resolved to a
          // copy of that entry, and negative or out-of-range ones are dropped. For example,
          // PartsIndex [0,3] on a part with 2 Data entries yields only entry 0.
          List<PartsEx_Data> colBase = new List<PartsEx_Data>();
          List<PartsEx_Data> colDest = new List<PartsEx_Data>();
          for (int i = 0; i < vobjBase.PartsIndex.Count; i++)
          {
            if (vobjBase.PartsIndex[i] >= 0 && vobjBase.PartsIndex[i] < vobjPartsEx_Base.Data.Count)
            {
              colBase.Add(new PartsEx_Data(vobjPartsEx_Base.Data[vobjBase.PartsIndex[i]]));
            }
          }
          for (int i = 0; i < vobjDest.PartsIndex.Count; i++)
          {
            if (vobjDest.PartsIndex[i] >= 0 && vobjDest.PartsIndex[i] < vobjPartsEx_Dest.Data.Count)
            {
              colDest.Add(new PartsEx_Data(vobjPartsEx_Dest.Data[vobjDest.PartsIndex[i]]));
            }
          }

          // The resolved entries are matched greedily one-to-one with PartsEx_Data.Comp, so a
          // group's parts may be listed in any order.
          HashSet<int> colUseIndex = new HashSet<int>();
          for (int i = 0; i < colBase.Count; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < colDest.Count; j++)
            {
              if (!colUseIndex.Contains(j))
              {
                if (PartsEx_Data.Comp(colBase[i], vcolParts_Base, vcolMaterial2_Base, colDest[j], vcolParts_Dest, vcolMaterial2_Dest) == true)
                {
                  blnFind = true;
                  colUseIndex.Add(j);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          //補助線リスト
          if (vobjBase.AsstID.Count != vobjDest.AsstID.Count)
            return false;
          // Each AsstID is resolved to the first Assist in the owning part whose ID equals it, and
          // IDs with no such Assist add nothing. For AsstID [5] and Assist IDs [3,5], a copy of
          // the second assist is collected.
          List<PartsEx_Assist> colBaseAssist = new List<PartsEx_Assist>();
          List<PartsEx_Assist> colDestAssist = new List<PartsEx_Assist>();
          for (int i = 0; i < vobjBase.AsstID.Count; i++)
          {
            for (int j = 0; j < vobjPartsEx_Base.Assist.Count; j++)
            {
              if (vobjBase.AsstID[i] == vobjPartsEx_Base.Assist[j].ID)
              {
                colBaseAssist.Add(new PartsEx_Assist(vobjPartsEx_Base.Assist[j]));
                break;
              }
            }
          }
          for (int i = 0; i < vobjDest.AsstID.Count; i++)
          {
            for (int j = 0; j < vobjPartsEx_Dest.Assist.Count; j++)
            {
              if (vobjDest.AsstID[i] == vobjPartsEx_Dest.Assist[j].ID)
              {
                colDestAssist.Add(new PartsEx_Assist(vobjPartsEx_Dest.Assist[j]));
                break;
              }
            }
          }
          // The collected assists are paired greedily by line geometry alone.
          HashSet<int> colUseIndex2 = new HashSet<int>();
          for (int i = 0; i < colBaseAssist.Count; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < colDestAssist.Count; j++)
            {
              if (!colUseIndex2.Contains(j))
              {
                if (colBaseAssist[i].Comp(colDestAssist[j]) == true)
                {
                  blnFind = true;
                  colUseIndex2.Add(j);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          // BzMatID, BzMat and Length play no part in this comparison.
          return true;
        }

      }
      #endregion
      #region "2DのﾃﾞｰﾀIndex(1～)"
      /// <summary>2DのﾃﾞｰﾀIndex(1～)</summary>
      public class PartsEx_Data : IDLCopy<PartsEx_Data>
      {
        /// <summary>ID</summary>
        public int ID;
        /// <summary>ﾊﾟｰﾂ種類</summary>
        public Enums.PartsEx.PartsType PartsType;
        /// <summary>板部材or材料ID</summary>
        public int PartsID;
        /// <summary>部材GUID</summary>
        public string PartsGUID;
        /// <summary>溶接方法ID</summary>
        public int WeldMethodID;
        /// <summary>溶接長</summary>
        public double WeldLen;
        /// <summary>通常or段取り等</summary>
        public Enums.PartsEx.Kind Kind;
        /// <summary>新規ﾌﾗｸﾞ</summary>
        public bool NewFlg;
        /// <summary>2点</summary>
        public zDL_3DPoint[] Point;

        /// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Data()
        {
          // The defaults are a plate type with no part (PartsID 0), normal kind, marked new, and
          // three points. Point 1 gets X = 1 and point 2 gets Y = 1, while point 0 keeps its
          // default values.
          this.ID = 0;
          this.PartsType = Enums.PartsEx.PartsType.Plate;
          this.PartsID = 0;
          this.PartsGUID = "";
          this.WeldMethodID = 0;
          this.WeldLen = 0;
          this.Kind = Enums.PartsEx.Kind.Normal;
          this.NewFlg = true;
          this.Point = new zDL_3DPoint[3];
          for (int i = 0; i < this.Point.Length; i++)
          {
            if (i == 1)
              this.Point[i].X = 1;
            else if (i == 2)
              this.Point[i].Y = 1;
          }
        }

        /// <summary>ｺﾋﾟｰｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Data(PartsEx_Data robjItem)
        {
          // Field-by-field copy; the Point array is allocated with three slots and filled from
          // robjItem.Point in order.
          this.ID = robjItem.ID;
          this.PartsType = robjItem.PartsType;
          this.PartsID = robjItem.PartsID;
          this.PartsGUID = robjItem.PartsGUID;
          this.WeldMethodID = robjItem.WeldMethodID;
          this.WeldLen = robjItem.WeldLen;
          this.Kind = robjItem.Kind;
          this.NewFlg = robjItem.NewFlg;
          this.Point = new zDL_3DPoint[3];
          for (int i = 0; i < robjItem.Point.Length; i++)
          {
            this.Point[i] = robjItem.Point[i];
          }
        }

        /// <summary>ｺﾋﾟｰ</summary>
        public void Copy(ref PartsEx_Data robjItem)
        {
          // Writes this entry's values into the existing object robjItem instead of creating a new
          // one. Its Point array is replaced by a new array of this entry's length, so the two
          // entries do not share an array afterwards.
          robjItem.ID = this.ID;
          robjItem.PartsType = this.PartsType;
          robjItem.PartsID = this.PartsID;
          robjItem.PartsGUID = this.PartsGUID;
          robjItem.WeldMethodID = this.WeldMethodID;
          robjItem.WeldLen = this.WeldLen;
          robjItem.Kind = this.Kind;
          robjItem.NewFlg = this.NewFlg;
          robjItem.Point = new zDL_3DPoint[this.Point.Length];
          for (int i = 0; i < this.Point.Length; i++)
          {
            robjItem.Point[i] = this.Point[i];
          }
        }

        /// <summary>比較</summary>
        public bool Comp(
          List<PartsEx_Parts> vcolParts_Base, List<PartsEx_Material2> vcolMaterial2_Base,
          PartsEx_Data vobjDest,
          List<PartsEx_Parts> vcolParts_Dest, List<PartsEx_Material2> vcolMaterial2_Dest)
        {
          // Instance form that forwards to the static comparison with this as the base entry.
          return Comp(this, vcolParts_Base, vcolMaterial2_Base, vobjDest, vcolParts_Dest, vcolMaterial2_Dest);
        }

        /// <summary>比較</summary>
        public static bool Comp(
          PartsEx_Data vobjBase,
          List<PartsEx_Parts> vcolParts_Base, List<PartsEx_Material2> vcolMaterial2_Base,
          PartsEx_Data vobjDest,
          List<PartsEx_Parts> vcolParts_Dest, List<PartsEx_Material2> vcolMaterial2_Dest)
        {
          // The part kind must match first because it decides which lookup lists PartsID is
          // resolved in; any PartsType other than Plate or Material skips the ID lookup and goes
          // straight to the common fields.
          if (vobjBase.PartsType != vobjDest.PartsType)
            return false;

          // For plates, PartsID 0 means no plate. When both sides name one, each ID is resolved in
          // its own side's parts list together with the parent given by ParentID, and the four
          // records go to PartsEx_Parts.Comp, which decides by GUID when one is present and
          // otherwise by content.
          if (vobjBase.PartsType == Enums.PartsEx.PartsType.Plate)
          {
            if (vobjBase.PartsID != 0 && vobjDest.PartsID != 0)
            {
              PartsEx_Parts pobjParts_Base;
              PartsEx.GetData_Parts(vcolParts_Base, vobjBase.PartsID, out pobjParts_Base);
              if (pobjParts_Base == null)
                return false;
              PartsEx_Parts pobjParts_ParentBase;
              // An ID that is not in vcolParts_Base counts as a mismatch.
              PartsEx.GetData_Parts(vcolParts_Base, pobjParts_Base.ParentID, out pobjParts_ParentBase);

              PartsEx_Parts pobjParts_Dest;
              PartsEx.GetData_Parts(vcolParts_Dest, vobjDest.PartsID, out pobjParts_Dest);
              if (pobjParts_Dest == null)
                return false;
              PartsEx_Parts pobjParts_ParentDest;
              // A ParentID that is not found leaves the parent null; PartsEx_Parts.Comp treats two
              // null parents as equal and one null parent as a difference.
              PartsEx.GetData_Parts(vcolParts_Dest, pobjParts_Dest.ParentID, out pobjParts_ParentDest);

              if (PartsEx_Parts.Comp(pobjParts_Base, pobjParts_ParentBase, pobjParts_Dest, pobjParts_ParentDest) == false)
                return false;
            }
            else if (vobjBase.PartsID != 0 || vobjDest.PartsID != 0)
            {
              // One side names a plate and the other does not.
              return false;
            }
          }
          else if (vobjBase.PartsType == Enums.PartsEx.PartsType.Material)
          {
            // Same scheme as plates, but using the material lists. An unknown ID here also counts
            // as a mismatch.
            if (vobjBase.PartsID != 0 && vobjDest.PartsID != 0)
            {
              PartsEx_Material2 pobjMaterial_Base;
              PartsEx.GetData_PartsMaterial2(vcolMaterial2_Base, vobjBase.PartsID, out pobjMaterial_Base);
              if (pobjMaterial_Base == null)
                return false;
              PartsEx_Material2 pobjMaterial_ParentBase;
              PartsEx.GetData_PartsMaterial2(vcolMaterial2_Base, pobjMaterial_Base.ParentID, out pobjMaterial_ParentBase);

              PartsEx_Material2 pobjMaterial_Dest;
              PartsEx.GetData_PartsMaterial2(vcolMaterial2_Dest, vobjDest.PartsID, out pobjMaterial_Dest);
              if (pobjMaterial_Dest == null)
                return false;
              PartsEx_Material2 pobjMaterial_ParentDest;
              PartsEx.GetData_PartsMaterial2(vcolMaterial2_Dest, pobjMaterial_Dest.ParentID, out pobjMaterial_ParentDest);

              if (PartsEx_Material2.Comp(pobjMaterial_Base, pobjMaterial_ParentBase, pobjMaterial_Dest, pobjMaterial_ParentDest) == false)
                return false;
            }
            else if (vobjBase.PartsID != 0 || vobjDest.PartsID != 0)
            {
              // One side names a material and the other does not.
              return false;
            }
          }

          //WeldMethodID
          if (vobjBase.WeldMethodID != vobjDest.WeldMethodID)
            return false;
          //WeldLen
          if (vobjBase.WeldLen != vobjDest.WeldLen)
            return false;
          //Kind
          if (vobjBase.Kind != vobjDest.Kind)
            return false;
          //NewFlg
          if (vobjBase.NewFlg != vobjDest.NewFlg)
            return false;
          //基準点
          if (vobjBase.Point.Length != vobjDest.Point.Length)
            return false;
          //最初に使用したﾃﾞｰﾀのIndex
          HashSet<int> colUseIndex = new HashSet<int>();
          // The entry's points are matched greedily without regard to order, like the part's base
          // points. WeldLen above is compared with exact floating-point equality, and ID is never
          // compared, so entries with different IDs but equal content match.
          for (int i = 0; i < vobjBase.Point.Length; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < vobjDest.Point.Length; j++)
            {
              if (!colUseIndex.Contains(j))
              {
                if (zDL_3DPoint.Comp(vobjBase.Point[i], vobjDest.Point[j]) == true)
                {
                  blnFind = true;
                  colUseIndex.Add(j);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          //PartsGUID
          if (vobjBase.PartsGUID != vobjDest.PartsGUID)
            return false;

          // PartsGUID, compared just before this as an exact string match, is checked in addition
          // to the ID-based lookup rather than instead of it.
          return true;
        }

      }
      #endregion
      #region "2D部材ｸﾗｽ"
      /// <summary>2D部材ｸﾗｽ</summary>
      public partial class PartsEx_Parts : DataBase
      {
        /// <summary> GUID</summary>
        public string GUID;
        /// <summary> 部材ID</summary>
        public string PSID;
        /// <summary> 製作会社</summary>
        public string Company;
        /// <summary> 所有者</summary>
        public string Owner;
        /// <summary> 材料ID</summary>
        public int BzMatID;
        /// <summary> 材料</summary>
        public Material BzMat;
        /// <summary>図面形状</summary>
        public List<zLNSFDLiner.Types.Figure2D> Figure;
        /// <summary>板厚</summary>
        public double PLWidth;
        /// <summary>板幅</summary>
        public double PLHeight;
        /// <summary>板厚取り位置</summary>
        public zLNSFDLiner.Enums.PlateBasis PlateBasis;

        /// <summary>部材ﾊﾟｰﾂの孔ﾃﾞｰﾀ</summary>
        public List<PartsEx_Hole> HoleInfo;
        /// <summary>Pat有りor無し</summary>
        public Enums.PartsEx.PartsExPattern Pat;

        /// <summary>孔(半径)</summary>
        public List<zDL_3DPoint> Hole
        {
          get
          {
            // Presents each hole as a point whose X and Y are the hole position and whose Z is the
            // radius, half of Diameter3; a hole with Diameter3 22 at (100, 50) becomes (100, 50,
            // 11). A new list is built on every read, so adding to the returned list does not
            // change HoleInfo.
            List<zDL_3DPoint> dblHole = new List<zDL_3DPoint>();
            foreach (PartsEx_Hole objHole2 in this.HoleInfo)
            {
              zDL_3DPoint pobjWork2 = new zDL_3DPoint(objHole2.Pos.X, objHole2.Pos.Y, (objHole2.Diameter3 / 2.0));
              //ﾃﾞｰﾀ格納
              dblHole.Add(pobjWork2);
            }
            return dblHole;
          }
          set
          {
            // Setting replaces HoleInfo entirely with circular holes whose Diameter3 is twice each
            // point's Z, so (100, 50, 11) becomes a circle of diameter 22 at (100, 50); a null
            // value leaves an empty list.
            this.HoleInfo = new List<PartsEx_Hole>();
            if (value != null)
            {
              foreach (zDL_3DPoint objHole in value)
              {
                PartsEx_Hole pobjHole = new PartsEx_Hole();
                pobjHole.Shape = Enums.PartsEx.HoleShape.Circle;
                pobjHole.Pos = new zDL_Point(objHole.X, objHole.Y);
                pobjHole.Diameter3 = objHole.Z * 2;
                HoleInfo.Add(pobjHole);
              }
            }
          }
        }

        /// <summary>ｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Parts()
        {
          // Strings and lists start empty rather than null, so Comp and the copy constructor can
          // read Figure, HoleInfo and BzMat without null checks; the pattern defaults to Pat and
          // the plate basis to Bottom.
          this.GUID = "";
          this.PSID = "";
          this.Company = "";
          this.Owner = "";
          this.BzMatID = 0;
          this.BzMat = new Material();
          this.HoleInfo = new List<PartsEx_Hole>();
          this.Figure = new List<zLNSFDLiner.Types.Figure2D>();
          this.Pat = Enums.PartsEx.PartsExPattern.Pat;
          this.PLWidth = 0;
          this.PLHeight = 0;
          this.PlateBasis = zLNSFDLiner.Enums.PlateBasis.Bottom;
        }

        /// <summary>ｺﾋﾟｰｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Parts(PartsEx_Parts vobjItem)
          : base(vobjItem)
        {
          // Fields declared in DataBase are handled by base(vobjItem). Material, figures and holes
          // here are rebuilt through their copy constructors, so the new part holds its own
          // objects.
          this.GUID = vobjItem.GUID;
          this.PSID = vobjItem.PSID;
          this.Company = vobjItem.Company;
          this.Owner = vobjItem.Owner;
          this.BzMatID = vobjItem.BzMatID;
          this.BzMat = new Material(vobjItem.BzMat);

          this.Figure = new List<zLNSFDLiner.Types.Figure2D>();
          for (int i = 0; i < vobjItem.Figure.Count; i++)
          {
            zLNSFDLiner.Types.Figure2D pobjFigure = new zLNSFDLiner.Types.Figure2D(vobjItem.Figure[i]);
            this.Figure.Add(pobjFigure);
          }

          this.HoleInfo = new List<PartsEx_Hole>();
          foreach (PartsEx_Hole objHole in vobjItem.HoleInfo)
          {
            this.HoleInfo.Add(new PartsEx_Hole(objHole));
          }

          this.Pat = vobjItem.Pat;
          this.PLWidth = vobjItem.PLWidth;
          this.PLHeight = vobjItem.PLHeight;
          this.PlateBasis = vobjItem.PlateBasis;
        }

        /// <summary>ｺﾋﾟｰｺﾝｽﾄﾗｸﾀ</summary>
        public PartsEx_Parts(ref PartsEx_Parts vobjItem)
          : this(vobjItem)
        {
        }

        /// <summary>比較</summary>
        public bool Comp(
          PartsEx_Parts vobjBase_Parent,
          PartsEx_Parts vobjDest, PartsEx_Parts vobjDest_Parent)
        {
          // Instance form that forwards to the static comparison with this as the base part.
          return Comp(this, vobjBase_Parent, vobjDest, vobjDest_Parent);
        }

        /// <summary>比較</summary>
        public static bool Comp(
          PartsEx_Parts vobjBase, PartsEx_Parts vobjBase_Parent,
          PartsEx_Parts vobjDest, PartsEx_Parts vobjDest_Parent)
        {
          // The same null and GUID rules as PartsEx.Comp apply: with a non-empty GUID on either
          // side only the GUIDs decide, and the parent check recurses once with null grandparents.
          if (vobjBase == null && vobjDest == null)
            return true;
          else if (vobjBase != null && vobjDest == null)
            return false;
          else if (vobjBase == null && vobjDest != null)
            return false;

          //GUIDがあればGUIDで比較
          if (!string.IsNullOrEmpty(vobjBase.GUID) || !string.IsNullOrEmpty(vobjDest.GUID))
            return vobjBase.GUID == vobjDest.GUID;

          //親比較
          if (Comp(vobjBase_Parent, null, vobjDest_Parent, null) == false)
            return false;
          //名称
          if (vobjBase.Name != vobjDest.Name)
            return false;
          //略称
          if (vobjBase.NickName != vobjDest.NickName)
            return false;
          //備考
          if (vobjBase.DMemo != vobjDest.DMemo)
            return false;
          //BzMat
          if (!MaterialsEqual(vobjBase.BzMat, vobjDest.BzMat))
            return false;

          //Figure
          if (vobjBase.Figure.Count != vobjDest.Figure.Count)
            return false;
          // Figures are matched greedily one-to-one with FiguresEqual, ignoring order.
          HashSet<int> colUseIndex = new HashSet<int>();
          for (int i = 0; i < vobjBase.Figure.Count; i++)
          {
            zLNSFDLiner.Types.Figure2D pobjFigure2D = vobjBase.Figure[i];
            int j;
            bool blnFind = false;
            for (j = 0; j < vobjDest.Figure.Count; j++)
            {
              if (!colUseIndex.Contains(j))
              {
                if (FiguresEqual(pobjFigure2D, vobjDest.Figure[j]))
                {
                  blnFind = true;
                  colUseIndex.Add(j);
                  break;
                }
              }
            }
            if (!blnFind)
              return false;
          }

          //HoleInfo
          if (vobjBase.HoleInfo.Count != vobjDest.HoleInfo.Count)
            return false;
          //最初に使用したDataのIndex
          HashSet<int> colDestUseIndexH = new HashSet<int>();
          // Holes are matched base-to-dest and then again dest-to-base, with the used-index set
          // cleared between the passes. Each pass requires every hole on one side to pair with a
          // distinct equal hole on the other.
          for (int i = 0; i < vobjBase.HoleInfo.Count; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < vobjDest.HoleInfo.Count; j++)
            {
              if (!colDestUseIndexH.Contains(j))
              {
                if (PartsEx_Hole.Comp(vobjBase.HoleInfo[i], vobjDest.HoleInfo[j]) == true)
                {
                  blnFind = true;
                  colDestUseIndexH.Add(j);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }
          // Clearing is needed because the second pass indexes base holes, so indexes left from
          // the first pass would mark base holes as already taken.
          colDestUseIndexH.Clear();
          for (int i = 0; i < vobjDest.HoleInfo.Count; i++)
          {
            bool blnFind = false;
            for (int j = 0; j < vobjBase.HoleInfo.Count; j++)
            {
              if (!colDestUseIndexH.Contains(j))
              {
                if (PartsEx_Hole.Comp(vobjDest.HoleInfo[i], vobjBase.HoleInfo[j]) == true)
                {
                  blnFind = true;
                  colDestUseIndexH.Add(j);
                  break;
                }
              }
            }
            if (blnFind == false)
              return false;
          }

          //Pat
          if (vobjBase.Pat != vobjDest.Pat)
            return false;
          //PLWidth
          if (vobjBase.PLWidth != vobjDest.PLWidth)
            return false;
          //PLHeight
          if (vobjBase.PLHeight != vobjDest.PLHeight)
            return false;
          //PlateBasis
          if (vobjBase.PlateBasis != vobjDest.PlateBasis)
            return false;

          // PLWidth and PLHeight are compared exactly, and PSID, Company, Owner and BzMatID are
          // not compared on this content path.
          return true;
        }

      }


      #endregion

    }
  }
}
