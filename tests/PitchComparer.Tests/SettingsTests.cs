/*
 * Tests the FFT and colour dialogs that the spectrogram form opens, its Initialize button, and
 * whether chosen settings come back in a new form. ChooseFft and ChooseLeftDark register a handler
 * before clicking the form's button. The handler records what the dialog showed, sets new values
 * and presses a button. Each helper returns the recorded values, so a test can check what the form
 * handed to the dialog.
 */
using System.Drawing;
using System.Windows.Forms;
using MotornoisePitchFlattener;
using PitchComparer.Properties;
using Xunit;

namespace PitchComparer.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Returns the dialog's starting selection as sample, overlap and window, for example 4096,
        /// 4, Rectangular with the defaults, in the same form the status label shows after its
        /// prefix.
        /// </summary>
        static string ChooseFft(SpectrogramForm form, string sample, string overlap, WindowFunc window, string button)
        {
            string shown = null;
            TestHelpers.WhenShown(f => f is FftSettingForm, f =>
            {
                var s = TestHelpers.Field<ComboBox>(f, "sampleComboBox");
                var o = TestHelpers.Field<ComboBox>(f, "overlapComboBox");
                var w = TestHelpers.Field<ComboBox>(f, "windowFuncComboBox");
                shown = s.SelectedItem + ", " + o.SelectedItem + ", " + w.SelectedItem;
                s.SelectedItem = sample;
                o.SelectedItem = overlap;
                w.SelectedItem = window;
                TestHelpers.Field<Button>(f, button).PerformClick();
            });
            TestHelpers.Field<Button>(form, "fftSettingButton").PerformClick();
            return shown;
        }

        /// <summary>
        /// Returns the left dark colour the dialog opened with, then sets the given colour and
        /// presses OK.
        /// </summary>
        static Color ChooseLeftDark(SpectrogramForm form, Color color)
        {
            Color shown = Color.Empty;
            TestHelpers.WhenShown(f => f is SpectrogramColorSettingForm, f =>
            {
                var dialog = (SpectrogramColorSettingForm)f;
                shown = dialog.LeftDarkColor;
                dialog.LeftDarkColor = color;
                TestHelpers.Field<Button>(f, "okButton").PerformClick();
            });
            TestHelpers.Field<Button>(form, "colorSettingButton").PerformClick();
            return shown;
        }

        [Fact]
        public void FftDialogOkRedrawsAndUpdatesTheStatusAndCancelChangesNothing()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var status = TestHelpers.Field<ToolStripStatusLabel>(form, "fftToolStripStatusLabel");
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");
            int width = picture.Image.Width;

            // OK with 2048 and 8 halves the height to 1024 rows, and frames now step every 2048 /
            // 8 = 256 samples instead of 4096 / 4 = 1024, so the image gets wider.
            Assert.Equal("4096, 4, Rectangular", ChooseFft(form, "2048", "8", WindowFunc.Hann, "okButton"));
            Assert.Equal("FFT設定: 2048, 8, Hann", status.Text);
            Assert.Equal(1024, picture.Image.Height);
            Assert.True(picture.Image.Width > width);

            Image drawn = picture.Image;
            // Cancel leaves the status text and even the same Image object, so nothing was
            // redrawn; the dialog still opens with the last accepted values.
            Assert.Equal("2048, 8, Hann", ChooseFft(form, "256", "1", WindowFunc.Blackman, "cancelButton"));
            Assert.Equal("FFT設定: 2048, 8, Hann", status.Text);
            Assert.Same(drawn, picture.Image);
            form.Dispose();
        }

        [Fact]
        public void ColourDialogOkRedrawsInTheChosenColour()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");
            // The dialog opens with the saved LeftDarkColor setting, and choosing green must
            // change the pixel at the corner.
            Color before = ((Bitmap)picture.Image).GetPixel(0, 0);

            Assert.Equal(SpectrogramSettings.Default.LeftDarkColor, ChooseLeftDark(form, Color.FromArgb(0, 255, 0)));
            Assert.NotEqual(before, ((Bitmap)picture.Image).GetPixel(0, 0));
            form.Dispose();
        }

        [Fact]
        public void InitializeAfterYesRestoresEveryDefaultAndNoChangesNothing()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var brightness = TestHelpers.Field<NumericUpDown>(form, "brightnessNud");
            var zoom = TestHelpers.Field<ComboBox>(form, "verticalScaleComboBox");
            var status = TestHelpers.Field<ToolStripStatusLabel>(form, "fftToolStripStatusLabel");
            var init = TestHelpers.Field<Button>(form, "initButton");
            ChooseFft(form, "1024", "2", WindowFunc.Hamming, "okButton");
            brightness.Value = 1;
            zoom.SelectedIndex = 4;

            // The reply to the confirmation that Initialize asks for is set before the click; No
            // leaves the brightness and FFT settings as they were.
            TestHelpers.Answer(DialogResult.No);
            init.PerformClick();
            Assert.Equal(1, brightness.Value);
            Assert.Equal("FFT設定: 1024, 2, Hamming", status.Text);

            // Yes brings back brightness -0.5, vertical scale index 2 and FFT 4096, 4,
            // Rectangular, and the redrawn image is again 2048 rows, half of 4096.
            TestHelpers.Answer(DialogResult.Yes);
            init.PerformClick();
            Assert.Equal(-0.5m, brightness.Value);
            Assert.Equal(2, zoom.SelectedIndex);
            Assert.Equal("FFT設定: 4096, 4, Rectangular", status.Text);
            Assert.Equal(2048, TestHelpers.Field<PictureBox>(form, "pictureBox").Image.Height);
            form.Dispose();
        }

        [Fact]
        public void ChosenSettingsAreBackInANewForm()
        {
            var form = new SpectrogramForm();
            form.Show();
            ChooseFft(form, "8192", "2", WindowFunc.BlackmanHarris, "okButton");
            ChooseLeftDark(form, Color.FromArgb(1, 2, 3));
            TestHelpers.Field<NumericUpDown>(form, "brightnessNud").Value = 1.5m;
            TestHelpers.Field<ComboBox>(form, "horizontalScaleComboBox").SelectedIndex = 0;
            TestHelpers.Field<RadioButton>(form, "rChannelRadioButton").Checked = true;
            // Closing saves the settings, and Reload reads them back from the file, so the new
            // form gets saved values and not ones held in memory.
            form.Close();

            SpectrogramSettings.Default.Reload();
            var again = new SpectrogramForm();
            Assert.Equal("FFT設定: 8192, 2, BlackmanHarris", TestHelpers.Field<ToolStripStatusLabel>(again, "fftToolStripStatusLabel").Text);
            Assert.Equal(Color.FromArgb(1, 2, 3), TestHelpers.Field<Color>(again, "leftDarkColor"));
            Assert.Equal(1.5m, TestHelpers.Field<NumericUpDown>(again, "brightnessNud").Value);
            Assert.Equal(0, TestHelpers.Field<ComboBox>(again, "horizontalScaleComboBox").SelectedIndex);
            Assert.True(TestHelpers.Field<RadioButton>(again, "rChannelRadioButton").Checked);
            // Reset restores the defaults so that later tests do not start with these values.
            SpectrogramSettings.Default.Reset();
        }
    }
}
