// Stand-in for the UltraID3Lib tag reader, which no registry serves: only the members the Media
// Player calls. Read hands on to TagLibSharp, which reads the file's real tags; it throws for a file it
// cannot read. A tag that is missing reads as "".
using System;

namespace HundredMilesSoftware.UltraID3Lib
{
    public class UltraID3
    {
        public UltraID3()
        {
            Artist = "";
            Title = "";
        }

        public string Artist { get; private set; }
        public string Title { get; private set; }
        public TimeSpan Duration { get; private set; }

        public void Read(string fileName)
        {
            using (TagLib.File file = TagLib.File.Create(fileName))
            {
                Artist = file.Tag.JoinedPerformers ?? "";
                Title = file.Tag.Title ?? "";
                Duration = file.Properties.Duration;
            }
        }
    }
}
