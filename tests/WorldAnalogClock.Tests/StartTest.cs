/*
 * Checks the one local clock that a start with no saved data opens: its title, and that the second
 * hand's image is replaced as it ticks.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace WorldAnalogClock.Tests
{
	public class StartTest : ClockTest
	{
		[Fact]
		public void TheFirstClockShowsTheLocalZoneAndItsHandsTurn()
		{
			Form1 clock = Assert.Single(Clocks);
			Assert.NotEmpty(clock.CustomCityText);
			Assert.Equal(clock.CustomCityText + " " + string.Format(Resource("TimeDifference"), 0.0), clock.Text);

			PictureBox second = Find<PictureBox>(clock, "m_SecondPictureBox");
			Image before = second.Image;
			Pump(1200);
			Assert.NotNull(second.Image);
			Assert.NotSame(before, second.Image);
		}
	}
}
