// Stand-in for the Unity engine: the UI values that the game's scripts set, and the namespaces
// that SoundManager names (a namespace exists in an assembly only through a type, so each holds
// an empty one; no ad service is written).
namespace UnityEngine.UI {

    public class Text : Behaviour {
        public string text;
        public int fontSize;
    }

    public class Image : Behaviour {
        public Sprite sprite;
    }
}

namespace UnityEngine.SceneManagement {
    internal class Placeholder {
    }
}

namespace UnityEngine.Advertisements {
    internal class Placeholder {
    }
}
