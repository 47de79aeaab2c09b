// Replacement of Boo's RuntimeServices (no registry serves Boo.Lang): the late-bound operators,
// conversions and property writes that the scripts converted from UnityScript call.
using System;
using System.Reflection;

namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static object InvokeBinaryOperator(string operatorName, object[] args)
		{
			return InvokeBinaryOperator(operatorName, args[0], args[1]);
		}

		/// <summary>
		/// Numbers follow Boo's promotion: int with int stays int, any float makes float, any
		/// double makes double. Other operands use the operator method of their type.
		/// </summary>
		public static object InvokeBinaryOperator(string operatorName, object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				if (lhs is double || rhs is double)
				{
					return Operate(operatorName, Convert.ToDouble(lhs), Convert.ToDouble(rhs), r => r);
				}
				if (lhs is float || rhs is float)
				{
					return Operate(operatorName, Convert.ToDouble(lhs), Convert.ToDouble(rhs), r => (float)r);
				}
				long a = Convert.ToInt64(lhs), b = Convert.ToInt64(rhs);
				bool longs = lhs is long || rhs is long;
				switch (operatorName)
				{
					case "op_Addition": return Integer(a + b, longs);
					case "op_Subtraction": return Integer(a - b, longs);
					case "op_Multiply": return Integer(a * b, longs);
					case "op_Division": return Integer(a / b, longs);
					case "op_Modulus": return Integer(a % b, longs);
				}
				return Operate(operatorName, a, b, r => r);
			}
			foreach (object operand in new[] { lhs, rhs })
			{
				if (operand == null)
				{
					continue;
				}
				MethodInfo method = operand.GetType().GetMethod(operatorName, BindingFlags.Public | BindingFlags.Static, new[] { Type(lhs), Type(rhs) });
				if (method != null)
				{
					return method.Invoke(null, new[] { lhs, rhs });
				}
			}
			throw new InvalidOperationException(operatorName + " is not defined for " + Type(lhs).Name + " and " + Type(rhs).Name);
		}

		private static Type Type(object value)
		{
			return value == null ? typeof(object) : value.GetType();
		}

		private static object Integer(long value, bool longs)
		{
			return longs ? (object)value : (int)value;
		}

		private static object Operate(string operatorName, double a, double b, Func<double, object> result)
		{
			switch (operatorName)
			{
				case "op_Addition": return result(a + b);
				case "op_Subtraction": return result(a - b);
				case "op_Multiply": return result(a * b);
				case "op_Division": return result(a / b);
				case "op_Modulus": return result(a % b);
				case "op_LessThan": return a < b;
				case "op_LessThanOrEqual": return a <= b;
				case "op_GreaterThan": return a > b;
				case "op_GreaterThanOrEqual": return a >= b;
				case "op_Equality": return a == b;
				case "op_Inequality": return a != b;
			}
			throw new InvalidOperationException(operatorName + " is not defined for numbers");
		}

		private static bool IsNumber(object value)
		{
			return value is int || value is float || value is double || value is long || value is short || value is byte;
		}

		public static bool ToBool(object value)
		{
			if (value == null)
			{
				return false;
			}
			if (value is bool b)
			{
				return b;
			}
			if (IsNumber(value))
			{
				return Convert.ToDouble(value) != 0;
			}
			if (value is string s)
			{
				return s.Length > 0;
			}
			if (value is UnityEngine.Object o)
			{
				return o;
			}
			return true;
		}

		public static float UnboxSingle(object value)
		{
			return Convert.ToSingle(value);
		}

		public static bool EqualityOperator(object lhs, object rhs)
		{
			if (IsNumber(lhs) && IsNumber(rhs))
			{
				return Convert.ToDouble(lhs) == Convert.ToDouble(rhs);
			}
			return lhs == null ? rhs == null : lhs.Equals(rhs);
		}

		public static object Coerce(object value, Type toType)
		{
			if (value == null || toType.IsInstanceOfType(value))
			{
				return value;
			}
			return Convert.ChangeType(value, toType);
		}

		/// <summary>
		/// Sets a property or field by name. On a boxed struct the box itself is changed, so the
		/// caller can write it back to its owner.
		/// </summary>
		public static object SetProperty(object target, string name, object value)
		{
			Type type = target.GetType();
			PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			if (property != null)
			{
				property.SetValue(target, Coerce(value, property.PropertyType));
				return value;
			}
			FieldInfo field = type.GetField(name, BindingFlags.Public | BindingFlags.Instance);
			if (field == null)
			{
				throw new MissingMemberException(type.Name, name);
			}
			field.SetValue(target, Coerce(value, field.FieldType));
			return value;
		}
	}
}
