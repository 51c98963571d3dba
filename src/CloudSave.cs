/// <summary>
/// Bundles every save section in one object; PlayerModel.GetCloudSave fills it for JSON cloud
/// saves. On load, the light flag and whether team is null decide if team and bench, the other
/// sections, or everything is restored.
/// </summary>
public class CloudSave
{
    public Player player;
    public Team team;
    public Bench bench;
    public Inventory inventory;
    public Settings settings;
    public Workshop Workshop;
    public BuilderInformations builderInformations;
    public DungeonInProgress dungeonInProgress;

    public bool light;

    public CloudSave()
    {
    }

    public CloudSave(Player player, Team team, Bench bench, Inventory inventory, Settings settings, Workshop workshop, BuilderInformations builderInformations, DungeonInProgress dungeonInProgress)
    {
        this.player = player;
        this.team = team;
        this.bench = bench;
        this.inventory = inventory;
        this.settings = settings;
        Workshop = workshop;
        this.builderInformations = builderInformations;
        this.dungeonInProgress = dungeonInProgress;
    }
}
