using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace file_touroku
{
    /// <summary>
    /// Appends the first group of every match of the pattern in input to list and returns list.
    /// </summary>
    public class reg_chu_Array_class
    {
        Form1 _Form1;
        public reg_chu_Array_class(Form1 form1)
        {
            _Form1 = form1;
        }

        public List<string> reg_chu_kan_Array(string input, string pattern, List<string> list)
        {
            try
            {
                foreach (Match match in Regex.Matches(input, pattern))
                {
                    list.Add(match.Groups[1].Value);
                }
            }
            catch (Exception e)
            {
                this._Form1.Invoke(new del_mes(_Form1.mes1_kansu), e.Message + e.StackTrace, 2);
            }
            return list;
        }

        private delegate void del_mes(string mes, int select);
    }
}
