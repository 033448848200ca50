/*
 * Holds a name, a colour that defaults to white and a MainID on top of the Info base. Copy fills
 * an existing target, and the copy constructors build a default object and then copy the source
 * into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallPair : Info, Geometry.IDLCopy<WallPair>
            {
                public string Name;
                public System.Drawing.Color Color;
                public int MainID;

                public WallPair()
                {
                    Name = "";
                    Color = System.Drawing.Color.White;
                    MainID = 0;
                }

                public WallPair(ref WallPair vobjItem)
                    : this()
                {
                    WallPair usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallPair(WallPair vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallPair robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before the base Copy receives it.
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                    robjItem.Color = this.Color;
                    robjItem.MainID = MainID;
                }
            }
        }
    }
}
