// Stand-in for Microsoft.Xaml.Behaviors (not served here): the preloader only creates this type.
namespace Microsoft.Xaml.Behaviors.Media
{
    public class PlaySoundAction
    {
    }
}
