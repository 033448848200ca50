/*
 * Gives BaseEdgeCut its IDLCopy Copy method: each of the target's four corner fields is replaced
 * by a new BaseEdgeCutOne built from the source's matching corner, so the two objects share no
 * corner instance.
 */
using Geometry;

namespace LN
{
    public partial class SteelMaster
    {
        public partial class Models
        {
            public partial class BaseEdgeCut : IDLCopy<BaseEdgeCut>
            {
                public void Copy(ref BaseEdgeCut robjItem)
                {
                    robjItem.LeftUpper = new BaseEdgeCutOne(ref this.LeftUpper);
                    robjItem.RightUpper = new BaseEdgeCutOne(ref this.RightUpper);
                    robjItem.LeftDown = new BaseEdgeCutOne(ref this.LeftDown);
                    robjItem.RightDown = new BaseEdgeCutOne(ref this.RightDown);

                }
            }
        }
    }
}
