/*
 * Runs a device action on a thread-pool thread and returns true if it finishes, or shows the
 * exception message as an alert and returns false.
 */
using CL_Bluetooth;
using valleLia;
using valleLia.Blocks;

namespace mitedex
{
    internal static class DeviceActions
    {
        public static async Task<bool> RunAsync(Action action)
        {
            try
            {
                await Task.Run(action);
                return true;
            }
            catch (Exception ex)
            {
                // Handle the exception here
                await MainThread.InvokeOnMainThreadAsync(async () =>
                {
                    // Without a current Shell no alert is shown, but the method still returns
                    // false.
                    if (Shell.Current != null)
                    {
                        await Shell.Current.DisplayAlertAsync("Bedienung", ex.Message, "OK");
                    }
                });
            }

            return false;
        }
    }
}
