// Stand-in for the Unity engine: value types, screen, application, time, log and texture.
using System;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
        public override string ToString() { return $"({x}, {y}, {width}, {height})"; }
    }

    /// <summary>Only carried: hit tests use the scripts' own layout units.</summary>
    public struct Matrix4x4
    {
        /// <summary>
        /// This stub ignores v and returns a default matrix, while Unity returns a matrix that
        /// scales by v.
        /// </summary>
        public static Matrix4x4 Scale(Vector3 v) { return new Matrix4x4(); }
    }

    public enum RuntimePlatform { WindowsEditor, WindowsPlayer, Android }

    public static class Screen
    {
        public static int width { get; set; } = 1440;
        public static int height { get; set; } = 1080;
    }

    public static class Application
    {
        public static string dataPath { get; set; }
        public static string persistentDataPath { get; set; }
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.WindowsPlayer;
        public static void Quit() { Engine.QuitRequested = true; }
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is a fixed 0.02 in this stub, while in Unity it is the measured length of the
        /// last frame.
        /// </summary>
        public static float deltaTime { get; } = 0.02f;
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }

    public enum TextureFormat { RGB24 }

    /// <summary>A renderer stand-in: the pixels read from the screen are blank.</summary>
    public class Texture2D : Object
    {
        readonly int width, height;

        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; }

        /// <summary>
        /// ReadPixels does nothing in this stub, while Unity copies the screen's pixels into the
        /// texture.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) { }

        public void Apply() { }

        /// <summary>A PNG of the texture's size, 8-bit RGB, every pixel black.</summary>
        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            WriteInt(header, 0, width);
            WriteInt(header, 4, height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream z = new ZLibStream(pixels, CompressionLevel.Optimal))
                for (int row = 0; row < height; row++)
                    z.Write(new byte[1 + width * 3]);
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void WriteInt(byte[] b, int at, int v)
        {
            b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v;
        }

        static void Chunk(Stream s, string type, byte[] data)
        {
            byte[] head = new byte[8];
            WriteInt(head, 0, data.Length);
            for (int i = 0; i < 4; i++) head[4 + i] = (byte)type[i];
            Crc32 crc = new Crc32();
            crc.Append(head.AsSpan(4));
            crc.Append(data);
            s.Write(head);
            s.Write(data);
            WriteInt(head, 0, (int)crc.GetCurrentHashAsUInt32());
            s.Write(head, 0, 4);
        }
    }

    public class WaitForEndOfFrame { }
}
