/*
 * Gathers, for each category of item held by a zLNSFDLiner, an integer value per material part,
 * plate, bolt or piece, taken from StdF, Standard or ComMatStdID of the linked bar material, bolt
 * kind or master record. Each value goes into a dictionary keyed by item ID plus two sub-indices.
 * Sorting clears every dictionary and fills them on parallel tasks, one per category. It then
 * merges the distinct nonzero values into one ascending list. Get_ValueList hands out a copy of
 * that list, and Get_Value finds one entry by choosing the dictionary from the key's data type.
 * Sorting must run before either query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace LN
{
    /// <summary>
    /// Results are held between calls. The dictionaries and value list keep what the last Sorting
    /// call stored until the next Sorting or Dispose, so queries reflect the liner's content at
    /// that call rather than its current content.
    /// </summary>
    public class zLNSFDLiner_Sorting
        : IDisposable
    {
        /// <summary>
        ///    マスタクラス
        /// </summary>
        public MasterDataStore MasterData;

        /// <summary>
        ///    Linerクラス
        /// </summary>
        private zLNSFDLiner mobj_zLNSFDLiner;

        /// <summary>
        ///    整列リスト
        /// </summary>
        private List<int> mcolValueList;

        /// <summary>
        ///    整列ディクショナリー
        /// </summary>
        private Dictionary<SortKeys.Key, int> mcolSorting_Material;
        /// <summary>
        /// Each dictionary below belongs to one category and is filled only by the matching
        /// msubSorting_ method. Its keys follow one of three layouts: (ID, part, -1 or plate) for
        /// Material and SecMaterial; (ID, 0 or 1, index) for every category routed through
        /// msubSorting_JointBase; and (ID, -1, -1) for Bolt, SecDeckPlate, SecTempPiece and
        /// SecStud.
        /// </summary>
        private Dictionary<SortKeys.Key, int> mcolSorting_MaterialEdge;
        private Dictionary<SortKeys.Key, int> mcolSorting_PairFiller;
        private Dictionary<SortKeys.Key, int> mcolSorting_RipSupport;
        private Dictionary<SortKeys.Key, int> mcolSorting_Core;
        private Dictionary<SortKeys.Key, int> mcolSorting_RibStiffener;
        private Dictionary<SortKeys.Key, int> mcolSorting_AnchorBase;
        private Dictionary<SortKeys.Key, int> mcolSorting_JointI;
        private Dictionary<SortKeys.Key, int> mcolSorting_JointT;
        private Dictionary<SortKeys.Key, int> mcolSorting_JointSup;
        private Dictionary<SortKeys.Key, int> mcolSorting_JointLink;
        private Dictionary<SortKeys.Key, int> mcolSorting_JointCombo;
        private Dictionary<SortKeys.Key, int> mcolSorting_Bolt;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecKanzashi;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecSleeve;
        /// <summary>
        /// SecSleevePLCombo, like SecSleeve, SecKanzashi, SecSRCBand and SecWeatherboard, is filled
        /// purely through msubSorting_JointBase, so its keys use kind 0 for materials and 1 for
        /// plates.
        /// </summary>
        private Dictionary<SortKeys.Key, int> mcolSorting_SecSleevePLCombo;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecDeckPlate;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecMaterial;
        /// <summary>
        /// SecDeckSubPL is keyed through msubSorting_JointBase, while SecDeckPlate, two fields
        /// above, holds only one whole-item entry per plate reached through a master record.
        /// </summary>
        private Dictionary<SortKeys.Key, int> mcolSorting_SecDeckSubPL;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecTempPiece;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecStud;
        /// <summary>
        /// SecPartsEx entries come from a joint base built by PieceDrawer, so their layout matches
        /// the joint categories even though the source item is not itself a JointBase.
        /// </summary>
        private Dictionary<SortKeys.Key, int> mcolSorting_SecPartsEx;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecSRCBand;
        private Dictionary<SortKeys.Key, int> mcolSorting_SecWeatherboard;

        /// <summary>
        ///    コンストラクター
        /// </summary>
        public zLNSFDLiner_Sorting(MasterDataStore vobj_zLNBzMst2, zLNSFDLiner vobj_zLNSFDLiner)
        {
            // The master store serves the DeckSubPL, TempPiece, Stud and PartsEx record lookups
            // and is passed on to PieceDrawer. The liner supplies the items themselves and the
            // Get_BzMaterial lookups.
            this.MasterData = vobj_zLNBzMst2;
            this.mobj_zLNSFDLiner = vobj_zLNSFDLiner;

            // Every collection is created once here. Sorting clears these instances rather than
            // replacing them, so the references stay the same from construction until Dispose sets
            // them to null.
            this.mcolValueList = new List<int>();

            this.mcolSorting_Material = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_MaterialEdge = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_PairFiller = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_RipSupport = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_Core = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_RibStiffener = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_AnchorBase = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_JointI = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_JointT = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_JointSup = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_JointLink = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_JointCombo = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_Bolt = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecKanzashi = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecSleeve = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecSleevePLCombo = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecDeckPlate = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecMaterial = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecDeckSubPL = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecTempPiece = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecStud = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecPartsEx = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecSRCBand = new Dictionary<SortKeys.Key, int>();
            this.mcolSorting_SecWeatherboard = new Dictionary<SortKeys.Key, int>();
        }

        /// <summary>
        /// Rebuilds all per-category values from the liner's current content and then the merged
        /// value list. After it returns, Get_Value and Get_ValueList reflect this run.
        /// </summary>
        public void Sorting(Enums.SortingKind venmKind)
        {
            // Clearing first is required because every filler stores entries with Dictionary.Add,
            // which throws on a key already present. Without it, a second Sorting call would fail
            // on the first item stored in the previous run.
            this.mcolValueList.Clear();
            this.mcolSorting_Material.Clear();
            this.mcolSorting_MaterialEdge.Clear();
            this.mcolSorting_PairFiller.Clear();
            this.mcolSorting_RipSupport.Clear();
            this.mcolSorting_Core.Clear();
            this.mcolSorting_RibStiffener.Clear();
            this.mcolSorting_AnchorBase.Clear();
            this.mcolSorting_JointI.Clear();
            this.mcolSorting_JointT.Clear();
            this.mcolSorting_JointSup.Clear();
            this.mcolSorting_JointLink.Clear();
            this.mcolSorting_JointCombo.Clear();
            this.mcolSorting_Bolt.Clear();
            this.mcolSorting_SecKanzashi.Clear();
            this.mcolSorting_SecSleeve.Clear();
            this.mcolSorting_SecSleevePLCombo.Clear();
            this.mcolSorting_SecDeckPlate.Clear();
            this.mcolSorting_SecMaterial.Clear();
            this.mcolSorting_SecDeckSubPL.Clear();
            this.mcolSorting_SecTempPiece.Clear();
            this.mcolSorting_SecStud.Clear();
            this.mcolSorting_SecPartsEx.Clear();
            this.mcolSorting_SecSRCBand.Clear();
            this.mcolSorting_SecWeatherboard.Clear();

            // Each filler runs on its own task and writes to its own dictionary only, so no two
            // tasks modify the same collection. They do read the liner, and some read MasterData,
            // at the same time.
            List<Task> taskArray = new List<Task>();

            taskArray.Add(Task.Factory.StartNew(this.msubSorting_Material));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_MaterialEdge));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_PairFiller));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_RipSupport));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_Core));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_RibStiffener));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_AnchorBase));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_JointI));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_JointT));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_JointSup));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_JointLink));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_JointCombo));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_Bolt));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecKanzashi));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecSleeve));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecSleevePLCombo));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecDeckPlate));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecMaterial));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecDeckSubPL));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecTempPiece));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecStud));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecPartsEx));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecSRCBand));
            taskArray.Add(Task.Factory.StartNew(this.msubSorting_SecWeatherboard));

            // The loop reaches every task, so all fillers have finished before merging starts,
            // whatever order they complete in. If a filler threw, Wait rethrows its error inside
            // an AggregateException and Sorting ends here with the value list still empty from the
            // clearing above.
            for (int i = 0; i < taskArray.Count; i++)
            {
                taskArray[i].Wait();
                // Disposing comes only after Wait has returned, when the task is complete.
                taskArray[i].Dispose();
            }

            HashSet<int> colCheck = new HashSet<int>();
            // Seeding the set with 0 keeps zero out of the merged list. This matches Get_Value,
            // which reports a stored zero as no value.
            colCheck.Add(0);

            // Every category dictionary is merged through the one shared set, so a value found in
            // several categories still appears once. The order of these calls does not matter
            // because the list is sorted afterwards.
            this.msubAdd_ValueList(this.mcolSorting_Material, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_MaterialEdge, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_PairFiller, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_RipSupport, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_Core, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_RibStiffener, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_AnchorBase, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_JointI, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_JointT, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_JointSup, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_JointLink, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_JointCombo, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_Bolt, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecKanzashi, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecSleeve, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecSleevePLCombo, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecDeckPlate, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecMaterial, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecDeckSubPL, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecTempPiece, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecStud, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecPartsEx, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecSRCBand, ref colCheck);
            this.msubAdd_ValueList(this.mcolSorting_SecWeatherboard, ref colCheck);

            // The ascending sort makes the final order independent of merge order and dictionary
            // enumeration. For example, merged values 7 and 3 end up as [3, 7].
            this.mcolValueList.Sort();
        }

        /// <summary>
        /// Appends each value of one dictionary that is not yet in rcolCheck to mcolValueList and
        /// records it in the set. For example, with the set {0} and values 7, 3, 7, 0, it appends 7
        /// and 3, then skips the repeated 7 and the zero. The set is shared by all calls, so the
        /// list stays free of repeats across categories.
        /// </summary>
        private void msubAdd_ValueList(Dictionary<SortKeys.Key, int> vcolSorting, ref HashSet<int> rcolCheck)
        {
            foreach (var item in vcolSorting)
            {
                if (rcolCheck.Contains(item.Value) == false)
                {
                    this.mcolValueList.Add(item.Value);
                    rcolCheck.Add(item.Value);
                }
            }
        }

        /// <summary>
        /// Walks every material item by position. Each part j records its bar material's StdF under
        /// (ID, j, -1), and each plate k of that part records the plate's Standard under (ID, j,
        /// k).
        /// </summary>
        private void msubSorting_Material()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_Material; i++)
            {
                zLNSFDLiner.Types.Material ritemMaterial;
                // Items are fetched by index from 0 up to Count_Material - 1. An item whose fetch
                // fails is skipped and leaves no keys.
                var blnRt = this.mobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.Index, i, out ritemMaterial);
                if (blnRt == true)
                {
                    for (int j = 0; j < ritemMaterial.Parts.Count; j++)
                    {
                        zLNSFDLiner.Types.MaterialParts itemMaterialParts = ritemMaterial.Parts[j];

                        SteelFrame.BarModel.BarTypes.Material ritemBzMaterial;
                        // The part's BzMatID is resolved through the liner. If it cannot be found,
                        // the part adds no entry.
                        blnRt = this.mobj_zLNSFDLiner.Get_BzMaterial(itemMaterialParts.BzMatID, out ritemBzMaterial);
                        if (blnRt == true)
                        {
                            this.mcolSorting_Material.Add(
                                new SortKeys.Key(ritemMaterial.ID, j, -1),
                                ritemBzMaterial.StdF
                            );

                            // The plate loop sits inside the material check, so a part whose
                            // material cannot be resolved contributes no plate entries either.
                            for (int k = 0; k < itemMaterialParts.Plate.Count; k++)
                            {
                                zLNSFDLiner.Types.Plate itemPlate = itemMaterialParts.Plate[k];

                                // Plate indices start at 0, so plate keys never clash with the
                                // part key that uses -1. For example, item 12 with part 1 holding
                                // two plates gives (12,1,-1), (12,1,0) and (12,1,1). Two items
                                // sharing one ID would make Add throw.
                                this.mcolSorting_Material.Add(
                                    new SortKeys.Key(ritemMaterial.ID, j, k),
                                    itemPlate.Standard
                                );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Material edges, and the joint categories that follow, hand each fetched item to
        /// msubSorting_JointBase, which sets both the key layout and the values.
        /// </summary>
        private void msubSorting_MaterialEdge()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_MaterialEdge; i++)
            {
                zLNSFDLiner.Types.MaterialEdge ritemMaterialEdge;
                var blnRt = this.mobj_zLNSFDLiner.Get_MaterialEdge(zLNSFDLiner.Enums.IDKind.Index, i, out ritemMaterialEdge);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_MaterialEdge, ritemMaterialEdge);
                }
            }
        }

        /// <summary>
        ///    ペアフィラー
        /// </summary>
        private void msubSorting_PairFiller()
        {
            // The same fetch-by-index pattern as the edge filler applies here. Only the target
            // dictionary and the item type differ.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_PairFiller; i++)
            {
                zLNSFDLiner.Types.PairFiller ritemPairFiller;
                var blnRt = this.mobj_zLNSFDLiner.Get_PairFiller(zLNSFDLiner.Enums.IDKind.Index, i, out ritemPairFiller);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_PairFiller, ritemPairFiller);
                }
            }
        }

        /// <summary>
        ///    リップサポート
        /// </summary>
        private void msubSorting_RipSupport()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_RipSupport; i++)
            {
                zLNSFDLiner.Types.RipSupport ritemRipSupport;
                var blnRt = this.mobj_zLNSFDLiner.Get_RipSupport(zLNSFDLiner.Enums.IDKind.Index, i, out ritemRipSupport);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_RipSupport, ritemRipSupport);
                }
            }
        }

        /// <summary>
        ///    コア
        /// </summary>
        private void msubSorting_Core()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_Core; i++)
            {
                zLNSFDLiner.Types.Core ritemCore;
                var blnRt = this.mobj_zLNSFDLiner.Get_Core(zLNSFDLiner.Enums.IDKind.Index, i, out ritemCore);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_Core, ritemCore);
                }
            }
        }

        /// <summary>
        ///    リブスチフナー
        /// </summary>
        private void msubSorting_RibStiffener()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_RibStiffener; i++)
            {
                zLNSFDLiner.Types.RibStiffener ritemRibStiffener;
                var blnRt = this.mobj_zLNSFDLiner.Get_RibStiffener(zLNSFDLiner.Enums.IDKind.Index, i, out ritemRibStiffener);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_RibStiffener, ritemRibStiffener);
                }
            }
        }

        /// <summary>
        ///    アンカーベース
        /// </summary>
        private void msubSorting_AnchorBase()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_AnchorBase; i++)
            {
                zLNSFDLiner.Types.AnchorBase ritemAnchorBase;
                var blnRt = this.mobj_zLNSFDLiner.Get_AnchorBase(zLNSFDLiner.Enums.IDKind.Index, i, out ritemAnchorBase);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_AnchorBase, ritemAnchorBase);
                }
            }
        }

        /// <summary>
        ///    ジョイントI
        /// </summary>
        private void msubSorting_JointI()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_JointI; i++)
            {
                zLNSFDLiner.Types.JointI ritemJointI;
                var blnRt = this.mobj_zLNSFDLiner.Get_JointI(zLNSFDLiner.Enums.IDKind.Index, i, out ritemJointI);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_JointI, ritemJointI);
                }
            }
        }
        /// <summary>
        /// Fills the JointT dictionary through the shared joint-base routine, one pass per item
        /// fetched by position.
        /// </summary>
        private void msubSorting_JointT()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_JointT; i++)
            {
                zLNSFDLiner.Types.JointT ritemJointT;
                var blnRt = this.mobj_zLNSFDLiner.Get_JointT(zLNSFDLiner.Enums.IDKind.Index, i, out ritemJointT);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_JointT, ritemJointT);
                }
            }
        }

        /// <summary>
        ///    ジョイントサプリ
        /// </summary>
        private void msubSorting_JointSup()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_JointSup; i++)
            {
                zLNSFDLiner.Types.JointSup ritemJointSup;
                var blnRt = this.mobj_zLNSFDLiner.Get_JointSup(zLNSFDLiner.Enums.IDKind.Index, i, out ritemJointSup);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_JointSup, ritemJointSup);
                }
            }
        }

        /// <summary>
        ///    ジョイントリンク
        /// </summary>
        private void msubSorting_JointLink()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_JointLink; i++)
            {
                zLNSFDLiner.Types.JointLink ritemJointLink;
                var blnRt = this.mobj_zLNSFDLiner.Get_JointLink(zLNSFDLiner.Enums.IDKind.Index, i, out ritemJointLink);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_JointLink, ritemJointLink);
                }
            }
        }

        /// <summary>
        ///    ジョイントコンボ
        /// </summary>
        private void msubSorting_JointCombo()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_JointCombo; i++)
            {
                zLNSFDLiner.Types.JointCombo ritemJointCombo;
                var blnRt = this.mobj_zLNSFDLiner.Get_JointCombo(zLNSFDLiner.Enums.IDKind.Index, i, out ritemJointCombo);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_JointCombo, ritemJointCombo);
                }
            }
        }

        /// <summary>
        ///    ボルト
        /// </summary>
        private void msubSorting_Bolt()
        {
            // Records one value per bolt under (ID, -1, -1). Where that value comes from depends
            // on the bolt type.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_Bolt; i++)
            {
                zLNSFDLiner.Types.Bolt ritemBolt;
                var blnRt = this.mobj_zLNSFDLiner.Get_Bolt(zLNSFDLiner.Enums.IDKind.Index, i, out ritemBolt);
                if (blnRt == true)
                {
                    int intBoltStdF = 0;
                    // Anchor bolts take their value straight from the bolt's Std field, with no
                    // table lookup.
                    if (ritemBolt.Type == zLNSFDLiner.Enums.BoltType.Anchor)
                    {
                        intBoltStdF = ritemBolt.Std;
                    }
                    else
                    {
                        SteelFrame.zSFComBolt.typ.Kind itemBoltKind;
                        // Other bolts take ComMatStdID from the common bolt kind table, looked up
                        // by the bolt's Kind.
                        SteelFrame.zSFComBolt.Get.KindByID(ritemBolt.Kind, out itemBoltKind);
                        intBoltStdF = itemBoltKind.ComMatStdID;
                    }

                    // A zero result is not stored, so Get_Value returns null for that bolt because
                    // the key is missing.
                    if (intBoltStdF != 0)
                    {
                        this.mcolSorting_Bolt.Add(
                            new SortKeys.Key(ritemBolt.ID, -1, -1),
                            intBoltStdF
                        );
                    }
                }
            }
        }

        /// <summary>
        ///    二次かんざし
        /// </summary>
        private void msubSorting_SecKanzashi()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecKanzashi; i++)
            {
                zLNSFDLiner.Types.SecKanzashi ritemSecKanzashi;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecKanzashi(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecKanzashi);
                if (blnRt == true)
                {
                    //ジョイント基
                    this.msubSorting_JointBase(ref this.mcolSorting_SecKanzashi, ritemSecKanzashi);
                }
            }
        }

        /// <summary>
        ///    二次スリーブ
        /// </summary>
        private void msubSorting_SecSleeve()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecSleeve; i++)
            {
                zLNSFDLiner.Types.SecSleeve ritemSecSleeve;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecSleeve(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecSleeve);
                if (blnRt == true)
                {
                    //ジョイント基
                    this.msubSorting_JointBase(ref this.mcolSorting_SecSleeve, ritemSecSleeve);
                }
            }
        }

        /// <summary>
        ///    二次スリーブＰＬコンボ
        /// </summary>
        private void msubSorting_SecSleevePLCombo()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecSleevePLCombo; i++)
            {
                zLNSFDLiner.Types.SecSleevePLCombo ritemSecSleevePLCombo;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecSleevePLCombo(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecSleevePLCombo);
                if (blnRt == true)
                {
                    //ジョイント基
                    this.msubSorting_JointBase(ref this.mcolSorting_SecSleevePLCombo, ritemSecSleevePLCombo);
                }
            }
        }

        /// <summary>
        ///    デッキ合成材
        /// </summary>
        private void msubSorting_SecDeckPlate()
        {
            // Reaches the deck plate's bar material in two steps: master DeckSubPL record by
            // MstID, then Get_BzMaterial with that record's DeckPL.BzMatID. The StdF found is
            // stored once per item.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecDeckPlate; i++)
            {
                zLNSFDLiner.Types.SecDeckPlate ritemSecDeckPlate;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecDeckPlate(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecDeckPlate);
                if (blnRt == true)
                {
                    // A MstID of 0 skips the master lookup entirely, and such items add no entry.
                    if(ritemSecDeckPlate.MstID != 0)
                    {
                        MasterDataStore.Records.DeckSubPL itemDeckSubPL;
                        blnRt = this.MasterData.GetData_DeckSubPL(ritemSecDeckPlate.MstID, out itemDeckSubPL);
                        if (blnRt == true)
                        {
                            SteelFrame.BarModel.BarTypes.Material ritemDeckPlateMaterial;
                            blnRt = this.mobj_zLNSFDLiner.Get_BzMaterial(itemDeckSubPL.DeckPL.BzMatID, out ritemDeckPlateMaterial);
                            if (blnRt == true)
                            {
                                // The key carries no sub-indices, so each deck plate has at most
                                // one value.
                                this.mcolSorting_SecDeckPlate.Add(
                                    new SortKeys.Key(ritemSecDeckPlate.ID, -1, -1),
                                    ritemDeckPlateMaterial.StdF
                                );
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///    二次材
        /// </summary>
        private void msubSorting_SecMaterial()
        {
            // Works like the Material filler but records only the part materials, with no plates.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecMaterial; i++)
            {
                zLNSFDLiner.Types.SecMaterial ritemSecMaterial;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecMaterial(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecMaterial);
                if (blnRt == true)
                {
                    for (int j = 0; j < ritemSecMaterial.Parts.Count; j++)
                    {
                        zLNSFDLiner.Types.MaterialParts itemSecMaterialParts = ritemSecMaterial.Parts[j];

                        SteelFrame.BarModel.BarTypes.Material ritemBzMaterial;
                        blnRt = this.mobj_zLNSFDLiner.Get_BzMaterial(itemSecMaterialParts.BzMatID, out ritemBzMaterial);
                        if (blnRt == true)
                        {
                            // Part keys use -1 as the third index, the same layout Material uses
                            // for its part entries.
                            this.mcolSorting_SecMaterial.Add(
                                new SortKeys.Key(ritemSecMaterial.ID, j, -1),
                                ritemBzMaterial.StdF
                            );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deck sub-plates are joint bases, so their keys follow the kind 0 or 1 layout.
        /// </summary>
        private void msubSorting_SecDeckSubPL()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecDeckSubPL; i++)
            {
                zLNSFDLiner.Types.SecDeckSubPL ritemSecDeckSubPL;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecDeckSubPL(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecDeckSubPL);
                if (blnRt == true)
                {
                    this.msubSorting_JointBase(ref this.mcolSorting_SecDeckSubPL, ritemSecDeckSubPL);
                }
            }
        }

        /// <summary>
        ///    補助工具
        /// </summary>
        private void msubSorting_SecTempPiece()
        {
            // Looks up the temp piece's master record by MstID and stores one value per piece
            // under (ID, -1, -1). A piece whose item or master record is not found adds nothing.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecTempPiece; i++)
            {
                zLNSFDLiner.Types.SecTempPiece ritemSecTempPiece;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecTempPiece(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecTempPiece);
                if (blnRt == true)
                {
                    MasterDataStore.Records.TempPieceParts itemBzTempPiece;
                    blnRt = this.MasterData.GetData_TempPiece(ritemSecTempPiece.MstID, out itemBzTempPiece);
                    if (blnRt == true)
                    {
                        int intBoltStdF = 0;

                        // Only a net hook whose hook kind is Bolt takes its value from the bolt
                        // kind table, using the hook bolt's Kind.
                        if(itemBzTempPiece.Kind == MasterDataStore.Enums.TempPiece.Kind.NetHook && itemBzTempPiece.NetHook.Kind == MasterDataStore.Enums.TempPiece.NetHookKind.Bolt)
                        {
                            SteelFrame.zSFComBolt.typ.Kind itemBoltKind;
                            SteelFrame.zSFComBolt.Get.KindByID(itemBzTempPiece.NetHook.Bolt.Kind, out itemBoltKind);
                            intBoltStdF = itemBoltKind.ComMatStdID;
                        }
                        else
                        {
                            // Every other piece, including net hooks of other hook kinds, uses the
                            // StdF of the record's base material.
                            intBoltStdF = itemBzTempPiece.BaseMaterial.StdF;
                        }

                        // As with bolts, a zero value is left out rather than stored.
                        if (intBoltStdF != 0)
                        {
                            this.mcolSorting_SecTempPiece.Add(
                                new SortKeys.Key(ritemSecTempPiece.ID, -1, -1),
                                intBoltStdF
                            );
                        }
                    }
                }
            }
        }

        /// <summary>
        ///     二次スタッド
        /// </summary>
        private void msubSorting_SecStud()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecStud; i++)
            {
                zLNSFDLiner.Types.SecStud ritemSecStud;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecStud(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecStud);
                if (blnRt == true)
                {
                    MasterDataStore.Records.Stud itemBzStud;
                    blnRt = this.MasterData.GetData_Stud(ritemSecStud.MstID, out itemBzStud);
                    if (blnRt == true)
                    {
                        int intBoltStdF = 0;
                        intBoltStdF = itemBzStud.BzMatInfo.Material.StdF;

                        // Unlike bolts and temp pieces, a stud is stored even when StdF is 0.
                        // Merging and Get_Value both ignore zero, so the visible result is the
                        // same.
                        this.mcolSorting_SecStud.Add(
                            new SortKeys.Key(ritemSecStud.ID, -1, -1),
                            intBoltStdF
                        );
                    }
                }
            }
        }

        /// <summary>
        ///    二次部品
        /// </summary>
        private void msubSorting_SecPartsEx()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecPartsEx; i++)
            {
                zLNSFDLiner.Types.SecPartsEx ritemSecPartsEx;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecPartsEx(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecPartsEx);
                if (blnRt == true)
                {
                    MasterDataStore.Records.PartsEx itemBzPartsEx;
                    // The fetched PartsEx record is not read further. Only a successful lookup
                    // decides whether the item is processed.
                    blnRt = this.MasterData.GetData_PartsEx(ritemSecPartsEx.MstID, out itemBzPartsEx);
                    if (blnRt == true)
                    {
                        zLNSFDLiner.Types.JointBase ritemJoint;
                        // PieceDrawer builds a JointBase from the parts item, the master store and
                        // the liner, so the shared joint-base routine can collect its values.
                        PieceDrawer.Make_PartsEx_JointBase(ritemSecPartsEx, this.MasterData, this.mobj_zLNSFDLiner, out ritemJoint);
                        // Overwriting the ID with the parts item's own ID makes the stored keys
                        // match the ID a caller passes to Get_Value for this SecPartsEx item.
                        ritemJoint.ID = ritemSecPartsEx.ID;

                        this.msubSorting_JointBase(ref this.mcolSorting_SecPartsEx, ritemJoint);
                    }
                }
            }
        }

        /// <summary>
        ///    二次ＳＲＣバンド
        /// </summary>
        private void msubSorting_SecSRCBand()
        {
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecSRCBand; i++)
            {
                zLNSFDLiner.Types.SecSRCBand ritemSecSRCBand;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecSRCBand(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecSRCBand);
                if (blnRt == true)
                {
                    //ジョイント基
                    this.msubSorting_JointBase(ref this.mcolSorting_SecSRCBand, ritemSecSRCBand);
                }
            }
        }

        /// <summary>
        ///    二次ウエザーボード
        /// </summary>
        private void msubSorting_SecWeatherboard()
        {
            // Weatherboards are the last category filled and follow the joint-base layout.
            for (int i = 0; i < this.mobj_zLNSFDLiner.Count_SecWeatherboard; i++)
            {
                zLNSFDLiner.Types.SecWeatherboard ritemSecWeatherboard;
                var blnRt = this.mobj_zLNSFDLiner.Get_SecWeatherboard(zLNSFDLiner.Enums.IDKind.Index, i, out ritemSecWeatherboard);
                if (blnRt == true)
                {
                    //ジョイント基
                    this.msubSorting_JointBase(ref this.mcolSorting_SecWeatherboard, ritemSecWeatherboard);
                }
            }
        }

        /// <summary>
        ///    ジョイント基
        /// </summary>
        private void msubSorting_JointBase(ref Dictionary<SortKeys.Key, int> rcolSorting, zLNSFDLiner.Types.JointBase vobjJointBase)
        {
            // Materials are keyed (ID, 0, j) and plates (ID, 1, j). For example, joint 5 with two
            // materials and one plate gives (5,0,0), (5,0,1) and (5,1,0). Plates are recorded even
            // when a material lookup fails. Repeated IDs within one category would make Add throw.
            for (int j = 0; j < vobjJointBase.Material.Count; j++)
            {
                zLNSFDLiner.Types.MaterialParts2 itemMaterial = vobjJointBase.Material[j];
                SteelFrame.BarModel.BarTypes.Material ritemBzMaterial;
                var blnRt = this.mobj_zLNSFDLiner.Get_BzMaterial(itemMaterial.BzMatID, out ritemBzMaterial);
                if (blnRt == true)
                {
                    // A material whose BzMatID does not resolve leaves a gap, so the indices kept
                    // in a dictionary may skip numbers.
                    rcolSorting.Add(
                        new SortKeys.Key(vobjJointBase.ID, 0, j),
                        ritemBzMaterial.StdF
                    );
                }
            }

            for (int j = 0; j < vobjJointBase.Plate.Count; j++)
            {
                zLNSFDLiner.Types.Plate itemPlate = vobjJointBase.Plate[j];

                // Plate values come straight from the plate's Standard, with no material lookup.
                rcolSorting.Add(
                    new SortKeys.Key(vobjJointBase.ID, 1, j),
                    itemPlate.Standard
                );
            }
        }

        /// <summary>
        /// Returns a new list holding the merged values, so callers can change it without affecting
        /// this object. It is empty until Sorting has run.
        /// </summary>
        public void Get_ValueList(out List<int> rcolList)
        {
            rcolList = new List<int>(this.mcolValueList);
        }

        /// <summary>
        /// Returns the stored value for one item part. It returns null when the data type has no
        /// category here, the key is absent, or the stored value is 0.
        /// </summary>
        public int? Get_Value(InfoKeys.Key vobjKey)
        {
            Dictionary<SortKeys.Key, int> colDic = null;

            // The data type selects the dictionary. A type without a case leaves colDic null.
            switch (vobjKey.Info.Type)
            {
                case zLNSFDLiner.Enums.DataType.Material:
                    colDic = this.mcolSorting_Material;
                    break;
                case zLNSFDLiner.Enums.DataType.MaterialEdge:
                    colDic = this.mcolSorting_MaterialEdge;
                    break;
                case zLNSFDLiner.Enums.DataType.PairFiller:
                    colDic = this.mcolSorting_PairFiller;
                    break;
                case zLNSFDLiner.Enums.DataType.RipSupport:
                    colDic = this.mcolSorting_RipSupport;
                    break;
                case zLNSFDLiner.Enums.DataType.Core:
                    colDic = this.mcolSorting_Core;
                    break;
                case zLNSFDLiner.Enums.DataType.RibStiffener:
                    colDic = this.mcolSorting_RibStiffener;
                    break;
                case zLNSFDLiner.Enums.DataType.AnchorBase:
                    colDic = this.mcolSorting_AnchorBase;
                    break;
                case zLNSFDLiner.Enums.DataType.JointI:
                    colDic = this.mcolSorting_JointI;
                    break;
                case zLNSFDLiner.Enums.DataType.JointT:
                    colDic = this.mcolSorting_JointT;
                    break;
                case zLNSFDLiner.Enums.DataType.JointSup:
                    colDic = this.mcolSorting_JointSup;
                    break;
                case zLNSFDLiner.Enums.DataType.JointLink:
                    colDic = this.mcolSorting_JointLink;
                    break;
                case zLNSFDLiner.Enums.DataType.JointCombo:
                    colDic = this.mcolSorting_JointCombo;
                    break;
                case zLNSFDLiner.Enums.DataType.Bolt:
                    colDic = this.mcolSorting_Bolt;
                    break;
                case zLNSFDLiner.Enums.DataType.SecKanzashi:
                    colDic = this.mcolSorting_SecKanzashi;
                    break;
                case zLNSFDLiner.Enums.DataType.SecSleeve:
                    colDic = this.mcolSorting_SecSleeve;
                    break;
                case zLNSFDLiner.Enums.DataType.SecSleevePLCombo:
                    colDic = this.mcolSorting_SecSleevePLCombo;
                    break;
                case zLNSFDLiner.Enums.DataType.SecDeckPlate:
                    colDic = this.mcolSorting_SecDeckPlate;
                    break;
                case zLNSFDLiner.Enums.DataType.SecMaterial:
                    colDic = this.mcolSorting_SecMaterial;
                    break;
                case zLNSFDLiner.Enums.DataType.SecDeckSubPL:
                    colDic = this.mcolSorting_SecDeckSubPL;
                    break;
                case zLNSFDLiner.Enums.DataType.SecTempPiece:
                    colDic = this.mcolSorting_SecTempPiece;
                    break;
                case zLNSFDLiner.Enums.DataType.SecStud:
                    colDic = this.mcolSorting_SecStud;
                    break;
                case zLNSFDLiner.Enums.DataType.SecPartsEx:
                    colDic = this.mcolSorting_SecPartsEx;
                    break;
                case zLNSFDLiner.Enums.DataType.SecSRCBand:
                    colDic = this.mcolSorting_SecSRCBand;
                    break;
                case zLNSFDLiner.Enums.DataType.SecWeatherboard:
                    colDic = this.mcolSorting_SecWeatherboard;
                    break;
            }

            // After Dispose every field is null, so this check also makes Get_Value return null
            // instead of throwing.
            if (colDic == null)
                return null;

            // Only Info.ID is used for the lookup. Kind and No must follow the category's layout,
            // for example Kind -1 and No -1 for a bolt, or Kind 1 and No 0 for a joint's first
            // plate.
            var key = new SortKeys.Key(
                vobjKey.Info.ID,
                vobjKey.Kind,
                vobjKey.No
            );

            int intV;
            var blnRt = colDic.TryGetValue(key, out intV);

            if (blnRt == false)
                return null;

            // Zero is treated as no value, matching its exclusion from the merged list.
            if (intV == 0)
                return null;
         

            return intV;
        }

        /// <summary>
        /// Empties and releases every collection. After this, Sorting would throw on its first
        /// Clear, while Get_Value returns null.
        /// </summary>
        public void Dispose()
        {
            this.mcolSorting_Material.Clear();
            this.mcolSorting_MaterialEdge.Clear();
            this.mcolSorting_PairFiller.Clear();
            this.mcolSorting_RipSupport.Clear();
            this.mcolSorting_Core.Clear();
            this.mcolSorting_RibStiffener.Clear();
            this.mcolSorting_AnchorBase.Clear();
            this.mcolSorting_JointI.Clear();
            this.mcolSorting_JointT.Clear();
            this.mcolSorting_JointSup.Clear();
            this.mcolSorting_JointLink.Clear();
            this.mcolSorting_JointCombo.Clear();
            this.mcolSorting_Bolt.Clear();
            this.mcolSorting_SecKanzashi.Clear();
            this.mcolSorting_SecSleeve.Clear();
            this.mcolSorting_SecSleevePLCombo.Clear();
            this.mcolSorting_SecDeckPlate.Clear();
            this.mcolSorting_SecMaterial.Clear();
            this.mcolSorting_SecDeckSubPL.Clear();
            this.mcolSorting_SecTempPiece.Clear();
            this.mcolSorting_SecStud.Clear();
            this.mcolSorting_SecPartsEx.Clear();
            this.mcolSorting_SecSRCBand.Clear();
            this.mcolSorting_SecWeatherboard.Clear();

            // Setting the references to null makes any further Sorting call fail at once instead
            // of refilling released collections.
            this.mcolSorting_Material = null;
            this.mcolSorting_MaterialEdge = null;
            this.mcolSorting_PairFiller = null;
            this.mcolSorting_RipSupport = null;
            this.mcolSorting_Core = null;
            this.mcolSorting_RibStiffener = null;
            this.mcolSorting_AnchorBase = null;
            this.mcolSorting_JointI = null;
            this.mcolSorting_JointT = null;
            this.mcolSorting_JointSup = null;
            this.mcolSorting_JointLink = null;
            this.mcolSorting_JointCombo = null;
            this.mcolSorting_Bolt = null;
            this.mcolSorting_SecKanzashi = null;
            this.mcolSorting_SecSleeve = null;
            this.mcolSorting_SecSleevePLCombo = null;
            this.mcolSorting_SecDeckPlate = null;
            this.mcolSorting_SecMaterial = null;
            this.mcolSorting_SecDeckSubPL = null;
            this.mcolSorting_SecTempPiece = null;
            this.mcolSorting_SecStud = null;
            this.mcolSorting_SecPartsEx = null;
            this.mcolSorting_SecSRCBand = null;
            this.mcolSorting_SecWeatherboard = null;

            // The value list is released last, together with the per-category data.
            this.mcolValueList.Clear();
            this.mcolValueList = null;
        }

        /// <summary>
        ///    公開型
        /// </summary>
        public static class InfoKeys
        {
            /// <summary>
            ///    キー
            /// </summary>
            public class Key
            {
                /// <summary>
                /// Identifies the item and its category. Get_Value switches on Info.Type and uses
                /// Info.ID as the item ID.
                /// </summary>
                public zLNSFDLiner.Types.DataInfo Info;

                /// <summary>
                /// The first sub-index: the part index for Material and SecMaterial, 0 or 1 for
                /// joint-based categories, and -1 for whole-item categories.
                /// </summary>
                public int Kind;

                /// <summary>
                /// The second sub-index: the plate or material position, or -1 where the entry
                /// covers a whole part or item.
                /// </summary>
                public int No;

                //--------------------------------------------------------------
                //    コンストラクター
                //--------------------------------------------------------------
                public Key(zLNSFDLiner.Types.DataInfo vobjInfo, int vintKind, int vintNo)
                {
                    // Stores a new DataInfo built from the argument rather than the caller's
                    // instance.
                    this.Info = new zLNSFDLiner.Types.DataInfo(vobjInfo);
                    this.Kind = vintKind;
                    this.No = vintNo;
                }

                //--------------------------------------------------------------
                //    ハッシュコード取得
                //--------------------------------------------------------------
                public override int GetHashCode()
                {
                    // Mixes Info's hash with both indices by XOR. Equal keys give equal hashes
                    // because Equals compares the same three parts.
                    return this.Info.GetHashCode() ^ this.Kind ^ this.No;
                }

                //--------------------------------------------------------------
                //    EQUAL
                //--------------------------------------------------------------
                public override Boolean Equals(Object obj)
                {
                    // Expects another Key. Every part, including Info through its own Equals, must
                    // match.
                    Key objEquals = (Key)obj;
                    return
                    (
                        this.Info.Equals(objEquals.Info) == true &&
                        this.Kind == objEquals.Kind &&
                        this.No == objEquals.No
                    );
                }
            }

        }//公開型

        /// <summary>
        ///    非公開型
        /// </summary>
        private static class SortKeys
        {
            /// <summary>
            ///    キー
            /// </summary>
            public class Key
            {
                /// <summary>
                /// Item ID as read from the liner item, or as set by the SecPartsEx filler after
                /// building its joint base.
                /// </summary>
                public int ID;

                public int Kind;

                public int No;

                //--------------------------------------------------------------
                //    コンストラクター
                //--------------------------------------------------------------
                public Key(int vintID, int vintKind, int vintNo)
                {
                    this.ID = vintID;
                    this.Kind = vintKind;
                    this.No = vintNo;
                }

                //--------------------------------------------------------------
                //    ハッシュコード取得
                //--------------------------------------------------------------
                public override int GetHashCode()
                {
                    // XOR lets different keys share a hash, which costs only lookup speed. For
                    // example, (12,-1,-1) gives 12 ^ -1 ^ -1 = 12, the same as (12,0,0), and
                    // Equals then tells them apart.
                    return this.ID ^ this.Kind ^ this.No;
                }

                //--------------------------------------------------------------
                //    EQUAL
                //--------------------------------------------------------------
                public override Boolean Equals(Object obj)
                {
                    // The cast assumes the dictionaries compare only SortKeys.Key instances, which
                    // holds because every dictionary here is typed with this key.
                    Key objEquals = (Key)obj;
                    return
                    (
                        this.ID == objEquals.ID &&
                        this.Kind == objEquals.Kind &&
                        this.No == objEquals.No
                    );
                }
            }

        }//非公開型

        /// <summary>
        ///    列挙
        /// </summary>
        public static class Enums
        {
            /// <summary>
            ///    並び順種別
            /// </summary>
            public enum SortingKind : byte
            {
                /// <summary>
                /// Standard is fixed at 0 and each later member takes the next number in order, so
                /// inserting a member shifts the byte value of every member after it.
                /// </summary>
                Standard = 0,
                MatName,
                GirderUpDpwn,
                Floor,
                Stanza,
                MatKind,
                PLThick,
                JointKind,
                JointName,
                BoltSize,
                FrameHeight,
                FH_Shape,
                WebHeight,
                WH_Shape,
                Core,
                CrossSection,
                SecMaterial,
                SecMat_Height,
                Floor_CorrectColumn,
                Material_Height,
                Material_Height_Kind,
                FloorUpDown,
            };
        }//列挙
    }
}
