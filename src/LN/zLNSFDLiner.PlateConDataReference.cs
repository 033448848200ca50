/*
 * Collects, from a plate's parts, the Kind and KindID pairs attached to figure sides, either into
 * one list or split into LF and RG lists by side kind, and offers shared lookup helpers for
 * mclsCollection. The collectors walk every part and every figure in order, build a fresh DataInfo
 * for each side that has SideInfo, and add it only if the target list does not already contain an
 * equal entry. The helpers resolve one item by ID or index, or gather the IDs of all non-null
 * items.
 */
using Geometry;
using SF;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace LN
{
    partial class zLNSFDLiner
    {

    #region 鋼板伏図モジュール

        //Val:鋼板
        private void msubGet_ConData_Plate(ref Types.Plate vobjPlate, out System.Collections.Generic.List<Types.DataInfo> rcolConData)
        {
            //戻り値を初期化
            rcolConData = new System.Collections.Generic.List<Types.DataInfo>();

            // The result list is created before this loop, so a plate with no parts returns an
            // empty list, never null.
            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                Types.PlateParts objParts = vobjPlate.Parts[i];

                //切欠高力を一旦転送データに入れる
                for (int k = 0; k < objParts.Figure.Count; k++)
                {
                    Types.Figure2D objSide = objParts.Figure[k];
                    // Figures without SideInfo contribute nothing, and this check keeps the Kind
                    // and KindID reads below from failing on them.
                    if (objSide.SideInfo != null)
                    {
                        Types.DataInfo objNew = new Types.DataInfo(objSide.SideInfo.Kind, objSide.SideInfo.KindID);

                        //戻り値用コレクションに追加
                        if (!rcolConData.Contains(objNew))
                        {
                            // Membership is decided by DataInfo's own equality through Contains, a
                            // linear scan, so the first occurrence keeps its place and later equal
                            // pairs are dropped.
                            rcolConData.Add(objNew);
                        }
                    }
                }

            }

        }

        //Val:鋼板
        //"FlgCut_EdgeShapeRG:高力ボルト継手RG
        //"FlgCut_GussetRG:鋼板LFとその付属物データのRG
        //"FlgCut_EdgeShapeLF:高力ボルト継手LF
        //"FlgCut_GussetLF:鋼板RGとその付属物データのLF

        private void msubGet_ConData_MaterialPlate(ref Types.Plate vobjPlate, out System.Collections.Generic.List<Types.DataInfo> rcolLF_ConData, out System.Collections.Generic.List<Types.DataInfo> rcolRG_ConData)
        {

            //戻り値を初期化
            rcolLF_ConData = new System.Collections.Generic.List<Types.DataInfo>();
            rcolRG_ConData = new System.Collections.Generic.List<Types.DataInfo>();

            for (int i = 0; i < vobjPlate.Parts.Count; i++)
            {
                Types.PlateParts objParts = vobjPlate.Parts[i];

                //切欠高力を一旦転送データに入れる
                for (int k = 0; k < objParts.Figure.Count; k++)
                {
                    Types.Figure2D objSide = objParts.Figure[k];
                    if (objSide.SideInfo != null)
                    {
                        List<Types.DataInfo> colDatas;

                        // Only the eight listed side kinds are collected: a side with an LF kind
                        // goes to the LF list, and one with an RG kind goes to the RG list.
                        switch (objSide.SideKind)
                        {
                            case Enums.Figure2DSideKind2.FlgCut_EdgeShapeLF:
                            case Enums.Figure2DSideKind2.FlgCut_GussetLF:
                            case Enums.Figure2DSideKind2.WebCut_EdgeShapeLF:
                            case Enums.Figure2DSideKind2.WebCut_GussetLF:
                                colDatas = rcolLF_ConData;
                                break;
                            case Enums.Figure2DSideKind2.FlgCut_EdgeShapeRG:
                            case Enums.Figure2DSideKind2.FlgCut_GussetRG:
                            case Enums.Figure2DSideKind2.WebCut_EdgeShapeRG:
                            case Enums.Figure2DSideKind2.WebCut_GussetRG:
                                colDatas = rcolRG_ConData;
                                break;
                            default:
                                // Here continue leaves the switch and moves on to the next figure,
                                // so sides of any other kind are skipped even when they carry
                                // SideInfo.
                                continue;
                        }

                        // The pair is built only after a target list is chosen, and duplicates are
                        // checked per list, so the same pair can appear in both LF and RG.
                        Types.DataInfo objNew = new Types.DataInfo(objSide.SideInfo.Kind, objSide.SideInfo.KindID);

                        //戻り値用コレクションに追加
                        if (!colDatas.Contains(objNew))
                        {
                            colDatas.Add(objNew);
                        }
                    }
                }

            }
        }

    #endregion 鋼板伏図モジュール

    #region 共通

        /// <summary>
        /// vintID is passed to GetID for IDKind.ID and to GetIndex for IDKind.Index. Any other kind
        /// yields null, so callers must check robjData before using it.
        /// </summary>
        protected void msubReference<T>(ref mclsCollection<T> vcolList, Enums.IDKind venmIDKind, int vintID, out T robjData) where T : class
        {
            switch (venmIDKind)
            {
                case Enums.IDKind.ID:
                    robjData = vcolList.GetID(vintID);
                    break;
                case Enums.IDKind.Index:
                    robjData = vcolList.GetIndex(vintID);
                    break;
                default:
                    //該当なくても無視する
                    robjData = null;
                    break;
            }
        }

        /// <summary>
        /// Fills a new list with the ID of each non-null item, in index order from 0 to Count-1.
        /// Duplicate IDs are kept, and an empty collection gives an empty list.
        /// </summary>
        private void msubGet_DataListID<T>(ref mclsCollection<T> vcolList, out List<int> rcolDataID) where T:Types.Info
        {
            //ID配列をクリア
            rcolDataID = new List<int>();

            for (int i = 0; i < vcolList.Count; i++)
            {
                T objData;
                objData = vcolList.GetIndex(i);
                if ((objData != null))
                {
                    rcolDataID.Add(objData.ID);
                }
            }
        }

    #endregion 共通

    }
}
