/*
 * An empty class in the GenericSave namespace, with no members.
 */
namespace GenericSave
{
public class CreateItemCallback
{
}
}
