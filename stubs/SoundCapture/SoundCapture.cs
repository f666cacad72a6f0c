// Stand-in for microphone capture, which this machine does not have: it hears nothing and writes a quiet tone of the recorded length.
using System;
using System.Diagnostics;
using System.IO;

namespace MyRepositoryClient.Sound
{
    /// <summary>
    /// Records between Start and Stop: Stop writes a PCM WAV file (16-bit mono) as long as the
    /// recording lasted.
    /// </summary>
    public class SoundCapture
    {
        private const int SampleRate = 22050;
        private readonly Stopwatch stopwatch = new Stopwatch();

        /// <summary>
        /// True from Start until Stop.
        /// </summary>
        public bool IsRecording
        {
            get { return stopwatch.IsRunning; }
        }

        /// <summary>
        /// How long the recording has lasted.
        /// </summary>
        public TimeSpan Elapsed
        {
            get { return stopwatch.Elapsed; }
        }

        public void Start()
        {
            stopwatch.Reset();
            stopwatch.Start();
        }

        /// <summary>
        /// Ends the recording and writes it to fileName.
        /// </summary>
        public void Stop(string fileName)
        {
            stopwatch.Stop();
            int samples = (int)(stopwatch.Elapsed.TotalSeconds * SampleRate);
            using (BinaryWriter writer = new BinaryWriter(File.Create(fileName)))
            {
                writer.Write(new[] { 'R', 'I', 'F', 'F' });
                writer.Write(36 + samples * 2);
                writer.Write(new[] { 'W', 'A', 'V', 'E', 'f', 'm', 't', ' ' });
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)1);
                writer.Write(SampleRate);
                writer.Write(SampleRate * 2);
                writer.Write((short)2);
                writer.Write((short)16);
                writer.Write(new[] { 'd', 'a', 't', 'a' });
                writer.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    writer.Write((short)(1000 * Math.Sin(2 * Math.PI * 440 * i / SampleRate)));
                }
            }
        }
    }
}
