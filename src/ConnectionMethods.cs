namespace Ixdalin.Core.Enumerations
{
    /// <summary>
    /// Stand-in for the maker's connection kinds: no line of this library names one, so it has no members.
    /// </summary>
    public enum ConnectionMethods
    {
    }
}
