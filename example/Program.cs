// Plays the host's part: starts both plugin classes, then two Acolytes enter AimSacrifice.
using System;
using EntityStates.Acolyte.Weapon;
using RoR2;
using RoR2.Skills;
using UnityEngine;

GameObject host = new GameObject();
// AddComponent runs any Awake each plugin declares right away, so both plugins are set up before
// either Acolyte exists.
host.AddComponent<AcolyteInstantSacrifice>();
host.AddComponent<AcolyteSacrificeFix>();
for (int i = 1; i <= 2; i++) {
    GameObject acolyte = new GameObject();
    SkillDef special = new SkillDef();
    acolyte.AddComponent<CharacterBody>().skillLocator = new SkillLocator { special = new GenericSkill { skillDef = special } };
    acolyte.AddComponent<EntityStateMachine>().SetState(new AimSacrifice());
    // minDuration is static and shared by both printed lines, while mustKeyPress comes from each
    // Acolyte's own new SkillDef, which starts as true.
    Console.WriteLine($"Acolyte {i}: minDuration {AimSacrifice.minDuration}, mustKeyPress {special.mustKeyPress}");
}
