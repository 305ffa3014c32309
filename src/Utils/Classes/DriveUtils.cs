/*
 * Converts a bit mask into lower-case drive letters in ascending order, where bit 0 maps to 'a'.
 */
namespace AlsaTra.Utils
{
    public static class DriveUtils
    {
        public static char[] GetLettersFromMask(uint mask)
        {
            int count = 0;

            uint wmask = mask;

            // The first pass counts the set bits so the array is sized exactly, for example 13
            // (binary 1101) gives 3.
            for (int i = 0; i < 32; i++)
            {
                if ((wmask & 1) == 1)
                    count++;

                wmask >>= 1;

                if (wmask == 0)
                    break;
            }

            char[] result = new char[count];

            count = 0;

            // The second pass fills the array, so 13 yields 'a', 'c', 'd'.
            for (int i = 0; i < 32; i++)
            {
                if ((mask & 1) == 1)
                    result[count++] = (char)('a' + i);

                mask >>= 1;

                if (mask == 0)
                    break;
            }

            return result;
        }
    }
}
