/*
 * Adds a name string to the Info base and copies it to another instance. The copy constructors
 * start from an empty name and then let the source overwrite it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class JointName : Info, Geometry.IDLCopy<JointName>
            {
                public string Name;

                public JointName()
                {
                    Name = "";
                }

                public JointName(ref JointName vobjItem)
                    : this()
                {
                    JointName usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public JointName(JointName vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref JointName robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before it is handed to the base class's Copy.
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                }
            }
        }
    }
}
