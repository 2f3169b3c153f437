-- 互动答题系统的数据库：数据库文件不在时执行一次
-- 代表队信息.标识：代表队答题卡的十进制卡号，每个卡号后面跟一个回车换行（char(13,10)）
CREATE TABLE 代表队信息 (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    名称 TEXT,
    标识 TEXT,
    得分 DOUBLE DEFAULT 0
);

-- 题库.题目：题目的分值，不是数字时按 2 分算；答案：选项字母按顺序排好，如 AB
CREATE TABLE 题库 (
    序号 INTEGER PRIMARY KEY,
    题目 TEXT,
    答案 TEXT
);

-- 答题记录：组别是每次开始答题时的编号
CREATE TABLE data (
    组别 TEXT,
    序号 INT,
    时间 TEXT,
    姓名 TEXT,
    标识 TEXT,
    状态 TEXT,
    备注 TEXT,
    题目序号 INT,
    答案 TEXT
);
