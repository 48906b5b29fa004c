using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and the static alarm table: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WorldAnalogClock.Tests
{
	/// <summary>
	/// Starts the main window as Program.Main does, with a data folder of the test's own (the
	/// user's data folder, XDG_CONFIG_HOME under Mono), and closes it after the test.
	/// </summary>
	public abstract class ClockTest : IDisposable
	{
		protected readonly string DataFolder = Path.Combine(Path.GetTempPath(), "WorldAnalogClockTest-" + Guid.NewGuid());
		protected MDIParent1 Parent;

		protected ClockTest()
		{
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", DataFolder);
			Parent = Start();
		}

		public void Dispose()
		{
			Parent.Close();
			Parent.Dispose();
		}

		protected static MDIParent1 Start()
		{
			MDIParent1 parent = new MDIParent1();
			parent.Show();
			Pump();
			return parent;
		}

		protected Form1[] Clocks
		{
			get { return Parent.MdiChildren.Cast<Form1>().ToArray(); }
		}

		/// <summary>Lets the forms handle their messages and timers for a while.</summary>
		protected static void Pump(int milliseconds = 300)
		{
			Stopwatch watch = Stopwatch.StartNew();
			do
			{
				Application.DoEvents();
				Thread.Sleep(10);
			} while (watch.ElapsedMilliseconds < milliseconds);
		}

		/// <summary>A string of the program's Properties.Resources, in the current UI culture.</summary>
		protected static string Resource(string name)
		{
			return new ResourceManager("WorldAnalogClock.Properties.Resources", typeof(Form1).Assembly).GetString(name);
		}

		protected static T Find<T>(Control control, string name) where T : Control
		{
			return (T)control.Controls.Find(name, true).Single();
		}

		/// <summary>An item of the clock's right-click menu.</summary>
		protected static ToolStripMenuItem MenuItem(Form1 clock, string itemName)
		{
			ContextMenuStrip menu = Find<PictureBox>(clock, "m_ClockFacePictureBox").ContextMenuStrip;
			return menu.Items.OfType<ToolStripMenuItem>()
				.SelectMany(item => item.DropDownItems.OfType<ToolStripMenuItem>().Concat(new[] { item }))
				.Single(item => item.Name == itemName);
		}

		protected static void ClickMenu(Form1 clock, string itemName)
		{
			MenuItem(clock, itemName).PerformClick();
		}

		protected static int ZoneIndex(string id)
		{
			return SelectWordClockForm.Zoneinfo.ToList().FindIndex(zone => zone.Id == id);
		}

		protected static readonly int TokyoIndex = ZoneIndex("Asia/Tokyo");

		/// <summary>
		/// Adds a clock from the first clock's menu: fills the dialog (the third face), clicks OK and
		/// answers the message box that comes up; gives the box's title.
		/// </summary>
		protected string AddClock(int zoneIndex, string city, DialogResult answer = DialogResult.None)
		{
			string messageTitle = null;
			WhenOpen(form => form is SelectWordClockForm, dialog =>
			{
				ComboBox zones = Find<ComboBox>(dialog, "m_TimeZoneComboBox");
				zones.SelectedIndex = zoneIndex;
				// The city name proposed for the zone is its name in the list.
				Assert.Equal(zones.Text, Find<TextBox>(dialog, "m_CustomCityNameTextBox").Text);
				Find<TextBox>(dialog, "m_CustomCityNameTextBox").Text = city;
				DataGridView faces = Find<DataGridView>(dialog, "m_PictureDataGridViewClass");
				faces.CurrentCell = faces[0, 2];
				if (answer != DialogResult.None)
				{
					WhenOpen(form => form.GetType().Name.Contains("MessageBox"), box =>
					{
						messageTitle = box.Text;
						box.Controls.OfType<Button>().Single(b => b.Text == answer.ToString()).PerformClick();
					});
				}
				Find<Button>(dialog, "m_OKbutton").PerformClick();
				Assert.Equal(answer == DialogResult.OK, dialog.Visible);
				dialog.Close();
			});
			ClickMenu(Clocks[0], "m_AddAnotherClockToolStripMenuItem");
			Pump();
			return messageTitle;
		}

		/// <summary>
		/// Runs the action on the first open form that matches, from within the modal loop that
		/// the next call starts.
		/// </summary>
		protected static void WhenOpen(Func<Form, bool> match, Action<Form> action)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
				if (form != null)
				{
					timer.Dispose();
					action(form);
				}
			};
			timer.Start();
		}
	}
}
