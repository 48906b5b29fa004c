using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace WorldAnalogClock
{
	/// <summary>
	/// AviPlayForm の概要の説明です。
	/// </summary>
	partial class AviPlayForm
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AviPlayForm));
			this.m_AxWindowsMediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
			this.m_Timer = new System.Windows.Forms.Timer(this.components);
			this.m_InforTextBox = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.m_AxWindowsMediaPlayer)).BeginInit();
			this.SuspendLayout();
			// 
			// m_AxWindowsMediaPlayer
			// 
			resources.ApplyResources(this.m_AxWindowsMediaPlayer, "m_AxWindowsMediaPlayer");
			this.m_AxWindowsMediaPlayer.Name = "m_AxWindowsMediaPlayer";
			this.m_AxWindowsMediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_AxWindowsMediaPlayer.OcxState")));
			this.m_AxWindowsMediaPlayer.ClickEvent += new AxWMPLib._WMPOCXEvents_ClickEventHandler(this.m_AxWindowsMediaPlayer_ClickEvent);
			// 
			// m_Timer
			// 
			this.m_Timer.Interval = 1000;
			this.m_Timer.Tick += new System.EventHandler(this.m_Timer_Tick);
			// 
			// m_InforTextBox
			// 
			resources.ApplyResources(this.m_InforTextBox, "m_InforTextBox");
			this.m_InforTextBox.Name = "m_InforTextBox";
			this.m_InforTextBox.ReadOnly = true;
			// 
			// AviPlayForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_InforTextBox);
			this.Controls.Add(this.m_AxWindowsMediaPlayer);
			this.Name = "AviPlayForm";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AviPlayForm_FormClosing);
			this.Load += new System.EventHandler(this.AviPlayForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_AxWindowsMediaPlayer)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private AxWMPLib.AxWindowsMediaPlayer m_AxWindowsMediaPlayer;
		private System.Windows.Forms.Timer m_Timer;
		private TextBox m_InforTextBox;
	}
}
