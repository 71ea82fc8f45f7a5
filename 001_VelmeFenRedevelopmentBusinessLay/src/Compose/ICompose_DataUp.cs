/*
 * Takes lists of start-address strings and byte blocks, plus two file paths, and returns int.
 */
using System.Collections.Generic;

namespace VelmeFen.Redevelopment.BusinessLayer.Compose
{
    public interface ICompose_DataUp
    {
        int ComposeDataUpload(List<string> startAdd, List<List<byte>> uploadData, string filePath, string convertFilePath);
    }
}
