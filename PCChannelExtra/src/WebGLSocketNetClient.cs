using SrpEngine.WebGL;

/// <summary>
/// Creates the platform's net client and adapts Lua handlers to its delegates. Each Listen call
/// installs the handler on the client and returns the installed delegate.
/// </summary>
public class WebGLSocketNetClient
{
    public delegate void ReceiveMessageDelegate(byte[] message);

    /// <summary>
    /// Web hosts reach the server over WebSocket; other builds over TCP.
    /// </summary>
    public static bool IsUseWebSocket()
    {
        return WebGLChannelAgent.IsWeb();
    }

    public static BaseNetClient CreateNetClient()
    {
        return new BaseNetClient();
    }

    public static BaseNetClient.ReceiveDelegate ListenMessage(BaseNetClient client, ReceiveMessageDelegate onMessage)
    {
        BaseNetClient.ReceiveDelegate receive = message => onMessage(message);
        client.receiveDelegate += receive;
        return receive;
    }

    public static BaseNetClient.DisconnectDelegate ListenDisconnect(BaseNetClient client, BaseNetClient.DisconnectDelegate onDisconnect)
    {
        client.disconnectDelegate += onDisconnect;
        return onDisconnect;
    }
}
