/*
 * Copies a folder tree into a backup location and finds backup files to prune, keeping tallies in
 * a counter array. FileCopyAndSync walks the source one folder at a time: it copies missing files,
 * overwrites older copies, and recurses through a fresh FileHandle per subfolder whose counters it
 * adds to its own. FindOldFiles walks the destination the same way and gathers files old by both
 * creation and write time, which DeleteFileList can then remove. Static helpers count files, check
 * names and measure drive use.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace BackUpAnyWhere
{
    public class FileHandle
    {
        /// <summary>
        /// Grows across calls to FindOldFiles, which appends to it and returns this same list
        /// object.
        /// </summary>
        List<String> FileDeleteList;
        String SourcePath;
        String DestinationPath;
        String[] SourceFileList;
        String[] SourceDirectoryList;
        String[] DestinationFileList;
        String[] DestinationDirectoryList;
        /// <summary>
        /// Age limit in whole days used by isFileTooOld.
        /// </summary>
        int NumOfDayForOld = 30;
        /// <summary>
        /// Indexed by Program.FileCounterType, whose values run from 1 to 6, so slot 0 is not
        /// touched by the counting code here.
        /// </summary>
        public int[] FileCounter = new int[7];

        public FileHandle(String _SourcePath, String _DestinationPath)
        {
            FileDeleteList = new List<String>();
            SourcePath = _SourcePath;
            DestinationPath = _DestinationPath;
            for (int i = 0; i < FileCounter.Length; i++)
                FileCounter[i] = 0;
        }
        public FileHandle()
        {
            FileDeleteList = new List<String>();
            SourcePath = null;
            DestinationPath = null;
            for (int i = 0; i < FileCounter.Length; i++)
                FileCounter[i] = 0;
        }
        public void setSourcePath(String path)
        {
            SourcePath = path;
        }

        public String getSourcePath()
        {
            return SourcePath;
        }

        public String getDestinationPath()
        {
            return DestinationPath;
        }

        public void SetDestinationPath(String path)
        {
            DestinationPath = path;
        }

        public int getFileCounter(int CounterID)
        {
            return FileCounter[CounterID];
        }

        public void setFileCounter(int CounterID, int Count)
        {
            FileCounter[CounterID] = Count;
        }

        public Boolean IsFileExist(String file)
        {
            if (File.Exists(file))
                return true;
            else
                return false;
        }

        public static Boolean isDirExist(String DirName)
        {
            if (Directory.Exists(DirName))
                return true;
            else
                return false;
        }

        public DateTime getFileWrittenTime(String file)
        {
            return File.GetLastWriteTime(file);

        }

        public DateTime getFileCreateTime(String file)
        {
            return File.GetCreationTime(file);
        }

        public String[] get_file_list()
        {

            SourceFileList = Directory.GetFiles(SourcePath);
            return SourceFileList;

        }

        public String[] Get_DestinationFileList()
        {

            DestinationFileList = Directory.GetFiles(DestinationPath);
            return DestinationFileList;

        }

        public String[] Get_Dirctory_list()
        {
            SourceDirectoryList = Directory.GetDirectories(SourcePath);
            return SourceDirectoryList;
        }

        public String[] Get_Dirctory_list_from_the_distination()
        {

            DestinationDirectoryList = Directory.GetDirectories(DestinationPath);
            return DestinationDirectoryList;
        }

        public static void CreateDirectory(String dir)
        {
            Directory.CreateDirectory(dir);
        }



        /// <summary>
        /// Results add to the counters rather than replace them, so a handle reused for a second
        /// run keeps the totals from the first.
        /// </summary>
        public void FileCopyAndSync()
        {
            String destPath = null;
            // A folder that throws on listing, such as one with denied access, is skipped as in
            // GetFilesRecursive, which left its files out of the count.
            try
            {
                SourceFileList = Directory.GetFiles(SourcePath);
                SourceDirectoryList = Directory.GetDirectories(SourcePath);
            }
            catch { return; }
            // FileExist counts every file listed in this folder, whether or not it is later
            // copied; the subfolder totals are added further down.
            setFileCounter((int)Program.FileCounterType.FileExist, SourceFileList.Length + getFileCounter((int)Program.FileCounterType.FileExist));

            // The destination folder is created before any copy so File.Copy has a folder to write
            // into; Directory.CreateDirectory also builds missing parent folders.
            if (!isDirExist(DestinationPath))
                CreateDirectory(DestinationPath);

            foreach (String file in SourceFileList)
            {
                // Fires once per file before the copy is tried, so the notification is sent for
                // skipped files too.
                BackUpForm.NotificationUpdate((int)Program.NotificationType.FileUpdate);
                // Keeps the part of the path after the source root and appends it to the
                // destination. For example, source C:\Data, file C:\Data\a.txt and destination
                // E:\Bak give E:\Bak\a.txt. The separator survives only when SourcePath has no
                // trailing one.
                destPath = DestinationPath + file.Substring(SourcePath.Length);
                if (!IsFileExist(destPath))
                {
                    try
                    {
                        File.Copy(file, destPath);
                        setFileCounter((int)Program.FileCounterType.FileCopy, getFileCounter((int)Program.FileCounterType.FileCopy) + 1);
                    }
                    catch
                    {
                        setFileCounter((int)Program.FileCounterType.FileCouldNotCopeid, getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid) + 1);
                    }
                }
                else
                {
                    // Only a strictly newer source write time triggers an overwrite. Equal or
                    // older times count as not copied, so a backup copy written later than its
                    // source is left alone.
                    if (getFileWrittenTime(file) > getFileWrittenTime(destPath))
                    {
                        try
                        {
                            File.Copy(file, destPath, true);
                            setFileCounter((int)Program.FileCounterType.FileSync, getFileCounter((int)Program.FileCounterType.FileSync) + 1);
                        }
                        catch
                        {
                            setFileCounter((int)Program.FileCounterType.FileCouldNotCopeid, getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid) + 1);
                        }
                    }
                    else
                        setFileCounter((int)Program.FileCounterType.FileNotCopeid, getFileCounter((int)Program.FileCounterType.FileNotCopeid) + 1);
                }
            }

            String destDir = null;
            foreach (String dir in SourceDirectoryList)
            {
                // Child handles start with zeroed counters, so adding their totals once here
                // covers the whole subtree without counting anything twice.
                destDir = DestinationPath + dir.Substring(SourcePath.Length);
                //call this method to copy all its inside
                FileHandle handle = new FileHandle(dir, destDir);
                handle.FileCopyAndSync();
                setFileCounter((int)Program.FileCounterType.FileCopy, getFileCounter((int)Program.FileCounterType.FileCopy) + handle.getFileCounter((int)Program.FileCounterType.FileCopy));
                setFileCounter((int)Program.FileCounterType.FileSync, getFileCounter((int)Program.FileCounterType.FileSync) + handle.getFileCounter((int)Program.FileCounterType.FileSync));
                setFileCounter((int)Program.FileCounterType.FileNotCopeid, getFileCounter((int)Program.FileCounterType.FileNotCopeid) + handle.getFileCounter((int)Program.FileCounterType.FileNotCopeid));
                setFileCounter((int)Program.FileCounterType.FileCouldNotCopeid, getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid) + handle.getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid));
                setFileCounter((int)Program.FileCounterType.FileExist, getFileCounter((int)Program.FileCounterType.FileExist) + handle.getFileCounter((int)Program.FileCounterType.FileExist));
            }
        }
        /// <summary>
        /// Only DestinationPath is walked; the source path is handed to each child unchanged and is
        /// not read.
        /// </summary>
        public List<String> FindOldFiles()
        {
            try
            {
                // If the destination folder cannot be listed, the catch below returns the list as
                // it stands, and this folder adds nothing.
                DestinationFileList = Directory.GetFiles(DestinationPath);
                DestinationDirectoryList = Directory.GetDirectories(DestinationPath);
            }
            catch { return FileDeleteList; }
            foreach (String file in DestinationFileList)
            {
                if (isFileTooOld(file))
                {
                    FileDeleteList.Add(file);
                    setFileCounter((int)Program.FileCounterType.FileToDelete, getFileCounter((int)Program.FileCounterType.FileToDelete) + 1);
                }
            }
            foreach (String dir in DestinationDirectoryList)
            {
                FileHandle handle = new FileHandle(this.getSourcePath(), dir);
                // Each child returns its own list, so appending it folds that subtree's old files
                // into this one.
                FileDeleteList.AddRange(handle.FindOldFiles());
                setFileCounter((int)Program.FileCounterType.FileToDelete, getFileCounter((int)Program.FileCounterType.FileToDelete) + handle.getFileCounter((int)Program.FileCounterType.FileToDelete));
            }
            return FileDeleteList;
        }

        private Boolean isFileTooOld(String FileName)
        {
            DateTime currentDate = DateTime.Now;
            DateTime fileCreateDate = getFileCreateTime(FileName);
            DateTime fileWriteDate = getFileWrittenTime(FileName);
            // Both ages must exceed the limit, and TimeSpan.Days drops partial days. A file
            // created 40 days ago but written 10 days ago stays. A write 30 days and 23 hours ago
            // counts as 30, which is not over 30.
            if (currentDate.Subtract(fileCreateDate).Days > NumOfDayForOld
           && currentDate.Subtract(fileWriteDate).Days > NumOfDayForOld)
                return true;
            return false;
        }


        public static void DeleteFileList(List<String> FileList)
        {
            foreach (String filename in FileList)
            {
                // An exception from any delete ends the loop and leaves the later entries in
                // place.
                File.Delete(filename);
            }
        }

        /// <summary>
        /// Counts files under Path with an explicit stack instead of recursion, reusing the
        /// parameter to hold the folder being read.
        /// </summary>
        public static int GetFilesRecursive(String Path)
        {
            List<String> fileList = new List<String>();
            Stack<String> pending = new Stack<String>();
            pending.Push(Path);
                        
            while (pending.Count > 0)
            {
                Path = pending.Pop();
                // A folder that throws is skipped: if GetFiles fails, none of its files count, and
                // in either case its subfolders are not pushed.
                try
                {
                    fileList.AddRange(Directory.GetFiles(Path, "*.*"));
                    String[] next = Directory.GetDirectories(Path);
                    foreach (String subdir in next)
                    {
                        pending.Push(subdir);
                    }
                   
                }
                catch { }
            }

            return fileList.Count;

        }

        public static Boolean ValidateDirectoryName(String NewDirName)
        {
            
                // Length is read first, so the name must not be null; any name that is neither
                // empty nor contains '?' returns true.
                if (NewDirName.Length == 0 ||        // file name cannot be nothing
                    NewDirName.Contains("?"))       // file name cannot have special character
                    return false;
            return true;

        }

        public static Int64 GetDriveUseSize(DriveInfo DriveToCheck)
        {
            // Used space is total size minus the space free to the current user; for example, 500
            // GB total and 120 GB free give 380 GB.
            return (DriveToCheck.TotalSize - DriveToCheck.AvailableFreeSpace);
        }
    }
}
