using System;

namespace ReplaceText
{
    /// <summary>
    /// The ZR line (заявка): keeps it in the output and sets the values that the ZROSN and ZRST
    /// lines of the same record read.
    /// </summary>
    class Zayavka
    {
        public void AddZR(String[] str_arr)
        {
            Data.UFK_list.Add(string.Join("|", str_arr) + "\r\n");
            Data.NUMBER = str_arr[1]; // номер заявки
            Data.AGENT = str_arr[5]; // контрагент
            Data.MONEY = str_arr[4] == "1"; // признак денежной выплаты
        }
    }
}
