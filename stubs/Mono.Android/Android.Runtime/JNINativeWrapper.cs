// A stand-in for the Xamarin.Android runtime (Mono.Android): JNINativeWrapper makes the delegates
// that Java calls through RegisterNatives. Marshal.GetFunctionPointerForDelegate refuses generic
// delegate types (Func<>, Action<>), so each signature gets a non-generic delegate type made at
// run time, with bool marshalled as the 1-byte jboolean.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace Android.Runtime {

	public static class JNINativeWrapper {

		static readonly Dictionary<string, Type> delegate_types = new Dictionary<string, Type> ();
		static ModuleBuilder module;

		/// <summary>
		/// Wraps the callback in try/catch: a managed exception becomes a pending Java exception
		/// and the callback returns the default value.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			MethodInfo invoke = dlg.GetType ().GetMethod ("Invoke");
			Type ret = invoke.ReturnType;
			ParameterExpression[] parms = invoke.GetParameters ().Select (p => Expression.Parameter (p.ParameterType)).ToArray ();
			ParameterExpression ex = Expression.Parameter (typeof (Exception));
			Expression onError = Expression.Call (typeof (JNIEnv).GetMethod (nameof (JNIEnv.RaiseInJava), BindingFlags.Static | BindingFlags.NonPublic), ex);
			if (ret != typeof (void))
				onError = Expression.Block (onError, Expression.Default (ret));
			Expression body = Expression.TryCatch (Expression.Invoke (Expression.Constant (dlg), parms), Expression.Catch (ex, onError));
			return Expression.Lambda (DelegateType (ret, parms.Select (p => p.Type).ToArray ()), body, parms).Compile ();
		}

		static Type DelegateType (Type ret, Type[] parms)
		{
			string key = ret.FullName + "(" + string.Join (",", parms.Select (p => p.FullName)) + ")";
			lock (delegate_types) {
				if (delegate_types.TryGetValue (key, out Type t))
					return t;
				module ??= AssemblyBuilder.DefineDynamicAssembly (new AssemblyName ("JniDelegates"), AssemblyBuilderAccess.Run).DefineDynamicModule ("JniDelegates");
				TypeBuilder tb = module.DefineType ("JniDelegate" + delegate_types.Count, TypeAttributes.Public | TypeAttributes.Sealed, typeof (MulticastDelegate));
				tb.DefineConstructor (MethodAttributes.RTSpecialName | MethodAttributes.SpecialName | MethodAttributes.HideBySig | MethodAttributes.Public,
						CallingConventions.Standard, new [] { typeof (object), typeof (IntPtr) }).SetImplementationFlags (MethodImplAttributes.Runtime);
				MethodBuilder mb = tb.DefineMethod ("Invoke", MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Virtual, ret, parms);
				mb.SetImplementationFlags (MethodImplAttributes.Runtime);
				var u1 = new CustomAttributeBuilder (typeof (MarshalAsAttribute).GetConstructor (new [] { typeof (UnmanagedType) }), new object [] { UnmanagedType.U1 });
				for (int i = 0; i <= parms.Length; i++) {
					if ((i == 0 ? ret : parms [i - 1]) == typeof (bool))
						mb.DefineParameter (i, i == 0 ? ParameterAttributes.Retval : ParameterAttributes.None, null).SetCustomAttribute (u1);
				}
				return delegate_types [key] = tb.CreateType ();
			}
		}
	}
}
