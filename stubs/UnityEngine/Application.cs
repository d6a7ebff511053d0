// Stand-in for the Unity engine (UnityEngine), not Unity's code: the application, time, input, the log,
// saved preferences and screenshots. The game is an Android build; there is no renderer here, so a
// screenshot is a blank PNG of the screen's size.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// The platform is fixed at Android here, unlike Unity, which reports the platform the
        /// player actually runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        // A folder under $XDG_DATA_HOME (else ~/.local/share).
        public static string persistentDataPath
        {
            get
            {
                string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
                if (string.IsNullOrEmpty(data))
                {
                    data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share");
                }
                return Path.Combine(data, "CheesecakeMaker");
            }
        }

        public static void LoadLevel(int index)
        {
            Player.pendingLevel = index;
        }

        public static void Quit()
        {
            Console.WriteLine("quit");
            Player.Quit = true;
        }

        public static void CaptureScreenshot(string filename)
        {
            Directory.CreateDirectory(persistentDataPath);
            File.WriteAllBytes(Path.Combine(persistentDataPath, filename), new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false).EncodeToPNG());
        }
    }

    public static class Screen
    {
        /// <summary>
        /// The screen is fixed at 1280 by 720 in this stub, unlike Unity, which gives the device's
        /// current size.
        /// </summary>
        public static int width => 1280;
        public static int height => 720;
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts exactly a sixtieth of a second here, whereas Unity gives the measured
        /// time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 60f;
    }

    public static class Input
    {
        public static Vector3 mousePosition => Player.pointer;

        /// <summary>
        /// Only the Escape key can be held in this stub. Unity reads every key, but here any other
        /// key is never down.
        /// </summary>
        public static bool GetKey(KeyCode key)
        {
            return key == KeyCode.Escape && Player.escape;
        }

        // Pressed in this frame: held now, and not in the frame before.
        public static bool GetKeyDown(KeyCode key)
        {
            return GetKey(key) && !Player.escapeBefore;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    // Int values, saved to PlayerPrefs.txt (key=value a line) in persistentDataPath at each Set.
    public static class PlayerPrefs
    {
        static string loadedFrom;
        static Dictionary<string, int> values;

        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

        static Dictionary<string, int> Values()
        {
            if (loadedFrom != FilePath)
            {
                loadedFrom = FilePath;
                values = File.Exists(FilePath)
                    ? File.ReadAllLines(FilePath).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
                    : new Dictionary<string, int>();
            }
            return values;
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Values()[key] = value;
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllLines(FilePath, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class Texture2D : Object
    {
        readonly int width;
        readonly int height;

        public Texture2D(int width, int height, TextureFormat format, bool mipmap)
        {
            this.width = width;
            this.height = height;
        }

        // No renderer: the pixels stay blank.
        public void ReadPixels(Rect source, int destX, int destY)
        {
        }

        /// <summary>
        /// Apply does nothing here, unlike Unity, which uploads the texture's changed pixels to the
        /// graphics card.
        /// </summary>
        public void Apply()
        {
        }

        // A blank RGB PNG of the texture's size.
        public byte[] EncodeToPNG()
        {
            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            byte[] header = new byte[13];
            BigEndian(header, 0, (uint)width);
            BigEndian(header, 4, (uint)height);
            header[8] = 8;
            header[9] = 2;
            Chunk(png, "IHDR", header);
            MemoryStream pixels = new MemoryStream();
            using (ZLibStream zlib = new ZLibStream(pixels, CompressionLevel.Optimal, true))
            {
                zlib.Write(new byte[height * (1 + width * 3)]);
            }
            Chunk(png, "IDAT", pixels.ToArray());
            Chunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static void Chunk(Stream png, string type, byte[] data)
        {
            byte[] body = Encoding.ASCII.GetBytes(type).Concat(data).ToArray();
            uint crc = 0xFFFFFFFF;
            foreach (byte b in body)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
                }
            }
            byte[] length = new byte[4];
            byte[] check = new byte[4];
            BigEndian(length, 0, (uint)data.Length);
            BigEndian(check, 0, ~crc);
            png.Write(length);
            png.Write(body);
            png.Write(check);
        }

        static void BigEndian(byte[] bytes, int at, uint value)
        {
            bytes[at] = (byte)(value >> 24);
            bytes[at + 1] = (byte)(value >> 16);
            bytes[at + 2] = (byte)(value >> 8);
            bytes[at + 3] = (byte)value;
        }
    }

    public class WWWForm
    {
        internal readonly List<(string field, byte[] contents, string fileName)> files = new List<(string, byte[], string)>();
        internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();

        public void AddBinaryData(string fieldName, byte[] contents, string fileName)
        {
            files.Add((fieldName, contents, fileName));
        }

        public void AddField(string fieldName, string value)
        {
            fields[fieldName] = value;
        }
    }
}
