using System.Windows;
using System.Windows.Media;
using System.Windows.Data;

namespace Welbetor.IA.Field.ISA100.AIOTCommon
{
  /// <summary>
  /// UIHelpers 查找
  /// </summary>
  public static class UIHelpers
  {
    /// <summary>
    /// Finds a parent of a given item on the visual tree.
    /// </summary>
    /// <typeparam name="T">The type of the queried item.</typeparam>
    /// <param name="child">A direct or indirect child of the
    /// queried item.</param>
    /// <returns>The first parent item that matches the submitted
    /// type parameter. If not matching item can be found, a null
    /// reference is being returned.</returns>
    public static T TryFindParent<T>(DependencyObject child)
    where T : DependencyObject
    {
      //get parent item

      DependencyObject parentObject = GetParentObject(child);
      //we've reached the end of the tree

      if (parentObject == null)
      {
        return null;
      }

      //check if the parent matches the type we're looking for

      T parent = parentObject as T;
      if (parent != null)
      {
        return parent;
      }
      else
      {
        //use recursion to proceed with next level

        return TryFindParent<T>(parentObject);
      }
    }
    /// <summary>
    /// This method is an alternative to WPF's
    ///   <see cref="VisualTreeHelper.GetParent"/> method, which also
    ///   supports content elements. Do note, that for content elements,
    ///   this method falls back to the logical tree of the element.
    /// </summary>
    /// <param name="child">The item to be processed.</param>
    /// <returns>The submitted item's parent, if available. Otherwise
    ///   null.</returns>
    public static DependencyObject GetParentObject(DependencyObject child)
    {
      if (child == null)
      {
        return null;
      }

      //handle content elements separately

      ContentElement contentElement = child as ContentElement;
      if (contentElement != null)
      {
        DependencyObject parent = ContentOperations.GetParent(contentElement);
        if (parent != null)
        {
          return parent;
        }

        return contentElement is FrameworkContentElement ? (contentElement as FrameworkContentElement).Parent : null;
      }

      return VisualTreeHelper.GetParent(child);

    }

    /// <summary>
    /// Update the Binding source
    /// </summary>
    /// <param name="obj"></param>
    /// <param name="properties"></param>
    public static void UpdateBindingSources(DependencyObject obj, params DependencyProperty[] properties)
    {
      // Only bindings on the listed properties are pushed back to their sources, on obj and then
      // on every visual descendant, searched depth-first.
      foreach (DependencyProperty property in properties)
      {
        BindingExpression binding = BindingOperations.GetBindingExpression(obj, property);
        if (binding != null)
        {
          binding.UpdateSource();
        }
      }

      int count = VisualTreeHelper.GetChildrenCount(obj);
      for (int i = 0; i < count; ++i)
      {
        DependencyObject child = VisualTreeHelper.GetChild(obj, i);
        UpdateBindingSources(child, properties);
      }
    }
    /// <summary>
    /// Finds a Child of a given item in the visual tree. 
    /// </summary>
    /// <param name="reference">A direct parent of the queried item.</param>
    /// <param name="point">The point to be test for include control.</param>
    /// <typeparam name="T">The type of the queried item.</typeparam>
    /// <returns>The T item that include the point . If not matching item can be found in the poit,
    /// a null parent is being returned.</returns>
    public static T TryFindFromPoint<T>(UIElement reference, Point point)
    where T : DependencyObject
    {
      // The hit test returns the innermost element at the point, given in reference's coordinates;
      // the search then walks outward to the nearest T.
      var element = reference.InputHitTest(point) as DependencyObject;
      if (element == null)
      {
        return null;
      }

      if (element is T)
      {
        return (T)element;
      }
      else
      {
        return TryFindParent<T>(element);
      }
    }
  }
}
