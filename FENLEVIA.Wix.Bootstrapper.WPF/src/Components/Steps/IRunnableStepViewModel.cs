namespace FENLEVIA.Wix.Bootstrapper.WPF.Components.Steps
{
    /// <summary>
    /// A step that the router starts as soon as it becomes the current step.
    /// </summary>
    public interface IRunnableStepViewModel
    {
        void RunStep();
    }
}
