/*
 * Holds a wall face section's type, name, owning WallFaceID, direction, position and two draw
 * limits on top of the Info base. Copy fills an existing target, and the copy constructors start
 * from a default section with a two-slot DrawLimit.
 */
using System;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallFaceSec : Info, Geometry.IDLCopy<WallFaceSec>
            {
                public LN.zLNSFDLiner.Enums.WallFaceSec_Type Type;
                public string Name;
                public int WallFaceID;
                public LN.zLNSFDLiner.Enums.WallFaceSec_Direct Direct;
                public double Pos;
                public double[] DrawLimit;


                public WallFaceSec()
                {
                    Type = LN.zLNSFDLiner.Enums.WallFaceSec_Type.Base;
                    Name = "";
                    WallFaceID = 0;
                    Direct = Enums.WallFaceSec_Direct.Vertical;
                    Pos = 0;
                    DrawLimit = new double[2];
                }

                public WallFaceSec(ref WallFaceSec vobjItem)
                    : this()
                {
                    WallFaceSec usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallFaceSec(WallFaceSec vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallFaceSec robjItem)
                {
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Type = this.Type;
                    robjItem.Name = this.Name;
                    robjItem.WallFaceID = this.WallFaceID;
                    robjItem.Direct = this.Direct;
                    robjItem.Pos = this.Pos;
                    // DrawLimit is filled slot by slot into the target's own array, so the two
                    // objects never share it; the target's array must be at least as long as this
                    // one.
                    for (int i1 = 0; i1 < this.DrawLimit.Length; i1++) robjItem.DrawLimit[i1] = this.DrawLimit[i1];
                }
            }
        }
    }
}
