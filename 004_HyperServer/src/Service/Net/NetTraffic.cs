/*
 * Samples traffic on a background thread about once a second. Each pass sums recvSize and sendSize
 * over every session in the client session pool and publishes the sums as the one-second figures.
 * It also adds them to running totals, which are published and reset on every fifth pass. Readers
 * can call the getters at any time and see the last published values; Start must be called before
 * any of them move off zero. Shutdown only sets a flag, which the loop checks at the top of its
 * next pass.
 */
using System;
using System.Threading;
using HyperServer.PO;
using HyperServer.Service.Others;
using NSEC.Util;

namespace HyperServer.Service.Net
{
    internal class NetTraffic
    {
        private static NetTraffic instance = null;
        private static readonly object locker = new object();

        /// <summary>
        /// Lazily creates the single instance under a lock, so concurrent first calls still get the
        /// same object.
        /// </summary>
        public static NetTraffic GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new NetTraffic();
                }
            }
            return instance;
        }

        private long sendPacketSizeIn5Sec = 0;

        private long recvPacketSizeIn5Sec = 0;

        private long sendPacketSizeIn1Sec = 0;

        private long recvPacketSizeIn1Sec = 0;

        // Thread shutdown
        private bool stop = false;

        private NetTraffic()
        {
        }

        public void Start()
        {
            // Clearing the flag first lets a Start after Shutdown run the loop again. The thread
            // is a background thread, so it does not keep the process alive.
            this.stop = false;
            Thread thrd = new Thread(TrafficStat);
            thrd.IsBackground = true;
            thrd.Start();
        }

        public void Shutdown()
        {
            this.stop = true;
        }

        private void TrafficStat()
        {
            int calcTimes = 0;
            long sendBandWidthSum = 0;
            long recvBandWidthSum = 0;
            while (true)
            {
                if (stop)
                {
                    break;
                }

                calcTimes++;
                // traffic calc
                try
                {
                    long recv = 0, send = 0;
                    foreach (ClientSession session in ClientSessionPool.GetInstance().GetSessions())
                    {
                        Interlocked.Add(ref recv, session.recvSize);
                        Interlocked.Add(ref send, session.sendSize);
                    }

                    // Only the latest sample is kept; these values are overwritten on every pass,
                    // not accumulated.
                    sendPacketSizeIn1Sec = send;
                    recvPacketSizeIn1Sec = recv;

                    sendBandWidthSum += send;
                    recvBandWidthSum += recv;
                    // Passes 5, 10, 15 and so on publish the total of the five preceding samples.
                    // For example, sends of 10, 20, 30, 40 and 50 give sendPacketSizeIn5Sec = 150,
                    // and the sums restart at zero.
                    if ((calcTimes % 5) == 0)
                    {
                        sendPacketSizeIn5Sec = sendBandWidthSum;
                        recvPacketSizeIn5Sec = recvBandWidthSum;
                        sendBandWidthSum = 0;
                        recvBandWidthSum = 0;
                    }
                }
                catch (Exception ex)
                {
                    // A failing pass is logged and the loop keeps running. calcTimes has already
                    // been bumped, so the five-pass window still advances.
                    Logger.Log(LOG_LEVEL.ERROR, "TrafficStat!TrafficStat crashed. Message:" + ex.Message);
                }
                Thread.Sleep(1 * 1000);
            }
        }

        public long GetRecvPacketSizeIn5Sec()
        {
            return recvPacketSizeIn5Sec;
        }

        public long GetSendPacketSizeIn5Sec()
        {
            return sendPacketSizeIn5Sec;
        }

        public long GetRecvPacketSizeIn1Sec()
        {
            return recvPacketSizeIn1Sec;
        }

        public long GetSendPacketSizeIn1Sec()
        {
            return sendPacketSizeIn1Sec;
        }
    }
}
