/*
 * Declares the data of SecDeckPlate, which includes an Info base, ids, attributes, an area,
 * placement vectors and a list of SecDeckPlate_Inside entries. Each entry pairs an input id with
 * its own KpArea and can be copied into another entry.
 */
using System;
using System.Collections.Generic;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            /// <summary>
            /// Has no Info base, so copying it involves only its two own fields.
            /// </summary>
            public class SecDeckPlate_Inside : Geometry.IDLCopy<SecDeckPlate_Inside>
            {
                public int InpID;
                public DataKpArea KpArea;

                public SecDeckPlate_Inside()
                {
                    InpID = 0;
                    KpArea = new DataKpArea();
                }

                public SecDeckPlate_Inside(ref SecDeckPlate_Inside vobjItem)
                    : this()
                {
                    SecDeckPlate_Inside usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecDeckPlate_Inside(SecDeckPlate_Inside vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// The id is assigned, while KpArea goes to its own Copy method with the target's
                /// field passed by ref, so that method decides how the target's area is filled.
                /// </summary>
                public void Copy(ref SecDeckPlate_Inside robjItem)
                {
                    robjItem.InpID = this.InpID;
                    this.KpArea.Copy(ref robjItem.KpArea);
                }
            }

            public partial class SecDeckPlate : Info, Geometry.IDLCopy<SecDeckPlate>
            {
                public int MstID;
                public int FloorID;
                public AttributeInfo Attribute;
                public DataKpArea KpArea;
                public Geometry.zDL_3DPoint Pos;
                public Geometry.zDL_3DPoint Vector;
                public Geometry.zDL_Point DirectVector;
                public List<SecDeckPlate_Inside> Inside;
            }
        }
    }
}
