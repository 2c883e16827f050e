/*
 * Event data holding a settable Message string for an ad load failure.
 */
using System;


namespace GoogleMobileAds.Api
{
    public class AdFailedToLoadEventArgs : EventArgs
    {
        public AdFailedToLoadEventArgs()       
        {
            
        }

        public string Message
        {
            get;
            set;
        }
    }
}
