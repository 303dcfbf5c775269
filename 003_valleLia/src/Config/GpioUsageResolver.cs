using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace valleLia.Config
{
    /// <summary>
    /// Decides which uses of one GPIO fit together: the consumers of one shared bus (same share
    /// key) do, any other pair of real uses does not.
    /// </summary>
    public static class GpioUsageResolver
    {
        public static string BuildI2cShareKey(uint sclPin, uint sdaPin)
        {
            return string.Format(CultureInfo.InvariantCulture, "I2C_MASTER_{0}_{1}", sclPin, sdaPin);
        }

        public static string BuildOneWireShareKey(uint pin)
        {
            return string.Format(CultureInfo.InvariantCulture, "ONEWIRE_{0}", pin);
        }

        public static string BuildRgbLedShareKey(uint pin)
        {
            return string.Format(CultureInfo.InvariantCulture, "RGB_LED_{0}", pin);
        }

        public static bool HasConflict(IEnumerable<GpioUsage> usages)
        {
            // Startup-temporary uses end before the others begin, so they never conflict.
            var real = usages.Where(u => u.Mode != GpioUsageMode.StartupTemporary).ToList();
            if (real.Count < 2)
                return false;
            return real.Any(u => u.Mode != GpioUsageMode.SharedBus) || real.Select(u => u.ShareKey).Distinct().Count() > 1;
        }
    }
}
