/*
 * Base for signers: Sign returns bytes, Verify returns a status.
 */
namespace PrivoRio.Signatures
{
    public abstract class Data
    {
        protected Data()
        {
        }

        public abstract byte[] Sign();

        public abstract int Verify();
    }
}
