/*
 * Defines StockDevice, a value type that bundles one device model's limits: supported revision
 * range, four band frequency bounds, warning frequencies, per-band power limits, two power steps
 * and two temperature thresholds. The partial Form1 also gets a static connection-success flag and
 * a shared, initially unsignalled ManualResetEvent that every form instance sees.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using RFS1000.Properties;

namespace RFS1000
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Static, so one value is shared by all Form1 instances; it starts false.
        /// </summary>
        private static bool IsConnectionSuccessful = false;
        /// <summary>
        /// Created unsignalled (false), so a wait on it blocks until something sets it.
        /// </summary>
        private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);

        /// <summary>
        /// Being a struct, assigning a StockDevice copies all its fields, so changes to a copy do
        /// not reach the original.
        /// </summary>
        private struct StockDevice
        {
            public string deviceName;
            public int revDetected;
            public int revSupportMin;
            public int revSupportMax;

            /// <summary>
            /// Only band 1 stores a lower frequency bound; bands 2 to 4 store just an upper bound.
            /// </summary>
            public int band1_freqMin;
            public int band1_freqMax;
            public int band2_freqMax;
            public int band3_freqMax;
            public int band4_freqMax;

            public int freqWarningMin;
            public int freqMinPhaseShift;
            public int freqWarningMax;

            public int band1_powerMin;
            public int band1_powerMax;
            public int band2_powerMin;
            public int band2_powerMax;
            public int band3_powerMin;
            public int band3_powerMax;
            public int band4_powerMin;
            public int band4_powerMax;

            public float band1_powerStep;
            public float band2_powerStep;

            public int tempLimit;
            public int tempCold;

            /// <summary>
            /// The parameters give all four power minimums before all four maximums, which is not
            /// the order the fields are declared in, so callers must pass them in the parameter
            /// order.
            /// </summary>
            public StockDevice(string devName, int revMin, int revMax,
                int min1, int max1, int max2, int max3, int max4,
                int warningMin, int warningFreqPhase, int warningMax,
                int pMin1, int pMin2, int pMin3, int pMin4,
                int pMax1, int pMax2, int pMax3, int pMax4,
                float step1, float step2, int tempLim, int tempCold)
            {
                deviceName = devName;
                revSupportMin = revMin;
                // The detected revision is not a constructor argument and always starts at 0.
                revDetected = 0;
                revSupportMax = revMax;
                band1_freqMin = min1;
                band1_freqMax = max1;
                band2_freqMax = max2;
                band3_freqMax = max3;
                band4_freqMax = max4;
                freqWarningMin = warningMin;
                freqMinPhaseShift = warningFreqPhase;
                freqWarningMax = warningMax;
                band1_powerMin = pMin1;
                band1_powerMax = pMax1;
                band2_powerMin = pMin2;
                band2_powerMax = pMax2;
                band3_powerMin = pMin3;
                band3_powerMax = pMax3;
                band4_powerMin = pMin4;
                band4_powerMax = pMax4;
                band1_powerStep = step1;
                band2_powerStep = step2;
                tempLimit = tempLim;
                // The parameter has the same name as the field, so this. is needed to assign the
                // field and not the parameter itself.
                this.tempCold = tempCold;
            }
        }
    }
}
