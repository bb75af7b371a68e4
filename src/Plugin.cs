/*
 * Runs as a BepInEx plugin that uses Harmony to intercept CharacterDrop.GenerateDropList and give
 * boss characters an empty drop list. Patches are applied in Awake and removed in OnDestroy.
 */
using BepInEx;
using HarmonyLib;
using System.Collections.Generic;
using UnityEngine;

namespace RemoveBossDropsSellero
{
    [BepInPlugin(Guid, Name, Version)]
    public sealed class Plugin : BaseUnityPlugin
    {
        public const string Guid = "sellero.removebossdrops";
        public const string Name = "Remove Boss Drops Sellero";
        public const string Version = "1.0.1";

        private Harmony _harmony;

        private void Awake()
        {
            _harmony = new Harmony(Guid);
            // PatchAll scans this assembly, which picks up the nested patch class.
            _harmony.PatchAll();
            Logger.LogInfo(Name + " " + Version + " loaded; boss drops are disabled on this game instance.");
        }

        private void OnDestroy()
        {
            // The null check covers the case where Awake never assigned the Harmony instance.
            _harmony?.UnpatchSelf();
            _harmony = null;
        }

        [HarmonyPatch(typeof(CharacterDrop), "GenerateDropList")]
        private static class BossDropSuppressionPatch
        {
            private static bool Prefix(CharacterDrop __instance, ref List<KeyValuePair<GameObject, int>> __result)
            {
                var character = __instance.GetComponent<Character>();
                // A missing Character component or a non-boss returns true, so the original method
                // runs unchanged.
                if (character == null || !character.m_boss)
                {
                    return true;
                }

                // Returning false skips the original method, so callers receive this empty list.
                __result = new List<KeyValuePair<GameObject, int>>();
                return false;
            }
        }
    }
}
