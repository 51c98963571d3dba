/*
 * Pairs a cache data type with a time; OnlineModel passes DateTime.Now when it caches the friend
 * list.
 */
using System;

public class CacheLifeTime
{
	public CacheDataType CacheDataType;

	public DateTime dateTime = DateTime.MinValue;

	public CacheLifeTime(CacheDataType cacheDataType, DateTime dateTime)
	{
		CacheDataType = cacheDataType;
		this.dateTime = dateTime;
	}
}
