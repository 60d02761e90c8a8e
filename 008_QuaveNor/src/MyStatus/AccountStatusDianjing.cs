/*
 * Fills the 21-slot account table with ten items, most with negative codes, then builds the lookup
 * maps.
 */
using QuaveNor.Model;

namespace QuaveNor.MyStatus
{
    public class AccountStatusDianjing : AccountBasicStatus, SDK.Interface.IStatus
    {
        public AccountStatusDianjing()
        {
            InitStatus();
        }
        private void InitStatus()
        {
            this.Status[1] = new StatusItem(1, 215586.To());
            this.Status[2] = new StatusItem(2, 215222.To());
            this.Status[3] = new StatusItem(0, 215596.To());
            // Negative codes are valid keys: GetIndex(-1) finds code -1 and returns slot 7, while
            // -1 as a return value still means the code was not found.
            this.Status[5] = new StatusItem(-3, 215610.To());
            this.Status[7] = new StatusItem(-1, 215620.To());
            this.Status[8] = new StatusItem(-2, 215634.To());
            this.Status[9] = new StatusItem(-4, 215644.To());
            this.Status[10] = new StatusItem(-5, 215656.To());
            this.Status[11] = new StatusItem(-6, 215246.To());
            this.Status[12] = new StatusItem(-7, 215670.To());
            this.InitDic();
        }
    }
}
