// Stand-in of UnityScript's UnityRuntimeServices: late-bound member reads and calls, and the
// write-back of value-type copies changed through them.
using System;
using System.Linq;
using System.Reflection;
using Boo.Lang.Runtime;

namespace UnityScript.Lang
{
	public static class UnityRuntimeServices
	{
		public static object GetProperty(object target, string name)
		{
			if (target == null)
			{
				throw new NullReferenceException("GetProperty " + name + " on null");
			}
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			if (property != null)
			{
				return property.GetValue(target);
			}
			FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (field == null)
			{
				throw new MissingMemberException(type.Name, name);
			}
			return field.GetValue(target);
		}

		/// <summary>
		/// Calls a method on an instance, or a static one when target is a Type, picking the
		/// overload whose parameters the arguments fit, exact types first.
		/// </summary>
		public static object Invoke(object target, string name, object[] args, Type scriptBaseType)
		{
			if (target == null)
			{
				throw new NullReferenceException("Invoke " + name + " on null");
			}
			Type type = target as Type;
			BindingFlags flags = BindingFlags.Public | (type != null ? BindingFlags.Static : BindingFlags.Instance);
			MethodInfo best = null;
			int bestScore = -1;
			foreach (MethodInfo method in (type ?? target.GetType()).GetMethods(flags).Where(m => m.Name == name))
			{
				ParameterInfo[] parameters = method.GetParameters();
				if (parameters.Length != args.Length)
				{
					continue;
				}
				int score = 0;
				for (int i = 0; i < args.Length && score >= 0; i++)
				{
					score = Fits(args[i], parameters[i].ParameterType, score);
				}
				if (score > bestScore)
				{
					best = method;
					bestScore = score;
				}
			}
			if (best == null)
			{
				throw new MissingMethodException((type ?? target.GetType()).Name, name);
			}
			ParameterInfo[] chosen = best.GetParameters();
			object[] converted = args.Select((a, i) => RuntimeServices.Coerce(a, chosen[i].ParameterType)).ToArray();
			return best.Invoke(type != null ? null : target, converted);
		}

		private static int Fits(object arg, Type parameter, int score)
		{
			if (arg == null)
			{
				return parameter.IsValueType ? -1 : score;
			}
			if (arg.GetType() == parameter)
			{
				return score + 2;
			}
			if (parameter.IsInstanceOfType(arg))
			{
				return score + 1;
			}
			return arg is IConvertible && parameter.IsPrimitive ? score : -1;
		}

		/// <summary>
		/// Writes each changed value-type copy back to its owner, innermost first, and stops at
		/// the first reference type, whose changes need no write-back.
		/// </summary>
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes)
		{
			foreach (ValueTypeChange change in changes)
			{
				if (change.Value == null || !change.Value.GetType().IsValueType)
				{
					break;
				}
				change.Propagate();
			}
		}

		public abstract class ValueTypeChange
		{
			public object Target;
			public object Value;

			protected ValueTypeChange(object target, object value)
			{
				Target = target;
				Value = value;
			}

			public abstract void Propagate();
		}

		public class MemberValueTypeChange : ValueTypeChange
		{
			public string Member;

			public MemberValueTypeChange(object target, string member, object value) : base(target, value)
			{
				Member = member;
			}

			public override void Propagate()
			{
				RuntimeServices.SetProperty(Target, Member, Value);
			}
		}
	}
}
