/*
 * Arrow direction codes 0 to 4, where UP and DOWN are aliases of Up and Down by value.
 */
using System;

namespace NSEC.Core.Models.Enum
{
    public enum PictureArrow
    {
        Up = 0,         // 上升
        Down = 1,       // 下级
        Left = 2,       // 左降
        Right = 3,      // 右升
        Equal = 4,      // 持平
        UP = Up,
        DOWN = Down,
    }
}
