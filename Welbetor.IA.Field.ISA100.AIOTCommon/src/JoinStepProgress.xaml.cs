/*
 * Shows a device tag next to a progress bar, with both driven by dependency properties whose
 * change callbacks copy the new value into the named XAML elements. The defaults ("" and 0) never
 * reach the callbacks, so the elements show their XAML values until a different value is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// Interaction logic for JoinStepProgress.xaml
    /// </summary>
    public partial class JoinStepProgress : UserControl
    {
        #region 字符属性-当前链表链接

        /*
         * Add Dependency Property
         * Property Name can be same? 
         * add it without Notyfy 
         * Sub Class but can NOT*/
        public static readonly DependencyProperty TagNameProperty =
        DependencyProperty.RegisterAttached("TagName",
        typeof(string), typeof(JoinStepProgress),
        new PropertyMetadata("", OnTagNameChanged));

        /// <summary>
        /// The int is assigned directly to the progress bar's Value, so that bar's Minimum and
        /// Maximum decide how it is drawn.
        /// </summary>
        public static readonly DependencyProperty ValueProperty =
                    DependencyProperty.RegisterAttached("Value", typeof(int),
                    typeof(JoinStepProgress), new PropertyMetadata(0, OnValueChanged));
                            
        #endregion
        public string TagName
        {
            get { return (string)GetValue(TagNameProperty); }
            set
            {
                SetValue(TagNameProperty, value);
            }
        }

        private static void OnTagNameChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            JoinStepProgress JSPObj = d as JoinStepProgress;
            // Only the text block is updated; the TagName value itself stays readable through the
            // property getter.
            JSPObj.tagName.Text = (string)e.NewValue; 
        }

        public int Value
        {
            get { return (int)GetValue(ValueProperty); }
            set
            {
                SetValue(ValueProperty, value);
            }
        }

        private static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue == null)
            {
                return;
            }
            JoinStepProgress JSPObj = d as JoinStepProgress;
            JSPObj.tooltipProgressbar.Value = (int)e.NewValue ;

        }

        public JoinStepProgress()
        {
            InitializeComponent();
        }

    }
}
