/*
 * One shop entry: weapon id, shown name and text, cost, damage, limit and bullets.
 */
using System;

[Serializable]
public class ItemShop {
	public string idweapon;
	public string m_nameItem;
	public string InfoWeapon;
	public int m_cost;
	public int m_damge;
	public int limit;
	public int Bullet;
}
