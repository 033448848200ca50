/*
 * Builds and reads "/TDX/" unit names, which tag drawing units with a card number, a data kind and
 * an identifier. Get_InfoToUnitName looks up a floor, street or material by ID and composes a
 * comma-separated name from it. Get_DataTypeToF6xLayerID scans a drawing's units for names that
 * begin with "/TDX/" and contain the matching "Kind=" marker, and returns a layer from them. The
 * two methods share the prefix and the "Kind=" format, so a change to the name layout must be made
 * in both.
 */
using System;

using SteelFrame;

namespace LN
{
    public class zLNTDXUnitInfo
    {
        /// <summary>
        /// ユニット名取得
        /// </summary>
        public static void Get_InfoToUnitName(zLNSFDLiner vobj_zLNSFDLiner, SteelFrame.zSFFileWrite_TDX.enm.CardItem venmCardItem, zLNSFDLiner.Enums.DataType venmType, int vintID, out string rstrUnitName)
        {
            // Example: a card item whose byte value is 3 and a floor with ID 12 named "2F" give
            // "/TDX/,Card=3,Kind=Floor,ID=12,StreetNm=2F".
            rstrUnitName = "/TDX/,";
            rstrUnitName += "Card=" + ((byte)venmCardItem).ToString() + ",";

            string vstrStreetName = "";
            string vstrUnitStr = "";

            switch (venmType)
            {
                case zLNSFDLiner.Enums.DataType.Floor :
                    zLNSFDLiner.Types.Floor vtypFloor;
                    if (vobj_zLNSFDLiner.Get_Floor(zLNSFDLiner.Enums.IDKind.ID, vintID, out vtypFloor)) 
                    {
                        vstrStreetName = vtypFloor.Name;
                        vstrUnitStr = "ID=" + vtypFloor.ID.ToString();
                    }
                    break;
                case zLNSFDLiner.Enums.DataType.Street :
                    zLNSFDLiner.Types.Street vtypStreet;
                    if (vobj_zLNSFDLiner.Get_Street(zLNSFDLiner.Enums.IDKind.ID, vintID, out vtypStreet)) 
                    {
                        vstrStreetName = vtypStreet.Name;
                        vstrUnitStr = "ID=" + vtypStreet.ID.ToString();
                    }
                    break;
                case zLNSFDLiner.Enums.DataType.Material :
                    zLNSFDLiner.Types.Material vtypMaterial;
                    if (vobj_zLNSFDLiner.Get_Material(zLNSFDLiner.Enums.IDKind.ID, vintID, out vtypMaterial)) 
                    {
                        // A material gives a code but no name, so no StreetNm part is added for
                        // it.
                        vstrUnitStr = "Code=" + vtypMaterial.Code.ToString();
                    }
                    break;
                default :
                    break;
            }

            // An unhandled type or a failed lookup leaves vstrUnitStr empty, and the result is
            // then an empty string rather than a name holding only the card.
            if (vstrUnitStr.Length == 0) 
            {
                rstrUnitName = "";
                return;
            }

            rstrUnitName += "Kind=" + venmType.ToString() + ",";
            rstrUnitName += vstrUnitStr;

            if (vstrStreetName.Length != 0)
            {
                rstrUnitName += ",StreetNm=" + vstrStreetName;
            }
        }

        /// <summary>
        /// DataType => LayerID
        /// </summary>
        public static int Get_DataTypeToF6xLayerID(ref SteelFrame.DrawingDocument vobjF6x, zLNSFDLiner.Enums.DataType venmType)
        {
            string vstrKindAry = "Kind=" + venmType.ToString();

            for (int vi = 0; vi < vobjF6x.Draft.Count_Unit; vi++)
            {
                DrawingDocument.DocumentTypes.Unit vunitUnit = new DrawingDocument.DocumentTypes.Unit();
                if (vobjF6x.Draft.Get(DrawingDocument.DocumentEnums.GetArgType.IndexKey, vi, ref vunitUnit) == false) continue;
                // Only the prefix and the kind are tested; card and ID are ignored, so the first
                // matching unit of this kind decides the layer.
                if (vunitUnit.Name.IndexOf("/TDX/") != 0 || vunitUnit.Name.IndexOf(vstrKindAry) == -1) continue;

                for (int vj = 0; vj < vunitUnit.Data.Count; vj++)
                {
                    DrawingDocument.DocumentTypes.UnitData vsUnitData = vunitUnit.Data[vj];
                    // Only Base entries are read, and the first header that can be fetched
                    // supplies the layer.
                    if (vsUnitData.Kind == DrawingDocument.DocumentEnums.UnitDataKind.Base)
                    {
                        DrawingDocument.DocumentTypes.FHeader vtypFHeader = new DrawingDocument.DocumentTypes.FHeader();
                        if (vobjF6x.Draft.Get(DrawingDocument.DocumentEnums.GetArgType.ID, vsUnitData.ID, ref vtypFHeader))
                        {
                            return vtypFHeader.LayerID;
                        }
                    }
                }
            }
            // 0 is returned when no unit or header matches.
            return 0;
        }
    }
}
