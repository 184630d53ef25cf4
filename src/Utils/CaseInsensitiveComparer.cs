using System;
using System.Collections;
using System.Collections.Generic;
using Windows.UI.Xaml;
using DataTypes;

namespace Map.Utils
{
    /// <summary>
    /// This comparer does an ordinal string comparison.
    /// </summary>
    public class CaseInsensitiveComparer : IComparer<string>
    {
        #region Methods
        /// <summary>
        /// Compares two strings ordinally.
        /// </summary>
        /// <param name="x">first string</param>
        /// <param name="y">second string</param>
        /// <returns>less than 0 if x sorts before y, 0 if they are equal, greater than 0 otherwise</returns>
        public int Compare(string x, string y)
        {
            // Despite the class name, the comparison is ordinal and so case-sensitive: "a" and "A"
            // compare as different.
            return String.Compare(x, y, StringComparison.Ordinal);
        }
        #endregion
    }
}
