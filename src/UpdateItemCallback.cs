/*
 * An empty class in GenericSave with no members.
 */
namespace GenericSave
{
public class UpdateItemCallback
{
}
}
