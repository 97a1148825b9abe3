/*
 * Holds the program's shared state as static members: the output lines in UFK_list, the fields of
 * the record group being processed (KC, OSN, KPS, SUMM, MONEY and others) and assorted settings.
 * AddData fills UFK_list and List_OF_Position one record at a time. InsertData rewrites a single
 * record's field 6, and SaveFile writes UFK_list to the chosen path. Because nearly every member
 * is static, values persist across calls for the life of the process and stay set until the code
 * using them resets them.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections.Generic;

namespace ReplaceText
{
    public class Data
    {
        /// <summary>
        /// Backing fields for the properties below, which add no checks, so any value, null
        /// included, is stored as given.
        /// </summary>
        private static String kc;
        private static String osn;
        private static String number;
        private static String agent;
        private static String kps;
        private static String summ;
        private static Boolean money;
        private static Int32 amount_symb;

        public static String replace1 { get; set; }
        public static String replace2 { get; set; }
        public static Boolean show_folder { get; set; }
        public static String name_of_opened_file { get; set; }
        public static String fullname_of_opened_file { get; set; }
        public static String fullname_of_saved_file { get; set; }
        public static String showing_dir { get; set; }

        /// <summary>
        /// Created once at class initialisation and shared by every caller.
        /// </summary>
        public static List<String> Nazn_plat = new List<String>();
        public static List<String> kod_tceli = new List<String>();


        public static Boolean zrosn_has_been_here { get; set; }

        public static String KC
        {
            get { return kc; }
            set { kc = value; }
        }
        public static String OSN
        {
            get { return osn; }
            set { osn = value; }
        }
        public static String NUMBER
        {
            get { return number; }
            set { number = value; }
        }
        public static String AGENT
        {
            get { return agent; }
            set { agent = value; }
        }
        public static String KPS
        {
            get { return kps; }
            set { kps = value; }
        }
        public static String SUMM
        {
            get { return summ; }
            set { summ = value; }
        }
        public static Boolean MONEY
        {
            get { return money; }
            set { money = value; }
        }

        /// <summary>
        /// Each entry is expected to end in CRLF, because SaveFile concatenates entries as they
        /// are.
        /// </summary>
        public static List<String> UFK_list
        {
            get { return ufk_list; }
            set { ufk_list = value; }
        }
        public static Int32 AMOUNT_SYMB
        {
            get { return amount_symb; }
            set { amount_symb = value; }
        }
        /// <summary>
        /// Holds indexes into UFK_list for the ZRST lines, so they match only while earlier entries
        /// are not inserted or removed.
        /// </summary>
        public static List<Int32> List_OF_Position
        {
            get { return list_of_positions; }
            set { list_of_positions = value; }
        }

        public static String Kod_UBP { get; set; }


        public static String Kod_BO { get; set; }


        /// <summary>
        /// A static counter with no logic of its own here; it keeps its value across uses until set
        /// again.
        /// </summary>
        public static Int32 counter_of_ZR { get; set; }

        /// <summary>
        /// Unlike the other members this is an instance property, so each Data object has its own
        /// and it is not shared through the class.
        /// </summary>
        public String[,] table_of_zr { get; set; }

        public static Boolean checked_BO { get; set; }

        /// <summary>
        /// Byte range is 0 to 255; increments past 255 wrap to 0 in the default unchecked context.
        /// </summary>
        public static Byte total_zrst { get; set; }

        /// <summary>
        /// Splits on the pipe, replaces field 6 and joins back, e.g. A|B|C|D|E|F|G|H with code X
        /// gives A|B|C|D|E|F|X|H. Fewer than seven fields throws IndexOutOfRangeException; a
        /// trailing CRLF on the last field is kept.
        /// </summary>
        public static String InsertData(String edited_string, String code)
        {

            String[] array_string = edited_string.Split('|');
            array_string[6] = code;

            return string.Join("|", array_string);

        }



        public static void SaveFile()
        {
            // Joins entries with no separator and encodes them with Windows code page 1251;
            // WriteAllText replaces any existing file at fullname_of_saved_file.
            File.WriteAllText(fullname_of_saved_file, string.Join("", UFK_list), Encoding.GetEncoding(1251));
        }



        /// <summary>
        /// Static initializers run before the class is first used, so these lists exist even though
        /// they are declared below their properties.
        /// </summary>
        private static List<String> ufk_list = new List<String>();
        private static List<Int32> list_of_positions = new List<Int32>();

        public static Int32 upyach { get; set; }

        /// <summary>
        /// Fixed-length field buffers, one per record type; the setters below can swap in arrays of
        /// any length.
        /// </summary>
        private static String[] fk = new String[5];
        private static String[] from = new String[4];
        private static String[] to = new String[3];
        private static String[] zr = new String[56];
        private static String[] zrosn = new String[6];
        private static String[] zrosn2 = new String[6];
        private static String[] zrosn3 = new String[6];
        private static String[] zrst = new String[12];
        
        /// <summary>
        /// Plain groupings of record-type strings; nothing in this class fills them.
        /// </summary>
        public struct MARKER
        {
            public String FK, FROM, TO;
        }

        public struct ZAYAVKA
        {
            public String ZR, ZROSN, ZROSN2, ZRST;
        }

        

        public static String[] FK { get { return fk; } set { fk = value; } }
        public static String[] FROM { get { return from; } set { from = value; } }
        public static String[] TO { get { return to; } set { to = value; } }
        public static String[] ZR { get { return zr; } set { zr = value; } }
        public static String[] ZROSN { get { return zrosn; } set { zrosn = value; } }
        public static String[] ZROSN2 { get { return zrosn2; } set { zrosn2 = value; } }
        public static String[] ZROSN3 { get { return zrosn3; } set { zrosn3 = value; } }
        public static String[] ZRST { get { return zrst; } set { zrst = value; } }

        private static List<Int32> array_of_pos = new List<Int32>();
        public static List<Int32> ARRAY_OF_POS { get { return array_of_pos; } set { array_of_pos = value; } }

        private static List<String> zr_all_fields = new List<String>();
        public static List<String> ZR_ALL_FIELDS { get { return zr_all_fields; } set { zr_all_fields = value; } }

        /// <summary>
        /// Only the outer list is created here; any inner lists must be added by the code that
        /// fills it.
        /// </summary>
        private static List<List<String>> zr_of_zr = new List<List<String>>();
        public static List<List<String>> ZR_OF_ZR { get { return zr_of_zr; } set { zr_of_zr = value; } }
    }
}
