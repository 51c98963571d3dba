/// <summary>
/// Holds the same save sections as PlayerModel plus dungeonLoaded and existingOnCloud flags;
/// LoadFromCloud has an empty body.
/// </summary>
public class PlayerDatas
{
    public bool dungeonLoaded;

    public bool existingOnCloud;

    public Player player { get; set; }

    public Settings settings { get; set; }

    public Team team { get; set; }

    public Bench bench { get; set; }

    public Inventory inventory { get; set; }

    public Workshop workshop { get; set; }

    public BuilderInformations builderInformations { get; set; }

    public void LoadFromCloud()
    {
    }
}
