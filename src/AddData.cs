/*
 * Sorts one pipe-delimited input record by its first field and appends it, with a CRLF terminator,
 * to the shared Data.UFK_list, which Data.SaveFile later writes out. Records go through the
 * constructor one at a time, and state carries over between calls through Data's static
 * properties. A ZROSN record sets OSN and a flag. The next ZRST record reads MONEY and the stored
 * NUMBER, AGENT and OSN, adds a summary row to the caller's binding list, then resets KC, SUMM,
 * MONEY and the flag. ZR records are handed to Zayavka instead of being appended here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

namespace ReplaceText
{
    class AddData
    {
        private BindingList<SampleRow> data = new BindingList<SampleRow>();

        public AddData(String temp, BindingList<SampleRow> data)
        {
            var str_arr = temp.Split('|');
            switch (str_arr[0])
            {
                case "FK":
                    temp += "\r\n";
                    Data.UFK_list.Add(temp);
                    break;
                case "FROM":
                    temp += "\r\n";
                    Data.UFK_list.Add(temp);
                    break;
                case "TO":
                    // Only an exact match of that prefix text is rewritten; other TO records pass
                    // through unchanged.
                    temp = temp.Replace("TO|3300|Управление", "TO|3322|Отдел №22 Управления") + "\r\n";
                    Data.UFK_list.Add(temp);
                    break;
                case "ZR":
                    new Zayavka().AddZR(str_arr);
                    break;
                case "ZROSN":
                    // The first ZROSN after a reset takes OSN from field 2 when MONEY is set and
                    // from field 5 otherwise; later ones before the next ZRST always use field 5.
                    if (Data.zrosn_has_been_here == false)
                    {


                        if (Data.MONEY == true)
                        {
                            Data.OSN = str_arr[2];
                            Concat(temp);
                            Data.zrosn_has_been_here = true;
                            break;
                        }
                        else
                        {
                            Data.OSN = str_arr[5];
                            Concat(temp);
                            Data.zrosn_has_been_here = true;
                            break;
                        }
                    }
                    else
                    {
                        Data.OSN = str_arr[5];
                        Concat(temp);
                        break;
                    }
                case "ZRST":
                    // Fields 8, 6 and 3 are cached before any rewriting, and the branches below
                    // update KC so the summary row gets the final value.
                    Data.SUMM = str_arr[8];
                    Data.KC = str_arr[6];
                    Data.KPS = str_arr[3];
                    if (Data.MONEY == true)
                    {
                        // Takes three characters starting six from the end, e.g. KPS 1234567890
                        // gives 567; a KPS shorter than six characters throws.
                        string kps_part = str_arr[3].Substring(str_arr[3].Length - 6, 3);

                        // The line is kept as is when exactly one condition holds: KC empty, or
                        // the KPS part equals 010. When both hold, KC is filled with a fixed code;
                        // when neither holds, KC is cleared.
                        if ((str_arr[6] == "") ^ (kps_part == "010"))
                        {
                            Concat(temp);
                            // After the add, Count - 1 is the index of this line, recorded in
                            // List_OF_Position.
                            Data.List_OF_Position.Add(Data.UFK_list.Count - 1); 
                        }
                        else
                        {
                            if (kps_part == "010")
                            {
                                str_arr[6] = "УП-1688";
                                Data.KC = str_arr[6];
                                // Rebuilding from the split fields keeps every other column as it
                                // was.
                                temp = string.Join("|", str_arr) + "\r\n";
                                Data.UFK_list.Add(temp);
                                Data.List_OF_Position.Add(Data.UFK_list.Count - 1);
                            }
                            else
                            {
                                str_arr[6] = "";
                                Data.KC = str_arr[6];
                                temp = string.Join("|", str_arr) + "\r\n";
                                Data.UFK_list.Add(temp);
                                Data.List_OF_Position.Add(Data.UFK_list.Count - 1);
                            }
                        }
                    }
                    else
                    {
                        if (str_arr[6] == "")
                        {
                            key_form dialog = new key_form(); // форма при вызове которой программа запрашивает далее поле КЦ
                            // ShowDialog blocks until the form closes, so the next line reads
                            // whatever Data.KC holds at that point.
                            dialog.ShowDialog();
                            str_arr[6] = Data.KC;
                            temp = string.Join("|", str_arr) + "\r\n";
                            Data.UFK_list.Add(temp);
                            Data.List_OF_Position.Add(Data.UFK_list.Count - 1);
                        }
                        else
                        {
                            temp += "\r\n";
                            Data.UFK_list.Add(temp);
                            Data.List_OF_Position.Add(Data.UFK_list.Count - 1);
                        }
                    }
                    // NUMBER and AGENT are not assigned in this class; they are read as they stand
                    // in Data.
                    data.Add(new SampleRow(Data.NUMBER, Data.AGENT, Data.OSN, Data.KPS, Data.SUMM, Data.KC));
                    // Each ZRST closes a group: the next ZROSN is again treated as the first, and
                    // MONEY falls back to false. NUMBER, AGENT, OSN and KPS are left as they are.
                    Data.KC = ""; Data.SUMM = ""; Data.MONEY = false; Data.zrosn_has_been_here = false;
                    break;
                default:
                    // Unrecognised record types are copied through unchanged.
                    temp += "\r\n";
                    Data.UFK_list.Add(temp);
                    break;
            }
        }
        /// <summary>
        /// Adds the terminator that SaveFile relies on, since it joins entries with no separator.
        /// </summary>
        private void Concat(String temp)
        {
            temp += "\r\n";
            Data.UFK_list.Add(temp);
        }
    }
}
