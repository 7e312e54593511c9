namespace PitchComparer
{
    partial class Element
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.clearButton = new System.Windows.Forms.Button();
            this.frequencyLabel = new System.Windows.Forms.Label();
            this.pitchLabel = new System.Windows.Forms.Label();
            this.frequencyNumericUpDown = new ExtendedControls.SafeNumericUpDown();
            this.pitchNumericUpDown = new ExtendedControls.SafeNumericUpDown();
            this.groupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pitchNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.clearButton);
            this.groupBox.Controls.Add(this.frequencyLabel);
            this.groupBox.Controls.Add(this.pitchLabel);
            this.groupBox.Controls.Add(this.frequencyNumericUpDown);
            this.groupBox.Controls.Add(this.pitchNumericUpDown);
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(132, 100);
            this.groupBox.TabIndex = 4;
            this.groupBox.TabStop = false;
            this.groupBox.Text = "Unused";
            this.groupBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.groupBox_DragDrop);
            this.groupBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.groupBox_DragEnter);
            // 
            // clearButton
            // 
            this.clearButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clearButton.Location = new System.Drawing.Point(6, 71);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(120, 23);
            this.clearButton.TabIndex = 0;
            this.clearButton.Text = "D&&D Wave file here";
            this.clearButton.UseVisualStyleBackColor = true;
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // frequencyLabel
            // 
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Location = new System.Drawing.Point(6, 48);
            this.frequencyLabel.Name = "frequencyLabel";
            this.frequencyLabel.Size = new System.Drawing.Size(58, 12);
            this.frequencyLabel.TabIndex = 2;
            this.frequencyLabel.Text = "Frequency";
            // 
            // pitchLabel
            // 
            this.pitchLabel.AutoSize = true;
            this.pitchLabel.Location = new System.Drawing.Point(6, 23);
            this.pitchLabel.Name = "pitchLabel";
            this.pitchLabel.Size = new System.Drawing.Size(31, 12);
            this.pitchLabel.TabIndex = 2;
            this.pitchLabel.Text = "Pitch";
            // 
            // frequencyNumericUpDown
            // 
            this.frequencyNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.frequencyNumericUpDown.DecimalPlaces = 1;
            this.frequencyNumericUpDown.Enabled = false;
            this.frequencyNumericUpDown.Location = new System.Drawing.Point(79, 46);
            this.frequencyNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.frequencyNumericUpDown.Name = "frequencyNumericUpDown";
            this.frequencyNumericUpDown.Size = new System.Drawing.Size(47, 19);
            this.frequencyNumericUpDown.TabIndex = 1;
            this.frequencyNumericUpDown.Value = new decimal(new int[] {
            400,
            0,
            0,
            0});
            // 
            // pitchNumericUpDown
            // 
            this.pitchNumericUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pitchNumericUpDown.DecimalPlaces = 3;
            this.pitchNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.pitchNumericUpDown.Location = new System.Drawing.Point(79, 23);
            this.pitchNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            196608});
            this.pitchNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.pitchNumericUpDown.Name = "pitchNumericUpDown";
            this.pitchNumericUpDown.Size = new System.Drawing.Size(47, 19);
            this.pitchNumericUpDown.TabIndex = 1;
            this.pitchNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Element
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Name = "Element";
            this.Size = new System.Drawing.Size(132, 100);
            this.groupBox.ResumeLayout(false);
            this.groupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frequencyNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pitchNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button clearButton;
        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.Label pitchLabel;
        private ExtendedControls.SafeNumericUpDown frequencyNumericUpDown;
        private ExtendedControls.SafeNumericUpDown pitchNumericUpDown;
        private System.Windows.Forms.GroupBox groupBox;
    }
}
