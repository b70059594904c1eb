/*
 * Declares the remoting contract for one-way data sends and for registering event repeaters.
 */
using System.Runtime.Remoting.Messaging;

namespace RemoteComLib
{
    public delegate void DataReceiveHandler(object sender,ReceiveDataEventArgs e);
    public interface IDataReceiver
    {
        /// <summary>
        /// Because the call is OneWay, callers get no reply or exception back.
        /// </summary>
        [OneWay]
        void SendData(string rec_data);
        void AddEventRepeater(DataEventRepeator repeater);

    }
}
