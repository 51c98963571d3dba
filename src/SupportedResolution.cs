/// <summary>
/// A width and height pair, built by SupportedResolutionUtils.GetTheBestResolution.
/// </summary>
public class SupportedResolution
{
	public int width;
	public int height;
}
