/*
 * Hands out integer IDs for keys made of a data type, an ID, a member part number, a part kind and
 * a part number, and returns the same ID whenever an equal key is added again. Add looks the key
 * up in a dictionary. For material keys it also tries the same key with no part. Otherwise it
 * takes a new ID from a sorted list of used IDs and stores a copy of the key. Key defines equality
 * over all five fields so it can serve as the dictionary key; Clear empties both collections so
 * numbering starts again at 1.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public class zLNTTK_IDManager
    {
        /// <summary>
        /// Every ID handed out, in ascending order: new IDs are appended above the last one or
        /// inserted into a gap, so the gap search in Add can compare neighbours.
        /// </summary>
        private List<int> mcolIDList;
        /// <summary>
        /// Maps each registered key to its ID; the stored key is a copy, so later changes to the
        /// caller's object cannot alter a stored key's hash.
        /// </summary>
        private Dictionary<KeyModel.Key, int> mdicID;

        public zLNTTK_IDManager()
        {
            this.mcolIDList = new List<int>();
            this.mdicID = new Dictionary<KeyModel.Key, int>();
        }

        public void Clear()
        {
            this.mcolIDList.Clear();
            this.mdicID.Clear();
        }

        /// <summary>
        /// Returns the existing ID for an equal key, 0 for null, and otherwise a new ID. Example:
        /// on an empty manager the first two distinct keys get 1 and 2, and adding the first key
        /// again returns 1.
        /// </summary>
        public int Add(KeyModel.Key vobjKey)
        {
            if(null == vobjKey)
            {
                return 0;
            }
            int r_intID = 0;

            //検索
            if(this.mdicID.TryGetValue(vobjKey, out r_intID))
            {
                return r_intID;
            }

            KeyModel.Key l_objKey_temp;
            //部材の場合は部位なしのキーでも検索する
            if (vobjKey.Type == zLNSFDLiner.Enums.DataType.Material)
            {
                // A material key that names a part reuses the ID of the same member without a
                // part, if that one was registered; the part key itself is not stored, so this
                // fallback runs again on each call.
                if((vobjKey.PartsKind != 0) || (vobjKey.PartsNo != 0))
                {
                    // Works on a copy so the caller's key is left untouched.
                    l_objKey_temp = new KeyModel.Key(vobjKey);
                    l_objKey_temp.PartsKind = IdEnums.PartsKind.None;
                    l_objKey_temp.PartsNo = 0;
                    //検索
                    if (this.mdicID.TryGetValue(l_objKey_temp, out r_intID))
                    {
                        return r_intID;
                    }
                }
                
            }
            int l_intID = 0;

            //まだ登録が無いと判断できた
            //新しくIDを作成する
            if (this.mcolIDList.Count == 0)
            {
                //何もなければ1を入れておく
                l_intID = 1;
                this.mcolIDList.Add(l_intID);
            }
            else if (this.mcolIDList[this.mcolIDList.Count - 1] < Int32.MaxValue)
            {
                //最後が最大値出なければ+1したのを入れておく
                l_intID = this.mcolIDList[this.mcolIDList.Count - 1] + 1;
                this.mcolIDList.Add(l_intID);
            }
            else
            {
                //数が最大値なので、途中に隙間がないか探す
                int l_intIndex = 0;
                // Once the last ID is Int32.MaxValue, adding 1 would overflow, so the list is
                // scanned for the first pair of neighbours more than 1 apart; with 1, 2, 5 it
                // picks 3 and inserts it at index 2, keeping the list sorted.
                for (int i = 0; i < this.mcolIDList.Count - 1; i++)
                {
                    if ((this.mcolIDList[i + 1] - this.mcolIDList[i]) > 1)
                    {
                        l_intID = this.mcolIDList[i] + 1;
                        l_intIndex = i + 1;
                        break;
                    }
                }

                //挿入する
                this.mcolIDList.Insert(l_intIndex, l_intID);

            }

            //登録
            this.mdicID.Add(new KeyModel.Key(vobjKey), l_intID);
            return l_intID;
        }

        public static class KeyModel
        {
            public class Key
            {
                public zLNSFDLiner.Enums.DataType Type;
                public int ID;
                public int Mat_PartsNo;
                public zLNTTK_IDManager.IdEnums.PartsKind PartsKind;
                public int PartsNo;

                public Key()
                {
                    this.Type = zLNSFDLiner.Enums.DataType.None;
                    this.ID = 0;
                    this.Mat_PartsNo = 0;
                    this.PartsKind = zLNTTK_IDManager.IdEnums.PartsKind.None;
                    this.PartsNo = 0;
                }
                public Key(
                    zLNSFDLiner.Enums.DataType venmType,
                    int vintID,
                    int vintMat_PartsNo,
                    IdEnums.PartsKind venmPartsKind,
                    int vintPartsNo)
                {
                    this.Type = venmType;
                    this.ID = vintID;
                    this.Mat_PartsNo = vintMat_PartsNo;
                    this.PartsKind = venmPartsKind;
                    this.PartsNo = vintPartsNo;
                }
                /// <summary>
                /// Copies field by field; Add uses it so both the stored key and the partless
                /// lookup key are separate from the caller's object.
                /// </summary>
                public Key(KeyModel.Key vobjItem)
                {
                    this.Type = vobjItem.Type;
                    this.ID = vobjItem.ID;
                    this.Mat_PartsNo = vobjItem.Mat_PartsNo;
                    this.PartsKind = vobjItem.PartsKind;
                    this.PartsNo = vobjItem.PartsNo;
                }
                /// <summary>
                /// XOR of all five fields, so keys that are Equal always hash alike; different keys
                /// may collide, which only costs the dictionary extra Equals calls.
                /// </summary>
                public override int GetHashCode()
                {
                    return ((short)this.Type ^ this.ID ^ this.Mat_PartsNo ^ (byte)this.PartsKind ^ this.PartsNo);
                }

                /// <summary>
                /// Equal only when all five fields match; with GetHashCode this lets a freshly
                /// built copy, such as the partless key in Add, find an existing entry.
                /// </summary>
                public override bool Equals(object obj)
                {
                    KeyModel.Key l_objKey = (KeyModel.Key)obj;
                    if((this.Type == l_objKey.Type) &&
                        (this.ID == l_objKey.ID) &&
                        (this.Mat_PartsNo == l_objKey.Mat_PartsNo) &&
                        (this.PartsKind == l_objKey.PartsKind) &&
                        (this.PartsNo == l_objKey.PartsNo))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
        }

        public static class IdEnums
        {
            public enum PartsKind : byte
            {
                /// <summary>
                /// 部位無し
                /// </summary>
                None = 0,

                /// <summary>
                /// 部材の部位
                /// </summary>
                Material = 1,

                /// <summary>
                /// 合成板の部位
                /// </summary>
                Plate = 2,

                /// <summary>
                /// 部材端部の部位
                /// </summary>
                Edge = 3,

                // 同じ値の別名（各集計処理での呼び名）
                none = None,
                /// <summary>
                /// Aliases share the underlying byte of their main member, so keys built with, say,
                /// Sub and Plate compare and hash as the same key.
                /// </summary>
                Non = None,
                Primitive = None,
                Sec_DeckPlate_Main = None,
                Sec_Material_Main = None,
                material = Material,
                Parts = Material,
                Main = Material,
                Sec_DeckSubPL_Main = Material,
                plate = Plate,
                Sub = Plate,
                Sec_DeckSubPL_Plate = Plate
            }
        }
    }
}
