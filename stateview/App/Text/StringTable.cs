using System.Text;

namespace App.Text
{
    /// <summary>
    /// Holds every interface text as one byte block. Each accessor decodes its slice on first use
    /// and caches the result. Each slice starts where the one before it ends: 0+2=2, 2+38=40,
    /// 40+17=57, and so on.
    /// </summary>
    class StringTable
    {
        /// <summary>
        /// The pattern here holds for every accessor below: a null cache slot means the text has
        /// not been decoded yet. Each accessor passes a fixed index, byte offset and byte length,
        /// and the index must match its CachedStrings slot.
        /// </summary>
        public static string GetString0()
        {
            // Offsets and lengths count UTF-8 bytes, not characters. A text with multi-byte
            // characters has a byte length larger than its character count.
            return CachedStrings[0] ?? DecodeString(0, 0, 2);
        }
        public static string GetString1()
        {
            // Starts at byte 2 because text 0 takes bytes 0 and 1. Changing one length means
            // shifting the offsets of every later text by the same amount.
            return CachedStrings[1] ?? DecodeString(1, 2, 38);
        }
        public static string GetString2()
        {
            return CachedStrings[2] ?? DecodeString(2, 40, 17);
        }
        public static string GetString3()
        {
            return CachedStrings[3] ?? DecodeString(3, 57, 4);
        }
        public static string GetString4()
        {
            return CachedStrings[4] ?? DecodeString(4, 61, 4);
        }
        public static string GetString5()
        {
            return CachedStrings[5] ?? DecodeString(5, 65, 11);
        }
        public static string GetString6()
        {
            return CachedStrings[6] ?? DecodeString(6, 76, 11);
        }
        public static string GetString7()
        {
            return CachedStrings[7] ?? DecodeString(7, 87, 6);
        }
        public static string GetString8()
        {
            return CachedStrings[8] ?? DecodeString(8, 93, 6);
        }
        public static string GetString9()
        {
            return CachedStrings[9] ?? DecodeString(9, 99, 6);
        }
        public static string GetString10()
        {
            return CachedStrings[10] ?? DecodeString(10, 105, 10);
        }
        public static string GetString11()
        {
            return CachedStrings[11] ?? DecodeString(11, 115, 17);
        }
        public static string GetString12()
        {
            return CachedStrings[12] ?? DecodeString(12, 132, 8);
        }
        public static string GetString13()
        {
            return CachedStrings[13] ?? DecodeString(13, 140, 14);
        }
        public static string GetString14()
        {
            return CachedStrings[14] ?? DecodeString(14, 154, 15);
        }
        public static string GetString15()
        {
            return CachedStrings[15] ?? DecodeString(15, 169, 12);
        }
        public static string GetString16()
        {
            return CachedStrings[16] ?? DecodeString(16, 181, 13);
        }
        public static string GetString17()
        {
            return CachedStrings[17] ?? DecodeString(17, 194, 18);
        }
        public static string GetString18()
        {
            return CachedStrings[18] ?? DecodeString(18, 212, 11);
        }
        public static string GetString19()
        {
            return CachedStrings[19] ?? DecodeString(19, 223, 10);
        }
        public static string GetString20()
        {
            return CachedStrings[20] ?? DecodeString(20, 233, 16);
        }
        public static string GetString21()
        {
            return CachedStrings[21] ?? DecodeString(21, 249, 16);
        }
        public static string GetString22()
        {
            return CachedStrings[22] ?? DecodeString(22, 265, 19);
        }
        public static string GetString23()
        {
            return CachedStrings[23] ?? DecodeString(23, 284, 10);
        }
        public static string GetString24()
        {
            return CachedStrings[24] ?? DecodeString(24, 294, 26);
        }
        public static string GetString25()
        {
            return CachedStrings[25] ?? DecodeString(25, 320, 27);
        }
        public static string GetString26()
        {
            return CachedStrings[26] ?? DecodeString(26, 347, 15);
        }
        public static string GetString27()
        {
            return CachedStrings[27] ?? DecodeString(27, 362, 26);
        }
        public static string GetString28()
        {
            return CachedStrings[28] ?? DecodeString(28, 388, 16);
        }
        public static string GetString29()
        {
            return CachedStrings[29] ?? DecodeString(29, 404, 21);
        }
        public static string GetString30()
        {
            return CachedStrings[30] ?? DecodeString(30, 425, 15);
        }
        public static string GetString31()
        {
            return CachedStrings[31] ?? DecodeString(31, 440, 16);
        }
        public static string GetString32()
        {
            return CachedStrings[32] ?? DecodeString(32, 456, 19);
        }
        public static string GetString33()
        {
            return CachedStrings[33] ?? DecodeString(33, 475, 6);
        }
        public static string GetString34()
        {
            return CachedStrings[34] ?? DecodeString(34, 481, 11);
        }
        public static string GetString35()
        {
            return CachedStrings[35] ?? DecodeString(35, 492, 6);
        }
        public static string GetString36()
        {
            return CachedStrings[36] ?? DecodeString(36, 498, 15);
        }
        public static string GetString37()
        {
            return CachedStrings[37] ?? DecodeString(37, 513, 18);
        }
        public static string GetString38()
        {
            return CachedStrings[38] ?? DecodeString(38, 531, 11);
        }
        public static string GetString39()
        {
            return CachedStrings[39] ?? DecodeString(39, 542, 4);
        }
        public static string GetString40()
        {
            return CachedStrings[40] ?? DecodeString(40, 546, 9);
        }
        public static string GetString41()
        {
            return CachedStrings[41] ?? DecodeString(41, 555, 4);
        }
        public static string GetString42()
        {
            return CachedStrings[42] ?? DecodeString(42, 559, 5);
        }
        public static string GetString43()
        {
            return CachedStrings[43] ?? DecodeString(43, 564, 7);
        }
        public static string GetString44()
        {
            return CachedStrings[44] ?? DecodeString(44, 571, 9);
        }
        public static string GetString45()
        {
            return CachedStrings[45] ?? DecodeString(45, 580, 5);
        }
        public static string GetString46()
        {
            return CachedStrings[46] ?? DecodeString(46, 585, 3);
        }
        public static string GetString47()
        {
            return CachedStrings[47] ?? DecodeString(47, 588, 2);
        }
        public static string GetString48()
        {
            return CachedStrings[48] ?? DecodeString(48, 590, 5);
        }
        public static string GetString49()
        {
            return CachedStrings[49] ?? DecodeString(49, 595, 3);
        }
        public static string GetString50()
        {
            return CachedStrings[50] ?? DecodeString(50, 598, 7);
        }
        public static string GetString51()
        {
            return CachedStrings[51] ?? DecodeString(51, 605, 7);
        }
        public static string GetString52()
        {
            return CachedStrings[52] ?? DecodeString(52, 612, 9);
        }
        public static string GetString53()
        {
            return CachedStrings[53] ?? DecodeString(53, 621, 11);
        }
        public static string GetString54()
        {
            return CachedStrings[54] ?? DecodeString(54, 632, 11);
        }
        public static string GetString55()
        {
            return CachedStrings[55] ?? DecodeString(55, 643, 12);
        }
        public static string GetString56()
        {
            return CachedStrings[56] ?? DecodeString(56, 655, 13);
        }
        public static string GetString57()
        {
            return CachedStrings[57] ?? DecodeString(57, 668, 7);
        }
        public static string GetString58()
        {
            return CachedStrings[58] ?? DecodeString(58, 675, 7);
        }
        public static string GetString59()
        {
            return CachedStrings[59] ?? DecodeString(59, 682, 7);
        }
        public static string GetString60()
        {
            return CachedStrings[60] ?? DecodeString(60, 689, 9);
        }
        public static string GetString61()
        {
            return CachedStrings[61] ?? DecodeString(61, 698, 9);
        }
        public static string GetString62()
        {
            return CachedStrings[62] ?? DecodeString(62, 707, 7);
        }
        public static string GetString63()
        {
            return CachedStrings[63] ?? DecodeString(63, 714, 7);
        }
        public static string GetString64()
        {
            return CachedStrings[64] ?? DecodeString(64, 721, 16);
        }
        public static string GetString65()
        {
            return CachedStrings[65] ?? DecodeString(65, 737, 17);
        }
        public static string GetString66()
        {
            return CachedStrings[66] ?? DecodeString(66, 754, 15);
        }
        public static string GetString67()
        {
            return CachedStrings[67] ?? DecodeString(67, 769, 14);
        }
        public static string GetString68()
        {
            return CachedStrings[68] ?? DecodeString(68, 783, 21);
        }
        public static string GetString69()
        {
            return CachedStrings[69] ?? DecodeString(69, 804, 5);
        }
        public static string GetString70()
        {
            return CachedStrings[70] ?? DecodeString(70, 809, 6);
        }
        public static string GetString71()
        {
            return CachedStrings[71] ?? DecodeString(71, 815, 3);
        }
        public static string GetString72()
        {
            return CachedStrings[72] ?? DecodeString(72, 818, 4);
        }
        public static string GetString73()
        {
            return CachedStrings[73] ?? DecodeString(73, 822, 10);
        }
        public static string GetString74()
        {
            return CachedStrings[74] ?? DecodeString(74, 832, 17);
        }
        public static string GetString75()
        {
            return CachedStrings[75] ?? DecodeString(75, 849, 10);
        }
        public static string GetString76()
        {
            return CachedStrings[76] ?? DecodeString(76, 859, 10);
        }
        public static string GetString77()
        {
            return CachedStrings[77] ?? DecodeString(77, 869, 11);
        }
        public static string GetString78()
        {
            return CachedStrings[78] ?? DecodeString(78, 880, 14);
        }
        public static string GetString79()
        {
            return CachedStrings[79] ?? DecodeString(79, 894, 8);
        }
        public static string GetString80()
        {
            return CachedStrings[80] ?? DecodeString(80, 902, 20);
        }
        public static string GetString81()
        {
            return CachedStrings[81] ?? DecodeString(81, 922, 17);
        }
        public static string GetString82()
        {
            return CachedStrings[82] ?? DecodeString(82, 939, 15);
        }
        public static string GetString83()
        {
            return CachedStrings[83] ?? DecodeString(83, 954, 3);
        }
        public static string GetString84()
        {
            return CachedStrings[84] ?? DecodeString(84, 957, 20);
        }
        public static string GetString85()
        {
            return CachedStrings[85] ?? DecodeString(85, 977, 16);
        }
        public static string GetString86()
        {
            // Texts 86, 87 and 88 are each 72 bytes, which is 993+72=1065 and 1065+72=1137 for the
            // next two offsets.
            return CachedStrings[86] ?? DecodeString(86, 993, 72);
        }
        public static string GetString87()
        {
            return CachedStrings[87] ?? DecodeString(87, 1065, 72);
        }
        public static string GetString88()
        {
            return CachedStrings[88] ?? DecodeString(88, 1137, 72);
        }
        public static string GetString89()
        {
            return CachedStrings[89] ?? DecodeString(89, 1209, 28);
        }
        public static string GetString90()
        {
            return CachedStrings[90] ?? DecodeString(90, 1237, 26);
        }
        public static string GetString91()
        {
            return CachedStrings[91] ?? DecodeString(91, 1263, 23);
        }
        public static string GetString92()
        {
            return CachedStrings[92] ?? DecodeString(92, 1286, 21);
        }
        public static string GetString93()
        {
            return CachedStrings[93] ?? DecodeString(93, 1307, 5);
        }
        public static string GetString94()
        {
            return CachedStrings[94] ?? DecodeString(94, 1312, 3);
        }
        public static string GetString95()
        {
            return CachedStrings[95] ?? DecodeString(95, 1315, 5);
        }
        public static string GetString96()
        {
            return CachedStrings[96] ?? DecodeString(96, 1320, 8);
        }
        public static string GetString97()
        {
            return CachedStrings[97] ?? DecodeString(97, 1328, 9);
        }
        public static string GetString98()
        {
            return CachedStrings[98] ?? DecodeString(98, 1337, 4);
        }
        public static string GetString99()
        {
            return CachedStrings[99] ?? DecodeString(99, 1341, 4);
        }
        public static string GetString100()
        {
            return CachedStrings[100] ?? DecodeString(100, 1345, 4);
        }
        public static string GetString101()
        {
            return CachedStrings[101] ?? DecodeString(101, 1349, 4);
        }
        public static string GetString102()
        {
            return CachedStrings[102] ?? DecodeString(102, 1353, 2);
        }
        public static string GetString103()
        {
            return CachedStrings[103] ?? DecodeString(103, 1355, 17);
        }
        public static string GetString104()
        {
            return CachedStrings[104] ?? DecodeString(104, 1372, 12);
        }
        public static string GetString105()
        {
            return CachedStrings[105] ?? DecodeString(105, 1384, 3);
        }
        public static string GetString106()
        {
            return CachedStrings[106] ?? DecodeString(106, 1387, 4);
        }
        public static string GetString107()
        {
            return CachedStrings[107] ?? DecodeString(107, 1391, 11);
        }
        public static string GetString108()
        {
            return CachedStrings[108] ?? DecodeString(108, 1402, 15);
        }
        public static string GetString109()
        {
            // One byte long, at 1417. The next text starts at 1417+1=1418.
            return CachedStrings[109] ?? DecodeString(109, 1417, 1);
        }
        public static string GetString110()
        {
            // Zero length, so the decode yields an empty string. An empty string is not null, so
            // it is cached after the first call like any other text.
            return CachedStrings[110] ?? DecodeString(110, 1418, 0);
        }
        /// <summary>
        /// The offset and length must lie inside EncodedData, or GetString throws. If a slice ends
        /// or starts inside a multi-byte UTF-8 sequence, the broken bytes come back as replacement
        /// characters rather than an error. This method relies on the static constructor having
        /// already restored the block.
        /// </summary>
        private static string DecodeString(int index, int offset, int length)
        {
            // This reads the restored bytes. It works only because the static constructor has
            // finished transforming EncodedData before any accessor can run.
            string text = Encoding.UTF8.GetString(EncodedData, offset, length);
            // Two threads asking for the same uncached text may both decode it. Each writes the
            // same text to the same slot, so whichever write lands last changes nothing a caller
            // can see.
            CachedStrings[index] = text;
            return text;
        }
        /// <summary>
        /// The runtime runs this once, before the first accessor call, so every accessor sees the
        /// restored block.
        /// </summary>
        static StringTable()
        {
            // The size must be one more than the highest index passed to DecodeString, which is
            // 110. Adding a text means growing this array.
            CachedStrings = new string[111];
            // The bytes are stored transformed and restored in place by the loop below. A change
            // to any byte must be made in the transformed form at its own position.
            EncodedData = new byte[] { 195, 207, 211, 145, 234, 150, 157, 232, 150, 147, 226, 140, 228, 227, 151, 145, 151, 143, 139, 138, 250, 146, 253, 143, 241, 135, 157, 137, 242, 130, 135, 247, 207, 178, 206, 205, 185, 206, 180, 240, 209, 236, 230, 245, 241, 230, 246, 224, 198, 235, 235, 254, 249, 195, 234, 173, 163, 255, 241, 255, 241, 228, 245, 227, 143, 159, 141, 132, 158, 131, 141, 153, 135, 135, 137, 147, 146, 130, 137, 149, 150, 154, 140, 156, 151, 155, 132, 141, 128, 150, 150, 152, 142, 143, 152, 134, 174, 162, 186, 174, 171, 161, 168, 164, 176, 176, 178, 162, 163, 163, 173, 177, 185, 182, 188, 170, 172, 188, 185, 185, 187, 167, 179, 188, 178, 136, 187, 165, 94, 66, 71, 71, 72, 70, 66, 73, 74, 74, 83, 85, 85, 83, 69, 87, 78, 94, 74, 82, 87, 75, 76, 92, 70, 91, 67, 69, 87, 69, 64, 80, 120, 96, 97, 125, 81, 125, 99, 98, 118, 112, 116, 96, 114, 98, 105, 100, 121, 115, 113, 119, 123, 121, 115, 111, 113, 118, 79, 114, 121, 121, 96, 103, 5, 7, 12, 6, 13, 26, 2, 9, 7, 17, 19, 19, 5, 56, 28, 9, 9, 31, 17, 11, 24, 13, 25, 24, 45, 11, 28, 2, 18, 30, 6, 6, 47, 57, 33, 40, 34, 44, 35, 41, 39, 48, 37, 51, 47, 38, 40, 41, 59, 47, 61, 42, 42, 59, 61, 41, 55, 33, 37, 63, 56, 62, 58, 50, 222, 194, 197, 204, 221, 219, 205, 192, 210, 198, 196, 200, 210, 193, 203, 215, 215, 228, 220, 220, 205, 220, 227, 210, 220, 220, 214, 215, 219, 197, 214, 234, 239, 229, 233, 235, 226, 234, 228, 228, 241, 247, 239, 243, 255, 247, 229, 235, 255, 247, 247, 247, 237, 235, 253, 239, 230, 204, 245, 255, 247, 245, 248, 240, 140, 132, 154, 138, 139, 140, 128, 130, 145, 134, 191, 136, 128, 145, 141, 128, 141, 152, 144, 152, 144, 152, 153, 146, 156, 159, 137, 144, 152, 150, 152, 140, 190, 162, 171, 186, 145, 160, 162, 162, 164, 165, 175, 177, 178, 174, 171, 171, 133, 168, 189, 173, 129, 187, 185, 187, 179, 166, 188, 165, 137, 180, 187, 184, 71, 78, 70, 93, 75, 87, 73, 78, 64, 66, 84, 66, 78, 120, 65, 65, 83, 79, 87, 75, 84, 74, 81, 77, 109, 90, 86, 110, 69, 67, 85, 65, 111, 108, 103, 86, 107, 119, 101, 126, 118, 119, 101, 121, 114, 98, 96, 108, 110, 116, 106, 70, 100, 112, 115, 112, 97, 97, 115, 101, 119, 117, 100, 116, 4, 14, 4, 54, 20, 0, 3, 0, 14, 6, 24, 8, 5, 6, 8, 58, 25, 20, 20, 22, 12, 32, 19, 19, 29, 21, 22, 7, 5, 69, 68, 68, 127, 56, 60, 40, 58, 42, 97, 46, 42, 34, 50, 53, 37, 40, 42, 35, 51, 60, 44, 60, 51, 47, 48, 60, 38, 54, 125, 34, 57, 34, 38, 54, 207, 223, 205, 196, 222, 195, 205, 217, 199, 142, 211, 213, 199, 211, 193, 195, 207, 213, 219, 202, 219, 203, 200, 212, 220, 212, 158, 216, 216, 222, 220, 208, 230, 251, 225, 253, 235, 226, 255, 228, 236, 229, 239, 241, 245, 224, 227, 224, 226, 248, 253, 245, 237, 250, 232, 233, 251, 253, 247, 226, 243, 227, 225, 229, 131, 133, 142, 134, 131, 142, 143, 159, 141, 137, 144, 143, 131, 137, 133, 129, 158, 148, 150, 129, 146, 140, 143, 136, 144, 172, 131, 131, 149, 144, 145, 155, 149, 184, 186, 170, 163, 174, 175, 191, 173, 156, 169, 175, 175, 170, 165, 171, 187, 188, 189, 171, 129, 172, 174, 190, 191, 178, 190, 176, 177, 178, 166, 138, 78, 66, 90, 93, 75, 66, 92, 65, 67, 87, 69, 126, 85, 85, 71, 81, 95, 86, 72, 85, 95, 75, 89, 98, 84, 70, 94, 82, 94, 82, 88, 69, 125, 110, 106, 98, 103, 123, 124, 108, 118, 107, 115, 115, 101, 88, 97, 107, 121, 120, 119, 119, 104, 122, 110, 105, 119, 97, 118, 99, 119, 122, 113, 98, 5, 25, 3, 14, 11, 1, 30, 9, 11, 17, 9, 15, 5, 21, 0, 12, 8, 9, 29, 31, 33, 30, 18, 30, 23, 0, 4, 30, 4, 40, 16, 28, 56, 40, 39, 45, 43, 16, 35, 56, 54, 51, 53, 53, 25, 52, 48, 36, 40, 47, 59, 54, 58, 58, 3, 50, 39, 39, 32, 36, 34, 8, 49, 59, 206, 200, 196, 198, 192, 202, 243, 200, 218, 192, 200, 192, 200, 192, 193, 210, 211, 207, 208, 230, 203, 207, 204, 216, 192, 236, 211, 208, 219, 210, 216, 234, 253, 228, 250, 237, 250, 230, 248, 225, 231, 231, 229, 245, 231, 238, 232, 225, 243, 233, 254, 240, 242, 250, 195, 194, 194, 193, 213, 215, 223, 207, 203, 202, 181, 180, 184, 187, 171, 169, 165, 181, 189, 188, 163, 142, 136, 147, 150, 138, 150, 164, 167, 161, 178, 172, 184, 180, 160, 172, 175, 174, 169, 176, 177, 187, 142, 130, 154, 150, 145, 144, 147, 138, 135, 141, 146, 133, 143, 149, 155, 154, 133, 132, 139, 141, 159, 141, 136, 152, 128, 152, 153, 133, 137, 136, 184, 180, 68, 76, 6, 93, 86, 91, 92, 94, 69, 68, 99, 78, 72, 81, 65, 87, 78, 94, 74, 117, 87, 93, 18, 89, 94, 95, 10, 65, 69, 80, 83, 24, 103, 106, 107, 123, 97, 34, 127, 121, 99, 113, 116, 59, 118, 116, 99, 98, 55, 118, 121, 122, 108, 112, 49, 120, 124, 119, 33, 63, 39, 58, 57, 56, 71, 70, 69, 74, 83, 82, 81, 80, 95, 94, 74, 93, 33, 18, 13, 1, 82, 82, 70, 83, 67, 66, 65, 64, 79, 78, 83, 92, 91, 90, 89, 88, 103, 102, 101, 100, 99, 98, 97, 110, 127, 126, 125, 124, 123, 122, 110, 121, 29, 46, 49, 61, 118, 27, 109, 110, 106, 97, 97, 23, 19, 122, 18, 20, 152, 156, 133, 157, 236, 159, 152, 128, 154, 144, 148, 226, 139, 228, 225, 230, 139, 254, 141, 143, 137, 143, 250, 137, 138, 154, 142, 155, 139, 138, 137, 136, 183, 182, 171, 164, 163, 162, 161, 160, 175, 174, 173, 172, 171, 170, 169, 166, 167, 166, 165, 164, 163, 162, 182, 161, 213, 230, 249, 245, 190, 160, 164, 214, 223, 170, 223, 218, 215, 194, 222, 223, 209, 162, 205, 213, 211, 208, 160, 200, 194, 186, 189, 188, 211, 206, 189, 205, 183, 193, 192, 196, 198, 179, 193, 180, 143, 226, 246, 227, 243, 242, 241, 240, 255, 254, 227, 236, 235, 234, 233, 232, 247, 246, 245, 244, 243, 242, 241, 254, 239, 238, 237, 236, 235, 234, 254, 233, 109, 94, 65, 77, 6, 27, 104, 110, 27, 27, 99, 99, 103, 10, 18, 23, 15, 12, 21, 13, 123, 13, 10, 16, 115, 7, 5, 5, 27, 118, 1, 6, 76, 51, 61, 75, 77, 61, 63, 57, 65, 42, 62, 43, 59, 58, 57, 56, 39, 38, 59, 52, 51, 50, 49, 48, 63, 48, 51, 50, 64, 86, 70, 92, 37, 62, 59, 68, 45, 32, 34, 57, 39, 45, 52, 50, 75, 37, 33, 34, 51, 53, 91, 90, 93, 92, 95, 94, 36, 50, 34, 56, 57, 34, 39, 88, 9, 4, 6, 29, 11, 1, 24, 30, 111, 6, 14, 5, 101, 100, 103, 102, 121, 120, 26, 16, 10, 18, 29, 13, 127, 23, 17, 5, 23, 122, 22, 16, 237, 226, 230, 138, 141, 140, 143, 142, 129, 225, 233, 245, 235, 230, 244, 136, 254, 250, 236, 248, 147, 250, 242, 249, 145, 144, 147, 194, 194, 214, 198, 193, 239, 229, 236, 238, 225, 252, 249, 239, 241, 246, 226, 242, 242, 230, 246, 241, 233, 238, 250, 235, 251, 235, 233, 239, 252, 255, 255, 254, 230, 228, 224, 250, 154, 155, 137, 154, 157, 141, 141, 158, 135, 191, 142, 189, 186, 159, 191, 213, 215, 194, 153, 212, 152, 190, 209, 187, 175, 136, 194, 140, 165, 148, 157, 155, 190, 162, 164, 165, 175, 141, 163, 181, 150, 162, 167, 149, 163, 191, 176, 182, 174, 169, 177, 183, 185, 171, 189, 191, 190, 182, 163, 165, 164, 190, 186, 178, 94, 74, 74, 69, 75, 112, 88, 85, 86, 15 };
            // Each byte is XORed with its own index and with 0xaa. Applying the same XOR twice
            // gives back the input, so this loop must run exactly once; a second pass would return
            // the block to its stored form. The cast to byte keeps only the low 8 bits of the int
            // index. For example, position 300 acts as 300 & 0xFF = 44, so byte 300 is XORed with
            // 44 ^ 0xaa = 0x86.
            for (int i = 0; i < EncodedData.Length; i++)
                EncodedData[i] = (byte)(EncodedData[i] ^ i ^ 0xaa);
        }
        /// <summary>
        /// After the static constructor it holds the restored UTF-8 bytes, not the stored form. Any
        /// other code that writes to it changes what later, not-yet-cached texts decode to.
        /// </summary>
        internal static byte[] EncodedData;
        /// <summary>
        /// Slot n caches text n. A null slot means that text has not been decoded yet.
        /// </summary>
        internal static string[] CachedStrings;
    }

}
