// The host: the engine's part that the scripts need. It loads a scene, calls the scripts as the
// engine would (Main, Start, then Update, trigger messages and OnGUI each frame), feeds input and
// time, loads the level a script asks for, and writes what the game drew, played and called.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

public class Hote
{
	public const float Pas = 0.02f;

	private readonly Func<string, string> scenes;
	private readonly TextWriter sortie;
	private List<MonoBehaviour> scripts = new List<MonoBehaviour>();
	private HashSet<Collider> dedans = new HashSet<Collider>();
	private List<string> dessinsPrecedents = new List<string>();

	/// <summary>The frame number that leads each line of output.</summary>
	public int image;

	/// <summary>
	/// scenes gives a scene's text by its name, or null when there is none. Time, input and
	/// the engine's records start anew.
	/// </summary>
	public Hote(Func<string, string> scenes, TextWriter sortie)
	{
		this.scenes = scenes;
		this.sortie = sortie;
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		UnityEngine.Time.time = 0;
		UnityEngine.Time.deltaTime = Pas;
		Input.tenues = new HashSet<string>();
		Input.precedentes = new HashSet<string>();
		Moteur.journal.Clear();
		GUI.dessins.Clear();
		Application.niveauDemande = null;
	}

	/// <summary>Loads SCENES/niveau; false, and a line that says so, when there is no such scene.</summary>
	public bool Charger(string niveau)
	{
		Application.niveauDemande = null;
		string texte = scenes(niveau);
		if (texte == null)
		{
			Ecrire("no scene " + niveau);
			return false;
		}
		GameObject.scene.Clear();
		dedans.Clear();
		Application.loadedLevelName = niveau;
		foreach (string ligne in texte.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")))
		{
			Creer(Mots(ligne));
		}
		scripts = GameObject.scene.SelectMany(o => o.composants.OfType<MonoBehaviour>()).ToList();
		Appeler("Main");
		Appeler("Start");
		Vider();
		return true;
	}

	/// <summary>
	/// One input line: an optional frame count, then what is held during those frames. False once
	/// the game has asked for a level that is not there.
	/// </summary>
	public bool Jouer(string ligne)
	{
		List<string> mots = Mots(ligne);
		int nombre = 1;
		if (mots.Count > 0 && int.TryParse(mots[0], out int n))
		{
			nombre = n;
			mots.RemoveAt(0);
		}
		HashSet<string> tenues = new HashSet<string>();
		Dictionary<string, float> axes = new Dictionary<string, float>();
		List<string> montrer = new List<string>();
		foreach (string mot in mots)
		{
			string[] cle = mot.Split('=', 2);
			if (cle.Length == 1)
			{
				tenues.Add(mot);
			}
			else if (cle[0] == "show")
			{
				montrer.Add(cle[1]);
			}
			else if (cle[0] == "look")
			{
				float[] angles = Nombres(cle[1]);
				CharacterController joueur = Joueur();
				if (joueur != null)
				{
					joueur.transform.eulerAngles = new Vector3(angles[1], angles[0], 0);
				}
			}
			else
			{
				axes[cle[0]] = float.Parse(cle[1], CultureInfo.InvariantCulture);
			}
		}
		for (int i = 0; i < nombre; i++)
		{
			if (!Image(tenues, axes))
			{
				return false;
			}
		}
		foreach (string nom in montrer)
		{
			Montrer(nom);
		}
		return true;
	}

	private bool Image(HashSet<string> tenues, Dictionary<string, float> axes)
	{
		image++;
		Input.precedentes = Input.tenues;
		Input.tenues = tenues;
		Input.axes = axes;
		UnityEngine.Time.deltaTime = Pas;
		UnityEngine.Time.time += Pas;
		Appeler("Update");
		Declencheurs();
		GUI.dessins.Clear();
		Appeler("OnGUI");
		Vider();
		if (!GUI.dessins.SequenceEqual(dessinsPrecedents))
		{
			GUI.dessins.ForEach(Ecrire);
			dessinsPrecedents = GUI.dessins.ToList();
		}
		return Application.niveauDemande == null || Charger(Application.niveauDemande);
	}

	/// <summary>Trigger messages between the controller and the trigger boxes it overlaps.</summary>
	private void Declencheurs()
	{
		CharacterController joueur = Joueur();
		if (joueur == null)
		{
			return;
		}
		Vector3 demi = joueur.size * 0.5f, p = joueur.transform.position;
		HashSet<Collider> maintenant = GameObject.scene.Select(o => o.collider)
			.Where(c => c != null && c != joueur && c.isTrigger && Physics.Chevauchent((p - demi, p + demi), Physics.Bornes(c))).ToHashSet();
		foreach (Collider c in maintenant)
		{
			Message(joueur, c, dedans.Contains(c) ? "OnTriggerStay" : "OnTriggerEnter");
		}
		foreach (Collider c in dedans.Where(c => !maintenant.Contains(c)))
		{
			Message(joueur, c, "OnTriggerExit");
		}
		dedans = maintenant;
	}

	/// <summary>The character controller of the scene, the player's.</summary>
	private static CharacterController Joueur()
	{
		return GameObject.scene.Select(o => o.GetComponent(typeof(CharacterController))).OfType<CharacterController>().FirstOrDefault();
	}

	private void Message(Collider joueur, Collider declencheur, string methode)
	{
		foreach ((Collider soi, Collider autre) in new[] { (joueur, declencheur), (declencheur, joueur) })
		{
			foreach (MonoBehaviour s in soi.gameObject.composants.OfType<MonoBehaviour>())
			{
				Appeler(s, methode, autre);
			}
		}
	}

	private void Appeler(string methode)
	{
		foreach (MonoBehaviour s in scripts.ToList())
		{
			Appeler(s, methode, null);
		}
	}

	/// <summary>
	/// Calls a script's method if it has one, with the collider where it takes one. An exception
	/// is logged and the frame goes on, as in the engine.
	/// </summary>
	private void Appeler(MonoBehaviour script, string methode, Collider autre)
	{
		MethodInfo m = script.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(x => x.Name == methode && x.GetParameters().Length <= 1);
		if (m == null)
		{
			return;
		}
		try
		{
			m.Invoke(script, m.GetParameters().Length == 0 ? null : new object[] { autre });
		}
		catch (TargetInvocationException e)
		{
			Exception erreur = e.InnerException;
			Console.Error.WriteLine(image + " " + script.GetType().Name + "." + methode + ": " + erreur.GetType().Name + ": " + erreur.Message + erreur.StackTrace?.Split('\n')[0]);
		}
	}

	private void Vider()
	{
		Moteur.journal.ForEach(Ecrire);
		Moteur.journal.Clear();
	}

	private void Ecrire(string texte)
	{
		sortie.WriteLine(image + " " + texte);
	}

	private void Montrer(string nom)
	{
		GameObject o = GameObject.Find(nom);
		if (o == null)
		{
			Ecrire("show " + nom + ": none");
			return;
		}
		string texte = "show " + nom + " pos=" + o.transform.position + " rot=" + o.transform.eulerAngles;
		if (o.renderer)
		{
			Material m = o.renderer.material;
			texte += " texture=" + (m.mainTexture ? m.mainTexture.name : "-") + " offset=" + m.mainTextureOffset;
		}
		if (o.collider)
		{
			texte += " trigger=" + o.collider.isTrigger;
		}
		if (o.audio)
		{
			texte += " audio=" + (o.audio.clip ? o.audio.clip.name : "-") + " volume=" + Moteur.Nombre(o.audio.volume);
		}
		if (o.camera)
		{
			texte += " fov=" + Moteur.Nombre(o.camera.fieldOfView);
		}
		Ecrire(texte);
	}

	/// <summary>
	/// A scene line: the object's name, then tag=, pos=, rot=, box=, trigger, texture=, camera,
	/// audio (audio=CLIP with a blank clip), controller, script class names and Class.field=value.
	/// </summary>
	private static void Creer(List<string> mots)
	{
		GameObject o = new GameObject(mots[0]);
		Dictionary<string, string> valeurs = new Dictionary<string, string>();
		List<string> champs = new List<string>();
		foreach (string mot in mots.Skip(1))
		{
			string[] cle = mot.Split('=', 2);
			if (cle.Length == 2 && cle[0].Contains('.'))
			{
				champs.Add(mot);
			}
			else
			{
				valeurs[cle[0]] = cle.Length == 2 ? cle[1] : null;
			}
		}
		if (valeurs.TryGetValue("tag", out string tag))
		{
			o.tag = tag;
		}
		if (valeurs.TryGetValue("pos", out string pos))
		{
			o.transform.position = Vecteur(pos);
		}
		if (valeurs.TryGetValue("rot", out string rot))
		{
			o.transform.eulerAngles = Vecteur(rot);
		}
		if (valeurs.ContainsKey("box") || valeurs.ContainsKey("controller"))
		{
			Collider c = (Collider)o.AddComponent(valeurs.ContainsKey("controller") ? typeof(CharacterController) : typeof(Collider));
			c.size = valeurs.TryGetValue("box", out string box) ? Vecteur(box) : c.size;
			c.isTrigger = valeurs.ContainsKey("trigger");
		}
		if (valeurs.TryGetValue("texture", out string texture))
		{
			((Renderer)o.AddComponent(typeof(Renderer))).material.mainTexture = new Texture2D { name = texture };
		}
		if (valeurs.ContainsKey("camera"))
		{
			o.AddComponent(typeof(Camera));
		}
		if (valeurs.TryGetValue("audio", out string son))
		{
			((AudioSource)o.AddComponent(typeof(AudioSource))).clip = son == null ? null : new AudioClip { name = son };
		}
		foreach (string mot in valeurs.Keys)
		{
			Type type = typeof(Intro).Assembly.GetType(mot);
			if (type != null && typeof(MonoBehaviour).IsAssignableFrom(type))
			{
				o.AddComponent(type);
			}
		}
		foreach (string mot in champs)
		{
			string[] cle = mot.Split('=', 2);
			string[] nom = cle[0].Split('.', 2);
			Component script = o.composants.First(c => c.GetType().Name == nom[0]);
			FieldInfo champ = script.GetType().GetField(nom[1]);
			champ.SetValue(script, Valeur(champ.FieldType, cle[1]));
		}
	}

	private static object Valeur(Type type, string texte)
	{
		if (typeof(Texture).IsAssignableFrom(type))
		{
			return new Texture2D { name = texte };
		}
		if (type == typeof(AudioClip))
		{
			return new AudioClip { name = texte };
		}
		return Convert.ChangeType(texte, type == typeof(object) ? typeof(float) : type, CultureInfo.InvariantCulture);
	}

	private static List<string> Mots(string ligne)
	{
		return Regex.Matches(ligne, "(?:[^\\s\"]+|\"[^\"]*\")+").Select(m => m.Value.Replace("\"", "")).ToList();
	}

	private static float[] Nombres(string texte)
	{
		return texte.Split(',').Select(t => float.Parse(t, CultureInfo.InvariantCulture)).ToArray();
	}

	private static Vector3 Vecteur(string texte)
	{
		float[] v = Nombres(texte);
		return new Vector3(v[0], v[1], v[2]);
	}
}
