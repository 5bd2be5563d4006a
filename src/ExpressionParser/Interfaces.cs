/*
 * Declares the contracts that connect the postfix evaluator to the operands. Operator objects are
 * told apart by arity through IOperatorUnary, IOperatorBinary and IOperatorTertiary, and RPNParser
 * pops one, two or three operands to match. The operation interfaces group what an operand can do
 * by family. LongOperand checks that the right-hand side implements the family of the requested
 * operation before it computes anything. ExpressionType flags choose which operator kinds a
 * Tokenizer splits an expression at.
 */
using System;

namespace ExpressionParser {
    /// <summary>
    /// Kinds of operators a Tokenizer splits an expression at
    /// </summary>
    [Flags]
    public enum ExpressionType {
        /// <summary>
        /// Each kind is its own bit, so kinds combine with |; RPNParser passes all five together.
        /// </summary>
        ET_UNARY       = 0x01,
        ET_ARITHMETIC  = 0x02,
        ET_COMPARISON  = 0x04,
        ET_LOGICAL     = 0x08,
        ET_CONDITIONAL = 0x10
    }

    /// <summary>
    /// An operand of an expression
    /// </summary>
    public interface IOperand {
    }

    /// <summary>
    /// An operator of an expression
    /// </summary>
    public interface IOperator {
    }

    public interface IOperatorUnary : IOperator {
        IOperand Eval(IOperand lhs);
    }

    public interface IOperatorBinary : IOperator {
        IOperand Eval(IOperand lhs, IOperand rhs);
    }

    /// <summary>
    /// The evaluator pops rhs, then mhs, then lhs, so the three arrive in the order they appear in
    /// the expression: the condition first, then the true value, then the false value.
    /// </summary>
    public interface IOperatorTertiary : IOperator {
        IOperand Eval(IOperand lhs, IOperand mhs, IOperand rhs);
    }

    public interface IUnaryOperations {
        IOperand Increment();
        IOperand Decrement();
        IOperand Positive();
        IOperand AddressOf();
        IOperand Dereference();
        IOperand Not();
        IOperand Complement();
        IOperand Negate();
        IOperand Typecast(Type varType);
        IOperand IsDefined();
        IOperand Sizeof();
    }

    public interface IArithmeticOperations {
        IOperand Plus(IOperand rhs);
        IOperand Minus(IOperand rhs);
        IOperand Multiply(IOperand rhs);
        IOperand Divide(IOperand rhs);
        IOperand Modulo(IOperand rhs);
        IOperand ShiftLeft(IOperand rhs);
        IOperand ShiftRight(IOperand rhs);
        IOperand AND(IOperand rhs);
        IOperand OR(IOperand rhs);
        IOperand XOR(IOperand rhs);
    }

    public interface IComparisonOperations {
        IOperand EqualTo(IOperand rhs);
        IOperand NotEqualTo(IOperand rhs);
        IOperand LessThan(IOperand rhs);
        IOperand LessThanOrEqualTo(IOperand rhs);
        IOperand GreaterThan(IOperand rhs);
        IOperand GreaterThanOrEqualTo(IOperand rhs);
    }

    public interface ILogicalOperations {
        IOperand LAND(IOperand rhs);
        IOperand LOR(IOperand rhs);
    }

    public interface IConditionalOperations {
        IOperand EvalCondition(IOperand mhs, IOperand rhs);
    }
}
