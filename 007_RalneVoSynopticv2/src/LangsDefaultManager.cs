/*
 * Replaces control texts of the form "!" plus a number with localized strings from Resources.
 * ApplyStandardMessagesToForm walks the whole control tree and passes each such text to
 * GetDefaultMessage. GetDefaultMessage reads the digits after "!", maps the number to a resource
 * string and returns the literal "ErrorMsg" when the code is missing or unknown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RalneVo.Synoptic.v2.Properties;


namespace RalneVo.Synoptic.v2
{
    /// <summary>
    /// gestione delle statiche TU1849
    /// </summary>
    static class LangsDefaultManager
    {
        public static void ApplyStandardMessagesToForm(Control ctrBase)
        {
            foreach (Control ctr in ctrBase.Controls)
            {
                if (ctr.Text.StartsWith("!"))
                    ctr.Text = GetDefaultMessage(ctr.Text);
                // The recursion covers every child whether or not its own text was replaced, so
                // controls nested in panels or group boxes are translated too.
                ApplyStandardMessagesToForm(ctr);          
            }
           
        }

        public static string GetDefaultMessage(string p)
        {
            // Index of the first character after "!"; the scan below moves it to the first
            // position that is not a digit.
            int startDigit = 1;
            int mess = 0;
            string section = "ErrorMsg";

            if (p.StartsWith("!"))
            {
                try
                {
                    // The loop has no exit condition and stops only on an exception: int.Parse
                    // throws on a non-digit, and indexing throws past the end of the string, and
                    // the empty catch swallows both. For "!151abc" it stops at index 4, and for
                    // "!151" it stops at index 4 because the index is out of range.
                    while (true)
                    {
                        int.Parse(p[startDigit].ToString());
                        startDigit++;
                    }
                }
                catch { }
                // The substring runs from just after "!" through the last digit, e.g. "!151abc"
                // gives Substring(1, 3) = "151". With no digits the length is zero, the parse
                // fails and mess stays 0.
                int.TryParse(p.Substring(1,startDigit-1), out mess);
            }

            // Codes are grouped in blocks of hundreds. 100 and 101 both give Open, and 103 and 104
            // both give Save. Any code not listed, including 0, leaves section at its initial
            // "ErrorMsg".
            switch (mess)
            {
                case 100:
                case 101:
                    section = Resources.Open;
                    break;
                case 102:
                    section = Resources.Cancel;
                    break;
                case 103:
                case 104:
                    section = Resources.Save;
                    break;
                case 150:
                    section = Resources.Look;
                    break;
                case 151:
                    section = Resources.FileName;
                    break;
                case 152:
                    section = Resources.FileType;
                    break;
                case 153:
                    section = Resources.Preview;
                    break;
                case 200:
                    section = Resources.Name;
                    break;
                case 201:
                    section = Resources.Size;
                    break;
                case 202:
                    section = Resources.Type;
                    break;
                case 203:
                    section = Resources.Date;
                    break;
                case 250:
                    section = Resources.ParamFile;
                    break;
                case 251:
                    section = Resources.Filters;
                    break;
                case 300:
                    section = Resources.Back;
                    break;
                case 301:
                    section = Resources.UpLevel;
                    break;
                case 302:
                    section = Resources.Visualization;
                    break;
                case 350:
                    section = Resources.LargeIcon;
                    break;
                case 351:
                    section = Resources.SmallIcon;
                    break;
                case 352:
                    section = Resources.List;
                    break;
                case 353:
                    section = Resources.Details;
                    break;
                case 400:
                    section = Resources.DriveErr;
                    break;
                case 500:
                    section = Resources.Dir;
                    break;
            }
            return section;
        }
    }
}
