/*
 * Shows a reachability level as up to five bars. A dependency property holds the level, and its
 * change callback calls SetLinesVisibility. For level 0 that method shows only Rect0; for any
 * other level it shows each of Rect1 to Rect5 whose trailing digit is no greater than the level.
 * The constructor must load the XAML before InitializeRectList reads the named rectangles.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
    /// <summary>
    /// ReachabilityDisplay.xaml の相互作用ロジック
    /// </summary>
    public partial class ReachabilityDisplay : UserControl
    {
        private List<System.Windows.Shapes.Rectangle> rectList = new List<System.Windows.Shapes.Rectangle>();
        public ReachabilityDisplay()
        {
            InitializeComponent();
            InitializeRectList();
        }

        /// <summary>
        /// 由于每个Rectangle最后的字符不同，因此按顺序迭代添加。
        /// </summary>
        private void InitializeRectList()
        {
            rectList.Add(Rect1);
            rectList.Add(Rect2);
            rectList.Add(Rect3);
            rectList.Add(Rect4);
            rectList.Add(Rect5);
        }

        /// <summary>
        /// The default is -1, and the callback runs only when the value changes, so the rectangles
        /// keep their XAML visibility until Reachability is first set.
        /// </summary>
        public static readonly DependencyProperty ReachabilityProperty =
            DependencyProperty.Register("Reachability", typeof(int), typeof(ReachabilityDisplay)
            , new PropertyMetadata(-1, OnReachabilityChanged));
        public int Reachability
        {
            get
            {
                return (int)GetValue(ReachabilityProperty);
            }
            set
            {
                SetValue(ReachabilityProperty, value);
            }
        }

        private static void OnReachabilityChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue != null)
            {
                (d as ReachabilityDisplay).SetLinesVisibility((d as ReachabilityDisplay).Reachability);
            }
        }

        private void SetLinesVisibility(int reachability)
        {
            // Level 0 has its own marker: Rect0 is shown and every bar is hidden.
            if (reachability == 0)
            {
                Rect0.Visibility = Visibility.Visible;
                foreach (var item in rectList)
                {
                    item.Visibility = Visibility.Hidden;
                }
            }
            else
            {
                Rect0.Visibility = Visibility.Hidden;
                foreach (var item in rectList)
                {
                    int number = 0;
                    // The bar's rank is read from the last character of its name, so Rect3 ranks
                    // 3. A level of 3 shows Rect1 to Rect3 and hides Rect4 and Rect5, a level of 5
                    // or more shows all five bars, and a negative level hides them all along with
                    // Rect0.
                    int.TryParse(item.Name.Substring(item.Name.Length - 1), out number);

                    if (number <= reachability)
                    {
                        item.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        item.Visibility = Visibility.Hidden;
                    }
                }
            }
        }
    }
}
