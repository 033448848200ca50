/*
 * Describes a window with a MstID, the WallFaceID it belongs to, four rectangle points and a
 * dimension style that defaults to AddGap, all on top of the Info base. Copy fills an existing
 * target, and the copy constructors start from a default window whose RectPos already has 4 slots.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallWindow : Info,
                        Geometry.IDLCopy<WallWindow>
            {
                public int MstID;
                public int WallFaceID;
                public Geometry.zDL_3DPoint[] RectPos;
                public LN.zLNSFDLiner.Enums.WallWindow_DimStyle DimStyle;


                public WallWindow()
                {
                    MstID = 0;
                    WallFaceID = 0;
                    RectPos = new Geometry.zDL_3DPoint[4];
                    DimStyle = Enums.WallWindow_DimStyle.AddGap;
                }

                public WallWindow(ref WallWindow vobjItem)
                    : this()
                {
                    WallWindow usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallWindow(WallWindow vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallWindow robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before the base Copy receives it.
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.MstID = this.MstID;
                    robjItem.WallFaceID = this.WallFaceID;
                    // The points are written one by one into the target's existing RectPos array,
                    // which keeps the arrays separate; the target needs at least as many slots as
                    // this one, and a default window has 4.
                    for (int i1 = 0; i1 < this.RectPos.Length; i1++) robjItem.RectPos[i1] = this.RectPos[i1];
                    robjItem.DimStyle = DimStyle;
                }
            }
        }
    }
}
