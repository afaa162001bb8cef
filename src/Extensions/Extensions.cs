using System.Collections.Generic;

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
    }
}
