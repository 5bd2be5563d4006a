using System;
using System.Globalization;

namespace ExpressionParser
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// DecimalOperand - class representing a floating point (double) operand of an expression.
	/// It takes the operations of LongOperand, which compute in double as soon as one side is a
	/// DecimalOperand and refuse the bitwise ones; the unary ones are its own.
	/// </summary>
	//---------------------------------------------------------------------------
	public class DecimalOperand: LongOperand
	{
		public DecimalOperand(string szVarName) : base(szVarName)
		{}
		public DecimalOperand(string szVarName, object varValue) : base(szVarName, varValue)
		{}

		//////////////////////////////////////////////////////
		// CONVERSIONS
		//////////////////////////////////////////////////////

		public override LongOperand ToLongOperand()
		{ return ((LongOperand)OperandHelper.CreateOperand(Convert.ToString(Value), typeof(long), Value)); }

		public override DecimalOperand ToDecimalOperand()
		{ return (this); }

		//////////////////////////////////////////////////////
		// UNARY OPERATIONS
		//////////////////////////////////////////////////////

		public override IOperand Positive()
		{ return (new DecimalOperand("Result", Convert.ToDouble(Value, CultureInfo.InvariantCulture))); }

		public override IOperand Not()
		{ return (new BoolOperand("Result", Convert.ToDouble(Value, CultureInfo.InvariantCulture) == 0.0)); }

		public override IOperand Complement()
		{ throw (new RPN_Exception("Cannot perform DecimalOperand.~ on floating point")); }

		public override IOperand Negate()
		{ return (new DecimalOperand("Result", -Convert.ToDouble(Value, CultureInfo.InvariantCulture))); }
	}
}
