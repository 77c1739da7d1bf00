using System;
using System.Reflection;
using System.Windows;
using System.Windows.Media;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// Class of message box
  /// </summary>
  public static class YFGWMessageBox
  {
    /// <summary>
    /// owner window field
    /// </summary>
    private static Window owner;
    /// <summary>
    /// netErrorPoped field 
    /// </summary>
    public static int netErrorPoped;
    /// <summary>
    /// sessionErrorPoped field 
    /// </summary>
    public static int sessionErrorPoped;

    /// <summary>
    /// Property of owner
    /// </summary>
    public static Window Owner
    {
      get
      {
        return owner;
      }
      // Setting an owner switches placement to centre on that owner, and clearing it switches to
      // centre on the screen. The value stays in effect for later dialogs.
      set
      {
        owner = value;
        if (owner != null)
        {
          StartupLocation = WindowStartupLocation.CenterOwner;
        }
        else
        {
          StartupLocation = WindowStartupLocation.CenterScreen;
        }
      }
    }

    /// <summary>
    /// Property of StartupLocation
    /// </summary>
    public static WindowStartupLocation StartupLocation { get; set; }

    /// <summary>
    /// Method of validError
    /// </summary>
    /// <param name="str">error code string</param>
    private static bool validError(string str)
    {
      //The error is net timeout, only display message box once time  
      if (string.Compare(str, StringFunc.GetErrorStringFromCode(ConstCode.MsgID907), StringComparison.OrdinalIgnoreCase) == 0
        || string.Compare(str, StringFunc.GetErrorStringFromCode(ConstCode.MsgID912), StringComparison.OrdinalIgnoreCase) == 0)
      {
        if (netErrorPoped >= 1)
        {
          return false;
        }
      }
      // The error is session timeout, only display once time
      else if (string.Compare(str, StringFunc.GetErrorStringFromCode(ConstCode.MsgID921), StringComparison.OrdinalIgnoreCase) == 0
       && sessionErrorPoped >= 1)
      {
        return false;
      }

      return true;
    }
    /// <summary>
    /// Method of show windows
    /// </summary>
    /// <param name="type">message box type </param>
    /// <param name="comment">message box context</param>
    /// <param name="owner">message box belong window</param>
    /// <returns>return the message box result</returns>
    public static MessageBoxResult Show(MessageType type, string comment, Window owner)
    {
      MessageBoxResult result = MessageBoxResult.OK;
      try
      {
        // This sets the shared static Owner, so the owner and centring also apply to every later
        // Show call that does not pass one.
        Owner = owner;
        result = Show(type, comment);

      }

      catch (Exception ex)
      {
        Logger.Putlog("Exception in " + MethodBase.GetCurrentMethod(), LogLevel.ERROR);
        Logger.Putlog(ex.Message, LogLevel.ERROR);
        Logger.Putlog(ex.StackTrace, LogLevel.ERROR);
      }
      return result;
    }

    /// <summary>
    /// Method of show windows
    /// </summary>
    /// <param name="type">message box type</param>
    /// <param name="comment">message box context</param>
    /// <returns>return the message box result</returns>
    public static MessageBoxResult Show(MessageType type, string comment)
    {
      if (!validError(comment))
      {
        // A suppressed duplicate timeout message returns None without showing a window.
        return MessageBoxResult.None;
      }
      switch (type)
      {
        case MessageType.Error:
          return ShowErrorMessageBox(comment, StringFunc.GetStringFromResource("TextID128_Error"));
        case MessageType.Information:
          return ShowInformationMessageBox(comment, StringFunc.GetStringFromResource("TextID126_Information"));
        case MessageType.Warning:
          return ShowWarningMessageBox(comment, StringFunc.GetStringFromResource("TextID127_Warning"));
        case MessageType.Normal:
          return ShowNormalMessageBox(comment, StringFunc.GetStringFromResource("TextID126_Information"));
        default:
          return MessageBoxResult.None;
      }
    }
    /// <summary>
    /// Method of show windows
    /// </summary>
    /// <param name="type">message box type</param>
    /// <param name="comment">message box context</param>
    /// <param name="title">message box tile</param>
    /// <returns>return the message box result</returns>
    public static MessageBoxResult Show(MessageType type, string comment, string title)
    {
      if (!validError(comment))
      {
        return MessageBoxResult.None;
      }

      switch (type)
      {
        case MessageType.Error:
          return ShowErrorMessageBox(comment, title);
        case MessageType.Information:
          return ShowInformationMessageBox(comment, title);
        case MessageType.Warning:
          return ShowWarningMessageBox(comment, title);
        case MessageType.Normal:
          return ShowNormalMessageBox(comment, title);
        default:
          return MessageBoxResult.None;
      }
    }
    /// <summary>
    /// Method of show windows
    /// </summary>
    /// <param name="type">message box type</param>
    /// <param name="comment">message box context</param>
    /// <param name="title">message box tile</param>
    /// <param name="msgColor">message box color</param>
    /// <returns>return the message box result</returns>
    public static MessageBoxResult Show(MessageType type, string comment, string title, Color msgColor)
    {
      if (!validError(comment))
      {
        return MessageBoxResult.None;
      }
      CustomMessagBox messageBox;
      switch (type)
      {
        case MessageType.Error:
          messageBox = new CustomMessagBox(MessageType.Error, comment, title, msgColor);
          break;

        case MessageType.Warning:
          messageBox = new CustomMessagBox(MessageType.Warning, comment, title, msgColor);
          break;

        case MessageType.Information:
          messageBox = new CustomMessagBox(MessageType.Information, comment, title, msgColor);
          break;

        case MessageType.Normal:
        // Any unlisted type is shown as Normal here, whereas the overloads without a colour return
        // None for it.
        default:
          messageBox = new CustomMessagBox(MessageType.Normal, comment, title, msgColor);
          break;
      }
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
    /// <summary>
    /// Method of show windows
    /// </summary>
    /// <param name="type">message box type</param>
    /// <param name="comment">message box context</param>
    /// <param name="title">message box tile</param>
    /// <param name="msgColor">message box color</param>
    /// <param name="fontWeight">message box fontWeight</param>
    /// <returns>return the message box result</returns>
    public static MessageBoxResult Show(MessageType type, string comment, string title, Color msgColor, FontWeight fontWeight)
    {
      if (!validError(comment))
      {
        return MessageBoxResult.None;
      }
      CustomMessagBox messageBox;
      switch (type)
      {
        case MessageType.Error:
          messageBox = new CustomMessagBox(MessageType.Error, comment, title, msgColor, fontWeight);
          break;

        case MessageType.Warning:
          messageBox = new CustomMessagBox(MessageType.Warning, comment, title, msgColor, fontWeight);
          break;

        case MessageType.Information:
          messageBox = new CustomMessagBox(MessageType.Information, comment, title, msgColor, fontWeight);
          break;

        case MessageType.Normal:
        default:
          messageBox = new CustomMessagBox(MessageType.Normal, comment, title, msgColor, fontWeight);
          break;
      }
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
    /// <summary>
    /// ShowErrorMessageBox
    /// </summary>
    /// <param name="errorInformation"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    private static MessageBoxResult ShowErrorMessageBox(string errorInformation, string title)
    {

      CustomMessagBox messageBox = new CustomMessagBox(MessageType.Error, errorInformation, title);
      // This CenterOwner assignment is overwritten two lines down by StartupLocation, which
      // decides the placement.
      messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
    /// <summary>
    /// ShowInformationMessageBox
    /// </summary>
    /// <param name="information"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    private static MessageBoxResult ShowInformationMessageBox(string information, string title)
    {
      CustomMessagBox messageBox = new CustomMessagBox(MessageType.Information, information, title);
      messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
    /// <summary>
    /// ShowWarningMessageBox
    /// </summary>
    /// <param name="warningInformation"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    private static MessageBoxResult ShowWarningMessageBox(string warningInformation, string title)
    {

      CustomMessagBox messageBox = new CustomMessagBox(MessageType.Warning, warningInformation, title);
      messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
    /// <summary>
    /// ShowNormalMessageBox
    /// </summary>
    /// <param name="Information"></param>
    /// <param name="title"></param>
    /// <returns></returns>
    private static MessageBoxResult ShowNormalMessageBox(string Information, string title)
    {

      CustomMessagBox messageBox = new CustomMessagBox(MessageType.Normal, Information, title);
      messageBox.WindowStartupLocation = WindowStartupLocation.CenterOwner;
      messageBox.MessagBoxOwner = Owner;
      messageBox.WindowStartupLocation = StartupLocation;
      messageBox.ShowDialog();
      return messageBox.result;
    }
  }
}
