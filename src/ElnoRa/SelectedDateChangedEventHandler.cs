/*
 * Declares the handler signature for notifications that a selected date has changed.
 */
namespace ElnoRa
{
    public delegate void SelectedDateChangedEventHandler(object sender, SelectedDateChangedEventArgs e);
}
