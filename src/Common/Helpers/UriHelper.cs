/*
 * Joins URL parts with single slashes and makes sure the result starts with a scheme.
 */
using System;
using System.Text.RegularExpressions;

namespace RENLEREN.Common.Helpers
{
    public class UriHelper
    {
        public static string Combine(params string[] urlpart)
        {
            string newUrl = "";

            for (int i = 0; i < urlpart.Length; i++)
            {
                if (urlpart[i] != null)
                {
                    if (i == 0 && !Regex.IsMatch(urlpart[i], @"^(https?|ftp|svn)://", RegexOptions.IgnoreCase))
                    {
                        newUrl += @"http://";
                    }

                    urlpart[i] = urlpart[i].Trim();

                    if (urlpart[i].StartsWith("/"))
                    {
                        urlpart[i] = urlpart[i].Remove(0, 1);
                    }

                    if (urlpart[i].EndsWith("/"))
                    {
                        urlpart[i] = urlpart[i].Remove(urlpart[i].Length - 1, 1);
                    }

                    if (i > 0)
                    {
                        newUrl += "/";
                    }

                    newUrl += urlpart[i];
                }
            }
            return newUrl;
        }
    }
}
