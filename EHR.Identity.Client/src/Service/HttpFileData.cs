/*
 * Pairs an upload's file name with its stream; the multipart POST methods send each as a part
 * named by position.
 */
using System.IO;

namespace EHR.Identity.Client.Service
{
    public class HttpFileData
    {
        public HttpFileData(string fileName, Stream fileStream)
        {
            FileName = fileName;
            FileStream = fileStream;
        }

        public Stream FileStream { get; private set; }
        public string FileName { get; private set; }
    }
}
