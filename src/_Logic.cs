namespace XIOCard
{

    /// <summary>
    /// IO卡高低电平 ，具体卡具体实现哪个电平代表哪个意义；用户组态界面不使用这个属性；若用户需要对 IO卡有兼容功能需要用到
    /// </summary>
    public enum _Logic
    {

        /// <summary>
        /// 0   在卡内实现时明确1代表什么意义， 0代表什么意义
        /// </summary>
        Low,
        /// <summary>
        ///  1  在卡内实现时明确1代表什么意义， 0代表什么意义
        /// </summary>
        High
    }
}
