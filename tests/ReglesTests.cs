// The rules that the jobs rest on, where one could break alone, through the host.
using System.Linq;
using UnityEngine;
using Xunit;

public class ReglesTests
{
	private static Partie Niveau(string niveau, string salle) => new Partie(niveau, (niveau, salle));

	[Fact]
	public void FenetresDOrientationDesObstacles()
	{
		// Only rotations within half a degree of a right angle set a direction: 359.5 and 0.5 give
		// 0. At 45 degrees, or with any tilt in x, there is none (-1), and a tilted trigger also
		// leaves x at 0.
		foreach ((string rot, int direction, float x) in new[] { ("0,90,0", 90, 0.5f), ("0,180,0", 180, 0.5f), ("0,270,0", 270, 0.5f), ("0,359.5,0", 0, 0.5f), ("0,0.5,0", 0, 0.5f), ("0,45,0", -1, 0.5f), ("10,90,0", -1, 0f) })
		{
			Niveau("niveau_1", Partie.Salle($"zone pos=0.5,1,0 rot={rot} box=1,2,1 trigger texture=z Collision_is_trigger")).Jouer("");
			Assert.Equal((direction, x), (Player_Move.direction_collision, Player_Move.direction_collision_x));
		}
	}

	[Fact]
	public void PassagesDesBornes()
	{
		// Three units from each edge's side wrap by 8. Starting at x -2 heading -x, the player
		// reaches x 3 and the x_yz offset adds 2 to z. Through z at 2 the player arrives at z -3
		// and the z_xy offset takes 1 off x; through z at -2 the player arrives at z 3 and x gains
		// 1.
		foreach ((string depart, int cap, float x, float z) in new[] { ("-2,1,0", 270, 3f, 2f), ("0,1,2", 0, -1f, -3f), ("0,1,-2", 180, 1f, 3f) })
		{
			Niveau("niveau_1", Partie.Salle("", "pos=" + depart, "-4,-5,-4 4,10,4", decalages: "0,0,2 0,0,0 1,0,0")).Jouer("10 look=" + cap + ",0", "50 Vertical=1");
			Assert.Equal((x, z), (Partie.Position("Main Camera").x, Partie.Position("Main Camera").z), new Arrondi());
		}
		// Falling through the low y bound shifts x and z by the y_xz offset, 1 and 2.
		Niveau("niveau_1", Partie.Salle("", "pos=20,1,20", "-30,-2,-30 30,10,30", decalages: "0,0,0 1,0,2 0,0,0")).Jouer("40");
		Assert.Equal((21f, 22f), (Partie.Position("Main Camera").x, Partie.Position("Main Camera").z), new Arrondi());
		// In niveau_3 the road ceiling is moved along with the player's wrap.
		Niveau("niveau_3", Partie.Salle(Partie.Decors3, "pos=0,1,-2", "-4,-5,-4 4,10,4", decalages: "0,0,0 0,0,0 4,0,0")).Jouer("10 look=180,0", "50 Vertical=1");
		Assert.Equal(-12, Partie.Position("Plafond route").x, 3);
	}

	[Fact]
	public void SectionsDuTrain()
	{
		foreach ((string panneau, int depart, int arrivee) in new[] { ("panneau_passagers", -70, 10), ("panneau_bar", 10, -30), ("panneau_maintenance", -30, 50), ("panneau_rien", 0, -80) })
		{
			// Each sign sets the train section, which sends the player from the start z to its own
			// z.
			Niveau("niveau_4", Partie.Salle(Partie.Decors4.Replace("panneau_passagers", panneau), $"pos=0,1,{depart}")).Jouer("");
			Assert.Equal(arrivee, Partie.Position("Main Camera").z, 3);
		}
	}

	[Fact]
	public void PrefixeDeTailleEtRepli()
	{
		const string Plafond = "plafond tag=Plafond pos=1,2.5,1 box=2,0.02,2 texture=25_mur_vide";
		// A held 50 texture becomes 75 on a floor and 25 on a ceiling. Perso1 aimed at the floor
		// leaves it showing 25_mur_vide.
		foreach ((string tenue, string cap, string cible, string texture) in new[] { ("50_mur_frigo", "0,45", "sol1,3", "75_mur_frigo"), ("50_mur_frigo", "0,-60", "plafond", "25_mur_frigo"), ("50_mur_Perso1", "0,45", "sol1,3", "25_mur_vide") })
		{
			Niveau("niveau_1", Partie.Salle(Plafond + "\nAmbianceFrigo audio", "pos=1,1,1", tenue: tenue)).Jouer("5 look=" + cap, "mouse0");
			Assert.Equal(texture, Partie.Texture(cible));
		}
	}

	[Fact]
	public void UnEchangeParAppui()
	{
		// Five frames of a held button make one switch. Only a release and a new press make the
		// second, which brings the first texture back.
		Partie p = Niveau("niveau_1", Partie.Salle("mur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=50_mur_intermur")).Jouer("5", "5 mouse0");
		Assert.Equal(1, Intro.score_switches);
		p.Jouer("", "mouse0");
		Assert.Equal(2, Intro.score_switches);
		Assert.Equal("50_mur_intermur", Partie.Texture("mur"));
	}

	[Fact]
	public void PorteeDeLaVisee()
	{
		// A wall at 2.8 is out of reach and one at 0.25 is too near, as is a far wall seen looking
		// down. None takes the frame, the crosshair or a switch; the frame stays parked at z 999.
		foreach ((string mur, string position, string cap) in new[] { ("0,1,2.8", "pos=0,1,0", "0,0"), ("0,1,0.25", "pos=0,1,0", "0,0"), ("0,1,9", "pos=1,1,1", "0,80") })
		{
			Partie p = Niveau("niveau_1", Partie.Salle($"mur tag=Mur_nord pos={mur} box=2,2,0.02 texture=50_mur_intermur", position)).Jouer("5 look=" + cap, "mouse0");
			Assert.Equal(0, Intro.score_switches);
			Assert.Equal(999, Partie.Position("Cadre").z);
			Assert.DoesNotContain(p.Lignes, l => l.Contains("Box 390,"));
		}
	}

	[Fact]
	public void LangueParDefautAnglaise()
	{
		Partie p = Niveau("niveau_1", Partie.Salle("mur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=50_mur_Perso1"));
		// Set after loading; a language with no lines of its own falls back to English.
		Intro.langue = "de";
		p.Jouer("5", "mouse0");
		Assert.NotNull(p.Dernier("\"AH, A 3 DIMENSIONAL PERSON AT LAST!"));
	}

	[Fact]
	public void GraviteEchellesRoncesEtEau()
	{
		// Between frames 40 and 41 of a fall, the drop is 0.3 units.
		Niveau("niveau_1", Partie.Salle("", "pos=0,9,0", "-8,-50,-8 8,10,8")).Jouer("40");
		float y = Partie.Position("Main Camera").y;
		Niveau("niveau_1", Partie.Salle("", "pos=0,9,0", "-8,-50,-8 8,10,8")).Jouer("41");
		Assert.Equal(0.3f, y - Partie.Position("Main Camera").y, 3);

		// Looking up while walking into a ladder wall climbs above 1.5.
		Niveau("niveau_3", Partie.Salle(Partie.Decors3 + "\nechelle tag=Mur_nord pos=0,1,1 box=2,6,0.02 texture=Echelle_mur")).Jouer("5", "25 look=0,-45 Vertical=1");
		Assert.True(Partie.Position("Main Camera").y > 1.5f);

		Partie p = Niveau("niveau_3", Partie.Salle(Partie.Decors3 + "\nsol1,1 tag=Sol pos=1,0,1 box=2,0.02,2 texture=Ronces_feuillage", "pos=1,1,1"));
		// Brambles underfoot make the player bounce above 0.95 within ten frames.
		Assert.True(Enumerable.Range(0, 10).Select(i => { p.Jouer(""); return Partie.Position("Main Camera").y; }).Max() > 0.95f);

		foreach ((string niveau, string decor, string sol) in new[] { ("niveau_3", Partie.Decors3, "Ronces_feuillage"), ("niveau_2", Partie.Decors2, "eau1"), ("niveau_2", Partie.Decors2, "mur_portenoyee") })
		{
			// Brambles, water and a flooded door all block the way west, so x stays at 0.3.
			Niveau(niveau, Partie.Salle(decor + $"\nsol-1,1 tag=Sol pos=-1,0,1 box=2,0.02,2 texture={sol}", "pos=0.3,1,1")).Jouer("5", "20 look=270,0 Vertical=1");
			Assert.Equal(0.3f, Partie.Position("Main Camera").x, 2);
		}
	}

	[Fact]
	public void EnigmesDesNiveaux()
	{
		Partie p = Niveau("niveau_1", Partie.Salle("mur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=50_mur_blanc\narmoire tag=Mur_nord pos=2,1,2 box=2,2,0.02 texture=50_mur_grossearmoire\nAmbianceFax pos=0,0,999 audio", tenue: "50_mur_fax_off_vide"));
		p.Jouer("5", "mouse0");
		// The full fax and the lit cupboard come from one swap, which also brings the fax ambience
		// to the wall.
		Assert.Equal(("50_mur_fax_on_plein", "50_mur_grossearmoire_on"), (Partie.Texture("mur"), Partie.Texture("armoire")));
		Assert.Equal(new Vector3(0, 1, 2), Partie.Position("AmbianceFax"));
		Assert.NotEqual(-1, p.Image("sound PoseFax"));

		Niveau("niveau_2", Partie.Salle(Partie.Decors2 + "\n\"plan x\" tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=sol_1", tenue: "mur_porte0")).Jouer("5", "mouse0");
		// The door plan opens a passable door.
		Assert.Equal("mur_porte1", Partie.Texture("plan x"));
		Assert.True(Partie.Objet("plan x").collider.isTrigger);

		p = Niveau("niveau_4", Partie.Salle(Partie.Decors4 + "\nmur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=mur_haut_centre\nsac tag=Mur_nord pos=2,1,2 box=2,2,0.02 texture=paquet_2", tenue: "paquet_1"));
		// Held for some frames: the train's random jolts may leave the player airborne on one.
		p.Jouer("5", "10 mouse0");
		// Both bag walls become valises13 in one swap, and the repair is submitted after its
		// sound.
		Assert.Equal(("valises13", "valises13"), (Partie.Texture("mur"), Partie.Texture("sac")));
		Assert.Equal(1, Echange_Texture.les_deux_sacs);
		p.Ordre("sound ValidationEnigme", "submit(\"Level_4_repaired\", 1)");

		Niveau("niveau_4", Partie.Salle(Partie.Decors4 + "\nmur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=mur_haut_centre", tenue: "train_mur_porteouverte")).Jouer("5", "10 mouse0");
		// Swapping the open train door onto a wall shows it closed.
		Assert.Equal("train_mur_portefermee", Partie.Texture("mur"));

		string arbre = "plateforme tag=Sol pos=0,12,0 box=4,0.02,4 texture=feuillage1\nperso tag=Mur_nord pos=0,13,2 box=2,2,0.02 texture=perso_bois_1\n\"ELECTRIQUE ICI\" tag=Mur_est pos=2,13,0 box=0.02,2,2 texture=cable_base";
		p = Niveau("niveau_3", Partie.Salle(Partie.Decors3 + "\n" + arbre, "pos=0,13,0", "-8,-5,-8 8,20,8", tenue: "pilone2"));
		// Two swaps with the character, the cable swap to the east, and the clicks between them
		// reach stage 16 and the level 3 repair.
		p.Jouer("5", "mouse0", "5", "mouse0", "", "mouse0", "look=90,0", "mouse0");
		Assert.Equal(16, Echange_Texture.evolution_dialogue_pnj);
		Assert.NotEqual(-1, p.Image("submit(\"Level_3_repaired\", 1)"));
	}

	[Fact]
	public void PersonnagesDuNiveau2ChangentDApparence()
	{
		// Five level 2 characters start as Balayeur1.
		string persos = string.Join("\n", Enumerable.Range(1, 5).Select(i => $"perso_{i} texture=Balayeur1"));
		Partie p = Niveau("niveau_2", Partie.Salle(Partie.Decors2 + "\n" + persos + "\nmur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=Balayeur2"));
		p.Jouer("5", "mouse0");
		Assert.Equal("Balayeur1", Partie.Texture("mur"));
		p.Jouer("93 look=180,0 Vertical=1");
		// After about 5.6 units of walking since the dialogue, the third character has changed.
		Assert.InRange(Player_Move.deplacement_depuis_dialogue, 5.5f, 5.8f);
		Assert.Equal("Balayeur2", Partie.Texture("perso_3"));
	}

	[Fact]
	public void LeDialogueDuNiveau3CommenceAuDebut()
	{
		Partie p = Niveau("niveau_3", Partie.Salle(Partie.Decors3 + "\nmur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=perso_arbre_1")).Jouer("5", "mouse0");
		Assert.NotNull(p.Dernier("\"PHEW, WE'RE FINALLY HERE!"));
	}

	[Fact]
	public void EauQuiCouleEtAmbiancesQuiSuivent()
	{
		Niveau("niveau_2", Partie.Salle(Partie.Decors2 + "\nsol1,1 tag=Sol pos=1,0,1 box=2,0.02,2 texture=eau2", "pos=-1,1,-1")).Jouer("10");
		// After ten frames the water texture has flowed below -0.07 in y.
		Assert.True(Partie.Objet("sol1,1").renderer.material.mainTextureOffset.y < -0.07f);
		// The stream ambience sits 0.1 above the player; the east birds share the player's z.
		Assert.Equal(Partie.Position("Main Camera") + new Vector3(0, 0.1f, 0), Partie.Position("AmbianceRuisseau"));
		Assert.Equal(Partie.Position("Main Camera").z, Partie.Position("AmbianceOiseaux_est").z);
	}

	[Fact]
	public void LesSacsCliquentPlusVitePresLUnDeLAutre()
	{
		// The bags are 40 apart in one run and 4 apart in the other. Over 200 frames that gives 1
		// or 2 clicks against more than 20.
		Partie loin = Niveau("niveau_4", Partie.Salle(Partie.Decors4)).Jouer("200");
		Partie pres = Niveau("niveau_4", Partie.Salle(Partie.Decors4.Replace("Sac2 pos=0,1,20", "Sac2 pos=0,1,-16"))).Jouer("200");
		Assert.InRange(loin.Lignes.Count(l => l.Contains("sound sac")), 1, 2);
		Assert.True(pres.Lignes.Count(l => l.Contains("sound sac")) > 20);
		// The train floor scrolls at 1.2 times 1.5 per second.
		Assert.Equal(UnityEngine.Time.time * 1.2f * 1.5f, Partie.Objet("decor_sol").renderer.material.mainTextureOffset.x, 3);
	}

	private class Arrondi : System.Collections.Generic.IEqualityComparer<(float, float)>
	{
		/// <summary>
		/// Within 0.05 on each axis.
		/// </summary>
		public bool Equals((float, float) a, (float, float) b) => System.Math.Abs(a.Item1 - b.Item1) < 0.05f && System.Math.Abs(a.Item2 - b.Item2) < 0.05f;

		/// <summary>
		/// A constant hash sends every pair to Equals.
		/// </summary>
		public int GetHashCode((float, float) a) => 0;
	}
}
