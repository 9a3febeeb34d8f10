/*
 * Plain data holder pairing an expected numeric value with an error hint and an integer result; it
 * has no behaviour of its own.
 */
#define TRACE
using SystemControls;
using System.Web;
using JFTUtility;
using System.Runtime.CompilerServices;

namespace BelvaRix {
    public class StandardAnswer {
        //预期值
        public double Value;
        //错误提示
        public string ErrorHint;
        public int result;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StandardAnswer() {
        }
    }
}
