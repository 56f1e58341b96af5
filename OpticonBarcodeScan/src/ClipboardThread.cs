using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Lets the clipboard be set from a worker thread, since Clipboard calls need an STA apartment.
/// </summary>
class ClipboardThread
{
    // This class needed to populate clipboard 
    // Clipboard functions will only work from a thread with ApartmentState set to STA (not MTA)
    string textToCopy;

    public ClipboardThread(string textToCopy)
    {
        this.textToCopy = textToCopy;
    }

    // This function is executed by the Thread
    public void SetClipboardText()
    {
        // Clipboard.SetText throws on an empty string, so an empty scan empties the clipboard.
        if (string.IsNullOrEmpty(textToCopy))
            Clipboard.Clear();
        else
            Clipboard.SetText(textToCopy);
    }
}
