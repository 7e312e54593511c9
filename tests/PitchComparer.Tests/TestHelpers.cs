using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PitchComparer.Tests
{
    static class TestHelpers
    {
        /// <summary>
        /// Writes a PCM wave of a sine tone in every channel and returns its path.
        /// </summary>
        public static string WriteWav(int rate, int frames, short bits = 16, short channels = 2, double freq = 1000)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".wav");
            int block = channels * bits / 8;
            using (var bw = new BinaryWriter(File.Create(path)))
            {
                bw.Write("RIFF".ToCharArray());
                bw.Write(36 + frames * block);
                bw.Write("WAVEfmt ".ToCharArray());
                bw.Write(16);
                bw.Write((short)1);
                bw.Write(channels);
                bw.Write(rate);
                bw.Write(rate * block);
                bw.Write((short)block);
                bw.Write(bits);
                bw.Write("data".ToCharArray());
                bw.Write(frames * block);
                for (int i = 0; i < frames; i++)
                {
                    double v = Math.Sin(2 * Math.PI * freq * i / rate);
                    for (int c = 0; c < channels; c++)
                    {
                        if (bits == 16) bw.Write((short)(v * 10000));
                        else bw.Write((byte)(128 + v * 100));
                    }
                }
            }
            return path;
        }

        /// <summary>
        /// A shown form with a 1000 Hz tone in its first slot, after Listen and Stop.
        /// </summary>
        public static SpectrogramForm Listening()
        {
            var form = new SpectrogramForm();
            form.Show();
            var slot = Field<GroupBox>(form, "wavFileGroupBox").Controls.OfType<Element>().First();
            Drop(Field<GroupBox>(slot, "groupBox"), WriteWav(44100, 20000));
            Field<Button>(form, "listenButton").PerformClick();
            // With no sound card, Mono's looping player keeps a core busy until Stop.
            Field<Button>(form, "stopButton").PerformClick();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Raises a control's event through its protected On method, as a user's action would.
        /// </summary>
        public static void Raise(Control control, string onMethod, EventArgs args)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        public static void Drop(Control target, params string[] paths)
        {
            var data = new DataObject(DataFormats.FileDrop, paths);
            Raise(target, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
        }

        /// <summary>
        /// Acts on the first visible form that matches, once it is open; for modal dialogs that the
        /// code under test shows.
        /// </summary>
        public static void WhenShown(Func<Form, bool> match, Action<Form> act)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null) return;
                timer.Stop();
                act(form);
            };
            timer.Start();
        }

        public static void Answer(DialogResult result)
        {
            WhenShown(f => f.GetType().Name == "MessageBoxForm", f => f.DialogResult = result);
        }
    }
}
