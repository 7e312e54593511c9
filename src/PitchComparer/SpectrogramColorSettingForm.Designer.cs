namespace PitchComparer
{
	partial class SpectrogramColorSettingForm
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
			this.label4 = new System.Windows.Forms.Label();
			this.leftDarkButton = new System.Windows.Forms.Button();
			this.leftLightButton = new System.Windows.Forms.Button();
			this.rightDarkButton = new System.Windows.Forms.Button();
			this.rightLightButton = new System.Windows.Forms.Button();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Left dark";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 46);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "Left light";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 75);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "Right dark";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 104);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "Right light";
			// 
			// leftDarkButton
			// 
			this.leftDarkButton.Location = new System.Drawing.Point(88, 12);
			this.leftDarkButton.Name = "leftDarkButton";
			this.leftDarkButton.Size = new System.Drawing.Size(100, 23);
			this.leftDarkButton.TabIndex = 1;
			this.leftDarkButton.Click += new System.EventHandler(this.colorButton_Click);
			// 
			// leftLightButton
			// 
			this.leftLightButton.Location = new System.Drawing.Point(88, 41);
			this.leftLightButton.Name = "leftLightButton";
			this.leftLightButton.Size = new System.Drawing.Size(100, 23);
			this.leftLightButton.TabIndex = 3;
			this.leftLightButton.Click += new System.EventHandler(this.colorButton_Click);
			// 
			// rightDarkButton
			// 
			this.rightDarkButton.Location = new System.Drawing.Point(88, 70);
			this.rightDarkButton.Name = "rightDarkButton";
			this.rightDarkButton.Size = new System.Drawing.Size(100, 23);
			this.rightDarkButton.TabIndex = 5;
			this.rightDarkButton.Click += new System.EventHandler(this.colorButton_Click);
			// 
			// rightLightButton
			// 
			this.rightLightButton.Location = new System.Drawing.Point(88, 99);
			this.rightLightButton.Name = "rightLightButton";
			this.rightLightButton.Size = new System.Drawing.Size(100, 23);
			this.rightLightButton.TabIndex = 7;
			this.rightLightButton.Click += new System.EventHandler(this.colorButton_Click);
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(32, 134);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 8;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(113, 134);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.UseVisualStyleBackColor = true;
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// SpectrogramColorSettingForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(200, 169);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.rightLightButton);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.rightDarkButton);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.leftLightButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.leftDarkButton);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SpectrogramColorSettingForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Color preferences";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button leftDarkButton;
		private System.Windows.Forms.Button leftLightButton;
		private System.Windows.Forms.Button rightDarkButton;
		private System.Windows.Forms.Button rightLightButton;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.ColorDialog colorDialog;
	}
}
