/*
 * Gives a Bandit one stack of the skull buff when it kills with a hit whose proc chain carries the
 * Rings flag, but only while its special slot holds the alternate special skill. Awake hooks a
 * handler onto the global character-death event, and the handler filters by attacker, body name,
 * proc mask and skill token before adding the buff.
 */
using System;
using BepInEx;
using RoR2;
using UnityEngine;

namespace DesperadoBands
{
    [BepInDependency("com.bepis.r2api")]
    [BepInPlugin(PluginGUID, PluginName, PluginVersion)]
   
    public class DesperadoBands : BaseUnityPlugin
    {
        public const string PluginGUID = PluginAuthor + "." + PluginName;
        public const string PluginAuthor = "teldelor";
        public const string PluginName = "desperadobands";
        public const string PluginVersion = "1.0.0";

        public void Awake()
        {
            // Fires for every death in the game, so the handler has to reject all non-Bandit kills
            // itself.
            RoR2.GlobalEventManager.onCharacterDeathGlobal += GlobalEventManager_onCharacterDeathGlobal;
        }

    private void GlobalEventManager_onCharacterDeathGlobal(DamageReport report)
        {
            // These checks use Unity's null test, so a
            // destroyed attacker object counts as missing and the handler leaves before touching
            // it.
            if (!report.attacker || !report.attackerBody)
            {
                return;
            }
            CharacterBody attackerBody = report.attackerBody;

            // Contains rather than equality lets spawned instances such as "Bandit2Body(Clone)"
            // match.
            if (!attackerBody.name.Contains("Bandit2Body"))
            {
                return;
            }

            // Only kills whose damage went through a ring proc qualify; other Bandit kills pass
            // without effect.
            if (report.damageInfo.procChainMask.HasProc(ProcType.Rings))
            {
                if (attackerBody.skillLocator && attackerBody.skillLocator.special)
                {
                    int skillSlotIndex = attackerBody.skillLocator.GetSkillSlotIndex(attackerBody.skillLocator.special);
                    GenericSkill skillAtIndex = attackerBody.skillLocator.GetSkillAtIndex(skillSlotIndex);

                    if (skillAtIndex.skillNameToken == "BANDIT2_SPECIAL_ALT_NAME")
                    {
                        BuffIndex bandit2SkullBuff = BuffCatalog.FindBuffIndex("bdBanditSkull");

                        // Each qualifying kill adds exactly one stack.
                        attackerBody.AddBuff(bandit2SkullBuff);
                    }
                }
            }
        }
    }
}
