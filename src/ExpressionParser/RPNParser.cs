/*
 * Evaluates a preprocessor-style expression in two passes. GetPostfixNotation tokenizes the text
 * with a Tokenizer, then runs a shunting-yard loop steered by blOperandBefore. That loop decides
 * whether each token is a prefix or a binary operator and sends operands straight to the output.
 * It holds operators, "(" and "?" on a stack until precedence or a closing token releases them;
 * casts, including typedef names resolved to their target, become unary operators.
 * EvaluateExpression then walks that list with an operand stack: each string is read through the
 * define table into an operand, and each operator pops one, two or three operands and pushes its
 * result.
 */
using System;
using System.Collections;
using System.Text.RegularExpressions;

namespace ExpressionParser {
    /// <summary>
    /// <br>Evaluates a C preprocessor style (#if) expression against a table of defines</br>
    /// <br>(name -> replacement text, null or empty for a bare #define) and a table of</br>
    /// <br>typedefs (name -> type name). The tokens are put in postfix (reverse polish)</br>
    /// <br>order with C's precedence and associativity, then evaluated on operands.</br>
    /// </summary>
    public class RPNParser {
        /// <summary>
        /// 14 is above every binary level (13 at most), so prefix operators and casts bind tighter
        /// than any binary operator; 3 is below || (4), so ?: binds loosest.
        /// </summary>
        private const int UNARY_PRECEDENCE = 14;
        private const int CONDITIONAL_PRECEDENCE = 3;
        private const string OPEN_PARENTHESIS = "(";
        private const string QUESTION_MARK = "?";

        /// <summary>
        /// Levels run from 13 for * down to 4 for ||, as in C. The same table decides whether a
        /// token is binary, and levels 9 and 10 select comparison operators.
        /// </summary>
        private static Hashtable m_htBinaryPrecedence = CreateBinaryPrecedence();
        /// <summary>
        /// These are treated as prefix only where no operand precedes, so "-" after an operand
        /// falls through to the binary table.
        /// </summary>
        private static string[] m_strarrUnary = { "+", "-", "*", "&", "!", "~", "++", "--", "defined", "sizeof" };

        public RPNParser() {
        }

        /// <summary>
        /// Evaluates the expression and returns its value (a long, double or bool). varType is
        /// handed on to the operands that read defines.
        /// </summary>
        public object EvaluateExpression(string szExpression, Type varType, Hashtable htDefines, Hashtable htTypedefs) {
            // For "defined X" the postfix order is "X", defined, so each operand is read with a
            // look-ahead at the following item to learn whether defined or sizeof will consume it.
            ArrayList alPostfix = GetPostfixNotation(szExpression, htTypedefs);
            Stack stOperands = new Stack();

            for(int i = 0; i < alPostfix.Count; i++) {
                if(alPostfix[i] is string) {
                    stOperands.Push(ReadOperand((string) alPostfix[i], i + 1 < alPostfix.Count ? alPostfix[i + 1] as UnaryOperator : null,
                                                varType, htDefines, htTypedefs));
                } else if(alPostfix[i] is IOperatorUnary) {
                    stOperands.Push(((IOperatorUnary) alPostfix[i]).Eval(PopOperand(stOperands)));
                } else if(alPostfix[i] is IOperatorBinary) {
                    // The stack reverses order: for a - b the postfix is a b -, so b is on top and
                    // is popped first as rhs.
                    IOperand rhs = PopOperand(stOperands);
                    stOperands.Push(((IOperatorBinary) alPostfix[i]).Eval(PopOperand(stOperands), rhs));
                } else {
                    // For c ? x : y the postfix is c x y ?:, which pops y as rhs, x as mhs and c
                    // as lhs.
                    IOperand rhs = PopOperand(stOperands);
                    IOperand mhs = PopOperand(stOperands);
                    stOperands.Push(((IOperatorTertiary) alPostfix[i]).Eval(PopOperand(stOperands), mhs, rhs));
                }
            }
            // An empty expression leaves no operand and is rejected here, as is anything else that
            // leaves more or fewer than one.
            if(stOperands.Count != 1) {
                throw new RPN_Exception("Invalid Expression : " + szExpression);
            }
            // The value has the kind of the final operand: a long, a double or a bool.
            return ((Operand) stOperands.Pop()).Value;
        }

        /// <summary>
        /// Reads a name or literal through the define table. The operand of defined and sizeof
        /// keeps what the define table says of the name; any other gets the kind of its value.
        /// </summary>
        private IOperand ReadOperand(string szToken, UnaryOperator nextOperator, Type varType, Hashtable htDefines, Hashtable htTypedefs) {
            // The reader parses the token with the define and typedef tables, and the runtime type
            // of its Value then picks the operand kind.
            BoolOperand reader = new BoolOperand(szToken);
            reader.ExtractAndSetValue(szToken, varType, htDefines, htTypedefs, this);
            // defined and sizeof get the reader itself, because IsDefined and Sizeof read the flag
            // and size stored on it, which a fresh operand from CreateOperand would not carry.
            if(nextOperator != null && (nextOperator.Value == "defined" || nextOperator.Value == "sizeof")) {
                return reader;
            }
            // A null value is read as a long, and Convert.ToInt64(null) gives 0. A long value
            // yields a LongOperand, a double a DecimalOperand, and a bool a BoolOperand.
            return OperandHelper.CreateOperand(szToken, reader.Value == null ? typeof(long) : reader.Value.GetType(), reader.Value);
        }

        /// <summary>
        /// Turns stack underflow from an operator that lacks operands into an RPN_Exception instead
        /// of the InvalidOperationException that Stack.Pop would throw.
        /// </summary>
        private static IOperand PopOperand(Stack stOperands) {
            if(stOperands.Count == 0) {
                throw new RPN_Exception("Operator without its operands");
            }
            return (IOperand) stOperands.Pop();
        }

        /// <summary>
        /// Turns the tokens into postfix order: operand names and literals as strings, operators as
        /// operator objects
        /// </summary>
        private ArrayList GetPostfixNotation(string szExpression, Hashtable htTypedefs) {
            ArrayList alTokens = new ArrayList();
            ArrayList alPostfix = new ArrayList();
            Stack stOperators = new Stack();
            // True after an operand; set to false by a binary operator, ? or :, and left unchanged
            // by prefix operators and "(". It tells the two meanings of +, -, *, & and parentheses
            // apart.
            bool blOperandBefore = false;

            foreach(Token token in new Tokenizer(szExpression, ExpressionType.ET_UNARY | ExpressionType.ET_ARITHMETIC |
                                                               ExpressionType.ET_COMPARISON | ExpressionType.ET_LOGICAL |
                                                               ExpressionType.ET_CONDITIONAL)) {
                // Whitespace-only tokens are dropped, and each kept token is trimmed.
                if(token.Value.Trim().Length > 0) {
                    alTokens.Add(token.Value.Trim());
                }
            }

            for(int i = 0; i < alTokens.Count; i++) {
                string szToken = (string) alTokens[i];
                // Casts are looked for only where an operand is expected; a match can move i past
                // a "(", typedef, ")" group.
                string szCast = blOperandBefore ? null : GetCast(alTokens, ref i, htTypedefs);

                if(szCast != null) {
                    stOperators.Push(new UnaryOperator(szCast));
                } else if(!blOperandBefore && szToken == "sizeof" && (szCast = GetCast(alTokens, ref i, htTypedefs, 1)) != null) {
                    // sizeof(type): the type name is the operand, sized by the define table
                    alPostfix.Add(szCast.Substring(1, szCast.Length - 2));
                    alPostfix.Add(new UnaryOperator("sizeof"));
                    blOperandBefore = true;
                } else if(szToken == OPEN_PARENTHESIS && !blOperandBefore) {
                    stOperators.Push(szToken);
                } else if(szToken == ")" && blOperandBefore) {
                    // Operators go to the output until the nearest "(". A "?" on top makes
                    // PopOperator throw, so (a ? b) is rejected.
                    while(stOperators.Count > 0 && !OPEN_PARENTHESIS.Equals(stOperators.Peek())) {
                        alPostfix.Add(PopOperator(stOperators));
                    }
                    if(stOperators.Count == 0) {
                        throw new RPN_Exception("Unbalanced parenthesis in : " + szExpression);
                    }
                    stOperators.Pop();
                } else if(!blOperandBefore && Array.IndexOf(m_strarrUnary, szToken) >= 0) {
                    stOperators.Push(new UnaryOperator(szToken));
                } else if(blOperandBefore && szToken == QUESTION_MARK) {
                    // Right associative: only operators above level 3 are released, and a pending
                    // ?: stays, so a ? b : c ? d : e groups as a ? b : (c ? d : e). The "?" itself
                    // waits as a string marker.
                    PopHigherOperators(stOperators, alPostfix, CONDITIONAL_PRECEDENCE, false);
                    stOperators.Push(szToken);
                    blOperandBefore = false;
                } else if(blOperandBefore && szToken == ":") {
                    // Everything down to the nearest marker is released. That marker must be "?",
                    // which is swapped for the ?: operator, so a ? (b : c) throws because the
                    // nearest marker is "(".
                    while(stOperators.Count > 0 && !(stOperators.Peek() is string)) {
                        alPostfix.Add(stOperators.Pop());
                    }
                    if(stOperators.Count == 0 || !QUESTION_MARK.Equals(stOperators.Pop())) {
                        throw new RPN_Exception("':' without '?' in : " + szExpression);
                    }
                    stOperators.Push(new ConditionalOperator("?:"));
                    blOperandBefore = false;
                } else if(blOperandBefore && m_htBinaryPrecedence.ContainsKey(szToken)) {
                    // Left associative: equal levels are released first, so 8 - 3 - 2 becomes 8 3
                    // - 2 -, which gives 3.
                    PopHigherOperators(stOperators, alPostfix, (int) m_htBinaryPrecedence[szToken], true);
                    stOperators.Push(CreateBinaryOperator(szToken));
                    blOperandBefore = false;
                } else if(!blOperandBefore && Regex.IsMatch(szToken, "^([A-Za-z_][A-Za-z_0-9]*|[0-9.][0-9A-Za-z_.+\\-]*)$")) {
                    alPostfix.Add(szToken);
                    blOperandBefore = true;
                } else {
                    // This also catches an operand right after an operand, and a binary operator
                    // where an operand is expected.
                    throw new RPN_Exception("Unexpected token '" + szToken + "' in : " + szExpression);
                }
            }

            // Any "(" or "?" marker left at the end means a missing ")" or ":".
            while(stOperators.Count > 0) {
                if(stOperators.Peek() is string) {
                    throw new RPN_Exception("Unbalanced '" + stOperators.Peek() + "' in : " + szExpression);
                }
                alPostfix.Add(stOperators.Pop());
            }
            return alPostfix;
        }

        /// <summary>
        /// The typecast at alTokens[i + nOffset]: a cast token such as "(unsigned char)", or "(",
        /// a typedef name, ")". Moves i past it; null when there is none.
        /// </summary>
        private static string GetCast(ArrayList alTokens, ref int i, Hashtable htTypedefs, int nOffset = 0) {
            int nStart = i + nOffset;
            if(nStart >= alTokens.Count) {
                return null;
            }
            // A single cast token; i moves onto it.
            if(OperatorHelper.IsTypecast((string) alTokens[nStart])) {
                i = nStart;
                return (string) alTokens[nStart];
            }
            // The typedef form needs exactly three tokens, "(", a typedef name and ")", and is
            // skipped when no typedef table is given.
            if(htTypedefs == null || nStart + 2 >= alTokens.Count || (string) alTokens[nStart] != OPEN_PARENTHESIS ||
               (string) alTokens[nStart + 2] != ")" || !htTypedefs.ContainsKey(alTokens[nStart + 1])) {
                return null;
            }

            string szType = (string) alTokens[nStart + 1];
            // Follows chained typedefs to a name that is no typedef key, for example A -> B ->
            // "unsigned char". The loop stops after at most Count + 1 steps, so a cycle also ends.
            for(int nDepth = 0; htTypedefs.ContainsKey(szType) && nDepth <= htTypedefs.Count; nDepth++) {
                szType = Convert.ToString(htTypedefs[szType]);
            }
            // A chain that ends at an unknown name, or is cut short by a cycle, is an error rather
            // than an operand.
            if(!OperatorHelper.IsTypecast("(" + szType + ")")) {
                throw new RPN_Exception("Typedef " + alTokens[nStart + 1] + " names no known type");
            }
            // i is left on the ")", and the caller's i++ steps past it.
            i = nStart + 2;
            return "(" + szType + ")";
        }

        private static void PopHigherOperators(Stack stOperators, ArrayList alPostfix, int nPrecedence, bool blLeftAssociative) {
            while(stOperators.Count > 0 && !(stOperators.Peek() is string)) {
                int nTop = GetPrecedence(stOperators.Peek());
                // Strictly lower levels always stop the loop; equal levels stop it only for
                // right-associative operators.
                if(nTop < nPrecedence || (nTop == nPrecedence && !blLeftAssociative)) {
                    break;
                }
                alPostfix.Add(stOperators.Pop());
            }
        }

        private static object PopOperator(Stack stOperators) {
            if(stOperators.Peek() is string) {
                throw new RPN_Exception("Unbalanced '" + stOperators.Peek() + "'");
            }
            return stOperators.Pop();
        }

        private static int GetPrecedence(object oOperator) {
            if(oOperator is UnaryOperator) {
                return UNARY_PRECEDENCE;
            }
            if(oOperator is ConditionalOperator) {
                return CONDITIONAL_PRECEDENCE;
            }
            return (int) m_htBinaryPrecedence[((Operator) oOperator).Value];
        }

        private static Operator CreateBinaryOperator(string szOperator) {
            if(szOperator == "&&" || szOperator == "||") {
                return new LogicalOperator(szOperator);
            }
            // Levels 9 and 10 are the equality and relational operators.
            if((int) m_htBinaryPrecedence[szOperator] == 9 || (int) m_htBinaryPrecedence[szOperator] == 10) {
                return new ComparisonOperator(szOperator);
            }
            return new ArithmeticOperator(szOperator);
        }

        private static Hashtable CreateBinaryPrecedence() {
            Hashtable htPrecedence = new Hashtable();
            foreach(string szOperator in new string[] { "*", "/", "%" }) htPrecedence.Add(szOperator, 13);
            foreach(string szOperator in new string[] { "+", "-" }) htPrecedence.Add(szOperator, 12);
            foreach(string szOperator in new string[] { "<<", ">>" }) htPrecedence.Add(szOperator, 11);
            foreach(string szOperator in new string[] { "<", "<=", ">", ">=" }) htPrecedence.Add(szOperator, 10);
            foreach(string szOperator in new string[] { "==", "!=" }) htPrecedence.Add(szOperator, 9);
            htPrecedence.Add("&", 8);
            htPrecedence.Add("^", 7);
            htPrecedence.Add("|", 6);
            htPrecedence.Add("&&", 5);
            htPrecedence.Add("||", 4);
            return htPrecedence;
        }
    }
}
