// 替身：无线答题器接收器的 SDK（SWHidApi，一个 USB 设备）。
// 这里的接收器由一个文本文件喂数据，文件名在环境变量 SWHID_FILE 里：设了它就算插着一个接收器。
// 打开并启动以后，它自己的线程读出追加到文件里的每一行（一行一个数据包，
// 例如 {"AnswerKey":[{"ID":"1A2B","Key":"AB01"}]}），像设备那样从自己的线程用 msg 2 和这一行调用回调；
// SWHid_CloseDevice 让它停下。
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace RegClass
{
    public class SWHidApi
    {
        public delegate void CallbackDelegate(int msg, int param1, string param2);

        private static CallbackDelegate callback;
        private static int session;

        private static string FileName
        {
            get { return Environment.GetEnvironmentVariable("SWHID_FILE"); }
        }

        public static int SWHid_GetUsbCount()
        {
            return string.IsNullOrEmpty(FileName) ? 0 : 1;
        }

        public static bool SWHid_OpenDevice(int index)
        {
            return index < SWHid_GetUsbCount();
        }

        public static bool SWHid_GetDeviceSystemInfo(byte[] info)
        {
            byte[] name = Encoding.ASCII.GetBytes(Path.GetFileName(FileName));
            Array.Copy(name, info, Math.Min(name.Length, info.Length));
            return true;
        }

        public static void SWHid_CloseDevice()
        {
            Interlocked.Increment(ref session);
        }

        public static void SWHid_InitCallBack()
        {
            callback = null;
        }

        public static void SWHid_SetCallbackAddrWithJsonNoSort(CallbackDelegate cb)
        {
            callback = cb;
        }

        /// <summary>
        /// 从文件现在的末尾开始读，每读到完整的一行就回调一次
        /// </summary>
        public static void SWHid_StartRecvThread()
        {
            int mine = Interlocked.Increment(ref session);
            string file = FileName;
            if (!File.Exists(file))
            {
                File.WriteAllText(file, "");
            }
            long pos = new FileInfo(file).Length;
            Thread th = new Thread(() =>
            {
                while (mine == session)
                {
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        byte[] buf = new byte[Math.Max(0, fs.Length - pos)];
                        fs.Position = pos;
                        int n = fs.Read(buf, 0, buf.Length);
                        int end = n > 0 ? Array.LastIndexOf(buf, (byte)'\n', n - 1) : -1;
                        if (end >= 0)
                        {
                            pos += end + 1;
                            foreach (string line in Encoding.UTF8.GetString(buf, 0, end).Split('\n'))
                            {
                                if (line.Trim().Length > 0 && mine == session && callback != null)
                                {
                                    callback(2, 0, line.Trim());
                                }
                            }
                        }
                    }
                    Thread.Sleep(100);
                }
            });
            th.IsBackground = true;
            th.Start();
        }
    }
}
