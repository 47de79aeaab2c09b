// The levels' jobs (cursor, walking, looping space, restart, pushback, aim and swap, puzzles,
// characters, HUD, end of level and game, ambience and scenery), through the host.
using System.Linq;
using UnityEngine;
using Xunit;

public class NiveauTests
{
	/// <summary>
	/// A north wall two units ahead of the default start; callers append the texture name.
	/// </summary>
	private const string MurNord = "mur tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=";

	[Fact]
	public void Curseur()
	{
		Partie p = new Partie("niveau_0", ("niveau_0", Partie.Titre));
		// The title scene hides the cursor that Partie leaves shown. Escape frees it and a click
		// locks it again. In a level, any key locks it too.
		Assert.False(Screen.showCursor);
		p.Jouer("escape");
		Assert.True(Screen.showCursor && !Screen.lockCursor);
		p.Jouer("mouse0");
		Assert.False(Screen.showCursor || !Screen.lockCursor);
		p = new Partie("niveau_1", ("niveau_1", Partie.Salle(""))).Jouer("escape");
		Assert.True(Screen.showCursor && !Screen.lockCursor);
		p.Jouer("w");
		Assert.False(Screen.showCursor || !Screen.lockCursor);
	}

	[Fact]
	public void Marche()
	{
		// After ten frames turned to +x, the camera stands between 0.9 and 0.93 high.
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle(""))).Jouer("10 look=90,0");
		Vector3 depart = Partie.Position("Main Camera");
		Assert.InRange(depart.y, 0.9f, 0.93f);
		// Fifty frames of forward input cover 3 units along x, with no drift in z or height.
		p.Jouer("50 Vertical=1");
		Vector3 arrivee = Partie.Position("Main Camera");
		Assert.Equal(3, arrivee.x - depart.x, 2);
		Assert.Equal(depart.z, arrivee.z, 3);
		Assert.Equal(depart.y, arrivee.y, 2);
		Assert.True(Player_Move.grounded || Player_Move.old_grounded);
	}

	[Fact]
	public void EspaceEnBoucle()
	{
		// Bounds run from -4 to 4 and the x_yz offset is 0,0,2. Starting at x 2 and walking 3
		// reaches 5, past 4, so x wraps by the width of 8 to -3 and z moves by the offset from 0
		// to -2.
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle("", "pos=2,1,0", "-4,-5,-4 4,10,4", decalages: "0,0,2 0,0,0 0,0,0")));
		p.Jouer("10 look=90,0", "50 Vertical=1");
		Vector3 arrivee = Partie.Position("Main Camera");
		Assert.Equal(-3, arrivee.x, 1);
		Assert.Equal(-2, arrivee.z, 2);
		Assert.InRange(arrivee.y, 0.9f, 0.93f);
	}

	[Fact]
	public void Redemarrage()
	{
		// While R is held, the restart sound plays and the field of view leaves 60.
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle(""))).Jouer("50 r show=\"Real Camera\"");
		Assert.NotEqual(-1, p.Image("sound EnigmeValise1"));
		Assert.DoesNotContain("fov=60", p.Dernier("show Real"));
		// Once R is released, the view is back at 60 and the real camera's stop shows at frame 51,
		// with no reload.
		p.Jouer("show=\"Real Camera\"");
		Assert.Contains("fov=60", p.Dernier("show Real"));
		Assert.Equal(51, p.Image("stop Real Camera"));
		Assert.Equal(-1, p.Image("LoadLevel"));
		// R held from frame 52 reloads the level about 130 frames later.
		p.Jouer("135 r");
		Assert.InRange(p.Image("LoadLevel niveau_1") - 52, 129, 132);
		// R still held in the reloaded level waits for a new press.
		p.Jouer("150 r show=\"Real Camera\"");
		Assert.Single(p.Lignes, l => l.Contains("LoadLevel"));
		Assert.Contains("fov=60", p.Dernier("show Real"));
	}

	[Fact]
	public void ObstacleRepousse()
	{
		// A trigger turned 90 degrees, half a unit along x, gives direction 90 and x 0.5. Twenty
		// frames later it has pushed the player back to about x -0.45.
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle("zone pos=0.5,1,0 rot=0,90,0 box=1,2,1 trigger texture=z Collision_is_trigger")));
		p.Jouer("");
		Assert.Equal((90, 0.5f, 0f), (Player_Move.direction_collision, Player_Move.direction_collision_x, Player_Move.direction_collision_z));
		p.Jouer("20");
		Assert.InRange(Partie.Position("Main Camera").x, -0.5f, -0.4f);
		Assert.Equal(90, Player_Move.direction_collision);
	}

	[Fact]
	public void ViserEtEchanger()
	{
		// The copy at z 18 counts as a copy of the wall because the loop count is 0,0,1, so it
		// must change with the original.
		string salle = Partie.Salle(MurNord + "50_mur_frigo\ncopie tag=Mur_nord pos=0,1,18 box=2,2,0.02 texture=50_mur_frigo\nAmbianceFrigo pos=0,1,2 audio\nest tag=Mur_est pos=2,1,0 box=0.02,2,2 texture=50_mur_blanc", copies: "0,0,1");
		Partie p = new Partie("niveau_1", ("niveau_1", salle)).Jouer("5 show=Cadre");
		// The frame sits on the aimed wall, turned to face it: 270,0,0 for a north wall and
		// 90,270,0 for an east one.
		Assert.Contains("pos=(0, 1, 2) rot=(270, 0, 0)", p.Dernier("show Cadre"));
		p.Jouer("mouse0", "");
		Assert.Equal("50_mur_interboutons", Partie.Texture("mur"));
		Assert.Equal("50_mur_interboutons", Partie.Texture("copie"));
		// The swap puts the held texture on both walls and the fridge into the inventory box on
		// the next frame. It counts one switch and parks the fridge ambience at z 999.
		Assert.Contains("6 Box 598,52,150,150 50_mur_frigo", p.Lignes);
		Assert.Equal(1, Intro.score_switches);
		Assert.Equal(6, p.Image("sound mur_interporte 0.6"));
		Assert.Equal(999, Partie.Position("AmbianceFrigo").z);
		p.Jouer("5 look=90,0 show=Cadre");
		Assert.Contains("pos=(2, 1, 0) rot=(90, 270, 0)", p.Dernier("show Cadre"));
	}

	[Fact]
	public void ReglesDesEnigmes()
	{
		// Placing the closed lift on the marked wall opens it, makes it passable and sets dialogue
		// stage 18. A second click takes the closed lift back and makes the wall solid again.
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle("\"PLACER ASCENSEUR ICI\" tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=50_mur_blanc", tenue: "50_mur_ascenseurferme")));
		p.Jouer("5", "mouse0", "");
		Assert.Equal("50_mur_ascenseurouvert", Partie.Texture("PLACER ASCENSEUR ICI"));
		Assert.True(Partie.Objet("PLACER ASCENSEUR ICI").collider.isTrigger);
		Assert.Equal(18, Echange_Texture.evolution_dialogue_pnj);
		p.Jouer("mouse0", "");
		Assert.False(Partie.Objet("PLACER ASCENSEUR ICI").collider.isTrigger);
		Assert.Contains("Box 598,52,150,150 50_mur_ascenseurferme", p.Lignes.Last(l => l.Contains("Box 598")));
	}

	[Fact]
	public void PersonnagesEtDialogue()
	{
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle(MurNord + "50_mur_Perso1")));
		p.Jouer("5", "mouse0", "");
		// The first character swap shows Perso2 or Perso3 at stage 1. A hundred frames of walking
		// away brings stage 5, and the line is gone from the last frame drawn.
		Assert.Contains(Partie.Texture("mur"), new[] { "50_mur_Perso2", "50_mur_Perso3" });
		Assert.Equal(1, Echange_Texture.evolution_dialogue_pnj);
		Assert.NotNull(p.Dernier("\"AH, A 3 DIMENSIONAL PERSON AT LAST!"));
		p.Jouer("100 look=180,0 Vertical=1");
		Assert.Equal(5, Echange_Texture.evolution_dialogue_pnj);
		string derniere = p.Dernier("Box 598,52").Split(' ')[0] + " ";
		Assert.DoesNotContain(p.Lignes, l => l.StartsWith(derniere) && l.Contains("\"AH"));
	}

	[Fact]
	public void Interface()
	{
		Partie p = new Partie("niveau_1", ("niveau_1", Partie.Salle(MurNord + "50_mur_frigo"))).Jouer("5");
		// On frame 5: the held texture, the 544 box, and the 20 by 20 crosshair while a wall is in
		// reach. Turning away drops the crosshair on frame 6.
		Assert.Contains("5 Box 598,52,150,150 50_mur_interboutons", p.Lignes);
		Assert.Contains("5 Box 544,0,256,256 -", p.Lignes);
		Assert.Contains("5 Box 390,290,20,20 -", p.Lignes);
		p.Jouer("look=180,0");
		Assert.DoesNotContain(p.Lignes, l => l.StartsWith("6 Box 390,"));
	}

	[Fact]
	public void FinDeNiveauEtDuJeu()
	{
		// In levels 2 to 4 the end trigger covers the start, so each ends on arrival.
		string fin = "\"Main Camera\" pos=0,1,0 box=0.6,1.8,0.6 controller\n\"Fin du niveau\" pos=0,1,0 box=2,2,2 trigger Fin_de_niveau";
		string lhc = Partie.Salle("lhc tag=Sol pos=23,0,-4 box=2,0.02,2 texture=gris_sol\nAmbiance_LHC audio", "pos=23,1,-4", "-30,-5,-30 30,10,30");
		Partie p = Partie.MenuPrincipal(("niveau_1", Partie.Salle("\"Fin du niveau\" pos=0,1,3 box=2,2,1 trigger texture=fin Fin_de_niveau")),
			("niveau_2", fin), ("niveau_3", fin), ("niveau_4", fin), ("niveau_5", lhc));
		// Picks level 1 from the level select, then walks into its end trigger 3 units ahead.
		p.Jouer("").Choisir("Ecran titre", 4).Choisir("4b", 1).Jouer("60 Vertical=1", "4");
		for (int n = 1; n <= 4; n++)
		{
			p.Ordre($"submit(\"Level_{n}_finished\", 1)", $"submit(\"score_levels\", {n})", $"LoadLevel niveau_{n + 1}");
		}
		Assert.Equal(4, Intro.score_levels);
		float y = Partie.Position("Main Camera").y;
		// In level 5, after 400 frames the view has widened past 60 and the camera has dropped by
		// more than a unit. Only then do the time score and the return to the title follow.
		p.Jouer("400 show=\"Real Camera\"");
		Assert.InRange(float.Parse(p.Dernier("show Real").Split("fov=")[1]), 61, 120);
		Assert.True(Partie.Position("Main Camera").y < y - 1);
		p.Jouer("401", "");
		p.Ordre("LoadLevel niveau_5", "submit(\"Level_5_finished\", 1)", "submit(\"score_levels\", 5)", "submit(\"score_time\", ", "LoadLevel niveau_0");
		Assert.Contains("Credits", p.Dernier("Box"));
	}

	[Fact]
	public void AmbianceEtDecor()
	{
		string salle = Partie.Salle(Partie.Decors3 + "\nperso tag=Mur_nord pos=6,1,3.5 box=2,2,1 texture=perso_bois_1", "pos=0,4,0");
		// The character's texture goes from bois_1 to bois_2 on frame 1, keeps it through frame
		// 20, and shows bois_3 by frame 22.
		Partie p = new Partie("niveau_3", ("niveau_3", salle)).Jouer("show=perso", "19 show=perso");
		Assert.Contains("texture=perso_bois_2", p.Dernier("1 show perso"));
		Assert.Contains("texture=perso_bois_2", p.Dernier("20 show perso"));
		p.Jouer("2 show=perso");
		Assert.Contains("texture=perso_bois_3", p.Dernier("show perso"));
		// The floor scrolls at 1.2 times 1.205 per second.
		Assert.Equal(UnityEngine.Time.time * 1.2f * 1.205f, Partie.Objet("decor_sol").renderer.material.mainTextureOffset.x, 4);
		Vector3 joueur = Partie.Position("Main Camera"), ambiance = Partie.Position("AmbianceAutoroute");
		// The road ambience follows the player's z, with height y / 3 + 21; a player at y 3 puts
		// it at 22.
		Assert.Equal((joueur.z, joueur.y / 3 + 21), (ambiance.z, ambiance.y));
	}
}
