/*
 * Reads feature switches and device settings for printing, the door gate and temperature handling,
 * and groups them into the permission object that AppConfig builds. The AuthConfig constructor
 * turns four string settings into booleans and then constructs PrintDt, DoorDt and TempDt, and
 * each of those reads its own keys at once. Building one AuthConfig therefore reads every setting
 * in this file. The switches and the detail objects are independent: each detail object is built
 * and filled even when its switch is off.
 */
using System;

namespace irisMemory
{
    /// <summary>
    /// Permission flags plus the detail settings for each feature; values are fixed at construction
    /// unless a caller sets the properties.
    /// </summary>
    public class AuthConfig
    {
        private bool hasPrintAuthority;
        private bool hasOpenDoorAuthority;
        /// <summary>
        /// Comes from the tempEnable key, which is separate from DoorDt.CheckTemp.
        /// </summary>
        private bool hasTempDtAuthority;
        private bool hasWorkAuthority;
        private PrintDt printDt;
        private DoorDt doorDt;
        private TempDt tempDt;

        public bool HasPrintAuthority
        {
            get { return hasPrintAuthority; }
            set { hasPrintAuthority = value; }
        }

        public bool HasOpenDoorAuthority
        {
            get { return hasOpenDoorAuthority; }
            set { hasOpenDoorAuthority = value; }
        }

        public PrintDt PrintDt
        {
            get { return printDt; }
            set { printDt = value; }
        }

        public DoorDt DoorDt
        {
            get { return doorDt; }
            set { doorDt = value; }
        }

        public bool HasTempDtAuthority
        {
            get { return hasTempDtAuthority; }
            set { hasTempDtAuthority = value; }
        }

        public TempDt TempDt
        {
            get { return tempDt; }
            set { tempDt = value; }
        }

        public bool HasWorkAuthority
        {
            get { return hasWorkAuthority; }
            set { hasWorkAuthority = value; }
        }

        /// <summary>
        /// Each switch is on only when its value is exactly the lowercase string "true"; "True",
        /// "1", an empty value or null all give false.
        /// </summary>
        public AuthConfig()
        {
            string auth_DoorSystem = irisHelper.ConfigHelper.GetAppConfig("doorSystemEnable");
            string auth_Print = irisHelper.ConfigHelper.GetAppConfig("printEnable");
            string auth_Temp = irisHelper.ConfigHelper.GetAppConfig("tempEnable");
            string auth_Work = irisHelper.ConfigHelper.GetAppConfig("workEnable");
            HasPrintAuthority = auth_Print == "true" ? true : false;
            HasOpenDoorAuthority = auth_DoorSystem == "true" ? true : false;
            HasTempDtAuthority = auth_Temp == "true" ? true : false;
            HasWorkAuthority = auth_Work == "true" ? true : false;
            // The detail objects are created whatever the flags say, so TempDt is built even when
            // tempEnable is not "true" and a malformed temperature value still makes this
            // constructor throw.
            this.PrintDt = new PrintDt();
            this.DoorDt = new DoorDt();
            this.TempDt = new TempDt();
        }
    }

    /// <summary>
    /// Printer connection settings kept as raw strings; the port is neither parsed nor validated
    /// here.
    /// </summary>
    public class PrintDt
    {
        private string deviceSN;

        private string destIp;

        private string destPort;

        /// <summary>
        /// Reads the destination address, then the port, then the device serial; none of these
        /// values depends on another.
        /// </summary>
        public PrintDt()
        {
            DestIp = irisHelper.ConfigHelper.GetAppConfig("destIp");
            DestPort = irisHelper.ConfigHelper.GetAppConfig("destPort");
            DeviceSN = irisHelper.ConfigHelper.GetAppConfig("deviceSN");
        }
        /// <summary>
        ///打印机标识
        /// </summary>
        public string DeviceSN
        {
            get { return deviceSN; }
            set { deviceSN = value; }
        }

        /// <summary>
        /// 打印机ip
        /// </summary>
        public string DestIp
        {
            get { return destIp; }
            set { destIp = value; }
        }
/// <summary>
        /// 打印机端口
        /// </summary>
        public string DestPort
        {
            get { return destPort; }
            set { destPort = value; }
        }
    }

    /// <summary>
    /// Gate settings read once at construction; the serial port name and the open time stay as text
    /// and are not converted here.
    /// </summary>
    public class DoorDt
    {
        /// <summary>
        /// 控制闸机是否需要经过短信控制
        /// </summary>
        private bool needPermisson;

        /// <summary>
        /// 闸机串口
        /// </summary>
        private string serialPort;

        /// <summary>
        /// 闸机常开时间
        /// </summary>
        private string sleepTime;

        /// <summary>
        /// Set from the checkTemp key, which is separate from AuthConfig.HasTempDtAuthority, which
        /// comes from tempEnable.
        /// </summary>
        private bool checkTemp;

        /// <summary>
        /// 核酸检测是否配合查询通行
        /// </summary>
        public bool NeedPermisson
        {
            get { return needPermisson; }
            set { needPermisson = value; }
        }

        /// <summary>
        /// 闸机串口
        /// </summary>
        public string SerialPort
        {
            get { return serialPort; }
            set { serialPort = value; }
        }

        /// <summary>
        /// 闸机常开时间
        /// </summary>
        public string SleepTime
        {
            get { return sleepTime; }
            set { sleepTime = value; }
        }

        public bool CheckTemp
        {
            get { return checkTemp; }
            set { checkTemp = value; }
        }

        /// <summary>
        /// Both boolean options use the same exact-match rule as AuthConfig, so only a lowercase
        /// "true" sets them.
        /// </summary>
        public DoorDt()
        {
            string _NeedPermisson = irisHelper.ConfigHelper.GetAppConfig("needPermisson");
            NeedPermisson = _NeedPermisson == "true" ? true : false;
            SerialPort = irisHelper.ConfigHelper.GetAppConfig("serialPort");
            SleepTime = irisHelper.ConfigHelper.GetAppConfig("sleepTime");
            string _CheckTemp = irisHelper.ConfigHelper.GetAppConfig("checkTemp");
            CheckTemp = _CheckTemp == "true" ? true : false;
        }
    }

    /// <summary>
    /// Fifteen float calibration values, each read from a key that is its property name with a
    /// lowercase first letter.
    /// </summary>
    public class TempDt
    {
        private float correction;
        private float paramRegion11;
        private float paramRegion12;
        private float paramRegion0;
        private float separate0;
        private float separate1;
        private float separate2;
        private float separate3;
        private float paramRegion21;
        private float paramRegion22;
        private float paramRegion31;
        private float paramRegion32;
        private float paramHigh;
        private float tnor;
        private float tabnor;

        public float Correction
        {
            get { return correction; }
            set { correction = value; }
        }

        public float ParamRegion11
        {
            get { return paramRegion11; }
            set { paramRegion11 = value; }
        }

        public float ParamRegion12
        {
            get { return paramRegion12; }
            set { paramRegion12 = value; }
        }

        public float ParamRegion0
        {
            get { return paramRegion0; }
            set { paramRegion0 = value; }
        }

        public float Separate0
        {
            get { return separate0; }
            set { separate0 = value; }
        }

        public float Separate1
        {
            get { return separate1; }
            set { separate1 = value; }
        }

        public float Separate2
        {
            get { return separate2; }
            set { separate2 = value; }
        }

        public float Separate3
        {
            get { return separate3; }
            set { separate3 = value; }
        }

        public float ParamRegion21
        {
            get { return paramRegion21; }
            set { paramRegion21 = value; }
        }

        public float ParamRegion22
        {
            get { return paramRegion22; }
            set { paramRegion22 = value; }
        }

        public float ParamRegion31
        {
            get { return paramRegion31; }
            set { paramRegion31 = value; }
        }

        public float ParamRegion32
        {
            get { return paramRegion32; }
            set { paramRegion32 = value; }
        }

        public float ParamHigh
        {
            get { return paramHigh; }
            set { paramHigh = value; }
        }

        public float Tnor
        {
            get { return tnor; }
            set { tnor = value; }
        }

        public float Tabnor
        {
            get { return tabnor; }
            set { tabnor = value; }
        }

        public TempDt()
        {
            Correction = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("correction"));
            // ParamRegion0 is read before ParamRegion11 although it is declared after it; every
            // key is read independently, so the order only decides which malformed value throws
            // first.
            ParamRegion0 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion0"));
            ParamRegion11 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion11"));
            ParamRegion12 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion12"));
            Separate0 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("separate0"));
            Separate1 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("separate1"));
            Separate2 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("separate2"));
            Separate3 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("separate3"));
            ParamRegion21 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion21"));
            ParamRegion22 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion22"));
            ParamRegion31 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion31"));
            ParamRegion32 = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramRegion32"));
            ParamHigh = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("paramHigh"));
            Tnor = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("tnor"));
            Tabnor = (float)Convert.ToDouble(irisHelper.ConfigHelper.GetAppConfig("tabnor"));
        }
    }
}
