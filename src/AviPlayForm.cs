/*
 * Plays one media file in a looping embedded Windows Media Player and closes on a player click or
 * when the timer fires, stopping playback first. An optional message, or a load error, is shown in
 * the read-only text box.
 */
using System;
using System.Windows.Forms;
using AxWMPLib;

namespace WorldAnalogClock
{
	/// <summary>
	/// AviPlayForm の概要の説明です。
	/// </summary>
	public partial class AviPlayForm : System.Windows.Forms.Form
	{
		private string PlayFileName;

		/// <summary>
		/// Wait in minutes before the form closes itself.
		/// </summary>
		private int WaitTime = 5;

		public AviPlayForm(string playFileName,string ShowMsg)
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			PlayFileName = playFileName ;
            if (!string.IsNullOrEmpty(ShowMsg))
            {
                m_InforTextBox.Text = ShowMsg;
                m_InforTextBox.Visible = true;
            }
		}
		private void AviPlayForm_Load(object sender, System.EventArgs e)
		{
			// 60000 ms × 5 gives 300000 ms, replacing the designer's 1000 ms before the timer
			// starts.
			m_Timer.Interval = 60000 * WaitTime;// minute * WaitTime
			m_AxWindowsMediaPlayer.settings.setMode("loop",true);
			try
			{
                // A failure here is shown in the text box and load goes on, so the timer still
                // starts and the form still closes.
                m_AxWindowsMediaPlayer.URL = PlayFileName;
            }
			catch(Exception ex)
			{
				m_InforTextBox.Text = ex.Message;
                m_InforTextBox.Visible = true;
            }
			m_Timer.Start();
		}

		private void m_AxWindowsMediaPlayer_ClickEvent(object sender, AxWMPLib._WMPOCXEvents_ClickEvent e)
		{
			m_Timer.Stop();
			m_AxWindowsMediaPlayer.Ctlcontrols.stop();
			Close();
		}

		private void m_Timer_Tick(object sender, System.EventArgs e)
		{
			m_Timer.Stop();
			m_AxWindowsMediaPlayer.Ctlcontrols.stop();
			Close();
		}

		private void AviPlayForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			m_AxWindowsMediaPlayer.Ctlcontrols.stop();
		}
	}
}
