/*
 * Implements the operations of a 64-bit integer operand for RPNParser's postfix evaluator. Each
 * operation builds and returns a new operand named "Result" and leaves this one unchanged. Plus,
 * minus, multiply, divide and ?: ask OperandHelper.CreateResultOperand for the result kind, so a
 * DecimalOperand on either side makes the result a double. The comparisons make that same
 * double-or-integer choice themselves. Modulo, the shifts and the bitwise operations yield a
 * LongOperand built from the Int64 forms, and each binary operation first checks that rhs
 * implements the interface family of that operation, throwing RPN_Exception when it does not.
 */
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

		/// <summary>
		/// Convert to BoolOperand
		/// </summary>
		public override BoolOperand ToBoolOperand()
		{
			// Convert.ToBoolean maps any nonzero number to true and 0 to false; the new operand is
			// named by the value's text, so 5 gives a BoolOperand named "5" holding true.
			BoolOperand temp = new BoolOperand(Convert.ToString(Value), Convert.ToBoolean(Value));

			return (temp);
		}

		/// <summary>
		/// Convert to LongOperand
		/// </summary>
		public override LongOperand ToLongOperand()
		{ return (this); }

		/// <summary>
		/// Convert to DecimalOperand
		/// </summary>
		public override DecimalOperand ToDecimalOperand()
		{
			// A separate operand named by the value's text, so 7 becomes a DecimalOperand named
			// "7" holding 7.0, and this operand keeps its Int64 value.
			DecimalOperand temp = new DecimalOperand(Convert.ToString(Value), Convert.ToDouble(Value, CultureInfo.InvariantCulture));

			return (temp);
		}

		//////////////////////////////////////////////////////
		// UNARY OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform ++
		/// </summary>
		public virtual IOperand Increment()
		{
			// Always throws RPN_Exception; the method is virtual, so a subclass can override it,
			// as it can Decrement, AddressOf and Dereference, which throw the same way here.
			throw (new RPN_Exception("Cannot perform LongOperand.++: needs l-value"));
		}

		/// <summary>
		/// Perform --
		/// </summary>
		public virtual IOperand Decrement()
		{
			throw (new RPN_Exception("Cannot perform LongOperand.--: needs l-value"));
		}

		/// <summary>
		/// Perform unary +
		/// </summary>
		public virtual IOperand Positive()
		{
			LongOperand temp = null;

			// Convert.ToInt64 turns a bool into 0 or 1 and rounds a double to the nearest integer
			// with halves going to even, so +2.5 through this method gives 2; DecimalOperand
			// overrides it and keeps the double.
			temp = new LongOperand("Result", Convert.ToInt64(Value));
			return (temp);
		}

		/// <summary>
		/// Perform AddressOf - unary &
		/// </summary>
		public virtual IOperand AddressOf()
		{
			throw (new RPN_Exception("Cannot perform LongOperand.AddressOf on constant"));
		}

		/// <summary>
		/// Perform Dereference - unary *  
		/// </summary>
		public virtual IOperand Dereference()
		{
			throw (new RPN_Exception("Cannot perform LongOperand.Dereference on constant"));
		}

		/// <summary>
		/// Perform unary logical not - !
		/// </summary>
		public virtual IOperand Not()
		{
			BoolOperand temp = null;

			// The test runs on the Int64 form: !0 gives true and !5 gives false. DecimalOperand
			// overrides it to test the double, so there !0.3 is false, while here 0.3 would first
			// round to 0.
			temp = new BoolOperand("Result", Convert.ToInt64(Value) == 0);
			return (temp);
		}

		/// <summary>
		/// Perform unary bitwise complement - ~
		/// </summary>
		public virtual IOperand Complement()
		{
			// In two's complement, ~5 is -6 and ~0 is -1.
			LongOperand temp = null;

			// The complement is taken on the 64-bit integer form, a double included.
			temp = new LongOperand("Result", ~Convert.ToInt64(Value));
			return (temp);
		}

		/// <summary>
		/// Perform unary - (negate)
		/// </summary>
		public virtual IOperand Negate()
		{
			LongOperand temp = null;

			// unchecked keeps Int64.MinValue from throwing OverflowException, because its negation
			// has no Int64 form and wraps back to Int64.MinValue.
			temp = new LongOperand("Result", unchecked(-Convert.ToInt64(Value)));
			return (temp);
		}

		/// <summary>
		/// Perform Typecast
		/// </summary>
		public virtual IOperand Typecast(Type varType)
		{
			// The operand keeps its name and gets the kind and value of a C cast through
			// CreateOperand: a double is truncated toward zero, so (int)3.9 gives 3, and a narrow
			// integer type wraps, so 300 cast to byte gives 44.
			Operand temp = OperandHelper.CreateOperand(Name, varType, Value);
			return (temp);
		}

		//////////////////////////////////////////////////////
		// ARITHMETIC OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform addition +
		/// </summary>
		public virtual IOperand Plus(IOperand rhs)
		{
			Operand temp = null;

			// A null rhs or one of another operation family also fails this check, so the later
			// cast to Operand only sees operands that declare arithmetic.
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.+ : rhs"));

			// The kind is chosen before the value: 2 + 1.5 gets a DecimalOperand holding 3.5,
			// while 2 + 3 gets a LongOperand holding 5.
			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			// Int64 wraps as in C; with a DecimalOperand on either side the sum is a double.
			if (temp is DecimalOperand)
				temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) + Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			else
				temp.Value = unchecked(Convert.ToInt64(Value) + Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform subtraction -
		/// </summary>
		public virtual IOperand Minus(IOperand rhs)
		{
			Operand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.- : rhs"));

			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			if (temp is DecimalOperand)
				temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) - Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			else
				temp.Value = unchecked(Convert.ToInt64(Value) - Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform multiplication *
		/// </summary>
		public virtual IOperand Multiply(IOperand rhs)
		{
			Operand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.* : rhs"));

			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			if (temp is DecimalOperand)
				temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) * Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			else
				temp.Value = unchecked(Convert.ToInt64(Value) * Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform division /
		/// </summary>
		public virtual IOperand Divide(IOperand rhs)
		{
			Operand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand./ : rhs"));

			// In the double branch nothing throws: 1.0 / 0 gives positive infinity and 0.0 / 0
			// gives NaN.
			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			// Int64 division truncates toward zero and throws DivideByZeroException on 0.
			if (temp is DecimalOperand)
				temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) / Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			else
				temp.Value = Convert.ToInt64(Value) / Convert.ToInt64(((Operand)rhs).Value);

			return (temp);
		}

		/// <summary>
		/// Perform modulo %
		/// </summary>
		public virtual IOperand Modulo(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.% : rhs"));

			// The result is always a LongOperand, even for doubles. Convert.ToInt64 rounds rather
			// than truncates, so 7.5 % 2 becomes 8 % 2 = 0, and a right side of 0 throws
			// DivideByZeroException.
			temp = new LongOperand("Result");
			// Modulo, the shifts and the bitwise operations work on the Int64 form of both sides,
			// a double included.
			temp.Value = (Convert.ToInt64(Value) % Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform left shift <<
		/// </summary>
		public virtual IOperand ShiftLeft(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.<< : rhs"));

			temp = new LongOperand("Result");
			// C# uses only the low 6 bits of the count when it shifts a long, so 1 << 64 gives 1
			// and 1 << 65 gives 2.
			temp.Value = (Convert.ToInt64(Value) << (int)Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform right shift >>
		/// </summary>
		public virtual IOperand ShiftRight(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.>> : rhs"));

			temp = new LongOperand("Result");
			// >> on a signed long copies the sign bit, so -8 >> 1 gives -4; the count is masked to
			// 6 bits as for <<.
			temp.Value = (Convert.ToInt64(Value) >> (int)Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform AND &
		/// </summary>
		public virtual IOperand AND(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.& : rhs"));

			temp = new LongOperand("Result");
			// Bits of the Int64 forms: 6 & 3 = 2, and OR and XOR below give 6 | 3 = 7 and 6 ^ 3 =
			// 5.
			temp.Value = (Convert.ToInt64(Value) & Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform OR |
		/// </summary>
		public virtual IOperand OR(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.| : rhs"));

			temp = new LongOperand("Result");
			temp.Value = (Convert.ToInt64(Value) | Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform XOR ^
		/// </summary>
		public virtual IOperand XOR(IOperand rhs)
		{
			LongOperand temp = null;

			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.^ : rhs"));

			temp = new LongOperand("Result");
			temp.Value = (Convert.ToInt64(Value) ^ Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		//////////////////////////////////////////////////////
		// COMPARISON OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform equality comparison ==
		/// </summary>
		public virtual IOperand EqualTo(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.== : rhs"));

			// The result is always a BoolOperand. Two integers compare exactly as Int64, while 1
			// == 1.0 takes the double branch and is true.
			temp = new BoolOperand("Result");
			// With a DecimalOperand on either side both are compared as doubles.
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) == Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) == Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform inequality comparison !=
		/// </summary>
		public virtual IOperand NotEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.!= : rhs"));

			temp = new BoolOperand("Result");
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) != Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) != Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform less-than comparison <
		/// </summary>
		public virtual IOperand LessThan(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.< : rhs"));

			temp = new BoolOperand("Result");
			// The same double-or-Int64 choice as ==: 2 < 2.5 compares 2.0 with 2.5 and is true,
			// which comparing Int64 forms would not give, since 2.5 rounds to 2.
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) < Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) < Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform less-than or equal-to comparison <=
		/// </summary>
		public virtual IOperand LessThanOrEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.<= : rhs"));

			temp = new BoolOperand("Result");
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) <= Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) <= Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform greater-than comparison >
		/// </summary>
		public virtual IOperand GreaterThan(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.> : rhs"));

			temp = new BoolOperand("Result");
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) > Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) > Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform greater-than or equal-to comparison >=
		/// </summary>
		public virtual IOperand GreaterThanOrEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.>= : rhs"));

			temp = new BoolOperand("Result");
			if (this is DecimalOperand || rhs is DecimalOperand)
				temp.Value = (Convert.ToDouble(Value, CultureInfo.InvariantCulture) >= Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture));
			else
				temp.Value = (Convert.ToInt64(Value) >= Convert.ToInt64(((Operand)rhs).Value));

			return (temp);
		}

		//////////////////////////////////////////////////////
		// LOGICAL OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform logical and &&
		/// </summary>
		public virtual IOperand LAND(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.&& : rhs"));

			temp = new BoolOperand("Result");
			// Both operands were already evaluated before this call, so no side of the expression
			// is skipped; C#'s && only skips converting rhs when the left side is false.
			temp.Value = (Convert.ToBoolean(Value) && Convert.ToBoolean(((Operand)rhs).Value));

			return (temp);
		}

		/// <summary>
		/// Perform logical or ||
		/// </summary>
		public virtual IOperand LOR(IOperand rhs)
		{
			BoolOperand temp = null;

			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.|| : rhs"));

			temp = new BoolOperand("Result");
			// Nonzero counts as true on both sides, so 0 || 3 gives true.
			temp.Value = (Convert.ToBoolean(Value) || Convert.ToBoolean(((Operand)rhs).Value));

			return (temp);
		}

		//////////////////////////////////////////////////////
		// CONDITIONAL EVAL OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform ?: on constant lhs
		/// </summary>
		public virtual IOperand EvalCondition(IOperand mhs, IOperand rhs)
		{
			Operand temp = null;

			// Only rhs is checked here; mhs is cast to Operand without a check.
			if (rhs as IConditionalOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.?: : rhs"));

			// The kind comes from the two branches, not from the condition, and the chosen value
			// is stored as it is: in c ? 1 : 2.5 with c nonzero, a DecimalOperand holds the
			// integer 1.
			temp = OperandHelper.CreateResultOperand((Operand)mhs, (Operand)rhs);
			// LHS is constant
			if (Convert.ToBoolean(Value))
				temp.Value = ((Operand)mhs).Value;
			else
				temp.Value = ((Operand)rhs).Value;

			return (temp);
		}
	}
}
