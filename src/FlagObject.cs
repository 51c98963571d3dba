/*
 * Drives one campaign-map flag for a quest. loadForQuestFinished picks the icon through the static
 * getSpriteForQuestFinished and sizes the image, shadow and selector for a manor, the endless
 * tower or an ordinary dungeon. A click marks the flag selected and sends its quest to
 * campaignMain. LateUpdate turns the selected state into animator and selector state each frame,
 * and until a quest is loaded it shows a preview icon in the editor.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

[ExecuteInEditMode]
public class FlagObject : MonoBehaviour {

	public GameObject flagContainer;

	public Image flagImage;
	public Image shadow;
	public GameObject selector;

	public bool selected;

	/// <summary>
	/// Set by loadForQuestFinished. Until then, LateUpdate keeps replacing the sprite with an
	/// editor preview icon.
	/// </summary>
	private bool loaded;

	/// <summary>
	/// Applied once in Awake to x and y only; z stays 1.
	/// </summary>
	public float initialScale = 1;

	public Quest quest { get; set; }

	void Awake() {
		transform.localScale = new Vector3(initialScale, initialScale, 1);
	}

	// Use this for initialization
	public void Start() {

	}

	void Update() {

	}

	void LateUpdate() {
		if (!selected) {
			// Disabling the animator freezes the flag at whatever scale it was animating to, so
			// the scale is put back to 1 by hand when the flag is deselected.
			flagContainer.GetComponent<Animator>().enabled = false;
			flagContainer.GetComponent<RectTransform>().localScale = new Vector2(1, 1);
		} else {
			flagContainer.GetComponent<Animator>().enabled = true;
		}

		// Application.isEditor is also true in Play mode inside the editor, so this preview also
		// runs there until loaded is set.
		if (Application.isEditor && !loaded) {
			if (isManor) {
				flagImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_1/manor_100");
			} else if (isInfiniteDungeon) {
				flagImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/neverending_tower");
			} else {
				flagImage.sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_1/dungeon_done_all_gems");
			}
		}

		// The selector's visibility follows selected every frame, so setting the field is enough
		// to show or hide it.
		selector.SetActive(selected);


	}

	/// <summary>
	/// Preview switches read only by the editor branch of LateUpdate. The runtime layout reads
	/// quest.isManor and quest.isInfiniteDungeon instead.
	/// </summary>
	public bool isManor = false;
	public bool isInfiniteDungeon = false;

	void OnMouseOver() {
		flagImage.color = new Color(1f, 1f, 1f, 0.9f);
	}

	void OnMouseExit() {
		flagImage.color = new Color(1f, 1f, 1f, 1f);
	}

	/// <summary>
	/// The unselect-all call runs first and this flag sets selected afterwards, so this flag ends
	/// selected even if that call clears it.
	/// </summary>
	public void OnMouseDown() {
		PlayerModel.Instance.campaignMain.unselectAllFlag();
		selected = true;
		PlayerModel.Instance.campaignMain.loadQuestInfo(quest);
	}

	/// <summary>
	/// Fetches the finished record through PlayerService using quest.number, so SetQuest must have
	/// run first. Each branch below sets offsets that match that kind of icon.
	/// </summary>
	public void loadForQuestFinished(QuestFinished questFinished) {
		loaded = true;
		Sprite s = getSpriteForQuestFinished(PlayerService.getQuestFinishedInformation(quest.number));
		flagImage.sprite = s;

		// Manor icons are drawn at 0.8 scale, raised 20, with the shadow 60 below. The tower uses
		// 1.3 scale, raised 100, with a larger shadow. Ordinary dungeons are drawn at half size,
		// with the selector raised 5.
		if (quest.isManor) {
			flagImage.GetComponent<RectTransform>().localScale = new Vector2(0.8f, 0.8f);
			flagImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 20);
			shadow.GetComponent<RectTransform>().localScale = new Vector2(1f, 1f);
			shadow.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -60);
			selector.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);

		} else if (quest.isInfiniteDungeon) {
			flagImage.GetComponent<RectTransform>().localScale = new Vector2(1.3f, 1.3f);
			flagImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 100);
			shadow.GetComponent<RectTransform>().localScale = new Vector2(1.5f, 1.5f);
			shadow.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -30);
			selector.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
		} else {
			flagImage.GetComponent<RectTransform>().localScale = new Vector2(0.5f, 0.5f);
			flagImage.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 0);
			shadow.GetComponent<RectTransform>().localScale = new Vector2(0.5f, 0.5f);
			shadow.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, -50);
			selector.GetComponent<RectTransform>().anchoredPosition = new Vector2(0, 5);
		}
	}

	/// <summary>
	/// Must run before loadForQuestFinished or a click, because both of them read quest.
	/// </summary>
	public void SetQuest(Quest quest) {
		this.quest = quest;
	}

	/// <summary>
	/// Get sprite for a finished quest, depending on its theme (act 1, 2 ...), the pourcent achieved and if the quest was manor or not
	/// </summary>
	/// <param name="questFinished">Quest finished information.</param>
	public static Sprite getSpriteForQuestFinished(QuestFinished questFinished) {

		// questId is used as an index into GameModel's quest list. Manor icons step in 20% bands:
		// 45% is under 60 and gives manor_40, while 100% or more gives manor_100.
		Quest quest = GameModel.Instance.GetQuestList().ElementAt(questFinished.questId);
		Sprite sprite;

		int theme = quest.dungeon.theme;
		if (quest.isManor) {
			if (questFinished.pourcentAchieved < 20) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_0");
			} else if (questFinished.pourcentAchieved < 40) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_20");
			} else if (questFinished.pourcentAchieved < 60) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_40");
			} else if (questFinished.pourcentAchieved < 80) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_60");
			} else if (questFinished.pourcentAchieved < 100) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_80");
			} else {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/manor_100");
			}
		} else if (quest.isInfiniteDungeon) {
			sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/neverending_tower");
		} else if (PlayerService.hasFinishQuest(questFinished.questId)) {
			bool isHeroicFinished = questFinished.pourcentAchieved == 200;
			if (isHeroicFinished) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/dungeon_heroic_done");
			} else if (questFinished.pourcentAchieved == 100) {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/dungeon_done_all_gems");
			} else {
				sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/dungeon_done");
			}
		} else {
			sprite = SpriteCacheGetter.GetSpriteCache().GetSprite("sprites/campaign/map_icons/theme_" + theme + "/dungeon");
		}

		return sprite;
	}

	public void playSound(string sound) {
		SoundHelper.Instance.play("campaign/dungeon_spawn");
	}
}
