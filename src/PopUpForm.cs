/*
 * Shows a small window that slides up from the bottom-right corner of the screen's working area,
 * summarises the file counts from a run, then slides back down and closes. Four WinForms timers
 * chain the motion. LoadingTimer raises the window and then starts DisplayTimer. DisplayTimer's
 * tick starts UnloadTimer, which lowers the window and closes it. Hovering the form or its labels
 * stops DisplayTimer, and leaving the form restarts it. The static currentRunningCase holds the
 * use case on entry and is rewritten to UC3_1 or UC3_2 before Close. In the UC3 case the window
 * shows only a cancel button and a ten-second countdown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace BackUpAnyWhere
{

public class PopUpForm : Form
{
    /// <summary>
    /// X and Y are set in Load from the working area's right and bottom edges. NumOfRaws counts the
    /// summary lines added, and each one adds 12 pixels of height.
    /// </summary>
    private int X = 0, Y = 0 , NumOfRaws = 0;
    /// <summary>
    /// Seconds shown in the UC3 cancel label, decremented once per CancelTimer tick until it
    /// reaches 0.
    /// </summary>
    private int CancelTimerCount = 10;
    /// <summary>
    /// Because this is static, the value written before Close can still be read after the form is
    /// gone.
    /// </summary>
    public static int currentRunningCase = 0;
    /// <summary>
    /// Seven counters, indexed by the Program.FileCounterType values.
    /// </summary>
    private int[] FileCounter = new int[7];
    public System.Collections.Generic.List<string> FileToDeleteList = new System.Collections.Generic.List<string>();

	public PopUpForm(int Stat, int[] FileCount, System.Collections.Generic.List<string> DeleteList)
	{
        // Copies the first seven entries, so a FileCount array shorter than seven throws
        // IndexOutOfRangeException.
        for (int i = 0; i < FileCounter.Length; i++)
        {
            FileCounter[i] = FileCount[i];
        }
        
        // Copies the paths into this form's own list, so later changes to DeleteList do not affect
        // what the delete link removes.
        FileToDeleteList.AddRange(DeleteList);
        
        currentRunningCase = Stat;
        InitializeComponent();
        
        // In UC3 the client area shrinks to 68 pixels high, the cancel button's height, which
        // hides the labels placed at y=80 and below.
        if (currentRunningCase == (int)Program.UseCase.UC3) ClientSize = new Size(292,68);
    }
    
    
    private void PopUpForm_OnMouseLeave(object sender, System.EventArgs e) {
        DisplayTimer.Start();
    }

    private void PopUpForm_OnMouseEnter(object sender, System.EventArgs e) {
        DisplayTimer.Stop();
    }

    /// <summary>
    /// Hovering the message text also pauses the display countdown, so the window stays up while it
    /// is read.
    /// </summary>
    private void PopUpMessageLabel_OnMouseEnter(object sender, System.EventArgs e) {
        DisplayTimer.Stop();
    }
    private void InformationLabel_OnMouseEnter(object sender, System.EventArgs e) {
        DisplayTimer.Stop();
    }
    
    /// <summary>
    /// The timer is stopped around the delete and then restarted, so the confirmation text stays up
    /// for a full display interval.
    /// </summary>
    private void InformationLabel_OnMouseClick(object sender, EventArgs e) {
        DisplayTimer.Stop();
        FileHandle.DeleteFileList(FileToDeleteList);
        DisplayTimer.Start();
        InformationLabel.ForeColor = Color.MediumBlue;
        InformationLabel.Text = "\nFiles ware deleted correctly as requested.";
    }

    /// <summary>
    /// Raises the window 8 pixels per tick until its top reaches Y - Height. It starts at Y +
    /// Height, so it needs Height/4 ticks; for example, a height of 180 takes 45 ticks, about 450
    /// ms at the 10 ms interval.
    /// </summary>
    private void LoadingTimer_Tick(object sender, EventArgs e) {
        int updatedLocation = Location.Y;
        
        if (updatedLocation > (Y-this.Height)) Location = new Point(X-this.Width, updatedLocation-8);
        else {
            LoadingTimer.Stop();
            LoadingTimer.Enabled = false;
            DisplayTimer.Start();
            DisplayTimer.Enabled = true;
        }
    }
    
    /// <summary>
    /// Lowers the window 8 pixels per tick until its top reaches Y, fully below the working area,
    /// and then closes with UC3_1. Stopping DisplayTimer on each tick keeps it from firing again
    /// during the slide.
    /// </summary>
    private void UnloadTimer_Tick(object sender, EventArgs e) {
        DisplayTimer.Stop();
        DisplayTimer.Enabled = false;
        
        int updatedLocation = Location.Y;
        if (updatedLocation < Y) Location = new Point(X-this.Width, updatedLocation+8);
        else {
            UnloadTimer.Stop();
            UnloadTimer.Enabled = false;
            currentRunningCase = (int)Program.UseCase.UC3_1;
            Close();
        }
    }
    
    /// <summary>
    /// The interval is 4000 ms by default. Load raises it to 10000 ms when the delete link shows or
    /// in UC3.
    /// </summary>
    private void DisplayTimer_Tick(object sender, EventArgs e) {
        UnloadTimer.Start();
        UnloadTimer.Enabled = true;
    }
    
    private void PopUpForm_Load(object sender, EventArgs e) {
        if (currentRunningCase != (int)Program.UseCase.UC3)
        {
            string myStrText = "";

            // The working area's right and bottom edges place the popup. It starts fully below the
            // bottom edge.
            X = Screen.GetWorkingArea(this).Right;
            Y = Screen.GetWorkingArea(this).Bottom;
            Location = new Point(X-this.Width, Y + this.Height);
            Text = "BackUp AnyWhere©";

            // Use cases not listed here leave the heading empty, and the summary starts directly
            // with the found count.
            if (currentRunningCase == (int)Program.UseCase.UC1 || currentRunningCase == (int)Program.UseCase.UC1_1) myStrText = "BackUpAnyWhere action was 'BackUp'\n";
            else if (currentRunningCase == (int)Program.UseCase.UC2 || currentRunningCase == (int)Program.UseCase.UC3_2) myStrText = "BackUpAnyWhere action was 'Synchronize'\n";
            else if (currentRunningCase == (int)Program.UseCase.UC3_1) myStrText = "BackUpAnyWhere action was 'Automated Sync'\n";

            myStrText += "Found " + FileCounter[(int)Program.FileCounterType.FileExist] + " files on flash drive\n\n";

            // Each nonzero counter adds one line and one row of height. Zero counters add nothing.
            if (FileCounter[(int)Program.FileCounterType.FileSync] > 0)
            {
                NumOfRaws++;
                myStrText += FileCounter[(int)Program.FileCounterType.FileSync] + " files of " + FileCounter[(int)Program.FileCounterType.FileExist] + " were sync\n";
            }
            
            if (FileCounter[(int)Program.FileCounterType.FileCopy] > 0)
            {
                NumOfRaws++;
                myStrText += FileCounter[(int)Program.FileCounterType.FileCopy] + " files of " + FileCounter[(int)Program.FileCounterType.FileExist] + " were copied\n";
            }

            if (FileCounter[(int)Program.FileCounterType.FileNotCopeid] > 0)
            {
                NumOfRaws++;
                myStrText += FileCounter[(int)Program.FileCounterType.FileNotCopeid] + " files of " + FileCounter[(int)Program.FileCounterType.FileExist] + " haven't change\n";
            }

            if (FileCounter[(int)Program.FileCounterType.FileCouldNotCopeid] > 0)
            {
                NumOfRaws++;
                // Any failed copy swaps the check icon for the exclamation mark.
                GoodIconBox.Visible = false;
                InformationMarkBox.Visible = true;
                myStrText += FileCounter[(int)Program.FileCounterType.FileCouldNotCopeid] + " files of " + FileCounter[(int)Program.FileCounterType.FileExist] + " couldn't be copied - Destination file is in use\n";
            }

            // For example, two added lines grow Height by 24.
            Height += (NumOfRaws*12);
            myStrText += ("\nThank you for using BackUp AnyWhere©\n");

            if (FileCounter[(int)Program.FileCounterType.FileToDelete] != 0)
            {
                Height += 35;
                InformationLabel.Location = new Point(InformationLabel.Location.X,
                    PopUpMessageLabel.Location.Y + ((NumOfRaws + 8)*10));
                DisplayTimer.Interval = 10000;
                InformationMarkBox.Visible = true;
                InformationLabel.ForeColor = Color.BlueViolet;
                InformationLabel.Visible = true;
                // A single file gets singular wording; any other nonzero count gets plural.
                if (FileCounter[(int)Program.FileCounterType.FileToDelete] == 1) InformationLabel.Text = "There is " + FileCounter[(int)Program.FileCounterType.FileToDelete] + " old file at the destination.\nIn order to delete it, click that link.\n";                
                else InformationLabel.Text = "There are " + FileCounter[(int)Program.FileCounterType.FileToDelete] + " old files at the destination.\nIn order to delete them, click that link.\n";
            }
            
            PopUpMessageLabel.Text = myStrText;

            // Height is final by this point, and LoadingTimer's stop point Y - Height depends on
            // it.
            LoadingTimer.Start();
            LoadingTimer.Enabled = true;
        }
        else
        {
            X = Screen.GetWorkingArea(this).Right;
            Y = Screen.GetWorkingArea(this).Bottom;
            Location = new Point(X-this.Width, Y + this.Height);
            Text = "BackUp AnyWhere©";
            
            LoadingTimer.Start();
            LoadingTimer.Enabled = true;
            // In UC3, automated mode goes ahead if the window is left alone for the 10000 ms
            // display interval and then slides out, which sets UC3_1.
            CancelAutomatedbutton.Enabled = true;
            DisplayTimer.Interval = 10000;
            
            CancelTimer.Interval = 1000;
            CancelTimer.Start();
            cancelMessageLabel.Font = new Font(this.Font, FontStyle.Italic | FontStyle.Underline);
            cancelMessageLabel.Text = "Automated mode will\nstart in 10 seconds.\nclick here to cancel";            
        }
    }
    
    
    /// <summary>
    /// Both cancel paths set UC3_2 and close at once instead of sliding down.
    /// </summary>
    private void CancelAutomatedbutton_Click(object sender, EventArgs e) {
        DisplayTimer.Stop();
        CancelTimer.Stop();
        
        currentRunningCase = (int)Program.UseCase.UC3_2;
        
        Close();
    }
    
    private void cancelMessageLabel_OnMouseClick(object sender, EventArgs e)
    {
        DisplayTimer.Stop();
        CancelTimer.Stop();
        
        currentRunningCase = (int)Program.UseCase.UC3_2;
        Close();
    }

    /// <summary>
    /// Each tick only decrements the count and rewrites the label. At 0 the countdown stops; it
    /// does not decide the outcome itself.
    /// </summary>
    private void CancelTimer_Tick(object sender, EventArgs e)
    {
        if (CancelTimerCount > 0)
        {
            CancelTimer.Interval = 1000;
            CancelTimer.Start();
            CancelTimerCount--;
            cancelMessageLabel.Text = "Automated mode will\nstart in " + CancelTimerCount + " seconds.\nclick here to cancel";
        }
        else CancelTimer.Stop();
    }

    protected override void Dispose(bool disposing) {
        // The components container owns all four timers, so disposing it stops them.
        if (disposing && (components != null)) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    

    /// <summary>
    /// StartPosition is Manual, so the Location computed in Load is honoured. The client size
    /// starts at 292 by 156 before Load adjusts it.
    /// </summary>
    private void InitializeComponent() {
        components = new System.ComponentModel.Container();
        this.LoadingTimer = new System.Windows.Forms.Timer(components);
        this.UnloadTimer = new System.Windows.Forms.Timer(components);
        this.DisplayTimer = new System.Windows.Forms.Timer(components);
        this.cancelMessageLabel = new System.Windows.Forms.Label();
        this.PopUpMessageLabel = new System.Windows.Forms.Label();
        this.InformationLabel = new System.Windows.Forms.Label();
        this.InformationMarkBox = new System.Windows.Forms.PictureBox();
        this.GoodIconBox = new System.Windows.Forms.PictureBox();
        this.CancelAutomatedbutton = new System.Windows.Forms.Button();
        this.CancelTimer = new System.Windows.Forms.Timer(components);
        ((System.ComponentModel.ISupportInitialize)(this.InformationMarkBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.GoodIconBox)).BeginInit();
        this.SuspendLayout();
        // 
        // LoadingTimer
        // 
        this.LoadingTimer.Enabled = true;
        this.LoadingTimer.Interval = 10;
        this.LoadingTimer.Tick += new System.EventHandler(this.LoadingTimer_Tick);
        // 
        // UnloadTimer
        // 
        this.UnloadTimer.Interval = 10;
        this.UnloadTimer.Tick += new System.EventHandler(this.UnloadTimer_Tick);
        // 
        // DisplayTimer
        // 
        this.DisplayTimer.Interval = 4000;
        this.DisplayTimer.Tick += new System.EventHandler(this.DisplayTimer_Tick);
        // 
        // cancelMessageLabel
        // 
        this.cancelMessageLabel.AutoSize = true;
        this.cancelMessageLabel.BackColor = System.Drawing.SystemColors.ControlText;
        this.cancelMessageLabel.ForeColor = System.Drawing.SystemColors.ControlLight;
        this.cancelMessageLabel.Location = new System.Drawing.Point(174, 14);
        this.cancelMessageLabel.Name = "cancelMessageLabel";
        this.cancelMessageLabel.Size = new System.Drawing.Size(0, 13);
        this.cancelMessageLabel.TabIndex = 8;
        this.cancelMessageLabel.Click += new System.EventHandler(this.cancelMessageLabel_OnMouseClick);
        // 
        // PopUpMessageLabel
        // 
        this.PopUpMessageLabel.AutoSize = true;
        this.PopUpMessageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.25F);
        this.PopUpMessageLabel.Location = new System.Drawing.Point(12, 80);
        this.PopUpMessageLabel.Name = "PopUpMessageLabel";
        this.PopUpMessageLabel.Size = new System.Drawing.Size(35, 13);
        this.PopUpMessageLabel.TabIndex = 9;
        this.PopUpMessageLabel.Text = "label2";
        this.PopUpMessageLabel.MouseEnter += new System.EventHandler(this.PopUpMessageLabel_OnMouseEnter);
        // 
        // InformationLabel
        // 
        this.InformationLabel.AutoSize = true;
        this.InformationLabel.Cursor = System.Windows.Forms.Cursors.Hand;
        this.InformationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((byte)(177)));
        this.InformationLabel.Location = new System.Drawing.Point(12, 178);
        this.InformationLabel.Name = "InformationLabel";
        this.InformationLabel.Size = new System.Drawing.Size(0, 13);
        this.InformationLabel.TabIndex = 12;
        this.InformationLabel.Visible = false;
        this.InformationLabel.Click += new System.EventHandler(this.InformationLabel_OnMouseClick);
        this.InformationLabel.MouseEnter += new System.EventHandler(this.InformationLabel_OnMouseEnter);
        // 
        // InformationMarkBox
        // 
        this.InformationMarkBox.Image = global::BackUpAnyWhere.Properties.Resources.ExlemationMark;
        this.InformationMarkBox.Location = new System.Drawing.Point(232, 80);
        this.InformationMarkBox.Name = "InformationMarkBox";
        this.InformationMarkBox.Size = new System.Drawing.Size(48, 47);
        this.InformationMarkBox.TabIndex = 15;
        this.InformationMarkBox.TabStop = false;
        this.InformationMarkBox.Visible = false;
        // 
        // GoodIconBox
        // 
        this.GoodIconBox.Image = global::BackUpAnyWhere.Properties.Resources.GoodMark;
        this.GoodIconBox.Location = new System.Drawing.Point(242, 80);
        this.GoodIconBox.Name = "GoodIconBox";
        this.GoodIconBox.Size = new System.Drawing.Size(30, 32);
        this.GoodIconBox.TabIndex = 14;
        this.GoodIconBox.TabStop = false;
        // 
        // CancelAutomatedbutton
        // 
        this.CancelAutomatedbutton.BackColor = System.Drawing.SystemColors.ControlText;
        this.CancelAutomatedbutton.BackgroundImage = BackUpAnyWhere.Properties.Resources.NewBackUpAnyWhereLogo;
        this.CancelAutomatedbutton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        this.CancelAutomatedbutton.ForeColor = System.Drawing.SystemColors.ControlText;
        this.CancelAutomatedbutton.Location = new System.Drawing.Point(-10, -1);
        this.CancelAutomatedbutton.Name = "CancelAutomatedbutton";
        this.CancelAutomatedbutton.Size = new System.Drawing.Size(345, 68);
        this.CancelAutomatedbutton.TabIndex = 7;
        this.CancelAutomatedbutton.UseVisualStyleBackColor = false;
        this.CancelAutomatedbutton.Click += new System.EventHandler(this.CancelAutomatedbutton_Click);
        // 
        // CancelTimer
        // 
        this.CancelTimer.Interval = 1000;
        this.CancelTimer.Tick += new System.EventHandler(this.CancelTimer_Tick);
        // 
        // PopUpForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(292, 156);
        this.Controls.Add(this.InformationMarkBox);
        this.Controls.Add(this.GoodIconBox);
        this.Controls.Add(this.InformationLabel);
        this.Controls.Add(this.PopUpMessageLabel);
        this.Controls.Add(this.cancelMessageLabel);
        this.Controls.Add(this.CancelAutomatedbutton);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PopUpForm";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Load += new System.EventHandler(this.PopUpForm_Load);
        this.MouseEnter += new System.EventHandler(this.PopUpForm_OnMouseEnter);
        this.MouseLeave += new System.EventHandler(this.PopUpForm_OnMouseLeave);
        ((System.ComponentModel.ISupportInitialize)(this.InformationMarkBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.GoodIconBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.ComponentModel.IContainer components = null;
    private Timer LoadingTimer;
    private Timer UnloadTimer;
    private Timer DisplayTimer;
    private Button CancelAutomatedbutton;
    private Label cancelMessageLabel;
    private Label PopUpMessageLabel;
    private Label InformationLabel;
    private PictureBox GoodIconBox;
    private PictureBox InformationMarkBox;
    private Timer CancelTimer;
}

}
