/*
 * Walks WPF element trees in both directions. Going up, GetParent tries a popup's placement
 * target, then the visual parent, then the logical or templated parent, and IsDescendantOf repeats
 * that until it finds the target or reaches the root. Going down, the Find and Get methods recurse
 * through VisualTreeHelper children depth first, either yielding every match lazily or stopping at
 * the first. FindChild and FindAllChildren also filter by Name. Nothing is cached, so each call
 * reads the tree as it stands.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Media;

namespace WPFControls.Helpers
{
    internal static class TreeHelper
    {
        private static DependencyObject GetParent(DependencyObject element, bool recurseIntoPopup)
        {
            // When the walk reaches a Popup with a placement target, it continues from that target
            // instead of the popup's own parent, so popup content counts as lying under the
            // target.
            if (recurseIntoPopup)
            {
                Popup popup = element as Popup;
                if (popup?.PlacementTarget != null)
                {
                    return popup.PlacementTarget;
                }
            }
            Visual visual = element as Visual;
            DependencyObject parent = visual == null ? null : VisualTreeHelper.GetParent(visual);
            if (parent != null)
            {
                return parent;
            }
            // There is no visual parent for roots or for non-Visual content elements; for those
            // the logical Parent is tried, then TemplatedParent.
            FrameworkElement frameworkElement = element as FrameworkElement;
            if (frameworkElement != null)
            {
                parent = frameworkElement.Parent ?? frameworkElement.TemplatedParent;
            }
            else
            {
                FrameworkContentElement contentElement = element as FrameworkContentElement;
                if (contentElement != null)
                {
                    parent = contentElement.Parent ?? contentElement.TemplatedParent;
                }
            }
            return parent;
        }
        public static Boolean IsDescendantOf(DependencyObject element, DependencyObject parent)
        {
            return IsDescendantOf(element, parent, true);
        }
        public static Boolean IsDescendantOf(DependencyObject element, DependencyObject parent, Boolean recurseIntoPopup)
        {
            // An element counts as its own descendant, because element is compared with parent
            // before moving up. A null element, or reaching a root, gives false.
            while (element != null)
            {
                if (element == parent)
                {
                    return true;
                }
                element = GetParent(element, recurseIntoPopup);
            }
            return false;
        }
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject depObj) where T : DependencyObject
        {
            // A null start yields nothing. The iterator runs lazily and reads the child count on
            // every pass, so the tree is read while the caller enumerates.
            if (depObj != null)
                for (int i = 0; i < VisualTreeHelper.GetChildrenCount(depObj); i++)
                {
                    DependencyObject child = VisualTreeHelper.GetChild(depObj, i);
                    if (child != null && child is T)
                    {
                        yield return (T)child;
                    }

                    // Recursion also enters children that matched, so nested matches are yielded
                    // too, in depth-first pre-order: a match comes before its own matching
                    // descendants.
                    foreach (T childOfChild in FindVisualChildren<T>(child))
                    {
                        yield return childOfChild;
                    }
                }
        }
        public static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            // A Run is a content element, not a Visual, and VisualTreeHelper.GetParent throws for
            // such objects, so the search returns null.
            if (child.GetType() == typeof(Run))
            {
                return null;
            }
            // Only visual parents are followed, and the start element itself is never returned;
            // the nearest ancestor of type T wins.
            DependencyObject parentObject = VisualTreeHelper.GetParent(child);
            if (parentObject == null)
            {
                return null;
            }
            T parent = parentObject as T;
            if (parent == null)
            {
                return FindParent<T>(parentObject);
            }
            else
            {
                return parent;
            }
        }

        /// <summary>
        /// Returns the first match in depth-first order. Only children that are not T are searched
        /// beneath, so a T whose Name differs ends the search down that branch. With a null or
        /// empty childName, the first T found is returned whatever its name; a null parent gives
        /// null.
        /// </summary>
        public static T FindChild<T>(DependencyObject parent, string childName)
           where T : DependencyObject
        {
            if (parent == null) return null;
            T foundChild = null;
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child as T == null)
                {
                    foundChild = FindChild<T>(child, childName);
                    if (foundChild != null) break;
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        foundChild = (T)child;
                        break;
                    }
                }
                else
                {
                    foundChild = (T)child;
                    break;
                }
            }
            return foundChild;
        }

        /// <summary>
        /// Follows the same rules as FindChild but collects every match in visit order instead of
        /// stopping. Descendants of a matching T are not searched, and a null parent returns null
        /// rather than an empty list.
        /// </summary>
        public static List<T> FindAllChildren<T>(DependencyObject parent, string childName)
           where T : DependencyObject
        {
            if (parent == null) return null;            
            var allChildren = new List<T>();
            T foundChild = null;
            int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < childrenCount; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child as T == null)
                {
                    FindAllChildren<T>(child, childName).ForEach(item => { allChildren.Add(item); });
                }
                else if (!string.IsNullOrEmpty(childName))
                {
                    var frameworkElement = child as FrameworkElement;
                    if (frameworkElement != null && frameworkElement.Name == childName)
                    {
                        foundChild = (T)child;
                        allChildren.Add(foundChild);
                    }
                }
                else
                {
                    foundChild = (T)child;
                    allChildren.Add(foundChild);
                }
            }
            return allChildren;
        }

        /// <summary>
        /// Returns the first T in depth-first pre-order with no name filter, or null when the
        /// subtree holds none.
        /// </summary>
        public static T FindVisualChild<T>(DependencyObject obj) where T : DependencyObject
        {
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(obj); i++)
            {
                var child = VisualTreeHelper.GetChild(obj, i);
                if (child is T)
                {
                    return (T)child;
                }
                child = FindVisualChild<T>(child);
                if (child != null)
                {
                    return (T)child;
                }
            }
            return null;
        }

        /// <summary>
        /// Extension over Visual that returns the first T in depth-first pre-order. Non-Visual
        /// children become null and are skipped, and when nothing matches, the loop ends with child
        /// null, so the cast returns null.
        /// </summary>
        public static T GetVisualChild<T>(this Visual referenceVisual) where T : System.Windows.Media.Visual
        {
            Visual child = null;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(referenceVisual); i++)
            {
                child = VisualTreeHelper.GetChild(referenceVisual, i) as Visual;
                if (child != null && child is T)
                {
                    break;
                }
                else if (child != null)
                {
                    child = GetVisualChild<T>(child);
                    if (child != null && child is T)
                    {
                        break;
                    }
                }
            }
            return child as T;
        }
    }
}
