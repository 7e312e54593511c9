namespace PitchComparer
{
	partial class SpectrogramForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.initButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.brightnessNud = new System.Windows.Forms.NumericUpDown();
			this.dynamicRangeNud = new System.Windows.Forms.NumericUpDown();
			this.gammaNud = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.verticalScaleComboBox = new System.Windows.Forms.ComboBox();
			this.horizontalScaleComboBox = new System.Windows.Forms.ComboBox();
			this.colorSettingButton = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lChannelRadioButton = new System.Windows.Forms.RadioButton();
			this.rChannelRadioButton = new System.Windows.Forms.RadioButton();
			this.fftSettingButton = new System.Windows.Forms.Button();
			this.fftToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.pitchToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.freqToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.timeToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.settingGroupBox = new System.Windows.Forms.GroupBox();
			this.wavFileGroupBox = new System.Windows.Forms.GroupBox();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.listenButton = new System.Windows.Forms.Button();
			this.stopButton = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.loadButton = new System.Windows.Forms.Button();
			this.panel = new BveTool.ScrollPanel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.brightnessNud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dynamicRangeNud)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaNud)).BeginInit();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.settingGroupBox.SuspendLayout();
			this.panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// initButton
			// 
			this.initButton.Location = new System.Drawing.Point(6, 74);
			this.initButton.Name = "initButton";
			this.initButton.Size = new System.Drawing.Size(120, 23);
			this.initButton.TabIndex = 10;
			this.initButton.Text = "Initialize";
			this.initButton.UseVisualStyleBackColor = true;
			this.initButton.Click += new System.EventHandler(this.initButton_Click);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(6, 70);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(43, 12);
			this.label5.TabIndex = 4;
			this.label5.Text = "Gamma";
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.label5);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.brightnessNud);
			this.groupBox3.Controls.Add(this.dynamicRangeNud);
			this.groupBox3.Controls.Add(this.gammaNud);
			this.groupBox3.Location = new System.Drawing.Point(480, 182);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(132, 93);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Spectrogram";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(6, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "Brightness";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 45);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(37, 12);
			this.label4.TabIndex = 2;
			this.label4.Text = "Range";
			// 
			// brightnessNud
			// 
			this.brightnessNud.DecimalPlaces = 1;
			this.brightnessNud.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.brightnessNud.Location = new System.Drawing.Point(85, 18);
			this.brightnessNud.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.brightnessNud.Minimum = new decimal(new int[] { 5, 0, 0, -2147483648 });
			this.brightnessNud.Name = "brightnessNud";
			this.brightnessNud.Size = new System.Drawing.Size(41, 19);
			this.brightnessNud.TabIndex = 1;
			this.brightnessNud.Value = new decimal(new int[] { 5, 0, 0, -2147418112 });
			this.brightnessNud.ValueChanged += new System.EventHandler(this.brightnessNud_ValueChanged);
			// 
			// dynamicRangeNud
			// 
			this.dynamicRangeNud.DecimalPlaces = 1;
			this.dynamicRangeNud.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.dynamicRangeNud.Location = new System.Drawing.Point(85, 43);
			this.dynamicRangeNud.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.dynamicRangeNud.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.dynamicRangeNud.Name = "dynamicRangeNud";
			this.dynamicRangeNud.Size = new System.Drawing.Size(41, 19);
			this.dynamicRangeNud.TabIndex = 3;
			this.dynamicRangeNud.Value = new decimal(new int[] { 3, 0, 0, 0 });
			this.dynamicRangeNud.ValueChanged += new System.EventHandler(this.dynamicRangeNud_ValueChanged);
			// 
			// gammaNud
			// 
			this.gammaNud.DecimalPlaces = 1;
			this.gammaNud.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
			this.gammaNud.Location = new System.Drawing.Point(85, 68);
			this.gammaNud.Maximum = new decimal(new int[] { 5, 0, 0, 0 });
			this.gammaNud.Minimum = new decimal(new int[] { 1, 0, 0, 65536 });
			this.gammaNud.Name = "gammaNud";
			this.gammaNud.Size = new System.Drawing.Size(41, 19);
			this.gammaNud.TabIndex = 5;
			this.gammaNud.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.gammaNud.ValueChanged += new System.EventHandler(this.gammaNud_ValueChanged);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(6, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "Vertical";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 21);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Horizontal";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.verticalScaleComboBox);
			this.groupBox2.Controls.Add(this.horizontalScaleComboBox);
			this.groupBox2.Location = new System.Drawing.Point(480, 281);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(132, 70);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Zoom";
			// 
			// verticalScaleComboBox
			// 
			this.verticalScaleComboBox.FormattingEnabled = true;
			this.verticalScaleComboBox.Items.AddRange(new object[] {
			"25%",
			"50%",
			"100%",
			"200%",
			"400%"});
			this.verticalScaleComboBox.Location = new System.Drawing.Point(78, 44);
			this.verticalScaleComboBox.Name = "verticalScaleComboBox";
			this.verticalScaleComboBox.Size = new System.Drawing.Size(48, 20);
			this.verticalScaleComboBox.TabIndex = 3;
			this.verticalScaleComboBox.SelectedIndexChanged += new System.EventHandler(this.verticalScaleComboBox_SelectedIndexChanged);
			// 
			// horizontalScaleComboBox
			// 
			this.horizontalScaleComboBox.FormattingEnabled = true;
			this.horizontalScaleComboBox.Items.AddRange(new object[] {
			"25%",
			"50%",
			"100%",
			"200%",
			"400%"});
			this.horizontalScaleComboBox.Location = new System.Drawing.Point(78, 18);
			this.horizontalScaleComboBox.Name = "horizontalScaleComboBox";
			this.horizontalScaleComboBox.Size = new System.Drawing.Size(48, 20);
			this.horizontalScaleComboBox.TabIndex = 1;
			this.horizontalScaleComboBox.SelectedIndexChanged += new System.EventHandler(this.horizontalScaleComboBox_SelectedIndexChanged);
			// 
			// colorSettingButton
			// 
			this.colorSettingButton.Location = new System.Drawing.Point(6, 45);
			this.colorSettingButton.Name = "colorSettingButton";
			this.colorSettingButton.Size = new System.Drawing.Size(120, 23);
			this.colorSettingButton.TabIndex = 9;
			this.colorSettingButton.Text = "Color preferences";
			this.colorSettingButton.UseVisualStyleBackColor = true;
			this.colorSettingButton.Click += new System.EventHandler(this.colorSettingButton_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.lChannelRadioButton);
			this.groupBox1.Controls.Add(this.rChannelRadioButton);
			this.groupBox1.Location = new System.Drawing.Point(480, 136);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(132, 40);
			this.groupBox1.TabIndex = 11;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Channel";
			// 
			// lChannelRadioButton
			// 
			this.lChannelRadioButton.AutoSize = true;
			this.lChannelRadioButton.Checked = true;
			this.lChannelRadioButton.Location = new System.Drawing.Point(6, 18);
			this.lChannelRadioButton.Name = "lChannelRadioButton";
			this.lChannelRadioButton.Size = new System.Drawing.Size(43, 16);
			this.lChannelRadioButton.TabIndex = 1;
			this.lChannelRadioButton.TabStop = true;
			this.lChannelRadioButton.Text = "Left";
			this.lChannelRadioButton.UseVisualStyleBackColor = true;
			this.lChannelRadioButton.CheckedChanged += new System.EventHandler(this.lChannelRadioButton_CheckedChanged);
			// 
			// rChannelRadioButton
			// 
			this.rChannelRadioButton.AutoSize = true;
			this.rChannelRadioButton.Location = new System.Drawing.Point(55, 18);
			this.rChannelRadioButton.Name = "rChannelRadioButton";
			this.rChannelRadioButton.Size = new System.Drawing.Size(50, 16);
			this.rChannelRadioButton.TabIndex = 2;
			this.rChannelRadioButton.Text = "Right";
			this.rChannelRadioButton.UseVisualStyleBackColor = true;
			this.rChannelRadioButton.CheckedChanged += new System.EventHandler(this.rChannelRadioButton_CheckedChanged);
			// 
			// fftSettingButton
			// 
			this.fftSettingButton.Location = new System.Drawing.Point(6, 18);
			this.fftSettingButton.Name = "fftSettingButton";
			this.fftSettingButton.Size = new System.Drawing.Size(120, 23);
			this.fftSettingButton.TabIndex = 7;
			this.fftSettingButton.Text = "FFT parameter";
			this.fftSettingButton.UseVisualStyleBackColor = true;
			this.fftSettingButton.Click += new System.EventHandler(this.fftSettingButton_Click);
			// 
			// fftToolStripStatusLabel
			// 
			this.fftToolStripStatusLabel.Name = "fftToolStripStatusLabel";
			this.fftToolStripStatusLabel.Size = new System.Drawing.Size(63, 18);
			this.fftToolStripStatusLabel.Text = "FFT設定: ";
			// 
			// pitchToolStripStatusLabel
			// 
			this.pitchToolStripStatusLabel.AutoSize = false;
			this.pitchToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.pitchToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.pitchToolStripStatusLabel.Name = "pitchToolStripStatusLabel";
			this.pitchToolStripStatusLabel.Size = new System.Drawing.Size(120, 18);
			this.pitchToolStripStatusLabel.Text = "音高:";
			this.pitchToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// freqToolStripStatusLabel
			// 
			this.freqToolStripStatusLabel.AutoSize = false;
			this.freqToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.freqToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.freqToolStripStatusLabel.Name = "freqToolStripStatusLabel";
			this.freqToolStripStatusLabel.Size = new System.Drawing.Size(120, 18);
			this.freqToolStripStatusLabel.Text = "周波数:";
			this.freqToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// timeToolStripStatusLabel
			// 
			this.timeToolStripStatusLabel.AutoSize = false;
			this.timeToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.timeToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.timeToolStripStatusLabel.Name = "timeToolStripStatusLabel";
			this.timeToolStripStatusLabel.Size = new System.Drawing.Size(120, 18);
			this.timeToolStripStatusLabel.Text = "時間:";
			this.timeToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// statusStrip1
			// 
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.timeToolStripStatusLabel,
			this.freqToolStripStatusLabel,
			this.pitchToolStripStatusLabel,
			this.fftToolStripStatusLabel});
			this.statusStrip1.Location = new System.Drawing.Point(0, 419);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(624, 23);
			this.statusStrip1.TabIndex = 8;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 20;
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// settingGroupBox
			// 
			this.settingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.settingGroupBox.Controls.Add(this.fftSettingButton);
			this.settingGroupBox.Controls.Add(this.colorSettingButton);
			this.settingGroupBox.Controls.Add(this.initButton);
			this.settingGroupBox.Location = new System.Drawing.Point(480, 27);
			this.settingGroupBox.Name = "settingGroupBox";
			this.settingGroupBox.Size = new System.Drawing.Size(132, 103);
			this.settingGroupBox.TabIndex = 3;
			this.settingGroupBox.TabStop = false;
			this.settingGroupBox.Text = "Spectrogram Settings";
			this.settingGroupBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.settingGroupBox_DragEnter);
			this.settingGroupBox.Enter += new System.EventHandler(this.settingGroupBox_Enter);
			// 
			// wavFileGroupBox
			// 
			this.wavFileGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.wavFileGroupBox.Location = new System.Drawing.Point(12, 27);
			this.wavFileGroupBox.Name = "wavFileGroupBox";
			this.wavFileGroupBox.Size = new System.Drawing.Size(144, 336);
			this.wavFileGroupBox.TabIndex = 11;
			this.wavFileGroupBox.TabStop = false;
			this.wavFileGroupBox.Text = "Wave Files";
			// 
			// menuStrip1
			// 
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(624, 24);
			this.menuStrip1.TabIndex = 15;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// listenButton
			// 
			this.listenButton.Location = new System.Drawing.Point(12, 369);
			this.listenButton.Name = "listenButton";
			this.listenButton.Size = new System.Drawing.Size(69, 23);
			this.listenButton.TabIndex = 0;
			this.listenButton.Text = "Listen";
			this.listenButton.UseVisualStyleBackColor = true;
			this.listenButton.Click += new System.EventHandler(this.listenButton_Click);
			// 
			// stopButton
			// 
			this.stopButton.Location = new System.Drawing.Point(87, 369);
			this.stopButton.Name = "stopButton";
			this.stopButton.Size = new System.Drawing.Size(69, 23);
			this.stopButton.TabIndex = 16;
			this.stopButton.Text = "Stop";
			this.stopButton.UseVisualStyleBackColor = true;
			this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(480, 357);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(69, 23);
			this.button1.TabIndex = 17;
			this.button1.Text = "Update";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Visible = false;
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(480, 386);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(69, 23);
			this.button2.TabIndex = 18;
			this.button2.Text = "Copy";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Visible = false;
			// 
			// loadButton
			// 
			this.loadButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.loadButton.Location = new System.Drawing.Point(555, 357);
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new System.Drawing.Size(57, 23);
			this.loadButton.TabIndex = 19;
			this.loadButton.Text = "Load";
			this.loadButton.UseVisualStyleBackColor = true;
			this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
			// 
			// panel
			// 
			this.panel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.panel.AutoScroll = true;
			this.panel.AutoScrollControlIntoView = false;
			this.panel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
			this.panel.Controls.Add(this.pictureBox);
			this.panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel.Increment = 10;
			this.panel.Location = new System.Drawing.Point(162, 27);
			this.panel.Name = "panel";
			this.panel.Size = new System.Drawing.Size(312, 389);
			this.panel.TabIndex = 14;
			this.panel.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(8)))), ((int)(((byte)(8)))), ((int)(((byte)(8)))));
			this.pictureBox.Cursor = System.Windows.Forms.Cursors.Default;
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(312, 389);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
			this.pictureBox.MouseLeave += new System.EventHandler(this.pictureBox_MouseLeave);
			this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
			this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
			// 
			// SpectrogramForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(624, 442);
			this.Controls.Add(this.wavFileGroupBox);
			this.Controls.Add(this.loadButton);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.stopButton);
			this.Controls.Add(this.listenButton);
			this.Controls.Add(this.settingGroupBox);
			this.Controls.Add(this.panel);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(640, 480);
			this.Name = "SpectrogramForm";
			this.Text = "Pitch Comparer";
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.SpectrogramForm_DragEnter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SpectrogramForm_FormClosing);
			this.Resize += new System.EventHandler(this.SpectrogramForm_Resize);
			this.Shown += new System.EventHandler(this.SpectrogramForm_Shown);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.brightnessNud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dynamicRangeNud)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaNud)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.settingGroupBox.ResumeLayout(false);
			this.panel.ResumeLayout(false);
			this.panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Button initButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown brightnessNud;
		private System.Windows.Forms.NumericUpDown dynamicRangeNud;
		private System.Windows.Forms.NumericUpDown gammaNud;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ComboBox verticalScaleComboBox;
		private System.Windows.Forms.ComboBox horizontalScaleComboBox;
		private System.Windows.Forms.Button colorSettingButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton lChannelRadioButton;
		private System.Windows.Forms.RadioButton rChannelRadioButton;
		private System.Windows.Forms.Button fftSettingButton;
		private System.Windows.Forms.ToolStripStatusLabel fftToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel pitchToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel freqToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel timeToolStripStatusLabel;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private BveTool.ScrollPanel panel;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.GroupBox settingGroupBox;
		private System.Windows.Forms.GroupBox wavFileGroupBox;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.Button listenButton;
		private System.Windows.Forms.Button stopButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button loadButton;
	}
}
