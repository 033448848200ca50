/*
 * Loads the main material master XML from a folder and passes the result to WriteSharedMemory.
 * Each FPMst element becomes two records: a fixed-field record and a text record holding its
 * strings. Each FPMst is read through its own subtree reader, and its child elements are matched
 * by name, so they may come in any order. Section sizes and weights are copied from materialData
 * once BzMatID is read, not taken from the file. Text lengths are stored as UTF-8 byte counts.
 * Bolt entries go into a dictionary keyed by record ID, and their count is kept on the record.
 */
using System;
using System.Collections.Generic;
using System.Text;
using SteelFrame;
using System.IO;
using System.Xml;

namespace LN
{
    public partial class MasterDataStore2
    {
        /// <summary>
        /// 母材マスタファイル読込
        /// </summary>
        public void FileRead_Main_MMF(string vstrPath)
        {
            // The file name is appended straight to vstrPath, so the path must already end with a
            // folder separator. When the file is missing, the method returns without calling
            // WriteSharedMemory and without touching MaxMainId.
            if (System.IO.File.Exists(vstrPath + "SKP-FP_Main.mst"))
            {
                // lstMain and lstMainText are added to together, one entry each per FPMst, so
                // index i in one list belongs with index i in the other.
                List<mtypMMF_Main> lstMain = new List<mtypMMF_Main>();
                List<mtypMMF_Main_Text> lstMainText = new List<mtypMMF_Main_Text>();
                // Bolt lists are not stored on the record itself but here, keyed by the record's
                // ID.
                Dictionary<int, List<Records.BoltInfo>> dicBoltInfo = new Dictionary<int, List<Records.BoltInfo>>();
                // Counts the FPMst elements read so far; the count becomes each record's 1-based
                // OrderNo.
                int iCt = 0;

                System.Xml.XmlReader xr = System.Xml.XmlReader.Create(vstrPath + "SKP-FP_Main.mst");

                // ReadStartElement throws an XmlException unless the first content element is
                // Root, so a file with any other root stops the load before any record is built.
                xr.ReadStartElement("Root");
                if (xr.IsStartElement("Version"))
                {
                    // The Version text is read only to move past it; its value is not checked.
                    xr.ReadElementContentAsString();
                }
                // Nodes other than FPMst are stepped over one Read at a time rather than skipped
                // whole. The loop therefore walks into their children and would also reach an
                // FPMst nested below them.
                while (!xr.EOF)
                {
                    if (xr.IsStartElement("FPMst"))
                    {
                        mtypMMF_Main dat = new mtypMMF_Main();
                        mtypMMF_Main_Text datTxt = new mtypMMF_Main_Text();

                        // The first Read puts the subtree reader on the FPMst start tag and the
                        // second on its first child. The loop below then sees only this record's
                        // children and ends once the FPMst end tag has been passed.
                        XmlReader xrSub = xr.ReadSubtree();
                        xrSub.Read(); xrSub.Read();

                        while (!xrSub.EOF)
                        {
                            // Each pass matches one child by name. Fields may come in any order,
                            // and an element given twice leaves only its last value.
                            if (xrSub.IsStartElement("ID"))
                            {
                                dat.ID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("ParentID"))
                            {
                                dat.ParentID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("MakeFlg"))
                            {
                                // The integer is cut to a byte in C#'s default unchecked context,
                                // so 300 in the file becomes 44.
                                dat.MakeFlg = (byte)xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("Name"))
                            {
                                datTxt.Name = xrSub.ReadElementContentAsString();
                                // NameLen holds the UTF-8 byte count, not the character count.
                                // Three kanji give 9, while a five-character ASCII name gives 5.
                                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(datTxt.Name);
                                dat.NameLen = bytes.Length;
                            }
                            else if (xrSub.IsStartElement("NickName"))
                            {
                                datTxt.NickName = xrSub.ReadElementContentAsString();
                                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(datTxt.NickName);
                                dat.NickNameLen = bytes.Length;
                            }
                            else if (xrSub.IsStartElement("DMemo"))
                            {
                                datTxt.DMemo = xrSub.ReadElementContentAsString();
                                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(datTxt.DMemo);
                                dat.DMemoLen = bytes.Length;
                            }
                            else if (xrSub.IsStartElement("BzMatID"))
                            {
                                dat.BzMatID = xrSub.ReadElementContentAsInt();

                                //素材情報取得
                                BarModel.BarTypes.Material mat;
                                // Only the ID comes from the file. Web and flange sizes,
                                // standards, radii, unit mass, unit area and seam are all copied
                                // from the materialData entry for that ID.
                                materialData.Get(dat.BzMatID, out mat);

                                dat.WebHeight = mat.WH;
                                dat.FlangeHeight = mat.FH;
                                dat.WebThickness = mat.WT;
                                dat.FlangeThickness = mat.FT;


                                datTxt.Size = mat.Size;

                                // SizeLen uses the same UTF-8 byte rule as NameLen, but it
                                // measures the size text taken from the material entry.
                                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(datTxt.Size);
                                dat.SizeLen = bytes.Length;

                                dat.StdF = mat.StdF;
                                dat.StdW = mat.StdW;
                                dat.R1 = mat.R1;
                                dat.R2 = mat.R2;
                                dat.R3 = mat.R3;
                                dat.UnitMass = mat.UnitMass;
                                dat.UnitArea = mat.UnitArea;
                                dat.Seam = mat.Seam;

                            }
                            else if (xrSub.IsStartElement("MatCenter"))
                            {
                                dat.Center = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("MatBzSpan"))
                            {
                                dat.BzSpan = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("MatFillerID"))
                            {
                                dat.FillerID = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("MatPair"))
                            {
                                dat.Pair = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("MaxLength"))
                            {
                                dat.MaxLength = xrSub.ReadElementContentAsDouble();
                            }
                            else if (xrSub.IsStartElement("PLPosition"))
                            {
                                dat.PLPosition = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("IDpt_Joint"))
                            {
                                dat.IDpt_Joint = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("IDpt_Reinforce"))
                            {
                                dat.IDpt_Reinforce = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("BoltInfo"))
                            {
                                XmlReader xrS = xr.ReadSubtree();
                                xrS.Read(); xrS.Read();

                                List<Records.BoltInfo> lstBlt = new List<Records.BoltInfo>();
                                // ReadBoltInfoList appends one BoltInfo per Data child and reads
                                // through the rest of the BoltInfo element.
                                ReadBoltInfoList(ref xrS, ref lstBlt);

                                // The key is whatever ID has been read so far, so ID must come
                                // before BoltInfo inside FPMst. A second record with the same ID
                                // and a BoltInfo element makes Dictionary.Add throw an
                                // ArgumentException.
                                dicBoltInfo.Add(dat.ID, lstBlt);

                                // Records how many entries this record owns in dicBoltInfo. The
                                // count stays at its default when the record has no BoltInfo
                                // element.
                                dat.BoltInfoCt = lstBlt.Count;
                                // An empty <BoltInfo /> is not moved past by its subtree.
                                if (xrSub.IsEmptyElement) xrSub.Skip();
                            }
                            else if (xrSub.IsStartElement("IDpi_Support"))
                            {
                                dat.IDpi_Support = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("IDpi_Connect"))
                            {
                                dat.IDpi_Connect = xrSub.ReadElementContentAsInt();
                            }
                            else if (xrSub.IsStartElement("IDpi_Edge"))
                            {
                                dat.IDpi_Edge = xrSub.ReadElementContentAsInt();
                            }
                            else
                            {
                                // Unknown elements and the closing FPMst tag land here, and Skip
                                // moves past each one whole.
                                xrSub.Skip();
                            }
                        }

                        // MaxMainId is only ever raised here, so it keeps the largest ID it has
                        // been given.
                        if (dat.ID > MaxMainId)
                        {
                            MaxMainId = dat.ID;
                        }
                        iCt += 1;
                        // OrderNo follows file order from 1: the third FPMst gets 3, whatever its
                        // ID.
                        dat.OrderNo = iCt;
                        lstMain.Add(dat);
                        lstMainText.Add(datTxt);
                    }
                    else
                    {
                        // Steps the outer reader over nodes between records, including the FPMst
                        // end tag that a finished subtree leaves behind.
                        xr.Read();
                    }
                }
                xr.Close();

                //格納
                WriteSharedMemory(lstMain, lstMainText, dicBoltInfo);
            }

        }
        /// <summary>
        /// ボルト情報
        /// </summary>
        private void ReadBoltInfoList(ref XmlReader xr, ref List<MasterDataStore2.Records.BoltInfo> lst)
        {
            // Each Data child gets its own subtree reader, whose two Reads land on its first
            // child. Every other node, including the end tag, is skipped whole.
            while (!xr.EOF)
            {
                if (xr.IsStartElement("Data"))
                {
                    XmlReader xrSub = xr.ReadSubtree();
                    xrSub.Read(); xrSub.Read();

                    MasterDataStore2.Records.BoltInfo dat = new Records.BoltInfo();

                    // ReadBoltInfo fills dat in place through ref, so the value added next already
                    // holds every field that was found.
                    ReadBoltInfo(ref xrSub, ref dat);

                    lst.Add(dat);
                }
                else
                {
                    xr.Skip();
                }
            }
            xr.Read();
        }

        private void ReadBoltInfo(ref XmlReader xr, ref MasterDataStore2.Records.BoltInfo dat)
        {
            // Fields missing from a Data element keep their default values, and unknown elements
            // are skipped.
            while (!xr.EOF)
            {
                if (xr.IsStartElement("Info"))
                {
                    // The integer is cast straight to BltInfo with no range check, so a number
                    // outside the enum's members is kept as it is.
                    dat.Info = (MasterDataStore2.Enums.BltInfo)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("FitPos"))
                {
                    dat.FitPos = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("Kind"))
                {
                    dat.Kind = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("Dia"))
                {
                    dat.Dia = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("NumberY"))
                {
                    dat.NumberY = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("NumberXL"))
                {
                    dat.NumberXL = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("NumberXR"))
                {
                    dat.NumberXR = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("Span"))
                {
                    dat.Span = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("DistY"))
                {
                    dat.DistY = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("DistX"))
                {
                    dat.DistX = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("DistX2"))
                {
                    dat.DistX2 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("EdgeY"))
                {
                    dat.EdgeY = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("EdgeX"))
                {
                    dat.EdgeX = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("Edge"))
                {
                    dat.Edge = xr.ReadElementContentAsDouble();
                }
                else
                {
                    xr.Skip();
                }
            }
            xr.Read();
        }

        void ReadMaterial(ref XmlReader xr, ref BarModel.BarTypes.Material dat)
        {

            // Uses the same name-matching loop as ReadBoltInfo, but updates dat in place. Fields
            // missing from the XML keep whatever values dat already held.
            while (!xr.EOF)
            {
                if (xr.IsStartElement("Kind"))
                {
                    dat.Kind = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("Shape"))
                {
                    // The value is cut to 16 bits before the Shape cast, so 65537 becomes 1 in the
                    // default unchecked context.
                    dat.Shape = (BarModel.BarEnums.Shape)(short)xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("WH"))
                {
                    dat.WH = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("FH"))
                {
                    dat.FH = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("WT"))
                {
                    dat.WT = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("FT"))
                {
                    dat.FT = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("Size"))
                {
                    dat.Size = xr.ReadElementContentAsString();
                }
                else if (xr.IsStartElement("StdF"))
                {
                    dat.StdF = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("StdW"))
                {
                    dat.StdW = xr.ReadElementContentAsInt();
                }
                else if (xr.IsStartElement("R1"))
                {
                    dat.R1 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("R2"))
                {
                    dat.R2 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("R3"))
                {
                    dat.R3 = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("UnitMass"))
                {
                    dat.UnitMass = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("UnitArea"))
                {
                    dat.UnitArea = xr.ReadElementContentAsDouble();
                }
                else if (xr.IsStartElement("Seam"))
                {
                    // Seam is cut to a byte the same way, so 257 becomes 1.
                    dat.Seam = (byte)xr.ReadElementContentAsInt();
                }
                else
                {
                    xr.Skip();
                }
            }
            xr.Read();


        }

    }
}
