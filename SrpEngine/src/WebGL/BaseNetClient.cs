/*
 * Connects a TCP client in the background, then runs a reader task that splits the stream into
 * length-prefixed messages and queues them. A coroutine on the shared scheduler polls the connect
 * state, drains the queue into receiveDelegate and reports a remote close. client, connectState,
 * isRemoteClosed and the queue are shared between those threads. Both background paths compare
 * their own TcpClient with client, so a Disconnect or a new Connect silences work started for an
 * older connection. Call Connect, then StartReceive once onConnect reports success, then SendMsg.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using SrpEngine.Common;
using UnityEngine;

namespace SrpEngine.WebGL
{
    /// <summary>
    /// A TCP message client. A message goes on the wire as its length (int32, little endian) and
    /// its bytes. Connecting and reading run in the background; the connect result, each received
    /// message and a disconnect by the other side are handed on in the frame loop. With the budget
    /// limit on, at most maxCountPerFrame messages are handed on a frame; reading waits while
    /// maxCount messages are waiting.
    /// </summary>
    public class BaseNetClient
    {
        public delegate void ConnectDelegate(bool isSucc);
        public delegate void ReceiveDelegate(byte[] message);
        public delegate void DisconnectDelegate();

        /// <summary>
        /// Counts bytes sent and received by all clients, each message with its 4-byte header; a
        /// 5-byte message adds 9.
        /// </summary>
        public static int totalTransportSize = 0;
        static bool useProcessBudgetLimit;

        public ReceiveDelegate receiveDelegate;
        public DisconnectDelegate disconnectDelegate;

        TcpClient client;
        ConnectDelegate onConnect;
        // 0 while connecting, 1 connected, 2 failed; read by the frame loop.
        int connectState = -1;
        volatile bool isRemoteClosed;
        bool isStopProcess;
        int maxCountPerFrame = int.MaxValue;
        /// <summary>
        /// The read loop pauses while this many messages wait in the queue.
        /// </summary>
        int maxCount = int.MaxValue;
        readonly ConcurrentQueue<byte[]> messages = new ConcurrentQueue<byte[]>();
        SRPScheduler pumpOwner;

        public static void SetUseProcessBudgetLimit(bool useLimit)
        {
            useProcessBudgetLimit = useLimit;
        }

        public void SetStopProcess(bool isStop)
        {
            isStopProcess = isStop;
        }

        public void SetReadMsgMaxCount(int maxCountPerFrame, int maxCount)
        {
            this.maxCountPerFrame = maxCountPerFrame;
            this.maxCount = maxCount;
        }

        public void Connect(string address, int port, bool isTCP, ConnectDelegate onConnect)
        {
            // Drops any previous connection first, so its read loop and pending connect see that
            // client changed and stop writing shared state.
            Disconnect();
            var tcpClient = new TcpClient();
            client = tcpClient;
            this.onConnect = onConnect;
            connectState = 0;
            isRemoteClosed = false;
            tcpClient.ConnectAsync(address, port).ContinueWith(t =>
            {
                // A connect that finishes after Disconnect or a newer Connect is ignored, so it
                // cannot report into the new attempt.
                if (client == tcpClient)
                    connectState = t.IsCompletedSuccessfully ? 1 : 2;
            });
            // A reconnect made before the old pump has seen client go null keeps that pump, since
            // it loops while client is set.
            if (pumpOwner == null)
            {
                pumpOwner = SRPScheduler.Instance;
                pumpOwner.RunCoroutine(Process());
            }
        }

        public void StartReceive()
        {
            // Does nothing until the socket is connected, so it belongs after onConnect(true).
            if (client == null || !client.Connected)
            {
                return;
            }

            var tcpClient = client;
            // Reading blocks, so it runs on a pool thread, bound to this TcpClient.
            Task.Run(() => ReadLoop(tcpClient));
        }

        void ReadLoop(TcpClient tcpClient)
        {
            try
            {
                var stream = tcpClient.GetStream();
                var header = new byte[4];
                while (client == tcpClient)
                {
                    if (!ReadFully(stream, header))
                        break;
                    // Header bytes 03 00 00 00 on a little-endian machine give a 3-byte body. A
                    // negative length throws and ends the loop through the catch, as a read error
                    // does.
                    var message = new byte[BitConverter.ToInt32(header, 0)];
                    if (!ReadFully(stream, message))
                        break;
                    Interlocked.Add(ref totalTransportSize, message.Length + 4);
                    messages.Enqueue(message);
                    // With maxCount 100, the reader sleeps in 1 ms steps once 100 messages wait,
                    // and resumes when the frame loop drains below that or the client changes.
                    while (messages.Count >= maxCount && client == tcpClient)
                        Thread.Sleep(1);
                }
            }
            catch (Exception)
            {
            }

            // An end of stream or a read error counts as a remote close only for the current
            // client; after a local Disconnect no disconnect callback is raised.
            if (client == tcpClient)
                isRemoteClosed = true;
        }

        static bool ReadFully(NetworkStream stream, byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                // Read can return fewer bytes than asked, so it repeats until the buffer is full;
                // 0, a closed peer, gives false.
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        public void SendMsg(byte[] data)
        {
            if (client == null || !client.Connected)
            {
                return;
            }

            // The 4-byte length comes first, as ReadLoop expects it; a 10-byte message sends 14
            // bytes, written on the calling thread.
            var packet = new byte[data.Length + 4];
            BitConverter.GetBytes(data.Length).CopyTo(packet, 0);
            data.CopyTo(packet, 4);
            client.GetStream().Write(packet, 0, packet.Length);
            totalTransportSize += packet.Length;
        }

        IEnumerator Process()
        {
            while (client != null)
            {
                // Waits a frame first, so callbacks run from the frame loop and never inside
                // Connect.
                yield return null;
                if (connectState == 1 || connectState == 2)
                {
                    var succ = connectState == 1;
                    // Moving the state off 1 or 2 makes the callback fire once; 3 marks a
                    // connection already reported.
                    connectState = succ ? 3 : -1;
                    var callback = onConnect;
                    onConnect = null;
                    callback?.Invoke(succ);
                    if (!succ)
                    {
                        Disconnect();
                        break;
                    }
                }

                int count = useProcessBudgetLimit ? maxCountPerFrame : int.MaxValue;
                // isStopProcess holds messages in the queue without dropping them. With the budget
                // on and maxCountPerFrame 3, count-- lets at most 3 through this frame.
                while (!isStopProcess && count-- > 0 && messages.TryDequeue(out var message))
                {
                    receiveDelegate?.Invoke(message);
                }

                // The remote close is reported only after every queued message has been delivered,
                // so receiveDelegate sees all data before disconnectDelegate.
                if (isRemoteClosed && messages.IsEmpty)
                {
                    Disconnect();
                    disconnectDelegate?.Invoke();
                    break;
                }
            }
            // Clearing the owner lets the next Connect start a fresh pump.
            pumpOwner = null;
        }

        public void Disconnect()
        {
            var tcpClient = client;
            // client is cleared before Close, so background work already sees the change when
            // Close makes a blocked Read fail.
            client = null;
            connectState = -1;
            tcpClient?.Close();
        }

        public void Clear()
        {
            // Drops only the waiting messages; the connection and the read loop carry on.
            while (messages.TryDequeue(out _))
            {
            }
        }
    }
}
