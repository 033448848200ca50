/*
 * Describes a wall face with a name, code, street id, base line and position, an offset, four
 * plane points, two draw limits and two section ids on top of the Info base. Copy fills an
 * existing target, and the copy constructors start from a default face whose arrays already have
 * their default sizes, then copy the source into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class WallFace : Info,
                        Geometry.IDLCopy<WallFace>
            {
                public string Name;
                public string Code;
                public int StreetID;
                public Geometry.zDL_Line BaseLine;
                public Geometry.zDL_Point BasePos;
                public double Offset;
                public Geometry.zDL_3DPoint[] PlanePos;
                public double[] DrawLimit;
                public int[] WallFaceSecID;


                public WallFace()
                {
                    Name = "";
                    Code = "";
                    StreetID = 0;
                    BaseLine = new Geometry.zDL_Line();
                    BasePos = new Geometry.zDL_Point();
                    Offset = 0;
                    // By default PlanePos has 4 slots, DrawLimit 2 and WallFaceSecID 2. Copy
                    // writes element by element into the target's arrays, so the target needs at
                    // least as many slots as this object.
                    PlanePos = new Geometry.zDL_3DPoint[4];
                    DrawLimit = new double[2];
                    WallFaceSecID = new int[2];
                }

                public WallFace(ref WallFace vobjItem)
                    : this()
                {
                    WallFace usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public WallFace(WallFace vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref WallFace robjItem)
                {
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.Name = this.Name;
                    robjItem.Code = this.Code;
                    robjItem.StreetID = this.StreetID;
                    // BaseLine goes through the static zDL_Line.Copy with the target's line by
                    // ref, while BasePos is assigned directly.
                    Geometry.zDL_Line.Copy(ref BaseLine, ref robjItem.BaseLine);
                    robjItem.BasePos = this.BasePos;
                    robjItem.Offset = this.Offset;
                    // Each loop runs to this object's array length and writes into the arrays the
                    // target already holds, so the target keeps its own arrays instead of taking
                    // over these ones.
                    for (int i1 = 0; i1 < this.PlanePos.Length; i1++) robjItem.PlanePos[i1] = this.PlanePos[i1];
                    for (int i1 = 0; i1 < this.DrawLimit.Length; i1++) robjItem.DrawLimit[i1] = this.DrawLimit[i1];
                    for (int i1 = 0; i1 < this.WallFaceSecID.Length; i1++) robjItem.WallFaceSecID[i1] = this.WallFaceSecID[i1];
                }
            }
        }
    }
}
