using System.Security.AccessControl;
using ZENLELIX.Model;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    /// <summary>
    /// ECU 通讯协议类型
    /// </summary>
    public enum ECUProtocolType
    {
        /// <summary>
        /// These members have no explicit values, so StandardISO14229 is 0 and each later member
        /// adds one. Inserting or reordering members changes every later value stored or compared
        /// as an int.
        /// </summary>
        StandardISO14229,
        StandardISO14230CAN,
        StandardISO14230K,
        StandardJ1939,
        StandardXCP,
        StandardCCP,
        StandardISO15031,
        StandardISO27145,
        UserDefinedISO14229,
        UserDefinedISO14230CAN,
        UserDefinedISO14230K,
        UserDefinedJ1939,
        UserDefinedXCP,
        UserDefinedCCP,
        UserDefinedISO15031,
    }

    /// <summary>
    /// 诊断会话类型
    /// </summary>
    public enum DiagnosticSession : byte
    {
        SysSupplierMode = 0x84,
        ProgramMode = 0x85,
        DeveloperMode = 0x86,
        ECUAdjustmentMode = 0x87,
        //EOL 模式下的会话
        EOLEngineManuMode = 0x90,
        EOLVehicleManuMode = 0x91,
        EOLVehicleServMode = 0x92,
        EOLEndCustMode = 0x93,

        Default = 0x81,

        DefaultProgramMing=0xfa,

    }


    /// <summary>
    /// 操作模式
    /// </summary>
    public enum AccessMode : byte
    {
        //以下模式一般用于CAN(包括ISO 14229 14230-CAN J2284,进入模式前需先发送Programming(对应PC模式))
        SysSupplierMode = 0x05,
        /// <summary>
        /// AccessMode values are odd security-access levels, one for each DiagnosticSession of the
        /// same name. Under the ISO 14229 seed and key pattern, the key is sent with the level plus
        /// one, so 0x07 is followed by 0x08.
        /// </summary>
        ProgramMode = 0x07,//编程模式
        DeveloperMode = 0x09,//开发模式
        ECUAdjustmentMode = 0x0B,//ECU调参模式
        //以下模式一般用于K线(ISO 14230-K), CAN-IL(11位 250Kbps), LEVEL III (11or29BitID 250/500Kbps)
        //不用经过Programming(编程模式)跳转直接进入相应诊断模式
        EOLEngineManuMode = 0x11,
        EOLVehicleManuMode = 0x13,
        EOLVehicleServMode = 0x15,
        EOLEndCustMode = 0x17,
    }

    /// <summary>
    /// 标准ECU 标识符
    /// </summary>
    public enum ECUIdentification : byte
    {
        ECUIdentificationDataTable = 0x80,
        ECUIdentificationScalingTable = 0x81,
        //车辆制造商电子装置制造商码
        customerString0 = 0x86,
        //OEM专属ECU软件版本
        vehicleManufacturerECUSoftwareVersion = 0x87,
        //整车用户描述字符串 
        customerString1 = 0x89,
        //系统供应商ECU软件版本
        systemSupplierECUSoftwareNumber = 0x8A,
        //SCD协议版本
        SCDprotocolversion = 0x8C,
        //eeprom 数据集标识符
        eepromDatasetIdentification = 0x8E,
        //车辆标识码
        vehicleIdentificationNumber = 0x90,
        //ECU 硬件顺序号
        vehicleManufacturerECUHardwareNumber = 0x91,



    };

    /// <summary>
    /// ECU FLASH 方式
    /// </summary>
    public enum BLECUFlashMode
    {
        //更新全部维护信息                       
        ECUDataFlash = 1,//OEM自定义
        //更新程序存储区                           
        ECUCodeFlash = 2,
        /// <summary>
        /// Zero is ECUALLFlash, so an unset or default BLECUFlashMode selects flashing all areas.
        /// </summary>
        ECUALLFlash = 0,//ECUSeedkeyFlash+ECUDataFlash+ECUCodeFlash
        //更新Seedkey动态地址区
        ECUSeedkeyFlash = 3,
    };

    public enum BLECUUpLoadMode
    {
        ECUDataFlash = 1,//OEM自定义
        ECUCodeFlash = 2,
        /// <summary>
        /// Here too zero is ECUALLFlash, so default(BLECUUpLoadMode) selects all areas.
        /// </summary>
        ECUALLFlash = 0,//ECUSeedkeyFlash+ECUDataFlash+ECUCodeFlash
        //更新Seedkey动态地址区
        ECUSeedkeyFlash = 3,
    };

    /// <summary>
    /// ECU 数据流模式
    /// </summary>
    public enum BLECUDataFlowMode
    {
        //采用A2L 文档方式读取数据流
        ModeA2L = 0,

        ModeDBC = 1,
        ModeGeneral = 2,
        ModeCAN = 3,
        ModeXCPorCCP10ms = 4,
        ModeXCPorCCP100ms = 5,
    }



    /// <summary>
    /// 通用操作结果
    /// </summary>
    public enum BLOpreationResult
    {
        Success = 0,
        CatchBlock = 12543,
    }
}
