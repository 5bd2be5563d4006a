using System;

namespace ExpressionParser {
    /// <summary>
    /// Operator base class
    /// </summary>
    public class Operator : IOperator {
        /// <summary>
        /// Every Eval matches this text exactly and case-sensitively on each call, so changing it
        /// through Value changes what Eval does.
        /// </summary>
        protected string m_szOperator;

        public Operator(string szOperator) {
            this.m_szOperator = szOperator;
        }

        /// <summary>
        /// Maps a one-character operator code to text, e.g. (sbyte)43 gives "+". Negative values
        /// sign-extend to chars from U+FF80 to U+FFFF and so match no operator.
        /// </summary>
        public Operator(sbyte cOperator) {
            this.m_szOperator = new string((char) cOperator, 1);
        }

        public override string ToString() {
            return this.m_szOperator;
        }

        public string Value {
            get {
                return this.m_szOperator;
            }

            set {
                this.m_szOperator = value;
            }
        }
    }

    /// <summary>
    /// <br>Unary operator base class                        </br> 
    /// <br><i>I.e., NOT !,, BITWISE COMPLEMENT ~             </i></br> 
    /// <br>operators which work on a single operand.         </br>
    /// <br><i>(Operators that work on two operands, RHS,LHS) </i></br>
    /// <br><b>DO NOT</b> have an implicit unary operator.    </br>
    /// </summary>
    public abstract class OperatorUnary : Operator, IOperatorUnary {
        public OperatorUnary(string szOperator) : base(szOperator) {
        }

        public OperatorUnary(sbyte cOperator) : base(cOperator) {
        }

        /// <summary>
        /// The single operand is called lhs, the same name binary operators use for their left
        /// side.
        /// </summary>
        public abstract IOperand Eval(IOperand lhs);
    }

    /// <summary>
    /// <br>Binary operator base class                   </br>
    /// <br><i>I.e., LOGICAL OR ||, EQUIVALENT TO ==       </i></br>
    /// <br>operators which work on two operands, RHS,LHS,</br>
    /// <br>for example[1 + 2], [2 - 1], [2 == 2], etc.   </br>
    /// <br><i>(Operators that work on a single operand)  </i></br>
    /// <br><b>DO NOT</b> have an implicit binary operator</br>
    /// </summary>
    public abstract class OperatorBinary : Operator, IOperatorBinary {
        public OperatorBinary(string szOperator) : base(szOperator) {
        }

        public OperatorBinary(sbyte cOperator) : base(cOperator) {
        }

        public abstract IOperand Eval(IOperand lhs, IOperand rhs);
    }

    /// <summary>
    /// <br>Tertiary operator base class</br>
    /// <br><i>I.e., conditional ? :</i></br>
    /// </summary>
    public abstract class OperatorTertiary : Operator, IOperatorTertiary {
        public OperatorTertiary(string szOperator) : base(szOperator) {
        }

        public OperatorTertiary(sbyte cOperator) : base(cOperator) {
        }

        /// <summary>
        /// Operands arrive as condition, true branch and false branch, as in "1 ? 2 : 3".
        /// </summary>
        public abstract IOperand Eval(IOperand lhs, IOperand mhs, IOperand rhs);
    }

    /// <summary>
    /// <br>Unary operator class                        </br> 
    /// <br><i>I.e., NOT !,, BITWISE COMPLEMENT ~        </i></br>
    /// <br>operators which work on a single operand.    </br>
    /// <br><i>(Operators that work on two operands, RHS,LHS</i></br>
    /// <br><b>DO NOT</b> have an implicit unary operator.  </br>
    /// </summary>
    public class UnaryOperator : OperatorUnary {
        public UnaryOperator(string szOperator) : base(szOperator) {
        }

        public UnaryOperator(sbyte cOperator) : base(cOperator) {
        }

        public override IOperand Eval(IOperand lhs) {
            // The cast runs before the null test, so an operand that lacks IUnaryOperations throws
            // InvalidCastException here, not RPN_Exception. Only a null operand reaches the
            // RPN_Exception.
            if((IUnaryOperations) lhs == null) {
                throw new RPN_Exception("Argument invalid in OperatorUnary->Eval - Invalid Expression : lhs");
            }

            // "+", "-", "*" and "&" are also binary symbols. The class the operator was created as
            // decides which meaning is used, not the text.
            if(m_szOperator == "++") {
              return ((IUnaryOperations) lhs).Increment();
            } else
            if(m_szOperator == "--") {
              return ((IUnaryOperations) lhs).Decrement();
            } else
            if(m_szOperator == "+") {
              return ((IUnaryOperations) lhs).Positive();
            } else
            if(m_szOperator == "&") {
              return ((IUnaryOperations) lhs).AddressOf();
            } else
            if(m_szOperator == "*") {
              return ((IUnaryOperations) lhs).Dereference();
            } else
            if(m_szOperator == "!") {
              return ((IUnaryOperations) lhs).Not();
            } else
            if(m_szOperator == "~") {
              return ((IUnaryOperations) lhs).Complement();
            } else
            if(m_szOperator == "-") {
              return ((IUnaryOperations) lhs).Negate();
            } else
            if(m_szOperator == "defined") {
              return ((IUnaryOperations) lhs).IsDefined();
            } else
            if(m_szOperator == "sizeof") {
              return ((IUnaryOperations) lhs).Sizeof();
            } else
            if(OperatorHelper.IsTypecast(m_szOperator)) {
              return ((IUnaryOperations) lhs).Typecast(OperatorHelper.GetSystemType(m_szOperator));
            } else {
              // Unknown or wrongly cased text, such as "SIZEOF", ends up here.
              throw new RPN_Exception("Unsupported Unary operation " + m_szOperator);
            }
        }
    }
    
    /// <summary>
    /// <br>Binary arithmetic operator class             </br>
    /// <br><i>I.e., ASTERISK *, PLUS +                    </i></br>
    /// <br>operators which work on two operands, RHS,LHS,</br>
    /// <br>for example[1 + 2], [2 - 1], [2 * 3], etc.    </br>
    /// <br><i>(Operators that work on a single operand)  </i></br>
    /// <br><b>DO NOT</b> have an implicit binary operator</br>
    /// </summary>
    public class ArithmeticOperator : OperatorBinary {
        public ArithmeticOperator(string szOperator) : base(szOperator) {
        }

        public ArithmeticOperator(sbyte cOperator) : base(cOperator) {
        }

        public override IOperand Eval(IOperand lhs, IOperand rhs) {
            // As in the unary case, an operand that lacks IArithmeticOperations fails the cast
            // with InvalidCastException, and only null gets RPN_Exception. rhs is never checked
            // here and is passed to the operand unchanged.
            if((IArithmeticOperations) lhs == null) {
                throw new RPN_Exception("Argument invalid in ArithmeticOperator->Eval - Invalid Expression : lhs");
            }

            if(m_szOperator == "+") {
              return ((IArithmeticOperations) lhs).Plus(rhs);
            } else
            if(m_szOperator == "-") {
              return ((IArithmeticOperations) lhs).Minus(rhs);
            } else
            if(m_szOperator == "*") {
              return ((IArithmeticOperations) lhs).Multiply(rhs);
            } else
            if(m_szOperator == "/") {
              return ((IArithmeticOperations) lhs).Divide(rhs);
            } else
            if(m_szOperator == "%") {
              return ((IArithmeticOperations) lhs).Modulo(rhs);
            } else
            if(m_szOperator == "<<") {
              return ((IArithmeticOperations) lhs).ShiftLeft(rhs);
            } else
            if(m_szOperator == ">>") {
              return ((IArithmeticOperations) lhs).ShiftRight(rhs);
            } else
            if(m_szOperator == "&") {
              return ((IArithmeticOperations) lhs).AND(rhs);
            } else
            if(m_szOperator == "|") {
              return ((IArithmeticOperations) lhs).OR(rhs);
            } else
            if(m_szOperator == "^") {
              return ((IArithmeticOperations) lhs).XOR(rhs);
            } else {
              throw new RPN_Exception("Unsupported Arithmetic operation " + m_szOperator);
            }
        }
    }

    /// <summary>
    /// <br>Binary comparison operator class             </br>
    /// <br><i>I.e., EQUALITY ==, LESS THAN <              </i></br>
    /// <br>operators which work on two operands, RHS,LHS,</br>
    /// <br>for example[1 + 2], [2 - 1], [2 == 2], etc.   </br>
    /// <br><i>(Operators that work on a single operand)  </i></br>
    /// <br><b>DO NOT</b> have an implicit binary operator</br>
    /// </summary>
    public class ComparisonOperator : OperatorBinary {
        public ComparisonOperator(string szOperator) : base(szOperator) {
        }

        public ComparisonOperator(sbyte cOperator) : base(cOperator) {
        }

        public override IOperand Eval(IOperand lhs, IOperand rhs) {
            // The same cast-before-null rule applies. A non-null operand without
            // IComparisonOperations throws InvalidCastException.
            if((IComparisonOperations) lhs == null) {
                throw new RPN_Exception("Argument invalid in ComparisonOperator->Eval - Invalid Expression : lhs");
            }

            if(m_szOperator == "==") {
              return ((IComparisonOperations) lhs).EqualTo(rhs);
            } else 
            if(m_szOperator == "!=") {
              return ((IComparisonOperations) lhs).NotEqualTo(rhs);
            } else
            if(m_szOperator == "<") {
              return ((IComparisonOperations) lhs).LessThan(rhs);
            } else
            if(m_szOperator == "<=") {
              return ((IComparisonOperations) lhs).LessThanOrEqualTo(rhs);
            } else
            if(m_szOperator == ">") {
              return ((IComparisonOperations) lhs).GreaterThan(rhs);
            } else
            if(m_szOperator == ">=") {
              return ((IComparisonOperations) lhs).GreaterThanOrEqualTo(rhs);
            } else {
              throw new RPN_Exception("Unsupported Comparison operation " + m_szOperator);
            }
        }
    }

    /// <summary>
    /// <br>Binary logical operator class                </br>
    /// <br><i>I.e., LOGICAL OR ||, LOGICAL AND &&         </i></br>
    /// <br>operators which work on two operands, RHS,LHS,</br>
    /// <br>for example[1 + 2], [2 - 1], [2 == 2], etc.   </br>
    /// <br><i>(Operators that work on a single operand)  </i></br>
    /// <br><b>DO NOT</b> have an implicit binary operator</br>
    /// </summary>
    public class LogicalOperator : OperatorBinary {
        public LogicalOperator(string szOperator) : base(szOperator) {
        }

        public LogicalOperator(sbyte cOperator) : base(cOperator) {
        }

        public override IOperand Eval(IOperand lhs, IOperand rhs) {
            // The null test uses ReferenceEquals, so a wrong operand type fails later at the cast
            // inside each branch. Text other than "&&" and "||" never casts.
            if(ReferenceEquals(lhs,null)) {
                throw new RPN_Exception("Argument invalid in LogicalOperator->Eval - Invalid Expression : lhs");
            }
            
            if(m_szOperator == "&&") {
              return ((ILogicalOperations) lhs).LAND(rhs);
            } else
            if(m_szOperator == "||") {
              return ((ILogicalOperations) lhs).LOR(rhs);
            } else {
              throw new RPN_Exception("Unsupported Logical operation " + m_szOperator);
            }
        }
    }

    /// <summary>
    /// <br>Tertiary conditional                                </br>
    /// <br><i>(mapping of the form conditional ? if : else)    </i></br>
    /// <br>operator class                                      </br>
    /// <br><i>I.e., COLON :, THAT WORK ON THREE OPERANDS       </i></br>
    /// <br><i>for example[1 ? 2 : 3], [2 - 1 ? 4 : 5], etc.    </i></br>
    /// </summary>
    public class ConditionalOperator : OperatorTertiary {
        public ConditionalOperator(string szOperator) : base(szOperator) {
        }

        public ConditionalOperator(sbyte cOperator) : base(cOperator) {
        }

        public override IOperand Eval(IOperand lhs, IOperand mhs, IOperand rhs) {
            // The condition operand must implement IConditionalOperations, and it receives both
            // branches and picks the result.
            if((IConditionalOperations) lhs == null) {
                throw new RPN_Exception("Argument invalid in ConditionalOperator->Eval - Invalid Expression : lhs");
            }

            // Only the combined text "?:" is accepted. A lone "?" or ":" throws.
            if(m_szOperator == "?:") {
              return ((IConditionalOperations) lhs).EvalCondition(mhs, rhs);
            } else {
              throw new RPN_Exception("Unsupported Conditional operation " + m_szOperator);
            }
        }
    }
}
