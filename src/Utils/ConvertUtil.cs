/*
 * Static helpers that join arrays into comma text and split it back, group the integer digits of a
 * numeric string, and deserialize XML into a typed object, giving null, an empty string or default
 * on unusable input.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace Rose.Common.Utils
{
    public class ConvertUtil
    {
        /// <summary>
        /// Each element's ToString is followed by a comma and the last comma is cut off, so {1,2,3}
        /// gives "1,2,3". A null or empty array gives null, and a null element leaves an empty
        /// segment.
        /// </summary>
        public static string ConvertArrToString<T>(T[] array)
        {
            string res = null;
            if (array != null && array.Length > 0)
            {
                foreach (var i in array)
                {
                    res += i + ",";
                }
                res = res.Substring(0, res.Length - 1);
            }
            return res;

        }

        /// <summary>
        /// Blank or whitespace input gives null; otherwise empty segments are kept, so "a,,b" gives
        /// three items.
        /// </summary>
        public static string[] ConvertStringToArr(string str)
        {
            if (!string.IsNullOrEmpty(str) && !string.IsNullOrWhiteSpace(str))
            {
                return str.Split(',');
            }
            return null;
        }

        /// <summary>
        /// ماقبل رقم سیزدهم را با نقطه جدا کرده و آنها را بعد از سه رقم اقدام به درج این کاراکترها می کند
        /// </summary>
        /// <param name="inp"></param>
        /// <returns></returns>
        public static string ToCommaSeperatedFormat(string inp)
        {
            if (string.IsNullOrEmpty(inp)) return "";
            
            // ماقبل نقطه دهی
            var intPart = inp.Split('.').FirstOrDefault();
            // The integer part is grouped by threes with '/', so "1234567.25" gives "1/234/567.25".
            if (intPart.Length < 4) return inp;
            var priIntPart = intPart.Remove(intPart.Length - 3);
            var lastIntPart = intPart.Substring(intPart.Length - 3);

            // Each call peels off the last three digits and recurses on the rest until fewer than
            // four remain; the text from the first dot on is appended unchanged.
            return string.Format("{0}/{1}{2}",ToCommaSeperatedFormat(priIntPart), lastIntPart, inp.Substring(intPart.Length));
        }

        /// <summary>
        /// Any failure, including null input or XML that does not match T, is swallowed and yields
        /// default(T).
        /// </summary>
        public static T FromXml<T>(string xml)
        {
            T returnedXmlClass = default(T);

            try
            {
                using (TextReader reader = new StringReader(xml))
                {
                    try
                    {
                        returnedXmlClass =
                            (T) new XmlSerializer(typeof(T)).Deserialize(reader);
                    }
                    catch (Exception)
                    {
                        // ignored
                    }
                }
            }
            catch (Exception)
            {
                // ignored
            }

            return returnedXmlClass;
        } 

    }
}
