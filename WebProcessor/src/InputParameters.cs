/*
 * Builds and parses query-style "key=value" pairs: one string is cast into a pair, and arrays or
 * lists of pairs or raw strings are joined with '&' into one string, without escaping keys or
 * values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WebProcessor
{
    public class InputParameters
    {
        protected string _key;
        protected string _value;


        public static explicit operator InputParameters(string str)
        {
            // Only strings that split into exactly two parts become a pair; "a=b=c" yields three
            // parts and the cast returns null, while "a=" gives key "a" and an empty value.
            if (!string.IsNullOrEmpty(str) && str.Contains("="))
            {
                string[] vals = str.Split('=');
                if (vals != null && vals.Length == 2)
                {
                    return new InputParameters(vals[0], vals[1]);
                }
            }


            return null;

        }



        public InputParameters(string key, string value)
        {
            _key = key;
            _value = value;
        }
        private InputParameters()
        {

        }

        public string Key
        {
            get { return _key; }
            set { _key = value; }
        }
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }

        public static string CombineParameters(InputParameters[] iParams)
        {
            StringBuilder strBuild = new StringBuilder();
            foreach (InputParameters iParam in iParams)
            {
                strBuild.Append(string.Format("{0}={1}&", iParam.Key, iParam.Value));
            }
            // Drops the trailing '&' added after the last pair, so two pairs give "a=1&b=2"; an
            // empty array leaves the builder empty and returns "".
            if (strBuild.Length > 0 && strBuild[strBuild.Length - 1].Equals('&'))
            {
                strBuild = strBuild.Remove(strBuild.Length - 1, 1);
            }
            return strBuild.ToString();
        }

        public static string CombineParameters(List<InputParameters> iParams)
        {
            return CombineParameters(iParams.ToArray());
        }

        public static string CombineParameters(string[] iParams)
        {
            StringBuilder strBuild = new StringBuilder();
            foreach (string iParam in iParams)
            {
                // Each element must contain '='; text after a second '=' is dropped, so "a=b=c"
                // becomes "a=b".
                strBuild.Append(string.Format("{0}={1}&",iParam.Split('=')[0],iParam.Split('=')[1]));
            }
            if (strBuild.Length > 0 && strBuild[strBuild.Length - 1].Equals('&'))
            {
                strBuild = strBuild.Remove(strBuild.Length - 1, 1);
            }
            return strBuild.ToString();
        }
    }
}
