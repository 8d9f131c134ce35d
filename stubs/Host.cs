// A plain stand-in for the host: BepInEx, Unity and the game, with only the members the plugin uses.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BepInEx {
    public class BepInPlugin : Attribute {
        public string GUID;
        public BepInPlugin(string guid, string name, string version) { GUID = guid; }
    }

    public class PluginInfo {
        public BepInPlugin Metadata;
    }

    public class BaseUnityPlugin : UnityEngine.MonoBehaviour {
        public PluginInfo Info => new PluginInfo { Metadata = GetType().GetCustomAttribute<BepInPlugin>() };
        protected Logging.ManualLogSource Logger { get; } = new Logging.ManualLogSource();
    }
}

namespace BepInEx.Logging {
    public class ManualLogSource { }
}

namespace UnityEngine {
    public class GameObject {
        internal List<Component> components = new();

        // As Unity does, sends Awake to the new component.
        public T AddComponent<T>() where T : Component, new() {
            T component = new T { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component {
        internal GameObject gameObject;
        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component { }
}

namespace RoR2 {
    public class HurtBox { }

    public class Indicator { }

    public class CharacterBody : UnityEngine.MonoBehaviour {
        public SkillLocator skillLocator;
    }

    public class SkillLocator {
        public GenericSkill special;
    }

    public class GenericSkill {
        public Skills.SkillDef skillDef;
    }

    public class EntityStateMachine : UnityEngine.MonoBehaviour {
        public void SetState(EntityStates.EntityState state) {
            state.outer = this;
            state.OnEnter();
        }
    }
}

namespace RoR2.Skills {
    public class SkillDef {
        public bool mustKeyPress = true;
    }
}

namespace EntityStates {
    public class EntityState {
        public RoR2.EntityStateMachine outer;
        /// <summary>
        /// This has no setter here, so it stays 0; in the game it grows with each fixed update the
        /// state runs.
        /// </summary>
        protected float fixedAge { get; }
        public virtual void OnEnter() { }
    }

    public class BaseSkillState : EntityState {
        /// <summary>
        /// This is always false here, as if the key were never held; in the game it reads the
        /// player's input for the skill.
        /// </summary>
        protected bool IsKeyDownAuthority() => false;
    }
}

namespace EntityStates.Acolyte.Weapon {
    public class AimSacrifice : BaseSkillState {
        public static float minDuration = 0.5f;
        private RoR2.HurtBox trackingTarget;
        private float trackerUpdateStopwatch;
        private RoR2.Indicator indicator;
        public override void OnEnter() => base.OnEnter();
    }
}
