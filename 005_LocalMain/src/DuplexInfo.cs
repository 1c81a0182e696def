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

        public DuplexInfo()
        {
            DuplexInfoInit();
        }

        /// <summary>
        /// Runs on the finalizer thread once collected, so the library stays initialised until
        /// then.
        /// </summary>
        ~DuplexInfo()
        {
            DuplexInfoUnInit();
        }

        public int GetDI(EnumDuplexInfo address)
        {
            // The enum's integer value is passed as the native address.
            return DuplexInfoGetDI((int)address);
        }
    }


}
