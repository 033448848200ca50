/*
 * Serializes three kinds of part-library master records to XML files: extended parts, parametric
 * drawing parts and materials. Each static writer streams one list into a fixed-name temporary XML
 * file in the project's temp folder, under a Root element that starts with a Version element. It
 * then copies that file over the target path and reports success as a bool. The two instance
 * overloads choose a file name from a folder and a common-master flag, then pass one of the
 * class's lists to the matching static writer. The same flag decides whether a record stores only
 * a material ID or the full inline material fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using Geometry;

namespace LN {
	/// <summary>
	/// 部材ライブラリＭＳＴパック（バージョン２）
	/// </summary>
	public partial class MasterDataStore {

		/// <summary>
		/// Writes every record in vcolPartsEx as one MstPartsEx element and returns true, or false
		/// if anything throws while writing or copying. An empty list still yields a valid file
		/// whose Root holds only the Version element.
		/// </summary>
		public static bool FileWrite_PartsEx(string vstrFilePath, List<Records.PartsEx> vcolPartsEx) {
			// Stays true unless the catch block runs; there is no partial-success result.
			bool blnRtn = true;
			// The XML goes to a temporary file first. Its name is fixed, so each call overwrites
			// the temporary file left by the previous call of this method.
			string XmlFilePath = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-PartsExTemp.Xml";
			try {

				// Nothing is written to vstrFilePath here; the target is touched only by the copy
				// at the end, so a failure anywhere in between leaves an existing target file as
				// it was.
				XmlWriter w = XmlWriter.Create(XmlFilePath);

				w.WriteStartDocument();
				w.WriteStartElement("Root");

				// The format version is written as the string "1.01", the same in all three
				// writers in this file.
				w.WriteStartElement("Version");
				w.WriteValue("1.01");
				w.WriteEndElement();
				// Records are processed by index, so element order in the file matches list order.
				// Each pass opens one MstPartsEx element and writes its fields in a fixed sequence
				// that a reader has to follow.
				for (int lint = 0; lint < vcolPartsEx.Count; lint++) {
					w.WriteStartElement("MstPartsEx");
					Records.PartsEx MstPartsEx = vcolPartsEx[lint];
					w.WriteStartElement("ID");
					w.WriteValue(MstPartsEx.RecordId);
					w.WriteEndElement();
					w.WriteStartElement("ParentID");
					w.WriteValue(MstPartsEx.ParentID);
					w.WriteEndElement();
					w.WriteStartElement("MakeFlg");
					// Enum-typed fields are cast to int throughout, so the file stores their
					// numeric values rather than names; renumbering those enums changes what
					// existing files mean.
					w.WriteValue((int)MstPartsEx.MakeFlg);
					w.WriteEndElement();
					w.WriteStartElement("Name");
					w.WriteValue(MstPartsEx.Name);
					w.WriteEndElement();
					w.WriteStartElement("NickName");
					w.WriteValue(MstPartsEx.NickName);
					w.WriteEndElement();
					w.WriteStartElement("DMemo");
					w.WriteValue(MstPartsEx.DMemo);
					w.WriteEndElement();
					w.WriteStartElement("GUID");
					w.WriteValue(MstPartsEx.GUID);
					w.WriteEndElement();
					w.WriteStartElement("PSID");
					w.WriteValue(MstPartsEx.PSID);
					w.WriteEndElement();
					w.WriteStartElement("Company");
					w.WriteValue(MstPartsEx.Company);
					w.WriteEndElement();
					w.WriteStartElement("Owner");
					w.WriteValue(MstPartsEx.Owner);
					w.WriteEndElement();
					w.WriteStartElement("Type");
					w.WriteValue((int)MstPartsEx.Type);
					w.WriteEndElement();
					// The bounding points come from Point[0] as Min and Point[1] as Max. A record
					// whose Point array has fewer than two entries throws here, and the catch
					// turns that into a false result.
					w.WriteStartElement("Point");
					w.WriteStartElement("Min");
					w.WriteStartElement("X");
					w.WriteValue(MstPartsEx.Point[0].X);
					w.WriteEndElement();
					w.WriteStartElement("Y");
					w.WriteValue(MstPartsEx.Point[0].Y);
					w.WriteEndElement();
					w.WriteStartElement("Z");
					w.WriteValue(MstPartsEx.Point[0].Z);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteStartElement("Max");
					w.WriteStartElement("X");
					w.WriteValue(MstPartsEx.Point[1].X);
					w.WriteEndElement();
					w.WriteStartElement("Y");
					w.WriteValue(MstPartsEx.Point[1].Y);
					w.WriteEndElement();
					w.WriteStartElement("Z");
					w.WriteValue(MstPartsEx.Point[1].Z);
					w.WriteEndElement();
					w.WriteEndElement();
					// Closes Point. Each WriteEndElement closes the innermost open element, so
					// moving or dropping one of these calls would nest every later field under the
					// wrong parent.
					w.WriteEndElement();
					// One Data element is written per entry of the record's Data list, in list
					// order; an empty list leaves an empty DataList element.
					w.WriteStartElement("DataList");
					for (int lint2 = 0; lint2 < MstPartsEx.Data.Count; lint2++) {
						Records.PartsEx_Data dt = MstPartsEx.Data[lint2];
						w.WriteStartElement("Data");
						w.WriteStartElement("ID");
						w.WriteValue(dt.ID);
						w.WriteEndElement();
						w.WriteStartElement("PartsType");
						w.WriteValue((int)dt.PartsType);
						w.WriteEndElement();
						w.WriteStartElement("PartsID");
						w.WriteValue(dt.PartsID);
						w.WriteEndElement();
						w.WriteStartElement("PartsGUID");
						w.WriteValue(dt.PartsGUID);
						w.WriteEndElement();
						w.WriteStartElement("WeldMethodID");
						w.WriteValue(dt.WeldMethodID);
						w.WriteEndElement();
						w.WriteStartElement("WeldLen");
						w.WriteValue(dt.WeldLen);
						w.WriteEndElement();
						w.WriteStartElement("Kind");
						w.WriteValue((int)dt.Kind);
						w.WriteEndElement();
						w.WriteStartElement("NewFlg");
						w.WriteValue(dt.NewFlg);
						w.WriteEndElement();
						// All points of a data entry share one Point element with no wrapper per
						// point, so they appear as a flat X, Y, Z sequence. With two points the
						// children are X, Y, Z, X, Y, Z, and a reader must regroup them in threes
						// by position.
						w.WriteStartElement("Point");
						for (int lint3 = 0; lint3 < dt.Point.Length; lint3++) {
							w.WriteStartElement("X");
							w.WriteValue(dt.Point[lint3].X);
							w.WriteEndElement();
							w.WriteStartElement("Y");
							w.WriteValue(dt.Point[lint3].Y);
							w.WriteEndElement();
							w.WriteStartElement("Z");
							w.WriteValue(dt.Point[lint3].Z);
							w.WriteEndElement();
						}
					
						// The first call closes Point and the second closes Data.
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
					// The record's own material is always written inline here, whatever the master
					// flag used elsewhere; the same field sequence is repeated for each parts
					// group below.
					w.WriteStartElement("Material");
					w.WriteStartElement("Kind");
					w.WriteValue(MstPartsEx.BzMat.Kind);
					w.WriteEndElement();
					w.WriteStartElement("Shape");
					w.WriteValue((int)MstPartsEx.BzMat.Shape);
					w.WriteEndElement();
					w.WriteStartElement("WH");
					w.WriteValue(MstPartsEx.BzMat.WH);
					w.WriteEndElement();
					w.WriteStartElement("FH");
					w.WriteValue(MstPartsEx.BzMat.FH);
					w.WriteEndElement();
					w.WriteStartElement("WT");
					w.WriteValue(MstPartsEx.BzMat.WT);
					w.WriteEndElement();
					w.WriteStartElement("FT");
					w.WriteValue(MstPartsEx.BzMat.FT);
					w.WriteEndElement();
					w.WriteStartElement("Size");
					w.WriteValue(MstPartsEx.BzMat.Size);
					w.WriteEndElement();
					w.WriteStartElement("StdF");
					w.WriteValue(MstPartsEx.BzMat.StdF);
					w.WriteEndElement();
					w.WriteStartElement("StdW");
					w.WriteValue(MstPartsEx.BzMat.StdW);
					w.WriteEndElement();
					w.WriteStartElement("R1");
					w.WriteValue(MstPartsEx.BzMat.R1);
					w.WriteEndElement();
					w.WriteStartElement("R2");
					w.WriteValue(MstPartsEx.BzMat.R2);
					w.WriteEndElement();
					w.WriteStartElement("R3");
					w.WriteValue(MstPartsEx.BzMat.R3);
					w.WriteEndElement();
					w.WriteStartElement("UnitMass");
					w.WriteValue(MstPartsEx.BzMat.UnitMass);
					w.WriteEndElement();
					w.WriteStartElement("UnitArea");
					w.WriteValue(MstPartsEx.BzMat.UnitArea);
					w.WriteEndElement();
					w.WriteStartElement("Seam");
					w.WriteValue((int)MstPartsEx.BzMat.Seam);
					w.WriteEndElement();
					w.WriteEndElement();
					w.WriteStartElement("Memo2");
					w.WriteValue(MstPartsEx.Memo2);
					w.WriteEndElement();
					w.WriteStartElement("FileName");
					w.WriteValue(MstPartsEx.FileName);
					w.WriteEndElement();
					w.WriteStartElement("MstNameView");
					w.WriteValue((int)MstPartsEx.MstNameView);
					w.WriteEndElement();
					w.WriteStartElement("GroupID");
					w.WriteValue(MstPartsEx.GroupID);
					w.WriteEndElement();
					w.WriteStartElement("Mass");
					w.WriteValue(MstPartsEx.Mass);
					w.WriteEndElement();
					w.WriteStartElement("Area");
					w.WriteValue(MstPartsEx.Area);
					w.WriteEndElement();
					w.WriteStartElement("ChartView");
					w.WriteValue((int)MstPartsEx.ChartView);
					w.WriteEndElement();
					// Each Assist stores its line as six flat coordinate elements, start point Ps
					// then end point Pe, rather than as nested points.
					w.WriteStartElement("AssistList");
					foreach (Records.PartsEx_Assist cAsst in MstPartsEx.Assist) {
						w.WriteStartElement("Assist");
						w.WriteStartElement("AssistID");
						w.WriteValue(cAsst.ID);
						w.WriteEndElement();
						w.WriteStartElement("PsX");
						w.WriteValue(cAsst.Line.Ps.X);
						w.WriteEndElement();
						w.WriteStartElement("PsY");
						w.WriteValue(cAsst.Line.Ps.Y);
						w.WriteEndElement();
						w.WriteStartElement("PsZ");
						w.WriteValue(cAsst.Line.Ps.Z);
						w.WriteEndElement();
						w.WriteStartElement("PeX");
						w.WriteValue(cAsst.Line.Pe.X);
						w.WriteEndElement();
						w.WriteStartElement("PeY");
						w.WriteValue(cAsst.Line.Pe.Y);
						w.WriteEndElement();
						w.WriteStartElement("PeZ");
						w.WriteValue(cAsst.Line.Pe.Z);
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();

					// Each parts group carries its own material ID and a full inline copy of its
					// material, followed by its length and by lists of part indexes and assist
					// IDs.
					w.WriteStartElement("PartsGroupList");
					foreach (Records.PartsEx_PartsGroup cPG in MstPartsEx.PartsGroup) {
						w.WriteStartElement("PartsGroup");
						w.WriteStartElement("Name");
						w.WriteValue(cPG.Name);
						w.WriteEndElement();
						// The color is split into its A, R, G and B channels, each written as a
						// separate element in that order.
						w.WriteStartElement("Color");
						w.WriteStartElement("A");
						w.WriteValue(cPG.Color.A);
						w.WriteEndElement();
						w.WriteStartElement("R");
						w.WriteValue(cPG.Color.R);
						w.WriteEndElement();
						w.WriteStartElement("G");
						w.WriteValue(cPG.Color.G);
						w.WriteEndElement();
						w.WriteStartElement("B");
						w.WriteValue(cPG.Color.B);
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteStartElement("BzMatID");
						w.WriteValue(cPG.BzMatID);
						w.WriteEndElement();
						w.WriteStartElement("BzMat");
						w.WriteStartElement("Kind");
						w.WriteValue(cPG.BzMat.Kind);
						w.WriteEndElement();
						w.WriteStartElement("Shape");
						w.WriteValue((int)cPG.BzMat.Shape);
						w.WriteEndElement();
						w.WriteStartElement("WH");
						w.WriteValue(cPG.BzMat.WH);
						w.WriteEndElement();
						w.WriteStartElement("FH");
						w.WriteValue(cPG.BzMat.FH);
						w.WriteEndElement();
						w.WriteStartElement("WT");
						w.WriteValue(cPG.BzMat.WT);
						w.WriteEndElement();
						w.WriteStartElement("FT");
						w.WriteValue(cPG.BzMat.FT);
						w.WriteEndElement();
						w.WriteStartElement("Size");
						w.WriteValue(cPG.BzMat.Size);
						w.WriteEndElement();
						w.WriteStartElement("StdF");
						w.WriteValue(cPG.BzMat.StdF);
						w.WriteEndElement();
						w.WriteStartElement("StdW");
						w.WriteValue(cPG.BzMat.StdW);
						w.WriteEndElement();
						w.WriteStartElement("R1");
						w.WriteValue(cPG.BzMat.R1);
						w.WriteEndElement();
						w.WriteStartElement("R2");
						w.WriteValue(cPG.BzMat.R2);
						w.WriteEndElement();
						w.WriteStartElement("R3");
						w.WriteValue(cPG.BzMat.R3);
						w.WriteEndElement();
						w.WriteStartElement("UnitMass");
						w.WriteValue(cPG.BzMat.UnitMass);
						w.WriteEndElement();
						w.WriteStartElement("UnitArea");
						w.WriteValue(cPG.BzMat.UnitArea);
						w.WriteEndElement();
						w.WriteStartElement("Seam");
						w.WriteValue((int)cPG.BzMat.Seam);
						w.WriteEndElement();
						w.WriteEndElement();
						w.WriteStartElement("Length");
						w.WriteValue(cPG.Length);
						w.WriteEndElement();
						w.WriteStartElement("PartsIndex");
						// PartsIndex and AsstID are written as repeated Index and ID children; an
						// empty collection yields an empty wrapper element.
						foreach (int cIndex in cPG.PartsIndex) {
							w.WriteStartElement("Index");
							w.WriteValue(cIndex);
							w.WriteEndElement();
						}
						w.WriteEndElement();

						w.WriteStartElement("AsstID");
						foreach (int cID in cPG.AsstID) {
							w.WriteStartElement("ID");
							w.WriteValue(cID);
							w.WriteEndElement();
						}
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
					// The basic and front view angle lists share the DimAngle layout, a dimension
					// enum value and an angle, and are told apart only by their wrapper element
					// names.
					w.WriteStartElement("BasicViewAngleList");
					foreach (Records.DimAngle cBaView in MstPartsEx.BasicViewAngle) {
						w.WriteStartElement("DimAngle");
						w.WriteStartElement("Dimension");
						w.WriteValue((int)cBaView.Dimension);
						w.WriteEndElement();
						w.WriteStartElement("Angle");
						w.WriteValue(cBaView.Angle);
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
					w.WriteStartElement("FrontViewAngleList");
					foreach (Records.DimAngle cFrView in MstPartsEx.FrontViewAngle) {
						w.WriteStartElement("DimAngle");
						w.WriteStartElement("Dimension");
						w.WriteValue((int)cFrView.Dimension);
						w.WriteEndElement();
						w.WriteStartElement("Angle");
						w.WriteValue(cFrView.Angle);
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();

					// Closes the MstPartsEx element opened at the top of the loop.
					w.WriteEndElement();
				}
			
				// Closes Root, after which WriteEndDocument ends the document.
				w.WriteEndElement();
				w.WriteEndDocument();
				// Closing the writer flushes buffered output and releases the temporary file,
				// which has to happen before the file is copied.
				w.Close();
				// The copy overwrites any existing file at vstrFilePath. If the target folder does
				// not exist the copy throws and the method returns false.
				File.Copy(XmlFilePath, vstrFilePath, true);
			} catch {
				// Every exception, from the writer, from a short or missing record member, or from
				// the copy, ends here with no message or rethrow, so callers learn of failure only
				// through the return value.
				blnRtn = false;
			}
			return blnRtn;
		}

		//パラメトリック作図部材
		public bool FileWrite_PartsEx_Parts(string vstrPath, bool vblnComMst) {
			// The file name is built from vstrPath: the SKP- prefix when vblnComMst is false and
			// the SFP- prefix when it is true.
			string strFilePath = "";
			if (vblnComMst == false) {
				strFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx_Parts.mst";
			} else {
				strFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx_Parts.mst";
				// The folder is created only for the SFP- file; for the SKP- file it must already
				// exist, or the static overload's copy fails and this returns false.
				if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
			}
			// Passes this instance's partsExParts list together with the same flag, so the flag
			// also decides how materials are stored inside the file.
			return FileWrite_PartsEx_Parts(strFilePath, vblnComMst, partsExParts);
		}

		/// <summary>
		/// Writes each drawing part as a MstPartsEx_Parts element with the same
		/// temporary-file-then-copy pattern as FileWrite_PartsEx, returning false on any exception.
		/// </summary>
		public static bool FileWrite_PartsEx_Parts(string vstrFilePath, bool vblnComMst, List<Records.PartsEx_Parts> vcolPartsEx_Parts) {
			bool blnRtn = true;
			// Uses its own fixed temporary name, so it does not share a temporary file with the
			// other two writers.
			string XmlFilePath = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-PartsEx_PartsTemp.Xml";
			try {
			    XmlWriter w = XmlWriter.Create(XmlFilePath);
			    w.WriteStartDocument();
			    w.WriteStartElement("Root");
			    w.WriteStartElement("Version");
			    w.WriteValue("1.01");
			    w.WriteEndElement();
			    for (int lint = 0; lint < vcolPartsEx_Parts.Count; lint++) {
			        w.WriteStartElement("MstPartsEx_Parts");
			        Records.PartsEx_Parts MstPartsEx_Parts = vcolPartsEx_Parts[lint];
			        w.WriteStartElement("ID");
			        w.WriteValue(MstPartsEx_Parts.RecordId);
			        w.WriteEndElement();
			        w.WriteStartElement("ParentID");
			        w.WriteValue(MstPartsEx_Parts.ParentID);
			        w.WriteEndElement();
			        w.WriteStartElement("MakeFlg");
			        w.WriteValue((int)MstPartsEx_Parts.MakeFlg);
			        w.WriteEndElement();
			        w.WriteStartElement("Name");
			        w.WriteValue(MstPartsEx_Parts.Name);
			        w.WriteEndElement();
			        w.WriteStartElement("NickName");
			        w.WriteValue(MstPartsEx_Parts.NickName);
			        w.WriteEndElement();
			        w.WriteStartElement("DMemo");
			        w.WriteValue(MstPartsEx_Parts.DMemo);
			        w.WriteEndElement();
			        w.WriteStartElement("GUID");
			        w.WriteValue(MstPartsEx_Parts.GUID);
			        w.WriteEndElement();
			        w.WriteStartElement("PSID");
			        w.WriteValue(MstPartsEx_Parts.PSID);
			        w.WriteEndElement();
			        w.WriteStartElement("Company");
			        w.WriteValue(MstPartsEx_Parts.Company);
			        w.WriteEndElement();
			        w.WriteStartElement("Owner");
			        w.WriteValue(MstPartsEx_Parts.Owner);
			        w.WriteEndElement();
			        // The two flag tests are exact opposites, so each record holds either a
			        // BzMatID reference or the inline material fields, never both.
			        if (!vblnComMst) {
			            w.WriteStartElement("BzMatID");
			            w.WriteValue(MstPartsEx_Parts.BzMatID);
			            w.WriteEndElement();
			        }

			        // Unlike the Material2 writer, these inline material fields sit directly under
			        // MstPartsEx_Parts with no BzMat wrapper, so a reader of this file must look
			        // for Kind, Shape and the rest at record level.
			        if (vblnComMst) {
			            w.WriteStartElement("Kind");
			            w.WriteValue(MstPartsEx_Parts.BzMat.Kind);
			            w.WriteEndElement();
			            w.WriteStartElement("Shape");
			            w.WriteValue((int)MstPartsEx_Parts.BzMat.Shape);
			            w.WriteEndElement();
                        w.WriteStartElement("WH");
                        w.WriteValue(MstPartsEx_Parts.BzMat.WH);
			            w.WriteEndElement();
			            w.WriteStartElement("FH");
			            w.WriteValue(MstPartsEx_Parts.BzMat.FH);
                        w.WriteEndElement();
			            w.WriteStartElement("WT");
                        w.WriteValue(MstPartsEx_Parts.BzMat.WT);
			            w.WriteEndElement();
			            w.WriteStartElement("FT");
			            w.WriteValue(MstPartsEx_Parts.BzMat.FT);
			            w.WriteEndElement();
			            w.WriteStartElement("Size");
			            w.WriteValue(MstPartsEx_Parts.BzMat.Size);
			            w.WriteEndElement();
			            w.WriteStartElement("StdF");
			            w.WriteValue(MstPartsEx_Parts.BzMat.StdF);
			            w.WriteEndElement();
			            w.WriteStartElement("StdW");
			            w.WriteValue(MstPartsEx_Parts.BzMat.StdW);
			            w.WriteEndElement();
			            w.WriteStartElement("R1");
			            w.WriteValue(MstPartsEx_Parts.BzMat.R1);
			            w.WriteEndElement();
			            w.WriteStartElement("R2");
			            w.WriteValue(MstPartsEx_Parts.BzMat.R2);
			            w.WriteEndElement();
			            w.WriteStartElement("R3");
			            w.WriteValue(MstPartsEx_Parts.BzMat.R3);
			            w.WriteEndElement();
			            w.WriteStartElement("UnitMass");
			            w.WriteValue(MstPartsEx_Parts.BzMat.UnitMass);
			            w.WriteEndElement();
			            w.WriteStartElement("UnitArea");
			            w.WriteValue(MstPartsEx_Parts.BzMat.UnitArea);
			            w.WriteEndElement();
			            w.WriteStartElement("Seam");
			            w.WriteValue((int)MstPartsEx_Parts.BzMat.Seam);
			            w.WriteEndElement();
			        }
			        w.WriteStartElement("Figure");
			        // Writing the 2D figure is handed to PartsExProc.FileWrite_Figure2D while the
			        // Figure element is open; whatever it writes becomes Figure's content, and the
			        // element is closed here after it returns.
			        PartsExProc.FileWrite_Figure2D(ref w, MstPartsEx_Parts.Figure);
			        w.WriteEndElement();
			        // HoleInfo holds the detailed hole shapes as PartsEx_Hole elements, separate
			        // from the plain coordinate list written in HoleList below.
			        w.WriteStartElement("HoleInfo");
			        foreach (Records.PartsEx_Hole cHole in MstPartsEx_Parts.HoleInfo) {
			            w.WriteStartElement("PartsEx_Hole");
			            w.WriteStartElement("Shape");
			            w.WriteValue((int)cHole.Shape);
			            w.WriteEndElement();
			            w.WriteStartElement("PosX");
			            w.WriteValue(cHole.Pos.X);
			            w.WriteEndElement();
			            w.WriteStartElement("PosY");
			            w.WriteValue(cHole.Pos.Y);
			            w.WriteEndElement();
			            w.WriteStartElement("Dia");
			            // The Diameter3 value is stored under the tag Dia.
			            w.WriteValue(cHole.Diameter3);
			            w.WriteEndElement();
			            w.WriteStartElement("Width");
			            w.WriteValue(cHole.Width);
			            w.WriteEndElement();
			            w.WriteStartElement("VectorX");
			            w.WriteValue(cHole.Vector.X);
			            w.WriteEndElement();
			            w.WriteStartElement("VectorY");
			            w.WriteValue(cHole.Vector.Y);
			            w.WriteEndElement();
			            w.WriteStartElement("CornerR");
			            w.WriteValue(cHole.CornerR);
			            w.WriteEndElement();
			            w.WriteEndElement();
			        }
			        w.WriteEndElement();
			        // Each hole position becomes a Hole element with X, Y and Z children, in the
			        // order of the Hole list.
			        w.WriteStartElement("HoleList");
			        for (int lint2 = 0; lint2 < MstPartsEx_Parts.Hole.Count; lint2++) {
			            w.WriteStartElement("Hole");
			            w.WriteStartElement("X");
			            w.WriteValue(MstPartsEx_Parts.Hole[lint2].X);
			            w.WriteEndElement();
			            w.WriteStartElement("Y");
			            w.WriteValue(MstPartsEx_Parts.Hole[lint2].Y);
			            w.WriteEndElement();
			            w.WriteStartElement("Z");
			            w.WriteValue(MstPartsEx_Parts.Hole[lint2].Z);
			            w.WriteEndElement();

			            w.WriteEndElement();
			        }
			        w.WriteEndElement();
			        w.WriteStartElement("Pat");
			        w.WriteValue((int)MstPartsEx_Parts.Pat);
			        w.WriteEndElement();
			        w.WriteStartElement("PLWidth");
			        w.WriteValue(MstPartsEx_Parts.PLWidth);
			        w.WriteEndElement();
			        w.WriteStartElement("PLHeight");
			        w.WriteValue(MstPartsEx_Parts.PLHeight);
			        w.WriteEndElement();
			        w.WriteStartElement("OriginBasis");
			        // PlateBasis is stored under the tag OriginBasis, so the tag name and the
			        // property name differ.
			        w.WriteValue((int)MstPartsEx_Parts.PlateBasis);
			        w.WriteEndElement();
			
			        w.WriteEndElement();
			    }
			    w.WriteEndElement();
			    w.WriteEndDocument();
			    w.Close();
			    // As in the first writer, the target is replaced only after the temporary file is
			    // complete and closed.
			    File.Copy(XmlFilePath, vstrFilePath, true);
			} catch {
				blnRtn = false;
			}
			return blnRtn;
		}

		/// <summary>
		/// Same name choice and folder handling as FileWrite_PartsEx_Parts, but for the material
		/// file, passing the partsExMaterials list.
		/// </summary>
		public bool FileWrite_PartsEx_Material2(string vstrPath, bool vblnComMst) {
			string strFilePath = "";
			if (vblnComMst == false) {
				strFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SKP-PartsEx_Material2.mst";
			} else {
				strFilePath = Geometry.zDLFile.AddFolderYen(vstrPath) + "SFP-PartsEx_Material2.mst";
				if (!System.IO.Directory.Exists(vstrPath)) System.IO.Directory.CreateDirectory(vstrPath);
			}
			return FileWrite_PartsEx_Material2(strFilePath, vblnComMst, partsExMaterials);
		}

		/// <summary>
		/// Writes each material record as a MstPartsEx_Material2 element with the same
		/// temporary-file-then-copy pattern, returning false on any exception.
		/// </summary>
		public static bool FileWrite_PartsEx_Material2(string vstrFilePath, bool vblnComMst, List<Records.PartsEx_Material2> vcolPartsEx_Material2) {
			bool blnRtn = true;
			string XmlFilePath = Geometry.zDLFile.AddFolderYen(SteelFrame.ProjectInfo.Sysp1.Temp) + "SKP-PartsEx_Material2Temp.Xml";
			try {
				XmlWriter w = XmlWriter.Create(XmlFilePath);

				w.WriteStartDocument();
				w.WriteStartElement("Root");

				w.WriteStartElement("Version");
				w.WriteValue("1.01");
				w.WriteEndElement();
				for (int lint = 0; lint < vcolPartsEx_Material2.Count; lint++) {
					w.WriteStartElement("MstPartsEx_Material2");
					Records.PartsEx_Material2 MstPartsEx_Material2 = vcolPartsEx_Material2[lint];
					w.WriteStartElement("ID");
					w.WriteValue(MstPartsEx_Material2.RecordId);
					w.WriteEndElement();
					w.WriteStartElement("ParentID");
					w.WriteValue(MstPartsEx_Material2.ParentID);
					w.WriteEndElement();
					w.WriteStartElement("MakeFlg");
					w.WriteValue((int)MstPartsEx_Material2.MakeFlg);
					w.WriteEndElement();
					w.WriteStartElement("Name");
					w.WriteValue(MstPartsEx_Material2.Name);
					w.WriteEndElement();
					w.WriteStartElement("NickName");
					w.WriteValue(MstPartsEx_Material2.NickName);
					w.WriteEndElement();
					w.WriteStartElement("DMemo");
					w.WriteValue(MstPartsEx_Material2.DMemo);
					w.WriteEndElement();
					w.WriteStartElement("GUID");
					w.WriteValue(MstPartsEx_Material2.GUID);
					w.WriteEndElement();
					w.WriteStartElement("PSID");
					w.WriteValue(MstPartsEx_Material2.PSID);
					w.WriteEndElement();
					w.WriteStartElement("Company");
					w.WriteValue(MstPartsEx_Material2.Company);
					w.WriteEndElement();
					w.WriteStartElement("Owner");
					w.WriteValue(MstPartsEx_Material2.Owner);
					w.WriteEndElement();
					// When vblnComMst is false only the material ID is written, so the material
					// fields themselves are not in this file.
					if (!vblnComMst) {
						w.WriteStartElement("BzMatID");
						w.WriteValue(MstPartsEx_Material2.BzMatID);
						w.WriteEndElement();
					}

					// Here the inline material comes from BaseMaterial and is wrapped in a BzMat
					// element, in the same field order as the material blocks of the other
					// writers.
					if (vblnComMst) {
						w.WriteStartElement("BzMat");
						w.WriteStartElement("Kind");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.Kind);
						w.WriteEndElement();
						w.WriteStartElement("Shape");
						w.WriteValue((int)MstPartsEx_Material2.BaseMaterial.Shape);
						w.WriteEndElement();
						w.WriteStartElement("WH");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.WH);
						w.WriteEndElement();
						w.WriteStartElement("FH");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.FH);
						w.WriteEndElement();
						w.WriteStartElement("WT");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.WT);
						w.WriteEndElement();
						w.WriteStartElement("FT");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.FT);
						w.WriteEndElement();
						w.WriteStartElement("Size");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.Size);
						w.WriteEndElement();
						w.WriteStartElement("StdF");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.StdF);
						w.WriteEndElement();
						w.WriteStartElement("StdW");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.StdW);
						w.WriteEndElement();
						w.WriteStartElement("R1");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.R1);
						w.WriteEndElement();
						w.WriteStartElement("R2");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.R2);
						w.WriteEndElement();
						w.WriteStartElement("R3");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.R3);
						w.WriteEndElement();
						w.WriteStartElement("UnitMass");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.UnitMass);
						w.WriteEndElement();
						w.WriteStartElement("UnitArea");
						w.WriteValue(MstPartsEx_Material2.BaseMaterial.UnitArea);
						w.WriteEndElement();
						w.WriteStartElement("Seam");
						w.WriteValue((int)MstPartsEx_Material2.BaseMaterial.Seam);
						w.WriteEndElement();
						w.WriteEndElement();
					}

					// Length, basis, set, straight direction and the four slant values are written
					// for every record, whichever way its material was stored.
					w.WriteStartElement("Length");
					w.WriteValue(MstPartsEx_Material2.Length);
					w.WriteEndElement();
					w.WriteStartElement("MatBasis");
					w.WriteValue((int)MstPartsEx_Material2.MatBasis);
					w.WriteEndElement();
					w.WriteStartElement("Set");
					w.WriteValue((int)MstPartsEx_Material2.Set);
					w.WriteEndElement();
					w.WriteStartElement("MatStraightDir");
					w.WriteValue((int)MstPartsEx_Material2.MatStraightDir);
					w.WriteEndElement();
					w.WriteStartElement("SlantStartF");
					w.WriteValue(MstPartsEx_Material2.SlantStartF);
					w.WriteEndElement();
					w.WriteStartElement("SlantStartW");
					w.WriteValue(MstPartsEx_Material2.SlantStartW);
					w.WriteEndElement();
					w.WriteStartElement("SlantEndF");
					w.WriteValue(MstPartsEx_Material2.SlantEndF);
					w.WriteEndElement();
					w.WriteStartElement("SlantEndW");
					w.WriteValue(MstPartsEx_Material2.SlantEndW);
					w.WriteEndElement();
					// Each hole on the material gets its face number and two positions: a 2D Pos
					// with X and Y, and a 3D Pos_ShapeYen with X, Y and Z. Its direction follows
					// the same pattern with Vector and Vector_ShapeYen.
					w.WriteStartElement("HoleInfo");
					for (int lint2 = 0; lint2 < MstPartsEx_Material2.HoleInfo.Count; lint2++) {
						Records.PartsEx_HoleMat ch = MstPartsEx_Material2.HoleInfo[lint2];
						w.WriteStartElement("PartsEx_HoleMat");
						w.WriteStartElement("FaceNo");
						w.WriteValue((int)ch.FaceNo);
						w.WriteEndElement();
						w.WriteStartElement("PosX");
						w.WriteValue(ch.Pos.X);
						w.WriteEndElement();
						w.WriteStartElement("PosY");
						w.WriteValue(ch.Pos.Y);
						w.WriteEndElement();
						w.WriteStartElement("Pos_ShapeYenX");
						w.WriteValue(ch.Pos_ShapeYen.X);
						w.WriteEndElement();
						w.WriteStartElement("Pos_ShapeYenY");
						w.WriteValue(ch.Pos_ShapeYen.Y);
						w.WriteEndElement();
						w.WriteStartElement("Pos_ShapeYenZ");
						w.WriteValue(ch.Pos_ShapeYen.Z);
						w.WriteEndElement();
						w.WriteStartElement("Shape");
						w.WriteValue((int)ch.Shape);
						w.WriteEndElement();
						w.WriteStartElement("Dia");
						// Diameter4 is stored under the tag Dia, the same tag the parts writer
						// uses for Diameter3.
						w.WriteValue(ch.Diameter4);
						w.WriteEndElement();
						w.WriteStartElement("Width");
						w.WriteValue(ch.Width);
						w.WriteEndElement();
						w.WriteStartElement("VectorX");
						w.WriteValue(ch.Vector.X);
						w.WriteEndElement();
						w.WriteStartElement("VectorY");
						w.WriteValue(ch.Vector.Y);
						w.WriteEndElement();
						w.WriteStartElement("Vector_ShapeYenX");
						w.WriteValue(ch.Vector_ShapeYen.X);
						w.WriteEndElement();
						w.WriteStartElement("Vector_ShapeYenY");
						w.WriteValue(ch.Vector_ShapeYen.Y);
						w.WriteEndElement();
						w.WriteStartElement("Vector_ShapeYenZ");
						w.WriteValue(ch.Vector_ShapeYen.Z);
						w.WriteEndElement();
						w.WriteStartElement("CornerR");
						w.WriteValue(ch.CornerR);
						w.WriteEndElement();
						w.WriteEndElement();
					}
					w.WriteEndElement();
					w.WriteEndElement();
				}
				w.WriteEndElement();

				w.WriteEndDocument();
				w.Close();

				// The target is replaced only after the temporary file is complete and closed.
				File.Copy(XmlFilePath, vstrFilePath, true);
			} catch {
				// As in the other writers, any exception turns into a false return and nothing
				// more.
				blnRtn = false;
			}
			return blnRtn;
		}
	}
}
