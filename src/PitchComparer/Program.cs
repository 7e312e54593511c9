/*
 * Starts the application by showing the spectrogram form modally; Main returns once that dialog
 * ends.
 */
using System;
using System.Windows.Forms;

namespace PitchComparer
{
	static class Program
	{
		// 閉じるとフォームは隠れるだけなので、モーダル表示が終わったところでプログラムを終える
		[STAThread]
		static void Main() {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			new SpectrogramForm().ShowDialog();
		}
	}
}
