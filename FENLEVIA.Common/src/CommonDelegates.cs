/*
 * Declares how far a cancel propagates and three event handler delegates for cancellable, debug
 * and error events, each taking a sender and typed args.
 */
namespace FENLEVIA.Common
{
    public enum CancelPropagationBehavior : int
    {
        None = 0,
        Locally = 1,
        Everywhere = 2
    }

    public delegate void CancellableEventHandler(object sender, CancellableEventArgs args);

    public delegate void DebugEventHandler(object sender, DebugEventArgs args);

    public delegate void ErrorEventHandler(object sender, ErrorEventArgs args);
}
