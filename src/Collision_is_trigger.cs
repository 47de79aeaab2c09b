/*
 * Reports this object's position and a snapped facing direction to static fields on Player_Move
 * whenever the object named "Main Camera" enters, stays inside or leaves this object's trigger
 * collider. It only does so while this object is level, meaning its X and Z rotations are within
 * one degree of zero. The three trigger callbacks have identical bodies, so the shared fields are
 * rewritten on the first contact, on every physics step of overlap, and once more on exit. Because
 * the fields are static, when several such triggers overlap the camera, whichever callback runs
 * last decides the values.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Collision_is_trigger : MonoBehaviour
{
	/// <summary>
	/// Unity calls this on the first physics step in which the camera's collider overlaps this
	/// trigger; it only fires if one of the two objects has a Rigidbody.
	/// </summary>
	public void OnTriggerEnter(Collider other)
	{
		// Unity reports Euler angles in the range 0 to 360, so "near zero" needs the two-sided
		// tests below. The angles are boxed as object, and each comparison goes through
		// RuntimeServices.InvokeBinaryOperator at run time, so any literal compared against them
		// should stay a float.
		object rotationX = base.transform.rotation.eulerAngles.x;
		object rotationY = base.transform.rotation.eulerAngles.y;
		object rotationZ = base.transform.rotation.eulerAngles.z;
		// Only the GameObject's name is checked, so renaming the camera object stops every update
		// from this class.
		if (other.name == "Main Camera")
		{
			// X counts as level when it is below 1 or above 359. For example, 359.5 passes, but 2
			// fails and the handler returns without touching anything.
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
			{
				rotationX,
				1f
			})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
			{
				rotationX,
				359f
			})))
			{
				// Z uses the same one-degree tolerance around zero as X.
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
				{
					rotationZ,
					1f
				})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
				{
					rotationZ,
					359f
				})))
				{
					// The position is written before the yaw is examined. When the yaw falls in
					// none of the bands below, the position still updates while
					// direction_collision keeps whatever value it had before.
					Player_Move.direction_collision_x = base.transform.position.x;
					Player_Move.direction_collision_y = base.transform.position.y;
					Player_Move.direction_collision_z = base.transform.position.z;
					// The bands are open intervals, so a yaw of exactly 89 or 91 does not match. A
					// yaw of 90.4 gives 90.
					if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						89f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						91f
					})))
					{
						Player_Move.direction_collision = 90;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						179f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						181f
					})))
					{
						// A yaw strictly between 179 and 181 snaps to 180.
						Player_Move.direction_collision = 180;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						269f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						271f
					})))
					{
						// A yaw strictly between 269 and 271 snaps to 270.
						Player_Move.direction_collision = 270;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						359f
					})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						1f
					})))
					{
						// This band wraps around zero, so both 359.6 and 0.3 give 0. A yaw such as
						// 45 matches no band at all.
						Player_Move.direction_collision = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// Unity calls this on each physics step while the overlap lasts. The body is a copy of
	/// OnTriggerEnter, so any change to the tests or fields must be repeated in all three
	/// callbacks.
	/// </summary>
	public void OnTriggerStay(Collider other)
	{
		object rotationX = base.transform.rotation.eulerAngles.x;
		object rotationY = base.transform.rotation.eulerAngles.y;
		object rotationZ = base.transform.rotation.eulerAngles.z;
		if (other.name == "Main Camera")
		{
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
			{
				rotationX,
				1f
			})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
			{
				rotationX,
				359f
			})))
			{
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
				{
					rotationZ,
					1f
				})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
				{
					rotationZ,
					359f
				})))
				{
					Player_Move.direction_collision_x = base.transform.position.x;
					Player_Move.direction_collision_y = base.transform.position.y;
					Player_Move.direction_collision_z = base.transform.position.z;
					if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						89f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						91f
					})))
					{
						Player_Move.direction_collision = 90;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						179f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						181f
					})))
					{
						Player_Move.direction_collision = 180;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						269f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						271f
					})))
					{
						Player_Move.direction_collision = 270;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						359f
					})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						1f
					})))
					{
						Player_Move.direction_collision = 0;
					}
				}
			}
		}
	}

	/// <summary>
	/// On exit the same fields are written again instead of being cleared. After the camera leaves,
	/// Player_Move still holds this object's last position and direction.
	/// </summary>
	public void OnTriggerExit(Collider other)
	{
		object rotationX = base.transform.rotation.eulerAngles.x;
		object rotationY = base.transform.rotation.eulerAngles.y;
		object rotationZ = base.transform.rotation.eulerAngles.z;
		if (other.name == "Main Camera")
		{
			if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
			{
				rotationX,
				1f
			})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
			{
				rotationX,
				359f
			})))
			{
				if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
				{
					rotationZ,
					1f
				})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
				{
					rotationZ,
					359f
				})))
				{
					Player_Move.direction_collision_x = base.transform.position.x;
					Player_Move.direction_collision_y = base.transform.position.y;
					Player_Move.direction_collision_z = base.transform.position.z;
					if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						89f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						91f
					})))
					{
						Player_Move.direction_collision = 90;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						179f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						181f
					})))
					{
						Player_Move.direction_collision = 180;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						269f
					})) && RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						271f
					})))
					{
						Player_Move.direction_collision = 270;
					}
					else if (RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_GreaterThan", new object[]
					{
						rotationY,
						359f
					})) || RuntimeServices.ToBool(RuntimeServices.InvokeBinaryOperator("op_LessThan", new object[]
					{
						rotationY,
						1f
					})))
					{
						Player_Move.direction_collision = 0;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
