/*
 * Builds a sample certificate with fixed field values, a fresh Guid and a few numbered areas,
 * doors, outputs and a point, then prints it. It then prints how Equals and GetHashCode treat
 * copies that differ in one field, and two users that share an index. Each Make call gives its
 * certificate its own Guid and its own lists.
 */
using System;
using System.Collections.Generic;
using Ixdalin.RSC.CertificatesV1;

namespace CertificateExample
{
    public static class Program
    {
        private static SecurityCertificate Make()
        {
            // PanelUsers is assigned here, but the four info lists are only added to afterwards,
            // so those lists must already exist once the constructor returns; the tests check that
            // they start empty.
            var cert = new SecurityCertificate
            {
                CertificateGuid = Guid.NewGuid(),
                StartDate = new DateTime(2026, 1, 1),
                ExpirationDate = new DateTime(2027, 1, 1),
                PanelName = "Head office",
                IpAddress = "127.0.0.1",
                Port = 7700,
                Timeout = 30,
                DataLockCode = "1234",
                ConnectionPasscode = "passcode",
                EncryptionKey = "key",
                PanelUsers = new List<UserInfo>
                {
                    new UserInfo { UserIndex = 1, UserName = "Ann" },
                    new UserInfo { UserIndex = 2, UserName = "Bob" }
                }
            };
            cert.AreaInfoList.Add(new AreaInfo { Number = 1, Text = "Lobby" });
            cert.AreaInfoList.Add(new AreaInfo { Number = 2, Text = "Store" });
            cert.DoorInfoList.Add(new DoorInfo { Number = 1, Text = "Front door" });
            cert.OutputInfoList.Add(new OutputInfo { Number = 1, Text = "Siren" });
            cert.PointInfoList.Add(new PointInfo { Number = 1, Text = "Lobby motion", AreaNumber = 1 });
            return cert;
        }

        public static void Main()
        {
            var cert = Make();
            Console.WriteLine(cert);

            // A second Make call already gives the copy a different Guid. Only Port is then
            // changed, and the tests expect equality and the hash to ignore both of these fields.
            var copy = Make();
            copy.Port = 8800;
            Console.WriteLine("Copy with another Guid and port equal: {0}, same hash: {1}",
                cert.Equals(copy), cert.GetHashCode() == copy.GetHashCode());

            copy.ConnectionPasscode = "other";
            Console.WriteLine("Copy with another passcode equal: {0}", cert.Equals(copy));

            var ann = new UserInfo { UserIndex = 1, UserName = "Ann" };
            var anne = new UserInfo { UserIndex = 1, UserName = "Anne" };
            Console.WriteLine("{0} equals {1}: {2}", ann, anne, ann.Equals(anne));
        }
    }
}
