/// <summary>
/// A contract with one method, select, taking an id and an image path.
/// </summary>
public interface PickerInterface
{
	void select(string id, string imagePath);
}
