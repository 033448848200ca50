/*
 * Describes a sleeve joint: its kind, ids, two diameters, a core line, a list of plate connection
 * faces, input data and an optional BIM status block. SecSleeve moves its core line and then its
 * JointBase part with an affine matrix or its inverse. SecSleevePLConnectFace, SecSleeveInpData
 * and SecSleeveBIM are small value holders with copy constructors and Copy methods that fill an
 * existing target. SecSleeve.Copy combines them and creates a new core line and new list entries
 * for the target.
 */
using System;
using System.Collections.Generic;
using Geometry;

namespace LN
{
    public partial class zLNSFDLiner
    {
        public partial class Types
        {
            public class SecSleevePLConnectFace : Geometry.IDLCopy<SecSleevePLConnectFace>
            {
                public int PlateNo;
                public byte FaceNo;
                public byte UDFaceNo;

                public SecSleevePLConnectFace()
                {
                    PlateNo = 0;
                    FaceNo = 1;
                    UDFaceNo = 0;
                }

                public SecSleevePLConnectFace(ref SecSleevePLConnectFace vobjItem)
                    : this()
                {
                    SecSleevePLConnectFace usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleevePLConnectFace(SecSleevePLConnectFace vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref SecSleevePLConnectFace robjItem)
                {
                    robjItem.PlateNo = this.PlateNo;
                    robjItem.FaceNo = this.FaceNo;
                    robjItem.UDFaceNo = this.UDFaceNo;
                }
            }
            public class SecSleeveInpData  : Geometry.IDLCopy<SecSleeveInpData>
            {
                public zLNSFDLiner.Enums.SecSleeveInpUD InpUD;
                public double InpUD_Value;

                public SecSleeveInpData()
                {
                    InpUD = Enums.SecSleeveInpUD.Floor;
                    // 0f is a float literal that is widened to the double field, so the value
                    // starts at 0.
                    InpUD_Value = 0f;
                }

                public SecSleeveInpData(ref SecSleeveInpData vobjItem)
                    : this()
                {
                    SecSleeveInpData usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleeveInpData(SecSleeveInpData vobjItem)
                    : this(ref vobjItem)
                {
                }
                
                public void Copy(ref SecSleeveInpData robjItem)
                {
                    robjItem.InpUD = this.InpUD;
                    robjItem.InpUD_Value = this.InpUD_Value;
                }
            }
            public class SecSleeveBIM : Geometry.IDLCopy<SecSleeveBIM>
            {
                public Enums.BIMSleeve_ErrCode ErrCode;
                public string RingMaker_Text;
                public DateTime Date;

                public SecSleeveBIM()
                {
                    ErrCode = Enums.BIMSleeve_ErrCode.None;
                    RingMaker_Text = "";
                    // A new instance is stamped with the current local time, and the copy
                    // constructor overwrites it with the source's Date straight afterwards.
                    Date = DateTime.Now;
                }

                public SecSleeveBIM(ref SecSleeveBIM vobjItem)
                    : this()
                {
                    SecSleeveBIM usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleeveBIM(SecSleeveBIM vobjItem)
                    : this(ref vobjItem)
                {
                }

                public void Copy(ref SecSleeveBIM robjItem)
                {
                    robjItem.ErrCode = ErrCode;
                    robjItem.RingMaker_Text = RingMaker_Text;
                    robjItem.Date = Date;
                }
            }
            /// <summary>
            /// CoreLine and BIM start out null, while ConFace starts as an empty list and InpData
            /// as a default object.
            /// </summary>
            public class SecSleeve : JointBase,
                        Geometry.IDLCopy<SecSleeve>
            {
                public LN.zLNSFDLiner.Enums.SecSleeveKind Kind;
                public int MstID;
                public int ConID;
                public double Dia;
                public double PLDia;
                public Geometry.zDL_3DLine CoreLine;
                public List<SecSleevePLConnectFace> ConFace;
                public SecSleeveInpData InpData;
                public int ShapeID;
                public SecSleeveBIM BIM;


                public SecSleeve()
                {
                    Kind = Enums.SecSleeveKind.Sleeve;
                    MstID = 0;
                    ConID = 0;
                    Dia = 0;
                    PLDia = 0;
                    CoreLine = null;
                    ConFace = new List<SecSleevePLConnectFace>();
                    InpData = new SecSleeveInpData();
                    ShapeID = 0;
                    BIM = null;
                }

                public SecSleeve(ref SecSleeve vobjItem)
                    : this()
                {
                    SecSleeve usrItem = this;
                    vobjItem.Copy(ref usrItem);
                }

                public SecSleeve(SecSleeve vobjItem)
                    : this(ref vobjItem)
                {
                }

                /// <summary>
                /// CoreLine is moved before the JointBase part; a default-constructed sleeve has a
                /// null CoreLine, so one must be set before either transform is called.
                /// </summary>
                public override void Transform_Affine3D(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    CoreLine.Transform_Affine3D(ref vobjMatrix);
                    base.Transform_Affine3D(ref vobjMatrix);
                }

                public override void Transform_Affine3DInverse(ref Geometry.zDLAffine3D vobjMatrix)
                {
                    CoreLine.Transform_Affine3DInverse(ref vobjMatrix);
                    base.Transform_Affine3DInverse(ref vobjMatrix);
                }

                public void Copy(ref SecSleeve robjItem)
                {
                    JointBase usrBase = robjItem;
                    base.Copy(ref usrBase);
                    robjItem.Kind = this.Kind;
                    robjItem.MstID = this.MstID;
                    robjItem.ConID = this.ConID;
                    robjItem.Dia = this.Dia;
                    robjItem.PLDia = this.PLDia;
                    // The target gets a new zDL_3DLine built from this CoreLine, so the two
                    // sleeves don't share the line object.
                    robjItem.CoreLine = new zDL_3DLine(ref CoreLine);
                    // The target's list is emptied first so that faces aren't appended to old
                    // ones, and each face is copied into a new SecSleevePLConnectFace so the two
                    // lists share no elements. Example: copying a source with 2 faces onto a
                    // target with 3 leaves the target with exactly 2.
                    robjItem.ConFace.Clear();
                    for (int i1 = 0; i1 < ConFace.Count; i1++) robjItem.ConFace.Add(new SecSleevePLConnectFace(ConFace[i1]));
                    this.InpData.Copy(ref robjItem.InpData);
                    robjItem.ShapeID = ShapeID;
                    // The target's BIM becomes null when this one has none. Otherwise an existing
                    // target BIM is overwritten in place, and a missing one is created from this
                    // BIM.
                    if (BIM == null) robjItem.BIM = null;
                    else
                    {
                        if (robjItem.BIM == null) robjItem.BIM = new SecSleeveBIM(ref BIM);
                        else BIM.Copy(ref robjItem.BIM);
                    }
                }
            }
        }
    }
}
