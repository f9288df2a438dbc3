// Stand-in for UnityEngine.Animator (engine not here): nothing animates; the parameters set and
// the state last played are kept.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        private string playedState;
        private RuntimeAnimatorController controller;

        public RuntimeAnimatorController runtimeAnimatorController
        {
            get { return controller; }
            set { controller = value; }
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }

        public void SetInteger(string name, int value)
        {
            parameters[name] = value;
        }

        public void Play(string stateName)
        {
            playedState = stateName;
        }

        /// <summary>
        /// Ignores layer and normalizedTime; Unity plays the state on that layer, starting from
        /// that point of its length.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime)
        {
            playedState = stateName;
        }
    }
}
