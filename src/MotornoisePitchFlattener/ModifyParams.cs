/*
 * Declares the parameter record for one processing job, the enum that sets its Type to frequency
 * or octave work, and a set of window-function kinds. It holds data only, and as a struct it is
 * copied on each assignment.
 */
namespace MotornoisePitchFlattener
{
    /// <summary>
    /// 加工のタイプ
    /// </summary>
    public enum ModifyParamsType
    {
        /// <summary>周波数</summary>
        Frequency,
        /// <summary>オクターブ</summary>
        Octave
    }

    /// <summary>
    /// 加工のパラメーター
    /// </summary>
    public struct ModifyParams
    {
        public string Path;
        public int StartFreq;
        public int EndFreq;

        public int LanczosParam;
        public double OctaveDiff;

        /// <summary>
        /// A default-initialised record gets Frequency here, because it is the first member and has
        /// value zero.
        /// </summary>
        public ModifyParamsType Type;
    }

    /// <summary>
    /// 窓関数
    /// </summary>
    public enum WindowFunc
    {
        /// <summary>矩形窓</summary>
        Rectangular,
        /// <summary>Hann窓(ハニング窓)</summary>
        Hann,
        /// <summary>Hamming窓</summary>
        Hamming,
        /// <summary>Blackman窓</summary>
        Blackman,
        /// <summary>BlackmanHarris窓</summary>
        BlackmanHarris,
    }
}
