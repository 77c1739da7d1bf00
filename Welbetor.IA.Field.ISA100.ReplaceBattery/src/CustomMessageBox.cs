namespace Welbetor.IA.Field.ISA100.ReplaceBattery
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Battery Replacement Custom Message Box
    /// </summary>
    public partial class CustomMessageBox : Window
    {
        /// <summary>
        /// Message Box result.
        /// </summary>
        public MessageBoxResult result = MessageBoxResult.None;

        /// <summary>
        /// Gets or sets window public
        /// </summary>
        public Window MessagBoxOwner
        {
            get { return this.Owner; }
            set { this.Owner = value; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CustomMessageBox"/> class.
        /// </summary>
        /// <param name="messageType">message type</param>
        /// <param name="information">information</param>
        public CustomMessageBox(BatMsgType messageType, string information)
        {
            this.InitializeComponent();

            // The text is set before the type-specific setup, so the text and the title cannot
            // depend on each other.
            this.labelShowInformation.Text = information;
            this.Title = string.Empty;
            this.SetPropertiesByType(messageType);
        }

        /// <summary>
        /// Set properties by Type.
        /// </summary>
        /// <param name="messageType">message type</param>
        private void SetPropertiesByType(BatMsgType messageType)
        {
            // A value outside the four cases leaves every control as declared in XAML, so all four
            // buttons stay visible with an empty title.
            switch (messageType)
            {
                case BatMsgType.Error:
                    {
                        // Error and Information show OK only. The dialog then returns OK when the
                        // button is clicked and None when the window is closed another way.
                        this.SetPropertiesFromParameters("pack://application:,,,/AIOTCommon;component/Resources/12_109_32.png", true, false);
                        this.Title = Properties.Resources.ResourceManager.GetString("TextID1009_Error");
                        break;
                    }

                case BatMsgType.Information:
                    {
                        this.SetPropertiesFromParameters("pack://application:,,,/AIOTCommon;component/Resources/13_011_32.png", true, false);
                        this.Title = Properties.Resources.ResourceManager.GetString("TextID1007_Information");
                        break;
                    }

                case BatMsgType.Warning:
                    {
                        // Warning shows OK and Cancel. Callers go ahead only on OK, so Cancel,
                        // Escape or closing the window all decline.
                        this.SetPropertiesFromParameters("pack://application:,,,/AIOTCommon;component/Resources/12_038_32.png", true, true);
                        this.Title = Properties.Resources.ResourceManager.GetString("TextID1008_Warning");
                        break;
                    }

                case BatMsgType.Normal:
                    {
                        // Normal has no image and shows Yes and No only. OK and Cancel are hidden,
                        // yet they still take up their grid cells.
                        this.SetPropertiesFromParameters(null, false, false, true, true);
                        this.Title = Properties.Resources.ResourceManager.GetString("TextID1007_Information");
                        break;
                    }
            }
        }

        /// <summary>
        /// Set properties from parameters.
        /// </summary>
        /// <param name="imageSource">Image Source.</param>
        /// <param name="buttonOKVisible">Determine whether OK button is visible.</param>
        /// <param name="buttonCancelVisible">Determine whether Cancel button is visible.</param>
        /// <param name="buttonYesVisible">Determine whether Yes button is visible.</param>
        /// <param name="buttonNoVisible">Determine whether No button is visible.</param>
        private void SetPropertiesFromParameters(string imageSource, bool buttonOKVisible, bool buttonCancelVisible, bool buttonYesVisible = false, bool buttonNoVisible = false)
        {
            if (imageSource != null)
            {
                // The image resource comes from another assembly by pack URI. If that assembly or
                // file is missing, the constructor throws.
                this.image1.Visibility = Visibility.Visible;
                this.image1.Source = new BitmapImage(new Uri(imageSource, UriKind.Absolute));
            }
            else
            {
                this.image1.Visibility = Visibility.Collapsed;
            }

            if (buttonOKVisible)
            {
                this.buttonOK.Visibility = Visibility.Visible;
            }
            else
            {
                // Hidden, not Collapsed, is used for the buttons so the row keeps its height. Yes
                // and OK share column 1, and No and Cancel share column 2.
                this.buttonOK.Visibility = Visibility.Hidden;
            }

            if (buttonCancelVisible)
            {
                this.buttonCancel.Visibility = Visibility.Visible;
            }
            else
            {
                this.buttonCancel.Visibility = Visibility.Hidden;
            }

            if (buttonYesVisible)
            {
                this.buttonYes.Visibility = Visibility.Visible;
            }
            else
            {
                this.buttonYes.Visibility = Visibility.Hidden;
            }

            if (buttonNoVisible)
            {
                this.buttonNo.Visibility = Visibility.Visible;
            }
            else
            {
                this.buttonNo.Visibility = Visibility.Hidden;
            }

            // With both OK and Cancel shown, OK sits in column 1 left of Cancel. With OK alone, it
            // moves to column 2 so it lines up at the right edge. This uses a non-short-circuit
            // "&", which gives the same result for two bools.
            if (buttonOKVisible & buttonCancelVisible)
            {
                this.buttonOK.SetValue(Grid.ColumnProperty, 1);
            }
            else if(buttonOKVisible && !buttonCancelVisible)
            {
                this.buttonOK.SetValue(Grid.ColumnProperty, 2);
            }
        }

        /// <summary>
        /// OK Button Event handler.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The result is stored before Close, because the caller reads this field once
            // ShowDialog returns.
            this.result = MessageBoxResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel Button Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.result = MessageBoxResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Yes Button Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void buttonYes_Click(object sender, RoutedEventArgs e)
        {
            this.result = MessageBoxResult.Yes;
            this.Close();
        }

        /// <summary>
        /// No Button Event Handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event Argument</param>
        private void buttonNo_Click(object sender, RoutedEventArgs e)
        {
            this.result = MessageBoxResult.No;
            this.Close();
        }
    }
}
