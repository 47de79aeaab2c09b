// Unity engine stand-in (its physics is not rebuilt): rays against box colliders, and a character
// controller that non-trigger boxes stop.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	[Flags]
	public enum CollisionFlags
	{
		None = 0,
		Sides = 1,
		Above = 2,
		Below = 4
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Raycast(ray, out hitInfo, float.PositiveInfinity);

		/// <summary>
		/// The nearest box the ray enters within maxDistance, triggers included; never the box the
		/// ray starts in.
		/// </summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			foreach (Collider boite in Boites())
			{
				Quaternion inverse = Quaternion.Inverse(boite.transform.rotation);
				Vector3 origine = inverse * (ray.origin - boite.transform.position);
				Vector3 direction = inverse * ray.direction;
				double entree = 0, sortie = maxDistance;
				bool dedans = true;
				for (int axe = 0; axe < 3 && entree <= sortie; axe++)
				{
					double demi = boite.size[axe] / 2, o = origine[axe], d = direction[axe];
					dedans &= Math.Abs(o) <= demi;
					if (Math.Abs(d) < 1e-9)
					{
						if (Math.Abs(o) > demi)
						{
							entree = double.MaxValue;
						}
						continue;
					}
					double t1 = (-demi - o) / d, t2 = (demi - o) / d;
					entree = Math.Max(entree, Math.Min(t1, t2));
					sortie = Math.Min(sortie, Math.Max(t1, t2));
				}
				if (!dedans && entree <= sortie && (hitInfo.collider == null || entree < hitInfo.distance))
				{
					hitInfo.collider = boite;
					hitInfo.distance = (float)entree;
				}
			}
			return hitInfo.collider != null;
		}

		internal static IEnumerable<Collider> Boites() => GameObject.scene.Select(o => o.collider).Where(c => c != null);

		/// <summary>Lower and upper corners of the box's axis-aligned bounds in the world.</summary>
		public static (Vector3, Vector3) Bornes(Collider boite)
		{
			Quaternion r = boite.transform.rotation;
			Vector3 demi = boite.size * 0.5f, etendue = Vector3.zero;
			foreach (Vector3 axe in new[] { new Vector3(demi.x, 0, 0), new Vector3(0, demi.y, 0), new Vector3(0, 0, demi.z) })
			{
				Vector3 a = r * axe;
				etendue += new Vector3(Math.Abs(a.x), Math.Abs(a.y), Math.Abs(a.z));
			}
			return (boite.transform.position - etendue, boite.transform.position + etendue);
		}

		/// <summary>Whether two bounds overlap by more than a hair on all three axes.</summary>
		public static bool Chevauchent((Vector3, Vector3) a, (Vector3, Vector3) b, int sauf = -1)
		{
			for (int axe = 0; axe < 3; axe++)
			{
				if (axe != sauf && (a.Item1[axe] >= b.Item2[axe] - 1e-4f || a.Item2[axe] <= b.Item1[axe] + 1e-4f))
				{
					return false;
				}
			}
			return true;
		}
	}

	/// <summary>A box of its size that Move carries through the scene, stopped by non-trigger boxes.</summary>
	public class CharacterController : Collider
	{
		public CollisionFlags Move(Vector3 motion)
		{
			CollisionFlags drapeaux = CollisionFlags.None;
			Vector3 demi = size * 0.5f;
			List<(Vector3, Vector3)> obstacles = Physics.Boites().Where(c => c != this && !c.isTrigger).Select(Physics.Bornes).ToList();
			Vector3 p = transform.position;
			foreach (int axe in new[] { 0, 2, 1 })
			{
				float d = motion[axe];
				if (d == 0)
				{
					continue;
				}
				float depart = p[axe], arrivee = depart + d;
				foreach ((Vector3, Vector3) o in obstacles)
				{
					// Blocks only a face ahead of the box (a slight overlap counts as ahead).
					Vector3 ici = Poser(p, axe, arrivee);
					if (!Physics.Chevauchent((ici - demi, ici + demi), o, axe))
					{
						continue;
					}
					if (d > 0 && o.Item1[axe] >= depart + demi[axe] - 0.05f && o.Item1[axe] < arrivee + demi[axe])
					{
						arrivee = o.Item1[axe] - demi[axe];
						drapeaux |= axe == 1 ? CollisionFlags.Above : CollisionFlags.Sides;
					}
					else if (d < 0 && o.Item2[axe] <= depart - demi[axe] + 0.05f && o.Item2[axe] > arrivee - demi[axe])
					{
						arrivee = o.Item2[axe] + demi[axe];
						drapeaux |= axe == 1 ? CollisionFlags.Below : CollisionFlags.Sides;
					}
				}
				p = Poser(p, axe, arrivee);
			}
			transform.position = p;
			// Resting on a box counts as touching it below.
			(Vector3, Vector3) pieds = (p - demi - new Vector3(0, 0.02f, 0), p + demi);
			if (obstacles.Any(o => Physics.Chevauchent(pieds, o) && o.Item2.y <= p.y - demi.y + 0.02f))
			{
				drapeaux |= CollisionFlags.Below;
			}
			return drapeaux;
		}

		private static Vector3 Poser(Vector3 v, int axe, float valeur)
		{
			return new Vector3(axe == 0 ? valeur : v.x, axe == 1 ? valeur : v.y, axe == 2 ? valeur : v.z);
		}
	}
}
