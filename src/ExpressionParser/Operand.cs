using System;
using System.Collections;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ExpressionParser
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// Operand - base class of the operands of an expression.
	/// </summary>
	//---------------------------------------------------------------------------
	public abstract class Operand: IOperand
	{
		protected string m_szVarName;
		protected object m_VarValue;
		protected uint m_tSizeof;
		protected bool m_blDefined;

		public Operand(string szVarName)
		{
			m_szVarName = szVarName;
		}

		public Operand(string szVarName, object varValue)
		{
			m_szVarName = szVarName;
			m_VarValue = varValue;
		}

		public string Name
		{
			get { return m_szVarName; }
		}

		public object Value
		{
			get { return m_VarValue; }
			set { m_VarValue = value; }
		}

		//////////////////////////////////////////////////////
		// CONVERSIONS
		//////////////////////////////////////////////////////

		public abstract BoolOperand ToBoolOperand();
		public abstract LongOperand ToLongOperand();
		public abstract DecimalOperand ToDecimalOperand();

		/// <summary>
		/// Read a literal: true/false, hex 0x.., octal 0.., decimal, floating point with exponent,
		/// with u/l/f suffixes. Text that is no literal (an undefined name) reads as 0.
		/// </summary>
		public void ExtractAndSetValue(string szValue)
		{
			string szLiteral = szValue.Trim();

			if (String.Compare(szLiteral, "true", true) == 0 || String.Compare(szLiteral, "false", true) == 0)
				m_VarValue = (String.Compare(szLiteral, "true", true) == 0);
			else if (Regex.IsMatch(szLiteral, "^[+-]?(0[xX][0-9A-Fa-f]+|[0-9]+)[uUlL]*$"))
			{
				string szDigits = szLiteral.TrimStart('+', '-').TrimEnd('u', 'U', 'l', 'L');
				ulong ulMagnitude;
				if (szDigits.StartsWith("0x") || szDigits.StartsWith("0X"))
					ulMagnitude = Convert.ToUInt64(szDigits.Substring(2), 16);
				else if (Regex.IsMatch(szDigits, "^0[0-7]+$"))
					ulMagnitude = Convert.ToUInt64(szDigits, 8);
				else
					ulMagnitude = UInt64.Parse(szDigits, CultureInfo.InvariantCulture);
				m_VarValue = unchecked(szLiteral.StartsWith("-") ? -(long)ulMagnitude : (long)ulMagnitude);
			}
			else if (Regex.IsMatch(szLiteral, "^[+-]?([0-9]+\\.?[0-9]*|\\.[0-9]+)([eE][+-]?[0-9]+)?[fFlL]?$"))
				m_VarValue = Double.Parse(szLiteral.TrimEnd('f', 'F', 'l', 'L'), CultureInfo.InvariantCulture);
			else
				m_VarValue = 0L;
		}

		/// <summary>
		/// Extract and Set the Value; the base reads the text as a literal
		/// </summary>
		public virtual void ExtractAndSetValue(
			                      string szValue, Type varType,
			                      Hashtable htDefineTable, Hashtable htTypedefTable, RPNParser parser
		                      )
		{
			ExtractAndSetValue(szValue);
		}

		/// <summary>
		/// Perform defined - true when the name was found in the define table
		/// </summary>
		public IOperand IsDefined()
		{
			return (new BoolOperand("Result", m_blDefined));
		}

		/// <summary>
		/// Perform sizeof - the size a define gave the type name
		/// </summary>
		public IOperand Sizeof()
		{
			return (new LongOperand("Result", (long)m_tSizeof));
		}
	}

	//---------------------------------------------------------------------------
	/// <summary>
	/// OperandHelper - the define table, and the operand kind for a type.
	/// </summary>
	//---------------------------------------------------------------------------
	public sealed class OperandHelper
	{
		private OperandHelper()
		{}

		/// <summary>
		/// The size text of a define keyed by a type name ("int" -> "4"), null for other keys
		/// </summary>
		public static string GetSizeofType(Hashtable htDefineTable, string szName)
		{
			if (!OperatorHelper.IsTypecast("(" + szName + ")"))
				return (null);
			return (GetDefineValue(htDefineTable, szName));
		}

		/// <summary>
		/// The replacement text of a define, null for a bare define or an unknown name
		/// </summary>
		public static string GetDefineValue(Hashtable htDefineTable, string szName)
		{
			string szText = htDefineTable[szName] as string;
			if (szText == null || szText.Trim().Length == 0)
				return (null);
			return (szText);
		}

		/// <summary>
		/// The operand that two operands combine to: a double wins over an integer
		/// </summary>
		public static Operand CreateResultOperand(Operand lhs, Operand rhs)
		{
			if (lhs is DecimalOperand || rhs is DecimalOperand)
				return (new DecimalOperand("Result", null));
			return (new LongOperand("Result", null));
		}

		/// <summary>
		/// The operand for a type, with the value converted as a C cast converts it
		/// </summary>
		public static Operand CreateOperand(string szName, Type varType, object varValue)
		{
			long lValue;

			if (varType == typeof(bool))
				return (new BoolOperand(szName, Convert.ToBoolean(varValue, CultureInfo.InvariantCulture)));
			if (varType == typeof(float))
				return (new DecimalOperand(szName, (double)Convert.ToSingle(varValue, CultureInfo.InvariantCulture)));
			if (varType == typeof(double))
				return (new DecimalOperand(szName, Convert.ToDouble(varValue, CultureInfo.InvariantCulture)));

			if (varValue is double || varValue is float)
				lValue = unchecked((long)Math.Truncate(Convert.ToDouble(varValue, CultureInfo.InvariantCulture)));
			else if (varValue is ulong)
				lValue = unchecked((long)(ulong)varValue);
			else
				lValue = Convert.ToInt64(varValue, CultureInfo.InvariantCulture);

			if (varType == typeof(byte)) lValue = unchecked((byte)lValue);
			else if (varType == typeof(sbyte)) lValue = unchecked((sbyte)lValue);
			else if (varType == typeof(ushort)) lValue = unchecked((ushort)lValue);
			else if (varType == typeof(short)) lValue = unchecked((short)lValue);
			else if (varType == typeof(uint)) lValue = unchecked((uint)lValue);
			else if (varType == typeof(int)) lValue = unchecked((int)lValue);

			return (new LongOperand(szName, lValue));
		}
	}
}
