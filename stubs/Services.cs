// Stand-in for the engine's static services (Time, Input, PlayerPrefs, Application, Screen,
// SystemInfo, Physics, Debug) and their types. What a device or the player would supply (the
// language, the platform, the gyroscope, keys and axes) is set by the host through the setters here
// and through Engine.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) { return Engine.keysDown.Contains(key); }

		public static float GetAxis(string axisName) { return Engine.axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		static string file;

		public static int GetInt(string key) { return ints.TryGetValue(key, out int v) ? v : 0; }

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
			Save();
		}

		public static bool HasKey(string key) { return ints.ContainsKey(key); }

		// Keeps the prefs in a file of "key=value" lines, so they survive a restart of the host.
		public static void UseFile(string path)
		{
			file = path;
			ints.Clear();
			if (!File.Exists(path))
				return;
			foreach (string line in File.ReadAllLines(path))
			{
				int eq = line.LastIndexOf('=');
				if (eq > 0 && int.TryParse(line.Substring(eq + 1), out int v))
					ints[line.Substring(0, eq)] = v;
			}
		}

		public static void Save()
		{
			if (file == null)
				return;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> kv in ints)
				lines.Add(kv.Key + "=" + kv.Value);
			File.WriteAllLines(file, lines);
		}
	}

	public enum SystemLanguage
	{
		Chinese = 6,
		English = 10
	}

	public enum RuntimePlatform
	{
		LinuxPlayer = 13,
		Android = 11
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
		internal int sceneIndex;
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static int loadedLevel { get; internal set; }

		public static AsyncOperation LoadLevelAsync(int index) { return Engine.RequestLoad(index); }

		public static void OpenURL(string url) { Engine.Report("OpenURL " + url); }

		public static void Quit() { Engine.Report("Quit"); }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope { get; set; } = true;
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}

	public static class Physics
	{
		// The nearest enabled collider in an active object along the ray; a collider that holds the
		// origin is not hit.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = default(RaycastHit);
			Vector3 d = direction.normalized;
			float nearest = float.MaxValue;
			foreach (GameObject go in Engine.objects)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Collider c in go.GetComponents<Collider>())
				{
					if (!c.enabled)
						continue;
					Vector3 oc = origin - c.transform.position;
					float b = Vector3.Dot(oc, d);
					float sq = Vector3.Dot(oc, oc) - c.radius * c.radius;
					if (sq <= 0 || b * b - sq < 0)
						continue;
					float t = -b - (float)Math.Sqrt(b * b - sq);
					if (t >= 0 && t < nearest)
					{
						nearest = t;
						hitInfo = new RaycastHit { collider = c, point = origin + d * t };
					}
				}
			}
			return hitInfo.collider != null;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Report(message == null ? "Null" : message.ToString()); }

		public static void DrawLine(Vector3 start, Vector3 end, Color color)
		{
		}
	}
}
