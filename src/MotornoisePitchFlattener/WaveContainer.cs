using System;
using System.Collections.Generic;
using System.IO;
using System.Media;
using System.Threading;

namespace MotornoisePitchFlattener
{
    /// <summary>
    /// Holds one wave as a header and its left and right 16-bit samples, and plays it in a loop.
    /// </summary>
    class WaveContainer
    {
        protected WavHeader header;
        protected List<short> lDataList, rDataList;

        //試聴用
        private MemoryStream listenStream;
        private SoundPlayer player;
        private Thread loop;
        private volatile bool looping;

        public WavHeader Header { get { return header; } }
        public List<short> LeftWaveData { get { return lDataList; } }
        public List<short> RightWaveData { get { return rDataList; } }

        /// <summary>
        /// An empty 44100 Hz, 16-bit stereo PCM wave, the rate every element is resampled to.
        /// </summary>
        public WaveContainer()
        {
            header = new WavHeader();
            header.riffID = new byte[] { (byte)'R', (byte)'I', (byte)'F', (byte)'F' };
            header.size = 36;
            header.wavID = new byte[] { (byte)'W', (byte)'A', (byte)'V', (byte)'E' };
            header.fmtID = new byte[] { (byte)'f', (byte)'m', (byte)'t', (byte)' ' };
            header.fmtSize = 16;
            header.format = 1;
            header.channels = 2;
            header.sampleRate = 44100;
            header.bytePerSec = 176400;
            header.blockSize = 4;
            header.bit = 16;
            header.dataID = new byte[] { (byte)'d', (byte)'a', (byte)'t', (byte)'a' };
            header.dataSize = 0;
            lDataList = new List<short>();
            rDataList = new List<short>();
        }

        /// <summary>
        /// Reads the same 44-byte layout as WavIO.Load. A file that is not 16-bit stereo throws.
        /// </summary>
        public WaveContainer(string path)
        {
            lDataList = new List<short>();
            rDataList = new List<short>();

            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (BinaryReader br = new BinaryReader(fs))
            {
                header.Read(br);

                if (header.bit != 16 || header.channels != 2)
                {
                    throw new InvalidDataException("読み込めるフォーマットは16bit, ステレオのみです。");
                }

                for (int i = 0; i < header.dataSize / header.blockSize; i++)
                {
                    lDataList.Add((short)br.ReadUInt16());
                    rDataList.Add((short)br.ReadUInt16());
                }
            }
        }

        public WaveContainer(WavHeader header, List<short> l, List<short> r)
        {
            this.header = header;
            lDataList = l;
            rDataList = r;
        }

        /// <summary>
        /// Recomputes the sizes from the samples, four bytes per frame, as WavIO.Save does.
        /// </summary>
        public void UpdateHeader()
        {
            header.dataSize = (uint)(Math.Max(lDataList.Count, rDataList.Count) * 4);
            header.size = header.dataSize + 36;
        }

        /// <summary>
        /// Builds the whole wave in memory and plays it over and over on a thread of its own, which
        /// Stop waits for.
        /// </summary>
        public void PlayLooping()
        {
            UpdateHeader();
            listenStream = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(listenStream);
            header.Write(bw);
            // A channel shorter than the other is padded with zeros.
            for (int i = 0; i < header.dataSize / 4; i++)
            {
                bw.Write((ushort)(i < lDataList.Count ? lDataList[i] : 0));
                bw.Write((ushort)(i < rDataList.Count ? rDataList[i] : 0));
            }
            bw.Flush();
            listenStream.Seek(0, SeekOrigin.Begin);

            player = new SoundPlayer(listenStream);
            player.Load();
            looping = true;
            loop = new Thread(() =>
            {
                while (looping)
                {
                    player.PlaySync();
                }
            });
            loop.IsBackground = true;
            loop.Start();
        }

        /// <summary>
        /// Stops and releases the playing wave; does nothing when nothing plays.
        /// </summary>
        public void Stop()
        {
            if (player == null)
            {
                return;
            }
            looping = false;
            // A Stop that comes before PlaySync has begun is undone by it (Mono's SoundPlayer), so
            // it is repeated until the loop has ended.
            do
            {
                player.Stop();
            }
            while (!loop.Join(10));
            player.Dispose();
            listenStream.Dispose();
            player = null;
        }
    }
}
