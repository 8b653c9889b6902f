/*
 * Holds the main window's bindable display state: tool address, current protocol, waiting flag,
 * left menu background color and title text. Each setter stores the value and raises a change
 * notification with no equality check, so bound controls refresh even when the same value is
 * assigned again.
 */
using GalaSoft.MvvmLight;

namespace SyteMex.Model
{
    public class MainWindowModel : ObservableObject
    {
        private string _iotUrl;

        /// <summary>
        /// 工具地址
        /// </summary>
        public string IotUrl
        {
            get { return _iotUrl; }
            set { _iotUrl = value; RaisePropertyChanged(() => IotUrl); }
        }
        private string _currentProtocol;

        /// <summary>
        /// 当前使用的协议
        /// </summary>
        public string CurrentProtocol
        {
            get { return _currentProtocol; }
            set { _currentProtocol = value; RaisePropertyChanged(() => CurrentProtocol); }
        }
        private bool _isShowWaiting;

        /// <summary>
        /// MainViewModel sets this true while a tool page is being built and false when loading
        /// ends.
        /// </summary>
        public bool IsShowWaiting
        {
            get { return _isShowWaiting; }
            set { _isShowWaiting = value; RaisePropertyChanged(() => IsShowWaiting); }
        }

        /// <summary>
        /// Starting color of the left menu; MainViewModel changes it to #19191A once a tool page
        /// has loaded.
        /// </summary>
        private string _leftMsgBackColor = "#2D2E33";
        /// <summary>
        /// 左边导航菜单背景颜色
        /// </summary>
        public string LeftMsgBackColor
        {
            get { return _leftMsgBackColor; }
            set { _leftMsgBackColor = value; RaisePropertyChanged(() => LeftMsgBackColor); }
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string TitleVersion
        {
            get
            {
                return _titleVersion;
            }

            set
            {
                _titleVersion = value;
                RaisePropertyChanged(() => TitleVersion);
            }
        }

        private string _titleVersion;
    }
}
