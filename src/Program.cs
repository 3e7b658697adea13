/*
 * Starts the application and picks the backup use case from the saved setup. The autorun entry is
 * added if missing. A missing ini file or server entry then leads to case UC1, an unavailable path
 * to UC1_1, and a non-automated setup to UC2; otherwise a pop-up form picks the case. Each
 * Application.Run blocks until its form closes, so the forms show one after another. BackUpForm's
 * static counters and delete list carry results from one form to the next.
 */
using System;
using System.Windows.Forms;

namespace BackUpAnyWhere
{
    static class Program
    {

        public enum UseCase
        {
            /// <summary>
            /// Sub-cases use two-digit values such as 11 and 31, so they never collide with the
            /// single-digit main cases.
            /// </summary>
            Start = 0,
            UC1 = 1,
            UC1_1 = 11,
            UC2 = 2,
            UC3 = 3,
            UC3_1 = 31,
            UC3_2 = 32
        }

        /// <summary>
        /// Values start at 1 and index FileHandle's seven-slot counter array directly.
        /// </summary>
        public enum FileCounterType
        {
            FileCopy = 1,
            FileSync,
            FileNotCopeid,
            FileCouldNotCopeid,
            FileExist,
            FileToDelete
        }

        public enum NotificationType
        {
            FileUpdate = 1,
            FormClose
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            if (!Autorun.isAutorunExist())     // check autorun button is enebled if not enble it
                Autorun.AutorunCreate();

            if (!IniFileHandle.isIniExist()) // check ini file is exist
            {
                IniFileHandle.iniFileCreate();
                IniFileHandle.addNewServer();
                Application.Run(new BackUpForm((int)UseCase.UC1));
                // The summary pop-up appears only when more than one source file was counted; a
                // run that saw a single file shows none.
                if (BackUpForm.FileCounter[(int)FileCounterType.FileExist] > 1)
                    Application.Run(new PopUpForm(BackUpForm.currentRunningCase, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));
            }
            else
            {
                if (!IniFileHandle.isServerExist())// check servername is exist
                {
                    IniFileHandle.addNewServer();
                    Application.Run(new BackUpForm((int)UseCase.UC1));
                    if (BackUpForm.FileCounter[(int)FileCounterType.FileExist] > 1)
                        Application.Run(new PopUpForm(BackUpForm.currentRunningCase, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));
                }
                else
                {
                    if (!IniFileHandle.isPathAvailable()) // if path is not available                  
                    {
                        Application.Run(new BackUpForm((int)UseCase.UC1_1));
                        if (BackUpForm.FileCounter[(int)FileCounterType.FileExist] > 1)
                            Application.Run(new PopUpForm(BackUpForm.currentRunningCase, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));
                    }
                    else if (!IniFileHandle.isAutomated())       // Case 2 : backup with no auto.
                    {
                        Application.Run(new BackUpForm((int)UseCase.UC2));
                        if (BackUpForm.FileCounter[(int)FileCounterType.FileExist] > 1)
                            Application.Run(new PopUpForm(BackUpForm.currentRunningCase, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));

                    }
                    else
                    {
                        // In the automated case the pop-up runs first, and the case it stores in
                        // PopUpForm.currentRunningCase decides which BackUpForm follows.
                        Application.Run(new PopUpForm((int)UseCase.UC3, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));
                        Application.Run(new BackUpForm(PopUpForm.currentRunningCase));   // this will run user select Popup form
                        if (BackUpForm.FileCounter[(int)FileCounterType.FileExist] > 1)
                            Application.Run(new PopUpForm(BackUpForm.currentRunningCase, BackUpForm.FileCounter, BackUpForm.FileToDeleteList));
                    }
                }
            }
        }
    }
}
