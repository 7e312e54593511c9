/*
 * Builds new WaveModifier instances from the channel data held by the WaveContainer base. Modify
 * and FastModify resample with a step that varies along the file to flatten a linear frequency
 * sweep to its midpoint, and PitchModulation resamples with a constant step. MakeLoop appends a
 * reversed copy, and Combine concatenates several waves. Lanczos interpolation is used when the
 * parameter is non-zero, otherwise linear interpolation between neighbouring samples. Each of
 * these methods returns a new instance rather than changing lDataList or rDataList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace MotornoisePitchFlattener
{
    class WaveModifier : WaveContainer
    {
        ModifyParams prevParams;

        public WaveModifier()
            : base()
        {
        }

        public WaveModifier(string path)
            : base(path)
        {
        }

        public WaveModifier(WavHeader header, List<short> l, List<short> r)
            : base(header, l, r)
        {
        }

        /// <summary>
        /// Same variable-step resampling as WavIO.Modify, with values taken from ModifyParams. It
        /// returns a new WaveModifier with the current header and does not mirror the result.
        /// </summary>
        public WaveModifier Modify(ModifyParams parameter, BackgroundWorker bw)
        {
            bw.ReportProgress(0);

            List<short> newL = new List<short>();
            List<short> newR = new List<short>();
            double incFreq = 0;
            int startFreq = parameter.StartFreq;
            int endFreq = parameter.EndFreq;
            // The sum is divided as integers before conversion to double, so 1000 and 2001 give
            // 1500.0, not 1500.5.
            double midFreq = (startFreq + endFreq) / 2;
            double t = 0.0;
            int iT = 0;
            int maxT = Math.Min(lDataList.Count, rDataList.Count) - 1;
            int lanczos = parameter.LanczosParam;

            do
            {
                if (lanczos == 0)
                {
                    newL.Add((short)(lDataList[iT] + (lDataList[iT + 1] - lDataList[iT]) * (t - iT)));
                    newR.Add((short)(rDataList[iT] + (rDataList[iT + 1] - rDataList[iT]) * (t - iT)));
                }
                else
                {
                    // The List overload is used here, which sums the taps in parallel.
                    newL.Add((short)LanczosResample(t, lDataList, lanczos));
                    newR.Add((short)LanczosResample(t, rDataList, lanczos));
                }
                incFreq = midFreq / (startFreq + (endFreq - startFreq) * (t / maxT));
                t += incFreq;
                iT = (int)t;
                if ((int)t % 100 == 0)
                {
                    bw.ReportProgress((int)((t / maxT) * 100));
                }
            } while (t < maxT);
            bw.ReportProgress(100);
            return new WaveModifier(header, newL, newR);
        }

        /// <summary>
        /// Works in two passes. The first records every read time with the same step formula as
        /// Modify, and the second interpolates each time into arrays sized from that count,
        /// reporting progress every 100 outputs by index.
        /// </summary>
        public WaveModifier FastModify(ModifyParams parameter, BackgroundWorker bw)
        {
            // Equal frequencies make midFreq equal startFreq and the step a constant 1, so copies
            // of LeftWaveData and RightWaveData are returned without resampling.
            if (parameter.StartFreq == parameter.EndFreq)
            {
                return new WaveModifier(header,
                                        new List<short>(LeftWaveData),
                                        new List<short>(RightWaveData));
            }
            bw.ReportProgress(0);
            double t = 0.0;
            int maxT = Math.Min(lDataList.Count, rDataList.Count) - 1;
            int lanczos = parameter.LanczosParam;
            int startFreq = parameter.StartFreq;
            int endFreq = parameter.EndFreq;
            double midFreq = (startFreq + endFreq) / 2;
            List<double> timeList = new List<double>();
            do
            {
                timeList.Add(t);
                t += midFreq / (startFreq + (endFreq - startFreq) * (t / maxT));
            } while (t < maxT);
            int n = timeList.Count;
            short[] newL = new short[n];
            short[] newR = new short[n];

            for (int i = 0; i < n; i++)
            {
                if (lanczos == 0)
                {
                    // Recorded times stay below maxT, so iT + 1 is at most maxT and within both
                    // lists.
                    int iT = (int)timeList[i];
                    newL[i] = (short)(lDataList[iT] + (lDataList[iT + 1] - lDataList[iT]) * (timeList[i] - iT));
                    newR[i] = (short)(rDataList[iT] + (rDataList[iT + 1] - rDataList[iT]) * (timeList[i] - iT));
                }
                else
                {
                    newL[i] = (short)LanczosResample(timeList[i], lDataList, lanczos);
                    newR[i] = (short)LanczosResample(timeList[i], rDataList, lanczos);
                }
                if (i % 100 == 0)
                {
                    bw.ReportProgress((int)((double)i / n * 100));
                }
            }
            bw.ReportProgress(100);
            return new WaveModifier(header, new List<short>(newL), new List<short>(newR));
        }

        /// <summary>
        /// Copies both channels and appends them reversed, so [a, b, c] becomes [a, b, c, c, b, a]
        /// while the source lists are left unchanged.
        /// </summary>
        public WaveModifier MakeLoop()
        {
            List<short> newL = clone(lDataList);
            List<short> newR = clone(rDataList);

            int maxLength = Math.Min(newL.Count, newR.Count) - 1;
            for (int i = 0; i < maxLength + 1; i++)
            {
                newL.Add(newL[maxLength - i]);
                newR.Add(newR[maxLength - i]);
            }

            return new WaveModifier(header, newL, newR);
        }

        /// <summary>
        /// Concatenates the waves in array order, skipping null entries and cutting each to its
        /// shorter channel. UpdateHeader runs once after all samples are appended, and an empty
        /// array gives an empty WaveModifier.
        /// </summary>
        public static WaveModifier Combine(WaveModifier[] wmArray)
        {
            if (wmArray.Length == 0)
            {
                return new WaveModifier();
            }

            WaveModifier outPut = new WaveModifier();
            foreach (WaveModifier wav in wmArray)
            {
                if (wav == null) continue;

                for (int i = 0,
                     max = Math.Min(wav.LeftWaveData.Count, wav.RightWaveData.Count)
                    ; i < max
                    ; i++)
                {
                    outPut.LeftWaveData.Add(wav.LeftWaveData[i]);
                    outPut.RightWaveData.Add(wav.RightWaveData[i]);
                }
            }
            outPut.UpdateHeader();

            return outPut;
        }

        /// <summary>
        /// Resamples with a constant step equal to pitch, using linear interpolation. Pitch 2.0
        /// reads every second sample and roughly halves the length, while 0.5 roughly doubles it.
        /// Pitch 1.0 returns a new WaveModifier from the current Header and channel lists without
        /// resampling.
        /// </summary>
        public WaveModifier PitchModulation(double pitch)
        {
            if (pitch == 1.0)
            {
                return new WaveModifier(Header, LeftWaveData, RightWaveData);
            }

            List<short> newL = new List<short>();
            List<short> newR = new List<short>();
            double t = 0.0;
            int iT = 0;
            int maxT = Math.Min(lDataList.Count, rDataList.Count) - 1;
            int lanczos = 0;

            do
            {
                if (lanczos == 0)
                {
                    newL.Add((short)(lDataList[iT] + (lDataList[iT + 1] - lDataList[iT]) * (t - iT)));
                    newR.Add((short)(rDataList[iT] + (rDataList[iT + 1] - rDataList[iT]) * (t - iT)));
                }
                else
                {
                    newL.Add((short)LanczosResample(t, lDataList, lanczos));
                    newR.Add((short)LanczosResample(t, rDataList, lanczos));
                }
                t += pitch;
                iT = (int)t;
            } while (t < maxT);

            return new WaveModifier(header, newL, newR);
        }

        /// <summary>
        /// Element-by-element copy, so later Add calls on the result leave the source list
        /// unchanged.
        /// </summary>
        List<short> clone(List<short> list)
        {
            List<short> outList = new List<short>();
            foreach (short x in list)
            {
                outList.Add(x);
            }
            return outList;
        }

        /**
         * from https://en.wikipedia.org/wiki/Lanczos_resampling
         */
        public static double LanczosKernel(double x, int a)
        {
            // Returns the limit 1 at x = 0, where the formula would divide by zero.
            if (x == 0) return 1;
            return a * Math.Sin(Math.PI * x) * Math.Sin(Math.PI * x / a) / Math.Pow(Math.PI * x, 2);
        }

        /// <summary>
        /// Array form of the tap sum; taps outside the array are skipped by the empty catch.
        /// </summary>
        public static double LanczosResample(double x, short[] s, int a)
        {
            double dec = x % 1.0;
            double output = 0.0;
            for (int i = 0; i < a * 2; i++)
            {
                try
                {
                    output += s[(int)x - a + 1 + i] * LanczosKernel(dec - (-a + 1 + i), a);
                }
                catch { }
            }
            // Overshoot past the 16-bit range is clamped, so the callers' cast does not wrap it.
            return Math.Max(short.MinValue, Math.Min(short.MaxValue, output));
        }

        /// <summary>
        /// Computes the same 2a taps as the array form, but in parallel. The lock serialises the
        /// shared += on output, and because tap order varies, the last bits of the sum can differ
        /// between runs. Out-of-range taps are skipped inside each iteration.
        /// </summary>
        public static double LanczosResample(double x, List<short> s, int a)
        {
            double dec = x % 1.0;
            double output = 0.0;
            object obj = new object();
            Parallel.For(0, a * 2, (i) =>
                {
                    try
                    {
                        double t = s[(int)x - a + 1 + i] * LanczosKernel(dec - (-a + 1 + i), a);
                        lock(obj)
                        {
                            output += t;
                        }
                    }
                    catch { }
                });
            return Math.Max(short.MinValue, Math.Min(short.MaxValue, output));
        }
    }
}
