/*
 * Turns a loaded or combined wave into a zoomable spectrogram image and reads out time, frequency
 * and note name under the mouse. Data passes through three cached stages: fftAndNormAndDraw fills
 * powerList from the chosen channel, normAndDraw maps it to 0..1 values in normPowerList, and draw
 * colors, scales and shows the bitmap. Because each stage is cached, brightness changes skip the
 * FFT, and zoom or color changes skip both earlier stages. Closing only saves settings and hides
 * the form, and Show and Update let the owner pass in new waves, deferring the work while the form
 * is hidden. The three Element boxes feed listenButton, which combines their modulated waves,
 * plays them in a loop and draws the result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Numerics;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ExtendedControls;
using MathNet.Numerics;
using MathNet.Numerics.IntegralTransforms;
using MotornoisePitchFlattener;
using BveTool;
using PitchComparer.Properties;

namespace PitchComparer
{
	public partial class SpectrogramForm : Form
	{
		/// <summary>
		/// Current source wave; its left and right sample lists feed waveData, and its header
		/// sample rate turns mouse positions into seconds and hertz.
		/// </summary>
		private WaveContainer waveContainer;
		private List<short> waveData;
		/// <summary>
		/// FFT frame length in samples; Radix2Forward needs a power of two, and the bitmap is
		/// sample / 2 pixels high, one row per frequency bin.
		/// </summary>
		private int sample = 4096;
		/// <summary>
		/// Number of frames that start within one frame length, so the hop is sample / overlap;
		/// 4096 and 4 give a hop of 1024 samples.
		/// </summary>
		private int overlap = 4;
		private WindowFunc currentWindowFunc;
		/// <summary>
		/// Frame count from the last FFT, used as the unscaled bitmap width.
		/// </summary>
		private int bmpWidth;
		private double brightness;
		private double dynamicRange;
		private double gamma;
		private bool enableAntialiasing;
		/// <summary>
		/// Zoom factors, each a power of two picked by its combo box.
		/// </summary>
		private double verticalScale = 1.0;
		private double horizontalScale = 1.0;
		private Color leftDarkColor;
		private Color leftLightColor;
		private Color rightDarkColor;
		private Color rightLightColor;
		/// <summary>
		/// Magnitudes stored frame after frame, sample / 2 bins per frame; kept so display settings
		/// can change without redoing the FFT.
		/// </summary>
		private double[] powerList;
		/// <summary>
		/// powerList mapped into 0..1 by normalizeLog and read by draw.
		/// </summary>
		private double[] normPowerList;
		private Bitmap bitmap;
		/// <summary>
		/// Where a button last went down on the picture box, in its coordinates; null when no drag
		/// is in progress.
		/// </summary>
		private Point? mouseDownPoint = null;
		private DrawXorLine drawXorLine;
		private WaveModifier combinedWav;
		private List<Element> elementList;
		private bool isListening = false;
		/// <summary>
		/// When true, the next draw scrolls to the bottom of the image instead of keeping the view
		/// centered.
		/// </summary>
		private bool enablePosInit = true;
		/// <summary>
		/// Work deferred by Update while the form is hidden, run once by Show.
		/// </summary>
		private Action updateSpectrogram = null;
		private bool rightMouseDownCancellation = false;
		/// <summary>
		/// Result of the last right-button drag, announced through OnOctaveDiffComputed.
		/// </summary>
		private double octaveDiff = 0.0;
		public EventHandler OnOctaveDiffComputed;
		public double OctaveDiff { get { return octaveDiff; } }

		private List<Point> prevPointList; // スペクトログラム上の直線補間ライン上の点のリスト
		
		public SpectrogramForm() {
			InitializeComponent();
			// 旧仕様の設定ファイルがあれば更新する
			if (!SpectrogramSettings.Default.IsUpgrade) {
				// Upgrade copies values saved under an earlier application version; the flag saved
				// afterwards keeps this from running again for the same settings.
				SpectrogramSettings.Default.Upgrade();
				SpectrogramSettings.Default.IsUpgrade = true;
				SpectrogramSettings.Default.Save();
			}

			// 接続線を描画するクラスを初期化
			drawXorLine = new DrawXorLine();
			// Repaints the picture box whenever the guide-line helper reports a change.
			drawXorLine.Update += delegate { pictureBox.Refresh(); };
			// Setting the controls here raises their change handlers, which return early because
			// no wave or FFT data exists yet.
			loadSettings();
			setFftParamsText(sample, overlap, currentWindowFunc);
			// 2つを結ぶ補間線を描くのに使う一時的なリスト
			prevPointList = new List<Point>();

			// Element(音程変更要素ごとのボックス)を格納したリストを構築
			elementList = new List<Element>();
			// Three boxes stacked 106 pixels apart in the wave file group, at y = 18, 124 and 230;
			// they start disabled.
			for (int i = 0; i < 3; i++) {
				Element element = new Element();
				element.Location = new Point(6, 18 + i * 106);
				element.Enabled = false;
				element.FrequencyValueChanged += new EventHandler(frequencyValueChanged);
				elementList.Add(element);
				wavFileGroupBox.Controls.Add(element);
			}

			isListening = false;
		}

		// 要素の周波数の値が変更されたときの同期処理（周波数→ピッチ）
		void frequencyValueChanged(object sender, EventArgs e) {
			var nud = sender as SafeNumericUpDown;
			if (nud != null) {
				// Each other element takes the edited value divided by its own pitch, e.g. 440
				// with pitch 2 becomes 220. Detaching the handler while setting keeps that
				// assignment from re-entering this method; removing a fresh delegate works because
				// delegates to the same method and target compare equal.
				foreach (var element in elementList) {
					// 周波数の同期処理を一時停止
					element.FrequencyValueChanged -= new EventHandler(frequencyValueChanged);
					// The edited box's own element keeps the value the user set.
					if (!object.ReferenceEquals(element, nud.Parent)) {
						element.FrequencyValue = nud.Value / element.PitchValue;
					}
					// 再開
					element.FrequencyValueChanged += new EventHandler(frequencyValueChanged);
				}
			}
		}

		// 要素のピッチの値が変更されたときの同期処理（ピッチ→周波数）
		void pitchValueChanged(object sender, EventArgs e) {
			var nud = sender as SafeNumericUpDown;
			if (nud != null) {
				var element = nud.Parent as Element;
				if (element != null) {
					// ピッチの同期処理を一時停止
					element.PitchValueChanged -= new EventHandler(pitchValueChanged);
					// 再開
					element.PitchValueChanged += new EventHandler(pitchValueChanged);
				}
			}
		}

		private void setFftParamsText(int s, int o, WindowFunc wf) {
			// The status text lists frame length, overlap and window name.
			fftToolStripStatusLabel.Text = "FFT設定: " + s.ToString() + ", " + o.ToString() + ", " + wf.ToString();
		}

		/// <summary>
		/// Restores controls and fields from the saved settings; setting the boxes, combo boxes and
		/// radio buttons raises their change handlers, which redraw from whatever FFT data is
		/// current.
		/// </summary>
		private void loadSettings() {
			brightnessNud.Value = SpectrogramSettings.Default.Brightness;
			dynamicRangeNud.Value = SpectrogramSettings.Default.DynamicRange;
			gammaNud.Value = SpectrogramSettings.Default.Gamma;

			verticalScaleComboBox.SelectedIndex = SpectrogramSettings.Default.VerticalScale;
			horizontalScaleComboBox.SelectedIndex = SpectrogramSettings.Default.HorizontalScale;
			leftDarkColor = SpectrogramSettings.Default.LeftDarkColor;
			leftLightColor = SpectrogramSettings.Default.LeftLightColor;
			rightDarkColor = SpectrogramSettings.Default.RightDarkColor;
			rightLightColor = SpectrogramSettings.Default.RightLightColor;
			lChannelRadioButton.Checked = SpectrogramSettings.Default.IsLeftChannelSelected;
			rChannelRadioButton.Checked = !SpectrogramSettings.Default.IsLeftChannelSelected;

			brightness = (double)brightnessNud.Value;
			dynamicRange = (double)dynamicRangeNud.Value;
			gamma = (double)gammaNud.Value;

			// Taken last: the redraws that the boxes above raise still draw the spectrum computed
			// with the old FFT size.
			sample = SpectrogramSettings.Default.FftSample;
			overlap = SpectrogramSettings.Default.FftOverlap;
			currentWindowFunc = (WindowFunc)SpectrogramSettings.Default.FftWindow;

			setFftParamsText(sample, overlap, currentWindowFunc);
		}

		private void loadButton_Click(object sender, EventArgs e) { 
			if (openFileDialog1.ShowDialog() == DialogResult.OK) {
				// A chosen file replaces the current wave; cancelling leaves everything as it was.
				waveContainer = new WaveContainer(openFileDialog1.FileName);
			}
			else {
				return;
			}
			// fftAndNormAndDraw overwrites this with the checked channel whenever a wave is
			// present.
			waveData = waveContainer.RightWaveData;

			// なぜかnullではないPointを格納してくる対策
			mouseDownPoint = null;
			// A new file opens scrolled to the bottom, where the low frequencies are.
			enablePosInit = true;
			fftAndNormAndDraw();
		}

		/// <summary>
		/// Shows the hidden form, first recomputing when handed a different wave or running the
		/// work Update deferred; a null wave just shows what is already there, and calls while
		/// visible do nothing.
		/// </summary>
		internal new void Show(WaveContainer wc) {
			if (!Visible) {
				if (wc == null) {
					base.Show();
					return;
				}
				if (!wc.Equals(waveContainer)) {
					waveContainer = wc;
					fftAndNormAndDraw();
				}
				else if (updateSpectrogram != null) {
					updateSpectrogram();
					updateSpectrogram = null;
				}
				base.Show();
			}
		}

		/// <summary>
		/// A visible form redraws at once; a hidden one stores a single pending redraw, the reset
		/// to null dropping any earlier one so Show runs fftAndNormAndDraw just once.
		/// </summary>
		internal void Update(WaveContainer wc) {
			waveContainer = wc;
			if (Visible) {
				fftAndNormAndDraw();
			}
			else {
				updateSpectrogram = null;
				updateSpectrogram += fftAndNormAndDraw;
			}
		}

		internal void Clear() {
			pictureBox.Image = null;
			pictureBox.Size = new Size();
		}

		// powerListを用意するくだり
		private double[] fft(List<short> data, double[] window, int sample, int overlap, out int width) {
			// Slices data into overlapping frames, windows each and stores sample / 2 magnitudes
			// per frame, each divided by sample. width counts frames that fit: with sample 4096,
			// overlap 4 and 10000 samples the hop is 1024, whole blocks give 4*2-4+1 = 5 frames
			// and the remainder 1808 / 1024 adds one, giving 6; the last starts at 5120 and ends
			// at 9216.
			int offset = sample / overlap;
			width = overlap * (data.Count / sample) - overlap + 1 + data.Count % sample / offset;

			// fftの結果取りまとめ用配列を宣言
			var powerList = new double[width * sample / 2];
			// 大きさの正規化用定数
			var divisor = 1.0 / sample;

			// フレームごとに並列でFFTする
			Parallel.For(0, width, delegate(int i) {
				// Each frame has its own buffer and writes only its own slice of powerList, so the
				// parallel iterations need no locking.
				var sampleData = new Complex[sample];
				for (int j = 0; j < sample; j++) {
					sampleData[j] = new Complex(data[i * offset + j] * window[j], 0);
				}
				Fourier.Radix2Forward(sampleData, FourierOptions.AsymmetricScaling);  // 入力を直接書き換えるインプレイス方式
				// Only the first half of the bins is kept; bin j lies at j * sampleRate / sample
				// hertz, and for real input the upper half mirrors it.
				for (int j = 0; j < sample / 2; j++) {
					powerList[i * sample / 2 + j] = Math.Sqrt(sampleData[j].Real * sampleData[j].Real
					                                          + sampleData[j].Imaginary * sampleData[j].Imaginary) * divisor;
				}
			});
			return powerList;
		}

		// normPowerListを用意するくだり

		// 線型強度スペクトログラムの正規化
		private static double[] normalize(double[] powerList, double brightness, double dynamicRange, double gamma) {
			// 黒レベル、白レベルを設定
			double max = brightness + dynamicRange / 2;
			double min = brightness - dynamicRange / 2;
			max = Math.Pow(10, max);
			min = Math.Pow(10, min);

			var normPowerList = powerList.Select(v => v < min ? min : (v > max ? max : v)) // min - max に収める
				.Select(v => (v - min) / (max - min)) // 0 - 1 に正規化
				.Select(v => Math.Pow(v, gamma)) // ガンマ補正
				.ToArray();
			return normPowerList;
		}

		// 対数強度での正規化
		private double[] normalizeLog(double[] powerList, double brightness, double dynamicRange, double gamma) {
			// 黒レベル、白レベルを設定
			double max = brightness + dynamicRange / 2;
			// Limits are powers of ten. normAndDraw passes the negated brightness, so brightness 0
			// and range 3 give a window from -1.5 to 1.5: magnitude 1 has log 0, maps to 0.5 and
			// with gamma 2 becomes 0.5^(1/2), about 0.71. Zero magnitude gives negative infinity,
			// which clamps to min and maps to 0.
			double min = brightness - dynamicRange / 2;
			var normPowerList = new double[powerList.Length];
			var gammaCorrection = 1.0 / gamma;

			// Every element is independent, so the loop runs in parallel.
			Parallel.For(0, normPowerList.Length, delegate(int i) {
				double v = Math.Log10(powerList[i]);
				v = v < min ? min : (v > max ? max : v); // min - max に収める
				v = (v - min) / (max - min); // 0 - 1 に正規化
				v = Math.Pow(v, gammaCorrection); // ガンマ補正
				normPowerList[i] = v;
			});
			return normPowerList;
		}

		// スペクトログラムのビットマップを描画する
		private Bitmap drawSpectrogram(int sample, int width, double[] normPowerList, Color dark, Color light) {
			// One column per frame and one row per bin.
			var bmp = new Bitmap(width, sample / 2, PixelFormat.Format32bppRgb);
			var rect = new Rectangle(0, 0, bmp.Width, bmp.Height);
			var bmpData = bmp.LockBits(rect, ImageLockMode.ReadWrite, bmp.PixelFormat);

			var ptr = bmpData.Scan0;
			var bytes = Math.Abs(bmpData.Stride) * bmp.Height;
			var pixels = new byte[bytes];
			// The whole locked buffer is copied out and back so the fourth byte of each pixel is
			// written back as it was.
			Marshal.Copy(ptr, pixels, 0, bytes);

			int w = bmpData.Width;
			int h = bmpData.Height;
			int stride = bmpData.Stride;
			// Each column is its own frame and touches only its own bytes.
			Parallel.For(0, w, delegate(int x) {
				for (int y = 0; y < h; y++) {
					// Rows are addressed by stride, the length of one row in the locked buffer.
					int si = y * stride + 4 * x;
					// Index x * h + bin picks frame x's bin; bins are flipped so row 0 shows the
					// highest bin and the bottom row bin 0. With h 2048, y 0 reads bin 2047.
					int k = x * h + (h - 1 - y);
					Color color = getPixelColor(normPowerList[k], dark, light);
					// 32bpp pixels are stored in memory as B, G, R and an unused fourth byte.
					pixels[si + 0] = color.B;
					pixels[si + 1] = color.G;
					pixels[si + 2] = color.R;
				}
			});
			Marshal.Copy(pixels, 0, ptr, bytes);
			bmp.UnlockBits(bmpData);

			return bmp;
		}

		// 水平・垂直調整を行うだけのメソッド
		private Bitmap scalingSpectrogram(Bitmap bmp) {
			// At 100% the same bitmap comes back, which draw checks before disposing anything.
			if (verticalScale == 1.0 && horizontalScale == 1.0) {
				return bmp;
			}
			else {
				// Sizes are truncated: a 500-frame image at 25% becomes 125 pixels wide.
				var scaledBmp = new Bitmap((int)(bmp.Width * horizontalScale), (int)(bmp.Height * verticalScale), PixelFormat.Format32bppRgb);
				Graphics g = Graphics.FromImage(scaledBmp);
				g.InterpolationMode = InterpolationMode.High;
				g.DrawImage(bmp, 0, 0, scaledBmp.Width, scaledBmp.Height);
				g.Dispose();
				return scaledBmp;
			}
		}

		// 振幅→色
		private Color getPixelColor(double v) {
			if (v < 0) {
				return Color.Black;
			}
			if (v < 0.33) {
				return Color.FromArgb(0, 0, (int)(lerp(0, 0.33, 0, 1, v) * 255));
			}
			if (v < 0.66) {
				return Color.FromArgb(0, (int)(lerp(0.33, 0.66, 0, 1, v) * 128), 255);
			}
			if (v < 1) {
				return Color.FromArgb(
					(int)(lerp(0.66, 1, 0, 1, v) * 128),
					(int)(lerp(0.66, 1, 1, 0, v) * 128 + lerp(0.66, 1, 0, 1, v) * 255),
					255);
			}
			return Color.White;
		}

		/// <summary>
		/// Maps a 0..1 value through bands: below 0.33 it fades from black to the dark color, up to
		/// 0.66 from dark to light, up to 1 from light to white, and 1 or more is white. At 0.5 the
		/// middle band is about 52% along, so the color is roughly 48% dark and 52% light.
		/// </summary>
		private Color getPixelColor(double v, Color dark, Color light) {
			if (v < 0) {
				return Color.Black;
			}
			if (v < 0.33) {
				return Color.FromArgb((int)(lerp(0, 0.33, 0, 1, v) * dark.R), (int)(lerp(0, 0.33, 0, 1, v) * dark.G), (int)(lerp(0, 0.33, 0, 1, v) * dark.B));
			}
			if (v < 0.66) {
				return Color.FromArgb((int)(lerp(0.33, 0.66, 1, 0, v) * dark.R + lerp(0.33, 0.66, 0, 1, v) * light.R), (int)(lerp(0.33, 0.66, 1, 0, v) * dark.G + lerp(0.33, 0.66, 0, 1, v) * light.G), (int)(lerp(0.33, 0.66, 1, 0, v) * dark.B + lerp(0.33, 0.66, 0, 1, v) * light.B));
			}
			if (v < 1) {
				return Color.FromArgb((int)(lerp(0.66, 1, 1, 0, v) * light.R + lerp(0.66, 1, 0, 1, v) * 255), (int)(lerp(0.66, 1, 1, 0, v) * light.G + lerp(0.66, 1, 0, 1, v) * 255), (int)(lerp(0.66, 1, 1, 0, v) * light.B + lerp(0.66, 1, 0, 1, v) * 255));
			}
			return Color.White;
		}

		// 割る値が0の場合は始点をそのまま返す
		private double lerp(double x0, double x1, double y0, double y1, double x) {
			// Maps x linearly from x0..x1 onto y0..y1 without clamping; lerp(0, 0.33, 0, 1, 0.165)
			// gives 0.5.
			if (x0 != x1) {
				return (x - x0) * (y1 - y0) / (x1 - x0) + y0;
			}
			return y0;
		}

		// 再描画したくなるたびに使うことのある冗長かもしれない定型処理をメソッド化
		private void fftAndNormAndDraw() {
			// チャンネルの切り替え処理
			if (waveContainer != null) {
				// The channel is reselected on every call, so radio buttons and new waves share
				// this path.
				if (lChannelRadioButton.Checked) {
					waveData = waveContainer.LeftWaveData;
				}
				else if (rChannelRadioButton.Checked) {
					waveData = waveContainer.RightWaveData;
				}
			}

			// With no waveData, the previous powerList is normalized and drawn again.
			if (waveData != null) {
				double[] w = getWindowFunc(sample);

				// FFT
				powerList = fft(waveData, w, sample, overlap, out bmpWidth);
			}
			normAndDraw();
		}

		// 正規化と描画をまとめて行う
		private void normAndDraw() {
			// Nothing is drawn until an FFT has run.
			if (powerList == null) {
				return;
			}
			// 正規化
			normPowerList = normalizeLog(powerList, -brightness, dynamicRange, gamma);
			draw();
		}

		private void draw() {
			// Colors follow the checked channel; without a wave or normalized data nothing
			// changes.
			Color dark;
			Color light;
			if (waveContainer != null) {
				if (lChannelRadioButton.Checked) {
					dark = leftDarkColor;
					light = leftLightColor;
				}
				else {
					dark = rightDarkColor;
					light = rightLightColor;
				}
			}
			else {
				return;
			}

			if (normPowerList == null) {
				return;
			}

			// The bitmap shown so far, and an unscaled one that scaling replaced, are released.
			Bitmap previous = bitmap;
			Bitmap unscaled = drawSpectrogram(sample, bmpWidth, normPowerList, dark, light);
			bitmap = scalingSpectrogram(unscaled);
			// The unscaled bitmap is disposed only when scaling made a separate one, since at 100%
			// it is the bitmap now shown.
			if (bitmap != unscaled) unscaled.Dispose();
			drawXorLine.Bitmap = bitmap;
			drawXorLine.Reset();

			// 再書く前の見えてる部分が中心になるよう座標調整
			Point np = getNewAutoScrollPos();
			// Assigned only after getNewAutoScrollPos has read the old size, because the
			// auto-sizing picture box takes the new image's size here.
			pictureBox.Image = bitmap;
			if (previous != null) previous.Dispose();
			centeringPictureBox();
			if (enablePosInit) {
				// Bottom of the image, where the lowest frequencies are.
				panel.AutoScrollPosition = new Point(0, panel.VerticalScroll.Maximum);
				enablePosInit = false;
			}
			else {
				panel.AutoScrollPosition = np;
			}
			// The last drag line lived on the old bitmap, so its points are forgotten rather than
			// inverted again.
			prevPointList.Clear();
		}

		// switchでWindowFunc.Hannとかだった時に窓関数用配列を返すだけのメソッド
		private double[] getWindowFunc(int width) {
			// Unrecognized values get an all-ones window of the given length.
			switch (currentWindowFunc) {
				case WindowFunc.Hann:
					return Window.Hann(width);
				case WindowFunc.Hamming:
					return Window.Hamming(width);
				case WindowFunc.Blackman:
					return Window.Blackman(width);
				case WindowFunc.BlackmanHarris:
					return Window.BlackmanHarris(width);
				default:
					return Enumerable.Repeat<double>(1.0, width).ToArray();
			}
		}

		// ズームやレイアウト調整などで画像の表示サイズが変更された時に、
		// 直前の表示が大きく変わらないようにスクロールボックスの位置を調整するのに使うメソッド
		private Point getNewAutoScrollPos() {
			// Takes the view center in old picture coordinates, scales it by new bitmap size over
			// old picture size and subtracts half the view. With a 1000-wide old image, a
			// 2000-wide new one, a center at 300 and a 312-wide view, X becomes 600 - 156 = 444.
			// AutoScrollPosition reads back negated, hence the minus signs.
			if (pictureBox.Image != null) {
				Point p = panel.AutoScrollPosition;
				var p0 = new Point(-p.X + panel.ClientSize.Width / 2,
				                   -panel.AutoScrollPosition.Y + panel.ClientSize.Height / 2);
				var p1 = new Point(p0.X * bitmap.Width / pictureBox.Width,
				                   p0.Y * bitmap.Height / pictureBox.Height);
				return new Point(p1.X - (panel.ClientSize.Width / 2), p1.Y - (panel.ClientSize.Height / 2));
			}
			// Without an image, a large Y asks for the bottom of the range.
			return new Point(0, 32767); // 画面最下部を表示
		}

		// 数値が変更されたら再描画する処理
		private void brightnessNud_ValueChanged(object sender, EventArgs e) {
			// Only normalization and drawing rerun; the FFT result is reused.
			brightness = (double)brightnessNud.Value;
			normAndDraw();
		}

		private void dynamicRangeNud_ValueChanged(object sender, EventArgs e) {
			dynamicRange = (double)dynamicRangeNud.Value;
			normAndDraw();
		}

		private void gammaNud_ValueChanged(object sender, EventArgs e) {
			gamma = (double)gammaNud.Value;
			normAndDraw();
		}

		// FFT設定が変更されたら再描画する処理
		private void fftSettingButton_Click(object sender, EventArgs e) {
			// New FFT parameters need a new FFT; cancelling keeps everything.
			using (var f = new FftSettingForm(sample, overlap, currentWindowFunc)) {
				if (f.ShowDialog(this) == DialogResult.OK) {
					sample = f.Sample;
					overlap = f.Overlap;
					currentWindowFunc = f.WindowFunc;
					setFftParamsText(sample, overlap, currentWindowFunc);
					fftAndNormAndDraw();
				}
			}
		}

		private void verticalScaleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			// Index 0 to 4 gives 2^-2 to 2^2, matching 25% to 400%; only draw reruns.
			verticalScale = Math.Pow(2, verticalScaleComboBox.SelectedIndex - 2);
			draw();
		}

		private void horizontalScaleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			horizontalScale = Math.Pow(2, horizontalScaleComboBox.SelectedIndex - 2);
			draw();
		}

		private void timer1_Tick(object sender, EventArgs e) {
		}

		// スペクトログラムをドラッグしてスクロールする処理
		private void pictureBox_MouseDown(object sender, MouseEventArgs e) {
			// A drag start is recorded only while an image exists, so the drag code stays idle on
			// an empty display.
			if (pictureBox.Image != null) {
				mouseDownPoint = new Point(e.X, e.Y);
			}
			// マウス右クリックで水平ガイド線の設定解除
			if (e.Button == MouseButtons.Right) {
				// The right button also clears the horizontal guide line.
				drawXorLine.DeleteHorizontalLine();
			}
		}
		private void pictureBox_MouseMove(object sender, MouseEventArgs e) {
			switch (e.Button) {
				// マウス左クリックドラッグでスクロール
				case MouseButtons.Left:
					if (mouseDownPoint != null) {
						// Scrolls by the distance from the press point; since the picture box
						// moves with the scroll, the press point stays under the cursor in image
						// coordinates.
						panel.AutoScrollPosition = new Point(-panel.AutoScrollPosition.X + mouseDownPoint.Value.X - e.X,
						                                     -panel.AutoScrollPosition.Y + mouseDownPoint.Value.Y - e.Y);
					}
					break;
			}
			// ロード済みのwavがあれば、下側のステータスストリップにマウスカーソルの位置の時刻・周波数・音高を表示する処理
			// ステータスストリップ表示はここにまとめる
			if (waveContainer != null) {
				// 右クリック押しながらドラッグで接続線を描画
				if (e.Button == MouseButtons.Right) {
					if (mouseDownPoint.HasValue) {
						drawLine(mouseDownPoint.Value, e.Location);

						// Equal X would divide by zero below, so vertical drags draw the line but
						// compute nothing.
						if (mouseDownPoint.Value.X != e.X) {
							var p0 = (Point)mouseDownPoint;
							var p1 = e.Location;
							// Row y maps to (sampleRate / 2) * (H - 1 - y) / H: at 44100 Hz and H
							// 2048 the bottom row is 0 Hz and the top about 22039 Hz.
							var p0Freq = (waveContainer.Header.sampleRate / 2.0) * (pictureBox.Height - 1 - p0.Y) / pictureBox.Height;
							var p1Freq = (waveContainer.Header.sampleRate / 2.0) * (pictureBox.Height - 1 - p1.Y) / pictureBox.Height;
							// log2 of the frequency ratio, times picture width over horizontal
							// span, halved: points at (100, 200 Hz) and (300, 400 Hz) on a
							// 1000-wide image give 1 * 5 / 2 = 2.5.
							octaveDiff = Math.Log(p1Freq / p0Freq, 2) * ((double)pictureBox.Width / (p1.X - p0.X)) / 2;
							// A drag whose midpoint lies right of the image center flips the sign;
							// the example's midpoint 200 is left of 500 and stays positive.
							if (p0.X + p1.X > pictureBox.Width) {
								octaveDiff = -octaveDiff;
							}

							if (OnOctaveDiffComputed != null) {
								OnOctaveDiffComputed(this, EventArgs.Empty);
							}
						}
					}
				}
				else {
					// Without the right button, the guide line follows the cursor row.
					drawXorLine.DrawHorizontalLine(e.Y);
				}

				if (e.X >= 0 && e.X < pictureBox.Width && e.Y >= 0 && e.Y < pictureBox.Height) {
					// DateTime ticks are 100 ns, so 1e7 per second: 441000 samples at 44100 Hz
					// last 10 s, and the cursor at mid-width shows 00:05.000. Length is taken from
					// the left channel.
					var tsp = new DateTime((long)(1e7 * waveContainer.LeftWaveData.Count
					                              / waveContainer.Header.sampleRate
					                              * ((double)e.X / pictureBox.Width)));
					double freq = (waveContainer.Header.sampleRate / 2.0)
						* (pictureBox.Height - 1 - e.Y) / pictureBox.Height;
					timeToolStripStatusLabel.Text = "時間: " + tsp.ToString("mm:ss.fff");
					freqToolStripStatusLabel.Text = "周波数: " + freq.ToString("0") + "[Hz]";
					pitchToolStripStatusLabel.Text = "音高: " + getPitchString(freq);
				}
				else {
					timeToolStripStatusLabel.Text = "時間:";
					freqToolStripStatusLabel.Text = "周波数:";
					pitchToolStripStatusLabel.Text = "音高:";
				}
			}
		}

		private void pictureBox_MouseUp(object sender, MouseEventArgs e) {
			if (!rightMouseDownCancellation && e.Button == MouseButtons.Right) {
				rightMouseDownCancellation = false;
			}
			// どのマウスボタンも離れた
			if (MouseButtons == System.Windows.Forms.MouseButtons.None) {
				// Control.MouseButtons reads the live button state, so the drag ends only when
				// every button is up.
				mouseDownPoint = null;
			}
		}

		// 数値→音高
		private string getPitchString(double freq) {
			// Non-positive frequencies have no pitch and would never leave the doubling loop.
			if (freq <= 0) {
				return "-";
			}
			if (freq < 440) {
				// Octaves are folded into 440..880 Hz, so only the note class remains.
				while (freq < 440) {
					freq *= 2;
				}
			}
			else if (freq > 880) {
				while (freq > 880) {
					freq /= 2;
				}
			}

			String[] table = { "A / ラ", "A# / ラ♯", "B / シ", "C / ド", "C# / ド♯", "D / レ",
				"D# / レ♯", "E / ミ", "F / ファ", "F# / ファ♯", "G / ソ", "G# / ソ♯" };
			for (int i = 0; i < 12; i++) {
				// Band i spans half a semitone either side of 440 * 2^(i/12): 261.63 Hz folds to
				// 523.26, which lies between 508.4 and 538.6, band 3, C.
				double a1 = 440 * Math.Pow(2, (2 * i - 1) / 24.0);
				double a2 = 440 * Math.Pow(2, (2 * i + 1) / 24.0);
				if (freq > a1 && freq <= a2) {
					return table[i];
				}
			}
			// Values above the last band, from about 855 Hz to 880, lie within half a semitone of
			// 880 and are named A.
			return table[0];
		}

		private void pictureBox_MouseLeave(object sender, EventArgs e) {
			// Leaving clears the readout and the guide line.
			timeToolStripStatusLabel.Text = "時間:";
			freqToolStripStatusLabel.Text = "周波数:";
			pitchToolStripStatusLabel.Text = "音高:";
			drawXorLine.DeleteHorizontalLine();
		}

		private void pictureBox_Click(object sender, EventArgs e) {
			// Also wired to the panel's Click, so clicking either focuses the picture box.
			pictureBox.Focus();
		}

		// ピクチャーと表示パネルの大きさ調整
		private void SpectrogramForm_Resize(object sender, EventArgs e) {
			centeringPictureBox();
		}

		private void centeringPictureBox() {
			// A picture narrower than the view is centered, e.g. 200 wide in a 312 view sits at x
			// 56; a wider one keeps its negative scrolled offset or snaps to 0.
			int x, y;
			if (pictureBox.Width >= panel.ClientSize.Width) {
				x = pictureBox.Location.X < 0 ? pictureBox.Location.X : 0;
			}
			else {
				x = (panel.ClientSize.Width - pictureBox.Width) / 2;
			}
			if (pictureBox.Height >= panel.Height) {
				y = pictureBox.Location.Y < 0 ? pictureBox.Location.Y : 0;
			}
			else {
				y = (panel.Height - pictureBox.Height) / 2;
			}
			pictureBox.Location = new Point(x, y);
		}

		private void panel_Click(object sender, EventArgs e) {
			pictureBox.Focus();
		}

		// プログラムの表示を破棄せず隠すだけ
		private void SpectrogramForm_FormClosing(object sender, FormClosingEventArgs e) {
			// Settings are saved on every close attempt.
			SpectrogramSettings.Default.Width = Width;
			SpectrogramSettings.Default.Height = Height;
			SpectrogramSettings.Default.FftSample = sample;
			SpectrogramSettings.Default.FftOverlap = overlap;
			SpectrogramSettings.Default.FftWindow = (int)currentWindowFunc;
			SpectrogramSettings.Default.Brightness = brightnessNud.Value;
			SpectrogramSettings.Default.DynamicRange = dynamicRangeNud.Value;
			SpectrogramSettings.Default.Gamma = gammaNud.Value;
			SpectrogramSettings.Default.VerticalScale = verticalScaleComboBox.SelectedIndex;
			SpectrogramSettings.Default.HorizontalScale = horizontalScaleComboBox.SelectedIndex;
			SpectrogramSettings.Default.LeftDarkColor = leftDarkColor;
			SpectrogramSettings.Default.LeftLightColor = leftLightColor;
			SpectrogramSettings.Default.RightDarkColor = rightDarkColor;
			SpectrogramSettings.Default.RightLightColor = rightLightColor;
			SpectrogramSettings.Default.IsLeftChannelSelected = lChannelRadioButton.Checked;
			SpectrogramSettings.Default.Save();

			// The close is cancelled and the form hidden, so the same instance and its data stay
			// for Show.
			e.Cancel = true;
			Hide();
		}

		// 色の再設定
		private void colorSettingButton_Click(object sender, EventArgs e) {
			// The dialog starts with the current colors; only OK applies them, redrawing without a
			// new FFT.
			using (var f = new SpectrogramColorSettingForm()) {
				f.LeftDarkColor = leftDarkColor;
				f.LeftLightColor = leftLightColor;
				f.RightDarkColor = rightDarkColor;
				f.RightLightColor = rightLightColor;
				if (f.ShowDialog(this) == DialogResult.OK) {
					leftDarkColor = f.LeftDarkColor;
					leftLightColor = f.LeftLightColor;
					rightDarkColor = f.RightDarkColor;
					rightLightColor = f.RightLightColor;
					draw();
				}
			}
		}

		private void lChannelRadioButton_CheckedChanged(object sender, EventArgs e) {
			// Switching channel needs a new FFT of the other channel's samples.
			fftAndNormAndDraw();
		}

		private void rChannelRadioButton_CheckedChanged(object sender, EventArgs e) {
			fftAndNormAndDraw();
		}

		// "Initialize"ボタンの処理
		private void initButton_Click(object sender, EventArgs e) {
			// No is the default button.
			if (MessageBox.Show("全ての設定を初期状態に戻しますか？", "確認", MessageBoxButtons.YesNo, MessageBoxIcon.None,
				MessageBoxDefaultButton.Button2) == DialogResult.Yes) {
				// Defaults are restored; loadSettings copies them into the controls and
				// fftAndNormAndDraw recomputes with the restored FFT size.
				SpectrogramSettings.Default.Reset(); // 初期化
				loadSettings();
				fftAndNormAndDraw();
			}
		}

		// 開いた瞬間にファイル読み込みの情報を引き継いでいる時、縦軸が末端に表示されるようスクロールする
		private void SpectrogramForm_Shown(object sender, EventArgs e) {
			// Opens at the bottom and clears enablePosInit so later draws keep the view position.
			panel.AutoScrollPosition = new Point(0, panel.VerticalScroll.Maximum);
			enablePosInit = false;
		}

		// ドラッグ中の直線を反転色で描画する
		private void drawLine(Point p0, Point p1) {
			// Inverting a pixel twice restores it, so the previous line is removed by inverting
			// its points again before the new one is inverted. The auto-sized picture box matches
			// the bitmap, so its size bounds the valid pixels.
			int width = pictureBox.Width;
			int height = pictureBox.Height;

			List<Point> pointList = plotLine(p0.X, p0.Y, p1.X, p1.Y);

			// 前に打った直線の消去
			foreach (Point p in prevPointList) {
				if (p.X >= 0 && p.X < width && p.Y >= 0 && p.Y < height) {
					Color c0 = bitmap.GetPixel(p.X, p.Y);
					Color c1 = Color.FromArgb(255 - c0.R, 255 - c0.G, 255 - c0.B);
					bitmap.SetPixel(p.X, p.Y, c1);
				}
			}

			// 直線を描く
			foreach (Point p in pointList) {
				if (p.X >= 0 && p.X < width && p.Y >= 0 && p.Y < height) {
					Color c0 = bitmap.GetPixel(p.X, p.Y);
					Color c1 = Color.FromArgb(255 - c0.R, 255 - c0.G, 255 - c0.B);
					bitmap.SetPixel(p.X, p.Y, c1);
				}
			}

			// Kept so the next call can undo this line.
			prevPointList.Clear();
			foreach (Point p in pointList) {
				prevPointList.Add(p);
			}

			pictureBox.Invalidate();

		}

		// 直線の消去
		private void eraseLine() {
			int width = pictureBox.Width;
			int height = pictureBox.Height;
			foreach (Point p in prevPointList) {
				if (p.X >= 0 && p.X < width && p.Y >= 0 && p.Y < height) {
					Color c0 = bitmap.GetPixel(p.X, p.Y);
					Color c1 = Color.FromArgb(255 - c0.R, 255 - c0.G, 255 - c0.B);
					bitmap.SetPixel(p.X, p.Y, c1);
				}
			}
			prevPointList.Clear();
		}

		// 直線上の点を列挙する
		List<Point> plotLine(int x0, int y0, int x1, int y1) {
			// Integer Bresenham for every direction, endpoints included: (0,0) to (3,1) yields
			// (0,0), (1,0), (2,1), (3,1).
			var resultList = new List<Point>();

			// Bresenham's line algorithm
			int dx = Math.Abs(x1 - x0);
			int sx = x0 < x1 ? 1 : -1;
			int dy = -Math.Abs(y1 - y0);
			int sy = y0 < y1 ? 1 : -1;
			int err = dx + dy;

			while (true) {
				resultList.Add(new Point(x0, y0));

				int e2 = 2 * err;
				// Steps in x when the doubled error allows; reaching x1 here ends the walk.
				if (e2 >= dy) {
					if (x0 == x1) {
						break;
					}
					err += dy;
					x0 += sx;
				}
				if (e2 <= dx) {
					if (y0 == y1) {
						break;
					}
					err += dx;
					y0 += sy;
				}
			}

			return resultList;
		}

		// 何かドラッグしたときの処理（着地点が空白部分だとドラッグ禁止記号が出る）
		private void SpectrogramForm_DragEnter(object sender, DragEventArgs e) {
			// File drops get the copy cursor, anything else the no-drop cursor; the settings group
			// uses the same test.
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		private void settingGroupBox_Enter(object sender, EventArgs e) {
		}

		private void settingGroupBox_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
				return;
			}
			e.Effect = DragDropEffects.None;
		}

		// 再生ボタンの処理
		private void listenButton_Click(object sender, EventArgs e) {
			// A loop already playing is stopped before the new mix replaces it.
			if(isListening && combinedWav != null) {
				combinedWav.Stop();
			}
			var wavList = new List<WaveModifier>();
			foreach (Element element in elementList) {
				// Each element applies its pitch change before its result is collected for mixing.
				element.DoPitchModulation();
				wavList.Add(element.ModifiedWav);
			}
			combinedWav = WaveModifier.Combine(wavList.ToArray());

			// 無音ならスキップ
			if (combinedWav.LeftWaveData.Count != 0 && combinedWav.RightWaveData.Count != 0) {
				// Update draws the mix now if visible, otherwise stores it for the next Show.
				Update(combinedWav);
				combinedWav.PlayLooping();
			}

			isListening = true;
		}

		private void stopButton_Click(object sender, EventArgs e) {
			// Stopping before any mix exists only clears the flag.
			if (combinedWav != null) {
				combinedWav.Stop();
			}
			isListening = false;
		}
	}
}
