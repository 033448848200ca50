/*
 * Holds a name, a white-by-default colour and a MainID on top of the Info base. Copy fills an
 * existing target, and the copy constructors build a default object and then copy the source into
 * it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class RoofPair : Info, Geometry.IDLCopy<RoofPair>
            {
                public string Name;
                public System.Drawing.Color Color;
                public int MainID;

                public RoofPair()
                {
                    Name = "";
                    Color = System.Drawing.Color.White;
                    MainID = 0;
                }

                public RoofPair(ref RoofPair vobjItem)
                    : this()
                {
                    RoofPair usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public RoofPair(RoofPair vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref RoofPair robjItem)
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
