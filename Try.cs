/*
 * Drives the DesperadoBands plugin by hand: builds a body from the arguments, fires one simulated
 * kill per remaining word, then prints how many bdBanditSkull buffs the body ends with.
 */
#:project src
using RoR2;

new DesperadoBands.DesperadoBands().Awake();
var body = new CharacterBody { name = args[0], skillLocator = new SkillLocator() };
body.skillLocator.special = new GenericSkill { skillNameToken = args[1] };
body.skillLocator.allSkills = new[] { body.skillLocator.special };
foreach (var word in args[2..])
{
    var report = new DamageReport { attacker = new UnityEngine.GameObject(), attackerBody = body };
    // Only the exact word rings sets the Rings proc on that kill's damage.
    if (word == "rings") report.damageInfo.procChainMask.AddProc(ProcType.Rings);
    GlobalEventManager.OnCharacterDeath(report);
}
Console.WriteLine($"{body.buffs.Count(b => b == BuffCatalog.FindBuffIndex("bdBanditSkull"))} Desperado stacks");
