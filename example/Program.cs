/*
 * Builds three droppers with one drop each, as a boss, a non-boss and one without a Character, and
 * prints each drop count while the plugin is loaded, then the boss's count after unloading.
 */
#:project ../src/RemoveBossDropsSellero.csproj
#:property PublishAot=false
// Does BepInEx's part: loads the plugin, lets things die, unloads the plugin.
using UnityEngine;

var plugin = new GameObject().AddComponent<RemoveBossDropsSellero.Plugin>();
var boss = Dropper(true);
foreach (var drop in new[] { boss, Dropper(false), Dropper(null) })
    Console.WriteLine(drop.GenerateDropList().Count);
MonoBehaviour.Destroy(plugin);
Console.WriteLine(boss.GenerateDropList().Count);

static CharacterDrop Dropper(bool? boss)
{
    var gameObject = new GameObject();
    // A null flag adds no Character at all, so GetComponent<Character>() on this object returns
    // null.
    if (boss != null) gameObject.AddComponent<Character>().m_boss = boss.Value;
    var drop = gameObject.AddComponent<CharacterDrop>();
    drop.m_drops.Add(new(gameObject, 1));
    return drop;
}
