// Stand-in for Unity's animation (Animator, Animation; not the engine): parameters, states and IK targets are kept, nothing moves.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum AvatarIKGoal { LeftFoot = 0, RightFoot = 1, LeftHand = 2, RightHand = 3 }

    public class AnimationClip : Object
    {
        /// <summary>Seconds; the stand-in's clips are 1 s unless set.</summary>
        public float length { get; set; } = 1f;
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
    }

    public class Animator : Behaviour
    {
        /// <summary>Parameters (bools, triggers) and IK values, by name; per animator, also after Instantiate.</summary>
        Dictionary<string, object> values = new Dictionary<string, object>();
        object owner;
        string stateName = "";

        Dictionary<string, object> Values
        {
            get
            {
                if (!ReferenceEquals(owner, this))
                {
                    values = owner == null ? values : new Dictionary<string, object>(values);
                    owner = this;
                }
                return values;
            }
        }

        public float speed { get; set; } = 1f;

        public void SetBool(string name, bool value) => Values[name] = value;
        public void SetTrigger(string name) => Values[name] = true;

        public void Play(string stateName) => Play(stateName, -1, float.NegativeInfinity);
        public void Play(string stateName, int layer) => Play(stateName, layer, float.NegativeInfinity);
        public void Play(string stateName, int layer, float normalizedTime) => this.stateName = stateName ?? "";

        public void CrossFade(string stateName, float normalizedTransitionDuration) => Play(stateName);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer) => Play(stateName, layer);
        public void CrossFade(string stateName, float normalizedTransitionDuration, int layer, float normalizedTimeOffset) => Play(stateName, layer, normalizedTimeOffset);

        /// <summary>One clip named after the current state.</summary>
        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            return new[] { new AnimatorClipInfo { clip = new AnimationClip { name = stateName } } };
        }

        public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) => Values["ik position " + goal] = goalPosition;

        /// <summary>The position set for the goal, else the object's own position.</summary>
        public Vector3 GetIKPosition(AvatarIKGoal goal) => Values.TryGetValue("ik position " + goal, out var p) ? (Vector3)p : transform.position;

        public void SetIKPositionWeight(AvatarIKGoal goal, float value) => Values["ik position weight " + goal] = value;
        public void SetIKRotationWeight(AvatarIKGoal goal, float value) => Values["ik rotation weight " + goal] = value;

        public void SetLookAtWeight(float weight) { }
        public void SetLookAtPosition(Vector3 lookAtPosition) { }
    }

    /// <summary>The legacy Animation component: its clip is kept, playing changes nothing.</summary>
    public class Animation : Behaviour
    {
        public AnimationClip clip { get; set; }
        public bool Play() => clip != null;
    }
}
