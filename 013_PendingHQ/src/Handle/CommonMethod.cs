/*
 * Helpers shared within the module. CompareString gives an ordering of two strings by comparing
 * char codes one position at a time, without culture rules, and with no state between calls.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using ToolsLibrary.Handle;
using ToolsLibrary.util;
using ToolsLibrary.XmlUtil;
using TradeInterface;
using TradeInterface.Zenvovel.ISSUE.Interface;

namespace PendingHQ.Handle
{
    static class CommonMethod
    {
        /// <summary>
        /// 字符串比较
        /// </summary>
        /// <param name="str1"></param>
        /// <param name="str2"></param>
        /// <returns></returns>
        internal static int CompareString(string str1, string str2)
        {
            // The result is -1, 0 or 1; two equal strings give 0.
            int ct = -1;
            // Null and empty count as equal, and both sort before any non-empty string.
            if (string.IsNullOrEmpty(str1))
            {
                ct = string.IsNullOrEmpty(str2) ? 0 : -1;
            }
            else if (string.IsNullOrEmpty(str2))
            {
                ct = 1;
            }
            else
            {
                // Each char is compared by its UTF-16 code. Example: "b" against "abc" stops at
                // the first char, since 'b' > 'a', and returns 1.
                char[] ch1 = str1.ToCharArray();
                char[] ch2 = str2.ToCharArray();
                int length = Math.Min(ch1.Length, ch2.Length);
                for (int i = 0; i < length; i++)
                {
                    if (ch1[i] > ch2[i])
                    {
                        ct = 1;
                        break;
                    }
                    else if (ch1[i] < ch2[i])
                    {
                        ct = -1;
                        break;
                    }
                    else
                    {
                        if (i == (length - 1))
                        {
                            // When the shorter string is a prefix of the longer, the shorter one
                            // comes first. Example: "ab" against "abc" compares two chars equal
                            // and then returns -1.
                            ct = ch1.Length == ch2.Length ? 0 : (ch1.Length < ch2.Length ? -1 : 1);
                        }
                    }
                }

            }
            return ct;
        }
    }
}
