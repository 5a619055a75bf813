namespace LanmeMex
{
    /// <summary>
    /// One playlist entry: the video's path under Uploads and how long it plays.
    /// </summary>
    public class VideoPlaylist
    {
        public string Path { get; set; }
        public int Millis { get; set; }
    }
}
