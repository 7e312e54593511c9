/*
 * Holds one wave slot. Dropping a .wav file on the group box loads it into a WaveModifier, builds
 * a pitch-shifted copy at once, and puts the file name in the title. Clearing drops both waves and
 * shows the unused text again. A private enabled flag hides Control.Enabled: it sets which
 * clear-button text shows and whether the pitch box takes input.
 */
using System;
using System.IO;
using System.Windows.Forms;
using ExtendedControls;
using MotornoisePitchFlattener;

namespace PitchComparer
{
    public partial class Element : UserControl
    {
        private bool enabled;
        private string unusedText;
        private string clearButtonTextEnabled;
        private string clearButtonTextDisabled;
        /// <summary>
        /// The loaded wave and its pitch-shifted copy. Both are null while the slot is unused, and
        /// clearing resets both together.
        /// </summary>
        private WaveModifier originalWav = null;
        private WaveModifier modifiedWav = null;

        public string ClearButtonTextEnabled
        {
            get { return this.clearButtonTextEnabled; }
            set
            {
                this.clearButtonTextEnabled = value;
                this.toggleClearButtonText();
            }
        }

        public string ClearButtonTextDisabled
        {
            get { return this.clearButtonTextDisabled; }
            set
            {
                this.clearButtonTextDisabled = value;
                this.toggleClearButtonText();
            }
        }

        private void toggleClearButtonText()
        {
            if (this.enabled)
            {
                this.clearButton.Text = this.clearButtonTextEnabled;
                return;
            }

            this.clearButton.Text = this.clearButtonTextDisabled;
        }

        internal WaveModifier OriginalWav { get { return this.originalWav; } }
        internal WaveModifier ModifiedWav { get { return this.modifiedWav; } }
        /// <summary>
        /// These are public delegate fields rather than events. The constructor seeds each with an
        /// empty handler, so the code below can invoke them without a null check.
        /// </summary>
        public EventHandler PitchValueChanged;
        public EventHandler FrequencyValueChanged;

        public Element()
        {
            this.InitializeComponent();
            this.unusedText = "Unused";
            this.clearButtonTextEnabled = "Clear";
            this.clearButtonTextDisabled = "D&&D Wave file here";
            // User edits of the frequency box are passed on with the box as sender. The pitch box
            // has no such hook, so only the PitchValue setter raises PitchValueChanged.
            this.frequencyNumericUpDown.ValueChanged += delegate(object s, EventArgs e)
            {
                this.FrequencyValueChanged(s, e);
            };
            this.PitchValueChanged += delegate(object s, EventArgs e) { };
            this.FrequencyValueChanged += delegate(object s, EventArgs e) { };
            this.groupBox.AllowDrop = true;
        }

        public void DoPitchModulation()
        {
            if (this.originalWav == null) { return; }
            // The speed factor scales the chosen pitch by the file's sample rate over 44100. Pitch
            // 1.000 on a 22050 Hz file gives 0.5; on a 44100 Hz file it gives 1.0.
            this.modifiedWav = this.originalWav.PitchModulation((double)this.pitchNumericUpDown.Value * this.originalWav.Header.sampleRate / 44100);
        }

        private void groupBox_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void groupBox_DragDrop(object sender, DragEventArgs e)
        {
            string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            // Only the first dropped path is used. The extension test is a case-insensitive prefix
            // match, and the file must exist; otherwise nothing changes.
            string path = fileName[0];

            try
            {
                if (Path.GetExtension(path).ToLower().StartsWith(".wav") && File.Exists(path))
                {
                    FileInfo fi = new FileInfo(path);
                    // 104857600 bytes is 100 MiB. Above that the user is asked, and No leaves the
                    // slot as it was.
                    if (fi.Length > 104857600L && // 100MB以上
                        MessageBox.Show("読み込もうとしている音声ファイルのサイズが大きいです。続行しますか？", "確認",
                        MessageBoxButtons.YesNo) == DialogResult.No) return;
                    this.originalWav = new WaveModifier(path);
                    // If loading or modulation throws, control passes to the catch before the
                    // title or button state is touched.
                    this.DoPitchModulation();

                    this.groupBox.Text = Path.GetFileName(path);
                    // Setting Enabled switches the clear button off, so the button's text and
                    // enabled state are set after it.
                    this.Enabled = true;
                    this.clearButton.Text = this.clearButtonTextEnabled;
                    this.clearButton.Enabled = true;
                }
            }
            catch
            {
                // The slot keeps what it had, so the button follows its state.
                this.toggleClearButtonText();
                this.clearButton.Enabled = this.enabled;
            }
        }

        public decimal PitchValue
        {
            get
            {
                return this.pitchNumericUpDown.Value;
            }
            set
            {
                this.pitchNumericUpDown.Value = value;
                // Raised even if the value is unchanged. DoPitchModulation is not rerun here, so
                // callers must call it for ModifiedWav to follow.
                this.PitchValueChanged(this, EventArgs.Empty);
            }
        }

        public decimal FrequencyValue
        {
            get
            {
                return this.frequencyNumericUpDown.Value;
            }
            set
            {
                this.frequencyNumericUpDown.Value = value;
                this.FrequencyValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only records the flag and gates the pitch box. The control itself and the frequency box
        /// stay as they are.
        /// </summary>
        public new bool Enabled
        {
            get { return this.enabled; }
            set
            {
                this.enabled = value;
                this.pitchNumericUpDown.Enabled = this.enabled;
                this.clearButton.Enabled = false;
            }
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            this.groupBox.Text = this.unusedText;
            this.originalWav = null;
            this.modifiedWav = null;
            this.Enabled = false;
        }

        public string UnusedText
        {
            get
            {
                return this.unusedText;
            }
            set
            {
                this.unusedText = value;
                // The title follows the new text only while no wave is loaded; a loaded slot keeps
                // its file name.
                if (this.originalWav == null || this.modifiedWav == null)
                    this.groupBox.Text = this.unusedText;
            }
        }

        private void safeSetValue(NumericUpDown nud, decimal value)
        {
            if (value > nud.Maximum) nud.Value = nud.Maximum;
            else if (value < nud.Minimum) nud.Value = nud.Minimum;
            else nud.Value = value;
        }
    }
}
