/*
 * Holds a name, a colour that defaults to white, and a MainID on top of the Info base. Copy fills
 * an existing target, and the copy constructors build a default object and then copy the source
 * into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class Pair : Info, Geometry.IDLCopy<Pair>
            {
                public string Name;
                public System.Drawing.Color Color;
                public int MainID;

                public Pair()
                {
                    Name = "";
                    Color = System.Drawing.Color.White;
                    MainID = 0;
                }

                public Pair(ref Pair vobjItem)
                    : this()
                {
                    Pair usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public Pair(Pair vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref Pair robjItem)
                {
                    // The Info local exists only because a ref argument must match the parameter
                    // type exactly; the base Copy then gets the target as an Info.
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
