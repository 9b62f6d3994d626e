/*
 * Orders Gebaerde objects by title with String.Compare, for use with ArrayList.Sort.
 */
using System;
using System.Collections;

namespace Gebaerdenschule.Data.Model
{
    public class GebaerdenComparer : IComparer
    {
        public int Compare(Object x, Object y)
        {
            return String.Compare(((Gebaerde)x).getTitle(), ((Gebaerde)y).getTitle());
        }
    }
}
