/*
 * An empty class in the SydatiaWrapper namespace, with no members.
 */
namespace SydatiaWrapper
{
public class Achievement
{
}
}
