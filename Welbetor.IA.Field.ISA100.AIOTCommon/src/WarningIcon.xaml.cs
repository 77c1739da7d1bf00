/*
 * A WPF control that blinks a warning image and shows an error message as its tooltip. Blinking
 * starts when IsInWarning is set to true or when Set(int) is called. It stops through ClearWarning
 * or Clear(), or by itself after the DispatcherTimer has toggled the image seven times.
 * IsInWarning and ClearWarning act as one-shot triggers: their callbacks reset them to false, so
 * setting true again fires once more. The isInWarning field is separate from the IsInWarning
 * property and only governs Set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// WarningIcon.xaml 的交互逻辑
    /// </summary>
    public partial class WarningIcon : UserControl
    {
        #region global variable
        /// <summary> 计时器 </summary>
        private DispatcherTimer warningTimer;

        /// <summary> 闪烁频度 </summary>
        private int flickInterval = 300;

        /// <summary> 最大闪烁次数 </summary>
        private int flickMaxTimes = 7;

        /// <summary> 当前闪烁次数 </summary>
        private int flickTimes = 0;

        /// <summary> 报警信息 </summary>
        private string warningMsg = "";

        /// <summary> 是否处在报警状态 </summary>
        private bool isInWarning = false;

        #endregion

        #region IsInWarning属性

        /// <summary> 是否处在报警状态 </summary>
        public bool IsInWarning
        {
            get { return (bool)GetValue(IsInWarningProperty); }
            set { SetValue(IsInWarningProperty, value); }
        }

        /// <summary> IsInWarning属性设定 </summary>
        public static readonly DependencyProperty IsInWarningProperty =
         DependencyProperty.Register("IsInWarning", typeof(bool), 
         typeof(WarningIcon), new PropertyMetadata(false, 
             new PropertyChangedCallback(OnIsInWarningChanged)));

        /// <summary> IsInWarning属性变化事件 </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnIsInWarningChanged(DependencyObject d, 
            DependencyPropertyChangedEventArgs e)
        {
            // The callback is static, so the instance is recovered from d; the null and bool
            // checks skip any other sender or value.
            WarningIcon warningIcon = d as WarningIcon;

            // Only a change to true acts here. The nested change to false caused below falls
            // through and does nothing.
            if (warningIcon != null
                && e.NewValue is bool
                && ((bool)(e.NewValue)))
            {
                warningIcon.ClearWarning = false; // 初始化清除标记
                // Resetting to false lets the next true assignment register as a change and
                // restart the blink.
                warningIcon.IsInWarning = false; // 初始化报警状态
                warningIcon.flickTimes = 0; // 清除闪烁次数

                // 获取报警错误码
                string errorString = 
                    StringFunc.GetErrorStringFromCode(warningIcon.ErrorCode);
                // ErrorCode is read here, so it must be set before IsInWarning turns true. Unlike
                // Set(int), this path does not map network errors to code 907.
                warningIcon.image.ToolTip = errorString;

                // Starting hidden means the first tick, 300 ms later, makes the image visible.
                warningIcon.image.Visibility = Visibility.Hidden; //隐藏报警Icon

                // 启动定时器
                warningIcon.warningTimer.Start();
            }
        }
        #endregion
        
        #region ClearWarning属性
        /// <summary> 清除报警标记 </summary>
        public bool ClearWarning
        {
            get { return (bool)GetValue(ClearWarningProperty); }
            set { SetValue(ClearWarningProperty, value); }
        }

        /// <summary> ClearWarning属性设定 </summary>
        public static readonly DependencyProperty ClearWarningProperty =
         DependencyProperty.Register("ClearWarning", typeof(bool),
         typeof(WarningIcon), new PropertyMetadata(false,
             new PropertyChangedCallback(OnClearWarningChanged)));

        /// <summary> ClearWarning属性变化事件 </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnClearWarningChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            WarningIcon warningIcon = d as WarningIcon;

            if (warningIcon != null
                && e.NewValue is bool
                && (bool)(e.NewValue))
            {
                // Reset so ClearWarning can be triggered again.
                warningIcon.ClearWarning = false; // 初始化清除标记
                // Clearing the field lets a later Set(int) start a new blink.
                warningIcon.isInWarning = false; // 清除报警状态
                warningIcon.flickTimes = 0; // 清除闪烁次数
                warningIcon.warningTimer.Stop(); // 停止定时器
                warningIcon.image.Visibility = Visibility.Hidden; //隐藏报警Icon
            }
        }

        #endregion
       
        #region ErrorCode属性
        /// <summary> 报警错误码 </summary>
        public int ErrorCode
        {
            get { return (int)GetValue(ErrorCodeProperty); }
            set { SetValue(ErrorCodeProperty, value); }
        }

        /// <summary> ErrorCode属性设定 </summary>
        public static readonly DependencyProperty ErrorCodeProperty =
         DependencyProperty.Register("ErrorCode", typeof(int),
         typeof(WarningIcon), new PropertyMetadata(0));


        #endregion

        #region contruct

        /// <summary> 
        /// contruct
        /// </summary>
        public WarningIcon()
        {
            InitializeComponent();

            // The timer is created before any property callback or Set can call Start or Stop on
            // it.
            warningTimer = new DispatcherTimer();
            warningTimer.Tick += new System.EventHandler(warningTimer_Tick);
            // flickInterval is read only here, so the 300 ms period stays fixed for the control's
            // life.
            warningTimer.Interval = System.TimeSpan.FromMilliseconds(flickInterval);

            this.isInWarning = false;

            image.Visibility = Visibility.Hidden;
            
        }
        #endregion

        # region Timer_Tick

        /// <summary>
        /// 定时器处理
        /// </summary>
        private void warningTimer_Tick(object sender, System.EventArgs e)
        {
            // 未达到最大闪烁次数
            if (this.flickTimes < this.flickMaxTimes)
            {
                // Each tick toggles the image. Starting from Hidden, seven toggles (ticks at 300
                // through 2100 ms) end on Visible, so the icon stays shown after blinking.
                if (image.Visibility == Visibility.Visible)
                {
                    image.Visibility = Visibility.Hidden;
                }
                else
                {
                    image.Visibility = Visibility.Visible;                    
                }
                this.flickTimes++;             
            }
            else
            {              
                // The eighth tick, at 2400 ms, only resets the counter and stops the timer,
                // without toggling.
                this.flickTimes = 0; // 清除闪烁次数
                warningTimer.Stop(); // 关闭定时器
            }
        }
    #endregion

        # region 供外使用的方法

        /// <summary>
        /// warning图标清除时
        /// </summary>
        public void Clear()
        {
            this.isInWarning = false; // 清除报警状态
            this.flickTimes = 0; // 清除闪烁次数
            warningTimer.Stop(); // 停止定时器
            image.Visibility = Visibility.Hidden; //隐藏报警Icon

        }

        /// <summary>
        /// warning图标设定时
        /// </summary>
        private void Set()
        {
            // While isInWarning is true nothing restarts. The field stays true after blinking
            // ends, so a new Set(int) only updates the tooltip until Clear or ClearWarning resets
            // it.
            if (!this.isInWarning)
            {

                this.isInWarning = true; // 设定报警状态
                image.Visibility = Visibility.Hidden; //隐藏报警Icon
                warningTimer.Start(); // 启动定时器
            }
        }

        /// <summary>
        /// warning Set通过填写warningMsg
        /// </summary>
        /// <param name="errorCode">错误码</param>
        public void Set(int errorCode)
        {
            // The tooltip below is updated even when Set() returned without starting a blink.
            Set();

            this.warningMsg = GetErrorStringFromCode(errorCode); // 获取报警信息
            image.ToolTip = this.warningMsg;
        }

        /// <summary>
        /// 通过代码获取错误信息
        /// </summary>
        /// <param name="errCode"></param>
        /// <returns></returns>
        private string GetErrorStringFromCode(int errCode)
        {
            string ret = "";
            // Every code that CommonAlgorithm.isNetworkError accepts shows the same message, the
            // one StringFunc gives for 907.
            if (CommonAlgorithm.isNetworkError(errCode))
            {
                ret = StringFunc.GetErrorStringFromCode(907);
            }
            else
            {
                ret = StringFunc.GetErrorStringFromCode(errCode);
            }
            return ret;
        }

        #endregion
    }
}
