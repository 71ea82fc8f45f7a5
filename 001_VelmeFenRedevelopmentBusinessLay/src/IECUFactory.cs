using VelmeFen.Redevelopment.BusinessLayer;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// 标准的ECU和用户自定义ECU工厂类
    /// </summary>
    public interface IECUFactory
    {
        /// <summary>
        /// 生成符合ISO14229标准的ECU对象
        /// </summary>
        IECU_14229 CreateStandardECU_14229();

        /// <summary>
        /// 生成符合ISO14230标准的ECU对象
        /// </summary>
        IECU_14230 CreateStandardECU_14230();

        /// <summary>
        /// 生成符合ISO15031标准的ECU对象
        /// </summary>
        IECU_15031 CreateStandardECU_15031();

        /// <summary>
        /// 生成符合CCP标准的ECU对象
        /// </summary>
        IECU_CCP CreateStandardECU_CCP();

        /// <summary>
        /// Creates an object for a control unit that follows the XCP standard.
        /// </summary>
        IECU_XCP CreateStandardECU_XCP();
        /// <summary>
        /// Creates an object for a control unit that follows heavy-vehicle J1939 messaging.
        /// </summary>
        IECU_J1939 CreateStandardECU_J1939();
        /// <summary>
        /// 生成14229基础属性用户自定义的ECU对象
        /// </summary>
        IECU_14229 CreateUserDefineECU_14229();
        /// <summary>
        /// 生成14230基础属性用户自定义的ECU对象
        /// </summary>
        IECU_14230 CreateUserDefineECU_14230();
        /// <summary>
        /// 生成15031基础属性用户自定义的ECU对象
        /// </summary>
        IECU_15031 CreateUserDefineECU_15031();
        /// <summary>
        /// 生成CCP基础属性用户自定义的ECU对象
        /// </summary>
        IECU_CCP CreateUserDefineECU_CCP();
        /// <summary>
        /// Creates an XCP control unit object whose base properties are user defined.
        /// </summary>
        IECU_XCP CreateUserDefineECU_XCP();
        /// <summary>
        /// Creates a J1939 control unit object whose base properties are user defined; every
        /// standard here has a standard and a user-defined creator.
        /// </summary>
        IECU_J1939 CreateUserDefineECU_J1939();
    }
}
