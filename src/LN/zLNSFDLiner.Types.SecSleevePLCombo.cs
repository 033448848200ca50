/*
 * Keeps a list of sleeve-id and plate-number pairs on a JointBase record. Each pair has value
 * equality on both numbers, and copying rebuilds the target's list with cloned pairs.
 */
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class SecSleevePLCombo_DataInfoPlate : Geometry.IDLCopy<SecSleevePLCombo_DataInfoPlate>
            {
                public int SecSleeveID;
                public int PlateNo;

                public SecSleevePLCombo_DataInfoPlate()
                {
                    SecSleeveID = 0;
                    PlateNo = 0;
                }

                public SecSleevePLCombo_DataInfoPlate(ref SecSleevePLCombo_DataInfoPlate vobjItem)
                    : this()
                {
                    SecSleevePLCombo_DataInfoPlate usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleevePLCombo_DataInfoPlate(SecSleevePLCombo_DataInfoPlate vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// XOR gives equal pairs equal hashes, because Equals compares the same two fields.
                /// (3, 5) and (5, 3) both hash to 6, but Equals still tells them apart.
                /// </summary>
                public override int GetHashCode()
                {
                    return SecSleeveID ^ PlateNo;
                }

                public override bool Equals(object obj)
                {
                    // `as` yields null for a null argument or for any other type, so those cases
                    // compare unequal instead of throwing.
                    SecSleevePLCombo_DataInfoPlate usrTarget = obj as SecSleevePLCombo_DataInfoPlate;
                    if (usrTarget == null)
                        return false;
                    if (SecSleeveID == usrTarget.SecSleeveID &&
                        PlateNo == usrTarget.PlateNo)
                        return true;

                    return false;
                }

                public void Copy(ref SecSleevePLCombo_DataInfoPlate robjItem)
                {
                    robjItem.SecSleeveID = SecSleeveID;
                    robjItem.PlateNo = PlateNo;
                }
            }
            public class SecSleevePLCombo : JointBase,
                        Geometry.IDLCopy<SecSleevePLCombo>
            {
                public List<SecSleevePLCombo_DataInfoPlate> DataInfo;

                public SecSleevePLCombo()
                {
                    DataInfo = new List<SecSleevePLCombo_DataInfoPlate>();
                }

                public SecSleevePLCombo(ref SecSleevePLCombo vobjItem)
                    : this()
                {
                    SecSleevePLCombo usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleevePLCombo(SecSleevePLCombo vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref SecSleevePLCombo robjItem)
                {
                    JointBase usrBase = robjItem;
                    base.Copy(ref usrBase);
                    // Clearing first makes the target's list an exact copy of this one, and each
                    // pair is cloned so that editing one list's entries leaves the other list
                    // unchanged.
                    robjItem.DataInfo.Clear();
                    for (int i1 = 0; i1 < this.DataInfo.Count; i1++)
                        robjItem.DataInfo.Add(new SecSleevePLCombo_DataInfoPlate(this.DataInfo[i1]));
                }
            }
        }
    }
}
