using System;
using System.Text;

namespace Utils
{
    /// <summary>
    /// Unicode direction marks around text that is shown inside text of the other direction
    /// (addresses, phone numbers, names): an instance wraps text in an embedding of its
    /// language's direction, and the static helpers strip such marks again before text is
    /// stored or sent.
    /// </summary>
    public class BiDiHelper
    {
        /// <summary>
        /// The direction formatting characters: LRM, RLM, LRE, RLE, PDF, LRO and RLO.
        /// </summary>
        private static readonly char[] FlowChars = new char[] { '\u200E', '\u200F', '\u202A', '\u202B', '\u202C', '\u202D', '\u202E' };

        private const string PopDirectionalFormatting = "\u202C";

        /// <summary>
        /// The embedding mark of the language: RLE for the right-to-left languages, else LRE.
        /// </summary>
        private readonly string embedding;

        /// <summary>
        /// language is a language name such as "en" or "ar"; its direction is looked up as
        /// Helper.LanguageFlowMarker does.
        /// </summary>
        public BiDiHelper(string language)
        {
            this.embedding = Map.Utils.Helper.LanguageFlowMarker(language);
        }

        /// <summary>
        /// Wraps the text in an embedding of the language's direction (LRE or RLE ... PDF), so it
        /// keeps its own order inside text of the other direction. Null or empty text is returned
        /// as it is.
        /// </summary>
        public string DecorateIfNotEmpty(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return this.embedding + text + PopDirectionalFormatting;
        }

        /// <summary>
        /// Removes direction marks from the start and the end of the text only, e.g. a decorated
        /// name back to the plain name. Null or empty text is returned as it is.
        /// </summary>
        public static string TrimFlowChars(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            return text.Trim(FlowChars);
        }

        /// <summary>
        /// Removes every direction mark in the text, e.g. from inside a phone number. Null or
        /// empty text is returned as it is.
        /// </summary>
        public static string RemoveFlowChars(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            StringBuilder builder = new StringBuilder(text.Length);
            foreach (char c in text)
            {
                if (Array.IndexOf(FlowChars, c) < 0)
                {
                    builder.Append(c);
                }
            }

            return builder.ToString();
        }
    }
}
