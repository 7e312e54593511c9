/*
 * A UserControl that groups a pitch spinner, an enable check box and Up, Down and Del buttons,
 * relaying each of their events through public delegate fields with this control as sender. Pitch
 * and check-box changes carry the new value in EventArgs<T>, while button clicks pass
 * EventArgs.Empty. The group box title shows the wave file's name or whatever text is assigned
 * through Text.
 */
using ExtendedControls;
using System;
using System.IO;
using System.Windows.Forms;

namespace PitchComparer
{
    public partial class ElementNew : UserControl
    {
        string path;

        /// <summary>
        /// These are plain delegate fields rather than events, so subscribers use += and each relay
        /// checks for null before invoking.
        /// </summary>
        public EventHandler<EventArgs<decimal>> PitchValueChanged;
        public EventHandler<EventArgs<bool>> SoundEnabledChanged;
        public EventHandler ButtonUpClick;
        public EventHandler ButtonDownClick;
        public EventHandler ButtonDeleteClick;

        public ElementNew()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent, so the designer's initial Value and
            // Checked settings relay nothing.
            AddEventHandlers();
        }

        public string WaveFilePath
        {
            get { return path; }
            set
            {
                path = value;
                // Only the file name part of the path becomes the group box title.
                groupBox.Text = Path.GetFileName(path);
            }
        }

        /// <summary>
        /// Declared with new, so only references typed as ElementNew reach the group box title;
        /// through a Control reference the base Text is used.
        /// </summary>
        public new string Text
        {
            get
            {
                return groupBox.Text;
            }
            set
            {
                groupBox.Text = value;
            }
        }

        void AddEventHandlers()
        {
            // nudPitch is a SafeNumericUpDown, so this handler is detached while code sets
            // nudPitch.Value and only user changes raise PitchValueChanged.
            nudPitch.ValueChanged += (s, e) =>
            {
                if (PitchValueChanged != null)
                {
                    PitchValueChanged(this, new EventArgs<decimal>(nudPitch.Value));
                }
            };

            checkBoxEnabled.CheckedChanged += (s, e) =>
            {
                if (SoundEnabledChanged != null)
                {
                    SoundEnabledChanged(this, new EventArgs<bool>(checkBoxEnabled.Checked));
                }
            };

            buttonUp.Click += (s, e) =>
                {
                    if (ButtonUpClick != null)
                    {
                        ButtonUpClick(this, EventArgs.Empty);
                    }
                };

            buttonDown.Click += (s, e) =>
                {
                    if (ButtonDownClick != null)
                    {
                        ButtonDownClick(this, EventArgs.Empty);
                    }
                };

            buttonDelete.Click += (s, e) =>
                {
                    if (ButtonDeleteClick != null)
                    {
                        ButtonDeleteClick(this, EventArgs.Empty);
                    }
                };
        }
    }
}
