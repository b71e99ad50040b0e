/*
 * Turns one line of text that holds a parameter between the start and end markers into a
 * DbParameter, and can later rebuild that line with a value in place of the marked span. Parse
 * checks the markers, then reads Name, Value, Max, Min, Question and ParameterType from
 * "key=value;" pairs through GetParameterValue. A malformed pair makes it return null. A caller
 * may set Value and then call GetLineWithValue, which works on the Line kept by Parse.
 */
using System;
using System.Collections.Generic;

namespace DBManager
{
    public class DbParameter
    {
        /// <summary>
        /// HaveParameters tests IndexOf &gt; 0 for both markers, so a line that starts with the
        /// start marker counts as having no parameter.
        /// </summary>
        private const string InitParameterDelimiter = "<@ParametroMicroIO@>";
        private const string EndParameterDelimiter = "</@ParametroMicroIO@>";

        private string _Name;
        private int _Min;
        private int _Max;
        /// <summary>
        /// Holds the parsed "Value" text until a caller replaces it; GetLineWithValue writes its
        /// ToString() into the line.
        /// </summary>
        private object _Value;
        private TypeOffParameter _ParameterType;
        private string _Question;

        public string Name
        {
            get { return _Name; }
        }

        public int Min
        {
            get { return _Min; }
        }

        public int Max
        {
            get { return _Max; }
        }

        public object Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        public TypeOffParameter ParameterType
        {
            get { return _ParameterType; }
        }

        public string Question
        {
            get { return _Question; }
        }

        /// <summary>
        /// The line this parameter was parsed from; GetLineWithValue works on it.
        /// </summary>
        private string Line = "";
        /// <summary>
        /// Converte um linha em um parametro. O return nullo significa 
        /// que a linheha passada não contem nenhum parametro. Ou que 
        /// ocorreu algum erro
        /// </summary>
        public static DbParameter Parse(string str)
        {
            if (!HaveParameters(str))
                return null;

            if (!ValidateLine(str))
                return null;

            string value = "";
            int valueint;
            DbParameter par = new DbParameter();
            par.Line = str;
            // An exception from GetParameterValue here rejects the whole line with null; that
            // happens when a key is present but no "=" comes before its terminator.
            try
            {
                value = GetParameterValue(str, "Name");
                par._Name = value;
                value = GetParameterValue(str, "Value");
                par.Value = value;
                value = GetParameterValue(str, "Max");
                // A missing or non-numeric Max or Min leaves the field at 0.
                if (int.TryParse(value, out valueint))
                    par._Max = valueint;
                value = GetParameterValue(str, "Min");
                if (int.TryParse(value, out valueint))
                    par._Min = valueint;
                value = GetParameterValue(str, "Question");
                par._Question = value;
            }
            catch
            {
                return null;
            }
            // ParameterType is read in its own try, so an empty, unknown or malformed type keeps
            // the parameter and falls back to NotDefined instead of returning null; Enum.Parse
            // matches the name ignoring case.
            try
            {
                value = GetParameterValue(str, "ParameterType");
                if (value == "")
                    par._ParameterType = TypeOffParameter.NotDefined;
                else
                    par._ParameterType = (TypeOffParameter)Enum.Parse(typeof(TypeOffParameter), value, true);
            }
            catch
            {
                par._ParameterType = TypeOffParameter.NotDefined;
            }
            return par;
        }

        public static bool HaveParameters(string line)
        {
            return line.IndexOf(InitParameterDelimiter) > 0
                && line.IndexOf(EndParameterDelimiter) > 0;
        }

        public string GetLineWithValue()
        {
            string str = "";
            // Only the first start and end markers are used: everything from the start marker
            // through the last character of the end marker is cut, and Value's text goes in at the
            // same index, so "id = <@ParametroMicroIO@>Name=Id</@ParametroMicroIO@>" with Value 5
            // becomes "id = 5".
            int index = Line.IndexOf(InitParameterDelimiter);
            int endI = Line.IndexOf(EndParameterDelimiter) + EndParameterDelimiter.Length;
            int length = endI - index;
            str = Line.Remove(index, length);
            return str.Insert(index, _Value.ToString());
        }

        /// <summary>
        /// Returns the text between the first "=" and the first ";" after the first match of
        /// ValueName, or up to the end marker when no ";" comes before it. With "Name=Qtd;Max=10",
        /// "Max" gives "10". An absent name gives "".
        /// </summary>
        private static string GetParameterValue(string ParString, string ValueName)
        {
            int namepos = ParString.IndexOf(ValueName);
            if (namepos < 0)
                return "";
            int initpos = ParString.IndexOf("=", namepos);
            int endpos = ParString.IndexOf(";", namepos);
            int endmarker = ParString.IndexOf(EndParameterDelimiter);
            // If no ";" follows, or the first one lies past the end marker, the value stops at the
            // end marker, so the last pair needs no ";".
            if (endpos == -1 || endpos > endmarker)
                endpos = endmarker;
            // Throws when the key has no "=" after it or the "=" lies beyond the terminator; Parse
            // turns this into null.
            if (initpos < 0 || endpos < 0 || initpos > endpos)
                throw new Exception("Erro nos Parametros");
            int length = endpos - initpos;
            // The +1 skips the "=" and length - 1 stops before the terminator, so "Max=;" gives
            // "".
            return ParString.Substring(initpos + 1, length - 1);
        }

        private static bool ValidateLine(string line)
        {
            // False only when exactly one marker is found, the found one lying past position 0.
            return !((line.IndexOf(InitParameterDelimiter) > 0 && line.IndexOf(EndParameterDelimiter) == -1) || (line.IndexOf(InitParameterDelimiter) == -1 && line.IndexOf(EndParameterDelimiter) > 0));
        }
    }
}
