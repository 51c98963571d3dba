/// <summary>
/// Hands out the platform service of the build: demo and DRM-free builds get DemoPlatformServices, the
/// other mobile builds the iOS or Android one.
/// </summary>
public class PlatformIntegrationManager
{
	public IPlatformServices platformService;

	private static PlatformIntegrationManager instance;

	public static PlatformIntegrationManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new PlatformIntegrationManager();
				if (DevUtils.IS_DEMO || DevUtils.IS_DRM_FREE || !DevUtils.isMobile())
				{
					instance.platformService = new DemoPlatformServices();
				}
				else if (DevUtils.isIOS())
				{
					instance.platformService = new IOSPlatformServices();
				}
				else
				{
					instance.platformService = new AndroidPlatformServices();
				}
			}
			return instance;
		}
	}
}
