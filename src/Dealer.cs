namespace Ixdalin.RSC.Certificates
{
    /// <summary>
    /// Stand-in for the maker's dealer data: no line of this library reads a member, so it has none.
    /// </summary>
    public class Dealer
    {
    }
}
