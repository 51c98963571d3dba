/*
 * A crafter: its id, its name and the recipes it offers.
 */
using System.Collections.Generic;

public class Crafter
{
	public int id;
	public string name;
	public List<Recipe> recipeList;
}
