/*
 * Represents a boolean operand and implements the unary, arithmetic, bitwise, comparison, logical
 * and conditional operators for it. No operator changes this operand; each builds a new result
 * operand named "Result", or one chosen by OperandHelper.CreateResultOperand. Arithmetic works in
 * double, while modulo, shifts and bitwise operators work in Int64 and return a LongOperand.
 * Comparisons and logical operators convert both sides with Convert.ToBoolean and return a
 * BoolOperand. ExtractAndSetValue resolves names through the define table, calling back into
 * RPNParser and recursing until a plain literal remains.
 */
using System;
using System.Resources;
using System.Collections;
using System.Globalization;

namespace ExpressionParser
{
	//---------------------------------------------------------------------------
	/// <summary>
	/// BoolOperand - class representing an boolean value operand of an expression.
	/// </summary>
	//---------------------------------------------------------------------------
	public class BoolOperand: Operand,
		                        IUnaryOperations,
		                        IArithmeticOperations, ILogicalOperations, IComparisonOperations,
		                        IConditionalOperations
	{
		public BoolOperand(string szVarName) : base(szVarName)
		{}
		public BoolOperand(string szVarName, object varValue) : base(szVarName, varValue)
		{}

		//////////////////////////////////////////////////////
		// OPERATOR OVERLOADS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Convert to BoolOperand
		/// </summary>
		public override BoolOperand ToBoolOperand()
		{ return (this); }

		/// <summary>
		/// Convert to LongOperand
		/// </summary>
		public override LongOperand ToLongOperand()
		{
			// Convert.ToInt64 maps a bool true to 1 and false to 0. The new operand's name is the
			// value's string form, for example "True". GC.KeepAlive keeps this instance reachable
			// until the conversion has finished.
			LongOperand temp = new LongOperand(Convert.ToString(Value), Convert.ToInt64(Value));
			GC.KeepAlive(this);
			
			return (temp);
		}

		/// <summary>
		/// Convert to DecimalOperand
		/// </summary>
		public override DecimalOperand ToDecimalOperand()
		{
			// A bool true converts to 1.0 and false to 0.0. As in ToLongOperand, the name is the
			// value's string form.
			DecimalOperand temp = new DecimalOperand(Convert.ToString(Value), Convert.ToDouble(Value, CultureInfo.InvariantCulture));
			GC.KeepAlive(this);
			
			return (temp);
		}

		/// <summary>
		/// Extract and Set the Value, according to defines and other things
		/// </summary>
		public override void ExtractAndSetValue(
			                      string szValue, Type varType,
			                      Hashtable htDefineTable, Hashtable htTypedefTable, RPNParser parser
		                      )
		{   
			// A name found in htDefineTable is resolved as either a sizeof entry or a define. A
			// define's value is evaluated by the parser, turned back into a string and fed into
			// this method again, so chains of defines unwind. Recursion stops once the string is
			// not a define key, and the single-argument overload then parses it. Example: a define
			// FLAG with value "1==1" evaluates to True, giving "True", which is not a key and is
			// parsed as a literal.
			string szCandidateExpr, szSizeof_Type, szDefine_Val, szDefine_Val_Eval;
			szSizeof_Type = null;
			szDefine_Val = null;
			szDefine_Val_Eval = null;
			
			if (htDefineTable.ContainsKey(szValue))
			{
				szSizeof_Type = OperandHelper.GetSizeofType(htDefineTable, szValue);
				if (szSizeof_Type != null)
				{
					// A sizeof entry only sets m_tSizeof. m_blDefined and m_VarValue are left
					// unchanged. Convert.ToUInt32 throws if the stored text is not an unsigned
					// number.
					m_tSizeof = Convert.ToUInt32(szSizeof_Type);
				} else 
				{
				    	    // ok here we just extract the define name and value from define table
				      szDefine_Val = OperandHelper.GetDefineValue(htDefineTable, szValue);
				      m_blDefined = true;
				      if(szDefine_Val != null)
				      {
				      
				      szCandidateExpr = szDefine_Val;
				      szDefine_Val_Eval = null;
				      // The evaluated result may itself be another define name, which the
				      // recursive call below resolves in turn.
				      szDefine_Val_Eval = Convert.ToString(parser.EvaluateExpression(szCandidateExpr,varType,htDefineTable,htTypedefTable));
				      ExtractAndSetValue(szDefine_Val_Eval, varType, htDefineTable, htTypedefTable, parser); 
				      }
				      else
				      {
				    	// A define with no value makes the operand true, since 0 == 0 always
				    	// holds.
				    	m_VarValue = Convert.ToBoolean(0 == 0);
				      }
				      
				}
			} else 	
				ExtractAndSetValue(szValue);
		}	

		//////////////////////////////////////////////////////
		// UNARY OPERATIONS
		//////////////////////////////////////////////////////

		/// <summary>
		/// Perform ++
		/// </summary>
		public virtual IOperand Increment()
		{
			// Both ++ and -- always throw an RPN_Exception for a BoolOperand.
			throw (new RPN_Exception("Cannot perform BoolOperand.++: needs l-value"));
		}

		/// <summary>
		/// Perform --
		/// </summary>
		public virtual IOperand Decrement()
		{
			throw (new RPN_Exception("Cannot perform BoolOperand.--: needs l-value"));
		}

		/// <summary>
		/// Perform unary +
		/// </summary>
		public virtual IOperand Positive()
		{
			BoolOperand temp = null;

			// Unary plus copies the current value unchanged into a new operand.
			temp = new BoolOperand("Result", Value);
			return (temp);
		}

		/// <summary>
		/// Perform AddressOf - unary &
		/// </summary>
		public virtual IOperand AddressOf()
		{
			throw (new RPN_Exception("Cannot perform BoolOperand.AddressOf on constant"));
		}

		/// <summary>
		/// Perform Dereference - unary *  
		/// </summary>
		public virtual IOperand Dereference()
		{
			throw (new RPN_Exception("Cannot perform BoolOperand.Dereference on constant"));
		}

		/// <summary>
		/// Perform unary logical not - !
		/// </summary>
		public virtual IOperand Not()
		{
		    BoolOperand temp = null;

			// A null value counts as false, so applying ! to a null operand gives true.
			temp = new BoolOperand("Result", !(Value == null ? false : Convert.ToBoolean(Value)));  // (!Value) can not be used as Value is of type Object
			return (temp);
		}

		/// <summary>
		/// Perform unary bitwise complement - ~
		/// </summary>
		public virtual IOperand Complement()
		{
			BoolOperand temp = null;
			
			// The value is complemented as an Int64 and kept in a BoolOperand. For example, true
			// becomes 1, and ~1 = -2. A later Convert.ToBoolean(-2) reads as true.
			temp = new BoolOperand("Result", ~Convert.ToInt64(Value));
			GC.KeepAlive(this);
			
			return (temp);
		}
			
		/// <summary>
		/// Perform unary - (negate)
		/// </summary>
		public virtual IOperand Negate()
		{
			BoolOperand temp = null;
			
			// Negation also stores an Int64: true becomes -1 and false becomes 0. Any non-zero
			// result still converts back to true.
			temp = new BoolOperand("Result", -Convert.ToInt64(Value));
			GC.KeepAlive(this);
			
			return (temp);
		}
			
		/// <summary>
		/// Perform Typecast
		/// </summary>
		public virtual IOperand Typecast(Type varType)
		{
			// The name and value are passed unchanged to OperandHelper.CreateOperand, which builds
			// an operand of the requested type.
			Operand temp = OperandHelper.CreateOperand(Name, varType, Value);
			GC.KeepAlive(this);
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
			
			// The only check is that rhs implements IArithmeticOperations; otherwise an
			// RPN_Exception is thrown. rhs is then cast to Operand, so it must also derive from
			// Operand.
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.+ : rhs"));

			// CreateResultOperand picks the result operand from both operand types, and the sum is
			// then computed in double. Example: true + 2 gives 1.0 + 2.0 = 3.0.
			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) + Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			GC.KeepAlive(this);
			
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
			temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) - Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			GC.KeepAlive(this);
			
			return (temp);
		}

		/// <summary>
		/// Perform multiplication *
		/// </summary>
		public virtual IOperand Multiply(IOperand rhs)
		{
			Operand temp = null;

			// Unlike the other arithmetic operators, this one throws ArgumentException rather than
			// RPN_Exception, so callers catching only RPN_Exception will not catch it.
			if (rhs as IArithmeticOperations == null)
				throw (new ArgumentException("Argument invalid in LongOperand.* : rhs"));

			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) * Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			GC.KeepAlive(this);
			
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

			temp = OperandHelper.CreateResultOperand(this, (Operand)rhs);
			// Division is done in double, so dividing by false (0.0) gives Infinity or NaN rather
			// than an exception. Example: true / false gives 1.0 / 0.0 = +Infinity.
			temp.Value = Convert.ToDouble(Value, CultureInfo.InvariantCulture) / Convert.ToDouble(((Operand)rhs).Value, CultureInfo.InvariantCulture);
			GC.KeepAlive(this);
			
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

			temp = new LongOperand("Result", typeof(UInt64));
			// The value is overwritten with an Int64 remainder. Example: true % true gives 1 % 1 =
			// 0. A rhs of false or zero makes Int64 % 0 throw DivideByZeroException.
			temp.Value = (Convert.ToInt64(Value) % Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
		}

		/// <summary>
		/// Perform left shift <<
		/// </summary>
		public virtual IOperand ShiftLeft(IOperand rhs)
		{
			LongOperand temp = null;
			
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.<< : rhs"));

			temp = new LongOperand("Result", typeof(Int64));
			// The shift count is truncated to int, and C# uses only its low six bits for a long.
			// Example: true << 3 gives 1 << 3 = 8.
			temp.Value = (Convert.ToInt64(Value) << (int)Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
		}

		/// <summary>
		/// Perform right shift >>
		/// </summary>
		public virtual IOperand ShiftRight(IOperand rhs)
		{
			LongOperand temp = null;
			
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.>> : rhs"));

			temp = new LongOperand("Result", typeof(Int64));
			temp.Value = (Convert.ToInt64(Value) >> (int)Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
		}

		/// <summary>
		/// Perform AND &
		/// </summary>
		public virtual IOperand AND(IOperand rhs)
		{
			LongOperand temp = null;
			
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.& : rhs"));

			temp = new LongOperand("Result", typeof(Int64));
			// The bitwise operators work on 0/1 for bools and Int64 for other values. Example:
			// true & 3 gives 1 & 3 = 1.
			temp.Value = (Convert.ToInt64(Value) & Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
		}

		/// <summary>
		/// Perform OR |
		/// </summary>
		public virtual IOperand OR(IOperand rhs)
		{
			LongOperand temp = null;
			
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.| : rhs"));

			temp = new LongOperand("Result", typeof(Int64));
			// Example: true | 2 gives 1 | 2 = 3, returned as a LongOperand.
			temp.Value = (Convert.ToInt64(Value) | Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
		}

		/// <summary>
		/// Perform XOR ^
		/// </summary>
		public virtual IOperand XOR(IOperand rhs)
		{
			LongOperand temp = null;
			
			if (rhs as IArithmeticOperations == null)
				throw (new RPN_Exception("Argument invalid in LongOperand.^ : rhs"));

			temp = new LongOperand("Result", typeof(Int64));
			// Example: true ^ true gives 1 ^ 1 = 0.
			temp.Value = (Convert.ToInt64(Value) ^ Convert.ToInt64(((Operand)rhs).Value));
			GC.KeepAlive(this);

			return ((IOperand)temp);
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
			
			// rhs must implement IComparisonOperations. Its value is then read through
			// Convert.ToBoolean, so any non-zero number counts as true.
			if(rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.== : rhs"));
			
			temp = new BoolOperand("Result");
			// Both sides are compared as booleans. Example: true == 5 gives true, because 5
			// converts to true.
			temp.Value = ((Convert.ToBoolean(Value) == Convert.ToBoolean(((Operand)rhs).Value)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform inequality comparison !=
		/// </summary>
		public virtual IOperand NotEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if (rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.!= : rhs"));
			
			temp = new BoolOperand("Result");
			temp.Value = ((Convert.ToBoolean(Value) != Convert.ToBoolean(((Operand)rhs).Value)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform less-than comparison <
		/// </summary>
		public virtual IOperand LessThan(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if(rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.< : rhs"));
			
			temp = new BoolOperand("Result");
			// Ordering maps false to 0 and true to 1. As a result, < is true only for false <
			// true, and > only for true > false.
			temp.Value = (((Convert.ToBoolean(Value)?(byte)1:(byte)0) < (Convert.ToBoolean(((Operand)rhs).Value)?(byte)1:(byte)0)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform less-than or equal-to comparison <=
		/// </summary>
		public virtual IOperand LessThanOrEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if(rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.<= : rhs"));
			
			temp = new BoolOperand("Result");
			temp.Value = (((Convert.ToBoolean(Value)?(byte)1:(byte)0) <= (Convert.ToBoolean(((Operand)rhs).Value)?(byte)1:(byte)0)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform greater-than comparison >
		/// </summary>
		public virtual IOperand GreaterThan(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if(rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.> : rhs"));
			
			temp = new BoolOperand("Result");
			temp.Value = (((Convert.ToBoolean(Value)?(byte)1:(byte)0) > (Convert.ToBoolean(((Operand)rhs).Value)?(byte)1:(byte)0)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform greater-than or equal-to comparison >=
		/// </summary>
		public virtual IOperand GreaterThanOrEqualTo(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if(rhs as IComparisonOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.>= : rhs"));
			
			temp = new BoolOperand("Result");
			temp.Value = (((Convert.ToBoolean(Value)?(byte)1:(byte)0) >= (Convert.ToBoolean(((Operand)rhs).Value)?(byte)1:(byte)0)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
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
			
			// The logical operators require rhs to implement ILogicalOperations. Both operand
			// values were already computed before this call, so only the Convert.ToBoolean on rhs
			// is skipped when lhs is false.
			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.&& : rhs"));
			
			temp = new BoolOperand("Result");
			temp.Value = ((Convert.ToBoolean(Value) && Convert.ToBoolean(((Operand)rhs).Value)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
		}

		/// <summary>
		/// Perform logical or ||
		/// </summary>
		public virtual IOperand LOR(IOperand rhs)
		{
			BoolOperand temp = null;
			
			if (rhs as ILogicalOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.|| : rhs"));
					
			temp = new BoolOperand("Result");
			// Example: false || 7 gives true, because 7 converts to true.
			temp.Value = ((Convert.ToBoolean(Value) || Convert.ToBoolean(((Operand)rhs).Value)) ? true : false);
			GC.KeepAlive(this);

			return((IOperand)temp);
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
		
			// Only rhs is checked for IConditionalOperations. mhs is cast straight to Operand and
			// is not checked.
			if (rhs as IConditionalOperations == null)
				throw (new RPN_Exception("Argument invalid in BoolOperand.?: : rhs"));
		
			// The result type comes from both branch operands, and this operand's truth only
			// selects which value is copied. Example: true ? 2 : 3.5 copies 2 into the operand
			// that CreateResultOperand built for those two types.
			temp = OperandHelper.CreateResultOperand((Operand)mhs, (Operand)rhs);
			// LHS is constant
			if (Convert.ToBoolean(Value))
				temp.Value = ((Operand)mhs).Value;
			else
				temp.Value = ((Operand)rhs).Value;
			GC.KeepAlive(this);
		
			return((IOperand)temp);
		}
	}
}
