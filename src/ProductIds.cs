namespace Ixdalin.Core.Enumerations
{
    /// <summary>
    /// Stand-in for the maker's product list: no line of this library names a product, so it has no members.
    /// </summary>
    public enum ProductIds
    {
    }
}
