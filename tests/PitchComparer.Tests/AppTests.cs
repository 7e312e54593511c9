using System;
using System.Linq;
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
            TestHelpers.WhenShown(f => f == form, f => f.Close());
            form.ShowDialog();

            Assert.False(form.Visible);
            SpectrogramSettings.Default.Reload();
            Assert.Equal(3.5m, SpectrogramSettings.Default.Gamma);
            SpectrogramSettings.Default.Reset();
        }

        [Fact]
        public void SafeNumericUpDownClampsAValueSetFromCodeWithoutNotifying()
        {
            var nud = new SafeNumericUpDown { Minimum = 1, Maximum = 10 };
            int raised = 0;
            nud.ValueChanged += delegate { raised++; };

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
