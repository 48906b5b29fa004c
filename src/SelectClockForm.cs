/*
 * Shows a dialog for picking a clock face: each image in Form1.SampleClock becomes a scaled icon
 * in a one-column grid, and the selected row also appears full size in a picture box. Load fills
 * the grid, puts the selection back on the index given to the constructor, and previews it. After
 * that, every grid selection change updates the preview and m_PictureIndex. The caller reads
 * m_PictureIndex after the dialog closes with OK or Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WorldAnalogClock
{
	public class SelectClockForm : Form
	{
		#region 定数定義
		/// <summary>
		/// Row height in pixels, shared with SelectWordClockForm; SetIcon scales icons to this
		/// height so each icon fills its row.
		/// </summary>
		public const int RowHeight = 100;
		#endregion

		#region フィールド
		/// <summary>
		/// Row position and enum value are the same number, because rows are added in enum order.
		/// </summary>
		public Form1.PictureIndex m_PictureIndex;
		#endregion

		#region コンストラクタ
		public SelectClockForm(Form1.PictureIndex pictureIndex)
		{
			InitializeComponent();
			m_PictureIndex = pictureIndex;
		}
		#endregion

		#region 初期化
		/// <summary>
		/// 時計選択フォームのLoadイベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void SelectClockForm_Load(object sender, EventArgs e)
		{
			// 現在選択されているインデックス(空白取得対策)
			Form1.PictureIndex nowIndex = m_PictureIndex;

			// データグリッドビュー設定
			for (int i = 0; i < (int)Form1.PictureIndex.PictureIndexSize; i++)
			{
				// 各項目設定
				m_PictureDataGridViewClass.Rows.Add(SetIcon(Form1.SampleClock[i], RowHeight));
				// Set after the row is added; otherwise the row would use the template height of
				// 21.
				m_PictureDataGridViewClass.Rows[i].Height = RowHeight;
			}
			// 現在選択されているインデックスに戻す
			m_PictureIndex = nowIndex;

			// 選択されている時計の現在の画像を表示
			ShowClockPicture((int)m_PictureIndex);
			// 選択状態変更
			m_PictureDataGridViewClass.CurrentCell = m_PictureDataGridViewClass[0, (int)m_PictureIndex];
		}
		#endregion

		/// <summary>
		/// データグリッドビューの選択変更時イベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void DataGridView_SelectionChanged(object sender, EventArgs e)
		{
			// A Ctrl-click on the selected row leaves none selected: the face stays as it was.
			if (m_PictureDataGridViewClass.SelectedCells.Count == 0)
				return;
			// The grid has one column, so the first selected cell's row gives the chosen face.
			int selSample = m_PictureDataGridViewClass.SelectedCells[0].RowIndex;
			// 画像の表示
			ShowClockPicture(selSample);
			// 列挙型にキャストして時計イメージを変更
			m_PictureIndex = (Form1.PictureIndex)selSample;
		}

		/// <summary>
		/// 時計のサンプル画像表示
		/// </summary>
		/// <param name="ShowIndex">表示するインデックス</param>
		private void ShowClockPicture(int ShowIndex)
		{
			// 一旦可能ならメモリを削除
			if (m_ClockSamplePictureBox.Image != null)
			{
				// Disposing before replacing frees the previous preview copy, so repeated
				// selections do not pile up bitmaps.
				m_ClockSamplePictureBox.Image.Dispose();
				m_ClockSamplePictureBox.Image = null;
			}

			// 画像を選択値に設定
			m_ClockSamplePictureBox.Image = new Bitmap(Form1.SampleClock[ShowIndex]);
		}

		#region サンプル時計画像作成
		/// <summary>
		/// サンプル時計画像のアイコン
		/// </summary>
		/// <param name="sampleImage">時計画像(8個個別)</param>
		/// <param name="picture_height">グリッド表示の高さ</param>
		/// <returns>アイコン</returns>
		public static Image SetIcon(Bitmap sampleImage, uint picture_height)
		{
			// サンプル画像のクローン生成
			Bitmap sampleClone = new Bitmap(sampleImage);
			// 最大公約数GCD(greatest common divisor)
			uint gcd = GreatestCommonDivisor((uint)sampleClone.Width, (uint)sampleClone.Height);
			// 縦横比
			uint hWidth = (uint)sampleClone.Width / gcd;
			// Dividing both sides by the GCD reduces the size to its aspect ratio, e.g. 400x300
			// with GCD 100 gives 4:3.
			uint hHeight = (uint)sampleClone.Height / gcd;

			// 元画像をリサイズ
			// 値を変動してグリッドのセルに入学する画像の大きさをDGVの高さに合わせる
			uint user_Height = picture_height; // ユーザサイズ
			// Integer division truncates: a height of 100 with ratio 4:3 gives 100*4/3 = 133.
			uint user_Width = (user_Height * hWidth / hHeight); // 縦横比に合わせる
			Image icon = GetResizeImage(sampleClone, (int)user_Width, (int)user_Height);
			// Only the clone is disposed; the shared sample image and the returned icon stay
			// alive.
			sampleClone.Dispose();
			return icon;
		}

		/// <summary>
		/// 画像のリサイズ
		/// </summary>
		/// <param name="sourceImage">リサイズするビットマップ画像</param>
		/// <param name="ResizeWidth">リサイズする横幅</param>
		/// <param name="ResizeHeight">リサイズする縦幅</param>
		private static Bitmap GetResizeImage(Bitmap sourceImage, int ResizeWidth, int ResizeHeight)
		{
			// The caller owns the returned bitmap.
			Bitmap resizedBitmap = new Bitmap(ResizeWidth, ResizeHeight);
			Graphics g2;
			g2 = Graphics.FromImage(resizedBitmap);

			// 拡大縮小の方法を高品質に設定する
			g2.InterpolationMode = InterpolationMode.HighQualityBicubic;
			// bitmapに元画像を書き込む
			g2.DrawImage(sourceImage, 0, 0, ResizeWidth, ResizeHeight);

			// 後始末
			g2.Dispose();
			return resizedBitmap;
		}

		/// <summary>
		/// 最大公約数取得
		/// </summary>
		/// <param name="a">値１</param>
		/// <param name="b">値２</param>
		/// <returns>最大公約数</returns>
		private static uint GreatestCommonDivisor(uint a, uint b)
		{
			// 最大公約数GCD (greatest common divisor)
			if (a < b)
				return GreatestCommonDivisor(b, a);
			// Euclid's algorithm, e.g. (400,300): 400%300=100 gives (300,100); 300%100=0 gives
			// (100,0), so the result is 100. If b starts at 0, a is returned unchanged.
			while (b != 0)
			{
				uint mod = a % b;
				a = b;
				b = mod;
			}
			return a;
		}
		#endregion
		#region ボタンイベント
		/// <summary>
		/// OKボタンクリック時イベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void OKbutton_Click(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form ends ShowDialog with this value.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンクリック時イベント
		/// </summary>
		/// <param name="sender">送信者</param>
		/// <param name="e">イベント引数</param>
		private void Cancelbutton_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}
		#endregion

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

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナーサポートに必要なメソッドです。コード エディタで変更しないでください。
		/// アプリケーションで使用するのはデザイナだけなのでイベント定義はコード内に記載
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(SelectClockForm));
			this.m_PictureDataGridViewClass = new System.Windows.Forms.DataGridView();
			this.SelectColumn = new System.Windows.Forms.DataGridViewImageColumn();
			this.panel1 = new System.Windows.Forms.Panel();
			this.m_Cancelbutton = new System.Windows.Forms.Button();
			this.m_OKbutton = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.m_ClockSamplePictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.m_PictureDataGridViewClass)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.m_ClockSamplePictureBox)).BeginInit();
			this.SuspendLayout();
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
			this.m_PictureDataGridViewClass.SelectionChanged += new System.EventHandler(this.DataGridView_SelectionChanged);
			// 
			// SelectColumn
			// 
			resources.ApplyResources(this.SelectColumn, "SelectColumn");
			this.SelectColumn.Name = "SelectColumn";
			this.SelectColumn.ReadOnly = true;
			this.SelectColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// panel1
			// 
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Controls.Add(this.m_Cancelbutton);
			this.panel1.Controls.Add(this.m_OKbutton);
			this.panel1.Name = "panel1";
			// 
			// m_Cancelbutton
			// 
			resources.ApplyResources(this.m_Cancelbutton, "m_Cancelbutton");
			this.m_Cancelbutton.Name = "m_Cancelbutton";
			this.m_Cancelbutton.UseVisualStyleBackColor = true;
			this.m_Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
			// 
			// m_OKbutton
			// 
			resources.ApplyResources(this.m_OKbutton, "m_OKbutton");
			this.m_OKbutton.Name = "m_OKbutton";
			this.m_OKbutton.UseVisualStyleBackColor = true;
			this.m_OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			// 
			// panel2
			// 
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Controls.Add(this.m_PictureDataGridViewClass);
			this.panel2.Name = "panel2";
			// 
			// m_ClockSamplePictureBox
			// 
			resources.ApplyResources(this.m_ClockSamplePictureBox, "m_ClockSamplePictureBox");
			this.m_ClockSamplePictureBox.Name = "m_ClockSamplePictureBox";
			this.m_ClockSamplePictureBox.TabStop = false;
			// 
			// SelectClockForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.m_ClockSamplePictureBox);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Name = "SelectClockForm";
			this.Load += new System.EventHandler(this.SelectClockForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.m_PictureDataGridViewClass)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.m_ClockSamplePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Designer-created controls; InitializeComponent builds their layout from the form's
		/// resources.
		/// </summary>
		private DataGridView m_PictureDataGridViewClass;
		private DataGridViewImageColumn SelectColumn;
		private Panel panel1;
		private Button m_Cancelbutton;
		private Button m_OKbutton;
		private Panel panel2;
		private PictureBox m_ClockSamplePictureBox;
		#endregion
	}
}
