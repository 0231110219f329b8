/*
 * Holds the settings for reaching one panel, its validity window, and lists of areas, doors,
 * outputs, points and users, with value equality over a subset of its fields. The constructor
 * creates the area, door, output and point lists empty, but PanelUsers stays null until assigned,
 * which ToString allows for. Equals and GetHashCode read the same eight fields, so two
 * certificates that differ only in Guid, port, timeout, dealer, overrides or lists compare equal
 * and hash alike.
 */
using System;
using System.Collections.Generic;
using Ixdalin.Core.Enumerations;
using Ixdalin.RSC.Certificates;

namespace Ixdalin.RSC.CertificatesV1
{
    public class SecurityCertificate : IEquatable<SecurityCertificate>
    {
        /// <summary>
        /// Both constants belong to the type rather than to any instance, and neither is read
        /// anywhere in this class.
        /// </summary>
        public const int Version = 2;
        public const string ApplicationId = "REMOTE_CONTROL";

        /// <summary>
        /// PanelUsers is not created here, unlike the other four lists, so it stays null until a
        /// caller assigns it.
        /// </summary>
        public SecurityCertificate()
        {
            AreaInfoList = new List<AreaInfo>();
            DoorInfoList = new List<DoorInfo>();
            OutputInfoList = new List<OutputInfo>();
            PointInfoList = new List<PointInfo>();
        }

        public Guid CertificateGuid { get; set; }
        public DateTime StartDate { get; set; }

        public DateTime ExpirationDate { get; set; }
        public CertMakerInfo CertMakerInfo { get; set; }

        //PANEL INFO
        public string PanelName { get; set; }
        public ProductIds ProductId { get; set; }

        public string PanelIdentifier { get; set; }

        public ConnectionMethods ConnectionMethod { get; set; }

        public string IpAddress { get; set; }

        public int Port { get; set; }

        public int Timeout { get; set; }

        public string DataLockCode { get; set; }

        public string ConnectionPasscode { get; set; }

        public string EncryptionKey { get; set; }

        public string WylessIpAddress { get; set; }
        
        public int WylessPort { get; set; }

		public string CloudUriOverride { get; set; }

        public Dealer DealerInfo { get; set; }
        
        public List<AreaInfo> AreaInfoList { get; set; }
        public List<DoorInfo> DoorInfoList { get; set; }
        public List<OutputInfo> OutputInfoList { get; set; }
        public List<PointInfo> PointInfoList { get; set; }
        public List<UserInfo> PanelUsers { get; set; }

		public override string ToString()
        {
            // PanelUsers may still be null from the constructor, so the user count falls back to 0
            // instead of throwing.
            return string.Format(
                    "PanelName: {0}, Guid: {1} Address: {2}:{3}, ProductId: {4}, " +
                    "DataLockCode: {5}, RpsPasscode: {6}, EncryptionKey: {7}, StartDate: {8}, ExpieDate: {9}, User Count: {10}, Timeout: {11}",
                PanelName, CertificateGuid, IpAddress, Port, ProductId, DataLockCode, ConnectionPasscode, EncryptionKey, StartDate, ExpirationDate,
                PanelUsers != null ? PanelUsers.Count : 0, Timeout);
        }

        #region IEquatable<SecurityCertificate>

        /// <summary>
        /// Reference for data equality
        /// </summary>
        /// <param name="other">other object to compare</param>
        /// <returns>If true the other object is data equal</returns>
        public virtual bool Equals(SecurityCertificate other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;

            // Compares the two dates, ProductId and five strings by value, with the static object
            // Equals treating two null strings as equal; the Guid, port, timeout, connection
            // method, dealer, Wyless and cloud fields and every list are ignored.
            return other.StartDate.Equals(StartDate) && other.ExpirationDate.Equals(ExpirationDate) &&
                   other.ProductId == ProductId && Equals(other.PanelName, PanelName) &&
                   Equals(other.ConnectionPasscode, ConnectionPasscode) && Equals(other.EncryptionKey, EncryptionKey) &&
                   Equals(other.DataLockCode, DataLockCode) && Equals(other.IpAddress, IpAddress);
        }

        #endregion

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires the exact runtime type, so a derived instance is never equal through this
            // overload even when its fields match.
            if (obj.GetType() != typeof(SecurityCertificate)) return false;
            return Equals((SecurityCertificate)obj);
        }

        public override int GetHashCode()
        {
            // Hashes exactly the fields that Equals compares, so equal certificates get equal
            // hashes; a null string contributes 0.
            int hashCode = StartDate.GetHashCode();
            // Each step multiplies the running value by 397 and XORs in the next field, and
            // overflow wraps silently in the default unchecked context.
            hashCode = (hashCode * 397) ^ ExpirationDate.GetHashCode();
            hashCode = (hashCode * 397) ^ ProductId.GetHashCode();
            hashCode = (hashCode * 397) ^ (PanelName != null ? PanelName.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (ConnectionPasscode != null ? ConnectionPasscode.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (EncryptionKey != null ? EncryptionKey.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (DataLockCode != null ? DataLockCode.GetHashCode() : 0);
            hashCode = (hashCode * 397) ^ (IpAddress != null ? IpAddress.GetHashCode() : 0);
            return hashCode;
        }
    }
}
