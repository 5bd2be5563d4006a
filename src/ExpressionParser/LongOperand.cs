using System;
using System.Globalization;

namespace ExpressionParser
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// LongOperand - class representing a 64-bit integer operand of an expression.
	/// Arithmetic with a DecimalOperand is done in double, otherwise in Int64 as in C;
	/// DecimalOperand builds on it.
	/// </summary>
	//---------------------------------------------------------------------------
	public class LongOperand: Operand,
		                        IUnaryOperations,
		                        IArithmeticOperations, ILogicalOperations, IComparisonOperations,
		                        IConditionalOperations
	{
		public LongOperand(string szVarName) : base(szVarName)
		{}
		public LongOperand(string szVarName, object varValue) : base(szVarName, varValue)
		{}

		//////////////////////////////////////////////////////
		// CONVERSIONS
		//////////////////////////////////////////////////////

		public override BoolOperand ToBoolOperand()
		{ return (new BoolOperand(Convert.ToString(Value), Convert.ToBoolean(Value))); }

		public override LongOperand ToLongOperand()
		{ return (this); }

		public override DecimalOperand ToDecimalOperand()
		{ return (new DecimalOperand(Convert.ToString(Value), Convert.ToDouble(Value, CultureInfo.InvariantCulture))); }

		//////////////////////////////////////////////////////
		// UNARY OPERATIONS
		//////////////////////////////////////////////////////

		public virtual IOperand Increment()
		{ throw (new RPN_Exception("Cannot perform " + GetType().Name + ".++: needs l-value")); }

		public virtual IOperand Decrement()
		{ throw (new RPN_Exception("Cannot perform " + GetType().Name + ".--: needs l-value")); }

		public virtual IOperand Positive()
		{ return (new LongOperand("Result", Convert.ToInt64(Value))); }

		public virtual IOperand AddressOf()
		{ throw (new RPN_Exception("Cannot perform " + GetType().Name + ".AddressOf on constant")); }

		public virtual IOperand Dereference()
		{ throw (new RPN_Exception("Cannot perform " + GetType().Name + ".Dereference on constant")); }

		public virtual IOperand Not()
		{ return (new BoolOperand("Result", Convert.ToInt64(Value) == 0)); }

		public virtual IOperand Complement()
		{ return (new LongOperand("Result", ~Convert.ToInt64(Value))); }

		public virtual IOperand Negate()
		{ return (new LongOperand("Result", unchecked(-Convert.ToInt64(Value)))); }

		public virtual IOperand Typecast(Type varType)
		{ return (OperandHelper.CreateOperand(Name, varType, Value)); }

		//////////////////////////////////////////////////////
		// ARITHMETIC OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Result of a binary arithmetic operation: in double when either side is a DecimalOperand
		/// </summary>
		protected IOperand Arithmetic(IOperand rhs, string szOperator, Func<long, long, long> integer, Func<double, double, double> floating)
		{
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in " + GetType().Name + "." + szOperator + " : rhs"));

			Operand temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			if (temp is DecimalOperand)
				temp.Value = floating(Convert.ToDouble(Value, CultureInfo.InvariantCulture), Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = integer(Convert.ToInt64(Value), Convert.ToInt64(((Operand)rhs).Value));
			return (temp);
		}

		/// <summary>
		/// Result of an operation defined on integers only (%, shifts, bitwise)
		/// </summary>
		protected IOperand IntegerOnly(IOperand rhs, string szOperator, Func<long, long, long> integer)
		{
			if (this is DecimalOperand || rhs is DecimalOperand)
				throw (new RPN_Exception("Cannot perform " + GetType().Name + "." + szOperator + " on floating point"));
			return (Arithmetic(rhs, szOperator, integer, null));
		}

		public virtual IOperand Plus(IOperand rhs)
		{ return (Arithmetic(rhs, "+", (a, b) => unchecked(a + b), (a, b) => a + b)); }

		public virtual IOperand Minus(IOperand rhs)
		{ return (Arithmetic(rhs, "-", (a, b) => unchecked(a - b), (a, b) => a - b)); }

		public virtual IOperand Multiply(IOperand rhs)
		{ return (Arithmetic(rhs, "*", (a, b) => unchecked(a * b), (a, b) => a * b)); }

		public virtual IOperand Divide(IOperand rhs)
		{ return (Arithmetic(rhs, "/", (a, b) => a / b, (a, b) => a / b)); }

		public virtual IOperand Modulo(IOperand rhs)
		{ return (IntegerOnly(rhs, "%", (a, b) => a % b)); }

		public virtual IOperand ShiftLeft(IOperand rhs)
		{ return (IntegerOnly(rhs, "<<", (a, b) => a << (int)b)); }

		public virtual IOperand ShiftRight(IOperand rhs)
		{ return (IntegerOnly(rhs, ">>", (a, b) => a >> (int)b)); }

		public virtual IOperand AND(IOperand rhs)
		{ return (IntegerOnly(rhs, "&", (a, b) => a & b)); }

		public virtual IOperand OR(IOperand rhs)
		{ return (IntegerOnly(rhs, "|", (a, b) => a | b)); }

		public virtual IOperand XOR(IOperand rhs)
		{ return (IntegerOnly(rhs, "^", (a, b) => a ^ b)); }

		//////////////////////////////////////////////////////
		// COMPARISON OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Result of a comparison: a BoolOperand, compared in double when either side is one
		/// </summary>
		private IOperand Compare(IOperand rhs, string szOperator, Func<int, bool> test)
		{
			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in " + GetType().Name + "." + szOperator + " : rhs"));

			int nOrder;
			if (this is DecimalOperand || rhs is DecimalOperand)
				nOrder = Convert.ToDouble(Value, CultureInfo.InvariantCulture).CompareTo(Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				nOrder = Convert.ToInt64(Value).CompareTo(Convert.ToInt64(((Operand)rhs).Value));
			return (new BoolOperand("Result", test(nOrder)));
		}

		public virtual IOperand EqualTo(IOperand rhs)
		{ return (Compare(rhs, "==", n => n == 0)); }

		public virtual IOperand NotEqualTo(IOperand rhs)
		{ return (Compare(rhs, "!=", n => n != 0)); }

		public virtual IOperand LessThan(IOperand rhs)
		{ return (Compare(rhs, "<", n => n < 0)); }

		public virtual IOperand LessThanOrEqualTo(IOperand rhs)
		{ return (Compare(rhs, "<=", n => n <= 0)); }

		public virtual IOperand GreaterThan(IOperand rhs)
		{ return (Compare(rhs, ">", n => n > 0)); }

		public virtual IOperand GreaterThanOrEqualTo(IOperand rhs)
		{ return (Compare(rhs, ">=", n => n >= 0)); }

		//////////////////////////////////////////////////////
		// LOGICAL OPERATIONS
		//////////////////////////////////////////////////////

		public virtual IOperand LAND(IOperand rhs)
		{
			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in " + GetType().Name + ".&& : rhs"));
			return (new BoolOperand("Result", Convert.ToBoolean(Value) && Convert.ToBoolean(((Operand)rhs).Value)));
		}

		public virtual IOperand LOR(IOperand rhs)
		{
			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in " + GetType().Name + ".|| : rhs"));
			return (new BoolOperand("Result", Convert.ToBoolean(Value) || Convert.ToBoolean(((Operand)rhs).Value)));
		}

		//////////////////////////////////////////////////////
		// CONDITIONAL EVAL OPERATIONS
		//////////////////////////////////////////////////////

		public virtual IOperand EvalCondition(IOperand mhs, IOperand rhs)
		{
			if (rhs as IConditionalOperations == null)
				throw (new RPN_Exception("Argument invalid in " + GetType().Name + ".?: : rhs"));

			Operand temp = OperandHelper.CreateResultOperand((Operand)mhs, (Operand)rhs);
			temp.Value = Convert.ToBoolean(Value) ? ((Operand)mhs).Value : ((Operand)rhs).Value;
			return (temp);
		}
	}
}
