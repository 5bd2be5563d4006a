using System;
using System.Collections;

namespace ExpressionParser {
  /// <summary>
  /// Operator Code for thrown exceptions
  /// </summary>
  [Serializable]
  public class RPN_Exception : ApplicationException {
    public RPN_Exception(string szMessage, Exception innerException) 
      : base(szMessage, innerException) {
    }

    public RPN_Exception(string szMessage) : base(szMessage) {
    }

    public RPN_Exception() : base() {
    }
  }

  /// <summary>
  /// Helper Typecast hashtable
  /// </summary>
  [Serializable]
  public sealed class TypecastHelper : Hashtable {
    public TypecastHelper() : base() {
      this.Add("System.Boolean"   , typeof(bool)); /*C# VC++ types*/
      this.Add("BOOL"             , typeof(bool)); /*C macro/typedef VC++ type for: int                               */
      this.Add("_Bool"            , typeof(bool)); /*C/C++ built-in type            : C C99 _Bool, C++ bool           */
      this.Add("bool"             , typeof(bool)); /*C++      built-in type                                          */
      this.Add("bit"              , typeof(bool)); /*extended  built-in type                                          */
      this.Add("_bit"             , typeof(bool)); /*extended  built-in type                                          */
      this.Add("_sfrbit"          , typeof(bool)); /*extended  built-in type                                          */
      this.Add("B1"               , typeof(bool)); /*extended  built-in type                                          */
      this.Add("System.Byte"      , typeof(byte)); /*C# VC++ types*/
      this.Add("UBYTE"            , typeof(byte)); /*C typedef VC++ type for: unsigned char                          */
      this.Add("unsigned char"    , typeof(byte)); /*std   C unsigned    built-in type                                */
      this.Add("_sfrbyte"         , typeof(byte)); /*extended  built-in type                                          */
      this.Add("_bitbyte"         , typeof(byte)); /*extended  built-in type                                          */
      this.Add("BYTE"             , typeof(byte)); /*C macro/typedef VC++ type for: unsigned char                    */
      this.Add("U8"               , typeof(byte)); /*C typedef type for: unsigned char                               */
      /********************************************/
      this.Add("System.SByte"   , typeof(sbyte)); /*C# VC++ types*/
      this.Add("SBYTE"          , typeof(sbyte)); /*C Windows HI-TECH® PICC macro/typedef type for: signed char    */
      this.Add("char"           , typeof(sbyte)); /*std                 type for: signed char                      */
      this.Add("signed char"    , typeof(sbyte)); /*std signed built-in type                                      */
      this.Add("S8"             , typeof(sbyte)); /*C HI-TECH® PICC macro/typedef type for: signed char             */
      /********************************************/
      this.Add("System.UInt16"  , typeof(ushort));/*C# VC++ types*/
      this.Add("USHORT"         , typeof(ushort));/*C VC++ macro/typedef type for: unsigned short                  */
      this.Add("unsigned short int" , typeof(ushort));/*C C99    unsigned built-in type                           */
      this.Add("unsigned short" , typeof(ushort));/*C      unsigned built-in type                                */
      this.Add("WORD"           , typeof(ushort));/*C macro/typedef VC++ type for: unsigned short                  */
      this.Add("U16"            , typeof(ushort));/*C HI-TECH® PICC macro/typedef type for: unsigned short __16Bit  */
      /********************************************/
      this.Add("System.Int16"   , typeof(short)); /*C# VC++ types*/
      this.Add("SSHORT"         , typeof(short)); /*C VC++ macro/typedef type for: short                           */
      this.Add("short int"      , typeof(short)); /*C C99    signed built-in type                                 */
      this.Add("signed short int" , typeof(short)); /*C C99    signed built-in type                                 */
      this.Add("short"          , typeof(short)); /*C      signed built-in type                                   */
      this.Add("signed short"   , typeof(short)); /*C      signed built-in type                                   */
      this.Add("S16"            , typeof(short)); /*C HI-TECH® PICC macro/typedef type for: short __16Bit           */
      /********************************************/
      this.Add("System.UInt32"  , typeof(uint));  /*C# VC++ types*/
      this.Add("ULONG"          , typeof(uint));  /*C macro/typedef VC++ type for: unsigned long                 */
      this.Add("unsigned long int", typeof(uint));/*C C99    unsigned built-in type                               */
      this.Add("unsigned long"  , typeof(uint));  /*C      unsigned built-in type                               */
      this.Add("DWORD"          , typeof(uint));  /*C macro/typedef VC++ type for: unsigned long                 */
      this.Add("U32"            , typeof(uint));  /*C HI-TECH® PICC macro/typedef type for: unsigned long __32Bit*/
      /********************************************/
      this.Add("System.Int32"   , typeof(int));   /*C# VC++ types*/
      this.Add("SLONG"          , typeof(int));   /*C VC++ macro/typedef type for: long                          */
      this.Add("long int"       , typeof(int));   /*C C99    signed built-in type                                 */
      this.Add("signed long int"  , typeof(int));   /*C C99    signed built-in type                               */
      this.Add("long"           , typeof(int));   /*C      signed built-in type                                   */
      this.Add("signed long"    , typeof(int));   /*C      signed built-in type                                   */
      this.Add("S32"            , typeof(int));   /*C HI-TECH® PICC macro/typedef type for: long __32Bit           */
      /********************************************/
      this.Add("System.Single"  , typeof(float)); /*C# VC++ types*/
      this.Add("FLOAT"          , typeof(float)); /*C macro/typedef VC++ type for: float                          */
      this.Add("float"          , typeof(float)); /*C std                 type for: float                          */
      this.Add("F32"            , typeof(float)); /*C HI-TECH® PICC macro/typedef type for: float                  */
      /********************************************/
      this.Add("System.Double"  , typeof(double)); /*C# VC++ types*/
      this.Add("DOUBLE"         , typeof(double)); /*C macro/typedef VC++ type for: double                        */
      this.Add("double"         , typeof(double)); /*C std                 type for: double                        */
      this.Add("F64"            , typeof(double)); /*C HI-TECH® PICC macro/typedef type for: double                 */
      /********************************************/
      this.Add("System.UInt64"  , typeof(ulong)); /*C# VC++ types*/
      this.Add("unsigned int"   , typeof(ulong)); /*C      unsigned built-in type                                 */
      this.Add("U64"            , typeof(ulong)); /*C HI-TECH® PICC macro/typedef type for: unsigned long long     */
      this.Add("size_t"         , typeof(ulong)); /*C VC++/HI-TECH macro/typedef pointer-sized unsigned integer    */
      /********************************************/
      this.Add("System.Int64"   , typeof(long));  /*C# VC++ types*/
      this.Add("signed int"     , typeof(long));  /*C      signed built-in type                                   */
      this.Add("int"            , typeof(long));  /*C      signed built-in type                                   */
      this.Add("enum"           , typeof(long));  /*C signed built-in type                                        */
      this.Add("S64"            , typeof(long));  /*C HI-TECH® PICC macro/typedef type for: long long __64Bit       */
    }

    protected TypecastHelper(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
  }

  /// <summary>
  /// <br>Token class</br>
  /// </summary>
  public class Token {
    private string m_szValue;

    public Token(string szValue) {
      this.m_szValue = szValue;
    }

    public string Value {
      get {
        return this.m_szValue;
      }
    }
  }

  /// <summary>
  /// TokenEnumerator class
  /// </summary>
  public sealed class TokenEnumerator : IEnumerator {
    private Token m_Token;
    private int m_nIdx;
    private string[] m_strarrTokens;

    public TokenEnumerator(string[] strarrTokens) {
      this.m_strarrTokens = strarrTokens;
      Reset();
    }

    public object Current {
      get {
        return this.m_Token;
      }
    }

    public bool MoveNext()	{
      if(this.m_nIdx >= this.m_strarrTokens.Length) {
        return false;
      } else {
        this.m_Token = new Token(this.m_strarrTokens[this.m_nIdx++]);
        return true;
      }
    }

    public void Reset() {
      this.m_nIdx = 0;
    }
  }

  /// <summary>
  /// <br>Tokenizer class</br>
  /// <br>Returns a Token enumerator for the passed in array string expression</br>
  /// </summary>
  public class Tokenizer : IEnumerable {
    private ExpressionType m_exType;
    private string m_szExpression;
    private string[] m_strarrTokens;
    private System.Text.RegularExpressions.Regex m_RegEx;

    public Tokenizer(string szExpression, ExpressionType exType) {
      this.m_szExpression = szExpression;
      this.m_exType = exType;
      this.m_RegEx = new System.Text.RegularExpressions.Regex(OperatorHelper.GetOperatorsRegEx(this.m_exType));
      this.m_strarrTokens = SplitExpression(szExpression);
    }

    public Tokenizer(string szExpression) {
      this.m_szExpression = szExpression;
      this.m_exType = ExpressionType.ET_UNARY | ExpressionType.ET_ARITHMETIC | ExpressionType.ET_COMPARISON | ExpressionType.ET_LOGICAL;
      this.m_RegEx = new System.Text.RegularExpressions.Regex(OperatorHelper.GetOperatorsRegEx(this.m_exType));
      this.m_strarrTokens = SplitExpression(szExpression);
    }

    public virtual IEnumerator GetEnumerator() {
      return new TokenEnumerator(this.m_strarrTokens);
    }

    public string[] SplitExpression(string szExpression) {
      string[]                                                   strarrSplit   = null;
      int                                                        i             = 0;
      string                                                     strPreProcTkn = null;
      System.Text.RegularExpressions.Regex                       regExHex      = new System.Text.RegularExpressions.Regex(
                                                                                                                                "[0]{1}[xX]{1}[0-9A-Fa-f]{1,}"/*"0x12.."*/);
      System.Text.RegularExpressions.Regex                       regExFloat    = new System.Text.RegularExpressions.Regex(
                                                                                                                                "^[0-9\\.]{1,}[eE]{1}[+\\-]{0,1}[0-9]{1,}[lLfF]{0,1}$"/*"12.3e4.."*/);

      strarrSplit = this.m_RegEx.Split(szExpression);

      if(strarrSplit.Length > 2) {
        /* rejoin floating point literals split at their exponent sign */
        for(i = 0; i < (strarrSplit.Length - 2); ++i) { // 3 tokens for min a float
          strPreProcTkn = strarrSplit[i    ] +
                          strarrSplit[i + 1] +
                          strarrSplit[i + 2];
          if(!regExHex.IsMatch(strPreProcTkn) && /* first exclude hex */
              regExFloat.IsMatch(strPreProcTkn)) { /* then filter floating point */
              strarrSplit[i    ] = strPreProcTkn;
              strarrSplit[i + 1] = strarrSplit[i + 2] = "";
          }
        }
      }

      System.GC.KeepAlive(this);

      return strarrSplit;
    }
  }

  /// <summary>
  /// Helper for the operator texts: the split pattern of the Tokenizer and the typecasts
  /// </summary>
  public sealed class OperatorHelper {
    private static TypecastHelper m_Typecasts = new TypecastHelper();

    private OperatorHelper() {
    }

    /// <summary>
    /// Pattern that splits an expression at white space and keeps the operators of the given
    /// kinds, the parentheses and the typecasts as tokens (longest text first)
    /// </summary>
    public static string GetOperatorsRegEx(ExpressionType exType) {
      ArrayList alOperators = new ArrayList();

      if((exType & ExpressionType.ET_UNARY) != 0) {
        string[] strarrCasts = new string[m_Typecasts.Count];
        m_Typecasts.Keys.CopyTo(strarrCasts, 0);
        Array.Sort(strarrCasts, delegate(string a, string b) { return b.Length.CompareTo(a.Length); });
        foreach(string szCast in strarrCasts) {
          alOperators.Add("\\(\\s*" + System.Text.RegularExpressions.Regex.Escape(szCast).Replace("\\ ", "\\s+") + "\\s*\\)");
        }
        alOperators.AddRange(new string[] { "\\+\\+", "--" });
      }
      if((exType & ExpressionType.ET_ARITHMETIC) != 0) {
        alOperators.AddRange(new string[] { "<<", ">>" });
      }
      if((exType & ExpressionType.ET_COMPARISON) != 0) {
        alOperators.AddRange(new string[] { "==", "!=", "<=", ">=", "<", ">" });
      }
      if((exType & ExpressionType.ET_LOGICAL) != 0) {
        alOperators.AddRange(new string[] { "&&", "\\|\\|" });
      }
      if((exType & ExpressionType.ET_UNARY) != 0) {
        alOperators.AddRange(new string[] { "!", "~" });
      }
      if((exType & (ExpressionType.ET_UNARY | ExpressionType.ET_ARITHMETIC)) != 0) {
        alOperators.AddRange(new string[] { "\\+", "-", "\\*", "&" });
      }
      if((exType & ExpressionType.ET_ARITHMETIC) != 0) {
        alOperators.AddRange(new string[] { "/", "%", "\\|", "\\^" });
      }
      if((exType & ExpressionType.ET_CONDITIONAL) != 0) {
        alOperators.AddRange(new string[] { "\\?", ":" });
      }
      alOperators.AddRange(new string[] { "\\(", "\\)" });

      return "\\s+|(" + String.Join("|", (string[]) alOperators.ToArray(typeof(string))) + ")";
    }

    /// <summary>
    /// True for a typecast token such as "(unsigned char)"
    /// </summary>
    public static bool IsTypecast(string szOperator) {
      return GetSystemType(szOperator) != null;
    }

    /// <summary>
    /// The type a typecast token casts to, or null
    /// </summary>
    public static Type GetSystemType(string szOperator) {
      string szType = szOperator.Trim();
      if(!szType.StartsWith("(") || !szType.EndsWith(")")) {
        return null;
      }
      szType = System.Text.RegularExpressions.Regex.Replace(szType.Substring(1, szType.Length - 2).Trim(), "\\s+", " ");
      return (Type) m_Typecasts[szType];
    }
  }
}
