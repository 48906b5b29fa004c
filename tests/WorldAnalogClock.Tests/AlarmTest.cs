using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxWMPLib;
using Xunit;

namespace WorldAnalogClock.Tests
{
	/// <summary>
	/// The alarms that the eldest clock checks each second, at a time that the test sets.
	/// </summary>
	public class AlarmTest : ClockTest
	{
		// Later than the real time, so that the clock's timer is due at once when the time is set.
		private static readonly DateTime AlarmTime = new DateTime(2099, 1, 5, 7, 30, 0);

		private readonly string m_File = Path.GetTempFileName();

		/// <summary>
		/// Sets this process's clock (clockshift.c) just past second 0 of the alarm minute while
		/// the clocks tick once, then sets it back.
		/// </summary>
		private static void TickAtAlarmTime()
		{
			DateTimeOffset alarm = new DateTimeOffset(AlarmTime, TimeZoneInfo.Local.GetUtcOffset(AlarmTime));
			long shift = (alarm.AddMilliseconds(100) - DateTimeOffset.UtcNow).Ticks / 10;
			Environment.SetEnvironmentVariable("CLOCK_SHIFT_US", shift.ToString());
			try
			{
				Pump(400);
			}
			finally
			{
				Environment.SetEnvironmentVariable("CLOCK_SHIFT_US", null);
			}
		}

		private static DataRow AddAlarm(int repeat, string file)
		{
			return MDIParent1.m_AlarmSettingTable.Rows.Add(true, repeat, AlarmTime.Hour.ToString(), AlarmTime.Minute.ToString(), file);
		}

		private static AxWindowsMediaPlayer[] Players
		{
			get { return Application.OpenForms.OfType<AviPlayForm>().Select(form => Find<AxWindowsMediaPlayer>(form, "m_AxWindowsMediaPlayer")).ToArray(); }
		}

		[Fact]
		public void AOneTimeAlarmPlaysItsFileAndSwitchesOff()
		{
			DataRow alarm = AddAlarm(0, m_File);

			TickAtAlarmTime();

			AxWindowsMediaPlayer player = Assert.Single(Players);
			Assert.Equal(m_File, player.URL);
			Assert.True(player.IsPlaying);
			Assert.False((bool)alarm[MDIParent1.m_AlarmOnOffDataColumn]);
			// Closed from its title bar, the player stops.
			player.FindForm().Close();
			Assert.False(player.IsPlaying);
		}

		[Fact]
		public void ARepeatingAlarmPlaysOnItsDaysOnly()
		{
			int day = 1 << (int)AlarmTime.DayOfWeek;
			AddAlarm(0x7F & ~day, "other days");
			DataRow alarm = AddAlarm(day, m_File);

			TickAtAlarmTime();

			AxWindowsMediaPlayer player = Assert.Single(Players);
			Assert.Equal(m_File, player.URL);
			Assert.True((bool)alarm[MDIParent1.m_AlarmOnOffDataColumn]);
			player.FindForm().Close();
		}

		[Fact]
		public void AMissingFilePlaysTheFallbackWithANotice()
		{
			AddAlarm(0, Path.Combine(DataFolder, "missing.wav"));

			TickAtAlarmTime();

			AxWindowsMediaPlayer player = Assert.Single(Players);
			Assert.Equal(@"C:\Windows\Media\Alarm01.wav", player.URL);
			TextBox notice = Find<TextBox>(player.FindForm(), "m_InforTextBox");
			Assert.True(notice.Visible);
			Assert.Equal(Resource("InformationNoSong"), notice.Text);
			player.FindForm().Close();
		}

		[Fact]
		public void NoAlarmPlaysWhileTheEditorIsOpen()
		{
			AddAlarm(0, m_File);
			bool settingInEditor = false;
			WhenOpen(form => form.Controls.OfType<DataGridView>().Any() && !(form is SelectClockForm), editor =>
			{
				settingInEditor = MDIParent1.m_IsSettingAlarm;
				TickAtAlarmTime();
				editor.Close();
			});
			ClickMenu(Clocks[0], "setAlarmToolStripMenuItem");

			Assert.True(settingInEditor);
			Assert.Empty(Players);
			Assert.False(MDIParent1.m_IsSettingAlarm);
		}
	}
}
