// Stand-in for the licence agent (Sp.Agent, Slps.Engine), outside code that is not served here: a licence server that always refuses.
using System;
using System.Collections.Generic;
using Sp.Agent.Execution;

namespace Sp.Agent
{
    public static class SpAgent
    {
        public static AgentConfiguration Configuration { get; } = new AgentConfiguration();
        public static DistributedLicenses Distributed { get; } = new DistributedLicenses();
    }

    public class AgentConfiguration
    {
        /// <summary>The stand-in has no stores to prepare.</summary>
        public void VerifyStoresInitialized()
        {
        }
    }

    public class DistributedLicenses
    {
        /// <summary>No distributed licence is on offer, so the selector is offered none and nothing is acquired.</summary>
        public void Acquire(Func<IEnumerable<string>, IEnumerable<string>> selector)
        {
            selector(Array.Empty<string>());
        }
    }
}

namespace Sp.Agent.Execution
{
    public class NotLicensedException : Exception
    {
        public NotLicensedException() : base("No licence for this feature.")
        {
        }
    }
}

namespace Slps.Engine.Execution.Internal
{
    public static class ExecutionServices
    {
        /// <summary>Refuses every protected method: there is no key and no way past.</summary>
        public static void ExecuteMethod(object instance, string featureId, string productId, object[] args, object arg4, object arg5)
        {
            throw new NotLicensedException();
        }
    }
}
