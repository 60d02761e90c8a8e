/*
 * Serializable request that holds a string name, a 64-bit id, a string key and an int platform
 * code, all exposed through plain get/set properties.
 */
using System;

namespace Prilarix.IPC
{
    [Serializable]
    public class ReqChangeAppAcc
    {
        /// <summary>
        /// Runtime serialization stores these private fields by name, so renaming a field changes
        /// the serialized form.
        /// </summary>
        private string accName;
        private Int64 accId;
        private string appUnique;
        private int platform;
        public string AccName { get => accName; set => accName = value; }
        public Int64 AccID { get => accId; set => accId = value; }
        public string AppUnique { get => appUnique; set => appUnique = value; }
        public int Platform { get => platform; set => platform = value; }
    }
}
