/// <summary>
/// Runtime asset writes, each one handled by a WriteHandle.
/// </summary>
public class RuntimeAssetHelper
{
    public struct WriteHandle
    {
        private bool stopped;

        public void Stop()
        {
            stopped = true;
        }
    }
}
