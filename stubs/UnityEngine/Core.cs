// Stand-in for the small Unity engine types the scripts use: maths, time, logging, PlayerPrefs (kept
// in a file, as on a phone), assets, sound, animation and physics. No renderer, audio device or
// physics engine: each keeps the state a caller can read back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero => new Vector3(0f, 0f, 0f);
		public static Vector3 one => new Vector3(1f, 1f, 1f);
		public static Vector3 up => new Vector3(0f, 1f, 0f);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x}, {y}, {z})";
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		// Turns a vector: v + 2w(q x v) + 2q x (q x v).
		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3(q.x, q.y, q.z);
			Vector3 t = Cross(u, v) * 2f;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red => new Color(1f, 0f, 0f);
		public static Color green => new Color(0f, 1f, 0f);
		public static Color yellow => new Color(1f, 0.92156863f, 0.015686275f);
		public static Color white => new Color(1f, 1f, 1f);
	}

	public static class Mathf
	{
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		static readonly System.Random s_random = new System.Random();
		public static int Range(int min, int max) => max <= min ? min : s_random.Next(min, max);
		public static float Range(float min, float max) => min + (float)s_random.NextDouble() * (max - min);
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale { get; set; } = 1f;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier =>
			Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + Environment.UserName))).ToLowerInvariant();
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		public static void OpenURL(string url) => Debug.Log("Open URL: " + url);

		/// <summary>Loads at the end of the frame, as Unity does.</summary>
		public static void LoadLevel(string name) => Engine.s_nextLevel = name;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	public static class PlayerPrefs
	{
		static Dictionary<string, object> s_values;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";

		static Dictionary<string, object> Values => s_values ??= Load();

		static Dictionary<string, object> Load()
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			if (!File.Exists(FilePath)) return values;
			foreach (string[] p in File.ReadAllLines(FilePath).Select(l => l.Split('\t', 3)).Where(p => p.Length == 3))
				values[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			return values;
		}

		public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static float GetFloat(string key, float defaultValue = 0f) => Values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		public static string GetString(string key, string defaultValue = "") => Values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void SetFloat(string key, float value) => Values[key] = value;
		public static void SetString(string key, string value) => Values[key] = value;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() => Values.Clear();

		public static void Save() => File.WriteAllLines(FilePath, Values.Select(kv =>
			kv.Key + "\t" + (kv.Value is int ? "i" : kv.Value is float ? "f" : "s") + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture)));
	}

	public class AudioClip : Object { }
	public class Sprite : Object { }
	public class Texture : Object { }

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		/// <summary>Stand-in record of what PlayOneShot played, as there is no speaker.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
			Debug.Log("Sound: " + clip.name);
		}
	}

	public class Animation : Behaviour
	{
		string m_playing;

		public bool Play(string animation)
		{
			m_playing = animation;
			Debug.Log("Animation: " + animation);
			return true;
		}

		public bool IsPlaying(string animation) => m_playing == animation;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public void AddForce(Vector3 force) => velocity += force;
	}
}
