/*
 * Reads nested XML fragments into the SteelMaster models, one reader method per model. Each method
 * opens a subtree reader on the element the outer reader is on, steps to the first child, matches
 * children by name, and reads their text as int, double or string; unknown children are skipped.
 * It then moves the outer reader past the element, so the caller's own loop goes on at the next
 * sibling. Nested groups such as sizes, bolts, fillers and point lists are read by passing the
 * subtree reader to another method here. Methods with an out parameter start from a new model,
 * while ref ones overwrite only the fields present; a repeated element overwrites the earlier
 * value.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace LN
{
    public partial class SteelMaster
    {
        #region Structure声明
        /// <summary>
        /// 支承部の数納情報
        /// </summary>
        private void ReadBaseMitevik(ref XmlReader reader, out Models.Base_Mitevik result)
        {
            // Starting from a new Base_Mitevik means a plate, rib or edge value whose element is
            // missing keeps the model's initial value, not anything the caller held before.
            result = new SteelMaster.Models.Base_Mitevik();

            // The subtree reader limits the loop to this element: its EOF marks the end of this
            // element, not of the document, so the loop cannot run into sibling elements.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // Each ReadElementContentAs call consumes the whole element, end tag included, and
                // leaves the reader on the next node, so matched branches need no extra Read. The
                // final Skip moves past unknown names, so every pass advances. Numbers are parsed
                // in the XML invariant format: 12.5 is accepted, while 12,5 makes the call throw
                // and ends this method.
                if (sub.IsStartElement("Plate_Up_Thick")) result.Plate_Up.Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Plate_Up_Std")) result.Plate_Up.Std = sub.ReadElementContentAsInt();

                else if (sub.IsStartElement("Plate_Dn_Std")) result.Plate_Dn.Std = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Plate_Dn_Size_X")) result.Plate_Dn.Size_X = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Plate_Dn_Size_Y")) result.Plate_Dn.Size_Y = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Rib_Thick")) result.Rib.Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Std")) result.Rib.Std = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_Size_V")) result.Rib.Size_V = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_TatiValue_U")) result.Rib.TatiValue_U = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_TatiValue_D")) result.Rib.TatiValue_D = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Edge")) result.Edge = sub.ReadElementContentAsDouble();

                else sub.Skip();
            }
            // Moves the outer reader past the closing tag of the element just read, so the
            // caller's IsStartElement chain sees the next sibling rather than this element's end.
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 支承部梁の数納情報
        /// </summary>
        private void ReadBaseMitevikInput(ref XmlReader reader, out SteelMaster.Models.Base_Mitevik_Tio_Input result)
        {
            // Fields whose elements are absent keep the values of a new Base_Mitevik_Tio_Input.
            result = new SteelMaster.Models.Base_Mitevik_Tio_Input();

            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            // For an empty element such as <X/>, this second Read already reaches EOF, so the loop
            // never runs and result stays as newly created.
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("L_BzMatID"))
                {
                    result.LengthData.BzMatID = sub.ReadElementContentAsInt();
                    // The lookup runs only when materialData is set; when it is null, Material
                    // keeps its current contents. Because Material is an out argument, a lookup
                    // replaces it as a whole. An L_MainSize read earlier is therefore lost, while
                    // an L_MainSize that comes after L_BzMatID overwrites single size fields of
                    // the looked-up material. Element order decides which source wins.
                    if (materialData != null) materialData.Get(result.LengthData.BzMatID, out result.LengthData.BzMatInfo.Material);
                }
                else if (sub.IsStartElement("L_MainSize")) this.ReadMaterial(ref sub, ref result.LengthData.BzMatInfo.Material);
                else if (sub.IsStartElement("L_MatCenter")) result.LengthData.BzMatInfo.Center = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L_MatBzSpan")) result.LengthData.BzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L_MatPair"))
                {
                    // The integer is cast to Pair with no range check and then passed by reference
                    // to NormalizePair, so the stored value is whatever NormalizePair leaves in
                    // the field.
                    result.LengthData.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)sub.ReadElementContentAsInt();
                    this.NormalizePair(ref result.LengthData.BzMatInfo.Pair);
                }

                else if (sub.IsStartElement("L_Length")) result.LengthData.Length = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L_Weight")) result.LengthData.Weight = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L_Shift")) result.LengthData.Shift = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L_Alignment_Y")) result.LengthData.Alignment_Y = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Plane_BoltInfo")) this.ReadBaseMitevikAnchorBolt(ref sub, ref result.Plane.ABolt);
                else if (sub.IsStartElement("Plane_ABoltValue_H")) result.Plane.ABoltValue_H = sub.ReadElementContentAsString();
                else if (sub.IsStartElement("Plane_ABoltValue_V")) result.Plane.ABoltValue_V = sub.ReadElementContentAsString();
                else if (sub.IsStartElement("Plane_DelABoltValue")) result.Plane.DelABoltValue = sub.ReadElementContentAsString();

                else if (sub.IsStartElement("Side_BoltInfo")) this.ReadBaseMitevikBolt(ref sub, ref result.Side.Bolt);
                else if (sub.IsStartElement("Side_BoltValue_H")) result.Side.BoltValue_H = sub.ReadElementContentAsString();
                else if (sub.IsStartElement("Side_BoltValue_V")) result.Side.BoltValue_V = sub.ReadElementContentAsString();
                else if (sub.IsStartElement("Side_DelBoltValue")) result.Side.DelBoltValue = sub.ReadElementContentAsString();

                else if (sub.IsStartElement("Rib_Thick")) result.Rib.Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Std")) result.Rib.Std = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_EdgeIn")) result.Rib.EdgeIn = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_TatiValue")) result.Rib.TatiValue = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_ScallopKind")) result.Rib.ScallopKind = (Enums.CommonEnums.Scallop)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_ScallopRad")) result.Rib.ScallopRad = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Scallop_AngR")) result.Rib.Scallop_AngR = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_RibValue")) result.Rib.RibValue = sub.ReadElementContentAsString();

                else sub.Skip();
            }
            // This runs after every child has been read, so the reshaping below works on each
            // string's final value, even when an element appears twice.
            reader.Read();  // 終了タグ

            // テキスト整形
            string text;
            // Each string is copied into text, and the output of Treat_MitevikBase_Value is
            // written back into the same field. Only the two plane anchor-bolt strings, the two
            // side bolt strings and RibValue go through it; DelABoltValue and DelBoltValue stay
            // exactly as read.
            text = result.Plane.ABoltValue_H; Treat_MitevikBase_Value(text, out result.Plane.ABoltValue_H);
            text = result.Plane.ABoltValue_V; Treat_MitevikBase_Value(text, out result.Plane.ABoltValue_V);
            text = result.Side.BoltValue_H; Treat_MitevikBase_Value(text, out result.Side.BoltValue_H);
            text = result.Side.BoltValue_V; Treat_MitevikBase_Value(text, out result.Side.BoltValue_V);
            // A field whose element was absent still goes through Treat_MitevikBase_Value with its
            // default value.
            text = result.Rib.RibValue; Treat_MitevikBase_Value(text, out result.Rib.RibValue);
        }

        /// <summary>
        /// 溶接スカラップ情報格納サブルーチン
        /// </summary>
        private void ReadWeldScallop(ref XmlReader reader, out SteelMaster.Models.ComWeldScallop result)
        {
            // The scallop model starts fresh, so a Kind, R1, R2 or Angle with no element keeps its
            // initial value.
            result = new Models.ComWeldScallop();

            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // Kind is a plain enum cast, so an integer that matches no WeldScallop name is
                // still stored as it is.
                if (sub.IsStartElement("Kind")) result.Kind = (Enums.Joint.WeldScallop)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("R1")) result.Radius1 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("R2")) result.Radius2 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Angle")) result.Angle = sub.ReadElementContentAsDouble();
                else sub.Skip();

            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// SRC柱の間詰め部設定
        /// </summary>
        private void ReadBaseDetails(ref XmlReader reader, out List<SteelMaster.Models.SRCBaseSubInfoOne> result)
        {
            // The list starts empty and gains one entry per SRCBaseColumnDetailOne child, in
            // document order. With no such child, the caller gets an empty list, never null.
            result = new List<Models.SRCBaseSubInfoOne>();

            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // Only SRCBaseColumnDetailOne children produce entries. Their IDs are not
                // compared, so two details with the same ID become two separate entries.
                if (sub.IsStartElement("SRCBaseColumnDetailOne"))
                {
                    Models.SRCBaseSubInfoOne item;
                    // The nested call opens its own subtree on sub and, before returning, moves
                    // sub past the child's end tag, so this loop resumes at the next sibling.
                    this.ReadSrcBaseSubInfo(ref sub, out item);
                    result.Add(item);
                }
                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// SRC柱の間詰め部設定 サブ
        /// </summary>
        private void ReadSrcBaseSubInfo(ref XmlReader reader, out SteelMaster.Models.SRCBaseSubInfoOne result)
        {

            result = new Models.SRCBaseSubInfoOne();

            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("ID")) result.ID = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("MatID"))
                {
                    result.MatID = sub.ReadElementContentAsInt();
                    // MatInfo.Material is filled from materialData by MatID only when materialData
                    // is set; otherwise it stays as the new model had it.
                    if (materialData != null) materialData.Get(result.MatID, out result.MatInfo.Material);
                }
                else if (sub.IsStartElement("EdgeF")) result.EdgeF = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("EdgeW")) result.EdgeW = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Cut")) result.Cut = (Enums.SRCBase.CutKind)sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// フィラー設定
        /// </summary>
        private void ReadFillerSetting(ref XmlReader reader, ref Models.FillerSetting result)
        {
            // result is passed by ref, so unlike the out readers this one does not reset the
            // model: any filler field without an element keeps the value the caller passed in,
            // here the Filler of a GirderLR.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // FilArrange is a plain enum cast; the division count, span and minimum pitch are
                // stored exactly as read.
                if (sub.IsStartElement("FilArrange")) result.FilArrange = (Enums.FilArrange)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("FilDivNum")) result.FilDivNum = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("FilSpan")) result.FilSpan = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("FilMinPitch")) result.FilMinPitch = sub.ReadElementContentAsDouble();
                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// Fills an EPiece in place, overwriting only the fields whose elements appear and leaving
        /// the rest as the caller passed them.
        /// </summary>
        private void ReadEPiece(ref XmlReader reader, ref Models.EPiece result)
        {
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // The int is narrowed to byte for Position; in an unchecked context a value of 300
                // keeps only its low eight bits and becomes 44.
                if (sub.IsStartElement("Position")) result.Position = (byte)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Pitch")) result.Pitch = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("PitchType")) result.PitchType = (Enums.CommonEnums.EPiecePitchType)sub.ReadElementContentAsInt();

                else if (sub.IsStartElement("TopPL1_Thick")) result.TopPL1_Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("TopPL2_Thick")) result.TopPL2_Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("TopPL2_Pos")) result.TopPL2_Pos = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("TopPLStd")) result.TopPLStd = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("TopPL1_Pos")) result.TopPL1_Pos = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("TopPL_Type")) result.TopPL_Type = (Enums.CommonEnums.EPiecePLType)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("TopPL_Edge")) result.TopPL_Edge = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("TopPLStd_Out")) result.TopPLStd_Out = sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// ConcreteHole
        /// </summary>
        private void ReadConcreteHole(ref XmlReader reader, ref Models.ConcreteHole result)
        {
            // Overwrites only the ConcreteHole fields that appear. PLMatID also pulls the plate
            // material through materialData when that is set.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("Pos")) result.Pos = (Enums.Column.ConcreteHolePos)sub.ReadElementContentAsInt();
                if (sub.IsStartElement("PL")) result.PL = (Enums.Column.ConcreteHolePL)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("PLMatID"))
                {
                    result.PLMatID = sub.ReadElementContentAsInt();
                    if (materialData != null) materialData.Get(result.PLMatID, out result.PLMatInfo.Material);
                }
                else if (sub.IsStartElement("PLHeight")) result.PLHeight = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("PLGap")) result.PLGap = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rad")) result.Rad = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("HolePos")) result.HolePos = sub.ReadElementContentAsDouble();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 左右端の設定読み込み
        /// </summary>
        private void ReadGirderLR(ref XmlReader reader, ref Models.GirderLR result)
        {
            // Overwrites only the GirderLR fields present. The element named MatID fills BzMatID
            // and, when materialData is set, replaces BzMatInfo.Material with the looked-up entry.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // ValueWEB and ValueFLG are written by index, so the caller's model must already
                // hold arrays of at least three and four entries. With a shorter array, ValueWEB2
                // or ValueFLG3 makes the indexer throw and ends the read.
                if (sub.IsStartElement("HchType_FLG")) result.HchType_FLG = (Enums.Girder.HchType_FLG)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("HchType_WEB")) result.HchType_WEB = (Enums.Girder.HchType_WEB)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("MatID"))
                {
                    result.BzMatID = sub.ReadElementContentAsInt();
                    if (materialData != null) materialData.Get(result.BzMatID, out result.BzMatInfo.Material);
                }
                else if (sub.IsStartElement("MatCenter")) result.BzMatInfo.Center = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("MatBzSpan")) result.BzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("MatFillerID")) result.BzMatInfo.FillerID = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("MatPair"))
                {
                    result.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)sub.ReadElementContentAsInt();
                    // As for the other Pair fields, the stored value is what NormalizePair leaves
                    // after the unchecked cast.
                    this.NormalizePair(ref result.BzMatInfo.Pair);
                }

                else if (sub.IsStartElement("ValueWEB0")) result.ValueWEB[0] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueWEB1")) result.ValueWEB[1] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueWEB2")) result.ValueWEB[2] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueFLG0")) result.ValueFLG[0] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueFLG1")) result.ValueFLG[1] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueFLG2")) result.ValueFLG[2] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueFLG3")) result.ValueFLG[3] = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("CutPos")) result.CutPos = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ItaFlg")) result.ItaFlg = (Enums.Girder.GirderItaKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("ItaDist")) result.ItaDist = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("PartsID_SidePlate")) result.PartsID_SidePlate = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("ID_ColumnJoint")) result.ID_ColumnJoint = sub.ReadElementContentAsInt();

                else if (sub.IsStartElement("ValueWEB_R")) result.R_WEB = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("ValueFLG_R")) result.R_FLG = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("FillerSetting")) this.ReadFillerSetting(ref sub, ref result.Filler);
                else if (sub.IsStartElement("Hanch")) result.Hanch = (Enums.CommonEnums.Hanch)sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }


        /// <summary>
        /// 小梁の「左右端の角度」と「ブレース」の設定読み込み
        /// </summary>
        private void ReadBraceLR(ref XmlReader reader, ref Models.BraceLR result)
        {
            // Overwrites the BraceLR fields present. BzMatID sets MaterialId and, with
            // materialData set, replaces the whole BzMatInfo.Material. A later Size element then
            // overwrites single size fields of that material through ReadMaterial, while a Size
            // read before BzMatID is replaced by the lookup.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("BzMatID"))
                {
                    result.MaterialId = sub.ReadElementContentAsInt();
                    if (materialData != null) materialData.Get(result.MaterialId, out result.BzMatInfo.Material);
                }
                else if (sub.IsStartElement("MatCenter")) result.BzMatInfo.Center = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("MatBzSpan")) result.BzMatInfo.BzSpan = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("MatPair"))
                {
                    result.BzMatInfo.Pair = (SteelFrame.BarModel.BarEnums.Pair)sub.ReadElementContentAsInt();
                    this.NormalizePair(ref result.BzMatInfo.Pair);
                }

                else if (sub.IsStartElement("ID_Stiffner")) result.ID_Stiffner = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("HchType")) result.HchType = (SteelMaster.Enums.Brace.HchType)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Hch_CutKind")) result.Hch_CutKind = (SteelMaster.Enums.Brace.HchCutKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Hch_Angle")) result.Hch_Angle = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Hch_Pos")) result.Hch_Pos = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Hch_VDistKind")) result.Hch_VDistKind = (SteelMaster.Enums.Brace.HchVDistKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Hch_Dist")) result.Hch_Dist = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Hch_R")) result.HaunchRadius = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Std")) result.RibStandard = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_Thick")) result.Rib_Thick = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Pos")) result.Rib_Pos = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_AngleKind")) result.Rib_AngleKind = (SteelMaster.Enums.Brace.HchCutKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_Angle")) result.Rib_Angle = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Dist")) result.Rib_Dist = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Edge")) result.Rib_Edge = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_Tati")) result.Rib_Tati = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rib_ScarapKind")) result.Rib_ScallopKind = (SteelMaster.Enums.CommonEnums.Scallop)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_ScarapRad")) result.Rib_ScallopRad = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size")) this.ReadMaterial(ref sub, ref result.BzMatInfo.Material);
                else if (sub.IsStartElement("Hanch")) result.Hanch = (Enums.CommonEnums.Hanch)sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// ガーダーリブ用
        /// </summary>
        private void ReadGirderRib(ref XmlReader reader, ref Models.GirderRib result)
        {

            // Reads the part ID, the three kind enums and the position into the caller's
            // GirderRib; fields without an element are left untouched.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("ID_Parts")) result.ID_Parts = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("RibKind")) result.RibKind = (SteelMaster.Enums.Girder.RibKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("RibPosKind")) result.RibPosKind = (SteelMaster.Enums.Girder.RibPosKind)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Rib_Position")) result.Position = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("RibConPosKind")) result.RibConPosKind = (SteelMaster.Enums.Girder.RibConPosKind)sub.ReadElementContentAsInt();
                else sub.Skip();

            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 予備領域格納：byte型配列
        /// </summary>
        private void ReadByteFields(ref XmlReader reader, ref byte[] result)
        {
            // The array must already exist. Its length, not the XML, sets how many values are
            // read, and no element can grow it.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            // The outer loop body runs once: the inner skip loop drains every remaining child,
            // such as FldByte5 when the array holds five entries, and leaves sub at EOF.
            while (!sub.EOF)
            {

                // Elements are matched by position. Step i expects FldByte{i} at the current node
                // and otherwise skips whatever node is there. With length 3 and children FldByte0
                // and FldByte2, step 0 stores index 0, step 1 skips FldByte2 and step 2 finds
                // nothing, so only result[0] changes. Values are stored only when the elements
                // appear in index order with none missing.
                for (int i = 0; i < result.Length; i++)
                {
                    // Each value is narrowed to byte, so only 0 to 255 keep their number.
                    if (sub.IsStartElement("FldByte" + i.ToString())) result[i] = (byte)sub.ReadElementContentAsInt();
                    else sub.Skip();
                }
                while (!sub.EOF) sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 予備領域格納：int型配列
        /// </summary>
        private void ReadIntFields(ref XmlReader reader, ref int[] result)
        {
            // Reads the int array the same positional way as the byte reader, with element names
            // FldInt0, FldInt1 and so on.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                for (int i = 0; i < result.Length; i++)
                {
                    // Full int values are stored here, so no narrowing applies.
                    if (sub.IsStartElement("FldInt" + i.ToString())) result[i] = sub.ReadElementContentAsInt();
                    else sub.Skip();
                }
                while (!sub.EOF) sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 予備領域格納：double型配列
        /// </summary>
        private void ReadDoubleFields(ref XmlReader reader, ref double[] result)
        {
            // Reads the double array positionally with names FldDbl0, FldDbl1 and so on; its
            // length is again fixed by the caller's array.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                for (int i = 0; i < result.Length; i++)
                {
                    // Doubles use the invariant XML number format, as in the scalar readers.
                    if (sub.IsStartElement("FldDbl" + i.ToString())) result[i] = sub.ReadElementContentAsDouble();
                    else sub.Skip();
                }
                while (!sub.EOF) sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// Fills a BarTypes.Material in place from Size_-prefixed children. Callers may pass a
        /// Material already filled by a material lookup, and only the fields present here overwrite
        /// it.
        /// </summary>
        private void ReadMaterial(ref XmlReader reader, ref SteelFrame.BarModel.BarTypes.Material result)
        {
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // Size_Size is kept as raw text, while Size_Seam is narrowed from int to byte.
                if (sub.IsStartElement("Size_Kind")) result.Kind = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Size_Shape")) result.Shape = (SteelFrame.BarModel.BarEnums.Shape)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Size_WH")) result.WH = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_FH")) result.FH = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_WT")) result.WT = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_FT")) result.FT = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_Size")) result.Size = sub.ReadElementContentAsString();
                else if (sub.IsStartElement("Size_StdF")) result.StdF = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Size_StdW")) result.StdW = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Size_R1")) result.R1 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_R2")) result.R2 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_R3")) result.R3 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_UnitMass")) result.UnitMass = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_UnitArea")) result.UnitArea = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Size_Seam")) result.Seam = (byte)sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// Copies the draw flag, the X and Y of Point and the rotation into the caller's
        /// BaseListInfo; Draw and Rotate are ints narrowed to byte.
        /// </summary>
        private void ReadBaseListInfo(ref XmlReader reader, ref Models.BaseListInfo result)
        {
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("Draw")) result.Draw = (byte)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Point_X")) result.Point.X = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Point_Y")) result.Point.Y = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Rotate")) result.Rotate = (byte)sub.ReadElementContentAsInt();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// Overwrites the BaseBolt fields present. A BoltCoord element replaces result.Coord with a
        /// newly built list instead of adding to the caller's points; if BoltCoord is absent, the
        /// caller's list stays.
        /// </summary>
        private void ReadBaseBolt(ref XmlReader reader, ref Models.BaseBolt result)
        {
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                // BoltID and Input_Count are narrowed to byte, so counts above 255 do not survive.
                if (sub.IsStartElement("BoltID")) result.BoltID = (byte)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Diameter")) result.Diameter = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Length")) result.Length = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Input_Count")) result.Input.Count = (byte)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Input_Arr")) result.Input.Arr = (Enums.Base.BoltArr)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Input_ValueA")) result.Input.ValueA = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Input_ValueB")) result.Input.ValueB = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Input_ValueC")) result.Input.ValueC = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Input_ValueD")) result.Input.ValueD = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Shape"))
                {
                    byte tmp = (byte)sub.ReadElementContentAsInt();
                    // Unlike the plain enum casts elsewhere, the shape is checked: a byte that is
                    // not a defined BoltShape value is replaced with BoltShape.J.
                    if (Enum.IsDefined(typeof(Enums.Base.BoltShape), tmp)) result.Shape = (Enums.Base.BoltShape)tmp;
                    else result.Shape = Enums.Base.BoltShape.J;
                }
                else if (sub.IsStartElement("StdID")) result.StdID = sub.ReadElementContentAsInt();

                else if (sub.IsStartElement("L1")) result.L1 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L2")) result.L2 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L3")) result.L3 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("D")) result.D = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("BoltCoord")) this.ReadBoltPointList(ref sub, out result.Coord);

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// Reads the plane anchor bolt with the same fallback to BoltShape.J for an unknown shape.
        /// The XML names Std, L1 to L3 and D are stored in StandardId, Leg1 to Leg3 and Depth.
        /// </summary>
        private void ReadBaseMitevikAnchorBolt(ref XmlReader reader, ref Models.Base_Mitevik_Tio_ABolt result)
        {
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("BoltID")) result.BoltID = (byte)sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Dia")) result.Dia = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("DrillDia")) result.DrillDia = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Length")) result.Length = sub.ReadElementContentAsDouble();

                else if (sub.IsStartElement("Shape"))
                {
                    byte tmp = (byte)sub.ReadElementContentAsInt();
                    if (Enum.IsDefined(typeof(Enums.Base.BoltShape), tmp)) result.Shape = (Enums.Base.BoltShape)tmp;
                    else result.Shape = Enums.Base.BoltShape.J;
                }
                else if (sub.IsStartElement("Std")) result.StandardId = sub.ReadElementContentAsInt();

                else if (sub.IsStartElement("L1")) result.Leg1 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L2")) result.Leg2 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("L3")) result.Leg3 = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("D")) result.Depth = sub.ReadElementContentAsDouble();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }

        /// <summary>
        /// 柱脚ボルトのBzXmlへの格納用
        /// </summary>
        private void ReadBaseMitevikBolt(ref XmlReader reader, ref Models.Base_Mitevik_Tio_Bolt result)
        {
            // Side bolts take only kind, diameter, drill diameter and length; any other child,
            // Shape included, is skipped.
            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("Kind")) result.Kind = sub.ReadElementContentAsInt();
                else if (sub.IsStartElement("Dia")) result.Dia = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("DrillDia")) result.DrillDia = sub.ReadElementContentAsDouble();
                else if (sub.IsStartElement("Length")) result.Length = sub.ReadElementContentAsDouble();

                else sub.Skip();
            }
            reader.Read();  // 終了タグ
        }
        #endregion
        /// <summary>
        /// ボルトアレイのXML格納用サブルーチン
        /// </summary>
        private void ReadBoltPointList(ref XmlReader reader, out List<Geometry.zDL_Point> result)
        {
            // A new list is built even when no BoltXY element follows, so the caller always
            // receives a list, possibly empty.
            result = new List<Geometry.zDL_Point>();

            XmlReader sub = reader.ReadSubtree();
            sub.Read();  //ルート要素
            sub.Read();  //最初のノード
            while (!sub.EOF)
            {

                if (sub.IsStartElement("BoltXY"))
                {
                    Geometry.zDL_Point item;
                    // ReadPoint2D consumes the BoltXY element through sub, and each point is
                    // appended in document order.
                    this.ReadPoint2D(ref sub, out item);
                    result.Add(item);
                }
                else sub.Skip();

            }
            // After this step the caller, such as the BaseBolt reader, is back at the sibling that
            // follows BoltCoord.
            reader.Read();  // 終了タグ
        }

    }
}
