using System;
using System.Collections;

namespace constants
{
    /// <summary>
    /// Tags shared by the codeplug services: the progress callback, the auto-correction flag
    /// and the table that names the choice tag of each special character of a string field.
    /// </summary>
    public class CCPTags
    {
        /// <summary>
        /// Takes a step to add, not a bar position; callers keep their own running total of the
        /// steps they send.
        /// </summary>
        public delegate void SetProgressBar(int step);

        /// <summary>Set when a value was corrected while reading or checking a codeplug.</summary>
        public static bool AutoCorrect;

        /// <summary>Character of a string field value to the choice tag of rangevalidation.lmx that allows it.</summary>
        public static Hashtable m_hsTagIDs = new Hashtable();

        /// <summary>
        /// Pairs of character then tag. The length must stay even, or the loader reads past the
        /// end.
        /// </summary>
        private static readonly string[] s_specialTags =
        {
            " ", "CHAR_SPACE", "'", "CHAR_APOSTROPHE", "\"", "CHAR_QUOTE", "?", "CHAR_QUESTION", ":", "CHAR_COLON",
            "-", "CHAR_HYPHEN", ",", "CHAR_COMMA", ".", "CHAR_PERIOD", "/", "CHAR_SLASH", "(", "CHAR_LPAREN",
            ")", "CHAR_RPAREN", "!", "CHAR_EXCLAMATION", "@", "CHAR_AT", "*", "CHAR_ASTERISK", "#", "CHAR_POUND"
        };

        public static void LoadHashtable()
        {
            lock (m_hsTagIDs.SyncRoot)
            {
                for (char digit = '0'; digit <= '9'; digit++)
                {
                    // Digits map to tags by name, e.g. "7" to "CHAR_7".
                    m_hsTagIDs[digit.ToString()] = "CHAR_" + digit;
                }
                for (int i = 0; i < s_specialTags.Length; i += 2)
                {
                    m_hsTagIDs[s_specialTags[i]] = s_specialTags[i + 1];
                }
            }
        }
    }
}
