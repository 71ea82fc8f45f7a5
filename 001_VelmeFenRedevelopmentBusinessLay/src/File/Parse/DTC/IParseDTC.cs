/*
 * Contract for decoding raw DTC record bytes, guided by a DTC version and protocol config, either
 * into a DataTable or into a list of DTC objects; both overloads return an int status.
 */
namespace VelmeFen.Redevelopment.BusinessLayer.File.Parse.DTC
{
    using ZENLELIX.Model;
    using System.Collections.Generic;
    using System.Data;

    public interface IParseDTC
    {
        int ParseDTCMethod(List<byte> DTCRecord, ZENLELIX_Parse_DTCVersion DTCVersion, ZENLELIX_Parse_ProConfig ProConfig, ref DataTable DTCTable); //解析DTC
        int ParseDTCMethod(List<byte> DTCRecord, ZENLELIX_Parse_DTCVersion DTCVersion, ZENLELIX_Parse_ProConfig ProConfig, ref List<ZENLELIX_Dis_DTC> DTCS); //解析DTC
    }
}
