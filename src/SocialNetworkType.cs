/*
 * Social networks as an enum, with OTHER for any not listed.
 */
namespace GenericSave
{
public enum SocialNetworkType { FACEBOOK, TWITTER, WEIBO, OTHER }
}
