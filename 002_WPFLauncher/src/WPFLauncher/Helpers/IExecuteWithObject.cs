/*
 * Contract for a target-bound action invoked with a parameter, deletable.
 */
namespace WPFLauncher.Helpers
{
    public interface IExecuteWithObject
    {
        object Target { get; }

        void ExecuteWithObject(object parameter);

        void MarkForDeletion();
    }
}
