// Stand-in for Unity's runtime services: Resources, PlayerPrefs (a plain file in the working
// directory), Debug (stdout), Time, Screen (768 x 1280), Random, Input (set by the host), Application
// (an Android build), the sound device (AudioSource prints what it plays) and the Android Java bridge
// (only java.util.Locale, answered from the machine's locale).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>
	/// A registered prefab is returned whatever type is asked for, and any other path asked for as
	/// a Texture yields a blank texture named by the path; Unity returns null for a missing asset.
	/// </summary>
	public static class Resources
	{
		static Dictionary<string, Texture> textures = new Dictionary<string, Texture>();

		public static Object Load(string path, Type systemTypeInstance)
		{
			if (Host.resources.TryGetValue(path, out GameObject prefab)) return prefab;
			if (!typeof(Texture).IsAssignableFrom(systemTypeInstance)) return null;
			if (!textures.TryGetValue(path, out Texture blank)) textures[path] = blank = new Texture { name = path };
			return blank;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(Host.prefsFile))
					foreach (string line in File.ReadAllLines(Host.prefsFile))
					{
						int tab = line.IndexOf('\t');
						if (tab > 0) values[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n").Replace("\\\\", "\\");
					}
				return values;
			}
		}

		static void Save()
		{
			File.WriteAllLines(Host.prefsFile, Values.OrderBy(p => p.Key, StringComparer.Ordinal)
				.Select(p => p.Key + "\t" + p.Value.Replace("\\", "\\\\").Replace("\n", "\\n")));
		}

		/// <summary>
		/// Each Set rewrites the whole file at once, where Unity keeps changes in memory until
		/// PlayerPrefs.Save or quit.
		/// </summary>
		static void Set(string key, string value) { Values[key] = value; Save(); }
		static string Get(string key) { Values.TryGetValue(key, out string v); return v; }

		public static void SetInt(string key, int value) { Set(key, value.ToString(CultureInfo.InvariantCulture)); }
		public static void SetFloat(string key, float value) { Set(key, value.ToString("R", CultureInfo.InvariantCulture)); }
		public static void SetString(string key, string value) { Set(key, value); }
		public static int GetInt(string key) { int.TryParse(Get(key), NumberStyles.Integer, CultureInfo.InvariantCulture, out int v); return v; }
		public static float GetFloat(string key) { float.TryParse(Get(key), NumberStyles.Float, CultureInfo.InvariantCulture, out float v); return v; }
		public static string GetString(string key) { return Get(key) ?? ""; }
		public static void DeleteAll() { values = new Dictionary<string, string>(); Save(); }
		/// <summary>Every saved key and value, for the player's prefs command.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All() { return Values.OrderBy(p => p.Key, StringComparer.Ordinal); }
		internal static void Reload() { values = null; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogWarning(object message) { Console.WriteLine("[warning] " + message); }
		public static void LogError(object message)
		{
			Host.errors.Add(message.ToString());
			Console.WriteLine("[error] " + message);
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get { return Host.Step; } }
	}

	public static class Screen
	{
		/// <summary>
		/// Always 768 by 1280, whatever the display.
		/// </summary>
		public static int width { get { return 768; } }
		public static int height { get { return 1280; } }
	}

	public static class Random
	{
		public static int Range(int min, int max) { return max <= min ? min : Host.random.Next(min, max); }
		/// <summary>
		/// Never returns max, while Unity's float Range includes it.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)Host.random.NextDouble() * (max - min); }
	}

	public static class Input
	{
		internal static KeyCode key;
		internal static bool held, up;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode code) { return code != KeyCode.None && key == code; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
	}

	public static class Application
	{
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static void LoadLevel(string name) { Host.RequestScene(name); }
		/// <summary>
		/// Only prints and sets Host.quit; the program keeps running.
		/// </summary>
		public static void Quit() { Console.WriteLine("[app] quit"); Host.quit = true; }
	}

	/// <summary>The sound device: prints a line for each sound it starts and for the music it plays or stops.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f;
		public bool loop;
		bool muted, isPlaying;

		public bool mute
		{
			get { return muted; }
			set
			{
				if (value != muted && isPlaying && loop) Console.WriteLine(value ? "[music] silent" : "[music] " + clip.name);
				muted = value;
			}
		}

		public void Play()
		{
			isPlaying = loop;
			if (!muted) Console.WriteLine((loop ? "[music] " : "[sound] ") + clip.name);
		}

		public void Stop()
		{
			if (isPlaying) Console.WriteLine("[music] stop");
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip shot, float volumeScale)
		{
			if (!muted) Console.WriteLine("[sound] " + shot.name);
		}
	}

	public class AndroidJavaObject : IDisposable
	{
		internal CultureInfo locale;

		public T Call<T>(string methodName, params object[] args)
		{
			string[] parts = locale.Name.Split('-');
			if (methodName == "getLanguage") return (T)(object)parts[0];
			if (methodName == "getCountry") return (T)(object)(parts.Length > 1 ? parts[parts.Length - 1] : "");
			throw new NotSupportedException("java.util.Locale." + methodName);
		}

		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaClass(string className) { this.className = className; }

		/// <summary>
		/// Answers from LC_ALL or LANG on this machine rather than the Android device: de_DE.UTF-8
		/// becomes de-DE, so getLanguage gives de and getCountry DE.
		/// </summary>
		public T CallStatic<T>(string methodName, params object[] args)
		{
			if (className != "java.util.Locale" || methodName != "getDefault") throw new NotSupportedException(className + "." + methodName);
			return (T)(object)new AndroidJavaObject { locale = MachineLocale() };
		}

		static CultureInfo MachineLocale()
		{
			string lang = Environment.GetEnvironmentVariable("LC_ALL");
			if (string.IsNullOrEmpty(lang)) lang = Environment.GetEnvironmentVariable("LANG");
			lang = (lang ?? "").Split('.')[0].Replace('_', '-');
			try { if (lang.Length >= 2 && lang != "C") return new CultureInfo(lang); } catch (CultureNotFoundException) { }
			return CultureInfo.CurrentCulture.Name.Length > 0 ? CultureInfo.CurrentCulture : new CultureInfo("en-US");
		}
	}
}
