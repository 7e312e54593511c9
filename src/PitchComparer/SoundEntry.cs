/*
 * Holds one sound entry. It loads a WaveModifier from a file, keeps the path only when loading
 * works, and keeps Pitch at or above a floor.
 */
using MotornoisePitchFlattener;

namespace PitchComparer
{
    /// <summary>
    /// 鳴らす音声情報
    /// </summary>
    public class SoundEntry
    {
        public bool TryLoadSound(string path)
        {
            var isSuccess = this.LoadMethod(path);
            // On failure the path is reset to null, so Path never names a file that did not load.
            this.path = (isSuccess ? path : null);
            return isSuccess;
        }

        bool LoadMethod(string path)
        {
            try
            {
                // If this constructor throws, buffer keeps whatever it held before.
                this.buffer = new WaveModifier(path);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public bool Enabled { get; set; }

        public string Path
        {
            get
            {
                return this.path;
            }
        }
        public double Pitch
        {
            get
            {
                return this.pitch;
            }
            set
            {
                // Values below 0.1 are raised to it, so 0.05 or -2 become 0.1, while 1.5 is kept.
                this.pitch = (value < this.pitchMinimum ? this.pitchMinimum : value);
            }
        }

        readonly double pitchMinimum = 0.1;
        object buffer;
        string path;
        double pitch = 1;

    }
}
