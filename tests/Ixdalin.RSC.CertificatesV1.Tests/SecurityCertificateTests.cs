/*
 * Checks the certificate's value semantics with xUnit: which fields Equals and GetHashCode compare
 * and which they ignore, the exact ToString summary, a new instance's defaults, and how null and a
 * derived type are handled. Make fills a certificate of any subclass with the same fixed values,
 * so two calls give equal instances that a test then changes one field at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Ixdalin.Core.Enumerations;
using Xunit;

namespace Ixdalin.RSC.CertificatesV1.Tests
{
    public class SecurityCertificateTests
    {
        /// <summary>
        /// The constraint lets the same values fill DerivedCertificate too; the lists and
        /// PanelUsers stay as the constructor leaves them.
        /// </summary>
        private static T Make<T>() where T : SecurityCertificate, new()
        {
            return new T
            {
                CertificateGuid = new Guid("11111111-2222-3333-4444-555555555555"),
                StartDate = new DateTime(2026, 1, 2, 3, 4, 5),
                ExpirationDate = new DateTime(2027, 1, 2, 3, 4, 5),
                ProductId = (ProductIds)7,
                PanelName = "Main",
                IpAddress = "10.0.0.5",
                Port = 7700,
                Timeout = 30,
                DataLockCode = "DL",
                ConnectionPasscode = "pass",
                EncryptionKey = "key"
            };
        }

        private class DerivedCertificate : SecurityCertificate
        {
        }

        [Fact]
        public void NewCertificateStartsWithEmptyListsAndNoUsers()
        {
            var cert = new SecurityCertificate();
            Assert.Empty(cert.AreaInfoList);
            Assert.Empty(cert.DoorInfoList);
            Assert.Empty(cert.OutputInfoList);
            Assert.Empty(cert.PointInfoList);
            Assert.Null(cert.PanelUsers);
            Assert.Equal(2, SecurityCertificate.Version);
            Assert.Equal("REMOTE_CONTROL", SecurityCertificate.ApplicationId);

            // All its strings are null: two nulls compare equal and hash alike.
            Assert.True(cert.Equals(new SecurityCertificate()));
            Assert.Equal(cert.GetHashCode(), new SecurityCertificate().GetHashCode());
        }

        [Fact]
        public void ToStringSummarizesWithUserCount()
        {
            // Invariant culture pins the date format in the expected string; it is set on the
            // running thread, so later code on that thread sees it too.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var cert = Make<SecurityCertificate>();
            Assert.Equal(
                "PanelName: Main, Guid: 11111111-2222-3333-4444-555555555555 Address: 10.0.0.5:7700, ProductId: 7, " +
                "DataLockCode: DL, RpsPasscode: pass, EncryptionKey: key, StartDate: 01/02/2026 03:04:05, " +
                "ExpieDate: 01/02/2027 03:04:05, User Count: 0, Timeout: 30",
                cert.ToString());

            // Two users give a count of 2, and the trailing comma stops the match from also
            // accepting a longer count such as 20.
            cert.PanelUsers = new List<UserInfo> { new UserInfo { UserIndex = 1 }, new UserInfo { UserIndex = 2 } };
            Assert.Contains("User Count: 2,", cert.ToString());
        }

        [Fact]
        public void CopyDifferingOnlyInIgnoredFieldsIsEqual()
        {
            var a = Make<SecurityCertificate>();
            var b = Make<SecurityCertificate>();
            // Each change hits a field that equality is expected to leave out, so the equal result
            // and equal hash must survive all of them at once.
            b.CertificateGuid = Guid.NewGuid();
            b.Port = 1;
            b.Timeout = 2;
            b.PanelIdentifier = "other";
            b.AreaInfoList.Add(new AreaInfo { Number = 1 });
            b.PanelUsers = new List<UserInfo> { new UserInfo { UserIndex = 1 } };
            Assert.True(a.Equals(b));
            Assert.True(a.Equals((object)b));
            Assert.Equal(a.GetHashCode(), b.GetHashCode());
        }

        [Theory]
        [InlineData("StartDate")]
        [InlineData("ExpirationDate")]
        [InlineData("ProductId")]
        [InlineData("PanelName")]
        [InlineData("ConnectionPasscode")]
        [InlineData("EncryptionKey")]
        [InlineData("DataLockCode")]
        [InlineData("IpAddress")]
        public void EachComparedFieldCountsInEqualsAndHash(string field)
        {
            var a = Make<SecurityCertificate>();
            var b = Make<SecurityCertificate>();
            // Reflection sets the named property to a new value of its own type: a later DateTime,
            // another ProductIds value, or a string for the rest.
            var property = typeof(SecurityCertificate).GetProperty(field);
            object changed = property.PropertyType == typeof(DateTime) ? new DateTime(2030, 5, 6)
                : property.PropertyType == typeof(ProductIds) ? (object)(ProductIds)8 : "changed";
            property.SetValue(b, changed);
            Assert.False(a.Equals(b));
            // Each single-field change must also change the hash, which is stricter than the hash
            // contract, so every compared field has to feed the hash.
            Assert.NotEqual(a.GetHashCode(), b.GetHashCode());
        }

        [Fact]
        public void EqualsObjectRefusesNullAndDerivedTypes()
        {
            var cert = Make<SecurityCertificate>();
            var derived = Make<DerivedCertificate>();
            Assert.False(cert.Equals((object)null));
            Assert.False(cert.Equals((SecurityCertificate)null));
            // Seen as object, the derived instance is refused; cast to the base type, it compares
            // equal, so only the object overload is expected to require the exact runtime type.
            Assert.False(cert.Equals((object)derived));
            Assert.True(cert.Equals((SecurityCertificate)derived));
        }
    }
}
