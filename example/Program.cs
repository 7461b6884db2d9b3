using System;

// Does the game's part: loads the mod, spawns one zombie and deals it each strength given.
public class Program
{
    public static void Main(string[] args)
    {
        new EntityZombieDamage_Patch().InitMod(new Mod());

        EntityZombie zombie = new EntityZombie();
        zombie.Awake();
        Console.WriteLine("Zombie health: " + zombie.health);

        foreach (string strength in args)
        {
            int damage = zombie.DamageEntity(int.Parse(strength));
            Console.WriteLine("Strength " + strength + " deals " + damage + ", health " + zombie.health);
        }
    }
}
