/*
 * Wraps a material database behind one of two backends and forwards each call to the backend
 * picked at open time. Open creates a zLNMatData_New object, and Open_ByMDB creates a
 * zLNMatData_Old object. The _new flag records that choice, and Get, Add, Add_Direct,
 * Refresh_Size_ByComMaterial and Close all dispatch on it. Open or Open_ByMDB must therefore run
 * before any other instance call. Only the backend created by Open writes files.
 */
using System.IO;

namespace LN
{
    /// <summary>
    /// 자재 데이터 베이스
    /// </summary>
    public class zLNMatData
    {
        public const string FileName = "SFMatData.mdb";
        public const string FileName_XML = "SFMatData.mst";
        public const string NewVersion = "1.00";

        /// <summary>
        /// Copies each of the two database files only when it is missing at vstrTo and present at
        /// vstrFrom, so an existing destination file is never overwritten. Paths are built by plain
        /// concatenation, so both folder strings need their trailing separator.
        /// </summary>
        public static void FileCopy(string vstrFrom, string vstrTo)
        {
            if (File.Exists(vstrTo + FileName) == false && File.Exists(vstrFrom + FileName) == true)
                File.Copy(vstrFrom + FileName, vstrTo + FileName);

            if (File.Exists(vstrTo + FileName_XML) == false && File.Exists(vstrFrom + FileName_XML) == true)
                File.Copy(vstrFrom + FileName_XML, vstrTo + FileName_XML);
        }

        /// <summary>
        /// Set by Open: true means _new_obj is in use, false means _old_obj. Before any Open it is
        /// false.
        /// </summary>
        bool _new;
        zLNMatData_New _new_obj;
        zLNMatData_Old _old_obj;

        #region Open
        /// <summary>
        /// 자제데이터베이스를 연다
        /// </summary>
        /// <param name="vstrInputFolder"></param>
        /// <returns></returns>
        public bool Open(string vstrInputFolder)
        {
            return Open(vstrInputFolder, true);
        }

        public bool Open_ByMDB(string vstrInputFolder)
        {
            return Open(vstrInputFolder, false);
        }

        /// <summary>
        /// Each call creates a new backend object of the chosen kind and returns that backend's own
        /// Open result.
        /// </summary>
        private bool Open(string vstrInputFolder, bool bNew)
        {
            _new = bNew == true;

            bool ret = false;
            if (_new == true)
            {
                _new_obj = new zLNMatData_New();
                ret = _new_obj.Open(vstrInputFolder);
            }
            else
            {
                _old_obj = new zLNMatData_Old();
                ret = _old_obj.Open(vstrInputFolder);
            }

            return ret;
        }

        #endregion

        #region Write_File
        /// <summary>
        /// 파일을 저장한다.
        /// </summary>
        public void Write_File()
        {
            // Saving happens only for the backend created by Open. After Open_ByMDB this returns
            // without doing anything.
            if (_new == false) return;
            _new_obj.Write_File();
        }
        #endregion

        #region
        /// <summary>
        /// 자제데이터베이스를 닫는다
        /// </summary>
        public void Close()
        {
            // Each branch checks its backend for null, so Close is harmless before Open or after a
            // failed construction.
            if (_new == true)
            {
                if (_new_obj != null)
                    _new_obj.Close();
            }
            else
            {
                if (_old_obj != null)
                    _old_obj.Close();
            }
        }
        #endregion

        #region Get
        /// <summary>
        /// 지정한 재질에 대한 정보를 리턴한다
        /// </summary>
        /// <param name="vintID_MaterialStd"></param>
        /// <param name="robjMaterial"></param>
        public void Get(int vintID_MaterialStd, out SteelFrame.BarModel.BarTypes.Material robjMaterial)
        {
            // The backend objects are only created in Open, so Get, Add and Refresh need a prior
            // Open call.
            if (_new == true)
                _new_obj.Get(vintID_MaterialStd, out robjMaterial);
            else
                _old_obj.Get(vintID_MaterialStd, out robjMaterial);
        }
        #endregion

        #region Refresh_Size_ByComMaterial
        public void Refresh_Size_ByComMaterial()
        {
            if (_new == true)
                _new_obj.Refresh_Size_ByComMaterial();
            else
                _old_obj.Refresh_Size_ByComMaterial();
        }


        #endregion

        #region Add
        public int Add(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            if (_new == true)
                return _new_obj.Add(vobjMaterial);
            else
                return _old_obj.Add(vobjMaterial);
        }
        public int Add_Direct(SteelFrame.BarModel.BarTypes.Material vobjMaterial)
        {
            if (_new == true)
                return _new_obj.Add_Direct(vobjMaterial);
            else
                return _old_obj.Add_Direct(vobjMaterial);
        }
        #endregion
    }
}
