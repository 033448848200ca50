/*
 * Describes a face with a name, a floor id, a KpArea, a position and a vector on top of the Info
 * base. Copy fills an existing target, and the copy constructors start from a default face whose
 * nested objects are already created.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class RoofFace : Info,
                        Geometry.IDLCopy<RoofFace>
            {
                public string Name;
                public int FloorID;
                public DataKpArea KpArea;
                public Geometry.zDL_3DPoint Pos;
                public Geometry.zDL_3DPoint Vector;


                public RoofFace()
                {
                    Name = "";
                    FloorID = 0;
                    KpArea = new DataKpArea();
                    Pos = new Geometry.zDL_3DPoint();
                    Vector = new Geometry.zDL_3DPoint();
                }

                public RoofFace(ref RoofFace vobjItem)
                    : this()
                {
                    RoofFace usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public RoofFace(RoofFace vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref RoofFace robjItem)
                {
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                    robjItem.FloorID = this.FloorID;
                    // KpArea, Pos and Vector are not assigned; each one is handed to its own Copy
                    // method with the target's field passed by ref, so that method fills or
                    // replaces the target's object.
                    this.KpArea.Copy(ref robjItem.KpArea);
                    this.Pos.Copy(ref robjItem.Pos);
                    this.Vector.Copy(ref robjItem.Vector);
                }
            }
        }
    }
}
