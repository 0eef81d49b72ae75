using System;
using System.Collections;

namespace PDF_Printer3
{
    /// <summary>
    /// Compares the text of two objects in natural order: runs of digits compare as numbers, so
    /// "str2" sorts before "str10". Letters compare without regard to case.
    /// </summary>
    public class NumericComparer : IComparer
    {
        public int Compare(object x, object y)
        {
            string a = x == null ? "" : x.ToString();
            string b = y == null ? "" : y.ToString();
            int i = 0, j = 0;
            while (i < a.Length && j < b.Length)
            {
                if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
                {
                    int si = i, sj = j;
                    while (i < a.Length && char.IsDigit(a[i])) i++;
                    while (j < b.Length && char.IsDigit(b[j])) j++;
                    string na = a.Substring(si, i - si).TrimStart('0');
                    string nb = b.Substring(sj, j - sj).TrimStart('0');
                    if (na.Length != nb.Length) return na.Length.CompareTo(nb.Length);
                    int c = string.CompareOrdinal(na, nb);
                    if (c != 0) return c;
                }
                else
                {
                    int c = string.Compare(a[i].ToString(), b[j].ToString(), StringComparison.CurrentCultureIgnoreCase);
                    if (c != 0) return c;
                    i++; j++;
                }
            }
            return (a.Length - i).CompareTo(b.Length - j);
        }
    }
}
