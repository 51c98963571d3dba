/*
 * An empty model class in this namespace, with no members.
 */
namespace County.Hero.Store.Models
{
public class SecondaryEventImage
{
}
}
