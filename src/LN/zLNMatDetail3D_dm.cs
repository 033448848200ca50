/*
 * Defines the internal model types for plate parts. DetailItem holds one part's material, name,
 * extension values, angle, 3D geometry, part header and weld tip angle. ItemLink is a key of
 * parts, item and combination numbers with value equality, so equal triples can find the same
 * entry in hash-based collections.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace LN
{
    public static partial class zLNMatDetail3D
    {
        internal static class Model
        {
            #region Nested type: definition

            /// <summary>
            /// 厚板件定义数据类
            /// </summary>
            public class DetailItem
            {
                /// <summary>
                /// 材质
                /// </summary>
                public zLNSFDLiner.Types.Material Material;
                /// <summary>
                /// 名称
                /// </summary>
                public String Name;
                /// <summary>
                /// 扩展数据
                /// </summary>
                public List<long> Extend;
                /// <summary>
                /// 角度
                /// </summary>
                public double Angle;
                /// <summary>
                /// 三维的面
                /// </summary>
                public SteelFrame.Document3D Geometry3D;
                /// <summary>
                /// 零件的数据
                /// </summary>
                public SteelFrame.DrawingDocument.DocumentTypes.FHeader FHeader;
                /// <summary>
                /// 焊接端部角度
                /// </summary>
                public byte WeldTipAng;


                /// <summary>
                /// Starts with an empty name and Extend list and zero angles; Material, Geometry3D
                /// and FHeader stay null until assigned.
                /// </summary>
                public DetailItem()
                {
                    this.Material = null;
                    this.Name = "";
                    this.Extend = new List<long>();
                    this.Angle = 0;
                    this.Geometry3D = null;
                    this.FHeader = null;
                    WeldTipAng = 0x00;
                }
            }
            /// <summary>
            /// 用于查找的键值
            /// </summary>
            public class ItemLink
            {
                public int PartsNo;
                public int ItemNo;
                public int CombNo;

                public ItemLink()
                {
                    this.PartsNo = 0;
                    this.ItemNo = 0;
                    this.CombNo = 0;
                }
                public ItemLink(int vintPartsNo, int vintItemNo, int vintCombNo)
                {
                    this.PartsNo = vintPartsNo;
                    this.ItemNo = vintItemNo;
                    this.CombNo = vintCombNo;
                }
                /// <summary>
                /// 取当前对象的哈希码
                /// </summary>
                public override int GetHashCode()
                {
                    // XOR of the three numbers. Equal keys always give equal hashes, but different
                    // keys can collide: (1,2,3) gives 1^2=3, then 3^3=0, the same as (0,0,0).
                    return this.PartsNo ^ this.ItemNo ^ this.CombNo;
                }
                /// <summary>
                /// 判断2个对象是否相等
                /// </summary>
                public override bool Equals(object obj)
                {
                    // Two keys are equal only when PartsNo, ItemNo and CombNo all match, which
                    // keeps Equals consistent with GetHashCode; obj is cast directly, so it must
                    // be an ItemLink.
                    Model.ItemLink objdk = (Model.ItemLink)obj;
                    if (this.PartsNo == objdk.PartsNo
                        && this.ItemNo == objdk.ItemNo
                        && this.CombNo == objdk.CombNo)
                    {
                        return true;
                    }
                    return false;
                }
            }

            #endregion
        }
    }
}
