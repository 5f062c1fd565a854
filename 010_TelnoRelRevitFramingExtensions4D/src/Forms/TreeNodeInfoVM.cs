/*
 * Holds the display data for one tree entry: a name, an image resource, a preview image resource,
 * a tag and a visibility flag. The properties are plain get/set wrappers, and the class raises no
 * change notification when they are assigned.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace TelnoRel.Revit.FramingExtensions4D.Forms
{
    public class TreeNodeInfoVM
    {
        public string PreviewResourceImage
        {
            get
            {
                return _previewResourceImage;
            }

            set
            {
                _previewResourceImage = value;
            }
        }

        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }

            set
            {
                _isVisible = value;
            }
        }

        public string DisplayName
        {
            get
            {
                return _displayName;
            }

            set
            {
                _displayName = value;
            }
        }

        public string ResourceImage
        {
            get
            {
                return _resourceImage;
            }

            set
            {
                _resourceImage = value;
            }
        }

        private string _displayName;
        private string _resourceImage;
        private string _previewResourceImage;
        /// <summary>
        /// New entries start visible; the constructor takes no visibility argument.
        /// </summary>
        private bool _isVisible = true;
        public string TAG = "";

        /// <summary>
        /// All four arguments are stored exactly as given, including nulls, and the tag replaces
        /// TAG's empty default.
        /// </summary>
        public TreeNodeInfoVM(string name, string imageResource, string tag, string previewImageResource)
        {
            _displayName = name;
            _resourceImage = imageResource;
            _previewResourceImage = previewImageResource;
            this.TAG = tag;
        }
    }
}
