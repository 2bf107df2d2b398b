namespace Shared.Core.Infrastructure.Networking
{
    /// <summary>
    /// The network state; injected only, no member is used.
    /// </summary>
    public interface INetworkManager
    {
    }

    /// <summary>
    /// The user agent the in-app browser sends; injected only, no member is used.
    /// </summary>
    public interface IUserAgentInfo
    {
    }

    /// <summary>
    /// Empty network manager, so the locator can inject one.
    /// </summary>
    public class NetworkManager : INetworkManager
    {
    }

    /// <summary>
    /// Empty user agent info, so the locator can inject one.
    /// </summary>
    public class UserAgentInfo : IUserAgentInfo
    {
    }
}
