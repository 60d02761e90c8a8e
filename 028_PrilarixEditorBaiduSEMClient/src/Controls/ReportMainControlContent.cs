/*
 * Declares a delegate type that takes a sender and any number of object arguments and returns an
 * object.
 */
using Prilarix.Editor.BaiduSEM.Model;
using System;

namespace Prilarix.Editor.BaiduSEM.Client.Controls
{
    public delegate object MyDelegate(object sender, params Object[] parameters);
}
