/*
 * Numbers four button looks: plain, focused, hovered, and focused plus hovered.
 */
namespace OwnDrawControl.Zenvovel.Control.MyButton
{
    enum buttonStyle : int
    {
        ButtonNormal = 0,
        ButtonFocuse = 1,
        ButtonMouseOver = 2,
        ButtonFocuseAndMouseOver = 3,
    }
}
