/*
 * Holds one answer record: an integer sequence number and string fields, with no logic or
 * validation.
 */
namespace MyProject
{
    /// <summary>
    /// 一条答题数据
    /// </summary>
    public class DataList
    {
        public int xuhao { get; set; }
        public string time { get; set; }
        public string state { get; set; }
        public string biaoshi { get; set; }
        public string name { get; set; }
        public string daan { get; set; }
        public string beizhu { get; set; }
        public string timuxuhao { get; set; }
    }
}
