/*
 * Connect opens a socket with an asynchronous connect, and Update calls wait until it finishes.
 * After that, each Update sends every queued packet, drains readable data into recvBuf and hands
 * each complete packet that PktAnalyser unpacks to MsgM. Close resets all state and posts
 * MSG_DISCONNECT. It runs on a failed connect, on a close by the peer and on any socket error.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using UnityEngine;
using Logic.LPC;

namespace Logic
{
    /// <summary>
    /// 一条 TCP 连接，由 Scheduler 每帧 Update 驱动：连接、发送排队的包、收包交给 MsgM
    /// </summary>
    public class Connector
    {
        private Socket socket;
        /// <summary>
        /// The pending connect task; Update does nothing until it completes.
        /// </summary>
        private System.Threading.Tasks.Task connecting;
        /// <summary>
        /// Collects received bytes across frames until PktAnalyser can cut a whole packet from the
        /// front.
        /// </summary>
        private List<byte> recvBuf = new List<byte>();
        /// <summary>
        /// Packets queued by Send before the connection is up are kept and sent once the connect
        /// completes.
        /// </summary>
        private Queue<byte[]> sendQueue = new Queue<byte[]>();
        private byte[] readBuf = new byte[4096];

        public bool IsConnected
        {
            get { return socket != null; }
        }

        public void Connect(string ip, int port)
        {
            // Closing first drops any previous connection and its queued packets, and posts
            // MSG_DISCONNECT if a connection existed.
            Close();
            socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            connecting = socket.ConnectAsync(ip, port);
        }

        public void Send(string msg, params LPCValue[] values)
        {
            // The packet is built at once, but it is only sent on a later Update.
            sendQueue.Enqueue(PktAnalyser.Pack(msg, values));
        }

        public void Close()
        {
            // Closing an already closed connector does nothing, so MSG_DISCONNECT is posted once
            // per connection.
            if (socket == null)
            {
                return;
            }
            socket.Close();
            socket = null;
            connecting = null;
            recvBuf.Clear();
            sendQueue.Clear();
            // Handlers learn of every close through this message, whether it was requested or
            // caused by an error.
            MsgM.Receive("MSG_DISCONNECT", LPCValueFactory.CreateMapping());
        }

        public void Update(float deltaTime)
        {
            if (socket == null || !connecting.IsCompleted)
            {
                return;
            }
            if (connecting.IsFaulted)
            {
                // The task's exception wraps the socket error, and its inner message is logged.
                Debug.LogWarning("连接服务器失败：" + connecting.Exception.InnerException.Message);
                Close();
                return;
            }
            try
            {
                while (sendQueue.Count > 0)
                {
                    socket.Send(sendQueue.Dequeue());
                }
                // Poll with a zero timeout does not block; it returns true while data is waiting
                // or the peer has closed.
                while (socket.Poll(0, SelectMode.SelectRead))
                {
                    int n = socket.Receive(readBuf);
                    if (n == 0)
                    {
                        // 对方关闭了连接，先把已收到的包交出去
                        Dispatch();
                        Close();
                        return;
                    }
                    // Only the n bytes actually read are appended, because readBuf is reused on
                    // every call.
                    recvBuf.AddRange(new ArraySegment<byte>(readBuf, 0, n));
                }
                // Dispatching after draining lets a packet that was split across several reads be
                // handled in the same frame.
                Dispatch();
            }
            catch (SocketException e)
            {
                // Any SocketException from sending, polling or receiving closes the connection.
                Debug.LogWarning("连接断开：" + e.Message);
                Close();
            }
        }

        private void Dispatch()
        {
            string msg;
            LPCValue args;
            // Keeps unpacking until no complete packet remains; a packet with a null message name
            // is skipped and not delivered.
            while (PktAnalyser.Unpack(recvBuf, out msg, out args))
            {
                if (msg != null)
                {
                    MsgM.Receive(msg, args);
                }
            }
        }
    }
}
