using System;

namespace Rose.Common.Utils
{
    public class MathUtils
    {
        /// <summary>
        /// بازه را متناهی در نظر می گیرد
        /// </summary>
        /// <param name="minVal">کمترین مقدار تصادفی را تعیین می کند</param>
        /// <param name="maxVal">بزرگترین مقدار تصادفی را تعیین می کند</param>
        /// <returns></returns>
        public static int GetRandom(int minVal, int maxVal)
        {
            // maxVal is exclusive. Equal bounds return minVal, and minVal greater than maxVal
            // throws.
            // Random is not thread safe, so concurrent calls take turns.
            lock (rand)
            {
                return rand.Next(minVal, maxVal);
            }
        }

        private static Random rand = new Random();
    }
}
