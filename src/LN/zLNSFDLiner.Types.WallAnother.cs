/*
 * Holds a name, a ConID, a face number that defaults to 4 and a core point on top of the Info
 * base. Copy fills an existing target field by field, and the copy constructors build a default
 * object and then copy the source into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallAnother : Info, Geometry.IDLCopy<WallAnother>
            {
                public string Name;
                public int ConID;
                public byte FaceNo;
                public Geometry.zDL_3DPoint Core;

                public WallAnother()
                {
                    Name = "";
                    ConID = 0;
                    FaceNo = 4;
                    Core = new Geometry.zDL_3DPoint();
                }

                public WallAnother(ref WallAnother vobjItem)
                    : this()
                {
                    WallAnother usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallAnother(WallAnother vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallAnother robjItem)
                {
                    // A ref argument must match the parameter type exactly, so the target is
                    // widened into an Info local before the base Copy receives it.
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                    robjItem.ConID = this.ConID;
                    robjItem.FaceNo = this.FaceNo;
                    // Core is assigned directly rather than handed to a Copy method, which is how
                    // RoofFace treats its points.
                    robjItem.Core = this.Core;
                }
            }
        }
    }
}
