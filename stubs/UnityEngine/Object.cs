// Stand-in for the Unity engine: only the members that src/ calls, behaving as the engine does
// for them, and what the host's part (the example and the tests) needs to play the engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        static readonly List<KeyValuePair<float, Action>> sTimed = new List<KeyValuePair<float, Action>>();

        public string name;
        internal bool mDestroyed;

        /// <summary>
        /// False when the object is null or destroyed.
        /// </summary>
        public static implicit operator bool(Object aObject)
        {
            return aObject != null && !aObject.mDestroyed;
        }

        /// <summary>
        /// This takes effect at once in the stub, unlike Unity, which destroys at the end of the
        /// frame; OnDestroy is never sent here, where Unity sends it.
        /// </summary>
        public static void Destroy(Object aObject)
        {
            if (aObject)
                aObject.OnDestroyed();
        }

        /// <summary>
        /// Takes effect once Time.time has moved on aTime seconds.
        /// </summary>
        public static void Destroy(Object aObject, float aTime)
        {
            After(aTime, () => Destroy(aObject));
        }

        public static Object Instantiate(Object aOriginal)
        {
            GameObject gameObject = aOriginal as GameObject;
            return gameObject ? gameObject.Clone(gameObject.transform.position) : aOriginal.Duplicate();
        }

        /// <summary>
        /// The rotation is ignored here, while Unity sets it on the copy.
        /// </summary>
        public static Object Instantiate(Object aOriginal, Vector3 aPosition, Quaternion aRotation)
        {
            return ((GameObject)aOriginal).Clone(aPosition);
        }

        internal static void After(float aDelay, Action aAction)
        {
            sTimed.Add(new KeyValuePair<float, Action>(Time.time + aDelay, aAction));
        }

        /// <summary>
        /// Runs what is due, called each time the host moves Time.time.
        /// </summary>
        internal static void RunDue()
        {
            foreach (KeyValuePair<float, Action> timed in sTimed.ToArray())
            {
                if (timed.Key <= Time.time)
                {
                    sTimed.Remove(timed);
                    timed.Value();
                }
            }
        }

        internal virtual void OnDestroyed()
        {
            mDestroyed = true;
        }

        internal Object Duplicate()
        {
            return (Object)MemberwiseClone();
        }

        /// <summary>
        /// Calls the method of that name, private ones of base classes too, as the engine's messages do.
        /// </summary>
        internal void Send(string aName, params object[] aArgs)
        {
            for (Type type = GetType(); type != typeof(Object); type = type.BaseType)
            {
                foreach (MethodInfo method in type.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (method.Name == aName && method.GetParameters().Length == aArgs.Length)
                    {
                        method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, aArgs, null);
                        return;
                    }
                }
            }
        }
    }

    public class GameObject : Object
    {
        readonly List<Component> mComponents = new List<Component>();
        bool mActive = true;

        public GameObject(string aName)
        {
            name = aName;
            AddComponent<Transform>();
        }

        public Transform transform
        {
            get { return (Transform)mComponents[0]; }
        }

        public bool activeSelf
        {
            get { return mActive; }
        }

        /// <summary>
        /// Sends Awake then OnEnable to the new component while the object is active.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in mComponents)
            {
                if (component is T found)
                    return found;
            }
            return default(T);
        }

        public Component GetComponent(Type aType)
        {
            foreach (Component component in mComponents)
            {
                if (aType.IsInstanceOfType(component))
                    return component;
            }
            return null;
        }

        /// <summary>
        /// With no receiver, the message is dropped silently here, unlike Unity's default, which
        /// logs an error.
        /// </summary>
        public void SendMessage(string aName)
        {
            Broadcast(aName);
        }

        public void SendMessage(string aName, object aValue)
        {
            Broadcast(aName, aValue);
        }

        /// <summary>
        /// Deactivating sends OnDisable; activating sends Awake to components not yet awake, then OnEnable.
        /// </summary>
        public void SetActive(bool aActive)
        {
            if (aActive == mActive)
                return;

            mActive = aActive;
            foreach (Component component in mComponents.ToArray())
            {
                if (aActive)
                    component.Wake();
                else
                    component.Send("OnDisable");
            }
        }

        internal GameObject Clone(Vector3 aPosition)
        {
            GameObject copy = new GameObject(name + "(Clone)");
            copy.mActive = false;
            copy.transform.position = aPosition;

            // Components are copied field by field, so a field that points at a component of the
            // original still points there, where Unity repoints it at the copy; children are not
            // copied.
            for (int i = 1; i < mComponents.Count; i++)
            {
                Component component = (Component)mComponents[i].Duplicate();
                component.mAwake = false;
                copy.Attach(component);
            }

            copy.SetActive(mActive);
            return copy;
        }

        internal void Detach(Component aComponent)
        {
            mComponents.Remove(aComponent);
        }

        internal override void OnDestroyed()
        {
            if (mActive)
                Broadcast("OnDisable");

            foreach (Component component in mComponents)
                component.mDestroyed = true;

            base.OnDestroyed();
        }

        void Attach(Component aComponent)
        {
            aComponent.mGameObject = this;
            mComponents.Add(aComponent);

            if (mActive)
                aComponent.Wake();
        }

        void Broadcast(string aName, params object[] aArgs)
        {
            foreach (Component component in mComponents.ToArray())
                component.Send(aName, aArgs);
        }
    }

    public class Component : Object
    {
        internal GameObject mGameObject;
        internal bool mAwake;

        public GameObject gameObject
        {
            get { return mGameObject; }
        }

        public Transform transform
        {
            get { return mGameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return mGameObject.GetComponent<T>();
        }

        public Component GetComponent(Type aType)
        {
            return mGameObject.GetComponent(aType);
        }

        internal void Wake()
        {
            if (!mAwake)
            {
                mAwake = true;
                Send("Awake");
            }
            Send("OnEnable");
        }

        internal override void OnDestroyed()
        {
            if (mGameObject.activeSelf)
                Send("OnDisable");

            mGameObject.Detach(this);
            base.OnDestroyed();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Calls the method by name, at once for no delay, else once Time.time has moved on aTime.
        /// </summary>
        public void Invoke(string aMethodName, float aTime)
        {
            if (aTime <= 0)
                Send(aMethodName);
            else
                After(aTime, () => Send(aMethodName));
        }
    }

    public class ScriptableObject : Object
    {
        /// <summary>
        /// Sends Awake then OnEnable to the new instance.
        /// </summary>
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            T instance = new T();
            instance.Send("Awake");
            instance.Send("OnEnable");
            return instance;
        }

        internal override void OnDestroyed()
        {
            Send("OnDisable");
            base.OnDestroyed();
        }
    }
}
