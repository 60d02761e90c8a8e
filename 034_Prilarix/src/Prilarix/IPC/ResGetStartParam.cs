/*
 * Serializable reply that carries a string-to-string map, and Param is null until a responder
 * assigns a dictionary.
 */
using System;
using System.Collections.Generic;

namespace Prilarix.IPC
{
    [Serializable]
    public class ResGetStartParam
    {
        /// <summary>
        /// Assigning Param stores the caller's dictionary instance itself, so later changes to that
        /// dictionary show through.
        /// </summary>
        private Dictionary<string, string> param;
        public Dictionary<string, string> Param { get => param; set => param = value; }
    }
}
