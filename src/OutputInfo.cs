/*
 * Pairs an output number with its text as a plain data holder.
 */
namespace Ixdalin.RSC.CertificatesV1
{
    public class OutputInfo
    {
        public int Number { get; set; }
        public string Text { get; set; }
    }
}
