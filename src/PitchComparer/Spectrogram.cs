using System.Windows.Forms;
using System.Numerics;

namespace PitchComparer
{
    /// <summary>
    /// Panel that displays the spectrum passed to Update.
    /// </summary>
    class Spectrogram : PictureBox
    {
        /// <summary>
        /// スペクトログラム更新
        /// </summary>
        /// <param name="fftResult">FFT結果(0Hz ～ サンプリング周波数の1/2 まで)</param>
        public void Update(Complex[] fftResult)
        {
        }

        Complex[] fftResult;
    }
}
