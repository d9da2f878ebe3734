// Stand-in for the Windows Script Host shell object, which needs COM and is not on these machines.
// CreateShortcut keeps the shortcut's properties in memory; Save writes them to the file at path as
// plain Name=value lines, not in the .lnk format.
using System.IO;

namespace IWshRuntimeLibrary
{
    public class WshShell
    {
        public object CreateShortcut(string path)
        {
            return new Shortcut(path);
        }

        private class Shortcut : IWshShortcut
        {
            private readonly string _path;

            public Shortcut(string path)
            {
                _path = path;
            }

            public string Description { get; set; }
            public string IconLocation { get; set; }
            public string TargetPath { get; set; }
            public int WindowStyle { get; set; }
            public string WorkingDirectory { get; set; }

            public void Save()
            {
                File.WriteAllLines(_path, new string[]
                {
                    "Description=" + Description,
                    "IconLocation=" + IconLocation,
                    "TargetPath=" + TargetPath,
                    "WindowStyle=" + WindowStyle,
                    "WorkingDirectory=" + WorkingDirectory
                });
            }
        }
    }
}
