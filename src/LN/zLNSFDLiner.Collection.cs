/*
 * Keeps values in a list in the order they were added and maps each caller-chosen integer ID to
 * that value's current position in the list. Values can then be reached by ID while the list stays
 * compact. Add appends a value and records its position. RemoveID deletes a value by ID and moves
 * every later position down by one, so the map stays in step with the list. The list, the ID map
 * and the largest ID seen are shared state, and Clear resets all three together.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace LN
{
    /// <summary>
    /// イニシャライザlLiner
    /// </summary>
    public partial class zLNSFDLiner
    {
        #region "コレクションクラス(添字無しID管理用)"
        /// <summary>
        /// コレクションクラス(添字無しID管理用)
        /// </summary>
        /// <typeparam name="TValue">Valueの型</typeparam>
        protected partial class mclsCollection<TValue> where TValue : class
        {
            /// <summary>
            /// 値
            /// </summary>
            private List<TValue> mcolValue;
            /// <summary>
            /// キー(ID)と添字の関係
            /// </summary>
            private Dictionary<int, int> mcolKeyIndex;
            /// <summary>
            /// 登録されているID値の中で最大値
            /// </summary>
            private int mintMaxID;
            /// <summary>
            /// 初期化
            /// </summary>
            public mclsCollection()
            {
                // Both containers start empty, and the largest-ID field keeps its default of zero
                // until an Add brings a larger ID.
                mcolValue = new List<TValue>();
                mcolKeyIndex = new Dictionary<int, int>();
            }
            /// <summary>
            /// 情報をクリアする
            /// </summary>
            public void Clear()
            {
                // Clearing all three together stops the map from pointing at positions that no
                // longer exist, and the largest ID goes back to zero.
                mcolValue.Clear();
                mcolKeyIndex.Clear();
                mintMaxID = 0;
            }
            /// <summary>
            /// 登録数
            /// </summary>
            public int Count
            {
                get { return mcolValue.Count; }
            }
            /// <summary>
            /// ID値を新規登録する
            /// </summary>
            /// <param name="vintID">新規登録ID値</param>
            /// <param name="vobjValue">Valueの値</param>
            public void Add(int vintID, TValue vobjValue)
            {
                // The value is appended first, so Count - 1 is its position. The ID must be new,
                // because Dictionary.Add throws ArgumentException on a key that is already
                // present.
                mcolValue.Add(vobjValue);
                mcolKeyIndex.Add(vintID, mcolValue.Count - 1);
                // RemoveID leaves this unchanged, so it holds the largest ID added since the last
                // Clear. IDs of zero or below never raise it.
                if (mintMaxID < vintID) {
                    mintMaxID = vintID;
                }
            }
            /// <summary>
            /// ID値を削除する(削除ID値を元に連動して添字を補正する事で管理しやすくする)
            /// </summary>
            /// <param name="vintID">削除対象のID値</param>
            public void RemoveID(int vintID)
            {
                // 指定したIDの添字を取得する
                int intIndex;
                // An ID that is not registered leaves everything as it was.
                if (mcolKeyIndex.TryGetValue(vintID, out intIndex)) {
                    // コレクションから削除IDより増えている添字を探して
                    // 添字から被参照先を入れ替える(添字位置を変更する)
                    mcolValue.RemoveAt(intIndex);
                    mcolKeyIndex.Remove(vintID);
                    // Keys to shift are collected first and changed in a second loop, not during
                    // the foreach over the same dictionary. For example, with IDs 10, 20 and 30 at
                    // positions 0, 1 and 2, removing 20 deletes position 1. Then 30 moves from 2
                    // to 1, and 10 keeps 0.
                    List<int> colList = new List<int>();
                    // 参照Keyの中から参照位置の添字が削除箇所より大きいものを漏れの無いように取得する
                    foreach (KeyValuePair<int, int> list in mcolKeyIndex) {
                        if (list.Value > intIndex) {
                            colList.Add(list.Key);
                        }
                    }
                    for (int i = 0; i < colList.Count; i++) {
                        int intListKey = colList[i];
                        int intListIndex = mcolKeyIndex[intListKey];
                        // 添字の位置を一つずらす
                        mcolKeyIndex[intListKey] = intListIndex - 1;
                    }
                }
            }
        }
        #endregion
    }
}
