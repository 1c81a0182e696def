using System;
using System.Runtime.InteropServices;

namespace LocalMain
{
    public class DuplexInfo
    {
        #region 函数

        [DllImport("DupxInfo.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern void DuplexInfoInit();

        [DllImport("DupxInfo.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern void DuplexInfoUnInit();

        [DllImport("DupxInfo.DLL", CallingConvention = CallingConvention.StdCall)]
        public static extern int DuplexInfoGetDI(int address);


        #endregion

        // The native library is process-wide, so it is initialised by the first instance and
        // uninitialised when the last one is collected.
        static readonly object sync = new object();
        static int instances;

        public DuplexInfo()
        {
            lock (sync) if (instances++ == 0) DuplexInfoInit();
        }

        /// <summary>
        /// Runs on the finalizer thread once collected, so the library stays initialised until
        /// the last instance is collected.
        /// </summary>
        ~DuplexInfo()
        {
            lock (sync) if (--instances == 0) DuplexInfoUnInit();
        }

        public int GetDI(EnumDuplexInfo address)
        {
            // The enum's integer value is passed as the native address; the instance is kept
            // alive until the read returns, so it is not finalized during the call.
            int value = DuplexInfoGetDI((int)address);
            GC.KeepAlive(this);
            return value;
        }
    }


}
