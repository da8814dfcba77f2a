// Stand-in for the Microsoft.VisualBasic runtime (Microsoft.VisualBasic.dll): only the members that src/
// calls, with Visual Basic's own rules. Written from the add-in's calls. (Debian's Mono ships that assembly
// only as a reference assembly, and NuGet serves none for .NET Framework.)

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using Microsoft.VisualBasic.CompilerServices;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    public enum TriState { False = 0, True = -1, UseDefault = -2 }

    public static class Strings
    {
        // CompareMethod.Text: the current culture, ignoring case, kana type and width. Binary is ordinal.
        internal const CompareOptions TextCompareOptions =
            CompareOptions.IgnoreCase | CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth;

        // Asc and Chr go through the culture's ANSI code page above 127, as VB does.
        private static Encoding Ansi => Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage);

        public static int Asc(string String)
        {
            if (string.IsNullOrEmpty(String))
                throw new ArgumentException("Argument 'String' must be a non-empty string.", nameof(String));
            char c = String[0];
            if (c < 128) return c;
            byte[] bytes = Ansi.GetBytes(new[] { c });
            return bytes.Length == 1 ? bytes[0] : (short)(bytes[0] << 8 | bytes[1]);
        }

        public static char Chr(int CharCode)
        {
            if (CharCode < -32768 || CharCode > 65535)
                throw new ArgumentException("Argument 'CharCode' must be within the range of -32768 to 65535.", nameof(CharCode));
            if (CharCode >= 0 && CharCode <= 127) return (char)CharCode;
            Encoding ansi = Ansi;
            if (ansi.IsSingleByte && (CharCode < 0 || CharCode > 255))
                throw new ArgumentException("Procedure call or argument is not valid.", nameof(CharCode));
            byte[] bytes = CharCode >= 0 && CharCode <= 255
                ? new[] { (byte)CharCode }
                : new[] { (byte)(CharCode >> 8), (byte)CharCode };
            char[] chars = ansi.GetChars(bytes);
            return chars.Length > 0 ? chars[0] : '\0';
        }

        // VB builds a custom format such as "#,##0.00;-#,##0.00" from the culture's number settings.
        public static string FormatNumber(object Expression, int NumDigitsAfterDecimal = -1,
            TriState IncludeLeadingDigit = TriState.UseDefault, TriState UseParensForNegativeNumbers = TriState.UseDefault,
            TriState GroupDigits = TriState.UseDefault)
        {
            if (Expression == null) return "";
            if (Expression is string) Expression = Conversions.ToDouble(Expression);
            else if (Expression is bool) Expression = (bool)Expression ? -1.0 : 0.0;
            else if (!Conversions.IsNumeric(Convert.GetTypeCode(Expression)))
                throw new InvalidCastException($"Conversion from type '{Expression.GetType().Name}' to type 'Currency' is not valid.");

            NumberFormatInfo nfi = NumberFormatInfo.CurrentInfo;
            if (NumDigitsAfterDecimal == -1) NumDigitsAfterDecimal = nfi.NumberDecimalDigits;
            else if (NumDigitsAfterDecimal < -1 || NumDigitsAfterDecimal > 99)
                throw new ArgumentException("Argument 'NumDigitsAfterDecimal' must be within the range 0 to 99.");

            string number = IncludeLeadingDigit == TriState.False ? "#" : "0";
            bool group = GroupDigits == TriState.UseDefault ? nfi.NumberGroupSizes.Length > 0 : GroupDigits == TriState.True;
            if (group) number = "#,##" + number;   // a ',' between digits groups by the culture's group sizes
            if (NumDigitsAfterDecimal > 0) number += "." + new string('0', NumDigitsAfterDecimal);

            int pattern = nfi.NumberNegativePattern;
            if (UseParensForNegativeNumbers == TriState.True) pattern = 0;
            else if (UseParensForNegativeNumbers == TriState.False && pattern == 0) pattern = 1;
            string negative = new[] { "(n)", "-n", "- n", "n-", "n -" }[pattern];
            if (nfi.NegativeSign != "-") negative = negative.Replace("-", "\"" + nfi.NegativeSign + "\"");

            return ((IFormattable)Expression).ToString(number + ";" + negative.Replace("n", number), null);
        }

        // 1-based; 0 when not found, when Start is past the end or String1 is empty; Start when String2 is empty.
        public static int InStr(int Start, string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Start < 1) throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
            int length = Len(String1);
            if (Start - 1 > length || length == 0) return 0;
            if (string.IsNullOrEmpty(String2)) return Start;
            return IndexOf(String1, String2, Start - 1, Compare) + 1;
        }

        public static string Left(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
            if (Length == 0 || str == null) return "";
            return Length >= str.Length ? str : str.Substring(0, Length);
        }

        public static int Len(string Expression) => Expression?.Length ?? 0;

        // The two-argument Mid returns Nothing for Nothing (the three-argument one would give "").
        public static string Mid(string str, int Start)
        {
            if (str == null) return null;
            if (Start <= 0) throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
            return Start > str.Length ? "" : str.Substring(Start - 1);
        }

        // The result starts at Start; Nothing when Expression is Nothing or Start is past its end (so also for "").
        public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1,
            CompareMethod Compare = CompareMethod.Binary)
        {
            if (Count < -1) throw new ArgumentException("Argument 'Count' must be greater than or equal to -1.", nameof(Count));
            if (Start <= 0) throw new ArgumentException("Argument 'Start' must be greater than zero.", nameof(Start));
            if (Expression == null || Start > Expression.Length) return null;
            Expression = Expression.Substring(Start - 1);
            if (string.IsNullOrEmpty(Find) || Count == 0) return Expression;

            var result = new StringBuilder(Expression.Length);
            int from = 0;
            for (int done = 0; done != Count; done++)
            {
                int hit = IndexOf(Expression, Find, from, Compare);
                if (hit < 0) break;
                result.Append(Expression, from, hit - from).Append(Replacement);
                from = hit + Find.Length;
            }
            return result.Append(Expression, from, Expression.Length - from).ToString();
        }

        public static string Right(string str, int Length)
        {
            if (Length < 0) throw new ArgumentException("Argument 'Length' must be greater or equal to zero.", nameof(Length));
            if (Length == 0 || str == null) return "";
            return Length >= str.Length ? str : str.Substring(str.Length - Length);
        }

        // Nothing or "" gives { "" }; an empty delimiter gives { Expression }; Limit -1 means no limit,
        // otherwise the last element holds the rest of the string.
        public static string[] Split(string Expression, string Delimiter = " ", int Limit = -1,
            CompareMethod Compare = CompareMethod.Binary)
        {
            if (string.IsNullOrEmpty(Expression)) return new[] { "" };
            if (string.IsNullOrEmpty(Delimiter)) return new[] { Expression };

            var parts = new List<string>();
            int from = 0;
            while (true)
            {
                int hit = parts.Count + 1 == Limit ? -1 : IndexOf(Expression, Delimiter, from, Compare);
                if (hit < 0)
                {
                    parts.Add(Expression.Substring(from));
                    return parts.ToArray();
                }
                parts.Add(Expression.Substring(from, hit - from));
                from = hit + Delimiter.Length;
            }
        }

        // -1, 0 or 1; Nothing equals "".
        public static int StrComp(string String1, string String2, CompareMethod Compare = CompareMethod.Binary)
        {
            if (Compare != CompareMethod.Binary && Compare != CompareMethod.Text)
                throw new ArgumentException("Argument 'Compare' is not a valid value.", nameof(Compare));
            return Operators.CompareString(String1, String2, Compare == CompareMethod.Text);
        }

        // Trims spaces (and the ideographic space) only, not tabs or line breaks; Nothing gives "".
        public static string Trim(string str) => string.IsNullOrEmpty(str) ? "" : str.Trim(' ', '\u3000');

        // value is not empty; start may be source.Length.
        private static int IndexOf(string source, string value, int start, CompareMethod compare)
        {
            if (start >= source.Length) return -1;
            return compare == CompareMethod.Binary
                ? source.IndexOf(value, start, StringComparison.Ordinal)
                : CultureInfo.CurrentCulture.CompareInfo.IndexOf(source, value, start, TextCompareOptions);
        }
    }

    public static class Information
    {
        public static bool IsNothing(object Expression) => Expression == null;

        public static int LBound(Array Array, int Rank = 1) => CheckRank(Array, Rank).GetLowerBound(Rank - 1);

        // -1 for an empty array.
        public static int UBound(Array Array, int Rank = 1) => CheckRank(Array, Rank).GetUpperBound(Rank - 1);

        private static Array CheckRank(Array array, int rank)
        {
            if (array == null) throw new ArgumentNullException("Array");
            if (rank < 1 || rank > array.Rank) throw new RankException("Argument 'Rank' is not valid.");
            return array;
        }
    }

    public static class DateAndTime
    {
        public static DateTime Now => DateTime.Now;

        // Years 0-99 take the culture's two-digit-year window, negative years count back from this year;
        // months and days out of range roll over (DateSerial(2024, 13, 0) is 31 December 2024).
        public static DateTime DateSerial(int Year, int Month, int Day)
        {
            Calendar calendar = CultureInfo.CurrentCulture.Calendar;
            if (Year < 0) Year = calendar.GetYear(DateTime.Today) + Year;
            else if (Year < 100) Year = calendar.ToFourDigitYear(Year);
            DateTime result = calendar.ToDateTime(Year, 1, 1, 0, 0, 0, 0);
            return calendar.AddDays(calendar.AddMonths(result, Month - 1), Day - 1);
        }

        public static int Year(DateTime DateValue) => CultureInfo.CurrentCulture.Calendar.GetYear(DateValue);

        public static int Month(DateTime DateValue) => CultureInfo.CurrentCulture.Calendar.GetMonth(DateValue);

        public static int Day(DateTime DateValue) => CultureInfo.CurrentCulture.Calendar.GetDayOfMonth(DateValue);
    }

    public static class VBMath
    {
        // VB reseeds the generator behind Rnd from the clock. src/ never calls Rnd, so there is nothing to seed.
        public static void Randomize() { }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class StandardModuleAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Class, Inherited = false, AllowMultiple = false)]
    public sealed class DesignerGeneratedAttribute : Attribute { }

    public static class ProjectData
    {
        // The exception behind VB's Err object, which is per thread.
        [ThreadStatic] internal static Exception Error;

        public static void SetProjectError(Exception ex) => Error = ex;

        public static void ClearProjectError() => Error = null;
    }

    // VB's CStr, CInt, CDbl, CBool and CChar on a value whose type is only known at run time.
    public static class Conversions
    {
        public static bool ToBoolean(object Value)
        {
            TypeCode code = Convert.GetTypeCode(Value);
            switch (code)
            {
                case TypeCode.Empty: return false;
                case TypeCode.Boolean: return Convert.ToBoolean(Value);
                case TypeCode.String:
                    string text = Value.ToString();
                    if (string.Compare(text, bool.FalseString, true, CultureInfo.CurrentCulture) == 0) return false;
                    if (string.Compare(text, bool.TrueString, true, CultureInfo.CurrentCulture) == 0) return true;
                    return ParseNumber(text, "Boolean") != 0;
            }
            if (IsNumeric(code)) return Convert.ToDouble(Value) != 0;
            throw CastError(Value, "Boolean");
        }

        // A string gives its first character ('\0' when empty); numbers do not convert.
        public static char ToChar(object Value)
        {
            switch (Convert.GetTypeCode(Value))
            {
                case TypeCode.Empty: return '\0';
                case TypeCode.Char: return Convert.ToChar(Value);
                case TypeCode.String:
                    string text = Value.ToString();
                    return text.Length == 0 ? '\0' : text[0];
            }
            throw CastError(Value, "Char");
        }

        // Nothing is 0, True is -1; a string that is no number (also "") is an InvalidCastException.
        public static double ToDouble(object Value)
        {
            TypeCode code = Convert.GetTypeCode(Value);
            switch (code)
            {
                case TypeCode.Empty: return 0;
                case TypeCode.Boolean: return Convert.ToBoolean(Value) ? -1 : 0;
                case TypeCode.String: return ParseNumber(Value.ToString(), "Double");
            }
            if (IsNumeric(code)) return Convert.ToDouble(Value);
            throw CastError(Value, "Double");
        }

        // As ToDouble, then fractions round half to even ("2.5" and 2.5 give 2) and overflow throws.
        public static int ToInteger(object Value)
        {
            TypeCode code = Convert.GetTypeCode(Value);
            switch (code)
            {
                case TypeCode.Empty: return 0;
                case TypeCode.Boolean: return Convert.ToBoolean(Value) ? -1 : 0;
                case TypeCode.String: return Convert.ToInt32(ParseNumber(Value.ToString(), "Integer"));
            }
            if (IsNumeric(code)) return Convert.ToInt32(Value);
            throw CastError(Value, "Integer");
        }

        // Nothing gives Nothing; Booleans give "True"/"False"; numbers use the current culture ("G" for Double
        // and Decimal), enums their number; dates show only the date at midnight and only the time on 1/1/0001.
        public static string ToString(object Value)
        {
            TypeCode code = Convert.GetTypeCode(Value);
            switch (code)
            {
                case TypeCode.Empty: return null;
                case TypeCode.String: return Value.ToString();
                case TypeCode.Boolean: return Convert.ToBoolean(Value) ? bool.TrueString : bool.FalseString;
                case TypeCode.Char: return Convert.ToChar(Value).ToString();
                case TypeCode.Single: return Convert.ToSingle(Value).ToString(null, null);
                case TypeCode.Double: return Convert.ToDouble(Value).ToString("G", null);
                case TypeCode.Decimal: return Convert.ToDecimal(Value).ToString("G", null);
                case TypeCode.UInt64: return Convert.ToUInt64(Value).ToString(null, null);
                case TypeCode.DateTime:
                    DateTime date = Convert.ToDateTime(Value);
                    long time = date.TimeOfDay.Ticks;
                    if (time == date.Ticks || (date.Year == 1899 && date.Month == 12 && date.Day == 30))
                        return date.ToString("T", null);
                    return date.ToString(time == 0 ? "d" : "G", null);
            }
            if (IsNumeric(code)) return Convert.ToInt64(Value).ToString(null, null);
            if (Value is char[] chars) return new string(chars);
            throw CastError(Value, "String");
        }

        internal static bool IsNumeric(TypeCode code) => code >= TypeCode.SByte && code <= TypeCode.Decimal;

        // VB's string-to-number rule: "&H" and "&O" literals, otherwise a Double in the current culture's
        // number format, then in its currency format; text that is no number throws InvalidCastException.
        private static double ParseNumber(string value, string typeName)
        {
            const NumberStyles styles = NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowTrailingSign
                | NumberStyles.AllowParentheses | NumberStyles.AllowCurrencySymbol;
            try
            {
                string trimmed = value.TrimStart(' ', '\u3000');
                if (trimmed.Length > 2 && trimmed[0] == '&')
                {
                    char radix = char.ToLowerInvariant(trimmed[1]);
                    if (radix != 'h' && radix != 'o') throw new FormatException();
                    return Convert.ToInt64(trimmed.Substring(2), radix == 'h' ? 16 : 8);
                }
                NumberFormatInfo culture = NumberFormatInfo.CurrentInfo;
                var numeric = (NumberFormatInfo)culture.Clone();   // the currency symbol is allowed, with the number separators
                numeric.CurrencyDecimalSeparator = culture.NumberDecimalSeparator;
                numeric.CurrencyGroupSeparator = culture.NumberGroupSeparator;
                try { return double.Parse(value, styles, numeric); }
                catch (FormatException) { return double.Parse(value, styles, culture); }
            }
            catch (FormatException e)
            {
                throw new InvalidCastException(
                    $"Conversion from string \"{Strings.Left(value, 32)}\" to type '{typeName}' is not valid.", e);
            }
        }

        private static InvalidCastException CastError(object value, string typeName) =>
            new InvalidCastException($"Conversion from type '{value.GetType().Name}' to type '{typeName}' is not valid.");
    }

    public static class Operators
    {
        // -1, 0 or 1; Nothing equals "". TextCompare as in CompareMethod.Text, otherwise ordinal.
        public static int CompareString(string Left, string Right, bool TextCompare)
        {
            if (Left == null) return string.IsNullOrEmpty(Right) ? 0 : -1;
            if (Right == null) return Left.Length == 0 ? 0 : 1;
            int result = TextCompare
                ? CultureInfo.CurrentCulture.CompareInfo.Compare(Left, Right, Strings.TextCompareOptions)
                : string.CompareOrdinal(Left, Right);
            return Math.Sign(result);
        }

        // Late-bound "=" in an If: strings (and Nothing) compare as strings, Booleans as Booleans, dates as dates,
        // anything else as numbers: enums by value, Nothing as 0, True as -1, a string by its numeric value.
        public static object ConditionalCompareObjectEqual(object Left, object Right, bool TextCompare)
        {
            TypeCode left = Convert.GetTypeCode(Left), right = Convert.GetTypeCode(Right);
            if (IsText(left) && IsText(right))
                return CompareString(Conversions.ToString(Left), Conversions.ToString(Right), TextCompare) == 0;
            if ((left == TypeCode.Boolean || right == TypeCode.Boolean) && !Conversions.IsNumeric(left) && !Conversions.IsNumeric(right))
                return Conversions.ToBoolean(Left) == Conversions.ToBoolean(Right);
            if ((left == TypeCode.DateTime || left == TypeCode.Empty) && (right == TypeCode.DateTime || right == TypeCode.Empty))
                return (Left == null ? default(DateTime) : Convert.ToDateTime(Left)) == (Right == null ? default(DateTime) : Convert.ToDateTime(Right));
            return Conversions.ToDouble(Left) == Conversions.ToDouble(Right);
        }

        private static bool IsText(TypeCode code) => code == TypeCode.String || code == TypeCode.Char || code == TypeCode.Empty;
    }

    public static class NewLateBinding
    {
        // Reads Instance.MemberName(Arguments): a public property, field or function, whatever its case, found on the
        // object's run-time class (Type, when given, names a class whose shared member to read instead).
        // InvokeMember also reaches COM objects through IDispatch, which is how Outlook's items arrive.
        public static object LateGet(object Instance, Type Type, string MemberName, object[] Arguments,
            string[] ArgumentNames, Type[] TypeArguments, bool[] CopyBack)
        {
            if (Type == null && Instance == null)
                throw new NullReferenceException("Object variable or With block variable not set.");
            Type target = Type ?? Instance.GetType();
            BindingFlags flags = BindingFlags.GetProperty | BindingFlags.GetField | BindingFlags.InvokeMethod
                | BindingFlags.Public | BindingFlags.IgnoreCase | BindingFlags.OptionalParamBinding
                | (Type == null ? BindingFlags.Instance : BindingFlags.Static);
            try
            {
                try
                {
                    return target.InvokeMember(MemberName, flags, null, Type == null ? Instance : null, Arguments,
                        null, null, ArgumentNames);
                }
                catch (MissingMemberException) when (Type == null)
                {
                    // A property the class implements only explicitly, through one of its interfaces.
                    PropertyInfo property = target.GetInterfaces()
                        .Select(face => face.GetProperty(MemberName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase))
                        .FirstOrDefault(found => found != null);
                    if (property == null) throw;
                    return property.GetValue(Instance, Arguments != null && Arguments.Length > 0 ? Arguments : null);
                }
            }
            catch (TargetInvocationException e) when (e.InnerException != null)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}
