using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WorldAnalogClock.Tests
{
	/// <summary>
	/// The clock's right-click menu, through the dialogs as a user answers them.
	/// </summary>
	public class MenuTest : ClockTest
	{
		[Fact]
		public void AddAClock()
		{
			AddClock(TokyoIndex, "Tokyo");

			Form1 tokyo = Clocks.Single(clock => clock.CustomCityText == "Tokyo");
			Assert.Equal(2, Clocks.Length);
			Assert.Equal("Asia/Tokyo", tokyo.LocalTimeZone.Id);
			Assert.Equal(Form1.PictureIndex.PictureIndexSimple2, tokyo.SelectionPicture);
			Assert.Equal("Tokyo " + Form1.GetTimeDiffStr(tokyo.LocalTimeZone), tokyo.Text);

			// With no city name, the clock is titled with the zone's whole name, here its offset.
			int tahitiIndex = ZoneIndex("Pacific/Tahiti");
			AddClock(tahitiIndex, "");
			Form1 tahiti = Parent.IsTheTimeZoneFormExist(SelectWordClockForm.Zoneinfo[tahitiIndex]);
			Assert.Equal("-10 " + Form1.GetTimeDiffStr(tahiti.LocalTimeZone), tahiti.Text);
		}

		[Fact]
		public void AZoneAlreadyShownIsRenamedOrReported()
		{
			AddClock(TokyoIndex, "Tokyo");

			// Another name: the clock of the zone is renamed after Yes, and no clock is added.
			Assert.Equal(Resource("MsgTitleConfirm"), AddClock(TokyoIndex, "Edo", DialogResult.Yes));
			Assert.Equal(2, Clocks.Length);
			Form1 tokyo = Parent.IsTheTimeZoneFormExist(SelectWordClockForm.Zoneinfo[TokyoIndex]);
			Assert.Equal("Edo", tokyo.CustomCityText);
			Assert.StartsWith("Edo ", tokyo.Text);

			// The same name: it is reported, and the dialog stays open.
			Assert.Equal(Resource("MsgTitleInformation"), AddClock(TokyoIndex, "Edo", DialogResult.OK));
			Assert.Equal(2, Clocks.Length);
		}

		[Fact]
		public void TileTheClocks()
		{
			AddClock(TokyoIndex, "Tokyo");

			// Vertically: side by side; horizontally: one above the other.
			ClickMenu(Clocks[1], "byVerticalToolStripMenuItem");
			Assert.Equal(Clocks[0].Top, Clocks[1].Top);
			Assert.NotEqual(Clocks[0].Left, Clocks[1].Left);
			ClickMenu(Clocks[1], "byHorizonToolStripMenuItem");
			Assert.Equal(Clocks[0].Left, Clocks[1].Left);
			Assert.NotEqual(Clocks[0].Top, Clocks[1].Top);
		}

		[Fact]
		public void AlwaysOnTopSwitchesAndChecksEveryClock()
		{
			AddClock(TokyoIndex, "Tokyo");

			ClickMenu(Clocks[1], "MostTopTToolStripMenuItem");
			Assert.True(Parent.TopMost);
			Assert.All(Clocks, clock => Assert.True(MenuItem(clock, "MostTopTToolStripMenuItem").Checked));
			ClickMenu(Clocks[0], "MostTopTToolStripMenuItem");
			Assert.False(Parent.TopMost);
			Assert.All(Clocks, clock => Assert.False(MenuItem(clock, "MostTopTToolStripMenuItem").Checked));
		}

		[Fact]
		public void CloseKeepsTheLastClock()
		{
			AddClock(TokyoIndex, "Tokyo");

			ClickMenu(Clocks.Single(clock => clock.CustomCityText == "Tokyo"), "m_closeToolStripMenuItem");
			Pump();
			Assert.Single(Clocks);
			Assert.Null(Parent.IsTheTimeZoneFormExist(SelectWordClockForm.Zoneinfo[TokyoIndex]));

			ClickMenu(Clocks[0], "m_closeToolStripMenuItem");
			Pump();
			Assert.Single(Clocks);
		}

		[Fact]
		public void ChangeTheFace()
		{
			Form1 clock = Clocks[0];
			PictureBox face = Find<PictureBox>(clock, "m_ClockFacePictureBox");
			Image before = face.Image;
			Exception deselected = null;
			WhenOpen(form => form is SelectClockForm, dialog =>
			{
				DataGridView faces = Find<DataGridView>(dialog, "m_PictureDataGridViewClass");
				// A Ctrl-click on the selected row unselects its cell as this grid method does.
				MethodInfo unselect = typeof(DataGridView).GetMethod("SetSelectedCellCore", BindingFlags.NonPublic | BindingFlags.Instance);
				deselected = Record.Exception(() => unselect.Invoke(faces, new object[] { 0, faces.CurrentCell.RowIndex, false }));
				faces.CurrentCell = faces[0, 5];
				Find<Button>(dialog, "m_OKbutton").PerformClick();
			});
			ClickMenu(clock, "m_ChangeClockToolStripMenuItem");

			Assert.Null(deselected);
			Assert.Equal(Form1.PictureIndex.PictureIndexSimple5, clock.SelectionPicture);
			Assert.NotSame(before, face.Image);
		}

		[Fact]
		public void VersionIsShown()
		{
			string title = null;
			WhenOpen(form => form.GetType().Name.Contains("MessageBox"), box =>
			{
				title = box.Text;
				box.Close();
			});
			ClickMenu(Clocks[0], "versionToolStripMenuItem");
			Assert.Equal(Resource("MsgTitleInformation"), title);
		}
	}
}
