// Stand-in for the game that loads the mod: only the types and members the mod uses, plus a
// plain zombie whose constants the transpilers rewrite. The game itself is not rebuilt.

public class Mod
{
}

public interface IModApi
{
    void InitMod(Mod _modInstance);
}

public class EntityZombie
{
    public int health;

    public void Awake()
    {
        health = 20;
    }

    public int DamageEntity(int _strength)
    {
        int damage = _strength * 2 / 3 + 1;
        health -= damage;
        return damage;
    }
}
