using System;

namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 香港金衡单位计量
    /// </summary>
    public class HongKongUnit
    {
        /// <summary>
        /// 当前重量总和
        /// </summary>
        string sumWeight = null;
        /// <summary>
        /// Empty until Sum has run once.
        /// </summary>
        public string SumWeight
        {
            get { return sumWeight; }
        }
        //分割符
        char splic1 = ' ';
        //分割符
        char splic2 = ' ';

        private int _jin;
        private int _liang;
        private int _qian;

        /// <summary>
        /// 把字符串转换成数字形式并求和
        /// </summary>
        public void Sum(string str)
        {
            bool flage = true;
            // The first punctuation character becomes the jin/liang separator and the second
            // becomes the liang/qian one. A null str is read as empty here, for the check below.
            foreach (char splic in str ?? "")
            {
                if (flage && Char.IsPunctuation(splic))
                {
                    this.splic1 = splic;
                    flage = false;
                }
                else if (!flage && Char.IsPunctuation(splic))
                {
                    this.splic2 = splic;
                    break;
                }
            }
            // Input shorter than 5 characters adds nothing and only reformats the running total.
            if (str == null || "".Equals(str.Trim()) || str.Trim().Length < 5)
            {
                this.sumWeight = this._jin + splic1.ToString() + this._liang.ToString("00") + splic2.ToString() + this._qian.ToString("00");
                return;
            }
            str = str.Trim();
            this._jin += GetJin(str);
            this._liang += Getliang(str);
            this._qian += Getqian(str);

            // The two digits after splic2 are the liang's decimals (qian, then tenths of a qian),
            // so 100 of them carry: 120 become 1 liang and 20.
            this._liang += this._qian / 100;
            this._qian = this._qian % 100;

            // 17 liang become 1 jin and 1 liang.
            this._jin += this._liang / 16;
            this._liang = this._liang % 16;

            // Liang and qian are padded to two digits, giving for example "3-01.04".
            this.sumWeight = this._jin + splic1.ToString() + this._liang.ToString("00") + splic2.ToString() + this._qian.ToString("00");
        }

        private int GetJin(string str)
        {
            int Jin = 0;
            Jin = Convert.ToInt32(str.Substring(0, str.IndexOf(splic1)));
            return Jin;
        }

        private int Getliang(string str)
        {
            int liang = 0;
            // The length is the position of the last splic2 in the text after splic1, so for
            // "3-05.12" liang is "05".
            liang = Convert.ToInt32(str.Substring(str.IndexOf(splic1) + 1, str.Substring(str.IndexOf(splic1) + 1).LastIndexOf(splic2)));
            return liang;
        }

        private int Getqian(string str)
        {
            int qian = 0;
            qian = Convert.ToInt32(str.Substring(str.LastIndexOf(splic2) + 1));
            return qian;
        }
    }
}
