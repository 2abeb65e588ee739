// Stand-in for the Xffect plug-in's XffectComponent (an effect renderer): holds its settings and
// raises OnInitialize at Start, when the real one has built its mesh renderers. It draws nothing.
using UnityEngine;
using UnityEngine.Events;

namespace Xft
{
    public class XffectComponent : MonoBehaviour
    {
        public class InitializeEvent : UnityEvent<XffectComponent> { }

        public bool UseWith2DSprite;
        public string SortingLayerName = "Default";
        public int SortingOrder;
        public InitializeEvent OnInitialize = new InitializeEvent();

        void Start() { OnInitialize.Invoke(this); }
    }
}
