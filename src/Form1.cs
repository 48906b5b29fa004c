/*
 * Shows one analog clock for a chosen time zone inside an MDI parent. The clock is a face picture
 * box with hour, minute and second picture boxes stacked on it, drawn in one of eight styles held
 * in parallel static bitmap arrays. On load, ShowForm installs the style images, starts the
 * one-second timer and returns the hour offset used in the window title. Each Timer_Tick converts
 * the current time to the clock's zone, renders rotated copies of the hand bitmaps and swaps them
 * into the boxes. In an instance built with IsEldSon true, the tick also scans the parent's shared
 * alarm table and opens an AviPlayForm on a match.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using WorldAnalogClock.Properties;

namespace WorldAnalogClock
{
    /// <summary>
    /// Form1 の概要の説明です。
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        #region MemberVariable

        /// <summary>
        /// Each value indexes the same slot in Clock_Face, Clock_Hour, Clock_Minute, Clock_Second
        /// and SampleClock. PictureIndexSize (8) is the count, not a style, and bounds the loop in
        /// ShowForm.
        /// </summary>
        public enum PictureIndex
        {
            PictureIndexRoma,
            PictureIndexSimple,
            PictureIndexSimple2,
            PictureIndexSimple3,
            PictureIndexSimple4,
            PictureIndexSimple5,
            PictureIndexSimple6,
            PictureIndexSimple7,
            PictureIndexSize
        }

        /// <summary>
        /// Holds the style picked in the selection dialog until it is compared with, and possibly
        /// copied into, m_SelectionPicture.
        /// </summary>
        private PictureIndex m_NextPictureIndex;
        /// <summary>
        /// The style currently drawn. It defaults to PictureIndexRoma (0), and Timer_Tick reads it
        /// on every tick to choose the hand bitmaps.
        /// </summary>
        public PictureIndex m_SelectionPicture;
        /// <summary>
        /// Set only by the one-argument constructor; the parameterless one leaves it false. When
        /// true, ShowForm runs the transparency pass and Timer_Tick checks alarms.
        /// </summary>
        private readonly bool IsEldSon;

        public PictureIndex NextPictureIndex
        {
            get { return m_NextPictureIndex; }
        }

        public PictureIndex SelectionPicture
        {
            get { return m_SelectionPicture; }
        }

        /// <summary>
        /// Zone this clock displays. It defaults to the system zone, and Timer_Tick converts only
        /// when it is not TimeZoneInfo.Local.
        /// </summary>
        public TimeZoneInfo LocalTimeZone = TimeZoneInfo.Local;


        /// <summary>
        /// City label for the title. When it is still empty at load, it is derived from
        /// LocalTimeZone.DisplayName.
        /// </summary>
        public string CustomCityText = string.Empty;

        /// <summary>
        /// Static, so every Form1 instance shares these bitmaps. The four hand and face arrays are
        /// parallel: slot n of each belongs to the same style.
        /// </summary>
        private static Bitmap[] Clock_Face = {
                                              //28
                                              Resources.Clock14,
                                              //27
                                              Resources.rFace,
                                              //26
                                              Resources.Face1,
                                              //28
                                              Resources.OIG3,
                                              //27
                                              Resources.p2,
                                              //26
                                              Resources.p3,
                                              //7月20日
                                              Resources._11747_1,
                                              //6月24日（きけん顔）
                                              Resources.Face4,
                                          };

        /// <summary>
        /// 秒 Hand
        /// </summary>
        private static Bitmap[] Clock_Second = {
                                                   //28
                                                   Resources.SecondHand,
                                                   //27
                                                   Resources.rSecond420_3,
                                                   //26
                                                   Resources.SecondHand1_2,
                                                   //28
                                                   Resources.rSecond420_3,
                                                   //27
                                                   Resources.SecondHand,
                                                   //26
                                                   Resources.rSecond420_3,
                                                   //7月20日
                                                   Resources.rSecond420_3,
                                                   //6月24日（きけん顔）
                                                   Resources.rSecond420_3
                                               };

        /// <summary>
        /// 分 Hand
        /// </summary>
        private static Bitmap[] Clock_Minute = {
                                                   //28
                                                   Resources.MinuteHand,
                                                   //27
                                                   Resources.MinuteHand,
                                                   //26
                                                   Resources.MinuteHand1_2,
                                                   //28
                                                   Resources.rMinute420_1,
                                                   //27
                                                   Resources.MinuteHand,
                                                   //26
                                                   Resources.rMinute420_1,
                                                   //7月20日
                                                   Resources.MinuteHand,
                                                   //6月24日（きけん顔）
                                                   Resources.MinuteHand
                                               };

        /// <summary>
        /// 時間Hand
        /// </summary>
        private static Bitmap[] Clock_Hour = {
                                                 //28
                                                 Resources.HourHand,
                                                 //27
                                                 Resources.HourHand,
                                                 //26
                                                 Resources.HourHand1_2,
                                                 //28
                                                 Resources.rHour420_1,
                                                 //27
                                                 Resources.HourHand,
                                                 //26
                                                 Resources.HourHand1_2,
                                                 //7月20日
                                                 Resources.HourHand,
                                                 //6月24日（きけん顔）
                                                 Resources.HourHand
                                             };

        /// <summary>
        /// Public and static, so other forms can read the eight previews; the order follows
        /// PictureIndex.
        /// </summary>
        public static Bitmap[] SampleClock = {
                                                  Resources.RomaSample,
                                                  Resources.rFaceSample,
                                                  Resources.Face2Sample,
                                                  Resources.Face3Sample,
                                                  Resources.p3Sample,
                                                  Resources.p2Sample,
                                                  Resources._11747_2,
                                                  Resources.Sample6
                                              };

        #endregion

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Besides storing the flag, this path explicitly enables the change and add-clock menu
        /// items.
        /// </summary>
        public Form1(bool isEldSon)
        {
            IsEldSon = isEldSon;
            InitializeComponent();
            m_AddAnotherClockToolStripMenuItem.Enabled = m_ChangeClockToolStripMenuItem.Enabled = true;
        }

        /// <summary>
        /// IsEldSon stays false here, so this clock skips the transparency pass and never checks
        /// alarms.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Form1がロードされる直前に発生します。
        /// 読み取り:
        /// GMT取得と時差算出
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // ')' splits off the "(UTC+09:00)" prefix. For "(UTC+09:00) Osaka, Sapporo, Tokyo",
            // words[1] is " Osaka, Sapporo, Tokyo" with its leading space. A '-', as in
            // "(UTC-05:00)", does not split.
            char[] delimiterChars = { ')' };
            // Runs first because it sets up the pictures, starts the timer and supplies the offset
            // text used in the title below.
            string timeDifference = ShowForm();
            // A city text assigned before load is kept as is; only an empty one is derived from
            // the zone name.
            if (string.IsNullOrEmpty(this.CustomCityText))
            {
                string[] words = this.LocalTimeZone.DisplayName.Split(delimiterChars);
                if (words.Length > 1)
                {
                    //it must be the existing one
                    this.CustomCityText = words[1];
                }
                else
                {
                    //new custom
                    this.CustomCityText = this.LocalTimeZone.DisplayName;
                }
            }
            // Built from the trimmed city and the formatted offset, for example " Osaka, Sapporo,
            // Tokyo" followed by a space and the offset text.
            this.Text = this.CustomCityText + " " + timeDifference;
        }

        /// <summary>
        /// Installs the selected style's images, sets opacity and tooltip, starts the tick timer
        /// and returns the zone offset string.
        /// </summary>
        private string ShowForm()
        {
            string timeDifference = string.Empty;

            // MakeTransparent runs on the shared static bitmaps, so its effect applies to every
            // clock instance, not just this one.
            if (IsEldSon)
            {
                //elder son
                m_NextPictureIndex = m_SelectionPicture;
                // Visits all eight styles, from 0 up to PictureIndexSize minus one.
                for(int i = 0;i < (int)PictureIndex.PictureIndexSize;i++)
                {
                    Clock_Face[i].MakeTransparent();
                    Clock_Hour[i].MakeTransparent();
                    Clock_Minute[i].MakeTransparent();
                    Clock_Second[i].MakeTransparent();
                }
            }

            SetPictureBox(Clock_Face[(int)m_SelectionPicture], Clock_Hour[(int)m_SelectionPicture], Clock_Minute[(int)m_SelectionPicture],
                          Clock_Second[(int)m_SelectionPicture]);
            // 0.8 makes the window 80 percent opaque.
            Opacity = 0.8d;
            m_SecondPictureBox.Cursor = Cursors.Default;
            m_ToolTip.SetToolTip(this.m_SecondPictureBox, Resources.ToolTip);
            timeDifference = GetTimeDiffStr(LocalTimeZone);
            // The designer interval is 1000 ms, so hands are redrawn about once a second from now
            // on.
            m_Timer.Start();
            return timeDifference;
        }


        /// <summary>
        /// 時刻取得当時のシステムタイムと時間取得機能で取得したGMT（日本時間使用）の時間から時差を計算する
        /// </summary>
        /// <param name="localTimeZone"></param>
        /// <returns></returns>
        public static string GetTimeDiffStr(TimeZoneInfo localTimeZone)
        {
            // Both offsets are taken at the same instant, so daylight-saving rules in force now
            // are reflected.
            DateTimeOffset utcDateTime = DateTimeOffset.UtcNow;
            TimeSpan localOffset = TimeZoneInfo.Local.GetUtcOffset(utcDateTime);
            TimeSpan destOffset = localTimeZone.GetUtcOffset(utcDateTime);
            // The result is the given zone minus the system zone. With a system zone of UTC+9 and
            // a given zone of UTC-5, this is -14 h; with UTC+5:30 it is -3.5 h. TotalHours keeps
            // the fraction.
            TimeSpan diffTimeSpan = destOffset - localOffset;

            return string.Format(Resources.TimeDifference, diffTimeSpan.TotalHours);
        }


        /// <summary>
        /// ピクチャボックスを、statにセットする
        /// </summary>
        private void SetPictureBox(Bitmap clock_Face, Bitmap clock_Hour, Bitmap clock_Minute, Bitmap clock_Second)
        {
            // Images are installed first, then the boxes are nested.
            SetEachPartsToClock(clock_Face, clock_Hour, clock_Minute, clock_Second);

            m_ClockFacePictureBox.BackColor = Color.Transparent;
            // Nesting face → hour → minute → second makes each layer's transparent background show
            // its parent, so all hands appear on top of the face.
            m_HourPictureBox.Parent = m_ClockFacePictureBox;
            m_MinutePictureBox.Parent = m_HourPictureBox;
            m_SecondPictureBox.Parent = m_MinutePictureBox;
        }

        private void SetEachPartsToClock(Bitmap clock_Face, Bitmap clock_Hour, Bitmap clock_Minute, Bitmap clock_Second)
        {
            // The previous images are released before new ones arrive. Those set by this class are
            // its own copies or RotateBitmap results, never the static arrays.
            if (m_SecondPictureBox.Image != null)
            {
                m_SecondPictureBox.Image.Dispose();
                m_SecondPictureBox.Image = null;
            }
            if (m_MinutePictureBox.Image != null)
            {
                m_MinutePictureBox.Image.Dispose();
                m_MinutePictureBox.Image = null;
            }
            if (m_HourPictureBox.Image != null)
            {
                m_HourPictureBox.Image.Dispose();
                m_HourPictureBox.Image = null;
            }
            if (m_ClockFacePictureBox.Image != null)
            {
                m_ClockFacePictureBox.Image.Dispose();
                m_ClockFacePictureBox.Image = null;
            }

            // Hands are painted straight onto the screen surface, not stored as Image. They stay
            // visible until the next paint or the next Timer_Tick installs rotated images.
            Graphics Hour_grp = m_HourPictureBox.CreateGraphics();
            Hour_grp.DrawImage(clock_Hour, new Point(0, 0));
            Hour_grp.Dispose();

            Graphics Minute_grp = m_MinutePictureBox.CreateGraphics();
            Minute_grp.DrawImage(clock_Minute, new Point(0, 0));
            Minute_grp.Dispose();

            Graphics Second_grp = m_SecondPictureBox.CreateGraphics();
            Second_grp.DrawImage(clock_Second, new Point(0, 0));
            Second_grp.Dispose();

            // The face is copied so that disposing the box image later never destroys the
            // shared static bitmap.
            Bitmap copy = new Bitmap(clock_Face);
            // The face copy is made transparent as well, which also covers instances that skipped
            // the static transparency pass.
            copy.MakeTransparent();
            m_ClockFacePictureBox.Image = copy;
        }

        /// <summary>
        /// タイマーが起動するとイベント発生
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            var current = DateTimeOffset.Now;
            DateTimeOffset time;
            // Conversion is skipped when the displayed zone is the system zone, since
            // DateTimeOffset.Now is already local.
            if (LocalTimeZone != TimeZoneInfo.Local)
            {
               time = TimeZoneInfo.ConvertTime(current, LocalTimeZone);
            }
            else
            {
                time = current;
            }

            // Angles are clockwise degrees from 12 o'clock. At 15:30:30 the second hand is 30×6 =
            // 180, the minute hand (30 + 0.5)×6 = 183, and the hour hand (15 + 0.5)×30 = 465,
            // which draws the same as 105.
            float second_rate = time.Second * 6;
            float minute_rate = (float)((time.Minute + time.Second / 60.0) * 6);
            float hour_rate = (float)((time.Hour + time.Minute / 60.0) * 30);

            // Each hand rotates around its own bitmap centre. Every tick creates three new
            // bitmaps, which the boxes then own.
            Bitmap bmpSecond = RotateBitmap(Clock_Second[(int)m_SelectionPicture], second_rate, Clock_Second[(int)m_SelectionPicture].Width / 2,
                                         Clock_Second[(int)m_SelectionPicture].Height / 2);
            Bitmap bmpMinute = RotateBitmap(Clock_Minute[(int)m_SelectionPicture], minute_rate, Clock_Minute[(int)m_SelectionPicture].Width / 2,
                                         Clock_Minute[(int)m_SelectionPicture].Height / 2);
            Bitmap bmpHour = RotateBitmap(Clock_Hour[(int)m_SelectionPicture], hour_rate, Clock_Hour[(int)m_SelectionPicture].Width / 2,
                                         Clock_Hour[(int)m_SelectionPicture].Height / 2);

            // Old tick images are disposed before the new ones are assigned; no paint runs in
            // between because both steps happen on the UI thread.
            if (m_SecondPictureBox.Image != null)
            {
                m_SecondPictureBox.Image.Dispose();
            }
            if (m_MinutePictureBox.Image != null)
            {
                m_MinutePictureBox.Image.Dispose();
            }
            if (m_HourPictureBox.Image != null)
            {
                m_HourPictureBox.Image.Dispose();
            }
            m_HourPictureBox.Image = bmpHour;
            m_MinutePictureBox.Image = bmpMinute;
            m_SecondPictureBox.Image = bmpSecond;
            #region アラームを動作させる
            // Alarms run only in the IsEldSon clock, so several open clocks do not fire the same
            // alarm more than once. While MDIParent1.m_IsSettingAlarm is true, no row fires.
            if (IsEldSon && !MDIParent1.m_IsSettingAlarm)
            {
                //アラームを動作させる
                for (int i = 0; i < MDIParent1.m_AlarmSettingTable.Rows.Count; i++)
                {
                    var dr = MDIParent1.m_AlarmSettingTable.Rows[i];
                    // Rows whose on/off column is false are skipped entirely.
                    if ((bool)dr[MDIParent1.m_AlarmOnOffDataColumn])
                    {
                        // One bit per weekday: Sunday (0) gives 1, Monday 2, and Saturday 64.
                        // Monday to Friday is the mask 2+4+8+16+32 = 62.
                        int day = 1 << (int)time.DayOfWeek;

                        // A repeat value of 0 marks a one-shot alarm; after it fires, its on/off
                        // flag is cleared so it never fires again.
                        if ((int)dr[MDIParent1.m_RepeatIDataColumn] == 0)
                        {
                            if (ShowAlarm(time, dr))
                            {
                                dr[MDIParent1.m_AlarmOnOffDataColumn] = false;
                                // Only the first matching row fires on a given tick.
                                break;
                            }
                        }
                        else if (((int)dr[MDIParent1.m_RepeatIDataColumn] & day) > 0)
                        {
                            // A repeating alarm fires on any day whose bit is set in its mask and
                            // stays enabled.
                            if (ShowAlarm(time, dr)) break;
                        }
                    }
                }
            }
            #endregion
        }

        private bool ShowAlarm(DateTimeOffset time, DataRow row)
        {
            bool show = false;
            // Hour and minute are stored as strings and parsed here; int.Parse throws if the text
            // is not numeric.
            int hour = int.Parse((string)row[MDIParent1.m_TimeHourDataColumn]);
            int minute = int.Parse((string)row[MDIParent1.m_TimeMinuteDataColumn]);
            // A match also needs second zero, so only a tick landing in the first second of that
            // minute fires.
            if ((time.Hour == hour) && (time.Minute == minute) && (time.Second == 0))
            {
                string file = (string)row[MDIParent1.m_AlarmVideoFileDataColumn];
                string fileInfor = string.Empty;
                // A missing video file is replaced by the system alarm sound, and the player shows
                // the no-song notice.
                if (!File.Exists(file))
                {
                    file = @"C:\Windows\Media\Alarm01.wav";
                    fileInfor = Resources.InformationNoSong;
                }
                // Shown modeless, so the clock keeps ticking. The player form closes itself after
                // its wait or on a click.
                AviPlayForm dlg = new AviPlayForm(file,fileInfor);
                dlg.Show();

                show = true;
            }
            return show;
        }


        /// <summary>
        /// 画像の回転（指定したPictureBox）
        /// </summary>
        /// <param name="org_bmp">PictureBox.Image</param>
        /// <param name="angle">回転角度</param>
        /// <param name="x">回転座標-X</param>
        /// <param name="y">回転座標-Y</param>
        /// <returns>返還画像</returns>
        public Bitmap RotateBitmap(Bitmap org_bmp, float angle, int x, int y)
        {
            //回転後画像領域作成
            Bitmap rotateImage = new Bitmap(org_bmp.Width, org_bmp.Height);

            //参照用グラフィックを作成
            Graphics graph = System.Drawing.Graphics.FromImage(rotateImage);

            //回転の中心＝画像の中心（PictureBoxの中心とも言う） 
            graph.TranslateTransform(-x, -y);

            //回転
            graph.RotateTransform(angle, MatrixOrder.Append);

            //回転の中心＝画像の中心（PictureBoxの中心とも言う） 
            graph.TranslateTransform(x, y, MatrixOrder.Append);

            //補間方法
            graph.InterpolationMode = InterpolationMode.HighQualityBilinear;

            //画像を回転して描画する。
            graph.DrawImageUnscaled(org_bmp, 0, 0);

            //後処理
            graph.Dispose();

            // The rotation maps each point around (x, y): translate by (-x, -y), rotate, then
            // translate back. The output keeps the source size, so content turned past the edges
            // is clipped. The caller owns the returned bitmap and must dispose it.
            return rotateImage;
        }

        private void changeClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // TopMost is cleared while the modal dialog is open and restored afterwards, whatever
            // the dialog result.
            bool isSelect = this.TopMost;
            this.TopMost = false;
            SelectClockForm dlg = new SelectClockForm(m_SelectionPicture);
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                m_NextPictureIndex = dlg.m_PictureIndex;
                // Picking the current style again redraws nothing.
                if (m_NextPictureIndex != m_SelectionPicture)
                {
                    // Only the face changes visibly now; the new hands appear on the next tick,
                    // once m_SelectionPicture points at the new style.
                    SetEachPartsToClock(Clock_Face[(int)m_NextPictureIndex], Clock_Hour[(int)m_NextPictureIndex],
                                        Clock_Minute[(int)m_NextPictureIndex], Clock_Second[(int)m_NextPictureIndex]);
                    m_SelectionPicture = m_NextPictureIndex;
                }
            }
            dlg.Dispose();
            this.TopMost = isSelect;
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposes the four picture boxes when the window closes.
            m_ClockFacePictureBox.Dispose();
            m_HourPictureBox.Dispose();
            m_MinutePictureBox.Dispose();
            m_SecondPictureBox.Dispose();
        }

        private void VersionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1) (this.MdiParent)).versionToolStripMenuItem_Click(this, e);
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With more than one clock open, this clock closes. The last one is not closed here;
            // the parent's ArrangeIconsToolStripMenuItem_Click runs instead.
            if (((MDIParent1)(this.MdiParent)).MdiChildren.Length > 1)
            {
                this.Close();
            }
            else
            {
                ((MDIParent1)(this.MdiParent)).ArrangeIconsToolStripMenuItem_Click();
            }
        }

        /// <summary>
        /// Asks the parent to open another clock, passing this form as sender.
        /// </summary>
        private void AddAnotherClockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1)(this.MdiParent)).ShowNewForm(this, new EventArgs());
        }

        /// <summary>
        /// Forwards the new size to the parent so it can track this child; this is skipped once the
        /// form is disposed or when it has no MDI parent.
        /// </summary>
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            if (!((Form1)sender).IsDisposed)
            {
                if (this.MdiParent != null)
                    ((MDIParent1)(this.MdiParent)).ChildFormSizeChanged(this, this.Size);
            }
        }

        /// <summary>
        /// Forwards the new location to the parent under the same guards as the size handler.
        /// </summary>
        private void Form1_LocationChanged(object sender, EventArgs e)
        {
            if (!((Form1)sender).IsDisposed)
            {
                if (this.MdiParent != null)
                    ((MDIParent1)(this.MdiParent)).ChildFormLocationChanged(this, this.Location);
            }
        }

        /// <summary>
        /// Tiling is done by the parent for all its children.
        /// </summary>
        private void byHorizonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1)(this.MdiParent)).TileHorizontalToolStripMenuItem_Click(this, e);
        }

        private void byVerticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1)(this.MdiParent)).TileVerticalToolStripMenuItem_Click(this, e);
        }

        /// <summary>
        /// The item toggles its own check on click, then the parent applies the top-most change.
        /// </summary>
        private void MostTopTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1)(this.MdiParent)).MostTopTToolStripMenuItem_Click(this, e);
        }

        /// <summary>
        /// Lets the parent set this clock's top-most check mark to match its own state.
        /// </summary>
        public void SetCheckMostTop(bool Ischecked)
        {
            this.MostTopTToolStripMenuItem.Checked = Ischecked;
        }

        /// <summary>
        /// The alarm dialog is opened by the parent; while it is open, m_IsSettingAlarm pauses the
        /// alarm checks in Timer_Tick.
        /// </summary>
        private void setAlarmToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ((MDIParent1)(this.MdiParent)).SetAlarmToolStripMenuItem_Click(this, e);
        }
    }
}
