/*
 * A BepInEx plugin that, when loaded, applies the Harmony patches declared on this class and sets
 * up fast accessors for private members of the Acolyte sacrifice-aiming state (tracked target,
 * tracker stopwatch, indicator), an entity state's fixed age and a skill state's key-down check.
 */
using System;
using BepInEx;
using BepInEx.Logging;
using EntityStates;
using EntityStates.Acolyte.Weapon;
using HarmonyLib;
using RoR2;
using UnityEngine;

[BepInPlugin("AcolyteInstantSacrifice", "AcolyteInstantSacrifice", "1.0.0")]
public class AcolyteSacrificeFix : BaseUnityPlugin
{
	private static ManualLogSource Log;

	private static readonly AccessTools.FieldRef<AimSacrifice, HurtBox> Target = AccessTools.FieldRefAccess<AimSacrifice, HurtBox>("trackingTarget");

	/// <summary>
	/// The getter is bound with virtual dispatch, so subclasses that override it are honoured.
	/// </summary>
	private static readonly Func<EntityState, float> Age = AccessTools.MethodDelegate<Func<EntityState, float>>(AccessTools.PropertyGetter(typeof(EntityState), "fixedAge"), null, true);

	private static readonly Func<BaseSkillState, bool> KeyDown = AccessTools.MethodDelegate<Func<BaseSkillState, bool>>(AccessTools.Method(typeof(BaseSkillState), "IsKeyDownAuthority"), null, true);

	private static AccessTools.FieldRef<AimSacrifice, float> Stopwatch = AccessTools.FieldRefAccess<AimSacrifice, float>("trackerUpdateStopwatch");

	private static AccessTools.FieldRef<AimSacrifice, Indicator> Indicator = AccessTools.FieldRefAccess<AimSacrifice, Indicator>("indicator");

	private void Awake()
	{
		// Copied into a static field so static members can reach the plugin's logger.
		Log = Logger;
		// The Harmony instance id reuses the plugin GUID from the attribute.
		new Harmony(Info.Metadata.GUID).CreateClassProcessor(typeof(AcolyteSacrificeFix)).Patch();
	}
}
