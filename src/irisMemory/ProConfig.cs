using IAiCamIrisLib;

namespace irisMemory
{
    /// <summary>
    /// 一般配置类
    /// </summary>
    public class ProConfig
    {
        /// <summary>
        /// 虹膜校正模型文件列表类
        /// </summary>
        private IrisCodeListMgr m_CodeListMgr;
        /// <summary>
        /// 虹膜校正模型文件列表类的一个实例
        /// </summary>
        public IrisCodeListMgr CodeListMgr
        {
            get { return m_CodeListMgr; }
            set { m_CodeListMgr = value; }
        }

        /// <summary>
        /// The device list is a struct from MvCameraControl.Net. Reading PDeviceList returns a copy
        /// of it, so changing a field on that copy does not alter the stored list; assign the whole
        /// value back instead.
        /// </summary>
        private MvCamCtrl.NET.MyCamera.MV_CC_DEVICE_INFO_LIST m_pDeviceList;

        public MvCamCtrl.NET.MyCamera.MV_CC_DEVICE_INFO_LIST PDeviceList
        {
            get { return m_pDeviceList; }
            set { m_pDeviceList =value; }
        }

        /// <summary>
        /// The constructor is empty, so CodeListMgr stays null until something assigns it.
        /// </summary>
        private ProConfig()
        {
        }
        /// <summary>
        /// 用于返回实例化的对象
        /// </summary>
        /// <returns></returns>
        public static ProConfig GetInstance()
        {
            // As in IrisConfig, the instance is created once, under a lock, on the first call and
            // then shared by every caller.
            lock (_lock)
            {
                if (_proConfig == null)
                    _proConfig = new ProConfig();
            }
            return _proConfig;
        }
        /// <summary>
        /// 定义_proConfig为一静态变量
        /// </summary>
        private static ProConfig _proConfig;
        /// <summary>
        /// Guards the first creation of _proConfig.
        /// </summary>
        private static readonly object _lock = new object();
    }
}
