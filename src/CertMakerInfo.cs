namespace Ixdalin.RSC.Certificates
{
    /// <summary>
    /// Stand-in for the maker's certificate-maker data: no line of this library reads a member, so it has none.
    /// </summary>
    public class CertMakerInfo
    {
    }
}
