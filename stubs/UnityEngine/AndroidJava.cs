// Stand-in for Unity's JNI bridge: a Java class is reached by reflection on the C# stand-in that bears its
// full name (stubs/Android/), and its objects are wrapped as the bridge wraps Java objects.
using System;
using System.Reflection;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly Type type;
        readonly object instance;

        internal AndroidJavaObject(Type type, object instance)
        {
            this.type = type;
            this.instance = instance;
        }

        public void Call(string methodName, params object[] args) => Invoke(instance, methodName, args);

        protected object Invoke(object target, string methodName, object[] args) =>
            type.GetMethod(methodName).Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

        protected static T Wrap<T>(object value) =>
            typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(value.GetType(), value) : (T)value;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(Type.GetType(className, true), null) { }

        public T GetStatic<T>(string fieldName) => Wrap<T>(type.GetField(fieldName).GetValue(null));

        public T CallStatic<T>(string methodName, params object[] args) => Wrap<T>(Invoke(null, methodName, args));
    }
}
