/*
 * Defines an enum of login actions with a single member.
 */
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Security.Cryptography;

namespace App.Authentication
{
    internal enum LoginAction 
    {
        /// <summary>
        /// Zero makes Login the enum's default value.
        /// </summary>
        Login = 0
    }
}
