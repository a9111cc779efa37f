/*
 * Unit tests that pin the behaviour of static helpers on Globals: text validators, HTML tag
 * removal, rounding at a power of ten, amounts written in Chinese capital numerals, shift-code
 * mapping, comparison rules, elapsed-time helpers, the empty-DataSet check and tree search by node
 * name. Each Fact calls the helpers directly with literal input and asserts the exact result, so
 * the tests share no state and can run in any order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Core.Mes.Client.Common.Tests
{
    public class GlobalsRulesTests
    {
        [Fact]
        public void ValidatorsMatchWhatTheyName()
        {
            Assert.True(Globals.IsEMail("user@example.com"));
            Assert.False(Globals.IsEMail("user.example.com"));
            Assert.True(Globals.IsPhoneNumber("13800138000"));
            Assert.False(Globals.IsPhoneNumber("phone"));
            Assert.True(Globals.IsIPAddress("192.168.1.10"));
            Assert.False(Globals.IsIPAddress("192-168-1-10"));
            Assert.True(Globals.IsChinese("中文"));
            Assert.False(Globals.IsChinese("latin"));
            Assert.True(Globals.IsDoubleByteChar("ｙ"));
            Assert.False(Globals.IsDoubleByteChar("y"));
            Assert.Equal("x", Globals.RemoveHtmlTags("<b>x</b>"));
            // A lone '<' with no closing '>' is not treated as a tag, so the text comes back
            // unchanged.
            Assert.Equal("1 < 2", Globals.RemoveHtmlTags("1 < 2"));
            Assert.True(Globals.IsFloat("1.5"));
            Assert.False(Globals.IsFloat("1a5"));
            Assert.True(Globals.IsInt("42"));
            // A leading minus sign is rejected, so only unsigned digit strings count as integers.
            Assert.False(Globals.IsInt("-42"));
            Assert.True(Globals.IsValiable("[0-9]+", "123"));
            // "123a" fails even though it starts with digits, so the pattern has to match the
            // whole input, not just part of it.
            Assert.False(Globals.IsValiable("[0-9]+", "123a"));
        }

        [Fact]
        public void XYFullUnitRoundsHalfToEvenAtThePowerOfTen()
        {
            // A digits argument of 1 rounds at the tens: 125 is a tie and goes to the even tens
            // digit (120), 135 goes up to 140, and -127 is not a tie and rounds to -130.
            Assert.Equal("120", Globals.XYFullUnit("125", 1));
            Assert.Equal("140", Globals.XYFullUnit("135", 1));
            Assert.Equal("-130", Globals.XYFullUnit("-127", 1));
            // A negative digits argument pads to that many decimals instead, so -2 turns "1.2"
            // into "1.20".
            Assert.Equal("1.20", Globals.XYFullUnit("1.2", -2));
            // Non-numeric input yields an empty string rather than an exception.
            Assert.Equal("", Globals.XYFullUnit("x", 1));
            Assert.Equal("1.20", Globals.ValWithDigits("1.2", 2));
            Assert.Equal("2", Globals.ValWithDigits("1.6", 0));
        }

        [Fact]
        public void ConvertNumberToChineseReadsCents()
        {
            // The input is read in cents, so the last two digits are jiao and fen: "12345" is
            // 123.45.
            Assert.Equal("壹佰贰拾叁元肆角伍分", Globals.ConvertNumberToChinese("12345"));
            // 1000100 cents is 10001.00: the run of zeros inside the integer part is written once
            // as 零, and zero jiao and fen are still spelled out.
            Assert.Equal("壹万零壹元零角零分", Globals.ConvertNumberToChinese("1000100"));
            Assert.Equal("壹万元零角零分", Globals.ConvertNumberToChinese("1000000"));
            // Input below one jiao produces only the fen part, with no yuan or jiao.
            Assert.Equal("伍分", Globals.ConvertNumberToChinese("5"));
            Assert.Equal("零元整", Globals.ConvertNumberToChinese(""));
        }

        [Fact]
        public void ClassConvertAndValIsEligible()
        {
            // Codes map to characters with or without a leading zero (1 to 甲, 4 to 丁), and a code
            // outside the mapping such as 9 gives "".
            Assert.Equal("甲", Globals.ClassConvert("01"));
            Assert.Equal("丁", Globals.ClassConvert("4"));
            Assert.Equal("", Globals.ClassConvert("9"));
            // The operator picks the bound: ">" compares the value with the second argument (2 > 1
            // holds), "<=" with the third (6 <= 5 fails), "=" compares text, a non-numeric bound
            // makes the check fail, and an unknown operator passes.
            Assert.True(Globals.ValIsEligible(">", "1", "", "2"));
            Assert.False(Globals.ValIsEligible("<=", "", "5", "6"));
            Assert.True(Globals.ValIsEligible("=", "A", "", "A"));
            Assert.False(Globals.ValIsEligible(">=", "x", "", "1"));
            Assert.True(Globals.ValIsEligible("?", "", "", ""));
        }

        [Fact]
        public void TimeSpansInMinutesAndSeconds()
        {
            DateTime start = new DateTime(2026, 1, 1, 8, 0, 0);

            // 91 seconds comes out as 2 whole minutes, not 1, while the seconds variant returns
            // the exact 91.
            Assert.Equal(2, Globals.caculateTime(start, start.AddSeconds(91)));
            Assert.Equal(91, Globals.caculateTimeSeconds(start, start.AddSeconds(91)));
            // An end one minute before the start still gives a positive count, so reversing the
            // two times does not by itself produce 0.
            Assert.True(Globals.caculateTime(start, start.AddMinutes(-1)) > 0);
            // A start one day after the current time gives 0.
            Assert.Equal(0, Globals.caculateTime(DateTime.Now.AddDays(1), DateTime.Now));
            // JudgeTime returns 0 when the second time is earlier than the first.
            Assert.Equal(0, Globals.JudgeTime(start, start.AddMinutes(-1)));
        }

        [Fact]
        public void IsNullDataAndFindParentNode()
        {
            // A DataSet with no tables at all counts as null data.
            Assert.True(Globals.IsNullData(new DataSet()));
            TreeNode root = new TreeNode { Name = "01" };
            TreeNode child = root.Nodes.Add("0101", "a");
            child.Nodes.Add("010101", "b");

            // Nodes.Add(key, text) sets Name to the key, and the search goes below the root by
            // Name; a name that is not there gives null.
            Assert.Same(child, Globals.findParentNode(root, "0101"));
            Assert.Null(Globals.findParentNode(root, "02"));
        }
    }
}
