/*
 * Makes a timestamped backup of the parameter folder under the project input folder and keeps a
 * rolling history of these backups. Save_AutoSave runs the steps in a fixed order:
 * GetDataFilePaths finds the LNP-Para folder, CreateAutoSaveFolder copies it into a new, uniquely
 * named working folder inside AutoSave_Para, ZipFolder compresses that folder into a .zip beside
 * it and deletes the working folder, and DeleteOldFile trims the archives to the newest 50. Each
 * step reports failure through its bool result, and the first failure stops the chain.
 * RestoreFromZip replaces the parameter folders with the contents of an archive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;
using Microsoft.VisualBasic.FileIO;
using Geometry;
using SteelFrame;
using LN;

namespace LN
{
    public class zLNParaAutoSave
    {
        /// <summary>
        /// Returns false at the first failing step, and later steps do not run. An exception from
        /// Directory.GetDirectories, for example when the input folder is missing, is not caught
        /// here.
        /// </summary>
        public static bool Save_AutoSave()
        {
            List<Entries.BackupEntry> datapaths;
            if (!GetDataFilePaths(out datapaths)) { Console.WriteLine("パラメーター自動登録ファイルパスの取得に失敗しました。"); return false; }
            string folderFullPath; string folderPath; string filename;
            if (!CreateAutoSaveFolder(datapaths, out folderFullPath, out folderPath, out filename))
            { Console.WriteLine("パラメーター自動登録フォルダー作成に失敗しました。"); return false; }
            if (!ZipFolder(folderFullPath, folderPath, filename))
            { Console.WriteLine("パラメーター自動登録の圧縮に失敗しました。"); return false; }
            DeleteOldFile();
            return true;
        }

        public class AutoSaveConstants
        {
            public const string FileNamePrefix = "Para";
            /// <summary>
            /// The number of .zip archives that DeleteOldFile keeps in the AutoSave_Para folder.
            /// </summary>
            public const int Historty_Count = 50;
        }
        private class Entries
        {
            /// <summary>
            /// One item to back up. File_Kind decides whether it is copied as a whole directory
            /// tree or as a single file.
            /// </summary>
            public class BackupEntry
            {
                public string Path;
                public EntryKinds.File_Kind File_Kind;
                public BackupEntry()
                {
                    Path = string.Empty;
                    File_Kind = EntryKinds.File_Kind.File;
                }
            }
        }
        private class EntryKinds
        {
            public enum File_Kind : byte
            {
                Folder = 0,
                File   = 1
            }
        }
        
        /// <summary>
        /// パラメーター自動登録用のパスを返却する。
        /// </summary>
        private static string prpPath_AutoSaveFolder
        {
            get
            {
                return zDLFile.AddFolderYen(ProjectInfo.Sysp1.Input + "AutoSave_Para");
            }
        }

        /// <summary>
        /// パラメーターフォルダを特定しパスを返却する
        /// //読み込みデータのフォルダ、ファイルを返却する
        /// </summary>
        private static bool GetDataFilePaths(out List<Entries.BackupEntry> a_datapaths)
        {
            a_datapaths = new List<Entries.BackupEntry>();
            GetDataFilePath(ref a_datapaths);

            // The list is empty when the input folder has no LNP-Para subfolder. Save_AutoSave
            // then stops before the AutoSave_Para folder is created.
            if (a_datapaths.Count == 0) { return false; }
            return true;
        }
        /// <summary>
        /// パラメーター自動登録フォルダを作成する
        /// </summary>
        private static bool CreateAutoSaveFolder(List<Entries.BackupEntry> a_datapaths, out string Ret_AutoSaveDataFullPath, out string Ret_AutoSaveDataPath, out string Ret_AutoSaveDataName)
        {
            Ret_AutoSaveDataPath = prpPath_AutoSaveFolder;
            Directory.CreateDirectory(Ret_AutoSaveDataPath);
            // The timestamp has one-second resolution, so two saves within the same second produce
            // the same name. The loop below handles that case.
            string datetimeName = DateTime.Now.ToString("yyyyMMddHHmmss");
            Ret_AutoSaveDataName = AutoSaveConstants.FileNamePrefix + datetimeName;
            Ret_AutoSaveDataFullPath = zDLFile.AddFolderYen(Ret_AutoSaveDataPath + Ret_AutoSaveDataName);
            int cnt = 0;
            while (true)
            {
                if (!Directory.Exists(Ret_AutoSaveDataFullPath)) { break; }
                cnt++;
                // On a clash, the name becomes the timestamp plus a counter, such as
                // yyyyMMddHHmmss-1 and then -2, without the prefix. The counter grows until no
                // folder of that name exists.
                Ret_AutoSaveDataName =datetimeName + "-" + cnt;
                Ret_AutoSaveDataFullPath = zDLFile.AddFolderYen(Ret_AutoSaveDataPath + Ret_AutoSaveDataName);
            }
            Directory.CreateDirectory(Ret_AutoSaveDataFullPath);

            int i;
            Entries.BackupEntry a_datapath;
            string name;
            try
            {
                // Each item's own name is appended directly to the working folder path, with no
                // separator added here. LNP-Para therefore ends up as a subfolder of the working
                // folder.
                for (i = 0; i < a_datapaths.Count; i++)
                {
                    a_datapath = a_datapaths[i];
                    name=Path.GetFileName(a_datapath.Path);
                    // AllDialogs lets CopyDirectory show its progress and error dialogs. With
                    // UICancelOption.DoNothing, a user cancel does not throw.
                    if (a_datapath.File_Kind == EntryKinds.File_Kind.Folder)
                    { FileSystem.CopyDirectory(a_datapath.Path, Ret_AutoSaveDataFullPath + name, UIOption.AllDialogs, UICancelOption.DoNothing); }
                    else { File.Copy(a_datapath.Path, Ret_AutoSaveDataFullPath + name, true); }
                }
            }
            catch { return false; }
            return true;
        }
        /// <summary>
        /// フォルダーを指定された場所に圧縮する
        /// </summary>
        private static bool ZipFolder(string a_FolderFullPath, string a_SaveFolderPath, string a_ZipName)
        {
            try
            {
                Ionic.Zip.ZipFile a_ZipFile;
                a_ZipFile = new Ionic.Zip.ZipFile(Encoding.GetEncoding("shift_jis"));
                a_ZipFile.UseUnicodeAsNecessary = true;//zipファイル内にUtf-8形式でファイルパスを記録するように設定する
                a_ZipFile.CompressionLevel = Ionic.Zlib.CompressionLevel.Level1;//圧縮時間短く
                // The working folder's contents go into the archive. The root of the archive
                // therefore holds the LNP-Para folder, which RestoreFromZip relies on when it
                // extracts into the input folder.
                a_ZipFile.AddDirectory(a_FolderFullPath);
                // The archive is saved next to the working folder under the same name, so a
                // working folder named Para<timestamp> becomes Para<timestamp>.zip.
                a_ZipFile.Save(a_SaveFolderPath + a_ZipName + ".zip");
                a_ZipFile.Dispose();
                // The copied folder is removed only after the archive has been saved. Only the
                // .zip remains as history.
                Directory.Delete(a_FolderFullPath, true);

            }
            catch { return false; }

            return true;
        }
        /// <summary>
        /// パラメーター自動登録用のファイルパスを取得する
        /// 読み込みデータのフォルダ、ファイルを返却する
        /// </summary>
        private static void GetDataFilePath(ref List<Entries.BackupEntry> a_DataPathArray)
        {
            // Only the direct subfolders of the input folder are scanned. An exact name match on
            // LNP-Para therefore yields zero or one entry.
            string[] folderpaths = Directory.GetDirectories(ProjectInfo.Sysp1.Input);
            foreach (string folderpath in folderpaths)
            {
                string foldername = Path.GetFileName(folderpath);
                switch (foldername)
                {
                    case "LNP-Para"://パラメーター登録のフォルダ
                        a_DataPathArray.Add(new Entries.BackupEntry() { File_Kind = EntryKinds.File_Kind.Folder, Path = folderpath });
                        break;
                }
            }
        }
        /// <summary>
        /// パラメーター自動登録の古いものを削除する
        /// </summary>
        private static void DeleteOldFile()
        {
            if (!Directory.Exists(prpPath_AutoSaveFolder)) { return; }
            // Only files are counted, so the working folders left in AutoSave_Para do not count
            // toward the limit.
            string[] filepaths = Directory.GetFiles(prpPath_AutoSaveFolder);
            List<string> filepathlist = new List<string>();
            foreach (string filepath in filepaths)
            {
                filepathlist.Add(filepath);
            }
            // With 50 or fewer archives, nothing is deleted. For example, with 53 archives the
            // loop below deletes the three at positions 50 to 52.
            if (filepathlist.Count <= AutoSaveConstants.Historty_Count) { return; }
            List<zDLSort<string, DateTime>> zddlsortA = new List<zDLSort<string,DateTime>>();
            int i;
            DateTime lastupdtime;
            for (i = 0; i < filepathlist.Count; i++)
            { //最終更新日時を取得する
                lastupdtime = File.GetLastWriteTime(filepathlist[i]);//最終更新日時を取得する
                zddlsortA.Add(new zDLSort<string, DateTime>(filepathlist[i], lastupdtime));
            }
            // The deletion loop keeps the first Historty_Count entries, so it depends on this Sort
            // and Reverse placing the most recently written files first.
            zddlsortA.Sort();     //降順で並び替える
            zddlsortA.Reverse();  //降順で並び替える
            for (i = 0; i < zddlsortA.Count; i++)
            {
                filepathlist[i] = zddlsortA[i].Data;
            }
            try
            {
                // Failure to delete one file ends the loop silently, and the remaining old files
                // stay until the next save.
                for (i = AutoSaveConstants.Historty_Count; i < filepathlist.Count; i++)
                {
                    File.Delete(filepathlist[i]);
                }
            }
            catch { }
        }

        /// <summary>
        /// 自動登録パラメータを解凍して取り込む
        /// </summary>
        private static bool RestoreFromZip(string a_ZipFilePath)
        {
            List<Entries.BackupEntry> DataPathA = new List<Entries.BackupEntry>();
            // The current parameter folders are deleted before extraction starts, and only after
            // the archive has been opened and test-extracted successfully.
            if (!Ionic.Zip.ZipFile.IsZipFile(a_ZipFilePath, true)) { return false; }
            // The current parameter folder is listed in the same way as for a backup, so only
            // LNP-Para under the input folder is removed.
            GetDataFilePath(ref DataPathA);
            for (int i = 0; i < DataPathA.Count; i++)
            {
                Entries.BackupEntry DataPathC = DataPathA[i];
                if (DataPathC.File_Kind == EntryKinds.File_Kind.Folder) { Directory.Delete(DataPathC.Path, true); }
                else { File.Delete(DataPathC.Path); }
            }
            try
            {
                Ionic.Zip.ZipFile zipf_Ext;
                zipf_Ext = new Ionic.Zip.ZipFile(a_ZipFilePath, Encoding.GetEncoding("shift_jis"));
                zipf_Ext.UseUnicodeAsNecessary = true;
                // Extracting into the input folder recreates LNP-Para there from the archive root.
                // Any existing files with the same names are overwritten without a prompt.
                zipf_Ext.ExtractAll(ProjectInfo.Sysp1.Input, Ionic.Zip.ExtractExistingFileAction.OverwriteSilently);
                zipf_Ext.Dispose();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }


    }
}
