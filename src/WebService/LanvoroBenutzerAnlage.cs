/*
 * Carries the data for creating a user: domain login, user name, password, e-mail, first name,
 * last name and an active flag. It has value equality over all seven fields and a ToString that
 * hides the password.
 */
using System;
using System.Runtime.Serialization;

namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "LanvoroBenutzerAnlage", Namespace = "http://www.web-ipos-data.de")]
    public class LanvoroBenutzerAnlage : IEquatable<LanvoroBenutzerAnlage>
    {
        /// <summary>
        /// No member sets an Order, so DataContractSerializer writes them alphabetically as Aktiv,
        /// Domainlogin, Email, Name, Passwort, Username, Vorname, whatever the declaration order.
        /// </summary>
        [DataMember]
        public string Domainlogin { get; set; }
        [DataMember]
        public string Username { get; set; }
        [DataMember]
        public string Passwort { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Vorname { get; set; }
        [DataMember]
        public string Name { get; set; }
        [DataMember]
        public bool Aktiv { get; set; }

        /// <summary>
        /// The password slot always prints the literal ***, so Passwort never reaches this text;
        /// only Domainlogin and Aktiv are shown besides it.
        /// </summary>
        public override string ToString()
        {
            return string.Format("Username: {0} / Passwort: {1} / aktiv: {2}", Domainlogin, "***", Aktiv);
        }

        public bool Equals(LanvoroBenutzerAnlage other)
        {
            if (ReferenceEquals(null, other))
            {
                return false;
            }
            if (ReferenceEquals(this, other))
            {
                return true;
            }
            // Passwort is part of equality, so two entries differing only in password are unequal;
            // strings compare ordinally, with two nulls equal.
            return string.Equals(Domainlogin, other.Domainlogin) && string.Equals(Username, other.Username) && string.Equals(Passwort, other.Passwort) && string.Equals(Email, other.Email) && string.Equals(Vorname, other.Vorname) && string.Equals(Name, other.Name) && Aktiv.Equals(other.Aktiv);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            if (obj.GetType() != GetType())
            {
                return false;
            }
            return Equals((LanvoroBenutzerAnlage)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // unchecked lets the multiply-and-XOR chain wrap on overflow; each null string
                // adds 0, and Aktiv adds bool's hash.
                var hashCode = (Domainlogin != null ? Domainlogin.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Username != null ? Username.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Passwort != null ? Passwort.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Email != null ? Email.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Vorname != null ? Vorname.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ Aktiv.GetHashCode();
                return hashCode;
            }
        }

        /// <summary>
        /// Static object.Equals handles null operands before the typed Equals, so == with null does
        /// not throw.
        /// </summary>
        public static bool operator==(LanvoroBenutzerAnlage left, LanvoroBenutzerAnlage right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LanvoroBenutzerAnlage left, LanvoroBenutzerAnlage right)
        {
            return !Equals(left, right);
        }
    }
}
