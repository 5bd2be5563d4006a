using System;
using System.Collections;
using ExpressionParser;

namespace EvaluateExpressionExample
{
    /// <summary>
    /// Evaluates a #if style expression: EvaluateExpression.exe [-DNAME | -DNAME=VALUE ...] "expression"
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            Hashtable defines = new Hashtable();
            string expression = null;

            foreach (string arg in args)
            {
                if (arg.StartsWith("-D"))
                {
                    string[] define = arg.Substring(2).Split(new char[] { '=' }, 2);
                    defines[define[0]] = define.Length > 1 ? define[1] : null;
                }
                else
                {
                    expression = arg;
                }
            }
            if (expression == null)
            {
                Console.Error.WriteLine("usage: EvaluateExpression [-DNAME[=VALUE] ...] \"expression\"");
                return 2;
            }

            try
            {
                Console.WriteLine(new RPNParser().EvaluateExpression(expression, null, defines, new Hashtable()));
                return 0;
            }
            catch (RPN_Exception e)
            {
                Console.Error.WriteLine("error: " + e.Message);
                return 1;
            }
        }
    }
}
