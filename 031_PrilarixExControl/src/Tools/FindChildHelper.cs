/*
 * Helpers for WPF visual trees and dependency properties: a depth-first search for a typed,
 * optionally named descendant, and setting or reading dependency properties by name from string
 * values through type converters. SetMoreProperty extends SetProperty by sending names that the
 * element's type does not define to a parent element instead.
 */
using Prilarix.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Prilarix.ExControl.Tools {

  public class FindChildHelper {

    public static T FindChild<T>(DependencyObject parent, string childName) where T : DependencyObject {
      if (parent == null) {
        return null;
      }
      T result = null;
      int childrenCount = VisualTreeHelper.GetChildrenCount(parent);
      for (int i = 0; i < childrenCount; i++) {
        DependencyObject child = VisualTreeHelper.GetChild(parent, i);
        // Only children that are not T are searched further; a T child with a different name is
        // skipped together with its subtree.
        if (!(child is T)) {
          result = FindChild<T>(child, childName);
          if (result != null) {
            break;
          }
          continue;
        }
        // With an empty name the first T found depth-first is returned; otherwise its Name must
        // match exactly.
        if (!string.IsNullOrEmpty(childName)) {
          if (!(child is FrameworkElement frameworkElement) || !(frameworkElement.Name == childName)) {
            continue;
          }
          result = (T)child;
          break;
        }
        result = (T)child;
        break;
      }
      return result;
    }

    public static void SetProperty(Dictionary<string, string> aDic, UIElement aElement, Type aType) {
      foreach (KeyValuePair<string, string> item in aDic) {
        // Names not registered as dependency properties on aType are silently ignored; values are
        // converted from strings with the property type's converter.
        DependencyPropertyDescriptor _DependencyProperty = DependencyPropertyDescriptor.FromName(item.Key, aType, aType);
        if (_DependencyProperty != null) {
          aElement.SetValue(_DependencyProperty.DependencyProperty, TypeDescriptor.GetConverter(_DependencyProperty.PropertyType).ConvertFromString(item.Value));
        }
      }
    }

    public static void SetMoreProperty(Dictionary<string, string> aDic, UIElement aElement, Type aType, UIElement aParentElement, Type aParentType) {
      Dictionary<string, string> mDic = new Dictionary<string, string>();
      // With no element type every entry goes to the parent; otherwise only names the element's
      // type does not define are passed on.
      if (aType == null) {
        mDic = aDic;
      }
      else {
        foreach (KeyValuePair<string, string> item in aDic) {
          DependencyPropertyDescriptor _DependencyProperty = DependencyPropertyDescriptor.FromName(item.Key, aType, aType);
          if (_DependencyProperty == null) {
            mDic[item.Key] = item.Value;
          }
          else {
            aElement.SetValue(_DependencyProperty.DependencyProperty, TypeDescriptor.GetConverter(_DependencyProperty.PropertyType).ConvertFromString(item.Value.ToString()));
          }
        }
      }
      if (mDic == null || mDic.Count == 0) {
        return;
      }
      foreach (KeyValuePair<string, string> item2 in mDic) {
        DependencyPropertyDescriptor _DependencyProperty2 = DependencyPropertyDescriptor.FromName(item2.Key, aParentType, aParentType);
        if (_DependencyProperty2 != null) {
          aParentElement.SetValue(_DependencyProperty2.DependencyProperty, TypeDescriptor.GetConverter(_DependencyProperty2.PropertyType).ConvertFromString(item2.Value.ToString()));
        }
      }
    }

    public static string GetProperty(string aKey, UIElement aElement, Type aType) {
      DependencyPropertyDescriptor _DependencyProperty = DependencyPropertyDescriptor.FromName(aKey, aType, aType);
      // Unknown property names give null instead of throwing.
      if (_DependencyProperty == null) {
        return null;
      }
      return ConvertToString(aElement.GetValue(_DependencyProperty.DependencyProperty));
    }
    public static string ConvertToString(object aValue) {
      Type _Type = aValue.GetType();
      // Value types, and types whose name equals the string-table entry, are written with
      // ToString; any other value is serialised to JSON.
      if (_Type.IsValueType || _Type.Name.Equals(StringTable.StringTable.Get(14396))) {
        return aValue.ToString();
      }
      return MyJson.SerializeObject(aValue, "");
    }
  }

}
