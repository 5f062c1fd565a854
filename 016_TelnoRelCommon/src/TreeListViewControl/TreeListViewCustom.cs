namespace TelnoRel.TreeListViewControl
{
    public class TreeListViewCustom
    {
        /// <summary>
        /// Created by the preloader so that this library is loaded before its first window.
        /// </summary>
        public class TextChangedBehavior
        {
        }
    }
}
