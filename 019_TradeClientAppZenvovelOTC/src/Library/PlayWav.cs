using System.IO;
using System.Media;

namespace TradeClientApp.Zenvovel.OTC.Library
{
    /// <summary>
    /// Plays a sound file of the configuration folder's Sound folder, when there is one.
    /// </summary>
    public static class PlayWav
    {
        public static void PlayWavResource(string wav, int flags)
        {
            string file = Path.Combine(Path.Combine(Global.ConfigPath, "Sound"), wav);
            if (File.Exists(file))
            {
                new SoundPlayer(file).Play();
            }
        }
    }
}
