// Unity engine stand-in (the engine is not rebuilt): input, time, screen, levels, resources, GUI
// and log. The host feeds input and time, loads the levels asked for, and shows what the scripts
// drew, played and called. The web page's stats service behind ExternalCall is not there: the
// call is written out instead.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	/// <summary>What the scripts played, called and asked for, for the host to show.</summary>
	public static class Moteur
	{
		public static readonly List<string> journal = new List<string>();

		public static string Nombre(float valeur) => valeur.ToString("0.###", CultureInfo.InvariantCulture);
	}

	public static class Input
	{
		public static HashSet<string> tenues = new HashSet<string>();
		public static HashSet<string> precedentes = new HashSet<string>();
		public static Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(string name) => tenues.Contains(name);

		public static bool GetKeyDown(string name) => tenues.Contains(name) && !precedentes.Contains(name);

		public static bool GetMouseButton(int button) => GetKey("mouse" + button);

		public static bool GetMouseButtonDown(int button) => GetKeyDown("mouse" + button);

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
	}

	public static class Screen
	{
		public static bool showCursor = true;
		public static bool lockCursor;
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>The level that a script asked for this frame; the host loads it.</summary>
		public static string niveauDemande;

		public static void LoadLevel(string name)
		{
			niveauDemande = name;
			Moteur.journal.Add("LoadLevel " + name);
		}

		public static void ExternalCall(string functionName, params object[] args)
		{
			IEnumerable<string> valeurs = args.Select(a => a is string s ? "\"" + s + "\"" : Convert.ToString(a, CultureInfo.InvariantCulture));
			Moteur.journal.Add("ExternalCall " + functionName + "(" + string.Join(", ", valeurs) + ")");
		}
	}

	public static class Resources
	{
		/// <summary>
		/// Resources/&lt;path&gt;.png beside the program as a Texture2D, or .wav as an AudioClip,
		/// named by the file; null when there is neither.
		/// </summary>
		public static Object Load(string path)
		{
			string fichier = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string nom = Path.GetFileName(path);
			if (File.Exists(fichier + ".png"))
			{
				return new Texture2D { name = nom };
			}
			if (File.Exists(fichier + ".wav"))
			{
				return new AudioClip { name = nom };
			}
			return null;
		}
	}

	public class GUIStyle
	{
	}

	public enum ScaleMode
	{
		StretchToFill
	}

	public static class GUI
	{
		/// <summary>What OnGUI drew this frame, one line a call.</summary>
		public static readonly List<string> dessins = new List<string>();

		public static void Box(Rect position, Texture image, GUIStyle style) => dessins.Add("Box " + position + " " + (image ? image.name : "-"));

		public static void Box(Rect position, string text, GUIStyle style) => dessins.Add("Box " + position + " \"" + text + "\"");

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			dessins.Add("DrawTexture " + position + " " + (image ? image.name : "-"));
		}
	}

	public static class Debug
	{
		/// <summary>The engine's log goes to standard error, not to the screen.</summary>
		public static void Log(object message) => Console.Error.WriteLine(message);
	}
}
