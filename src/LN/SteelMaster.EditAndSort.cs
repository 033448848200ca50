/*
 * Keeps in-memory master lists of structural members, joints, parts and four kinds of sheet input,
 * and changes them in place. The add methods ask ResolveInsertOrder for an order number, give the
 * record a new or fixed ID and append it. The edit methods find a record by ID and replace it at
 * the same index. The change methods rewrite name, nickname, parent or order fields of the first
 * record with a matching ID. Each list has a display-text cache, and these methods remove an entry
 * from it or clear it whenever a record's text or position may change. Changing OrderNo does not
 * move records; a later Refresh_DataOrder call for that kind re-sorts the list and clears its
 * cache.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    /// <summary>
    /// マスタ情報 取得用クラス
    /// </summary>
    /// <remarks></remarks>
    public partial class SteelMaster
    {
    
    /// <summary>
    /// 部品情報(Parts)のデータレコードを追加する
    /// </summary>
    /// <param name="robjParts">Partsデータクラスのインスタンス</param>
    /// <param name="vintAfterID">挿入先(指定したIDの後)</param>
    /// <returns>OK:true</returns>
    public bool Add_Parts(ref Models.Parts robjParts, int vintAfterID)
    {
      // ResolveInsertOrder settles where the new part goes relative to vintAfterID and reports the
      // order number to use. The record is then converted to clsPartsIn, which is the form the
      // parts list stores, given the next ID and appended.
      bool blnRet = false;
      int intOrderNo = 0;
      
      //データ追加先データの順番を決定する　更新後の順番No.も取得
      blnRet = ResolveInsertOrder(Enums.MstKind.Parts, ref vintAfterID, ref intOrderNo);
      // A failed order resolution stops the add before MaxPartsId is touched, so no ID is used up
      // and parts stays unchanged.
      if(blnRet == false){return false;}
      
      //ID、ParentID を付加したクラスにデータをセットする
      clsPartsIn objIn = new clsPartsIn();
      // ConvertParts builds a fresh clsPartsIn from the caller's data. The order number is set
      // only on this internal record and never reaches robjParts.
      ConvertParts(robjParts, out objIn);
      objIn.OrderNo = intOrderNo;

      //キーを更新（追加）
      MaxPartsId += 1;
      objIn.ID = MaxPartsId;
      // A ParentID of 0 marks a record with no parent, and such a record becomes its own parent.
      // With ID 13 and incoming ParentID 0, the stored ParentID is 13; a nonzero ParentID is kept.
      if(objIn.ParentID == 0){
        objIn.ParentID = objIn.ID;
      }
      // Only ID and ParentID are copied back through the ref parameter, so the caller can refer to
      // the stored record afterwards. OrderNo stays only in the stored copy.
      robjParts.ID       = objIn.ID;
      robjParts.ParentID = objIn.ParentID;

      //追加
      parts.Add(objIn);
      
      return true;
    }
    
    
    
/// <summary>
    /// 鉄骨柱材情報(SRCColumn)のデータレコードを追加する
    /// </summary>
    /// <param name="robjSRCColumn">SRCColumnデータクラスのインスタンス</param>
    /// <returns>OK:true</returns>
    public bool Add_SRCColumn_Fix(ref Models.SRCColumn robjSRCColumn)
    {
      // Fixed add: passes -1 and true, so InsertSrcColumn keeps the caller's ID, ParentID and
      // OrderNo and only raises MaxSrcId to cover that ID. ResolveInsertOrder is still called and
      // can still make the add fail.
      return this.InsertSrcColumn(ref robjSRCColumn, -1, true);
    }
    
    public bool Add_SRCColumn(ref Models.SRCColumn robjSRCColumn)
    {
      // Automatic add with no anchor record: -1 goes to ResolveInsertOrder as the after-ID, and a
      // new ID is drawn from MaxSrcId.
      return this.InsertSrcColumn(ref robjSRCColumn, -1, false);
    }
    
    public bool Add_SRCColumn(ref Models.SRCColumn robjSRCColumn, int vintAfterID)
    {
      // Automatic add placed after the column whose ID is vintAfterID. The order number comes back
      // from ResolveInsertOrder.
      return this.InsertSrcColumn(ref robjSRCColumn, vintAfterID, false);
    }
    
    /// <summary>
    /// Shared body for the three SRCColumn adds. Unlike the parts and joint adds, no converted copy
    /// is made: the caller's own object is filled in and passed to srcColumns.Add.
    /// </summary>
    private bool InsertSrcColumn(ref Models.SRCColumn robjSRCColumn, int vintAfterID, bool vblnFix)
    {
      bool blnRet = false;
      int intOrderNo = 0;
      
      //データ追加先データの順番を決定する　更新後の順番No.も取得
      blnRet = ResolveInsertOrder(Enums.MstKind.SRCColumn, ref vintAfterID, ref intOrderNo);
      // On failure nothing is assigned or added, and MaxSrcId is unchanged.
      if(blnRet == false){return false;}

      //データをセットする
      this.AssignSrcColumnMaterials(ref robjSRCColumn);

      //キーを更新（追加）
      if(vblnFix == false)
      {
        // Automatic mode overwrites OrderNo and ID. With MaxSrcId at 7, the column gets ID 8, and
        // also ParentID 8 if it arrived with 0.
        robjSRCColumn.OrderNo = intOrderNo;
        MaxSrcId += 1;
        robjSRCColumn.ID = MaxSrcId;
        if(robjSRCColumn.ParentID == 0){
          robjSRCColumn.ParentID = robjSRCColumn.ID;
        }
      }
      else
      {
        // Fixed mode keeps the incoming ID and only ever raises the counter. Loading ID 20 with
        // MaxSrcId at 8 sets the counter to 20, so the next automatic add yields 21. Loading ID 5
        // leaves the counter at 8.
        if(MaxSrcId < robjSRCColumn.ID)
        {
          MaxSrcId = robjSRCColumn.ID;
        }
      }

      //追加
      srcColumns.Add(robjSRCColumn);
      
      return true;
    }


/// <summary>
    /// 継手情報(Joint)のデータレコードを追加する
    /// </summary>
    /// <param name="robjJoint">Jointデータクラスのインスタンス</param>
    /// <param name="vintAfterID">挿入先(指定したIDの後)</param>
    /// <returns>OK:true</returns>
    public bool Add_Joint_Fix(ref Models.Joint robjJoint)
    {
      // This fixed variant keeps the caller's ID and OrderNo, and it never lowers maxJointId.
      return this.InsertJoint(ref robjJoint, -1, true);
    }
    
    public bool Add_Joint(ref Models.Joint robjJoint)
    {
      // Automatic joint add with no anchor record; the new ID comes from maxJointId.
      return this.InsertJoint(ref robjJoint, -1, false);
    }
    
    public bool Add_Joint(ref Models.Joint robjJoint, int vintAfterID)
    {
      // Automatic joint add placed after the joint whose ID is vintAfterID.
      return this.InsertJoint(ref robjJoint, vintAfterID, false);
    }
    
    /// <summary>
    /// Shared body for the joint adds. The caller's Joint is converted to the clsJointIn form that
    /// the joints list stores. In both modes, only ID and ParentID are copied back to robjJoint at
    /// the end.
    /// </summary>
    private bool InsertJoint(ref Models.Joint robjJoint, int vintAfterID, bool vblnFix)
    {
      bool blnRet = false;
      int intOrderNo = 0;
      
      //データ追加先データの順番を決定する　更新後の順番No.も取得
      blnRet = ResolveInsertOrder(Enums.MstKind.Joint, ref vintAfterID, ref intOrderNo);
      // Returning here leaves maxJointId and joints untouched.
      if(blnRet == false){return false;}

      //ID、ParentID を付加したクラスにデータをセットする
      clsJointIn objIn = new clsJointIn();
      // The internal record is converted and then passed with materialData to SetRecord_JointIn
      // before any key is assigned. Both modes therefore store a record prepared the same way.
      zLNBzMst_Joint_Edit.Convert_OutToIn_ALL(robjJoint, ref objIn);
      zLNBzMst_Joint_Edit.SetRecord_JointIn(ref materialData, ref objIn);

      //キーを更新（追加）
      if(vblnFix == false)
      {
        // Automatic mode: the order number comes from ResolveInsertOrder. With maxJointId at 3,
        // the joint gets ID 4, and ParentID 4 if it arrived with 0.
        objIn.OrderNo = intOrderNo;
        maxJointId += 1;
        objIn.ID = maxJointId;
        if(objIn.ParentID == 0){
          objIn.ParentID = objIn.ID;
        }
      }
      else
      {
        // This is the same rule as for SRCColumn: a fixed ID never lowers maxJointId, so automatic
        // IDs stay above every loaded ID.
        if(maxJointId < objIn.ID)
        {
          maxJointId = objIn.ID;
        }
      }
      // This runs after either branch. A fixed add echoes the caller's own ID and ParentID, and an
      // automatic add reports the newly assigned ones.
      robjJoint.ID       = objIn.ID;
      robjJoint.ParentID = objIn.ParentID;
      
      //追加
      joints.Add(objIn);
      
      return true;
    }
    
    
    
    
    
    
    
/// <summary>
    /// 柱情報(Column)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjColumn">Columnデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Column(ref Models.Column vobjColumn)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      ColumnCache.Remove(vobjColumn.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Column, vobjColumn.ID);
      // FindDataIndex yields -1 when no column has this ID, and the method then returns false. The
      // cache entry for that ID has already been removed by then.
      if(intIndex == -1){return false;}
      
      // The stored record is a copy made by the copy constructor, so later changes to the caller's
      // object do not reach columns. Materials are assigned on this copy only, so vobjColumn does
      // not show them.
      Models.Column objCopy = new Models.Column(vobjColumn);
      
      this.AssignColumnMaterials(ref objCopy);

      // Replaces the entry at its current index. A changed OrderNo does not move it until
      // Refresh_DataOrder runs for Column.
      columns[intIndex] = objCopy;
      return true;
    }
    
    
    
/// <summary>
    /// 間柱情報(Post)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjPost">Postデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Post(ref Models.Post vobjPost)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      PostCache.Remove(vobjPost.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Post, vobjPost.ID);
      // This is the same lookup as Edit_Column. An unknown ID returns false after PostCache has
      // already dropped that ID.
      if(intIndex == -1){return false;}
      
      // The post is copied before materials are assigned, so the list entry and the caller's
      // object stay separate instances.
      Models.Post objCopy = new Models.Post(vobjPost);
      
      this.AssignPostMaterials(ref objCopy);

      // The post keeps its list position; reordering needs Refresh_DataOrder for Post.
      posts[intIndex] = objCopy;
      return true;
    }
    
    
    /// <summary>
    /// 鉄骨柱材情報(SRCColumn)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjSRCColumn">SRCColumnデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_SRCColumn(ref Models.SRCColumn vobjSRCColumn)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      SRCColumnCache.Remove(vobjSRCColumn.ID);

      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.SRCColumn, vobjSRCColumn.ID);
      // If the ID is not found, the method returns false and srcColumns is left unchanged.
      if(intIndex == -1){return false;}

      // Edits copy the SRC column, while InsertSrcColumn stores the caller's object. After an
      // edit, the list entry is no longer the instance the caller passed.
      Models.SRCColumn objCopy = new Models.SRCColumn(vobjSRCColumn);
      
      this.AssignSrcColumnMaterials(ref objCopy);

      // Materials were assigned on the copy only, so vobjSRCColumn keeps whatever materials it
      // came in with.
      srcColumns[intIndex] = objCopy;
      return true;
    }


/// <summary>
    /// 大梁情報(Girder)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjGirder">Girderデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Girder(ref Models.Girder vobjGirder)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      GirderCache.Remove(vobjGirder.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Girder, vobjGirder.ID);
      // If no girder has this ID, the method returns false; GirderCache has still lost its entry
      // for that ID.
      if(intIndex == -1){return false;}
      
      // Copying decouples the stored girder from the caller's instance before
      // AssignGirderMaterials changes it.
      Models.Girder objCopy = new Models.Girder(vobjGirder);
      
      this.AssignGirderMaterials(ref objCopy);

      // Same-index replacement keeps the girder list order until the next Refresh_DataOrder.
      girders[intIndex] = objCopy;
      return true;
    }
    
    /// <summary>
    /// 小梁情報(Beam)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjBeam">Beamデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Beam(ref Models.Beam vobjBeam)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      BeamCache.Remove(vobjBeam.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Beam, vobjBeam.ID);
      // An unknown beam ID returns false with beams unchanged.
      if(intIndex == -1){return false;}
      
      // The copy receives the materials; the caller's beam object does not.
      Models.Beam objCopy = new Models.Beam(vobjBeam);
      
      this.AssignBeamMaterials(ref objCopy);

      // The beam keeps its current index regardless of any new OrderNo.
      beams[intIndex] = objCopy;
      return true;
    }
    
    /// <summary>
    /// 鉄骨ブレース情報(Brace)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjBrace">Braceデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Brace(ref Models.Brace vobjBrace)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      BraceCache.Remove(vobjBrace.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Brace, vobjBrace.ID);
      // An unknown brace ID returns false with braces unchanged.
      if(intIndex == -1){return false;}
      
      // The brace is copied, then AssignBraceMaterials runs on the copy alone.
      Models.Brace objCopy = new Models.Brace(vobjBrace);
      
      this.AssignBraceMaterials(ref objCopy);

      // The brace is replaced at its current index; order changes wait for
      // Refresh_DataOrder(Brace).
      braces[intIndex] = objCopy;
      return true;
    }
    
    /// <summary>
    /// 柱脚情報(Base)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjBase">Baseデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Base(ref Models.Base vobjBase)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      BaseCache.Remove(vobjBase.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Base, vobjBase.ID);
      // An unknown base ID returns false with bases unchanged.
      if(intIndex == -1){return false;}
      
      // The base record is copied before material assignment, as in the other member edits.
      Models.Base objCopy = new Models.Base(vobjBase);
      
      this.AssignBaseMaterials(ref objCopy);

      // The base keeps its index in bases.
      bases[intIndex] = objCopy;
      return true;
    }
    
    
    
    /// <summary>
    /// 柱のシート入力情報(SheetInput)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjSheetInput">SheetInputデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_SheetInp_Col(ref Models.SheetInput vobjSheetInput)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      SheetInputColCache.Remove(vobjSheetInput.ID);

      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.SheetInput_Col, vobjSheetInput.ID);
      // FindDataIndex is asked with the SheetInput_Col kind, so only sheetColumns is searched. The
      // method returns false if the ID is absent.
      if(intIndex == -1){return false;}

      // Unlike the member edits, no copy is made and no material step runs: the argument as given
      // replaces the stored record.
      sheetColumns[intIndex] = vobjSheetInput;
      return true;
    }
    
    /// <summary>
    /// 大梁のシート入力情報(SheetInput)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjSheetInput">SheetInputデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_SheetInp_Grd(ref Models.SheetInput vobjSheetInput)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      SheetInputGrdCache.Remove(vobjSheetInput.ID);

      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.SheetInput_Grd, vobjSheetInput.ID);
      // Girder sheet input uses the SheetInput_Grd kind, and the index refers to sheetGirders.
      if(intIndex == -1){return false;}

      // Stores the argument as given, as for column sheet input.
      sheetGirders[intIndex] = vobjSheetInput;
      return true;
    }
    
    /// <summary>
    /// 間柱のシート入力情報(SheetInput)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjSheetInput">SheetInputデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_SheetInp_Post(ref Models.SheetInput vobjSheetInput)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      SheetInputPostCache.Remove(vobjSheetInput.ID);

      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.SheetInput_Post, vobjSheetInput.ID);
      // Post sheet input looks up its index in sheetPosts through the SheetInput_Post kind.
      if(intIndex == -1){return false;}

      // Stores the argument itself, with no copy or material step.
      sheetPosts[intIndex] = vobjSheetInput;
      return true;
    }

    /// <summary>
    /// 小梁のシート入力情報(SheetInput)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjSheetInput">SheetInputデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_SheetInp_Beam(ref Models.SheetInput vobjSheetInput)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      SheetInputBeamCache.Remove(vobjSheetInput.ID);

      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.SheetInput_Beam, vobjSheetInput.ID);
      // Beam sheet input looks up its index in sheetBeams through the SheetInput_Beam kind.
      if(intIndex == -1){return false;}

      // Stores the argument itself, at the existing index.
      sheetBeams[intIndex] = vobjSheetInput;
      return true;
    }


    /// <summary>
    /// 部品情報(Parts)のデータレコードを更新する
    /// </summary>
    /// <param name="vobjParts">Partsデータクラスのインスタンス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Parts(ref Models.Parts vobjParts)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      PartsCache.Remove(vobjParts.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Parts, vobjParts.ID);
      // If no part has this ID, the method returns false before any conversion.
      if(intIndex == -1){return false;}
      
      //ID、ParentID を付加したクラスにデータをセットする
      clsPartsIn objIn = new clsPartsIn();
      // A new clsPartsIn is built from vobjParts. Parts have no material step; the converted
      // record replaces the old one at the same index.
      ConvertParts(vobjParts, out objIn);

      parts[intIndex] = objIn;
      return true;
    }
    
    
    
    /// <summary>
    /// 継手(Joint)データレコードを更新する
    /// </summary>
    /// <param name="vobjJoint">Jointデータクラス</param>
    /// <returns>OK:true</returns>
    public bool Edit_Joint(ref Models.Joint vobjJoint)
    {
      //表示テキストキャッシュデータを削除   付加情報が変更されている可能性があるので
      JointCache.Remove(vobjJoint.ID);
      
      //該当データのインデックスを取得する
      int intIndex = FindDataIndex(Enums.MstKind.Joint, vobjJoint.ID);
      // If no joint has this ID, the method returns false and joints is untouched.
      if(intIndex == -1){return false;}
      
      //ID、ParentID を付加したクラスにデータをセットする
      clsJointIn objIn = new clsJointIn();
      // Edits use the same conversion and SetRecord_JointIn step as InsertJoint, so added and
      // edited joints are stored in the same prepared form.
      zLNBzMst_Joint_Edit.Convert_OutToIn_ALL(vobjJoint, ref objIn);
      zLNBzMst_Joint_Edit.SetRecord_JointIn(ref materialData, ref objIn);

      joints[intIndex] = objIn;
      return true;
    }


    /// <summary>
    /// 表示名(データ名)を変更する
    /// </summary>
    /// <param name="venmMstKind">マスタ情報の種類</param>
    /// <param name="vintID">変更データのID</param>
    /// <param name="vstrName">名前</param>
    /// <returns>OK:true</returns>
    public bool Change_ParentName(Enums.MstKind venmMstKind, int vintID, string vstrName)
    {
      string strDummy;
      // Convenience overload that discards the rebuilt display name.
      return(Change_ParentName(venmMstKind, vintID, vstrName, out strDummy));
    }
    
    public bool Change_ParentName(Enums.MstKind venmMstKind, int vintID, string vstrName, out string rstrNewDispName)
    {
      // Starts empty so every path returns a defined string. An ID that is not found still returns
      // true, with this left empty.
      rstrNewDispName = "";
      
      // Each case clears the whole display cache of its kind, then renames the first record whose
      // ID matches and stops scanning.
      switch (venmMstKind)
      {
        case Enums.MstKind.Column:
          // The cache is cleared before the search, so even an unknown ID leaves the column cache
          // empty.
          ColumnCache.Clear();
          for (int i = 0; i < columns.Count; i++)
          {
            if (columns[i].ID == vintID)
            {
              columns[i].Name = vstrName;
              // The display name is Name followed directly by NickName, with no separator: Name
              // "C1" and NickName "(A)" give "C1(A)". A null NickName adds nothing.
              rstrNewDispName = columns[i].Name + columns[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Post:
          PostCache.Clear();
          for (int i = 0; i < posts.Count; i++)
          {
            if (posts[i].ID == vintID)
            {
              posts[i].Name = vstrName;
              // Same Name plus NickName rule for posts.
              rstrNewDispName = posts[i].Name + posts[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SRCColumn:
          SRCColumnCache.Clear();
          for (int i = 0; i < srcColumns.Count; i++)
          {
            if (srcColumns[i].ID == vintID)
            {
              srcColumns[i].Name = vstrName;
              // Same Name plus NickName rule for SRC columns.
              rstrNewDispName = srcColumns[i].Name + srcColumns[i].NickName;
              break;
            }
          }
          break;
           
        case Enums.MstKind.Girder:
          GirderCache.Clear();
          for (int i = 0; i < girders.Count; i++)
          {
            if (girders[i].ID == vintID)
            {
              girders[i].Name = vstrName;
              rstrNewDispName = girders[i].Name + girders[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Beam:
          BeamCache.Clear();
          for (int i = 0; i < beams.Count; i++)
          {
            if (beams[i].ID == vintID)
            {
              beams[i].Name = vstrName;
              rstrNewDispName = beams[i].Name + beams[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Base:
          BaseCache.Clear();
          for (int i = 0; i < bases.Count; i++)
          {
            if (bases[i].ID == vintID)
            {
              bases[i].Name = vstrName;
              rstrNewDispName = bases[i].Name + bases[i].NickName;
              break;
            }
          }
          break;
          
          
        case Enums.MstKind.Joint:
          JointCache.Clear();
          for (int i = 0; i < joints.Count; i++)
          {
            if (joints[i].ID == vintID)
            {
              joints[i].Name = vstrName;
              // Joints are renamed on the stored clsJointIn record, and the display name is built
              // from its fields.
              rstrNewDispName = joints[i].Name + joints[i].NickName;
              break;
            }
          }
          break;
                    
        case Enums.MstKind.Parts:
          PartsCache.Clear();
          for (int i = 0; i < parts.Count; i++)
          {
            if (parts[i].ID == vintID)
            {
              parts[i].Name = vstrName;
              // Parts are renamed on the internal clsPartsIn record.
              rstrNewDispName = parts[i].Name + parts[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Brace:
          BraceCache.Clear();
          for (int i = 0; i < braces.Count; i++)
          {
            if (braces[i].ID == vintID)
            {
              braces[i].Name = vstrName;
              rstrNewDispName = braces[i].Name + braces[i].NickName;
              break;
            }
          }
          break;
          
        
        case Enums.MstKind.SheetInput_Col:
          SheetInputColCache.Clear();
          for (int i = 0; i < sheetColumns.Count; i++)
          {
            if (sheetColumns[i].ID == vintID)
            {
              sheetColumns[i].Name = vstrName;
              // The sheet-input cases follow the same rename and rebuild pattern on their own
              // lists and caches.
              rstrNewDispName = sheetColumns[i].Name + sheetColumns[i].NickName;
              break;
            }
          }
          break;
          
        case Enums.MstKind.SheetInput_Post:
          SheetInputPostCache.Clear();
          for (int i = 0; i < sheetPosts.Count; i++)
          {
            if (sheetPosts[i].ID == vintID)
            {
              sheetPosts[i].Name = vstrName;
              rstrNewDispName = sheetPosts[i].Name + sheetPosts[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Grd:
          SheetInputGrdCache.Clear();
          for (int i = 0; i < sheetGirders.Count; i++)
          {
            if (sheetGirders[i].ID == vintID)
            {
              sheetGirders[i].Name = vstrName;
              rstrNewDispName = sheetGirders[i].Name + sheetGirders[i].NickName;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Beam:
          SheetInputBeamCache.Clear();
          for (int i = 0; i < sheetBeams.Count; i++)
          {
            if (sheetBeams[i].ID == vintID)
            {
              sheetBeams[i].Name = vstrName;
              rstrNewDispName = sheetBeams[i].Name + sheetBeams[i].NickName;
              break;
            }
          }
          break;
          

        // Kinds without a case return false and leave rstrNewDispName empty.
        default:
          return false;
      }
      return true;
    }
    
    /// <summary>
    /// 表示名・略称・親ID・表示順を変更する
    /// </summary>
    /// <param name="venmMstKind">マスタ情報の種類</param>
    /// <param name="vintID">変更データのID</param>
    /// <param name="vstrName">名前</param>
    /// <param name="vstrNickName">略称</param>
    /// <param name="vintParentID">親ID</param>
    /// <param name="vintOrderNo">表示順(-1:変更しない)</param>
    /// <returns>OK:true</returns>
    public bool Change_Info(Enums.MstKind venmMstKind, int vintID, string vstrName, string vstrNickName, int vintParentID, int vintOrderNo)
    {

      // Uses the same search as Change_ParentName, but Name, NickName and ParentID are all
      // overwritten with the given values. Callers must pass the current values for any field they
      // do not mean to change.
      switch (venmMstKind)
      {
        case Enums.MstKind.Column:
          this.ColumnCache.Clear();
          for (int i = 0; i < this.columns.Count; i++)
          {
            if (this.columns[i].ID == vintID)
            {
              this.columns[i].Name = vstrName;
              this.columns[i].NickName = vstrNickName;
              // ParentID is stored exactly as given. A value of 0 is not turned into the record's
              // own ID, unlike in the add methods.
              this.columns[i].ParentID = vintParentID;
              // OrderNo is the only field with a keep-current value: -1 leaves the existing
              // number, and any other value, including 0, is written. The list is not re-sorted
              // here; Refresh_DataOrder for this kind must follow.
              if (vintOrderNo != -1)
              {
                this.columns[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.Post:
          this.PostCache.Clear();
          for (int i = 0; i < this.posts.Count; i++)
          {
            if (this.posts[i].ID == vintID)
            {
              this.posts[i].Name = vstrName;
              this.posts[i].NickName = vstrNickName;
              this.posts[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.posts[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.SRCColumn:
          this.SRCColumnCache.Clear();
          for (int i = 0; i < this.srcColumns.Count; i++)
          {
            if (this.srcColumns[i].ID == vintID)
            {
              this.srcColumns[i].Name = vstrName;
              this.srcColumns[i].NickName = vstrNickName;
              this.srcColumns[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.srcColumns[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
           
        case Enums.MstKind.Girder:
          this.GirderCache.Clear();
          for (int i = 0; i < this.girders.Count; i++)
          {
            if (this.girders[i].ID == vintID)
            {
              this.girders[i].Name = vstrName;
              this.girders[i].NickName = vstrNickName;
              this.girders[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.girders[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.Beam:
          this.BeamCache.Clear();
          for (int i = 0; i < this.beams.Count; i++)
          {
            if (this.beams[i].ID == vintID)
            {
              this.beams[i].Name = vstrName;
              this.beams[i].NickName = vstrNickName;
              this.beams[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.beams[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.Base:
          this.BaseCache.Clear();
          for (int i = 0; i < this.bases.Count; i++)
          {
            if (this.bases[i].ID == vintID)
            {
              this.bases[i].Name = vstrName;
              this.bases[i].NickName = vstrNickName;
              this.bases[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.bases[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
          
          
        case Enums.MstKind.Joint:
          this.JointCache.Clear();
          for (int i = 0; i < this.joints.Count; i++)
          {
            if (this.joints[i].ID == vintID)
            {
              // Joint changes go to the stored clsJointIn, the same record that Change_ParentName
              // and the sorts work on.
              this.joints[i].Name = vstrName;
              this.joints[i].NickName = vstrNickName;
              this.joints[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.joints[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
                    
        case Enums.MstKind.Parts:
          this.PartsCache.Clear();
          for (int i = 0; i < this.parts.Count; i++)
          {
            if (this.parts[i].ID == vintID)
            {
              this.parts[i].Name = vstrName;
              this.parts[i].NickName = vstrNickName;
              this.parts[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.parts[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.Brace:
          this.BraceCache.Clear();
          for (int i = 0; i < this.braces.Count; i++)
          {
            if (this.braces[i].ID == vintID)
            {
              this.braces[i].Name = vstrName;
              this.braces[i].NickName = vstrNickName;
              this.braces[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.braces[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
          
        
        case Enums.MstKind.SheetInput_Col:
          this.SheetInputColCache.Clear();
          for (int i = 0; i < this.sheetColumns.Count; i++)
          {
            if (this.sheetColumns[i].ID == vintID)
            {
              this.sheetColumns[i].Name = vstrName;
              this.sheetColumns[i].NickName = vstrNickName;
              this.sheetColumns[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.sheetColumns[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
          
        case Enums.MstKind.SheetInput_Post:
          this.SheetInputPostCache.Clear();
          for (int i = 0; i < this.sheetPosts.Count; i++)
          {
            if (this.sheetPosts[i].ID == vintID)
            {
              this.sheetPosts[i].Name = vstrName;
              this.sheetPosts[i].NickName = vstrNickName;
              this.sheetPosts[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.sheetPosts[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Grd:
          this.SheetInputGrdCache.Clear();
          for (int i = 0; i < this.sheetGirders.Count; i++)
          {
            if (this.sheetGirders[i].ID == vintID)
            {
              this.sheetGirders[i].Name = vstrName;
              this.sheetGirders[i].NickName = vstrNickName;
              this.sheetGirders[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.sheetGirders[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Beam:
          this.SheetInputBeamCache.Clear();
          for (int i = 0; i < this.sheetBeams.Count; i++)
          {
            if (this.sheetBeams[i].ID == vintID)
            {
              this.sheetBeams[i].Name = vstrName;
              this.sheetBeams[i].NickName = vstrNickName;
              this.sheetBeams[i].ParentID = vintParentID;
              if (vintOrderNo != -1)
              {
                this.sheetBeams[i].OrderNo = vintOrderNo;
              }
              break;
            }
          }
          break;

        // Kinds without a case return false. A listed kind with an unknown ID returns true with
        // nothing changed except the cleared cache.
        default:
          return false;
      }
      return true;
    }

    public bool Change_Info(Enums.MstKind venmMstKind, int vintID, string vstrName, string vstrNickName, int vintParentID)
    {
      // The five-argument form passes -1, so the record's OrderNo is kept.
      return(this.Change_Info(venmMstKind, vintID, vstrName, vstrNickName, vintParentID, -1));
    }


    /// <summary>
    /// 表示順番を変更する
    /// </summary>
    /// <param name="venmMstKind">マスタ情報の種類</param>
    /// <param name="vintID">変更データのID</param>
    /// <param name="vintOrder">順</param>
    /// <returns>OK:true</returns>
    public bool Change_OrderNumber(Enums.MstKind venmMstKind, int vintID, int vintOrder)
    {
      // Only OrderNo of the first matching record is set. No cache is cleared and no record moves,
      // so Refresh_DataOrder for the same kind is what brings the list and its cache in line.
      switch (venmMstKind)
      {
        case Enums.MstKind.Column:
          for (int i = 0; i < this.columns.Count; i++)
          {
            if (this.columns[i].ID == vintID)
            {
              this.columns[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Post:
          for (int i = 0; i < this.posts.Count; i++)
          {
            if (this.posts[i].ID == vintID)
            {
              this.posts[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SRCColumn:
          for (int i = 0; i < this.srcColumns.Count; i++)
          {
            if (this.srcColumns[i].ID == vintID)
            {
              this.srcColumns[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
           
        case Enums.MstKind.Girder:
          for (int i = 0; i < this.girders.Count; i++)
          {
            if (this.girders[i].ID == vintID)
            {
              this.girders[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Beam:
          for (int i = 0; i < this.beams.Count; i++)
          {
            if (this.beams[i].ID == vintID)
            {
              this.beams[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Base:
          for (int i = 0; i < this.bases.Count; i++)
          {
            if (this.bases[i].ID == vintID)
            {
              this.bases[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
          
          
        case Enums.MstKind.Joint:
          for (int i = 0; i < this.joints.Count; i++)
          {
            if (this.joints[i].ID == vintID)
            {
              this.joints[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
                    
        case Enums.MstKind.Parts:
          for (int i = 0; i < this.parts.Count; i++)
          {
            if (this.parts[i].ID == vintID)
            {
              this.parts[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.Brace:
          for (int i = 0; i < this.braces.Count; i++)
          {
            if (this.braces[i].ID == vintID)
            {
              this.braces[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
          
        
        case Enums.MstKind.SheetInput_Col:
          for (int i = 0; i < this.sheetColumns.Count; i++)
          {
            if (this.sheetColumns[i].ID == vintID)
            {
              this.sheetColumns[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
          
        case Enums.MstKind.SheetInput_Post:
          for (int i = 0; i < this.sheetPosts.Count; i++)
          {
            if (this.sheetPosts[i].ID == vintID)
            {
              this.sheetPosts[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Grd:
          for (int i = 0; i < this.sheetGirders.Count; i++)
          {
            if (this.sheetGirders[i].ID == vintID)
            {
              this.sheetGirders[i].OrderNo = vintOrder;
              break;
            }
          }
          break;
        
        case Enums.MstKind.SheetInput_Beam:
          for (int i = 0; i < this.sheetBeams.Count; i++)
          {
            if (this.sheetBeams[i].ID == vintID)
            {
              this.sheetBeams[i].OrderNo = vintOrder;
              break;
            }
          }
          break;

        // Unknown kinds return false. An unknown ID in a known kind returns true with nothing
        // changed.
        default:
          return false;
      }
      return true;

    }

    /// <summary>
    /// Dispatches to the sort for the given kind, and each sort clears that kind's display cache.
    /// There is no default case, so a kind without a case does nothing and the method still returns
    /// true.
    /// </summary>
    public bool Refresh_DataOrder(Enums.MstKind venmMstKind)
    {

      switch (venmMstKind)
      {
        case Enums.MstKind.Column:
          SortColumns();
          break;
        
        case Enums.MstKind.Post:
          SortPosts();
          break;
        
        case Enums.MstKind.SRCColumn:
          SortSrcColumns();
          break;
           
        case Enums.MstKind.Girder:
          SortGirders();
          break;
        
        case Enums.MstKind.Beam:
          SortBeams();
          break;
        
        case Enums.MstKind.Base:
          SortBases();
          break;

        case Enums.MstKind.Joint:
          SortJoints();
          break;
          
        case Enums.MstKind.Brace:
          SortBraces();
          break;
                  
        case Enums.MstKind.Parts:
          SortParts();
          break;
        
        
        case Enums.MstKind.SheetInput_Col:
          SortSheetInputColumns();
          break;
          
        case Enums.MstKind.SheetInput_Post:
          SortSheetInputPosts();
          break;
        
        case Enums.MstKind.SheetInput_Grd:
          SortSheetInputGrids();
          break;
        
        case Enums.MstKind.SheetInput_Beam:
          SortSheetBeams();
          break;
          
      }
      return true;
    }

    #region "private メソッド"

    /// <summary>
    /// 柱リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortColumns()
    {
      #region  更新順に従ってソートを行う
      // Each column is paired with its OrderNo in a zDLSort, and List.Sort orders the pairs by
      // zDLSort's own comparison.
      List<Geometry.zDLSort<Models.Column, int>> lstColumn_Sort = new List<Geometry.zDLSort<Models.Column, int>>();
      for (int i = 0; i < this.columns.Count; i++)
      {
        // The pairs hold copies, so after the write-back the list holds new instances. References
        // taken earlier to column objects no longer point at list entries.
        lstColumn_Sort.Add(new Geometry.zDLSort<Models.Column, int>(new Models.Column(this.columns[i]), this.columns[i].OrderNo));
      }
      // List.Sort is not stable, so columns that share an OrderNo can come out in any relative
      // order.
      lstColumn_Sort.Sort();
      for (int i = 0; i < lstColumn_Sort.Count; i++)
      {
        // Writes back over the same count, so every entry is replaced and the list keeps its
        // length. An empty list leaves both loops without work.
        this.columns[i] = lstColumn_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.ColumnCache.Clear();
    }
    
    /// <summary>
    /// 間柱リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortPosts()
    {
      #region  更新順に従ってソートを行う
      // Posts are sorted the same way, paired with their OrderNo.
      List<Geometry.zDLSort<Models.Post, int>> lstPost_Sort = new List<Geometry.zDLSort<Models.Post, int>>();
      for (int i = 0; i < this.posts.Count; i++)
      {
        // Each post is copied with its copy constructor, so the sorted list holds new instances.
        lstPost_Sort.Add(new Geometry.zDLSort<Models.Post, int>(new Models.Post(this.posts[i]), this.posts[i].OrderNo));
      }
      lstPost_Sort.Sort();
      for (int i = 0; i < lstPost_Sort.Count; i++)
      {
        this.posts[i] = lstPost_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.PostCache.Clear();
    }

    /// <summary>
    /// 大梁リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortGirders()
    {
      #region  更新順に従ってソートを行う
      // Girders are copied and paired with OrderNo, then written back in sorted sequence.
      List<Geometry.zDLSort<Models.Girder, int>> lstGirder_Sort = new List<Geometry.zDLSort<Models.Girder, int>>();
      for (int i = 0; i < this.girders.Count; i++)
      {
        lstGirder_Sort.Add(new Geometry.zDLSort<Models.Girder, int>(new Models.Girder(this.girders[i]), this.girders[i].OrderNo));
      }
      lstGirder_Sort.Sort();
      for (int i = 0; i < lstGirder_Sort.Count; i++)
      {
        this.girders[i] = lstGirder_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.GirderCache.Clear();
    }

    /// <summary>
    /// 小梁リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortBeams()
    {
      #region  更新順に従ってソートを行う
      // Beams are sorted by OrderNo through copied pairs, as for columns.
      List<Geometry.zDLSort<Models.Beam, int>> lstBeam_Sort = new List<Geometry.zDLSort<Models.Beam, int>>();
      for (int i = 0; i < this.beams.Count; i++)
      {
        lstBeam_Sort.Add(new Geometry.zDLSort<Models.Beam, int>(new Models.Beam(this.beams[i]), this.beams[i].OrderNo));
      }
      lstBeam_Sort.Sort();
      for (int i = 0; i < lstBeam_Sort.Count; i++)
      {
        this.beams[i] = lstBeam_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.BeamCache.Clear();
    }

    /// <summary>
    /// 柱脚リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortBases()
    {
      #region  更新順に従ってソートを行う
      // Bases are sorted by OrderNo through copied pairs, then BaseCache is cleared.
      List<Geometry.zDLSort<Models.Base, int>> lstBase_Sort = new List<Geometry.zDLSort<Models.Base, int>>();
      for (int i = 0; i < this.bases.Count; i++)
      {
        lstBase_Sort.Add(new Geometry.zDLSort<Models.Base, int>(new Models.Base(this.bases[i]), this.bases[i].OrderNo));
      }
      lstBase_Sort.Sort();
      for (int i = 0; i < lstBase_Sort.Count; i++)
      {
        this.bases[i] = lstBase_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.BaseCache.Clear();
    }
    
    /// <summary>
    /// 鉄骨柱材リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortSrcColumns()
    {
      #region  更新順に従ってソートを行う
      // SRC columns are sorted the same way. The copies replace the entries, including any
      // instance a caller passed to InsertSrcColumn.
      List<Geometry.zDLSort<Models.SRCColumn, int>> lstSRCColumn_Sort = new List<Geometry.zDLSort<Models.SRCColumn, int>>();
      for (int i = 0; i < this.srcColumns.Count; i++)
      {
        lstSRCColumn_Sort.Add(new Geometry.zDLSort<Models.SRCColumn, int>(new Models.SRCColumn(this.srcColumns[i]), this.srcColumns[i].OrderNo));
      }
      lstSRCColumn_Sort.Sort();
      for (int i = 0; i < lstSRCColumn_Sort.Count; i++)
      {
        this.srcColumns[i] = lstSRCColumn_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.SRCColumnCache.Clear();
    }
    
    /// <summary>
    /// 継手リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortJoints()
    {
      #region  更新順に従ってソートを行う
      // Joints are sorted in their stored clsJointIn form and copied with clsJointIn's copy
      // constructor.
      List<Geometry.zDLSort<clsJointIn, int>> lstJoint_Sort = new List<Geometry.zDLSort<clsJointIn, int>>();
      for (int i = 0; i < this.joints.Count; i++)
      {
        // The key is read from the original entry, before the copy takes its place.
        lstJoint_Sort.Add(new Geometry.zDLSort<clsJointIn, int>(new clsJointIn(this.joints[i]), this.joints[i].OrderNo));
      }
      lstJoint_Sort.Sort();
      for (int i = 0; i < lstJoint_Sort.Count; i++)
      {
        this.joints[i] = lstJoint_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.JointCache.Clear();
    }
    
    /// <summary>
    /// ブレースリストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortBraces()
    {
      #region  更新順に従ってソートを行う
      // Braces are sorted by OrderNo through copied pairs, then BraceCache is cleared.
      List<Geometry.zDLSort<Models.Brace, int>> lstBrace_Sort = new List<Geometry.zDLSort<Models.Brace, int>>();
      for (int i = 0; i < this.braces.Count; i++)
      {
        lstBrace_Sort.Add(new Geometry.zDLSort<Models.Brace, int>(new Models.Brace(this.braces[i]), this.braces[i].OrderNo));
      }
      lstBrace_Sort.Sort();
      for (int i = 0; i < lstBrace_Sort.Count; i++)
      {
        this.braces[i] = lstBrace_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.BraceCache.Clear();
    }

    /// <summary>
    /// 部品リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortParts()
    {
      #region  更新順に従ってソートを行う
      // Parts are sorted in their internal clsPartsIn form, matching what parts stores.
      List<Geometry.zDLSort<clsPartsIn, int>> lstParts_Sort = new List<Geometry.zDLSort<clsPartsIn, int>>();
      for (int i = 0; i < this.parts.Count; i++)
      {
        lstParts_Sort.Add(new Geometry.zDLSort<clsPartsIn, int>(new clsPartsIn(this.parts[i]), this.parts[i].OrderNo));
      }
      lstParts_Sort.Sort();
      for (int i = 0; i < lstParts_Sort.Count; i++)
      {
        this.parts[i] = lstParts_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.PartsCache.Clear();
    }
    
    
    
    /// <summary>
    /// 柱のシート入力リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortSheetInputColumns()
    {
      #region  更新順に従ってソートを行う
      // All sheet-input lists hold Models.SheetInput. This one sorts sheetColumns and then clears
      // SheetInputColCache.
      List<Geometry.zDLSort<Models.SheetInput, int>> lstSheetInp_Sort = new List<Geometry.zDLSort<Models.SheetInput, int>>();
      for (int i = 0; i < this.sheetColumns.Count; i++)
      {
        lstSheetInp_Sort.Add(new Geometry.zDLSort<Models.SheetInput, int>(new Models.SheetInput(this.sheetColumns[i]), this.sheetColumns[i].OrderNo));
      }
      lstSheetInp_Sort.Sort();
      for (int i = 0; i < lstSheetInp_Sort.Count; i++)
      {
        this.sheetColumns[i] = lstSheetInp_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.SheetInputColCache.Clear();
    }

    /// <summary>
    /// 間柱のシート入力リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortSheetInputPosts()
    {
      #region  更新順に従ってソートを行う
      // Sorts sheetPosts and then clears SheetInputPostCache.
      List<Geometry.zDLSort<Models.SheetInput, int>> lstSheetInp_Sort = new List<Geometry.zDLSort<Models.SheetInput, int>>();
      for (int i = 0; i < this.sheetPosts.Count; i++)
      {
        lstSheetInp_Sort.Add(new Geometry.zDLSort<Models.SheetInput, int>(new Models.SheetInput(this.sheetPosts[i]), this.sheetPosts[i].OrderNo));
      }
      lstSheetInp_Sort.Sort();
      for (int i = 0; i < lstSheetInp_Sort.Count; i++)
      {
        this.sheetPosts[i] = lstSheetInp_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.SheetInputPostCache.Clear();
    }

    /// <summary>
    /// 大梁のシート入力リストを 更新順に従ってソートする
    /// </summary>
    /// <remarks></remarks>
    private void SortSheetInputGrids()
    {
      #region  更新順に従ってソートを行う
      // Sorts sheetGirders and then clears SheetInputGrdCache.
      List<Geometry.zDLSort<Models.SheetInput, int>> lstSheetInp_Sort = new List<Geometry.zDLSort<Models.SheetInput, int>>();
      for (int i = 0; i < this.sheetGirders.Count; i++)
      {
        lstSheetInp_Sort.Add(new Geometry.zDLSort<Models.SheetInput, int>(new Models.SheetInput(this.sheetGirders[i]), this.sheetGirders[i].OrderNo));
      }
      lstSheetInp_Sort.Sort();
      for (int i = 0; i < lstSheetInp_Sort.Count; i++)
      {
        this.sheetGirders[i] = lstSheetInp_Sort[i].Data;
      }
      #endregion
      //表示テキストキャッシュデータを削除   順位がかわっている可能性があるので
      this.SheetInputGrdCache.Clear();
    }

    #endregion

  }
}
