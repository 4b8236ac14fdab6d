// Stand-in for the Unity engine: objects, components and the frame loop, as far as the game's
// scripts and the example call them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

    public class Object {

        public string name;
        private bool destroyed;

        // False once destroyed, or for null.
        public static implicit operator bool(Object _object) {
            return _object != null && !_object.destroyed;
        }

        // Clones a GameObject: a fresh component of each type the original has, at the position.
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
            GameObject copy = new GameObject(original.name + "(Clone)", original.components.Select(c => c.GetType()).ToArray());
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj) {
            obj.destroyed = true;
            GameObject.all.Remove(obj as GameObject);
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive = false) where T : Object {
            return GameObject.all.Where(g => includeInactive || g.activeSelf)
                .SelectMany(g => g.components.Prepend<Object>(g)).OfType<T>().ToArray();
        }
    }

    public class GameObject : Object {

        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; } = true;

        // A RectTransform among the types makes it a UI object, as in Unity.
        public GameObject(string _name, params Type[] _components) {
            name = _name;
            all.Add(this);
            transform = (Transform)AddComponent(_components.Contains(typeof(RectTransform)) ? typeof(RectTransform) : typeof(Transform));
            foreach (Type type in _components) {
                if (!typeof(Transform).IsAssignableFrom(type)) {
                    AddComponent(type);
                }
            }
        }

        public T GetComponent<T>() {
            return components.OfType<T>().FirstOrDefault();
        }

        private Component AddComponent(Type _type) {
            Component component = (Component)Activator.CreateInstance(_type);
            component.gameObject = this;
            components.Add(component);
            Engine.Send(component, "Awake");
            return component;
        }

        public void SetActive(bool value) {
            activeSelf = value;
        }
    }

    public class Component : Object {

        public GameObject gameObject { get; internal set; }

        public Transform transform {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>() {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component {
    }

    public class MonoBehaviour : Behaviour {
        internal bool started;
    }

    public class Transform : Component {
        public Vector3 position;
    }

    public class RectTransform : Transform {
        public Vector2 sizeDelta;
    }

    // The stand-in's own: the frame loop that the Unity player runs.
    public static class Engine {

        // Runs one frame of the given length: Start where it has not run yet, then Update, on the
        // behaviours of the live and active GameObjects.
        public static void RunFrame(float _seconds) {
            Time.deltaTime = _seconds;
            Time.time += _seconds;
            GameObject[] objects = GameObject.all.ToArray();
            foreach (MonoBehaviour behaviour in Behaviours(objects)) {
                if (!behaviour.started) {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in Behaviours(objects)) {
                if (behaviour.started) {
                    Send(behaviour, "Update");
                }
            }
        }

        private static IEnumerable<MonoBehaviour> Behaviours(GameObject[] _objects) {
            foreach (GameObject g in _objects) {
                foreach (MonoBehaviour behaviour in g.components.OfType<MonoBehaviour>().ToArray()) {
                    if (g && g.activeSelf) {
                        yield return behaviour;
                    }
                }
            }
        }

        // The messages are private methods, found by name as Unity does.
        internal static void Send(Component _component, string _message) {
            MethodInfo method = _component.GetType().GetMethod(_message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(_component, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }
}
