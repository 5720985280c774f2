// Stand-in for the Crestron runtime: the members of Crestron.SimplSharp.CrestronIO that the project calls.
// Files are real; a backslash in a path is a folder separator.
namespace Crestron.SimplSharp.CrestronIO
{
    public enum FileMode { Create = System.IO.FileMode.Create }

    public class FileStream : System.IO.FileStream
    {
        public FileStream(string path, FileMode mode) : base(path.Replace('\\', '/'), (System.IO.FileMode)mode) { }
    }

    public class MemoryStream : System.IO.MemoryStream
    {
        public MemoryStream(byte[] buffer) : base(buffer) { }
    }

    public static class Directory
    {
        /// <summary>The program's folder: here the current folder.</summary>
        public static string GetApplicationRootDirectory()
        {
            return System.IO.Directory.GetCurrentDirectory();
        }
    }
}
