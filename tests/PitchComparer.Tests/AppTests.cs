/*
 * Tests the spectrogram form as a whole and one of its controls. The form starts with three unused
 * slots, and closing it ends the modal dialog and saves the settings. A missing user settings file
 * is written again with the default colours. SafeNumericUpDown clamps values set from code without
 * raising ValueChanged.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ExtendedControls;
using PitchComparer.Properties;
using Xunit;

namespace PitchComparer.Tests
{
    public class AppTests
    {
        [Fact]
        public void StartsWithThreeUnusedSlotsAndClosingEndsTheDialogAndSavesTheSettings()
        {
            var form = new SpectrogramForm();
            var wavFiles = TestHelpers.Field<GroupBox>(form, "wavFileGroupBox");
            Assert.Equal("Wave Files", wavFiles.Text);
            Assert.Equal(new[] { "Unused", "Unused", "Unused" },
                wavFiles.Controls.OfType<Element>().Select(e => e.Controls[0].Text).ToArray());

            TestHelpers.Field<NumericUpDown>(form, "gammaNud").Value = 3.5m;
            // The close is registered before ShowDialog, because ShowDialog does not return until
            // the form is closed.
            TestHelpers.WhenShown(f => f == form, f => f.Close());
            form.ShowDialog();

            Assert.False(form.Visible);
            // Reload rereads the saved file, so 3.5 comes back only if closing wrote it; Reset
            // puts the defaults back for later tests.
            SpectrogramSettings.Default.Reload();
            Assert.Equal(3.5m, SpectrogramSettings.Default.Gamma);
            SpectrogramSettings.Default.Reset();
        }

        [Fact]
        public void FirstStartWithNoSettingsFileTakesAndSavesTheDefaultColours()
        {
            // Mono's settings provider keeps user.config elsewhere than ConfigurationManager says,
            // and knows where only once a setting has been read.
            _ = SpectrogramSettings.Default.IsUpgrade;
            string path = (string)typeof(LocalFileSettingsProvider).Assembly.GetType("System.Configuration.CustomizableFileSettingsProvider")
                .GetProperty("UserLocalFullPath", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            File.Delete(path);
            // With the file gone, Reload leaves the settings at their defaults, so the file read
            // below can only come from constructing the form.
            SpectrogramSettings.Default.Reload();

            var form = new SpectrogramForm();
            Assert.Equal(Color.FromArgb(0, 0, 192), TestHelpers.Field<Color>(form, "leftDarkColor"));
            Assert.Matches(new Regex(@"name=""LeftDarkColor""[^>]*>\s*<value>0, 0, 192</value>"), File.ReadAllText(path));
            form.Dispose();
        }

        [Fact]
        public void SafeNumericUpDownClampsAValueSetFromCodeWithoutNotifying()
        {
            var nud = new SafeNumericUpDown { Minimum = 1, Maximum = 10 };
            int raised = 0;
            nud.ValueChanged += delegate { raised++; };

            // Out-of-range values land on the nearest bound: 50 becomes 10 and -5 becomes 1. None
            // of the three assignments raises the event, but a user step with UpButton raises it
            // once.
            nud.Value = 50;
            Assert.Equal(10, nud.Value);
            nud.Value = -5;
            Assert.Equal(1, nud.Value);
            nud.Value = 4;
            Assert.Equal(4, nud.Value);
            Assert.Equal(0, raised);

            nud.UpButton();
            Assert.Equal(1, raised);
        }
    }
}
