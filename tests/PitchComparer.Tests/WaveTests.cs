/*
 * Tests the form's wave slots and the WaveModifier, WaveContainer and WavIO classes, using tone
 * files from TestHelpers.WriteWav and in-memory ramps from Ramp. Form tests drop files on a slot's
 * group box and press private buttons reached by reflection, then check titles, enabled states and
 * frame counts. The other tests compare Modify with FastModify, check looping, joining and pitch
 * modulation, and check Lanczos resampling on a small known array.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Media;
using System.Threading;
using System.Windows.Forms;
using MotornoisePitchFlattener;
using Xunit;

namespace PitchComparer.Tests
{
    public class WaveTests
    {
        /// <summary>
        /// Slots come back in the group box's Controls order, which is what the tests' slots[0] and
        /// slots[2] rely on.
        /// </summary>
        static Element[] Slots(SpectrogramForm form)
        {
            return TestHelpers.Field<GroupBox>(form, "wavFileGroupBox").Controls.OfType<Element>().ToArray();
        }

        static WaveModifier Ramp(int count)
        {
            // Left is 0, 10, 20 and so on, and right is its negation, so the channels can be told
            // apart and a step between frames can be read off as one tenth of the sample
            // difference.
            var l = Enumerable.Range(0, count).Select(i => (short)(10 * i)).ToList();
            var r = l.Select(v => (short)-v).ToList();
            return new WaveModifier(new WaveModifier().Header, l, r);
        }

        [Fact]
        public void DroppingAWaveLoadsTheSlotAndClearEmptiesIt()
        {
            var form = new SpectrogramForm();
            form.Show();
            Element slot = Slots(form)[0];
            var box = TestHelpers.Field<GroupBox>(slot, "groupBox");
            var pitch = TestHelpers.Field<NumericUpDown>(slot, "pitchNumericUpDown");
            var clear = TestHelpers.Field<Button>(slot, "clearButton");

            // A valid wave file is renamed to .txt, so that refusal can rest only on the
            // extension; the 8-bit file is refused though its name ends in .wav.
            string text = Path.ChangeExtension(TestHelpers.WriteWav(44100, 1000), ".txt");
            File.Move(Path.ChangeExtension(text, ".wav"), text);
            foreach (string refused in new[] { TestHelpers.WriteWav(44100, 1000, bits: 8), text })
            {
                TestHelpers.Drop(box, refused);
                Assert.Equal("Unused", box.Text);
                Assert.Null(slot.OriginalWav);
                Assert.False(clear.Enabled);
            }

            // A 16-bit file is accepted: the title becomes its file name and both controls are
            // enabled.
            string good = TestHelpers.WriteWav(44100, 1000);
            TestHelpers.Drop(box, good);
            Assert.Equal(Path.GetFileName(good), box.Text);
            Assert.True(pitch.Enabled);
            Assert.True(clear.Enabled);
            Assert.Equal(1000, slot.OriginalWav.LeftWaveData.Count);

            clear.PerformClick();
            Assert.Equal("Unused", box.Text);
            Assert.Null(slot.OriginalWav);
            Assert.False(pitch.Enabled);
            form.Dispose();
        }

        [Fact]
        public void ListenJoinsTheResampledSlotsAt44100HzDrawsAndPlays()
        {
            var form = new SpectrogramForm();
            form.Show();
            var listen = TestHelpers.Field<Button>(form, "listenButton");
            var picture = TestHelpers.Field<PictureBox>(form, "pictureBox");

            listen.PerformClick();
            Assert.Null(picture.Image);

            Element[] slots = Slots(form);
            TestHelpers.Drop(TestHelpers.Field<GroupBox>(slots[0], "groupBox"), TestHelpers.WriteWav(44100, 20000));
            TestHelpers.Drop(TestHelpers.Field<GroupBox>(slots[2], "groupBox"), TestHelpers.WriteWav(48000, 20000));
            // Dropped at pitch 1.000, the 48000 Hz file is already stepped by 48000 / 44100.
            Assert.Equal(18375, slots[2].ModifiedWav.LeftWaveData.Count);
            // On the next Listen this becomes 20000 / (2 × 48000 / 44100) = 9187.5, which is
            // checked as 9188 frames.
            slots[2].PitchValue = 2;
            listen.PerformClick();

            var combined = TestHelpers.Field<WaveModifier>(form, "combinedWav");
            Assert.Equal(44100u, combined.Header.sampleRate);
            Assert.Equal(20000, slots[0].ModifiedWav.LeftWaveData.Count);
            // 20000 frames stepped by 2 × 48000 / 44100.
            Assert.Equal(9188, slots[2].ModifiedWav.LeftWaveData.Count);
            // The joined length is the sum of the filled slots, 20000 + 9188, and the empty slot
            // adds nothing.
            Assert.Equal(29188, combined.LeftWaveData.Count);
            // Each stereo 16-bit frame takes 4 bytes.
            Assert.Equal(29188u * 4, combined.Header.dataSize);
            Assert.NotNull(picture.Image);

            // Stop follows the second Listen so no looping player is left running, as in
            // Listening.
            listen.PerformClick();
            TestHelpers.Field<Button>(form, "stopButton").PerformClick();
            form.Dispose();
        }

        [Fact]
        public void WavIOLoadsModifiesAndSavesLoopedOrNot()
        {
            string source = TestHelpers.WriteWav(44100, 1000);
            var original = new WaveContainer(source);
            var io = new WavIO();
            io.Load(source);
            // The first check with new values returns true and a repeat of the same values returns
            // false.
            Assert.True(io.CheckModifyParams(100, 100, 0));
            Assert.False(io.CheckModifyParams(100, 100, 0));
            io.Modify();

            string once = Path.GetTempFileName(), looped = Path.GetTempFileName();
            io.Save(once, false);
            io.Save(looped, true);
            var saved = new WaveContainer(once);
            var loop = new WaveContainer(looped);
            // With equal start and end frequencies, the saved file holds the first 999 of the 1000
            // source frames unchanged.
            Assert.Equal(original.LeftWaveData.Take(999), saved.LeftWaveData);
            Assert.Equal(original.RightWaveData.Take(999), saved.RightWaveData);
            // The looped save is the plain data followed by its reverse, 999 + 999 frames.
            Assert.Equal(1998, loop.LeftWaveData.Count);
            Assert.Equal(saved.LeftWaveData.AsEnumerable().Reverse(), loop.LeftWaveData.Skip(999));
            // The file is a 44-byte header plus 4 bytes for each of the 999 frames.
            Assert.Equal(44 + 999 * 4, new FileInfo(once).Length);

            io.SoundPlayLooping();
            // Mono's player, started on another thread, loses a Stop that comes before it plays.
            var player = TestHelpers.Field<SoundPlayer>(io, "player");
            while (!player.IsLoadCompleted) Thread.Sleep(10);
            // The extra 200 ms gives playback time to start after loading before Stop is sent.
            Thread.Sleep(200);
            io.SoundStop();
        }

        [Fact]
        public void ModifyAndFastModifyStepByMidOverCurrentFrequency()
        {
            var bw = new BackgroundWorker { WorkerReportsProgress = true };
            WaveModifier ramp = Ramp(1001);
            // The frequency runs from 100 to 200 over the ramp, and the step is the middle value,
            // 150, over the current frequency.
            var param = new ModifyParams { StartFreq = 100, EndFreq = 200 };

            WaveModifier slow = ramp.Modify(param, bw);
            WaveModifier fast = ramp.FastModify(param, bw);
            // mid 150: the step is 1.5 at the start (1.4978 at t = 1.5) and 0.75 near the end.
            Assert.Equal(new short[] { 0, 15, 29 }, slow.LeftWaveData.Take(3));
            List<short> l = slow.LeftWaveData;
            // Near the end the step is about 0.75, and the ramp rises by 10 per frame, giving 7.5,
            // so the difference is 7 or 8.
            Assert.InRange(l[l.Count - 1] - l[l.Count - 2], 7, 8);
            // FastModify must match Modify sample for sample on both channels.
            Assert.Equal(slow.LeftWaveData, fast.LeftWaveData);
            Assert.Equal(slow.RightWaveData, fast.RightWaveData);

            param.LanczosParam = 2;
            Assert.Equal(ramp.Modify(param, bw).LeftWaveData, ramp.FastModify(param, bw).LeftWaveData);

            // With equal frequencies FastModify gives the same samples in a new list, not the
            // input list.
            param.EndFreq = 100;
            WaveModifier same = ramp.FastModify(param, bw);
            Assert.Equal(ramp.LeftWaveData, same.LeftWaveData);
            Assert.NotSame(ramp.LeftWaveData, same.LeftWaveData);
        }

        [Fact]
        public void MakeLoopCombineAndPitchModulation()
        {
            WaveModifier abc = Ramp(3);
            // MakeLoop appends the reversed frames and leaves the source's 3 frames as they were.
            Assert.Equal(new short[] { 0, 10, 20, 20, 10, 0 }, abc.MakeLoop().LeftWaveData);
            Assert.Equal(3, abc.LeftWaveData.Count);

            // The right channel has one frame fewer, and Combine cuts each part to the shorter
            // channel, here 2 frames.
            var uneven = new WaveModifier(abc.Header, new List<short> { 1, 2, 3 }, new List<short> { 4, 5 });
            // The null part is skipped, so 2 + 3 = 5 frames are joined.
            WaveModifier joined = WaveModifier.Combine(new[] { uneven, null, abc });
            Assert.Equal(new short[] { 1, 2, 0, 10, 20 }, joined.LeftWaveData);
            Assert.Equal(new short[] { 4, 5, 0, -10, -20 }, joined.RightWaveData);
            Assert.Equal(5u * 4, joined.Header.dataSize);
            Assert.Empty(WaveModifier.Combine(new WaveModifier[0]).LeftWaveData);

            WaveModifier ramp = Ramp(1001);
            // A factor of 2.0 keeps every second frame, 0 to 998, so 500 samples.
            Assert.Equal(Enumerable.Range(0, 500).Select(i => (short)(20 * i)), ramp.PitchModulation(2.0).LeftWaveData);
            Assert.Equal(2000, ramp.PitchModulation(0.5).LeftWaveData.Count);
        }

        [Fact]
        public void LanczosResamplingKeepsSamplesAndSkipsTapsOutsideTheData()
        {
            short[] s = { 100, 200, 300, 400, 500, 600 };
            // At a whole position the result is that sample itself, here s[2] = 300.
            Assert.Equal(300, WaveModifier.LanczosResample(2.0, s, 2), 6);
            // At position 0 with a = 3, the taps at -2 and -1 fall outside the data and are
            // skipped, so the result is still s[0].
            Assert.Equal(100, WaveModifier.LanczosResample(0.0, s, 3), 6);
            // The array and List overloads, and WavIO's own version, must give equal results at a
            // position between samples.
            Assert.Equal(WaveModifier.LanczosResample(2.5, s, 2), WaveModifier.LanczosResample(2.5, s.ToList(), 2), 6);
            Assert.Equal(WaveModifier.LanczosResample(2.5, s, 2), WavIO.LanczosResample(2.5, s, 2), 6);
        }
    }
}
