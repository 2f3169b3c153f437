/*
 * Pairs a 编号 string with an 答案 string, and both stay publicly settable after construction.
 */
namespace InteractiveAnsweringSystem
{
    public class AnswerList
    {
        /// <summary>
        ///  编号 
        /// </summary>
        public string 编号 { get; set; }
        /// <summary>
        /// 答案
        /// </summary>
        public string 答案 { get; set; }
        /// <summary>
        /// The first argument goes to 编号 and the second to 答案, with no null checks.
        /// </summary>
        public AnswerList(string bianhao, string daan)
        {
            this.编号 = bianhao;
            this.答案 = daan;
        }
    }
}
