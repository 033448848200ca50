/*
 * Holds a bolt connection record on top of the Info base, sets every field to a default, and
 * copies it field by field into another instance. The copy constructors first build a default
 * object and then have the source copy itself into it.
 */
namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public partial class BoltConnect : Info, Geometry.IDLCopy<BoltConnect>
            {
                public BoltConnect()
                {
                    BoltID = 0;
                    ConData = new DataInfo();
                    ConKind = Enums.BoltConKind.Material;
                    PartsNo = 0;
                    FaceNo = 0;
                    DrillDia = 0;
                    SlotInfo = null;
                }

                public BoltConnect(ref BoltConnect vobjItem)
                    : this()
                {
                    // A ref argument must be a variable, and `this` cannot be passed by ref in a
                    // class, so this local stands in for it while the source fills the freshly
                    // defaulted object.
                    BoltConnect usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public BoltConnect(BoltConnect vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref BoltConnect robjItem)
                {
                    Info usrInfo = robjItem;
                    base.Copy(ref usrInfo);
                    robjItem.BoltID = this.BoltID;
                    this.ConData.Copy(ref robjItem.ConData);
                    robjItem.ConKind = this.ConKind;
                    robjItem.PartsNo = this.PartsNo;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.DrillDia = this.DrillDia;
                    // A null SlotInfo stays null on the target; otherwise the target gets its own
                    // new SlotInfo built from this one, so the two records never share that
                    // object.
                    if (this.SlotInfo == null) robjItem.SlotInfo = null;
                    else robjItem.SlotInfo = new BoltConnect_SlotInfo(ref this.SlotInfo);
                }
            }
        }
    }
}
