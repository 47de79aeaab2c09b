// The title scene's jobs (the logo, the menus, the language, a new game, the level select, the
// credits and the reset of a run), through the host.
using System.Linq;
using Xunit;

public class TitreTests
{
	[Fact]
	public void LogoPuisMenuPrincipal()
	{
		Partie p = new Partie("niveau_0", ("niveau_0", Partie.Titre)).Jouer("50 show=CC show=\"Main Camera\"", "50");
		string[] logo = p.Lignes.Where(l => l.Contains("PRINENEX")).ToArray();
		// The logo runs 18 to 22 frames and its fourth frame is PRINENEX1; the menu music starts
		// at frame 101 and the menu at 102.
		Assert.InRange(logo.Length, 18, 22);
		Assert.Contains("PRINENEX1", logo[3]);
		Assert.Contains("texture=Fondperdu1", p.Dernier("show CC"));
		Assert.Contains("volume=0.75", p.Dernier("show Main"));
		Assert.Equal(-1, p.Image("Ecran titre"));
		p.Jouer("", "");
		Assert.Equal(101, p.Image("sound menu 1"));
		Assert.Equal(102, p.Image("Ecran titre"));
	}

	[Fact]
	public void NavigationDuMenuPrincipal()
	{
		Partie p = Partie.MenuPrincipal().Jouer("");
		int depart = p.Entree("Ecran titre");
		// Left, up, z, q, a and w each move back one entry; right, down, s and d move on.
		foreach (string touche in new[] { "left", "up", "z", "q", "a", "w", "right", "down", "s", "d", "right" })
		{
			p.Jouer(touche + " show=CC", "");
			Assert.Contains("texture=Fondperdu" + p.Entree("Ecran titre"), p.Dernier("show CC"));
		}
		// Six back and five on, wrapping past 1 and past 8 on the way.
		Assert.Equal((depart + 6) % 8 + 1, p.Entree("Ecran titre"));
		Assert.Equal(11, p.Lignes.Count(l => l.Contains("sound BipMolette")));
	}

	[Fact]
	public void LangueDesMenusEtDesDialogues()
	{
		string niveau = Partie.Salle("perso tag=Mur_nord pos=0,1,2 box=2,2,0.02 texture=50_mur_Perso1\nTUTO_A texture=a\nTUTO_B texture=b");
		// Entry 6 switches the menus, the dialogues and the tutorial textures to French.
		Partie p = Partie.MenuPrincipal(("niveau_1", niveau)).Jouer("").Choisir("Ecran titre", 6);
		Assert.Contains("Ecran titre6_fr", p.Dernier("Ecran titre"));
		p.Choisir("Ecran titre", 4);
		Assert.Contains("4b1_fr", p.Dernier("4b"));
		p.Choisir("4b", 1).Jouer("5", "mouse0", "");
		Assert.NotNull(p.Dernier("\"AH, ENFIN UNE PERSONNE EN 3 DIMENSIONS"));
		Assert.Equal("50_mur_tutorial_fr", Partie.Texture("TUTO_A"));
	}

	[Fact]
	public void NouvellePartie()
	{
		Partie p = Partie.MenuPrincipal().Jouer("").Choisir("Ecran titre", 2).Jouer("1000");
		int[] images = Enumerable.Range(1, 8).Select(i => p.Image(" Intro" + i)).ToArray();
		// The intro pictures come 200, 200, 150, 75 and 100 frames apart. The bug sound comes with
		// the fourth, and level 1 loads 200 frames after the sixth.
		Assert.InRange(images[1] - images[0], 199, 202);
		Assert.InRange(images[2] - images[1], 199, 202);
		Assert.InRange(images[3] - images[2], 149, 152);
		Assert.InRange(images[4] - images[3], 74, 77);
		Assert.InRange(images[5] - images[4], 99, 102);
		Assert.True(images[5] < images[6] && images[6] < images[7]);
		Assert.InRange(p.Image("sound bug") - images[3], 0, 1);
		Assert.True(p.Image("sound EnigmeValise1") >= images[5]);
		Assert.InRange(p.Image("LoadLevel niveau_1") - images[5], 199, 202);
		Assert.Equal(1, Intro.starting_level);

		p = Partie.MenuPrincipal().Jouer("").Choisir("Ecran titre", 2).Jouer("return");
		// Return skips the intro, and level 1 loads two frames after its first picture.
		Assert.Equal(p.Image("Intro1") + 2, p.Image("LoadLevel niveau_1"));
	}

	[Fact]
	public void ChoixDuNiveau()
	{
		Partie p = Partie.MenuPrincipal().Jouer("").Choisir("Ecran titre", 4);
		Assert.Contains("4b1_en", p.Dernier("4b"));
		// Up from entry 1 wraps to 6.
		p.Jouer("up", "");
		Assert.Equal(6, p.Entree("4b"));
		p.Jouer("down", "");
		Assert.Equal(1, p.Entree("4b"));
		p.Choisir("4b", 3);
		Assert.NotEqual(-1, p.Image("LoadLevel niveau_3"));
		Assert.Equal(3, Intro.starting_level);

		p = Partie.MenuPrincipal().Jouer("").Choisir("Ecran titre", 4).Jouer("up", "", "return", "");
		// Return on entry 6 goes back to the title menu at entry 4.
		Assert.Contains("Ecran titre4_en", p.Dernier("Box"));
	}

	[Fact]
	public void Generique()
	{
		Partie p = Partie.MenuPrincipal().Jouer("").Choisir("Ecran titre", 8);
		Assert.Contains("Credits", p.Dernier("Box"));
		Assert.NotEqual(-1, p.Image("sound credits 0.8"));
		// Each of these keys leaves the credits for title entry 8, and return opens them again.
		foreach (string touche in new[] { "right", "down", "s", "d", "return" })
		{
			p.Jouer(touche, "");
			Assert.Contains("Ecran titre8_en", p.Dernier("Box"));
			p.Jouer("return", "");
			Assert.Contains("Credits", p.Dernier("Box"));
		}
	}

	[Fact]
	public void RetourAuTitreRemetLaPartieAZero()
	{
		string niveau = Partie.Salle("lhc tag=Sol pos=23,0,-4 box=2,0.02,2 texture=gris_sol\nAmbiance_LHC audio", "pos=23,1,-4", "-30,-5,-30 30,10,30");
		Partie p = Partie.MenuPrincipal(("niveau_5", niveau)).Jouer("").Choisir("Ecran titre", 4).Choisir("4b", 5).Jouer("801");
		// Level 5 picked from the select submits one level score and no time by frame 801.
		Assert.NotEqual(-1, p.Image("ExternalCall kongregate.stats.submit(\"score_levels\", 1)"));
		Assert.Equal(-1, p.Image("score_time"));
		// Going back to the title zeroes the run's scores, start level and times.
		p.Jouer("");
		Assert.Equal((0, 0, 0, 0f, 0f), (Intro.score_levels, Intro.score_switches, Intro.starting_level, Intro.score_time, Intro.time_level));
		Assert.Equal("niveau_0", Intro.level);
	}
}
