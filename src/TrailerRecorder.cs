/*
 * Launch helpers that jump straight into the fight scene with a scripted setup. Each one builds a
 * new dungeon with a fixed theme, puts a prepared team into DungeonModel and picks a monster group
 * by its fixed position in the model's group list. It then loads the fight scene with a strip
 * fade. The empty-fight variants also set emptyFight and take the team from PlayerModel.
 */
using UnityEngine;
using System.Linq;

using UnityEngine.UI;

public class TrailerRecorder : MonoBehaviour
{
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}     


    public void launchFakeFightForFrank()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 3;

        // The team comes directly from the level design helper, not from PlayerModel.
        DungeonModel.Instance.team = LevelDesignTestHelper.fakeTeamTrailerFrankJungle();

        // ElementAt(19) throws ArgumentOutOfRangeException if the group list has fewer than 20
        // entries.
        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(19);
        // emptyFight is not written here, so it keeps whatever value FightModel already holds.
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchFakeFightForMelinda()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 1;

        DungeonModel.Instance.team = LevelDesignTestHelper.fakeTeamTrailerAgainstMelinda();

        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(12);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchFakeFightInDesert()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 4;

        DungeonModel.Instance.team = LevelDesignTestHelper.fakeTeamTrailerInPyramides();

        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(35);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchEmptyFight1()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 1;

        // The team handed to the fight is read from PlayerModel only after this call returns.
        LevelDesignTestHelper.fakeTeamOnlyElian();
        DungeonModel.Instance.team = PlayerModel.Instance.team;


        // Nothing in these methods clears the flag again, including the scripted fights above.
        FightModel.Instance.emptyFight = true;
        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(21);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchEmptyFight2()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 2;
        LevelDesignTestHelper.fakeTeamOnlyElian();
        DungeonModel.Instance.team = PlayerModel.Instance.team;

        

        FightModel.Instance.emptyFight = true;
        // Same setup as launchEmptyFight1, but with theme 2 and group 20.
        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(20);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchEmptyFight3()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 3;
        LevelDesignTestHelper.fakeTeamOnlyElian();
        DungeonModel.Instance.team = PlayerModel.Instance.team;

        

        FightModel.Instance.emptyFight = true;
        // Uses the same theme and group as the first scripted fight, but with the PlayerModel team
        // and emptyFight set.
        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(19);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }

    public void launchEmptyFight4()
    {
        DungeonModel.Instance.dungeon = new Dungeon();
        DungeonModel.Instance.dungeon.theme = 4;
        LevelDesignTestHelper.fakeTeamOnlyElian();
        DungeonModel.Instance.team = PlayerModel.Instance.team;

        

        FightModel.Instance.emptyFight = true;
        // Matches the desert fight's theme 4 and group 35.
        FightModel.Instance.monsterGroup = GameModel.Instance.groupList.ElementAt(35);
        SceneTransition.LoadSceneWithStripFade("FightScene");
    }
}
