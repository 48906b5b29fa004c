using WorldAnalogClock.Properties;

namespace WorldAnalogClock
{
    /// <summary>
    /// Form1 の概要の説明です。
    /// </summary>
    partial class Form1 : System.Windows.Forms.Form
    {
        #region Windows フォーム デザイナで生成された変数
        //フォームが破棄されるときに呼び出されます。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.m_Timer = new System.Windows.Forms.Timer(this.components);
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ChangeClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_AddAnotherClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.arrangeClockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byVerticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.byHorizonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MostTopTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_HourPictureBox = new System.Windows.Forms.PictureBox();
            this.m_MinutePictureBox = new System.Windows.Forms.PictureBox();
            this.m_SecondPictureBox = new System.Windows.Forms.PictureBox();
            this.m_ClockFacePictureBox = new System.Windows.Forms.PictureBox();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_HourPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinutePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecondPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ClockFacePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // m_Timer
            // 
            this.m_Timer.Interval = 1000;
            this.m_Timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ChangeClockToolStripMenuItem,
            this.m_AddAnotherClockToolStripMenuItem,
            this.arrangeClockToolStripMenuItem,
            this.MostTopTToolStripMenuItem,
            this.setAlarmToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.m_closeToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "contextMenuStrip1";
            resources.ApplyResources(this.m_ContextMenuStrip, "m_ContextMenuStrip");
            // 
            // m_ChangeClockToolStripMenuItem
            // 
            this.m_ChangeClockToolStripMenuItem.Name = "m_ChangeClockToolStripMenuItem";
            resources.ApplyResources(this.m_ChangeClockToolStripMenuItem, "m_ChangeClockToolStripMenuItem");
            this.m_ChangeClockToolStripMenuItem.Click += new System.EventHandler(this.changeClockToolStripMenuItem_Click);
            // 
            // m_AddAnotherClockToolStripMenuItem
            // 
            this.m_AddAnotherClockToolStripMenuItem.Name = "m_AddAnotherClockToolStripMenuItem";
            resources.ApplyResources(this.m_AddAnotherClockToolStripMenuItem, "m_AddAnotherClockToolStripMenuItem");
            this.m_AddAnotherClockToolStripMenuItem.Click += new System.EventHandler(this.AddAnotherClockToolStripMenuItem_Click);
            // 
            // arrangeClockToolStripMenuItem
            // 
            this.arrangeClockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.byVerticalToolStripMenuItem,
            this.byHorizonToolStripMenuItem});
            this.arrangeClockToolStripMenuItem.Name = "arrangeClockToolStripMenuItem";
            resources.ApplyResources(this.arrangeClockToolStripMenuItem, "arrangeClockToolStripMenuItem");
            // 
            // byVerticalToolStripMenuItem
            // 
            this.byVerticalToolStripMenuItem.Name = "byVerticalToolStripMenuItem";
            resources.ApplyResources(this.byVerticalToolStripMenuItem, "byVerticalToolStripMenuItem");
            this.byVerticalToolStripMenuItem.Click += new System.EventHandler(this.byVerticalToolStripMenuItem_Click);
            // 
            // byHorizonToolStripMenuItem
            // 
            this.byHorizonToolStripMenuItem.Name = "byHorizonToolStripMenuItem";
            resources.ApplyResources(this.byHorizonToolStripMenuItem, "byHorizonToolStripMenuItem");
            this.byHorizonToolStripMenuItem.Click += new System.EventHandler(this.byHorizonToolStripMenuItem_Click);
            // 
            // MostTopTToolStripMenuItem
            // 
            this.MostTopTToolStripMenuItem.CheckOnClick = true;
            this.MostTopTToolStripMenuItem.Name = "MostTopTToolStripMenuItem";
            resources.ApplyResources(this.MostTopTToolStripMenuItem, "MostTopTToolStripMenuItem");
            this.MostTopTToolStripMenuItem.Click += new System.EventHandler(this.MostTopTToolStripMenuItem_Click);
            // 
            // setAlarmToolStripMenuItem
            // 
            this.setAlarmToolStripMenuItem.Name = "setAlarmToolStripMenuItem";
            resources.ApplyResources(this.setAlarmToolStripMenuItem, "setAlarmToolStripMenuItem");
            this.setAlarmToolStripMenuItem.Click += new System.EventHandler(this.setAlarmToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.VersionToolStripMenuItem_Click);
            // 
            // m_closeToolStripMenuItem
            // 
            this.m_closeToolStripMenuItem.Name = "m_closeToolStripMenuItem";
            resources.ApplyResources(this.m_closeToolStripMenuItem, "m_closeToolStripMenuItem");
            this.m_closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // m_HourPictureBox
            // 
            resources.ApplyResources(this.m_HourPictureBox, "m_HourPictureBox");
            this.m_HourPictureBox.Name = "m_HourPictureBox";
            this.m_HourPictureBox.TabStop = false;
            // 
            // m_MinutePictureBox
            // 
            resources.ApplyResources(this.m_MinutePictureBox, "m_MinutePictureBox");
            this.m_MinutePictureBox.Name = "m_MinutePictureBox";
            this.m_MinutePictureBox.TabStop = false;
            this.m_MinutePictureBox.UseWaitCursor = true;
            // 
            // m_SecondPictureBox
            // 
            resources.ApplyResources(this.m_SecondPictureBox, "m_SecondPictureBox");
            this.m_SecondPictureBox.Name = "m_SecondPictureBox";
            this.m_SecondPictureBox.TabStop = false;
            // 
            // m_ClockFacePictureBox
            // 
            this.m_ClockFacePictureBox.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_ClockFacePictureBox.ContextMenuStrip = this.m_ContextMenuStrip;
            resources.ApplyResources(this.m_ClockFacePictureBox, "m_ClockFacePictureBox");
            this.m_ClockFacePictureBox.Name = "m_ClockFacePictureBox";
            this.m_ClockFacePictureBox.TabStop = false;
            // 
            // m_ToolTip
            // 
            this.m_ToolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // Form1
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_HourPictureBox);
            this.Controls.Add(this.m_MinutePictureBox);
            this.Controls.Add(this.m_SecondPictureBox);
            this.Controls.Add(this.m_ClockFacePictureBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form1";
            this.ShowInTaskbar = false;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.LocationChanged += new System.EventHandler(this.Form1_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.m_ContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_HourPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_MinutePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_SecondPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ClockFacePictureBox)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Timer m_Timer;
        private System.Windows.Forms.PictureBox m_ClockFacePictureBox;
        private System.Windows.Forms.PictureBox m_SecondPictureBox;
        private System.Windows.Forms.PictureBox m_MinutePictureBox;
        private System.Windows.Forms.PictureBox m_HourPictureBox;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ChangeClockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_AddAnotherClockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.ToolStripMenuItem arrangeClockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem byHorizonToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem byVerticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MostTopTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem setAlarmToolStripMenuItem;
	
    }
}
