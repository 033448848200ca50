/*
 * Holds a name, a nickname and a colour that defaults to white on top of the Info base. Copy fills
 * an existing target field by field, and the copy constructors build a default object and then
 * copy the source into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallPanel : Info,
                        Geometry.IDLCopy<WallPanel>
            {
                public string Name;
                public string NickName;
                public System.Drawing.Color Color;

                public WallPanel()
                {
                    Name = "";
                    NickName = "";
                    Color = System.Drawing.Color.White;
                }

                public WallPanel(ref WallPanel vobjItem)
                    : this()
                {
                    WallPanel usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallPanel(WallPanel vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallPanel robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before the base Copy receives it.
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                    robjItem.NickName = this.NickName;
                    robjItem.Color = this.Color;
                }
            }
        }
    }
}
