/*
 * Patches the AimSacrifice skill state so that, after each entry, its minimum duration is zero and
 * the body's special skill no longer requires a fresh key press; Awake applies the patch when the
 * plugin loads.
 */
using System;
using BepInEx;
using EntityStates;
using EntityStates.Acolyte.Weapon;
using HarmonyLib;
using RoR2;

[BepInPlugin("AcolyteInstantSacrifice", "AcolyteInstantSacrifice", "1.0.0")]
public class AcolyteInstantSacrifice : BaseUnityPlugin {
    internal static BepInEx.Logging.ManualLogSource Log;

    private void Awake() {
        Log = Logger;
        var harmony = new Harmony(Info.Metadata.GUID);
        // PatchAll scans this assembly for HarmonyPatch classes, so the nested OnEnter postfix is
        // applied without being registered by name.
        harmony.PatchAll(typeof(AcolyteInstantSacrifice).Assembly);
    }

    // expose some private members
    internal static readonly AccessTools.FieldRef<AimSacrifice, HurtBox> Target       =  AccessTools.FieldRefAccess<AimSacrifice, HurtBox>("trackingTarget");
    internal static readonly Func<BaseSkillState, bool>                  KeyDown      =  AccessTools.MethodDelegate<Func<BaseSkillState, bool>>(AccessTools.Method(typeof(BaseSkillState), "IsKeyDownAuthority"));
    internal static readonly AccessTools.FieldRef<AimSacrifice, float>   Stopwatch    =  AccessTools.FieldRefAccess<AimSacrifice, float>("trackerUpdateStopwatch");

    [HarmonyPatch(typeof(AimSacrifice), nameof(AimSacrifice.OnEnter))]
    public static class OnEnter {
        [HarmonyPostfix]
        static void Postfix(AimSacrifice __instance) {
            // minDuration is static, so this zero applies to every AimSacrifice instance, not just
            // __instance.
            AimSacrifice.minDuration = 0;

            // Assumes the state machine's object carries a CharacterBody with a skillLocator;
            // otherwise this line throws.
            GenericSkill skill = __instance.outer.GetComponent<CharacterBody>().skillLocator.special;
            // The flag is set on the skill definition object, not on the GenericSkill, and is
            // never restored.
            skill.skillDef.mustKeyPress = false;
        }
    }
}
