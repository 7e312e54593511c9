/*
 * Loads a 16-bit stereo WAV into separate left and right sample lists. It resamples them with a
 * step that changes along the file, treating the frequency as moving linearly from startFreq to
 * endFreq and mapping every point to their midpoint. The result is then mirrored into a
 * forward-then-reverse sequence. Save writes either the whole mirrored sequence or only its
 * forward half, and SoundPlayLooping builds the same WAV in memory for looped playback until
 * SoundStop. Calls need the order Load, CheckModifyParams (which stores the values Modify reads),
 * Modify, then Save or SoundPlayLooping. The header read by Load is reused for output with only
 * its size fields rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace MotornoisePitchFlattener
{
    //-- WAVEヘッダ構造体
    internal struct WavHeader
    {
        /// <summary>
        /// Fields follow the 44-byte canonical header in file order: RIFF chunk, fmt chunk fields,
        /// then the data chunk ID and byte count. Read and Write handle exactly these, so the data
        /// chunk must follow the fmt fields directly.
        /// </summary>
        public byte[] riffID;
        public uint size;
        public byte[] wavID;
        public byte[] fmtID;
        public uint fmtSize;
        public ushort format;
        public ushort channels;
        public uint sampleRate;
        public uint bytePerSec;
        public ushort blockSize;
        public ushort bit;
        public byte[] dataID;
        public uint dataSize;

        /// <summary>
        /// Reads the fields little-endian in declaration order, consuming 44 bytes and leaving the
        /// reader at the first sample.
        /// </summary>
        public void Read(BinaryReader br)
        {
            riffID = br.ReadBytes(4);
            size = br.ReadUInt32();
            wavID = br.ReadBytes(4);
            fmtID = br.ReadBytes(4);
            fmtSize = br.ReadUInt32();
            format = br.ReadUInt16();
            channels = br.ReadUInt16();
            sampleRate = br.ReadUInt32();
            bytePerSec = br.ReadUInt32();
            blockSize = br.ReadUInt16();
            bit = br.ReadUInt16();
            dataID = br.ReadBytes(4);
            dataSize = br.ReadUInt32();
        }

        /// <summary>
        /// Writes the fields in the order Read consumes them, producing the bytes that Save and
        /// createOutputBuffer place before the samples.
        /// </summary>
        public void Write(BinaryWriter bw)
        {
            bw.Write(riffID);
            bw.Write(size);
            bw.Write(wavID);
            bw.Write(fmtID);
            bw.Write(fmtSize);
            bw.Write(format);
            bw.Write(channels);
            bw.Write(sampleRate);
            bw.Write(bytePerSec);
            bw.Write(blockSize);
            bw.Write(bit);
            bw.Write(dataID);
            bw.Write(dataSize);
        }
    }

    class WavIO
    {
        #region フィールド
        //初期化用
        private WavHeader Header;
        /// <summary>
        /// Source samples per channel, filled by Load. Modify reads index iT + 1 starting from iT =
        /// 0, so both lists need at least two entries.
        /// </summary>
        private List<short> lDataList, rDataList;

        //改変後
        private List<short> lNewDataList, rNewDataList;

        //試聴用
        private MemoryStream listenStream;
        /// <summary>
        /// player and listenStream live from SoundPlayLooping until SoundStop, keeping the stream
        /// the player reads alive until both are released.
        /// </summary>
        private SoundPlayer player;

        //改変用
        private int endFreq, startFreq, midFreq, lanczos;
        /// <summary>
        /// prevFileName is compared with fileName by CheckModifyParams, so after another file is
        /// loaded it reports a change even with the same frequencies and Lanczos value.
        /// </summary>
        private string fileName, prevFileName;

        //前の再生ファイルの開始周波数と終了周波数とLanczosパラメータ
        private int lastStartFreq, lastEndFreq, lastLanczos;
        #endregion

        /// <summary>
        /// The header and both lists are replaced before the file is opened, so on an unsupported
        /// format the previous samples are gone and the lists stay empty.
        /// </summary>
        public void Load(string file)
        {
            fileName = file;

            Header = new WavHeader();
            lDataList = new List<short>();
            rDataList = new List<short>();

            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                try
                {
                    Header.Read(br);

                    // Only 16-bit stereo is accepted because the sample loop below reads exactly
                    // two 16-bit values per frame.
                    if (Header.bit != 16 || Header.channels != 2)
                    {
                        MessageBox.Show("読み込めるフォーマットは16bit, ステレオのみです。", "エラー"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // The frame count is dataSize / blockSize. For 16-bit stereo blockSize is 4,
                    // so a 40000-byte data chunk gives 10000 left and 10000 right samples.
                    for (int i = 0; i < Header.dataSize / Header.blockSize; i++)
                    {
                        // Each frame stores left before right. The ushort-to-short cast keeps the
                        // bit pattern, so 0xFFFF becomes -1.
                        lDataList.Add((short)br.ReadUInt16());
                        rDataList.Add((short)br.ReadUInt16());
                    }
                }
                finally
                {
                    br.Close();
                    fs.Close();
                }
            }

            return;
        }

        /// <summary>
        /// Returns true and stores the parameters when any of them or the loaded file differs from
        /// the last call, and false when nothing changed. Modify reads the stored values, so this
        /// must run first.
        /// </summary>
        public bool CheckModifyParams(int start, int end, int param)
        {
            if (start != startFreq
                || end != endFreq
                || prevFileName != fileName
                || param != lanczos)
            {
                prevFileName = fileName;
                startFreq = start;
                endFreq = end;
                // Integer division: start 1000 and end 2001 give midFreq 1500.
                midFreq = (startFreq + endFreq) / 2;
                lanczos = param;
                return true;
            }
            else
            {
                return false;
            }
        }

        //再生成処理(バックグラウンド)
        public void Modify(BackgroundWorker bw)
        {
            bw.ReportProgress(0);
            lNewDataList = new List<short>();
            rNewDataList = new List<short>();
            double incFreq = 0;
            double t = 0.0;
            int iT = 0;
            // The last index that still has a right neighbour for interpolation; the loop ends
            // once t reaches it.
            int maxT = Math.Min(lDataList.Count, rDataList.Count) - 1;
            do
            {
                if (lanczos == 0)
                {
                    // Linear interpolation between samples iT and iT + 1 at fraction t - iT. For
                    // example, t = 3.25 between samples 100 and 200 gives 125.
                    lNewDataList.Add((short)(lDataList[iT] + (lDataList[iT + 1] - lDataList[iT]) * (t - iT)));
                    rNewDataList.Add((short)(rDataList[iT] + (rDataList[iT + 1] - rDataList[iT]) * (t - iT)));
                }
                else
                {
                    lNewDataList.Add((short)LanczosResample(t, lDataList.ToArray(), lanczos));
                    rNewDataList.Add((short)LanczosResample(t, rDataList.ToArray(), lanczos));
                }
                // The local frequency is taken to go linearly from startFreq at t = 0 to endFreq
                // at t = maxT, and midFreq over it is the read step. With 1000 and 2000 the step
                // is 1.5 at the start and 0.75 at the end, and 1000 * 1.5 and 2000 * 0.75 both
                // give 1500.
                incFreq = midFreq / (startFreq + (endFreq - startFreq) * (t / maxT));
                t += incFreq;
                iT = (int)t;
                // Progress is sent only when the integer part of t is a multiple of 100, so a
                // given multiple may be reported once, several times or not at all, depending on
                // the step.
                if ((int)t % 100 == 0)
                {
                    bw.ReportProgress((int)((t / maxT) * 100));
                }
            } while (t < maxT);
            bw.ReportProgress(100);

            // Appends the output in reverse, doubling its length so the sound runs forward then
            // backward. For example, [a, b, c] becomes [a, b, c, c, b, a], whose end meets its
            // start when looped.
            int maxLength = Math.Min(lNewDataList.Count, rNewDataList.Count) - 1;
            for (int i = 0; i < maxLength + 1; i++)
            {
                lNewDataList.Add(lNewDataList[maxLength - i]);
                rNewDataList.Add(rNewDataList[maxLength - i]);
            }
        }

        //再生成処理(非バックグラウンド)
        public void Modify()
        {
            // Same resampling and mirroring as the BackgroundWorker overload, without progress
            // reports.
            lNewDataList = new List<short>();
            rNewDataList = new List<short>();
            double incFreq = 0;
            double t = 0.0;
            int iT = 0;
            int maxT = Math.Min(lDataList.Count, rDataList.Count) - 1;
            do
            {
                if (lanczos == 0)
                {
                    lNewDataList.Add((short)(lDataList[iT] + (lDataList[iT + 1] - lDataList[iT]) * (t - iT)));
                    rNewDataList.Add((short)(rDataList[iT] + (rDataList[iT + 1] - rDataList[iT]) * (t - iT)));
                }
                else
                {
                    lNewDataList.Add((short)LanczosResample(t, lDataList.ToArray(), lanczos));
                    rNewDataList.Add((short)LanczosResample(t, rDataList.ToArray(), lanczos));
                }
                incFreq = midFreq / (startFreq + (endFreq - startFreq) * (t / maxT));
                t += incFreq;
                iT = (int)t;
            } while (t < maxT);

            int maxLength = Math.Min(lNewDataList.Count, rNewDataList.Count) - 1;
            for (int i = 0; i < maxLength + 1; i++)
            {
                lNewDataList.Add(lNewDataList[maxLength - i]);
                rNewDataList.Add(rNewDataList[maxLength - i]);
            }
        }

        /// <summary>
        /// Writes a WAV from the new sample lists with the header from Load and rewritten sizes, so
        /// Modify must have run first.
        /// </summary>
        public void Save(string fileName, bool loop)
        {
            List<short> lOutPutDataList = new List<short>(),
                rOutPutDataList = new List<short>();

            //ループ可能かどうかで書き込むデータの量を調整
            if (loop == true)
            {
                // With loop true the whole mirrored sequence is written. With loop false only the
                // first half is written, which is the forward part Modify produced before
                // mirroring.
                for (int i = 0; i < Math.Min(lNewDataList.Count, rNewDataList.Count); i++)
                {
                    lOutPutDataList.Add(lNewDataList[i]);
                    rOutPutDataList.Add(rNewDataList[i]);
                }
            }
            else
            {
                for (int i = 0; i < (Math.Min(lNewDataList.Count, rNewDataList.Count) / 2); i++)
                {
                    lOutPutDataList.Add(lNewDataList[i]);
                    rOutPutDataList.Add(rNewDataList[i]);
                }
            }

            // Each frame takes four bytes (two 16-bit channels). The RIFF size adds the 36 header
            // bytes after the size field, so 1000 frames give dataSize 4000 and size 4036.
            Header.dataSize = (uint)(Math.Max(lOutPutDataList.Count, rOutPutDataList.Count) * 4);
            Header.size = Header.dataSize + 36;

            //データ作成
            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
            using (BinaryWriter bw = new BinaryWriter(fs))
            {
                try
                {
                    Header.Write(bw);
                    // Frames are counted with the loaded blockSize, and a channel shorter than
                    // that count is padded with zero samples.
                    for (int i = 0; i < Header.dataSize / Header.blockSize; i++)
                    {
                        if (i < lOutPutDataList.Count)
                        {
                            bw.Write((ushort)lOutPutDataList[i]);
                        }
                        else
                        {
                            bw.Write((ushort)(0));
                        }
                        if (i < rOutPutDataList.Count)
                        {
                            bw.Write((ushort)rOutPutDataList[i]);
                        }
                        else
                        {
                            bw.Write((ushort)(0));
                        }
                    }
                }
                finally
                {
                    bw.Close();
                    fs.Close();
                }
            }
        }

        /// <summary>
        /// Builds a complete WAV of the mirrored output in a MemoryStream and plays it looped. The
        /// writer is not disposed because that would close the stream the player still reads.
        /// </summary>
        public void SoundPlayLooping()
        {
            listenStream = new MemoryStream();

            Header.dataSize = (uint)(
                Math.Max(lNewDataList.Count, rNewDataList.Count) * 4);
            Header.size = Header.dataSize + 36;

            BinaryWriter bw = new BinaryWriter(listenStream);
            createOutputBuffer(bw);
            bw.Flush();

            // Rewinds so SoundPlayer reads the header from the first byte.
            listenStream.Seek(0, SeekOrigin.Begin);

            player = new SoundPlayer(listenStream);
            player.PlayLooping();
        }

        /// <summary>
        /// Writes the header and every frame of the new lists, relying on the caller having set
        /// Header.dataSize first, as SoundPlayLooping does.
        /// </summary>
        private void createOutputBuffer(BinaryWriter bw)
        {
            Header.Write(bw);
            for (int i = 0; i < Header.dataSize / Header.blockSize; i++)
            {
                if (i < lNewDataList.Count)
                {
                    bw.Write((ushort)lNewDataList[i]);
                }
                else
                {
                    bw.Write((ushort)(0));
                }
                if (i < rNewDataList.Count)
                {
                    bw.Write((ushort)rNewDataList[i]);
                }
                else
                {
                    bw.Write((ushort)(0));
                }
            }
        }

        /// <summary>
        /// Needs a prior SoundPlayLooping, since player and listenStream are only created there.
        /// </summary>
        public void SoundStop()
        {
            player.Stop();
            player.Dispose();
            listenStream.Dispose();
        }

        /**
         * from https://en.wikipedia.org/wiki/Lanczos_resampling
         */
        public static double LanczosKernel(double x, int a)
        {
            // The general formula divides by zero at x = 0, where the kernel's limit is 1.
            if (x == 0) return 1;
            return a * Math.Sin(Math.PI * x) * Math.Sin(Math.PI * x / a) / Math.Pow(Math.PI * x, 2);
        }

        /// <summary>
        /// Sums 2a taps around x: indices (int)x - a + 1 through (int)x + a, each weighted by the
        /// kernel at its distance from x. For a = 2 and x = 5.3 the indices are 4 to 7, with kernel
        /// arguments 1.3, 0.3, -0.7 and -1.7.
        /// </summary>
        public static double LanczosResample(double x, short[] s, int a)
        {
            double dec = x % 1.0;
            double output = 0.0;
            for (int i = 0; i < a * 2; i++)
            {
                try
                {
                    // A tap whose index falls outside the array throws and is skipped by the empty
                    // catch, so near either end fewer samples contribute.
                    output += s[(int)x - a + 1 + i] * LanczosKernel(dec - (-a + 1 + i), a);
                }
                catch { }
            }
            // Overshoot past the 16-bit range is clamped, so the callers' cast does not wrap it.
            return Math.Max(short.MinValue, Math.Min(short.MaxValue, output));
        }
    }
}
