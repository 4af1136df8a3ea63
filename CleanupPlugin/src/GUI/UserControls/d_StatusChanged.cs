/*
 * Declares a void callback type that takes a single bool named isOk.
 */
namespace CleanupPlugin.GUI.UserControls
{
    public delegate void d_StatusChanged(bool isOk);
}
