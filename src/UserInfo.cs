/*
 * Identifies a panel user, with equality and hashing keyed on UserIndex alone.
 */
using System;

namespace Ixdalin.RSC.CertificatesV1
{
    public class UserInfo
    {
        public int UserIndex { get; set; }
        public string UserName { get; set; }

        public override string ToString()
        {
            return string.Format("UserIndex: {0}, UserName: {1}", UserIndex, UserName);
        }

        protected bool Equals(UserInfo other)
        {
            // UserName is ignored, so two users with the same index but different names are equal.
            return UserIndex == other.UserIndex;
        }

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((UserInfo)obj);
        }

        public override int GetHashCode()
        {
            // The index itself serves as the hash, matching Equals; index 7 hashes to 7.
            return UserIndex;
        }

    }
}
