/*
 * Loads several zLNPara parameter groups from XML files, one file per group, and writes the column
 * group's values out as XML elements. Each public xRead_* overload asks pmtd_Get_FilePath for a
 * file named "LNP-" plus the group name, optionally followed by a user drawing name, plus ".Xml".
 * It hands the resolved path to a private reader that walks the element nodes and passes each
 * element's local name to a per-group switch. The switch stores the value in the matching field
 * and reports whether it knew the name, and the known names are collected into a set that the
 * overloads taking more than a path return. The single-argument overloads first replace a shared
 * static field with a new instance, while the others fill an object passed by ref; a read failure
 * shows a message box and keeps whatever was stored before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#region インポート
using System.Xml;
using System.Windows.Forms;
using zR4Language;
#endregion インポート

namespace LN
{
    #region zLNPara クラス
    /// <summary>
    /// プロジェクト‐パックの不変情報クラス
    /// </summary>
    public partial class zLNPara
    {
        #region ビルドスタッド・ビーム
        #region xRead_BuildStudBeam
        /// <summary>
        /// ビームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_BuildStudBeam( string vstrPath )
        {
            // Replaces the shared BuildStudBeam field with a new instance before reading. Any item
            // missing from the file, or the whole group when no file is found, therefore keeps the
            // values of a freshly constructed object rather than those of an earlier read.
            BuildStudBeam = new ParameterTypes.BuildStudBeam() ;
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // The file is read only when pmtd_Get_FilePath returns true and supplies the full
            // path. This overload does not keep the returned set of names.
            if( pmtd_Get_FilePath( vstrPath, "LNP-BuildStudBeam.Xml", out strFilePath ) ) {
                ReadBuildStudBeamFile( strFilePath, ref BuildStudBeam ) ;
            }
        }

        /// <summary>
        /// ビールドスタッド天井の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_BuildStudBeam( string vstrPath, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            // Starts empty, so when no file is found the caller gets an empty set and
            // robjBuildStudBeam is left exactly as it was passed in.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-BuildStudBeam.Xml", out strFilePath ) ) {
                hsReadItem = ReadBuildStudBeamFile( strFilePath, ref robjBuildStudBeam ) ;
            }

            // The set names only the elements whose values were stored, which lets the caller tell
            // file-supplied items from untouched ones.
            return hsReadItem ;
        }

        /// <summary>
        /// ビールドスタッド天井の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_BuildStudBeam( string vstrPath, string  vstrUserFileName, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // The user drawing name is placed between the base name and the extension, so a name
            // of "A" looks for "LNP-BuildStudBeamA.Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-BuildStudBeam" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                hsReadItem = ReadBuildStudBeamFile( strFilePath, ref robjBuildStudBeam ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// ビールドスタッド天井の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_BuildStudBeam( string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItem, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-BuildStudBeam" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                // Only elements named in vhsReadItem are applied, and the result is the subset of
                // those names actually found. For example, a filter of seStBmSpan and seStBmJSpan
                // against a file holding all four items stores and returns just those two.
                hsReadItem = ReadBuildStudBeamFileFiltered( strFilePath, vhsReadItem, ref robjBuildStudBeam ) ;
            }

            return hsReadItem ;
        }
        #endregion xRead_BuildStudBeam

        #region ビールドスタッド天井
        /// <summary>
        /// Streams the file once and hands every element to ReadBuildStudBeamElement. Unlike the
        /// other group readers, it tracks whether a value read has already advanced the reader.
        /// </summary>
        private static HashSet<string> ReadBuildStudBeamFile( string vstrFilePath, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            // Collects the names stored; on failure, the names gathered so far are what is
            // returned.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    // With no resolver, the reader does not fetch external DTDs or entities that
                    // the file refers to.
                    reader.XmlResolver = null ;
                    // ReadElementContentAsDouble leaves the reader on the node after the element's
                    // end tag, and that node has not been inspected yet. This flag tells the loop
                    // to examine it before calling Read again.
                    bool blnConsumed = false ;
                    // While the flag is set, Read is skipped. An element that directly follows a
                    // value element, such as seStBmSpanMin right after seStBmSpan with no
                    // whitespace between them, is therefore still dispatched. At end of input the
                    // node is not an Element, so the flag clears and the next Read ends the loop.
                    while( blnConsumed || reader.Read() ) {
                        // Cleared on every pass, so a node that was not just consumed makes the
                        // next pass call Read and move on.
                        blnConsumed = false ;
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;
                            result = ReadBuildStudBeamElement( strName, reader, ref robjBuildStudBeam ) ;

                            // Only a recognised name was read through ReadElementContentAsDouble
                            // and so moved the reader. An unknown name leaves the reader on its
                            // start tag, and the next pass advances normally. A name repeated in
                            // the file is stored each time, so the last occurrence wins, while the
                            // set holds it once.
                            if( result ){ hsReadItem.Add( strName ) ; blnConsumed = true ; }
                        }
                    }
                }
                // Reached only when the whole file was walked without an exception.
                return hsReadItem ;
            }
            catch{
                // Any exception from opening the file, parsing or number conversion ends up here.
                // The message is the file path followed by the localised read-error text, shown
                // under the error caption with OK and a stop icon.
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                // Returns the names stored before the failure. Those fields keep their new values
                // and later items keep their previous ones.
                return hsReadItem ;
            }
        }

        /// <summary>
        /// Same walk as ReadBuildStudBeamFile, except that elements outside vhsReadItem are passed
        /// over without being read.
        /// </summary>
        private static HashSet<string> ReadBuildStudBeamFileFiltered( string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    bool blnConsumed = false ;
                    while( blnConsumed || reader.Read() ) {
                        blnConsumed = false ;
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            // A skipped element is not consumed, so the next pass calls Read and
                            // moves into its content. Its text nodes are then ignored because they
                            // are not elements.
                            if( vhsReadItem.Contains( strName ) ) {
                                result = ReadBuildStudBeamElement( strName, reader, ref robjBuildStudBeam ) ;

                                // Only a filtered and recognised element sets the flag, for the
                                // same positioning reason as in the unfiltered reader.
                                if( result ) { hsReadItem.Add( strName ) ; blnConsumed = true ; }
                            }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }

        /// <summary>
        /// Maps the four build-stud beam element names to their double fields. Content that is not
        /// a valid xs:double makes ReadElementContentAsDouble throw, and the calling reader catches
        /// it.
        /// </summary>
        private static bool ReadBuildStudBeamElement( string vstrName, XmlTextReader vreader, ref ParameterTypes.BuildStudBeam robjBuildStudBeam )
        {
            bool rtn = true ;

            switch( vstrName ) {
                case "seStBmSpan"    : robjBuildStudBeam.seStBmSpan    = vreader.ReadElementContentAsDouble(); break ;
                case "seStBmSpanMin" : robjBuildStudBeam.seStBmSpanMin = vreader.ReadElementContentAsDouble(); break ;
                case "seStBmESpan"   : robjBuildStudBeam.seStBmESpan   = vreader.ReadElementContentAsDouble(); break ;
                case "seStBmJSpan"   : robjBuildStudBeam.seStBmJSpan   = vreader.ReadElementContentAsDouble(); break ;
                // Unknown names return false. This keeps them out of the result set and tells the
                // caller that the reader was not advanced.
                default              : rtn = false                                                           ; break ;
            }

            return rtn ;
        }
        #endregion ビールドスタッド天井
        #endregion ビルドスタッド・ビーム

        #region ビーム
        #region xRead_Beam
        /// <summary>
        /// ビームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_Beam( string vstrPath )
        {
            // Starts from a new instance, so the fallback copies below, and any items not in the
            // file, begin from freshly constructed values.
            Beam = new ParameterTypes.Beam() ;

            string strFilePath = "" ;
            // Stays empty when no file is found, and in that case both default steps copy every
            // base value into its derived item.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-Beam.Xml", out strFilePath ) ) {
                // Passing Beam by ref lets the reader assign straight into the shared static
                // field.
                hsReadItem = ReadBeamFile( strFilePath, ref  Beam ) ;
            }

            // The defaults must run after the read, because they check which names the file
            // supplied and copy from base fields the file may just have set.
            ApplyBeamNameDefaults( hsReadItem, ref Beam ) ;
            ApplyBeamSpanDefaults( hsReadItem, ref Beam ) ;
        }

        /// <summary>
        /// ビームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_Beam( string vstrPath, ref ParameterTypes.Beam robjBeam )
        {
            // Stays empty when no file is found, so both default steps still run and copy base
            // values over the derived ones in robjBeam.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-Beam.Xml", out strFilePath ) ) {
                hsReadItem = ReadBeamFile( strFilePath, ref robjBeam ) ;
            }

            // Runs before the return, yet the returned set still lists only names read from the
            // file. Items filled in by ApplyBeamNameDefaults or ApplyBeamSpanDefaults are not
            // added to it.
            ApplyBeamNameDefaults( hsReadItem, ref robjBeam ) ;
            ApplyBeamSpanDefaults( hsReadItem, ref robjBeam ) ;

            return hsReadItem ;
        }

        /// <summary>
        /// ビームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_Beam( string vstrPath, string vstrUserFileName, ref ParameterTypes.Beam robjBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // Looks for "LNP-Beam" plus the user drawing name plus ".Xml"; a user name of "B"
            // gives "LNP-BeamB.Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-Beam" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                hsReadItem = ReadBeamFile( strFilePath, ref robjBeam ) ;
            }

            ApplyBeamNameDefaults( hsReadItem, ref robjBeam ) ;
            ApplyBeamSpanDefaults( hsReadItem, ref robjBeam ) ;

            return hsReadItem ;
        }

        /// <summary>
        /// ビームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_Beam( string vstrPath, string vstrUserFileName,
                                                  HashSet<string> vhsReadItme, ref ParameterTypes.Beam robjBeam )
        {
            // Receives only filter names that were found, and that affects the defaults below.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-Beam" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                // The defaults below treat every derived item outside the filter as missing. For
                // example, with a filter holding just Span1, the file's Span1 is stored, and then
                // Span1Bm, Span2Bm, Span3Bm, KPScaleBm and BmNameWeld are all overwritten from
                // their base fields.
                hsReadItem = ReadBeamFileFiltered( strFilePath, vhsReadItme, ref robjBeam ) ;
            }

            // Same order as the other overloads: read first, then fill derived items from base
            // items.
            ApplyBeamNameDefaults( hsReadItem, ref robjBeam ) ;
            ApplyBeamSpanDefaults( hsReadItem, ref robjBeam ) ;

            return hsReadItem ;
        }
        #endregion xRead_Beam

        #region 指定項目リードフィルター
        /// <summary>
        /// xRead_Beam(... ビーム・フォーマット
        /// </summary>
        private static void ApplyBeamNameDefaults( HashSet<string> vhsKHashSet, ref ParameterTypes.Beam robjBeam )
        {
            // When the file gave no BmNameWeld, the weld name falls back to BmName, whether BmName
            // came from the file or was already in the object.
            if( !vhsKHashSet.Contains( "BmNameWeld" ) ) { robjBeam.BmNameWeld = robjBeam.BmName ; }
        }

        /// <summary>
        /// xRead_Beam(... 古いフォーマット      
        /// </summary>
        private static void ApplyBeamSpanDefaults( HashSet<string> vhsKHashSet, ref ParameterTypes.Beam robjBeam )
        {
            // Each derived item copies its base item when its name is absent from the set. For
            // example, a file with Span1 = 300 and no Span1Bm ends with Span1Bm = 300, while a
            // file that has its own Span1Bm keeps that value.
            if( !vhsKHashSet.Contains( "KPScaleBm" ) ) { robjBeam.KPScaleBm = robjBeam.KPScale ; }
            if( !vhsKHashSet.Contains( "Span1Bm"   ) ) { robjBeam.Span1Bm   = robjBeam.Span1   ; }
            if( !vhsKHashSet.Contains( "Span2Bm"   ) ) { robjBeam.Span2Bm   = robjBeam.Span2   ; }
            if( !vhsKHashSet.Contains( "Span3Bm"   ) ) { robjBeam.Span3Bm   = robjBeam.Span3   ; }
        }
        #endregion 指定項目リードフィルター

        #region ビーム
        /// <summary>
        /// Walks the whole file with one Read per pass, dispatching each element to xfReadXml_Beam.
        /// The set records every name the switch accepted.
        /// </summary>
        private static HashSet<string> ReadBeamFile( string vstrFilePath, ref ParameterTypes.Beam robjBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            result = xfReadXml_Beam( strName, reader, ref robjBeam ) ;

                            // Names the switch rejected are not recorded, so the default steps
                            // will fill their derived items if those are among them.
                            if( result ) { hsReadItem.Add( strName ) ; }
                        }
                    }
                }
                // Reached only when the file was walked to the end without an exception.
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                // The calling overload still applies the defaults with the names read so far.
                // Derived items read before the error are kept, and the rest are copied from base
                // items.
                return hsReadItem ;
            }
        }

        /// <summary>
        /// Filtered variant in which only names in vhsReadItme reach xfReadXml_Beam.
        /// </summary>
        private static HashSet<string> ReadBeamFileFiltered( string vstrFilePath, HashSet<string> vhsReadItme, ref ParameterTypes.Beam robjBeam )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            // A filter name that the switch does not know is neither stored nor
                            // recorded.
                            if( vhsReadItme.Contains( strName ) ) {
                                result = xfReadXml_Beam( strName, reader, ref robjBeam ) ;

                                if( result ) { hsReadItem.Add( strName ) ; }
                            }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool xfReadXml_Beam(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Beam robjBeam)
        {
            // Each case reads the element content as the field's type. Strings and doubles come
            // straight from the reader, BzWeightDec is read as an int, and enumerations go through
            // ReadEnumElement with the matching enum type. A conversion failure throws to the
            // caller's catch, and earlier fields stay stored.
            bool blnRead = true;

            // The switch compares names case-sensitively, so an element spelled with different
            // capitals is treated as unknown.
            switch (vstrName)
            {
                case "Folder"             : robjBeam.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"              : robjBeam.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"             : robjBeam.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "TMNCode"            : robjBeam.TMNCode = vobjReader.ReadElementContentAsString(); break;
                case "Layout"             : robjBeam.Layout = ReadEnumElement<Enums.Beam.Layout>(vobjReader); break;
                case "MScale"             : robjBeam.MScale = vobjReader.ReadElementContentAsDouble(); break;
                case "KPScale"            : robjBeam.KPScale = vobjReader.ReadElementContentAsDouble(); break;
                case "KPAreaX"            : robjBeam.KPAreaX = vobjReader.ReadElementContentAsDouble(); break;
                case "KPAreaY"            : robjBeam.KPAreaY = vobjReader.ReadElementContentAsDouble(); break;
                case "Span1"              : robjBeam.Span1 = vobjReader.ReadElementContentAsDouble(); break;
                case "Span2"              : robjBeam.Span2 = vobjReader.ReadElementContentAsDouble(); break;
                case "Span3"              : robjBeam.Span3 = vobjReader.ReadElementContentAsDouble(); break;
                // KPScaleBm and Span1Bm to Span3Bm are optional. When they are absent,
                // ApplyBeamSpanDefaults copies KPScale and Span1 to Span3 into them after the
                // read.
                case "KPScaleBm"          : robjBeam.KPScaleBm = vobjReader.ReadElementContentAsDouble(); break;
                case "Span1Bm"            : robjBeam.Span1Bm = vobjReader.ReadElementContentAsDouble(); break;
                case "Span2Bm"            : robjBeam.Span2Bm = vobjReader.ReadElementContentAsDouble(); break;
                case "Span3Bm"            : robjBeam.Span3Bm = vobjReader.ReadElementContentAsDouble(); break;
                case "SpanAuto"           : robjBeam.SpanAuto = ReadEnumElement<Enums.Beam.SpanAuto>(vobjReader); break;
                case "NList"              : robjBeam.NList = ReadEnumElement<Enums.Beam.NList>(vobjReader); break;
                case "AreaList"           : robjBeam.AreaList = ReadEnumElement<Enums.Beam.AreaList>(vobjReader); break;
                case "BuildList"          : robjBeam.BuildList = ReadEnumElement<Enums.Beam.BuildList>(vobjReader); break;
                case "PaintList"          : robjBeam.PaintList = ReadEnumElement<Enums.Beam.PaintList>(vobjReader); break;
                case "NodeList"           : robjBeam.NodeList = ReadEnumElement<Enums.Beam.NodeList>(vobjReader); break;
                case "ShipList"           : robjBeam.ShipList = ReadEnumElement<Enums.Beam.ShipList>(vobjReader); break;
                case "BzList"             : robjBeam.BzList = ReadEnumElement<Enums.Beam.BzList>(vobjReader); break;
                case "BzWeight"           : robjBeam.BzWeight = ReadEnumElement<Enums.Beam.BzWeight>(vobjReader); break;
                // Read as an int, so content such as "2.5" throws.
                case "BzWeightDec"        : robjBeam.BzWeightDec = vobjReader.ReadElementContentAsInt(); break;
                case "Joint"              : robjBeam.Joint = ReadEnumElement<Enums.Beam.Joint>(vobjReader); break;
                case "Joint2PLDim"        : robjBeam.Joint2PLDim = ReadEnumElement<Enums.Beam.Joint2PLDim>(vobjReader); break;
                case "JointPLStyle"       : robjBeam.JointPLStyle = ReadEnumElement<Enums.Beam.JointPLStyle>(vobjReader); break;
                case "JointBoltStyle"     : robjBeam.JointBoltStyle = ReadEnumElement<Enums.Beam.JointBoltStyle>(vobjReader); break;
                case "JointBracket"       : robjBeam.JointBracket = ReadEnumElement<Enums.Beam.JointBracket>(vobjReader); break;
                case "JointWeld"          : robjBeam.JointWeld = ReadEnumElement<Enums.Beam.JointWeld>(vobjReader); break;
                case "ScallopStyle"       : robjBeam.ScallopStyle = ReadEnumElement<Enums.Beam.ScallopStyle>(vobjReader); break;
                case "BmStyle"            : robjBeam.BmStyle = ReadEnumElement<Enums.Beam.BmStyle>(vobjReader); break;
                case "VBmHAng"            : robjBeam.VBmHAng = vobjReader.ReadElementContentAsDouble(); break;
                case "BmAngStyle"         : robjBeam.BmAngStyle = ReadEnumElement<Enums.Beam.BmAngStyle>(vobjReader); break;
                case "GaStyle"            : robjBeam.GaStyle = ReadEnumElement<Enums.Beam.GaStyle>(vobjReader); break;
                case "SGPropo"            : robjBeam.SGPropo = ReadEnumElement<Enums.Beam.SGPropo>(vobjReader); break;
                case "SGDim"              : robjBeam.SGDim = ReadEnumElement<Enums.Beam.SGDim>(vobjReader); break;
                case "BrkSize"            : robjBeam.BrkSize = ReadEnumElement<Enums.Beam.BrkSize>(vobjReader); break;
                case "BltSpanDim"         : robjBeam.BltSpanDim = ReadEnumElement<Enums.Beam.BltSpanDim>(vobjReader); break;
                case "BmBasis"            : robjBeam.BmBasis = ReadEnumElement<Enums.Beam.BmBasis>(vobjReader); break;
                case "BmMark"             : robjBeam.BmMark = ReadEnumElement<Enums.Beam.BmMark>(vobjReader); break;
                case "BmDraw"             : robjBeam.BmDraw = ReadEnumElement<Enums.Beam.BmDraw>(vobjReader); break;
                case "BmName"             : robjBeam.BmName = vobjReader.ReadElementContentAsString(); break;
                // When absent, ApplyBeamNameDefaults sets BmNameWeld from BmName.
                case "BmNameWeld"         : robjBeam.BmNameWeld = vobjReader.ReadElementContentAsString(); break;
                case "BmDimUpDn"          : robjBeam.BmDimUpDn = ReadEnumElement<Enums.Beam.BmDimUpDn>(vobjReader); break;
                case "BmDimPos"           : robjBeam.BmDimPos = ReadEnumElement<Enums.Beam.BmDimPos>(vobjReader); break;
                case "BmDim"              : robjBeam.BmDim = ReadEnumElement<Enums.Beam.BmDim>(vobjReader); break;
                case "BmDimBs"            : robjBeam.BmDimBs = ReadEnumElement<Enums.Beam.BmDimBs>(vobjReader); break;
                case "PoZDim"             : robjBeam.PoZDim = ReadEnumElement<Enums.Beam.PoZDim>(vobjReader); break;
                case "PoDim"              : robjBeam.PoDim = ReadEnumElement<Enums.Beam.PoDim>(vobjReader); break;
                case "BmStaPos"           : robjBeam.BmStaPos = ReadEnumElement<Enums.Beam.BmStaPos>(vobjReader); break;
                case "StName"             : robjBeam.StName = vobjReader.ReadElementContentAsString(); break;
                case "StDim"              : robjBeam.StDim = ReadEnumElement<Enums.Beam.StDim>(vobjReader); break;
                case "SRGstPos"           : robjBeam.SRGstPos = ReadEnumElement<Enums.Beam.SRGstPos>(vobjReader); break;
                case "FLGMarkAng"         : robjBeam.FLGMarkAng = ReadEnumElement<Enums.Beam.FLGMarkAng>(vobjReader); break;
                case "FLGPattern"         : robjBeam.FLGPattern = ReadEnumElement<Enums.Beam.FLGPattern>(vobjReader); break;
                case "FLGStfMark"         : robjBeam.FLGStfMark = ReadEnumElement<Enums.Beam.FLGStfMark>(vobjReader); break;
                case "SecMark"            : robjBeam.SecMark = ReadEnumElement<Enums.Beam.SecMark>(vobjReader); break;
                case "SecMarkOP"          : robjBeam.SecMarkOP = vobjReader.ReadElementContentAsDouble(); break;
                case "SecMarkAng"         : robjBeam.SecMarkAng = ReadEnumElement<Enums.Beam.SecMarkAng>(vobjReader); break;
                case "SecMarkOdr"         : robjBeam.SecMarkOdr = ReadEnumElement<Enums.Beam.SecMarkOdr>(vobjReader); break;
                case "SecMarkAsp"         : robjBeam.SecMarkAsp = ReadEnumElement<Enums.Beam.SecMarkAsp>(vobjReader); break;
                case "BmPropo"            : robjBeam.BmPropo = ReadEnumElement<Enums.Beam.BmPropo>(vobjReader); break;
                case "BmWEBPropo"         : robjBeam.BmWEBPropo = ReadEnumElement<Enums.Beam.BmWEBPropo>(vobjReader); break;
                case "BmWEBInteg"         : robjBeam.BmWEBInteg = ReadEnumElement<Enums.Beam.BmWEBInteg>(vobjReader); break;
                case "PartsDim"           : robjBeam.PartsDim = ReadEnumElement<Enums.Beam.PartsDim>(vobjReader); break;
                case "FloorName"          : robjBeam.FloorName = ReadEnumElement<Enums.Beam.FloorName>(vobjReader); break;
                case "FloorDim"           : robjBeam.FloorDim = ReadEnumElement<Enums.Beam.FloorDim>(vobjReader); break;
                case "FDim"               : robjBeam.FDim = ReadEnumElement<Enums.Beam.FDim>(vobjReader); break;
                case "FDimMark"           : robjBeam.FDimMark = ReadEnumElement<Enums.Beam.FDimMark>(vobjReader); break;
                case "FDimPos"            : robjBeam.FDimPos = ReadEnumElement<Enums.Beam.FDimPos>(vobjReader); break;
                case "SndRBz"             : robjBeam.SndRBz = ReadEnumElement<Enums.Beam.SndRBz>(vobjReader); break;
                case "SndRBzMark"         : robjBeam.SndRBzMark = vobjReader.ReadElementContentAsString(); break;
                case "SndRBzMarkAgg"      : robjBeam.SndRBzMarkAgg = ReadEnumElement<Enums.Beam.SndRBzMarkAgg>(vobjReader); break;
                case "SndCovPL"           : robjBeam.SndCovPL = ReadEnumElement<Enums.Beam.SndCovPL>(vobjReader); break;
                case "SndCovPLMark"       : robjBeam.SndCovPLMark = ReadEnumElement<Enums.Beam.SndCovPLMark>(vobjReader); break;
                case "SndSleeveMark"      : robjBeam.SndSleeveMark = ReadEnumElement<Enums.Beam.SndSleeveMark>(vobjReader); break;
                case "SndSleeveDim"       : robjBeam.SndSleeveDim = ReadEnumElement<Enums.Beam.SndSleeveDim>(vobjReader); break;
                case "SndSleeveDimBs"     : robjBeam.SndSleeveDimBs = ReadEnumElement<Enums.Beam.SndSleeveDimBs>(vobjReader); break;
                case "SndDeck"            : robjBeam.SndDeck = ReadEnumElement<Enums.Beam.SndDeck>(vobjReader); break;
                case "SndDeckMark"        : robjBeam.SndDeckMark = vobjReader.ReadElementContentAsString(); break;
                // DbcPiece and PuPiece are both read with the PieceView enumeration type.
                case "DbcPiece"           : robjBeam.DbcPiece = ReadEnumElement<Enums.Beam.PieceView>(vobjReader); break;
                case "PuPiece"            : robjBeam.PuPiece = ReadEnumElement<Enums.Beam.PieceView>(vobjReader); break;
                case "SndNetHook"         : robjBeam.SndNetHook = ReadEnumElement<Enums.Beam.SndNetHook>(vobjReader); break;
                case "SndNetHookDim"      : robjBeam.SndNetHookDim = ReadEnumElement<Enums.Beam.SndNetHookDim>(vobjReader); break;
                case "SecTempPieceMark"   : robjBeam.SecTempPieceMark = ReadEnumElement<Enums.Beam.SecTempPieceMark>(vobjReader); break;
                case "SecWeatherboard"    : robjBeam.SecWeatherboard = ReadEnumElement<Enums.Beam.SecWeatherboard>(vobjReader); break;
                case "SecWeatherboardMark": robjBeam.SecWeatherboardMark = vobjReader.ReadElementContentAsString(); break;
                case "SecStudBeam"        : robjBeam.SecStudBeam = ReadEnumElement<Enums.Beam.SecStudBeam>(vobjReader); break;
                case "SecHangPiece"       : robjBeam.SecHangPiece = ReadEnumElement<Enums.Beam.SecHangPiece>(vobjReader); break;
                case "SecWeatherboardCut" : robjBeam.SecWeatherboardCut = ReadEnumElement<Enums.Beam.SecWeatherboardCut>(vobjReader); break;
                case "SecSpShp"           : robjBeam.SecSpShp = ReadEnumElement<Enums.Beam.SecSpShp>(vobjReader); break;
                case "SecStdBeam"         : robjBeam.SecStdBeam = ReadEnumElement<Enums.Beam.SecStdBeam>(vobjReader); break;
                case "SecDbc"             : robjBeam.SecDbc = ReadEnumElement<Enums.Beam.SecDbc>(vobjReader); break;
                case "SecFrame"           : robjBeam.SecFrame = ReadEnumElement<Enums.Beam.SecFrame>(vobjReader); break;
                case "SecVSpan"           : robjBeam.SecVSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "SecHSpan"           : robjBeam.SecHSpan = vobjReader.ReadElementContentAsDouble(); break;
                case "LSStyle"            : robjBeam.LSStyle = ReadEnumElement<Enums.Beam.LSStyle>(vobjReader); break;
                // LSName is read as a double, not a string.
                case "LSName"             : robjBeam.LSName = vobjReader.ReadElementContentAsDouble(); break;
                case "SizePos"            : robjBeam.SizePos = ReadEnumElement<Enums.Beam.SizePos>(vobjReader); break;
                case "ComboOrder"         : robjBeam.ComboOrder = ReadEnumElement<Enums.Beam.ComboOrder>(vobjReader); break;
                case "ComboOrderAD"       : robjBeam.ComboOrderAD = ReadEnumElement<Enums.Beam.ComboOrderAD>(vobjReader); break;
                // The Sub ordering items reuse the ComboOrder and ComboOrderAD enumerations of the
                // main ordering items.
                case "ComboOrderSub"      : robjBeam.ComboOrderSub = ReadEnumElement<Enums.Beam.ComboOrder>(vobjReader); break;
                case "ComboOrderSubAD"    : robjBeam.ComboOrderSubAD = ReadEnumElement<Enums.Beam.ComboOrderAD>(vobjReader); break;
                case "ComboNest"          : robjBeam.ComboNest = ReadEnumElement<Enums.Beam.ComboNest>(vobjReader); break;
                case "ComboStyle"         : robjBeam.ComboStyle = ReadEnumElement<Enums.Beam.ComboStyle>(vobjReader); break;
                case "ComboSec"           : robjBeam.ComboSec = ReadEnumElement<Enums.Beam.ComboSec>(vobjReader); break;
                case "ComboKP"            : robjBeam.ComboKP = ReadEnumElement<Enums.Beam.ComboKP>(vobjReader); break;
                case "SepSec"             : robjBeam.SepSec = ReadEnumElement<Enums.Beam.SepSec>(vobjReader); break;
                case "SepKP"              : robjBeam.SepKP = ReadEnumElement<Enums.Beam.SepKP>(vobjReader); break;
                // Any name not listed returns false and is not recorded.
                default                   : blnRead = false; break;
            }

            return blnRead;
        }
        #endregion ビーム
        #endregion ビーム

        #region キープラン
        #region xRead_KeyPlan
        /// <summary>
        /// キープランの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_KeyPlan( string vstrPath )
        {
            // Starts from a fresh instance, so items not in the file, or all items when no file is
            // found, keep constructor values.
            KeyPlan = new ParameterTypes.KeyPlan() ;

            string strFilePath = "" ;

            // The result set is discarded. Unlike the beam overloads, no default-filling step
            // follows the read.
            if( pmtd_Get_FilePath( vstrPath, "LNP-KeyPlan.Xml", out strFilePath ) ) {
                 ReadKeyPlanFile( strFilePath, ref KeyPlan ) ;
            }
        }

        /// <summary>
        /// キープランの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_KeyPlan( string vstrPath, ref ParameterTypes.KeyPlan robjKeyPlan )
        {
            // Stays empty, with robjKeyPlan untouched, when no file is found.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-KeyPlan.Xml", out strFilePath ) ) {
                hsReadItem = ReadKeyPlanFile( strFilePath, ref robjKeyPlan ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// キープランの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_KeyPlan( string vstrPath, string  vstrUserFileName, ref ParameterTypes.KeyPlan robjKeyPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // Looks for "LNP-KeyPlan" plus the user drawing name plus ".Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-KeyPlan" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                hsReadItem = ReadKeyPlanFile( strFilePath, ref robjKeyPlan ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// キープランの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_KeyPlan( string vstrPath, string vstrUserFileName, HashSet<string> vhsReadItme, ref ParameterTypes.KeyPlan robjKeyPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-KeyPlan" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                // Only listed names are read, and only those found are returned.
                hsReadItem = ReadKeyPlanFileFiltered( strFilePath, vhsReadItme, ref robjKeyPlan ) ;
            }

            return hsReadItem ;
        }
        #endregion xRead_KeyPlan

        #region キープラン
        /// <summary>
        /// Same single-pass walk as the beam reader, dispatching to xfReadXml_KeyPlan.
        /// </summary>
        private static HashSet<string> ReadKeyPlanFile( string vstrFilePath, ref ParameterTypes.KeyPlan robjKeyPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;
                            result = xfReadXml_KeyPlan( strName, reader, ref robjKeyPlan ) ;

                            if( result ){ hsReadItem.Add( strName ) ; }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                // Returns the names stored before the failure; later key-plan items keep their
                // previous values.
                return hsReadItem ;
            }
        }

        private static HashSet<string> ReadKeyPlanFileFiltered( string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.KeyPlan robjKeyPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            // Filter names that the key-plan switch does not know are ignored.
                            if( vhsReadItem.Contains( strName ) ) {
                                result = xfReadXml_KeyPlan( strName, reader, ref robjKeyPlan ) ;

                                if( result ) { hsReadItem.Add( strName ) ; }
                            }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool xfReadXml_KeyPlan(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.KeyPlan robjKeyPlan)
        {
            // Handles nine key-plan items: MOut, MDia and MLength as doubles, and the other six as
            // enumerations from Enums.KeyPlan.
            bool blnRead = true;

            switch (vstrName)
            {
                case "MOut"   : robjKeyPlan.MOut = vobjReader.ReadElementContentAsDouble(); break;
                case "MStyle" : robjKeyPlan.MStyle = ReadEnumElement<Enums.KeyPlan.MStyle>(vobjReader); break;
                case "MPos"   : robjKeyPlan.MPos = ReadEnumElement<Enums.KeyPlan.MPos>(vobjReader); break;
                case "MDia"   : robjKeyPlan.MDia = vobjReader.ReadElementContentAsDouble(); break;
                case "MLength": robjKeyPlan.MLength = vobjReader.ReadElementContentAsDouble(); break;
                case "MNo"    : robjKeyPlan.MNo = ReadEnumElement<Enums.KeyPlan.MNo>(vobjReader); break;
                case "MSubN"  : robjKeyPlan.MSubN = ReadEnumElement<Enums.KeyPlan.MSubN>(vobjReader); break;
                case "MSubF"  : robjKeyPlan.MSubF = ReadEnumElement<Enums.KeyPlan.MSubF>(vobjReader); break;
                case "MSubLS" : robjKeyPlan.MSubLS = ReadEnumElement<Enums.KeyPlan.MSubLS>(vobjReader); break;
                default       : blnRead = false; break;
            }

            return blnRead;
        }
        #endregion キープラン
        #endregion キープラン

        #region 軸組図
        #region xRead_FurringElevation
        /// <summary>
        /// 軸組図の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_FurringElevation( string  vstrPath )
        {
            // Starts from a new instance, which is replaced again below when no furring file is
            // found.
            FurringElevation = new ParameterTypes.Elevation() ;

            string strFilePath = "" ;

            // A dedicated furring elevation file takes precedence. ParseElevationFile reads it,
            // and the fallback is skipped.
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringElevation.Xml", out strFilePath ) ) {
                ParseElevationFile( strFilePath, ref FurringElevation ) ;
                return ;
            }

            // Without a furring file, the general elevation settings are read for the same path.
            // This call must come before the copy, because CopyOffsetElevation reads
            // zLNPara.Elevation.
            xRead_Elevation( vstrPath ) ;
            // Replaces FurringElevation with an offset copy, so nothing from the new instance
            // above survives on this path.
            CopyOffsetElevation( zLNPara.Elevation, ref FurringElevation ) ;
        }

        /// <summary>
        /// 軸組図の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="robjFurringElevation">軸組図設定</param>
        public static HashSet<string> xRead_FurringElevation( string vstrPath, ref ParameterTypes.Elevation robjFurringElevation )
        {
            // Returns the names read from the furring file. On the fallback path it returns an
            // empty set even though robjFurringElevation has been filled.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringElevation.Xml", out strFilePath ) ) {
                // ParseElevationFile fills the object by ref and supplies the set of names it
                // read.
                hsReadItem = ParseElevationFile( strFilePath, ref robjFurringElevation ) ;
            }
            else {
                // Reads the general elevation settings into a local object rather than the shared
                // zLNPara.Elevation field.
                ParameterTypes.Elevation objTemp = new ParameterTypes.Elevation() ;
                xRead_Elevation( vstrPath, ref objTemp ) ;
                // Reassigns robjFurringElevation, so anything the caller passed in is replaced on
                // this path.
                CopyOffsetElevation( objTemp, ref robjFurringElevation ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// 軸組図の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="robjFurringElevation">軸組図設定</param>
        public static HashSet<string> xRead_FurringElevation( string vstrPath, ParameterTypes.Elevation vobjElevation, ref ParameterTypes.Elevation robjFurringElevation )
        {
            // Same precedence rule, except that the fallback uses vobjElevation from the caller
            // instead of reading another file.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringElevation.Xml", out strFilePath ) ) {
                hsReadItem = ParseElevationFile( strFilePath, ref robjFurringElevation ) ;
            }
            else {
                // The result is a new object built from vobjElevation with its first two spans
                // offset.
                CopyOffsetElevation( vobjElevation, ref robjFurringElevation ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// 軸組図の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_FurringElevation( string vstrPath, string vstrUserFileName,
                                                              ref ParameterTypes.Elevation robjFurringElevation )
        {
            // The user-named overloads have no fallback. If the file is not found,
            // robjFurringElevation is left as passed and the set is empty.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            // Looks for "LNP-FurringElevation" plus the user drawing name plus ".Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringElevation" + vstrUserFileName + ".Xml",
                                   out strFilePath ) ) {

                hsReadItem = ParseElevationFile( strFilePath, ref robjFurringElevation ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// 軸組図の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_FurringElevation( string vstrPath, string vstrUserFileName,
                                                              HashSet<string> vhsReadItme,
                                                              ref ParameterTypes.Elevation robjFurringElevation )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringElevation" + vstrUserFileName + ".Xml",
                                   out strFilePath ) ) {

                // Only the names in vhsReadItme are parsed, and the result lists those found.
                hsReadItem = ParseElevationFileFiltered( strFilePath, vhsReadItme,
                                                              ref robjFurringElevation ) ;
            }

            return hsReadItem ;
        }
        #endregion xRead_FurringElevation

        #region 専用データ抽出
        /// <summary>
        /// Copies every setting through the Elevation constructor that takes a source object, then
        /// widens Span1 and Span2 by 50 each; source spans of 400 and 600 become 450 and 650.
        /// Because robjFurringElevation is reassigned, whatever the caller's variable held before
        /// is discarded.
        /// </summary>
        private static void CopyOffsetElevation( ParameterTypes.Elevation vobjElevation, ref ParameterTypes.Elevation robjFurringElevation )
        {
            // 軸組図設定をコピー
            robjFurringElevation = new ParameterTypes.Elevation( ref vobjElevation ) ;

            // スパンを調整
            robjFurringElevation.Span1 = robjFurringElevation.Span1 + 50 ;
            // Only the first two spans are offset; every other field stays as copied.
            robjFurringElevation.Span2 = robjFurringElevation.Span2 + 50 ;
        }
        #endregion 専用データ抽出
        #endregion 軸組図

        #region 胴差
        #region xRead_FurringAPlan
        /// <summary>
        /// 胴差の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_FurringAPlan( string vstrPath )
        {
            // Starts from a fresh instance, including a List group that keeps its constructed
            // values unless the file has a List element.
            FurringAPlan = new ParameterTypes.FurringAPlan() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringAPlan.Xml", out strFilePath ) ) {
                ReadFurringAPlanFile( strFilePath, ref FurringAPlan ) ;
            }
        }

        /// <summary>
        /// 胴差の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_FurringAPlan( string vstrPath, ref ParameterTypes.FurringAPlan robjFurringAPlan )
        {
            // Stays empty, with robjFurringAPlan untouched, when no file is found.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringAPlan.Xml", out strFilePath ) ) {
                hsReadItem = ReadFurringAPlanFile( strFilePath, ref robjFurringAPlan ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// 胴差の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_FurringAPlan( string vstrPath, string vstrUserFileName, ref ParameterTypes.FurringAPlan robjFurringAPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // Looks for "LNP-FurringAPlan" plus the user drawing name plus ".Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringAPlan" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                hsReadItem = ReadFurringAPlanFile( strFilePath, ref robjFurringAPlan ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// 胴差の設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_FurringAPlan( string vstrPath, string vstrUserFileName,
                                                          HashSet<string> vhsReadItem, ref ParameterTypes.FurringAPlan robjFurringAPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-FurringAPlan" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                // Filtering applies to the names the outer loop sees, so the filter must contain
                // List for the nested group to be loaded.
                hsReadItem = ReadFurringAPlanFileFiltered( strFilePath, vhsReadItem, ref robjFurringAPlan ) ;
            }

            return hsReadItem ;
        }
        #endregion xRead_FurringAPlan

        #region 胴差
        /// <summary>
        /// Single-pass walk dispatching to xfReadXml_FurringAPlan, which also handles the nested
        /// List group.
        /// </summary>
        private static HashSet<string> ReadFurringAPlanFile( string vstrFilePath, ref ParameterTypes.FurringAPlan robjFurringAPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;
                            result = xfReadXml_FurringAPlan( strName, reader, ref robjFurringAPlan ) ;

                            if( result ){ hsReadItem.Add( strName ) ; }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                // Returns the names stored before the failure, and fields assigned up to then keep
                // their new values.
                return hsReadItem ;
            }
        }

        private static HashSet<string> ReadFurringAPlanFileFiltered( string vstrFilePath, HashSet<string> vhsReadItem,
                                                              ref ParameterTypes.FurringAPlan robjFurringAPlan )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            // Names outside vhsReadItem never reach the switch, so their fields
                            // keep their previous values.
                            if( vhsReadItem.Contains( strName ) ) {
                                result = xfReadXml_FurringAPlan( strName, reader, ref robjFurringAPlan ) ;

                                if( result ) { hsReadItem.Add( strName ) ; }
                            }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }

        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool xfReadXml_FurringAPlan(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.FurringAPlan robjFurringAPlan)
        {
            // Most items are flat values read as strings, doubles or enumerations, while List is a
            // nested group with its own callback.
            bool blnRead = true;

            switch (vstrName)
            {
                // Folder, FName and MNCode share element names with the beam group, but this
                // switch writes them only to robjFurringAPlan.
                case "Folder"       : robjFurringAPlan.Folder = vobjReader.ReadElementContentAsString(); break;
                case "FName"        : robjFurringAPlan.FName = vobjReader.ReadElementContentAsString(); break;
                case "MNCode"       : robjFurringAPlan.MNCode = vobjReader.ReadElementContentAsString(); break;
                case "MScale"       : robjFurringAPlan.MScale = vobjReader.ReadElementContentAsDouble(); break;
                // Color uses the shared Enums.Common.Color type rather than a furring-specific
                // enumeration.
                case "Color"        : robjFurringAPlan.Color = ReadEnumElement<Enums.Common.Color>(vobjReader); break;
                case "DraftPce"     : robjFurringAPlan.DraftPce = ReadEnumElement<Enums.FurringAPlan.DraftPce>(vobjReader); break;
                case "DimDbc"       : robjFurringAPlan.DimDbc = ReadEnumElement<Enums.FurringAPlan.DimDbc>(vobjReader); break;
                case "DimDbcUp"     : robjFurringAPlan.DimDbcUp = ReadEnumElement<Enums.FurringAPlan.DimDbcUp>(vobjReader); break;
                case "DimDbcUpSpc"  : robjFurringAPlan.DimDbcUpSpc = vobjReader.ReadElementContentAsDouble(); break;
                case "DimDbcDn"     : robjFurringAPlan.DimDbcDn = ReadEnumElement<Enums.FurringAPlan.DimDbcDn>(vobjReader); break;
                case "DimDbcDnSpc"  : robjFurringAPlan.DimDbcDnSpc = vobjReader.ReadElementContentAsDouble(); break;
                case "DimDbcLf"     : robjFurringAPlan.DimDbcLf = ReadEnumElement<Enums.FurringAPlan.DimDbcLf>(vobjReader); break;
                case "DimDbcLfSpc"  : robjFurringAPlan.DimDbcLfSpc = vobjReader.ReadElementContentAsDouble(); break;
                case "DimDbcRg"     : robjFurringAPlan.DimDbcRg = ReadEnumElement<Enums.FurringAPlan.DimDbcRg>(vobjReader); break;
                case "DimDbcRgSpc"  : robjFurringAPlan.DimDbcRgSpc = vobjReader.ReadElementContentAsDouble(); break;
                case "DimDbcOse"    : robjFurringAPlan.DimDbcOse = ReadEnumElement<Enums.FurringAPlan.DimDbcOse>(vobjReader); break;
                case "DimDbcOseH"   : robjFurringAPlan.DimDbcOseH = ReadEnumElement<Enums.FurringAPlan.DimDbcOseH>(vobjReader); break;
                case "DimDbcOseV"   : robjFurringAPlan.DimDbcOseV = ReadEnumElement<Enums.FurringAPlan.DimDbcOseV>(vobjReader); break;
                case "DimWindSide"  : robjFurringAPlan.DimWindSide = ReadEnumElement<Enums.FurringAPlan.DimWindSide>(vobjReader); break;
                case "DimWindLeg"   : robjFurringAPlan.DimWindLeg = ReadEnumElement<Enums.FurringAPlan.DimWindLeg>(vobjReader); break;
                case "DimWindDimPos": robjFurringAPlan.DimWindDimPos = ReadEnumElement<Enums.FurringAPlan.DimWindDimPos>(vobjReader); break;
                case "DMark"        : robjFurringAPlan.DMark = vobjReader.ReadElementContentAsString(); break;
                // The match is case-sensitive, so this element must be spelled DmarkViewRule, with
                // a lowercase m after D.
                case "DmarkViewRule": robjFurringAPlan.DmarkViewRule = ReadEnumElement<Enums.FurringAPlan.DmarkViewRule>(vobjReader); break;
                case "DMarkViewStr" : robjFurringAPlan.DMarkViewStr = vobjReader.ReadElementContentAsString(); break;
                case "DDepthView"   : robjFurringAPlan.DDepthView = ReadEnumElement<Enums.FurringAPlan.DDepthView>(vobjReader); break;
                case "PMark"        : robjFurringAPlan.PMark = vobjReader.ReadElementContentAsString(); break;
                case "VName"        : robjFurringAPlan.VName = vobjReader.ReadElementContentAsString(); break;
                // Spelled Vmode, with a lowercase m; other capitalisations are not matched.
                case "Vmode"        : robjFurringAPlan.Vmode = ReadEnumElement<Enums.FurringAPlan.Vmode>(vobjReader); break;
                case "CentLn"       : robjFurringAPlan.CentLn = ReadEnumElement<Enums.FurringAPlan.CentLn>(vobjReader); break;
                case "ThickLn"      : robjFurringAPlan.ThickLn = ReadEnumElement<Enums.FurringAPlan.ThickLn>(vobjReader); break;
                // Each List element replaces List with a new FurringAPlan_List before
                // ReadGroupElement fills it through ReadFurringAPlanListElement. Values from an
                // earlier List element are therefore dropped, and child items missing from the
                // file keep constructor values.
                case "List"         : robjFurringAPlan.List = new ParameterTypes.FurringAPlan_List(); ReadGroupElement(vobjReader, ref robjFurringAPlan.List, ReadFurringAPlanListElement); break;
                default             : blnRead = false; break;
            }

            return blnRead;
        }

        /// <summary>
        /// 「List」グループの子要素を読込む。
        /// </summary>
        private static bool ReadFurringAPlanListElement(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.FurringAPlan_List robjList)
        {
            // Callback passed to ReadGroupElement that returns true only for LPos, which it stores
            // as an Enums.FurringAPlan.LPos value.
            bool blnRead = true;

            switch (vstrName)
            {
                case "LPos": robjList.LPos = ReadEnumElement<Enums.FurringAPlan.LPos>(vobjReader); break;
                // Unknown child names return false and leave robjList unchanged.
                default    : blnRead = false; break;
            }

            return blnRead;
        }
        #endregion 胴差
        #endregion 胴差

        #region 通しフォーム
        #region xRead_Form

        /// <summary>
        /// フォームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static void xRead_Form( string vstrPath )
        {
            // Starts from a fresh instance, so form items missing from the file keep constructor
            // values.
            Form = new ParameterTypes.Form() ;

            string strFilePath = "" ;

            // No post-processing follows the read, unlike the beam overloads.
            if( pmtd_Get_FilePath( vstrPath, "LNP-Form.Xml", out strFilePath ) ) {
                ReadFormFile( strFilePath, ref Form ) ;
            }
        }

        /// <summary>
        /// フォームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        public static HashSet<string> xRead_Form( string vstrPath, ref ParameterTypes.Form robjForm )
        {
            // Stays empty, with robjForm untouched, when no file is found.
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;
            if( pmtd_Get_FilePath( vstrPath, "LNP-Form.Xml", out strFilePath ) ) {
                hsReadItem = ReadFormFile( strFilePath, ref robjForm ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// フォームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_Form( string vstrPath, string  vstrUserFileName, ref ParameterTypes.Form robjForm )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            // Looks for "LNP-Form" plus the user drawing name plus ".Xml"; a user name of "C"
            // gives "LNP-FormC.Xml".
            if( pmtd_Get_FilePath( vstrPath, "LNP-Form" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                hsReadItem = ReadFormFile( strFilePath, ref robjForm ) ;
            }

            return hsReadItem ;
        }

        /// <summary>
        /// フォームの設定
        /// </summary>
        /// <param name="vstrPath">ファイルパス</param>
        /// <param name="vstrUserFileName">ユーザー図面名</param>
        public static HashSet<string> xRead_Form( string vstrPath, string vstrUserFileName,
                                                  HashSet<string> vhsReadItme, ref ParameterTypes.Form robjForm )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            string strFilePath = "" ;

            if( pmtd_Get_FilePath( vstrPath, "LNP-Form" + vstrUserFileName + ".Xml", out strFilePath ) ) {
                // Only the names in vhsReadItme are applied, and the result lists those found.
                hsReadItem = ReadFormFileFiltered( strFilePath, vhsReadItme, ref robjForm ) ;
            }

            return hsReadItem ;
        }
        #endregion xRead_Form

        #region フォーム
        /// <summary>
        /// Single-pass walk dispatching to xfReadXml_Form; the set records each name the switch
        /// accepted.
        /// </summary>
        private static HashSet<string> ReadFormFile( string vstrFilePath, ref ParameterTypes.Form robjForm )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;
                            result = xfReadXml_Form( strName, reader, ref robjForm ) ;

                            if( result ){ hsReadItem.Add( strName ) ; }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                // Returns the names stored before the failure, and later form items keep their
                // previous values.
                return hsReadItem ;
            }
        }

        private static HashSet<string> ReadFormFileFiltered( string vstrFilePath, HashSet<string> vhsReadItem, ref ParameterTypes.Form robjForm )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;

                            // Filter names that the form switch does not know are neither stored
                            // nor recorded.
                            if( vhsReadItem.Contains( strName ) ) {
                                result = xfReadXml_Form( strName, reader, ref robjForm ) ;

                                if( result ) { hsReadItem.Add( strName ) ; }
                            }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }


        /// <summary>
        /// 要素名に合う項目へ値を読込む。知らない要素名は false を返す。
        /// </summary>
        private static bool xfReadXml_Form(string vstrName, XmlTextReader vobjReader, ref ParameterTypes.Form robjForm)
        {
            // PForm and LForm are read as ints, and PEFile, LEFile and FilePrefix as strings. The
            // rest are enumerations from Enums.Form.
            bool blnRead = true;

            switch (vstrName)
            {
                // ReadElementContentAsInt throws on non-integer content such as "1.5", which ends
                // the read through the caller's catch.
                case "PForm"     : robjForm.PForm = vobjReader.ReadElementContentAsInt(); break;
                case "PEFile"    : robjForm.PEFile = vobjReader.ReadElementContentAsString(); break;
                case "LForm"     : robjForm.LForm = vobjReader.ReadElementContentAsInt(); break;
                case "LEFile"    : robjForm.LEFile = vobjReader.ReadElementContentAsString(); break;
                case "DrawFrame" : robjForm.DrawFrame = ReadEnumElement<Enums.Form.DrawFrame>(vobjReader); break;
                case "FilePrefix": robjForm.FilePrefix = vobjReader.ReadElementContentAsString(); break;
                case "DrawBase"  : robjForm.DrawBase = ReadEnumElement<Enums.Form.DrawBase>(vobjReader); break;
                case "HiSkip"    : robjForm.HiSkip = ReadEnumElement<Enums.Form.HiSkip>(vobjReader); break;
                case "Mode"      : robjForm.Mode = ReadEnumElement<Enums.Form.Mode>(vobjReader); break;
                case "DHCore"    : robjForm.DHCore = ReadEnumElement<Enums.Form.DHCore>(vobjReader); break;
                case "DHSlv"     : robjForm.DHSlv = ReadEnumElement<Enums.Form.DHSlv>(vobjReader); break;
                case "DHStdPL"   : robjForm.DHStdPL = ReadEnumElement<Enums.Form.DHStdPL>(vobjReader); break;
                case "DHRibPL"   : robjForm.DHRibPL = ReadEnumElement<Enums.Form.DHRibPL>(vobjReader); break;
                case "DHDeckPL"  : robjForm.DHDeckPL = ReadEnumElement<Enums.Form.DHDeckPL>(vobjReader); break;
                case "DHDiaPL"   : robjForm.DHDiaPL = ReadEnumElement<Enums.Form.DHDiaPL>(vobjReader); break;
                default          : blnRead = false; break;
            }

            return blnRead;
        }
       #endregion フォーム
        #endregion 通しフォーム

        #region 玄関詳細
        #region 玄関詳図
        /// <summary>
        /// Reads detail parameters into robjDetail with the same single-pass walk, dispatching each
        /// element to ReadDetailElement. The returned set lists the names that ReadDetailElement
        /// accepted, or those accepted before a failure.
        /// </summary>
        private static HashSet<string> ReadDetailFile( string vstrFilePath, ref ParameterTypes.Detail robjDetail )
        {
            HashSet<string> hsReadItem = new HashSet<string>() ;

            try{
                using( XmlTextReader reader = new XmlTextReader( vstrFilePath ) ) {
                    reader.XmlResolver = null ;
                    while( reader.Read() ) {
                        if( reader.NodeType == XmlNodeType.Element ) {
                            bool result = true ;
                            string strName = reader.LocalName ;
                            result = ReadDetailElement( strName, reader, ref robjDetail ) ;

                            if( result ){ hsReadItem.Add( strName ) ; }
                        }
                    }
                }
                return hsReadItem ;
            }
            catch{
                MessageBox.Show( vstrFilePath + Res.ファイル読込みエラー_ID20979
                                                    , Res.エラー_ID6859
                                                    , MessageBoxButtons.OK
                                                    , MessageBoxIcon.Stop ) ;
                return hsReadItem ;
            }
        }
        #endregion 玄関詳図
        #endregion 玄関詳細

        #region WriteColumnElements
        /// <summary>
        /// Writes the Column settings as a flat run of child elements, one per field, each named
        /// after its field. It writes no enclosing element, so any parent element has to be opened
        /// and closed by the caller around this call.
        /// </summary>
        private static void WriteColumnElements( XmlWriter writer, zLNPara.ParameterTypes.Column Column )
        {
			// Each value is converted with its own ToString(), so enumeration fields are written
			// by member name, and the element order follows the order of these calls.
			writer.WriteElementString( "DSpan4", Column.DSpan4.ToString() );
			writer.WriteElementString( "CGSizeDim", Column.CGSizeDim.ToString() );
			writer.WriteElementString( "BrMark", Column.BrMark.ToString() );
			writer.WriteElementString( "GMark", Column.GMark.ToString() );
			writer.WriteElementString( "JointGi", Column.JointGi.ToString() );
			writer.WriteElementString( "JointGipos", Column.JointGipos.ToString() );
			writer.WriteElementString( "JointBoltStyle", Column.JointBoltStyle.ToString() );
			writer.WriteElementString( "KPMarkFR", Column.KPMarkFR.ToString() );
			writer.WriteElementString( "CPFLG", Column.CPFLG.ToString() );
			writer.WriteElementString( "BrkSlpDim", Column.BrkSlpDim.ToString() );
			writer.WriteElementString( "SRCBktSize", Column.SRCBktSize.ToString() );
			writer.WriteElementString( "B1stDim", Column.B1stDim.ToString() );
			writer.WriteElementString( "PinB1stDim", Column.PinB1stDim.ToString() );
			writer.WriteElementString( "RMBrSheetDim", Column.RMBrSheetDim.ToString() );
			writer.WriteElementString( "ColGstPL", Column.ColGstPL.ToString() );
			writer.WriteElementString( "ColGstPLMark", Column.ColGstPLMark.ToString() );
			writer.WriteElementString( "PinDraw", Column.PinDraw.ToString() );
			writer.WriteElementString( "PinWeldDraw", Column.PinWeldDraw.ToString() );
			writer.WriteElementString( "PinCanti", Column.PinCanti.ToString() );
			writer.WriteElementString( "PinBzSize", Column.PinBzSize.ToString() );
			writer.WriteElementString( "PinThick", Column.PinThick.ToString() );
			writer.WriteElementString( "PinPostDim", Column.PinPostDim.ToString() );
			writer.WriteElementString( "CoreDim", Column.CoreDim.ToString() );
			writer.WriteElementString( "DiaPLMark", Column.DiaPLMark.ToString() );
			writer.WriteElementString( "DiaPtnMark", Column.DiaPtnMark.ToString() );
			writer.WriteElementString( "ODTDim", Column.ODTDim.ToString() );
			writer.WriteElementString( "IDTDim", Column.IDTDim.ToString() );
			writer.WriteElementString( "CRPanelDim", Column.CRPanelDim.ToString() );
			writer.WriteElementString( "CoreName", Column.CoreName.ToString() );
			writer.WriteElementString( "CoreTubeName", Column.CoreTubeName.ToString() );
			writer.WriteElementString( "SDelta", Column.SDelta.ToString() );
			writer.WriteElementString( "SDPropo", Column.SDPropo.ToString() );
			writer.WriteElementString( "BmPropo", Column.BmPropo.ToString() );
			writer.WriteElementString( "BmWEBPropo", Column.BmWEBPropo.ToString() );
			writer.WriteElementString( "BmWEBInteg", Column.BmWEBInteg.ToString() );
			writer.WriteElementString( "SecKPDim", Column.SecKPDim.ToString() );
			writer.WriteElementString( "SecColCL", Column.SecColCL.ToString() );
			writer.WriteElementString( "SecGPos", Column.SecGPos.ToString() );
			writer.WriteElementString( "SecFaceDim", Column.SecFaceDim.ToString() );
			writer.WriteElementString( "SecPGstDimFit", Column.SecPGstDimFit.ToString() );
			writer.WriteElementString( "SecGstDim", Column.SecGstDim.ToString() );
			writer.WriteElementString( "SecDiaDim", Column.SecDiaDim.ToString() );
			writer.WriteElementString( "SecBrkCRDim", Column.SecBrkCRDim.ToString() );
			writer.WriteElementString( "SecBrkCRDimPs", Column.SecBrkCRDimPs.ToString() );
			writer.WriteElementString( "SecBrkCRDimL", Column.SecBrkCRDimL.ToString() );
			writer.WriteElementString( "SecGLength", Column.SecGLength.ToString() );
			writer.WriteElementString( "SecGCut", Column.SecGCut.ToString() );
			writer.WriteElementString( "SecBrMark", Column.SecBrMark.ToString() );
			writer.WriteElementString( "SecGMark", Column.SecGMark.ToString() );
			writer.WriteElementString( "SecWeatherboardCut", Column.SecWeatherboardCut.ToString() );
			writer.WriteElementString( "SecSpShipCut", Column.SecSpShipCut.ToString() );
			writer.WriteElementString( "SecDbc", Column.SecDbc.ToString() );
			writer.WriteElementString( "ScallopDraft", Column.ScallopDraft.ToString() );
			writer.WriteElementString( "ScallopStyleCore", Column.ScallopStyleCore.ToString() );
			writer.WriteElementString( "ScallopStyle", Column.ScallopStyle.ToString() );
			writer.WriteElementString( "CGPat", Column.CGPat.ToString() );
			writer.WriteElementString( "DbcPiece", Column.DbcPiece.ToString() );
			writer.WriteElementString( "DBNekoNamePos", Column.DBNekoNamePos.ToString() );
			writer.WriteElementString( "DBNekoDimPos", Column.DBNekoDimPos.ToString() );
			writer.WriteElementString( "SRCPLMark", Column.SRCPLMark.ToString() );
			writer.WriteElementString( "SecBrkSize", Column.SecBrkSize.ToString() );
			writer.WriteElementString( "SecBrkEGDim", Column.SecBrkEGDim.ToString() );
			writer.WriteElementString( "SecRebarDim", Column.SecRebarDim.ToString() );
			writer.WriteElementString( "SecHoopDim", Column.SecHoopDim.ToString() );
			writer.WriteElementString( "SecSleeve", Column.SecSleeve.ToString() );
			writer.WriteElementString( "SecDeckPL", Column.SecDeckPL.ToString() );
			writer.WriteElementString( "SecDeckMark", Column.SecDeckMark.ToString() );
			writer.WriteElementString( "SecRBz", Column.SecRBz.ToString() );
			writer.WriteElementString( "SecRBzMark", Column.SecRBzMark.ToString() );
			writer.WriteElementString( "SecCovPL", Column.SecCovPL.ToString() );
			writer.WriteElementString( "SecLife", Column.SecLife.ToString() );
			writer.WriteElementString( "SecHangPiece", Column.SecHangPiece.ToString() );
			writer.WriteElementString( "SecNetHook", Column.SecNetHook.ToString() );
			writer.WriteElementString( "SecTempPiece", Column.SecTempPiece.ToString() );
			writer.WriteElementString( "SecTempPieceMark", Column.SecTempPieceMark.ToString() );
			writer.WriteElementString( "SecWeatherboard", Column.SecWeatherboard.ToString() );
			writer.WriteElementString( "SecWeatherboardMark", Column.SecWeatherboardMark.ToString() );
			writer.WriteElementString( "SecStudBeam", Column.SecStudBeam.ToString() );
			writer.WriteElementString( "SecSpShp", Column.SecSpShp.ToString() );
			writer.WriteElementString( "SecHoleSet", Column.SecHoleSet.ToString() );
			writer.WriteElementString( "SecSepa", Column.SecSepa.ToString() );
			writer.WriteElementString( "SecKanzashi", Column.SecKanzashi.ToString() );
			writer.WriteElementString( "SecHighstage", Column.SecHighstage.ToString() );
			writer.WriteElementString( "PuPiece", Column.PuPiece.ToString() );
        }	
        #endregion WriteColumnElements
    }
    #endregion zLNPara クラス
}
