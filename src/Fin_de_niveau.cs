/*
 * When something enters this object's trigger, ends one of the first four levels. It resets the
 * shared dialogue progress and adds the level's elapsed time and one finished level to the Intro
 * scores. It then reports the finish and the score totals to the hosting page through
 * Application.ExternalCall and loads the next level. nom_du_niveau selects the branch, and Main
 * overwrites it with the loaded scene's name; any other name does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class Fin_de_niveau : MonoBehaviour
{
	public Transform target;
	public string nom_du_niveau;
	public Texture nouvelle_texture_inventaire;

	public virtual void OnTriggerEnter()
	{
		if (nom_du_niveau == "niveau_1")
		{
			Echange_Texture.evolution_dialogue_pnj = 0;
			// Intro.time_level holds the level's start time: a start at 40 s and an entry at 100 s
			// add 60 s.
			Intro.score_time += Time.time - Intro.time_level;
			Intro.score_levels++;
			Application.ExternalCall("kongregate.stats.submit", "Level_1_finished", 1);
			Application.ExternalCall("kongregate.stats.submit", "score_levels", Intro.score_levels);
			Application.ExternalCall("kongregate.stats.submit", "score_switches", Intro.score_switches);
			Application.LoadLevel("niveau_2");
		}
		else if (nom_du_niveau == "niveau_2")
		{
			Echange_Texture.evolution_dialogue_pnj = 0;
			Intro.score_time += Time.time - Intro.time_level;
			Intro.score_levels++;
			Application.ExternalCall("kongregate.stats.submit", "Level_2_finished", 1);
			Application.ExternalCall("kongregate.stats.submit", "score_levels", Intro.score_levels);
			Application.ExternalCall("kongregate.stats.submit", "score_switches", Intro.score_switches);
			Application.LoadLevel("niveau_3");
		}
		else if (nom_du_niveau == "niveau_3")
		{
			Echange_Texture.evolution_dialogue_pnj = 0;
			Intro.score_time += Time.time - Intro.time_level;
			Intro.score_levels++;
			Application.ExternalCall("kongregate.stats.submit", "Level_3_finished", 1);
			Application.ExternalCall("kongregate.stats.submit", "score_levels", Intro.score_levels);
			Application.ExternalCall("kongregate.stats.submit", "score_switches", Intro.score_switches);
			Application.LoadLevel("niveau_4");
		}
		else if (nom_du_niveau == "niveau_4")
		{
			Echange_Texture.evolution_dialogue_pnj = 0;
			Intro.score_time += Time.time - Intro.time_level;
			Intro.score_levels++;
			Application.ExternalCall("kongregate.stats.submit", "Level_4_finished", 1);
			Application.ExternalCall("kongregate.stats.submit", "score_levels", Intro.score_levels);
			Application.ExternalCall("kongregate.stats.submit", "score_switches", Intro.score_switches);
			Application.LoadLevel("niveau_5");
		}
	}

	public virtual void Main()
	{
		nom_du_niveau = Application.loadedLevelName;
	}
}
