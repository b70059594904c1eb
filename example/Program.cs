/*
 * Relays console lines between processes over .NET Remoting TCP. Run as "server port", it
 * publishes one DataReceiver under the name "DataReceiver" and blocks forever. Otherwise, args[1]
 * is the server URL. The client registers a local DataEventRepeator with the server, then forwards
 * each console line through SendData. The server passes each line to every registered repeater, so
 * connected clients print it.
 */
using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using RemoteComLib;

public class DataReceiver : MarshalByRefObject, IDataReceiver
{
    private DataEventRepeators repeaters = new DataEventRepeators();

    public void AddEventRepeater(DataEventRepeator repeater)
    {
        lock (repeaters)
        {
            repeaters.Add(repeater);
        }
    }

    public void SendData(string rec_data)
    {
        ReceiveDataEventArgs e = new ReceiveDataEventArgs { Data = rec_data };
        lock (repeaters)
        {
            // Walking backwards lets RemoveAt(i) drop a dead repeater without skipping the next
            // one.
            for (int i = repeaters.Count - 1; i >= 0; i--)
            {
                try
                {
                    repeaters[i].OnReceiveData(this, e);
                }
                catch
                {
                    // Gone; Remove would call the proxy.
                    repeaters.RemoveAt(i);
                }
            }
        }
    }

    public static void Main(string[] args)
    {
        // Mono ends a Zero lease at once.
        LifetimeServices.LeaseTime = TimeSpan.FromDays(36500);
        Hashtable props = new Hashtable();
        // A client takes port 0, any free port, so the server can still call back into its
        // repeater.
        props["port"] = args[0] == "server" ? int.Parse(args[1]) : 0;
        // Full filtering lets the server deserialize the repeater proxy that clients pass in.
        ChannelServices.RegisterChannel(new TcpChannel(props, null, new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);
        if (args[0] == "server")
        {
            RemotingServices.Marshal(new DataReceiver(), "DataReceiver");
            Thread.Sleep(Timeout.Infinite);
        }
        IDataReceiver receiver = (IDataReceiver)Activator.GetObject(typeof(IDataReceiver), args[1]);
        DataEventRepeator repeater = new DataEventRepeator();
        repeater.ReceiveData += (sender, e) => Console.WriteLine(e.Data);
        receiver.AddEventRepeater(repeater);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            receiver.SendData(line);
        }
    }
}
