using System;
using System.Globalization;

namespace ExpressionParser
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// DecimalOperand - class representing a floating point (double) operand of an expression.
	/// It takes the operations of LongOperand, which compute in double as soon as one side is a
	/// DecimalOperand and take %, the shifts, the bitwise ones and ~ on the Int64 form; unary +,
	/// - and ! are its own.
	/// </summary>
	//---------------------------------------------------------------------------
	public class DecimalOperand: LongOperand
	{
		public DecimalOperand(string szVarName) : base(szVarName)
		{}
		public DecimalOperand(string szVarName, object varValue) : base(szVarName, varValue)
		{}

		//////////////////////////////////////////////////////
		// UNARY OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform unary +
		/// </summary>
		public override IOperand Positive()
		{
			DecimalOperand temp = null;

			temp = new DecimalOperand("Result", Convert.ToDouble(Value, CultureInfo.InvariantCulture));
			return (temp);
		}

		/// <summary>
		/// Perform unary logical not - !
		/// </summary>
		public override IOperand Not()
		{
			BoolOperand temp = null;

			temp = new BoolOperand("Result", Convert.ToDouble(Value, CultureInfo.InvariantCulture) == 0.0);
			return (temp);
		}

		/// <summary>
		/// Perform unary - (negate)
		/// </summary>
		public override IOperand Negate()
		{
			DecimalOperand temp = null;

			temp = new DecimalOperand("Result", -Convert.ToDouble(Value, CultureInfo.InvariantCulture));
			return (temp);
		}
	}
}
