/*
 * Checks that closing the main window writes the open clocks and the alarm table to the test's
 * data folder, and that a new main window reads them back when it loads.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using Xunit;

namespace WorldAnalogClock.Tests
{
	/// <summary>
	/// The clocks and the alarms are written when the main window closes and come back at the
	/// next start.
	/// </summary>
	public class KeepTest : ClockTest
	{
		private void Restart()
		{
			Parent.Close();
			Parent = Start();
		}

		[Fact]
		public void TheClocksAndAlarmsComeBackAtTheNextStart()
		{
			AddClock(TokyoIndex, "Tokyo");
			Form1 tokyo = Clocks[1];
			tokyo.Location = new Point(230, 40);
			tokyo.Size = new Size(260, 250);
			// The values go in column order; a Repeat of 2 is the Monday bit, 1 << 1.
			object[] alarm = { false, 2, "6", "45", "song.mp3" };
			MDIParent1.m_AlarmSettingTable.Rows.Add(alarm);

			Restart();

			Assert.Equal(2, Clocks.Length);
			Assert.Equal(TimeZoneInfo.Local.Id, Clocks[0].LocalTimeZone.Id);
			tokyo = Clocks[1];
			Assert.Equal("Asia/Tokyo", tokyo.LocalTimeZone.Id);
			Assert.Equal("Tokyo", tokyo.CustomCityText);
			Assert.Equal(Form1.PictureIndex.PictureIndexSimple2, tokyo.SelectionPicture);
			Assert.Equal(new Point(230, 40), tokyo.Location);
			Assert.Equal(new Size(260, 250), tokyo.Size);
			// WriteSchema keeps the column types, so the bool and the int come back as such.
			Assert.Equal(alarm, MDIParent1.m_AlarmSettingTable.Rows.Cast<DataRow>().Single().ItemArray);
		}

		[Fact]
		public void AClosedClockIsNotKept()
		{
			AddClock(TokyoIndex, "Tokyo");
			// A closed clock leaves the parent's lists, so Restart writes only the first clock.
			ClickMenu(Clocks[1], "m_closeToolStripMenuItem");
			Pump();

			Restart();

			Assert.Single(Clocks);
		}
	}
}
