/*
 * Holds recipes in its single recipeList field.
 */
using System.Collections.Generic;

namespace SydatiaWrapper
{
public class RecipeList
{
	public List<Recipe> recipeList;
}
}
