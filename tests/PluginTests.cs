/*
 * Two xUnit tests drive the plugins through the stub host; the first enters AimSacrifice on an
 * Acolyte and checks the static minDuration and its SkillDef's mustKeyPress.
 */
using EntityStates.Acolyte.Weapon;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using Xunit;

public class PluginTests {
    [Fact]
    public void EnteringAimSacrificeMakesItInstant() {
        new GameObject().AddComponent<AcolyteInstantSacrifice>();
        GameObject acolyte = new GameObject();
        SkillDef special = new SkillDef();
        acolyte.AddComponent<CharacterBody>().skillLocator = new SkillLocator { special = new GenericSkill { skillDef = special } };
        acolyte.AddComponent<EntityStateMachine>().SetState(new AimSacrifice());
        Assert.Equal(0, AimSacrifice.minDuration);
        Assert.False(special.mustKeyPress);
    }

    [Fact]
    public void SacrificeFixStartsWithItsAccessorsBound() {
        // This passes if nothing throws, since AddComponent runs the plugin's Awake during the
        // call.
        new GameObject().AddComponent<AcolyteSacrificeFix>();
    }
}
