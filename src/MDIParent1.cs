using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WorldAnalogClock.Properties;
using static WorldAnalogClock.SelectWordClockForm;

namespace WorldAnalogClock
{
	/// <summary>
	/// The main window: an MDI container of the clock windows (Form1), one per time zone. It keeps
	/// the open clocks and the alarm table, writes both when it closes and reads them at start.
	/// </summary>
	public class MDIParent1 : Form
	{
		#region アラーム設定
		/// <summary>
		/// Each column has a default value, so a row added in the editor holds no DBNull:
		/// Form1.Timer_Tick casts every cell.
		/// </summary>
		public static DataColumn m_AlarmOnOffDataColumn = new DataColumn("OnOff", typeof(bool)) { DefaultValue = true };
		// The days as bits, 1 << DayOfWeek (Sunday 1 to Saturday 64); 0 is a one-time alarm.
		public static DataColumn m_RepeatIDataColumn = new DataColumn("Repeat", typeof(int)) { DefaultValue = 0 };
		public static DataColumn m_TimeHourDataColumn = new DataColumn("Hour", typeof(string)) { DefaultValue = "0" };
		public static DataColumn m_TimeMinuteDataColumn = new DataColumn("Minute", typeof(string)) { DefaultValue = "0" };
		public static DataColumn m_AlarmVideoFileDataColumn = new DataColumn("VideoFile", typeof(string)) { DefaultValue = string.Empty };
		public static DataTable m_AlarmSettingTable = new DataTable("Alarm")
		{
			Columns = { m_AlarmOnOffDataColumn, m_RepeatIDataColumn, m_TimeHourDataColumn, m_TimeMinuteDataColumn, m_AlarmVideoFileDataColumn }
		};

		/// <summary>
		/// True while the alarms are being edited, so that none fires meanwhile.
		/// </summary>
		public static bool m_IsSettingAlarm;
		#endregion

		#region フィールド
		private const string ClockFileName = "Clocks.txt";
		private const string AlarmFileName = "Alarms.xml";

		// The open clocks in the order they were opened; the first is the eldest.
		private readonly List<ClockFormData> m_ClockFormList = new List<ClockFormData>();
		private readonly Dictionary<Form1, FormData> m_FormDataDictionary = new Dictionary<Form1, FormData>();
		#endregion

		public MDIParent1()
		{
			IsMdiContainer = true;
			Text = Application.ProductName;
			Size = new Size(800, 600);
			Load += MDIParent1_Load;
			FormClosing += MDIParent1_FormClosing;
		}

		/// <summary>
		/// The file of this program's data in the user's application data folder.
		/// </summary>
		private static string DataFilePath(string fileName)
		{
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Application.ProductName, fileName);
		}

		/// <summary>
		/// Reads the alarms and opens the clocks of the last run, or the clock of the local time
		/// zone when there is none.
		/// </summary>
		private void MDIParent1_Load(object sender, EventArgs e)
		{
			m_AlarmSettingTable.Clear();
			if (File.Exists(DataFilePath(AlarmFileName)))
			{
				m_AlarmSettingTable.ReadXml(DataFilePath(AlarmFileName));
			}

			string[] lines = File.Exists(DataFilePath(ClockFileName)) ? File.ReadAllLines(DataFilePath(ClockFileName)) : new string[0];
			for (int i = 0; i < lines.Length; i++)
			{
				// x, y, width, height, time zone index, city name, face: as FormData is built.
				string[] items = lines[i].Split('\t');
				FormData data = new FormData(int.Parse(items[0]), int.Parse(items[1]), int.Parse(items[2]), int.Parse(items[3]),
											 int.Parse(items[4]), items[5], (Form1.PictureIndex)int.Parse(items[6]));
				Form1 childForm = new Form1(i == 0);
				// A zone missing from the list (the local one under Mono) stays the local zone.
				if (data.TimeZoneIndex >= 0)
				{
					childForm.LocalTimeZone = Zoneinfo[data.TimeZoneIndex];
				}
				childForm.CustomCityText = data.CityName;
				childForm.m_SelectionPicture = data.PictureIndex;
				ShowClock(childForm, data.TimeZoneIndex);
				childForm.Location = data.Location;
				childForm.Size = data.size;
			}
			if (lines.Length == 0)
			{
				ShowClock(new Form1(true), Zoneinfo.IndexOf(TimeZoneInfo.Local));
			}
		}

		/// <summary>
		/// Shows a clock as a child of this window and keeps it with its time zone index.
		/// </summary>
		private void ShowClock(Form1 childForm, int timeZoneIndex)
		{
			m_ClockFormList.Add(new ClockFormData(childForm, timeZoneIndex));
			m_FormDataDictionary.Add(childForm, new FormData(childForm.Left, childForm.Top, childForm.Width, childForm.Height,
															 timeZoneIndex, childForm.CustomCityText, childForm.SelectionPicture));
			childForm.FormClosed += ChildFormClosed;
			childForm.MdiParent = this;
			childForm.Show();
		}

		/// <summary>
		/// A clock that is closed is dropped, and is not written. The clocks that close with this
		/// window do so after it has written them.
		/// </summary>
		private void ChildFormClosed(object sender, FormClosedEventArgs e)
		{
			m_ClockFormList.RemoveAll(clock => clock.ClockForm == sender);
			m_FormDataDictionary.Remove((Form1)sender);
		}

		/// <summary>
		/// Writes the open clocks, one a line, and the alarms.
		/// </summary>
		private void MDIParent1_FormClosing(object sender, FormClosingEventArgs e)
		{
			List<string> lines = new List<string>();
			foreach (ClockFormData clock in m_ClockFormList)
			{
				// The city name and the face can have changed since the clock opened.
				FormData data = m_FormDataDictionary[clock.ClockForm];
				data.CityName = clock.ClockForm.CustomCityText;
				data.PictureIndex = clock.ClockForm.SelectionPicture;
				lines.Add(string.Join("\t", data.Location.X, data.Location.Y, data.size.Width, data.size.Height,
									  data.TimeZoneIndex, data.CityName, (int)data.PictureIndex));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(DataFilePath(ClockFileName)));
			File.WriteAllLines(DataFilePath(ClockFileName), lines);
			m_AlarmSettingTable.WriteXml(DataFilePath(AlarmFileName), XmlWriteMode.WriteSchema);
		}

		public void ChildFormSizeChanged(Form1 childForm, Size size)
		{
			if (m_FormDataDictionary.TryGetValue(childForm, out FormData data))
			{
				data.size = size;
			}
		}

		public void ChildFormLocationChanged(Form1 childForm, Point location)
		{
			if (m_FormDataDictionary.TryGetValue(childForm, out FormData data))
			{
				data.Location = location;
			}
		}

		/// <summary>
		/// 時計を追加する
		/// </summary>
		public void ShowNewForm(object sender, EventArgs e)
		{
			using (SelectWordClockForm dlg = new SelectWordClockForm(this))
			{
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					Form1 childForm = new Form1(false);
					childForm.LocalTimeZone = Zoneinfo[dlg.TimeZoneIndex];
					childForm.m_SelectionPicture = dlg.m_PictureIndex;
					childForm.CustomCityText = dlg.CustomCityString;
					ShowClock(childForm, dlg.TimeZoneIndex);
				}
			}
		}

		/// <summary>
		/// The open clock that shows this time zone, or null.
		/// </summary>
		public Form1 IsTheTimeZoneFormExist(TimeZoneInfo timeZone)
		{
			int timeZoneIndex = Zoneinfo.IndexOf(timeZone);
			foreach (ClockFormData clock in m_ClockFormList)
			{
				if (clock.TimeZoneIndex == timeZoneIndex)
				{
					return clock.ClockForm;
				}
			}
			return null;
		}

		public void TileVerticalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileVertical);
		}

		public void TileHorizontalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LayoutMdi(MdiLayout.TileHorizontal);
		}

		public void ArrangeIconsToolStripMenuItem_Click()
		{
			LayoutMdi(MdiLayout.ArrangeIcons);
		}

		/// <summary>
		/// 最前面表示を切り替え、すべての時計のチェックを合わせる
		/// </summary>
		public void MostTopTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TopMost = !TopMost;
			foreach (ClockFormData clock in m_ClockFormList)
			{
				clock.ClockForm.SetCheckMostTop(TopMost);
			}
		}

		public void versionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(Application.ProductName + " " + Application.ProductVersion, Resources.MsgTitleInformation,
							MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// アラーム設定: the alarm table in a grid, where alarms are added, changed and deleted.
		/// No alarm fires while it is open.
		/// </summary>
		public void SetAlarmToolStripMenuItem_Click(object sender, EventArgs e)
		{
			m_IsSettingAlarm = true;
			using (Form dlg = new Form())
			{
				DataGridView grid = new DataGridView();
				grid.Dock = DockStyle.Fill;
				grid.DataSource = m_AlarmSettingTable;
				dlg.Text = Application.ProductName;
				dlg.Size = new Size(640, 300);
				dlg.Controls.Add(grid);
				dlg.ShowDialog(this);
				// A row still being edited when the dialog closes is kept too.
				dlg.BindingContext[m_AlarmSettingTable].EndCurrentEdit();
			}
			m_IsSettingAlarm = false;
		}
	}
}
