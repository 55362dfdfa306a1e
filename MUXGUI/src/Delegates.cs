using System.Runtime.Remoting.Messaging;

namespace MUXGUI
{
    // This delegate is used to call the method on server.
    public delegate void LoadConfigHandler();
    // This delegate is used to call the method on client side
    public delegate void MUXGUIInfo(int infoType, string infoMsg, int infoIcon);
}
