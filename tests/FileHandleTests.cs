using System;
using System.IO;
using Xunit;

namespace BackUpAnyWhere.Tests
{
    // The backup, sync and old-file rules, through FileHandle on folders the test makes.
    public class FileHandleTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own instance, so every test gets two new temp folders. The
        /// destination is left for the run to create.
        /// </summary>
        readonly string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string destination = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FileHandleTests()
        {
            // One call creates docs and docs/sub, so the three files sit at three depths.
            Directory.CreateDirectory(Path.Combine(source, "docs", "sub"));
            File.WriteAllText(Path.Combine(source, "a.txt"), "a");
            File.WriteAllText(Path.Combine(source, "docs", "b.txt"), "b");
            File.WriteAllText(Path.Combine(source, "docs", "sub", "c.txt"), "c");
        }

        public void Dispose()
        {
            Directory.Delete(source, true);
            // The destination is checked because a test can finish before anything creates it.
            if (Directory.Exists(destination))
                Directory.Delete(destination, true);
        }

        FileHandle Run()
        {
            FileHandle handle = new FileHandle(source, destination);
            handle.FileCopyAndSync();
            return handle;
        }

        [Fact]
        public void BackupCopiesTheTreeAndSyncCopiesOnlyNewerFiles()
        {
            FileHandle first = Run();
            Assert.Equal("c", File.ReadAllText(Path.Combine(destination, "docs", "sub", "c.txt")));
            Assert.Equal(3, first.getFileCounter((int)Program.FileCounterType.FileCopy));
            // After a first run into an empty destination, both counters equal the three files.
            Assert.Equal(3, first.getFileCounter((int)Program.FileCounterType.FileExist));

            File.WriteAllText(Path.Combine(source, "docs", "b.txt"), "b2");
            // Moving the time a minute ahead keeps the source newer than its copy even when both
            // writes share a timestamp.
            File.SetLastWriteTime(Path.Combine(source, "docs", "b.txt"), DateTime.Now.AddMinutes(1));
            FileHandle second = Run();
            Assert.Equal("b2", File.ReadAllText(Path.Combine(destination, "docs", "b.txt")));
            Assert.Equal(0, second.getFileCounter((int)Program.FileCounterType.FileCopy));
            Assert.Equal(1, second.getFileCounter((int)Program.FileCounterType.FileSync));
            // On the second run, 1 synced plus 2 not copied accounts for all 3 files.
            Assert.Equal(2, second.getFileCounter((int)Program.FileCounterType.FileNotCopeid));
        }

        [Fact]
        public void CopyThatFailsInASubFolderReachesTheTotal()
        {
            // Folders where the copy of docs/sub/c.txt would go (Mono copies into a folder of
            // that name) make that copy fail.
            Directory.CreateDirectory(Path.Combine(destination, "docs", "sub", "c.txt", "c.txt"));

            FileHandle handle = Run();

            Assert.Equal(1, handle.getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid));
            // 1 failed plus 2 copied makes 3, so the failure deep in docs/sub is still counted.
            Assert.Equal(2, handle.getFileCounter((int)Program.FileCounterType.FileCopy));
        }

        [Fact]
        public void OldFilesAtTheDestinationAreListedAndDeleted()
        {
            Run();
            string old = Path.Combine(destination, "docs", "sub", "c.txt");
            string recent = Path.Combine(destination, "docs", "b.txt");
            File.SetLastWriteTime(Path.Combine(destination, "a.txt"), DateTime.Now.AddDays(-40));
            File.SetLastWriteTime(old, DateTime.Now.AddDays(-40));
            // Two files at 40 days and one at 30 give a count of 2, so the cutoff falls between
            // them.
            File.SetLastWriteTime(recent, DateTime.Now.AddDays(-30));

            // A new handle keeps the run's counters out of the delete count.
            FileHandle handle = new FileHandle(source, destination);
            var list = handle.FindOldFiles();

            Assert.Equal(2, handle.getFileCounter((int)Program.FileCounterType.FileToDelete));
            Assert.Contains(old, list);
            FileHandle.DeleteFileList(list);
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(recent));
        }

        [Fact]
        public void DirectoryNameIsRefusedWhenEmptyOrWithQuestionMark()
        {
            Assert.False(FileHandle.ValidateDirectoryName(""));
            Assert.False(FileHandle.ValidateDirectoryName("a?"));
            Assert.True(FileHandle.ValidateDirectoryName("Docs"));
        }
    }
}
