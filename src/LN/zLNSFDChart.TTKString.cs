/*
 * Looks up parts in the zLNSFDLiner data store and turns them into values used when building chart
 * output: a member's build status, a joint's naming ID, bolt ID sets on filler faces, the member
 * kinds at both ends of a strut, and short type-code strings for materials and bolts.
 * GetBuildStatus and HideSplitInvalidEntries read the instance's basisInfo.zLNSFDLiner, while the
 * static helpers take the liner as a parameter. Lookups go through Get_* methods that return a
 * bool and an out value; when a lookup fails, the code keeps a default such as 0, null, an empty
 * string or the original status. HideSplitInvalidEntries first gathers keys of parts flagged
 * SplitInvalid, then clears PrintFlg on each chart entry whose own key, or whose nearest keyed
 * ancestor's key, is in that set. The string helpers form a chain: GetMaterialLabel calls
 * GetGirderWebCode, both call TryGetConnectedJoint, and the public Get_TTKString methods turn a
 * code into the final string through LookupPartName.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using static LN.zLNSFDLiner.Types;
using static LN.zLNSFDLiner.Enums;
using BuildStatus = LN.zLNSFDLiner.Enums.BuildStatus;
using Key = LN.zLNTTK_IDManager.KeyModel.Key;
using PartsKind = LN.zLNTTK_IDManager.IdEnums.PartsKind;

namespace LN
{
    /// <summary>
    /// 図面作成クラス　(作図 フレーム)
    /// </summary>
    public partial class zLNSFDChart : IDisposable
    {
        /// <summary>部材の製作状態を取得する</summary>
        private BuildStatus GetBuildStatus(Info vobjInfo)
        {
            // Starts from the part's own MakeBuild. Below, it may be replaced by the MakeBuild of
            // the material that owns the part, or set to Wall for tie-rod holes.
            BuildStatus retBuild = vobjInfo.MakeBuild;

            int zintMatID = 0;
            // Pair fillers, rip supports and SRC bands each carry ConMainID, the ID of the
            // material they belong to, and that material's MakeBuild replaces the part's own. The
            // casts are tried in a fixed order, so the first type that matches decides the path.
            var zobjPair = vobjInfo as PairFiller;
            if (zobjPair != null)
            {
                zintMatID = zobjPair.ConMainID;
            }
            else
            {
                var zobjRip = vobjInfo as RipSupport;
                if (zobjRip != null)
                {
                    zintMatID = zobjRip.ConMainID;
                }
                else
                {
                    var zobjSecSRC = vobjInfo as SecSRCBand;
                    if (zobjSecSRC != null)
                    {
                        zintMatID = zobjSecSRC.ConMainID;
                    }
                    else
                    {
                        // A SecHole changes the status only when its Kind is TieRodHole. Other
                        // hole kinds keep the part's own MakeBuild, and the material step below is
                        // skipped because zintMatID stays 0.
                        var zobjTieRodHole = vobjInfo as SecHole;
                        if (zobjTieRodHole != null)
                        {
                            if (zobjTieRodHole.Kind == SecHoleKind.TieRodHole)
                            {
                                retBuild = BuildStatus.Wall;
                            }
                        }
                        else
                        {
                            // A hole connection stores only SecHoleID, so the hole itself is
                            // loaded to check its kind. If that load fails, the status is left as
                            // it was.
                            var zobjTieRodHole_Rel = vobjInfo as SecHoleConnect;
                            if (zobjTieRodHole_Rel != null)
                            {
                                SecHole zobj;
                                var zblnRet = basisInfo.zLNSFDLiner.Get_SecHole(IDKind.ID, zobjTieRodHole_Rel.SecHoleID, out zobj);
                                if (zblnRet == true)
                                {
                                    if (zobj.Kind == SecHoleKind.TieRodHole)
                                    {
                                        retBuild = BuildStatus.Wall;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // zintMatID is still 0 for holes, hole connections and any type not matched above, and
            // 0 means there is no owning material. If the material lookup fails, the value chosen
            // earlier is returned.
            if (zintMatID != 0)
            {
                Material zobjMat;
                var zblnRet = basisInfo.zLNSFDLiner.Get_Material(IDKind.ID, zintMatID, out zobjMat);
                if (zblnRet == true)
                {
                    retBuild = zobjMat.MakeBuild;
                }
            }
            return retBuild;
        }




        /// <summary>接合部の命名IDを取得する</summary>
        /// <param name="vobjzLNSFDLiner">切り出しDATA</param>
        /// <param name="vobjDataInfo">DataTypeとID</param>
        private static int GetDataNameId(zLNSFDLiner vobjzLNSFDLiner, DataInfo vobjDataInfo)
        {
            // Returns 0 for any DataType not listed in the switch, or when the lookup by ID fails,
            // so callers must read 0 as "no name".
            int retNameID = 0;
            // Each joint type has its own typed getter, and the switch picks the one to use so
            // that NameID can be read. For example, Type JointT with ID 12 calls
            // Get_JointT(IDKind.ID, 12) and returns that joint's NameID.
            switch (vobjDataInfo.Type)
            {
                case DataType.JointI:
                    JointI zobjJointI;
                    var zblnRet1 = vobjzLNSFDLiner.Get_JointI(IDKind.ID, vobjDataInfo.ID, out zobjJointI);
                    if (zblnRet1 == true)
                    {
                        retNameID = zobjJointI.NameID;
                    }
                    break;
                case DataType.JointT:
                    JointT zobjJointT;
                    var zblnRet2 = vobjzLNSFDLiner.Get_JointT(IDKind.ID, vobjDataInfo.ID, out zobjJointT);
                    if (zblnRet2 == true)
                    {
                        retNameID = zobjJointT.NameID;
                    }
                    break;
                case DataType.JointSup:
                    JointSup zobjJointSup;
                    var zblnRet3 = vobjzLNSFDLiner.Get_JointSup(IDKind.ID, vobjDataInfo.ID, out zobjJointSup);
                    if (zblnRet3 == true)
                    {
                        retNameID = zobjJointSup.NameID;
                    }
                    break;
                case DataType.JointLink:
                    JointLink zobjJointLink;
                    var zblnRet4 = vobjzLNSFDLiner.Get_JointLink(IDKind.ID, vobjDataInfo.ID, out zobjJointLink);
                    if (zblnRet4 == true)
                    {
                        retNameID = zobjJointLink.NameID;
                    }
                    break;
                case DataType.JointCombo:
                    JointCombo zobjJointCombo;
                    var zblnRet5 = vobjzLNSFDLiner.Get_JointCombo(IDKind.ID, vobjDataInfo.ID, out zobjJointCombo);
                    if (zblnRet5 == true)
                    {
                        retNameID = zobjJointCombo.NameID;
                    }
                    break;
            }
            return retNameID;
        }



        /// <summary>接合部のフィラー接合面に接続するボルトのID集合を取得する</summary>
        /// <param name="vobjJoint">接合部Data</param>
        /// <param name="vobjBoltIDs">ボルトID集合</param>
        private static void CollectConnectedBoltIds(zLNSFDLiner vobjzLNSFDLiner, JointT vobjJoint, ref List<int> vobjBoltIDs)
        {
            List<int> zobjBoltIDs;
            // Fetches the IDs of the BoltConnect records whose connection data is this JointT. If
            // the list is empty, the method ends and leaves the caller's list unchanged.
            vobjzLNSFDLiner.Get_BoltConnect_ConData(new DataInfo(DataType.JointT, vobjJoint.ID), out zobjBoltIDs);
            if (zobjBoltIDs.Count == 0)
            {
                return;
            }
            // Matches are appended to the caller's list, which is never cleared here, so repeated
            // calls add up. Within one call, each connection ID is added at most once.
            for (int i = 0; i <= zobjBoltIDs.Count - 1; i++)
            {
                BoltConnect zobjBoltConnect;
                var zblnRet = vobjzLNSFDLiner.Get_BoltConnect(IDKind.ID, zobjBoltIDs[i], out zobjBoltConnect);
                if (zblnRet == true)
                {
                    Figure2DSideConKind zenmSide;
                    // Maps the bolt's connection kind onto the side kind used by the filler faces.
                    // A connection to anything other than a material or a plate is skipped.
                    if (zobjBoltConnect.ConKind == BoltConKind.Material)
                    {
                        zenmSide = Figure2DSideConKind.Material;
                    }
                    else
                    {
                        if (zobjBoltConnect.ConKind != BoltConKind.Plate)
                        {
                            continue;
                        }
                        zenmSide = Figure2DSideConKind.Plate;
                    }
                    var zblnFindFlg = false;
                    // A connection matches a face only when both the side kind and the part number
                    // agree. Rip filler faces are checked first, and pipe filler faces are checked
                    // only when no rip face matched.
                    for (int j = 0; j <= vobjJoint.ConFace_RipFillerSub.Count - 1; j++)
                    {
                        if (vobjJoint.ConFace_RipFillerSub[j].DataKind == zenmSide && vobjJoint.ConFace_RipFillerSub[j].DataNo == zobjBoltConnect.PartsNo)
                        {
                            vobjBoltIDs.Add(zobjBoltConnect.ID);
                            zblnFindFlg = true;
                            break;
                        }
                    }
                    if (zblnFindFlg == false)
                    {
                        for (int j = 0; j <= vobjJoint.ConFace_PipeFillerSub.Count - 1; j++)
                        {
                            if (vobjJoint.ConFace_PipeFillerSub[j].DataKind == zenmSide && vobjJoint.ConFace_PipeFillerSub[j].DataNo == zobjBoltConnect.PartsNo)
                            {
                                vobjBoltIDs.Add(zobjBoltConnect.ID);
                                zblnFindFlg = true;
                                break;
                            }
                        }
                    }
                }
            }
        }



        /// <summary>
        /// 渡された母材の端部接合部から１番隣接する端部母材を取得し部材種別を返す（両端部に1つずつ母材がある場合のみ）
        /// </summary>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        /// <param name="vobjMaterial">母材</param>
        /// <param name="vobjMatPrevKind">渡された母材から見て図面上の下側（入力側）に隣接する端部母材の部材種別</param>
        /// <param name="vobjMatAfterKind">渡された母材から見て図面上の上側（出力側）に隣接する端部母材の部材種別</param>
        private static void GetStrutEndKinds(zLNSFDLiner vobjzLNSFDLiner, Material vobjMaterial, out MaterialKind? vobjMatPrevKind, out MaterialKind? vobjMatAfterKind)
        {
            // Both outputs stay null unless three things hold: the material is a strut, both of
            // its ends resolve to a material, and one of those end materials is found to lead to
            // the other.
            vobjMatPrevKind = null;
            vobjMatAfterKind = null;
            if (vobjMaterial.Kind != MaterialKind.Strut)
            {
                return;
            }

            // Index 0 holds the material at the LF end and index 1 the material at the RG end.
            Material[] zobjMaterial = new Material[2] {
                null,
                null 
            };
            MaterialConnect zobjMatCon;
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    zobjMatCon = vobjMaterial.LF;
                }
                else
                {
                    zobjMatCon = vobjMaterial.RG;
                }
                // A PartsT end names a material directly. A CoreT or CoreThrough end names a core,
                // and that core's ColumnDnID gives the material. Any other kind leaves the slot
                // null, which ends the method just below.
                switch (zobjMatCon.Kind)
                {
                    case MaterialConnectKind.PartsT:
                        var zblnRet = vobjzLNSFDLiner.Get_Material(IDKind.ID, zobjMatCon.ID, out zobjMaterial[i]);
                        if (zblnRet == false)
                        {
                            zobjMaterial[i] = null;
                        }
                        break;
                    case MaterialConnectKind.CoreT:
                    case MaterialConnectKind.CoreThrough:
                        Core zobjCore;
                        var zblnRet1 = vobjzLNSFDLiner.Get_Core(IDKind.ID, zobjMatCon.ID, out zobjCore);
                        if (zblnRet1 == false)
                        {
                            break;
                        }
                        zblnRet1 = vobjzLNSFDLiner.Get_Material(IDKind.ID, zobjCore.ColumnDnID, out zobjMaterial[i]);
                        if (zblnRet1 == false)
                        {
                            zobjMaterial[i] = null;
                        }
                        break;
                }
            }
            // The result is defined only when there is one resolved material at each end of the
            // strut.
            if (zobjMaterial[0] == null || zobjMaterial[1] == null)
            {
                return;
            }
            // Searches for an end material whose own LF or RG end leads to the other end material.
            // zintHit records which one, 0 or 1, was found first; -1 means neither.
            int zintHit = -1;
            int shortMat;
            for (int i = 0; i < 2; i++)
            {
                if (i == 0)
                {
                    shortMat = zobjMaterial[1].ID;
                }
                else
                {
                    shortMat = zobjMaterial[0].ID;
                }
                for (int j = 0; j < 2; j++)
                {
                    if (j == 0)
                    {
                        zobjMatCon = zobjMaterial[i].LF;
                    }
                    else
                    {
                        zobjMatCon = zobjMaterial[i].RG;
                    }
                    int zintMatID = 0;
                    // Resolves each end the same way as above, but only the ID is needed. If the
                    // core lookup fails, continue skips to that material's next end. Any other
                    // connection kind leaves zintMatID at 0.
                    switch (zobjMatCon.Kind)
                    {
                        case MaterialConnectKind.PartsT:
                            zintMatID = zobjMatCon.ID;
                            break;
                        case MaterialConnectKind.CoreT:
                        case MaterialConnectKind.CoreThrough:
                            Core zobjCore;
                            var zblnRet = vobjzLNSFDLiner.Get_Core(IDKind.ID, zobjMatCon.ID, out zobjCore);
                            if (zblnRet == false)
                            {
                                continue;
                            }
                            zintMatID = zobjCore.ColumnDnID;
                            break;
                    }
                    if (zintMatID == shortMat)
                    {
                        zintHit = i;
                        break;
                    }
                }
                if (zintHit != -1)
                {
                    break;
                }
            }
            if (zintHit == -1)
            {
                return;
            }
            // The end material that leads to the other one becomes the after side, and the other
            // becomes the prev side. For example, if only the RG-end material (index 1) has an end
            // leading to the LF-end material, zintHit is 1, so after is zobjMaterial[1].Kind and
            // prev is zobjMaterial[0].Kind. If each leads to the other, index 0 wins because it is
            // checked first.
            vobjMatAfterKind = zobjMaterial[zintHit].Kind;
            if (zintHit == 0)
            {
                vobjMatPrevKind = zobjMaterial[1].Kind;
            }
            else
            {
                vobjMatPrevKind = zobjMaterial[0].Kind;
            }

        }
        /// <summary>分割不可な部材に該当するChartDataのPrintFlgをFalseにする</summary>
        /// <param name="vobjChartLst">出力用ChartDataリスト</param>
        private void HideSplitInvalidEntries(ref List<ChartTypes.ChartData> vobjChartLst)
        {
            //分割不可な部材ID集合を作成する
            HashSet<Key> objKeys = new HashSet<Key>();
            // Materials and bolts are keyed by type and ID alone, with the part fields set to zero
            // and PartsKind.None, so any chart entry keyed to the whole member can match.
            for (int i = 0; i <= basisInfo.zLNSFDLiner.Count_Material - 1; i++)
            {
                Material zobjMat;
                var zblnRet = basisInfo.zLNSFDLiner.Get_Material(IDKind.Index, i, out zobjMat);
                if (zblnRet == true)
                {
                    if (zobjMat.SplitInvalid == true)
                    {
                        objKeys.Add(new Key(DataType.Material, zobjMat.ID, 0, PartsKind.None, 0));
                    }
                }
            }
            for (int i = 0; i <= basisInfo.zLNSFDLiner.Count_Bolt - 1; i++)
            {
                Bolt zobjBolt;
                var zblnRet = basisInfo.zLNSFDLiner.Get_Bolt(IDKind.Index, i, out zobjBolt);
                if (zblnRet == true)
                {
                    if (zobjBolt.SplitInvalid == true)
                    {
                        objKeys.Add(new Key(DataType.Bolt, zobjBolt.ID, 0, PartsKind.None, 0));
                    }
                }
            }
            // A split-invalid sectional material adds one key per part index from 0 to Parts.Count
            // - 1, so an entry for any one of its parts matches.
            for (int i = 0; i <= basisInfo.zLNSFDLiner.Count_SecMaterial - 1; i++)
            {
                SecMaterial zobjSecMat;
                var zblnRet = basisInfo.zLNSFDLiner.Get_SecMaterial(IDKind.Index, i, out zobjSecMat);
                if (zblnRet == true)
                {
                    if (zobjSecMat.SplitInvalid == true)
                    {
                        for (int j = 0; j <= zobjSecMat.Parts.Count - 1; j++)
                        {
                            objKeys.Add(new Key(DataType.SecMaterial, zobjSecMat.ID, j, PartsKind.None, 0));
                        }
                    }
                }
            }
            // Every DataType value is tried as a joint type. Keys for plates and materials inside
            // a joint carry the joint's type and ID, a PartsKind, and the index within that
            // joint's list.
            foreach (DataType zenmTyp in System.Enum.GetValues(typeof(DataType)))
            {
                List<int> zobjIDs;
                basisInfo.zLNSFDLiner.Get_DataListID(zenmTyp, out zobjIDs);
                for (int i = 0; i <= zobjIDs.Count - 1; i++)
                {
                    JointBase zobjJoint;
                    var zblnRet = basisInfo.zLNSFDLiner.Get_JointBase(new DataInfo(zenmTyp, zobjIDs[i]), out zobjJoint);
                    // The break leaves this type's ID loop at the first ID that does not load as a
                    // joint, so the later IDs of that type are not looked at. A type whose first
                    // ID is not a joint contributes nothing.
                    if (zblnRet == false)
                    {
                        break;
                    }
                    for (int j = 0; j <= zobjJoint.Plate.Count - 1; j++)
                    {
                        if (zobjJoint.Plate[j].SplitInvalid == true)
                        {
                            objKeys.Add(new Key(zenmTyp, zobjJoint.ID, 0, PartsKind.Plate, j));
                        }
                    }
                    for (int j = 0; j <= zobjJoint.Material.Count - 1; j++)
                    {
                        if (zobjJoint.Material[j].SplitInvalid == true)
                        {
                            objKeys.Add(new Key(zenmTyp, zobjJoint.ID, 0, PartsKind.Material, j));
                        }
                    }
                }
            }
            // With no flagged parts, no chart entry can match, so the list is left as it is.
            if (objKeys.Count <= 0)
            {
                return;
            }
            for (int i = 0; i <= vobjChartLst.Count - 1; i++)
            {
                ChartTypes.ChartData zobjChart = vobjChartLst[i];
                Key zobjKey = zobjChart.TTK_Key;
                // Pre-bolt transport and pre-bolt build entries are matched by their DataInfo type
                // and ID alone, in the same whole-member form used above for bolts and materials.
                if (zobjChart.Parts == ChartEnums.Parts.PreBoltTransport || zobjChart.Parts == ChartEnums.Parts.PreBoltBuild)
                {
                    zobjKey = new Key(zobjChart.DataInfo.Type, zobjChart.DataInfo.ID, 0, PartsKind.None, 0);
                }
                if (zobjKey == null)
                {
                    // Walks backwards from the entry to find the parent chart entry with the
                    // matching ID, since a parent is listed before its children. If the parent
                    // also has no key, zintPID is updated and the search goes on to that parent's
                    // own parent.
                    int zintPID = zobjChart.ParentID;
                    for (int j = i - 1; j >= 0; j -= 1)
                    {
                        ChartTypes.ChartData zobj = vobjChartLst[j];
                        if (zobj.ID == zintPID)
                        {
                            if (zobj.TTK_Key == null)
                            {
                                zintPID = zobj.ParentID;
                                continue;
                            }
                            zobjKey = zobj.TTK_Key;
                            break;
                        }
                    }
                }
                // An entry that still has no key after the ancestor search stays printable.
                if (zobjKey != null)
                {
                    // Material keys are reduced to whole-member form, with part number, kind and
                    // index reset, because materials were added to the set in that form. For
                    // example, a key for a part of material 10 then matches the key added for
                    // material 10.
                    if (zobjKey.Type == DataType.Material)
                    {
                        zobjKey = new Key(zobjKey);
                        zobjKey.Mat_PartsNo = 0;
                        zobjKey.PartsKind = PartsKind.None;
                        zobjKey.PartsNo = 0;
                    }
                    // A match only sets PrintFlg to false; the entry's other fields are not
                    // changed, and entries that do not match are not touched.
                    if (objKeys.Contains(zobjKey) == true)
                    {
                        zobjChart.PrintFlg = false;
                    }
                }
            }
        }




        #region       "Dispose"

        /// <summary>
        /// The body is empty, so calling Dispose releases nothing.
        /// </summary>
        public void Dispose()
        {
        }
        #endregion



        #region		"文字列設定："

        /// <summary>線色から母材種別を文字列で返す（変断面Chartの補剛材で使用）</summary>
        /// <param name="venmMaterialKind">母材種別</param>
        /// <param name="venmPType"></param>
        public static string GetMatType(MaterialKind venmMaterialKind, ChartEnums.PType venmPType)
        {
            // Unlisted kinds return an empty string. For a brace, the letter depends on the chart
            // PType: BrcC gives "V", BrcG gives "H", and any other PType leaves the result empty.
            string retMatType = "";
            switch (venmMaterialKind)
            {
                case MaterialKind.Column:
                    retMatType = "C";
                    break;
                case MaterialKind.Post:
                    retMatType = "P";
                    break;
                case MaterialKind.Girder:
                    retMatType = "G";
                    break;
                case MaterialKind.Beam:
                    retMatType = "B";
                    break;
                case MaterialKind.Brace:
                    if (venmPType == ChartEnums.PType.BrcC)
                    {
                        retMatType = "V";
                    }
                    else if (venmPType == ChartEnums.PType.BrcG)
                    {
                        retMatType = "H";
                    }
                    break;
            }
            return retMatType;
        }

        /// <summary>線色から母材種別を文字列で返す（変断面Chartの補剛材以外で使用）</summary>
        /// <param name="venmMaterialKind">母材種別</param>
        public static string GetMatType(MaterialKind venmMaterialKind)
        {
            // Uses the same mapping as the two-argument overload, except that a brace always gives
            // "V". Unlisted kinds return an empty string.
            string retMatType = "";
            switch (venmMaterialKind)
            {
                case MaterialKind.Column:
                    retMatType = "C";
                    break;
                case MaterialKind.Post:
                    retMatType = "P";
                    break;
                case MaterialKind.Girder:
                    retMatType = "G";
                    break;
                case MaterialKind.Beam:
                    retMatType = "B";
                    break;
                case MaterialKind.Brace:
                    retMatType = "V";
                    break;
            }
            return retMatType;
        }

        /// <summary>ボルトの種別文字列を返す</summary>
        /// <param name="vobjDataInfo">対象DataInfo</param>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        public static string Get_TTKString_Bolt(DataInfo vobjDataInfo, ref zLNSFDLiner vobjzLNSFDLiner)
        {
            // Works in two steps: GetBoltTypeCode picks a short joint-type code, then
            // LookupPartName turns that code into the returned string.
            string temp = GetBoltTypeCode(vobjDataInfo, ref vobjzLNSFDLiner);
            string retStr;
            LookupPartName(temp, out retStr);
            return retStr;
        }


        /// <summary>ボルトの接合種別コードを返す</summary>
        private static string GetBoltTypeCode(DataInfo vobjDataInfo, ref zLNSFDLiner vobjzLNSFDLiner)
        {
            // A DataInfo that is not a bolt gives an empty string. Every bolt starts as "BL", and
            // that code is refined only when the bolt's BaseData is a JointI that loads.
            string retStr = "";
            if (vobjDataInfo.Type == DataType.Bolt)
            {
                retStr = "BL";
                Bolt zobjBolt;
                JointI zobjJointI;
                if (vobjzLNSFDLiner.Get_Bolt(IDKind.ID, vobjDataInfo.ID, out zobjBolt))
                {
                    if (zobjBolt.BaseData.Type == DataType.JointI)
                    {
                        if (vobjzLNSFDLiner.Get_JointI(IDKind.ID, zobjBolt.BaseData.ID, out zobjJointI))
                        {
                            // Erp and ErpReady joints give "BLE". Spl joints are refined by the
                            // splice plate the bolt is connected to. Every other joint kind keeps
                            // "BL".
                            if (zobjJointI.Kind == JointIKind.Erp || zobjJointI.Kind == JointIKind.ErpReady)
                            {
                                retStr = "BLE";
                            }
                            else if (zobjJointI.Kind == JointIKind.Spl)
                            {
                                List<int> zobjBoltIDs;
                                // Walks this bolt's connection records and stops at the first one
                                // that ties it to a plate of the same JointI. That record's
                                // PartsNo is used as the index into the joint's Plate list.
                                vobjzLNSFDLiner.Get_BoltConnect_BoltID(vobjDataInfo.ID, out zobjBoltIDs);
                                Plate zobjplt = null;
                                for (int i = 0; i <= zobjBoltIDs.Count - 1; i++)
                                {
                                    BoltConnect zobjCon;
                                    if (vobjzLNSFDLiner.Get_BoltConnect(IDKind.ID, zobjBoltIDs[i], out zobjCon))
                                    {
                                        if (zobjCon.ConData.Type == DataType.JointI && zobjCon.ConData.ID == zobjJointI.ID && zobjCon.ConKind == BoltConKind.Plate)
                                        {
                                            zobjplt = zobjJointI.Plate[zobjCon.PartsNo];
                                            break;
                                        }
                                    }
                                }
                                // Flange splice plates give "BLF" and web splice plates give
                                // "BLW". If no plate connection was found, or the plate is some
                                // other kind, the result stays "BL".
                                if (zobjplt is object)
                                {
                                    switch (zobjplt.Kind)
                                    {
                                        case PlateKind.Splice_FlgRight_Up:
                                        case PlateKind.Splice_FlgBack_Up:
                                        case PlateKind.Splice_FlgRight_Down:
                                        case PlateKind.Splice_FlgBack_Down:
                                            retStr = "BLF";
                                            break;
                                        case PlateKind.Splice_Web_Front:
                                        case PlateKind.Splice_Web_Back:
                                            retStr = "BLW";
                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return retStr;
        }



        /// <summary>PLの板組情報から母材を取得する</summary>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        /// <param name="vobjPlate">取得するPLのData</param>
        /// <param name="vobjMaterial">戻りParam（見つからない場合Null）</param>
        private static void FindPlateMaterial(ref zLNSFDLiner vobjzLNSFDLiner, ref Plate vobjPlate, out Material vobjMaterial)
        {
            // Output is null for a null plate, and also when no figure side of the plate refers to
            // a material.
            vobjMaterial = null;
            if (vobjPlate == null)
            {
                return;
            }
            List<DataInfo> zobjDataInfos = new List<DataInfo>();
            // Only the first part's figures are scanned. Each figure side that refers to a
            // Material adds a DataInfo, but only the first one is resolved, so a plate touching
            // several materials yields the one listed first.
            for (int i = 0; i <= vobjPlate.Parts[0].Figure.Count - 1; i++)
            {
                if (vobjPlate.Parts[0].Figure[i].SideInfo != null)
                {
                    if (vobjPlate.Parts[0].Figure[i].SideInfo.Kind == DataType.Material)
                    {
                        zobjDataInfos.Add(new DataInfo(vobjPlate.Parts[0].Figure[i].SideInfo.Kind, vobjPlate.Parts[0].Figure[i].SideInfo.KindID));
                    }
                }
            }
            if (zobjDataInfos.Count > 0)
            {
                var zobj = zobjDataInfos[0];
                FindDataInfoMaterial(ref vobjzLNSFDLiner, ref zobj, out vobjMaterial);
            }
        }

        /// <summary>DataInfoから母材を取得する</summary>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        /// <param name="vobjDataInfo">DataInfo（柱or母材）　※母材付きのﾎﾞﾙﾄ（ﾀﾝﾌﾟﾚｰﾄ母材ﾎﾞﾙﾄ）のとき使用</param>
        /// <param name="vobjMaterial">戻りParam（見つからない場合Null）</param>
        private static void FindDataInfoMaterial(ref zLNSFDLiner vobjzLNSFDLiner, ref DataInfo vobjDataInfo, out Material vobjMaterial)
        {
            vobjMaterial = null;
            if (vobjDataInfo == null)
            {
                return;
            }
            // A Material DataInfo is fetched directly. A Core DataInfo resolves to ColumnDnID when
            // ColUD is ColumnDn and to ColumnUpID otherwise. Any other type leaves the output
            // null.
            if (vobjDataInfo.Type == DataType.Material)
            {
                vobjzLNSFDLiner.Get_Material(IDKind.ID, vobjDataInfo.ID, out vobjMaterial);
                //柱
            }
            else if (vobjDataInfo.Type == DataType.Core)
            {
                Core zobjCore;
                if (vobjzLNSFDLiner.Get_Core(IDKind.ID, vobjDataInfo.ID, out zobjCore))
                {
                    if (zobjCore.ColUD == CoreColUD.ColumnDn)
                    {
                        vobjzLNSFDLiner.Get_Material(IDKind.ID, zobjCore.ColumnDnID, out vobjMaterial);
                    }
                    else
                    {
                        vobjzLNSFDLiner.Get_Material(IDKind.ID, zobjCore.ColumnUpID, out vobjMaterial);
                    }
                }
            }
        }


        /// <summary>母材接合部情報から母材を取得する</summary>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        /// <param name="vobjMatCon">母材接合部情報</param>
        /// <param name="vobjMaterial">戻りParam（見つからない場合Null）</param>
        private static void FindConnectedMaterial(ref zLNSFDLiner vobjzLNSFDLiner, ref MaterialConnect vobjMatCon, out Material vobjMaterial)
        {
            vobjMaterial = null;
            if (vobjMatCon == null)
            {
                return;
            }
            // A PartsT end names a material and a CoreT end names a core. Any other kind,
            // CoreThrough included, leaves zobjDataInfo null, so FindDataInfoMaterial returns a
            // null material.
            DataInfo zobjDataInfo = null;
            if (vobjMatCon.Kind == MaterialConnectKind.PartsT)
            {
                zobjDataInfo = new DataInfo(DataType.Material, vobjMatCon.ID);
            }
            else if (vobjMatCon.Kind == MaterialConnectKind.CoreT)
            {
                zobjDataInfo = new DataInfo(DataType.Core, vobjMatCon.ID);
            }
            FindDataInfoMaterial(ref vobjzLNSFDLiner, ref zobjDataInfo, out vobjMaterial);
        }


        /// <summary>母材の文字列を返す</summary>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        /// <param name="vobjMaterial">対象の母材　※母材付きのﾎﾞﾙﾄ（ﾀﾝﾌﾟﾚｰﾄ母材ﾎﾞﾙﾄ）のとき使用</param>
        /// <param name="vstrMat">戻りParam</param>
        private static void GetMaterialLabel(ref zLNSFDLiner vobjzLNSFDLiner, ref Material vobjMaterial, out string vstrMat)
        {
            // Every InpType other than Girder and Beam falls through the switch, and the result is
            // an empty string.
            vstrMat = "";
            switch (vobjMaterial.InpType)
            {
                //切り出した連結材については連結材かどうかを確認(LF,RG両方調査)
                case InpType.Girder:
                case InpType.Beam:
                    // A code that GetGirderWebCode derives from this material's own PL joints
                    // takes priority and is returned unchanged.
                    GetGirderWebCode(ref vobjzLNSFDLiner, ref vobjMaterial, out vstrMat);
                    if (vstrMat.Length > 0)
                    {
                        //PL溶接で特殊記号がある
                        return;
                    }
                    JointI joLF = null;
                    JointI joRG = null;
                    bool blnLF = false;
                    bool blnRG = false;
                    blnLF = TryGetConnectedJoint(ref vobjzLNSFDLiner, ref vobjMaterial.LF, out joLF);
                    blnRG = TryGetConnectedJoint(ref vobjzLNSFDLiner, ref vobjMaterial.RG, out joRG);
                    // With no JointI at either end there is no partner material to compare, so the
                    // label stays empty.
                    if (blnLF == false && blnRG == false)
                    {
                        return;
                    }
                    // Holds the partner material across each end's JointI: index 0 for the LF end,
                    // index 1 for the RG end. If this material is the joint's ConLF, the partner
                    // is ConRG; otherwise the partner is ConLF.
                    Material[] zobjMat = new Material[2] {
                        null,
                        null 
                    };
                    if (blnLF == true)
                    {
                        //相手の母材を取得
                        if (joLF.ConLF.ID == vobjMaterial.ID)
                        {
                            vobjzLNSFDLiner.Get_Material(IDKind.ID, joLF.ConRG.ID, out zobjMat[0]);
                        }
                        else
                        {
                            vobjzLNSFDLiner.Get_Material(IDKind.ID, joLF.ConLF.ID, out zobjMat[0]);
                        }
                    }
                    if (blnRG == true)
                    {
                        //相手の母材を取得
                        if (joRG.ConLF.ID == vobjMaterial.ID)
                        {
                            vobjzLNSFDLiner.Get_Material(IDKind.ID, joRG.ConRG.ID, out zobjMat[1]);
                        }
                        else
                        {
                            vobjzLNSFDLiner.Get_Material(IDKind.ID, joRG.ConLF.ID, out zobjMat[1]);
                        }
                    }
                    // If either partner material would itself get "GWB" from GetGirderWebCode,
                    // this material's label becomes "GW". The LF-side partner is checked first.
                    for (int i = 0; i < 2; i++)
                    {
                        if (zobjMat[i] is object)
                        {
                            string zstrTTK_Mat = "";
                            GetGirderWebCode(ref vobjzLNSFDLiner, ref zobjMat[i], out zstrTTK_Mat);
                            if (zstrTTK_Mat == "GWB")
                            {
                                vstrMat = "GW";
                                return;
                            }
                        }
                    }
                    if (vobjMaterial.Kind == MaterialKind.Bracket)
                    {
                        //ハンチ付き母材の場合は以下処理不要のため抜ける
                        return;
                    }

                    //断面情報をチェック
                    InpType zenmInpKind = 0;
                    int zintSin = 0;
                    byte zUD_RL = 0;
                    byte zIJOKei = 0;
                    // Conv_CodeToInfo splits the material code into parts. Only the input kind and
                    // zintSin are compared with the partners; the other two outputs are not used
                    // here.
                    zLNSFDLiner.Conv_CodeToInfo(vobjMaterial.Code, out zenmInpKind, out zintSin, out zUD_RL, out zIJOKei);
                    bool blnFind = false;
                    //母材とも断面異なる場合は変断面情報ありとする
                    if (zobjMat[0] is object)
                    {
                        InpType zenmInpKind2 = 0;
                        int zintSin2 = 0;
                        byte zUD_RL2 = 0;
                        byte zIJOKei2 = 0;
                        zLNSFDLiner.Conv_CodeToInfo(zobjMat[0].Code, out zenmInpKind2, out zintSin2, out zUD_RL2, out zIJOKei2);
                        if (zenmInpKind != zenmInpKind2 || zintSin != zintSin2)
                        {
                            blnFind = true;
                        }
                    }
                    if (blnFind == false && zobjMat[1] is object)
                    {
                        InpType zenmInpKind2 = 0;
                        int zintSin2 = 0;
                        byte zUD_RL2 = 0;
                        byte zIJOKei2 = 0;
                        zLNSFDLiner.Conv_CodeToInfo(zobjMat[1].Code, out zenmInpKind2, out zintSin2, out zUD_RL2, out zIJOKei2);
                        if (zenmInpKind != zenmInpKind2 || zintSin != zintSin2)
                        {
                            blnFind = true;
                        }
                    }
                    // A difference from either partner gives "BC" for a beam and "GC" for anything
                    // else, and matching sections leave the label empty. For example, a girder
                    // whose LF partner has a different zintSin gets "GC".
                    if (blnFind == false)
                    {
                        return;
                    }
                    else
                    {
                        if (vobjMaterial.Kind == MaterialKind.Beam)
                        {
                            vstrMat = "BC";
                        }
                        else
                        {
                            vstrMat = "GC";
                        }
                    }
                    break;
            }
        }

        private static void GetGirderWebCode(ref zLNSFDLiner vobjzLNSFDLiner, ref Material vobjMaterial, out string vstrTTK_Mat)
        {
            // Beams always get an empty code. For other kinds, at least one end must connect to a
            // JointI of kind PLJoint, or the code stays empty.
            vstrTTK_Mat = "";
            if (vobjMaterial.Kind == MaterialKind.Beam)
            {
                return;
            }
            //継手情報追加
            JointI joLF = null;
            JointI joRG = null;
            bool blnPLLF = false;
            bool blnPLRG = false;
            if (TryGetConnectedJoint(ref vobjzLNSFDLiner, ref vobjMaterial.LF, out joLF))
            {
                if (joLF.Kind == JointIKind.PLJoint)
                {
                    blnPLLF = true;
                }
            }
            if (TryGetConnectedJoint(ref vobjzLNSFDLiner, ref vobjMaterial.RG, out joRG))
            {
                if (joRG.Kind == JointIKind.PLJoint)
                {
                    blnPLRG = true;
                }
            }


            if (blnPLLF == false && blnPLRG == false)
            {
                return;
            }

            InpType zenmInpKind = 0;
            int zintSin = 0;
            byte zUD_RL = 0;
            byte zIJOKei = 0;
            zLNSFDLiner.Conv_CodeToInfo(vobjMaterial.Code, out zenmInpKind, out zintSin, out zUD_RL, out zIJOKei);

            // The zUD_RL value taken from the material code picks the result. 0 gives "GWC". Any
            // other value gives "GW", which may be raised to "GWB" below.
            if (zUD_RL == 0)
            {
                vstrTTK_Mat = "GWC";
            }
            else
            {
                //GW
                vstrTTK_Mat = "GW";
                MaterialConnect zobjMatCon = null;
                // When zUD_RL is 1, the LF end is examined, but only if the RG end has the PL
                // joint. For any other non-zero value, the RG end is examined, but only if the LF
                // end has one. The examined end is always the one opposite the PL joint.
                if (zUD_RL == 1)
                {
                    if (blnPLRG == true)
                    {
                        zobjMatCon = vobjMaterial.LF;
                    }
                }
                else
                {
                    if (blnPLLF == true)
                    {
                        zobjMatCon = vobjMaterial.RG;
                    }
                }
                if (zobjMatCon == null)
                {
                    return;
                }
                // The code is raised to "GWB" only when that end's connection kind is Floor,
                // Street, Keyplan or None and its JointI is Weld or WeldAuto. Every other case
                // keeps "GW".
                switch (zobjMatCon.Kind)
                {
                    case MaterialConnectKind.Floor:
                    case MaterialConnectKind.Street:
                    case MaterialConnectKind.Keyplan:
                    case MaterialConnectKind.None:
                        JointI zobjJoint;
                        bool zblnFind = false;
                        if (TryGetConnectedJoint(ref vobjzLNSFDLiner, ref zobjMatCon, out zobjJoint))
                        {
                            //溶接又は溶接（自動）
                            if (zobjJoint.Kind == JointIKind.Weld || zobjJoint.Kind == JointIKind.WeldAuto)
                            {
                                zblnFind = true;
                            }
                        }

                        if (zblnFind == true)
                        {
                            vstrTTK_Mat = "GWB";
                        }
                        break;
                }
            }
        }

        private static bool TryGetConnectedJoint(ref zLNSFDLiner vobjzLNSFDLiner, ref MaterialConnect vobjMatCon, out JointI vobjJointI)
        {
            // Returns true only when the connection's Joint refers to a JointI and that ID loads.
            // When it returns false, callers do not read the output.
            bool retBln = false;
            vobjJointI = null;
            if (vobjMatCon.Joint.Type == DataType.JointI)
            {
                if (vobjzLNSFDLiner.Get_JointI(IDKind.ID, vobjMatCon.Joint.ID, out vobjJointI))
                {
                    retBln = true;
                }
            }
            return retBln;
        }


        /// <summary>部材の種別文字列を返す</summary>
        /// <param name="vobjKey">対象Key</param>
        /// <param name="vobjzLNSFDLiner">切り出しデータ</param>
        public static string Get_TTKString(Key vobjKey, ref zLNSFDLiner vobjzLNSFDLiner, bool vblnTube = true)
        {
            // Follows the same two steps as the bolt method: GetPartsCode builds the part code
            // from the key, passing vblnTube through, and LookupPartName maps that code to the
            // returned string.
            string temp = GetPartsCode(vobjKey, ref vobjzLNSFDLiner, vblnTube);
            string retStr;
            LookupPartName(temp, out retStr);
            return retStr;
        }



        #endregion


    }
}
