using System.Collections.Generic;
using System.Linq;

namespace GlobaleDefinitionen.Extensions
{
    public static class Extensions
    {
        /// <summary>
        /// Two null lists are equal, a single null list is not; otherwise both must have the same
        /// length and equal elements at each position.
        /// </summary>
        public static bool IstGleich<T>(this IList<T> eigene, IList<T> fremde)
        {
            if (eigene == null || fremde == null)
            {
                return eigene == null && fremde == null;
            }

            if (eigene.Count != fremde.Count)
            {
                return false;
            }

            for (var i = 0; i < eigene.Count; i++)
            {
                if (!Equals(eigene[i], fremde[i]))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Hash of the elements in their order, so lists that IstGleich holds equal hash alike; a
        /// null list gives 0.
        /// </summary>
        public static int InhaltsHash<T>(this IList<T> liste)
        {
            return liste == null ? 0 : liste.Aggregate(0, (hash, e) => unchecked(hash * 397) ^ (e == null ? 0 : e.GetHashCode()));
        }

        /// <summary>
        /// Each list holds every element of the other, in any order and with any repeats; a null
        /// list counts as empty.
        /// </summary>
        public static bool EnthaeltGleiche<T>(this IList<T> eigene, IList<T> fremde)
        {
            eigene = eigene ?? new T[0];
            fremde = fremde ?? new T[0];
            return eigene.All(fremde.Contains) && fremde.All(eigene.Contains);
        }

        /// <summary>
        /// Hash of the distinct elements in any order, so lists that hold the same elements with
        /// other repeats, and null and empty lists, hash alike.
        /// </summary>
        public static int MengenHash<T>(this IList<T> liste)
        {
            return liste == null ? 0 : liste.Distinct().Aggregate(0, (hash, e) => hash ^ (e == null ? 0 : e.GetHashCode()));
        }
    }
}
