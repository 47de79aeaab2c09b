/*
 * Runs every frame for the player object. It finds the surface at the centre of the camera view
 * and shows a selection frame on it when it is within reach. On a fresh left click it either
 * advances a character's dialogue or swaps the surface's texture with the one held in
 * texture_inventaire. After a swap, per-level rules keyed on texture names, surface tags and
 * target object names open or close doors, pair fax or TV tiles with a wardrobe tile, move ambient
 * sound objects, advance the shared evolution_dialogue_pnj counter, play a placement sound and
 * repeat the new texture on the level's repeated copies. In niveau_3 it also steps character
 * animation frames on a 0.4 second timer, and in every level it ends by placing the camera on the
 * player.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;

public partial class Echange_Texture : MonoBehaviour
{
	public virtual void Update ()
	{
		// position is a scratch vector reused for the neighbour probes, the loop copies and the
		// niveau_3 animation rays. It starts at the zero vector only because of default.
		Vector3 position = default(Vector3);
		Vector3 deplacement;
		Vector2 decalage;
		// dir_x, dir_y and dir_z hold boxed numbers, not floats, and are read back with
		// RuntimeServices.UnboxSingle when a ray direction is built. Each must therefore hold a
		// number by the time a ray is made from it.
		object dir_x = null;
		object dir_y = null;
		object dir_z = null;
		// The boucle_* counters are handled through RuntimeServices arithmetic because they are
		// combined with the nb_boucles_* bounds and the spacing fields as untyped values.
		object boucle_x;
		object boucle_y;
		object boucle_z;
		object cadre_transform;
		// Looked up by name every frame. Its material serves as the spare slot of the three-way
		// texture swap below. Its name is also what mur_cible_nom keeps when the player is
		// airborne, because only the grounded branch overwrites it.
		GameObject inventaire_temp = GameObject.Find("Inventaire temp");
		mur_cible_nom = inventaire_temp.transform.name;
		// Reset every frame and raised to 1 only when a surface qualifies below, so
		// texture_echangeable always reflects the current frame.
		texture_echangeable = 0;
		// Targeting and swapping need the player to be standing this frame or the previous one.
		// When airborne, nothing is selected and the selection frame keeps its last position, but
		// the niveau_3 timer and the camera update at the end still run.
		if (Player_Move.grounded || Player_Move.old_grounded)
		{
			// If nothing lies within 2 units below the player, sous_joueur stays a default hit
			// with a null transform. The target test below treats that as not standing on the
			// target.
			RaycastHit sous_joueur = default(RaycastHit);
			Ray rayon_sol = new Ray(transform.position, new Vector3(0, -1, 0));
			// The downward hit is used only to stop the player from taking the tile they are
			// standing on.
			Physics.Raycast(rayon_sol, out sous_joueur, 2);
			// Builds a ray through the centre of the screen, viewport point (0.5, 0.5), by
			// late-bound calls on scene_camera's transform and camera. The result comes back as an
			// object and is cast to Ray for the raycast.
			object rayon_camera = UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(scene_camera, "transform"), "camera"), "ViewportPointToRay", new object[]{new Vector3(0.5f, 0.5f, 0)}, typeof(MonoBehaviour));
			// No maximum distance is given, so the hit can be far away; the distance window below
			// decides whether it is usable. The hit is kept in the mur_cible field and copied
			// again when the player clicks.
			if (Physics.Raycast((Ray) rayon_camera, out mur_cible))
			{
				// Both the name and the distance feed the qualification test; the name is also
				// matched against slot names such as door and lift spots.
				mur_cible_nom = mur_cible.transform.name;
				mur_cible_distance = mur_cible.distance;
			}
			else
			{
				// An empty name and a distance of -1 mean nothing was hit. Both fail the test
				// below, and the else branch then parks the frame.
				mur_cible_nom = string.Empty;
				mur_cible_distance = -1;
			}
			// A surface qualifies when something was hit, its distance is strictly between 0.3 and
			// 2.4, and it is not the object under the player's feet. For example, 2.4 is rejected
			// and 1.0 is accepted. The feet test compares positions rather than identities, and it
			// passes when either transform is null.
			if (mur_cible_nom != string.Empty && !(mur_cible_distance >= 2.4f) && !(mur_cible_distance <= 0.3f) && (sous_joueur.transform == null || mur_cible.transform == null || sous_joueur.transform.position != mur_cible.transform.position))
			{
				// Tells other code that a surface can be exchanged this frame.
				texture_echangeable = 1;
				// The selection frame is moved through late-bound calls. PropagateValueTypeChanges
				// writes the changed value back through cadre_selection.transform so the position
				// is not set on a discarded copy.
				cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
				RuntimeServices.SetProperty(cadre_transform, "position", mur_cible.transform.position);
				UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				// The frame's rotation follows the target's tag so that it lies flat on the
				// surface: floor (0,0,0), north wall (-90,0,0), south wall (90,0,0), east wall
				// (90,-90,0), west wall (90,90,0), ceiling (180,0,0). A target with any other tag
				// keeps the frame's previous rotation.
				if (mur_cible.transform.tag == "Sol")
				{
					// Each tag branch repeats the same get, set and propagate triple as the
					// position change above, with only the Euler angles differing.
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(0, 0, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				else if (mur_cible.transform.tag == "Mur_nord")
				{
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(-90, 0, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				else if (mur_cible.transform.tag == "Mur_sud")
				{
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(90, 0, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				else if (mur_cible.transform.tag == "Mur_est")
				{
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(90, -90, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				else if (mur_cible.transform.tag == "Mur_ouest")
				{
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(90, 90, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				else if (mur_cible.transform.tag == "Plafond")
				{
					cadre_transform = UnityRuntimeServices.GetProperty(cadre_selection, "transform");
					RuntimeServices.SetProperty(cadre_transform, "eulerAngles", new Vector3(180, 0, 0));
					UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(cadre_selection, "transform", cadre_transform)});
				}
				// mouse_down makes the action fire once per press. It is set to 1 after the
				// action. It is cleared only on a frame where the button is up and a valid surface
				// is aimed at, so holding the button never repeats a swap.
				if (Input.GetMouseButton(0) && mouse_down == 0)
				{
					// Every click hides and locks the cursor and adds one to Intro.score_switches,
					// including clicks that only talk to a character.
					Screen.showCursor = false;
					Screen.lockCursor = true;
					Intro.score_switches++;
					// cible is a copy of the stored hit. type_mur, the target's tag, drives every
					// per-surface choice that follows.
					RaycastHit cible = mur_cible;
					string type_mur = cible.transform.tag;
					// dialogue_pnj becomes 1 when the click lands on a character texture. That
					// skips the whole texture exchange further down, so talking to a character
					// never swaps textures.
					int dialogue_pnj = 0;
					// One random draw per click, shared by all of niveau_1's character face
					// choices.
					float hasard = UnityEngine.Random.value;
					int etape;
					// The per-level blocks below run before the swap and act on the texture about
					// to be lifted. They make doors solid again, park ambient sound objects, step
					// dialogue counters and run the character dialogue. Textures are identified
					// only by their asset names, so every check here depends on those exact names.
					if (nom_du_niveau == "niveau_1")
					{
						// Dialogue progress is per level. It restarts at step 0 when the level
						// changes.
						if (niveau_dialogue != 1)
						{
							evolution_dialogue_pnj = 0;
							niveau_dialogue = 1;
						}
						// Lifting the open lift from its slot makes the tile solid again and shows
						// the closed lift, so the closed texture is what the swap stores in the
						// inventory.
						if (mur_cible_nom == "PLACER ASCENSEUR ICI" && cible.transform.renderer.material.mainTexture.name == "50_mur_ascenseurouvert")
						{
							cible.collider.isTrigger = false;
							cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(nom_du_niveau + "/50_mur_ascenseurferme");
						}
						// The apartment door only gets its collider back here; its texture is not
						// changed when it is lifted.
						if (mur_cible_nom == "PLACER PORTE APPART ICI" && cible.transform.renderer.material.mainTexture.name == "50_mur_porteouverte")
						{
							cible.collider.isTrigger = false;
						}
						// The second door can also be lifted from this alternative slot once the
						// counter is past 14, the same limit that lets it open there after
						// placement.
						if (evolution_dialogue_pnj > 14 && mur_cible_nom == "PEUT PLACER PORTE ICI APRES" && cible.transform.renderer.material.mainTexture.name == "50_mur_porte2ouverte")
						{
							cible.collider.isTrigger = false;
						}
						// Same as the lift: lifting the open door from its own slot makes it solid
						// and closed before the swap stores it.
						if (mur_cible_nom == "PLACER PORTE ICI" && cible.transform.renderer.material.mainTexture.name == "50_mur_porte2ouverte")
						{
							cible.collider.isTrigger = false;
							cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(nom_du_niveau + "/50_mur_porte2fermee");
						}
						// Lifting a TV, fridge or window of any size parks its ambient sound
						// object at z 999. After the swap, the placement rules move that object to
						// wherever the texture is put down.
						if (cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on2" || cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on2" || cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on2")
						{
							deplacement = GameObject.Find("AmbianceTV").transform.position;
							deplacement.z = 999;
							GameObject.Find("AmbianceTV").transform.position = deplacement;
						}
						if (cible.transform.renderer.material.mainTexture.name == "25_mur_frigo" || cible.transform.renderer.material.mainTexture.name == "50_mur_frigo" || cible.transform.renderer.material.mainTexture.name == "75_mur_frigo")
						{
							deplacement = GameObject.Find("AmbianceFrigo").transform.position;
							deplacement.z = 999;
							GameObject.Find("AmbianceFrigo").transform.position = deplacement;
						}
						if (cible.transform.renderer.material.mainTexture.name == "25_mur_fenetre" || cible.transform.renderer.material.mainTexture.name == "50_mur_fenetre" || cible.transform.renderer.material.mainTexture.name == "75_mur_fenetre")
						{
							deplacement = GameObject.Find("AmbianceRue").transform.position;
							deplacement.z = 999;
							GameObject.Find("AmbianceRue").transform.position = deplacement;
						}
						// Any of the six character faces starts a dialogue instead of a swap.
						if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1" || cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2" || cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3" || cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1bis" || cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2bis" || cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3bis")
						{
							dialogue_pnj = 1;
							// The character's face switches at random to one of the other two
							// faces of its set. For example, Perso1 becomes Perso2 when hasard is
							// above 0.5 and Perso3 otherwise. The plain set and the bis set rotate
							// separately.
							if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso2");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso3");
								}
							}
							else if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso1");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso3");
								}
							}
							else if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso1");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso2");
								}
							}
							// This starts a new if rather than continuing the chain above. The
							// chain above only ever loads plain faces, so at most one of the two
							// chains changes the texture on a click.
							if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1bis")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso2bis");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso3bis");
								}
							}
							else if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2bis")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso1bis");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso3bis");
								}
							}
							else if (cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3bis")
							{
								if (hasard > 0.5f)
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso1bis");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_Perso2bis");
								}
							}
							// Resets this Player_Move counter on every dialogue line.
							Player_Move.deplacement_depuis_dialogue = 0;
							// etape is a snapshot of the counter. Branches test etape but write
							// evolution_dialogue_pnj, so a jump made inside one branch is not seen
							// by later branches on the same click. Steps that do not increment,
							// such as 3, 4, 15 and 17, repeat their line until some other
							// assignment moves the counter; the door placement below, for example,
							// sets 4.
							etape = evolution_dialogue_pnj;
							if (etape == 0)
							{
								// Each line sets the English and French texts together, so both
								// stay on the same step.
								texte_dialogue_pnj_en = "AH, A 3 DIMENSIONAL PERSON AT LAST! THIS STRANGE PHENOMENON SHOULD NEVER HAVE HAPPENED...";
								texte_dialogue_pnj_fr = "AH, ENFIN UNE PERSONNE EN 3 DIMENSIONS ! CET ETRANGE PHENOMENE N'AURAIT PAS DU SE PRODUIRE...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 1)
							{
								texte_dialogue_pnj_en = "WE ARE STUCK TO THESE WALLS, BUT YOU ARE NOT!\nCAN YOU HELP US?";
								texte_dialogue_pnj_fr = "NOUS NE POUVONS PLUS BOUGER DE CES MURS, MAIS VOUS OUI !\nPOUVEZ-VOUS NOUS AIDER ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 2)
							{
								texte_dialogue_pnj_en = "THE LIVING ROOM DOOR WAS HERE, BUT IT HAS BEEN PROJECTED ONTO ANOTHER WALL...";
								texte_dialogue_pnj_fr = "LA PORTE DU SALON SE TROUVAIT ICI, MAIS ELLE A ETE PROJETEE CONTRE UN AUTRE MUR...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 3)
							{
								texte_dialogue_pnj_en = "IF THAT DOOR COULD SWITCH PLACES, PERHAPS YOU CAN PUT IT BACK ON THIS WALL?";
								// Step 3 waits here. Placing the closed second door on its slot
								// sets the counter to 4 while it is between 1 and 3.
								texte_dialogue_pnj_fr = "SI CETTE PORTE A PU CHANGER DE PLACE, PEUT-ETRE POUVEZ VOUS LA REMETTRE SUR CE MUR ?";
							}
							else if (etape == 4)
							{
								// Step 4 also repeats; nothing in this method moves the counter on
								// from 4.
								texte_dialogue_pnj_en = "MATTER DOES NOT SEEM TO EXIST ANYMORE. ONLY THE IDEA OF MATTER PERSISTS? WE NEED TO STUDY THAT...";
								texte_dialogue_pnj_fr = "LA MATIERE NE SEMBLE PLUS EXISTER, SEULE L'IDEE DE LA MATIERE PERSISTE ? IL NOUS FAUT ETUDIER CELA...";
							}
							else if (etape == 5)
							{
								texte_dialogue_pnj_en = "COULD OUR SCIENTIFIC EXPERIMENT CAUSE THIS GLOBAL TRANSFORMATION?";
								texte_dialogue_pnj_fr = "EST-CE QUE NOTRE EXPERIENCE SCIENTIFIQUE A PU CAUSER CETTE TRANSFORMATION DU MONDE ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 6)
							{
								texte_dialogue_pnj_en = "THE HADRON COLLIDER TEAM MUST HAVE SENT ME THE EXPERIMENT RESULTS BY FAX.";
								texte_dialogue_pnj_fr = "L'EQUIPE DU COLLISIONNEUR DE PARTICULES M'A SANS DOUTE ENVOYE PAR FAX LES RESULTATS DE L'EXPERIENCE SCIENTIFIQUE.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 7 && dialogue_fax_branche == 0 && dialogue_fax_pose_a_cote == 0)
							{
								texte_dialogue_pnj_en = "COULD YOU PLUG THE FAX MACHINE BACK-IN AND HAVE A LOOK?";
								texte_dialogue_pnj_fr = "POUVEZ-VOUS REBRANCHER LE FAX POUR VERIFIER ?";
							}
							else if (etape == 7 || etape == 8)
							{
								if (etape == 7)
								{
									evolution_dialogue_pnj = 8;
								}
								if (dialogue_fax_pose_a_cote == 0)
								{
									texte_dialogue_pnj_en = "AH, THE RESULTS! A CLUE AT LAST! ...AH... I STILL CAN'T MOVE.";
									texte_dialogue_pnj_fr = "LES RESULTATS ! ENFIN UN INDICE ...AH... JE NE PEUX TOUJOURS PAS BOUGER.";
									evolution_dialogue_pnj++;
								}
								else
								{
									texte_dialogue_pnj_en = "AH, THE RESULTS! A CLUE AT LAST!";
									texte_dialogue_pnj_fr = "LES RESULTATS, ENFIN UN INDICE !";
									evolution_dialogue_pnj = 10;
								}
							}
							else if (etape == 9 && dialogue_fax_pose_a_cote == 0)
							{
								texte_dialogue_pnj_en = "CAN YOU BRING ME THE PRINTER FOR THE FAX? PUT IT NEXT TO ME SO I CAN READ THE MESSAGE.";
								texte_dialogue_pnj_fr = "POUVEZ-VOUS M'AMENER L'IMPRIMANTE AVEC LE FAX ? POSEZ-LA PRES DE MOI QUE JE PUISSE LIRE LE MESSAGE.";
							}
							else if (etape == 9 || etape == 10)
							{
								if (etape == 9)
								{
									evolution_dialogue_pnj = 10;
								}
								texte_dialogue_pnj_en = "HMMM... THIS FAX SAYS THAT A PROBLEM WITH THE PARTICLE COLLIDER DID HAPPEN, BUT...";
								texte_dialogue_pnj_fr = "HMMM... D'APRES CE FAX, IL Y A BIEN EU UNE ANOMALIE AVEC LE COLLISIONNEUR DE PARTICULES, MAIS...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 11)
							{
								texte_dialogue_pnj_en = "BUT NOTHING THAT COULD CAUSE SUCH A RADICAL CHANGE TO THE VERY NATURE OF MATTER!";
								texte_dialogue_pnj_fr = "MAIS RIEN QUI POURRAIT CAUSER UN TEL CHANGEMENT DE LA MATIERE !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 12)
							{
								texte_dialogue_pnj_en = "YOU SEEM TO BE THE ONLY ONE WHO CAN HELP US. YOU NEED TO GO TO THE PARTICLE COLLIDER!";
								texte_dialogue_pnj_fr = "VOUS SEUL SEMBLEZ EN MESURE DE POUVOIR NOUS AIDER. VOUS DEVEZ VOUS RENDRE AU COLLISIONNEUR DE PARTICULES !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 13)
							{
								// Step 13 checks whether the closed apartment door sits on one of
								// two fixed spots. Rays start at (0, 1, -11) and (4, 1, -11),
								// point along -z and reach 5 units. The second probe runs only if
								// the first did not find the door.
								ray_combo_test = new Ray(new Vector3(0, 1, -11), new Vector3(0, 0, -1));
								// Debug output only, as are the other print calls in this step.
								MonoBehaviour.print("porte test = " + ray_combo_test);
								if (Physics.Raycast(ray_combo_test, out special_ray_combo_cible, 5))
								{
									MonoBehaviour.print("porte test ok 1");
									// Finding the closed door texture sets the counter to 14 and
									// makes the door passable. special_ray_combo_cible keeps that
									// hit for the texture change below.
									if (special_ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_portefermee")
									{
										evolution_dialogue_pnj = 14;
										special_ray_combo_cible.collider.isTrigger = true;
									}
								}
								if (evolution_dialogue_pnj != 14)
								{
									ray_combo_test = new Ray(new Vector3(4, 1, -11), new Vector3(0, 0, -1));
									if (Physics.Raycast(ray_combo_test, out special_ray_combo_cible, 5))
									{
										MonoBehaviour.print("porte test ok 2");
										if (special_ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_portefermee")
										{
											evolution_dialogue_pnj = 14;
											special_ray_combo_cible.collider.isTrigger = true;
										}
									}
								}
								if (evolution_dialogue_pnj == 14)
								{
									// Once the door is found it is shown open, and the open
									// texture is also written onto the door's repeated copies
									// along z.
									special_ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_porteouverte");
									MonoBehaviour.print("porte test ok 3");
									// boucle_porte runs from -nb_boucles_z to nb_boucles_z
									// inclusive. For each value, a 1-unit ray toward -z starts 0.5
									// beyond the door's z shifted by limite_niveau_distance_z
									// times that value. With nb_boucles_z = 1 and spacing L, this
									// probes the copies at z - L, z and z + L.
									object boucle_porte = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0, nb_boucles_z);
									for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", boucle_porte, nb_boucles_z)); boucle_porte = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_porte, 1))
									{
										ray_combo_test = new Ray(new Vector3(special_ray_combo_cible.transform.position.x, special_ray_combo_cible.transform.position.y, RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", special_ray_combo_cible.transform.position.z, RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_z, boucle_porte)), 0.5f))), new Vector3(0, 0, -1));
										if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
										{
											// Each copy found becomes an open, passable door as
											// well.
											ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_porteouverte");
											ray_combo_cible.collider.isTrigger = true;
										}
									}
									texte_dialogue_pnj_en = "AND... VOILA!\nOH, WHAT A STRANGE SPATIAL LOOP! THE DOOR LEADS TO THE FIRST ROOM ALL OVER AGAIN!";
									texte_dialogue_pnj_fr = "ET VOILA !\n...OH, QUELLE ETRANGE BOUCLE SPATIALE ! LA PORTE MENE DE NOUVEAU DANS LA PREMIERE PIECE !";
									// This ends at 15 within the same click. Step 14 below repeats
									// the same line for a click that finds the counter at 14.
									evolution_dialogue_pnj++;
								}
								else
								{
									// Without the door in place, step 13 repeats this request and
									// the counter stays at 13.
									texte_dialogue_pnj_en = "BRING THE EXIT DOOR TO ME SO I CAN UNLOCK IT.";
									texte_dialogue_pnj_fr = "PASSEZ-MOI DONC LA PORTE DE SORTIE QUE JE VOUS LA DEVERROUILLE.";
								}
							}
							else if (etape == 14)
							{
								texte_dialogue_pnj_en = "AND... VOILA!\nOH, WHAT A STRANGE SPATIAL LOOP! THE DOOR LEADS TO THE FIRST ROOM ALL OVER AGAIN!";
								texte_dialogue_pnj_fr = "ET VOILA !\n...OH, QUELLE ETRANGE BOUCLE SPATIALE ! LA PORTE MENE DE NOUVEAU DANS LA PREMIERE PIECE !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 15)
							{
								// Steps 15 and 17 wait. Placing the closed lift on its slot raises
								// the counter to 18 from any lower value.
								texte_dialogue_pnj_en = "TRY TO MOVE THE DOOR ON ANOTHER WALL TO GET TO THE HALLWAY.";
								texte_dialogue_pnj_fr = "ESSAYEZ DE DEPLACER LA PORTE SUR UN AUTRE MUR POUR RETROUVER LE COULOIR.";
							}
							else if (etape == 16)
							{
								texte_dialogue_pnj_en = "GOOD LUCK! HMMM... I HOPE THE LIFT STILL WORKS...";
								texte_dialogue_pnj_fr = "BON COURAGE POUR LA SUITE ! HMMM... J'ESPERE QUE L'ASCENSEUR FONCTIONNE TOUJOURS...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 17)
							{
								texte_dialogue_pnj_en = "TRY TO PUT THE DOOR ON THE WALL THAT'S ON THE OTHER SIDE OF THIS APPARTMENT.";
								texte_dialogue_pnj_fr = "ESSAYEZ DE POSER LA PORTE CONTRE LE MUR DE L'AUTRE COTE DE CET APPARTEMENT.";
							}
							else if (etape == 18)
							{
								// Step 18 is this level's last line and repeats.
								texte_dialogue_pnj_en = "THE ROAD AHEAD MIGHT NOT EVEN EXIST ANYMORE... LOOK FOR MY COLLEAGES ALONG THE WAY, WE WILL GUIDE YOU.";
								texte_dialogue_pnj_fr = "LA ROUTE N'EXISTERA PEUT-ETRE PLUS... CHERCHEZ MES COLLEGUES EN CHEMIN ET NOUS VOUS GUIDERONS.";
							}
						}
					}
					else if (nom_du_niveau == "niveau_2")
					{
						if (niveau_dialogue != 2)
						{
							evolution_dialogue_pnj = 0;
							niveau_dialogue = 2;
						}
						// Lifting the passable door tile from any of the four plan faces restores
						// its collider before it is taken.
						if (cible.transform.renderer.material.mainTexture.name == "mur_porte1")
						{
							if (mur_cible_nom == "plan x" || mur_cible_nom == "plan -x" || mur_cible_nom == "plan z" || mur_cible_nom == "plan -z")
							{
								cible.collider.isTrigger = false;
							}
						}
						// Lifting a water bridge piece while the counter is at 8 moves it to 9,
						// ending the wait at step 8.
						if (cible.transform.renderer.material.mainTexture.name == "pont_eau" && evolution_dialogue_pnj == 8)
						{
							evolution_dialogue_pnj = 9;
						}
						// A Balayeur2 face is reset to Balayeur1 when spoken to.
						if (cible.transform.renderer.material.mainTexture.name == "Balayeur1" || cible.transform.renderer.material.mainTexture.name == "Balayeur2")
						{
							dialogue_pnj = 1;
							if (cible.transform.renderer.material.mainTexture.name == "Balayeur2")
							{
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/Balayeur1");
							}
							// Resets the same Player_Move counter as in the other levels'
							// dialogues.
							Player_Move.deplacement_depuis_dialogue = 0;
							etape = evolution_dialogue_pnj;
							if (etape == 0)
							{
								texte_dialogue_pnj_en = "HEY, A HIKER! YOU CAME TO SEEK SOME CALMNESS IN THESE WOODS?";
								texte_dialogue_pnj_fr = "HE, UN PROMENEUR ! VOUS VENEZ VOUS RESSOURCER DANS CES BOIS ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 1)
							{
								texte_dialogue_pnj_en = "BE CAREFUL, EVERYTHING HAS CHANGED AROUND HERE SINCE THE EXPLOSION.";
								texte_dialogue_pnj_fr = "FAITES ATTENTION A VOUS, TOUT A CHANGE ICI DEPUIS L'EXPLOSION.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 2)
							{
								texte_dialogue_pnj_en = "THE ELECTRICITY PYLON ON THE OTHER SIDE OF THE RIVER IS BROKEN,";
								texte_dialogue_pnj_fr = "LE PYLONE ELECTRIQUE DE L'AUTRE COTE DE LA RIVIERE EST CASSE,";
								evolution_dialogue_pnj++;
							}
							else if (etape == 3)
							{
								texte_dialogue_pnj_en = "SOMEONE MUST REPAIR IT!";
								texte_dialogue_pnj_fr = "IL FAUDRAIT QUE QUELQU'UN AILLE LE REPARER !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 4)
							{
								texte_dialogue_pnj_en = "BUT THAT MEANS CROSSING THE RIVER, WHICH HAS BEEN ODDLY TRANSFORMED...";
								texte_dialogue_pnj_fr = "MAIS POUR CA, IL FAUT TRAVERSER LA RIVIERE, QUI A PRIS UNE FORME ETRANGE...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 5)
							{
								texte_dialogue_pnj_en = "AND SINCE THE BRIDGE IS BROKEN, YOU MUST FIND ANOTHER WAY...";
								texte_dialogue_pnj_fr = "ET COMME LE PONT EST CASSE, IL VA FALLOIR TROUVER UN AUTRE CHEMIN...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 6)
							{
								// Steps 6, 8 and 10 wait. In this method, only the bridge pickup
								// above moves the counter on from 8.
								texte_dialogue_pnj_en = "PERHAPS YOU CAN GO THROUGH THIS HOLE ON MY LEFT?";
								texte_dialogue_pnj_fr = "PEUT-ETRE QUE VOUS POUVEZ PASSER PAR LE TROU ENTRE LES FOURRES SUR MA GAUCHE ?";
							}
							else if (etape == 7)
							{
								texte_dialogue_pnj_en = "HEY, LOOK AT THAT! YOU GO THROUGH ONE SIDE, YOU COME OUT THROUGH THE OTHER!";
								texte_dialogue_pnj_fr = "HE, VOUS VOYEZ ? VOUS PASSEZ PAR CE COTE, VOUS RESSORTEZ PAR L'AUTRE !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 8)
							{
								texte_dialogue_pnj_en = "IF WE COULD MOVE THESE HOLES, WE COULD USE THIS SPATIAL LOOP TO GO DOWN THE RIVER!";
								texte_dialogue_pnj_fr = "SI ON POUVAIT DEPLACER CES TROUS, ON POURRAIT UTILISER CETTE BOUCLE SPATIALE POUR DESCENDRE LE LONG DE LA RIVIERE !";
							}
							else if (etape == 9)
							{
								texte_dialogue_pnj_en = "WELL, IT'S FORTUNATE YOU CAN MOVE THOSE BRIDGES!";
								texte_dialogue_pnj_fr = "BON, C'EST UNE BONNE CHOSE QUE VOUS PUISSIEZ DEPLACER CES PONTS !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 10)
							{
								texte_dialogue_pnj_en = "BY PLACING THE TWO BRIDGE PIECES IN THE RIGHT PLACE, YOU CAN CERTAINLY GET TO THE FOOT OF THE PYLON.";
								texte_dialogue_pnj_fr = "EN REPLACANT LES DEUX MORCEAUX DU PONT AU BON ENDROIT, VOUS POURREZ SUREMENT ARRIVER AU PIED DU PYLONE.";
							}
							else if (etape == 11)
							{
								// Step 11 advances to 12, which has no branch, so later clicks on
								// the character leave both texts as they were.
								texte_dialogue_pnj_en = "GOOD JOB, HERE WE ARE AT LAST! GOOD LUCK!";
								texte_dialogue_pnj_fr = "BIEN JOUE, NOUS VOILA ENFIN AU PIED DU PYLONE ! BON COURAGE POUR LA SUITE !";
								evolution_dialogue_pnj++;
							}
						}
					}
					else if (nom_du_niveau == "niveau_3")
					{
						if (niveau_dialogue != 3)
						{
							evolution_dialogue_pnj = 0;
							niveau_dialogue = 3;
						}
						// Lifting a passable foliage hole restores its collider. The placement
						// rules below make it passable again or turn it into Trou_sol.
						if (cible.transform.renderer.material.mainTexture.name == "Trou_feuillage")
						{
							cible.collider.isTrigger = false;
						}
						// All eight bois and arbre faces count as the character, because the timer
						// animation further down may have left it on any of them.
						if (cible.transform.renderer.material.mainTexture.name == "perso_bois_1" || cible.transform.renderer.material.mainTexture.name == "perso_bois_2" || cible.transform.renderer.material.mainTexture.name == "perso_bois_3" || cible.transform.renderer.material.mainTexture.name == "perso_bois_4" || cible.transform.renderer.material.mainTexture.name == "perso_arbre_1" || cible.transform.renderer.material.mainTexture.name == "perso_arbre_2" || cible.transform.renderer.material.mainTexture.name == "perso_arbre_3" || cible.transform.renderer.material.mainTexture.name == "perso_arbre_4")
						{
							// Marks the click as dialogue so that no texture is swapped.
							dialogue_pnj = 1;
							Player_Move.deplacement_depuis_dialogue = 0;
							etape = evolution_dialogue_pnj;
							if (etape == 0)
							{
								texte_dialogue_pnj_en = "PHEW, WE'RE FINALLY HERE! BUT WE'RE FAR FROM DONE YET: YOU SEE THIS GREAT TREE?";
								texte_dialogue_pnj_fr = "OUF, ENFIN ARRIVE ! BON, MAINTENANT, LE PLUS DUR RESTE A FAIRE : VOUS VOYEZ CE GRAND ARBRE ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 1)
							{
								texte_dialogue_pnj_en = "WELL, I THINK GETTING TO THE TOP IS THE ONLY WAY TO REACH THE EMITTER.";
								texte_dialogue_pnj_fr = "EH BIEN JE CROIS QUE LE SEUL MOYEN D'ACCEDER A L'EMETTEUR EST DE PASSER PAR SON SOMMET.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 2)
							{
								// Step 2 waits, as do 4, 5, 7, 9, 11, 15, 20 and 22. In this
								// method, only the pylon placement (to 16) and the trunk-top hole
								// placement (to 21) move this level's counter.
								texte_dialogue_pnj_en = "I THINK I SAW A LADDER NOT FAR FROM HERE, THAT SHOULD BE HELPFUL TO BEGIN CLIMBING...";
								texte_dialogue_pnj_fr = "JE CROIS QU'UNE ECHELLE TRAINAIT DANS LE COIN, CA DEVRAIT VOUS AIDER POUR DEMARRER L'ASCENSION…";
							}
							else if (etape == 3)
							{
								texte_dialogue_pnj_en = "OBVIOUSLY THE LADDER IS DAMAGED... IT'S BROKEN INTO TWO PARTS. THEIR FAILED EXPERIMENT REALLY SPARED NOTHING.";
								texte_dialogue_pnj_fr = "EVIDEMMENT, L'ECHELLE EST CASSEE EN DEUX… DECIDEMENT, LEUR EXPERIENCE RATEE N'A RIEN LAISSE INTACT. ";
								evolution_dialogue_pnj++;
							}
							else if (etape == 4)
							{
								texte_dialogue_pnj_en = "IF YOU LINK THE TWO LADDER PARTS, YOU CAN BEGIN CLIMBING.";
								texte_dialogue_pnj_fr = "SI VOUS LIEZ LES DEUX MORCEAUX DE L'ECHELLE, VOUS POURREZ COMMENCER A GRIMPER.";
							}
							else if (etape == 5)
							{
								texte_dialogue_pnj_en = "WELL, HERE IT IS! THAT SHOULD GET YOU STARTED, NO?";
								texte_dialogue_pnj_fr = "EH BIEN LA VOILA, CETTE ECHELLE ! BON, AVEC CA VOUS POUVEZ COMMENCER VOTRE ASCENSION, NON ?";
							}
							else if (etape == 6)
							{
								texte_dialogue_pnj_en = "GOOD JOB, YOU'VE BEGUN CLIMBING!";
								texte_dialogue_pnj_fr = "ET VOILA, VOUS AVEZ COMMENCE A GRIMPER ! ";
								evolution_dialogue_pnj++;
							}
							else if (etape == 7)
							{
								texte_dialogue_pnj_en = "BUT I LEFT ANOTHER LADDER HERE. YOU'LL NEED TO PUT IT BACK CORRECTLY TO KEEP GOING...";
								texte_dialogue_pnj_fr = "PAR CONTRE, J'AVAIS LAISSE UNE ECHELLE ICI AUSSI, IL FAUDRAIT LA REPLACER CORRECTEMENT POUR CONTINUER…";
							}
							else if (etape == 8)
							{
								texte_dialogue_pnj_en = "IT'S BECOMING DANGEROUS, THORNY PLANTS ARE ALL AROUND HERE. IT'S NOT GONNA HELP US FINISHING OUR JOB...";
								texte_dialogue_pnj_fr = "CA DEVIENT DANGEREUX ICI, IL Y A DES RONCES PARTOUT. CA VA PAS NOUS AIDER DANS NOTRE BOULOT CA…";
								evolution_dialogue_pnj++;
							}
							else if (etape == 9)
							{
								texte_dialogue_pnj_en = "ANYWAY, BY MOVING THEM AS WELL, YOU CAN PROBABLY GET TO THE LADDER I LEFT ON THIS FLOOR.";
								texte_dialogue_pnj_fr = "ENFIN, EN LES DEPLACANT ELLES AUSSI, VOUS POURREZ SUREMENT RECUPERER L'ECHELLE QUE J'AVAIS LAISSEE PAR ICI.";
							}
							else if (etape == 10)
							{
								texte_dialogue_pnj_en = "WE'RE GETTING CLOSE TO THE TOP!";
								texte_dialogue_pnj_fr = "COURAGE, ON EST PROCHES DU SOMMET !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 11)
							{
								texte_dialogue_pnj_en = "THERE ARE MORE THORNY PLANTS IN THESE PARTS, BUT IT'S THE LAST LADDER WE NEED!";
								texte_dialogue_pnj_fr = "IL Y A PLUS DE RONCES PAR ICI, MAIS PLUS QU'UNE ECHELLE A TROUVER ET ON Y EST !";
							}
							else if (etape == 12)
							{
								texte_dialogue_pnj_en = "AND HERE WE ARE! HEY, YOU SHOULD CONSIDER A CAREER AS AN ELECTRICIAN LIKE ME!";
								texte_dialogue_pnj_fr = "ET NOUS VOILA RENDUS ! VOUS N'AVEZ JAMAIS PENSE A DEVENIR ELECTRICIEN VOUS AUSSI ? ";
								evolution_dialogue_pnj++;
							}
							else if (etape == 13)
							{
								texte_dialogue_pnj_en = "YOU'VE GOT A LOT OF POTENTIAL, AND I KNOW WHAT I'M TALKING ABOUT.";
								texte_dialogue_pnj_fr = "VOUS AVEZ DE L'AVENIR DANS CE METIER, ET JE M'Y CONNAIS. ";
								evolution_dialogue_pnj++;
							}
							else if (etape == 14)
							{
								texte_dialogue_pnj_en = "ANYWAY, NOW ALL WE NEED TO DO IS TO CROSS THE WIRES TO GET TO THE TOWER AND FIX IT.";
								texte_dialogue_pnj_fr = "BREF, MAINTENANT TOUT CE QU'IL RESTE A FAIRE C'EST DE PASSER PAR LES FILS POUR ARRIVER A LA TOUR ET LA REPARER.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 15)
							{
								texte_dialogue_pnj_en = "IT'S KINDA LIKE YOUR ADMISSION EXAM FOR YOUR ELECTRICIAN'S DEGREE.";
								texte_dialogue_pnj_fr = "C'EST UN PEU VOTRE EXAMEN D'ENTREE POUR VOTRE DIPLOME D'ELECTRICIEN.";
							}
							else if (etape == 16)
							{
								texte_dialogue_pnj_en = "WELL DONE, YOU FIXED THE TOWER! BUT NOTHING HAS CHANGED...";
								texte_dialogue_pnj_fr = "BRAVO, VOUS AVEZ REPARE L'EMETTEUR ! POURTANT, CA N'A PAS FAIT RENTRER LES CHOSES DANS L'ORDRE…";
								evolution_dialogue_pnj++;
							}
							else if (etape == 17)
							{
								texte_dialogue_pnj_en = "HEY, DID YOU HEAR THAT SOUND? IT SEEMS LIKE A TRAIN, BUT WHERE IS IT COMING FROM?";
								texte_dialogue_pnj_fr = "AH, VOUS AVEZ ENTENDU CA ?  ON DIRAIT UN TRAIN, MAIS D'OU PEUT BIEN VENIR CE SON ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 18)
							{
								texte_dialogue_pnj_en = "THE TRAIN LEADING TO THE HADRON COLLIDER USED TO PASS THROUGH THESE WOODS BEFORE...";
								texte_dialogue_pnj_fr = "LE TRAIN MENANT AU COLLISIONNEUR DE PARTICULES PASSAIT PAR CES BOIS AVANT...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 19)
							{
								texte_dialogue_pnj_en = "HEY, THEY SAY THAT THIS OLD OAK'S TRUNK IS HOLLOW.";
								texte_dialogue_pnj_fr = "HMM, ON M'A DIT QUE LE TRONC DE CE VIEUX CHENE EST CREUX.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 20)
							{
								texte_dialogue_pnj_en = "WHO KNOWS, PERHAPS YOU COULD EVEN GET... INSIDE THE TREE?";
								texte_dialogue_pnj_fr = "PEUT-ETRE POURRIEZ-VOUS MEME... RENTRER A L'INTERIEUR DE L'ARBRE ?";
							}
							else if (etape == 21)
							{
								texte_dialogue_pnj_en = "WOW, YOU REALLY ARE A BRAVE ONE! YOU'RE REALLY GOING TO JUMP IN HERE?";
								texte_dialogue_pnj_fr = "EH BIEN, VOUS ETES QUELQU'UN DE COURAGEUX VOUS ! VOUS ALLEZ VRAIMENT SAUTER DANS CE TRONC ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 22)
							{
								texte_dialogue_pnj_en = "YOU KNOW, I WAS HALF JOKING... IT DOES SEEM LIKE THERE'S NO OTHER WAY TO GO...";
								texte_dialogue_pnj_fr = "JE PLAISANTAIS A MOITIE, VOUS SAVEZ… ENFIN, ON DIRAIT QUE VOUS N'AVEZ NULLE PART AILLEURS OU ALLER…";
							}
						}
					}
					else if (nom_du_niveau == "niveau_4")
					{
						if (niveau_dialogue != 4)
						{
							evolution_dialogue_pnj = 0;
							niveau_dialogue = 4;
						}
						// Lifting a bag tile parks its Sac object at z 999; the placement rules
						// move it to wherever the bag is put. At counter 8 or 9, moving either bag
						// sets the counter to 10.
						if (cible.transform.renderer.material.mainTexture.name == "paquet_1")
						{
							deplacement = GameObject.Find("Sac1").transform.position;
							deplacement.z = 999;
							GameObject.Find("Sac1").transform.position = deplacement;
							if (evolution_dialogue_pnj == 8 || evolution_dialogue_pnj == 9)
							{
								evolution_dialogue_pnj = 10;
							}
						}
						if (cible.transform.renderer.material.mainTexture.name == "paquet_2")
						{
							deplacement = GameObject.Find("Sac2").transform.position;
							deplacement.z = 999;
							GameObject.Find("Sac2").transform.position = deplacement;
							if (evolution_dialogue_pnj == 8 || evolution_dialogue_pnj == 9)
							{
								evolution_dialogue_pnj = 10;
							}
						}
						// Lifting the open train door from its slot closes it and restores its
						// collider, as with the doors of niveau_1.
						if (mur_cible_nom == "PLACER PORTE TRAIN" && cible.transform.renderer.material.mainTexture.name == "train_mur_porteouverte")
						{
							cible.collider.isTrigger = false;
							cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(nom_du_niveau + "/train_mur_portefermee");
						}
						// Lifting the coffee machine from the CAPHAY spot at step 1 or 2 moves the
						// counter to 3.
						if (mur_cible_nom == "CAPHAY" && cible.transform.renderer.material.mainTexture.name == "machine_a_cafe")
						{
							if (evolution_dialogue_pnj == 1 || evolution_dialogue_pnj == 2)
							{
								evolution_dialogue_pnj = 3;
							}
						}
						if (cible.transform.renderer.material.mainTexture.name == "loco_perso_gauche" || cible.transform.renderer.material.mainTexture.name == "loco_perso_droite")
						{
							// Either locomotive character face starts the driver's dialogue.
							dialogue_pnj = 1;
							Player_Move.deplacement_depuis_dialogue = 0;
							etape = evolution_dialogue_pnj;
							// Counter values with no branch here, 13 to 15, 22 and anything above
							// 27, leave both texts as they were. Steps 1, 2, 3, 9, 12, 19, 21 and
							// 27 wait. Placing the coffee machine on its spot sets 4, and joining
							// the two bags sets 16.
							if (etape == 0)
							{
								texte_dialogue_pnj_en = "GRMMPH... THIS JOURNEY'S SO LONG, I'M HAVING A HARD TIME STAYING AWAKE... COULD YOU BRING ME SOME COFFEE?";
								texte_dialogue_pnj_fr = "MMMMMGNRF… CE TRAJET EST INTERMINABLE, J'AI DU MAL A RESTER EVEILLE... POUVEZ-VOUS M'APPORTER DU CAFE ?";
								evolution_dialogue_pnj++;
							}
							else if (etape == 1)
							{
								texte_dialogue_pnj_en = "THERE SHOULD BE A VENDING MACHINE IN THE RESTAURANT CAR, YOU JUST NEED TO FOLLOW THE RIGHT SIGNS TO GET TO IT.";
								texte_dialogue_pnj_fr = "IL DOIT Y AVOIR UN DISTRIBUTEUR DE CAFE DANS LE WAGON BAR, IL SUFFIT DE SUIVRE LE BON PANNEAU INDICATEUR POUR LE TROUVER.";
							}
							else if (etape == 2)
							{
								texte_dialogue_pnj_en = "DID YOU FIND IT? GO IN AND HELP YOURSELF, I ALLOW YOU TO DO SO. AND BRING ME ALL THE COFFEE YOU CAN GET.";
								texte_dialogue_pnj_fr = "VOUS AVEZ TROUVE ? N'HESITEZ PAS A Y ENTRER ET A VOUS SERVIR, JE VOUS EN DONNE L'AUTORISATION. ET RAMENEZ-MOI TOUT LE CAFE QUE VOUS POURREZ PRENDRE.";
							}
							else if (etape == 3)
							{
								texte_dialogue_pnj_en = "THE ACTUAL COFFEE MACHINE? GOOD IDEA. JUST PUT IT NEXT TO ME.";
								texte_dialogue_pnj_fr = "LA MACHINE A CAFE EN ENTIER ? SOIT. POSEZ-LA DONC PAR ICI.";
							}
							else if (etape == 4)
							{
								texte_dialogue_pnj_en = "AHHH, NOW I CAN CONCENTRATE ON THE TRAIN CONTROLS!";
								texte_dialogue_pnj_fr = "AAAH, JE VAIS MAINTENANT POUVOIR ME CONCENTRER ENTIEREMENT SUR LE CONTROLE DE NOTRE TRAJET !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 5)
							{
								texte_dialogue_pnj_en = "BUT SINCE THE WORLD CHANGED, THIS TRAIN'S NOT GOING ANYWHERE... IT COMES FROM NOWHERE, AND IS EVERYWHERE AT ONCE...";
								texte_dialogue_pnj_fr = "MAIS DEPUIS QUE CE MONDE A CHANGE, CE TRAIN NE VA NULLE PART, IL NE VIENT D'AUCUN ENDROIT, ET SE TROUVE PARTOUT A LA FOIS...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 6)
							{
								texte_dialogue_pnj_en = "TO REACH YOUR DESTINATION, YOU NEED TO GET OUT OF THIS INFINITE LOOP!";
								texte_dialogue_pnj_fr = "POUR VOUS RENDRE A VOTRE DESTINATION, VOUS DEVEZ SORTIR DE CETTE BOUCLE INFINIE !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 7)
							{
								texte_dialogue_pnj_en = "I MUST FIND AN EXIT FOR YOU. BUT SOME DEVICE ON BOARD IS JAMMING MY CONTROL INSTRUMENTS...";
								texte_dialogue_pnj_fr = "IL FAUT QUE JE VOUS TROUVE UNE SORTIE. CEPENDANT UN APPAREIL A BORD DE CE TRAIN BROUILLE MES INSTRUMENTS DE CONTROLE.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 8)
							{
								texte_dialogue_pnj_en = "THE LATEST PASSENGERS WERE SCIENTISTS FROM THE HADRON COLLIDER TEAM.";
								texte_dialogue_pnj_fr = "LES DERNIERS PASSAGERS DE CE TRAIN ETAIENT DES SCIENTIFIQUES TRAVAILLANT AU COLLISIONNEUR DE PARTICULES.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 9)
							{
								texte_dialogue_pnj_en = "PERHAPS ONE OF THEM HAD SOME DEVICE IN HIS LUGGAGE THAT SELF-ACTIVATED WHEN THE WORLD CHANGED?";
								texte_dialogue_pnj_fr = " L'UN D'ENTRE EUX TRANSPORTAIT PEUT-ETRE UN APPAREIL DANS SES BAGAGES QUI S'EST ACTIVE A CAUSE DU CHANGEMENT DU MONDE ?";
							}
							else if (etape == 10)
							{
								texte_dialogue_pnj_en = "IS THERE ANY SOUND COMING FROM THE SUITCASES?";
								texte_dialogue_pnj_fr = "IL Y A UN SON VENANT DES VALISES ? ET AUCUN MOYEN DE LES JETER PAR-DESSUS BORD...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 11)
							{
								texte_dialogue_pnj_en = "YOU MUST GATHER ALL THE SUITCASES THAT EMITTING A SIGNAL AT THE SAME PLACE.";
								texte_dialogue_pnj_fr = "RASSEMBLEZ TOUTES CELLES QUI EMETTENT UN SIGNAL EN UN MEME ENDROIT.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 12)
							{
								texte_dialogue_pnj_en = "THE EFFECT OF THE DEVICES THEY CONTAIN SHOULD CANCEL EACH OTHER.";
								texte_dialogue_pnj_fr = "L'EFFET DES APPAREILS QUE CONTIENNENT CES VALISES DEVRAIENT S'ANNULER ENTRE EUX.";
							}
							else if (etape == 16)
							{
								texte_dialogue_pnj_en = "THE CONTROL INSTRUMENTS ARE WORKING AGAIN!";
								texte_dialogue_pnj_fr = "LES INSTRUMENTS DE CONTROLE DU TRAIN FONCTIONNENT A NOUVEAU !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 17)
							{
								texte_dialogue_pnj_en = "I DETECT A BREACH, IN THE MAINTENANCE CAR.";
								texte_dialogue_pnj_fr = "JE DETECTE UNE BRECHE, ELLE SE SITUE DANS LE WAGON DE MAINTENANCE.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 18)
							{
								texte_dialogue_pnj_en = "...BUT THE MAINTENANCE CAR IS NOT EVEN ATTACHED TO THE TRAIN! I DON'T UNDERSTAND...";
								texte_dialogue_pnj_fr = "... MAIS LE WAGON DE MAINTENANCE N'EST PAS RATTACHE AU TRAIN ! JE NE COMPRENDS PAS...";
								evolution_dialogue_pnj++;
							}
							else if (etape == 19)
							{
								texte_dialogue_pnj_en = "YOU NEED TO FIND A WAY TO REACH THE CAR THAT DOESN'T EXIST!";
								texte_dialogue_pnj_fr = "VOUS DEVEZ TROUVER UN MOYEN D'ACCEDER AU WAGON QUI N'EXISTE PAS !";
							}
							else if (etape == 20)
							{
								texte_dialogue_pnj_en = "YOU ENTERED A CAR THAT DOESN'T EXIST? YOU NEVER CEASE TO AMAZE ME.";
								texte_dialogue_pnj_fr = "VOUS ETES ENTRE DANS UN WAGON QUI N'EXISTE PAS ??? VOUS NE CESSEZ DE ME SURPRENDRE.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 21)
							{
								texte_dialogue_pnj_en = "NOW YOU SHOULD BE ABLE TO REACH THE MAINTENANCE CAR PRETTY EASILY.";
								texte_dialogue_pnj_fr = "VOUS DEVRIEZ MAINTENANT POUVOIR ACCEDER AU WAGON DE MAINTENANCE SANS TROP DE DIFFICULTE.";
							}
							else if (etape == 23)
							{
								texte_dialogue_pnj_en = "THE MAINTENANCE CAR WAS REMOVED FROM THIS TRAIN AT THE HADRON COLLIDER STATION, SO IT'S NOT IN OUR SPATIAL LOOP.";
								texte_dialogue_pnj_fr = "ON A LAISSE LE WAGON DE MAINTENANCE A LA STATION DU COLLISIONNEUR DE PARTICULES. IL NE SE TROUVE DONC PAS DANS NOTRE BOUCLE SPATIALE.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 24)
							{
								texte_dialogue_pnj_en = "NOW YOU CAN GET OUT OF THE LOOP, BUT YOU'LL HAVE TO... JUMP.";
								texte_dialogue_pnj_fr = "VOUS POUVEZ MAINTENANT SORTIR DE LA BOUCLE, MAIS IL VOUS FAUDRA... SAUTER.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 25)
							{
								texte_dialogue_pnj_en = "BY FALLING, YOU WILL BREAK THE TRAIN'S HORIZONTAL LOOP.";
								texte_dialogue_pnj_fr = "EN TOMBANT DANS LE VIDE VOUS CASSEREZ LA BOUCLE HORIZONTALE DU TRAIN.";
								evolution_dialogue_pnj++;
							}
							else if (etape == 26)
							{
								texte_dialogue_pnj_en = "I'M SURE SUCH A FEAT WILL GET YOU TO THE PLACE YOU SEEK!";
								texte_dialogue_pnj_fr = "APRES UNE TELLE MANOEUVRE, JE SUIS CERTAIN QUE VOUS ARRIVEREZ PRES DE L'ENDROIT QUE VOUS CHERCHEZ !";
								evolution_dialogue_pnj++;
							}
							else if (etape == 27)
							{
								texte_dialogue_pnj_en = "GOOD LUCK, YOU'RE ALMOST THERE!";
								texte_dialogue_pnj_fr = "BON COURAGE, VOUS TOUCHEZ AU BUT !";
							}
						}
					}
					// Set after either the dialogue or the swap, so later frames with the button
					// still held do nothing.
					mouse_down = 1;
					// Everything below is the texture exchange, which is skipped when the click
					// was a dialogue.
					if (dialogue_pnj == 0)
					{
						// Before the swap, powered devices are unlinked. Lifting a fax or TV that
						// is on switches the wardrobe tile beside it back off, and lifting a
						// powered wardrobe switches off its fax or TV. These checks are keyed only
						// on texture names with the 25_, 50_ and 75_ prefixes, not on the level
						// name.
						position = cible.transform.position;
						// The name read here is the one before the swap, that is, the texture the
						// player is lifting.
						string nom_texture = cible.transform.renderer.material.mainTexture.name;
						if (nom_texture == "50_mur_fax_on_vide" || nom_texture == "50_mur_fax_on_plein" || nom_texture == "50_mur_tele_on1" || nom_texture == "50_mur_tele_on2")
						{
							// On walls the wardrobe sits 2 units to one side of the device. On a
							// north wall, a 1-unit ray starts 0.5 in front of the wall at x + 2
							// and points along +z, into the wall: a fax at (3, 1, 5) probes from
							// (5, 1, 4.5). The south, east and west walls use the mirrored
							// offsets.
							if (type_mur == "Mur_nord")
							{
								position.z = position.z - 0.5f;
								position.x = position.x + 2;
								ray_combo_test = new Ray(position, new Vector3(0, 0, 1));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_grossearmoire_on")
								{
									// Only a powered wardrobe is changed; any other texture found
									// there is left alone.
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_grossearmoire");
								}
							}
							else if (type_mur == "Mur_sud")
							{
								position.z = position.z + 0.5f;
								position.x = position.x - 2;
								ray_combo_test = new Ray(position, new Vector3(0, 0, -1));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_grossearmoire_on")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_grossearmoire");
								}
							}
							else if (type_mur == "Mur_est")
							{
								position.x = position.x - 0.5f;
								position.z = position.z - 2;
								ray_combo_test = new Ray(position, new Vector3(1, 0, 0));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_grossearmoire_on")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_grossearmoire");
								}
							}
							else if (type_mur == "Mur_ouest")
							{
								position.x = position.x + 0.5f;
								position.z = position.z + 2;
								ray_combo_test = new Ray(position, new Vector3(-1, 0, 0));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_grossearmoire_on")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_grossearmoire");
								}
							}
						}
						else if (nom_texture == "75_mur_fax_on_vide" || nom_texture == "75_mur_fax_on_plein" || nom_texture == "75_mur_tele_on1" || nom_texture == "75_mur_tele_on2")
						{
							// Floor tiles use the 75_ names and probe from 0.5 above the tile,
							// looking down toward it.
							if (type_mur == "Sol")
							{
								position.y = position.y + 0.5f;
								position.x = position.x + 2;
								ray_combo_test = new Ray(position, new Vector3(0, -1, 0));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "75_mur_grossearmoire_on")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/75_mur_grossearmoire");
								}
							}
						}
						else if (nom_texture == "25_mur_fax_on_vide" || nom_texture == "25_mur_fax_on_plein" || nom_texture == "25_mur_tele_on1" || nom_texture == "25_mur_tele_on2")
						{
							// Ceiling tiles use the 25_ names and probe from 0.5 below the tile,
							// looking up toward it.
							if (type_mur == "Plafond")
							{
								position.y = position.y - 0.5f;
								position.x = position.x - 2;
								ray_combo_test = new Ray(position, new Vector3(0, 1, 0));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && ray_combo_cible.transform.renderer.material.mainTexture.name == "25_mur_grossearmoire_on")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/25_mur_grossearmoire");
								}
							}
						}
						else if (nom_texture == "50_mur_grossearmoire_on")
						{
							// A powered wardrobe probes the opposite side, so it finds the device
							// that would have found it: x - 2 on a north wall, x + 2 on a south
							// wall, z + 2 on an east wall and z - 2 on a west wall.
							if (type_mur == "Mur_nord")
							{
								position.z = position.z - 0.5f;
								position.x = position.x - 2;
								ray_combo_test = new Ray(position, new Vector3(0, 0, 1));
							}
							else if (type_mur == "Mur_sud")
							{
								position.z = position.z + 0.5f;
								position.x = position.x + 2;
								ray_combo_test = new Ray(position, new Vector3(0, 0, -1));
							}
							else if (type_mur == "Mur_est")
							{
								position.x = position.x - 0.5f;
								position.z = position.z + 2;
								ray_combo_test = new Ray(position, new Vector3(1, 0, 0));
							}
							else if (type_mur == "Mur_ouest")
							{
								position.x = position.x + 0.5f;
								position.z = position.z - 2;
								ray_combo_test = new Ray(position, new Vector3(-1, 0, 0));
							}
							// Only the wall tags set a probe ray above, so the raycast is gated on
							// those tags.
							if ((type_mur == "Mur_nord" || type_mur == "Mur_sud" || type_mur == "Mur_est" || type_mur == "Mur_ouest") && Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
							{
								// A full powered fax is switched off and keeps its paper; other
								// fax states are left as they are.
								if (ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_fax_on_plein")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_mur_fax_off_plein");
								}
								// The fax sound object is parked whenever anything is found beside
								// the wardrobe, not only when a fax was switched off.
								deplacement = GameObject.Find("AmbianceFax").transform.position;
								deplacement.z = 999;
								GameObject.Find("AmbianceFax").transform.position = deplacement;
								// A powered TV becomes the sol_tele texture, which is also how the
								// inventory rules below store an unpowered TV.
								if (ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on2")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/50_sol_tele");
									deplacement = GameObject.Find("AmbianceTV").transform.position;
									deplacement.z = 999;
									GameObject.Find("AmbianceTV").transform.position = deplacement;
								}
							}
						}
						else if (nom_texture == "75_mur_grossearmoire_on")
						{
							// The floor form of the wardrobe rule, probing x - 2 from 0.5 above
							// the tile.
							if (type_mur == "Sol")
							{
								position.y = position.y + 0.5f;
								position.x = position.x - 2;
								ray_combo_test = new Ray(position, new Vector3(0, -1, 0));
								if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
								{
									if (ray_combo_cible.transform.renderer.material.mainTexture.name == "75_mur_fax_on_plein")
									{
										ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/75_mur_fax_off_plein");
									}
									deplacement = GameObject.Find("AmbianceFax").transform.position;
									deplacement.z = 999;
									GameObject.Find("AmbianceFax").transform.position = deplacement;
									if (ray_combo_cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on2")
									{
										ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/75_sol_tele");
										deplacement = GameObject.Find("AmbianceTV").transform.position;
										deplacement.z = 999;
										GameObject.Find("AmbianceTV").transform.position = deplacement;
									}
								}
							}
						}
						else if (nom_texture == "25_mur_grossearmoire_on" && type_mur == "Plafond")
						{
							// The ceiling form of the wardrobe rule, probing x + 2 from 0.5 below
							// the tile.
							position.y = position.y - 0.5f;
							position.x = position.x + 2;
							ray_combo_test = new Ray(position, new Vector3(0, 1, 0));
							if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
							{
								if (ray_combo_cible.transform.renderer.material.mainTexture.name == "25_mur_fax_on_plein")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/25_mur_fax_off_plein");
								}
								deplacement = GameObject.Find("AmbianceFax").transform.position;
								deplacement.z = 999;
								GameObject.Find("AmbianceFax").transform.position = deplacement;
								if (ray_combo_cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on2")
								{
									ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/25_sol_tele");
									deplacement = GameObject.Find("AmbianceTV").transform.position;
									deplacement.z = 999;
									GameObject.Find("AmbianceTV").transform.position = deplacement;
								}
							}
						}
						// Three-way swap using the Inventaire temp material as the spare slot. It
						// receives the held texture, the held slot takes the target's texture, and
						// the target takes the texture now in the spare slot. Example: holding A
						// and aiming at B leaves the target showing A, texture_inventaire holding
						// B and the spare material showing A.
						inventaire_temp.transform.renderer.material.mainTexture = texture_inventaire;
						texture_inventaire = cible.transform.renderer.material.mainTexture;
						cible.transform.renderer.material.mainTexture = inventaire_temp.transform.renderer.material.mainTexture;
						string prefixe = string.Empty;
						string suffixe = string.Empty;
						int index;
						// niveau_1 textures come in three sizes, named by a three-character
						// prefix: 50_ for the four walls, 75_ for the floor and 25_ for any other
						// tag, the ceiling. The placed texture is reloaded under the prefix of the
						// surface it landed on.
						if (nom_du_niveau == "niveau_1")
						{
							if (type_mur == "Mur_nord" || type_mur == "Mur_sud" || type_mur == "Mur_est" || type_mur == "Mur_ouest")
							{
								prefixe = "50_";
							}
							else if (type_mur == "Sol")
							{
								prefixe = "75_";
							}
							else
							{
								prefixe = "25_";
							}
							// lien_texture_avec_prefixe keeps the folder and the new prefix, such
							// as niveau_1/50_, before the suffix is appended. The door and lift
							// rules below use it to load their variants at the same size.
							lien_texture_avec_prefixe = nom_du_niveau + "/" + prefixe;
							// The suffix is the texture name from index 3 onward, which drops the
							// old prefix. Example: 75_mur_frigo placed on a north wall gives
							// suffix mur_frigo and loads niveau_1/50_mur_frigo. A name of three
							// characters or fewer gives an empty suffix.
							for (index = 3; index < cible.transform.renderer.material.mainTexture.name.Length; index++)
							{
								suffixe += cible.transform.renderer.material.mainTexture.name[index];
							}
							prefixe += suffixe;
							mur_sol_plafond = (Texture) Resources.Load(nom_du_niveau + "/" + prefixe);
							// When no texture exists at that size, Resources.Load yields nothing
							// and the empty 25_mur_vide texture is used instead.
							if (!mur_sol_plafond)
							{
								mur_sol_plafond = (Texture) Resources.Load("niveau_1/25_mur_vide");
							}
							cible.transform.renderer.material.mainTexture = mur_sol_plafond;
							// temp_nom_texture is the name after resizing, so the door and lift
							// checks below see size-specific names such as 50_mur_porte2fermee.
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							// Placing the closed lift on its slot opens it, makes it passable and
							// raises the counter to at least 18, the level's last dialogue step.
							if (mur_cible_nom == "PLACER ASCENSEUR ICI" && object.Equals(temp_nom_texture, "50_mur_ascenseurferme"))
							{
								if (evolution_dialogue_pnj < 18)
								{
									evolution_dialogue_pnj = 18;
								}
								lien_texture_complete = lien_texture_avec_prefixe + "mur_ascenseurouvert";
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								cible.collider.isTrigger = true;
							}
							// Placing the closed second door on its slot opens it. If the
							// character's dialogue has started but has not reached 4, it jumps to
							// 4, which ends the wait at step 3.
							if (mur_cible_nom == "PLACER PORTE ICI" && object.Equals(temp_nom_texture, "50_mur_porte2fermee"))
							{
								lien_texture_complete = lien_texture_avec_prefixe + "mur_porte2ouverte";
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								if (evolution_dialogue_pnj > 0 && evolution_dialogue_pnj < 4)
								{
									evolution_dialogue_pnj = 4;
								}
								cible.collider.isTrigger = true;
							}
							// The alternative slot accepts and opens the same door only after the
							// counter passes 14.
							if (evolution_dialogue_pnj > 14 && mur_cible_nom == "PEUT PLACER PORTE ICI APRES" && object.Equals(temp_nom_texture, "50_mur_porte2fermee"))
							{
								lien_texture_complete = lien_texture_avec_prefixe + "mur_porte2ouverte";
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								cible.collider.isTrigger = true;
							}
							// The apartment door opens on its slot only once the counter is past
							// 13, that is, after step 13 has found it.
							if (mur_cible_nom == "PLACER PORTE APPART ICI" && object.Equals(temp_nom_texture, "50_mur_portefermee") && evolution_dialogue_pnj > 13)
							{
								lien_texture_complete = lien_texture_avec_prefixe + "mur_porteouverte";
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								cible.collider.isTrigger = true;
							}
							// An already open lift or door placed back on its own slot only
							// becomes passable.
							if (mur_cible_nom == "PLACER ASCENSEUR ICI" && object.Equals(temp_nom_texture, "50_mur_ascenseurouvert"))
							{
								cible.collider.isTrigger = true;
							}
							if (mur_cible_nom == "PLACER PORTE ICI" && object.Equals(temp_nom_texture, "50_mur_porte2ouverte"))
							{
								cible.collider.isTrigger = true;
							}
							if (mur_cible_nom == "PLACER PORTE APPART ICI" && object.Equals(temp_nom_texture, "50_mur_porteouverte"))
							{
								cible.collider.isTrigger = true;
							}
							if (mur_cible_nom == "PEUT PLACER PORTE ICI APRES" && object.Equals(temp_nom_texture, "50_mur_porte2ouverte"))
							{
								cible.collider.isTrigger = true;
							}
							// Open lifts and doors placed anywhere other than their own slot are
							// shown closed at the new size, so only a slot ever holds an open one.
							if (mur_cible_nom != "PLACER ASCENSEUR ICI")
							{
								if (object.Equals(temp_nom_texture, "25_mur_ascenseurouvert") || object.Equals(temp_nom_texture, "50_mur_ascenseurouvert") || object.Equals(temp_nom_texture, "75_mur_ascenseurouvert"))
								{
									lien_texture_complete = lien_texture_avec_prefixe + "mur_ascenseurferme";
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								}
							}
							if (mur_cible_nom != "PLACER PORTE ICI")
							{
								if (object.Equals(temp_nom_texture, "25_mur_porte2ouverte") || object.Equals(temp_nom_texture, "50_mur_porte2ouverte") || object.Equals(temp_nom_texture, "75_mur_porte2ouverte"))
								{
									// The second door keeps its open look on the alternative slot
									// once the counter is past 14; everywhere else it closes.
									if (evolution_dialogue_pnj <= 14 || (evolution_dialogue_pnj > 14 && mur_cible_nom != "PEUT PLACER PORTE ICI APRES"))
									{
										lien_texture_complete = lien_texture_avec_prefixe + "mur_porte2fermee";
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
									}
								}
							}
							if (mur_cible_nom != "PLACER PORTE APPART ICI")
							{
								if (object.Equals(temp_nom_texture, "25_mur_porteouverte") || object.Equals(temp_nom_texture, "50_mur_porteouverte") || object.Equals(temp_nom_texture, "75_mur_porteouverte"))
								{
									lien_texture_complete = lien_texture_avec_prefixe + "mur_portefermee";
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load(lien_texture_complete);
								}
							}
							// The ambient sound objects follow the TV, fridge and window to the
							// tile where they are placed, mirroring the parking done when they
							// were lifted.
							if (cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on1" || cible.transform.renderer.material.mainTexture.name == "25_mur_tele_on2" || cible.transform.renderer.material.mainTexture.name == "50_mur_tele_on2" || cible.transform.renderer.material.mainTexture.name == "75_mur_tele_on2")
							{
								GameObject.Find("AmbianceTV").transform.position = cible.transform.position;
							}
							if (cible.transform.renderer.material.mainTexture.name == "25_mur_frigo" || cible.transform.renderer.material.mainTexture.name == "50_mur_frigo" || cible.transform.renderer.material.mainTexture.name == "75_mur_frigo")
							{
								GameObject.Find("AmbianceFrigo").transform.position = cible.transform.position;
							}
							if (cible.transform.renderer.material.mainTexture.name == "25_mur_fenetre" || cible.transform.renderer.material.mainTexture.name == "50_mur_fenetre" || cible.transform.renderer.material.mainTexture.name == "75_mur_fenetre")
							{
								GameObject.Find("AmbianceRue").transform.position = cible.transform.position;
							}
							// position is reset to the placed tile before the neighbour probes,
							// because the pickup probes may have shifted it.
							position = cible.transform.position;
							// After a fax or TV is placed, the tile 2 units to its side is probed
							// for a wardrobe, with the same offsets as the pickup checks. taille
							// records the size prefix for the surface. Surfaces with any other tag
							// leave taille null and skip the probe.
							if (suffixe == "mur_fax_off_vide" || suffixe == "mur_fax_off_plein" || suffixe == "mur_fax_on_plein" || suffixe == "sol_tele" || suffixe == "mur_tele_on1" || suffixe == "mur_tele_on2")
							{
								string taille = null;
								if (type_mur == "Mur_nord")
								{
									taille = "50_";
									position.z = position.z - 0.5f;
									position.x = position.x + 2;
									ray_combo_test = new Ray(position, new Vector3(0, 0, 1));
								}
								else if (type_mur == "Mur_sud")
								{
									taille = "50_";
									position.z = position.z + 0.5f;
									position.x = position.x - 2;
									ray_combo_test = new Ray(position, new Vector3(0, 0, -1));
								}
								else if (type_mur == "Mur_est")
								{
									taille = "50_";
									position.x = position.x - 0.5f;
									position.z = position.z - 2;
									ray_combo_test = new Ray(position, new Vector3(1, 0, 0));
								}
								else if (type_mur == "Mur_ouest")
								{
									taille = "50_";
									position.x = position.x + 0.5f;
									position.z = position.z + 2;
									ray_combo_test = new Ray(position, new Vector3(-1, 0, 0));
								}
								else if (type_mur == "Sol")
								{
									taille = "75_";
									position.y = position.y + 0.5f;
									position.x = position.x + 2;
									ray_combo_test = new Ray(position, new Vector3(0, -1, 0));
								}
								else if (type_mur == "Plafond")
								{
									taille = "25_";
									position.y = position.y - 0.5f;
									position.x = position.x - 2;
									ray_combo_test = new Ray(position, new Vector3(0, 1, 0));
								}
								if (taille != null)
								{
									if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
									{
										// Next to a wardrobe, whether on or off, a fax becomes the
										// full powered fax and a TV the powered TV. The wardrobe
										// is shown on and the matching sound object moves here.
										// Plugging in the fax at step 7 moves the counter to 8,
										// and dialogue_fax_branche is set.
										if (ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_grossearmoire" || ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_grossearmoire_on")
										{
											if (suffixe == "mur_fax_off_vide" || suffixe == "mur_fax_off_plein" || suffixe == "mur_fax_on_plein")
											{
												cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_fax_on_plein");
												GameObject.Find("AmbianceFax").transform.position = cible.transform.position;
												ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_grossearmoire_on");
												if (evolution_dialogue_pnj == 7)
												{
													evolution_dialogue_pnj = 8;
												}
												dialogue_fax_branche = 1;
											}
											else if (suffixe == "sol_tele" || suffixe == "mur_tele_on1" || suffixe == "mur_tele_on2")
											{
												cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_tele_on1");
												GameObject.Find("AmbianceTV").transform.position = cible.transform.position;
												ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_grossearmoire_on");
											}
										}
										else if (type_mur == "Mur_sud" && (ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2" || ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3"))
										{
											if (suffixe == "mur_fax_on_plein" || suffixe == "mur_fax_off_plein")
											{
												if (evolution_dialogue_pnj > 7 && evolution_dialogue_pnj < 10)
												{
													evolution_dialogue_pnj = 10;
												}
												dialogue_fax_pose_a_cote = 1;
											}
										}
										else if (suffixe == "mur_fax_off_vide")
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_fax_off_vide");
											deplacement = GameObject.Find("AmbianceFax").transform.position;
											deplacement.z = 999;
											GameObject.Find("AmbianceFax").transform.position = deplacement;
										}
										else if (suffixe == "mur_fax_off_plein" || suffixe == "mur_fax_on_plein")
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_fax_off_plein");
											deplacement = GameObject.Find("AmbianceFax").transform.position;
											deplacement.z = 999;
											GameObject.Find("AmbianceFax").transform.position = deplacement;
										}
										else if (suffixe == "sol_tele" || suffixe == "mur_tele_on1" || suffixe == "mur_tele_on2")
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "sol_tele");
											deplacement = GameObject.Find("AmbianceTV").transform.position;
											deplacement.z = 999;
											GameObject.Find("AmbianceTV").transform.position = deplacement;
										}
									}
									// South walls also check the other side for a character.
									// position was shifted to x - 2 above, so adding 4 probes x +
									// 2 of the placed tile.
									if (type_mur == "Mur_sud")
									{
										position.x = position.x + 4;
										ray_combo_test = new Ray(position, new Vector3(0, 0, -1));
										if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
										{
											if (ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso2" || ray_combo_cible.transform.renderer.material.mainTexture.name == "50_mur_Perso3")
											{
												if (suffixe == "mur_fax_on_plein" || suffixe == "mur_fax_off_plein")
												{
													if (evolution_dialogue_pnj > 7 && evolution_dialogue_pnj < 10)
													{
														evolution_dialogue_pnj = 10;
													}
													dialogue_fax_pose_a_cote = 1;
												}
											}
										}
									}
								}
							}
							// Placing a wardrobe probes the opposite side for a fax or TV, with
							// the same offsets as the pickup rule for a powered wardrobe.
							if (suffixe == "mur_grossearmoire" || suffixe == "mur_grossearmoire_on")
							{
								string taille = null;
								if (type_mur == "Mur_nord")
								{
									taille = "50_";
									position.z = position.z - 0.5f;
									position.x = position.x - 2;
									ray_combo_test = new Ray(position, new Vector3(0, 0, 1));
								}
								else if (type_mur == "Mur_sud")
								{
									taille = "50_";
									position.z = position.z + 0.5f;
									position.x = position.x + 2;
									ray_combo_test = new Ray(position, new Vector3(0, 0, -1));
								}
								else if (type_mur == "Mur_est")
								{
									taille = "50_";
									position.x = position.x - 0.5f;
									position.z = position.z + 2;
									ray_combo_test = new Ray(position, new Vector3(1, 0, 0));
								}
								else if (type_mur == "Mur_ouest")
								{
									taille = "50_";
									position.x = position.x + 0.5f;
									position.z = position.z - 2;
									ray_combo_test = new Ray(position, new Vector3(-1, 0, 0));
								}
								else if (type_mur == "Sol")
								{
									taille = "75_";
									position.y = position.y + 0.5f;
									position.x = position.x - 2;
									ray_combo_test = new Ray(position, new Vector3(0, -1, 0));
								}
								else if (type_mur == "Plafond")
								{
									taille = "25_";
									position.y = position.y - 0.5f;
									position.x = position.x + 2;
									ray_combo_test = new Ray(position, new Vector3(0, 1, 0));
								}
								if (taille != null && Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
								{
									// A fax in any state becomes full and powered, the wardrobe is
									// shown on, and plugging it in at step 7 moves the counter to
									// 8, as in the fax-side rule above.
									if (ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_fax_off_vide" || ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_fax_off_plein" || ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_fax_on_plein")
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_grossearmoire_on");
										ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_fax_on_plein");
										GameObject.Find("AmbianceFax").transform.position = ray_combo_cible.transform.position;
										if (evolution_dialogue_pnj == 7)
										{
											evolution_dialogue_pnj = 8;
										}
										dialogue_fax_branche = 1;
									}
									else if (ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "sol_tele" || ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_tele_on1" || ray_combo_cible.transform.renderer.material.mainTexture.name == taille + "mur_tele_on2")
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_grossearmoire_on");
										ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_tele_on1");
										// The TV sound is put on the wardrobe tile and then
										// shifted 2 units toward the probed side, which lands it
										// on the TV tile. On a north wall the probe went to x - 2,
										// and the sound moves by x - 2 as well.
										GameObject.Find("AmbianceTV").transform.position = cible.transform.position;
										deplacement = GameObject.Find("AmbianceTV").transform.position;
										if (type_mur == "Mur_nord" || type_mur == "Sol")
										{
											deplacement.x = GameObject.Find("AmbianceTV").transform.position.x - 2;
										}
										else if (type_mur == "Mur_sud" || type_mur == "Plafond")
										{
											deplacement.x = GameObject.Find("AmbianceTV").transform.position.x + 2;
										}
										else if (type_mur == "Mur_est")
										{
											deplacement.z = GameObject.Find("AmbianceTV").transform.position.z + 2;
										}
										else
										{
											deplacement.z = GameObject.Find("AmbianceTV").transform.position.z - 2;
										}
										GameObject.Find("AmbianceTV").transform.position = deplacement;
									}
									else
									{
										// If the probe hits anything else, the wardrobe is shown
										// switched off at this size. If it hits nothing, the
										// wardrobe keeps whatever texture was placed.
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_1/" + taille + "mur_grossearmoire");
									}
								}
							}
							// The lifted texture is stored unpowered. Any powered TV becomes
							// 50_sol_tele, and a full powered fax becomes 50_mur_fax_off_plein
							// with its sound parked. The resize step picks the right size when it
							// is placed again.
							if (texture_inventaire.name == "25_mur_tele_on1" || texture_inventaire.name == "25_mur_tele_on2" || texture_inventaire.name == "50_mur_tele_on1" || texture_inventaire.name == "50_mur_tele_on2" || texture_inventaire.name == "75_mur_tele_on1" || texture_inventaire.name == "75_mur_tele_on2")
							{
								texture_inventaire = (Texture) Resources.Load(nom_du_niveau + "/50_sol_tele");
							}
							if (texture_inventaire.name == "25_mur_fax_on_plein" || texture_inventaire.name == "50_mur_fax_on_plein" || texture_inventaire.name == "75_mur_fax_on_plein")
							{
								texture_inventaire = (Texture) Resources.Load(nom_du_niveau + "/50_mur_fax_off_plein");
								deplacement = GameObject.Find("AmbianceFax").transform.position;
								deplacement.z = 999;
								GameObject.Find("AmbianceFax").transform.position = deplacement;
							}
						}
						else if (nom_du_niveau == "niveau_2")
						{
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							// The door tile mur_porte0 placed on the plan x, plan -x or plan -z
							// face becomes the passable mur_porte1. A mur_porte1 placed on any
							// other object reverts to mur_porte0.
							if (mur_cible_nom == "plan x" || mur_cible_nom == "plan -x" || mur_cible_nom == "plan -z")
							{
								if (object.Equals(temp_nom_texture, "mur_porte0"))
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/mur_porte1");
									cible.collider.isTrigger = true;
								}
							}
							if (mur_cible_nom == "plan x" || mur_cible_nom == "plan -x" || mur_cible_nom == "plan -z")
							{
								if (object.Equals(temp_nom_texture, "mur_porte1"))
								{
									cible.collider.isTrigger = true;
								}
							}
							if (mur_cible_nom != "plan x" && mur_cible_nom != "plan -x" && mur_cible_nom != "plan -z" && object.Equals(temp_nom_texture, "mur_porte1"))
							{
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/mur_porte0");
							}
							// Bridge pieces take the look of the surface they land on: foliage on
							// the ceiling, ground on walls, and water on the floor only when the
							// tile lifted from the floor was water, a water bridge or a drowned
							// door.
							if (type_mur == "Plafond")
							{
								if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_arbres"))
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/pont_feuillage");
								}
							}
							if (type_mur == "Mur_nord" || type_mur == "Mur_sud" || type_mur == "Mur_est" || type_mur == "Mur_ouest")
							{
								if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_arbres"))
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/pont_sol");
								}
							}
							if (type_mur == "Sol")
							{
								// Floor tiles get their vertical texture offset set to zero; the
								// loop copies further down do the same to every copy.
								decalage = cible.transform.renderer.material.mainTextureOffset;
								decalage.y = 0;
								cible.transform.renderer.material.mainTextureOffset = decalage;
								// When the tile lifted from the floor was water, the water stays
								// on the floor. The held water becomes a random ground tile, sol_1
								// to sol_4 with a quarter chance each; a draw of 0.6 gives sol_3.
								// The placed texture takes its water form: bridges become
								// pont_eau, doors mur_portenoyee, and anything else a random eau1
								// to eau3, where a draw of 0.5 gives eau2.
								if (texture_inventaire.name == "eau1" || texture_inventaire.name == "eau2" || texture_inventaire.name == "eau3")
								{
									rand_eau = UnityEngine.Random.value;
									if ((float) rand_eau < 0.25f)
									{
										texture_inventaire = (Texture) Resources.Load("niveau_2/sol_1");
									}
									else if ((float) rand_eau < 0.5f)
									{
										texture_inventaire = (Texture) Resources.Load("niveau_2/sol_2");
									}
									else if ((float) rand_eau < 0.75f)
									{
										texture_inventaire = (Texture) Resources.Load("niveau_2/sol_3");
									}
									else
									{
										texture_inventaire = (Texture) Resources.Load("niveau_2/sol_4");
									}
									if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_arbres"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/pont_eau");
									}
									else if (object.Equals(temp_nom_texture, "mur_portenoyee") || object.Equals(temp_nom_texture, "mur_porte0") || object.Equals(temp_nom_texture, "mur_porte1"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/mur_portenoyee");
									}
									else
									{
										rand_eau = UnityEngine.Random.value;
										if ((float) rand_eau < 0.33f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau1");
										}
										else if ((float) rand_eau < 0.66f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau2");
										}
										else
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau3");
										}
									}
								}
								else if (texture_inventaire.name == "pont_eau")
								{
									texture_inventaire = (Texture) Resources.Load("niveau_2/pont_sol");
									if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_arbres"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/pont_eau");
									}
									else if (object.Equals(temp_nom_texture, "mur_portenoyee") || object.Equals(temp_nom_texture, "mur_porte0") || object.Equals(temp_nom_texture, "mur_porte1"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/mur_portenoyee");
									}
									else
									{
										rand_eau = UnityEngine.Random.value;
										if ((float) rand_eau < 0.33f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau1");
										}
										else if ((float) rand_eau < 0.66f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau2");
										}
										else
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau3");
										}
									}
								}
								// This is a separate if, but the branches above have already
								// replaced any water or water bridge in the inventory. It
								// therefore fires only for a drowned door, which is held as the
								// passable door mur_porte1.
								if (texture_inventaire.name == "mur_portenoyee")
								{
									texture_inventaire = (Texture) Resources.Load("niveau_2/mur_porte1");
									if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_arbres"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/pont_eau");
									}
									else if (object.Equals(temp_nom_texture, "mur_portenoyee") || object.Equals(temp_nom_texture, "mur_porte0") || object.Equals(temp_nom_texture, "mur_porte1"))
									{
										cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/mur_portenoyee");
									}
									else
									{
										rand_eau = UnityEngine.Random.value;
										if ((float) rand_eau < 0.33f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau1");
										}
										else if ((float) rand_eau < 0.66f)
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau2");
										}
										else
										{
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_2/eau3");
										}
									}
								}
							}
						}
						else if (nom_du_niveau == "niveau_3")
						{
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							// Ladder pieces are redrawn for where they land: the sol_RDC object
							// gets the floor ladder, tronc the trunk ladder, other walls the wall
							// ladder, and other floors and ceilings the foliage ladder.
							if (object.Equals(temp_nom_texture, "Echelle_feuillage") || object.Equals(temp_nom_texture, "Echelle_mur") || object.Equals(temp_nom_texture, "Echelle_sol") || object.Equals(temp_nom_texture, "Echelle_tronc"))
							{
								if (mur_cible_nom == "sol_RDC")
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Echelle_sol");
								}
								else if (mur_cible_nom == "tronc")
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Echelle_tronc");
								}
								else if (type_mur != "Sol" && type_mur != "Plafond")
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Echelle_mur");
								}
								else
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Echelle_feuillage");
								}
							}
							// A hole lifted from the ground is held as a foliage hole. Placed on
							// sol_RDC or tronc it turns back into Trou_sol; placed anywhere else
							// it becomes a passable trigger.
							if (texture_inventaire.name == "Trou_sol")
							{
								texture_inventaire = (Texture) Resources.Load(nom_du_niveau + "/Trou_feuillage");
							}
							if (object.Equals(temp_nom_texture, "Trou_feuillage"))
							{
								if (mur_cible_nom == "sol_RDC" || mur_cible_nom == "tronc")
								{
									cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Trou_sol");
								}
								else
								{
									cible.collider.isTrigger = true;
								}
							}
							// Brambles follow the same pattern: they are held as Ronces_feuillage
							// and shown as Ronces_mur when placed on a wall that is not sol_RDC or
							// tronc.
							if (texture_inventaire.name == "Ronces_mur")
							{
								texture_inventaire = (Texture) Resources.Load(nom_du_niveau + "/Ronces_feuillage");
							}
							if (object.Equals(temp_nom_texture, "Ronces_feuillage") && type_mur != "Sol" && type_mur != "Plafond" && mur_cible_nom != "sol_RDC" && mur_cible_nom != "tronc")
							{
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/Ronces_mur");
							}
							// Placing pilone2 on the ELECTRIQUE ICI spot at step 14 or 15 moves
							// the counter to 16. It also calls a JavaScript function in the
							// hosting web page with a stat name and the value 1.
							if (evolution_dialogue_pnj > 13 && evolution_dialogue_pnj < 16 && object.Equals(temp_nom_texture, "pilone2") && mur_cible_nom == "ELECTRIQUE ICI")
							{
								evolution_dialogue_pnj = 16;
								Application.ExternalCall("kongregate.stats.submit", "Level_3_repaired", 1);
							}
							// The trunk-top hole placed at step 20 moves the counter to 21.
							if (evolution_dialogue_pnj == 20 && object.Equals(temp_nom_texture, "Trou_feuillage") && mur_cible_nom == "Trou sommet tronc")
							{
								evolution_dialogue_pnj = 21;
							}
						}
						else if (nom_du_niveau == "niveau_4")
						{
							// The bag sound objects follow the bag textures to the tile where they
							// are placed, undoing the parking done when they were lifted.
							if (cible.transform.renderer.material.mainTexture.name == "paquet_1")
							{
								GameObject.Find("Sac1").transform.position = cible.transform.position;
							}
							if (cible.transform.renderer.material.mainTexture.name == "paquet_2")
							{
								GameObject.Find("Sac2").transform.position = cible.transform.position;
							}
							// Placing the coffee machine on its spot before step 4 sets 4, which
							// ends the driver's wait for coffee.
							if (evolution_dialogue_pnj < 4 && mur_cible_nom == "PLACER CAFE ICI" && cible.transform.renderer.material.mainTexture.name == "machine_a_cafe")
							{
								evolution_dialogue_pnj = 4;
							}
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							// The train door keeps the same slot rules as the niveau_1 doors: it
							// opens and becomes passable on its slot and closes anywhere else.
							if (mur_cible_nom == "PLACER PORTE TRAIN" && object.Equals(temp_nom_texture, "train_mur_portefermee"))
							{
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_4/train_mur_porteouverte");
								cible.collider.isTrigger = true;
							}
							if (mur_cible_nom == "PLACER PORTE TRAIN" && object.Equals(temp_nom_texture, "train_mur_porteouverte"))
							{
								cible.collider.isTrigger = true;
							}
							if (mur_cible_nom != "PLACER PORTE TRAIN" && object.Equals(temp_nom_texture, "train_mur_porteouverte"))
							{
								cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_4/train_mur_portefermee");
							}
							// Placing a bag checks the four tiles 2 units away in the plane of the
							// surface for the other bag. Each probe starts 0.5 in front of the
							// surface at that neighbour and looks 1 unit into it. On a north wall
							// at (4, 3, 10), the first probe starts at (6, 3, 9.5) along +z.
							// Ceilings have no neighbour list and are not checked.
							if (cible.transform.renderer.material.mainTexture.name == "paquet_1" || cible.transform.renderer.material.mainTexture.name == "paquet_2")
							{
								// Placing a bag after step 4 sets the counter to 10, whatever its
								// value was.
								if (evolution_dialogue_pnj > 4)
								{
									evolution_dialogue_pnj = 10;
								}
								Vector3 direction_sacs = Vector3.zero;
								Vector3[] voisins_sacs = null;
								if (type_mur == "Mur_nord")
								{
									direction_sacs = new Vector3(0, 0, 1);
									voisins_sacs = new Vector3[]{new Vector3(2, 0, -0.5f), new Vector3(-2, 0, -0.5f), new Vector3(0, 2, -0.5f), new Vector3(0, -2, -0.5f)};
								}
								else if (type_mur == "Mur_sud")
								{
									direction_sacs = new Vector3(0, 0, -1);
									voisins_sacs = new Vector3[]{new Vector3(2, 0, 0.5f), new Vector3(-2, 0, 0.5f), new Vector3(0, 2, 0.5f), new Vector3(0, -2, 0.5f)};
								}
								else if (type_mur == "Mur_est")
								{
									direction_sacs = new Vector3(1, 0, 0);
									voisins_sacs = new Vector3[]{new Vector3(-0.5f, 0, 2), new Vector3(-0.5f, 0, -2), new Vector3(-0.5f, 2, 0), new Vector3(-0.5f, -2, 0)};
								}
								else if (type_mur == "Mur_ouest")
								{
									direction_sacs = new Vector3(-1, 0, 0);
									voisins_sacs = new Vector3[]{new Vector3(0.5f, 0, 2), new Vector3(0.5f, 0, -2), new Vector3(0.5f, 2, 0), new Vector3(0.5f, -2, 0)};
								}
								else if (type_mur == "Sol")
								{
									direction_sacs = new Vector3(0, -1, 0);
									voisins_sacs = new Vector3[]{new Vector3(2, 0.5f, 0), new Vector3(-2, 0.5f, 0), new Vector3(0, 0.5f, 2), new Vector3(0, 0.5f, -2)};
								}
								if (voisins_sacs != null)
								{
									for (index = 0; index < voisins_sacs.Length; index++)
									{
										position = cible.transform.position + voisins_sacs[index];
										ray_combo_test = new Ray(position, direction_sacs);
										if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1) && (ray_combo_cible.transform.renderer.material.mainTexture.name == "paquet_1" || ray_combo_cible.transform.renderer.material.mainTexture.name == "paquet_2"))
										{
											// Two adjacent bags both become valises13,
											// les_deux_sacs is set, and the puzzle sound plays
											// once. The loop stops at the first match.
											les_deux_sacs = 1;
											cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_4/valises13");
											ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_4/valises13");
											target_boucle_xyz = GameObject.Find("Sac1");
											target_boucle_xyz = GameObject.Find("Sac2");
											UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(scene_camera, "audio"), "PlayOneShot", new object[]{Resources.Load("Sounds/ValidationEnigme")}, typeof(MonoBehaviour));
											break;
										}
									}
								}
							}
							// Nothing in this method clears les_deux_sacs, so once it is set this
							// block runs on every later exchange in niveau_4. A counter from 7 to
							// 15 becomes 16; for example, bags joined at step 12 go to 10 above
							// and then to 16 here.
							if (les_deux_sacs == 1)
							{
								if (evolution_dialogue_pnj > 6 && evolution_dialogue_pnj < 16)
								{
									evolution_dialogue_pnj = 16;
								}
								// The same hosting-page stat call as in niveau_3, with this
								// level's stat name.
								Application.ExternalCall("kongregate.stats.submit", "Level_4_repaired", 1);
							}
						}
						// The placement sound is chosen from the placed texture's name. niveau_1
						// recomputes the size-free suffix because the texture may have changed
						// since the first suffix was taken, and most names map to Sounds/ followed
						// by the suffix.
						if (nom_du_niveau == "niveau_1")
						{
							suffixe = string.Empty;
							for (index = 3; index < cible.transform.renderer.material.mainTexture.name.Length; index++)
							{
								suffixe += cible.transform.renderer.material.mainTexture.name[index];
							}
							if (suffixe == "mur_fax_off_vide" || suffixe == "mur_fax_off_plein" || suffixe == "mur_fax_on_plein")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/PoseFax");
							}
							else if (suffixe == "mur_tele_on1" || suffixe == "mur_tele_on2")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/TV");
							}
							else if (suffixe == "mur_grossearmoire_on")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_grossearmoire");
							}
							else if (suffixe == "mur_interboutons" || suffixe == "mur_intermur" || suffixe == "sol_intersol" || suffixe == "plafond_interplafond")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_interporte");
							}
							else if (suffixe == "mur_ascenseurferme" || suffixe == "mur_ascenseurouvert")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_interporte");
							}
							else if (suffixe == "plafond_poutregauche" || suffixe == "mur_poutregauche" || suffixe == "mur_poutredroite")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/plafond_poutredroite");
							}
							else if (suffixe == "mur_tutorial_fr" || suffixe == "mur_tutorial_fr_2")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_carte");
							}
							else if (suffixe == "mur_tutorial_en" || suffixe == "mur_tutorial_en_2")
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_carte");
							}
							else
							{
								// Any suffix not grouped above uses a clip with exactly that name.
								son_pose_texture = (AudioClip) Resources.Load("Sounds/" + suffixe);
							}
						}
						else if (nom_du_niveau == "niveau_2" || nom_du_niveau == "niveau_3")
						{
							// niveau_2 and niveau_3 share one table. Families of textures map to
							// shared clips, and any other name falls back to Sounds/ followed by
							// the full name.
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							if (object.Equals(temp_nom_texture, "50_mur_interporte") || object.Equals(temp_nom_texture, "50_mur_interboutons") || object.Equals(temp_nom_texture, "50_mur_intermur") || object.Equals(temp_nom_texture, "50_sol_intersol") || object.Equals(temp_nom_texture, "50_plafond_interplafond"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_interporte");
							}
							else if (object.Equals(temp_nom_texture, "pont_eau") || object.Equals(temp_nom_texture, "pont_feuillage") || object.Equals(temp_nom_texture, "pont_sol") || object.Equals(temp_nom_texture, "mur_portenoyee"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Pont");
							}
							else if (object.Equals(temp_nom_texture, "eau1") || object.Equals(temp_nom_texture, "eau2") || object.Equals(temp_nom_texture, "eau3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Eau");
							}
							else if (object.Equals(temp_nom_texture, "sol_1") || object.Equals(temp_nom_texture, "sol_2") || object.Equals(temp_nom_texture, "sol_3") || object.Equals(temp_nom_texture, "sol_4") || object.Equals(temp_nom_texture, "sol_5") || object.Equals(temp_nom_texture, "sol_6") || object.Equals(temp_nom_texture, "sol_7") || object.Equals(temp_nom_texture, "sol_8"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Sol");
							}
							else if (object.Equals(temp_nom_texture, "solclair1") || object.Equals(temp_nom_texture, "solclair2") || object.Equals(temp_nom_texture, "solclair3") || object.Equals(temp_nom_texture, "solclair4") || object.Equals(temp_nom_texture, "solclair5"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Sol");
							}
							else if (object.Equals(temp_nom_texture, "soltransition1") || object.Equals(temp_nom_texture, "soltransition2") || object.Equals(temp_nom_texture, "soltransition3") || object.Equals(temp_nom_texture, "soltransition4") || object.Equals(temp_nom_texture, "soltransition5") || object.Equals(temp_nom_texture, "soltransition6") || object.Equals(temp_nom_texture, "soltransition7"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Sol");
							}
							else if (object.Equals(temp_nom_texture, "soltransition8") || object.Equals(temp_nom_texture, "soltransition9") || object.Equals(temp_nom_texture, "soltransition10") || object.Equals(temp_nom_texture, "soltransition11") || object.Equals(temp_nom_texture, "soltransition12") || object.Equals(temp_nom_texture, "soltransition13") || object.Equals(temp_nom_texture, "soltransition14"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Sol");
							}
							else if (object.Equals(temp_nom_texture, "Echelle_tronc") || object.Equals(temp_nom_texture, "tronc_applat"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Bois");
							}
							else if (object.Equals(temp_nom_texture, "Echelle_feuillage") || object.Equals(temp_nom_texture, "Echelle_mur") || object.Equals(temp_nom_texture, "Echelle_sol"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "mur_porte0") || object.Equals(temp_nom_texture, "mur_porte1"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage1") || object.Equals(temp_nom_texture, "feuillage2") || object.Equals(temp_nom_texture, "feuillage3") || object.Equals(temp_nom_texture, "feuillage4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_angle1") || object.Equals(temp_nom_texture, "feuillage_angle4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_bord1") || object.Equals(temp_nom_texture, "feuillage_bord2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_touffe1") || object.Equals(temp_nom_texture, "feuillage_touffe2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_vertical_bas1") || object.Equals(temp_nom_texture, "feuillage_vertical_bas2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_vertical_haut1") || object.Equals(temp_nom_texture, "feuillage_vertical_haut2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_vertical_hautetbas1") || object.Equals(temp_nom_texture, "feuillage_vertical_hautetbas2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "feuillage_vertical_hautetbas3") || object.Equals(temp_nom_texture, "feuillage_vertical_hautetbas4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "Trou_feuillage") || object.Equals(temp_nom_texture, "Trou_sol"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "tronc_limite_1") || object.Equals(temp_nom_texture, "tronc_limite_2") || object.Equals(temp_nom_texture, "tronc_limite_3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "tronc_limite_4") || object.Equals(temp_nom_texture, "tronc_limite_5") || object.Equals(temp_nom_texture, "tronc_limite_6"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "mur_tronc1") || object.Equals(temp_nom_texture, "mur_tronc2") || object.Equals(temp_nom_texture, "mur_tronc3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Arbre");
							}
							else if (object.Equals(temp_nom_texture, "Ronces_feuillage") || object.Equals(temp_nom_texture, "Ronces_mur"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Ronces");
							}
							else if (object.Equals(temp_nom_texture, "pilone2") || object.Equals(temp_nom_texture, "pilone3") || object.Equals(temp_nom_texture, "pilone4") || object.Equals(temp_nom_texture, "pilone5") || object.Equals(temp_nom_texture, "pilone6"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/TV");
							}
							else if (object.Equals(temp_nom_texture, "pilone7") || object.Equals(temp_nom_texture, "pilone8") || object.Equals(temp_nom_texture, "pilone9") || object.Equals(temp_nom_texture, "pilone10"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/TV");
							}
							else if (object.Equals(temp_nom_texture, "cable_base") || object.Equals(temp_nom_texture, "cable_centre") || object.Equals(temp_nom_texture, "cable_droite") || object.Equals(temp_nom_texture, "cable_gauche"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/TV");
							}
							else
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/" + temp_nom_texture);
							}
						}
						else if (nom_du_niveau == "niveau_4")
						{
							// niveau_4 maps train textures to clips in the same way, with the full
							// name as the fallback.
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							if (object.Equals(temp_nom_texture, "loco_sol_4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/sol_tapis_central");
							}
							else if (object.Equals(temp_nom_texture, "table_face_gauche") || object.Equals(temp_nom_texture, "table_face_droite"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Table");
							}
							else if (object.Equals(temp_nom_texture, "siege_dos_gauche") || object.Equals(temp_nom_texture, "siege_dos_droite") || object.Equals(temp_nom_texture, "siege_face_gauche") || object.Equals(temp_nom_texture, "siege_face_droite"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Siege");
							}
							else if (object.Equals(temp_nom_texture, "paquet_1") || object.Equals(temp_nom_texture, "paquet_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/SacVoyage");
							}
							else if (object.Equals(temp_nom_texture, "valises1") || object.Equals(temp_nom_texture, "valises2") || object.Equals(temp_nom_texture, "valises3") || object.Equals(temp_nom_texture, "valises4") || object.Equals(temp_nom_texture, "valises5") || object.Equals(temp_nom_texture, "valises6"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/SacVoyage");
							}
							else if (object.Equals(temp_nom_texture, "valises7") || object.Equals(temp_nom_texture, "valises8") || object.Equals(temp_nom_texture, "valises9") || object.Equals(temp_nom_texture, "valises10") || object.Equals(temp_nom_texture, "valises11") || object.Equals(temp_nom_texture, "valises12"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/SacVoyage");
							}
							else if (object.Equals(temp_nom_texture, "valises13") || object.Equals(temp_nom_texture, "valises14") || object.Equals(temp_nom_texture, "valises15") || object.Equals(temp_nom_texture, "valises16"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/SacVoyage");
							}
							else if (object.Equals(temp_nom_texture, "loco_avant_5"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_ascenceurferme");
							}
							else if (object.Equals(temp_nom_texture, "electronique_0") || object.Equals(temp_nom_texture, "electronique_1") || object.Equals(temp_nom_texture, "electronique_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "electronique_3") || object.Equals(temp_nom_texture, "electronique_4") || object.Equals(temp_nom_texture, "electronique_5"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "electronique_droite_1") || object.Equals(temp_nom_texture, "electronique_droite_2") || object.Equals(temp_nom_texture, "electronique_droite_3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "electronique_gauche_1") || object.Equals(temp_nom_texture, "electronique_gauche_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "electronique_gauche_11") || object.Equals(temp_nom_texture, "electronique_gauche_12") || object.Equals(temp_nom_texture, "electronique_gauche_13"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "electronique_gauche_21") || object.Equals(temp_nom_texture, "electronique_gauche_22") || object.Equals(temp_nom_texture, "electronique_gauche_23"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/CablesPanneau");
							}
							else if (object.Equals(temp_nom_texture, "25_mur_vide") || object.Equals(temp_nom_texture, "75_mur_vide"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "loco_avant_1") || object.Equals(temp_nom_texture, "loco_avant_2") || object.Equals(temp_nom_texture, "loco_avant_3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "loco_murD_1") || object.Equals(temp_nom_texture, "loco_murD_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "loco_murG_1") || object.Equals(temp_nom_texture, "loco_murG_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "loco_murG_4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/PanneauBipIcones");
							}
							else if (object.Equals(temp_nom_texture, "loco_murG_5"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_interporte");
							}
							else if (object.Equals(temp_nom_texture, "loco_murG_6"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_bas_fenetre");
							}
							else if (object.Equals(temp_nom_texture, "loco_murD_3") || object.Equals(temp_nom_texture, "loco_murG_3"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/plafond_lampe");
							}
							else if (object.Equals(temp_nom_texture, "machine_a_cafe"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_ascenceurferme");
							}
							else if (object.Equals(temp_nom_texture, "panneau_rien"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "panneau_bar") || object.Equals(temp_nom_texture, "panneau_passagers") || object.Equals(temp_nom_texture, "panneau_maintenance"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Pancarte");
							}
							else if (object.Equals(temp_nom_texture, "loco_sol_1") || object.Equals(temp_nom_texture, "loco_sol_2"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "loco_sol_3") || object.Equals(temp_nom_texture, "loco_sol_4"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "mur_bas_droite") || object.Equals(temp_nom_texture, "mur_bas_gauche") || object.Equals(temp_nom_texture, "mur_portebagage"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else if (object.Equals(temp_nom_texture, "mur_haut_gauche") || object.Equals(temp_nom_texture, "mur_haut_centre") || object.Equals(temp_nom_texture, "mur_haut_droite"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/Mur");
							}
							else
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/" + temp_nom_texture);
							}
						}
						else if (nom_du_niveau == "niveau_5")
						{
							// niveau_5 maps its grey and lab textures to the mur_vide clip, and
							// any other name falls back to its own clip name.
							temp_nom_texture = cible.transform.renderer.material.mainTexture.name;
							if (object.Equals(temp_nom_texture, "Assets_Labo"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_vide");
							}
							else if (object.Equals(temp_nom_texture, "gris_mur") || object.Equals(temp_nom_texture, "gris_sol") || object.Equals(temp_nom_texture, "gris_plafond"))
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/mur_vide");
							}
							else
							{
								son_pose_texture = (AudioClip) Resources.Load("Sounds/" + temp_nom_texture);
							}
						}
						// A missing clip loads as nothing, and then no sound is played.
						// son_pose_texture is a field, so for a level name not handled above it
						// still holds the previous clip.
						if (son_pose_texture)
						{
							// Plays at volume 0.6 through scene_camera's audio source, by a
							// late-bound PlayOneShot call.
							UnityRuntimeServices.Invoke(UnityRuntimeServices.GetProperty(scene_camera, "audio"), "PlayOneShot", new object[]{son_pose_texture, 0.6f}, typeof(MonoBehaviour));
						}
						// The placed texture is copied to the same tile in every repeated copy of
						// the level. Each index triple runs from -nb_boucles to +nb_boucles on its
						// axis. The copy's position is the tile's position plus
						// limite_niveau_distance times that axis's index, plus the ajustement
						// cross terms from the other two indices. The triple (0, 0, 0) is the tile
						// itself.
						dir_x = null;
						dir_y = null;
						dir_z = null;
						if (nom_du_niveau != "niveau_4")
						{
							boucle_x = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0, nb_boucles_x);
							for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", boucle_x, nb_boucles_x)); boucle_x = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_x, 1))
							{
								boucle_y = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0, nb_boucles_y);
								for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", boucle_y, nb_boucles_y)); boucle_y = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_y, 1))
								{
									boucle_z = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0, nb_boucles_z);
									for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThanOrEqual", boucle_z, nb_boucles_z)); boucle_z = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_z, 1))
									{
										position = cible.transform.position;
										// Worked example: a tile at x = 3 with
										// limite_niveau_distance_x = 20, zero ajustement_y_x and
										// ajustement_z_x, and boucle_x = -1 gives x = -17.
										position.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.x, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_x, boucle_x), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_y_x, boucle_y)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_z_x, boucle_z))));
										position.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.y, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_y, boucle_y), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_x_y, boucle_x)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_z_y, boucle_z))));
										position.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.z, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_z, boucle_z), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_x_z, boucle_x)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_y_z, boucle_y))));
										// The probe starts 0.5 in front of the surface and points
										// into it, 1 unit long, the same layout the neighbour
										// probes use.
										if (type_mur == "Mur_nord")
										{
											position.z = position.z - 0.5f;
											dir_x = 0;
											dir_y = 0;
											dir_z = 1;
										}
										else if (type_mur == "Mur_sud")
										{
											position.z = position.z + 0.5f;
											dir_x = 0;
											dir_y = 0;
											dir_z = -1;
										}
										else if (type_mur == "Mur_est")
										{
											position.x = position.x - 0.5f;
											dir_x = 1;
											dir_y = 0;
											dir_z = 0;
										}
										else if (type_mur == "Mur_ouest")
										{
											position.x = position.x + 0.5f;
											dir_x = -1;
											dir_y = 0;
											dir_z = 0;
										}
										else if (type_mur == "Sol")
										{
											position.y = position.y + 0.5f;
											dir_x = 0;
											dir_y = -1;
											dir_z = 0;
										}
										else if (type_mur == "Plafond")
										{
											position.y = position.y - 0.5f;
											dir_x = 0;
											dir_y = 1;
											dir_z = 0;
										}
										else
										{
											// Logged when the surface has none of the six tags.
											MonoBehaviour.print("Ce mur n'a pas de type : " + cible.transform.renderer.material.mainTexture.name);
										}
										ray_combo_test = new Ray(position, new Vector3(RuntimeServices.UnboxSingle(dir_x), RuntimeServices.UnboxSingle(dir_y), RuntimeServices.UnboxSingle(dir_z)));
										if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
										{
											// Each copy gets the tile's texture and a zero
											// vertical offset, matching the floor rule in
											// niveau_2.
											ray_combo_cible.transform.renderer.material.mainTexture = cible.transform.renderer.material.mainTexture;
											decalage = ray_combo_cible.transform.renderer.material.mainTextureOffset;
											decalage.y = 0;
											ray_combo_cible.transform.renderer.material.mainTextureOffset = decalage;
										}
									}
								}
							}
						}
						else
						{
							// niveau_4 repeats its tiles according to where the player stands
							// rather than over all three axes.
							boucle_x = 0;
							boucle_y = 0;
							// With the player beyond x = 9, copies are made along z only, for
							// boucle_z from -3 to 3. That is seven positions including the tile
							// itself, and no offset reset is done here.
							if (!(transform.position.x <= 9))
							{
								boucle_z = -3;
								for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", boucle_z, 4)); boucle_z = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_z, 1))
								{
									position = cible.transform.position;
									position.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.x, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_x, boucle_x), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_y_x, boucle_y)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_z_x, boucle_z))));
									position.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.y, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_y, boucle_y), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_x_y, boucle_x)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_z_y, boucle_z))));
									position.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.z, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_z, boucle_z), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_x_z, boucle_x)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_y_z, boucle_y))));
									if (type_mur == "Mur_nord")
									{
										position.z = position.z - 0.5f;
										dir_x = 0;
										dir_y = 0;
										dir_z = 1;
									}
									else if (type_mur == "Mur_sud")
									{
										position.z = position.z + 0.5f;
										dir_x = 0;
										dir_y = 0;
										dir_z = -1;
									}
									else if (type_mur == "Mur_est")
									{
										position.x = position.x - 0.5f;
										dir_x = 1;
										dir_y = 0;
										dir_z = 0;
									}
									else if (type_mur == "Mur_ouest")
									{
										position.x = position.x + 0.5f;
										dir_x = -1;
										dir_y = 0;
										dir_z = 0;
									}
									else if (type_mur == "Sol")
									{
										position.y = position.y + 0.5f;
										dir_x = 0;
										dir_y = -1;
										dir_z = 0;
									}
									else if (type_mur == "Plafond")
									{
										position.y = position.y - 0.5f;
										dir_x = 0;
										dir_y = 1;
										dir_z = 0;
									}
									else
									{
										MonoBehaviour.print("Ce mur n'a pas de type : " + cible.transform.renderer.material.mainTexture.name);
									}
									ray_combo_test = new Ray(position, new Vector3(RuntimeServices.UnboxSingle(dir_x), RuntimeServices.UnboxSingle(dir_y), RuntimeServices.UnboxSingle(dir_z)));
									if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
									{
										ray_combo_cible.transform.renderer.material.mainTexture = cible.transform.renderer.material.mainTexture;
									}
								}
							}
							else if (!(transform.position.z >= 14))
							{
								boucle_z = 0;
								boucle_x = RuntimeServices.InvokeBinaryOperator("op_Subtraction", 0, nb_boucles_x);
								for (; RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", boucle_x, 2)); boucle_x = RuntimeServices.InvokeBinaryOperator("op_Addition", boucle_x, 1))
								{
									position = cible.transform.position;
									position.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.x, RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.InvokeBinaryOperator("op_Multiply", 16, boucle_x), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_y_x, boucle_y)), RuntimeServices.InvokeBinaryOperator("op_Multiply", ajustement_z_x, boucle_z))));
									position.z = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", position.z, RuntimeServices.InvokeBinaryOperator("op_Multiply", limite_niveau_distance_z, boucle_z)));
									// Copies beyond x = 9 are skipped, and so are probes whose
									// start lands at x 8.8999 or more after the 0.5 offset. A
									// west-wall tile at x = 8.5 starts at 9.0 and is skipped; an
									// east-wall tile at x = 9 starts at 8.5 and is kept.
									if (!(position.x > 9))
									{
										if (type_mur == "Mur_nord")
										{
											position.z = position.z - 0.5f;
											dir_x = 0;
											dir_y = 0;
											dir_z = 1;
										}
										else if (type_mur == "Mur_sud")
										{
											position.z = position.z + 0.5f;
											dir_x = 0;
											dir_y = 0;
											dir_z = -1;
										}
										else if (type_mur == "Mur_est")
										{
											position.x = position.x - 0.5f;
											dir_x = 1;
											dir_y = 0;
											dir_z = 0;
										}
										else if (type_mur == "Mur_ouest")
										{
											position.x = position.x + 0.5f;
											dir_x = -1;
											dir_y = 0;
											dir_z = 0;
										}
										else if (type_mur == "Sol")
										{
											position.y = position.y + 0.5f;
											dir_x = 0;
											dir_y = -1;
											dir_z = 0;
										}
										else if (type_mur == "Plafond")
										{
											position.y = position.y - 0.5f;
											dir_x = 0;
											dir_y = 1;
											dir_z = 0;
										}
										else
										{
											MonoBehaviour.print("Ce mur n'a pas de type : " + cible.transform.renderer.material.mainTexture.name);
										}
										if (!(position.x >= 8.8999f))
										{
											ray_combo_test = new Ray(position, new Vector3(RuntimeServices.UnboxSingle(dir_x), RuntimeServices.UnboxSingle(dir_y), RuntimeServices.UnboxSingle(dir_z)));
											if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1))
											{
												ray_combo_cible.transform.renderer.material.mainTexture = cible.transform.renderer.material.mainTexture;
											}
										}
									}
								}
							}
						}
					}
				}
				else if (!Input.GetMouseButton(0))
				{
					// The press flag is cleared only here, on a frame with a valid target and the
					// button up.
					mouse_down = 0;
				}
			}
			else
			{
				// With no usable target, the object named Cadre is parked at z 999.
				deplacement = GameObject.Find("Cadre").transform.position;
				deplacement.z = 999;
				GameObject.Find("Cadre").transform.position = deplacement;
			}
		}
		// niveau_3 animates its characters on a timer. When Time.time passes
		// animation_declenchement_suivant, the next tick is set 0.4 seconds ahead and ten fixed
		// probe points are checked.
		if (nom_du_niveau == "niveau_3" && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", animation_declenchement_suivant, Time.time)))
		{
			animation_declenchement_suivant = Time.time + 0.4f;
			// Each probe is a horizontal ray of length 1.1 from a fixed point; perso 0, for
			// example, looks from (6, 1, 2) along +z. A character face found there advances one
			// frame, from bois_1 to 2 to 3 to 4 and back to 1, and the same for arbre.
			for (int perso = 0; perso < 10; perso++)
			{
				if (perso == 0)
				{
					position = new Vector3(6, 1, 2);
					dir_x = 0;
					dir_z = 1;
				}
				else if (perso == 1)
				{
					position = new Vector3(6, 1, 4);
					dir_x = 0;
					dir_z = -1;
				}
				else if (perso == 2)
				{
					position = new Vector3(-4, 5, -4);
					dir_x = 1;
					dir_z = 0;
				}
				else if (perso == 3)
				{
					position = new Vector3(-2, 5, -4);
					dir_x = -1;
					dir_z = 0;
				}
				else if (perso == 4)
				{
					position = new Vector3(-4, 7, -2);
					dir_x = 1;
					dir_z = 0;
				}
				else if (perso == 5)
				{
					position = new Vector3(-2, 7, -2);
					dir_x = -1;
					dir_z = 0;
				}
				else if (perso == 6)
				{
					position = new Vector3(2, 9, -4);
					dir_x = 0;
					dir_z = 1;
				}
				else if (perso == 7)
				{
					position = new Vector3(2, 9, -2);
					dir_x = 0;
					dir_z = -1;
				}
				else if (perso == 8)
				{
					position = new Vector3(-2, 13, 0);
					dir_x = 0;
					dir_z = -1;
				}
				else if (perso == 9)
				{
					position = new Vector3(-2, 13, -2);
					dir_x = 0;
					dir_z = 1;
				}
				// dir_y is not used here, since these probes are always horizontal.
				ray_combo_test = new Ray(position, new Vector3(RuntimeServices.UnboxSingle(dir_x), 0, RuntimeServices.UnboxSingle(dir_z)));
				if (Physics.Raycast(ray_combo_test, out ray_combo_cible, 1.1f))
				{
					if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_bois_1")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_bois_2");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_bois_2")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_bois_3");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_bois_3")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_bois_4");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_bois_4")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_bois_1");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_arbre_1")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_arbre_2");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_arbre_2")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_arbre_3");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_arbre_3")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_arbre_4");
					}
					else if (ray_combo_cible.transform.renderer.material.mainTexture.name == "perso_arbre_4")
					{
						ray_combo_cible.transform.renderer.material.mainTexture = (Texture) Resources.Load("niveau_3/perso_arbre_1");
					}
				}
			}
		}
		// The camera follows the player every frame, grounded or not. It takes the player's
		// position, is raised 0.4 on y, and takes the player's rotation; a player at y = 1 puts
		// the camera at 1.4.
		Vector3 position_camera = transform.position;
		object camera_transform = UnityRuntimeServices.GetProperty(scene_camera, "transform");
		RuntimeServices.SetProperty(camera_transform, "position", position_camera);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(scene_camera, "transform", camera_transform)});
		// The height is read back from the camera after the first move, so the 0.4 is added to the
		// player's y and not to the camera's previous height.
		object hauteur_camera = RuntimeServices.InvokeBinaryOperator("op_Addition", UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(UnityRuntimeServices.GetProperty(scene_camera, "transform"), "position"), "y"), 0.4f);
		camera_transform = UnityRuntimeServices.GetProperty(scene_camera, "transform");
		object camera_position = UnityRuntimeServices.GetProperty(camera_transform, "position");
		RuntimeServices.SetProperty(camera_position, "y", hauteur_camera);
		// Position is a value type, so the changed y is written back through transform.position
		// and then transform by PropagateValueTypeChanges, innermost first.
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(camera_transform, "position", camera_position), new UnityRuntimeServices.MemberValueTypeChange(scene_camera, "transform", camera_transform)});
		Quaternion rotation = transform.rotation;
		camera_transform = UnityRuntimeServices.GetProperty(scene_camera, "transform");
		RuntimeServices.SetProperty(camera_transform, "rotation", rotation);
		UnityRuntimeServices.PropagateValueTypeChanges(new UnityRuntimeServices.ValueTypeChange[]{new UnityRuntimeServices.MemberValueTypeChange(scene_camera, "transform", camera_transform)});
	}
}
