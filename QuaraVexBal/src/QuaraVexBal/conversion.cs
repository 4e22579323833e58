/*
 * Provides a reversible, day-dependent substitution of hexadecimal digit strings, hex and text
 * conversion, and lookup of a drive's volume serial number. keyencryption and keyDecryption both
 * get a row index from today's day of the month through sumofdate, then map each hex digit between
 * key0 and that row of myarr. Decryption therefore restores the input only when it runs on a day
 * that gives the same row. All methods share static string fields, and input is overwritten by
 * both cipher methods and by stringToHex.
 */
using System;
using System.Management;

namespace QuaraVexBal
{
    public class conversion
    {
        static string keyInHex = string.Empty;
        static string keyInInt = string.Empty;
        static string keyInString = string.Empty;
        static string input = string.Empty;
        static string result = string.Empty;
        static string v_temp = string.Empty;
        static string Data = string.Empty;
        /// <summary>
        /// Substitution table: the row comes from the day-derived index and the column from the
        /// digit's position in key0. The day index can only reach rows 1 to 9.
        /// </summary>
        static string[,] myarr = new string[10, 16]
        {
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
            {"?","?","?","?","?","?","?","?","?","?","?","?","?","?","?","?"},
        };

        static string[] key0 = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "A", "B", "C", "D", "E", "F" };

        public static string keyencryption(string key)
        {
            Data = key;
            string p = string.Empty;
            input=string.Empty;

            string v_Date = System.DateTime.Today.Date.ToString("dd");
            int v_value = sumofdate(v_Date);
            // Reduces the day's digit sum to one digit: day 29 gives 2+9=11, and 11 gives 1+1=2.
            // The largest sum, 11, still has two digits, so sumofdate can split it.
            if (v_value > 9) v_value = sumofdate(v_value.ToString());
            for (int i = 0; i < Data.Length; i++)
            {
                p = Data.Substring(i, 1);

                // Characters not in key0, such as lowercase a-f, match no column and are dropped
                // from the output.
                for (int j = 0; j < key0.Length; j++)
                {
                    if (key0[j] == p)
                    {
                        p = myarr[v_value, j].ToString();
                        input += p;
                        break;
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Reads VolumeSerialNumber of the logical drive through a WMI Win32_LogicalDisk lookup. An
        /// empty or null name falls back to drive C, and the name is passed without a colon, e.g.
        /// "D" becomes deviceid "D:".
        /// </summary>
        public static string FindHardDiskSerialNumber(string driveName)
        {
            if (driveName == "" || driveName == null)
            {
                driveName = "C";
            }
            ManagementObject disk = new ManagementObject("win32_logicaldisk.deviceid=\"" + driveName + ":\"");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }


        public static string keyDecryption(string key)
        {
            Data = key;
            string p = string.Empty;
            input=string.Empty;

            string v_Date = System.DateTime.Today.Date.ToString("dd");
            int v_value = sumofdate(v_Date);
            if (v_value > 9) v_value = sumofdate(v_value.ToString());
            for (int i = 0; i < Data.Length; i++)
            {
                p = Data.Substring(i, 1);

                for (int j = 0; j < key0.Length; j++)
                {
                    // Reverse lookup in the same row: the first column whose entry equals the
                    // character wins, and a character found in no column is dropped.
                    if (myarr[v_value, j].ToString() == p)
                    {
                        p = key0[j];
                        input += p;
                        break;
                    }
                }
            }
            return input;
        }

        /// <summary>
        /// Adds the first two characters of a as single digits, e.g. "07" gives 0+7=7. A string
        /// shorter than two characters throws.
        /// </summary>
        private static int sumofdate(string a)
        {
            int validate = Convert.ToInt32(a.ToString().Substring(0, 1));
            int validate1 = Convert.ToInt32(a.ToString().Substring(1, 1));
            int validatesum = validate + validate1;
            return validatesum;
        }

        public static string hexToString(string hexValue)
        {
            keyInString = string.Empty;

            string convertHexString = hexValue;

            // Takes two hex digits per pass (the i++ below plus the loop's own step), e.g. "4142"
            // yields 0x41 and 0x42, giving "AB".
            for (int i = 0; i < convertHexString.Length; i++)
            {
                string convertToString = convertHexString.Substring(i, 2);
                i++;
                int convertInt = Convert.ToInt32(convertToString, 16);
                string finalValue = Char.ConvertFromUtf32(convertInt);
                char convertFinalValue = (char)convertInt;
                keyInString = keyInString + finalValue;
            }
            return keyInString;
        }


        public static string stringToHex(string stringValue)
        {
            input = stringValue;
            char[] temp = input.ToCharArray();
            keyInHex = string.Empty;

            foreach (char t in temp)
            {
                int ChartoInt = Convert.ToInt32(t);
                // {0:X} adds no padding, so codes below 16 give one digit and codes above 255 give
                // three or more. hexToString reverses the output only when each character produced
                // exactly two digits.
                string HextoString = string.Format("{0:X}", ChartoInt);
                keyInHex = keyInHex + HextoString;
                keyInInt = keyInInt + Convert.ToString(ChartoInt);
            }
            return keyInHex;
        }

    }
}
