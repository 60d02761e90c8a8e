/*
 * A delegate that takes a sender and any number of parameters and returns an object.
 */
using System.Windows;
using System.Windows.Controls;

namespace Prilarix.Baidu.Client.Controls;

public delegate object MyDelegate(object sender, params object[] parameters);
