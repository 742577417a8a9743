// Stand-in for the engine's bridge to the Android device (AndroidJavaClass, AndroidJavaObject): it
// reports the Java call it would make, as there is no device here.
namespace UnityEngine
{
    public class AndroidJavaObject
    {
        protected readonly string className;

        public AndroidJavaObject(string className)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Debug.Log("Java call: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }

        /// <summary>Returns a handle to this class's object.</summary>
        public T CallStatic<T>(string methodName, params object[] args) where T : AndroidJavaObject
        {
            Debug.Log("Java call: " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
            return (T)new AndroidJavaObject(className);
        }
    }
}
