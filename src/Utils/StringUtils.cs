using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;

namespace Rose.Common.Utils
{
    public class StringUtils
    {
        public static List<string> GetMatchs(string text, Regex regex)
        {
            // Keeps only the whole-match text; groups are ignored. Null text throws.
            var matches = regex.Matches(text);
            List<string> resMatches = new List<string>();
            foreach (var item in matches)
            {
                resMatches.Add(item.ToString());
            }
            return resMatches;
        }

        /// <summary>
        /// رشته ورودی را به عنوان عنوان صفحه در آدرسی امن قرار می دهد
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string ToSafeUrlTitle(string title)
        {
            if (!string.IsNullOrWhiteSpace(title) && !string.IsNullOrEmpty(title))
            {
                // Each listed character becomes '-', and runs are not collapsed: "a b.c" gives
                // "a-b-c" and "a  b" gives "a--b". Blank input gives null.
                char[] unsafeSigns =
                {'&', '$', '+', '/', ',', ':', ';', '=', '?', '@', '#', ' ', '|', '\\', '^', '%', '.'};
                foreach (var item in unsafeSigns)
                {
                    title = title.Replace(item, '-');
                }
                return title;
            }
            return null;
        }


        public string getText(string text, int count, char? seperator)
        {
            if (!string.IsNullOrEmpty(text) && !string.IsNullOrWhiteSpace(text))
            {
                if (seperator != null)
                {
                    int ind = text.LastIndexOf(seperator.Value);
                    text = text.Substring(ind);
                }
                return text.Length > count ? text.Substring(0, count) : text;
            }

            return null;
        }

        /// <summary>
        /// Returns true if is valid
        /// checks emailaddress is valid or not by creating instance of MailAddress
        /// </summary>
        /// <param name="emailaddress"></param>
        /// <returns></returns>
        public static bool IsValidEmailAddress(string emailaddress)
        {
            //  Authenticates an email address
            try
            {
                new MailAddress(emailaddress);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        ///  این متد یک جمله را به لیست کلمات تبدیل می کند
        /// </summary>
        /// <param name="sentence"></param>
        /// <returns></returns>
        public static string[] tokenize(string sentence)
        {
            char[] del ={
                    '+', '-', '_','(', ')', '*', '&', '^', '%', '$', '#', '@', '!', '~', '`'
                    , '\'','\"',':',';','.',',','>','<','[',']','}','{','|','\\','/','?',' '
                };
            // Tabs and line breaks are not delimiters, and empty pieces are dropped. Null input
            // throws.
            return sentence.Split(del, StringSplitOptions.RemoveEmptyEntries);
        }

        public static string[] normalize(string[] words)
        {
            var result = words.ToList();
            // Count() counts characters, so words of one or two letters are removed: {"to", "the"}
            // gives {"the"}.
            result.RemoveAll(a => a.Count() <= 2);
            return result.ToArray();
        }
    }
}
