// Stand-in for the maker's licence check, which is not available here. It stays in force: with
// no licence to be had, it always reports the unpaid test edition. No key, setting or start
// option turns it into the full edition.
namespace Commons.Encryption
{
    public static class Crypt
    {
        /// <summary>
        /// The edition: 200 the unpaid test edition, 300 the lite edition, 400 the full edition.
        /// </summary>
        private const int TestEdition = 200;

        public static bool IsForComputerBild
        {
            get { return false; }
        }

        public static bool IsForComputerBildSwiat
        {
            get { return false; }
        }

        public static int CreateLowerRoundRectangle()
        {
            return TestEdition;
        }
    }
}
