// Stand-in for MediaInfoDotNet (MediaFile), which no registry here serves. Written from its callers
// in part 036, which ask a video file for its video streams (width, height, bit rate) and whether
// it has an audio stream. It reads them from the file itself: the track boxes of an MP4/MOV
// (ISO base media) file. Other formats throw, which the callers log and skip.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace MediaInfoDotNet
{
    public class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Video = new List<VideoStream>();
            Audio = new List<AudioStream>();
            using (var stream = File.OpenRead(path))
            {
                var reader = new BinaryReader(stream);
                bool sawMovie = false;
                foreach (var box in Boxes(reader, 0, stream.Length))
                {
                    if (box.Type == "moov") { sawMovie = true; ReadMovie(reader, box); }
                }
                if (!sawMovie) throw new InvalidDataException("Not an MP4/MOV file (no movie box): " + path);
            }
        }

        public List<VideoStream> Video { get; }

        public List<AudioStream> Audio { get; }

        public void Dispose() { }

        private struct Box
        {
            public string Type;
            public long Start, End; // the box's content, after its header
        }

        private static IEnumerable<Box> Boxes(BinaryReader r, long from, long to)
        {
            long pos = from;
            while (pos + 8 <= to)
            {
                r.BaseStream.Position = pos;
                long size = ReadUInt32(r);
                string type = Encoding.ASCII.GetString(r.ReadBytes(4));
                long header = 8;
                if (size == 1) { size = (long)ReadUInt64(r); header = 16; }
                else if (size == 0) size = to - pos;
                if (size < header || pos + size > to) yield break;
                yield return new Box { Type = type, Start = pos + header, End = pos + size };
                pos += size;
            }
        }

        private void ReadMovie(BinaryReader r, Box moov)
        {
            foreach (var trak in Boxes(r, moov.Start, moov.End))
            {
                if (trak.Type != "trak") continue;
                string handler = null;
                double width = 0, height = 0;
                bool quarterTurn = false;
                long timescale = 0, duration = 0, bytes = 0;
                foreach (var b in Boxes(r, trak.Start, trak.End))
                {
                    if (b.Type == "tkhd") ReadTrackHeader(r, b, out width, out height, out quarterTurn);
                    else if (b.Type == "mdia")
                    {
                        foreach (var m in Boxes(r, b.Start, b.End))
                        {
                            if (m.Type == "mdhd") ReadMediaHeader(r, m, out timescale, out duration);
                            else if (m.Type == "hdlr") { r.BaseStream.Position = m.Start + 8; handler = Encoding.ASCII.GetString(r.ReadBytes(4)); }
                            else if (m.Type == "minf") bytes = SampleBytes(r, m);
                        }
                    }
                }
                double seconds = timescale > 0 ? (double)duration / timescale : 0;
                long bitRate = seconds > 0 ? (long)(bytes * 8 / seconds) : 0;
                if (handler == "vide")
                {
                    int w = (int)Math.Round(width), h = (int)Math.Round(height);
                    Video.Add(new VideoStream(quarterTurn ? h : w, quarterTurn ? w : h, bitRate, seconds));
                }
                else if (handler == "soun")
                {
                    Audio.Add(new AudioStream(bitRate, seconds));
                }
            }
        }

        private static void ReadTrackHeader(BinaryReader r, Box b, out double width, out double height, out bool quarterTurn)
        {
            r.BaseStream.Position = b.Start;
            int version = r.ReadByte();
            // flags(3), then times, track id, reserved and duration: 20 bytes (v0) or 32 (v1);
            // then reserved(8), layer(2), group(2), volume(2), reserved(2), matrix(36), width, height.
            long matrix = b.Start + 4 + (version == 1 ? 32 : 20) + 16;
            r.BaseStream.Position = matrix;
            int a = (int)ReadUInt32(r), bb = (int)ReadUInt32(r);
            r.BaseStream.Position = matrix + 36;
            width = ReadUInt32(r) / 65536.0;
            height = ReadUInt32(r) / 65536.0;
            // A matrix of (0, ±1; ∓1, 0) turns the picture a quarter: it is shown with width and height swapped.
            quarterTurn = a == 0 && bb != 0;
        }

        private static void ReadMediaHeader(BinaryReader r, Box b, out long timescale, out long duration)
        {
            r.BaseStream.Position = b.Start;
            int version = r.ReadByte();
            r.BaseStream.Position = b.Start + 4 + (version == 1 ? 16 : 8);
            timescale = ReadUInt32(r);
            duration = version == 1 ? (long)ReadUInt64(r) : ReadUInt32(r);
        }

        /// <summary>Sum of the sample sizes in the track's sample table (stsz).</summary>
        private static long SampleBytes(BinaryReader r, Box minf)
        {
            foreach (var stbl in Boxes(r, minf.Start, minf.End))
            {
                if (stbl.Type != "stbl") continue;
                foreach (var s in Boxes(r, stbl.Start, stbl.End))
                {
                    if (s.Type != "stsz") continue;
                    r.BaseStream.Position = s.Start + 4;
                    long sampleSize = ReadUInt32(r), count = ReadUInt32(r);
                    if (sampleSize != 0) return sampleSize * count;
                    long total = 0;
                    for (long i = 0; i < count && r.BaseStream.Position + 4 <= s.End; i++) total += ReadUInt32(r);
                    return total;
                }
            }
            return 0;
        }

        private static uint ReadUInt32(BinaryReader r)
        {
            byte[] b = r.ReadBytes(4);
            if (b.Length < 4) throw new EndOfStreamException();
            return (uint)(b[0] << 24 | b[1] << 16 | b[2] << 8 | b[3]);
        }

        private static ulong ReadUInt64(BinaryReader r)
        {
            return (ulong)ReadUInt32(r) << 32 | ReadUInt32(r);
        }
    }

    /// <summary>A video track: picture size as shown, bit rate in bit/s, duration in seconds.</summary>
    public class VideoStream
    {
        public VideoStream(int width, int height, long bitRate, double duration)
        {
            Width = width; Height = height; BitRate = bitRate; Duration = duration;
        }

        public int Width { get; }
        public int Height { get; }
        public long BitRate { get; }
        public double Duration { get; }
    }

    /// <summary>An audio track: bit rate in bit/s, duration in seconds.</summary>
    public class AudioStream
    {
        public AudioStream(long bitRate, double duration)
        {
            BitRate = bitRate; Duration = duration;
        }

        public long BitRate { get; }
        public double Duration { get; }
    }
}
