/*
 * Lets a form receive progress counts for a named task, optionally marked as finished.
 */
namespace Valnezo.Forms
{
    public interface ProgressHandlingFormInterface
    {
        void ProgressCallback(string name, uint total, uint progress);
        void ProgressCallback(string name, uint total, uint progress, bool finished);
    }
}
