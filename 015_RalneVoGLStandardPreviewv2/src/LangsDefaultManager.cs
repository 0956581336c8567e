/*
 * Turns control captions of the form "!" plus a number into text from the project's Resources.
 * ApplyStandardMessagesToForm walks a control tree and hands each such caption to
 * GetDefaultMessage, which reads the digits after "!" as a code and picks the matching resource
 * string.
 */
namespace RalneVo.GLStandardPreview.v2 {
   using System;
   using System.Windows.Forms;
   using System.Resources;

   using Properties;

   internal static class LangsDefaultManager {

      /// <summary>
      /// Search all the controls on the specified Form and convert the Languages to English deafult
      /// </summary>
      /// <param name="ctrBase">Reference to the base Windows.Form</param>
      public static void ApplyStandardMessagesToForm(Control ctrBase) {
         // Recursion reaches every descendant, including children of controls whose own caption is
         // left unchanged.
         foreach (Control ctr in ctrBase.Controls) {
            if (ctr.Text.StartsWith("!"))
               ctr.Text = GetDefaultMessage(ctr.Text);
            ApplyStandardMessagesToForm(ctr);
         }
      }

      public static string GetDefaultMessage(string p) {
         int i = 1;
         int j = 0;
         // Returned for text without a leading "!", with no digits after it, or with a code not
         // listed below.
         string res = "ErrorMsg";

         if (p.StartsWith("!")) {
            try {
               // Advances i over the digits after "!"; the loop ends when int.Parse throws on a
               // non-digit or indexing passes the end of the string, and both exceptions are
               // caught. For "!151x", i stops at 4, so the code is 151 and the result is
               // Resources.FileName.
               while (true) {
                  Char c = p[i];
                  int.Parse(c.ToString());
                  i++;
               }
            } catch { }
            // If no digit follows "!", i is still 1 and j stays 0, which matches no case.
            if (i > 1)
               j = int.Parse(p.Substring(1, i - 1));
         }
         switch (j) {
            #region "notDefined"
            // Codes 100 and 101 share the same text.
            case 100:
            case 101:
               res = Resources.Open;
               break;
            case 102:
               res = Resources.Cancel;
               break;
            case 150:
               res = Resources.Look;
               break;
            case 151:
               res = Resources.FileName;
               break;
            case 152:
               res = Resources.FileType;
               break;
            case 153:
               res = Resources.Preview;
               break;
            case 200:
               res = Resources.Name;
               break;
            case 201:
               res = Resources.Size;
               break;
            case 202:
               res = Resources.Type;
               break;
            case 203:
               res = Resources.Date;
               break;
            case 250:
               res = Resources.ParamFile;
               break;
            case 251:
               res = Resources.Filters;
               break;
            case 300:
               res = Resources.Back;
               break;
            case 301:
               res = Resources.UpLevel;
               break;
            case 302:
               res = Resources.Visualization;
               break;
            case 350:
               res = Resources.LargeIcon;
               break;
            case 351:
               res = Resources.SmallIcon;
               break;
            case 352:
               res = Resources.List;
               break;
            case 353:
               res = Resources.Details;
               break;
            case 400:
               res = Resources.DriveErr;
               break;
            case 500:
               res = Resources.Dir;
               break;
            #endregion
         }
         return res;
      }
 
   }
}
