// Stand-in for Prism.Events (Prism is not served here): the interface the suite passes around; no member is used.
namespace Prism.Events
{
    public interface IEventAggregator
    {
    }
}
