using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of the message box window YFGWMessageBox shows: the type's icon, the message, and
  /// OK (Error, Information), OK and Cancel (Warning) or Yes and No (Normal).
  /// </summary>
  public class CustomMessagBox : Window
  {
    /// <summary>
    /// The button the user clicked; None when the window is closed another way.
    /// </summary>
    public MessageBoxResult result = MessageBoxResult.None;

    /// <summary>
    /// Property of the owner window
    /// </summary>
    public Window MessagBoxOwner
    {
      get { return this.Owner; }
      set { this.Owner = value; }
    }

    /// <summary>
    /// Initializes a new instance of the CustomMessagBox class
    /// </summary>
    public CustomMessagBox(MessageType type, string comment, string title)
      : this(type, comment, title, Colors.Black, FontWeights.Normal)
    {
    }

    /// <summary>
    /// Initializes a new instance of the CustomMessagBox class
    /// </summary>
    public CustomMessagBox(MessageType type, string comment, string title, Color msgColor)
      : this(type, comment, title, msgColor, FontWeights.Normal)
    {
    }

    /// <summary>
    /// Initializes a new instance of the CustomMessagBox class
    /// </summary>
    public CustomMessagBox(MessageType type, string comment, string title, Color msgColor, FontWeight fontWeight)
    {
      this.Title = title;
      this.SizeToContent = SizeToContent.WidthAndHeight;
      this.ResizeMode = ResizeMode.NoResize;
      this.ShowInTaskbar = false;

      Grid grid = new Grid();
      grid.Margin = new Thickness(10);
      grid.RowDefinitions.Add(new RowDefinition());
      grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
      grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
      grid.ColumnDefinitions.Add(new ColumnDefinition());

      System.Drawing.Icon icon = null;
      switch (type)
      {
        case MessageType.Error:
          icon = System.Drawing.SystemIcons.Error;
          break;
        case MessageType.Warning:
          icon = System.Drawing.SystemIcons.Warning;
          break;
        case MessageType.Information:
          icon = System.Drawing.SystemIcons.Information;
          break;
      }
      if (icon != null)
      {
        Image image = new Image();
        image.Width = 32;
        image.Height = 32;
        image.Margin = new Thickness(0, 0, 10, 0);
        image.VerticalAlignment = VerticalAlignment.Top;
        image.Source = Imaging.CreateBitmapSourceFromHIcon(icon.Handle, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions());
        grid.Children.Add(image);
      }

      TextBlock text = new TextBlock();
      text.Text = comment;
      text.Foreground = new SolidColorBrush(msgColor);
      text.FontWeight = fontWeight;
      text.MinWidth = 250;
      text.MaxWidth = 450;
      text.TextWrapping = TextWrapping.Wrap;
      text.VerticalAlignment = VerticalAlignment.Center;
      Grid.SetColumn(text, 1);
      grid.Children.Add(text);

      StackPanel buttons = new StackPanel();
      buttons.Orientation = Orientation.Horizontal;
      buttons.HorizontalAlignment = HorizontalAlignment.Right;
      buttons.Margin = new Thickness(0, 15, 0, 0);
      Grid.SetRow(buttons, 1);
      Grid.SetColumnSpan(buttons, 2);
      switch (type)
      {
        case MessageType.Warning:
          buttons.Children.Add(CreateButton("OK", MessageBoxResult.OK, true, false));
          buttons.Children.Add(CreateButton("Cancel", MessageBoxResult.Cancel, false, true));
          break;
        case MessageType.Normal:
          buttons.Children.Add(CreateButton("Yes", MessageBoxResult.Yes, true, false));
          buttons.Children.Add(CreateButton("No", MessageBoxResult.No, false, true));
          break;
        default:
          buttons.Children.Add(CreateButton("OK", MessageBoxResult.OK, true, true));
          break;
      }
      grid.Children.Add(buttons);

      this.Content = grid;
    }

    /// <summary>
    /// Method of creating one button that closes the box with its result
    /// </summary>
    private Button CreateButton(string content, MessageBoxResult buttonResult, bool isDefault, bool isCancel)
    {
      Button button = new Button();
      button.Content = content;
      button.Width = 80;
      button.Margin = new Thickness(5, 0, 0, 0);
      button.IsDefault = isDefault;
      button.IsCancel = isCancel;
      button.Click += (sender, e) =>
      {
        this.result = buttonResult;
        this.Close();
      };
      return button;
    }
  }
}
