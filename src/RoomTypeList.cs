/*
 * Holds room types in its single roomTypeList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class RoomTypeList
{
	public List<RoomType> roomTypeList;
}
}
