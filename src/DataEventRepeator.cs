using System;

namespace RemoteComLib
{
    /// <summary>
    /// Deriving from MarshalByRefObject makes remote callers get a proxy, so raising ReceiveData
    /// runs in this object's process.
    /// </summary>
    public class DataEventRepeator : MarshalByRefObject
    {
        public event DataReceiveHandler ReceiveData;

        public void OnReceiveData(object sender, ReceiveDataEventArgs e)
        {
            // If there are any subscribers, forward the event on.
            if (ReceiveData != null)
            {
                ReceiveData(this, e);
            }
        }
    }
}
