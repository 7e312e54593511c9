/*
 * Tests the Load button, SoundEntry and the sound list. The Load button draws the chosen wave
 * through the open-file dialog, and Cancel draws nothing. SoundEntry keeps a path only after a
 * load succeeds and bounds the pitch. The sound list adds rows on drop, moves and deletes them
 * with their buttons, and reports these edits through its two events. Dialog answers are
 * registered before the click that opens the dialog, since that click returns only when the dialog
 * closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MotornoisePitchFlattener;
using Xunit;

namespace PitchComparer.Tests
{
    public class JointsTests
    {
        /// <summary>
        /// Answers the open-file dialog that the Load button shows: types the path and presses
        /// Open, or presses Cancel when the path is null.
        /// </summary>
        static void Load(SpectrogramForm form, string path)
        {
            TestHelpers.WhenShown(f => f.Text == "Open", f =>
            {
                if (path != null)
                    f.Controls.OfType<ComboBox>().First(c => c.Text == "openFileDialog1").Text = path;
                f.Controls.OfType<Button>().First(b => b.Text == (path == null ? "Cancel" : "Open")).PerformClick();
            });
            TestHelpers.Field<Button>(form, "loadButton").PerformClick();
        }

        [Fact]
        public void TheLoadButtonDrawsTheChosenWaveAndCancelChangesNothing()
        {
            var form = new SpectrogramForm();
            form.Show();
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");

            Load(form, null);
            Assert.Null(picture.Image);

            Load(form, TestHelpers.WriteWav(44100, 20000));
            Assert.NotNull(picture.Image);
            // The image height is half the FFT sample count: the default 4096 gives 2048 rows, as
            // 2048 gives 1024 in the settings tests.
            Assert.Equal(2048, picture.Image.Height);
            form.Dispose();

            // A form that never loaded a container draws the one it is shown with.
            var shown = new SpectrogramForm();
            shown.Show(new WaveContainer(TestHelpers.WriteWav(44100, 20000)));
            Assert.NotNull(TestHelpers.Field<PictureBox>(shown, "pictureBox").Image);
            shown.Dispose();
        }

        [Fact]
        public void SoundEntryKeepsThePathOnlyOfAFileThatLoads()
        {
            var entry = new SoundEntry();
            string wav = TestHelpers.WriteWav(44100, 100);
            Assert.True(entry.TryLoadSound(wav));
            Assert.Equal(wav, entry.Path);

            // A failed load clears the path instead of keeping the last good one; a one-channel
            // file is refused as well.
            Assert.False(entry.TryLoadSound(wav + ".missing"));
            Assert.Null(entry.Path);
            Assert.False(entry.TryLoadSound(TestHelpers.WriteWav(44100, 100, channels: 1)));

            // Pitch has a lower bound, so -1 reads back as 0.1.
            entry.Pitch = -1;
            Assert.Equal(0.1, entry.Pitch);
        }

        [Fact]
        public void TheSoundListAddsMovesAndDeletesRowsAndReportsPitchEdits()
        {
            var form = new Form();
            var list = new FlowLayoutPanelSoundList();
            form.Controls.Add(list);
            form.Show();
            int changed = 0;
            ElementNew edited = null;
            list.CollectionChanged += delegate { changed++; };
            list.CollectionItemChanged += (s, e) => edited = e.Value;
            Func<string[]> order = () => list.Controls.Cast<ElementNew>().Select(e => e.WaveFilePath).ToArray();
            Action<int, string> press = (row, button) =>
                TestHelpers.Field<Button>(list.Controls[row], button).PerformClick();

            // Dropping two paths adds one row for each, in drop order.
            TestHelpers.Drop(list, "a.wav", "b.wav");
            Assert.Equal(new[] { "a.wav", "b.wav" }, order());

            // Up on the first row changes nothing and raises no event; each real move or delete
            // raises CollectionChanged once, so the count goes 0, 1, 2.
            press(0, "buttonUp");
            Assert.Equal(new[] { "a.wav", "b.wav" }, order());
            Assert.Equal(0, changed);

            press(0, "buttonDown");
            Assert.Equal(new[] { "b.wav", "a.wav" }, order());
            Assert.Equal(1, changed);

            press(1, "buttonDelete");
            Assert.Equal(new[] { "b.wav" }, order());
            Assert.Equal(2, changed);

            // Stepping a row's pitch box reports that same row object through
            // CollectionItemChanged.
            TestHelpers.Field<NumericUpDown>(list.Controls[0], "nudPitch").UpButton();
            Assert.Same(list.Controls[0], edited);
            form.Dispose();
        }
    }
}
