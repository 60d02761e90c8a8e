/*
 * Identifies one account target by platform, account id and user id; two boxes are equal when all
 * three match, and the hash comes from ToString, so equal boxes hash alike. Box<T> adds a payload
 * built with new T() at construction, Top copies the identity back into a plain Box, and the
 * implicit conversion hands out the payload.
 */
namespace QuaveNor {
    public class Box {
        /// <summary>
        /// 平台
        /// </summary>
        public Prilarix.Common.EPlatform Plat { get; set; }
        /// <summary>
        /// 账户Id
        /// </summary>
        public long AccountId { get; set; }
        public override bool Equals(object obj) {
            var box = obj as Box;
            return box != null && this.Plat == box.Plat && this.AccountId == box.AccountId &&
                    this.Userid == box.Userid;
        }
        public override int GetHashCode() {
            return this.ToString().GetHashCode();
        }

        /// <summary>
        /// 用户Id
        /// </summary>
        public long Userid { get; set; }
        public override string ToString() {
            // Userid 5, platform value 2 and AccountId 9 give "5|2|9".
            return this.Userid + "|" + ((int)this.Plat).ToString() + "|" + this.AccountId;
        }
    }
}

namespace QuaveNor {

    public class Box<T> : Box where T : new() {
        public Box() {
            this.Data = new T();
        }
        public Box Top {
            get {
                return new Box() { Plat = this.Plat, Userid = this.Userid, AccountId = this.AccountId };
            }
        }

        /// <summary>
        /// 数据
        /// </summary>
        public T Data { get; set; }
        public static implicit operator T(Box<T> value) {
            return value.Data;
        }
    }
}
