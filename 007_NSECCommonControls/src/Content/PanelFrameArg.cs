using System;

namespace NSEC.Common.Controls.Content
{
    internal class PanelFrameArg
    {
        public String id;
        public Type type;
        public UserView view;
    }
}
