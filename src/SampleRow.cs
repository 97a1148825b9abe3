using System;

namespace ReplaceText
{
    /// <summary>
    /// One row of the payments table, one per ZRST line; only KC is editable.
    /// </summary>
    public class SampleRow
    {
        public SampleRow(String number, String agent, String osn, String kps, String summ, String kc)
        {
            NUMBER = number;
            AGENT = agent;
            OSN = osn;
            KPS = kps;
            SUMM = summ;
            KC = kc;
        }

        public String NUMBER { get; private set; }
        public String AGENT { get; private set; }
        public String OSN { get; private set; }
        public String KPS { get; private set; }
        public String SUMM { get; private set; }
        public String KC { get; set; }
    }
}
