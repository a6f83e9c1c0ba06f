/// <summary>
/// An ad that reports readiness and can be shown, passing a clicked flag to its completion
/// callback.
/// </summary>
public interface IArubaAd
{
    void Show(ShowCompletedDelegate showCompleted);
    bool IsLoaded {get;}
}
