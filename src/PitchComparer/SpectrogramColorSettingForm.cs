/*
 * Lets the user pick a dark and a light colour for each channel. Each colour is kept only as the
 * background of its button, so the four properties read and write those backgrounds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PitchComparer
{
	// チャンネルごとの暗い色・明るい色を選ぶダイアログ（色はボタンの背景色で表示する）
	public partial class SpectrogramColorSettingForm : Form
	{
		public SpectrogramColorSettingForm() {
			InitializeComponent();
		}

		public Color LeftDarkColor {
			get { return leftDarkButton.BackColor; }
			set { leftDarkButton.BackColor = value; }
		}

		public Color LeftLightColor {
			get { return leftLightButton.BackColor; }
			set { leftLightButton.BackColor = value; }
		}

		public Color RightDarkColor {
			get { return rightDarkButton.BackColor; }
			set { rightDarkButton.BackColor = value; }
		}

		public Color RightLightColor {
			get { return rightLightButton.BackColor; }
			set { rightLightButton.BackColor = value; }
		}

		// 押されたボタンの色をColorDialogで選び直す
		private void colorButton_Click(object sender, EventArgs e) {
			// All four buttons share this handler, so the sender tells which colour to change;
			// cancelling the dialog keeps the old colour.
			var button = (Button)sender;
			colorDialog.Color = button.BackColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK) {
				button.BackColor = colorDialog.Color;
			}
		}
	}
}
