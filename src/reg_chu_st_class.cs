/*
 * Pulls one captured value out of a string with a regular expression and writes any regex error to
 * the window's log instead of throwing it.
 */
using System;
using System.Text.RegularExpressions;

namespace file_touroku
{
    /// <summary>
    /// Returns the first group of the pattern's first match in input, or "" when nothing matches.
    /// </summary>
    public class reg_chu_st_class
    {
        Form1 _Form1;
        public reg_chu_st_class(Form1 form1)
        {
            _Form1 = form1;
        }

        public string reg_chu_kan_st(string input, string pattern)
        {
            // Starting empty means that a miss and a caught error both return ""; a pattern
            // without a group also yields "", because Groups[1] is then empty.
            string kekka = "";
            try
            {
                Match match = Regex.Match(input, pattern);
                if (match.Success == true)
                {
                    kekka = match.Groups[1].Value;
                }
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }
            return kekka;
        }

        private delegate void del_mes(string mes, int select);
    }
}
