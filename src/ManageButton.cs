/*
 * A MenuButton whose Start only forwards to the base.
 */
using UnityEngine;

public class ManageButton : MenuButton
{
private void Start()
{
base.Start();
}
private void Update()
{
}
}
