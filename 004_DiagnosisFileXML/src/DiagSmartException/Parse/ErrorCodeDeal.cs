/*
 * Turns a packed 32-bit error code into readable text. CombineErrorCode packs four bytes into one
 * int, and each ShowDetailError overload splits such an int back into those bytes. Each byte is
 * looked up in its own table of a per-language Error_code.xml, and the matching descriptions are
 * joined. Each lookup has its own try block, so a missing row or failing table only drops that
 * part of the text. The result is shown and/or returned as "caption:hex:detail".
 */
using System;
using System.Windows.Forms;
using VelmeFen.Redevelopment.DataAccessLayer;
using System.Data;

namespace DiagSmartException.Parse
{
    public class ErrorCodeDeal
    {
        /// <summary>
        /// Each byte fills one octet, with layerNo highest. For example, 0x01, 0x02, 0x03, 0x04
        /// gives 0x01020304. The shifted bytes never overlap, so the addition cannot carry. A
        /// layerNo of 0x80 or more sets the sign bit and makes the result negative.
        /// </summary>
        public static int CombineErrorCode(byte layerNo, byte serviceno, byte subfucNo, byte errorCode)
        {
            int errorCodeCombine;
            errorCodeCombine = (layerNo << 24) + (serviceno << 16) + (subfucNo << 8) + errorCode;
            return errorCodeCombine;
        }

    }

    public class ShowErrorDetail
    {
        public static void ShowDetailError(string caption, int result)
        {
            try
            {
                // The "ZH" folder is the fallback. It is replaced only when the language lookup
                // returns 0 and fills lang.
                string path = string.Format(@"Documents\ErrorCode\{0}\Error_code.xml", "ZH");
                DiagnosisFile_XML.XML_UI_LoginForm.Language lang;
                int BOOL = DiagnosisFile_XML.XML_UI_LoginForm.XML_Language.getLanguageSelected(@"Function\FunctionSetting_Language.xml", out lang);
                if (BOOL == 0)
                {
                    path = string.Format(@"Documents\ErrorCode\{0}\Error_code.xml", lang.folderName);
                }
                IDataAccess db = DBFactory.CreateDB("XML");
                // The mask is a uint literal, so the expression is computed as long and the top
                // byte stays in 0–255 even when result is negative. For example, 0x01020304 gives
                // layer 1, service 2, sub-function 3 and error 4.
                int layerNo = (int)((result & 0xFF000000) >> 24);
                int serviceno = (result & 0x00FF0000) >> 16;
                int subfucNo = (result & 0x0000FF00) >> 8;
                int errorCode = result & 0x000000FF;
                // The configuration path must be set before any GetRow call.
                db.SetCofig(path);
                string detail = "";

                DataRow dr;
                try
                {
                    // A null row or a thrown lookup leaves detail empty, and the later parts are
                    // still appended.
                    dr = db.GetRow(layerNo, "TableLayerCode");
                    if (dr != null)
                    {
                        detail = dr["DESCRIPTION"].ToString() ?? "";
                    }
                }
                catch { }
                try
                {
                    // The service, sub-function and error lookups also pass layerNo with the
                    // column name "layFlag". The layer lookup does not.
                    dr = db.GetRow(serviceno, "TableServiceCode", "layFlag", layerNo, 16);
                    if (dr != null)
                    {
                        detail += dr["DESCRIPTION"].ToString();
                    }

                }
                catch { }
                try
                {
                    dr = db.GetRow(subfucNo, "TableSubFunCode", "layFlag", layerNo, 16);
                    if (dr != null)
                    {
                        detail += dr["DESCRIPTION"].ToString();
                    }
                }
                catch { }
                try
                {
                    // detail1 collects the error row's description, reason and method before it is
                    // appended. A missing error row adds nothing.
                    dr = db.GetRow(errorCode, "TableErrorCode", "layFlag", layerNo, 16);
                    string detail1 = "";
                    if (dr != null)
                    {
                        detail1 = dr["DESCRIPTION"].ToString();
                        // If the REASON or METHOD column is absent, detail1 keeps only the
                        // description.
                        try
                        {
                            string agile = dr["REASON"].ToString();
                            string method = dr["METHOD"].ToString();

                            detail1 = detail1 + "\n" + agile + "\n" + method;
                        }
                        catch { }

                        detail += detail1;
                    }
                }
                catch { }
                // Convert.ToString with base 16 writes a negative int as its two's-complement hex,
                // and PadLeft makes short codes eight digits, e.g. 0x102 becomes "00000102". Any
                // failure before this point is swallowed by the outer catch, so no box appears at
                // all.
                MessageBox.Show(string.Format("{0}:{1}:{2}", caption, Convert.ToString(result, 16).PadLeft(8, '0'), detail));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the same text as the overload above. It shows the text only when isShow is true
        /// and always returns it, so callers can log without a dialog.
        /// </summary>
        public static string ShowDetailError(string caption, int result, bool isShow)
        {
            try
            {
                string path = string.Format(@"Documents\ErrorCode\{0}\Error_code.xml", "ZH");
                DiagnosisFile_XML.XML_UI_LoginForm.Language lang;
                int BOOL = DiagnosisFile_XML.XML_UI_LoginForm.XML_Language.getLanguageSelected(@"Function\FunctionSetting_Language.xml", out lang);
                if (BOOL == 0)
                {
                    path = string.Format(@"Documents\ErrorCode\{0}\Error_code.xml", lang.folderName);
                }
                IDataAccess db = DBFactory.CreateDB("XML");
                int layerNo = (int)((result & 0xFF000000) >> 24);
                int serviceno = (result & 0x00FF0000) >> 16;
                int subfucNo = (result & 0x0000FF00) >> 8;
                int errorCode = result & 0x000000FF;
                db.SetCofig(path);
                string detail = "";

                DataRow dr;
                try
                {
                    dr = db.GetRow(layerNo, "TableLayerCode");
                    if (dr != null)
                    {
                        detail = dr["DESCRIPTION"].ToString() ?? "";
                    }
                }
                catch { }
                try
                {
                    dr = db.GetRow(serviceno, "TableServiceCode", "layFlag", layerNo, 16);
                    if (dr != null)
                    {
                        detail += dr["DESCRIPTION"].ToString();
                    }

                }
                catch { }
                try
                {
                    dr = db.GetRow(subfucNo, "TableSubFunCode", "layFlag", layerNo, 16);
                    if (dr != null)
                    {
                        detail += dr["DESCRIPTION"].ToString();
                    }
                }
                catch { }
                try
                {
                    dr = db.GetRow(errorCode, "TableErrorCode", "layFlag", layerNo, 16);
                    string detail1 = "";
                    if (dr != null)
                    {
                        detail1 = dr["DESCRIPTION"].ToString();
                        try
                        {
                            string agile = dr["REASON"].ToString();
                            string method = dr["METHOD"].ToString();

                            detail1 = detail1 + "\n" + agile + "\n" + method;
                        }
                        catch { }

                        detail += detail1;
                    }
                }
                catch { }
                string information = string.Format("{0}:{1}:{2}", caption, Convert.ToString(result, 16).PadLeft(8, '0'), detail);
                if (isShow)
                {
                    MessageBox.Show(information);
                }
                return information;
            }
            catch(Exception ee)
            {
                // On failure, the exception text and stack trace are returned in place of the
                // formatted message. No box is shown even when isShow is true.
                return ee + ee.StackTrace;
            }
        }
    }
}
