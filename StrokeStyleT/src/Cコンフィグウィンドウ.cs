/*
 * A settings dialog that copies values from Global.User.Config into its controls when built, lets
 * the user edit them, and writes them back and saves the config file only when the confirm button
 * is clicked. The nine auto-play check boxes are linked to the virtual-drum check box (HitSound):
 * whenever all nine are checked, HitSound is forced on, and trying to uncheck it then shows a
 * message and re-checks it. The window-mode controls show the stored value but are disabled, and
 * are never written back.
 */
using FDK;
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using StrokeStyleT.Properties;
namespace StrokeStyleT
{
	/// <summary>
	/// Modal settings form; the confirm button carries DialogResult.OK and the cancel button
	/// DialogResult.Cancel, so either one closes the dialog.
	/// </summary>
	public class Cコンフィグウィンドウ : CDrumsControlableFormBase
	{
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.TabControl tabControl設定;

		private System.Windows.Forms.TabPage tabPage一般;

		private System.Windows.Forms.PictureBox pictureBox1;

		private System.Windows.Forms.GroupBox groupBoxCOMBO位置;

		private System.Windows.Forms.RadioButton radioButtonComboOff;

		private System.Windows.Forms.RadioButton radioButtonComboRight;

		private System.Windows.Forms.RadioButton radioButtonComboCenter;

		private System.Windows.Forms.RadioButton radioButtonComboLeft;

		private System.Windows.Forms.GroupBox groupBoxHitRange;

		private System.Windows.Forms.Label labelPoorRange;

		private System.Windows.Forms.NumericUpDown numericUpDownPoorRange;

		private System.Windows.Forms.Label labelGoodRange;

		private System.Windows.Forms.NumericUpDown numericUpDownGoodRange;

		private System.Windows.Forms.Label labelGreatRange;

		private System.Windows.Forms.NumericUpDown numericUpDownGreatRange;

		private System.Windows.Forms.Label labelPerfectRange;

		private System.Windows.Forms.NumericUpDown numericUpDownPerfecrRange;

		private System.Windows.Forms.GroupBox groupBoxその他;

		private System.Windows.Forms.CheckBox checkBoxHitSound;

		private System.Windows.Forms.GroupBox groupBox画面;

		private System.Windows.Forms.Label labelパーセント;

		private System.Windows.Forms.NumericUpDown numericUpDownフレーム背景の不透明度;

		private System.Windows.Forms.Label labelフレーム背景の不透明度;

		private System.Windows.Forms.CheckBox checkBoxVSyncWait;

		private System.Windows.Forms.Label labelSpeed;

		private System.Windows.Forms.NumericUpDown numericUpDownSpeed;

		private System.Windows.Forms.GroupBox groupBoxモード;

		private System.Windows.Forms.Label labelテーマサイズ;

		private System.Windows.Forms.Label labelテーマサイズラベル;

		private System.Windows.Forms.RadioButton radioButtonウィンドウモード;

		private System.Windows.Forms.ComboBox comboBoxウィンドウモード;

		private System.Windows.Forms.GroupBox groupBoxレーン;

		private System.Windows.Forms.GroupBox groupBoxLeftSplash;


		private System.Windows.Forms.RadioButton radioButtonLeftSplash_Right;

		private System.Windows.Forms.RadioButton radioButtonLeftSplash_Left;

		private System.Windows.Forms.GroupBox groupBoxLeftRide;

		private System.Windows.Forms.RadioButton radioButtonLeftRide_Right;

		private System.Windows.Forms.RadioButton radioButtonLeftRide_Left;

		private System.Windows.Forms.GroupBox groupBoxLeftChina;

		private System.Windows.Forms.RadioButton radioButtonLeftChina_Right;

		private System.Windows.Forms.RadioButton radioButtonLeftChina_Left;

		private System.Windows.Forms.GroupBox groupBoxAutoPlay;

		private System.Windows.Forms.CheckBox checkBoxRightCymbal;

		private System.Windows.Forms.CheckBox checkBoxBass;

		private System.Windows.Forms.CheckBox checkBoxTom3;

		private System.Windows.Forms.CheckBox checkBoxTom2;

		private System.Windows.Forms.CheckBox checkBoxTom1;

		private System.Windows.Forms.CheckBox checkBox一括切替え;

		private System.Windows.Forms.CheckBox checkBoxSnare;

		private System.Windows.Forms.CheckBox checkBoxHiHat;

		private System.Windows.Forms.CheckBox checkBoxFootPedal;

		private System.Windows.Forms.CheckBox checkBoxLeftCymbal;

		private System.Windows.Forms.Button button確定;

		private System.Windows.Forms.Button button取り消し;

		public Cコンフィグウィンドウ(System.Windows.Forms.Form owner) : base(owner)
		{
			this.InitializeComponent();
			// InitializeComponent must run first, because it creates the controls and wires their
			// CheckedChanged handlers. The master toggle starts unchecked, which is already a
			// CheckBox's default, so this assignment raises no event and cannot overwrite the nine
			// boxes loaded next.
			this.checkBox一括切替え.Checked = false;
			// Each of these assignments raises that box's handler when the value changes. If all
			// nine stored flags are true, HitSound is checked as soon as the ninth box is loaded.
			this.checkBoxLeftCymbal.Checked = Global.User.Config.AutoPlayLeftCymbal;
			this.checkBoxFootPedal.Checked = Global.User.Config.AutoPlayFootPedal;
			this.checkBoxHiHat.Checked = Global.User.Config.AutoPlayHiHat;
			this.checkBoxSnare.Checked = Global.User.Config.AutoPlaySnare;
			this.checkBoxTom1.Checked = Global.User.Config.AutoPlayTom1;
			this.checkBoxBass.Checked = Global.User.Config.AutoPlayBass;
			this.checkBoxTom2.Checked = Global.User.Config.AutoPlayTom2;
			this.checkBoxTom3.Checked = Global.User.Config.AutoPlayTom3;
			this.checkBoxRightCymbal.Checked = Global.User.Config.AutoPlayRightCymbal;
			// NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum,
			// which InitializeComponent sets to -200..200 for the four hit ranges.
			this.numericUpDownPerfecrRange.Value = Global.User.Config.PerfectRange;
			this.numericUpDownGreatRange.Value = Global.User.Config.GreatRange;
			this.numericUpDownGoodRange.Value = Global.User.Config.GoodRange;
			this.numericUpDownPoorRange.Value = Global.User.Config.PoorRange;
			// Loaded for display only; the next lines disable it, and the confirm handler does not
			// read it back.
			this.radioButtonウィンドウモード.Checked = Global.User.Config.Windowed;
			// Completes the neighbouring label "（テーマサイズ：". For example, a 1280 by 720 theme gives
			// "1280×720 ）".
			this.labelテーマサイズ.Text = string.Format("{0}×{1} ）", Theme.szウィンドウ.Width, Theme.szウィンドウ.Height);
			this.radioButtonウィンドウモード.Enabled = false;
			this.comboBoxウィンドウモード.Enabled = false;
			this.checkBoxVSyncWait.Checked = Global.User.Config.VSyncWait;
			// Speed allows 0.5 to the default maximum of 100 in steps of 0.5; opacity uses the
			// default 0..100 range in steps of 10.
			this.numericUpDownSpeed.Value = (decimal) Global.User.Config.ScrollSpeed;
			this.numericUpDownフレーム背景の不透明度.Value = Global.User.Config.PlayFrameOpacity;
			this.radioButtonLeftChina_Left.Checked = Global.User.Config.ChinaLeft;
			// Each Left/Right pair sits in its own group box, so the two buttons of a pair are
			// mutually exclusive. Both buttons are still set so the pair shows the stored value
			// exactly.
			this.radioButtonLeftChina_Right.Checked = (Global.User.Config.ChinaLeft == false);
			this.radioButtonLeftRide_Left.Checked = Global.User.Config.RideLeft;
			this.radioButtonLeftRide_Right.Checked = (Global.User.Config.RideLeft == false);
			this.radioButtonLeftSplash_Left.Checked = Global.User.Config.SplashLeft;
			this.radioButtonLeftSplash_Right.Checked = (Global.User.Config.SplashLeft == false);
			// Only one of the four buttons is checked when ComboPosition holds one of the four
			// listed values. With any other value, none is checked, and saving then falls through
			// to OFF.
			this.radioButtonComboLeft.Checked = Global.User.Config.ComboPosition == Eコンボ表示位置.LEFT;
			this.radioButtonComboCenter.Checked = Global.User.Config.ComboPosition == Eコンボ表示位置.CENTER;
			this.radioButtonComboRight.Checked = Global.User.Config.ComboPosition == Eコンボ表示位置.RIGHT;
			this.radioButtonComboOff.Checked = Global.User.Config.ComboPosition == Eコンボ表示位置.OFF;
			// Loaded last, so it overrides a HitSound value forced on earlier. If the stored value
			// is false while all nine auto-play flags are true, its handler shows the message
			// while the dialog is still being built and checks it again.
			this.checkBoxHitSound.Checked = Global.User.Config.HitSound;
		}

		/// <summary>
		/// True only when all nine auto-play boxes are checked; the master toggle is not part of
		/// the test.
		/// </summary>
		private bool b自動演奏がすべてONである
		{
			get
			{
				return this.checkBoxLeftCymbal.Checked && this.checkBoxFootPedal.Checked && this.checkBoxHiHat.Checked && this.checkBoxSnare.Checked && this.checkBoxTom1.Checked && this.checkBoxBass.Checked && this.checkBoxTom2.Checked && this.checkBoxTom3.Checked && this.checkBoxRightCymbal.Checked;
			}
		}

		/// <summary>
		/// Only ever turns HitSound on; unchecking an auto-play box never turns it off.
		/// </summary>
		private void t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする()
		{
			if (this.b自動演奏がすべてONである)
			{
				this.checkBoxHitSound.Checked = true;
			}
		}

		private void checkBox一括切替え_CheckedChanged(object sender, System.EventArgs e)
		{
			// The chained assignment sets the nine boxes from the innermost one outward:
			// RightCymbal first, LeftCymbal last. Each change raises that box's own handler, and
			// the explicit call below covers the case where no box changed.
			this.checkBoxLeftCymbal.Checked = (this.checkBoxFootPedal.Checked = (this.checkBoxHiHat.Checked = (this.checkBoxSnare.Checked = (this.checkBoxTom1.Checked = (this.checkBoxBass.Checked = (this.checkBoxTom2.Checked = (this.checkBoxTom3.Checked = (this.checkBoxRightCymbal.Checked = this.checkBox一括切替え.Checked))))))));
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxHitSound_CheckedChanged(object sender, System.EventArgs e)
		{
			// Re-checking inside the handler raises it again, but Checked is then true, so the
			// condition fails and the handler does not recurse.
			if (!this.checkBoxHitSound.Checked && this.b自動演奏がすべてONである)
			{
				System.Windows.Forms.MessageBox.Show("自動演奏がすべて ON の場合、仮想ドラムは強制的に ON になります。", "確認", System.Windows.Forms.MessageBoxButtons.OK);
				this.checkBoxHitSound.Checked = true;
			}
		}

		/// <summary>
		/// The nine per-instrument handlers are identical; each re-applies the force-on rule after
		/// a single box changes.
		/// </summary>
		private void checkBoxLeftCymbal_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxFootPedal_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxHiHat_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxSnare_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxTom1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxBass_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxTom2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxTom3_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		private void checkBoxRightCymbal_CheckedChanged(object sender, System.EventArgs e)
		{
			this.t自動演奏がすべてONである場合は仮想ドラムを強制的にONにする();
		}

		/// <summary>
		/// Runs before the form closes with DialogResult.OK. The decimal-to-int casts truncate
		/// toward zero, but the range and opacity controls use zero decimal places, so their values
		/// are already whole numbers.
		/// </summary>
		private void button確定_Click(object sender, System.EventArgs e)
		{
			Global.User.Config.AutoPlayLeftCymbal = this.checkBoxLeftCymbal.Checked;
			Global.User.Config.AutoPlayFootPedal = this.checkBoxFootPedal.Checked;
			Global.User.Config.AutoPlayHiHat = this.checkBoxHiHat.Checked;
			Global.User.Config.AutoPlaySnare = this.checkBoxSnare.Checked;
			Global.User.Config.AutoPlayTom1 = this.checkBoxTom1.Checked;
			Global.User.Config.AutoPlayBass = this.checkBoxBass.Checked;
			Global.User.Config.AutoPlayTom2 = this.checkBoxTom2.Checked;
			Global.User.Config.AutoPlayTom3 = this.checkBoxTom3.Checked;
			Global.User.Config.AutoPlayRightCymbal = this.checkBoxRightCymbal.Checked;
			Global.User.Config.PerfectRange = (int) this.numericUpDownPerfecrRange.Value;
			Global.User.Config.GreatRange = (int) this.numericUpDownGreatRange.Value;
			Global.User.Config.GoodRange = (int) this.numericUpDownGoodRange.Value;
			Global.User.Config.PoorRange = (int) this.numericUpDownPoorRange.Value;
			Global.User.Config.VSyncWait = this.checkBoxVSyncWait.Checked;
			Global.User.Config.ScrollSpeed = (float) this.numericUpDownSpeed.Value;
			Global.User.Config.PlayFrameOpacity = (int) this.numericUpDownフレーム背景の不透明度.Value;
			Global.User.Config.ChinaLeft = this.radioButtonLeftChina_Left.Checked;
			Global.User.Config.RideLeft = this.radioButtonLeftRide_Left.Checked;
			Global.User.Config.SplashLeft = this.radioButtonLeftSplash_Left.Checked;
			// Tested in the order LEFT, CENTER, RIGHT; if none of these three is checked, the
			// result is OFF.
			if (this.radioButtonComboLeft.Checked)
			{
				Global.User.Config.ComboPosition = Eコンボ表示位置.LEFT;
			}
			else if (this.radioButtonComboCenter.Checked)
			{
				Global.User.Config.ComboPosition = Eコンボ表示位置.CENTER;
			}
			else if (this.radioButtonComboRight.Checked)
			{
				Global.User.Config.ComboPosition = Eコンボ表示位置.RIGHT;
			}
			else
			{
				Global.User.Config.ComboPosition = Eコンボ表示位置.OFF;
			}
			Global.User.Config.HitSound = this.checkBoxHitSound.Checked;
			// The file is saved only after every field above has been assigned. The path joins the
			// per-user folder with the config file name taken from resources.
			Global.User.Config.t保存する(System.IO.Path.Combine(Folder.stgユーザ個別フォルダ, Resources.XMLNAME_CONFIG));
		}

		/// <summary>
		/// Releases the components container when it was created, then lets the base form dispose
		/// its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout. Layout is suspended while the controls are added and resumed at the
		/// end. The designer defaults set here (for example 0.5 for each hit range) are overwritten
		/// by the constructor. All CheckedChanged and Click handlers are wired here, which is why
		/// the constructor loads values only after this call.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl設定 = new System.Windows.Forms.TabControl();
			this.tabPage一般 = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.groupBoxCOMBO位置 = new System.Windows.Forms.GroupBox();
			this.radioButtonComboOff = new System.Windows.Forms.RadioButton();
			this.radioButtonComboRight = new System.Windows.Forms.RadioButton();
			this.radioButtonComboCenter = new System.Windows.Forms.RadioButton();
			this.radioButtonComboLeft = new System.Windows.Forms.RadioButton();
			this.groupBoxHitRange = new System.Windows.Forms.GroupBox();
			this.labelPoorRange = new System.Windows.Forms.Label();
			this.numericUpDownPoorRange = new System.Windows.Forms.NumericUpDown();
			this.labelGoodRange = new System.Windows.Forms.Label();
			this.numericUpDownGoodRange = new System.Windows.Forms.NumericUpDown();
			this.labelGreatRange = new System.Windows.Forms.Label();
			this.numericUpDownGreatRange = new System.Windows.Forms.NumericUpDown();
			this.labelPerfectRange = new System.Windows.Forms.Label();
			this.numericUpDownPerfecrRange = new System.Windows.Forms.NumericUpDown();
			this.groupBoxその他 = new System.Windows.Forms.GroupBox();
			this.checkBoxHitSound = new System.Windows.Forms.CheckBox();
			this.groupBox画面 = new System.Windows.Forms.GroupBox();
			this.labelパーセント = new System.Windows.Forms.Label();
			this.numericUpDownフレーム背景の不透明度 = new System.Windows.Forms.NumericUpDown();
			this.labelフレーム背景の不透明度 = new System.Windows.Forms.Label();
			this.checkBoxVSyncWait = new System.Windows.Forms.CheckBox();
			this.labelSpeed = new System.Windows.Forms.Label();
			this.numericUpDownSpeed = new System.Windows.Forms.NumericUpDown();
			this.groupBoxモード = new System.Windows.Forms.GroupBox();
			this.labelテーマサイズ = new System.Windows.Forms.Label();
			this.labelテーマサイズラベル = new System.Windows.Forms.Label();
			this.radioButtonウィンドウモード = new System.Windows.Forms.RadioButton();
			this.comboBoxウィンドウモード = new System.Windows.Forms.ComboBox();
			this.groupBoxレーン = new System.Windows.Forms.GroupBox();
			this.groupBoxLeftSplash = new System.Windows.Forms.GroupBox();
			this.radioButtonLeftSplash_Right = new System.Windows.Forms.RadioButton();
			this.radioButtonLeftSplash_Left = new System.Windows.Forms.RadioButton();
			this.groupBoxLeftRide = new System.Windows.Forms.GroupBox();
			this.radioButtonLeftRide_Right = new System.Windows.Forms.RadioButton();
			this.radioButtonLeftRide_Left = new System.Windows.Forms.RadioButton();
			this.groupBoxLeftChina = new System.Windows.Forms.GroupBox();
			this.radioButtonLeftChina_Right = new System.Windows.Forms.RadioButton();
			this.radioButtonLeftChina_Left = new System.Windows.Forms.RadioButton();
			this.groupBoxAutoPlay = new System.Windows.Forms.GroupBox();
			this.checkBoxRightCymbal = new System.Windows.Forms.CheckBox();
			this.checkBoxBass = new System.Windows.Forms.CheckBox();
			this.checkBoxTom3 = new System.Windows.Forms.CheckBox();
			this.checkBoxTom2 = new System.Windows.Forms.CheckBox();
			this.checkBoxTom1 = new System.Windows.Forms.CheckBox();
			this.checkBox一括切替え = new System.Windows.Forms.CheckBox();
			this.checkBoxSnare = new System.Windows.Forms.CheckBox();
			this.checkBoxHiHat = new System.Windows.Forms.CheckBox();
			this.checkBoxFootPedal = new System.Windows.Forms.CheckBox();
			this.checkBoxLeftCymbal = new System.Windows.Forms.CheckBox();
			this.button確定 = new System.Windows.Forms.Button();
			this.button取り消し = new System.Windows.Forms.Button();
			this.tabControl設定.SuspendLayout();
			this.tabPage一般.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).BeginInit();
			this.groupBoxCOMBO位置.SuspendLayout();
			this.groupBoxHitRange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownPoorRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownGoodRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownGreatRange).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownPerfecrRange).BeginInit();
			this.groupBoxその他.SuspendLayout();
			this.groupBox画面.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownフレーム背景の不透明度).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownSpeed).BeginInit();
			this.groupBoxモード.SuspendLayout();
			this.groupBoxレーン.SuspendLayout();
			this.groupBoxLeftSplash.SuspendLayout();
			this.groupBoxLeftRide.SuspendLayout();
			this.groupBoxLeftChina.SuspendLayout();
			this.groupBoxAutoPlay.SuspendLayout();
			base.SuspendLayout();
			this.tabControl設定.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.tabControl設定.Controls.Add(this.tabPage一般);
			this.tabControl設定.Location = new System.Drawing.Point(7, 7);
			this.tabControl設定.Name = "tabControl設定";
			this.tabControl設定.SelectedIndex = 0;
			this.tabControl設定.Size = new System.Drawing.Size(536, 428);
			this.tabControl設定.TabIndex = 3;
			this.tabPage一般.Controls.Add(this.pictureBox1);
			this.tabPage一般.Controls.Add(this.groupBoxCOMBO位置);
			this.tabPage一般.Controls.Add(this.groupBoxHitRange);
			this.tabPage一般.Controls.Add(this.groupBoxその他);
			this.tabPage一般.Controls.Add(this.groupBox画面);
			this.tabPage一般.Controls.Add(this.groupBoxモード);
			this.tabPage一般.Controls.Add(this.groupBoxレーン);
			this.tabPage一般.Controls.Add(this.groupBoxAutoPlay);
			this.tabPage一般.Location = new System.Drawing.Point(4, 22);
			this.tabPage一般.Name = "tabPage一般";
			this.tabPage一般.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage一般.Size = new System.Drawing.Size(528, 402);
			this.tabPage一般.TabIndex = 1;
			this.tabPage一般.Text = "一般";
			this.tabPage一般.UseVisualStyleBackColor = true;
			this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.pictureBox1.Image = Resources.GUI_operation_with_drums;
			this.pictureBox1.Location = new System.Drawing.Point(165, 269);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(357, 126);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.groupBoxCOMBO位置.Controls.Add(this.radioButtonComboOff);
			this.groupBoxCOMBO位置.Controls.Add(this.radioButtonComboRight);
			this.groupBoxCOMBO位置.Controls.Add(this.radioButtonComboCenter);
			this.groupBoxCOMBO位置.Controls.Add(this.radioButtonComboLeft);
			this.groupBoxCOMBO位置.Location = new System.Drawing.Point(353, 156);
			this.groupBoxCOMBO位置.Name = "groupBoxCOMBO位置";
			this.groupBoxCOMBO位置.Size = new System.Drawing.Size(169, 61);
			this.groupBoxCOMBO位置.TabIndex = 5;
			this.groupBoxCOMBO位置.TabStop = false;
			this.groupBoxCOMBO位置.Text = "COMBO位置";
			this.radioButtonComboOff.AutoSize = true;
			this.radioButtonComboOff.Location = new System.Drawing.Point(12, 36);
			this.radioButtonComboOff.Name = "radioButtonComboOff";
			this.radioButtonComboOff.Size = new System.Drawing.Size(59, 16);
			this.radioButtonComboOff.TabIndex = 3;
			this.radioButtonComboOff.TabStop = true;
			this.radioButtonComboOff.Text = "非表示";
			this.radioButtonComboOff.UseVisualStyleBackColor = true;
			this.radioButtonComboRight.AutoSize = true;
			this.radioButtonComboRight.Location = new System.Drawing.Point(94, 14);
			this.radioButtonComboRight.Name = "radioButtonComboRight";
			this.radioButtonComboRight.Size = new System.Drawing.Size(35, 16);
			this.radioButtonComboRight.TabIndex = 2;
			this.radioButtonComboRight.TabStop = true;
			this.radioButtonComboRight.Text = "右";
			this.radioButtonComboRight.UseVisualStyleBackColor = true;
			this.radioButtonComboCenter.AutoSize = true;
			this.radioButtonComboCenter.Location = new System.Drawing.Point(53, 14);
			this.radioButtonComboCenter.Name = "radioButtonComboCenter";
			this.radioButtonComboCenter.Size = new System.Drawing.Size(35, 16);
			this.radioButtonComboCenter.TabIndex = 1;
			this.radioButtonComboCenter.TabStop = true;
			this.radioButtonComboCenter.Text = "中";
			this.radioButtonComboCenter.UseVisualStyleBackColor = true;
			this.radioButtonComboLeft.AutoSize = true;
			this.radioButtonComboLeft.Location = new System.Drawing.Point(12, 14);
			this.radioButtonComboLeft.Name = "radioButtonComboLeft";
			this.radioButtonComboLeft.Size = new System.Drawing.Size(35, 16);
			this.radioButtonComboLeft.TabIndex = 0;
			this.radioButtonComboLeft.TabStop = true;
			this.radioButtonComboLeft.Text = "左";
			this.radioButtonComboLeft.UseVisualStyleBackColor = true;
			this.groupBoxHitRange.Controls.Add(this.labelPoorRange);
			this.groupBoxHitRange.Controls.Add(this.numericUpDownPoorRange);
			this.groupBoxHitRange.Controls.Add(this.labelGoodRange);
			this.groupBoxHitRange.Controls.Add(this.numericUpDownGoodRange);
			this.groupBoxHitRange.Controls.Add(this.labelGreatRange);
			this.groupBoxHitRange.Controls.Add(this.numericUpDownGreatRange);
			this.groupBoxHitRange.Controls.Add(this.labelPerfectRange);
			this.groupBoxHitRange.Controls.Add(this.numericUpDownPerfecrRange);
			this.groupBoxHitRange.Location = new System.Drawing.Point(6, 263);
			this.groupBoxHitRange.Name = "groupBoxHitRange";
			this.groupBoxHitRange.Size = new System.Drawing.Size(156, 124);
			this.groupBoxHitRange.TabIndex = 1;
			this.groupBoxHitRange.TabStop = false;
			this.groupBoxHitRange.Text = "ヒット範囲（ミリ秒単位）";
			this.labelPoorRange.AutoSize = true;
			this.labelPoorRange.Location = new System.Drawing.Point(6, 97);
			this.labelPoorRange.Name = "labelPoorRange";
			this.labelPoorRange.Size = new System.Drawing.Size(36, 12);
			this.labelPoorRange.TabIndex = 6;
			this.labelPoorRange.Text = "POOR";
			this.numericUpDownPoorRange.Location = new System.Drawing.Point(86, 95);
			this.numericUpDownPoorRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDownPoorRange.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
			this.numericUpDownPoorRange.Name = "numericUpDownPoorRange";
			this.numericUpDownPoorRange.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownPoorRange.TabIndex = 7;
			this.numericUpDownPoorRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPoorRange.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			this.labelGoodRange.AutoSize = true;
			this.labelGoodRange.Location = new System.Drawing.Point(6, 72);
			this.labelGoodRange.Name = "labelGoodRange";
			this.labelGoodRange.Size = new System.Drawing.Size(37, 12);
			this.labelGoodRange.TabIndex = 4;
			this.labelGoodRange.Text = "GOOD";
			this.numericUpDownGoodRange.Location = new System.Drawing.Point(86, 70);
			this.numericUpDownGoodRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDownGoodRange.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
			this.numericUpDownGoodRange.Name = "numericUpDownGoodRange";
			this.numericUpDownGoodRange.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownGoodRange.TabIndex = 5;
			this.numericUpDownGoodRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownGoodRange.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			this.labelGreatRange.AutoSize = true;
			this.labelGreatRange.Location = new System.Drawing.Point(6, 47);
			this.labelGreatRange.Name = "labelGreatRange";
			this.labelGreatRange.Size = new System.Drawing.Size(43, 12);
			this.labelGreatRange.TabIndex = 2;
			this.labelGreatRange.Text = "GREAT";
			this.numericUpDownGreatRange.Location = new System.Drawing.Point(86, 45);
			this.numericUpDownGreatRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDownGreatRange.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
			this.numericUpDownGreatRange.Name = "numericUpDownGreatRange";
			this.numericUpDownGreatRange.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownGreatRange.TabIndex = 3;
			this.numericUpDownGreatRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownGreatRange.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			this.labelPerfectRange.AutoSize = true;
			this.labelPerfectRange.Location = new System.Drawing.Point(6, 22);
			this.labelPerfectRange.Name = "labelPerfectRange";
			this.labelPerfectRange.Size = new System.Drawing.Size(56, 12);
			this.labelPerfectRange.TabIndex = 0;
			this.labelPerfectRange.Text = "PERFECT";
			this.numericUpDownPerfecrRange.Location = new System.Drawing.Point(86, 20);
			this.numericUpDownPerfecrRange.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.numericUpDownPerfecrRange.Minimum = new decimal(new int[] { 200, 0, 0, -2147483648 });
			this.numericUpDownPerfecrRange.Name = "numericUpDownPerfecrRange";
			this.numericUpDownPerfecrRange.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownPerfecrRange.TabIndex = 1;
			this.numericUpDownPerfecrRange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownPerfecrRange.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			this.groupBoxその他.Controls.Add(this.checkBoxHitSound);
			this.groupBoxその他.Location = new System.Drawing.Point(353, 223);
			this.groupBoxその他.Name = "groupBoxその他";
			this.groupBoxその他.Size = new System.Drawing.Size(169, 40);
			this.groupBoxその他.TabIndex = 6;
			this.groupBoxその他.TabStop = false;
			this.groupBoxその他.Text = "その他";
			this.checkBoxHitSound.AutoSize = true;
			this.checkBoxHitSound.Location = new System.Drawing.Point(6, 18);
			this.checkBoxHitSound.Name = "checkBoxHitSound";
			this.checkBoxHitSound.Size = new System.Drawing.Size(103, 16);
			this.checkBoxHitSound.TabIndex = 2;
			this.checkBoxHitSound.Text = "仮想ドラムを使う";
			this.checkBoxHitSound.UseVisualStyleBackColor = true;
			this.checkBoxHitSound.CheckedChanged += new System.EventHandler(this.checkBoxHitSound_CheckedChanged);
			this.groupBox画面.Controls.Add(this.labelパーセント);
			this.groupBox画面.Controls.Add(this.numericUpDownフレーム背景の不透明度);
			this.groupBox画面.Controls.Add(this.labelフレーム背景の不透明度);
			this.groupBox画面.Controls.Add(this.checkBoxVSyncWait);
			this.groupBox画面.Controls.Add(this.labelSpeed);
			this.groupBox画面.Controls.Add(this.numericUpDownSpeed);
			this.groupBox画面.Location = new System.Drawing.Point(168, 112);
			this.groupBox画面.Name = "groupBox画面";
			this.groupBox画面.Size = new System.Drawing.Size(179, 107);
			this.groupBox画面.TabIndex = 3;
			this.groupBox画面.TabStop = false;
			this.groupBox画面.Text = "描画";
			this.labelパーセント.AutoSize = true;
			this.labelパーセント.Location = new System.Drawing.Point(151, 77);
			this.labelパーセント.Name = "labelパーセント";
			this.labelパーセント.Size = new System.Drawing.Size(11, 12);
			this.labelパーセント.TabIndex = 7;
			this.labelパーセント.Text = "%";
			this.numericUpDownフレーム背景の不透明度.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.numericUpDownフレーム背景の不透明度.Location = new System.Drawing.Point(81, 72);
			this.numericUpDownフレーム背景の不透明度.Name = "numericUpDownフレーム背景の不透明度";
			this.numericUpDownフレーム背景の不透明度.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownフレーム背景の不透明度.TabIndex = 6;
			this.numericUpDownフレーム背景の不透明度.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.labelフレーム背景の不透明度.AutoSize = true;
			this.labelフレーム背景の不透明度.Location = new System.Drawing.Point(6, 69);
			this.labelフレーム背景の不透明度.Name = "labelフレーム背景の不透明度";
			this.labelフレーム背景の不透明度.Size = new System.Drawing.Size(76, 24);
			this.labelフレーム背景の不透明度.TabIndex = 5;
			this.labelフレーム背景の不透明度.Text = "フレーム背景の\r\n不透明度";
			this.checkBoxVSyncWait.AutoSize = true;
			this.checkBoxVSyncWait.Location = new System.Drawing.Point(6, 18);
			this.checkBoxVSyncWait.Name = "checkBoxVSyncWait";
			this.checkBoxVSyncWait.Size = new System.Drawing.Size(136, 16);
			this.checkBoxVSyncWait.TabIndex = 2;
			this.checkBoxVSyncWait.Text = "垂直帰線中に描画する";
			this.checkBoxVSyncWait.UseVisualStyleBackColor = true;
			this.labelSpeed.AutoSize = true;
			this.labelSpeed.Location = new System.Drawing.Point(6, 49);
			this.labelSpeed.Name = "labelSpeed";
			this.labelSpeed.Size = new System.Drawing.Size(53, 12);
			this.labelSpeed.TabIndex = 3;
			this.labelSpeed.Text = "譜面速度";
			this.numericUpDownSpeed.DecimalPlaces = 1;
			this.numericUpDownSpeed.Increment = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numericUpDownSpeed.Location = new System.Drawing.Point(81, 47);
			this.numericUpDownSpeed.Minimum = new decimal(new int[] { 5, 0, 0, 65536 });
			this.numericUpDownSpeed.Name = "numericUpDownSpeed";
			this.numericUpDownSpeed.Size = new System.Drawing.Size(64, 19);
			this.numericUpDownSpeed.TabIndex = 4;
			this.numericUpDownSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.numericUpDownSpeed.Value = new decimal(new int[] { 5, 0, 0, 65536 });
			this.groupBoxモード.Controls.Add(this.labelテーマサイズ);
			this.groupBoxモード.Controls.Add(this.labelテーマサイズラベル);
			this.groupBoxモード.Controls.Add(this.radioButtonウィンドウモード);
			this.groupBoxモード.Controls.Add(this.comboBoxウィンドウモード);
			this.groupBoxモード.Location = new System.Drawing.Point(168, 6);
			this.groupBoxモード.Name = "groupBoxモード";
			this.groupBoxモード.Size = new System.Drawing.Size(179, 100);
			this.groupBoxモード.TabIndex = 2;
			this.groupBoxモード.TabStop = false;
			this.groupBoxモード.Text = "画面モード";
			this.labelテーマサイズ.AutoSize = true;
			this.labelテーマサイズ.Location = new System.Drawing.Point(86, 73);
			this.labelテーマサイズ.Name = "labelテーマサイズ";
			this.labelテーマサイズ.Size = new System.Drawing.Size(38, 12);
			this.labelテーマサイズ.TabIndex = 5;
			this.labelテーマサイズ.Text = "WxH ）";
			this.labelテーマサイズラベル.AutoSize = true;
			this.labelテーマサイズラベル.Location = new System.Drawing.Point(6, 73);
			this.labelテーマサイズラベル.Name = "labelテーマサイズラベル";
			this.labelテーマサイズラベル.Size = new System.Drawing.Size(74, 12);
			this.labelテーマサイズラベル.TabIndex = 4;
			this.labelテーマサイズラベル.Text = "（テーマサイズ：";
			this.radioButtonウィンドウモード.AutoSize = true;
			this.radioButtonウィンドウモード.Location = new System.Drawing.Point(6, 18);
			this.radioButtonウィンドウモード.Name = "radioButtonウィンドウモード";
			this.radioButtonウィンドウモード.Size = new System.Drawing.Size(94, 16);
			this.radioButtonウィンドウモード.TabIndex = 0;
			this.radioButtonウィンドウモード.TabStop = true;
			this.radioButtonウィンドウモード.Text = "ウィンドウモード";
			this.radioButtonウィンドウモード.UseVisualStyleBackColor = true;
			this.comboBoxウィンドウモード.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxウィンドウモード.FormattingEnabled = true;
			this.comboBoxウィンドウモード.Location = new System.Drawing.Point(23, 40);
			this.comboBoxウィンドウモード.Name = "comboBoxウィンドウモード";
			this.comboBoxウィンドウモード.Size = new System.Drawing.Size(150, 20);
			this.comboBoxウィンドウモード.TabIndex = 2;
			this.groupBoxレーン.Controls.Add(this.groupBoxLeftSplash);
			this.groupBoxレーン.Controls.Add(this.groupBoxLeftRide);
			this.groupBoxレーン.Controls.Add(this.groupBoxLeftChina);
			this.groupBoxレーン.Location = new System.Drawing.Point(353, 6);
			this.groupBoxレーン.Name = "groupBoxレーン";
			this.groupBoxレーン.Size = new System.Drawing.Size(169, 144);
			this.groupBoxレーン.TabIndex = 4;
			this.groupBoxレーン.TabStop = false;
			this.groupBoxレーン.Text = "レーン";
			this.groupBoxLeftSplash.Controls.Add(this.radioButtonLeftSplash_Right);
			this.groupBoxLeftSplash.Controls.Add(this.radioButtonLeftSplash_Left);
			this.groupBoxLeftSplash.Location = new System.Drawing.Point(6, 101);
			this.groupBoxLeftSplash.Name = "groupBoxLeftSplash";
			this.groupBoxLeftSplash.Size = new System.Drawing.Size(157, 36);
			this.groupBoxLeftSplash.TabIndex = 2;
			this.groupBoxLeftSplash.TabStop = false;
			this.groupBoxLeftSplash.Text = "スプラッシュシンバル";
			this.radioButtonLeftSplash_Right.AutoSize = true;
			this.radioButtonLeftSplash_Right.Location = new System.Drawing.Point(58, 14);
			this.radioButtonLeftSplash_Right.Name = "radioButtonLeftSplash_Right";
			this.radioButtonLeftSplash_Right.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftSplash_Right.TabIndex = 1;
			this.radioButtonLeftSplash_Right.TabStop = true;
			this.radioButtonLeftSplash_Right.Text = "右";
			this.radioButtonLeftSplash_Right.UseVisualStyleBackColor = true;
			this.radioButtonLeftSplash_Left.AutoSize = true;
			this.radioButtonLeftSplash_Left.Location = new System.Drawing.Point(7, 14);
			this.radioButtonLeftSplash_Left.Name = "radioButtonLeftSplash_Left";
			this.radioButtonLeftSplash_Left.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftSplash_Left.TabIndex = 0;
			this.radioButtonLeftSplash_Left.TabStop = true;
			this.radioButtonLeftSplash_Left.Text = "左";
			this.radioButtonLeftSplash_Left.UseVisualStyleBackColor = true;
			this.groupBoxLeftRide.Controls.Add(this.radioButtonLeftRide_Right);
			this.groupBoxLeftRide.Controls.Add(this.radioButtonLeftRide_Left);
			this.groupBoxLeftRide.Location = new System.Drawing.Point(6, 59);
			this.groupBoxLeftRide.Name = "groupBoxLeftRide";
			this.groupBoxLeftRide.Size = new System.Drawing.Size(157, 36);
			this.groupBoxLeftRide.TabIndex = 1;
			this.groupBoxLeftRide.TabStop = false;
			this.groupBoxLeftRide.Text = "ライドシンバル";
			this.radioButtonLeftRide_Right.AutoSize = true;
			this.radioButtonLeftRide_Right.Location = new System.Drawing.Point(58, 14);
			this.radioButtonLeftRide_Right.Name = "radioButtonLeftRide_Right";
			this.radioButtonLeftRide_Right.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftRide_Right.TabIndex = 1;
			this.radioButtonLeftRide_Right.TabStop = true;
			this.radioButtonLeftRide_Right.Text = "右";
			this.radioButtonLeftRide_Right.UseVisualStyleBackColor = true;
			this.radioButtonLeftRide_Left.AutoSize = true;
			this.radioButtonLeftRide_Left.Location = new System.Drawing.Point(7, 14);
			this.radioButtonLeftRide_Left.Name = "radioButtonLeftRide_Left";
			this.radioButtonLeftRide_Left.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftRide_Left.TabIndex = 0;
			this.radioButtonLeftRide_Left.TabStop = true;
			this.radioButtonLeftRide_Left.Text = "左";
			this.radioButtonLeftRide_Left.UseVisualStyleBackColor = true;
			this.groupBoxLeftChina.Controls.Add(this.radioButtonLeftChina_Right);
			this.groupBoxLeftChina.Controls.Add(this.radioButtonLeftChina_Left);
			this.groupBoxLeftChina.Location = new System.Drawing.Point(6, 17);
			this.groupBoxLeftChina.Name = "groupBoxLeftChina";
			this.groupBoxLeftChina.Size = new System.Drawing.Size(157, 36);
			this.groupBoxLeftChina.TabIndex = 0;
			this.groupBoxLeftChina.TabStop = false;
			this.groupBoxLeftChina.Text = "チャイナシンバル";
			this.radioButtonLeftChina_Right.AutoSize = true;
			this.radioButtonLeftChina_Right.Location = new System.Drawing.Point(58, 14);
			this.radioButtonLeftChina_Right.Name = "radioButtonLeftChina_Right";
			this.radioButtonLeftChina_Right.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftChina_Right.TabIndex = 1;
			this.radioButtonLeftChina_Right.TabStop = true;
			this.radioButtonLeftChina_Right.Text = "右";
			this.radioButtonLeftChina_Right.UseVisualStyleBackColor = true;
			this.radioButtonLeftChina_Left.AutoSize = true;
			this.radioButtonLeftChina_Left.Location = new System.Drawing.Point(7, 14);
			this.radioButtonLeftChina_Left.Name = "radioButtonLeftChina_Left";
			this.radioButtonLeftChina_Left.Size = new System.Drawing.Size(35, 16);
			this.radioButtonLeftChina_Left.TabIndex = 0;
			this.radioButtonLeftChina_Left.TabStop = true;
			this.radioButtonLeftChina_Left.Text = "左";
			this.radioButtonLeftChina_Left.UseVisualStyleBackColor = true;
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxRightCymbal);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxBass);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxTom3);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxTom2);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxTom1);
			this.groupBoxAutoPlay.Controls.Add(this.checkBox一括切替え);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxSnare);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxHiHat);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxFootPedal);
			this.groupBoxAutoPlay.Controls.Add(this.checkBoxLeftCymbal);
			this.groupBoxAutoPlay.Location = new System.Drawing.Point(6, 6);
			this.groupBoxAutoPlay.Name = "groupBoxAutoPlay";
			this.groupBoxAutoPlay.Size = new System.Drawing.Size(156, 250);
			this.groupBoxAutoPlay.TabIndex = 0;
			this.groupBoxAutoPlay.TabStop = false;
			this.groupBoxAutoPlay.Text = "自動演奏";
			this.checkBoxRightCymbal.AutoSize = true;
			this.checkBoxRightCymbal.Location = new System.Drawing.Point(22, 216);
			this.checkBoxRightCymbal.Name = "checkBoxRightCymbal";
			this.checkBoxRightCymbal.Size = new System.Drawing.Size(75, 16);
			this.checkBoxRightCymbal.TabIndex = 9;
			this.checkBoxRightCymbal.Text = "右シンバル";
			this.checkBoxRightCymbal.UseVisualStyleBackColor = true;
			this.checkBoxRightCymbal.CheckedChanged += new System.EventHandler(this.checkBoxRightCymbal_CheckedChanged);
			this.checkBoxBass.AutoSize = true;
			this.checkBoxBass.Location = new System.Drawing.Point(22, 150);
			this.checkBoxBass.Name = "checkBoxBass";
			this.checkBoxBass.Size = new System.Drawing.Size(70, 16);
			this.checkBoxBass.TabIndex = 6;
			this.checkBoxBass.Text = "バスドラム";
			this.checkBoxBass.UseVisualStyleBackColor = true;
			this.checkBoxBass.CheckedChanged += new System.EventHandler(this.checkBoxBass_CheckedChanged);
			this.checkBoxTom3.AutoSize = true;
			this.checkBoxTom3.Location = new System.Drawing.Point(22, 194);
			this.checkBoxTom3.Name = "checkBoxTom3";
			this.checkBoxTom3.Size = new System.Drawing.Size(104, 16);
			this.checkBoxTom3.TabIndex = 8;
			this.checkBoxTom3.Text = "タム3（フロアタム）";
			this.checkBoxTom3.UseVisualStyleBackColor = true;
			this.checkBoxTom3.CheckedChanged += new System.EventHandler(this.checkBoxTom3_CheckedChanged);
			this.checkBoxTom2.AutoSize = true;
			this.checkBoxTom2.Location = new System.Drawing.Point(22, 172);
			this.checkBoxTom2.Name = "checkBoxTom2";
			this.checkBoxTom2.Size = new System.Drawing.Size(97, 16);
			this.checkBoxTom2.TabIndex = 7;
			this.checkBoxTom2.Text = "タム2（ロータム）";
			this.checkBoxTom2.UseVisualStyleBackColor = true;
			this.checkBoxTom2.CheckedChanged += new System.EventHandler(this.checkBoxTom2_CheckedChanged);
			this.checkBoxTom1.AutoSize = true;
			this.checkBoxTom1.Location = new System.Drawing.Point(22, 128);
			this.checkBoxTom1.Name = "checkBoxTom1";
			this.checkBoxTom1.Size = new System.Drawing.Size(99, 16);
			this.checkBoxTom1.TabIndex = 5;
			this.checkBoxTom1.Text = "タム１（ハイタム）";
			this.checkBoxTom1.UseVisualStyleBackColor = true;
			this.checkBoxTom1.CheckedChanged += new System.EventHandler(this.checkBoxTom1_CheckedChanged);
			this.checkBox一括切替え.AutoSize = true;
			this.checkBox一括切替え.Location = new System.Drawing.Point(6, 18);
			this.checkBox一括切替え.Name = "checkBox一括切替え";
			this.checkBox一括切替え.Size = new System.Drawing.Size(81, 16);
			this.checkBox一括切替え.TabIndex = 0;
			this.checkBox一括切替え.Text = "一括切替え";
			this.checkBox一括切替え.UseVisualStyleBackColor = true;
			this.checkBox一括切替え.CheckedChanged += new System.EventHandler(this.checkBox一括切替え_CheckedChanged);
			this.checkBoxSnare.AutoSize = true;
			this.checkBoxSnare.Location = new System.Drawing.Point(22, 106);
			this.checkBoxSnare.Name = "checkBoxSnare";
			this.checkBoxSnare.Size = new System.Drawing.Size(52, 16);
			this.checkBoxSnare.TabIndex = 4;
			this.checkBoxSnare.Text = "スネア";
			this.checkBoxSnare.UseVisualStyleBackColor = true;
			this.checkBoxSnare.CheckedChanged += new System.EventHandler(this.checkBoxSnare_CheckedChanged);
			this.checkBoxHiHat.AutoSize = true;
			this.checkBoxHiHat.Location = new System.Drawing.Point(22, 84);
			this.checkBoxHiHat.Name = "checkBoxHiHat";
			this.checkBoxHiHat.Size = new System.Drawing.Size(68, 16);
			this.checkBoxHiHat.TabIndex = 3;
			this.checkBoxHiHat.Text = "ハイハット";
			this.checkBoxHiHat.UseVisualStyleBackColor = true;
			this.checkBoxHiHat.CheckedChanged += new System.EventHandler(this.checkBoxHiHat_CheckedChanged);
			this.checkBoxFootPedal.AutoSize = true;
			this.checkBoxFootPedal.Location = new System.Drawing.Point(22, 62);
			this.checkBoxFootPedal.Name = "checkBoxFootPedal";
			this.checkBoxFootPedal.Size = new System.Drawing.Size(76, 16);
			this.checkBoxFootPedal.TabIndex = 2;
			this.checkBoxFootPedal.Text = "フットペダル";
			this.checkBoxFootPedal.UseVisualStyleBackColor = true;
			this.checkBoxFootPedal.CheckedChanged += new System.EventHandler(this.checkBoxFootPedal_CheckedChanged);
			this.checkBoxLeftCymbal.AutoSize = true;
			this.checkBoxLeftCymbal.Location = new System.Drawing.Point(22, 40);
			this.checkBoxLeftCymbal.Name = "checkBoxLeftCymbal";
			this.checkBoxLeftCymbal.Size = new System.Drawing.Size(75, 16);
			this.checkBoxLeftCymbal.TabIndex = 1;
			this.checkBoxLeftCymbal.Text = "左シンバル";
			this.checkBoxLeftCymbal.UseVisualStyleBackColor = true;
			this.checkBoxLeftCymbal.CheckedChanged += new System.EventHandler(this.checkBoxLeftCymbal_CheckedChanged);
			this.button確定.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button確定.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button確定.Location = new System.Drawing.Point(387, 442);
			this.button確定.Name = "button確定";
			this.button確定.Size = new System.Drawing.Size(75, 23);
			this.button確定.TabIndex = 4;
			this.button確定.Text = "確定";
			this.button確定.UseVisualStyleBackColor = true;
			this.button確定.Click += new System.EventHandler(this.button確定_Click);
			this.button取り消し.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.button取り消し.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button取り消し.Location = new System.Drawing.Point(468, 442);
			this.button取り消し.Name = "button取り消し";
			this.button取り消し.Size = new System.Drawing.Size(75, 23);
			this.button取り消し.TabIndex = 5;
			this.button取り消し.Text = "取り消し";
			this.button取り消し.UseVisualStyleBackColor = true;
			base.AcceptButton = this.button確定;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.CancelButton = this.button取り消し;
			base.ClientSize = new System.Drawing.Size(550, 472);
			base.Controls.Add(this.tabControl設定);
			base.Controls.Add(this.button確定);
			base.Controls.Add(this.button取り消し);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "Cコンフィグウィンドウ";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "設定";
			base.TopMost = true;
			this.tabControl設定.ResumeLayout(false);
			this.tabPage一般.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)this.pictureBox1).EndInit();
			this.groupBoxCOMBO位置.ResumeLayout(false);
			this.groupBoxCOMBO位置.PerformLayout();
			this.groupBoxHitRange.ResumeLayout(false);
			this.groupBoxHitRange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownPoorRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownGoodRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownGreatRange).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownPerfecrRange).EndInit();
			this.groupBoxその他.ResumeLayout(false);
			this.groupBoxその他.PerformLayout();
			this.groupBox画面.ResumeLayout(false);
			this.groupBox画面.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownフレーム背景の不透明度).EndInit();
			((System.ComponentModel.ISupportInitialize)this.numericUpDownSpeed).EndInit();
			this.groupBoxモード.ResumeLayout(false);
			this.groupBoxモード.PerformLayout();
			this.groupBoxレーン.ResumeLayout(false);
			this.groupBoxLeftSplash.ResumeLayout(false);
			this.groupBoxLeftSplash.PerformLayout();
			this.groupBoxLeftRide.ResumeLayout(false);
			this.groupBoxLeftRide.PerformLayout();
			this.groupBoxLeftChina.ResumeLayout(false);
			this.groupBoxLeftChina.PerformLayout();
			this.groupBoxAutoPlay.ResumeLayout(false);
			this.groupBoxAutoPlay.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
