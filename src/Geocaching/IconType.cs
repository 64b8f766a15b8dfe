namespace Geocaching
{
    // The map icon that Cache.UpdateIcon picks for a cache
    public enum IconType
    {
        Regular,
        Unavailable,
        Found,
        Virtual,
        Mystery,
        Event,
        WebCam,
        MultiMicro,
        Multi,
        Micro
    }
}
