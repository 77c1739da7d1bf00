/*
 * Switches the application's language by finding an already merged resource dictionary whose
 * source path matches Culture, falling back to the en-US one. It then removes and re-adds that
 * dictionary so it becomes the last merged dictionary, whose keys take precedence. Culture must be
 * set before UpdateCulture is called. If neither dictionary is merged, nothing changes.
 */
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  public class SwitchLanguage
  {
    #region Property

    /// <summary>
    /// Culture Value
    /// </summary>
    public static string Culture { get; set; }
    /// <summary>
    /// Set Language
    /// </summary>
    public static void UpdateCulture()
    {
      #region Get the current culture list

      var mergedDictionaries = new List<ResourceDictionary>();
      foreach (ResourceDictionary mergedDictionary in Application.Current.Resources.MergedDictionaries)
      {
        mergedDictionaries.Add(mergedDictionary);
      }
      #endregion

      string requestedCulture = string.Format(CultureInfo.InvariantCulture, @"Resources\Language.{0}.xaml", Culture);
      // The path match is an exact, case-sensitive string comparison, e.g. Culture "ja-JP" looks
      // for "Resources\Language.ja-JP.xaml".
      var resourceDictionary = mergedDictionaries.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));

      if (resourceDictionary == null)
      {
        requestedCulture = @"Resources\Language.en-US.xaml";
        resourceDictionary = mergedDictionaries.FirstOrDefault(d => d.Source.OriginalString.Equals(requestedCulture));
        if (resourceDictionary == null)
        {
          return;
        }
      }

      // To remove the old Language
      Application.Current.Resources.MergedDictionaries.Remove(resourceDictionary);
      // To add the special Language
      Application.Current.Resources.MergedDictionaries.Add(resourceDictionary);
    }
    #endregion
  }
}
