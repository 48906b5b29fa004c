using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace WorldAnalogClock.Tests
{
	/// <summary>
	/// The culture name that Program.Main takes as its first argument.
	/// </summary>
	public class LanguageTest : ClockTest
	{
		/// <summary>
		/// Runs Program.Main with the argument; the action gets the first clock of the main window
		/// that it opens, which is closed after it.
		/// </summary>
		private void RunProgram(string argument, System.Action<Form1> action)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			WhenOpen(form => form is MDIParent1 && form != Parent && form.MdiChildren.Length > 0, main =>
			{
				action((Form1)main.MdiChildren[0]);
				main.Close();
			});
			try
			{
				typeof(Form1).Assembly.EntryPoint.Invoke(null, new object[] { new[] { argument } });
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}
		}

		[Fact]
		public void JapaneseGivesTheJapaneseTexts()
		{
			string title = null, menu = null, timeDifference = null;
			RunProgram("ja", clock =>
			{
				title = clock.Text;
				menu = MenuItem(clock, "m_AddAnotherClockToolStripMenuItem").Text;
				timeDifference = Resource("TimeDifference");
			});

			Assert.Equal("時計の追加", menu);
			Assert.Equal("（時差 {0} 時間）", timeDifference);
			Assert.EndsWith("（時差 0 時間）", title);
		}

		[Fact]
		public void AnUnknownLanguageWarnsAndKeepsTheCulture()
		{
			string culture = Thread.CurrentThread.CurrentUICulture.Name;
			string warning = null, runningCulture = null;
			WhenOpen(form => form.GetType().Name.Contains("MessageBox"), box =>
			{
				warning = box.Text;
				box.Close();
			});
			RunProgram("xx-nonsense", clock => runningCulture = Thread.CurrentThread.CurrentUICulture.Name);

			Assert.Equal(Resource("MsgTitleError"), warning);
			Assert.Equal(culture, runningCulture);
		}
	}
}
