/*
 * Checks how AddData turns the lines of a record into output lines in Data.UFK_list, positions in
 * Data.List_OF_Position and rows for the grid. Each test sends its lines through Feed, which
 * resets the shared static state first. It then compares the rewritten lines and the SampleRow
 * fields with the expected values.
 */
using System;
using System.ComponentModel;
using System.Linq;
using Xunit;

// Data is static state shared by every test.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReplaceText.Tests
{
    public class AddDataTests
    {
        /// <summary>
        /// The two KPS values differ only in "010" against "020", and the theory below expects a
        /// money record's КЦ to be kept with the first and cleared with the second.
        /// </summary>
        internal const String Kps010 = "32101029990090010121";
        internal const String Kps020 = "32101029990090020121";

        /// <summary>
        /// Builds a ZRST line with kps at field 3, kc at field 6 and the sum 1500.00 at field 8,
        /// counting from 0 after splitting on '|'.
        /// </summary>
        internal static String Zrst(String kps, String kc)
        {
            return "ZRST|1|x|" + kps + "|a|b|" + kc + "|c|1500.00|d|e|f";
        }

        /// <summary>
        /// Mirrors OpenFile's reset and also clears MONEY and zrosn_has_been_here, so a record left
        /// by an earlier test cannot leak in.
        /// </summary>
        internal static BindingList<SampleRow> Feed(params String[] lines)
        {
            Data.UFK_list.Clear();
            Data.List_OF_Position.Clear();
            Data.MONEY = false;
            Data.zrosn_has_been_here = false;
            var rows = new BindingList<SampleRow>();
            foreach (String line in lines)
            {
                new AddData(line, rows);
            }
            return rows;
        }

        [Fact]
        public void Money_record_is_rewritten_and_gives_one_row()
        {
            var rows = Feed("FK|TXZR110|1", "FROM|3300|Управление", "TO|3300|Управление Федерального казначейства",
                "ZR|101|d|a|1|ООО Ромашка|z", "ZROSN|1|Договор 5|c|d|Счёт 7", "ZROSN|2|Договор 6|c|d|Счёт 8",
                Zrst(Kps010, ""));

            Assert.Equal(new[] {
                "FK|TXZR110|1\r\n", "FROM|3300|Управление\r\n", "TO|3322|Отдел №22 Управления Федерального казначейства\r\n",
                "ZR|101|d|a|1|ООО Ромашка|z\r\n", "ZROSN|1|Договор 5|c|d|Счёт 7\r\n", "ZROSN|2|Договор 6|c|d|Счёт 8\r\n",
                Zrst(Kps010, "УП-1688") + "\r\n" }, Data.UFK_list);
            // 6 is the zero-based index of the ZRST line, the seventh output line.
            Assert.Equal(new[] { 6 }, Data.List_OF_Position);
            var row = Assert.Single(rows);
            Assert.Equal(new[] { "101", "ООО Ромашка", "Счёт 8", Kps010, "1500.00", "УП-1688" },
                new[] { row.NUMBER, row.AGENT, row.OSN, row.KPS, row.SUMM, row.KC });
        }

        [Theory]
        [InlineData("1", Kps020, "КЦ-1", "")]        // MONEY without "010": КЦ cleared
        [InlineData("1", Kps010, "КЦ-1", "КЦ-1")]    // MONEY, consistent: unchanged
        [InlineData("0", Kps020, "КЦ-2", "КЦ-2")]    // not MONEY, КЦ given: passes through, no dialog
        public void Zrst_purpose_code_rules(String money, String kps, String kc, String expected)
        {
            var rows = Feed("ZR|7|d|a|" + money + "|Агент|z", "ZROSN|1|Д|c|d|Осн", Zrst(kps, kc));

            // The changed line is found through the single stored position, the same way the
            // grid's edit handler finds it.
            Assert.Equal(Zrst(kps, expected) + "\r\n", Data.UFK_list[Data.List_OF_Position.Single()]);
            Assert.Equal(expected, rows.Single().KC);
        }

        [Fact]
        public void Third_zrosn_of_money_record_gives_field_5()
        {
            var rows = Feed("ZR|7|d|a|1|Агент|z", "ZROSN|1|A2|c|d|A5", "ZROSN|2|B2|c|d|B5", "ZROSN|3|C2|c|d|C5",
                Zrst(Kps010, "УП-1688"));

            // With three ZROSN lines, the expected basis is field 5 of the last one.
            Assert.Equal("C5", rows.Single().OSN);
        }
    }
}
