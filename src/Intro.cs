/*
 * Runs the title scene as a state machine keyed by the string menu_actuel. Update reads mouse and
 * keys to move a selection index, switch between the opening animation, main menu, level select,
 * credits and an intro slideshow, and load gameplay scenes. OnGUI picks the textures and music for
 * the current state and draws them. Both methods share numero_menu, whose meaning depends on the
 * state (animation frame, highlighted item or slideshow step), and the timestamp temps, which
 * Start seeds. Static fields carry language, level name, an end flag and score counters across
 * scene loads.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

/// <summary>
/// MonoBehaviour driving the title screen; it expects an AudioSource on the same object (used
/// through audio) and a camera on its transform (used for screen size in OnGUI).
/// </summary>
[Serializable]
public class Intro : MonoBehaviour
{
    /// <summary>
    /// Boxed Rect that OnGUI rebuilds on every call and passes to GUI.Box for the menu image.
    /// </summary>
    public object gui_menu;

    public object gui_fond_uni;

    /// <summary>
    /// Style passed to GUI.Box with the menu texture; set in the inspector.
    /// </summary>
    public GUIStyle style_affichage_menu;

    /// <summary>
    /// Foreground image chosen by OnGUI from menu_actuel, numero_menu and langue. It is loaded with
    /// Resources.Load on every GUI call.
    /// </summary>
    public object texture_affichage_menu;

    /// <summary>
    /// Background texture that OnGUI applies to the material of the object named CC.
    /// </summary>
    public object texture_fond_uni;

    /// <summary>
    /// Pixel size, 894 by 671, that OnGUI compares against the camera's pixelWidth and pixelHeight
    /// before drawing.
    /// </summary>
    public int taille_fond_x;

    public int taille_fond_y;

    /// <summary>
    /// Shared index whose meaning depends on menu_actuel. In Intro it is an animation frame from 1
    /// to 4, in Principal a highlighted item from 1 to 8, in Niveau an item from 1 to 6, and in
    /// Intro_images a slideshow step from 1 upward.
    /// </summary>
    public int numero_menu;

    /// <summary>
    /// Current state name. Only the exact strings Intro, Principal, Niveau, Nouveau, Credits and
    /// Intro_images are tested, so any other value matches no branch in Update or OnGUI.
    /// </summary>
    public string menu_actuel;

    /// <summary>
    /// Timestamp in seconds from Time.time, held as object. Comparisons and arithmetic on it
    /// therefore go through RuntimeServices.InvokeBinaryOperator at runtime.
    /// </summary>
    public object temps;

    /// <summary>
    /// In the slideshow this is 0 on the first Update of a step and 1 after that. From step 6 on it
    /// counts Update calls up to temps_intro_max.
    /// </summary>
    public int temps_intro;

    /// <summary>
    /// Number of Update calls each flicker frame lasts in slideshow steps 6 to 8. It is set to 12
    /// at step 1, then recomputed after every flicker change.
    /// </summary>
    public float temps_intro_max;

    /// <summary>
    /// Holds the GameObject found by name CC on each OnGUI call; its renderer receives the
    /// background texture.
    /// </summary>
    public object target_fond_uni;

    /// <summary>
    /// Last sound clip loaded from Resources before it is played with PlayOneShot.
    /// </summary>
    public object son_menu;

    /// <summary>
    /// Static, so the language survives scene loads. Only en and fr are handled; the menu screens
    /// treat any value other than fr as English.
    /// </summary>
    [NonSerialized]
    public static string langue = "en";

    /// <summary>
    /// Name of the current level. A static value, so a gameplay scene can leave it changed when the
    /// title scene loads again, and Update then resets it along with the scores.
    /// </summary>
    [NonSerialized]
    public static string level = "niveau_0";

    /// <summary>
    /// Static flag. When it is 1, the next Update clears it and switches to the credits.
    /// </summary>
    [NonSerialized]
    public static int findujeu;

    public AudioClip musique_menu_principal;

    public AudioClip musique_intro_images;

    public AudioClip musique_intro_images_bug;

    public AudioClip musique_credits;

    /// <summary>
    /// Score and progress counters kept static across scene loads. Update zeroes all five when
    /// level is not niveau_0.
    /// </summary>
    [NonSerialized]
    public static float score_time;

    [NonSerialized]
    public static float time_level;

    /// <summary>
    /// Level the run began from: 1 for a new game or the intro slideshow, 1 to 5 when chosen from
    /// the level select.
    /// </summary>
    [NonSerialized]
    public static int starting_level;

    [NonSerialized]
    public static int score_switches;

    [NonSerialized]
    public static int score_levels;

    /// <summary>
    /// Starts in the Intro animation at frame 1, with the 894 by 671 size thresholds used by OnGUI.
    /// </summary>
    public Intro()
    {
        taille_fond_x = 894;
        taille_fond_y = 671;
        numero_menu = 1;
        menu_actuel = "Intro";
    }

    /// <summary>
    /// Seeds temps so the Intro animation in OnGUI starts stepping from the scene's start time.
    /// </summary>
    public virtual void Start()
    {
        // Time.time counts from application start, not scene load, so this value is large when the
        // scene is entered again later.
        temps = Time.time;
    }

    /// <summary>
    /// Handles input once per frame. It restores per-run state, manages the cursor, then dispatches
    /// on menu_actuel through a chain of else branches, so only one state's input block runs per
    /// frame.
    /// </summary>
    public virtual void Update()
    {
        // Returning to this scene from a level resets the level name and every score counter, so a
        // new run starts from zero.
        if (level != "niveau_0")
        {
            level = "niveau_0";
            score_time = 0;
            time_level = 0;
            score_switches = 0;
            starting_level = 0;
            score_levels = 0;
        }

        // A left click or any navigation, confirm or letter key hides and locks the cursor; Escape
        // below releases it again.
        if (Input.GetMouseButtonDown(0) || Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("return") || Input.GetKeyDown("enter") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("a") || Input.GetKeyDown("w"))
        {
            Screen.showCursor = false;
            Screen.lockCursor = true;
        }

        if (Input.GetKeyDown("escape"))
        {
            Screen.showCursor = true;
            Screen.lockCursor = false;
        }

        // This check runs before the state dispatch, so the Credits branch can act in the same
        // frame.
        if (findujeu == 1)
        {
            findujeu = 0;
            menu_actuel = "Credits";
        }

        // Main menu: eight items that wrap around. Up, left, z, q, a and w step back; down, right,
        // s and d step forward.
        if (menu_actuel == "Principal")
        {
            if (Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("a") || Input.GetKeyDown("w"))
            {
                numero_menu--;
                // This volume is short-lived: OnGUI resets audio.volume in the Principal state on
                // every call. The forward branch uses the PlayOneShot volume scale instead.
                audio.volume = 0.5f;
                son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
                audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)));
                // Wraps below the first item, so pressing up on item 1 gives 0, which becomes 8.
                if (numero_menu == 0)
                {
                    numero_menu = 8;
                }
            }

            if (Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d"))
            {
                numero_menu++;
                son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
                audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.5f);
                // Wraps past the last item: 8 plus 1 gives 9, which becomes 1.
                if (numero_menu == 9)
                {
                    numero_menu = 1;
                }
            }

            if (Input.GetKeyDown("return") || Input.GetKeyDown("enter"))
            {
                // Only items 2, 4, 6 and 8 react to confirm; the odd items are ignored here.
                switch (numero_menu)
                {
                    case 2:
                    {
                        son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                        audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                        menu_actuel = "Nouveau";
                        // This second assignment is the one that takes effect, so confirming item
                        // 2 starts the slideshow at step 1 with its own music and a fresh
                        // timestamp.
                        menu_actuel = "Intro_images";
                        numero_menu = 1;
                        starting_level = 1;
                        audio.Stop();
                        audio.clip = musique_intro_images;
                        audio.Play();
                        temps = Time.time;
                        break;
                    }

                    // Opens the level select with its first entry highlighted.
                    case 4:
                    {
                        son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                        audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                        numero_menu = 1;
                        menu_actuel = "Niveau";
                        break;
                    }

                    // Unlike the other entries, opening the credits plays no confirm sound here;
                    // OnGUI switches the music.
                    case 8:
                    {
                        menu_actuel = "Credits";
                        numero_menu = 1;
                        break;
                    }

                    case 6:
                    {
                        son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                        audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                        // Toggles between the two languages. Any other value is left unchanged by
                        // the else-if.
                        if (langue == "en")
                        {
                            langue = "fr";
                        }
                        else
                        {
                            if (langue == "fr")
                            {
                                langue = "en";
                            }
                        }

                        break;
                    }
                }
            }
        }
        else
        {
            // Level select: six entries that wrap. Entries 1 to 5 load niveau_1 to niveau_5, and
            // entry 6 goes back to the main menu.
            if (menu_actuel == "Niveau")
            {
                if (Input.GetKeyDown("left") || Input.GetKeyDown("up") || Input.GetKeyDown("z") || Input.GetKeyDown("q") || Input.GetKeyDown("a") || Input.GetKeyDown("w"))
                {
                    numero_menu--;
                    son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
                    audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.5f);
                    if (numero_menu == 0)
                    {
                        numero_menu = 6;
                    }
                }

                if (Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d"))
                {
                    numero_menu++;
                    son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
                    audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.5f);
                    if (numero_menu == 7)
                    {
                        numero_menu = 1;
                    }
                }

                if (Input.GetKeyDown("return") || Input.GetKeyDown("enter"))
                {
                    // Each level entry records its number in starting_level before
                    // Application.LoadLevel, so the static value is already set when the level
                    // scene runs.
                    switch (numero_menu)
                    {
                        case 1:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            starting_level = 1;
                            Application.LoadLevel("niveau_1");
                            break;
                        }

                        case 2:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            starting_level = 2;
                            Application.LoadLevel("niveau_2");
                            break;
                        }

                        case 3:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            starting_level = 3;
                            Application.LoadLevel("niveau_3");
                            break;
                        }

                        case 4:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            starting_level = 4;
                            Application.LoadLevel("niveau_4");
                            break;
                        }

                        case 5:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            starting_level = 5;
                            Application.LoadLevel("niveau_5");
                            break;
                        }

                        case 6:
                        {
                            son_menu = (AudioClip)Resources.Load("Sounds/BipMoletteValidation");
                            audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)), 0.8f);
                            // Returns to the main menu with item 4 highlighted, the entry that
                            // opened this screen.
                            numero_menu = 4;
                            menu_actuel = "Principal";
                            break;
                        }
                    }
                }
            }
            else
            {
                // Forward or confirm keys step numero_menu back by one, wrapping 0 to 8, with the
                // same sound handling as the main menu.
                if (menu_actuel == "Nouveau")
                {
                    if (Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
                    {
                        numero_menu--;
                        audio.volume = 0.5f;
                        son_menu = (AudioClip)Resources.Load("Sounds/BipMolette");
                        audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)));
                        if (numero_menu == 0)
                        {
                            numero_menu = 8;
                        }
                    }
                }
                else
                {
                    if (menu_actuel == "Credits")
                    {
                        // Any forward or confirm key leaves the credits with item 8, the Credits
                        // entry, highlighted.
                        if (Input.GetKeyDown("right") || Input.GetKeyDown("down") || Input.GetKeyDown("s") || Input.GetKeyDown("d") || Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
                        {
                            numero_menu = 8;
                            menu_actuel = "Principal";
                        }
                    }
                    else
                    {
                        // Timed slideshow. Each step waits a fixed time measured from temps, then
                        // advances and resets temps. Confirm skips straight to niveau_1.
                        if (menu_actuel == "Intro_images")
                        {
                            if (Input.GetKeyDown("enter") || Input.GetKeyDown("return"))
                            {
                                Application.LoadLevel("niveau_1");
                            }

                            // Steps 1 and 2 are plain ifs, not else-ifs. When a step advances, the
                            // next step's block runs in the same Update, sets temps_intro to 1 and
                            // sees about zero elapsed time.
                            if (numero_menu == 1)
                            {
                                // Flicker length for steps 6 to 8 starts at 12 Update calls; it is
                                // set here because step 1 is always entered first.
                                temps_intro_max = 12;
                                // After 4 seconds on step 1, move to step 2.
                                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 4)))
                                {
                                    numero_menu++;
                                    temps = Time.time;
                                }
                            }

                            if (numero_menu == 2)
                            {
                                if (temps_intro == 0)
                                {
                                    temps_intro = 1;
                                }

                                // Step 2 also lasts 4 seconds; clearing temps_intro marks the next
                                // step's first frame.
                                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 4)))
                                {
                                    numero_menu++;
                                    temps = Time.time;
                                    temps_intro = 0;
                                }
                            }

                            if (numero_menu == 3)
                            {
                                if (temps_intro == 0)
                                {
                                    temps_intro = 1;
                                }

                                // Step 3 lasts 3 seconds.
                                if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 3)))
                                {
                                    numero_menu++;
                                    temps = Time.time;
                                    temps_intro = 0;
                                }
                            }
                            else
                            {
                                // Step 4 switches the music once, on its first Update while
                                // temps_intro is 0, and lasts 1.5 seconds.
                                if (numero_menu == 4)
                                {
                                    if (temps_intro == 0)
                                    {
                                        audio.Stop();
                                        audio.clip = musique_intro_images_bug;
                                        audio.Play();
                                        temps_intro = 1;
                                    }

                                    if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 1.5f)))
                                    {
                                        numero_menu++;
                                        temps = Time.time;
                                        temps_intro = 0;
                                    }
                                }
                                else
                                {
                                    if (numero_menu == 5)
                                    {
                                        // Step 5 lasts 2 seconds and has no first-frame action.
                                        if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 2)))
                                        {
                                            numero_menu++;
                                            temps = Time.time;
                                            temps_intro = 0;
                                        }
                                    }
                                    else
                                    {
                                        // From step 6 on, the image flickers among steps 6, 7 and
                                        // 8 by counting Update calls rather than seconds. The
                                        // flicker timer temps is not reset, so all of steps 6 to 8
                                        // share one 4 second window.
                                        if (numero_menu >= 6)
                                        {
                                            // The sound plays on entry to step 6 and again after
                                            // every flicker change, since each change resets
                                            // temps_intro to 0.
                                            if (temps_intro == 0)
                                            {
                                                son_menu = (AudioClip)Resources.Load("Sounds/EnigmeValise1");
                                                audio.PlayOneShot((AudioClip)RuntimeServices.Coerce(son_menu, typeof(AudioClip)));
                                            }

                                            temps_intro++;
                                            // When the count reaches temps_intro_max, the image
                                            // moves to the next frame, wrapping 8 to 6. The next
                                            // length is 100 minus 15 per elapsed second. For
                                            // example, after 1 second it is 85 calls, and after 3
                                            // seconds it is 55.
                                            if (!(temps_intro < temps_intro_max))
                                            {
                                                temps_intro = 0;
                                                numero_menu++;
                                                temps_intro_max = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", 100, RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 15)));
                                                if (numero_menu > 8)
                                                {
                                                    numero_menu = 6;
                                                }
                                            }

                                            // Whatever the flicker position, more than 4 seconds
                                            // in steps 6 to 8 ends the slideshow and loads the
                                            // first level.
                                            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", RuntimeServices.InvokeBinaryOperator("op_Subtraction", Time.time, temps), 4)))
                                            {
                                                numero_menu = 7;
                                                Application.LoadLevel("niveau_1");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Chooses textures and music for the current state, then draws them. OnGUI can run several
    /// times per frame, so any time-based stepping here is driven by temps rather than by call
    /// count.
    /// </summary>
    public virtual void OnGUI()
    {
        // Opening animation. Each call on which temps is behind Time.time advances one frame and
        // moves temps forward 0.1 seconds. Frames therefore change about ten times a second and
        // cycle 1 to 4.
        if (menu_actuel == "Intro")
        {
            if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", temps, Time.time)))
            {
                numero_menu++;
                // Adding to temps instead of resetting it to Time.time lets the animation catch
                // up. If temps is 0.3 seconds behind, the next three calls each advance one frame.
                temps = RuntimeServices.InvokeBinaryOperator("op_Addition", temps, 0.1f);
            }

            if (numero_menu > 4)
            {
                numero_menu = 1;
            }

            switch (numero_menu)
            {
                case 1:
                {
                    texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/PRINENEX1");
                    texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                    break;
                }

                case 2:
                {
                    texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/PRINENEX2");
                    texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                    break;
                }

                case 3:
                {
                    texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/PRINENEX3");
                    texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                    break;
                }

                case 4:
                {
                    texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/PRINENEX4");
                    texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                    break;
                }
            }

            // Between 0.5 and 2 seconds of application time the volume falls linearly: 1.25 minus
            // t/2 gives 1.0 at t=0.5 and 0.25 at t=2.
            if (!(Time.time <= 0.5f))
            {
                audio.volume = 1.25f - (Time.time / 2);
            }

            // After 2 seconds of application time the animation ends and the main menu music
            // starts. Because Time.time is not reset by scene loads, a later return to this scene
            // passes this test on the first call.
            if (!(Time.time <= 2))
            {
                audio.volume = 1;
                menu_actuel = "Principal";
                audio.clip = musique_menu_principal;
                audio.Play();
            }
        }
        else
        {
            // The blocks below are separate ifs, so the state set by Update is drawn; Intro is
            // excluded by the outer else.
            if (menu_actuel == "Principal")
            {
                // Volume swings with a sine wave around 0.6 with amplitude 1/6, so it stays
                // between about 0.43 and 0.77.
                audio.volume = 0.6f + (Mathf.Sin(Time.time - 2) / 6);
                // Restarts the menu music only when another clip is loaded, so returning from
                // credits or the slideshow switches tracks without restarting it on every call.
                if (audio.clip != musique_menu_principal)
                {
                    audio.clip = musique_menu_principal;
                    audio.Play();
                }

                // Each main menu item has its own title image and background, in French or, for
                // any other language value, English.
                if (langue == "fr")
                {
                    switch (numero_menu)
                    {
                        case 1:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre1_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                            break;
                        }

                        case 2:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre2_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu2");
                            break;
                        }

                        case 3:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre3_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu3");
                            break;
                        }

                        case 4:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre4_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 5:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre5_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu5");
                            break;
                        }

                        case 6:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre6_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu6");
                            break;
                        }

                        case 7:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre7_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu7");
                            break;
                        }

                        case 8:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre8_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu8");
                            break;
                        }
                    }
                }
                else
                {
                    switch (numero_menu)
                    {
                        case 1:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre1_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu1");
                            break;
                        }

                        case 2:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre2_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu2");
                            break;
                        }

                        case 3:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre3_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu3");
                            break;
                        }

                        case 4:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre4_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 5:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre5_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu5");
                            break;
                        }

                        case 6:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre6_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu6");
                            break;
                        }

                        case 7:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre7_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu7");
                            break;
                        }

                        case 8:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Ecran titre8_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu8");
                            break;
                        }
                    }
                }
            }

            // The level select reuses the main menu music and volume curve. Its six images share
            // one background, Fondperdu4.
            if (menu_actuel == "Niveau")
            {
                audio.volume = 0.6f + (Mathf.Sin(Time.time - 2) / 6);
                if (audio.clip != musique_menu_principal)
                {
                    audio.clip = musique_menu_principal;
                    audio.Play();
                }

                if (langue == "fr")
                {
                    switch (numero_menu)
                    {
                        case 1:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b1_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 2:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b2_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 3:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b3_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 4:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b4_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 5:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b5_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 6:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b6_fr");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }
                    }
                }
                else
                {
                    switch (numero_menu)
                    {
                        case 1:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b1_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 2:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b2_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 3:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b3_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 4:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b4_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 5:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b5_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }

                        case 6:
                        {
                            texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/4b6_en");
                            texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu4");
                            break;
                        }
                    }
                }
            }

            // Credits use a fixed volume and their own track, swapped in once the clip differs.
            if (menu_actuel == "Credits")
            {
                audio.volume = 0.8f;
                if (audio.clip != musique_credits)
                {
                    audio.clip = musique_credits;
                    audio.Play();
                }

                texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Credits");
                texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu0");
            }

            // The slideshow image follows the step number. Steps 6 to 8 are the flicker frames.
            // The music for this state is set by Update, not here.
            if (menu_actuel == "Intro_images")
            {
                switch (numero_menu)
                {
                    case 1:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro1");
                        break;
                    }

                    case 2:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro2");
                        break;
                    }

                    case 3:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro3");
                        break;
                    }

                    case 4:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro4");
                        break;
                    }

                    case 5:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro5");
                        break;
                    }

                    case 6:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro6");
                        break;
                    }

                    case 7:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro7");
                        break;
                    }

                    case 8:
                    {
                        texture_affichage_menu = (Texture2D)Resources.Load("niveau_0/Intro8");
                        break;
                    }
                }

                texture_fond_uni = (Texture2D)Resources.Load("niveau_0/Fondperdu0");
            }
        }

        // Built but not passed to any draw call in this method.
        gui_fond_uni = new Rect(0, 0, 10000, 7000);
        // The object named CC is looked up by name on every GUI call; if it is absent the cast
        // yields null and the material access fails.
        target_fond_uni = GameObject.Find("CC");
        ((GameObject)target_fond_uni).transform.renderer.material.mainTexture = (Texture)texture_fond_uni;
        // Each branch draws a width-by-width square box at x 0, shifted up by half the difference
        // between width and height. For example, a 1024 by 768 camera gives a 1024 square at y =
        // -128, centered vertically on the screen.
        if (!(taille_fond_x <= transform.camera.pixelWidth))
        {
            gui_menu = new Rect(0, 0 - (Mathf.Abs(transform.camera.pixelWidth - transform.camera.pixelHeight) / 2f), transform.camera.pixelWidth, transform.camera.pixelWidth);
            // GUI.Box is called through UnityRuntimeServices.Invoke because the rect and texture
            // are held as object; the overload is chosen from their runtime types.
            UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[] { gui_menu, texture_affichage_menu, style_affichage_menu }, typeof(MonoBehaviour));
        }
        else
        {
            if (!(taille_fond_y <= transform.camera.pixelHeight))
            {
                gui_menu = new Rect(0, 0 - (Mathf.Abs(transform.camera.pixelWidth - transform.camera.pixelHeight) / 2f), transform.camera.pixelWidth, transform.camera.pixelWidth);
                UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[] { gui_menu, texture_affichage_menu, style_affichage_menu }, typeof(MonoBehaviour));
            }
            else
            {
                gui_menu = new Rect(0, 0 - (Mathf.Abs(transform.camera.pixelWidth - transform.camera.pixelHeight) / 2f), transform.camera.pixelWidth, transform.camera.pixelWidth);
                UnityRuntimeServices.Invoke(typeof(GUI), "Box", new object[] { gui_menu, texture_affichage_menu, style_affichage_menu }, typeof(MonoBehaviour));
            }
        }
    }

    /// <summary>
    /// Hides and locks the cursor, the same effect Update applies on navigation input.
    /// </summary>
    public virtual void Main()
    {
        Screen.showCursor = false;
        Screen.lockCursor = true;
    }
}
