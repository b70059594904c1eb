/*
 * Event arguments carrying one received string; Serializable lets them be copied by value across
 * remoting boundaries.
 */
using System;

namespace RemoteComLib
{
    [Serializable]
    public class ReceiveDataEventArgs : EventArgs
    {
        private string rec_data;

        public string Data
        {
            get
            {
                return rec_data;
            }
            set
            {
                rec_data = value;
            }
        }
    }
}
