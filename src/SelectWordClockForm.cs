/*
 * Shows a dialog for adding a world clock: a combo box lists every system time zone with the local
 * zone preselected, a grid offers the sample faces, and a text box holds the clock name. Choosing
 * a zone fills the name box with a default taken from the zone's display text. On OK, the parent
 * is asked whether a clock for that zone already exists. If none exists, the choices are stored in
 * the public fields and the dialog returns OK. If one exists, its name can be changed in place and
 * the dialog returns Cancel, or the dialog stays open.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace WorldAnalogClock
{
	public class SelectWordClockForm : Form
	{
		#region タイムゾーン
		/// <summary>
		/// Read once for the type. Combo box item i is built from entry i, so SelectedIndex can
		/// index straight into this collection.
		/// </summary>
		public static ReadOnlyCollection<TimeZoneInfo> Zoneinfo = TimeZoneInfo.GetSystemTimeZones();
		#endregion

		#region フィールド
		public Form1.PictureIndex m_PictureIndex;
		/// <summary>
		/// Stays -1 unless OK is accepted for a zone that has no clock yet.
		/// </summary>
		public int TimeZoneIndex = -1;
		// カスタムのアナログ時計名
		public string CustomCityString;

		// 親フォーム
		private MDIParent1 ParentFromForm;
		#endregion

		#region 初期化
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelectWordClockForm(MDIParent1 parentFromForm)
		{
			InitializeComponent();
			// フルサイズに調整
			m_TimeZoneComboBox.Dock = DockStyle.Fill;
			// These Dock settings are applied after InitializeComponent, so they replace the
			// docking loaded from resources.
			m_OKbutton.Dock = DockStyle.Left;
			groupBox1.Dock = DockStyle.Fill;

			ParentFromForm = parentFromForm;
		}
		/// <summary>
		/// 時計選択フォームのLoadイベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void SelectWordClockForm_Load(object sender, EventArgs e)
		{
			// タイムゾーン一覧取得
			for (int i = 0; i < Zoneinfo.Count; ++i)
			{
				// 列挙してコンボボックスに設定
				m_TimeZoneComboBox.Items.Add(Zoneinfo[i].DisplayName + " - " + Zoneinfo[i].Id);
				// ローカル値を現在のインデックスにセット
				if (TimeZoneInfo.Local.Id == Zoneinfo[i].Id)
				{
					// コンボボックスのインデックス取得値をセット
					m_TimeZoneComboBox.SelectedIndex = i;
				}
			}

			// データグリッドビュー設定
			for (int i = 0; i < (int)Form1.PictureIndex.PictureIndexSize; i++)
			{
				// 各項目設定
				m_PictureDataGridViewClass.Rows.Add(SelectClockForm.SetIcon(Form1.SampleClock[i], SelectClockForm.RowHeight));
				// The same height as in SelectClockForm, so icons match that dialog.
				m_PictureDataGridViewClass.Rows[i].Height = SelectClockForm.RowHeight;
			}
		}
		#endregion

		/// <summary>
		/// OKボタンクリック時イベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void OKbutton_Click(object sender, EventArgs e)
		{
			Form1 frm;
			// 時計のフォームが同じタイムゾーンで存在するのか検索
			frm = ParentFromForm.IsTheTimeZoneFormExist(Zoneinfo[m_TimeZoneComboBox.SelectedIndex]);
			if (frm == null)
			{
				// 選択されたインデックスを記録
				TimeZoneIndex = m_TimeZoneComboBox.SelectedIndex;

				// 画像インデックス
				m_PictureIndex = (Form1.PictureIndex)(m_PictureDataGridViewClass.CurrentCell.RowIndex);

				// 入力されたカスタムの時計名
				CustomCityString = m_CustomCityNameTextBox.Text;

				// DialogResult.OKで終了=戻り値が常時OKになる
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
			// 同じタイムゾーンのフォーム変更
			else
			{
				// タイトルが異なる場合
				if (frm.CustomCityText != m_CustomCityNameTextBox.Text)
				{
					// OKの場合は再作成
					if (MessageBox.Show(string.Format(
												Properties.Resources.ChangeFormTitleMsg,
												frm.CustomCityText,
												m_CustomCityNameTextBox.Text),
												Properties.Resources.MsgTitleConfirm,
												MessageBoxButtons.YesNo,
												MessageBoxIcon.Question) == DialogResult.Yes)
					{
						// 時計名変更、OKの時はタイトルを変更
						frm.CustomCityText = m_CustomCityNameTextBox.Text;
						// The title is rebuilt from the new name and the zone's time-difference
						// text, so it matches the format used for that form.
						frm.Text = frm.CustomCityText + " " + Form1.GetTimeDiffStr(Zoneinfo[m_TimeZoneComboBox.SelectedIndex]);
						// DialogResult.Cancelで終了=戻り値が常時Cancelになる
						this.DialogResult = DialogResult.Cancel;
						// The result is Cancel even though the existing clock was renamed, so
						// TimeZoneIndex keeps -1. If the user answers No, the dialog stays open.
						this.Close();
					}
				}
				// 時計名が同じ場合はメッセージ表示
				else
				{
					// The name and zone both match an existing clock, so nothing changes and the
					// dialog stays open for another choice.
					MessageBox.Show(Properties.Resources.AlreadyShowMsg, Properties.Resources.MsgTitleInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		/// <summary>
		/// コンボボックスの指定のインデックス変更時イベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void TimeZoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// 入力欄にデフォルトの値をセット
			// Under Mono the names have no "(UTC+09:00)" prefix: then the whole text is the name.
			string[] words = m_TimeZoneComboBox.Text.Split(')');
			// Everything after the first ')' becomes the name, with its leading space, e.g.
			// "(UTC+09:00) Tokyo - Tokyo Standard Time" gives " Tokyo - Tokyo Standard Time". This
			// handler also runs during Load when the local zone is preselected.
			m_CustomCityNameTextBox.Text = words.Length > 1 ? words[1] : words[0];
		}

		#region GUID
		/// <summary>
		/// クリーンアップ フォーム・メソッド
		/// </summary>
		/// <param name="disposing">アンマネージ リソースは破棄されます。true/false は、マネージ リソースを破棄するかどうかを示します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private IContainer components;

		/// <summary>
		/// デザイナーサポートに必要なメソッドです。コード エディタで変更しないでください。
		/// アプリケーションで使用するのはデザイナだけなのでイベント定義はコード内に記載
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectWordClockForm));
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.m_CustomCityNameTextBox = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.m_TimeZoneComboBox = new System.Windows.Forms.ComboBox();
			this.m_OKbutton = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.m_PictureDataGridViewClass = new System.Windows.Forms.DataGridView();
			this.SelectColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.panel1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_PictureDataGridViewClass)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Name = "panel1";
			// 
			// groupBox3
			// 
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Controls.Add(this.m_CustomCityNameTextBox);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			// 
			// m_CustomCityNameTextBox
			// 
			resources.ApplyResources(this.m_CustomCityNameTextBox, "m_CustomCityNameTextBox");
			this.m_CustomCityNameTextBox.Name = "m_CustomCityNameTextBox";
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Controls.Add(this.m_OKbutton);
			this.panel2.Name = "panel2";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Controls.Add(this.m_TimeZoneComboBox);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// m_TimeZoneComboBox
			// 
			resources.ApplyResources(this.m_TimeZoneComboBox, "m_TimeZoneComboBox");
			this.m_TimeZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_TimeZoneComboBox.FormattingEnabled = true;
			this.m_TimeZoneComboBox.Name = "m_TimeZoneComboBox";
			this.m_TimeZoneComboBox.SelectedIndexChanged += new System.EventHandler(this.TimeZoneComboBox_SelectedIndexChanged);
			// 
			// m_OKbutton
			// 
			resources.ApplyResources(this.m_OKbutton, "m_OKbutton");
			this.m_OKbutton.Name = "m_OKbutton";
			this.m_OKbutton.UseVisualStyleBackColor = true;
			this.m_OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// groupBox2
			// 
			resources.ApplyResources(this.groupBox2, "groupBox2");
			this.groupBox2.Controls.Add(this.m_PictureDataGridViewClass);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.TabStop = false;
			// 
			// m_PictureDataGridViewClass
			// 
			resources.ApplyResources(this.m_PictureDataGridViewClass, "m_PictureDataGridViewClass");
			this.m_PictureDataGridViewClass.AllowUserToAddRows = false;
			this.m_PictureDataGridViewClass.AllowUserToDeleteRows = false;
			this.m_PictureDataGridViewClass.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.m_PictureDataGridViewClass.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SelectColumn});
			this.m_PictureDataGridViewClass.Name = "m_PictureDataGridViewClass";
			this.m_PictureDataGridViewClass.ReadOnly = true;
			this.m_PictureDataGridViewClass.RowTemplate.Height = 21;
			// 
			// SelectColumn
			// 
			resources.ApplyResources(this.SelectColumn, "SelectColumn");
			this.SelectColumn.Name = "SelectColumn";
			this.SelectColumn.ReadOnly = true;
			this.SelectColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// SelectWordClockForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.panel1);
			this.Name = "SelectWordClockForm";
			this.Load += new System.EventHandler(this.SelectWordClockForm_Load);
			this.panel1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_PictureDataGridViewClass)).EndInit();
			this.ResumeLayout(false);

		}
		private Panel panel1;
		private GroupBox groupBox3;
		private TextBox m_CustomCityNameTextBox;
		private Panel panel2;
		private GroupBox groupBox1;
		private ComboBox m_TimeZoneComboBox;
		private Button m_OKbutton;
		private GroupBox groupBox2;
		private DataGridView m_PictureDataGridViewClass;
		private DataGridViewImageColumn SelectColumn;
		#endregion
	}
}
