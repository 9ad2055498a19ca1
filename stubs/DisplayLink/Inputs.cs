// Stand-in for the host program's option-panel API (the base of a plug-in's settings page), its
// image loader and the host namespaces the plug-in imports.
using System;
using System.Windows.Forms;

namespace Welvanix.DisplayLink.Interfaces.Inputs
{
    public class BooleanEventArgs : EventArgs
    {
        public BooleanEventArgs(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }

    public class OptionPanel : UserControl
    {
        /// <summary>The host's options dialog listens here to enable its Apply button.</summary>
        public event EventHandler<BooleanEventArgs> OnSettingsChanged;

        public virtual bool SettingsChanged { get; set; }

        public virtual void SaveSettings()
        {
        }

        public virtual void RevertSettings()
        {
        }

        protected void InvokeOnSettingsChanged(object sender, BooleanEventArgs e)
        {
            OnSettingsChanged?.Invoke(sender, e);
        }
    }
}

namespace Welvanix.DisplayLink.Interfaces.DataRouter
{
    public static class ImageFast
    {
        public static System.Drawing.Image FromFile(string path)
        {
            // A copy, so that the file is not held open.
            using (var image = System.Drawing.Image.FromFile(path))
            {
                return new System.Drawing.Bitmap(image);
            }
        }
    }
}

// Host namespaces the plug-in imports but takes nothing from.
namespace Welvanix.DisplayLink.Interfaces.DataRouter.Args { internal static class Placeholder { } }
namespace Welvanix.DisplayLink.Interfaces.DataRouter.ProducerConsumerLine { internal static class Placeholder { } }
namespace RuleEngine { internal static class Placeholder { } }
namespace Welvanix.DisplayLink.Inputs.GetText { internal static class Placeholder { } }
namespace Welvanix.DisplayLink.Inputs.Common { internal static class Placeholder { } }
