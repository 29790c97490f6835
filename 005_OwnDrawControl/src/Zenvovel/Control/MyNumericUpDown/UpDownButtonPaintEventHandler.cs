/*
 * Signature for handlers that receive an up-down button paint event.
 */
namespace OwnDrawControl.Zenvovel.Control.MyNumericUpDown
{
    public delegate void UpDownButtonPaintEventHandler(object sender, UpDownButtonPaintEventArgs e);
}
