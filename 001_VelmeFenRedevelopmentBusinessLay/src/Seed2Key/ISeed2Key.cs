/*
 * Computes key bytes from seed bytes under a named version; the XCP variant also takes an
 * unlock-area byte.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.Seed2Key
{
    public interface ISeed2Key
    {
        int seed2Key(string version, List<byte> seed, out List<byte> key);
        int seed2KeyXcp(string version, byte ulockarea, List<byte> seed, out List<byte> key);
    }
}
