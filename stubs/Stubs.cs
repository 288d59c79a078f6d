// Plain stand-ins for BepInEx, UnityEngine and the game's RoR2 code, which no registry here serves.
using System;
using System.Collections.Generic;

namespace BepInEx
{
    public class BepInDependency : Attribute { public BepInDependency(string guid) { } }
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin { }
}

namespace UnityEngine
{
    /// <summary>
    /// The truth test here checks only for null, whereas Unity's Object also reports a destroyed
    /// object as false.
    /// </summary>
    public class Object { public string name; public static implicit operator bool(Object o) => o != null; }
    public class GameObject : Object { }
}

namespace RoR2
{
    public enum ProcType { Rings }
    public struct ProcChainMask
    {
        private uint mask;
        public void AddProc(ProcType procType) => mask |= 1u << (int)procType;
        public bool HasProc(ProcType procType) => (mask & 1u << (int)procType) != 0;
    }
    public class DamageInfo { public ProcChainMask procChainMask; }
    public class DamageReport { public UnityEngine.GameObject attacker; public CharacterBody attackerBody; public DamageInfo damageInfo = new DamageInfo(); }
    public class GenericSkill : UnityEngine.Object { public string skillNameToken; }
    public class SkillLocator : UnityEngine.Object
    {
        public GenericSkill special;
        public GenericSkill[] allSkills;
        public int GetSkillSlotIndex(GenericSkill skill) => Array.IndexOf(allSkills, skill);
        public GenericSkill GetSkillAtIndex(int index) => allSkills[index];
    }
    public class CharacterBody : UnityEngine.Object
    {
        public SkillLocator skillLocator;
        public List<BuffIndex> buffs = new List<BuffIndex>();
        public void AddBuff(BuffIndex buffIndex) { if (buffIndex != BuffIndex.None) buffs.Add(buffIndex); }
    }
    public enum BuffIndex { None = -1 }
    public static class BuffCatalog
    {
        /// <summary>
        /// The catalog here holds one buff name, so any other name looks up as index -1, which is
        /// BuffIndex.None.
        /// </summary>
        private static readonly string[] names = { "bdBanditSkull" };
        public static BuffIndex FindBuffIndex(string name) => (BuffIndex)Array.IndexOf(names, name);
    }
    public static class GlobalEventManager
    {
        public static event Action<DamageReport> onCharacterDeathGlobal;
        public static void OnCharacterDeath(DamageReport report) => onCharacterDeathGlobal?.Invoke(report);
    }
}
