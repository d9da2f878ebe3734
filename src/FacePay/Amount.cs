/*
 * Holds the settings and captured results for one amount read. Each key setter splits a
 * dot-separated string into an int array, marks its source enabled and adds one to TotalKey. Each
 * value setter records a captured result and adds one to TotalKeyCur. IsSuccess is true while the
 * two counts are equal, and amount returns the dynamic value when it is positive, otherwise the
 * default. Init clears only the captured side, so the same instance can be read again.
 */
using System;
using System.Windows.Forms;
namespace FacePay
{
    public class Amount
    {
        /// <summary>
        /// TotalKey counts key and name assignments, and TotalKeyCur counts value captures since
        /// the last Init; assigning the same key twice counts it twice.
        /// </summary>
        private int TotalKey = 0;
        private int TotalKeyCur = 0;

        private string _title = string.Empty;
        public string title { get { return _title; } set { _title = value; } }
        private string _tablekey = string.Empty;
        private int[] _TableKey;
        public int[] TableKey { get { return _TableKey; } set { _TableKey = value; } }
        /// <summary>
        /// For example "1.2.3" becomes {1,2,3}, and "1..2" becomes {1,2} because empty parts are
        /// dropped. A non-numeric part makes Convert.ToInt32 throw after the string, the enabled
        /// flag and TotalKey have already changed.
        /// </summary>
        public string tablekey
        {
            get { return _tablekey; }
            set
            {
                _tablekey = value;
                _tableEnabled = true;
                TotalKey++;
                //分组方式解析
                string[] split = value.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                int[] arr = new int[split.Length];
                for (int i = 0; i < split.Length; i++)
                { arr[i] = Convert.ToInt32(split[i]); }
                _TableKey = arr;
            }
        }
        private string _tablevalue = string.Empty;
        /// <summary>
        /// Every assignment counts as a capture, even an empty string.
        /// </summary>
        public string tablevalue { get { return _tablevalue; } set { _tablevalue = value; TotalKeyCur++; } }
        private bool _tableEnabled = false;
        public bool tableEnabled { get { return _tableEnabled; } set { _tableEnabled = value; } }

        private string _defaultkey = string.Empty;
        private int[] _defaultKey;
        private decimal _defaultvalue = 0;
        private bool _defaultEnabled = false;
        /// <summary>
        /// Parses the same way as tablekey and fails the same way on non-numeric parts.
        /// </summary>
        public string defaultkey
        {
            get { return _defaultkey; }
            set
            {
                _defaultkey = value;
                _defaultEnabled = true;
                TotalKey++;
                //分组方式解析
                string[] split = value.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                int[] arr = new int[split.Length];
                for (int i = 0; i < split.Length; i++)
                { arr[i] = Convert.ToInt32(split[i]); }
                _defaultKey = arr;
            }
        }
        public int[] DefaultKey { get { return _defaultKey; } set { _defaultKey = value; } }
        public decimal defaultvalue { get { return _defaultvalue; } }
        public bool defaultEnabled { get { return _defaultEnabled; } set { _defaultEnabled = value; } }
        /// <summary>
        /// The count rises only when the text parses, so an unparsable default leaves IsSuccess
        /// false. The value is stored as its absolute value, so "-5" gives 5.
        /// </summary>
        public void SetDefault(string value)
        {
            decimal d = 0;
            if (decimal.TryParse(value, out d))
            {
                _defaultvalue = Math.Abs(d); TotalKeyCur++;
            }
        }

        private string _amountkey = string.Empty;
        private decimal _amountvalue = 0;
        private bool _amountEnabled = false;
        private IntPtr _amountHwnd = IntPtr.Zero;
        private int[] _AmountKey;
        /// <summary>
        /// Parses the same way as tablekey and fails the same way on non-numeric parts.
        /// </summary>
        public string amountkey
        {
            get { return _amountkey; }
            set
            {
                _amountkey = value;
                _amountEnabled = true;
                TotalKey++;
                //分组方式解析
                string[] split = value.Split(new Char[] { '.' }, StringSplitOptions.RemoveEmptyEntries);
                int[] arr = new int[split.Length];
                for (int i = 0; i < split.Length; i++)
                { arr[i] = Convert.ToInt32(split[i]); }
                _AmountKey = arr;
            }
        }
        public int[] AmountKey { get { return _AmountKey; } set { _AmountKey = value; } }
        public decimal amountvalue { get { return _amountvalue; } }
        public bool amountEnabled { get { return _amountEnabled; } }
        public IntPtr amountHwnd { get { return _amountHwnd; } }
        /// <summary>
        /// The handle is stored even when parsing fails, but the count rises only on success. The
        /// amount keeps its sign, unlike SetDefault.
        /// </summary>
        public void SetAmount(string value, IntPtr hwnd)
        {
            _amountHwnd = hwnd;
            decimal d = 0;
            if (decimal.TryParse(value, out d))
            {
                _amountvalue = d;
                TotalKeyCur++;
            }
        }

        /// <summary>
        /// 取得金额，当动态金额大于0时以动态金额优先，否则返回默认金额
        /// </summary>
        public decimal amount
        {
            get
            {
                // With amountvalue 0 or -3 and defaultvalue 12.5, this returns 12.5; with
                // amountvalue 8 it returns 8.
                if (_amountvalue > 0)
                    return _amountvalue;
                else
                    return _defaultvalue;
            }
        }

        /// <summary>
        /// 金额是否获取成功,当检测的金额等于总共应检测的数量即为成功
        /// </summary>
        public bool IsSuccess { get { return TotalKey == TotalKeyCur; } }

        private string _alipayName = string.Empty;
        /// <summary>
        /// Each name assignment enables its source and adds one to TotalKey; each handle assignment
        /// adds a capture, even IntPtr.Zero.
        /// </summary>
        public string alipayName
        {
            get { return _alipayName; }
            set
            {
                _alipayName = value;
                alipayEnabled = true;
                TotalKey++;
            }
        }
        IntPtr _alipayHwnd = IntPtr.Zero;
        public IntPtr alipayHwnd
        {
            get { return _alipayHwnd; }
            set
            {
                _alipayHwnd = value;
                TotalKeyCur++;
            }
        }
        public bool alipayEnabled { get; set; }

        private string _wechatName = string.Empty;
        public string wechatName
        {
            get { return _wechatName; }
            set
            {
                _wechatName = value;
                wechatEnabled = true;
                TotalKey++;
            }
        }
        IntPtr _wechatHwnd = IntPtr.Zero;
        public IntPtr wechatHwnd
        {
            get { return _wechatHwnd; }
            set
            {
                _wechatHwnd = value;
                TotalKeyCur++;
            }
        }
        public bool wechatEnabled { get; set; }


        public Amount()
        {

        }

        /// <summary>
        /// Compares only the title, the key count and the default and amount key strings, not the
        /// table key, the names or the captured values. A null argument throws.
        /// </summary>
        public bool Equals(Amount d)
        {
            return d.title == this.title && d.TotalKey == this.TotalKey && d.defaultkey == this.defaultkey && d.amountkey == this.amountkey;
        }

        /// <summary>
        /// Keys, enabled flags and TotalKey are kept, so the instance again needs the same number
        /// of captures before IsSuccess holds.
        /// </summary>
        public void Init()
        {
            this.TotalKeyCur = 0;
            this._defaultvalue = 0;
            this._amountvalue = 0;
            this._amountHwnd = IntPtr.Zero;
            this._alipayHwnd = IntPtr.Zero;
            this._wechatHwnd = IntPtr.Zero;
            this._tablevalue = string.Empty;
        }
    }
}
