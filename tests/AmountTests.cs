/*
 * xUnit tests of Amount. Configured builds a till that differs only by its amount key. Read
 * performs one pass in a fixed order: Init, table value, SetDefault, SetAmount, then the window
 * handles. The facts check key-path parsing, the success result, Equals, the zero and negative
 * rules, and the reset done by Init.
 */
using System;
using FacePay;
using Xunit;

namespace FacePay.Tests
{
    public class AmountTests
    {
        private static Amount Configured(string amountkey)
        {
            Amount a = new Amount();
            a.title = "Till 1";
            a.tablekey = "1.1";
            a.defaultkey = "1.2";
            a.amountkey = amountkey;
            a.alipayName = "Alipay";
            a.wechatName = "WeChat";
            return a;
        }

        /// <summary>
        /// Init runs first because it clears amount, IsSuccess and amountHwnd. The handle 7 passed
        /// to SetAmount is the one the facts expect in amountHwnd.
        /// </summary>
        private static void Read(Amount a, string amount)
        {
            a.Init();
            a.tablevalue = "T1";
            a.SetDefault("10");
            a.SetAmount(amount, new IntPtr(7));
            a.alipayHwnd = new IntPtr(1);
            a.wechatHwnd = new IntPtr(2);
        }

        [Fact]
        public void KeyPathIsParsedAndEnablesItsItem()
        {
            Amount a = new Amount();
            // The empty segment between the two dots is dropped, so "1..2.3" gives {1, 2, 3}.
            a.tablekey = "1..2.3";
            a.wechatName = "WeChat";
            Assert.Equal(new[] { 1, 2, 3 }, a.TableKey);
            Assert.True(a.tableEnabled);
            Assert.True(a.wechatEnabled);
        }

        [Fact]
        public void ReadPassSucceedsWithTheReadAmount()
        {
            Amount a = Configured("1.3");
            Read(a, "12.50");
            Assert.True(a.IsSuccess);
            Assert.Equal(12.50m, a.amount);
            Assert.Equal(new IntPtr(7), a.amountHwnd);
        }

        [Fact]
        public void EqualsComparesConfigurationOnly()
        {
            Amount a = Configured("1.3");
            Amount b = Configured("1.3");
            Read(a, "12.50");
            Read(b, "3");
            // The read amounts 12.50 and 3 differ, yet the two tills are equal. A different amount
            // key or title makes them unequal.
            Assert.True(a.Equals(b));
            Assert.False(a.Equals(Configured("2.3")));
            b.title = "Till 2";
            Assert.False(a.Equals(b));
        }

        [Fact]
        public void ReadRules()
        {
            Amount a = Configured("1.3");
            // A zero amount is replaced by the default 10. A negative default is stored as its
            // absolute value, so "-12.5" gives 12.5.
            Read(a, "0");
            Assert.Equal(10m, a.amount);
            a.SetDefault("-12.5");
            Assert.Equal(12.5m, a.defaultvalue);

            // Unparsable text fails the pass, but the window handle is still recorded.
            Read(a, "abc");
            Assert.False(a.IsSuccess);
            Assert.Equal(new IntPtr(7), a.amountHwnd);
        }

        [Fact]
        public void InitClearsThePassUntilTheNextReads()
        {
            Amount a = Configured("1.3");
            Read(a, "12.50");
            a.Init();
            Assert.False(a.IsSuccess);
            Assert.Equal(0m, a.amount);
            Assert.Equal(IntPtr.Zero, a.amountHwnd);
        }
    }
}
