/*
 * Returns the service instance given to its constructor. Build creates nothing, so each call hands
 * back that same object.
 */
namespace evtalio.RemoteExecutionService
{
    internal class RemoteExecutionServiceBuilder : IRemoteExecutionServiceBuilder
    {
        private readonly IRemoteExecutionService _remoteExecutionService;
        public RemoteExecutionServiceBuilder(IRemoteExecutionService remoteExecutionService)
        {
            _remoteExecutionService = remoteExecutionService;
        }
        public IRemoteExecutionService Build()
        {
            return _remoteExecutionService;
        }
    }
}
