/*
 * Names the nine cursor zones of a form: none, four edges and four corners.
 */
namespace OwnDrawControl.Zenvovel.Control.MyForm_02
{
    enum MyFormMousePosition
    {
        NORMAL=0,
        LEFTTOP=1,
        TOP=2,
        RIGHTTOP=3,
        LEFT=4,
        RIGHT=5,
        LEFTBOTTOM=6,
        RIGHTBOTTOM=7,
        BOTTOM=8

    }

}
