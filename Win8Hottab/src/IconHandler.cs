using System.Drawing;

namespace IconHandler
{
    // Edge length of the icon in pixels.
    public enum IconSize
    {
        Large = 32
    }

    public static class IconHandler
    {
        /// <summary>
        /// The icon that the file shows in the shell, at the given size.
        /// </summary>
        public static Icon[] IconsFromFile(string file, IconSize size)
        {
            Icon icon = Icon.ExtractAssociatedIcon(file);
            return new Icon[] { new Icon(icon, (int)size, (int)size) };
        }
    }
}
