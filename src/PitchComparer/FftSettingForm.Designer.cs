namespace PitchComparer
{
	partial class FftSettingForm
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.sampleComboBox = new System.Windows.Forms.ComboBox();
			this.overlapComboBox = new System.Windows.Forms.ComboBox();
			this.windowFuncComboBox = new System.Windows.Forms.ComboBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(44, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Sample";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(47, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "Overlap";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 67);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "Window";
			// 
			// sampleComboBox
			// 
			this.sampleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.sampleComboBox.FormattingEnabled = true;
			this.sampleComboBox.Items.AddRange(new object[] {
			"256",
			"512",
			"1024",
			"2048",
			"4096",
			"8192",
			"16384",
			"32768"});
			this.sampleComboBox.Location = new System.Drawing.Point(78, 12);
			this.sampleComboBox.Name = "sampleComboBox";
			this.sampleComboBox.Size = new System.Drawing.Size(110, 20);
			this.sampleComboBox.TabIndex = 1;
			// 
			// overlapComboBox
			// 
			this.overlapComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.overlapComboBox.FormattingEnabled = true;
			this.overlapComboBox.Items.AddRange(new object[] {
			"1",
			"2",
			"4",
			"8",
			"16"});
			this.overlapComboBox.Location = new System.Drawing.Point(78, 38);
			this.overlapComboBox.Name = "overlapComboBox";
			this.overlapComboBox.Size = new System.Drawing.Size(110, 20);
			this.overlapComboBox.TabIndex = 3;
			// 
			// windowFuncComboBox
			// 
			this.windowFuncComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.windowFuncComboBox.FormattingEnabled = true;
			this.windowFuncComboBox.Location = new System.Drawing.Point(78, 64);
			this.windowFuncComboBox.Name = "windowFuncComboBox";
			this.windowFuncComboBox.Size = new System.Drawing.Size(110, 20);
			this.windowFuncComboBox.TabIndex = 5;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(32, 98);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 6;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(113, 98);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// FftSettingForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(200, 133);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.windowFuncComboBox);
			this.Controls.Add(this.overlapComboBox);
			this.Controls.Add(this.sampleComboBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FftSettingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FFT parameter";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox sampleComboBox;
		private System.Windows.Forms.ComboBox overlapComboBox;
		private System.Windows.Forms.ComboBox windowFuncComboBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
	}
}
