using System;
using System.Text;

namespace CyveTix
{
    /// <summary>
    /// Pinyin initials of Chinese text, used as the quick-entry code (nlu) of menu items.
    /// </summary>
    public static class ChineseSpell
    {
        /// <summary>
        /// First GB2312 code of each initial. The first-level characters (B0A1 to D7F9) are
        /// ordered by pinyin, so a code belongs to the last start at or below it.
        /// </summary>
        private static readonly int[] starts =
        {
            0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
            0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1
        };
        private const string letters = "ABCDEFGHJKLMNOPQRSTWXYZ";
        private const int lastCode = 0xD7F9;

        private static Encoding gb2312;

        /// <summary>
        /// Upper-case initials, e.g. "宫保鸡丁" gives "GBJD". Other characters (letters, digits,
        /// signs, and the rarer characters of GB2312 level two, which are ordered by radical)
        /// are kept as they are.
        /// </summary>
        public static string GetChineseSpell(string strText)
        {
            if (string.IsNullOrEmpty(strText))
            {
                return "";
            }
            if (gb2312 == null)
            {
                gb2312 = Encoding.GetEncoding(936);
            }
            StringBuilder sb = new StringBuilder(strText.Length);
            foreach (char c in strText)
            {
                sb.Append(GetInitial(c));
            }
            return sb.ToString();
        }

        private static char GetInitial(char c)
        {
            if (c < 0x80)
            {
                return c;
            }
            byte[] b = gb2312.GetBytes(c.ToString());
            if (b.Length != 2)
            {
                return c;
            }
            int code = b[0] * 256 + b[1];
            if (code < starts[0] || code > lastCode)
            {
                return c;
            }
            for (int i = starts.Length - 1; i >= 0; i--)
            {
                if (code >= starts[i])
                {
                    return letters[i];
                }
            }
            return c;
        }
    }
}
