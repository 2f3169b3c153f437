// 替身：WMPLib.WindowsMediaPlayer，Windows Media Player 的 COM 播放器（这里没有）。
// src/ 只调用 controls.stop()；这个替身不播放任何东西，所以 stop() 没有要停的。
namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        private WMPControls _controls = new WMPControls();

        public WMPControls controls
        {
            get { return _controls; }
        }
    }

    public class WMPControls
    {
        public void stop()
        {
        }
    }
}
