namespace PendingHQ.DataVO
{
    /// <summary>MainForm.OnPublishEvent: an action needs a logged-on trader, and the host is asked to log on.</summary>
    public class PublishFrame
    {
        public delegate void PublishEventHander();
    }
}
