/*
 * Backs up the files on the drive the program runs from to a folder on another drive that the user
 * picks. On load the form counts the source files for the progress bar and starts one thread per
 * other drive to check whether it can hold the backup. Picking a drive and folder stores the path
 * in newDirName. The start button saves that path to the INI file and runs the copy on a worker
 * thread. A UI timer polls the static counters the worker updates, and closes the form once
 * CloseForm becomes true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices.ComTypes;

namespace BackUpAnyWhere
{
    public partial class BackUpForm : Form
    {
        /// <summary>
        /// Worker thread that runs StartFileCopy; it stays null until a backup starts, and
        /// StopThreads checks for that.
        /// </summary>
        public Thread FileCopyThread;

        /// <summary>
        /// Files handled so far; NotificationUpdate increments it and each timer tick copies it
        /// into the progress bar.
        /// </summary>
        public static Int32 ProgressCount = 0;
        /// <summary>
        /// Old files reported by FileHandle.FindOldFiles after a copy; it is static so it outlives
        /// the form.
        /// </summary>
        public static List<string> FileToDeleteList = new List<string>();

        /// <summary>
        /// Destination folder for the backup. It is read from the INI file, set from the tree
        /// selection or from a newly created folder, and written back to the INI file when the
        /// backup starts.
        /// </summary>
        public String newDirName = "";

        /// <summary>
        /// One entry per drive other than the source drive, filled by GetDriveList. Its index
        /// matches the combo box index, because both are filled in the same order.
        /// </summary>
        public DriveProperties[] compDriveList = new DriveProperties[MAX_DRIVE];
        /// <summary>
        /// Count of used entries in compDriveList. GetDriveList counts on from its current value,
        /// so it starts at zero.
        /// </summary>
        public Int32 driveNum = 0;
        /// <summary>
        /// Slot 0 holds the total source file count set in Load; the other slots get the counters
        /// copied from FileHandle by the Program.FileCounterType indexes.
        /// </summary>
        public static Int32[] FileCounter = new Int32[7];
        public const Int32 MAX_DRIVE = 28;
        /// <summary>
        /// Set by the worker when copying ends, or by a FormClose notification; the next timer tick
        /// then closes the form.
        /// </summary>
        public static Boolean CloseForm = false;

        /// <summary>
        /// Drive check results, stored as Int32 in DriveProperties._reason. HasntCheckYet stays
        /// until that drive's checker thread has finished.
        /// </summary>
        public enum ErrorReason
        {
            NoProblem,
            ReadOnly,
            NoSpace,
            NoEnoughSpace,
            UnAvailableNet,
            HasntCheckYet
        }

        /// <summary>
        /// Chooses which start-up layout Load shows. ChangeDirButton_Click and
        /// DirectoryTreeView_AfterSelect change it later.
        /// </summary>
        public static Int32 currentRunningCase = 0;

        /// <summary>
        /// The use case is stored before InitializeComponent, so it is already set when the Load
        /// handler runs.
        /// </summary>
        public BackUpForm(Int32 Stat)
        {
            currentRunningCase = Stat;
            InitializeComponent();
        }

        /// <summary>
        /// Lays out the form for the use case passed to the constructor, sizes the progress bar,
        /// and starts the drive checks.
        /// </summary>
        private void BackUpForm_Load(object sender, EventArgs e)
        {
            Text = "BackUp AnyWhere© - " + System.Environment.MachineName;
            ProgressBarTimer.Enabled = false;

            CopyProgressBar.Value = 0;
            CopyProgressBar.Visible = false;
           
            // The progress maximum is the number of files under the root of the drive the
            // executable runs from, which is the same root StartFileCopy copies from.
            CopyProgressBar.Maximum = FileHandle.GetFilesRecursive(Path.GetPathRoot(Application.ExecutablePath));
            FileCounter[0] = CopyProgressBar.Maximum;

            // First run, or a saved path that is not usable: the user must pick a destination
            // before the start button is enabled.
            if (currentRunningCase == (int)Program.UseCase.UC1 || currentRunningCase == (int)Program.UseCase.UC1_1)
            {
                StartBackUpButton.Enabled = false;
                changeDirButton.Enabled = true;
                changeDirButton.Text = "Set &Directory";
                StartBackUpButton.Text = "Start &Backup";

                if (currentRunningCase == (int)Program.UseCase.UC1)
                    DisplayUserMessage(1, "");
                else
                    DisplayUserMessage(10, "");
            }
            
            else if (currentRunningCase == (int)Program.UseCase.UC2 || currentRunningCase == (int)Program.UseCase.UC3_1 || currentRunningCase == (int)Program.UseCase.UC3_2)
            {
                autoSyncCheckBox.Visible = true;
                autoSyncCheckBox.Checked = IniFileHandle.isAutomated();

                StartBackUpButton.Enabled = true;
                changeDirButton.Enabled = true;
                changeDirButton.Text = "Change &Directory";
                StartBackUpButton.Text = "Start &Synchronize";

                newDirName = IniFileHandle.readKey("Path");
                DisplayUserMessage(4, newDirName);

                // Automatic run: the form minimises and starts the sync right away with the saved
                // path, without user input.
                if (currentRunningCase == (int)Program.UseCase.UC3_1)
                {
                    WindowState = FormWindowState.Minimized;
                    StartBackUpButton_Click(new object(), new EventArgs());
                }
            }
            
            // Runs in every use case, so the drive checks are under way before the user opens the
            // drive list.
            driveNum = GetDriveList();
            DriveComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Switches to destination selection: it shows the drive list and folder tree and enlarges
        /// the window to reveal them.
        /// </summary>
        private void ChangeDirButton_Click(object sender, EventArgs e)
        {
            StartBackUpButton.Enabled = false;
            StartBackUpButton.Text = "Start &Backup";
            currentRunningCase = (int)Program.UseCase.UC1_1;
            // The window grows from 204 to 326 pixels high, so the controls at y 204 and 231 come
            // into view and the progress bar moves below them.
            CopyProgressBar.Location = new System.Drawing.Point(171, 310);

            DisplayUserMessage(2, "");
            GreyLine.Visible = true;
            WhiteLine.Visible = true;
            DriveComboBox.Visible = true;
            DirectoryTreeView.Visible = true;
            changeDirButton.Enabled = false;

            ClientSize = new Size(373, 326);

            // The combo is refilled with the same ComboItem objects the checker threads update, so
            // each drive keeps its current colour.
            DriveComboBox.Items.Clear();
            for (Int32 i = 0; i < driveNum; i++)
                DriveComboBox.Items.Add(compDriveList[i]._comboItem);

        }

        /// <summary>
        /// Called from Dispose, so a copy still running on the worker thread is stopped when the
        /// form goes away.
        /// </summary>
        private void StopThreads()
        {
            if (FileCopyThread != null)
                FileCopyThread.Abort();
        }

        /// <summary>
        /// Adds each drive except the source drive to compDriveList and the combo box in grey, and
        /// starts a checker thread for it. It returns the new count.
        /// </summary>
        private Int32 GetDriveList()
        {
            DriveInfo[] _drives = DriveInfo.GetDrives();

            foreach (DriveInfo drive in _drives)
            {
                // The drive name is compared with the root of the executable path (for example
                // "E:\"), so the source drive is never offered as a destination.
                if (string.Compare(drive.Name, Path.GetPathRoot(Application.ExecutablePath)) != 0)
                {
                    compDriveList[driveNum] = new DriveProperties();

                    compDriveList[driveNum]._driveName = drive.Name;
                    compDriveList[driveNum]._rootDirectory = drive.RootDirectory;
                    compDriveList[driveNum]._drive = drive;
                    compDriveList[driveNum]._reason = (Int32)ErrorReason.HasntCheckYet;
                    compDriveList[driveNum]._driveReady = false;

                    compDriveList[driveNum]._comboItem = new ComboItem(drive.Name, Color.LightGray);
                    compDriveList[driveNum]._thread = new Thread(UpdateDriveAvailability);
                    DriveComboBox.Items.Add(compDriveList[driveNum]._comboItem);
                    // The index is passed as the thread argument, so each thread writes only to
                    // its own compDriveList entry.
                    compDriveList[driveNum]._thread.Start(driveNum);
                    compDriveList[driveNum]._thread.Name = drive.Name;

                    driveNum++;
                }
            }

            return (driveNum);
        }

        /// <summary>
        /// Runs on a checker thread. It decides whether the drive can hold the backup and records
        /// the result in the entry's _driveReady, colour and _reason.
        /// </summary>
        private void UpdateDriveAvailability(object driveNum)
        {
            // The space needed is taken as the used size of the whole source drive, not as a file
            // count.
            Int64 directorySize = FileHandle.GetDriveUseSize(new DriveInfo(Path.GetPathRoot(Application.ExecutablePath)));
            
            // A drive that is not ready gets UnAvailableNet and keeps its grey colour, with
            // _driveReady left false.
            if (compDriveList[(Int32)driveNum]._drive.IsReady)
            {
                // Example: with 3 GB used on the source and 10 GB free on this drive, the drive is
                // marked ready and drawn black.
                if (compDriveList[(Int32)driveNum]._drive.AvailableFreeSpace > 0 && directorySize < compDriveList[(Int32)driveNum]._drive.AvailableFreeSpace)
                {
                    compDriveList[(Int32)driveNum]._driveReady = true;
                    compDriveList[(Int32)driveNum]._comboItem._color = Color.Black;
                    compDriveList[(Int32)driveNum]._reason = (Int32)ErrorReason.NoProblem;
                }
                else
                {
                    // Example: with 12 GB used on the source and 10 GB free, this gives
                    // NoEnoughSpace; other rejected cases end as ReadOnly.
                    if (directorySize > compDriveList[(Int32)driveNum]._drive.AvailableFreeSpace)
                    {
                        compDriveList[(Int32)driveNum]._driveReady = false;
                        compDriveList[(Int32)driveNum]._comboItem._color = Color.Red;
                        compDriveList[(Int32)driveNum]._reason = (Int32)ErrorReason.NoEnoughSpace;
                    }
                    else
                    {
                        compDriveList[(Int32)driveNum]._driveReady = false;
                        compDriveList[(Int32)driveNum]._comboItem._color = Color.Red;
                        compDriveList[(Int32)driveNum]._reason = (Int32)ErrorReason.ReadOnly;
                    }
                }
            }
            else
                compDriveList[(Int32)driveNum]._reason = (Int32)ErrorReason.UnAvailableNet;
        }

        private void FilesRecursive(Object driveName)
        {
            FileHandle.GetFilesRecursive(driveName.ToString());
        }

        /// <summary>
        /// Shows the root of the chosen drive in the tree, or a single node that explains why the
        /// drive cannot be used. It also resets the buttons until a folder is picked.
        /// </summary>
        private void DriveComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            DirectoryTreeView.Visible = true;
            DirectoryTreeView.Name = "Main";
            String pathRoot;

            // The rebuild is skipped when the tree root already shows this drive. A message node
            // never matches the drive name, so choosing the same drive again after a message
            // rechecks it.
            if (DriveComboBox.SelectedIndex > -1
                && !(DirectoryTreeView.Nodes.Count > 0
                && compDriveList[DriveComboBox.SelectedIndex]._driveName == DirectoryTreeView.Nodes[0].Text))
            {
                switch (compDriveList[DriveComboBox.SelectedIndex]._reason)
                {
                    case (Int32)ErrorReason.NoProblem:
                        DirectoryTreeView.Nodes.Clear();
                        pathRoot = compDriveList[DriveComboBox.SelectedIndex]._rootDirectory.Name;
                        DirectoryTreeView.Nodes.Add(pathRoot);
                        // A blank child is added only when the root has subfolders, so the tree
                        // shows an expand mark without reading the whole drive.
                        if (FolderTreeView.HasSubFolders(pathRoot))
                            DirectoryTreeView.Nodes[0].Nodes.Add("");
                        break;

                    case (Int32)ErrorReason.NoEnoughSpace:
                        DirectoryTreeView.Nodes.Clear();
                        DirectoryTreeView.Nodes.Add("Drive " + compDriveList[DriveComboBox.SelectedIndex]._driveName + " has no enough space for the backup\n");
                        break;

                    case (Int32)ErrorReason.NoSpace:
                        DirectoryTreeView.Nodes.Clear();
                        DirectoryTreeView.Nodes.Add("Drive " + compDriveList[DriveComboBox.SelectedIndex]._driveName + " has no available space for the backup\n");
                        break;

                    case (Int32)ErrorReason.ReadOnly:
                        DirectoryTreeView.Nodes.Clear();
                        DirectoryTreeView.Nodes.Add("Drive " + compDriveList[DriveComboBox.SelectedIndex]._driveName + " is READ ONLY drive and cannot be use for the backup");
                        break;

                    case (Int32)ErrorReason.UnAvailableNet:
                        DirectoryTreeView.Nodes.Clear();
                        DirectoryTreeView.Nodes.Add("Drive " + compDriveList[DriveComboBox.SelectedIndex]._driveName + " is not available this time\n");
                        break;

                    case (Int32)ErrorReason.HasntCheckYet:
                        DirectoryTreeView.Nodes.Clear();
                        DirectoryTreeView.Nodes.Add("Drive " + compDriveList[DriveComboBox.SelectedIndex]._driveName + " is still under verification\n");
                        break;
                }

                // After any change of drive the destination is unconfirmed again, so the start and
                // create-folder buttons stay disabled until a folder is selected.
                DisplayUserMessage(2, "");
                StartBackUpButton.Enabled = false;
                createDirButton.Enabled = false;
            }
        }

        /// <summary>
        /// Owner drawing lets each drive show its check state as colour: grey for pending or
        /// unavailable, black for usable, red for rejected.
        /// </summary>
        private void DriveComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                ComboItem comboItem = DriveComboBox.Items[e.Index] as ComboItem;

                SolidBrush strBrush = new SolidBrush(comboItem._color);
                e.Graphics.DrawString(comboItem._str, DriveComboBox.Font, strBrush, e.Bounds);
                strBrush.Dispose();
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Only a ready drive accepts a folder selection. On a rejected drive, clicking a message
        /// node leaves the buttons as they are.
        /// </summary>
        private void DirectoryTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (compDriveList[DriveComboBox.SelectedIndex]._driveReady == true)
            {
                createDirButton.Enabled = true;
                createDirButton.Visible = true;
                autoSyncCheckBox.Visible = true;
                StartBackUpButton.Enabled = true;
                newDirName = e.Node.FullPath;
                DisplayUserMessage(3, newDirName);

                // Picking the path already saved in the INI file turns the action into a sync; any
                // other path is a new backup.
                if (string.Compare(newDirName, IniFileHandle.readKey("Path")) == 0)
                {
                    StartBackUpButton.Text = "Start &Synchronize";
                    currentRunningCase = (int)Program.UseCase.UC2; 
                }
                else
                {
                    StartBackUpButton.Text = "Start &Backup";
                    currentRunningCase = (int)Program.UseCase.UC1_1;
                }
            }
        }

        /// <summary>
        /// Maps a string key to a warning box; keys not listed here show nothing.
        /// </summary>
        private void DisplayError(string ErrorMesage)
        {
            switch (ErrorMesage)
            {
                case "PathNotAvailable":
                    MessageBox.Show("The Path which is configured in the ini file is not Available\nPlease select a new ", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    break;

                case "InvalidDirectoryName":
                    MessageBox.Show("The new directory name invalid\nPlease type a new one", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    break;
            }
        }

        /// <summary>
        /// Fills the message label with the text for the given ID; only 1, 2, 3, 4 and 10 set text,
        /// and the DirName argument is used only by 3 and 4.
        /// </summary>
        private void DisplayUserMessage(Int32 messageID, string DirName)
        {
            switch (messageID)
            {
                case 1: //first time using this product
                    DebugMessage("\nUseCase 1\n");
                    userMessageLabel.Text = "Hello\n\n";
                    userMessageLabel.Text += "This program will automatically backup your\n";
                    userMessageLabel.Text += "personal files, located on your flash drive.\n\n";
                    userMessageLabel.Text += "Please select the destination of the backup.";
                    break;

                case 2: // change directory
                    userMessageLabel.Text = "Hello\n\n";
                    userMessageLabel.Text += "Please use the drop down menu to select the\n";
                    userMessageLabel.Text += "drive and the path for the backup destination.";
                    break;

                case 3: // about to start backing up
                    userMessageLabel.Text = "Hello\n\n";
                    userMessageLabel.Text += "You have choose to backup your data to\n";
                    userMessageLabel.Text += "   " + DirName + "\n\n";
                    userMessageLabel.Text += "Please select StartBackUp to continue\n";
                    break;

                case 4: // second time running the program
                    DebugMessage("\nUseCase 2\n");
                    userMessageLabel.Text = "Welcome Back\n\n";
                    userMessageLabel.Text += "Your last backup is located at\n";
                    userMessageLabel.Text += "   " + DirName + "\n\n";
                    userMessageLabel.Text += "Please select StartBackUp or Change Directory\n";
                    break;

                case 10: // second time running the program but the path that has been configured was not available this time 
                    DebugMessage("\nUseCase 1_1\n");
                    userMessageLabel.Text = "Welcome Back\n\n";
                    userMessageLabel.Text += "Unfortunately, the path which has been use\n";
                    userMessageLabel.Text += "for the previous backup is unalienable.\n\n";
                    userMessageLabel.Text += "Please select the destination of the backup.";
                    break;

                default:
                    DebugMessage("\nDefault case\n");
                    break;
            }
        }

        /// <summary>
        /// Writes to the console only, so the text is seen only when the process has a console
        /// attached.
        /// </summary>
        private void DebugMessage(string messageToDisplay)
        {
            Console.WriteLine(messageToDisplay);
        }

        /// <summary>
        /// Asks for a folder name, adds it under the selected tree node, and creates it on disk as
        /// the new destination.
        /// </summary>
        private void createDirButton_Click(object sender, EventArgs e)
        {
            // The typed name stays apart: the destination changes only when the folder is made.
            String typedDirName = "";
            if (DisplayDirectoryForm("New Directory name", "Please specify the directory name:", ref typedDirName) == DialogResult.OK)
            {
                if (FileHandle.ValidateDirectoryName(typedDirName))
                {
                    // Needs a selected node; the new path is built from that node's full path plus
                    // the typed name.
                    DirectoryTreeView.SelectedNode.Nodes.Add(typedDirName);
                    newDirName = DirectoryTreeView.SelectedNode.FullPath + "\\" + typedDirName;
                    FileHandle.CreateDirectory(newDirName);
                }
                else
                    DisplayError("InvalidDirectoryName");
            }
        }

        /// <summary>
        /// Builds a small modal input box at run time; Enter maps to OK and Esc to Cancel through
        /// AcceptButton and CancelButton.
        /// </summary>
        public static DialogResult DisplayDirectoryForm(string formTitle, string labelText, ref string value)
        {
            Form form = new Form();
            TextBox textBox = new TextBox();
            Button button_ok = new Button();
            Button button_cancel = new Button();
            Label label = new Label();

            label.Text = labelText;
            label.SetBounds(10, 14, 200, 20);
            label.AutoSize = true;
            button_ok.Text = "OK";
            button_cancel.Text = "Cancel";
            button_ok.DialogResult = DialogResult.OK;
            button_cancel.DialogResult = DialogResult.Cancel;

            textBox.SetBounds(10, 34, 200, 20);
            button_ok.SetBounds(220, 34, 53, 20);
            button_cancel.SetBounds(280, 34, 53, 20);

            textBox.Anchor = textBox.Anchor | AnchorStyles.Right;
            button_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            button_cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.Text = formTitle;
            form.ClientSize = new Size(340, 70);
            form.Controls.AddRange(new Control[] { label, textBox, button_ok, button_cancel });
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterParent;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = button_ok;
            form.CancelButton = button_cancel;

            DialogResult dialogResult = form.ShowDialog();
            // The text is copied out before Dispose and is returned whether the user pressed OK or
            // Cancel, so callers check the result first.
            value = textBox.Text;
            form.Dispose();

            return dialogResult;
        }

        /// <summary>
        /// Locks the buttons, shows the progress bar, and hands the copy to a worker thread, so the
        /// UI thread stays free for the timer.
        /// </summary>
        private void StartBackUpButton_Click(object sender, EventArgs e)
        {
            StartBackUpButton.Enabled = false;
            changeDirButton.Enabled = false;
            createDirButton.Enabled = false;
            CopyProgressBar.Visible = true;

            // The timer uses its default 100 ms interval, since the designer sets none.
            ProgressBarTimer.Start();
            ProgressBarTimer.Enabled = true;

            // The path is saved before copying starts, so the next run finds it even if the copy
            // does not finish.
            IniFileHandle.addKey("Path", newDirName);

            FileCopyThread = new Thread(StartFileCopy);
            FileCopyThread.Name = "StartFileCopy";
            FileCopyThread.Start();
        }

        /// <summary>
        /// Worker body: it copies and syncs from the source root to newDirName, collects old files,
        /// then publishes the counters and signals the form to close.
        /// </summary>
        public void StartFileCopy()
        {
            // This uses integer division, so the value is 0 until the copy is done. The controls
            // belong to the UI thread, so the form sets the text there.
            BeginInvoke((MethodInvoker)delegate { StatusBarFirstLabel.Text = "Copying files to destination - " + (CopyProgressBar.Value / CopyProgressBar.Maximum); });

            string _SourceDrive = Path.GetPathRoot(Application.ExecutablePath);
            // A trailing backslash is added, so the destination is passed as a folder path.
            FileHandle _FileHandle = new FileHandle(_SourceDrive, newDirName + "\\");

            _FileHandle.FileCopyAndSync();

            FileToDeleteList = _FileHandle.FindOldFiles();

            // The counters are copied into the static array before CloseForm is set, so they are
            // filled when the form closes.
            FileCounter[(int)Program.FileCounterType.FileExist] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileExist);
            FileCounter[(int)Program.FileCounterType.FileCopy] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileCopy);
            FileCounter[(int)Program.FileCounterType.FileNotCopeid] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileNotCopeid);
            FileCounter[(int)Program.FileCounterType.FileCouldNotCopeid] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileCouldNotCopeid);
            FileCounter[(int)Program.FileCounterType.FileSync] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileSync);
            FileCounter[(int)Program.FileCounterType.FileToDelete] = _FileHandle.getFileCounter((int)Program.FileCounterType.FileToDelete);

            CloseForm = true;
        }

        /// <summary>
        /// Static, so callers can report progress without a reference to the form; notification
        /// types other than these two are ignored.
        /// </summary>
        public static void NotificationUpdate(Int32 Notification)
        {
            if (Notification == (int)Program.NotificationType.FileUpdate)
            {
                ProgressCount++;
            }
            else if (Notification == (int)Program.NotificationType.FormClose)
            {
                CloseForm = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread, so it can safely move the progress bar from the counter the
        /// worker updates, or close the form once the copy has ended.
        /// </summary>
        private void ProgressBarTimer_Tick(object sender, EventArgs e)
        {
            if (!CloseForm)
            {
                CopyProgressBar.Value = ProgressCount;
                // Multiplying by 100 before dividing keeps the integer result useful; for example,
                // 50 of 200 files gives 5000 / 200 = 25%.
                StatusBarFirstLabel.Text =
                "Copying files to destination - " + ((100 * CopyProgressBar.Value) / CopyProgressBar.Maximum).ToString() + "%";
            }
            else
                Close();
        }

        /// <summary>
        /// Stores the choice as "True" or "False" under Automation. Setting Checked in Load raises
        /// this handler too when the value changes.
        /// </summary>
        private void autoSyncCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Console.WriteLine(autoSyncCheckBox.Checked.ToString());
            IniFileHandle.addKey("Automation", autoSyncCheckBox.Checked.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Runs on every dispose, whether or not disposing is true, so the worker thread is
            // stopped even when the designer components are not disposed.
            StopThreads();

            base.Dispose(disposing);
        }
    }
}
