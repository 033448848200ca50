/*
 * Takes a zip snapshot of the master data under the project's input folder and keeps a bounded
 * history of these snapshots. Save_AutoSave drives the work in order: GetPathList and
 * AddMasterFolders choose the entries, CreateDestFolder copies them into a uniquely named temp
 * folder, CreateZip packs that folder into the AutoSave_Mst folder and removes the temp copy, and
 * DeleteOverHistory prunes the surplus archives. RestoreFromZip goes the other way, extracting an
 * archive and copying its top-level entries back over the input folder. The nested FileEntry type
 * carries each path with a flag that chooses between a folder copy and a file copy.
 */
using Geometry;
using System;
using System.Collections.Generic;
using System.IO;

using Ionic.Zip;

using SteelFrame;

namespace LN

{
    public class zLNBzMstAutoSave

    {
        /// <summary>
        /// マスター自動保存(zipファイル作成)を実行
        /// </summary>
        public static bool Save_AutoSave()

        {
            List<EntryContainer.FileEntry> prmPathList;
            // Each step returns false on failure and the method stops at the first one, so later
            // steps never work on a half-made copy; the reason is only written to the console.
            if (GetPathList(out prmPathList) == false) { Console.WriteLine("マスター自動登録ファイルパスリストの取得に失敗しました。"); return false; }

            string prmDestFolder, prmFileTitle;
            if (CreateDestFolder(prmPathList, out prmDestFolder, out prmFileTitle) == false)
            {
                Console.WriteLine("マスター自動登録フォルダー作成に失敗しました。");
                return false;
            }

            //自動保存先が参照不可なら作成
            if (Directory.Exists(prpPath_AutoSaveFolder) == false) Directory.CreateDirectory(prpPath_AutoSaveFolder);

            // The zip is saved directly into the auto-save folder, which is why the existence
            // check has to run before this call.
            if (CreateZip(prpPath_AutoSaveFolder, prmDestFolder, prmFileTitle) == false)
            {
                Console.WriteLine("マスター自動登録の圧縮に失敗しました。");
                return false;
            }

            // Pruning runs after the new archive is written, so the new zip already counts toward
            // the history limit.
            DeleteOverHistory();//自動保存可能数に達しているか確認＋処理

            return true;
        }
        public static bool Read_AutoSave(string vstrPath)

        {
            //処理無し

            return false;
        }
        //プロパティ

        private static string prpPath_AutoSaveFolder { get { return zDLFile.AddFolderYen(ProjectInfo.Sysp1.Input + "AutoSave_Mst"); } }
        //処理

        private static bool GetPathList(out List<EntryContainer.FileEntry> vrrPath)

        {
            vrrPath = new List<EntryContainer.FileEntry>();

            // Directory.GetFiles below lists top-level files only, so subfolders of the input
            // folder are taken only through AddMasterFolders.
            AddMasterFolders(ref vrrPath);

            //InputFolder直下のファイル追加
            foreach (string mloPath in Directory.GetFiles(ProjectInfo.Sysp1.Input)) vrrPath.Add(new EntryContainer.FileEntry() { File_Kind = EntryKinds.File_Kind.File, Path = mloPath });

            // Returns false only when there is neither a matching master folder nor a top-level
            // file, so an empty input folder aborts the save.
            if (vrrPath.Count == 0) return false;
            return true;
        }
        private static bool CreateDestFolder(List<EntryContainer.FileEntry> vrrPath, out string vrrDestFolder, out string vrrFileTitle)

        {
            string mloTemp = ProjectInfo.Sysp1.Temp; Directory.CreateDirectory(mloTemp);

            // The timestamp has one-second resolution, so two saves in the same second would
            // clash; the loop appends -1, -2 and so on until a free name is found, e.g. when
            // MSTyyyyMMddHHmmss exists, MSTyyyyMMddHHmmss-1 is tried next. The chosen title is
            // reused as the zip name.
            string mloDate = DateTime.Now.ToString("yyyyMMddHHmmss");

            vrrFileTitle = "MST" + mloDate;
            vrrDestFolder = zDLFile.AddFolderYen(mloTemp + vrrFileTitle);

            int idx = 0;
            while (true)//よっぽど早く完了しないかぎり秒単位で被ることはまず無い
            {
                if (Directory.Exists(vrrDestFolder) == false) break;
                idx++;
                vrrFileTitle = "MST" + mloDate + "-" + idx.ToString();
                vrrDestFolder = zDLFile.AddFolderYen(mloTemp + vrrFileTitle);
            }

            Directory.CreateDirectory(vrrDestFolder);

            try
            {
                for (int i = 0; i < vrrPath.Count; i++)
                {
                    EntryContainer.FileEntry tgtPath = vrrPath[i];
                    string name = Path.GetFileName(tgtPath.Path);

                    // Each entry lands in the temp folder under its own last path element, so a
                    // folder keeps its name as a subfolder, and a file copy may overwrite an
                    // existing file.
                    if (tgtPath.File_Kind == EntryKinds.File_Kind.Folder) zDLFile.CopyFolder(tgtPath.Path, zDLFile.AddFolderYen(vrrDestFolder + name));
                    else File.Copy(tgtPath.Path, vrrDestFolder + name, true);
                }
            }
            catch
            {
                return false;
            }

            //コピーしたファイルのReadOnly属性を解除しておく
            DirectoryInfo di = new DirectoryInfo(vrrDestFolder);
            // This matters because CreateZip later deletes this folder recursively, and
            // Directory.Delete fails on read-only files.
            ClearReadOnly(di);

            return true;
        }
        private static bool CreateZip(string vrrPath, string vrrDestFolder, string vrrFileTitle)

        {
            try
            {
                ZipFile tgtZip = new ZipFile(System.Text.Encoding.GetEncoding("shift_jis"));//要注意!! 日本語ファイル名対策(zLNAsmFixExtract.cs参照)
                tgtZip.UseUnicodeAsNecessary = true;
                tgtZip.CompressionLevel = Ionic.Zlib.CompressionLevel.BestSpeed;
                // The folder's contents go in at the archive root rather than under the temp
                // folder's name, which lets RestoreFromZip copy the extracted top-level entries
                // straight into the input folder.
                tgtZip.AddDirectory(vrrDestFolder);

                tgtZip.Save(vrrPath + vrrFileTitle + ".zip");
                tgtZip.Dispose();

                // The temp copy is removed only after the zip has been saved; a failure before
                // this point returns false and leaves the copy in the temp folder.
                Directory.Delete(vrrDestFolder, true);
            }
            catch
            {
                return false;
            }

            return true;
        }
        private static void DeleteOverHistory()

        {
            //保存先が無ければ抜け

            if (Directory.Exists(prpPath_AutoSaveFolder) == false) return;

            string[] prmFile = Directory.GetFiles(prpPath_AutoSaveFolder);

            List<string> cksPath = new List<string>();//日付順にしたいのでforで回して使用
            foreach (string mloFilePath in prmFile) cksPath.Add(mloFilePath);

            // With the limit of 50, nothing is deleted until there are at least 51 files; with 53
            // files the loop below deletes indices 50 to 52, which is three files.
            if (AutoSaveConstants.Historty_Count >= cksPath.Count) return;

            List<zDLSort<string, DateTime>> ckrLastWriteTime = new List<zDLSort<string, DateTime>>();
            DateTime mloCkWriteTime;

            for (int i = 0; i < cksPath.Count; i++)
            {
                //最終更新日取得
                mloCkWriteTime = File.GetLastWriteTime(cksPath[i]);

                ckrLastWriteTime.Add(new zDLSort<string, DateTime>(cksPath[i], mloCkWriteTime));
            }

            // The order comes from zDLSort's comparison, reversed; the paths are written back over
            // cksPath so that the first Historty_Count entries are the ones kept.
            ckrLastWriteTime.Sort(); ckrLastWriteTime.Reverse();

            for (int i = 0; i < ckrLastWriteTime.Count; i++) cksPath[i] = ckrLastWriteTime[i].Data;

            // The catch sits outside the loop, so deletion stops at the first file that fails, and
            // the remaining surplus files are left for a later save.
            try
            {
                //保存上限を超えたファイル(日付の古い方)を削除
                for (int i = AutoSaveConstants.Historty_Count; i < cksPath.Count; i++) File.Delete(cksPath[i]);
            }
            catch
            {
                //抜け
            }
        }
        private static bool RestoreFromZip(string vrrPath)

        {
            //INPUT系のマスター関連を削除する

            List<EntryContainer.FileEntry> prmPathList = new List<EntryContainer.FileEntry>();

            // The archive is extracted into a temp folder first, and the master folders are
            // deleted only after that succeeds, so files that exist only in the current data do
            // not survive the restore.
            AddMasterFolders(ref prmPathList);

            // The name is RST plus a one-second timestamp; a leftover folder with the same name is
            // wiped before extraction so that stale files are not mixed in.
            string mloExtractFolder = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Temp + "RST" + DateTime.Now.ToString("yyyyMMddHHmmss"));

            try
            {
                if (Directory.Exists(mloExtractFolder)) Directory.Delete(mloExtractFolder, true);
                Directory.CreateDirectory(mloExtractFolder);
                ZipFile tgtZip = new ZipFile(vrrPath, System.Text.Encoding.GetEncoding("shift_jis"));
                tgtZip.UseUnicodeAsNecessary = true;//要注意!! 日本語ファイル名対策(zLNAsmFixExtract.cs参照)
                tgtZip.ExtractAll(mloExtractFolder, ExtractExistingFileAction.OverwriteSilently);
                tgtZip.Dispose();
            }
            catch (Exception)
            {
                return false;
            }

            for (int i = 0; i < prmPathList.Count; i++)
            {
                EntryContainer.FileEntry tgtPath = prmPathList[i];

                // These deletes run outside the try, so an exception here propagates to the caller
                // before anything is copied back.
                if (tgtPath.File_Kind == EntryKinds.File_Kind.Folder) Directory.Delete(tgtPath.Path, true);
                else File.Delete(tgtPath.Path);

            }

            try
            {
                string mloInput = zDLFile.AddFolderYen(ProjectInfo.Sysp1.Input);
                // Folders are copied before files, and both overwrite entries of the same name;
                // files lying directly in the input folder that are not in the archive remain,
                // since only the master folders were deleted.
                foreach (string mlrPath in Directory.GetDirectories(mloExtractFolder)) zDLFile.CopyFolder(mlrPath, zDLFile.AddFolderYen(mloInput + Path.GetFileName(mlrPath)));
                foreach (string mlrPath in Directory.GetFiles(mloExtractFolder)) File.Copy(mlrPath, mloInput + Path.GetFileName(mlrPath), true);
            }
            catch (Exception)
            {
                return false;
            }

            try
            {
                // Read-only attributes are cleared so that the recursive delete can succeed; a
                // failure here is ignored because the restore itself has already finished.
                ClearReadOnly(new DirectoryInfo(mloExtractFolder));
                Directory.Delete(mloExtractFolder, true);
            }
            catch (Exception)
            {
                //抜け
            }

            return true;
        }
        private static void AddMasterFolders(ref List<EntryContainer.FileEntry> vrrPathList)

        {
            string mloTitle;

            foreach (string mlrPath in Directory.GetDirectories(ProjectInfo.Sysp1.Input))
            {
                mloTitle = Path.GetFileName(mlrPath);

                // A folder is taken only on an exact name match with one of these four titles; any
                // other subfolder of the input folder, the auto-save folder included, is skipped.
                switch (mloTitle)
                {
                    case "MstFig":
                    case "SFP-Bolt":
                    case "SFP-HoleDia":
                    case "WeldMstData":
                        vrrPathList.Add(new EntryContainer.FileEntry() { File_Kind = EntryKinds.File_Kind.Folder, Path = mlrPath });
                        break;
                }
            }
        }
        private static void ClearReadOnly(DirectoryInfo di)

        {

            // Setting Normal replaces every attribute, not just read-only, so flags such as hidden
            // on a read-only item are dropped as well; the recursion then walks every subfolder.
            if ((di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) di.Attributes = FileAttributes.Normal;

            foreach (FileInfo fi in di.GetFiles()) if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly) fi.Attributes = FileAttributes.Normal;

            foreach (DirectoryInfo i in di.GetDirectories()) ClearReadOnly(i);
        }
        //独自定義

        public class AutoSaveConstants

        {
            public const string FileNamePrefix = "MST";//MST20141211165959や、MST20141211165959-1(重複分)で管理
            public const int Historty_Count = 50;//自動保存の履歴上限数
        }
        private class EntryContainer

        {
            public class FileEntry
            {
                public string Path;
                public EntryKinds.File_Kind File_Kind;

                /// <summary>
                /// Defaults to a file entry with an empty path; the callers set both fields through
                /// object initializers.
                /// </summary>
                public FileEntry()
                {
                    this.Path = string.Empty;
                    this.File_Kind = EntryKinds.File_Kind.File;
                }
            }
        }
        private class EntryKinds

        {
            public enum File_Kind : byte
            {
                Folder,
                File
            }
        }
    }
}
