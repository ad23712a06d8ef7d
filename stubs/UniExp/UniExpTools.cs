// Stand-in for the maker's tools library: the text helpers the program calls.
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace UniExpTools
{
    public class UniExpTools
    {
        /// <summary>
        /// Adds each "Key:Value" item of a ';' list, split at its first ':' only.
        /// </summary>
        public void GetPairs(Dictionary<string, string> Pairs, string Text)
        {
            foreach (string Item in Text.Split(';'))
            {
                int Colon = Item.IndexOf(':');
                if (Colon < 0) continue;
                Pairs[Item.Substring(0, Colon).Trim()] = Item.Substring(Colon + 1);
            }
        }

        /// <summary>
        /// The first number in the text with its sign and decimal point, or "".
        /// </summary>
        public string GetFirstNumStr(string Text)
        {
            return Regex.Match(Text, @"[-+]?(\d+(\.\d*)?|\.\d+)").Value;
        }

        /// <summary>
        /// True when every condition names a variable that holds that value.
        /// </summary>
        public bool IfMeetConditions(Dictionary<string, string> Variables, Dictionary<string, string> Conditions)
        {
            foreach (KeyValuePair<string, string> Condition in Conditions)
            {
                string Value;
                if (!Variables.TryGetValue(Condition.Key, out Value) || Value != Condition.Value) return false;
            }
            return true;
        }
    }
}
