/*
 * Property names mirror the packet's JSON keys exactly; these classes only hold data and do no
 * parsing or validation.
 */
using System.Collections.Generic;

namespace MyProject
{
    /// <summary>
    /// 接收器发来的数据包：{"AnswerKey":[{"ID":"1A2B","Key":"AB01"}]}
    /// </summary>
    public class ToJsonMy3
    {
        /// <summary>
        /// Null until it is assigned; nothing here creates the list.
        /// </summary>
        public List<AnswerKeyItem> AnswerKey { get; set; }
    }

    /// <summary>
    /// 一张卡的数据：ID 是十六进制卡号，Key 是答案加两位题目序号
    /// </summary>
    public class AnswerKeyItem
    {
        public string ID { get; set; }
        public string Key { get; set; }
    }
}
