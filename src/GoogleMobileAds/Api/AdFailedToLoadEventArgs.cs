using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    // Defines the event arguments for a failed ad loading event.
    public class AdFailedToLoadEventArgs : EventArgs
    {
        /// <summary>
        /// Message stays null until the code raising the event sets it.
        /// </summary>
        public AdFailedToLoadEventArgs()
        {
        }

        // Returns the reasons for which the ad failed to load.
        public string Message { get; set; }
    }
}
