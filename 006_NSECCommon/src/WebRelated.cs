namespace NSEC.Common
{
    /// <summary>
    /// 0 marks unrelated, and Unknown is 2, not 0.
    /// </summary>
    public enum WebRelated
    {
        UnRelated = 0,
        Related = 1,
        Unknown = 2
    }
    /// <summary>
    /// Here Unknown is 0, so an unset field reads as Unknown; this differs from WebRelated, where 0
    /// is UnRelated.
    /// </summary>
    public enum WebType
    {
        Unknown = 0,
        Video = 1,
        Novel = 2,
        Game = 3,
        Shopping = 4,
        Forum = 5
    }
}
