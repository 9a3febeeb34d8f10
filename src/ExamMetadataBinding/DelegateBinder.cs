/*
 * Fills static delegate fields at run time. BindDelegates resolves a type from a TypeDef row
 * number (0x02000000 prefix). For each public field, it resolves a method from 0x06000000 plus the
 * field's metadata token and stores a delegate of that type over it. The resolved type must
 * therefore be a delegate type with static fields.
 */
#define TRACE
using System;
using SystemControls;
using System.Web;
using JFTUtility;
using System.Runtime.CompilerServices;

namespace ExamMetadataBinding {
    internal class DelegateBinder {
        internal static System.Reflection.Module ManifestModule;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BindDelegates(int typemdt) {
            Type type = ManifestModule.ResolveType(0x02000000 + typemdt);
            System.Reflection.MethodInfo methodInfo;
            foreach(System.Reflection.FieldInfo fieldInfo in type.GetFields()) {
                methodInfo = (System.Reflection.MethodInfo)ManifestModule.ResolveMethod(0x06000000 + fieldInfo.MetadataToken);
                fieldInfo.SetValue(null, (System.MulticastDelegate)Delegate.CreateDelegate(type, methodInfo));
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelegateBinder() {
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelegateBinder() {
            ManifestModule = typeof(DelegateBinder).Assembly.ManifestModule;
        }
        internal delegate void BindHandler(Object o);
    }
}
