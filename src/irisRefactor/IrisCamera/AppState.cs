namespace irisRefactor.IrisCamera
{
    /// <summary>
    /// 应用状态枚举
    /// </summary>
    public enum AppState
    {
        /// <summary>
        /// 空闲
        /// </summary>
        Idle,
        /// <summary>
        /// 注册
        /// </summary>
        Enroll,
        /// <summary>
        /// 认证
        /// </summary>
        Identify,
        /// <summary>
        /// 验证
        /// </summary>
        Verify,
        /// <summary>
        /// 智能卡验证
        /// </summary>
        VerifySmartcard,
        /// <summary>
        /// 程序错误
        /// </summary>
        Error
    }

}
