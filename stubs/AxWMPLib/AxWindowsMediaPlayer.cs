// Stand-in for the Windows Media Player ActiveX control (AxWMPLib), which can't be had here.
// A plain control that keeps the URL, the loop mode and whether it plays, shows the URL that
// it was given and raises ClickEvent when it is clicked. It plays no sound.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AxWMPLib
{
	public class _WMPOCXEvents_ClickEvent
	{
	}

	public delegate void _WMPOCXEvents_ClickEventHandler(object sender, _WMPOCXEvents_ClickEvent e);

	public class AxWindowsMediaPlayer : Label, ISupportInitialize
	{
		public AxWindowsMediaPlayer()
		{
			TextAlign = ContentAlignment.MiddleCenter;
			settings = new PlayerSettings();
			Ctlcontrols = new PlayerControls(this);
		}

		public event _WMPOCXEvents_ClickEventHandler ClickEvent;

		public AxHost.State OcxState { get; set; }

		public PlayerSettings settings { get; }

		public PlayerControls Ctlcontrols { get; }

		public bool IsPlaying { get; private set; }

		/// <summary>Setting the URL starts playing it, as the control does.</summary>
		public string URL
		{
			get { return Text; }
			set
			{
				Text = value;
				IsPlaying = !string.IsNullOrEmpty(value);
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ClickEvent?.Invoke(this, new _WMPOCXEvents_ClickEvent());
		}

		public class PlayerSettings
		{
			public bool Loop { get; private set; }

			public void setMode(string modeName, bool value)
			{
				if (modeName == "loop")
				{
					Loop = value;
				}
			}
		}

		public class PlayerControls
		{
			private readonly AxWindowsMediaPlayer m_Player;

			public PlayerControls(AxWindowsMediaPlayer player)
			{
				m_Player = player;
			}

			public void stop()
			{
				m_Player.IsPlaying = false;
			}
		}
	}
}
