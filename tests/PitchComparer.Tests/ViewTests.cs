/*
 * Checks the spectrogram view of a form that TestHelpers.Listening has already loaded with a 44100
 * Hz, 1000 Hz tone and run through Listen and Stop. Each test reaches private controls by
 * reflection and raises the picture box's protected mouse handlers as a user's input would. The
 * cursor and drag tests hold on to one Bitmap and read it after each action, so they pass only if
 * the form draws into that same image object. Each test disposes its form at the end.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MotornoisePitchFlattener;
using Xunit;

namespace PitchComparer.Tests
{
    public class ViewTests
    {
        [Fact]
        public void ZoomBrightnessChannelResizeAndLeftDragChangeTheView()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");
            var panel = TestHelpers.Field<Panel>(form, "panel");
            Size first = picture.Image.Size;

            // Index 3 is expected to double only the bitmap's width, so a 1000-pixel-wide image
            // would become 2000 pixels wide at the same height.
            TestHelpers.Field<ComboBox>(form, "horizontalScaleComboBox").SelectedIndex = 3;
            Assert.Equal(first.Width * 2, picture.Image.Width);
            Assert.Equal(first.Height, picture.Image.Height);

            // The test needs only some change at pixel (10, 2040), so row 2040 has to lie inside
            // the zoomed image.
            Color before = ((Bitmap)picture.Image).GetPixel(10, 2040);
            TestHelpers.Field<NumericUpDown>(form, "brightnessNud").Value = 2;
            Assert.NotEqual(before, ((Bitmap)picture.Image).GetPixel(10, 2040));

            TestHelpers.Field<RadioButton>(form, "rChannelRadioButton").Checked = true;
            // Choosing the right channel must make waveData the very list held in RightWaveData,
            // not an equal copy.
            Assert.Same(TestHelpers.Field<WaveContainer>(form, "waveContainer").RightWaveData,
                TestHelpers.Field<object>(form, "waveData"));

            // After widening, the picture stays centred: its left edge is half the panel's spare
            // client width.
            form.Width += 300;
            Assert.Equal((panel.ClientSize.Width - picture.Width) / 2, picture.Left);

            int top = panel.AutoScrollPosition.Y;
            // A left drag from y 1400 down to y 1500 is expected to move the scroll position's Y
            // by exactly that 100-pixel travel.
            TestHelpers.Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 1400, 0));
            TestHelpers.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, 1500, 0));
            Assert.Equal(top + 100, panel.AutoScrollPosition.Y);
            form.Dispose();
        }

        [Fact]
        public void TheCursorShowsTimeFrequencyNoteAndAnInvertedRowThatLeavingRemoves()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");
            var bmp = (Bitmap)picture.Image;
            // Rows count up from the bitmap's bottom edge; 1001 Hz lies between B (about 988 Hz)
            // and C (about 1047 Hz) and nearer B, which the pitch label checks.
            int y = bmp.Height - 1 - 93; // 93 rows of 22050 / 2048 Hz: about 1001 Hz
            Color before = bmp.GetPixel(3, y);

            // A move with no button held is a hover: each RGB value on the cursor row becomes 255
            // minus its old value, and alpha is 255.
            TestHelpers.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 3, y, 0));
            Color line = bmp.GetPixel(3, y);
            Assert.Equal(Color.FromArgb(255 - before.R, 255 - before.G, 255 - before.B).ToArgb(), line.ToArgb());
            Assert.Equal("周波数: 1001[Hz]", TestHelpers.Field<ToolStripStatusLabel>(form, "freqToolStripStatusLabel").Text);
            Assert.Equal("音高: B / シ", TestHelpers.Field<ToolStripStatusLabel>(form, "pitchToolStripStatusLabel").Text);
            Assert.StartsWith("時間: 00:00.", TestHelpers.Field<ToolStripStatusLabel>(form, "timeToolStripStatusLabel").Text);

            // Leaving must put back the saved pixels and cut the frequency label back to its bare
            // caption.
            TestHelpers.Raise(picture, "OnMouseLeave", EventArgs.Empty);
            Assert.Equal(before.ToArgb(), bmp.GetPixel(3, y).ToArgb());
            Assert.Equal("周波数:", TestHelpers.Field<ToolStripStatusLabel>(form, "freqToolStripStatusLabel").Text);
            form.Dispose();
        }

        [Fact]
        public void RightDragDrawsAnInvertedLineAndComputesTheOctaveDifference()
        {
            SpectrogramForm form = TestHelpers.Listening();
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");
            var bmp = (Bitmap)picture.Image;
            Color start = bmp.GetPixel(2, 1000);

            // A right drag from (2, 1000) to (12, 500) spans 10 pixels across; heights are
            // measured from the bottom row.
            TestHelpers.Raise(picture, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 2, 1000, 0));
            TestHelpers.Raise(picture, "OnMouseMove", new MouseEventArgs(MouseButtons.Right, 0, 12, 500, 0));

            Assert.Equal(255 - start.R, bmp.GetPixel(2, 1000).R);
            int h = picture.Height, w = picture.Width;
            // For a height of 2001 the ratio is 1500 / 1000 = 1.5, so log2 gives about 0.585, then
            // times w / 10 and halved.
            double expected = Math.Log((double)(h - 1 - 500) / (h - 1 - 1000), 2) * (w / 10.0) / 2;
            Assert.Equal(expected, form.OctaveDiff, 9);
            form.Dispose();
        }
    }
}
