/*
 * Holds the customer identifiers and a list of users for a user creation request, and gives it
 * value equality. Equals compares the three strings ordinally and the user lists as sets.
 * GetHashCode must agree with that, so it combines the strings with MengenHash of the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using GlobaleDefinitionen.Extensions;


namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "LanvoroBenutzerAnlageParameter",
        Namespace = "http://www.haendlerdienst.example")]
    public class LanvoroBenutzerAnlageParameter : IEquatable<LanvoroBenutzerAnlageParameter>
    {
        [DataMember] public string KundenIln { get; set; }
        [DataMember] public string KundenNr { get; set; }
        [DataMember] public string KundenMitg { get; set; }
        [DataMember] public List<LanvoroBenutzerAnlage> Benutzer { get; set; }

        public bool Equals(LanvoroBenutzerAnlageParameter other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            return
                string.Equals(KundenIln, other.KundenIln) &&
                string.Equals(KundenNr, other.KundenNr) &&
                string.Equals(KundenMitg, other.KundenMitg) &&
                _SindDieListenIdentisch(other);
        }

        private bool _SindDieListenIdentisch(LanvoroBenutzerAnlageParameter other)
        {
            return _VergleicheListen(Benutzer, other.Benutzer);
        }
		
		/// <summary>
		/// Treats null and empty as equal and ignores order and repeats, because each side is only
		/// checked for containing every element of the other. For example, [a, a, b] equals [b, a],
		/// but [a] does not equal [a, c]. Elements are compared with their own Equals.
		/// </summary>
		private bool _VergleicheListen<T>(IList<T> eigene, IList<T> fremde)
        {
            if (eigene != null && eigene.Count > 0)
            {
                if (fremde == null || fremde.Count == 0)
                {
                    return false;
                }
            }

            if (fremde != null && fremde.Count > 0)
            {
                if (eigene == null || eigene.Count == 0)
                {
                    return false;
                }
            }

            var result = true;

            if (eigene != null && eigene.Count > 0)
            {
                // Both lists are non-empty at this point, because the two checks above already
                // returned false if only one side had elements.
                result = eigene.All(fremde.Contains) && fremde.All(eigene.Contains);
            }

            return result;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An exact type match is required, so a subclass instance never equals a base
            // instance.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((LanvoroBenutzerAnlageParameter) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (KundenIln != null ? KundenIln.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (KundenNr != null ? KundenNr.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (KundenMitg != null ? KundenMitg.GetHashCode() : 0);
                // For equal objects to hash alike, MengenHash must return the same value for lists
                // that Equals treats as equal, such as null versus empty, reordered lists, or
                // lists with repeated entries.
                hashCode = (hashCode*397) ^ Benutzer.MengenHash();
                return hashCode;
            }
        }

        /// <summary>
        /// Delegates to static object.Equals, which returns true for two nulls and false for a
        /// single null before it calls the override.
        /// </summary>
        public static bool operator ==(LanvoroBenutzerAnlageParameter left, LanvoroBenutzerAnlageParameter right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LanvoroBenutzerAnlageParameter left, LanvoroBenutzerAnlageParameter right)
        {
            return !Equals(left, right);
        }
    }
}
