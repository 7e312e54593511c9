/*
 * Lets the user pick the FFT sample count, overlap and window function. The constructor fills the
 * window list from the enum and preselects the values it is given, and the three properties read
 * the current selections back.
 */
using System;
using System.Windows.Forms;
using MotornoisePitchFlattener;

namespace PitchComparer
{
	// FFTのサンプル数・オーバーラップ・窓関数を選ぶダイアログ
	public partial class FftSettingForm : Form
	{
		public FftSettingForm(int sample, int overlap, WindowFunc windowFunc) {
			InitializeComponent();
			foreach (WindowFunc wf in Enum.GetValues(typeof(WindowFunc))) {
				windowFuncComboBox.Items.Add(wf);
			}
			// The items are strings, so the number is turned into the same text to match one; a
			// value not in the list leaves nothing selected.
			sampleComboBox.SelectedItem = sample.ToString();
			overlapComboBox.SelectedItem = overlap.ToString();
			windowFuncComboBox.SelectedItem = windowFunc;
		}

		// FFTのサンプル数（Radix2Forwardのため2の累乗のみ）
		public int Sample { get { return int.Parse((string)sampleComboBox.SelectedItem); } }

		// sample / overlap がフレーム間の間隔になる
		public int Overlap { get { return int.Parse((string)overlapComboBox.SelectedItem); } }

		public WindowFunc WindowFunc { get { return (WindowFunc)windowFuncComboBox.SelectedItem; } }
	}
}
