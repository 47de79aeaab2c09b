[System.Serializable]
public partial class Echange_Texture : UnityEngine.MonoBehaviour {
  public UnityEngine.Transform target;
  public string nom_du_niveau;
  public string lien_texture_avec_prefixe = string.Empty;
  public string lien_texture_complete = string.Empty;
  public object temp_nom_texture;
  public UnityEngine.Texture texture_inventaire;
  public object gui_inventaire;
  public UnityEngine.Texture texture_curseur_central;
  public object gui_curseur_central;
  public UnityEngine.GUIStyle style_affichage_dialogue;
  public UnityEngine.GUIStyle style_affichage_dialogue_ombre;
  public UnityEngine.GUIStyle style_affichage_inventaire;
  public UnityEngine.GUIStyle style_affichage_fond_dialogue;
  public object gui_fond;
  public UnityEngine.Texture texture_gui_gauche;
  public UnityEngine.Texture texture_gui_droite;
  public UnityEngine.Texture texture_gui_gauche_max;
  public UnityEngine.Texture texture_gui_droite_max;
  public UnityEngine.Texture mur_sol_plafond;
  public UnityEngine.AudioClip son_pose_texture;
  public int mouse_down;
  public int vise_une_texture;
  public UnityEngine.RaycastHit mur_cible;
  public string mur_cible_nom = string.Empty;
  public float mur_cible_distance = -1f;
  /// <summary>
  /// Static, so one value is shared by every instance of this component rather than stored per
  /// object.
  /// </summary>
  [System.NonSerialized]
  public static int evolution_dialogue_pnj;
  public string texte_dialogue_pnj = string.Empty;
  public string texte_dialogue_pnj_en = string.Empty;
  public string texte_dialogue_pnj_fr = string.Empty;
  public int dialogue_fax_branche;
  public int dialogue_fax_pose_a_cote;
  public int dialogue_porte_pose_a_cote;
  public object texture_echangeable;
  public UnityEngine.Ray ray_combo_test;
  public UnityEngine.RaycastHit special_ray_combo_cible;
  public UnityEngine.RaycastHit ray_combo_cible;
  /// <summary>
  /// Fields typed object hold boxed values. Start stores floats in them, so reading one back as a
  /// number needs a cast to float, as the subtraction in Start does. Unity does not serialize
  /// object fields, so they take no value from the Inspector.
  /// </summary>
  public object target_boucle_xyz;
  public object limite_niveau_distance_x;
  public object limite_niveau_distance_y;
  public object limite_niveau_distance_z;
  public object ajustement_x_y;
  public object ajustement_x_z;
  public object ajustement_y_x;
  public object ajustement_y_z;
  public object ajustement_z_x;
  public object ajustement_z_y;
  public object nb_boucles_x;
  public object nb_boucles_y;
  public object nb_boucles_z;
  [System.NonSerialized]
  public static int les_deux_sacs;
  public object rand_eau;
  public object cadre_selection;
  public object animation_declenchement_suivant;
  public object scene_camera;
  [System.NonSerialized]
  public static int niveau_dialogue = 1;
  /// <summary>
  /// Runs once in Unity before the component's first frame. It finds marker objects by name in the
  /// scene and caches their positions as level limits, per-axis adjustments and loop counts. Find
  /// returns null when no active object has the name, and the transform access that follows then
  /// throws, so Start stops before the remaining fields are set.
  /// </summary>
  public virtual void Start() {
    this.scene_camera = UnityEngine.GameObject.Find("Real Camera");
    // Seconds since the game started, boxed into an object field.
    this.animation_declenchement_suivant = UnityEngine.Time.time;
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Boucle xyz");
    // These hold the first marker's raw coordinates only until the second marker is found. Moving
    // these three assignments after that lookup would break the distance calculation below.
    this.limite_niveau_distance_x = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.x;
    this.limite_niveau_distance_y = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.y;
    this.limite_niveau_distance_z = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.z;
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Boucle -xyz");
    // Replaces each value with the absolute per-axis gap between the two markers. For example, x
    // at 12 and -8 gives |12 - (-8)| = 20, and the result is the same whichever marker lies on the
    // positive side.
    this.limite_niveau_distance_x = UnityEngine.Mathf.Abs((float)this.limite_niveau_distance_x - ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.x);
    this.limite_niveau_distance_y = UnityEngine.Mathf.Abs((float)this.limite_niveau_distance_y - ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.y);
    this.limite_niveau_distance_z = UnityEngine.Mathf.Abs((float)this.limite_niveau_distance_z - ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.z);
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Boucle x_yz");
    // Each of the next three markers contributes only the two coordinates off its own named axis,
    // giving six adjustment values in all.
    this.ajustement_x_y = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.y;
    this.ajustement_x_z = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.z;
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Boucle y_xz");
    this.ajustement_y_x = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.x;
    this.ajustement_y_z = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.z;
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Boucle z_xy");
    this.ajustement_z_x = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.x;
    this.ajustement_z_y = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.y;
    this.target_boucle_xyz = UnityEngine.GameObject.Find("Nombre de Boucles");
    // The loop counts are read from this marker's position, so they are floats and follow wherever
    // the marker is placed.
    this.nb_boucles_x = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.x;
    this.nb_boucles_y = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.y;
    this.nb_boucles_z = ((UnityEngine.GameObject)this.target_boucle_xyz).transform.position.z;
    // Unlike the earlier lookups, nothing is read from this result here, so a missing object
    // leaves the field null without an error in Start.
    this.cadre_selection = UnityEngine.GameObject.Find("Cadre");
  }
}
