/*
 * Computes the greatest common divisor of two integers using Euclid's repeated-remainder loop.
 */
using System;

namespace DriverInstallationWizard.Utility
{
    public static class Utility
    {
        public static int MaxDivsion(int n1, int n2)
        {            
            int temp = Math.Max(n1, n2);
            n2 = Math.Min(n1, n2);
            n1 = temp;
            // Example: 12 and 18 become (18,12), then (12,6), then (6,0), so 6 is returned; 5 and
            // 0 skip the loop and return 5.
            while (n2 != 0)
            {
                n1 = (n1 > n2) ? n1 : n2;
                int remain = n1 % n2;
                n1 = n2;
                n2 = remain;                
            }
            return n1;
        }
    }
}
