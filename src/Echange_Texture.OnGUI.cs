/*
 * Draws the on-screen interface on each GUI pass. An inventory box and a right-hand panel sit in
 * the top-right corner. While Player_Move.deplacement_depuis_dialogue is below 5.5, a full-width
 * strip along the bottom shows NPC dialogue in the current language. A centre cursor appears when
 * texture_echangeable equals 1. Every rectangle is rebuilt from the camera's current pixel size.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Echange_Texture : MonoBehaviour
{
	/// <summary>
	/// Reads a named property of scene_camera.transform.camera through late binding and returns it
	/// boxed, so callers must unbox it or combine it with operators looked up at runtime.
	/// </summary>
	private object ProprieteCamera(string nom)
	{
		return UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(scene_camera, "transform"), "camera"), nom);
	}

	public virtual void OnGUI()
	{
		// At a width of 1024 this gives x = 1024 - 150 - 52 = 822, so the 150x150 box ends 52
		// pixels from the right edge.
		gui_inventaire = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.InvokeBinaryOperator("op_Subtraction", ProprieteCamera("pixelWidth"), 150), 52)), 52, 150, 150);
		GUI.Box((Rect)gui_inventaire, texture_inventaire, style_affichage_inventaire);
		gui_fond = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", ProprieteCamera("pixelWidth"), 256)), 0, 256, 256);
		GUI.Box((Rect)gui_fond, texture_gui_droite, style_affichage_inventaire);
		if (Player_Move.deplacement_depuis_dialogue < 5.5f)
		{
			gui_fond = new Rect(0, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", ProprieteCamera("pixelHeight"), 140)), RuntimeServices.UnboxSingle(ProprieteCamera("pixelWidth")), 140);
			GUI.DrawTexture((Rect)gui_fond, texture_gui_gauche, ScaleMode.StretchToFill, true, 0f);
			// A 700x110 box centred horizontally: at a width of 1024, x = 512 - 350 = 162, sitting
			// inside the 140-pixel bottom strip.
			Rect rect = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.InvokeBinaryOperator("op_Division", ProprieteCamera("pixelWidth"), 2), 350)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", ProprieteCamera("pixelHeight"), 110)), 700, 110);
			if (Intro.langue == "fr")
			{
				texte_dialogue_pnj = texte_dialogue_pnj_fr;
			}
			else
			{
				texte_dialogue_pnj = texte_dialogue_pnj_en;
			}
			GUI.Box(rect, texte_dialogue_pnj, style_affichage_dialogue);
		}
		else if (nom_du_niveau == "niveau_2" && Player_Move.deplacement_depuis_dialogue < 5.8f)
		{
			// This runs on every GUI pass inside the 5.5 to 5.8 window and reloads the texture
			// each time; each named object must exist, or the access throws.
			GameObject.Find("perso_1").transform.renderer.material.mainTexture = (Texture)Resources.Load("niveau_2/Balayeur2");
			GameObject.Find("perso_2").transform.renderer.material.mainTexture = (Texture)Resources.Load("niveau_2/Balayeur2");
			GameObject.Find("perso_3").transform.renderer.material.mainTexture = (Texture)Resources.Load("niveau_2/Balayeur2");
			GameObject.Find("perso_4").transform.renderer.material.mainTexture = (Texture)Resources.Load("niveau_2/Balayeur2");
			GameObject.Find("perso_5").transform.renderer.material.mainTexture = (Texture)Resources.Load("niveau_2/Balayeur2");
		}
		if (RuntimeServices.EqualityOperator(texture_echangeable, 1))
		{
			// A 20x20 cursor centred on the screen.
			gui_curseur_central = new Rect(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.InvokeBinaryOperator("op_Division", ProprieteCamera("pixelWidth"), 2), 10)), RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", RuntimeServices.InvokeBinaryOperator("op_Division", ProprieteCamera("pixelHeight"), 2), 10)), 20, 20);
			GUI.Box((Rect)gui_curseur_central, texture_curseur_central, style_affichage_inventaire);
		}
	}

	public virtual void Main()
	{
		nom_du_niveau = Application.loadedLevelName;
	}
}
