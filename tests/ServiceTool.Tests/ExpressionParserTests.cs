/*
 * Checks that RPNParser.EvaluateExpression computes preprocessor-style expressions with C
 * precedence, integer and double results, defined, sizeof, nested defines and casts through
 * typedefs, and that it throws RPN_Exception on malformed input. Each test goes through Eval,
 * which passes empty tables where none are given.
 */
using System;
using System.Collections;
using ExpressionParser;
using Xunit;

namespace ServiceTool.Tests
{
    public class ExpressionParserTests
    {
        /// <summary>
        /// Results come back as boxed objects, so expected values must match in type as well as
        /// value: 16L for integers, 3000.0 for doubles.
        /// </summary>
        private static object Eval(string expression, Hashtable defines = null, Hashtable typedefs = null)
        {
            return new RPNParser().EvaluateExpression(expression, null, defines ?? new Hashtable(), typedefs ?? new Hashtable());
        }

        [Fact]
        public void EvaluatesAnIfExpressionAgainstDefines()
        {
            // B is defined even though its value is null, and (3 << 2) + 1 is 13. So the first
            // expression gives 0x10, which is 16, while C is undefined and the second falls to -1.
            Hashtable defines = new Hashtable { { "A", "3" }, { "B", null } };
            Assert.Equal(16L, Eval("defined(B) && (A << 2) + 1 == 13 ? 0x10 : -1", defines));
            Assert.Equal(-1L, Eval("defined(C) && (A << 2) + 1 == 13 ? 0x10 : -1", defines));
        }

        /// <summary>
        /// 1 &lt;&lt; 2 + 1 is 1 &lt;&lt; 3 = 8, since + binds tighter than &lt;&lt;. 6 &amp; 3 | 8
        /// ^ 1 is 2 | 9 = 11. ?: groups from the right, so 0 ? 2 : (0 ? 3 : 4) gives 4.
        /// </summary>
        [Theory]
        [InlineData("1 + 2 * 3", 7L)]
        [InlineData("(1 + 2) * 3", 9L)]
        [InlineData("10 - 3 - 2", 5L)]
        [InlineData("1 << 2 + 1", 8L)]
        [InlineData("6 & 3 | 8 ^ 1", 11L)]
        [InlineData("1 ? 2 : 0 ? 3 : 4", 2L)]
        [InlineData("0 ? 2 : 0 ? 3 : 4", 4L)]
        [InlineData("-2 * -3", 6L)]
        [InlineData("~0 & 0xFF", 255L)]
        [InlineData("2 * 1.5e3", 3000.0)]
        public void FollowsCPrecedenceAndAssociativity(string expression, object expected)
        {
            Assert.Equal(expected, Eval(expression));
        }

        [Fact]
        public void ComparisonsAndLogicGiveBooleans()
        {
            Assert.Equal(true, Eval("1 < 2 && 2 <= 2 && 3 > 2 && 3 >= 3 && 1 != 2"));
            Assert.Equal(false, Eval("0 || 2 == 3"));
            Assert.Equal(true, Eval("!0"));
            Assert.Equal(true, Eval("1.5 > 1"));
        }

        [Fact]
        public void IntegersTruncateAndDoublesWin()
        {
            // Integer division truncates toward zero, so -7 / 2 is -3, not -4. A double or
            // f-suffixed operand makes the result a double, and the leading 0 of 030 makes it
            // octal 24.
            Assert.Equal(3L, Eval("7 / 2"));
            Assert.Equal(-3L, Eval("-7 / 2"));
            Assert.Equal(1L, Eval("7 % 3"));
            Assert.Equal(3.5, Eval("7.0 / 2"));
            Assert.Equal(2.5, Eval("5 * 0.5f"));
            Assert.Equal(24L, Eval("030 + 0"));
            Assert.Equal(2.0, Eval("true + true"));
        }

        [Fact]
        public void DefinedSizeofAndNestedDefines()
        {
            Hashtable defines = new Hashtable { { "X", "Y * 2" }, { "Y", "7" }, { "EMPTY", "" }, { "int", "4" } };
            Assert.Equal(14L, Eval("X", defines));
            Assert.Equal(true, Eval("defined EMPTY && !defined(UNDEFINED)", defines));
            Assert.Equal(0L, Eval("UNDEFINED", defines));
            Assert.Equal(true, Eval("EMPTY", defines));
            Assert.Equal(8L, Eval("sizeof(int) * 2", defines));
        }

        [Fact]
        public void CastsWrapOrTruncateAndFollowTypedefs()
        {
            // MY_BYTE leads through UINT8 to unsigned char, so 300 wraps to 300 - 256 = 44.
            // (char)200 wraps to 200 - 256 = -56.
            Hashtable typedefs = new Hashtable { { "MY_BYTE", "UINT8" }, { "UINT8", "unsigned char" } };
            Assert.Equal(255L, Eval("(unsigned char)0x1FF"));
            Assert.Equal(-56L, Eval("(char)200"));
            Assert.Equal(3L, Eval("(int)3.9"));
            Assert.Equal(true, Eval("(bool)5"));
            Assert.Equal(44L, Eval("(MY_BYTE)300", null, typedefs));
        }

        [Theory]
        [InlineData("(1 + 2")]
        [InlineData("1 + 2)")]
        [InlineData("3 +")]
        [InlineData("3 $ 4")]
        [InlineData("1 : 2")]
        [InlineData("1 ? 2")]
        [InlineData("++5")]
        [InlineData("")]
        public void MalformedExpressionsThrow(string expression)
        {
            Assert.Throws<RPN_Exception>(() => Eval(expression));
        }
    }
}
