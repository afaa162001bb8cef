/*
 * Reports whether the account for one domain login was created. The status has value equality over
 * both fields. It is serialized under the data contract name LanvoroBenutzerAnlage, not its class
 * name, so that name is what appears in the wire schema.
 */
using System;
using System.Runtime.Serialization;


namespace GlobaleDefinitionen.WebService
{
    [DataContract(Name = "LanvoroBenutzerAnlage",
        Namespace = "http://www.haendlerdienst.example")]
    public class LanvoroBenutzerStatus : IEquatable<LanvoroBenutzerStatus>
    {
        [DataMember] public string Domainlogin { get; set; }
        [DataMember] public bool Status { get; set; }


        public override string ToString()
        {
            // A login of x with a true status renders as "Domainlogin: x mit Status: True".
            return $"Domainlogin: {Domainlogin} mit Status: {Status}";
        }

        public bool Equals(LanvoroBenutzerStatus other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // The login is compared ordinally and case-sensitively, and two null logins count as
            // equal.
            if (string.Equals(Domainlogin, other.Domainlogin))
            {
                return Status.Equals(other.Status);
            }
            
            return false;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((LanvoroBenutzerStatus) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Multiplying by 397 spreads the login hash before the XOR. Wrapping is allowed
                // under unchecked, so overflow does not throw.
                return ((Domainlogin != null ? Domainlogin.GetHashCode() : 0) * 397) ^ Status.GetHashCode();
            }
        }

        public static bool operator ==(LanvoroBenutzerStatus left, LanvoroBenutzerStatus right)
        {
            return Equals(left, right);
        }

        public static bool operator !=(LanvoroBenutzerStatus left, LanvoroBenutzerStatus right)
        {
            return !Equals(left, right);
        }
    }
}
