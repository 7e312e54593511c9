using System;
using System.Drawing;

namespace PitchComparer
{
	/// <summary>
	/// Draws a horizontal guide line by inverting the colours of one row of a bitmap; inverting the
	/// same row again erases it.
	/// </summary>
	class DrawXorLine {
		private int? lineY = null;

		public Bitmap Bitmap { get; set; }

		// ビットマップを書き換えた後に発生する
		public event EventHandler Update;

		// 前の線を消して、y がビットマップ内なら y の行を反転する
		public void DrawHorizontalLine(int y) {
			if (Bitmap == null) {
				return;
			}
			eraseLine();
			if (y >= 0 && y < Bitmap.Height) {
				invertRow(y);
				lineY = y;
			}
			onUpdate();
		}

		public void DeleteHorizontalLine() {
			if (Bitmap != null && lineY.HasValue) {
				eraseLine();
				onUpdate();
			}
		}

		// 新しいビットマップには線がないので、消さずに忘れる
		public void Reset() {
			lineY = null;
		}

		private void eraseLine() {
			if (lineY.HasValue) {
				invertRow(lineY.Value);
				lineY = null;
			}
		}

		private void invertRow(int y) {
			for (int x = 0; x < Bitmap.Width; x++) {
				Color c0 = Bitmap.GetPixel(x, y);
				Bitmap.SetPixel(x, y, Color.FromArgb(255 - c0.R, 255 - c0.G, 255 - c0.B));
			}
		}

		private void onUpdate() {
			if (Update != null) {
				Update(this, EventArgs.Empty);
			}
		}
	}
}
