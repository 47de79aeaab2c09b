/*
 * Drives a first-person player through looping levels and manages each level's scripted side
 * effects. Start reads marker objects to find each level's box and the offsets applied when
 * crossing a face. Update then runs once per frame in a fixed order: restart handling, per-level
 * raycasts that set climb and blocking flags, velocity from input and gravity, wrapping the
 * position around the box, CharacterController.Move, and finally per-level audio, texture
 * scrolling and dialogue progress. The static grounded, direction_collision and dialogue counters
 * are shared with other classes: Intro holds level and score state, and Echange_Texture holds
 * dialogue progress. The trigger callbacks push the player away from a stored collision point and
 * direction.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Unity serializes the public instance fields, so Inspector values replace the constructor
/// defaults; the [NonSerialized] statics are shared by every instance and keep their value across
/// scene loads.
/// </summary>
[Serializable]
public class Player_Move : MonoBehaviour
{
	/// <summary>
	/// Defaults for a new component: 3 units/s walking, gravity 20 units/s², fall speed capped at
	/// -15 units/s, jump speed 8, and the bag-sound toggle starting in state 1.
	/// </summary>
	public Player_Move()
	{
		this.speed = 3f;
		this.gravity = 20.0f;
		// Used as the floor for vertical velocity while airborne. With gravity 20, a fall from
		// rest reaches this cap after 0.75 s.
		this.chute_max = -15;
		this.moveDirection = Vector3.zero;
		this.jumpSpeed = 8f;
		// Two-state toggle, 1 or 2, for the train level's alternating bag sounds. It decides which
		// bag plays when the sine wave changes sign.
		this.son_sac_ondulation = 1;
		this.old_movedirection = new Vector3(0.0f, 0.0f, 0.0f);
	}
	
	public float speed;
	
	public float gravity;
	
	public int chute_max;
	
	private Vector3 moveDirection;
	
	/// <summary>
	/// Written only at the end of Update from the CharacterController's Below flag. The level-3
	/// branch can also force it true early in the frame.
	/// </summary>
	[NonSerialized]
	public static bool grounded;
	
	/// <summary>
	/// Snapshot of grounded taken at the start of each Update, before this frame's Move changes it.
	/// </summary>
	[NonSerialized]
	public static bool old_grounded;
	
	public float jumpSpeed;
	
	/// <summary>
	/// Grows only while the player stands in the level-5 zone. Above 4 it ends the game, and it
	/// also drives the camera zoom and sinking effect.
	/// </summary>
	public float plop;
	
	/// <summary>
	/// Every level-specific branch compares this against names such as "niveau_1", so a value that
	/// matches none of them runs only the shared movement and wrapping.
	/// </summary>
	public string nom_du_niveau;
	
	/// <summary>
	/// Reused as scratch space for any looked-up GameObject, not only the loop markers.
	/// </summary>
	public object target_boucle_xyz;
	
	/// <summary>
	/// Level box bounds are read in Start from the "Boucle" markers as boxed values. In level 4
	/// they are replaced each frame with boxed ints for the current carriage, and all comparisons
	/// on them go through runtime operator dispatch.
	/// </summary>
	public object limite_niveau_x_moins;
	
	public object limite_niveau_bas;
	
	public object limite_niveau_z_moins;
	
	public object limite_niveau_x_plus;
	
	public object limite_niveau_haut;
	
	public object limite_niveau_z_plus;
	
	/// <summary>
	/// Offsets applied to the other two axes when the player wraps across an axis. ajustement_x_*
	/// applies on an x wrap, ajustement_y_* on a y wrap, and ajustement_z_* on a z wrap. Each is
	/// added when crossing the low face and subtracted when crossing the high face.
	/// </summary>
	public object ajustement_x_y;
	
	public object ajustement_x_z;
	
	public object ajustement_y_x;
	
	public object ajustement_y_z;
	
	public object ajustement_z_x;
	
	public object ajustement_z_y;
	
	/// <summary>
	/// Declared for cross-level transition data; this class neither reads nor writes them.
	/// </summary>
	[NonSerialized]
	public static object transition_niveau_x;
	
	[NonSerialized]
	public static object transition_niveau_y;
	
	[NonSerialized]
	public static object transition_niveau_z;
	
	[NonSerialized]
	public static object transition_niveau_rx;
	
	[NonSerialized]
	public static object transition_niveau_ry;
	
	[NonSerialized]
	public static object transition_niveau_rz;
	
	/// <summary>
	/// Both are reused by every raycast in Update, so each hit overwrites the previous one's data.
	/// </summary>
	public Ray ray_test;
	
	public RaycastHit ray_cible;
	
	/// <summary>
	/// Per-frame flags, reset to 0 at the top of Update. special_echelle turns off gravity and
	/// allows upward motion. Each wall flag zeroes velocity on one axis in one direction: ouest -x,
	/// est +x, nord +z, sud -z.
	/// </summary>
	public int special_echelle;
	
	public int special_mur_invisible_nord;
	
	public int special_mur_invisible_sud;
	
	public int special_mur_invisible_est;
	
	public int special_mur_invisible_ouest;
	
	/// <summary>
	/// Accumulates horizontal speed divided by 100 each frame and is folded back below 2.
	/// </summary>
	public float distance_parcourue;
	
	public float joueur_coince_dans_mur;
	
	public float offset;
	
	/// <summary>
	/// Set to 1 for a frame when the level-3 ground ray hits the bramble texture. That forces an
	/// upward velocity of 2 and stops brambles from acting as walls.
	/// </summary>
	public int sautiller;
	
	[NonSerialized]
	public static float deplacement_depuis_dialogue = 200.0f;
	
	public int son_sac_ondulation;
	
	public object sac_1;
	
	public object sac_2;
	
	public object distance_sacs;
	
	public object distance_sacs_v3;
	
	[NonSerialized]
	public static float deplacement_voulu_depuis_deplacement_effectif;
	
	/// <summary>
	/// Despite its type and name, this holds the player's position at the start of Update, used to
	/// measure the frame's displacement.
	/// </summary>
	public Vector3 old_movedirection;
	
	[NonSerialized]
	public static int direction_collision = -1;
	
	/// <summary>
	/// Reference point for trigger pushes. This class only reads these, comparing each against the
	/// player's position.
	/// </summary>
	[NonSerialized]
	public static float direction_collision_x;
	
	[NonSerialized]
	public static float direction_collision_y;
	
	[NonSerialized]
	public static float direction_collision_z;
	
	/// <summary>
	/// Time.time when R was last pressed, or 0 when no restart is in progress. Any positive value
	/// means the zoom-and-reload sequence is running.
	/// </summary>
	public float redemarrage;
	
	public object son_redemarrage;
	
	public object scene_camera;
	
	/// <summary>
	/// Must run before Update, because the wrap code does arithmetic on the limit and adjustment
	/// fields filled here. A level missing any of the five "Boucle" markers leaves those fields
	/// unusable.
	/// </summary>
	public virtual void Start()
	{
		// Update later plays sounds through this object's audio and changes its camera field of
		// view.
		this.scene_camera = GameObject.Find("Real Camera");
		this.son_redemarrage = Resources.Load("Sounds/EnigmeValise1");
		if (this.nom_du_niveau == "niveau_1")
		{
			// Only level 1 plays a sound at load, through the camera's audio via dynamic property
			// access. It swaps the tutorial wall textures only when Intro.langue is "fr".
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.scene_camera, "audio"), "PlayOneShot", new object[]{Resources.Load("Sounds/EnigmeValise2")}, typeof(MonoBehaviour));
			if (Intro.langue == "fr")
			{
				this.target_boucle_xyz = GameObject.Find("TUTO_A");
				((GameObject)this.target_boucle_xyz).transform.renderer.material.mainTexture = (Texture)Resources.Load(this.nom_du_niveau + "/50_mur_tutorial_fr");
				this.target_boucle_xyz = GameObject.Find("TUTO_B");
				((GameObject)this.target_boucle_xyz).transform.renderer.material.mainTexture = (Texture)Resources.Load(this.nom_du_niveau + "/50_mur_tutorial_fr_2");
			}
		}
		// "Boucle -xyz" marks the low corner of the box on all three axes, and "Boucle xyz" marks
		// the high corner. The box size on each axis is the high value minus the low value.
		this.target_boucle_xyz = GameObject.Find("Boucle -xyz");
		this.limite_niveau_x_moins = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "x");
		this.limite_niveau_bas = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "y");
		this.limite_niveau_z_moins = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "z");
		this.target_boucle_xyz = GameObject.Find("Boucle xyz");
		this.limite_niveau_x_plus = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "x");
		this.limite_niveau_haut = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "y");
		this.limite_niveau_z_plus = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "z");
		// The three remaining markers provide only the offsets for the two other axes of each wrap
		// direction. The marker's own coordinate on its named axis is not read.
		this.target_boucle_xyz = GameObject.Find("Boucle x_yz");
		this.ajustement_x_y = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "y");
		this.ajustement_x_z = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "z");
		this.target_boucle_xyz = GameObject.Find("Boucle y_xz");
		this.ajustement_y_x = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "x");
		this.ajustement_y_z = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "z");
		this.target_boucle_xyz = GameObject.Find("Boucle z_xy");
		this.ajustement_z_x = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "x");
		this.ajustement_z_y = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "position"), "y");
	}
	
	/// <summary>
	/// The sections depend on their order. The special_* flags must be set before velocity is
	/// built. Wrapping must happen before Move so the controller moves from the wrapped position.
	/// Gravity is applied after Move, so this frame's step uses last frame's vertical speed.
	/// </summary>
	public virtual void Update()
	{
		// The first frame in a new scene records it as the current level and starts that level's
		// timer, which is later used for the score time. It also clears any leftover trigger push
		// direction.
		if (this.nom_du_niveau != Intro.level)
		{
			Intro.level = this.nom_du_niveau;
			Intro.time_level = Time.time;
			Player_Move.direction_collision = -1;
		}
		if (Input.GetKeyDown("r"))
		{
			this.redemarrage = Time.time;
			UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.scene_camera, "audio"), "PlayOneShot", new object[]{this.son_redemarrage}, typeof(MonoBehaviour));
		}
		// A key still held from before a reload has no press time in this scene, and waits for
		// a new press.
		if (Input.GetKey("r") && this.redemarrage > 0)
		{
			// Zoom grows with the cube of the seconds t since R was pressed: fov = 60 + 2.8·t³ +
			// t. At t = 1 it is 63.8, at t = 2 it is 84.4, and at t = 2.6 it is about 111.8, just
			// before the reload.
			float champ_de_vision = 60 + (Time.time - this.redemarrage) * (Time.time - this.redemarrage) * (Time.time - this.redemarrage) * 2.8f + (Time.time - this.redemarrage);
			((GameObject)this.scene_camera).camera.fieldOfView = champ_de_vision;
			if (Time.time > this.redemarrage + 2.6f)
			{
				// Holding R for more than 2.6 s reloads the current scene by name, which restarts
				// the level.
				Application.LoadLevel(this.nom_du_niveau);
			}
		}
		else
		{
			// Letting go of R before the reload cancels the restart: the camera sound stops and
			// the field of view returns to 60.
			if (this.redemarrage > 0)
			{
				UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.scene_camera, "audio"), "Stop", new object[0], typeof(MonoBehaviour));
				((GameObject)this.scene_camera).camera.fieldOfView = 60;
			}
			this.redemarrage = 0;
		}
		// Any click or movement/confirm key hides and locks the cursor; Escape releases it. Both
		// AZERTY (z, q, s, d) and QWERTY (w, a) letters are included.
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
		Debug.Log(Screen.showCursor);
		this.old_movedirection = this.transform.position;
		this.sautiller = 0;
		Player_Move.old_grounded = Player_Move.grounded;
		object nom_texture = null;
		// Starting point for the offset rays in level 2. The west branch shifts it in place, and
		// the east branch recomputes x from the player, so a west shift never carries into the
		// east ray.
		Vector3 position_decalee = this.transform.position;
		Vector3 position_corrigee;
		Vector3 position_plafond;
		Transform cible;
		Material materiau;
		// Cleared each frame so a flag set by last frame's raycasts does not outlive the surface
		// that caused it.
		this.special_echelle = 0;
		this.special_mur_invisible_nord = 0;
		this.special_mur_invisible_sud = 0;
		this.special_mur_invisible_est = 0;
		this.special_mur_invisible_ouest = 0;
		if (this.nom_du_niveau == "niveau_1")
		{
			// Holding x below -1 keeps setting the dialogue stage to 16 every frame.
			if (this.transform.position.x < -1)
			{
				Echange_Texture.evolution_dialogue_pnj = 16;
			}
		}
		else if (this.nom_du_niveau == "niveau_2")
		{
			// Each level-2 probe points mostly down and 0.6 to one side, reaching 2 units. It
			// flags a wall on that side when the surface below is water or the flooded door
			// texture, keeping the player out of the water.
			this.ray_test = new Ray(this.transform.position, new Vector3(-0.60f, -1.0f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f))
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				// Over a "mur_porte1" surface the decision moves to a straight-down ray cast 1.2
				// units further west. The wall is set only if water lies there within 1.8 units.
				if (RuntimeServices.EqualityOperator(nom_texture, "mur_porte1"))
				{
					position_decalee.x -= 1.2f;
					this.ray_test = new Ray(position_decalee, new Vector3(0.0f, -1.0f, 0.0f));
					if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.80f))
					{
						nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
						if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
						{
							this.special_mur_invisible_ouest = 1;
						}
					}
				}
				else if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
				{
					this.special_mur_invisible_ouest = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.60f, -1.0f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f))
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "mur_porte1"))
				{
					position_decalee.x = this.transform.position.x + 1.2f;
					this.ray_test = new Ray(position_decalee, new Vector3(0.0f, -1.0f, 0.0f));
					if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.80f))
					{
						nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
						if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
						{
							this.special_mur_invisible_est = 1;
						}
					}
				}
				else if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
				{
					this.special_mur_invisible_est = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -1.0f, -0.60f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f))
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
				{
					this.special_mur_invisible_sud = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -1.0f, 0.60f));
			// The north probe skips the object named "Fin du niveau", so walking toward the level
			// end is never blocked by it.
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3") || RuntimeServices.EqualityOperator(nom_texture, "mur_portenoyee"))
				{
					this.special_mur_invisible_nord = 1;
				}
			}
			object point_x = null;
			object point_z = null;
			// Samples an 11 × 11 grid, i and j each from -5 to 5, at 2-unit spacing. That covers
			// ±10 units around the player, with 121 downward rays from height 1. Each water hit
			// scrolls that material's texture by 0.4 per second, once per ray that hits it.
			for (int i = -5; 5 >= i; i++)
			{
				point_z = this.transform.position.z + i * 2;
				for (int j = -5; 5 >= j; j++)
				{
					point_x = this.transform.position.x + j * 2;
					this.ray_test = new Ray(new Vector3(RuntimeServices.UnboxSingle(point_x), 1.0f, RuntimeServices.UnboxSingle(point_z)), new Vector3(0.0f, -1.0f, 0.0f));
					if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f))
					{
						nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
						if (RuntimeServices.EqualityOperator(nom_texture, "eau1") || RuntimeServices.EqualityOperator(nom_texture, "eau2") || RuntimeServices.EqualityOperator(nom_texture, "eau3"))
						{
							this.offset = Time.time * 1.2f;
							materiau = this.ray_cible.transform.renderer.material;
							materiau.mainTextureOffset = new Vector2(materiau.mainTextureOffset.x, materiau.mainTextureOffset.y - Time.deltaTime * 0.4f);
						}
					}
				}
			}
			// Reaching z above 10 sets the dialogue stage to 11 every frame.
			if (this.transform.position.z > 10)
			{
				Echange_Texture.evolution_dialogue_pnj = 11;
			}
		}
		else if (this.nom_du_niveau == "niveau_3")
		{
			// Single straight-down ray of 1.8 units, used both to detect brambles underfoot and to
			// fix landing on solid ground.
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -1.0f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.80f))
			{
				if (this.ray_cible.transform.name != "Fin du niveau")
				{
					nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
					if (RuntimeServices.EqualityOperator(nom_texture, "Ronces_feuillage"))
					{
						this.sautiller = 1;
					}
				}
				// Landing fix for an airborne player over a non-trigger collider. If the player's
				// y is less than 0.8 above the hit object's transform, which is not the hit point,
				// grounded is forced true and the player is lifted 0.02.
				if (!(Player_Move.grounded) && !(this.ray_cible.collider.isTrigger))
				{
					if (this.transform.position.y - this.ray_cible.transform.position.y < 0.80f)
					{
						Player_Move.grounded = true;
						position_corrigee = this.transform.position;
						position_corrigee.y = this.transform.position.y + 0.020f;
						this.transform.position = position_corrigee;
					}
				}
			}
			// Only one stage advances per frame, and each test needs the stage below its target.
			// Climbing to y = 9 with stage 3 gives 6, then 8, then 10 over three frames. Stage 12
			// needs y above 12 and a stage of 10 or 11.
			if (this.transform.position.y > 4 && Echange_Texture.evolution_dialogue_pnj < 5)
			{
				Echange_Texture.evolution_dialogue_pnj = 6;
			}
			else if (this.transform.position.y > 6 && Echange_Texture.evolution_dialogue_pnj < 8)
			{
				Echange_Texture.evolution_dialogue_pnj = 8;
			}
			else if (this.transform.position.y > 8 && Echange_Texture.evolution_dialogue_pnj < 10)
			{
				Echange_Texture.evolution_dialogue_pnj = 10;
			}
			else if (this.transform.position.y > 12 && Echange_Texture.evolution_dialogue_pnj < 12)
			{
				Echange_Texture.evolution_dialogue_pnj = 12;
			}
			// Four side probes, 0.75 out and down, 2 units long. Ladder textures on any side
			// enable climbing. Brambles on a side block that direction, unless the player is
			// standing on brambles this frame.
			this.ray_test = new Ray(this.transform.position, new Vector3(-0.750f, -1.0f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "Echelle_tronc") || RuntimeServices.EqualityOperator(nom_texture, "Echelle_mur"))
				{
					this.special_echelle = 1;
				}
				else if (this.sautiller == 0 && RuntimeServices.EqualityOperator(nom_texture, "Ronces_feuillage"))
				{
					this.special_mur_invisible_ouest = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.750f, -1.0f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "Echelle_tronc") || RuntimeServices.EqualityOperator(nom_texture, "Echelle_mur"))
				{
					this.special_echelle = 1;
				}
				else if (this.sautiller == 0 && RuntimeServices.EqualityOperator(nom_texture, "Ronces_feuillage"))
				{
					this.special_mur_invisible_est = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -1.0f, -0.750f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "Echelle_tronc") || RuntimeServices.EqualityOperator(nom_texture, "Echelle_mur"))
				{
					this.special_echelle = 1;
				}
				else if (this.sautiller == 0 && RuntimeServices.EqualityOperator(nom_texture, "Ronces_feuillage"))
				{
					this.special_mur_invisible_sud = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -1.0f, 0.750f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 2.0f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "Echelle_tronc") || RuntimeServices.EqualityOperator(nom_texture, "Echelle_mur"))
				{
					this.special_echelle = 1;
				}
				else if (this.sautiller == 0 && RuntimeServices.EqualityOperator(nom_texture, "Ronces_feuillage"))
				{
					this.special_mur_invisible_nord = 1;
				}
			}
		}
		else if (this.nom_du_niveau == "niveau_4")
		{
			// The carriage is chosen by the texture currently shown on the "DETECTION TYPE WAGON"
			// object. Each carriage is a 40-unit band in z, and the player is shifted by a
			// multiple of 40 into the band for the texture shown.
			this.target_boucle_xyz = GameObject.Find("DETECTION TYPE WAGON");
			nom_texture = UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.target_boucle_xyz, "transform"), "renderer"), "material"), "mainTexture"), "name");
			if (RuntimeServices.EqualityOperator(nom_texture, "panneau_passagers"))
			{
				// Passenger carriage band, z from -26 to 14. A player at z = -70 is moved +80 to
				// 10, and one at z = 20 is moved -40 to -20. Only here are the two bag sounds
				// turned up.
				this.limite_niveau_z_moins = -26;
				this.limite_niveau_z_plus = 14;
				if (this.transform.position.z < -66)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 80;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z < -26)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 40;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z > 14)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 40;
					this.transform.position = position_corrigee;
				}
				this.sac_1 = GameObject.Find("Sac1");
				((GameObject)this.sac_1).audio.volume = 1f;
				this.sac_2 = GameObject.Find("Sac2");
				((GameObject)this.sac_2).audio.volume = 1f;
			}
			else if (RuntimeServices.EqualityOperator(nom_texture, "panneau_bar"))
			{
				// Bar carriage band, z from -66 to -26; entering it moves dialogue stage 1 on to
				// 2. For example, z = 20 minus 80 gives -60, inside the band.
				if (Echange_Texture.evolution_dialogue_pnj == 1)
				{
					Echange_Texture.evolution_dialogue_pnj = 2;
				}
				this.limite_niveau_z_moins = -66;
				this.limite_niveau_z_plus = -26;
				if (this.transform.position.z > 14)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 80;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z > -26)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 40;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z < -66)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 40;
					this.transform.position = position_corrigee;
				}
				this.sac_1 = GameObject.Find("Sac1");
				((GameObject)this.sac_1).audio.volume = 0f;
				this.sac_2 = GameObject.Find("Sac2");
				((GameObject)this.sac_2).audio.volume = 0f;
			}
			else if (RuntimeServices.EqualityOperator(nom_texture, "panneau_maintenance"))
			{
				// Maintenance band, z from 14 to 54; stages 18 to 22 jump to 23. For example, z =
				// -70 plus 120 gives 50, inside the band.
				if (Echange_Texture.evolution_dialogue_pnj > 17 && Echange_Texture.evolution_dialogue_pnj < 23)
				{
					Echange_Texture.evolution_dialogue_pnj = 23;
				}
				this.limite_niveau_z_moins = 14;
				this.limite_niveau_z_plus = 54;
				if (this.transform.position.z < -66)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 120;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z < -26)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 80;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z < 14)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z + 40;
					this.transform.position = position_corrigee;
				}
				this.sac_1 = GameObject.Find("Sac1");
				((GameObject)this.sac_1).audio.volume = 0f;
				this.sac_2 = GameObject.Find("Sac2");
				((GameObject)this.sac_2).audio.volume = 0f;
			}
			else
			{
				// Any other texture selects the band from -106 to -66, and stages 18 or 19 become
				// 20. For example, z = 20 minus 120 gives -100.
				if (Echange_Texture.evolution_dialogue_pnj == 18 || Echange_Texture.evolution_dialogue_pnj == 19)
				{
					Echange_Texture.evolution_dialogue_pnj = 20;
				}
				this.limite_niveau_z_moins = -106;
				this.limite_niveau_z_plus = -66;
				if (this.transform.position.z > 14)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 120;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z > -26)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 80;
					this.transform.position = position_corrigee;
				}
				else if (this.transform.position.z > -66)
				{
					position_corrigee = this.transform.position;
					position_corrigee.z = this.transform.position.z - 40;
					this.transform.position = position_corrigee;
				}
				this.sac_1 = GameObject.Find("Sac1");
				((GameObject)this.sac_1).audio.volume = 0f;
				this.sac_2 = GameObject.Find("Sac2");
				((GameObject)this.sac_2).audio.volume = 0f;
			}
		}
		else if (this.nom_du_niveau == "niveau_5")
		{
			// Standing inside the square x 20–26, z -7–-1 raises plop by 0.005 per frame. About
			// 800 frames there push it past 4, which ends the game.
			if (this.transform.position.x > 20 && this.transform.position.x < 26 && this.transform.position.z > -7 && this.transform.position.z < -1)
			{
				this.plop += 0.005f;
			}
			// Stair probes reach 1.5 units at 0.6 sideways and 0.8 down. Any hit on "escaliers"
			// lets the player move up without gravity, the same way a ladder does.
			this.ray_test = new Ray(this.transform.position, new Vector3(-0.60f, -0.80f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.50f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "escaliers"))
				{
					this.special_echelle = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.60f, -0.80f, 0.0f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.50f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "escaliers"))
				{
					this.special_echelle = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -0.80f, -0.60f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.50f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "escaliers"))
				{
					this.special_echelle = 1;
				}
			}
			this.ray_test = new Ray(this.transform.position, new Vector3(0.0f, -0.80f, 0.60f));
			if (Physics.Raycast(this.ray_test, out this.ray_cible, 1.50f) && this.ray_cible.transform.name != "Fin du niveau")
			{
				nom_texture = this.ray_cible.transform.renderer.material.mainTexture.name;
				if (RuntimeServices.EqualityOperator(nom_texture, "escaliers"))
				{
					this.special_echelle = 1;
				}
			}
		}
		// End-of-game path. It submits stats through the hosting page, marks the game finished,
		// and adds this level's elapsed time and one level to the scores. The time is submitted in
		// whole milliseconds, rounded up, for example 123.4567 s becomes 123457, and only for a
		// run started at level 1. It then loads "niveau_0".
		if (this.plop > 4)
		{
			Application.ExternalCall("kongregate.stats.submit", "Level_5_finished", 1);
			Intro.findujeu = 1;
			Intro.score_time += Time.time - Intro.time_level;
			Intro.score_levels += 1;
			Application.ExternalCall("kongregate.stats.submit", "score_levels", Intro.score_levels);
			Application.ExternalCall("kongregate.stats.submit", "score_switches", Intro.score_switches);
			if (Intro.starting_level == 1)
			{
				Application.ExternalCall("kongregate.stats.submit", "score_time", Mathf.CeilToInt(Intro.score_time * 1000f));
			}
			Application.LoadLevel("niveau_0");
		}
		// Standing or climbing, the input is rotated into world space and scaled by speed, so full
		// stick gives 3 units/s. Vertical speed restarts from 0 each frame, so gravity never
		// builds up while grounded.
		if (Player_Move.grounded || this.special_echelle == 1)
		{
			this.moveDirection.x = Input.GetAxis("Horizontal");
			this.moveDirection.y = 0;
			this.moveDirection.z = Input.GetAxis("Vertical");
			this.moveDirection = this.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
			// Any upward part left by a tilted transform is kept only while climbing. On a ladder
			// it becomes the climb, since gravity is also skipped after Move.
			if (this.special_echelle == 0 && this.moveDirection.y > 0)
			{
				this.moveDirection.y = 0;
			}
			// Brambles underfoot give a fixed upward speed of 2, producing the hop.
			if (this.sautiller == 1)
			{
				this.moveDirection.y = 2;
			}
			// The two conditions use two separate random draws. Both hold with a chance of about
			// 0.2 × 0.2 = 4% per frame, and then the train jolts the player upward at 0.7 to 1.2
			// units/s.
			if (this.nom_du_niveau == "niveau_4" && UnityEngine.Random.value > 0.8f && UnityEngine.Random.value < 0.2f)
			{
				this.moveDirection.y = 0.700f + UnityEngine.Random.value / 2;
			}
		}
		else
		{
			// Airborne, horizontal control is rebuilt from input, but the vertical speed carried
			// from the last frame is kept so gravity keeps building it until the cap.
			float vitesse_verticale = this.moveDirection.y;
			this.moveDirection.x = Input.GetAxis("Horizontal");
			this.moveDirection.y = 0;
			this.moveDirection.z = Input.GetAxis("Vertical");
			this.moveDirection = this.transform.TransformDirection(this.moveDirection);
			this.moveDirection *= this.speed;
			this.moveDirection.y = vitesse_verticale;
			if (this.moveDirection.y < this.chute_max)
			{
				this.moveDirection.y = this.chute_max;
			}
			// Falling below the box floor wraps the player up by the box height and shifts x and z
			// by the y-wrap offsets. This check runs only in the airborne branch.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", this.transform.position.y, this.limite_niveau_bas)))
			{
				position_corrigee = this.transform.position;
				position_corrigee.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.y, RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.limite_niveau_haut, this.limite_niveau_bas)));
				this.transform.position = position_corrigee;
				position_corrigee = this.transform.position;
				position_corrigee.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.x, this.ajustement_y_x));
				this.transform.position = position_corrigee;
				position_corrigee = this.transform.position;
				position_corrigee.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.z, this.ajustement_y_z));
				this.transform.position = position_corrigee;
			}
		}
		// Each wall flag removes only the velocity heading into that side, so the player can still
		// move away from it or along it.
		if (this.special_mur_invisible_ouest == 1 && this.moveDirection.x < 0)
		{
			this.moveDirection.x = 0;
		}
		if (this.special_mur_invisible_est == 1 && this.moveDirection.x > 0)
		{
			this.moveDirection.x = 0;
		}
		if (this.special_mur_invisible_nord == 1 && this.moveDirection.z > 0)
		{
			this.moveDirection.z = 0;
		}
		if (this.special_mur_invisible_sud == 1 && this.moveDirection.z < 0)
		{
			this.moveDirection.z = 0;
		}
		// Crossing the low x face adds the box width. With bounds -10 and 10, x = -10.2 becomes
		// 9.8. Level 4 instead always adds 16. The x-wrap offsets are then added to y and z.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", this.transform.position.x, this.limite_niveau_x_moins)))
		{
			if (this.nom_du_niveau == "niveau_4")
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = this.transform.position.x + 16;
				this.transform.position = position_corrigee;
			}
			else
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.x, RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.limite_niveau_x_plus, this.limite_niveau_x_moins)));
				this.transform.position = position_corrigee;
			}
			position_corrigee = this.transform.position;
			position_corrigee.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.y, this.ajustement_x_y));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.z, this.ajustement_x_z));
			this.transform.position = position_corrigee;
		}
		// Crossing the high x face reverses the low-face case: it subtracts the width and the same
		// offsets. In level 2 this also moves dialogue stages 5 or 6 on to 7.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", this.transform.position.x, this.limite_niveau_x_plus)))
		{
			position_corrigee = this.transform.position;
			position_corrigee.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.x, RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.limite_niveau_x_plus, this.limite_niveau_x_moins)));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.y, this.ajustement_x_y));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.z, this.ajustement_x_z));
			this.transform.position = position_corrigee;
			if (this.nom_du_niveau == "niveau_2")
			{
				if (Echange_Texture.evolution_dialogue_pnj == 5 || Echange_Texture.evolution_dialogue_pnj == 6)
				{
					Echange_Texture.evolution_dialogue_pnj = 7;
				}
			}
		}
		// Crossing the low z face adds the box depth and the z-wrap offsets. In level 3 the
		// "Plafond route" object is also shifted in x by the same offset and kept within about ±15
		// by wrapping 30. For example, 14 + 4 = 18 becomes -12.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", this.transform.position.z, this.limite_niveau_z_moins)))
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.z, RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.limite_niveau_z_plus, this.limite_niveau_z_moins)));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.x, this.ajustement_z_x));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", this.transform.position.y, this.ajustement_z_y));
			this.transform.position = position_corrigee;
			if (this.nom_du_niveau == "niveau_3")
			{
				position_plafond = GameObject.Find("Plafond route").transform.position;
				position_plafond.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", GameObject.Find("Plafond route").transform.position.x, this.ajustement_z_x));
				GameObject.Find("Plafond route").transform.position = position_plafond;
				if (GameObject.Find("Plafond route").transform.position.x > 15)
				{
					position_plafond = GameObject.Find("Plafond route").transform.position;
					position_plafond.x = GameObject.Find("Plafond route").transform.position.x - 30;
					GameObject.Find("Plafond route").transform.position = position_plafond;
				}
			}
		}
		// Crossing the high z face reverses the low-face case, moving "Plafond route" back and
		// wrapping it up by 30 once below -15.
		if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", this.transform.position.z, this.limite_niveau_z_plus)))
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.z, RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.limite_niveau_z_plus, this.limite_niveau_z_moins)));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.x, this.ajustement_z_x));
			this.transform.position = position_corrigee;
			position_corrigee = this.transform.position;
			position_corrigee.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", this.transform.position.y, this.ajustement_z_y));
			this.transform.position = position_corrigee;
			if (this.nom_du_niveau == "niveau_3")
			{
				position_plafond = GameObject.Find("Plafond route").transform.position;
				position_plafond.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Subtraction", GameObject.Find("Plafond route").transform.position.x, this.ajustement_z_x));
				GameObject.Find("Plafond route").transform.position = position_plafond;
				if (GameObject.Find("Plafond route").transform.position.x < -15)
				{
					position_plafond = GameObject.Find("Plafond route").transform.position;
					position_plafond.x = GameObject.Find("Plafond route").transform.position.x + 30;
					GameObject.Find("Plafond route").transform.position = position_plafond;
				}
			}
		}
		CharacterController controller = (CharacterController)this.GetComponent(typeof(CharacterController));
		// The controller moves by velocity × frame time, so at 3 units/s and 60 fps one step is
		// 0.05. The returned flags give this frame's ground contact.
		CollisionFlags flags = controller.Move(this.moveDirection * Time.deltaTime);
		// Gravity is skipped while climbing, so a ladder or stairs hold the player's height except
		// for input.
		if (this.special_echelle == 0)
		{
			this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime;
		}
		Player_Move.grounded = (flags & CollisionFlags.Below) != 0;
		// Wraps once per frame when above 2. Walking along x at speed 3 adds 0.03 per frame, so
		// after 67 frames 2.01 becomes 0.01.
		this.distance_parcourue += (Mathf.Abs(this.moveDirection.x) + Mathf.Abs(this.moveDirection.z)) / 100.0f;
		if (!(this.distance_parcourue <= 2.0f))
		{
			this.distance_parcourue -= 2.0f;
		}
		// Per-axis displacement since the start of the frame, including any wrap or carriage
		// teleport, which adds its whole jump distance.
		Player_Move.deplacement_depuis_dialogue += Mathf.Abs(this.old_movedirection.x - this.transform.position.x) + Mathf.Abs(this.old_movedirection.y - this.transform.position.y) + Mathf.Abs(this.old_movedirection.z - this.transform.position.z);
		if (this.nom_du_niveau == "niveau_1")
		{
			// Walking past z = -4 raises the dialogue stage to at least 5 and never lowers it.
			if (this.transform.position.z < -4)
			{
				if (Echange_Texture.evolution_dialogue_pnj < 5)
				{
					Echange_Texture.evolution_dialogue_pnj = 5;
				}
			}
		}
		else if (this.nom_du_niveau == "niveau_2")
		{
			this.target_boucle_xyz = GameObject.Find("AmbianceRuisseau");
			// The stream ambience follows the player on all axes, 0.1 above, only while z is below
			// 8. From there on it stays where it was last placed.
			if (!(this.transform.position.z >= 8))
			{
				cible = ((GameObject)this.target_boucle_xyz).transform;
				position_corrigee = cible.position;
				position_corrigee.x = this.transform.position.x;
				cible.position = position_corrigee;
				position_corrigee = cible.position;
				position_corrigee.y = this.transform.position.y + 0.1f;
				cible.position = position_corrigee;
				position_corrigee = cible.position;
				position_corrigee.z = this.transform.position.z;
				cible.position = position_corrigee;
			}
			// The birds and highway ambiences follow only the player's z, keeping their own x and
			// y.
			this.target_boucle_xyz = GameObject.Find("AmbianceOiseaux_ouest");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.z = this.transform.position.z;
			cible.position = position_corrigee;
			this.target_boucle_xyz = GameObject.Find("AmbianceOiseaux_est");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.z = this.transform.position.z;
			cible.position = position_corrigee;
			this.target_boucle_xyz = GameObject.Find("AmbianceAutoroute");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.z = this.transform.position.z;
			cible.position = position_corrigee;
		}
		else if (this.nom_du_niveau == "niveau_3")
		{
			// offset is 1.2 × seconds since start, so the ground texture scrolls at about 1.45
			// texture widths per second.
			this.offset = Time.time * 1.2f;
			this.target_boucle_xyz = GameObject.Find("decor_sol");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset * 1.205f, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("AmbianceAutoroute");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.z = this.transform.position.z;
			cible.position = position_corrigee;
			position_corrigee = cible.position;
			// The highway ambience rises with the player at a third of the rate, from a base of
			// 21: y = 6 places it at 23.
			position_corrigee.y = this.transform.position.y / 3 + 21;
			cible.position = position_corrigee;
		}
		else if (this.nom_du_niveau == "niveau_4")
		{
			this.target_boucle_xyz = GameObject.Find("AmbianceTrain");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.x = this.transform.position.x;
			cible.position = position_corrigee;
			position_corrigee = cible.position;
			position_corrigee.z = this.transform.position.z;
			cible.position = position_corrigee;
			this.target_boucle_xyz = GameObject.Find("Ambiance_Electrique");
			// Electric hum is audible only in the maintenance band (z above 14), and the bar
			// ambience only in the bar band between -66 and -26.
			if (this.transform.position.z > 14)
			{
				((GameObject)this.target_boucle_xyz).audio.volume = 1;
			}
			else
			{
				((GameObject)this.target_boucle_xyz).audio.volume = 0;
			}
			this.target_boucle_xyz = GameObject.Find("Ambiance_Bar");
			if (this.transform.position.z < -26 && this.transform.position.z > -66)
			{
				((GameObject)this.target_boucle_xyz).audio.volume = 1;
			}
			else
			{
				((GameObject)this.target_boucle_xyz).audio.volume = 0;
			}
			this.offset = Time.time * 1.2f;
			// Runs only while Echange_Texture.les_deux_sacs is 0. It measures the distance between
			// the two bags as the sum of the absolute per-axis gaps.
			if (Echange_Texture.les_deux_sacs == 0)
			{
				this.sac_1 = GameObject.Find("Sac1");
				this.sac_2 = GameObject.Find("Sac2");
				this.distance_sacs_v3 = RuntimeServices.InvokeBinaryOperator("op_Subtraction", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.sac_1, "transform"), "position"), UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(this.sac_2, "transform"), "position"));
				RuntimeServices.SetProperty(this.distance_sacs_v3, "x", UnityRuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "x")}, typeof(MonoBehaviour)));
				RuntimeServices.SetProperty(this.distance_sacs_v3, "y", UnityRuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "y")}, typeof(MonoBehaviour)));
				RuntimeServices.SetProperty(this.distance_sacs_v3, "z", UnityRuntimeServices.Invoke(typeof(Mathf), "Abs", new object[]{UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "z")}, typeof(MonoBehaviour)));
				this.distance_sacs = RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "x"), UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "y")), UnityRuntimeServices.GetProperty(this.distance_sacs_v3, "z"));
				// Rattle frequency is 14 divided by that distance, floored at 0.7 and cubed when
				// above 1. A distance of 7 gives 2, then 8. A distance of 14 gives 1, and 28 gives
				// 0.5, raised to 0.7. Bags that coincide make the division blow up.
				object frequence_sacs = RuntimeServices.InvokeBinaryOperator("op_Division", 14, this.distance_sacs);
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", frequence_sacs, 0.70f)))
				{
					frequence_sacs = 0.70f;
				}
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", frequence_sacs, 1.0f)))
				{
					frequence_sacs = RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.InvokeBinaryOperator("op_Multiply", frequence_sacs, frequence_sacs), frequence_sacs);
				}
				// The two bags alternate. Bag 1 restarts when sin(offset·f) turns positive and bag
				// 2 when it turns negative. With f = 1 each restarts every 2π/1.2 ≈ 5.2 s, half a
				// period apart.
				if (this.son_sac_ondulation == 1 && Mathf.Sin(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", this.offset, frequence_sacs))) > 0.0f)
				{
					this.son_sac_ondulation = 2;
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.sac_1, "audio"), "Stop", new object[0], typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.sac_1, "audio"), "Play", new object[0], typeof(MonoBehaviour));
				}
				else if (this.son_sac_ondulation == 2 && Mathf.Sin(RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Multiply", this.offset, frequence_sacs))) < 0.0f)
				{
					this.son_sac_ondulation = 1;
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.sac_2, "audio"), "Stop", new object[0], typeof(MonoBehaviour));
					UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(this.sac_2, "audio"), "Play", new object[0], typeof(MonoBehaviour));
				}
			}
			// Scenery textures scroll at different speeds to suggest the passing landscape. Floors
			// move at 1.5 × offset, or 1.8 per second, and walls at offset/2 in opposite
			// directions north and south. Skies move at offset/24, or 0.05 per second.
			this.target_boucle_xyz = GameObject.Find("decor_nord");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_sud");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(-this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_sol");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset * 1.5f, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_ciel_est");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 24, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_bar_nord");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_bar_sud");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(-this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_bar_sol");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset * 1.5f, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_ciel_bar_est");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 24, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_rien_nord");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_rien_sud");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(-this.offset / 2, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_rien_sol");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset * 1.5f, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_ciel_rien_est");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 24, materiau.mainTextureOffset.y);
			this.target_boucle_xyz = GameObject.Find("decor_ciel_rien_ouest");
			materiau = ((GameObject)this.target_boucle_xyz).transform.renderer.material;
			materiau.mainTextureOffset = new Vector2(this.offset / 24, materiau.mainTextureOffset.y);
		}
		else if (this.nom_du_niveau == "niveau_5")
		{
			// The LHC ambience rises by 6·plop² above the player, so plop = 2 puts it 24 units up.
			this.target_boucle_xyz = GameObject.Find("Ambiance_LHC");
			cible = ((GameObject)this.target_boucle_xyz).transform;
			position_corrigee = cible.position;
			position_corrigee.y = this.transform.position.y + this.plop * this.plop * 6;
			cible.position = position_corrigee;
			// Once plop is positive, the view widens to 60 + 15·plop degrees, reaching 90 at plop
			// = 2. The player also sinks plop²/40 per frame, 0.1 at plop = 2.
			if (!(this.plop <= 0))
			{
				((GameObject)this.scene_camera).camera.fieldOfView = 60 + this.plop * 15;
				position_corrigee = this.transform.position;
				position_corrigee.y = this.transform.position.y - this.plop * this.plop / 40;
				this.transform.position = position_corrigee;
			}
		}
	}
	
	/// <summary>
	/// Called every physics step while inside a trigger. It nudges the player using the shared
	/// collision point and direction code and ignores the collider argument. The push is 0.04 per
	/// call, so a code of -1 or any other value only gets the height correction.
	/// </summary>
	public virtual void OnTriggerStay(Collider other)
	{
		float dif_collider_x = Player_Move.direction_collision_x - this.transform.position.x;
		float dif_collider_y = Player_Move.direction_collision_y - this.transform.position.y;
		float dif_collider_z = Player_Move.direction_collision_z - this.transform.position.z;
		Vector3 position_corrigee;
		// dif is the stored point minus the player. A player 0.4 to 1.5 above the stored y is
		// snapped to 0.25 above it.
		if (dif_collider_y < -0.4f && dif_collider_y > -1.5f)
		{
			position_corrigee = this.transform.position;
			position_corrigee.y = Player_Move.direction_collision_y + 0.250f;
			this.transform.position = position_corrigee;
		}
		// Code 90 pushes toward -x, 180 toward +z, 270 toward +x and 0 toward -z. Each also slides
		// the player 0.02 along the other axis toward the stored point when the offset on that
		// axis is between 0.4 and 1.
		if (Player_Move.direction_collision == 90)
		{
			position_corrigee = this.transform.position;
			position_corrigee.x = this.transform.position.x - 0.040f;
			this.transform.position = position_corrigee;
			if (dif_collider_z < -0.4f && dif_collider_z > -1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.z = this.transform.position.z - 0.020f;
				this.transform.position = position_corrigee;
			}
			else if (dif_collider_z > 0.40f && dif_collider_z < 1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.z = this.transform.position.z + 0.020f;
				this.transform.position = position_corrigee;
			}
		}
		else if (Player_Move.direction_collision == 180)
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = this.transform.position.z + 0.040f;
			this.transform.position = position_corrigee;
			if (dif_collider_x < -0.4f && dif_collider_x > -1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = this.transform.position.x - 0.020f;
				this.transform.position = position_corrigee;
			}
			else if (dif_collider_x > 0.40f && dif_collider_x < 1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = this.transform.position.x + 0.020f;
				this.transform.position = position_corrigee;
			}
		}
		else if (Player_Move.direction_collision == 270)
		{
			position_corrigee = this.transform.position;
			position_corrigee.x = this.transform.position.x + 0.040f;
			this.transform.position = position_corrigee;
			if (dif_collider_z < -0.4f && dif_collider_z > -1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.z = this.transform.position.z - 0.020f;
				this.transform.position = position_corrigee;
			}
			else if (dif_collider_z > 0.40f && dif_collider_z < 1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.z = this.transform.position.z + 0.020f;
				this.transform.position = position_corrigee;
			}
		}
		else if (Player_Move.direction_collision == 0)
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = this.transform.position.z - 0.040f;
			this.transform.position = position_corrigee;
			if (dif_collider_x < -0.4f && dif_collider_x > -1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = this.transform.position.x - 0.020f;
				this.transform.position = position_corrigee;
			}
			else if (dif_collider_x > 0.40f && dif_collider_x < 1)
			{
				position_corrigee = this.transform.position;
				position_corrigee.x = this.transform.position.x + 0.020f;
				this.transform.position = position_corrigee;
			}
		}
	}
	
	/// <summary>
	/// The final shove on leaving a trigger is 0.10 in the same coded direction, larger than the
	/// per-step 0.04. It also uses the same height snap.
	/// </summary>
	public virtual void OnTriggerExit(Collider other)
	{
		float dif_collider_y = Player_Move.direction_collision_y - this.transform.position.y;
		Vector3 position_corrigee;
		if (dif_collider_y < -0.4f && dif_collider_y > -1.5f)
		{
			position_corrigee = this.transform.position;
			position_corrigee.y = Player_Move.direction_collision_y + 0.250f;
			this.transform.position = position_corrigee;
		}
		if (Player_Move.direction_collision == 90)
		{
			position_corrigee = this.transform.position;
			position_corrigee.x = this.transform.position.x - 0.10f;
			this.transform.position = position_corrigee;
		}
		else if (Player_Move.direction_collision == 180)
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = this.transform.position.z + 0.10f;
			this.transform.position = position_corrigee;
		}
		else if (Player_Move.direction_collision == 270)
		{
			position_corrigee = this.transform.position;
			position_corrigee.x = this.transform.position.x + 0.10f;
			this.transform.position = position_corrigee;
		}
		else if (Player_Move.direction_collision == 0)
		{
			position_corrigee = this.transform.position;
			position_corrigee.z = this.transform.position.z - 0.10f;
			this.transform.position = position_corrigee;
		}
		// Clearing the code stops later trigger calls from pushing until a new direction is
		// stored.
		Player_Move.direction_collision = -1;
	}
	
	/// <summary>
	/// Takes the level name from the loaded scene, so every per-level branch follows the scene
	/// actually running, and starts with the cursor hidden and locked.
	/// </summary>
	public virtual void Main()
	{
		this.nom_du_niveau = Application.loadedLevelName;
		Screen.showCursor = false;
		Screen.lockCursor = true;
	}
}
