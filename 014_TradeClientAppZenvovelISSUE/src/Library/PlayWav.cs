using System.IO;
using System.Media;

namespace TradeClientApp.Zenvovel.ISSUE.Library
{
    /// <summary>
    /// Plays a sound file of the settings folder (the fill and withdraw notices' ring.wav), when there is one.
    /// </summary>
    public static class PlayWav
    {
        public static void PlayWavResource(string wav, int flags)
        {
            string file = Path.Combine(GlobalPend.ConfigPath, wav);
            if (File.Exists(file))
            {
                new SoundPlayer(file).Play();
            }
        }
    }
}
