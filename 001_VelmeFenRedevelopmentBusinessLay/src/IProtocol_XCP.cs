/*
 * XCP master command contract grouped as in the standard: connection, status, security, memory
 * transfer, calibration pages, DAQ and flash programming. Unlike the KWP, CCP and J1939 contracts,
 * it does not extend IProtocol_General. Every command returns int and an out response list.
 * Because out parameters must be assigned, an implementation sets receiveMessages on every return
 * path. The file also declares an internal VehicleComunicationType enum of bus kinds.
 */
using System;
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer
{
    public interface IProtocol_XCP
    {
        #region Connect
        /// <summary>
        /// The CONNECT reply in receiveMessages reports the slave's byte order, address granularity
        /// and maximum packet sizes, which later address and data lists must follow.
        /// </summary>
        int Connect(byte mode, out List<byte> receiveMessages);
        #endregion

        #region Disconnect
        int DisConnect(out List<byte> receiveMessages);
        #endregion

        #region Status Functions
        int Get_Status(out List<byte> receiveMessages);
        int SYNCH(out List<byte> receiveMessages);
        int Get_Comm_Mode_Info(out List<byte> receiveMessages);
        int Get_Id(byte requestedIdentificationType, out List<byte> receiveMessages);
        int Set_Request(byte mode, byte sessionConfigurationId, out List<byte> receiveMessages);
        #endregion

        #region Secrity Functions
        /// <summary>
        /// Per XCP, a long seed arrives over several Get_Seed calls (mode 0, then mode 1), and a
        /// long key goes over several Unlock calls, with lengthOfKey giving the bytes still to
        /// send.
        /// </summary>
        int Get_Seed(byte modeSeed, byte modeResource, out List<byte> receiveMessages);
        int Unlock(byte lengthOfKey, List<byte> key, out List<byte> receiveMessages);
        /// <summary>
        /// address is a byte list in the byte order reported by Connect; Upload, Download, Program
        /// and Bulid_Checksum then work from this address.
        /// </summary>
        int Set_Mta(byte addressExtention, List<byte> address, out List<byte> receiveMessages);
        #endregion

        #region Memory Operation Functions
        int Upload(byte numberDataElements, out List<byte> receiveMessages);
        int Short_Upload(byte numberDataElements, byte addressExtension, out List<byte> receiveMessages);
        int Bulid_Checksum(List<byte> blockSize, out List<byte> receiveMessages);
        int Trasport_Layer_CMD(byte subCommandCode, List<byte> parameters, out List<byte> receiveMessages);
        int User_CMD(byte subCommandCode, List<byte> parameters, out List<byte> receiveMessages);
        /// <summary>
        /// Download starts a block at the MTA, Download_Next continues it in block mode, and
        /// Download_Max takes no count because the maximum command packet size fixes its length.
        /// </summary>
        int Download(byte numberofDataElements, List<byte> usedforAlignment, List<byte> dataElements, out List<byte> receiveMessages);
        int Download_Next(byte numberofDataElements, List<byte> usedforAlignment, List<byte> dataElements, out List<byte> receiveMessages);
        int Download_Max(List<byte> usedforAlignment, List<byte> dataElements, out List<byte> receiveMessages);
        int Short_Download(byte numberofDataElements, byte addressExtention, List<byte> address, out List<byte> receiveMessages);
        int Modify_Bits(byte shiftValue, byte andMask, byte xorMask, out List<byte> receiveMessages);
        #endregion

        #region ECU Page Concept
        /// <summary>
        /// Per XCP, mode selects whether ECU access, XCP access, or both switch to the given
        /// logical segment and page.
        /// </summary>
        int Set_Cal_Page(byte mode, byte logicalDataSegmentNumber, byte logicalDataPageNumber, out List<byte> receiveMessages);
        int Get_Cal_Page(byte accessMode, byte logicalDataSegmentNumber, out List<byte> receiveMessages);
        int Get_Pag_Processor_Info(out List<byte> receiveMessages);
        int Get_Segment_Info(byte mode, byte segmentInfor, byte mappingIndex, out List<byte> receiveMessages);
        int Get_Page_Info(byte segmentNumber, byte pageNumber, out List<byte> receiveMessages);
        int Get_Segment_Mode(byte mode, byte segmentNumber, out List<byte> receiveMessages);
        int Set_Segment_Mode(byte segmentNumber, out List<byte> receiveMessages);
        int Copy_Cal_Page(byte logicalDataSegmentNumberSource, byte logicalDataPageNumberSource, byte logicalDataSegmentNumberDestination, byte logicalDataPageNumberDestination, out List<byte> receiveMessages);
        #endregion

        #region Data Acquisition Functions
        /// <summary>
        /// DAQ list numbers are byte lists because XCP carries them as 16-bit values.
        /// </summary>
        int Clear_DAQ_List(List<byte> DAQ_LIST_NUMBER, out List<byte> receiveMessages);
        /// <summary>
        /// Set_DAQ_PTR picks the entry that the next Write_DAQ fills, and per XCP the pointer
        /// advances after each write.
        /// </summary>
        int Set_DAQ_PTR(List<byte> DAQ_LIST_NUMBER, byte ODT_NUMBER, byte ODT_ENTRY_NUMBER, out List<byte> receiveMessages);
        int Write_DAQ(byte BIT_OFFSET, byte SizeofDAQElement, byte addressExtensionofDAQElement, List<byte> addressofDAQElement, out List<byte> receiveMessages);
        int Set_DAQ_List_Mode(byte mode, List<byte> DAQ_LIST_NUMBER, List<byte> eventChannelNumber, byte transmissionRatePrescaler, out List<byte> receiveMessages);
        int Get_DAQ_List_Mode(List<byte> DAQ_LIST_NUMBER, out List<byte> receiveMessages);
        /// <summary>
        /// Per XCP, Start_Stop_DAQ_List in select mode marks lists, and Start_Stop_Stop_SYNCH then
        /// starts or stops all selected lists together.
        /// </summary>
        int Start_Stop_DAQ_List(byte mode, List<byte> DAQ_LIST_NUMBER, out List<byte> receiveMessages);
        int Start_Stop_Stop_SYNCH(byte mode, out List<byte> receiveMessages);
        int Get_DAQ_Clock(out List<byte> receiveMessages);
        int Read_DAQ(out List<byte> receiveMessages);
        int Get_DAQ_Processor_Info(out List<byte> receiveMessages);
        int Get_DAQ_Resolution_Info(out List<byte> receiveMessages);
        int Get_DAQ_List_Info(List<byte> DAQ_LIST_NUMBER, out List<byte> receiveMessages);
        int Get_DAQ_EVENT_Info(List<byte> EventChannelNumber, out List<byte> receiveMessages);
        /// <summary>
        /// Per XCP, dynamic DAQ setup must run Free_DAQ, ALLOC_DAQ, ALLOC_ODT, then ALLOC_ODT_ENTRY
        /// before Set_DAQ_PTR and Write_DAQ fill the entries.
        /// </summary>
        int Free_DAQ(out List<byte> receiveMessages);
        int ALLOC_DAQ(List<byte> DAQ_COUNT, out List<byte> receiveMessages);
        int ALLOC_ODT(List<byte> DAQ_LIST_NUMBER, byte ODT_COUNT, out List<byte> receiveMessages);
        int ALLOC_ODT_ENTRY(List<byte> DAQ_LIST_NUMBER, byte ODT_NUMBER, byte ODT_ENTRIES_COUNT, out List<byte> receiveMessages);
        #endregion

        #region Non Volatile Memory Programming Functions
        /// <summary>
        /// Per XCP, Program_Start opens programming, Program_Clear erases a range before Program
        /// writes at the MTA, and Program_Reset ends the session.
        /// </summary>
        int Program_Start(out List<byte> receiveMessages);
        int Program_Clear(byte mode, List<byte> clearRange, out List<byte> receiveMessages);
        int Program(byte Number_of_data_elements, byte Used_for_alignment, List<byte> Data_elements, out List<byte> receiveMessages);
        int Program_Reset(out List<byte> receiveMessages);
        int Get_PGM_Processor_Info(byte mode, byte SECTOR_NUMBER, out List<byte> receiveMessages);
        int Get_Sector_Info(out List<byte> receiveMessages);
        int Program_Prepare(List<byte> Codesize, out List<byte> receiveMessages);
        int Program_Format(byte Compression_method, byte Encryption_method, byte Programming_method, byte access_method, out List<byte> receiveMessages);
        int Program_Next(byte Number_of_data_elements, byte Used_for_alignment, byte Data_elements, out List<byte> receiveMessages);
        int Program_Max(byte Used_for_alignment, byte Data_elements, out List<byte> receiveMessages);
        int Program_Verify(byte Verification_mode, List<byte> VerificationType, List<byte> Verification_Value, out List<byte> receiveMessages);
        #endregion
    }
    #region XCP 枚举
    /// <summary>
    /// XCP用于通信的可能协议
    /// </summary>
    enum VehicleComunicationType { CAN, K, FlexRay, Lin, GMLAN, Other };
    #endregion
}
