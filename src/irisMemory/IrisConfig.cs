using IAiCamIrisLib;
using System;
using System.Collections.Generic;

namespace irisMemory
{
    /// <summary>
    /// 虹膜配置类，核心代码区域
    /// </summary>
    public class IrisConfig
    {
        #region----初始化全局变量----
        /// <summary>
        /// 当前实时图像数据队列---供识别线程取用
        /// </summary>
        private static Stack<Byte[]> q1;
        /// <summary>
        /// 眼部坐标队列 --- 供大图取用
        /// </summary>
        private static Stack<Byte[]> q2;
        /// <summary>
        /// 识别结果队列
        /// </summary>
        private static Stack<int[]> q3;
        private static Stack<Byte[]> q4;
        /// <summary>
        /// 当前实时图像数据
        /// </summary>
        private byte[] faceBuffer;
        /// <summary>
        /// 眼部图像数据
        /// </summary>
        private byte[] irisFaceBuffer;
        /// <summary>
        /// 眼部位置
        /// </summary>
        private int[] irisPosBuffer;
        /// <summary>
        /// 合格虹膜数据
        /// </summary>
        private byte[] qualifiedIrisBuffer;
        /// <summary>
        /// 寻找眼部线程开关
        /// </summary>
        private bool m_EyeFinderThreadRun;
        /// <summary>
        /// 虹膜质量评估线程开关
        /// </summary>
        private bool m_AssessThreadRun;
        /// <summary>
        /// 虹膜识别线程开关
        /// </summary>
        private bool m_IdentifyThreadRun;
        /// <summary>
        /// 寻找眼部线程----逻辑量初值归0
        /// </summary>
        private int key_FindEyes;
        /// <summary>
        /// 虹膜评估线程----逻辑量初值归0
        /// </summary>
        private int key_Assess;
        /// <summary>
        /// 虹膜识别线程----逻辑量初值归0
        /// </summary>
        private int key_Identify;
        /// <summary>
        /// 判断是否允许识别
        /// </summary>
        private bool identifyAccess;
        #endregion

        #region----get和set方法
        /// <summary>
        /// The queue fields behind Q1 to Q4 are static, so assigning through any instance replaces
        /// the stack every holder of this class sees. They are Stack, not Queue, so Pop hands back
        /// the most recently pushed item first.
        /// </summary>
        public Stack<byte[]> Q1
        {
            get { return q1; }
           set { q1 = value;}
        }
      
       
        public Stack<byte[]> Q2
        {
            get { return q2; }
             set { q2 = value; }
        }
      
       
        public Stack<int[]> Q3
        {
            get { return q3; }
             set { q3 = value; }
        }
      
       
        /// <summary>
        /// Q4 is created in the constructor alongside the other three stacks and starts out empty.
        /// </summary>
        public Stack<byte[]> Q4
        {
            get { return q4; }
             set { q4 = value; }
        }
        /// <summary>
        /// 当前实时图像数据
        /// </summary>
        public Byte[] FaceBuffer
        {
            get { return faceBuffer; }
            set { faceBuffer = value; }
        }
        /// <summary>
        /// 眼部图像数据
        /// </summary>
        public Byte[] IrisFaceBuffer
        {
            get { return irisFaceBuffer; }
            set { irisFaceBuffer = value; }
        }
        /// <summary>
        /// 眼部位置数据
        /// </summary>
        public int[] IrisPosBuffer
        {
            get { return irisPosBuffer; }
            set { irisPosBuffer = value; }
        }
        /// <summary>
        /// 合格虹膜数据
        /// </summary>
        public byte[] QualifiedIrisBuffer
        {
            get { return qualifiedIrisBuffer; }
            set { qualifiedIrisBuffer = value; }
        }
        /// <summary>
        /// 寻找眼部线程开关
        /// </summary>
        public bool EyeFinderThreadRun
        {
            get { return m_EyeFinderThreadRun; }
            set { m_EyeFinderThreadRun = value; }
        }
        /// <summary>
        /// 虹膜质量评估线程开关
        /// </summary>
        public bool AssessThreadRun
        {
            get { return m_AssessThreadRun; }
            set { m_AssessThreadRun = value; }
        }
        /// <summary>
        /// 虹膜识别线程开关
        /// </summary>
        public bool IdentifyThreadRun
        {
            get { return m_IdentifyThreadRun; }
            set { m_IdentifyThreadRun = value; }
        }
        /// <summary>
        /// 寻找眼部线程----逻辑量初值归0
        /// </summary>
        public int Key_FindEyes
        {
            get { return key_FindEyes; }
            set { key_FindEyes = value; }
        }
        /// <summary>
        /// 虹膜评估线程----逻辑量初值归0
        /// </summary>
        public int Key_Assess
        {
            get { return key_Assess; }
            set { key_Assess = value; }
        }
        /// <summary>
        /// 虹膜识别线程----逻辑量初值归0
        /// </summary>
        public int Key_Identify
        {
            get { return key_Identify; }
            set { key_Identify = value; }
        }
        /// <summary>
        /// IdentifyAccess starts false, so identification is not allowed until some caller sets it
        /// to true.
        /// </summary>
        public bool IdentifyAccess
        {
            get { return identifyAccess; }
            set { identifyAccess = value; }
        }
        #endregion

        /// <summary>
        /// The constructor is private, so GetInstance is the only way to obtain an object of this
        /// class. Every buffer and stack is allocated here, so none of them is null after
        /// GetInstance returns.
        /// </summary>
        private IrisConfig()
        {
            // Because the stacks are static but created in the instance constructor, they exist
            // only once GetInstance has run for the first time.
            Q1 = new Stack<byte[]>();
            Q2 = new Stack<byte[]>();
            Q3 = new Stack<int[]>();
            Q4 = new Stack<byte[]>();
            // FaceBuffer and IrisFaceBuffer have the same fixed length of 1228800 bytes. Code that
            // copies one into the other relies on the two lengths matching.
            FaceBuffer = new Byte[1228800];
            IrisFaceBuffer = new Byte[1228800];
            // IrisPosBuffer always holds exactly three ints.
            IrisPosBuffer = new int[3];
            // QualifiedIrisBuffer is 307200 bytes, which is one quarter of the face buffer length
            // (1228800 / 4).
            QualifiedIrisBuffer = new Byte[307200];
            // All three worker switches start off. Nothing runs until a caller sets the matching
            // switch to true.
            EyeFinderThreadRun = false;
            AssessThreadRun = false;
            IdentifyThreadRun = false;
            // The three logic counters start at 0, as their own comments require.
            Key_FindEyes = 0;
            Key_Assess = 0;
            Key_Identify = 0;
            IdentifyAccess = false;
        }
        /// <summary>
        /// 用于返回实例化的对象
        /// </summary>
        /// <returns></returns>
        public static IrisConfig GetInstance()
        {
            // The instance is created on the first call only, under a lock so that threads making
            // that call together still get one object. Every later call returns that same object,
            // so all state in it is shared for the life of the process.
            lock (_lock)
            {
                if (_irisConfig == null)
                    _irisConfig = new IrisConfig();
            }
            return _irisConfig;
        }
        /// <summary>
        /// 定义_irisConfig为一静态变量
        /// </summary>
        private static IrisConfig _irisConfig;
        /// <summary>
        /// Guards the first creation of _irisConfig.
        /// </summary>
        private static readonly object _lock = new object();
    }
}
