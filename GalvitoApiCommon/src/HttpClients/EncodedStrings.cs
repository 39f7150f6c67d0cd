/*
 * Holds a table of scrambled UTF-8 bytes and hands out 33 strings from it by slot. The static
 * constructor unscrambles the whole table once, before any accessor runs, by XOR-ing each byte
 * with its own index and with 170. Each TextN accessor returns its slot from cache if it is set,
 * or else calls Decode with a fixed offset and length, which turns that slice into a string and
 * stores it. Slices are laid end to end, so each offset is the previous offset plus its length.
 */
using System.Text;

namespace Galvito.Api.Common.HttpClients
{

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    internal class EncodedStrings
    {
        /// <summary>
        /// Filled by the initializer and unscrambled in place right after it, so from then on it
        /// holds the plain UTF-8 bytes that Decode slices.
        /// </summary>
        internal static System.Byte[] data;
        /// <summary>
        /// One entry per accessor, indexed 0 to 32; null means the slot has not been decoded yet. A
        /// slot that decodes to an empty string is non-null, so it stays cached too.
        /// </summary>
        internal static System.String[] cache;

        /// <summary>
        /// The runtime runs this once, before the first access to data, cache or any accessor, so
        /// every accessor sees the unscrambled table.
        /// </summary>
        static EncodedStrings()
        {
            // Size 33 matches the accessors Text0 to Text32; a slot number of 33 or more would
            // throw IndexOutOfRangeException in Decode.
            cache = new string[33];
            data = new byte[] { 143, 251, 250, 230, 233, 253, 237, 224, 230, 226, 244, 224, 131, 251, 224, 204, 219, 213, 213, 216, 215, 154, 216, 198, 250, 251, 138, 220, 219, 141, 199, 198, 166, 237, 238, 239, 243, 175, 169, 184, 242, 163, 219, 164, 242, 218, 164, 160, 168, 171, 182, 171, 174, 252, 231, 175, 239, 169, 181, 188, 165, 219, 180, 184, 202, 206, 133, 204, 128, 131, 131, 138, 145, 191, 129, 145, 143, 184, 157, 156, 131, 130, 213, 180, 179, 210, 152, 153, 213, 221, 156, 158, 145, 208, 217, 216, 231, 230, 232, 136, 158, 134, 236, 224, 239, 238, 237, 236, 235, 234, 233, 232, 247, 246, 245, 244, 243, 242, 241, 240, 255, 254, 253, 252, 251, 250, 249, 248, 7, 6, 5, 4, 3, 2, 1, 0, 15, 14, 13, 12, 11, 10, 9, 8, 23, 22, 21, 20, 19, 18, 17, 16, 31, 30, 29, 28, 27, 26, 92, 65, 126, 123, 123, 51, 33, 32, 104, 100, 99, 109, 109, 96, 111, 41, 103, 105, 117, 110, 124, 88, 78, 86, 51, 110, 125, 60, 127, 112, 99, 99, 124, 58, 30, 4, 3, 12, 0, 27, 3, 6, 7, 13, 37, 15, 2, 55, 11, 12, 20, 15, 27, 21, 23, 26, 18, 9, 45, 26, 20, 18, 26, 30, 17, 27, 62, 20, 59, 44, 45, 61, 41, 57, 3, 51, 41, 12, 39, 41, 37, 34, 63, 41, 120, 16, 48, 54, 40, 36, 43, 42, 41, 118, 123, 112, 25, 24, 141, 134, 143, 205, 202, 136, 248, 138, 234, 235, 135, 155, 129, 202, 201, 130, 128, 156, 203, 202, 144, 249, 250, 251, 244, 245, 246, 247, 253, 253, 199, 218, 228, 200, 253, 250, 250, 224, 225, 201, 237, 246, 226, 237, 227, 196, 235, 235, 236, 254, 234, 237, 190, 177, 178, 179, 188, 189, 190, 191, 184, 185, 186, 187, 196, 197, 198, 199, 192, 193, 194, 195, 204, 205, 206, 207, 200, 201, 202, 203, 212, 213, 214, 215, 208, 209, 210, 211, 220, 221, 222, 223, 216, 217, 218, 219, 228, 229, 230, 231, 224, 225, 226, 227, 236, 237, 238, 239, 232, 233, 234, 235, 244, 245, 246, 247, 240, 255, 179, 191, 184, 182, 179, 165, 130, 174, 164, 176, 96, 88, 71, 71, 109, 90, 95, 89, 77, 78, 100, 78, 83, 69, 72, 64, 121, 84, 86, 79, 91, 77, 72, 1, 14, 15, 107, 74, 6, 74, 105, 78, 59, 118, 83, 65, 75, 78, 72, 72, 80, 80, 93, 12, 12, 91, 118, 89, 116, 64, 91, 86, 80, 75, 89, 83, 70, 78, 46, 47, 40, 76, 111, 37, 23, 70, 86, 18, 95, 18, 49, 22, 80, 30, 25, 24, 31, 30, 73, 40, 55, 86, 28, 29, 94, 55, 52, 71, 31, 30, 74, 2, 5, 54, 4, 28, 7, 42, 38, 40, 41, 42, 62, 109, 11, 45, 41, 53, 102, 20, 33, 55, 44, 62, 42, 17, 49, 44, 40, 103, 19, 35, 57, 28, 55, 57, 53, 50, 207, 217, 136, 224, 192, 198, 216, 141, 238, 236, 231, 232, 232, 135, 237, 235, 219, 203, 200, 238, 214, 210, 207, 216, 209, 193, 213, 197, 247, 199, 221, 248, 235, 229, 233, 238, 235, 253, 172, 196, 236, 234, 244, 161, 200, 200, 208, 165, 214, 212, 223, 208, 208, 249, 253, 244, 254, 246, 244, 208, 230, 254, 217, 244, 132, 138, 143, 140, 156, 207, 160, 130, 133, 138, 142, 193, 200, 201, 202, 197, 150, 148, 159, 144, 144, 173, 143, 145, 134, 206, 177, 129, 159, 186, 149, 155, 171, 172, 173, 187, 238, 131, 163, 170, 171, 173, 224, 239, 232, 233, 228, 176, 169, 190, 170, 148, 187, 226, 167, 237, 175 };
            // One pass only: XOR undoes itself, so this pass restores the bytes and a second pass
            // would scramble them again.
            for (int index = 0; index < data.Length; index++)
            {
                // The byte at index i is XOR-ed with i and with 170 in int arithmetic, and the
                // byte cast keeps the low 8 bits. So only i mod 256 matters: at index 300, the
                // same result comes out as it would with 44.
                data[index] = (byte)(data[index] ^ index ^ 170);
            }
        }

        /// <summary>
        /// Decodes length bytes starting at offset as UTF-8 and records the result in cache[slot].
        /// Nothing is checked here: GetString throws ArgumentOutOfRangeException if the slice runs
        /// past the table, and invalid byte sequences become replacement characters rather than
        /// errors.
        /// </summary>
        private static System.String Decode(int slot, int offset, int length)
        {
            var text = Encoding.UTF8.GetString(data, offset, length);
            // Stored before returning so the next call to the same accessor takes the cache path.
            // No lock is taken, so two threads that hit an empty slot at once both decode and both
            // write an equal string.
            cache[slot] = text;
            return text;
        }

        public static System.String Text0()
        {
            // A cache hit returns at once; a miss decodes offset 0, length 13, which is bytes 0 to
            // 12. The next slot therefore starts at 0 + 13 = 13.
            return cache[0] ?? Decode(0, 0, 13);
        }

        public static System.String Text1()
        {
            return cache[1] ?? Decode(1, 13, 8);
        }

        public static System.String Text2()
        {
            // Offset 21 is 13 + 8 from slot 1; this 48-byte slice ends at 69, where slot 3 begins.
            return cache[2] ?? Decode(2, 21, 48);
        }

        public static System.String Text3()
        {
            return cache[3] ?? Decode(3, 69, 8);
        }

        public static System.String Text4()
        {
            return cache[4] ?? Decode(4, 77, 17);
        }

        public static System.String Text5()
        {
            return cache[5] ?? Decode(5, 94, 64);
        }

        public static System.String Text6()
        {
            return cache[6] ?? Decode(6, 158, 8);
        }

        public static System.String Text7()
        {
            return cache[7] ?? Decode(7, 166, 13);
        }

        public static System.String Text8()
        {
            return cache[8] ?? Decode(8, 179, 3);
        }

        public static System.String Text9()
        {
            return cache[9] ?? Decode(9, 182, 15);
        }

        public static System.String Text10()
        {
            return cache[10] ?? Decode(10, 197, 13);
        }

        public static System.String Text11()
        {
            return cache[11] ?? Decode(11, 210, 9);
        }

        public static System.String Text12()
        {
            return cache[12] ?? Decode(12, 219, 13);
        }

        public static System.String Text13()
        {
            return cache[13] ?? Decode(13, 232, 15);
        }

        public static System.String Text14()
        {
            return cache[14] ?? Decode(14, 247, 38);
        }

        public static System.String Text15()
        {
            // Longest slice: 99 bytes from 285 to 383, so slot 16 starts at 384.
            return cache[15] ?? Decode(15, 285, 99);
        }

        public static System.String Text16()
        {
            return cache[16] ?? Decode(16, 384, 23);
        }

        public static System.String Text17()
        {
            // Length 0: Decode returns an empty string, which is cached as non-null, so later
            // calls skip Decode. Offset 407 is shared with slot 18, since an empty slice uses no
            // bytes.
            return cache[17] ?? Decode(17, 407, 0);
        }

        public static System.String Text18()
        {
            // Starts at 407 like slot 17 and covers bytes 407 to 417.
            return cache[18] ?? Decode(18, 407, 11);
        }

        public static System.String Text19()
        {
            return cache[19] ?? Decode(19, 418, 9);
        }

        public static System.String Text20()
        {
            return cache[20] ?? Decode(20, 427, 2);
        }

        public static System.String Text21()
        {
            return cache[21] ?? Decode(21, 429, 4);
        }

        public static System.String Text22()
        {
            return cache[22] ?? Decode(22, 433, 9);
        }

        public static System.String Text23()
        {
            return cache[23] ?? Decode(23, 442, 16);
        }

        public static System.String Text24()
        {
            return cache[24] ?? Decode(24, 458, 19);
        }

        public static System.String Text25()
        {
            return cache[25] ?? Decode(25, 477, 27);
        }

        public static System.String Text26()
        {
            return cache[26] ?? Decode(26, 504, 24);
        }

        public static System.String Text27()
        {
            return cache[27] ?? Decode(27, 528, 6);
        }

        public static System.String Text28()
        {
            return cache[28] ?? Decode(28, 534, 6);
        }

        public static System.String Text29()
        {
            return cache[29] ?? Decode(29, 540, 25);
        }

        public static System.String Text30()
        {
            return cache[30] ?? Decode(30, 565, 6);
        }

        public static System.String Text31()
        {
            return cache[31] ?? Decode(31, 571, 31);
        }

        public static System.String Text32()
        {
            // Last slot: offset 602 plus length 31 ends at 633, so the table must hold at least
            // 633 bytes.
            return cache[32] ?? Decode(32, 602, 31);
        }
    }
}
