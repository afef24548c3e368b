/*
 * Flags for one mouse event. Side-area clicks use the low bits and mouse buttons and wheel
 * directions use higher bits, so they combine freely.
 */
using System;

namespace SimplestImageViewer.Controllers
{
    /// <summary>
    /// マウスの種類
    /// </summary>
    [Flags]
    public enum MouseEventEnum
    {
        ClickLeftSide       = 0x001,
        ClickRightSide      = 0x002,
        ClickUpSide         = 0x004,
        ClickDownSide       = 0x008,
        ClickCenter         = 0x010,
        ClickLeftButton     = 0x100,
        ClickRightButton    = 0x200,
        WheelUp             = 0x1000,
        WheelDown           = 0x2000,
    }
}
