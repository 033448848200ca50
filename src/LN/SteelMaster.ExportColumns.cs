/*
 * Writes the srcColumns list of SRC columns to an XML document and passes it to
 * CopyAndReplaceFile, which places it in the output directory as SKP-SRC.Mst. ExportColumns first
 * writes to a randomly named file under the project temp directory. It emits one MstSRCColumn
 * element per column, with its children in a fixed order, and hands the nested structures to
 * WriteEndPiece, WriteColumnDetails/WriteColumnDetail and WriteListInfo. Every helper takes the
 * same XmlWriter by ref and writes only child elements, so the caller must open and close the
 * wrapping element around each call. The other helpers lay out groups for base plates, bearing
 * plates, braces, girders, ribs, scallops, fillers, concrete holes, materials and numbered arrays
 * in the same way. Most enum-like values are written as int after a cast through byte.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace LN
{
    /// <summary>
    /// mstから部材への変換、
    /// mstの読み込み
    /// </summary>
    public partial class SteelMaster
    {
        /// <summary>
        /// SRCコラムマスター作成
        /// </summary>
        private void ExportColumns(string outputDir , out string result)
        {
            // An out parameter has to be assigned on every path, including the one through the
            // empty catch below. Setting it first means an exception thrown before
            // CopyAndReplaceFile still leaves the caller with an empty string.
            result = "";
            // The temp directory and the random name are joined by plain concatenation, not
            // Path.Combine. Temp must therefore end with a directory separator, or the random name
            // is glued onto the last folder name and the file is created next to that folder
            // instead of inside it.
            string tempFile = SteelFrame.ProjectInfo.Sysp1.Temp + Path.GetRandomFileName();
            try
            {
                // XmlWriter.Create with a path and default settings creates or overwrites the temp
                // file. Everything below, including all helper calls, writes through this one
                // writer instance.
                XmlWriter writer = XmlWriter.Create( tempFile );
                writer.WriteStartDocument();
                // All columns sit under a single Root element. When srcColumns is empty, the
                // document holds only an empty Root, and it is still closed and passed on for
                // copying.
                writer.WriteStartElement("Root");
                // Columns are written in list order, one MstSRCColumn each, so element order in
                // the file follows the order of srcColumns.
                for( int index = 0 ; index<srcColumns.Count ; index++ )
                {
                    // Several members of column are later passed with ref, such as H_Epiece, Band,
                    // SubInfo and ListInfo. Because ref cannot bind to a property, those members
                    // must stay fields.
                    SteelMaster.Models.SRCColumn column = srcColumns[ index ];
                    writer.WriteStartElement("MstSRCColumn");
                        writer.WriteStartElement("ID");
                        // WriteValue formats numbers and booleans in XML Schema form rather than
                        // in the current culture. The same column therefore produces the same text
                        // on any locale, for example 1.5 and never 1,5.
                        writer.WriteValue( column.ID );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ParentID");
                        writer.WriteValue( column.ParentID );
                        writer.WriteEndElement();
                        writer.WriteStartElement("MakeFlg");
                        // MakeFlg is cast straight to int, while Symbol and most values below
                        // first go through byte. With the byte step, in the default unchecked
                        // context, only the low eight bits survive: 300 becomes 44 and -1 becomes
                        // 255. Here the full value is kept.
                        writer.WriteValue( (int)(column.MakeFlg) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("Symbol");
                        writer.WriteValue( (int)(byte)(column.Symbol) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("Name");
                        writer.WriteValue( column.Name );
                        writer.WriteEndElement();
                        writer.WriteStartElement("NickName");
                        writer.WriteValue( column.NickName );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_FloorT");
                        writer.WriteValue( column.ID_FloorT );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_FloorB");
                        writer.WriteValue( column.ID_FloorB );
                        writer.WriteEndElement();
                        writer.WriteStartElement("Kind");
                        writer.WriteValue( (int)(byte)(column.Kind) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("Reverse");
                        writer.WriteValue( (int)(byte)(column.Reverse) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("RotAngle");
                        writer.WriteValue( column.RotAngle );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HBzMatID");
                        writer.WriteValue( column.HBzMatID );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HMatCenter");
                        // Only Center is taken from HBzMatInfo; no other member of that info
                        // object is written by this method. T1 and T2 below follow the same
                        // pattern: ID element, then the Center of the matching info.
                        writer.WriteValue( column.HBzMatInfo.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1BzMatID");
                        writer.WriteValue( column.T1BzMatID );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1MatCenter");
                        writer.WriteValue( column.T1BzMatInfo.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2BzMatID");
                        writer.WriteValue( column.T2BzMatID );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2MatCenter");
                        writer.WriteValue( column.T2BzMatInfo.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HPos");
                        writer.WriteValue( column.HPos );
                        writer.WriteEndElement();
                        writer.WriteStartElement("H_Epiece");
                        // The H_Epiece wrapper is opened and closed here around WriteEndPiece. The
                        // same helper fills T1_Epiece and T2_Epiece further down, so all three end
                        // pieces share one child layout, Position through TopPLStd_Out.
                        WriteEndPiece( ref writer , ref column.H_Epiece );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HAngleFU");
                        writer.WriteValue( column.HAngleFU );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HAngleFD");
                        writer.WriteValue( column.HAngleFD );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1Pos");
                        writer.WriteValue( column.T1Pos );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1PosBasis");
                        // The position basis values for T1 and T2 go through byte, so each lands
                        // in the file as an integer from 0 to 255.
                        writer.WriteValue( (int)(byte)(column.T1PosBasis) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1_Epiece");
                        WriteEndPiece( ref writer , ref column.T1_Epiece );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1AngleF");
                        writer.WriteValue( column.T1AngleF );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1AngleW");
                        writer.WriteValue( column.T1AngleW );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2Pos");
                        writer.WriteValue( column.T2Pos );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2PosBasis");
                        writer.WriteValue( (int)(byte)(column.T2PosBasis) );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2_Epiece");
                        WriteEndPiece( ref writer , ref column.T2_Epiece );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2AngleF");
                        writer.WriteValue( column.T2AngleF );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2AngleW");
                        writer.WriteValue( column.T2AngleW );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_Band");
                        writer.WriteValue( column.ID_Band );
                        writer.WriteEndElement();
                        string bandText = "";
                        // Make_StringSplitInfo flattens Band into a single string, which is
                        // written as the text of DBand. Its inner structure is therefore not
                        // expressed as XML elements, while ID_Band just before it is written as
                        // its own value.
                        zLNBzMst_Joint_Edit.Make_StringSplitInfo( ref column.Band , out bandText );
                        writer.WriteStartElement("DBand");
                        writer.WriteValue( bandText );
                        writer.WriteEndElement();
                        writer.WriteStartElement("Use_JointSRCConv");
                        // A constant is written here in place of any column member, so every
                        // column in the file carries the same value. ID_JointSRCConv below still
                        // comes from the column.
                        writer.WriteValue( 0 );  //0予備用
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_JointSRCConv");
                        writer.WriteValue( column.ID_JointSRCConv );
                        writer.WriteEndElement();
                        writer.WriteStartElement("DMemo");
                        writer.WriteValue( column.DMemo );
                        writer.WriteEndElement();
                        writer.WriteStartElement("SRCColumnDetail");
                        // Each entry of SubInfo becomes one SRCColumnDetailOne child of
                        // SRCColumnDetail. An empty list still produces the SRCColumnDetail
                        // element, just with no children.
                        WriteColumnDetails( ref writer , ref column.SubInfo );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ListInfo");
                        // WriteListInfo adds Draw, Point_X, Point_Y and Rotate inside this
                        // ListInfo wrapper.
                        WriteListInfo( ref writer , ref column.ListInfo );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ConDrawPos");
                        writer.WriteValue( (int)(byte)(column.ConDrawPos) );
                        writer.WriteEndElement();
                        // This second group repeats the ID-and-Center pairs for H, T1 and T2 from
                        // their own info objects (HBzMatInfo_2 and the others). It comes after
                        // ConDrawPos rather than next to the first group.
                        writer.WriteStartElement("HBzMatID_2");
                        writer.WriteValue( column.HBzMatID_2 );
                        writer.WriteEndElement();
                        writer.WriteStartElement("HMatCenter_2");
                        writer.WriteValue( column.HBzMatInfo_2.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1BzMatID_2");
                        writer.WriteValue( column.T1BzMatID_2 );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T1MatCenter_2");
                        writer.WriteValue( column.T1BzMatInfo_2.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2BzMatID_2");
                        writer.WriteValue( column.T2BzMatID_2 );
                        writer.WriteEndElement();
                        writer.WriteStartElement("T2MatCenter_2");
                        writer.WriteValue( column.T2BzMatInfo_2.Center );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_Base");
                        writer.WriteValue( column.ID_Base );
                        writer.WriteEndElement();
                        writer.WriteStartElement("TopDiaThick");
                        writer.WriteValue( column.TopDiaThick );
                        writer.WriteEndElement();
                        writer.WriteStartElement("DiaEdge");
                        writer.WriteValue( column.DiaEdge );
                        writer.WriteEndElement();
                        writer.WriteStartElement("ID_SB");
                        writer.WriteValue( column.ID_SB );
                        writer.WriteEndElement();

                    // This closes MstSRCColumn. Every helper above must pair each
                    // WriteStartElement with a WriteEndElement; otherwise this call would close a
                    // child instead, and every later column would nest inside the wrong element.
                    writer.WriteEndElement();
                }
                // Root has to be closed before WriteEndDocument so the document has a single
                // complete top-level element.
                writer.WriteEndElement();
                writer.WriteEndDocument();
                // Close flushes buffered output and releases the temp file. This happens before
                // tempFile is handed to CopyAndReplaceFile, so the file is complete at that point.
                writer.Close();
                // The target name is fixed; only the directory comes from the caller. If this call
                // or any step above throws, the empty catch ends the method quietly, and result
                // keeps whatever was last assigned to it.
                CopyAndReplaceFile(outputDir , "SKP-SRC.Mst" , tempFile , out result );
            }
            catch{}
        }
        /// <summary>
        /// SRCコラム（１つ毎）
        /// </summary>
        private void WriteColumnDetails(ref XmlWriter writer ,ref List<SteelMaster.Models.SRCColumnSubInfoOne> details)
        {
            // Entries are written in list order, one wrapper each. If the list is null, the Count
            // read throws; when called from ExportColumns, that exception lands in its empty catch
            // and ends the whole export.
            for( int i = 0 ; i<details.Count ; i++ )
            {
                writer.WriteStartElement("SRCColumnDetailOne");
                    // The entry is passed by value, not by ref. WriteColumnDetail only reads its
                    // members.
                    WriteColumnDetail( ref writer , details[i] );
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// 部材の追加情報（１つ毎）
        /// </summary>
        private void WriteColumnDetail(ref XmlWriter writer ,SteelMaster.Models.SRCColumnSubInfoOne detail)
        {
            // Fifteen children are written in a fixed order. The three InfoPartner members are
            // flattened into InfoPartnerPos, InfoPartnerDisBasis and InfoPartnerDis instead of
            // getting a wrapper element of their own.
            writer.WriteStartElement("ID");
            writer.WriteValue( detail.ID );
            writer.WriteEndElement();
            writer.WriteStartElement("MatID");
            writer.WriteValue( detail.MatID );
            writer.WriteEndElement();
            writer.WriteStartElement("MePos");
            // MePos goes through byte, so it is stored as an integer from 0 to 255. The same holds
            // for the two partner values and both Cut values below.
            writer.WriteValue( (int)(byte)(detail.MePos) );
            writer.WriteEndElement();
            writer.WriteStartElement("PartnerID");
            writer.WriteValue( detail.PartnerID );
            writer.WriteEndElement();
            writer.WriteStartElement("InfoPartnerPos");
            writer.WriteValue( (int)(byte)(detail.InfoPartner.Pos) );
            writer.WriteEndElement();
            writer.WriteStartElement("InfoPartnerDisBasis");
            writer.WriteValue( (int)(byte)(detail.InfoPartner.DisBasis) );
            writer.WriteEndElement();
            writer.WriteStartElement("InfoPartnerDis");
            writer.WriteValue( detail.InfoPartner.Dis );
            writer.WriteEndElement();
            // Three angles follow the partner data: two flange angles (AngleFU, AngleFD) and one
            // web angle (AngleW). Then come the web joint ID and the flange and web edges.
            writer.WriteStartElement("AngleFU");
            writer.WriteValue( detail.AngleFU );
            writer.WriteEndElement();
            writer.WriteStartElement("AngleFD");
            writer.WriteValue( detail.AngleFD );
            writer.WriteEndElement();
            writer.WriteStartElement("AngleW");
            writer.WriteValue( detail.AngleW );
            writer.WriteEndElement();
            writer.WriteStartElement("ID_JointW");
            writer.WriteValue( detail.ID_JointW );
            writer.WriteEndElement();
            writer.WriteStartElement("EdgeF");
            writer.WriteValue( detail.EdgeF );
            writer.WriteEndElement();
            writer.WriteStartElement("EdgeW");
            writer.WriteValue( detail.EdgeW );
            writer.WriteEndElement();
            writer.WriteStartElement("Cut");
            writer.WriteValue( (int)(byte)(detail.Cut) );
            writer.WriteEndElement();
            writer.WriteStartElement("Cut_Dt");
            writer.WriteValue( (int)(byte)(detail.Cut_Dt) );
            writer.WriteEndElement();
        }

        /// <summary>
        /// 柱脚板情報
        /// </summary>
        private void WriteSrcBase(ref XmlWriter writer ,ref SteelMaster.Models.SRCBase srcBase)
        {
            // Sixteen children are written. H, T1 and T2 each get a material ID plus flange and
            // web edges, but only T1 and T2 get a Cut value. HPos and Slim come next, and the
            // three _2 material IDs close the list.
            writer.WriteStartElement("HBzMatID");
            writer.WriteValue( srcBase.HBzMatID );
            writer.WriteEndElement();
            writer.WriteStartElement("H_EdgeF");
            writer.WriteValue( srcBase.H_EdgeF );
            writer.WriteEndElement();
            writer.WriteStartElement("H_EdgeW");
            writer.WriteValue( srcBase.H_EdgeW );
            writer.WriteEndElement();
            writer.WriteStartElement("T1BzMatID");
            writer.WriteValue( srcBase.T1BzMatID );
            writer.WriteEndElement();
            writer.WriteStartElement("T1_EdgeF");
            writer.WriteValue( srcBase.T1_EdgeF );
            writer.WriteEndElement();
            writer.WriteStartElement("T1_EdgeW");
            writer.WriteValue( srcBase.T1_EdgeW );
            writer.WriteEndElement();
            writer.WriteStartElement("T1_Cut");
            // T1_Cut and T2_Cut go through byte, so each is stored in the 0–255 range.
            writer.WriteValue( (int)(byte)(srcBase.T1_Cut) );
            writer.WriteEndElement();
            writer.WriteStartElement("T2BzMatID");
            writer.WriteValue( srcBase.T2BzMatID );
            writer.WriteEndElement();
            writer.WriteStartElement("T2_EdgeF");
            writer.WriteValue( srcBase.T2_EdgeF );
            writer.WriteEndElement();
            writer.WriteStartElement("T2_EdgeW");
            writer.WriteValue( srcBase.T2_EdgeW );
            writer.WriteEndElement();
            writer.WriteStartElement("T2_Cut");
            writer.WriteValue( (int)(byte)(srcBase.T2_Cut) );
            writer.WriteEndElement();
            writer.WriteStartElement("HPos");
            writer.WriteValue( srcBase.HPos );
            writer.WriteEndElement();
            writer.WriteStartElement("Slim");
            writer.WriteValue( srcBase.Slim );
            writer.WriteEndElement();
            // The second-set IDs are written without the Center value that ExportColumns places
            // next to each material ID, and without edge values.
            writer.WriteStartElement("HBzMatID_2");
            writer.WriteValue( srcBase.HBzMatID_2 );
            writer.WriteEndElement();
            writer.WriteStartElement("T1BzMatID_2");
            writer.WriteValue( srcBase.T1BzMatID_2 );
            writer.WriteEndElement();
            writer.WriteStartElement("T2BzMatID_2");
            writer.WriteValue( srcBase.T2BzMatID_2 );
            writer.WriteEndElement();
        }
        /// <summary>
        /// 柱脚支圧板情報
        /// </summary>
        private void WriteBaseMitevik(ref XmlWriter writer ,ref SteelMaster.Models.Base_Mitevik mitevik)
        {
            // The lower plate writes no thickness and the upper plate writes no size, so only
            // these eleven values of Base_Mitevik reach the file.
            writer.WriteStartElement("Plate_Up_Thick");
            writer.WriteValue( mitevik.Plate_Up.Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("Plate_Up_Std");
            writer.WriteValue( mitevik.Plate_Up.Std );
            writer.WriteEndElement();
            // The lower-plate values follow the upper-plate values directly, with no wrapper
            // between them. The Rib_ values follow in the same flat way, so prefixes alone tell
            // the groups apart.
            writer.WriteStartElement("Plate_Dn_Std");
            writer.WriteValue( mitevik.Plate_Dn.Std );
            writer.WriteEndElement();
            writer.WriteStartElement("Plate_Dn_Size_X");
            writer.WriteValue( mitevik.Plate_Dn.Size_X );
            writer.WriteEndElement();
            writer.WriteStartElement("Plate_Dn_Size_Y");
            writer.WriteValue( mitevik.Plate_Dn.Size_Y );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Thick");
            writer.WriteValue( mitevik.Rib.Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Std");
            writer.WriteValue( mitevik.Rib.Std );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Size_V");
            writer.WriteValue( mitevik.Rib.Size_V );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_TatiValue_U");
            writer.WriteValue( mitevik.Rib.TatiValue_U );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_TatiValue_D");
            writer.WriteValue( mitevik.Rib.TatiValue_D );
            writer.WriteEndElement();
            // Edge is read from the mitevik itself rather than from a plate or the rib, and it
            // closes the group.
            writer.WriteStartElement("Edge");
            writer.WriteValue( mitevik.Edge );
            writer.WriteEndElement();
        }
        /// <summary>
        /// 支圧板入力情報
        /// </summary>
        private void WriteTioInput(ref XmlWriter writer,bool isTouka, ref SteelMaster.Models.Base_Mitevik_Tio_Input input)
        {
            // Children are grouped only by prefix: L_ for LengthData, Plane_ and Side_ for the two
            // bolt groups, and Rib_ for the rib. All of them sit flat under whatever element the
            // caller has open.
            writer.WriteStartElement("L_BzMatID");
            writer.WriteValue( input.LengthData.BzMatID );
            writer.WriteEndElement();
            // isTouka decides whether a full material block sits between L_BzMatID and
            // L_MatCenter. With false, L_MatCenter directly follows L_BzMatID. With true, an
            // L_MainSize element holding the fifteen Size_ children written by WriteSteelMaterial
            // comes between them, so the two layouts differ by that one element.
            if(isTouka)
            {
                writer.WriteStartElement("L_MainSize");
                WriteSteelMaterial(ref writer,ref input.LengthData.BzMatInfo.Material);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("L_MatCenter");
            writer.WriteValue( input.LengthData.BzMatInfo.Center );
            writer.WriteEndElement();
            writer.WriteStartElement("L_MatBzSpan");
            writer.WriteValue( input.LengthData.BzMatInfo.BzSpan );
            writer.WriteEndElement();
            writer.WriteStartElement("L_MatPair");
            // The pair value from BzMatInfo goes through byte before being written. Length,
            // weight, shift and Y alignment then follow from LengthData itself.
            writer.WriteValue( (int)(byte)(input.LengthData.BzMatInfo.Pair) );
            writer.WriteEndElement();
            writer.WriteStartElement("L_Length");
            writer.WriteValue( input.LengthData.Length );
            writer.WriteEndElement();
            writer.WriteStartElement("L_Weight");
            writer.WriteValue( input.LengthData.Weight );
            writer.WriteEndElement();
            writer.WriteStartElement("L_Shift");
            writer.WriteValue( input.LengthData.Shift );
            writer.WriteEndElement();
            writer.WriteStartElement("L_Alignment_Y");
            writer.WriteValue( input.LengthData.Alignment_Y );
            writer.WriteEndElement();
            writer.WriteStartElement("Plane_BoltInfo");
            // Plane bolt data go through WriteMitevikTioABolt, and side bolt data through
            // WriteMitevikTioBolt. Each is wrapped in its own *_BoltInfo element opened here,
            // while the neighbouring value elements stay flat.
            WriteMitevikTioABolt(ref writer , ref input.Plane.ABolt);
            writer.WriteEndElement();
            writer.WriteStartElement("Plane_ABoltValue_H");
            writer.WriteValue( input.Plane.ABoltValue_H);
            writer.WriteEndElement();
            writer.WriteStartElement("Plane_ABoltValue_V");
            writer.WriteValue( input.Plane.ABoltValue_V);
            writer.WriteEndElement();
            writer.WriteStartElement("Plane_DelABoltValue");
            writer.WriteValue( input.Plane.DelABoltValue );
            writer.WriteEndElement();
            writer.WriteStartElement("Side_BoltInfo");
            WriteMitevikTioBolt(ref writer , ref input.Side.Bolt);
            writer.WriteEndElement();
            writer.WriteStartElement("Side_BoltValue_H");
            writer.WriteValue( input.Side.BoltValue_H);
            writer.WriteEndElement();
            writer.WriteStartElement("Side_BoltValue_V");
            writer.WriteValue( input.Side.BoltValue_V);
            writer.WriteEndElement();
            writer.WriteStartElement("Side_DelBoltValue");
            writer.WriteValue( input.Side.DelBoltValue );
            writer.WriteEndElement();
            // This rib has EdgeIn, a single TatiValue and scallop settings. It differs from the
            // rib in WriteBaseMitevik, which has Size_V and separate upper and lower TatiValue
            // entries, although both start with Rib_Thick and Rib_Std.
            writer.WriteStartElement("Rib_Thick");
            writer.WriteValue( input.Rib.Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Std");
            writer.WriteValue( input.Rib.Std );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_EdgeIn");
            writer.WriteValue( input.Rib.EdgeIn );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_TatiValue");
            writer.WriteValue( input.Rib.TatiValue );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_ScallopKind");
            // The scallop kind goes through byte; radius, angle and RibValue are written as they
            // are.
            writer.WriteValue( (int)(byte)(input.Rib.ScallopKind) );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_ScallopRad");
            writer.WriteValue( input.Rib.ScallopRad );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Scallop_AngR");
            writer.WriteValue( input.Rib.Scallop_AngR );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_RibValue");
            writer.WriteValue( input.Rib.RibValue );
            writer.WriteEndElement();
        }
        /// <summary>
        /// スカラップ情報
        /// </summary>
        private void WriteWeldScallop(ref XmlWriter writer,ref SteelMaster.Models.ComWeldScallop scallop)
        {
            // Kind goes through byte. Element names are shorter than the members: Radius1 and
            // Radius2 are stored as R1 and R2, so a reader must look for the element names, not
            // the member names.
            writer.WriteStartElement("Kind");
            writer.WriteValue( (int)(byte)(scallop.Kind) );
            writer.WriteEndElement();
            writer.WriteStartElement("R1");
            writer.WriteValue( scallop.Radius1 );
            writer.WriteEndElement();
            writer.WriteStartElement("R2");
            writer.WriteValue( scallop.Radius2 );
            writer.WriteEndElement();
            writer.WriteStartElement("Angle");
            writer.WriteValue( scallop.Angle );
            writer.WriteEndElement();
        }
        /// <summary>
        /// 柱脚部材の追加情報（１つ毎）
        /// </summary>
        private void WriteBaseDetails(ref XmlWriter writer ,ref List<SteelMaster.Models.SRCBaseSubInfoOne> details)
        {
            // This works like WriteColumnDetails but uses the element name SRCBaseColumnDetailOne
            // and the five-field WriteBaseDetail. An empty list writes nothing.
            for(int i = 0 ; i<details.Count ; i++ )
            {
                writer.WriteStartElement("SRCBaseColumnDetailOne");
                    WriteBaseDetail( ref writer , details[i] );
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// 柱脚部材の追加情報（１つ毎）
        /// </summary>
        private void WriteBaseDetail(ref XmlWriter writer ,SteelMaster.Models.SRCBaseSubInfoOne detail)
        {
            // Five children are written: ID, MatID, the flange and web edges, and Cut. This is a
            // subset of the column detail layout, with no partner, angle or joint values.
            writer.WriteStartElement("ID");
            writer.WriteValue( detail.ID );
            writer.WriteEndElement();
            writer.WriteStartElement("MatID");
            writer.WriteValue( detail.MatID );
            writer.WriteEndElement();
            writer.WriteStartElement("EdgeF");
            writer.WriteValue( detail.EdgeF );
            writer.WriteEndElement();
            writer.WriteStartElement("EdgeW");
            writer.WriteValue( detail.EdgeW );
            writer.WriteEndElement();
            writer.WriteStartElement("Cut");
            writer.WriteValue( (int)(byte)(detail.Cut) );
            writer.WriteEndElement();
        }
        /// <summary>
        /// フィラー設定
        /// </summary>
        private void WriteFillerSetting(ref XmlWriter writer ,ref SteelMaster.Models.FillerSetting filler)
        {
            // Four children are written in a fixed order. WriteGirderLR nests them inside its
            // FillerSetting element. FilArrange goes through byte; the division count, span and
            // minimum pitch are written unchanged.
            writer.WriteStartElement("FilArrange");
            writer.WriteValue( (int)(byte)(filler.FilArrange ) );
            writer.WriteEndElement();
            writer.WriteStartElement("FilDivNum");
            writer.WriteValue( filler.FilDivNum );
            writer.WriteEndElement();
            writer.WriteStartElement("FilSpan");
            writer.WriteValue( filler.FilSpan );
            writer.WriteEndElement();
            writer.WriteStartElement("FilMinPitch");
            writer.WriteValue( filler.FilMinPitch );
            writer.WriteEndElement();
        }
        /// <summary>
        /// エンドピース
        /// </summary>
        private void WriteEndPiece(ref XmlWriter writer ,ref SteelMaster.Models.EPiece piece)
        {
            // Position is cast straight to int, while PitchType and TopPL_Type go through byte.
            // Only Position therefore keeps values outside 0–255 unchanged.
            writer.WriteStartElement("Position");
            writer.WriteValue( (int)(piece.Position) );
            writer.WriteEndElement();
            writer.WriteStartElement("Pitch");
            writer.WriteValue( piece.Pitch );
            writer.WriteEndElement();
            writer.WriteStartElement("PitchType");
            writer.WriteValue( (int)(byte)(piece.PitchType) );
            writer.WriteEndElement();
            // The two top plates each get a thickness and a position. The standard, type, edge and
            // outer standard are written once for both, after the second plate.
            writer.WriteStartElement("TopPL1_Thick");
            writer.WriteValue( piece.TopPL1_Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPL1_Pos");
            writer.WriteValue( piece.TopPL1_Pos );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPL2_Thick");
            writer.WriteValue( piece.TopPL2_Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPL2_Pos");
            writer.WriteValue( piece.TopPL2_Pos );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPLStd");
            writer.WriteValue( piece.TopPLStd );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPL_Type");
            writer.WriteValue( (int)(byte)(piece.TopPL_Type) );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPL_Edge");
            writer.WriteValue( piece.TopPL_Edge );
            writer.WriteEndElement();
            writer.WriteStartElement("TopPLStd_Out");
            writer.WriteValue( piece.TopPLStd_Out );
            writer.WriteEndElement();
        }
        /// <summary>
        /// コンクリート孔設定
        /// </summary>
        private void WriteConcreteHole(ref XmlWriter writer ,ref SteelMaster.Models.ConcreteHole hole)
        {
            // Pos and PL go through byte. The plate material ID, height, gap, radius and hole
            // position are written unchanged.
            writer.WriteStartElement("Pos");
            writer.WriteValue( (int)(byte)(hole.Pos) );
            writer.WriteEndElement();
            writer.WriteStartElement("PL");
            writer.WriteValue( (int)(byte)(hole.PL) );
            writer.WriteEndElement();
            writer.WriteStartElement("PLMatID");
            writer.WriteValue( hole.PLMatID );
            writer.WriteEndElement();
            writer.WriteStartElement("PLHeight");
            writer.WriteValue( hole.PLHeight );
            writer.WriteEndElement();
            writer.WriteStartElement("PLGap");
            writer.WriteValue( hole.PLGap );
            writer.WriteEndElement();
            writer.WriteStartElement("Rad");
            writer.WriteValue( hole.Rad );
            writer.WriteEndElement();
            writer.WriteStartElement("HolePos");
            writer.WriteValue( hole.HolePos );
            writer.WriteEndElement();
        }
        /// <summary>
        /// ブレース設定
        /// </summary>
        private void WriteBraceLR(ref XmlWriter writer ,ref SteelMaster.Models.BraceLR brace , bool isTouka)
        {
			// Member and element names differ here: MaterialId is stored as BzMatID, HaunchRadius
			// as Hch_R, RibStandard as Rib_Std, and Rib_ScallopKind and Rib_ScallopRad as
			// Rib_ScarapKind and Rib_ScarapRad. Renaming a member leaves the file unchanged, but
			// renaming an element changes it.
			writer.WriteStartElement("BzMatID");
            writer.WriteValue( brace.MaterialId );
            writer.WriteEndElement();
            // As in WriteTioInput, isTouka inserts a Size element holding the fifteen Size_
            // children right after BzMatID. Without it, MatCenter follows BzMatID directly.
            if(isTouka)
            {
                writer.WriteStartElement("Size");
                WriteSteelMaterial(ref writer,ref brace.BzMatInfo.Material);
                writer.WriteEndElement();
            }
            writer.WriteStartElement("MatCenter");
            writer.WriteValue( brace.BzMatInfo.Center );
            writer.WriteEndElement();
            writer.WriteStartElement("MatBzSpan");
            writer.WriteValue( brace.BzMatInfo.BzSpan );
            writer.WriteEndElement();
            writer.WriteStartElement("MatPair");
            writer.WriteValue( (int)(byte)(brace.BzMatInfo.Pair) );
            writer.WriteEndElement();
            // After the material come the stiffener ID, the haunch group (Hch_) and the rib group
            // (Rib_). Hanch, written through byte, ends the list.
            writer.WriteStartElement("ID_Stiffner");
            writer.WriteValue( brace.ID_Stiffner );
            writer.WriteEndElement();
            writer.WriteStartElement("HchType");
            writer.WriteValue( (int)(byte)(brace.HchType) );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_CutKind");
            writer.WriteValue( (int)(byte)(brace.Hch_CutKind) );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_Angle");
            writer.WriteValue( brace.Hch_Angle );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_Pos");
            writer.WriteValue( brace.Hch_Pos );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_VDistKind");
            writer.WriteValue( (int)(byte)(brace.Hch_VDistKind) );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_Dist");
            writer.WriteValue( brace.Hch_Dist );
            writer.WriteEndElement();
            writer.WriteStartElement("Hch_R");
            writer.WriteValue( brace.HaunchRadius );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Std");
            writer.WriteValue( brace.RibStandard );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Thick");
            writer.WriteValue( brace.Rib_Thick );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Pos");
            writer.WriteValue( brace.Rib_Pos );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_AngleKind");
            writer.WriteValue( (int)(byte)(brace.Rib_AngleKind) );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Angle");
            writer.WriteValue( brace.Rib_Angle );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Dist");
            writer.WriteValue( brace.Rib_Dist );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Edge");
            writer.WriteValue( brace.Rib_Edge );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Tati");
            writer.WriteValue( brace.Rib_Tati );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_ScarapKind");
            writer.WriteValue( (int)(byte)(brace.Rib_ScallopKind) );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_ScarapRad");
            writer.WriteValue( brace.Rib_ScallopRad );
            writer.WriteEndElement();
            writer.WriteStartElement("Hanch");
            writer.WriteValue( (int)(byte)(brace.Hanch) );
            writer.WriteEndElement();
        }
        /// <summary>
        /// 大梁左右情報
        /// </summary>
        private void WriteGirderLR(ref XmlWriter writer , ref SteelMaster.Models.GirderLR girder)
        {
            // The flange and web haunch types come first, both through byte. They are followed by
            // the material ID and its center, span, filler ID and pair.
            writer.WriteStartElement("HchType_FLG");
                writer.WriteValue( (int)(byte)(girder.HchType_FLG) );
            writer.WriteEndElement();
            writer.WriteStartElement("HchType_WEB");
                writer.WriteValue( (int)(byte)(girder.HchType_WEB) );
            writer.WriteEndElement();
            writer.WriteStartElement("MatID");
                writer.WriteValue( girder.BzMatID );
            writer.WriteEndElement();
            writer.WriteStartElement("MatCenter");
                writer.WriteValue( girder.BzMatInfo.Center );
            writer.WriteEndElement();
            writer.WriteStartElement("MatBzSpan");
                writer.WriteValue( girder.BzMatInfo.BzSpan );
            writer.WriteEndElement();
            writer.WriteStartElement("MatFillerID");
                writer.WriteValue( girder.BzMatInfo.FillerID );
            writer.WriteEndElement();
            writer.WriteStartElement("MatPair");
                writer.WriteValue( (int)(byte)(girder.BzMatInfo.Pair) );
            writer.WriteEndElement();
            // ValueWEB is read at indices 0–2 and ValueFLG at indices 0–3. Those arrays need at
            // least three and four entries, or an IndexOutOfRangeException is thrown; any entries
            // past those indices are not written.
            writer.WriteStartElement("ValueWEB0");
                writer.WriteValue( girder.ValueWEB[0] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueWEB1");
                writer.WriteValue( girder.ValueWEB[1] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueWEB2");
                writer.WriteValue( girder.ValueWEB[2] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueFLG0");
                writer.WriteValue( girder.ValueFLG[0] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueFLG1");
                writer.WriteValue( girder.ValueFLG[1] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueFLG2");
                writer.WriteValue( girder.ValueFLG[2] );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueFLG3");
                writer.WriteValue( girder.ValueFLG[3] );
            writer.WriteEndElement();

            writer.WriteStartElement("CutPos");
                writer.WriteValue( girder.CutPos );
            writer.WriteEndElement();
            writer.WriteStartElement("ItaFlg");
                // Without inner parentheses the casts still apply right to left, so ItaFlg goes
                // through byte first, like the other flag values.
                writer.WriteValue( (int)(byte)girder.ItaFlg );
            writer.WriteEndElement();
            writer.WriteStartElement("ItaDist");
                writer.WriteValue( girder.ItaDist );
            writer.WriteEndElement();
            writer.WriteStartElement("PartsID_SidePlate");
                writer.WriteValue( girder.PartsID_SidePlate );
            writer.WriteEndElement();
            writer.WriteStartElement("ID_ColumnJoint");
                writer.WriteValue( girder.ID_ColumnJoint );
            writer.WriteEndElement();
            // R_WEB and R_FLG are stored under ValueWEB_R and ValueFLG_R. They are placed after
            // CutPos through ID_ColumnJoint, not next to the indexed ValueWEB and ValueFLG
            // elements.
            writer.WriteStartElement("ValueWEB_R");
                writer.WriteValue( girder.R_WEB );
            writer.WriteEndElement();
            writer.WriteStartElement("ValueFLG_R");
                writer.WriteValue( girder.R_FLG );
            writer.WriteEndElement();
            writer.WriteStartElement("FillerSetting");
                // The filler values get their own FillerSetting wrapper, which WriteFillerSetting
                // fills. This keeps its four children apart from the flat girder values around it.
                WriteFillerSetting(ref writer,ref girder.Filler);
            writer.WriteEndElement();
            writer.WriteStartElement("Hanch");
            writer.WriteValue( (int)(byte)(girder.Hanch) );
            writer.WriteEndElement();
        }
        /// <summary>
        /// 大梁ウエブリブ
        /// </summary>
        private void WriteGirderRib(ref XmlWriter writer ,ref  SteelMaster.Models.GirderRib rib)
        {
            // The three kind values go through byte. Position is stored under the element name
            // Rib_Position.
            writer.WriteStartElement("ID_Parts");
            writer.WriteValue( rib.ID_Parts );
            writer.WriteEndElement();
            writer.WriteStartElement("RibKind");
            writer.WriteValue( (int)(byte)(rib.RibKind ) );
            writer.WriteEndElement();
            writer.WriteStartElement("RibPosKind");
            writer.WriteValue( (int)(byte)(rib.RibPosKind ) );
            writer.WriteEndElement();
            writer.WriteStartElement("Rib_Position");
            writer.WriteValue( rib.Position );
            writer.WriteEndElement();
            writer.WriteStartElement("RibConPosKind");
            writer.WriteValue( (int)(byte)(rib.RibConPosKind) );
            writer.WriteEndElement();
        }
        /// <summary>
        /// byte値フィールドの保存
        /// </summary>
        private void WriteByteFields(ref XmlWriter writer ,ref Byte[] values)
        {
            // Element names carry the array index, so an array of three bytes produces FldByte0,
            // FldByte1 and FldByte2. An empty array writes nothing, and the length is known to a
            // reader only by counting these elements.
            for(int i=0 ; i<values.Length ; i++ )
            {
                writer.WriteStartElement("FldByte"+i.ToString());
                // Each byte is widened to int, so the written value always lies in 0–255.
                writer.WriteValue( (int)(values[i]) );
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// int値フィールドの保存
        /// </summary>
        private void WriteIntFields(ref XmlWriter writer ,ref int[] values)
        {
            // This uses the same index numbering as WriteByteFields but with the FldInt prefix;
            // values are written without any cast.
            for(int i=0 ; i<values.Length ; i++ )
            {
                writer.WriteStartElement("FldInt"+i.ToString());
                writer.WriteValue( values[i] );
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// double値フィールドの保存
        /// </summary>
        private void WriteDoubleFields(ref XmlWriter writer ,ref double[] values)
        {
            // This uses the FldDbl prefix. WriteValue for a double uses XML Schema form regardless
            // of culture, for example 0.5 as "0.5" and positive infinity as "INF".
            for(int i=0 ; i<values.Length ; i++ )
            {
                writer.WriteStartElement("FldDbl"+i.ToString());
                writer.WriteValue( values[i] );
                writer.WriteEndElement();
            }
        }
        /// <summary>
        /// master（サイズ情報）
        /// </summary>
        private void WriteSteelMaterial(ref XmlWriter writer ,ref SteelFrame.BarModel.BarTypes.Material material)
        {
            // Every child carries the Size_ prefix, and callers wrap the block in L_MainSize or
            // Size. Kind is passed without a cast, while Shape and Seam are cast straight to int
            // with no byte step.
            writer.WriteStartElement("Size_Kind");
            writer.WriteValue( material.Kind );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_Shape");
            writer.WriteValue( (int)(material.Shape) );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_WH");
            writer.WriteValue( material.WH );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_FH");
            writer.WriteValue( material.FH );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_WT");
            writer.WriteValue( material.WT );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_FT");
            writer.WriteValue( material.FT );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_Size");
            writer.WriteValue( material.Size );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_StdF");
            writer.WriteValue( material.StdF );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_StdW");
            writer.WriteValue( material.StdW );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_R1");
            writer.WriteValue( material.R1 );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_R2");
            writer.WriteValue( material.R2 );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_R3");
            writer.WriteValue( material.R3 );
            writer.WriteEndElement();
            // Unit mass and unit area follow the three radii. Seam closes the fifteen-element
            // block.
            writer.WriteStartElement("Size_UnitMass");
            writer.WriteValue( material.UnitMass );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_UnitArea");
            writer.WriteValue( material.UnitArea );
            writer.WriteEndElement();
            writer.WriteStartElement("Size_Seam");
            writer.WriteValue( (int)(material.Seam) );
            writer.WriteEndElement();
        }
        /// <summary>
        /// リスト情報
        /// </summary>
        private void WriteListInfo(ref XmlWriter writer ,ref SteelMaster.Models.BaseListInfo listInfo)
        {
            // Draw and Rotate are cast straight to int. Point is split into separate Point_X and
            // Point_Y elements rather than written as one value.
            writer.WriteStartElement("Draw");
            writer.WriteValue( (int)(listInfo.Draw));
            writer.WriteEndElement();
            writer.WriteStartElement("Point_X");
            writer.WriteValue( listInfo.Point.X );
            writer.WriteEndElement();
            writer.WriteStartElement("Point_Y");
            writer.WriteValue( listInfo.Point.Y );
            writer.WriteEndElement();
            writer.WriteStartElement("Rotate");
            writer.WriteValue( (int)(listInfo.Rotate) );
            writer.WriteEndElement();
        }
    }
}
