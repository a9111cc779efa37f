/*
 * Static helpers for a WinForms client: filling combo boxes and grids from DataSets, checking
 * strings with regexes or parsing, rounding and formatting numbers, spelling amounts in Chinese
 * capital numerals, measuring time spans, exporting grids to Excel and opening forms from other
 * assemblies. Most members stand alone and are called directly by forms. The only shared paths are
 * that the fill helpers all read column 0 as the value and column 1 as the text. XYFullUnit
 * formats through ValWithDigits, and several checks reuse IsDouble. No static state is kept
 * between calls.
 */
using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using AxSHDocVw;
using CoreFS.CA06;

namespace Core.Mes.Client.Common
{
    public class Globals
    {
        /// <summary>
        /// Builds one ValueListItem per row of the first table, with column 0 as ID and column 1 as
        /// Name, and binds the list as the DataSource; nothing happens unless the table has at
        /// least two columns.
        /// </summary>
        public static void FillComboxItems(ComboBox cmbx, DataSet dset)
        {
            if (dset.Tables.Count > 0 && dset.Tables[0].Columns.Count > 1)
            {
                ArrayList arrLst = new ArrayList();
                for (int i = 0; i < dset.Tables[0].Rows.Count; i++)
                {
                    arrLst.Add(new ValueListItem(dset.Tables[0].Rows[i][0].ToString(), dset.Tables[0].Rows[i][1].ToString()));                 
                }
                cmbx.DataSource = arrLst;
                // These strings must match the ValueListItem property names, or binding falls back
                // to ToString, which is the name.
                cmbx.DisplayMember = "Name";
                cmbx.ValueMember = "ID";
            }
        }

        public static void FillComboxItems(ComboBox cmbx, DataSet dset, string filterCondition)
        {
            if (dset.Tables.Count > 0 && dset.Tables[0].Columns.Count > 1)
            {
                // The RowFilter is set on the table's shared DefaultView and is still in place
                // after this returns, so later readers of that view see the same filtered rows.
                DataView dv = dset.Tables[0].DefaultView;
                dv.RowFilter = filterCondition;
                ArrayList arrLst = new ArrayList();
                for (int i = 0; i < dv.Count; i++)
                {
                    arrLst.Add(new ValueListItem(dv[i][0].ToString(), dv[i][1].ToString()));
                }
                cmbx.DataSource = arrLst;
                cmbx.DisplayMember = "Name";
                cmbx.ValueMember = "ID";
            }
        }

        /// <summary>
        /// Appends items without clearing first, so calling it twice on the same editor lists every
        /// row twice.
        /// </summary>
        public static void FillUltraComboItems(UltraComboEditor ulcme, DataSet dset)
        {
            if (dset.Tables.Count > 0 && dset.Tables[0].Columns.Count > 1)
            {
                for (int i = 0; i < dset.Tables[0].Rows.Count; i++)
                {
                    ulcme.Items.Add(dset.Tables[0].Rows[i][0].ToString(), dset.Tables[0].Rows[i][1].ToString());
                }
            }
        }

        /// <summary>
        /// Unlike the other fill helpers, this clears the editor first and needs only one column;
        /// column 0 becomes the item value and its display text.
        /// </summary>
        public static void FillUlcmeItems(UltraComboEditor ulcme, DataTable dt)
        {
            if (dt.Columns.Count > 0)
            {
                ulcme.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ulcme.Items.Add(dt.Rows[i][0].ToString());
                }
            }
        }

        public static void FillUltraComboItems(UltraComboEditor ulcme, DataSet dset, string filterCondition)
        {
            if (dset.Tables.Count > 0 && dset.Tables[0].Columns.Count > 1)
            {
                DataView dv = dset.Tables[0].DefaultView;
                dv.RowFilter = filterCondition;
                for (int i = 0; i < dv.Count; i++)
                {
                    ulcme.Items.Add(dv[i][0].ToString(), dv[i][1].ToString());
                }
            }
        }

        public static void FillUltraComboItems(UltraComboEditor ulcme, DataTable dt)
        {
            if (dt.Columns.Count > 1)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ulcme.Items.Add(dt.Rows[i][0].ToString(), dt.Rows[i][1].ToString());
                }
            }
        }

        /// <summary>
        /// Reads columns by the names BASECODE and BASENAME rather than by position, so the view
        /// must contain both; an empty view adds nothing.
        /// </summary>
        public static void FillUltraComboItems(UltraComboEditor ulcme, DataView dv)
        {
            if (dv.Count > 0)
            {
                for (int i = 0; i < dv.Count; i++)
                {
                    ulcme.Items.Add(dv[i]["BASECODE"].ToString(), dv[i]["BASENAME"].ToString());
                }
            }
        }

        public static void FillUlcmItemsAddEmpty(UltraComboEditor ulcme, DataSet dset)
        {
            // The blank entry goes in first so it sits at the top, ahead of the rows appended by
            // the call below.
            ulcme.Items.Add("", "空");
            FillUltraComboItems(ulcme, dset);
        }

        public static void FillUlcmItemsAddEmpty(UltraComboEditor ulcme, DataSet dset, string filterCondition)
        {
            ulcme.Items.Add("", "空");
            FillUltraComboItems(ulcme, dset, filterCondition);
        }

        /// <summary>
        /// Returns true only when the text parses as a double strictly greater than zero; "0",
        /// "-1", null and text that does not parse all give false.
        /// </summary>
        public static bool Is_Below_zero(string str)
        {
            try
            {
                if (IsDouble(str) && double.Parse(str) > 0) return true;
                else return false;
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// After a row is deleted, selects the row that moved into the deleted index, or the row
        /// before it if the deleted row was the last. Example: with 4 rows left and delRowIndex 4,
        /// 4+1 &lt;= 4 fails, so row 3 is chosen.
        /// </summary>
        public static void GridAfterDelRow_ReSelectRow(ref UltraGrid grid, int delRowIndex)
        {
            if (grid.Rows.Count == 0) return;

            if (delRowIndex + 1 <= grid.Rows.Count)
            {
                grid.Rows[delRowIndex].Activate();
                grid.Rows[delRowIndex].Selected = true;
            }
            else
            {
                grid.Rows[delRowIndex - 1].Activate();
                grid.Rows[delRowIndex - 1].Selected = true;
            }
        }

        /// <summary>        ///
        /// 取大于十的整数        ///
        /// </summary>        ///         /// <param name="sOriVal"></param>        /// <param name="ten_interval"></param>        /// <returns></returns>        ///
        public static string XYFullUnit(string sOriVal, sbyte ten_interval)
        {
            // Rounds to a multiple of 10^ten_interval, with exact halves going to the even
            // neighbour. Example: "1250" with 2 gives 12.5, and 12 is even, so "1200"; "1350"
            // gives 13.5, and 13 is odd, so "1400". A negative interval such as -2 rounds
            // "3.14159" to 3.14 and pads it to two decimals.
            try
            {
                decimal iMul = Convert.ToDecimal(Math.Pow(10, ten_interval));
                decimal dResult = decimal.Parse(sOriVal) / iMul;
                // Zero also counts as non-positive here, but negating zero leaves it unchanged, so
                // the result is still 0.
                bool bFuhao = dResult > 0;//正负号
                dResult = Math.Abs(dResult);//取绝对值                
                // The cast to int throws OverflowException when the scaled value is larger than
                // int.MaxValue; the catch below turns that, like any parse failure, into an empty
                // string.
                int iIntPart = (int)dResult;//当前开始的那位                
                if (dResult - iIntPart < (decimal)0.5)
                {
                    dResult = iIntPart * iMul;
                }
                else if (dResult - iIntPart > (decimal)0.5)
                {
                    dResult = (iIntPart + 1) * iMul;
                }
                else
                {
                    if (iIntPart % 2 == 0)
                        dResult = iIntPart * iMul;
                    else
                        dResult = (iIntPart + 1) * iMul;
                }
                if (!bFuhao)
                    dResult = 0 - dResult;
                // A non-negative interval returns the decimal's own text, while a negative one
                // fixes the number of decimals to the interval's size.
                if (ten_interval >= 0)
                    return dResult.ToString();
                else
                    return ValWithDigits(dResult.ToString(), Math.Abs(ten_interval));
            }
            catch (Exception exp)
            {
                return "";
            }
        }

        /// <summary>        ///
        /// 格式化字符串        ///
        /// </summary>        ///         /// <param name="sVal"></param>        /// <param name="Digits"></param>        /// <returns></returns>
        public static string ValWithDigits(string sVal, int Digits)
        {
            // Builds a custom format of "0" followed by a dot and Digits zeros, e.g. Digits 3
            // gives "0.000", so "2.5" becomes "2.500"; Digits of zero or less rounds to a whole
            // number. Returns "" when the text does not parse.
            try
            {
                decimal decVal = decimal.Parse(sVal);
                string formatStr = "0";
                if (Digits > 0)
                {
                    formatStr += ".";
                    for (int i = 0; i < Digits; i++)
                        formatStr += "0";
                }
                return decVal.ToString(formatStr);
            }
            catch (Exception exp)
            {
                return "";
            }
        }

        /// <summary>
        /// 单元格复制
        /// </summary>
        /// <param name="strMessage"></param>
        public static void cellCopy(string strMessage)
        {
            // Passing false leaves the text on the clipboard only while this process is running.
            Clipboard.SetDataObject(strMessage, false);
        }

        /// <summary>
        /// True for a null table or one with no rows.
        /// </summary>
        public static bool IsNullTable(DataTable dt)
        {
            if (dt != null && dt.Rows.Count > 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Also allows hyphens, and an empty or all-blank string matches because of the *
        /// quantifier.
        /// </summary>
        public static bool IsOnlyLetterAndDigit(String toVerified)
        {
            Regex reg1 = new Regex(@"^[a-zA-Z0-9-]*$");
            return reg1.IsMatch(toVerified.Trim());
        }

        public static bool IsInt(string str)
        {
            // ASCII digits only, at least one; signs, spaces and decimal points all fail. Unlike
            // IsInt32, there is no range limit.
            Regex reg1 = new Regex(@"^[0123456789]+$");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// Uses int.Parse, so a sign and surrounding whitespace are accepted, but values outside
        /// the Int32 range fail.
        /// </summary>
        public static bool IsInt32(string sVal)
        {
            try
            {
                int.Parse(sVal);
                return true;
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// 正浮点数
        /// </summary>
        public static bool IsFloat(string str)
        {
            // Accepts unsigned forms such as "15", "1.5" and ".5" after trimming, but not "1." or
            // a leading sign.
            Regex reg1 = new Regex(@"^[0-9]*(\.)?[0-9]+$", RegexOptions.IgnoreCase);
            return reg1.IsMatch(str.Trim());
        }

        /// <summary>
        /// 判断是否为双精度浮点数
        /// </summary>
        /// <param name="sVal"></param>
        /// <returns></returns>
        public static bool IsDouble(string sVal)
        {
            try
            {
                // Parses with the current culture, so the accepted decimal and group separators
                // depend on the machine settings.
                double.Parse(sVal);
                return true;
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// 数字
        /// </summary>
        public static bool IsNumber(string str)
        {
            // The lookahead requires a digit either first or right after a leading dot, so "-3",
            // ".5" and "12." match while "", "." and "+" do not.
            Regex reg1 = new Regex(@"^[+-]?(?=[.]?[0123456789])[0123456789]*[.]?[0123456789]*$");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 日期
        /// </summary>
        public static bool IsNotDateTime(string str)
        {
            // Returns true when the text cannot be read as a date or time in the current culture.
            DateTime dt = new DateTime();
            return !DateTime.TryParse(str, out dt);
        }

        /// <summary>
        /// 邮编
        /// </summary>
        public static bool IsPostCode(string str)
        {
            Regex reg1 = new Regex(@"^[0123456789]{6}$");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 身份证
        /// </summary>
        public static bool IsCode(string str)
        {
            // Accepts 15 to 18 ASCII digits only, so any letter in the string fails the match.
            Regex reg1 = new Regex(@"^[0123456789]{15,18}$");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断是否为正确的邮件地址的正则表达式模式
        /// </summary>
        public static bool IsEMail(string str)
        {
            // The pattern is not anchored, so it is true when an address-shaped part appears
            // anywhere in the string.
            Regex reg1 = new Regex(@"\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断是否为固定电话、手机
        /// </summary>
        public static bool IsPhoneNumber(string str)
        {
            // Unanchored like IsEMail: any run of 7 or 8 digits anywhere in the text is enough to
            // return true.
            Regex reg1 = new Regex(@"((\d{3,4})|\d{3,4}-)?\d{7,8}(-\d{3})*");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断一段文字中是否含有中文
        /// </summary>
        public static bool IsChinese(string str)
        {
            // True if at least one character falls in the CJK block U+4E00 to U+9FA5.
            Regex reg1 = new Regex(@"[\u4e00-\u9fa5]");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断是否为全角
        /// </summary>
        public static bool IsDoubleByteChar(string str)
        {
            // True if any character has a code point above U+00FF.
            Regex reg1 = new Regex(@"[^\x00-\xff]");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断一段文字中是否含有URL
        /// </summary>
        public static bool IsURLAddress(string str)
        {
            Regex reg1 = new Regex(@"[a-zA-z]+://[^s]*");
            return reg1.IsMatch(str);
        }

        /// <summary>
        /// 判断是否为ip
        /// </summary>
        public static bool IsIPAddress(string str)
        {
            // Unanchored and checks only the shape: four digit runs joined by dots, with no limit
            // on each part's value.
            Regex reg1 = new Regex(@"\d+\.\d+\.\d+\.\d+");
            return reg1.IsMatch(str);
        }
        
        /// <summary>        ///
        /// 用正则表达式清除HTML标记        ///
        /// </summary>        ///
        /// <param name="toEvaluate">待处理的字符串</param>        ///
        /// <returns>经过处理的字符串</returns>
        public static string RemoveHtmlTags(string toEvaluate)
        {
            // Removes '<' followed by a letter or '/' up to the next '>', so "<b>x</b>" gives "x"
            // while "a < b" is kept because a space follows '<'.
            Regex r = new Regex(@"<[a-zA-Z/][^>]*>", RegexOptions.IgnoreCase);
            return r.Replace(toEvaluate, "");
        }

        /// <summary>
        /// 验证字符串是否符合正则表达式
        /// </summary>
        /// <param name="RegexExpression"></param>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsValiable(string RegexExpression, string str)
        {
            // Only the first match is compared with the whole input, so pattern \d+ against "12a"
            // finds "12" and returns false. Matching ignores case.
            bool result = false;
            Regex reg = new Regex(RegexExpression, RegexOptions.IgnoreCase);
            Match m = reg.Match(str);
            if (m.Success)
            {
                if (m.Value == str)
                    result = true;
            }
            return result;
        }

        /// <summary>        ///
        /// DataSet是否含有数据        ///
        /// </summary>        ///
        /// <param name="ds"></param>        ///
        /// <returns></returns>
        public static bool IsNullData(DataSet ds)
        {
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return true;
            else
                return false;
        }

        public static bool ValIsEligible(string sSign, string sMin, string sMax, string sRealVal)
        {
            try
            {
                // The > and >= cases read only sMin, and the < and <= cases read only sMax. Any
                // sign not listed leaves the switch and returns true, and any parse failure
                // returns false.
                switch (sSign)
                {
                    case ">":
                        return double.Parse(sMin) < double.Parse(sRealVal);
                    case ">=":
                        return double.Parse(sMin) <= double.Parse(sRealVal);
                    case "=":
                        // A non-numeric sMin makes this an exact, case-sensitive string
                        // comparison.
                        if (IsDouble(sMin))
                            return double.Parse(sMin) == double.Parse(sRealVal);
                        else
                            return (sMin == sRealVal);
                    case "<":
                        return double.Parse(sMax) > double.Parse(sRealVal);
                    case "<=":
                        return double.Parse(sMax) >= double.Parse(sRealVal);
                }
            }
            catch (Exception exp)
            {
                return false;
            }
            return true;
        }

        /// <summary>        ///
        /// 数字转换为汉字数字,只能转换整数        ///
        /// </summary>        ///
        /// <param name="strNum"></param>        ///
        /// <returns></returns>
        public static string ConvertNumberToChinese(string strNum)
        {
            // The input is an amount in fen: its last two characters are jiao and fen, and the
            // rest is yuan. Example: "12345" gives "壹佰贰拾叁元肆角伍分". An empty string gives "零元整", and
            // "5" gives just "伍分".
            string[] number ={"零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
            string[] digit ={ "", "拾", "佰", "仟" };
            string[] bit ={ "元", "万", "亿", "万亿" };
            string strFraction, str;
            if (strNum.Length > 2)
            {
                str = strNum.Substring(0, strNum.Length - 2);
                strFraction = strNum.Substring(strNum.Length - 2, 2);
            }
            else
            {
                str = "";
                strFraction = strNum;
            }
            string strCex = "";
            // Jiao is only written when two fraction digits exist, and a zero digit is still
            // written out, so "1000" ends in "零角零分".
            if (strFraction.Length == 2)
            {
                int intVal = Convert.ToInt32(strFraction.Substring(0, 1));
                strCex = number[intVal] + "角";
            }
            if (strFraction.Length > 0)
            {
                int intVal = Convert.ToInt32(strFraction.Substring(strFraction.Length - 1, 1));
                strCex = strCex + number[intVal] + "分";
            }
            if (strFraction.Length == 0)
            {
                if (str.Length == 0)
                    strCex = "零元整";
                else
                    strCex = "整";
            }

            string result = "";
            int i = 0;
            // Splits the yuan digits into groups of four from the right, with the leftmost group
            // holding the remainder. Example: 6 digits gives a group of 2 and then a group of 4.
            // The bit table has four units, so more than 16 yuan digits runs past its end.
            int section = str.Length % 4;
            int sectionCount = section > 0 ? str.Length / 4 + 1 : str.Length / 4;
            for (int j = sectionCount; j > 0; j--)
            {
                int tetrad = 4;
                if (j == sectionCount && section != 0)
                {
                    tetrad = section;
                }
                string s = str.Substring(i, tetrad);
                int length = s.Length;
                for (int k = 0; k < length; k++)
                {
                    int intVal = Convert.ToInt32(s.Substring(k, 1));
                    if (intVal == 0)
                    {
                        // A zero is written only before a non-zero digit and never twice in a row,
                        // so the group "1005" becomes "壹仟零伍".
                        if (k < length - 1 && Convert.ToInt32(s.Substring(k + 1, 1)) > 0 && !result.EndsWith(number[intVal]))
                        {
                            result = result + number[intVal];
                        }
                    }
                    else
                    {
                        // C# binds | tighter than &&, so this drops "壹" only for a 1 in the tens
                        // place when the result is empty or ends in 零. Example: "10" yuan gives
                        // "拾元", not "壹拾元".
                        if (!(intVal == 1 && result.EndsWith(number[0]) | result.Length == 0 && k == length - 2))
                        {
                            result = result + number[intVal];
                        }
                        result = result + digit[length - k - 1];
                    }
                }
                i = i + tetrad;
                if (j > 1)
                {
                    // A middle group that is all zeros gets no unit of its own; the last group
                    // always gets 元.
                    if (Convert.ToInt32(s) != 0)
                    {
                        result = result + bit[j - 1];
                    }
                }
                else
                {
                    result = result + bit[j - 1];
                }
            }
            return result + strCex;
        }

        /**//// <summary>        ///
        /// 打开其他程序集的窗体        ///
        /// </summary>        ///
        /// <param name="vParentFrm">父窗体</param>        ///
        /// <param name="vAssemblyName">窗体程序集名称"Core.Mes.Client.CA07"</param>        ///
        /// <param name="vClassName">窗体名称"Core.Mes.Client.CA07.CA07_Base"</param>        ///
        /// <param name="vCaption">显示标题</param>
        public static void OpenOtherAssemblyForm(Form vParentFrm, string vKey,
            string vAssemblyName, string vClassName, string vCaption)
        {
            // If an open MDI child already has this key, it is brought forward and no new form is
            // made; this check uses FrmBase.Key, so every child is cast to FrmBase.
            foreach (Form frm in vParentFrm.MdiChildren)
            {
                if ((frm as FrmBase).Key == vKey)
                {
                    frm.Activate();
                    return;
                }
            }
            try
            {
                System.Reflection.Assembly assembly = System.Reflection.Assembly.Load(vAssemblyName);
                Type type = assembly.GetType(vClassName);
                System.Diagnostics.Debug.Assert(type.IsSubclassOf(typeof(FrmBase)));
                // Passing true lets a non-public parameterless constructor be used. Load,
                // type-lookup and construction errors are all shown in a message box by the catch
                // below.
                FrmBase child = Activator.CreateInstance(type, true) as FrmBase;
                ((Form)child).MdiParent = vParentFrm;
                child.Text = vCaption;
                child.Key = vKey;
                child.Show();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
        }

        /// <summary>
        /// 班次代码转换为班次名称
        /// </summary>
        /// <param name="szClassID">班次代码</param>
        /// <returns>甲、乙、丙、丁</returns>
        public static string ClassConvert(string szClassID)
        {
            if (szClassID.Trim() == "") return "";
            // A two-character code keeps only its second character, so "01" and "1" both map to 甲.
            // The length check uses the untrimmed string, and any other code returns "".
            if (szClassID.Length == 2) szClassID = szClassID.Substring(1);
            string szClass = "";

            switch (szClassID)
            {
                case "1":
                    szClass = "甲";
                    break;
                case "2":
                    szClass = "乙";
                    break;
                case "3":
                    szClass = "丙";
                    break;
                case "4":
                    szClass = "丁";
                    break;
            }
            return szClass;
        }

        /// <summary>        ///
        /// 两个时间相差的分钟数       ///
        /// </summary>        ///
        /// <param name="startTime"></param>        ///
        /// <param name="endTime"></param>        ///
        /// <returns></returns>
        public static int caculateTime(DateTime startTime, DateTime endTime)
        {
            // When end is after start, returns the rounded minutes between them. When end is
            // earlier, counts from start to now instead, or 0 if start is in the future. Example:
            // start 10:00, end 9:00 and now 10:30 give 30. Equal times give 0.
            int iMinuteSpan = 0;
            if (endTime > startTime)
            {
                TimeSpan ts = endTime - startTime;
                // Math.Round rounds exact halves to even, so 2.5 minutes becomes 2.
                iMinuteSpan = Convert.ToInt32(Math.Round(ts.TotalMinutes));
            }
            else if (startTime != endTime)
            {
                //计算到现在的时间结束
                if (startTime > System.DateTime.Now)
                    iMinuteSpan = 0;
                else
                {
                    TimeSpan ts = System.DateTime.Now - startTime;
                    iMinuteSpan = Convert.ToInt32(Math.Round(ts.TotalMinutes));
                }
            }
            return iMinuteSpan;
        }

        /// <summary>
        /// 两个时间相差秒数
        /// </summary>
        /// <param name="startTime"></param>
        /// <param name="endTime"></param>
        /// <returns></returns>
        public static int caculateTimeSeconds(DateTime startTime, DateTime endTime)
        {
            // Same rules as caculateTime, in whole rounded seconds.
            int iSecondSpan = 0;
            if (endTime > startTime)
            {
                TimeSpan ts = endTime - startTime;
                iSecondSpan = Convert.ToInt32(Math.Round(ts.TotalSeconds));
            }
            else if (startTime != endTime)
            {
                //计算到现在的时间结束
                if (startTime > System.DateTime.Now)
                    iSecondSpan = 0;
                else
                {
                    TimeSpan ts = System.DateTime.Now - startTime;
                    iSecondSpan = Convert.ToInt32(Math.Round(ts.TotalSeconds));
                }
            }
            return iSecondSpan;
        }

        /// <summary>
        /// Like caculateTime without the fall-back to the current time: anything other than end
        /// after start gives 0.
        /// </summary>
        public static int JudgeTime(DateTime startTime, DateTime endTime)
        {
            int iMinuteSpan = 0;
            if (endTime > startTime)
            {
                iMinuteSpan = Convert.ToInt32(Math.Round((endTime - startTime).TotalMinutes));
            }
            return iMinuteSpan;
        }

        #region 导出数据到Excel

        /// <summary>        ///
        /// ulGrid内容导出到Excel        ///
        /// </summary>        ///
        /// <param name="ulGrid"></param>
        /// <param name="sFileName">默认打印的文件名</param>
        public static void ulGridToExcel(UltraGrid ulGrid, string sFileName)
        {
            try
            {
                // The handler is attached before export so each cell can be skipped or swapped for
                // its display text.
                Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter ultraGridExcelExporter1 = new Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter();
                ultraGridExcelExporter1.CellExporting += new Infragistics.Win.UltraWinGrid.ExcelExport.CellExportingEventHandler(ultraGridExcelExporter1_CellExporting);
                SaveFileDialog savedia = new SaveFileDialog();
                // Returns before the save dialog is shown when the grid has no rows.
                if (ulGrid.Rows.Count == 0) { MessageBox.Show("没有数据!", "提示"); return; }
                // The suggested file name gets a two-digit year, month and day appended.
                savedia.FileName = sFileName + DateTime.Now.ToString("yyMMdd");
                savedia.Filter = "Excel文件(*.xls)|*.xls";
                if (savedia.ShowDialog() == DialogResult.OK)
                {
                    string filename = savedia.FileName;
                    ultraGridExcelExporter1.Export(ulGrid, filename);
                    //打开
                    System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo(filename);
                    psi.WorkingDirectory = Path.GetDirectoryName(filename);
                    System.Diagnostics.Process.Start(psi);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show("导出失败,原因:" + exp.Message);
            }
        }

        /// <summary>
        /// Cancels cells in columns laid out as label-only. For columns with an editor control or
        /// value list, it exports the text shown in the grid rather than the stored value. Any
        /// exception here is ignored, so one bad cell does not stop the export.
        /// </summary>
        public static void ultraGridExcelExporter1_CellExporting(object sender, CellExportingEventArgs e)
        {
            try
            {
                if (e.GridColumn.RowLayoutColumnInfo.LabelPosition == LabelPosition.LabelOnly)
                {
                    e.Cancel = true;
                }
                if (e.GridColumn.EditorControl != null || e.GridColumn.ValueList != null)
                {
                    e.Value = e.GridRow.GetCellText(e.GridColumn);
                }
            }
            catch { }
        }

        public static void ClearUlGridFilter(UltraGrid ulGrid)
        {
            // Clears filters on the first band only; child bands keep theirs.
            ulGrid.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();
        }

        public static void AddUlGridFilter(UltraGrid ulGrid)
        {
            // Sets filtering on the layout's Override, which applies to every band that does not
            // set its own value.
            ulGrid.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.True;
        }
        #endregion

        /// <summary>
        /// Depth-first search for the node whose Name equals parentKey, assuming names grow longer
        /// deeper in the tree. The first child whose name is longer than the key ends the search of
        /// that level with null, so its later siblings are never checked.
        /// </summary>
        public static TreeNode findParentNode(TreeNode preLvlNode, string parentKey)
        {
            if (preLvlNode.Name == parentKey)
                return preLvlNode;
            foreach (TreeNode node in preLvlNode.Nodes)
            {
                if (node.Name.Length <= parentKey.Length)
                {
                    if (node.Nodes.Count > 0)
                    {
                        TreeNode foundNode = findParentNode(node, parentKey);
                        if (foundNode != null)
                            return foundNode;
                    }
                    else
                    {
                        if (node.Name == parentKey)
                            return node;
                    }
                }
                else
                    return null;
            }
            return null;
        }

    }

    /// <summary>
    /// An ID and name pair used as combo box items; ToString returns the name so the control shows
    /// readable text.
    /// </summary>
    public class ValueListItem
    {
        private string _id = "";
        private string _name = "";

        public ValueListItem(string sID, string sName)
        {
            this._id = sID;
            this._name = sName;
        }

        public string ID
        {
            get { return this._id; }
            set { this._id = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        public override string ToString()
        {
            return this._name;
        }
    }
}
