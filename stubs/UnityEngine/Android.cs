// Stand-in for Unity's Android Java bridge. There is no Java VM here: the class name picks the C#
// stand-in of that Java class (Java.cs), calls reach its members by name, and an object that comes
// back is wrapped again.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		object instance;
		internal Type type;

		internal AndroidJavaObject (object instance)
		{
			this.instance = instance;
			type = instance.GetType ();
		}

		internal AndroidJavaObject ()
		{
		}

		public void Call (string methodName, params object[] args)
		{
			Method (methodName).Invoke (instance, args);
		}

		public void CallStatic (string methodName, params object[] args)
		{
			Method (methodName).Invoke (null, args);
		}

		public T CallStatic<T> (string methodName, params object[] args)
		{
			return Wrap<T> (Method (methodName).Invoke (null, args));
		}

		public T GetStatic<T> (string fieldName)
		{
			return Wrap<T> (type.GetField (fieldName).GetValue (null));
		}

		public void Dispose ()
		{
		}

		MethodInfo Method (string name)
		{
			return type.GetMethod (name) ?? throw new MissingMethodException (type.FullName, name);
		}

		static T Wrap<T> (object value)
		{
			return value != null && typeof (T) == typeof (AndroidJavaObject) ? (T)(object)new AndroidJavaObject (value) : (T)value;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass (string className)
		{
			type = Type.GetType (className, true);
		}
	}
}
